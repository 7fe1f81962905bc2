// Stand-in for the Access engine's OLE DB provider (Microsoft.ACE.OLEDB.12.0), which runs only on
// Windows. It holds just the members Program.cs calls and hands each on to Mono.Data.Sqlite, on the
// SQLite file that Data Source names. The csproj compiles it only where the OS is not Windows.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string Provider
        {
            get { return (string)this["Provider"]; }
            set { this["Provider"] = value; }
        }

        public string DataSource
        {
            get { return (string)this["Data Source"]; }
            set { this["Data Source"] = value; }
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite = new SqliteConnection();
        private string connectionString;

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                OleDbConnectionStringBuilder sb = new OleDbConnectionStringBuilder();
                sb.ConnectionString = value;
                // As with Access, a missing database file is an error, not a new empty database.
                SqliteConnectionStringBuilder lite = new SqliteConnectionStringBuilder();
                lite.DataSource = sb.DataSource;
                lite.FailIfMissing = true;
                sqlite.ConnectionString = lite.ConnectionString;
            }
        }

        public void Open() { sqlite.Open(); }
        public void Close() { sqlite.Close(); }
        public void Dispose() { sqlite.Dispose(); }
    }

    public class OleDbCommand
    {
        internal SqliteCommand sqlite;

        internal OleDbCommand(SqliteCommand command) { sqlite = command; }
        public OleDbCommand(string cmdText, OleDbConnection connection) : this(new SqliteCommand(cmdText, connection.sqlite)) { }
    }

    public class OleDbDataAdapter
    {
        internal SqliteDataAdapter sqlite;
        private OleDbCommand updateCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand) { sqlite = new SqliteDataAdapter(selectCommand.sqlite); }

        public MissingSchemaAction MissingSchemaAction
        {
            get { return sqlite.MissingSchemaAction; }
            set { sqlite.MissingSchemaAction = value; }
        }

        public OleDbCommand UpdateCommand
        {
            get { return updateCommand; }
            set { updateCommand = value; sqlite.UpdateCommand = value.sqlite; }
        }

        public int Fill(DataSet dataSet, string srcTable) { return sqlite.Fill(dataSet, srcTable); }
        public int Update(DataTable dataTable) { return sqlite.Update(dataTable); }
    }

    public class OleDbCommandBuilder
    {
        private SqliteCommandBuilder sqlite;

        // Like the real builder, it joins the adapter and gives it the INSERT for added rows.
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { sqlite = new SqliteCommandBuilder(adapter.sqlite); }

        public OleDbCommand GetUpdateCommand() { return new OleDbCommand(sqlite.GetUpdateCommand()); }
    }
}
