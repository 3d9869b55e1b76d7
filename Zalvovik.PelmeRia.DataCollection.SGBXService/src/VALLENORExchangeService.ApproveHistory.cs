/*
 * Queries approval forms for one unit and fills a caller-supplied DataTable with one row per form,
 * adding per-item totals, settlement dates, physician summaries and contact details; it also sends
 * forms back by deleting them and unlinking their exchange records. QueryApproveHistory validates
 * its inputs and builds one SQL text of one to three SELECT parts joined by UNION ALL. It runs
 * that text through db and then, for each result row, issues further per-form queries through the
 * helpers below and the fill methods. One StringBuilder is shared between the main query and each
 * form's follow-up queries, so it is cleared before and after each form's queries. Filter values
 * are written straight into the SQL text: integer inputs must first pass IsSqlInteger, and text
 * inputs go through EscapeSqlText.
 */
using System;
using System.Data;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common.Bussiness.Exchange;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common;
namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    public partial class VALLENORExchangeService : MarshalByRefObject, IGSSYExchangeService
    {
        /// <summary>
        /// 获取审批单列表
        /// </summary>
        /// <param name="appInfo">当前应用程序类型</param>
        /// <param name="idCard">身份证</param>
        /// <param name="name">姓名</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="opStartDate">开始时间</param>
        /// <param name="opEndDate">结束时间</param>
        /// <param name="feePsnType">读卡：0,手动：1</param>
        /// <param name="operatorCorpSN">操作员单位编号</param>
        /// <param name="isGS">-1 查询所有申报数据，0 查询贯生数据，1 查询非贯生数据</param>
        /// <param name="dtApprove">审批列表</param>
        /// <param name="errorMessage">错误信息</param>
        public void QueryApproveHistory(string appInfo, string idCard, string name, string corpSN, string opStartDate, string opEndDate, string feePsnType, string operatorCorpSN, string isGS, ref DataTable dtApprove, out string errorMessage)
        {
            //初始化消息
            errorMessage = "";
            #region 校验

            // corpSN is required because every SELECT part filters on it, so an empty value
            // returns before any SQL is built.
            if (string.IsNullOrEmpty(corpSN))
            {
                errorMessage = "单位不能为空！";
                return;
            }
            // dtApprove is filled in place, not replaced: rows are appended to whatever it already
            // holds, so it must already have every column written below, such as SN, PsnSN, Age,
            // Inh_Total_Days and the THREE_, TWO_ and ONE_ columns.
            if (dtApprove == null)
            {
                errorMessage = "审批表不能为空！";
                return;
            }

            // operatorCorpSN is required as well; the value -1 is accepted and later means that no
            // Declare_Corp filter is added.
            if (string.IsNullOrEmpty(operatorCorpSN))
            {
                errorMessage = "操作员单位编号不能为空！";
                return;
            }

            // Both unit numbers go into the SQL without quotes, so they must parse as a long;
            // IsSqlInteger also accepts an empty value, but the checks above have already ruled
            // that out.
            if (!IsSqlInteger(corpSN) || !IsSqlInteger(operatorCorpSN))
            {
                errorMessage = "单位编号格式不正确！";
                return;
            }
            // Start and end are expected as yyyyMMdd digits and may each be empty, which drops
            // that bound; a value containing dashes or slashes fails here.
            if (!IsSqlInteger(opStartDate) || !IsSqlInteger(opEndDate))
            {
                errorMessage = "时间格式不正确！";
                return;
            }
            // isGS may be empty or any integer; only -1 is rewritten below, and 0 also turns on
            // the physician-fee summary for Normal forms.
            if (!IsSqlInteger(isGS))
            {
                errorMessage = "贯生类型格式不正确！";
                return;
            }
            // An isGS of -1 asks for all declaration data, the same as an empty isGS.
            if (isGS == "-1")
            {
                isGS = string.Empty;
            }
            #endregion

            // The builder holds the main query first and is then cleared and reused for each
            // form's follow-up queries inside the loop.
            StringBuilder sqlCmd = new StringBuilder();
            // First part: forms with STATUS 1 joined to active units and to M_PERSON_COMMON. The
            // code tables are LEFT JOINed, so a missing code keeps the row with a null name. The
            // lines starting with -- are SQL comments and filter nothing. All three parts must
            // keep the same column list and order, because UNION ALL matches columns by position.
            sqlCmd.AppendLine(@"
SELECT 
	M_VALLENOR_APPROVE_TABLE_RECORD.SN, 
	M_VALLENOR_APPROVE_TABLE_RECORD.PSNSN, 
	M_VALLENOR_APPROVE_TABLE_RECORD.DECLARE_CORP, 
	M_PERSON_COMMON.IDCARD, 
    D_SEX.NAME AS SEX,
    Convert(nvarchar,M_PERSON_COMMON.BIRTH) AS BIRTH, 
	M_PERSON_COMMON.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN,
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_CORPORATION_COMMON.SSN AS SSN_BELONG, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME_BELONG, 
	M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	M_VALLENOR_APPROVE_TABLE_RECORD.BRIEF,  
    M_VALLENOR_APPROVE_TABLE_RECORD.AREA_FLAG,
    M_VALLENOR_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE,
    D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME,
    D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME,
    M_VALLENOR_APPROVE_TABLE_RECORD.BARCODE
FROM 
	M_VALLENOR_APPROVE_TABLE_RECORD  
	INNER JOIN M_CORPORATION_COMMON 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN
			AND M_VALLENOR_APPROVE_TABLE_RECORD.STATUS = 1 
	INNER JOIN M_PERSON_COMMON  
		ON M_VALLENOR_APPROVE_TABLE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES  
		ON M_VALLENOR_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE
    LEFT JOIN D_SEX
        ON D_SEX.CODE = M_PERSON_COMMON.SEX    
WHERE M_CORPORATION_COMMON.STATUS = 1
--    AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_STATUS = 0
--    AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_BATCH_NO IS NULL
");
            // corpSN is non-empty after validation, so this unit filter is always added.
            if (!string.IsNullOrEmpty(corpSN))
            {
                sqlCmd.AppendLine(string.Format("  And M_CORPORATION_COMMON.CorpSN = {0} ", corpSN));
            }
            if (!string.IsNullOrEmpty(idCard))
            {
                // Text filters are quoted, with each single quote doubled, so a'b is written as
                // 'a''b'.
                sqlCmd.AppendLine(string.Format("  And M_PERSON_COMMON.IDCard = '{0}' ", EscapeSqlText(idCard)));
            }
            if (!string.IsNullOrEmpty(name))
            {
                sqlCmd.AppendLine(string.Format("  And M_PERSON_COMMON.Name = '{0}' ", EscapeSqlText(name)));
            }
            if (!string.IsNullOrEmpty(opStartDate))
            {
                // OpDate is compared as a 14-digit number. yyyyMMdd followed by 000000 is the
                // first moment of the start day. On the end bound, 999999 is above any real
                // hhmmss, so the whole end day is included.
                sqlCmd.AppendLine(string.Format("  And M_VALLENOR_APPROVE_TABLE_RECORD.OpDate >= {0}", opStartDate + "000000"));
            }
            if (!string.IsNullOrEmpty(opEndDate))
            {
                sqlCmd.AppendLine(string.Format(" And M_VALLENOR_APPROVE_TABLE_RECORD.OpDate <= {0}", opEndDate + "999999"));
            }
            // -1 means forms declared by any unit; any other value keeps only forms whose
            // Declare_Corp is the operator's unit.
            if (!string.IsNullOrEmpty(operatorCorpSN) && !operatorCorpSN.Equals("-1"))
            {
                sqlCmd.AppendLine(string.Format(" And M_VALLENOR_APPROVE_TABLE_RECORD.Declare_Corp = {0} ", operatorCorpSN));
            }
            //读卡  手动
            if (!string.IsNullOrEmpty(feePsnType))
            {
                // feePsnType 0 keeps persons whose FEEPSNTYPE is 12 or 13, and 1 keeps all others;
                // any other value adds no filter.
                if (feePsnType == "0")
                {
                    sqlCmd.AppendLine(" AND  M_PERSON_COMMON.FEEPSNTYPE IN ('12','13')");
                }
                if (feePsnType == "1")
                {
                    sqlCmd.AppendLine(" AND  M_PERSON_COMMON.FEEPSNTYPE NOT IN ('12','13')");
                }

            }
            //贯生、非贯生
            if (!string.IsNullOrEmpty(isGS))
            {
                // An empty isGS, which -1 became above, adds no ISGS filter.
                sqlCmd.AppendFormat(@"	AND  M_VALLENOR_APPROVE_TABLE_RECORD.ISGS= {0}  ", isGS).AppendLine();
            }

            //外部机构 加条件
            if (appInfo.ToUpper().Equals("JD"))
            {
                // Added only when appInfo is JD. This part reads persons from M_PSN_RED_LIST
                // instead of M_PERSON_COMMON, returns empty SEX and BIRTH, and takes SSN_BELONG
                // and CORP_NAME_BELONG from that list. appInfo must not be null, since ToUpper is
                // called on it.
                sqlCmd.AppendLine(
                        @"
UNION ALL

SELECT 
	M_VALLENOR_APPROVE_TABLE_RECORD.SN, 
	M_VALLENOR_APPROVE_TABLE_RECORD.PSNSN, 
	M_VALLENOR_APPROVE_TABLE_RECORD.DECLARE_CORP, 
	M_PSN_RED_LIST.IDCARD, 
    '' AS SEX,
    '' AS BIRTH,
	M_PSN_RED_LIST.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN,
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_PSN_RED_LIST.SSN AS SSN_BELONG, 
	M_PSN_RED_LIST.CORP_NAME AS CORP_NAME_BELONG, 
	M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	M_VALLENOR_APPROVE_TABLE_RECORD.BRIEF ,
    M_VALLENOR_APPROVE_TABLE_RECORD.AREA_FLAG,
    M_VALLENOR_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE,
    D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME,
    D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME ,
    M_VALLENOR_APPROVE_TABLE_RECORD.BARCODE
FROM 
	M_VALLENOR_APPROVE_TABLE_RECORD  
	INNER JOIN M_CORPORATION_COMMON 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN
			AND M_VALLENOR_APPROVE_TABLE_RECORD.STATUS = 1 
	INNER JOIN M_PSN_RED_LIST
		ON M_VALLENOR_APPROVE_TABLE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES  
		ON M_VALLENOR_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE
WHERE  M_CORPORATION_COMMON.STATUS = 1
   -- AND M_APPROVE_TABLE_RECORD.EXP_STATUS = 0
   -- AND M_APPROVE_TABLE_RECORD.EXP_BATCH_NO IS NULL
");
                // The filters are repeated because each SELECT in a UNION ALL has its own WHERE;
                // here ID card and name refer to M_PSN_RED_LIST.
                if (!string.IsNullOrEmpty(corpSN))
                {
                    sqlCmd.AppendLine(string.Format("  And M_CORPORATION_COMMON.CorpSN = {0} ", corpSN));
                }
                if (!string.IsNullOrEmpty(idCard))
                {
                    sqlCmd.AppendLine(string.Format("  And M_PSN_RED_LIST.IDCard = '{0}' ", EscapeSqlText(idCard)));
                }
                if (!string.IsNullOrEmpty(name))
                {
                    sqlCmd.AppendLine(string.Format("  And M_PSN_RED_LIST.Name = '{0}' ", EscapeSqlText(name)));
                }
                if (!string.IsNullOrEmpty(opStartDate))
                {
                    sqlCmd.AppendLine(string.Format("  And M_VALLENOR_APPROVE_TABLE_RECORD.OpDate >= {0}", opStartDate + "000000"));
                }
                if (!string.IsNullOrEmpty(opEndDate))
                {
                    sqlCmd.AppendLine(string.Format(" And M_VALLENOR_APPROVE_TABLE_RECORD.OpDate <= {0}", opEndDate + "999999"));
                }
                if (!string.IsNullOrEmpty(operatorCorpSN) && !operatorCorpSN.Equals("-1"))
                {
                    sqlCmd.AppendLine(string.Format(" And M_VALLENOR_APPROVE_TABLE_RECORD.Declare_Corp = {0} ", operatorCorpSN));
                }
                //读卡  手动
                if (!string.IsNullOrEmpty(feePsnType))
                {
                    // These conditions compare two constants, so feePsnType 0 keeps every red-list
                    // row and 1 drops them all.
                    if (feePsnType == "0")
                    {
                        sqlCmd.AppendLine(" AND  '12' IN ('12','13')");
                    }
                    if (feePsnType == "1")
                    {
                        sqlCmd.AppendLine(" AND  '12' NOT IN ('12','13')");
                    }

                }
                //贯生、非贯生
                if (!string.IsNullOrEmpty(isGS))
                {
                    sqlCmd.AppendFormat(
                        @" 	And M_VALLENOR_APPROVE_TABLE_RECORD.ISGS = {0} ", isGS).AppendLine();
                }
            }
            

            // Every appInfo except ZJRC gets a third part from M_PSN_NOTINSTREET, but only when
            // feePsnType is empty; any feePsnType value leaves these persons out.
            if (!appInfo.ToUpper().Equals("ZJRC"))
            {
                //非职居 加条件
                if (string.IsNullOrEmpty(feePsnType))
                {
                    // As in the red-list part, SEX and BIRTH come back empty; SSN_BELONG and
                    // CORP_NAME_BELONG repeat the declaring unit's values.
                    sqlCmd.AppendLine(
                            @"
UNION ALL

SELECT 
	M_VALLENOR_APPROVE_TABLE_RECORD.SN, 
	M_VALLENOR_APPROVE_TABLE_RECORD.PSNSN, 
	M_VALLENOR_APPROVE_TABLE_RECORD.DECLARE_CORP, 
	M_PSN_NOTINSTREET.IDCARD, 
    '' AS SEX,
    '' AS BIRTH,
	M_PSN_NOTINSTREET.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN,
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_CORPORATION_COMMON.SSN AS SSN_BELONG, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME_BELONG, 
	M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	M_VALLENOR_APPROVE_TABLE_RECORD.BRIEF ,
    M_VALLENOR_APPROVE_TABLE_RECORD.AREA_FLAG,
    M_VALLENOR_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE,
    D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME,
    D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME ,
    M_VALLENOR_APPROVE_TABLE_RECORD.BARCODE
FROM 
	M_VALLENOR_APPROVE_TABLE_RECORD  
	INNER JOIN M_CORPORATION_COMMON 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN
			AND M_VALLENOR_APPROVE_TABLE_RECORD.STATUS = 1 
	INNER JOIN M_PSN_NOTINSTREET
		ON M_VALLENOR_APPROVE_TABLE_RECORD.PSNSN = M_PSN_NOTINSTREET.PSNSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_VALLENOR_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES  
		ON M_VALLENOR_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_VALLENOR_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE
WHERE  M_CORPORATION_COMMON.STATUS = 1
   -- AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_STATUS = 0
   -- AND M_VALLENOR_APPROVE_TABLE_RECORD.EXP_BATCH_NO IS NULL
");
                    // The filters mirror the first part, with ID card and name read from
                    // M_PSN_NOTINSTREET.
                    if (!string.IsNullOrEmpty(corpSN))
                    {
                        sqlCmd.AppendLine(string.Format("  And M_CORPORATION_COMMON.CorpSN = {0} ", corpSN));
                    }
                    if (!string.IsNullOrEmpty(idCard))
                    {
                        sqlCmd.AppendLine(string.Format("  And M_PSN_NOTINSTREET.IDCard = '{0}' ", EscapeSqlText(idCard)));
                    }
                    if (!string.IsNullOrEmpty(name))
                    {
                        sqlCmd.AppendLine(string.Format("  And M_PSN_NOTINSTREET.Name = '{0}' ", EscapeSqlText(name)));
                    }
                    if (!string.IsNullOrEmpty(opStartDate))
                    {
                        sqlCmd.AppendLine(string.Format("  And M_VALLENOR_APPROVE_TABLE_RECORD.OpDate >= {0}", opStartDate + "000000"));
                    }
                    if (!string.IsNullOrEmpty(opEndDate))
                    {
                        sqlCmd.AppendLine(string.Format(" And M_VALLENOR_APPROVE_TABLE_RECORD.OpDate <= {0}", opEndDate + "999999"));
                    }
                    if (!string.IsNullOrEmpty(operatorCorpSN) && !operatorCorpSN.Equals("-1"))
                    {
                        sqlCmd.AppendLine(string.Format(" And M_VALLENOR_APPROVE_TABLE_RECORD.Declare_Corp = {0} ", operatorCorpSN));
                    }
                    //贯生、非贯生
                    if (!string.IsNullOrEmpty(isGS))
                    {
                        sqlCmd.AppendFormat(
                            @" 	And M_VALLENOR_APPROVE_TABLE_RECORD.ISGS = {0} ", isGS).AppendLine();
                    }
                }
            }

            // UNION ALL keeps duplicates, so a form whose PSNSN matches rows in more than one
            // person table is returned once per match.
            DataSet dsApproveRecord = db.GetDataSet(sqlCmd.ToString());

            // Contact details are read once for the unit pair and reused for every output row
            // below.
            DataSet dsMedical = GetMedicalLinkInfo(corpSN, operatorCorpSN);
            // With no result rows, dtApprove is left unchanged and errorMessage stays empty.
            if (dsApproveRecord != null && dsApproveRecord.Tables.Count > 0 && dsApproveRecord.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drQuery in dsApproveRecord.Tables[0].Rows)
                {
                    #region 赋值
                    string sSN = Convert.ToString(drQuery["SN"]);
                    string psnSN = Convert.ToString(drQuery["PSNSN"]);
                    string sDeclareCorp = Convert.ToString(drQuery["DECLARE_CORP"]);
                    // Each result row becomes one new row, which is added to dtApprove only at the
                    // end of the iteration.
                    DataRow drAppoveRow = dtApprove.NewRow();
                    drAppoveRow["SN"] = sSN;
                    // PSNSN must convert to a 64-bit integer; Convert.ToInt64 throws on an empty
                    // or non-numeric value.
                    drAppoveRow["PsnSN"] = Convert.ToInt64(psnSN);
                    drAppoveRow["IDCard"] = drQuery["IDCard"];
                    //身份证号为了加星号要求，添加姓名和身份证到履历表
                    drAppoveRow["Psn_Name"] = drQuery["Psn_Name"];

                    // For JD and PTDW, an empty SEX means sex and age are derived from the ID
                    // card, using the Util.GetSysDateTime date in yyyy-MM-dd form. The red-list
                    // and not-in-street parts always return an empty SEX. A DBNull SEX also counts
                    // as empty, because its ToString is an empty string.
                    if ((appInfo.ToUpper() == "JD" && (drQuery["SEX"] == null || string.IsNullOrEmpty(drQuery["SEX"].ToString()))
                        || (appInfo.ToUpper() == "PTDW" && (drQuery["SEX"] == null || string.IsNullOrEmpty(drQuery["SEX"].ToString())))))
                    {
                        string sIdCard = Convert.ToString(drQuery["idcard"]);
                        string sSex = "";
                        int iAge = 0;
                        Global.GetSexAndAgeFromIDCard(sIdCard, Util.GetSysDateTime().ToString("yyyy-MM-dd"), ref sSex, ref iAge);

                        drAppoveRow["Sex"] = sSex;
                        drAppoveRow["Age"] = iAge;
                    }
                    else
                    {
                        // Other apps copy SEX as it is, so a not-in-street row outside JD and PTDW
                        // gets an empty Sex, and its empty BIRTH leaves Age unset.
                        drAppoveRow["Sex"] = drQuery["SEX"];
                        // BIRTH must hold at least 8 characters in yyyyMMdd form. A shorter value
                        // leaves Age unset.
                        string birthDay = drQuery["BIRTH"].ToString().Trim();
                        if (birthDay.Length >= 8)
                        {
                            // yyyyMMdd becomes yyyy-MM-dd, the form Global.GetAge is given for
                            // both dates; any characters after the eighth are dropped.
                            birthDay = string.Format("{0}-{1}-{2}", birthDay.Substring(0, 4), birthDay.Substring(4, 2), birthDay.Substring(6, 2));
                            drAppoveRow["Age"] = Global.GetAge(birthDay, Util.GetSysDateTime().ToString("yyyy-MM-dd"));
                        }
                    }

                    drAppoveRow["DECLARE_CORP"] = sDeclareCorp;
                    drAppoveRow["SSN"] = drQuery["SSN"];
                    drAppoveRow["Corp_Name"] = drQuery["Corp_Name"];
                    drAppoveRow["SSN_Belong"] = drQuery["SSN_Belong"];
                    drAppoveRow["Corp_Name_Belong"] = drQuery["Corp_Name_Belong"];
                    // Medical_Type must hold an integer code, because Convert.ToInt32 reads it
                    // below and throws on a DBNull code.
                    drAppoveRow["Medical_Type"] = drQuery["Medical_Type_Code"];
                    drAppoveRow["Medical_Type_Name"] = drQuery["Medical_Type_Name"];
                    drAppoveRow["Brief"] = drQuery["Brief"];
                    drAppoveRow["Area_Flag_Name"] = drQuery["Area_Flag_Name"];
                    drAppoveRow["Other_Cities_Type_Name"] = drQuery["Other_Cities_Type_Name"];
                    drAppoveRow["Area_Flag"] = drQuery["Area_Flag"];
                    drAppoveRow["Other_Cities_Type"] = drQuery["Other_Cities_Type"];
                    #endregion

                    #region 分项汇总
                    // Clears the main query text so the builder can hold this form's settlement
                    // query; without this, the per-form SQL would be appended to the UNION text.
                    sqlCmd.Remove(0, sqlCmd.Length);
                    // The per-item totals for this form are passed to FillItemSummaryAmnt together
                    // with the two flags computed below.
                    DataSet dsSummary = GetItemSummaryRecordByAppTabNo(sSN);
                    // The amount flag is true for InHospital and FamilyBed types. The last argument is
                    // true only when isGS equals the SY enum value as a string.
                    FillItemSummaryAmnt(drAppoveRow, dsSummary, Convert.ToInt32(drAppoveRow["Medical_Type"]).Equals(Convert.ToInt32(HandCraftTypeEnum.InHospital)) || Convert.ToInt32(drAppoveRow["Medical_Type"]).Equals(Convert.ToInt32(HandCraftTypeEnum.FamilyBed)), Convert.ToInt32(Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange.VALLENORTypeEnum.SY).ToString().Equals(isGS));
                    //贯生
                    if (isGS == "0")
                    {
                        #region 医师费用汇总
                        // Physician fee totals are filled only for Normal forms when isGS is 0.
                        if (drQuery["Medical_Type_Code"].ToString().Equals(Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()))
                        {
                            DataSet dsYiShi = GetYiShiSummaryRecordByAppTabNo(sSN);
                            FillYiShiSummaryAmnt(drAppoveRow, dsYiShi);
                        }
                        #endregion
                    }
                    #endregion

                    #region 结算信息
                    // InHospital and FamilyBed forms take only the first exchange record's dates,
                    // organisation and counts, even if several records share the approval form.
                    if (drQuery["Medical_Type_Code"].ToString().Equals(Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString())
                        || drQuery["Medical_Type_Code"].ToString().Equals(Convert.ToInt32(HandCraftTypeEnum.FamilyBed).ToString()))
                    {
                        sqlCmd.Append("Select M_VALLENOR_EXCHANGE_RECORD.Start_Date As Inh_Start_Date, M_VALLENOR_EXCHANGE_RECORD.End_Date As Inh_End_Date, ");
                        sqlCmd.Append("M_VALLENOR_EXCHANGE_RECORD.Fee_Date As Inh_Fee_Date, M_VALLENOR_EXCHANGE_RECORD.Bill_Count, ");
                        //GS_ID
                        sqlCmd.Append("M_VALLENOR_EXCHANGE_RECORD.NOMEDI_ORG,M_VALLENOR_EXCHANGE_RECORD.GS_Card,");
                        // MEDI_ORG_NAME and HOS_LEVEL come from VIEW_AREA and fall back to
                        // D_Out_hospital when VIEW_AREA has no match for the organisation code.
                        sqlCmd.Append(@"M_VALLENOR_EXCHANGE_RECORD.Medi_Org, case when  VIEW_AREA.NAME IS NULL then D_Out_hospital.name  
                                                                         else VIEW_AREA.NAME end  AS MEDI_ORG_NAME, ");
                        sqlCmd.Append(@" CASE WHEN VIEW_AREA.HOS_LEVEL IS NULL THEN D_Out_hospital.HOS_LEVEL
                                              ELSE  VIEW_AREA.HOS_LEVEL END AS HOS_LEVEL, ");
                        sqlCmd.Append("M_VALLENOR_EXCHANGE_RECORD.BABY_COUNT,M_VALLENOR_EXCHANGE_RECORD.IS_DIFFICULT, ");
                        sqlCmd.Append("M_VALLENOR_EXCHANGE_RECORD.CHARGE_NO ,M_VALLENOR_EXCHANGE_RECORD.DIAG_INH_NO ");
                        sqlCmd.Append("From M_VALLENOR_EXCHANGE_RECORD Left Join View_Area On M_VALLENOR_EXCHANGE_RECORD.Medi_Org = View_Area.Mi_Code ");
                        //明细区外经办机构名称
                        sqlCmd.Append(@" LEFT JOIN D_Out_hospital ON D_Out_hospital.MI_CODE=M_VALLENOR_EXCHANGE_RECORD.Medi_Org ");
                        // sSN is appended without quotes; it comes from the SN column of the main
                        // query.
                        sqlCmd.Append("Where Approve_Tab_No = ").Append(sSN);
                        //住院信息
                        DataSet dsInhRecord = db.GetDataSet(sqlCmd.ToString());
                        // By this point, only GetFeeAndHos, called for an earlier Normal form, can
                        // have set errorMessage. In that case the method returns here without
                        // adding this row or any later one.
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            return;
                        }
                        if (dsInhRecord != null && dsInhRecord.Tables.Count > 0 && dsInhRecord.Tables[0].Rows.Count > 0)
                        {
                            drAppoveRow["Inh_Start_Date"] = dsInhRecord.Tables[0].Rows[0]["Inh_Start_Date"];
                            drAppoveRow["Inh_End_Date"] = dsInhRecord.Tables[0].Rows[0]["Inh_End_Date"];
                            drAppoveRow["Inh_Fee_Date"] = dsInhRecord.Tables[0].Rows[0]["Inh_Fee_Date"];

                            string strInhStart = "";
                            string strInhEnd = "";
                            strInhStart = Convert.ToString(dsInhRecord.Tables[0].Rows[0]["Inh_Start_Date"]);
                            strInhEnd = Convert.ToString(dsInhRecord.Tables[0].Rows[0]["Inh_End_Date"]);
                            // Both dates are read as yyyyMMdd; a non-empty value shorter than 8
                            // characters makes Substring throw.
                            if (strInhStart.Length > 0 && strInhEnd.Length > 0)
                            {
                                DateTime dInhStart = new DateTime(Convert.ToInt16(strInhStart.Substring(0, 4)), Convert.ToInt16(strInhStart.Substring(4, 2)), Convert.ToInt16(strInhStart.Substring(6, 2)));
                                DateTime dInhEnd = new DateTime(Convert.ToInt16(strInhEnd.Substring(0, 4)), Convert.ToInt16(strInhEnd.Substring(4, 2)), Convert.ToInt16(strInhEnd.Substring(6, 2)));
                                TimeSpan timeSpan = dInhEnd - dInhStart;
                                // A same-day stay counts as 1 day. Otherwise the plain difference
                                // is used, so a stay from day 3 to day 6 gives 3, not 4.
                                if (dInhEnd == dInhStart)
                                {
                                    drAppoveRow["Inh_Total_Days"] = timeSpan.Days + 1;
                                }
                                else
                                {
                                    drAppoveRow["Inh_Total_Days"] = timeSpan.Days;
                                }
                            }

                            drAppoveRow["Bill_Count"] = dsInhRecord.Tables[0].Rows[0]["Bill_Count"];
                            drAppoveRow["Medi_Org"] = dsInhRecord.Tables[0].Rows[0]["Medi_Org"];
                            // A non-empty NOMEDI_ORG overrides the looked-up organisation name and
                            // is also copied to OutHosp_Names.
                            drAppoveRow["Medi_Org_Name"] = string.IsNullOrEmpty(dsInhRecord.Tables[0].Rows[0]["NOMEDI_ORG"].ToString()) ? dsInhRecord.Tables[0].Rows[0]["Medi_Org_Name"].ToString() : dsInhRecord.Tables[0].Rows[0]["NOMEDI_ORG"].ToString();
                            drAppoveRow["GS_ID"] = dsInhRecord.Tables[0].Rows[0]["GS_Card"];
                            drAppoveRow["OutHosp_Names"] = dsInhRecord.Tables[0].Rows[0]["NOMEDI_ORG"];
                            drAppoveRow["BABY_COUNT"] = dsInhRecord.Tables[0].Rows[0]["BABY_COUNT"];
                            // IS_DIFFICULT shows the yes text only for the value 1; null or any
                            // other value shows the no text.
                            drAppoveRow["IS_DIFFICULT"] = dsInhRecord.Tables[0].Rows[0]["IS_DIFFICULT"].ToString() == "1" ? "是" : "否";
                            drAppoveRow["FEE_CODE"] = dsInhRecord.Tables[0].Rows[0]["CHARGE_NO"];
                            // HOS_LEVEL is turned into a display name by getHOS_LEVEL_Name; forms
                            // of other medical types get none of these columns.
                            drAppoveRow["HOS_LEVEL_NAME"] = getHOS_LEVEL_Name(dsInhRecord.Tables[0].Rows[0]["HOS_LEVEL"].ToString());
                        }
                    }
                    else if (drQuery["Medical_Type_Code"].ToString().Equals(Convert.ToInt32(HandCraftTypeEnum.Normal).ToString(CultureInfo.CurrentCulture), StringComparison.CurrentCulture))
                    {
                        #region 门慢门特跨市处方密计算费用
                        //计算处方密段费用
                        GetExchangeChargeNo(psnSN, corpSN, null, null, null, isGS, drAppoveRow, sSN);

                        // For Normal forms, visits are aggregated across all exchange records of the
                        // form. The earliest and latest Fee_Date become the visit span.
                        sqlCmd.AppendFormat(@"
                                Select Sum(Bill_Count) As Bill_Count, Min(Fee_Date) As Diag_Start_Date,Max(Fee_Date) As Diag_Fee_Date,
                                        SUM(FEE_AMNT) AS FEE_AMNT
                                From M_VALLENOR_EXCHANGE_RECORD
                                Where Approve_Tab_No ={0}
                            ", sSN);
                        // An aggregate without GROUP BY still returns one row when no exchange
                        // records are linked, with nulls that read as empty strings, so the day
                        // count is then skipped.
                        DataSet dsDiagRecord = db.GetDataSet(sqlCmd.ToString());
                        if (dsDiagRecord != null && (dsDiagRecord.Tables.Count > 0 && dsDiagRecord.Tables[0].Rows.Count > 0))
                        {
                            drAppoveRow["Bill_Count"] = dsDiagRecord.Tables[0].Rows[0]["Bill_Count"];
                            drAppoveRow["Diag_Start_Date"] = dsDiagRecord.Tables[0].Rows[0]["Diag_Start_Date"];
                            drAppoveRow["Diag_End_Date"] = dsDiagRecord.Tables[0].Rows[0]["Diag_Fee_Date"];

                            string strInhStart = "";
                            string strInhEnd = "";
                            strInhStart = Convert.ToString(dsDiagRecord.Tables[0].Rows[0]["Diag_Start_Date"]);
                            strInhEnd = Convert.ToString(dsDiagRecord.Tables[0].Rows[0]["Diag_Fee_Date"]);
                            if (strInhStart.Length > 0 && strInhEnd.Length > 0)
                            {
                                DateTime dInhStart = new DateTime(Convert.ToInt16(strInhStart.Substring(0, 4)), Convert.ToInt16(strInhStart.Substring(4, 2)), Convert.ToInt16(strInhStart.Substring(6, 2)));
                                DateTime dInhEnd = new DateTime(Convert.ToInt16(strInhEnd.Substring(0, 4)), Convert.ToInt16(strInhEnd.Substring(4, 2)), Convert.ToInt16(strInhEnd.Substring(6, 2)));
                                TimeSpan timeSpan = dInhEnd - dInhStart;
                                // This uses the same counting rule as stays: equal first and last
                                // fee dates give 1 day, otherwise the difference in days.
                                if (dInhEnd == dInhStart)
                                {
                                    drAppoveRow["Diag_Total_Days"] = timeSpan.Days + 1;
                                }
                                else
                                {
                                    drAppoveRow["Diag_Total_Days"] = timeSpan.Days;
                                }
                            }
                            drAppoveRow["FEE_AMNT"] = dsDiagRecord.Tables[0].Rows[0]["FEE_AMNT"];
                        }
                        #endregion
                        #region 3+2+1
                        // Physician summary rows are read again here for every Normal form,
                        // whatever isGS is. All 18 count and amount columns are copied from
                        // SYYiShiSummary, and with no rows they stay unset.
                        DataSet dsThree = GetYiShiSummaryRecordByAppTabNo(sSN);
                        if (dsThree != null && dsThree.Tables.Count > 0 && dsThree.Tables[0].Rows.Count > 0)
                        {
                            SYYiShiSummary baseInfo = new SYYiShiSummary(dsThree);
                            drAppoveRow["THREE_NORMAL_COUNT"] = baseInfo.THREE_NORMAL_COUNT;
                            drAppoveRow["THREE_NORMAL_AMNT"] = baseInfo.THREE_NORMAL_AMNT;
                            drAppoveRow["THREE_PRO_COUNT"] = baseInfo.THREE_PRO_COUNT;
                            drAppoveRow["THREE_PRO_AMNT"] = baseInfo.THREE_PRO_AMNT;
                            drAppoveRow["THREE_EMERGENCY_COUNT"] = baseInfo.THREE_EMERGENCY_COUNT;
                            drAppoveRow["THREE_EMERGENCY_AMNT"] = baseInfo.THREE_EMERGENCY_AMNT;
                            drAppoveRow["TWO_NORMAL_COUNT"] = baseInfo.TWO_NORMAL_COUNT;
                            drAppoveRow["TWO_NORMAL_AMNT"] = baseInfo.TWO_NORMAL_AMNT;
                            drAppoveRow["TWO_PRO_COUNT"] = baseInfo.TWO_PRO_COUNT;
                            drAppoveRow["TWO_PRO_AMNT"] = baseInfo.TWO_PRO_AMNT;
                            drAppoveRow["TWO_EMERGENCY_COUNT"] = baseInfo.TWO_EMERGENCY_COUNT;
                            drAppoveRow["TWO_EMERGENCY_AMNT"] = baseInfo.TWO_EMERGENCY_AMNT;
                            drAppoveRow["ONE_NORMAL_COUNT"] = baseInfo.ONE_NORMAL_COUNT;
                            drAppoveRow["ONE_NORMAL_AMNT"] = baseInfo.ONE_NORMAL_AMNT;
                            drAppoveRow["ONE_PRO_COUNT"] = baseInfo.ONE_PRO_COUNT;
                            drAppoveRow["ONE_PRO_AMNT"] = baseInfo.ONE_PRO_AMNT;
                            drAppoveRow["ONE_EMERGENCY_COUNT"] = baseInfo.ONE_EMERGENCY_COUNT;
                            drAppoveRow["ONE_EMERGENCY_AMNT"] = baseInfo.ONE_EMERGENCY_AMNT;


                        }
                        #endregion

                        // GetFeeAndHos gets the row by ref and writes its message to errorMessage,
                        // replacing any earlier value; the loop carries on here regardless.
                        GetFeeAndHos(sSN, String.Empty, String.Empty, String.Empty, string.Empty, ref drAppoveRow, out errorMessage);
                    }
                    #endregion
                    // Clears the builder again so the next form's settlement query starts empty.
                    sqlCmd.Remove(0, sqlCmd.Length);
                    if (dsMedical != null &&
                        dsMedical.Tables.Count > 0 &&
                        dsMedical.Tables[0].Rows.Count > 0)
                    {
                        // Every output row gets the LinkName and LinkTel of the first contact row.
                        drAppoveRow["Link_Man"] = dsMedical.Tables[0].Rows[0]["LinkName"];
                        drAppoveRow["Link_Tel"] = dsMedical.Tables[0].Rows[0]["LinkTel"];
                    }
                    drAppoveRow["BARCODE"] = drQuery["BARCODE"];
                    dtApprove.Rows.Add(drAppoveRow);
                }
            }
        }

        /// <summary>
        /// 打回申报单
        /// </summary>
        /// <param name="selKeys">审批单SN</param>
        public void MakeApproveBack(List<string> selKeys)
        {
            List<String> execSqlStr = new List<string>();
            // Each key must be an integer string; long.Parse throws on anything else before any
            // SQL runs. The parsed values are written back out, so keys 7 and 0012 become the list
            // 7,12.
            string sSN = string.Join(",", selKeys.Select(key => long.Parse(key, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)).ToArray());
            // Deletes the forms, then sets Approve_Tab_No to null on their exchange records so
            // those records are no longer linked to any form.
            execSqlStr.Add(string.Format(" DELETE M_VALLENOR_APPROVE_TABLE_RECORD WHERE SN IN ({0})", sSN));
            execSqlStr.Add(string.Format(" Update M_VALLENOR_EXCHANGE_RECORD Set Approve_Tab_No =null where Approve_Tab_No in ({0})", sSN));
            string[] execStrAry = execSqlStr.ToArray();
            // Both statements go to db.ExecuteUpdate in this order in one call, and the method
            // reports nothing back.
            db.ExecuteUpdate(execStrAry);
        }

        #region PRIVATE METHOD

        /// <summary>
        /// 新添加方法
        /// 根据审批单号获取分乡金额汇总
        /// 20150716 v3.0
        /// </summary>
        /// <param name="sAppTabNo">审批单编号</param>
        /// <returns>分乡金额</returns>
        private DataSet GetItemSummaryRecordByAppTabNo(string sAppTabNo)
        {
            // Groups the detail rows of every exchange record linked to the form by Item: Summary
            // sums SUM and COUNT sums AMOUNT. For example, two detail rows of one item with SUM 10
            // and 5 give a single row with Summary 15.
            StringBuilder sql = new StringBuilder();
            sql.Append("Select b.Item, Sum(b.SUM) As Summary , Sum(b.AMOUNT) As COUNT ");
            sql.Append("From M_VALLENOR_EXCHANGE_RECORD a, M_VALLENOR_EXCHANGE_DETAIL b ");
            sql.Append("Where a.SN = b.SN ");
            // sAppTabNo is placed unquoted in the SQL, so it must be integer text; the caller
            // passes the form SN read from the database.
            sql.Append("And a.Approve_Tab_No = ").Append(sAppTabNo).Append(" ");
            sql.Append("Group By b.Item");

            return db.GetDataSet(sql.ToString());
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubling each single quote keeps the value inside one quoted SQL literal. A null
            // value would throw, and callers only pass non-empty text.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 判断字符串是否为空或整数
        /// </summary>
        private static bool IsSqlInteger(string value)
        {
            long number;
            // NumberStyles.Integer allows surrounding whitespace and a leading sign, so -1 and
            // padded numbers pass, while 1.5, 12a and values outside the long range fail; null or
            // empty counts as valid.
            return string.IsNullOrEmpty(value) || long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
        }
        #endregion
    }
}
