// Stand-in selection for System.Data.Odbc (Access driver): System.Data.dll holds the same type names, so projects that
// reference JetOdbc (Aliases="JetOdbc") compile this file; these aliases win over "using System.Data.Odbc;".
extern alias JetOdbc;
global using OdbcCommand = JetOdbc::System.Data.Odbc.OdbcCommand;
global using OdbcCommandBuilder = JetOdbc::System.Data.Odbc.OdbcCommandBuilder;
global using OdbcConnection = JetOdbc::System.Data.Odbc.OdbcConnection;
global using OdbcDataAdapter = JetOdbc::System.Data.Odbc.OdbcDataAdapter;
global using OdbcTransaction = JetOdbc::System.Data.Odbc.OdbcTransaction;
