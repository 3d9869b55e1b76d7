/*
 * Manages transaction records shown in grdExchangeInfo and turns them into manual reimbursement
 * approval tables. The edit button toggles opStatus between opNone and opEdit, enabling or locking
 * the other buttons, the grid and the input group to match. Delete and approval generation both
 * read the grid's rows and call exchangeFacade, then query again for the current person in sPsnSN.
 * MakeApprove builds one approval row per fee group, and InputData sums each group's detail items
 * into cost columns. The key handlers turn Enter and the arrow keys into Tab moves and filter the
 * hospital combo as the user types.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1List;
using C1.Win.C1FlexGrid;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using System.Text;
using Zalvovik.Zalrilin.DataCollection.BizForm;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 交易信息录入或修改
    /// </summary>
    public partial class InputDiagExchangeInfoForm : Form
    {
        /// <summary>
        /// Toggles edit mode on one button: the first click enters opEdit and the next click
        /// cancels back to opNone. Any other opStatus value leaves the form unchanged.
        /// </summary>
        private void cmdEdit_Click(object sender, System.EventArgs e)
        {
            if (opStatus == enumOpStatus.opNone)
            {
                // An empty sExchangeSN means no grid row has been picked, so there is nothing to
                // edit.
                if (sExchangeSN == "")
                {
                    MessageBox.Show("请选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The caption becomes the cancel label, so the next click takes the opEdit branch
                // below.
                opStatus = enumOpStatus.opEdit;
                cmdEdit.Text = "取消[&C]";

                ChangeInputStatus(true);

                cmdClear.Enabled = false;
                cmdQuery.Enabled = false;
                cmdDelete.Enabled = false;
                cmdNew.Enabled = false;
                cmdSave.Enabled = true;
                cmdGenApproveTab.Enabled = false;
                // The grid is locked so the selected record cannot change while its fields are
                // being edited.
                this.grdExchangeInfo.Enabled = false;
                cboLocalOrOtherCities.Enabled = false;

                // Runs the hospital handler first, which sets cboLocalOrOtherCities from the
                // current hospital. The area handler then uses that value to enable or lock the
                // other-cities type and WaiGou flag combos.
                cboHospital_SelectedValueChanged(null, null);
                cboLocalOrOtherCities_SelectedValueChanged(sender, e);
            }
            else if (opStatus == enumOpStatus.opEdit)
            {
                // Cancelling puts back the button states of the browse mode and locks the inputs
                // again.
                opStatus = enumOpStatus.opNone;
                cmdEdit.Text = "编辑[&E]";

                this.grdExchangeInfo.Enabled = true;
                ChangeInputStatus(false);

                cmdClear.Enabled = true;
                cmdQuery.Enabled = true;
                cmdDelete.Enabled = true;
                cmdNew.Enabled = true;
                cmdSave.Enabled = false;
                cmdGenApproveTab.Enabled = true;

                this.grdExchangeInfo.Enabled = true;
                // Re-runs the grid selection handler for the current row, then applies the area
                // rules once more to the dependent combos.
                grdExchangeInfo_SelChange(sender, e);
                cboLocalOrOtherCities_SelectedValueChanged(sender, e);
            }
        }

        private void cmdClear_Click(object sender, System.EventArgs e)
        {
            // Unbinding before the reset and binding dvHosp last means the full hospital list is
            // the source after clearing. This holds even if unchecking chkShowAllHosp fired its
            // handler and bound dvMyHospital.
            this.cboHospital.DataSource = null;
            this.chkShowAllHosp.Checked = false;
            this.sPsnSN = "";
            this.sExchangeSN = "";
            this.cboHospital.DataSource = dvHosp;
            this.txtIDCard.Text = "";
            this.txtName.Text = "";
            this.cboSex.SelectedIndex = -1;
            this.cboCorpName.SelectedIndex = -1;
            this.cboMEDPSNTYPE.SelectedIndex = -1;
            // Every action button is disabled, because no person or transaction is loaded after a
            // clear.
            this.cmdNew.Enabled = false;
            this.cmdDelete.Enabled = false;
            this.cmdEdit.Enabled = false;
            this.cmdSave.Enabled = false;
            this.cmdGenApproveTab.Enabled = false;

            // Setting the row count to the fixed count drops every data row and keeps only the
            // header rows.
            this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
            ClearExchangeInfoData();
            ChangeInputStatus(false);
            this.txtIDCard.Focus();
        }
        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Deletes every checked grid row in one facade call, then reloads the grid through the
        /// query handler.
        /// </summary>
        private void cmdDelete_Click(object sender, System.EventArgs e)
        {
            int iSelectedCount = 0;
            if (!CheckSelectedExchange(out iSelectedCount))
            {
                MessageBox.Show("请先选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("请确认是否要删除选中的交易信息？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            // The array is sized to the count from CheckSelectedExchange. The loop below walks the
            // same rows with the same test, so it fills every slot exactly.
            string[] sExchangeSN = new string[iSelectedCount];
            int iIndex = 0;
            for (int i = this.grdExchangeInfo.Rows.Fixed; i < this.grdExchangeInfo.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.grdExchangeInfo.Rows[i]["selected"]) == true)
                {
                    sExchangeSN[iIndex++] = this.grdExchangeInfo.Rows[i]["SN"].ToString();
                }
            }
            // The facade returns the number of records it removed, and that number is shown to the
            // user rather than the selection count.
            int iAffect = exchangeFacade.DeleteExchangeInfo(sExchangeSN);
            MessageBox.Show("已经成功删除了" + iAffect.ToString() + "条交易记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.cmdQuery_Click(sender, e);
        }

        /// <summary>
        /// Counts the grid rows whose "selected" cell converts to true and returns true when there
        /// is at least one. A null cell converts to false and is not counted.
        /// </summary>
        private bool CheckSelectedExchange(out int selectedCount)
        {
            selectedCount = 0;
            for (int i = this.grdExchangeInfo.Rows.Fixed; i < this.grdExchangeInfo.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.grdExchangeInfo.Rows[i]["selected"]) == true)
                {
                    selectedCount += 1;
                }
            }
            if (selectedCount > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the rules for local versus other-city treatment. A null selection changes
        /// nothing.
        /// </summary>
        private void cboLocalOrOtherCities_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (cboLocalOrOtherCities.SelectedValue != null)
            {
                // "1" is the value that cboHospital_SelectedValueChanged sets for a hospital not
                // found in dvOutHospital. In that case the other-city type is cleared and locked,
                // and the WaiGou flag is left blank for the user to choose.
                if ((cboLocalOrOtherCities.SelectedValue).ToString() == "1")
                {//选择医院的时候，需要自动设置外伤标识
                    this.cboOtherCitiesType.SelectedIndex = -1;
                    this.cboOtherCitiesType.Enabled = false;
                    this.cboWaiGouFlag.Enabled = true;
                    this.cboWaiGouFlag.SelectedValue = "";
                    return;
                }
                else
                {//选择异地的时候，需要自动设置外伤标识
                    // For any other value, the other-city type becomes editable and the WaiGou
                    // flag is forced to "0" and locked.
                    this.cboOtherCitiesType.Enabled = true;
                    this.cboWaiGouFlag.SelectedValue = "0";
                    this.cboWaiGouFlag.Enabled = false;
                    return;
                }
            }
        }
        /// <summary>
        /// Builds approval rows from the person's outpatient data and lets the user confirm them.
        /// It then saves them and can print them. Whatever the dialog result, the grid is queried
        /// again for sPsnSN afterwards, but the early returns above the dialog skip that query.
        /// </summary>
        private void cmdGenApproveTab_Click(object sender, EventArgs e)
        {
            // A grid with only its fixed rows has no transactions, so there is nothing to approve.
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)                                
            {
                MessageBox.Show(this,"没有要生成手工报销审核表的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(this,"生成审核表后的单据信息将不能再修改，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            // HandcraftApproveInfo supplies the empty table that MakeApprove fills by reference.
            var drNewRow = new  HandcraftApproveInfo();
            var approveTab = drNewRow.MakeDataTable();
             
            //生成审核表
            this.MakeApprove(AppVersionInfo.App_info, OperatorInfo.UserName, this.sPsnSN, this.sCorpSN, this.MedicalType, ref approveTab);
            // Only the first row is checked for spanning two years, by comparing the first four
            // characters of its start and end date strings. Rows built in MakeApprove take both
            // dates from the same fee date, so those two dates match.
            if (approveTab != null && approveTab.Rows.Count > 0)
            {
                if (approveTab.Rows[0]["Inh_Start_Date"].ToString().Substring(0,4) != approveTab.Rows[0]["Inh_End_Date"].ToString().Substring(0, 4))
                {
                    MessageBox.Show(this, "不能垮年生成审核单！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            
            // Only an OK from the confirmation dialog saves the table. Any other result skips
            // saving and printing.
            ConfirmApproveTableForm confirmApproveTableForm = new ConfirmApproveTableForm();
            confirmApproveTableForm.ApproveTable = approveTab;
            if (confirmApproveTableForm.ShowDialog() == DialogResult.OK)
            {
                // The table is stored under the current operator id exactly as it was confirmed in
                // the dialog.
                this.exchangeFacade.AddInHospitalApprove(OperatorInfo.OperatorId,approveTab);
                //询问是否打印审核表
                if (MessageBox.Show(this,"手工报销审核表生成完毕! 共生成了" + approveTab.Rows.Count + "张审核表，是否打印？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //审核表打印
                    waitWindow.Show("正在准备打印数据，请稍候......");
                    PrintCommonForm rePort = new PrintCommonForm();
                    // The report template is loaded from the Template folder under the
                    // application's startup directory and bound directly to the approval table.
                    string path = Application.StartupPath + @"\Template\HAND_APPROVE_TABLE.xml";
                    rePort.Report.Load(path, "HAND_APPROVE_TABLE");
                    rePort.Report.DataSource.Recordset = approveTab;
                    rePort.PrintPreview.Document = rePort.Report.Document;
                    waitWindow.Hide();
                    rePort.Show();
                }
            }
            //重新查询，审核表上下2边的交易信息数据人员姓名显示框；
            QueryAndDisplayExchangeInfo(this.sPsnSN);
        }

        /// <summary>
        /// Merges a group of transaction rows into one approval row. It joins their SNs with
        /// commas, adds up their invoice counts and joins their hospital names. For each
        /// transaction it loads the detail items and adds each item's Summary to one cost column
        /// chosen by item code, and also to the Summary total.
        /// </summary>
        private void InputData(ref DataRow drApprove, DataRow[] rows)
        {
            // exchanges is never written to; the SN list is built in allexchanges instead.
            StringBuilder exchanges = new StringBuilder();
            string sn = "";
            string allexchanges = "";
            int billCount = 0;
            string hospitalName = string.Empty;
            foreach (DataRow row in rows)
            {
                sn = Convert.ToString(row["sn"]);
                allexchanges = allexchanges + sn + ",";
                // Bill_Count is added up across the group: transactions with 2 and 3 invoices give
                // 5.
                billCount += Convert.ToInt32(row["Bill_Count"]);//发票张数也需要累加
                //医院名称
                hospitalName += string.IsNullOrEmpty(hospitalName) ? row["OUTHOSP_NAME"].ToString().Trim() : "," + row["OUTHOSP_NAME"].ToString().Trim() ;

                // Each transaction costs one facade call. A missing or empty detail set adds
                // nothing, but its SN and invoice count still count.
                DataSet dsDetail = this.exchangeFacade.GetDetailItem(sn);
                if (dsDetail != null && dsDetail.Tables.Count > 0 && dsDetail.Tables[0].Rows.Count > 0)
                {
                    //数据
                    for (int i = 0; i < dsDetail.Tables[0].Rows.Count; i++)
                    {
                        string item = Convert.ToString(dsDetail.Tables[0].Rows[i]["Item"]);
                        // Example: details 0100=50 and 0200=30 on one transaction and 0100=20 on
                        // another give Western_Medicine +70 and Chinese_Traditional_Medicine +30.
                        // Any code not listed falls through to Other.
                        switch (item)
                        {
                            case "0100": //西药费
                                drApprove["Western_Medicine"] = Convert.ToDouble(drApprove["Western_Medicine"]) + Convert.ToDouble(dsDetail.Tables[0].Rows[i]["Summary"]);
                                break;
                            case "0200": //中成药
                            case "0300": //中草药
                                drApprove["Chinese_Traditional_Medicine"] = Convert.ToDouble(drApprove["Chinese_Traditional_Medicine"]) + Convert.ToDouble(dsDetail.Tables[0].Rows[i]["Summary"]);
                                break;
                            case "0710": //磁共振
                            case "0724": //心电图
                            case "0725": //脑电图
                            case "0720": //CT类(类)
                            case "0731": //超声波类(类)
                            case "0700": //理疗费
                                drApprove["Examine"] = Convert.ToDouble(drApprove["Examine"]) + Convert.ToDouble(dsDetail.Tables[0].Rows[i]["Summary"]);
                                break;
                            case "0816": //输氧
                            case "0815": //氧气费
                            case "0900": //中医治疗(类)
                            case "0800": //治疗费或治疗费用详细(类)
                            case "9991": //康复性医疗服务(类)
                            case "0930": //中医康复服务
                                drApprove["Cure"] = Convert.ToDouble(drApprove["Cure"]) + Convert.ToDouble(dsDetail.Tables[0].Rows[i]["Summary"]);
                                break;
                            case "1000": //化验费
                                drApprove["Assay"] = Convert.ToDouble(drApprove["Assay"]) + Convert.ToDouble(dsDetail.Tables[0].Rows[i]["Summary"]);
                                break;
                            case "9990": //医用材料
                                drApprove["Material"] = Convert.ToDouble(drApprove["Material"]) + Convert.ToDouble(dsDetail.Tables[0].Rows[i]["Summary"]);
                                break;
                            default://其他
                                drApprove["Other"] = Convert.ToDouble(drApprove["Other"]) + Convert.ToDouble(dsDetail.Tables[0].Rows[i]["Summary"]);
                                break;
                        }
                        // Every item adds to Summary whatever its category, so Summary grows by
                        // the sum of all the category additions.
                        drApprove["Summary"] = Convert.ToDouble(drApprove["Summary"]) + Convert.ToDouble(dsDetail.Tables[0].Rows[i]["Summary"]);
                    }
                }
            }

            // Names are wrapped in parentheses after being cut to 70 characters plus "...". For
            // example, "A,B" becomes "(A,B)", and no names gives an empty string.
            hospitalName = string.IsNullOrEmpty(hospitalName) ? "" : "(" + (hospitalName.Length > 70 ? hospitalName.Substring(0, 70) + "..." : hospitalName) + ")";
            drApprove["OUTHOSP_NAME"] = hospitalName;
            // SN receives the last row's SN, while ALLExchangeSN holds all of them.
            drApprove["SN"] = sn;
            // MakeApprove only calls this with at least one row, so allexchanges ends with a comma
            // and removing the last character is in range. For example, "11,12," becomes "11,12".
            drApprove["ALLExchangeSN"] = allexchanges.Remove(allexchanges.Length - 1, 1);
            drApprove["Bill_Count"] = billCount;
        }

        private void MakeApprove(string appInfo, string userName, string personSN, string corpSN, string medicalType, ref DataTable dtApprove)
        {
            // dtApprove is passed by ref: the caller's table is kept, and a new one is made only
            // when it is null. "0" selects outpatient data.
            DataSet dsSource = this.exchangeFacade.MakeNoApproveInfo(appInfo, userName, personSN, corpSN, medicalType, ref dtApprove,"0");//0门诊 1住院
            // The second result lists the distinct groups to approve. Each of its rows yields at
            // most one approval row, built from the source rows that share its area flag,
            // institution, fee date and other-city type.
            DataTable drSourceBase = this.exchangeFacade.MakeRowNoApproveInfo(personSN, corpSN, medicalType,"0");//0门诊 1住院

            foreach (DataRow drBase in drSourceBase.Rows)
            {
                string sFeeDate = drBase["Fee_Date"].ToString().Trim();
                string mediOrg = drBase["medi_org"].ToString().Trim();
                string areaFlag = drBase["area_flag"].ToString().Trim();
                string otherCityType = drBase["other_city_type"].ToString().Trim();
                StringBuilder sbExp = new StringBuilder();
                // The base row's Fee_Date is matched against the source table's Inh_Fee_Date
                // column.
                sbExp.AppendFormat("AREA_FLAG='{0}' and Medi_Org='{1}' and Inh_Fee_Date='{2}' and other_city_type='{3}' ",areaFlag, mediOrg, sFeeDate, otherCityType);
                 
                DataRow[] rows = dsSource.Tables[0].Select(sbExp.ToString());
                if (rows != null && rows.Length > 0)
                {
                    //获取个人信息
                    DataRow drNewRow = dtApprove.NewRow();
                    // Personal, contact and institution fields all come from the first matching
                    // row. The remaining rows of the group only add money and SNs in InputData.
                    drNewRow["Area_Flag"] = Convert.ToString(rows[0]["Area_Flag"]);
                    drNewRow["Link_Man"] = rows[0]["LinkMan"];
                    drNewRow["Link_Tel"] = rows[0]["LinkTel"];
                    drNewRow["Area_Flag_Name"] = DBNull.Value;
                    string otherCitiesTypeCode = "";
                    // Other_Cities_Type_Code is filled only for a non-empty type. The name column
                    // is DBNull in both branches.
                    if (rows[0]["Other_City_Type"] != DBNull.Value && Convert.ToString(rows[0]["Other_City_Type"]).Length > 0)
                    {
                        otherCitiesTypeCode = Convert.ToString(rows[0]["Other_City_Type"]);
                    }
                    if (otherCitiesTypeCode.Length == 0)
                    {
                        drNewRow["Other_Cities_Type_Code"] = DBNull.Value;
                        drNewRow["Other_Cities_Type_Name"] = DBNull.Value;
                    }
                    else
                    {
                        drNewRow["Other_Cities_Type_Code"] = otherCitiesTypeCode;
                        drNewRow["Other_Cities_Type_Name"] = DBNull.Value;
                    }
                    // Sex and age come from the ID card when it verifies. Otherwise they come from
                    // the SEX and BIRTH columns, and with neither present Sex stays "" and Age
                    // stays 0.
                    string sIDCard = Convert.ToString(rows[0]["idcard"]);
                    string sSex = "";
                    int iAge = 0;
                    string sMessage = string.Empty;
                    string sPsnIDCardType = string.Empty;
                    //如果可以验证身份证的有效性，则用身份证获取性别和年龄
                    if (DataVerify.VerifyIdCardNo(sIDCard, out sMessage, out sPsnIDCardType))
                    {
                        BussinessLogicCommon.GetSexAndAgeFromIDCard(sIDCard, ref sSex, ref iAge);
                    }
                    else
                    {
                        if (rows[0]["SEX"] != null &&!string.IsNullOrEmpty(rows[0]["SEX"].ToString()))
                        {
                            sSex = rows[0]["SEX"].ToString();
                        }
                        if (rows[0]["BIRTH"] != null&&!string.IsNullOrEmpty(rows[0]["BIRTH"].ToString()))
                        {
                            BussinessLogicCommon.GetAgeFromBirth(rows[0]["BIRTH"].ToString(), ref  iAge);
                        }
                    }

                    // personSN must be numeric, because Convert.ToInt64 throws on an empty or
                    // non-numeric string. The caller passes sPsnSN, which is not checked before
                    // this point.
                    drNewRow["PsnSN"] = Convert.ToInt64(personSN);
                    drNewRow["IDCard"] = rows[0]["IDCard"];
                    drNewRow["Psn_Name"] = rows[0]["Psn_Name"];
                    drNewRow["Age"] = iAge;
                    drNewRow["Sex"] = sSex;
                    drNewRow["MedPsnType"] = rows[0]["MedPsnType"];
                    drNewRow["CorpSN"] = corpSN;
                    drNewRow["SSN"] = rows[0]["SSN"];
                    drNewRow["Corp_Name"] = rows[0]["Corp_Name"];
                    drNewRow["Medical_Type_Code"] = Convert.ToString(rows[0]["Medical_Type_Code"]);
                    drNewRow["Medical_Type_Name"] = Convert.ToString(rows[0]["Medical_Type_Name"]);
                    // These blanks stay only when the fee date is empty; otherwise the block below
                    // overwrites them.
                    drNewRow["Inh_Start_Date"] = "";
                    drNewRow["Inh_End_Date"] = "";
                    drNewRow["Inh_Fee_Date"] = "";
                    drNewRow["Medi_Org"] = Convert.ToString(rows[0]["Medi_Org"]);
                    drNewRow["Medi_Org_Name"] = Convert.ToString(rows[0]["Medi_Org_Name"]);
                    drNewRow["WAIGOUFLAG"] = rows[0]["WAIGOUFLAG"];
                    drNewRow["DataSource"] = "0";//0门诊 1住院
                    // Start and end both come from the same Inh_Fee_Date, so each outpatient row
                    // covers one day.
                    string sFeeStart = Convert.ToString(rows[0]["Inh_Fee_Date"]);
                    string sFeeEnd = Convert.ToString(rows[0]["Inh_Fee_Date"]);
                    string XiangZhen = "乡";
                    // The year is the first four characters of Inh_Fee_Date, so a fee dated
                    // 20171231 yields "乡" and one dated 20180101 yields "镇". A value shorter than
                    // four characters throws here, before the length check below is reached.
                    if (2018 <= Convert.ToInt16(sFeeEnd.Substring(0, 4)))
                    {
                        XiangZhen = "镇";
                    }
                    drNewRow["XiangZhen"] = XiangZhen;
                    if (sFeeStart.Length > 0 && sFeeEnd.Length > 0)
                    {
                        // The fee date is read as yyyyMMdd. "20180305" gives 2018-03-05 for both
                        // ends, a zero span, and Inh_Total_Days of 1. A value shorter than eight
                        // characters throws here.
                        DateTime dtStart = new DateTime(Convert.ToInt16(sFeeStart.Substring(0, 4)), Convert.ToInt16(sFeeStart.Substring(4, 2)), Convert.ToInt16(sFeeStart.Substring(6, 2)));
                        DateTime dtEnd = new DateTime(Convert.ToInt16(sFeeEnd.Substring(0, 4)), Convert.ToInt16(sFeeEnd.Substring(4, 2)), Convert.ToInt16(sFeeEnd.Substring(6, 2)));
                        TimeSpan diff = dtEnd - dtStart;
                        // ToShortDateString uses the current culture's format. The year check in
                        // cmdGenApproveTab reads the first four characters of these strings.
                        drNewRow["Inh_Start_Date"] = dtStart.ToShortDateString();
                        drNewRow["Inh_End_Date"] = dtEnd.ToShortDateString();
                        drNewRow["Inh_Total_Days"] = diff.Days + 1;
                        drNewRow["Inh_Fee_Date"] = DataConvert.GetDisplayDatetimeEx(rows[0]["Inh_Fee_Date"]);
                    }
                    // The Qiri fields and Lapse_To are left blank.
                    drNewRow["Qiri_Start_Date"] = "";
                    drNewRow["Qiri_End_Date"] = "";
                    drNewRow["Qiri_Total_Days"] = "";
                    drNewRow["Lapse_To"] = "";
                    // InputData must run before the row is added, because it fills the cost
                    // columns, SN, hospital names and invoice count from the whole group.
                    InputData(ref drNewRow, rows);
                    dtApprove.Rows.Add(drNewRow);
                }
            }
        }

        /// <summary>
        /// 处理所有窗体中文本框按回车的时间，统一处理为Tab事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputDiagExchangeInfoForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter moves focus to the next control instead of being handled by the focused one.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }

            //如果当前聚焦点在信息录入框中
            if (grpInput.ContainsFocus == true)
            {
                //如果按下下方向键，则转入下一个控件
                if (e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    // Inside grpInput only, Down moves forward one control and Up moves back.
                    // "+{TAB}" is Shift+Tab in SendKeys syntax.
                    SendKeys.Send("{TAB}");
                }
                //如果按下上方向键，则转入上一个控件
                if (e.KeyCode == System.Windows.Forms.Keys.Up)
                {
                    SendKeys.Send("+{TAB}");
                }
            }

        }

        /// <summary>
        /// Filters the combo's DataView as the user types. One match is selected at once, several
        /// matches open the list, and no match leaves the list closed.
        /// </summary>
        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            C1Combo cboCurrent = sender as C1Combo;
            if (cboCurrent != null)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    //如果按Esc键，则关闭下拉列表
                    cboCurrent.CloseCombo();
                    return;
                }
                DataView dv = cboCurrent.DataSource as DataView;
                if (dv != null)
                {
                    // Up and Down skip re-filtering, so moving through the open list keeps the
                    // current filter.
                    if (e.KeyCode != System.Windows.Forms.Keys.Down && e.KeyCode != System.Windows.Forms.Keys.Up)
                    {
                        // The typed text is kept in Tag so it can be written back after the filter
                        // change. The caret is then placed at its end so typing continues in
                        // place.
                        cboCurrent.Tag = cboCurrent.Text.Trim();
                        if (cboCurrent.Tag != null && string.IsNullOrEmpty(cboCurrent.Tag.ToString()) == false)
                        {
                            // The shared helper turns the typed text into a RowFilter over
                            // MI_CODE, NAME, SHORT_NAME, INPUT_METHOD and ADDR.
                            dv.RowFilter = ControlCommon.DealWhenC1ComboChangeEx(cboCurrent.Tag.ToString(), "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD, ADDR");
                        }
                        else
                        {
                            dv.RowFilter = string.Empty;
                        }
                        cboCurrent.Text = cboCurrent.Tag.ToString();
                        cboCurrent.Select(cboCurrent.Text.Length, 0);
                    }
                    if (dv.Count == 1)
                    {
                        // With exactly one match, the combo's value is set from the text of its
                        // ValueMember column.
                        cboCurrent.SelectedValue = cboCurrent.Columns[cboCurrent.ValueMember].Text;
                        return;
                    }
                    else if (dv.Count > 1)
                    {
                        cboCurrent.OpenCombo();
                    }

                }
            }
        }

        /// <summary>
        /// Enter in the ID card box starts a query. The form-level KeyDown also sends a Tab for the
        /// same key.
        /// </summary>
        private void txtIDCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmdQuery_Click(sender, e);
            }
        }

        /// <summary>
        /// The combo shows either dvHosp or dvMyHospital. The value and display members are set
        /// again after each rebinding.
        /// </summary>
        private void chkShowAllHosp_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowAllHosp.Checked)
            {
                cboHospital.DataSource = dvHosp;
            }
            else
            {
                cboHospital.DataSource = dvMyHospital;
            }
            cboHospital.ValueMember = "Mi_Code";
            cboHospital.DisplayMember = "Name";
        }

        private void InputDiagExchangeInfoForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Both the numeric keypad plus key and Shift with the plus/equals key jump to the
            // amount box.
            if (e.KeyCode == Keys.Add || (e.Shift && e.KeyCode == Keys.Oemplus))
            {
                this.txtSummary.Focus();
            }
        }

        /// <summary>
        /// Sets the area combo from the selected hospital: "2" when its MI_CODE is found in
        /// dvOutHospital's table, and "1" otherwise. The area combo is enabled only during this
        /// handler and is left disabled at the end.
        /// </summary>
        private void cboHospital_SelectedValueChanged(object sender, EventArgs e)
        {
            this.cboLocalOrOtherCities.Enabled = true;
            if (this.cboHospital.SelectedValue != null)
            {
                // The search runs on the underlying table, so any RowFilter on dvOutHospital does
                // not hide rows from it.
                DataRow[] rows=this.dvOutHospital.Table.Select("MI_CODE='" + this.cboHospital.SelectedValue.ToString() + "'");
                if (rows.Length > 0)
                {
                    this.cboLocalOrOtherCities.SelectedValue = "2";
                    // The out-of-town hospital name box can be edited only while the hospital
                    // combo itself is enabled.
                    this.txtOutHospName.Enabled = (this.cboHospital.Enabled ? true : false);
                }
                else
                {
                    this.cboLocalOrOtherCities.SelectedValue = "1";
                    this.txtOutHospName.Text = string.Empty;
                    this.txtOutHospName.Enabled = false;
                }
            }
            this.cboLocalOrOtherCities.Enabled = false;
        }

        private void grpInput_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
