/*
 * Builds SQL text for salary and monthly-account reports, sends it to a data-access member and
 * returns the DataSet or a yes/no answer. Each public method builds one statement in StringBuilder
 * instances from its arguments, with optional filters added only when an input is present. Every
 * numeric value put into the SQL first goes through ToSqlNumber, which parses it as a decimal and
 * writes it back out. Free-text filters have their single quotes doubled instead. The methods
 * share no state; the five-argument MonthAccountHasBeenGenerated only forwards to the six-argument
 * one.
 */
using System;
using System.Text;
using System.Data;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    public partial class SalaryService : MarshalByRefObject, ISalaryService
    {
        #region ISalaryService 成员

        /// <summary>
        /// 获得已有缴费工资记录的人员及其信息列表
        /// </summary>
        /// <param name="year">缴费工资年份</param>
        /// <param name="operatorCorpSN">经办人SN</param>
        /// <param name="queryDataTable">
        /// 查询条件一律以Rows[0]方式读取。
        /// DataTable.Rows(0)["CORPSN"]为所选择单位SN，
        /// DataTable.Rows(0)["NAME"]为姓名，
        /// DataTable.Rows(0)["IDCARD"]为身份证号，
        /// DataTable.Rows(0)["DEPT_ID"]为部门Id
        /// </param>
        /// <returns>DataSet</returns>
        public DataSet GetPersonForPrintSalaryLhjy(string year, string operatorCorpSN, DataTable queryDataTable)
        {
            // strSql receives the select list and join chain. M_PSNSSINFO and its D_PSNSSSTATE
            // lookup are joined once per fixed SSTYPE value, so each person yields one row with
            // five state columns rather than one row per type. DISTINCT merges the repeats that
            // the M_PSNSALARY join can cause, since none of its columns are selected.
            StringBuilder strSql = new StringBuilder();
            // Collects the optional filters, each starting with AND. It is appended after the
            // fixed WHERE conditions at the end.
            StringBuilder strWhere = new StringBuilder();
            // LISTADDR_CODE picks the mailing address and zip: '1' takes the unit's, '2' the
            // person's ADDRESS/ZIP, '3' the residence, and any other value gives NULL. The SSTYPE
            // column joins the codes of the active (state '1') types. Only the fourth alias adds
            // no comma. With the first and third active it is "10,30,"; with the first and fourth
            // it is "10,40".
            strSql.Append(@"
SELECT DISTINCT 
                M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.FEEPSNTYPE, 
                D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME, D_SEX.NAME AS SEXNAME, M_PERSON_COMMON.SEX, 
                M_PERSON_COMMON.NAME, M_PSNYANGLAODANGCI.YangLaoJiShu AS NewYangLaoJiShu,
                M_PSNYANGLAODANGCI.YEAR AS BIZ_YEAR, M_CORPORATION_COMMON.NAME AS PSNCORPNAME, M_CORPORATION_COMMON_FEECORP.NAME AS CORPNAME, 
                M_CORPORATION_COMMON.ORGCODE, M_CORPORATION_COMMON.SHORTNAME, M_CORPORATION_COMMON.SSN, 
                M_CORPORATION_SIXIAN.FEEBELONGDEPT, M_CORPORATION_SIXIAN.JOINWAY, 
                M_CORPORATION_SIXIAN.BALANCECYC, M_CORPORATION_COMMON.CORPTYPE, 
                M_CORPORATION_COMMON.BELONG, M_CORPORATION_COMMON.ECOTYPE, 
                M_CORPORATION_COMMON.ADDRESS AS CORPADDRESS, M_CORPORATION_COMMON.ZIP AS CORPZIP, 
                M_PERSON_COMMON.RESIDENTADDR, M_PERSON_COMMON.RESIDENTZIP, M_PERSON_COMMON.ADDRESS, 
                M_PERSON_COMMON.ZIP, M_PERSON_COMMON.TEL, M_PERSON_COMMON.LINKMAN, 
                M_PERSON_COMMON.LINKMANTEL, 
                CASE WHEN M_PERSON_SIXIAN.LISTADDR_CODE = '1' THEN M_CORPORATION_COMMON.ADDRESS WHEN M_PERSON_SIXIAN.LISTADDR_CODE
                 = '3' THEN M_PERSON_COMMON.RESIDENTADDR WHEN M_PERSON_SIXIAN.LISTADDR_CODE = '2' THEN M_PERSON_COMMON.ADDRESS
                 ELSE NULL END AS LISTADDRNAME, 
                CASE WHEN M_PERSON_SIXIAN.LISTADDR_CODE = '1' THEN M_CORPORATION_COMMON.ZIP WHEN M_PERSON_SIXIAN.LISTADDR_CODE
                 = '3' THEN M_PERSON_COMMON.RESIDENTZIP WHEN M_PERSON_SIXIAN.LISTADDR_CODE = '2' THEN M_PERSON_COMMON.ZIP
                 ELSE NULL END AS LISTZIP, M_PERSON_SIXIAN.LISTADDR_CODE AS LISTADDR, 
                M_PSNSSINFO.PSNSSSTATE AS ENDOWMENTSTATE, M_PSNSSINFO1.PSNSSSTATE AS MEDICALSTATE, 
                M_PSNSSINFO2.PSNSSSTATE AS UNEMPLOYMENTSTATE, M_PSNSSINFO3.PSNSSSTATE AS COMPOSTATE, 
                M_PSNSSINFO4.PSNSSSTATE AS BEARINGSTATE, 
                CASE M_PSNSSINFO.PSNSSSTATE WHEN '1' THEN '√' ELSE '' END AS ENDOWMENT, 
                CASE M_PSNSSINFO1.PSNSSSTATE WHEN '1' THEN '√' ELSE '' END AS MEDICAL, 
                CASE M_PSNSSINFO2.PSNSSSTATE WHEN '1' THEN '√' ELSE '' END AS UNEMPLOYMENT, 
                CASE M_PSNSSINFO3.PSNSSSTATE WHEN '1' THEN '√' ELSE '' END AS COMPO, 
                CASE M_PSNSSINFO4.PSNSSSTATE WHEN '1' THEN '√' ELSE '' END AS BEARING, 
                D_PSNSSSTATE.NAME AS ENDOWMENTSTATENAME, D_PSNSSSTATE1.NAME AS MEDICALSTATENAME, 
                D_PSNSSSTATE2.NAME AS UNEMPLOYMENTSTATENAME, D_PSNSSSTATE3.NAME AS COMPOSTATENAME, 
                D_PSNSSSTATE4.NAME AS BEARINGSTATENAME, 
                CASE M_PSNSSINFO.PSNSSSTATE WHEN '1' THEN M_PSNSSINFO.SSTYPE + ',' ELSE '' END + CASE M_PSNSSINFO1.PSNSSSTATE
                 WHEN '1' THEN M_PSNSSINFO1.SSTYPE + ',' ELSE '' END + CASE M_PSNSSINFO2.PSNSSSTATE WHEN '1' THEN M_PSNSSINFO2.SSTYPE
                 + ',' ELSE '' END + CASE M_PSNSSINFO3.PSNSSSTATE WHEN '1' THEN M_PSNSSINFO3.SSTYPE  ELSE '' END AS SSTYPE
                 --+ CASE M_PSNSSINFO4.PSNSSSTATE WHEN '1' THEN M_PSNSSINFO4.SSTYPE ELSE '' END AS SSTYPE
FROM      M_PERSON_COMMON LEFT OUTER JOIN
                M_PSNSALARY ON M_PERSON_COMMON.PSNSN = M_PSNSALARY.PSNSN LEFT OUTER JOIN
                M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID LEFT OUTER JOIN
                M_PERSON_SIXIAN ON M_PERSON_COMMON.PSNSN = M_PERSON_SIXIAN.PSNSN LEFT OUTER JOIN
                M_PSNYANGLAODANGCI ON M_PERSON_COMMON.PSNSN = M_PSNYANGLAODANGCI.PSNSN LEFT OUTER JOIN
                M_CORPORATION_COMMON ON 
                M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN LEFT OUTER JOIN
                M_CORPORATION_SIXIAN ON 
                M_CORPORATION_COMMON.CORPSN = M_CORPORATION_SIXIAN.CORPSN LEFT OUTER JOIN
                D_SEX ON M_PERSON_COMMON.SEX = D_SEX.CODE LEFT OUTER JOIN
                M_PSNSSINFO ON M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN AND 
                M_PSNSSINFO.SSTYPE = '10' LEFT OUTER JOIN
                D_PSNSSSTATE ON M_PSNSSINFO.PSNSSSTATE = D_PSNSSSTATE.CODE LEFT OUTER JOIN
                M_PSNSSINFO AS M_PSNSSINFO1 ON M_PSNSSINFO1.PSNSN = M_PERSON_COMMON.PSNSN AND 
                M_PSNSSINFO1.SSTYPE = '21' LEFT OUTER JOIN
                D_PSNSSSTATE AS D_PSNSSSTATE1 ON M_PSNSSINFO1.PSNSSSTATE = D_PSNSSSTATE1.CODE LEFT OUTER JOIN
                M_PSNSSINFO AS M_PSNSSINFO2 ON M_PSNSSINFO2.PSNSN = M_PERSON_COMMON.PSNSN AND 
                M_PSNSSINFO2.SSTYPE = '30' LEFT OUTER JOIN
                D_PSNSSSTATE AS D_PSNSSSTATE2 ON M_PSNSSINFO2.PSNSSSTATE = D_PSNSSSTATE2.CODE LEFT OUTER JOIN
                M_PSNSSINFO AS M_PSNSSINFO3 ON M_PSNSSINFO3.PSNSN = M_PERSON_COMMON.PSNSN AND 
                M_PSNSSINFO3.SSTYPE = '40' LEFT OUTER JOIN
                D_PSNSSSTATE AS D_PSNSSSTATE3 ON M_PSNSSINFO3.PSNSSSTATE = D_PSNSSSTATE3.CODE LEFT OUTER JOIN
                M_PSNSSINFO AS M_PSNSSINFO4 ON M_PSNSSINFO4.PSNSN = M_PERSON_COMMON.PSNSN AND 
                M_PSNSSINFO4.SSTYPE = '50' LEFT OUTER JOIN
                D_PSNSSSTATE AS D_PSNSSSTATE4 ON M_PSNSSINFO4.PSNSSSTATE = D_PSNSSSTATE4.CODE LEFT OUTER JOIN
                D_SSTYPE ON M_PSNSSINFO.SSTYPE = D_SSTYPE.CODE LEFT OUTER JOIN
                D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE = D_FEEPSNTYPE.CODE LEFT JOIN
                M_CORPORATION_COMMON AS M_CORPORATION_COMMON_FEECORP ON 
                M_CORPORATION_COMMON_FEECORP.CORPSN = ");

            // Closes the ON clause of the last join with the chosen unit, so every row carries
            // that unit's name as CORPNAME. This runs before the check at the CORPSN branch. A
            // DBNull CORPSN gives empty text here, and the exception there stops the method before
            // any query is sent. A non-numeric CORPSN throws FormatException here.
            strSql.AppendLine(ToSqlNumber(queryDataTable.Rows[0]["CORPSN"]));

            // Filtering on the left-joined year table in WHERE drops persons with no
            // M_PSNYANGLAODANGCI row for that year.
            strSql.Append("WHERE M_PSNYANGLAODANGCI.YEAR = " + ToSqlNumber(year));
            // Leaves out persons whose FEEPSNTYPE is '12' or '13'.
            strSql.Append(" AND M_PERSON_COMMON.FEEPSNTYPE NOT IN ('12', '13') ");
            // A person must have state 1 in at least one of the first four types. The fifth alias
            // is still shown but does not decide inclusion here.
            strSql.Append(" and (M_PSNSSINFO.PSNSSSTATE=1 or M_PSNSSINFO1.PSNSSSTATE=1 or M_PSNSSINFO2.PSNSSSTATE=1 or M_PSNSSINFO3.PSNSSSTATE=1 ) ");
            
            // "-1" means no operator restriction. operatorCorpSN must not be null, because Equals
            // is called on it.
            if (!operatorCorpSN.Equals("-1"))
            {
                // Keeps units that are the operator's unit or name it as their FEECORP.
                strWhere.Append(" AND (M_CORPORATION_COMMON.CORPSN = " + ToSqlNumber(operatorCorpSN) + " OR M_CORPORATION_COMMON.FEECORP = " + ToSqlNumber(operatorCorpSN) + ") ");
            }

            //根据查询条件查询
            if (queryDataTable.Rows[0]["NAME"] != DBNull.Value && !Convert.ToString(queryDataTable.Rows[0]["NAME"]).Trim().Equals(""))
            {
                // Doubling quotes keeps the text inside the literal. Any % or _ typed in still act
                // as LIKE wildcards, and the match is a substring: "li" matches every name
                // containing "li".
                strWhere.Append(" and M_PERSON_COMMON.name like '%" + queryDataTable.Rows[0]["NAME"].ToString().Replace("'", "''") + "%'");
            }

            // Same substring match for IDCARD, so a partial number finds every person whose IDCARD
            // contains it.
            if (queryDataTable.Rows[0]["IDCARD"] != DBNull.Value && !Convert.ToString(queryDataTable.Rows[0]["IDCARD"]).Trim().Equals(""))
            {
                strWhere.Append(" and M_PERSON_COMMON.idcard like '%" + queryDataTable.Rows[0]["IDCARD"].ToString().Replace("'", "''") + "%'");
            }
            // CORPSN is required; whitespace-only text counts as missing.
            if (queryDataTable.Rows[0]["CORPSN"] != DBNull.Value && !Convert.ToString(queryDataTable.Rows[0]["CORPSN"]).Trim().Equals(""))
            {
                // Matches the chosen unit itself or, through the subquery, any unit whose FEECORP
                // is that unit.
                strWhere.Append(" AND (M_CORPORATION_COMMON.CORPSN = " + ToSqlNumber(queryDataTable.Rows[0]["CORPSN"]));
                strWhere.Append(" OR M_CORPORATION_COMMON.CORPSN IN (SELECT CORPSN FROM M_CORPORATION_COMMON WHERE FEECORP = " + ToSqlNumber(queryDataTable.Rows[0]["CORPSN"]) + "))");
            }
            else
            {
                // Thrown when no unit is chosen; callers receive an ArgumentNullException and no
                // query runs.
                throw new ArgumentNullException("请选择单位！");
            }
            // DEPT_ID is optional and, when given, must match exactly.
            if (queryDataTable.Rows[0]["DEPT_ID"] != DBNull.Value && !queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim().Equals(""))
            {
                strWhere.Append(" and M_PERSON_COMMON.dept_id=" + ToSqlNumber(queryDataTable.Rows[0]["DEPT_ID"]));
            }

            // Every strWhere piece begins with AND, so reordering the optional blocks does not
            // change the result.
            strSql.Append(strWhere);

            return db.GetDataSet(strSql.ToString());
        }


        /// <summary>
        /// 同时检查单位月结与缴费工资月结是否已经生成
        /// </summary>
        /// <param name="accountMonth">账户月份</param>
        /// <param name="corpSN">单位SN</param>
        /// <param name="orgCode">组织机构代码</param>
        /// <param name="includedSubCorp">是否包含子公司或下属单位</param>
        /// <param name="iType">是否为六险分开</param>
        /// <returns>是否已经生成</returns>
        public bool MonthAccountHasBeenGenerated(string accountMonth, string corpSN, string orgCode, bool includedSubCorp, int iType)
        {
            // Passes an empty deptId, so the six-argument overload checks the row whose DEPT_ID
            // equals corpSN.
            return MonthAccountHasBeenGenerated(accountMonth, corpSN, orgCode, "", includedSubCorp, iType);
        }

        /// <summary>
        /// 同时检查单位月结与缴费工资月结是否已经生成
        /// </summary>
        /// <param name="accountMonth">账户月份</param>
        /// <param name="corpSN">单位SN</param>
        /// <param name="orgCode">组织机构代码</param>
        /// <param name="deptId">所选中的部门的Id</param>
        /// <param name="includedSubCorp">是否包含子公司或下属单位</param>
        /// <param name="iType">是否为六险分开</param>
        /// <returns>是否已经生成</returns>
        public bool MonthAccountHasBeenGenerated(string accountMonth, string corpSN, string orgCode, string deptId, bool includedSubCorp, int iType)
        {
            // Stays false unless the count query returns a value above zero.
            bool result = false;
            StringBuilder strSql = new StringBuilder();
            string strCountTbl;
            // iType 0 selects M_DEPTMONTHACCOUNT; every other value selects M_DEPTMONTHACCOUNT_SX.
            // Both get the same alias, so the later clauses need not change.
            if (iType == 0)
                strCountTbl = "M_DEPTMONTHACCOUNT AS DEPTMONTHACCOUNT";
            else
                strCountTbl = "M_DEPTMONTHACCOUNT_SX AS DEPTMONTHACCOUNT";
            // Comma join; the link between the two tables is added as a WHERE condition after the
            // month test.
            strSql.Append("SELECT COUNT(*) FROM ").Append(strCountTbl).Append(", M_CORPORATION_COMMON ");
            if (iType == 0)
            {
                // The plain table is keyed by ACCOUNTMONTH, while the _SX table is filtered on
                // REPORTMONTH in the other branch.
                strSql.Append(" WHERE ACCOUNTMONTH = ").Append(ToSqlNumber(accountMonth)).Append(" ");
            }
            else
            {
                strSql.Append(" WHERE REPORTMONTH = ").Append(ToSqlNumber(accountMonth)).Append(" ");
            }
            strSql.Append(" AND DEPTMONTHACCOUNT.CORPSN = M_CORPORATION_COMMON.CORPSN ");
            // With includedSubCorp, rows of units whose FEECORP is corpSN also count.
            if (includedSubCorp)
            {
                strSql.Append(" AND (M_CORPORATION_COMMON.CORPSN = ").Append(ToSqlNumber(corpSN)).Append(" OR M_CORPORATION_COMMON.FEECORP = ").Append(ToSqlNumber(corpSN)).Append(") ");
            }
            else
            {
                strSql.Append(" AND M_CORPORATION_COMMON.CORPSN = ").Append(ToSqlNumber(corpSN));
            }
            if (deptId != "")
            {
                strSql.Append(" AND DEPT_ID = " + ToSqlNumber(deptId));
            }
            else
            {
                // With no department given, DEPT_ID is compared to the unit's own SN. For corpSN
                // "1001" this adds "AND DEPT_ID = 1001".
                strSql.Append(" AND DEPT_ID = " + ToSqlNumber(corpSN));
            }
            // The org-code filter applies only when iType is exactly 1. iType 2 still reads the
            // _SX table but skips this filter.
            if (iType == 1 && 
                !string.IsNullOrEmpty(orgCode))
            {
                // Substring match on ORGCODE, with single quotes doubled.
                strSql.Append(" AND M_CORPORATION_COMMON.ORGCODE LIKE '%").Append(orgCode.Replace("'", "''")).Append("%' ");
            }
            
            // A null scalar leaves the result false. A count of 3 gives true, and 0 gives false.
            object value = db.GetOneValue(strSql.ToString());
            if (value != null)
            {
                int count = Convert.ToInt32(value);
                if (count > 0) result = true;
            }
            return result;
        }

        /// <summary>获取月份汇总数据
        /// </summary>
        /// <param name="accountMonth">账户月份</param>
        /// <param name="corpSN">单位SN</param>
        /// <param name="includedSubCorp">是否包含子公司或下属单位</param>
        /// <param name="type">corporation为机关单位, department为机关部门, all为包含上述两种</param>
        public DataSet GetMonthReport(string accountMonth, string corpSN, bool includedSubCorp, string type)
        {
            // strSql1 builds unit-level totals and strSql2 per-department rows; strSql gets
            // whichever one the type argument selects.
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            StringBuilder strSql = new StringBuilder();
            // NULL DEPT_ID and the unit name as DEPT_NAME let unit rows line up column by column
            // with the department rows in a UNION. The column count and order must stay the same
            // in both selects.
            strSql1.Append("SELECT NULL AS DEPT_ID, M_CORPORATION_COMMON.NAME AS DEPT_NAME, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME, D_CORPTYPE.NAME AS CORP_TYPE, D_ECOTYPE.NAME AS ECO_TYPE, ");
            strSql1.Append("D_BELONG.NAME AS BELONG, D_CORPOFFIFLAG.NAME AS OFFI_FLAG, M_DEPTMONTHACCOUNT.ACCOUNTMONTH AS ACCOUNT_MONTH, ");
            strSql1.Append("SUM(M_DEPTMONTHACCOUNT.TOTAL_ACT) AS ACT_TOTAL, SUM(M_DEPTMONTHACCOUNT.INCR_ACT) AS ACT_INCR, SUM(M_DEPTMONTHACCOUNT.DESC_ACT) AS ACT_DECR, ");
            strSql1.Append("SUM(M_DEPTMONTHACCOUNT.TOTAL_RET) AS RET_TOTAL, SUM(M_DEPTMONTHACCOUNT.INCR_RET) AS RET_INCR, SUM(M_DEPTMONTHACCOUNT.DECR_RET) AS RET_DECR, ");
            strSql1.Append("SUM(M_DEPTMONTHACCOUNT.TOTAL_SRET) AS SRET_TOTAL, SUM(M_DEPTMONTHACCOUNT.INCR_SRET) AS SRET_INCR, SUM(M_DEPTMONTHACCOUNT.DECR_SRET) AS SRET_DECR, ");
            strSql1.Append("SUM(M_DEPTMONTHACCOUNT.TOTAL_LOWEST) AS LOWEST_TOTAL, SUM(M_DEPTMONTHACCOUNT.TOTAL_HIGHEST) AS HIGHEST_TOTAL, ");
            strSql1.Append("SUM(M_DEPTMONTHACCOUNT.SUM_OF_FEEBASE) AS FEEBASE_SUM, SUM(M_DEPTMONTHACCOUNT.SUM_OF_SALARY) AS SALARY_SUM, ");
            strSql1.Append("SUM(M_DEPTMONTHACCOUNT.BASE_DUE_CORP) AS BASE_DUE_CORP, SUM(M_DEPTMONTHACCOUNT.BASE_DUE_PSN) AS BASE_DUE_PSN, ");
            strSql1.Append("SUM(M_DEPTMONTHACCOUNT.BASE_ADD_CORP) AS BASE_ADD_CORP, SUM(M_DEPTMONTHACCOUNT.BASE_ADD_PSN) AS BASE_ADD_PSN, ");
            // Refund amounts are negated before summing. A stored BASE_REF_CORP of 120 reports as
            // -120, and three such rows sum to -360.
            strSql1.Append("SUM(0 - M_DEPTMONTHACCOUNT.BASE_REF_CORP) AS BASE_REF_CORP, SUM(0 - M_DEPTMONTHACCOUNT.BASE_REF_PSN) AS BASE_REF_PSN, ");
            strSql1.Append("SUM(M_DEPTMONTHACCOUNT.VAST_DUE_CORP) AS VAST_DUE_CORP, SUM(M_DEPTMONTHACCOUNT.VAST_DUE_PSN) AS VAST_DUE_PSN, ");
            strSql1.Append("SUM(M_DEPTMONTHACCOUNT.VAST_ADD_CORP) AS VAST_ADD_CORP, SUM(M_DEPTMONTHACCOUNT.VAST_ADD_PSN) AS VAST_ADD_PSN, ");
            strSql1.Append("SUM(0 - M_DEPTMONTHACCOUNT.VAST_REF_CORP) AS VAST_REF_CORP, SUM(0 - M_DEPTMONTHACCOUNT.VAST_REF_PSN) AS VAST_REF_PSN, ");
            strSql1.Append("SUM(M_DEPTMONTHACCOUNT.TOTAL_OFFI_PSN) AS OFFI_TOTAL, SUM(M_DEPTMONTHACCOUNT.SUM_OF_OFFI_FEEBASE) AS OFFI_FEEBASE_SUM, ");
            strSql1.Append("SUM(M_DEPTMONTHACCOUNT.OFFI_DUE_CORP) AS OFFI_DUE_CORP, SUM(M_DEPTMONTHACCOUNT.OFFI_ADD_CORP) AS OFFI_ADD_CORP, ");
            strSql1.Append("SUM(0 - M_DEPTMONTHACCOUNT.OFFI_REF_CORP) AS OFFI_REF_CORP, SUM(M_DEPTMONTHACCOUNT.SRET_DUE_CORP) AS SRET_DUE_CORP, ");
            strSql1.Append("SUM(M_DEPTMONTHACCOUNT.SRET_ADD_CORP) AS SRET_ADD_CORP, SUM(0 - M_DEPTMONTHACCOUNT.SRET_REF_CORP) AS SRET_REF_CORP ");
            strSql1.Append(" FROM M_DEPTMONTHACCOUNT LEFT JOIN M_CORPORATION_COMMON ON M_DEPTMONTHACCOUNT.CORPSN = M_CORPORATION_COMMON.CORPSN ");
            strSql1.Append(" LEFT JOIN D_CORPTYPE ON M_CORPORATION_COMMON.CORPTYPE = D_CORPTYPE.CODE ");
            strSql1.Append(" LEFT JOIN D_BELONG ON M_CORPORATION_COMMON.BELONG = D_BELONG.CODE ");
            strSql1.Append(" LEFT JOIN D_ECOTYPE ON M_CORPORATION_COMMON.ECOTYPE = D_ECOTYPE.CODE ");
            strSql1.Append(" LEFT JOIN M_CORPORATION_MEDICAL ON M_CORPORATION_MEDICAL.CORPSN = M_CORPORATION_COMMON.CORPSN ");
            // In this query OFFI_FLAG comes from M_CORP_OFFI.CORPOFFIFLAG. The department query
            // takes it from M_CORPORATION_MEDICAL.OFFIFLAG.
            strSql1.Append(" LEFT JOIN M_CORP_OFFI ON M_CORP_OFFI.CORPSN = M_CORPORATION_COMMON.CORPSN ");
            strSql1.Append(" LEFT JOIN D_CORPOFFIFLAG ON M_CORP_OFFI.CORPOFFIFLAG = D_CORPOFFIFLAG.CODE ");
            strSql1.Append(" WHERE M_DEPTMONTHACCOUNT.ACCOUNTMONTH = ").Append(ToSqlNumber(accountMonth)).Append(" ");
            if (includedSubCorp)
            {
                strSql1.Append("AND (M_CORPORATION_COMMON.CORPSN = ").Append(ToSqlNumber(corpSN)).Append(" OR M_CORPORATION_COMMON.FEECORP = ").Append(ToSqlNumber(corpSN)).Append(") ");
            }
            else
            {
                strSql1.Append("AND M_CORPORATION_COMMON.CORPSN = ").Append(ToSqlNumber(corpSN)).Append(" ");
            }
            // CORPSN is not in the grouping, so units that share SSN, name, lookup names and month
            // fall into one summed row.
            strSql1.Append(" GROUP BY M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME, D_CORPTYPE.NAME, D_ECOTYPE.NAME, D_BELONG.NAME,D_CORPOFFIFLAG.NAME, M_DEPTMONTHACCOUNT.ACCOUNTMONTH ");


            // One unaggregated row per M_DEPTMONTHACCOUNT record, with the department name as both
            // DEPT_NAME and CORP_NAME.
            strSql2.Append("SELECT M_DEPARTMENT.ID AS DEPT_ID, M_DEPARTMENT.NAME AS DEPT_NAME, M_CORPORATION_COMMON.SSN, M_DEPARTMENT.NAME AS CORP_NAME, D_CORPTYPE.NAME AS CORP_TYPE, D_ECOTYPE.NAME AS ECO_TYPE, ");
            strSql2.Append("D_BELONG.NAME AS BELONG, D_CORPOFFIFLAG.NAME AS OFFI_FLAG, M_DEPTMONTHACCOUNT.ACCOUNTMONTH AS ACCOUNT_MONTH, ");
            strSql2.Append("M_DEPTMONTHACCOUNT.TOTAL_ACT AS ACT_TOTAL, M_DEPTMONTHACCOUNT.INCR_ACT AS ACT_INCR, M_DEPTMONTHACCOUNT.DESC_ACT AS ACT_DECR, ");
            strSql2.Append("M_DEPTMONTHACCOUNT.TOTAL_RET AS RET_TOTAL, M_DEPTMONTHACCOUNT.INCR_RET AS RET_INCR, M_DEPTMONTHACCOUNT.DECR_RET AS RET_DECR, ");
            strSql2.Append("M_DEPTMONTHACCOUNT.TOTAL_SRET AS SRET_TOTAL, M_DEPTMONTHACCOUNT.INCR_SRET AS SRET_INCR, M_DEPTMONTHACCOUNT.DECR_SRET AS SRET_DECR, ");
            strSql2.Append("M_DEPTMONTHACCOUNT.TOTAL_LOWEST AS LOWEST_TOTAL, M_DEPTMONTHACCOUNT.TOTAL_HIGHEST AS HIGHEST_TOTAL, ");
            strSql2.Append("M_DEPTMONTHACCOUNT.SUM_OF_FEEBASE AS FEEBASE_SUM, M_DEPTMONTHACCOUNT.SUM_OF_SALARY AS SALARY_SUM, ");
            strSql2.Append("M_DEPTMONTHACCOUNT.BASE_DUE_CORP AS BASE_DUE_CORP, M_DEPTMONTHACCOUNT.BASE_DUE_PSN AS BASE_DUE_PSN, ");
            strSql2.Append("M_DEPTMONTHACCOUNT.BASE_ADD_CORP AS BASE_ADD_CORP, M_DEPTMONTHACCOUNT.BASE_ADD_PSN AS BASE_ADD_PSN, ");
            strSql2.Append("(0 - M_DEPTMONTHACCOUNT.BASE_REF_CORP) AS BASE_REF_CORP, (0 - M_DEPTMONTHACCOUNT.BASE_REF_PSN) AS BASE_REF_PSN, ");
            strSql2.Append("M_DEPTMONTHACCOUNT.VAST_DUE_CORP AS VAST_DUE_CORP, M_DEPTMONTHACCOUNT.VAST_DUE_PSN AS VAST_DUE_PSN, ");
            strSql2.Append("M_DEPTMONTHACCOUNT.VAST_ADD_CORP AS VAST_ADD_CORP, M_DEPTMONTHACCOUNT.VAST_ADD_PSN AS VAST_ADD_PSN, ");
            strSql2.Append("(0 - M_DEPTMONTHACCOUNT.VAST_REF_CORP) AS VAST_REF_CORP, (0 - M_DEPTMONTHACCOUNT.VAST_REF_PSN) AS VAST_REF_PSN, ");
            strSql2.Append("M_DEPTMONTHACCOUNT.TOTAL_OFFI_PSN AS OFFI_TOTAL, M_DEPTMONTHACCOUNT.SUM_OF_OFFI_FEEBASE AS OFFI_FEEBASE_SUM, ");
            strSql2.Append("M_DEPTMONTHACCOUNT.OFFI_DUE_CORP AS OFFI_DUE_CORP, M_DEPTMONTHACCOUNT.OFFI_ADD_CORP AS OFFI_ADD_CORP, ");
            strSql2.Append("(0 - M_DEPTMONTHACCOUNT.OFFI_REF_CORP) AS OFFI_REF_CORP, (M_DEPTMONTHACCOUNT.SRET_DUE_CORP) AS SRET_DUE_CORP, ");
            strSql2.Append("M_DEPTMONTHACCOUNT.SRET_ADD_CORP AS SRET_ADD_CORP, (0 - M_DEPTMONTHACCOUNT.SRET_REF_CORP) AS SRET_REF_CORP ");
            strSql2.Append(" FROM M_DEPTMONTHACCOUNT LEFT JOIN M_CORPORATION_COMMON ON M_DEPTMONTHACCOUNT.CORPSN = M_CORPORATION_COMMON.CORPSN ");
            // A record whose DEPT_ID has no department still appears, with NULL DEPT_ID and names.
            strSql2.Append(" LEFT JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_DEPTMONTHACCOUNT.DEPT_ID ");
            strSql2.Append(" LEFT JOIN D_CORPTYPE ON M_CORPORATION_COMMON.CORPTYPE = D_CORPTYPE.CODE ");
            strSql2.Append(" LEFT JOIN D_BELONG ON M_CORPORATION_COMMON.BELONG = D_BELONG.CODE ");
            strSql2.Append(" LEFT JOIN D_ECOTYPE ON M_CORPORATION_COMMON.ECOTYPE = D_ECOTYPE.CODE ");
            strSql2.Append(" LEFT JOIN M_CORPORATION_MEDICAL ON M_CORPORATION_MEDICAL.CORPSN = M_CORPORATION_COMMON.CORPSN ");
            strSql2.Append(" LEFT JOIN D_CORPOFFIFLAG ON M_CORPORATION_MEDICAL.OFFIFLAG = D_CORPOFFIFLAG.CODE ");
            strSql2.Append(" WHERE M_DEPTMONTHACCOUNT.ACCOUNTMONTH = ").Append(ToSqlNumber(accountMonth)).Append(" ");
            if (includedSubCorp)
            {
                strSql2.Append("AND (M_CORPORATION_COMMON.CORPSN = ").Append(ToSqlNumber(corpSN)).Append(" OR M_CORPORATION_COMMON.FEECORP = ").Append(ToSqlNumber(corpSN)).Append(") ");
            }
            else
            {
                strSql2.Append("AND M_CORPORATION_COMMON.CORPSN = ").Append(ToSqlNumber(corpSN)).Append(" ");
            }
            // Drops rows whose six due amounts add up to zero, such as rows holding only refunds.
            // If any term is NULL the sum is NULL, the comparison is not true, and the row is
            // dropped.
            strSql2.Append("AND (M_DEPTMONTHACCOUNT.BASE_DUE_CORP + M_DEPTMONTHACCOUNT.BASE_DUE_PSN + M_DEPTMONTHACCOUNT.VAST_DUE_CORP + M_DEPTMONTHACCOUNT.VAST_DUE_PSN + M_DEPTMONTHACCOUNT.OFFI_DUE_CORP + M_DEPTMONTHACCOUNT.SRET_DUE_CORP) <> 0");

            // The match is exact and case-sensitive. Any other value leaves strSql empty, and a
            // null type throws NullReferenceException.
            if (type.Equals("corporation"))
                strSql = strSql1;
            else if (type.Equals("department"))
                strSql = strSql2;
            else if (type.Equals("all"))
                strSql.Append("(").Append(strSql1).Append(") UNION (").Append(strSql2).Append(") ORDER BY DEPT_ID");

            return db.GetDataSet(strSql.ToString());
        }

        /// <summary>获取个人月记账数据
        /// </summary>
        /// <param name="accountMonth">账户月份</param>
        /// <param name="corpSN">单位SN</param>
        /// <param name="includeSubCorp">是否包括子公司或下属单位</param>
        /// <returns></returns>
        public DataSet GetPersonFeeMonth(string accountMonth, string corpSN, bool includeSubCorp)
        {
            // The comma joins act as inner joins. A fee row with no matching department, unit,
            // FEEKIND code or FEEPSNTYPE code is left out.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT B.NAME AS PSN_NAME, B.IDCARD, D.SSN, D.NAME AS CORP_NAME, ");
            // PSN_SUM adds the six amounts; for example 100 + 50 + 20 + 10 + 5 + 3 gives 188. A
            // NULL in any of them makes PSN_SUM NULL.
            strSql.Append("A.ACCOUNTMONTH, F.NAME AS FEEPSNTYPE, E.NAME AS FEEKIND, A.FEEBASE, (A.BASE_CORP + A.BASE_PSN + A.VAST_CORP + A.VAST_PSN + A.OFFI_CORP + A.SRET_CORP) AS PSN_SUM, ");
            strSql.Append("A.BASE_CORP, A.BASE_PSN, A.VAST_CORP, A.VAST_PSN, A.OFFI_CORP, A.SRET_CORP ");
            strSql.Append("FROM M_PSNMONTHACCOUNT A, M_PERSON_COMMON B, M_DEPARTMENT C, M_CORPORATION_COMMON D, D_FEEKIND E, D_FEEPSNTYPE F ");
            strSql.Append("WHERE A.PSNSN = B.PSNSN ");
            strSql.Append("AND A.DEPT_ID = C.ID ");
            strSql.Append("AND C.CORP_BELONG = D.CORPSN ");
            if (includeSubCorp)
            {
                // With includeSubCorp, persons of units that name corpSN as FEECORP are included
                // too.
                strSql.Append(" AND (D.FEECORP = ").Append(ToSqlNumber(corpSN)).Append(" OR D.CORPSN = ").Append(ToSqlNumber(corpSN)).Append(") ");
            }
            else
            {
                strSql.Append(" AND D.CORPSN =").Append(ToSqlNumber(corpSN));
            }
            strSql.Append(" AND A.FEEKIND = E.CODE  ");
            strSql.Append(" AND A.FEEPSNTYPE = F.CODE ");
            // Only rows of the requested ACCOUNTMONTH are returned.
            strSql.Append(" AND A.ACCOUNTMONTH = ").Append(ToSqlNumber(accountMonth));

            return db.GetDataSet(strSql.ToString());
        }

        #endregion

        /// <summary>
        /// Turns a value into numeric SQL text by a decimal round trip, so only digits, one leading
        /// sign and one decimal point reach the concatenated SQL.
        /// </summary>
        private static string ToSqlNumber(object value)
        {
            // Null and DBNull both become empty text here; surrounding whitespace is removed
            // before parsing.
            string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            // Empty input is returned as empty text, so the caller's SQL gets nothing after its
            // "=".
            if (text.Length == 0) return text;
            // " 0042 " becomes "42", and "-3.50" stays "-3.50" because decimal keeps its scale.
            // Text such as "1,000", "1e3" or "abc" throws FormatException.
            return decimal.Parse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
