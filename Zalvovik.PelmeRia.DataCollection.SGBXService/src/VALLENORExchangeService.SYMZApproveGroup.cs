/*
 * Builds one approval row for medical exchange records that have no approval number yet, and adds
 * it to the caller's table. SYMZMakeApproveHasGroup assembles a grouped UNION query over the
 * person, red-list and not-in-street sources, with appInfo deciding which branches are included.
 * It copies the first result row into a new row of dtApprove, works out sex, age and the treatment
 * span, and hands that row to the summary helpers. GetFeeAndHos then fills the non-local fee
 * total, the hospital fields and the area fields from further queries that share one filter.
 * SqlValue doubles single quotes for every literal spliced into the SQL.
 */
using System;
using System.Data;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    public partial class VALLENORExchangeService : MarshalByRefObject, IGSSYExchangeService
    {
        /// <summary>
        /// 门诊两定人员无医疗机构提交申请单接口
        /// </summary>
        /// <param name="appInfo">参数“JD”，目前只有街道提交认定有个特殊处理、</param>
        /// <param name="operatorCorpSN">经办人所在单位编码</param>
        /// <param name="personSN">人员编码。为空时查询未认定的申报人员</param>
        /// <param name="corpSN">申报单位编码。为空时查询未认定的申报单位</param>
        /// <param name="medicalType">待遇类型。为空时查询未认定的所有待遇类型</param>
        /// <param name="isGS">是否公示。为空时查询未认定的所有公示状态</param>
        /// <param name="dtApprove">申报单信息数据集</param>
        /// <param name="errorMessage">错误信息</param>
        public void SYMZMakeApproveHasGroup(String appInfo, String operatorCorpSN, String personSN, String corpSN
            , String medicalType, String isGS, ref DataTable dtApprove, out String errorMessage)
        {
            errorMessage = "";
            StringBuilder sb1 = new StringBuilder();

            sb1.Remove(0, sb1.Length);
            // First UNION branch: records joined to M_PERSON_COMMON, limited to rows with a null
            // APPROVE_TAB_NO and a person STATUS other than 0; the declaring corporation is
            // reported both as the declaring unit and as the belonging unit.
            sb1.AppendLine(@"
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
            // Each optional filter is added only when its argument is non-empty, so an empty
            // argument matches every value; the same four filters are repeated in each branch
            // because every UNION branch has its own WHERE clause.
            if (!string.IsNullOrEmpty(personSN))
            {
                sb1.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.PSNSN = '{0}' ", SqlValue(personSN)));
            }
            if (!string.IsNullOrEmpty(corpSN))
            {
                sb1.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = '{0}' ", SqlValue(corpSN)));
            }
            if (!string.IsNullOrEmpty(medicalType))
            {
                sb1.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = '{0}'", SqlValue(medicalType)));
            }
            if (!string.IsNullOrEmpty(isGS))
            {
                sb1.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.ISGS = '{0}' ", SqlValue(isGS)));
            }

            // Grouping yields one row per person, sex, birth, corporation, medical type and person
            // type, with the earliest start date, the latest end date, the fee-date range, and the
            // summed bill count and fee amount.
            sb1.AppendLine(@"
GROUP BY 
    M_PERSON_COMMON.IDCARD, 
    D_SEX.NAME, 
    M_PERSON_COMMON.BIRTH, 
	M_PERSON_COMMON.NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME, 
	M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME,
    D_MEDPSNTYPE.NAME 
");

            // appInfo is compared after ToUpper, so "jd" and "JD" both match, and a null appInfo
            // throws NullReferenceException here.
            if (appInfo.ToUpper() == "JD")
            {
                // UNION pairs columns by position, so this branch lists the same columns in the
                // same order as the first, with SEX and BIRTH as empty strings and the person type
                // taken from D_MEDPSNTYPE code '21'; UNION also drops rows identical to ones from
                // another branch.
                sb1.AppendLine(@"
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
                if (!string.IsNullOrEmpty(personSN))
                {
                    sb1.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.PSNSN = '{0}' ", SqlValue(personSN)));
                }
                if (!string.IsNullOrEmpty(corpSN))
                {
                    sb1.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = '{0}' ", SqlValue(corpSN)));
                }
                if (!string.IsNullOrEmpty(medicalType))
                {
                    sb1.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = '{0}'", SqlValue(medicalType)));
                }
                if (!string.IsNullOrEmpty(isGS))
                {
                    sb1.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.ISGS = '{0}' ", SqlValue(isGS)));
                }

                // Unlike the first branch, the belonging SSN and corporation name come from
                // M_PSN_RED_LIST and so are part of the grouping.
                sb1.AppendLine(@"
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

            // Every appInfo other than "ZJRC" (case-insensitive) adds the M_PSN_NOTINSTREET
            // branch, so "JD" builds all three branches and "ZJRC" builds only the first.
            if (appInfo.ToUpper() != "ZJRC")
            {
                // Third branch: BIRTH is an empty string and MEDPSNTYPE is NULL, so rows from it
                // carry no person type.
                sb1.AppendLine(@"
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
                if (!string.IsNullOrEmpty(personSN))
                {
                    sb1.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.PSNSN = '{0}' ", SqlValue(personSN)));
                }
                if (!string.IsNullOrEmpty(corpSN))
                {
                    sb1.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.DECLARE_CORP = '{0}' ", SqlValue(corpSN)));
                }
                if (!string.IsNullOrEmpty(medicalType))
                {
                    sb1.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE = '{0}'", SqlValue(medicalType)));
                }
                if (!string.IsNullOrEmpty(isGS))
                {
                    sb1.AppendLine(string.Format("AND M_VALLENOR_EXCHANGE_RECORD.ISGS = '{0}' ", SqlValue(isGS)));
                }

                sb1.AppendLine(@"
GROUP BY 
    M_PSN_NOTINSTREET.IDCARD, 
    D_SEX.NAME,
    -- BIRTH,
	M_PSN_NOTINSTREET.NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME, 
	M_VALLENOR_EXCHANGE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME,
    MEDPSNTYPE
");
            }

            // The whole statement, with all its branches, runs as a single query.
            DataSet dsRecord = db.GetDataSet(sb1.ToString());
            if (!string.IsNullOrEmpty(errorMessage))
            {
                return;
            }

            // When the query returns no rows nothing is added to dtApprove and errorMessage stays
            // empty.
            if (dsRecord != null && dsRecord.Tables.Count > 0 && dsRecord.Tables[0].Rows.Count > 0)
            {
                // NewRow takes the schema of dtApprove, so every column named below must exist
                // there or the DataRow indexer throws ArgumentException; the row joins the table
                // only at the final Add.
                DataRow drApprove = dtApprove.NewRow();

                // A new serial number from the APPROVE_TABLE_NO sequence becomes the SN of the
                // approval row.
                string approveTableNo = Util.GetSerialNo("APPROVE_TABLE_NO");
                drApprove["SN"] = approveTableNo;
                drApprove["ISGS"] = isGS;

              
                // Link_Man and Link_Tel are left unset when no link information comes back.
                DataSet dsLinkInfo = GetMedicalLinkInfo(corpSN, operatorCorpSN);
                if (dsLinkInfo != null && dsLinkInfo.Tables.Count > 0 && dsLinkInfo.Tables[0].Rows.Count > 0)
                {
                    drApprove["Link_Man"] = dsLinkInfo.Tables[0].Rows[0]["LinkName"];
                    drApprove["Link_Tel"] = dsLinkInfo.Tables[0].Rows[0]["LinkTel"];
                }

                // PsnSN comes from the argument, while the identity fields come from the first
                // result row; when several groups match, only that first row's values are copied,
                // and with no ORDER BY the query does not fix which row is first.
                drApprove["PsnSN"] = personSN;
                drApprove["IDCard"] = dsRecord.Tables[0].Rows[0]["IDCard"];
                drApprove["Psn_Name"] = dsRecord.Tables[0].Rows[0]["Psn_Name"];
                drApprove["MedPsnType"] = dsRecord.Tables[0].Rows[0]["MEDPSNTYPE"];
                // For "JD" or "PTDW" with an empty BIRTH, sex and age are derived from the ID card
                // number as of today's date in yyyy-MM-dd form.
                if ((appInfo.ToUpper() == "JD" && (dsRecord.Tables[0].Rows[0]["BIRTH"] == null || string.IsNullOrEmpty(dsRecord.Tables[0].Rows[0]["BIRTH"].ToString())))
                    || (appInfo.ToUpper() == "PTDW" && (dsRecord.Tables[0].Rows[0]["BIRTH"] == null||string.IsNullOrEmpty(dsRecord.Tables[0].Rows[0]["BIRTH"].ToString()))))
                {
                    string personIdCard = Convert.ToString(dsRecord.Tables[0].Rows[0]["idcard"]);
                    string sex = "";
                    int age = 0;

                    Common.Global.GetSexAndAgeFromIDCard(personIdCard, Util.GetSysDateTime().ToString("yyyy-MM-dd"), ref sex, ref age);
                    drApprove["Sex"] = sex;
                    drApprove["Age"] = age;
                }
                else
                {
                    // BIRTH is expected as at least eight characters in yyyyMMdd form, for example
                    // "19800512" becomes "1980-05-12" before the age is computed. A shorter value
                    // leaves Age unset.
                    string birth = dsRecord.Tables[0].Rows[0]["BIRTH"].ToString().Trim();
                    // In this path Sex is copied from the query as it is, even when BIRTH is too
                    // short to give an age.
                    drApprove["Sex"] = dsRecord.Tables[0].Rows[0]["SEX"];
                    if (birth.Length >= 8)
                    {
                        birth = string.Format("{0}-{1}-{2}", birth.Substring(0, 4), birth.Substring(4, 2), birth.Substring(6, 2));
                        drApprove["Age"] = Common.Global.GetAge(birth, Util.GetSysDateTime().ToString("yyyy-MM-dd"));
                    }
                }

                // DECLARE_CORP comes from the corpSN argument, so it is empty when the query was
                // not filtered by corporation.
                drApprove["DECLARE_CORP"] = corpSN;
                drApprove["SSN"] = dsRecord.Tables[0].Rows[0]["SSN"];
                drApprove["Corp_Name"] = dsRecord.Tables[0].Rows[0]["Corp_Name"];
                drApprove["SSN_Belong"] = dsRecord.Tables[0].Rows[0]["SSN_Belong"];
                drApprove["Corp_Name_Belong"] = dsRecord.Tables[0].Rows[0]["Corp_Name_Belong"];

                drApprove["Medical_Type"] = dsRecord.Tables[0].Rows[0]["Medical_Type_Code"];
                drApprove["Medical_Type_Name"] = dsRecord.Tables[0].Rows[0]["Medical_Type_Name"];

                // By default the treatment period is the earliest START_DATE to the latest
                // END_DATE, and the inpatient fields repeat these dates plus the latest fee date.
                drApprove["Diag_Start_Date"] = dsRecord.Tables[0].Rows[0]["Diag_Start_Date"];
                drApprove["Diag_End_Date"] = dsRecord.Tables[0].Rows[0]["Diag_End_Date"];
                drApprove["Inh_Start_Date"] = dsRecord.Tables[0].Rows[0]["Inh_Start_Date"];
                drApprove["Inh_End_Date"] = dsRecord.Tables[0].Rows[0]["Inh_End_Date"];
                drApprove["Inh_Fee_Date"] = dsRecord.Tables[0].Rows[0]["Inh_Fee_Date"];

                // For the Special type, the treatment period is the span of fee dates, not the
                // start and end dates, and the inpatient date fields are cleared.
                if (Convert.ToInt32(HandCraftTypeEnum.Special).ToString().Equals(medicalType))
                {
                    drApprove["Diag_Start_Date"] = dsRecord.Tables[0].Rows[0]["Min_Inh_Fee_Date"];
                    drApprove["Diag_End_Date"] = dsRecord.Tables[0].Rows[0]["Inh_Fee_Date"];
                    // The fee-date text is expected in yyyyMMdd form; the substrings at positions
                    // 0, 4 and 6 supply the year, month and day.
                    string diag_Start_Date = Convert.ToString(dsRecord.Tables[0].Rows[0]["Min_Inh_Fee_Date"]);
                    string diag_End_Date = Convert.ToString(dsRecord.Tables[0].Rows[0]["Inh_Fee_Date"]);

                    // The day count is set only when both fee dates are non-empty; otherwise
                    // Diag_Total_Days stays unset.
                    if (diag_Start_Date.Length > 0 && diag_End_Date.Length > 0)
                    {
                        DateTime date1 = new DateTime(Convert.ToInt16(diag_Start_Date.Substring(0, 4)), Convert.ToInt16(diag_Start_Date.Substring(4, 2)), Convert.ToInt16(diag_Start_Date.Substring(6, 2)));
                        DateTime date2 = new DateTime(Convert.ToInt16(diag_End_Date.Substring(0, 4)), Convert.ToInt16(diag_End_Date.Substring(4, 2)), Convert.ToInt16(diag_End_Date.Substring(6, 2)));
                        TimeSpan span = date2 - date1;

                        // Span days are counted without the first day except when both dates are
                        // the same: dates ten days apart give 10, and equal dates give 1 rather
                        // than 0.
                        if (date2 == date1)
                        {
                            drApprove["Diag_Total_Days"] = span.Days + 1;
                        }
                        else
                        {
                            drApprove["Diag_Total_Days"] = span.Days;
                        }
                    }
                    drApprove["Inh_Start_Date"] = "";
                    drApprove["Inh_End_Date"] = "";
                    drApprove["Inh_Fee_Date"] = "";
                }

                // Bill_Count is the bill total summed over the first group.
                drApprove["Bill_Count"] = dsRecord.Tables[0].Rows[0]["Bill_Count"];


                sb1.Remove(0, sb1.Length);
                // The charge-number helper receives the row being built and the same person,
                // corporation, type and isGS filters, with empty strings for its two other filter
                // arguments.
                GetExchangeChargeNo(personSN, corpSN, medicalType, "", "", isGS, drApprove, null);
                // errorMessage is checked again before the item summary is applied; a non-empty
                // value returns early and the row is not added.
                DataSet dsGSSItemSummary = GetItemSummaryRecord(String.Empty, personSN, corpSN, medicalType, "", "", isGS);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    return;
                }
                if (dsGSSItemSummary != null && dsGSSItemSummary.Tables.Count > 0 && dsGSSItemSummary.Tables[0].Rows.Count > 0)
                {
                    // The first flag marks the Special type and the second marks the SY
                    // type. Convert.ToInt32 on Medical_Type needs a numeric code from
                    // the first row.
                    FillItemSummaryAmnt(drApprove, dsGSSItemSummary, Convert.ToInt32(drApprove["Medical_Type"]).Equals(Convert.ToInt32(HandCraftTypeEnum.Special)),
                        Convert.ToInt32(VALLENORTypeEnum.SY).ToString().Equals(isGS));

                }

                // The 医事 summary is added only when isGS is "0" and the type is Special.
                if (isGS == "0")
                {
                    // Comparing the medicalType argument with the numeric text of
                    // HandCraftTypeEnum.Special means an empty medicalType never takes this
                    // branch.
                    if (Convert.ToInt32(HandCraftTypeEnum.Special).ToString().Equals(medicalType))
                    {
                        //生成医事汇总表
                        DataSet dsYiShiSummary = GetYiShiSummaryRecordByCondition(personSN, corpSN, medicalType, "", "", isGS);
                        FillYiShiSummaryAmnt(drApprove, dsYiShiSummary);
                    }
                }

                // FEE_AMNT is stored as text from the numeric(12,2) sum, so an amount keeps its
                // two decimal places.
                drApprove["FEE_AMNT"] = Convert.ToString(dsRecord.Tables[0].Rows[0]["FEE_AMNT"]);

               

                // An empty appNo makes GetFeeAndHos filter by the same arguments, and its
                // errorMessage replaces this method's value just before the row is added.
                GetFeeAndHos(string.Empty, personSN, corpSN, medicalType, isGS, ref drApprove, out errorMessage);


                // The row enters dtApprove only here, after every helper has filled it.
                dtApprove.Rows.Add(drApprove);
            }
        }

        /// <summary>
        /// Fills fee, hospital and area fields of drApprove from up to five queries that all reuse
        /// one WHERE suffix built from either an approval number or the person filters.
        /// </summary>
        public void GetFeeAndHos(String appNo, String personSN, string corpSN, string medicalType, string isGS, ref DataRow drApprove, out string errorMessage)
        {
            errorMessage = string.Empty;
            StringBuilder sb = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();

            sb.AppendLine(@"
                            Select 
                            Sum(M_VALLENOR_Exchange_Detail.SUM) As Summary
                            From M_VALLENOR_Exchange_Record, 
                            M_VALLENOR_Exchange_Detail 
                            Where M_VALLENOR_Exchange_Record.SN = M_VALLENOR_Exchange_Detail.SN ");
            // The summed detail amount is limited to AREA_FLAG 2 records and written to WB_FEE.
            sb.AppendLine(string.Format(" AND M_VALLENOR_Exchange_Record.AREA_FLAG={0} ", "2"));
            // With appNo given, only records carrying that approval number are included; without
            // it, only records with no approval number that match the non-empty filters.
            if (!string.IsNullOrEmpty(appNo))
            {
                sbWhere.AppendLine(string.Format(" AND M_VALLENOR_Exchange_Record.Approve_Tab_No = '{0}'", SqlValue(appNo)));
            }
            else
            {
                // The suffix starts with AND because each base query below already ends in its own
                // WHERE condition.
                sbWhere.AppendLine("And M_VALLENOR_Exchange_Record.Approve_Tab_No Is Null ");
                if (!string.IsNullOrEmpty(personSN))
                {
                    sbWhere.AppendLine(string.Format("and  M_VALLENOR_Exchange_Record.PsnSN = '{0}'", SqlValue(personSN)));
                }
                if (!string.IsNullOrEmpty(corpSN))
                {
                    sbWhere.AppendLine(string.Format("and  M_VALLENOR_Exchange_Record.Declare_Corp = '{0}'", SqlValue(corpSN)));
                }
                if (!string.IsNullOrEmpty(medicalType))
                {
                    // medicalType and isGS are escaped inline by doubling single quotes, the same
                    // way SqlValue does.
                    sbWhere.AppendLine(string.Format("and  M_VALLENOR_Exchange_Record.Medical_Type = '{0}'", medicalType.Replace("'", "''")));
                }
                if (!string.IsNullOrEmpty(isGS))
                {
                    sbWhere.AppendLine(string.Format("and  M_VALLENOR_Exchange_Record.ISGS = '{0}'", isGS.Replace("'", "''")));
                }
            }

            DataSet dsFee = db.GetDataSet(sb.ToString() + sbWhere.ToString());
            if (dsFee != null && dsFee.Tables.Count > 0 && dsFee.Tables[0].Rows.Count > 0)
            {
                // WB_FEE takes the first column of the single aggregate row, which is DBNull when
                // no detail rows match.
                drApprove["WB_FEE"] = dsFee.Tables[0].Rows[0][0];
            }

            sb.Clear();

            // Distinct local (AREA_FLAG 1) hospitals: one gives its code and, when the code is
            // non-empty, the name from getHOS_Name; several give the placeholder code "66666666"
            // and the name "汇总医院".
            sb.AppendLine(@"
                              Select DISTINCT MEDI_ORG
                            From M_VALLENOR_Exchange_Record
                            Where  M_VALLENOR_Exchange_Record.AREA_FLAG=1
                            ");
            dsFee = db.GetDataSet(sb.ToString() + sbWhere.ToString());
            if (dsFee != null && dsFee.Tables.Count > 0 && dsFee.Tables[0].Rows.Count > 0)
            {
                if (dsFee.Tables[0].Rows.Count == 1) //本市医院是一家
                {
                    drApprove["BB_HOS"] = dsFee.Tables[0].Rows[0]["MEDI_ORG"];
                    drApprove["BB_HOS_NAME"] = string.IsNullOrEmpty(dsFee.Tables[0].Rows[0]["MEDI_ORG"].ToString()) ? "" : getHOS_Name(dsFee.Tables[0].Rows[0]["MEDI_ORG"].ToString());
                }
                else if (dsFee.Tables[0].Rows.Count > 1)//本市医院是多家
                {
                    drApprove["BB_HOS"] = "66666666";
                    drApprove["BB_HOS_NAME"] = "汇总医院";

                }
            }

            sb.Clear();
            // Distinct non-local (AREA_FLAG 2) hospitals are counted as code and name pairs, so
            // one code stored with two different NOMEDI_ORG texts counts as two and falls to the
            // placeholder.
            sb.AppendLine(@"
                                Select DISTINCT MEDI_ORG,NOMEDI_ORG
                                 From M_VALLENOR_Exchange_Record
                                Where  M_VALLENOR_Exchange_Record.AREA_FLAG=2
                            ");
            dsFee = db.GetDataSet(sb.ToString() + sbWhere.ToString());
            if (dsFee != null && dsFee.Tables.Count > 0 && dsFee.Tables[0].Rows.Count > 0)
            {
                if (dsFee.Tables[0].Rows.Count == 1) //外埠医院是一家
                {
                    // For a single non-local hospital, the name is taken from the record's
                    // NOMEDI_ORG text, not looked up by code.
                    drApprove["WB_HOS"] = dsFee.Tables[0].Rows[0]["MEDI_ORG"];
                    drApprove["WB_HOS_NAME"] = dsFee.Tables[0].Rows[0]["NOMEDI_ORG"];
                }
                else//外埠医院是多家
                {
                    drApprove["WB_HOS"] = "66666666";
                    drApprove["WB_HOS_NAME"] = "汇总医院";
                }
            }

            sb.Clear();
            // Distinct area codes of the matching records, named through D_LOCAL_OR_OTHER_CITIES;
            // records whose code has no entry there drop out of the join.
            sb.AppendLine(@"
                                Select DISTINCT M_VALLENOR_Exchange_Record.AREA_FLAG,D_LOCAL_OR_OTHER_CITIES.NAME AREA_FLAG_NAME
                            From M_VALLENOR_Exchange_Record,D_LOCAL_OR_OTHER_CITIES
                            Where  M_VALLENOR_Exchange_Record.AREA_FLAG=D_LOCAL_OR_OTHER_CITIES.CODE
                            ");
            dsFee = db.GetDataSet(sb.ToString() + sbWhere.ToString());
            if (dsFee != null && dsFee.Tables.Count > 0 && dsFee.Tables[0].Rows.Count > 0)
            {
                if (dsFee.Tables[0].Rows.Count == 1) //区域相同
                {
                    drApprove["AREA_FLAG"] = dsFee.Tables[0].Rows[0]["AREA_FLAG"].ToString();
                    drApprove["AREA_FLAG_NAME"] = dsFee.Tables[0].Rows[0]["AREA_FLAG_NAME"].ToString();
                    // Only when every record shares area code "3" is the other-city type looked
                    // up, and only its first distinct row is copied.
                    if (drApprove["AREA_FLAG"].ToString().Equals("3"))
                    {
                        sb.Clear();
                        sb.AppendLine(@"
                                Select DISTINCT M_VALLENOR_Exchange_Record.OTHER_CITY_TYPE,D_OTHER_CITIES_TYPE.NAME OTHER_CITY_NAME
                            From M_VALLENOR_Exchange_Record,D_OTHER_CITIES_TYPE
                            Where  M_VALLENOR_Exchange_Record.OTHER_CITY_TYPE=D_OTHER_CITIES_TYPE.CODE
                            ");
                        dsFee = db.GetDataSet(sb.ToString() + sbWhere.ToString());
                        if (dsFee != null && dsFee.Tables.Count > 0 && dsFee.Tables[0].Rows.Count > 0)
                        {
                            drApprove["Other_Cities_Type"] = dsFee.Tables[0].Rows[0]["OTHER_CITY_TYPE"];
                            drApprove["Other_Cities_Type_Name"] = dsFee.Tables[0].Rows[0]["OTHER_CITY_NAME"];
                        }
                    }
                }
                else
                {
                    // Records spread over more than one area code are marked with code "3" and the
                    // name "本外埠", without any other-city type.
                    drApprove["AREA_FLAG"] = "3";
                    drApprove["AREA_FLAG_NAME"] = "本外埠";
                }
            }
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal, for example
        /// "O'Neil" becomes "O''Neil"; null passes through as null.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
