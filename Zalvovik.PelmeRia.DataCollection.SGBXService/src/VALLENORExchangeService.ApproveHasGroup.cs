/*
 * Builds approval-form rows for exchange records that have no approval table number yet, one row
 * for each distinct pair of area flag and other-city type found under the caller's optional
 * person, corporation, medical type, publicity and area filters. For each pair it takes a new
 * serial number, copies contact details, and runs a per-person aggregate query whose branches
 * depend on appInfo. It derives sex, age and day counts from the first row that query returns. It
 * then passes the row and the group's filters to the charge, item-summary and, for special claims,
 * YiShi helpers before appending the row to the caller's table. A single StringBuilder holds each
 * SQL text in turn and is emptied between uses.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using System.Runtime.Remoting;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    public partial class VALLENORExchangeService : MarshalByRefObject, IGSSYExchangeService
    {
        #region 公开方法

        /// <summary>
        /// 生成送审单（有两大类别）
        /// </summary>
        /// <param name="appInfo">应用信息</param>
        /// <param name="operatorCorpSN">经办单位流水号</param>
        /// <param name="personSN">个人流水号（可以为空）</param>
        /// <param name="corpSN">单位流水号（可以为空）</param>
        /// <param name="medicalType">手工报销类型（可以为空）</param>
        /// <param name="isGS">是否是公示中的单据（0为否；1为是）</param>
        /// <param name="dtApprove">送审表</param>
        /// <param name="errorMessage">错误消息（返回）</param>
        /// <param name="localOrOther">地区或外地（可以为空）</param>
        public void MakeApproveHasGroup(string appInfo, string operatorCorpSN, string personSN, string corpSN, string medicalType,
                            string isGS, ref System.Data.DataTable dtApprove, out string errorMessage, string localOrOther = "")
        {
            // errorMessage is assigned at once because C# requires an out parameter to be set
            // before the method can return on any path.
            errorMessage = "";
            // One builder serves the group query first and then, for each group, the person query,
            // so each later use must start from an empty builder.
            StringBuilder sb = new StringBuilder();

            ArrayList arrParam = new ArrayList();

            #region 按地区或外地分组

            // Lists each distinct AREA_FLAG and OTHER_CITY_TYPE pair with its display names. The
            // LEFT JOINs keep a pair even when its code has no dictionary entry, and the matching
            // name column is then DBNull. WHERE 1=1 lets every optional filter below begin with
            // AND.
            sb.AppendLine(@"
                    SELECT DISTINCT 
	                    M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG, 
	                    M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE,
	                    D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME,
	                    D_OTHER_CITIES_TYPE.NAME AS OTHER_CITY_TYPE_NAME
                        FROM M_VALLENOR_EXCHANGE_RECORD
	                        LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		                        ON M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE 
	                        LEFT JOIN D_OTHER_CITIES_TYPE 
		                        ON M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE = D_OTHER_CITIES_TYPE.CODE 
                        WHERE 1=1 ");
            // Only records not yet attached to an approval table are grouped. Every person-query
            // branch below repeats this condition, so the groups and the totals are drawn from the
            // same records.
            sb.AppendLine("And M_VALLENOR_EXCHANGE_RECORD.Approve_Tab_No Is Null");

            // Each filter is added only when its argument is non-empty, so a null or empty
            // argument widens the search rather than matching empty columns. Each value passes
            // through ToSqlLiteral before it is placed in the text.
            if (!string.IsNullOrEmpty(personSN))
            {
                sb.AppendFormat("AND M_VALLENOR_EXCHANGE_RECORD.PsnSN = {0} ", ToSqlLiteral(personSN)).AppendLine();
            }

            if (!string.IsNullOrEmpty(corpSN))
            {
                sb.AppendFormat("And M_VALLENOR_EXCHANGE_RECORD.Declare_Corp = {0} ", ToSqlLiteral(corpSN)).AppendLine();
            }

            if (!string.IsNullOrEmpty(medicalType))
            {
                sb.AppendFormat("And M_VALLENOR_EXCHANGE_RECORD.Medical_Type = {0} ", ToSqlLiteral(medicalType)).AppendLine();
            }

            // isGS filters the groups here, and it is also copied into the ISGS column of every
            // row produced.
            if (!string.IsNullOrEmpty(isGS))
            {
                sb.AppendFormat(" And M_VALLENOR_EXCHANGE_RECORD.ISGS = {0} ", ToSqlLiteral(isGS)).AppendLine();
            }

            // localOrOther narrows the groups to one area flag. The person query does not use it;
            // it filters on each group's own area flag.
            if (!string.IsNullOrEmpty(localOrOther))
            {
                sb.AppendFormat(" And M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG = {0} ", ToSqlLiteral(localOrOther)).AppendLine();
            }


            // Runs the group query. A null DataSet, a missing table or zero rows add no approval
            // row and leave dtApprove as passed in.
            DataSet dsGroup = db.GetDataSet(sb.ToString());

            if (!string.IsNullOrEmpty(errorMessage))
            {
                return;
            }

            #endregion

            if (dsGroup != null && dsGroup.Tables.Count > 0 && dsGroup.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drGroup in dsGroup.Tables[0].Rows)
                {
                    // Convert.ToString turns a DBNull area flag into an empty string. An empty
                    // areaFlagCode then drops the AREA_FLAG filter from the person query, so that
                    // group's totals draw on records of every area.
                    string areaFlagCode = System.Convert.ToString(drGroup["Area_Flag"]);
                    string otherCityTypeCode = "";
                    // A DBNull and an empty other-city type both become "", which the person query
                    // later matches with OTHER_CITY_TYPE IS NULL OR = ''.
                    if (drGroup["Other_City_Type"] != System.DBNull.Value
                        && System.Convert.ToString(drGroup["Other_City_Type"]).Length > 0)
                    {
                        otherCityTypeCode = System.Convert.ToString(drGroup["Other_City_Type"]);
                    }

                    // NewRow uses the caller's schema, so every column named below must exist in
                    // dtApprove, or the DataRow indexer throws ArgumentException.
                    DataRow rowApprove = dtApprove.NewRow();

                    //生成送审表单号
                    string approveTableNo = Util.GetSerialNo("APPROVE_TABLE_NO");
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        return;
                    }
                    // Each group draws its own serial number, so one call can produce several rows
                    // with distinct SN values.
                    rowApprove["SN"] = approveTableNo;
                    rowApprove["ISGS"] = isGS;
                    // Contact data is read from the first row returned for corpSN and
                    // operatorCorpSN. The same arguments are used for every group, and Link_Man
                    // and Link_Tel stay unset when nothing comes back.
                    DataSet dsCorpLink = GetMedicalLinkInfo(corpSN, operatorCorpSN);
                    if (dsCorpLink != null && dsCorpLink.Tables.Count > 0 && dsCorpLink.Tables[0].Rows.Count > 0)
                    {
                        rowApprove["Link_Man"] = dsCorpLink.Tables[0].Rows[0]["LinkName"];
                        rowApprove["Link_Tel"] = dsCorpLink.Tables[0].Rows[0]["LinkTel"];
                    }
                    rowApprove["Area_Flag"] = areaFlagCode;
                    rowApprove["Area_Flag_Name"] = drGroup["AREA_FLAG_NAME"];
                    // With no other-city type, the row stores DBNull as the type code and reuses
                    // the area flag name as the type name, so the name column is still filled.
                    if (otherCityTypeCode.Length == 0)
                    {
                        rowApprove["Other_Cities_Type"] = System.DBNull.Value;
                        rowApprove["Other_Cities_Type_Name"] = drGroup["AREA_FLAG_NAME"];
                    }
                    else
                    {
                        rowApprove["Other_Cities_Type"] = otherCityTypeCode;
                        rowApprove["Other_Cities_Type_Name"] = drGroup["OTHER_CITY_TYPE_NAME"];
                    }
                    // On the first group this clears the group query text. On later groups the
                    // builder was already emptied at the end of the previous pass.
                    sb.Remove(0, sb.Length);

                    #region 按地区、外地分组获取人的信息

                    // The first branch covers persons in M_PERSON_COMMON, one row per person,
                    // corporation and medical type. It returns the earliest START_DATE, latest
                    // END_DATE, earliest and latest FEE_DATE, and summed bill counts and fees. The
                    // dates are cast to nvarchar, and the code below slices them as yyyyMMdd text.
                    // Here the SSN_BELONG and CORP_NAME_BELONG columns repeat the declaring
                    // corporation.
                    sb.AppendLine(@"
SELECT 
    M_PERSON_COMMON.IDCARD, 
    D_SEX.NAME AS SEX, 
    Convert(nvarchar,M_PERSON_COMMON.BIRTH) AS BIRTH, 
	M_PERSON_COMMON.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_CORPORATION_COMMON.SSN AS SSN_BELONG, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME_BELONG, 
	M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	Convert(nvarchar,MIN(START_DATE)) AS DIAG_START_DATE, 
	Convert(nvarchar,MAX(END_DATE)) AS DIAG_END_DATE, 
    Convert(nvarchar,MIN(START_DATE)) AS Inh_Start_Date, 
	Convert(nvarchar,MAX(END_DATE)) AS Inh_END_Date,
    Convert(nvarchar,MAX(FEE_DATE)) AS Inh_Fee_Date, 
    Convert(nvarchar,MIN(FEE_DATE)) AS Min_Inh_Fee_Date, 
	Convert(numeric(12,0),SUM(BILL_COUNT)) AS BILL_COUNT,
    Convert(numeric(12,2),SUM(FEE_AMNT)) AS FEE_AMNT,
    D_MEDPSNTYPE.NAME AS MEDPSNTYPE
FROM M_VALLENOR_EXCHANGE_RECORD  
	INNER JOIN  M_PERSON_COMMON  
		ON M_VALLENOR_EXCHANGE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN
	LEFT JOIN M_CORPORATION_COMMON  
		ON M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
    LEFT JOIN D_SEX
        ON D_SEX.CODE = M_PERSON_COMMON.SEX
    LEFT JOIN M_PERSON_MEDICAL
        ON M_PERSON_MEDICAL.PSNSN=M_PERSON_COMMON.PSNSN
    LEFT JOIN D_MEDPSNTYPE
        ON D_MEDPSNTYPE.CODE=M_PERSON_MEDICAL.MEDPSNTYPE
WHERE 1=1 
    AND M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
    AND M_PERSON_COMMON.STATUS <> 0
");

                    // The person query repeats the caller's filters and adds the group's area flag
                    // and other-city type, so its totals cover only this group's records.
                    if (!string.IsNullOrEmpty(personSN))
                    {
                        sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.PSNSN = {0} ", ToSqlLiteral(personSN)));
                    }

                    if (!string.IsNullOrEmpty(corpSN))
                    {
                        sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = {0} ", ToSqlLiteral(corpSN)));
                    }

                    if (!string.IsNullOrEmpty(medicalType))
                    {
                        sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = {0}", ToSqlLiteral(medicalType)));
                    }

                    if (!string.IsNullOrEmpty(areaFlagCode))
                    {
                        sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG = {0} ", ToSqlLiteral(areaFlagCode)));
                    }

                    if (!string.IsNullOrEmpty(isGS))
                    {
                        sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.ISGS = {0} ", ToSqlLiteral(isGS)));
                    }

                    // An empty type must match both NULL and '', because both were folded into the
                    // same empty code when the group was read.
                    if (string.IsNullOrEmpty(otherCityTypeCode))
                    {
                        sb.AppendLine(@"AND (M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE IS NULL 
			OR M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE = '')");
                    }
                    else
                    {
                        sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE = {0} ", ToSqlLiteral(otherCityTypeCode)));
                    }
                    // GROUP BY must list every non-aggregated column of the SELECT. SSN and NAME
                    // appear twice because each is selected under two aliases.
                    sb.AppendLine(@"
GROUP BY 
    M_PERSON_COMMON.IDCARD, 
    D_SEX.NAME, 
    M_PERSON_COMMON.BIRTH, 
	M_PERSON_COMMON.NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME, 
	M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME,
    D_MEDPSNTYPE.NAME 
");
                    // Only for appInfo JD, compared upper-cased, a red-list branch is added. A
                    // null appInfo throws at ToUpper. This branch yields '' for SEX and BIRTH, so
                    // the age logic below falls back to the ID card for JD. Its MEDPSNTYPE comes
                    // from a fixed dictionary code rather than from the person.
                    if (appInfo.ToUpper() == "JD")
                    {
                        // UNION matches columns by position and drops duplicate rows. A column
                        // added to one branch must be added at the same position in every branch,
                        // or the query fails.
                        sb.AppendLine(@"
UNION

SELECT 
    M_PSN_RED_LIST.IDCARD, 
    '' as SEX,
    '' AS BIRTH,
	M_PSN_RED_LIST.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_PSN_RED_LIST.SSN AS SSN_BELONG, 
	M_PSN_RED_LIST.CORP_NAME AS CORP_NAME_BELONG, 
	M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	Convert(nvarchar,MIN(START_DATE)) AS DIAG_START_DATE, 
	Convert(nvarchar,MAX(END_DATE)) AS DIAG_END_DATE, 
    Convert(nvarchar,MIN(START_DATE)) AS Inh_Start_Date, 
	Convert(nvarchar,MAX(END_DATE)) AS Inh_END_Date,
    Convert(nvarchar,MAX(FEE_DATE)) AS Inh_Fee_Date, 
    Convert(nvarchar,MIN(FEE_DATE)) AS Min_Inh_Fee_Date,  
	Convert(numeric(12,0),SUM(BILL_COUNT)) AS BILL_COUNT ,
    Convert(numeric(12,2),SUM(FEE_AMNT)) AS FEE_AMNT,
    D_MEDPSNTYPE.NAME AS MEDPSNTYPE
FROM M_VALLENOR_EXCHANGE_RECORD  
	INNER JOIN M_PSN_RED_LIST	
		ON M_VALLENOR_EXCHANGE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN
	LEFT JOIN M_CORPORATION_COMMON  
		ON M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
    LEFT JOIN D_MEDPSNTYPE
        ON D_MEDPSNTYPE.CODE='21'

WHERE 1=1 
AND M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
");

                        // A WHERE clause applies only to its own SELECT, so each UNION branch
                        // repeats the full set of filters.
                        if (!string.IsNullOrEmpty(personSN))
                        {
                            sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.PSNSN = {0} ", ToSqlLiteral(personSN)));
                        }

                        if (!string.IsNullOrEmpty(corpSN))
                        {
                            sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = {0} ", ToSqlLiteral(corpSN)));
                        }

                        if (!string.IsNullOrEmpty(medicalType))
                        {
                            sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = {0}", ToSqlLiteral(medicalType)));
                        }

                        if (!string.IsNullOrEmpty(areaFlagCode))
                        {
                            sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG = {0} ", ToSqlLiteral(areaFlagCode)));
                        }

                        if (!string.IsNullOrEmpty(isGS))
                        {
                            sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.ISGS = {0} ", ToSqlLiteral(isGS)));
                        }

                        if (string.IsNullOrEmpty(otherCityTypeCode))
                        {
                            sb.AppendLine(@"AND (M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE IS NULL 
			OR M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE = '')");
                        }
                        else
                        {
                            sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE = {0} ", ToSqlLiteral(otherCityTypeCode)));
                        }
                        // SEX and BIRTH are left out of this GROUP BY because the branch selects
                        // them as constants.
                        sb.AppendLine(@"
GROUP BY 
    M_PSN_RED_LIST.IDCARD, 
   -- SEX,
   -- BIRTH,
	M_PSN_RED_LIST.NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME, 
	M_PSN_RED_LIST.SSN, 
	M_PSN_RED_LIST.CORP_NAME, 
	M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME,
    D_MEDPSNTYPE.NAME
");
                    }

                    // Every appInfo except ZJRC adds a third branch for persons in
                    // M_PSN_NOTINSTREET. This branch returns a sex from D_SEX, but it returns a
                    // constant '' as BIRTH and NULL as MEDPSNTYPE.
                    if (appInfo.ToUpper() != "ZJRC")
                    {
                        sb.AppendLine(@"
UNION

SELECT 
    M_PSN_NOTINSTREET.IDCARD, 
    D_SEX.NAME AS SEX, 
    '' AS BIRTH, 
	M_PSN_NOTINSTREET.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_CORPORATION_COMMON.SSN AS SSN_BELONG, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME_BELONG, 
	M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	Convert(nvarchar,MIN(START_DATE)) AS DIAG_START_DATE, 
	Convert(nvarchar,MAX(END_DATE)) AS DIAG_END_DATE, 
    Convert(nvarchar,MIN(START_DATE)) AS Inh_Start_Date, 
	Convert(nvarchar,MAX(END_DATE)) AS Inh_END_Date,
    Convert(nvarchar,MAX(FEE_DATE)) AS Inh_Fee_Date, 
    Convert(nvarchar,MIN(FEE_DATE)) AS Min_Inh_Fee_Date, 
	Convert(numeric(12,0),SUM(BILL_COUNT)) AS BILL_COUNT,
    Convert(numeric(12,2),SUM(FEE_AMNT)) AS FEE_AMNT,
    NULL AS MEDPSNTYPE
FROM M_VALLENOR_EXCHANGE_RECORD  
	INNER JOIN  M_PSN_NOTINSTREET  
		ON M_VALLENOR_EXCHANGE_RECORD.PSNSN = M_PSN_NOTINSTREET.PSNSN
	LEFT JOIN M_CORPORATION_COMMON  
		ON M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
    LEFT JOIN D_SEX
        ON D_SEX.CODE = M_PSN_NOTINSTREET.SEX
WHERE 1=1 
    AND M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
");

                        // The third branch applies the same filters as the first two, so all
                        // branches total the same group of records.
                        if (!string.IsNullOrEmpty(personSN))
                        {
                            sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.PSNSN = {0} ", ToSqlLiteral(personSN)));
                        }

                        if (!string.IsNullOrEmpty(corpSN))
                        {
                            sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = {0} ", ToSqlLiteral(corpSN)));
                        }

                        if (!string.IsNullOrEmpty(medicalType))
                        {
                            sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = {0}", ToSqlLiteral(medicalType)));
                        }

                        if (!string.IsNullOrEmpty(areaFlagCode))
                        {
                            sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG = {0} ", ToSqlLiteral(areaFlagCode)));
                        }

                        if (!string.IsNullOrEmpty(isGS))
                        {
                            sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.ISGS = {0} ", ToSqlLiteral(isGS)));
                        }

                        if (string.IsNullOrEmpty(otherCityTypeCode))
                        {
                            sb.AppendLine(@"AND (M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE IS NULL 
			OR M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE = '')");
                        }
                        else
                        {
                            sb.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE = {0} ", ToSqlLiteral(otherCityTypeCode)));
                        }

                        sb.AppendLine(@"
GROUP BY 
    M_PSN_NOTINSTREET.IDCARD, 
    D_SEX.NAME,
    -- BIRTH,
	M_PSN_NOTINSTREET.NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME, 
	M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME,
    MEDPSNTYPE
");
                    }

                    #endregion

                    // Runs the combined query. Only the first returned row is read below. The
                    // query has no ORDER BY, so when several persons or medical types match, the
                    // database decides which row comes first.
                    DataSet dsPsn = db.GetDataSet(sb.ToString());

                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        return;
                    }

                    // Every field filled in this block stays unset when no person row came back.
                    if (dsPsn != null && dsPsn.Tables.Count > 0 && dsPsn.Tables[0].Rows.Count > 0)
                    {
                        // PsnSN and DECLARE_CORP take the caller's arguments, not query values, so
                        // they are empty when the caller did not filter by person or corporation.
                        rowApprove["PsnSN"] = personSN;
                        rowApprove["IDCard"] = dsPsn.Tables[0].Rows[0]["IDCard"];
                        rowApprove["Psn_Name"] = dsPsn.Tables[0].Rows[0]["Psn_Name"];
                        rowApprove["MedPsnType"] = dsPsn.Tables[0].Rows[0]["MEDPSNTYPE"];

                        // && binds tighter than ||, so the test reads as (JD and empty BIRTH) or
                        // (PTDW and empty BIRTH). The DataRow indexer returns DBNull rather than
                        // null, and DBNull.ToString() gives "", so a NULL BIRTH also counts as
                        // empty.
                        if (appInfo.ToUpper() == "JD" && (dsPsn.Tables[0].Rows[0]["BIRTH"] == null || string.IsNullOrEmpty(dsPsn.Tables[0].Rows[0]["BIRTH"].ToString()))
                        || appInfo.ToUpper() == "PTDW" && (dsPsn.Tables[0].Rows[0]["BIRTH"] == null || string.IsNullOrEmpty(dsPsn.Tables[0].Rows[0]["BIRTH"].ToString())))
                        {
                            string idcard = Convert.ToString(dsPsn.Tables[0].Rows[0]["idcard"]);

                            string strSex = "";
                            int age = 0;
                            // Sex and age are filled from the ID card against today's date from
                            // Util.GetSysDateTime, passed as yyyy-MM-dd.
                            Global.GetSexAndAgeFromIDCard(idcard, Util.GetSysDateTime().ToString("yyyy-MM-dd"), ref strSex, ref age);

                            rowApprove["Sex"] = strSex;
                            rowApprove["Age"] = age;
                        }
                        else
                        {
                            // Other appInfo values, and rows that have a BIRTH, take sex from the
                            // query. For example, a NOTINSTREET row reached here has BIRTH '', so
                            // its Sex is set but its Age stays unset.
                            string birth = dsPsn.Tables[0].Rows[0]["BIRTH"].ToString().Trim();
                            // BIRTH is expected as at least eight characters in yyyyMMdd form. It
                            // is reshaped to yyyy-MM-dd before age is computed, and a shorter
                            // value leaves Age unset.
                            rowApprove["Sex"] = dsPsn.Tables[0].Rows[0]["SEX"];
                            if (birth.Length >= 8)
                            {
                                birth = string.Format("{0}-{1}-{2}", birth.Substring(0, 4), birth.Substring(4, 2), birth.Substring(6, 2));
                                rowApprove["Age"] = Global.GetAge(birth, Util.GetSysDateTime().ToString("yyyy-MM-dd"));
                            }
                        }

                        rowApprove["DECLARE_CORP"] = corpSN;

                        // SSN and Corp_Name are always the declaring corporation. The _Belong pair
                        // differs from them only for red-list rows, which carry their own SSN and
                        // corporation name.
                        rowApprove["SSN"] = dsPsn.Tables[0].Rows[0]["SSN"];
                        rowApprove["Corp_Name"] = dsPsn.Tables[0].Rows[0]["Corp_Name"];
                        rowApprove["SSN_Belong"] = dsPsn.Tables[0].Rows[0]["SSN_Belong"];
                        rowApprove["Corp_Name_Belong"] = dsPsn.Tables[0].Rows[0]["Corp_Name_Belong"];
                        rowApprove["Medical_Type"] = dsPsn.Tables[0].Rows[0]["Medical_Type_Code"];
                        rowApprove["Medical_Type_Name"] = dsPsn.Tables[0].Rows[0]["Medical_Type_Name"];
                        rowApprove["Diag_Start_Date"] = dsPsn.Tables[0].Rows[0]["Diag_Start_Date"];
                        rowApprove["Diag_End_Date"] = dsPsn.Tables[0].Rows[0]["Diag_End_Date"];
                        rowApprove["Inh_Start_Date"] = dsPsn.Tables[0].Rows[0]["Inh_Start_Date"];
                        rowApprove["Inh_End_Date"] = dsPsn.Tables[0].Rows[0]["Inh_End_Date"];
                        rowApprove["Inh_Fee_Date"] = dsPsn.Tables[0].Rows[0]["Inh_Fee_Date"];

                        // Special-claim handling is keyed to the medicalType argument, not to the
                        // returned row, so it runs only when the caller filtered on that type. The
                        // diagnosis period is rebuilt from the fee dates, and the inpatient dates
                        // are blanked.
                        if (Convert.ToInt32(HandCraftTypeEnum.Special).ToString().Equals(medicalType))
                        {
                            rowApprove["Diag_Start_Date"] = dsPsn.Tables[0].Rows[0]["Min_Inh_Fee_Date"];
                            rowApprove["Diag_End_Date"] = dsPsn.Tables[0].Rows[0]["Inh_Fee_Date"];

                            // Convert.ToString turns DBNull into "", which skips the day count
                            // below.
                            string strDiagStartDate = Convert.ToString(dsPsn.Tables[0].Rows[0]["Min_Inh_Fee_Date"]);
                            string strDiagEndDate = Convert.ToString(dsPsn.Tables[0].Rows[0]["Inh_Fee_Date"]);

                            // Both strings are read as yyyyMMdd. A non-empty value shorter than
                            // eight characters would make Substring throw.
                            if (strDiagStartDate.Length > 0 && strDiagEndDate.Length > 0)
                            {
                                DateTime diagStartDate = new DateTime(Convert.ToInt16(strDiagStartDate.Substring(0, 4)),
                                    Convert.ToInt16(strDiagStartDate.Substring(4, 2)),
                                    Convert.ToInt16(strDiagStartDate.Substring(6, 2)));
                                DateTime diagEndDate = new DateTime(Convert.ToInt16(strDiagEndDate.Substring(0, 4)),
                                    Convert.ToInt16(strDiagEndDate.Substring(4, 2)),
                                    Convert.ToInt16(strDiagEndDate.Substring(6, 2)));
                                TimeSpan tsDate = diagEndDate - diagStartDate;

                                // A single day counts as one day; otherwise the count is the plain
                                // difference. Fees on day 3 and day 7 of a month give 7 - 3 = 4,
                                // not 5.
                                if (diagEndDate == diagStartDate)
                                {
                                    rowApprove["Diag_Total_Days"] = tsDate.Days + 1;
                                }
                                else
                                {
                                    rowApprove["Diag_Total_Days"] = tsDate.Days;
                                }
                            }

                            // The inpatient date columns are cleared to empty strings, not DBNull,
                            // once the diagnosis dates hold the fee range.
                            rowApprove["Inh_Start_Date"] = "";
                            rowApprove["Inh_End_Date"] = "";
                            rowApprove["Inh_Fee_Date"] = "";
                        }

                        // Bill_Count takes the summed BILL_COUNT of the same first row, cast to
                        // numeric(12,0) in SQL.
                        rowApprove["Bill_Count"] = dsPsn.Tables[0].Rows[0]["Bill_Count"];
                    }

                    // Empties the builder after the person query. Nothing later in this pass
                    // builds SQL text in it.
                    sb.Remove(0, sb.Length);

                    #region 取药物汇总金额

                    // Passes the group's filters and the row under construction to
                    // GetExchangeChargeNo, with null as the last argument.
                    GetExchangeChargeNo(personSN, corpSN, medicalType, areaFlagCode, otherCityTypeCode, isGS, rowApprove, null);

                    #endregion

                    #region 取统筹分类汇总金额

                    // The item summary uses the same filters as the person query, with an empty
                    // string as the first argument.
                    DataSet dsItemSummary = GetItemSummaryRecord(string.Empty,
                            personSN, corpSN, medicalType, areaFlagCode, otherCityTypeCode, isGS);

                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        return;
                    }

                    if (dsItemSummary != null && dsItemSummary.Tables.Count > 0 && dsItemSummary.Tables[0].Rows.Count > 0)
                    {
                        // Nursing-diet claims and valid publicised records (isGS equal to
                        // VALLENORTypeEnum.SY) are flagged separately when category totals are
                        // filled. When the person query found nothing, rowApprove["Medical_Type"]
                        // holds DBNull and the group's medicalType filter is used.
                        FillItemSummaryAmnt(rowApprove, dsItemSummary, Convert.ToString(rowApprove["Medical_Type"] != DBNull.Value ? rowApprove["Medical_Type"] : medicalType).Equals(Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString()), Convert.ToInt32(VALLENORTypeEnum.SY).ToString().Equals(isGS));
                    }

                    #endregion

                    #region 药品费用

                    if (isGS == "0")    //因为生成公示项目中，因物价关系会导致数据变更，在此也会变更，特此暂时屏蔽，以免混乱
                    {
                        // YiShi totals are filled only when isGS is exactly "0" and the
                        // medicalType argument is Special. In other runs those columns keep
                        // whatever earlier steps wrote.
                        if (Convert.ToInt32(HandCraftTypeEnum.Special).ToString().Equals(medicalType))
                        {
                            DataSet dsYiShiSummary = GetYiShiSummaryRecordByCondition(personSN, corpSN,
                                    medicalType, areaFlagCode, otherCityTypeCode, isGS);

                            FillYiShiSummaryAmnt(rowApprove, dsYiShiSummary);
                        }
                    }

                    #endregion

                    // FEE_AMNT comes from the same first person row. When dsPsn returned no row,
                    // the item summary total stays.
                    if (dsPsn != null && dsPsn.Tables.Count > 0 && dsPsn.Tables[0].Rows.Count > 0)
                    {
                        // This assignment runs after the fill helpers, so the person query's
                        // summed fee replaces any FEE_AMNT they wrote. It is stored as a string.
                        rowApprove["FEE_AMNT"] = System.Convert.ToString(dsPsn.Tables[0].Rows[0]["FEE_AMNT"]);
                    }

                    // A row is added for every group, even when the person query found nothing. In
                    // that case the person and date fields stay unset.
                    dtApprove.Rows.Add(rowApprove);
                }
            }
        }

        #endregion

    }
}
