// Stand-in for System.Data.OleDb.OleDbDataAdapter and OleDbCommandBuilder (Jet 4.0 provider): the framework's
// DbDataAdapter/DbCommandBuilder over the stand-in commands; generated statements use "?" marks as Jet does.
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public event EventHandler<RowUpdatingEventArgs> RowUpdating;

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            RowUpdating?.Invoke(this, value);
        }
    }

    public sealed class OleDbCommandBuilder : DbCommandBuilder
    {
        public OleDbCommandBuilder()
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
        }

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
            : this()
        {
            DataAdapter = adapter;
        }

        /// <summary>
        /// Empty in this stub. The real OleDbCommandBuilder sets each generated parameter's type
        /// from the schema, but here the parameters stay untyped, so BindValue passes their values
        /// on as given.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
            // The value keeps the type of its DataColumn.
        }

        protected override string GetParameterName(int parameterOrdinal)
        {
            return "p" + parameterOrdinal;
        }

        protected override string GetParameterName(string parameterName)
        {
            return parameterName;
        }

        protected override string GetParameterPlaceholder(int parameterOrdinal)
        {
            return "?";
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            OleDbDataAdapter oleDbAdapter = (OleDbDataAdapter)adapter;
            if (adapter == DataAdapter)
                oleDbAdapter.RowUpdating -= OnRowUpdating;
            else
                oleDbAdapter.RowUpdating += OnRowUpdating;
        }

        private void OnRowUpdating(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }
    }
}
