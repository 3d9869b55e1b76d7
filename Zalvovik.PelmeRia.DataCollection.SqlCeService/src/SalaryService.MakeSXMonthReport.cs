/*
 * Builds one month's social insurance report for a paying company and for every company whose
 * FEECORP points to it, covering pension, unemployment, work injury and maternity.
 * MakeSXMonthReport first runs the year, rate, salary and fee-type checks and a digits-only check,
 * and it returns false with a message at the first one that fails. It then opens one connection
 * and one transaction and deletes the month's person and department rows. For each company it
 * inserts person rows priced from salaries and the rates in force, prunes rows whose amounts total
 * zero, and writes one summary row per department from sums and counts over those person rows.
 * Every statement shares one StringBuilder and the transaction, and it also reuses year, lastMonth
 * and sysDate. The person rows must be written before the department queries read them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 工资核定接口
    /// </summary>
    public partial class SalaryService : MarshalByRefObject, ISalaryService
    {
        /// <summary>
        /// 生成五险月报(新报表)
        /// </summary>
        /// <param name="reportMonth">报表月份</param>
        /// <param name="corpSN">参保单位内部编码</param>
        /// <param name="operatorId">操作员</param>
        /// <param name="errorMessage">失败原因</param>
        /// <returns>生成月报是否成功</returns>
        public bool MakeSXMonthReport(string reportMonth, string corpSN, string operatorId, out string errorMessage)
        {
            // On success errorMessage stays empty. On each early return below it carries the
            // reason, and nothing has been written yet.
            errorMessage = "";
            // GetBusinessYear's out parameter is the only thing that fills this. The method stops
            // when that call fails, so every later use sees a resolved value. It is appended as a
            // bare literal to the M_PSNSALARY.YEAR filter in all three person inserts.
            string year = "";//统筹年度
            // reportMonth is read as yyyyMM. For example, "202401" becomes "2024-01", and one
            // month back gives "202312". A value shorter than six characters throws here, before
            // any check below has run.
            string lastMonth = Convert.ToDateTime(reportMonth.Substring(0, 4) + "-" + reportMonth.Substring(4, 2)).AddMonths(-1).ToString("yyyyMM");
            // The system date is read once, so every person row and department row written in this
            // run gets the same OPDATE. It is appended into both inserts as a bare literal,
            // without quotes.
            string sysDate = Util.GetSysDate();

            //获取统筹年度
            if (!GetBusinessYear(reportMonth, out year))
            {
                errorMessage = "获取业务年度失败,请检查系统参数设置!";
                return false;
            }

            //判断单位是否存在浮动费率或行业费率
            if (!JudgeCorpGongshangRate(corpSN, reportMonth))
            {
                // JudgeCorpGongshangRate is given the report month, while AllPsnHaveSalary below
                // is given the business year. The checks therefore use different time keys,
                // matching the rate lookups and the salary filter in the inserts.
                errorMessage = "单位无浮动费率和行业费率，无法生成月报！";
                return false;
            }

            //判断单位人员是否都已经核定
            if (!AllPsnHaveSalary(corpSN, year))
            {
                // AllPsnHaveSalary uses the same business year that the inserts later put in
                // M_PSNSALARY.YEAR. A person who passes here under that year can still be left out
                // if another inner join finds no row.
                errorMessage = "单位中存在未进行工资核定的人员，请先核定所有人员的工资再生成月报！";
                return false;
            }
            //判断单位的所有参保人员是否都已经缴费比例类型
            if (!AllFeePsnTypeHaveRate(corpSN, reportMonth))
            {
                // AllFeePsnTypeHaveRate gets the report month, which is also the upper bound for
                // every STARTMONTH lookup in the inserts.
                errorMessage = "单位中存在未进行缴费比例设定的人员，请先设定所有缴费人员类型的缴费比例再生成月报！";
                return false;
            }

            //单位编码、报表月份和操作员只能为数字
            if (!Regex.IsMatch(corpSN ?? "", @"^\d+$") || !Regex.IsMatch(reportMonth, @"^\d+$") || !Regex.IsMatch(operatorId ?? "", @"^\d+$"))
            {
                // The digits-only test runs after three helpers have already received corpSN. A
                // null corpSN or operatorId is replaced by an empty string, which fails the
                // pattern. reportMonth cannot be null at this point, because the Substring call
                // above would already have thrown.
                errorMessage = "参数格式不正确，无法生成月报！";
                return false;
            }
            
            // A single builder is reused for every statement and is cleared after each one. A
            // statement left uncleared would be glued onto the next.
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();

            // The using block closes the connection on every path out, including the return inside
            // try and the return in the catch.
            using (DbConnection conn = db.CreateConnection())
            {
                // Open is called before the try block, so a failure to open reaches the caller as
                // an exception rather than as false with errorMessage set.
                conn.Open();
                // Every delete and insert below runs in this one transaction. If any statement
                // fails, the catch rolls back the whole report, including the old rows deleted at
                // the start.
                DbTransaction trans = db.BeginTransaction(conn);
                // BeginTransaction also runs before this try, so an exception while starting the
                // transaction escapes the catch and its rollback.
                try
                {
                    //删除该月的人员记录
                    sbSQL.Append("DELETE FROM M_PSNMONTHACCOUNT_SX WHERE DEPT_ID IN ");
                    sbSQL.Append(" (SELECT A.ID FROM M_DEPARTMENT A, M_CORPORATION_COMMON B ");
                    // The departments are those owned by any company whose CORPSN or FEECORP
                    // equals corpSN, the same set of companies the loop below walks. A department
                    // of an unrelated company is never touched.
                    sbSQL.Append("WHERE A.CORP_BELONG = B.CORPSN AND (B.FEECORP = " + corpSN + " OR B.CORPSN = " + corpSN + "))");
                    sbSQL.Append(" AND REPORTMONTH = " + reportMonth + " AND FEEKIND = '1'");
                    // FEEKIND '1' matches the value every person insert below writes, so only rows
                    // of that kind are replaced for the month.
                    db.ExecuteNonQuery(trans, CommandType.Text, sbSQL.ToString());

                    //删除该月的汇总账数据
                    sbSQL.Remove(0, sbSQL.Length);
                    // Department summary rows for the month are removed whatever their kind,
                    // because they are all rebuilt further down.
                    sbSQL.Append("DELETE FROM M_DEPTMONTHACCOUNT_SX WHERE DEPT_ID IN ");
                    sbSQL.Append(" (SELECT A.ID FROM M_DEPARTMENT A, M_CORPORATION_COMMON B ");
                    // The company filter repeats the one in the person delete, so both tables are
                    // cleared for the same departments before anything is rebuilt.
                    sbSQL.Append("WHERE A.CORP_BELONG = B.CORPSN AND (B.FEECORP = " + corpSN + " OR B.CORPSN = " + corpSN + "))");
                    sbSQL.Append(" AND REPORTMONTH =" + reportMonth);
                    db.ExecuteNonQuery(trans, CommandType.Text, sbSQL.ToString());

                    // The builder is emptied here so that the company query starts from an empty
                    // string.
                    sbSQL.Remove(0, sbSQL.Length);
                    #region 该单位月结(缴费单位及其下属缴费单位)
                    // This selects the paying company and its subordinate companies. The LEFT JOIN
                    // keeps a company that has no M_CORPORATION_SIXIAN row.
                    sbSQL.Append("SELECT M_CORPORATION_COMMON.CORPSN,TRADECODE,TRADERATE FROM M_CORPORATION_COMMON ");
                    sbSQL.Append(" LEFT JOIN M_CORPORATION_SIXIAN ON M_CORPORATION_COMMON.CORPSN = M_CORPORATION_SIXIAN.CORPSN ");
                    // A company is picked when it is corpSN itself or its FEECORP is corpSN. A
                    // company that is both is returned once, because one row satisfies both sides
                    // of the OR. TRADECODE and TRADERATE are selected, but the loop reads only
                    // CORPSN from each row.
                    sbSQL.Append(" WHERE (M_CORPORATION_COMMON.CORPSN = " + corpSN);
                    sbSQL.Append(" OR M_CORPORATION_COMMON.FEECORP = " + corpSN + ") ");
                    // If no company matches, the loop never runs and the commit keeps only the two
                    // deletes. The month then ends with no report rows for these departments.
                    DataSet dsCorp = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                    sbSQL.Remove(0, sbSQL.Length);
                    // Each company is processed in turn: its person rows are inserted, zero rows
                    // are pruned, and then its departments are summarised.
                    for (int i = 0; i < dsCorp.Tables[0].Rows.Count; i++)
                    {
                        //判断是否有浮动费率
                        sbSQL.Append("SELECT FLOATRATE FROM P_GONGSHANGRATE WHERE CORPSN = " + dsCorp.Tables[0].Rows[i]["CORPSN"].ToString());
                        sbSQL.Append(" AND P_GONGSHANGRATE.STARTMONTH IN (");
                        // The subquery takes the latest STARTMONTH not after the report month for
                        // this company, across every FEEPSNTYPE. If several types share that
                        // month, the outer query returns several rows, and only the first one is
                        // examined below.
                        sbSQL.Append("SELECT MAX(T4.STARTMONTH) FROM P_GONGSHANGRATE AS T4 WHERE T4.STARTMONTH <=" + reportMonth + " AND T4.CORPSN = P_GONGSHANGRATE.CORPSN) ");
                        // Three cases follow from this result. If the first row has a non-empty
                        // FLOATRATE, that rate is used for the employer work injury share. If a
                        // row exists but FLOATRATE is empty, the company's TRADERATE is used
                        // instead. If there is no row at all, TRADERATE is also used, the
                        // P_GONGSHANGRATE join is skipped, and the employee work injury share is
                        // written as 0.
                        DataSet dsFloatRate = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                        // The builder is cleared before the insert is built. Otherwise the rate
                        // query text would stay at the front of the INSERT.
                        sbSQL.Remove(0, sbSQL.Length);
                        // A floating rate is present and not empty. The work injury employer share
                        // then uses P_GONGSHANGRATE.FLOATRATE.
                        if (dsFloatRate.Tables[0].Rows.Count > 0 && !String.IsNullOrEmpty(dsFloatRate.Tables[0].Rows[0]["FLOATRATE"].ToString()))
                        {
                            //将该月人员信息插入月结表中
                            sbSQL.Append("INSERT INTO M_PSNMONTHACCOUNT_SX(PSNSN,DEPT_ID,JIESUANMONTH,REPORTMONTH,FEEKIND,FEEPSNTYPE,");
                            // The SELECT below must supply twenty values in exactly this order.
                            // They are six identifying values, four bases, four employer shares,
                            // four employee shares, and then the operator and the date.
                            sbSQL.Append("FEEBASE_YANGLAO,FEEBASE_SHIYE,FEEBASE_SHENYU,FEEBASE_GONGSHANG, ");
                            // The employer and employee columns list maternity before work injury,
                            // which is why each share block below uses PSNSS4 (50) before PSNSS3
                            // (40).
                            sbSQL.Append("YANGLAO_CORP,SHIYE_CORP,SHENGYU_CORP,GONGSHNAG_CORP,YANGLAO_PSN,SHIYE_PSN,SHENGYU_PSN,GONGSHANG_PSN,OPERATOR,OPDATE) ");
                            // JIESUANMONTH stores the previous month and REPORTMONTH the report
                            // month. Both are written as numeric literals.
                            sbSQL.Append(" SELECT M_PERSON_COMMON.PSNSN,M_PERSON_COMMON.DEPT_ID," + lastMonth);
                            // FEEKIND is written as the string '1', the same value the delete at
                            // the top filters on. Rows written here are therefore removed again
                            // when the month is regenerated.
                            sbSQL.Append("," + reportMonth + "," + "'1'," + " M_PERSON_COMMON.FEEPSNTYPE,");
                            // A missing contribution base is stored as 0 rather than NULL, so the
                            // later sums and the zero-row check add real numbers.
                            sbSQL.Append(" (CASE WHEN M_PSNSALARY.FEEBASE_YANGLAO IS NULL THEN 0 ELSE M_PSNSALARY.FEEBASE_YANGLAO END), ");
                            sbSQL.Append(" (CASE WHEN M_PSNSALARY.FEEBASE_SHIYE IS NULL THEN 0 ELSE M_PSNSALARY.FEEBASE_SHIYE END), ");
                            // The maternity base is read from FEEBASE_SHENGYU in the salary table
                            // and lands in the FEEBASE_SHENYU column of the insert list.
                            sbSQL.Append(" (CASE WHEN M_PSNSALARY.FEEBASE_SHENGYU IS NULL THEN 0 ELSE M_PSNSALARY.FEEBASE_SHENGYU END), ");
                            sbSQL.Append(" (CASE WHEN M_PSNSALARY.FEEBASE_GONGSHANG IS NULL THEN 0 ELSE M_PSNSALARY.FEEBASE_GONGSHANG END), ");
                            // An employer share is computed only while the person's state for that
                            // scheme is '1'; otherwise it is 0. Amounts are rounded to cents. For
                            // example, a base of 5000 at rate 16 gives 5000*16/100 = 800.00.
                            sbSQL.Append(" (CASE WHEN PSNSS1.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_YANGLAO IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_YANGLAO*P_BASELEVRATE.RATEOFCORP/100,2) END ELSE 0 END), ");
                            // Each share needs two things: the scheme's PSNSSSTATE must be '1' and
                            // the base must not be null. A person who is inactive for unemployment
                            // but active for pension still gets a row, with only the unemployment
                            // shares set to 0.
                            sbSQL.Append(" (CASE WHEN PSNSS2.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_SHIYE IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_SHIYE*P_UNEMPLOYMENTRATE.RATEOFCORP/100,2) END ELSE 0 END),");
                            sbSQL.Append(" (CASE WHEN PSNSS4.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_SHENGYU IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_SHENGYU*P_SHENGYURATE.RATEOFCORP/100,2) END ELSE 0 END),");
                            // In this case the employer work injury rate is FLOATRATE from the
                            // P_GONGSHANGRATE row that the join selects, not a RATEOFCORP column.
                            // For example, a base of 4000 at a floating rate of 0.5 gives
                            // ROUND(4000*0.5/100,2) = 20.00.
                            sbSQL.Append(" (CASE WHEN PSNSS3.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_GONGSHANG IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_GONGSHANG*P_GONGSHANGRATE.FLOATRATE/100,2) END ELSE 0 END),");
                            // The employee shares follow the same rule with RATEOFPSN. For
                            // example, a base of 5000 at rate 8 gives 400.00.
                            sbSQL.Append(" (CASE WHEN PSNSS1.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_YANGLAO IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_YANGLAO*P_BASELEVRATE.RATEOFPSN/100,2) END ELSE 0 END),");
                            sbSQL.Append(" (CASE WHEN PSNSS2.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_SHIYE IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_SHIYE*P_UNEMPLOYMENTRATE.RATEOFPSN/100,2) END ELSE 0 END),");
                            sbSQL.Append(" (CASE WHEN PSNSS4.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_SHENGYU IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_SHENGYU*P_SHENGYURATE.RATEOFPSN/100,2) END ELSE 0 END),");
                            // The employee work injury share uses RATEOFPSN from that same
                            // P_GONGSHANGRATE row, so both work injury shares come from one rate
                            // row for the company and mapped type.
                            sbSQL.Append(" (CASE WHEN PSNSS3.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_GONGSHANG IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_GONGSHANG*P_GONGSHANGRATE.RATEOFPSN/100,2) END ELSE 0 END),");
                            // operatorId and sysDate fill OPERATOR and OPDATE as bare literals,
                            // and the trailing space separates them from the FROM clause that
                            // follows.
                            sbSQL.Append(operatorId + "," + sysDate + " ");
                            //人员基本信息表
                            sbSQL.Append(" FROM M_PERSON_COMMON ");
                            //部门信息表
                            sbSQL.Append(" INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID ");
                            //单位基本信息表
                            sbSQL.Append(" INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ");
                            //人员工资表
                            sbSQL.Append(" INNER JOIN M_PSNSALARY ON M_PSNSALARY.PSNSN = M_PERSON_COMMON.PSNSN");
                            //缴费人员类别与参数
                            sbSQL.Append(" INNER JOIN R_FEEPSNTYPE_PARA_YANGLAO ON M_PERSON_COMMON.FEEPSNTYPE = R_FEEPSNTYPE_PARA_YANGLAO.FEEPSNTYPE ");
                            // Each person type is mapped through an R_FEEPSNTYPE_PARA_* table to
                            // the parameter type that the rate tables are keyed by. Because these
                            // are inner joins, a person whose type has no mapping or no rate gets
                            // no row at all.
                            sbSQL.Append(" INNER JOIN P_BASELEVRATE ON R_FEEPSNTYPE_PARA_YANGLAO.PARAFEEPSNTYPE = P_BASELEVRATE.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN R_FEEPSNTYPE_PARA_SHIYE ON M_PERSON_COMMON.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHIYE.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN P_UNEMPLOYMENTRATE ON R_FEEPSNTYPE_PARA_SHIYE.PARAFEEPSNTYPE = P_UNEMPLOYMENTRATE.FEEPSNTYPE ");
                            // The maternity mapping and rate are joined the same way as pension
                            // and unemployment. A missing maternity rate therefore removes the
                            // whole person row, including the pension and unemployment shares.
                            sbSQL.Append(" INNER JOIN R_FEEPSNTYPE_PARA_SHENGYU ON M_PERSON_COMMON.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHENGYU.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN P_SHENGYURATE ON R_FEEPSNTYPE_PARA_SHENGYU.PARAFEEPSNTYPE = P_SHENGYURATE.FEEPSNTYPE ");
                            // The work injury mapping is joined on the person's FEEPSNTYPE like
                            // the other three. The rate join that follows also needs the company
                            // to match.
                            sbSQL.Append(" INNER JOIN R_FEEPSNTYPE_PARA_GONGSHANG ON M_PERSON_COMMON.FEEPSNTYPE = R_FEEPSNTYPE_PARA_GONGSHANG.FEEPSNTYPE ");
                            // Work injury rates are held per company as well as per mapped type.
                            sbSQL.Append(" INNER JOIN P_GONGSHANGRATE ON M_CORPORATION_COMMON.CORPSN = P_GONGSHANGRATE.CORPSN AND R_FEEPSNTYPE_PARA_GONGSHANG.PARAFEEPSNTYPE = P_GONGSHANGRATE.FEEPSNTYPE ");
                            // One M_PSNSSINFO row is needed per scheme: 10 pension, 30
                            // unemployment, 40 work injury, 50 maternity. A person lacking any of
                            // the four is left out of every scheme, not just the missing one.
                            sbSQL.Append(" INNER JOIN M_PSNSSINFO AS PSNSS1 ON M_PERSON_COMMON.PSNSN=PSNSS1.PSNSN AND PSNSS1.SSTYPE='10' ");
                            // Each alias holds one scheme's M_PSNSSINFO row. The share expressions
                            // above depend on PSNSS1 being 10, PSNSS2 30, PSNSS3 40 and PSNSS4 50.
                            sbSQL.Append(" INNER JOIN M_PSNSSINFO AS PSNSS2 ON M_PERSON_COMMON.PSNSN=PSNSS2.PSNSN AND PSNSS2.SSTYPE='30' ");
                            sbSQL.Append(" INNER JOIN M_PSNSSINFO AS PSNSS3 ON M_PERSON_COMMON.PSNSN=PSNSS3.PSNSN AND PSNSS3.SSTYPE='40' ");
                            sbSQL.Append(" INNER JOIN M_PSNSSINFO AS PSNSS4 ON M_PERSON_COMMON.PSNSN=PSNSS4.PSNSN AND PSNSS4.SSTYPE='50' ");
                            //筛选条件
                            sbSQL.Append(" WHERE M_CORPORATION_COMMON.CORPSN = " + dsCorp.Tables[0].Rows[i]["CORPSN"].ToString());
                            // Only salaries approved for the business year resolved above are
                            // used.
                            sbSQL.Append(" AND M_PSNSALARY.YEAR = " + year);
                            // For each scheme, the rate row is the one with the latest STARTMONTH
                            // not after the report month, for the same mapped type. For example,
                            // with rates starting 201801 and 202001, a report for 201912 uses
                            // 201801.
                            sbSQL.Append(" AND P_BASELEVRATE.STARTMONTH IN (");
                            // Each STARTMONTH IN subquery returns a single value, the maximum, so
                            // the condition acts as an equality. If a mapped type has no rate
                            // starting on or before the report month, MAX is NULL, nothing
                            // matches, and the person gets no row.
                            sbSQL.Append("SELECT MAX(T1.STARTMONTH) FROM P_BASELEVRATE AS T1 WHERE T1.STARTMONTH <=" + reportMonth);
                            sbSQL.Append(" AND T1.FEEPSNTYPE = R_FEEPSNTYPE_PARA_YANGLAO.PARAFEEPSNTYPE ").Append(") ");
                            sbSQL.Append(" AND P_UNEMPLOYMENTRATE.STARTMONTH IN (");
                            // STARTMONTH is unqualified in this subquery and resolves to T2, the
                            // only table in its FROM clause. The result is the same as in the
                            // qualified T1 and T3 subqueries.
                            sbSQL.Append("SELECT MAX(STARTMONTH) FROM P_UNEMPLOYMENTRATE AS T2 WHERE T2.STARTMONTH <=" + reportMonth);
                            sbSQL.Append(" AND T2.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHIYE.PARAFEEPSNTYPE ").Append(") ");
                            sbSQL.Append(" AND P_SHENGYURATE.STARTMONTH IN (");
                            sbSQL.Append("SELECT MAX(T3.STARTMONTH) FROM P_SHENGYURATE AS T3 WHERE T3.STARTMONTH <=" + reportMonth);
                            sbSQL.Append(" AND T3.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHENGYU.PARAFEEPSNTYPE ").Append(") ");
                            sbSQL.Append(" AND P_GONGSHANGRATE.STARTMONTH IN (");
                            sbSQL.Append("SELECT MAX(T4.STARTMONTH) FROM P_GONGSHANGRATE AS T4 WHERE T4.STARTMONTH <=" + reportMonth);
                            // The work injury subquery is keyed by company as well as by mapped
                            // type. Another company's rate rows therefore never affect the month
                            // chosen for this one.
                            sbSQL.Append(" AND T4.FEEPSNTYPE = R_FEEPSNTYPE_PARA_GONGSHANG.PARAFEEPSNTYPE AND T4.CORPSN = M_CORPORATION_COMMON.CORPSN").Append(") ");
                        }
                        else if (dsFloatRate.Tables[0].Rows.Count > 0)
                        {
                            //将该月人员信息插入月结表中
                            sbSQL.Append("INSERT INTO M_PSNMONTHACCOUNT_SX(PSNSN,DEPT_ID,JIESUANMONTH,REPORTMONTH,FEEKIND,FEEPSNTYPE,");
                            sbSQL.Append("FEEBASE_YANGLAO,FEEBASE_SHIYE,FEEBASE_SHENYU,FEEBASE_GONGSHANG, ");
                            sbSQL.Append("YANGLAO_CORP,SHIYE_CORP,SHENGYU_CORP,GONGSHNAG_CORP,YANGLAO_PSN,SHIYE_PSN,SHENGYU_PSN,GONGSHANG_PSN,OPERATOR,OPDATE) ");
                            // This statement matches the floating-rate one except that it joins
                            // M_CORPORATION_SIXIAN and takes the employer work injury rate from
                            // TRADERATE. The column list and the value order stay the same.
                            sbSQL.Append(" SELECT M_PERSON_COMMON.PSNSN,M_PERSON_COMMON.DEPT_ID," + lastMonth);
                            sbSQL.Append("," + reportMonth + "," + "'1'," + " M_PERSON_COMMON.FEEPSNTYPE,");
                            sbSQL.Append(" (CASE WHEN M_PSNSALARY.FEEBASE_YANGLAO IS NULL THEN 0 ELSE M_PSNSALARY.FEEBASE_YANGLAO END), ");
                            sbSQL.Append(" (CASE WHEN M_PSNSALARY.FEEBASE_SHIYE IS NULL THEN 0 ELSE M_PSNSALARY.FEEBASE_SHIYE END), ");
                            sbSQL.Append(" (CASE WHEN M_PSNSALARY.FEEBASE_SHENGYU IS NULL THEN 0 ELSE M_PSNSALARY.FEEBASE_SHENGYU END), ");
                            sbSQL.Append(" (CASE WHEN M_PSNSALARY.FEEBASE_GONGSHANG IS NULL THEN 0 ELSE M_PSNSALARY.FEEBASE_GONGSHANG END), ");
                            sbSQL.Append(" (CASE WHEN PSNSS1.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_YANGLAO IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_YANGLAO*P_BASELEVRATE.RATEOFCORP/100,2) END ELSE 0 END), ");
                            sbSQL.Append(" (CASE WHEN PSNSS2.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_SHIYE IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_SHIYE*P_UNEMPLOYMENTRATE.RATEOFCORP/100,2) END ELSE 0 END),");
                            // The pension, unemployment and maternity shares are computed exactly
                            // as in the floating-rate case, so only the work injury employer share
                            // differs between these two statements.
                            sbSQL.Append(" (CASE WHEN PSNSS4.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_SHENGYU IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_SHENGYU*P_SHENGYURATE.RATEOFCORP/100,2) END ELSE 0 END),");
                            // TRADERATE comes from M_CORPORATION_SIXIAN. The inner join on it at
                            // 197 drops every person of a company that has no such row.
                            sbSQL.Append(" (CASE WHEN PSNSS3.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_GONGSHANG IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_GONGSHANG*M_CORPORATION_SIXIAN.TRADERATE/100,2) END ELSE 0 END),");
                            sbSQL.Append(" (CASE WHEN PSNSS1.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_YANGLAO IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_YANGLAO*P_BASELEVRATE.RATEOFPSN/100,2) END ELSE 0 END),");
                            sbSQL.Append(" (CASE WHEN PSNSS2.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_SHIYE IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_SHIYE*P_UNEMPLOYMENTRATE.RATEOFPSN/100,2) END ELSE 0 END),");
                            sbSQL.Append(" (CASE WHEN PSNSS4.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_SHENGYU IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_SHENGYU*P_SHENGYURATE.RATEOFPSN/100,2) END ELSE 0 END),");
                            // The employee work injury share still reads
                            // P_GONGSHANGRATE.RATEOFPSN. That is why this statement keeps the
                            // P_GONGSHANGRATE join and its STARTMONTH filter.
                            sbSQL.Append(" (CASE WHEN PSNSS3.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_GONGSHANG IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_GONGSHANG*P_GONGSHANGRATE.RATEOFPSN/100,2) END ELSE 0 END),");
                            sbSQL.Append(operatorId + "," + sysDate + " ");
                            //人员基本信息表
                            sbSQL.Append(" FROM M_PERSON_COMMON ");
                            //部门信息表
                            sbSQL.Append(" INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID ");
                            //单位基本信息表
                            sbSQL.Append(" INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ");
                            //单位四险信息
                            sbSQL.Append(" INNER JOIN M_CORPORATION_SIXIAN ON M_CORPORATION_COMMON.CORPSN = M_CORPORATION_SIXIAN.CORPSN ");
                            //人员工资表
                            sbSQL.Append(" INNER JOIN M_PSNSALARY ON M_PSNSALARY.PSNSN = M_PERSON_COMMON.PSNSN");
                            //缴费人员类别与参数
                            sbSQL.Append(" INNER JOIN R_FEEPSNTYPE_PARA_YANGLAO ON M_PERSON_COMMON.FEEPSNTYPE = R_FEEPSNTYPE_PARA_YANGLAO.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN P_BASELEVRATE ON R_FEEPSNTYPE_PARA_YANGLAO.PARAFEEPSNTYPE = P_BASELEVRATE.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN R_FEEPSNTYPE_PARA_SHIYE ON M_PERSON_COMMON.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHIYE.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN P_UNEMPLOYMENTRATE ON R_FEEPSNTYPE_PARA_SHIYE.PARAFEEPSNTYPE = P_UNEMPLOYMENTRATE.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN R_FEEPSNTYPE_PARA_SHENGYU ON M_PERSON_COMMON.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHENGYU.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN P_SHENGYURATE ON R_FEEPSNTYPE_PARA_SHENGYU.PARAFEEPSNTYPE = P_SHENGYURATE.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN R_FEEPSNTYPE_PARA_GONGSHANG ON M_PERSON_COMMON.FEEPSNTYPE = R_FEEPSNTYPE_PARA_GONGSHANG.FEEPSNTYPE ");
                            // A person whose mapped work injury type has no P_GONGSHANGRATE row
                            // for this company is left out of the report entirely, even though
                            // TRADERATE alone would be enough for the employer share.
                            sbSQL.Append(" INNER JOIN P_GONGSHANGRATE ON M_CORPORATION_COMMON.CORPSN = P_GONGSHANGRATE.CORPSN AND R_FEEPSNTYPE_PARA_GONGSHANG.PARAFEEPSNTYPE = P_GONGSHANGRATE.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN M_PSNSSINFO AS PSNSS1 ON M_PERSON_COMMON.PSNSN=PSNSS1.PSNSN AND PSNSS1.SSTYPE='10' ");
                            sbSQL.Append(" INNER JOIN M_PSNSSINFO AS PSNSS2 ON M_PERSON_COMMON.PSNSN=PSNSS2.PSNSN AND PSNSS2.SSTYPE='30' ");
                            sbSQL.Append(" INNER JOIN M_PSNSSINFO AS PSNSS3 ON M_PERSON_COMMON.PSNSN=PSNSS3.PSNSN AND PSNSS3.SSTYPE='40' ");
                            sbSQL.Append(" INNER JOIN M_PSNSSINFO AS PSNSS4 ON M_PERSON_COMMON.PSNSN=PSNSS4.PSNSN AND PSNSS4.SSTYPE='50' ");
                            //筛选条件
                            sbSQL.Append(" WHERE M_CORPORATION_COMMON.CORPSN = " + dsCorp.Tables[0].Rows[i]["CORPSN"].ToString());
                            // The salary year filter and the four latest-rate filters below repeat
                            // the first statement clause for clause. A change to one of the three
                            // statements usually has to be made in all three.
                            sbSQL.Append(" AND M_PSNSALARY.YEAR = " + year);
                            sbSQL.Append(" AND P_BASELEVRATE.STARTMONTH IN (");
                            sbSQL.Append("SELECT MAX(T1.STARTMONTH) FROM P_BASELEVRATE AS T1 WHERE T1.STARTMONTH <=" + reportMonth);
                            sbSQL.Append(" AND T1.FEEPSNTYPE = R_FEEPSNTYPE_PARA_YANGLAO.PARAFEEPSNTYPE ").Append(") ");
                            sbSQL.Append(" AND P_UNEMPLOYMENTRATE.STARTMONTH IN (");
                            sbSQL.Append("SELECT MAX(STARTMONTH) FROM P_UNEMPLOYMENTRATE AS T2 WHERE T2.STARTMONTH <=" + reportMonth);
                            sbSQL.Append(" AND T2.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHIYE.PARAFEEPSNTYPE ").Append(") ");
                            sbSQL.Append(" AND P_SHENGYURATE.STARTMONTH IN (");
                            sbSQL.Append("SELECT MAX(T3.STARTMONTH) FROM P_SHENGYURATE AS T3 WHERE T3.STARTMONTH <=" + reportMonth);
                            sbSQL.Append(" AND T3.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHENGYU.PARAFEEPSNTYPE ").Append(") ");
                            sbSQL.Append(" AND P_GONGSHANGRATE.STARTMONTH IN (");
                            sbSQL.Append("SELECT MAX(T4.STARTMONTH) FROM P_GONGSHANGRATE AS T4 WHERE T4.STARTMONTH <=" + reportMonth);
                            // The T4 subquery here is bound to the company in the same way as in
                            // the floating-rate statement.
                            sbSQL.Append(" AND T4.FEEPSNTYPE = R_FEEPSNTYPE_PARA_GONGSHANG.PARAFEEPSNTYPE AND T4.CORPSN = M_CORPORATION_COMMON.CORPSN").Append(") ");
                        }
                        else
                        {
                            //将该月人员信息插入月结表中
                            sbSQL.Append("INSERT INTO M_PSNMONTHACCOUNT_SX(PSNSN,DEPT_ID,JIESUANMONTH,REPORTMONTH,FEEKIND,FEEPSNTYPE,");
                            sbSQL.Append("FEEBASE_YANGLAO,FEEBASE_SHIYE,FEEBASE_SHENYU,FEEBASE_GONGSHANG, ");
                            sbSQL.Append("YANGLAO_CORP,SHIYE_CORP,SHENGYU_CORP,GONGSHNAG_CORP,YANGLAO_PSN,SHIYE_PSN,SHENGYU_PSN,GONGSHANG_PSN,OPERATOR,OPDATE) ");
                            // This statement has no P_GONGSHANGRATE join and no work injury
                            // STARTMONTH filter. A person needs only the pension, unemployment and
                            // maternity rates, plus the company's M_CORPORATION_SIXIAN row, to get
                            // a row.
                            sbSQL.Append(" SELECT M_PERSON_COMMON.PSNSN,M_PERSON_COMMON.DEPT_ID," + lastMonth);
                            sbSQL.Append("," + reportMonth + "," + "'1'," + " M_PERSON_COMMON.FEEPSNTYPE,");
                            sbSQL.Append(" (CASE WHEN M_PSNSALARY.FEEBASE_YANGLAO IS NULL THEN 0 ELSE M_PSNSALARY.FEEBASE_YANGLAO END), ");
                            sbSQL.Append(" (CASE WHEN M_PSNSALARY.FEEBASE_SHIYE IS NULL THEN 0 ELSE M_PSNSALARY.FEEBASE_SHIYE END), ");
                            sbSQL.Append(" (CASE WHEN M_PSNSALARY.FEEBASE_SHENGYU IS NULL THEN 0 ELSE M_PSNSALARY.FEEBASE_SHENGYU END), ");
                            sbSQL.Append(" (CASE WHEN M_PSNSALARY.FEEBASE_GONGSHANG IS NULL THEN 0 ELSE M_PSNSALARY.FEEBASE_GONGSHANG END), ");
                            sbSQL.Append(" (CASE WHEN PSNSS1.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_YANGLAO IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_YANGLAO*P_BASELEVRATE.RATEOFCORP/100,2) END ELSE 0 END), ");
                            sbSQL.Append(" (CASE WHEN PSNSS2.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_SHIYE IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_SHIYE*P_UNEMPLOYMENTRATE.RATEOFCORP/100,2) END ELSE 0 END),");
                            // The employer shares for pension, unemployment and maternity are
                            // computed the same way as in the other two statements.
                            sbSQL.Append(" (CASE WHEN PSNSS4.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_SHENGYU IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_SHENGYU*P_SHENGYURATE.RATEOFCORP/100,2) END ELSE 0 END),");
                            // In this variant the employer work injury share still uses TRADERATE,
                            // so the company needs an M_CORPORATION_SIXIAN row.
                            sbSQL.Append(" (CASE WHEN PSNSS3.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_GONGSHANG IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_GONGSHANG*M_CORPORATION_SIXIAN.TRADERATE/100,2) END ELSE 0 END),");
                            // The employee work injury expression is missing from this list, so
                            // the three employee expressions here are followed directly by the
                            // literal 0 for GONGSHANG_PSN.
                            sbSQL.Append(" (CASE WHEN PSNSS1.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_YANGLAO IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_YANGLAO*P_BASELEVRATE.RATEOFPSN/100,2) END ELSE 0 END),");
                            sbSQL.Append(" (CASE WHEN PSNSS2.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_SHIYE IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_SHIYE*P_UNEMPLOYMENTRATE.RATEOFPSN/100,2) END ELSE 0 END),");
                            sbSQL.Append(" (CASE WHEN PSNSS4.PSNSSSTATE = '1' THEN CASE WHEN M_PSNSALARY.FEEBASE_SHENGYU IS NULL THEN 0 ELSE ROUND(M_PSNSALARY.FEEBASE_SHENGYU*P_SHENGYURATE.RATEOFPSN/100,2) END ELSE 0 END),");
                            // The leading 0 fills GONGSHANG_PSN because no work injury rate row is
                            // available here.
                            sbSQL.Append(" 0," + operatorId + "," + sysDate + " ");
                            //人员基本信息表
                            sbSQL.Append(" FROM M_PERSON_COMMON ");
                            //部门信息表
                            sbSQL.Append(" INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID ");
                            //单位基本信息表
                            sbSQL.Append(" INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ");
                            //单位四险信息
                            sbSQL.Append(" INNER JOIN M_CORPORATION_SIXIAN ON M_CORPORATION_COMMON.CORPSN = M_CORPORATION_SIXIAN.CORPSN ");
                            //人员工资表
                            sbSQL.Append(" INNER JOIN M_PSNSALARY ON M_PSNSALARY.PSNSN = M_PERSON_COMMON.PSNSN");
                            //缴费人员类别与参数
                            sbSQL.Append(" INNER JOIN R_FEEPSNTYPE_PARA_YANGLAO ON M_PERSON_COMMON.FEEPSNTYPE = R_FEEPSNTYPE_PARA_YANGLAO.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN P_BASELEVRATE ON R_FEEPSNTYPE_PARA_YANGLAO.PARAFEEPSNTYPE = P_BASELEVRATE.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN R_FEEPSNTYPE_PARA_SHIYE ON M_PERSON_COMMON.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHIYE.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN P_UNEMPLOYMENTRATE ON R_FEEPSNTYPE_PARA_SHIYE.PARAFEEPSNTYPE = P_UNEMPLOYMENTRATE.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN R_FEEPSNTYPE_PARA_SHENGYU ON M_PERSON_COMMON.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHENGYU.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN P_SHENGYURATE ON R_FEEPSNTYPE_PARA_SHENGYU.PARAFEEPSNTYPE = P_SHENGYURATE.FEEPSNTYPE ");
                            sbSQL.Append(" INNER JOIN M_PSNSSINFO AS PSNSS1 ON M_PERSON_COMMON.PSNSN=PSNSS1.PSNSN AND PSNSS1.SSTYPE='10' ");
                            sbSQL.Append(" INNER JOIN M_PSNSSINFO AS PSNSS2 ON M_PERSON_COMMON.PSNSN=PSNSS2.PSNSN AND PSNSS2.SSTYPE='30' ");
                            // PSNSS3 is still joined, because the employer work injury share
                            // checks its state. Requiring that row also means a person without a
                            // work injury record gets no row here.
                            sbSQL.Append(" INNER JOIN M_PSNSSINFO AS PSNSS3 ON M_PERSON_COMMON.PSNSN=PSNSS3.PSNSN AND PSNSS3.SSTYPE='40' ");
                            sbSQL.Append(" INNER JOIN M_PSNSSINFO AS PSNSS4 ON M_PERSON_COMMON.PSNSN=PSNSS4.PSNSN AND PSNSS4.SSTYPE='50' ");
                            //筛选条件
                            sbSQL.Append(" WHERE M_CORPORATION_COMMON.CORPSN = " + dsCorp.Tables[0].Rows[i]["CORPSN"].ToString());
                            sbSQL.Append(" AND M_PSNSALARY.YEAR = " + year);
                            sbSQL.Append(" AND P_BASELEVRATE.STARTMONTH IN (");
                            sbSQL.Append("SELECT MAX(T1.STARTMONTH) FROM P_BASELEVRATE AS T1 WHERE T1.STARTMONTH <=" + reportMonth);
                            sbSQL.Append(" AND T1.FEEPSNTYPE = R_FEEPSNTYPE_PARA_YANGLAO.PARAFEEPSNTYPE ").Append(") ");
                            sbSQL.Append(" AND P_UNEMPLOYMENTRATE.STARTMONTH IN (");
                            sbSQL.Append("SELECT MAX(STARTMONTH) FROM P_UNEMPLOYMENTRATE AS T2 WHERE T2.STARTMONTH <=" + reportMonth);
                            sbSQL.Append(" AND T2.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHIYE.PARAFEEPSNTYPE ").Append(") ");
                            sbSQL.Append(" AND P_SHENGYURATE.STARTMONTH IN (");
                            sbSQL.Append("SELECT MAX(T3.STARTMONTH) FROM P_SHENGYURATE AS T3 WHERE T3.STARTMONTH <=" + reportMonth);
                            // The list ends after the maternity filter. TRADERATE is read from
                            // M_CORPORATION_SIXIAN without any month condition, so the same trade
                            // rate applies whatever the report month.
                            sbSQL.Append(" AND T3.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHENGYU.PARAFEEPSNTYPE ").Append(") ");
                        }
                        // This runs whichever of the three inserts was built for this company.
                        db.ExecuteNonQuery(trans, CommandType.Text, sbSQL.ToString());
                        // This clear must run before the zero-row delete is built. Otherwise the
                        // executed insert would be run again as part of that statement.
                        sbSQL.Remove(0, sbSQL.Length);
                        //删除人员月结表中所有缴费金额都为0的记录
                        sbSQL.Append("DELETE M_PSNMONTHACCOUNT_SX WHERE YANGLAO_CORP+SHIYE_CORP+SHENGYU_CORP+GONGSHNAG_CORP+YANGLAO_PSN+SHIYE_PSN+SHENGYU_PSN+GONGSHANG_PSN = 0");
                        // The condition has no month, department or company filter, so every row
                        // in the table whose eight shares add to 0 is removed. Because the inserts
                        // store 0 instead of NULL, that sum is never NULL for rows this method
                        // writes. The statement runs once per company.
                        db.ExecuteNonQuery(trans, CommandType.Text, sbSQL.ToString());
                        // The builder is emptied before the department query for this company is
                        // built.
                        sbSQL.Remove(0, sbSQL.Length);
                    #endregion
                        #region 该单位下所有部门月结
                        // These are the departments that belong directly to this company.
                        sbSQL.Append("SELECT M_DEPARTMENT.ID,M_CORPORATION_COMMON.CORPSN FROM M_DEPARTMENT,M_CORPORATION_COMMON ");
                        // CORP_BELONG and CORPSN are unqualified. Each exists in only one of the
                        // two tables, so this is an inner join between a department and its
                        // company.
                        sbSQL.Append(" WHERE CORP_BELONG = CORPSN ");
                        sbSQL.Append(" AND M_CORPORATION_COMMON.CORPSN = " + dsCorp.Tables[0].Rows[i]["CORPSN"].ToString());
                        // Only departments of the current company are returned. A company with no
                        // departments gets no summary row, and it can have no person rows either,
                        // because the person inserts join through M_DEPARTMENT.
                        DataSet dsDept = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                        sbSQL.Remove(0, sbSQL.Length);
                        //月报统计
                        for (int j = 0; j < dsDept.Tables[0].Rows.Count; j++)                      
                        {
                            #region 月报统计该部门的缴费基数之和与缴费中保险部分之和
                            // SUM over a department with no rows returns NULL. That case is turned
                            // into 0 when the insert values are written.
                            sbSQL.Append("SELECT SUM(FEEBASE_YANGLAO) AS SUM_FEEBASE_YANGLAO,SUM(FEEBASE_SHIYE) AS SUM_FEEBASE_SHIYE,");
                            sbSQL.Append("SUM(FEEBASE_GONGSHANG) AS SUM_FEEBASE_GONGSHANG,SUM(FEEBASE_SHENYU) AS SUM_FEEBASE_SHENYU,");
                            sbSQL.Append("SUM(YANGLAO_CORP) AS YANGLAO_TONGCHOU_CORP,SUM(SHIYE_CORP) AS SHIYE_DUE_CORP,");
                            sbSQL.Append("SUM(GONGSHNAG_CORP) AS GONGSHANG_DUE_CORP,SUM(SHENGYU_CORP) AS SHENYU_DUE_CORP,");
                            sbSQL.Append("SUM(YANGLAO_PSN) AS YANGLAO_DUE_PSN,SUM(SHIYE_PSN) AS SHIYE_DUE_PSN,");
                            sbSQL.Append("SUM(GONGSHANG_PSN) AS GONGSHANG_DUE_PSN,SUM(SHENGYU_PSN) AS SHENYU_DUE_PSN ");
                            sbSQL.Append(" FROM M_PSNMONTHACCOUNT_SX ");
                            // The sums cover this department's rows for the report month,
                            // including rows inserted for the same department on an earlier pass
                            // through the company loop.
                            sbSQL.Append(" WHERE DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            // An aggregate query without GROUP BY returns exactly one row, so
                            // Rows[0] exists below. Its values are DBNull when the department has
                            // no person rows.
                            DataSet dsSum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            sbSQL.Remove(0, sbSQL.Length);
                            //统计该部门的缴费人数之和
                            sbSQL.Append("SELECT COUNT(*) AS TOTAL_YANGLAO FROM M_PSNMONTHACCOUNT_SX ");
                            sbSQL.Append(" WHERE DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            // The headcount for a scheme counts people whose employer share is
                            // non-zero. Someone with a base but a state other than '1' for that
                            // scheme, or a null base, is left out.
                            sbSQL.Append(" AND YANGLAO_CORP <> 0");
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            DataSet dsNum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            // COUNT(*) always returns one row, so Rows[0] is present even for an
                            // empty department.
                            string total_yanglao = dsNum.Tables[0].Rows[0]["TOTAL_YANGLAO"].ToString();
                            sbSQL.Remove(0, sbSQL.Length);
                            sbSQL.Append("SELECT COUNT(*) AS TOTAL_SHIYE FROM M_PSNMONTHACCOUNT_SX ");
                            sbSQL.Append(" WHERE DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND SHIYE_CORP <> 0");
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            dsNum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            // Unemployment headcount, by the same rule applied to SHIYE_CORP.
                            string total_shiye = dsNum.Tables[0].Rows[0]["TOTAL_SHIYE"].ToString();
                            sbSQL.Remove(0, sbSQL.Length);
                            sbSQL.Append("SELECT COUNT(*) AS TOTAL_GONGSHANG FROM M_PSNMONTHACCOUNT_SX ");
                            sbSQL.Append(" WHERE DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            // GONGSHNAG_CORP is the employer work injury column written by the
                            // person inserts. With the third rate case, this count depends on
                            // TRADERATE being non-zero.
                            sbSQL.Append(" AND GONGSHNAG_CORP <> 0");
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            dsNum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            string total_gongshang = dsNum.Tables[0].Rows[0]["TOTAL_GONGSHANG"].ToString();
                            sbSQL.Remove(0, sbSQL.Length);
                            sbSQL.Append("SELECT COUNT(*) AS TOTAL_SHENGYU FROM M_PSNMONTHACCOUNT_SX ");
                            sbSQL.Append(" WHERE DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND SHENGYU_CORP <> 0");
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            dsNum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            // Maternity headcount. All four counts are kept as strings and
                            // appended to the insert unchanged.
                            string total_shengyu = dsNum.Tables[0].Rows[0]["TOTAL_SHENGYU"].ToString();
                            sbSQL.Remove(0, sbSQL.Length);
                            #endregion
                            #region 统计该部门上月的新增人数
                            //养老
                            sbSQL.Append("SELECT COUNT(*) AS INCR_YANGLAO FROM M_PSNMONTHACCOUNT_SX,M_PSNCHGRECORD ");
                            // The outer query matches change records against this month's person
                            // rows. A joiner with no row, because a join failed or every share was
                            // 0 and the row was pruned, is not counted.
                            sbSQL.Append(" WHERE M_PSNMONTHACCOUNT_SX.DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            sbSQL.Append(" AND M_PSNMONTHACCOUNT_SX.PSNSN = M_PSNCHGRECORD.PSNSN ");
                            //增员
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGTYPE = '1' ");
                            //上月
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGMONTH = " + lastMonth);
                            //每个人的变动都取最后一笔业务
                            sbSQL.Append(" AND M_PSNCHGRECORD.PSNCHGSN IN ");
                            // Taking MAX(PSNCHGSN) per person keeps only their last join-or-leave
                            // record. Someone who joined and then left in the same month is
                            // therefore counted by the leave only.
                            sbSQL.Append("(SELECT MAX(PSNCHGSN) FROM M_PSNCHGRECORD ");
                            // The maximum is taken per person among this department's records
                            // only. A later record filed under another department does not replace
                            // a person's last change here.
                            sbSQL.Append(" WHERE M_PSNCHGRECORD.DEPTID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND CHGTYPE IN('1','2') ");//新增或减员
                            // PSNSSTYPE is matched as a substring, so a record listing several
                            // scheme codes counts for each of them.
                            sbSQL.Append(" AND PSNSSTYPE LIKE '%10%'");//养老
                            // Both the outer query and the subquery use lastMonth. A change is
                            // therefore counted in the report for the month after it happened; for
                            // example, a join in 202312 shows in the 202401 report.
                            sbSQL.Append(" AND CHGMONTH = " + lastMonth);
                            // GROUP BY PSNSN gives one maximum change number per person. The IN
                            // list then holds each person's last join-or-leave record for the
                            // month, and the outer CHGTYPE decides which count it feeds.
                            sbSQL.Append(" GROUP BY PSNSN )");
                            dsNum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            // COUNT(*) always returns one row. A department with no joiners gives
                            // "0", which is appended to the insert as is.
                            string incr_yanglao = dsNum.Tables[0].Rows[0]["INCR_YANGLAO"].ToString();
                            sbSQL.Remove(0, sbSQL.Length);
                            //失业
                            sbSQL.Append("SELECT COUNT(*) AS INCR_SHIYE FROM M_PSNMONTHACCOUNT_SX,M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNMONTHACCOUNT_SX.DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            sbSQL.Append(" AND M_PSNMONTHACCOUNT_SX.PSNSN = M_PSNCHGRECORD.PSNSN ");
                            //增员
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGTYPE = '1' ");
                            //上月
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGMONTH = " + lastMonth);
                            //每个人的变动都取最后一笔业务
                            sbSQL.Append(" AND M_PSNCHGRECORD.PSNCHGSN IN ");
                            sbSQL.Append("(SELECT MAX(PSNCHGSN) FROM M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNCHGRECORD.DEPTID =  " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND CHGTYPE IN('1','2') ");//新增或减员
                            // This repeats the pension joiner query with only the scheme pattern
                            // changed to 30. A record whose scheme list includes 30 is counted
                            // here and in any other scheme it lists.
                            sbSQL.Append(" AND PSNSSTYPE LIKE '%30%'");//失业
                            sbSQL.Append(" AND CHGMONTH = " + lastMonth);
                            sbSQL.Append(" GROUP BY PSNSN )");
                            dsNum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            string incr_shiye = dsNum.Tables[0].Rows[0]["INCR_SHIYE"].ToString();
                            sbSQL.Remove(0, sbSQL.Length);
                            //工伤
                            sbSQL.Append("SELECT COUNT(*) AS INCR_GONGSHANG FROM M_PSNMONTHACCOUNT_SX,M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNMONTHACCOUNT_SX.DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            sbSQL.Append(" AND M_PSNMONTHACCOUNT_SX.PSNSN = M_PSNCHGRECORD.PSNSN ");
                            //增员
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGTYPE = '1' ");
                            //上月
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGMONTH = " + lastMonth);
                            //每个人的变动都取最后一笔业务
                            sbSQL.Append(" AND M_PSNCHGRECORD.PSNCHGSN IN ");
                            sbSQL.Append("(SELECT MAX(PSNCHGSN) FROM M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNCHGRECORD.DEPTID =  " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND CHGTYPE IN('1','2') ");//新增或减员
                            // The same joiner query again, for scheme 40.
                            sbSQL.Append(" AND PSNSSTYPE LIKE '%40%'");//工伤
                            sbSQL.Append(" AND CHGMONTH = " + lastMonth);
                            sbSQL.Append(" GROUP BY PSNSN )");
                            dsNum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            string incr_gongshang = dsNum.Tables[0].Rows[0]["INCR_GONGSHANG"].ToString();
                            sbSQL.Remove(0, sbSQL.Length);
                            //生育
                            sbSQL.Append("SELECT COUNT(*) AS INCR_SHENGYU FROM M_PSNMONTHACCOUNT_SX,M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNMONTHACCOUNT_SX.DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            sbSQL.Append(" AND M_PSNMONTHACCOUNT_SX.PSNSN = M_PSNCHGRECORD.PSNSN ");
                            //增员
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGTYPE = '1' ");
                            //上月
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGMONTH = " + lastMonth);
                            //每个人的变动都取最后一笔业务
                            sbSQL.Append(" AND M_PSNCHGRECORD.PSNCHGSN IN ");
                            sbSQL.Append("(SELECT MAX(PSNCHGSN) FROM M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNCHGRECORD.DEPTID =  " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND CHGTYPE IN('1','2') ");//新增或减员
                            // The same joiner query again, for scheme 50. This completes the four
                            // joiner counts that feed the INCR columns.
                            sbSQL.Append(" AND PSNSSTYPE LIKE '%50%'");//生育
                            sbSQL.Append(" AND CHGMONTH = " + lastMonth);
                            sbSQL.Append(" GROUP BY PSNSN )");
                            dsNum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            string incr_shengyu = dsNum.Tables[0].Rows[0]["INCR_SHENGYU"].ToString();
                            sbSQL.Remove(0, sbSQL.Length);
                            #endregion
                            #region 统计该部门上月的减员人数
                            //养老
                            sbSQL.Append("SELECT COUNT(*) AS DESC_YANGLAO FROM M_PSNMONTHACCOUNT_SX,M_PSNCHGRECORD ");
                            // Leaver counts reuse the same subquery and differ only in the outer
                            // CHGTYPE '2'. The person must still have a row in this month's
                            // report, so a leaver is counted only if some share for them is still
                            // non-zero.
                            sbSQL.Append(" WHERE M_PSNMONTHACCOUNT_SX.DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            sbSQL.Append(" AND M_PSNMONTHACCOUNT_SX.PSNSN = M_PSNCHGRECORD.PSNSN ");
                            //减员
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGTYPE = '2' ");
                            //上月
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGMONTH = " + lastMonth);
                            //每个人的变动都取最后一笔业务
                            sbSQL.Append(" AND M_PSNCHGRECORD.PSNCHGSN IN ");
                            sbSQL.Append("(SELECT MAX(PSNCHGSN) FROM M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNCHGRECORD.DEPTID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND CHGTYPE IN('1','2') ");//新增或减员
                            // The pattern '%10%' is a substring test, so it matches any PSNSSTYPE
                            // text that contains 10 anywhere.
                            sbSQL.Append(" AND PSNSSTYPE LIKE '%10%'");//养老
                            sbSQL.Append(" AND CHGMONTH = " + lastMonth);
                            sbSQL.Append(" GROUP BY PSNSN )");
                            dsNum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            string desc_yanglao = dsNum.Tables[0].Rows[0]["DESC_YANGLAO"].ToString();
                            sbSQL.Remove(0, sbSQL.Length);
                            //失业
                            sbSQL.Append("SELECT COUNT(*) AS DESC_SHIYE FROM M_PSNMONTHACCOUNT_SX,M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNMONTHACCOUNT_SX.DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            sbSQL.Append(" AND M_PSNMONTHACCOUNT_SX.PSNSN = M_PSNCHGRECORD.PSNSN ");
                            //减员
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGTYPE = '2' ");
                            //上月
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGMONTH = " + lastMonth);
                            //每个人的变动都取最后一笔业务
                            sbSQL.Append(" AND M_PSNCHGRECORD.PSNCHGSN IN ");
                            sbSQL.Append("(SELECT MAX(PSNCHGSN) FROM M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNCHGRECORD.DEPTID =  " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND CHGTYPE IN('1','2') ");//新增或减员
                            // Unemployment leavers, with the same structure as the pension leaver
                            // query.
                            sbSQL.Append(" AND PSNSSTYPE LIKE '%30%'");//失业
                            sbSQL.Append(" AND CHGMONTH = " + lastMonth);
                            sbSQL.Append(" GROUP BY PSNSN )");
                            dsNum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            string desc_shiye = dsNum.Tables[0].Rows[0]["DESC_SHIYE"].ToString();
                            sbSQL.Remove(0, sbSQL.Length);
                            //工伤
                            sbSQL.Append("SELECT COUNT(*) AS DESC_GONGSHANG FROM M_PSNMONTHACCOUNT_SX,M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNMONTHACCOUNT_SX.DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            sbSQL.Append(" AND M_PSNMONTHACCOUNT_SX.PSNSN = M_PSNCHGRECORD.PSNSN ");
                            //减员
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGTYPE = '2' ");
                            //上月
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGMONTH = " + lastMonth);
                            //每个人的变动都取最后一笔业务
                            sbSQL.Append(" AND M_PSNCHGRECORD.PSNCHGSN IN ");
                            sbSQL.Append("(SELECT MAX(PSNCHGSN) FROM M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNCHGRECORD.DEPTID =  " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND CHGTYPE IN('1','2') ");//新增或减员
                            // Work injury leavers, with the same structure and pattern 40.
                            sbSQL.Append(" AND PSNSSTYPE LIKE '%40%'");//工伤
                            sbSQL.Append(" AND CHGMONTH = " + lastMonth);
                            sbSQL.Append(" GROUP BY PSNSN )");
                            dsNum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            string desc_gongshang = dsNum.Tables[0].Rows[0]["DESC_GONGSHANG"].ToString();
                            sbSQL.Remove(0, sbSQL.Length);
                            //生育
                            sbSQL.Append("SELECT COUNT(*) AS DESC_SHENGYU FROM M_PSNMONTHACCOUNT_SX,M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNMONTHACCOUNT_SX.DEPT_ID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND REPORTMONTH = " + reportMonth);
                            sbSQL.Append(" AND M_PSNMONTHACCOUNT_SX.PSNSN = M_PSNCHGRECORD.PSNSN ");
                            //减员
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGTYPE = '2' ");
                            //上月
                            sbSQL.Append(" AND M_PSNCHGRECORD.CHGMONTH = " + lastMonth);
                            //每个人的变动都取最后一笔业务
                            sbSQL.Append(" AND M_PSNCHGRECORD.PSNCHGSN IN ");
                            sbSQL.Append("(SELECT MAX(PSNCHGSN) FROM M_PSNCHGRECORD ");
                            sbSQL.Append(" WHERE M_PSNCHGRECORD.DEPTID = " + dsDept.Tables[0].Rows[j]["ID"].ToString());
                            sbSQL.Append(" AND CHGTYPE IN('1','2') ");//新增或减员
                            // Maternity leavers, with the same structure and pattern 50.
                            sbSQL.Append(" AND PSNSSTYPE LIKE '%50%'");//生育
                            sbSQL.Append(" AND CHGMONTH = " + lastMonth);
                            sbSQL.Append(" GROUP BY PSNSN )");
                            dsNum = db.ExecuteDataSet(trans, CommandType.Text, sbSQL.ToString());
                            // This is the last of the twelve counts. All of them are read before
                            // the insert is built, because the builder holds only one statement at
                            // a time.
                            string desc_shengyu = dsNum.Tables[0].Rows[0]["DESC_SHENGYU"].ToString();
                            sbSQL.Remove(0, sbSQL.Length);
                            #endregion
                            #region 将统计的这条插入该月部门月结表中
                            // The column order here must match the value order appended below.
                            // Note that for the due amounts, SHENYU comes before GONGSHANG.
                            sbSQL.Append("INSERT INTO M_DEPTMONTHACCOUNT_SX(DEPT_ID,JIESUANMONTH,REPORTMONTH,CORPSN,");
                            // The four TOTAL_CORPNUM columns receive 0 or 1 flags, not counts. A
                            // flag is 1 when the company has an active M_CORPSSINFO record for
                            // that scheme, and 0 otherwise.
                            sbSQL.Append("TOTAL_CORPNUM_YANGLAO,TOTAL_CORPNUM_SHIYE,TOTAL_CORPNUM_GONGSHANG,TOTAL_CORPNUM_SHENYU,");
                            sbSQL.Append("TOTAL_YANGLAO,INCR_YANGLAO,DESC_YANGLAO,TOTAL_SHIYE,INCR_SHIYE,DECR_SHIYE,");
                            sbSQL.Append("TOTAL_GONGSHNAG,INCR_GONGSHNAG,DECR_GONGSHNAG,TOTAL_SHENYU,INCR_SHENYU,DECR_SHENYU,");
                            sbSQL.Append("SUM_FEEBASE_YANGLAO,SUM_FEEBASE_SHIYE,SUM_FEEBASE_GONGSHANG,SUM_FEEBASE_SHENYU,");
                            sbSQL.Append("YANGLAO_TONGCHOU_CORP,YANGLAO_HUAZHUAN_CORP,SHIYE_DUE_CORP,GONGSHANG_DUE_CORP,SHENYU_DUE_CORP,");
                            sbSQL.Append("YANGLAO_DUE_PSN,SHIYE_DUE_PSN,SHENYU_DUE_PSN,GONGSHANG_DUE_PSN,");
                            sbSQL.Append("YANGLAO_DUE_OTHER,SHIYE_DUE_OTHER,SHENYU_DUE_OTHER,GONGSHANG_DUE_OTHER,OPERATOR,OPDATE)");
                            sbSQL.Append(" VALUES( ");
                            // The department ID and, two lines down, CORPSN are appended as bare
                            // literals taken from the department query.
                            sbSQL.Append(dsDept.Tables[0].Rows[j]["ID"].ToString() + ",");
                            // The same lastMonth and reportMonth as the person rows go into
                            // JIESUANMONTH and REPORTMONTH, so the person and department rows for
                            // a run share their month keys.
                            sbSQL.Append(lastMonth + "," + reportMonth + ",");
                            sbSQL.Append(dsDept.Tables[0].Rows[j]["CORPSN"].ToString() + ",");
                            //如果部门为单位本身，插入四险情况
                            if (dsDept.Tables[0].Rows[j]["ID"].ToString().Equals(dsDept.Tables[0].Rows[j]["CORPSN"].ToString()))
                            {
                                // This read is issued through db.GetDataSet without the
                                // transaction argument.
                                DataSet dsSSRecord = db.GetDataSet(string.Format("SELECT * FROM M_CORPSSINFO WHERE CORPSN = {0}", dsDept.Tables[0].Rows[j]["CORPSN"].ToString()));
                                // For example, if the records are (10,'1') and (30,'0'), pension
                                // gets 1 and unemployment gets 0. Work injury and maternity also
                                // get 0 because they have no record.
                                if (dsSSRecord.Tables[0].Select("sstype='10' and corpssstate ='1'").Length > 0)
                                    sbSQL.Append("1,");
                                else
                                    sbSQL.Append("0,");
                                if (dsSSRecord.Tables[0].Select("sstype='30' and corpssstate ='1'").Length > 0)
                                    sbSQL.Append("1,");
                                else
                                    sbSQL.Append("0,");
                                // Code 40 fills TOTAL_CORPNUM_GONGSHANG and 50 fills
                                // TOTAL_CORPNUM_SHENYU, matching the order of the column list.
                                if (dsSSRecord.Tables[0].Select("sstype='40' and corpssstate ='1'").Length > 0)
                                    sbSQL.Append("1,");
                                else
                                    sbSQL.Append("0,");
                                if (dsSSRecord.Tables[0].Select("sstype='50' and corpssstate ='1'").Length > 0)
                                    sbSQL.Append("1,");
                                else
                                    sbSQL.Append("0,");
                            }
                            else
                            {
                                // A department that is not the company itself always reports four
                                // zero flags, whatever the company's scheme records say.
                                sbSQL.Append("0,0,0,0,");
                            }
                            // The values written are the headcount, then joiners, then leavers for
                            // each scheme, in the column order of 509-510.
                            sbSQL.Append(total_yanglao + "," + incr_yanglao + "," + desc_yanglao + ",");
                            // Unemployment uses the values headcount, joiners and leavers, in the
                            // order TOTAL_SHIYE, INCR_SHIYE, DECR_SHIYE.
                            sbSQL.Append(total_shiye + "," + incr_shiye + "," + desc_shiye + ",");
                            sbSQL.Append(total_gongshang + "," + incr_gongshang + "," + desc_gongshang + ",");
                            sbSQL.Append(total_shengyu + "," + incr_shengyu + "," + desc_shengyu + ",");
                            // A NULL sum from an empty department is written as 0.
                            sbSQL.Append((dsSum.Tables[0].Rows[0]["SUM_FEEBASE_YANGLAO"] == DBNull.Value ? "0" : dsSum.Tables[0].Rows[0]["SUM_FEEBASE_YANGLAO"].ToString()) + ",");
                            sbSQL.Append((dsSum.Tables[0].Rows[0]["SUM_FEEBASE_SHIYE"] == DBNull.Value ? "0" : dsSum.Tables[0].Rows[0]["SUM_FEEBASE_SHIYE"].ToString()) + ",");
                            sbSQL.Append((dsSum.Tables[0].Rows[0]["SUM_FEEBASE_GONGSHANG"] == DBNull.Value ? "0" : dsSum.Tables[0].Rows[0]["SUM_FEEBASE_GONGSHANG"].ToString()) + ",");
                            sbSQL.Append((dsSum.Tables[0].Rows[0]["SUM_FEEBASE_SHENYU"] == DBNull.Value ? "0" : dsSum.Tables[0].Rows[0]["SUM_FEEBASE_SHENYU"].ToString()) + ",");
                            // The trailing 0 fills YANGLAO_HUAZHUAN_CORP, which this report never
                            // computes.
                            sbSQL.Append((dsSum.Tables[0].Rows[0]["YANGLAO_TONGCHOU_CORP"] == DBNull.Value ? "0" : dsSum.Tables[0].Rows[0]["YANGLAO_TONGCHOU_CORP"].ToString()) + ",0,");
                            // The unemployment, work injury and maternity employer sums follow
                            // YANGLAO_HUAZHUAN_CORP in the same order as the *_DUE_CORP columns.
                            sbSQL.Append((dsSum.Tables[0].Rows[0]["SHIYE_DUE_CORP"] == DBNull.Value ? "0" : dsSum.Tables[0].Rows[0]["SHIYE_DUE_CORP"].ToString()) + ",");
                            sbSQL.Append((dsSum.Tables[0].Rows[0]["GONGSHANG_DUE_CORP"] == DBNull.Value ? "0" : dsSum.Tables[0].Rows[0]["GONGSHANG_DUE_CORP"].ToString()) + ",");
                            sbSQL.Append((dsSum.Tables[0].Rows[0]["SHENYU_DUE_CORP"] == DBNull.Value ? "0" : dsSum.Tables[0].Rows[0]["SHENYU_DUE_CORP"].ToString()) + ",");
                            // Each value is read from the SUM alias of the same name. Moving one
                            // of these lines changes which column receives which amount.
                            sbSQL.Append((dsSum.Tables[0].Rows[0]["YANGLAO_DUE_PSN"] == DBNull.Value ? "0" : dsSum.Tables[0].Rows[0]["YANGLAO_DUE_PSN"].ToString()) + ",");
                            sbSQL.Append((dsSum.Tables[0].Rows[0]["SHIYE_DUE_PSN"] == DBNull.Value ? "0" : dsSum.Tables[0].Rows[0]["SHIYE_DUE_PSN"].ToString()) + ",");
                            sbSQL.Append((dsSum.Tables[0].Rows[0]["SHENYU_DUE_PSN"] == DBNull.Value ? "0" : dsSum.Tables[0].Rows[0]["SHENYU_DUE_PSN"].ToString()) + ",");
                            sbSQL.Append((dsSum.Tables[0].Rows[0]["GONGSHANG_DUE_PSN"] == DBNull.Value ? "0" : dsSum.Tables[0].Rows[0]["GONGSHANG_DUE_PSN"].ToString()) + ",");
                            // The four DUE_OTHER columns are always 0, followed by the operator
                            // and the system date.
                            sbSQL.Append("0,0,0,0," + operatorId + "," + sysDate + ")");
                            // The delete at the start removed every row for these departments and
                            // this month, so this insert leaves exactly one summary row per
                            // department for the month.
                            db.ExecuteNonQuery(trans, CommandType.Text, sbSQL.ToString());
                            sbSQL.Remove(0, sbSQL.Length);
                            #endregion
                        }
                    #endregion
                    }
                    // The commit happens only after every company and department has been written.
                    db.CommitTransaction(trans);
                    // Returning from inside try still runs the finally block, which disposes the
                    // committed transaction before the using block closes the connection.
                    return true;
                }
                catch (Exception err)
                {
                    if (trans != null)
                    {
                        // Rolling back restores the rows deleted at the start. The method then
                        // reports the exception text through errorMessage.
                        db.RollbackTransaction(trans);
                    }
                    // The exception is not rethrown. Callers see only false and the message text,
                    // and lose the exception type and stack trace.
                    errorMessage = err.Message;
                    return false;
                }
                finally
                {
                    if (trans != null)
                    {
                        // Dispose runs once, after the commit or the rollback, and the using block
                        // then closes the connection.
                        trans.Dispose();
                    }
                }
            }
        }
    }
}
