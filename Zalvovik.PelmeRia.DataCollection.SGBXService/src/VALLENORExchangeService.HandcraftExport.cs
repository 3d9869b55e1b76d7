/*
 * Turns approved claims into rows of a caller-supplied export table, and keeps track of which
 * claims have been exported and in which batch. MakeDialogHandcraftExportData gets its source rows
 * from GetExportData and adds one export row per source row. It hands the fee columns to the GS or
 * SY helpers according to isGS and medType, and for Normal claims it also runs extra total
 * queries. UpdateExportStatus stamps matching claims with a fresh batch number, SetExportBack
 * clears those stamps, and GetHandcraftExportRecord lists the stamped batches. A batch number
 * passed back to GetExportData re-selects that batch. Every method reads or writes through the
 * shared db field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Bussiness.Exchange;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using System.Globalization;

namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    public partial class VALLENORExchangeService : MarshalByRefObject, IGSSYExchangeService
    {

        /// <summary>
        /// 获取总的费用
        /// </summary>
        public void GetFeeAndHosByAppNo(string appNo, ref DataRow drApprove)
        {
            StringBuilder sbSql = new StringBuilder();
            // sbWhere is built once and appended to every query below, so each query's text must
            // end where " AND ..." can follow.
            StringBuilder sbWhere = new StringBuilder();
            sbSql.AppendLine(@"
                            Select 
                            Sum(M_VALLENOR_Exchange_Detail.SUM) As Summary
                            From M_VALLENOR_Exchange_Record, 
                            M_VALLENOR_Exchange_Detail 
                            Where M_VALLENOR_Exchange_Record.SN = M_VALLENOR_Exchange_Detail.SN 
                                  and M_VALLENOR_Exchange_Record.AREA_FLAG=1 ");
            // With an empty appNo no table condition is added, so every query below totals across
            // all exchange records of its area.
            if (!string.IsNullOrEmpty(appNo))
            {
                sbWhere.AppendLine(string.Format(" AND M_VALLENOR_Exchange_Record.Approve_Tab_No = {0} ", appNo));
            }
            DataSet dsTemp = db.GetDataSet(sbSql.ToString() + sbWhere.ToString());
            // PK_FEE is reset to 0 first so that a missing sum leaves 0 and the second sum has a
            // number to add to.
            drApprove["PK_FEE"] = 0;
            // A SUM with no matching rows still returns one row holding NULL, and DBNull's
            // ToString is empty, so this check skips that case.
            if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(dsTemp.Tables[0].Rows[0][0].ToString()))
            {
                drApprove["PK_FEE"] = dsTemp.Tables[0].Rows[0][0];
            }
            sbSql.Clear();
            sbSql.AppendLine(@"
                            Select 
                            Sum(M_SY_MEDICALSERVICECHARGE.FEE_AMNT) As Summary
                            From M_VALLENOR_Exchange_Record, 
                            M_SY_MEDICALSERVICECHARGE 
                            Where M_VALLENOR_Exchange_Record.SN = M_SY_MEDICALSERVICECHARGE.SN 
                                  and M_VALLENOR_Exchange_Record.AREA_FLAG=1 ");
            dsTemp = db.GetDataSet(sbSql.ToString() + sbWhere.ToString());
            if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(dsTemp.Tables[0].Rows[0][0].ToString()))
            {
                // The service-charge total is added to the detail total. For example, a detail sum
                // of 120.50 and a charge sum of 30 give a PK_FEE of 150.50.
                drApprove["PK_FEE"] = decimal.Parse(drApprove["PK_FEE"].ToString()) + decimal.Parse(dsTemp.Tables[0].Rows[0][0].ToString());
            }
            sbSql.Clear();

            // OTHER_FEE uses only the detail sum for AREA_FLAG 2, with no service-charge part
            // added.
            drApprove["OTHER_FEE"] = 0;
            sbSql.AppendLine(@"
                            Select 
                            Sum(M_VALLENOR_Exchange_Detail.SUM) As Summary
                            From M_VALLENOR_Exchange_Record, 
                            M_VALLENOR_Exchange_Detail 
                            Where M_VALLENOR_Exchange_Record.SN = M_VALLENOR_Exchange_Detail.SN 
                                  and M_VALLENOR_Exchange_Record.AREA_FLAG=2 ");

            dsTemp = db.GetDataSet(sbSql.ToString() + sbWhere.ToString());
            if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(dsTemp.Tables[0].Rows[0][0].ToString()))
            {
                drApprove["OTHER_FEE"] = dsTemp.Tables[0].Rows[0][0];
            }
            sbSql.Clear();

            //医院信息
            sbSql.AppendLine(@"
                              Select DISTINCT MEDI_ORG
                            From M_VALLENOR_Exchange_Record
                            Where  M_VALLENOR_Exchange_Record.AREA_FLAG=1
                            ");
            // If this query returns no rows, PK_MI_NAME keeps whatever value it had before.
            dsTemp = db.GetDataSet(sbSql.ToString() + sbWhere.ToString());
            if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
            {
                if (dsTemp.Tables[0].Rows.Count == 1)
                {
                    // A single distinct org code is turned into a name through getHOS_Name, and an
                    // empty code gives an empty name.
                    drApprove["PK_MI_NAME"] = string.IsNullOrEmpty(dsTemp.Tables[0].Rows[0]["MEDI_ORG"].ToString()) ? "" : this.getHOS_Name(dsTemp.Tables[0].Rows[0]["MEDI_ORG"].ToString());
                }
                else if (dsTemp.Tables[0].Rows.Count > 1)
                {
                    // Two or more distinct org codes are replaced by one fixed summary label.
                    drApprove["PK_MI_NAME"] = "汇总医院";
                }
            }
            sbSql.Clear();

            sbSql.AppendLine(@"
                                Select DISTINCT MEDI_ORG,NOMEDI_ORG
                                 From M_VALLENOR_Exchange_Record
                                Where  M_VALLENOR_Exchange_Record.AREA_FLAG=2
                            ");
            // DISTINCT works on the MEDI_ORG and NOMEDI_ORG pair, so the same NOMEDI_ORG under two
            // MEDI_ORG codes gives two rows and therefore the summary label.
            dsTemp = db.GetDataSet(sbSql.ToString() + sbWhere.ToString());
            if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
            {
                if (dsTemp.Tables[0].Rows.Count == 1)
                {
                    // The NOMEDI_ORG text is copied as it is, with no name lookup.
                    drApprove["OTHER_MI_NAME"] = dsTemp.Tables[0].Rows[0]["NOMEDI_ORG"];
                }
                else
                {
                    drApprove["OTHER_MI_NAME"] = "汇总医院";
                }
            }
        }

        /// <summary>
        /// Fills area type, per-category fee amounts and the per-level service-charge totals for
        /// one non-GS Normal claim, using SN as both the item key and the approve-table number.
        /// </summary>
        public void SYNormalCount(DataRow drTemp, ref DataRow drExport)
        {
            string sn = drTemp["SN"].ToString();
            string otherCityType = string.Empty;
            // This is a three-way mapping, unlike the two-way one in SYInHCount. BB gives "0", WB
            // gives "1", and any other area, including empty, gives "2".
            if (Convert.ToString(drTemp["Area_Flag"]) == Convert.ToInt16(LOCAL_OR_OTHER_CITIES_Enums.BB).ToString())
            {
                otherCityType = "0";
            }
            else if (Convert.ToString(drTemp["Area_Flag"]) == Convert.ToInt16(LOCAL_OR_OTHER_CITIES_Enums.WB).ToString())
            {
                otherCityType = "1";
            }
            else
            {
                otherCityType = "2";
            }
            drExport["OTHER_CITY_TYPE"] = otherCityType; //外地类型
            DataSet dsItemSummary = this.GetItemSummaryRecordByExchangeSN(null, sn);
            SYDiaItemSummary itemSummary = new SYDiaItemSummary(dsItemSummary);
            // IsNormal is true here and false in SYInHCount. It is set before any amount is read.
            itemSummary.IsNormal = true;
            // Unlike SYInHCount, MEDSRV_FEE_AMNT is not written here. Service-charge figures come
            // from the summary query below instead.
            drExport["WEST_FEE_AMNT"] = itemSummary.WEST_FEE_AMNT;
            drExport["CHINESE_FEE_AMNT"] = itemSummary.CHINESE_FEE_AMNT;
            drExport["CHECK_FEE_AMNT"] = itemSummary.CHECK_FEE_AMNT;
            drExport["CURE_FEE_AMNT"] = itemSummary.CURE_FEE_AMNT;
            drExport["TEST_FEE_AMNT"] = itemSummary.TEST_FEE_AMNT;
            drExport["MATERIAL_FEE_AMNT"] = itemSummary.MATERIAL_FEE_AMNT;
            drExport["OPER_FEE_AMNT"] = itemSummary.OPER_FEE_AMNT;
            drExport["BLOOD_FEE_AMNT"] = itemSummary.BLOOD_FEE_AMNT;
            drExport["OXY_FEE_AMNT"] = itemSummary.OXY_FEE_AMNT;
            drExport["NURS_FEE_AMNT"] = itemSummary.NURS_FEE_AMNT;
            drExport["DIAG_FEE_AMNT"] = itemSummary.DIAG_FEE_AMNT;
            drExport["BED_FEE_AMNT"] = itemSummary.BED_FEE_AMNT;
            drExport["ANES_FEE_AMNT"] = itemSummary.ANES_FEE_AMNT;
            drExport["WARM_FEE_AMNT"] = itemSummary.WARM_FEE_AMNT;
            drExport["ACCO_FEE_AMNT"] = itemSummary.ACCO_FEE_AMNT;
            drExport["AIRCON_FEE_AMNT"] = itemSummary.AIRCON_FEE_AMNT;
            drExport["DELI_FEE_AMNT"] = itemSummary.DELI_FEE_AMNT;
            drExport["OTHER_FEE_AMNT"] = itemSummary.OTHER_FEE_AMNT;
            // SN is passed as the approve-table number, so the totals are grouped per service
            // charge over all exchange records filed under this claim.
            DataSet ds = this.GetYiShiSummaryRecordByAppTabNo(sn);
            // If no service-charge rows exist, the THIRD_, SECOND_ and ONELEVEL_ columns keep
            // their earlier values.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                SYYiShiSummary summary = new SYYiShiSummary(ds);
                drExport["THIRD_MEDSERV_AMNT"] = summary.THREE_NORMAL_COUNT;
                drExport["THIRD_MEDSERV_FEE"] = summary.THREE_NORMAL_AMNT;
                drExport["THIRD_MEDSERV_MI_CODE"] = summary.THREE_NORMAL_Mi_Code;
                drExport["THIRD_EXP_MEDSERV_AMNT"] = summary.THREE_PRO_COUNT;
                drExport["THIRD_EXP_MEDSERV_FEE"] = summary.THREE_PRO_AMNT;
                drExport["THIRD_EXP_MEDSERV_MI_CODE"] = summary.THREE_PRO_Mi_Code;
                drExport["THIRD_EMERGEN_MEDSERV_AMNT"] = summary.THREE_EMERGENCY_COUNT;
                drExport["THIRD_EMERGEN_MEDSERV_FEE"] = summary.THREE_EMERGENCY_AMNT;
                drExport["THIRD_EMERGEN_MEDSERV_MI_CODE"] = summary.THREE_EMERGENCY_Mi_Code;
                drExport["SECOND_MEDSERV_AMNT"] = summary.TWO_NORMAL_COUNT;
                drExport["SECOND_MEDSERV_FEE"] = summary.TWO_NORMAL_AMNT;
                drExport["SECOND_MEDSERV_MI_CODE"] = summary.TWO_NORMAL_Mi_Code;
                drExport["SECOND_EXPERT_MEDSERV_AMNT"] = summary.TWO_PRO_COUNT;
                drExport["SECOND_EXPERT_MEDSERV_FEE"] = summary.TWO_PRO_AMNT;
                drExport["SECOND_EXPERT_MEDSERV_MI_CODE"] = summary.TWO_PRO_Mi_Code;
                drExport["SECOND_EMERGEN_MEDSERV_AMNT"] = summary.TWO_EMERGENCY_COUNT;
                drExport["SECOND_EMERGEN_MEDSERV_FEE"] = summary.TWO_EMERGENCY_AMNT;
                drExport["SECOND_EMERGEN_MEDSERV_MI_CODE"] = summary.TWO_EMERGENCY_Mi_Code;
                drExport["ONELEVEL_MEDSERV_AMNT"] = summary.ONE_NORMAL_COUNT;
                drExport["ONELEVEL_MEDSERV_FEE"] = summary.ONE_NORMAL_AMNT;
                drExport["ONELEVEL_MEDSERV_MI_CODE"] = summary.ONE_NORMAL_Mi_Code;
                drExport["ONELEVEL_EXPERT_MEDSERV_AMNT"] = summary.ONE_PRO_COUNT;
                drExport["ONELEVEL_EXPERT_MEDSERV_FEE"] = summary.ONE_PRO_AMNT;
                drExport["ONELEVEL_EXPERT_MEDSERV_MI_CODE"] = summary.ONE_PRO_Mi_Code;
                drExport["ONELEVEL_EMERGEN_MEDSERV_AMNT"] = summary.ONE_EMERGENCY_COUNT;
                drExport["ONELEVEL_EMERGEN_MEDSERV_FEE"] = summary.ONE_EMERGENCY_AMNT;
                drExport["ONELEVEL_EMERGEN_MEDSERV_MI_CODE"] = summary.ONE_EMERGENCY_Mi_Code;
            }

        }

        /// <summary>
        /// Appends one export row per row returned by GetExportData, with the same filters. Normal
        /// medType yields one row per claim, and any other medType yields one row per exchange
        /// record.
        /// </summary>
        public void MakeDialogHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, string isGS, string medType, ref DataTable dtExport)
        {
            DataSet ds = this.GetExportData(batchNo, corpSN, medType, isGS, appInfo);
            // With no source rows the method returns before touching dtExport, so AcceptChanges is
            // not called either.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return;
            }
            DataTable dtExportTmp = ds.Tables[0];
            // The link info is fetched once, and only its first row is copied onto every export
            // row.
            DataSet dsCorp = this.GetMedicalLinkInfo(corpSN, operatorCorpSN);
            // Input_ID is a per-call sequence in source-row order, starting at 1.
            int inputId = 0;
            foreach (DataRow drTemp in dtExportTmp.Rows)
            {
                string sn = Convert.ToString(drTemp["SN"]);
                DataRow drExport = dtExport.NewRow();
                drExport["SN"] = sn;
                // The SN is left-padded with zeros to 20 characters, so "123" becomes seventeen
                // zeros followed by 123.
                drExport["DIAG_HAND_ID"] = sn.PadLeft(20, '0'); //诊断表头ID
                drExport["REPORT_DATE"] = DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                // OpDate's text must have at least eight characters, or Substring throws
                // ArgumentOutOfRangeException. Only the first eight are kept.
                drExport["INPUT_DATE"] = Convert.ToString(drTemp["OpDate"]).Substring(0, 8);
                drExport["UNIT_CODE"] = drTemp["SSN"]; //单位社会保障号码
                drExport["PER_NAME"] = drTemp["Psn_Name"];
                drExport["ID_CARD"] = drTemp["IDCard"];
                drExport["M_CLASS"] = drTemp["Medical_Type"];
                drExport["M_CLASS_NAME"] = drTemp["Medical_Type_Name"];
                drExport["UPDATE_DATE"] = "";
                drExport["REPORT_AGAIN_DATE"] = "";
                drExport["UNIT_NAME"] = drTemp["Corp_Name"];
                drExport["Sign_Flag"] = drTemp["BARCODE"];
                drExport["AREA_FLAG"] = drTemp["AREA_FLAG"];
                drExport["AREA_FLAG_NAME"] = drTemp["AREA_FLAG_NAME"];
                drExport["OTHER_CITY_TYPE_NAME"] = drTemp["OTHER_CITIES_TYPE_NAME"];
                if (dsCorp != null && dsCorp.Tables.Count > 0 && dsCorp.Tables[0].Rows.Count > 0)
                {
                    drExport["Link_Man"] = dsCorp.Tables[0].Rows[0]["LinkName"];
                    drExport["Link_Tel"] = dsCorp.Tables[0].Rows[0]["LinkTel"];
                }
                // For Normal, GetExportData leaves out the exchange-record join, so drTemp holds
                // claim columns only and the fee totals are queried separately below.
                if (medType == Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()) //诊断类
                {
                    if (Convert.ToInt16(VALLENORTypeEnum.GS).ToString().Equals(isGS))
                    {
                        this.GSNormalCount(drTemp, ref drExport); //药品耗材明细
                    }
                    else
                    {
                        this.SYNormalCount(drTemp, ref drExport); //药品耗材明细
                        // Only WB-area claims get PK_FEE, OTHER_FEE and the hospital names filled
                        // by GetFeeAndHosByAppNo.
                        if (drExport["AREA_FLAG"].ToString().Equals(((int)LOCAL_OR_OTHER_CITIES_Enums.WB).ToString()))
                        {
                            this.GetFeeAndHosByAppNo(sn, ref drExport);
                        }
                        drExport["ELEC_BILL_INFO"] = this.GetExchangeELECTRONICINVOICE(sn);
                    }
                    StringBuilder sbSql = new StringBuilder();
                    // An aggregate query without GROUP BY returns one row even when no exchange
                    // record matches, with NULL in each column.
                    sbSql.AppendFormat(@"SELECT 
	                                    Convert(nvarchar,MIN(FEE_DATE)) AS FEE_Date, 
	                                    Convert(numeric(12,0),SUM(BILL_COUNT)) AS BILL_COUNT,
                                        Convert(numeric(12,2),SUM(FEE_AMNT)) AS FEE_AMNT
                                    FROM M_VALLENOR_EXCHANGE_RECORD  
                                    WHERE APPROVE_TAB_NO={0}", sn);
                    var dsFee = db.GetDataSet(sbSql.ToString());
                    if (dsFee != null && dsFee.Tables.Count > 0 && dsFee.Tables[0].Rows.Count > 0)
                    {
                        drExport["Fee_Date"] = dsFee.Tables[0].Rows[0]["FEE_Date"];
                        drExport["FEE_COUNT"] = dsFee.Tables[0].Rows[0]["BILL_COUNT"];
                    }
                    GetExportExchangeChargeNo(isGS, drExport, sn);
                    // FEE_AMNT is stored as text. A NULL sum becomes an empty string because
                    // Convert.ToString of DBNull returns string.Empty.
                    drExport["FEE_AMNT"] = Convert.ToString(dsFee.Tables[0].Rows[0]["FEE_AMNT"]);

                }
                else if (medType != Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()) //住院类
                {
                    // Each source row here is one exchange record, so one claim SN can appear on
                    // several export rows, told apart by FEE_CODE and Input_ID.
                    drExport["FEE_CODE"] = drTemp["CHARGE_NO"];
                    drExport["FEE_COUNT"] = drTemp["BILL_COUNT"];
                    drExport["CASE_CODE"] = drTemp["DIAG_INH_NO"];
                    drExport["Inh_In_Date"] = drTemp["Inh_In_Date"];
                    drExport["Inh_Out_Date"] = drTemp["Inh_Out_Date"];
                    drExport["FEE_DATE"] = drTemp["FEE_DATE"];
                    // This overwrites the AREA_FLAG values copied earlier with their string forms.
                    drExport["AREA_FLAG"] = Convert.ToString(drTemp["Area_Flag"]);
                    drExport["AREA_FLAG_NAME"] = Convert.ToString(drTemp["AREA_FLAG_NAME"]);
                    drExport["HOS_CODE"] = drTemp["MEDI_ORG"];
                    // A non-empty NOMEDI_ORG is used as the name. Otherwise the name is looked up
                    // from the MEDI_ORG code.
                    drExport["Medi_Org_Name"] = !string.IsNullOrEmpty(drTemp["NOMEDI_ORG"].ToString()) ? drTemp["NOMEDI_ORG"] : getHOS_Name(drTemp["MEDI_ORG"].ToString());
                    drExport["OUT_HOS_NAME"] = drTemp["NOMEDI_ORG"];
                    drExport["FEE_AMNT"] = drTemp["FEE_AMNT"];
                    drExport["Inh_Mode"] = drTemp["Inh_Mode"];
                    if (Convert.ToInt16(VALLENORTypeEnum.GS).ToString().Equals(isGS))
                    {
                        this.GSInHCount(drTemp, ref drExport); //药品耗材
                    }
                    else
                    {
                        this.SYInHCount(drTemp, ref drExport); //药品耗材详细
                        // ELEC_BILL_INFO is set only when both parts are present. For example,
                        // code A1 and number 0099 give "(A1,0099)".
                        if (!string.IsNullOrEmpty(drTemp["ELECTRONICINVOICE_NO"].ToString()) && !string.IsNullOrEmpty(drTemp["ELECTRONICINVOICE_CODE"].ToString()))
                        {
                            drExport["ELEC_BILL_INFO"] = "("
                                                  + drTemp["ELECTRONICINVOICE_CODE"].ToString()
                                                  + ","
                                                  + drTemp["ELECTRONICINVOICE_NO"].ToString()
                                                  + ")";
                        }
                    }
                }
                // Pre-increment makes the first row's Input_ID 1.
                drExport["Input_ID"] = ++inputId;
                dtExport.Rows.Add(drExport);
            }
            // AcceptChanges marks the newly added rows Unchanged, so code that looks for Added
            // rows will not see them.
            dtExport.AcceptChanges();
        }

        /// <summary>
        /// 导出后重置为未导出
        /// </summary>
        public void SetExportBack(List<string> expBatchNos)
        {
            StringBuilder sbSQL = new StringBuilder();
            // The batch numbers are joined unquoted. For example, 101 and 102 give IN (101,102).
            // The list must hold at least one number, since an empty list gives IN ().
            sbSQL.AppendLine(string.Format(@"  UPDATE M_VALLENOR_APPROVE_TABLE_RECORD SET EXP_BATCH_NO =NULL, EXP_DATE =NULL, EXP_STATUS = 0  WHERE EXP_BATCH_NO IN ({0})", string.Join(",", expBatchNos.ToArray())));
            db.ExecuteUpdate(sbSQL.ToString());
        }

        /// <summary>
        /// 更新导出状态
        /// </summary>
        public void UpdateExportStatus(List<string> approveNoString, string corpSN, string time, string type, string isGS)
        {
            StringBuilder sbSQL = new StringBuilder();
            // Each call takes a new serial number, and every row this update matches shares it.
            string exp_Batch_no = Util.GetSerialNo("EXP_BATCH_NO");
            sbSQL.AppendLine(string.Format(@"
UPDATE M_VALLENOR_APPROVE_TABLE_RECORD SET 
            EXP_STATUS = 1, 
            EXP_BATCH_NO = {0},
            EXP_DATE = {1}
            WHERE 1=1
", exp_Batch_no, time));
            if (!string.IsNullOrEmpty(corpSN))
            {
                sbSQL.AppendLine(string.Format(" AND Declare_Corp = {0} ", corpSN));
            }
            // With an SN list, only those claims are candidates. Without one, every claim passing
            // the other conditions is.
            if (approveNoString != null && approveNoString.Count > 0)
            {
                sbSQL.AppendLine(string.Format(" AND SN IN ({0}) ", string.Join(",", approveNoString.ToArray())));
            }
            if (!string.IsNullOrEmpty(isGS))
            {
                // A claim qualifies when any of its exchange records carries the given ISGS value,
                // the same test GetExportData uses.
                sbSQL.AppendFormat(@"	AND EXISTS(
		SELECT * FROM 
			M_VALLENOR_EXCHANGE_RECORD 
		WHERE 
			APPROVE_TAB_NO = M_VALLENOR_APPROVE_TABLE_RECORD.SN 
			AND M_VALLENOR_EXCHANGE_RECORD.ISGS = '{0}')", isGS.Replace("'", "''")).AppendLine();
            }
            // type must not be null. "11" selects medical type 11 only, and any other value
            // selects types 21 and 31.
            if (type.Equals("11"))
            {
                sbSQL.AppendLine("And Medical_Type = '11' ");
            }
            else
            {
                sbSQL.AppendLine("And Medical_Type In ('21', '31') ");
            }
            sbSQL.AppendLine("And Status = 1 ");
            // With an explicit SN list, Exp_Status is not checked, so listed claims that were
            // already exported are re-stamped with the new batch. Without a list, only unexported
            // claims are marked.
            if (approveNoString == null || approveNoString.Count <= 0)
            {
                sbSQL.AppendLine("And Exp_Status = 0");
            }
            db.ExecuteUpdate(sbSQL.ToString());
        }

        /// <summary>
        /// Lists the distinct export batches, with date, corporation and SSN, of exported approved
        /// claims for one corporation.
        /// </summary>
        public DataSet GetHandcraftExportRecord(string corpSN, string medType, string isGS, string startDate, string endDate, string batchNo)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.AppendLine(@"Select Distinct M_VALLENOR_APPROVE_TABLE_RECORD.Exp_Batch_No, M_VALLENOR_APPROVE_TABLE_RECORD.Exp_Date, M_VALLENOR_APPROVE_TABLE_RECORD.Declare_Corp, M_CORPORATION_Common.SSN ");
            sbSql.AppendLine(@"From M_VALLENOR_APPROVE_TABLE_RECORD, M_Corporation_Common ");
            sbSql.AppendLine(@"Where M_VALLENOR_APPROVE_TABLE_RECORD.Declare_Corp = M_CORPORATION_Common.CorpSN ");
            sbSql.AppendLine(@"And M_VALLENOR_APPROVE_TABLE_RECORD.Status = 1 ");
            sbSql.AppendLine(@"And M_VALLENOR_APPROVE_TABLE_RECORD.Exp_Status = 1 ");
            // corpSN is appended unconditionally, so it must be supplied.
            sbSql.AppendLine(@"And M_VALLENOR_APPROVE_TABLE_RECORD.Declare_Corp = " + corpSN + " ");
            sbSql.AppendLine("AND M_CORPORATION_Common.STATUS = '1'");
            if (!string.IsNullOrEmpty(isGS))
            {
                // ISGS is tested on the approve-table row itself here, not through the exchange
                // records as in GetExportData.
                sbSql.AppendFormat(" And M_VALLENOR_APPROVE_TABLE_RECORD.ISGS = '{0}' ", isGS.Replace("'", "''")).AppendLine();
            }
            if (!string.IsNullOrEmpty(medType))
            {
                // medType is inserted as it is, so the caller supplies any quoting, for example
                // '21','31'.
                sbSql.AppendFormat(" And M_VALLENOR_APPROVE_TABLE_RECORD.Medical_Type in ({0}) ", medType);
            }
            if (!string.IsNullOrEmpty(startDate))
            {
                // The dates are inserted unquoted, so each must already be a literal the database
                // can compare with Exp_Date.
                sbSql.Append(@" And M_VALLENOR_APPROVE_TABLE_RECORD.Exp_Date >= " + startDate + @" ");
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sbSql.Append(@" And M_VALLENOR_APPROVE_TABLE_RECORD.Exp_Date <= " + endDate + @" ");
            }
            if (!string.IsNullOrEmpty(batchNo))
            {
                sbSql.Append(@" And M_VALLENOR_APPROVE_TABLE_RECORD.Exp_Batch_No = " + batchNo + "");
            }
            DataSet ds = db.ExecuteDataSet(sbSql.ToString());
            return ds;
        }

    }

}
