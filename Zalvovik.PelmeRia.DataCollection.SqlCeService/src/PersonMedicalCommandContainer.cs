/*
 * Builds the prepared insert, update and delete commands for M_PERSON_MEDICAL, a table keyed by
 * PSNSN. Each of the three overrides of ImportDataCommandContainer follows the same steps. It
 * creates a text command through the Database helper and binds it to the constructor's connection
 * and transaction. It then declares one DbType.String parameter per placeholder, without a value,
 * and prepares the command for the caller to fill in and execute.
 */
using System;

using System.Data;
using System.Data.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
	//PersonMedicalCommandContainer
	internal class PersonMedicalCommandContainer : ImportDataCommandContainer
	{
		/// <summary>
		/// CommandUtility
		/// </summary>
		public PersonMedicalCommandContainer( Database db, DbConnection conn, DbTransaction trans )
			: base( db, conn, trans )
		{
		}
		
		/// <summary>
		/// Insert to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitInsertCommonCommand()
		{
			// This table lists INPUT_OPDATE before INPUT_OPERATOR, and the VALUES list and
			// parameters below follow that same order. Keep all three in step when editing.
			string commandText = @"
INSERT INTO M_PERSON_MEDICAL(
PSNSN,
MEDPSNTYPE,
OPERATOR,
OPDATE,
EXP_STATUS,
EXP_BATCH_NO,
EXP_DATE,
INPUT_OPDATE,
INPUT_OPERATOR
) 
VALUES(
@PSNSN
,@MEDPSNTYPE
,@OPERATOR
,@OPDATE
,@EXP_STATUS
,@EXP_BATCH_NO
,@EXP_DATE
,@INPUT_OPDATE
,@INPUT_OPERATOR
);";
			//init command

            DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			// Assigning the connection and transaction before Prepare makes the insert part of the
			// caller's transaction.
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "PSNSN", DbType.String );
			DB.AddParameter( comm, "MEDPSNTYPE", DbType.String );
			DB.AddParameter( comm, "OPERATOR", DbType.String );
			// OPDATE, EXP_DATE and INPUT_OPDATE are declared as strings, so dates are passed as
			// text.
			DB.AddParameter( comm, "OPDATE", DbType.String );
			DB.AddParameter( comm, "EXP_STATUS", DbType.String );
			DB.AddParameter( comm, "EXP_BATCH_NO", DbType.String );
			DB.AddParameter( comm, "EXP_DATE", DbType.String );
			DB.AddParameter( comm, "INPUT_OPDATE", DbType.String );
			// This is the ninth parameter, one for each column in the insert.
			DB.AddParameter( comm, "INPUT_OPERATOR", DbType.String );

			//Prepare
			comm.Prepare();
			// The command carries nine parameters and no values; each must be set before the
			// command runs.
			return comm;
		}
		
		/// <summary>
		/// Update to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitUpdateCommonCommand()
		{
			// PSNSN appears only in the WHERE clause, so the update rewrites MEDPSNTYPE and the
			// stamp columns but never the key. The 1=1 term is always true, leaving PSNSN = @PSNSN
			// as the only filter.
			string commandText = @"
UPDATE M_PERSON_MEDICAL SET 
MEDPSNTYPE = @MEDPSNTYPE,
OPERATOR = @OPERATOR,
OPDATE = @OPDATE,
EXP_STATUS = @EXP_STATUS,
EXP_BATCH_NO = @EXP_BATCH_NO,
EXP_DATE = @EXP_DATE,
INPUT_OPDATE = @INPUT_OPDATE,
INPUT_OPERATOR = @INPUT_OPERATOR
 WHERE 1=1  AND PSNSN = @PSNSN 
";
			//init command
            DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			// The update shares the insert's connection and transaction, so a rollback undoes
			// both.
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "PSNSN", DbType.String );
			DB.AddParameter( comm, "MEDPSNTYPE", DbType.String );
			DB.AddParameter( comm, "OPERATOR", DbType.String );
			DB.AddParameter( comm, "OPDATE", DbType.String );
			DB.AddParameter( comm, "EXP_STATUS", DbType.String );
			DB.AddParameter( comm, "EXP_BATCH_NO", DbType.String );
			DB.AddParameter( comm, "EXP_DATE", DbType.String );
			DB.AddParameter( comm, "INPUT_OPDATE", DbType.String );
			DB.AddParameter( comm, "INPUT_OPERATOR", DbType.String );

			//Prepare
			comm.Prepare();
			// The nine update parameters are the same set as the insert's.
			return comm;
		}	
		
		/// <summary>
		/// Delete to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitDeleteCommonCommand()
		{
			// Removes every row with this PSNSN; no other column narrows the match.
			string commandText = @"DELETE FROM M_PERSON_MEDICAL 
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
