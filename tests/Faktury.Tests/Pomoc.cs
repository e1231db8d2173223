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
            string plik = Path.Combine(Path.GetTempPath(), "faktury-testy", Guid.NewGuid().ToString("N"), ParProg.PlikBazy);
            FunBaza.Utworz(plik);
            return plik;
        }

        public static karDOKUM Okno(string plik)
        {
            ParProg.KluczProgramu = "Software\\Faktury testy";
            ParProg.KluczBazy = ParProg.KluczProgramu + "\\Bazy danych";
            FunReg.KeySave(ParProg.KluczBazy, "Ostatnia", plik);
            karDOKUM okno = new karDOKUM();
            okno.Show();
            return okno;
        }

        public static T Pole<T>(object okno, string nazwa)
        {
            return (T)okno.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
        }

        // zdarzenie okna tak, jak wywołuje je kontrolka
        public static void Zdarzenie(object okno, string nazwa, EventArgs e = null)
        {
            okno.GetType().GetMethod(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, new object[] { okno, e ?? EventArgs.Empty });
        }
    }
}
