/*
 * Lays out paginated reports on a PrintPageEventArgs page and, when an XGraphics is passed, draws
 * the same layout into a PDF. All layout state is static: wsp_y is the next free vertical
 * position, the page bounds are set by RaportNaglowek, and element counters record what has
 * already been printed. Each page starts with RaportNaglowek, runs the Drukuj and Tab functions
 * with each result passed on as par_dalej, and ends with RaportStopka; once one element does not
 * fit, every later call returns false. RaportReset must run before the first page. ParamertDodaj
 * and ParametrOdczyt fill and read a DataGridView of template parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;

namespace Ixvanix
{
    /// <summary>
    /// Silnik wydruków, którym rysuje FunRapPrg. Współrzędne w 1/100 cala (jak PrintPageEventArgs),
    /// pozycje w procentach szerokości strony. Tekst mierzy e.Graphics; rysuje e.Graphics albo,
    /// gdy podano, XGraphics pliku PDF (punkty, 0.72 na 1/100 cala).
    /// Każdy element ma numer: strona kolejna pomija elementy wydrukowane na wcześniejszych
    /// (numer 0 drukuje się na każdej stronie); element, który się nie mieści, zwraca false (dalej)
    /// i kończy stronę.
    /// </summary>
    static public class FunRapSys
    {
        /// <summary>
        /// One table column: naglowek is the header text, szerokosc the width spec, pole and format
        /// the field and format specs, wartosc the text of the current cell, and szer the width
        /// computed by Szerokosci.
        /// </summary>
        public class Kolumna
        {
            public string naglowek;
            /// <summary>
            /// The width spec is either an integer ("0" means fit to content) or "N%"; any other
            /// text makes int.Parse in Szerokosci throw.
            /// </summary>
            public string szerokosc;
            public string pole;
            public string format;
            public string wartosc = "";
            public int szer;
        }

        /// <summary>
        /// Top of the next element, in 1/100 inch; every element that is drawn advances it by its
        /// own height.
        /// </summary>
        static public int wsp_y;
        /// <summary>
        /// Set by RaportNaglowek; strona_dol stays 30 units above the bottom margin because the
        /// footer line sits at Bottom - 20.
        /// </summary>
        static private int strona_lewo, strona_szer, strona_gora, strona_dol;
        /// <summary>
        /// element_zrobiony is the highest element number finished on earlier pages, element_max
        /// the highest finished so far, and licznik_lp the counter behind LiczLp.
        /// </summary>
        static private int element_zrobiony, element_max, licznik_lp;

        //-----------------------------------------
        static public void RaportReset(PrintPageEventArgs e)
        {
            // Zero means no element is skipped on the first page.
            element_zrobiony = 0;
            element_max = 0;
            licznik_lp = 0;
            wsp_y = e.MarginBounds.Top;
        }

        static public int LiczLp()
        {
            // Pre-increment, so the first call after RaportReset returns 1.
            return ++licznik_lp;
        }

        //-----------------------------------------
        // parametry szablonu w gridzie: kolumny nazwa (ukryta), opis, wartość
        static public void ParamertDodaj(DataGridView grid, string maska, string par_nazwa, string par_opis, string par_typ, string par_lista, string par_domyslna, string par_podpowiedz, string par_dane)
        {
            // The columns are created once, on the first parameter; ParametrOdczyt reads by index,
            // so "nazwa" must stay column 0 and "wartosc" column 2.
            if (grid.Columns.Count == 0)
            {
                grid.Columns.Add("nazwa", "nazwa");
                grid.Columns.Add("opis", "Parametr");
                grid.Columns.Add("wartosc", "Wartość");
                grid.Columns["nazwa"].Visible = false;
                grid.Columns["opis"].ReadOnly = true;
                grid.Columns["opis"].Width = 170;
                grid.Columns["opis"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                grid.Columns["wartosc"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // wartość w wielu liniach: Shift+Enter w edytorze to nowa linia
                grid.Columns["wartosc"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // The given value goes first and its opposite is appended: "" gives "Tak;Nie", "Nie"
            // gives "Nie;Tak", "Tak" gives "Tak;Nie".
            if (par_typ == "Tak/Nie")
                par_lista = par_lista.Length == 0 ? "Tak;Nie" : par_lista + ";" + (par_lista == "Tak" ? "Nie" : "Tak");
            else if (par_typ != "Lista")
            {
                // typ tekstowy i data: par_lista to wartość początkowa, wpisywana w komórce
                par_domyslna = par_domyslna.Length > 0 ? par_domyslna : par_lista;
                // Emptying the list makes the row an ordinary text cell below.
                par_lista = "";
            }
            // Splitting an empty string yields one empty element, so lista[0] always exists.
            string[] lista = par_lista.Split(';');
            string wartosc = par_domyslna.Length > 0 ? par_domyslna : lista[0];
            int nr = grid.Rows.Add(par_nazwa, par_opis, wartosc);
            DataGridViewRow wiersz = grid.Rows[nr];
            if (par_lista.Length > 0)
            {
                DataGridViewComboBoxCell lista_kom = new DataGridViewComboBoxCell();
                lista_kom.Items.AddRange(lista);
                // A default that is not among the items is added, so the combo cell's value is
                // always one of its items.
                if (!lista_kom.Items.Contains(wartosc))
                    lista_kom.Items.Add(wartosc);
                // The cell is swapped for the combo before its Value is set, so the value lands on
                // the new cell.
                wiersz.Cells["wartosc"] = lista_kom;
                lista_kom.Value = wartosc;
            }
            else
            {
                // "Tekst[n]" / "Text[n]": tekst najwyżej n znaków; "Data": data
                int poz = par_typ.IndexOf('[');
                int dlugosc;
                // poz > 0 requires text before the bracket: "Tekst[40]" gives "40]", which is
                // trimmed to 40; a non-numeric length sets no limit.
                if (poz > 0 && int.TryParse(par_typ.Substring(poz + 1).TrimEnd(']'), out dlugosc))
                    ((DataGridViewTextBoxCell)wiersz.Cells["wartosc"]).MaxInputLength = dlugosc;
                // A date parameter with no value starts at today's date in short format.
                if (par_typ == "Data" && wartosc.Length == 0)
                    wiersz.Cells["wartosc"].Value = DateTime.Today.ToShortDateString();
            }
            wiersz.Tag = par_dane;
            wiersz.Cells["opis"].ToolTipText = par_podpowiedz;
        }

        static public string ParametrOdczyt(string par_nazwa, DataGridView grid)
        {
            foreach (DataGridViewRow wiersz in grid.Rows)
                if (Convert.ToString(wiersz.Cells[0].Value) == par_nazwa)
                    return Convert.ToString(wiersz.Cells[2].Value);
            return "";
        }

        //-----------------------------------------
        // naglowek i stopka strony
        static public void RaportNaglowek(string par_rodzaj, bool par_pusty, int wsp_x, int par_strona, PrintPageEventArgs e, XGraphics gfx)
        {
            // A new page marks every element finished so far as done, so Pominiety skips them from
            // now on.
            element_zrobiony = element_max;
            strona_lewo = e.MarginBounds.Left;
            strona_szer = e.MarginBounds.Width;
            // wsp_x is added to the top margin, which lowers the page's starting line.
            strona_gora = e.MarginBounds.Top + wsp_x;
            strona_dol = e.MarginBounds.Bottom - 30;
            wsp_y = strona_gora;
            // For these pages the bounds are still set but no header is drawn.
            if (par_pusty || par_rodzaj == "Adres")
                return;
            if (par_rodzaj == "Dokument")
            {
                // The postcode/city line is trimmed when one part is empty; the NIP and account
                // lines appear only when they have values.
                string firma = ParBaza.FirmaNazwa + "\n" + ParBaza.FirmaAdres + "\n" + (ParBaza.FirmaKodpocz + " " + ParBaza.FirmaMiasto).Trim();
                if (ParBaza.FirmaNip.Length > 0)
                    firma += "\nNIP: " + ParBaza.FirmaNip;
                if (ParBaza.FirmaKonto.Length > 0)
                    firma += "\nKonto: " + ParBaza.FirmaKonto;
                // Element 0 is never skipped, so the seller block repeats on every page.
                DrukujText("Sekcja", 0, 45, 0, "Sprzedawca", e, gfx, true, 0);
                DrukujText("Normal", 0, 45, 0, firma, e, gfx, true, 0);
                wsp_y += 10;
            }
            else
            {
                // The company name (left 60%) and the print date (right 40%) share one line by
                // restoring wsp_y; the rule is drawn under the date text.
                int gora = wsp_y;
                DrukujText("Maly", 0, 60, 0, ParBaza.FirmaNazwa, e, gfx, true, 0);
                wsp_y = gora;
                DrukujText("MalyR", 60, 40, 0, "Data wydruku: " + DateTime.Now.ToString("g"), e, gfx, true, 0);
                Linia(strona_lewo, wsp_y, strona_lewo + strona_szer, wsp_y, e, gfx);
                wsp_y += 10;
            }
        }

        static public void RaportStopka(string par_rodzaj, bool par_pusty, int par_strona, PrintPageEventArgs e, XGraphics gfx)
        {
            if (par_pusty || par_rodzaj == "Adres")
                return;
            // The footer sits in the 30 units kept below strona_dol, so body elements never reach
            // it.
            int y = e.MarginBounds.Bottom - 20;
            Linia(strona_lewo, y, strona_lewo + strona_szer, y, e, gfx);
            Tekst("Strona " + par_strona.ToString(), Czcionka("Maly"), new Rectangle(strona_lewo, y + 2, strona_szer, 18), StringAlignment.Far, e, gfx);
        }

        //-----------------------------------------
        // elementy tekstowe
        static public bool DrukujText(string par_styl, int par_lewo, int par_szer, int par_wciecie, string par_tekst, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_element)
        {
            // A false par_dalej passes the end-of-page signal on without drawing anything.
            if (!par_dalej)
                return false;
            // Elements printed on earlier pages report true so the ones after them still run.
            if (Pominiety(par_element))
                return true;
            Font czcionka = Czcionka(par_styl);
            Rectangle obszar = Obszar(par_lewo, par_szer, par_wciecie);
            obszar.Height = Wysokosc(par_tekst, czcionka, obszar.Width, e);
            // When the element does not fit, neither wsp_y nor element_max changes, so the next
            // page draws it again.
            if (!Miesci(obszar.Height))
                return false;
            // The gray background covers only the measured text width, capped at the area; a style
            // ending in "R" puts it at the right edge.
            if (par_styl.StartsWith("Sekcja"))
            {
                // sekcja: tekst na szarym tle
                SizeF rozmiar = e.Graphics.MeasureString(par_tekst, czcionka, obszar.Width);
                int szer = Math.Min(obszar.Width, (int)Math.Ceiling(rozmiar.Width));
                int x = par_styl.EndsWith("R") ? obszar.Right - szer : obszar.Left;
                Tlo(new Rectangle(x, obszar.Top, szer, obszar.Height), e, gfx);
            }
            Tekst(par_tekst, czcionka, obszar, Wyrownanie(par_styl), e, gfx);
            wsp_y += obszar.Height;
            Zrobiony(par_element);
            return true;
        }

        static public bool DrukujOdstep(string par_styl, PrintPageEventArgs e, bool par_dalej, int par_element)
        {
            if (!par_dalej)
                return false;
            if (Pominiety(par_element))
                return true;
            // "Odstep" is a fixed 15 units; any other style gives one text line of that style's
            // font.
            int wys = par_styl == "Odstep" ? 15 : Wysokosc("X", Czcionka(par_styl), 100, e);
            if (!Miesci(wys))
                return false;
            wsp_y += wys;
            Zrobiony(par_element);
            return true;
        }

        // opisy (małe) nad wartościami, kolumny obok siebie
        static public bool DrukujNadPod(string par_stylnad, string par_stylpod, int par_lewo, int par_szer, List<string> val, List<string> lab, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_element)
        {
            if (!par_dalej)
                return false;
            if (Pominiety(par_element))
                return true;
            Rectangle obszar = Obszar(par_lewo, par_szer, 0);
            // The columns share the width equally; Math.Max keeps an empty val from dividing by
            // zero, and lab needs at least as many entries as val.
            int szer = obszar.Width / Math.Max(1, val.Count);
            Font nad = Czcionka(par_stylnad), pod = Czcionka(par_stylpod);
            int wys = 0;
            // The row height is the tallest label-plus-value pair, e.g. pairs of 12+14 and 12+28
            // give 40.
            for (int i = 0; i < val.Count; i++)
                wys = Math.Max(wys, Wysokosc(lab[i], nad, szer, e) + Wysokosc(val[i], pod, szer, e));
            if (!Miesci(wys))
                return false;
            for (int i = 0; i < val.Count; i++)
            {
                int x = obszar.Left + i * szer;
                int wys_nad = Wysokosc(lab[i], nad, szer, e);
                Tekst(lab[i], nad, new Rectangle(x, wsp_y, szer, wys_nad), StringAlignment.Near, e, gfx);
                // The value box takes the rest of the row height under its own label.
                Tekst(val[i], pod, new Rectangle(x, wsp_y + wys_nad, szer, wys - wys_nad), StringAlignment.Near, e, gfx);
            }
            wsp_y += wys;
            Zrobiony(par_element);
            return true;
        }

        // podpisy: nazwisko nad kropkowaną linią, opis pod nią
        static public bool DrukujPodpis(int par_lewo, int par_szer, List<string> lab, List<string> val, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_element)
        {
            if (!par_dalej)
                return false;
            if (Pominiety(par_element))
                return true;
            Font maly = Czcionka("Maly"), normal = Czcionka("Normal");
            // The layout is fixed: a name box at +20 that is 25 high, a rule at +45, and the
            // description from +47 down to the bottom.
            int wys = 60 + Wysokosc("X", maly, 100, e);
            if (!Miesci(wys))
                return false;
            Rectangle obszar = Obszar(par_lewo, par_szer, 0);
            // There is one slot per val entry, inset 10 on each side; a missing lab entry leaves
            // the name blank.
            int szer = obszar.Width / Math.Max(1, val.Count);
            for (int i = 0; i < val.Count; i++)
            {
                int x = obszar.Left + i * szer + 10;
                string nazwisko = i < lab.Count ? lab[i] : "";
                Tekst(nazwisko, normal, new Rectangle(x, wsp_y + 20, szer - 20, 25), StringAlignment.Center, e, gfx);
                Linia(x, wsp_y + 45, x + szer - 20, wsp_y + 45, e, gfx);
                Tekst(val[i].Trim(), maly, new Rectangle(x, wsp_y + 47, szer - 20, wys - 47), StringAlignment.Center, e, gfx);
            }
            wsp_y += wys;
            Zrobiony(par_element);
            return true;
        }

        //-----------------------------------------
        // tabele
        static public void TabKolAdd(List<Kolumna> tab, string par_naglowek, string par_szerokosc, string par_pole, string par_format)
        {
            tab.Add(new Kolumna { naglowek = par_naglowek, szerokosc = par_szerokosc, pole = par_pole, format = par_format });
        }

        static public void TabKolWart(List<Kolumna> tab, int par_kolumna, string par_wartosc)
        {
            // Columns are numbered from 1: par_kolumna 1 sets tab[0].
            tab[par_kolumna - 1].wartosc = par_wartosc;
        }

        // oblicza szerokości kolumn; par_pokaz rysuje wiersz nagłówka
        static public bool TabNaglowek(string par_tytul, string par_styl, int par_lewo, int par_szer, int par_wciecie, bool par_pokaz, List<Kolumna> tab, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_element)
        {
            if (!par_dalej)
                return false;
            Rectangle obszar = Obszar(par_lewo, par_szer, par_wciecie);
            // Widths are computed before the skip check, so rows drawn on later pages have szer
            // even when the header element itself is skipped.
            Szerokosci(tab, obszar.Width, Czcionka("Naglowek"), e);
            if (Pominiety(par_element))
                return true;
            // The title uses element 0, so it repeats with the header; if it does not fit, the
            // header row is not attempted.
            if (par_tytul.Length > 0 && !DrukujText("Sekcja", par_lewo, par_szer, par_wciecie, par_tytul, e, gfx, true, 0))
                return false;
            if (!par_pokaz)
                return true;
            // The header row reuses wartosc, which overwrites any values set with TabKolWart.
            foreach (Kolumna kol in tab)
                kol.wartosc = kol.naglowek;
            // par_suma true gives the header row the bold font and the gray background, and
            // par_naglowek centers every cell.
            return TabWiersz("Naglowek", par_lewo, par_szer, par_wciecie, true, true, tab, e, gfx, true, par_element);
        }

        // wiersz tabeli z wartości kolumn; par_suma pogrubia i podkłada tło
        static public bool TabWiersz(string par_styl, int par_lewo, int par_szer, int par_wciecie, bool par_ramka, bool par_suma, List<Kolumna> tab, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_element)
        {
            if (!par_dalej)
                return false;
            if (Pominiety(par_element))
                return true;
            Font czcionka = Czcionka(par_suma ? "Naglowek" : "Tabela");
            bool naglowek = par_styl == "Naglowek";
            int wys = 0;
            foreach (Kolumna kol in tab)
                wys = Math.Max(wys, Komorka(kol, czcionka, naglowek, new Rectangle(0, 0, kol.szer, 0), e, null, false));
            if (!Miesci(wys))
                return false;
            int x = Obszar(par_lewo, par_szer, par_wciecie).Left;
            foreach (Kolumna kol in tab)
            {
                Rectangle komorka = new Rectangle(x, wsp_y, kol.szer, wys);
                if (par_suma)
                    Tlo(komorka, e, gfx);
                Komorka(kol, czcionka, naglowek, komorka, e, gfx, true);
                if (par_ramka)
                    Ramka(komorka, e, gfx);
                x += kol.szer;
            }
            wsp_y += wys;
            Zrobiony(par_element);
            return true;
        }

        static public bool DrukujRapTabele(int par_lewo, int par_szer, int par_wciecie, bool par_dzielwiersz, List<Kolumna> tab, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, OleDbDataReader rd, OleDbDataReader rdsum, int par_miejsca, ref int par_element)
        {
            // Passes rdsum through so the sum row is drawn after the data rows.
            return Tabela("", par_lewo, par_szer, par_wciecie, par_dzielwiersz, tab, e, gfx, par_dalej, rd, rdsum, ref par_element);
        }

        static public bool DrukujSubTabele(string par_tytul, int par_lewo, int par_szer, int par_wciecie, bool par_dzielwiersz, List<Kolumna> tab, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, OleDbDataReader rd, int par_miejsca, ref int par_element)
        {
            // A sub-table has a title but no sums reader.
            return Tabela(par_tytul, par_lewo, par_szer, par_wciecie, par_dzielwiersz, tab, e, gfx, par_dalej, rd, null, ref par_element);
        }

        // wiersze czytnika, każdy jako element; nagłówek nad pierwszym wierszem każdej strony;
        // wiersz "B" zapytania (kolejnosc) albo wiersz czytnika sum jako wiersz sumy
        static private bool Tabela(string par_tytul, int par_lewo, int par_szer, int par_wciecie, bool par_dzielwiersz, List<Kolumna> tab, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, OleDbDataReader rd, OleDbDataReader rdsum, ref int par_element)
        {
            if (!par_dalej)
                return false;
            // Records whether the header has been drawn on this page during this call.
            bool naglowek = false;
            bool dalej = true;
            while (dalej && rd.Read())
            {
                // Each row read takes the next number, so reading the same rows in the same order
                // gives row k the same number, and Pominiety skips rows finished on earlier pages;
                // the ref lets later elements continue the numbering.
                par_element++;
                if (Pominiety(par_element))
                    continue;
                if (!naglowek)
                    dalej = naglowek = TabNaglowek(par_tytul, "Naglowek", par_lewo, par_szer, par_wciecie, true, tab, e, gfx, true, 0);
                // Rows whose "kolejnosc" column is "B" get the sum style; without that column Pole
                // returns "" and the row is an ordinary row.
                bool suma = Pole(rd, "kolejnosc") == "B";
                foreach (Kolumna kol in tab)
                    kol.wartosc = Wartosc(kol, rd, par_dzielwiersz, false);
                dalej = dalej && TabWiersz("Tabela", par_lewo, par_szer, par_wciecie, true, suma, tab, e, gfx, true, par_element);
            }
            // The sum row gets its own number after all data rows and is tried only if every row
            // fit.
            if (dalej && rdsum != null)
            {
                par_element++;
                // A skipped sum row leaves rdsum unread.
                if (!Pominiety(par_element) && rdsum.Read())
                {
                    if (!naglowek)
                        dalej = TabNaglowek(par_tytul, "Naglowek", par_lewo, par_szer, par_wciecie, true, tab, e, gfx, true, 0);
                    foreach (Kolumna kol in tab)
                        kol.wartosc = Wartosc(kol, rdsum, par_dzielwiersz, true);
                    // The first column shows "Razem" in place of its field value.
                    tab[0].wartosc = "Razem";
                    dalej = dalej && TabWiersz("Tabela", par_lewo, par_szer, par_wciecie, true, true, tab, e, gfx, true, par_element);
                }
            }
            return dalej;
        }

        // wartość komórki: linie "|", obok siebie ";", złączone "+"; pole "#" z FunRapPrg.WyliczPole,
        // w wierszu sum (par_suma) puste, bo zapytanie sum nie podaje pól, z których się je wylicza
        static private string Wartosc(Kolumna kol, OleDbDataReader rd, bool par_dzielwiersz, bool par_suma)
        {
            string[] pola = kol.pole.Split('|'), formaty = kol.format.Split('|');
            for (int l = 0; l < pola.Length; l++)
            {
                string[] czesci = pola[l].Split(';'), fczesci = formaty[Math.Min(l, formaty.Length - 1)].Split(';');
                for (int c = 0; c < czesci.Length; c++)
                {
                    string[] skladniki = czesci[c].Split('+'), fskladniki = fczesci[Math.Min(c, fczesci.Length - 1)].Split('+');
                    for (int s = 0; s < skladniki.Length; s++)
                        skladniki[s] = Formatuj(skladniki[s], fskladniki[Math.Min(s, fskladniki.Length - 1)], rd, par_suma);
                    czesci[c] = string.Join(" ", skladniki).Trim();
                    if (!par_dzielwiersz)
                        czesci[c] = czesci[c].Replace("\r", "").Replace("\n", " ");
                }
                pola[l] = string.Join(";", czesci);
            }
            return string.Join("|", pola);
        }

        static private string Formatuj(string par_pole, string par_format, OleDbDataReader rd, bool par_suma)
        {
            if (par_pole.StartsWith("#"))
                return par_suma ? "" : FunRapPrg.WyliczPole(par_pole, rd);
            object wartosc = PoleObiekt(rd, par_pole);
            // An unknown field name (PoleObiekt returns null) and a NULL value both print as
            // empty.
            if (wartosc == null || wartosc is DBNull)
                return "";
            if (par_format == "data" && wartosc is DateTime)
                return ((DateTime)wartosc).ToShortDateString();
            decimal liczba;
            // "waluta" gives two decimals with group separators in the current culture; "liczba"
            // keeps up to three decimals and drops trailing zeros, so 2.500 prints as 2.5 (with
            // the culture's decimal separator).
            if (par_format == "waluta" && decimal.TryParse(wartosc.ToString(), out liczba))
                return liczba.ToString("N2");
            if (par_format == "liczba" && decimal.TryParse(wartosc.ToString(), out liczba))
                return liczba.ToString("0.###");
            return wartosc.ToString();
        }

        static private object PoleObiekt(OleDbDataReader rd, string par_pole)
        {
            // Name lookup is linear and case-insensitive; the first matching column wins.
            for (int i = 0; i < rd.FieldCount; i++)
                if (string.Equals(rd.GetName(i), par_pole, StringComparison.OrdinalIgnoreCase))
                    return rd.GetValue(i);
            return null;
        }

        static private string Pole(OleDbDataReader rd, string par_pole)
        {
            return Convert.ToString(PoleObiekt(rd, par_pole));
        }

        // szerokość "N" stała, "0" dopasowana do nagłówka i formatu, "N%" udział w pozostałej szerokości
        static private void Szerokosci(List<Kolumna> tab, int par_szer, Font czcionka, PrintPageEventArgs e)
        {
            // Fixed and fitted widths are summed first, then the "%" columns split what is left.
            // Example: area 700 with "100", a "0" column measured at 80, "60%" and "20%" leaves
            // 520 over 80 percent, giving 390 and 130.
            int stale = 0, procent = 0;
            foreach (Kolumna kol in tab)
            {
                if (kol.szerokosc.EndsWith("%"))
                {
                    procent += int.Parse(kol.szerokosc.TrimEnd('%'));
                    continue;
                }
                kol.szer = int.Parse(kol.szerokosc);
                if (kol.szer == 0)
                {
                    string wzor = kol.naglowek;
                    foreach (string format in kol.format.Split('|', ';', '+'))
                        wzor += "|" + (format == "waluta" ? "999 999,99" : format == "data" ? "31.12.2099" : format == "liczba" ? "9 999,99" : "");
                    foreach (string linia in wzor.Split('|', ';'))
                        kol.szer = Math.Max(kol.szer, (int)Math.Ceiling(e.Graphics.MeasureString(linia, czcionka).Width * 1.1) + 8);
                }
                stale += kol.szer;
            }
            int reszta = Math.Max(0, par_szer - stale);
            foreach (Kolumna kol in tab)
                if (kol.szerokosc.EndsWith("%"))
                    kol.szer = reszta * int.Parse(kol.szerokosc.TrimEnd('%')) / Math.Max(1, procent);
        }

        // mierzy (gfx == null i !par_rysuj) albo rysuje komórkę; zwraca jej wysokość
        static private int Komorka(Kolumna kol, Font czcionka, bool par_naglowek, Rectangle obszar, PrintPageEventArgs e, XGraphics gfx, bool par_rysuj)
        {
            // Lines are stacked from "|"; each line is split by ";" into equal parts inside 2
            // units of padding, and the returned height is the sum of line heights plus 4.
            string[] linie = kol.wartosc.Split('|');
            string[] formaty = kol.format.Split('|');
            int y = obszar.Top + 2;
            for (int l = 0; l < linie.Length; l++)
            {
                string[] czesci = linie[l].Split(';');
                string[] fczesci = formaty[Math.Min(l, formaty.Length - 1)].Split(';');
                int szer = Math.Max(1, (obszar.Width - 4) / czesci.Length);
                int wys_linii = 0;
                for (int c = 0; c < czesci.Length; c++)
                {
                    int wys = Wysokosc(czesci[c], czcionka, szer, e);
                    wys_linii = Math.Max(wys_linii, wys);
                    if (par_rysuj)
                    {
                        string format = fczesci[Math.Min(c, fczesci.Length - 1)].Split('+')[0];
                        // Header cells are centered; otherwise the first "+" part of the format
                        // decides: prawo, waluta and liczba align right, center and data center,
                        // and anything else aligns left.
                        StringAlignment wyr = par_naglowek ? StringAlignment.Center : format == "prawo" || format == "waluta" || format == "liczba" ? StringAlignment.Far
                                            : format == "center" || format == "data" ? StringAlignment.Center : StringAlignment.Near;
                        Tekst(czesci[c], czcionka, new Rectangle(obszar.Left + 2 + c * szer, y, szer, wys), wyr, e, gfx);
                    }
                }
                y += wys_linii;
            }
            return y - obszar.Top + 2;
        }

        //-----------------------------------------
        // pomocnicze: numery elementów, style, rysowanie
        static private bool Pominiety(int par_element)
        {
            // Element 0 always prints; numbers up to element_zrobiony were finished on earlier
            // pages.
            return par_element != 0 && par_element <= element_zrobiony;
        }

        static private void Zrobiony(int par_element)
        {
            // Keeps the highest number drawn so far, which RaportNaglowek copies to
            // element_zrobiony when the next page starts.
            element_max = Math.Max(element_max, par_element);
        }

        // element mieści się na stronie; na pustej stronie zawsze (inaczej nie skończyłby się nigdy)
        static private bool Miesci(int par_wys)
        {
            return wsp_y + par_wys <= strona_dol || wsp_y <= strona_gora;
        }

        static private Rectangle Obszar(int par_lewo, int par_szer, int par_wciecie)
        {
            // Percent values become units: with strona_szer 700, lewo 60 and szer 40 the area
            // starts 420 + indent from the left edge and is 280 - indent wide; the height is left
            // 0 for the caller to set.
            return new Rectangle(strona_lewo + strona_szer * par_lewo / 100 + par_wciecie, wsp_y, strona_szer * par_szer / 100 - par_wciecie, 0);
        }

        static private int Wysokosc(string par_tekst, Font czcionka, int par_szer, PrintPageEventArgs e)
        {
            // Empty text is measured as "X", so an empty element still takes up one line.
            return (int)Math.Ceiling(e.Graphics.MeasureString(par_tekst.Length == 0 ? "X" : par_tekst, czcionka, Math.Max(1, par_szer)).Height);
        }

        static private Font Czcionka(string par_styl)
        {
            // A trailing "R" only marks right alignment and is removed before the font is chosen;
            // the length check keeps a bare "R". Unknown styles get 8.5 pt regular.
            string styl = par_styl.Length > 1 && par_styl.EndsWith("R") ? par_styl.Substring(0, par_styl.Length - 1) : par_styl;
            switch (styl)
            {
                case "Tytul0": return new Font(ParBaza.RaportFont, 15f, FontStyle.Bold);
                case "Tytul1": return new Font(ParBaza.RaportFont, 11f, FontStyle.Bold);
                case "Sekcja": return new Font(ParBaza.RaportFont, 9f, FontStyle.Bold);
                case "Naglowek": return new Font(ParBaza.RaportFont, 7.5f, FontStyle.Bold);
                case "Duza": return new Font(ParBaza.RaportFont, 10f);
                case "Maly":
                case "NormalNad": return new Font(ParBaza.RaportFont, 7f);
                case "Tabela": return new Font(ParBaza.RaportFont, 7.5f);
                default: return new Font(ParBaza.RaportFont, 8.5f);
            }
        }

        static private StringAlignment Wyrownanie(string par_styl)
        {
            // Right alignment applies to "Prawo" and to any style longer than one character that
            // ends in "R".
            return par_styl == "Prawo" || (par_styl.Length > 1 && par_styl.EndsWith("R")) ? StringAlignment.Far : StringAlignment.Near;
        }

        static private XRect XProstokat(Rectangle r)
        {
            // 1/100 inch times 0.72 gives points (72 per inch).
            return new XRect(r.X * 0.72, r.Y * 0.72, r.Width * 0.72, r.Height * 0.72);
        }

        static private void Tekst(string par_tekst, Font czcionka, Rectangle obszar, StringAlignment wyr, PrintPageEventArgs e, XGraphics gfx)
        {
            // Without gfx, drawing goes straight to the printer graphics.
            if (gfx == null)
            {
                StringFormat format = new StringFormat { Alignment = wyr };
                e.Graphics.DrawString(par_tekst, czcionka, Brushes.Black, obszar, format);
                return;
            }
            XTextFormatter tf = new XTextFormatter(gfx);
            tf.Alignment = wyr == StringAlignment.Far ? XParagraphAlignment.Right : wyr == StringAlignment.Center ? XParagraphAlignment.Center : XParagraphAlignment.Left;
            XFont xczcionka = new XFont(czcionka.Name, czcionka.SizeInPoints, czcionka.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
            // wysokość linii jak na stronie, na której tekst mierzono
            double wys = czcionka.GetHeight(100f) * 0.72;
            if (xczcionka.GetHeight() > wys)
                xczcionka = new XFont(czcionka.Name, czcionka.SizeInPoints * wys / xczcionka.GetHeight(), xczcionka.Style);
            // czcionka PDF bywa szersza niż zmierzona na stronie: linia dłuższa od obszaru zmniejsza czcionkę
            double szer = 1;
            foreach (string linia in par_tekst.Split('\n'))
                szer = Math.Max(szer, gfx.MeasureString(linia, xczcionka).Width);
            // The font shrinks only when the printer measurement says the text fits, and by at
            // most 30%: a 200-unit box (144 pt) with a 160 pt PDF line gives a factor of 0.9.
            if (szer > obszar.Width * 0.72 && e.Graphics.MeasureString(par_tekst, czcionka).Width <= obszar.Width)
                xczcionka = new XFont(czcionka.Name, czcionka.SizeInPoints * Math.Max(0.7, obszar.Width * 0.72 / szer), xczcionka.Style);
            // czcionka PDF bywa szersza niż mierzona: zapas wysokości, żeby nie ucinać ostatniej linii
            XRect prostokat = XProstokat(obszar);
            // Only the height grows; the width stays the same, so lines wrap as they were
            // measured.
            prostokat.Height = prostokat.Height * 1.5 + 10;
            // Carriage returns are removed and the formatter breaks lines at "\n".
            tf.DrawString(par_tekst.Replace("\r", ""), xczcionka, XBrushes.Black, prostokat);
        }

        static private void Linia(int x1, int y1, int x2, int y2, PrintPageEventArgs e, XGraphics gfx)
        {
            if (gfx == null)
                e.Graphics.DrawLine(Pens.Black, x1, y1, x2, y2);
            else
                gfx.DrawLine(XPens.Black, x1 * 0.72, y1 * 0.72, x2 * 0.72, y2 * 0.72);
        }

        static private void Ramka(Rectangle r, PrintPageEventArgs e, XGraphics gfx)
        {
            if (gfx == null)
                e.Graphics.DrawRectangle(Pens.Black, r);
            else
                gfx.DrawRectangle(XPens.Black, XProstokat(r));
        }

        static private void Tlo(Rectangle r, PrintPageEventArgs e, XGraphics gfx)
        {
            if (gfx == null)
                e.Graphics.FillRectangle(Brushes.Gainsboro, r);
            else
                gfx.DrawRectangle(XBrushes.Gainsboro, XProstokat(r));
        }
    }
}
