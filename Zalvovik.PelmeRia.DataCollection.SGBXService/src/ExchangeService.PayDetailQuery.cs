/*
 * Builds and runs two SQL Server queries over M_CHARGE_PAY_INFO for one SSN value: a per-bill
 * detail list and per-person totals, returned together in a DataSet as the tables Pay_Detail and
 * Pay_Summary. QueryPay_Detail first assembles one shared WHERE clause from positional query
 * conditions, then reuses it in every UNION ALL branch of both queries, so a filter added there
 * applies everywhere. The branches split bills by whether their ID card has a person record, and
 * an extra branch joined to M_PSN_RED_LIST is added when appInfo is JD. IsGSParameter supplies the
 * @ISGS value that the WHERE clause may name, and QuotedList turns a comma-separated type list
 * into quoted SQL literals. Failures are not thrown to the caller but reported through out_message
 * together with a null result.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.SysUtil;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    public partial class ExchangeService : MarshalByRefObject, IExchangeService
    {

        #region IExchangeService 成员

        /// <summary>
        /// 缴费信息查询
        /// </summary>
        /// <param name="QueryCondition">查询条件</param>
        /// <param name="appInfo">JD:表示街道查询</param>
        /// <param name="out_message">出错信息</param>
        public DataSet QueryPay_Detail(string[] QueryCondition,string appInfo, out string out_message)
        {
            // On success out_message stays empty, so callers can check it or the null return to
            // detect failure.
            out_message = "";
            DataSet retSet = new DataSet();
            // strSql holds the detail query and strSqlSum the summary query; strWhere is the
            // filter text shared by every branch of both, so it must be complete before it is
            // first copied into strSql.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSqlSum = new StringBuilder();
            StringBuilder strWhere = new StringBuilder();
            // Every step, including indexing into QueryCondition and reading appInfo, runs inside
            // the try, so a short array, a null element or a null appInfo ends in the catch
            // instead of escaping the method.
            try
            {


                // QueryCondition[0] is required and always filters by SSN; single quotes are
                // doubled, so a value such as a'b becomes the literal 'a''b'. The clause starts
                // with WHERE, and every later piece begins with AND, relying on that.
                strWhere.Append("WHERE M_CHARGE_PAY_INFO.SSN='").Append(QueryCondition[0].ToString().Replace("'", "''")).Append("' ");
                // 工伤、生育回盘导入时ISGS记为1、0，医保回盘不记：工伤、生育查询以第10项传入其标识，医保查询只查未记标识的
                strWhere.Append(QueryCondition.Length > 9 ? "AND M_CHARGE_PAY_INFO.ISGS = @ISGS " : "AND M_CHARGE_PAY_INFO.ISGS IS NULL ");

                // Each optional filter below is skipped when its item is empty, so an empty string
                // means no restriction; items 0 to 8 must still exist, or indexing throws.
                if (!String.IsNullOrEmpty(QueryCondition[1].ToString()))
                {
                    // The name is matched anywhere inside the column: a value x produces LIKE
                    // '%x%'.
                    strWhere.Append("AND M_CHARGE_PAY_INFO.NAME LIKE '%").Append(QueryCondition[1].ToString().Replace("'", "''")).Append("%' ");
                }


                if (!String.IsNullOrEmpty(QueryCondition[2].ToString()))
                {
                    strWhere.Append("AND M_CHARGE_PAY_INFO.IDCARD LIKE '%").Append(QueryCondition[2].ToString().Replace("'", "''")).Append("%' ");
                }

                
                if (!String.IsNullOrEmpty(QueryCondition[3].ToString()))
                {
                    // The charge type is also a substring match, and quotes in each of these
                    // values are doubled the same way as for the SSN.
                    strWhere.Append("AND M_CHARGE_PAY_INFO.CHARGE_TYPE LIKE '%").Append(QueryCondition[3].ToString().Replace("'", "''")).Append("%' ");
                }


                if (!String.IsNullOrEmpty(QueryCondition[5].ToString()))
                {
                    // The lower OPDATE bound is the text NumericLiteral returns followed by
                    // 000000, while the upper bound below is followed by 240000, so the two inputs
                    // are compared against OPDATE with those six digits appended; both ends are
                    // inclusive.
                    strWhere.Append("AND M_CHARGE_PAY_INFO.OPDATE >=").Append(NumericLiteral(QueryCondition[5].ToString())).Append("000000 ");
                }

                if (!String.IsNullOrEmpty(QueryCondition[6].ToString()))
                {
                    strWhere.Append("AND M_CHARGE_PAY_INFO.OPDATE <=").Append(NumericLiteral(QueryCondition[6].ToString())).Append("240000 ");
                }


                if (!String.IsNullOrEmpty(QueryCondition[7].ToString()))
                {
                    // CHARGE_DATE bounds use the value with nothing appended, unlike the OPDATE
                    // bounds above; both ends are inclusive.
                    strWhere.Append("AND M_CHARGE_PAY_INFO.CHARGE_DATE >=").Append(NumericLiteral(QueryCondition[7].ToString())).Append(" ");
                }

                if (!String.IsNullOrEmpty(QueryCondition[8].ToString()))
                {
                    strWhere.Append("AND M_CHARGE_PAY_INFO.CHARGE_DATE <=").Append(NumericLiteral(QueryCondition[8].ToString())).Append(" ");
                }

                // First detail branch: the inner joins to M_PERSON_COMMON and M_PERSON_MEDICAL
                // keep only bills whose IDCARD has a person record, and DISTINCT folds identical
                // rows that several matching medical rows would otherwise repeat. Every branch
                // must keep the same column list and order for UNION ALL to line up.
                strSql.Append("SELECT DISTINCT M_CHARGE_PAY_INFO.MC_CHARGE_NO, M_CHARGE_PAY_INFO.NAME AS PSN_NAME, M_CHARGE_PAY_INFO.IDCARD,");
                strSql.Append("M_CHARGE_PAY_INFO.MEDPSNTYPE, M_CHARGE_PAY_INFO.CHARGE_TYPE, M_CHARGE_PAY_INFO.CHARGE_DATE,M_CHARGE_PAY_INFO.FEE_DATE, ");
                strSql.Append("M_CHARGE_PAY_INFO.[SUM] AS SUMMARY, M_CHARGE_PAY_INFO.SUM_WITHIN, M_CHARGE_PAY_INFO.SUM_WITHOUT,");
                strSql.Append("M_CHARGE_PAY_INFO.BASE_FEE, M_CHARGE_PAY_INFO.BASE_FEE_SELF,M_CHARGE_PAY_INFO.VAST_FEE, M_CHARGE_PAY_INFO.VAST_FEE_SELF,");
                strSql.Append("M_CHARGE_PAY_INFO.UNDER_PAY_LINE, M_CHARGE_PAY_INFO.FEE_SELF_2, M_CHARGE_PAY_INFO.REFUSE, M_CHARGE_PAY_INFO.OVERFLOW, ");
                strSql.Append("M_CHARGE_PAY_INFO.DIAG_VAST_SUP_FEE, M_CHARGE_PAY_INFO.INH_BASE_SUP_FEE, M_CHARGE_PAY_INFO.INH_VAST_SUP_FEE,");
                strSql.Append("M_CHARGE_PAY_INFO.Diag_Vast_Handicapped, M_CHARGE_PAY_INFO.Inh_Base_Handicapped, M_CHARGE_PAY_INFO.Inh_Vast_Handicapped,");
                strSql.Append("M_CHARGE_PAY_INFO.SSN,M_CORPORATION_COMMON.NAME AS CORP_NAME,M_CHARGE_PAY_INFO.BCZF,M_CHARGE_PAY_INFO.JCZF,M_CHARGE_PAY_INFO.DWBC ");
                strSql.Append(",M_CHARGE_PAY_INFO.RYRQ AS PRYRQ,M_CHARGE_PAY_INFO.CYRQ AS PCYRQ ");
                strSql.Append("FROM M_CHARGE_PAY_INFO INNER JOIN M_CORPORATION_COMMON ON M_CHARGE_PAY_INFO.SSN=M_CORPORATION_COMMON.SSN ");
                strSql.Append("INNER JOIN M_PERSON_COMMON ON M_CHARGE_PAY_INFO.IDCARD=M_PERSON_COMMON.IDCARD ");
                strSql.Append("INNER JOIN M_PERSON_MEDICAL ON M_PERSON_COMMON.PSNSN =M_PERSON_MEDICAL.PSNSN ");

                // The shared filter follows the joins; the type filter after it extends this
                // branch's WHERE.
                strSql.Append(strWhere.ToString());

                if (!String.IsNullOrEmpty(QueryCondition[4].ToString()))
                {
                    // The type list is tested against MEDPSNTYPE in M_PERSON_MEDICAL, not the
                    // MEDPSNTYPE column selected from M_CHARGE_PAY_INFO. QuotedList turns, for
                    // example, 11,21 into '11','21'.
                    strSql.Append("AND M_PERSON_MEDICAL.MEDPSNTYPE IN (").Append(QuotedList(QueryCondition[4].ToString())).Append(") ");
                }


                // Bills with no person record are added only when no type list is given, since
                // such bills have no medical row to test; with a type list they are left out of
                // both result tables.
                if (String.IsNullOrEmpty(QueryCondition[4].ToString()))
                {
                    strSql.Append(" UNION ALL ");
                    strSql.Append("SELECT DISTINCT M_CHARGE_PAY_INFO.MC_CHARGE_NO, M_CHARGE_PAY_INFO.NAME AS PSN_NAME, M_CHARGE_PAY_INFO.IDCARD,");
                    strSql.Append("M_CHARGE_PAY_INFO.MEDPSNTYPE, M_CHARGE_PAY_INFO.CHARGE_TYPE, M_CHARGE_PAY_INFO.CHARGE_DATE,M_CHARGE_PAY_INFO.FEE_DATE, ");
                    strSql.Append("M_CHARGE_PAY_INFO.[SUM] AS SUMMARY, M_CHARGE_PAY_INFO.SUM_WITHIN, M_CHARGE_PAY_INFO.SUM_WITHOUT,");
                    strSql.Append("M_CHARGE_PAY_INFO.BASE_FEE, M_CHARGE_PAY_INFO.BASE_FEE_SELF,M_CHARGE_PAY_INFO.VAST_FEE, M_CHARGE_PAY_INFO.VAST_FEE_SELF,");
                    strSql.Append("M_CHARGE_PAY_INFO.UNDER_PAY_LINE, M_CHARGE_PAY_INFO.FEE_SELF_2, M_CHARGE_PAY_INFO.REFUSE, M_CHARGE_PAY_INFO.OVERFLOW, ");
                    strSql.Append("M_CHARGE_PAY_INFO.DIAG_VAST_SUP_FEE, M_CHARGE_PAY_INFO.INH_BASE_SUP_FEE, M_CHARGE_PAY_INFO.INH_VAST_SUP_FEE,");
                    strSql.Append("M_CHARGE_PAY_INFO.Diag_Vast_Handicapped, M_CHARGE_PAY_INFO.Inh_Base_Handicapped, M_CHARGE_PAY_INFO.Inh_Vast_Handicapped,");
                    strSql.Append("M_CHARGE_PAY_INFO.SSN,M_CORPORATION_COMMON.NAME AS CORP_NAME,M_CHARGE_PAY_INFO.BCZF,M_CHARGE_PAY_INFO.JCZF,M_CHARGE_PAY_INFO.DWBC ");
                    strSql.Append(",M_CHARGE_PAY_INFO.RYRQ AS PRYRQ,M_CHARGE_PAY_INFO.CYRQ AS PCYRQ ");
                    strSql.Append("FROM M_CHARGE_PAY_INFO INNER JOIN M_CORPORATION_COMMON ON M_CHARGE_PAY_INFO.SSN=M_CORPORATION_COMMON.SSN ");
                    
                    strSql.Append(strWhere.ToString());
                    // Because of NOT EXISTS, a bill matches at most one of the first two branches;
                    // a bill whose IDCARD has a M_PERSON_COMMON row but no M_PERSON_MEDICAL row
                    // matches neither.
                    strSql.Append("AND NOT EXISTS (SELECT M_PERSON_COMMON.IDCARD FROM M_PERSON_COMMON WHERE M_CHARGE_PAY_INFO.IDCARD=M_PERSON_COMMON.IDCARD)");
                }

                // appInfo is upper-cased first, so jd and Jd also select the red-list branch.
                // UNION ALL keeps duplicates, so a bill that also matched an earlier branch
                // appears again here.
                if (appInfo.ToUpper().Equals("JD"))
                {
                    strSql.Append(" UNION ALL ");
                    strSql.Append("SELECT DISTINCT M_CHARGE_PAY_INFO.MC_CHARGE_NO, M_CHARGE_PAY_INFO.NAME AS PSN_NAME, M_CHARGE_PAY_INFO.IDCARD,");
                    strSql.Append("M_CHARGE_PAY_INFO.MEDPSNTYPE, M_CHARGE_PAY_INFO.CHARGE_TYPE, M_CHARGE_PAY_INFO.CHARGE_DATE,M_CHARGE_PAY_INFO.FEE_DATE, ");
                    strSql.Append("M_CHARGE_PAY_INFO.[SUM] AS SUMMARY, M_CHARGE_PAY_INFO.SUM_WITHIN, M_CHARGE_PAY_INFO.SUM_WITHOUT,");
                    strSql.Append("M_CHARGE_PAY_INFO.BASE_FEE, M_CHARGE_PAY_INFO.BASE_FEE_SELF,M_CHARGE_PAY_INFO.VAST_FEE, M_CHARGE_PAY_INFO.VAST_FEE_SELF,");
                    strSql.Append("M_CHARGE_PAY_INFO.UNDER_PAY_LINE, M_CHARGE_PAY_INFO.FEE_SELF_2, M_CHARGE_PAY_INFO.REFUSE, M_CHARGE_PAY_INFO.OVERFLOW, ");
                    strSql.Append("M_CHARGE_PAY_INFO.DIAG_VAST_SUP_FEE, M_CHARGE_PAY_INFO.INH_BASE_SUP_FEE, M_CHARGE_PAY_INFO.INH_VAST_SUP_FEE,");
                    strSql.Append("M_CHARGE_PAY_INFO.Diag_Vast_Handicapped, M_CHARGE_PAY_INFO.Inh_Base_Handicapped, M_CHARGE_PAY_INFO.Inh_Vast_Handicapped,");
                    strSql.Append("M_CHARGE_PAY_INFO.SSN,M_CORPORATION_COMMON.NAME AS CORP_NAME,M_CHARGE_PAY_INFO.BCZF,M_CHARGE_PAY_INFO.JCZF,M_CHARGE_PAY_INFO.DWBC ");
                    strSql.Append(",M_CHARGE_PAY_INFO.RYRQ AS PRYRQ,M_CHARGE_PAY_INFO.CYRQ AS PCYRQ ");
                    strSql.Append("FROM M_CHARGE_PAY_INFO INNER JOIN M_CORPORATION_COMMON ON M_CHARGE_PAY_INFO.SSN=M_CORPORATION_COMMON.SSN ");
                    // This branch is driven by M_PSN_RED_LIST instead of the person tables; if
                    // that table holds several rows for one IDCARD, DISTINCT folds the repeated
                    // bill rows.
                    strSql.Append("INNER JOIN M_PSN_RED_LIST ON M_CHARGE_PAY_INFO.IDCARD=M_PSN_RED_LIST.IDCARD  ");

                    strSql.Append(strWhere.ToString());
                    if (!String.IsNullOrEmpty(QueryCondition[4].ToString()))
                    {
                        // '21' IN (...) compares constants only, so it keeps or drops the whole
                        // red-list branch: a type list of 11,21 keeps it, 11,12 makes it return
                        // nothing. Without a type list the branch always stays.
                        strSql.Append("AND '21' IN (").Append(QuotedList(QueryCondition[4].ToString())).Append(") ");
                    }


                }

                
                // Summary query: one row per IDCARD, bill name, SSN and unit name, with BILL_COUNT
                // counting the non-null bill numbers and each money column totalled.
                strSqlSum.Append("SELECT M_CHARGE_PAY_INFO.NAME As PSN_NAME, M_CHARGE_PAY_INFO.IDCARD, COUNT(M_CHARGE_PAY_INFO.MC_CHARGE_NO) AS BILL_COUNT,");
                // SUM yields NULL when every value in the group is NULL; the CASE turns that into
                // 0, and CONVERT to NUMERIC(12,2) gives each total two decimal places, so a group
                // whose SUM_WITHOUT values are all NULL shows 0.00.
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.[SUM]) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[SUM]) END) AS TOTAL_SUMMARY, ");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.SUM_WITHIN) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[SUM_WITHIN]) END) AS TOTAL_SUM_WITHIN, ");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.SUM_WITHOUT) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.SUM_WITHOUT) END) AS TOTAL_SUM_WITHOUT,");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.BASE_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[BASE_FEE]) END) AS TOTAL_BASE_FEE, ");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.BASE_FEE_SELF) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[BASE_FEE_SELF]) END) AS TOTAL_BASE_FEE_SELF, ");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.VAST_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[VAST_FEE]) END) AS TOTAL_VAST_FEE, ");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.VAST_FEE_SELF) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[VAST_FEE_SELF]) END) AS TOTAL_VAST_FEE_SELF, ");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.UNDER_PAY_LINE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[UNDER_PAY_LINE]) END) AS TOTAL_UNDER_PAY_LINE, ");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.OVERFLOW) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[OVERFLOW]) END) AS TOTAL_OVERFLOW,");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.REFUSE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[REFUSE]) END) AS TOTAL_REFUSE, ");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.FEE_SELF_2) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[FEE_SELF_2]) END) AS TOTAL_FEE_SELF_2,");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.DIAG_VAST_SUP_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[DIAG_VAST_SUP_FEE]) END) AS TOTAL_DIAG_VAST_SUP_FEE,");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.INH_BASE_SUP_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[INH_BASE_SUP_FEE]) END) AS TOTAL_INH_BASE_SUP_FEE,");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.INH_VAST_SUP_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[INH_VAST_SUP_FEE]) END) AS TOTAL_INH_VAST_SUP_FEE,");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.Diag_Vast_Handicapped) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[Diag_Vast_Handicapped]) END) AS TOTAL_Diag_Vast_Handicapped,");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.Inh_Base_Handicapped) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[Inh_Base_Handicapped]) END) AS TOTAL_Inh_Base_Handicapped,");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.Inh_Vast_Handicapped) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[Inh_Vast_Handicapped]) END) AS TOTAL_Inh_Vast_Handicapped,");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.BCZF) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[BCZF]) END) AS BCZF_SUM,");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.JCZF) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[JCZF]) END) AS JCZF_SUM,");
                strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.DWBC) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[DWBC]) END) AS DWBC_SUM,");
                // Because NAME from the bills is part of the GROUP BY, one IDCARD under one SSN
                // gives a separate summary row for each distinct name spelling on its bills.
                strSqlSum.Append("M_CHARGE_PAY_INFO.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME ");
                strSqlSum.Append("FROM M_CHARGE_PAY_INFO INNER JOIN M_CORPORATION_COMMON ON M_CHARGE_PAY_INFO.SSN=M_CORPORATION_COMMON.SSN ");

                strSqlSum.Append(strWhere.ToString());
                // The person tables are tested through EXISTS so that each bill is summed once.
                strSqlSum.Append("AND EXISTS (SELECT M_PERSON_COMMON.IDCARD FROM M_PERSON_COMMON ");
                strSqlSum.Append("INNER JOIN M_PERSON_MEDICAL ON M_PERSON_COMMON.PSNSN =M_PERSON_MEDICAL.PSNSN ");
                // The subquery is correlated on IDCARD, so it is tested once per bill row.
                strSqlSum.Append("WHERE M_CHARGE_PAY_INFO.IDCARD=M_PERSON_COMMON.IDCARD ");

                if (!String.IsNullOrEmpty(QueryCondition[4].ToString()))
                {
                    // The type filter sits inside the subquery, before it is closed, so it tests
                    // the same person's M_PERSON_MEDICAL rows as the detail branch does.
                    strSqlSum.Append("AND M_PERSON_MEDICAL.MEDPSNTYPE IN (").Append(QuotedList(QueryCondition[4].ToString())).Append(") ");
                }
                // This closes the EXISTS subquery; the GROUP BY has to follow it, outside the
                // parentheses.
                strSqlSum.Append(") ");

                // Each SELECT in the UNION ALL aggregates on its own, so every summary branch
                // carries its own GROUP BY.
                strSqlSum.Append(" GROUP BY M_CHARGE_PAY_INFO.IDCARD,M_CHARGE_PAY_INFO.NAME,M_CHARGE_PAY_INFO.SSN, M_CORPORATION_COMMON.NAME ");

                // Mirrors the detail query: bills with no person record get their own totals only
                // when no type list is given.
                if (String.IsNullOrEmpty(QueryCondition[4].ToString()))
                {
                    // AppendLine only adds a line break, which SQL treats as whitespace.
                    strSqlSum.AppendLine(" UNION ALL ");
                    strSqlSum.Append("SELECT M_CHARGE_PAY_INFO.NAME As PSN_NAME, M_CHARGE_PAY_INFO.IDCARD, COUNT(M_CHARGE_PAY_INFO.MC_CHARGE_NO) AS BILL_COUNT,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.[SUM]) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[SUM]) END) AS TOTAL_SUMMARY, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.SUM_WITHIN) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[SUM_WITHIN]) END) AS TOTAL_SUM_WITHIN, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.SUM_WITHOUT) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.SUM_WITHOUT) END) AS TOTAL_SUM_WITHOUT,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.BASE_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[BASE_FEE]) END) AS TOTAL_BASE_FEE, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.BASE_FEE_SELF) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[BASE_FEE_SELF]) END) AS TOTAL_BASE_FEE_SELF, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.VAST_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[VAST_FEE]) END) AS TOTAL_VAST_FEE, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.VAST_FEE_SELF) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[VAST_FEE_SELF]) END) AS TOTAL_VAST_FEE_SELF, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.UNDER_PAY_LINE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[UNDER_PAY_LINE]) END) AS TOTAL_UNDER_PAY_LINE, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.OVERFLOW) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[OVERFLOW]) END) AS TOTAL_OVERFLOW,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.REFUSE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[REFUSE]) END) AS TOTAL_REFUSE, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.FEE_SELF_2) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[FEE_SELF_2]) END) AS TOTAL_FEE_SELF_2,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.DIAG_VAST_SUP_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[DIAG_VAST_SUP_FEE]) END) AS TOTAL_DIAG_VAST_SUP_FEE,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.INH_BASE_SUP_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[INH_BASE_SUP_FEE]) END) AS TOTAL_INH_BASE_SUP_FEE,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.INH_VAST_SUP_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[INH_VAST_SUP_FEE]) END) AS TOTAL_INH_VAST_SUP_FEE,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.Diag_Vast_Handicapped) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[Diag_Vast_Handicapped]) END) AS TOTAL_Diag_Vast_Handicapped,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.Inh_Base_Handicapped) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[Inh_Base_Handicapped]) END) AS TOTAL_Inh_Base_Handicapped,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.Inh_Vast_Handicapped) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[Inh_Vast_Handicapped]) END) AS TOTAL_Inh_Vast_Handicapped,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.BCZF) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[BCZF]) END) AS BCZF_SUM,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.JCZF) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[JCZF]) END) AS JCZF_SUM,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.DWBC) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[DWBC]) END) AS DWBC_SUM,");
                    strSqlSum.Append("M_CHARGE_PAY_INFO.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME ");
                    strSqlSum.Append("FROM M_CHARGE_PAY_INFO INNER JOIN M_CORPORATION_COMMON ON M_CHARGE_PAY_INFO.SSN=M_CORPORATION_COMMON.SSN ");
                    
                    strSqlSum.Append(strWhere.ToString());
                    // An IDCARD either has a M_PERSON_COMMON row or not, so no IDCARD gets rows
                    // from both this branch and the first summary branch.
                    strSqlSum.Append(" AND NOT EXISTS (SELECT M_PERSON_COMMON.IDCARD FROM M_PERSON_COMMON WHERE M_CHARGE_PAY_INFO.IDCARD=M_PERSON_COMMON.IDCARD) ");
                    strSqlSum.Append(" GROUP BY M_CHARGE_PAY_INFO.IDCARD,M_CHARGE_PAY_INFO.NAME,M_CHARGE_PAY_INFO.SSN, M_CORPORATION_COMMON.NAME ");
                }


                // Same test as in the detail query, so the summary gains a red-list branch exactly
                // when the detail list does; a red-list person who also has a person record can
                // then have two summary rows.
                if (appInfo.ToUpper().Equals("JD"))
                {
                    strSqlSum.Append(" UNION ALL ");

                    strSqlSum.Append("SELECT M_CHARGE_PAY_INFO.NAME As PSN_NAME, M_CHARGE_PAY_INFO.IDCARD, COUNT(M_CHARGE_PAY_INFO.MC_CHARGE_NO) AS BILL_COUNT,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.[SUM]) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[SUM]) END) AS TOTAL_SUMMARY, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.SUM_WITHIN) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[SUM_WITHIN]) END) AS TOTAL_SUM_WITHIN, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.SUM_WITHOUT) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.SUM_WITHOUT) END) AS TOTAL_SUM_WITHOUT,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.BASE_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[BASE_FEE]) END) AS TOTAL_BASE_FEE, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.BASE_FEE_SELF) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[BASE_FEE_SELF]) END) AS TOTAL_BASE_FEE_SELF, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.VAST_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[VAST_FEE]) END) AS TOTAL_VAST_FEE, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.VAST_FEE_SELF) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[VAST_FEE_SELF]) END) AS TOTAL_VAST_FEE_SELF, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.UNDER_PAY_LINE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[UNDER_PAY_LINE]) END) AS TOTAL_UNDER_PAY_LINE, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.OVERFLOW) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[OVERFLOW]) END) AS TOTAL_OVERFLOW,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.REFUSE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[REFUSE]) END) AS TOTAL_REFUSE, ");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.FEE_SELF_2) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[FEE_SELF_2]) END) AS TOTAL_FEE_SELF_2,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.DIAG_VAST_SUP_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[DIAG_VAST_SUP_FEE]) END) AS TOTAL_DIAG_VAST_SUP_FEE,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.INH_BASE_SUP_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[INH_BASE_SUP_FEE]) END) AS TOTAL_INH_BASE_SUP_FEE,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.INH_VAST_SUP_FEE) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[INH_VAST_SUP_FEE]) END) AS TOTAL_INH_VAST_SUP_FEE,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.Diag_Vast_Handicapped) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[Diag_Vast_Handicapped]) END) AS TOTAL_Diag_Vast_Handicapped,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.Inh_Base_Handicapped) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[Inh_Base_Handicapped]) END) AS TOTAL_Inh_Base_Handicapped,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.Inh_Vast_Handicapped) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[Inh_Vast_Handicapped]) END) AS TOTAL_Inh_Vast_Handicapped,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.BCZF) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[BCZF]) END) AS BCZF_SUM,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.JCZF) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[JCZF]) END) AS JCZF_SUM,");
                    strSqlSum.Append("CONVERT(NUMERIC(12,2),CASE WHEN (SUM(M_CHARGE_PAY_INFO.DWBC) IS NULL) THEN 0 ELSE SUM(M_CHARGE_PAY_INFO.[DWBC]) END) AS DWBC_SUM,");
                    strSqlSum.Append("M_CHARGE_PAY_INFO.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME ");
                    strSqlSum.Append("FROM M_CHARGE_PAY_INFO INNER JOIN M_CORPORATION_COMMON ON M_CHARGE_PAY_INFO.SSN=M_CORPORATION_COMMON.SSN ");
                    strSqlSum.Append("INNER JOIN M_PSN_RED_LIST ON M_CHARGE_PAY_INFO.IDCARD=M_PSN_RED_LIST.IDCARD  ");

                    strSqlSum.Append(strWhere.ToString());
                    if (!String.IsNullOrEmpty(QueryCondition[4].ToString()))
                    {
                        // As in the detail query, this constant test keeps or empties the whole
                        // branch depending on whether 21 is in the type list.
                        strSqlSum.Append("AND '21' IN (").Append(QuotedList(QueryCondition[4].ToString())).Append(") ");
                    }
                    strSqlSum.Append(" GROUP BY M_CHARGE_PAY_INFO.IDCARD,M_CHARGE_PAY_INFO.NAME,M_CHARGE_PAY_INFO.SSN, M_CORPORATION_COMMON.NAME ");

                }


                // Both queries name @ISGS only when a tenth condition was passed, matching what
                // IsGSParameter returns; each call builds a new array, so the two executions get
                // separate parameter objects.
                DataTable dtSetr = db.ExecuteDataTable(strSql.ToString(), IsGSParameter(QueryCondition));
                // Pay_Detail is added first and Pay_Summary second, under fixed names callers can
                // look up.
                dtSetr.TableName = "Pay_Detail";
                retSet.Tables.Add(dtSetr);

                dtSetr = db.ExecuteDataTable(strSqlSum.ToString(), IsGSParameter(QueryCondition));
                dtSetr.TableName = "Pay_Summary";
                retSet.Tables.Add(dtSetr);

            }
            catch (Exception ex)
            {
                // Any failure, whether before any table was added or after Pay_Detail was added,
                // discards the partly filled DataSet and returns null with the exception message.
                out_message = ex.Message;
                retSet = null;
            }

            return retSet;
        }

        /// <summary>
        /// 工伤、生育支付信息查询的ISGS参数（查询条件第10项；医保查询无此项，不带参数）
        /// </summary>
        private DbParameter[] IsGSParameter(string[] QueryCondition)
        {
            // This length test is the same one that chose between @ISGS and IS NULL in the WHERE
            // clause; both must keep the same test so the placeholder and the parameter always
            // appear together. With ten or more items, QueryCondition[9] is sent as a string and
            // later items are ignored.
            return QueryCondition.Length > 9 ? new DbParameter[] { db.CreateParameter("ISGS", DbType.String, QueryCondition[9]) } : new DbParameter[0];
        }

        /// <summary>
        /// Turns a comma-separated list into SQL string literals: each item is trimmed, one pair of
        /// enclosing single quotes is removed if present, inner quotes are doubled and the item is
        /// quoted again. Example: 11, '21',3'4 gives '11','21','3''4'. An empty item between commas
        /// becomes '' rather than being dropped.
        /// </summary>
        private static string QuotedList(string value)
        {
            StringBuilder list = new StringBuilder();
            foreach (string part in value.Split(','))
            {
                string item = part.Trim();
                // The length test keeps a lone ' from counting as both opening and closing quote;
                // it is kept and escaped, giving ''''.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2);
                }
                // Commas go only between items, so the result never starts or ends with one.
                if (list.Length > 0)
                {
                    list.Append(",");
                }
                list.Append("'").Append(item.Replace("'", "''")).Append("'");
            }
            // Callers pass only non-empty lists, so the result always holds at least one literal.
            return list.ToString();
        }
        #endregion
    }
}
