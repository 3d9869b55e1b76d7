// Stand-in for System.Data.SqlServerCe.SqlCeDataAdapter and SqlCeCommandBuilder (SQL Server
// Compact): fill DataSets from, and write their changes back to, the SQLite database.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Filling and updating run through DbDataAdapter and DbCommandBuilder over SqlCeCommand.
    /// Unlike SQL Server Compact's adapter, RowUpdating carries the base RowUpdatingEventArgs
    /// rather than SqlCeRowUpdatingEventArgs, and no RowUpdated event is offered.
    /// </summary>
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter() { }

        public SqlCeDataAdapter(SqlCeCommand selectCommand) { SelectCommand = selectCommand; }

        public new SqlCeCommand SelectCommand
        {
            get { return (SqlCeCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public event EventHandler<RowUpdatingEventArgs> RowUpdating;

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            if (RowUpdating != null)
                RowUpdating(this, value);
        }
    }

    public sealed class SqlCeCommandBuilder : DbCommandBuilder
    {
        public SqlCeCommandBuilder()
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
        }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
            // The value's own type decides how SQLite stores it (SqlCeParameter.GetSqliteValue).
        }

        protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }

        protected override string GetParameterName(string parameterName) { return "@" + parameterName; }

        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }

        public override string QuoteIdentifier(string unquotedIdentifier)
        {
            return "[" + unquotedIdentifier.Replace("]", "]]") + "]";
        }

        public override string UnquoteIdentifier(string quotedIdentifier)
        {
            if (quotedIdentifier.StartsWith("[") && quotedIdentifier.EndsWith("]"))
                return quotedIdentifier.Substring(1, quotedIdentifier.Length - 2).Replace("]]", "]");
            return quotedIdentifier;
        }

        protected override DataTable GetSchemaTable(DbCommand sourceCommand)
        {
            using (IDataReader reader = sourceCommand.ExecuteReader(CommandBehavior.KeyInfo | CommandBehavior.SchemaOnly))
            {
                DataTable schema = reader.GetSchemaTable();
                // With a primary key in the result, only the key identifies a row.
                bool hasKey = false;
                foreach (DataRow row in schema.Rows)
                    if (row[SchemaTableColumn.IsKey] is bool && (bool)row[SchemaTableColumn.IsKey])
                        hasKey = true;
                if (hasKey)
                    foreach (DataRow row in schema.Rows)
                        if (!(row[SchemaTableColumn.IsKey] is bool && (bool)row[SchemaTableColumn.IsKey]))
                            row[SchemaTableColumn.IsUnique] = false;
                return schema;
            }
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            if (adapter == base.DataAdapter)
                ((SqlCeDataAdapter)adapter).RowUpdating -= RowUpdatingHandler;
            else
                ((SqlCeDataAdapter)adapter).RowUpdating += RowUpdatingHandler;
        }

        private void RowUpdatingHandler(object sender, RowUpdatingEventArgs e)
        {
            base.RowUpdatingHandler(e);
        }
    }
}
