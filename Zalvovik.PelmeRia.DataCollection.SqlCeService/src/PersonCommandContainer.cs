/*
 * Builds the prepared insert, update and delete commands for the M_PERSON_COMMON table, which the
 * ImportDataCommandContainer base class requests through its three overrides. PSNSN is the key:
 * the insert writes it, while the update and delete use it only to choose rows. Every command is
 * tied to the connection and transaction passed to the constructor. It gets one DbType.String
 * parameter per placeholder, with no value, and is prepared before it is returned. As a result,
 * callers set values and execute the same command many times within one transaction.
 */
using System;

using System.Data;
using System.Data.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
	//PersonCommandContainer
	internal class PersonCommandContainer : ImportDataCommandContainer
	{
		/// <summary>
		/// CommandUtility
		/// </summary>
		public PersonCommandContainer( Database db, DbConnection conn, DbTransaction trans )
			: base( db, conn, trans )
		{
		}
		
		/// <summary>
		/// Insert to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitInsertCommonCommand()
		{
			// The insert lists nineteen columns, and its VALUES list follows the same order.
			// Adding or removing a column means editing this text, the parameter list below, and
			// the SET list and parameters of the update command.
			string commandText = @"
INSERT INTO M_PERSON_COMMON(
PSNSN,
DEPT_ID,
IDCARD,
NAME,
SEX,
BIRTH,
NATION,
FEEPSNTYPE,
COUNTRY,
OPERATOR,
OPDATE,
EXP_STATUS,
EXP_BATCH_NO,
EXP_DATE,
INPUT_OPERATOR,
INPUT_OPDATE,
STATUS,
CARDTYPE,
CARDNO
) 
VALUES(
@PSNSN
,@DEPT_ID
,@IDCARD
,@NAME
,@SEX
,@BIRTH
,@NATION
,@FEEPSNTYPE
,@COUNTRY
,@OPERATOR
,@OPDATE
,@EXP_STATUS
,@EXP_BATCH_NO
,@EXP_DATE
,@INPUT_OPERATOR
,@INPUT_OPDATE
,@STATUS
,@CARDTYPE
,@CARDNO
);";
			//init command

			DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			// Setting the connection and transaction before Prepare makes the statement run inside
			// the caller's transaction, so a failed import can be rolled back as one unit.
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "PSNSN", DbType.String );
			DB.AddParameter( comm, "DEPT_ID", DbType.String );
			DB.AddParameter( comm, "IDCARD", DbType.String );
			DB.AddParameter( comm, "NAME", DbType.String );
			DB.AddParameter( comm, "SEX", DbType.String );
			// BIRTH is declared as a string, as are OPDATE, EXP_DATE and INPUT_OPDATE below, so
			// date values are passed as text rather than as DateTime.
			DB.AddParameter( comm, "BIRTH", DbType.String );
			DB.AddParameter( comm, "NATION", DbType.String );
			DB.AddParameter( comm, "FEEPSNTYPE", DbType.String );
			DB.AddParameter( comm, "COUNTRY", DbType.String );
			DB.AddParameter( comm, "OPERATOR", DbType.String );
			DB.AddParameter( comm, "OPDATE", DbType.String );
			DB.AddParameter( comm, "EXP_STATUS", DbType.String );
			DB.AddParameter( comm, "EXP_BATCH_NO", DbType.String );
			DB.AddParameter( comm, "EXP_DATE", DbType.String );
			DB.AddParameter( comm, "INPUT_OPERATOR", DbType.String );
			DB.AddParameter( comm, "INPUT_OPDATE", DbType.String );
			DB.AddParameter( comm, "STATUS", DbType.String );
			DB.AddParameter( comm, "CARDTYPE", DbType.String );
			// CARDNO is the nineteenth parameter, one for each column in the insert.
			DB.AddParameter( comm, "CARDNO", DbType.String );

			//Prepare
			comm.Prepare();
			// None of the nineteen parameters has a value yet; each must be assigned before every
			// execution.
			return comm;
		}
		
		/// <summary>
		/// Update to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitUpdateCommonCommand()
		{
			// PSNSN appears only in the WHERE clause, so the update rewrites the other eighteen
			// columns but never the key. With 1=1 always true, PSNSN = @PSNSN is the only filter,
			// and a PSNSN with no matching row updates nothing.
			string commandText = @"
UPDATE M_PERSON_COMMON SET 
DEPT_ID = @DEPT_ID,
IDCARD = @IDCARD,
NAME = @NAME,
SEX = @SEX,
BIRTH = @BIRTH,
NATION = @NATION,
FEEPSNTYPE = @FEEPSNTYPE,
COUNTRY = @COUNTRY,
OPERATOR = @OPERATOR,
OPDATE = @OPDATE,
EXP_STATUS = @EXP_STATUS,
EXP_BATCH_NO = @EXP_BATCH_NO,
EXP_DATE = @EXP_DATE,
INPUT_OPERATOR = @INPUT_OPERATOR,
INPUT_OPDATE = @INPUT_OPDATE,
STATUS = @STATUS,
CARDTYPE = @CARDTYPE,
CARDNO = @CARDNO
 WHERE 1=1  AND PSNSN = @PSNSN 
";
			//init command
			DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			// Bound to the same connection and transaction as the insert, so updates commit or
			// roll back together with inserts.
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "PSNSN", DbType.String );
			DB.AddParameter( comm, "DEPT_ID", DbType.String );
			DB.AddParameter( comm, "IDCARD", DbType.String );
			DB.AddParameter( comm, "NAME", DbType.String );
			DB.AddParameter( comm, "SEX", DbType.String );
			DB.AddParameter( comm, "BIRTH", DbType.String );
			DB.AddParameter( comm, "NATION", DbType.String );
			DB.AddParameter( comm, "FEEPSNTYPE", DbType.String );
			DB.AddParameter( comm, "COUNTRY", DbType.String );
			DB.AddParameter( comm, "OPERATOR", DbType.String );
			DB.AddParameter( comm, "OPDATE", DbType.String );
			DB.AddParameter( comm, "EXP_STATUS", DbType.String );
			DB.AddParameter( comm, "EXP_BATCH_NO", DbType.String );
			DB.AddParameter( comm, "EXP_DATE", DbType.String );
			DB.AddParameter( comm, "INPUT_OPERATOR", DbType.String );
			DB.AddParameter( comm, "INPUT_OPDATE", DbType.String );
			DB.AddParameter( comm, "STATUS", DbType.String );
			DB.AddParameter( comm, "CARDTYPE", DbType.String );
			// The update command also takes nineteen parameters, the same set as the insert.
			DB.AddParameter( comm, "CARDNO", DbType.String );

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
			// Removes every row whose PSNSN equals @PSNSN; no other column is checked.
			string commandText = @"DELETE FROM M_PERSON_COMMON 
 WHERE 1=1  AND PSNSN = @PSNSN 
";
			//init command
			DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "PSNSN", DbType.String );

			//Prepare
			comm.Prepare();
			// Only PSNSN needs a value before this command runs.
			return comm;
		}
	}
}
