/*
 * Looks up a person's basic and medical-insurance data by ID card number and checks whether a
 * charge number is already used, building SQL text by hand and running it through one shared
 * Database instance. GetPersonByIdCard builds a base query, adds filters chosen by corpSN and
 * appInfo, and may UNION in further selects before returning everything as one DataSet. Every
 * value supplied by a caller passes through EscapeSqlLiteral before it is placed inside a quoted
 * SQL literal.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SysUtil;



namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    public partial class VALLENORExchangeService : MarshalByRefObject, IGSSYExchangeService
    {
        /// <summary>
        /// Shared by both query methods. This instance initializer reads the static
        /// ConnectionString, which is already set because static initializers run before any
        /// instance is created.
        /// </summary>
        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);

        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();

        #region IGSSYExchangeService 成员
        

        /// <summary>
        /// 根据身份证号获取个人信息
        /// </summary>
        /// <param name="sIdCardN0_18">身份证号</param>
        /// <returns>个人基本信息DataSet</returns>
        public DataSet GetPersonByIdCard(string sIdCardN0_18, string corpSN, string appInfo)
        {
            // The query text is built in steps: the base select, then its filters, then optional
            // UNION branches, each with its own filters.
            StringBuilder strSql = new StringBuilder();
            // Every join is a LEFT JOIN, so a person with no medical, hospital or department row
            // is still returned, with nulls in those columns. The corporation is reached only
            // through the department's CORP_BELONG.
            strSql.Append(@"
SELECT 
    M_Person_Common.PSNSN, 
    M_Person_Common.IDCARD, 
    M_Person_Common.NAME AS PSN_NAME, 
    D_SEX.NAME AS SEX,
    M_Person_Common.FEEPSNTYPE, 
    M_PERSON_MEDICAL.MEDPSNTYPE, 
    D_MEDPSNTYPE.NAME AS MEDPSNTYPE_NAME,
    M_CORPORATION_Common.CORPSN, 
    M_CORPORATION_Common.SSN, 
    M_CORPORATION_Common.NAME AS CORP_NAME, 
    M_Person_Common.STATUS,
    M_PSNAPPOINTEDHOSPITAL.HOSP_1 , 
    M_PSNAPPOINTEDHOSPITAL.HOSP_2, 
    M_PSNAPPOINTEDHOSPITAL.HOSP_3,
    M_PSNAPPOINTEDHOSPITAL.HOSP_4,
    M_PSNAPPOINTEDHOSPITAL.HOSP_5
FROM M_Person_Common 
	LEFT JOIN M_PERSON_MEDICAL
		ON M_PERSON_MEDICAL.PSNSN = M_Person_Common.PSNSN
	LEFT JOIN D_SEX ON 
		M_Person_Common.SEX = D_SEX.CODE
    LEFT JOIN D_MEDPSNTYPE 
        ON M_PERSON_MEDICAL.MEDPSNTYPE = D_MEDPSNTYPE.CODE
    LEFT JOIN D_FEEPSNTYPE
        ON M_Person_Common.FEEPSNTYPE =D_FEEPSNTYPE.CODE 
    LEFT JOIN M_PSNAPPOINTEDHOSPITAL 
        ON M_Person_Common.PSNSN = M_PSNAPPOINTEDHOSPITAL.PSNSN
    LEFT JOIN M_DEPARTMENT 
        ON M_Person_Common.DEPT_ID = M_DEPARTMENT.ID
    LEFT JOIN M_Corporation_Common 
        ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_Common.CORPSN
            ");
            // UPPER on both sides makes the match case-insensitive, so an ID ending in 'x' finds
            // one stored with 'X'. A null ID is formatted as an empty literal.
            strSql.Append(string.Format(" WHERE UPPER(M_PERSON_COMMON.IDCARD) = UPPER('{0}')", EscapeSqlLiteral(sIdCardN0_18)));
            // An empty corpSN or "-1" means no corporation filter.
            if (!string.IsNullOrEmpty(corpSN) && corpSN != "-1")
            {
                strSql.Append(string.Format(" AND M_CORPORATION_COMMON.CORPSN = '{0}'", EscapeSqlLiteral(corpSN)));
            }
            // The appInfo check ignores case. "PTDW" excludes CORPTYPE 81 to 84, "ZJRC" keeps 82
            // and 83, and any other non-empty value, including "JD", keeps 81 and 84. Null or
            // empty adds no CORPTYPE filter.
            if (!string.IsNullOrEmpty(appInfo))
            {
                if (appInfo.ToUpper().Equals("PTDW"))
                {
                    strSql.AppendLine(" AND CORPTYPE NOT IN('81', '82', '83','84') ");
                }
                else if (appInfo.ToUpper().Equals("ZJRC"))
                {
                    strSql.AppendLine(" AND (CORPTYPE = '82' OR CORPTYPE = '83')");
                }
                else
                {
                    strSql.AppendLine(" AND CORPTYPE IN( '81','84') ");
                }
            }

            // Only "JD", in any case, adds the M_PSN_RED_LIST branch.
            if (appInfo != null && appInfo.ToUpper() == "JD")
            {
                //街道查询，码表中的信息
                strSql.AppendLine(" UNION ");
                // UNION matches columns by position, so this select must list the same 16 columns
                // in the same order as the base select, and the result keeps the base select's
                // column names. The sex column is derived from whether the 17th character of
                // IDCARD is even. The constants '12' and '21' fill FEEPSNTYPE and MEDPSNTYPE, and
                // '21' is also joined to get MEDPSNTYPE_NAME.
                strSql.AppendLine(@"
SELECT 
    M_PSN_RED_LIST.PSNSN, 
    M_PSN_RED_LIST.IDCARD, 
    M_PSN_RED_LIST.NAME AS PSN_NAME, 
    CASE WHEN SUBSTRING(M_PSN_RED_LIST.IDCARD,17,1) % 2 = 0 THEN '女' ELSE '男' END,
    '12', 
    '21', 
    D_MEDPSNTYPE.NAME AS MEDPSNTYPE_NAME,
    M_CORPORATION_Common.CORPSN, 
    --M_CORPORATION_Common.SSN, 
    --M_CORPORATION_Common.NAME AS CORP_NAME, 
    M_PSN_RED_LIST.SSN,
    M_PSN_RED_LIST.CORP_NAME,
    M_PSN_RED_LIST.STATUS,
    M_PSN_RED_LIST.HOSP_1 , 
    M_PSN_RED_LIST.HOSP_2, 
    M_PSN_RED_LIST.HOSP_3,
    M_PSN_RED_LIST.HOSP_4,
    M_PSN_RED_LIST.HOSP_5
FROM M_PSN_RED_LIST 
    LEFT JOIN D_MEDPSNTYPE 
        ON '21' = D_MEDPSNTYPE.CODE
    LEFT JOIN D_FEEPSNTYPE
        ON '12' = D_FEEPSNTYPE.CODE 
    LEFT JOIN M_CORPORATION_COMMON 
        ON M_PSN_RED_LIST.CORPSN = M_CORPORATION_Common.CORPSN
");
                strSql.Append(string.Format(" WHERE UPPER(M_PSN_RED_LIST.IDCARD) = UPPER('{0}')", EscapeSqlLiteral(sIdCardN0_18)));
                if (!string.IsNullOrEmpty(corpSN) && corpSN != "-1")
                {
                    strSql.Append(string.Format(" AND M_PSN_RED_LIST.CORPSN = '{0}'", EscapeSqlLiteral(corpSN)));
                }
                // In this branch appInfo is always "JD", so the filter added is CORPTYPE IN
                // ('81','84').
                if (!string.IsNullOrEmpty(appInfo))
                {
                    if (appInfo.ToUpper().Equals("PTDW"))
                    {
                        strSql.AppendLine(" AND CORPTYPE NOT IN('81', '82', '83','84') ");
                    }
                    else if (appInfo.ToUpper().Equals("ZJRC"))
                    {
                        strSql.AppendLine(" AND (CORPTYPE = '82' OR CORPTYPE = '83')");
                    }
                    else
                    {
                        strSql.AppendLine(" AND CORPTYPE IN( '81','84') ");
                    }
                }
            }

            // This branch is added for every appInfo except "ZJRC", including null. For example,
            // null gives base plus this branch, "ZJRC" gives the base only, and "JD" gives all
            // three selects.
            if (appInfo == null || appInfo.ToUpper() != "ZJRC")
            {
                //外街查询，码表中的信息
                strSql.AppendLine(" UNION ");
                // Columns with no source in M_PSN_NOTINSTREET are filled with null to keep the
                // 16-column shape the UNION needs.
                strSql.AppendLine(@"
                                SELECT 
                                    M_PSN_NOTINSTREET.PSNSN, 
                                    M_PSN_NOTINSTREET.IDCARD, 
                                    M_PSN_NOTINSTREET.NAME AS PSN_NAME, 
                                    D_SEX.NAME AS SEX,
                                    null as FEEPSNTYPE, 
                                    null as MEDPSNTYPE, 
                                    null AS MEDPSNTYPE_NAME,
                                    M_CORPORATION_Common.CORPSN, 
                                    M_CORPORATION_Common.SSN, 
                                    M_CORPORATION_Common.NAME AS CORP_NAME, 
                                    null as STATUS,
                                    null as HOSP_1 , 
                                    null as HOSP_2, 
                                    null as HOSP_3,
                                    null as HOSP_4,
                                    null as HOSP_5
                                FROM M_PSN_NOTINSTREET 
	                                LEFT JOIN D_SEX ON 
		                                M_PSN_NOTINSTREET.SEX = D_SEX.CODE
                                    LEFT JOIN M_Corporation_Common 
                                        ON M_PSN_NOTINSTREET.DECLARE_CORP = M_CORPORATION_Common.CORPSN
                ");
                strSql.Append(string.Format(" WHERE UPPER(M_PSN_NOTINSTREET.IDCARD) = UPPER('{0}')", EscapeSqlLiteral(sIdCardN0_18)));
                if (!string.IsNullOrEmpty(corpSN) && corpSN != "-1")
                {
                    // Here the corporation is matched against DECLARE_CORP, the same column this
                    // branch joins on.
                    strSql.Append(string.Format(" AND M_PSN_NOTINSTREET.DECLARE_CORP = '{0}'", EscapeSqlLiteral(corpSN)));
                }
                if (!string.IsNullOrEmpty(appInfo))
                {
                    if (appInfo.ToUpper().Equals("PTDW"))
                    {
                        strSql.AppendLine(" AND CORPTYPE NOT IN('81', '82', '83','84') ");
                    }
                    else if (appInfo.ToUpper().Equals("ZJRC"))
                    {
                        strSql.AppendLine(" AND (CORPTYPE = '82' OR CORPTYPE = '83')");
                    }
                    else
                    {
                        strSql.AppendLine(" AND CORPTYPE IN( '81','84') ");
                    }
                }
            }

            // UNION also removes rows that are identical across the branches.
            return db.GetDataSet(strSql.ToString());
        }

        /// <summary>
        /// 判断单据号是否存在
        /// </summary>
        /// <param name="danjuhao">单据号</param>
        /// <param name="currentRowSN">当前记录的SN</param>
        /// <returns>单据号是否存在</returns>
        public bool IsDanJuHaoExists(string danjuhao, string currentRowSN)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the exchange records that carry this charge number.
            strSql.AppendFormat("SELECT COUNT(*) FROM M_VALLENOR_EXCHANGE_RECORD WHERE CHARGE_NO = '{0}' ", EscapeSqlLiteral(danjuhao));

            // Excluding the current row's SN stops a record being edited from counting itself as a
            // duplicate. Leaving it empty checks all rows.
            if (!string.IsNullOrEmpty(currentRowSN))
            {
                strSql.AppendFormat(" AND SN <> '{0}' ", EscapeSqlLiteral(currentRowSN));
            }

            // Any count above zero means the number is already taken.
            return Convert.ToInt32(db.ExecuteScalar(strSql.ToString())) > 0 ? true : false;
        }

        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value stays inside its literal, e.g. O'Neil becomes
            // O''Neil. Null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
