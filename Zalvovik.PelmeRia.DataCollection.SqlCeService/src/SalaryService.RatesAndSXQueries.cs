/*
 * Reads contribution rates, personal salaries and monthly contribution reports from a SQL Server
 * Compact database, building every query as a SQL string and running it through the shared db
 * field. Each rate lookup finds the row of its rate table whose STARTMONTH is the latest on or
 * before the requested month, turns the stored percentages into fractions by dividing by 100, and
 * reports success through a Boolean return, with every out value preset to zero. The report
 * methods build aggregate or row-level SELECT statements, filtered by corporation, organisation
 * code and report month, and hand back the DataSet that the database layer returns. Text arguments
 * reach the SQL through SqlText and numeric arguments through SqlNumber. The methods share no
 * state apart from db, so they can be called in any order.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.IService;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 核定工资数据处理服务
    /// </summary>
    public partial class SalaryService : MarshalByRefObject, ISalaryService
    {
        /// <summary>
        /// Every query in this file runs through this instance. It is created by a field
        /// initializer, so the factory runs while the SalaryService is being constructed, and any
        /// exception it throws comes out of the constructor.
        /// </summary>
        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);

        #region 取缴费比例
        /// <summary>
        /// 取统筹外基金缴费比例
        /// </summary>
        /// <param name="accountMonth">业务年月</param>
        /// <param name="dPsnOffiDueCorpRate">缴费比例</param>
        /// <returns>取到比例返回true</returns>
        private Boolean GetPsnOffiDueCorpRate(string accountMonth, out decimal dPsnOffiDueCorpRate)
        {
            Boolean bResult = false;
            // The out value is assigned first, so a caller that gets false back still reads a
            // defined rate of 0.
            dPsnOffiDueCorpRate = 0;

            // Only this lookup rejects a null or empty month before querying. The other rate
            // methods pass the month straight to SqlNumber.
            if (string.IsNullOrEmpty(accountMonth))
            {
                throw new ArgumentNullException("业务年月不能为空");
            }

            // The subquery picks the latest STARTMONTH on or before the month, so the rate in force
            // for that month is used. ExecuteScalar takes the first column of the first row returned.
            StringBuilder sql = new StringBuilder("SELECT RATE FROM P_OFFICORPLATEFEERATE WHERE STARTMONTH IN (");
            sql.Append("SELECT MAX(STARTMONTH) FROM P_OFFICORPLATEFEERATE WHERE STARTMONTH <=").Append(SqlNumber(accountMonth)).Append(")").AppendLine();

            object o = db.ExecuteScalar(sql.ToString());

            // A null result means the subquery found no STARTMONTH on or before the month. The
            // rate then stays 0 and the method returns false.
            if (o != null)
            {
                // The table stores a percentage, so a stored 20 becomes 0.20 here.
                dPsnOffiDueCorpRate = Convert.ToDecimal(o) / 100;
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// 取工资稽核系数
        /// </summary>
        /// <param name="accountMonth">业务年月</param>
        /// <param name="corpRate">企业缴费比例</param>
        /// <param name="personRate">个人缴费比例</param>
        /// <param name="dShengYuCorpRare">全市平均生育缴费比例</param>
        /// <param name="dShengYuPsnRate">用人单位符合企业职工生育保险待遇规定的职工个人缴费比例</param>
        /// <returns>取到比例返回true</returns>
        public Boolean GetBaseRate(string accountMonth, out decimal corpRate, out decimal personRate, out decimal dShengYuCorpRare, out decimal dShengYuPsnRate)
        {
            // The result stays false unless a row is found, and all four rates stay 0 in that
            // case.
            Boolean bResult = false;
            corpRate = 0;
            personRate = 0;
            dShengYuCorpRare = 0;
            dShengYuPsnRate = 0;

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT RATEOFCORP, RATEOFPSN,SHENGYU_RATEOFCORP,SHENGYU_RATEOFPSN FROM P_BASERATE WHERE STARTMONTH IN (");
            // For example, with rows starting at 201401 and 201601 and a month of 201507, the
            // subquery yields 201401, so that row's rates are returned.
            sql.Append("SELECT MAX(STARTMONTH) FROM P_BASERATE WHERE STARTMONTH <=").Append(SqlNumber(accountMonth)).Append(")");

            // An exception from the query or from any of the conversions is caught here and is not
            // passed on to the caller.
            try
            {
                DataSet ds = db.GetDataSet(sql.ToString());

                // The check covers a null DataSet, a DataSet with no table and a table with no
                // rows. If several rows share the latest STARTMONTH, only the first one is read.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    bResult = true;
                    // All four columns are stored as percentages and are divided by 100 to give
                    // fractions.
                    corpRate = Convert.ToDecimal(ds.Tables[0].Rows[0]["RATEOFCORP"]) / 100;
                    personRate = Convert.ToDecimal(ds.Tables[0].Rows[0]["RATEOFPSN"]) / 100;

                    dShengYuCorpRare = Convert.ToDecimal(ds.Tables[0].Rows[0]["SHENGYU_RATEOFCORP"]) / 100;
                    dShengYuPsnRate = Convert.ToDecimal(ds.Tables[0].Rows[0]["SHENGYU_RATEOFPSN"]) / 100;
                }
            }
            catch (Exception)
            {
            }
            return bResult;
        }

        /// <summary>
        /// Reads the P_VASTSTD row in force for the month, chosen the same way as in GetBaseRate.
        /// This method has no try/catch, so database and conversion errors reach the caller.
        /// </summary>
        public Boolean GetVastRate(string accountMonth, out decimal corpRate, out decimal personStatus)
        {
            Boolean bResult = false;
            corpRate = 0;
            personStatus = 0;

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT RATEOFCORP, STDOFVAST FROM P_VASTSTD WHERE STARTMONTH IN (");
            sql.Append("SELECT MAX(STARTMONTH) FROM P_VASTSTD WHERE STARTMONTH <=").Append(SqlNumber(accountMonth)).Append(")");

            DataSet ds = db.GetDataSet(sql.ToString());

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                bResult = true;
                corpRate = Convert.ToDecimal(ds.Tables[0].Rows[0]["RATEOFCORP"]) / 100;
                // Unlike RATEOFCORP, STDOFVAST is returned exactly as stored, without the division
                // by 100.
                personStatus = Convert.ToDecimal(ds.Tables[0].Rows[0]["STDOFVAST"]);
            }

            return bResult;
        }

        /// <summary>
        /// 取统筹外基金的缴费基数,基本养老保险缴费基数和基本医疗保险缴费基数
        /// </summary>
        /// <param name="accountMonth">业务年月</param>
        /// <param name="otherPalaceFeeBaseRate">缴费比例</param>
        /// <param name="otherPalaceBaseRate">基本养老保险缴费基数</param>
        /// <param name="otherPalaceVastRate">基本医疗保险缴费基数</param>
        /// <returns>取到比例返回true</returns>
        public Boolean GetOtherPalaceFeeBaseRate(string accountMonth, out decimal otherPalaceFeeBaseRate, out decimal otherPalaceBaseRate, out decimal otherPalaceVastRate)
        {
            Boolean bResult = false;
            otherPalaceFeeBaseRate = 0;
            otherPalaceBaseRate = 0;
            otherPalaceVastRate = 0;

            StringBuilder sql = new StringBuilder();
            // The three rates come from one row, the one whose STARTMONTH is the latest on or
            // before the month.
            sql.Append("SELECT  FEEBASERATE, BASERATE, VASTRATE FROM P_OTHERPALACEFEEBASERATE WHERE STARTMONTH IN (");
            sql.Append("SELECT MAX(STARTMONTH) FROM P_OTHERPALACEFEEBASERATE WHERE STARTMONTH <=").Append(SqlNumber(accountMonth)).Append(")");

            DataSet ds = db.GetDataSet(sql.ToString());

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                bResult = true;
                // These column names differ in case from the SELECT list. DataRow lookup by name
                // falls back to a case-insensitive match, so they still resolve. All three values
                // are divided by 100.
                otherPalaceFeeBaseRate = Convert.ToDecimal(ds.Tables[0].Rows[0]["FeeBaseRate"]) / 100;
                otherPalaceBaseRate = Convert.ToDecimal(ds.Tables[0].Rows[0]["BaseRate"]) / 100;
                otherPalaceVastRate = Convert.ToDecimal(ds.Tables[0].Rows[0]["VastRate"]) / 100;
            }

            return bResult;
        }
        #endregion

        /// <summary>
        /// 获取个人上年度平均工资
        /// </summary>
        /// <param name="personSN">个人编码</param>
        /// <param name="year">业务年往前推一年的年份</param>
        /// <param name="averageSalary">上年度平均工资,不存在时为0</param>
        /// <returns>始终返回true</returns>
        public bool GetPersonSalary(string personSN, string year, out decimal averageSalary)
        {
            // Both branches below set the result to true, so the return value does not show
            // whether a record exists.
            bool bResult = false;
            averageSalary = 0;

            // Selects the average salary stored for one person and one year. Both values go into
            // the SQL through SqlNumber.
            StringBuilder sql = new StringBuilder("SELECT AVGSALARY FROM M_PSNSALARY WHERE PSNSN = " + SqlNumber(personSN) + " AND YEAR =  " + SqlNumber(year));
            DataSet ds = db.GetDataSet(sql.ToString());

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                bResult = true;
                // AVGSALARY is an amount rather than a percentage, so it is not divided by 100.
                averageSalary = Convert.ToDecimal(ds.Tables[0].Rows[0]["AVGSALARY"]);
            }
            else
            {
                // A missing row gives true with 0, so an absent record and a zero salary look the
                // same to the caller.
                bResult = true;
                averageSalary = 0;
            }
            return bResult;
        }

        /// <summary>
        /// 查询实缴月汇总表
        /// </summary>
        /// <returns>实缴月汇总表Dataset</returns>
        public DataSet GetSXMonthReport(string reportMonth, string corpSN, string orgCode, string type)
        {
            // Two complete queries are built first, and the type argument then decides which of
            // them, or their union, is run.
            StringBuilder corpReport = new StringBuilder();
            StringBuilder deptReport = new StringBuilder();
            StringBuilder returnSql = new StringBuilder();

            // CORP_NAME and DEPT_NAME both come from the corporation name here, so each
            // corporation-level row has the same columns as the department-level rows below.
            corpReport.Append("SELECT M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.ORGCODE, M_CORPORATION_COMMON.NAME AS CORP_NAME, M_CORPORATION_COMMON.NAME AS DEPT_NAME, ");
            // STR(n,6) turns the numeric month into six characters, and the two SUBSTRING calls
            // split it into year and month. For example, 201507 becomes 2015年07月.
            corpReport.Append("(SUBSTRING(STR(M_DEPTMONTHACCOUNT_SX.REPORTMONTH,6),1,4)+ '年' + SUBSTRING(STR(M_DEPTMONTHACCOUNT_SX.REPORTMONTH,6),5,2) + '月') AS REPORTMONTH, ");
            // Head counts, totals, increases, decreases and fee bases for the four insurances are
            // summed over all department rows of the corporation.
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_CORPNUM_YANGLAO) AS TOTAL_CORPNUM_YANGLAO, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_CORPNUM_SHIYE) AS TOTAL_CORPNUM_SHIYE, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_CORPNUM_GONGSHANG) AS TOTAL_CORPNUM_GONGSHANG, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_CORPNUM_SHENYU) AS TOTAL_CORPNUM_SHENGYU, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_YANGLAO) AS TOTAL_YANGLAO, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_SHIYE) AS TOTAL_SHIYE, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_GONGSHNAG) AS TOTAL_GONGSHNAG, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_SHENYU) AS TOTAL_SHENGYU, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.INCR_YANGLAO) AS INCR_YANGLAO, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.INCR_SHIYE) AS INCR_SHIYE, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.INCR_GONGSHNAG) AS INCR_GONGSHNAG, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.INCR_SHENYU) AS INCR_SHENYU, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.DESC_YANGLAO) AS DESC_YANGLAO, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.DECR_SHIYE) AS DESC_SHIYE, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.DECR_GONGSHNAG) AS DESC_GONGSHNAG, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.DECR_SHENYU) AS DESC_SHENYU, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SUM_FEEBASE_YANGLAO) AS SUM_FEEBASE_YANGLAO, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SUM_FEEBASE_SHIYE) AS SUM_FEEBASE_SHIYE, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SUM_FEEBASE_GONGSHANG) AS SUM_FEEBASE_GONGSHANG, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SUM_FEEBASE_SHENYU) AS SUM_FEEBASE_SHENYU, ");

            // SUM_DUE adds thirteen amounts on each account row before summing: four for pension
            // and three each for the other three insurances. In standard SQL, a NULL in any of
            // these columns makes that row's total NULL, and SUM then skips the row.
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_TONGCHOU_CORP + M_DEPTMONTHACCOUNT_SX.YANGLAO_HUAZHUAN_CORP + ");
            corpReport.Append("M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_PSN + M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_OTHER + ");
            corpReport.Append("M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_CORP + M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_PSN + M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_OTHER + ");
            corpReport.Append("M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_CORP + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_PSN + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_OTHER + ");
            corpReport.Append("M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_CORP + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_PSN + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_OTHER) AS SUM_DUE, ");


            // These four per-insurance totals together cover the same thirteen columns as SUM_DUE.
            // For example, pension parts of 100, 50, 40 and 0 give a YANGLAO_DUE of 190.
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_TONGCHOU_CORP + M_DEPTMONTHACCOUNT_SX.YANGLAO_HUAZHUAN_CORP + M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_PSN + ");
            corpReport.Append("M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_OTHER) AS YANGLAO_DUE, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_CORP + M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_PSN + M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_OTHER) AS SHIYE_DUE, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_CORP + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_PSN + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_OTHER) AS GONGSHANG_DUE, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_CORP + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_PSN + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_OTHER) AS SHENYU_DUE, ");



            // The corporation's share counts pension as the sum of the TONGCHOU and HUAZHUAN
            // corporation parts, and YANGLAO_DUE_CORP repeats that sum for pension alone.
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_TONGCHOU_CORP + M_DEPTMONTHACCOUNT_SX.YANGLAO_HUAZHUAN_CORP + ");
            corpReport.Append("M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_CORP + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_CORP + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_CORP) AS SUM_DUE_CORP, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_TONGCHOU_CORP + M_DEPTMONTHACCOUNT_SX.YANGLAO_HUAZHUAN_CORP) AS YANGLAO_DUE_CORP, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_CORP) AS SHIYE_DUE_CORP, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_CORP) AS GONGSHANG_DUE_CORP, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_CORP) AS SHENYU_DUE_CORP, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_TONGCHOU_CORP) AS YANGLAO_TONGCHOU_CORP, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_HUAZHUAN_CORP) AS YANGLAO_HUAZHUAN_CORP, ");

            // The personal total covers all four insurances, but only pension and unemployment are
            // also broken out as separate columns.
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_PSN + M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_PSN + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_PSN + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_PSN) AS SUM_DUE_PSN, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_PSN) AS YANGLAO_DUE_PSN, ");
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_PSN) AS SHIYE_DUE_PSN, ");

            // The other-party total covers all four insurances, but only the pension part is
            // returned as its own column.
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_OTHER + M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_OTHER + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_OTHER + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_OTHER) AS SUM_DUE_OTHER, ");
            // This is the last select item, so it has no trailing comma before FROM.
            corpReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_OTHER) AS YANGLAO_DUE_OTHER ");

            // The comma join is an inner join, and the WHERE condition below links the two tables
            // by CORPSN.
            corpReport.Append("FROM M_DEPTMONTHACCOUNT_SX, M_CORPORATION_COMMON ");
            corpReport.Append("WHERE M_DEPTMONTHACCOUNT_SX.CORPSN = M_CORPORATION_COMMON.CORPSN ");
            // A corporation matches either as corpSN itself or when its FEECORP equals corpSN, so
            // the report also includes corporations whose FEECORP is corpSN.
            corpReport.Append("AND (M_CORPORATION_COMMON.CORPSN = ").Append(SqlNumber(corpSN)).Append(" OR M_CORPORATION_COMMON.FEECORP = ").Append(SqlNumber(corpSN)).Append(") ");
            // The pattern matches any ORGCODE containing the text. A null orgCode makes SqlText
            // return null, and StringBuilder.Append appends nothing for a null string, so null
            // behaves like an empty filter. SqlText leaves % and _ unescaped, so they keep their
            // LIKE meaning.
            corpReport.Append("AND M_CORPORATION_COMMON.ORGCODE LIKE '%").Append(SqlText(orgCode)).Append("%' ");
            corpReport.Append("AND M_DEPTMONTHACCOUNT_SX.REPORTMONTH = ").Append(SqlNumber(reportMonth)).Append(" ");
            // Every non-aggregated column in the select list appears here, which gives one row per
            // corporation and report month.
            corpReport.Append("GROUP BY M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.ORGCODE, M_CORPORATION_COMMON.NAME, M_DEPTMONTHACCOUNT_SX.REPORTMONTH ");



            // This query must keep exactly the same column order and types as corpReport, because
            // the "all" case joins the two with UNION. A change to one select list has to be made
            // in the other as well.
            deptReport.Append("SELECT M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.ORGCODE, M_CORPORATION_COMMON.NAME AS CORP_NAME, M_DEPARTMENT.NAME AS DEPT_NAME, ");
            deptReport.Append("(SUBSTRING(STR(M_DEPTMONTHACCOUNT_SX.REPORTMONTH,6),1,4)+ '年' + SUBSTRING(STR(M_DEPTMONTHACCOUNT_SX.REPORTMONTH,6),5,2) + '月') AS REPORTMONTH, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_CORPNUM_YANGLAO) AS TOTAL_CORPNUM_YANGLAO, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_CORPNUM_SHIYE) AS TOTAL_CORPNUM_SHIYE, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_CORPNUM_GONGSHANG) AS TOTAL_CORPNUM_GONGSHANG, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_CORPNUM_SHENYU) AS TOTAL_CORPNUM_SHENGYU, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_YANGLAO) AS TOTAL_YANGLAO, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_SHIYE) AS TOTAL_SHIYE, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_GONGSHNAG) AS TOTAL_GONGSHNAG, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.TOTAL_SHENYU) AS TOTAL_SHENGYU, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.INCR_YANGLAO) AS INCR_YANGLAO, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.INCR_SHIYE) AS INCR_SHIYE, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.INCR_GONGSHNAG) AS INCR_GONGSHNAG, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.INCR_SHENYU) AS INCR_SHENYU, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.DESC_YANGLAO) AS DESC_YANGLAO, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.DECR_SHIYE) AS DESC_SHIYE, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.DECR_GONGSHNAG) AS DESC_GONGSHNAG, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.DECR_SHENYU) AS DESC_SHENYU, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SUM_FEEBASE_YANGLAO) AS SUM_FEEBASE_YANGLAO, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SUM_FEEBASE_SHIYE) AS SUM_FEEBASE_SHIYE, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SUM_FEEBASE_GONGSHANG) AS SUM_FEEBASE_GONGSHANG, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SUM_FEEBASE_SHENYU) AS SUM_FEEBASE_SHENYU, ");

            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_TONGCHOU_CORP + M_DEPTMONTHACCOUNT_SX.YANGLAO_HUAZHUAN_CORP + ");
            deptReport.Append("M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_PSN + M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_OTHER + ");
            deptReport.Append("M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_CORP + M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_PSN + M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_OTHER + ");
            deptReport.Append("M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_CORP + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_PSN + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_OTHER + ");
            deptReport.Append("M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_CORP + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_PSN + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_OTHER) AS SUM_DUE, ");

            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_TONGCHOU_CORP + M_DEPTMONTHACCOUNT_SX.YANGLAO_HUAZHUAN_CORP + M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_PSN + ");
            deptReport.Append("M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_OTHER) AS YANGLAO_DUE, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_CORP + M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_PSN + M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_OTHER) AS SHIYE_DUE, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_CORP + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_PSN + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_OTHER) AS GONGSHANG_DUE, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_CORP + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_PSN + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_OTHER) AS SHENYU_DUE, ");

            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_TONGCHOU_CORP + M_DEPTMONTHACCOUNT_SX.YANGLAO_HUAZHUAN_CORP + ");
            deptReport.Append("M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_CORP + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_CORP + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_CORP) AS SUM_DUE_CORP, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_TONGCHOU_CORP + M_DEPTMONTHACCOUNT_SX.YANGLAO_HUAZHUAN_CORP) AS YANGLAO_DUE_CORP, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_CORP) AS SHIYE_DUE_CORP, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_CORP) AS GONGSHANG_DUE_CORP, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_CORP) AS SHENYU_DUE_CORP, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_TONGCHOU_CORP) AS YANGLAO_TONGCHOU_CORP, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_HUAZHUAN_CORP) AS YANGLAO_HUAZHUAN_CORP, ");

            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_PSN + M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_PSN + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_PSN + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_PSN) AS SUM_DUE_PSN, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_PSN) AS YANGLAO_DUE_PSN, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_PSN) AS SHIYE_DUE_PSN, ");

            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_OTHER + M_DEPTMONTHACCOUNT_SX.SHIYE_DUE_OTHER + M_DEPTMONTHACCOUNT_SX.GONGSHANG_DUE_OTHER + M_DEPTMONTHACCOUNT_SX.SHENYU_DUE_OTHER) AS SUM_DUE_OTHER, ");
            deptReport.Append("SUM(M_DEPTMONTHACCOUNT_SX.YANGLAO_DUE_OTHER) AS YANGLAO_DUE_OTHER ");

            deptReport.Append("FROM M_DEPTMONTHACCOUNT_SX, M_DEPARTMENT, M_CORPORATION_COMMON ");
            deptReport.Append("WHERE M_DEPTMONTHACCOUNT_SX.CORPSN = M_CORPORATION_COMMON.CORPSN ");
            // A second inner join attaches the department name, so account rows without a matching
            // department are left out.
            deptReport.Append("AND M_DEPTMONTHACCOUNT_SX.DEPT_ID = M_DEPARTMENT.ID ");
            deptReport.Append("AND (M_CORPORATION_COMMON.CORPSN = ").Append(SqlNumber(corpSN)).Append(" OR M_CORPORATION_COMMON.FEECORP = ").Append(SqlNumber(corpSN)).Append(") ");
            deptReport.Append("AND M_CORPORATION_COMMON.ORGCODE LIKE '%").Append(SqlText(orgCode)).Append("%' ");
            deptReport.Append("AND M_DEPTMONTHACCOUNT_SX.REPORTMONTH = ").Append(SqlNumber(reportMonth)).Append(" ");
            // Departments whose four totals add up to zero are dropped. The corporation-level
            // query has no such filter, so a corporation row can appear even when all of its
            // department rows are filtered out.
            deptReport.Append("AND (M_DEPTMONTHACCOUNT_SX.TOTAL_YANGLAO + M_DEPTMONTHACCOUNT_SX.TOTAL_SHIYE + M_DEPTMONTHACCOUNT_SX.TOTAL_GONGSHNAG + M_DEPTMONTHACCOUNT_SX.TOTAL_SHENYU) <> 0 ");
            // Grouping is done by department name rather than by department ID, so two departments
            // with the same name in one corporation are merged into a single row.
            deptReport.Append("GROUP BY M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.ORGCODE, M_CORPORATION_COMMON.NAME, M_DEPARTMENT.NAME, M_DEPTMONTHACCOUNT_SX.REPORTMONTH ");



            // The string comparison is case-sensitive. A null type throws NullReferenceException,
            // and any unrecognised value leaves returnSql empty, so empty text is what gets passed
            // to GetDataSet.
            if (type.Equals("corporation"))//企业报表
            {
                // This assigns the builder reference itself, so the empty builder created earlier
                // is simply dropped.
                returnSql = corpReport;
            }
            else if (type.Equals("department"))//部门报表
            {
                returnSql = deptReport;
            }
            else if (type.Equals("all"))
            {
                // UNION removes rows that are identical in every column across the two queries.
                // ORDER BY SSN places each corporation's summary row next to its department rows.
                returnSql.Append("(").Append(corpReport).Append(") UNION (").Append(deptReport).Append(") ORDER BY SSN");
            }

            return db.GetDataSet(returnSql.ToString());
        }

        /// <summary>
        /// 查询个人缴费基数月报
        /// </summary>
        /// <returns>个人缴费基数月报Dataset</returns>
        public DataSet GetPersonFeeSXMonth(string reportMonth, string corpSN, string orgCode)
        {
            StringBuilder returnSql = new StringBuilder();

            // Returns one row per personal monthly account record, without any aggregation.
            returnSql.Append("SELECT B.NAME AS PSN_NAME, B.IDCARD, D.SSN, D.NAME AS CORP_NAME, A.REPORTMONTH, F.NAME AS FEEPSNTYPE, E.NAME AS FEEKIND, ");
            returnSql.Append("A.FEEBASE_YANGLAO, A.FEEBASE_SHIYE, A.FEEBASE_GONGSHANG, A.FEEBASE_SHENYU AS FEEBASE_SHENGYU, ");
            // SUM_DUE adds the corporation and personal amounts of the four insurances for one
            // record. No other-party amounts are selected in this query.
            returnSql.Append("(A.YANGLAO_CORP + A.YANGLAO_PSN + A.SHIYE_CORP + A.SHIYE_PSN + A.GONGSHNAG_CORP + A.GONGSHANG_PSN + A.SHENGYU_CORP + A.SHENGYU_PSN) AS SUM_DUE, ");
            returnSql.Append("A.YANGLAO_CORP, A.YANGLAO_PSN, A.SHIYE_CORP, A.SHIYE_PSN, A.GONGSHNAG_CORP, A.GONGSHANG_PSN, A.SHENGYU_CORP, A.SHENGYU_PSN ");
            returnSql.Append("FROM M_PSNMONTHACCOUNT_SX A, M_PERSON_COMMON B, M_DEPARTMENT C, M_CORPORATION_COMMON D, D_FEEKIND E, D_FEEPSNTYPE F ");

            returnSql.Append(" WHERE A.PSNSN = B.PSNSN ");
            returnSql.Append(" AND A.DEPT_ID = C.ID ");
            // The corporation is reached through the department's CORP_BELONG, so the corporation
            // filters below apply to the department the person's account row belongs to.
            returnSql.Append(" AND C.CORP_BELONG = D.CORPSN ");
            // As in the report above, the match covers corpSN itself and any corporation whose
            // FEECORP is corpSN.
            returnSql.Append(" AND (D.FEECORP = ").Append(SqlNumber(corpSN)).Append("OR D.CORPSN = ").Append(SqlNumber(corpSN)).Append(") ");
            returnSql.Append(" AND D.ORGCODE LIKE '%").Append(SqlText(orgCode)).Append("%' ");
            // These two joins are inner joins to the code tables, so a record whose FEEKIND or
            // FEEPSNTYPE has no matching code is not returned.
            returnSql.Append(" AND A.FEEKIND = E.CODE  ");
            returnSql.Append(" AND A.FEEPSNTYPE = F.CODE ");
            // The query has no ORDER BY, so the order of the returned rows is up to the database.
            returnSql.Append(" AND A.REPORTMONTH = ").Append(SqlNumber(reportMonth));

            return db.GetDataSet(returnSql.ToString());
        }

        /// <summary>
        /// 字符串条件:转义单引号后拼入SQL
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside its SQL string literal. For
            // example, a'b becomes a''b. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
