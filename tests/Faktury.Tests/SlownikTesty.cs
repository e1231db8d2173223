/*
 * Tests of the contractor, product and payment dictionaries, which fill up when documents are
 * saved. The constructor saves two documents: Beta SA in Kraków paying by transfer in 14 days with
 * items Usługa and Towar, then Gamma with Usługa again. The tests check what saving added,
 * filtering, hiding and showing rows, cell edits written straight to the database, and copying
 * entries into a new document.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Ixvanix;
using Xunit;

namespace Faktury.Tests
{
    // słowniki: nauka przy zapisie, filtr, ukrywanie, edycja, wpis do dokumentu
    public class SlownikTesty : IDisposable
    {
        private readonly karDOKUM okno;

        public SlownikTesty()
        {
            okno = Pomoc.Okno(Pomoc.NowaBaza());
            // The payment form and days are typed as combo text, so saving adds them as dictionary
            // entries.
            Pomoc.Zdarzenie(okno, "butKarNowy_Click");
            Pomoc.Pole<ComboBox>(okno, "cmbplat_forma").Text = "Płatne przelewem";
            Pomoc.Pole<ComboBox>(okno, "cmbplat_dni").Text = "14";
            Pomoc.Pole<TextBox>(okno, "txtkon_nazwa").Text = "Beta SA";
            Pomoc.Pole<TextBox>(okno, "txtkon_miasto").Text = "Kraków";
            Pomoc.Pozycje(okno, "Usługa", 1, 100, "23", "Towar", 2, 10, "8");
            Assert.Equal("", okno.DokumentZapisz());
            // The second document repeats Usługa, so the products stay at two while the
            // contractors become two.
            Pomoc.Dokument(okno, 0, "Gamma", DateTime.Today, "Usługa", 1, 100, "23");
        }

        public void Dispose()
        {
            Pomoc.Zamknij(okno);
        }

        private DataGridView Grid(string nazwa)
        {
            return Pomoc.Pole<DataGridView>(okno, nazwa);
        }

        [Fact]
        public void ZapisDopisujeNowe()
        {
            Assert.Equal(2, Grid("gridKon").Rows.Count);
            Assert.Equal(2, Grid("gridPro").Rows.Count);
            // Both documents give a single payment-form row.
            Assert.Equal(1, Grid("gridPla").Rows.Count);
            Assert.Equal("Kraków", FunBaza.ExecuteSelectStr("SELECT miejscowosc FROM slo_kontrahenci WHERE nazwa = 'Beta SA'", ""));
            // The product price stored is the item's net price of 10.
            Assert.Equal(10m, Convert.ToDecimal(FunBaza.ExecuteTable("SELECT cenanet FROM slo_produkty WHERE nazwa = 'Towar'").Rows[0][0]));
        }

        [Fact]
        public void FiltrKolumny()
        {
            // "amm" is found only inside "Gamma"; the filter is applied by the Enter key handler.
            Pomoc.Pole<ToolStripTextBox>(okno, "txtfiltrkon").Text = "amm";
            Pomoc.Zdarzenie(okno, "txtfiltrkon_KeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(1, Grid("gridKon").Rows.Count);
            Assert.Equal("Gamma", Grid("gridKon").Rows[0].Cells["nazwa"].Value);
        }

        [Fact]
        public void UkryjPokazWszystkieIFiltrowane()
        {
            // Tab 1 holds gridPro, so the menu commands below act on the product list.
            Pomoc.Pole<TabControl>(okno, "tblSlo").SelectedIndex = 1;
            DataGridView grid = Grid("gridPro");
            grid.CurrentCell = grid.Rows[0].Cells["nazwa"];
            Pomoc.Zdarzenie(okno, "mnuSloUkryj_Click");
            Assert.Equal(1, grid.Rows.Count);
            // "All" shows the hidden row again, and "filtered" hides it once more.
            Pomoc.Zdarzenie(okno, "mnuSloWszystkie_Click");
            Assert.Equal(2, grid.Rows.Count);
            Pomoc.Zdarzenie(okno, "mnuSloFiltrowane_Click");
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void EdycjaKomorkiZapisana()
        {
            DataGridView grid = Grid("gridKon");
            // Setting the cell writes to slo_kontrahenci straight away, without saving anything
            // else.
            grid.Rows[0].Cells["nip"].Value = "1112223344";
            Assert.Equal("1112223344", FunBaza.ExecuteSelectStr("SELECT nip FROM slo_kontrahenci WHERE nazwa = ?", "", grid.Rows[0].Cells["nazwa"].Value));
            // cena z separatorem tysięcy wraca z edytora niezmieniona
            Pomoc.Pole<TabControl>(okno, "tblSlo").SelectedIndex = 1;
            DataGridView pro = Grid("gridPro");
            // 1200 is shown with a thousands separator in the editor; ending the edit must parse
            // it back to the same value.
            pro.Rows[0].Cells["cenanet"].Value = 1200m;
            pro.CurrentCell = pro.Rows[0].Cells["cenanet"];
            pro.BeginEdit(true);
            Assert.True(pro.EndEdit());
            Assert.Equal(1200m, Convert.ToDecimal(FunBaza.ExecuteTable("SELECT cenanet FROM slo_produkty WHERE pro_id = ?", pro.Rows[0].Cells["pro_id"].Value).Rows[0][0]));
        }

        [Fact]
        public void KontrahentIProduktDoDokumentu()
        {
            Pomoc.Zdarzenie(okno, "butKarNowy_Click");
            // A double-click on row 0, which is Beta SA, copies its name and city into the
            // document fields.
            Pomoc.Zdarzenie(okno, "gridKon_CellDoubleClick", new DataGridViewCellEventArgs(1, 0));
            Assert.Equal("Beta SA", Pomoc.Pole<TextBox>(okno, "txtkon_nazwa").Text);
            Assert.Equal("Kraków", Pomoc.Pole<TextBox>(okno, "txtkon_miasto").Text);
            DataRow produkt = ((DataRowView)Grid("gridPro").Rows[0].DataBoundItem).Row;
            // The drop carries the product's DataRow under the format name "slo_produkty" and adds
            // it as a new item.
            DragEventArgs upusc = new DragEventArgs(new DataObject("slo_produkty", produkt), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            Pomoc.Zdarzenie(okno, "gridPozycje_DragDrop", upusc);
            DataGridViewRow pozycja = Grid("gridPozycje").Rows[0];
            Assert.Equal("Towar", pozycja.Cells["colPozNazwa"].Value);
            // Towar's net price of 10 at rate 8 gives 10.80 gross, and the total box shows it in
            // N2 format.
            Assert.Equal(10.80m, pozycja.Cells["colPozBrutto"].Value);
            Assert.Equal(10.80m.ToString("N2"), Pomoc.Pole<TextBox>(okno, "txtbrutto").Text);
        }
    }
}
