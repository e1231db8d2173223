/*
 * Tests of printing on a database that holds one invoice with two items. A karRaport is built from
 * the window's report parameters and a template name; Strony draws its pages on an in-memory
 * bitmap and counts them, and ZapiszPdf writes next to the database. FunRapSys column layout and
 * FunSys amounts in words are also tested directly.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Ixvanix;
using Xunit;

namespace Faktury.Tests
{
    // wydruki: okno raportu z FunRapPrg i silnikiem FunRapSys, PDF, kwota słownie
    public class RaportTesty : IDisposable
    {
        private readonly karDOKUM okno;
        /// <summary>
        /// The current year is used as the register id for the rows inserted directly.
        /// </summary>
        private readonly int rok = DateTime.Today.Year;

        public RaportTesty()
        {
            okno = Pomoc.Okno(Pomoc.NowaBaza());
            // Items are 2 × 100 at "23" and 3 × 10.5 at "8".
            Pomoc.Dokument(okno, 0, "Beta SA", DateTime.Today, "Usługa", 2, 100, "23", "Towar", 3, 10.5, "8");
        }

        public void Dispose()
        {
            Pomoc.Zamknij(okno);
        }

        private karRaport Raport(string szablon)
        {
            // The template name picks the layout; the tests use Kartoteka1, Kartoteka2, Dokument1
            // and Adres1.
            karRaport raport = new karRaport(okno.RaportParametry(), szablon);
            raport.Show();
            return raport;
        }

        // strony szablonu narysowane na stronie w pamięci; zwraca liczbę stron
        private static int Strony(karRaport raport, Bitmap obraz)
        {
            using (Graphics g = Graphics.FromImage(obraz))
            {
                // With these units, one unit is a hundredth of an inch, so 827 × 1169 is an A4
                // page and matches the bitmap size.
                g.PageUnit = GraphicsUnit.Inch;
                g.PageScale = 0.01f;
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(60, 50, 717, 1069), new Rectangle(0, 0, 827, 1169), new PageSettings());
                // Start resets the report before the first page is drawn.
                raport.Start();
                int strony = 1;
                // Strona returns true while another page follows; counting starts at 1 for the
                // first page, so true once and then false gives 2. The cap of 100 stops the loop
                // if it never returns false.
                while (raport.Strona(e, null) && strony < 100)
                    strony++;
                return strony;
            }
        }

        [Fact]
        public void KartotekaIDokumentNaStronieIWPdf()
        {
            using (karRaport raport = Raport("Kartoteka1"))
            using (Bitmap obraz = new Bitmap(827, 1169))
            {
                Assert.Equal(1, Strony(raport, obraz));
                string pdf = Path.Combine(Path.GetDirectoryName(FunBaza.PlikBazy), "kartoteka.pdf");
                // ZapiszPdf returns the number of pages written.
                Assert.Equal(1, raport.ZapiszPdf(pdf));
                Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 4));
            }
            using (karRaport raport = Raport("Dokument1"))
            {
                string pdf = Path.Combine(Path.GetDirectoryName(FunBaza.PlikBazy), "faktura.pdf");
                Assert.Equal(1, raport.ZapiszPdf(pdf));
                // Oryginał + Kopia: dokument drukowany dwa razy
                DataGridView parametry = Pomoc.Pole<DataGridView>(raport, "gridParametry");
                // Row 0 of the report parameters selects the copies; "Oryginał + Kopia" prints the
                // document twice, so the count goes from 1 to 2.
                parametry.Rows[0].Cells[2].Value = "Oryginał + Kopia";
                Assert.Equal(2, raport.ZapiszPdf(pdf));
            }
            // drugie stanowisko zapisuje w tej samej bazie: wydruk nie trzyma jej zablokowanej
            using (var baza = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + FunBaza.PlikBazy + ";Default Timeout=1"))
            {
                baza.Open();
                // The update succeeds within the one-second timeout and changes exactly one row,
                // the only document.
                Assert.Equal(1, new Mono.Data.Sqlite.SqliteCommand("UPDATE infak_dokumenty SET uwagi = 'x'", baza).ExecuteNonQuery());
            }
        }

        [Fact]
        public void Kartoteka2ZWierszemSum()
        {
            // wiersz sum nie ma pól, z których wylicza się adres kontrahenta
            using (karRaport raport = Raport("Kartoteka2"))
            using (Bitmap obraz = new Bitmap(827, 1169))
                Assert.Equal(1, Strony(raport, obraz));
        }

        [Fact]
        public void ParametrTekstowyZaczynaOdWartosci()
        {
            using (karRaport raport = Raport("Adres1"))
            {
                DataGridView parametry = Pomoc.Pole<DataGridView>(raport, "gridParametry");
                foreach (DataGridViewRow wiersz in parametry.Rows)
                    if (Convert.ToString(wiersz.Cells[0].Value) == "aprzes")
                        Assert.IsType<DataGridViewTextBoxCell>(wiersz.Cells[2]);
                // The cell is a text box and reads back its starting text unchanged.
                Assert.Equal("0,0", FunRapSys.ParametrOdczyt("aprzes", parametry));
            }
        }

        [Fact]
        public void TabelaDluzszaNizStronaIdzieNaNastepna()
        {
            // Inserts documents 2 to 80, numbered "i/year", for 80 rows in total.
            for (int i = 2; i <= 80; i++)
                FunBaza.ExecuteNonQuery("INSERT INTO infak_dokumenty (dok_id, rej_id, nr, symbol, numer, data, kon_nazwa, netto, vat, brutto, zaplacono) " +
                    "VALUES (?, ?, ?, 'FV', ?, ?, 'Kontrahent', 1, 0, 1, 0)", i, rok, i, i + "/" + rok, DateTime.Today);
            // The refresh handler reloads the document list, so the report picks up the rows
            // inserted with SQL.
            Pomoc.Zdarzenie(okno, "mnuKarOdswierz_Click");
            using (karRaport raport = Raport("Kartoteka1"))
            using (Bitmap obraz = new Bitmap(1169, 827))
                Assert.Equal(2, Strony(raport, obraz));
        }

        [Fact]
        public void SzerokosciKolumnStaleDopasowaneIProcentowe()
        {
            using (Bitmap obraz = new Bitmap(827, 1169))
            using (Graphics g = Graphics.FromImage(obraz))
            {
                g.PageUnit = GraphicsUnit.Inch;
                g.PageScale = 0.01f;
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(50, 50, 700, 1000), new Rectangle(0, 0, 827, 1169), new PageSettings());
                // Reset and header come first, so the table starts below the header.
                FunRapSys.RaportReset(e);
                FunRapSys.RaportNaglowek("Kartoteka", true, 0, 1, e, null);
                var tab = new System.Collections.Generic.List<FunRapSys.Kolumna>();
                // Width "100" is fixed in hundredths of an inch, "0" is fitted to the header text,
                // and percentages share what is left in proportion to their sum.
                FunRapSys.TabKolAdd(tab, "Nr", "100", "numer", "text");
                FunRapSys.TabKolAdd(tab, "Wartość brutto", "0", "brutto", "waluta");
                FunRapSys.TabKolAdd(tab, "A", "30%", "a", "text");
                FunRapSys.TabKolAdd(tab, "B", "90%", "b", "text");
                FunRapSys.TabNaglowek("", "Naglowek", 0, 100, 0, false, tab, e, null, true, 0);
                Assert.Equal(100, tab[0].szer);
                Assert.True(tab[1].szer > g.MeasureString("Wartość brutto", new Font(ParBaza.RaportFont, 7.5f, FontStyle.Bold)).Width);
                // For example, with the fitted column at 120 the remainder is 700 − 100 − 120 =
                // 480; 30 and 90 sum to 120, giving 120 and 360 after integer division.
                int reszta = 700 - 100 - tab[1].szer;
                Assert.Equal(reszta * 30 / 120, tab[2].szer);
                Assert.Equal(reszta * 90 / 120, tab[3].szer);
            }
        }

        [Fact]
        public void KwotaSlownie()
        {
            // Amounts are passed through decimal.ToString, so the separator follows the current
            // culture.
            string zl(string kwota) => FunSys.Slownie(kwota, "PLN");
            // Zero grosze are still written, as "zero gr".
            Assert.Equal("siedem PLN zero gr", zl(7m.ToString()));
            Assert.Equal("dziewiętnaście PLN pięć gr", zl(19.05m.ToString()));
            Assert.Equal("czterdzieści dwa PLN dwanaście gr", zl(42.12m.ToString()));
            Assert.Equal("trzysta PLN dziewięćdziesiąt dziewięć gr", zl(300.99m.ToString()));
            Assert.Equal("tysiąc dwieście trzydzieści cztery PLN pięćdziesiąt sześć gr", zl(1234.56m.ToString()));
            // The word for thousands changes with the count: tysiąc, tysiące, tysięcy, and 22000
            // takes tysiące.
            Assert.Equal("dwa tysiące PLN zero gr", zl(2000m.ToString()));
            Assert.Equal("dwanaście tysięcy pięćset PLN zero gr", zl(12500m.ToString()));
            Assert.Equal("dwadzieścia dwa tysiące PLN zero gr", zl(22000m.ToString()));
            // Negative amounts get the prefix "minus".
            Assert.Equal("minus sto PLN zero gr", zl((-100m).ToString()));
        }
    }
}
