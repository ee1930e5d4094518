// Stand-in for System.Data.OleDb.OleDbConnection (Mono has no OLE DB): opens the Data Source file with SQLite.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbConnection
    {
        private readonly string dataSource;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            dataSource = (string)builder["Data Source"];
        }

        internal SqliteConnection Connection { get; private set; }

        public ConnectionState State
        {
            get { return Connection == null ? ConnectionState.Closed : Connection.State; }
        }

        /// <summary>
        /// A missing database file is created from the schema beside it (same name, extension .sql).
        /// </summary>
        public void Open()
        {
            bool create = !File.Exists(dataSource);
            Connection = new SqliteConnection("Data Source=" + dataSource + ";Version=3");
            Connection.Open();
            if (create)
            {
                using (SqliteCommand command = new SqliteCommand(File.ReadAllText(Path.ChangeExtension(dataSource, ".sql")), Connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        public void Close()
        {
            if (Connection != null)
            {
                Connection.Dispose();
                Connection = null;
            }
        }
    }
}
