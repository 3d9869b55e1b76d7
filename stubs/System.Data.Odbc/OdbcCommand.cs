// Stand-in for System.Data.Odbc.OdbcCommand, OdbcDataAdapter and OdbcCommandBuilder with the Microsoft Access Driver
// (*.mdb): each holds the Jet stand-in's OleDb object of the same role and hands the call on to it.
namespace System.Data.Odbc
{
    public sealed class OdbcCommand
    {
        internal readonly OleDbCommand Inner;

        public OdbcCommand(string cmdText, OdbcConnection connection)
        {
            Inner = new OleDbCommand(cmdText, connection.Inner);
        }

        public OdbcCommand(string cmdText, OdbcConnection connection, OdbcTransaction transaction)
        {
            Inner = new OleDbCommand(cmdText, connection.Inner, transaction.Inner);
        }
    }

    public sealed class OdbcDataAdapter
    {
        internal readonly OleDbDataAdapter Inner = new OleDbDataAdapter();
        private OdbcCommand selectCommand;

        public OdbcCommand SelectCommand
        {
            get { return selectCommand; }
            set { selectCommand = value; Inner.SelectCommand = value.Inner; }
        }

        public int Fill(DataSet dataSet)
        {
            return Inner.Fill(dataSet);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Inner.Fill(dataSet, srcTable);
        }

        public int Update(DataSet dataSet, string srcTable)
        {
            return Inner.Update(dataSet, srcTable);
        }
    }

    public sealed class OdbcCommandBuilder
    {
        private readonly OleDbCommandBuilder inner;

        public OdbcCommandBuilder(OdbcDataAdapter adapter)
        {
            // The builder writes the adapter's INSERT/UPDATE/DELETE from its select command, as the Jet one does.
            inner = new OleDbCommandBuilder(adapter.Inner);
        }
    }
}
