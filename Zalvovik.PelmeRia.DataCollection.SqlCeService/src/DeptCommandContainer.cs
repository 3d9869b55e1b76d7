/*
 * Builds the three prepared SQL commands that the ImportDataCommandContainer base class asks for
 * on the M_DEPARTMENT table: an insert, an update matched on ID and a delete matched on ID. Each
 * method creates its command through the shared Database helper. It binds the command to the
 * connection and transaction given to the constructor, declares string parameters without values,
 * and calls Prepare. The caller must fill in every parameter value before each execution.
 */
using System;

using System.Data;
using System.Data.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
	//DeptCommandContainer
	internal class DeptCommandContainer : ImportDataCommandContainer
	{
		/// <summary>
		/// CommandUtility
		/// </summary>
		public DeptCommandContainer( Database db, DbConnection conn, DbTransaction trans )
			: base( db, conn, trans )
		{
		}
		
		/// <summary>
		/// Insert to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitInsertCommonCommand()
		{
			// Each @ placeholder must match a name passed to AddParameter below. To add a column,
			// change the column list, the VALUES list and the parameter list together, and make
			// the same change in the update command.
			string commandText = @"
INSERT INTO M_DEPARTMENT(
ID,
CORP_BELONG,
DEPT_BELONG,
CUSTOM_ID,
NAME,
DEPT_TYPE,
DEPT_KIND,
STATUS
) 
VALUES(
@ID
,@CORP_BELONG
,@DEPT_BELONG
,@CUSTOM_ID
,@NAME
,@DEPT_TYPE
,@DEPT_KIND
,@STATUS
);";
			//init command
			DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			// Connection and transaction are set before Prepare, so the statement is prepared on
			// the caller's connection and runs inside the caller's transaction, committing or
			// rolling back with the rest of the work on it.
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "ID", DbType.String );
			// All eight parameters are declared as DbType.String, so callers supply every value as
			// text.
			DB.AddParameter( comm, "CORP_BELONG", DbType.String );
			DB.AddParameter( comm, "DEPT_BELONG", DbType.String );
			DB.AddParameter( comm, "CUSTOM_ID", DbType.String );
			DB.AddParameter( comm, "NAME", DbType.String );
			DB.AddParameter( comm, "DEPT_TYPE", DbType.String );
			DB.AddParameter( comm, "DEPT_KIND", DbType.String );
			DB.AddParameter( comm, "STATUS", DbType.String );

			//Prepare
			comm.Prepare();
			// The command leaves here with eight named parameters and no values; each one must be
			// assigned before the command is executed.
			return comm;
		}
		
		/// <summary>
		/// Update to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitUpdateCommonCommand()
		{
			// ID appears only in the WHERE clause, so this update never changes a row's key. The
			// 1=1 term is always true, which leaves ID = @ID as the only filter; an ID with no
			// matching row updates zero rows.
			string commandText = @"
UPDATE M_DEPARTMENT SET 
CORP_BELONG = @CORP_BELONG,
DEPT_BELONG = @DEPT_BELONG,
CUSTOM_ID = @CUSTOM_ID,
NAME = @NAME,
DEPT_TYPE = @DEPT_TYPE,
DEPT_KIND = @DEPT_KIND,
STATUS = @STATUS
 WHERE 1=1  AND ID = @ID 
";
			//init command
			DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "ID", DbType.String );
			// ID is declared first even though it is used last in the statement text.
			DB.AddParameter( comm, "CORP_BELONG", DbType.String );
			DB.AddParameter( comm, "DEPT_BELONG", DbType.String );
			DB.AddParameter( comm, "CUSTOM_ID", DbType.String );
			DB.AddParameter( comm, "NAME", DbType.String );
			DB.AddParameter( comm, "DEPT_TYPE", DbType.String );
			DB.AddParameter( comm, "DEPT_KIND", DbType.String );
			DB.AddParameter( comm, "STATUS", DbType.String );

			//Prepare
			comm.Prepare();
			return comm;
		}	
		
		/// <summary>
		/// Delete to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitDeleteCommonCommand()
		{
			// Only the key is needed, so every row whose ID equals @ID is removed.
			string commandText = @"DELETE FROM M_DEPARTMENT 
 WHERE 1=1  AND ID = @ID 
";
			//init command
			DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			// Bound to the same connection and transaction as the insert and update, so a delete
			// can be rolled back together with them.
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "ID", DbType.String );

			//Prepare
			comm.Prepare();
			// Only ID needs a value before this command runs.
			return comm;
		}
	}
}
