// Stand-in for System.Data.OleDb.OleDbConnection (Jet 4.0 provider): the "Data Source" of the OLE DB
// connection string is opened as a SQLite file through Mono.Data.Sqlite; Provider and the Jet password are not used.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        static OleDbConnection()
        {
            JetSql.RegisterFunctions();
        }

        private string connectionString = string.Empty;

        internal SqliteConnection Inner;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public override string Database
        {
            get { return string.Empty; }
        }

        public override string DataSource
        {
            get { return Convert.ToString(new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"]); }
        }

        public override string ServerVersion
        {
            // Unlike the real provider, which throws InvalidOperationException on a closed
            // connection, this stub dereferences Inner even when it is null.
            get { return Inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("连接已打开。");
            Inner = SqliteStandIn.SharedConnections.Open(DataSource, () =>
            {
                // Jet does not create a missing .mdb, so neither does SQLite here (FailIfMissing).
                var builder = new SqliteConnectionStringBuilder { DataSource = DataSource, FailIfMissing = true };
                var inner = new SqliteConnection(builder.ConnectionString);
                inner.Open();
                return inner;
            });
        }

        public override void Close()
        {
            if (Inner == null)
                return;
            SqliteStandIn.SharedConnections.Close(Inner);
            Inner = null;
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public new OleDbTransaction BeginTransaction()
        {
            return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        /// <summary>
        /// The isolationLevel argument is ignored here, although the real provider honours it.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new OleDbTransaction(this, SqliteStandIn.SharedConnections.Begin(Inner, DataSource));
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand { Connection = this };
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
