// Stand-in for SQL Server Compact reached through its OLE DB provider, which Linux lacks
// (Mono's own System.Data.OleDb throws "OleDb is not implemented"). Only the System.Data.OleDb
// members that the program calls; the SQL goes on to SQLite through Debian's Mono.Data.Sqlite,
// with the database file named by the connection string's "Data Source". T-SQL forms that
// SQLite lacks are rewritten: '+' joining strings, CONVERT(nvarchar(10), CONVERT(datetime, x), 102),
// and an ORDER BY of a UNION naming a column that the first SELECT gives only as "alias.column".
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            string plik = "";
            foreach (string czesc in connectionString.Split(';'))
            {
                int poz = czesc.IndexOf('=');
                if (poz > 0 && czesc.Substring(0, poz).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    plik = czesc.Substring(poz + 1).Trim();
            }
            sqlite = new SqliteConnection("Data Source=" + plik + ";Version=3");
        }

        public ConnectionState State { get { return sqlite.State; } }

        public void Open() { sqlite.Open(); }

        public void Close() { sqlite.Close(); }

        public void Dispose() { sqlite.Dispose(); }
    }

    public sealed class OleDbParameterCollection
    {
        private readonly SqliteCommand polecenie;

        internal OleDbParameterCollection(SqliteCommand par_polecenie) { polecenie = par_polecenie; }

        public void AddWithValue(string nazwa, object wartosc)
        {
            // OLE DB binds '?' by position, as SQLite does with unnamed parameters.
            polecenie.Parameters.Add(new SqliteParameter { Value = wartosc ?? DBNull.Value });
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private readonly SqliteCommand sqlite;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            sqlite = new SqliteCommand(NaSqlite(commandText), connection.sqlite);
            Parameters = new OleDbParameterCollection(sqlite);
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(sqlite.ExecuteReader()); }

        public int ExecuteNonQuery() { return sqlite.ExecuteNonQuery(); }

        public object ExecuteScalar() { return sqlite.ExecuteScalar(); }

        public void Dispose() { sqlite.Dispose(); }

        internal static string NaSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"convert\s*\(\s*nvarchar\s*\(\s*10\s*\)\s*,\s*convert\s*\(\s*datetime\s*,\s*([\w.]+)\s*\)\s*,\s*102\s*\)",
                                "strftime('%Y.%m.%d', $1)", RegexOptions.IgnoreCase);
            Match porzadek = Regex.Match(sql, @"\bUNION\b.*\bORDER\s+BY\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (porzadek.Success)
                foreach (string pole in porzadek.Groups[1].Value.Split(','))
                {
                    string nazwa = pole.Trim().Split(' ')[0];
                    sql = new Regex(@"\b\w+\." + Regex.Escape(nazwa) + @"(?=\s*,)").Replace(sql, "$0 AS " + nazwa, 1);
                }
            // A '+' beside a string literal joins strings.
            return Regex.Replace(sql, @"('(?:[^']|'')*')(\s*\+)?|\+(?=\s*')",
                                 m => m.Groups[1].Success ? (m.Groups[2].Success ? m.Groups[1].Value + " ||" : m.Value) : "||");
        }
    }

    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteDataReader rd;

        internal OleDbDataReader(SqliteDataReader reader) { rd = reader; }

        public override int Depth { get { return rd.Depth; } }
        public override int FieldCount { get { return rd.FieldCount; } }
        public override bool HasRows { get { return rd.HasRows; } }
        public override bool IsClosed { get { return rd.IsClosed; } }
        public override int RecordsAffected { get { return rd.RecordsAffected; } }
        public override object this[int ordinal] { get { return rd[ordinal]; } }
        public override object this[string name] { get { return rd[name]; } }
        public override bool GetBoolean(int ordinal) { return rd.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return rd.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return rd.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return rd.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return rd.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return rd.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return rd.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return rd.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return rd.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return ((IEnumerable)rd).GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return rd.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return rd.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return rd.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return rd.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return rd.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return rd.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return rd.GetName(ordinal); }
        public override int GetOrdinal(string name) { return rd.GetOrdinal(name); }
        public override string GetString(int ordinal) { return rd.GetString(ordinal); }
        public override object GetValue(int ordinal) { return rd.GetValue(ordinal); }
        public override int GetValues(object[] values) { return rd.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return rd.IsDBNull(ordinal); }
        public override bool NextResult() { return rd.NextResult(); }
        public override bool Read() { return rd.Read(); }
        public override DataTable GetSchemaTable()
        {
            // SQLite gives an expression column no declared type, and Mono.Data.Sqlite types it by the
            // first row's value (Int64 for a whole amount), which DataTable.Load then forces on every row;
            // such a column is typed object, so that each row keeps the value that SQLite gives
            DataTable schemat = rd.GetSchemaTable();
            foreach (DataRow kolumna in schemat.Rows)
                if (kolumna["DataTypeName"].ToString().Length == 0)
                    kolumna["DataType"] = typeof(object);
            return schemat;
        }
        public override void Close() { rd.Close(); }
    }
}
