/*
 * Builds approval-group rows for one person, declaring unit and medical type from exchange records
 * that have no approval number yet, and manages export state of approval records.
 * MakeMTApproveGroup queries candidate records and matches them against groups from
 * MakeRowNoApproveInfo. For each matched group it fills one new approval row, then calls
 * CalItemAmnt, which totals bill counts and hands per-item sums from
 * GetItemSummaryRecordByExchangeSNList to FillItemSummaryAmnt. SetExportFeeCountAndDate fills an
 * export row from aggregates over one approval number, and SetExportBack returns export batches to
 * the unexported state. Every query goes through the shared db member.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.Common;
using Data = Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using System.Data.OleDb;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    public partial class ExchangeService : MarshalByRefObject, IExchangeService
    {
        #region 生成审批号并进行保存
        /// <summary>
        /// 根据表头信息和交换记录表信息 获取审批信息待选中的审批信息
        /// </summary>
        /// <param name="appInfo">系统应用</param>
        /// <param name="operatorCorpSN">操作人所属单位编号</param>
        /// <param name="personSN">人员编号</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="medicalType">待遇类型</param>
        /// <param name="dataSource">数据源</param>
        /// <param name="dtApprove">输出参数 审批信息 需要更新到界面的DataView</param>
        /// <param name="errorMessage">错误消息</param>
        public void MakeMTApproveGroup(string appInfo, string operatorCorpSN, string personSN, string corpSN, string medicalType, string dataSource, ref DataTable dtApprove, out string errorMessage)
        {
            // Rows are appended to the caller's dtApprove and never cleared, so existing rows
            // stay. Failures inside the try block end up in errorMessage instead of being thrown,
            // and rows added before the failure remain. appInfo is dereferenced before the try
            // block, so a null appInfo throws to the caller.
            errorMessage = string.Empty;

            // Each row here describes one group to build: fee date, medical organisation, area
            // flag, other-city type and inpatient number. An approval row is produced only for a
            // group that matches at least one queried exchange record.
            DataTable dtNoState = MakeRowNoApproveInfo(personSN, corpSN, medicalType,"0");


            // Both branches of the query must keep the same columns in the same order for the
            // UNION. The row filter and the field copies below read these aliases, for example
            // 住院号, AREA_FLAG and INH_FEE_DATE.
            StringBuilder strSql1 = new StringBuilder();
            strSql1.AppendLine(@"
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
	M_EXCHANGE_RECORD.medi_org1 as MEDI_ORG, 
    case when  VIEW_AREA.NAME IS NULL then D_Out_hospital.name  
    else VIEW_AREA.NAME end as MEDI_ORG_NAME,
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	START_DATE AS INH_START_DATE, 
	END_DATE AS INH_END_DATE, 
	FEE_DATE AS INH_FEE_DATE, 
	CASE
         WHEN BILL_COUNT IS NULL THEN
          1
         ELSE
          BILL_COUNT
       END AS BILL_COUNT,
    M_EXCHANGE_RECORD.WAIGOUFLAG,
    M_EXCHANGE_RECORD.OUTHOSP_NAME,
    M_MEDICAL_RECORD_IN.IN_HOSP_NO as 住院号
FROM M_EXCHANGE_RECORD 
    LEFT JOIN M_MEDICAL_RECORD_IN
        ON M_MEDICAL_RECORD_IN.SN=M_EXCHANGE_RECORD.MEDICAL_RECORD_SN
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
		ON M_EXCHANGE_RECORD.medi_org1 = VIEW_AREA.MI_CODE
    LEFT JOIN D_Out_hospital 
		ON D_Out_hospital.MI_CODE = M_EXCHANGE_RECORD.medi_org1
    LEFT JOIN D_OTHER_CITIES_TYPE
		ON D_OTHER_CITIES_TYPE.CODE = M_EXCHANGE_RECORD.OTHER_CITY_TYPE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES
		ON D_LOCAL_OR_OTHER_CITIES.CODE = M_EXCHANGE_RECORD.AREA_FLAG
    LEFT JOIN D_SEX 
        ON D_SEX.CODE = M_PERSON_COMMON.SEX
WHERE 
     M_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
");

            // ToSqlText only doubles single quotes, so a null medicalType is formatted as an empty
            // string and compares against ''.
            strSql1.AppendLine(string.Format(@"
	AND M_EXCHANGE_RECORD.PSNSN = {0}  
	AND M_EXCHANGE_RECORD.DECLARE_CORP = {1}  
	AND M_EXCHANGE_RECORD.MEDICAL_TYPE = '{2}'  
	", ToSqlNumber(personSN), ToSqlNumber(corpSN), ToSqlText(medicalType)));

            // An empty or null dataSource adds no DATASOURCE filter, so records from every source
            // qualify.
            if (!string.IsNullOrEmpty(dataSource))
            {
                strSql1.AppendFormat(" AND M_EXCHANGE_RECORD.DATASOURCE = '{0}'", ToSqlText(dataSource)).AppendLine();
            }


            // For JD, red-list persons are added. UNION (not UNION ALL) drops rows that are
            // identical in every column. The JD branch skips persons already in M_PERSON_COMMON,
            // so a record appears once. The JD
            // branch has no sex or birth and uses medical person type code '21'.
            if (appInfo.ToUpper() == "JD")
            {

                strSql1.AppendLine(@"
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
	M_EXCHANGE_RECORD.medi_org1 as MEDI_ORG, 
    case when  VIEW_AREA.NAME IS NULL then D_Out_hospital.name  
    else VIEW_AREA.NAME end  AS MEDI_ORG_NAME, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	START_DATE AS INH_START_DATE, 
	END_DATE AS INH_END_DATE, 
	FEE_DATE AS INH_FEE_DATE, 
	CASE
         WHEN BILL_COUNT IS NULL THEN
          1
         ELSE
          BILL_COUNT
       END AS BILL_COUNT ,
    M_EXCHANGE_RECORD.WAIGOUFLAG,
    M_EXCHANGE_RECORD.OUTHOSP_NAME,
    M_MEDICAL_RECORD_IN.IN_HOSP_NO as 住院号
FROM M_EXCHANGE_RECORD 
    LEFT JOIN M_MEDICAL_RECORD_IN
        ON M_MEDICAL_RECORD_IN.SN=M_EXCHANGE_RECORD.MEDICAL_RECORD_SN
	INNER JOIN   M_PSN_RED_LIST
		ON M_EXCHANGE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN 
	LEFT JOIN D_MEDPSNTYPE  
		ON D_MEDPSNTYPE.CODE = '21'
	LEFT JOIN 	M_CORPORATION_COMMON 
		ON M_EXCHANGE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN 
	LEFT JOIN D_MEDICAL_TYPE  
		ON M_EXCHANGE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE 
	LEFT JOIN VIEW_AREA 
		ON M_EXCHANGE_RECORD.medi_org1 = VIEW_AREA.MI_CODE
    LEFT JOIN D_Out_hospital 
		ON D_Out_hospital.MI_CODE = M_EXCHANGE_RECORD.medi_org1
    LEFT JOIN D_OTHER_CITIES_TYPE
		ON D_OTHER_CITIES_TYPE.CODE = M_EXCHANGE_RECORD.OTHER_CITY_TYPE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES
		ON D_LOCAL_OR_OTHER_CITIES.CODE = M_EXCHANGE_RECORD.AREA_FLAG
WHERE 
    M_EXCHANGE_RECORD.APPROVE_TAB_NO IS NULL
    AND NOT EXISTS (SELECT 1 FROM M_PERSON_COMMON PC WHERE PC.PSNSN = M_EXCHANGE_RECORD.PSNSN)
");



                // The JD branch repeats the same person, unit, type and optional source filters so
                // that both halves of the UNION select the same records.
                strSql1.AppendLine(string.Format(@"
	AND M_EXCHANGE_RECORD.PSNSN = {0}  
	AND M_EXCHANGE_RECORD.DECLARE_CORP = {1}  
	AND M_EXCHANGE_RECORD.MEDICAL_TYPE = '{2}'  
	", ToSqlNumber(personSN), ToSqlNumber(corpSN), ToSqlText(medicalType)));
                if (!string.IsNullOrEmpty(dataSource))
                {
                    strSql1.AppendFormat(" AND M_EXCHANGE_RECORD.DATASOURCE = '{0}'", ToSqlText(dataSource)).AppendLine();
                }
            }


            try
            {


                // Table 0 holds every unapproved record for the person; the loop below splits it
                // into groups.
                DataSet dsExchangeList = db.GetDataSet(strSql1.ToString());
                // Only the first row of this result supplies the contact name and phone number for
                // every group built in this call.
                DataSet dsMedicalLink = GetMedicalLinkInfo(corpSN, operatorCorpSN);
                // With no groups or no candidate records, nothing is added and errorMessage stays
                // empty.
                if (dtNoState != null && dtNoState.Rows.Count > 0)
                {
                    if (dsExchangeList != null && dsExchangeList.Tables.Count > 0 && dsExchangeList.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in dtNoState.Rows)
                        {
                            string row_fee_date = row["Fee_Date"].ToString().Trim();
                            string row_medi_org = row["medi_org"].ToString().Trim();
                            string row_area_flag = row["area_flag"].ToString().Trim();
                            string row_other_city_type = row["other_city_type"].ToString().Trim();
                            string row_inhno = row["住院号"].ToString().Trim();


                            StringBuilder sb = new StringBuilder();
                            // The filter is evaluated by DataTable.Select against the query's
                            // aliases, which are matched case-insensitively by default. All five
                            // keys must be equal, so records that differ only in inpatient number
                            // go to different groups.
                            sb.AppendFormat("住院号='{4}' and AREA_FLAG='{0}' and Medi_Org='{1}' and Inh_Fee_Date='{2}' and other_city_type='{3}' ", row_area_flag, row_medi_org, row_fee_date, row_other_city_type,row_inhno);

                            DataRow[] rows = dsExchangeList.Tables[0].Select(sb.ToString());

                            // All matching records go to CalItemAmnt, but the descriptive fields
                            // below are copied from rows[0] only.
                            if (rows != null && rows.Length > 0)
                            {
                                DataRow dataRowApprove = dtApprove.NewRow();
                                // A new approval number is drawn for each matched group, even if
                                // the method fails later for that group.
                                string serialNo = Zalvovik.PelmeRia.DataCollection.SysUtil.Util.GetSerialNo("APPROVE_TABLE_NO");
                                dataRowApprove["SN"] = serialNo;

                                string strArea_Flag = Convert.ToString(rows[0]["Area_Flag"], System.Globalization.CultureInfo.CurrentCulture);
                                string strOtherCityType = "";
                                if (rows[0]["Other_City_Type"] != System.DBNull.Value && Convert.ToString(rows[0]["Other_City_Type"], System.Globalization.CultureInfo.CurrentCulture).Length > 0)
                                {
                                    strOtherCityType = Convert.ToString(rows[0]["Other_City_Type"], System.Globalization.CultureInfo.CurrentCulture);
                                }

                                // If no contact information exists, Link_Man and Link_Tel are left
                                // at the row's defaults.
                                if (dsMedicalLink != null && dsMedicalLink.Tables.Count > 0 && dsMedicalLink.Tables[0].Rows.Count > 0)
                                {
                                    dataRowApprove["Link_Man"] = dsMedicalLink.Tables[0].Rows[0]["LinkName"];
                                    dataRowApprove["Link_Tel"] = dsMedicalLink.Tables[0].Rows[0]["LinkTel"];
                                }

                                dataRowApprove["Area_Flag"] = strArea_Flag;
                                dataRowApprove["Area_Flag_Name"] = rows[0]["AREA_FLAG_NAME"];

                                // Without an other-city type, the name column shows the area-flag
                                // name, so the display is never left blank.
                                if (strOtherCityType.Length == 0)
                                {
                                    dataRowApprove["Other_Cities_Type"] = System.DBNull.Value;
                                    dataRowApprove["Other_Cities_Type_Name"] = rows[0]["AREA_FLAG_NAME"];
                                }
                                else
                                {
                                    dataRowApprove["Other_Cities_Type"] = strOtherCityType;
                                    dataRowApprove["Other_Cities_Type_Name"] = rows[0]["OTHER_CITY_TYPE_NAME"];
                                }

                                dataRowApprove["MedicalRecordNo"] = System.DBNull.Value;
                                // personSN must parse as an Int64; otherwise the FormatException
                                // is caught and stored in errorMessage.
                                dataRowApprove["PsnSN"] = Convert.ToInt64(personSN, System.Globalization.CultureInfo.CurrentCulture);
                                dataRowApprove["IDCard"] = rows[0]["IDCard"];
                                dataRowApprove["Psn_Name"] = rows[0]["Psn_Name"];

                                bool sexFromIdCard = false;
                                if (appInfo.ToUpper(System.Globalization.CultureInfo.CurrentCulture) == "JD")
                                {
                                    // The DataRow indexer returns DBNull rather than null for a
                                    // missing value, and DBNull.ToString() is empty, so the
                                    // IsNullOrEmpty test catches both. JD red-list rows always
                                    // have '' as SEX and so always reach this branch.
                                    if (rows[0]["SEX"] == null
                                        || string.IsNullOrEmpty(rows[0]["SEX"].ToString()))
                                    {
                                        //军队的身份证号可以求出年龄和性别
                                        string strIdCard = Convert.ToString(rows[0]["idcard"], CultureInfo.CurrentCulture);
                                        string psnSex = string.Empty;
                                        int psnAge = 0;
                                        // Sex and age are both derived from the ID card, with
                                        // today's system date passed in as the reference date for
                                        // the age.
                                        Global.GetSexAndAgeFromIDCard(strIdCard, Util.GetSysDateTime().ToString("yyyy-MM-dd", CultureInfo.CurrentCulture), ref psnSex, ref psnAge);
                                        dataRowApprove["Sex"] = psnSex;

                                        dataRowApprove["Age"] = psnAge;
                                        sexFromIdCard = true;
                                    }
                                }

                                // Used for regular records, and for JD records that already have a
                                // sex: sex comes from the record and age from BIRTH.
                                if (!sexFromIdCard)
                                {
                                    dataRowApprove["Sex"] = rows[0]["SEX"];
                                    string strBirth = rows[0]["BIRTH"].ToString().Trim();
                                    // BIRTH must be at least 8 characters in yyyyMMdd form, e.g.
                                    // "19800512" becomes "1980-05-12". A shorter value leaves
                                    // Age unset.
                                    if (strBirth.Length >= 8)
                                    {
                                        strBirth = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                                            "{0}-{1}-{2}", strBirth.Substring(0, 4), strBirth.Substring(4, 2), strBirth.Substring(6, 2));
                                        dataRowApprove["Age"] = Common.Global.GetAge(strBirth, Util.GetSysDateTime().ToString("yyyy-MM-dd", CultureInfo.CurrentCulture));
                                    }
                                }


                                dataRowApprove["MedPsnType"] = rows[0]["MedPsnType"];
                                dataRowApprove["DECLARE_CORP"] = corpSN;
                                dataRowApprove["SSN"] = rows[0]["SSN"];
                                dataRowApprove["Corp_Name"] = rows[0]["Corp_Name"];
                                dataRowApprove["SSN_Belong"] = rows[0]["SSN_Belong"];
                                dataRowApprove["Corp_Name_Belong"] = rows[0]["Corp_Name_Belong"];
                                dataRowApprove["Medical_Type"] = rows[0]["Medical_Type_Code"];
                                dataRowApprove["Medical_Type_Name"] = rows[0]["Medical_Type_Name"];



                                // All three date columns take the matched record's fee date;
                                // INH_START_DATE and INH_END_DATE from the query are not used
                                // here.
                                dataRowApprove["Inh_Start_Date"] = rows[0]["Inh_Fee_Date"];
                                dataRowApprove["Inh_End_Date"] = rows[0]["Inh_Fee_Date"];
                                dataRowApprove["Inh_Fee_Date"] = rows[0]["Inh_Fee_Date"];

                                dataRowApprove["Medi_Org"] = rows[0]["Medi_Org"];
                                dataRowApprove["Medi_Org_Name"] = rows[0]["Medi_Org_Name"];



                                // The barcode prefix is the ID card number followed by today's
                                // date as yyMMdd; a three-digit sequence is appended below.
                                string strLastBarCode = rows[0]["IDCard"].ToString() + DateTime.Today.ToString("yyMMdd");
                                // Convert.ToInt16 throws OverflowException above 32767, and the
                                // exception is caught and stored in errorMessage.
                                int iCurrentCode = Convert.ToInt16(GetCurrentBarCodeNo(strLastBarCode));
                                // The sequence is the current number plus one, padded to three
                                // digits: a current value of 7 gives "008". PadLeft never
                                // shortens, so 1000 stays four digits.
                                string strCurrentBarCode = strLastBarCode + ((++iCurrentCode).ToString().PadLeft(3, '0'));

                                dataRowApprove["BARCODE"] = strCurrentBarCode;

                                // The row is filled in by reference before it is added, so totals
                                // and item amounts are in place when it joins the table.
                                CalItemAmnt(ref dataRowApprove, rows, medicalType);
                                dtApprove.Rows.Add(dataRowApprove);
                            }
                        }

                    }
                }
            }
            catch (System.Exception e)
            {
                // Only the message is kept and the stack trace is lost. Earlier successful groups
                // stay in dtApprove.
                errorMessage = string.Concat(errorMessage, e.Message);
            }
        }
        /// <summary>
        /// 获取项目明细账汇总信息
        /// </summary>
        private DataSet GetItemSummaryRecordByExchangeSNList(string sExchangeSNs)
        {
            // Returns one row per item, with the summed SUM as Summary and the summed AMOUNT as
            // COUNT, over the detail lines of the listed records. A record that has already
            // received an approval number is excluded even if its SN is listed.
            StringBuilder strSql1 = new StringBuilder();
            strSql1.AppendLine(@"
                                Select 
                                M_Exchange_Detail.Item, 
                                sum(M_Exchange_Detail.SUM) As Summary,
                                sum(M_Exchange_Detail.AMOUNT) AS COUNT
                                From M_Exchange_Record, 
                                M_Exchange_Detail 
                                Where M_Exchange_Record.SN = M_Exchange_Detail.SN ");
            strSql1.AppendLine("And M_Exchange_Record.Approve_Tab_No Is Null ");
            // sExchangeSNs is placed into the IN list unchanged, so it must be a non-empty
            // comma-separated list of SNs; an empty string produces "IN ()".
            strSql1.AppendLine(string.Format(" AND M_Exchange_Record.SN in ({0})", sExchangeSNs));
            strSql1.AppendLine(" group by M_Exchange_Detail.Item ");
            return db.GetDataSet(strSql1.ToString());

        }


        public void CalItemAmnt(ref System.Data.DataRow drApprove, DataRow[] row1, string medical_type)
        {

            // Called with the records of one group. It sets Bill_Count and OutHosp_Names on the
            // approval row, then fills item amounts only if the detail summary returns rows.
            string sExchangeSNs = string.Empty;
            int totalBillCount = 0;
            string sOutHospNames =string.Empty;
            string OutHospName;
            // An empty row1 leaves sExchangeSNs empty, which yields an invalid IN list in the
            // summary query.
            foreach (DataRow dr in row1)
            {
                // OutHospName here holds the record's SN, not a hospital name; it is only used to
                // build the SN list.
                OutHospName = Convert.ToString(dr["sn"], System.Globalization.CultureInfo.CurrentCulture);
                sExchangeSNs += string.IsNullOrEmpty(sExchangeSNs) ? OutHospName : "," + OutHospName;
                // The query already turns a NULL BILL_COUNT into 1, so the 0 here applies only
                // when the value is an empty string. For example, counts 1, 2 and a NULL give 4.
                totalBillCount += string.IsNullOrEmpty(dr["Bill_Count"].ToString()) ? 0 : int.Parse(dr["Bill_Count"].ToString());
                // Empty names at the start are dropped because the list is still empty, while
                // later empty names add a bare comma: "", "A", "", "B" gives "A,,B".
                sOutHospNames += string.IsNullOrEmpty(sOutHospNames) ? dr["OUTHOSP_NAME"].ToString() : "," + dr["OUTHOSP_NAME"].ToString();
            }
            drApprove["Bill_Count"] = totalBillCount;//拼接后的总数量
            drApprove["OutHosp_Names"] = string.IsNullOrEmpty(sOutHospNames) ? "" : "(" + (sOutHospNames.Length > 70 ? sOutHospNames.Substring(0, 70) + "..." : sOutHospNames) + ")";//超过70个字符的话超过的以省略号代替
            DataSet dsItemSummaryRecord = GetItemSummaryRecordByExchangeSNList(sExchangeSNs);//项目明细汇总
            if (dsItemSummaryRecord != null 
                && dsItemSummaryRecord.Tables.Count > 0 
                && dsItemSummaryRecord.Tables[0].Rows.Count > 0)
            {
                // The last argument is true only when the medical type, read as an integer, equals
                // HandCraftTypeEnum.Normal. A non-numeric medical_type throws here.
                this.FillItemSummaryAmnt(drApprove, dsItemSummaryRecord, Convert.ToInt32(medical_type, System.Globalization.CultureInfo.CurrentCulture).Equals((int)(Data.Exchange.HandCraftTypeEnum.Normal)));
            }//存在明细汇总就计算项目费用
        }
        #endregion

        #region 修改当前选中的审批信息
        /// <summary>
        /// Runs one aggregate over every exchange record that carries the approval number and
        /// copies it into the export row; Diag_Start_Date is read but not copied.
        /// </summary>
        private void SetExportFeeCountAndDate(string appTabNo, DataRow drExport)
        {
            StringBuilder strSql = new StringBuilder();
            // One aggregate row over every record of the form, whatever its WAIGOUFLAG: the total
            // bill count, the latest fee date and the largest flag.
            strSql.Append("Select Sum(Bill_Count) As Bill_Count, Min(Start_Date) As Diag_Start_Date,Max(Fee_Date) As Diag_Fee_Date,Max(WAIGOUFLAG) As WAIGOUFLAG ");
            strSql.Append("From M_Exchange_Record ");
            // appTabNo passes through ToSqlNumber, so it is written into the SQL as a number, not
            // as quoted text.
            strSql.Append("Where Approve_Tab_No = ").Append(ToSqlNumber(appTabNo));

            DataSet ds = db.GetDataSet(strSql.ToString());
            // If no record carries this approval number, the aggregate row holds NULLs, so
            // FEE_COUNT, DIAG_DATE and WAIGOUFLAG become DBNull. HOS_CODE is set regardless.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                drExport["FEE_COUNT"] = ds.Tables[0].Rows[0]["Bill_Count"];
                drExport["DIAG_DATE"] = ds.Tables[0].Rows[0]["Diag_Fee_Date"];
                drExport["WAIGOUFLAG"] = ds.Tables[0].Rows[0]["WAIGOUFLAG"];
            }
            // HOS_CODE is looked up separately from the aggregate, so it is set even when the
            // aggregate finds no records.
            drExport["HOS_CODE"] = getHOS_CODE(appTabNo);
        }
        #endregion
        #region 删除SET_EXPORT_BACK   设置导出状态为未导出内外通
        /// <summary>
        /// 设置导出状态为未导出
        /// </summary>
        public void SetExportBack(List<string> expBatchNos)
        {
            // Clears the batch number and export date, sets EXP_STATUS to 0 and OLD_BATCH to 1 on
            // every approval record in the given batches.
            StringBuilder strSql = new StringBuilder();
            // Each batch number goes through ToSqlNumber before the join. A null list throws, and
            // an empty list produces "IN ()".
            strSql.AppendLine(string.Format("  UPDATE M_APPROVE_TABLE_RECORD SET EXP_BATCH_NO =NULL, EXP_DATE =NULL, EXP_STATUS = 0,OLD_BATCH=1  WHERE EXP_BATCH_NO IN ({0})", string.Join(",", expBatchNos.ConvertAll(ToSqlNumber).ToArray())));
            db.ExecuteUpdate(strSql.ToString());
        }

        #endregion

        /// <summary>
        /// 字符串值写入SQL前转义单引号
        /// </summary>
        private static string ToSqlText(string value)
        {
            // Doubles every single quote so the value stays inside its quoted literal: O'Neil
            // becomes O''Neil. Null is returned as null, which string.Format then writes as an
            // empty string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
