/*
 * Stores and queries hand-entered medical reimbursement data over OleDb: visit records with fee
 * details and personal payments, the approval tables that group those visits, the export and
 * return state of the approval tables, imported settlement results with refusal details, and
 * records of persons whose insurance network link succeeded. A visit's APPROVE_TAB_NO stays NULL
 * until AddInHospitalApprove attaches it to an approval table, and MakeApproveBack clears it
 * again. SaveExchange and DeleteExchangeInfo change only visits whose APPROVE_TAB_NO is still
 * NULL. An approval table starts with EXP_STATUS 0, UpdateExport_InhStatus sets it to 1 with a
 * batch number, and UpdateExportBack_InhStatus sets that batch to 2. All values go through the
 * Text and Number helpers as positional "?" parameters, and each multi-statement write runs in one
 * transaction on its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using System.Text;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using Zalvovik.Zalrilin.DataCollection.IService;

namespace Zalvovik.Zalrilin.DataCollection.OleDbService
{
    /// <summary>
    /// 医疗业务（手工报销）数据服务
    /// 就诊录入：M_EXCHANGE_RECORD（主表，SN为就诊流水号）、M_EXCHANGE_DETAIL（费用明细）、M_EXCHANGE_PERSONPAY（个人自付）
    /// 审核表：M_APPROVE_TABLE_RECORD（SN为批复号，就诊记录的APPROVE_TAB_NO指向它）
    /// </summary>
    public class ExchangeService : MarshalByRefObject, IExchangeService
    {
        /// <summary>
        /// 人员：本单位人员(M_PERSON)及录入报销时补录的非本单位人员(M_PSNNOTINSTREET)
        /// </summary>
        private const string PersonSource =
            "(SELECT PSNSN, IDCARD, NAME, SEX, MEDPSNTYPE, CORPSN, ZJLX, BIRTH, STATUS FROM M_PERSON " +
            "UNION ALL SELECT PSNSN, IDCARD, NAME, SEX, MEDPSNTYPE, CORPSN, '' AS ZJLX, NULL AS BIRTH, 1 AS STATUS FROM M_PSNNOTINSTREET)";

        /// <summary>
        /// 就诊主表中由录入数据集写入的列及其类型
        /// </summary>
        private static readonly string[][] ExchangeColumns = new string[][]
        {
            new[] { "DECLARE_CORP", "N" }, new[] { "PSNSN", "N" }, new[] { "MEDICAL_TYPE", "T" }, new[] { "AREA_FLAG", "T" },
            new[] { "OTHER_CITY_TYPE", "T" }, new[] { "MEDI_ORG", "T" }, new[] { "DIAG_INH_NO", "T" }, new[] { "CHARGE_NO", "T" },
            new[] { "CHARGE_NO2", "T" }, new[] { "INH_TYPE", "T" }, new[] { "INH_MODE", "T" }, new[] { "START_DATE", "N" },
            new[] { "END_DATE", "N" }, new[] { "FEE_DATE", "N" }, new[] { "BILL_COUNT", "N" }, new[] { "FEE_AMNT", "N" },
            new[] { "OPERATOR", "N" }, new[] { "DATASOURCE", "T" }, new[] { "WAIGOUFLAG", "T" }, new[] { "OUTHOSP_NAME", "T" },
            new[] { "ELECTRONICINVOICE_CODE", "T" }, new[] { "ELECTRONICINVOICE_NO", "T" }, new[] { "ELECTRONICINVOICE_FEE", "N" },
            new[] { "ELECTRONICINVOICE_CHECK", "T" }, new[] { "ELECTRONICINVOICE_DATE", "N" }
        };

        public ExchangeService()
        {
        }

        #region 参数
        /// <summary>
        /// 文本参数，空值为NULL
        /// </summary>
        private static OleDbParameter Text(object value)
        {
            // OleDb binds parameters by position, not by name, so every parameter is named "?" and
            // callers must add them in the order the placeholders appear in the SQL.
            OleDbParameter parameter = new OleDbParameter("?", OleDbType.VarChar);
            // Null, DBNull, empty and whitespace-only values all become DBNull; anything else is
            // stored trimmed, so "  A01 " is written as "A01".
            parameter.Value = value == null || value == DBNull.Value || value.ToString().Trim() == "" ? (object)DBNull.Value : value.ToString().Trim();
            return parameter;
        }

        /// <summary>
        /// 数值参数（含数字形式的日期），空值为NULL
        /// </summary>
        private static OleDbParameter Number(object value)
        {
            // Numeric columns, including dates and timestamps kept as digit strings, are sent as
            // Decimal.
            OleDbParameter parameter = new OleDbParameter("?", OleDbType.Decimal);
            // Blank input becomes DBNull. Otherwise the text is parsed with invariant culture and
            // NumberStyles.Number, so "1,234.50" gives 1234.50 and surrounding spaces and a
            // leading sign are accepted. Non-numeric text throws FormatException to the caller.
            parameter.Value = value == null || value == DBNull.Value || value.ToString().Trim() == ""
                ? (object)DBNull.Value : decimal.Parse(value.ToString().Trim(), NumberStyles.Number, CultureInfo.InvariantCulture);
            return parameter;
        }

        /// <summary>
        /// IN (?,?,...)的占位符，并把各值作为参数加入列表
        /// </summary>
        private static string InList(IEnumerable<string> values, List<OleDbParameter> parameters, bool numeric)
        {
            // One "?" is emitted per value, and the matching parameter is appended to the caller's
            // list at the same moment, so any parameter for a placeholder before the IN clause
            // must already be in the list.
            StringBuilder marks = new StringBuilder();
            foreach (string value in values)
            {
                // The first value gets "?" and each later one ",?", so three values give "?,?,?".
                marks.Append(marks.Length == 0 ? "?" : ",?");
                parameters.Add(numeric ? Number(value) : Text(value));
            }
            // With no values the clause becomes "IN (NULL)". That is still valid SQL and matches
            // no row, so callers need no separate empty check.
            return marks.Length == 0 ? "NULL" : marks.ToString();
        }

        private static DataSet Query(string sql, params OleDbParameter[] parameters)
        {
            // Runs a SELECT with positional parameters and returns the filled DataSet.
            return OleDbHelper.ExecuteDataSet(sql, parameters);
        }

        private static object Scalar(string sql, params OleDbParameter[] parameters)
        {
            // Returns the first column of the first row. For COUNT or MAX queries this is the
            // single aggregate value.
            return OleDbHelper.ExecuteScalar(OleDbHelper.ConnectionString, CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// 把查询结果填入调用方给出的表（为null时直接返回查询结果）
        /// </summary>
        private static void FillTable(ref DataTable target, DataTable result)
        {
            // With no table from the caller, the query result itself is handed back through the
            // ref parameter.
            if (target == null)
            {
                target = result;
            }
            else
            {
                // Rows are merged into the caller's table, and result columns the target lacks are
                // dropped because of MissingSchemaAction.Ignore. If the target has a primary key,
                // a matching row is updated instead of being added, with incoming values
                // overwriting local changes.
                target.Merge(result, false, MissingSchemaAction.Ignore);
            }
        }
        #endregion

        #region 人员、医院
        /// <summary>
        /// 根据公民身份号码获取被保险人信息（含指定医院）
        /// </summary>
        public DataSet GetPersonByIdCard(string idCard)
        {
            // Persons are looked up in both member and non-member sources through PersonSource.
            // The LEFT JOIN keeps persons with no appointed hospitals, whose HOSP columns are then
            // NULL, and an ID number present in both sources yields a row for each.
            string sql = "SELECT P.PSNSN, P.IDCARD, P.NAME AS PSN_NAME, P.SEX, P.MEDPSNTYPE, P.CORPSN, P.STATUS, P.ZJLX, P.BIRTH, " +
                         "H.HOSP_1, H.HOSP_2, H.HOSP_3, H.HOSP_4, H.HOSP_5 " +
                         "FROM " + PersonSource + " AS P LEFT JOIN M_PSNAPPOINTEDHOSPITAL H ON P.PSNSN = H.PSNSN " +
                         "WHERE P.IDCARD = ?";
            return Query(sql, Text(idCard));
        }

        /// <summary>
        /// 录入非本单位人员的基本信息，返回其人员编号
        /// </summary>
        /// <param name="dtPsnInfo">PsnNotinStreetInfo的数据表（一行）</param>
        public string InputSamplePsnInfo(DataTable dtPsnInfo)
        {
            // Only the first row of the table is read, so the caller must pass exactly the one
            // person to add; an empty table throws.
            DataRow row = dtPsnInfo.Rows[0];
            // A new person number comes from the PSNSN serial and is returned so the caller can
            // put it on the visit it is entering.
            string psnSN = Util.GetSerialNo("PSNSN");
            string sql = "INSERT INTO M_PSNNOTINSTREET (PSNSN, CORPSN, IDCARD, NAME, SEX, MEDPSNTYPE, OPDATE) VALUES (?,?,?,?,?,?,?)";
            // The person's CORPSN is taken from the row's DECLARE_CORP column, and OPDATE is the
            // system date from Util parsed as a number.
            OleDbHelper.ExecuteNonQuery(sql, Number(psnSN), Number(row["DECLARE_CORP"]), Text(row["IDCARD"]), Text(row["NAME"]),
                Text(row["SEX"]), Text(row["MEDPSNTYPE"]), Number(Util.GetSysDate()));
            return psnSN;
        }

        /// <summary>
        /// 按条件（如"(Mi_Code = 'A')Or (Mi_Code = 'B')"）获取定点医院
        /// </summary>
        public DataSet GetSpecialHospital(string sFliter)
        {
            // Only hospitals with STATUS 1 are listed.
            string sql = "SELECT MI_CODE, NAME, SHORT_NAME, HOS_LEVEL, AREA FROM VIEW_AREA WHERE STATUS = 1";
            if (!string.IsNullOrEmpty(sFliter))
            {
                // The caller's filter is added verbatim in parentheses, so an OR inside it stays
                // combined with STATUS = 1. An empty filter returns every active hospital.
                sql += " AND (" + sFliter + ")";
            }
            return OleDbHelper.GetDataSet(sql + " ORDER BY MI_CODE");
        }

        /// <summary>
        /// 获取外埠医院
        /// </summary>
        /// <param name="p_HospStatus">医院状态（空为全部）</param>
        public DataSet GetWaiBuHospitals(string p_HospStatus)
        {
            string sql = "SELECT MI_CODE, NAME, SHORT_NAME, HOS_LEVEL, ADDR, STATUS FROM D_OUT_HOSPITAL";
            // An empty status returns external hospitals of every status.
            if (string.IsNullOrEmpty(p_HospStatus))
            {
                return OleDbHelper.GetDataSet(sql + " ORDER BY MI_CODE");
            }
            // A non-empty status is compared numerically, so it must be a number string.
            return Query(sql + " WHERE STATUS = ? ORDER BY MI_CODE", Number(p_HospStatus));
        }
        #endregion

        #region 就诊录入
        /// <summary>
        /// 就诊信息查询的列（人员、单位、医院、字典名称）
        /// </summary>
        private const string ExchangeSelect =
            "SELECT R.SN, R.PSNSN, R.DECLARE_CORP, R.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, MT.NAME AS MEDICAL_TYPE, MT.NAME AS MEDICAL_TYPE_NAME, " +
            "R.AREA_FLAG AS AREA_FLAG_CODE, LO.NAME AS AREA_FLAG_NAME, R.AREA_FLAG, R.OTHER_CITY_TYPE AS OTHER_CITY_TYPE_CODE, OC.NAME AS OTHER_CITY_TYPE_NAME, R.OTHER_CITY_TYPE, " +
            "R.MEDI_ORG AS MEDI_ORG_CODE, R.MEDI_ORG, IIF(H.NAME Is Null, O.NAME, H.NAME) AS MEDI_ORG_NAME, R.DIAG_INH_NO, R.CHARGE_NO, R.CHARGE_NO2, R.INH_TYPE, R.INH_MODE, " +
            "R.START_DATE, R.END_DATE, R.FEE_DATE, R.START_DATE AS INH_START_DATE, R.END_DATE AS INH_END_DATE, R.FEE_DATE AS INH_FEE_DATE, " +
            "R.BILL_COUNT, R.FEE_AMNT, R.APPROVE_TAB_NO, R.DATASOURCE, R.WAIGOUFLAG, R.OUTHOSP_NAME, " +
            "R.ELECTRONICINVOICE_CODE, R.ELECTRONICINVOICE_NO, R.ELECTRONICINVOICE_FEE, R.ELECTRONICINVOICE_CHECK, R.ELECTRONICINVOICE_DATE, " +
            "IIF(R.ELECTRONICINVOICE_NO Is Null, '否', '是') AS ELECTRONICINVOICE, " +
            "P.IDCARD, P.NAME AS PSN_NAME, P.SEX, P.ZJLX, P.BIRTH, P.MEDPSNTYPE, C.SSN, C.NAME AS CORP_NAME, C.FEEMANAGER AS LINKMAN, C.FEEMANAGERTEL AS LINKTEL " +
            "FROM ((((((M_EXCHANGE_RECORD R INNER JOIN " + PersonSource + " AS P ON R.PSNSN = P.PSNSN) " +
            "LEFT JOIN M_CORPORATION C ON R.DECLARE_CORP = C.CORPSN) " +
            "LEFT JOIN D_MEDICAL_TYPE MT ON R.MEDICAL_TYPE = MT.CODE) " +
            "LEFT JOIN D_LOCAL_OR_OTHER_CITIES LO ON R.AREA_FLAG = LO.CODE) " +
            "LEFT JOIN D_OTHER_CITIES_TYPE OC ON R.OTHER_CITY_TYPE = OC.CODE) " +
            "LEFT JOIN VIEW_AREA H ON R.MEDI_ORG = H.MI_CODE) " +
            "LEFT JOIN D_OUT_HOSPITAL O ON R.MEDI_ORG = O.MI_CODE ";

        /// <summary>
        /// 获取人员某医疗类别下未生成审核表的就诊信息
        /// </summary>
        /// <param name="PSNSN">被保险人编号</param>
        /// <param name="Medical_Type">医疗类别</param>
        /// <param name="sDataSource">数据来源（0手工录入，1卡折，2一体机，3内部转入）</param>
        public DataSet GetExChangeInfo(string PSNSN, string Medical_Type, string sDataSource)
        {
            // Lists one person's unapproved visits for one medical type and data source, oldest
            // fee date first and then by SN. The person number is bound as a number and the type
            // and source as text.
            string sql = ExchangeSelect + "WHERE R.PSNSN = ? AND R.MEDICAL_TYPE = ? AND R.DATASOURCE = ? AND R.APPROVE_TAB_NO Is Null ORDER BY R.FEE_DATE, R.SN";
            DataSet ds = Query(sql, Number(PSNSN), Text(Medical_Type), Text(sDataSource));
            // 录入画面的列表中本地外埠、外埠类别、医疗机构显示名称，代码在*_CODE列
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The entry screen shows names, so the code columns AREA_FLAG, OTHER_CITY_TYPE and
                // MEDI_ORG are overwritten with their looked-up names. The codes survive in the
                // *_CODE aliases. MEDI_ORG_NAME comes from VIEW_AREA, or from D_OUT_HOSPITAL when
                // no designated hospital matches.
                dr["AREA_FLAG"] = dr["AREA_FLAG_NAME"];
                dr["OTHER_CITY_TYPE"] = dr["OTHER_CITY_TYPE_NAME"];
                dr["MEDI_ORG"] = dr["MEDI_ORG_NAME"];
            }
            return ds;
        }

        /// <summary>
        /// 获取内部转入（数据来源3）未生成审核表的就诊信息
        /// </summary>
        public DataSet GetTrsnsExchangeInfo(string personSN, string corpSN)
        {
            // Same columns as ExchangeSelect, restricted to one person and declaring unit with
            // data source fixed to '3'. Codes are returned unchanged here, unlike GetExChangeInfo.
            string sql = ExchangeSelect + "WHERE R.PSNSN = ? AND R.DECLARE_CORP = ? AND R.DATASOURCE = '3' AND R.APPROVE_TAB_NO Is Null ORDER BY R.FEE_DATE, R.SN";
            return Query(sql, Number(personSN), Number(corpSN));
        }

        /// <summary>
        /// 获取就诊明细
        /// </summary>
        public DataSet GetExchangeDetailInfo(string exchangeSN)
        {
            // Fee detail rows of one visit, ordered by fee item.
            return Query("SELECT SN, ITEM, AMNT, FEECOUNT FROM M_EXCHANGE_DETAIL WHERE SN = ? ORDER BY ITEM", Text(exchangeSN));
        }

        /// <summary>
        /// 按费用项目汇总的就诊明细（ITEM、SUMMARY）
        /// </summary>
        public DataSet GetDetailItem(string sExchangeSN)
        {
            // Sums amount and count per fee item for one visit. A visit with no details gives an
            // empty table.
            return Query("SELECT ITEM, SUM(AMNT) AS SUMMARY, SUM(FEECOUNT) AS FEECOUNT FROM M_EXCHANGE_DETAIL WHERE SN = ? GROUP BY ITEM ORDER BY ITEM", Text(sExchangeSN));
        }

        /// <summary>
        /// 就诊的个人自付信息
        /// </summary>
        public DataSet GetExchangePerPayInfo(string exchangeSN)
        {
            // Personal payment rows of one visit.
            return Query("SELECT SN, TRANS_FEECODE, TRANS_FEEAMNT, TRANS_PERPAYAMNT FROM M_EXCHANGE_PERSONPAY WHERE SN = ?", Text(exchangeSN));
        }

        /// <summary>
        /// 新建/更新住院就诊录入
        /// </summary>
        /// <param name="dsExchangeInfo">Tables[0]就诊信息(ExchangeInfo)，Tables[1]费用明细(ExchangeDetailInfo)</param>
        /// <param name="errMsg">失败时的错误信息，成功为空</param>
        public void AddOrUpdateExchangeInfo(DataSet dsExchangeInfo, out string errMsg)
        {
            // Inpatient entry and outpatient diagnosis entry share one save path; the expected
            // layout is the same for both.
            SaveExchange(dsExchangeInfo, out errMsg);
        }

        /// <summary>
        /// 新建/更新门诊人员诊断信息
        /// </summary>
        public void AddOrUpdateDiagInfo(DataSet dsExchangeInfo, out string errMsg)
        {
            // Delegates unchanged to SaveExchange.
            SaveExchange(dsExchangeInfo, out errMsg);
        }

        /// <summary>
        /// 保存就诊主表（SN为空时新增）及其明细（整体替换）；已生成审核表的就诊不能修改
        /// </summary>
        private void SaveExchange(DataSet dsExchangeInfo, out string errMsg)
        {
            // Cleared first so that an empty errMsg after the call means the save committed.
            errMsg = "";
            try
            {
                DataRow drExchange = dsExchangeInfo.Tables[0].Rows[0];
                // A blank or DBNull SN marks a new visit, which gets a new number from the
                // EXCHANGESN serial.
                string exchangeSN = Convert.ToString(drExchange["SN"]).Trim();
                bool isNew = exchangeSN == "";
                if (isNew)
                {
                    exchangeSN = Util.GetSerialNo("EXCHANGESN");
                }
                string opDate = Util.GetSysDate();

                // Columns and parameters are built in the same pass so their order always matches.
                // Type "N" uses Number and all others use Text. A column missing from the input
                // table is written as NULL, on update as well as insert.
                List<OleDbParameter> values = new List<OleDbParameter>();
                List<string> columns = new List<string>();
                foreach (string[] column in ExchangeColumns)
                {
                    object value = dsExchangeInfo.Tables[0].Columns.Contains(column[0]) ? drExchange[column[0]] : null;
                    columns.Add(column[0]);
                    values.Add(column[1] == "N" ? Number(value) : Text(value));
                }
                // OPDATE is added as the last assigned column, and the SN parameter goes after it.
                // In the INSERT that SN fills the trailing SN column; in the UPDATE it fills the
                // WHERE SN = ? placeholder.
                columns.Add("OPDATE");
                values.Add(Number(opDate));
                values.Add(Text(exchangeSN));

                // The UPDATE only matches a visit that has no approval table yet, so an approved
                // visit is left untouched and affects zero rows.
                string sql = isNew
                    ? "INSERT INTO M_EXCHANGE_RECORD (" + string.Join(", ", columns) + ", SN) VALUES (" + string.Join(",", columns.Select(c => "?")) + ",?)"
                    : "UPDATE M_EXCHANGE_RECORD SET " + string.Join(", ", columns.Select(c => c + " = ?")) + " WHERE SN = ? AND APPROVE_TAB_NO Is Null";

                // Main row and detail rows are written on one connection inside one transaction,
                // so either all of them are saved or none.
                using (OleDbConnection cn = OleDbHelper.CreateConnection())
                {
                    cn.Open();
                    OleDbTransaction trans = cn.BeginTransaction();
                    try
                    {
                        // Zero affected rows can only happen on update: the SN no longer exists or
                        // the visit already has an approval table. The transaction is rolled back
                        // and the caller gets a message instead of an exception.
                        if (OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, sql, values.ToArray()) == 0)
                        {
                            trans.Rollback();
                            errMsg = "该单据已生成审核表或已被删除，不能修改！";
                            return;
                        }
                        // Existing details are deleted and then reinserted from the input, so the
                        // detail table always ends up exactly as the input's second table, or
                        // empty if there is none.
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_EXCHANGE_DETAIL WHERE SN = ?", Text(exchangeSN));
                        // The detail table is optional. With only one table, the visit is saved
                        // with all details removed.
                        if (dsExchangeInfo.Tables.Count > 1)
                        {
                            foreach (DataRow drDetail in dsExchangeInfo.Tables[1].Rows)
                            {
                                // FEECOUNT is optional in the detail table. Without that column
                                // every count is stored as NULL.
                                OleDbHelper.ExecuteNonQuery(trans, CommandType.Text,
                                    "INSERT INTO M_EXCHANGE_DETAIL (SN, ITEM, AMNT, FEECOUNT) VALUES (?,?,?,?)",
                                    Text(exchangeSN), Text(drDetail["ITEM"]), Number(drDetail["AMNT"]),
                                    Number(dsExchangeInfo.Tables[1].Columns.Contains("FEECOUNT") ? drDetail["FEECOUNT"] : null));
                            }
                        }
                        trans.Commit();
                    }
                    catch
                    {
                        // Any failure inside the transaction rolls back both main and detail
                        // writes before the exception reaches the outer catch.
                        trans.Rollback();
                        throw;
                    }
                }
                // The SN is written back only after commit, so the caller's row holds the new
                // number for a new visit and is left unchanged when the save fails.
                drExchange["SN"] = exchangeSN;
            }
            catch (Exception ex)
            {
                // Every exception, including a FormatException from a non-numeric value, is
                // reported through errMsg rather than thrown.
                errMsg = ex.Message;
            }
        }

        /// <summary>
        /// 删除未生成审核表的就诊录入（含明细、个人自付）
        /// </summary>
        /// <returns>删除的就诊数量</returns>
        public int DeleteExchangeInfo(string[] exchangeSNs)
        {
            // Null or empty input returns 0 without opening a connection.
            if (exchangeSNs == null || exchangeSNs.Length == 0)
            {
                return 0;
            }
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                OleDbTransaction trans = cn.BeginTransaction();
                try
                {
                    List<OleDbParameter> parameters = new List<OleDbParameter>();
                    string marks = InList(exchangeSNs, parameters, false);
                    // Within the transaction, keeps only the given SNs whose visits still have no
                    // approval table. Unknown and approved SNs are silently skipped.
                    DataTable dtDeletable = OleDbHelper.ExecuteDataTable(trans, CommandType.Text,
                        "SELECT SN FROM M_EXCHANGE_RECORD WHERE SN IN (" + marks + ") AND APPROVE_TAB_NO Is Null", parameters.ToArray());
                    List<string> deletable = dtDeletable.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["SN"])).ToList();
                    int count = 0;
                    if (deletable.Count > 0)
                    {
                        // Child tables are cleared before M_EXCHANGE_RECORD, so no detail or
                        // personal payment row is left pointing to a deleted visit.
                        foreach (string table in new[] { "M_EXCHANGE_DETAIL", "M_EXCHANGE_PERSONPAY", "M_EXCHANGE_RECORD" })
                        {
                            // A parameter list is rebuilt for every statement because an
                            // OleDbParameter may belong to only one command's collection at a
                            // time.
                            parameters = new List<OleDbParameter>();
                            marks = InList(deletable, parameters, false);
                            // Each pass overwrites count, so after the loop it holds the rows
                            // deleted from M_EXCHANGE_RECORD, which is the number of visits
                            // removed.
                            count = OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM " + table + " WHERE SN IN (" + marks + ")", parameters.ToArray());
                        }
                    }
                    trans.Commit();
                    return count;
                }
                catch
                {
                    trans.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 检查单据号是否已经存在
        /// </summary>
        /// <param name="currentRowSN">去除待检查本身</param>
        public bool IsDanJuHaoExists(string danjuhao, string currentRowSN)
        {
            // Counts visits with this charge number.
            string sql = "SELECT COUNT(*) FROM M_EXCHANGE_RECORD WHERE CHARGE_NO = ?";
            if (string.IsNullOrEmpty(currentRowSN))
            {
                // Without a current SN every visit is checked, which is the case for a new row.
                return Convert.ToInt32(Scalar(sql, Text(danjuhao))) > 0;
            }
            // When editing, the row's own visit is excluded so re-saving its unchanged number is
            // not reported as a duplicate.
            return Convert.ToInt32(Scalar(sql + " AND SN <> ?", Text(danjuhao), Text(currentRowSN))) > 0;
        }

        /// <summary>
        /// 个人自付单据号是否已经存在
        /// </summary>
        public bool IsDanJuHaoExistsPerPay(string danjuhao)
        {
            // Counts personal payment rows with this charge code; there is no exclusion for the
            // row being edited.
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM M_EXCHANGE_PERSONPAY WHERE TRANS_FEECODE = ?", Text(danjuhao))) > 0;
        }

        /// <summary>
        /// 电子票据校验：票据代码和号码已被其他就诊使用时返回true，person为使用人"姓名-公民身份号码"
        /// </summary>
        public bool IsElectronicInvoice(string code, string no, string currentRowSN, out string person)
        {
            // Finds visits that already carry this electronic invoice code and number, joined to
            // either person source for the user's name and ID number.
            string sql = "SELECT P.NAME, P.IDCARD FROM M_EXCHANGE_RECORD R INNER JOIN " + PersonSource + " AS P ON R.PSNSN = P.PSNSN " +
                         "WHERE R.ELECTRONICINVOICE_CODE = ? AND R.ELECTRONICINVOICE_NO = ?";
            // As with charge numbers, the visit being edited is excluded when its SN is given.
            DataSet ds = string.IsNullOrEmpty(currentRowSN)
                ? Query(sql, Text(code), Text(no))
                : Query(sql + " AND R.SN <> ?", Text(code), Text(no), Text(currentRowSN));
            // Only the first match is reported, e.g. "NAME-IDCARD". With no match person is empty
            // and the method returns false.
            person = ds.Tables[0].Rows.Count == 0 ? string.Empty
                : Convert.ToString(ds.Tables[0].Rows[0]["NAME"]) + "-" + Convert.ToString(ds.Tables[0].Rows[0]["IDCARD"]);
            return !string.IsNullOrEmpty(person);
        }

        /// <summary>
        /// 根据单据号获取就诊流水号（不存在时为空）
        /// </summary>
        public string CheckByChangeNo(string ChangeNo)
        {
            // MAX returns exactly one row even when nothing matches, with a NULL value in that
            // case. When several visits share the charge number, the highest SN is returned.
            object sn = Scalar("SELECT MAX(SN) FROM M_EXCHANGE_RECORD WHERE CHARGE_NO = ?", Text(ChangeNo));
            // A NULL result becomes an empty string, so callers test for "" rather than null.
            return sn == null || sn == DBNull.Value ? string.Empty : sn.ToString();
        }
        #endregion

        #region 生成审核表
        /// <summary>
        /// 生成批复：返回人员未生成审核表的就诊信息；dtApprove为null时给出空的审核表(HandcraftApproveInfo)
        /// </summary>
        public DataSet MakeNoApproveInfo(string appInfo, string userName, string personSN, string corpSN, string medicalType, ref DataTable dtApprove, String sDataSource)
        {
            // An empty approval table with the HandcraftApproveInfo layout is created only when
            // the caller has none, so rows the caller already collected are kept.
            if (dtApprove == null)
            {
                dtApprove = new HandcraftApproveInfo().MakeDataTable();
            }
            // Returns the unapproved visits of one person, declaring unit, medical type and data
            // source for the caller to group into approval rows.
            string sql = ExchangeSelect + "WHERE R.PSNSN = ? AND R.DECLARE_CORP = ? AND R.MEDICAL_TYPE = ? AND R.DATASOURCE = ? AND R.APPROVE_TAB_NO Is Null ORDER BY R.FEE_DATE, R.SN";
            return Query(sql, Number(personSN), Number(corpSN), Text(medicalType), Text(sDataSource));
        }

        /// <summary>
        /// 未生成审核表的就诊按费用日期、医院、本地外埠分组（用于指定医院的情况）
        /// </summary>
        public DataTable MakeRowNoApproveInfo(string personSN, string corpSN, string medicalType, string sDataSource)
        {
            // DISTINCT returns one row for each combination of fee date, hospital and area values
            // among the unapproved visits. These combinations are the groups for approval tables
            // when a hospital was designated.
            string sql = "SELECT DISTINCT FEE_DATE, MEDI_ORG, AREA_FLAG, OTHER_CITY_TYPE FROM M_EXCHANGE_RECORD " +
                         "WHERE PSNSN = ? AND DECLARE_CORP = ? AND MEDICAL_TYPE = ? AND DATASOURCE = ? AND APPROVE_TAB_NO Is Null";
            return Query(sql, Number(personSN), Number(corpSN), Text(medicalType), Text(sDataSource)).Tables[0];
        }

        /// <summary>
        /// 未生成审核表的就诊按年度、医院分组
        /// </summary>
        public DataSet MakeNoApproveInfoByYearMediOrg(string personSN, string corpSN, string medicalType, string sDataSource)
        {
            // Left(FEE_DATE, 4) takes the year from a yyyyMMdd fee date, so grouping is one row
            // per year, hospital, area values and WAIGOUFLAG.
            string sql = "SELECT DISTINCT Left(FEE_DATE, 4) AS FEE_YEAR, MEDI_ORG, AREA_FLAG, OTHER_CITY_TYPE, WAIGOUFLAG FROM M_EXCHANGE_RECORD " +
                         "WHERE PSNSN = ? AND DECLARE_CORP = ? AND MEDICAL_TYPE = ? AND DATASOURCE = ? AND APPROVE_TAB_NO Is Null";
            return Query(sql, Number(personSN), Number(corpSN), Text(medicalType), Text(sDataSource));
        }

        /// <summary>
        /// 门诊诊疗（已处理数据，数据来源2）生成批复
        /// </summary>
        public DataSet MakeTreatApproveInfo(string personSN, string corpSN, ref DataTable dtApprove)
        {
            // Outpatient treatment uses data source '2' with no medical type filter.
            DataSet ds = Query(ExchangeSelect + "WHERE R.PSNSN = ? AND R.DECLARE_CORP = ? AND R.DATASOURCE = '2' AND R.APPROVE_TAB_NO Is Null ORDER BY R.FEE_DATE, R.SN",
                Number(personSN), Number(corpSN));
            // As in MakeNoApproveInfo, an existing caller table is left untouched.
            if (dtApprove == null)
            {
                dtApprove = new HandcraftApproveInfo().MakeDataTable();
            }
            return ds;
        }

        /// <summary>
        /// 新增审核表：每行一张（批复号取自流水号APPROVE_TABLE_NO，条形码为公民身份号码+日期+流水号后三位），
        /// 行中ALLExchangeSN所列的就诊记为该批复号
        /// </summary>
        public void AddInHospitalApprove(string operatorId, DataTable dtApprove)
        {
            // One approval number is drawn per row before the transaction opens, so approveNos[i]
            // always belongs to row i.
            string opDate = Util.GetSysDate();
            List<string> approveNos = new List<string>();
            foreach (DataRow dr in dtApprove.Rows)
            {
                approveNos.Add(Util.GetSerialNo("APPROVE_TABLE_NO"));
            }
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                OleDbTransaction trans = cn.BeginTransaction();
                try
                {
                    for (int i = 0; i < dtApprove.Rows.Count; i++)
                    {
                        DataRow dr = dtApprove.Rows[i];
                        // Pads the serial to at least three digits before taking the last three:
                        // serial "7" gives "007", and "12345" gives "345".
                        string serialNo = approveNos[i].PadLeft(3, '0');
                        // The barcode is the ID number, then today's date as yyMMdd, then those
                        // three digits.
                        string barCode = Convert.ToString(dr["IDCard"]) + DateTime.Today.ToString("yyMMdd") + serialNo.Substring(serialNo.Length - 3, 3);
                        // The barcode is written back into the caller's row so it can be printed
                        // with the approval.
                        dr["BARCODE"] = barCode;
                        // New approval tables always start with STATUS 1 and EXP_STATUS 0, which
                        // is the unexported state that QueryExportRecord and MakeApproveBack look
                        // for.
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text,
                            "INSERT INTO M_APPROVE_TABLE_RECORD (SN, DECLARE_CORP, PSNSN, MEDICAL_TYPE, AREA_FLAG, OTHER_CITIES_TYPE, MEDI_ORG, BILL_COUNT, FEE_AMNT, BRIEF, STATUS, DATASOURCE, WAIGOUFLAG, BARCODE, OPERATOR, OPDATE, EXP_STATUS) " +
                            "VALUES (?,?,?,?,?,?,?,?,?,?,1,?,?,?,?,?,0)",
                            Number(approveNos[i]), Number(dr["CorpSN"]), Number(dr["PsnSN"]), Text(dr["Medical_Type_Code"]), Text(dr["Area_Flag"]),
                            Text(dr["Other_Cities_Type_Code"]), Text(dr["Medi_Org"]), Number(dr["Bill_Count"]), Number(dr["Summary"]), Text(dr["Brief"]),
                            Text(dr["DataSource"]), Text(dr["WAIGOUFLAG"]), Text(barCode), Number(operatorId), Number(opDate));

                        // The approval number is added first because its SET placeholder comes
                        // before the IN list in the UPDATE.
                        List<OleDbParameter> parameters = new List<OleDbParameter> { Number(approveNos[i]) };
                        // ALLExchangeSN holds comma-separated visit SNs with empty entries
                        // dropped. An empty value gives IN (NULL), so no visit is linked.
                        string marks = InList(Convert.ToString(dr["ALLExchangeSN"]).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), parameters, false);
                        // Only visits still without an approval table are linked, so a visit
                        // already attached to another approval keeps its link.
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text,
                            "UPDATE M_EXCHANGE_RECORD SET APPROVE_TAB_NO = ? WHERE SN IN (" + marks + ") AND APPROVE_TAB_NO Is Null", parameters.ToArray());
                    }
                    // Approval rows and visit links are committed together. Any failure undoes
                    // every row of the batch, though the drawn serial numbers and barcodes stay in
                    // the caller's table.
                    trans.Commit();
                }
                catch
                {
                    trans.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 撤销审核表：删除未导出的审核表，其就诊恢复为未生成审核表
        /// </summary>
        /// <param name="approveNoString">批复号，多个以逗号分隔</param>
        public void MakeApproveBack(string approveNoString)
        {
            // Null or blank input, or input made only of commas, does nothing.
            string[] approveNos = (approveNoString ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (approveNos.Length == 0)
            {
                return;
            }
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                OleDbTransaction trans = cn.BeginTransaction();
                try
                {
                    List<OleDbParameter> parameters = new List<OleDbParameter>();
                    string marks = InList(approveNos, parameters, true);
                    // Only approval tables not yet exported (EXP_STATUS NULL or 0) are deleted;
                    // exported ones stay.
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text,
                        "DELETE FROM M_APPROVE_TABLE_RECORD WHERE SN IN (" + marks + ") AND (EXP_STATUS Is Null OR EXP_STATUS = 0)", parameters.ToArray());
                    // Parameters are rebuilt because each OleDbParameter can belong to only one
                    // command.
                    parameters = new List<OleDbParameter>();
                    marks = InList(approveNos, parameters, true);
                    // Visits are released only when their approval number no longer exists. Visits
                    // of an exported approval that was kept stay linked to it.
                    OleDbHelper.ExecuteNonQuery(trans, CommandType.Text,
                        "UPDATE M_EXCHANGE_RECORD SET APPROVE_TAB_NO = NULL WHERE APPROVE_TAB_NO IN (" + marks + ") AND APPROVE_TAB_NO NOT IN (SELECT SN FROM M_APPROVE_TABLE_RECORD)",
                        parameters.ToArray());
                    trans.Commit();
                }
                catch
                {
                    trans.Rollback();
                    throw;
                }
            }
        }
        #endregion

        #region 审核表起止日期
        /// <summary>
        /// 未生成审核表的就诊的起止日期（Diag_Start_Date、Diag_End_Date、Diag_FEE_Date）
        /// </summary>
        private static DataSet GetNoApproveDates(string personSN, string medicalType, string areaFlag, string waigouFlag, string mediOrg, string year)
        {
            // The person and medical type parameters come first, and each optional filter below
            // appends its placeholder and parameter together so the order stays aligned.
            List<OleDbParameter> parameters = new List<OleDbParameter> { Number(personSN), Text(medicalType) };
            StringBuilder sql = new StringBuilder();
            // A visit without a start date counts from its fee date, and one without an end date
            // ends on its fee date, so single-day outpatient visits still widen the range.
            sql.Append("SELECT MIN(IIF(START_DATE Is Null, FEE_DATE, START_DATE)) AS DIAG_START_DATE, MAX(IIF(END_DATE Is Null, FEE_DATE, END_DATE)) AS DIAG_END_DATE, ");
            sql.Append("MAX(FEE_DATE) AS DIAG_FEE_DATE FROM M_EXCHANGE_RECORD WHERE PSNSN = ? AND MEDICAL_TYPE = ? AND APPROVE_TAB_NO Is Null");
            // Each empty or null filter is left out, so passing null means "any value".
            if (!string.IsNullOrEmpty(areaFlag))
            {
                sql.Append(" AND AREA_FLAG = ?");
                parameters.Add(Text(areaFlag));
            }
            if (!string.IsNullOrEmpty(waigouFlag))
            {
                sql.Append(" AND WAIGOUFLAG = ?");
                parameters.Add(Text(waigouFlag));
            }
            if (!string.IsNullOrEmpty(mediOrg))
            {
                sql.Append(" AND MEDI_ORG = ?");
                parameters.Add(Text(mediOrg));
            }
            if (!string.IsNullOrEmpty(year))
            {
                // The year bounds are year+"0101" and year+"1231" as numbers. They select the
                // whole year only when FEE_DATE holds yyyyMMdd values. A non-numeric year throws
                // in Number.
                sql.Append(" AND FEE_DATE >= ? AND FEE_DATE <= ?");
                parameters.Add(Number(year + "0101"));
                parameters.Add(Number(year + "1231"));
            }
            return Query(sql.ToString(), parameters.ToArray());
        }

        public DataSet GetStartEndDate(string personSN, string medicalType, string AreaFlag, string sWaigouFlag, string MEDI_ORG)
        {
            // Range of the person's unapproved visits, optionally restricted by area, WAIGOUFLAG
            // and hospital, across all years.
            return GetNoApproveDates(personSN, medicalType, AreaFlag, sWaigouFlag, MEDI_ORG, null);
        }

        public DataSet GetMZGDBLStartEndDate(string personSN, string medicalType, string AreaFlag, string sWaigouFlag, string medi_org)
        {
            // Same query and arguments as GetStartEndDate.
            return GetNoApproveDates(personSN, medicalType, AreaFlag, sWaigouFlag, medi_org, null);
        }

        /// <summary>
        /// 家庭病床：某医院某年度的起止日期
        /// </summary>
        public DataSet GetFamilyBedStartEndDate(string personSN, string medicalType, string medi_org, string year)
        {
            // Family beds filter by hospital and fee year only, ignoring area and WAIGOUFLAG.
            return GetNoApproveDates(personSN, medicalType, null, null, medi_org, year);
        }

        /// <summary>
        /// 通过批复号查询审批日期（就诊费用日期的起止）
        /// </summary>
        public DataSet GetStartEndDateByAppNo(string appTabNo)
        {
            // Earliest and latest fee date among all visits on one approval table. With no visits
            // both values are NULL in a single row.
            return Query("SELECT MIN(FEE_DATE) AS START_DATE, MAX(FEE_DATE) AS END_DATE FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = ?", Number(appTabNo));
        }

        /// <summary>
        /// 通过批复号查询入院、出院日期及入院类型、入院方式
        /// </summary>
        public DataSet GetInhDateByAppNo(string appTabNo)
        {
            // Aggregates all visits of one approval table. Inpatient type and mode take the
            // largest value when the visits differ.
            return Query("SELECT MIN(START_DATE) AS INH_START_DATE, MAX(END_DATE) AS INH_END_DATE, MAX(FEE_DATE) AS INH_FEE_DATE, MAX(INH_TYPE) AS INH_TYPE, MAX(INH_MODE) AS INH_MODE " +
                "FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = ?", Number(appTabNo));
        }
        #endregion

        #region 审核表查询
        /// <summary>
        /// Approval columns joined to the person from either source, the declaring unit, the
        /// medical type name and the hospital name. The hospital name falls back from VIEW_AREA to
        /// D_OUT_HOSPITAL, and the chained joins are nested in parentheses as Access SQL requires.
        /// </summary>
        private const string ApproveSelect =
            "SELECT A.SN, A.SN AS APPROVE_TAB_NO, A.BARCODE, A.PSNSN, P.IDCARD, P.NAME AS PSN_NAME, A.DECLARE_CORP, C.SSN, C.NAME AS CORP_NAME, " +
            "A.MEDICAL_TYPE, MT.NAME AS MEDICAL_TYPE_NAME, A.AREA_FLAG, A.OTHER_CITIES_TYPE, A.MEDI_ORG, IIF(H.NAME Is Null, O.NAME, H.NAME) AS MEDI_ORG_NAME, " +
            "A.BILL_COUNT, A.FEE_AMNT, A.BRIEF, A.DATASOURCE, A.WAIGOUFLAG, A.OPERATOR, A.OPDATE, A.EXP_STATUS, A.EXP_BATCH_NO, A.EXP_DATE " +
            "FROM ((((M_APPROVE_TABLE_RECORD A INNER JOIN " + PersonSource + " AS P ON A.PSNSN = P.PSNSN) " +
            "LEFT JOIN M_CORPORATION C ON A.DECLARE_CORP = C.CORPSN) " +
            "LEFT JOIN D_MEDICAL_TYPE MT ON A.MEDICAL_TYPE = MT.CODE) " +
            "LEFT JOIN VIEW_AREA H ON A.MEDI_ORG = H.MI_CODE) " +
            "LEFT JOIN D_OUT_HOSPITAL O ON A.MEDI_ORG = O.MI_CODE ";

        /// <summary>
        /// 获取人员的审核表
        /// </summary>
        public DataSet GetApproveInfo(string Psnsn)
        {
            // All approval tables of one person, newest approval number first.
            return Query(ApproveSelect + "WHERE A.PSNSN = ? ORDER BY A.SN DESC", Number(Psnsn));
        }

        /// <summary>
        /// 按条件查询审核表（生成日期yyyyMMdd起止；OperCorpSN为-1时不限操作单位）
        /// </summary>
        public DataSet GetApproveInfo(string CorpSN, string IDCard, string Name, string startDate, string endDate, string OperCorpSN, string sDataSource, string sBarCode)
        {
            // "WHERE 1 = 1" lets every optional filter begin with " AND" whether or not an earlier
            // filter was added.
            StringBuilder sql = new StringBuilder(ApproveSelect).Append("WHERE 1 = 1");
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            if (!string.IsNullOrEmpty(CorpSN))
            {
                sql.Append(" AND A.DECLARE_CORP = ?");
                parameters.Add(Number(CorpSN));
            }
            // An operating unit matches approval tables it declared itself, or those whose
            // declaring unit lists it as FEECORP. The value is added twice because each "?" needs
            // its own positional parameter.
            if (!string.IsNullOrEmpty(OperCorpSN) && OperCorpSN != "-1")
            {
                sql.Append(" AND (A.DECLARE_CORP = ? OR C.FEECORP = ?)");
                parameters.Add(Number(OperCorpSN));
                parameters.Add(Number(OperCorpSN));
            }
            if (!string.IsNullOrEmpty(IDCard))
            {
                sql.Append(" AND P.IDCARD = ?");
                parameters.Add(Text(IDCard));
            }
            if (!string.IsNullOrEmpty(Name))
            {
                sql.Append(" AND P.NAME LIKE ?");
                // The name is matched anywhere in the person name through surrounding % wildcards.
                parameters.Add(Text("%" + Name + "%"));
            }
            if (!string.IsNullOrEmpty(startDate))
            {
                sql.Append(" AND A.OPDATE >= ?");
                // Dashes are removed and "000000" appended, so a yyyy-MM-dd start date becomes the
                // first second of that day in yyyyMMddHHmmss form, which is compared with OPDATE.
                parameters.Add(Number(startDate.Replace("-", "") + "000000"));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sql.Append(" AND A.OPDATE <= ?");
                // Appending "235959" makes the end date include the whole last day.
                parameters.Add(Number(endDate.Replace("-", "") + "235959"));
            }
            if (!string.IsNullOrEmpty(sDataSource))
            {
                sql.Append(" AND A.DATASOURCE = ?");
                parameters.Add(Text(sDataSource));
            }
            if (!string.IsNullOrEmpty(sBarCode))
            {
                sql.Append(" AND A.BARCODE = ?");
                parameters.Add(Text(sBarCode));
            }
            // Filters can be combined freely, and with none set every approval table is returned.
            return Query(sql.Append(" ORDER BY A.SN DESC").ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 审核表所含就诊的外院名称（逗号分隔）
        /// </summary>
        public string GetOutHospNamesByApproveNo(string AppNo)
        {
            // Distinct external hospital names of the approval's visits, with NULL names skipped.
            DataSet ds = Query("SELECT DISTINCT OUTHOSP_NAME FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = ? AND OUTHOSP_NAME Is Not Null", Number(AppNo));
            // Returns "" when the approval has no such names.
            return string.Join(",", ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToString(r["OUTHOSP_NAME"])));
        }

        /// <summary>
        /// 根据批复号查询按费用项目汇总的明细（金额、次数）
        /// </summary>
        public DataSet GetSumDetail(string appTabNo)
        {
            // Sums the fee details of every visit on the approval table, per item.
            return Query("SELECT D.ITEM, SUM(D.AMNT) AS SUMMARY, SUM(D.FEECOUNT) AS FEECOUNT FROM M_EXCHANGE_DETAIL D INNER JOIN M_EXCHANGE_RECORD R ON D.SN = R.SN " +
                         "WHERE R.APPROVE_TAB_NO = ? GROUP BY D.ITEM ORDER BY D.ITEM", Number(appTabNo));
        }

        /// <summary>
        /// 中台结算表项目汇总信息（门特个人自付）
        /// </summary>
        public DataSet FillItemSummaryPerPay(string sAppTabNo)
        {
            // Aggregates give a single row even without payments: the count is 0 and the sums are
            // NULL.
            return Query("SELECT COUNT(*) AS BILL_COUNTPERPAY, SUM(P.TRANS_FEEAMNT) AS FEE_AMNTPERPAY, SUM(P.TRANS_PERPAYAMNT) AS PERPAY_SUMMARY " +
                         "FROM M_EXCHANGE_PERSONPAY P INNER JOIN M_EXCHANGE_RECORD R ON P.SN = R.SN WHERE R.APPROVE_TAB_NO = ?", Number(sAppTabNo));
        }

        /// <summary>
        /// 中台结算表项目汇总信息（门慢电子票据）
        /// </summary>
        public DataSet FillItemSummaryElectronicInvoice(string sAppTabNo)
        {
            // Only visits with an electronic invoice number are listed, ordered by invoice date
            // and then SN.
            return Query("SELECT SN, ELECTRONICINVOICE_CODE, ELECTRONICINVOICE_NO, ELECTRONICINVOICE_CHECK, ELECTRONICINVOICE_DATE, ELECTRONICINVOICE_FEE, FEE_AMNT " +
                         "FROM M_EXCHANGE_RECORD WHERE APPROVE_TAB_NO = ? AND ELECTRONICINVOICE_NO Is Not Null ORDER BY ELECTRONICINVOICE_DATE, SN", Number(sAppTabNo));
        }
        #endregion

        #region 审核表导出
        /// <summary>
        /// 查询要导出的审核表：批次号为空时为未导出的，否则为该批次的
        /// </summary>
        public void QueryExportRecord(string CorpSN, string sBatch_Exp_NO, string sDataSource, out string out_Message, ref DataTable dtExport, string MEDICAL_TYPE)
        {
            // The declaring unit is always required.
            StringBuilder sql = new StringBuilder(ApproveSelect).Append("WHERE A.DECLARE_CORP = ?");
            List<OleDbParameter> parameters = new List<OleDbParameter> { Number(CorpSN) };
            if (!string.IsNullOrEmpty(sDataSource))
            {
                sql.Append(" AND A.DATASOURCE = ?");
                parameters.Add(Text(sDataSource));
            }
            if (!string.IsNullOrEmpty(MEDICAL_TYPE))
            {
                sql.Append(" AND A.MEDICAL_TYPE = ?");
                parameters.Add(Text(MEDICAL_TYPE));
            }
            // An empty batch number selects approval tables not yet exported. A given batch number
            // selects that batch whatever its status, which allows it to be re-queried.
            if (string.IsNullOrEmpty(sBatch_Exp_NO))
            {
                sql.Append(" AND (A.EXP_STATUS Is Null OR A.EXP_STATUS = 0)");
            }
            else
            {
                sql.Append(" AND A.EXP_BATCH_NO = ?");
                parameters.Add(Number(sBatch_Exp_NO));
            }
            DataTable result = Query(sql.Append(" ORDER BY A.SN").ToString(), parameters.ToArray()).Tables[0];
            // An empty result is reported as a message, not an error.
            out_Message = result.Rows.Count == 0 ? "没有需要导出的审核表！" : "";
            // Results are merged into the caller's table when one is given, so repeated calls can
            // gather several queries into one table.
            FillTable(ref dtExport, result);
        }

        /// <summary>
        /// 查询要导出的内部转入（数据来源3）审核表
        /// </summary>
        public void QueryExportRecordForTransfer(string CorpSN, string sBatch_Exp_NO, out string out_Message, ref DataTable dtExport)
        {
            // Transfers use data source '3' and ignore medical type.
            QueryExportRecord(CorpSN, sBatch_Exp_NO, "3", out out_Message, ref dtExport, null);
        }

        /// <summary>
        /// 导出后维护审核表状态：记为已导出（EXP_STATUS=1），写入新批次号（流水号EXP_BATCH_NO，成功时由out_Message返回）和导出日期
        /// </summary>
        public bool UpdateExport_InhStatus(List<string> snList, string sDate, out string out_Message)
        {
            try
            {
                // Each call draws a new batch number, so marking rows twice puts them in a second
                // batch.
                string batchNo = Util.GetSerialNo("EXP_BATCH_NO");
                // Batch number and export date come before the SN list to match the order of the
                // placeholders.
                List<OleDbParameter> parameters = new List<OleDbParameter> { Number(batchNo), Number(sDate) };
                string marks = InList(snList, parameters, true);
                // Runs without a transaction as one statement. An empty list matches nothing and
                // still returns true with the new batch number.
                OleDbHelper.ExecuteNonQuery("UPDATE M_APPROVE_TABLE_RECORD SET EXP_STATUS = 1, EXP_BATCH_NO = ?, EXP_DATE = ? WHERE SN IN (" + marks + ")", parameters.ToArray());
                // On success the message carries the batch number instead of text.
                out_Message = batchNo;
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a non-numeric date or SN, returns false with the
                // exception message.
                out_Message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 回盘时更新该批次审核表为已回盘（EXP_STATUS=2）
        /// </summary>
        public bool UpdateExportBack_InhStatus(string sExp_Batch_No)
        {
            // Returns false when no approval table has this batch number.
            return OleDbHelper.ExecuteNonQuery("UPDATE M_APPROVE_TABLE_RECORD SET EXP_STATUS = 2 WHERE EXP_BATCH_NO = ?", Number(sExp_Batch_No)) > 0;
        }

        /// <summary>
        /// 已导出批次：Condition[0]单位编号，[1][2]导出日期起止(yyyyMMdd)，[3]批次号
        /// </summary>
        public DataSet QueryHandcraft_InhExportHistory(string[] Condition)
        {
            // Only approval tables that have been exported at least once are listed.
            StringBuilder sql = new StringBuilder("SELECT EXP_BATCH_NO, EXP_DATE, EXP_STATUS, COUNT(*) AS APPROVE_COUNT, SUM(FEE_AMNT) AS FEE_AMNT FROM M_APPROVE_TABLE_RECORD WHERE EXP_BATCH_NO Is Not Null");
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            // Conditions and suffixes are indexed like Condition, so entry i adds filter i with
            // suffix i. Dates lose dashes and get "000000" or "235959" to cover whole days.
            string[] conditions = { " AND DECLARE_CORP = ?", " AND EXP_DATE >= ?", " AND EXP_DATE <= ?", " AND EXP_BATCH_NO = ?" };
            string[] suffixes = { "", "000000", "235959", "" };
            // A Condition array shorter than four just applies fewer filters, and empty entries
            // are skipped.
            for (int i = 0; i < conditions.Length && i < Condition.Length; i++)
            {
                if (!string.IsNullOrEmpty(Condition[i]))
                {
                    sql.Append(conditions[i]);
                    parameters.Add(Number(Condition[i].Replace("-", "") + suffixes[i]));
                }
            }
            // Grouping includes EXP_STATUS and EXP_DATE, so a batch whose rows differ in either
            // appears on more than one row.
            sql.Append(" GROUP BY EXP_BATCH_NO, EXP_DATE, EXP_STATUS ORDER BY EXP_BATCH_NO DESC");
            return Query(sql.ToString(), parameters.ToArray());
        }
        #endregion

        #region 回盘、结算
        /// <summary>
        /// 导入回盘单：ChargePay（YbHuipanInfoImport）按结算单号替换，ChargeRefuse为其拒付明细
        /// </summary>
        public bool ImportHuipanInfo(DataSet dsImport, out string out_message)
        {
            out_message = "";
            string opDate = Util.GetSysDate();
            // The first six columns are text and the rest are numeric; the index test in the loop
            // depends on this order.
            string[] payColumns = { "MC_CHARGE_NO", "SSN", "NAME", "IDCARD", "CHARGE_TYPE", "INSURE_TYPE", "CHARGE_DATE", "FEE_DATE", "SUMFEE", "SUM_WITHIN", "SUM_WITHOUT",
                                    "DABING_FEE", "DABING_FEE_SELF", "REFUSE", "PAY_TO", "FEE_SELF_1", "FEE_SELF_2", "START_LINE", "OVERFLOW" };
            using (OleDbConnection cn = OleDbHelper.CreateConnection())
            {
                cn.Open();
                OleDbTransaction trans = cn.BeginTransaction();
                try
                {
                    // A missing ChargePay table gives null and a NullReferenceException, which the
                    // catch turns into false.
                    DataTable dtPay = dsImport.Tables["ChargePay"];
                    foreach (DataRow dr in dtPay.Rows)
                    {
                        // Earlier refusals and the earlier payment for this settlement number are
                        // deleted first, so re-importing a file replaces rows instead of
                        // duplicating them.
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_CHARGE_REFUSE WHERE MC_CHARGE_NO = ?", Text(dr["MC_CHARGE_NO"]));
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_CHARGE_PAY_INFO WHERE MC_CHARGE_NO = ?", Text(dr["MC_CHARGE_NO"]));
                        List<OleDbParameter> values = new List<OleDbParameter>();
                        for (int i = 0; i < payColumns.Length; i++)
                        {
                            values.Add(i < 6 ? Text(dr[payColumns[i]]) : Number(dr[payColumns[i]]));
                        }
                        values.Add(Number(opDate));
                        OleDbHelper.ExecuteNonQuery(trans, CommandType.Text,
                            "INSERT INTO M_CHARGE_PAY_INFO (" + string.Join(", ", payColumns) + ", OPDATE) VALUES (" + string.Join(",", payColumns.Select(c => "?")) + ",?)",
                            values.ToArray());
                    }
                    // The refusal table is optional because DataTableCollection returns null for a
                    // missing name.
                    DataTable dtRefuse = dsImport.Tables["ChargeRefuse"];
                    if (dtRefuse != null)
                    {
                        foreach (DataRow dr in dtRefuse.Rows)
                        {
                            // A refusal's EXCHANGEID column is stored as MC_CHARGE_NO, linking it
                            // to the settlement imported above.
                            OleDbHelper.ExecuteNonQuery(trans, CommandType.Text,
                                "INSERT INTO M_CHARGE_REFUSE (MC_CHARGE_NO, ITEMNAME, SUM_REFUSE, REASON) VALUES (?,?,?,?)",
                                Text(dr["EXCHANGEID"]), Text(dr["ITEMNAME"]), Number(dr["REFUSESUM"]), Text(dr["REASON"]));
                        }
                    }
                    // The whole file commits at once, and the message reports the number of
                    // payment rows imported.
                    trans.Commit();
                    out_message = "成功导入" + dtPay.Rows.Count + "条结算数据！";
                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure rolls back every row of the file and returns false with the
                    // exception message.
                    trans.Rollback();
                    out_message = ex.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// 查询结算数据：QueryCondition[0]单位社保登记号，[1]姓名，[2]公民身份号码，[3]结算类别，[4]参保类别（逗号分隔），
        /// [5][6]导入日期起止(yyyyMMdd)，[7][8]结算日期起止
        /// </summary>
        public DataSet QueryPay_Detail(string[] QueryCondition, out string out_message)
        {
            out_message = "";
            // The unit's social security number in QueryCondition[0] is always required, and
            // indexes 1 to 8 are read, so the array needs at least nine entries.
            StringBuilder sql = new StringBuilder("SELECT MC_CHARGE_NO, SSN, NAME AS PSN_NAME, IDCARD, CHARGE_TYPE, INSURE_TYPE, CHARGE_DATE, FEE_DATE, SUMFEE, SUM_WITHIN, SUM_WITHOUT, " +
                "DABING_FEE, DABING_FEE_SELF, REFUSE, PAY_TO, FEE_SELF_1, FEE_SELF_2, START_LINE, OVERFLOW, OPDATE FROM M_CHARGE_PAY_INFO WHERE SSN = ?");
            List<OleDbParameter> parameters = new List<OleDbParameter> { Text(QueryCondition[0]) };
            string[] likes = { null, " AND NAME LIKE ?", " AND IDCARD LIKE ?", " AND CHARGE_TYPE LIKE ?" };
            // Name, ID number and settlement type are substring matches through % wildcards.
            for (int i = 1; i <= 3; i++)
            {
                if (!string.IsNullOrEmpty(QueryCondition[i]))
                {
                    sql.Append(likes[i]);
                    parameters.Add(Text("%" + QueryCondition[i] + "%"));
                }
            }
            if (!string.IsNullOrEmpty(QueryCondition[4]))
            {
                // Insurance types are split on commas into an IN list, so "A,B" adds two text
                // parameters. An empty entry becomes NULL and matches nothing.
                sql.Append(" AND INSURE_TYPE IN (").Append(InList(QueryCondition[4].Split(','), parameters, false)).Append(")");
            }
            string[] ranges = { " AND OPDATE >= ?", " AND OPDATE <= ?", " AND CHARGE_DATE >= ?", " AND CHARGE_DATE <= ?" };
            // Import dates are compared with OPDATE after adding a time suffix that spans the
            // whole day. Settlement dates are compared as given, with only dashes removed.
            string[] suffixes = { "000000", "235959", "", "" };
            for (int i = 0; i < ranges.Length; i++)
            {
                if (!string.IsNullOrEmpty(QueryCondition[5 + i]))
                {
                    sql.Append(ranges[i]);
                    // Parameters are built before the try, so a non-numeric date throws to the
                    // caller instead of being returned through out_message.
                    parameters.Add(Number(QueryCondition[5 + i].Replace("-", "") + suffixes[i]));
                }
            }
            try
            {
                // Rows are ordered by settlement date and then settlement number.
                DataSet ds = Query(sql.Append(" ORDER BY CHARGE_DATE, MC_CHARGE_NO").ToString(), parameters.ToArray());
                if (ds.Tables[0].Rows.Count == 0)
                {
                    out_message = "没有符合条件的结算数据！";
                }
                return ds;
            }
            catch (Exception ex)
            {
                // A failed query returns null with the message, so callers must check for null.
                out_message = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 查询结算单的拒付明细（ChargeRefuseInfo的列）
        /// </summary>
        public DataSet QueryPay_Refuse(string sMc_Charge_No, out string out_message)
        {
            out_message = "";
            try
            {
                // Refusal rows of one settlement, in the ChargeRefuseInfo column order.
                return Query("SELECT MC_CHARGE_NO, ITEMNAME, SUM_REFUSE, REASON FROM M_CHARGE_REFUSE WHERE MC_CHARGE_NO = ?", Text(sMc_Charge_No));
            }
            catch (Exception ex)
            {
                out_message = ex.Message;
                return null;
            }
        }
        #endregion

        #region 医保联网成功人员
        /// <summary>
        /// 该医院（单位）当日由该操作员录入的医保联网成功人员
        /// </summary>
        public DataSet GetMedicalLinkInfo(string sCorpSN, string operatorSN)
        {
            // The lower bound is today's date with "000000", so only records with a later OPDATE
            // are returned. There is no upper bound.
            return Query("SELECT SN, CORPSN, IDCARD, NAME, OPERATOR, OPDATE FROM M_MEDICAL_LINK WHERE CORPSN = ? AND OPERATOR = ? AND OPDATE >= ? ORDER BY SN",
                Number(sCorpSN), Number(operatorSN), Number(DateTime.Today.ToString("yyyyMMdd") + "000000"));
        }

        /// <summary>
        /// 该医院（单位）当日的医保联网成功人员
        /// </summary>
        public DataSet QueryLinkInfoByCorp(string sCorpSN)
        {
            // Same as GetMedicalLinkInfo without the operator filter.
            return Query("SELECT SN, CORPSN, IDCARD, NAME, OPERATOR, OPDATE FROM M_MEDICAL_LINK WHERE CORPSN = ? AND OPDATE >= ? ORDER BY SN",
                Number(sCorpSN), Number(DateTime.Today.ToString("yyyyMMdd") + "000000"));
        }

        /// <summary>
        /// 保存医保联网成功人员：bFlag为true时新增，否则修改smodifySN那条
        /// </summary>
        /// <param name="LinkInfo">[0]单位编号，[1]公民身份号码，[2]姓名，[3]操作员</param>
        public bool SaveLink(bool bFlag, string smodifySN, string[] LinkInfo)
        {
            // Both branches stamp OPDATE with the current system date.
            string opDate = Util.GetSysDate();
            if (bFlag)
            {
                // A new record gets its SN from the LINK_SN serial. LinkInfo[0] and [3] must be
                // numeric.
                return OleDbHelper.ExecuteNonQuery("INSERT INTO M_MEDICAL_LINK (SN, CORPSN, IDCARD, NAME, OPERATOR, OPDATE) VALUES (?,?,?,?,?,?)",
                    Number(Util.GetSerialNo("LINK_SN")), Number(LinkInfo[0]), Text(LinkInfo[1]), Text(LinkInfo[2]), Number(LinkInfo[3]), Number(opDate)) > 0;
            }
            // Every column of the SN row is overwritten. Returns false when no record has that SN.
            return OleDbHelper.ExecuteNonQuery("UPDATE M_MEDICAL_LINK SET CORPSN = ?, IDCARD = ?, NAME = ?, OPERATOR = ?, OPDATE = ? WHERE SN = ?",
                Number(LinkInfo[0]), Text(LinkInfo[1]), Text(LinkInfo[2]), Number(LinkInfo[3]), Number(opDate), Number(smodifySN)) > 0;
        }
        #endregion
    }
}
