/*
 * Builds approval-sheet rows for M_EXCHANGE_RECORD entries that have no approval sheet number yet,
 * adding one row per distinct group of records. MakeApproveHasGroup first runs one query to find
 * the distinct groups of hospital, area, other-city type, data source and WAIGOUFLAG, plus charge
 * number for imported data. For each group it draws a new serial number and runs a per-person
 * aggregate query limited to that group. It then fills one new row of the caller's dtApprove table
 * from that result, link details, charge numbers, item summaries and person-pay totals. The
 * GetExchangeChargeNo overloads collect comma-joined charge numbers under the same filters. The
 * longer overload also collects hospital names. EscapeSqlText doubles single quotes in each filter
 * value spliced into the SQL text. Rows are only appended to dtApprove; rows already in it are not
 * touched.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using SYS = Zalvovik.PelmeRia.DataCollection.SysUtil.Util;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    public partial class ExchangeService : MarshalByRefObject, IExchangeService
    {

        /// <summary>
        /// 为每个医院来往被认可清单生成审批表(中心外)
        /// </summary>
        /// <param name="appInfo"></param>
        ///<param name="operatorCorpSN"></param>
        ///<param name="personSN"></param>
        ///<param name="corpSN"></param>
        ///<param name="medicalType"></param>
        ///<param name="dataSource"></param>
        ///<param name="dtApprove"></param>
        ///<param name="errorMessage"></param>
        public void MakeApproveHasGroup(
            string appInfo,
            string operatorCorpSN,
            string personSN,
            string corpSN,
            string medicalType,
            string dataSource,
            ref DataTable dtApprove,
            out string errorMessage)
        {

            // errorMessage is an out parameter, so it has to be assigned on every path; it is set
            // to empty before any query runs.
            errorMessage = "";

            // One builder holds the group query and then each per-group person query in turn, and
            // it is emptied with Remove before each reuse.
            StringBuilder sSQLBuilder = new StringBuilder();

            // SELECT DISTINCT over the grouping columns returns one row per combination of area,
            // other-city type, data source, WAIGOUFLAG and hospital, and each such row becomes one
            // approval sheet.
            sSQLBuilder.AppendLine(@"
SELECT DISTINCT 
	M_EXCHANGE_RECORD.AREA_FLAG, 
	M_EXCHANGE_RECORD.OTHER_CITY_TYPE,
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME,
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITY_TYPE_NAME,
    M_EXCHANGE_RECORD.DATASOURCE,
    M_EXCHANGE_RECORD.WAIGOUFLAG ");

            // The hospital code is aliased HOS because the loop reads it back under that name.
            sSQLBuilder.AppendLine(",M_EXCHANGE_RECORD.MEDI_ORG AS HOS");

            // For imported data the charge number joins the DISTINCT list, so records from the
            // same hospital and area but with different charge numbers form separate sheets.
            if (dataSource == ((int)Common.Data.Exchange.HandCraftDataSource.Import).ToString())
            {
                sSQLBuilder.AppendLine(",M_EXCHANGE_RECORD.CHARGE_NO");
            }
            sSQLBuilder.AppendLine(@"
FROM M_EXCHANGE_RECORD
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		ON M_EXCHANGE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE 
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_EXCHANGE_RECORD.OTHER_CITY_TYPE = D_OTHER_CITIES_TYPE.CODE 
WHERE 1=1
");

            // Only records not yet tied to an approval sheet number are grouped; the per-group
            // queries below repeat this condition.
            sSQLBuilder.AppendLine("And M_EXCHANGE_RECORD.Approve_Tab_No Is Null");

            // Each filter is added only when its argument is non-empty, so an empty personSN
            // groups the records of every person that matches the other filters.
            if (!string.IsNullOrEmpty(personSN))
            {
                sSQLBuilder.AppendFormat(
                    "AND M_EXCHANGE_RECORD.PsnSN = '{0}'", EscapeSqlText(personSN))
                    .AppendLine();
            }

            if (!string.IsNullOrEmpty(corpSN))
            {
                sSQLBuilder.AppendFormat(
                    "And M_EXCHANGE_RECORD.Declare_Corp = '{0}' ", EscapeSqlText(corpSN))
                    .AppendLine();
            }

            if (!string.IsNullOrEmpty(medicalType))
            {
                sSQLBuilder.AppendFormat(
                    "And M_EXCHANGE_RECORD.Medical_Type = '{0}' ", EscapeSqlText(medicalType))
                    .AppendLine();
            }

            // dataSource is also compared below against the Import and Input enum values written
            // as their integer text, so it must use that same form.
            if (!string.IsNullOrEmpty(dataSource))
            {
                sSQLBuilder.AppendFormat(
                    " And M_EXCHANGE_RECORD.DataSource = '{0}'", EscapeSqlText(dataSource))
                    .AppendLine();
            }

            //先找出有多少个医院 有多少个区域

            DataSet dsMedi_Org = db.GetDataSet(sSQLBuilder.ToString());
            if (!string.IsNullOrEmpty(errorMessage))
            {
                return;
            }
            // When no group matches, the method ends without adding any row to dtApprove.
            if (dsMedi_Org != null && dsMedi_Org.Tables.Count > 0 && dsMedi_Org.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drRec in dsMedi_Org.Tables[0].Rows)
                {
                    // ToString on a DBNull hospital gives an empty string, and an empty hos later
                    // drops the hospital filter from the person query.
                    string hos = drRec["HOS"].ToString();
                    string sAreaFlag = Convert.ToString(drRec["Area_Flag"]);

                    string charge_no = string.Empty;
                    // This condition must match the one that added CHARGE_NO to the group query,
                    // because reading a column that was not selected throws ArgumentException.
                    if (dataSource == ((int)Common.Data.Exchange.HandCraftDataSource.Import).ToString())
                    {
                        charge_no = Convert.ToString(drRec["Charge_No"]);
                    }

                    string sOtherCityType = "";
                    // Both DBNull and an empty string become an empty sOtherCityType, which later
                    // selects the IS NULL OR = '' filter and a DBNull Other_Cities_Type.
                    if (drRec["Other_City_Type"] != System.DBNull.Value && Convert.ToString(drRec["Other_City_Type"]).Length > 0)
                    {
                        sOtherCityType = Convert.ToString(drRec["Other_City_Type"]);
                    }


                    // NewRow uses dtApprove's schema, so the caller's table must already hold
                    // every column assigned below; assigning an unknown column name throws
                    // ArgumentException.
                    DataRow row = dtApprove.NewRow();

                    ///审批表号，中心外只有一个
                    string sApp_Tab_No = SYS.GetSerialNo("APPROVE_TABLE_NO");
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        return;
                    }

                    row["medi_org"] = hos;
                    row["medi_org_name"] = getHOS_Name(hos);
                    row["SN"] = sApp_Tab_No;
                    // DataSource is copied from the argument, not from the record, so the sheet
                    // shows the filter value the caller passed.
                    row["DataSource"] = dataSource;

                    //获取该单位中心的联系人及联系电话
                    DataSet dsLinkInfo = GetMedicalLinkInfo(corpSN, operatorCorpSN);
                    // Link details depend only on corpSN and operatorCorpSN, so every sheet from
                    // one call gets the same contact; when nothing is found, Link_Man and Link_Tel
                    // are not assigned here.
                    if (dsLinkInfo != null && dsLinkInfo.Tables.Count > 0 && dsLinkInfo.Tables[0].Rows.Count > 0)
                    {
                        row["Link_Man"] = dsLinkInfo.Tables[0].Rows[0]["LinkName"];
                        row["Link_Tel"] = dsLinkInfo.Tables[0].Rows[0]["LinkTel"];
                    }

                    //填充地区信息
                    row["Area_Flag"] = sAreaFlag;
                    row["Area_Flag_Name"] = drRec["AREA_FLAG_NAME"];
                    // Without an other-city type, the type name falls back to the area flag name,
                    // so the sheet still shows a region name.
                    if (sOtherCityType.Length == 0)
                    {
                        row["Other_Cities_Type"] = System.DBNull.Value;
                        row["Other_Cities_Type_Name"] = drRec["AREA_FLAG_NAME"];
                    }
                    else
                    {
                        row["Other_Cities_Type"] = sOtherCityType;
                        row["Other_Cities_Type_Name"] = drRec["OTHER_CITY_TYPE_NAME"];
                    }

                    // MedicalRecordNo is always left null on these sheets.
                    row["MedicalRecordNo"] = System.DBNull.Value;

                    // The flag fills the sheet and, when non-empty, also filters the per-group
                    // queries below so that their totals stay inside this group.
                    string sWaigouFlag = Convert.ToString(drRec["WAIGOUFLAG"]);
                    row["WAIGOUFLAG"] = sWaigouFlag;


                    #region：//获取本次审批的人员及审批项目信息

                    // The builder still holds the group query text, and appending the person query
                    // to it without clearing would produce invalid SQL.
                    sSQLBuilder.Remove(0, sSQLBuilder.Length);
                    // Returns one row per person, corporation and medical type, with the earliest
                    // START_DATE, latest END_DATE, earliest and latest FEE_DATE, and the summed
                    // BILL_COUNT and FEE_AMNT. The INNER JOIN and STATUS <> 0 keep only records
                    // whose person exists in M_PERSON_COMMON with a non-zero, non-null status.
                    // SSN_BELONG and CORP_NAME_BELONG repeat the declaring corporation in this
                    // branch.
                    sSQLBuilder.AppendLine(@"
SELECT 
    M_PERSON_COMMON.IDCARD, 
    D_SEX.NAME AS SEX, 
    Convert(nvarchar,M_PERSON_COMMON.BIRTH) AS BIRTH, 
	M_PERSON_COMMON.NAME AS PSN_NAME, 
	D_MEDPSNTYPE.NAME AS MEDPSNTYPE, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_CORPORATION_COMMON.SSN AS SSN_BELONG, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME_BELONG, 
	M_EXCHANGE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	Convert(nvarchar,MIN(START_DATE)) AS DIAG_START_DATE, 
	Convert(nvarchar,MAX(END_DATE)) AS DIAG_END_DATE, 
    Convert(nvarchar,MIN(START_DATE)) AS Inh_Start_Date, 
	Convert(nvarchar,MAX(END_DATE)) AS Inh_END_Date,
    Convert(nvarchar,MAX(FEE_DATE)) AS Inh_Fee_Date, 
    Convert(nvarchar,MIN(FEE_DATE)) AS Min_Inh_Fee_Date, 
	Convert(numeric(12,0),SUM(BILL_COUNT)) AS BILL_COUNT,
    Convert(numeric(12,2),SUM(FEE_AMNT)) AS FEE_AMNT
FROM M_EXCHANGE_RECORD  
	INNER JOIN  M_PERSON_COMMON  
		ON M_EXCHANGE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN
	LEFT JOIN M_PERSON_MEDICAL  
		ON M_PERSON_COMMON.PSNSN = M_PERSON_MEDICAL.PSNSN
	LEFT JOIN D_MEDPSNTYPE  
		ON M_PERSON_MEDICAL.MEDPSNTYPE = D_MEDPSNTYPE.CODE 
	LEFT JOIN M_CORPORATION_COMMON  
		ON M_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
    LEFT JOIN D_SEX
        ON D_SEX.CODE = M_PERSON_COMMON.SEX
WHERE 1=1 
    AND M_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
    AND M_PERSON_COMMON.STATUS <> 0
");
                    if (!string.IsNullOrEmpty(personSN))
                    {
                        sSQLBuilder.AppendLine(
                            string.Format("AND M_EXCHANGE_RECORD.PSNSN = '{0}' ", EscapeSqlText(personSN)));
                    }

                    // The group's own keys (hospital, area, charge number, other-city type and
                    // WAIGOUFLAG) are added here, so the aggregates cover only the records behind
                    // this one sheet.
                    if (!string.IsNullOrEmpty(hos))
                    {
                        sSQLBuilder.AppendLine(
                            string.Format(" AND M_EXCHANGE_RECORD.MEDI_ORG = '{0}' ", EscapeSqlText(hos)));
                    }

                    if (!string.IsNullOrEmpty(corpSN))
                    {
                        sSQLBuilder.AppendLine(
                            string.Format("AND M_EXCHANGE_RECORD.DECLARE_CORP = '{0}' ", EscapeSqlText(corpSN)));
                    }

                    if (!string.IsNullOrEmpty(medicalType))
                    {
                        sSQLBuilder.AppendLine(
                            string.Format("AND M_EXCHANGE_RECORD.MEDICAL_TYPE = '{0}'", EscapeSqlText(medicalType)));
                    }

                    if (!string.IsNullOrEmpty(sAreaFlag))
                    {
                        sSQLBuilder.AppendLine(
                            string.Format("AND M_EXCHANGE_RECORD.AREA_FLAG = '{0}' ", EscapeSqlText(sAreaFlag)));
                    }


                    if (!string.IsNullOrEmpty(dataSource))
                    {
                        sSQLBuilder.AppendLine(
                            string.Format("AND M_EXCHANGE_RECORD.DATASOURCE = '{0}' ", EscapeSqlText(dataSource)));
                    }

                    // The charge-number filter applies only to imported data with a non-empty
                    // number, which matches how the group was formed.
                    if (dataSource == ((int)Common.Data.Exchange.HandCraftDataSource.Import).ToString()
                        && !string.IsNullOrEmpty(charge_no))
                    {
                        sSQLBuilder.AppendLine(
                            string.Format("AND M_EXCHANGE_RECORD.CHARGE_NO = '{0}' ", EscapeSqlText(charge_no)));
                    }

                    // An empty type matches both NULL and '' in the table, the same two cases that
                    // the loop treats as one empty value.
                    if (string.IsNullOrEmpty(sOtherCityType))
                    {
                        sSQLBuilder.AppendLine(@"AND (M_EXCHANGE_RECORD.OTHER_CITY_TYPE IS NULL 
			OR M_EXCHANGE_RECORD.OTHER_CITY_TYPE = '')");
                    }
                    else
                    {
                        sSQLBuilder.AppendLine(
                            string.Format("AND M_EXCHANGE_RECORD.OTHER_CITY_TYPE = '{0}' ", EscapeSqlText(sOtherCityType)));
                    }

                    if (!string.IsNullOrEmpty(sWaigouFlag))
                    {
                        sSQLBuilder.AppendLine(
                            string.Format("AND M_EXCHANGE_RECORD.WAIGOUFLAG = '{0}' ", EscapeSqlText(sWaigouFlag)));
                    }

                    // SSN and NAME of M_CORPORATION_COMMON each appear twice because the SELECT
                    // lists each of them under two aliases.
                    sSQLBuilder.AppendLine(@"
GROUP BY 
    M_PERSON_COMMON.IDCARD, 
    D_SEX.NAME, 
    M_PERSON_COMMON.BIRTH, 
	M_PERSON_COMMON.NAME, 
	D_MEDPSNTYPE.NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME, 
	M_EXCHANGE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME
");
                    // For JD, red-list persons are appended with UNION, which also removes
                    // duplicate result rows. appInfo must not be null here because ToUpper is
                    // called on it.
                    if (appInfo.ToUpper() == "JD")
                    {
                        // Red-list rows return empty SEX and BIRTH, take MEDPSNTYPE from the fixed
                        // code '21', and take the belong columns from M_PSN_RED_LIST instead of
                        // the declaring corporation. This branch has no STATUS condition.
                        sSQLBuilder.AppendLine(@"
UNION

SELECT 
    M_PSN_RED_LIST.IDCARD, 
    '' as SEX,
    '' AS BIRTH,
	M_PSN_RED_LIST.NAME AS PSN_NAME, 
	D_MEDPSNTYPE.NAME AS MEDPSNTYPE, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_PSN_RED_LIST.SSN AS SSN_BELONG, 
	M_PSN_RED_LIST.CORP_NAME AS CORP_NAME_BELONG, 
	M_EXCHANGE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	Convert(nvarchar,MIN(START_DATE)) AS DIAG_START_DATE, 
	Convert(nvarchar,MAX(END_DATE)) AS DIAG_END_DATE, 
    Convert(nvarchar,MIN(START_DATE)) AS Inh_Start_Date, 
	Convert(nvarchar,MAX(END_DATE)) AS Inh_END_Date,
    Convert(nvarchar,MAX(FEE_DATE)) AS Inh_Fee_Date, 
    Convert(nvarchar,MIN(FEE_DATE)) AS Min_Inh_Fee_Date,  
	Convert(numeric(12,0),SUM(BILL_COUNT)) AS BILL_COUNT ,
    Convert(numeric(12,2),SUM(FEE_AMNT)) AS FEE_AMNT
FROM M_EXCHANGE_RECORD  
	INNER JOIN M_PSN_RED_LIST	
		ON M_EXCHANGE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN
	LEFT JOIN D_MEDPSNTYPE  
		ON D_MEDPSNTYPE.CODE = '21'
	LEFT JOIN M_CORPORATION_COMMON  
		ON M_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
WHERE 1=1 
AND M_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
");
                        // The first branch's optional filters and group keys are repeated here so
                        // that both halves of the UNION select the same records.
                        if (!string.IsNullOrEmpty(personSN))
                        {
                            sSQLBuilder.AppendLine(
                                string.Format("AND M_EXCHANGE_RECORD.PSNSN = '{0}' ", EscapeSqlText(personSN)));
                        }
                        if (!string.IsNullOrEmpty(hos))
                        {
                            sSQLBuilder.AppendLine(
                                string.Format(" AND M_EXCHANGE_RECORD.MEDI_ORG = '{0}' ", EscapeSqlText(hos)));
                        }
                        if (!string.IsNullOrEmpty(corpSN))
                        {
                            sSQLBuilder.AppendLine(
                                string.Format("AND M_EXCHANGE_RECORD.DECLARE_CORP = '{0}' ", EscapeSqlText(corpSN)));
                        }
                        if (!string.IsNullOrEmpty(medicalType))
                        {
                            sSQLBuilder.AppendLine(
                                string.Format("AND M_EXCHANGE_RECORD.MEDICAL_TYPE = '{0}'", EscapeSqlText(medicalType)));
                        }
                        if (!string.IsNullOrEmpty(sAreaFlag))
                        {
                            sSQLBuilder.AppendLine(
                                string.Format("AND M_EXCHANGE_RECORD.AREA_FLAG = '{0}' ", EscapeSqlText(sAreaFlag)));
                        }
                        if (!string.IsNullOrEmpty(dataSource))
                        {
                            sSQLBuilder.AppendLine(
                                string.Format("AND M_EXCHANGE_RECORD.DataSource = '{0}' ", EscapeSqlText(dataSource)));
                        }

                        if (dataSource == ((int)Common.Data.Exchange.HandCraftDataSource.Import).ToString()
                            && !string.IsNullOrEmpty(charge_no))
                        {
                            sSQLBuilder.AppendLine(
                                string.Format("AND M_EXCHANGE_RECORD.CHARGE_NO = '{0}' ", EscapeSqlText(charge_no)));
                        }

                        if (string.IsNullOrEmpty(sOtherCityType))
                        {
                            sSQLBuilder.AppendLine(@"AND (M_EXCHANGE_RECORD.OTHER_CITY_TYPE IS NULL 
			OR M_EXCHANGE_RECORD.OTHER_CITY_TYPE = '')");
                        }
                        else
                        {
                            sSQLBuilder.AppendLine(
                                string.Format("AND M_EXCHANGE_RECORD.OTHER_CITY_TYPE = '{0}' ", EscapeSqlText(sOtherCityType)));
                        }

                        if (!string.IsNullOrEmpty(sWaigouFlag))
                        {
                            sSQLBuilder.AppendLine(
                                string.Format("AND M_EXCHANGE_RECORD.WAIGOUFLAG = '{0}' ", EscapeSqlText(sWaigouFlag)));
                        }

                        // SEX and BIRTH are left out of GROUP BY because this branch returns them
                        // as constant empty strings.
                        sSQLBuilder.AppendLine(@"
GROUP BY 
    M_PSN_RED_LIST.IDCARD, 
   -- SEX,
   -- BIRTH,
	M_PSN_RED_LIST.NAME, 
	D_MEDPSNTYPE.NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME, 
	M_PSN_RED_LIST.SSN, 
	M_PSN_RED_LIST.CORP_NAME, 
	M_EXCHANGE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME
");
                    }

                    // The combined text runs as one statement, so for JD both halves of the UNION
                    // arrive in a single table.
                    DataSet dsMed = db.GetDataSet(sSQLBuilder.ToString());
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        return;
                    }

                    // Only the first result row fills the sheet. When the query returns nothing,
                    // the person, date and bill-count columns are not assigned, but the row is
                    // still added below.
                    if (dsMed != null && dsMed.Tables.Count > 0 && dsMed.Tables[0].Rows.Count > 0)
                    {
                        // PsnSN takes the argument, so it is empty when the call was not limited
                        // to one person.
                        row["PsnSN"] = personSN;
                        row["IDCard"] = dsMed.Tables[0].Rows[0]["IDCard"];
                        row["Psn_Name"] = dsMed.Tables[0].Rows[0]["Psn_Name"];

                        if (appInfo.ToUpper() == "JD")
                        {
                            // An empty SEX marks a red-list row, since that branch selects '' for
                            // SEX.
                            if (dsMed.Tables[0].Rows[0]["SEX"] == null ||
                                string.IsNullOrEmpty(dsMed.Tables[0].Rows[0]["SEX"].ToString()))
                            {
                                //如果是救助库审批表 只返回身份证号，这里根据身份证号和出生日期算出 性别和年龄
                                string idcard = Convert.ToString(dsMed.Tables[0].Rows[0]["idcard"]);
                                string gender = "";
                                int age = 0;
                                // Gender and age are derived from the ID card, using the current
                                // system date formatted as yyyy-MM-dd.
                                Global.GetSexAndAgeFromIDCard(idcard,
                                    DataCollection.SysUtil.Util.GetSysDateTime().ToString("yyyy-MM-dd"),
                                    ref gender,
                                    ref age);
                                row["Sex"] = gender;
                                row["Age"] = age;
                            }
                            else
                            {
                                // BIRTH is read as yyyyMMdd text: digits 1-4, 5-6 and 7-8 become
                                // yyyy-MM-dd for GetAge. A value shorter than eight characters
                                // leaves Age unset.
                                string sBirth = dsMed.Tables[0].Rows[0]["BIRTH"].ToString().Trim();

                                row["Sex"] = dsMed.Tables[0].Rows[0]["SEX"];
                                if (sBirth.Length >= 8)
                                {
                                    sBirth = string.Format("{0}-{1}-{2}",
                                        sBirth.Substring(0, 4),
                                        sBirth.Substring(4, 2),
                                        sBirth.Substring(6, 2)
                                        );
                                    row["Age"] = Global.GetAge(sBirth, DataCollection.SysUtil.Util.GetSysDateTime().ToString("yyyy-MM-dd"));
                                }
                            }
                        }
                        else
                        {
                            // Outside JD, every row comes from M_PERSON_COMMON, and BIRTH goes
                            // through the same yyyyMMdd to yyyy-MM-dd conversion as in the JD
                            // branch.
                            string sBirth = dsMed.Tables[0].Rows[0]["BIRTH"].ToString().Trim();

                            row["Sex"] = dsMed.Tables[0].Rows[0]["SEX"];
                            if (sBirth.Length >= 8)
                            {
                                sBirth = string.Format("{0}-{1}-{2}",
                                    sBirth.Substring(0, 4),
                                    sBirth.Substring(4, 2),
                                    sBirth.Substring(6, 2)
                                    );
                                row["Age"] = Global.GetAge(sBirth, DataCollection.SysUtil.Util.GetSysDateTime().ToString("yyyy-MM-dd"));
                            }

                        }
                        row["MedPsnType"] = dsMed.Tables[0].Rows[0]["MedPsnType"];
                        // DECLARE_CORP takes the corpSN argument, while SSN and Corp_Name come
                        // from the joined corporation row.
                        row["DECLARE_CORP"] = corpSN;
                        row["SSN"] = dsMed.Tables[0].Rows[0]["SSN"];
                        row["Corp_Name"] = dsMed.Tables[0].Rows[0]["Corp_Name"];
                        row["SSN_Belong"] = dsMed.Tables[0].Rows[0]["SSN_Belong"];
                        row["Corp_Name_Belong"] = dsMed.Tables[0].Rows[0]["Corp_Name_Belong"];

                        // For imported data with a charge number, the code is stored and its name
                        // is fetched from D_OUT_ZHENLIAOFEIYONG with a single-value query.
                        if (dataSource == ((int)Common.Data.Exchange.HandCraftDataSource.Import).ToString()
                            && !string.IsNullOrEmpty(charge_no))
                        {
                            row["ZHENLIAOFEIYONGCODE"] = charge_no;
                            row["ZHENLIAOFEIYONG"] = db.ExecuteScalar(
                                string.Format("SELECT NAME FROM D_OUT_ZHENLIAOFEIYONG WHERE CODE = '{0}'", EscapeSqlText(charge_no)));
                        }

                        row["Medical_Type"] = dsMed.Tables[0].Rows[0]["Medical_Type_Code"];
                        row["Medical_Type_Name"] = dsMed.Tables[0].Rows[0]["Medical_Type_Name"];

                        // Both the diagnosis span and the inpatient span start as the earliest
                        // START_DATE and the latest END_DATE; the blocks below may overwrite them.
                        row["Diag_Start_Date"] = dsMed.Tables[0].Rows[0]["Diag_Start_Date"];
                        row["Diag_End_Date"] = dsMed.Tables[0].Rows[0]["Diag_End_Date"];

                        row["Inh_Start_Date"] = dsMed.Tables[0].Rows[0]["Inh_Start_Date"];
                        row["Inh_End_Date"] = dsMed.Tables[0].Rows[0]["Inh_End_Date"];
                        row["Inh_Fee_Date"] = dsMed.Tables[0].Rows[0]["Inh_Fee_Date"];

                        // For the Special medical type under Input or Import, the diagnosis span
                        // becomes the earliest to the latest fee date and the inpatient dates are
                        // blanked. These Equals calls need dataSource and medicalType to be
                        // non-null.
                        if (dataSource.Equals(((int)(DataCollection.Common.Data.Exchange.HandCraftDataSource.
                            Input)).ToString()))
                        {
                            if (medicalType.Equals(((int)Common.Data.Exchange.HandCraftTypeEnum.Special).ToString()))
                            {
                                row["Diag_Start_Date"] = dsMed.Tables[0].Rows[0]["Min_Inh_Fee_Date"];
                                row["Diag_End_Date"] = dsMed.Tables[0].Rows[0]["Inh_Fee_Date"];
                                row["Inh_Start_Date"] = "";
                                row["Inh_End_Date"] = "";
                                row["Inh_Fee_Date"] = "";
                            }
                        }

                        // Import gets the same rewrite as Input; the two blocks assign the same
                        // values.
                        if (dataSource.Equals(((int)(DataCollection.Common.Data.Exchange.HandCraftDataSource.
                           Import)).ToString()))
                        {
                            if (medicalType.Equals(((int)Common.Data.Exchange.HandCraftTypeEnum.Special).ToString()))
                            {
                                row["Inh_Start_Date"] = "";
                                row["Inh_End_Date"] = "";
                                row["Inh_Fee_Date"] = "";
                                row["Diag_Start_Date"] = dsMed.Tables[0].Rows[0]["Min_Inh_Fee_Date"];
                                row["Diag_End_Date"] = dsMed.Tables[0].Rows[0]["Inh_Fee_Date"];
                            }
                        }

                        // Inpatient days come from the yyyyMMdd start and end texts read from the
                        // query result, not from the row, so the blanking above does not affect
                        // them. A stay from the 1st to the 5th of one month gives 4, while the
                        // same day gives 0 + 1 = 1. Text shorter than eight characters throws from
                        // Substring.
                        if (medicalType.Equals(((int)Common.Data.Exchange.HandCraftTypeEnum.InHospital).ToString()))
                        {
                            string sInhStartDate = "";
                            string sInhEndDate = "";
                            sInhStartDate = Convert.ToString(dsMed.Tables[0].Rows[0]["Inh_Start_Date"]);
                            sInhEndDate = Convert.ToString(dsMed.Tables[0].Rows[0]["Inh_End_Date"]);
                            // When either date is empty, Inh_Total_Days is not assigned.
                            if (sInhStartDate.Length > 0 &&
                                sInhEndDate.Length > 0)
                            {
                                DateTime dtStartDate = new DateTime(
                                    Convert.ToInt16(sInhStartDate.Substring(0, 4)),
                                    Convert.ToInt16(sInhStartDate.Substring(4, 2)),
                                    Convert.ToInt16(sInhStartDate.Substring(6, 2))
                                    );
                                DateTime dtEndDate = new DateTime(
                                    Convert.ToInt16(sInhEndDate.Substring(0, 4)),
                                    Convert.ToInt16(sInhEndDate.Substring(4, 2)),
                                    Convert.ToInt16(sInhEndDate.Substring(6, 2))
                                    );
                                TimeSpan ts = dtEndDate - dtStartDate;
                                if (dtEndDate == dtStartDate)
                                {
                                    row["Inh_Total_Days"] = ts.Days + 1;
                                }
                                else
                                {
                                    row["Inh_Total_Days"] = ts.Days;
                                }
                            }
                        }
                        row["Bill_Count"] = dsMed.Tables[0].Rows[0]["Bill_Count"];
                    }
                    #endregion

                    sSQLBuilder.Remove(0, sSQLBuilder.Length);

                    string sChargeNo = string.Empty;
                    string outHosps = string.Empty;

                    // This overload filters by hospital but not by WAIGOUFLAG or by the group's
                    // charge number. FEE_CODE therefore lists every unassigned charge number for
                    // this hospital, area, other-city type and data source.
                    sChargeNo = GetExchangeChargeNo(personSN, corpSN, medicalType, sAreaFlag, sOtherCityType, dataSource, hos, out outHosps);
                    row["FEE_CODE"] = sChargeNo;//收费代码
                    // OutHosp_Names is either empty or a comma-joined list in parentheses, cut at
                    // 70 characters.
                    row["OutHosp_Names"] = outHosps;
                    //填充分项目汇总金额
                    DataSet dsItemSummary = GetItemSummaryRecord(string.Empty,
                        personSN, corpSN, medicalType, sAreaFlag, sOtherCityType, dataSource, sWaigouFlag, hos);
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        return;
                    }

                    // Item totals are filled only when the summary query returns rows; the flag
                    // tells FillItemSummaryAmnt whether the sheet's medical type is Special.
                    if (dsItemSummary != null && dsItemSummary.Tables.Count > 0 && dsItemSummary.Tables[0].Rows.Count > 0)
                    {

                        // Medical_Type was set from the person query. If that query returned no
                        // rows, the column holds DBNull and the sheet's medicalType filter is used.
                        bool bHardshipPersonCenter = Convert.ToString(row["Medical_Type"] != DBNull.Value ? row["Medical_Type"] : medicalType).Equals(
                            ((int)Common.Data.Exchange.HandCraftTypeEnum.Special).ToString());

                        FillItemSummaryAmnt(row, dsItemSummary, bHardshipPersonCenter);
                    }
                    // For sources other than Input, the fee total is the person query's summed
                    // FEE_AMNT stored as text; for Input, this code does not assign FEE_AMNT.
                    if (dataSource != ((int)Common.Data.Exchange.HandCraftDataSource.Input).ToString()
                        && dsMed != null && dsMed.Tables.Count > 0 && dsMed.Tables[0].Rows.Count > 0)
                    {
                        row["FEE_AMNT"] = Convert.ToString(dsMed.Tables[0].Rows[0]["FEE_AMNT"]);
                    }

                    // The person-pay query takes the same group keys as the item summary,
                    // including WAIGOUFLAG and the hospital.
                    DataSet dsPersonPayAmnt = GetPersonPayRecord(string.Empty,
                               personSN, corpSN, medicalType, sAreaFlag, sOtherCityType, dataSource, sWaigouFlag, hos);

                    if (dsPersonPayAmnt != null && dsPersonPayAmnt.Tables.Count > 0 && dsPersonPayAmnt.Tables[0].Rows.Count > 0)
                    {
                        // Each returned record counts once toward Bill_CountPerPay, and
                        // TRANS_FEEAMNT and TRANS_PERPAYAMNT are summed. For example, fees 100.50
                        // and 30 with payments 20 and 5 give "2", "130.50" and "25". A DBNull
                        // amount makes Convert.ToDecimal throw.
                        int iCount = 0;
                        decimal decBaseFeeAmnt = 0;
                        decimal decPersonPayAmnt = 0;

                        foreach (DataRow dr in dsPersonPayAmnt.Tables[0].Rows)
                        {
                            iCount++;
                            decBaseFeeAmnt += Convert.ToDecimal(dr["TRANS_FEEAMNT"]);
                            decPersonPayAmnt += Convert.ToDecimal(dr["TRANS_PERPAYAMNT"]);

                        }

                        row["Bill_CountPerPay"] = iCount.ToString();
                        row["FEE_AMNTPERPAY"] = decBaseFeeAmnt.ToString();
                        row["PerPay_Summary"] = decPersonPayAmnt.ToString();

                    }
                    // The row joins dtApprove only after every lookup for its group, and each
                    // group that reaches this point adds one row.
                    dtApprove.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// 获取单位未审批过的滚出病人的收费单号
        /// </summary>
        /// <param name="personSN"></param>
        /// <param name="corpSN"></param>
        /// <param name="medicalType"></param>
        /// <param name="sAreaFlag"></param>
        /// <param name="sOtherCityType"></param>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        private string GetExchangeChargeNo(string personSN, string corpSN, string medicalType, string sAreaFlag, string sOtherCityType, string dataSource)
        {
            // Returns the non-empty CHARGE_NO values of unassigned records joined with commas,
            // under the group filters but without a hospital filter; with no matching rows it
            // returns an empty string.
            string sChargeNos = string.Empty;

            StringBuilder sSQLBuilder = new StringBuilder();
            sSQLBuilder.AppendLine(@"
SELECT M_EXCHANGE_RECORD.CHARGE_NO
FROM M_EXCHANGE_RECORD	
WHERE M_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
");
            if (!string.IsNullOrEmpty(personSN))
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.PSNSN = '{0}' ", EscapeSqlText(personSN)));
            }
            if (!string.IsNullOrEmpty(corpSN))
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.DECLARE_CORP = '{0}' ", EscapeSqlText(corpSN)));
            }
            if (!string.IsNullOrEmpty(medicalType))
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.MEDICAL_TYPE = '{0}'", EscapeSqlText(medicalType)));
            }
            if (!string.IsNullOrEmpty(sAreaFlag))
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.AREA_FLAG = '{0}' ", EscapeSqlText(sAreaFlag)));
            }
            if (!string.IsNullOrEmpty(dataSource))
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.DATASOURCE = '{0}' ", EscapeSqlText(dataSource)));
            }

            // An empty other-city type matches NULL or '', and any other value must match exactly.
            if (string.IsNullOrEmpty(sOtherCityType))
            {
                sSQLBuilder.AppendLine(@"AND (M_EXCHANGE_RECORD.OTHER_CITY_TYPE IS NULL 
			OR M_EXCHANGE_RECORD.OTHER_CITY_TYPE = '')");
            }
            else
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.OTHER_CITY_TYPE = '{0}' ", EscapeSqlText(sOtherCityType)));
            }
            DataSet ds = db.GetDataSet(sSQLBuilder.ToString());
            // Rows whose CHARGE_NO is DBNull or empty are skipped. No DISTINCT is applied, so a
            // number shared by several records repeats: values A, empty, A give "A,A".
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (!string.IsNullOrEmpty(dr["CHARGE_NO"].ToString()))
                    {
                        sChargeNos += string.IsNullOrEmpty(sChargeNos) ? dr["CHARGE_NO"].ToString() : "," + dr["CHARGE_NO"].ToString();
                    }
                }
            }

            return sChargeNos;
        }

        /// <summary>
        /// 获取单位未审批过的滚出病人的收费单号和费用发生医院
        /// </summary>
        /// <param name="personSN"></param>
        /// <param name="corpSN"></param>
        /// <param name="medicalType"></param>
        /// <param name="sAreaFlag"></param>
        /// <param name="sOtherCityType"></param>
        /// <param name="dataSource"></param>
        /// <param name="medi_org"></param>
        /// <returns></returns>
        private string GetExchangeChargeNo(string personSN, string corpSN, string medicalType, string sAreaFlag, string sOtherCityType, string dataSource, string medi_org, out string outHosps)
        {
            // Works like the six-argument form, but it also filters by hospital and gathers
            // OUTHOSP_NAME values into outHosps.
            string sChargeNos = string.Empty;

            StringBuilder sSQLBuilder = new StringBuilder();
            // outHosps is assigned first because an out parameter must be set on every path,
            // including when the query returns no DataSet.
            outHosps = string.Empty;
            sSQLBuilder.AppendLine(@"
SELECT M_EXCHANGE_RECORD.CHARGE_NO,M_EXCHANGE_RECORD.OUTHOSP_NAME
FROM M_EXCHANGE_RECORD	
WHERE M_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
");
            if (!string.IsNullOrEmpty(personSN))
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.PSNSN = '{0}' ", EscapeSqlText(personSN)));
            }
            // An empty medi_org drops the hospital filter, so records of all hospitals are
            // included.
            if (!string.IsNullOrEmpty(medi_org))
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.MEDI_ORG = '{0}' ", EscapeSqlText(medi_org)));
            }
            if (!string.IsNullOrEmpty(corpSN))
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.DECLARE_CORP = '{0}' ", EscapeSqlText(corpSN)));
            }
            if (!string.IsNullOrEmpty(medicalType))
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.MEDICAL_TYPE = '{0}'", EscapeSqlText(medicalType)));
            }
            if (!string.IsNullOrEmpty(sAreaFlag))
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.AREA_FLAG = '{0}' ", EscapeSqlText(sAreaFlag)));
            }
            if (!string.IsNullOrEmpty(dataSource))
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.DATASOURCE = '{0}' ", EscapeSqlText(dataSource)));
            }

            if (string.IsNullOrEmpty(sOtherCityType))
            {
                sSQLBuilder.AppendLine(@"AND (M_EXCHANGE_RECORD.OTHER_CITY_TYPE IS NULL 
			OR M_EXCHANGE_RECORD.OTHER_CITY_TYPE = '')");
            }
            else
            {
                sSQLBuilder.AppendLine(
                    string.Format("AND M_EXCHANGE_RECORD.OTHER_CITY_TYPE = '{0}' ", EscapeSqlText(sOtherCityType)));
            }
            DataSet ds = db.GetDataSet(sSQLBuilder.ToString());
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Charge numbers and hospital names are collected separately, so one record
                    // can add to one list without adding to the other.
                    if (!string.IsNullOrEmpty(dr["CHARGE_NO"].ToString()))
                    {
                        sChargeNos += string.IsNullOrEmpty(sChargeNos) ? dr["CHARGE_NO"].ToString() : "," + dr["CHARGE_NO"].ToString();
                    }
                    if (!string.IsNullOrEmpty(dr["OUTHOSP_NAME"].ToString()))
                    {

                        outHosps += string.IsNullOrEmpty(outHosps) ? dr["OUTHOSP_NAME"].ToString() : "," + dr["OUTHOSP_NAME"].ToString();
                    }
                }
                // A list longer than 70 characters keeps its first 70 followed by "...". An
                // 80-character list becomes "(" plus 70 characters plus "...)", while a
                // 20-character list becomes "(" plus the list plus ")". An empty list stays empty,
                // without parentheses.
                if (!string.IsNullOrEmpty(outHosps))
                {
                    outHosps = "(" + (outHosps.Length > 70 ? outHosps.Substring(0, 70) + "..." : outHosps) + ")";
                }
            }
            return sChargeNos;
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote so that a value stays inside its quoted SQL literal, so
            // a'b becomes a''b; null passes through unchanged.
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
