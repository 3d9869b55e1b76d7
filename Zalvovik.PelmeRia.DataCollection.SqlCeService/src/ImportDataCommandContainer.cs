/*
 * Builds, for each import table, the prepared insert, update and delete commands that write
 * changed DataRows to the local database. The abstract base stores the database, connection and
 * transaction, then runs the three Init methods in its constructor, and it fills any command by
 * copying each parameter's value from the row column of the same name. Each subclass gives one
 * table's SQL text and adds a parameter for every placeholder in it. The importer builds one
 * container per table, picks a command by the row's state, fills it from the row and executes it,
 * all inside the import's transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// Base class for the per-table containers: the constructor builds all three commands, so
    /// subclasses must not rely on their own fields in the Init methods.
    /// </summary>
    internal abstract class ImportDataCommandContainer : IImportDataCommandContainer
    {
        #region 构造函数


        /// <summary>
        /// Each Init method returns a command already bound to Conn and Trans and, in the
        /// subclasses here, already prepared, so the importer can run it at once.
        /// </summary>
        protected abstract DbCommand InitInsertCommonCommand();

        /// <summary>
        /// The update command must also declare the key columns used in its WHERE clause, because
        /// FillCommandParamsValues sets only the parameters the command declares.
        /// </summary>
        protected abstract DbCommand InitUpdateCommonCommand();

        /// <summary>
        /// Delete commands here declare only their key parameters, so only key columns are read
        /// from the row.
        /// </summary>
        protected abstract DbCommand InitDeleteCommonCommand();

        #endregion

        #region 构造函数
        /// <summary>
        /// Conn and Trans are set before the Init calls because each Init method copies them into
        /// its command.
        /// </summary>
        public ImportDataCommandContainer(Database db, DbConnection conn, DbTransaction trans)
        {
            DB = db;
            Conn = conn;
            // The container never commits or rolls back; the importer that owns this transaction
            // does that after every table has been written.
            Trans = trans;
            
            // Each command is prepared on the open connection, so the connection must already be
            // open when a container is built.
            InsertCommand = InitInsertCommonCommand();
            // The commands are built in the order insert, update, delete. If any Init method
            // throws, no container is returned and the exception reaches the importer, which rolls
            // back.
            UpdateCommand = InitUpdateCommonCommand();
            DeleteCommand = InitDeleteCommonCommand();
        }

        #endregion

        #region 公用属性
        /// <summary>
        /// The setters are public, but the commands keep the connection and transaction they were
        /// given at construction, so changing Conn or Trans later does not move the existing
        /// commands.
        /// </summary>
        public Database DB { get; set; }

        public DbTransaction Trans { get; set; }

        public DbConnection Conn { get; set; }

        /// <summary>
        /// Set once in the constructor and reused for every row of the table; only the parameter
        /// values change between executions.
        /// </summary>
        public DbCommand InsertCommand { get; private set; }

        public DbCommand UpdateCommand { get; private set; }

        public DbCommand DeleteCommand { get; private set; }
        #endregion

        #region 共有方法


        public virtual void FillCommandParamsValues(DbCommand command, DataRow row)
        {
            foreach (DbParameter param in command.Parameters)
            {
                // TrimStart removes every leading '@', not just one. The value comes from the
                // row's current version.
                param.Value = row[param.ParameterName.TrimStart('@')];
            }
        }
        #endregion
    }


    /// <summary>
    /// Commands for M_CORPORATION_COMMON, with CORPSN as the key.
    /// </summary>
    internal class CorpCommandContainer : ImportDataCommandContainer
    {
        public CorpCommandContainer(Database db, DbConnection conn, DbTransaction trans)
            : base(db, conn, trans)
        {

        }

        /// <summary>
        /// The column list, the VALUES list and the added parameters must stay in the same set,
        /// because FillCommandParamsValues fills each parameter from the column of the same name.
        /// </summary>
        protected override DbCommand InitInsertCommonCommand()
        {
            // The insert writes 28 columns, and 28 parameters with the same names follow, so the
            // company DataTable must have a column for each of them.
            string strSql = @"
INSERT INTO M_CORPORATION_COMMON(CORPSN,
SSN,
NAME,
SHORTNAME,
CORPTYPE,
BELONG,
DELEGATENAME,
FEEMANAGER,
FEEMANAGERDEPT,
FEEMANAGERTEL,
PAYBANK,
PAYBANKACCNAME,
PAYBANKACCOUNT,
ORGCODE,
DISTRICTCODE,
ADDRESS,
ZIP,
TEL,
FAX,
URL,
EMAIL,
OPERATOR,
OPDATE,
EXP_STATUS,
EXP_BATCH_NO,
EXP_DATE,
INPUT_OPERATOR,
INPUT_OPDATE
) 
VALUES(
@CORPSN
,@SSN
,@NAME
,@SHORTNAME
,@CORPTYPE
,@BELONG
,@DELEGATENAME
,@FEEMANAGER
,@FEEMANAGERDEPT
,@FEEMANAGERTEL
,@PAYBANK
,@PAYBANKACCNAME
,@PAYBANKACCOUNT
,@ORGCODE
,@DISTRICTCODE
,@ADDRESS
,@ZIP
,@TEL
,@FAX
,@URL
,@EMAIL
,@OPERATOR
,@OPDATE
,@EXP_STATUS
,@EXP_BATCH_NO
,@EXP_DATE
,@INPUT_OPERATOR
,@INPUT_OPDATE
);";
            // The command comes from the Database wrapper; the container then binds it to the
            // import's connection and transaction so that it runs inside the same transaction as
            // the serial numbers.
            DbCommand cmd = DB.CreateCommand(CommandType.Text, strSql);
            cmd.Connection = Conn;
            cmd.Transaction = Trans;
            // All parameters are declared as strings, so date and code columns are passed as text.
            DB.AddParameter(cmd, "CORPSN", DbType.String);
			DB.AddParameter(cmd, "SSN", DbType.String);
			DB.AddParameter(cmd, "NAME", DbType.String);
			DB.AddParameter(cmd, "SHORTNAME", DbType.String);
			DB.AddParameter(cmd, "CORPTYPE", DbType.String);
			DB.AddParameter(cmd, "BELONG", DbType.String);
			DB.AddParameter(cmd, "DELEGATENAME", DbType.String);
			DB.AddParameter(cmd, "FEEMANAGER", DbType.String);
			DB.AddParameter(cmd, "FEEMANAGERDEPT", DbType.String);
			DB.AddParameter(cmd, "FEEMANAGERTEL", DbType.String);
			DB.AddParameter(cmd, "PAYBANK", DbType.String);
			DB.AddParameter(cmd, "PAYBANKACCNAME", DbType.String);
			DB.AddParameter(cmd, "PAYBANKACCOUNT", DbType.String);
			DB.AddParameter(cmd, "ORGCODE", DbType.String);
			DB.AddParameter(cmd, "DISTRICTCODE", DbType.String);
			DB.AddParameter(cmd, "ADDRESS", DbType.String);
			DB.AddParameter(cmd, "ZIP", DbType.String);
			DB.AddParameter(cmd, "TEL", DbType.String);
			DB.AddParameter(cmd, "FAX", DbType.String);
			DB.AddParameter(cmd, "URL", DbType.String);
			DB.AddParameter(cmd, "EMAIL", DbType.String);
			DB.AddParameter(cmd, "OPERATOR", DbType.String);
			DB.AddParameter(cmd, "OPDATE", DbType.String);
			DB.AddParameter(cmd, "EXP_STATUS", DbType.String);
			DB.AddParameter(cmd, "EXP_BATCH_NO", DbType.String);
			DB.AddParameter(cmd, "EXP_DATE", DbType.String);
			DB.AddParameter(cmd, "INPUT_OPERATOR", DbType.String);
			DB.AddParameter(cmd, "INPUT_OPDATE", DbType.String);
			
            // Prepare runs once per container, after all parameters are added; each later
            // execution only refills values.
            cmd.Prepare();
            return cmd;
        }

        /// <summary>
        /// CORPSN is the key in the WHERE clause and is not changed by the update.
        /// </summary>
        protected override DbCommand InitUpdateCommonCommand()
        {
            // The SET list holds the other 27 columns; a row must still carry a CORPSN, because
            // that value alone picks the row to change.
            string strSql = @"
UPDATE M_CORPORATION_COMMON SET 
SSN = @SSN,
NAME = @NAME,
SHORTNAME = @SHORTNAME,
CORPTYPE = @CORPTYPE,
BELONG = @BELONG,
DELEGATENAME = @DELEGATENAME,
FEEMANAGER = @FEEMANAGER,
FEEMANAGERDEPT = @FEEMANAGERDEPT,
FEEMANAGERTEL = @FEEMANAGERTEL,
PAYBANK = @PAYBANK,
PAYBANKACCNAME = @PAYBANKACCNAME,
PAYBANKACCOUNT = @PAYBANKACCOUNT,
ORGCODE = @ORGCODE,
DISTRICTCODE = @DISTRICTCODE,
ADDRESS = @ADDRESS,
ZIP = @ZIP,
TEL = @TEL,
FAX = @FAX,
URL = @URL,
EMAIL = @EMAIL,
OPERATOR = @OPERATOR,
OPDATE = @OPDATE,
EXP_STATUS = @EXP_STATUS,
EXP_BATCH_NO = @EXP_BATCH_NO,
EXP_DATE = @EXP_DATE,
INPUT_OPERATOR = @INPUT_OPERATOR,
INPUT_OPDATE = @INPUT_OPDATE
 WHERE 1=1  AND CORPSN = @CORPSN 
";
            DbCommand cmd = DB.CreateCommand(CommandType.Text, strSql);
            cmd.Connection = Conn;
            cmd.Transaction = Trans;
            // Same 28 names as the insert, so filling an update reads exactly the columns an
            // insert would.
            DB.AddParameter(cmd, "CORPSN", DbType.String);
			DB.AddParameter(cmd, "SSN", DbType.String);
			DB.AddParameter(cmd, "NAME", DbType.String);
			DB.AddParameter(cmd, "SHORTNAME", DbType.String);
			DB.AddParameter(cmd, "CORPTYPE", DbType.String);
			DB.AddParameter(cmd, "BELONG", DbType.String);
			DB.AddParameter(cmd, "DELEGATENAME", DbType.String);
			DB.AddParameter(cmd, "FEEMANAGER", DbType.String);
			DB.AddParameter(cmd, "FEEMANAGERDEPT", DbType.String);
			DB.AddParameter(cmd, "FEEMANAGERTEL", DbType.String);
			DB.AddParameter(cmd, "PAYBANK", DbType.String);
			DB.AddParameter(cmd, "PAYBANKACCNAME", DbType.String);
			DB.AddParameter(cmd, "PAYBANKACCOUNT", DbType.String);
			DB.AddParameter(cmd, "ORGCODE", DbType.String);
			DB.AddParameter(cmd, "DISTRICTCODE", DbType.String);
			DB.AddParameter(cmd, "ADDRESS", DbType.String);
			DB.AddParameter(cmd, "ZIP", DbType.String);
			DB.AddParameter(cmd, "TEL", DbType.String);
			DB.AddParameter(cmd, "FAX", DbType.String);
			DB.AddParameter(cmd, "URL", DbType.String);
			DB.AddParameter(cmd, "EMAIL", DbType.String);
			DB.AddParameter(cmd, "OPERATOR", DbType.String);
			DB.AddParameter(cmd, "OPDATE", DbType.String);
			DB.AddParameter(cmd, "EXP_STATUS", DbType.String);
			DB.AddParameter(cmd, "EXP_BATCH_NO", DbType.String);
			DB.AddParameter(cmd, "EXP_DATE", DbType.String);
			DB.AddParameter(cmd, "INPUT_OPERATOR", DbType.String);
			DB.AddParameter(cmd, "INPUT_OPDATE", DbType.String);
			
            cmd.Prepare();
            return cmd;
        }

        /// <summary>
        /// Only the CORPSN parameter is declared, so only that column is read from the row.
        /// </summary>
        protected override DbCommand InitDeleteCommonCommand()
        {
            // "1=1" is always true, so CORPSN alone decides which company row is removed.
            string strSql = @"DELETE FROM M_CORPORATION_COMMON 
 WHERE 1=1  AND CORPSN = @CORPSN 
";
            DbCommand cmd = DB.CreateCommand(CommandType.Text, strSql);
            cmd.Connection = Conn;
            cmd.Transaction = Trans;
            DB.AddParameter(cmd, "CORPSN", DbType.String);
            cmd.Prepare();
            return cmd;
        }
    }

    /// <summary>
    /// Commands for M_CORPORATION_MEDICAL, with one row per company keyed by CORPSN.
    /// </summary>
    internal class CorpMedicalCommandContainer : ImportDataCommandContainer
    {
        public CorpMedicalCommandContainer(Database db, DbConnection conn, DbTransaction trans)
            : base(db, conn, trans)
        {

        }

        /// <summary>
        /// CORPSN comes from the new company number set during the in-memory pass.
        /// </summary>
        protected override DbCommand InitInsertCommonCommand()
        {
            // Seven columns; unlike the company insert there are no export batch or export date
            // columns, so the medical DataTable needs only these seven.
            string strSql = @"
INSERT INTO M_CORPORATION_MEDICAL(
CORPSN,
LICENSEDDATE,
OPERATOR,
OPDATE,
EXP_STATUS,
INPUT_OPERATOR,
INPUT_OPDATE
) 
VALUES(
@CORPSN
,@LICENSEDDATE
,@OPERATOR
,@OPDATE
,@EXP_STATUS
,@INPUT_OPERATOR
,@INPUT_OPDATE
);";
            DbCommand cmd = DB.CreateCommand(CommandType.Text, strSql);
            cmd.Connection = Conn;
            cmd.Transaction = Trans;

            // CORPSN here holds the company serial number that the in-memory pass copied into
            // added medical rows.
            DB.AddParameter(cmd, "CORPSN", DbType.String);
			DB.AddParameter(cmd, "LICENSEDDATE", DbType.String);
			DB.AddParameter(cmd, "OPERATOR", DbType.String);
			DB.AddParameter(cmd, "OPDATE", DbType.String);
			DB.AddParameter(cmd, "EXP_STATUS", DbType.String);
			DB.AddParameter(cmd, "INPUT_OPERATOR", DbType.String);
			DB.AddParameter(cmd, "INPUT_OPDATE", DbType.String);
			
            cmd.Prepare();
            return cmd;
        }

        /// <summary>
        /// The update matches on CORPSN alone, so it changes every medical row of that company.
        /// </summary>
        protected override DbCommand InitUpdateCommonCommand()
        {
            string strSql = @"
UPDATE M_CORPORATION_MEDICAL SET 
LICENSEDDATE = @LICENSEDDATE,
OPERATOR = @OPERATOR,
OPDATE = @OPDATE,
EXP_STATUS = @EXP_STATUS,
INPUT_OPERATOR = @INPUT_OPERATOR,
INPUT_OPDATE = @INPUT_OPDATE
 WHERE 1=1  AND CORPSN = @CORPSN 
";
            DbCommand cmd = DB.CreateCommand(CommandType.Text, strSql);
            cmd.Connection = Conn;
            cmd.Transaction = Trans;
            // CORPSN is declared even though it is not in the SET list, because the WHERE clause
            // needs it.
            DB.AddParameter(cmd, "CORPSN", DbType.String);
			DB.AddParameter(cmd, "LICENSEDDATE", DbType.String);
			DB.AddParameter(cmd, "OPERATOR", DbType.String);
			DB.AddParameter(cmd, "OPDATE", DbType.String);
			DB.AddParameter(cmd, "EXP_STATUS", DbType.String);
			DB.AddParameter(cmd, "INPUT_OPERATOR", DbType.String);
			DB.AddParameter(cmd, "INPUT_OPDATE", DbType.String);
			
            cmd.Prepare();
            return cmd;
        }

        protected override DbCommand InitDeleteCommonCommand()
        {
            // CORPSN is the only condition, so this removes every medical row of the company.
            string strSql = @"DELETE FROM M_CORPORATION_MEDICAL 
 WHERE 1=1  AND CORPSN = @CORPSN 
";
            DbCommand cmd = DB.CreateCommand(CommandType.Text, strSql);
            cmd.Connection = Conn;
            cmd.Transaction = Trans;
            DB.AddParameter(cmd, "CORPSN", DbType.String);
            cmd.Prepare();
            return cmd;
        }
    }

    /// <summary>
    /// Commands for M_CORPSSINFO, keyed by CORPSN and SSTYPE together.
    /// </summary>
    internal class CorpSSInfoCommandContainer : ImportDataCommandContainer
    {
        public CorpSSInfoCommandContainer(Database db, DbConnection conn, DbTransaction trans)
            : base(db, conn, trans)
        {

        }

        /// <summary>
        /// Eight columns. CORPSN is the company serial number linked in memory; SSTYPE comes from
        /// the row as downloaded.
        /// </summary>
        protected override DbCommand InitInsertCommonCommand()
        {
            string strSql = @"
INSERT INTO M_CORPSSINFO(
CORPSN,
SSTYPE,
JOINDATE,
CORPSSSTATE,
CHGSSSTATE,
CHGOPDATE,
OPERATOR,
OPDATE
) 
VALUES(
@CORPSN
,@SSTYPE
,@JOINDATE
,@CORPSSSTATE
,@CHGSSSTATE
,@CHGOPDATE
,@OPERATOR
,@OPDATE
);";
            DbCommand cmd = DB.CreateCommand(CommandType.Text, strSql);
            cmd.Connection = Conn;
            cmd.Transaction = Trans;
            // Every parameter is declared as a string, the same as in the other containers, so
            // dates such as JOINDATE and CHGOPDATE are sent as text.
            DB.AddParameter(cmd, "CORPSN", DbType.String);
			DB.AddParameter(cmd, "SSTYPE", DbType.String);
			DB.AddParameter(cmd, "JOINDATE", DbType.String);
			DB.AddParameter(cmd, "CORPSSSTATE", DbType.String);
			DB.AddParameter(cmd, "CHGSSSTATE", DbType.String);
			DB.AddParameter(cmd, "CHGOPDATE", DbType.String);
			DB.AddParameter(cmd, "OPERATOR", DbType.String);
			DB.AddParameter(cmd, "OPDATE", DbType.String);
			
            cmd.Prepare();
            return cmd;
        }

        /// <summary>
        /// SSTYPE is part of the key in the WHERE clause and is not changed by the update.
        /// </summary>
        protected override DbCommand InitUpdateCommonCommand()
        {
            // Matching on both CORPSN and SSTYPE limits the change to one insurance type of one
            // company.
            string strSql = @"
UPDATE M_CORPSSINFO SET 
JOINDATE = @JOINDATE,
CORPSSSTATE = @CORPSSSTATE,
CHGSSSTATE = @CHGSSSTATE,
CHGOPDATE = @CHGOPDATE,
OPERATOR = @OPERATOR,
OPDATE = @OPDATE
 WHERE 1=1  AND CORPSN = @CORPSN  AND SSTYPE = @SSTYPE 
";
            DbCommand cmd = DB.CreateCommand(CommandType.Text, strSql);
            cmd.Connection = Conn;
            cmd.Transaction = Trans;
            // Both key parameters are declared first, but values are filled by name, so their
            // place in the list does not change which column each one reads.
            DB.AddParameter(cmd, "CORPSN", DbType.String);
			DB.AddParameter(cmd, "SSTYPE", DbType.String);
			DB.AddParameter(cmd, "JOINDATE", DbType.String);
			DB.AddParameter(cmd, "CORPSSSTATE", DbType.String);
			DB.AddParameter(cmd, "CHGSSSTATE", DbType.String);
			DB.AddParameter(cmd, "CHGOPDATE", DbType.String);
			DB.AddParameter(cmd, "OPERATOR", DbType.String);
			DB.AddParameter(cmd, "OPDATE", DbType.String);
			
            cmd.Prepare();
            return cmd;
        }

        /// <summary>
        /// Both key parameters are needed so that only one insurance type row of the company is
        /// deleted.
        /// </summary>
        protected override DbCommand InitDeleteCommonCommand()
        {
            string strSql = @"DELETE FROM M_CORPSSINFO 
 WHERE 1=1  AND CORPSN = @CORPSN  AND SSTYPE = @SSTYPE 
";
            DbCommand cmd = DB.CreateCommand(CommandType.Text, strSql);
            cmd.Connection = Conn;
            cmd.Transaction = Trans;
            // Only these two key columns are read from the row when it is deleted.
            DB.AddParameter(cmd, "CORPSN", DbType.String);
            DB.AddParameter(cmd, "SSTYPE", DbType.String);
            cmd.Prepare();
            return cmd;
        }
    }


}
