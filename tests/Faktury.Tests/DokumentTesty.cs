/*
 * Exercises the document editor end to end: each test gets a fresh database and window from the
 * constructor, drives the form through its controls and named event handlers, then checks both the
 * controls and the rows stored in the database. xUnit creates a new instance for every test, so no
 * test sees another's documents, and Dispose closes the window afterwards. Expected amounts follow
 * from quantity × price with VAT per rate. Numbers take the form "sequence/year", counted
 * separately for each document kind and year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Ixvanix;
using Xunit;

namespace Faktury.Tests
{
    // edytor dokumentu: zapis, odczyt, edycja, usuwanie i reguły, na których stoją
    public class DokumentTesty : IDisposable
    {
        private readonly karDOKUM okno;
        /// <summary>
        /// Numbers carry the current year, so the expected values are built from it rather than
        /// fixed.
        /// </summary>
        private readonly int rok = DateTime.Today.Year;

        public DokumentTesty()
        {
            okno = Pomoc.Okno(Pomoc.NowaBaza());
        }

        public void Dispose()
        {
            Pomoc.Zamknij(okno);
        }

        /// <summary>
        /// Reads dok_id from the list row the grid has as current, which these tests take to be the
        /// document just saved.
        /// </summary>
        private long Biezacy()
        {
            return Convert.ToInt64(Pomoc.Pole<DataGridView>(okno, "gridKar").CurrentRow.Cells["dok_id"].Value);
        }

        [Fact]
        public void NowyZTrzemaPozycjamiWDwochStawkach()
        {
            // The items are 2×100 and 1×0.99 at 23% and 3×10.5 at 8%. They give footer nets of
            // 200.99 and 31.50 and VAT of 46.23 (200.99×0.23 = 46.2277) and 2.52. The header
            // totals are the footer sums: 232.49, 48.75 and 281.24.
            Pomoc.Dokument(okno, 0, "Beta SA", DateTime.Today, "Usługa", 2, 100, "23", "Towar", 3, 10.5, "8", "Drobne", 1, 0.99, "23");
            long dok_id = Biezacy();
            DataRow dok = FunBaza.ExecuteTable("SELECT * FROM infak_dokumenty WHERE dok_id = ?", dok_id).Rows[0];
            Assert.Equal("FV", dok["symbol"]);
            Assert.Equal("1/" + rok, dok["numer"]);
            Assert.Equal(232.49m, Convert.ToDecimal(dok["netto"]));
            Assert.Equal(48.75m, Convert.ToDecimal(dok["vat"]));
            Assert.Equal(281.24m, Convert.ToDecimal(dok["brutto"]));
            // There is one footer row per rate, ordered by the rate as text, so "23" sorts before
            // "8".
            DataTable stopka = FunBaza.ExecuteTable("SELECT stawka, netto, vat, brutto FROM infak_dokumenty_stopka WHERE dok_id = ? ORDER BY stawka", dok_id);
            Assert.Equal(2, stopka.Rows.Count);
            Assert.Equal(new object[] { "23", 200.99m, 46.23m, 247.22m }, Wiersz(stopka.Rows[0]));
            Assert.Equal(new object[] { "8", 31.50m, 2.52m, 34.02m }, Wiersz(stopka.Rows[1]));
            // Ordinary items are stored with korekta '-', while items of a correction carry 'x'.
            Assert.Equal(3, FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM infak_dokumenty_pozycje WHERE dok_id = ? AND korekta = '-'", 0, -1, dok_id));
            // odczytany do podglądu pokazuje te same sumy
            Pomoc.Zdarzenie(okno, "butKarPodglad_Click");
            Assert.Equal(281.24m.ToString("N2"), Pomoc.Pole<TextBox>(okno, "txtbrutto").Text);
            Assert.Equal(3, Pomoc.Pole<DataGridView>(okno, "gridPozycje").Rows.Count);
            // The preview is read-only, so Save stays disabled.
            Assert.False(Pomoc.Pole<Button>(okno, "butZapisz").Enabled);
        }

        private static object[] Wiersz(DataRow wiersz)
        {
            return new object[] { wiersz[0].ToString(), Convert.ToDecimal(wiersz[1]), Convert.ToDecimal(wiersz[2]), Convert.ToDecimal(wiersz[3]) };
        }

        [Fact]
        public void EdycjaZmieniaTenSamDokument()
        {
            Pomoc.Dokument(okno, 0, "Beta SA", DateTime.Today, "Usługa", 1, 100, "23");
            long dok_id = Biezacy();
            // Editing keeps the same dok_id. Quantity 1→3 at 100 and 23% gives 369 gross, the
            // table still holds one document, and its number does not change.
            Pomoc.Zdarzenie(okno, "butKarEdycja_Click");
            Assert.StartsWith("Edycja", Pomoc.Pole<TabPage>(okno, "tabDok").Text);
            Pomoc.Pole<DataGridView>(okno, "gridPozycje").Rows[0].Cells["colPozIlosc"].Value = 3m;
            Assert.Equal("", okno.DokumentZapisz());
            Assert.Equal(1, FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM infak_dokumenty", 0, -1));
            Assert.Equal(369m, Convert.ToDecimal(FunBaza.ExecuteTable("SELECT brutto FROM infak_dokumenty WHERE dok_id = ?", dok_id).Rows[0][0]));
            Assert.Equal("1/" + rok, FunBaza.ExecuteSelectStr("SELECT numer FROM infak_dokumenty WHERE dok_id = ?", "", dok_id));
        }

        [Fact]
        public void UsuwaDokumentZPozycjamiIStopka()
        {
            Pomoc.Dokument(okno, 0, "Beta SA", DateTime.Today, "Usługa", 1, 100, "23");
            Pomoc.Dokument(okno, 0, "Gamma", DateTime.Today, "Towar", 1, 10, "8");
            long dok_id = Biezacy();
            // Of the two documents only the current one, the second, is deleted along with its
            // items and footer; the other remains in every table and in the list.
            okno.DokumentyUsun(new List<long> { dok_id });
            foreach (string tabela in new[] { "infak_dokumenty", "infak_dokumenty_pozycje", "infak_dokumenty_stopka" })
            {
                Assert.Equal(0, FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM " + tabela + " WHERE dok_id = ?", 0, -1, dok_id));
                Assert.Equal(1, FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM " + tabela, 0, -1));
            }
            Assert.Equal(1, Pomoc.Pole<DataGridView>(okno, "gridKar").Rows.Count);
        }

        /// <summary>
        /// PozycjaLicz returns unit net, unit gross, net value, VAT and gross value. From net 10.05
        /// × 3 at 23%: 12.3615→12.36, then 30.15, then VAT 6.9345→6.93, then 37.08. From gross 10 ×
        /// 3 at 8%: 30/1.08 = 27.777→27.78, and VAT = 30 − 27.78 = 2.22.
        /// </summary>
        [Fact]
        public void WartosciZCenyNettoIBruttoZZaokragleniem()
        {
            // z ceny netto: VAT od wartości netto, połówki w górę
            Assert.Equal(new[] { 10.05m, 12.36m, 30.15m, 6.93m, 37.08m }, karDOKUM.PozycjaLicz(3, 10.05m, "23", "netto"));
            // z ceny brutto: netto wyliczone z wartości brutto, VAT jako różnica
            Assert.Equal(new[] { 9.26m, 10.00m, 27.78m, 2.22m, 30.00m }, karDOKUM.PozycjaLicz(3, 10m, "8", "brutto"));
            // stawka opisowa ("zw") bez VAT
            Assert.Equal(new[] { 5m, 5m, 10m, 0m, 10m }, karDOKUM.PozycjaLicz(2, 5m, "zw", "netto"));
        }

        [Fact]
        public void NumeracjaWgRodzajuIRoku()
        {
            // A kind-0 document dated this year makes the next number 2/year. Kind index 1 keeps
            // its own sequence starting at 1, and moving the date into last year restarts at 1 for
            // that year.
            Pomoc.Dokument(okno, 0, "A", new DateTime(rok, 1, 2), "X", 1, 1, "23");
            Pomoc.Zdarzenie(okno, "butKarNowy_Click");
            TextBox numer = Pomoc.Pole<TextBox>(okno, "txtnumer");
            Assert.Equal("2/" + rok, numer.Text);
            Pomoc.Pole<ComboBox>(okno, "cmbdokument").SelectedIndex = 1;
            Assert.Equal("1/" + rok, numer.Text);
            Pomoc.Pole<ComboBox>(okno, "cmbdokument").SelectedIndex = 0;
            Pomoc.Pole<DateTimePicker>(okno, "txtdata").Value = new DateTime(rok - 1, 5, 5);
            Assert.Equal("1/" + (rok - 1), numer.Text);
        }

        [Fact]
        public void TekstWKolumnieLiczbowejOdrzucony()
        {
            DataGridView grid = Pomoc.Pole<DataGridView>(okno, "gridPozycje");
            Pomoc.Pozycje(okno, "X", 1, 1, "23");
            // The event-args constructor is non-public, so reflection builds one with the quantity
            // column's index, row 0 and the proposed text "abc". Validation must cancel and put
            // the column's caption into the row's error text.
            DataGridViewCellValidatingEventArgs zle = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs),
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { grid.Columns["colPozIlosc"].Index, 0, "abc" }, null);
            Pomoc.Zdarzenie(okno, "gridPozycje_CellValidating", zle);
            Assert.True(zle.Cancel);
            Assert.Contains("Ilość", grid.Rows[0].ErrorText);
        }

        [Fact]
        public void TerminDataWybranyWKolejnymNowymDokumencie()
        {
            ComboBox termin = Pomoc.Pole<ComboBox>(okno, "cmbplat_termin");
            // Runs twice so that the second new document also derives its due date from its own
            // date: 7 days plus "[data]" shows the date + 7 as text.
            for (int i = 0; i < 2; i++)
            {
                Pomoc.Zdarzenie(okno, "butKarNowy_Click");
                Pomoc.Pole<ComboBox>(okno, "cmbplat_dni").SelectedItem = "7";
                termin.SelectedItem = "[data]";
                Assert.Equal(Pomoc.Pole<DateTimePicker>(okno, "txtdata").Value.Date.AddDays(7).ToShortDateString(), termin.Text);
            }
        }

        [Fact]
        public void KwotaZSeparatoremTysiecyWracaZEdytora()
        {
            // edytor zaczyna od sformatowanej kwoty ("1 500,00"): komórkę da się opuścić bez zmiany i zmienić
            DataGridView grid = Pomoc.Pole<DataGridView>(okno, "gridPozycje");
            // The first pass leaves the cell unchanged, so the editor's thousands-separated text
            // must parse back to 1500 instead of failing validation. After that, 2000 net at 23%
            // gives 2460 gross.
            Pomoc.Pozycje(okno, "Monitor", 1, 1500, "23");
            grid.CurrentCell = grid.Rows[0].Cells["colPozCenanet"];
            grid.BeginEdit(true);
            Assert.True(grid.EndEdit());
            Assert.Equal(1500m, grid.Rows[0].Cells["colPozCenanet"].Value);
            grid.BeginEdit(true);
            grid.EditingControl.Text = "2000";
            Assert.True(grid.EndEdit());
            Assert.Equal(2460m.ToString("N2"), Pomoc.Pole<TextBox>(okno, "txtbrutto").Text);
        }
    }
}
