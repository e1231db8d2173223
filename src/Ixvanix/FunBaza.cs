/*
 * Keeps one shared OLE DB connection to a database file in static fields and runs all SQL through
 * it. Otworz and Utworz set the connection and PlikBazy, and Zamknij clears both. Every query is
 * built by Polecenie, which binds the given values by position to '?' placeholders. The helpers
 * handle errors differently: ExecuteReader, ExecuteSelectStr and ExecuteSelectInt catch exceptions
 * and return null or a default, while ExecuteNonQuery and ExecuteTable let them propagate. Queries
 * need Otworz or Utworz to have run first.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace Ixvanix
{
    /// <summary>
    /// Baza danych programu (SQL Server Compact przez OLE DB): otwarcie pliku, schemat, zapytania.
    /// Nowe zapytania przekazują wartości jako parametry '?'.
    /// </summary>
    static public class FunBaza
    {
        /// <summary>
        /// Path of the open file, or empty when nothing is open; it is set only after Open has
        /// succeeded.
        /// </summary>
        static public string PlikBazy = "";
        static private OleDbConnection polaczenie;

        /// <summary>
        /// Utworz runs these statements in order on a fresh file; par_baza holds name/value pairs
        /// keyed by name.
        /// </summary>
        static private readonly string[] Schemat =
        {
            "CREATE TABLE infak_dokumenty (dok_id int PRIMARY KEY, rej_id int, nr int, symbol nvarchar(10), nazwa nvarchar(50), numer nvarchar(30), " +
            "data datetime, datasp nvarchar(30), opissp nvarchar(50), rodzajsp nvarchar(100), kon_nazwa nvarchar(120), kon_nip nvarchar(20), " +
            "kon_adres nvarchar(50), kon_kodpocz nvarchar(10), kon_miasto nvarchar(30), podstawa nvarchar(100), wydane nvarchar(100), " +
            "netto numeric(18,2), vat numeric(18,2), brutto numeric(18,2), zaplacono numeric(18,2), plat_forma nvarchar(20), plat_dni nvarchar(3), " +
            "plat_termin nvarchar(50), termin datetime, uwagi nvarchar(1000), notatki ntext, wystawil nvarchar(30), vat_sposob nvarchar(10), kor_id int)",
            "CREATE TABLE infak_dokumenty_pozycje (dok_id int, lp int, korekta nvarchar(1), nazwa nvarchar(1000), ilosc numeric(18,3), jm nvarchar(10), " +
            "cenanet numeric(18,2), cenabr numeric(18,2), stawka nvarchar(5), netto numeric(18,2), vat numeric(18,2), brutto numeric(18,2))",
            "CREATE TABLE infak_dokumenty_stopka (dok_id int, stawka nvarchar(5), netto numeric(18,2), vat numeric(18,2), brutto numeric(18,2))",
            "CREATE TABLE slo_kontrahenci (kon_id int PRIMARY KEY, grupa_id int, nazwa nvarchar(120), nip nvarchar(20), ulica nvarchar(50), " +
            "kodpocz nvarchar(10), miejscowosc nvarchar(30), telefon nvarchar(30), fax nvarchar(30), email nvarchar(50), www nvarchar(50), " +
            "uwagi nvarchar(255), wpr_data datetime, mod_data datetime, wpr_user_id int, mod_user_id int, ukryty int)",
            "CREATE TABLE slo_produkty (pro_id int PRIMARY KEY, nazwa nvarchar(1000), jm nvarchar(10), cenanet numeric(18,2), stawka nvarchar(5), ukryty int)",
            "CREATE TABLE slo_platnosci (pla_id int PRIMARY KEY, forma nvarchar(20), dni nvarchar(3), termin nvarchar(50), ukryty int)",
            "CREATE TABLE par_baza (nazwa nvarchar(50) PRIMARY KEY, wartosc ntext)"
        };

        static public bool Otworz(string par_plik)
        {
            // A missing file returns false and leaves any current connection untouched.
            if (!File.Exists(par_plik))
                return false;
            // The previous connection is disposed first, so only one connection is ever held.
            Zamknij();
            polaczenie = new OleDbConnection("Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source=" + par_plik);
            polaczenie.Open();
            PlikBazy = par_plik;
            // ParBaza.Odczyt runs only after the connection is open and PlikBazy is set.
            ParBaza.Odczyt();
            return true;
        }

        static public void Zamknij()
        {
            // Zamknij can be called when nothing is open; it always resets the path to empty.
            if (polaczenie != null)
                polaczenie.Dispose();
            polaczenie = null;
            PlikBazy = "";
        }

        /// <summary>
        /// Tworzy nowy plik bazy ze schematem programu i otwiera go.
        /// </summary>
        static public bool Utworz(string par_plik)
        {
            Zamknij();
            // An existing file at the path is deleted, so creation always starts from an empty
            // database.
            if (File.Exists(par_plik))
                File.Delete(par_plik);
            // GetFullPath gives a relative name a directory part; CreateDirectory does nothing if
            // the directory exists.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(par_plik)));
            // A zero-byte file is written at the path before the connection to it opens.
            File.WriteAllBytes(par_plik, new byte[0]);
            polaczenie = new OleDbConnection("Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source=" + par_plik);
            polaczenie.Open();
            foreach (string sql in Schemat)
                ExecuteNonQuery(sql);
            // After the schema is built the file is reopened through Otworz, so PlikBazy and
            // ParBaza.Odczyt are handled exactly as for an existing file.
            Zamknij();
            return Otworz(par_plik);
        }

        static private OleDbCommand Polecenie(string sql, object[] wartosci)
        {
            OleDbCommand polecenie = new OleDbCommand(sql, polaczenie);
            // Every parameter is named "?" and OLE DB binds them by position, so the order of
            // wartosci must match the placeholders, e.g. ("... WHERE dok_id = ? AND lp = ?", 5,
            // 2).
            foreach (object wartosc in wartosci)
                polecenie.Parameters.AddWithValue("?", wartosc);
            return polecenie;
        }

        /// <summary>
        /// Zwraca czytnik wyniku zapytania albo null przy błędzie.
        /// </summary>
        static public OleDbDataReader ExecuteReader(string sql, params object[] wartosci)
        {
            try
            {
                // The caller reads and closes the returned reader; any exception, including no
                // open connection, yields null, so callers must check for null.
                return Polecenie(sql, wartosci).ExecuteReader();
            }
            catch (Exception)
            {
                return null;
            }
        }

        static public int ExecuteNonQuery(string sql, params object[] wartosci)
        {
            using (OleDbCommand polecenie = Polecenie(sql, wartosci))
                return polecenie.ExecuteNonQuery();
        }

        static public DataTable ExecuteTable(string sql, params object[] wartosci)
        {
            DataTable tabela = new DataTable();
            // Exceptions here reach the caller; the reader is disposed once Load has copied the
            // rows.
            using (OleDbDataReader rd = Polecenie(sql, wartosci).ExecuteReader())
                tabela.Load(rd);
            return tabela;
        }

        /// <summary>
        /// Pierwsza kolumna pierwszego wiersza jako tekst; par_domyslna, gdy brak wyniku lub błąd.
        /// </summary>
        static public string ExecuteSelectStr(string sql, string par_domyslna, params object[] wartosci)
        {
            try
            {
                object wynik = Skalar(sql, wartosci);
                // Both "no row" and a NULL column arrive here as null and give par_domyslna.
                return wynik == null ? par_domyslna : wynik.ToString();
            }
            catch (Exception)
            {
                return par_domyslna;
            }
        }

        /// <summary>
        /// Pierwsza kolumna pierwszego wiersza jako liczba; par_domyslna, gdy brak wyniku, par_blad przy błędzie.
        /// </summary>
        static public int ExecuteSelectInt(string sql, int par_domyslna, int par_blad, params object[] wartosci)
        {
            try
            {
                object wynik = Skalar(sql, wartosci);
                // Example: SELECT MAX(nr) on an empty table gives NULL and returns par_domyslna,
                // while a value Convert.ToInt32 cannot parse throws and returns par_blad, so
                // callers can tell the two cases apart.
                return wynik == null ? par_domyslna : Convert.ToInt32(wynik);
            }
            catch (Exception)
            {
                return par_blad;
            }
        }

        static private object Skalar(string sql, object[] wartosci)
        {
            using (OleDbCommand polecenie = Polecenie(sql, wartosci))
            {
                object wynik = polecenie.ExecuteScalar();
                // ExecuteScalar gives null when there is no row and DBNull for a NULL value; both
                // are mapped to null.
                return wynik is DBNull ? null : wynik;
            }
        }
    }
}
