/*
 * Print window for one report. It lists templates in listSzablony, shows the selected template's
 * parameters in gridParametry, and draws pages through Strona. Strona serves the PrintDocument for
 * preview and printing (via BeginPrint and PrintPage) and ZapiszPdf, which draws through
 * XGraphics. Start must run before the first page: it resets the shared page counter, the copy
 * number and the envelope id list. Selecting a template sets poziomo, which drives the paper
 * setup, the PDF page size and the orientation passed to FunRapPrg.Drukuj. Several branches apply
 * only under Mono, found by Type.GetType("Mono.Runtime") returning non-null.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Ixvanix
{
    /// <summary>
    /// Okno wydruku: szablony (FunRapPrg.Szablony), ich parametry (FunRapPrg.Parametry), podgląd
    /// rysowany przez FunRapPrg.Drukuj, druk na drukarce i zapis do pliku PDF.
    /// </summary>
    public partial class karRaport : Form
    {
        private ParametryRaportu parrap;
        private readonly string szablon_start;
        /// <summary>
        /// strona counts pages drawn since Start, across both the original and the copy.
        /// </summary>
        private int strona;
        /// <summary>
        /// egzemplarz is 1 for the original and 2 for the copy.
        /// </summary>
        private int egzemplarz;
        /// <summary>
        /// adresy holds the document ids for the "Adres" template. It is read on the first envelope
        /// page and cleared by Start.
        /// </summary>
        private List<long> adresy;
        // orientacja i marginesy zapamiętane w oknie: pod Mono PageSettings bez drukarki nie oddaje wartości
        private bool poziomo;
        /// <summary>
        /// Left, right, top and bottom margins in hundredths of an inch. ZapiszPdf uses the same
        /// values for its drawing area.
        /// </summary>
        private readonly Margins marginesy = new Margins(60, 50, 50, 50);

        public karRaport(ParametryRaportu par_parrap, string par_szablon)
        {
            InitializeComponent();
            parrap = par_parrap;
            szablon_start = par_szablon;
        }

        private void karRaport_Load(object sender, EventArgs e)
        {
            Text = "Wydruk - " + parrap.tytul;
            drukDokument.DefaultPageSettings.Margins = marginesy;
            // The saved width applies only when saving is enabled and a width was stored.
            if (ParProg.RapOknoUstaw && ParProg.RapOknoSzerokosc > 0)
                Width = ParProg.RapOknoSzerokosc;
            Widok();
            FunRapPrg.Szablony(listSzablony, parrap.maska, parrap);
            foreach (ListViewItem szablon in listSzablony.Items)
                szablon.Selected = szablon.Tag.ToString() == szablon_start;
            if (listSzablony.SelectedItems.Count == 0 && listSzablony.Items.Count > 0)
                listSzablony.Items[0].Selected = true;
        }

        // powiększenie podglądu wg ParProg.RapOknoWidok / RapOknoZoom
        private void Widok()
        {
            // Two columns appear only in TwoPages mode. A positive stored zoom overrides every
            // mode.
            podglad.Columns = ParProg.RapOknoWidok == CoolPrintPreview.ZoomMode.TwoPages ? 2 : 1;
            if (ParProg.RapOknoZoom > 0)
                podglad.Zoom = ParProg.RapOknoZoom;
            else if (ParProg.RapOknoWidok == CoolPrintPreview.ZoomMode.ActualSize)
                podglad.Zoom = 1.0;
            else if (ParProg.RapOknoWidok == CoolPrintPreview.ZoomMode.PageWidth)
                podglad.Zoom = Math.Max(0.1, (podglad.Width - 40) / ((poziomo ? 1169 : 827) * 0.96));
            else
                podglad.AutoZoom = true;
        }

        /// <summary>
        /// 0 returns the Tag, 1 the item text (its kind), and 2 the third column ("L" for
        /// landscape). A selected item must exist.
        /// </summary>
        private string Szablon(int par_pole)
        {
            ListViewItem szablon = listSzablony.SelectedItems[0];
            return par_pole == 0 ? szablon.Tag.ToString() : par_pole == 1 ? szablon.Text : szablon.SubItems[2].Text;
        }

        private void listSzablony_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listSzablony.SelectedItems.Count == 0)
                return;
            // Parameters load before the orientation is set, and the preview is invalidated last
            // so it is drawn with both.
            FunRapPrg.Parametry(gridParametry, parrap.maska, Szablon(1), Szablon(0), parrap, drukDokument.PrinterSettings.PrinterName);
            poziomo = Szablon(2) == "L";
            if (Type.GetType("Mono.Runtime") == null)
                drukDokument.DefaultPageSettings.Landscape = poziomo;
            else
            {
                // podgląd Mono nie obraca kartki: strona pozioma jako kartka o zamienionych bokach
                drukDokument.DefaultPageSettings.Landscape = false;
                // PaperSize takes hundredths of an inch, so a landscape page is a portrait page
                // with its sides swapped.
                drukDokument.DefaultPageSettings.PaperSize = poziomo ? new PaperSize("A4 poziomo", 1169, 827) : new PaperSize("A4", 827, 1169);
            }
            podglad.InvalidatePreview();
        }

        private void gridParametry_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Combo choices are committed at once, so CellValueChanged fires and refreshes the
            // preview without the user leaving the cell.
            if (gridParametry.IsCurrentCellDirty && gridParametry.CurrentCell is DataGridViewComboBoxCell)
                gridParametry.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        // Mono: edytor komórki z zawijaniem nie jest wielowierszowy i pomija Shift+Enter; jak w .NET
        // Shift+Enter to nowa linia, a Enter kończy edycję
        private void gridParametry_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox pole = e.Control as TextBox;
            if (pole == null || Type.GetType("Mono.Runtime") == null)
                return;
            pole.Multiline = e.CellStyle.WrapMode == DataGridViewTriState.True;
            // Removing the handler before adding it stops it from being attached twice when the
            // grid reuses the same editing TextBox.
            pole.KeyDown -= new KeyEventHandler(ParametrKlawisz);
            pole.KeyDown += new KeyEventHandler(ParametrKlawisz);
        }

        private void ParametrKlawisz(object sender, KeyEventArgs e)
        {
            TextBox pole = (TextBox)sender;
            // Only Shift+Enter in a multi-line editor is handled here. A plain Enter still reaches
            // the grid and ends editing.
            if (e.KeyData == (Keys.Shift | Keys.Enter) && pole.Multiline)
            {
                pole.SelectedText = Environment.NewLine;
                // Suppressing the key stops the grid from also treating it as Enter.
                e.SuppressKeyPress = true;
            }
        }

        private void gridParametry_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            podglad.InvalidatePreview();
        }

        private void butPodglad_Click(object sender, EventArgs e)
        {
            // Pending text is committed so the redrawn preview shows it.
            gridParametry.EndEdit();
            podglad.InvalidatePreview();
        }

        private void butZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void butDrukuj_Click(object sender, EventArgs e)
        {
            // Mono: PrintPreviewControl zostawia w dokumencie swój kontroler podglądu (.NET przywraca
            // poprzedni), a PrintDialog nakłada na niego własny; druk idzie przez zwykły kontroler,
            // potem podgląd dostaje z powrotem swój sprzed okna druku
            PrintController podglad = drukDokument.PrintController;
            using (PrintDialog okno = new PrintDialog { Document = drukDokument, UseEXDialog = true })
                if (okno.ShowDialog(this) == DialogResult.OK)
                {
                    if (Type.GetType("Mono.Runtime") != null)
                        drukDokument.PrintController = new StandardPrintController();
                    // The dialog's printer choice is already on drukDokument, so printing uses it.
                    // The saved controller is restored afterward for the preview.
                    drukDokument.Print();
                    drukDokument.PrintController = podglad;
                }
        }

        private void butPdf_Click(object sender, EventArgs e)
        {
            // The default file name is the template's Tag.
            using (SaveFileDialog okno = new SaveFileDialog { Filter = "Plik PDF (*.pdf)|*.pdf", FileName = Szablon(0) + ".pdf" })
                if (okno.ShowDialog(this) == DialogResult.OK)
                    MessageBox.Show("Zapisano stron: " + ZapiszPdf(okno.FileName) + "\n" + okno.FileName, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //-----------------------------------------
        // strony wydruku: podgląd, drukarka i PDF rysują tą samą drogą
        private void drukDokument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Each preview, print or PDF pass starts again from page 1 with a fresh copy number
            // and id list.
            Start();
        }

        private void drukDokument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (Type.GetType("Mono.Runtime") != null && drukDokument.PrintController is StandardPrintController)
            {
                // Mono na drukarce: tekst idzie w punktach, linie w jednostkach strony, PageScale nic nie zmienia;
                // strona w punktach przeskalowana o 0,72 rysuje jedno i drugie w 1/100 cala, jak .NET
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // 0.72 points per unit makes 100 units equal 72 points, which is one inch.
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }
            // Passing a null XGraphics means Strona draws on e.Graphics.
            e.HasMorePages = Strona(e, null);
        }

        internal void Start()
        {
            gridParametry.EndEdit();
            strona = 0;
            egzemplarz = 1;
            adresy = null;
        }

        // rysuje następną stronę; zwraca true, gdy są dalsze
        internal bool Strona(PrintPageEventArgs e, XGraphics gfx)
        {
            // RaportReset runs on the first page and again before the copy, so each copy starts
            // from a fresh state.
            strona++;
            if (strona == 1)
                FunRapPrg.RaportReset(e);
            string rodzaj = Szablon(1);
            ParametryRaportu par = parrap;
            string komenda = Zakres(parrap.komenda);
            // A copy is made only for "Dokument" templates whose "kopie" parameter is "Oryginał +
            // Kopia". The copy's par.filtr is then "1/2" or "2/2".
            bool kopia = rodzaj == "Dokument" && FunRapSys.ParametrOdczyt("kopie", gridParametry) == "Oryginał + Kopia";
            par.filtr = kopia ? egzemplarz + "/2" : "";
            if (rodzaj == "Adres")
            {
                // jedna koperta na stronę, dla każdego dokumentu zakresu
                if (adresy == null)
                    adresy = Identyfikatory(komenda);
                if (adresy.Count == 0)
                    komenda = komenda + " AND 1 = 0";
                else
                {
                    // Page n prints the nth document's envelope.
                    par.dok_id = adresy[strona - 1];
                    komenda = Warunek(komenda, "d.dok_id = " + par.dok_id);
                }
            }
            bool dalej;
            using (OleDbDataReader rd = FunBaza.ExecuteReader(komenda))
            using (OleDbDataReader rdsum = string.IsNullOrEmpty(parrap.komsuma) ? null : FunBaza.ExecuteReader(Zakres(parrap.komsuma)))
                dalej = FunRapPrg.Drukuj(rodzaj, Szablon(0), strona, true, gridParametry, e, gfx, par, PardrukUstaw(), rd, rdsum, parrap.filtr);
            if (rodzaj == "Adres")
                return adresy.Count > strona;
            // When the original ends, the pass switches to the copy and asks for one more page.
            // strona keeps counting.
            if (!dalej && kopia && egzemplarz == 1)
            {
                // kopia: cały dokument jeszcze raz od nowej strony
                egzemplarz = 2;
                FunRapPrg.RaportReset(e);
                return true;
            }
            return dalej;
        }

        private ParametryDruku PardrukUstaw()
        {
            ParametryDruku pardruk = new ParametryDruku();
            pardruk.drukarka = drukDokument.PrinterSettings.PrinterName;
            pardruk.orientacja = poziomo ? "L" : "P";
            return pardruk;
        }

        // parametr "Zakres drukowania" (nazwa "@pole" albo "$pole"): "Zaznaczone wiersze" ogranicza zapytanie do rej_docs
        private string Zakres(string par_komenda)
        {
            foreach (DataGridViewRow wiersz in gridParametry.Rows)
            {
                string nazwa = Convert.ToString(wiersz.Cells[0].Value);
                // Applies to rows named "@pole" or "$pole" whose third cell is "Zaznaczone
                // wiersze". The row's Tag text becomes the IN list, and an empty Tag gives IN (0).
                // Example: "@d.dok_id" with Tag "5,7" gives "d.dok_id IN (5,7)".
                if ((nazwa.StartsWith("@") || nazwa.StartsWith("$")) && Convert.ToString(wiersz.Cells[2].Value) == "Zaznaczone wiersze")
                    par_komenda = Warunek(par_komenda, nazwa.Substring(1) + " IN (" + (Convert.ToString(wiersz.Tag).Length > 0 ? wiersz.Tag : "0") + ")");
            }
            return par_komenda;
        }

        // dopisuje warunek przed ORDER BY
        static private string Warunek(string par_komenda, string par_warunek)
        {
            // " ORDER BY " is found with spaces around it and any case. The condition is joined
            // with AND, so the query is expected to have a WHERE already. Example: "... WHERE x
            // ORDER BY y" becomes "... WHERE x AND d.dok_id = 5 ORDER BY y".
            int poz = par_komenda.IndexOf(" ORDER BY ", StringComparison.OrdinalIgnoreCase);
            return poz < 0 ? par_komenda + " AND " + par_warunek : par_komenda.Insert(poz, " AND " + par_warunek);
        }

        static private List<long> Identyfikatory(string par_komenda)
        {
            List<long> lista = new List<long>();
            using (OleDbDataReader rd = FunBaza.ExecuteReader(par_komenda))
                while (rd != null && rd.Read())
                    lista.Add(Convert.ToInt64(rd["dok_id"]));
            return lista;
        }

        // zapis do PDF: strony rysowane przez XGraphics, tekst mierzony na stronie w pamięci (1/100 cala)
        internal int ZapiszPdf(string par_plik)
        {
            if (GlobalFontSettings.FontResolver == null && GlobalFontSettings.FallbackFontResolver == null)
                GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            PageSettings ustawienia = drukDokument.DefaultPageSettings;
            // A4 in hundredths of an inch, with the sides swapped for landscape.
            Rectangle kartka = poziomo ? new Rectangle(0, 0, 1169, 827) : new Rectangle(0, 0, 827, 1169);
            Margins m = marginesy;
            // Example for portrait: the area is 827 - 60 - 50 = 717 wide and 1169 - 50 - 50 = 1069
            // high.
            Rectangle obszar = new Rectangle(m.Left, m.Top, kartka.Width - m.Left - m.Right, kartka.Height - m.Top - m.Bottom);
            using (PdfDocument pdf = new PdfDocument())
            using (Bitmap miara = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(miara))
            {
                // Text is measured on a small bitmap in hundredths of an inch, the same unit the
                // printer path uses.
                g.PageUnit = GraphicsUnit.Inch;
                g.PageScale = 0.01f;
                Start();
                bool dalej = true;
                // Drawing stops at 500 pages even if Strona still reports more.
                while (dalej && strona < 500)
                {
                    PdfPage kartka_pdf = pdf.AddPage();
                    // 827 * 0.72 = 595.44 points, the A4 width in PDF points.
                    kartka_pdf.Width = XUnit.FromPoint(kartka.Width * 0.72);
                    kartka_pdf.Height = XUnit.FromPoint(kartka.Height * 0.72);
                    using (XGraphics gfx = XGraphics.FromPdfPage(kartka_pdf))
                        dalej = Strona(new PrintPageEventArgs(g, obszar, kartka, ustawienia), gfx);
                }
                int strony = pdf.PageCount;
                pdf.Save(par_plik);
                return strony;
            }
        }
    }
}
