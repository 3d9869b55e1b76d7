// Stand-in for System.Data.Odbc.OdbcConnection and OdbcTransaction with the Microsoft Access Driver (*.mdb): the file
// named by DBQ in the ODBC connection string is opened through the Jet stand-in's OleDbConnection; Driver, UID and Pwd
// are not used.
using System.Data.Common;

namespace System.Data.Odbc
{
    public sealed class OdbcConnection
    {
        internal readonly OleDbConnection Inner;

        public OdbcConnection(string connectionString)
        {
            // ODBC rules: values may stand in {…}.
            DbConnectionStringBuilder odbc = new DbConnectionStringBuilder(true) { ConnectionString = connectionString };
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
            jet["Data Source"] = odbc["DBQ"];
            Inner = new OleDbConnection(jet.ConnectionString);
        }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public OdbcTransaction BeginTransaction()
        {
            return new OdbcTransaction(Inner.BeginTransaction());
        }
    }

    public sealed class OdbcTransaction
    {
        internal readonly OleDbTransaction Inner;

        internal OdbcTransaction(OleDbTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Rollback()
        {
            Inner.Rollback();
        }
    }
}
