/*
 * Reads and writes M_CORPEXTRAINSURANCE rows, each tied to a person (PSNSN), a declaring
 * corporation (DECLARE_CORP) and a year, with an amount and a note, and tracks whether each row
 * has been exported. Each public method builds SQL text with named placeholders and binds every
 * value as a string, either through SetParameter or through the InPlaceholders/SetInParameters
 * pair for IN lists. Most methods then run the command through QueryDataSet or ExecuteCommand,
 * which open a fresh connection for that one call; the insert and update methods open their own
 * connection and transaction instead. Export state lives in EXP_STATUS: UpdateExportStatus moves
 * rows from 0 to 1 under a new batch number, and SetExportBack moves whole batches back to 0. The
 * export readers copy the joined rows into a DataTable supplied by the caller, whose columns must
 * already exist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain or remoting
    /// context use an instance by reference, so the calls run where the object was created.
    /// </summary>
    public class CorpExtraInsuranceService : MarshalByRefObject, ICorpExtraInsuranceService
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();
        /// <summary>
        /// Each instance creates its own Database wrapper from the shared connection string. Every
        /// method gets its connections and commands from this wrapper, so one instance serves all
        /// of the queries below.
        /// </summary>
        Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);

        /// <summary>
        /// 获取单位增员基本信息
        /// </summary>
        /// <param name="Corpsn"></param>
        /// <param name="psnsn"></param>
        /// <param name="year"></param>
        /// <param name="isHistory">是否查询历史记录 true则按年份从大到小查正常状态下年份</param>
        /// <returns></returns>
        public DataSet GetCorpExtraInfo(string Corpsn, string psnsn, string year, bool isHistory)
        {

            // This query has two modes. Without history it returns only the row for exactly that
            // year whose Exp_status is 0. With history it returns every row up to that year,
            // newest first, whatever its export status.
            StringBuilder sql = new StringBuilder();
            sql.Append(@"
                            select INS.*
                            from M_CORPEXTRAINSURANCE INS
                            where INS.PSNSN=@PSNSN
                                  and INS.DECLARE_CORP=@DECLARE_CORP  
                        ");
            // Example: with year "2020" and isHistory true, rows for 2020, 2019 and earlier come
            // back, ordered by YEAR descending. With isHistory false, only the 2020 row with
            // Exp_status 0 is returned, if there is one.
            if (isHistory)
            {
                //提高效率，InsYear小于当前年份，不再需要判断保险停开标志
                sql.Append(" and  INS.YEAR<=@YEAR  ORDER BY INS.YEAR desc ");
            }
            else
            {
                sql.Append(" and INS.YEAR=@YEAR and INS.Exp_status=0");
            }
            // All three parameters are added in both branches, because both SQL variants use
            // @PSNSN, @DECLARE_CORP and @YEAR.
            DbCommand command = db.CreateCommand(CommandType.Text, sql.ToString());
            SetParameter(command, "PSNSN", psnsn);
            SetParameter(command, "DECLARE_CORP", Corpsn);
            SetParameter(command, "YEAR", year);
            DataSet ds = QueryDataSet(command);
            return ds;
        }

        /// <summary>
        /// Adds a string-typed parameter and sets its value in one step. The name is passed without
        /// the @ sign that the SQL text uses. Calling it twice with the same name on one command
        /// would add two parameters.
        /// </summary>
        private void SetParameter(DbCommand command, string name, string value)
        {
            db.AddParameter(command, name, DbType.String);
            db.SetParameterValue(command, name, value);
        }

        private static string InPlaceholders(string prefix, List<string> values)
        {
            List<string> names = new List<string>();
            for (int i = 0; i < values.Count; i++)
            {
                names.Add("@" + prefix + i);
            }
            return string.Join(",", names.ToArray());
        }

        /// <summary>
        /// Pairs with InPlaceholders: it binds prefix+i to values[i] in the same order. Both must
        /// be called with the same prefix and the same list, or the names in the SQL will not match
        /// the bound parameters.
        /// </summary>
        private void SetInParameters(DbCommand command, string prefix, List<string> values)
        {
            for (int i = 0; i < values.Count; i++)
            {
                SetParameter(command, prefix + i, values[i]);
            }
        }

        /// <summary>
        /// Opens a new connection for this single command and loads the reader's result into a new
        /// DataSet as a table named "Table". The using blocks close the reader before the
        /// connection and dispose both even if loading throws. Callers read the result as
        /// ds.Tables[0].
        /// </summary>
        private DataSet QueryDataSet(DbCommand command)
        {
            DataSet ds = new DataSet();
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                command.Connection = conn;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    // OverwriteChanges loads the rows as unchanged, so the returned DataSet has no
                    // pending changes.
                    ds.Load(reader, LoadOption.OverwriteChanges, "Table");
                }
            }
            return ds;
        }

        /// <summary>
        /// Runs a non-query on its own connection, with no transaction and no check of the affected
        /// row count. Any exception passes up to the caller.
        /// </summary>
        private void ExecuteCommand(DbCommand command)
        {
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                command.Connection = conn;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 判断大额医疗补助是否已存在
        /// </summary>
        /// <param name="psnsn"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public DataSet isExistsCorpExtraInfo(string psnsn, string year)
        {

            // Unlike GetCorpExtraInfo, this lookup does not filter by corporation or export
            // status, so it finds the person's rows for that year under any corporation. The LEFT
            // JOIN keeps rows whose Declare_Corp has no M_CORPORATION_COMMON match; for those rows
            // SSN and CORPNAME are null.
            StringBuilder sql = new StringBuilder();
            sql.Append(@"
                            select INS.*,COM.SSN,COM.Name as CORPNAME
                            from M_CORPEXTRAINSURANCE INS LEFT  JOIN M_CORPORATION_COMMON COM 
                                ON INS.Declare_Corp=COM.CORPSN
                            where INS.PSNSN=@PSNSN
                                  and  INS.YEAR=@YEAR 
                        ");

            DbCommand command = db.CreateCommand(CommandType.Text, sql.ToString());
            SetParameter(command, "PSNSN", psnsn);
            SetParameter(command, "YEAR", year);
            DataSet ds = QueryDataSet(command);
            return ds;
        }

        /// <summary>
        /// 删除一单位增员信息
        /// </summary>
        /// <param name="SN">流水号</param>
        public bool DelCorpExtraInfo(string SN)
        {
            // Deletes by SN only. Any exception during the delete is caught and reported as false.
            // A SN that matches no row still returns true, because the affected row count is not
            // checked.
            StringBuilder sql = new StringBuilder();
            try
            {
                sql.Append(@"
                          DELETE FROM M_CORPEXTRAINSURANCE WHERE SN=@SN
                        ");
                DbCommand command = db.CreateCommand(CommandType.Text, sql.ToString());
                SetParameter(command, "SN", SN);
                ExecuteCommand(command);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 单位增员信息添加
        /// </summary>
        /// <param name="psnsn">流水号</param>
        /// <param name="year">年度</param>
        /// <param name="declare_corp">单位流水号</param>
        /// <param name="fee">金额</param>
        /// <param name="note">备注</param>
        /// <returns></returns>
        public bool AddCorpExtraInfo(string psnsn, string year, string declare_corp, string fee, string note, string operateor)
        {
            // The new row's SN is taken from a serial-number counter inside the same transaction
            // as the insert. If the insert fails, the counter step is rolled back along with it.
            string sn = string.Empty;
            StringBuilder sql = new StringBuilder();

            DbCommand getSN = Util.CreateGetSerialNoCommand("CORPEXTRAINSURANCE_SN");
            DbCommand updateSN = Util.CreateUpdateSerialNoCommand("CORPEXTRAINSURANCE_SN");

            sql.Append(string.Format(@"
                          INSERT INTO M_CORPEXTRAINSURANCE(SN,DECLARE_CORP,PSNSN,YEAR,MONEY_AMNT,NOTE,OPERATOR,OPDATE) 
                            VALUES(@SN,@DECLARE_CORP,@PSNSN,@YEAR,@MONEY_AMNT,@NOTE,@OPERATOR,@OPDATE)
                        "));
            // Parameters are declared up front and given values only after the SN is known inside
            // the transaction. MONEY_AMNT and OPDATE are bound as strings like everything else.
            DbCommand command = db.CreateCommand(CommandType.Text, sql.ToString());
            db.AddParameter(command, "SN", DbType.String);
            db.AddParameter(command, "DECLARE_CORP", DbType.String);
            db.AddParameter(command, "PSNSN", DbType.String);
            db.AddParameter(command, "YEAR", DbType.String);
            db.AddParameter(command, "MONEY_AMNT", DbType.String);
            db.AddParameter(command, "NOTE", DbType.String);
            db.AddParameter(command, "OPERATOR", DbType.String);
            db.AddParameter(command, "OPDATE", DbType.String);
            // The operation date is read from Util.GetSysDate before the connection opens, and is
            // stored as a string in OPDATE.
            string opDate = Util.GetSysDate();
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // All three commands are attached to the same connection and transaction
                        // before they run. A command not given the transaction could not run on a
                        // connection that has one pending.
                        getSN.Connection = conn;
                        getSN.Transaction = trans;
                        getSN.Prepare();
                        updateSN.Connection = conn;
                        updateSN.Transaction = trans;
                        updateSN.Prepare();
                        command.Connection = conn;
                        command.Transaction = trans;
                        command.Prepare();

                        // Order matters: the update runs first, and the value read right after it
                        // becomes the SN. Reading before updating would return the counter's value
                        // from before this call.
                        updateSN.ExecuteNonQuery();
                        // ExecuteScalar returning null would make ToString throw. That exception
                        // is caught by the handler below, which rolls back and rethrows.
                        sn = getSN.ExecuteScalar().ToString();

                        db.SetParameterValue(command, "SN", sn);
                        db.SetParameterValue(command, "DECLARE_CORP", declare_corp);
                        db.SetParameterValue(command, "PSNSN", psnsn);
                        db.SetParameterValue(command, "YEAR", year);
                        db.SetParameterValue(command, "MONEY_AMNT", fee);
                        db.SetParameterValue(command, "NOTE", note);
                        db.SetParameterValue(command, "OPERATOR", operateor);
                        db.SetParameterValue(command, "OPDATE", opDate);
                        command.ExecuteNonQuery();

                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        // After a rollback the exception is logged and rethrown unchanged, so the
                        // method never returns false. The caller gets either true or the original
                        // exception.
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        throw;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 修改单位大额补助初始数据
        /// </summary>
        /// <param name="sn">流水号</param>
        /// <param name="fee">金额</param>
        /// <param name="note">备注</param>
        /// <returns></returns>
        public bool UpdateCorpExtraInfo(string sn, string fee, string note)
        {
            // Changes only MONEY_AMNT and NOTE for one SN. The person, year, corporation and
            // export fields stay as they are. A SN that matches no row still commits and returns
            // true.
            StringBuilder sql = new StringBuilder();
            sql.Append(string.Format(@"
                          UPDATE M_CORPEXTRAINSURANCE SET MONEY_AMNT=@MONEY_AMNT,NOTE=@NOTE
                          WHERE SN=@SN
                        "));
            DbCommand command = db.CreateCommand(CommandType.Text, sql.ToString());
            db.AddParameter(command, "SN", DbType.String);
            db.AddParameter(command, "MONEY_AMNT", DbType.String);
            db.AddParameter(command, "NOTE", DbType.String);
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        command.Connection = conn;
                        command.Transaction = trans;
                        command.Prepare();

                        db.SetParameterValue(command, "SN", sn);
                        db.SetParameterValue(command, "MONEY_AMNT", fee);
                        db.SetParameterValue(command, "NOTE", note);
                        command.ExecuteNonQuery();

                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        throw;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 取得单位大额补助生成报盘数据
        /// </summary>
        /// <param name="corpsn">单位SN</param>
        /// <param name="year">年度</param>
        /// <param name="dtExport">输出DataTable</param>
        public void GetCorpExtraExport(string corpsn, string year, ref DataTable dtExport)
        {
            // Rows come from two joins: people found in M_PERSON_COMMON and people found in
            // M_PSN_RED_LIST. Both halves are limited to this corporation, this year and
            // Exp_status 0, so rows already exported are left out.
            StringBuilder sql = new StringBuilder();
            VALLENORExchangeService service = new VALLENORExchangeService();
            sql.Append(string.Format(@"
                            select M_CORPEXTRAINSURANCE.*,M_PERSON_COMMON.idcard,M_PERSON_COMMON.name,
                                    M_CORPORATION_COMMON.ssn,M_CORPORATION_COMMON.name as corpname,D_PAYAREA.NAME AS AREA
                            from M_CORPEXTRAINSURANCE inner join M_PERSON_COMMON 
                                    on M_PERSON_COMMON.psnsn=M_CORPEXTRAINSURANCE.psnsn 
                                left join M_CORPORATION_COMMON
                                on M_CORPORATION_COMMON.corpsn=M_CORPEXTRAINSURANCE.declare_corp
                                LEFT JOIN M_CORPORATION_MEDICAL
                                   ON M_CORPORATION_MEDICAL.CORPSN=M_CORPEXTRAINSURANCE.declare_corp
                                LEFT JOIN D_PAYAREA
                                    ON M_CORPORATION_MEDICAL.PAYAREA=D_PAYAREA.CODE
                            where M_CORPEXTRAINSURANCE.declare_corp=@DECLARE_CORP and M_CORPEXTRAINSURANCE.year=@YEAR
                                   and M_CORPEXTRAINSURANCE.Exp_status=0
                        "));

            // UNION drops rows that are identical in both halves, so a person present in both
            // person tables appears once unless the joined columns differ. The halves must keep
            // the same column list and order.
            sql.AppendLine(" union ");
            sql.Append(string.Format(@"
                            select M_CORPEXTRAINSURANCE.*,M_PSN_RED_LIST.idcard,M_PSN_RED_LIST.name,
                                    M_CORPORATION_COMMON.ssn,M_CORPORATION_COMMON.name as corpname,D_PAYAREA.NAME AS AREA
                            from M_CORPEXTRAINSURANCE inner join M_PSN_RED_LIST 
                                    on M_PSN_RED_LIST.psnsn=M_CORPEXTRAINSURANCE.psnsn 
                                left join M_CORPORATION_COMMON
                                on M_CORPORATION_COMMON.corpsn=M_CORPEXTRAINSURANCE.declare_corp
                                LEFT JOIN M_CORPORATION_MEDICAL
                                   ON M_CORPORATION_MEDICAL.CORPSN=M_CORPEXTRAINSURANCE.declare_corp
                                LEFT JOIN D_PAYAREA
                                    ON M_CORPORATION_MEDICAL.PAYAREA=D_PAYAREA.CODE
                            where M_CORPEXTRAINSURANCE.declare_corp=@DECLARE_CORP and M_CORPEXTRAINSURANCE.year=@YEAR
                                   and M_CORPEXTRAINSURANCE.Exp_status=0
                        "));
            // Both halves share the @DECLARE_CORP and @YEAR placeholders, so each parameter is
            // added only once.
            DbCommand command = db.CreateCommand(CommandType.Text, sql.ToString());
            SetParameter(command, "DECLARE_CORP", corpsn);
            SetParameter(command, "YEAR", year);
            DataSet ds = QueryDataSet(command);

            // When the query returns no rows, dtExport is left untouched and the contact lookup is
            // skipped.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                // Contact details are fetched once per call for the corporation and reused for
                // every exported row. Only the first row of the lookup result is used.
                DataSet dsLink = service.GetMedicalLinkInfo(corpsn, "-1");
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // dtExport must already contain every column named below; assigning to a
                    // column that does not exist throws ArgumentException. Null database values
                    // become empty strings through ToString, so REPORT_DATE is usually empty for
                    // these unexported rows.
                    DataRow drExport = dtExport.NewRow();
                    drExport["UNIT_CODE"] = dr["ssn"].ToString();
                    drExport["MEDIGAP_YEAR"] = dr["year"].ToString();
                    drExport["ID_CARD"] = dr["idcard"].ToString();
                    drExport["PER_NAME"] = dr["name"].ToString();
                    drExport["FEE_AMNT"] = dr["money_amnt"].ToString();
                    drExport["REMARK"] = dr["note"].ToString();
                    drExport["UNIT_NAME"] = dr["corpname"].ToString();
                    drExport["INPUT_DATE"] = dr["opdate"].ToString();
                    drExport["REPORT_DATE"] = dr["EXP_DATE"].ToString();
                    // YEARS takes the year argument, which equals each row's year here because the
                    // query filters on that year.
                    drExport["YEARS"] = year;
                    drExport["sn"] = dr["sn"].ToString();

                    if (dsLink != null && dsLink.Tables.Count > 0 && dsLink.Tables[0].Rows.Count > 0)
                    {
                        // The contact values are copied as raw objects without ToString, so a null
                        // in the lookup is stored as DBNull. When the lookup returns nothing,
                        // Link_Man and Link_Tel keep the new row's defaults.
                        drExport["Link_Man"]
                            = dsLink.Tables[0].Rows[0]["LinkName"];
                        drExport["Link_Tel"]
                            = dsLink.Tables[0].Rows[0]["LinkTel"];
                    }
                    drExport["FEEAREA"] = dr["AREA"].ToString();
                    dtExport.Rows.Add(drExport);
                }
            }
        }

        /// <summary>
        /// 取得单位大额补助生成报盘数据
        /// </summary>
        /// <param name="corpsn">单位SN</param>
        /// <param name="batchNo">报盘批号集合</param>
        /// <param name="dtExport">输出DataTable</param>
        public void GetCorpExtraExportByBatchNo(string corpsn, List<string> batchNo, ref DataTable dtExport)
        {
            // The same two-half query as GetCorpExtraExport, but filtered only by export batch
            // number, with no corporation, year or status condition. corpsn is used only to fetch
            // the contact details, so rows from batches of other corporations are still returned.
            StringBuilder sql = new StringBuilder();
            VALLENORExchangeService service = new VALLENORExchangeService();
            sql.Append(string.Format(@"
                            select M_CORPEXTRAINSURANCE.*,M_PERSON_COMMON.idcard,M_PERSON_COMMON.name,
                                    M_CORPORATION_COMMON.ssn,M_CORPORATION_COMMON.name as corpname,D_PAYAREA.NAME AS AREA
                            from M_CORPEXTRAINSURANCE inner join M_PERSON_COMMON 
                                    on M_PERSON_COMMON.psnsn=M_CORPEXTRAINSURANCE.psnsn 
                                left join M_CORPORATION_COMMON
                                on M_CORPORATION_COMMON.corpsn=M_CORPEXTRAINSURANCE.declare_corp
                                LEFT JOIN M_CORPORATION_MEDICAL
                                   ON M_CORPORATION_MEDICAL.CORPSN=M_CORPEXTRAINSURANCE.declare_corp
                                LEFT JOIN D_PAYAREA
                                    ON M_CORPORATION_MEDICAL.PAYAREA=D_PAYAREA.CODE
                            where  M_CORPEXTRAINSURANCE.EXP_BATCH_NO in ({0})
                        ", InPlaceholders("EXP_BATCH_NO", batchNo)));
            sql.AppendLine(" union ");
            sql.Append(string.Format(@"
                            select M_CORPEXTRAINSURANCE.*,M_PSN_RED_LIST.idcard,M_PSN_RED_LIST.name,
                                    M_CORPORATION_COMMON.ssn,M_CORPORATION_COMMON.name as corpname,D_PAYAREA.NAME AS AREA
                            from M_CORPEXTRAINSURANCE inner join M_PSN_RED_LIST 
                                    on M_PSN_RED_LIST.psnsn=M_CORPEXTRAINSURANCE.psnsn 
                                left join M_CORPORATION_COMMON
                                on M_CORPORATION_COMMON.corpsn=M_CORPEXTRAINSURANCE.declare_corp
                                LEFT JOIN M_CORPORATION_MEDICAL
                                   ON M_CORPORATION_MEDICAL.CORPSN=M_CORPEXTRAINSURANCE.declare_corp
                                LEFT JOIN D_PAYAREA
                                    ON M_CORPORATION_MEDICAL.PAYAREA=D_PAYAREA.CODE
                            where M_CORPEXTRAINSURANCE.EXP_BATCH_NO in ({0})
                        ", InPlaceholders("EXP_BATCH_NO", batchNo)));
            DbCommand command = db.CreateCommand(CommandType.Text, sql.ToString());
            // Binding happens once for both halves; InPlaceholders and SetInParameters must both
            // use the "EXP_BATCH_NO" prefix.
            SetInParameters(command, "EXP_BATCH_NO", batchNo);
            DataSet ds = QueryDataSet(command);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                DataSet dsLink = service.GetMedicalLinkInfo(corpsn, "-1");
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    DataRow drExport = dtExport.NewRow();
                    drExport["UNIT_CODE"] = dr["ssn"].ToString();
                    drExport["MEDIGAP_YEAR"] = dr["year"].ToString();
                    drExport["ID_CARD"] = dr["idcard"].ToString();
                    drExport["PER_NAME"] = dr["name"].ToString();
                    drExport["FEE_AMNT"] = dr["money_amnt"].ToString();
                    drExport["REMARK"] = dr["note"].ToString();
                    drExport["UNIT_NAME"] = dr["corpname"].ToString();
                    drExport["INPUT_DATE"] = dr["opdate"].ToString();
                    drExport["REPORT_DATE"] = dr["EXP_DATE"].ToString();
                    // YEARS comes from each row rather than from an argument, because the batches
                    // may cover rows of several years.
                    drExport["YEARS"] = dr["YEAR"].ToString();
                    drExport["sn"] = dr["sn"].ToString();

                    if (dsLink != null && dsLink.Tables.Count > 0 && dsLink.Tables[0].Rows.Count > 0)
                    {
                        drExport["Link_Man"]
                            = dsLink.Tables[0].Rows[0]["LinkName"];
                        drExport["Link_Tel"]
                            = dsLink.Tables[0].Rows[0]["LinkTel"];
                    }

                    drExport["FEEAREA"] = dr["AREA"].ToString();
                    dtExport.Rows.Add(drExport);
                }
            }
        }

        /// <summary>
        /// 单位大额报盘处理
        /// </summary>
        /// <param name="sns">流水号集合</param>
        /// <param name="corpSN">单位流水号</param>
        /// <param name="year">年度</param>
        /// <param name="time">时间</param>
        public void UpdateExportStatus(List<string> sns, string corpSN, string year, string time)
        {
            // 报盘状态：0 未报盘 1 已报盘
            StringBuilder sql = new StringBuilder();
            // One batch number is drawn per call, and every row this update touches shares it.
            // SetExportBack and the batch readers later use that number to find the rows again.
            string batchNo = Util.GetSerialNo("CORPEXTRAINSURANCE_EXP_BATCH_NO"); //报盘批号

            // The WHERE 1=1 start lets each optional filter below be appended with a leading AND,
            // whichever of them are present.
            sql.AppendLine(@"
UPDATE M_CORPEXTRAINSURANCE SET 
            EXP_STATUS = 1, 
            EXP_BATCH_NO = @EXP_BATCH_NO,
            EXP_DATE = @EXP_DATE
            WHERE 1=1
");
            // Each optional filter is added only when its input is present. With no corporation,
            // no SN list and no year, the statement marks every row that still has Exp_Status 0.
            // Example: sns ["A","B"] with corpSN "C1" and an empty year gives AND
            // Declare_Corp=@DECLARE_CORP AND SN IN (@SN0,@SN1) And Exp_Status=0.
            if (!string.IsNullOrEmpty(corpSN))
            {
                sql.AppendLine(" AND Declare_Corp = @DECLARE_CORP ");
            }
            if (sns != null && sns.Count > 0)
            {
                sql.AppendLine(string.Format(" AND SN IN ({0}) ", InPlaceholders("SN", sns)));
            }
            if (!string.IsNullOrEmpty(year))
            {
                sql.AppendLine(" AND YEAR=@YEAR");
            }

            // Limiting the update to Exp_Status 0 keeps rows that were already exported on their
            // original batch number and date.
            sql.AppendLine("And Exp_Status = 0");

            // The parameter binding below repeats the same three conditions as the SQL building
            // above. The two must stay in step, or a placeholder would be left without a value.
            DbCommand command = db.CreateCommand(CommandType.Text, sql.ToString());
            SetParameter(command, "EXP_BATCH_NO", batchNo);
            // EXP_DATE is stored exactly as the caller passes it, as a string.
            // GetCorpExtraExportRecord's date filters compare against this stored value.
            SetParameter(command, "EXP_DATE", time);
            if (!string.IsNullOrEmpty(corpSN))
            {
                SetParameter(command, "DECLARE_CORP", corpSN);
            }
            if (sns != null && sns.Count > 0)
            {
                SetInParameters(command, "SN", sns);
            }
            if (!string.IsNullOrEmpty(year))
            {
                SetParameter(command, "YEAR", year);
            }
            ExecuteCommand(command);
        }

        /// <summary>
        /// 撤消报盘数据
        /// </summary>
        /// <param name="expBatchNos">报盘批号集合</param>
        public void SetExportBack(List<string> expBatchNos)
        {
            // Returns every row of the given batches to the unexported state, clearing the batch
            // number and date. Nothing checks the current status or the corporation. Once reset,
            // the rows can be picked up again by UpdateExportStatus under a new batch number.
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(string.Format("  UPDATE M_CORPEXTRAINSURANCE SET EXP_BATCH_NO =NULL, EXP_DATE =NULL, EXP_STATUS = 0 WHERE EXP_BATCH_NO IN ({0})"
                , InPlaceholders("EXP_BATCH_NO", expBatchNos)));
            DbCommand command = db.CreateCommand(CommandType.Text, sql.ToString());
            SetInParameters(command, "EXP_BATCH_NO", expBatchNos);
            ExecuteCommand(command);
        }

        /// <summary>
        /// 取得单位大额的报盘记录集
        /// </summary>
        /// <param name="corpSN">单位SN</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="batchNo">报盘批号</param>
        /// <returns>报盘记录集</returns>
        public DataSet GetCorpExtraExportRecord(string corpSN, string startDate, string endDate, string batchNo)
        {
            // Lists exported batches (Exp_Status 1) for one corporation, using the old-style comma
            // join with the condition in WHERE. DISTINCT turns the detail rows into one row for
            // each combination of batch, date, corporation and SSN. Because one UpdateExportStatus
            // call writes a single batch number and date, that is usually one row per batch.
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("Select Distinct M_CORPEXTRAINSURANCE.Exp_Batch_No, M_CORPEXTRAINSURANCE.Exp_Date, M_CORPEXTRAINSURANCE.Declare_Corp, M_CORPORATION_Common.SSN ");
            sql.AppendLine("From M_CORPEXTRAINSURANCE, M_Corporation_Common ");
            sql.AppendLine("Where M_CORPEXTRAINSURANCE.Declare_Corp = M_CORPORATION_Common.CorpSN ");
            sql.AppendLine("And M_CORPEXTRAINSURANCE.Exp_Status = 1 ");
            sql.AppendLine("And M_CORPEXTRAINSURANCE.Declare_Corp = ").Append("@DECLARE_CORP").Append(" ");
            // Only corporations whose M_CORPORATION_Common STATUS is '1' are listed, so a batch of
            // a corporation with any other status does not appear.
            sql.AppendLine("AND M_CORPORATION_Common.STATUS = '1'");

            // Both date bounds are inclusive and optional, and they are compared against Exp_Date
            // as stored. Each parameter is added only when its matching condition was appended.
            if (!string.IsNullOrEmpty(startDate))
            {
                sql.Append(" And M_CORPEXTRAINSURANCE.Exp_Date >= ").Append("@START_DATE").Append(" ");
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sql.Append(" And M_CORPEXTRAINSURANCE.Exp_Date <= ").Append("@END_DATE").Append(" ");
            }
            if (!string.IsNullOrEmpty(batchNo))
            {
                sql.Append(" And M_CORPEXTRAINSURANCE.Exp_Batch_No = ").Append("@EXP_BATCH_NO");
            }

            DbCommand command = db.CreateCommand(CommandType.Text, sql.ToString());
            SetParameter(command, "DECLARE_CORP", corpSN);
            if (!string.IsNullOrEmpty(startDate))
            {
                SetParameter(command, "START_DATE", startDate);
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                SetParameter(command, "END_DATE", endDate);
            }
            if (!string.IsNullOrEmpty(batchNo))
            {
                SetParameter(command, "EXP_BATCH_NO", batchNo);
            }
            DataSet ds = QueryDataSet(command);
            return ds;
        }

        /// <summary>
        /// 得到单位大额的报盘明细
        /// </summary>
        /// <param name="batchNos">报盘批号集合</param>
        /// <param name="dtExport">明细DataTable</param>
        public void GetCorpExtraExportDetail(string appInfo, List<string> batchNos, ref DataTable dtExport)
        {
            // A null or empty list is rejected before any placeholders are built.
            // ArgumentNullException is thrown for both cases.
            if (batchNos == null || batchNos.Count == 0)
            {
                throw new ArgumentNullException("bachNos", "报盘批号不能为空");
            }

            StringBuilder sql = new StringBuilder();
            sql.Append(string.Format(@"
                            select M_CORPEXTRAINSURANCE.*,M_PERSON_COMMON.idcard,M_PERSON_COMMON.name,
                                    M_CORPORATION_COMMON.ssn,M_CORPORATION_COMMON.name as corpname
                            from M_CORPEXTRAINSURANCE  inner join M_PERSON_COMMON 
                                    on M_PERSON_COMMON.psnsn=M_CORPEXTRAINSURANCE.psnsn 
                                left join M_CORPORATION_COMMON
                                on M_CORPORATION_COMMON.corpsn=M_CORPEXTRAINSURANCE.declare_corp
                            where M_CORPEXTRAINSURANCE.EXP_BATCH_NO in ({0})     
                        ", InPlaceholders("EXP_BATCH_NO", batchNos)));

            // The red-list half is added only when appInfo equals "JD" in any letter case;
            // otherwise only people in M_PERSON_COMMON are returned. UNION ALL keeps duplicates
            // across the two halves, unlike the export queries above. This query joins neither
            // M_CORPORATION_MEDICAL nor D_PAYAREA.
            if (appInfo.ToUpper() == "JD")
            {
                sql.AppendLine(" UNION ALL ");
                sql.Append(string.Format(@"
                            select M_CORPEXTRAINSURANCE.*,M_PSN_RED_LIST.idcard,M_PSN_RED_LIST.name,
                                    M_CORPORATION_COMMON.ssn,M_CORPORATION_COMMON.name as corpname
                            from M_CORPEXTRAINSURANCE inner join M_PSN_RED_LIST 
                                    on M_PSN_RED_LIST.psnsn=M_CORPEXTRAINSURANCE.psnsn 
                                left join M_CORPORATION_COMMON
                                on M_CORPORATION_COMMON.corpsn=M_CORPEXTRAINSURANCE.declare_corp
                            where M_CORPEXTRAINSURANCE.EXP_BATCH_NO in ({0})     
                        ", InPlaceholders("EXP_BATCH_NO", batchNos)));

            }
            DbCommand command = db.CreateCommand(CommandType.Text, sql.ToString());
            // The parameters are bound once, and they serve one or both halves, whichever the SQL
            // contains.
            SetInParameters(command, "EXP_BATCH_NO", batchNos);
            DataSet ds = QueryDataSet(command);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Unlike the export methods, the detail rows carry EXP_BATCH_NO and leave
                    // YEARS, the contact columns and FEEAREA unset, so dtExport needs only the
                    // columns assigned here.
                    DataRow drExport = dtExport.NewRow();
                    drExport["UNIT_CODE"] = dr["ssn"].ToString();
                    drExport["MEDIGAP_YEAR"] = dr["year"].ToString();
                    drExport["ID_CARD"] = dr["idcard"].ToString();
                    drExport["PER_NAME"] = dr["name"].ToString();
                    drExport["FEE_AMNT"] = dr["money_amnt"].ToString();
                    drExport["REMARK"] = dr["note"].ToString();
                    drExport["UNIT_NAME"] = dr["corpname"].ToString();
                    drExport["INPUT_DATE"] = dr["opdate"].ToString();
                    drExport["REPORT_DATE"] = dr["EXP_DATE"].ToString();
                    drExport["EXP_BATCH_NO"] = dr["EXP_BATCH_NO"].ToString();
                    drExport["sn"] = dr["sn"].ToString();
                    dtExport.Rows.Add(drExport);
                }
            }
            // AcceptChanges runs even when no rows were added. It marks every row in dtExport as
            // unchanged, including any rows the caller had added or changed before this call.
            dtExport.AcceptChanges();
        }
    }
}
