/*
 * Builds read-only SQL over exchange records for personal accounts: one method returns a distinct
 * list of people, the other returns one person's detail rows. Both methods build the statement as
 * text in a StringBuilder. They append an AND clause only for each filter argument that is
 * non-empty, then pass the finished text to db.ExecuteDataSet. Every caller value goes through
 * ToSqlText when it sits inside quotes, or through ToSqlNumber when it sits bare, so those two
 * helpers are the only way literal text enters the SQL. The list query can append up to two UNION
 * branches whose columns line up with the first SELECT.
 */
using System;
using System.Globalization;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;

using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    /// <summary>
    /// 生各类业务处理类
    /// </summary>
    public partial class VALLENORExchangeService : MarshalByRefObject, Zalvovik.PelmeRia.DataCollection.ISGBXService.IGSSYExchangeService
    {
        /// <summary>
        /// 根据条件查询个账交换记录
        /// </summary>
        /// <param name="IDCard">身份证号</param>
        /// <param name="personName">姓名</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="isGS">是否生各 1：是 0：否</param>
        /// <returns>个人标识，身份证，姓名，性别，单位名称</returns>
        /// <param name="appInfo">符合人员类型(生育PTDW,伤残PTDW,居低居中ZJRC,医疗JD)</param>
        public DataSet QueryChargeInputInfo(string IDCard, string personName, string corpSN, string feePsnType, string startDate, string endDate, string isGS, string appInfo)
        {
            // The statement has up to three branches: exchange records of ordinary persons, then
            // red-list persons when appInfo is JD, then not-in-street persons unless appInfo is
            // ZJRC. UNION drops rows that repeat across branches.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(@"
SELECT DISTINCT
	M_PERSON_COMMON.psnsn,
	M_PERSON_COMMON.IDCARD,
	M_PERSON_COMMON.NAME,
	D_SEX.NAME AS SEX,
    M_CORPORATION_COMMON.name as CorpName
FROM 
	M_VALLENOR_EXCHANGE_RECORD 
	INNER JOIN M_PERSON_COMMON 
		ON M_PERSON_COMMON.PSNSN = M_VALLENOR_EXCHANGE_RECORD.PSNSN
	INNER JOIN M_CORPORATION_COMMON
		ON M_CORPORATION_COMMON.CORPSN = M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP
    LEFT JOIN D_SEX
        ON M_PERSON_COMMON.SEX=D_SEX.CODE
WHERE 	M_CORPORATION_COMMON.STATUS = 1
");
            // appInfo is compared after ToUpper. PTDW excludes corporation types 81 to 84, ZJRC
            // keeps 82 and 83, and any other non-empty value, JD included, keeps 81 and 84. A null
            // or empty appInfo adds no type filter.
            if (!string.IsNullOrEmpty(appInfo))
            {
                if (appInfo.ToUpper().Equals("PTDW"))
                {
                    // 生育PTDW,伤残PTDW
                    sb.AppendLine(" AND M_CORPORATION_COMMON.CORPTYPE NOT IN ('81','82', '83','84') ");
                }
                else if (appInfo.ToUpper().Equals("ZJRC"))
                {
                    // 居低居中
                    sb.AppendLine(" AND (M_CORPORATION_COMMON.CORPTYPE = '82' OR M_CORPORATION_COMMON.CORPTYPE = '83')");
                }
                else
                {
                    // 医疗JD
                    sb.AppendLine(" AND M_CORPORATION_COMMON.CORPTYPE IN( '81','84') ");
                }
            }

            // Person filters use exact equality, so a partial ID card number or name matches
            // nothing.
            if (!string.IsNullOrEmpty(IDCard))
            {
                // ToSqlText doubles embedded single quotes so the value stays inside the quoted
                // literal.
                sb.AppendFormat(" AND M_PERSON_COMMON.IDCARD = '{0}'", ToSqlText(IDCard)).AppendLine();
            }
            if (!string.IsNullOrEmpty(personName))
            {
                sb.AppendFormat(" AND M_PERSON_COMMON.NAME = '{0}'", ToSqlText(personName)).AppendLine();
            }
            if (!string.IsNullOrEmpty(corpSN))
            {
                // The corporation number is inserted unquoted. A value that is not a plain number
                // becomes NULL, and a comparison with NULL matches no row, so a malformed corpSN
                // empties this branch.
                sb.AppendFormat(" AND M_CORPORATION_COMMON.CORPSN = {0}", ToSqlNumber(corpSN)).AppendLine();
            }
            if (!string.IsNullOrEmpty(feePsnType))
            {
                // Only "0" and "1" filter: "0" keeps fee person types 12 and 13, and "1" keeps
                // every other type. Any other value adds nothing.
                if (feePsnType == "0")
                {
                    sb.AppendLine(" AND  M_PERSON_COMMON.FEEPSNTYPE IN ('12','13')");
                }
                if (feePsnType == "1")
                {
                    sb.AppendLine(" AND  M_PERSON_COMMON.FEEPSNTYPE NOT IN ('12','13')");
                }
            }
            if (!string.IsNullOrEmpty(startDate))
            {
                // OPDATE is compared as a number. Six zeros are appended to the start and six
                // nines to the end, so a start S and an end E give the bounds S000000 and E999999.
                // A date containing separators fails ToSqlNumber, becomes NULL, and empties the
                // branch.
                sb.AppendFormat(" AND  M_VALLENOR_EXCHANGE_RECORD.OPDATE >= {0}", ToSqlNumber(startDate + "000000")).AppendLine();
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sb.AppendFormat(" AND M_VALLENOR_EXCHANGE_RECORD.OPDATE  <= {0}", ToSqlNumber(endDate + "999999")).AppendLine();
            }
            if (!string.IsNullOrEmpty(isGS))
            {
                sb.AppendFormat(" AND  M_VALLENOR_EXCHANGE_RECORD.ISGS = '{0}'", ToSqlText(isGS)).AppendLine();
            }
            // 针对 不符合生育和工伤  但是符合医疗 政策人员 暂时只查询红名单
            if ((appInfo ?? string.Empty).ToUpper().Equals("JD"))
            {
                // Red-list rows have no sex lookup, so SEX is null for them. The five columns keep
                // the count and order of the first SELECT, which UNION requires.
                sb.AppendLine(@"
UNION 

SELECT DISTINCT
	M_PSN_RED_LIST.psnsn,
	M_PSN_RED_LIST.IDCARD,
	M_PSN_RED_LIST.NAME,
	null AS SEX,
    M_CORPORATION_COMMON.name as CorpName
FROM 
	M_VALLENOR_EXCHANGE_RECORD 
	INNER JOIN M_PSN_RED_LIST
		ON M_PSN_RED_LIST.PSNSN = M_VALLENOR_EXCHANGE_RECORD.PSNSN
	INNER JOIN M_CORPORATION_COMMON
		ON M_CORPORATION_COMMON.CORPSN = M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP
WHERE 	M_CORPORATION_COMMON.STATUS = 1
");
                // Inside this branch appInfo is JD after ToUpper, so of the three cases only the
                // CORPTYPE IN ('81','84') clause is appended.
                if (!string.IsNullOrEmpty(appInfo))
                {
                    if (appInfo.ToUpper().Equals("PTDW"))
                    {
                        // 生育PTDW,伤残PTDW
                        sb.AppendLine(" AND M_CORPORATION_COMMON.CORPTYPE NOT IN ('81','82', '83','84') ");
                    }
                    else if (appInfo.ToUpper().Equals("ZJRC"))
                    {
                        // 居低居中
                        sb.AppendLine(" AND (M_CORPORATION_COMMON.CORPTYPE = '82' OR M_CORPORATION_COMMON.CORPTYPE = '83')");
                    }
                    else
                    {
                        // 医疗JD
                        sb.AppendLine(" AND M_CORPORATION_COMMON.CORPTYPE IN( '81','84') ");
                    }
                }

                if (!string.IsNullOrEmpty(IDCard))
                {
                    sb.AppendFormat(" AND M_PSN_RED_LIST.IDCARD = '{0}'", ToSqlText(IDCard)).AppendLine();
                }
                if (!string.IsNullOrEmpty(personName))
                {
                    sb.AppendFormat(" AND M_PSN_RED_LIST.NAME = '{0}'", ToSqlText(personName)).AppendLine();
                }
                if (!string.IsNullOrEmpty(corpSN))
                {
                    // Here corpSN is matched against the red list's own CORPSN column, not against
                    // the declaring corporation of the exchange record.
                    sb.AppendFormat(" AND M_PSN_RED_LIST.CORPSN = {0}", ToSqlNumber(corpSN)).AppendLine();
                }
                if (!string.IsNullOrEmpty(feePsnType))
                {
                    // The red list carries no fee person type, so these constant tests treat every
                    // red-list person as type 12: "0" keeps all of them and "1" drops all of them.
                    if (feePsnType == "0")
                    {
                        sb.AppendLine(" AND  '12' IN ('12','13')");
                    }
                    if (feePsnType == "1")
                    {
                        sb.AppendLine(" AND  '12' NOT IN ('12','13')");
                    }
                }
                if (!string.IsNullOrEmpty(startDate))
                {
                    sb.AppendFormat(" AND  M_VALLENOR_EXCHANGE_RECORD.OPDATE >= {0}", ToSqlNumber(startDate + "000000")).AppendLine();
                }
                if (!string.IsNullOrEmpty(endDate))
                {
                    sb.AppendFormat(" AND M_VALLENOR_EXCHANGE_RECORD.OPDATE  <= {0}", ToSqlNumber(endDate + "999999")).AppendLine();
                }
                if (!string.IsNullOrEmpty(isGS))
                {
                    sb.AppendFormat(" AND  M_VALLENOR_EXCHANGE_RECORD.ISGS = '{0}'", ToSqlText(isGS)).AppendLine();
                }
 
            }

            // A null appInfo becomes an empty string before the comparison, so this not-in-street
            // branch is added for every appInfo except ZJRC, including null or empty.
            if (!(appInfo ?? string.Empty).ToUpper().Equals("ZJRC"))
            {
                // Sex is looked up from the not-in-street table's own SEX code.
                sb.AppendLine(@"
UNION 

SELECT DISTINCT
	M_PSN_NOTINSTREET.psnsn,
	M_PSN_NOTINSTREET.IDCARD,
	M_PSN_NOTINSTREET.NAME,
	D_SEX.NAME AS SEX,
    M_CORPORATION_COMMON.name as CorpName
FROM 
	M_VALLENOR_EXCHANGE_RECORD 
	INNER JOIN M_PSN_NOTINSTREET
		ON M_PSN_NOTINSTREET.PSNSN = M_VALLENOR_EXCHANGE_RECORD.PSNSN
	INNER JOIN M_CORPORATION_COMMON
		ON M_CORPORATION_COMMON.CORPSN = M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP
  LEFT JOIN D_SEX
        ON M_PSN_NOTINSTREET.SEX=D_SEX.CODE
WHERE 	M_CORPORATION_COMMON.STATUS = 1
");
                // Corporation type is filtered here only when no feePsnType is given. PTDW
                // excludes types 81 to 84, and every other value keeps 81 and 84, because ZJRC
                // never reaches this branch.
                if (!string.IsNullOrEmpty(appInfo) && string.IsNullOrEmpty(feePsnType))
                {
                    if (appInfo.ToUpper().Equals("PTDW"))
                    {
                        // 生育PTDW,伤残PTDW
                        sb.AppendLine(" AND M_CORPORATION_COMMON.CORPTYPE NOT IN ('81','82', '83','84') ");
                    }
                    else
                    {
                        // 医疗JD
                        sb.AppendLine(" AND M_CORPORATION_COMMON.CORPTYPE IN( '81','84') ");
                    }
                }

                if (!string.IsNullOrEmpty(IDCard))
                {
                    sb.AppendFormat(" AND M_PSN_NOTINSTREET.IDCARD = '{0}'", ToSqlText(IDCard)).AppendLine();
                }
                if (!string.IsNullOrEmpty(personName))
                {
                    sb.AppendFormat(" AND M_PSN_NOTINSTREET.NAME = '{0}'", ToSqlText(personName)).AppendLine();
                }
                if (!string.IsNullOrEmpty(corpSN))
                {
                    // corpSN is matched against this table's DECLARE_CORP column.
                    sb.AppendFormat(" AND M_PSN_NOTINSTREET.DECLARE_CORP = {0}", ToSqlNumber(corpSN)).AppendLine();
                }
                if (!string.IsNullOrEmpty(startDate))
                {
                    sb.AppendFormat(" AND  M_VALLENOR_EXCHANGE_RECORD.OPDATE >= {0}", ToSqlNumber(startDate + "000000")).AppendLine();
                }
                // Any non-empty feePsnType appends an always-false condition, so this branch
                // returns no rows whenever a fee person type is requested. The next clause begins
                // with a space, so the missing line break does not join words.
                if (!string.IsNullOrEmpty(feePsnType))
                {
                    sb.AppendFormat(" AND  1=0 ");
                }
                if (!string.IsNullOrEmpty(endDate))
                {
                    sb.AppendFormat(" AND M_VALLENOR_EXCHANGE_RECORD.OPDATE  <= {0}", ToSqlNumber(endDate + "999999")).AppendLine();
                }
                if (!string.IsNullOrEmpty(isGS))
                {
                    sb.AppendFormat(" AND  M_VALLENOR_EXCHANGE_RECORD.ISGS = '{0}'", ToSqlText(isGS)).AppendLine();
                }
            }
            // The result's column names come from the first SELECT, whichever branches were
            // appended.
            return db.ExecuteDataSet(sb.ToString());
        }


        /// <summary>
        /// 个账交换记录详细信息（医疗）
        /// </summary>
        public DataSet QueryChargeInputDetailInfo(string psnSN, string startDate,
            string endDate, string isGS, string hasApprove)
        {
            // psnSN is the one required filter; null or empty stops the call before any SQL is
            // built.
            if (string.IsNullOrEmpty(psnSN))
            {
                // The single-string ArgumentNullException constructor takes this text as the
                // parameter name, so it shows up as ParamName.
                throw new ArgumentNullException("参数个人标识为空");
            }
            StringBuilder sb = new StringBuilder();
            // This text goes through AppendFormat, so any literal brace added to the SQL must be
            // doubled or the call throws FormatException. The inner joins on D_MEDICAL_TYPE and
            // D_LOCAL_OR_OTHER_CITIES drop records whose codes are missing from those tables. The
            // remaining lookups are left joins and give null names instead. MEDI_ORG takes the
            // VIEW_AREA name and falls back to the D_Out_hospital name, or null when neither
            // matches. WHERE 1=1 lets every later filter start with AND.
            sb.AppendFormat(@"
                                    SELECT 
	                                    M_VALLENOR_EXCHANGE_RECORD.SN,
	                                    D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE,
	                                    D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG,
	                                    D_OTHER_CITIES_TYPE.NAME AS OTHER_CITY_TYPE,
	                                    case when  VIEW_AREA.NAME IS NULL then D_Out_hospital.name  
                                        else VIEW_AREA.NAME end AS MEDI_ORG,
                                        D_INH_TYPE.NAME AS INH_TYPE,
                                        D_INH_MODE.NAME AS INH_MODE,
	                                    M_VALLENOR_EXCHANGE_RECORD.FEE_DATE,
	                                    M_VALLENOR_EXCHANGE_RECORD.BILL_COUNT,
	                                    M_VALLENOR_EXCHANGE_RECORD.FEE_AMNT,
	                                    M_VALLENOR_EXCHANGE_RECORD.GS_CARD
                                    FROM 
	                                    M_VALLENOR_EXCHANGE_RECORD
	                                    INNER JOIN D_MEDICAL_TYPE 
		                                    ON D_MEDICAL_TYPE.CODE = M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE
	                                    INNER JOIN D_LOCAL_OR_OTHER_CITIES 
		                                    ON D_LOCAL_OR_OTHER_CITIES.CODE = M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG
	                                    LEFT JOIN D_OTHER_CITIES_TYPE 
		                                    ON D_OTHER_CITIES_TYPE.CODE = M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE
	                                    LEFT JOIN VIEW_AREA 
		                                    ON VIEW_AREA.MI_CODE = M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG
                                        LEFT JOIN D_Out_hospital 
		                                    ON D_Out_hospital.MI_CODE = M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG
	                                    LEFT JOIN D_INH_TYPE 
		                                    ON D_INH_TYPE.CODE = M_VALLENOR_EXCHANGE_RECORD.INH_TYPE
	                                    LEFT JOIN D_INH_MODE 
		                                    ON D_INH_MODE.CODE = M_VALLENOR_EXCHANGE_RECORD.INH_MODE
                                    WHERE 1=1
                                    ");
            // A psnSN that is not a plain number becomes NULL, so the query returns no rows rather
            // than failing.
            sb.AppendFormat(" AND M_VALLENOR_EXCHANGE_RECORD.PSNSN = {0}", ToSqlNumber(psnSN)).AppendLine();
            if (!string.IsNullOrEmpty(isGS))
            {
                sb.AppendFormat(" AND M_VALLENOR_EXCHANGE_RECORD.ISGS = '{0}' ", ToSqlText(isGS)).AppendLine();
            }
            if (!string.IsNullOrEmpty(startDate))
            {
                // The bounds are built as in QueryChargeInputInfo. The extra "\r\n" argument only
                // adds a line break after the value.
                sb.AppendFormat(" AND M_VALLENOR_EXCHANGE_RECORD.OPDATE >= {0}{1}"
                    , ToSqlNumber(startDate + "000000"), "\r\n").AppendLine();
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sb.AppendFormat(" AND M_VALLENOR_EXCHANGE_RECORD.OPDATE <= {0}{1}"
                    , ToSqlNumber(endDate + "999999"), "\r\n").AppendLine();
            }
            if (!string.IsNullOrEmpty(hasApprove))
            {
                // "0" selects records without an approval table number and "1" selects those with
                // one. Any other value adds no filter.
                switch (hasApprove)
                {
                    case "0":
                        sb.AppendLine(" AND M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO  IS NULL ");
                        break;
                    case "1":
                        sb.AppendLine(" AND M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO  IS NOT NULL ");
                        break;
                }
            }
            return db.ExecuteDataSet(sb.ToString());
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string ToSqlText(string value)
        {
            // Doubling each single quote keeps the value inside a quoted literal, so a'b becomes
            // a''b. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 仅允许数字作为SQL数值常量，否则返回NULL
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            decimal number;
            // Under the invariant culture only an optional leading sign, digits and one decimal
            // point parse. "-12.5" passes, while "1,000", " 12", "1e3" and null fail, and so do
            // values beyond decimal's range.
            if (decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture, out number))
            {
                // The original text is returned rather than the parsed decimal, so leading zeros
                // and the digit count stay as written.
                return value;
            }
            // Returning the word NULL makes every comparison it appears in unknown, so the filter
            // matches no row instead of inserting the raw text.
            return "NULL";
        }
    }
}
