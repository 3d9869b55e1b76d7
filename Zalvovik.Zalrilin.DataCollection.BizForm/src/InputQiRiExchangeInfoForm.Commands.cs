/*
 * Runs a WinForms screen for entering and maintaining hand-entered medical expense records for one
 * insured person under the medical type passed to the constructor. Load fills the lookup combos
 * and hospital views through ExchangeFacade. cmdQuery_Click finds the person by ID card: an
 * unknown person gets the personal fields unlocked, and a known person gets their records loaded
 * into grdExchangeInfo, where selecting a row copies the record and its fee items into the inputs.
 * cmdSave_Click validates the inputs, writes a person row if one is needed, then saves the header
 * and item rows together and runs the query again. The fields sPsnSN, sCorpSN and sExchangeSN
 * carry the current person, unit and record between these handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.BizForm.Person;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    public partial class InputQiRiExchangeInfoForm
    {
        /// <summary>
        /// One facade instance serves the dictionary lookups, person and record queries, saves,
        /// deletes and approval calls in this form; the unit list and the ID-card helpers go
        /// through the BizLogic classes instead.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// Shown while a query, a save or the print preparation runs. The query and save handlers
        /// hide it again in their finally blocks, so it also closes when an exception is shown.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// opNone while browsing and opEdit while an existing record is being changed. cmdEdit
        /// toggles between the two.
        /// </summary>
        private enumOpStatus opStatus;

        /// <summary>
        /// Set from the CorpSN column of an existing person in cmdQuery_Click and read only when
        /// approval rows are built; the save path takes the unit from cboCorpName instead.
        /// </summary>
        private string sCorpSN = "";         //单位顺序号
        /// <summary>
        /// Key of the record currently shown in the inputs, or empty when there is none.
        /// cmdEdit_Click refuses to start while it is empty. Save passes it as the record SN and to
        /// both duplicate checks, so an empty value means a new record. grdExchangeInfo_SelChange
        /// sets it; ClearExchangeInfoData, cmdClear_Click and the unknown-person branch of the
        /// query clear it.
        /// </summary>
        private string sExchangeSN = "";     //交易顺序号
        /// <summary>
        /// Key of the current person. It comes from the found person row, or on save from
        /// InputSamplePsnInfo when the person did not exist. It selects the records in
        /// QueryAndDisplayExchangeInfo and the rows used by MakeApprove.
        /// </summary>
        private string sPsnSN = "";          //个人顺序号

        /// <summary>
        /// 医疗类别（普通门诊11 / 计划生育门诊81 / 急诊留观16 / 家庭病床31），由打开窗体的菜单传入
        /// </summary>
        private string MedicalType;

        /// <summary>
        /// Sum of the entered item amounts, computed just before save and compared with the total
        /// typed into txtSummary.
        /// </summary>
        private double summary;

        /// <summary>
        /// View over the D_MEDPSNTYPE dictionary bound to cboMEDPSNTYPE. Each query clears its
        /// RowFilter, and the filter is set again only for an unknown person with an 18-character
        /// ID.
        /// </summary>
        DataView dvMedPSNType = new DataView();
        /// <summary>
        /// View over the first table of designated hospitals. It is the combo's source after Load,
        /// after cmdClear and after an unknown-person query.
        /// </summary>
        DataView dvHosp = new DataView();
        DataSet dsAllHospital;
        /// <summary>
        /// Holds the hospitals named in the person's HOSP_1 to HOSP_5 columns; it is replaced on
        /// each query of a person who has HOSP_1 filled.
        /// </summary>
        DataSet dsMyHospital = new DataSet();
        /// <summary>
        /// View over dsMyHospital. displayHospital binds it whenever chkShowAllHosp is unchecked,
        /// so before the first such query it is an empty view.
        /// </summary>
        DataView dvMyHospital = new DataView();
        /// <summary>
        /// Combined list of designated and out-of-area hospitals, shown when chkShowAllHosp is
        /// checked, so a stored hospital code of either kind can be found by the combo.
        /// </summary>
        DataView dvAllHosp = new DataView();
        /// <summary>
        /// Replaced in Load by the default view of the D_Out_hospital dictionary table.
        /// </summary>
        DataView dvOutHospital = new DataView();

        /// <summary>
        /// Stores the medical type code that each record query, save and approval call and the
        /// SevenDays checks in this form compare against.
        /// </summary>
        public InputQiRiExchangeInfoForm(string medicalType)
        {
            this.MedicalType = medicalType;
            InitializeComponent();
        }

        private void InputQiRiExchangeInfoForm_Load(object sender, EventArgs e)
        {
            // Starting in opNone makes the first cmdEdit click enter edit mode rather than cancel.
            opStatus = enumOpStatus.opNone;

            DataSet ds = null;
            // One call returns all of these dictionaries as tables of one DataSet, and the code
            // below reads them back by table name, so a name missing from this list would fail at
            // that lookup.
            string dics = "D_Medical_Type,D_Local_Or_Other_Cities,D_Other_Cities_Type,D_Inh_Type,D_Inh_Mode,D_Sex,D_MEDPSNTYPE,D_WAIGOU,D_Out_hospital";
            ds = exchangeFacade.GetDictionaryExtension(dics);


            dsAllHospital = exchangeFacade.GetAppointedHospitals();
            //外埠定点医疗机构
            DataSet dsOutHospital = exchangeFacade.GetOutAppointedHospitals();
            // The table is copied before out-of-area rows are imported, so
            // dsAllHospital.Tables[0], which dvHosp shows, keeps only designated hospitals. For
            // example, 120 designated and 30 out-of-area rows give dvAllHosp 150 rows while dvHosp
            // keeps 120. ImportRow copies values by column name into the copy.
            DataTable dt = dsAllHospital.Tables[0].Copy();

            for (int i = 0; i < dsOutHospital.Tables[0].Rows.Count; i++)
            {
                dt.ImportRow(dsOutHospital.Tables[0].Rows[i]);
            }
            dvAllHosp.Table = dt; //全部定点医疗机构

            dvHosp.Table = dsAllHospital.Tables[0];
            // The designated list is the default hospital source until a person with their own
            // hospital list is queried.
            cboHospital.DataSource = dvHosp;//直接创建DataView对象

            cboHospital.DisplayMember = "NAME";
            cboHospital.ValueMember = "MI_CODE";

            dvOutHospital = ds.Tables["D_Out_hospital"].DefaultView;
            // Fills the unit combo with the operator's units; CorpSN is the value member that
            // sCorpSN and the save path compare against.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorpName, "Name", "CorpSN", new string[] { "CorpSN" });

            dvMedPSNType.Table = ds.Tables["D_MEDPSNTYPE"];
            cboMEDPSNTYPE.DataSource = dvMedPSNType;//直接创建DataView对象
            cboMEDPSNTYPE.ValueMember = "Code";
            cboMEDPSNTYPE.DisplayMember = "Name";
            // Hiding display column 0 leaves only the name visible in the dropdown. The same is
            // done for the other dictionary combos below.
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
            // Starts with no flag chosen, the same state ClearExchangeInfoData sets for the
            // SevenDays type, where save then requires a choice.
            cboWaiGouFlag.SelectedValue = "";

            // Both locks are applied before any person is queried. The grid is then cut to its
            // fixed header rows, so grdExchangeInfo_SelChange sees it as empty.
            SetEnable(false);
            ChangeInputStatus(false);
            this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
        }

        public void cmdQuery_Click(object sender, EventArgs e)
        {
            string sBirth = "";
            string sSex = "";
            // The filter is cleared first so that the medical type of an existing person can be
            // selected even after an earlier unknown-person query narrowed the list.
            dvMedPSNType.RowFilter = "";
            //公民身份号码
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
            // This is the third of three checks on the ID text: a length of at most 18, then
            // either foreign-card format or a valid national number, then IsAllNormalLetter.
            // cmdSave_Click repeats the same three checks, where the last is labelled as the
            // full-width test.
            if (!DataVerify.IsAllNormalLetter(this.txtIDCard.Text.Trim()))
            {
                MessageBox.Show(this, "请录入合法的公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            // The trimmed value is used for the lookup and the messages. Later reads of txtIDCard
            // trim it again.
            string sInputIDCard = txtIDCard.Text.Trim();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");

                DataSet ds = exchangeFacade.GetPersonByIdCard(sInputIDCard);
                // No row means an unknown person: the form switches to entering the person and a
                // first record together, and cmdSave_Click writes the person row before the
                // record.
                if (ds.Tables[0].Rows.Count == 0) //人员不存在
                {
                    MessageBox.Show(this, "公民身份号码为" + sInputIDCard + "的人员不存在，请填写完整的个人基本信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtIDCard);

                    // Unlocks the personal and record inputs and enables Save right away, because
                    // there is no grid row to select for this person.
                    SetEnable(true);
                    ChangeInputStatus(true);
                    cmdSave.Enabled = true;

                    // Clearing DataSource before rebinding to dvHosp drops any dvMyHospital
                    // binding left by an earlier person.
                    cboHospital.DataSource = null;

                    // With both keys empty, a save creates a new person and a new record.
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

                    // Sex and the medical type filter are derived only for 18-character numbers.
                    // Shorter or foreign IDs leave both for the user to choose.
                    if (this.txtIDCard.Text.Trim().Length == 18)
                    {
                        //取得匹配的医疗参保人员类别
                        string filter = PsnBizLogicClass.GetMedPsnTypeFilterByIDCard(this.txtIDCard.Text.Trim(), AppVersionInfo.IsStreet());
                        //取得性别
                        if (PsnBizLogicClass.IsMale(this.txtIDCard.Text.Trim()))
                        {
                            // IsMale true gives "1" and false gives "2", the code values this form
                            // uses for the sex dictionary.
                            this.cboSex.SelectedValue = "1";
                        }
                        else
                        {
                            this.cboSex.SelectedValue = "2";
                        }

                        // Narrows the medical type list to the rows that match the ID; the filter
                        // stays until the next query clears it.
                        this.dvMedPSNType.RowFilter = filter;
                    
                    }
                    // The return skips the existing-person path. The finally block still restores
                    // the cursor and hides the wait window.
                    return;
                }
                else //人员已存在
                {
                    // Guards the column reads below. The branch is reached only when the first
                    // table has at least one row, and only row 0 is used.
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        //人员显示个人基本信息
                        string idCard = Convert.ToString(ds.Tables[0].Rows[0]["IDCARD"]);
                        string psnName = Convert.ToString(ds.Tables[0].Rows[0]["PSN_NAME"]);
                        string status = Convert.ToString(ds.Tables[0].Rows[0]["status"]);
                        // A status of "0" stops the query before any field, key or grid is
                        // changed, so the form keeps whatever the previous query loaded.
                        if (status.Equals("0"))
                        {
                            MessageBox.Show(this, "公民身份号码为" + idCard + "的人员" + psnName + "当前处于未参保状态，不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(txtIDCard);
                            return;
                        }

                        // Person and unit keys are kept for the grid query, MakeApprove and the
                        // unit combo.
                        sCorpSN = Convert.ToString(ds.Tables[0].Rows[0]["CorpSN"]);
                        sPsnSN = Convert.ToString(ds.Tables[0].Rows[0]["PsnSN"]);
                        this.txtName.Text = Convert.ToString(ds.Tables[0].Rows[0]["Psn_Name"]);
                        this.cboSex.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["Sex"]);
                        this.cboMEDPSNTYPE.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["MEDPSNTYPE"]);
                        this.cboCorpName.SelectedValue = sCorpSN;
                        // The person's own hospital list is rebuilt only when HOSP_1 is filled.
                        // Otherwise the combo keeps its current source.
                        if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["HOSP_1"].ToString()))
                        {
                            StringBuilder sb = new StringBuilder();
                            // Builds an OR condition from the filled columns hosp_1 to hosp_5. For
                            // example, if hosp_1 is A and hosp_3 is O'B, the text becomes Or
                            // (Mi_Code = 'A')Or (Mi_Code = 'O''B'). Removing the first three
                            // characters ("Or ") leaves (Mi_Code = 'A')Or (Mi_Code = 'O''B').
                            for (int i = 1; i <= 5; i++)
                            {
                                string name = "hosp_" + i;
                                if (ds.Tables[0].Rows[0][name] != DBNull.Value && ds.Tables[0].Rows[0][name].ToString().Trim() != "")
                                {
                                    // Doubling single quotes keeps a code with an apostrophe
                                    // inside its quoted literal.
                                    sb.Append("Or (Mi_Code = '").Append(ds.Tables[0].Rows[0][name].ToString().Replace("'", "''")).Append("')");
                                }
                            }
                            if (sb.Length > 0)
                            {
                                sb.Remove(0, 3);
                            }
                            // The condition text is passed to GetSpecialHospital. The first table
                            // it returns backs dvMyHospital and the combo.
                            dsMyHospital = exchangeFacade.GetSpecialHospital(sb.ToString());

                            dvMyHospital.Table = dsMyHospital.Tables[0];
                            cboHospital.DataSource = dvMyHospital;//直接创建DataView对象
                            cboHospital.DisplayMember = "NAME";
                            cboHospital.ValueMember = "MI_CODE";
                        }
                    }
                    //交易信息
                    QueryAndDisplayExchangeInfo(sPsnSN);

                    // QueryAndDisplayExchangeInfo has already filled the grid and, through the
                    // selection handler, the inputs. Here the inputs are locked, any leftover edit
                    // mode is reset and the browse buttons are enabled.
                    ChangeInputStatus(false);
                    opStatus = enumOpStatus.opNone;
                    SetEnable(false);

                    cmdNew.Enabled = true;
                    // Restores the Edit caption, because the query can run while the button still
                    // shows the cancel caption from cmdEdit_Click.
                    cmdEdit.Text = "编辑[&E]";

                    cmdClear.Enabled = true;
                    cmdGenApproveTab.Enabled = true;

                    // Save stays disabled until New or Edit enables it for an existing person.
                    cmdSave.Enabled = false;

                }
            }
            catch (Exception ex)
            {
                // Any exception from validation helpers or the facade is shown as a message. The
                // finally block below still restores the cursor and the wait window.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.waitWindow.Hide();
            }
        }

        private void QueryAndDisplayExchangeInfo(string psnSN)
        {
            // The selection handler is detached while rows are resized and filled, so changing the
            // row count cannot trigger detail queries against rows that are only half filled.
            this.grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);

            // Loads the person's records for this form's medical type.
            DataSet ds = exchangeFacade.GetExchangeInfo(psnSN, this.MedicalType, "0");

            // Row count is records plus fixed rows. For example, 3 records and 1 fixed row give 4
            // rows, with the data in rows 1 to 3. The loop below writes record rowCount into row
            // Fixed + rowCount.
            this.grdExchangeInfo.Rows.Count = ds.Tables[0].Rows.Count + this.grdExchangeInfo.Rows.Fixed;
            int rowIndex = 0;
            for (int rowCount = 0; rowCount < ds.Tables[0].Rows.Count; rowCount++)
            {
                rowIndex = this.grdExchangeInfo.Rows.Fixed + rowCount;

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
                // The fee date is stored in display format because grdExchangeInfo_SelChange
                // copies this text straight into txtOccurDate.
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
            // Reattached before the first row is selected, so normal selection changes load their
            // record again.
            this.grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);

            // The direct call fills the inputs from the grid's current RowSel. Select then places
            // the selection on the first data row and first scrollable column.
            if (this.grdExchangeInfo.Rows.Count > this.grdExchangeInfo.Rows.Fixed)
            {
                grdExchangeInfo_SelChange(new object(), new EventArgs());
                this.grdExchangeInfo.Select(this.grdExchangeInfo.Rows.Fixed, this.grdExchangeInfo.Cols.Fixed);
            }
            else
            {
                // With no records, the inputs are emptied and sExchangeSN is cleared, so Edit has
                // nothing to act on.
                this.ClearExchangeInfoData();
            }
        }

        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            // An empty grid has nothing to load, and the inputs keep their current values.
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
                return;

            int iRowSel = this.grdExchangeInfo.RowSel;

            // Row 0 is the header row, so a selection there loads nothing.
            if (iRowSel == 0)
                return;

            // Inputs are unlocked while the record is copied in and locked again at the end, so
            // the row ends up shown in read-only state.
            this.ChangeInputStatus(true);

            // Setting false and then true makes CheckedChanged fire even when the box was already
            // checked. displayHospital then binds dvAllHosp, where the stored hospital code of
            // either kind can be matched.
            chkShowAllHosp.Checked = false;
            chkShowAllHosp.Checked = true;
            // The selected record's key drives the detail query below and later edit, save and
            // duplicate checks.
            sExchangeSN = Convert.ToString(this.grdExchangeInfo[iRowSel, "SN"]);
            this.cboLocalOrOtherCities.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRowSel, "Area_Flag_Code"]);
            this.cboOtherCitiesType.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRowSel, "Other_City_Type_Code"]);
            // The hospital change handler is detached only for this assignment, so loading a
            // stored record does not run the logic tied to a user's hospital choice.
            this.cboHospital.SelectedValueChanged -= new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.cboHospital.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRowSel, "Medi_Org_Code"]);
            this.cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.txtOutHospName.Text = Convert.ToString(this.grdExchangeInfo[iRowSel, "OUTHOSP_NAME"]);
            this.txtOccurDate.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "FEE_DATE"]);
            this.txtDanJuHao.Text = Convert.ToString(this.grdExchangeInfo[iRowSel, "Charge_No"]);
            this.txtElectronicInvoice_CODE.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "ElectronicInvoice_CODE"]);
            this.txtElectronicInvoice_NO.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "ElectronicInvoice_NO"]);
            this.txtElectronicInvoice_FEE.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "ElectronicInvoice_FEE"]);
            this.txtElectronicInfo_Date.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "ELECTRONICINVOICE_DATE"]);
            // Bill_Count is converted to a 16-bit integer before being shown in the text box.
            this.txtBillCount.Value = Convert.ToInt16(this.grdExchangeInfo[iRowSel, "Bill_Count"]);
            this.cboWaiGouFlag.SelectedValue = this.grdExchangeInfo[iRowSel, "WAIGOUFLAG"];

            // Runs before the total and the item values are written, so whatever it resets inside
            // grpInput cannot overwrite the values loaded for this record.
            ControlCommon.ClearForm(this.grpInput);
            this.txtSummary.Value = Convert.ToDecimal(this.grdExchangeInfo[iRowSel, "Fee_Amnt"]);

            // Each detail row is one fee item. The recursive fill puts its amount and count into
            // the numeric boxes whose Tag equals the row's Item.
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

            // Inputs are locked again. Edit, Delete and New are enabled because a record is now
            // selected.
            this.ChangeInputStatus(false);
            this.cmdEdit.Enabled = true;
            this.cmdDelete.Enabled = true;
            cmdNew.Enabled = true;
        }

        /// <summary>
        /// Walks the control tree below container, depth first. A numeric box whose Tag equals the
        /// row's Item gets AMNT when its name starts with txtItemSum and FEECOUNT otherwise. For
        /// example, an Item of X fills the txtItemSum box tagged X with the amount and a count box
        /// tagged X with the count. Non-numeric controls are walked in turn, so items on any tab
        /// page or panel are reached.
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
                    // The total is skipped so the value loaded from Fee_Amnt is kept even if its
                    // Tag matches an item.
                    if (txt.Name.Equals("txtSummary"))
                    {//合计不需要填录入
                        continue;
                    }
                    //控件的Tag
                    string sTag = Convert.ToString(txt.Tag);

                    if (sItem.Equals(sTag))
                    {
                        // The name prefix decides which column to read: amount boxes take AMNT and
                        // every other matching numeric box takes FEECOUNT.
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

        /// <summary>
        /// Sets the enabled state of the record inputs in one place. flag true means entry mode and
        /// false means browsing. Beyond the plain toggles, it applies the rules for the purchase
        /// flag and the other-cities type, and sets the read-only state for everything in grpInput.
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

            // Applies only when the area combo is enabled and a row after the first is selected. A
            // value of "1" disables and empties the other-cities type. Any other value enables it
            // and presets it to "1".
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
        /// Builds approval rows from the person's records that are not yet approved. The rows are
        /// split into groups, and InputData is called once per group to append to dtApprove. Local
        /// rows are grouped by purchase flag and hospital. Rows with area "2" are grouped by
        /// hospital and other-city type. For example, local rows with flag 0 at hospitals H1, H1
        /// and H2 give two InputData calls, one with both H1 rows and one with the H2 row.
        /// </summary>
        private void MakeApprove(string appInfo, string userName, string personSN, string corpSN, string medicalType, ref DataTable dtApprove)
        {
            // The facade fills a DataSet of candidate rows and also receives dtApprove by
            // reference.
            DataSet ds = exchangeFacade.MakeNoApproveInfo(appInfo, userName, personSN, corpSN, medicalType, ref dtApprove, "0");

            // Local rows with purchase flag 0. The same filter is repeated below with a hospital
            // name added.
            DataRow[] dr = ds.Tables[0].Select("AREA_FLAG='1' and waigouflag='0'");

            StringBuilder sb = new StringBuilder();
            if (dr.Length > 0)
            {
                // GetHospitals returns distinct names joined by commas. Split turns them back into
                // one entry per hospital, and the Length check above ensures the list is not
                // empty.
                string sHospital = GetHospitals(dr);
                string[] hospital = sHospital.Split(',');

                for (int i = 0; i < hospital.Length; i++)
                {
                    sb = new StringBuilder();
                    // Each group's rows are selected by hospital name. The last two InputData
                    // arguments, 1 and "0", follow this group's AREA_FLAG and purchase flag.
                    sb.AppendFormat("AREA_FLAG='1' and waigouflag='0'  and  Medi_Org='{0}'", hospital[i].ToString());

                    // dr is reused for the group rows. The hospital array that drives the loop was
                    // already built, so reassigning dr does not change the loop.
                    dr = ds.Tables[0].Select(sb.ToString());

                    InputData(ref dtApprove, dr, userName, appInfo, personSN, corpSN, medicalType, 1, "0");
                }
            }
            // Same grouping for local rows with purchase flag 1, which are passed with "1" as the
            // last argument.
            DataRow[] dr2 = ds.Tables[0].Select("AREA_FLAG='1' and waigouflag='1'");
            if (dr2.Length > 0)
            {
                string sHospital = GetHospitals(dr2);
                string[] hospital = sHospital.Split(',');
                for (int i = 0; i < hospital.Length; i++)
                {
                    sb = new StringBuilder();
                    sb.AppendFormat("AREA_FLAG='1' and waigouflag='1'  and  Medi_Org='{0}'", hospital[i].ToString());

                    dr2 = ds.Tables[0].Select(sb.ToString());

                    InputData(ref dtApprove, dr2, userName, appInfo, personSN, corpSN, medicalType, 1, "1");
                }
            }
            // Rows with area "2" are not split by purchase flag. Instead they are split by each
            // code in the other-city type dictionary.
            DataRow[] dr3 = ds.Tables[0].Select("AREA_FLAG='2'");
            if (dr3.Length > 0)
            {
                string sHospital = GetHospitals(dr3);

                // The dictionary table bound to cboOtherCitiesType in Load supplies the type
                // codes. For example, 2 hospitals and 3 type codes give 6 selects, but InputData
                // runs only for the combinations that return rows.
                DataTable dt = (DataTable)cboOtherCitiesType.DataSource;

                string[] hospital = sHospital.Split(',');
                for (int i = 0; i < hospital.Length; i++)
                {
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        sb = new StringBuilder();
                        // Other_City_Type is compared without quotes, unlike the string columns,
                        // so the code is written into the filter as a plain value.
                        sb.AppendFormat("AREA_FLAG='2' and Medi_Org='{0}' and Other_City_Type={1} ", hospital[i].ToString(), dt.Rows[j]["code"].ToString());

                        dr3 = ds.Tables[0].Select(sb.ToString());

                        if (dr3.Length > 0)
                        {
                            InputData(ref dtApprove, dr3, userName, appInfo, personSN, corpSN, medicalType, 2, "0");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates the inputs in a fixed order and stops at the first failure, putting focus on
        /// the offending control: ID card, hospital, out-of-area name, bill number or e-invoice
        /// rules, fee date, area, bill count, person data, purchase flag, total, sum of items, and
        /// other-city type. Only then are the header and item rows built and saved together, and
        /// the query runs again to refresh the grid and the buttons.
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

            // A hospital is required for every medical type, because its value becomes MEDI_ORG.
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
                // The length check passes 100 to StringLengthVerify while the message states a
                // 50-character limit, and a result of 1 rejects the name.
                MessageBox.Show(this, "外埠医院名称不能大于50个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOutHospName.Focus();
                return;
            }

            // For the "31" type a bill number is required. It must be 14 to 20 characters after
            // trimming (13 is rejected, 20 accepted) and must not already be in use. The e-invoice
            // rules in the else branch do not apply to this type.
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
                        MessageBox.Show(this, "单据号必须为14－20位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtDanJuHao);
                        return;
                    }

                    // The current record key is passed along, empty for a new record, so the check
                    // can tell the record being edited apart from others.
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
                    // For every other type, a bill number and any e-invoice field are mutually
                    // exclusive. Filling the bill number plus even just the invoice date is
                    // rejected.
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
                    // With the bill number empty, at least one e-invoice field must be filled. The
                    // all-or-none check further down then requires all five.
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


                // Fixed lengths as measured by GetStringLength: code 8, number 10 and check code
                // 6. Empty fields skip these checks and are handled by the all-or-none rule.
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

                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) && Convert.ToDecimal(this.txtElectronicInvoice_FEE.Value) <= 0)
                {
                    MessageBox.Show(this, "电子发票金额必须大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtElectronicInvoice_FEE.Focus();
                    return;
                }
                if (!string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text))
                {


                    // Compared with today's date at midnight, so an invoice dated today passes and
                    // one dated tomorrow is rejected.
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
                    // All five e-invoice fields must be filled once any of them is. For example,
                    // code and number filled with the check code empty is rejected here.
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

                // Only a full code and number pair is looked up. The facade reports through user
                // who already holds the invoice, and the current record key is passed so it can be
                // told apart.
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
                    // Reached when the invoice amount exceeds a non-null total, for example 120.00
                    // against 100.00. Equal amounts pass.
                    MessageBox.Show(this, "电子发票金额应该小于等于费用合计金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtElectronicInvoice_FEE);
                    return;
                }

            }



            // The fee date is required for every type.
            if (this.txtOccurDate.ValueIsDbNull)
            {
                MessageBox.Show(this, "请输入费用发生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOccurDate.Focus();
                return;
            }
            // Compared with the current date and time, unlike the invoice date, which is compared
            // with today's date only.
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

            // The bill count is optional, but when it is filled it must be above zero.
            if (!string.IsNullOrEmpty(this.txtBillCount.Text.Trim()) && Convert.ToDecimal(this.txtBillCount.Value) <= 0)
            {
                MessageBox.Show(this, "单据张数必须大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtBillCount.Focus();
                return;
            }
            //个人信息校验
            DataSet ds = exchangeFacade.GetPersonByIdCard(sInputIDCard);
            // The person is looked up again at save time. If they are still unknown, name, medical
            // type, unit and sex are required, and a person row is written before the record.
            if (ds.Tables[0].Rows.Count == 0) //人员不存在
            {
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


                // Builds a one-row table for the new person. sPsnSN is blanked for the row and
                // then replaced by the key that InputSamplePsnInfo returns.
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
                // This write happens before the purchase flag, total and sum checks below, so the
                // person row and sPsnSN are already set even if one of those checks then stops the
                // save.
                sPsnSN = exchangeFacade.InputSamplePsnInfo(info.getDataTable());
            }

            //急救外请人员为必填
            if ((MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString())))
            {
                //外购处方标识
                if (this.cboWaiGouFlag.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请录入外购标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cboWaiGouFlag.Focus();
                    return;
                }

            }

            // A missing, zero or negative total stops the save before the items are summed.
            if (this.txtSummary.ValueIsDbNull || Convert.ToDouble(this.txtSummary.Value) <= 0)
            {
                MessageBox.Show(this, "费用总金额为零或负数，请录入费用金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtSummary.SelectAll();
                this.txtSummary.Focus();
                return;
            }

            //计算录入的费用明细项金额之和
            this.summary = CalcSumOfItems(this.grpInput);
            // The sum of the item boxes must match the typed total as judged by
            // DataVerify.IsEqual. For example, items of 30.50 and 69.50 give 100.00, which matches
            // a total of 100.00.
            bool isEqual = DataVerify.IsEqual(summary, Convert.ToDouble(this.txtSummary.Text));
            if (!isEqual)
            {
                MessageBox.Show(this, "费用明细金额之和与合计值不等，请检查录入值是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtSummary.SelectAll();
                this.txtSummary.Focus();
                return;
            }


            // Choosing area "2" requires an other-city type.
            if (this.cboLocalOrOtherCities.SelectedIndex > -1 && this.cboLocalOrOtherCities.SelectedValue.ToString() == "2" && this.cboOtherCitiesType.SelectedIndex < 0)
            {
                MessageBox.Show(this, "选择外埠时，外埠类别不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboOtherCitiesType.Focus();
                return;
            }

            // The facade reports failure through this text. An empty string is treated as success.
            string errorMsg = "";


            try
            {


                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");

                // Builds the single header row. sExchangeSN decides between insert (empty) and
                // update of the selected record.
                ExchangeInfo info = new ExchangeInfo();
                info.setNewRow();
                info.setSN(sExchangeSN);
                info.setDECLARE_CORP(this.cboCorpName.SelectedValue.ToString());
                info.setPSNSN(sPsnSN);
                info.setMEDICAL_TYPE(MedicalType);
                info.setAREA_FLAG(this.cboLocalOrOtherCities.SelectedValue.ToString());

                // With no type chosen, which is the case for local records, "0" is stored.
                if (this.cboOtherCitiesType.SelectedIndex >= 0)
                {
                    info.setOTHER_CITY_TYPE(this.cboOtherCitiesType.SelectedValue.ToString());
                }
                else
                {
                    info.setOTHER_CITY_TYPE("0");
                }
                //外埠医院名称

                if (!string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()))
                {
                    info.setOutHospName(this.txtOutHospName.Text.Trim());
                }


                info.setMEDI_ORG(this.cboHospital.SelectedValue.ToString());
                info.setCHARGE_NO(this.txtDanJuHao.Text.Trim());
                info.setElectronicInvoice_CODE(this.txtElectronicInvoice_CODE.Text.Trim());
                info.setElectronicInvoice_CHECK(this.txtElectronicInfo_Check.Text.Trim());
                info.setElectronicInvoice_NO(this.txtElectronicInvoice_NO.Text.Trim());
                info.setElectronicInvoice_FEE(this.txtElectronicInvoice_FEE.Text.Trim());
                // Both dates are saved with their dashes removed, so dash-separated display text
                // becomes a plain digit string.
                info.setELECTRONICINVOICE_DATE(this.txtElectronicInfo_Date.Text.Trim().Replace("-", ""));
                
                info.setFEE_DATE(this.txtOccurDate.Text.Trim().Replace("-", ""));
                info.setBILL_COUNT(this.txtBillCount.Text.Trim());
                info.setFEE_AMNT(this.txtSummary.Text);
                info.setOPERATOR(OperatorInfo.OperatorId);
                info.setDataSource("0");//数据来源（0手工录入，1卡折，2一体机，3内部转入）
                // Falls back to "0" when no purchase flag is selected.
                info.setWaiGouFlag(this.cboWaiGouFlag.SelectedIndex >= 0 ? this.cboWaiGouFlag.SelectedValue.ToString() : "0");
                info.addNewRow();

                DataSet dsInfo = new DataSet();
                // The invariant locale keeps value formatting independent of the client's regional
                // settings while the DataSet is passed on.
                dsInfo.Locale = CultureInfo.InvariantCulture;
                dsInfo.Tables.Add(info.getDataTable());

                // The item rows go in as the second table, so the header is table 0 and the items
                // are table 1 of the DataSet sent to AddOrUpdateDiagInfo.
                ExchangeDetailInfo dsSubInfo = new ExchangeDetailInfo();
                this.FillExchangeDetailInfo(dsSubInfo, this.grpInput);
                dsInfo.Tables.Add(dsSubInfo.getDataTable());

                exchangeFacade.AddOrUpdateDiagInfo(dsInfo, out errorMsg);

                if (errorMsg != "")
                {
                    MessageBox.Show(this, errorMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, "数据保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The query runs whether or not the save reported an error. It reloads the grid
                // and resets the buttons and edit state.
                cmdQuery_Click(sender, e);
                this.cmdQuery.Enabled = true;
                this.grdExchangeInfo.Enabled = true;
                // Left disabled after the refresh; cmdNew_Click and cmdEdit_Click do not enable it
                // again.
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
        /// Collects fee item rows from numeric boxes under container. A box qualifies when it has a
        /// Tag, its name does not end in PerPay, its value is not null and is above zero, and its
        /// name starts with txtItemSum. Each qualifying box adds a row with Item set to its Tag and
        /// its amount. For example, txtItemSum29 of 45.00 with txtItemCount29 of 3 gives AMNT 45.00
        /// and FEECOUNT 3.
        /// </summary>
        private void FillExchangeDetailInfo(ExchangeDetailInfo detailInfo, Control container)
        {
            foreach (Control c in container.Controls)
            {
                if (c is C1NumericEdit)
                {
                    C1.Win.C1Input.C1NumericEdit txt = c as C1.Win.C1Input.C1NumericEdit;

                    // The PerPay boxes are left out by name, and empty or zero amounts produce no
                    // row.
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

                            // The count defaults to 1 when there is no partner box. For example,
                            // txtItemSum5 has no txtItemCount5, so it is saved with a count of 1.
                            detailInfo.setFEECOUNT(1);
                            // The partner box is found by swapping the prefix and searching all of
                            // grpInput, so it can sit in a different panel from the amount box.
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
                    // For a non-numeric control, each of its child controls is passed on as the
                    // next container, and the walk continues from there.
                    foreach (Control c1 in c.Controls)
                    {
                        FillExchangeDetailInfo(detailInfo, c1);
                    }
                }
            }
        }

        /// <summary>
        /// Empties the record inputs and the record key but keeps the person. The bill count goes
        /// back to 1. The purchase flag becomes empty for the SevenDays type, which save then
        /// requires the user to pick, and "0" for other types.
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
        /// Prepares an empty record for the current person. Save then inserts, because
        /// ClearExchangeInfoData emptied sExchangeSN. The area is preset to local and no hospital
        /// is selected.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            ChangeInputStatus(true);

            ClearExchangeInfoData();
            this.cmdEdit.Enabled = false;
            this.cmdSave.Enabled = true;
            this.cboLocalOrOtherCities.SelectedValue = 1;
            this.cboHospital.SelectedIndex = -1;
            // Unchecking fires CheckedChanged if the box was checked, which binds dvMyHospital as
            // the hospital source.
            this.chkShowAllHosp.Checked = false;
            // For the SevenDays type the area stays fixed at the local value set above.
            if (MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString()))
            {
                //不能修改是否本地
                this.cboLocalOrOtherCities.Enabled = false;

            }
        }

        /// <summary>
        /// Toggles between editing the selected record and cancelling. On entry it locks the grid
        /// and the other commands so the selection cannot change mid-edit. On cancel it reloads the
        /// selected row from the grid, which drops unsaved input, and locks the inputs again.
        /// </summary>
        private void cmdEdit_Click(object sender, EventArgs e)
        {
            if (this.opStatus == enumOpStatus.opNone)
            {
                // An empty key means no record is loaded, so there is nothing to edit.
                if (sExchangeSN == "")
                {
                    MessageBox.Show("请选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                this.opStatus = enumOpStatus.opEdit;

                this.cmdEdit.Text = "取消[&C]";

                this.ChangeInputStatus(true);
                this.cmdClear.Enabled = false;
                this.cmdQuery.Enabled = false;
                this.cmdDelete.Enabled = false;
                this.cmdNew.Enabled = false;
                this.cmdSave.Enabled = true;
                this.cmdGenApproveTab.Enabled = false;

                this.grdExchangeInfo.Enabled = false;


                // Reapplies the area rules after ChangeInputStatus. Local disables the
                // other-cities type and, for SevenDays, enables the purchase flag. Any other area
                // enables the type and, for SevenDays, forces the flag to "0" and disables it.
                if (this.cboLocalOrOtherCities.SelectedValue != null)
                {
                    if (this.cboLocalOrOtherCities.SelectedValue.ToString() == "1")
                    {
                        this.cboOtherCitiesType.SelectedIndex = -1;
                        this.cboOtherCitiesType.Enabled = false;
                        if (MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString()))
                        {
                            this.cboWaiGouFlag.Enabled = true;
                        }
                    }
                    else
                    {
                        this.cboOtherCitiesType.Enabled = true;
                        if (MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString()))
                        {
                            this.cboWaiGouFlag.SelectedValue = "0";
                            this.cboWaiGouFlag.Enabled = false;
                        }
                    }
                }
                if (MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString()))
                {
                    //不能修改是否本地
                    this.cboLocalOrOtherCities.Enabled = false;

                }

                // The hospital handler is invoked directly with null arguments after the area
                // rules.
                cboHospital_SelectedValueChanged(null, null);
            }
            else if (this.opStatus == enumOpStatus.opEdit)
            {
                this.opStatus = enumOpStatus.opNone;

                this.cmdEdit.Text = "编辑[&E]";

                this.grdExchangeInfo.Enabled = true;
                this.cmdClear.Enabled = true;
                this.cmdQuery.Enabled = true;
                this.cmdDelete.Enabled = true;
                this.cmdNew.Enabled = true;
                this.cmdSave.Enabled = false;
                this.cmdGenApproveTab.Enabled = true;
                this.grdExchangeInfo.Enabled = true;

                // Reloading the still-selected grid row puts back the stored values, replacing
                // anything typed during the edit.
                grdExchangeInfo_SelChange(sender, e);

                // The area handler runs before the lock, and the final ChangeInputStatus(false)
                // disables every input again.
                cboLocalOrOtherCities_SelectedValueChanged(sender, e);

                this.ChangeInputStatus(false);
                cboHospital_SelectedValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Deletes every grid row whose selected checkbox is set, after a Yes/No prompt that
        /// defaults to No, then runs the query again.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            int selectedCount = 0;
            if (!this.CheckSelectedExchange(out selectedCount))
            {
                MessageBox.Show("请先选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (MessageBox.Show("请确认是否要删除选中的交易信息？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // The array is sized from the same count and the loop below applies the same test, so
            // index never passes selectedCount. For example, rows 2 and 4 checked out of 5 give
            // two SNs.
            string[] exchangeSNs = new string[selectedCount];
            int index = 0;
            for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
            {
                if (Convert.ToBoolean(grdExchangeInfo.Rows[i]["selected"]))
                {
                    exchangeSNs[index++] = grdExchangeInfo.Rows[i]["SN"].ToString();

                }
            }

            // The facade returns how many records were deleted, and that number is shown instead
            // of the requested count.
            int deletedCount = exchangeFacade.DeleteExchangeInfo(exchangeSNs);

            MessageBox.Show("已经成功删除了" + deletedCount.ToString() + "条交易记录！",
                "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            cmdQuery_Click(sender, e);
        }

        /// <summary>
        /// Returns the form to the state after Load: no person, an empty grid, empty inputs, and
        /// every record command disabled except query.
        /// </summary>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            // The combo is detached before the checkbox is unchecked, and dvHosp is bound
            // afterwards, so the final source is the designated list whatever displayHospital
            // bound in between.
            cboHospital.DataSource = null;
            chkShowAllHosp.Checked = false;
            sPsnSN = "";
            sExchangeSN = "";
            cboHospital.DataSource = dvHosp;
            //清空个人信息
            txtIDCard.Text = "";
            txtName.Text = "";
            cboSex.SelectedIndex = -1;
            cboCorpName.SelectedIndex = -1;
            cboMEDPSNTYPE.SelectedIndex = -1;

            this.cmdNew.Enabled = false;
            this.cmdDelete.Enabled = false;
            this.cmdEdit.Enabled = false;
            this.cmdSave.Enabled = false;
            this.cmdGenApproveTab.Enabled = false;

            this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
            ClearExchangeInfoData();
            ChangeInputStatus(false);
            txtIDCard.Focus();
        }

        /// <summary>
        /// Runs when the area changes. For the "31" type it also rebinds the hospital list and
        /// shows label7 in blue for any area other than "1". For every type, local empties and
        /// disables the other-cities type and enables the purchase flag, while other areas enable
        /// the type and force the flag to "0".
        /// </summary>
        private void cboLocalOrOtherCities_SelectedValueChanged(object sender, EventArgs e)
        {
            //本市｜外地有变化时，如果本地则外地类别不可录入，如果外地则外地类别可录入
            if (MedicalType.Equals("31"))
            {
                displayHospital();
                if (this.cboLocalOrOtherCities.SelectedValue != null && this.cboLocalOrOtherCities.SelectedValue.ToString() != "1")
                {
                    this.label7.ForeColor = Color.Blue;
                }
                else
                {
                    this.label7.ForeColor = Color.Black;
                }
            }

            if (this.cboLocalOrOtherCities.SelectedValue != null)
            {
                if (this.cboLocalOrOtherCities.SelectedValue.ToString() == "1")
                {
                    this.cboOtherCitiesType.SelectedIndex = -1;
                    this.cboOtherCitiesType.Enabled = false;
                    this.cboWaiGouFlag.Enabled = true;
                    // A null flag becomes an empty selection, so no value is preset for local
                    // records.
                    if (this.cboWaiGouFlag.SelectedValue == null)
                    {
                        this.cboWaiGouFlag.SelectedValue = "";
                    }

                }
                else
                {
                    this.cboOtherCitiesType.Enabled = true;
                    //外地时外购标识默认为否
                    this.cboWaiGouFlag.SelectedValue = "0";
                    this.cboWaiGouFlag.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Builds approval rows from the person's records, lets the user confirm them, and stores
        /// and optionally prints them. The grid is reloaded at the end whether or not the dialog
        /// was confirmed.
        /// </summary>
        private void cmdGenApproveTab_Click(object sender, EventArgs e)
        {
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要生成手工报销审核表的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show(this, "生成审核表后的单据信息将不能再修改，是否继续？", "提示",
              MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            HandcraftApproveInfo info = new HandcraftApproveInfo();
            // MakeDataTable supplies the empty approval schema that MakeApprove fills through
            // InputData.
            DataTable dtApprove = info.MakeDataTable();

            //合并单据生成审核表
            this.MakeApprove(AppVersionInfo.App_info, OperatorInfo.UserName, sPsnSN, sCorpSN, this.MedicalType, ref  dtApprove);
            if (MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString()))
            {
                // For the SevenDays type, every generated row has its outpatient and inpatient
                // date fields blanked and both day counts set to DBNull.
                foreach (DataRow row in dtApprove.Rows)
                {
                    row["Diag_Start_Date"] = "";
                    row["Diag_End_Date"] = "";
                    row["Putong_Total_Days"] = System.DBNull.Value;
                    row["Inh_Start_Date"] = "";
                    row["Inh_End_Date"] = "";
                    row["Diag_Total_Days"] = System.DBNull.Value;
                }
            }
            // The dialog is handed dtApprove, and only an OK result stores the rows through
            // AddInHospitalApprove.
            ConfirmApproveTableForm confirmForm = new ConfirmApproveTableForm(MedicalType)
                                              {
                                                  ApproveTable = dtApprove
                                              };

            if (confirmForm.ShowDialog() == DialogResult.OK)
            {
                exchangeFacade.AddInHospitalApprove(OperatorInfo.OperatorId, dtApprove);
                if (MessageBox.Show(this, "手工报销审核表生成完毕! 共生成了" + dtApprove.Rows.Count + "张审核表，是否打印？", "提示", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    waitWindow.Show("正在准备打印数据，请稍候......");

                    PrintCommonForm Print = new PrintCommonForm();
                    // The report template is loaded from the Template folder under the
                    // application's startup path, and dtApprove is its record source.
                    string reportFileName = Application.StartupPath + "\\Template\\HAND_APPROVE_TABLE.xml"; //用新的报表模块
                    Print.Report.Load(reportFileName, "HAND_APPROVE_TABLE");
                    Print.Report.DataSource.Recordset = dtApprove;
                    Print.PrintPreview.Document = Print.Report.Document;

                    // The wait window is hidden before the preview form is shown.
                    waitWindow.Hide();
                    Print.Show();
                }
            }


            QueryAndDisplayExchangeInfo(sPsnSN);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 响应回车键，实现回车时光标自动到到下一个区域
        /// </summary>
        /// <param name="sender">发生者</param>
        /// <param name="e">参数</param>
        private void InputQiRiExchangeInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next control. Inside grpInput, Down and Up move forward and back
            // through the fee boxes.
            if (e.KeyCode == Keys.Enter)
                SendKeys.Send("{TAB}");
            //编辑费用明细时，响应方向键
            if (grpInput.ContainsFocus)
            {
                if (e.KeyCode == Keys.Down)
                    SendKeys.Send("{TAB}");
                if (e.KeyCode == Keys.Up)
                    SendKeys.Send("+{TAB}");
            }

        }

        /// <summary>
        /// 显示医疗机构
        /// </summary>
        private void displayHospital()
        {
            // A checked box binds dvAllHosp. An unchecked box falls through to dvMyHospital, the
            // person's own hospitals. The value and display members are set again after each
            // rebind.
            if (chkShowAllHosp.Checked)
            {
                this.cboHospital.DataSource = dvAllHosp;
            }
            else if (chkShowAllHosp.Checked)
            {
                this.cboHospital.DataSource = dvHosp;
            }
            else
            {
                this.cboHospital.DataSource = dvMyHospital;
            }

            this.cboHospital.ValueMember = "Mi_Code";
            this.cboHospital.DisplayMember = "Name";
        }

        private void chkShowAllHosp_CheckedChanged(object sender, EventArgs e)
        {
            displayHospital();
        }

        /// <summary>
        /// 响应在填写金额时输入"+"键，使光标自动跳到金额合计输入框，合计计算便捷化更快捷
        /// </summary>
        /// <param name="sender">发生者</param>
        /// <param name="e">参数</param>
        private void InputQiRiExchangeInfoForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Shift with the main-keyboard plus key, or the keypad Add key, jumps to the total box
            // so the total can be entered after the items.
            if ((e.Shift && e.KeyCode == Keys.Oemplus) || e.KeyCode == Keys.Add)
            {
                this.txtSummary.Focus();
            }
            
        }

        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            // Type-ahead filtering for the hospital combo. Escape closes the dropdown. Any other
            // key except Up and Down filters the bound view on the typed text across code, name,
            // short name, input method and address. One remaining row is selected at once, and
            // several open the dropdown.
            C1Combo cboTemp = sender as C1Combo;
            if (cboTemp != null)
            {
                //如果按下“Esc”则退出
                if (e.KeyCode == Keys.Escape)
                {
                    cboTemp.CloseCombo();
                    return;
                }

                // Works only when the source is a DataView. The RowFilter is set on the shared
                // view (dvHosp, dvMyHospital or dvAllHosp) and stays there until a later key with
                // empty text clears it.
                DataView dataViewTemp = cboTemp.DataSource as DataView;
                if (dataViewTemp != null)
                {
                    //按下除方向键外的任一键都会触发KeyUp事件
                    if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)
                    {
                        // The trimmed text is kept in Tag so it can be written back after the
                        // filter changes the list, with the caret placed at its end.
                        cboTemp.Tag = cboTemp.Text.Trim();
                        //显示符合条件的行
                        if (cboTemp.Tag != null && !string.IsNullOrEmpty(cboTemp.Tag.ToString()))
                        {
                            dataViewTemp.RowFilter = ControlCommon.DealWhenC1ComboChangeEx(cboTemp.Tag.ToString(), "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD, ADDR");
                        }
                        else
                        {
                            dataViewTemp.RowFilter = string.Empty;
                        }

                        //设定选择的项目为键盘输入值
                        cboTemp.Text = cboTemp.Tag.ToString();
                        cboTemp.Select(cboTemp.Text.Length, 0);
                    }

                    //如果可视行数小于2，则选中该行
                    if (dataViewTemp.Count == 1)
                    {
                        //设定下拉框的值为选中的项
                        cboTemp.SelectedValue = cboTemp.Columns[cboTemp.ValueMember].Text;
                    }
                    //如果行数大于1，则下拉显示
                    else if (dataViewTemp.Count > 1)
                    {
                        cboTemp.OpenCombo();
                    }
                }
            }
        }

        /// <summary>
        /// 打开费用录入/修改窗体
        /// </summary>
        /// <param name="sender">发生者</param>
        /// <param name="e">参数</param>
        private void btnInput_Click(object sender, EventArgs e)
        {
            // Opens the transfer entry form as a sibling in the same MDI parent and passes the
            // current ID card after showing it.
            TransferInfoInputForm frm = new TransferInfoInputForm();
            frm.MdiParent = this.MdiParent;
            frm.Show();
            frm.SIdCard = txtIDCard.Text.Trim();
        }

        /// <summary>
        /// 打开门诊费用录入窗体
        /// </summary>
        /// <param name="sender">发生者</param>
        /// <param name="e">参数</param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the outpatient entry form with the current ID card and runs its query right
            // after it is shown.
            DiagnosisAndTreatExchangeInfoInputForm frm = new DiagnosisAndTreatExchangeInfoInputForm();
            frm.Text = "医疗费用录入－－门诊费用录入";
            frm.sIDCard = txtIDCard.Text.Trim();
            frm.MdiParent = this.MdiParent;
            frm.Show();
            frm.CallQuery();
        }


        /// <summary>
        /// Counts the data rows whose selected column converts to true. A null cell counts as
        /// unchecked. The result is true only when at least one row is checked, and the count sizes
        /// the SN array in cmdDelete_Click.
        /// </summary>
        private bool CheckSelectedExchange(out int selectedCount)
        {
            selectedCount = 0;
            for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
            {
                if (Convert.ToBoolean(grdExchangeInfo.Rows[i]["selected"]))
                {
                    selectedCount++;
                }
            }
            if (selectedCount > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// getHospitals 
        /// </summary>
        /// <param name="dr">Dr:数据记录</param>
        /// <returns>返回医疗机构</returns>
        private string GetHospitals(DataRow[] dr)
        {
            // Returns the distinct Medi_Org values in first-seen order, joined by commas. Wrapping
            // both sides in commas stops A from matching inside AB. For example, A, B, A gives the
            // stored texts A, and then A,B, after the second row, the third row is skipped, and
            // trimming the last comma gives A,B. An empty array returns an empty string.
            string sHospital = "";
            string sOtherHospital = "," + sHospital;
            for (int i = 0; i < dr.Length; i++)
            {
                string sCurrentHospital = dr[i]["Medi_Org"].ToString();
                string sCurrentOtherHospital = "," + sCurrentHospital + ",";

                if (sOtherHospital.IndexOf(sCurrentOtherHospital) < 0)
                {
                    sHospital = sHospital + sCurrentHospital + ",";
                    sOtherHospital = "," + sHospital;
                }
            }

            if (!string.IsNullOrEmpty(sHospital))
            {
                sHospital = sHospital.Substring(0, sHospital.Length - 1);
            }
            return sHospital;
        }


        #region 控件定义
        /// <summary>
        /// Designer controls. Fee items use txtItemSumN amount boxes, and some have a txtItemCountN
        /// partner that FillExchangeDetailInfo pairs with them by name. Controls ending in PerPay
        /// are left out of the item rows on save.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnInput;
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
        private System.Windows.Forms.GroupBox grpInput;
        private System.Windows.Forms.TabControl tabFeeDetail;
        private System.Windows.Forms.TabPage tabPageBaseDetail;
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
        private System.Windows.Forms.TabPage tabPageOtherDetail;
        private System.Windows.Forms.Label lblItem25;
        private System.Windows.Forms.Label lblItem24;
        private System.Windows.Forms.Label lblItem23;
        private System.Windows.Forms.Label lblItem22;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private C1.Win.C1Input.C1NumericEdit txtItemCount44;
        private System.Windows.Forms.Label label62;
        private C1.Win.C1Input.C1NumericEdit txtItemSum44;
        private C1.Win.C1Input.C1NumericEdit txtItemCount43;
        private System.Windows.Forms.Label label51;
        private C1.Win.C1Input.C1NumericEdit txtItemSum43;
        private System.Windows.Forms.Label label50;
        private C1.Win.C1Input.C1NumericEdit txtItemCount42;
        private C1.Win.C1Input.C1NumericEdit txtItemSum42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblItem39;
        private C1.Win.C1Input.C1NumericEdit txtItemSum35;
        private System.Windows.Forms.Label label79;
        private C1.Win.C1Input.C1NumericEdit txtItemCount35;
        private System.Windows.Forms.Label lblItem34;
        private System.Windows.Forms.Label label39;
        private C1.Win.C1Input.C1NumericEdit txtItemCount34;
        private C1.Win.C1Input.C1NumericEdit txtItemSum34;
        private System.Windows.Forms.Label lblItem40;
        private System.Windows.Forms.Label label80;
        private C1.Win.C1Input.C1NumericEdit txtItemSum36;
        private C1.Win.C1Input.C1NumericEdit txtItemCount36;
        private C1.Win.C1Input.C1NumericEdit txtItemSum31;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lblItem31;
        private C1.Win.C1Input.C1NumericEdit txtItemCount31;
        private System.Windows.Forms.Label label73;
        private C1.Win.C1Input.C1NumericEdit txtItemSum37;
        private System.Windows.Forms.Label lblItem41;
        private C1.Win.C1Input.C1NumericEdit txtItemCount37;
        private System.Windows.Forms.Label lblItem32;
        private System.Windows.Forms.Label label35;
        private C1.Win.C1Input.C1NumericEdit txtItemSum32;
        private C1.Win.C1Input.C1NumericEdit txtItemCount32;
        private System.Windows.Forms.Label lblItem29;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Input.C1NumericEdit txtItemSum29;
        private C1.Win.C1Input.C1NumericEdit txtItemCount29;
        private System.Windows.Forms.Label lblItem33;
        private System.Windows.Forms.Label lblItem30;
        private System.Windows.Forms.Label label8;
        private C1.Win.C1Input.C1NumericEdit txtItemSum33;
        private System.Windows.Forms.Label lblItem26;
        private C1.Win.C1Input.C1NumericEdit txtItemCount33;
        private System.Windows.Forms.Label label28;
        private C1.Win.C1Input.C1NumericEdit txtItemCount30;
        private System.Windows.Forms.Label lblItem28;
        private C1.Win.C1Input.C1NumericEdit txtItemSum30;
        private System.Windows.Forms.Label lblItem27;
        private C1.Win.C1Input.C1NumericEdit txtItemSum27;
        private System.Windows.Forms.Label label67;
        private C1.Win.C1Input.C1NumericEdit txtItemCount26;
        private C1.Win.C1Input.C1NumericEdit txtItemSum26;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private C1.Win.C1Input.C1NumericEdit txtItemSum28;
        private C1.Win.C1Input.C1NumericEdit txtItemCount27;
        private C1.Win.C1Input.C1NumericEdit txtItemCount28;
        private System.Windows.Forms.Label label49;
        private C1.Win.C1Input.C1NumericEdit txtItemSum24;
        private System.Windows.Forms.Label label52;
        private C1.Win.C1Input.C1NumericEdit txtItemSum25;
        private C1.Win.C1Input.C1NumericEdit txtItemCount25;
        private C1.Win.C1Input.C1NumericEdit txtItemCount24;
        private System.Windows.Forms.Label label53;
        private C1.Win.C1Input.C1NumericEdit txtItemCount21;
        private C1.Win.C1Input.C1NumericEdit txtItemSum20;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private C1.Win.C1Input.C1NumericEdit txtItemSum22;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private C1.Win.C1Input.C1NumericEdit txtItemSum23;
        private C1.Win.C1Input.C1NumericEdit txtItemSum21;
        private C1.Win.C1Input.C1NumericEdit txtItemCount23;
        private C1.Win.C1Input.C1NumericEdit txtItemCount20;
        private C1.Win.C1Input.C1NumericEdit txtItemCount22;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TabPage tabPagePerPay;
        private System.Windows.Forms.GroupBox groupboxperpay;
        private C1.Win.C1FlexGrid.C1FlexGrid grdPerPay;
        private System.Windows.Forms.Button cmdEditPerPay;
        private System.Windows.Forms.Button cmdNewPerPay;
        private C1.Win.C1Input.C1NumericEdit txtFeeSumAllPerPay;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.GroupBox grpPerPayInfo;
        private System.Windows.Forms.Label label56;
        private C1.Win.C1Input.C1NumericEdit txtTRANS_PERPAYAMNTPerPay;
        private System.Windows.Forms.Label label55;
        private C1.Win.C1Input.C1NumericEdit txtTRANS_FEEAMNTPerPay;
        private System.Windows.Forms.Label label54;
        private C1.Win.C1Input.C1TextBox txtTRANS_FEECODEPerPay;
        private System.Windows.Forms.Button cmdDeletePerPay;
        private System.Windows.Forms.Button btnSavePerPay;
        private C1.Win.C1Input.C1NumericEdit txtBillCountSumPerPay;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label57;
        private C1.Win.C1Input.C1NumericEdit txtFeeSumPerPay;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// The typed total. Item loading skips it, and save compares it with the sum of the item
        /// amounts.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtSummary;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox grpBillInfo;
        private System.Windows.Forms.Panel plOutHospName;
        private System.Windows.Forms.TextBox txtOutHospName;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel plBasic;
        private C1.Win.C1Input.C1DateEdit txtElectronicInfo_Date;
        private System.Windows.Forms.Label label37;
        private C1.Win.C1Input.C1DateEdit txtOccurDate;
        private C1.Win.C1Input.C1TextBox txtElectronicInfo_Check;
        private System.Windows.Forms.Label label36;
        private C1.Win.C1Input.C1NumericEdit txtElectronicInvoice_FEE;
        private System.Windows.Forms.Label label31;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_NO;
        private System.Windows.Forms.Label label33;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_CODE;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1Input.C1DateEdit txtChuYuanRiQi;
        private C1.Win.C1Input.C1TextBox txtBillCount;
        private System.Windows.Forms.Label label60;
        private C1.Win.C1Input.C1TextBox txtDanJuHao;
        private C1.Win.C1Input.C1DateEdit txtRuYuanRiQi;
        private C1.Win.C1List.C1Combo cboLocalOrOtherCities;
        private System.Windows.Forms.Label label40;
        private C1.Win.C1List.C1Combo cboOtherCitiesType;
        private C1.Win.C1List.C1Combo cboWaiGouFlag;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private C1.Win.C1List.C1Combo cboHospital;
        private System.Windows.Forms.CheckBox chkShowAllHosp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpExchangeInfo;
        /// <summary>
        /// Record grid. Its columns are read and written by name, and its selected checkbox column
        /// marks the rows for cmdDelete_Click.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;
        #endregion
    }
}
