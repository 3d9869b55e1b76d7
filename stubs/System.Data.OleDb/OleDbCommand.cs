// Stand-in for System.Data.OleDb.OleDbCommand (Jet 4.0 provider): runs the command on SQLite after JetSql has
// turned the Access SQL into SQLite's; parameters are bound by position to the "?" marks.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
            : this(cmdText)
        {
            Connection = connection;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
            : this(cmdText, connection)
        {
            Transaction = transaction;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbTransaction Transaction { get; set; }

        public new OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (OleDbTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        /// <summary>
        /// Empty in this stub. The real OleDbCommand tries to cancel a running command, but this
        /// one does nothing.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Empty in this stub. The real provider prepares the command on the data source, but
        /// nothing is prepared here.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateSqliteCommand())
                return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            // Read through OleDbDataReader so that the value has the type Jet gives (COUNT(*) is Int32).
            using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
                return reader.Read() ? reader.GetValue(0) : null;
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return (OleDbDataReader)ExecuteDbDataReader(behavior);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand command = CreateSqliteCommand();
            return new OleDbDataReader(command.ExecuteReader(behavior), command);
        }

        /// <summary>
        /// CommandType is ignored here, so every command runs as text. The real provider also
        /// refuses to run a command whose Transaction is unset while its connection has a pending
        /// transaction; this stub makes no such check.
        /// </summary>
        private SqliteCommand CreateSqliteCommand()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader 要求已打开且可用的连接。");
            SqliteCommand command = Connection.Inner.CreateCommand();
            command.CommandText = JetSql.Translate(CommandText);
            command.CommandTimeout = CommandTimeout;
            if (Transaction != null)
                command.Transaction = Transaction.Inner;
            foreach (OleDbParameter parameter in parameters)
                command.Parameters.Add(new SqliteParameter { Value = parameter.BindValue() });
            return command;
        }
    }
}
