/*
 * Covers documents derived from others: corrections, invoicing a pro forma, marking as paid, and
 * copy and paste in the list. The constructor saves one invoice, 2 × 100 at 23% (246 gross), which
 * each test uses as its source. Dokument returns the newest row with a given symbol, so after a
 * derivation it picks up the new document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Ixvanix;
using Xunit;

namespace Faktury.Tests
{
    // korekta, fakturowanie pro formy, zapłacone, kopiuj i wklej
    public class KorektaTesty : IDisposable
    {
        private readonly karDOKUM okno;
        private readonly int rok = DateTime.Today.Year;

        public KorektaTesty()
        {
            okno = Pomoc.Okno(Pomoc.NowaBaza());
            Pomoc.Dokument(okno, 0, "Beta SA", DateTime.Today, "Usługa", 2, 100, "23");
        }

        public void Dispose()
        {
            Pomoc.Zamknij(okno);
        }

        private DataRow Dokument(string symbol)
        {
            return FunBaza.ExecuteTable("SELECT * FROM infak_dokumenty WHERE symbol = ? ORDER BY dok_id DESC", symbol).Rows[0];
        }

        // korekta ilości z 2 na par_ilosc; zwraca zapisany dokument korekty
        private DataRow Korekta(decimal par_ilosc)
        {
            // Kind index 2 is the correction. Choosing the invoice at index 0 copies its
            // contractor and shows its one item as it was before, and the quantity set on the item
            // is the after value.
            Pomoc.Zdarzenie(okno, "butKarNowy_Click");
            Pomoc.Pole<ComboBox>(okno, "cmbdokument").SelectedIndex = 2;
            ComboBox korygowany = Pomoc.Pole<ComboBox>(okno, "cmbkor_numer");
            Assert.True(korygowany.Visible);
            korygowany.SelectedIndex = 0;
            Assert.Equal("Beta SA", Pomoc.Pole<TextBox>(okno, "txtkon_nazwa").Text);
            Assert.Equal(1, Pomoc.Pole<DataGridView>(okno, "gridKorekta").Rows.Count);
            Pomoc.Pole<DataGridView>(okno, "gridPozycje").Rows[0].Cells["colPozIlosc"].Value = par_ilosc;
            Assert.Equal("", okno.DokumentZapisz());
            return Dokument("KOR");
        }

        [Fact]
        public void KorektaZapisujeRoznicePoMinusPrzed()
        {
            // Amounts are after minus before: quantity 2→1 gives net −100, VAT −23 and gross −123.
            // The correction points back to the invoice through kor_id and stores its item with
            // korekta 'x'.
            DataRow kor = Korekta(1);
            Assert.Equal(Convert.ToInt64(Dokument("FV")["dok_id"]), Convert.ToInt64(kor["kor_id"]));
            Assert.Equal(-100m, Convert.ToDecimal(kor["netto"]));
            Assert.Equal(-123m, Convert.ToDecimal(kor["brutto"]));
            long dok_id = Convert.ToInt64(kor["dok_id"]);
            Assert.Equal(1, FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM infak_dokumenty_pozycje WHERE dok_id = ? AND korekta = 'x'", 0, -1, dok_id));
            Assert.Equal(-23m, Convert.ToDecimal(FunBaza.ExecuteTable("SELECT vat FROM infak_dokumenty_stopka WHERE dok_id = ?", dok_id).Rows[0][0]));
        }

        [Fact]
        public void KorektaZwiekszeniaIZmniejszenia()
        {
            // Raising the quantity 2→3 saves a positive gross (+123), and lowering it to 1 saves a
            // negative one.
            Assert.True(Convert.ToDecimal(Korekta(3)["brutto"]) > 0);
            Assert.True(Convert.ToDecimal(Korekta(1)["brutto"]) < 0);
        }

        [Fact]
        public void ProFormaFakturowana()
        {
            // The pro forma is 4 × 10 at 8%, 43.20 gross. Invoicing it makes the year's second
            // invoice (2/year) with the same contractor and items, and keeps the descriptive term
            // text. The due date is 14 days from the new document's date, today, and the editor
            // then opens on the new invoice.
            Pomoc.Dokument(okno, 1, "Gamma", DateTime.Today.AddDays(-10), "Towar", 4, 10, "8");
            long pro_id = Convert.ToInt64(Dokument("PRO")["dok_id"]);
            FunBaza.ExecuteNonQuery("UPDATE infak_dokumenty SET plat_dni = '14', plat_termin = 'po dostawie' WHERE dok_id = ?", pro_id);
            long dok_id = okno.DokumentFakturuj(pro_id);
            DataRow fv = Dokument("FV");
            Assert.Equal(dok_id, Convert.ToInt64(fv["dok_id"]));
            Assert.Equal("2/" + rok, fv["numer"]);
            Assert.Equal("Gamma", fv["kon_nazwa"]);
            Assert.Equal(43.20m, Convert.ToDecimal(fv["brutto"]));
            // termin opisowy zostaje, data terminu liczona od nowej daty
            Assert.Equal("po dostawie", fv["plat_termin"]);
            Assert.Equal(DateTime.Today.AddDays(14), fv["termin"]);
            Assert.Equal(1, FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM infak_dokumenty_pozycje WHERE dok_id = ?", 0, -1, dok_id));
            Assert.StartsWith("Edycja: FV 2/" + rok, Pomoc.Pole<TabPage>(okno, "tabDok").Text);
        }

        [Fact]
        public void UstawJakoZaplacone()
        {
            // Marking as paid sets zaplacono to the full gross of 246, and the list then shows
            // nothing due.
            long dok_id = Convert.ToInt64(Dokument("FV")["dok_id"]);
            okno.DokumentyZaplacone(new List<long> { dok_id });
            Assert.Equal(246m, Convert.ToDecimal(Dokument("FV")["zaplacono"]));
            Assert.Equal(0m, Convert.ToDecimal(Pomoc.Pole<DataGridView>(okno, "gridKar").Rows[0].Cells["dozaplaty"].Value));
        }

        [Fact]
        public void KopiujIWklej()
        {
            DataGridView grid = Pomoc.Pole<DataGridView>(okno, "gridKar");
            // źródło sprzed tygodnia z terminem 7 dni: kopia płatna 7 dni od dziś
            FunBaza.ExecuteNonQuery("UPDATE infak_dokumenty SET data = ?, plat_dni = '7', plat_termin = ?, termin = ?", DateTime.Today.AddDays(-8),
                DateTime.Today.AddDays(-1).ToShortDateString(), DateTime.Today.AddDays(-1));
            grid.Rows[0].Selected = true;
            Pomoc.Zdarzenie(okno, "mnuKarKopiuj_Click");
            Pomoc.Zdarzenie(okno, "mnuKarWklej_Click");
            Assert.Equal(2, grid.Rows.Count);
            DataRow kopia = Dokument("FV");
            Assert.Equal("2/" + rok, kopia["numer"]);
            Assert.Equal("Beta SA", kopia["kon_nazwa"]);
            Assert.Equal(DateTime.Today.AddDays(7), kopia["termin"]);
            Assert.Equal(DateTime.Today.AddDays(7).ToShortDateString(), kopia["plat_termin"]);
            Assert.Equal(1, FunBaza.ExecuteSelectInt("SELECT COUNT(*) FROM infak_dokumenty_pozycje WHERE dok_id = ?", 0, -1, kopia["dok_id"]));
        }
    }
}
