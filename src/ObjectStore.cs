/*
 * Base for stores that open one database connection in the constructor and keep a command bound to
 * it, with abstract create and truncate operations for their table.
 */
using System.Data.OleDb;
namespace Agent.DL
{
    public abstract class ObjectStore
    {
        protected OleDbCommand cmdInsert;
        public ObjectStore(string connectionString, string dbfExportFolder)
        {
            OleDbConnection connection = new OleDbConnection(connectionString);
            connection.Open();
            cmdInsert = new OleDbCommand(string.Empty, connection);
        }
        public abstract DLResponse CreateTable();
        public abstract DLResponse TruncateTable();
    }
    public class DLResponse
    {
    }
}
