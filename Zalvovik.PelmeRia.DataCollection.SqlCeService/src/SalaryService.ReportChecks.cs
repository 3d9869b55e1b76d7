/*
 * Runs private pre-report checks for the salary service. Each check takes a corporation key and a
 * year or month, builds SQL by concatenating those values, runs it through db.GetDataSet and
 * returns false at the first row missing required data. IsDigits guards every check before any SQL
 * is built, so only digit strings are concatenated into the query text. The checks cover
 * contribution bases for insured staff, four kinds of rates per fee person type, and work-injury
 * rates for corporations that have work-injury insured staff.
 */
using System;
using System.Text;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common;
namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    public partial class SalaryService:MarshalByRefObject,ISalaryService
    {
        /// <summary>
        /// Set once, when the type is initialized, from the config reader's result, and shared by
        /// every instance because it is static.
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();



        /// <summary>
        /// 判断值是否只含数字
        /// </summary>
        private static bool IsDigits(string value)
        {
            // A null or empty value returns false, so an empty key or month makes every check
            // below fail.
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            foreach (char c in value)
            {
                // Only ASCII '0' to '9' pass: "2023" is true, while "-5", " 12" and "12.0" are
                // false.
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断企业下的参保工作人员是否归集工资
        /// </summary>
        /// <param name="corpSN">主键</param>
        /// <param name="salaryYear">年度</param>
        private Boolean AllPsnHaveSalary(string corpSN, string salaryYear)
        {
            // Bad input gives the same false as a person lacking a salary base, so callers cannot
            // tell the two apart.
            if (!IsDigits(corpSN) || !IsDigits(salaryYear))
            {
                return false;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT DISTINCT M_PERSON_COMMON.PSNSN,FEEBASE_YANGLAO,FEEBASE_SHIYE,FEEBASE_GONGSHANG,FEEBASE_SHENGYU ");
            strSql.Append("FROM M_PERSON_COMMON ");
            // The year test sits in the join rather than in WHERE, so a person with no salary row
            // for that year is still returned, with null bases that the loop below rejects.
            strSql.Append("LEFT JOIN M_PSNSALARY ON M_PERSON_COMMON.PSNSN = M_PSNSALARY.PSNSN AND M_PSNSALARY.YEAR = " + salaryYear + " ");
            strSql.Append("LEFT JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
            strSql.Append("LEFT JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ");
            strSql.Append("LEFT JOIN M_PSNSSINFO ON M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN ");

            // A corporation matches either as itself or as the fee corporation of another one, so
            // staff of dependent corporations are checked too.
            strSql.Append(" WHERE (M_CORPORATION_COMMON.CORPSN = " + corpSN + " OR M_CORPORATION_COMMON.FEECORP = " + corpSN + ") ");
            strSql.Append(" AND M_PERSON_COMMON.FEEPSNTYPE NOT IN('12','13','20','35','36')");
            // Only rows with PSNSSSTATE 1 under SSTYPE 10, 30, 40 or 50 count; DISTINCT keeps a
            // person once when several qualifying rows carry the same bases.
            strSql.Append(" AND ((M_PSNSSINFO.SSTYPE = 10 AND PSNSSSTATE = 1) ");
            strSql.Append(" OR (M_PSNSSINFO.SSTYPE = 30 AND PSNSSSTATE = 1) ");
            strSql.Append(" OR (M_PSNSSINFO.SSTYPE = 40 AND PSNSSSTATE = 1) ");
            strSql.Append(" OR (M_PSNSSINFO.SSTYPE = 50 AND PSNSSSTATE = 1)) ");

            DataSet ds = db.GetDataSet(strSql.ToString());

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // DBNull.ToString() yields an empty string, so a null base from the left join
                // fails here exactly as a blank one does.
                if (string.IsNullOrEmpty(ds.Tables[0].Rows[i]["FEEBASE_YANGLAO"].ToString()) ||
                    string.IsNullOrEmpty(ds.Tables[0].Rows[i]["FEEBASE_SHIYE"].ToString()) ||
                    string.IsNullOrEmpty(ds.Tables[0].Rows[i]["FEEBASE_GONGSHANG"].ToString()) ||
                    string.IsNullOrEmpty(ds.Tables[0].Rows[i]["FEEBASE_SHENGYU"].ToString()))
                {
                    return false;
                }
            }

            // With no qualifying staff the loop does not run and the check passes.
            return true;
        }
        /// <summary>
        /// 判断每个人员类型是否都有费率
        /// </summary>
        /// <param name="corpSN">主键</param>
        /// <param name="reportMonth">年月</param>
        private bool AllFeePsnTypeHaveRate(string corpSN, string reportMonth)
        {
            if (!IsDigits(corpSN) || !IsDigits(reportMonth))
            {
                return false;
            }

            StringBuilder strSql = new StringBuilder();

            #region  养老
            // For each fee person type in the corporation, the mapping table gives a parameter
            // type, whose rate row with the latest STARTMONTH not after reportMonth is joined.
            // With rows starting 202301 and 202307 and reportMonth 202305, the 202301 row is used.
            strSql.Append("SELECT M_PERSON_COMMON.FEEPSNTYPE,RATEOFCORP,RATEOFPSN ");
            strSql.Append(" FROM M_PERSON_COMMON ");
            strSql.Append(" INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID ");
            strSql.Append(" INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ");
            strSql.Append(" LEFT JOIN R_FEEPSNTYPE_PARA_YANGLAO ON R_FEEPSNTYPE_PARA_YANGLAO.FEEPSNTYPE = M_PERSON_COMMON.FEEPSNTYPE ");
            // The month test is inside the LEFT JOIN, so a type with no rate keeps its row with
            // null rates, which the loop then rejects.
            strSql.Append(" LEFT JOIN P_BASELEVRATE ON R_FEEPSNTYPE_PARA_YANGLAO.PARAFEEPSNTYPE = P_BASELEVRATE.FEEPSNTYPE  ");
            strSql.Append(" AND P_BASELEVRATE.STARTMONTH IN( ");
            strSql.Append(" SELECT MAX(T1.STARTMONTH) FROM P_BASELEVRATE AS T1 WHERE T1.STARTMONTH <=" + reportMonth);
            strSql.Append(" AND T1.FEEPSNTYPE = R_FEEPSNTYPE_PARA_YANGLAO.PARAFEEPSNTYPE ) ");
            strSql.Append(" WHERE (M_CORPORATION_COMMON.CORPSN = " + corpSN + " OR M_CORPORATION_COMMON.FEECORP = " + corpSN + ") ");
            // Grouping collapses many people of one type into one row per type and rate pair.
            strSql.Append(" GROUP BY M_PERSON_COMMON.FEEPSNTYPE,RATEOFCORP,RATEOFPSN");

            DataSet ds = db.GetDataSet(strSql.ToString());
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (string.IsNullOrEmpty(ds.Tables[0].Rows[i]["RATEOFCORP"].ToString()) ||
                    string.IsNullOrEmpty(ds.Tables[0].Rows[i]["RATEOFPSN"].ToString()))
                {
                    return false;
                }
            }
            #endregion
            #region  失业
            // The builder is cleared and reused. Unemployment and maternity below follow the same
            // query shape as pension and return at the first failure, so later queries are not
            // run.
            strSql.Remove(0, strSql.Length);
            strSql.Append("SELECT M_PERSON_COMMON.FEEPSNTYPE,RATEOFCORP,RATEOFPSN ");
            strSql.Append(" FROM M_PERSON_COMMON ");
            strSql.Append(" INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID ");
            strSql.Append(" INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ");
            strSql.Append(" LEFT JOIN R_FEEPSNTYPE_PARA_SHIYE ON R_FEEPSNTYPE_PARA_SHIYE.FEEPSNTYPE = M_PERSON_COMMON.FEEPSNTYPE ");
            strSql.Append(" LEFT JOIN P_UNEMPLOYMENTRATE ON R_FEEPSNTYPE_PARA_SHIYE.PARAFEEPSNTYPE = P_UNEMPLOYMENTRATE.FEEPSNTYPE ");
            strSql.Append(" AND P_UNEMPLOYMENTRATE.STARTMONTH IN( ");
            strSql.Append(" SELECT MAX(T1.STARTMONTH) FROM P_UNEMPLOYMENTRATE AS T1 WHERE T1.STARTMONTH <=" + reportMonth);
            strSql.Append(" AND T1.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHIYE.PARAFEEPSNTYPE ) ");
            strSql.Append(" WHERE (M_CORPORATION_COMMON.CORPSN = " + corpSN + " OR M_CORPORATION_COMMON.FEECORP = " + corpSN + ") ");
            strSql.Append(" GROUP BY M_PERSON_COMMON.FEEPSNTYPE,RATEOFCORP,RATEOFPSN");
            ds = db.GetDataSet(strSql.ToString());
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (string.IsNullOrEmpty(ds.Tables[0].Rows[i]["RATEOFCORP"].ToString()) ||
                  string.IsNullOrEmpty(ds.Tables[0].Rows[i]["RATEOFPSN"].ToString()))
                {
                    return false;
                }
            }
            #endregion
            #region  生育
            strSql.Remove(0, strSql.Length);
            strSql.Append("SELECT M_PERSON_COMMON.FEEPSNTYPE,RATEOFCORP,RATEOFPSN ");
            strSql.Append(" FROM M_PERSON_COMMON ");
            strSql.Append(" INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID ");
            strSql.Append(" INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ");
            strSql.Append(" LEFT JOIN R_FEEPSNTYPE_PARA_SHENGYU ON R_FEEPSNTYPE_PARA_SHENGYU.FEEPSNTYPE = M_PERSON_COMMON.FEEPSNTYPE ");
            strSql.Append(" LEFT JOIN P_SHENGYURATE ON R_FEEPSNTYPE_PARA_SHENGYU.PARAFEEPSNTYPE = P_SHENGYURATE.FEEPSNTYPE ");
            strSql.Append(" AND P_SHENGYURATE.STARTMONTH IN( ");
            strSql.Append(" SELECT MAX(T1.STARTMONTH) FROM P_SHENGYURATE AS T1 WHERE T1.STARTMONTH <=" + reportMonth);
            strSql.Append(" AND T1.FEEPSNTYPE = R_FEEPSNTYPE_PARA_SHENGYU.PARAFEEPSNTYPE ) ");
            strSql.Append(" WHERE (M_CORPORATION_COMMON.CORPSN = " + corpSN + " OR M_CORPORATION_COMMON.FEECORP = " + corpSN + ") ");
            strSql.Append(" GROUP BY M_PERSON_COMMON.FEEPSNTYPE,RATEOFCORP,RATEOFPSN");
            ds = db.GetDataSet(strSql.ToString());
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (string.IsNullOrEmpty(ds.Tables[0].Rows[i]["RATEOFCORP"].ToString()) ||
                   string.IsNullOrEmpty(ds.Tables[0].Rows[i]["RATEOFPSN"].ToString()))
                {
                    return false;
                }
            }
            #endregion
            #region 工伤
            // Work-injury rates are also keyed by the corporation. Here the month test is in WHERE
            // rather than in the join, so a person with no matching rate row has a null STARTMONTH
            // and is filtered out. Only rows that found a rate month are checked for an empty
            // FLOATRATE or RATEOFPSN.
            strSql.Remove(0, strSql.Length);
            strSql.Append("SELECT M_PERSON_COMMON.FEEPSNTYPE,FLOATRATE,RATEOFPSN ");
            strSql.Append(" FROM M_PERSON_COMMON ");
            strSql.Append(" INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID ");
            strSql.Append(" INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ");
            strSql.Append(" LEFT JOIN R_FEEPSNTYPE_PARA_GONGSHANG ON R_FEEPSNTYPE_PARA_GONGSHANG.FEEPSNTYPE = M_PERSON_COMMON.FEEPSNTYPE ");
            strSql.Append(" LEFT JOIN P_GONGSHANGRATE ON R_FEEPSNTYPE_PARA_GONGSHANG.PARAFEEPSNTYPE = P_GONGSHANGRATE.FEEPSNTYPE AND M_CORPORATION_COMMON.CORPSN = P_GONGSHANGRATE.CORPSN ");
            strSql.Append(" WHERE STARTMONTH IN( ");
            strSql.Append(" SELECT MAX(T1.STARTMONTH) FROM P_GONGSHANGRATE AS T1 WHERE T1.STARTMONTH <=" + reportMonth);
            strSql.Append(" AND T1.FEEPSNTYPE = R_FEEPSNTYPE_PARA_GONGSHANG.PARAFEEPSNTYPE AND T1.CORPSN = M_CORPORATION_COMMON.CORPSN ) ");
            strSql.Append(" AND (M_CORPORATION_COMMON.CORPSN = " + corpSN + " OR M_CORPORATION_COMMON.FEECORP = " + corpSN + ") ");
            strSql.Append(" GROUP BY M_PERSON_COMMON.FEEPSNTYPE,FLOATRATE,RATEOFPSN");
            ds = db.GetDataSet(strSql.ToString());
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (string.IsNullOrEmpty(ds.Tables[0].Rows[i]["FLOATRATE"].ToString()) ||
                   string.IsNullOrEmpty(ds.Tables[0].Rows[i]["RATEOFPSN"].ToString()))
                {
                    return false;
                }
            }
            #endregion
            // Reached only when all four rate queries found no empty rate.
            return true;
        }
        /// <summary>
        /// 判读企业是否配置了工伤的行业类型
        /// </summary>
        /// <param name="corpSN">主键</param>
        /// <returns></returns>
        private bool JudgeCorpGongshangRate(string corpSN,string reportMonth)
        {
            if (!IsDigits(corpSN) || !IsDigits(reportMonth))
            {
                return false;
            }

            StringBuilder strGongshang = new StringBuilder();
            // The implicit join returns one row for the corporation and each fee-dependent
            // corporation that also has a row in M_CORPORATION_SIXIAN. Corporations without such a
            // row are not examined.
            strGongshang.Append("SELECT M_CORPORATION_COMMON.CORPSN,TRADERATE FROM M_CORPORATION_COMMON, M_CORPORATION_SIXIAN ");
            strGongshang.Append(" WHERE (M_CORPORATION_COMMON.CORPSN = " + corpSN + " OR FEECORP = " + corpSN + ") ");
            strGongshang.Append(" AND M_CORPORATION_COMMON.CORPSN = M_CORPORATION_SIXIAN.CORPSN ");

            DataSet dsGongshang = db.GetDataSet(strGongshang.ToString());
            // Starts true, so when no corporation rows come back the check passes.
            bool isConfigFloatRate = true;
            for (int i = 0; i < dsGongshang.Tables[0].Rows.Count; i++)
            {
                //行业类型工伤费率为空
                if (string.IsNullOrEmpty(dsGongshang.Tables[0].Rows[i]["TRADERATE"].ToString()))
                {
                    // The floating rate is only looked up when the trade rate is empty; a
                    // non-empty trade rate is enough on its own.
                    strGongshang.Remove(0, strGongshang.Length);
                    strGongshang.Append("SELECT FLOATRATE FROM P_GONGSHANGRATE WHERE CORPSN = " + dsGongshang.Tables[0].Rows[i]["CORPSN"].ToString());
                    strGongshang.Append(" AND P_GONGSHANGRATE.STARTMONTH IN (");
                    // The subquery is correlated by corporation only, so it picks that
                    // corporation's latest month up to reportMonth across all fee types, and only
                    // the first returned row is examined below.
                    strGongshang.Append("SELECT MAX(T4.STARTMONTH) FROM P_GONGSHANGRATE AS T4 WHERE T4.STARTMONTH <=" + reportMonth + " AND T4.CORPSN = P_GONGSHANGRATE.CORPSN) ");
                    DataSet dsCorpFloatrate = db.GetDataSet(strGongshang.ToString());
                    //企业浮动工伤费率为空
                    if (dsCorpFloatrate.Tables[0].Rows.Count == 0 || string.IsNullOrEmpty(dsCorpFloatrate.Tables[0].Rows[0]["FLOATRATE"].ToString()))
                    {
                        // With neither rate set, a missing rate matters only if the corporation
                        // has staff with SSTYPE 40 and PSNSSSTATE 1. COUNT(*) always returns one
                        // row, so reading Rows[0] is valid.
                        strGongshang.Remove(0, strGongshang.Length);
                        strGongshang.Append("SELECT COUNT(*) AS PSNCOUNT FROM M_PERSON_COMMON,M_DEPARTMENT,M_CORPORATION_COMMON,M_PSNSSINFO ");
                        strGongshang.Append("WHERE M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
                        strGongshang.Append("AND M_CORPORATION_COMMON.CORPSN = M_DEPARTMENT.CORP_BELONG ");
                        strGongshang.Append("AND M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN ");
                        strGongshang.Append("AND M_PSNSSINFO.SSTYPE = '40' ");
                        strGongshang.Append("AND M_PSNSSINFO.PSNSSSTATE = '1' ");
                        strGongshang.Append("AND M_CORPORATION_COMMON.CORPSN = " + dsGongshang.Tables[0].Rows[i]["CORPSN"].ToString());
                        DataSet dsGSPsnCount = db.GetDataSet(strGongshang.ToString());
                        // Any non-zero count fails the check and stops the loop. A corporation
                        // with no such staff passes even without rates.
                        if (!dsGSPsnCount.Tables[0].Rows[0]["PSNCOUNT"].ToString().Equals("0"))
                        {
                            isConfigFloatRate = false;
                            break;
                        }

                    }
                }
            }

            // True unless some corporation lacking both rates has qualifying work-injury staff, or
            // the input failed the digit check.
            return isConfigFloatRate;
        }
    }
}
