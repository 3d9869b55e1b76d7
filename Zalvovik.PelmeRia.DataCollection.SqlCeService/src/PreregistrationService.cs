/*
 * Stores and reads company preregistration records in the M_CORP_PREREGISTRATION table through a
 * Database object built for DatabaseType.MsSqlCe. AddCorporation and UpdateCorporation each take
 * the first row of the first table of a DataSet and stamp its OPDATE with Util.GetSysDate. Each
 * writes its columns on its own connection and transaction, and on failure rolls back, logs and
 * rethrows. GetCorporationInfo and GetCorporationInfoForPrint build SELECT text with optional
 * filters and return a DataSet; the print variant joins lookup tables so that codes come back as
 * names. SetExportStatus writes only EXP_STATUS and EXP_DATE for one CORPSN, with no transaction.
 * The methods share only the connection string and the db object, and they need no order among
 * calls.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// Derives from MarshalByRefObject, so a caller in another application domain works through a
    /// proxy, and every call runs where the instance was created, alongside its db object and
    /// connection string. Each instance gets its own db object from its field initializer, and no
    /// method keeps a connection open between calls.
    /// </summary>
    public class PreregistrationService : MarshalByRefObject, IPreregistrationService
    {
        /// <summary>
        /// Set once, when the type is initialized, from
        /// DataBaseConfigReader.GetDecryptConnectionString. Static initialization finishes before
        /// any instance exists, so the db field initializer that reads this value always sees it.
        /// The field is public and can be reassigned, but each db object receives the string at
        /// construction time, so a later assignment only reaches instances created afterwards.
        /// </summary>
        public new static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();
        /// <summary>
        /// 实例一个DataBase对象
        /// </summary>
        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);

        #region SelectPreregistrationInfoData
        /// <summary>
        /// 添加企业信息
        /// </summary>
        /// <param name="dsCorp">企业信息</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool AddCorporation(DataSet dsCorp, out string errorMessage)
        {
            // Returns false only when there is nothing to save; any other outcome is either true
            // after a committed insert or a thrown exception. errorMessage is cleared first, so a
            // successful call leaves it empty; it gets text only in the empty-input branch.
            errorMessage = string.Empty;

            // The tests run left to right, so each is reached only after the previous one passed:
            // a null DataSet, a DataSet with no tables, or a first table with no rows all count as
            // nothing to save. Tables after the first are never examined.
            if (dsCorp == null || dsCorp.Tables.Count == 0 || dsCorp.Tables[0].Rows.Count == 0)
            {
                errorMessage = "没有要保存的数据！";
                return false;
            }

            // Only the first row is inserted; if the table holds several rows, the rest are
            // ignored and the return value does not tell the caller.
            DataRow dr = dsCorp.Tables[0].Rows[0];

            // Util.GetSysDate supplies the operation time as a string, which suits the
            // DbType.String parameter declared for OPDATE further down.
            string strDate = Util.GetSysDate();

            // The time is written into the caller's own DataRow, not a copy, so the caller sees
            // the new OPDATE afterwards even if the insert fails. If the row's table has no OPDATE
            // column, this assignment throws before any connection opens and outside the try
            // block, so that case is neither rolled back nor logged.
            dr["OPDATE"] = strDate;

            #region data
            // A fresh connection is created and opened on every call. The using block disposes it
            // on each exit path, including the return inside the try and a rethrown exception.
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();

                // The insert runs inside a transaction begun on this connection. A failure at any
                // step before the commit therefore leaves the table unchanged once the catch block
                // rolls back.
                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {
                        // The builder holds one fixed literal and nothing is appended to it, so
                        // the SQL text is identical on every call.
                        StringBuilder sbSqlStatementCorp = new StringBuilder();

                        // The column list omits CORPSN, EXP_STATUS and EXP_DATE, so this statement
                        // supplies no value for them, and the table alone decides their content.
                        // Each column pairs by position with a placeholder in the VALUES list.
                        // Adding a column therefore means adding it to both lists, declaring its
                        // parameter and setting its value further down.
                        sbSqlStatementCorp.Append(@"
INSERT INTO M_CORP_PREREGISTRATION(
OPERATOR,
OPDATE,
ORGCODE,
NAME,
SHORTNAME,
CORPTYPE,
BELONG,
ECOTYPE,
TRADEPROPERTY,
TRADECODE,
SUPERIOR,
INCOREGADDR,
INCOLICENSETYPE,
INCOLICENSENO,
INCOLICENSEDATE,
INCOLICENSEUSEFULLIFE,
APPROVECORP,
APPROVEDATE,
APPROVEFILENO,
DELEGATECORPTYPE,
DELEGATENAME,
DELEGATECARDTYPE,
DELEGATECARDNO,
DELEGATETEL,
FEEMANAGER,
FEEMANAGERDEPT,
FEEMANAGERTEL,
FEEMANAGERCELLPHONE,
FEEBANK,
FEEBANKNAME,
FEEBANKACCNAME,
FEEBANKACCOUNT,
PAYBANK,
PAYBANKNAME,
PAYBANKACCNAME,
PAYBANKACCOUNT,
DISTRICTCODE,
ADDRESS,
ZIP,
TEL,
FAX,
URL,
SSTYPE,
EMAIL,
FEEAREACODE,
PAYAREA,
FEETYPE,
TRANSTYPE,
CONFDATE,
PAYMANAGER,
PAYMANAGERDEPT,
PAYMANAGERTEL,
DELEGATECELLPHONE,
SPECIALID,
FEEBELONGDEPT,
TRADERATE,
JOINWAY,
BALANCECYC
) 
VALUES(
@OPERATOR
,@OPDATE
,@ORGCODE
,@NAME
,@SHORTNAME
,@CORPTYPE
,@BELONG
,@ECOTYPE
,@TRADEPROPERTY
,@TRADECODE
,@SUPERIOR
,@INCOREGADDR
,@INCOLICENSETYPE
,@INCOLICENSENO
,@INCOLICENSEDATE
,@INCOLICENSEUSEFULLIFE
,@APPROVECORP
,@APPROVEDATE
,@APPROVEFILENO
,@DELEGATECORPTYPE
,@DELEGATENAME
,@DELEGATECARDTYPE
,@DELEGATECARDNO
,@DELEGATETEL
,@FEEMANAGER
,@FEEMANAGERDEPT
,@FEEMANAGERTEL
,@FEEMANAGERCELLPHONE
,@FEEBANK
,@FEEBANKNAME
,@FEEBANKACCNAME
,@FEEBANKACCOUNT
,@PAYBANK
,@PAYBANKNAME
,@PAYBANKACCNAME
,@PAYBANKACCOUNT
,@DISTRICTCODE
,@ADDRESS
,@ZIP
,@TEL
,@FAX
,@URL
,@SSTYPE
,@EMAIL
,@FEEAREACODE
,@PAYAREA
,@FEETYPE
,@TRANSTYPE
,@CONFDATE
,@PAYMANAGER
,@PAYMANAGERDEPT
,@PAYMANAGERTEL
,@DELEGATECELLPHONE
,@SPECIALID
,@FEEBELONGDEPT
,@TRADERATE
,@JOINWAY
,@BALANCECYC
);");

                        // The command is created unattached. Assigning both the connection and the
                        // transaction ties the statement to the open connection and to trans, so
                        // the commit and the rollback below apply to it.
                        DbCommand commandCorp = db.CreateCommand(CommandType.Text, sbSqlStatementCorp.ToString());
                        commandCorp.Connection = conn;
                        commandCorp.Transaction = trans;

                        // Every parameter is declared as DbType.String, so date-like or numeric
                        // fields such as INCOLICENSEDATE or TRADERATE are sent as text. These
                        // names drop the @ that the placeholders carry; values are set by name
                        // below, so each name must stay matched to its placeholder in the SQL
                        // text.
                        db.AddParameter(commandCorp, "OPERATOR", DbType.String);
                        db.AddParameter(commandCorp, "OPDATE", DbType.String);
                        db.AddParameter(commandCorp, "ORGCODE", DbType.String);
                        db.AddParameter(commandCorp, "NAME", DbType.String);
                        db.AddParameter(commandCorp, "SHORTNAME", DbType.String);
                        db.AddParameter(commandCorp, "CORPTYPE", DbType.String);
                        db.AddParameter(commandCorp, "BELONG", DbType.String);
                        db.AddParameter(commandCorp, "ECOTYPE", DbType.String);
                        db.AddParameter(commandCorp, "TRADEPROPERTY", DbType.String);
                        db.AddParameter(commandCorp, "TRADECODE", DbType.String);
                        db.AddParameter(commandCorp, "SUPERIOR", DbType.String);
                        db.AddParameter(commandCorp, "INCOREGADDR", DbType.String);
                        db.AddParameter(commandCorp, "INCOLICENSETYPE", DbType.String);
                        db.AddParameter(commandCorp, "INCOLICENSENO", DbType.String);
                        db.AddParameter(commandCorp, "INCOLICENSEDATE", DbType.String);
                        db.AddParameter(commandCorp, "INCOLICENSEUSEFULLIFE", DbType.String);
                        db.AddParameter(commandCorp, "APPROVECORP", DbType.String);
                        db.AddParameter(commandCorp, "APPROVEDATE", DbType.String);
                        db.AddParameter(commandCorp, "APPROVEFILENO", DbType.String);
                        db.AddParameter(commandCorp, "DELEGATECORPTYPE", DbType.String);
                        db.AddParameter(commandCorp, "DELEGATENAME", DbType.String);
                        db.AddParameter(commandCorp, "DELEGATECARDTYPE", DbType.String);
                        db.AddParameter(commandCorp, "DELEGATECARDNO", DbType.String);
                        db.AddParameter(commandCorp, "DELEGATETEL", DbType.String);
                        db.AddParameter(commandCorp, "FEEMANAGER", DbType.String);
                        db.AddParameter(commandCorp, "FEEMANAGERDEPT", DbType.String);
                        db.AddParameter(commandCorp, "FEEMANAGERTEL", DbType.String);
                        db.AddParameter(commandCorp, "FEEMANAGERCELLPHONE", DbType.String);
                        db.AddParameter(commandCorp, "FEEBANK", DbType.String);
                        db.AddParameter(commandCorp, "FEEBANKNAME", DbType.String);
                        db.AddParameter(commandCorp, "FEEBANKACCNAME", DbType.String);
                        db.AddParameter(commandCorp, "FEEBANKACCOUNT", DbType.String);
                        db.AddParameter(commandCorp, "PAYBANK", DbType.String);
                        db.AddParameter(commandCorp, "PAYBANKNAME", DbType.String);
                        db.AddParameter(commandCorp, "PAYBANKACCNAME", DbType.String);
                        db.AddParameter(commandCorp, "PAYBANKACCOUNT", DbType.String);
                        db.AddParameter(commandCorp, "DISTRICTCODE", DbType.String);
                        db.AddParameter(commandCorp, "ADDRESS", DbType.String);
                        db.AddParameter(commandCorp, "ZIP", DbType.String);
                        db.AddParameter(commandCorp, "TEL", DbType.String);
                        db.AddParameter(commandCorp, "FAX", DbType.String);
                        db.AddParameter(commandCorp, "URL", DbType.String);
                        db.AddParameter(commandCorp, "SSTYPE", DbType.String);
                        db.AddParameter(commandCorp, "EMAIL", DbType.String);
                        db.AddParameter(commandCorp, "FEEAREACODE", DbType.String);
                        db.AddParameter(commandCorp, "PAYAREA", DbType.String);
                        db.AddParameter(commandCorp, "FEETYPE", DbType.String);
                        db.AddParameter(commandCorp, "TRANSTYPE", DbType.String);
                        db.AddParameter(commandCorp, "CONFDATE", DbType.String);
                        db.AddParameter(commandCorp, "PAYMANAGER", DbType.String);
                        db.AddParameter(commandCorp, "PAYMANAGERDEPT", DbType.String);
                        db.AddParameter(commandCorp, "PAYMANAGERTEL", DbType.String);
                        db.AddParameter(commandCorp, "DELEGATECELLPHONE", DbType.String);
                        db.AddParameter(commandCorp, "SPECIALID", DbType.String);
                        db.AddParameter(commandCorp, "FEEBELONGDEPT", DbType.String);
                        db.AddParameter(commandCorp, "TRADERATE", DbType.String);
                        db.AddParameter(commandCorp, "JOINWAY", DbType.String);
                        db.AddParameter(commandCorp, "BALANCECYC", DbType.String);
                        // Prepare runs after all parameters and their types are declared and
                        // before any value is set; the values are filled in afterwards for the
                        // single execution.
                        commandCorp.Prepare();

                        // drCorp is a second reference to the same first row, not a copy, so it
                        // already carries the OPDATE stamped above.
                        DataRow drCorp = dr;

                        // Each value is read from the row by column name. A column missing from
                        // the row's table makes the DataRow indexer throw ArgumentException, which
                        // the catch below turns into a rollback, a log entry and a rethrow. A
                        // DBNull value is handed to db.SetParameterValue unchanged.
                        db.SetParameterValue(commandCorp, "OPERATOR", drCorp["OPERATOR"]);
                        db.SetParameterValue(commandCorp, "OPDATE", drCorp["OPDATE"]);
                        db.SetParameterValue(commandCorp, "ORGCODE", drCorp["ORGCODE"]);
                        db.SetParameterValue(commandCorp, "NAME", drCorp["NAME"]);
                        db.SetParameterValue(commandCorp, "SHORTNAME", drCorp["SHORTNAME"]);
                        db.SetParameterValue(commandCorp, "CORPTYPE", drCorp["CORPTYPE"]);
                        db.SetParameterValue(commandCorp, "BELONG", drCorp["BELONG"]);
                        db.SetParameterValue(commandCorp, "ECOTYPE", drCorp["ECOTYPE"]);
                        db.SetParameterValue(commandCorp, "TRADEPROPERTY", drCorp["TRADEPROPERTY"]);
                        db.SetParameterValue(commandCorp, "TRADECODE", drCorp["TRADECODE"]);
                        db.SetParameterValue(commandCorp, "SUPERIOR", drCorp["SUPERIOR"]);
                        db.SetParameterValue(commandCorp, "INCOREGADDR", drCorp["INCOREGADDR"]);
                        db.SetParameterValue(commandCorp, "INCOLICENSETYPE", drCorp["INCOLICENSETYPE"]);
                        db.SetParameterValue(commandCorp, "INCOLICENSENO", drCorp["INCOLICENSENO"]);
                        db.SetParameterValue(commandCorp, "INCOLICENSEDATE", drCorp["INCOLICENSEDATE"]);
                        db.SetParameterValue(commandCorp, "INCOLICENSEUSEFULLIFE", drCorp["INCOLICENSEUSEFULLIFE"]);
                        db.SetParameterValue(commandCorp, "APPROVECORP", drCorp["APPROVECORP"]);
                        db.SetParameterValue(commandCorp, "APPROVEDATE", drCorp["APPROVEDATE"]);
                        db.SetParameterValue(commandCorp, "APPROVEFILENO", drCorp["APPROVEFILENO"]);
                        db.SetParameterValue(commandCorp, "DELEGATECORPTYPE", drCorp["DELEGATECORPTYPE"]);
                        db.SetParameterValue(commandCorp, "DELEGATENAME", drCorp["DELEGATENAME"]);
                        db.SetParameterValue(commandCorp, "DELEGATECARDTYPE", drCorp["DELEGATECARDTYPE"]);
                        db.SetParameterValue(commandCorp, "DELEGATECARDNO", drCorp["DELEGATECARDNO"]);
                        db.SetParameterValue(commandCorp, "DELEGATETEL", drCorp["DELEGATETEL"]);
                        db.SetParameterValue(commandCorp, "FEEMANAGER", drCorp["FEEMANAGER"]);
                        db.SetParameterValue(commandCorp, "FEEMANAGERDEPT", drCorp["FEEMANAGERDEPT"]);
                        db.SetParameterValue(commandCorp, "FEEMANAGERTEL", drCorp["FEEMANAGERTEL"]);
                        db.SetParameterValue(commandCorp, "FEEMANAGERCELLPHONE", drCorp["FEEMANAGERCELLPHONE"]);
                        db.SetParameterValue(commandCorp, "FEEBANK", drCorp["FEEBANK"]);
                        db.SetParameterValue(commandCorp, "FEEBANKNAME", drCorp["FEEBANKNAME"]);
                        db.SetParameterValue(commandCorp, "FEEBANKACCNAME", drCorp["FEEBANKACCNAME"]);
                        db.SetParameterValue(commandCorp, "FEEBANKACCOUNT", drCorp["FEEBANKACCOUNT"]);
                        db.SetParameterValue(commandCorp, "PAYBANK", drCorp["PAYBANK"]);
                        db.SetParameterValue(commandCorp, "PAYBANKNAME", drCorp["PAYBANKNAME"]);
                        db.SetParameterValue(commandCorp, "PAYBANKACCNAME", drCorp["PAYBANKACCNAME"]);
                        db.SetParameterValue(commandCorp, "PAYBANKACCOUNT", drCorp["PAYBANKACCOUNT"]);
                        db.SetParameterValue(commandCorp, "DISTRICTCODE", drCorp["DISTRICTCODE"]);
                        db.SetParameterValue(commandCorp, "ADDRESS", drCorp["ADDRESS"]);
                        db.SetParameterValue(commandCorp, "ZIP", drCorp["ZIP"]);
                        db.SetParameterValue(commandCorp, "TEL", drCorp["TEL"]);
                        db.SetParameterValue(commandCorp, "FAX", drCorp["FAX"]);
                        db.SetParameterValue(commandCorp, "URL", drCorp["URL"]);
                        db.SetParameterValue(commandCorp, "SSTYPE", drCorp["SSTYPE"]);
                        db.SetParameterValue(commandCorp, "EMAIL", drCorp["EMAIL"]);
                        db.SetParameterValue(commandCorp, "FEEAREACODE", drCorp["FEEAREACODE"]);
                        db.SetParameterValue(commandCorp, "PAYAREA", drCorp["PAYAREA"]);
                        db.SetParameterValue(commandCorp, "FEETYPE", drCorp["FEETYPE"]);
                        db.SetParameterValue(commandCorp, "TRANSTYPE", drCorp["TRANSTYPE"]);
                        db.SetParameterValue(commandCorp, "CONFDATE", drCorp["CONFDATE"]);
                        db.SetParameterValue(commandCorp, "PAYMANAGER", drCorp["PAYMANAGER"]);
                        db.SetParameterValue(commandCorp, "PAYMANAGERDEPT", drCorp["PAYMANAGERDEPT"]);
                        db.SetParameterValue(commandCorp, "PAYMANAGERTEL", drCorp["PAYMANAGERTEL"]);
                        db.SetParameterValue(commandCorp, "DELEGATECELLPHONE", drCorp["DELEGATECELLPHONE"]);
                        db.SetParameterValue(commandCorp, "SPECIALID", drCorp["SPECIALID"]);
                        db.SetParameterValue(commandCorp, "FEEBELONGDEPT", drCorp["FEEBELONGDEPT"]);
                        db.SetParameterValue(commandCorp, "TRADERATE", drCorp["TRADERATE"]);
                        db.SetParameterValue(commandCorp, "JOINWAY", drCorp["JOINWAY"]);
                        db.SetParameterValue(commandCorp, "BALANCECYC", drCorp["BALANCECYC"]);
                        // A single INSERT runs, so on success the table gains one record built
                        // from the first DataRow; the affected-row count is not inspected.
                        commandCorp.ExecuteNonQuery();
                        // The commit must come before the connection is closed, because closing a
                        // connection with a pending local transaction rolls that transaction back.
                        db.CommitTransaction(trans);
                        // After this explicit close, the using blocks still dispose the
                        // transaction and the connection as the method returns.
                        conn.Close();
                        return true;
                    }
                    catch (Exception e)
                    {
                        // Reached from any failure inside the try: parameter setup, a missing
                        // column in the row, ExecuteNonQuery or the commit. It undoes whatever ran
                        // under trans before the failure.
                        trans.Rollback();
                        // The exception is passed to ExceptionManager.OutPutLog before it is
                        // rethrown.
                        ExceptionManager.OutPutLog(e);
                        // The exception is thrown again rather than turned into false, so callers
                        // see database errors as exceptions; the false return stays reserved for
                        // empty input.
                        throw e;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 更新企业信息
        /// </summary>
        /// <param name="dsCorp">企业信息</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool UpdateCorporation(DataSet dsCorp, out string errorMessage)
        {
            // Same contract as AddCorporation: false with a message only for an empty DataSet,
            // true after a committed update, and an exception for any failure inside the
            // transaction.
            errorMessage = string.Empty;

            // The same three-step emptiness test as in AddCorporation; only the first table is
            // examined.
            if (dsCorp == null || dsCorp.Tables.Count == 0 || dsCorp.Tables[0].Rows.Count == 0)
            {
                errorMessage = "没有要保存的数据！";
                return false;
            }

            // Only the first row's values are used, and the CORPSN value in that row selects the
            // record to change.
            DataRow dr = dsCorp.Tables[0].Rows[0];

            string strDate = Util.GetSysDate();
            // OPDATE in the caller's row is overwritten before the connection opens. The caller
            // therefore sees the new time in its row even when the update later fails and is
            // rolled back.
            dr["OPDATE"] = strDate;

            #region data
            // Each call opens its own connection, and the using blocks dispose the connection and
            // the transaction on return or when an exception propagates.
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                // The update runs in a transaction on this connection, so the catch block can undo
                // it if a later step throws.
                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {
                        StringBuilder sbSqlStatementCorp = new StringBuilder();

                        // Every listed column, EXP_STATUS and EXP_DATE included, is overwritten
                        // with the row's current values, so the export columns end up with
                        // whatever the row holds. WHERE 1=1 matches every row, so only CORPSN =
                        // @CORPSN decides which record changes. Unlike the insert, this statement
                        // takes CORPSN, EXP_STATUS and EXP_DATE as parameters, so the row must
                        // carry those columns too.
                        sbSqlStatementCorp.Append(@"
UPDATE M_CORP_PREREGISTRATION SET 
OPERATOR = @OPERATOR,
OPDATE = @OPDATE,
EXP_STATUS = @EXP_STATUS,
EXP_DATE = @EXP_DATE,
ORGCODE = @ORGCODE,
NAME = @NAME,
SHORTNAME = @SHORTNAME,
CORPTYPE = @CORPTYPE,
BELONG = @BELONG,
ECOTYPE = @ECOTYPE,
TRADEPROPERTY = @TRADEPROPERTY,
TRADECODE = @TRADECODE,
SUPERIOR = @SUPERIOR,
INCOREGADDR = @INCOREGADDR,
INCOLICENSETYPE = @INCOLICENSETYPE,
INCOLICENSENO = @INCOLICENSENO,
INCOLICENSEDATE = @INCOLICENSEDATE,
INCOLICENSEUSEFULLIFE = @INCOLICENSEUSEFULLIFE,
APPROVECORP = @APPROVECORP,
APPROVEDATE = @APPROVEDATE,
APPROVEFILENO = @APPROVEFILENO,
DELEGATECORPTYPE = @DELEGATECORPTYPE,
DELEGATENAME = @DELEGATENAME,
DELEGATECARDTYPE = @DELEGATECARDTYPE,
DELEGATECARDNO = @DELEGATECARDNO,
DELEGATETEL = @DELEGATETEL,
FEEMANAGER = @FEEMANAGER,
FEEMANAGERDEPT = @FEEMANAGERDEPT,
FEEMANAGERTEL = @FEEMANAGERTEL,
FEEMANAGERCELLPHONE = @FEEMANAGERCELLPHONE,
FEEBANK = @FEEBANK,
FEEBANKNAME = @FEEBANKNAME,
FEEBANKACCNAME = @FEEBANKACCNAME,
FEEBANKACCOUNT = @FEEBANKACCOUNT,
PAYBANK = @PAYBANK,
PAYBANKNAME = @PAYBANKNAME,
PAYBANKACCNAME = @PAYBANKACCNAME,
PAYBANKACCOUNT = @PAYBANKACCOUNT,
DISTRICTCODE = @DISTRICTCODE,
ADDRESS = @ADDRESS,
ZIP = @ZIP,
TEL = @TEL,
FAX = @FAX,
URL = @URL,
SSTYPE = @SSTYPE,
EMAIL = @EMAIL,
FEEAREACODE = @FEEAREACODE,
PAYAREA = @PAYAREA,
FEETYPE = @FEETYPE,
TRANSTYPE = @TRANSTYPE,
CONFDATE = @CONFDATE,
PAYMANAGER = @PAYMANAGER,
PAYMANAGERDEPT = @PAYMANAGERDEPT,
PAYMANAGERTEL = @PAYMANAGERTEL,
DELEGATECELLPHONE = @DELEGATECELLPHONE,
SPECIALID = @SPECIALID,
FEEBELONGDEPT = @FEEBELONGDEPT,
TRADERATE = @TRADERATE,
JOINWAY = @JOINWAY,
BALANCECYC = @BALANCECYC
 WHERE 1=1  AND CORPSN = @CORPSN 
");

                        // The command is built from the fixed text and then attached to this
                        // connection and to trans, so the commit and the rollback cover it.
                        DbCommand commandCorp = db.CreateCommand(CommandType.Text, sbSqlStatementCorp.ToString());

                        commandCorp.Connection = conn;
                        commandCorp.Transaction = trans;

                        // CORPSN, the key in the WHERE clause, is declared as DbType.String like
                        // every other parameter here. Each declared name must match a placeholder
                        // in the UPDATE text, because the values below are set by name.
                        db.AddParameter(commandCorp, "CORPSN", DbType.String);
                        db.AddParameter(commandCorp, "OPERATOR", DbType.String);
                        db.AddParameter(commandCorp, "OPDATE", DbType.String);
                        db.AddParameter(commandCorp, "EXP_STATUS", DbType.String);
                        db.AddParameter(commandCorp, "EXP_DATE", DbType.String);
                        db.AddParameter(commandCorp, "ORGCODE", DbType.String);
                        db.AddParameter(commandCorp, "NAME", DbType.String);
                        db.AddParameter(commandCorp, "SHORTNAME", DbType.String);
                        db.AddParameter(commandCorp, "CORPTYPE", DbType.String);
                        db.AddParameter(commandCorp, "BELONG", DbType.String);
                        db.AddParameter(commandCorp, "ECOTYPE", DbType.String);
                        db.AddParameter(commandCorp, "TRADEPROPERTY", DbType.String);
                        db.AddParameter(commandCorp, "TRADECODE", DbType.String);
                        db.AddParameter(commandCorp, "SUPERIOR", DbType.String);
                        db.AddParameter(commandCorp, "INCOREGADDR", DbType.String);
                        db.AddParameter(commandCorp, "INCOLICENSETYPE", DbType.String);
                        db.AddParameter(commandCorp, "INCOLICENSENO", DbType.String);
                        db.AddParameter(commandCorp, "INCOLICENSEDATE", DbType.String);
                        db.AddParameter(commandCorp, "INCOLICENSEUSEFULLIFE", DbType.String);
                        db.AddParameter(commandCorp, "APPROVECORP", DbType.String);
                        db.AddParameter(commandCorp, "APPROVEDATE", DbType.String);
                        db.AddParameter(commandCorp, "APPROVEFILENO", DbType.String);
                        db.AddParameter(commandCorp, "DELEGATECORPTYPE", DbType.String);
                        db.AddParameter(commandCorp, "DELEGATENAME", DbType.String);
                        db.AddParameter(commandCorp, "DELEGATECARDTYPE", DbType.String);
                        db.AddParameter(commandCorp, "DELEGATECARDNO", DbType.String);
                        db.AddParameter(commandCorp, "DELEGATETEL", DbType.String);
                        db.AddParameter(commandCorp, "FEEMANAGER", DbType.String);
                        db.AddParameter(commandCorp, "FEEMANAGERDEPT", DbType.String);
                        db.AddParameter(commandCorp, "FEEMANAGERTEL", DbType.String);
                        db.AddParameter(commandCorp, "FEEMANAGERCELLPHONE", DbType.String);
                        db.AddParameter(commandCorp, "FEEBANK", DbType.String);
                        db.AddParameter(commandCorp, "FEEBANKNAME", DbType.String);
                        db.AddParameter(commandCorp, "FEEBANKACCNAME", DbType.String);
                        db.AddParameter(commandCorp, "FEEBANKACCOUNT", DbType.String);
                        db.AddParameter(commandCorp, "PAYBANK", DbType.String);
                        db.AddParameter(commandCorp, "PAYBANKNAME", DbType.String);
                        db.AddParameter(commandCorp, "PAYBANKACCNAME", DbType.String);
                        db.AddParameter(commandCorp, "PAYBANKACCOUNT", DbType.String);
                        db.AddParameter(commandCorp, "DISTRICTCODE", DbType.String);
                        db.AddParameter(commandCorp, "ADDRESS", DbType.String);
                        db.AddParameter(commandCorp, "ZIP", DbType.String);
                        db.AddParameter(commandCorp, "TEL", DbType.String);
                        db.AddParameter(commandCorp, "FAX", DbType.String);
                        db.AddParameter(commandCorp, "URL", DbType.String);
                        db.AddParameter(commandCorp, "SSTYPE", DbType.String);
                        db.AddParameter(commandCorp, "EMAIL", DbType.String);
                        db.AddParameter(commandCorp, "FEEAREACODE", DbType.String);
                        db.AddParameter(commandCorp, "PAYAREA", DbType.String);
                        db.AddParameter(commandCorp, "FEETYPE", DbType.String);
                        db.AddParameter(commandCorp, "TRANSTYPE", DbType.String);
                        db.AddParameter(commandCorp, "CONFDATE", DbType.String);
                        db.AddParameter(commandCorp, "PAYMANAGER", DbType.String);
                        db.AddParameter(commandCorp, "PAYMANAGERDEPT", DbType.String);
                        db.AddParameter(commandCorp, "PAYMANAGERTEL", DbType.String);
                        db.AddParameter(commandCorp, "DELEGATECELLPHONE", DbType.String);
                        db.AddParameter(commandCorp, "SPECIALID", DbType.String);
                        db.AddParameter(commandCorp, "FEEBELONGDEPT", DbType.String);
                        db.AddParameter(commandCorp, "TRADERATE", DbType.String);
                        db.AddParameter(commandCorp, "JOINWAY", DbType.String);
                        db.AddParameter(commandCorp, "BALANCECYC", DbType.String);
                        // As in AddCorporation, Prepare comes after the declarations and before
                        // the values are set.
                        commandCorp.Prepare();

                        DataRow drCorp = dr;
                        // CORPSN is read from the row like the other values. If the row's table
                        // lacks that column, the indexer throws and the transaction is rolled
                        // back. If its value matches no record, the update changes nothing.
                        db.SetParameterValue(commandCorp, "CORPSN", drCorp["CORPSN"]);
                        db.SetParameterValue(commandCorp, "OPERATOR", drCorp["OPERATOR"]);
                        db.SetParameterValue(commandCorp, "OPDATE", drCorp["OPDATE"]);
                        // EXP_STATUS and EXP_DATE come from the caller's row, so an update can
                        // also change the export state that SetExportStatus otherwise manages.
                        db.SetParameterValue(commandCorp, "EXP_STATUS", drCorp["EXP_STATUS"]);
                        db.SetParameterValue(commandCorp, "EXP_DATE", drCorp["EXP_DATE"]);
                        db.SetParameterValue(commandCorp, "ORGCODE", drCorp["ORGCODE"]);
                        db.SetParameterValue(commandCorp, "NAME", drCorp["NAME"]);
                        db.SetParameterValue(commandCorp, "SHORTNAME", drCorp["SHORTNAME"]);
                        db.SetParameterValue(commandCorp, "CORPTYPE", drCorp["CORPTYPE"]);
                        db.SetParameterValue(commandCorp, "BELONG", drCorp["BELONG"]);
                        db.SetParameterValue(commandCorp, "ECOTYPE", drCorp["ECOTYPE"]);
                        db.SetParameterValue(commandCorp, "TRADEPROPERTY", drCorp["TRADEPROPERTY"]);
                        db.SetParameterValue(commandCorp, "TRADECODE", drCorp["TRADECODE"]);
                        db.SetParameterValue(commandCorp, "SUPERIOR", drCorp["SUPERIOR"]);
                        db.SetParameterValue(commandCorp, "INCOREGADDR", drCorp["INCOREGADDR"]);
                        db.SetParameterValue(commandCorp, "INCOLICENSETYPE", drCorp["INCOLICENSETYPE"]);
                        db.SetParameterValue(commandCorp, "INCOLICENSENO", drCorp["INCOLICENSENO"]);
                        db.SetParameterValue(commandCorp, "INCOLICENSEDATE", drCorp["INCOLICENSEDATE"]);
                        db.SetParameterValue(commandCorp, "INCOLICENSEUSEFULLIFE", drCorp["INCOLICENSEUSEFULLIFE"]);
                        db.SetParameterValue(commandCorp, "APPROVECORP", drCorp["APPROVECORP"]);
                        db.SetParameterValue(commandCorp, "APPROVEDATE", drCorp["APPROVEDATE"]);
                        db.SetParameterValue(commandCorp, "APPROVEFILENO", drCorp["APPROVEFILENO"]);
                        db.SetParameterValue(commandCorp, "DELEGATECORPTYPE", drCorp["DELEGATECORPTYPE"]);
                        db.SetParameterValue(commandCorp, "DELEGATENAME", drCorp["DELEGATENAME"]);
                        db.SetParameterValue(commandCorp, "DELEGATECARDTYPE", drCorp["DELEGATECARDTYPE"]);
                        db.SetParameterValue(commandCorp, "DELEGATECARDNO", drCorp["DELEGATECARDNO"]);
                        db.SetParameterValue(commandCorp, "DELEGATETEL", drCorp["DELEGATETEL"]);
                        db.SetParameterValue(commandCorp, "FEEMANAGER", drCorp["FEEMANAGER"]);
                        db.SetParameterValue(commandCorp, "FEEMANAGERDEPT", drCorp["FEEMANAGERDEPT"]);
                        db.SetParameterValue(commandCorp, "FEEMANAGERTEL", drCorp["FEEMANAGERTEL"]);
                        db.SetParameterValue(commandCorp, "FEEMANAGERCELLPHONE", drCorp["FEEMANAGERCELLPHONE"]);
                        db.SetParameterValue(commandCorp, "FEEBANK", drCorp["FEEBANK"]);
                        db.SetParameterValue(commandCorp, "FEEBANKNAME", drCorp["FEEBANKNAME"]);
                        db.SetParameterValue(commandCorp, "FEEBANKACCNAME", drCorp["FEEBANKACCNAME"]);
                        db.SetParameterValue(commandCorp, "FEEBANKACCOUNT", drCorp["FEEBANKACCOUNT"]);
                        db.SetParameterValue(commandCorp, "PAYBANK", drCorp["PAYBANK"]);
                        db.SetParameterValue(commandCorp, "PAYBANKNAME", drCorp["PAYBANKNAME"]);
                        db.SetParameterValue(commandCorp, "PAYBANKACCNAME", drCorp["PAYBANKACCNAME"]);
                        db.SetParameterValue(commandCorp, "PAYBANKACCOUNT", drCorp["PAYBANKACCOUNT"]);
                        db.SetParameterValue(commandCorp, "DISTRICTCODE", drCorp["DISTRICTCODE"]);
                        db.SetParameterValue(commandCorp, "ADDRESS", drCorp["ADDRESS"]);
                        db.SetParameterValue(commandCorp, "ZIP", drCorp["ZIP"]);
                        db.SetParameterValue(commandCorp, "TEL", drCorp["TEL"]);
                        db.SetParameterValue(commandCorp, "FAX", drCorp["FAX"]);
                        db.SetParameterValue(commandCorp, "URL", drCorp["URL"]);
                        db.SetParameterValue(commandCorp, "SSTYPE", drCorp["SSTYPE"]);
                        db.SetParameterValue(commandCorp, "EMAIL", drCorp["EMAIL"]);
                        db.SetParameterValue(commandCorp, "FEEAREACODE", drCorp["FEEAREACODE"]);
                        db.SetParameterValue(commandCorp, "PAYAREA", drCorp["PAYAREA"]);
                        db.SetParameterValue(commandCorp, "FEETYPE", drCorp["FEETYPE"]);
                        db.SetParameterValue(commandCorp, "TRANSTYPE", drCorp["TRANSTYPE"]);
                        db.SetParameterValue(commandCorp, "CONFDATE", drCorp["CONFDATE"]);
                        db.SetParameterValue(commandCorp, "PAYMANAGER", drCorp["PAYMANAGER"]);
                        db.SetParameterValue(commandCorp, "PAYMANAGERDEPT", drCorp["PAYMANAGERDEPT"]);
                        db.SetParameterValue(commandCorp, "PAYMANAGERTEL", drCorp["PAYMANAGERTEL"]);
                        db.SetParameterValue(commandCorp, "DELEGATECELLPHONE", drCorp["DELEGATECELLPHONE"]);
                        db.SetParameterValue(commandCorp, "SPECIALID", drCorp["SPECIALID"]);
                        db.SetParameterValue(commandCorp, "FEEBELONGDEPT", drCorp["FEEBELONGDEPT"]);
                        db.SetParameterValue(commandCorp, "TRADERATE", drCorp["TRADERATE"]);
                        db.SetParameterValue(commandCorp, "JOINWAY", drCorp["JOINWAY"]);
                        db.SetParameterValue(commandCorp, "BALANCECYC", drCorp["BALANCECYC"]);
                        // The count returned by ExecuteNonQuery is not checked, so an update whose
                        // CORPSN matched no record still commits and returns true.
                        commandCorp.ExecuteNonQuery();
                        // The commit comes before the close for the same reason as in
                        // AddCorporation: closing with a pending transaction would roll it back.
                        db.CommitTransaction(trans);
                        conn.Close();
                        // True only means the statement ran and committed, not that any record
                        // changed.
                        return true;
                    }
                    catch (Exception e)
                    {
                        // Undoes the update when any step inside the try has thrown.
                        trans.Rollback();
                        ExceptionManager.OutPutLog(e);
                        // The exception is logged above and then rethrown, so callers get the
                        // exception rather than false.
                        throw e;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 获得企业信息
        /// </summary>
        /// <param name="corpSn"></param>
        /// <param name="orgCode"></param>
        /// <returns></returns>
        public DataSet GetCorporationInfo(string corpSn, string orgCode)
        {
            // The query text is built by appending optional filters to a fixed SELECT, and the
            // filter values are written into the text itself rather than bound as parameters.
            StringBuilder strSql = new StringBuilder();
            // Every stored column comes back, but SSTYPE has each ',50' substring removed:
            // '10,50,20' becomes '10,20' and '10,50' becomes '10'. A value such as '50,10' is
            // unchanged because no comma precedes that 50. The WHERE clause drops rows whose
            // SSTYPE is exactly '50', and a NULL SSTYPE also fails the <> comparison under SQL's
            // three-valued logic, so those rows are left out too.
            strSql.AppendLine(@"
        SELECT CORPSN
		        ,OPERATOR
		        ,OPDATE
		        ,EXP_STATUS
		        ,EXP_DATE
		        ,ORGCODE
		        ,NAME
		        ,SHORTNAME
		        ,CORPTYPE
		        ,BELONG
		        ,ECOTYPE
		        ,TRADEPROPERTY
		        ,TRADECODE
		        ,SUPERIOR
		        ,INCOREGADDR
		        ,INCOLICENSETYPE
		        ,INCOLICENSENO
		        ,INCOLICENSEDATE
		        ,INCOLICENSEUSEFULLIFE
		        ,APPROVECORP
		        ,APPROVEDATE
		        ,APPROVEFILENO
		        ,DELEGATECORPTYPE
		        ,DELEGATENAME
		        ,DELEGATECARDTYPE
		        ,DELEGATECARDNO
		        ,DELEGATETEL
		        ,FEEMANAGER
		        ,FEEMANAGERDEPT
		        ,FEEMANAGERTEL
		        ,FEEMANAGERCELLPHONE
		        ,FEEBANK
		        ,FEEBANKNAME
		        ,FEEBANKACCNAME
		        ,FEEBANKACCOUNT
		        ,PAYBANK
		        ,PAYBANKNAME
		        ,PAYBANKACCNAME
		        ,PAYBANKACCOUNT
		        ,DISTRICTCODE
		        ,ADDRESS
		        ,ZIP
		        ,TEL
		        ,FAX
		        ,URL
		        ,REPLACE(SSTYPE,',50','') AS SSTYPE
		        ,EMAIL
		        ,FEEAREACODE
		        ,PAYAREA
		        ,FEETYPE
		        ,TRANSTYPE
		        ,CONFDATE
		        ,PAYMANAGER
		        ,PAYMANAGERDEPT
		        ,PAYMANAGERTEL
		        ,DELEGATECELLPHONE
		        ,SPECIALID
		        ,FEEBELONGDEPT
		        ,TRADERATE
		        ,JOINWAY
		        ,BALANCECYC
                FROM M_CORP_PREREGISTRATION 
                WHERE 1=1 
                      AND  M_CORP_PREREGISTRATION.SSTYPE<>'50'
                ");

            // With both arguments null or empty, no filter is added and every row that passes the
            // SSTYPE condition is returned. When both are set, the two conditions are combined
            // with AND.
            if (!string.IsNullOrEmpty(corpSn))
            {
                long corpSnValue;
                // The parse result is ignored. A non-numeric or out-of-range corpSn leaves
                // corpSnValue at 0, so 'abc' filters on CORPSN = 0 and normally finds nothing.
                // Default integer parsing allows surrounding white space, so ' 42 ' filters on 42.
                long.TryParse(corpSn, out corpSnValue);
                // Only the parsed number reaches the SQL text, never the caller's raw string. For
                // example, corpSn '123' appends ' AND M_CORP_PREREGISTRATION.CORPSN = 123 ' on its
                // own line.
                strSql.AppendFormat(" AND M_CORP_PREREGISTRATION.CORPSN = {0} ", corpSnValue).AppendLine();
            }
            // An empty orgCode is treated as no filter, not as a search for an empty code.
            if (!string.IsNullOrEmpty(orgCode))
            {
                // Each single quote in orgCode is doubled before the value is placed between
                // quotes. For example, AB'C is written as 'AB''C', and the SQL literal then
                // compares as AB'C.
                strSql.AppendFormat(" AND M_CORP_PREREGISTRATION.ORGCODE = '{0}' ", orgCode.Replace("'", "''")).AppendLine();
            }
            // The assembled text is run through db.ExecuteDataSet, and that DataSet goes straight
            // back to the caller.
            return db.ExecuteDataSet(strSql.ToString());
        }

        /// <summary>
        /// 获得企业信息(打印用)
        /// </summary>
        /// <param name="corpsn"></param>
        /// <returns></returns>
        public DataSet GetCorporationInfoForPrint(string corpsn)
        {
            // Uses the same table and SSTYPE filter as GetCorporationInfo, but most code columns
            // are replaced by the NAME of a matching lookup row. LEFT OUTER JOIN keeps a record
            // whose code has no match and leaves that column NULL. FEEAREACODE returns as FEEAREA
            // and SPECIALID as SPECIAL, and FEEBELONGDEPT uses FULLNAME. OPERATOR, OPDATE and the
            // export columns are absent. FEEBANK and PAYBANK stay as stored because their joins
            // are commented out. The 5000 argument is only the builder's initial capacity.
            StringBuilder strSql = new StringBuilder(@"
SELECT   M_CORP_PREREGISTRATION.CORPSN, M_CORP_PREREGISTRATION.ORGCODE, M_CORP_PREREGISTRATION.NAME, 
                M_CORP_PREREGISTRATION.SHORTNAME, D_CORPTYPE.NAME AS CORPTYPE, D_BELONG.NAME AS BELONG, 
                D_ECOTYPE.NAME AS ECOTYPE, D_TRADEPROPERTY.NAME AS TRADEPROPERTY, 
                D_TRADECODE.NAME AS TRADECODE, M_CORP_PREREGISTRATION.SUPERIOR, 
                M_CORP_PREREGISTRATION.INCOREGADDR, D_INCOLICENSETYPE.NAME AS INCOLICENSETYPE, 
                M_CORP_PREREGISTRATION.INCOLICENSENO, M_CORP_PREREGISTRATION.INCOLICENSEDATE, 
                M_CORP_PREREGISTRATION.INCOLICENSEUSEFULLIFE, M_CORP_PREREGISTRATION.APPROVECORP, 
                M_CORP_PREREGISTRATION.APPROVEDATE, M_CORP_PREREGISTRATION.APPROVEFILENO, 
                D_DELEGATECORPTYPE.NAME AS DELEGATECORPTYPE, M_CORP_PREREGISTRATION.DELEGATENAME, 
                D_TC_ZJLX.NAME AS DELEGATECARDTYPE, M_CORP_PREREGISTRATION.DELEGATECARDNO, 
                M_CORP_PREREGISTRATION.DELEGATETEL, M_CORP_PREREGISTRATION.FEEMANAGER, 
                M_CORP_PREREGISTRATION.FEEMANAGERDEPT, M_CORP_PREREGISTRATION.FEEMANAGERTEL, 
                M_CORP_PREREGISTRATION.FEEMANAGERCELLPHONE, M_CORP_PREREGISTRATION.FEEBANK, 
                M_CORP_PREREGISTRATION.FEEBANKNAME, M_CORP_PREREGISTRATION.PAYBANKNAME, 
                M_CORP_PREREGISTRATION.FEEBANKACCNAME, M_CORP_PREREGISTRATION.FEEBANKACCOUNT, 
                M_CORP_PREREGISTRATION.PAYBANK, M_CORP_PREREGISTRATION.PAYBANKACCNAME, 
                M_CORP_PREREGISTRATION.PAYBANKACCOUNT,D_DISTRICT.NAME AS DISTRICTCODE, 
                M_CORP_PREREGISTRATION.ADDRESS, M_CORP_PREREGISTRATION.ZIP, M_CORP_PREREGISTRATION.TEL, 
                M_CORP_PREREGISTRATION.FAX, M_CORP_PREREGISTRATION.URL,
                REPLACE(SSTYPE,',50','') SSTYPE, 
                M_CORP_PREREGISTRATION.EMAIL, D_FEEAREA.NAME AS FEEAREA, D_PAYAREA.NAME AS PAYAREA, 
                D_FEETYPE.NAME AS FEETYPE, D_TRANSPEASANTS.NAME AS TRANSTYPE, M_CORP_PREREGISTRATION.CONFDATE, 
                M_CORP_PREREGISTRATION.PAYMANAGER, M_CORP_PREREGISTRATION.PAYMANAGERDEPT, 
                M_CORP_PREREGISTRATION.PAYMANAGERTEL, M_CORP_PREREGISTRATION.DELEGATECELLPHONE, 
                D_CORPSPECIAL.NAME AS SPECIAL, D_SSORG_SIXIAN.FULLNAME AS FEEBELONGDEPT, 
                M_CORP_PREREGISTRATION.TRADERATE, D_JOINWAY.NAME AS JOINWAY, 
                D_PAYPERIOD.NAME AS BALANCECYC
FROM      M_CORP_PREREGISTRATION LEFT OUTER JOIN
                D_CORPTYPE ON D_CORPTYPE.CODE = M_CORP_PREREGISTRATION.CORPTYPE LEFT OUTER JOIN
                D_BELONG ON D_BELONG.CODE = M_CORP_PREREGISTRATION.BELONG LEFT OUTER JOIN
                D_ECOTYPE ON D_ECOTYPE.CODE = M_CORP_PREREGISTRATION.ECOTYPE LEFT OUTER JOIN
                D_TRADEPROPERTY ON 
                D_TRADEPROPERTY.CODE = M_CORP_PREREGISTRATION.TRADEPROPERTY LEFT OUTER JOIN
                D_TRADECODE ON D_TRADECODE.CODE = M_CORP_PREREGISTRATION.TRADECODE LEFT OUTER JOIN
                D_INCOLICENSETYPE ON 
                D_INCOLICENSETYPE.CODE = M_CORP_PREREGISTRATION.INCOLICENSETYPE LEFT OUTER JOIN
                D_DELEGATECORPTYPE ON 
                D_DELEGATECORPTYPE.CODE = M_CORP_PREREGISTRATION.DELEGATECORPTYPE LEFT OUTER JOIN
                D_FEEAREA ON D_FEEAREA.CODE = M_CORP_PREREGISTRATION.FEEAREACODE LEFT OUTER JOIN
                D_PAYAREA ON D_PAYAREA.CODE = M_CORP_PREREGISTRATION.PAYAREA LEFT OUTER JOIN
                D_FEETYPE ON D_FEETYPE.CODE = M_CORP_PREREGISTRATION.FEETYPE LEFT OUTER JOIN
                D_TRANSPEASANTS ON D_TRANSPEASANTS.CODE = M_CORP_PREREGISTRATION.TRANSTYPE LEFT OUTER JOIN
                D_CORPSPECIAL ON D_CORPSPECIAL.CODE = M_CORP_PREREGISTRATION.SPECIALID LEFT OUTER JOIN
                D_SSORG_SIXIAN ON D_SSORG_SIXIAN.CODE = M_CORP_PREREGISTRATION.FEEBELONGDEPT LEFT OUTER JOIN
                D_DISTRICT ON D_DISTRICT.CODE = M_CORP_PREREGISTRATION.DISTRICTCODE LEFT OUTER JOIN
                D_PAYPERIOD ON D_PAYPERIOD.CODE = M_CORP_PREREGISTRATION.BALANCECYC LEFT OUTER JOIN
                D_JOINWAY ON D_JOINWAY.CODE = M_CORP_PREREGISTRATION.JOINWAY LEFT OUTER JOIN
                --P_BANKNO AS P_FEEBANK ON P_FEEBANK.CODE = M_CORP_PREREGISTRATION.FEEBANK LEFT OUTER JOIN
                --P_BANKNO AS P_PAYBANK ON P_PAYBANK.CODE = M_CORP_PREREGISTRATION.PAYBANK LEFT OUTER JOIN
                D_TC_ZJLX ON D_TC_ZJLX.CODE = M_CORP_PREREGISTRATION.DELEGATECARDTYPE
WHERE 1=1 AND  M_CORP_PREREGISTRATION.SSTYPE<>'50'", 5000);

            // With corpsn null or empty, every record that passes the SSTYPE filter is returned,
            // each with its lookup names.
            if (!string.IsNullOrEmpty(corpsn))
            {
                long corpsnValue;
                // As in GetCorporationInfo, a value that does not parse leaves 0, so the filter
                // becomes CORPSN = 0.
                long.TryParse(corpsn, out corpsnValue);
                // The parsed number, not the caller's string, is what enters the SQL text.
                strSql.AppendFormat("AND CORPSN = {0}", corpsnValue);
            }
            // Runs the assembled text through db.ExecuteDataSet and returns that DataSet
            // unchanged.
            return db.ExecuteDataSet(strSql.ToString());
        }

        /// <summary>
        /// 更新企业申报状态
        /// </summary>
        /// <param name="corpsn"></param>
        /// <param name="expStatus"></param>
        /// <returns></returns>
        public bool SetExportStatus(string corpsn, string expStatus)
        {
            // Both arguments are required; if either is null or empty, the method returns false
            // without opening a connection. Any later failure throws instead of returning false.
            if (string.IsNullOrEmpty(expStatus) || string.IsNullOrEmpty(corpsn))
            {
                return false;
            }

            // Only the two export columns of the record with the given CORPSN are changed; every
            // other column, OPDATE included, keeps its value.
            string strSql = @"
UPDATE  M_CORP_PREREGISTRATION
SET         EXP_STATUS = @EXP_STATUS, EXP_DATE = @EXP_DATE
WHERE   (CORPSN = @CORPSN)";

            // A single UPDATE runs here, so no transaction is begun. The connection is closed in
            // finally and disposed again by the using block.
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                // Everything after the open sits in this try, so any failure is logged and
                // rethrown, and finally still runs.
                try
                {
                    // The command is attached only to the connection; no Transaction is assigned
                    // because none exists in this method.
                    DbCommand command = db.CreateCommand(CommandType.Text, strSql);
                    command.Connection = conn;

                    db.AddParameter(command, "EXP_STATUS", DbType.String);
                    db.AddParameter(command, "EXP_DATE", DbType.String);
                    // CORPSN is declared as DbType.Int32 here, while UpdateCorporation declares it
                    // as String. The value assigned below is the caller's string, which this
                    // method never parses.
                    db.AddParameter(command, "CORPSN", DbType.Int32);

                    // expStatus is stored exactly as passed; beyond the emptiness check above,
                    // this method places no limit on its value.
                    db.SetParameterValue(command, "EXP_STATUS", expStatus);
                    // EXP_DATE keeps only the first eight characters of the Util.GetSysDate
                    // string, while OPDATE elsewhere stores the whole string. A string shorter
                    // than eight characters would make Substring throw
                    // ArgumentOutOfRangeException, which is logged and rethrown.
                    db.SetParameterValue(command, "EXP_DATE", Util.GetSysDate().Substring(0,8));
                    // The raw corpsn string is handed to db.SetParameterValue for the Int32
                    // parameter.
                    db.SetParameterValue(command, "CORPSN", corpsn);
                    // Here Prepare runs after the values are set, whereas the corporation methods
                    // prepare before filling them.
                    command.Prepare();
                    // The affected-row count is not inspected, so a CORPSN that matches no record
                    // still returns true.
                    command.ExecuteNonQuery();
                    // This return still passes through finally, so the connection is closed on
                    // success as well.
                    return true;
                }
                catch (Exception e)
                {
                    // The exception is logged and then rethrown, and the finally block still
                    // closes the connection.
                    ExceptionManager.OutPutLog(e);
                    throw e;
                }
                finally
                {
                    // Runs both on the successful return and on the rethrow, before the using
                    // block disposes the connection.
                    conn.Close();
                }
            }
        }

        #endregion
    }
}
