/*
 * Reads and writes settlement data through one class: a unit's registration number, per-category
 * fee totals, settlement queries for export and reconciliation, special-disease filings,
 * out-of-area hospital reporting, and a bulk import of urban-rural item tables. The public
 * settlement queries are thin adapters that reorder their arguments into one shared builder,
 * QueryExchangeRecords. That builder starts from a fixed join and appends parameterized AND
 * conditions through AddInFilter and AddFilter. The special-disease methods share a base SELECT
 * and a four-part key template, so delete, print and save all identify a filing the same way.
 * Every write opens its own connection and transaction; on any exception it rolls back, logs and
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common.Bussiness;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SysUtil;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    /// <summary>
    /// 结算服务（配置项ExchangeService同时供Facade的IService.IExchangeService使用）
    /// </summary>
    public partial class ExchangeService : IService.IExchangeService
    {
        /// <summary>
        /// 根据单位编号取单位社保登记号
        /// </summary>
        public string GetCorpSsnByCorpSn(string corpSn)
        {
            // The unit number is bound as a parameter. A missing row (null) and a NULL column
            // (DBNull) both yield an empty string rather than null.
            object ssn = db.ExecuteScalar("SELECT SSN FROM M_CORPORATION_COMMON WHERE CORPSN = @CORPSN", db.CreateParameter("CORPSN", DbType.String, corpSn));
            return ssn == null || ssn == DBNull.Value ? string.Empty : ssn.ToString();
        }

        /// <summary>
        /// 一条结算的分类金额：西药、中药、检查、治疗、化验、材料、其他、合计
        /// </summary>
        public decimal[] GetFeeDetailInfo(string SN)
        {
            // Detail lines are grouped by ITEM, with the SUM column totaled as SUMMARY and AMOUNT
            // totaled as COUNT. DiaItemSummary then splits the resulting table into fee
            // categories.
            DataSet ds = db.ExecuteDataSet("SELECT ITEM, SUM(SUM) AS SUMMARY, SUM(AMOUNT) AS COUNT FROM M_EXCHANGE_DETAIL WHERE SN = @SN GROUP BY ITEM", db.CreateParameter("SN", DbType.String, SN));
            ItemSummary summary = new DiaItemSummary(ds);
            // The array is positional: 0 western medicine, 1 Chinese medicine, 2 examination, 3
            // treatment, 4 lab test, 5 material, 6 other, 7 total. Callers read it by index, so
            // changing the order changes what they receive.
            return new[] { summary.WEST_FEE_AMNT, summary.CHINESE_FEE_AMNT, summary.CHECK_FEE_AMNT, summary.CURE_FEE_AMNT, summary.TEST_FEE_AMNT,
                           summary.MATERIAL_FEE_AMNT, summary.OTHER_FEE_AMNT, summary.TOTAL_AMNT };
        }

        /// <summary>
        /// 按导出批次、结算流水、人员、单位、类别等查询结算信息（空条件不限）
        /// </summary>
        /// <param name="arg5">本地外埠</param>
        /// <param name="arg6">外地类别</param>
        /// <param name="expStatus">审批表导出状态</param>
        public DataSet GetExchangeInfo(List<string> batchNos, string exchangeSn, string psnSN, string corpSN, string arg5, string arg6, string medicalType, string expStatus)
        {
            // An empty settlement number becomes a null list, which AddInFilter skips, so no SN
            // condition is added. Otherwise the number becomes a one-item list.
            List<string> exchangeSNs = string.IsNullOrEmpty(exchangeSn) ? null : new List<string> { exchangeSn };
            // Arguments land in a different order than they arrive: arg5 fills the areaFlag slot
            // and arg6 the otherCityType slot. startDate and endDate are null, so no fee-date
            // bounds are added.
            return QueryExchangeRecords(batchNos, exchangeSNs, psnSN, corpSN, null, medicalType, arg5, arg6, null, null, expStatus);
        }

        /// <summary>
        /// 手工结算导出信息：按导出批次、结算流水列表、单位、身份证号、类别、本地外埠、费用日期起止、导出状态（空条件不限）
        /// </summary>
        public DataSet GetHandFeeExchangeInfo(string sExpNo, List<string> exchangeSNList, string corpSN, string idCard, string medicalType, string areaFlag, string startDate, string endDate, string expStatus)
        {
            // Uses the same single-item wrapping as GetExchangeInfo, so an empty export number
            // adds no batch condition.
            List<string> batchNos = string.IsNullOrEmpty(sExpNo) ? null : new List<string> { sExpNo };
            // Person number and other-city type are passed as null. When the batch and the
            // settlement list are both given they are ANDed, so a listed settlement outside the
            // batch is not returned.
            return QueryExchangeRecords(batchNos, exchangeSNList, null, corpSN, idCard, medicalType, areaFlag, null, startDate, endDate, expStatus);
        }

        /// <summary>
        /// 城乡保险导出：所列结算（或该导出批次）的结算信息
        /// </summary>
        public DataSet GetSGBXDataForExport(List<string> exchangeSnList, string sExpNo)
        {
            // Only the batch and the settlement list are passed; all other conditions are null.
            // Either of the two is skipped when empty.
            return GetHandFeeExchangeInfo(sExpNo, exchangeSnList, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// 结算信息查询（含人员、单位、审批表导出批次和状态）
        /// </summary>
        private DataSet QueryExchangeRecords(List<string> batchNos, List<string> exchangeSNs, string psnSN, string corpSN, string idCard, string medicalType, string areaFlag, string otherCityType, string startDate, string endDate, string expStatus)
        {
            // The INNER JOIN keeps only settlements whose PSNSN exists in M_PERSON_COMMON. The
            // LEFT JOINs keep a settlement that has no matching unit, medical type or approval
            // table, leaving those columns NULL. WHERE 1 = 1 lets every later condition start with
            // AND.
            StringBuilder sql = new StringBuilder(@"
SELECT M_EXCHANGE_RECORD.SN, M_EXCHANGE_RECORD.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME,
    M_EXCHANGE_RECORD.DECLARE_CORP, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME,
    M_EXCHANGE_RECORD.MEDICAL_TYPE, D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, M_EXCHANGE_RECORD.AREA_FLAG, M_EXCHANGE_RECORD.OTHER_CITY_TYPE,
    M_EXCHANGE_RECORD.MEDI_ORG, M_EXCHANGE_RECORD.CHARGE_NO, M_EXCHANGE_RECORD.DIAG_INH_NO, M_EXCHANGE_RECORD.START_DATE, M_EXCHANGE_RECORD.END_DATE,
    M_EXCHANGE_RECORD.FEE_DATE, M_EXCHANGE_RECORD.BILL_COUNT, M_EXCHANGE_RECORD.FEE_AMNT, M_EXCHANGE_RECORD.DATASOURCE, M_EXCHANGE_RECORD.APPROVE_TAB_NO,
    M_APPROVE_TABLE_RECORD.EXP_BATCH_NO, M_APPROVE_TABLE_RECORD.EXP_DATE, M_APPROVE_TABLE_RECORD.EXP_STATUS
FROM M_EXCHANGE_RECORD
    INNER JOIN M_PERSON_COMMON ON M_EXCHANGE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN
    LEFT JOIN M_CORPORATION_COMMON ON M_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN
    LEFT JOIN D_MEDICAL_TYPE ON M_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE
    LEFT JOIN M_APPROVE_TABLE_RECORD ON M_EXCHANGE_RECORD.APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN
WHERE 1 = 1
");
            // Parameters are collected in the order their conditions are appended. Each condition
            // uses its own name prefix, so names never collide within one query.
            List<DbParameter> parameters = new List<DbParameter>();
            AddInFilter(sql, parameters, "M_APPROVE_TABLE_RECORD.EXP_BATCH_NO", "EXP_BATCH_NO", batchNos);
            AddInFilter(sql, parameters, "M_EXCHANGE_RECORD.SN", "SN", exchangeSNs);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.PSNSN", "PSNSN", psnSN);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.DECLARE_CORP", "DECLARE_CORP", corpSN);
            AddFilter(sql, parameters, "M_PERSON_COMMON.IDCARD", "IDCARD", idCard);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.MEDICAL_TYPE", "MEDICAL_TYPE", medicalType);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.AREA_FLAG", "AREA_FLAG", areaFlag);
            AddFilter(sql, parameters, "M_EXCHANGE_RECORD.OTHER_CITY_TYPE", "OTHER_CITY_TYPE", otherCityType);
            AddFilter(sql, parameters, "M_APPROVE_TABLE_RECORD.EXP_STATUS", "EXP_STATUS", expStatus);
            if (!string.IsNullOrEmpty(startDate))
            {
                sql.AppendLine(" AND M_EXCHANGE_RECORD.FEE_DATE >= @START_DATE");
                // Dashes are stripped and the rest is compared as a number, so a yyyy-MM-dd value
                // becomes the eight-digit decimal yyyyMMdd. FEE_DATE must hold dates in that
                // numeric form. Text that is not all digits after stripping, such as a
                // slash-separated date, makes Convert.ToDecimal throw FormatException.
                parameters.Add(db.CreateParameter("START_DATE", DbType.Decimal, Convert.ToDecimal(startDate.Replace("-", ""))));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sql.AppendLine(" AND M_EXCHANGE_RECORD.FEE_DATE <= @END_DATE");
                // Both bounds are inclusive. When only one date is given, the range is open on the
                // other side.
                parameters.Add(db.CreateParameter("END_DATE", DbType.Decimal, Convert.ToDecimal(endDate.Replace("-", ""))));
            }
            // Rows come back ordered by settlement number.
            sql.Append(" ORDER BY M_EXCHANGE_RECORD.SN");
            return db.ExecuteDataSet(sql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 列表不为空时加一个“列 IN (@参数0, …)”条件
        /// </summary>
        private void AddInFilter(StringBuilder sql, List<DbParameter> parameters, string column, string name, List<string> values)
        {
            // A null list and an empty list both add nothing, so an empty list means no
            // restriction rather than matching no rows.
            if (values == null || values.Count == 0)
            {
                return;
            }
            List<string> names = new List<string>();
            // Each value gets its own numbered placeholder. For name "SN" and values {"A","B"}
            // this appends " AND M_EXCHANGE_RECORD.SN IN (@SN0, @SN1)" with parameters SN0="A" and
            // SN1="B". Each call uses a different prefix (EXP_BATCH_NO0 vs SN0), so two lists in
            // one query do not clash.
            for (int i = 0; i < values.Count; i++)
            {
                names.Add("@" + name + i);
                parameters.Add(db.CreateParameter(name + i, DbType.String, values[i]));
            }
            sql.AppendFormat(" AND {0} IN ({1})", column, string.Join(", ", names.ToArray())).AppendLine();
        }

        /// <summary>
        /// 按导出批次查询手工理赔的导出信息
        /// </summary>
        public void GetHandcraftExportDetail(List<string> batchNos, ref DataTable dtDetail)
        {
            // Passes empty strings as the first and third arguments of the four-argument overload.
            // dtDetail goes through by reference, so that overload may fill or replace it.
            GetHandcraftExportDetail(string.Empty, batchNos, string.Empty, ref dtDetail);
        }

        /// <summary>
        /// 查询手工理赔导出记录（不限数据来源）
        /// </summary>
        public DataSet GetHandcraftExportRecord(string corpSN, string handcraftExportType, string startDate, string endDate, string batchNo)
        {
            // Inserts null as the third argument of the six-argument overload, ahead of the two
            // dates.
            return GetHandcraftExportRecord(corpSN, handcraftExportType, null, startDate, endDate, batchNo);
        }

        /// <summary>
        /// 导入回盘单（回盘文件本身带单位社保登记号）
        /// </summary>
        public bool ImportHuipanInfo(string ssn, DataSet dsImport, string operatorId, out string out_message)
        {
            // Forwards dsImport to the two-argument overload and returns its result and message
            // unchanged.
            return ImportHuipanInfo(dsImport, out out_message);
        }

        /// <summary>
        /// 查询回盘结算数据（不含人员资格特殊名单）
        /// </summary>
        public DataSet QueryPay_Detail(string[] QueryCondition, out string out_message)
        {
            // Supplies an empty string as the second argument of the three-argument overload.
            return QueryPay_Detail(QueryCondition, string.Empty, out out_message);
        }

        /// <summary>
        /// 手工理赔对账：所列结算（exchangesn，逗号分隔，空为不限）中单位、费用日期起止、医疗类别符合的结算，合并入dtExport
        /// </summary>
        void IService.IExchangeService.MakeDialogHandcraftExportData(string exchangesn, string corpsn, string startDate, string endDate, string medicalType, ref DataTable dtExport)
        {
            // The text is split on commas without trimming. "A, B" yields "A" and " B", and the
            // second will not match a stored SN; a trailing comma adds an empty entry.
            List<string> exchangeSNs = string.IsNullOrEmpty(exchangesn) ? null : new List<string>(exchangesn.Split(','));
            // Only the settlement list, unit, medical type and fee-date range are passed. Batch,
            // person, ID card, area, other-city type and export status are all null.
            DataTable result = QueryExchangeRecords(null, exchangeSNs, null, corpsn, null, medicalType, null, null, startDate, endDate, null).Tables[0];
            if (dtExport == null)
            {
                // On the first call the query's own table is adopted as dtExport.
                dtExport = result;
            }
            else
            {
                // With preserveChanges false, incoming values win. MissingSchemaAction.Ignore
                // drops result columns that dtExport lacks, so its schema is never widened. Rows
                // are matched by primary key only if dtExport defines one; otherwise they are
                // appended, and repeated calls can add the same settlement twice.
                dtExport.Merge(result, false, MissingSchemaAction.Ignore);
            }
        }

        #region 特殊病备案、异地医院上报、城乡数据导入

        /// <summary>
        /// 特殊病备案查询（人员、单位、定点医院、诊断名称），其后按条件追加“AND …”
        /// </summary>
        private const string SQL_SPECIAL_MEDICAL = @"
SELECT M_SPECIAL_MEDICAL.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME,
    M_SPECIAL_MEDICAL.HOSP, VIEW_AREA.NAME AS HOSP_NAME, M_SPECIAL_MEDICAL.DIAGNOSE, D_DIAGNOSE.NAME AS DIAGNOSE_NAME, M_SPECIAL_MEDICAL.OTHER_DIAG, M_SPECIAL_MEDICAL.OPDATE
FROM M_SPECIAL_MEDICAL
    INNER JOIN M_PERSON_COMMON ON M_SPECIAL_MEDICAL.PSNSN = M_PERSON_COMMON.PSNSN
    LEFT JOIN M_CORPORATION_COMMON ON M_PERSON_COMMON.CORPSN = M_CORPORATION_COMMON.CORPSN
    LEFT JOIN VIEW_AREA ON M_SPECIAL_MEDICAL.HOSP = VIEW_AREA.MI_CODE
    LEFT JOIN D_DIAGNOSE ON M_SPECIAL_MEDICAL.DIAGNOSE = D_DIAGNOSE.CODE
WHERE 1 = 1
";

        /// <summary>
        /// 一条特殊病备案：人员、定点医院、诊断、其他诊断
        /// </summary>
        private const string SQL_SPECIAL_MEDICAL_KEY = "M_SPECIAL_MEDICAL.PSNSN = @PSNSN AND M_SPECIAL_MEDICAL.HOSP = @HOSP{0} AND M_SPECIAL_MEDICAL.DIAGNOSE = @DIAGNOSE{0} AND M_SPECIAL_MEDICAL.OTHER_DIAG = @OTHER_DIAG{0}";

        /// <summary>
        /// Builds the parameters for SQL_SPECIAL_MEDICAL_KEY in a fixed order: HOSP, DIAGNOSE and
        /// OTHER_DIAG with the given suffix, then PSNSN with none. Callers rely on PSNSN being at
        /// index 3. Values pass through Convert.ToString, so null or DBNull becomes an empty
        /// string, which matches only stored empty text, not NULL.
        /// </summary>
        private DbParameter[] SpecialMedicalKey(string psnSN, object hosp, object diagnose, object otherDiag, string suffix)
        {
            return new[] { db.CreateParameter("HOSP" + suffix, DbType.String, Convert.ToString(hosp)), db.CreateParameter("DIAGNOSE" + suffix, DbType.String, Convert.ToString(diagnose)),
                           db.CreateParameter("OTHER_DIAG" + suffix, DbType.String, Convert.ToString(otherDiag)), db.CreateParameter("PSNSN", DbType.String, psnSN) };
        }

        /// <summary>
        /// 删除人员的特殊病备案：sHosp、sDiagnose、sOther_DiagList同一位置为一条
        /// </summary>
        bool IService.IExchangeService.DeleteSpecialMedical(string sPsnSN, List<string> sHosp, List<string> sDiagnose, List<string> sOther_DiagList)
        {
            // The template is filled with an empty suffix, giving plain @HOSP, @DIAGNOSE and
            // @OTHER_DIAG to match SpecialMedicalKey called with suffix "".
            string sql = "DELETE FROM M_SPECIAL_MEDICAL WHERE " + string.Format(SQL_SPECIAL_MEDICAL_KEY, string.Empty);
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // The three lists are read by the same index up to sHosp.Count, so
                        // sDiagnose and sOther_DiagList must be at least as long. A shorter or
                        // null list throws inside the try; every earlier delete is rolled back and
                        // false is returned.
                        for (int i = 0; i < sHosp.Count; i++)
                        {
                            db.ExecuteNonQuery(trans, CommandType.Text, sql, SpecialMedicalKey(sPsnSN, sHosp[i], sDiagnose[i], sOther_DiagList[i], string.Empty));
                        }
                        // A key that matches no row is not an error: the transaction still commits
                        // and the method returns true.
                        trans.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 特殊病备案查询：QuerList为{单位编号, 身份证号, 姓名}，空条件不限
        /// </summary>
        DataTable IService.IExchangeService.QuerySpecialMedicalDetail(string[] QuerList)
        {
            // An array shorter than three entries throws IndexOutOfRangeException, and nothing
            // here catches it.
            StringBuilder sql = new StringBuilder(SQL_SPECIAL_MEDICAL);
            List<DbParameter> parameters = new List<DbParameter>();
            AddFilter(sql, parameters, "M_PERSON_COMMON.CORPSN", "CORPSN", QuerList[0]);
            AddFilter(sql, parameters, "M_PERSON_COMMON.IDCARD", "IDCARD", QuerList[1]);
            AddFilter(sql, parameters, "M_PERSON_COMMON.NAME", "NAME", QuerList[2]);
            sql.Append(" ORDER BY M_PERSON_COMMON.IDCARD, M_SPECIAL_MEDICAL.HOSP, M_SPECIAL_MEDICAL.DIAGNOSE");
            return db.ExecuteDataSet(sql.ToString(), parameters.ToArray()).Tables[0];
        }

        /// <summary>
        /// 打印所选的特殊病备案：sHosp、sDiagnose、sOther_DiagList同一位置为一条
        /// </summary>
        DataTable IService.IExchangeService.QuerySpecialMedicalForPrint(string sPsnSN, List<string> sHosp, List<string> sDiagnose, List<string> sOther_DiagList)
        {
            // "(1 = 0" starts the OR chain false, so an empty sHosp list returns no rows rather
            // than every filing. The matching close parenthesis is appended just before ORDER BY.
            StringBuilder sql = new StringBuilder(SQL_SPECIAL_MEDICAL).Append(" AND (1 = 0");
            List<DbParameter> parameters = new List<DbParameter> { db.CreateParameter("PSNSN", DbType.String, sPsnSN) };
            for (int i = 0; i < sHosp.Count; i++)
            {
                // Each filing uses the loop index as its suffix, so the second becomes HOSP1,
                // DIAGNOSE1 and OTHER_DIAG1. All filings share the one @PSNSN.
                sql.Append(" OR (").AppendFormat(SQL_SPECIAL_MEDICAL_KEY, i).Append(")");
                DbParameter[] key = SpecialMedicalKey(sPsnSN, sHosp[i], sDiagnose[i], sOther_DiagList[i], i.ToString());
                // Only the first three parameters are kept because PSNSN (index 3) was already
                // added once; adding it per filing would repeat the same name.
                parameters.AddRange(new[] { key[0], key[1], key[2] });
            }
            sql.Append(") ORDER BY M_SPECIAL_MEDICAL.HOSP, M_SPECIAL_MEDICAL.DIAGNOSE");
            return db.ExecuteDataSet(sql.ToString(), parameters.ToArray()).Tables[0];
        }

        /// <summary>
        /// 人员的全部特殊病备案
        /// </summary>
        DataTable IService.IExchangeService.QuerySpecialMedicalInfo(string sPsnSN)
        {
            // The person condition is always applied, so an empty sPsnSN matches only rows whose
            // PSNSN is empty.
            return db.ExecuteDataSet(SQL_SPECIAL_MEDICAL + " AND M_SPECIAL_MEDICAL.PSNSN = @PSNSN ORDER BY M_SPECIAL_MEDICAL.HOSP, M_SPECIAL_MEDICAL.DIAGNOSE",
                db.CreateParameter("PSNSN", DbType.String, sPsnSN)).Tables[0];
        }

        /// <summary>
        /// 保存特殊病备案：recordList为{人员编号, 操作员}，dtSpecialMedicalDetail每行一条（HOSP定点医院、DIAGNOSE诊断、OTHER_DIAG其他诊断），同一条已有时替换
        /// </summary>
        bool IService.IExchangeService.SaveSpecialMedical(DataTable dtSpecialMedicalDetail, string[] recordList)
        {
            // One timestamp is taken before the loop, so every row saved in this call gets the
            // same OPDATE.
            string opDate = Util.GetSysDate();
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        foreach (DataRow dr in dtSpecialMedicalDetail.Rows)
                        {
                            // Deleting the same key before inserting makes the save an upsert. An
                            // existing filing is replaced with the new operator and date, and
                            // duplicate rows in dtSpecialMedicalDetail end as one filing.
                            db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_SPECIAL_MEDICAL WHERE " + string.Format(SQL_SPECIAL_MEDICAL_KEY, string.Empty),
                                SpecialMedicalKey(recordList[0], dr["HOSP"], dr["DIAGNOSE"], dr["OTHER_DIAG"], string.Empty));
                            // A fresh parameter array is built for the insert instead of reusing
                            // the delete's, and OPERATOR and OPDATE are appended. The insert's
                            // placeholders match the unsuffixed key names.
                            List<DbParameter> parameters = new List<DbParameter>(SpecialMedicalKey(recordList[0], dr["HOSP"], dr["DIAGNOSE"], dr["OTHER_DIAG"], string.Empty));
                            parameters.Add(db.CreateParameter("OPERATOR", DbType.String, recordList[1]));
                            parameters.Add(db.CreateParameter("OPDATE", DbType.String, opDate));
                            db.ExecuteNonQuery(trans, CommandType.Text, "INSERT INTO M_SPECIAL_MEDICAL (PSNSN, HOSP, DIAGNOSE, OTHER_DIAG, OPERATOR, OPDATE) VALUES (@PSNSN, @HOSP, @DIAGNOSE, @OTHER_DIAG, @OPERATOR, @OPDATE)",
                                parameters.ToArray());
                        }
                        // An empty detail table changes nothing and still commits and returns
                        // true.
                        trans.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 单位人员的异地医院（M_PSNOTHERHOSPINFO）：sReport_Staus为上报状态（0未上报 1已上报），空为全部
        /// </summary>
        DataTable IService.IExchangeService.QueryOutHospitalInfoByCorpSN(string sCorpSN, string sReport_Staus)
        {
            // The INNER JOIN limits results to people present in M_PERSON_COMMON. The unit filter
            // tests the person's current CORPSN, not a unit stored on the hospital row.
            StringBuilder sql = new StringBuilder(@"
SELECT M_PSNOTHERHOSPINFO.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME, M_PSNOTHERHOSPINFO.HOSPSN, M_PSNOTHERHOSPINFO.HOSPFULLNAME,
    M_PSNOTHERHOSPINFO.BEGINDATE, M_PSNOTHERHOSPINFO.ENDDATE, M_PSNOTHERHOSPINFO.EXP_STATUS, M_PSNOTHERHOSPINFO.EXP_DATE
FROM M_PSNOTHERHOSPINFO INNER JOIN M_PERSON_COMMON ON M_PSNOTHERHOSPINFO.PSNSN = M_PERSON_COMMON.PSNSN
WHERE 1 = 1
");
            List<DbParameter> parameters = new List<DbParameter>();
            AddFilter(sql, parameters, "M_PERSON_COMMON.CORPSN", "CORPSN", sCorpSN);
            AddFilter(sql, parameters, "M_PSNOTHERHOSPINFO.EXP_STATUS", "EXP_STATUS", sReport_Staus);
            sql.Append(" ORDER BY M_PERSON_COMMON.IDCARD, M_PSNOTHERHOSPINFO.HOSPSN");
            return db.ExecuteDataSet(sql.ToString(), parameters.ToArray()).Tables[0];
        }

        /// <summary>
        /// 上报后标记异地医院已上报：dtExport每行一条（PSNSN、HOSPSN），只更新社保登记号为SSN的单位的人员
        /// </summary>
        bool IService.IExchangeService.UpdateOutHospExportStatus(string SSN, DataTable dtExport, out string sReturnMessage)
        {
            // The IN subquery ties each update to the unit with the given SSN. A row naming a
            // person from another unit matches nothing and is skipped silently rather than failing
            // the batch.
            const string sql = @"UPDATE M_PSNOTHERHOSPINFO SET EXP_STATUS = 1, EXP_DATE = @EXP_DATE
WHERE PSNSN = @PSNSN AND HOSPSN = @HOSPSN
    AND PSNSN IN (SELECT M_PERSON_COMMON.PSNSN FROM M_PERSON_COMMON INNER JOIN M_CORPORATION_COMMON ON M_PERSON_COMMON.CORPSN = M_CORPORATION_COMMON.CORPSN WHERE M_CORPORATION_COMMON.SSN = @SSN)";
            // The export date is today's local date as yyyyMMdd text, shared by every row of this
            // call.
            string expDate = DateTime.Now.ToString("yyyyMMdd");
            sReturnMessage = string.Empty;
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        foreach (DataRow dr in dtExport.Rows)
                        {
                            db.ExecuteNonQuery(trans, CommandType.Text, sql, db.CreateParameter("EXP_DATE", DbType.String, expDate),
                                db.CreateParameter("PSNSN", DbType.String, Convert.ToString(dr["PSNSN"])), db.CreateParameter("HOSPSN", DbType.String, Convert.ToString(dr["HOSPSN"])),
                                db.CreateParameter("SSN", DbType.String, SSN));
                        }
                        // True means no exception occurred, not that any row changed; zero matches
                        // still returns true.
                        trans.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        // After the rollback, the exception text is handed back to the caller.
                        sReturnMessage = ex.Message;
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 导入城乡数据至ZlxmfyCunZaiZiFei、ZlxmfyWaiDi表（文件中的同名表整体替换原数据，列ITEM_CODE、ITEM_NAME、ITEM_COST）
        /// </summary>
        bool IService.IExchangeService.ImportSGBXData(DataSet dsImport, out string errMsg)
        {
            errMsg = string.Empty;
            // The import stops only when both tables are absent. If just one is present, the other
            // database table is left untouched.
            if (!dsImport.Tables.Contains("ZlxmfyCunZaiZiFei") && !dsImport.Tables.Contains("ZlxmfyWaiDi"))
            {
                errMsg = "导入文件中没有城乡数据！";
                return false;
            }
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        foreach (string table in new[] { "ZlxmfyCunZaiZiFei", "ZlxmfyWaiDi" })
                        {
                            if (!dsImport.Tables.Contains(table))
                            {
                                continue;
                            }
                            // The name comes from the fixed list, upper-cased, and the existing
                            // table is emptied before reinsertion, so the file's rows become its
                            // complete contents. Because the delete runs inside the transaction, a
                            // failed insert restores the old data.
                            db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM " + table.ToUpper());
                            foreach (DataRow dr in dsImport.Tables[table].Rows)
                            {
                                // Convert.ToString turns a null text cell into an empty string.
                                // Convert.ToDecimal throws InvalidCastException on a DBNull
                                // ITEM_COST, and a missing column throws ArgumentException; either
                                // aborts and rolls back the whole import.
                                db.ExecuteNonQuery(trans, CommandType.Text, "INSERT INTO " + table.ToUpper() + " (ITEM_CODE, ITEM_NAME, ITEM_COST) VALUES (@ITEM_CODE, @ITEM_NAME, @ITEM_COST)",
                                    db.CreateParameter("ITEM_CODE", DbType.String, Convert.ToString(dr["ITEM_CODE"])), db.CreateParameter("ITEM_NAME", DbType.String, Convert.ToString(dr["ITEM_NAME"])),
                                    db.CreateParameter("ITEM_COST", DbType.Decimal, Convert.ToDecimal(dr["ITEM_COST"])));
                            }
                        }
                        trans.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        // errMsg carries the exception message so the caller can show why nothing
                        // was imported.
                        errMsg = ex.Message;
                        return false;
                    }
                }
            }
        }

        #endregion
    }
}
