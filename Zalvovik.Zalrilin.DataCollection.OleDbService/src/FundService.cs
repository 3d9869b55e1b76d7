/*
 * Serves the fee confirmation, back-payment, export and next-year student screens over the OleDb
 * database. Query methods build SQL with ? placeholders in a StringBuilder and collect
 * OleDbParameters in the same order, because OleDb binds by position. Text and Number normalise
 * inputs so that blank values become DBNull. Save methods open one connection and one transaction,
 * walk the caller's rows and commit once, so a failure on any row rolls back all of them.
 * M_YLYX_SJQK and M_NEXTYEAR_STUDENT rows move from EXP_STATUS 0 or NULL to 1 when exported, and
 * the save methods leave exported rows alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using System.Text;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using Zalvovik.Zalrilin.DataCollection.IService;

namespace Zalvovik.Zalrilin.DataCollection.OleDbService
{
    /// <summary>
    /// 资金管理（缴费确认、报盘）数据服务
    /// 缴费标准P_YLYX_JFBZ（年度、结算人员类别）；缴费情况M_YLYX_SJQK（MEDICALSUBSIDY='000'为个人现金缴费，其余为享受医疗财政补助，
    /// FORCEFEEFLAG='1'为补缴）；下年度学生参保缴费名单M_NEXTYEAR_STUDENT（FEEFLAG '1'应缴费，'2'已缴费）
    /// </summary>
    public class FundService : MarshalByRefObject, IFundService
    {
        public FundService()
        {
        }

        #region 参数
        /// <summary>
        /// Builds a positional VarChar parameter; the name "?" plays no part in binding. Null,
        /// DBNull and whitespace-only values become DBNull, and anything else is sent trimmed, so "
        /// 24 " is bound as "24".
        /// </summary>
        private static OleDbParameter Text(object value)
        {
            OleDbParameter parameter = new OleDbParameter("?", OleDbType.VarChar);
            parameter.Value = value == null || value == DBNull.Value || value.ToString().Trim() == "" ? (object)DBNull.Value : value.ToString().Trim();
            return parameter;
        }

        /// <summary>
        /// Builds a positional Decimal parameter from the value's text, parsed with the invariant
        /// culture: a comma is a group separator and a dot is the decimal point, so "1,200.5"
        /// becomes 1200.5. Blank input becomes DBNull. Text that is not a number throws
        /// FormatException, which every save method turns into a rollback.
        /// </summary>
        private static OleDbParameter Number(object value)
        {
            OleDbParameter parameter = new OleDbParameter("?", OleDbType.Decimal);
            parameter.Value = value == null || value == DBNull.Value || value.ToString().Trim() == ""
                ? (object)DBNull.Value : decimal.Parse(value.ToString().Trim(), NumberStyles.Number, CultureInfo.InvariantCulture);
            return parameter;
        }

        /// <summary>
        /// 部门、结算人员类别条件（空为不限）
        /// </summary>
        private static void AppendDeptAndPsnType(StringBuilder sql, List<OleDbParameter> parameters, string deptId, string psnType)
        {
            // Each optional filter appends its clause and its parameter together, which keeps
            // placeholder order and parameter order aligned. A null or empty argument adds
            // neither, so the filter is not applied. The department id goes through Number, so it
            // must be numeric text.
            if (!string.IsNullOrEmpty(deptId))
            {
                sql.Append(" AND P.DEPT_ID = ?");
                parameters.Add(Number(deptId));
            }
            if (!string.IsNullOrEmpty(psnType))
            {
                sql.Append(" AND P.FEEPSNTYPE = ?");
                parameters.Add(Text(psnType));
            }
        }
        #endregion

        /// <summary>
        /// 缴费标准中的最大年度
        /// </summary>
        public string GetMaxYearFromJFBZ()
        {
            // MAX over no rows yields DBNull, so an empty standards table returns an empty string,
            // which callers read as "no standard".
            object year = OleDbHelper.GetOneValue("SELECT MAX(BIZYEAR) FROM P_YLYX_JFBZ");
            return year == null || year == DBNull.Value ? string.Empty : year.ToString();
        }

        #region 缴费确认
        /// <summary>
        /// 待确认人员：本单位在册（STATUS=1）、该年度有缴费标准的人员；CHKSEL为已确认（该年度有缴费情况）
        /// </summary>
        private static DataSet GetConfirmInfo(string bizYear, string corpSN, string deptId, string psnType, bool subsidy)
        {
            // CHKSEL counts the person's M_YLYX_SJQK rows for the year, so 0 means unconfirmed and
            // 1 or more means confirmed. SaveConfirmInfo later reads the same column, after the
            // user may have changed it, to decide inserts and deletes.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT (SELECT COUNT(*) FROM M_YLYX_SJQK S WHERE S.PSNSN = P.PSNSN AND S.BIZYEAR = BZ.BIZYEAR) AS CHKSEL, ");
            sql.Append("BZ.BIZYEAR, P.PSNSN, P.CORPSN, P.IDCARD, P.NAME AS PSN_NAME, SX.NAME AS SEX, D.NAME AS DEPT_NAME, P.FEEPSNTYPE, PT.NAME AS FEEPSNTYPE_NAME, ");
            sql.Append("P.MEDPSNTYPE, P.MEDICALSUBSIDY, MS.NAME AS MEDICALSUBSIDY_NAME, P.FEEMETHOD, ");
            // The amount depends on the branch. With FEESTD 400 and AVGSUBSIDY 320, a cash payer's
            // FEE is 400 - 320 = 80 and a subsidised person's FEE is 320.
            sql.Append(subsidy ? "BZ.AVGSUBSIDY AS FEE " : "(BZ.FEESTD - BZ.AVGSUBSIDY) AS FEE ");
            // The inner join on the standard, limited to one year in the WHERE clause, drops
            // anyone whose FEEPSNTYPE has no standard for that year. The nested parentheses are
            // the form Access SQL needs to chain several joins.
            sql.Append("FROM ((((M_PERSON P INNER JOIN P_YLYX_JFBZ BZ ON P.FEEPSNTYPE = BZ.FEEPSNTYPE) ");
            sql.Append("LEFT JOIN M_DEPARTMENT D ON P.DEPT_ID = D.ID) LEFT JOIN D_SEX SX ON P.SEX = SX.CODE) ");
            sql.Append("LEFT JOIN D_FEEPSNTYPE PT ON P.FEEPSNTYPE = PT.CODE) LEFT JOIN D_MEDICALSUBSIDY MS ON P.MEDICALSUBSIDY = MS.CODE ");
            // Placeholder order is year then unit, matching the two parameters created next; any
            // filters appended afterwards add their parameters after these.
            sql.Append("WHERE P.STATUS = 1 AND BZ.BIZYEAR = ? AND P.CORPSN = ? AND ");
            sql.Append(subsidy ? "P.MEDICALSUBSIDY <> '000'" : "P.MEDICALSUBSIDY = '000'");
            List<OleDbParameter> parameters = new List<OleDbParameter> { Number(bizYear), Number(corpSN) };
            AppendDeptAndPsnType(sql, parameters, deptId, psnType);
            sql.Append(" ORDER BY D.NAME, P.IDCARD");
            return OleDbHelper.ExecuteDataSet(sql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 个人现金缴费确认的人员
        /// </summary>
        public DataSet GetFeeConfirmInfo(string bizYear, string corpSN, string deptId, string psnType)
        {
            return GetConfirmInfo(bizYear, corpSN, deptId, psnType, false);
        }

        /// <summary>
        /// 享受医疗财政补助确认的人员
        /// </summary>
        public DataSet GetSubsidyConfirmInfo(string bizYear, string corpSN, string deptId, string psnType)
        {
            return GetConfirmInfo(bizYear, corpSN, deptId, psnType, true);
        }

        /// <summary>
        /// 已确认的个人现金缴费（expNo不为空时为该报盘批次的）
        /// </summary>
        private static DataSet GetActFeeInfo(string bizYear, string corpSN, string deptId, string psnType, string expNo)
        {
            // Starts from M_YLYX_SJQK rather than from the standard, so it lists what was actually
            // recorded, with the stored FEE, and only cash rows. The department and type filters
            // test the person's current M_PERSON values, not the record's stored FEEPSNTYPE.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT S.BIZYEAR, S.FEEYEAR, S.PSNSN, S.CORPSN, C.SSN, C.NAME AS CORP_NAME, P.IDCARD, P.NAME AS PSN_NAME, SX.NAME AS SEX, D.NAME AS DEPT_NAME, ");
            sql.Append("S.FEEPSNTYPE, PT.NAME AS FEEPSNTYPE_NAME, S.MEDPSNTYPE, S.MEDICALSUBSIDY, S.FEEMETHOD, S.FEE, S.FORCEFEEFLAG, S.EXP_STATUS, S.EXP_BATCH_NO, S.EXP_DATE, S.OPDATE ");
            sql.Append("FROM ((((M_YLYX_SJQK S INNER JOIN M_PERSON P ON S.PSNSN = P.PSNSN) LEFT JOIN M_CORPORATION C ON S.CORPSN = C.CORPSN) ");
            sql.Append("LEFT JOIN M_DEPARTMENT D ON P.DEPT_ID = D.ID) LEFT JOIN D_SEX SX ON P.SEX = SX.CODE) LEFT JOIN D_FEEPSNTYPE PT ON S.FEEPSNTYPE = PT.CODE ");
            sql.Append("WHERE S.BIZYEAR = ? AND S.CORPSN = ? AND S.MEDICALSUBSIDY = '000'");
            List<OleDbParameter> parameters = new List<OleDbParameter> { Number(bizYear), Number(corpSN) };
            AppendDeptAndPsnType(sql, parameters, deptId, psnType);
            // A batch number narrows the list to rows exported in that batch. GetActFeeConfirmInfo
            // passes null and so sees every confirmed cash row, exported or not.
            if (!string.IsNullOrEmpty(expNo))
            {
                sql.Append(" AND S.EXP_BATCH_NO = ?");
                parameters.Add(Number(expNo));
            }
            sql.Append(" ORDER BY D.NAME, P.IDCARD");
            return OleDbHelper.ExecuteDataSet(sql.ToString(), parameters.ToArray());
        }

        public DataSet GetActFeeConfirmInfo(string bizYear, string corpSN, string deptId, string psnType)
        {
            return GetActFeeInfo(bizYear, corpSN, deptId, psnType, null);
        }

        public DataSet GetActFeeConfirmInfoForReport(string bizYear, string corpSN, string deptId, string psnType, string expNo)
        {
            return GetActFeeInfo(bizYear, corpSN, deptId, psnType, expNo);
        }

        /// <summary>
        /// 保存确认结果：CHKSEL为1的人员写入该年度缴费情况，CHKSEL为0的删除其未报盘的缴费情况；已报盘的不变
        /// </summary>
        private static string SaveConfirmInfo(string bizYear, string corpSN, DataSet confirmDataSet, string operatorSN)
        {
            // One timestamp is taken before the loop, so every record inserted by this call shares
            // the same OPDATE.
            string opDate = Util.GetSysDate();
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                OleDbTransaction trans = cn.BeginTransaction();
                try
                {
                    // Each row is first checked against the stored record for the same year,
                    // person and unit. An exported record (EXP_STATUS "1") is skipped, so neither
                    // ticking nor unticking can change it.
                    foreach (DataRow dr in confirmDataSet.Tables[0].Rows)
                    {
                        DataTable existing = OleDbHelper.ExecuteDataTable(trans, CommandType.Text,
                            "SELECT EXP_STATUS FROM M_YLYX_SJQK WHERE BIZYEAR = ? AND PSNSN = ? AND CORPSN = ?", Number(bizYear), Number(dr["PSNSN"]), Number(corpSN));
                        if (existing.Rows.Count > 0 && Convert.ToString(existing.Rows[0]["EXP_STATUS"]) == "1")
                        {
                            continue;
                        }
                        // Accepts both the numeric counts returned by GetConfirmInfo and a boolean
                        // grid column. "0" and "False" mean unselected, while "2" or "True" mean
                        // selected. An empty or DBNull value also counts as selected, because
                        // Convert.ToString gives "".
                        bool selected = Convert.ToString(dr["CHKSEL"]) != "0" && Convert.ToString(dr["CHKSEL"]).ToLower() != "false";
                        // Only two cases write anything: a stored but unticked record is deleted,
                        // and a ticked row with no record is inserted. A ticked row that already
                        // has a record, or an unticked row with none, is left as it is, so saving
                        // the same grid twice changes nothing the second time.
                        if (existing.Rows.Count > 0 && !selected)
                        {
                            OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_YLYX_SJQK WHERE BIZYEAR = ? AND PSNSN = ? AND CORPSN = ?",
                                Number(bizYear), Number(dr["PSNSN"]), Number(corpSN));
                        }
                        else if (existing.Rows.Count == 0 && selected)
                        {
                            InsertFee(trans, bizYear, corpSN, dr, null, operatorSN, opDate);
                        }
                    }
                    // All rows commit together. On any exception the whole batch rolls back and
                    // the message is returned instead of thrown; an empty string means success.
                    trans.Commit();
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// 写入一条缴费情况（行中的FEEPSNTYPE、MEDPSNTYPE、MEDICALSUBSIDY、FEEMETHOD、FEE）
        /// </summary>
        private static void InsertFee(OleDbTransaction trans, object bizYear, object corpSN, DataRow dr, string forceFeeFlag, string operatorSN, string opDate)
        {
            // The twelve ? values bind in column order. FEEYEAR is given the business year as
            // well. EXP_STATUS is written as 0 so the export query's not-exported filter picks the
            // row up. A null forceFeeFlag becomes DBNull through Text, marking a regular payment;
            // '1' marks a back payment.
            OleDbHelper.ExecuteNonQuery(trans, CommandType.Text,
                "INSERT INTO M_YLYX_SJQK (BIZYEAR, PSNSN, CORPSN, OPERATOR, OPDATE, FEEYEAR, FEEPSNTYPE, MEDPSNTYPE, MEDICALSUBSIDY, FEEMETHOD, FEE, FORCEFEEFLAG, EXP_STATUS) " +
                "VALUES (?,?,?,?,?,?,?,?,?,?,?,?,0)",
                Number(bizYear), Number(dr["PSNSN"]), Number(corpSN), Number(operatorSN), Number(opDate), Number(bizYear), Text(dr["FEEPSNTYPE"]),
                Text(dr["MEDPSNTYPE"]), Text(dr["MEDICALSUBSIDY"]), Text(dr["FEEMETHOD"]), Number(dr["FEE"]), Text(forceFeeFlag));
        }

        /// <summary>
        /// Cash and subsidy confirmation share one save path. Which kind of record is written
        /// depends only on the MEDICALSUBSIDY, FEE and other values carried in the caller's rows.
        /// </summary>
        public string SaveFeeConfirmInfo(string bizYear, string corpSN, DataSet feeConfirmDataSet, string operatorSN)
        {
            return SaveConfirmInfo(bizYear, corpSN, feeConfirmDataSet, operatorSN);
        }

        public string SaveSubsidyConfirmInfo(string bizYear, string corpSN, DataSet feeConfirmDataSet, string operatorSN)
        {
            return SaveConfirmInfo(bizYear, corpSN, feeConfirmDataSet, operatorSN);
        }
        #endregion

        #region 补缴
        /// <summary>
        /// 人员某年度的缴费信息：标准、已缴（ALREADY，该年度的缴费情况条数）
        /// </summary>
        private static DataSet GetPsnFeeOfYear(string year, string corpSn, string idCard, string psnName)
        {
            // Unlike GetConfirmInfo, this does not require STATUS 1. IIF picks the amount per
            // person: MEDICALSUBSIDY '000' gets FEESTD - AVGSUBSIDY, anything else gets
            // AVGSUBSIDY. ALREADY counts the person's records for that year across all units.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT (SELECT COUNT(*) FROM M_YLYX_SJQK S WHERE S.PSNSN = P.PSNSN AND S.BIZYEAR = BZ.BIZYEAR) AS ALREADY, ");
            sql.Append("BZ.BIZYEAR, P.PSNSN, P.CORPSN, C.NAME AS CORP_NAME, P.IDCARD, P.NAME AS PSN_NAME, P.FEEPSNTYPE, PT.NAME AS FEEPSNTYPE_NAME, P.MEDPSNTYPE, P.MEDICALSUBSIDY, P.FEEMETHOD, ");
            sql.Append("IIF(P.MEDICALSUBSIDY = '000', BZ.FEESTD - BZ.AVGSUBSIDY, BZ.AVGSUBSIDY) AS FEE ");
            sql.Append("FROM ((M_PERSON P INNER JOIN P_YLYX_JFBZ BZ ON P.FEEPSNTYPE = BZ.FEEPSNTYPE) LEFT JOIN M_CORPORATION C ON P.CORPSN = C.CORPSN) ");
            sql.Append("LEFT JOIN D_FEEPSNTYPE PT ON P.FEEPSNTYPE = PT.CODE WHERE BZ.BIZYEAR = ?");
            List<OleDbParameter> parameters = new List<OleDbParameter> { Number(year) };
            // Unit, ID card and name are optional exact-match filters. With none given, every
            // person whose type has a standard for the year is returned.
            if (!string.IsNullOrEmpty(corpSn))
            {
                sql.Append(" AND P.CORPSN = ?");
                parameters.Add(Number(corpSn));
            }
            if (!string.IsNullOrEmpty(idCard))
            {
                sql.Append(" AND P.IDCARD = ?");
                parameters.Add(Text(idCard));
            }
            if (!string.IsNullOrEmpty(psnName))
            {
                sql.Append(" AND P.NAME = ?");
                parameters.Add(Text(psnName));
            }
            return OleDbHelper.ExecuteDataSet(sql.Append(" ORDER BY P.IDCARD").ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 预缴期补缴当年：人员在当前年度（缴费标准最大年度）的缴费信息
        /// </summary>
        public DataSet GetFeeSameYearInfo(string idCard, string psnName, out string ErrMsg)
        {
            // If no standard exists, the empty year string becomes DBNull and BIZYEAR = NULL
            // matches nothing, so the not-found message is set. Only the first row's ALREADY is
            // checked for the already-paid message.
            DataSet ds = GetPsnFeeOfYear(GetMaxYearFromJFBZ(), null, idCard, psnName);
            ErrMsg = ds.Tables[0].Rows.Count == 0 ? "未找到该人员或其结算人员类别无当年缴费标准！"
                : Convert.ToInt32(ds.Tables[0].Rows[0]["ALREADY"]) > 0 ? "该人员当年已缴费！" : string.Empty;
            return ds;
        }

        /// <summary>
        /// 保存补缴当年：未缴费的人员写入当年补缴（FORCEFEEFLAG='1'）
        /// </summary>
        public string SaveFeeSameYearInfo(DataSet feeSameYearDataSet, string operatorSN)
        {
            // Rows whose ALREADY count was non-zero when queried are skipped. The others are
            // inserted as back payments (FORCEFEEFLAG '1') using each row's own BIZYEAR and
            // CORPSN. An error rolls back every insert and comes back as the returned message.
            string opDate = Util.GetSysDate();
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                OleDbTransaction trans = cn.BeginTransaction();
                try
                {
                    foreach (DataRow dr in feeSameYearDataSet.Tables[0].Rows)
                    {
                        if (Convert.ToInt32(dr["ALREADY"]) == 0)
                        {
                            InsertFee(trans, dr["BIZYEAR"], dr["CORPSN"], dr, "1", operatorSN, opDate);
                        }
                    }
                    trans.Commit();
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// 补缴上年：本单位人员在上一年度（缴费标准最大年度的前一年）的缴费信息
        /// </summary>
        /// <param name="appVersion">应用版本（school/street/mj）</param>
        public DataSet GetFeeLastYearInfo(string corpSn, string idCard, string psnName, string appVersion, out string errMsg)
        {
            // The previous year is derived from the highest standard year, so "2024" gives 2023.
            // When no standard exists, the method returns null with an error message instead of a
            // DataSet.
            string maxYear = GetMaxYearFromJFBZ();
            if (maxYear == string.Empty)
            {
                errMsg = "没有缴费标准！";
                return null;
            }
            DataSet ds = GetPsnFeeOfYear((Convert.ToInt32(maxYear) - 1).ToString(), corpSn, idCard, psnName);
            errMsg = ds.Tables[0].Rows.Count == 0 ? "没有符合条件的人员！" : string.Empty;
            return ds;
        }

        /// <summary>
        /// 保存补缴上年：listDueFeePsn的人员写入补缴（FORCEFEEFLAG='1'），listAlreadyPsn的人员删除其未报盘的补缴
        /// </summary>
        public bool SaveFeeLastYearInfo(DataRow[] listDueFeePsn, DataRow[] listAlreadyPsn, string operatorId)
        {
            // Inside the transaction, each due person is counted again by year and person across
            // all units. A back payment is inserted only when no record exists, so saving twice
            // does not duplicate rows.
            string opDate = Util.GetSysDate();
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                OleDbTransaction trans = cn.BeginTransaction();
                try
                {
                    foreach (DataRow dr in listDueFeePsn)
                    {
                        object count = OleDbHelper.ExecuteDataTable(trans, CommandType.Text, "SELECT COUNT(*) FROM M_YLYX_SJQK WHERE BIZYEAR = ? AND PSNSN = ?",
                            Number(dr["BIZYEAR"]), Number(dr["PSNSN"])).Rows[0][0];
                        if (Convert.ToInt32(count) == 0)
                        {
                            InsertFee(trans, dr["BIZYEAR"], dr["CORPSN"], dr, "1", operatorId, opDate);
                        }
                    }
                    // Removal touches only unexported back-payment rows and leaves regular and
                    // exported records. Because inserts run first, a person in both lists ends up
                    // with no new record.
                    foreach (DataRow dr in listAlreadyPsn)
                    {
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text,
                            "DELETE FROM M_YLYX_SJQK WHERE BIZYEAR = ? AND PSNSN = ? AND FORCEFEEFLAG = '1' AND (EXP_STATUS Is Null OR EXP_STATUS = 0)",
                            Number(dr["BIZYEAR"]), Number(dr["PSNSN"]));
                    }
                    trans.Commit();
                    return true;
                }
                catch
                {
                    // Unlike the string-returning saves, this one rolls back and rethrows, so the
                    // caller sees the original exception. true means everything committed.
                    trans.Rollback();
                    throw;
                }
            }
        }
        #endregion

        #region 报盘
        /// <summary>
        /// 报盘查询：expBatchNo不为空时为该批次的；否则isNew为true时查正常缴费、为false时查补缴（FORCEFEEFLAG='1'），
        /// includeAlready为false时只查未报盘的；startDate、endDate(yyyyMMdd)限定确认日期
        /// </summary>
        public DataSet QueryExportFeeInfo(string feeYear, string corpSN, string psnType, bool isNew, bool includeAlready, string startDate, string endDate, string expBatchNo)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT S.BIZYEAR, S.FEEYEAR, S.PSNSN, S.CORPSN, C.SSN, C.NAME AS CORP_NAME, P.IDCARD, P.NAME AS PSN_NAME, P.SEX, P.BIRTH, ");
            sql.Append("S.FEEPSNTYPE, S.MEDPSNTYPE, S.MEDICALSUBSIDY, S.FEEMETHOD, S.FEE, S.FORCEFEEFLAG, S.EXP_STATUS, S.EXP_BATCH_NO, S.EXP_DATE, S.OPDATE ");
            sql.Append("FROM (M_YLYX_SJQK S INNER JOIN M_PERSON P ON S.PSNSN = P.PSNSN) LEFT JOIN M_CORPORATION C ON S.CORPSN = C.CORPSN ");
            sql.Append("WHERE S.BIZYEAR = ? AND S.CORPSN = ?");
            List<OleDbParameter> parameters = new List<OleDbParameter> { Number(feeYear), Number(corpSN) };
            if (!string.IsNullOrEmpty(psnType))
            {
                sql.Append(" AND S.FEEPSNTYPE = ?");
                parameters.Add(Text(psnType));
            }
            // A batch number takes precedence: the regular/back-payment and exported filters are
            // skipped and the batch's rows are listed whatever their flags. Without a batch, isNew
            // selects rows whose FORCEFEEFLAG is NULL or not '1'. includeAlready false keeps only
            // rows with EXP_STATUS NULL or 0.
            if (!string.IsNullOrEmpty(expBatchNo))
            {
                sql.Append(" AND S.EXP_BATCH_NO = ?");
                parameters.Add(Number(expBatchNo));
            }
            else
            {
                sql.Append(isNew ? " AND (S.FORCEFEEFLAG Is Null OR S.FORCEFEEFLAG <> '1')" : " AND S.FORCEFEEFLAG = '1'");
                if (!includeAlready)
                {
                    sql.Append(" AND (S.EXP_STATUS Is Null OR S.EXP_STATUS = 0)");
                }
            }
            // Dates are widened to whole-day 14-digit bounds on OPDATE. "2024-03-01" becomes
            // 20240301000000, and an end of "2024-03-31" becomes 20240331235959. A yyyyMMdd value
            // without dashes gives the same result.
            if (!string.IsNullOrEmpty(startDate))
            {
                sql.Append(" AND S.OPDATE >= ?");
                parameters.Add(Number(startDate.Replace("-", "") + "000000"));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sql.Append(" AND S.OPDATE <= ?");
                parameters.Add(Number(endDate.Replace("-", "") + "235959"));
            }
            return OleDbHelper.ExecuteDataSet(sql.Append(" ORDER BY P.IDCARD").ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 报盘后记为已报盘
        /// </summary>
        /// <param name="listPsnAndBizYear">每项为"人员编号,年度"</param>
        private static string UpdateExportStatus(string table, string corpSN, IList<string> listPsnAndBizYear, string expBatchNo)
        {
            // The table name is spliced into the text rather than bound. It comes only from the
            // two public wrappers below, which pass fixed names.
            string expDate = Util.GetSysDate();
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                OleDbTransaction trans = cn.BeginTransaction();
                try
                {
                    foreach (string psnAndBizYear in listPsnAndBizYear)
                    {
                        // Each entry is split on the comma into person and year, as in
                        // "1001,2024". An entry without a comma throws when parts[1] is read, and
                        // that rolls back every update already made. An entry that matches no row
                        // updates nothing and raises no error.
                        string[] parts = psnAndBizYear.Split(',');
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text,
                            "UPDATE " + table + " SET EXP_STATUS = 1, EXP_BATCH_NO = ?, EXP_DATE = ? WHERE CORPSN = ? AND PSNSN = ? AND BIZYEAR = ?",
                            Number(expBatchNo), Number(expDate), Number(corpSN), Number(parts[0]), Number(parts[1]));
                    }
                    // All entries share one EXP_DATE and one batch number and commit together. The
                    // result is either an empty string or the exception's message.
                    trans.Commit();
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    return ex.Message;
                }
            }
        }

        public string UpdateExportStatus(string corpSN, IList<string> listPsnAndBizYear, string expBatchNo)
        {
            return UpdateExportStatus("M_YLYX_SJQK", corpSN, listPsnAndBizYear, expBatchNo);
        }

        public string NextYearStudentUpdateExportStatus(string corpSN, IList<string> listPsnAndBizYear, string expBatchNo)
        {
            return UpdateExportStatus("M_NEXTYEAR_STUDENT", corpSN, listPsnAndBizYear, expBatchNo);
        }

        /// <summary>
        /// 某期间报盘的批次号
        /// </summary>
        public IList<string> GetExpNoListByDate(string corpsn, string feepsntype, string bizyear, string startDate, string endDate)
        {
            // Lists distinct batch numbers for one unit and year, from M_YLYX_SJQK only. EXP_DATE
            // is filtered with the same whole-day bounds as QueryExportFeeInfo. Rows never
            // exported have a NULL batch and are excluded.
            StringBuilder sql = new StringBuilder("SELECT DISTINCT EXP_BATCH_NO FROM M_YLYX_SJQK WHERE CORPSN = ? AND BIZYEAR = ? AND EXP_BATCH_NO Is Not Null");
            List<OleDbParameter> parameters = new List<OleDbParameter> { Number(corpsn), Number(bizyear) };
            if (!string.IsNullOrEmpty(feepsntype))
            {
                sql.Append(" AND FEEPSNTYPE = ?");
                parameters.Add(Text(feepsntype));
            }
            if (!string.IsNullOrEmpty(startDate))
            {
                sql.Append(" AND EXP_DATE >= ?");
                parameters.Add(Number(startDate.Replace("-", "") + "000000"));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sql.Append(" AND EXP_DATE <= ?");
                parameters.Add(Number(endDate.Replace("-", "") + "235959"));
            }
            DataSet ds = OleDbHelper.ExecuteDataSet(sql.Append(" ORDER BY EXP_BATCH_NO").ToString(), parameters.ToArray());
            // Each value is converted with Convert.ToString, so the caller gets the batch numbers
            // as text, in ascending EXP_BATCH_NO order.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToString(r["EXP_BATCH_NO"])).ToList();
        }
        #endregion

        #region 下年度学生参保缴费名单
        /// <summary>
        /// 本单位在册学生（结算人员类别24）及其在下年度名单中的情况（FEEFLAG，不在名单为空）
        /// </summary>
        /// <param name="isInsured">1只查名单内的，0只查名单外的，其他为全部</param>
        public DataTable GetNextYearInsuredStudent(string corpsn, string deptid, string idCard, string name, string bizYear, int isInsured)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT P.PSNSN, P.CORPSN, P.IDCARD, P.NAME AS PSN_NAME, SX.NAME AS SEX, D.NAME AS DEPT_NAME, P.FEEPSNTYPE, P.MEDPSNTYPE, ");
            // The subquery's ? is the first placeholder in the statement, so its year parameter is
            // created before the unit's. MAX collapses several list rows into one FEEFLAG and
            // gives NULL for students not on the list.
            sql.Append("(SELECT MAX(N.FEEFLAG) FROM M_NEXTYEAR_STUDENT N WHERE N.PSNSN = P.PSNSN AND N.BIZYEAR = ?) AS FEEFLAG ");
            sql.Append("FROM (M_PERSON P LEFT JOIN M_DEPARTMENT D ON P.DEPT_ID = D.ID) LEFT JOIN D_SEX SX ON P.SEX = SX.CODE ");
            sql.Append("WHERE P.STATUS = 1 AND P.FEEPSNTYPE = '24' AND P.CORPSN = ?");
            List<OleDbParameter> parameters = new List<OleDbParameter> { Number(bizYear), Number(corpsn) };
            // Passing null as the type keeps only the department filter, since the type is already
            // fixed to '24' in the WHERE clause.
            AppendDeptAndPsnType(sql, parameters, deptid, null);
            if (!string.IsNullOrEmpty(idCard))
            {
                sql.Append(" AND P.IDCARD = ?");
                parameters.Add(Text(idCard));
            }
            if (!string.IsNullOrEmpty(name))
            {
                sql.Append(" AND P.NAME LIKE ?");
                parameters.Add(Text("%" + name + "%"));
            }
            // isInsured 1 keeps students already on the year's list, 0 keeps those not on it, and
            // any other value skips the test. The year is bound a second time because this clause
            // adds another placeholder.
            if (isInsured == 0 || isInsured == 1)
            {
                sql.Append(isInsured == 1 ? " AND EXISTS" : " AND NOT EXISTS");
                sql.Append(" (SELECT 1 FROM M_NEXTYEAR_STUDENT N WHERE N.PSNSN = P.PSNSN AND N.BIZYEAR = ?)");
                parameters.Add(Number(bizYear));
            }
            return OleDbHelper.ExecuteDataSet(sql.Append(" ORDER BY D.NAME, P.IDCARD").ToString(), parameters.ToArray()).Tables[0];
        }

        /// <summary>
        /// 保存下年度名单：listDueFeePsn（人员编号）记为应缴费，listAlreadyPsn记为已缴费；已报盘的不变
        /// </summary>
        public bool SaveNextYearInsuredStudent(string bizYear, IList<string> listDueFeePsn, IList<string> listAlreadyPsn, string operatorId)
        {
            string opDate = Util.GetSysDate();
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                OleDbTransaction trans = cn.BeginTransaction();
                try
                {
                    // The due list is processed with FEEFLAG '1' and then the paid list with '2',
                    // so a person in both lists ends with '2'.
                    foreach (KeyValuePair<string, IList<string>> list in new[] { new KeyValuePair<string, IList<string>>("1", listDueFeePsn), new KeyValuePair<string, IList<string>>("2", listAlreadyPsn) })
                    {
                        foreach (string psnSN in list.Value)
                        {
                            // Each person's entry is first deleted if it is unexported, then
                            // reinserted from M_PERSON. The NOT EXISTS guard blocks the insert
                            // when an exported entry survived the delete, so exported entries keep
                            // their flag. A number missing from M_PERSON inserts nothing, and
                            // CORPSN is copied from M_PERSON.
                            OleDbHelper.ExecuteNonQuery(trans, CommandType.Text,
                                "DELETE FROM M_NEXTYEAR_STUDENT WHERE BIZYEAR = ? AND PSNSN = ? AND (EXP_STATUS Is Null OR EXP_STATUS = 0)", Number(bizYear), Number(psnSN));
                            OleDbHelper.ExecuteNonQuery(trans, CommandType.Text,
                                "INSERT INTO M_NEXTYEAR_STUDENT (BIZYEAR, PSNSN, CORPSN, FEEFLAG, OPERATOR, OPDATE, EXP_STATUS) " +
                                "SELECT ?, PSNSN, CORPSN, ?, ?, ?, 0 FROM M_PERSON WHERE PSNSN = ? AND NOT EXISTS (SELECT 1 FROM M_NEXTYEAR_STUDENT WHERE BIZYEAR = ? AND PSNSN = ?)",
                                Number(bizYear), Text(list.Key), Number(operatorId), Number(opDate), Number(psnSN), Number(bizYear), Number(psnSN));
                        }
                    }
                    trans.Commit();
                    return true;
                }
                catch
                {
                    // A failure rolls back both lists and rethrows the original exception to the
                    // caller.
                    trans.Rollback();
                    throw;
                }
            }
        }
        #endregion
    }
}
