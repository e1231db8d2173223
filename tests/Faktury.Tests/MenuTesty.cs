/*
 * Tests of the database menu and the settings dialogs, driven through the main window on a fresh
 * temporary database. The constructor creates the database and opens the window, and Dispose
 * closes both and deletes the folder. Settings go through FunReg under the test registry key that
 * Pomoc.Okno sets.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ixvanix;
using Xunit;

namespace Faktury.Tests
{
    // menu Baza i Narzędzia: otwórz, utwórz, właściwości, parametry programu i dokumentów
    public class MenuTesty : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own window and its own
        /// database file.
        /// </summary>
        private readonly karDOKUM okno;

        public MenuTesty()
        {
            okno = Pomoc.Okno(Pomoc.NowaBaza());
        }

        public void Dispose()
        {
            Pomoc.Zamknij(okno);
        }

        [Fact]
        public void NowaBazaOtwartaIZapamietana()
        {
            string pierwsza = FunBaza.PlikBazy;
            // One saved document lets the grid tell the first database (1 row) apart from the
            // empty second one (0 rows).
            Pomoc.Dokument(okno, 0, "Beta SA", DateTime.Today, "Usługa", 1, 100, "23");
            // The second file sits in the same temporary folder, so the recursive delete in
            // Pomoc.Zamknij removes it along with the first.
            string nowa = Path.Combine(Path.GetDirectoryName(pierwsza), "druga.sqlce");
            Assert.True(okno.BazaNowa(nowa));
            // Each successful open or create writes its path as "Ostatnia", so the value follows
            // whichever database was opened last.
            Assert.Equal(nowa, FunReg.KeyRead(ParProg.KluczBazy, "Ostatnia", ""));
            Assert.Equal(0, Pomoc.Pole<DataGridView>(okno, "gridKar").Rows.Count);
            Assert.True(okno.BazaOtworz(pierwsza));
            Assert.Equal(1, Pomoc.Pole<DataGridView>(okno, "gridKar").Rows.Count);
            Assert.Equal(pierwsza, FunReg.KeyRead(ParProg.KluczBazy, "Ostatnia", ""));
            // The one document with contractor Beta SA gives the counts "Dokumenty: 1" and
            // "Kontrahenci: 1" in the properties text.
            string wlasciwosci = okno.BazaWlasciwosci();
            Assert.Contains(pierwsza, wlasciwosci);
            Assert.Contains("Dokumenty: 1", wlasciwosci);
            Assert.Contains("Kontrahenci: 1", wlasciwosci);
        }

        [Fact]
        public void ParametryProgramuZapisaneIWeWladzie()
        {
            // The values sit in column 2 and are addressed by row index 2 to 5, so a change in the
            // order of the dialog's rows changes what this test sets.
            using (karParametry parametry = okno.ParProgOkno())
            {
                DataGridView grid = parametry.Parametry;
                grid.Rows[2].Cells[2].Value = "Nie";
                grid.Rows[3].Cells[2].Value = "Tak";
                grid.Rows[4].Cells[2].Value = "900";
                grid.Rows[5].Cells[2].Value = "TwoPages";
                okno.ParProgZapisz(parametry);
            }
            // Saving takes effect at once: the status strip is hidden in memory and on screen, and
            // "0" is written to the registry.
            Assert.False(ParProg.WidokStatusLinia);
            Assert.False(Pomoc.Pole<StatusStrip>(okno, "statMenu").Visible);
            Assert.Equal("0", FunReg.ProgSubKeyRead("Widok", "Linia statusu", ""));
            // The flag is cleared first, so a true value after OdczytRaport can only come from the
            // registry and not from what saving left in memory.
            ParProg.RapOknoUstaw = false;
            ParProg.OdczytRaport();
            Assert.True(ParProg.RapOknoUstaw);
            Assert.Equal(900, ParProg.RapOknoSzerokosc);
            Assert.Equal(CoolPrintPreview.ZoomMode.TwoPages, ParProg.RapOknoWidok);
            // Registry values written by this test are reset, so later tests under the same key
            // start with the status line shown and "Ustaw" at "0".
            FunReg.ProgSubKeySave("Widok", "Linia statusu", "1");
            FunReg.ProgSubKeySave("Raport", "Ustaw", "0");
        }

        [Fact]
        public void ParametryDokumentowZapisaneWBazie()
        {
            using (karParametry parametry = okno.ParBazaOkno())
            {
                parametry.Parametry.Rows[0].Cells[2].Value = "Sprzedawca sp. z o.o.";
                okno.ParBazaZapisz(parametry);
            }
            // The name is cleared in memory, so the value read back has to come from the database.
            ParBaza.FirmaNazwa = "";
            ParBaza.Odczyt();
            Assert.Equal("Sprzedawca sp. z o.o.", ParBaza.FirmaNazwa);
            // The document-name parameter was not edited and still reads "ORYGINAŁ", so saving one
            // row leaves the other rows as they were.
            Assert.Equal("ORYGINAŁ", ParBaza.DokumentNazwaOrg);
        }
    }
}
