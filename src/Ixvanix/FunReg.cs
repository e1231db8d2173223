/*
 * Reads and writes string settings in the current user's registry hive. The Prog* methods turn an
 * optional subfolder into a path under ParProg.KluczProgramu through Sciezka and pass it to
 * KeyRead or KeySave, which also accept any full path. Reading never creates a key.
 */
using Microsoft.Win32;

namespace Ixvanix
{
    /// <summary>
    /// Ustawienia programu w rejestrze: HKEY_CURRENT_USER\ParProg.KluczProgramu (i jego podklucze).
    /// </summary>
    static public class FunReg
    {
        static public string ProgKeyRead(string par_nazwa, string par_domyslna)
        {
            return ProgSubKeyRead("", par_nazwa, par_domyslna);
        }

        static public void ProgKeySave(string par_nazwa, string par_wartosc)
        {
            ProgSubKeySave("", par_nazwa, par_wartosc);
        }

        static public string ProgSubKeyRead(string par_katalog, string par_nazwa, string par_domyslna)
        {
            return KeyRead(Sciezka(par_katalog), par_nazwa, par_domyslna);
        }

        static public void ProgSubKeySave(string par_katalog, string par_nazwa, string par_wartosc)
        {
            KeySave(Sciezka(par_katalog), par_nazwa, par_wartosc);
        }

        // klucz podany pełną ścieżką pod HKEY_CURRENT_USER, np. ParProg.KluczBazy
        static public string KeyRead(string par_klucz, string par_nazwa, string par_domyslna)
        {
            using (RegistryKey klucz = Registry.CurrentUser.OpenSubKey(par_klucz))
            {
                // OpenSubKey opens read-only and returns null for a missing key, and GetValue
                // returns null for a missing value, so both cases fall back to par_domyslna.
                object wartosc = klucz == null ? null : klucz.GetValue(par_nazwa);
                return wartosc == null ? par_domyslna : wartosc.ToString();
            }
        }

        static public void KeySave(string par_klucz, string par_nazwa, string par_wartosc)
        {
            // CreateSubKey opens the key or creates it with any missing parents, writable, so
            // saving works on first run.
            using (RegistryKey klucz = Registry.CurrentUser.CreateSubKey(par_klucz))
                klucz.SetValue(par_nazwa, par_wartosc);
        }

        static private string Sciezka(string par_katalog)
        {
            // An empty subfolder means the program key itself; "X" gives KluczProgramu + "\X".
            return par_katalog.Length == 0 ? ParProg.KluczProgramu : ParProg.KluczProgramu + "\\" + par_katalog;
        }
    }
}
