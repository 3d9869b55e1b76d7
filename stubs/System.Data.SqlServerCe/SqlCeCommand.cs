// Stand-in for System.Data.SqlServerCe.SqlCeCommand (SQL Server Compact): the command text is
// turned from SQL Server Compact's dialect into SQLite's (SqlCeDialect) and run by Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Unlike SQL Server Compact's command, which runs on its own engine, every execution here
    /// builds a new SQLite command in CreateInner. That command carries the text rewritten by
    /// SqlCeDialect, the parameters and the transaction, and any SqliteException it raises is
    /// rethrown as SqlCeException.
    /// </summary>
    public sealed class SqlCeCommand : DbCommand, ICloneable
    {
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText) { CommandText = commandText; }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText { get; set; } = string.Empty;
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.None;

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlCeConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (SqlCeTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public new SqlCeParameterCollection Parameters { get { return parameters; } }

        public override void Cancel() { }

        public override void Prepare() { }

        protected override DbParameter CreateDbParameter() { return new SqlCeParameter(); }

        public object Clone()
        {
            SqlCeCommand clone = new SqlCeCommand(CommandText, connection);
            clone.CommandType = CommandType;
            clone.transaction = transaction;
            foreach (SqlCeParameter parameter in parameters)
                clone.parameters.Add(parameter.Clone());
            return clone;
        }

        /// <summary>The SQLite command for this command's text, parameters and transaction.</summary>
        private SqliteCommand CreateInner()
        {
            if (connection == null || connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
            // Only CommandType.Text runs here, while SQL Server Compact also runs
            // CommandType.TableDirect, which opens a table by name.
            if (CommandType != CommandType.Text)
                throw new NotSupportedException("SQL Server Compact runs only text commands.");
            SqliteCommand inner = connection.Inner.CreateCommand();
            inner.CommandText = SqlCeDialect.Translate(CommandText, connection.Inner);
            if (transaction != null && transaction.Inner.Connection != null)
                inner.Transaction = transaction.Inner;
            foreach (SqlCeParameter parameter in parameters)
            {
                string name = parameter.ParameterName;
                if (name.Length > 0 && name[0] != '@')
                    name = "@" + name;
                SqliteParameter p = new SqliteParameter(name);
                p.Value = parameter.GetSqliteValue();
                inner.Parameters.Add(p);
            }
            return inner;
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand inner = CreateInner())
            {
                try { return inner.ExecuteNonQuery(); }
                catch (SqliteException ex) { throw SqlCeException.From(ex, inner.CommandText); }
            }
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand inner = CreateInner())
            {
                try
                {
                    using (SqliteDataReader reader = inner.ExecuteReader())
                    {
                        if (reader.FieldCount == 0 || !reader.Read())
                            return null;
                        object value = reader.GetValue(0);
                        // COUNT(*) and other whole-number expressions are int in SQL Server Compact
                        if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue && reader.GetDataTypeName(0) == string.Empty)
                            return (int)(long)value;
                        return value;
                    }
                }
                catch (SqliteException ex) { throw SqlCeException.From(ex, inner.CommandText); }
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand inner = CreateInner();
            try
            {
                DbDataReader reader = inner.ExecuteReader(behavior & ~CommandBehavior.CloseConnection);
                return new SqlCeDataReader(reader, inner, (behavior & CommandBehavior.CloseConnection) != 0 ? connection : null);
            }
            catch (SqliteException ex)
            {
                inner.Dispose();
                throw SqlCeException.From(ex, inner.CommandText);
            }
        }

        public new SqlCeDataReader ExecuteReader()
        {
            return (SqlCeDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            return (SqlCeDataReader)ExecuteDbDataReader(behavior);
        }
    }
}
