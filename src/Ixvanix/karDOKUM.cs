/*
 * A Windows Forms window for keeping sales documents (VAT invoices, pro forma invoices and
 * corrections) in a database file. The file is picked at load, and its documents are grouped into
 * yearly registers. The left list (gridKar) shows one register, with filtering, sorting and
 * multi-row actions such as delete, mark paid, copy/paste and invoicing a pro forma. The editor
 * panels hold one document at a time: its line items are recalculated from net or gross prices,
 * totalled per VAT rate, and written back as header, item and per-rate summary rows. Three
 * dictionary grids (buyers, products, payment forms) feed the editor by double click or drag and
 * drop, and each save adds new entries to them. The shared flag wczytywanie mutes change handlers
 * while code fills controls, so the editor must be filled inside a wczytywanie block before
 * handlers are allowed to react.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ixvanix
{
    public partial class karDOKUM : Form
    {
        // rodzaje dokumentów: symbol i nazwa (kolejność jak w cmbdokument)
        static private readonly string[,] Rodzaje = { { "FV", "Faktura VAT" }, { "PRO", "Faktura pro forma" }, { "KOR", "Faktura korygująca" } };

        // kolumny kartoteki: nazwa w zapytaniu i nagłówek
        static private readonly string[,] KolumnyKar = { { "symbol", "Dokument" }, { "numer", "Numer" }, { "data", "Data wyst." }, { "kon_nazwa", "Kontrahent" },
            { "netto", "Netto" }, { "vat", "VAT" }, { "brutto", "Brutto" }, { "zaplacono", "Zapłacono" }, { "dozaplaty", "Do zapłaty" }, { "termin", "Termin płatności" } };

        // zapytanie kartoteki; wszystkie pola szablonów Kartoteka (FunRapPrg) z aliasem d
        private const string KartotekaSql = "SELECT d.dok_id, d.symbol, d.numer, d.data, d.kon_nazwa, d.netto, d.vat, d.brutto, d.zaplacono, " +
            "d.brutto - d.zaplacono AS dozaplaty, d.termin, CAST(julianday(d.termin) - julianday(date('now', 'localtime')) AS int) AS doterminu, " +
            "d.datasp, d.podstawa, d.wydane, d.kon_adres, d.kon_kodpocz, d.kon_miasto, d.kon_nip, d.plat_forma, d.plat_dni, d.plat_termin, d.uwagi, d.notatki " +
            "FROM infak_dokumenty d WHERE d.rej_id = ";
        // wstawienie dokumentu i pozycji: kolumny w kolejności wartości
        private const string DokumentWstaw = "INSERT INTO infak_dokumenty (dok_id, rej_id, nr, symbol, nazwa, numer, data, datasp, opissp, rodzajsp, kon_nazwa, kon_nip, " +
            "kon_adres, kon_kodpocz, kon_miasto, podstawa, wydane, netto, vat, brutto, zaplacono, plat_forma, plat_dni, plat_termin, termin, uwagi, notatki, wystawil, vat_sposob, kor_id) ";
        /// <summary>
        /// The column order here matches the values passed in PozycjeZapisz and the SELECT list in
        /// DokumentKopiuj.
        /// </summary>
        private const string PozycjaWstaw = "INSERT INTO infak_dokumenty_pozycje (dok_id, lp, korekta, nazwa, ilosc, jm, cenanet, cenabr, stawka, netto, vat, brutto) ";
        private const string KartotekaPorzadek = " ORDER BY d.data DESC, d.dok_id DESC";

        /// <summary>
        /// Holds the selected register (year and caption) and the editor state: the open document
        /// id, its kind, the id of the corrected document, the VAT method and the edit flag. Many
        /// methods read it, so it must be updated before the calls that depend on it.
        /// </summary>
        private ParametryKartoteki parkar;
        /// <summary>
        /// Id of the register row the user is on. It is overwritten by RowEnter whenever the grid
        /// is rebound, which is why callers save it before reloading.
        /// </summary>
        private long dok_biezacy;
        private DataTable tabKar = new DataTable();
        /// <summary>
        /// Text description of the active register filter, passed to reports. "(brak)" stands for
        /// no filter.
        /// </summary>
        private string filtrOpis = "(brak)";
        /// <summary>
        /// Document ids from the last copy action. It is cleared when another database is opened,
        /// because the ids refer to rows of the previous file.
        /// </summary>
        private readonly List<long> schowek = new List<long>();
        /// <summary>
        /// While true, change handlers skip their work (renumbering, recalculating, marking as
        /// changed, writing dictionary edits). Nested users save the old value and restore it
        /// rather than setting it to false.
        /// </summary>
        private bool wczytywanie;
        /// <summary>
        /// Set the first time a field is edited after a load. It drives the " *" mark in the editor
        /// title and the discard prompt on cancel.
        /// </summary>
        private bool zmiana;

        public karDOKUM()
        {
            InitializeComponent();
            // These handlers are attached here in code rather than in the designer; the menu
            // "Close" item reuses the close button's handler.
            cmbznak.DropDownItemClicked += new ToolStripItemClickedEventHandler(cmbznak_DropDownItemClicked);
            mnuBazaZamknij.Click += new EventHandler(butKarZamknij_Click);
            mnuEdycja.DropDownItemClicked += new ToolStripItemClickedEventHandler(mnuEdycja_DropDownItemClicked);
            gridKar.MouseDown += new MouseEventHandler(gridKar_MouseDown);
            // pod Mono ToolStripTextBox z AutoSize traci szerokość z projektu
            foreach (ToolStripTextBox pole in new ToolStripTextBox[] { txtfiltr, txtfiltrkon, txtfiltrpro, txtfiltrpla })
            {
                // With AutoSize off, the widths set here stay fixed. The main filter box gets 120
                // and the dictionary filter boxes get 100, and a minimum size of the same value is
                // also set on the hosted control.
                pole.AutoSize = false;
                pole.Width = pole == txtfiltr ? 120 : 100;
                pole.Control.MinimumSize = pole.Size;
            }
            // Fills the kind combo from Rodzaje, so combo index i matches Rodzaje row i.
            for (int i = 0; i < Rodzaje.GetLength(0); i++)
                cmbdokument.Items.Add(Rodzaje[i, 1]);
            // The first items of both lists ("szt." and "23") are the defaults given to a new item
            // row in gridPozycje_CellValueChanged.
            colPozJm.Items.AddRange("szt.", "kg", "m", "m2", "l", "godz.", "usł.", "kpl.");
            colPozStVAT.Items.AddRange("23", "8", "5", "0", "zw", "np", "oo");
            // Typed as decimal, these columns keep the numbers that are written into them. The
            // Mono editor handler also checks for decimal cell values before removing group
            // separators.
            foreach (DataGridViewColumn kol in new DataGridViewColumn[] { colPozIlosc, colPozCenanet, colPozCenabr, colPozNetto, colPozVAT, colPozBrutto })
                kol.ValueType = typeof(decimal);
            // The amount editor handler is shared by the items grid and the products dictionary
            // grid.
            foreach (DataGridView grid in new DataGridView[] { gridPozycje, gridPro })
                grid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(KwotaEdytor);
            // The "before correction" grid can only be viewed, and its tab is hidden until a
            // correction is chosen in DokumentRodzaj.
            gridKorekta.ReadOnly = true;
            gridKorekta.AllowUserToAddRows = false;
            tblPozycje.TabPages.Remove(tabKorekta);
        }

        //-----------------------------------------
        // start, baza danych, zamknięcie okna
        private void karDOKUM_Load(object sender, EventArgs e)
        {
            // Restores the window as saved: maximized by setting, otherwise the saved bounds, but
            // only if both saved width and height are positive.
            if (ParProg.OknoProgramu == "maksymalny")
                WindowState = FormWindowState.Maximized;
            else if (ParProg.OknoStartSzer > 0 && ParProg.OknoStartWys > 0)
            {
                StartPosition = FormStartPosition.Manual;
                Bounds = new Rectangle(ParProg.OknoStartX, ParProg.OknoStartY, ParProg.OknoStartSzer, ParProg.OknoStartWys);
            }
            // Applies the status bar and toolbar style before the database is opened.
            UstawieniaZastosuj();
            // Reopens the last used database. If none is remembered or the file is gone, it uses a
            // file of the default name in the user's application data folder, creating it first
            // when it does not exist.
            string plik = FunReg.KeyRead(ParProg.KluczBazy, "Ostatnia", "");
            if (plik.Length == 0 || !File.Exists(plik))
            {
                plik = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName, ParProg.PlikBazy);
                if (!File.Exists(plik))
                    FunBaza.Utworz(plik);
            }
            BazaOtworz(plik);
        }

        /// <summary>
        /// Runs after the form is visible, so saved splitter positions and column layout are
        /// applied once the controls have their final sizes.
        /// </summary>
        private void karDOKUM_Shown(object sender, EventArgs e)
        {
            WygladOdczyt();
        }

        private void karDOKUM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the window is maximized or minimized, RestoreBounds holds the normal-state
            // rectangle, so the next start gets a usable position and size.
            Rectangle okno = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            FunReg.ProgKeySave("Okno start X", okno.X.ToString());
            FunReg.ProgKeySave("Okno start Y", okno.Y.ToString());
            FunReg.ProgKeySave("Okno start szerkosc", okno.Width.ToString());
            FunReg.ProgKeySave("Okno start wysokosc", okno.Height.ToString());
        }

        // otwiera plik bazy, zapamiętuje go jako ostatnio używany i wczytuje okno od nowa
        internal bool BazaOtworz(string par_plik)
        {
            // If the file cannot be opened, the window keeps its previous state, and the method
            // returns false without touching the remembered path.
            if (!FunBaza.Otworz(par_plik))
            {
                MessageBox.Show("Nie można otworzyć bazy danych:\n" + par_plik, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            FunReg.KeySave(ParProg.KluczBazy, "Ostatnia", par_plik);
            statText.Text = "Baza danych: " + par_plik;
            // Order matters here: the register list sets parkar.rej_id and loads the list, then
            // the dictionaries load, and only then does DokumentNowy pick a date from the selected
            // register.
            schowek.Clear();
            RejestryWczytaj();
            SlownikiWczytaj();
            DokumentNowy();
            return true;
        }

        private void butKarZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        //-----------------------------------------
        // kartoteka: rejestry (lata wystawienia), lista, filtr, sortowanie
        private void RejestryWczytaj()
        {
            // The current year is always listed, even in an empty database, so a new document
            // always has a register. Each distinct rej_id in the documents table adds a year once.
            List<int> lata = new List<int> { DateTime.Today.Year };
            foreach (DataRow wiersz in FunBaza.ExecuteTable("SELECT DISTINCT rej_id FROM infak_dokumenty").Rows)
                if (!lata.Contains(Convert.ToInt32(wiersz[0])))
                    lata.Add(Convert.ToInt32(wiersz[0]));
            // Sorting and then reversing puts the newest year first.
            lata.Sort();
            lata.Reverse();
            cmbrejestr.Items.Clear();
            foreach (int rok in lata)
                cmbrejestr.Items.Add(rok.ToString());
            // Selecting the current year fires cmbrejestr_SelectedIndexChanged, which loads that
            // register.
            cmbrejestr.SelectedItem = DateTime.Today.Year.ToString();
        }

        /// <summary>
        /// Shows register par_rok with document par_dok_id selected. The year list is rebuilt first
        /// if a document has been saved into a year that was not listed.
        /// </summary>
        private void RejestrUstaw(int par_rok, long par_dok_id)
        {
            if (!cmbrejestr.Items.Contains(par_rok.ToString()))
                RejestryWczytaj();
            dok_biezacy = par_dok_id;
            // If the combo already shows the year, changing the selection would not fire the
            // handler, so the list is reloaded directly. Otherwise the selection change does the
            // reload.
            if (cmbrejestr.Text == par_rok.ToString())
                KartotekaWczytaj();
            else
                cmbrejestr.SelectedItem = par_rok.ToString();
        }

        private void cmbrejestr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items.Clear in RejestryWczytaj leaves the index at -1, and that state must not be
            // parsed as a year.
            if (cmbrejestr.SelectedIndex < 0)
                return;
            parkar.rej_id = Convert.ToInt32(cmbrejestr.Text);
            parkar.rej_nazwa = "Rejestr " + cmbrejestr.Text;
            KartotekaWczytaj();
        }

        // wczytuje dokumenty rejestru (najnowsze na górze), zostawia bieżący dok_biezacy
        private void KartotekaWczytaj()
        {
            // Binding the new table fires RowEnter, which overwrites dok_biezacy, so the id to
            // reselect is saved first.
            long dok_id = dok_biezacy;
            // The register year is passed as the value of the "?" appended to the query, followed
            // by the newest-first order.
            tabKar = FunBaza.ExecuteTable(KartotekaSql + "?" + KartotekaPorzadek, parkar.rej_id);
            // Grid columns are built only once, on the first load. Later loads rebind data to the
            // same columns and keep the user's filter choice.
            if (gridKar.Columns.Count == 0)
            {
                KolumnyDodaj(gridKar, "dok_id", KolumnyKar, cmbfiltr, 3);
                // Programmatic sort mode lets gridKar_ColumnHeaderMouseClick decide the direction
                // itself.
                foreach (DataGridViewColumn kol in gridKar.Columns)
                    kol.SortMode = DataGridViewColumnSortMode.Programmatic;
                WygladKolumny();
            }
            gridKar.DataSource = tabKar;
            KartotekaFiltruj();
            KartotekaWybierz(dok_id);
        }

        /// <summary>
        /// Columns with these names get the two-decimal, right-aligned money format in any grid
        /// built by KolumnyDodaj, including "cenanet" in the products dictionary.
        /// </summary>
        static private readonly string[] KolumnyKwot = { "netto", "vat", "brutto", "zaplacono", "dozaplaty", "cenanet" };

        // kolumny gridu związane z polami zapytania: ukryty identyfikator i kolumny z nagłówkami, które lista filtra podaje
        static private void KolumnyDodaj(DataGridView grid, string par_id, string[,] kolumny, ToolStripComboBox filtr, int par_filtr)
        {
            // Builds bound columns from a name/header table: first a hidden id column, then one
            // column per row. It also refills the filter combo with the headers, so filter item i
            // maps to table row i and not to grid column i, because the id column shifts the grid
            // by one.
            filtr.Items.Clear();
            grid.AutoGenerateColumns = false;
            // The id column is hidden and read-only but stays bound, so code can read each row's
            // id from it by name.
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = par_id, DataPropertyName = par_id, Visible = false, ReadOnly = true });
            for (int i = 0; i < kolumny.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn kol = new DataGridViewTextBoxColumn { Name = kolumny[i, 0], DataPropertyName = kolumny[i, 0], HeaderText = kolumny[i, 1] };
                if (Array.IndexOf(KolumnyKwot, kol.Name) >= 0)
                {
                    kol.DefaultCellStyle.Format = "N2";
                    kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (kol.Name == "data" || kol.Name == "termin")
                    kol.DefaultCellStyle.Format = "d";
                grid.Columns.Add(kol);
                filtr.Items.Add(kol.HeaderText);
            }
            // Preselects the column to filter by. For example, 3 selects "Kontrahent" in the
            // register list, and the dictionaries pass 0 for their name column.
            filtr.SelectedIndex = par_filtr;
        }

        /// <summary>
        /// Makes the row with par_dok_id current and the only selected row. If no row matches, the
        /// grid's current row after binding, if any, is kept, and dok_biezacy follows it.
        /// </summary>
        private void KartotekaWybierz(long par_dok_id)
        {
            // Cleared first so an empty list leaves no stale id behind.
            dok_biezacy = 0;
            foreach (DataGridViewRow wiersz in gridKar.Rows)
                if (Convert.ToInt64(wiersz.Cells["dok_id"].Value) == par_dok_id)
                {
                    gridKar.ClearSelection();
                    // Setting CurrentCell fires RowEnter, which updates dok_biezacy. The "numer"
                    // cell is used because the first, id column is hidden and cannot be current.
                    gridKar.CurrentCell = wiersz.Cells["numer"];
                    wiersz.Selected = true;
                }
            if (gridKar.CurrentRow != null)
                dok_biezacy = Convert.ToInt64(gridKar.CurrentRow.Cells["dok_id"].Value);
        }

        private void cmbznak_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The combo offers two operators: the "equals" item sets "=" (starts with) and any
            // other item sets "~" (contains).
            cmbznak.Text = e.ClickedItem == zmbznakrowna ? "=" : "~";
        }

        private void cmbfiltr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moves focus to the text box so the user can type the filter value right after
            // choosing a column.
            txtfiltr.Focus();
        }

        private void butfiltruj_Click(object sender, EventArgs e)
        {
            KartotekaFiltruj();
        }

        private void txtfiltr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press stops the Enter from being processed any further by
                // the text box.
                e.SuppressKeyPress = true;
                KartotekaFiltruj();
            }
        }

        // filtr kartoteki: "=" zaczyna się od tekstu, "~" zawiera tekst; pusty tekst pokazuje wszystko
        private void KartotekaFiltruj()
        {
            // With no column chosen, the first column ("Dokument") is used. The index addresses
            // KolumnyKar, matching the item order KolumnyDodaj gave the combo.
            int kolumna = cmbfiltr.SelectedIndex < 0 ? 0 : cmbfiltr.SelectedIndex;
            filtrOpis = Filtruj(tabKar.DefaultView, KolumnyKar[kolumna, 0], cmbznak.Text, txtfiltr.Text);
            if (filtrOpis.Length > 0)
                filtrOpis = KolumnyKar[kolumna, 1] + " " + filtrOpis;
            else
                filtrOpis = "(brak)";
        }

        // ustawia RowFilter widoku; zwraca opis filtra albo "" bez filtra
        static private string Filtruj(DataView widok, string par_kolumna, string par_znak, string par_tekst)
        {
            // Text made only of spaces counts as empty: it removes the filter and returns "",
            // which callers treat as no filter.
            if (par_tekst.Trim().Length == 0)
            {
                widok.RowFilter = "";
                return "";
            }
            // Escapes the text for a DataView LIKE expression: a quote is doubled, and "[", "*"
            // and "%" are wrapped in brackets so they match literally instead of acting as
            // wildcards.
            string wzor = par_tekst.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // For example, "ab" with "=" becomes "ab*" (starts with), and with "~" it becomes
            // "*ab*" (contains).
            wzor = par_znak == "=" ? wzor + "*" : "*" + wzor + "*";
            // Converting the column to string lets the same text filter match number and date
            // columns, in their string form.
            widok.RowFilter = "Convert([" + par_kolumna + "], 'System.String') LIKE '" + wzor + "'";
            return par_znak + " " + par_tekst.Trim();
        }

        private void gridKar_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn kol = gridKar.Columns[e.ColumnIndex];
            // A click on a new column sorts ascending. A repeated click on the column already
            // sorted ascending switches it to descending, and the next click switches back to
            // ascending.
            bool rosnaco = gridKar.SortedColumn != kol || gridKar.SortOrder != SortOrder.Ascending;
            gridKar.Sort(kol, rosnaco ? ListSortDirection.Ascending : ListSortDirection.Descending);
        }

        private void gridKar_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps dok_biezacy in step with the current row. The preview, edit, print and invoice
            // actions all use it.
            dok_biezacy = Convert.ToInt64(gridKar.Rows[e.RowIndex].Cells["dok_id"].Value);
        }

        private void gridKar_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on a header (row -1) is ignored. Any data row opens the current
            // document for editing.
            if (e.RowIndex >= 0)
                DokumentWczytaj(dok_biezacy, true);
        }

        // Mono: prawy przycisk przenosi bieżący wiersz i zostawia zaznaczony tylko kliknięty (.NET nie zmienia zaznaczenia),
        // więc zaznaczenie sprzed kliknięcia w zaznaczony wiersz wraca po obsłudze przycisku
        private void gridKar_MouseDown(object sender, MouseEventArgs e)
        {
            // Row under the pointer, or -1 outside the data rows.
            int wiersz = gridKar.HitTest(e.X, e.Y).RowIndex;
            if (Type.GetType("Mono.Runtime") == null || e.Button != MouseButtons.Right || wiersz < 0 || !gridKar.Rows[wiersz].Selected)
                return;
            // Copies the selection before the grid handles the click. BeginInvoke queues the
            // restore to run after the click has finished changing the selection.
            DataGridViewRow[] wiersze = new DataGridViewRow[gridKar.SelectedRows.Count];
            gridKar.SelectedRows.CopyTo(wiersze, 0);
            BeginInvoke((MethodInvoker)delegate { foreach (DataGridViewRow zaznaczony in wiersze) zaznaczony.Selected = true; });
        }

        private void gridKar_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click on a row that is not selected makes it the only selection, so the
            // context menu acts on it. A right click inside an existing multi-selection keeps that
            // selection.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !gridKar.Rows[e.RowIndex].Selected)
            {
                gridKar.ClearSelection();
                gridKar.CurrentCell = gridKar.Rows[e.RowIndex].Cells["numer"];
                gridKar.Rows[e.RowIndex].Selected = true;
            }
        }

        // identyfikatory zaznaczonych wierszy kartoteki (od góry)
        private List<long> Zaznaczone()
        {
            // Walks Rows rather than SelectedRows, so the ids come out in the grid's top-to-bottom
            // display order.
            List<long> lista = new List<long>();
            foreach (DataGridViewRow wiersz in gridKar.Rows)
                if (wiersz.Selected)
                    lista.Add(Convert.ToInt64(wiersz.Cells["dok_id"].Value));
            return lista;
        }

        private void mnuKartoteka_Opening(object sender, CancelEventArgs e)
        {
            List<long> zaznaczone = Zaznaczone();
            bool jeden = zaznaczone.Count == 1;
            bool sa = zaznaczone.Count > 0;
            // "Invoice" is offered only for exactly one selected pro forma. The && stops
            // SelectedRows[0] from being read when nothing is selected.
            mnuKarFakturuj.Enabled = jeden && Convert.ToString(gridKar.SelectedRows[0].Cells["symbol"].Value) == "PRO";
            mnuKarZaplacone.Enabled = sa;
            mnuKarPodglad.Enabled = jeden;
            mnuKarEdycja.Enabled = jeden;
            mnuKarUsun.Enabled = sa;
            // Printing needs only a non-empty list, not a selection, because the report can cover
            // the whole register.
            mnuKarDrukuj.Enabled = gridKar.Rows.Count > 0;
            mnuKarKopiuj.Enabled = sa;
            mnuKarWklej.Enabled = schowek.Count > 0;
            mnuKarSuma.Enabled = sa;
        }

        private void mnuKarOdswierz_Click(object sender, EventArgs e)
        {
            KartotekaWczytaj();
        }

        private void mnuKarSuma_Click(object sender, EventArgs e)
        {
            MessageBox.Show(KartotekaSuma(), "Sumuj", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // sumy netto, VAT, brutto i do zapłaty zaznaczonych wierszy
        internal string KartotekaSuma()
        {
            // Totals over the selected rows only. For example, two selected rows with gross 100.00
            // and 50.00 and paid 100.00 and 0.00 give "Do zapłaty" 50.00.
            decimal netto = 0, vat = 0, brutto = 0, dozaplaty = 0;
            int liczba = 0;
            foreach (DataGridViewRow wiersz in gridKar.SelectedRows)
            {
                netto += Convert.ToDecimal(wiersz.Cells["netto"].Value);
                vat += Convert.ToDecimal(wiersz.Cells["vat"].Value);
                brutto += Convert.ToDecimal(wiersz.Cells["brutto"].Value);
                dozaplaty += Convert.ToDecimal(wiersz.Cells["dozaplaty"].Value);
                liczba++;
            }
            return "Liczba dokumentów: " + liczba + "\nNetto: " + netto.ToString("N2") + "\nVAT: " + vat.ToString("N2") +
                   "\nBrutto: " + brutto.ToString("N2") + "\nDo zapłaty: " + dozaplaty.ToString("N2");
        }

        //-----------------------------------------
        // wygląd kartoteki w rejestrze: kolumny (szerokość;kolejność) i podziały okna
        private void mnuKarWyglad_Click(object sender, EventArgs e)
        {
            // Each column is saved as "width;display index" under its column name, for example
            // "120;3". WygladKolumny splits that text back apart.
            foreach (DataGridViewColumn kol in gridKar.Columns)
                FunReg.ProgSubKeySave("Kartoteka", kol.Name, kol.Width + ";" + kol.DisplayIndex);
            FunReg.ProgSubKeySave("Kartoteka", "Ustaw", "1");
            // Setting the flag now means later splitter moves are saved right away.
            ParProg.WygladKartotekaUstaw = true;
            WygladPodzialZapisz();
            MessageBox.Show("Wygląd okna został zapamiętany.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void WygladPodzialZapisz()
        {
            FunReg.ProgSubKeySave("Kartoteka", "splitKar", splitKar.SplitterDistance.ToString());
            FunReg.ProgSubKeySave("Kartoteka", "splitDok", splitDok.SplitterDistance.ToString());
        }

        private void WygladOdczyt()
        {
            // The saved layout is used only after the user has stored it once through
            // mnuKarWyglad_Click.
            ParProg.WygladKartotekaUstaw = FunReg.ProgSubKeyRead("Kartoteka", "Ustaw", "0") == "1";
            if (!ParProg.WygladKartotekaUstaw)
                return;
            // If a key is missing, the current splitter position is passed as the default, so
            // missing keys leave the layout as it is.
            splitKar.SplitterDistance = Convert.ToInt32(FunReg.ProgSubKeyRead("Kartoteka", "splitKar", splitKar.SplitterDistance.ToString()));
            splitDok.SplitterDistance = Convert.ToInt32(FunReg.ProgSubKeyRead("Kartoteka", "splitDok", splitDok.SplitterDistance.ToString()));
            WygladKolumny();
        }

        /// <summary>
        /// Also called when KartotekaWczytaj first builds the columns. Columns without a saved
        /// entry, or whose entry does not split into exactly two parts, keep their current width
        /// and position.
        /// </summary>
        private void WygladKolumny()
        {
            if (!ParProg.WygladKartotekaUstaw)
                return;
            foreach (DataGridViewColumn kol in gridKar.Columns)
            {
                string[] wartosc = FunReg.ProgSubKeyRead("Kartoteka", kol.Name, "").Split(';');
                if (wartosc.Length == 2)
                {
                    kol.Width = Convert.ToInt32(wartosc[0]);
                    kol.DisplayIndex = Convert.ToInt32(wartosc[1]);
                }
            }
        }

        // przesunięty podział zostaje zapamiętany, gdy wygląd okna jest zapamiętany
        private void splitKar_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Nothing is written while no layout has been stored, so moving a splitter alone does
            // not start saving a layout.
            if (ParProg.WygladKartotekaUstaw)
                WygladPodzialZapisz();
        }

        private void splitDok_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (ParProg.WygladKartotekaUstaw)
                WygladPodzialZapisz();
        }

        //-----------------------------------------
        // edytor dokumentu: nowy, podgląd, edycja, usuwanie
        private void butKarNowy_Click(object sender, EventArgs e)
        {
            DokumentNowy();
        }

        private void mnuKarNowy_Click(object sender, EventArgs e)
        {
            DokumentNowy();
        }

        private void butKarPodglad_Click(object sender, EventArgs e)
        {
            DokumentWczytaj(dok_biezacy, false);
        }

        private void mnuKarPodglad_Click(object sender, EventArgs e)
        {
            DokumentWczytaj(dok_biezacy, false);
        }

        private void butKarEdycja_Click(object sender, EventArgs e)
        {
            DokumentWczytaj(dok_biezacy, true);
        }

        private void mnuKarEdycja_Click(object sender, EventArgs e)
        {
            DokumentWczytaj(dok_biezacy, true);
        }

        private void butKarUsun_Click(object sender, EventArgs e)
        {
            DokumentyUsunPytaj();
        }

        private void mnuKarUsun_Click(object sender, EventArgs e)
        {
            DokumentyUsunPytaj();
        }

        /// <summary>
        /// Asks for confirmation with the number of selected rows and does nothing when nothing is
        /// selected.
        /// </summary>
        private void DokumentyUsunPytaj()
        {
            List<long> zaznaczone = Zaznaczone();
            if (zaznaczone.Count == 0)
                return;
            if (MessageBox.Show("Usunąć zaznaczone dokumenty (" + zaznaczone.Count + ")?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                DokumentyUsun(zaznaczone);
        }

        // usuwa dokumenty z pozycjami i podsumowaniem VAT
        internal void DokumentyUsun(List<long> par_dokumenty)
        {
            // For each id, rows are deleted in this order: item rows, then the per-rate summary
            // rows, then the header row.
            foreach (long dok_id in par_dokumenty)
            {
                FunBaza.ExecuteNonQuery("DELETE FROM infak_dokumenty_pozycje WHERE dok_id = ?", dok_id);
                FunBaza.ExecuteNonQuery("DELETE FROM infak_dokumenty_stopka WHERE dok_id = ?", dok_id);
                FunBaza.ExecuteNonQuery("DELETE FROM infak_dokumenty WHERE dok_id = ?", dok_id);
                // If the document open in the editor is deleted, the editor is reset to a new
                // document, so a later save does not bring the deleted id back.
                if (parkar.dok_id == dok_id)
                    DokumentNowy();
            }
            KartotekaWczytaj();
        }

        // pusty dokument w bieżącym rejestrze
        internal void DokumentNowy()
        {
            // The reset runs with handlers muted, so clearing fields and setting the date neither
            // renumbers nor marks the document as changed.
            wczytywanie = true;
            DokumentCzysc();
            parkar.dok_id = 0;
            parkar.kor_id = 0;
            parkar.vat_sposob = "netto";
            // In the current register, or before any register is chosen, the date is today. In any
            // other year it is that year's 31 December, so the new document numbers into the
            // register being viewed.
            txtdata.Value = parkar.rej_id == DateTime.Today.Year || parkar.rej_id == 0 ? DateTime.Today : new DateTime(parkar.rej_id, 12, 31);
            // If the combo is already at index 0, setting it fires nothing, and its handler is
            // muted anyway. So the kind and the number are set explicitly right after.
            cmbdokument.SelectedIndex = 0;
            wczytywanie = false;
            DokumentRodzaj();
            DokumentNumeruj();
            DokumentEdycja(true, "Nowy dokument");
        }

        private void DokumentCzysc()
        {
            // Empties every header text field and combo of the editor. DokumentSumy at the end
            // turns the emptied grids into zero totals.
            foreach (Control kontrolka in new Control[] { txtnumer, txtdatasp, cmbopissp, cmbrodzajsp, txtkon_nazwa, txtkon_nip, txtkon_adres, txtkon_kodpocz, txtkon_miasto,
                     txtpodstawa, txtwydane, txtuwagi, txtnotatki, txtwystawil, cmbplat_forma, cmbplat_dni, cmbplat_termin, txtzaplacono })
            {
                kontrolka.Text = "";
                // Mono: pusty Text zostawia listę na wybranej pozycji (.NET ją zeruje), a ponowny wybór tej pozycji nic nie robi
                if (kontrolka is ComboBox)
                    ((ComboBox)kontrolka).SelectedIndex = -1;
            }
            cbdatasp.Checked = false;
            cbrodzajsp.Checked = false;
            cbzaplacono.Checked = false;
            gridPozycje.Rows.Clear();
            gridKorekta.Rows.Clear();
            DokumentSumy();
        }

        // wczytuje dokument do edycji albo tylko do podglądu
        internal void DokumentWczytaj(long par_dok_id, bool par_edycja)
        {
            // The whole header row is read. An unknown id leaves the editor unchanged.
            DataTable tabela = FunBaza.ExecuteTable("SELECT * FROM infak_dokumenty WHERE dok_id = ?", par_dok_id);
            if (tabela.Rows.Count == 0)
                return;
            DataRow dok = tabela.Rows[0];
            wczytywanie = true;
            DokumentCzysc();
            parkar.dok_id = par_dok_id;
            // Any stored value other than "brutto" is treated as "netto".
            parkar.vat_sposob = dok["vat_sposob"].ToString() == "brutto" ? "brutto" : "netto";
            parkar.kor_id = dok["kor_id"] is DBNull ? 0 : Convert.ToInt64(dok["kor_id"]);
            // The kind is matched by symbol against Rodzaje. An unknown symbol leaves the index as
            // DokumentCzysc left it, and DokumentRodzaj then uses row 0 if the index is -1.
            for (int i = 0; i < Rodzaje.GetLength(0); i++)
                if (Rodzaje[i, 0] == dok["symbol"].ToString())
                    cmbdokument.SelectedIndex = i;
            // The kind is applied by hand because the combo handler is muted. It must come before
            // the correction list below, because DokumentRodzaj shows the correction controls.
            DokumentRodzaj();
            txtnumer.Text = dok["numer"].ToString();
            // Setting the date while loading skips both renumbering and due date calculation in
            // txtdata_ValueChanged.
            txtdata.Value = (DateTime)dok["data"];
            txtdatasp.Text = dok["datasp"].ToString();
            cmbopissp.Text = dok["opissp"].ToString();
            cmbrodzajsp.Text = dok["rodzajsp"].ToString();
            // The optional sale date and sale type panels are shown only when the stored document
            // has values for them.
            cbdatasp.Checked = txtdatasp.Text.Length > 0 || cmbopissp.Text.Length > 0;
            cbrodzajsp.Checked = cmbrodzajsp.Text.Length > 0;
            NabywcaWczytaj(dok);
            txtpodstawa.Text = dok["podstawa"].ToString();
            txtwydane.Text = dok["wydane"].ToString();
            txtuwagi.Text = dok["uwagi"].ToString();
            txtnotatki.Text = dok["notatki"].ToString();
            txtwystawil.Text = dok["wystawil"].ToString();
            cmbplat_forma.Text = dok["plat_forma"].ToString();
            cmbplat_dni.Text = dok["plat_dni"].ToString();
            cmbplat_termin.Text = dok["plat_termin"].ToString();
            if (parkar.kor_id > 0)
            {
                KorektaLista();
                // The stored id is converted to the data type of the list's dok_id column so
                // SelectedValue can match it. Because loading is in progress, the selection does
                // not trigger KorektaWczytaj.
                cmbkor_numer.SelectedValue = Convert.ChangeType(parkar.kor_id, ((DataTable)cmbkor_numer.DataSource).Columns["dok_id"].DataType);
            }
            // Item rows are split by the korekta column: "-" rows fill the editable items grid,
            // and "x" rows fill the read-only "before correction" grid.
            PozycjeWczytaj(gridPozycje, par_dok_id, "-");
            PozycjeWczytaj(gridKorekta, par_dok_id, "x");
            DokumentSumy();
            decimal zaplacono = Convert.ToDecimal(dok["zaplacono"]);
            // The "paid in full" box is ticked only when the paid amount equals the gross total
            // and is not zero. An unpaid zero-value document stays unticked.
            cbzaplacono.Checked = zaplacono != 0 && zaplacono == Kwota(txtbrutto.Text);
            txtzaplacono.Text = zaplacono.ToString("N2");
            wczytywanie = false;
            // Leaves the loaded document as a preview or opens it for editing, and resets the
            // change flag.
            DokumentEdycja(par_edycja, (par_edycja ? "Edycja: " : "Podgląd: ") + parkar.symbol + " " + txtnumer.Text);
        }

        private void NabywcaWczytaj(DataRow dok)
        {
            txtkon_nazwa.Text = dok["kon_nazwa"].ToString();
            txtkon_nip.Text = dok["kon_nip"].ToString();
            txtkon_adres.Text = dok["kon_adres"].ToString();
            txtkon_kodpocz.Text = dok["kon_kodpocz"].ToString();
            txtkon_miasto.Text = dok["kon_miasto"].ToString();
        }

        /// <summary>
        /// Appends the items of one document, ordered by lp, to the given grid. The grid is not
        /// cleared here.
        /// </summary>
        private void PozycjeWczytaj(DataGridView grid, long par_dok_id, string par_korekta)
        {
            foreach (DataRow poz in FunBaza.ExecuteTable("SELECT * FROM infak_dokumenty_pozycje WHERE dok_id = ? AND korekta = ? ORDER BY lp", par_dok_id, par_korekta).Rows)
            {
                if (grid == gridPozycje)
                {
                    // A combo cell rejects a value that is not in its column's Items, so any unit
                    // or rate found in the data is added to the lists first. Only the items grid
                    // has these combo columns.
                    if (!colPozJm.Items.Contains(poz["jm"].ToString()))
                        colPozJm.Items.Add(poz["jm"].ToString());
                    if (!colPozStVAT.Items.Contains(poz["stawka"].ToString()))
                        colPozStVAT.Items.Add(poz["stawka"].ToString());
                }
                // Cell values in column order: number, name, quantity, unit, net price, gross
                // price, rate, net, VAT, gross, and false for the last column. StawkiSumy and
                // PozycjeZapisz depend on these positions.
                grid.Rows.Add(poz["lp"], poz["nazwa"], poz["ilosc"], poz["jm"].ToString(), poz["cenanet"], poz["cenabr"], poz["stawka"].ToString(), poz["netto"], poz["vat"], poz["brutto"], false);
            }
        }

        // tryb edytora: edycja albo tylko podgląd
        private void DokumentEdycja(bool par_edycja, string par_opis)
        {
            parkar.edycja = par_edycja;
            zmiana = false;
            tabDok.Text = par_opis;
            // Preview disables the header panels and the text areas and makes the items grid
            // read-only without a new-row line. Save is enabled only in edit mode.
            foreach (Control panel in new Control[] { panDokument, panDatasp, panKontrahent, panPlanosc, panWystawil, txtuwagi, txtnotatki })
                panel.Enabled = par_edycja;
            gridPozycje.ReadOnly = !par_edycja;
            gridPozycje.AllowUserToAddRows = par_edycja;
            butZapisz.Enabled = par_edycja;
        }

        private void DokumentZmiana()
        {
            // The mark is added only once per load. It is not added while controls are being
            // filled, and never in preview.
            if (wczytywanie || zmiana || !parkar.edycja)
                return;
            zmiana = true;
            tabDok.Text = tabDok.Text + " *";
        }

        private void cmbdokument_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only for a change by the user. Code that sets the kind while loading calls
            // DokumentRodzaj itself.
            if (wczytywanie)
                return;
            DokumentRodzaj();
            DokumentNumeruj();
        }

        private void txtdata_ValueChanged(object sender, EventArgs e)
        {
            // A new number is drawn only when the date moves into a different year than the one in
            // the current number. A date change inside the same year keeps the number. The due
            // date is recalculated in both cases.
            if (!wczytywanie && txtdata.Value.Year != NumerRok())
                DokumentNumeruj();
            TerminOblicz();
        }

        /// <summary>
        /// Reads the year from the number text. The text after the last slash is parsed, so
        /// "8/&lt;year&gt;" gives that year. Without a slash, LastIndexOf returns -1 and the whole
        /// text is parsed, and text that does not parse gives 0, which never equals a real year.
        /// </summary>
        private int NumerRok()
        {
            string numer = txtnumer.Text;
            int rok;
            return int.TryParse(numer.Substring(numer.LastIndexOf('/') + 1), out rok) ? rok : 0;
        }

        // symbol i nazwa wybranego rodzaju; korekta pokazuje numer korygowanego dokumentu i zakładkę "przed korektą"
        private void DokumentRodzaj()
        {
            // An index of -1 (no selection) falls back to row 0, the VAT invoice.
            int nr = Math.Max(0, cmbdokument.SelectedIndex);
            parkar.symbol = Rodzaje[nr, 0];
            parkar.nazwa = Rodzaje[nr, 1];
            bool korekta = parkar.symbol == "KOR";
            // The list of documents that can be corrected is loaded only when the correction
            // controls are about to become visible. It is not reloaded while they are already
            // shown.
            if (korekta && !cmbkor_numer.Visible)
                KorektaLista();
            cmbkor_numer.Visible = korekta;
            labkor_numer.Visible = korekta;
            // The "before correction" tab goes in as the second tab. Switching to any other kind
            // removes it and drops the link to the corrected document.
            if (korekta && !tblPozycje.TabPages.Contains(tabKorekta))
                tblPozycje.TabPages.Insert(1, tabKorekta);
            else if (!korekta)
            {
                tblPozycje.TabPages.Remove(tabKorekta);
                parkar.kor_id = 0;
            }
            // The position of the "podstawa" box depends on whether the correction number combo is
            // visible, so the panel layout is rerun.
            panKontrahent_Resize(panKontrahent, EventArgs.Empty);
        }

        // następny wolny numer rodzaju w rejestrze roku daty wystawienia: "nr/rok"
        private void DokumentNumeruj()
        {
            // The year of the issue date picks the register, and the number text has the form
            // "nr/year".
            int rok = txtdata.Value.Year;
            txtnumer.Text = NrNastepny(rok, parkar.symbol, parkar.dok_id) + "/" + rok;
        }

        // następny numer rodzaju w rejestrze, bez dokumentu par_dok_id
        static private int NrNastepny(int par_rok, string par_symbol, long par_dok_id)
        {
            // One more than the highest nr of that kind in that year, leaving out par_dok_id so a
            // document being edited is not counted against itself. For example, a highest nr of 7
            // gives 8. New documents pass 0.
            return FunBaza.ExecuteSelectInt("SELECT MAX(nr) FROM infak_dokumenty WHERE rej_id = ? AND symbol = ? AND dok_id <> ?", 0, 0, par_rok, par_symbol, par_dok_id) + 1;
        }

        private void cbdatasp_CheckedChanged(object sender, EventArgs e)
        {
            DatyspPokaz();
        }

        private void cbrodzajsp_CheckedChanged(object sender, EventArgs e)
        {
            DatyspPokaz();
        }

        private void DatyspPokaz()
        {
            // The sale date fields follow their checkbox and the sale type fields follow theirs,
            // and the panel is shown when either box is ticked.
            txtdatasp.Visible = labdatasp.Visible = cmbopissp.Visible = labopissp.Visible = cbdatasp.Checked;
            cmbrodzajsp.Visible = labrodzajsp.Visible = cbrodzajsp.Checked;
            panDatasp.Visible = cbdatasp.Checked || cbrodzajsp.Checked;
            // When the user ticks the box on an empty field, the sale date defaults to the issue
            // date and the first description in the list.
            if (cbdatasp.Checked && !wczytywanie && txtdatasp.Text.Length == 0)
            {
                txtdatasp.Text = txtdata.Value.ToShortDateString();
                cmbopissp.SelectedIndex = 0;
            }
            panDatasp_Resize(panDatasp, EventArgs.Empty);
        }

        //-----------------------------------------
        // układ paneli edytora (projekt ma szerokość 472)
        private void panDokument_Resize(object sender, EventArgs e)
        {
            // d is how far the panel's width differs from the design width. Controls anchored to
            // the right move by d. For example, a panel 572 wide gives d = 100, which puts
            // cbdatasp at 530, and the number box then widens to fill the space up to the date.
            int d = panDokument.Width - 472;
            cbdatasp.Left = 430 + d;
            cbrodzajsp.Left = 369 + d;
            txtdata.Left = 267 + d;
            labdata.Left = txtdata.Left - 3;
            txtnumer.Width = txtdata.Left - 6 - txtnumer.Left;
        }

        private void panKontrahent_Resize(object sender, EventArgs e)
        {
            // The NIP box keeps its width and is pinned to the right edge. The name and address
            // boxes stretch up to it and up to the edge.
            int szer = panKontrahent.Width - 2;
            txtkon_nip.Left = szer - txtkon_nip.Width;
            labkon_nip.Left = txtkon_nip.Left - 3;
            txtkon_nazwa.Width = txtkon_nip.Left - 6;
            txtkon_adres.Width = szer - txtkon_adres.Left;
            // The "wydane" box starts at the same fraction of the width as in the design. For
            // example, szer = 938 gives a left edge of 938 * 276 / 470 = 550 in integer
            // arithmetic.
            txtwydane.Left = szer * 276 / 470;
            txtwydane.Width = szer - txtwydane.Left;
            labwydane.Left = txtwydane.Left - 3;
            // With a correction, the "podstawa" box starts right after the correction number
            // combo. Otherwise it starts at the panel's left edge.
            txtpodstawa.Left = cmbkor_numer.Visible ? cmbkor_numer.Right + 6 : 0;
            txtpodstawa.Width = txtwydane.Left - 6 - txtpodstawa.Left;
            labpodstawa.Left = Math.Max(0, txtpodstawa.Left - 3);
        }

        private void panPlanosc_Resize(object sender, EventArgs e)
        {
            // Shifts the paid amount controls right by the extra width, and the due date combo
            // takes up the extra width.
            int d = panPlanosc.Width - 472;
            txtzaplacono.Left = 379 + d;
            cbzaplacono.Left = 379 + d;
            cmbplat_termin.Width = 190 + d;
        }

        private void panWystawil_Resize(object sender, EventArgs e)
        {
            // The three total boxes and their labels shift right together by the extra width, and
            // the issuer box grows by it.
            int d = panWystawil.Width - 472;
            txtbrutto.Left = 379 + d;
            labbrutto.Left = 376 + d;
            txtvat.Left = 281 + d;
            labvat.Left = 278 + d;
            txtnetto.Left = 183 + d;
            labnetto.Left = 180 + d;
            txtwystawil.Width = 177 + d;
        }

        // klik w puste miejsce panelu kończy edycję pozycji
        private void panDokument_Click(object sender, EventArgs e)
        {
            PozycjeZakoncz();
        }

        private void panPlanosc_Click(object sender, EventArgs e)
        {
            PozycjeZakoncz();
        }

        private void panPrzyciski_Click(object sender, EventArgs e)
        {
            PozycjeZakoncz();
        }

        private void PozycjeZakoncz()
        {
            // Commits the cell being edited so its value reaches the row before the totals are
            // recalculated.
            gridPozycje.EndEdit();
            DokumentSumy();
        }

        private void txtuwagi_TextChanged(object sender, EventArgs e)
        {
            DokumentZmiana();
        }

        private void txtnotatki_TextChanged(object sender, EventArgs e)
        {
            DokumentZmiana();
        }

        //-----------------------------------------
        // pozycje: wartości z ceny netto albo brutto, liczby porządkowe, menu
        static internal decimal Kwota(object par_wartosc)
        {
            // Turns a cell value or text into an amount using the current culture. Null, empty
            // text or anything that does not parse gives 0.
            decimal liczba;
            return decimal.TryParse(Convert.ToString(par_wartosc), out liczba) ? liczba : 0;
        }

        static internal decimal Zaokraglij(decimal par_kwota)
        {
            // Rounds to two decimals, with halves away from zero. For example, 2.345 becomes 2.35
            // and -2.345 becomes -2.35.
            return Math.Round(par_kwota, 2, MidpointRounding.AwayFromZero);
        }

        // wartości wiersza: [cena netto, cena brutto, netto, vat, brutto]
        static internal decimal[] PozycjaLicz(decimal par_ilosc, decimal par_cena, string par_stawka, string par_vat_sposob)
        {
            // stawka liczbowa w procentach; stawki opisowe ("zw", "np", "oo") to 0
            decimal stawka = Kwota(par_stawka);
            // In gross mode, the gross line value is rounded first and net is derived from it. In
            // net mode, net is rounded first and VAT is added. Either way, VAT is the exact
            // difference, so net + VAT = gross holds for every row.
            decimal netto, vat, brutto, cenanet, cenabr;
            if (par_vat_sposob == "brutto")
            {
                cenabr = par_cena;
                // For example, gross price 12.30 at 23% gives a net price of 1230 / 123 = 10.00.
                // Quantity 3 gives gross 36.90, net 30.00 and VAT 6.90.
                cenanet = Zaokraglij(cenabr * 100 / (100 + stawka));
                brutto = Zaokraglij(par_ilosc * cenabr);
                netto = Zaokraglij(brutto * 100 / (100 + stawka));
                vat = brutto - netto;
            }
            else
            {
                cenanet = par_cena;
                // For example, net price 10.00 at 23% gives a gross price of 12.30. Quantity 3
                // gives net 30.00, VAT 6.90 and gross 36.90.
                cenabr = Zaokraglij(cenanet * (100 + stawka) / 100);
                netto = Zaokraglij(par_ilosc * cenanet);
                vat = Zaokraglij(netto * stawka / 100);
                brutto = netto + vat;
            }
            return new decimal[] { cenanet, cenabr, netto, vat, brutto };
        }

        /// <summary>
        /// Recalculates one item row in the document's current VAT method and writes back both
        /// prices and the three values. The new-row line is skipped.
        /// </summary>
        private void PozycjaPrzelicz(DataGridViewRow wiersz)
        {
            if (wiersz.IsNewRow)
                return;
            // The writes below would fire CellValueChanged again, so the handlers are muted and
            // the caller's state is restored afterwards.
            bool stan = wczytywanie;
            wczytywanie = true;
            // The price the user enters is the net price in net mode and the gross price in gross
            // mode. The other price is always derived.
            DataGridViewCell cena = parkar.vat_sposob == "brutto" ? wiersz.Cells[colPozCenabr.Index] : wiersz.Cells[colPozCenanet.Index];
            decimal[] wynik = PozycjaLicz(Kwota(wiersz.Cells[colPozIlosc.Index].Value), Kwota(cena.Value), Convert.ToString(wiersz.Cells[colPozStVAT.Index].Value), parkar.vat_sposob);
            wiersz.Cells[colPozCenanet.Index].Value = wynik[0];
            wiersz.Cells[colPozCenabr.Index].Value = wynik[1];
            wiersz.Cells[colPozNetto.Index].Value = wynik[2];
            wiersz.Cells[colPozVAT.Index].Value = wynik[3];
            wiersz.Cells[colPozBrutto.Index].Value = wynik[4];
            wczytywanie = stan;
        }

        // sumy dokumentu po stawkach VAT (grid pozycji): stawka -> [netto, vat, brutto]
        static internal SortedDictionary<string, decimal[]> StawkiSumy(DataGridView grid)
        {
            // Keys are rate texts, sorted as strings rather than as numbers, so "23" comes before
            // "5". Any rate text, including "zw" or an empty cell, gets its own entry.
            SortedDictionary<string, decimal[]> sumy = new SortedDictionary<string, decimal[]>();
            foreach (DataGridViewRow wiersz in grid.Rows)
            {
                if (wiersz.IsNewRow)
                    continue;
                // Cell 6 is the rate and cells 7 to 9 are net, VAT and gross. Both the items grid
                // and the correction grid follow this layout.
                string stawka = Convert.ToString(wiersz.Cells[6].Value);
                if (!sumy.ContainsKey(stawka))
                    sumy[stawka] = new decimal[3];
                for (int i = 0; i < 3; i++)
                    sumy[stawka][i] += Kwota(wiersz.Cells[7 + i].Value);
            }
            return sumy;
        }

        // razem netto, VAT, brutto; korekta: po korekcie minus przed korektą
        private decimal[] DokumentRazem()
        {
            // Adds up the per-rate sums. For a correction the result is the change, so "after" net
            // 120.00 and "before" net 100.00 give net 20.00.
            decimal[] razem = new decimal[3];
            foreach (decimal[] suma in StawkiSumy(gridPozycje).Values)
                for (int i = 0; i < 3; i++)
                    razem[i] += suma[i];
            if (parkar.symbol == "KOR")
                foreach (decimal[] suma in StawkiSumy(gridKorekta).Values)
                    for (int i = 0; i < 3; i++)
                        razem[i] -= suma[i];
            return razem;
        }

        private void DokumentSumy()
        {
            decimal[] razem = DokumentRazem();
            txtnetto.Text = razem[0].ToString("N2");
            txtvat.Text = razem[1].ToString("N2");
            txtbrutto.Text = razem[2].ToString("N2");
            // When "paid in full" is ticked, the paid amount follows every change of the gross
            // total.
            if (cbzaplacono.Checked)
                txtzaplacono.Text = txtbrutto.Text;
        }

        private void PozycjeNumeruj()
        {
            bool stan = wczytywanie;
            wczytywanie = true;
            // The row number is the row's position starting at 1. It is written with handlers
            // muted, so renumbering does not count as an edit.
            foreach (DataGridViewRow wiersz in gridPozycje.Rows)
                if (!wiersz.IsNewRow)
                    wiersz.Cells[colPozLp.Index].Value = wiersz.Index + 1;
            wczytywanie = stan;
        }

        private void gridPozycje_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (wczytywanie || e.RowIndex < 0)
                return;
            DataGridViewRow wiersz = gridPozycje.Rows[e.RowIndex];
            // Entering a name in a row whose quantity is still empty starts a new item.
            if (e.ColumnIndex == colPozNazwa.Index && wiersz.Cells[colPozIlosc.Index].Value == null)
            {
                // nowa pozycja: 1 szt. w stawce podstawowej
                wczytywanie = true;
                wiersz.Cells[colPozIlosc.Index].Value = 1m;
                wiersz.Cells[colPozJm.Index].Value = colPozJm.Items[0];
                wiersz.Cells[colPozStVAT.Index].Value = colPozStVAT.Items[0];
                wczytywanie = false;
            }
            // A price edit may have switched the document's VAT method in CellValidating, so every
            // row is recomputed in the new method. Other edits affect only their own row.
            if (e.ColumnIndex == colPozCenabr.Index || e.ColumnIndex == colPozCenanet.Index)
                foreach (DataGridViewRow poz in gridPozycje.Rows)
                    PozycjaPrzelicz(poz);
            else
                PozycjaPrzelicz(wiersz);
            // Renumbers the rows, then updates the totals and the change mark.
            PozycjeNumeruj();
            DokumentSumy();
            DokumentZmiana();
        }

        private void gridPozycje_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // wybór z listy (j.m., stawka) zatwierdzony od razu
            if (gridPozycje.IsCurrentCellDirty && gridPozycje.CurrentCell is DataGridViewComboBoxCell)
                gridPozycje.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Quantity, net price and gross price take typed numbers. The line values are always
        /// calculated.
        /// </summary>
        private bool KolumnaLiczbowa(int par_kolumna)
        {
            return par_kolumna == colPozIlosc.Index || par_kolumna == colPozCenanet.Index || par_kolumna == colPozCenabr.Index;
        }

        // wartość nie będąca liczbą w kolumnie liczbowej jest odrzucana z opisem w wierszu
        private void gridPozycje_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            decimal liczba;
            string tekst = Convert.ToString(e.FormattedValue).Trim();
            // Text that does not parse is refused, and e.Cancel keeps the cell in edit mode. Empty
            // text is accepted and later counts as 0.
            if (KolumnaLiczbowa(e.ColumnIndex) && tekst.Length > 0 && !decimal.TryParse(tekst, out liczba))
            {
                gridPozycje.Rows[e.RowIndex].ErrorText = "Kolumna \"" + gridPozycje.Columns[e.ColumnIndex].HeaderText + "\": wpisz liczbę.";
                statText.Text = gridPozycje.Rows[e.RowIndex].ErrorText;
                e.Cancel = true;
            }
            // zmieniona cena netto albo brutto wybiera sposób liczenia VAT dokumentu
            else if (KolumnaLiczbowa(e.ColumnIndex) && e.ColumnIndex != colPozIlosc.Index && Kwota(tekst) != Kwota(gridPozycje.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue))
                parkar.vat_sposob = e.ColumnIndex == colPozCenabr.Index ? "brutto" : "netto";
        }

        private void gridPozycje_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Once the cell passes validation, the row error from a refused entry is cleared and
            // the status bar shows the database path again.
            if (gridPozycje.Rows[e.RowIndex].ErrorText.Length > 0)
            {
                gridPozycje.Rows[e.RowIndex].ErrorText = "";
                statText.Text = "Baza danych: " + FunBaza.PlikBazy;
            }
        }

        private void gridPozycje_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // wartość spoza listy albo nieprawidłowa: bez wyjątku, komórka zostaje w edycji
            e.ThrowException = false;
            // Keeps the grid's own error dialog from appearing and shows the message on the row
            // instead.
            gridPozycje.Rows[e.RowIndex].ErrorText = e.Exception == null ? "" : e.Exception.Message;
        }

        private void gridPozycje_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing control for different cells, so the handler is removed
            // first. This way it is never attached twice and is dropped on the text columns.
            e.Control.KeyPress -= new KeyPressEventHandler(PozycjaKlawisz);
            if (KolumnaLiczbowa(gridPozycje.CurrentCell.ColumnIndex))
                e.Control.KeyPress += new KeyPressEventHandler(PozycjaKlawisz);
        }

        // Mono: tekst edytora wraca do kwoty przez konwerter typu, który odrzuca separator tysięcy ("1 500,00"),
        // i komórki nie da się opuścić (.NET go przyjmuje); edytor kwoty pokazuje ją bez tego separatora
        static private void KwotaEdytor(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (Type.GetType("Mono.Runtime") != null && ((DataGridView)sender).CurrentCell.Value is decimal)
                e.Control.Text = e.Control.Text.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "");
        }

        private void PozycjaKlawisz(object sender, KeyPressEventArgs e)
        {
            ZnakLiczby((TextBox)sender, e);
        }

        // tylko cyfry i jeden separator dziesiętny
        static internal void ZnakLiczby(TextBox pole, KeyPressEventArgs e)
        {
            // Both '.' and ',' are turned into the culture's decimal separator. A second separator
            // is refused unless the selection that will be replaced contains the first one. Other
            // characters pass only if they are digits or control keys such as Backspace, so a
            // minus sign is refused.
            string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = separator[0];
                e.Handled = pole.Text.Remove(pole.SelectionStart, pole.SelectionLength).Contains(separator);
            }
            else
                e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void gridPozycje_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            PozycjeNumeruj();
        }

        /// <summary>
        /// Totals are refreshed whenever the current row changes, so edits left uncommitted in a
        /// row still reach the sums.
        /// </summary>
        private void gridPozycje_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            DokumentSumy();
        }

        private void gridPozycje_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            statText.Text = "Baza danych: " + FunBaza.PlikBazy;
        }

        private void gridPozycje_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Shows the row number and column header of the focused cell, for example "Pozycja 2:
            // Ilość".
            statText.Text = "Pozycja " + (e.RowIndex + 1) + ": " + gridPozycje.Columns[e.ColumnIndex].HeaderText;
        }

        private void gridPozycje_Leave(object sender, EventArgs e)
        {
            PozycjeZakoncz();
        }

        private void gridPozycje_KeyDown(object sender, KeyEventArgs e)
        {
            // In preview, Insert and Ctrl+Delete do nothing. In edit mode they run the same
            // actions as the context menu.
            if (!parkar.edycja)
                return;
            if (e.KeyCode == Keys.Insert)
                mnuPozWstaw_Click(sender, e);
            else if (e.KeyCode == Keys.Delete && e.Control)
                mnuPozUsun_Click(sender, e);
        }

        private void gridPozycje_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // menu pozycji pod prawym przyciskiem
            if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            // Makes the clicked cell current first, so the menu items act on the row that was
            // right-clicked.
            gridPozycje.CurrentCell = gridPozycje.Rows[e.RowIndex].Cells[e.ColumnIndex];
            menuPozycje.Show(Cursor.Position);
        }

        private void menuPozycje_Opening(object sender, CancelEventArgs e)
        {
            DataGridViewRow wiersz = gridPozycje.CurrentRow;
            bool jest = parkar.edycja && wiersz != null && !wiersz.IsNewRow;
            mnuPozWstaw.Enabled = parkar.edycja;
            mnuPozUsun.Enabled = jest;
            mnuPozWyzej.Enabled = jest && wiersz.Index > 0;
            // The last grid row is the new-row line in edit mode, so the last real item has index
            // Count - 2 and cannot move further down.
            mnuPozNizej.Enabled = jest && wiersz.Index < gridPozycje.Rows.Count - 2;
        }

        private void mnuPozWstaw_Click(object sender, EventArgs e)
        {
            // Inserts an empty row above the current one, or just above the new-row line when no
            // row is current. Math.Max keeps the index at 0 or above.
            int nr = gridPozycje.CurrentRow == null ? gridPozycje.Rows.Count - 1 : gridPozycje.CurrentRow.Index;
            gridPozycje.Rows.Insert(Math.Max(0, nr), 1);
            PozycjeNumeruj();
        }

        private void mnuPozUsun_Click(object sender, EventArgs e)
        {
            if (gridPozycje.CurrentRow == null || gridPozycje.CurrentRow.IsNewRow)
                return;
            gridPozycje.Rows.Remove(gridPozycje.CurrentRow);
            PozycjeNumeruj();
            DokumentSumy();
            DokumentZmiana();
        }

        private void mnuPozWyzej_Click(object sender, EventArgs e)
        {
            PozycjaPrzesun(-1);
        }

        private void mnuPozNizej_Click(object sender, EventArgs e)
        {
            PozycjaPrzesun(1);
        }

        private void PozycjaPrzesun(int par_o)
        {
            DataGridViewRow wiersz = gridPozycje.CurrentRow;
            int nr = wiersz.Index + par_o;
            // The move is refused for the new-row line and for a target outside the real item
            // rows. When the grid shows a new-row line, that line is excluded from the allowed
            // range.
            if (wiersz.IsNewRow || nr < 0 || nr >= gridPozycje.Rows.Count - (gridPozycje.AllowUserToAddRows ? 1 : 0))
                return;
            int kolumna = gridPozycje.CurrentCell.ColumnIndex;
            // The same row object is removed and inserted again, so its cell values go with it.
            // Afterwards the focus returns to the same column of the moved row.
            gridPozycje.Rows.Remove(wiersz);
            gridPozycje.Rows.Insert(nr, wiersz);
            PozycjeNumeruj();
            gridPozycje.CurrentCell = wiersz.Cells[kolumna];
            DokumentZmiana();
        }

        //-----------------------------------------
        // płatność
        private void cmbplat_termin_SelectedIndexChanged(object sender, EventArgs e)
        {
            TerminOblicz();
        }

        private void cmbplat_dni_SelectedIndexChanged(object sender, EventArgs e)
        {
            TerminOblicz();
        }

        private void cmbplat_dni_TextChanged(object sender, EventArgs e)
        {
            TerminOblicz();
        }

        // "[data]" albo wpisana data: termin = data wystawienia + dni
        private void TerminOblicz()
        {
            DateTime data;
            int dni;
            // The due date is calculated only when the term text is the "[data]" marker or already
            // a date. Descriptive terms are kept as typed. Nothing happens while the editor is
            // being filled.
            if (wczytywanie || (cmbplat_termin.Text != "[data]" && !DateTime.TryParse(cmbplat_termin.Text, out data)))
                return;
            // Days that do not parse count as 0, which makes the due date the issue date.
            int.TryParse(cmbplat_dni.Text, out dni);
            // For example, with 14 days the term becomes the issue date plus 14 days. Because the
            // result is a date again, later changes to the date or the days recalculate it.
            cmbplat_termin.Text = txtdata.Value.Date.AddDays(dni).ToShortDateString();
        }

        private void cbzaplacono_CheckedChanged(object sender, EventArgs e)
        {
            if (wczytywanie)
                return;
            // Ticking the box copies the gross total into the paid amount, and unticking sets it
            // to 0.00. Nothing happens while loading.
            txtzaplacono.Text = cbzaplacono.Checked ? txtbrutto.Text : 0m.ToString("N2");
        }

        private void txtzaplacono_KeyPress(object sender, KeyPressEventArgs e)
        {
            ZnakLiczby(txtzaplacono, e);
        }

        private void txtzaplacono_Leave(object sender, EventArgs e)
        {
            // Rewrites the paid amount in two-decimal form. The box is ticked only when the amount
            // equals a non-zero gross total.
            txtzaplacono.Text = Kwota(txtzaplacono.Text).ToString("N2");
            cbzaplacono.Checked = Kwota(txtzaplacono.Text) == Kwota(txtbrutto.Text) && Kwota(txtbrutto.Text) != 0;
        }

        //-----------------------------------------
        // zapis i anulowanie
        private void butAnuluj_Click(object sender, EventArgs e)
        {
            // Asks for confirmation only when something has been edited. Confirming, or having no
            // changes, resets the editor to a new empty document.
            if (zmiana && MessageBox.Show("Porzucić zmiany w dokumencie?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            DokumentNowy();
        }

        private void butZapisz_Click(object sender, EventArgs e)
        {
            string blad = DokumentZapisz();
            if (blad.Length > 0)
                MessageBox.Show(blad, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        // zapisuje dokument z pozycjami i podsumowaniem VAT; zwraca opis błędu albo ""
        internal string DokumentZapisz()
        {
            // Commits any open cell first, so the checks and totals below see the last entered
            // value.
            PozycjeZakoncz();
            if (txtkon_nazwa.Text.Trim().Length == 0)
                return "Wpisz nazwę kontrahenta.";
            // The new-row line is not counted. A document needs at least one real item.
            if (gridPozycje.Rows.Count - (gridPozycje.AllowUserToAddRows ? 1 : 0) == 0)
                return "Dokument nie ma pozycji.";
            if (parkar.symbol == "KOR" && parkar.kor_id == 0)
                return "Wybierz korygowany dokument.";
            int rok = txtdata.Value.Year;
            int nr;
            // nr is the part of the number before the first slash, and 0 if that part does not
            // parse. The register year comes from the issue date, so a document dated in another
            // year is saved into that year's register.
            int.TryParse(txtnumer.Text.Split('/')[0], out nr);
            decimal[] razem = DokumentRazem();
            // A new document gets one more than the highest existing id. An existing one has its
            // header row deleted and inserted again under the same id.
            if (parkar.dok_id == 0)
                parkar.dok_id = NowyId("infak_dokumenty", "dok_id");
            else
                FunBaza.ExecuteNonQuery("DELETE FROM infak_dokumenty WHERE dok_id = ?", parkar.dok_id);
            DateTime termin;
            int dni;
            // The stored due date is the term text when it parses as a date. Otherwise it is the
            // issue date plus the days, and null when neither parses.
            object termin_data = DBNull.Value;
            if (DateTime.TryParse(cmbplat_termin.Text, out termin))
                termin_data = termin;
            else if (int.TryParse(cmbplat_dni.Text, out dni))
                termin_data = txtdata.Value.Date.AddDays(dni);
            // Values are passed in the column order of DokumentWstaw. The sale date and sale type
            // fields are stored as empty text when their boxes are not ticked, and kor_id is null
            // for any kind other than a correction.
            FunBaza.ExecuteNonQuery(DokumentWstaw +
                "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                parkar.dok_id, rok, nr, parkar.symbol, parkar.nazwa, txtnumer.Text.Trim(), txtdata.Value.Date,
                cbdatasp.Checked ? txtdatasp.Text : "", cbdatasp.Checked ? cmbopissp.Text : "", cbrodzajsp.Checked ? cmbrodzajsp.Text : "",
                txtkon_nazwa.Text.Trim(), txtkon_nip.Text, txtkon_adres.Text, txtkon_kodpocz.Text, txtkon_miasto.Text, txtpodstawa.Text, txtwydane.Text,
                razem[0], razem[1], razem[2], Kwota(txtzaplacono.Text), cmbplat_forma.Text, cmbplat_dni.Text, cmbplat_termin.Text, termin_data,
                txtuwagi.Text, txtnotatki.Text, txtwystawil.Text, parkar.vat_sposob, parkar.symbol == "KOR" ? (object)parkar.kor_id : DBNull.Value);
            // The old item rows and per-rate summary rows are replaced completely, and the row
            // numbers (lp) follow the current grid order.
            FunBaza.ExecuteNonQuery("DELETE FROM infak_dokumenty_pozycje WHERE dok_id = ?", parkar.dok_id);
            FunBaza.ExecuteNonQuery("DELETE FROM infak_dokumenty_stopka WHERE dok_id = ?", parkar.dok_id);
            PozycjeZapisz(gridPozycje, "-");
            SortedDictionary<string, decimal[]> stopka = StawkiSumy(gridPozycje);
            // For a correction, the "before" rows are saved too, and the stored summary becomes
            // "after minus before" for each rate. A rate found only in the "before" rows gets
            // negative values.
            if (parkar.symbol == "KOR")
            {
                PozycjeZapisz(gridKorekta, "x");
                foreach (KeyValuePair<string, decimal[]> przed in StawkiSumy(gridKorekta))
                {
                    if (!stopka.ContainsKey(przed.Key))
                        stopka[przed.Key] = new decimal[3];
                    for (int i = 0; i < 3; i++)
                        stopka[przed.Key][i] -= przed.Value[i];
                }
            }
            foreach (KeyValuePair<string, decimal[]> suma in stopka)
                FunBaza.ExecuteNonQuery("INSERT INTO infak_dokumenty_stopka (dok_id, stawka, netto, vat, brutto) VALUES (?, ?, ?, ?, ?)",
                    parkar.dok_id, suma.Key, suma.Value[0], suma.Value[1], suma.Value[2]);
            // Adds new buyer, product and payment entries to the dictionaries, then shows the
            // saved document as a preview and selects it in its register.
            SlownikiUcz();
            long dok_id = parkar.dok_id;
            DokumentWczytaj(dok_id, false);
            RejestrUstaw(rok, dok_id);
            return "";
        }

        private void PozycjeZapisz(DataGridView grid, string par_korekta)
        {
            // Cells with no value are saved as empty text, and as 0 where an amount is expected.
            // The row number comes from the row position, not from the lp cell.
            foreach (DataGridViewRow wiersz in grid.Rows)
            {
                if (wiersz.IsNewRow)
                    continue;
                object[] w = new object[10];
                for (int i = 0; i < 10; i++)
                    w[i] = wiersz.Cells[i].Value ?? "";
                FunBaza.ExecuteNonQuery(PozycjaWstaw +
                    "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", parkar.dok_id, wiersz.Index + 1, par_korekta, w[1].ToString(), Kwota(w[2]), w[3].ToString(),
                    Kwota(w[4]), Kwota(w[5]), w[6].ToString(), Kwota(w[7]), Kwota(w[8]), Kwota(w[9]));
            }
        }

        //-----------------------------------------
        // korekta: korygowany dokument, pozycje przed korektą i po niej
        private void KorektaLista()
        {
            // Lists only VAT invoices of the register being viewed, in number order, as possible
            // targets of a correction.
            DataTable lista = FunBaza.ExecuteTable("SELECT dok_id, numer + ' - ' + kon_nazwa AS opis FROM infak_dokumenty WHERE rej_id = ? AND symbol = 'FV' ORDER BY nr", parkar.rej_id);
            bool stan = wczytywanie;
            wczytywanie = true;
            cmbkor_numer.DisplayMember = "opis";
            cmbkor_numer.ValueMember = "dok_id";
            cmbkor_numer.DataSource = lista;
            // Binding would select the first invoice and fire the selection handler. Loading is
            // set for the binding, and the index is then reset to -1, so no target is chosen until
            // the user picks one.
            cmbkor_numer.SelectedIndex = -1;
            wczytywanie = stan;
        }

        private void cmbkor_numer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selections made by code and the -1 index.
            if (wczytywanie || cmbkor_numer.SelectedIndex < 0)
                return;
            KorektaWczytaj(Convert.ToInt64(cmbkor_numer.SelectedValue));
        }

        // nabywca i pozycje korygowanego dokumentu: "przed korektą" tylko do odczytu, "po korekcie" do zmiany
        internal void KorektaWczytaj(long par_kor_id)
        {
            // Loads the chosen invoice as the base of the correction: buyer, VAT method and its
            // "-" items. The items go into both grids, so "after" starts equal to "before" and the
            // correction totals start at zero.
            DataTable tabela = FunBaza.ExecuteTable("SELECT * FROM infak_dokumenty WHERE dok_id = ?", par_kor_id);
            if (tabela.Rows.Count == 0)
                return;
            DataRow dok = tabela.Rows[0];
            wczytywanie = true;
            parkar.kor_id = par_kor_id;
            NabywcaWczytaj(dok);
            parkar.vat_sposob = dok["vat_sposob"].ToString() == "brutto" ? "brutto" : "netto";
            gridPozycje.Rows.Clear();
            gridKorekta.Rows.Clear();
            PozycjeWczytaj(gridPozycje, par_kor_id, "-");
            PozycjeWczytaj(gridKorekta, par_kor_id, "-");
            wczytywanie = false;
            DokumentSumy();
            // The change is marked after loading is switched off, so picking a target counts as an
            // edit.
            DokumentZmiana();
        }

        private void tabKorekta_Enter(object sender, EventArgs e)
        {
            // When the "before" tab is opened, its current row is set to the same index as in the
            // items grid, so matching rows can be compared. The reverse handler below does the
            // same when returning.
            if (gridPozycje.CurrentRow != null && gridPozycje.CurrentRow.Index < gridKorekta.Rows.Count)
                gridKorekta.CurrentCell = gridKorekta.Rows[gridPozycje.CurrentRow.Index].Cells[colKorNazwa.Index];
        }

        private void tblPozycje_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tblPozycje.SelectedTab == tabPozycje && gridKorekta.CurrentRow != null && gridKorekta.CurrentRow.Index < gridPozycje.Rows.Count)
                gridPozycje.CurrentCell = gridPozycje.Rows[gridKorekta.CurrentRow.Index].Cells[colPozNazwa.Index];
        }

        //-----------------------------------------
        // fakturowanie pro formy, zapłacone, kopiuj i wklej
        private void mnuKarFakturuj_Click(object sender, EventArgs e)
        {
            // Uses the current register row. The menu enables this item only for a single pro
            // forma.
            DokumentFakturuj(dok_biezacy);
        }

        // Faktura VAT z pro formy: nabywca, pozycje, płatność; następny numer w rejestrze
        internal long DokumentFakturuj(long par_pro_id)
        {
            // Copies the pro forma as a VAT invoice (Rodzaje row 0), numbers it in the current
            // year's register, selects it there and opens it for editing.
            long dok_id = DokumentKopiuj(par_pro_id, Rodzaje[0, 0], Rodzaje[0, 1]);
            RejestrUstaw(DateTime.Today.Year, dok_id);
            DokumentWczytaj(dok_id, true);
            return dok_id;
        }

        private void mnuKarZaplacone_Click(object sender, EventArgs e)
        {
            DokumentyZaplacone(Zaznaczone());
        }

        internal void DokumentyZaplacone(List<long> par_dokumenty)
        {
            // Sets the paid amount to the gross total directly in the database for each id, then
            // reloads the list.
            foreach (long dok_id in par_dokumenty)
                FunBaza.ExecuteNonQuery("UPDATE infak_dokumenty SET zaplacono = brutto WHERE dok_id = ?", dok_id);
            KartotekaWczytaj();
        }

        private void mnuKarKopiuj_Click(object sender, EventArgs e)
        {
            schowek.Clear();
            // Only ids are stored. The documents are read from the database when pasting.
            schowek.AddRange(Zaznaczone());
        }

        private void mnuKarWklej_Click(object sender, EventArgs e)
        {
            long dok_id = 0;
            // Each copied document keeps its own kind. The register then shows the current year
            // with the last copy selected.
            foreach (long zrodlo in schowek)
                dok_id = DokumentKopiuj(zrodlo, null, null);
            RejestrUstaw(DateTime.Today.Year, dok_id);
        }

        // kopia dokumentu z dzisiejszą datą, jej terminem płatności i następnym numerem (rodzaj par_symbol albo ten sam); zwraca nowy dok_id
        private long DokumentKopiuj(long par_dok_id, string par_symbol, string par_nazwa)
        {
            // With no kind given, the source's symbol and name are kept. The second argument is
            // the value used if the query yields none.
            string symbol = par_symbol ?? FunBaza.ExecuteSelectStr("SELECT symbol FROM infak_dokumenty WHERE dok_id = ?", "FV", par_dok_id);
            string nazwa = par_nazwa ?? FunBaza.ExecuteSelectStr("SELECT nazwa FROM infak_dokumenty WHERE dok_id = ?", "", par_dok_id);
            int rok = DateTime.Today.Year;
            long dok_id = NowyId("infak_dokumenty", "dok_id");
            // The copy is dated today, so it always gets the next number in the current year's
            // register, whatever year the source is from.
            int nr = NrNastepny(rok, symbol, 0);
            // termin płatności od nowej daty jak w edytorze: data + dni; termin podany tekstem zostaje
            DataRow platnosc = FunBaza.ExecuteTable("SELECT plat_dni, plat_termin, termin FROM infak_dokumenty WHERE dok_id = ?", par_dok_id).Rows[0];
            object plat_termin = platnosc["plat_termin"], termin = platnosc["termin"];
            int dni;
            DateTime data;
            // dni stays 0 when the stored days do not parse.
            bool sa_dni = int.TryParse(platnosc["plat_dni"].ToString(), out dni);
            bool jest_data = DateTime.TryParse(plat_termin.ToString(), out data);
            // A date term is moved to today plus the days, just like the editor's "[data]"
            // calculation. A descriptive term text is copied unchanged.
            if (jest_data)
                plat_termin = DateTime.Today.AddDays(dni).ToShortDateString();
            // The stored due date is recalculated when either the days or the term gives a basis.
            // Otherwise the source's due date is copied as it is.
            if (jest_data || sa_dni)
                termin = DateTime.Today.AddDays(dni);
            // The parameters fill the new id, year, number, kind, name, number text, date, term
            // and due date. The paid amount is set to 0, and all other header fields come from the
            // source row.
            FunBaza.ExecuteNonQuery(DokumentWstaw +
                "SELECT ?, ?, ?, ?, ?, ?, ?, datasp, opissp, rodzajsp, kon_nazwa, kon_nip, kon_adres, kon_kodpocz, kon_miasto, podstawa, wydane, netto, vat, brutto, 0, " +
                "plat_forma, plat_dni, ?, ?, uwagi, notatki, wystawil, vat_sposob, kor_id FROM infak_dokumenty WHERE dok_id = ?",
                dok_id, rok, nr, symbol, nazwa, nr + "/" + rok, DateTime.Today, plat_termin, termin, par_dok_id);
            // Item rows and per-rate summary rows are copied as they are under the new id,
            // including the korekta marker of each row.
            FunBaza.ExecuteNonQuery(PozycjaWstaw +
                "SELECT ?, lp, korekta, nazwa, ilosc, jm, cenanet, cenabr, stawka, netto, vat, brutto FROM infak_dokumenty_pozycje WHERE dok_id = ?", dok_id, par_dok_id);
            FunBaza.ExecuteNonQuery("INSERT INTO infak_dokumenty_stopka (dok_id, stawka, netto, vat, brutto) SELECT ?, stawka, netto, vat, brutto FROM infak_dokumenty_stopka WHERE dok_id = ?", dok_id, par_dok_id);
            return dok_id;
        }

        //-----------------------------------------
        // słowniki: kontrahenci, produkty, formy płatności
        private class Slownik
        {
            /// <summary>
            /// Each dictionary (buyers, products, payment forms) is described by its grid, table,
            /// id column, name/header pairs, filter controls and loaded data. wszystkie also shows
            /// entries marked as hidden.
            /// </summary>
            public DataGridView grid;
            public string tabela;
            public string id;
            public string[,] kolumny;
            public ToolStripComboBox cmbfiltr;
            public ToolStripTextBox txtfiltr;
            public bool wszystkie;
            public DataTable dane = new DataTable();
        }

        private Slownik sloKon, sloPro, sloPla;
        /// <summary>
        /// Mouse-down point in the dictionary grid, which the drag start is measured from.
        /// </summary>
        private Point przeciagnij;

        /// <summary>
        /// Created on first use, because the grids and filter controls must already exist. The
        /// order of the returned array is the order SlownikGridu falls back on by tab index, so it
        /// must follow the order of the tblSlo tabs.
        /// </summary>
        private Slownik[] Slowniki()
        {
            if (sloKon == null)
            {
                sloKon = new Slownik { grid = gridKon, tabela = "slo_kontrahenci", id = "kon_id", cmbfiltr = cmbfiltrkon, txtfiltr = txtfiltrkon,
                    kolumny = new string[,] { { "nazwa", "Nazwa" }, { "nip", "NIP" }, { "ulica", "Adres" }, { "kodpocz", "Kod poczt." }, { "miejscowosc", "Miejscowość" } } };
                sloPro = new Slownik { grid = gridPro, tabela = "slo_produkty", id = "pro_id", cmbfiltr = cmbfiltrpro, txtfiltr = txtfiltrpro,
                    kolumny = new string[,] { { "nazwa", "Nazwa towaru, usługi" }, { "jm", "J.m." }, { "cenanet", "Cena netto" }, { "stawka", "St.VAT" } } };
                sloPla = new Slownik { grid = gridPla, tabela = "slo_platnosci", id = "pla_id", cmbfiltr = cmbfiltrpla, txtfiltr = txtfiltrpla,
                    kolumny = new string[,] { { "forma", "Forma płatności" }, { "dni", "Dni" }, { "termin", "Określenie terminu" } } };
            }
            return new Slownik[] { sloKon, sloPro, sloPla };
        }

        /// <summary>
        /// Finds the dictionary of the grid that opened the context menu. If the source is not one
        /// of the three grids, it uses the dictionary of the selected tab.
        /// </summary>
        private Slownik SlownikGridu(object par_grid)
        {
            foreach (Slownik slo in Slowniki())
                if (slo.grid == par_grid)
                    return slo;
            return Slowniki()[tblSlo.SelectedIndex];
        }

        private void SlownikiWczytaj()
        {
            foreach (Slownik slo in Slowniki())
                SlownikWczytaj(slo);
        }

        private void SlownikWczytaj(Slownik slo)
        {
            string kolumny = slo.id;
            for (int i = 0; i < slo.kolumny.GetLength(0); i++)
                kolumny += ", " + slo.kolumny[i, 0];
            // Reads the id, the listed columns and the hidden flag, leaving out hidden entries
            // unless all are wanted, sorted by the first listed column. For example, the products
            // query lists pro_id, nazwa, jm, cenanet, stawka and ukryty.
            slo.dane = FunBaza.ExecuteTable("SELECT " + kolumny + ", ukryty FROM " + slo.tabela + (slo.wszystkie ? "" : " WHERE ukryty = 0") + " ORDER BY " + slo.kolumny[0, 0]);
            // Columns are built once. The hidden-flag column is added last, and column 1 (the
            // first visible one) fills the remaining width.
            if (slo.grid.Columns.Count == 0)
            {
                KolumnyDodaj(slo.grid, slo.id, slo.kolumny, slo.cmbfiltr, 0);
                slo.grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "ukryty", DataPropertyName = "ukryty", HeaderText = "Ukryty" });
                slo.grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            // Binding fires CellValueChanged, and muting it stops SlownikZmiana from writing the
            // loaded values back to the database.
            wczytywanie = true;
            slo.grid.DataSource = slo.dane;
            wczytywanie = false;
            slo.grid.Columns["ukryty"].Visible = slo.wszystkie;
            SlownikFiltruj(slo);
        }

        private void SlownikFiltruj(Slownik slo)
        {
            // Dictionaries always use the "contains" match on the chosen column, which defaults to
            // the first one.
            Filtruj(slo.dane.DefaultView, slo.kolumny[Math.Max(0, slo.cmbfiltr.SelectedIndex), 0], "~", slo.txtfiltr.Text);
        }

        private void butfiltrkon_Click(object sender, EventArgs e)
        {
            SlownikFiltruj(sloKon);
        }

        private void butfiltrpro_Click(object sender, EventArgs e)
        {
            SlownikFiltruj(sloPro);
        }

        private void butfiltrpla_Click(object sender, EventArgs e)
        {
            SlownikFiltruj(sloPla);
        }

        private void txtfiltrkon_KeyDown(object sender, KeyEventArgs e)
        {
            SlownikKlawisz(sloKon, e);
        }

        private void txtfiltrpro_KeyDown(object sender, KeyEventArgs e)
        {
            SlownikKlawisz(sloPro, e);
        }

        private void txtfiltrpla_KeyDown(object sender, KeyEventArgs e)
        {
            SlownikKlawisz(sloPla, e);
        }

        private void SlownikKlawisz(Slownik slo, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.SuppressKeyPress = true;
            SlownikFiltruj(slo);
        }

        private void mnuSlownik_Opening(object sender, CancelEventArgs e)
        {
            Slownik slo = SlownikGridu(mnuSlownik.SourceControl);
            DataRow wiersz = SlownikWiersz(slo);
            // "Hide" is offered only for an entry that is currently visible. The two view items
            // switch between the filtered view and the view with all entries.
            mnuSloUkryj.Enabled = wiersz != null && Convert.ToInt32(wiersz["ukryty"]) == 0;
            mnuSloFiltrowane.Enabled = slo.wszystkie;
            mnuSloWszystkie.Enabled = !slo.wszystkie;
        }

        private DataRow SlownikWiersz(Slownik slo)
        {
            // The row behind the grid's current row, or null when there is none.
            return slo.grid.CurrentRow == null ? null : ((DataRowView)slo.grid.CurrentRow.DataBoundItem).Row;
        }

        private void mnuSloUkryj_Click(object sender, EventArgs e)
        {
            Slownik slo = SlownikGridu(mnuSlownik.SourceControl);
            DataRow wiersz = SlownikWiersz(slo);
            if (wiersz == null)
                return;
            // Entries are hidden rather than deleted, so documents that used them are not
            // affected. The reload then drops the entry unless all entries are shown.
            FunBaza.ExecuteNonQuery("UPDATE " + slo.tabela + " SET ukryty = 1 WHERE " + slo.id + " = ?", wiersz[slo.id]);
            SlownikWczytaj(slo);
        }

        private void mnuSloFiltrowane_Click(object sender, EventArgs e)
        {
            Slownik slo = SlownikGridu(mnuSlownik.SourceControl);
            slo.wszystkie = false;
            SlownikWczytaj(slo);
        }

        private void mnuSloWszystkie_Click(object sender, EventArgs e)
        {
            Slownik slo = SlownikGridu(mnuSlownik.SourceControl);
            slo.wszystkie = true;
            SlownikWczytaj(slo);
        }

        private void mnuSloOdswiez_Click(object sender, EventArgs e)
        {
            SlownikWczytaj(SlownikGridu(mnuSlownik.SourceControl));
        }

        private void gridKon_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SlownikZmiana(sloKon, e);
        }

        private void gridPro_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SlownikZmiana(sloPro, e);
        }

        private void gridPla_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SlownikZmiana(sloPla, e);
        }

        // zmieniona komórka zapisana w słowniku
        private void SlownikZmiana(Slownik slo, DataGridViewCellEventArgs e)
        {
            // Skips changes made while binding, and header cells.
            if (wczytywanie || slo == null || e.RowIndex < 0)
                return;
            DataGridViewColumn kol = slo.grid.Columns[e.ColumnIndex];
            // Writes just the edited cell to the column it is bound to, using the row's id. The
            // column name comes from the dictionary's own column table or "ukryty".
            FunBaza.ExecuteNonQuery("UPDATE " + slo.tabela + " SET " + kol.DataPropertyName + " = ? WHERE " + slo.id + " = ?",
                slo.grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, slo.grid.Rows[e.RowIndex].Cells[slo.id].Value);
        }

        // zapis dokumentu dopisuje nowego nabywcę, produkty pozycji i formę płatności
        private void SlownikiUcz()
        {
            // A buyer counts as new when no entry has the same trimmed name and NIP. A new entry
            // gets the next kon_id and the current time.
            if (FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM slo_kontrahenci WHERE nazwa = ? AND nip = ?", 0, 0, txtkon_nazwa.Text.Trim(), txtkon_nip.Text) == 0)
                FunBaza.ExecuteNonQuery("INSERT INTO slo_kontrahenci (kon_id, grupa_id, nazwa, nip, ulica, kodpocz, miejscowosc, wpr_data, ukryty) VALUES (?, 0, ?, ?, ?, ?, ?, ?, 0)",
                    NowyId(sloKon.tabela, sloKon.id), txtkon_nazwa.Text.Trim(), txtkon_nip.Text, txtkon_adres.Text, txtkon_kodpocz.Text, txtkon_miasto.Text, DateTime.Now);
            foreach (DataGridViewRow wiersz in gridPozycje.Rows)
            {
                // A product is matched by name only. Rows with no name, and the new-row line, are
                // skipped.
                string nazwa = Convert.ToString(wiersz.Cells[colPozNazwa.Index].Value).Trim();
                if (wiersz.IsNewRow || nazwa.Length == 0 || FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM slo_produkty WHERE nazwa = ?", 0, 0, nazwa) > 0)
                    continue;
                FunBaza.ExecuteNonQuery("INSERT INTO slo_produkty (pro_id, nazwa, jm, cenanet, stawka, ukryty) VALUES (?, ?, ?, ?, ?, 0)", NowyId(sloPro.tabela, sloPro.id), nazwa,
                    Convert.ToString(wiersz.Cells[colPozJm.Index].Value), Kwota(wiersz.Cells[colPozCenanet.Index].Value), Convert.ToString(wiersz.Cells[colPozStVAT.Index].Value));
            }
            DateTime data;
            // A term that is a real date is stored as the "[data]" marker, so choosing this
            // payment form later recalculates the due date in TerminOblicz. A payment form with an
            // empty name is not stored.
            string termin = DateTime.TryParse(cmbplat_termin.Text, out data) ? "[data]" : cmbplat_termin.Text;
            if (cmbplat_forma.Text.Trim().Length > 0 && FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM slo_platnosci WHERE forma = ? AND dni = ? AND termin = ?", 0, 0,
                cmbplat_forma.Text.Trim(), cmbplat_dni.Text, termin) == 0)
                FunBaza.ExecuteNonQuery("INSERT INTO slo_platnosci (pla_id, forma, dni, termin, ukryty) VALUES (?, ?, ?, ?, 0)", NowyId(sloPla.tabela, sloPla.id), cmbplat_forma.Text.Trim(), cmbplat_dni.Text, termin);
            SlownikiWczytaj();
        }

        // następny identyfikator tabeli
        static private int NowyId(string par_tabela, string par_id)
        {
            // One more than the highest id in the table. For example, a highest id of 41 gives 42.
            return FunBaza.ExecuteSelectInt("SELECT MAX(" + par_id + ") FROM " + par_tabela, 0, 0) + 1;
        }

        // wpis słownika do dokumentu: kontrahent do nabywcy, produkt jako pozycja, forma do płatności
        internal void SlownikDoDokumentu(string par_tabela, DataRow wiersz)
        {
            // Applies only in edit mode. The table name says which kind of entry the row is.
            if (!parkar.edycja)
                return;
            if (par_tabela == "slo_kontrahenci")
            {
                txtkon_nazwa.Text = wiersz["nazwa"].ToString();
                txtkon_nip.Text = wiersz["nip"].ToString();
                txtkon_adres.Text = wiersz["ulica"].ToString();
                txtkon_kodpocz.Text = wiersz["kodpocz"].ToString();
                txtkon_miasto.Text = wiersz["miejscowosc"].ToString();
            }
            else if (par_tabela == "slo_produkty")
            {
                // The entry's unit and rate are added to the combo lists first, so the new row's
                // combo cells accept them.
                string jm = wiersz["jm"].ToString(), stawka = wiersz["stawka"].ToString();
                if (!colPozJm.Items.Contains(jm))
                    colPozJm.Items.Add(jm);
                if (!colPozStVAT.Items.Contains(stawka))
                    colPozStVAT.Items.Add(stawka);
                // Product prices are stored as net, so both prices are first worked out for
                // quantity 1 in net mode, for example 10.00 at 23% gives 12.30. PozycjaPrzelicz
                // then redoes the row in the document's own method.
                decimal[] ceny = PozycjaLicz(1, Kwota(wiersz["cenanet"]), stawka, "netto");
                wczytywanie = true;
                // Rows.Add returns the new row's index. Its row number 0 is replaced by
                // PozycjeNumeruj.
                int nr = gridPozycje.Rows.Add(0, wiersz["nazwa"].ToString(), 1m, jm, ceny[0], ceny[1], stawka, 0m, 0m, 0m, false);
                wczytywanie = false;
                PozycjaPrzelicz(gridPozycje.Rows[nr]);
                PozycjeNumeruj();
                DokumentSumy();
            }
            else
            {
                cmbplat_forma.Text = wiersz["forma"].ToString();
                cmbplat_dni.Text = wiersz["dni"].ToString();
                // When the stored term is the "[data]" marker, TerminOblicz replaces it with the
                // issue date plus the days.
                cmbplat_termin.Text = wiersz["termin"].ToString();
                TerminOblicz();
            }
            DokumentZmiana();
        }

        private void gridKon_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SlownikWybierz(sloKon, e);
        }

        private void gridPro_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SlownikWybierz(sloPro, e);
        }

        private void gridPla_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SlownikWybierz(sloPla, e);
        }

        private void SlownikWybierz(Slownik slo, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                SlownikDoDokumentu(slo.tabela, ((DataRowView)slo.grid.Rows[e.RowIndex].DataBoundItem).Row);
        }

        // przeciąganie wpisu słownika: początek przy wciśnięciu, start po przesunięciu myszy
        private void gridKon_MouseDown(object sender, MouseEventArgs e)
        {
            przeciagnij = e.Location;
        }

        private void gridPro_MouseDown(object sender, MouseEventArgs e)
        {
            przeciagnij = e.Location;
        }

        private void gridPla_MouseDown(object sender, MouseEventArgs e)
        {
            przeciagnij = e.Location;
        }

        private void gridKon_MouseMove(object sender, MouseEventArgs e)
        {
            SlownikPrzeciagnij(sloKon, e);
        }

        private void gridPro_MouseMove(object sender, MouseEventArgs e)
        {
            SlownikPrzeciagnij(sloPro, e);
        }

        private void gridPla_MouseMove(object sender, MouseEventArgs e)
        {
            SlownikPrzeciagnij(sloPla, e);
        }

        private void SlownikPrzeciagnij(Slownik slo, MouseEventArgs e)
        {
            // A drag starts only with the left button held, once the pointer has moved at least
            // the system drag distance along either axis from the press point.
            if (e.Button != MouseButtons.Left || Math.Abs(e.X - przeciagnij.X) < SystemInformation.DragSize.Width && Math.Abs(e.Y - przeciagnij.Y) < SystemInformation.DragSize.Height)
                return;
            // The dragged entry is the row under the original press point, not under the current
            // pointer. The data format name is the dictionary table, so each drop target can
            // accept only its own dictionary.
            int nr = slo.grid.HitTest(przeciagnij.X, przeciagnij.Y).RowIndex;
            if (nr >= 0)
                slo.grid.DoDragDrop(new DataObject(slo.tabela, ((DataRowView)slo.grid.Rows[nr].DataBoundItem).Row), DragDropEffects.Copy);
        }

        private void Upusc(string par_tabela, DragEventArgs e, bool par_upusc)
        {
            // A drop is allowed only in edit mode and only for data of the expected table.
            // DragOver calls this with par_upusc false to set the cursor effect, and DragDrop
            // calls it with true to apply the entry.
            bool jest = parkar.edycja && e.Data.GetDataPresent(par_tabela);
            e.Effect = jest ? DragDropEffects.Copy : DragDropEffects.None;
            if (jest && par_upusc)
                SlownikDoDokumentu(par_tabela, (DataRow)e.Data.GetData(par_tabela));
        }

        private void panKontrahent_DragOver(object sender, DragEventArgs e)
        {
            Upusc("slo_kontrahenci", e, false);
        }

        private void panKontrahent_DragDrop(object sender, DragEventArgs e)
        {
            Upusc("slo_kontrahenci", e, true);
        }

        private void gridPozycje_DragOver(object sender, DragEventArgs e)
        {
            Upusc("slo_produkty", e, false);
        }

        private void gridPozycje_DragDrop(object sender, DragEventArgs e)
        {
            Upusc("slo_produkty", e, true);
        }

        private void tabPozycje_DragOver(object sender, DragEventArgs e)
        {
            Upusc("slo_produkty", e, false);
        }

        private void tabPozycje_DragDrop(object sender, DragEventArgs e)
        {
            Upusc("slo_produkty", e, true);
        }

        private void panPlanosc_DragOver(object sender, DragEventArgs e)
        {
            Upusc("slo_platnosci", e, false);
        }

        private void panPlanosc_DragDrop(object sender, DragEventArgs e)
        {
            Upusc("slo_platnosci", e, true);
        }

        // wejście w pole dokumentu wysuwa pasujący słownik; Mono: TabControl przy zmianie zakładki bierze
        // fokus (.NET go nie rusza), więc pole dostaje go z powrotem
        private void SlownikPokaz(TabPage par_zakladka, Control par_pole)
        {
            // Shows the dictionary tab that matches the field being entered.
            tblSlo.SelectedTab = par_zakladka;
            if (!par_pole.ContainsFocus)
                BeginInvoke((MethodInvoker)delegate { par_pole.Focus(); });
        }

        private void txtkon_nazwa_Enter(object sender, EventArgs e)
        {
            SlownikPokaz(tabKon, (Control)sender);
        }

        private void txtkon_nip_Enter(object sender, EventArgs e)
        {
            SlownikPokaz(tabKon, (Control)sender);
        }

        private void txtkon_adres_Enter(object sender, EventArgs e)
        {
            SlownikPokaz(tabKon, (Control)sender);
        }

        private void txtkon_kodpocz_Enter(object sender, EventArgs e)
        {
            SlownikPokaz(tabKon, (Control)sender);
        }

        private void txtkon_miasto_Enter(object sender, EventArgs e)
        {
            SlownikPokaz(tabKon, (Control)sender);
        }

        private void gridPozycje_Enter(object sender, EventArgs e)
        {
            SlownikPokaz(tabPro, (Control)sender);
        }

        private void cmbplat_forma_Enter(object sender, EventArgs e)
        {
            SlownikPokaz(tabPlat, (Control)sender);
        }

        private void cmbplat_dni_Enter(object sender, EventArgs e)
        {
            SlownikPokaz(tabPlat, (Control)sender);
        }

        private void cmbplat_termin_Enter(object sender, EventArgs e)
        {
            SlownikPokaz(tabPlat, (Control)sender);
        }

        //-----------------------------------------
        // wydruki
        private void butKarDrukuj_Click(object sender, EventArgs e)
        {
            Drukuj("Dokument1");
        }

        private void mnuKarDrukuj_Click(object sender, EventArgs e)
        {
            Drukuj("Dokument1");
        }

        private void mnuBazaDrukuj_Click(object sender, EventArgs e)
        {
            Drukuj("Kartoteka1");
        }

        private void Drukuj(string par_szablon)
        {
            // The report window gets the current register parameters and the name of the template.
            using (karRaport okno = new karRaport(RaportParametry(), par_szablon))
                okno.ShowDialog(this);
        }

        // parametry wydruku FADOK: zapytanie rejestru z filtrem, zaznaczone wiersze, bieżący dokument
        internal ParametryRaportu RaportParametry()
        {
            // The condition starts with the register year, because it is appended to "WHERE
            // d.rej_id = ".
            string warunek = parkar.rej_id.ToString();
            if (tabKar.DefaultView.RowFilter.Length > 0)
            {
                // With a filter active, the report is limited to the ids visible in the filtered
                // view. The leading "0" keeps the IN list valid when the filter matches nothing.
                List<string> widoczne = new List<string> { "0" };
                foreach (DataRowView wiersz in tabKar.DefaultView)
                    widoczne.Add(wiersz["dok_id"].ToString());
                warunek += " AND d.dok_id IN (" + string.Join(",", widoczne) + ")";
            }
            ParametryRaportu parrap = new ParametryRaportu();
            parrap.maska = "FADOK";
            parrap.rej_id = parkar.rej_id;
            // Selected ids as a comma list, for example "12,15"; it is empty when nothing is
            // selected.
            parrap.rej_docs = string.Join(",", Zaznaczone());
            parrap.dok_id = dok_biezacy;
            parrap.tytul = "Kartoteka dokumentów sprzedaży";
            parrap.podtytul = parkar.rej_nazwa;
            parrap.filtr = filtrOpis;
            parrap.komenda = KartotekaSql + warunek + KartotekaPorzadek;
            // Totals query for the same set of documents, built from the same condition as the
            // list query.
            parrap.komsuma = "SELECT SUM(d.netto) AS netto, SUM(d.vat) AS vat, SUM(d.brutto) AS brutto, SUM(d.zaplacono) AS zaplacono, " +
                             "SUM(d.brutto - d.zaplacono) AS dozaplaty FROM infak_dokumenty d WHERE d.rej_id = " + warunek;
            return parrap;
        }

        //-----------------------------------------
        // menu Baza, Narzędzia, Pomoc
        private void mnuBazaOtworz_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current database file.
            using (OpenFileDialog okno = new OpenFileDialog { Filter = "Baza danych (*.sqlce)|*.sqlce|Wszystkie pliki (*.*)|*.*", FileName = FunBaza.PlikBazy })
                if (okno.ShowDialog(this) == DialogResult.OK)
                    BazaOtworz(okno.FileName);
        }

        private void mnuBazaNowa_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog okno = new SaveFileDialog { Filter = "Baza danych (*.sqlce)|*.sqlce", FileName = ParProg.PlikBazy })
                if (okno.ShowDialog(this) == DialogResult.OK)
                    BazaNowa(okno.FileName);
        }

        // nowy plik bazy ze schematem, otwarty w oknie
        internal bool BazaNowa(string par_plik)
        {
            // Creates the file with its tables, then opens it like any other database.
            FunBaza.Utworz(par_plik);
            return BazaOtworz(par_plik);
        }

        private void mnuBazaWlas_Click(object sender, EventArgs e)
        {
            MessageBox.Show(BazaWlasciwosci(), "Właściwości bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        internal string BazaWlasciwosci()
        {
            // File size in kilobytes with one decimal, followed by the row counts of the document
            // and dictionary tables.
            return "Plik: " + FunBaza.PlikBazy + "\nRozmiar: " + (new FileInfo(FunBaza.PlikBazy).Length / 1024.0).ToString("N1") + " kB" +
                   "\nDokumenty: " + FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM infak_dokumenty", 0, 0) +
                   "\nKontrahenci: " + FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM slo_kontrahenci", 0, 0) +
                   "\nProdukty: " + FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM slo_produkty", 0, 0) +
                   "\nFormy płatności: " + FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM slo_platnosci", 0, 0);
        }

        //-----------------------------------------
        // parametry programu (rejestr) i dokumentów (baza)
        private void mnuNarzedziaParProg_Click(object sender, EventArgs e)
        {
            using (karParametry okno = ParProgOkno())
                if (okno.ShowDialog(this) == DialogResult.OK)
                    ParProgZapisz(okno);
        }

        internal karParametry ParProgOkno()
        {
            karParametry okno = new karParametry("Parametry programu");
            DataGridView grid = okno.Parametry;
            // Each row of the parameters window is built from: key group, key, description, editor
            // type, list choices and current value.
            FunRapSys.ParamertDodaj(grid, "PARPROG", "Okno programu", "Okno programu przy starcie", "Lista", "normalny;maksymalny", ParProg.OknoProgramu, "", "");
            FunRapSys.ParamertDodaj(grid, "PARPROG", "Styl toolbox", "Styl paska narzędzi", "Lista", "Windows 7;Standard", ParProg.ToolStyl, "", "");
            FunRapSys.ParamertDodaj(grid, "PARPROG", "Linia statusu", "Linia statusu", "Tak/Nie", "", ParProg.WidokStatusLinia ? "Tak" : "Nie", "", "");
            FunRapSys.ParamertDodaj(grid, "PARPROG", "Ustaw", "Raport: własne ustawienia okna", "Tak/Nie", "", ParProg.RapOknoUstaw ? "Tak" : "Nie", "", "");
            FunRapSys.ParamertDodaj(grid, "PARPROG", "Szerokość okna", "Raport: szerokość okna", "Tekst[5]", "", ParProg.RapOknoSzerokosc.ToString(), "", "");
            FunRapSys.ParamertDodaj(grid, "PARPROG", "Widok", "Raport: widok", "Lista", "FullPage;ActualSize;PageWidth;TwoPages", ParProg.RapOknoWidok.ToString(), "", "");
            FunRapSys.ParamertDodaj(grid, "PARPROG", "Zoom", "Raport: powiększenie (0 - wg widoku)", "Tekst[6]", "", ParProg.RapOknoZoom.ToString(), "", "");
            return okno;
        }

        // zapis w rejestrze tam, skąd czytają ParProg.OdczytUser i OdczytRaport; działa od razu
        internal void ParProgZapisz(karParametry okno)
        {
            float zoom;
            int szerokosc;
            // Window and toolbar settings are stored at the top level. The status line and report
            // settings go under their own sub-keys, with booleans stored as "1"/"0".
            FunReg.ProgSubKeySave("", "Okno programu", okno.Wartosc("Okno programu"));
            FunReg.ProgSubKeySave("", "Styl toolbox", okno.Wartosc("Styl toolbox"));
            FunReg.ProgSubKeySave("Widok", "Linia statusu", okno.Wartosc("Linia statusu") == "Tak" ? "1" : "0");
            FunReg.ProgSubKeySave("Raport", "Ustaw", okno.Wartosc("Ustaw") == "Tak" ? "1" : "0");
            // Width and zoom values that do not parse are stored as "0".
            FunReg.ProgSubKeySave("Raport", "Szerokość okna", int.TryParse(okno.Wartosc("Szerokość okna"), out szerokosc) ? szerokosc.ToString() : "0");
            FunReg.ProgSubKeySave("Raport", "Widok", okno.Wartosc("Widok"));
            FunReg.ProgSubKeySave("Raport", "Zoom", float.TryParse(okno.Wartosc("Zoom"), out zoom) ? zoom.ToString() : "0");
            // The settings are read back from the registry and applied, so they take effect
            // without a restart.
            ParProg.OdczytUser();
            ParProg.OdczytRaport();
            UstawieniaZastosuj();
        }

        private void UstawieniaZastosuj()
        {
            statMenu.Visible = ParProg.WidokStatusLinia;
            // "Standard" uses the system renderer. Any other choice uses the professional
            // renderer.
            toolMenu.RenderMode = ParProg.ToolStyl == "Standard" ? ToolStripRenderMode.System : ToolStripRenderMode.Professional;
        }

        // pola ParBaza i ich opisy
        static private readonly string[,] ParBazaOpisy = { { "FirmaNazwa", "Sprzedawca - nazwa" }, { "FirmaAdres", "Sprzedawca - adres (ulica, nr)" },
            { "FirmaKodpocz", "Sprzedawca - kod pocztowy" }, { "FirmaMiasto", "Sprzedawca - miejscowość" }, { "FirmaNip", "Sprzedawca - NIP" },
            { "FirmaKonto", "Sprzedawca - nr konta" }, { "RaportStopkaFak1", "Faktura - adnotacja obok podsumowania VAT" }, { "RaportStopkaFak2", "Faktura - stopka" },
            { "RaportStopkaPro1", "Pro forma - adnotacja obok podsumowania VAT" }, { "RaportStopkaPro2", "Pro forma - stopka" },
            { "DokumentNazwaOrg", "Oznaczenie oryginału" }, { "DokumentNazwaKop1", "Oznaczenie kopii" }, { "RaportFont", "Czcionka wydruków" } };

        private void mnuBazaParametry_Click(object sender, EventArgs e)
        {
            using (karParametry okno = ParBazaOkno())
                if (okno.ShowDialog(this) == DialogResult.OK)
                    ParBazaZapisz(okno);
        }

        internal karParametry ParBazaOkno()
        {
            karParametry okno = new karParametry("Parametry dokumentów");
            // The font parameter is shown as a list of all installed font family names.
            List<string> czcionki = new List<string>();
            foreach (FontFamily rodzina in FontFamily.Families)
                czcionki.Add(rodzina.Name);
            for (int i = 0; i < ParBazaOpisy.GetLength(0); i++)
            {
                // The current value is read from the static field whose name is in the table.
                string wartosc = (string)typeof(ParBaza).GetField(ParBazaOpisy[i, 0]).GetValue(null);
                bool czcionka = ParBazaOpisy[i, 0] == "RaportFont";
                FunRapSys.ParamertDodaj(okno.Parametry, "PARBAZA", ParBazaOpisy[i, 0], ParBazaOpisy[i, 1], czcionka ? "Lista" : "Tekst[255]",
                    czcionka ? string.Join(";", czcionki) : "", wartosc, "", "");
            }
            return okno;
        }

        internal void ParBazaZapisz(karParametry okno)
        {
            for (int i = 0; i < ParBazaOpisy.GetLength(0); i++)
                typeof(ParBaza).GetField(ParBazaOpisy[i, 0]).SetValue(null, okno.Wartosc(ParBazaOpisy[i, 0]));
            ParBaza.Zapisz();
        }

        //-----------------------------------------
        // strony, pliki pomocy, poczta
        private void Uruchom(string par_cel)
        {
            try
            {
                // Hands the path or link to the system shell. Any failure is shown as a warning
                // instead of being thrown.
                System.Diagnostics.Process.Start(par_cel);
            }
            catch (Exception)
            {
                MessageBox.Show("Nie można otworzyć:\n" + par_cel, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void UruchomPlik(string par_plik)
        {
            // Help files are looked up next to the program, and a missing file is reported by its
            // full path.
            string plik = Path.Combine(Application.StartupPath, par_plik);
            if (File.Exists(plik))
                Uruchom(plik);
            else
                MessageBox.Show("Brak pliku:\n" + plik, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        // menu Edycja działa na polu tekstowym z fokusem
        private void mnuEdycja_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Follows nested ActiveControl links down to the innermost focused control. If it is
            // not a text box, the items grid's editing control is used when a cell is being
            // edited.
            Control pole = ActiveControl;
            while (pole is ContainerControl && ((ContainerControl)pole).ActiveControl != null)
                pole = ((ContainerControl)pole).ActiveControl;
            TextBoxBase tekst = pole as TextBoxBase ?? (gridPozycje.EditingControl as TextBoxBase);
            if (tekst == null)
                return;
            // Both undo and redo call Undo. The other items run the text box's own clipboard and
            // selection actions.
            if (e.ClickedItem == undoToolStripMenuItem || e.ClickedItem == redoToolStripMenuItem)
                tekst.Undo();
            else if (e.ClickedItem == cutToolStripMenuItem)
                tekst.Cut();
            else if (e.ClickedItem == copyToolStripMenuItem)
                tekst.Copy();
            else if (e.ClickedItem == pasteToolStripMenuItem)
                tekst.Paste();
            else if (e.ClickedItem == selectAllToolStripMenuItem)
                tekst.SelectAll();
        }

        private void mnuNarzedziaAktualizacje_Click(object sender, EventArgs e)
        {
            Uruchom(ParProg.UpdateStrona);
        }

        private void menuPomocSpis_Click(object sender, EventArgs e)
        {
            UruchomPlik(ParProg.PlikHelp);
        }

        private void menuPomocPodrecznik_Click(object sender, EventArgs e)
        {
            UruchomPlik(ParProg.PlikPodrecznik);
        }

        private void menuPomocPytanie_Click(object sender, EventArgs e)
        {
            // Opens a new mail with the product name and version as the subject, escaped for use
            // in a link.
            Uruchom("mailto:?subject=" + Uri.EscapeDataString(Application.ProductName + " " + Application.ProductVersion));
        }

        // dane licencji zapisane w ustawieniach; niczego nie sprawdza
        private void menuPomocLicencja_Click(object sender, EventArgs e)
        {
            // The values are only shown. Answering "Yes" opens the shop page.
            string tekst = "Status: " + ParProg.LicencjaStatus + "\nRodzaj: " + ParProg.LicencjaRodzaj + "\nFirma: " + ParProg.LicencjaFirma +
                           "\nLiczba stanowisk: " + ParProg.LicencjaLiczba + "\nKod aktywacyjny: " + ParProg.LicencjaKod +
                           "\n\nOtworzyć stronę sklepu?";
            if (MessageBox.Show(tekst, "Aktywacja licencji", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                Uruchom(ParProg.StronaSklep);
        }

        private void menuPomocProgram_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Application.ProductName + "\nWersja " + Application.ProductVersion + "\n" + ParProg.StronaProgram, "O programie",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void panDatasp_Resize(object sender, EventArgs e)
        {
            // Nothing to lay out when both optional panels are hidden.
            if (!cbdatasp.Checked && !cbrodzajsp.Checked)
            {
                return;
            }
            // Only the sale date: the date box goes under the NIP box, and the description combo
            // fills the space from the kind combo's left edge up to it.
            if (cbdatasp.Checked && !cbrodzajsp.Checked)
            {
                txtdatasp.Left = txtkon_nip.Left;
                cmbopissp.Left = cmbdokument.Left;
                cmbopissp.Width = txtdatasp.Left - cmbopissp.Left - 5;
            }
            else if (!cbdatasp.Checked && cbrodzajsp.Checked)
            {
                // Only the sale type: its combo spans from the kind combo's left edge to the right
                // end of the NIP box.
                cmbrodzajsp.Left = cmbdokument.Left;
                cmbrodzajsp.Width = txtkon_nip.Left + txtkon_nip.Width - cmbrodzajsp.Left;
            }
            else if (cbdatasp.Checked && cbrodzajsp.Checked)
            {
                // Both: the sale type combo starts at the left, the description combo sits before
                // the issue date's right edge, and the type combo fills the space between them.
                txtdatasp.Left = txtkon_nip.Left;
                cmbrodzajsp.Left = cmbdokument.Left;
                cmbopissp.Width = txtnumer.Left / 3 + txtdata.Width + 5;
                cmbopissp.Left = txtdata.Left + txtdata.Width - cmbopissp.Width - 5;
                cmbrodzajsp.Width = cmbopissp.Left - cmbrodzajsp.Left - 5;
            }
            // Each label sits 3 pixels left of its field, in whatever layout was chosen.
            labopissp.Left = cmbopissp.Left - 3;
            labdatasp.Left = txtdatasp.Left - 3;
            labrodzajsp.Left = cmbrodzajsp.Left - 3;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's components on explicit disposal, then lets the base form clean
            // up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
