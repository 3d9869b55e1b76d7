/*
 * Handles editing, clearing, deleting and approval-table generation for inpatient transaction
 * records, plus keyboard and date helpers for the input area. btnEdit_Click switches the form
 * between a browse state (opAddNew) and an edit state (opEdit) by changing opStatus, the enabled
 * buttons and ChangeInputStatus. Delete and approval actions read the "selected" and "SN" cells of
 * grdExchangeInfo rows below the fixed rows, call exchangeFacade, then reload the grid.
 * MakeInhsApprove builds one approval row per unapproved transaction, which is confirmed, saved
 * and optionally printed. The handlers share sExchangeSN, sPsnSN, sCorpSN, _medicaltype and
 * opStatus.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.Common.Data;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
	/// <summary>
	/// InhExchangeInfoInputForm 住院交易信息录入
	/// </summary>
	public partial class InhExchangeInfoInputForm : System.Windows.Forms.Form
	{
        #region 窗体构造和成员变量

        #region 释放窗体
        /// <summary>
        /// 释放窗体所占用的资源
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose call, so the components container is
            // released there and not on the finalizer path.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            // Runs in both cases so the base form still releases its own resources.
            base.Dispose( disposing );
        }
        #endregion

        #endregion

        #region 保存和编辑按钮相应方法
        ///编辑按钮
        private void btnEdit_Click( object sender, System.EventArgs e )
        {
            // opAddNew serves as the browse state here, so a first press tries to enter editing.
            if( opStatus == enumOpStatus.opAddNew )
            {
                // An empty sExchangeSN means no transaction is loaded, for example right after a
                // clear, so there is nothing to edit.
                if(this.sExchangeSN == "")
                {
                    MessageBox.Show("请选择要修改的数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    return;
                }
                opStatus = enumOpStatus.opEdit;
                // While editing, this same button acts as cancel, and its next press takes the
                // opEdit branch.
                btnEdit.Text = "取消[&C]";
                ChangeInputStatus( true );

                // Every other action and the grid are locked so the loaded record cannot change
                // under unsaved input; only Save stays enabled.
                btnClear.Enabled = false;
                btnQuery.Enabled = false;
                btnDel.Enabled = false;
                btnNew.Enabled = false;
                btnSave.Enabled = true;
                btnGenAppTab.Enabled = false;
                this.grdExchangeInfo.Enabled = false;
                // ChangeInputStatus(true) has just enabled every field, so these handlers are
                // re-run to reapply the hospital-based locality rule and the other-cities
                // enablement.
                cboHospital_SelectedValueChanged(sender, e);
                cboLocalOrOtherCities_SelectedValueChanged(sender, e);
                // The final enablement of the locality combo is set here after both handlers have
                // run: locked for InHosp_Plan, where the hospital decides it, and open for other
                // types.
                if (this._medicaltype.Equals(Convert.ToInt32( HandCraftTypeEnum.InHosp_Plan).ToString()))
                {
                    this.cboLocalOrOtherCities.Enabled = false;
                }
                else
                {
                    this.cboLocalOrOtherCities.Enabled = true; 
                }
            }
            else if( opStatus == enumOpStatus.opEdit )
            {
                // Cancel returns to browse: inputs are locked again and the grid selection handler
                // is re-run with the restored buttons.
                opStatus = enumOpStatus.opAddNew;
                btnEdit.Text = "编辑[&E]";
                this.grdExchangeInfo.Enabled = true;
                ChangeInputStatus( false );
                btnClear.Enabled = true;
                btnQuery.Enabled = true;
                btnDel.Enabled = true;
                btnNew.Enabled = true;
                btnSave.Enabled = false;
                btnGenAppTab.Enabled = true;
                this.grdExchangeInfo.Enabled = true;
                grdExchangeInfo_SelChange(sender, e);
            }
        }

        /// 设置页面的输入状态
        /// true为可以输入,false为不能输入
        private void ChangeInputStatus( bool flag )
        {
            // One switch for every editable input, so entering and leaving edit mode stay
            // symmetric.
            cboHospital.Enabled = flag;
            chkShowAllHosp.Enabled = flag;

            txtZhuYuanHao.Enabled = flag;
            txtDanJuHao.Enabled = flag;
            txtElectronicInvoice_NO.Enabled = flag;
            txtElectronicInvoice_CODE.Enabled = flag;
            txtElectronicInvoice_FEE.Enabled = flag;
            txtElectronicInfo_Check.Enabled = flag;
            txtElectronicInfo_Date.Enabled = flag;

            txtRuYuanRiQi.Enabled = flag;
            txtChuYuanRiQi.Enabled = flag;
            txtJieZhangRiQi.Enabled = flag;
            cboInhType.Enabled = flag;
            cboInhMode.Enabled = flag;
            cboLocalOrOtherCities.Enabled = flag;
            cboOtherCitiesType.Enabled = flag;
            // Runs only when enabling and a locality past index 0 is chosen; with flag false the
            // other-cities type simply stays disabled from the line above.
            if (cboLocalOrOtherCities.Enabled&&cboLocalOrOtherCities.SelectedIndex>0)
            {
                // Locality "1" disables and empties the other-cities type; any other locality
                // enables it and defaults it to "1".
                if (this.cboLocalOrOtherCities.SelectedValue.ToString().Equals("1"))
	            {
                    cboOtherCitiesType.Enabled = false;
                    cboOtherCitiesType.SelectedIndex = -1;
                    cboOtherCitiesType.Text="";
	            }
                else
                {
                    cboOtherCitiesType.Enabled = true;
                    cboOtherCitiesType.SelectedValue = "1";
                }
            }

            // Numeric fee fields are not listed by name; each C1NumericEdit that is a direct child
            // of grpInput follows the flag, while ones nested deeper are not reached.
            foreach (Control c in grpInput.Controls)
            {
                if( c is C1.Win.C1Input.C1NumericEdit )
                {
                    c.Enabled = flag;
                }
            }
        }
        #endregion

        #region 重置按钮业务逻辑
        /// <summary>
        /// 重置交易信息数据
        /// </summary>
        private void ClearExchangeInfoData()
        {
            // Clearing the key means btnEdit_Click refuses to edit until a record is loaded again.
            sExchangeSN = "";
            txtZhuYuanHao.Value = null;
            txtDanJuHao.Value = null;
            txtElectronicInvoice_CODE.Value = "";
            txtElectronicInvoice_NO.Value = "";
            txtElectronicInvoice_FEE.Value = "";
            txtElectronicInfo_Check.Value = "";
            txtElectronicInfo_Date.Value = "";
            txtRuYuanRiQi.Value = null;
            txtChuYuanRiQi.Value = null;
            txtJieZhangRiQi.Value = null;
            // The stay length is reset to 0 rather than null, matching the numeric fields below.
            txtZhuYuanTianShu.Value = 0;
            cboInhType.SelectedIndex = -1;
            cboInhMode.SelectedIndex = -1;
            cboLocalOrOtherCities.SelectedIndex = -1;
            cboOtherCitiesType.SelectedIndex = -1;
            cboOtherCitiesType.SelectedIndex = -1;
            txtOutHospName.Text = string.Empty;
            // Every direct C1NumericEdit child of grpInput is set to 0, so the fee fields read as
            // zero instead of empty.
            foreach (Control c in grpInput.Controls)
            {
                C1.Win.C1Input.C1NumericEdit txt = c as C1.Win.C1Input.C1NumericEdit;
                if (txt != null)
                {
                    txt.Value = 0;
                }
            }
        }
        private void btnClear_Click( object sender, System.EventArgs e )
        {
            // The hospital list is unbound while the show-all box and the person keys are reset,
            // then bound again to dvHosp.
            cboHospital.DataSource = null;
            chkShowAllHosp.Checked = false;
            sPsnSN = "";
            sExchangeSN = "";
            cboHospital.DataSource = dvHosp;

            txtIDCard.Text = "";
            txtName.Text = "";
            cboSex.SelectedIndex = -1;
            cboCorpName.SelectedIndex = -1;
            cboMEDPSNTYPE.SelectedIndex = -1;
            // All record actions stay disabled until a person is queried again.
            btnNew.Enabled = false;
            btnDel.Enabled = false;
            btnEdit.Enabled = false;
            btnSave.Enabled = false;
            btnGenAppTab.Enabled = false;
            // Setting the row count to the fixed count drops every data row and keeps only the
            // header rows.
            grdExchangeInfo.Rows.Count = grdExchangeInfo.Rows.Fixed;

            ClearExchangeInfoData();
            // Clearing ends with the input locked and focus on the ID card box for the next
            // lookup.
            ChangeInputStatus(false);
            txtIDCard.Focus();
        }
        #endregion

        #region 删除按钮业务逻辑
        private void btnDel_Click( object sender, System.EventArgs e )
        {
            //如果没有选择删除的项就退出
            int selectedCount = 0;
            // CheckSelectedExchange returns the number of ticked rows, which sizes the SN array
            // below.
            if( !CheckSelectedExchange(out selectedCount) )
            {
                MessageBox.Show( "请先选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }

            //删除提示
            if( MessageBox.Show("请确认是否要删除选中的交易信息？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            #region "删除数据库记录"
            // A second pass collects the SN of each ticked row in grid order; the array length
            // equals the count, e.g. 3 ticked rows out of 10 give a 3-element array filled at
            // indexes 0 to 2.
            string[] arrExchangeSN = new string[selectedCount];
            int m = 0;
            for (int i = this.grdExchangeInfo.Rows.Fixed; i < this.grdExchangeInfo.Rows.Count; i++)
            {
                if (Convert.ToBoolean(this.grdExchangeInfo.Rows[i]["selected"]))
                {
                    arrExchangeSN[m++] = this.grdExchangeInfo.Rows[i]["SN"].ToString();
                }
            }

            ///删除交易信息
            int deleteNum = exchangeFacade.DeleteExchangeInfo( arrExchangeSN );
            #endregion

            //更改界面
            MessageBox.Show("已经成功删除了" + deleteNum.ToString() + "条交易记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information );
            // Re-running the query reloads the grid so the deleted rows disappear.
            btnQuery_Click( sender, e );
        }

        /// <summary>
        /// Counts rows below the fixed rows whose "selected" cell converts to true; returns true
        /// when at least one is ticked.
        /// </summary>
        private bool CheckSelectedExchange(out int selectedCount)
        {
            selectedCount = 0;
            for( int i = this.grdExchangeInfo.Rows.Fixed; i < this.grdExchangeInfo.Rows.Count; i++)
            {
                if( Convert.ToBoolean(this.grdExchangeInfo.Rows[i]["selected"]) )
                {
                    selectedCount++;
                }
            }
            if( selectedCount > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 生成受理单的业务逻辑
        /// <summary>
        /// 生成计算机受理表
        /// </summary>
        private void btnGenAppTab_Click(object sender, System.EventArgs e)
        {
            // A grid holding only fixed rows means nothing was loaded. The grid ticks are not
            // consulted here; the rows come from the facade in MakeInhsApprove.
            if (this.grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要生成手工报审核表的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //定义提示信息
            if (MessageBox.Show(this, "生成审核表后的单据信息将不能再修改，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }

            // MakeDataTable supplies the column layout that MakeInhsApprove fills.
            HandcraftApproveInfo HandcraftApproveInfo = new HandcraftApproveInfo();
            DataTable dtApprove = HandcraftApproveInfo.MakeDataTable();

            // dtApprove is filled in place with one row per unapproved transaction of this person,
            // unit and medical type.
            MakeInhsApprove(AppVersionInfo.App_info, OperatorInfo.UserName, sPsnSN, sCorpSN, this._medicaltype, ref dtApprove);
            ConfirmApproveTableForm frmConfirmApprove = new ConfirmApproveTableForm();
            frmConfirmApprove.ApproveTable = dtApprove;
            // Rows are saved via AddInHospitalApprove only when the confirm dialog returns OK;
            // otherwise the built table is discarded.
            if (frmConfirmApprove.ShowDialog() == DialogResult.OK)
            {
                ///服务端数据处理
                exchangeFacade.AddInHospitalApprove(OperatorInfo.OperatorId, dtApprove);

                // The count shown is the number of rows in dtApprove, one per approval table.
                if (MessageBox.Show(this, "手工报销审核表生成完毕! 共生成了" + dtApprove.Rows.Count + "张审核表，是否打印？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //获得模板位置
                    waitWindow.Show("正在准备打印数据，请稍候......");
                    PrintCommonForm frmPrint = new PrintCommonForm();
                    // The print template is loaded from the Template folder under the startup
                    // path, and the report named HAND_APPROVE_TABLE is bound to the same approval
                    // table.
                    string path = Application.StartupPath + @"\Template\HAND_APPROVE_TABLE.xml";
                    frmPrint.Report.Load(path, "HAND_APPROVE_TABLE");

                    //读取审核表
                    frmPrint.Report.DataSource.Recordset = dtApprove;

                    //帐表内容信息赋值
                    frmPrint.PrintPreview.Document = frmPrint.Report.Document;
                    // The wait window is hidden before the preview opens, and the preview is shown
                    // non-modally.
                    waitWindow.Hide();
                    frmPrint.Show();
                }
            }
            // The grid is reloaded whether or not the approval was confirmed.
            QueryAndDisplayExchangeInfo(sPsnSN);
        }

        #region 生成计算机受理表
        /// <summary>
        /// 生成审核表列表，包括生成计算机受理表和手工审核表
        /// </summary>
        private void MakeInhsApprove(string appInfo, string userName, string personSN, string corpSN, string medicalType, ref DataTable dtApprove)
        {
            StringBuilder sbManager = new StringBuilder();
            //取出未生成在院住院审核表的数据
            DataSet dsRetuslt = exchangeFacade.MakeNoApproveInfo(appInfo, userName, personSN, corpSN, medicalType, ref dtApprove, "0");
            foreach (DataRow dr in dsRetuslt.Tables[0].Rows)
            {
                #region "根据返回数据生成所有需要数据"
                string sn = Convert.ToString(dr["SN"]);
                string areaFlag = Convert.ToString(dr["Area_Flag"]);
                // A single space marks "no other-city type"; only a non-null, non-empty value
                // replaces it.
                string otherCityTypeCode = " ";
                if (dr["Other_City_Type"] != DBNull.Value && Convert.ToString(dr["Other_City_Type"]).Length > 0)
                {
                    otherCityTypeCode = Convert.ToString(dr["Other_City_Type"]);
                }

                #region "生成在院信息"
                // Fee columns start from the values NewRow gives them and are added to below for
                // each detail line.
                DataRow drApprove = dtApprove.NewRow();
                drApprove["SN"] = sn;
                drApprove["ALLExchangeSN"] = sn;
                drApprove["DataSource"] = "0";//数据来源 0--手工采集
                // This contact is replaced by the row's LinkMan before the row is added.
                drApprove["Link_Man"] = userName;
                #region "所属地"
                drApprove["Area_Flag"] = areaFlag;
                drApprove["Area_Flag_Name"] = DBNull.Value;
                //其他地区类型
                if (otherCityTypeCode == " ")
                {
                    // With no other-city type, both code and name are stored as DBNull; otherwise
                    // only the code is filled.
                    drApprove["Other_Cities_Type_Code"] = DBNull.Value;
                    drApprove["Other_Cities_Type_Name"] = DBNull.Value;
                }
                else
                {
                    drApprove["Other_Cities_Type_Code"] = otherCityTypeCode;
                    drApprove["Other_Cities_Type_Name"] = DBNull.Value;
                }
                #endregion
                drApprove["MedicalRecordNo"] = DBNull.Value;
                string P_IDCARD = Convert.ToString(dr["idcard"]);
                string sex = "";
                int age = 0;
                string verifyResult = string.Empty, verifyInfo = string.Empty;

                // Sex and age come from the ID card when it passes VerifyIdCardNo; otherwise from
                // SEX and BIRTH, each used only when non-empty, or left as "" and 0.
                if (DataVerify.VerifyIdCardNo(P_IDCARD, out verifyResult, out verifyInfo))
                {
                    BussinessLogicCommon.GetSexAndAgeFromIDCard(P_IDCARD, ref sex, ref age);
                }
                else
                {
                    if (dr["SEX"] != null && !string.IsNullOrEmpty(dr["SEX"].ToString()))
                    {
                        sex = dr["SEX"].ToString();
                    }
                    if (dr["BIRTH"] != null && !string.IsNullOrEmpty(dr["BIRTH"].ToString()))
                    {
                        BussinessLogicCommon.GetAgeFromBirth(dr["BIRTH"].ToString(), ref age);
                    }
                }

                // PsnSN and CorpSN come from the method arguments, not from the returned row, so
                // every row shares them; personSN must parse as a 64-bit integer.
                drApprove["PsnSN"] = Convert.ToInt64(personSN);
                drApprove["IDCard"] = dr["IDCard"];
                drApprove["Psn_Name"] = dr["Psn_Name"];
                drApprove["Sex"] = sex;
                drApprove["Age"] = age;
                drApprove["MedPsnType"] = dr["MedPsnType"];
                drApprove["CorpSN"] = corpSN;
                drApprove["SSN"] = dr["SSN"];
                drApprove["Corp_Name"] = dr["Corp_Name"];
                drApprove["Medical_Type_Code"] = Convert.ToString(dr["Medical_Type_Code"]);
                drApprove["Medical_Type_Name"] = Convert.ToString(dr["Medical_Type_Name"]);
                string startDate = "", endDate = "";
                // Both dates are kept as display strings, and the day count below reads them by
                // position: year at 0, month at 5, day at 8.
                drApprove["Inh_Start_Date"] = startDate = DataConvert.GetDisplayDatetimeEx(dr["Inh_Start_Date"]);
                drApprove["Inh_End_Date"] = endDate = DataConvert.GetDisplayDatetimeEx(dr["Inh_End_Date"]);
                //判断以哪个结尾
                string XiangZHenText="乡";
                // The year is read from the first four characters of the end date only when they
                // are present, so an empty end date keeps the default text, as the day count below
                // also guards against empty dates.
                if (endDate.Length >= 4 && Convert.ToInt16(endDate.Substring(0,4))>=2018)
                {
                     // Only the year part is compared, so any end date in 2018 or later switches
                     // the text; "2017-12-31" keeps the default.
                     XiangZHenText = "镇";
                }
                drApprove["XiangZhen"] = XiangZHenText;

                // The stay counts both end days: 2020-03-01 to 2020-03-05 gives 4 + 1 = 5. If
                // either date is empty, Inh_Total_Days keeps its NewRow value.
                if (startDate.Length > 0 && endDate.Length > 0)
                {
                    DateTime dtStartDate = new DateTime(Convert.ToInt16(startDate.Substring(0, 4)), Convert.ToInt16(startDate.Substring(5, 2)), Convert.ToInt16(startDate.Substring(8, 2)));
                    DateTime dtEndDate = new DateTime(Convert.ToInt16(endDate.Substring(0, 4)), Convert.ToInt16(endDate.Substring(5, 2)), Convert.ToInt16(endDate.Substring(8, 2)));
                    TimeSpan days = dtEndDate - dtStartDate;
                    drApprove["Inh_Total_Days"] = days.Days + 1;
                }
                drApprove["Inh_Fee_Date"] = DataConvert.GetDisplayDatetimeEx(dr["Inh_Fee_Date"]);
                drApprove["Bill_Count"] = Convert.ToInt64(dr["Bill_Count"]);
                drApprove["Medi_Org"] = Convert.ToString(dr["Medi_Org"]);
                drApprove["Medi_Org_Name"] = Convert.ToString(dr["Medi_Org_Name"]);
                // These four columns are always stored as empty strings for inpatient rows.
                drApprove["Qiri_Start_Date"] = "";
                drApprove["Qiri_End_Date"] = "";
                drApprove["Qiri_Total_Days"] = "";
                drApprove["Lapse_To"] = "";

                string outHosp = Convert.ToString(dr["OUTHOSP_NAME"]);
                // An outside hospital name is wrapped in parentheses, e.g. "X" becomes "(X)"; an
                // empty name stays "".
                drApprove["OUTHOSP_NAME"] = string.IsNullOrEmpty(outHosp) ? "" : "(" + outHosp + ")";
                #region "合计"

                // Each detail line's Summary is added to one category chosen by its Item code and
                // also to the overall Summary, so Summary equals the sum of the categories. For
                // example, a 0100 line of 30 and a 0200 line of 20 give 30, 20 and a Summary of
                // 50. Codes not listed go to Other.
                DataSet dsDetailItem = exchangeFacade.GetDetailItem(sn);
                if (dsDetailItem != null && dsDetailItem.Tables.Count > 0 && dsDetailItem.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dsDetailItem.Tables[0].Rows.Count; i++)
                    {
                        string item = Convert.ToString(dsDetailItem.Tables[0].Rows[i]["Item"]);
                        switch (item)
                        {
                            case "0100":
                                drApprove["Western_Medicine"] = (Convert.ToDouble(drApprove["Western_Medicine"]) + Convert.ToDouble(dsDetailItem.Tables[0].Rows[i]["Summary"]));
                                break;
                            case "0200":
                            case "0300":
                                drApprove["Chinese_Traditional_Medicine"] = (Convert.ToDouble(drApprove["Chinese_Traditional_Medicine"]) + Convert.ToDouble(dsDetailItem.Tables[0].Rows[i]["Summary"]));
                                break;
                            case "0710":
                            case "0724":
                            case "0725":
                            case "0720":
                            case "0731":
                            case "0700":
                                drApprove["Examine"] = (Convert.ToDouble(drApprove["Examine"]) + Convert.ToDouble(dsDetailItem.Tables[0].Rows[i]["Summary"]));
                                break;
                            case "0816":
                            case "0815":
                            case "0900":
                            case "0800":
                            case "9991":
                            case "0930":
                            case "0820":
                            case "0600":
                                drApprove["Cure"] = (Convert.ToDouble(drApprove["Cure"]) + Convert.ToDouble(dsDetailItem.Tables[0].Rows[i]["Summary"]));
                                break;
                            case "1000":
                                drApprove["Assay"] = (Convert.ToDouble(drApprove["Assay"]) + Convert.ToDouble(dsDetailItem.Tables[0].Rows[i]["Summary"]));
                                break;
                            case "9990":
                                drApprove["Material"] = (Convert.ToDouble(drApprove["Material"]) + Convert.ToDouble(dsDetailItem.Tables[0].Rows[i]["Summary"]));
                                break;
                            default:
                                drApprove["Other"] = (Convert.ToDouble(drApprove["Other"]) + Convert.ToDouble(dsDetailItem.Tables[0].Rows[i]["Summary"]));
                                break;
                        }
                        drApprove["Summary"] = (Convert.ToDouble(drApprove["Summary"]) + Convert.ToDouble(dsDetailItem.Tables[0].Rows[i]["Summary"]));
                    }
                }
                #endregion
                // The contact name and phone from the transaction row replace the operator name
                // set earlier.
                drApprove["Link_Man"] = dr["LinkMan"];
                drApprove["Link_Tel"] = dr["LinkTel"];

                // The row is added only after all fields are filled, once per transaction.
                dtApprove.Rows.Add(drApprove);
                #endregion

                #endregion
            }
        }
        #endregion

        #region 拷贝数据
        /// <summary>
        /// Appends one row to the first table of dsDest for each source row, filling it column by
        /// column from the destination's schema.
        /// </summary>
        private void CopyData(DataSet dsDest, DataTable dtSource)
        {
            DataTable dtSourceTable = dsDest.Tables[0];
            for (int i = 0; i < dtSource.Rows.Count; i++)
            {
                DataRow drDest = dtSourceTable.NewRow();
                for (int j = 0; j < dtSourceTable.Columns.Count; j++)
                {
                    // Names are upper-cased before lookup. DataRow name lookup falls back to
                    // case-insensitive matching, so a source column such as "Sn" still matches
                    // "SN".
                    string columnName = dtSourceTable.Columns[j].ColumnName.ToUpper(System.Globalization.CultureInfo.CurrentCulture);
                    switch (columnName)
                    {
                        case "INH_TYPE":
                            // continue inside the switch moves on to the next column, leaving the
                            // skipped columns at their NewRow values.
                            continue;
                        case "INH_MODE":
                            continue;
                        case "START_DATE":
                            continue;
                        case "END_DATE":
                            continue;
                        case "FEE_DATE":
                            continue;
                        case "EXP_STATUS":
                            continue;
                        case "EXP_BATCH_NO":
                            continue;
                        case "EXP_DATE":
                            continue;
                        case "STATUS":
                            continue;
                        case "OPERATOR":
                            continue;
                        case "OPDATE":
                            continue;
                        case "DECLARE_CORP":
                            // These four destination columns take their values from differently
                            // named source columns.
                            drDest[columnName] = dtSource.Rows[i]["CorpSN"];
                            continue;
                        case "MEDICAL_TYPE":
                            drDest[columnName] = dtSource.Rows[i]["Medical_Type_Code"];
                            continue;
                        case "OTHER_CITIES_TYPE":
                            drDest[columnName] = dtSource.Rows[i]["Other_Cities_Type_Code"];
                            continue;
                        case "FEE_AMNT":
                            drDest[columnName] = dtSource.Rows[i]["Summary"];
                            continue;
                        default:
                            // Any other destination column needs a source column of the same name,
                            // or the indexer throws.
                            drDest[columnName] = dtSource.Rows[i][columnName];
                            break;
                    }
                }
                dtSourceTable.Rows.Add(drDest);
            }
        }
        #endregion
        #endregion

        #region 交易信息区域业务逻辑

        #region 当前页面全选..
        /// <summary>
        /// Writes the tick state to every data row; these ticks are what delete reads.
        /// </summary>
        private void selectedAllCorp(bool selectedFlag)
        {
            for (int i = this.grdExchangeInfo.Rows.Fixed; i < this.grdExchangeInfo.Rows.Count; i++)
            {
                grdExchangeInfo.Rows[i]["selected"] = selectedFlag;
            }
        }
        #endregion


        #endregion

        private void txtChuYuanRiQi_Leave(object sender, EventArgs e)
        {
            // The stay length is computed only when both date boxes hold text.
            if ((!string.IsNullOrEmpty(txtRuYuanRiQi.Text.Trim()))
                && (!string.IsNullOrEmpty(txtChuYuanRiQi.Text.Trim())))
            {
                // Dashes are removed so the date is read by position as yyyyMMdd: "2020-03-01"
                // becomes "20200301".
                string beginDate = txtRuYuanRiQi.Text.Replace("-", "");
                string endDate = txtChuYuanRiQi.Text.Replace("-", "");
                DateTime dtStartDate = new DateTime(Convert.ToInt16(beginDate.Substring(0, 4)), Convert.ToInt16(beginDate.Substring(4, 2)), Convert.ToInt16(beginDate.Substring(6, 2)));
                DateTime dtEndDate = new DateTime(Convert.ToInt16(endDate.Substring(0, 4)), Convert.ToInt16(endDate.Substring(4, 2)), Convert.ToInt16(endDate.Substring(6, 2)));
                // The count is inclusive: 03-01 to 03-05 gives 4 + 1 = 5.
                TimeSpan days = dtEndDate - dtStartDate;
                // The day-count box is made writable only for this assignment and locked again, so
                // the user cannot type into it.
                this.txtZhuYuanTianShu.ReadOnly = false;
                this.txtZhuYuanTianShu.Text = Convert.ToString(days.Days + 1);
                this.txtZhuYuanTianShu.ReadOnly = true;
            }
        }

        private void InhExchangeInfoInputForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts as Tab across the form; inside grpInput, Up moves to the previous field
            // (Shift+Tab) and Down to the next.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            if (this.grpInput.ContainsFocus)
            {
                if (e.KeyCode == Keys.Up)
                {
                    SendKeys.Send("+{TAB}");
                }
                if (e.KeyCode == Keys.Down)
                {
                    SendKeys.Send("{TAB}");
                }
            }
        }

        private void cboLocalOrOtherCities_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null selection leaves the other-cities type as it is.
            if (this.cboLocalOrOtherCities.SelectedValue != null)
            {
                // Locality "1" clears and disables the type; any other value enables it without
                // choosing a value, unlike ChangeInputStatus, which defaults it to "1".
                if (this.cboLocalOrOtherCities.SelectedValue.ToString() == "1")
                {
                    this.cboOtherCitiesType.SelectedIndex = -1;
                    this.cboOtherCitiesType.Enabled = false;
                }
                else
                {
                    this.cboOtherCitiesType.Enabled = true;
                }
            }
        }

        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            // Gives the hospital combo type-ahead filtering over its DataView.
            C1Combo combo = sender as C1Combo;
            if (combo != null)
            {
                // Escape only closes the dropdown; no filtering follows.
                if (e.KeyCode == Keys.Escape)
                {
                    combo.CloseCombo();
                    return;
                }
                DataView dataView = combo.DataSource as DataView;

                if (dataView != null)
                {
                    //向上和向下键的时候，不会改变过滤条件
                    if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)
                    {
                        // The trimmed text is kept in Tag and written back after the filter
                        // changes, with the caret at the end, so typing continues from there.
                        combo.Tag = combo.Text.Trim();

                        if (combo.Tag != null && !string.IsNullOrEmpty(combo.Tag.ToString()))
                        {
                            // The filter is built by DealWhenC1ComboChangeEx from the typed text
                            // over the code, name, short name, input-method and address columns;
                            // empty text removes the filter.
                            dataView.RowFilter = ControlCommon.DealWhenC1ComboChangeEx(combo.Tag.ToString()
                                , "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD, ADDR");
                        }
                        else
                        {
                            dataView.RowFilter = string.Empty;
                        }
                        combo.Text = combo.Tag.ToString();
                        combo.Select(combo.Text.Length, 0);
                    }

                    // Exactly one match is selected automatically using the value-member column's
                    // current text; several matches open the dropdown, and none leaves the combo
                    // as it is.
                    if (dataView.Count == 1)
                    {
                        combo.SelectedValue = combo.Columns[combo.ValueMember].Text;
                    }
                    else if (dataView.Count > 1)
                    {
                        combo.OpenCombo();
                    }
                }
            }
        }

        private void cboMEDPSNTYPE_TextChanged(object sender, EventArgs e)
        {

        }
        private void InhExchangeInfoInputForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Shift with the = key, or the keypad plus, jumps straight to the total field txtHeJi.
            if ((e.Shift == true && e.KeyCode == Keys.Oemplus) || e.KeyCode == Keys.Add)
            {
                this.txtHeJi.Focus();
            }
        }

        private void txtRuYuanRiQi_Leave(object sender, EventArgs e)
        {
            // Same inclusive count as txtChuYuanRiQi_Leave, but both boxes are parsed with
            // Convert.ToDateTime under the current culture.
            if ((!string.IsNullOrEmpty(txtRuYuanRiQi.Text.Trim()))
                && (!string.IsNullOrEmpty(txtChuYuanRiQi.Text.Trim())))
            {
                // dtStartDate holds the discharge date and dtEndDate the admission date, so the
                // difference is discharge minus admission.
                DateTime dtStartDate = Convert.ToDateTime(txtChuYuanRiQi.Text);
                DateTime dtEndDate = Convert.ToDateTime(txtRuYuanRiQi.Text);
                TimeSpan days = dtStartDate - dtEndDate;
                this.txtZhuYuanTianShu.ReadOnly = false;
                this.txtZhuYuanTianShu.Text = Convert.ToString(days.Days + 1);
                this.txtZhuYuanTianShu.ReadOnly = true;
            }
        }

        private void cboHospital_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only the InHosp_Plan type with a hospital chosen derives the locality from the
            // hospital.
            if (this._medicaltype.Equals(Convert.ToInt32(HandCraftTypeEnum.InHosp_Plan).ToString())&&this.cboHospital.SelectedValue!=null)
            {
                cboLocalOrOtherCities.Enabled = true;
                // The code is looked up in the whole table behind dvOutHospital, ignoring that
                // view's row filter. A match sets locality "2" and lets the outside-hospital name
                // follow the hospital combo's enabled state.
                DataRow[] dr = dvOutHospital.Table.Select("MI_CODE='" + this.cboHospital.SelectedValue.ToString() + "'");
                if (dr.Length>0)
                {
                    this.cboLocalOrOtherCities.SelectedValue="2";
                    txtOutHospName.Enabled = this.cboHospital.Enabled;
                }
                else
                {
                    // No match means locality "1", and the outside-hospital name is cleared and
                    // locked.
                    this.cboLocalOrOtherCities.SelectedValue = "1";
                    this.txtOutHospName.Text = string.Empty;
                    txtOutHospName.Enabled = false;
                }
                // The derived locality is then locked so the user cannot change it for this type.
                cboLocalOrOtherCities.Enabled = false;
            }
            else 
            {
                // For other types, or with no hospital chosen, the locality stays user-selectable.
                cboLocalOrOtherCities.Enabled = true;
            }
            
            
        }
	}
}
