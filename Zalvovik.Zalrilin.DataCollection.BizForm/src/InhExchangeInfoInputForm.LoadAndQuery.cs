/*
 * Fills the combo boxes from dictionary and hospital lookups when the form opens, then looks up a
 * person by ID card number. If the person is unknown, the form unlocks blank entry fields. If the
 * person is found, it fills the person fields and lists that person's exchange records in
 * grdExchangeInfo. State carries from one step to the next: the query sets sCorpSN and sPsnSN, and
 * _medicaltype limits which exchange records GetExchangeInfo returns. dvMedPSNType is filtered per
 * query and dvHosp/dvAllHosp are swapped by the checkbox. The load handler must run before a
 * query, because the query selects values in combos whose data sources are bound only at load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    public partial class InhExchangeInfoInputForm
    {
        /// <summary>
        /// Single facade instance used for every dictionary, hospital, person and exchange lookup
        /// in this part of the form.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// Shown for the duration of a person query and hidden in the query's finally block, so
        /// early returns and exceptions still close it.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// opAddNew while browsing (new entries possible) and opEdit while an existing record is
        /// being changed; btnEdit toggles between the two.
        /// </summary>
        private enumOpStatus opStatus = enumOpStatus.opAddNew;

        /// <summary>
        /// Taken from the found person's row and used to select the matching entry in cboCorpName,
        /// which is keyed by CorpSN.
        /// </summary>
        private string sCorpSN = "";         //单位顺序号
        /// <summary>
        /// Set from the found person's PsnSN and passed to QueryAndDisplayExchangeInfo; reset to
        /// empty when the ID card matches no stored person.
        /// </summary>
        private string sPsnSN = "";          //个人顺序号
        private string sExchangeSN = "";     //交易顺序号
        /// <summary>
        /// Holds the integer value of HandCraftTypeEnum.InHospital as a string. It is passed to
        /// GetExchangeInfo as the medical-type filter, so MedicalType must be set before the first
        /// query for a different type to take effect.
        /// </summary>
        private string _medicaltype = Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString();
        private double summary;

        /// <summary>
        /// Bound to cboHospital by default and always wraps the unmodified appointed-hospital
        /// table.
        /// </summary>
        DataView dvHosp = new DataView();        //定点医疗机构
        /// <summary>
        /// Wraps a merged copy of the appointed and out-of-town hospitals; chkShowAllHosp swaps it
        /// in place of dvHosp.
        /// </summary>
        DataView dvAllHosp = new DataView();     //定点及外埠医疗机构
        DataView dvOutHospital = new DataView(); //外埠医疗机构
        /// <summary>
        /// A separate view rather than the table's DefaultView, so the ID-card filter set during a
        /// query affects only cboMEDPSNTYPE.
        /// </summary>
        DataView dvMedPSNType = new DataView();

        public InhExchangeInfoInputForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 医疗类别（住院 / 计划生育住院）
        /// </summary>
        public string MedicalType
        {
            get { return this._medicaltype; }
            set { this._medicaltype = value; }
        }

        #region 界面初始化
        /// <summary>
        /// Loads all seven dictionary tables in one call and builds the two hospital views. It
        /// binds every combo, then leaves the inputs locked and the grid empty until a query is
        /// made.
        /// </summary>
        private void InhExchangeInfoInputForm_Load(object sender, EventArgs e)
        {
            // Each comma-separated name comes back as a table in ds under that name. A name left
            // out here makes the ds.Tables[...] lookup below return null, and the following
            // DefaultView access throws.
            string dics = "D_Local_Or_Other_Cities,D_Other_Cities_Type,D_Inh_Type,D_Inh_Mode,D_Sex,D_MEDPSNTYPE,D_Out_hospital";
            DataSet ds = exchangeFacade.GetDictionaryExtension(dics);

            DataSet dsAllHospital = exchangeFacade.GetAppointedHospitals();
            //外埠定点医疗机构
            DataSet dsOutHospital = exchangeFacade.GetOutAppointedHospitals();
            // Copies the table so that appending out-of-town rows leaves dvHosp's table untouched.
            // For example, 120 appointed and 15 out-of-town hospitals give 135 rows in dvAllHosp
            // but still 120 in dvHosp. ImportRow copies only values whose column names exist in
            // the copy.
            DataTable dt = dsAllHospital.Tables[0].Copy();
            for (int i = 0; i < dsOutHospital.Tables[0].Rows.Count; i++)
            {
                dt.ImportRow(dsOutHospital.Tables[0].Rows[i]);
            }
            dvAllHosp.Table = dt; //全部定点医疗机构

            // dvHosp keeps the original, unmerged table, so the combo initially lists appointed
            // hospitals only.
            dvHosp.Table = dsAllHospital.Tables[0];
            cboHospital.DataSource = dvHosp;
            cboHospital.DisplayMember = "NAME";
            cboHospital.ValueMember = "MI_CODE";

            dvOutHospital = ds.Tables["D_Out_hospital"].DefaultView;
            // Fills cboCorpName with the corporations available to the current operator, using
            // CorpSN as the value that the query later selects.
            Corporation.CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorpName, "Name", "CorpSN", new string[] { "CorpSN" });

            dvMedPSNType.Table = ds.Tables["D_MEDPSNTYPE"];
            BindDictionary(cboMEDPSNTYPE, dvMedPSNType);
            BindDictionary(cboSex, ds.Tables["D_Sex"].DefaultView);
            BindDictionary(cboLocalOrOtherCities, ds.Tables["D_Local_Or_Other_Cities"].DefaultView);
            BindDictionary(cboOtherCitiesType, ds.Tables["D_Other_Cities_Type"].DefaultView);
            BindDictionary(cboInhType, ds.Tables["D_Inh_Type"].DefaultView);
            BindDictionary(cboInhMode, ds.Tables["D_Inh_Mode"].DefaultView);

            // Starts with entry controls disabled, and the grid reduced to its fixed header rows,
            // until a person has been queried.
            SetEnable(false);
            ChangeInputStatus(false);
            this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
        }

        /// <summary>
        /// Shared binding for dictionary tables that expose Code and Name columns. It hides the
        /// first column of the drop-down's first split.
        /// </summary>
        private void BindDictionary(C1.Win.C1List.C1Combo cbo, DataView dv)
        {
            cbo.DataSource = dv;
            cbo.ValueMember = "Code";
            cbo.DisplayMember = "Name";
            cbo.Splits[0].DisplayColumns[0].Visible = false;
        }
        #endregion

        #region 查询
        /// <summary>
        /// Validates the ID card, looks the person up, and then takes one of three paths. An
        /// unknown person unlocks blank input. An uninsured person (status "0") is rejected. A
        /// found person is filled in and their exchange records are loaded.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            string sBirth = "";
            string sSex = "";
            // Clears the filter left by a previous unknown-person query, so all person types are
            // selectable before the found person's type is set.
            dvMedPSNType.RowFilter = "";
            //校验公民身份号码长度
            if (txtIDCard.Text.Trim().Length > 18)
            {
                MessageBox.Show(this, "系统目前只接受小于等于18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            //校验公民身份号码有效性
            if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()) && !DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out sBirth, out sSex))
            {
                MessageBox.Show(this, "请录入合法的公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            string sInputIDCard = txtIDCard.Text.Trim();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");

                DataSet ds = exchangeFacade.GetPersonByIdCard(sInputIDCard);
                // No match: the form switches to entering a new person rather than showing an
                // error state.
                if (ds.Tables[0].Rows.Count == 0) //人员不存在
                {
                    MessageBox.Show(this, "公民身份号码为" + sInputIDCard + "的人员不存在，请填写完整的个人基本信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtIDCard);

                    // Unlocks the person and exchange inputs and allows saving, because a new
                    // person has to be entered from scratch.
                    SetEnable(true);
                    ChangeInputStatus(true);
                    btnSave.Enabled = true;

                    // Drops the previous person's keys and visible fields so nothing from the last
                    // query remains in state or on screen.
                    sPsnSN = "";
                    sExchangeSN = "";
                    txtName.Text = "";
                    cboSex.SelectedIndex = -1;
                    cboCorpName.SelectedIndex = -1;
                    cboMEDPSNTYPE.SelectedIndex = -1;

                    // Empties the exchange grid to its header rows and clears the detail fields,
                    // because a new person has no exchange records.
                    this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
                    ClearExchangeInfoData();
                    txtIDCard.Focus();

                    // Only an 18-character card presets sex and narrows the person-type list. A
                    // 15-character or foreign card leaves sex unselected and every person type
                    // available.
                    if (this.txtIDCard.Text.Trim().Length == 18)
                    {
                        this.cboSex.SelectedValue = Person.PsnBizLogicClass.IsMale(this.txtIDCard.Text.Trim()) ? "1" : "2";
                        this.dvMedPSNType.RowFilter = Person.PsnBizLogicClass.GetMedPsnTypeFilterByIDCard(this.txtIDCard.Text.Trim(), AppVersionInfo.IsStreet());
                    }
                    return;
                }

                //人员已存在
                string idCard = Convert.ToString(ds.Tables[0].Rows[0]["IDCARD"]);
                string psnName = Convert.ToString(ds.Tables[0].Rows[0]["PSN_NAME"]);
                // Status "0" stops the query after the message. No fields are filled, and
                // sCorpSN/sPsnSN keep the values of the previous successful query.
                if (Convert.ToString(ds.Tables[0].Rows[0]["status"]).Equals("0"))
                {
                    MessageBox.Show(this, "公民身份号码为" + idCard + "的人员" + psnName + "当前处于未参保状态，不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }

                sCorpSN = Convert.ToString(ds.Tables[0].Rows[0]["CorpSN"]);
                sPsnSN = Convert.ToString(ds.Tables[0].Rows[0]["PsnSN"]);
                this.txtName.Text = psnName;
                this.cboSex.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["Sex"]);
                this.cboMEDPSNTYPE.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["MEDPSNTYPE"]);
                this.cboCorpName.SelectedValue = sCorpSN;

                //交易信息
                QueryAndDisplayExchangeInfo(sPsnSN);

                // Returns to browsing mode: inputs are locked and saving is disabled until New or
                // Edit is used. New, Delete, Clear and the application-table button are enabled.
                ChangeInputStatus(false);
                opStatus = enumOpStatus.opAddNew;
                SetEnable(false);

                btnNew.Enabled = true;
                btnDel.Enabled = true;
                // Restores the Edit caption to match opStatus, which was just reset to opAddNew.
                btnEdit.Text = "编辑[&E]";
                btnClear.Enabled = true;
                btnGenAppTab.Enabled = true;
                btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any failure in the lookups or grid filling is shown as a message. The finally
                // block still restores the cursor and hides the wait window.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.waitWindow.Hide();
            }
        }

        /// <summary>
        /// 查询并显示该人员本医疗类别的交易信息
        /// </summary>
        private void QueryAndDisplayExchangeInfo(string psnSN)
        {
            // SelChange is detached while rows are written, so that filling the grid does not
            // refresh the detail fields row by row. It is reattached after the loop.
            this.grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);

            DataTable dt = exchangeFacade.GetExchangeInfo(psnSN, this._medicaltype, "0").Tables[0];

            // Sizes the grid to the data rows plus the fixed rows. For example, 3 records with 1
            // fixed row give 4 rows, with data at indices 1 to 3.
            this.grdExchangeInfo.Rows.Count = dt.Rows.Count + this.grdExchangeInfo.Rows.Fixed;
            for (int rowCount = 0; rowCount < dt.Rows.Count; rowCount++)
            {
                int rowIndex = this.grdExchangeInfo.Rows.Fixed + rowCount;
                // Every loaded row starts with its "selected" cell set to false.
                this.grdExchangeInfo.Rows[rowIndex]["selected"] = false;
                // Each listed name must be a column in both the grid and the returned table; the
                // indexers throw on a missing name.
                foreach (string col in new string[] { "SN", "Medi_Org_Code", "OUTHOSP_NAME", "Diag_Inh_No", "Charge_No",
                    "ElectronicInvoice_CODE", "ElectronicInvoice_NO", "ElectronicInvoice_FEE", "ElectronicInvoice_CHECK", "ELECTRONICINVOICE_DATE",
                    "Start_Date", "End_Date", "Fee_Date", "Inh_Type", "Inh_Mode", "Area_Flag_Code", "Other_City_Type_Code", "Fee_Amnt" })
                {
                    this.grdExchangeInfo.Rows[rowIndex][col] = dt.Rows[rowCount][col];
                }
            }
            this.grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);

            // With at least one record, the first data row is selected and the handler is called
            // directly, so the detail fields show that record. With none, the detail fields are
            // cleared.
            if (this.grdExchangeInfo.Rows.Count > this.grdExchangeInfo.Rows.Fixed)
            {
                this.grdExchangeInfo.Select(this.grdExchangeInfo.Rows.Fixed, this.grdExchangeInfo.Cols.Fixed);
                grdExchangeInfo_SelChange(this, EventArgs.Empty);
            }
            else
            {
                this.ClearExchangeInfoData();
            }
        }
        #endregion

        /// <summary>
        /// 选中时显示定点及外埠医疗机构，否则只显示定点医疗机构
        /// </summary>
        private void chkShowAllHosp_CheckedChanged(object sender, EventArgs e)
        {
            // Changing DataSource resets the binding, so the value and display members are set
            // again. DataTable column lookup ignores case, which is why "Mi_Code" finds the
            // MI_CODE column.
            this.cboHospital.DataSource = chkShowAllHosp.Checked ? dvAllHosp : dvHosp;
            this.cboHospital.ValueMember = "Mi_Code";
            this.cboHospital.DisplayMember = "Name";
        }

        #region 控件定义
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnGenAppTab;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Label lbSex;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbMedPsnType;
        private System.Windows.Forms.Label lbIdCard;
        private System.Windows.Forms.TextBox txtIDCard;
        private System.Windows.Forms.GroupBox groupSearch;
        private C1.Win.C1List.C1Combo cboSex;
        private C1.Win.C1List.C1Combo cboMEDPSNTYPE;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1List.C1Combo cboCorpName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpInput;
        private System.Windows.Forms.Label lblHeJi;
        private System.Windows.Forms.Label lblQiTa;
        private System.Windows.Forms.Label lblCaiLiaoFei;
        private System.Windows.Forms.Label lblKongTiaoFei;
        private System.Windows.Forms.Label lblPeiChuangFei;
        private System.Windows.Forms.Label lblQuNuanFei;
        private System.Windows.Forms.Label lblMaZuiFei;
        private System.Windows.Forms.Label lblYingErFei;
        private System.Windows.Forms.Label lblJieShengFei;
        private System.Windows.Forms.Label lblBiChao;
        private System.Windows.Forms.Label lblZhenLiaoFei;
        private System.Windows.Forms.Label lblHuLiFei;
        private System.Windows.Forms.Label lblShuYangFei;
        private System.Windows.Forms.Label lblShuXueFei;
        private System.Windows.Forms.Label lblHuaYanFei;
        private System.Windows.Forms.Label lblShouShuFei;
        private System.Windows.Forms.Label lblFangSheFei;
        private System.Windows.Forms.Label lblZhiLiaoFei;
        private System.Windows.Forms.Label lblJianChaFei;
        private System.Windows.Forms.Label lblZhongCaoYao;
        private System.Windows.Forms.Label lblZhongChengYao;
        private System.Windows.Forms.Label lblXiYaoFei;
        private System.Windows.Forms.Label lblChuangWeiFei;
        /// <summary>
        /// Numeric editors for the individual fee items and their total.
        /// </summary>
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
        private C1.Win.C1Input.C1NumericEdit txtChuangWeiFei;
        private System.Windows.Forms.GroupBox grpBillInfo;
        private System.Windows.Forms.Panel plBasic;
        private C1.Win.C1Input.C1DateEdit txtElectronicInfo_Date;
        private System.Windows.Forms.Label label37;
        private C1.Win.C1Input.C1DateEdit txtChuYuanRiQi;
        private C1.Win.C1Input.C1DateEdit txtJieZhangRiQi;
        private C1.Win.C1Input.C1DateEdit txtRuYuanRiQi;
        private C1.Win.C1Input.C1TextBox txtElectronicInfo_Check;
        private System.Windows.Forms.Label label43;
        private C1.Win.C1Input.C1NumericEdit txtElectronicInvoice_FEE;
        private System.Windows.Forms.Label label44;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_NO;
        private System.Windows.Forms.Label label49;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_CODE;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private C1.Win.C1List.C1Combo cboLocalOrOtherCities;
        private C1.Win.C1List.C1Combo cboInhMode;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1List.C1Combo cboInhType;
        private C1.Win.C1Input.C1TextBox txtDanJuHao;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1Input.C1NumericEdit txtZhuYuanTianShu;
        private C1.Win.C1List.C1Combo cboOtherCitiesType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private C1.Win.C1Input.C1TextBox txtZhuYuanHao;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel plOutHospName;
        private System.Windows.Forms.TextBox txtOutHospName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1List.C1Combo cboHospital;
        private System.Windows.Forms.CheckBox chkShowAllHosp;
        private System.Windows.Forms.GroupBox grpExchangeList;
        /// <summary>
        /// The exchange list; its column names are the ones QueryAndDisplayExchangeInfo writes,
        /// plus the "selected" column.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;
        #endregion
    }
}
