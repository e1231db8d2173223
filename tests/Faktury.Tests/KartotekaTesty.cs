/*
 * Checks the document list. The constructor saves four documents: one of kind 0 last year, two of
 * kind 0 this year, and one of kind 1 this year. It then selects the current year's register, so
 * every test starts with three listed rows. This year's gross values are 100, 10.80 and 123, and
 * the expected orders and sums follow from them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixvanix;
using Xunit;

namespace Faktury.Tests
{
    // kartoteka: rejestry, lista, filtr, sortowanie, sumy
    public class KartotekaTesty : IDisposable
    {
        private readonly karDOKUM okno;
        private readonly int rok = DateTime.Today.Year;

        public KartotekaTesty()
        {
            okno = Pomoc.Okno(Pomoc.NowaBaza());
            Pomoc.Dokument(okno, 0, "Alfa sp. z o.o.", new DateTime(rok - 1, 6, 1), "Usługa", 1, 100, "23");
            Pomoc.Dokument(okno, 0, "Beta SA", new DateTime(rok, 1, 10), "Towar", 2, 50, "23");
            Pomoc.Dokument(okno, 0, "Gamma Alfa", new DateTime(rok, 2, 20), "Towar", 1, 10, "8");
            // na górze listy kwota bez groszy
            Pomoc.Dokument(okno, 1, "Alfa sp. z o.o.", new DateTime(rok, 3, 5), "Usługa", 1, 100, "0");
            // Choosing a register limits the list to documents dated in that year.
            Pomoc.Pole<ToolStripComboBox>(okno, "cmbrejestr").SelectedItem = rok.ToString();
        }

        public void Dispose()
        {
            Pomoc.Zamknij(okno);
        }

        /// <summary>
        /// Collects one column's cell values as text, in display order, to compare row orders.
        /// </summary>
        private List<string> Kolumna(string nazwa)
        {
            List<string> lista = new List<string>();
            foreach (DataGridViewRow wiersz in Pomoc.Pole<DataGridView>(okno, "gridKar").Rows)
                lista.Add(Convert.ToString(wiersz.Cells[nazwa].Value));
            return lista;
        }

        [Fact]
        public void RejestrToRokWystawieniaNajnowszeNaGorze()
        {
            ToolStripComboBox rejestr = Pomoc.Pole<ToolStripComboBox>(okno, "cmbrejestr");
            // Registers are the years that have documents, newest first. Rows are ordered newest
            // date first, and each kind numbers on its own, hence "1/" appears twice.
            Assert.Equal(new object[] { rok.ToString(), (rok - 1).ToString() }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<object>(rejestr.Items)));
            Assert.Equal(new[] { "1/" + rok, "2/" + rok, "1/" + rok }, Kolumna("numer"));
            Assert.Equal(new[] { "Alfa sp. z o.o.", "Gamma Alfa", "Beta SA" }, Kolumna("kon_nazwa"));
            rejestr.SelectedItem = (rok - 1).ToString();
            Assert.Equal(new[] { "1/" + (rok - 1) }, Kolumna("numer"));
        }

        [Fact]
        public void FiltrOdLewejIZawiera()
        {
            // With filter choice 3 and "=", the text matches from the start of the name, ignoring
            // case, so "alfa" finds one row. "Contains" also finds the name with "Alfa" later in
            // it, and Enter in the box filters just as the button does. Empty text restores all
            // three rows.
            Pomoc.Pole<ToolStripComboBox>(okno, "cmbfiltr").SelectedIndex = 3;
            Pomoc.Pole<ToolStripMenuItem>(okno, "zmbznakrowna").PerformClick();
            Assert.Equal("=", Pomoc.Pole<ToolStripDropDownButton>(okno, "cmbznak").Text);
            Pomoc.Pole<ToolStripTextBox>(okno, "txtfiltr").Text = "alfa";
            Pomoc.Zdarzenie(okno, "butfiltruj_Click");
            Assert.Equal(new[] { "Alfa sp. z o.o." }, Kolumna("kon_nazwa"));
            Pomoc.Pole<ToolStripMenuItem>(okno, "cmbznakpodobna").PerformClick();
            Pomoc.Zdarzenie(okno, "txtfiltr_KeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(new[] { "Alfa sp. z o.o.", "Gamma Alfa" }, Kolumna("kon_nazwa"));
            Pomoc.Pole<ToolStripTextBox>(okno, "txtfiltr").Text = "";
            Pomoc.Zdarzenie(okno, "butfiltruj_Click");
            Assert.Equal(3, Kolumna("kon_nazwa").Count);
        }

        [Fact]
        public void KlikNaglowkaSortujeDrugiOdwraca()
        {
            DataGridView grid = Pomoc.Pole<DataGridView>(okno, "gridKar");
            // Row index -1 marks a header click. The first click sorts gross ascending (10.80,
            // 100, 123), and a second click on the same column reverses the order.
            DataGridViewCellMouseEventArgs klik = new DataGridViewCellMouseEventArgs(grid.Columns["brutto"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Pomoc.Zdarzenie(okno, "gridKar_ColumnHeaderMouseClick", klik);
            Assert.Equal(new[] { "Gamma Alfa", "Alfa sp. z o.o.", "Beta SA" }, Kolumna("kon_nazwa"));
            Pomoc.Zdarzenie(okno, "gridKar_ColumnHeaderMouseClick", klik);
            Assert.Equal(new[] { "Beta SA", "Alfa sp. z o.o.", "Gamma Alfa" }, Kolumna("kon_nazwa"));
        }

        [Fact]
        public void SumaZaznaczonych()
        {
            DataGridView grid = Pomoc.Pole<DataGridView>(okno, "gridKar");
            // In date order, rows 1 and 2 are the 10.80 and 123 documents. Net is 10+100 = 110,
            // VAT is 0.80+23 = 23.80 and gross is 133.80; with nothing paid, the amount due equals
            // gross.
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            grid.Rows[2].Selected = true;
            string suma = okno.KartotekaSuma();
            Assert.Contains("Liczba dokumentów: 2", suma);
            Assert.Contains("Netto: " + 110m.ToString("N2"), suma);
            Assert.Contains("VAT: " + 23.80m.ToString("N2"), suma);
            Assert.Contains("Brutto: " + 133.80m.ToString("N2"), suma);
            Assert.Contains("Do zapłaty: " + 133.80m.ToString("N2"), suma);
            Assert.Equal(10.80m, Convert.ToDecimal(grid.Rows[1].Cells["dozaplaty"].Value));
        }
    }
}
