using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

using C1.Win.C1Input;
using C1.Win.C1List;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    public partial class SYInhExchangeInfoInputForm : Form
    {
        //计算和
        decimal summary = 0;
        public SYInhExchangeInfoInputForm()
        {
            InitializeComponent();
        }

        public string SIdCard
        {
            // Setting a non-blank ID card number runs the query at once, as if the query button
            // had been pressed. A blank or whitespace value only fills the text box.
            set
            {
                sIdCard = value;
                this.txtIDCard.Text = sIdCard;
                if (!string.IsNullOrEmpty(sIdCard.Trim()))
                {
                    this.btnQuery_Click(null, null);
                }
            }
        }
        ExchangeFacade exchangeFacade = new ExchangeFacade();
        VALLENORExchangeFacade gssyexchangefacade = new VALLENORExchangeFacade();
        //常用外地医疗机构
        DataSet rsAllHospital = null;
        DataSet rsMyHospital = null;

        DataView dvOutHospital = new DataView();

        private WaitWindowClass waitWindow = new WaitWindowClass();

        //业务逻辑开关区
        enum enumOpStatus : int
        {
            opNone = 0,
            opQueryPatientInfo = 1,
            opNewRecord = 2,
            opDeleteRecord = 3,
            opEditRecord = 4,
            opSaveRecordAndGenAppTab = 5,
            opSaveRecordAndDelAppTab = 6,
        }

        private enumOpStatus opStatus = enumOpStatus.opNone;

        string sCorpSN = "";
        string sPsnSN = "";
        string sExchangeSN = "";
        string sApproveTableNo = "";

        /// <summary>
        /// These fields hold the values shown before editing so they can be compared with what is
        /// entered.
        /// </summary>
        string sPrevHospital = "";
        string sOldHospital = "";
        string sOldOccurDate = "";
        string sOldDanJuHao = "";
        string sOldZhuYuanHao = "";
        string sOldAreaFlag = "";
        string sOldOtherCityType = "";
        string sIdCard = string.Empty;
        string sOldFee = "0";
        string sOldInhMode = string.Empty;
        string sOldbabyCount = string.Empty;
        string sOldisDifficult = string.Empty;
        string sOldOutHosp = string.Empty;
        string sOldInhDate = string.Empty;
        string sOldELECTRONICINVOICE_CODE="";
        string sOldELECTRONICINVOICE_CHECK="";
        string sOldELECTRONICINVOICE_NO="";
        string sOldElectronicDate="";
        string sOldElectronicInvoice_FEE ="";
       string  sOldOutDate = string.Empty;
        private void SYInhExchangeInfoInputForm_Load(object sender, EventArgs e)
        {
            string sRetMsg = "";
            this.txtOccurDate.Calendar.MaxDate = this.txtOccurDate.Calendar.TodayDate;
            opStatus = enumOpStatus.opNone;
            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
            grdExchangeInfo.AutoSizeCols();

            try
            {
                DataSet DsDictionary = null;
                //取字典
                string TableNames = "D_Medical_Type,D_LOCAL_OR_OTHER_CITIES,D_Other_Cities_Type,D_SEX,D_INH_MODE";
                DsDictionary = gssyexchangefacade.GetDictionaryExtension(TableNames);
                if (!string.IsNullOrEmpty(sRetMsg))
                {
                    MessageBox.Show(this, sRetMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.rsAllHospital = this.exchangeFacade.GetAppointedHospitals(BusinessLogic.ItemStatus.Used.ToString());
                DataSet ds1 = this.exchangeFacade.GetOutAppointedHospitals();
                // A separate copy of the full outside-hospital list is kept. The hospital handler
                // uses it to decide whether a hospital is outside the area, including the three
                // codes that are left out of the selectable list below.
                this.dvOutHospital = ds1.Tables[0].Copy().DefaultView;
                for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                {
                    // Every outside hospital except these three codes is added to the selectable
                    // list, so they can be picked next to the appointed hospitals.
                    if (!ds1.Tables[0].Rows[i]["MI_CODE"].Equals("00000011") && !ds1.Tables[0].Rows[i]["MI_CODE"].Equals("00000012") && !ds1.Tables[0].Rows[i]["MI_CODE"].Equals("00000013"))
                    {
                        this.rsAllHospital.Tables[0].ImportRow(ds1.Tables[0].Rows[i]);
                    }
                }

                //显示授权医院属性
                DataView dv = new DataView();
                dv.Table = DsDictionary.Tables["D_Medical_Type"];
                this.cboMedicalType.DataSource = dv;
                this.cboMedicalType.ValueMember = "Code";
                this.cboMedicalType.DisplayMember = "Name";
                // Only medical type 21 is offered, and it is preselected, so every claim on this
                // form carries that type.
                dv.RowFilter = "code in ('21')";
                cboMedicalType.SelectedValue = "21";
                this.cboMedicalType.Splits[0].DisplayColumns[0].Visible = false;

                this.cboLocalOrOtherCities.DataSource = DsDictionary.Tables["D_LOCAL_OR_OTHER_CITIES"];
                this.cboLocalOrOtherCities.ValueMember = "Code";
                this.cboLocalOrOtherCities.DisplayMember = "Name";
                this.cboLocalOrOtherCities.Splits[0].DisplayColumns[0].Visible = false;

                this.cboSex.DataSource = DsDictionary.Tables["D_SEX"];
                this.cboSex.ValueMember = "Code";
                this.cboSex.DisplayMember = "Name";
                this.cboSex.Splits[0].DisplayColumns[0].Visible = false;
                
                // The difficult-birth combo uses a two-row table built in code, "0" for no and "1"
                // for yes. These are the values stored in IS_DIFFICULT and used as the default
                // when clearing.
                DataTable dbTab = new DataTable();
                dbTab.Columns.AddRange(new DataColumn[] { new DataColumn("code"), new DataColumn("name") });
                DataRow dr1 = dbTab.NewRow();
                dr1["code"] = "0";
                dr1["name"] = "否";
                dbTab.Rows.Add(dr1);

                DataRow dr = dbTab.NewRow();
                dr["code"] = "1";
                dr["name"] = "是";
                dbTab.Rows.Add(dr);

                cboDifficult.DataSource = dbTab;
                cboDifficult.ValueMember = "Code";
                cboDifficult.DisplayMember = "Name";
                cboDifficult.Splits[0].DisplayColumns[0].Visible = false;

                this.cboInhMode.DataSource = DsDictionary.Tables["D_INH_MODE"];
                this.cboInhMode.ValueMember = "Code";
                this.cboInhMode.DisplayMember = "Name";
                this.cboInhMode.Splits[0].DisplayColumns[0].Visible = false;

                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, this.cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);
                ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], cboHospital, "Name", "MI_CODE");


                // The entry fields start disabled until a claim row is selected.
                enableDanju(false);
                ChangeInputStatus(false);

                // The record counters are set once while the grid is still empty, so they start at
                // zero.
                SetGrdRecordNumText();
                ControlCommon.SelectAllText(txtIDCard);
                // Every numeric fee box starts at 0 rather than empty.
                setTxtItem(grpInput);
                // Only the selection column can be edited in the grid; all other cells are
                // read-only.
                ControlCommon.SetAllowEdit(grdExchangeInfo, new string[] { "SelectedColumn" }, true);
            }
            catch (Exception Err)
            {
                MessageBox.Show(this, Err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //设置可输入状态
        private void ChangeInputStatus(bool flag)
        {
            this.cboHospital.Enabled = flag;
            chkShowAllHosp.Enabled = flag;
            txtOccurDate.Enabled = flag;
            txtDanJuHao.Enabled = flag;
            txtElectronicInvoice_NO.Enabled = flag;
            txtElectronicInvoice_CODE.Enabled= flag;
            txtElectronicInfo_Check.Enabled = flag;
            txtElectronicInfo_Date.Enabled = flag;
            txtElectronicInvoice_FEE.Enabled = flag;
            txtBillCount.Enabled = flag;
            cboLocalOrOtherCities.Enabled = flag;
            txtRuYuanRiQi.Enabled = flag;
            txtChuYuanRiQi.Enabled = flag;
            cboInhMode.Enabled = flag;

            // The outside-hospital name can be entered only when the area is 2. In every other
            // case it stays disabled, including when the combo has no selection.
            if (flag && cboLocalOrOtherCities.SelectedIndex >= 0 && this.cboLocalOrOtherCities.SelectedValue.ToString() == "2")
            {
                txtOutHospName.Enabled = flag;
            }
            else
            {
                txtOutHospName.Enabled = false;
            }
            this.txtZhuYuanHao.Enabled =flag;
            this.txtBabyCount.Enabled = flag;
            cboDifficult.Enabled = flag;
            // Read-only state on the fee group and the total panel follows the same flag, so the
            // amounts can be changed only while input is allowed.
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.SetReadOnly(grpInput, !flag, true);
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.SetReadOnly(pnlHeJi, !flag, true);
        }


        /// <summary>
        /// Turns the bill fields on or off like ChangeInputStatus but leaves the grpInput and
        /// pnlHeJi read-only state as it is.
        /// </summary>
        private void enableDanju(bool flag)
        {
            this.cboHospital.Enabled = flag;
            txtOccurDate.Enabled = flag;
            txtDanJuHao.Enabled = flag;
            txtElectronicInvoice_NO.Enabled = flag;
            txtElectronicInvoice_CODE.Enabled = flag;
            txtElectronicInfo_Check.Enabled = flag;
            txtElectronicInfo_Date.Enabled = flag;
            txtElectronicInvoice_FEE.Enabled = flag;
            txtBillCount.Enabled = flag;
            cboLocalOrOtherCities.Enabled = flag;
            chkShowAllHosp.Enabled = flag;
            txtRuYuanRiQi.Enabled = flag;
            txtChuYuanRiQi.Enabled = flag;
            cboInhMode.Enabled = flag;

            if (flag && cboLocalOrOtherCities.SelectedIndex >= 0 && this.cboLocalOrOtherCities.SelectedValue.ToString() == "2")
            {
                txtOutHospName.Enabled = flag;
            }
            else
            {
                txtOutHospName.Enabled = false;
            }


            this.txtZhuYuanHao.Enabled = flag;
            this.txtBabyCount.Enabled = flag;
            this.cboDifficult.Enabled = flag;
        }

        //设置医药费信息显示的条数
        private void SetGrdRecordNumText()
        {
            // Fixed header rows are not counted. For example, one fixed row and five data rows
            // give 5.
            txtCountDetail.Value = grdExchangeInfo.Rows.Count - grdExchangeInfo.Rows.Fixed;
            // Counts the rows whose SelectedColumn is checked, using their SN values.
            txtSelectedCount.Value = Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo).Count;
        }

        #region 详细信息输入项事件

        //重置详些输入至0
        private void setTxtItem(Control container)
        {
            foreach (Control ctr in container.Controls)
            {
                if (ctr is C1NumericEdit)
                {
                    C1NumericEdit txt = (C1NumericEdit)ctr;
                    txt.Value = 0;

                }
                else
                {
                    setTxtItem(ctr);
                }
            }
        }


        //网格编码显示
        private void grdExchangeInfo_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            SetGrdRecordNumText();
        }

        //显示明细信息
        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            // Does nothing when the grid holds only header rows.
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
            {
                return;
            }
            int iRow = grdExchangeInfo.RowSel;
            if (iRow == 0)
            {
                return;
            }
            enableDanju(true);

            ChangeInputStatus(true);
            this.chkShowAllHosp.Checked = false;
            chkShowAllHosp_CheckedChanged(null, null);
            // The row's SN is kept so the detail query below and later actions work on the claim
            // that was clicked.
            sExchangeSN = Convert.ToString(grdExchangeInfo[iRow, "SN"]);
            // The handler is detached while the hospital is set from the grid row, so the area
            // flag is not recomputed from the hospital list here; it is taken from the row's
            // Area_Flag_Code a few lines later.
            cboHospital.SelectedValueChanged -= new EventHandler(cboHospital_SelectedValueChanged);
            if (this.rsMyHospital != null && this.rsMyHospital.Tables.Count > 0 && this.rsMyHospital.Tables[0].Rows.Count > 0)
            {
                cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Medi_Org"]);
            }
            // If the row's hospital is not in the short list (or there is no short list), the full
            // list is bound and the value is set again so older or less common hospitals still
            // show.
            if (cboHospital.SelectedIndex <= -1)
            {
                this.chkShowAllHosp.Checked = true;
                cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Medi_Org"]);
            }
            cboHospital.SelectedValueChanged += new EventHandler(cboHospital_SelectedValueChanged);
            txtOccurDate.Value = Convert.ToString(grdExchangeInfo[iRow, "Fee_Date"]);
            this.txtRuYuanRiQi.Value = Convert.ToString(grdExchangeInfo[iRow, "START_DATE"]);
            this.txtChuYuanRiQi.Value = Convert.ToString(grdExchangeInfo[iRow, "END_DATE"]);
            
            cboLocalOrOtherCities.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Area_Flag_Code"]);
            txtDanJuHao.Value = Convert.ToString(grdExchangeInfo[iRow, "Charge_No"]);
            txtElectronicInvoice_CODE.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_CODE"]);
            txtElectronicInvoice_NO.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_NO"]);
            txtElectronicInfo_Check.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_CHECK"]);
            txtElectronicInfo_Date.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_DATE"]);
            txtElectronicInvoice_FEE.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_FEE"]);
            txtBillCount.Value = Convert.ToInt16(grdExchangeInfo[iRow, "Bill_Count"]);
            this.txtZhuYuanHao.Value = Convert.ToString(grdExchangeInfo[iRow, "DIAG_INH_NO"]);
            cboInhMode.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "INH_MODE"]);
            DataSet ds = gssyexchangefacade.GetExchangeDetailInfo(this.sExchangeSN);
            // The fee boxes are cleared before the detail rows are applied; otherwise amounts from
            // the previously selected claim would stay in items this claim does not have.
            ControlCommon.ClearForm(this.grpInput);
            txtOutHospName.Enabled = false;
            txtOutHospName.Value = Convert.ToString(grdExchangeInfo[iRow, "NOMEDI_ORG"]);
            txtBabyCount.Value = Convert.ToString(grdExchangeInfo[iRow, "BABY_COUNT"]);
            cboDifficult.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "IS_DIFFICULT"]);
            // Each detail row fills the one box whose Tag equals its Item code. A claim with no
            // detail rows leaves every fee box empty after the clear above.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRowCollection drs = ds.Tables[0].Rows;
                foreach (DataRow dr in drs)
                {
                    FillExchangeDetailItemControl(dr, this.grpInput);
                }
            }
            // The total comes from the grid row's Fee_Amnt, not from adding up the item boxes,
            // which is why the fill routine skips txtSummary.
            txtSummary.Value = Convert.ToDecimal(grdExchangeInfo[iRow, "Fee_Amnt"]);
            // The controls are unlocked only while the values are loaded and are locked again at
            // the end, so selecting a row only displays the claim.
            enableDanju(false);
            ChangeInputStatus(false);
        }

        //详细数据显示处理
        private void FillExchangeDetailItemControl(DataRow drItem, Control container)
        {
            string itemCode = Convert.ToString(drItem["Item"]);
            foreach (Control ctr in container.Controls)
            {
                if (ctr is C1NumericEdit)
                {
                    C1NumericEdit txt = (C1NumericEdit)ctr;
                    // txtSummary has no item code and is filled separately from the claim total.
                    if (!txt.Name.Equals("txtSummary"))
                    {
                        string textTag = Convert.ToString(txt.Tag);
                        if (itemCode.Equals(textTag))
                        {
                            txt.Value = Convert.ToDecimal(drItem["SUM"]);
                        }
                        else
                        {
                            txt.Value = string.IsNullOrEmpty(txt.Value.ToString()) ? 0 : txt.Value;
                        }
                    }
                }
                else
                {
                    FillExchangeDetailItemControl(drItem, ctr);
                }
            }
        }


        #endregion

        //添加全部的医疗机构
        private void chkShowAllHosp_CheckedChanged(object sender, EventArgs e)
        {
            // Checked binds all hospitals; unchecked binds the short list, or no list at all when
            // that list is missing or empty.
            if (chkShowAllHosp.Checked)
            {
                ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], cboHospital, "Name", "MI_CODE");
            }
            else
            {
                if (this.rsMyHospital != null && this.rsMyHospital.Tables.Count > 0 && this.rsMyHospital.Tables[0].Rows.Count > 0)
                {
                    ControlCommon.BindingDataTableToComboBox(rsMyHospital.Tables[0], cboHospital, "Name", "MI_CODE");
                }
                else
                {
                    cboHospital.DataSource = null;
                }
            }

            // Runs the key-up matching once after rebinding, so an empty hospital text clears the
            // selection and resets the area to 1.
            cboHospital_KeyUp(cboHospital, new KeyEventArgs(Keys.None));
        }

        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            C1.Win.C1List.C1Combo cbo = sender as C1.Win.C1List.C1Combo;
            // Empty text clears the hospital choice and falls back to area 1. Otherwise the typed
            // text is matched against code, name, short name and input-method columns.
            if (string.IsNullOrEmpty(cbo.Text.ToString().Trim()))
            {
                cbo.SelectedIndex = -1;
                cboLocalOrOtherCities.SelectedValue = 1;
                return;
            }
            if (cbo != null)
            {
                C1Extension.MatchCboByTextOnKeyUp(cbo, e, "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD");
            }
        }

        private void cboHospital_SelectedValueChanged(object sender, EventArgs e)
        {

            cboLocalOrOtherCities.Enabled = true;
            if (cboHospital.SelectedValue != null)
            {
                // Single quotes are doubled so a code containing a quote cannot break the Select
                // filter expression.
                DataRow[] hospOutRows = this.dvOutHospital.Table.Select("MI_CODE='" + this.cboHospital.SelectedValue.ToString().Replace("'", "''") + "'");
                // A hospital found in the outside-hospital list sets the area to 2; any other
                // hospital sets it to 1. The combo is unlocked only while this value is set and is
                // then locked, so users cannot change the area by hand.
                if (hospOutRows.Length > 0)
                {
                    cboLocalOrOtherCities.SelectedValue = 2;
                }
                else
                {
                    cboLocalOrOtherCities.SelectedValue = 1;
                }
            }
            cboLocalOrOtherCities.Enabled = false;
        }

        #region 【清空】按钮 btnClear_Click
        /// <summary>
        /// Resets all identifiers of the current person, claim and approval table so later actions
        /// do not use the previous person's data.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.cboHospital.DataSource = null;
            sCorpSN = "";
            sPsnSN = "";
            sExchangeSN = "";
            sApproveTableNo = "";

            ControlCommon.ClearForm(this);
            txtBillCount.Value = 0;
            cboLocalOrOtherCities.SelectedValue = "1";
            cboMedicalType.SelectedValue = 21;
            this.btnNew.Enabled = false;
            this.btnDel.Enabled = false;
            this.btnEdit.Enabled = false;
            this.btnSave.Enabled = false;
            this.btnGenAppTab.Enabled = false;



            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);

            // The bill fields are unlocked before their defaults are written and locked again
            // afterwards, leaving the form in the same read-only state as after loading.
            enableDanju(true);
            ClearExchangeInfoData();

            ChangeInputStatus(false);

            enableDanju(false);
            SetGrdRecordNumText();

            //合计
            this.SetBillCountAndFeeAmntSumValues("notPerPay");
        }

        //清空就诊信息
        private void ClearExchangeInfoData()
        {
            // Defaults used for a fresh bill: a bill count of 1, area 1, a baby count of 1, and
            // not a difficult birth.
            cboHospital.Text = "";
            txtOccurDate.Value = null;
            txtDanJuHao.Value = "";
            txtElectronicInvoice_CODE.Value = "";
            txtElectronicInvoice_FEE.Value = "";
            txtElectronicInvoice_NO.Value = "";
            txtElectronicInfo_Check.Value ="";
            txtElectronicInfo_Date.Value = "";
            txtBillCount.Value = 1;
            cboLocalOrOtherCities.SelectedValue = "1";
            txtOutHospName.Value = "";
            this.txtRuYuanRiQi.Value ="";
            this.txtChuYuanRiQi.Value ="";
            cboInhMode.Text = "";
            txtZhuYuanHao.Text = "";
            this.txtBabyCount.Value ="1";
            this.cboDifficult.SelectedValue ="0";
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.ClearForm(grpInput);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupSearch;
        private C1.Win.C1Input.C1TextBox txtZhuYuanHao;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grpInput;
        private System.Windows.Forms.Label lblHeJi;
        private System.Windows.Forms.Label lblQiTa;
        private System.Windows.Forms.Label lblCaiLiaoFei;
        private System.Windows.Forms.Label lblKongTiaoFei;
        private System.Windows.Forms.Label lblPeiChuangFei;
        private System.Windows.Forms.Label lblQuNuanFei;
        private System.Windows.Forms.Label lblMaZuiFei;
        private System.Windows.Forms.Label lblJieShengFei;
        private System.Windows.Forms.Label lblZhenLiaoFei;
        private System.Windows.Forms.Label lblHuLiFei;
        private System.Windows.Forms.Label lblShuYangFei;
        private System.Windows.Forms.Label lblShuXueFei;
        private System.Windows.Forms.Label lblHuaYanFei;
        private System.Windows.Forms.Label lblShouShuFei;
        private System.Windows.Forms.Label lblZhiLiaoFei;
        private System.Windows.Forms.Label lblJianChaFei;
        private System.Windows.Forms.Label lblZhongCaoYao;
        private System.Windows.Forms.Label lblZhongChengYao;
        private System.Windows.Forms.Label lblXiYaoFei;
        private System.Windows.Forms.Label lblChuangWeiFei;
        private C1.Win.C1Input.C1NumericEdit txtSummary;
        private C1.Win.C1Input.C1NumericEdit txtQiTa;
        private C1.Win.C1Input.C1NumericEdit txtCaiLiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtKongTiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtPeiChuangFei;
        private C1.Win.C1Input.C1NumericEdit txtQuNuanFei;
        private C1.Win.C1Input.C1NumericEdit txtMaZuiFei;
        private C1.Win.C1Input.C1NumericEdit txtJieShengFei;
        private C1.Win.C1Input.C1NumericEdit txtZhenLiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtHuLiFei;
        private C1.Win.C1Input.C1NumericEdit txtShuYangFei;
        private C1.Win.C1Input.C1NumericEdit txtShuXueFei;
        private C1.Win.C1Input.C1NumericEdit txtHuaYanFei;
        private C1.Win.C1Input.C1NumericEdit txtShouShuFei;
        private C1.Win.C1Input.C1NumericEdit txtZhiLiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtJianChaFei;
        private C1.Win.C1Input.C1NumericEdit txtZhongCaoYao;
        private C1.Win.C1Input.C1NumericEdit txtZhongChengYao;
        private C1.Win.C1Input.C1NumericEdit txtXiYaoFei;
        private C1.Win.C1Input.C1NumericEdit txtChuangWeiFei;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1Input.C1TextBox txtDanJuHao;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1List.C1Combo cboLocalOrOtherCities;
        private C1.Win.C1List.C1Combo cboHospital;
        private C1.Win.C1Input.C1DateEdit txtOccurDate;
        private System.Windows.Forms.CheckBox chkShowAllHosp;
        private System.Windows.Forms.CheckBox chkSelectedAll;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Input.C1NumericEdit txtFeeSum;
        private System.Windows.Forms.Label label38;
        private C1.Win.C1Input.C1NumericEdit txtBillCountSum;
        private System.Windows.Forms.Label label37;
        private C1.Win.C1Input.C1TextBox txtCountDetail;
        private C1.Win.C1Input.C1TextBox txtSelectedCount;
        private System.Windows.Forms.GroupBox grpExchangeList;
        private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox grpBillInfo;
        private System.Windows.Forms.Label label12;
        private C1.Win.C1List.C1Combo cboInhMode;
        private C1.Win.C1Input.C1DateEdit txtChuYuanRiQi;
        private C1.Win.C1Input.C1DateEdit txtRuYuanRiQi;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnGenAppTab;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel pnlButtons;
        private C1.Win.C1List.C1Combo cboDifficult;
        private System.Windows.Forms.Label label14;
        private C1.Win.C1Input.C1TextBox txtBabyCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private C1.Win.C1Input.C1NumericEdit txtYiShiFei;
        private System.Windows.Forms.Label label13;
        private C1.Win.C1List.C1Combo cboSex;
        private System.Windows.Forms.TextBox txtIDCard;
        private C1.Win.C1List.C1Combo cboMedicalType;
        internal System.Windows.Forms.Label lblMedType;
        internal System.Windows.Forms.Label lblIDCard;
        internal System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.Label lblCorp;
        internal System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label17;
        private C1.Win.C1Input.C1TextBox txtBillCount;
        private C1.Win.C1Input.C1TextBox txtOutHospName;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Panel pnlHeJi;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_NO;
        private System.Windows.Forms.Label label42;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_CODE;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label43;
        private C1.Win.C1Input.C1TextBox txtElectronicInfo_Check;
        private C1.Win.C1Input.C1DateEdit txtElectronicInfo_Date;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label7;
        private C1.Win.C1Input.C1NumericEdit txtElectronicInvoice_FEE;

    }
}
