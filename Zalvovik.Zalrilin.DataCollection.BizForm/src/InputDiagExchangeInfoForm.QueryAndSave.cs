/*
 * Runs a Windows Forms screen for entering manual reimbursement claims. A person is looked up by
 * citizen ID number, their earlier claims of the current medical type are listed in a grid, and a
 * claim header with its per-item fee amounts is checked and saved through ExchangeFacade. The
 * query loads or resets the person context (sPsnSN, sCorpSN, the hospital list),
 * QueryAndDisplayExchangeInfo fills the grid, and selecting a grid row copies that claim back into
 * the input controls and sets sExchangeSN. New clears sExchangeSN, so a save then carries an empty
 * SN, while a save after selecting a row carries that row's SN. Fee items are matched to controls
 * by name prefix and Tag, and saving ends by re-running the query so the grid and button states
 * are refreshed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using C1.Win.C1Input;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.BizForm.Person;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    public partial class InputDiagExchangeInfoForm
    {
        /// <summary>
        /// One facade instance, created with the form before Load runs, serves every lookup and
        /// save on this screen.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// Shown with a message while a query or save runs and hidden again in the finally blocks,
        /// so an exception does not leave it on screen.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// opNone while browsing and opEdit while an existing record is being changed.
        /// </summary>
        private enumOpStatus opStatus;

        /// <summary>
        /// Taken from the CorpSN column of the person found by the query and used to select the
        /// unit in cboCorpName; a person created during save takes the unit from the combo instead.
        /// </summary>
        private string sCorpSN = "";         //单位顺序号
        /// <summary>
        /// Empty after New or ClearExchangeInfoData and set to the SN of the grid row being shown;
        /// save writes it into the header row and passes it to the duplicate checks for the bill
        /// number and the electronic invoice.
        /// </summary>
        private string sExchangeSN = "";     //交易顺序号
        /// <summary>
        /// Set by the query for a person on file, emptied when the ID is unknown, and replaced
        /// during save by the value InputSamplePsnInfo returns after the person is created.
        /// </summary>
        private string sPsnSN = "";          //个人顺序号

        /// <summary>
        /// 医疗类别：门诊特殊病
        /// </summary>
        private string MedicalType = Convert.ToInt32(HandCraftTypeEnum.Special).ToString();

        /// <summary>
        /// Holds the sum of the fee item controls; it is recalculated right before each comparison
        /// with txtSummary.
        /// </summary>
        private double summary;

        /// <summary>
        /// View over the D_MEDPSNTYPE dictionary bound to cboMEDPSNTYPE; the query clears its
        /// RowFilter and, for an unknown person with an 18-character ID, narrows it to the types
        /// matching that ID.
        /// </summary>
        DataView dvMedPSNType = new DataView();
        /// <summary>
        /// Local designated hospitals from GetAppointedHospitals; this is the default list of
        /// cboHospital and is bound again when the queried person is unknown.
        /// </summary>
        DataView dvHosp = new DataView();
        /// <summary>
        /// Filled once in Load; its first table backs dvHosp and is copied to build dvAllHosp.
        /// </summary>
        DataSet dsAllHospital;
        /// <summary>
        /// The person's own designated hospitals, fetched with a Mi_Code filter built from the
        /// HOSP_1 to HOSP_5 columns; dvMyHospital replaces dvHosp as the combo source when HOSP_1
        /// has a value.
        /// </summary>
        DataSet dsMyHospital = new DataSet();
        DataView dvMyHospital = new DataView();
        /// <summary>
        /// Local plus out-of-town designated hospitals in one table, built in Load from a copy so
        /// that the table behind dvHosp keeps only the local rows.
        /// </summary>
        DataView dvAllHosp = new DataView();
        /// <summary>
        /// Replaced in Load by the default view of the D_Out_hospital dictionary table, so the view
        /// created here is discarded.
        /// </summary>
        DataView dvOutHospital = new DataView();

        /// <summary>
        /// Only builds the designer controls; data binding and the initial control states are set
        /// in the Load handler.
        /// </summary>
        public InputDiagExchangeInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the form in browse mode: all dictionaries come from one call and are picked out
        /// by table name, the hospital lists are built, every combo is bound, and the person and
        /// claim inputs are locked with an empty grid.
        /// </summary>
        private void InputDiagExchangeInfoForm_Load(object sender, EventArgs e)
        {
            opStatus = enumOpStatus.opNone;

            DataSet ds = null;
            // Comma-separated dictionary names; the bindings below fetch tables from the result by
            // these same names.
            string dics = "D_Medical_Type,D_Local_Or_Other_Cities,D_Other_Cities_Type,D_Inh_Type,D_Inh_Mode,D_Sex,D_MEDPSNTYPE,D_WAIGOU,D_Out_hospital";
            ds = exchangeFacade.GetDictionaryExtension(dics);


            dsAllHospital = exchangeFacade.GetAppointedHospitals();
            //外埠定点医疗机构
            DataSet dsOutHospital = exchangeFacade.GetOutAppointedHospitals();
            // Copy gives a separate table with the same schema and rows, so importing the
            // out-of-town rows leaves dsAllHospital.Tables[0], which dvHosp shows, with the local
            // rows only.
            DataTable dt = dsAllHospital.Tables[0].Copy();

            for (int i = 0; i < dsOutHospital.Tables[0].Rows.Count; i++)
            {
                // Appends each out-of-town row after the local rows of the copy.
                dt.ImportRow(dsOutHospital.Tables[0].Rows[i]);
            }
            dvAllHosp.Table = dt; //全部定点医疗机构

            dvHosp.Table = dsAllHospital.Tables[0];
            // The local list is the default; the query may later switch the combo to dvMyHospital
            // and back.
            cboHospital.DataSource = dvHosp;//直接创建DataView对象

            cboHospital.DisplayMember = "NAME";
            // MI_CODE is the value saved as MEDI_ORG and the value matched against the grid's
            // Medi_Org_Code when a stored claim is shown.
            cboHospital.ValueMember = "MI_CODE";

            dvOutHospital = ds.Tables["D_Out_hospital"].DefaultView;
            // Fills cboCorpName for the operator's unit; the query selects sCorpSN in it and the
            // save reads its SelectedValue as DECLARE_CORP, so its values must be unit sequence
            // numbers.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorpName, "Name", "CorpSN", new string[] { "CorpSN" });

            dvMedPSNType.Table = ds.Tables["D_MEDPSNTYPE"];
            cboMEDPSNTYPE.DataSource = dvMedPSNType;//直接创建DataView对象
            cboMEDPSNTYPE.ValueMember = "Code";
            cboMEDPSNTYPE.DisplayMember = "Name";
            // Hides the first column of the drop-down list; the same is done for each dictionary
            // combo below.
            cboMEDPSNTYPE.Splits[0].DisplayColumns[0].Visible = false;


            cboLocalOrOtherCities.DataSource = ds.Tables["D_Local_Or_Other_Cities"];
            cboLocalOrOtherCities.ValueMember = "Code";
            cboLocalOrOtherCities.DisplayMember = "Name";
            cboLocalOrOtherCities.Splits[0].DisplayColumns[0].Visible = false;

            cboOtherCitiesType.DataSource = ds.Tables["D_Other_Cities_Type"];
            cboOtherCitiesType.ValueMember = "Code";
            cboOtherCitiesType.DisplayMember = "Name";
            cboOtherCitiesType.Splits[0].DisplayColumns[0].Visible = false;

            cboSex.DataSource = ds.Tables["D_Sex"];
            cboSex.DisplayMember = "NAME";
            cboSex.ValueMember = "CODE";
            cboSex.Splits[0].DisplayColumns[0].Visible = false;


            cboWaiGouFlag.DataSource = ds.Tables["D_WAIGOU"];
            cboWaiGouFlag.ValueMember = "Code";
            cboWaiGouFlag.DisplayMember = "Name";
            cboWaiGouFlag.Splits[0].DisplayColumns[0].Visible = false;
            // Starts with no waigou flag chosen; ClearExchangeInfoData later sets "" or "0"
            // depending on the medical type.
            cboWaiGouFlag.SelectedValue = "";

            // Person fields and claim inputs start locked until a query decides whether the person
            // must be entered by hand.
            SetEnable(false);
            ChangeInputStatus(false);
            // Keeping only the fixed rows empties the grid; the same idiom resets the claim list
            // wherever it is used.
            this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
        }

        /// <summary>
        /// Order matters here: inputs are unlocked first, then ClearExchangeInfoData wipes the
        /// values and sExchangeSN so the next save carries an empty SN, and only after that is the
        /// area preset, no hospital selected and chkShowAllHosp cleared.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            ChangeInputStatus(true);

            ClearExchangeInfoData();
            this.cmdEdit.Enabled = false;
            this.cmdSave.Enabled = true;
            // Presets the area to value 1, the value ChangeInputStatus treats as local when it
            // disables the other-cities type.
            this.cboLocalOrOtherCities.SelectedValue = 1;
            this.cboHospital.SelectedIndex = -1;
            this.chkShowAllHosp.Checked = false;
            // For the SevenDays type the area stays at the preset value, because the combo is
            // locked again after ChangeInputStatus unlocked it.
            if (MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString()))
            {
                //不能修改是否本地
                this.cboLocalOrOtherCities.Enabled = false;

            }
        }

        /// <summary>
        /// Public because cmdSave_Click calls it after saving to refresh the screen; it ends either
        /// with the form ready for a new person or in browse mode showing the person's claims.
        /// </summary>
        public void cmdQuery_Click(object sender, EventArgs e)
        {
            string sBirth = "";
            string sSex = "";
            // Removes any ID-based filter left by an earlier unknown-person query, so
            // cboMEDPSNTYPE can show the stored type of a person on file.
            dvMedPSNType.RowFilter = "";
            //公民身份号码
            //校验公民身份号码长度
            if (txtIDCard.Text.Trim().Length > 18)
            {
                // IDs longer than 18 characters stop here before any format check.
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
            if (!DataVerify.IsAllNormalLetter(this.txtIDCard.Text.Trim()))
            {
                MessageBox.Show(this, "请录入合法的公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            // Reached only when the ID has at most 18 characters, is accepted by IsForeignIdCard
            // or VerifyIdCardNo, and passes IsAllNormalLetter; the birth and sex outputs of
            // VerifyIdCardNo are not used.
            string sInputIDCard = txtIDCard.Text.Trim();
            try
            {
                // Cursor and wait window are restored in finally, which also runs for the early
                // returns inside this try.
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");

                DataSet ds = exchangeFacade.GetPersonByIdCard(sInputIDCard);
                // An unknown person must be entered by hand: person fields and save are unlocked,
                // both sequence numbers are emptied, the grid and claim inputs are cleared, and
                // the local hospital list is restored.
                if (ds.Tables[0].Rows.Count == 0) //人员不存在
                {
                    MessageBox.Show(this, "公民身份号码为" + sInputIDCard + "的人员不存在，请填写完整的个人基本信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtIDCard);

                    SetEnable(true);
                    ChangeInputStatus(true);
                    cmdSave.Enabled = true;

                    // Clearing the source and then assigning dvHosp replaces any dvMyHospital list
                    // left from a previously queried person.
                    cboHospital.DataSource = null;

                    sPsnSN = "";
                    sExchangeSN = "";
                    cboHospital.DataSource = dvHosp;
                    //清空个人信息
                    txtName.Text = "";
                    cboSex.SelectedIndex = -1;
                    cboCorpName.SelectedIndex = -1;
                    cboMEDPSNTYPE.SelectedIndex = -1;

                    this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
                    ClearExchangeInfoData();
                    txtIDCard.Focus();

                    // Only 18-character IDs drive the automatic sex and person-type defaults;
                    // shorter IDs leave both for manual choice.
                    if (this.txtIDCard.Text.Trim().Length == 18)
                    {
                        //取得匹配的医疗参保人员类别
                        string filter = PsnBizLogicClass.GetMedPsnTypeFilterByIDCard(this.txtIDCard.Text.Trim(), AppVersionInfo.IsStreet());
                        //取得性别
                        if (PsnBizLogicClass.IsMale(this.txtIDCard.Text.Trim()))
                        {
                            this.cboSex.SelectedValue = "1";
                        }
                        else
                        {
                            this.cboSex.SelectedValue = "2";
                        }

                        // Narrows cboMEDPSNTYPE to the types matching this ID; the filter stays
                        // until the next query clears it at its start.
                        this.dvMedPSNType.RowFilter = filter;
                    
                    }
                    // Leaves with the grid empty and the inputs cleared; the finally block still
                    // hides the wait window.
                    return;
                }
                else //人员已存在
                {
                    // Repeats the row check that the else branch already guarantees, so the block
                    // below always runs for a found person.
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        //人员显示个人基本信息
                        string idCard = Convert.ToString(ds.Tables[0].Rows[0]["IDCARD"]);
                        string psnName = Convert.ToString(ds.Tables[0].Rows[0]["PSN_NAME"]);
                        string status = Convert.ToString(ds.Tables[0].Rows[0]["status"]);
                        // A status of "0" stops the query before any person field, sCorpSN or
                        // sPsnSN is changed, so the screen keeps what it showed before.
                        if (status.Equals("0"))
                        {
                            MessageBox.Show(this, "公民身份号码为" + idCard + "的人员" + psnName + "当前处于未参保状态，不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(txtIDCard);
                            return;
                        }

                        sCorpSN = Convert.ToString(ds.Tables[0].Rows[0]["CorpSN"]);
                        sPsnSN = Convert.ToString(ds.Tables[0].Rows[0]["PsnSN"]);
                        this.txtName.Text = Convert.ToString(ds.Tables[0].Rows[0]["Psn_Name"]);
                        this.cboSex.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["Sex"]);
                        this.cboMEDPSNTYPE.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["MEDPSNTYPE"]);
                        this.cboCorpName.SelectedValue = sCorpSN;
                        // The person-specific hospital list is built only when HOSP_1 holds a
                        // value; otherwise the combo keeps its current source.
                        if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["HOSP_1"].ToString()))
                        {
                            StringBuilder sb = new StringBuilder();
                            // Collects up to five codes from hosp_1 to hosp_5, skipping null and
                            // blank ones; single quotes are doubled so a quote in a code stays
                            // inside the filter's string literal.
                            for (int i = 1; i <= 5; i++)
                            {
                                string name = "hosp_" + i;
                                if (ds.Tables[0].Rows[0][name] != DBNull.Value && ds.Tables[0].Rows[0][name].ToString().Trim() != "")
                                {
                                    sb.Append("Or (Mi_Code = '").Append(ds.Tables[0].Rows[0][name].ToString().Replace("'", "''")).Append("')");
                                }
                            }
                            if (sb.Length > 0)
                            {
                                // Drops the leading "Or " of the first term; for codes A and C the
                                // filter becomes "(Mi_Code = 'A')Or (Mi_Code = 'C')".
                                sb.Remove(0, 3);
                            }
                            // The built filter goes to GetSpecialHospital, and the first table of
                            // its result becomes the combo's list.
                            dsMyHospital = exchangeFacade.GetSpecialHospital(sb.ToString());

                            dvMyHospital.Table = dsMyHospital.Tables[0];
                            cboHospital.DataSource = dvMyHospital;//直接创建DataView对象
                            cboHospital.DisplayMember = "NAME";
                            cboHospital.ValueMember = "MI_CODE";
                        }
                    }
                    //交易信息
                    QueryAndDisplayExchangeInfo(sPsnSN);

                    // After the claim list is loaded, which may have filled the inputs from a
                    // claim, the form returns to browse mode: inputs and person fields are locked,
                    // save is off, and New, Clear and the approval-table button are on.
                    ChangeInputStatus(false);
                    opStatus = enumOpStatus.opNone;
                    SetEnable(false);

                    cmdNew.Enabled = true;
                    cmdEdit.Text = "编辑[&E]";

                    cmdClear.Enabled = true;
                    cmdGenApproveTab.Enabled = true;

                    cmdSave.Enabled = false;

                }
            }
            catch (Exception ex)
            {
                // Any exception from the facade or the binding is shown as an error, and the form
                // stays as it was when the exception occurred.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.waitWindow.Hide();
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, focusing the control at
        /// fault: ID, hospital, out-of-town name, bill number or electronic invoice, dates, area,
        /// bill count, person data, waigou flag and fee totals. For a person not on file the person
        /// record is created midway, before the waigou and total checks; after all checks pass, the
        /// claim goes to AddOrUpdateDiagInfo and the query runs again.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            string sBirth = string.Empty;
            string sSex = string.Empty;

            //校验公民身份号码长度
            if (txtIDCard.Text.Trim().Length > 18)
            {
                MessageBox.Show(this, "系统目前只接受小于等于18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }

            //校验身份证号码有效性
            if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()) && !DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out sBirth, out sSex))
            {
                MessageBox.Show(this, "请录入合法的公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            //身份证号是否是全角
            if (!DataVerify.IsAllNormalLetter(this.txtIDCard.Text.Trim()))
            {
                MessageBox.Show(this, "请录入合法的公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            string sInputIDCard = txtIDCard.Text.Trim();

            // A hospital must be chosen from whichever list the combo is showing.
            if (cboHospital.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择定点医疗机构！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboHospital.SelectAll();
                this.cboHospital.Focus();
                return;
            }
            //外埠医院的名称的长度 最大长度为50字
            if (!string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()) && DataVerify.StringLengthVerify(this.txtOutHospName.Text.Trim(), 100) == 1)
            {
                MessageBox.Show(this, "外埠医院名称不能大于50个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOutHospName.Focus();
                return;
            }

            // For MedicalType "31" a bill number is required and no electronic invoice field is
            // checked; every other type goes through the bill-number-or-invoice rules in the else
            // branch.
            if (MedicalType == "31")
            {
                if (string.IsNullOrEmpty(this.txtDanJuHao.Text))
                {
                    MessageBox.Show(this, "单据号为为必填项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtDanJuHao);
                    return;
                }

                //单据号校验
                if (!string.IsNullOrEmpty(this.txtDanJuHao.Text))
                {
                    //校验单据号长度
                    if (this.txtDanJuHao.Text.Trim().Length < 14 || this.txtDanJuHao.Text.Trim().Length > 20)
                    {
                        // The trimmed bill number must have 14 to 20 characters, so 13 characters
                        // are refused here and 20 pass.
                        MessageBox.Show(this, "单据号必须为14－20位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtDanJuHao);
                        return;
                    }

                    // The lookup also receives sExchangeSN, which is empty for a claim started
                    // with New.
                    if (this.exchangeFacade.IsDanJuHaoExists(this.txtDanJuHao.Text.Trim(), this.sExchangeSN))
                    {
                        MessageBox.Show(this, "该单据号已经存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtDanJuHao);
                        return;
                    }
                }
            }
            else
            {


                //单据号和电子发票号不能同时填写
                if (!string.IsNullOrEmpty(this.txtDanJuHao.Text.Trim()))
                {
                    // Exactly one kind of bill must be given: a bill number together with any
                    // filled invoice field is refused, and with no bill number at least one
                    // invoice field is required; the all-or-none rule further down then demands
                    // all five.
                    if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                  !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                  !string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                  !string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) ||
                  !string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                    {
                        MessageBox.Show(this, "单据号和电子发票信息二选一录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtDanJuHao);
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) &&
                    string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) &&
                    string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) &&
                    string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) &&
                    string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                    {
                        MessageBox.Show(this, "单据号和电子发票信息必须二选一录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtDanJuHao);
                        return;
                    }

                }


                // Length rules apply only to filled fields and use DataVerify.GetStringLength:
                // code 8, number 10, check code 6.
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) && DataVerify.GetStringLength(this.txtElectronicInvoice_CODE.Text.Trim()) != 8)
                {
                    MessageBox.Show(this, "电子发票代码必须是8位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtElectronicInvoice_CODE.Focus();
                    return;
                }

                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) && DataVerify.GetStringLength(this.txtElectronicInvoice_NO.Text.Trim()) != 10)
                {
                    MessageBox.Show(this, "电子发票号码必须是10位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtElectronicInvoice_NO.Focus();
                    return;
                }

                if (!string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) && DataVerify.GetStringLength(this.txtElectronicInfo_Check.Text.Trim()) != 6)
                {
                    MessageBox.Show(this, "电子发票校验码必须是6位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtElectronicInfo_Check.Focus();
                    return;
                }

                // An entered invoice fee must be above zero; zero is refused.
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) && Convert.ToDecimal(this.txtElectronicInvoice_FEE.Value) <= 0)
                {
                    MessageBox.Show(this, "电子发票金额必须大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtElectronicInvoice_FEE.Focus();
                    return;
                }
                if (!string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text))
                {


                    // The invoice date is compared with today at midnight, so a date of today
                    // passes and any later date fails.
                    if (Convert.ToDateTime(this.txtElectronicInfo_Date.Text) > DateTime.Now.Date)
                    {
                        MessageBox.Show(this, "开票日期不能大于当前日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtElectronicInfo_Date);
                        return;
                    }



                }

                //电子发票代码电子发票号码电子发票校验码开票日期电子发票金额
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                  !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                  !string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) ||
                  !string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                  !string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                {
                    // Reached when at least one of the five invoice fields is filled; then any
                    // empty one fails, so a code and number without a date are refused.
                    if (string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                        string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                        string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) ||
                        string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                        string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                    {
                        MessageBox.Show(this, "电子发票代码，电子发票号码,电子发票校验码、开票日期和电子发票金额五项同时为空或者同时不为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtElectronicInvoice_CODE);
                        return;
                    }

                }

                // The duplicate lookup runs only when both code and number are filled; the user
                // name it returns goes into the message.
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) && !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()))
                {


                    string user = string.Empty;
                    //判断电子发票代码和电子发票号码
                    if (this.exchangeFacade.IsElectronicInvoice(this.txtElectronicInvoice_CODE.Text.Trim(), this.txtElectronicInvoice_NO.Text.Trim(), this.sExchangeSN, out user))
                    {
                        MessageBox.Show(this, string.Format("该电子发票号已经采集，被{0}人员使用！", user), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtElectronicInvoice_CODE);
                        return;
                    }
                }

                //费用电子发票对应比较
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Value.ToString()) && !this.txtSummary.ValueIsDbNull && Convert.ToDecimal(this.txtElectronicInvoice_FEE.Value) > Convert.ToDecimal(this.txtSummary.Value))
                {
                    // Reached when the invoice fee exceeds the entered total: an invoice of 120
                    // against a total of 100 is refused, while 100 against 100 passes; the check
                    // is skipped when txtSummary is empty.
                    MessageBox.Show(this, "电子发票金额应该小于等于费用合计金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtElectronicInvoice_FEE);
                    return;
                }

            }



            // The occurrence date is required for every medical type and is compared with the
            // current time, so a date-only value for today passes.
            if (this.txtOccurDate.ValueIsDbNull)
            {
                MessageBox.Show(this, "请输入费用发生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOccurDate.Focus();
                return;
            }
            if (Convert.ToDateTime(this.txtOccurDate.Text) > DateTime.Now)
            {
                MessageBox.Show(this, "费用发生日期不能大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOccurDate.SelectAll();
                this.txtOccurDate.Focus();

                return;
            }

            //本埠／外埠
            if (this.cboLocalOrOtherCities.SelectedIndex < 0)
            {
                MessageBox.Show(this, "本埠/外埠为必填项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboLocalOrOtherCities.Focus();
                return;
            }

            // The bill count may be left empty; when given it must be above zero, and
            // ClearExchangeInfoData presets it to 1.
            if (!string.IsNullOrEmpty(this.txtBillCount.Text.Trim()) && Convert.ToDecimal(this.txtBillCount.Value) <= 0)
            {
                MessageBox.Show(this, "单据张数必须大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtBillCount.Focus();
                return;
            }
            //个人信息校验
            DataSet ds = exchangeFacade.GetPersonByIdCard(sInputIDCard);
            // The person is looked up again by the ID; if found, nothing is created and sPsnSN
            // keeps the value set by the query.
            if (ds.Tables[0].Rows.Count == 0) //人员不存在
            {
                // Name, medical person type, unit and sex are required only when the person is
                // about to be created.
                if (string.IsNullOrEmpty(this.txtName.Text.Trim()))
                {
                    MessageBox.Show(this, "请输入姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtName.SelectAll();
                    this.txtName.Focus();
                    return;
                }
                if (this.cboMEDPSNTYPE.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择医疗参保人员类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cboMEDPSNTYPE.SelectAll();
                    this.cboMEDPSNTYPE.Focus();
                    return;
                }
                if (this.cboCorpName.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cboCorpName.SelectAll();
                    this.cboCorpName.Focus();
                    return;
                }

                if (this.cboSex.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择性别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cboSex.SelectAll();
                    this.cboSex.Focus();
                    return;
                }


                // Collects one row of the entered person data; the sequence number returned for it
                // becomes sPsnSN for the claim saved below.
                PsnNotinStreetInfo info = new PsnNotinStreetInfo();
                sPsnSN = "";

                //此值为虚拟的，不需插入数据库中
                info.setNewRow();
                info.setIDCARDT(this.txtIDCard.Text.Trim());
                info.setPSNSN(sPsnSN);
                info.setDECLARE_CORP(this.cboCorpName.SelectedValue.ToString());
                info.setNAME(this.txtName.Text.Trim());
                info.setSex(this.cboSex.SelectedValue.ToString());
                info.setMEDPSNTYPE(this.cboMEDPSNTYPE.SelectedValue.ToString());

                info.addNewRow();
                // From here on the person exists in the data, so if a later check stops the save,
                // the next query finds this person on file.
                sPsnSN = exchangeFacade.InputSamplePsnInfo(info.getDataTable());
            }

            //急救外请人员为必填
            if ((MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString())))
            {
                //外购处方标识
                if (this.cboWaiGouFlag.SelectedIndex < 0)
                {
                    // Only the SevenDays type requires a waigou flag; for other types the control
                    // stays locked and the save writes the selected flag or "0".
                    MessageBox.Show(this, "请录入外购标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cboWaiGouFlag.Focus();
                    return;
                }

            }

            // The total must be filled and above zero before the item amounts are summed.
            if (this.txtSummary.ValueIsDbNull || Convert.ToDouble(this.txtSummary.Value) <= 0)
            {
                MessageBox.Show(this, "费用总金额为零或负数，请录入费用金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtSummary.SelectAll();
                this.txtSummary.Focus();
                return;
            }

            //计算录入的费用明细项金额之和
            this.summary = CalcSumOfItems(this.grpInput);
            // IsEqual decides whether the item sum matches the typed total: items of 80 and 20.5
            // match a total of 100.5, while a total of 100 is refused.
            bool isEqual = DataVerify.IsEqual(summary, Convert.ToDouble(this.txtSummary.Text));
            if (!isEqual)
            {
                MessageBox.Show(this, "费用明细金额之和与合计值不等，请检查录入值是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtSummary.SelectAll();
                this.txtSummary.Focus();
                return;
            }


            // Area value "2" requires an other-cities type; with the area preset to 1 the type may
            // stay empty.
            if (this.cboLocalOrOtherCities.SelectedIndex > -1 && this.cboLocalOrOtherCities.SelectedValue.ToString() == "2" && this.cboOtherCitiesType.SelectedIndex < 0)
            {
                MessageBox.Show(this, "选择外埠时，外埠类别不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboOtherCitiesType.Focus();
                return;
            }

            // Filled by AddOrUpdateDiagInfo; an empty string after the call is treated as success.
            string errorMsg = "";


            try
            {


                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");

                // The header row takes codes from combo SelectedValue, dates and amounts from
                // control text, and the sequence numbers from the form's state fields.
                ExchangeInfo info = new ExchangeInfo();
                info.setNewRow();
                info.setSN(sExchangeSN);
                info.setDECLARE_CORP(this.cboCorpName.SelectedValue.ToString());
                info.setPSNSN(sPsnSN);
                info.setMEDICAL_TYPE(MedicalType);
                info.setAREA_FLAG(this.cboLocalOrOtherCities.SelectedValue.ToString());

                if (this.cboOtherCitiesType.SelectedIndex >= 0)
                {
                    info.setOTHER_CITY_TYPE(this.cboOtherCitiesType.SelectedValue.ToString());
                }
                else
                {
                    // Without a selected other-cities type the row gets "0".
                    info.setOTHER_CITY_TYPE("0");
                }
                //外埠医院名称

                if (!string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()))
                {
                    info.setOutHospName(this.txtOutHospName.Text.Trim());
                }


                // The hospital code comes from the combo's MI_CODE value, whichever list is bound
                // at the moment.
                info.setMEDI_ORG(this.cboHospital.SelectedValue.ToString());
                info.setCHARGE_NO(this.txtDanJuHao.Text.Trim());
                info.setElectronicInvoice_CODE(this.txtElectronicInvoice_CODE.Text.Trim());
                info.setElectronicInvoice_CHECK(this.txtElectronicInfo_Check.Text.Trim());
                info.setElectronicInvoice_NO(this.txtElectronicInvoice_NO.Text.Trim());
                info.setElectronicInvoice_FEE(this.txtElectronicInvoice_FEE.Text.Trim());
                // Dashes are stripped, so a date text in yyyy-MM-dd form is stored as eight
                // digits; the fee date below is stored the same way, and an empty date stays
                // empty.
                info.setELECTRONICINVOICE_DATE(this.txtElectronicInfo_Date.Text.Trim().Replace("-", ""));
                
                info.setFEE_DATE(this.txtOccurDate.Text.Trim().Replace("-", ""));
                info.setBILL_COUNT(this.txtBillCount.Text.Trim());
                info.setFEE_AMNT(this.txtSummary.Text);
                info.setOPERATOR(OperatorInfo.OperatorId);
                info.setDataSource("0");//数据来源（0手工录入，1卡折，2一体机，3内部转入）
                // Uses the selected flag, or "0" when nothing is selected.
                info.setWaiGouFlag(this.cboWaiGouFlag.SelectedIndex >= 0 ? this.cboWaiGouFlag.SelectedValue.ToString() : "0");
                info.addNewRow();

                // The header table is added first and the details second, so they are Tables[0]
                // and Tables[1] of the DataSet handed to the facade.
                DataSet dsInfo = new DataSet();
                dsInfo.Locale = CultureInfo.InvariantCulture;
                dsInfo.Tables.Add(info.getDataTable());

                ExchangeDetailInfo dsSubInfo = new ExchangeDetailInfo();
                // Adds one detail row for each fee item control holding a positive amount.
                this.FillExchangeDetailInfo(dsSubInfo, this.grpInput);
                dsInfo.Tables.Add(dsSubInfo.getDataTable());

                exchangeFacade.AddOrUpdateDiagInfo(dsInfo, out errorMsg);

                // The facade reports failure through errorMsg, so only a non-empty message is
                // shown as an error.
                if (errorMsg != "")
                {
                    MessageBox.Show(this, errorMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, "数据保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The query runs again whether the save succeeded or reported an error, which
                // re-reads the person and the claim list and returns the form to browse mode;
                // sender and e are passed through unchanged.
                cmdQuery_Click(sender, e);
                this.cmdQuery.Enabled = true;
                this.grdExchangeInfo.Enabled = true;
                // After the refresh the out-of-town name box is locked again.
                this.txtOutHospName.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.waitWindow.Hide();
            }
        }

        /// <summary>
        /// Copies the selected claim into the inputs: header fields come from the grid's columns,
        /// fee items are reloaded with GetExchangeDetailInfo, and the inputs end locked with Edit
        /// and Delete enabled; QueryAndDisplayExchangeInfo also calls this directly after loading
        /// the grid.
        /// </summary>
        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            // Nothing to show when the grid holds only its fixed rows.
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
                return;

            int iRowSel = this.grdExchangeInfo.RowSel;

            // Row 0 is the header row, so a selection there shows nothing.
            if (iRowSel == 0)
                return;

            // Inputs are unlocked while the values are written and locked again at the end of the
            // method.
            this.ChangeInputStatus(true);

            // Switching the check box off and then on makes Checked change to true even when it
            // was already checked, so CheckedChanged is raised before the hospital is selected.
            chkShowAllHosp.Checked = false;
            chkShowAllHosp.Checked = true;
            sExchangeSN = Convert.ToString(this.grdExchangeInfo[iRowSel, "SN"]);
            this.cboLocalOrOtherCities.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRowSel, "Area_Flag_Code"]);
            this.cboOtherCitiesType.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRowSel, "Other_City_Type_Code"]);
            // The value-changed handler is detached while the stored hospital code is selected and
            // attached again right after, so this programmatic selection does not run it.
            this.cboHospital.SelectedValueChanged -= new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.cboHospital.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRowSel, "Medi_Org_Code"]);
            this.cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.txtOutHospName.Text = Convert.ToString(this.grdExchangeInfo[iRowSel, "OUTHOSP_NAME"]);
            // The date text comes from the grid, where Fee_Date was formatted by
            // GetDisplayDatetimeEx when the grid was filled.
            this.txtOccurDate.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "FEE_DATE"]);
            this.txtDanJuHao.Text = Convert.ToString(this.grdExchangeInfo[iRowSel, "Charge_No"]);
            this.txtElectronicInvoice_CODE.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "ElectronicInvoice_CODE"]);
            this.txtElectronicInvoice_NO.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "ElectronicInvoice_NO"]);
            this.txtElectronicInvoice_FEE.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "ElectronicInvoice_FEE"]);
            this.txtElectronicInfo_Date.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "ELECTRONICINVOICE_DATE"]);
            this.txtBillCount.Value = Convert.ToInt16(this.grdExchangeInfo[iRowSel, "Bill_Count"]);
            this.cboWaiGouFlag.SelectedValue = this.grdExchangeInfo[iRowSel, "WAIGOUFLAG"];

            // ClearForm empties the fee item controls first, so amounts of the previously shown
            // claim do not remain for items this claim lacks.
            ControlCommon.ClearForm(this.grpInput);
            // The total is set after the clear so that it is kept.
            this.txtSummary.Value = Convert.ToDecimal(this.grdExchangeInfo[iRowSel, "Fee_Amnt"]);

            // Each detail row fills the controls whose Tag equals its Item code.
            DataSet ds = exchangeFacade.GetExchangeDetailInfo(sExchangeSN);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRowCollection drc = ds.Tables[0].Rows;
                foreach (DataRow drItem in drc)
                {

                    //文本控件（费用）
                    FillExchnageDetailInfoToControl(drItem, this.grpInput);
                }
            }

            this.ChangeInputStatus(false);
            // Edit and Delete become available only once a stored claim is shown.
            this.cmdEdit.Enabled = true;
            this.cmdDelete.Enabled = true;
            cmdNew.Enabled = true;
        }

        /// <summary>
        /// Switches claim-entry controls between editable and locked: true unlocks them, false
        /// locks them, and SetReadOnly makes the grpInput text boxes read-only when locking. The
        /// waigou flag is unlocked only when editing the SevenDays type.
        /// </summary>
        private void ChangeInputStatus(bool flag)
        {
            this.cboHospital.Enabled = flag;
            this.chkShowAllHosp.Enabled = flag;
            this.txtOccurDate.Enabled = flag;
            this.txtDanJuHao.Enabled = flag;
            this.txtElectronicInvoice_NO.Enabled = flag;
            this.txtElectronicInvoice_CODE.Enabled = flag;
            this.txtElectronicInvoice_FEE.Enabled = flag;
            this.txtElectronicInfo_Check.Enabled = flag;
            this.txtElectronicInfo_Date.Enabled = flag;
            this.cboLocalOrOtherCities.Enabled = flag;
            this.cboOtherCitiesType.Enabled = flag;
            this.txtBillCount.Enabled = flag;
            //输入状态下，急救外检人员为必填
            if (flag && (MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString())))
            {
                this.cboWaiGouFlag.Enabled = true;
            }
            else
            {
                this.cboWaiGouFlag.Enabled = false;
            }

            // When the area combo is unlocked and its selected index is above 0, value "1" locks
            // and clears the other-cities type, and any other value unlocks it and preselects type
            // "1".
            if (cboLocalOrOtherCities.Enabled && cboLocalOrOtherCities.SelectedIndex > 0)
            {
                //如果“本地“
                if (this.cboLocalOrOtherCities.SelectedValue.ToString().Equals("1"))
                {
                    this.cboOtherCitiesType.Enabled = false;
                    this.cboOtherCitiesType.SelectedIndex = -1;
                    this.cboOtherCitiesType.Text = "";
                }
                //如果“外地”
                else
                {
                    this.cboOtherCitiesType.Enabled = true;
                    this.cboOtherCitiesType.SelectedValue = "1";
                }
            }
            //界面上的所有文本框设置为只读
            ControlCommon.SetReadOnly(grpInput, !flag, true);
        }

        /// <summary>
        /// Resets the claim inputs for a new entry: sExchangeSN is emptied so the next save carries
        /// no existing SN, the bill count returns to 1 and the fee items in grpInput are cleared.
        /// The waigou flag is left unselected for the SevenDays type, so a choice is needed before
        /// saving, and set to "0" otherwise.
        /// </summary>
        private void ClearExchangeInfoData()
        {
            sExchangeSN = "";

            this.txtOccurDate.Value = null;
            this.txtDanJuHao.Value = null;
            this.txtElectronicInvoice_CODE.Value = null;
            this.txtElectronicInfo_Check.Value = null;
            this.txtElectronicInvoice_NO.Value = null;
            this.txtElectronicInvoice_FEE.Value = null;
            this.txtElectronicInfo_Date.Value = null;
            this.cboLocalOrOtherCities.SelectedIndex = -1;
            this.cboOtherCitiesType.SelectedIndex = -1;
            this.txtBillCount.Value = 1;
            this.txtOutHospName.Text = string.Empty;
            ControlCommon.ClearForm(grpInput);

            if (MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString()))
            {
                this.cboWaiGouFlag.SelectedValue = "";
            }
            else
            {
                this.cboWaiGouFlag.SelectedValue = "0";
            }
        }

        /// <summary>
        /// Fills the grid with the person's claims of the current MedicalType, read by
        /// GetExchangeInfo with "0" as third argument, then shows a claim or clears the inputs when
        /// there are none.
        /// </summary>
        private void QueryAndDisplayExchangeInfo(string psnSN)
        {
            // SelChange is detached while rows are resized and written, so the handler does not
            // run for half-filled rows, and attached again before a claim is displayed.
            this.grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);

            DataSet ds = exchangeFacade.GetExchangeInfo(psnSN, this.MedicalType, "0");

            // Rows equal data rows plus fixed rows: three claims with one fixed row give four grid
            // rows, with data at indexes 1 to 3.
            this.grdExchangeInfo.Rows.Count = ds.Tables[0].Rows.Count + this.grdExchangeInfo.Rows.Fixed;
            int rowIndex = 0;
            for (int rowCount = 0; rowCount < ds.Tables[0].Rows.Count; rowCount++)
            {
                rowIndex = this.grdExchangeInfo.Rows.Fixed + rowCount;

                // Code columns, SN, OUTHOSP_NAME and the invoice fields are stored alongside the
                // display columns so grdExchangeInfo_SelChange can restore the inputs from the
                // grid alone.
                this.grdExchangeInfo.Rows[rowIndex]["SN"] = ds.Tables[0].Rows[rowCount]["SN"];
                this.grdExchangeInfo.Rows[rowIndex]["Medical_Type_Code"] = ds.Tables[0].Rows[rowCount]["Medical_Type_Code"];
                this.grdExchangeInfo.Rows[rowIndex]["Medical_Type"] = ds.Tables[0].Rows[rowCount]["Medical_Type"];
                this.grdExchangeInfo.Rows[rowIndex]["Area_Flag"] = ds.Tables[0].Rows[rowCount]["Area_Flag"];
                this.grdExchangeInfo.Rows[rowIndex]["Area_Flag_Code"] = ds.Tables[0].Rows[rowCount]["Area_Flag_Code"];
                this.grdExchangeInfo.Rows[rowIndex]["Other_City_Type"] = ds.Tables[0].Rows[rowCount]["Other_City_Type"];
                this.grdExchangeInfo.Rows[rowIndex]["Other_City_Type_Code"] = ds.Tables[0].Rows[rowCount]["Other_City_Type_Code"];
                this.grdExchangeInfo.Rows[rowIndex]["Medi_org"] = ds.Tables[0].Rows[rowCount]["Medi_org"];
                this.grdExchangeInfo.Rows[rowIndex]["Diag_Inh_No"] = ds.Tables[0].Rows[rowCount]["Diag_Inh_No"];
                this.grdExchangeInfo.Rows[rowIndex]["Charge_No"] = ds.Tables[0].Rows[rowCount]["Charge_No"];
                // Fee_Date is formatted for display here, and this text is what txtOccurDate later
                // receives.
                this.grdExchangeInfo.Rows[rowIndex]["Fee_Date"] = DataConvert.GetDisplayDatetimeEx(ds.Tables[0].Rows[rowCount]["Fee_Date"]);
                this.grdExchangeInfo.Rows[rowIndex]["Bill_Count"] = ds.Tables[0].Rows[rowCount]["Bill_Count"];
                this.grdExchangeInfo.Rows[rowIndex]["Fee_Amnt"] = ds.Tables[0].Rows[rowCount]["Fee_Amnt"];
                this.grdExchangeInfo.Rows[rowIndex]["Medi_Org_Code"] = ds.Tables[0].Rows[rowCount]["Medi_Org_Code"];
                this.grdExchangeInfo.Rows[rowIndex]["WAIGOUFLAG"] = ds.Tables[0].Rows[rowCount]["WAIGOUFLAG"];
                this.grdExchangeInfo.Rows[rowIndex]["OUTHOSP_NAME"] = ds.Tables[0].Rows[rowCount]["OUTHOSP_NAME"];
                grdExchangeInfo.Rows[rowIndex]["ElectronicInvoice_CODE"] = ds.Tables[0].Rows[rowCount]["ElectronicInvoice_CODE"];
                grdExchangeInfo.Rows[rowIndex]["ElectronicInvoice_NO"] = ds.Tables[0].Rows[rowCount]["ElectronicInvoice_NO"];
                grdExchangeInfo.Rows[rowIndex]["ElectronicInvoice_FEE"] = ds.Tables[0].Rows[rowCount]["ElectronicInvoice_FEE"];
                grdExchangeInfo.Rows[rowIndex]["ElectronicInvoice"] = ds.Tables[0].Rows[rowCount]["ElectronicInvoice"];
                grdExchangeInfo.Rows[rowIndex]["ELECTRONICINVOICE_CHECK"] = ds.Tables[0].Rows[rowCount]["ELECTRONICINVOICE_CHECK"];
                grdExchangeInfo.Rows[rowIndex]["ELECTRONICINVOICE_DATE"] = ds.Tables[0].Rows[rowCount]["ELECTRONICINVOICE_DATE"];
            }
            this.grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);

            if (this.grdExchangeInfo.Rows.Count > this.grdExchangeInfo.Rows.Fixed)
            {
                // The handler is called directly with placeholder arguments to show the row at the
                // current RowSel, then the selection moves to the first data row and first
                // non-fixed column.
                grdExchangeInfo_SelChange(new object(), new EventArgs());
                this.grdExchangeInfo.Select(this.grdExchangeInfo.Rows.Fixed, this.grdExchangeInfo.Cols.Fixed);
            }
            else
            {
                // With no claims the inputs are reset, which also empties sExchangeSN.
                this.ClearExchangeInfoData();
            }
        }


        /// <summary>
        /// Person fields are editable only for a person not on file: the query passes true when the
        /// ID is unknown and false when it is found.
        /// </summary>
        private void SetEnable(bool flag)
        {
            this.txtName.Enabled = flag;
            this.cboMEDPSNTYPE.Enabled = flag;
            this.cboCorpName.Enabled = flag;
        }

        /// <summary>
        /// Adds up the text of every C1NumericEdit under container that has a Tag and a name
        /// starting with txtItemSum, going into non-numeric child controls recursively; txtSummary
        /// is left out because its name lacks the prefix. Items of 50 and 25.5 give 75.5.
        /// </summary>
        private double CalcSumOfItems(Control container)
        {
            double sum = 0;
            foreach (Control c in container.Controls)
            {
                //第一层循环，根据Controls属性遍历其集合中的每一个子项

                if (c is C1NumericEdit)
                {
                    C1.Win.C1Input.C1NumericEdit txt = c as C1.Win.C1Input.C1NumericEdit;
                    if (txt != null && txt.Tag != null)
                    {
                        //如果是明细项
                        if (txt.Name.StartsWith("txtItemSum"))
                        {
                            // Uses the displayed text, so the value as formatted in the control is
                            // what gets summed.
                            sum += Convert.ToDouble(txt.Text);
                        }
                    }
                }
                else
                {
                    // Recursion covers group boxes and panels nested to any depth.
                    sum += CalcSumOfItems(c);
                }
            }

            return sum;
        }

        /// <summary>
        /// Turns each filled fee item control into a detail row: a C1NumericEdit qualifies when it
        /// has a Tag, its name starts with txtItemSum and does not end with PerPay, and its value
        /// is above zero. The Tag becomes ITEM and the value AMNT, while FEECOUNT comes from a
        /// matching count control or stays 1.
        /// </summary>
        private void FillExchangeDetailInfo(ExchangeDetailInfo detailInfo, Control container)
        {
            foreach (Control c in container.Controls)
            {
                if (c is C1NumericEdit)
                {
                    C1.Win.C1Input.C1NumericEdit txt = c as C1.Win.C1Input.C1NumericEdit;

                    // Zero, negative and empty items produce no row, so a saved claim holds only
                    // items with an amount.
                    if (txt != null
                        && txt.Tag != null
                        && !c.Name.EndsWith("PerPay")
                        && !txt.ValueIsDbNull
                        && Convert.ToDouble(txt.Value) > 0.0)
                    {
                        //如果是明细项
                        if (txt.Name.StartsWith("txtItemSum"))
                        {

                            detailInfo.setNewRow();
                            detailInfo.setITEM(Convert.ToString(txt.Tag));
                            detailInfo.setAMNT(Convert.ToDecimal(txt.Value));

                            detailInfo.setFEECOUNT(1);
                            // The count control is found by swapping the prefix, so txtItemSum5
                            // looks for txtItemCount5 among all of grpInput's descendants; when
                            // none is found FEECOUNT stays 1.
                            Control[] txts = this.grpInput.Controls.Find(txt.Name.Replace("txtItemSum", "txtItemCount"), true);
                            if (txts.Length > 0)
                            {
                                C1NumericEdit nm = (C1.Win.C1Input.C1NumericEdit)txts[0];
                                detailInfo.setFEECOUNT(Convert.ToInt32(nm.Value));
                            }

                            detailInfo.addNewRow();
                        }
                    }
                }
                else
                {
                    foreach (Control c1 in c.Controls)
                    {
                        FillExchangeDetailInfo(detailInfo, c1);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one stored detail row back to the controls: every C1NumericEdit except txtSummary
        /// whose Tag equals the row's Item gets AMNT when named txtItemSum and FEECOUNT otherwise,
        /// searching nested containers recursively. A row with Item "5", AMNT 30 and FEECOUNT 2
        /// sets the txtItemSum control tagged "5" to 30 and any other numeric edit tagged "5" to 2.
        /// </summary>
        private void FillExchnageDetailInfoToControl(DataRow drItem, Control container)
        {
            string sItem = Convert.ToString(drItem["Item"]);
            //本次费用明细的Tag值(和录入画面费用类目表达含义相同)
            foreach (Control c in container.Controls)
            {
                //第一层循环，根据Controls属性遍历其集合中的每一个子项

                if (c is C1NumericEdit)
                {
                    C1.Win.C1Input.C1NumericEdit txt = (C1.Win.C1Input.C1NumericEdit)c;
                    if (txt.Name.Equals("txtSummary"))
                    {//合计不需要填录入
                        // The total is filled from the grid's Fee_Amnt instead of from detail
                        // rows.
                        continue;
                    }
                    //控件的Tag
                    string sTag = Convert.ToString(txt.Tag);

                    if (sItem.Equals(sTag))
                    {
                        if (txt.Name.StartsWith("txtItemSum"))
                        {
                            txt.Value = Convert.ToDecimal(drItem["AMNT"]);
                        }
                        else
                        {
                            txt.Value = Convert.ToDecimal(drItem["FEECOUNT"]);
                        }
                    }
                }
                else
                {
                    //第二层循环，继续遍历其子项的集合中的每一个子项
                    FillExchnageDetailInfoToControl(drItem, c);
                }
            }
        }


        #region 控件定义
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button cmdNew;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdGenApproveTab;
        private System.Windows.Forms.Button cmdEdit;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.GroupBox groupSearch;
        private C1.Win.C1List.C1Combo cboCorpName;
        private C1.Win.C1List.C1Combo cboMEDPSNTYPE;
        private C1.Win.C1List.C1Combo cboSex;
        private System.Windows.Forms.TextBox txtIDCard;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbSex;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lbMedPsnType;
        private System.Windows.Forms.Label lbCorpName;
        private System.Windows.Forms.Label lbIdCard;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Holds the fee item controls; their Tags carry item codes and their names follow the
        /// txtItemSum and txtItemCount prefixes that the three fee helpers search for.
        /// </summary>
        private System.Windows.Forms.GroupBox grpInput;
        private C1.Win.C1Input.C1NumericEdit txtItemSum18;
        private C1.Win.C1Input.C1NumericEdit txtItemSum;
        private C1.Win.C1Input.C1NumericEdit txtItemSum19;
        private System.Windows.Forms.Label label10;
        private C1.Win.C1Input.C1NumericEdit txtItemSum5;
        private System.Windows.Forms.Label label11;
        private C1.Win.C1Input.C1NumericEdit txtItemSum17;
        private C1.Win.C1Input.C1NumericEdit txtItemSum6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label22;
        private C1.Win.C1Input.C1NumericEdit txtItemSum3;
        private C1.Win.C1Input.C1NumericEdit txtItemSum16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label23;
        private C1.Win.C1Input.C1NumericEdit txtItemSum7;
        private C1.Win.C1Input.C1NumericEdit txtItemSum15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label24;
        private C1.Win.C1Input.C1NumericEdit txtItemSum4;
        private C1.Win.C1Input.C1NumericEdit txtItemSum14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label16;
        private C1.Win.C1Input.C1NumericEdit txtItemSum13;
        private C1.Win.C1Input.C1NumericEdit txtItemSum2;
        private System.Windows.Forms.Label label26;
        private C1.Win.C1Input.C1NumericEdit txtItemSum8;
        private C1.Win.C1Input.C1NumericEdit txtItemSum12;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label27;
        private C1.Win.C1Input.C1NumericEdit txtItemSum9;
        private C1.Win.C1Input.C1NumericEdit txtItemSum11;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label19;
        private C1.Win.C1Input.C1NumericEdit txtItemSum10;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label32;
        /// <summary>
        /// Typed total that the save compares with the item sum; it is filled from Fee_Amnt when a
        /// stored claim is shown.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtSummary;
        private System.Windows.Forms.GroupBox grpBillInfo;
        private C1.Win.C1Input.C1DateEdit txtElectronicInfo_Date;
        private System.Windows.Forms.Label label8;
        private C1.Win.C1Input.C1DateEdit txtOccurDate;
        private C1.Win.C1Input.C1TextBox txtElectronicInfo_Check;
        private System.Windows.Forms.Label label43;
        private C1.Win.C1Input.C1NumericEdit txtElectronicInvoice_FEE;
        private System.Windows.Forms.Label label44;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_NO;
        private System.Windows.Forms.Label label49;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_CODE;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txtOutHospName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label40;
        private C1.Win.C1List.C1Combo cboWaiGouFlag;
        /// <summary>
        /// Its list is switched between dvHosp and dvMyHospital by the query.
        /// </summary>
        private C1.Win.C1List.C1Combo cboHospital;
        private System.Windows.Forms.CheckBox chkShowAllHosp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private C1.Win.C1List.C1Combo cboOtherCitiesType;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1List.C1Combo cboLocalOrOtherCities;
        private C1.Win.C1Input.C1TextBox txtDanJuHao;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1Input.C1TextBox txtBillCount;
        private System.Windows.Forms.GroupBox grpExchangeInfo;
        /// <summary>
        /// Columns are addressed by name when the grid is filled and when a selected row is copied
        /// back into the inputs.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;
        #endregion
    }
}
