/*
 * Keeps seller data and print texts as public static string fields that are loaded from and saved
 * to the par_baza table by reflection. Each field's name is the row key. Odczyt fills the fields
 * and Zapisz writes them all back.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Ixvanix
{
    /// <summary>
    /// Parametry zapisane w bazie danych (tabela par_baza): dane sprzedawcy, teksty i czcionka wydruków.
    /// Każde pole to wiersz tabeli o nazwie pola; brak wiersza daje wartość domyślną.
    /// </summary>
    static public class ParBaza
    {
        public static string FirmaNazwa = "";
        public static string FirmaAdres = "";
        public static string FirmaKodpocz = "";
        public static string FirmaMiasto = "";
        public static string FirmaNip = "";
        public static string FirmaKonto = "";
        public static string RaportFont = "Arial";
        public static string DokumentNazwaOrg = "ORYGINAŁ";
        public static string DokumentNazwaKop1 = "KOPIA";
        public static string RaportStopkaFak1 = "";
        public static string RaportStopkaFak2 = "";
        public static string RaportStopkaPro1 = "Faktura pro forma nie jest dokumentem księgowym.";
        public static string RaportStopkaPro2 = "";

        /// <summary>
        /// Pola and Domyslne are private, so Pola holds only the public static fields. Odczyt and
        /// Zapisz cast every one of them to string, so each new public field must be a string. Pola
        /// is declared after the public fields, so it is set after their initial values.
        /// </summary>
        private static readonly FieldInfo[] Pola = typeof(ParBaza).GetFields(BindingFlags.Public | BindingFlags.Static);
        private static readonly Dictionary<string, string> Domyslne = new Dictionary<string, string>();

        public static void Odczyt()
        {
            foreach (FieldInfo pole in Pola)
            {
                // A field's default is recorded only on the first Odczyt. Later calls then fall
                // back to the initial value, not to a value loaded earlier.
                if (!Domyslne.ContainsKey(pole.Name))
                    Domyslne[pole.Name] = (string)pole.GetValue(null);
                // The field name is the query parameter, and the recorded default is passed along
                // with it.
                pole.SetValue(null, FunBaza.ExecuteSelectStr("SELECT wartosc FROM par_baza WHERE nazwa = ?", Domyslne[pole.Name], pole.Name));
            }
        }

        public static void Zapisz()
        {
            foreach (FieldInfo pole in Pola)
            {
                // Deleting before inserting leaves exactly one row per name, whether or not a row
                // existed before.
                FunBaza.ExecuteNonQuery("DELETE FROM par_baza WHERE nazwa = ?", pole.Name);
                FunBaza.ExecuteNonQuery("INSERT INTO par_baza (nazwa, wartosc) VALUES (?, ?)", pole.Name, (string)pole.GetValue(null));
            }
        }
    }
}
