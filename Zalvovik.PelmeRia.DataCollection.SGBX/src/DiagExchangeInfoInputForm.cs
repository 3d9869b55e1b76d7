/*
 * Drives manual entry, editing, deletion and browsing of a person's transaction records for one
 * medical type. Load fills the dictionary combos and builds one hospital table that merges the
 * available designated hospitals with the out-of-area ones. Selecting a grid row copies that
 * record's fields into the input panel, and its per-item amounts are filled from a separate detail
 * query through FillExchangeDetailItemControl. The New and Edit buttons are toggles: a Tag of "0"
 * marks the mode as active, a second click cancels it, and opStatus is flipped in step with the
 * Tag. The form fields carry state between handlers: sExchangeSN holds the selected record's key
 * for editing and deletion, and the sOld* fields hold the values captured when editing starts so
 * that a cancel can put them back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using FormComm = Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    public partial class DiagExchangeInfoInputForm : Form
    {
        /// <summary>
        /// Holds the form's current mode; each click on New or Edit flips opStatus between opNone
        /// and that button's own mode.
        /// </summary>
        enum enumOpStatus { opNone, opAddNew, opEdit, opDelete, opQuery } //opNone:初始值  opAddNew:新增  opEdit:修改  opDelete:删除 opQuery:查询

        /// <summary>
        /// Each data call in this form goes through this facade: dictionary tables, hospital lists,
        /// detail and per-payment lookups, and deletion.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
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
        /// <summary>
        /// These snapshot fields are written when cmdEdit_Click enters edit mode and written back
        /// into the controls when that edit is cancelled.
        /// </summary>
        private string sOldOccurDate = "";
        private string sOldDanJuHao = "";
        private string sOldMenZhenHao = "";
        private string sOldAreaFlag = "";
        private string sOldOtherCityType = "";
        /// <summary>
        /// These hold the electronic invoice code, amount, number, check value and date shown when
        /// editing began, kept as trimmed text.
        /// </summary>
        private string sOldELECTRONICINVOICE_CODE = "";
        private string sOldELECTRONICINVOICE_FEE = "";
        private string sOldELECTRONICINVOICE_NO = "";
        private string sOldElectronicInfo_Val = "";
        private string sOldElectronicDate = "";
        //各费用项目的金额下限（费用代码，单价）
        private Dictionary<string, decimal> dicFeeAmntLimit = new Dictionary<string, decimal>();
        /// <summary>
        /// After Load this holds the available designated hospitals plus every out-of-area hospital
        /// row appended to its first table, and it backs the hospital combo.
        /// </summary>
        private DataSet rsAllHospital = null;
        private DataSet rsMyHospital = null;
        //外埠医院
        private DataView dvOutHospital = null;
        /// <summary>
        /// This starts at opNone and is reset to opNone by Load.
        /// </summary>
        private enumOpStatus opStatus = enumOpStatus.opNone;
        //等待窗口
        private FormComm.WaitWindowClass waitWindow = new FormComm.WaitWindowClass();
        //就诊类别
        private string medicalType;

        /// <summary>
        /// 人工　交易信息录入
        /// </summary>
        public DiagExchangeInfoInputForm()
        {
            InitializeComponent();
        }

        /// <summary>就诊类别</summary>
        public string MedicalType
        {
            // Load filters the type combo to this code, and New, Clear and row selection compare
            // against it, so it is expected to be set before the form is shown.
            get { return medicalType; }
            set { medicalType = value; }
        }

        /// <summary>人员查询条件</summary>
        public string PersonCardId
        {
            // Assigning a card id fills txtIDCard and, when the trimmed text is not empty, runs
            // the query at once, as if the query button had been pressed; a blank or all-space
            // value only fills the box.
            set
            {
                this.txtIDCard.Text = value;
                if (!string.IsNullOrEmpty(this.txtIDCard.Text.Trim()))
                {
                    this.cmdQuery_Click(null, null);
                }
            }
        }

        private void DiagExchangeInfoInputForm_Load(object sender, EventArgs e)
        {
            string sMessage = "";
            DataSet dsDiagnoseInfo = null;
            // The occurrence-date calendar is capped at today, so a future date cannot be picked.
            txtOccurDate.Calendar.MaxDate = txtOccurDate.Calendar.TodayDate;
            this.opStatus = enumOpStatus.opNone;
            FormComm.ControlCommon.ClearC1FlexGrid(this.grdExchangeInfo);
            this.grdExchangeInfo.AutoSizeCols();
            // One facade call returns all four dictionary tables, and each is later bound by its
            // table name.
            string sTables = "D_Medical_Type,D_LOCAL_OR_OTHER_CITIES,D_Other_Cities_Type,D_WAIGOU";
            dsDiagnoseInfo = exchangeFacade.GetDictionaryExtension(sTables);
            if (sMessage.Length > 0)
            {
                MessageBox.Show(this, sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Only hospitals with the available status are requested; the enum value is passed as
            // its integer written as a string.
            this.rsAllHospital = exchangeFacade.GetAppointedHospitals(((int)ItemStatus.AvailableItems).ToString());
            DataSet dsOutHospital = exchangeFacade.GetOutAppointedHospitals();
            // dvOutHospital is a view over a copy of the out-of-area table, so appending those
            // rows to rsAllHospital below does not change it.
            dvOutHospital = dsOutHospital.Tables[0].Copy().DefaultView;
            // ImportRow appends each out-of-area row to the designated-hospital table, so the
            // hospital combo can show local and out-of-area institutions together.
            for (int i = 0; i < dsOutHospital.Tables[0].Rows.Count; i++)
            {
                rsAllHospital.Tables[0].ImportRow(dsOutHospital.Tables[0].Rows[i]);
            }

            DataView dataview = new DataView();
            dataview.Table = dsDiagnoseInfo.Tables["D_Medical_Type"];
            cboMedicalType.DataSource = dataview;
            cboMedicalType.ValueMember = "Code";
            cboMedicalType.DisplayMember = "Name";
            // The filter narrows the type list to the single code given through MedicalType; for
            // example, a value of "16" gives the filter code='16', so the combo offers only that
            // type.
            dataview.RowFilter = "code='" + this.medicalType + "'";  //当前的病种信息
            cboMedicalType.SelectedValue = this.medicalType;                   //当前的病种信息
            // This hides the first display column of the dropdown, leaving the other columns
            // visible.
            cboMedicalType.Splits[0].DisplayColumns[0].Visible = false;
            //其他地区类别
            cboLocalOrOtherCities.DataSource = dsDiagnoseInfo.Tables["D_LOCAL_OR_OTHER_CITIES"];
            cboLocalOrOtherCities.ValueMember = "Code";
            cboLocalOrOtherCities.DisplayMember = "Name";
            cboLocalOrOtherCities.Splits[0].DisplayColumns[0].Visible = false;
            //其他城市医疗类别
            cboOtherCitiesType.DataSource = dsDiagnoseInfo.Tables["D_Other_Cities_Type"];
            cboOtherCitiesType.ValueMember = "Code";
            cboOtherCitiesType.DisplayMember = "Name";
            cboOtherCitiesType.Splits[0].DisplayColumns[0].Visible = false;

            // 就诊机构显示所有定点机构，区分本地和外地
            FormComm.ControlCommon.BindingDataTableToComboBox(this.rsAllHospital.Tables[0], this.cboHospital, "Name", "MI_CODE");

            // The form opens read-only; the input controls are unlocked only by New or Edit.
            enableDanju(false);
            this.ChangeInputStatus(false);
            //是否境外就诊
            cboWaiGouFlag.DataSource = dsDiagnoseInfo.Tables["D_WAIGOU"];
            cboWaiGouFlag.ValueMember = "Code";
            cboWaiGouFlag.DisplayMember = "Name";
            cboWaiGouFlag.Splits[0].DisplayColumns[0].Visible = false;
            // The overseas flag starts with no selection.
            cboWaiGouFlag.SelectedValue = "";

            //工伤
            SetGrdRecordNumText();
            FormComm.ControlCommon.SelectAllText(txtIDCard);
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            // opStatus is toggled before the Tag is read, so both move together on every click.
            if (opStatus == enumOpStatus.opNone)
            {
                opStatus = enumOpStatus.opAddNew;
            }
            else
            {
                opStatus = enumOpStatus.opNone;
            }

            // Convert.ToString turns a null Tag into "", so any Tag other than "0" starts add mode
            // and "0" means add mode is active and this click cancels it.
            string sNewTagValue = System.Convert.ToString(cmdNew.Tag);
            if (!sNewTagValue.Equals("0"))
            {
                cmdNew.Tag = "0";  //新增
                cmdNew.Text = "取消[&C]";
                grdExchangeInfo.Enabled = false;

                chkShowAllHosp_CheckedChanged(null, null); // 就诊机构显示所有定点机构，区分本地和外地
                // The previous hospital is saved only while sPrevHospital is still empty, so later
                // New clicks keep offering the first hospital chosen.
                if (sPrevHospital.Length == 0 && this.cboHospital.SelectedIndex > -1)
                {
                    this.sPrevHospital = this.cboHospital.SelectedValue.ToString();
                }
                chkShowAllHosp.Checked = false;

                enableDanju(true);
                ClearExchangeInfoData();
                ChangeInputStatus(true);

                if (sPrevHospital.Length > 0) // 保留医疗机构信息
                {
                    this.cboHospital.SelectedValue = this.sPrevHospital;
                }
                this.cmdClear.Enabled = false;
                this.cmdQuery.Enabled = false;
                this.cmdDelete.Enabled = false;
                this.cmdEdit.Enabled = false;
                this.btnSave.Enabled = true;
                this.cmdGenApproveTab.Enabled = false;
                this.sExchangeSN = "";
                this.sApproveTableNo = "";
                this.sExpBatchNo = "";
                // New entries start with a bill count of 1, whereas Clear sets it to 0.
                this.txtBillCount.Text = "1"; //单据张数默认为1
                // Add mode fixes the area to code "1" and disables that combo right after, so it
                // cannot be changed while adding.
                this.cboLocalOrOtherCities.SelectedValue = "1"; // 0004046: 　住院登记，就医地类别，新增时，应该设置成本地，而出院登记时，需要设置成异地 
                cboHospital.Focus();
                cboLocalOrOtherCities.Enabled = false;

                // For a family-bed type, the hospital and out-hospital name are copied from grid
                // row 1; when the grid has no data rows, the method returns early and the form
                // stays in add mode with empty values.
                if (this.medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.FamilyBed).ToString()))
                {
                    if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
                    {
                        return;
                    }
                    int iRow = 1;

                    cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Medi_Org"]);
                    // If the code is not among the combo's current items, SelectedIndex stays at
                    // -1, so the show-all box is checked and the value is assigned again.
                    if (cboHospital.SelectedIndex <= -1)
                    {
                        chkShowAllHosp.Checked = true;
                        cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Medi_Org"]);
                    }
                    txtOutHospName.Value = grdExchangeInfo[iRow, "OUTHOSP_NAME"].ToString();
                }
            }
            else
            {
                // Cancelling also closes any open per-payment new or edit mode by calling those
                // handlers, whose Tag is "0" while they are active.
                cmdNew.Tag = "1";  //取消
                cmdNew.Text = "新增[&N]";
                if (cmdNewPerPay.Tag.ToString().Equals("0"))
                {
                    cmdNewPerPay_Click(null, null);
                }
                if (cmdEditPerPay.Tag.ToString().Equals("0"))
                {
                    cmdEditPerPay_Click(null, null);
                }
                grdExchangeInfo.Enabled = true;
                chkShowAllHosp.Checked = true;

                // enableDanju is turned on while the fields are cleared and turned off again
                // afterwards, the same sequence that Clear uses.
                enableDanju(true);
                ClearExchangeInfoData();
                ChangeInputStatus(false);
                enableDanju(false);
                this.cmdClear.Enabled = true;
                this.cmdQuery.Enabled = true;
                this.cmdDelete.Enabled = true;
                this.cmdEdit.Enabled = true;
                this.btnSave.Enabled = false;
                this.cmdGenApproveTab.Enabled = true;
                // When the grid has data, the cursor is moved back to its first data row and first
                // data column.
                if (this.grdExchangeInfo.Rows.Count > this.grdExchangeInfo.Rows.Fixed)
                {
                    this.grdExchangeInfo.Select(this.grdExchangeInfo.Rows.Fixed, this.grdExchangeInfo.Cols.Fixed);
                }
            }
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            // Unbinding the hospital combo and blanking the corporation, person and record keys
            // means that no later action can reuse the person who was cleared.
            cboHospital.DataSource = null;
            sCorpSN = "";
            sPsnSN = "";
            sBelongCorpSSN = "";
            sBelongCorpName = "";
            sExchangeSN = "";
            sApproveTableNo = "";
            sExpBatchNo = "";
            FormComm.ControlCommon.ClearForm(this);
            txtBillCount.Value = 0;
            cboLocalOrOtherCities.SelectedValue = "1";
            cboOtherCitiesType.Enabled = false;
            // Inpatient and family-bed types leave the overseas flag empty, and every other type
            // defaults it to "0".
            if (medicalType == EnumHelper.GetEnumValueToString(HandCraftTypeEnum.InHospital) || medicalType == EnumHelper.GetEnumValueToString(HandCraftTypeEnum.FamilyBed))
            {
                cboWaiGouFlag.SelectedValue = "";
            }
            else
            {
                cboWaiGouFlag.SelectedValue = "0";
            }

            // All action buttons except Query are disabled here, and nothing in this method turns
            // them back on.
            this.cmdNew.Enabled = false;
            this.cmdDelete.Enabled = false;
            this.cmdEdit.Enabled = false;
            this.btnSave.Enabled = false;
            this.cmdGenApproveTab.Enabled = false;
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.ClearC1FlexGrid(this.grdExchangeInfo);

            enableDanju(true);
            ClearExchangeInfoData();
            ChangeInputStatus(false);
            enableDanju(false);

            SetGrdRecordNumText(); //工伤
            // The bill-count and fee totals are recomputed in their "notPerPay" form for the
            // emptied grid.
            SetBillCountAndFeeAmntSumValues("notPerPay");
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // A grid with only fixed rows has nothing to delete.
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
            {
                System.Windows.Forms.MessageBox.Show(this, "没有要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }

            // The SN keys of the chosen rows are gathered by means of the SelectedColumn and SN
            // grid columns.
            List<string> ls = Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", this.grdExchangeInfo);
            if (ls.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "请选择要删除的数据！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                grdExchangeInfo.Focus();
                return;
            }
            // Nothing is deleted unless the user answers Yes.
            if (System.Windows.Forms.MessageBox.Show(this, "请确认是否要删除选中的交易信息！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                this.grdExchangeInfo.Focus();
                return;
            }

            string sMessage = "";
            // All collected keys are passed to the facade in a single call.
            exchangeFacade.DeleteExchangeInfo(ls);

            if (sMessage.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "数据已删除!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, sMessage, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }

            // The deleted record's keys are blanked so that Edit cannot act on a record that is
            // gone, and then the grid is re-queried for the same corporation, person and type.
            sExchangeSN = "";
            sApproveTableNo = "";
            sExpBatchNo = "";
            QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            // This uses the same toggle as New: opStatus changes first, and Tag "0" marks edit
            // mode as active.
            if (opStatus == enumOpStatus.opNone)
            {
                opStatus = enumOpStatus.opEdit;
            }
            else
            {
                opStatus = enumOpStatus.opNone;
            }

            string sEditTagValue = System.Convert.ToString(cmdEdit.Tag);
            if (!sEditTagValue.Equals("0"))
            {
                // The "please select" message is shown after opStatus has already been toggled, so
                // opStatus is set back before returning to keep it in step with the Tag.
                if (sExchangeSN.Length == 0)
                {
                    opStatus = enumOpStatus.opNone;
                    System.Windows.Forms.MessageBox.Show(this, "请选择要修改的数据！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    grdExchangeInfo.Focus();
                    return;
                }

                cmdEdit.Tag = "0";  //修改
                cmdEdit.Text = "取消[&C]";
                grdExchangeInfo.Enabled = false;
                enableDanju(true);
                // With no hospital selected, "-1" is stored as the snapshot, and that value is
                // assigned back on cancel.
                if (cboHospital.SelectedIndex >= 0)
                {
                    sOldHospital = cboHospital.SelectedValue.ToString();
                }
                else
                {
                    sOldHospital = "-1";
                }
                // Date, document number and invoice fields are stored trimmed, so a cancel
                // restores the trimmed text.
                sOldOccurDate = txtOccurDate.Text.Trim();
                sOldDanJuHao = txtDanJuHao.Text.Trim();
                //发票代码 发票号码 发票金额 电子凭证审核码 电子凭证签发时间
                sOldELECTRONICINVOICE_CODE = txtElectronicInvoice_CODE.Text.Trim();
                sOldELECTRONICINVOICE_FEE = txtElectronicInvoice_FEE.Text.Trim();
                sOldELECTRONICINVOICE_NO = txtElectronicInvoice_NO.Text.Trim();
                sOldElectronicInfo_Val = txtElectronicInfo_Check.Text.Trim();
                sOldElectronicDate = txtElectronicInfo_Date.Text.Trim();

                if (cboLocalOrOtherCities.SelectedIndex > -1)
                {
                    sOldAreaFlag = cboLocalOrOtherCities.SelectedValue.ToString();
                }
                else
                {
                    sOldAreaFlag = "";
                }
                if (cboOtherCitiesType.SelectedIndex > -1)
                {
                    sOldOtherCityType = cboOtherCitiesType.SelectedValue.ToString();
                }
                else
                {
                    sOldOtherCityType = "";
                }

                // In this branch the inputs are refilled through FillExchangeDetailItemControl,
                // which searches nested containers and uses AMOUNT for inputs outside the
                // txtItemSum prefix.
                DataSet dsDetailInfo = exchangeFacade.GetExchangeDetailInfo(sExchangeSN);
                if (dsDetailInfo != null && dsDetailInfo.Tables.Count > 0 && dsDetailInfo.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection drDetailInfo = dsDetailInfo.Tables[0].Rows;
                    foreach (DataRow drItem in drDetailInfo)
                    {
                        FillExchangeDetailItemControl(drItem, grpInput);
                    }
                }

                // Edit mode unlocks the inputs and disables every other action except Save, so the
                // edit must be saved or cancelled first.
                ChangeInputStatus(true);
                this.cmdClear.Enabled = false;
                this.cmdQuery.Enabled = false;
                this.cmdDelete.Enabled = false;
                this.cmdNew.Enabled = false;
                this.btnSave.Enabled = true;
                this.cmdGenApproveTab.Enabled = false;
                txtItemSum.Focus();
                // The area combo stays locked during editing too, just as in add mode.
                cboLocalOrOtherCities.Enabled = false;
                // The hospital-change handler is run directly so that the controls that depend on
                // the hospital match the record being edited.
                cboHospital_SelectedValueChanged(null, null);
            }
            else
            {
                // Cancelling puts back the captured header values and reloads the item amounts
                // from the stored detail rows, which discards any amounts typed during the edit.
                cmdEdit.Tag = "1";  //取消
                cmdEdit.Text = "编辑[&E]";
                if (cmdNewPerPay.Tag.ToString().Equals("0"))
                {
                    cmdNewPerPay_Click(null, null);
                }
                if (cmdEditPerPay.Tag.ToString().Equals("0"))
                {
                    cmdEditPerPay_Click(null, null);
                }


                grdExchangeInfo.Enabled = true;
                cboHospital.SelectedValue = sOldHospital;
                txtOccurDate.Value = sOldOccurDate;
                txtDanJuHao.Value = sOldDanJuHao;
                //发票代码 发票号码 发票金额 电子凭证审核码 电子凭证签发时间
                txtElectronicInvoice_NO.Value = sOldELECTRONICINVOICE_NO;
                txtElectronicInvoice_FEE.Value = sOldELECTRONICINVOICE_FEE;
                txtElectronicInvoice_CODE.Value = sOldELECTRONICINVOICE_CODE;
                txtElectronicInfo_Check.Value = sOldElectronicInfo_Val;
                txtElectronicInfo_Date.Value = sOldElectronicDate;

                cboLocalOrOtherCities.SelectedValue = sOldAreaFlag;
                cboOtherCitiesType.SelectedValue = sOldOtherCityType;

                // The detail rows are read again rather than snapshotted, so the item inputs show
                // what is stored for sExchangeSN.
                DataSet dsDetailInfo = exchangeFacade.GetExchangeDetailInfo(sExchangeSN);
                if (dsDetailInfo != null && dsDetailInfo.Tables.Count > 0 && dsDetailInfo.Tables[0].Rows.Count > 0)
                {
                    DataRowCollection drDetailInfo = dsDetailInfo.Tables[0].Rows;
                    foreach (DataRow drItem in drDetailInfo)
                    {
                        FillExchangeDetailItemControl(drItem, grpInput);
                    }
                }

                enableDanju(false);
                ChangeInputStatus(false);
                this.cmdClear.Enabled = true;
                this.cmdQuery.Enabled = true;
                this.cmdDelete.Enabled = true;
                this.cmdNew.Enabled = true;
                this.btnSave.Enabled = false;
                this.cmdGenApproveTab.Enabled = true;
                // The out-hospital name input is turned off again after a cancelled edit.
                txtOutHospName.Enabled = false;
            }
        }

        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            // With no data rows, or with the cursor on row 0, selection changes do nothing.
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed) return;

            int iRow = grdExchangeInfo.RowSel;
            if (iRow == 0) return;

            // The inputs are unlocked only while the selected record is written into them, and
            // they are locked again at the end of this method.
            enableDanju(true);
            ChangeInputStatus(true);
            chkShowAllHosp.Checked = false;
            chkShowAllHosp_CheckedChanged(null, null);
            // These three keys become the current record for Edit and Delete until another row is
            // selected or they are reset.
            sExchangeSN = Convert.ToString(grdExchangeInfo[iRow, "SN"]);
            sApproveTableNo = Convert.ToString(grdExchangeInfo[iRow, "Approve_Tab_No"]);
            sExpBatchNo = Convert.ToString(grdExchangeInfo[iRow, "Exp_Batch_No"]);
            // The hospital handler is detached during this programmatic assignment so it does not
            // run for it, and it is attached again right after.
            this.cboHospital.SelectedValueChanged -= this.cboHospital_SelectedValueChanged;
            this.cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Medi_Org"]);
            if (cboHospital.SelectedIndex <= -1)
            {
                chkShowAllHosp.Checked = true;
                cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Medi_Org"]);
            }
            this.cboHospital.SelectedValueChanged += this.cboHospital_SelectedValueChanged;

            txtOccurDate.Value = Convert.ToString(grdExchangeInfo[iRow, "Fee_Date"]);
            txtRuYuanRiQi.Value = Convert.ToString(grdExchangeInfo[iRow, "Start_Date"]);
            txtChuYuanRiQi.Value = Convert.ToString(grdExchangeInfo[iRow, "End_Date"]);
            cboLocalOrOtherCities.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Area_Flag_Code"]);
            cboOtherCitiesType.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Other_City_Type_Code"]);
            txtDanJuHao.Value = Convert.ToString(grdExchangeInfo[iRow, "Charge_No"]);
            //发票代码 发票号码 发票金额 电子凭证审核码 电子凭证签发时间
            txtElectronicInvoice_CODE.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_CODE"]);
            txtElectronicInvoice_NO.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_NO"]);
            txtElectronicInvoice_FEE.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_FEE"]);
            txtElectronicInfo_Check.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_CHECK"]);
            txtElectronicInfo_Date.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_DATE"]);
            txtBillCount.Value = Convert.ToInt16(grdExchangeInfo[iRow, "Bill_Count"]); //工伤
            cboWaiGouFlag.SelectedValue = this.grdExchangeInfo[iRow, "WAIGOUFLAG"];

            // The panel is cleared before the detail rows are applied, so items missing from this
            // record stay blank instead of keeping the previous record's amounts.
            DataSet dsDetailInfo = exchangeFacade.GetExchangeDetailInfo(sExchangeSN);
            FormComm.ControlCommon.ClearForm(this.grpInput);
            //增加院外购药
            txtOutHospName.Enabled = false;
            // The out-hospital name is disabled and filled straight from the grid row for every
            // medical type.
            txtOutHospName.Value = this.grdExchangeInfo[iRow, "OUTHOSP_NAME"].ToString();

            if (dsDetailInfo != null && dsDetailInfo.Tables.Count > 0 && dsDetailInfo.Tables[0].Rows.Count > 0)
            {
                DataRowCollection drDetailInfo = dsDetailInfo.Tables[0].Rows;
                foreach (DataRow drItem in drDetailInfo)
                {
                    FillExchangeDetailItemControl(drItem, grpInput);
                }
            }

            // Per-payment rows are loaded only for medical type "16". The grdPerPay SelChange
            // handler is detached while the DataSource is replaced and then called once by hand,
            // so it runs a single time against the new rows. If the query returns no rows, the
            // grid is emptied.
            if (this.medicalType.Equals("16"))
            {
                grdPerPay.SelChange -= this.grdPerPay_SelChange;
                DataSet dsPerPayInfo = exchangeFacade.GetExchangePerPayInfo(sExchangeSN);
                if (dsPerPayInfo != null && dsPerPayInfo.Tables.Count > 0)
                {
                    grdPerPay.DataSource = dsPerPayInfo.Tables[0];
                }
                else
                {
                    grdPerPay.DataSource = null;
                }
                grdPerPay.SelChange += this.grdPerPay_SelChange;
                grdPerPay_SelChange(null, null);
                grdPerPay.AutoSizeCols();
                SetBillCountAndFeeAmntSumValues("PerPay");
            }
            // The total comes from the row's Fee_Amnt rather than from the items, and
            // FillExchangeDetailItemControl skips txtSummary so that this value is not
            // overwritten.
            txtSummary.Value = Convert.ToDecimal(grdExchangeInfo[iRow, "Fee_Amnt"]);
            enableDanju(false);
            ChangeInputStatus(false);

        }

        /// <summary>
        /// Walks the container's controls recursively and writes one detail row into every numeric
        /// input whose Tag equals the row's Item; an input whose name starts with txtItemSum's name
        /// gets SUM, and any other matching input gets AMOUNT. For example, an Item of "A1" with
        /// SUM 120.50 and AMOUNT 3 gives 120.50 to a txtItemSum-prefixed input tagged "A1" and 3 to
        /// another input tagged "A1". Each control that is not a numeric edit is searched in turn,
        /// and one with no children adds nothing.
        /// </summary>
        private void FillExchangeDetailItemControl(DataRow drItem, Control container)
        {
            string sItemName = System.Convert.ToString(drItem["Item"]);
            foreach (Control myCtr in container.Controls)
            {
                if (myCtr is C1.Win.C1Input.C1NumericEdit)
                {
                    C1.Win.C1Input.C1NumericEdit txtInput = (C1.Win.C1Input.C1NumericEdit)myCtr;
                    if (txtInput.Name.Equals("txtSummary")) continue;
                    string sInputName = System.Convert.ToString(txtInput.Tag);
                    if (sItemName.Equals(sInputName))
                    {
                        if (txtInput.Name.StartsWith(this.txtItemSum.Name))
                        {
                            txtInput.Value = System.Convert.ToDecimal(drItem["SUM"]);
                        }
                        else
                        {
                            txtInput.Value = System.Convert.ToDecimal(drItem["AMOUNT"]);
                        }
                    }
                }
                else
                {
                    FillExchangeDetailItemControl(drItem, myCtr);
                }
            }
        }
    }
}
