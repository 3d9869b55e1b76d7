/*
 * Reads exchange records that have no approval table number yet and turns each into a row of a
 * caller-supplied approval table, alongside a few lookups on the same records. MakeApproveNoGroup
 * assembles a SELECT whose UNION branches depend on appInfo and runs it through the class's db
 * object. It reads contact details once, then fills one approval row per record: sex and age, stay
 * length, organisation names and per-item amount totals. Those totals come from
 * GetItemSummaryRecordByExchangeSN and are written by FillItemSummaryAmnt. GetExchangeInfo and
 * GetExchangeDetailInfo are separate queries, and every caller value placed into SQL text passes
 * through ToSqlLiteral first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.SysUtil;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    /// <summary>
    /// 异地安置相关数据操作功能
    /// </summary>
    public partial class VALLENORExchangeService : MarshalByRefObject, IGSSYExchangeService
    {
        /// <summary>
        /// 生成审批
        /// </summary>
        /// <param name="appInfo">医保中心标识</param>
        /// <param name="operatorCorpSN">经办机构流水号</param>
        /// <param name="personSN">人员流水号</param>
        /// <param name="corpSN">单位流水号</param>
        /// <param name="medicalType">医疗类别</param>
        /// <param name="isGS">工伤生育类型</param>
        /// <param name="dtApprove">审批信息表</param>
        /// <param name="errorMessage">错误消息</param>
        public void MakeApproveNoGroup(string appInfo, string operatorCorpSN, string personSN, string corpSN, string medicalType, string isGS, ref DataTable dtApprove, out string errorMessage)
        {
            // Starts empty so a caller can test it for success; the catch block appends to it
            // rather than replacing it.
            errorMessage = "";
            // Holds the SQL text for the whole UNION query; each branch and its filter are
            // appended in order.
            StringBuilder strBuider;
            try
            {
                #region 添加审批记录

                strBuider = new StringBuilder();

                // First branch: only persons found in M_PERSON_COMMON, because of the INNER JOIN.
                // Every lookup table is LEFT JOINed, so a missing code yields a NULL name instead
                // of dropping the record. MEDI_ORG_NAME and HOS_LEVEL come from VIEW_AREA when it
                // matches and otherwise from D_Out_hospital. IS_DIFFICULT maps 0 to '否' and
                // anything else, NULL included, to '是'.
                strBuider.AppendLine(@"
SELECT 
	M_VALLENOR_EXCHANGE_RECORD.SN, 
	M_PERSON_COMMON.IDCARD, 
    D_SEX.NAME AS SEX,
    Convert(nvarchar,M_PERSON_COMMON.BIRTH) AS BIRTH,
	M_PERSON_COMMON.NAME AS PSN_NAME, 
	D_MEDPSNTYPE.NAME AS MEDPSNTYPE, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_CORPORATION_COMMON.SSN AS SSN_BELONG, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME_BELONG, 
	M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
	M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME,
	M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE, 
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITY_TYPE_NAME,
	M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG, 
	case when  VIEW_AREA.NAME IS NULL then D_Out_hospital.name  
    else VIEW_AREA.NAME end  AS MEDI_ORG_NAME, 
    CASE WHEN VIEW_AREA.HOS_LEVEL IS NULL THEN D_Out_hospital.HOS_LEVEL
    ELSE  VIEW_AREA.HOS_LEVEL  END AS HOS_LEVEL,
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	START_DATE AS INH_START_DATE, 
	END_DATE AS INH_END_DATE, 
	FEE_DATE AS INH_FEE_DATE, 
	1 AS BILL_COUNT ,
    M_VALLENOR_EXCHANGE_RECORD.NOMEDI_ORG,
    M_VALLENOR_EXCHANGE_RECORD.CHARGE_NO,
    M_VALLENOR_EXCHANGE_RECORD.FEE_AMNT,
    M_VALLENOR_EXCHANGE_RECORD.GS_Card,
    M_VALLENOR_EXCHANGE_RECORD.BABY_COUNT,
    case when M_VALLENOR_EXCHANGE_RECORD.IS_DIFFICULT=0 THEN '否'
    else '是' end as IS_DIFFICULT,
    M_VALLENOR_EXCHANGE_RECORD.DIAG_INH_NO
	,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE+M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_NO AS ELECTRONICINVOICE
FROM M_VALLENOR_EXCHANGE_RECORD 
	INNER JOIN M_PERSON_COMMON  
		ON M_VALLENOR_EXCHANGE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN 
	LEFT JOIN M_PERSON_MEDICAL 
		ON M_PERSON_COMMON.PSNSN = M_PERSON_MEDICAL.PSNSN
	LEFT JOIN 	M_CORPORATION_COMMON 
		ON M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
	LEFT JOIN D_MEDPSNTYPE  
		ON M_PERSON_MEDICAL.MEDPSNTYPE = D_MEDPSNTYPE.CODE
	LEFT JOIN VIEW_AREA 
		ON M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG = VIEW_AREA.MI_CODE
	LEFT JOIN D_Out_hospital 
		ON D_Out_hospital.MI_CODE = M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG
    LEFT JOIN D_OTHER_CITIES_TYPE
		ON D_OTHER_CITIES_TYPE.CODE = M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES
		ON D_LOCAL_OR_OTHER_CITIES.CODE = M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG
    LEFT JOIN D_SEX 
        ON D_SEX.CODE = M_PERSON_COMMON.SEX
WHERE 
    M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
");
                // Continues the WHERE clause just appended, so it must come directly after that
                // SELECT; each UNION branch needs its own copy because a WHERE applies only to its
                // own SELECT. All four values are quoted string literals, so SQL Server compares
                // them to the columns by implicit conversion.
                strBuider.AppendLine(
                    string.Format(@"
	AND M_VALLENOR_EXCHANGE_RECORD.PSNSN = {0}  
	AND M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = {1}  
	AND M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = {2}  
    AND M_VALLENOR_EXCHANGE_RECORD.ISGS={3}
	", ToSqlLiteral(personSN), ToSqlLiteral(corpSN), ToSqlLiteral(medicalType), ToSqlLiteral(isGS)));

                // The comparison is case-insensitive, so "jd" also adds the extra branch. A null
                // appInfo throws here, and the catch turns that into an errorMessage with no rows
                // added.
                if (appInfo.ToUpper() == "JD")
                {
                    // Red-list branch: SEX and BIRTH are returned as empty strings, so the row
                    // loop derives them from the ID card. MEDPSNTYPE is joined on a fixed
                    // dictionary code rather than a person column. SSN_BELONG and CORP_NAME_BELONG
                    // come from the red-list row, not the corporation. NOT EXISTS keeps out
                    // persons already returned by the first branch.
                    strBuider.AppendLine(@"
UNION

SELECT 
	M_VALLENOR_EXCHANGE_RECORD.SN, 
	M_PSN_RED_LIST.IDCARD, 
    '' AS SEX,
    '' AS BIRTH,
	M_PSN_RED_LIST.NAME AS PSN_NAME, 
	D_MEDPSNTYPE.NAME AS MEDPSNTYPE, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_PSN_RED_LIST.SSN AS SSN_BELONG, 
	M_PSN_RED_LIST.CORP_NAME AS CORP_NAME_BELONG, 
	M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
	M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME,
	M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE, 
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITY_TYPE_NAME,
	M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG, 
    case when  VIEW_AREA.NAME IS NULL then D_Out_hospital.name  
    else VIEW_AREA.NAME end  AS MEDI_ORG_NAME, 
    CASE WHEN VIEW_AREA.HOS_LEVEL IS NULL THEN D_Out_hospital.HOS_LEVEL
    ELSE  VIEW_AREA.HOS_LEVEL   END  AS HOS_LEVEL,
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	START_DATE AS INH_START_DATE, 
	END_DATE AS INH_END_DATE, 
	FEE_DATE AS INH_FEE_DATE, 
	1 AS BILL_COUNT ,
    M_VALLENOR_EXCHANGE_RECORD.NOMEDI_ORG,
    M_VALLENOR_EXCHANGE_RECORD.CHARGE_NO,
    M_VALLENOR_EXCHANGE_RECORD.FEE_AMNT,
    M_VALLENOR_EXCHANGE_RECORD.GS_Card,
    M_VALLENOR_EXCHANGE_RECORD.BABY_COUNT,
    case when M_VALLENOR_EXCHANGE_RECORD.IS_DIFFICULT=0 THEN '否'
    else '是' end as IS_DIFFICULT,
    M_VALLENOR_EXCHANGE_RECORD.DIAG_INH_NO
	,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE+M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_NO AS ELECTRONICINVOICE
FROM M_VALLENOR_EXCHANGE_RECORD 
	INNER JOIN   M_PSN_RED_LIST
		ON M_VALLENOR_EXCHANGE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN 
	LEFT JOIN D_MEDPSNTYPE  
		ON D_MEDPSNTYPE.CODE = '21'
	LEFT JOIN 	M_CORPORATION_COMMON 
		ON M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
	LEFT JOIN VIEW_AREA 
		ON M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG = VIEW_AREA.MI_CODE
    LEFT JOIN D_Out_hospital 
		ON D_Out_hospital.MI_CODE = M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG
    LEFT JOIN D_OTHER_CITIES_TYPE
		ON D_OTHER_CITIES_TYPE.CODE = M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES
		ON D_LOCAL_OR_OTHER_CITIES.CODE = M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG
WHERE 
    M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
    AND NOT EXISTS (SELECT 1 FROM M_PERSON_COMMON PC WHERE PC.PSNSN = M_VALLENOR_EXCHANGE_RECORD.PSNSN)
");
                    // Same four filters as the first branch, attached to this SELECT's WHERE.
                    strBuider.AppendLine(
                        string.Format(@"
	AND M_VALLENOR_EXCHANGE_RECORD.PSNSN = {0}  
	AND M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = {1}  
	AND M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = {2}  
	 AND M_VALLENOR_EXCHANGE_RECORD.ISGS={3}
	", ToSqlLiteral(personSN), ToSqlLiteral(corpSN), ToSqlLiteral(medicalType), ToSqlLiteral(isGS)));
                }

                // Any appInfo except "ZJRC" (any case) gets this branch, so "JD" ends up with all
                // three SELECTs and "ZJRC" with only the first.
                if (appInfo.ToUpper() != "ZJRC")
                {
                    // Branch for persons in M_PSN_NOTINSTREET: MEDPSNTYPE, SEX and BIRTH are empty
                    // strings, and the belonging SSN and name repeat the declaring corporation.
                    // UNION drops only rows that match in every column, so the same SN can come
                    // back once for each branch it matches.
                    strBuider.AppendLine(@"
UNION

SELECT 
	M_VALLENOR_EXCHANGE_RECORD.SN, 
	M_PSN_NOTINSTREET.IDCARD, 
    '' AS SEX,
    '' AS BIRTH,
	M_PSN_NOTINSTREET.NAME AS PSN_NAME, 
	'' AS MEDPSNTYPE, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_CORPORATION_COMMON.SSN AS SSN_BELONG, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME_BELONG, 
	M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
	M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME,
	M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE, 
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITY_TYPE_NAME,
	M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG, 
    case when  VIEW_AREA.NAME IS NULL then D_Out_hospital.name  
    else VIEW_AREA.NAME end  AS MEDI_ORG_NAME, 
    CASE WHEN VIEW_AREA.HOS_LEVEL IS NULL THEN D_Out_hospital.HOS_LEVEL
    ELSE  VIEW_AREA.HOS_LEVEL   END  AS HOS_LEVEL,
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	START_DATE AS INH_START_DATE, 
	END_DATE AS INH_END_DATE, 
	FEE_DATE AS INH_FEE_DATE, 
	1 AS BILL_COUNT ,
    M_VALLENOR_EXCHANGE_RECORD.NOMEDI_ORG,
    M_VALLENOR_EXCHANGE_RECORD.CHARGE_NO,
    M_VALLENOR_EXCHANGE_RECORD.FEE_AMNT,
    M_VALLENOR_EXCHANGE_RECORD.GS_Card,
    M_VALLENOR_EXCHANGE_RECORD.BABY_COUNT,
    case when M_VALLENOR_EXCHANGE_RECORD.IS_DIFFICULT=0 THEN '否'
    else '是' end as IS_DIFFICULT,
    M_VALLENOR_EXCHANGE_RECORD.DIAG_INH_NO
	,M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE+M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_NO AS ELECTRONICINVOICE
FROM M_VALLENOR_EXCHANGE_RECORD 
	INNER JOIN   M_PSN_NOTINSTREET
		ON M_VALLENOR_EXCHANGE_RECORD.PSNSN = M_PSN_NOTINSTREET.PSNSN 
	LEFT JOIN 	M_CORPORATION_COMMON 
		ON M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
	LEFT JOIN VIEW_AREA 
		ON M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG = VIEW_AREA.MI_CODE
    LEFT JOIN D_Out_hospital 
		ON D_Out_hospital.MI_CODE = M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG
    LEFT JOIN D_OTHER_CITIES_TYPE
		ON D_OTHER_CITIES_TYPE.CODE = M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES
		ON D_LOCAL_OR_OTHER_CITIES.CODE = M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG
WHERE 
    M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
");
                    // Same four filters again for this branch.
                    strBuider.AppendLine(
                        string.Format(@"
	AND M_VALLENOR_EXCHANGE_RECORD.PSNSN = {0}  
	AND M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = {1}  
	AND M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = {2}  
	 AND M_VALLENOR_EXCHANGE_RECORD.ISGS={3}
	", ToSqlLiteral(personSN), ToSqlLiteral(corpSN), ToSqlLiteral(medicalType), ToSqlLiteral(isGS)));
                }
                // Runs the whole assembled UNION text as one query.
                DataSet ds = db.GetDataSet(strBuider.ToString());
                // Fetched once per call, outside the loop; the first row of its result supplies
                // the contact name and phone for every approval row.
                DataSet dsLink = GetMedicalLinkInfo(corpSN, operatorCorpSN);

                // With no matching records nothing is added to dtApprove, and errorMessage stays
                // empty.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // The record's SN is both the approval row key and the key for the
                        // per-item amount lookup further down.
                        string exchangeSN = Convert.ToString(row["sn"]);
                        string localOrOther = Convert.ToString(row["Area_Flag"]);
                        // Stays empty when Other_City_Type is DBNull or an empty string; the two
                        // cases are treated the same below.
                        string otherLocal = "";
                        if (row["Other_City_Type"] != DBNull.Value && Convert.ToString(row["Other_City_Type"]).Length > 0)
                        {
                            otherLocal = Convert.ToString(row["Other_City_Type"]);
                        }
                    
                        //生成审批信息
                        DataRow dr = dtApprove.NewRow();
                        dr["SN"] = exchangeSN;
                        dr["MedPsnType"] = row["MEDPSNTYPE"];
                        // Without link info, Link_Man and Link_Tel keep whatever default the
                        // caller's table gives them.
                        if (dsLink != null && dsLink.Tables.Count > 0 && dsLink.Tables[0].Rows.Count > 0)
                        {
                            dr["Link_Man"] = dsLink.Tables[0].Rows[0]["LinkName"];
                            dr["Link_Tel"] = dsLink.Tables[0].Rows[0]["LinkTel"];
                        }

                        // DBNull.ToString() gives an empty string, so a record with no hospital
                        // level still reaches getHOS_LEVEL_Name.
                        dr["HOS_LEVEL_NAME"] = getHOS_LEVEL_Name(row["HOS_LEVEL"].ToString());
                        dr["Area_Flag"] = localOrOther;
                        dr["Area_Flag_Name"] = row["AREA_FLAG_NAME"];
                        // With no other-city type, the type column is set to null and its name
                        // column falls back to the area flag name, so the name column is always
                        // filled from one of the two.
                        if (otherLocal.Length == 0)
                        {
                            dr["Other_Cities_Type"] = DBNull.Value;
                            dr["Other_Cities_Type_Name"] = row["AREA_FLAG_NAME"];
                        }
                        else
                        {
                            dr["Other_Cities_Type"] = otherLocal;
                            dr["Other_Cities_Type_Name"] = row["OTHER_CITY_TYPE_NAME"];
                        }

                        // Taken from the parameter, not the query row. A non-numeric personSN
                        // throws here; rows added earlier in the loop stay in dtApprove.
                        dr["PsnSN"] = Convert.ToInt64(personSN);
                        dr["IDCard"] = row["IDCard"];
                        dr["Psn_Name"] = row["Psn_Name"];
                        // Takes the ID-card path whenever BIRTH is empty, which always happens for
                        // the red-list and not-in-street branches, or for "JD" when SEX came back
                        // empty. Otherwise SEX and BIRTH are read from the row.
                        if (string.IsNullOrEmpty(row["BIRTH"].ToString()) || (appInfo.ToUpper() == "JD" && (row["SEX"] == null || string.IsNullOrEmpty(row["SEX"].ToString()))))
                        {
                            string idCard = Convert.ToString(row["idcard"]);
                            string psnGender = "";
                            int psnAge = 0;
                            // Sex and age are worked out from the ID card as of today's system
                            // date, formatted yyyy-MM-dd; psnAge starts at 0 before the call.
                            Global.GetSexAndAgeFromIDCard(idCard, Util.GetSysDateTime().ToString("yyyy-MM-dd"), ref psnGender, ref psnAge);
                            dr["Sex"] = psnGender;
                            dr["Age"] = psnAge;
                        }
                        else
                        {
                            // Uses the sex name joined from D_SEX and computes the age from BIRTH
                            // below.
                            dr["Sex"] = row["SEX"];
                            string birth = row["BIRTH"].ToString().Trim();
                            // BIRTH is cut as yyyyMMdd into yyyy-MM-dd before computing the age,
                            // so "19800215" becomes "1980-02-15"; fewer than eight characters
                            // leave Age unset.
                            if (birth.Length >= 8)
                            {
                                birth = string.Format("{0}-{1}-{2}", birth.Substring(0, 4), birth.Substring(4, 2), birth.Substring(6, 2));
                                dr["Age"] = Global.GetAge(birth, Util.GetSysDateTime().ToString("yyyy-MM-dd"));
                            }
                        }

                        dr["MedPsnType"] = row["MedPsnType"];
                        dr["DECLARE_CORP"] = corpSN;
                        dr["SSN"] = row["SSN"];
                        dr["Corp_Name"] = row["Corp_Name"];
                        dr["SSN_Belong"] = row["SSN_Belong"];
                        dr["Corp_Name_Belong"] = row["Corp_Name_Belong"];
                        dr["Medical_Type"] = row["Medical_Type_Code"];
                        dr["Medical_Type_Name"] = row["Medical_Type_Name"];
                        dr["Inh_Start_Date"] = row["Inh_Start_Date"];
                        dr["Inh_End_Date"] = row["Inh_End_Date"];
                        dr["Inh_Fee_Date"] = row["Inh_Fee_Date"];

                        // Expects yyyyMMdd text in both dates; a shorter value makes Substring
                        // throw, which ends the loop through the catch. If either date is empty,
                        // Inh_Total_Days is left unset.
                        string infoStartDate = Convert.ToString(row["Inh_Start_Date"]);
                        string infoEndDate = Convert.ToString(row["Inh_End_Date"]);
                        if (infoStartDate.Length > 0 && infoEndDate.Length > 0)
                        {
                            DateTime startDate = new DateTime(Convert.ToInt16(infoStartDate.Substring(0, 4)), Convert.ToInt16(infoStartDate.Substring(4, 2)), Convert.ToInt16(infoStartDate.Substring(6, 2)));
                            DateTime endDate = new DateTime(Convert.ToInt16(infoEndDate.Substring(0, 4)), Convert.ToInt16(infoEndDate.Substring(4, 2)), Convert.ToInt16(infoEndDate.Substring(6, 2)));
                            // Counts the days between the two dates, not counting the end day.
                            // Start day 1 and end day 5 of one month give 4, while a same-day stay
                            // gives 0 and is raised to 1.
                            TimeSpan days = endDate - startDate;
                            if (endDate == startDate)
                            {
                                dr["Inh_Total_Days"] = days.Days + 1;
                            }
                            else
                            {
                                dr["Inh_Total_Days"] = days.Days;
                            }

                        }
                        dr["Bill_Count"] = row["Bill_Count"];
                        dr["Medi_Org"] = row["Medi_Org"];
                        // When NOMEDI_ORG has text it replaces the organisation name, and
                        // OutHosp_Names repeats it in brackets: "X" becomes "(X)". Otherwise
                        // OutHosp_Names is an empty string.
                        dr["Medi_Org_Name"] = string.IsNullOrEmpty(row["NOMEDI_ORG"].ToString()) ? row["Medi_Org_Name"].ToString() : row["NOMEDI_ORG"].ToString();
                        dr["OutHosp_Names"] = string.IsNullOrEmpty(row["NOMEDI_ORG"].ToString()) ? "" : "(" + row["NOMEDI_ORG"].ToString() + ")";

                        // Copies query columns into approval columns under different names:
                        // CHARGE_NO becomes FEE_CODE, GS_Card becomes GS_ID, and DIAG_INH_NO
                        // becomes MedicalRecordNo.
                        dr["FEE_CODE"] = row["CHARGE_NO"];
                        dr["FEE_AMNT"] = row["FEE_AMNT"];
                        dr["GS_ID"] = row["GS_Card"];
                        dr["MedicalRecordNo"] = row["DIAG_INH_NO"];
                        dr["BABY_COUNT"] = row["BABY_COUNT"];
                        dr["IS_DIFFICULT"] = row["IS_DIFFICULT"];

                        // Built in SQL by joining the invoice code and number with '+'.
                        dr["ELECTRONICINVOICE"] = row["ELECTRONICINVOICE"];

                        #region 获取结算金额

                        //根据结算交易号生成汇总信息
                        strBuider.Remove(0, strBuider.Length);
                        //费用详细信息获取
                        DataSet dsApproveDetail = GetItemSummaryRecordByExchangeSN(exchangeSN);

                        // Per-item totals for this one unapproved record. FillItemSummaryAmnt runs
                        // only when there are detail rows; otherwise the amount columns keep their
                        // defaults.
                        if (dsApproveDetail != null && dsApproveDetail.Tables.Count > 0 && dsApproveDetail.Tables[0].Rows.Count > 0)
                        {
                           
                            // The first flag is true only for the two HandCraftTypeEnum outpatient
                            // types named here; the second is true only when isGS equals the
                            // numeric code of VALLENORTypeEnum.SY as text.
                            FillItemSummaryAmnt(dr, dsApproveDetail, Convert.ToInt32(dr["Medical_Type"]).Equals(Convert.ToInt32(HandCraftTypeEnum.Normal)) || Convert.ToInt32(dr["Medical_Type"]).Equals(Convert.ToInt32(HandCraftTypeEnum.Special)), Convert.ToInt32(VALLENORTypeEnum.SY).ToString().Equals(isGS));
                        }

                        #endregion

                        // The row is added only after every field is set. An exception partway
                        // through leaves that row out, but rows added earlier remain, because
                        // dtApprove is changed in place.
                        dtApprove.Rows.Add(dr);
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so a caller learns of a failure only through a
                // non-empty errorMessage.
                errorMessage = errorMessage + ex.Message;
            }
        }

        /// <summary>
        /// 获取结算明细信息
        /// </summary>
        /// <param name="sExchangeSN">结算主表</param>
        /// <param name="appNo">审批号</param>
        /// <returns></returns>
        private DataSet GetItemSummaryRecordByExchangeSN(string sExchangeSN, string appNo = null)
        {
            // Sums SUM and AMOUNT for each Item across the matching detail rows, returning them as
            // Summary and COUNT. The record and detail tables are joined by SN in the WHERE
            // clause.
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.AppendLine(@"
Select 
M_VALLENOR_EXCHANGE_DETAIL.Item, 
SUM(M_VALLENOR_EXCHANGE_DETAIL.SUM) As Summary,
SUM(M_VALLENOR_EXCHANGE_DETAIL.AMOUNT) AS COUNT
From M_VALLENOR_Exchange_Record, 
M_VALLENOR_EXCHANGE_DETAIL 
Where M_VALLENOR_Exchange_Record.SN = M_VALLENOR_EXCHANGE_DETAIL.SN 
");
            // With no approval number, the query is limited to the one record SN and only while
            // that record is unapproved. With an approval number, every record carrying it is
            // summed and sExchangeSN is not used. MakeApproveNoGroup always takes the first path.
            if (string.IsNullOrEmpty(appNo))
            {
                strBuilder.AppendLine(" And M_VALLENOR_Exchange_Record.Approve_Tab_No Is Null ");
                strBuilder.AppendLine(string.Format(" AND M_VALLENOR_Exchange_Record.SN = {0}", ToSqlLiteral(sExchangeSN)));
            }
            else
            {
                strBuilder.AppendLine(string.Format(" AND M_VALLENOR_Exchange_Record.Approve_Tab_No = {0}", ToSqlLiteral(appNo)));
            }
            // Must come after every WHERE condition, which is why it is appended last on both
            // paths.
            strBuilder.AppendLine(" GROUP BY M_VALLENOR_EXCHANGE_DETAIL.Item ");
            return db.GetDataSet(strBuilder.ToString());
        }

        /// <summary>
        /// 获取异地安置login信息
        /// </summary>
        /// <param name="personSN"></param>
        /// <param name="corpSN"></param>
        /// <param name="medicalType"></param>
        /// <param name="isGS"></param>
        /// <param name="localOrOther"></param>
        /// <returns></returns>
        public DataSet GetExchangeInfo(string personSN, string corpSN, string medicalType, string isGS, string localOrOther = "")
        {
            // Returns display columns for exchange records, filtered by whichever arguments are
            // given and always limited to unapproved records.
            StringBuilder strBuilder = new StringBuilder();
            // "WHERE 1 = 1" lets every optional filter below begin with " AND" whether or not an
            // earlier one was added. Append adds no line break, so each filter starts with its own
            // space.
            strBuilder.Append(@"
SELECT 
    M_VALLENOR_EXCHANGE_RECORD.SN, 
    M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
    D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE,
    M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG AS AREA_FLAG_CODE, 
    D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG,
    M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE AS OTHER_CITY_TYPE_CODE, 
    D_OTHER_CITIES_TYPE.NAME AS OTHER_CITY_TYPE,
    M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG, 
    case when  VIEW_AREA.NAME IS NULL then og.name  
    else VIEW_AREA.NAME end AS MEDI_ORG_NAME,
    M_VALLENOR_EXCHANGE_RECORD.NOMEDI_ORG,
    M_VALLENOR_EXCHANGE_RECORD.DIAG_INH_NO, 
    M_VALLENOR_EXCHANGE_RECORD.CHARGE_NO, 
    M_VALLENOR_EXCHANGE_RECORD.START_DATE,
    M_VALLENOR_EXCHANGE_RECORD.END_DATE,
    M_VALLENOR_EXCHANGE_RECORD.FEE_DATE,
    M_VALLENOR_EXCHANGE_RECORD.INH_TYPE,
    M_VALLENOR_EXCHANGE_RECORD.INH_MODE,
    D_INH_TYPE.NAME AS INH_TYPE_NAME,
    D_INH_MODE.NAME AS INH_MODE_NAME,
    M_VALLENOR_EXCHANGE_RECORD.BILL_COUNT, 
    M_VALLENOR_EXCHANGE_RECORD.FEE_AMNT, 
    M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO,
    D_SPECIALID.NAME AS SPECIAL_NAME,
    D_OUT_Mode.NAME AS Out_MODE_NAME,
    D_Diag_Type.NAME AS Diag_Type_NAME,
    M_VALLENOR_EXCHANGE_RECORD.First_IN_DATE,
    M_VALLENOR_EXCHANGE_RECORD.Diag_Info,
    M_VALLENOR_EXCHANGE_RECORD.Baby_Count,
    M_VALLENOR_EXCHANGE_RECORD.Is_Difficult,
    M_VALLENOR_EXCHANGE_RECORD.GS_Card,
    M_VALLENOR_EXCHANGE_RECORD.SPECIALTYPE,
    M_VALLENOR_EXCHANGE_RECORD.Out_MODE,
    M_VALLENOR_EXCHANGE_RECORD.Diag_Type,
    M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE,
    M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_NO,
   M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_CODE+M_VALLENOR_EXCHANGE_RECORD.ELECTRONICINVOICE_NO AS ELECTRONICINVOICE
FROM M_VALLENOR_EXCHANGE_RECORD    
    LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
        ON M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE
    LEFT JOIN D_OTHER_CITIES_TYPE 
        ON M_VALLENOR_EXCHANGE_RECORD.OTHER_CITY_TYPE = D_OTHER_CITIES_TYPE.CODE
    LEFT JOIN D_MEDICAL_TYPE 
        ON M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE
    LEFT JOIN M_APPROVE_TABLE_RECORD 
		ON M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN
	LEFT JOIN VIEW_AREA 
		ON VIEW_AREA.MI_CODE = M_VALLENOR_EXCHANGE_RECORD.MEDI_ORG
    LEFT JOIN D_Out_hospital og 
        ON M_VALLENOR_EXCHANGE_RECORD.Medi_Org=og.Mi_Code  
    LEFT JOIN D_INH_TYPE 
        ON D_INH_TYPE.CODE = M_VALLENOR_EXCHANGE_RECORD.INH_TYPE
    LEFT JOIN D_INH_MODE 
        ON D_INH_MODE.CODE = M_VALLENOR_EXCHANGE_RECORD.INH_MODE
    LEFT JOIN D_SPECIALID
    	ON D_SPECIALID.CODE=M_VALLENOR_EXCHANGE_RECORD.SPECIALTYPE
    LEFT JOIN  D_OUT_Mode
       ON D_OUT_Mode.CODE=M_VALLENOR_EXCHANGE_RECORD.Out_MODE
    LEFT JOIN D_Diag_Type
       ON D_Diag_Type.CODE=M_VALLENOR_EXCHANGE_RECORD.Diag_Type
WHERE 1 = 1  
");
            // Each filter is skipped when its argument is null or empty; with all of them empty,
            // every unapproved record is returned.
            if (!string.IsNullOrEmpty(personSN))
            {
                strBuilder.Append(string.Format(" AND M_VALLENOR_EXCHANGE_RECORD.PSNSN = {0}", ToSqlLiteral(personSN)));
            }
            if (!string.IsNullOrEmpty(corpSN))
            {
                strBuilder.Append(string.Format(" AND M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = {0}", ToSqlLiteral(corpSN)));
            }
            if (!string.IsNullOrEmpty(medicalType))
            {
                strBuilder.Append(string.Format(" AND M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE ={0}", ToSqlLiteral(medicalType)));
            }
            if (!string.IsNullOrEmpty(isGS))
            {
                strBuilder.Append(string.Format(" AND M_VALLENOR_EXCHANGE_RECORD.isGS ={0}", ToSqlLiteral(isGS)));
            }
            if (!string.IsNullOrEmpty(localOrOther))
            {
                strBuilder.Append(string.Format(" AND M_VALLENOR_EXCHANGE_RECORD.AREA_FLAG ={0}", ToSqlLiteral(localOrOther)));
            }
            // Always appended, so records that already have an approval table number are never
            // returned.
            strBuilder.Append(" AND M_VALLENOR_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL");


            return db.GetDataSet(strBuilder.ToString());
        }

        /// <summary>
        /// 获取异地安置审批结算明细
        /// </summary>
        /// <param name="exchangeSN"></param>
        /// <returns></returns>
        public DataSet GetExchangeDetailInfo(string exchangeSN)
        {
            // Returns every detail row of the record, unsummed and whether or not the record is
            // approved, unlike GetItemSummaryRecordByExchangeSN.
            return db.GetDataSet(string.Format("SELECT * FROM M_VALLENOR_EXCHANGE_DETAIL WHERE SN = {0}", ToSqlLiteral(exchangeSN)));
        }

        /// <summary>
        /// 生成带引号并转义的SQL字符串常量
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            // Null becomes an empty quoted literal, and each single quote is doubled, so a'b
            // becomes 'a''b'. The result is always quoted, even for values compared with numeric
            // columns.
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
