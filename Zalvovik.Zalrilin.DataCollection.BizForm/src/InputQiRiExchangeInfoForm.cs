/*
 * Merges one person's selected settlement rows into a single new summary row of an approval
 * DataTable. It also totals the item-amount editors on the form and switches a group of input
 * controls on or off. InputData walks the settlement rows and, for each exchange serial, pulls
 * per-pay records and itemised fee lines through exchangeFacade, folding them into one row whose
 * identity fields come from the last settlement row. It then reads the treatment start, end and
 * fee dates through exchangeFacade, derives the day counts and the 乡/镇 label, and appends the row
 * to the caller's table. CalcSumOfItems recursively sums the matching numeric editors under a
 * container, and SetEnable toggles three person and employer fields together.
 */
#region
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using DateTime = System.DateTime;
using System.Data;
using C1.Win.C1List;
using C1.Win.C1Input;
using DataTable = System.Data.DataTable;
#endregion
namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    public partial class InputQiRiExchangeInfoForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 保存汇总信息.
        /// </summary>
        /// <param name="dtApprove">审批信息DataTable.</param>
        /// <param name="rows">结算信息DataRow[].</param>
        /// <param name="userName">操作员.</param>
        /// <param name="appInfo">备注.</param>
        /// <param name="personSN">个人SN.</param>
        /// <param name="medicalType">医疗待遇类型.</param>
        /// <param name="AreaFlag">区县标志.</param>
        /// <param name="waigouFlag">外购标志="3",否则""</param>
        /// <param name="year">床位统筹年度 </param>
        private void InputData(ref DataTable dtApprove, DataRow[] rows, string userName, string appInfo, string personSN, string corpSN, string medicalType, int AreaFlag, string waigouFlag, string year="")
        {
            StringBuilder strWhereSQL = new StringBuilder();
            //空行.
            DataRow dr = dtApprove.NewRow();
            // Each of these is overwritten on every pass of the loop, so afterwards they hold the
            // last settlement row's values. Only count, ALLExchangeSN, outHospNames and the Item
            // totals accumulate across rows.
            string exchangeSN = "";
            string ALLExchangeSN = "";
            string areaFlag = "";
            string otherCityType = "";
            string idCard = "";
            string psnName = "";
            string psnType = "";
            string ssn = "";
            string corpName = "";
            string medicalTypeCode = "";
            string medicalTypeName = "";
            string mediOrg = "";
            string mediOrgName = "";
            int count = 0;
            int age = 0;
            string sex = "";
            string Value = "";
            string birth = "";
            string outHospNames = "";
            string linkMan = "";
            string linkTel = "";
            // Category totals for the itemised fee lines, gathered across all settlement rows and
            // written to the new row only after the loop.
            double ItemWestern = 0;
            double ItemTraditional = 0;
            double ItemExam = 0;
            double ItemCure = 0;
            double ItemAssay = 0;
            double ItemMaterial = 0;
            double ItemOther = 0;
            double ItemAllSummary = 0;
            // rows must hold at least one row. With none, ALLExchangeSN stays empty and the Remove
            // call after the loop throws ArgumentOutOfRangeException.
            foreach (DataRow row in rows)
            {
                exchangeSN = Convert.ToString(row["sn"]);
                ALLExchangeSN += exchangeSN + ",";
                areaFlag = Convert.ToString(row["Area_Flag"]);
                // Only a non-null, non-empty value is taken, so otherCityType keeps the last
                // non-empty value seen, and a later empty row does not clear it.
                if ((row["Other_City_Type"] != System.DBNull.Value) && (Convert.ToString(row["Other_City_Type"]).Length > 0))
                {
                    otherCityType = Convert.ToString(row["Other_City_Type"]);
                }
                idCard = Convert.ToString(row["idcard"]);
                psnName = row["Psn_Name"].ToString();
                psnType = Convert.ToString(row["MedPsnType"]);
                ssn = Convert.ToString(row["SSN"]);
                corpName = Convert.ToString(row["Corp_Name"]);
                medicalTypeCode = Convert.ToString(row["Medical_Type_Code"]);
                medicalTypeName = Convert.ToString(row["Medical_Type_Name"]);
                mediOrg = Convert.ToString(row["Medi_Org"]);
                mediOrgName = Convert.ToString(row["Medi_Org_Name"]);
                linkMan = Convert.ToString(row["LinkMan"]);
                linkTel = Convert.ToString(row["LinkTel"]);
                count += Convert.ToInt32(row["Bill_Count"]);
                sex = Convert.ToString(row["sex"]);
                Value = Convert.ToString(row["ZJLX"]);
                birth = Convert.ToString(row["BIRTH"]);
                #region 合并明细医院信息
                // Hospital names are joined with commas in row order, for example A then B gives
                // "A,B".
                outHospNames += string.IsNullOrEmpty(outHospNames) ? row["OUTHOSP_NAME"] : "," + row["OUTHOSP_NAME"];
                #endregion
                // Per-pay records are fetched per exchange serial. Each returned record counts as
                // one bill and adds its fee and personal-pay amounts directly into the new row.
                DataSet dsPerPay = exchangeFacade.GetExchangePerPayInfo(exchangeSN);
                if ((dsPerPay != null) && (dsPerPay.Tables.Count > 0) && (dsPerPay.Tables[0].Rows.Count > 0))
                {
                    for (int k = 0; k < dsPerPay.Tables[0].Rows.Count; k++)
                    {
                        //先行计数.
                        dr["Bill_CountPerPay"] = Convert.ToInt32(dr["Bill_CountPerPay"]) + 1;

                        dr["FEE_AMNTPERPAY"] = Convert.ToDouble(dr["FEE_AMNTPERPAY"]) + Convert.ToDouble(dsPerPay.Tables[0].Rows[k]["TRANS_FEEAMNT"]);
                        dr["PerPay_Summary"] = Convert.ToDouble(dr["PerPay_Summary"]) + Convert.ToDouble(dsPerPay.Tables[0].Rows[k]["TRANS_PERPAYAMNT"]);
                    }
                }

                DataSet dsItems = exchangeFacade.GetDetailItem(exchangeSN);
                if ((dsItems != null) && (dsItems.Tables.Count > 0) && (dsItems.Tables[0].Rows.Count > 0))
                {
                    for (int j = 0; j < dsItems.Tables[0].Rows.Count; j++)
                    {
                        // The fee line's Item code picks the category total it is added to. Each
                        // addition also includes the new row's current value of that category
                        // column, which has not been assigned yet at this point.
                        string columnName = Convert.ToString(dsItems.Tables[0].Rows[j]["Item"]);
                        switch (columnName)
                        {
                            case "0100": //西药.
                                ItemWestern += Convert.ToDouble(dr["Western_Medicine"]) + Convert.ToDouble(dsItems.Tables[0].Rows[j]["Summary"]);
                                break;
                            case "0200": //中药.
                            case "0300":
                                ItemTraditional += Convert.ToDouble(dr["Chinese_Traditional_Medicine"]) + Convert.ToDouble(dsItems.Tables[0].Rows[j]["Summary"]);
                                break;
                            case "0710": //检查治疗.
                            case "0724":
                            case "0725":
                            case "0720":
                            case "0731":
                            case "0700":
                                ItemExam += Convert.ToDouble(dr["Examine"]) + Convert.ToDouble(dsItems.Tables[0].Rows[j]["Summary"]);
                                break;
                            case "0816":
                            case "0815":
                            case "0900": //治疗.
                            case "0800":
                            case "9991":
                            case "0930":
                                ItemCure += Convert.ToDouble(dr["Cure"]) + Convert.ToDouble(dsItems.Tables[0].Rows[j]["Summary"]);
                                break;
                            case "1000": //检验.
                                ItemAssay += Convert.ToDouble(dr["Assay"]) + Convert.ToDouble(dsItems.Tables[0].Rows[j]["Summary"]);
                                break;
                            case "9990": //材料.
                                ItemMaterial += Convert.ToDouble(dr["Material"]) + Convert.ToDouble(dsItems.Tables[0].Rows[j]["Summary"]);
                                break;
                            // These service codes add the amount both to MEDICALSERVICECHARGE on
                            // the row and to the Other total. Any code not listed in any case
                            // reaches Other only, through default.
                            case "9911": case "9912": case "9913": case "9914": case "9915"://医疗服务
                            case "9916": case "9917": case "9918": case "9919": case "9920":
                            case "9921": case "9922": case "9923": case "9924": case "9925":
                            case "9926": case "9927": case "9928": case "9930": case "9931": case "9932":
                                dr["MEDICALSERVICECHARGE"] = Convert.ToDouble(dr["MEDICALSERVICECHARGE"]) + Convert.ToDouble(dsItems.Tables[0].Rows[j]["Summary"]);
                                ItemOther += Convert.ToDouble(dr["Other"]) + Convert.ToDouble(dsItems.Tables[0].Rows[j]["Summary"]);
                                break;
                            default:
                                ItemOther += Convert.ToDouble(dr["Other"]) + Convert.ToDouble(dsItems.Tables[0].Rows[j]["Summary"]);
                                break;
                        }
                        // Every fee line, whatever its code, also adds to the grand total.
                        ItemAllSummary += Convert.ToDouble(dr["Summary"]) + Convert.ToDouble(dsItems.Tables[0].Rows[j]["Summary"]);
                    }
                }
            }
            // The joined names are wrapped in parentheses, and anything beyond 70 characters is
            // cut and marked with "...". An 80-character list becomes "(" + first 70 characters +
            // "...)", and an empty list stays "".
            outHospNames = string.IsNullOrEmpty(outHospNames) ? "" : "(" + (outHospNames.Length > 70 ? outHospNames.Substring(0, 70) + "..." : outHospNames) + ")";
            dr["OUTHOSP_NAME"] = outHospNames;
            // SN keeps only the last settlement row's serial, while ALLExchangeSN carries every
            // serial.
            dr["SN"] = exchangeSN;
            dr["Link_Man"] = linkMan;
            dr["Link_Tel"] = linkTel;
            // Drops the trailing comma, so "101,102," becomes "101,102".
            dr["ALLExchangeSN"] = ALLExchangeSN.Remove(ALLExchangeSN.Length - 1, 1);
            dr["Area_Flag"] = areaFlag;
            dr["Area_Flag_Name"] = System.DBNull.Value;
            if (otherCityType.Length == 0)
            {
                dr["Other_Cities_Type_Code"] = System.DBNull.Value;
                dr["Other_Cities_Type_Name"] = System.DBNull.Value;
            }
            else
            {
                dr["Other_Cities_Type_Code"] = otherCityType;
                dr["Other_Cities_Type_Name"] = System.DBNull.Value;
            }
            dr["MedicalRecordNo"] = System.DBNull.Value;
            string IDCardVerifyResult = string.Empty;
            string IDCardVerifyResultMsg = string.Empty;
            // Sex and age come from the ID card when it verifies. Otherwise age comes from the
            // birth value if one is present, and if neither is available age stays 0 and sex stays
            // the last row's value.
            if (DataVerify.VerifyIdCardNo(idCard, out IDCardVerifyResult, out IDCardVerifyResultMsg))
            {
                BussinessLogicCommon.GetSexAndAgeFromIDCard(idCard, ref sex, ref age);
            }
            else if (!String.IsNullOrEmpty(birth))
            {
                BussinessLogicCommon.GetAgeFromBirth(birth, ref age);
            }
            // personSN must be numeric text, because Convert.ToInt64 throws FormatException
            // otherwise.
            dr["PsnSN"] = Convert.ToInt64(personSN);
            dr["IDCard"] = idCard;
            dr["Psn_Name"] = psnName;
            dr["Age"] = age;
            // When no sex was found in the rows or the ID card, the form's sex combo supplies it.
            dr["Sex"] = String.IsNullOrEmpty(sex) ? cboSex.SelectedValue : sex;
            dr["MedPsnType"] = psnType;
            dr["CorpSN"] = corpSN;
            dr["SSN"] = ssn;
            dr["Corp_Name"] = corpName;
            dr["Medical_Type_Code"] = medicalTypeCode;
            dr["Medical_Type_Name"] = medicalTypeName;
            dr["Inh_Start_Date"] = "";
            dr["Inh_End_Date"] = "";
            dr["Inh_Fee_Date"] = "";
            dr["Bill_Count"] = count;
            dr["Waigouflag"] = waigouFlag;
            // Stored as the character '0', not a number.
            dr["DataSource"] = '0';
            dr["Medi_Org"] = mediOrg;
            dr["Medi_Org_Name"] = mediOrgName;
            DataSet dsStartEndDate = null;
            // Medical type "31" reads family-bed dates keyed by year. Every other type reads dates
            // by area flag, waigou flag and medical organisation.
            if (medicalType != "31")
            {
                dsStartEndDate = exchangeFacade.GetStartEndDate(personSN, medicalType, AreaFlag.ToString(), waigouFlag, mediOrg);
            }
            else
            {
                dsStartEndDate = exchangeFacade.GetFamilyBedStartEndDate(personSN, medicalType, mediOrg, year);
            }
            //2018年医疗机构第二类取消村卫生室，总额预算项目本次审核时将乡全部改为镇
            string xiangZhen = "乡";
            if (medicalType == "11" ||
                medicalType == "12" || 
                medicalType == "81")
            {
                // The year is read from the first four characters of the date, and only the first
                // returned row is used. Medical types 11, 12 and 81 take it from the fee date, and
                // all others from the end date. Any year from 2018 on gives "镇", and any earlier year
                // keeps "乡". The date set must therefore contain at least one row.
                if (2018 <= Convert.ToInt16(dsStartEndDate.Tables[0].Rows[0]["Diag_FEE_Date"].ToString().Substring(0, 4)))
                {
                    xiangZhen = "镇";
                }
            }
            else if (2018 <= Convert.ToInt16(dsStartEndDate.Tables[0].Rows[0]["Diag_End_Date"].ToString().Substring(0, 4)))
            {
                xiangZhen = "镇";
            }
            dr["XiangZhen"] = xiangZhen;
            dr["Diag_Start_Date"] = "";
            dr["Diag_End_Date"] = "";
            string diag_Start = "";
            string Diag_End = "";
            string Diag_FEE = "";
            // Only the first returned row is read, so the date set must contain at least one row.
            // Dates are taken as yyyyMMdd text, which is why the year, month and day are cut at
            // offsets 0, 4 and 6.
            diag_Start = Convert.ToString(dsStartEndDate.Tables[0].Rows[0]["Diag_Start_Date"]);
            Diag_End = Convert.ToString(dsStartEndDate.Tables[0].Rows[0]["Diag_End_Date"]);
            Diag_FEE = Convert.ToString(dsStartEndDate.Tables[0].Rows[0]["Diag_Fee_Date"]);
            if (Diag_FEE.Length > 0)
            {
                
                // Rebuilds the fee date from its yyyyMMdd parts and stores it as yyyy-MM-dd.
                // Without a fee date, Inh_Fee_Date keeps the empty string set earlier.
                DateTime FEEDate = new DateTime(Convert.ToInt16(Diag_FEE.Substring(0, 4)), Convert.ToInt16(Diag_FEE.Substring(4, 2)),
                    Convert.ToInt16(Diag_FEE.Substring(6, 2)));
                dr["Inh_Fee_Date"] = FEEDate.ToString("yyyy-MM-dd");
            }
            // Day counts and inpatient dates are filled in only when both start and end are
            // present; otherwise those date columns stay empty.
            if (diag_Start.Length > 0 && Diag_End.Length > 0)
            {
                DateTime diagStart = new DateTime(Convert.ToInt16(diag_Start.Substring(0, 4)), Convert.ToInt16(diag_Start.Substring(4, 2)),
                    Convert.ToInt16(diag_Start.Substring(6, 2)));
                DateTime diagEnd00 = new DateTime(Convert.ToInt16(Diag_End.Substring(0, 4)), Convert.ToInt16(Diag_End.Substring(4, 2)),
                    Convert.ToInt16(Diag_End.Substring(6, 2)));
                // Putong_Total_Days counts both ends of the stay. A start on the 1st and an end on
                // the 5th of the same month gives a span of 4 days and Putong_Total_Days of 5.
                TimeSpan span = diagEnd00 - diagStart;
                dr["Putong_Total_Days"] = span.Days + 1;
                dr["Inh_Start_Date"] = diagStart.ToString("yyyy-MM-dd");
                dr["Inh_End_Date"] = diagEnd00.ToString("yyyy-MM-dd");
                // Inh_Total_Days counts nights, so the same 1st-to-5th stay gives 4. A same-day
                // stay would give 0, so it is raised to 1.
                if (diagEnd00 == diagStart)
                {
                    dr["Inh_Total_Days"] = span.Days + 1;
                }
                else
                {
                    dr["Inh_Total_Days"] = span.Days;
                }
            }
            dr["Lapse_To"] = "";
            // The category totals are written only now, after every settlement row and fee line
            // has been processed.
            dr["Western_Medicine"] = ItemWestern;
            dr["Chinese_Traditional_Medicine"] = ItemTraditional;
            dr["Examine"] = ItemExam;
            dr["Cure"] = ItemCure;
            dr["Assay"] = ItemAssay;
            dr["Material"] = ItemMaterial;
            dr["Other"] = ItemOther;
            dr["Summary"] = ItemAllSummary;
            // The row joins dtApprove only here, so it stays detached if any earlier conversion or
            // lookup throws.
            dtApprove.Rows.Add(dr);
        }

        /// <summary>
        /// 计算统计汇总.
        /// </summary>
        /// <returns>计算统计汇总结果.</returns>
        private double CalcSumOfItems(Control container)
        {
            double sum = 0;
            // Walks the control tree depth-first. A numeric editor is summed or skipped but never
            // searched further, and every other control is searched recursively for editors.
            foreach (Control con in container.Controls)
            {
                if (con is C1NumericEdit)
                {
                    var conTemp = con as C1NumericEdit;
                    // Only editors with a non-null Tag and a name starting with "txtItemSum" count
                    // toward the total.
                    if (conTemp != null && conTemp.Tag != null && conTemp.Name.StartsWith("txtItemSum"))
                    {
                        sum += Convert.ToDouble(conTemp.Text);
                    }
                }
                else
                {
                    sum += CalcSumOfItems(con);
                }
            }
            return sum;
        }

        /// <summary>
        ///   设定一个控件是否可用的状态.
        /// </summary>
        /// <param name="flag">是否可用.</param>
        private void SetEnable(bool flag)
        {
            // The name field, the personnel-type combo and the company combo are always switched
            // together, so they share one enabled state.
            txtName.Enabled = flag;
            cboMEDPSNTYPE.Enabled = flag;
            cboCorpName.Enabled = flag;
        }
    }
}
