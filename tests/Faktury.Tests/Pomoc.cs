/*
 * Shared setup for the test classes: create a database in its own temporary folder, open the main
 * window on it with settings under a separate registry key, fill and save documents through the
 * editor controls, then close and delete everything. Controls and event handlers are reached by
 * reflection on private members, so renaming them in the form breaks tests only at run time.
 * Parallel runs are turned off because the tests share static ParProg and FunBaza state and the
 * same registry key.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Ixvanix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Faktury.Tests
{
    // Okno programu na nowej bazie w folderze tymczasowym; ustawienia pod osobnym kluczem rejestru.
    static class Pomoc
    {
        public static string NowaBaza()
        {
            // A GUID in "N" format gives each database its own folder, which Zamknij can then
            // delete as a whole.
            string plik = Path.Combine(Path.GetTempPath(), "faktury-testy", Guid.NewGuid().ToString("N"), ParProg.PlikBazy);
            FunBaza.Utworz(plik);
            return plik;
        }

        public static karDOKUM Okno(string plik)
        {
            // The key is set before anything is read or written, so the settings of a normal
            // installation are never touched.
            ParProg.KluczProgramu = "Software\\Faktury testy";
            ParProg.KluczBazy = ParProg.KluczProgramu + "\\Bazy danych";
            // The path is stored as the last database under the test key, and the new window then
            // opens it; StartTesty checks that FunBaza.PlikBazy equals this path.
            FunReg.KeySave(ParProg.KluczBazy, "Ostatnia", plik);
            ParProg.OdczytStart();
            ParProg.OdczytUser();
            ParProg.OdczytRaport();
            karDOKUM okno = new karDOKUM();
            okno.Show();
            return okno;
        }

        // nowy dokument wypełniony w edytorze i zapisany: pozycje jako (nazwa, ilość, cena netto, stawka)
        public static void Dokument(karDOKUM okno, int rodzaj, string kontrahent, DateTime data, params object[] pozycje)
        {
            // The new-document handler is invoked as the button would invoke it; rodzaj is an
            // index into the document-type combo.
            Zdarzenie(okno, "butKarNowy_Click");
            Pole<ComboBox>(okno, "cmbdokument").SelectedIndex = rodzaj;
            Pole<DateTimePicker>(okno, "txtdata").Value = data;
            Pole<TextBox>(okno, "txtkon_nazwa").Text = kontrahent;
            Pozycje(okno, pozycje);
            // An empty string from DokumentZapisz means the document was saved; any other text
            // fails the test.
            Assert.Equal("", okno.DokumentZapisz());
        }

        public static void Pozycje(karDOKUM okno, params object[] pozycje)
        {
            DataGridView grid = Pole<DataGridView>(okno, "gridPozycje");
            // pozycje is flat, four values per item; ("Usługa", 2, 100, "23") adds one row with
            // quantity 2, net price 100 and rate "23". A length that is not a multiple of four
            // throws when indexing.
            for (int i = 0; i < pozycje.Length; i += 4)
            {
                DataGridViewRow wiersz = grid.Rows[grid.Rows.Add()];
                wiersz.Cells["colPozNazwa"].Value = pozycje[i];
                wiersz.Cells["colPozIlosc"].Value = Convert.ToDecimal(pozycje[i + 1]);
                wiersz.Cells["colPozStVAT"].Value = pozycje[i + 3];
                wiersz.Cells["colPozCenanet"].Value = Convert.ToDecimal(pozycje[i + 2]);
            }
        }

        // zamyka okno i bazę, usuwa folder tymczasowy bazy
        public static void Zamknij(karDOKUM okno)
        {
            // The path is taken while the database is still open; the window is disposed before
            // the database is closed.
            string plik = FunBaza.PlikBazy;
            okno.Dispose();
            FunBaza.Zamknij();
            // The recursive delete also removes any PDF files written next to the database.
            Directory.Delete(Path.GetDirectoryName(plik), true);
        }

        public static T Pole<T>(object okno, string nazwa)
        {
            // If the name matches no private instance field, GetField returns null and the call
            // throws NullReferenceException.
            return (T)okno.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
        }

        // zdarzenie okna tak, jak wywołuje je kontrolka
        public static void Zdarzenie(object okno, string nazwa, EventArgs e = null)
        {
            // The window is passed as sender, and EventArgs.Empty is used when no arguments are
            // given.
            okno.GetType().GetMethod(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, new object[] { okno, e ?? EventArgs.Empty });
        }
    }
}
