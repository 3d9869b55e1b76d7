/*
 * Looks up an insured person by an 18-digit citizen ID card, lists that person's manually entered
 * fee records for one medical type in a grid, and lets the operator add, edit, delete and print
 * approval tables for those records. cmdQuery_Click validates the ID, loads the person, and fills
 * sCorpSN, sPsnSN and rsMyHospital. It then calls QueryAndDisplayExchangeInfo, which fills the
 * grid and calls grdExchangeInfo_SelChange to load the selected record's bill fields and fee items
 * into the right-hand controls. New and Edit are toggles driven by each button's Tag ("0" while
 * active); cmdSave_Click checks the inputs and requires the item amounts to add up exactly to the
 * total, sends one detail per positive item keyed by the control's Tag, and then re-queries.
 * MedicalType must be set before the form loads, because Load filters the medical-type dictionary
 * by it and every query, save and approval call passes it on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using C1.Win.C1Report;

using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.Facade;

using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.SGBX {
    /// <summary>
    /// 门诊诊断（门诊特殊病七日留观）交易信息录入
    /// </summary>
    public partial class DiagExchangeInfoInputForm : Form {
        /// <summary>
        /// Every data call on this form goes through this facade: dictionaries, hospital lists,
        /// person lookup, exchange records and their details, save, delete, the duplicate
        /// bill-number check and approval tables.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();

        /// <summary>
        /// Only CalcSumOfItems writes this value, as the sum of the nineteen item fields.
        /// cmdSave_Click compares it with txtSummary before it saves anything.
        /// </summary>
        private decimal summary = 0;

        //报销单位SN
        private string sCorpSN = "";
        //个人SN
        private string sPsnSN = "";

        //交易SN
        private string sExchangeSN = "";
        //审批表号
        private string sApproveTableNo = "";
        //回盘批次号
        private string sExpBatchNo = "";

        //本单位编号
        private string sBelongCorpSSN = "";
        //本单位名称
        private string sBelongCorpName = "";
        //先前选择的本埠医院
        private string sPrevHospital = "";

        //编辑时的原数据
        private string sOldHospital = "";
        private string sOldOccurDate = "";
        private string sOldDanJuHao = "";
        private string sOldMenZhenHao = "";
        private string sOldAreaFlag = "";
        private string sOldOtherCityType = "";
        /// <summary>
        /// rsAllHospital is loaded once in Load. rsMyHospital is rebuilt on each successful person
        /// query from that person's hosp_1..hosp_5 codes. chkShowAllHosp_CheckedChanged binds
        /// cboHospital to one or the other.
        /// </summary>
        private DataSet rsAllHospital = null;
        private DataSet rsMyHospital = null;

        /// <summary>
        /// cmdNew_Click and cmdEdit_Click flip opStatus between opNone and their own value, and
        /// cmdSave_Click resets it to opNone after a successful save.
        /// </summary>
        private enum enumOpStatus {
            opNone = 0,
            opAddNew = 1,
            opEdit = 2,
            opDelete = 3
        }
        private enumOpStatus opStatus = enumOpStatus.opNone;

        //各明细金额
        private string[] sItemSum = new string[20];
               
        //等待窗口
        private WaitWindowClass waitWindow = new WaitWindowClass();

        /// <summary>就诊类别</summary>
        public string MedicalType {
            get { return medicalType; }
            // The value is compared with the decimal string of each HandCraftTypeEnum member's
            // integer. It sets the window caption and decides whether the treatment-input button
            // panel is visible. Any other value throws ArgumentOutOfRangeException, and a null
            // value fails at the first Equals call.
            set {
                medicalType = value;
                if (medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.门诊诊断).ToString())) {
                    this.Text = "普通门诊费用录入";
                    panelBtnInputTreat.Visible = true;
                } else if (medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.门诊特殊病).ToString())) {
                    this.Text = "门诊特殊病费用录入";
                    panelBtnInputTreat.Visible = true;
                } else if (medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.七日留观).ToString())) {
                    this.Text = "七日留观费用录入";
                    panelBtnInputTreat.Visible = false;
                } else {
                    throw new ArgumentOutOfRangeException("参数值MedicalType超出范围");
                }
            }
        }
        private string medicalType; 

        #region 方法

        /// <summary>
        /// Moves every Button that is a direct child of the panel sideways by p pixels (negative
        /// values move left). Other child controls keep their position.
        /// </summary>
        private void ChangeButtonsLocation(Panel panelButtons, int p) {
            foreach (Control c in panelButtons.Controls) {
                if (c is Button) {
                    c.Left = c.Left + p;
                }
            }
        }

        #endregion 方法

        #region 构造方法
        /// <summary>
        /// 人工　交易信息录入
        /// </summary>
        public DiagExchangeInfoInputForm() {
            InitializeComponent();
        }
        #endregion

        #region 属性

        /// <summary>人员查询条件</summary>
        public string PersonCardId {
            // Lets another form push an ID card into this one. A non-blank value runs the full
            // query at once, including its ID validation and message boxes, with a null sender and
            // null event arguments.
            set {
                this.txtIDCard.Text = value;
                if (!string.IsNullOrEmpty(this.txtIDCard.Text.Trim())) this.cmdQuery_Click(null, null);
            }
        }

        #endregion

        #region InitForm
        /// <summary>
        /// 初始化Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagExchangeInfoInputForm_Load(object sender, EventArgs e) {
            string errMsg = "";
            DataSet rsDict = null;

            // Limits the calendar to today so the drop-down cannot pick a future date. A future
            // date typed as text is still caught separately in cmdSave_Click.
            this.txtOccurDate.Calendar.MaxDate = this.txtOccurDate.Calendar.TodayDate;

            // Starts from an empty grid with no add or edit in progress, so SelChange has no rows
            // to load yet.
            opStatus = enumOpStatus.opNone;
            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
            this.grdExchangeInfo.AutoSizeCols();

            //获取字典表
            string sDictType = "D_Medical_Type,D_LOCAL_OR_OTHER_CITIES,D_Other_Cities_Type";
            // One call returns all three dictionary tables. The code below looks them up by these
            // same names, so renaming a table here would break the bindings.
            rsDict = exchangeFacade.GetDictionaryExtension(sDictType);

            if (!string.IsNullOrEmpty(errMsg)) {
                MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //获取本市定点医院表
            rsAllHospital = exchangeFacade.GetAppointedHospitals(BusinessLogic.ItemStatus.启用.ToString());

            //绑定字典表到相应的Combo
            DataView dv = new DataView();
            // The view is filtered to the single row whose code equals medicalType, and the combo
            // is then set to that value. The combo is disabled in the designer, so it only
            // displays the form's fixed medical type.
            dv.Table = rsDict.Tables["D_Medical_Type"];
            this.cboMedicalType.DataSource = dv;
            this.cboMedicalType.ValueMember = "Code";
            this.cboMedicalType.DisplayMember = "Name";
            dv.RowFilter = "code='" + medicalType + "'";
            this.cboMedicalType.SelectedValue = medicalType;
            // Hides the first display column of the drop-down. The same is done for the two area
            // combos below.
            this.cboMedicalType.Splits[0].DisplayColumns[0].Visible = false;

            //本埠／外埠标识下拉框
            this.cboLocalOrOtherCities.DataSource = rsDict.Tables["D_LOCAL_OR_OTHER_CITIES"];
            this.cboLocalOrOtherCities.ValueMember = "Code";
            this.cboLocalOrOtherCities.DisplayMember = "Name";
            this.cboLocalOrOtherCities.Splits[0].DisplayColumns[0].Visible = false;

            //外埠类别下拉框
            this.cboOtherCitiesType.DataSource = rsDict.Tables["D_Other_Cities_Type"];
            this.cboOtherCitiesType.ValueMember = "Code";
            this.cboOtherCitiesType.DisplayMember = "Name";
            this.cboOtherCitiesType.Splits[0].DisplayColumns[0].Visible = false;

            //绑定计划内医院表
            ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], this.cboHospital, "Name", "MI_CODE");

            //初始设置控件的可用状态
            enableDanju(false);
            // Bill and fee controls stay read-only until New, Edit or a grid selection enables
            // them.
            ChangeInputStatus(false);

            //设置Grid显示记录数文字内容
            SetGrdRecordNumText();

            ControlCommon.SelectAllText(this.txtIDCard);
        }
        #endregion

        #region 对各按钮和控件的响应事件
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdNew_Click(object sender, EventArgs e) {
            // This toggle mirrors the Tag check below. The first press enters add mode and the
            // second press (Cancel) leaves it.
            if (opStatus == enumOpStatus.opNone) {
                opStatus = enumOpStatus.opAddNew;
            } else {
                opStatus = enumOpStatus.opNone;
            }

            // The designer sets Tag to "1". "0" means add mode is active, and any other value,
            // including the integer 1 that cmdSave_Click stores, starts a new record.
            string sNewState = System.Convert.ToString(cmdNew.Tag);
            if (!sNewState.Equals("0")) {
                cmdNew.Tag = "0";
                cmdNew.Text = "取消[&C]";
                this.grdExchangeInfo.Enabled = false;

                // Rebinds cboHospital for the checkbox's current state, so sPrevHospital can be
                // taken from whatever is selected. sPrevHospital is captured only once and then
                // reused by later adds, so each new record starts with the last hospital chosen.
                chkShowAllHosp_CheckedChanged(null, null);
                if (sPrevHospital.Length == 0) {
                    if (cboHospital.SelectedIndex > -1) {
                        sPrevHospital = cboHospital.SelectedValue.ToString();
                    }
                }
                // If the box was checked, unchecking it raises CheckedChanged again, which rebinds
                // the combo to the person's own hospitals (rsMyHospital).
                chkShowAllHosp.Checked = false;

                //设置侧边可用状态
                enableDanju(true);

                // ClearExchangeInfoData resets the area flag to "1". ChangeInputStatus(true) then
                // enables the inputs and, because the flag is "1", clears and disables the
                // other-city type.
                ClearExchangeInfoData();
                ChangeInputStatus(true);
                // Restoring the previous hospital only selects something if that code is in the
                // list bound at this point, which is rsMyHospital after the uncheck above.
                if (sPrevHospital.Length > 0) {
                    this.cboHospital.SelectedValue = sPrevHospital;
                }

                // Only Save stays usable while a new record is entered. The New button itself, now
                // captioned Cancel, stays enabled.
                cmdClear.Enabled = false;
                cmdQuery.Enabled = false;
                cmdDelete.Enabled = false;
                cmdEdit.Enabled = false;
                btnSave.Enabled = true;
                cmdGenApproveTab.Enabled = false;

                //当前交易对应的相关信息
                sExchangeSN = "";
                // An empty sExchangeSN is what cmdSave_Click sends as the record SN. It is also
                // the SN passed with the bill number to the duplicate check.
                sApproveTableNo = "";
                sExpBatchNo = "";
                //新增默认值
                this.txtBillCount.Text = "1";
                // Defaulting the area flag raises cboLocalOrOtherCities_SelectedValueChanged,
                // which leaves the other-city type cleared and disabled.
                cboLocalOrOtherCities.SelectedValue = "1";
                cboHospital.Focus();
            } else {
                // The cancel path restores the caption and Tag and empties the inputs. It uses the
                // same enable, clear, disable sequence as cmdClear_Click and
                // QueryAndDisplayExchangeInfo.
                cmdNew.Tag = "1";
                cmdNew.Text = "新增[&N]";
                this.grdExchangeInfo.Enabled = true;
                chkShowAllHosp.Checked = true;

                //设置侧边可用状态
                enableDanju(true);

                ClearExchangeInfoData();
                ChangeInputStatus(false);
                enableDanju(false);

                cmdClear.Enabled = true;
                cmdQuery.Enabled = true;
                cmdDelete.Enabled = true;
                cmdEdit.Enabled = true;
                btnSave.Enabled = false;
                cmdGenApproveTab.Enabled = true;
                // Reselecting the first data row lets grdExchangeInfo_SelChange load that record
                // into the controls again.
                if (grdExchangeInfo.Rows.Count > grdExchangeInfo.Rows.Fixed) {
                    grdExchangeInfo.Select(grdExchangeInfo.Rows.Fixed, grdExchangeInfo.Cols.Fixed);
                }
            }
        }
        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdClear_Click(object sender, EventArgs e) {

            // Unbinding leaves the hospital list empty until chkShowAllHosp_CheckedChanged binds
            // it again, for example on the next New.
            cboHospital.DataSource = null;

            // Clearing the person keys makes cmdSave_Click refuse to save, because sPsnSN is
            // empty, until a new query succeeds.
            sCorpSN = "";
            sPsnSN = "";
            sBelongCorpSSN = "";
            sBelongCorpName = "";
            sExchangeSN = "";
            sApproveTableNo = "";
            sExpBatchNo = "";
            this.txtIDCard.Text = "";
            this.txtName.Text = "";
            this.txtSex.Text = "";
            this.txtSSN.Text = "";
            this.txtCorpName.Text = "";
            this.txtMedPsnType.Text = "";

            // Only Clear, Query and the two input buttons stay usable until a person is found
            // again.
            this.cmdNew.Enabled = false;
            this.cmdDelete.Enabled = false;
            this.cmdEdit.Enabled = false;
            this.btnSave.Enabled = false;
            this.cmdGenApproveTab.Enabled = false;

            //清除交易列表
            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
            //清除单据信息控件
            enableDanju(true);
            ClearExchangeInfoData();
            ChangeInputStatus(false);
            enableDanju(false);

            //设置Grid显示记录数文字内容
            SetGrdRecordNumText();
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdDelete_Click(object sender, EventArgs e) {
            // Rows.Count equals Rows.Fixed when the grid holds only its fixed rows and no data.
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed) {
                MessageBox.Show(this, "没有要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            // Collects the SN of every row ticked in SelectedColumn, which is the same list
            // SetGrdRecordNumText counts. The highlighted row alone does not count, so a
            // highlighted but unticked row gives the "select data" message.
            List<string> exchangeSNList = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo);
            if (exchangeSNList.Count == 0) {
                MessageBox.Show(this, "请选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                grdExchangeInfo.Focus();
                return;
            }

            // Answering No leaves focus on the grid and deletes nothing.
            if (MessageBox.Show(this, "请确认是否要删除选中的交易信息！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                grdExchangeInfo.Focus();
                return;
            }

            string errMsg = "";

            exchangeFacade.DeleteExchangeInfo(exchangeSNList);
            //删除完毕
            if (string.IsNullOrEmpty(errMsg)) {
                MessageBox.Show(this, "数据已删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //删除成功后,清空与交易相关的一些变量
            sExchangeSN = "";
            // After a delete the record keys are cleared and the list is fetched again. That
            // refreshes the grid, the bill and fee totals, and the record-count text.
            sApproveTableNo = "";
            sExpBatchNo = "";
            //重新查询交易信息
            QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);
        }
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdEdit_Click(object sender, EventArgs e) {
            // The same toggle pattern as cmdNew_Click. It is reset to opNone below if no record is
            // loaded.
            if (opStatus == enumOpStatus.opNone) {
                opStatus = enumOpStatus.opEdit;
            } else {
                opStatus = enumOpStatus.opNone;
            }

            string sEditState = System.Convert.ToString(cmdEdit.Tag);
            if (!sEditState.Equals("0")) {
                // sExchangeSN is set only by grdExchangeInfo_SelChange. It stays empty when the
                // grid has no data rows or after Clear.
                if (sExchangeSN.Length == 0) {
                    MessageBox.Show(this, "请选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    grdExchangeInfo.Focus();
                    opStatus = enumOpStatus.opNone;
                    return;
                }
                cmdEdit.Tag = "0";
                cmdEdit.Text = "取消[&C]";
                this.grdExchangeInfo.Enabled = false;

                //设置侧边可用状态
                enableDanju(true);

                // Takes a snapshot of the loaded record so Cancel can put it back. "-1" is stored
                // when no hospital is selected, and Cancel writes that value back to
                // SelectedValue.
                if (cboHospital.SelectedIndex >= 0) {
                    sOldHospital = this.cboHospital.SelectedValue.ToString();
                } else {
                    sOldHospital = "-1";
                }
                sOldOccurDate = this.txtOccurDate.Text.Trim();
                sOldDanJuHao = this.txtDanJuHao.Text.Trim();
                sOldMenZhenHao = this.txtMenZhenHao.Text.Trim();
                if (this.cboLocalOrOtherCities.SelectedIndex > -1) {
                    sOldAreaFlag = this.cboLocalOrOtherCities.SelectedValue.ToString();
                } else {
                    sOldAreaFlag = "";
                }
                if (this.cboOtherCitiesType.SelectedIndex > -1) {
                    sOldOtherCityType = this.cboOtherCitiesType.SelectedValue.ToString();
                } else {
                    sOldOtherCityType = "";
                }

                // Maps each numeric edit to a slot in sItemSum by its name: txtSummary goes to 0,
                // txtItemSum to 1, and txtItemSumN to N. For example, "txtItemSum13" minus its
                // ten-character prefix gives 13, and the 20-slot array covers 0 to 19. A renamed
                // control with a non-numeric suffix would make Convert.ToInt16 throw. A null value
                // is stored as "0".
                foreach (Control cItem in grpInput.Controls) {
                    if ((cItem is C1NumericEdit)) {
                        C1NumericEdit c1Item = (C1NumericEdit)cItem;
                        int index = 0;
                        if (c1Item.Name.Equals("txtSummary")) {
                            index = 0;
                        } else if (c1Item.Name.Equals("txtItemSum")) {
                            index = 1;
                        } else {
                            index = Convert.ToInt16(c1Item.Name.Substring("txtItemSum".Length));
                        }
                        if (c1Item.ValueIsDbNull) {
                            sItemSum[index] = "0";
                        } else {
                            sItemSum[index] = Convert.ToString(c1Item.Value);
                        }
                    }
                }
                // enableDanju(true) above enabled the bill fields. This call adds the fee edits
                // and chkShowAllHosp.
                ChangeInputStatus(true);
                cmdClear.Enabled = false;
                cmdQuery.Enabled = false;
                cmdDelete.Enabled = false;
                cmdNew.Enabled = false;
                btnSave.Enabled = true;
                cmdGenApproveTab.Enabled = false;

                txtItemSum.Focus();
                // enableDanju(true) enabled cboOtherCitiesType without any condition. Calling the
                // handler directly applies the area-flag rule again, so the type is disabled and
                // cleared unless the flag is "2".
                cboLocalOrOtherCities_SelectedValueChanged(null, null);
            } else {
                // The cancel path puts back every bill field and fee amount saved when editing
                // began, then returns the form to browse mode.
                cmdEdit.Tag = "1";
                cmdEdit.Text = "编辑[&E]";
                this.grdExchangeInfo.Enabled = true;

                cboHospital.SelectedValue = sOldHospital;
                this.txtOccurDate.Value = sOldOccurDate;
                this.txtDanJuHao.Value = sOldDanJuHao;
                this.txtMenZhenHao.Value = sOldMenZhenHao;
                this.cboLocalOrOtherCities.SelectedValue = sOldAreaFlag;
                this.cboOtherCitiesType.SelectedValue = sOldOtherCityType;

                foreach (Control cItem in grpInput.Controls) {
                    if ((cItem is C1NumericEdit)) {
                        C1NumericEdit c1Item = (C1NumericEdit)cItem;
                        int index = 0;
                        if (c1Item.Name.Equals("txtSummary")) {
                            index = 0;
                        } else if (c1Item.Name.Equals("txtItemSum")) {
                            index = 1;
                        } else {
                            index = Convert.ToInt16(c1Item.Name.Substring("txtItemSum".Length));
                        }
                        c1Item.Value = sItemSum[index];
                    }
                }
                // Writes each slot back as a decimal. Convert.ToDecimal parses the strings that
                // Convert.ToString produced from the original values, using the current culture in
                // both directions.
                foreach (Control cItem in grpInput.Controls) {
                    if ((cItem is C1NumericEdit)) {
                        C1NumericEdit c1Item = (C1NumericEdit)cItem;
                        int index = 0;
                        if (c1Item.Name.Equals("txtSummary")) {
                            index = 0;
                        } else if (c1Item.Name.Equals("txtItemSum")) {
                            index = 1;
                        } else {
                            index = Convert.ToInt16(c1Item.Name.Substring("txtItemSum".Length));
                        }
                        c1Item.Value = Convert.ToDecimal(sItemSum[index]);
                    }
                }

                // Back in browse mode, the inputs are locked and the list-level buttons are
                // enabled again.
                enableDanju(false);
                ChangeInputStatus(false);
                cmdClear.Enabled = true;
                cmdQuery.Enabled = true;
                cmdDelete.Enabled = true;
                cmdNew.Enabled = true;
                btnSave.Enabled = false;
                cmdGenApproveTab.Enabled = true;
            }
        }
        /// <summary>
        /// 在左侧交易信息列表中选择不同行时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdExchangeInfo_SelChange(object sender, EventArgs e) {
            // Does nothing when the grid has no data rows, for example when
            // QueryAndDisplayExchangeInfo finds nothing.
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed) {
                return;
            }
            // RowSel is the row at the end of the current selection. Row 0 is a fixed row and
            // holds no record.
            int index = grdExchangeInfo.RowSel;

            if (index == 0) {
                return;
            }
            // The controls are enabled only while the values are loaded and are locked again at
            // the end, so selecting a row shows the record read-only.
            enableDanju(true);
            ChangeInputStatus(true);

            // The code first tries the person's own hospitals. If the record's Medi_Org is not
            // among them, SelectedIndex stays -1, checking the box rebinds the full list, and the
            // code is assigned again. For example, a record from a hospital outside hosp_1..hosp_5
            // switches the combo to show all hospitals.
            chkShowAllHosp.Checked = false;
            // Called directly because setting Checked to false raises CheckedChanged only if the
            // box was checked before.
            chkShowAllHosp_CheckedChanged(null, null);
            // These column keys must match the columns that ControlCommon.FillGrid copied from the
            // query result.
            sExchangeSN = Convert.ToString(grdExchangeInfo[index, "SN"]);
            sApproveTableNo = Convert.ToString(grdExchangeInfo[index, "Approve_Tab_No"]);
            sExpBatchNo = Convert.ToString(grdExchangeInfo[index, "Exp_Batch_No"]);
            cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[index, "Medi_Org"]);
            if (!(cboHospital.SelectedIndex > -1)) {
                chkShowAllHosp.Checked = true;
                cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[index, "Medi_Org"]);
            }
            // Start_Date holds the display string written by QueryAndDisplayExchangeInfo, not the
            // raw stored value.
            this.txtOccurDate.Value = Convert.ToString(grdExchangeInfo[index, "Start_Date"]);
            this.cboLocalOrOtherCities.SelectedValue = Convert.ToString(grdExchangeInfo[index, "Area_Flag_Code"]);
            this.cboOtherCitiesType.SelectedValue = Convert.ToString(grdExchangeInfo[index, "Other_City_Type_Code"]);
            this.txtMenZhenHao.Value = Convert.ToString(grdExchangeInfo[index, "Diag_Inh_No"]);
            this.txtDanJuHao.Value = Convert.ToString(grdExchangeInfo[index, "Charge_No"]);
            // Convert.ToInt16 limits the value to 32767. The designer limits txtBillCount to three
            // digits of int data.
            this.txtBillCount.Value = Convert.ToInt16(grdExchangeInfo[index, "Bill_Count"]);

            // Every numeric edit, including txtSummary, is set to zero first, so items without a
            // detail row show 0.
            foreach (Control cItem in grpInput.Controls) {
                if ((cItem is C1NumericEdit)) {
                    C1NumericEdit c1Item = (C1NumericEdit)cItem;
                    c1Item.Value = 0;
                }
            }
            //合计没在项目中
            this.txtSummary.Value = Convert.ToDecimal(grdExchangeInfo[index, "Fee_Amnt"]);

            //窗体交易数据
            DataSet ds = exchangeFacade.GetExchangeDetailInfo(sExchangeSN);
            // Each detail row is matched to the edit whose Tag equals its Item code; for example,
            // Item "0300" fills txtItemSum3. txtSummary, whose Tag is null, is skipped, and a
            // detail row whose code matches no Tag is ignored.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                DataRowCollection drc = ds.Tables[0].Rows;
                foreach (DataRow s in drc) {
                    string drItem = Convert.ToString(s["Item"]);
                    foreach (Control cItem in grpInput.Controls) {
                        if ((cItem is C1NumericEdit)) {
                            C1NumericEdit c1Item = (C1NumericEdit)cItem;
                            if (c1Item.Name.Equals("txtSummary"))
                                continue;
                            string item = Convert.ToString(c1Item.Tag);
                            if (drItem.Equals(item)) {
                                c1Item.Value = Convert.ToDecimal(s["SUM"]);
                                break;
                            }
                        }
                    }
                }
            }

            // Loading ends read-only. Edit has to be pressed before any value can change.
            enableDanju(false);
            ChangeInputStatus(false);
        }

        /// <summary>
        /// 保存交易信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSave_Click(object sender, EventArgs e) {
            // The checks run in this order, and each failure shows a message, focuses or selects
            // the field at fault, and returns before anything is saved.
            if (sPsnSN.Length == 0) {
                MessageBox.Show(this, "请选择人员", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }

            if (cboHospital.SelectedIndex < 0) {
                MessageBox.Show(this, "请选择定点医疗机构！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboHospital.Focus();
                return;
            }

            if (this.txtOccurDate.ValueIsDbNull) {
                MessageBox.Show(this, "请录入费用发生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtOccurDate);
                return;
            }

            // Plain string comparison is valid here because both strings are zero-padded
            // yyyy-MM-dd, the custom format of txtOccurDate, so text order matches date order.
            string curDateTime = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            if (string.Compare(this.txtOccurDate.Text.Trim(), curDateTime) > 0) {
                MessageBox.Show(this, "费用发生日期不能大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtOccurDate);
                return;
            }

            if (this.cboLocalOrOtherCities.SelectedIndex < 0) {
                MessageBox.Show(this, "请选择本外埠标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboLocalOrOtherCities.Focus();
                return;
            }

            // The other-city type is required only when the area flag is "2".
            if (this.cboLocalOrOtherCities.SelectedValue.ToString().Equals("2") && this.cboOtherCitiesType.SelectedIndex < 0) {
                MessageBox.Show(this, "请选择外埠类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboOtherCitiesType.Focus();
                return;
            }

            // Catches both a DB-null value and empty text. A zero or negative count is rejected by
            // the next check.
            if (this.txtBillCount.ValueIsDbNull || string.IsNullOrEmpty(txtBillCount.Text)) {
                MessageBox.Show(this, "请录入单据张数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtBillCount);
                return;
            }

            if (System.Convert.ToInt32(this.txtBillCount.Value) <= 0) {
                MessageBox.Show(this, "单据张数必须大于零", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtBillCount);
                return;
            }

            //判断单据号是否存在
            if (!string.IsNullOrEmpty(this.txtDanJuHao.Text.Trim())) {
                // The current record's SN is passed along with the bill number, so editing a
                // record does not clash with its own bill number. During New the SN is empty. A
                // blank bill number skips this check.
                if (exchangeFacade.IsDanJuHaoExists(this.txtDanJuHao.Text.Trim(), sExchangeSN)) {
                    MessageBox.Show(this, "该单据号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtDanJuHao);
                    return;
                }
            }

            // The total must be present and positive before the items are compared with it.
            if (this.txtSummary.ValueIsDbNull || Convert.ToDecimal(this.txtSummary.Value) <= 0) {
                MessageBox.Show(this, "费用总金额必须大于零，请录入费用金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtSummary);
                return;
            }
            // Recalculates the item sum and requires exact decimal equality with the total. Items
            // 100.00 and 20.50 pass against a total of 120.50, and 120.5 also equals 120.50 as a
            // decimal. A total of 120.51 fails.
            CalcSumOfItems();
            bool summaryEqual = summary.Equals(Convert.ToDecimal(this.txtSummary.Value));
            if (!summaryEqual) {
                MessageBox.Show(this, "费用明细金额之和与合计值不等，请检查录入值是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtSummary);
                return;
            }
            // There is no catch block, so an exception from the facade leaves this handler. The
            // finally block still hides the wait window and resets the cursor.
            try {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");

                ExchangeInfo exchangeInfo = new ExchangeInfo();
                // An empty SN is sent for a new record and the loaded record's SN for an edit.
                exchangeInfo.SN = sExchangeSN;
                exchangeInfo.DeclareCorp = sCorpSN;
                exchangeInfo.PsnSN = sPsnSN;
                exchangeInfo.MedicalType = medicalType;
                exchangeInfo.AreaFlag = this.cboLocalOrOtherCities.SelectedValue.ToString();
                // When nothing is selected, an empty other-city type is sent, which is the case
                // whenever the area flag disabled and cleared that combo.
                if (!(cboOtherCitiesType.SelectedIndex < 0)) {
                    exchangeInfo.OtherCityType = this.cboOtherCitiesType.SelectedValue.ToString();
                } else {
                    exchangeInfo.OtherCityType = "";
                }
                exchangeInfo.MediOrg = this.cboHospital.SelectedValue.ToString();
                exchangeInfo.DiagInhNo = this.txtMenZhenHao.Text.Trim();
                exchangeInfo.ChargNo = this.txtDanJuHao.Text.Trim();
                exchangeInfo.InhType = "";
                exchangeInfo.InhMode = "";
                // Start, end and fee dates are all set from the single occurrence date, each
                // converted by DataConvert.ToDigitalDate.
                exchangeInfo.StartDate = DataConvert.ToDigitalDate(this.txtOccurDate.Text.Trim()).ToString();
                exchangeInfo.EndDate = DataConvert.ToDigitalDate(this.txtOccurDate.Text.Trim()).ToString();
                exchangeInfo.FeeDate = DataConvert.ToDigitalDate(this.txtOccurDate.Text.Trim()).ToString();   //费用年月为发生日期年月
                exchangeInfo.BillCount = System.Convert.ToString(this.txtBillCount.Value);
                // The amount is the formatted text of txtSummary, whose "######0.00" format gives
                // two decimals, such as "120.50".
                exchangeInfo.FeeAmnt = this.txtSummary.Text.Trim();
                exchangeInfo.Operator = OperatorInfo.OperatorId;
                exchangeInfo.DataSource = Convert.ToInt32(HandCraftDataSource.目录内).ToString();

                //交易信息
                ExchangeDetailInfo exchangeDetailInfo = new ExchangeDetailInfo();
                // Adds one detail per item edit whose value is greater than zero, with the
                // control's Tag as the item code and its value as the amount. A new
                // ExchangeDetailInfo is created after each add, so each list entry is a separate
                // object. Zero and null items are not sent, and grdExchangeInfo_SelChange shows
                // them as 0 when the record is loaded again.
                foreach (Control cItem in grpInput.Controls) {
                    if ((cItem is C1NumericEdit)) {
                        C1NumericEdit c1Item = (C1NumericEdit)cItem;
                        if (c1Item.Name.Equals("txtSummary"))
                            continue;
                        if (!c1Item.ValueIsDbNull && Convert.ToDecimal(c1Item.Value) > 0) {
                            exchangeDetailInfo.SN = sExchangeSN;
                            exchangeDetailInfo.Item = Convert.ToString(c1Item.Tag);
                            exchangeDetailInfo.Amnt = Convert.ToString(c1Item.Value);
                            exchangeInfo.ExchangeDetailInfoList.Add(exchangeDetailInfo);
                            exchangeDetailInfo = new ExchangeDetailInfo();
                        }
                    }
                }

                exchangeFacade.AddOrUpdateExchangeInfo(exchangeInfo.ConvertToDataSet());

                waitWindow.Hide();
                Cursor = Cursors.Default;

                MessageBox.Show(this, "交易信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                cmdNew.Text = "新增[&N]";
                // The Tags are set to the integer 1. Convert.ToString turns that into "1", which
                // passes the not-"0" test in cmdNew_Click and cmdEdit_Click.
                cmdNew.Tag = 1;
                cmdEdit.Text = "编辑[&E]";
                cmdEdit.Tag = 1;
                opStatus = enumOpStatus.opNone;
                cmdClear.Enabled = true;
                cmdQuery.Enabled = true;
                cmdNew.Enabled = true;
                cmdDelete.Enabled = true;
                cmdEdit.Enabled = true;
                btnSave.Enabled = false;
                cmdGenApproveTab.Enabled = true;
                grdExchangeInfo.Enabled = true;
                // Checking the box rebinds the full hospital list before the re-query below
                // reloads the grid.
                chkShowAllHosp.Checked = true;
                //重新获取交易信息
                QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);

                //完成相应的界面设置
                ChangeInputStatus(false);
                // The re-query reselects the first row, and ChangeInputStatus(false) then locks
                // the fee inputs again.
                cmdNew.Focus();
            } finally {
                waitWindow.Hide();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// 查询交易信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdQuery_Click(object sender, EventArgs e) {
            // The ID must be non-blank and exactly 18 characters. If DataVerify.IsForeignIdCard
            // does not accept it, it must also pass DataVerify.VerifyIdCardNo, whose message is
            // shown on failure.
            string result = "";
            string message = "";

            if (String.IsNullOrEmpty(this.txtIDCard.Text.Trim())) {
                MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            if (this.txtIDCard.Text.Trim().Length != 18) {
                MessageBox.Show(this, "系统目前只接受18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            if (!Common.DataVerify.IsForeignIdCard(txtIDCard.Text.Trim())) {
                if (!Common.DataVerify.VerifyIdCardNo(this.txtIDCard.Text.Trim(), out result, out message)) {
                    MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }
            }

            try {
                Cursor.Current = Cursors.WaitCursor;

                waitWindow.Show("正在查询数据......");

                // The person is looked up with the operator's CorpSn and the application info
                // together with the ID card.
                DataSet ds = exchangeFacade.GetPersonByIdCard(this.txtIDCard.Text.Trim(), OperatorInfo.CorpSn, AppVersionInfo.App_info);

                //如果查询时出错
                if (!string.IsNullOrEmpty(message)) {
                    waitWindow.Hide();
                    MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //判断查询是否成功
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                    //人员公民身份号码
                    string id_card = Convert.ToString(ds.Tables[0].Rows[0]["IDCARD"]);
                    //人员姓名
                    string psn_name = Convert.ToString(ds.Tables[0].Rows[0]["PSN_NAME"]);
                    //人员费用类别
                    string feepsntype = Convert.ToString(ds.Tables[0].Rows[0]["FEEPSNTYPE"]);
                    //获取各交易时需要用到的数据
                    sCorpSN = Convert.ToString(ds.Tables[0].Rows[0]["CorpSN"]);
                    sPsnSN = Convert.ToString(ds.Tables[0].Rows[0]["PsnSN"]);
                    //显示验证通过的人员信息
                    this.txtName.Text = Convert.ToString(ds.Tables[0].Rows[0]["Psn_Name"]);
                    this.txtSex.Text = Convert.ToString(ds.Tables[0].Rows[0]["Sex"]);
                    this.txtMedPsnType.Text = Convert.ToString(ds.Tables[0].Rows[0]["MEDPSNTYPE_NAME"]);
                    this.txtSSN.Text = Convert.ToString(ds.Tables[0].Rows[0]["SSN"]);
                    this.txtCorpName.Text = Convert.ToString(ds.Tables[0].Rows[0]["Corp_Name"]);

                    //当人员没有参保时不让报销
                    PersonFacade personFacade = new PersonFacade();
                    // Any row with SSTYPE '21' and PSNSSSTATE '0' blocks the person. Otherwise
                    // GetPersonSSState returning 0 blocks them. Both checks are skipped when
                    // GetPsnSSState returns no rows.
                    DataSet personSet = personFacade.GetPsnSSState(sPsnSN);
                    if (personSet.Tables[0].Rows.Count > 0) {
                        if (personSet.Tables[0].Select("SSTYPE = '21' AND PSNSSSTATE = '0'").Length > 0) {
                            waitWindow.Hide();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(this, "公民身份号码为" + id_card + "的人员" + psn_name + "当前没有参加医疗保险,不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ControlCommon.SelectAllText(this.txtIDCard);
                            return;
                        } else if (personFacade.GetPersonSSState(sPsnSN) == 0) {
                            waitWindow.Hide();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(this, "公民身份号码为" + id_card + "的人员" + psn_name + "当前处于未参保状态，不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ControlCommon.SelectAllText(this.txtIDCard);
                            return;
                        }
                    }

                    //判断外地农民工不能报销普通门诊诊断
                    if (medicalType.Equals("11")
                        && (BusinessLogic.IsEcdemicPeasantry(feepsntype) || BusinessLogic.IsLocalPeasantry(feepsntype))) {
                        // A medicalType of "11", combined with either of the two BusinessLogic
                        // peasantry checks on FEEPSNTYPE, stops the query here with a message.
                        waitWindow.Hide();
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(this, "本市或外地农民工不能进行普通门诊手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ControlCommon.SelectAllText(this.txtIDCard);
                        return;
                    }
                    //计算“我的定点医疗机构”的SQL过滤条件
                    StringBuilder sb = new StringBuilder();
                    // Builds an OR filter from the non-null hosp_1..hosp_5 columns and doubles any
                    // single quotes. For example, codes A1 and C3 give "Or (Mi_Code = 'A1')Or
                    // (Mi_Code = 'C3')", and Remove(0, 3) drops the leading "Or ". With no codes
                    // an empty string is passed.
                    for (int i = 1; i <= 5; i++) {
                        string colName = "hosp_" + i;
                        if (ds.Tables[0].Rows[0][colName] != System.DBNull.Value) {
                            sb.Append("Or (Mi_Code = '").Append(Convert.ToString(ds.Tables[0].Rows[0][colName]).Replace("'", "''")).Append("')");
                        }
                    }
                    if (sb.Length > 0) {
                        sb.Remove(0, 3);
                    }
                    rsMyHospital = exchangeFacade.GetSpecialHospital(sb.ToString());

                    //设置相应的界面
                    cmdNew.Enabled = true;
                    cmdDelete.Enabled = true;
                    cmdEdit.Enabled = true;
                    cmdGenApproveTab.Enabled = true;
                    cmdNew.Focus();
                    //查询并显示交易信息
                    QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);
                } else {
                    waitWindow.Hide();
                    Cursor = Cursors.Default;
                    MessageBox.Show(this, "没有查询到该公民身份号码报销人员信息，请确认录入的号码是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }
            } catch (Exception ex) {
                // Any exception in the lookup is shown as a message. The finally block below hides
                // the wait window in every path.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            } finally {
                waitWindow.Hide();
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 交易信息录入
        /// <summary>
        /// 交易信息录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInput_Click(object sender, EventArgs e) {
            // An existing TransferInfoInputForm among the MDI children is restored and reused, so
            // at most one instance is opened from here. This needs MdiParent to be set. SIdCard is
            // assigned after Show, so a new form is already loaded when the ID arrives.
            foreach (Form form in this.MdiParent.MdiChildren) {
                if (form.GetType().Equals(typeof(TransferInfoInputForm))) {
                    if (form.WindowState == FormWindowState.Minimized) {
                        form.WindowState = FormWindowState.Normal;
                    }
                    form.Activate();
                    ((TransferInfoInputForm)form).SIdCard = this.txtIDCard.Text;
                    return;
                }
            }
            TransferInfoInputForm inputForm = new TransferInfoInputForm();
            inputForm.MdiParent = this.MdiParent;
            inputForm.Show();
            inputForm.SIdCard = this.txtIDCard.Text;
        }
        #endregion

        #region 生成手工报销审批表
        /// <summary>
        /// Builds approval tables for the current person, lets the operator confirm them, saves
        /// them, and offers to print. The list is refreshed afterwards so the records reflect their
        /// new state.
        /// </summary>
        private void cmdGenApproveTab_Click(object sender, EventArgs e) {
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed) {
                MessageBox.Show(this, "没有要生成手工报销审批表的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(this, "生成审批表后的单据信息将不能再修改，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                return;
            }

            string result = "";
            //准备Select出来的数据表
            HandcraftDataTableInfo handcraftDataTableInfo = new HandcraftDataTableInfo();
            // An empty table with the approval layout is created here, and the facade call below
            // fills it through the ref parameter.
            DataTable approveTable = handcraftDataTableInfo.CreateHandcraftApproveDataTable();
            //调用Facade方法
            if (medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.门诊诊断).ToString()) || medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.七日留观).ToString())) {
                // Outpatient diagnosis and seven-day observation records use MakeApproveHasGroup.
                // Every other medical type uses MakeApproveNoGroup. A non-empty result stops the
                // process with an error message.
                exchangeFacade.MakeApproveHasGroup(AppVersionInfo.App_info, OperatorInfo.CorpSn, sPsnSN, sCorpSN, medicalType, Convert.ToInt32(HandCraftDataSource.目录内).ToString(), ref approveTable, out result);
                if (!string.IsNullOrEmpty(result)) {
                    MessageBox.Show(this, result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            } else {
                exchangeFacade.MakeApproveNoGroup(AppVersionInfo.App_info, OperatorInfo.CorpSn, sPsnSN, sCorpSN, medicalType, Convert.ToInt32(HandCraftDataSource.目录内).ToString(), ref approveTable, out result);
                if (!string.IsNullOrEmpty(result)) {
                    MessageBox.Show(this, result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            //弹出确认页面
            ConfirmApproveTableForm confirmApproveTableForm = new ConfirmApproveTableForm();
            confirmApproveTableForm.DataSource = Convert.ToInt32(HandCraftDataSource.目录内).ToString();
            confirmApproveTableForm.MedType = medicalType;
            confirmApproveTableForm.ApproveTable = approveTable;
            // Only OK in the confirmation dialog saves the tables. Any other result returns
            // without saving or refreshing the list.
            if (confirmApproveTableForm.ShowDialog() == DialogResult.OK) {
                //进行保存操作
                exchangeFacade.AddApprove(OperatorInfo.OperatorId, approveTable, Convert.ToInt32(HandCraftDataSource.目录内).ToString());
                if (!string.IsNullOrEmpty(result)) {
                    MessageBox.Show(this, result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                } else {
                    // The number of approval tables reported is the row count of the filled table.
                    if (MessageBox.Show(this, "手工报销审批表生成完毕! 共生成了" + approveTable.Rows.Count + "张审批表，是否打印？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        try {
                            Cursor = Cursors.WaitCursor;
                            waitWindow.Show("正在准备打印数据，请稍候......");
                            //开始打印                           
                            PrintCommonForm printForm = new PrintCommonForm();
                            // The report template is loaded from a Template folder under the
                            // application's startup path.
                            string reportPath = Application.StartupPath + "\\Template\\HAND_APPROVE_TABLE.xml";
                            printForm.Report.Load(reportPath, "HAND_APPROVE_TABLE");
                            printForm.Report.DataSource.Recordset = approveTable;
                            printForm.PrintPreview.Document = printForm.Report.Document;
                            waitWindow.Hide();
                            printForm.Show();
                            printForm.Activate();
                        } catch (Exception ex) {
                            throw ex;
                        } finally {
                            waitWindow.Hide();
                            Cursor = Cursors.Default;
                        }
                    }
                }
                //完成后刷新交易信息列表
                QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);
            }
        }
        #endregion

        #region 费用信息录入控件响应
        /// <summary>
        /// 对费用录入控件的独立响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtItemSum_KeyDown(object sender, KeyEventArgs e) {
            // With KeyPreview on, the form raises this handler for keys typed in any child
            // control, and txtSummary raises it as well. That is why each branch checks either the
            // sender's name or which control has focus. Enter in the ID box runs the query. In the
            // hospital combo, Enter opens the drop-down when it is empty and moves to the next
            // control otherwise. In the total, Enter moves focus to Save. Elsewhere, Enter or Down
            // moves to the next control.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down) {
                if (e.KeyCode == Keys.Enter) {
                    if ((((Control)sender).Name == txtIDCard.Name) || txtIDCard.Focused) {
                        cmdQuery_Click(null, null);
                        return;
                    }
                }
                if ((((Control)sender).Name == cboHospital.Name) || cboHospital.Focused) {
                    if ((cboHospital.Text == string.Empty) && (e.KeyCode == Keys.Enter))
                        cboHospital.OpenCombo();
                    else if (e.KeyCode == Keys.Enter)
                        SendKeys.Send("{tab}");
                    else {
                    }
                } else {
                    if ((((Control)sender).Name == txtSummary.Name) || txtSummary.Focused) {
                        if (e.KeyCode == Keys.Enter) {
                            btnSave.Focus();
                        }
                    } else {
                        SendKeys.Send("{tab}");
                    }
                }
            } else {
                // Up moves to the previous control. The plus key on the numeric keypad, or Shift
                // with the plus-equals key, moves focus to the total, but only when
                // grpInput.Focus() returns true; SuppressKeyPress keeps the plus sign out of the
                // field.
                if ((e.KeyCode == Keys.Up) && (((Control)sender).Name != txtItemSum.Name)) {
                    SendKeys.Send("+{tab}");
                } else if (((e.KeyCode == Keys.Add) || ((e.KeyCode == Keys.Oemplus) && e.Shift)) && grpInput.Focus()) {
                    e.SuppressKeyPress = true;
                    txtSummary.Focus();
                }
            }
        }
        /// <summary>
        /// 计算各项费用合计并显示合计值
        /// </summary>
        private void CalcSumOfItems() {
            // Adds the nineteen item fields, with null or DBNull counted as zero. If any
            // conversion throws, the exception is swallowed and summary stays 0, so cmdSave_Click
            // then reports a mismatch against its positive total.
            try {
                summary = 0;
                summary = ToDecimalOrZero(this.txtItemSum.Value) +
                               ToDecimalOrZero(this.txtItemSum2.Value) + ToDecimalOrZero(this.txtItemSum3.Value) +
                               ToDecimalOrZero(this.txtItemSum4.Value) + ToDecimalOrZero(this.txtItemSum5.Value) +
                               ToDecimalOrZero(this.txtItemSum6.Value) + ToDecimalOrZero(this.txtItemSum7.Value) +
                               ToDecimalOrZero(this.txtItemSum8.Value) + ToDecimalOrZero(this.txtItemSum9.Value) +
                               ToDecimalOrZero(this.txtItemSum10.Value) + ToDecimalOrZero(this.txtItemSum11.Value) +
                               ToDecimalOrZero(this.txtItemSum12.Value) + ToDecimalOrZero(this.txtItemSum13.Value) +
                               ToDecimalOrZero(this.txtItemSum14.Value) + ToDecimalOrZero(this.txtItemSum15.Value) +
                               ToDecimalOrZero(this.txtItemSum16.Value) + ToDecimalOrZero(this.txtItemSum17.Value) +
                               ToDecimalOrZero(this.txtItemSum18.Value) + ToDecimalOrZero(this.txtItemSum19.Value);
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Treats both null and DBNull as zero, and passes any other value to Convert.ToDecimal.
        /// </summary>
        private static decimal ToDecimalOrZero(object value) {
            if (value == null || value == DBNull.Value) return 0;
            return Convert.ToDecimal(value);
        }
        /// <summary>
        /// Recalculates summary after a field passes validation.
        /// </summary>
        private void txtItemSum_Validated(object sender, EventArgs e) {
            CalcSumOfItems();
        }
        #endregion

        #region 功能方法
        /// <summary>
        /// 查询并显示个人的交易信息
        /// </summary>
        /// <param name="corpSN">单位SN</param>
        /// <param name="psnSN">人员SN</param>
        private void QueryAndDisplayExchangeInfo(string corpSN, string psnSN,string medicalType) {

            // Cutting Rows.Count back to the fixed rows removes every data row before the new
            // result is loaded.
            int fixedRows = grdExchangeInfo.Rows.Fixed;
            grdExchangeInfo.Rows.Count = fixedRows;


            // The record keys are cleared so nothing points at a row that has been removed.
            // grdExchangeInfo_SelChange sets them again from the new first row.
            sExchangeSN = "";
            sApproveTableNo = "";
            sExpBatchNo = "";
            string result = "";

            try {
                DataSet ds = exchangeFacade.GetExchangeInfo(psnSN, corpSN, medicalType, Convert.ToInt32(HandCraftDataSource.目录内).ToString());
                //如果取得数据时出错
                if (!string.IsNullOrEmpty(result)) {
                    MessageBox.Show(this, result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //无错误时进行相应操作
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                    DataTable dataTable = ds.Tables[0];
                    //为了产生日期格式数据特此做如下处理
                    grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);
                    ControlCommon.FillGrid(grdExchangeInfo, dataTable);
                    for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++) {
                        // Each Start_Date cell is replaced by its display string, which
                        // grdExchangeInfo_SelChange later assigns to txtOccurDate.
                        grdExchangeInfo[i, "Start_Date"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "Start_Date"]);
                    }
                    grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);

                    //执行grdExchangeInfo_SelChange()方法
                    grdExchangeInfo_SelChange(null, null);
                    grdExchangeInfo.AutoSizeCols();
                }
                // With data, the first row is selected. With none, the inputs are emptied using
                // the same enable, clear, disable sequence used elsewhere.
                if (grdExchangeInfo.Rows.Count > fixedRows) {
                    grdExchangeInfo.Select(fixedRows, grdExchangeInfo.Cols.Fixed);
                } else {
                    enableDanju(true);
                    ChangeInputStatus(true);
                    ClearExchangeInfoData();
                    enableDanju(false);
                    ChangeInputStatus(false);
                }

                //计算当前选中的交易信息列表中有多少张单据，共计多少金额
                SetBillCountAndFeeAmntSumValues();
            } catch (Exception ex) {
                // Errors from the query are shown as messages. The finally block still refreshes
                // the record and selection counts.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                //设置Grid显示记录数文字内容
                SetGrdRecordNumText();
            }
        }
        /// <summary>
        /// 间接获取选中交易信息列表中有多少张单据，共计多少金额
        /// </summary>
        private void SetBillCountAndFeeAmntSumValues() {
            // Adds Bill_Count and Fee_Amnt over every data row, whether ticked or not. For
            // example, rows with 2 bills and 120.50 and with 1 bill and 30.00 give 3 and 150.50.
            int billCount = 0;
            decimal feeAmnt = 0;

            for (int i = this.grdExchangeInfo.Rows.Fixed; i < this.grdExchangeInfo.Rows.Count; i++) {
                billCount = billCount + Convert.ToInt32(grdExchangeInfo[i, "Bill_Count"]);
                feeAmnt = feeAmnt + Convert.ToDecimal(grdExchangeInfo[i, "Fee_Amnt"]);
            }

            txtBillCountSum.Value = billCount;
            txtFeeSum.Value = feeAmnt;
        }
        /// <summary>
        /// 处理本外埠相关的业务控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboLocalOrOtherCities_SelectedValueChanged(object sender, EventArgs e) {
            // Does nothing while no area flag is selected, which happens while the combo is being
            // bound or cleared.
            if (cboLocalOrOtherCities.SelectedIndex < 0) return;
            //如果是"外埠"则外埠分类可用
            if (this.cboLocalOrOtherCities.SelectedValue.ToString().Equals("2")) {
                // With flag "2" the other-city type is enabled and defaults to "1" when no type is
                // chosen. Any other flag clears and disables it.
                this.cboOtherCitiesType.Enabled = true;
                // Area flag "2" enables the other-city type and defaults it to "1" when none is
                // chosen; any other flag clears and disables it.
                if (cboOtherCitiesType.SelectedIndex < 0) cboOtherCitiesType.SelectedValue = "1";
            } else {
                ControlCommon.ClearCombo(cboOtherCitiesType);
                this.cboOtherCitiesType.Enabled = false;
            }
        }
        /// <summary>
        /// 设置单据数区域的控件可用状态
        /// </summary>
        /// <param name="flag"></param>
        private void enableDanju(bool flag) {
            // Sets Enabled on the six bill-level controls together. chkShowAllHosp and the fee
            // edits are handled only by ChangeInputStatus. Callers that need the other-city rule
            // call the area handler afterwards.
            this.cboHospital.Enabled = flag;
            this.txtOccurDate.Enabled = flag;
            this.txtDanJuHao.Enabled = flag;
            this.txtBillCount.Enabled = flag;
            this.cboLocalOrOtherCities.Enabled = flag;
            this.cboOtherCitiesType.Enabled = flag;
        }
        /// <summary>
        /// 清空交易信息中输入的值
        /// </summary>
        private void ClearExchangeInfoData() {
            // Clearing the hospital text leaves the combo's data source bound. Setting the area
            // flag to "1" raises the area handler, which clears the other-city type.
            this.cboHospital.Text = "";
            this.txtOccurDate.Value = null;
            this.txtDanJuHao.Value = "";
            this.txtBillCount.Value = 0;
            this.cboLocalOrOtherCities.SelectedValue = "1";
            this.cboOtherCitiesType.Text = "";
            this.cboOtherCitiesType.Enabled = false;
            // Only fee edits that hold a value are reset to 0. A DB-null edit keeps null and shows
            // its NullText of "0".
            foreach (Control cItem in grpInput.Controls) {
                if ((cItem is C1NumericEdit)) {
                    C1NumericEdit c1Item = (C1NumericEdit)cItem;
                    if (!c1Item.ValueIsDbNull) {
                        c1Item.Value = 0;
                    }
                }
            }
        }
        /// <summary>
        /// 当交易信息处于录入/编辑状态时控制相关控件的可用状态
        /// </summary>
        /// <param name="flag"></param>
        private void ChangeInputStatus(bool flag) {
            // Sets Enabled on the bill controls, chkShowAllHosp and every fee edit. The other-city
            // type is changed only while the area combo is enabled and has a selection. For
            // example, flag true with area "2" and no type enables it and selects type "1". With
            // flag false its state is left as it was.
            this.cboHospital.Enabled = flag;
            this.chkShowAllHosp.Enabled = flag;
            this.txtOccurDate.Enabled = flag;
            this.txtDanJuHao.Enabled = flag;
            this.txtBillCount.Enabled = flag;
            this.cboLocalOrOtherCities.Enabled = flag;
            if (cboLocalOrOtherCities.Enabled && cboLocalOrOtherCities.SelectedIndex > -1) {
                if (cboLocalOrOtherCities.SelectedValue.ToString().Equals("1")) {
                    cboOtherCitiesType.Enabled = false;
                    ControlCommon.ClearCombo(cboOtherCitiesType);
                    cboOtherCitiesType.Text = "";
                } else {
                    cboOtherCitiesType.Enabled = true;
                    if (cboOtherCitiesType.SelectedIndex < 0) cboOtherCitiesType.SelectedValue = "1";
                }
            }
            foreach (Control cItem in grpInput.Controls) {
                if ((cItem is C1NumericEdit)) {
                    cItem.Enabled = flag;
                }
            }
        }
        /// <summary>
        /// 设置定点医疗机构的过滤条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkShowAllHosp_CheckedChanged(object sender, EventArgs e) {
            // Checked binds the full hospital list. Unchecked binds the person's own list, or
            // unbinds the combo when no person query has produced hospitals. rsAllHospital must
            // already be loaded, which Load does.
            if (chkShowAllHosp.Checked) {
                ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], cboHospital, "Name", "MI_CODE");
            } else {
                if (rsMyHospital != null && rsMyHospital.Tables.Count > 0 && rsMyHospital.Tables[0].Rows.Count > 0) {
                    ControlCommon.BindingDataTableToComboBox(rsMyHospital.Tables[0], cboHospital, "Name", "MI_CODE");
                } else cboHospital.DataSource = null;
            }
            // The combo itself is passed as the sender, so the cast in cboHospital_KeyUp succeeds.
            cboHospital_KeyUp(cboHospital, new KeyEventArgs(Keys.None));//设置一种模糊查询的效果
        }
        /// <summary>
        /// 设置交易列表Grid的显示记录数文字内容
        /// </summary>
        private void SetGrdRecordNumText() {
            // The first count is the number of data rows. The second is the number of rows ticked
            // in SelectedColumn.
            this.txtCountDetail.Value = this.grdExchangeInfo.Rows.Count - this.grdExchangeInfo.Rows.Fixed;
            this.txtSelectedCount.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo).Count;
        }
        /// <summary>
        /// Keeps the selected-count text current as rows are ticked or unticked.
        /// </summary>
        private void grdExchangeInfo_CellChanged(object sender, RowColEventArgs e) {
            SetGrdRecordNumText();
        }
        private void chkSelectedAll_CheckedChanged(object sender, EventArgs e) {
            // SelChange is detached while every row's SelectedColumn is set to the checkbox state,
            // so ticking rows does not reload the record controls. The handler is attached again
            // and the counts are refreshed.
            grdExchangeInfo.SelChange -= grdExchangeInfo_SelChange;
            for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++) {
                grdExchangeInfo[i, "SelectedColumn"] = chkSelectedAll.Checked;
            }
            grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);
            SetGrdRecordNumText();
        }
        #endregion
        #region 普通门诊诊疗信息录入
        /// <summary>
        /// 交易信息录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInputTreat_Click(object sender, EventArgs e) {
            // Uses the same reuse-or-create pattern as btnInput_Click for
            // DiagnosisAndTreatExchangeInfoInputForm. Setting its PersonCardId starts that form's
            // query when the ID is non-blank.
            foreach (Form form in this.MdiParent.MdiChildren) {
                if (form.GetType().Equals(typeof(DiagnosisAndTreatExchangeInfoInputForm))) {
                    if (form.WindowState == FormWindowState.Minimized) {
                        form.WindowState = FormWindowState.Normal;
                    }
                    form.Activate();
                    ((DiagnosisAndTreatExchangeInfoInputForm)form).PersonCardId = this.txtIDCard.Text;
                    return;
                }
            }
            DiagnosisAndTreatExchangeInfoInputForm inputForm = new DiagnosisAndTreatExchangeInfoInputForm();
            inputForm.MdiParent = this.MdiParent;
            inputForm.Show();
            inputForm.PersonCardId = this.txtIDCard.Text;
        }
        #endregion

        /// <summary>定点医疗机构模糊查询</summary>
        private void cboHospital_KeyUp(object sender, KeyEventArgs e) {
            // A sender that is not a C1Combo is ignored. Otherwise the typed text is matched
            // across the MI_CODE, NAME, SHORT_NAME and INPUT_METHOD columns.
            C1Combo cbo = sender as C1Combo;
            if (cbo != null) {
                Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.C1Extension.MatchCboByTextOnKeyUp(cbo, e, "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD");
            }
        }
    }
}
