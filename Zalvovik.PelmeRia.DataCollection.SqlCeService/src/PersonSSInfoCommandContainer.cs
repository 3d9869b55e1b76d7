/*
 * Builds the prepared insert, update and delete commands for M_PSNSSINFO, whose rows are
 * identified by the pair PSNSN and SSTYPE rather than by PSNSN alone. Each override of
 * ImportDataCommandContainer creates a text command through the Database helper. It binds the
 * command to the constructor's connection and transaction, declares string parameters with no
 * values, and prepares it. The update and delete both filter on the two key columns, so callers
 * must set both before executing either one.
 */
using System;

using System.Data;
using System.Data.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
	//PersonSSInfoCommandContainer
	internal class PersonSSInfoCommandContainer : ImportDataCommandContainer
	{
		/// <summary>
		/// CommandUtility
		/// </summary>
		public PersonSSInfoCommandContainer( Database db, DbConnection conn, DbTransaction trans )
			: base( db, conn, trans )
		{
		}
		
		/// <summary>
		/// Insert to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitInsertCommonCommand()
		{
			// Column names in this table have no underscore, as in INPUTOPDATE and INPUTSSSTATE.
			// Placeholders and AddParameter names must keep this exact spelling.
			string commandText = @"
INSERT INTO M_PSNSSINFO(
PSNSN,
SSTYPE,
JOINDATE,
PSNSSSTATE,
INPUTOPDATE,
INPUTSSSTATE,
OPERATOR,
OPDATE
) 
VALUES(
@PSNSN
,@SSTYPE
,@JOINDATE
,@PSNSSSTATE
,@INPUTOPDATE
,@INPUTSSSTATE
,@OPERATOR
,@OPDATE
);";
			//init command
			DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			// The connection and transaction are set before Prepare, so the insert is prepared on,
			// and runs in, the caller's transaction.
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "PSNSN", DbType.String );
			DB.AddParameter( comm, "SSTYPE", DbType.String );
			// JOINDATE, INPUTOPDATE and OPDATE are declared as strings, so dates are passed as
			// text.
			DB.AddParameter( comm, "JOINDATE", DbType.String );
			DB.AddParameter( comm, "PSNSSSTATE", DbType.String );
			DB.AddParameter( comm, "INPUTOPDATE", DbType.String );
			DB.AddParameter( comm, "INPUTSSSTATE", DbType.String );
			DB.AddParameter( comm, "OPERATOR", DbType.String );
			DB.AddParameter( comm, "OPDATE", DbType.String );

			//Prepare
			comm.Prepare();
			// The command carries eight value-less parameters.
			return comm;
		}
		
		/// <summary>
		/// Update to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitUpdateCommonCommand()
		{
			// PSNSN and SSTYPE appear only in the WHERE clause, so the update never moves a row to
			// another person or type. Given PSNSN P and SSTYPE T, only rows matching both P and T
			// change. Rows for P with any other SSTYPE are left alone.
			string commandText = @"
UPDATE M_PSNSSINFO SET 
JOINDATE = @JOINDATE,
PSNSSSTATE = @PSNSSSTATE,
INPUTOPDATE = @INPUTOPDATE,
INPUTSSSTATE = @INPUTSSSTATE,
OPERATOR = @OPERATOR,
OPDATE = @OPDATE
 WHERE 1=1  AND PSNSN = @PSNSN  AND SSTYPE = @SSTYPE 
";
			//init command
			DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			// The update shares the insert's connection and transaction.
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "PSNSN", DbType.String );
			// SSTYPE is declared here because it is part of the filter, even though it is not in
			// the SET list.
			DB.AddParameter( comm, "SSTYPE", DbType.String );
			DB.AddParameter( comm, "JOINDATE", DbType.String );
			DB.AddParameter( comm, "PSNSSSTATE", DbType.String );
			DB.AddParameter( comm, "INPUTOPDATE", DbType.String );
			DB.AddParameter( comm, "INPUTSSSTATE", DbType.String );
			DB.AddParameter( comm, "OPERATOR", DbType.String );
			DB.AddParameter( comm, "OPDATE", DbType.String );

			//Prepare
			comm.Prepare();
			// All eight parameters, both key columns included, need values before each execution.
			return comm;
		}	
		
		/// <summary>
		/// Delete to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitDeleteCommonCommand()
		{
			// Both key columns are required; the same PSNSN with a different SSTYPE is not
			// deleted.
			string commandText = @"DELETE FROM M_PSNSSINFO 
 WHERE 1=1  AND PSNSN = @PSNSN  AND SSTYPE = @SSTYPE 
";
			//init command
			DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "PSNSN", DbType.String );
			// Leaving SSTYPE without a value would not fall back to matching on PSNSN alone,
			// because the statement still compares SSTYPE.
			DB.AddParameter( comm, "SSTYPE", DbType.String );

			//Prepare
			comm.Prepare();
			return comm;
		}
	}
}
