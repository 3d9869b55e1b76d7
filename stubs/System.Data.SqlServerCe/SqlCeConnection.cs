// Stand-in for System.Data.SqlServerCe.SqlCeConnection (SQL Server Compact): opens the database
// file that "Data Source" names as a SQLite database through Mono.Data.Sqlite.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Unlike SQL Server Compact, the file that Data Source names is opened as a SQLite database.
    /// The open SQLite connection comes from SqliteStandIn.SharedConnections and is kept in Inner,
    /// where commands, readers and transactions find it. Close hands it back and clears Inner.
    /// </summary>
    public sealed class SqlCeConnection : DbConnection
    {
        private string connectionString = string.Empty;
        internal SqliteConnection Inner;

        static SqlCeConnection()
        {
            SqlCeFunctions.Register();
        }

        public SqlCeConnection() { }

        public SqlCeConnection(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? string.Empty; }
        }

        public override string Database { get { return string.Empty; } }

        public override string DataSource { get { return GetFilePath(connectionString); } }

        /// <summary>
        /// Gives the SQLite library's version rather than a SQL Server Compact engine version.
        /// </summary>
        public override string ServerVersion { get { return SqliteConnection.SQLiteVersion; } }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        /// <summary>
        /// Path of the database file: "Data Source" with |DataDirectory| replaced by the AppDomain's
        /// DataDirectory (or the program folder). Password/Encrypt and the other keys are not used.
        /// </summary>
        internal static string GetFilePath(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            object source;
            if (!builder.TryGetValue("Data Source", out source) && !builder.TryGetValue("DataSource", out source))
                throw new ArgumentException("The connection string has no Data Source.");
            string path = Convert.ToString(source);
            if (path.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
            {
                string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
                if (string.IsNullOrEmpty(dir))
                    dir = AppDomain.CurrentDomain.BaseDirectory;
                path = Path.Combine(dir, path.Substring("|DataDirectory|".Length).TrimStart('\\', '/'));
            }
            if (Path.DirectorySeparatorChar != '\\')
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            return path;
        }

        internal static SqliteConnection CreateInner(string path)
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = path;
            return new SqliteConnection(builder.ConnectionString);
        }

        public override void Open()
        {
            if (Inner != null && Inner.State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            string path = GetFilePath(connectionString);
            if (!File.Exists(path))
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]");
            Inner = SqliteStandIn.SharedConnections.Open(path, () =>
            {
                SqliteConnection inner = CreateInner(path);
                try
                {
                    inner.Open();
                    // SQLite reads the file header only at the first statement; a file that is no
                    // database fails here, as SQL Server Compact fails on opening it.
                    using (SqliteCommand check = inner.CreateCommand())
                    {
                        check.CommandText = "PRAGMA schema_version";
                        check.ExecuteScalar();
                    }
                }
                catch (SqliteException ex)
                {
                    inner.Dispose();
                    throw SqlCeException.From(ex, null);
                }
                return inner;
            });
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (Inner != null)
            {
                SqliteStandIn.SharedConnections.Close(Inner);
                Inner = null;
                OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("BeginTransaction requires an open connection.");
            // isolationLevel is not passed on, so every level asked for gives the same kind of
            // transaction, while SQL Server Compact applies ReadCommitted, RepeatableRead or
            // Serializable.
            return new SqlCeTransaction(this, SqliteStandIn.SharedConnections.Begin(Inner, GetFilePath(connectionString)));
        }

        public new SqlCeTransaction BeginTransaction()
        {
            return (SqlCeTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        protected override DbCommand CreateDbCommand()
        {
            SqlCeCommand command = new SqlCeCommand();
            command.Connection = this;
            return command;
        }

        public new SqlCeCommand CreateCommand()
        {
            return (SqlCeCommand)CreateDbCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
