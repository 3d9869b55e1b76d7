/*
 * Looks up an insured person by ID number, checks their insurance enrollment, then lets the
 * operator add, edit or delete that person's inpatient exchange records, which are listed in a
 * grid. Load fills the dictionary combos and builds one hospital list from local hospitals plus
 * out-of-town ones. A successful query stores sCorpSN and sPsnSN, which the listing and later
 * calls reuse, and it enables the action buttons. New and Edit set the shared opStatus and lock
 * the grid and the other buttons. A second click on the same button returns to opNone and restores
 * them. Delete removes the checked grid rows through the facade and then reruns the query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.Common;
using C1.Win.C1List;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    public partial class InhExchangeInfoInputForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fixed code used twice: it filters the medical-type dictionary down to one entry, and it
        /// is the type passed when listing exchange records, so the combo can only ever show that
        /// one value.
        /// </summary>
        private readonly string MedicalType = "21";
        /// <summary>
        /// opNone means browsing. btnNew's first click sets opAddNew and btnEdit's first click sets
        /// opEdit. The matching second click resets it, and InitOtherCityType reads it to preset a
        /// value only while adding.
        /// </summary>
        private enum enumOpStatus { opNone, opAddNew, opEdit }
        private enumOpStatus opStatus;
        private ExchangeFacade exchangeFacade = new ExchangeFacade();

        /// <summary>
        /// After Load this holds the available local hospitals with the out-of-town rows appended
        /// to its first table, and dvAllHospital wraps that table as the cboHospital source.
        /// </summary>
        private DataSet dsAllHospital;
        /// <summary>
        /// Filled on each successful query with the hospitals named in the person's hosp_1 to
        /// hosp_5 columns; dvMyHospital wraps its first table.
        /// </summary>
        private DataSet dsMyHospital;
        private DataView dvAllHospital = new DataView();
        private DataView dvMyHospital = new DataView();
        /// <summary>
        /// Replaced on Load by the default view of a copied table, so filters set on it do not
        /// touch the rows imported into dsAllHospital.
        /// </summary>
        private DataView dvOutHospital = new DataView();

        /// <summary>
        /// Both keys come from the person row of the last successful query and are empty until
        /// then; btnClear empties them again.
        /// </summary>
        private string sCorpSN = "";
        private string sPsnSN = "";
        /// <summary>
        /// Key of the exchange record picked for editing; btnEdit refuses to start while it is
        /// empty, and btnNew and btnClear reset it.
        /// </summary>
        private string sExchangeSN = "";
        private string sBelongCorpSSN = "";
        private string sBelongCorpName = "";
        /// <summary>
        /// Default hospital for new records, taken from cboHospital only while it is still empty,
        /// so the first choice sticks; btnClear does not reset it.
        /// </summary>
        private string sPrevHospital = "";
        private decimal summary;

        /// <summary>
        /// Shared by the query: shown before the lookup and hidden in its finally block on every
        /// exit.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();

        private System.ComponentModel.IContainer components;
        private GroupBox groupSearch;
        private C1Combo cboMedicalType;
        internal Label label1;
        private TextBox txtSSN;
        private TextBox txtMedPsnType;
        internal Label lbIdCard;
        internal Label lbMedPsnType;
        private TextBox txtCorpName;
        internal Label lbSsn;
        internal Label lbName;
        private TextBox txtName;
        private TextBox txtSex;
        internal Label lbCorpName;
        internal Label lbSex;
        private TextBox txtICCard;
        internal Label lblICCard;
        private Panel pnlButtons;
        private Button btnClear;
        private Button btnQuery;
        private Button btnNew;
        private Button btnDel;
        private Button btnEdit;
        private Button btnSave;
        private Button btnGenAppTab;
        private Button btnExit;
        private GroupBox grpBillInfo;
        private GroupBox grpInput;
        private Label label8;
        private C1.Win.C1Input.C1TextBox txtZhuYuanHao;
        private Label label7;
        private Label label2;
        private Label label6;
        private C1Combo cboOtherCitiesType;
        private Label label3;
        private C1.Win.C1Input.C1TextBox txtDanJuHao;
        private Label label4;
        private C1Combo cboLocalOrOtherCities;
        private C1Combo cboHospital;
        private C1.Win.C1Input.C1DateEdit txtJieZhangRiQi;
        private CheckBox chkShowAllHosp;
        private C1.Win.C1Input.C1DateEdit txtChuYuanRiQi;
        private C1.Win.C1Input.C1DateEdit txtRuYuanRiQi;
        private Label label10;
        private Label label9;
        private Label label13;
        private Label label12;
        private C1Combo cboInhMode;
        private C1Combo cboInhType;
        private Label label11;
        private C1.Win.C1Input.C1NumericEdit txtZhuYuanTianShu;
        private TextBox txtIDCard;
        private C1.Win.C1Input.C1NumericEdit txtChuangWeiFei;
        private C1.Win.C1Input.C1NumericEdit txtHeJi;
        private C1.Win.C1Input.C1NumericEdit txtQiTa;
        private C1.Win.C1Input.C1NumericEdit txtCaiLiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtKongTiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtPeiChuangFei;
        private C1.Win.C1Input.C1NumericEdit txtQuNuanFei;
        private C1.Win.C1Input.C1NumericEdit txtMaZuiFei;
        private C1.Win.C1Input.C1NumericEdit txtYingErFei;
        private C1.Win.C1Input.C1NumericEdit txtJieShengFei;
        private C1.Win.C1Input.C1NumericEdit txtBiChao;
        private C1.Win.C1Input.C1NumericEdit txtZhenLiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtHuLiFei;
        private C1.Win.C1Input.C1NumericEdit txtShuYangFei;
        private C1.Win.C1Input.C1NumericEdit txtShuXueFei;
        private C1.Win.C1Input.C1NumericEdit txtHuaYanFei;
        private C1.Win.C1Input.C1NumericEdit txtShouShuFei;
        private C1.Win.C1Input.C1NumericEdit txtFangSheFei;
        private C1.Win.C1Input.C1NumericEdit txtZhiLiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtJianChaFei;
        private C1.Win.C1Input.C1NumericEdit txtZhongCaoYao;
        private C1.Win.C1Input.C1NumericEdit txtZhongChengYao;
        private C1.Win.C1Input.C1NumericEdit txtXiYaoFei;
        private Label lblZhiLiaoFei;
        private Label lblJianChaFei;
        private Label lblZhongCaoYao;
        private Label lblZhongChengYao;
        private Label lblXiYaoFei;
        private Label lblChuangWeiFei;
        private Label lblQiTa;
        private Label lblCaiLiaoFei;
        private Label lblKongTiaoFei;
        private Label lblPeiChuangFei;
        private Label lblQuNuanFei;
        private Label lblMaZuiFei;
        private Label lblYingErFei;
        private Label lblJieShengFei;
        private Label lblBiChao;
        private Label lblZhenLiaoFei;
        private Label lblHuLiFei;
        private Label lblShuYangFei;
        private Label lblShuXueFei;
        private Label lblHuaYanFei;
        private Label lblShouShuFei;
        private Label lblFangSheFei;
        private Label lblHeJi;
        private SplitContainer splitContainer1;
        private GroupBox grpExchangeList;
        private C1FlexGrid grdExchangeInfo;
        private Panel panel3;
        private Panel panel1;
        private C1.Win.C1Input.C1NumericEdit txtFeeSum;
        private Label label38;
        private C1.Win.C1Input.C1NumericEdit txtBillCountSum;
        private Label label37;
        private C1.Win.C1Input.C1TextBox txtSelectedCount;
        private C1.Win.C1Input.C1TextBox txtCountDetail;
        private Label label35;
        private Label label39;
        private Label label36;
        private CheckBox chkSelectedAll;
        private TextBox txtOutHospName;
        private Label label5;
        private C1.Win.C1Input.C1NumericEdit txtElectronicInvoice_FEE;
        private Label label44;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_NO;
        private Label label42;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_CODE;
        private Label label63;
        private Label label43;
        private C1.Win.C1Input.C1DateEdit txtElectronicInfo_Date;
        private Label label14;
        private C1.Win.C1Input.C1TextBox txtElectronicInfo_Check;

        public InhExchangeInfoInputForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载时执行
        /// </summary>
        private void InhExchangeInfoInputForm_Load(object sender, System.EventArgs e)
        {
            // dsDic is read by table name for each combo below, so all five dictionary tables must
            // come back from the single call.
            DataSet dsDic = null;

            opStatus = enumOpStatus.opNone;

            // Setting the row count to the fixed count leaves only header rows, so the grid starts
            // empty until a query fills it.
            grdExchangeInfo.Rows.Count = grdExchangeInfo.Rows.Fixed;
            grdExchangeInfo.AutoSizeCols();

            //获取数据
            string dicExt = "D_Medical_Type,D_Local_Or_Other_Cities,D_Other_Cities_Type,D_Inh_Type,D_Inh_Mode";
            // The comma-separated names select the dictionary tables; each name must match a
            // Tables[...] key used below or that lookup yields null.
            dsDic = exchangeFacade.GetDictionaryExtension(dicExt);

            dsAllHospital = exchangeFacade.GetAppointedHospitals(Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.BusinessLogic.ItemStatus.AvailableItems.ToString());
            dvAllHospital.Table = dsAllHospital.Tables[0];

            //获取外地的定点医院
            DataSet dsOutHosptial = exchangeFacade.GetOutAppointedHospitals();
            // Copy() detaches the view from the source table so the loop below can import the same
            // rows without sharing them.
            dvOutHospital = dsOutHosptial.Tables[0].Copy().DefaultView;
            // ImportRow copies each out-of-town row, with its values and state, into the local
            // hospital table; columns missing from the target are dropped. The hospital combo
            // therefore lists both kinds.
            for (int i = 0; i < dsOutHosptial.Tables[0].Rows.Count; i++)
            {
                dsAllHospital.Tables[0].ImportRow(dsOutHosptial.Tables[0].Rows[i]);
            }
            DataView dv = new DataView();
            dv.Table = dsDic.Tables["D_Medical_Type"];
            // Filter is built by concatenation, giving "Code = '21'" here, so only the matching
            // dictionary row is offered.
            dv.RowFilter = "Code = '" + MedicalType + "'";
            cboMedicalType.DataSource = dv;
            cboMedicalType.ValueMember = "Code";
            cboMedicalType.DisplayMember = "Name";
            cboMedicalType.SelectedValue = MedicalType;
            // Each dictionary combo hides its first display column, leaving the remaining columns
            // visible in the dropdown.
            cboMedicalType.Splits[0].DisplayColumns[0].Visible = false;

            cboInhType.DataSource = dsDic.Tables["D_Inh_Type"];
            cboInhType.ValueMember = "Code";
            cboInhType.DisplayMember = "Name";
            cboInhType.Splits[0].DisplayColumns[0].Visible = false;
            cboInhMode.DataSource = dsDic.Tables["D_Inh_Mode"];
            cboInhMode.ValueMember = "Code";
            cboInhMode.DisplayMember = "Name";
            cboInhMode.Splits[0].DisplayColumns[0].Visible = false;

            cboLocalOrOtherCities.DataSource = dsDic.Tables["D_Local_Or_Other_Cities"];
            cboLocalOrOtherCities.ValueMember = "Code";
            cboLocalOrOtherCities.DisplayMember = "Name";
            cboLocalOrOtherCities.Splits[0].DisplayColumns[0].Visible = false;

            cboOtherCitiesType.DataSource = dsDic.Tables["D_Other_Cities_Type"];
            cboOtherCitiesType.ValueMember = "Code";
            cboOtherCitiesType.DisplayMember = "Name";
            cboOtherCitiesType.Splits[0].DisplayColumns[0].Visible = false;

            chkShowAllHosp.Checked = true;

            // Inputs stay read-only until New or Edit switches them on.
            ChangeInputStatus(false);

            SetGrdRecordNumText();
            txtIDCard.Focus();
        }

        /// <summary>
        /// Enables the other-city type only when the local/other combo is enabled and has a value
        /// other than "1". With "1" the dependent combo is disabled and emptied; with any other
        /// value it follows the parent's Enabled state and, while adding, defaults to "1". Nothing
        /// happens when the parent is disabled or has no selection, so this must run before btnNew
        /// disables it.
        /// </summary>
        private void InitOtherCityType()
        {
            if (cboLocalOrOtherCities.Enabled == true && cboLocalOrOtherCities.SelectedIndex > -1)
            {
                if (cboLocalOrOtherCities.SelectedValue.ToString().Equals("1"))
                {
                    cboOtherCitiesType.Enabled = false;
                    ControlCommon.ClearCombo(cboOtherCitiesType);
                    cboOtherCitiesType.Text = "";
                }
                else
                {
                    cboOtherCitiesType.Enabled = cboLocalOrOtherCities.Enabled;
                    if (opStatus == enumOpStatus.opAddNew)
                        cboOtherCitiesType.SelectedValue = "1";
                }
            }
        }

        /// <summary>
        /// Returns the form to its no-person state: person keys and fields are emptied, the grid
        /// and inputs are cleared, and every action except Query and Clear is disabled.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // Detaching the source before reattaching dvAllHospital forces the combo to rebind to
            // the full hospital view.
            cboHospital.DataSource = null;
            sCorpSN = "";
            sPsnSN = "";
            sBelongCorpSSN = "";
            sBelongCorpName = "";
            sExchangeSN = "";
            cboHospital.DataSource = dvAllHospital;

            txtIDCard.Text = "";
            txtName.Text = "";
            txtSex.Text = "";
            txtSSN.Text = "";
            txtCorpName.Text = "";
            txtMedPsnType.Text = "";

            btnNew.Enabled = false;
            btnDel.Enabled = false;
            btnEdit.Enabled = false;
            btnSave.Enabled = false;
            btnGenAppTab.Enabled = false;

            grdExchangeInfo.Rows.Count = grdExchangeInfo.Rows.Fixed;
            ClearExchangeInfoData();
            ChangeInputStatus(false);

            SetGrdRecordNumText();
            SetBillCountAndFeeAmntSumValues();

            txtIDCard.Focus();
        }

        /// <summary>
        /// Validates the typed ID, loads the person and their enrollment, builds their hospital
        /// view and lists their exchange records. Any early return still passes through the finally
        /// block.
        /// </summary>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            string verifyRetExp = string.Empty;
            string verifyRetMsg = string.Empty;

            // Longer than 18 characters is rejected before any format check.
            if (txtIDCard.Text.Trim().Length > 18)
            {
                MessageBox.Show(this, "系统目前只接受小于等于18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            // IDs recognised as foreign skip checksum verification; all others must pass
            // VerifyIdCardNo, whose message is shown on failure.
            if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()) &&
                !DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out verifyRetExp, out verifyRetMsg))
            {
                MessageBox.Show(this, verifyRetMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataSet ds = exchangeFacade.GetPersonByIdCard(txtIDCard.Text.Trim(), OperatorInfo.CorpSn, AppVersionInfo.App_info);
                // A message returned by a passing verification still aborts here, after the lookup
                // has already run; the foreign-ID path leaves it empty.
                if (!string.IsNullOrEmpty(verifyRetMsg))
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, verifyRetMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }
                // A person counts as found only when the first table has at least one row, and
                // only that first row is read.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    string psnIDCard = Convert.ToString(ds.Tables[0].Rows[0]["IDCARD"]);
                    string psnName = Convert.ToString(ds.Tables[0].Rows[0]["PSN_NAME"]);
                    string medpsnType = Convert.ToString(ds.Tables[0].Rows[0]["FEEPSNTYPE"]);
                    sCorpSN = Convert.ToString(ds.Tables[0].Rows[0]["CorpSN"]);
                    sPsnSN = Convert.ToString(ds.Tables[0].Rows[0]["PsnSN"]);
                    txtName.Text = Convert.ToString(ds.Tables[0].Rows[0]["Psn_Name"]);
                    txtSex.Text = Convert.ToString(ds.Tables[0].Rows[0]["Sex"]);
                    txtMedPsnType.Text = Convert.ToString(ds.Tables[0].Rows[0]["MEDPSNTYPE_NAME"]);
                    txtSSN.Text = Convert.ToString(ds.Tables[0].Rows[0]["SSN"]);
                    txtCorpName.Text = Convert.ToString(ds.Tables[0].Rows[0]["Corp_Name"]);

                    //查询被保险人参保信息
                    DataSet dsPsnSSState = exchangeFacade.GetPsnSSState(sPsnSN);
                    // With no enrollment rows both checks are skipped. Otherwise, any row with
                    // type '21' and state '0' blocks the person, and failing that a zero from
                    // GetPersonSSState blocks them.
                    if (dsPsnSSState.Tables[0].Rows.Count > 0)//人员的参保信息存在
                    {
                        if (dsPsnSSState.Tables[0].Select("SSTYPE = '21' AND PSNSSSTATE = '0'").Length > 0)//参加医疗保险的险种
                        {
                            waitWindow.Hide();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(this, "公民身份号码为" + psnIDCard + "的人员" + psnName + "当前没有参加医疗保险,不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ControlCommon.SelectAllText(txtIDCard);
                            return;
                        }
                        else if (exchangeFacade.GetPersonSSState(sPsnSN) == 0)
                        {
                            waitWindow.Hide();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(this, "公民身份号码为" + psnIDCard + "的人员" + psnName + "当前处于未参保状态，不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ControlCommon.SelectAllText(txtIDCard);
                            return;
                        }
                    }

                    //定点医院
                    System.Text.StringBuilder execStr = new System.Text.StringBuilder();
                    // Joins the non-blank hosp_1 to hosp_5 codes into an OR filter. For example,
                    // hosp_1 = A and hosp_3 = B give "Or (Mi_Code = 'A')Or (Mi_Code = 'B')";
                    // Remove(0, 3) then drops the leading "Or ". If no code is present an empty
                    // string is sent.
                    for (int i = 1; i <= 5; i++)
                    {
                        string hospcol = "hosp_" + i;
                        if (ds.Tables[0].Rows[0][hospcol] != DBNull.Value && ds.Tables[0].Rows[0][hospcol].ToString().Trim() != "")
                        {
                            execStr.Append("Or (Mi_Code = '").Append(ds.Tables[0].Rows[0][hospcol]).Append("')");
                        }
                    }
                    if (execStr.Length > 0)
                    {
                        execStr.Remove(0, 3);
                    }
                    dsMyHospital = exchangeFacade.GetSpecialHospital(execStr.ToString());
                    dvMyHospital.Table = dsMyHospital.Tables[0];
                    // The combo is bound to the full hospital view, not to the person's own
                    // hospitals.
                    cboHospital.DataSource = dvAllHospital;
                    
                    btnNew.Enabled = true;
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                    btnGenAppTab.Enabled = true;
                    btnNew.Focus();
                    // Lists records using the keys just stored, so it must follow the assignments
                    // above.
                    QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, MedicalType);
                }
                else
                {
                    waitWindow.Hide();
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "没有查询到该公民身份号码报销人员信息，请确认录入的号码是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure from the facade calls is shown as a message and the ID is reselected
                // for retyping.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            finally
            {
                // Runs after every return in the try block, so the wait window is hidden and the
                // record count refreshed on all paths.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                SetGrdRecordNumText();
            }
        }

        /// <summary>
        /// Toggles add mode. The first click locks the grid and buttons, clears the inputs and
        /// presets defaults, and the button becomes Cancel. The second click clears the hospital
        /// filters, restores the buttons and reselects the first data row.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            if (opStatus == enumOpStatus.opNone)
            {
                opStatus = enumOpStatus.opAddNew;
                btnNew.Text = "取消[&C]";
                grdExchangeInfo.Enabled = false;

                // Remembered before the inputs are cleared, then restored below once
                // ChangeInputStatus has enabled the combo.
                if (sPrevHospital == "" && cboHospital.SelectedValue != null)
                {
                    sPrevHospital = cboHospital.SelectedValue.ToString();
                }

                chkShowAllHosp.Checked = false;

                ClearExchangeInfoData();
                ChangeInputStatus(true);
                cboHospital.SelectedValue = sPrevHospital;

                btnClear.Enabled = false;
                btnQuery.Enabled = false;
                btnDel.Enabled = false;
                btnEdit.Enabled = false;
                btnSave.Enabled = true;
                btnGenAppTab.Enabled = false;

                // New records start with the codes "0", "0" and "1" in these three combos.
                cboInhMode.SelectedValue = "0";
                cboInhType.SelectedValue = "0";
                cboLocalOrOtherCities.SelectedValue = "1";

                sExchangeSN = "";

                cboHospital.Focus();
                // The handler is invoked directly while the combo is still enabled, so its
                // dependent-control logic sees the default value; disabling it afterwards keeps
                // new records at that value.
                cboLocalOrOtherCities_SelectedValueChanged(null, null);
                cboLocalOrOtherCities.Enabled = false;
            }
            else
            {
                opStatus = enumOpStatus.opNone;
                btnNew.Text = "新增[&N]";
                grdExchangeInfo.Enabled = true;

                dvAllHospital.RowFilter = "";
                dvMyHospital.RowFilter = "";
                chkShowAllHosp.Checked = true;

                ClearExchangeInfoData();
                ChangeInputStatus(false);

                btnClear.Enabled = true;
                btnQuery.Enabled = true;
                btnDel.Enabled = true;
                btnEdit.Enabled = true;
                btnSave.Enabled = false;
                btnGenAppTab.Enabled = true;

                // Selecting the first data cell only makes sense when rows exist below the fixed
                // header rows.
                if (grdExchangeInfo.Rows.Count > grdExchangeInfo.Rows.Fixed)
                {
                    grdExchangeInfo.Select(grdExchangeInfo.Rows.Fixed, grdExchangeInfo.Cols.Fixed, true);
                }
            }
        }

        /// <summary>
        /// Deletion needs both a grid selection and at least one checked row. Keys are read from
        /// the SN column of rows whose SelectedColumn is checked. The confirmation defaults to No.
        /// </summary>
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            if (grdExchangeInfo.Rows.Selected.Count == 0)
            {
                MessageBox.Show("请先选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                grdExchangeInfo.Focus();
                return;
            }
            List<string> selectedList = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo);
            if (selectedList.Count == 0)
            {
                MessageBox.Show(this, "请选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("请确认是否要删除选中的交易信息？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                grdExchangeInfo.Focus();
                return;
            }
            
            exchangeFacade.DeleteExchangeInfo(selectedList);
            MessageBox.Show("已经成功删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            grdExchangeInfo.Focus();
            // Reloads by rerunning the full query on the current ID text, which also repeats the
            // validation and enrollment checks.
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// Toggles edit mode for the record held in sExchangeSN. The first click unlocks the inputs
        /// except the local/other combo and locks the grid and other buttons. The second click
        /// undoes that and reruns the grid selection handler.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (opStatus == enumOpStatus.opNone)
            {
                if (sExchangeSN == "")
                {
                    MessageBox.Show("请选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    grdExchangeInfo.Focus();
                    return;
                }
                opStatus = enumOpStatus.opEdit;
                btnEdit.Text = "取消[&C]";
                ChangeInputStatus(true);
                grdExchangeInfo.Enabled = false;
                btnClear.Enabled = false;
                btnQuery.Enabled = false;
                btnDel.Enabled = false;
                btnNew.Enabled = false;
                btnSave.Enabled = true;
                btnGenAppTab.Enabled = false;
                cboLocalOrOtherCities.Enabled = false;

                // The hospital handler is run once edit mode is active so its logic applies to the
                // current hospital.
                cboHospital_SelectedValueChanged(sender, e);
            }
            else if (opStatus == enumOpStatus.opEdit)
            {
                opStatus = enumOpStatus.opNone;
                btnEdit.Text = "编辑[&E]";
                grdExchangeInfo.Enabled = true;
                ChangeInputStatus(false);
                btnClear.Enabled = true;
                btnQuery.Enabled = true;
                btnDel.Enabled = true;
                btnNew.Enabled = true;
                btnSave.Enabled = false;
                btnGenAppTab.Enabled = true;

                // Runs after the grid is re-enabled, refreshing the form from the current grid
                // selection.
                grdExchangeInfo_SelChange(sender, e);
            }
        }

        //计算各项费用合计
        private decimal CalcSumOfItems()
        {
            // Sums the Value of each C1NumericEdit placed directly in grpInput whose Tag is set.
            // Untagged editors and controls inside nested containers are skipped. For example, two
            // tagged fields holding 120.5 and 30 return 150.5.
            decimal fee = 0;
            foreach (System.Windows.Forms.Control c in grpInput.Controls)
            {
                C1.Win.C1Input.C1NumericEdit ctb = c as C1.Win.C1Input.C1NumericEdit;
                if (ctb != null && ctb.Tag != null)
                {
                    fee += Convert.ToDecimal(ctb.Value);
                }
            }
            return fee;
        }

        /// <summary>
        /// Write-only entry point: sets the ID text and, when it is not blank, runs the same query
        /// as the Query button.
        /// </summary>
        public string PersonCardId
        {
            set
            {
                txtIDCard.Text = value;
                if (!String.IsNullOrEmpty(txtIDCard.Text.Trim()))
                {
                    btnQuery_Click(null, null);
                }
            }
        }
    }
}
