// Stand-in selection for System.Data.OleDb (Jet): System.Data.dll holds the same type names, so projects that
// reference JetOleDb (Aliases="JetOleDb") compile this file; these aliases win over "using System.Data.OleDb;".
extern alias JetOleDb;
global using OleDbCommand = JetOleDb::System.Data.OleDb.OleDbCommand;
global using OleDbCommandBuilder = JetOleDb::System.Data.OleDb.OleDbCommandBuilder;
global using OleDbConnection = JetOleDb::System.Data.OleDb.OleDbConnection;
global using OleDbDataAdapter = JetOleDb::System.Data.OleDb.OleDbDataAdapter;
global using OleDbDataReader = JetOleDb::System.Data.OleDb.OleDbDataReader;
global using OleDbParameter = JetOleDb::System.Data.OleDb.OleDbParameter;
global using OleDbTransaction = JetOleDb::System.Data.OleDb.OleDbTransaction;
global using OleDbType = JetOleDb::System.Data.OleDb.OleDbType;
