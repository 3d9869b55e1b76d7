/*
 * Builds the prepared insert, update and delete commands for M_PSNAPPOINTEDHOSPITAL, where a row
 * keyed by PSNSN holds up to five hospital slots together with operator and input-operator stamps.
 * Each override creates its command through the shared Database helper. It attaches the
 * constructor's connection and transaction, declares string parameters without values, and
 * prepares the command. The update and delete match rows on PSNSN alone.
 */
using System;

using System.Data;
using System.Data.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
	//PersonHospitalCommandContainer
	internal class PersonHospitalCommandContainer : ImportDataCommandContainer
	{
		/// <summary>
		/// CommandUtility
		/// </summary>
		public PersonHospitalCommandContainer( Database db, DbConnection conn, DbTransaction trans )
			: base( db, conn, trans )
		{
		}
		
		/// <summary>
		/// Insert to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitInsertCommonCommand()
		{
			// The table has exactly five fixed slots, HOSP_1 through HOSP_5, not a list. A sixth
			// would need a new column here, in VALUES, in the parameters and in the update
			// command.
			string commandText = @"
INSERT INTO M_PSNAPPOINTEDHOSPITAL(
PSNSN,
HOSP_1,
HOSP_2,
HOSP_3,
HOSP_4,
HOSP_5,
OPERATOR,
OPDATE,
INPUT_OPERATOR,
INPUT_OPDATE
) 
VALUES(
@PSNSN
,@HOSP_1
,@HOSP_2
,@HOSP_3
,@HOSP_4
,@HOSP_5
,@OPERATOR
,@OPDATE
,@INPUT_OPERATOR
,@INPUT_OPDATE
);";
			//init command
			DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			// The connection and transaction are assigned before Prepare, so the command is
			// prepared on the caller's connection and runs within the caller's transaction.
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "PSNSN", DbType.String );
			// Each slot is a string parameter; the insert always writes all five, so callers must
			// set a value for every slot, including unused ones.
			DB.AddParameter( comm, "HOSP_1", DbType.String );
			DB.AddParameter( comm, "HOSP_2", DbType.String );
			DB.AddParameter( comm, "HOSP_3", DbType.String );
			DB.AddParameter( comm, "HOSP_4", DbType.String );
			DB.AddParameter( comm, "HOSP_5", DbType.String );
			DB.AddParameter( comm, "OPERATOR", DbType.String );
			DB.AddParameter( comm, "OPDATE", DbType.String );
			DB.AddParameter( comm, "INPUT_OPERATOR", DbType.String );
			DB.AddParameter( comm, "INPUT_OPDATE", DbType.String );

			//Prepare
			comm.Prepare();
			// The command returned here has ten value-less parameters.
			return comm;
		}
		
		/// <summary>
		/// Update to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitUpdateCommonCommand()
		{
			// PSNSN is used only as the filter, so the update replaces all five slots and both
			// stamp pairs but keeps the key. With 1=1 always true, PSNSN alone decides which rows
			// are updated.
			string commandText = @"
UPDATE M_PSNAPPOINTEDHOSPITAL SET 
HOSP_1 = @HOSP_1,
HOSP_2 = @HOSP_2,
HOSP_3 = @HOSP_3,
HOSP_4 = @HOSP_4,
HOSP_5 = @HOSP_5,
OPERATOR = @OPERATOR,
OPDATE = @OPDATE,
INPUT_OPERATOR = @INPUT_OPERATOR,
INPUT_OPDATE = @INPUT_OPDATE
 WHERE 1=1  AND PSNSN = @PSNSN 
";
			//init command
			DbCommand comm = DB.CreateCommand(CommandType.Text, commandText);
			// The update shares the insert's connection and transaction, so both commit or roll
			// back together.
			comm.Connection = Conn;
			comm.Transaction = Trans;
			//add param
			DB.AddParameter( comm, "PSNSN", DbType.String );
			DB.AddParameter( comm, "HOSP_1", DbType.String );
			DB.AddParameter( comm, "HOSP_2", DbType.String );
			DB.AddParameter( comm, "HOSP_3", DbType.String );
			DB.AddParameter( comm, "HOSP_4", DbType.String );
			DB.AddParameter( comm, "HOSP_5", DbType.String );
			DB.AddParameter( comm, "OPERATOR", DbType.String );
			DB.AddParameter( comm, "OPDATE", DbType.String );
			DB.AddParameter( comm, "INPUT_OPERATOR", DbType.String );
			// The update declares the same ten parameters as the insert.
			DB.AddParameter( comm, "INPUT_OPDATE", DbType.String );

			//Prepare
			comm.Prepare();
			// Every parameter value must be set before each execution.
			return comm;
		}	
		
		/// <summary>
		/// Delete to ImportData
		/// </summary>
		/// <returns></returns>
		protected override DbCommand InitDeleteCommonCommand()
		{
			// Deletes the whole row for PSNSN, clearing all five slots at once.
			string commandText = @"DELETE FROM M_PSNAPPOINTEDHOSPITAL 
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
