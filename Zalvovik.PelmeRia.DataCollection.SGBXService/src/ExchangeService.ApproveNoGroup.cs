/*
 * Reads exchange records through the class's shared db object and turns them into rows or strings
 * for the caller. MakeApproveNoGroup builds one SQL query for a person's records under one
 * declaring unit and medical type that still have no APPROVE_TAB_NO. When appInfo is "JD" it adds
 * a second UNION branch over M_PSN_RED_LIST. It then maps each result row onto a new row of the
 * caller's dtApprove, adding contact details from GetMedicalLinkInfo and amounts from
 * GetItemSummaryRecordByExchangeSN and FillItemSummaryAmnt. Exceptions are caught and handed back
 * in errorMessage rather than thrown. GetExchangeChargeNo separately joins the charge numbers
 * filed under one approval number into a comma-separated string.
 */
namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    using Zalvovik.PelmeRia.DataCollection.Common;
    using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
    using Zalvovik.PelmeRia.DataCollection.DBUtility;
    using Zalvovik.PelmeRia.DataCollection.ISGBXService;
    using Zalvovik.PelmeRia.DataCollection.SysUtil;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Runtime.Remoting.Channels;
    using System.Text;

    public partial class ExchangeService : MarshalByRefObject, IExchangeService
    {
        /// <summary>
        /// Returns the non-empty CHARGE_NO values of the matching records joined with commas, in
        /// the order the database returns them; rows "A1", "" and "B2" give "A1,B2".
        /// </summary>
        private string GetExchangeChargeNo(string approveSN)
        {
            string result = string.Empty;
            StringBuilder nSql = new StringBuilder();
            #region 查询语句
            nSql.AppendLine(@"
SELECT M_EXCHANGE_RECORD.CHARGE_NO
FROM M_EXCHANGE_RECORD	
WHERE  1=1

");

            // With a null or empty approveSN no condition is added, so the query reads CHARGE_NO
            // from every exchange record. The WHERE 1=1 above lets this optional condition begin
            // with AND.
            if (!string.IsNullOrEmpty(approveSN))
            {
                nSql.AppendLine(string.Format(@"AND M_EXCHANGE_RECORD.APPROVE_TAB_NO = {0} ", ToSqlNumber(approveSN)));
            }
            #endregion

            // A null result or one with no tables skips the loop and returns an empty string.
            DataSet ds = db.GetDataSet(nSql.ToString());

            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Null and empty charge numbers are skipped, because DBNull converts to an
                    // empty string, so they never add an empty entry between commas.
                    if (!string.IsNullOrEmpty(row["CHARGE_NO"].ToString()))
                    {
                        // The first value is taken as is and each later one gets a leading comma,
                        // so the result never starts or ends with a comma.
                        result += string.IsNullOrEmpty(result) ? row["CHARGE_NO"].ToString() : "," + row["CHARGE_NO"].ToString();
                    }
                }
            }


            return result;
        }
        /// <summary>
        /// 分组生成张子
        /// </summary>
        /// <param name="operatorCorpSN">操作员所在单位</param>
        /// <param name="personSN">个人编号</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="medicalType">医疗类别</param>
        /// <param name="dataSource">数据来源</param>
        /// <param name="dtApprove">批准书表</param>
        public void MakeApproveNoGroup(string appInfo, string operatorCorpSN, string personSN, string corpSN, string medicalType, string dataSource, ref DataTable dtApprove, out string errorMessage)
        {
            // The caller's dtApprove must already have every column assigned below, or an
            // assignment throws and is reported through errorMessage. personSN must also parse as
            // a 64-bit integer for the PsnSN column. errorMessage is reset here, so an empty value
            // on return means no exception occurred.
            errorMessage = "";
            StringBuilder nSql = new StringBuilder();

            #region 查询职工转外就医的记录
            nSql.AppendLine(@"
SELECT 
	M_EXCHANGE_RECORD.SN, 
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
	M_EXCHANGE_RECORD.AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME,
	M_EXCHANGE_RECORD.OTHER_CITY_TYPE, 
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITY_TYPE_NAME,
	M_EXCHANGE_RECORD.MEDI_ORG, 
	case when  VIEW_AREA.NAME IS NULL then D_Out_hospital.name  
    else VIEW_AREA.NAME end  AS MEDI_ORG_NAME, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	START_DATE AS INH_START_DATE, 
	END_DATE AS INH_END_DATE, 
	FEE_DATE AS INH_FEE_DATE, 
	1 AS BILL_COUNT ,
    M_EXCHANGE_RECORD.WAIGOUFLAG,
    M_EXCHANGE_RECORD.OUTHOSP_NAME
FROM M_EXCHANGE_RECORD 
	INNER JOIN M_PERSON_COMMON  
		ON M_EXCHANGE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN 
	LEFT JOIN M_PERSON_MEDICAL 
		ON M_PERSON_COMMON.PSNSN = M_PERSON_MEDICAL.PSNSN
	LEFT JOIN 	M_CORPORATION_COMMON 
		ON M_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
	LEFT JOIN D_MEDPSNTYPE  
		ON M_PERSON_MEDICAL.MEDPSNTYPE = D_MEDPSNTYPE.CODE
	LEFT JOIN VIEW_AREA 
		ON M_EXCHANGE_RECORD.MEDI_ORG = VIEW_AREA.MI_CODE
	LEFT JOIN D_Out_hospital 
		ON D_Out_hospital.MI_CODE = M_EXCHANGE_RECORD.MEDI_ORG
    LEFT JOIN D_OTHER_CITIES_TYPE
		ON D_OTHER_CITIES_TYPE.CODE = M_EXCHANGE_RECORD.OTHER_CITY_TYPE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES
		ON D_LOCAL_OR_OTHER_CITIES.CODE = M_EXCHANGE_RECORD.AREA_FLAG
    LEFT JOIN D_SEX 
        ON D_SEX.CODE = M_PERSON_COMMON.SEX
WHERE 
    M_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
");
            // These required filters follow the APPROVE_TAB_NO IS NULL condition, so only records
            // not yet grouped under an approval number are read. medicalType is placed inside
            // quotes as text, while the person and unit numbers go in unquoted.
            nSql.AppendLine(string.Format(@"
	AND M_EXCHANGE_RECORD.PSNSN = {0}  
	AND M_EXCHANGE_RECORD.DECLARE_CORP = {1}  
	AND M_EXCHANGE_RECORD.MEDICAL_TYPE = '{2}'  
	", ToSqlNumber(personSN), ToSqlNumber(corpSN), ToSqlText(medicalType)));

            // The data source filter is optional; a null or empty dataSource reads records from
            // every source.
            if (!string.IsNullOrEmpty(dataSource))
            {
                nSql.AppendFormat(@" AND M_EXCHANGE_RECORD.DATASOURCE = '{0}'", ToSqlText(dataSource)).AppendLine();
            }
            #endregion

            #region 查询居(退)民职工转外就医的记录
            // The second branch is added with UNION, so both SELECTs must keep the same column
            // count, order and compatible types. The second branch skips persons already in
            // M_PERSON_COMMON, so a record found by both branches appears once.
            if (appInfo.ToUpper() == "JD")
            {
                // This branch returns empty strings for SEX and BIRTH and takes the person type
                // from the fixed code '21', so its rows get sex and age from the ID card later on.
                nSql.AppendLine(@"
UNION

SELECT 
	M_EXCHANGE_RECORD.SN, 
	M_PSN_RED_LIST.IDCARD, 
    '' AS SEX,
    '' AS BIRTH,
	M_PSN_RED_LIST.NAME AS PSN_NAME, 
	D_MEDPSNTYPE.NAME AS MEDPSNTYPE, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_PSN_RED_LIST.SSN AS SSN_BELONG, 
	M_PSN_RED_LIST.CORP_NAME AS CORP_NAME_BELONG, 
	M_EXCHANGE_RECORD.MEDICAL_TYPE AS MEDICAL_TYPE_CODE, 
	M_EXCHANGE_RECORD.AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME,
	M_EXCHANGE_RECORD.OTHER_CITY_TYPE, 
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITY_TYPE_NAME,
	M_EXCHANGE_RECORD.MEDI_ORG, 
    case when  VIEW_AREA.NAME IS NULL then D_Out_hospital.name  
    else VIEW_AREA.NAME end  AS MEDI_ORG_NAME, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	START_DATE AS INH_START_DATE, 
	END_DATE AS INH_END_DATE, 
	FEE_DATE AS INH_FEE_DATE, 
	1 AS BILL_COUNT ,
    M_EXCHANGE_RECORD.WAIGOUFLAG,
    M_EXCHANGE_RECORD.OUTHOSP_NAME
FROM M_EXCHANGE_RECORD 
	INNER JOIN   M_PSN_RED_LIST
		ON M_EXCHANGE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN 
	LEFT JOIN D_MEDPSNTYPE  
		ON D_MEDPSNTYPE.CODE = '21'
	LEFT JOIN 	M_CORPORATION_COMMON 
		ON M_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
	LEFT JOIN VIEW_AREA 
		ON M_EXCHANGE_RECORD.MEDI_ORG = VIEW_AREA.MI_CODE
    LEFT JOIN D_Out_hospital 
		ON D_Out_hospital.MI_CODE = M_EXCHANGE_RECORD.MEDI_ORG
    LEFT JOIN D_OTHER_CITIES_TYPE
		ON D_OTHER_CITIES_TYPE.CODE = M_EXCHANGE_RECORD.OTHER_CITY_TYPE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES
		ON D_LOCAL_OR_OTHER_CITIES.CODE = M_EXCHANGE_RECORD.AREA_FLAG
WHERE 
    M_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
    AND NOT EXISTS (SELECT 1 FROM M_PERSON_COMMON PC WHERE PC.PSNSN = M_EXCHANGE_RECORD.PSNSN)
");
                // The second branch repeats the same person, unit, medical type and optional data
                // source filters, so both branches answer the same request.
                nSql.AppendLine(string.Format(@"
	AND M_EXCHANGE_RECORD.PSNSN = {0}  
	AND M_EXCHANGE_RECORD.DECLARE_CORP = {1}  
	AND M_EXCHANGE_RECORD.MEDICAL_TYPE = '{2}'  
	", ToSqlNumber(personSN), ToSqlNumber(corpSN), ToSqlText(medicalType)));

                if (!string.IsNullOrEmpty(dataSource))
                {
                    nSql.AppendFormat(@" AND M_EXCHANGE_RECORD.DATASOURCE = '{0}'", ToSqlText(dataSource)).AppendLine();
                }
            }
            #endregion

            // An exception from the query, the helper calls or the row mapping ends the loop. Rows
            // already added to dtApprove stay there.
            try
            {
                DataSet ds = db.GetDataSet(nSql.ToString());
                // Contact details are read once for the unit and the operator's unit and are
                // reused for every row.
                DataSet dsMedicalLink = GetMedicalLinkInfo(corpSN, operatorCorpSN);

                // With no matching records, dtApprove is left unchanged and errorMessage stays
                // empty.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // These column names differ in case from the SQL aliases; DataRow lookup
                        // falls back to a case-insensitive match, so they still resolve.
                        string strExchangeSN = Convert.ToString(row["sn"]);
                        string strAreaFlag = Convert.ToString(row["Area_Flag"]);

                        string strOtherCityType = "";
                        // A DBNull and an empty OTHER_CITY_TYPE both leave strOtherCityType empty,
                        // which selects the first branch below.
                        if (row["Other_City_Type"] != System.DBNull.Value && Convert.ToString(row["Other_City_Type"]).Length > 0)
                        {
                            strOtherCityType = Convert.ToString(row["Other_City_Type"]);
                        }


                        // Insert Into New Row
                        DataRow newRow = dtApprove.NewRow();

                        // Setting Data
                        // Setting Exchange_SN
                        newRow["SN"] = strExchangeSN;

                        // Setting Link_Man, Link_Tel
                        if (dsMedicalLink != null && dsMedicalLink.Tables.Count > 0 && dsMedicalLink.Tables[0].Rows.Count > 0)
                        {
                            // Only the first row of the contact data is used. If there is none,
                            // Link_Man and Link_Tel keep the table's default values.
                            newRow["Link_Man"] = dsMedicalLink.Tables[0].Rows[0]["LinkName"];
                            newRow["Link_Tel"] = dsMedicalLink.Tables[0].Rows[0]["LinkTel"];
                        }

                        // Setting Area_Flag, Area_Flag_Name
                        newRow["Area_Flag"] = strAreaFlag;
                        newRow["Area_Flag_Name"] = row["AREA_FLAG_NAME"];

                        // Setting Other_City_Type, Other_City_Type_Name
                        if (strOtherCityType.Length == 0)
                        {
                            // Without an other-city type the code is stored as DBNull and the name
                            // falls back to the area flag name, so Other_Cities_Type_Name is
                            // filled in both cases.
                            newRow["Other_Cities_Type"] = System.DBNull.Value;
                            newRow["Other_Cities_Type_Name"] = row["AREA_FLAG_NAME"];
                        }
                        else
                        {
                            newRow["Other_Cities_Type"] = strOtherCityType;
                            newRow["Other_Cities_Type_Name"] = row["OTHER_CITY_TYPE_NAME"];
                        }

                        // Setting MedicalRecordNo
                        newRow["MedicalRecordNo"] = System.DBNull.Value;

                        //是否异地住院转门诊
                        newRow["WAIGOUFLAG"] = row["WAIGOUFLAG"];

                        // 个人信息
                        newRow["PsnSN"] = Convert.ToInt64(personSN);

                        // 身份证号
                        newRow["IDCard"] = row["IDCard"];

                        // 姓名
                        newRow["Psn_Name"] = row["Psn_Name"];

                        // 性别，年龄
                        if (appInfo.ToUpper() == "JD")
                        {
                            // SEX is empty for rows from the second UNION branch and also when the
                            // person's sex code has no D_SEX match. A DBNull value gives an empty
                            // string through ToString, so both cases take the ID card path.
                            if (row["SEX"] == null || string.IsNullOrEmpty(row["SEX"].ToString()))
                            {
                                string idCard = Convert.ToString(row["idcard"]);
                                string sexName = "";
                                int age = 0;

                                // Sex and age are derived from the ID card as of the current
                                // system date, passed as a yyyy-MM-dd string. Age is written even
                                // if the helper leaves it at its starting value of 0.
                                Common.Global.GetSexAndAgeFromIDCard(idCard, Util.GetSysDateTime().ToString("yyyy-MM-dd"), ref sexName, ref age);
                                newRow["Sex"] = sexName;
                                newRow["Age"] = age;
                            }
                            else
                            {
                                // When SEX is present, the age comes from BIRTH instead of the ID
                                // card.
                                newRow["Sex"] = row["SEX"];

                                string strBirth = row["BIRTH"].ToString().Trim();

                                // Assumes BIRTH is at least eight characters with year, month and
                                // day in that order, e.g. "19800315" becomes "1980-03-15". A
                                // shorter value leaves Age unset.
                                if (strBirth.Length >= 8)
                                {
                                    strBirth = string.Format("{0}-{1}-{2}", strBirth.Substring(0, 4), strBirth.Substring(4, 2), strBirth.Substring(6, 2));

                                    // Age is computed against today's system date in the same
                                    // yyyy-MM-dd form as the ID card path.
                                    newRow["Age"] = Common.Global.GetAge(strBirth, Util.GetSysDateTime().ToString("yyyy-MM-dd"));
                                }


                            }
                        }
                        else
                        {
                            // Outside JD mode every row comes from the first branch, so SEX is
                            // empty only when the person's sex code is null or has no D_SEX match.
                            if (string.IsNullOrEmpty(row["SEX"].ToString()))
                            {
                                string idCard = Convert.ToString(row["idcard"]);
                                string sexName = "";
                                int age = 0;

                                Common.Global.GetSexAndAgeFromIDCard(idCard, Util.GetSysDateTime().ToString("yyyy-MM-dd"), ref sexName, ref age);
                                newRow["Sex"] = sexName;
                                newRow["Age"] = age;
                            }
                            else
                            {
                                newRow["Sex"] = row["SEX"];

                                string strBirth = row["BIRTH"].ToString().Trim();

                                // Uses the same eight-character year, month and day reading as the
                                // JD branch; a shorter BIRTH leaves Age unset.
                                if (strBirth.Length >= 8)
                                {
                                    strBirth = string.Format("{0}-{1}-{2}", strBirth.Substring(0, 4), strBirth.Substring(4, 2), strBirth.Substring(6, 2));

                                    newRow["Age"] = Common.Global.GetAge(strBirth, Util.GetSysDateTime().ToString("yyyy-MM-dd"));
                                }
                            }
                        }


                        // 医疗人员类别
                        newRow["MedPsnType"] = row["MedPsnType"];

                        // 所在单位
                        newRow["DECLARE_CORP"] = corpSN;

                        // 隶属关系
                        // 所在单位单位编号
                        newRow["SSN"] = row["SSN"];
                        // 所在单位名称
                        newRow["Corp_Name"] = row["Corp_Name"];

                        // 隶属于单位编号
                        newRow["SSN_Belong"] = row["SSN_Belong"];
                        // 隶属于单位名称
                        newRow["Corp_Name_Belong"] = row["Corp_Name_Belong"];

                        // 就医信息
                        // 医疗类别
                        newRow["Medical_Type"] = row["Medical_Type_Code"];
                        newRow["Medical_Type_Name"] = row["Medical_Type_Name"];

                        // For medical type "12", the start and end dates both take the fee date,
                        // so the row spans a single day. The parameter is compared rather than the
                        // row's code, which holds the same value because the query filters on it.
                        if (medicalType == "12")
                        {
                            newRow["Inh_Start_Date"] = row["Inh_Fee_Date"];
                            newRow["Inh_End_Date"] = row["Inh_Fee_Date"];
                        }
                        else
                        {
                            // 入院起始日期
                            newRow["Inh_Start_Date"] = row["Inh_Start_Date"];
                            // 出院日期
                            newRow["Inh_End_Date"] = row["Inh_End_Date"];
                        }

                        // 费用日期
                        newRow["Inh_Fee_Date"] = row["Inh_Fee_Date"];

                        // 单据张数
                        newRow["Bill_Count"] = row["Bill_Count"];

                        // 医疗机构信息
                        // 医疗机构编号
                        newRow["Medi_Org"] = row["Medi_Org"];
                        // 医疗机构名称
                        newRow["Medi_Org_Name"] = row["Medi_Org_Name"];

                        // A non-empty OUTHOSP_NAME is wrapped in parentheses, so "X" becomes
                        // "(X)"; an empty or DBNull value gives an empty string.
                        newRow["OutHosp_Names"] = string.IsNullOrEmpty(row["OUTHOSP_NAME"].ToString()) ? "" : "(" + row["OUTHOSP_NAME"].ToString() + ")";

                        // 药品信息
                        // 如果是特殊情况，则只能查询出现金支付、门诊统筹支付、账户支出和个人自付
                        // 来生成药品的信息
                        #region 特殊情况的处方
                        nSql.Remove(0, nSql.Length);

                        // Item summaries are fetched per exchange record, so each result row costs
                        // one more query.
                        DataSet dsItemSummaryRecords = GetItemSummaryRecordByExchangeSN(strExchangeSN);

                        if (dsItemSummaryRecords != null && dsItemSummaryRecords.Tables.Count > 0 && dsItemSummaryRecords.Tables[0].Rows.Count > 0)
                        {
                            // Amounts are filled only when summaries exist; otherwise the amount
                            // columns keep their defaults. The flag says whether the row's medical
                            // type code, read as an integer, equals HandCraftTypeEnum.Normal. A
                            // non-numeric code throws here and is reported through errorMessage.
                            FillItemSummaryAmnt(newRow, dsItemSummaryRecords, Convert.ToInt32(newRow["Medical_Type"]).Equals((Int32)HandCraftTypeEnum.Normal));
                        }
                        #endregion

                        // The row is added only after every field is set, so a failure while
                        // filling it leaves no partial row in the table.
                        dtApprove.Rows.Add(newRow);
                    }
                }

            }
            catch (Exception ex)
            {
                // The message is appended to the string reset at the start, and the exception is
                // not rethrown, so callers must check errorMessage.
                errorMessage += ex.Message;
            }
        }
    }
}
