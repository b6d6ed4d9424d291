// Stand-in for the Windows-only System.Data.OleDb members that src/ calls, handing the SQL to SQLite.
using Microsoft.Data.Sqlite;
namespace System.Data.OleDb
{
    public class OleDbConnection(string connectionString) : SqliteConnection(connectionString) { }

    public class OleDbCommand(string commandText, OleDbConnection connection) : SqliteCommand(commandText, connection)
    {
        // OLE DB binds each ? by position, in the order the parameters were added.
        public new string CommandText
        {
            set
            {
                string[] parts = value.Split('?');
                base.CommandText = parts[0];
                for (int i = 1; i < parts.Length; i++) base.CommandText += "?" + i + parts[i];
            }
        }

        public new OleDbDataReader ExecuteReader()
        {
            for (int i = 0; i < Parameters.Count; i++) Parameters[i].ParameterName = "?" + (i + 1);
            return new OleDbDataReader(base.ExecuteReader());
        }
    }

    public class OleDbDataReader(SqliteDataReader reader) : IDisposable
    {
        public bool Read() => reader.Read();
        public bool IsDBNull(int i) => reader.IsDBNull(i);
        public int GetInt32(int i) => reader.GetInt32(i);
        public string GetString(int i) => reader.GetString(i);
        public void Close() => reader.Close();
        public void Dispose() => reader.Dispose();
    }
}
