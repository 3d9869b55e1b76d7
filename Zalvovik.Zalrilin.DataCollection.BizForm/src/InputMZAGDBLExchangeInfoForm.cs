/*
 * Windows Forms screen on which an operator looks up an insured person by ID number, keeps that
 * person's fee bills of visit type "61", and merges those bills into approve tables. Each bill
 * holds item amounts, hospital, area, a charge number or an e-invoice, and dates. Load binds the
 * dictionaries and the hospital views. The query checks the ID, fills the person fields and calls
 * QueryAndDisplayExchangeInfo, whose grid selection handler loads one bill and its detail amounts
 * into the inputs. New and Edit unlock the inputs, and save validates them, may create the person,
 * sends a main table and a detail table to ExchangeFacade, and then re-runs the query. The fields
 * sPsnSN, sExchangeSN and sCorpSN carry the current person, bill and unit between these handlers,
 * while approve generation groups the bills through MakeApprove and InputData before confirming,
 * storing and printing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.C1Excel;
using C1.Win.C1Input;
using C1.Win.C1List;

using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.BizForm.Person;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;

using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using C1.Win.C1Preview;
using Zalvovik.Zalrilin.DataCollection.Facade;
using System.Globalization;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 门诊按固定比例支付药品费用录入
    /// </summary>
    public class InputMZAGDBLExchangeInfoForm : Form
    {
        
        /// <summary>
        /// Every read and write of dictionaries, persons, bills, bill details, deletions and
        /// approve tables in this form goes through this one facade instance.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();

        /// <summary>
        /// Shown around the query, the save and print preparation. The query and the save hide it
        /// in finally blocks, so an exception thrown inside them still removes it.
        /// </summary>
        WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Normal while browsing and Edit while an existing record is being changed. cmdEdit
        /// toggles between the two, and its caption shows which state is active.
        /// </summary>
        enumOpStatus opStatus;

        /// <summary>
        /// Set only when the query finds an existing person. MakeApprove receives it as corpSN, and
        /// InputData writes it into the CorpSN column of each approve row.
        /// </summary>
        string sCorpSN = "";			//单位顺序号
        /// <summary>
        /// Empty means the next save carries no exchange number (a new record). Grid selection sets
        /// it, and ClearExchangeInfoData resets it.
        /// </summary>
        string sExchangeSN = "";	    //交易顺序号
        /// <summary>
        /// Set by lookup or by creating the person at save; empty when no person is loaded.
        /// </summary>
        string sPsnSN = "";				//个人顺序号

        /// <summary>
        /// Visit type fixed for this form; exchange queries, saves and the approve merge all pass
        /// it. The checks against "31" and HandCraftTypeEnum members branch on this field's value.
        /// </summary>
        string MedicalType = "61";

        /// <summary>
        /// Sum of the item fields, computed at save and compared with txtSummary.
        /// </summary>
        private double summary;

        /// <summary>
        /// dvHosp holds designated hospitals, dvAllHosp designated plus out-of-town, dvMyHospital
        /// the person's own, and dvOutHospital the out-of-town dictionary.
        /// </summary>
        DataView dvAllHospital = new DataView();
        /// <summary>
        /// A view is bound rather than the table, so the unknown-person branch of the query can
        /// narrow the insured-type list with RowFilter and the next lookup can clear it again.
        /// </summary>
        DataView dvMedPSNType = new DataView();
        /// <summary>
        /// Wraps dsAllHospital.Tables[0] itself, so it lists designated hospitals only. Load, the
        /// unknown-person branch of the query and cmdClear bind it to cboHospital.
        /// </summary>
        DataView dvHosp = new DataView();
        /// <summary>
        /// Kept as a field because dvHosp keeps reading its first table after Load returns.
        /// </summary>
        DataSet dsAllHospital;

        /// <summary>
        /// Replaced on each lookup of a person whose HOSP_1 is filled; its first table then becomes
        /// the table behind dvMyHospital.
        /// </summary>
        DataSet dsMyHospital = new DataSet();
        /// <summary>
        /// Has no table until a person with listed hospitals is found. displayHospital binds it
        /// whenever chkShowAllHosp is unchecked.
        /// </summary>
        DataView dvMyHospital = new DataView();
        /// <summary>
        /// Wraps the copied table that Load fills with the designated rows followed by the
        /// out-of-town rows.
        /// </summary>
        DataView dvAllHosp = new DataView();

        /// <summary>
        /// Replaced in Load by the default view of the D_Out_hospital dictionary;
        /// cboHospital_SelectedValueChanged searches its Table by MI_CODE.
        /// </summary>
        DataView dvOutHospital = new DataView();
        /// <summary>
        /// Builds the controls only. All data binding waits for the Load event.
        /// </summary>
        public InputMZAGDBLExchangeInfoForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Read only by CallQuery, which copies it into txtIDCard before the lookup runs.
        /// </summary>
        public string sIDCard = "";
        /// <summary>
        /// Callers set sIDCard first. The lookup then runs with a null sender, as if the query
        /// button had been pressed.
        /// </summary>
        public void CallQuery()
        {
            txtIDCard.Text = sIDCard;
            // cmdQuery_Click reads neither argument, so passing null for both is accepted.
            cmdQuery_Click(null, null);
        }

        /// <summary>
        /// 设置外购处方标识的显示
        /// </summary>
        /// <param name="flag"> 为true显示 为false不显示</param>
        private void setWaiGoFlagVisible(bool flag)
        {
            // The label and its combo are shown or hidden together, so the flag never appears
            // without its caption.
            this.label40.Visible = flag;
            this.cboWaiGouFlag.Visible = flag;
        }

        /// <summary>
        /// Shows or hides the e-invoice inputs, three of their labels and the two invoice columns
        /// of the grid in one step.
        /// </summary>
        private void setElectronicInvoiceVisible(bool flag)
        {
            label31.Visible = flag;
            label33.Visible = flag;
            label63.Visible = flag;

            this.txtElectronicInvoice_NO.Visible = flag;
            this.txtElectronicInvoice_CODE.Visible = flag;
            this.txtElectronicInfo_Check.Visible = flag;
            this.txtElectronicInvoice_FEE.Visible = flag;
            this.txtElectronicInfo_Date.Visible = flag;

            // The grid columns are found by name, so the grid's ColumnInfo must define
            // ElectronicInvoice and ElectronicInvoice_FEE.
            grdExchangeInfo.Cols["ElectronicInvoice"].Visible = flag;
            grdExchangeInfo.Cols["ElectronicInvoice_FEE"].Visible = flag;
        }
        #region 界面初始化
        /// <summary>
        /// Fetches all dictionaries and both hospital lists once and binds every combo. It then
        /// locks the inputs and empties the grid, leaving the form waiting for an ID lookup.
        /// </summary>
        private void InputMZAGDBLExchangeInfoForm_Load(object sender, EventArgs e)
        {
            // cmdEdit treats opNone as browsing, so its first click starts an edit.
            opStatus = enumOpStatus.opNone;

            DataSet ds = null;
            // Each table below is fetched by one of these names. A name dropped from the list
            // makes ds.Tables[...] null, and its binding line fails.
            string dics = "D_Medical_Type,D_Local_Or_Other_Cities,D_Other_Cities_Type,D_Inh_Type,D_Inh_Mode,D_Sex,D_MEDPSNTYPE,D_WAIGOU,D_Out_hospital";
            // One call returns every listed dictionary as a table named after it, all in the same
            // DataSet.
            ds = exchangeFacade.GetDictionaryExtension(dics);


            // The designated hospitals. Its first table is copied for dvAllHosp and wrapped
            // directly by dvHosp.
            dsAllHospital = exchangeFacade.GetAppointedHospitals();
            //外埠定点医疗机构
            DataSet dsOutHospital = exchangeFacade.GetOutAppointedHospitals();
            // A copy is taken so that importing the out-of-town rows does not add them to
            // dsAllHospital.Tables[0]. That table backs dvHosp, which lists designated hospitals
            // only.
            DataTable dt = dsAllHospital.Tables[0].Copy();

            // After the loop dt holds the designated rows followed by the out-of-town rows. For
            // example, 40 designated and 5 out-of-town hospitals give 45 rows in dvAllHosp.
            for (int i = 0; i < dsOutHospital.Tables[0].Rows.Count; i++)
            {
                // ImportRow copies values by column name; columns the designated table lacks are
                // dropped.
                dt.ImportRow(dsOutHospital.Tables[0].Rows[i]);
            }
            dvAllHosp.Table = dt; //全部定点医疗机构

            // dvHosp is the first source of cboHospital, so before any lookup the combo lists
            // designated hospitals only.
            dvHosp.Table = dsAllHospital.Tables[0];
            cboHospital.DataSource = dvHosp;//直接创建DataView对象

            // SelectedValue is therefore the MI_CODE. Save stores it as MEDI_ORG, and
            // cboHospital_SelectedValueChanged looks it up among the out-of-town codes.
            cboHospital.DisplayMember = "NAME";
            cboHospital.ValueMember = "MI_CODE";

            // Used only to decide local versus out-of-town when a hospital is chosen.
            dvOutHospital = ds.Tables["D_Out_hospital"].DefaultView;
            // Fills cboCorpName with Name shown and CorpSN as the value. The query can then select
            // a person's unit by sCorpSN, and save can read CorpSN back as DECLARE_CORP.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorpName, "Name", "CorpSN", new string[] { "CorpSN" });

            // Binding goes through dvMedPSNType so that the RowFilter set during the query narrows
            // the list the operator sees.
            dvMedPSNType.Table = ds.Tables["D_MEDPSNTYPE"];
            cboMEDPSNTYPE.DataSource = dvMedPSNType;//直接创建DataView对象
            cboMEDPSNTYPE.ValueMember = "Code";
            cboMEDPSNTYPE.DisplayMember = "Name";
            // Hides the code column so the list shows names only.
            cboMEDPSNTYPE.Splits[0].DisplayColumns[0].Visible = false;

            // Bound directly to the dictionary table; the fixed selection set below is the combo's
            // only use in this form.
            cboMedicalType.DataSource = ds.Tables["D_Medical_Type"];
            cboMedicalType.ValueMember = "Code";
            cboMedicalType.DisplayMember = "Name";
            cboMedicalType.Splits[0].DisplayColumns[0].Visible = false;
            // The combo is disabled in the designer, so this visit type is shown rather than
            // chosen.
            cboMedicalType.SelectedValue = "61";

            // The code compares area values as text: "1" is treated as the local value and "2" as
            // the out-of-town value that requires a type at save.
            cboLocalOrOtherCities.DataSource = ds.Tables["D_Local_Or_Other_Cities"];
            cboLocalOrOtherCities.ValueMember = "Code";
            cboLocalOrOtherCities.DisplayMember = "Name";
            cboLocalOrOtherCities.Splits[0].DisplayColumns[0].Visible = false;

            // Bound to the DataTable itself. MakeApprove walks the rows of this same table to
            // split out-of-town bills by type code.
            cboOtherCitiesType.DataSource = ds.Tables["D_Other_Cities_Type"];
            cboOtherCitiesType.ValueMember = "Code";
            cboOtherCitiesType.DisplayMember = "Name";
            cboOtherCitiesType.Splits[0].DisplayColumns[0].Visible = false;

            cboSex.DataSource = ds.Tables["D_Sex"];
            cboSex.DisplayMember = "NAME";
            cboSex.ValueMember = "CODE";
            cboSex.Splits[0].DisplayColumns[0].Visible = false;


            // Bound to the dictionary table like the other combos. Its selected code is stored as
            // the bill's purchase flag, or "0" when nothing is selected.
            cboWaiGouFlag.DataSource = ds.Tables["D_WAIGOU"];
            cboWaiGouFlag.ValueMember = "Code";
            cboWaiGouFlag.DisplayMember = "Name";
            cboWaiGouFlag.Splits[0].DisplayColumns[0].Visible = false;
            cboWaiGouFlag.SelectedValue = "";

            // Starts locked with only the header rows; the designer sets 11 rows.
            SetEnable(false);
            ChangeInputStatus(false);
            this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
        }
        #endregion

        #region 查询
        /// <summary>
        /// Also run by CallQuery, after a save and after a delete; each run re-validates the
        /// current ID text.
        /// </summary>
        public void cmdQuery_Click(object sender, EventArgs e)
        {
            string sBirth = "";
            string sSex = "";
            // Clears any type filter left by a previous unknown-person lookup.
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
                // Reached only when the text is neither a foreign ID form nor a valid resident
                // number.
                MessageBox.Show(this, "请录入合法的公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            // Rejects full-width characters.
            if (!DataVerify.IsAllNormalLetter(this.txtIDCard.Text.Trim()))
            {
                MessageBox.Show(this, "请录入合法的公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            // The trimmed text is captured once and used for the person lookup and in the messages
            // below.
            string sInputIDCard = txtIDCard.Text.Trim();
            try
            {
                // The wait cursor and the wait window are undone in the finally block, whichever
                // return path is taken.
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");

                // The first table holds the matching person rows. When there is more than one row,
                // only the first is read.
                DataSet ds = exchangeFacade.GetPersonByIdCard(sInputIDCard);
                // Unknown person: the personal fields are unlocked for manual entry, and save will
                // create the person.
                if (ds.Tables[0].Rows.Count == 0) //人员不存在
                {
                    // The message asks for full personal data, and the ID text is selected so it
                    // can be retyped at once.
                    MessageBox.Show(this, "公民身份号码为" + sInputIDCard + "的人员不存在，请填写完整的个人基本信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtIDCard);

                    // SetEnable unlocks name, insured type and unit, and ChangeInputStatus unlocks
                    // the bill and fee inputs, so a bill can be typed without pressing New.
                    SetEnable(true);
                    ChangeInputStatus(true);
                    cmdSave.Enabled = true;

                    // Resetting DataSource through null drops the previous person's hospital list
                    // and selection before the designated list is bound again.
                    cboHospital.DataSource = null;

                    // Clearing both numbers makes the next save create the person and send the
                    // bill without an exchange number, that is, as a new record.
                    sPsnSN = "";
                    sExchangeSN = "";
                    cboHospital.DataSource = dvHosp;
                    //清空个人信息
                    txtName.Text = "";
                    // The previous person's choices are cleared so the new person's sex, unit and
                    // insured type must be picked again.
                    cboSex.SelectedIndex = -1;
                    cboCorpName.SelectedIndex = -1;
                    cboMEDPSNTYPE.SelectedIndex = -1;

                    // The grid drops to its header rows, since an unknown person has no bills to
                    // show.
                    this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
                    // Also resets the bill inputs and sets the purchase-flag default for this
                    // visit type.
                    ClearExchangeInfoData();
                    txtIDCard.Focus();

                    // Only an 18-character number presets sex and narrows the insured-type list. A
                    // shorter or foreign number leaves both for manual choice.
                    if (this.txtIDCard.Text.Trim().Length == 18)
                    {
                        //取得匹配的医疗参保人员类别
                        string filter = PsnBizLogicClass.GetMedPsnTypeFilterByIDCard(this.txtIDCard.Text.Trim(), AppVersionInfo.IsStreet());
                        //取得性别
                        if (PsnBizLogicClass.IsMale(this.txtIDCard.Text.Trim()))
                        {
                            // Sex codes: "1" male, "2" female.
                            this.cboSex.SelectedValue = "1";
                        }
                        else
                        {
                            this.cboSex.SelectedValue = "2";
                        }

                        // Narrows the insured-type choices to those matching the ID.
                        this.dvMedPSNType.RowFilter = filter;
                    
                    }
                    // The finally block still hides the wait window.
                    return;
                }
                else //人员已存在
                {
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        //人员显示个人基本信息
                        string idCard = Convert.ToString(ds.Tables[0].Rows[0]["IDCARD"]);
                        // Name and status are read here for the not-insured message below.
                        string psnName = Convert.ToString(ds.Tables[0].Rows[0]["PSN_NAME"]);
                        string status = Convert.ToString(ds.Tables[0].Rows[0]["status"]);
                        // Status "0" means not insured, and the lookup stops here.
                        if (status.Equals("0"))
                        {
                            MessageBox.Show(this, "公民身份号码为" + idCard + "的人员" + psnName + "当前处于未参保状态，不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(txtIDCard);
                            return;
                        }

                        // These three values are kept in fields because save, Edit and the approve
                        // merge read them later.
                        sCorpSN = Convert.ToString(ds.Tables[0].Rows[0]["CorpSN"]);
                        sPsnSN = Convert.ToString(ds.Tables[0].Rows[0]["PsnSN"]);
                        this.txtName.Text = Convert.ToString(ds.Tables[0].Rows[0]["Psn_Name"]);
                        this.cboSex.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["Sex"]);
                        this.cboMEDPSNTYPE.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["MEDPSNTYPE"]);
                        // cboCorpName holds the operator's units from Load, and the person's unit
                        // is chosen in it by CorpSN.
                        this.cboCorpName.SelectedValue = sCorpSN;
                        // The hospital list is narrowed to the person's own hospitals only when
                        // HOSP_1 is filled; otherwise cboHospital keeps the source it already has.
                        if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["HOSP_1"].ToString()))
                        {
                            StringBuilder sb = new StringBuilder();
                            // Slots hosp_1 to hosp_5 are read. Null or blank slots are skipped, so
                            // gaps between the slots are allowed.
                            for (int i = 1; i <= 5; i++)
                            {
                                string name = "hosp_" + i;
                                if (ds.Tables[0].Rows[0][name] != DBNull.Value && ds.Tables[0].Rows[0][name].ToString().Trim() != "")
                                {
                                    // Single quotes are doubled inside the literal. The leading
                                    // "Or " is cut below, so codes A in hosp_1 and B in hosp_3
                                    // give "(Mi_Code = 'A')Or (Mi_Code = 'B')". The lower-case
                                    // names still find HOSP_n because DataRow column lookup
                                    // ignores case when no exact match exists.
                                    sb.Append("Or (Mi_Code = '").Append(ds.Tables[0].Rows[0][name].ToString().Replace("'", "''")).Append("')");
                                }
                            }
                            if (sb.Length > 0)
                            {
                                // Remove(0, 3) cuts exactly the three characters "Or ". The length
                                // check keeps it from throwing when every slot turned out blank.
                                sb.Remove(0, 3);
                            }
                            // The condition text goes to GetSpecialHospital, and the returned
                            // first table becomes the person's own hospital list.
                            dsMyHospital = exchangeFacade.GetSpecialHospital(sb.ToString());

                            dvMyHospital.Table = dsMyHospital.Tables[0];
                            // The combo now shows only the person's hospitals. displayHospital
                            // binds this same view when the box is unchecked.
                            cboHospital.DataSource = dvMyHospital;//直接创建DataView对象
                            cboHospital.DisplayMember = "NAME";
                            cboHospital.ValueMember = "MI_CODE";
                        }
                    }
                    //交易信息
                    QueryAndDisplayExchangeInfo(sPsnSN);

                    // Returns to browse state: person fields and input locked, Edit caption
                    // restored, and save off until New or Edit.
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
                // An exception leaves the inputs in whatever state they had reached; only the
                // message is shown.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.waitWindow.Hide();
            }
        }

        /// <summary>
        /// Reloads the grid with the person's exchanges of this visit type and shows the first one,
        /// or clears the input when there are none.
        /// </summary>
        private void QueryAndDisplayExchangeInfo(string psnSN)
        {
            // SelChange is detached while rows are filled, so writing each row does not start a
            // detail query. The handler is called once below after it is reattached.
            this.grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);

            // The bills of this person and visit type come back in the first table, one row per
            // bill, in the order the facade returns them.
            DataSet ds = exchangeFacade.GetExchangeInfo(psnSN, this.MedicalType, "0");

            // Rows equal data rows plus fixed header rows; 3 exchanges and 1 fixed row give 4.
            this.grdExchangeInfo.Rows.Count = ds.Tables[0].Rows.Count + this.grdExchangeInfo.Rows.Fixed;
            int rowIndex = 0;
            for (int rowCount = 0; rowCount < ds.Tables[0].Rows.Count; rowCount++)
            {
                // With one fixed header row, data row 0 lands in grid row 1 and data row 2 in grid
                // row 3.
                rowIndex = this.grdExchangeInfo.Rows.Fixed + rowCount;

                // Each column is copied by name, so the grid's ColumnInfo must define every name
                // written here. SN is read back by the selection handler and by delete.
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
                // Stored as display text; the selection handler reads it back into txtOccurDate.
                this.grdExchangeInfo.Rows[rowIndex]["Fee_Date"] = DataConvert.GetDisplayDatetimeEx(ds.Tables[0].Rows[rowCount]["Fee_Date"]);
                this.grdExchangeInfo.Rows[rowIndex]["Bill_Count"] = ds.Tables[0].Rows[rowCount]["Bill_Count"];
                this.grdExchangeInfo.Rows[rowIndex]["Fee_Amnt"] = ds.Tables[0].Rows[rowCount]["Fee_Amnt"];
                this.grdExchangeInfo.Rows[rowIndex]["Medi_Org_Code"] = ds.Tables[0].Rows[rowCount]["Medi_Org_Code"];
                // WAIGOUFLAG and OUTHOSP_NAME are copied so the selection handler can restore the
                // purchase flag and the out-of-town hospital name.
                this.grdExchangeInfo.Rows[rowIndex]["WAIGOUFLAG"] = ds.Tables[0].Rows[rowCount]["WAIGOUFLAG"];
                this.grdExchangeInfo.Rows[rowIndex]["OUTHOSP_NAME"] = ds.Tables[0].Rows[rowCount]["OUTHOSP_NAME"];
                // These invoice columns hold what the selection handler writes back into the
                // invoice inputs when a row is chosen.
                grdExchangeInfo.Rows[rowIndex]["ElectronicInvoice_CODE"] = ds.Tables[0].Rows[rowCount]["ElectronicInvoice_CODE"];
                grdExchangeInfo.Rows[rowIndex]["ElectronicInvoice_NO"] = ds.Tables[0].Rows[rowCount]["ElectronicInvoice_NO"];
                grdExchangeInfo.Rows[rowIndex]["ElectronicInvoice_FEE"] = ds.Tables[0].Rows[rowCount]["ElectronicInvoice_FEE"];
                grdExchangeInfo.Rows[rowIndex]["ElectronicInvoice"] = ds.Tables[0].Rows[rowCount]["ElectronicInvoice"];
                grdExchangeInfo.Rows[rowIndex]["ELECTRONICINVOICE_CHECK"] = ds.Tables[0].Rows[rowCount]["ELECTRONICINVOICE_CHECK"];
                grdExchangeInfo.Rows[rowIndex]["ELECTRONICINVOICE_DATE"] = ds.Tables[0].Rows[rowCount]["ELECTRONICINVOICE_DATE"];
            }
            // Reattached before the first record is loaded, so later clicks in the grid load
            // records again.
            this.grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);

            if (this.grdExchangeInfo.Rows.Count > this.grdExchangeInfo.Rows.Fixed)
            {
                // Called directly because the fill ran with the handler detached.
                grdExchangeInfo_SelChange(new object(), new EventArgs());
                // Highlights the first data row, whose record the direct call above has just
                // loaded into the inputs.
                this.grdExchangeInfo.Select(this.grdExchangeInfo.Rows.Fixed, this.grdExchangeInfo.Cols.Fixed);
            }
            else
            {
                // No bills: the inputs are emptied and sExchangeSN is reset, so the next save is a
                // new record.
                this.ClearExchangeInfoData();
            }
        }


        //交易信息选中发生变化时,显示相应交易明细信息
        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            // With only header rows there is no record to show, and the inputs are left untouched.
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
                return;

            // RowSel is the row where the current selection ends, which in list-box mode is the
            // clicked row.
            int iRowSel = this.grdExchangeInfo.RowSel;

            // Row 0 is the header row, so there is nothing to load.
            if (iRowSel == 0)
                return;

            // Input is unlocked while the record is loaded and locked again at the end, leaving
            // browse state with Edit, Delete and New available.
            this.ChangeInputStatus(true);

            // Unchecking and then checking raises CheckedChanged even when the box was already
            // checked. displayHospital therefore rebinds the combo to every hospital, local and
            // out-of-town, before the stored hospital code is selected below.
            chkShowAllHosp.Checked = false;
            chkShowAllHosp.Checked = true;
            // From here on Edit, save and the detail query below all use this bill's exchange
            // number.
            sExchangeSN = Convert.ToString(this.grdExchangeInfo[iRowSel, "SN"]);
            // Area and type are set before the hospital, which is assigned with its handler
            // detached, so they keep the stored values.
            this.cboLocalOrOtherCities.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRowSel, "Area_Flag_Code"]);
            this.cboOtherCitiesType.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRowSel, "Other_City_Type_Code"]);
            // The handler is detached while the stored hospital is set. Otherwise it would
            // overwrite the area value read from the record with one derived from the dictionary,
            // and change the enabled state of the area combo and the name box.
            this.cboHospital.SelectedValueChanged -= new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.cboHospital.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRowSel, "Medi_Org_Code"]);
            this.cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);
            // The out-of-town name is restored directly from the grid, since the hospital handler
            // did not run for this assignment.
            this.txtOutHospName.Text = Convert.ToString(this.grdExchangeInfo[iRowSel, "OUTHOSP_NAME"]);
            // The date text shown in the grid is written back as the value of the date edit.
            this.txtOccurDate.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "FEE_DATE"]);
            this.txtDanJuHao.Text = Convert.ToString(this.grdExchangeInfo[iRowSel, "Charge_No"]);
            this.txtElectronicInvoice_CODE.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "ElectronicInvoice_CODE"]);
            this.txtElectronicInvoice_NO.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "ElectronicInvoice_NO"]);
            this.txtElectronicInvoice_FEE.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "ElectronicInvoice_FEE"]);
            this.txtElectronicInfo_Date.Value = Convert.ToString(this.grdExchangeInfo[iRowSel, "ELECTRONICINVOICE_DATE"]);
            // Convert.ToInt16 throws OverflowException for a bill count above 32767.
            this.txtBillCount.Value = Convert.ToInt16(this.grdExchangeInfo[iRowSel, "Bill_Count"]);
            // The stored flag code is assigned as read from the grid cell.
            this.cboWaiGouFlag.SelectedValue = this.grdExchangeInfo[iRowSel, "WAIGOUFLAG"];

            // ClearForm empties the fee fields before the detail rows refill them, so an item
            // absent from this record does not keep the previous record's amount. txtSummary is
            // set after the clear for the same reason.
            ControlCommon.ClearForm(this.grpInput);
            this.txtSummary.Value = Convert.ToDecimal(this.grdExchangeInfo[iRowSel, "Fee_Amnt"]);

            // Detail rows are fetched by the exchange number just taken from the grid.
            DataSet ds = exchangeFacade.GetExchangeDetailInfo(sExchangeSN);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRowCollection drc = ds.Tables[0].Rows;
                // Each detail row writes its amount into the fee edit tagged with its item code. A
                // row whose code no edit carries changes nothing.
                foreach (DataRow drItem in drc)
                {

                    //文本控件（费用）
                    FillExchnageDetailInfoToControl(drItem, this.grpInput);
                }
            }

            this.ChangeInputStatus(false);
            this.cmdEdit.Enabled = true;
            this.cmdDelete.Enabled = true;
            cmdNew.Enabled = true;
        }

        /// <summary>
        /// Writes one detail row into every numeric edit, at any depth, whose Tag equals the row's
        /// Item.
        /// </summary>
        private void FillExchnageDetailInfoToControl(DataRow drItem, Control container)
        {
            // Compared with each edit's Tag as text, so "0100" matches txtItemSum and "0300"
            // matches txtItemSum3.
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
                        continue;
                    }
                    //控件的Tag
                    string sTag = Convert.ToString(txt.Tag);

                    if (sItem.Equals(sTag))
                    {
                        // Fields named txtItemSum… take the amount and other tagged edits take the
                        // count. An item 0200 with AMNT 3.00 puts 3.00 in txtItemSum2.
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
        /// Locks or unlocks the bill fields and sets the fee fields in grpInput read-only to match.
        /// </summary>
        private void ChangeInputStatus(bool flag)
        {
            // cboHospital's enabled state is read later by cboHospital_SelectedValueChanged, which
            // lets the out-of-town name box be edited only while this combo is enabled.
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
            // The person fields are not touched here; SetEnable locks and unlocks them separately.
            this.txtBillCount.Enabled = flag;
            //输入状态下，急救外检人员为必填
            if (flag && (MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString())))
            {
                // The purchase-flag combo is enabled only in input mode for the SevenDays
                // type; every other call disables it.
                this.cboWaiGouFlag.Enabled = true;
            }
            else
            {
                this.cboWaiGouFlag.Enabled = false;
            }

            // Runs only for an entry past the first. For the out-of-town value, the type is reset
            // to code "1".
            if (cboLocalOrOtherCities.Enabled && cboLocalOrOtherCities.SelectedIndex > 0)
            {
                //如果“本地“
                if (this.cboLocalOrOtherCities.SelectedValue.ToString().Equals("1"))
                {
                    // Local bills carry no out-of-town type, so the type is cleared, emptied in
                    // the text and disabled.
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
        /// getHospitals 
        /// </summary>
        /// <param name="dr">Dr:数据记录</param>
        /// <returns>返回医疗机构</returns>
        private string GetHospitals(DataRow[] dr)
        {
            // Returns the distinct Medi_Org values in first-seen order, joined with commas: A, B,
            // A gives "A,B". No rows gives "".
            string sHospital = "";
            // Both strings are wrapped in commas so a code is matched whole. With "A1" already
            // listed, ",A1," does not contain ",A,", and A is still added.
            string sOtherHospital = "," + sHospital;
            for (int i = 0; i < dr.Length; i++)
            {
                string sCurrentHospital = dr[i]["Medi_Org"].ToString();
                string sCurrentOtherHospital = "," + sCurrentHospital + ",";

                if (sOtherHospital.IndexOf(sCurrentOtherHospital) < 0)
                {
                    // sHospital gets a trailing comma after each new name and sOtherHospital gets
                    // a leading one, so every listed name sits between commas.
                    sHospital = sHospital + sCurrentHospital + ",";
                    sOtherHospital = "," + sHospital;
                }
            }

            if (!string.IsNullOrEmpty(sHospital))
            {
                // The last trailing comma is cut, so "A,B," becomes "A,B".
                sHospital = sHospital.Substring(0, sHospital.Length - 1);
            }
            return sHospital;
        }
        #endregion

        #region 审核表合并-费用审核信息表
        //审核表合并
        private void MakeApprove(string appInfo, string userName, string personSN, string corpSN, string medicalType, ref DataTable dtApprove)
        {
            // One approve row is made per group: local non-purchase per hospital, local purchase
            // per hospital, and out-of-town per hospital and type. The AreaFlag and flag passed to
            // InputData follow the group.
            DataSet ds = exchangeFacade.MakeNoApproveInfo(appInfo, userName, personSN, corpSN, medicalType, ref dtApprove, "0");

            // First group: local bills without the purchase flag. The rows selected here only
            // decide whether the group has any hospitals at all.
            DataRow[] dr = ds.Tables[0].Select("AREA_FLAG='1' and waigouflag='0'");

            StringBuilder sb = new StringBuilder();
            if (dr.Length > 0)
            {
                string sHospital = GetHospitals(dr);
                // Splitting "A,B" gives one filter, and so one approve row, per hospital.
                string[] hospital = sHospital.Split(',');

                for (int i = 0; i < hospital.Length; i++)
                {
                    sb = new StringBuilder();
                    // The hospital code goes inside quotes in the filter, so hospital A becomes
                    // Medi_Org='A'.
                    sb.AppendFormat("AREA_FLAG='1' and waigouflag='0'  and  Medi_Org='{0}'", hospital[i].ToString());

                    dr = ds.Tables[0].Select(sb.ToString());

                    // Every hospital in the list has at least one row here, because the list was
                    // built from these rows.
                    InputData(ref dtApprove, dr, userName, appInfo, personSN, corpSN, medicalType, 1, "0");
                }
            }
            // Second group: local bills with the purchase flag, handled the same way but passed
            // flag "1".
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
            // Third group: out-of-town bills, split first by hospital and then by out-of-town
            // type.
            DataRow[] dr3 = ds.Tables[0].Select("AREA_FLAG='2'");
            if (dr3.Length > 0)
            {
                string sHospital = GetHospitals(dr3);

                // cboOtherCitiesType.DataSource must stay the DataTable assigned in Load; this
                // cast throws if it becomes a DataView or any other source.
                DataTable dt = (DataTable)cboOtherCitiesType.DataSource;

                string[] hospital = sHospital.Split(',');
                for (int i = 0; i < hospital.Length; i++)
                {
                    // dt rows are the out-of-town type dictionary. Two hospitals and three types
                    // make six filters, and each filter yields an approve row only when bills
                    // match it.
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        sb = new StringBuilder();
                        // Each out-of-town hospital is crossed with every out-of-town type code,
                        // giving one approve row per hospital and type that has exchanges. The
                        // type code is written without quotes, so it is compared as a number and
                        // the dictionary codes must be numeric.
                        sb.AppendFormat("AREA_FLAG='2' and Medi_Org='{0}' and Other_City_Type={1} ", hospital[i].ToString(), dt.Rows[j]["code"].ToString());

                        dr3 = ds.Tables[0].Select(sb.ToString());

                        if (dr3.Length > 0)
                        {
                            // Hospital and type combinations without exchanges are skipped.
                            InputData(ref dtApprove, dr3, userName, appInfo, personSN, corpSN, medicalType, 2, "0");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one approve row from one group of exchanges. Identity and hospital fields take
        /// the last row's values, while bill counts and fee items are summed over all rows.
        /// </summary>
        private void InputData(ref DataTable dtApprove, DataRow[] rows, string userName, string appInfo, string personSN, string corpSN, string medicalType, int AreaFlag, string waigouFlag, string year = "")
        {
            StringBuilder sb = new StringBuilder();
            // The new row takes dtApprove's columns and defaults and is added only at the end, so
            // an exception on the way leaves dtApprove without a half-filled row.
            DataRow newRow = dtApprove.NewRow();

            string tempExchangeSN = "";
            string allExchangeSN = "";
            string area_flag = "";
            string other_city_type = "";
            string idCard = "";
            string sex = "";
            int age = 0;
            string psn_name = "";
            string medPsnType = "";
            string ssn = "";
            string corp_name = "";
            string medical_type_code = "";
            string medical_type_name = "";
            int billcount = 0;
            string zjlx = "";
            string birth = "";

            string medi_org = "";
            string medi_org_name = "";
            string outhosp_name = string.Empty;

            // Category totals start at 0 and collect the detail amounts of every bill in the
            // group.
            double WesternMedicine = 0;
            double ChineseTraditionalMedicine = 0;
            double Examine = 0;
            double Cure = 0;
            double Assay = 0;
            double Material = 0;
            double Other = 0;
            double Summary = 0;

            string linkMan = "";
            string linkTel = "";

            // Rows are walked in the order given. Single-value fields keep the last row's value,
            // while bill counts and amounts grow across all rows.
            foreach (DataRow row in rows)
            {
                // Overwritten on each row, so the last exchange's number is kept.
                tempExchangeSN = Convert.ToString(row["sn"]);
                // Each number gets a trailing comma, so SNs 101 and 102 give "101,102," before the
                // final comma is removed.
                allExchangeSN = allExchangeSN + tempExchangeSN + ",";
                area_flag = Convert.ToString(row["Area_Flag"]);
                // The type is replaced only by a non-blank value, so a later bill without a type
                // keeps an earlier bill's type.
                if (row["Other_City_Type"] != DBNull.Value &&
                  Convert.ToString(row["Other_City_Type"]).Length > 0)
                {
                    other_city_type = Convert.ToString(row["Other_City_Type"]);
                }

                // Person, unit and hospital fields are overwritten on each pass and end with the
                // last bill's values.
                idCard = Convert.ToString(row["idcard"]);
                psn_name = row["Psn_Name"].ToString();

                medPsnType = Convert.ToString(row["MedPsnType"]);
                ssn = Convert.ToString(row["SSN"]);
                corp_name = Convert.ToString(row["Corp_Name"]);
                medical_type_code = Convert.ToString(row["Medical_Type_Code"]);
                medical_type_name = Convert.ToString(row["Medical_Type_Name"]);
                medi_org = Convert.ToString(row["Medi_Org"]);
                medi_org_name = Convert.ToString(row["Medi_Org_Name"]);

                linkMan = Convert.ToString(row["LinkMan"]);
                linkTel = Convert.ToString(row["LinkTel"]);

                // Bill_Count is summed over the group; a DBNull value throws.
                billcount += Convert.ToInt32(row["Bill_Count"]);
                sex = Convert.ToString(row["sex"]);
                zjlx = Convert.ToString(row["ZJLX"]);
                birth = Convert.ToString(row["BIRTH"]);
                // Names are joined with commas, and a blank first name leaves the text empty so
                // the next name starts without a comma. "甲" then "乙" gives "甲,乙".
                outhosp_name += string.IsNullOrEmpty(outhosp_name) ? row["OUTHOSP_NAME"] : "," + row["OUTHOSP_NAME"];


                // One detail query is made per exchange in the group.
                DataSet ds2 = exchangeFacade.GetDetailItem(tempExchangeSN);
                // A bill with no detail rows adds nothing to the category totals or to Summary.
                if (ds2 != null && ds2.Tables.Count > 0 && ds2.Tables[0].Rows.Count > 0)
                {
                    for (int j = 0; j < ds2.Tables[0].Rows.Count; j++)
                    {
                        string item = Convert.ToString(ds2.Tables[0].Rows[j]["Item"]);

                        // Each item code picks one category total, and every item also feeds
                        // Summary after the switch.
                        switch (item)
                        {
                            case "0100":
                                // Each branch adds the new row's current column value plus the
                                // item amount. newRow is fresh from dtApprove.NewRow, so the
                                // columns read here hold the table's defaults and must convert to
                                // double; DBNull throws. With zero defaults, items 0100 12.50,
                                // 0200 3.00 and 0300 2.00 give Western_Medicine 12.50,
                                // Chinese_Traditional_Medicine 5.00 and Summary 17.50.
                                WesternMedicine = WesternMedicine + Convert.ToDouble(newRow["Western_Medicine"]) +
                                  Convert.ToDouble(ds2.Tables[0].Rows[j]["Summary"]);
                                break;
                            // Items 0200 and 0300 both count towards Chinese_Traditional_Medicine.
                            case "0200":
                            case "0300":
                                ChineseTraditionalMedicine = ChineseTraditionalMedicine + Convert.ToDouble(newRow["Chinese_Traditional_Medicine"]) +
                                  Convert.ToDouble(ds2.Tables[0].Rows[j]["Summary"]);
                                break;
                            // These six codes count as Examine.
                            case "0710":
                            case "0724":
                            case "0725":
                            case "0720":
                            case "0731":
                            case "0700":
                                Examine = Examine + Convert.ToDouble(newRow["Examine"]) + Convert.ToDouble(ds2.Tables[0].Rows[j]["Summary"]);
                                break;
                            // These six codes count as Cure, including 9991.
                            case "0816":
                            case "0815":
                            case "0900":
                            case "0800":
                            case "9991":
                            case "0930":
                                Cure = Cure + Convert.ToDouble(newRow["Cure"]) +
                                  Convert.ToDouble(ds2.Tables[0].Rows[j]["Summary"]);
                                break;
                            // Only code 1000 counts as Assay.
                            case "1000":
                                Assay = Assay + Convert.ToDouble(newRow["Assay"]) +
                                   Convert.ToDouble(ds2.Tables[0].Rows[j]["Summary"]);
                                break;
                            // Only code 9990 counts as Material.
                            case "9990":
                                Material = Material + Convert.ToDouble(newRow["Material"]) +
                                  Convert.ToDouble(ds2.Tables[0].Rows[j]["Summary"]);
                                break;
                            // Codes from 9911 to 9932 are listed one by one. 9929 is not among
                            // them, so it takes the default branch and reaches Other without
                            // adding to MEDICALSERVICECHARGE.
                            case "9911":
                            case "9912":
                            case "9913":
                            case "9914":
                            case "9915":
                            case "9916":
                            case "9917":
                            case "9918":
                            case "9919":
                            case "9920":
                            case "9921":
                            case "9922":
                            case "9923":
                            case "9924":
                            case "9925":
                            case "9926":
                            case "9927":
                            case "9928":
                            case "9930":
                            case "9931":
                            case "9932":
                                //newRow["MEDICALSERVICECHARGE"]：医师诊查费
                                newRow["MEDICALSERVICECHARGE"] = Convert.ToDouble(newRow["MEDICALSERVICECHARGE"]) +
                                    Convert.ToDouble(ds2.Tables[0].Rows[j]["Summary"]);
                                // Items 9911 to 9932 are added to MEDICALSERVICECHARGE just above
                                // and to Other here, so they appear in both.
                                Other = Other + Convert.ToDouble(newRow["Other"]) +
                                  Convert.ToDouble(ds2.Tables[0].Rows[j]["Summary"]);
                                break;
                            // Every code not listed above goes to Other.
                            default:
                                Other = Other + Convert.ToDouble(newRow["Other"]) +
                                  Convert.ToDouble(ds2.Tables[0].Rows[j]["Summary"]);
                                break;
                        }
                        // Summary adds every item, whatever its category.
                        Summary = Summary + Convert.ToDouble(newRow["Summary"]) +
                          Convert.ToDouble(ds2.Tables[0].Rows[j]["Summary"]);
                    }
                }
            }

            // Text over 70 characters is cut to 70 plus "...". The result is wrapped in
            // parentheses, so "甲,乙" becomes "(甲,乙)", and no names gives "".
            outhosp_name = string.IsNullOrEmpty(outhosp_name) ? "" : "(" + (outhosp_name.Length > 70 ? outhosp_name.Substring(0, 70) + "..." : outhosp_name) + ")";
            newRow["OUTHOSP_NAME"] = outhosp_name;

            // SN is that of the last exchange in the group; ALLExchangeSN lists them all.
            newRow["SN"] = tempExchangeSN;
            newRow["Link_Man"] = linkMan;
            newRow["Link_Tel"] = linkTel;

            // Precondition: rows is not empty. With no rows allExchangeSN stays "" and Remove(-1,
            // 1) throws ArgumentOutOfRangeException. SNs 101 and 102 give "101,102".
            newRow["ALLExchangeSN"] = allExchangeSN.Remove(allExchangeSN.Length - 1, 1);

            // The area comes from the last row of the group; the area name column is left DBNull.
            newRow["Area_Flag"] = area_flag;
            newRow["Area_Flag_Name"] = System.DBNull.Value;
            // An empty type gives DBNull in both type columns; otherwise only the code is set and
            // the name stays DBNull.
            if (other_city_type.Length == 0)
            {
                newRow["Other_Cities_Type_Code"] = System.DBNull.Value;
                newRow["Other_Cities_Type_Name"] = System.DBNull.Value;
            }
            else
            {
                newRow["Other_Cities_Type_Code"] = other_city_type;
                newRow["Other_Cities_Type_Name"] = System.DBNull.Value;
            }

            newRow["MedicalRecordNo"] = System.DBNull.Value; //病历号


            string sBirth = string.Empty;
            string sSex = string.Empty;
            // A valid resident number gives both sex and age. Otherwise age comes from BIRTH and
            // sex stays the row's value.
            if (DataVerify.VerifyIdCardNo(idCard, out sBirth, out sSex))
            {
                // Sex and age are both filled by reference from the ID number, replacing the sex
                // read from the row.
                BussinessLogicCommon.GetSexAndAgeFromIDCard(idCard, ref sex, ref age);
            }
            else if (!string.IsNullOrEmpty(birth))
            {
                //计算年龄
                BussinessLogicCommon.GetAgeFromBirth(birth, ref age);
            }

            // personSN must be numeric text; an empty string throws FormatException.
            newRow["PsnSN"] = Convert.ToInt64(personSN);
            newRow["IDCard"] = idCard;
            newRow["Psn_Name"] = psn_name;
            // Age stays 0 when neither the ID number nor BIRTH gives one.
            newRow["Age"] = age;

            // Falls back to the sex chosen on the form when neither the ID nor the row gives one.
            newRow["Sex"] = string.IsNullOrEmpty(sex) ? cboSex.SelectedValue : sex;
            newRow["MedPsnType"] = medPsnType;
            newRow["CorpSN"] = corpSN;
            newRow["SSN"] = ssn;
            newRow["Corp_Name"] = corp_name;

            newRow["Medical_Type_Code"] = medical_type_code;
            newRow["Medical_Type_Name"] = medical_type_name;
            // The summed bill count of the group, so bills with 2 and 3 sheets give 5.
            newRow["Bill_Count"] = billcount;
            // The flag passed in by MakeApprove, not read from the rows.
            newRow["Waigouflag"] = waigouFlag;

            newRow["DataSource"] = '0'; //数据来源
            // Hospital code and name are those of the last row; they equal the group's hospital
            // because MakeApprove filters each group on Medi_Org.
            newRow["Medi_Org"] = medi_org;
            newRow["Medi_Org_Name"] = medi_org_name;

            DataSet ds = null;
            // Dates are fetched for the same person, type, area, flag and hospital that define the
            // group.
            ds = exchangeFacade.GetMZGDBLStartEndDate(personSN, medicalType, AreaFlag.ToString(), waigouFlag, medi_org);

            // Expects at least one row; an empty table throws.
            newRow["Inh_Start_Date"] = DataConvert.GetDisplayDatetimeEx(ds.Tables[0].Rows[0]["Diag_Start_Date"]);
            // The dates are turned into display text the same way Fee_Date is for the grid.
            newRow["Inh_End_Date"] = DataConvert.GetDisplayDatetimeEx(ds.Tables[0].Rows[0]["Diag_End_Date"]);
            newRow["Inh_Fee_Date"] = DataConvert.GetDisplayDatetimeEx(ds.Tables[0].Rows[0]["Diag_FEE_Date"]);
            // Default used when the fee year is before 2018.
            string xiangZhen = "乡";
            // The first four characters of the raw Diag_FEE_Date are read as a year: from 2018 on
            // the value is "镇", before 2018 it is "乡". For example, "20171231" gives 2017 and
            // "乡". A value shorter than four characters throws.
            if (2018 <= Convert.ToInt16(ds.Tables[0].Rows[0]["Diag_FEE_Date"].ToString().Substring(0, 4)))
            {
                xiangZhen = "镇";
            }
            newRow["XiangZhen"] = xiangZhen;
            // Lapse_To is always written empty.
            newRow["Lapse_To"] = "";

            newRow["Western_Medicine"] = WesternMedicine;
            newRow["Chinese_Traditional_Medicine"] = ChineseTraditionalMedicine;
            newRow["Examine"] = Examine;
            newRow["Cure"] = Cure;
            newRow["Assay"] = Assay;
            newRow["Material"] = Material;
            newRow["Other"] = Other;
            newRow["Summary"] = Summary;
            // The row is added only after every column is set.
            dtApprove.Rows.Add(newRow);
        }


        /// <summary>
        /// Sums the txtItemSum… fields at every depth; txtSummary and the count fields are excluded
        /// by name. 12.50, 3.00 and 0 give 15.50.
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
                    // Edits without a Tag are skipped before the name test, and txtSummary, whose
                    // Tag is null, is skipped here as well.
                    if (txt != null && txt.Tag != null)
                    {
                        //如果是明细项
                        if (txt.Name.StartsWith("txtItemSum"))
                        {
                            // Reads the formatted text (format "#######0.00"), e.g. "12.50".
                            sum += Convert.ToDouble(txt.Text);
                        }
                    }
                }
                else
                {
                    // Non-edit controls are searched at every depth, and their sums are added in.
                    sum += CalcSumOfItems(c);
                }
            }

            return sum;
        }
        #endregion

        #region 界面处理(包括费用录入和画面锁死解锁)
        private void SetEnable(bool flag)
        {
            // The person fields are locked or unlocked together. The query unlocks them only when
            // it finds no person.
            this.txtName.Enabled = flag;
            this.cboMEDPSNTYPE.Enabled = flag;
            this.cboCorpName.Enabled = flag;
        }

        //保存
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Validation order: ID, hospital, charge number and invoice fields, dates, area, bill
            // count, person (created if new), purchase flag, total, item sum, out-of-town type.
            // The first failure shows a message and returns.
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
            // This trimmed ID is used for the person lookup further down.
            string sInputIDCard = txtIDCard.Text.Trim();

            // A hospital must be picked from the bound list; typed text that selects no row fails
            // here.
            if (cboHospital.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择定点医疗机构！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The combo text is selected and focused so a hospital can be typed or picked
                // again.
                this.cboHospital.SelectAll();
                this.cboHospital.Focus();
                return;
            }
            //外埠医院的名称的长度 最大长度为50字
            if (!string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()) && DataVerify.StringLengthVerify(this.txtOutHospName.Text.Trim(), 100) == 1)
            {
                // The limit passed to StringLengthVerify is 100, while the message states it as 50
                // Chinese characters.
                MessageBox.Show(this, "外埠医院名称不能大于50个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOutHospName.Focus();
                return;
            }

            // Type "31" requires a unique charge number of 14 to 20 characters. Other types take
            // either a charge number or a full e-invoice, not both.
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

                    // The current exchange number is passed so that re-saving a record under edit
                    // does not match its own charge number. For a new record sExchangeSN is empty.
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
                    // A charge number rules out every invoice field.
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
                    // Without a charge number at least one invoice field must be filled; the
                    // all-or-none check below then requires all five.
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


                // Lengths are measured by GetStringLength: code 8, number 10, check code 6. The
                // designer MaxLength values match these.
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

                // The invoice amount, when entered, must be above 0; further down it must also not
                // exceed the fee total.
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) && Convert.ToDecimal(this.txtElectronicInvoice_FEE.Value) <= 0)
                {
                    MessageBox.Show(this, "电子发票金额必须大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtElectronicInvoice_FEE.Focus();
                    return;
                }
                if (!string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text))
                {


                    // Compared with today's date, so today itself is allowed.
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
                    // Once any invoice field is filled, all five are required.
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

                // The same rule applies to the invoice: code and number together must not belong
                // to another exchange, and user names who already holds them.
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
                    MessageBox.Show(this, "电子发票金额应该小于等于费用合计金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtElectronicInvoice_FEE);
                    return;
                }

            }



            // The fee date is required for every visit type.
            if (this.txtOccurDate.ValueIsDbNull)
            {
                MessageBox.Show(this, "请输入费用发生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOccurDate.Focus();
                return;
            }
            // Compared with the current time; the date parses to midnight, so today passes.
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

            // An empty bill count is allowed here; an entered value must be above 0.
            if (!string.IsNullOrEmpty(this.txtBillCount.Text.Trim()) && Convert.ToDecimal(this.txtBillCount.Value) <= 0)
            {
                MessageBox.Show(this, "单据张数必须大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtBillCount.Focus();
                return;
            }
            //个人信息校验
            DataSet ds = exchangeFacade.GetPersonByIdCard(sInputIDCard);
            // The person is looked up again by the current ID text, because the ID box stays
            // editable after the query.
            if (ds.Tables[0].Rows.Count == 0) //人员不存在
            {
                // Name, type, unit and sex are required only for a person not found above.
                if (string.IsNullOrEmpty(this.txtName.Text.Trim()))
                {
                    // Name, type, unit and sex are checked in this order, and the first missing
                    // one stops the save.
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


                // The person record is built as a one-row table and written through
                // InputSamplePsnInfo, which returns the new person's number.
                PsnNotinStreetInfo info = new PsnNotinStreetInfo();
                // The number sent is empty, so the new person's record carries no person number of
                // its own.
                sPsnSN = "";

                //此值为虚拟的，不需插入数据库中
                info.setNewRow();
                // The values are the trimmed ID and name plus the codes chosen in the unit, sex
                // and type combos.
                info.setIDCARDT(this.txtIDCard.Text.Trim());
                info.setPSNSN(sPsnSN);
                info.setDECLARE_CORP(this.cboCorpName.SelectedValue.ToString());
                info.setNAME(this.txtName.Text.Trim());
                info.setSex(this.cboSex.SelectedValue.ToString());
                info.setMEDPSNTYPE(this.cboMEDPSNTYPE.SelectedValue.ToString());

                info.addNewRow();
                // The new person is written here, before the purchase-flag, total and item-sum
                // checks below. If one of those fails, the person already exists and sPsnSN holds
                // the returned number, so the next save finds the person at the lookup above.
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

            // The total must be above 0 before the item sum is compared with it.
            if (this.txtSummary.ValueIsDbNull || Convert.ToDouble(this.txtSummary.Value) <= 0)
            {
                MessageBox.Show(this, "费用总金额为零或负数，请录入费用金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtSummary.SelectAll();
                this.txtSummary.Focus();
                return;
            }

            //计算录入的费用明细项金额之和
            this.summary = CalcSumOfItems(this.grpInput);
            // The items must add up to the total, as judged by DataVerify.IsEqual.
            bool isEqual = DataVerify.IsEqual(summary, Convert.ToDouble(this.txtSummary.Text));
            if (!isEqual)
            {
                MessageBox.Show(this, "费用明细金额之和与合计值不等，请检查录入值是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtSummary.SelectAll();
                this.txtSummary.Focus();
                return;
            }


            // Out-of-town (area "2") requires a type.
            if (this.cboLocalOrOtherCities.SelectedIndex > -1 && this.cboLocalOrOtherCities.SelectedValue.ToString() == "2" && this.cboOtherCitiesType.SelectedIndex < 0)
            {
                MessageBox.Show(this, "选择外埠时，外埠类别不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboOtherCitiesType.Focus();
                return;
            }

            // Filled by AddOrUpdateDiagInfo; an empty message means the save succeeded.
            string errorMsg = "";


            try
            {


                // The cursor and the wait window are restored in the finally block, whatever
                // happens.
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");

                // The main bill record is one row, built field by field.
                ExchangeInfo info = new ExchangeInfo();
                info.setNewRow();
                // The current exchange number; empty for a record started with New.
                info.setSN(sExchangeSN);
                // The unit comes from cboCorpName, which the query set to the person's unit or the
                // operator chose.
                info.setDECLARE_CORP(this.cboCorpName.SelectedValue.ToString());
                info.setPSNSN(sPsnSN);
                // The form's fixed visit type is sent, not the value of the disabled combo.
                info.setMEDICAL_TYPE(MedicalType);
                // The area code; the earlier check guarantees that an area is selected.
                info.setAREA_FLAG(this.cboLocalOrOtherCities.SelectedValue.ToString());

                if (this.cboOtherCitiesType.SelectedIndex >= 0)
                {
                    info.setOTHER_CITY_TYPE(this.cboOtherCitiesType.SelectedValue.ToString());
                }
                else
                {
                    // "0" is stored when no out-of-town type is selected.
                    info.setOTHER_CITY_TYPE("0");
                }
                //外埠医院名称

                if (!string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()))
                {
                    info.setOutHospName(this.txtOutHospName.Text.Trim());
                }


                // The hospital code is the MI_CODE value of the selected row.
                info.setMEDI_ORG(this.cboHospital.SelectedValue.ToString());
                info.setCHARGE_NO(this.txtDanJuHao.Text.Trim());
                info.setElectronicInvoice_CODE(this.txtElectronicInvoice_CODE.Text.Trim());
                info.setElectronicInvoice_CHECK(this.txtElectronicInfo_Check.Text.Trim());
                info.setElectronicInvoice_NO(this.txtElectronicInvoice_NO.Text.Trim());
                info.setElectronicInvoice_FEE(this.txtElectronicInvoice_FEE.Text.Trim());
                info.setELECTRONICINVOICE_DATE(this.txtElectronicInfo_Date.Text.Trim().Replace("-", ""));
                
                // The "yyyy-MM-dd" text loses its hyphens, so "2019-03-05" is stored as
                // "20190305". An empty invoice date stays empty.
                info.setFEE_DATE(this.txtOccurDate.Text.Trim().Replace("-", ""));
                // Bill count and total are sent as the formatted text of their inputs; an empty
                // bill count is sent empty.
                info.setBILL_COUNT(this.txtBillCount.Text.Trim());
                info.setFEE_AMNT(this.txtSummary.Text);
                // The logged-in operator is recorded on the bill.
                info.setOPERATOR(OperatorInfo.OperatorId);
                info.setDataSource("0");//数据来源（0手工录入，1卡折，2一体机，3内部转入）
                // "0" is stored when no purchase flag is chosen.
                info.setWaiGouFlag(this.cboWaiGouFlag.SelectedIndex >= 0 ? this.cboWaiGouFlag.SelectedValue.ToString() : "0");
                // Finishes the one main row before the table is taken from info.
                info.addNewRow();

                DataSet dsInfo = new DataSet();
                // The DataSet sent to the facade uses the invariant culture.
                dsInfo.Locale = CultureInfo.InvariantCulture;
                dsInfo.Tables.Add(info.getDataTable());

                ExchangeDetailInfo dsSubInfo = new ExchangeDetailInfo();
                // Adds one detail row for each fee edit with an amount above 0.
                this.FillExchangeDetailInfo(dsSubInfo, this.grpInput);
                // The main record table goes first, then the details.
                dsInfo.Tables.Add(dsSubInfo.getDataTable());

                // Failures come back in errorMsg rather than as an exception, and both outcomes
                // fall through to the refresh below.
                exchangeFacade.AddOrUpdateDiagInfo(dsInfo, out errorMsg);

                // A non-empty message means the facade refused the save; it is shown as an error.
                if (errorMsg != "")
                {
                    MessageBox.Show(this, errorMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, "数据保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The re-query reloads the person and grid, resets opStatus to Normal and restores
                // the Edit caption. The lines after it re-enable what Edit disabled.
                cmdQuery_Click(sender, e);
                this.cmdQuery.Enabled = true;
                this.grdExchangeInfo.Enabled = true;
                this.txtOutHospName.Enabled = false;
            }
            catch (Exception ex)
            {
                // An exception skips the re-query, so the inputs keep what was typed.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.waitWindow.Hide();
            }
        }

        /// <summary>
        /// Adds one detail row per txtItemSum… field that has a Tag, is not a PerPay field and
        /// holds a value above 0. Fields at zero are not sent.
        /// </summary>
        private void FillExchangeDetailInfo(ExchangeDetailInfo detailInfo, Control container)
        {
            foreach (Control c in container.Controls)
            {
                if (c is C1NumericEdit)
                {
                    C1.Win.C1Input.C1NumericEdit txt = c as C1.Win.C1Input.C1NumericEdit;

                    if (txt != null
                        && txt.Tag != null
                        && !c.Name.EndsWith("PerPay")
                        && !txt.ValueIsDbNull
                        && Convert.ToDouble(txt.Value) > 0.0)
                    {
                        //如果是明细项
                        if (txt.Name.StartsWith("txtItemSum"))
                        {

                            // setNewRow opens a detail row and addNewRow below closes it, once for
                            // each qualifying edit.
                            detailInfo.setNewRow();
                            // The Tag is the item code, e.g. "0200" for txtItemSum2.
                            detailInfo.setITEM(Convert.ToString(txt.Tag));
                            detailInfo.setAMNT(Convert.ToDecimal(txt.Value));

                            detailInfo.setFEECOUNT(1);
                            // The count comes from the edit with the matching name, e.g.
                            // txtItemSum2 pairs with txtItemCount2. With no such control, FEECOUNT
                            // stays 1.
                            Control[] txts = this.grpInput.Controls.Find(txt.Name.Replace("txtItemSum", "txtItemCount"), true);
                            if (txts.Length > 0)
                            {
                                C1NumericEdit nm = (C1.Win.C1Input.C1NumericEdit)txts[0];
                                // The count edit's value replaces the default of 1.
                                detailInfo.setFEECOUNT(Convert.ToInt32(nm.Value));
                            }

                            detailInfo.addNewRow();
                        }
                    }
                }
                else
                {
                    // Each child of a non-edit control is passed in as the next container, so
                    // edits are examined only at the first, third, fifth and deeper odd levels
                    // below grpInput. The fee fields sit at the third level (grpInput,
                    // tabFeeDetail, tabPageBaseDetail). A fee field moved to an even level is not
                    // saved.
                    foreach (Control c1 in c.Controls)
                    {
                        FillExchangeDetailInfo(detailInfo, c1);
                    }
                }
            }
        }

        /// <summary>
        /// Empties the bill and fee inputs and resets sExchangeSN. The query, the empty-grid case,
        /// New and Clear all use it.
        /// </summary>
        private void ClearExchangeInfoData()
        {
            // An empty exchange number makes the next save a new record.
            sExchangeSN = "";

            // Null values empty the date, the charge number and the invoice inputs.
            this.txtOccurDate.Value = null;
            this.txtDanJuHao.Value = null;
            this.txtElectronicInvoice_CODE.Value = null;
            this.txtElectronicInfo_Check.Value = null;
            this.txtElectronicInvoice_NO.Value = null;
            this.txtElectronicInvoice_FEE.Value = null;
            this.txtElectronicInfo_Date.Value = null;
            // Selection -1 leaves no area and no type chosen.
            this.cboLocalOrOtherCities.SelectedIndex = -1;
            this.cboOtherCitiesType.SelectedIndex = -1;
            // Bill count defaults to 1.
            this.txtBillCount.Value = 1;
            // Also clears any out-of-town hospital name.
            this.txtOutHospName.Text = string.Empty;
            // The inputs inside grpInput are then cleared through ControlCommon.
            ControlCommon.ClearForm(grpInput);

            // The SevenDays type starts with no purchase flag, so one must be chosen; other types
            // default to "0".
            if (MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString()))
            {
                this.cboWaiGouFlag.SelectedValue = "";
            }
            else
            {
                this.cboWaiGouFlag.SelectedValue = "0";
            }
        }
        #endregion

        #region 选择按钮的事件处理
        /// <summary>
        /// Starts a new record: input unlocked and cleared (sExchangeSN empty), local area, no
        /// hospital, and the person's own hospital list.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            // Unlocks the bill fields and fee edits for the new bill.
            ChangeInputStatus(true);

            ClearExchangeInfoData();
            // Edit is turned off because no stored bill is shown.
            this.cmdEdit.Enabled = false;
            this.cmdSave.Enabled = true;
            // When this selects the local entry, the area handler clears and disables the
            // out-of-town type and enables the purchase flag.
            this.cboLocalOrOtherCities.SelectedValue = 1;
            // With no hospital selected, the hospital handler does nothing, so the area set above
            // stays.
            this.cboHospital.SelectedIndex = -1;
            // Unchecked binds dvMyHospital.
            this.chkShowAllHosp.Checked = false;
            if (MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString()))
            {
                //不能修改是否本地
                this.cboLocalOrOtherCities.Enabled = false;

            }
        }
        /// <summary>
        /// Toggles between starting and cancelling an edit of the selected record.
        /// </summary>
        private void cmdEdit_Click(object sender, EventArgs e)
        {
            if (this.opStatus == enumOpStatus.opNone)
            {
                // No record is selected, or the list is empty.
                if (sExchangeSN == "")
                {
                    MessageBox.Show("请选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // opEdit makes the next click of the same button cancel the edit.
                this.opStatus = enumOpStatus.opEdit;

                // The caption switches to cancel while an edit is under way.
                this.cmdEdit.Text = "取消[&C]";

                this.ChangeInputStatus(true);
                // Clear, query, delete, new and approve are locked, so nothing can replace the
                // shown bill before it is saved or the edit is cancelled.
                this.cmdClear.Enabled = false;
                this.cmdQuery.Enabled = false;
                this.cmdDelete.Enabled = false;
                this.cmdNew.Enabled = false;
                this.cmdSave.Enabled = true;
                this.cmdGenApproveTab.Enabled = false;

                // The grid is locked so a selection change cannot load another record into the
                // fields during the edit.
                this.grdExchangeInfo.Enabled = false;


                // Re-applies the area rules to the loaded bill: a local bill clears and locks the
                // type, and an out-of-town bill enables it.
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
                            // For an out-of-town bill the purchase flag is forced to "0" and
                            // locked.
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

                // Re-derives the area and the out-of-town name state from the current hospital
                // under the unlocked state.
                cboHospital_SelectedValueChanged(null, null);
            }
            else if (this.opStatus == enumOpStatus.opEdit)
            {
                // Cancel branch: the form goes back to browsing.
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

                // Reloads the selected record from the grid, discarding unsaved changes in the
                // fields.
                grdExchangeInfo_SelChange(sender, e);

                // Re-applies the area rules to the reloaded bill.
                cboLocalOrOtherCities_SelectedValueChanged(sender, e);

                this.ChangeInputStatus(false);
                // This runs after ChangeInputStatus(false). For an out-of-town hospital,
                // txtOutHospName then takes the disabled state of cboHospital and ends locked.
                cboHospital_SelectedValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Deletes every row whose "selected" cell is checked, not the highlighted row.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // selectedCount comes back from CheckSelectedExchange and sizes the array below.
            int selectedCount = 0;
            if (!this.CheckSelectedExchange(out selectedCount))
            {
                MessageBox.Show("请先选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // No is the default button.
            if (MessageBox.Show("请确认是否要删除选中的交易信息？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // The array is sized from the count, so this loop and CheckSelectedExchange must use
            // the same test on "selected".
            string[] exchangeSNs = new string[selectedCount];
            int index = 0;
            for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
            {
                if (Convert.ToBoolean(grdExchangeInfo.Rows[i]["selected"]))
                {
                    exchangeSNs[index++] = grdExchangeInfo.Rows[i]["SN"].ToString();

                }
            }

            // The facade returns how many bills it removed, and the message reports that number.
            int deletedCount = exchangeFacade.DeleteExchangeInfo(exchangeSNs);

            MessageBox.Show("已经成功删除了" + deletedCount.ToString() + "条交易记录！",
                "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // The re-query reloads the grid and resets the buttons.
            cmdQuery_Click(sender, e);
        }


        /// <summary>
        /// True when at least one data row is checked; a null cell counts as unchecked.
        /// </summary>
        private bool CheckSelectedExchange(out int selectedCount)
        {
            // Counts the checked data rows; header rows are excluded through Rows.Fixed.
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


        #endregion

        #region cmdClear_Click清空个人基本信息
        private void cmdClear_Click(object sender, EventArgs e)
        {
            // Unbinding the combo first drops the previous person's list and selection.
            cboHospital.DataSource = null;
            chkShowAllHosp.Checked = false;
            sPsnSN = "";
            sExchangeSN = "";
            // dvHosp is bound last, after any CheckedChanged from the checkbox has run, so the
            // emptied form shows the designated list.
            cboHospital.DataSource = dvHosp;
            //清空个人信息
            txtIDCard.Text = "";
            // The person fields are emptied along with the ID.
            txtName.Text = "";
            cboSex.SelectedIndex = -1;
            cboCorpName.SelectedIndex = -1;
            cboMEDPSNTYPE.SelectedIndex = -1;

            // The bill buttons stay off until a new lookup enables them again.
            this.cmdNew.Enabled = false;
            this.cmdDelete.Enabled = false;
            this.cmdEdit.Enabled = false;
            this.cmdSave.Enabled = false;
            this.cmdGenApproveTab.Enabled = false;

            // The grid drops to its header rows.
            this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
            ClearExchangeInfoData();
            // Input is locked again after the clear.
            ChangeInputStatus(false);
            txtIDCard.Focus();
        }

        #endregion

        /// <summary>
        /// Runs whenever the area changes, including when cboHospital sets it.
        /// </summary>
        private void cboLocalOrOtherCities_SelectedValueChanged(object sender, EventArgs e)
        {
            //本市｜外地有变化时，如果本地则外地类别不可录入，如果外地则外地类别可录入
            if (MedicalType.Equals("31"))
            {
                // For type "31" the hospital list is rebound on every area change.
                displayHospital();
                // When the area is not local, the out-of-town type label turns blue like the other
                // blue labels on the form; otherwise it turns black.
                if (this.cboLocalOrOtherCities.SelectedValue != null && this.cboLocalOrOtherCities.SelectedValue.ToString() != "1")
                {
                    this.label7.ForeColor = Color.Blue;
                }
                else
                {
                    this.label7.ForeColor = Color.Black;
                }
            }

            // A null value, as when the selection is cleared, changes nothing.
            if (this.cboLocalOrOtherCities.SelectedValue != null)
            {
                if (this.cboLocalOrOtherCities.SelectedValue.ToString() == "1")
                {
                    // A local bill keeps no out-of-town type.
                    this.cboOtherCitiesType.SelectedIndex = -1;
                    this.cboOtherCitiesType.Enabled = false;
                    // Local records enable the purchase flag, and a null flag becomes "" (no
                    // choice).
                    this.cboWaiGouFlag.Enabled = true;
                    if (this.cboWaiGouFlag.SelectedValue == null)
                    {
                        this.cboWaiGouFlag.SelectedValue = "";
                    }

                }
                else
                {
                    // Out-of-town records get type entry and a fixed purchase flag of "0".
                    this.cboOtherCitiesType.Enabled = true;
                    //外地时外购标识默认为否
                    this.cboWaiGouFlag.SelectedValue = "0";
                    this.cboWaiGouFlag.Enabled = false;
                }
            }

        }

        //生成审核表
        private void cmdGenApproveTab_Click(object sender, EventArgs e)
        {
            // At least one exchange row is needed.
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要生成手工报销审核表的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The operator is asked before continuing, because the message states that the bills
            // cannot be changed afterwards.
            if (MessageBox.Show(this, "生成审核表后的单据信息将不能再修改，是否继续？", "提示",
              MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            // The schema comes from HandcraftApproveInfo; InputData writes into it by column name.
            HandcraftApproveInfo info = new HandcraftApproveInfo();
            // An empty table with the approve schema, which MakeApprove fills.
            DataTable dtApprove = info.MakeDataTable();

            //合并单据生成审核表
            this.MakeApprove(AppVersionInfo.App_info, OperatorInfo.UserName, sPsnSN, sCorpSN, this.MedicalType, ref  dtApprove);
            // For SevenDays, the date and day fields are blanked before the confirmation form.
            if (MedicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString()))
            {
                // Every approve row gets the blanked fields.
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
            // The confirm form gets the visit type and the same DataTable instance that is stored
            // on OK.
            ConfirmApproveTableForm confirmForm = new ConfirmApproveTableForm(MedicalType)
                                              {
                                                  ApproveTable = dtApprove
                                              };

            // Saved only on OK; printing is offered afterwards.
            if (confirmForm.ShowDialog() == DialogResult.OK)
            {
                // The approve rows are stored under the operator's id.
                exchangeFacade.AddInHospitalApprove(OperatorInfo.OperatorId, dtApprove);
                if (MessageBox.Show(this, "手工报销审核表生成完毕! 共生成了" + dtApprove.Rows.Count + "张审核表，是否打印？", "提示", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The wait window covers report loading and is hidden before the preview
                    // opens.
                    waitWindow.Show("正在准备打印数据，请稍候......");

                    PrintCommonForm Print = new PrintCommonForm();
                    // The template is loaded from Template under the startup folder; the second
                    // argument names the report inside it.
                    string reportFileName = Application.StartupPath + "\\Template\\HAND_APPROVE_TABLE.xml"; //用新的报表模块
                    Print.Report.Load(reportFileName, "HAND_APPROVE_TABLE");
                    // The approve rows become the report's recordset, and the count in the message
                    // is their number.
                    Print.Report.DataSource.Recordset = dtApprove;
                    Print.PrintPreview.Document = Print.Report.Document;

                    waitWindow.Hide();
                    Print.Show();
                }
            }


            // The grid is reloaded whatever the confirmation result.
            QueryAndDisplayExchangeInfo(sPsnSN);
        }
        #region cmdExit_Click 退出
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// 响应回车键，实现回车时光标自动到到下一个区域
        /// </summary>
        /// <param name="sender">发生者</param>
        /// <param name="e">参数</param>
        private void InputQiRiExchangeInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus forward; inside grpInput, Down and Up move forward and back.
            if (e.KeyCode == Keys.Enter)
                SendKeys.Send("{TAB}");
            //编辑费用明细时，响应方向键
            if (grpInput.ContainsFocus)
            {
                // SendKeys sends Tab, so focus follows the form's tab order; Shift+Tab goes back.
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
            // Checked binds designated and out-of-town hospitals; unchecked binds the person's own
            // list.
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

            // The member names are set again after each rebind.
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
            // Either "+" key (Shift with the main "=" key, or the keypad plus) jumps to the total.
            if ((e.Shift && e.KeyCode == Keys.Oemplus) || e.KeyCode == Keys.Add)
            {
                // Focus moves to the total so it can be typed right after the items.
                this.txtSummary.Focus();
            }
            
        }

        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            // Type-ahead for cboHospital: typed text filters the bound view, a single match is
            // selected, and several matches open the list.
            C1Combo cboTemp = sender as C1Combo;
            // Runs only when the sender is a C1Combo.
            if (cboTemp != null)
            {
                //如果按下“Esc”则退出
                if (e.KeyCode == Keys.Escape)
                {
                    // Esc closes the list and leaves the filter as it is.
                    cboTemp.CloseCombo();
                    return;
                }

                // Only a DataView source can be filtered; any other source skips filtering and
                // selection.
                DataView dataViewTemp = cboTemp.DataSource as DataView;
                if (dataViewTemp != null)
                {
                    //按下除方向键外的任一键都会触发KeyUp事件
                    if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)
                    {
                        // Tag holds the typed text so it can be written back after the filter
                        // changes.
                        cboTemp.Tag = cboTemp.Text.Trim();
                        //显示符合条件的行
                        if (cboTemp.Tag != null && !string.IsNullOrEmpty(cboTemp.Tag.ToString()))
                        {
                            // The filter is set on the bound view itself (dvHosp, dvAllHosp or
                            // dvMyHospital) and stays on it until the text is cleared. The same
                            // view object is bound again when the list is switched.
                            dataViewTemp.RowFilter = ControlCommon.DealWhenC1ComboChangeEx(cboTemp.Tag.ToString(), "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD, ADDR");
                        }
                        else
                        {
                            // Empty text clears the filter and shows the whole list again.
                            dataViewTemp.RowFilter = string.Empty;
                        }

                        //设定选择的项目为键盘输入值
                        cboTemp.Text = cboTemp.Tag.ToString();
                        // Puts the caret at the end so typing continues.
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
                        // Several matches open the list; zero matches do nothing.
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
            // Opens the transfer form with the current ID, which is passed after Show.
            TransferInfoInputForm frm = new TransferInfoInputForm();
            // The new form joins the same MDI parent as this form.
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
            // The ID is set before Show and CallQuery runs after, so the new form looks up the
            // same person at once.
            DiagnosisAndTreatExchangeInfoInputForm frm = new DiagnosisAndTreatExchangeInfoInputForm();
            frm.Text = "医疗费用录入－－门诊费用录入";
            frm.sIDCard = txtIDCard.Text.Trim();
            frm.MdiParent = this.MdiParent;
            frm.Show();
            frm.CallQuery();
        }


        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //屏蔽全部按键，由函数判断是否输入
            e.Handled = true;
            // Digits '0' to '9' (48 to 57) and Backspace (8) are accepted; every other key is
            // swallowed.
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8)
            {
                e.Handled = false;					//如果是数字或回退键，接受处理
            }
        }

        private void SetBillCountAndFeeAmntSumValues(string grd)
        {
            int iTotalBillCount = 0;
            decimal dTotalAmount = 0;
            // Walks data rows only; header rows are skipped through Rows.Fixed.
            for (int rowIndex = this.grdExchangeInfo.Rows.Fixed; rowIndex < this.grdExchangeInfo.Rows.Count; rowIndex++)
            {
                // Convert turns a null cell into 0, so two rows with 1 and 3 bills give 4 and an
                // empty row adds nothing.
                iTotalBillCount += Convert.ToInt32(this.grdExchangeInfo[rowIndex, "Bill_Count"]);
                dTotalAmount += Convert.ToDecimal(this.grdExchangeInfo[rowIndex, "Fee_Amnt"]);
            }
        }

        private void grdPerPay_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Every changed cell reruns the totals over all data rows.
            SetBillCountAndFeeAmntSumValues("PerPay");
        }

        /// <summary>
        /// FillPerPayInfo 结算后个人支付项目数据表
        /// </summary>
        /// <returns>结算后个人支付项目数据表</returns>
        private DataTable FillPerPayInfo()
        {
            using (DataTable dt = new DataTable("PerPay"))
            {
                // The table has a text fee-code column and two decimal amount columns, and no
                // rows.
                DataColumn column = new DataColumn("TRANS_FEECODE", typeof(string));
                dt.Columns.Add(column);
                column = new DataColumn("TRANS_FEEAMNT", typeof(decimal));
                dt.Columns.Add(column);
                column = new DataColumn("TRANS_PERPAYAMNT", typeof(decimal));
                dt.Columns.Add(column);
                return dt;
            }
        }

        
        #region cmdHospital change事件
        /// <summary>
        /// Derives the area from the chosen hospital and decides whether the out-of-town name box
        /// is editable. The selection handler detaches it while loading a bill, and Edit calls it
        /// directly.
        /// </summary>
        private void cboHospital_SelectedValueChanged(object sender, EventArgs e)
        {
            // Does nothing when the selection is cleared; the area and the name box keep their
            // state.
            if (this.cboHospital.SelectedValue != null)
            {
                this.cboLocalOrOtherCities.Enabled = true;
                // An out-of-town hospital is one whose MI_CODE appears in the D_Out_hospital
                // dictionary; it sets the area to "2", and any other hospital sets "1".
                DataRow[] dr = this.dvOutHospital.Table.Select("MI_CODE='" + this.cboHospital.SelectedValue.ToString() + "'");//以供查询的字符串expression筛选
                if (dr.Length > 0)
                {
                    this.cboLocalOrOtherCities.SelectedValue = "2";
                    // The out-of-town name box follows cboHospital's enabled state, so it is
                    // editable only while input is unlocked.
                    this.txtOutHospName.Enabled = this.cboHospital.Enabled ? true : false;
                }
                else
                {
                    // A local hospital also wipes any out-of-town name typed earlier.
                    this.cboLocalOrOtherCities.SelectedValue = "1";
                    this.txtOutHospName.Text = string.Empty;
                    this.txtOutHospName.Enabled = false;
                }
                // The area combo is locked after the assignment, so while a hospital is selected
                // the area follows it rather than being chosen. Setting the area also runs
                // cboLocalOrOtherCities_SelectedValueChanged, which sets the purchase flag.
                this.cboLocalOrOtherCities.Enabled = false;
            }
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Holds designer components that Dispose releases together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The components are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fee fields are C1NumericEdit controls named txtItemSum… whose Tag is the fee item code:
        /// txtItemSum 0100 (西药), txtItemSum2 0200 (中成药), txtItemSum3 0300 (中草药). Load, save and the
        /// item sum find them by that prefix and Tag, and the same codes appear in InputData's
        /// switch. grdExchangeInfo's columns come from the resource ColumnInfo, and the code reads
        /// them by name.
        /// </summary>
        private void InitializeComponent()
        {
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputMZAGDBLExchangeInfoForm));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style13 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style14 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style15 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style16 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style17 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style18 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style19 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style20 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style21 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style22 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style23 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style24 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style25 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style26 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style27 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style28 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style29 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style30 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style31 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style32 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style33 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style34 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style35 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style36 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style37 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style38 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style39 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style40 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style41 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style42 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style43 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style44 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style45 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style46 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style47 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style48 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style49 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style50 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style51 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style52 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style53 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style54 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style55 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style56 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style57 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style58 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style59 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style60 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style61 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style62 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style63 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style64 = new C1.Win.C1List.Style();
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.cboMedicalType = new C1.Win.C1List.C1Combo();
            this.lblMedicalType = new System.Windows.Forms.Label();
            this.cboCorpName = new C1.Win.C1List.C1Combo();
            this.cboMEDPSNTYPE = new C1.Win.C1List.C1Combo();
            this.cboSex = new C1.Win.C1List.C1Combo();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.lbSex = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lbMedPsnType = new System.Windows.Forms.Label();
            this.lbCorpName = new System.Windows.Forms.Label();
            this.lbIdCard = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnInput = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdGenApproveTab = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.tabFeeDetail = new System.Windows.Forms.TabControl();
            this.tabPageBaseDetail = new System.Windows.Forms.TabPage();
            this.txtItemSum = new C1.Win.C1Input.C1NumericEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtItemSum3 = new C1.Win.C1Input.C1NumericEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.txtItemSum2 = new C1.Win.C1Input.C1NumericEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtSummary = new C1.Win.C1Input.C1NumericEdit();
            this.label32 = new System.Windows.Forms.Label();
            this.grpBillInfo = new System.Windows.Forms.GroupBox();
            this.plOutHospName = new System.Windows.Forms.Panel();
            this.txtOutHospName = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.plBasic = new System.Windows.Forms.Panel();
            this.txtElectronicInfo_Date = new C1.Win.C1Input.C1DateEdit();
            this.label37 = new System.Windows.Forms.Label();
            this.txtOccurDate = new C1.Win.C1Input.C1DateEdit();
            this.txtElectronicInfo_Check = new C1.Win.C1Input.C1TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_FEE = new C1.Win.C1Input.C1NumericEdit();
            this.label31 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_NO = new C1.Win.C1Input.C1TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_CODE = new C1.Win.C1Input.C1TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBillCount = new C1.Win.C1Input.C1TextBox();
            this.txtDanJuHao = new C1.Win.C1Input.C1TextBox();
            this.cboLocalOrOtherCities = new C1.Win.C1List.C1Combo();
            this.label40 = new System.Windows.Forms.Label();
            this.cboOtherCitiesType = new C1.Win.C1List.C1Combo();
            this.cboWaiGouFlag = new C1.Win.C1List.C1Combo();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboHospital = new C1.Win.C1List.C1Combo();
            this.chkShowAllHosp = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grpExchangeInfo = new System.Windows.Forms.GroupBox();
            this.grdExchangeInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorpName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMEDPSNTYPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpInput.SuspendLayout();
            this.tabFeeDetail.SuspendLayout();
            this.tabPageBaseDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).BeginInit();
            this.grpBillInfo.SuspendLayout();
            this.plOutHospName.SuspendLayout();
            this.plBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWaiGouFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).BeginInit();
            this.grpExchangeInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupSearch
            // 
            this.groupSearch.Controls.Add(this.cboMedicalType);
            this.groupSearch.Controls.Add(this.lblMedicalType);
            this.groupSearch.Controls.Add(this.cboCorpName);
            this.groupSearch.Controls.Add(this.cboMEDPSNTYPE);
            this.groupSearch.Controls.Add(this.cboSex);
            this.groupSearch.Controls.Add(this.txtIDCard);
            this.groupSearch.Controls.Add(this.lbName);
            this.groupSearch.Controls.Add(this.lbSex);
            this.groupSearch.Controls.Add(this.txtName);
            this.groupSearch.Controls.Add(this.lbMedPsnType);
            this.groupSearch.Controls.Add(this.lbCorpName);
            this.groupSearch.Controls.Add(this.lbIdCard);
            this.groupSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSearch.Location = new System.Drawing.Point(0, 0);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Size = new System.Drawing.Size(943, 78);
            this.groupSearch.TabIndex = 8;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "查询条件";
            // 
            // cboMedicalType
            // 
            this.cboMedicalType.AddItemSeparator = ';';
            this.cboMedicalType.Caption = "";
            this.cboMedicalType.CaptionHeight = 17;
            this.cboMedicalType.CaptionStyle = style1;
            this.cboMedicalType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboMedicalType.ColumnCaptionHeight = 18;
            this.cboMedicalType.ColumnFooterHeight = 18;
            this.cboMedicalType.ColumnHeaders = false;
            this.cboMedicalType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboMedicalType.ContentHeight = 16;
            this.cboMedicalType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboMedicalType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboMedicalType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboMedicalType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMedicalType.EditorHeight = 16;
            this.cboMedicalType.Enabled = false;
            this.cboMedicalType.EvenRowStyle = style2;
            this.cboMedicalType.FooterStyle = style3;
            this.cboMedicalType.GapHeight = 2;
            this.cboMedicalType.HeadingStyle = style4;
            this.cboMedicalType.HighLightRowStyle = style5;
            this.cboMedicalType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMedicalType.Images"))));
            this.cboMedicalType.ItemHeight = 15;
            this.cboMedicalType.Location = new System.Drawing.Point(622, 42);
            this.cboMedicalType.MatchEntryTimeout = ((long)(2000));
            this.cboMedicalType.MaxDropDownItems = ((short)(5));
            this.cboMedicalType.MaxLength = 32767;
            this.cboMedicalType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMedicalType.Name = "cboMedicalType";
            this.cboMedicalType.OddRowStyle = style6;
            this.cboMedicalType.PartialRightColumn = false;
            this.cboMedicalType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMedicalType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMedicalType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboMedicalType.SelectedStyle = style7;
            this.cboMedicalType.Size = new System.Drawing.Size(128, 22);
            this.cboMedicalType.Style = style8;
            this.cboMedicalType.TabIndex = 6;
            this.cboMedicalType.PropBag = resources.GetString("cboMedicalType.PropBag");
            // 
            // lblMedicalType
            // 
            this.lblMedicalType.AutoSize = true;
            this.lblMedicalType.Location = new System.Drawing.Point(562, 47);
            this.lblMedicalType.Name = "lblMedicalType";
            this.lblMedicalType.Size = new System.Drawing.Size(53, 12);
            this.lblMedicalType.TabIndex = 32;
            this.lblMedicalType.Text = "就诊类别";
            // 
            // cboCorpName
            // 
            this.cboCorpName.AddItemSeparator = ';';
            this.cboCorpName.Caption = "";
            this.cboCorpName.CaptionHeight = 17;
            this.cboCorpName.CaptionStyle = style9;
            this.cboCorpName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorpName.ColumnCaptionHeight = 18;
            this.cboCorpName.ColumnFooterHeight = 18;
            this.cboCorpName.ColumnHeaders = false;
            this.cboCorpName.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboCorpName.ContentHeight = 16;
            this.cboCorpName.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorpName.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorpName.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorpName.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorpName.EditorHeight = 16;
            this.cboCorpName.EvenRowStyle = style10;
            this.cboCorpName.ExtendRightColumn = true;
            this.cboCorpName.FooterStyle = style11;
            this.cboCorpName.GapHeight = 2;
            this.cboCorpName.HeadingStyle = style12;
            this.cboCorpName.HighLightRowStyle = style13;
            this.cboCorpName.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorpName.Images"))));
            this.cboCorpName.ItemHeight = 15;
            this.cboCorpName.Location = new System.Drawing.Point(128, 42);
            this.cboCorpName.MatchEntryTimeout = ((long)(2000));
            this.cboCorpName.MaxDropDownItems = ((short)(5));
            this.cboCorpName.MaxLength = 32767;
            this.cboCorpName.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorpName.Name = "cboCorpName";
            this.cboCorpName.OddRowStyle = style14;
            this.cboCorpName.PartialRightColumn = false;
            this.cboCorpName.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorpName.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorpName.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorpName.SelectedStyle = style15;
            this.cboCorpName.Size = new System.Drawing.Size(192, 22);
            this.cboCorpName.Style = style16;
            this.cboCorpName.TabIndex = 4;
            this.cboCorpName.PropBag = resources.GetString("cboCorpName.PropBag");
            // 
            // cboMEDPSNTYPE
            // 
            this.cboMEDPSNTYPE.AddItemSeparator = ';';
            this.cboMEDPSNTYPE.Caption = "";
            this.cboMEDPSNTYPE.CaptionHeight = 17;
            this.cboMEDPSNTYPE.CaptionStyle = style17;
            this.cboMEDPSNTYPE.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboMEDPSNTYPE.ColumnCaptionHeight = 18;
            this.cboMEDPSNTYPE.ColumnFooterHeight = 18;
            this.cboMEDPSNTYPE.ColumnHeaders = false;
            this.cboMEDPSNTYPE.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboMEDPSNTYPE.ContentHeight = 16;
            this.cboMEDPSNTYPE.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboMEDPSNTYPE.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboMEDPSNTYPE.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboMEDPSNTYPE.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMEDPSNTYPE.EditorHeight = 16;
            this.cboMEDPSNTYPE.EvenRowStyle = style18;
            this.cboMEDPSNTYPE.FooterStyle = style19;
            this.cboMEDPSNTYPE.GapHeight = 2;
            this.cboMEDPSNTYPE.HeadingStyle = style20;
            this.cboMEDPSNTYPE.HighLightRowStyle = style21;
            this.cboMEDPSNTYPE.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMEDPSNTYPE.Images"))));
            this.cboMEDPSNTYPE.ItemHeight = 15;
            this.cboMEDPSNTYPE.Location = new System.Drawing.Point(428, 42);
            this.cboMEDPSNTYPE.MatchEntryTimeout = ((long)(2000));
            this.cboMEDPSNTYPE.MaxDropDownItems = ((short)(5));
            this.cboMEDPSNTYPE.MaxLength = 32767;
            this.cboMEDPSNTYPE.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMEDPSNTYPE.Name = "cboMEDPSNTYPE";
            this.cboMEDPSNTYPE.OddRowStyle = style22;
            this.cboMEDPSNTYPE.PartialRightColumn = false;
            this.cboMEDPSNTYPE.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMEDPSNTYPE.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMEDPSNTYPE.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboMEDPSNTYPE.SelectedStyle = style23;
            this.cboMEDPSNTYPE.Size = new System.Drawing.Size(128, 22);
            this.cboMEDPSNTYPE.Style = style24;
            this.cboMEDPSNTYPE.TabIndex = 5;
            this.cboMEDPSNTYPE.PropBag = resources.GetString("cboMEDPSNTYPE.PropBag");
            // 
            // cboSex
            // 
            this.cboSex.AddItemSeparator = ';';
            this.cboSex.Caption = "";
            this.cboSex.CaptionHeight = 17;
            this.cboSex.CaptionStyle = style25;
            this.cboSex.CaptionVisible = false;
            this.cboSex.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboSex.ColumnCaptionHeight = 18;
            this.cboSex.ColumnFooterHeight = 18;
            this.cboSex.ColumnHeaders = false;
            this.cboSex.ContentHeight = 16;
            this.cboSex.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboSex.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboSex.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboSex.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSex.EditorHeight = 16;
            this.cboSex.EvenRowStyle = style26;
            this.cboSex.FooterStyle = style27;
            this.cboSex.GapHeight = 2;
            this.cboSex.HeadingStyle = style28;
            this.cboSex.HighLightRowStyle = style29;
            this.cboSex.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSex.Images"))));
            this.cboSex.ItemHeight = 15;
            this.cboSex.Location = new System.Drawing.Point(622, 15);
            this.cboSex.MatchEntryTimeout = ((long)(2000));
            this.cboSex.MaxDropDownItems = ((short)(5));
            this.cboSex.MaxLength = 32767;
            this.cboSex.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSex.Name = "cboSex";
            this.cboSex.OddRowStyle = style30;
            this.cboSex.PartialRightColumn = false;
            this.cboSex.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboSex.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSex.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSex.SelectedStyle = style31;
            this.cboSex.Size = new System.Drawing.Size(128, 22);
            this.cboSex.Style = style32;
            this.cboSex.TabIndex = 3;
            this.cboSex.PropBag = resources.GetString("cboSex.PropBag");
            // 
            // txtIDCard
            // 
            this.txtIDCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIDCard.Location = new System.Drawing.Point(128, 15);
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(192, 23);
            this.txtIDCard.TabIndex = 1;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(393, 20);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 12);
            this.lbName.TabIndex = 27;
            this.lbName.Text = "姓名";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSex
            // 
            this.lbSex.AutoSize = true;
            this.lbSex.Location = new System.Drawing.Point(587, 20);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(29, 12);
            this.lbSex.TabIndex = 31;
            this.lbSex.Text = "性别";
            this.lbSex.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(428, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(128, 21);
            this.txtName.TabIndex = 2;
            // 
            // lbMedPsnType
            // 
            this.lbMedPsnType.AutoSize = true;
            this.lbMedPsnType.Location = new System.Drawing.Point(321, 47);
            this.lbMedPsnType.Name = "lbMedPsnType";
            this.lbMedPsnType.Size = new System.Drawing.Size(101, 12);
            this.lbMedPsnType.TabIndex = 22;
            this.lbMedPsnType.Text = "医疗参保人员类别";
            this.lbMedPsnType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbCorpName
            // 
            this.lbCorpName.AutoSize = true;
            this.lbCorpName.Location = new System.Drawing.Point(69, 47);
            this.lbCorpName.Name = "lbCorpName";
            this.lbCorpName.Size = new System.Drawing.Size(53, 12);
            this.lbCorpName.TabIndex = 21;
            this.lbCorpName.Text = "单位名称";
            this.lbCorpName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbIdCard
            // 
            this.lbIdCard.AutoSize = true;
            this.lbIdCard.Location = new System.Drawing.Point(45, 20);
            this.lbIdCard.Name = "lbIdCard";
            this.lbIdCard.Size = new System.Drawing.Size(77, 12);
            this.lbIdCard.TabIndex = 20;
            this.lbIdCard.Text = "公民身份号码";
            this.lbIdCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.button1);
            this.pnlBottom.Controls.Add(this.btnInput);
            this.pnlBottom.Controls.Add(this.cmdNew);
            this.pnlBottom.Controls.Add(this.cmdClear);
            this.pnlBottom.Controls.Add(this.cmdExit);
            this.pnlBottom.Controls.Add(this.cmdQuery);
            this.pnlBottom.Controls.Add(this.cmdDelete);
            this.pnlBottom.Controls.Add(this.cmdGenApproveTab);
            this.pnlBottom.Controls.Add(this.cmdEdit);
            this.pnlBottom.Controls.Add(this.cmdSave);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 607);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(943, 48);
            this.pnlBottom.TabIndex = 9;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(721, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(163, 27);
            this.button1.TabIndex = 110;
            this.button1.Text = "录入外埠门诊诊疗费费用[&W]";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnInput
            // 
            this.btnInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInput.Location = new System.Drawing.Point(576, 12);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(145, 27);
            this.btnInput.TabIndex = 109;
            this.btnInput.Text = "录入门诊上传费用[&I]";
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNew.Enabled = false;
            this.cmdNew.Location = new System.Drawing.Point(258, 12);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(55, 27);
            this.cmdNew.TabIndex = 101;
            this.cmdNew.Tag = "1";
            this.cmdNew.Text = "新增[&N]";
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(148, 12);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(55, 27);
            this.cmdClear.TabIndex = 103;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(884, 12);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(55, 27);
            this.cmdExit.TabIndex = 108;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdQuery
            // 
            this.cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdQuery.Location = new System.Drawing.Point(203, 12);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(55, 27);
            this.cmdQuery.TabIndex = 102;
            this.cmdQuery.Text = "查询[&Q]";
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelete.Enabled = false;
            this.cmdDelete.Location = new System.Drawing.Point(313, 12);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(55, 27);
            this.cmdDelete.TabIndex = 104;
            this.cmdDelete.Text = "删除[&D]";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdGenApproveTab
            // 
            this.cmdGenApproveTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGenApproveTab.Enabled = false;
            this.cmdGenApproveTab.Location = new System.Drawing.Point(478, 12);
            this.cmdGenApproveTab.Name = "cmdGenApproveTab";
            this.cmdGenApproveTab.Size = new System.Drawing.Size(98, 27);
            this.cmdGenApproveTab.TabIndex = 107;
            this.cmdGenApproveTab.Text = "生成审核表[&G]";
            this.cmdGenApproveTab.Click += new System.EventHandler(this.cmdGenApproveTab_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEdit.Enabled = false;
            this.cmdEdit.Location = new System.Drawing.Point(368, 12);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(55, 27);
            this.cmdEdit.TabIndex = 105;
            this.cmdEdit.Text = "编辑[&E]";
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSave.Enabled = false;
            this.cmdSave.Location = new System.Drawing.Point(423, 12);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(55, 27);
            this.cmdSave.TabIndex = 100;
            this.cmdSave.Text = "保存[&S]";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpInput);
            this.panel1.Controls.Add(this.grpBillInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(354, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(589, 529);
            this.panel1.TabIndex = 14;
            // 
            // grpInput
            // 
            this.grpInput.Controls.Add(this.tabFeeDetail);
            this.grpInput.Controls.Add(this.panel2);
            this.grpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInput.Location = new System.Drawing.Point(0, 236);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(589, 293);
            this.grpInput.TabIndex = 14;
            this.grpInput.TabStop = false;
            this.grpInput.Text = "费用录入";
            // 
            // tabFeeDetail
            // 
            this.tabFeeDetail.Controls.Add(this.tabPageBaseDetail);
            this.tabFeeDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFeeDetail.Location = new System.Drawing.Point(3, 17);
            this.tabFeeDetail.Name = "tabFeeDetail";
            this.tabFeeDetail.SelectedIndex = 0;
            this.tabFeeDetail.Size = new System.Drawing.Size(583, 239);
            this.tabFeeDetail.TabIndex = 47;
            // 
            // tabPageBaseDetail
            // 
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum);
            this.tabPageBaseDetail.Controls.Add(this.label9);
            this.tabPageBaseDetail.Controls.Add(this.label22);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum3);
            this.tabPageBaseDetail.Controls.Add(this.label23);
            this.tabPageBaseDetail.Controls.Add(this.txtItemSum2);
            this.tabPageBaseDetail.Location = new System.Drawing.Point(4, 22);
            this.tabPageBaseDetail.Name = "tabPageBaseDetail";
            this.tabPageBaseDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBaseDetail.Size = new System.Drawing.Size(575, 213);
            this.tabPageBaseDetail.TabIndex = 0;
            this.tabPageBaseDetail.Text = "门诊费用明细";
            this.tabPageBaseDetail.UseVisualStyleBackColor = true;
            // 
            // txtItemSum
            // 
            this.txtItemSum.CustomFormat = "#######0.00";
            this.txtItemSum.DataType = typeof(double);
            this.txtItemSum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum.GapHeight = 0;
            this.txtItemSum.Location = new System.Drawing.Point(65, 9);
            this.txtItemSum.Name = "txtItemSum";
            this.txtItemSum.NullText = "0";
            this.txtItemSum.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            new C1.Win.C1Input.ValueInterval(0D, 99999999D, true, true)});
            this.txtItemSum.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum.TabIndex = 62;
            this.txtItemSum.Tag = "0100";
            this.txtItemSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum.UserCultureOverride = false;
            this.txtItemSum.Value = 0D;
            this.txtItemSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(30, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 43;
            this.label9.Text = "西药";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(18, 34);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 12);
            this.label22.TabIndex = 54;
            this.label22.Text = "中成药";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum3
            // 
            this.txtItemSum3.CustomFormat = "#######0.00";
            this.txtItemSum3.DataType = typeof(double);
            this.txtItemSum3.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum3.GapHeight = 0;
            this.txtItemSum3.Location = new System.Drawing.Point(65, 51);
            this.txtItemSum3.Name = "txtItemSum3";
            this.txtItemSum3.NullText = "0";
            this.txtItemSum3.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum3.TabIndex = 64;
            this.txtItemSum3.Tag = "0300";
            this.txtItemSum3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum3.UserCultureOverride = false;
            this.txtItemSum3.Value = 0D;
            this.txtItemSum3.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(18, 55);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 55;
            this.label23.Text = "中草药";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum2
            // 
            this.txtItemSum2.CustomFormat = "#######0.00";
            this.txtItemSum2.DataType = typeof(double);
            this.txtItemSum2.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum2.GapHeight = 0;
            this.txtItemSum2.Location = new System.Drawing.Point(65, 30);
            this.txtItemSum2.Name = "txtItemSum2";
            this.txtItemSum2.NullText = "0";
            this.txtItemSum2.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum2.TabIndex = 63;
            this.txtItemSum2.Tag = "0200";
            this.txtItemSum2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum2.UserCultureOverride = false;
            this.txtItemSum2.Value = 0D;
            this.txtItemSum2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtSummary);
            this.panel2.Controls.Add(this.label32);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 256);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(583, 34);
            this.panel2.TabIndex = 46;
            // 
            // txtSummary
            // 
            this.txtSummary.CustomFormat = "#######0.00";
            this.txtSummary.DataType = typeof(double);
            this.txtSummary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSummary.GapHeight = 0;
            this.txtSummary.Location = new System.Drawing.Point(123, 6);
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.NullText = "0";
            this.txtSummary.Size = new System.Drawing.Size(430, 21);
            this.txtSummary.TabIndex = 100;
            this.txtSummary.Tag = null;
            this.txtSummary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSummary.Value = 0D;
            this.txtSummary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Blue;
            this.label32.Location = new System.Drawing.Point(10, 10);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(107, 12);
            this.label32.TabIndex = 23;
            this.label32.Text = "合计（快捷键：+）";
            this.label32.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // grpBillInfo
            // 
            this.grpBillInfo.Controls.Add(this.plOutHospName);
            this.grpBillInfo.Controls.Add(this.plBasic);
            this.grpBillInfo.Controls.Add(this.cboHospital);
            this.grpBillInfo.Controls.Add(this.chkShowAllHosp);
            this.grpBillInfo.Controls.Add(this.label2);
            this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBillInfo.Location = new System.Drawing.Point(0, 0);
            this.grpBillInfo.Name = "grpBillInfo";
            this.grpBillInfo.Size = new System.Drawing.Size(589, 236);
            this.grpBillInfo.TabIndex = 13;
            this.grpBillInfo.TabStop = false;
            this.grpBillInfo.Text = "单据信息";
            // 
            // plOutHospName
            // 
            this.plOutHospName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.plOutHospName.Controls.Add(this.txtOutHospName);
            this.plOutHospName.Controls.Add(this.label17);
            this.plOutHospName.Location = new System.Drawing.Point(3, 40);
            this.plOutHospName.Name = "plOutHospName";
            this.plOutHospName.Size = new System.Drawing.Size(583, 29);
            this.plOutHospName.TabIndex = 18;
            // 
            // txtOutHospName
            // 
            this.txtOutHospName.Enabled = false;
            this.txtOutHospName.Location = new System.Drawing.Point(91, 3);
            this.txtOutHospName.MaxLength = 100;
            this.txtOutHospName.Name = "txtOutHospName";
            this.txtOutHospName.Size = new System.Drawing.Size(260, 21);
            this.txtOutHospName.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 10);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "外埠医院名称";
            // 
            // plBasic
            // 
            this.plBasic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.plBasic.Controls.Add(this.txtElectronicInfo_Date);
            this.plBasic.Controls.Add(this.label37);
            this.plBasic.Controls.Add(this.txtOccurDate);
            this.plBasic.Controls.Add(this.txtElectronicInfo_Check);
            this.plBasic.Controls.Add(this.label43);
            this.plBasic.Controls.Add(this.txtElectronicInvoice_FEE);
            this.plBasic.Controls.Add(this.label31);
            this.plBasic.Controls.Add(this.txtElectronicInvoice_NO);
            this.plBasic.Controls.Add(this.label33);
            this.plBasic.Controls.Add(this.txtElectronicInvoice_CODE);
            this.plBasic.Controls.Add(this.label63);
            this.plBasic.Controls.Add(this.label3);
            this.plBasic.Controls.Add(this.txtBillCount);
            this.plBasic.Controls.Add(this.txtDanJuHao);
            this.plBasic.Controls.Add(this.cboLocalOrOtherCities);
            this.plBasic.Controls.Add(this.label40);
            this.plBasic.Controls.Add(this.cboOtherCitiesType);
            this.plBasic.Controls.Add(this.cboWaiGouFlag);
            this.plBasic.Controls.Add(this.label6);
            this.plBasic.Controls.Add(this.label4);
            this.plBasic.Controls.Add(this.label7);
            this.plBasic.Controls.Add(this.label5);
            this.plBasic.Location = new System.Drawing.Point(3, 70);
            this.plBasic.Name = "plBasic";
            this.plBasic.Size = new System.Drawing.Size(586, 166);
            this.plBasic.TabIndex = 1;
            // 
            // txtElectronicInfo_Date
            // 
            this.txtElectronicInfo_Date.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtElectronicInfo_Date.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtElectronicInfo_Date.CustomFormat = "yyyy-MM-dd";
            this.txtElectronicInfo_Date.EmptyAsNull = true;
            this.txtElectronicInfo_Date.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInfo_Date.Location = new System.Drawing.Point(92, 126);
            this.txtElectronicInfo_Date.Name = "txtElectronicInfo_Date";
            this.txtElectronicInfo_Date.Size = new System.Drawing.Size(111, 21);
            this.txtElectronicInfo_Date.TabIndex = 61;
            this.txtElectronicInfo_Date.Tag = null;
            this.txtElectronicInfo_Date.TrimStart = true;
            this.txtElectronicInfo_Date.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtElectronicInfo_Date.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(33, 131);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(53, 12);
            this.label37.TabIndex = 106;
            this.label37.Text = "开票日期";
            // 
            // txtOccurDate
            // 
            this.txtOccurDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOccurDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtOccurDate.CustomFormat = "yyyy-MM-dd";
            this.txtOccurDate.EmptyAsNull = true;
            this.txtOccurDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtOccurDate.Location = new System.Drawing.Point(91, 4);
            this.txtOccurDate.Name = "txtOccurDate";
            this.txtOccurDate.Size = new System.Drawing.Size(111, 21);
            this.txtOccurDate.TabIndex = 17;
            this.txtOccurDate.Tag = null;
            this.txtOccurDate.TrimStart = true;
            this.txtOccurDate.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtOccurDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtElectronicInfo_Check
            // 
            this.txtElectronicInfo_Check.Location = new System.Drawing.Point(307, 102);
            this.txtElectronicInfo_Check.MaxLength = 6;
            this.txtElectronicInfo_Check.Name = "txtElectronicInfo_Check";
            this.txtElectronicInfo_Check.Size = new System.Drawing.Size(224, 21);
            this.txtElectronicInfo_Check.TabIndex = 60;
            this.txtElectronicInfo_Check.Tag = null;
            this.txtElectronicInfo_Check.TrimStart = true;
            this.txtElectronicInfo_Check.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(213, 107);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 12);
            this.label43.TabIndex = 96;
            this.label43.Text = "电子发票校验码";
            // 
            // txtElectronicInvoice_FEE
            // 
            this.txtElectronicInvoice_FEE.CustomFormat = "#######0.00";
            this.txtElectronicInvoice_FEE.EmptyAsNull = true;
            this.txtElectronicInvoice_FEE.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInvoice_FEE.GapHeight = 0;
            this.txtElectronicInvoice_FEE.Location = new System.Drawing.Point(92, 101);
            this.txtElectronicInvoice_FEE.MaxLength = 12;
            this.txtElectronicInvoice_FEE.Name = "txtElectronicInvoice_FEE";
            this.txtElectronicInvoice_FEE.Size = new System.Drawing.Size(111, 21);
            this.txtElectronicInvoice_FEE.TabIndex = 59;
            this.txtElectronicInvoice_FEE.Tag = null;
            this.txtElectronicInvoice_FEE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtElectronicInvoice_FEE.TrimStart = true;
            this.txtElectronicInvoice_FEE.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(9, 106);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(77, 12);
            this.label31.TabIndex = 59;
            this.label31.Text = "电子发票金额";
            // 
            // txtElectronicInvoice_NO
            // 
            this.txtElectronicInvoice_NO.Location = new System.Drawing.Point(307, 77);
            this.txtElectronicInvoice_NO.MaxLength = 10;
            this.txtElectronicInvoice_NO.Name = "txtElectronicInvoice_NO";
            this.txtElectronicInvoice_NO.Size = new System.Drawing.Size(224, 21);
            this.txtElectronicInvoice_NO.TabIndex = 58;
            this.txtElectronicInvoice_NO.Tag = null;
            this.txtElectronicInvoice_NO.TrimStart = true;
            this.txtElectronicInvoice_NO.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(225, 81);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 12);
            this.label33.TabIndex = 57;
            this.label33.Text = "电子发票号码";
            // 
            // txtElectronicInvoice_CODE
            // 
            this.txtElectronicInvoice_CODE.Location = new System.Drawing.Point(92, 77);
            this.txtElectronicInvoice_CODE.MaxLength = 8;
            this.txtElectronicInvoice_CODE.Name = "txtElectronicInvoice_CODE";
            this.txtElectronicInvoice_CODE.Size = new System.Drawing.Size(111, 21);
            this.txtElectronicInvoice_CODE.TabIndex = 56;
            this.txtElectronicInvoice_CODE.Tag = null;
            this.txtElectronicInvoice_CODE.TrimStart = true;
            this.txtElectronicInvoice_CODE.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(9, 81);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(77, 12);
            this.label63.TabIndex = 55;
            this.label63.Text = "电子发票代码";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(9, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "费用发生日期";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtBillCount
            // 
            this.txtBillCount.CustomFormat = "##0";
            this.txtBillCount.DataType = typeof(long);
            this.txtBillCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtBillCount.Location = new System.Drawing.Point(92, 53);
            this.txtBillCount.Name = "txtBillCount";
            this.txtBillCount.NullText = "0";
            this.txtBillCount.Size = new System.Drawing.Size(111, 21);
            this.txtBillCount.TabIndex = 22;
            this.txtBillCount.Tag = null;
            this.txtBillCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBillCount.Value = ((long)(1));
            this.txtBillCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // txtDanJuHao
            // 
            this.txtDanJuHao.Location = new System.Drawing.Point(307, 4);
            this.txtDanJuHao.MaxLength = 20;
            this.txtDanJuHao.Name = "txtDanJuHao";
            this.txtDanJuHao.Size = new System.Drawing.Size(224, 21);
            this.txtDanJuHao.TabIndex = 19;
            this.txtDanJuHao.Tag = null;
            this.txtDanJuHao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // cboLocalOrOtherCities
            // 
            this.cboLocalOrOtherCities.AddItemSeparator = ';';
            this.cboLocalOrOtherCities.Caption = "";
            this.cboLocalOrOtherCities.CaptionHeight = 17;
            this.cboLocalOrOtherCities.CaptionStyle = style33;
            this.cboLocalOrOtherCities.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboLocalOrOtherCities.ColumnCaptionHeight = 18;
            this.cboLocalOrOtherCities.ColumnFooterHeight = 18;
            this.cboLocalOrOtherCities.ColumnHeaders = false;
            this.cboLocalOrOtherCities.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboLocalOrOtherCities.ContentHeight = 16;
            this.cboLocalOrOtherCities.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboLocalOrOtherCities.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboLocalOrOtherCities.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboLocalOrOtherCities.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboLocalOrOtherCities.EditorHeight = 16;
            this.cboLocalOrOtherCities.EvenRowStyle = style34;
            this.cboLocalOrOtherCities.ExtendRightColumn = true;
            this.cboLocalOrOtherCities.FooterStyle = style35;
            this.cboLocalOrOtherCities.GapHeight = 2;
            this.cboLocalOrOtherCities.HeadingStyle = style36;
            this.cboLocalOrOtherCities.HighLightRowStyle = style37;
            this.cboLocalOrOtherCities.Images.Add(((System.Drawing.Image)(resources.GetObject("cboLocalOrOtherCities.Images"))));
            this.cboLocalOrOtherCities.ItemHeight = 15;
            this.cboLocalOrOtherCities.Location = new System.Drawing.Point(92, 29);
            this.cboLocalOrOtherCities.MatchEntryTimeout = ((long)(2000));
            this.cboLocalOrOtherCities.MaxDropDownItems = ((short)(5));
            this.cboLocalOrOtherCities.MaxLength = 32767;
            this.cboLocalOrOtherCities.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboLocalOrOtherCities.Name = "cboLocalOrOtherCities";
            this.cboLocalOrOtherCities.OddRowStyle = style38;
            this.cboLocalOrOtherCities.PartialRightColumn = false;
            this.cboLocalOrOtherCities.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboLocalOrOtherCities.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.SelectedStyle = style39;
            this.cboLocalOrOtherCities.Size = new System.Drawing.Size(111, 22);
            this.cboLocalOrOtherCities.Style = style40;
            this.cboLocalOrOtherCities.TabIndex = 20;
            this.cboLocalOrOtherCities.SelectedValueChanged += new System.EventHandler(this.cboLocalOrOtherCities_SelectedValueChanged);
            this.cboLocalOrOtherCities.PropBag = resources.GetString("cboLocalOrOtherCities.PropBag");
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Blue;
            this.label40.Location = new System.Drawing.Point(225, 57);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(77, 12);
            this.label40.TabIndex = 23;
            this.label40.Text = "外购处方标识";
            this.label40.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboOtherCitiesType
            // 
            this.cboOtherCitiesType.AddItemSeparator = ';';
            this.cboOtherCitiesType.Caption = "";
            this.cboOtherCitiesType.CaptionHeight = 17;
            this.cboOtherCitiesType.CaptionStyle = style41;
            this.cboOtherCitiesType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboOtherCitiesType.ColumnCaptionHeight = 18;
            this.cboOtherCitiesType.ColumnFooterHeight = 18;
            this.cboOtherCitiesType.ColumnHeaders = false;
            this.cboOtherCitiesType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboOtherCitiesType.ContentHeight = 16;
            this.cboOtherCitiesType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboOtherCitiesType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboOtherCitiesType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboOtherCitiesType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboOtherCitiesType.EditorHeight = 16;
            this.cboOtherCitiesType.EvenRowStyle = style42;
            this.cboOtherCitiesType.ExtendRightColumn = true;
            this.cboOtherCitiesType.FooterStyle = style43;
            this.cboOtherCitiesType.GapHeight = 2;
            this.cboOtherCitiesType.HeadingStyle = style44;
            this.cboOtherCitiesType.HighLightRowStyle = style45;
            this.cboOtherCitiesType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOtherCitiesType.Images"))));
            this.cboOtherCitiesType.ItemHeight = 15;
            this.cboOtherCitiesType.Location = new System.Drawing.Point(307, 29);
            this.cboOtherCitiesType.MatchEntryTimeout = ((long)(2000));
            this.cboOtherCitiesType.MaxDropDownItems = ((short)(5));
            this.cboOtherCitiesType.MaxLength = 32767;
            this.cboOtherCitiesType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOtherCitiesType.Name = "cboOtherCitiesType";
            this.cboOtherCitiesType.OddRowStyle = style46;
            this.cboOtherCitiesType.PartialRightColumn = false;
            this.cboOtherCitiesType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOtherCitiesType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.SelectedStyle = style47;
            this.cboOtherCitiesType.Size = new System.Drawing.Size(224, 22);
            this.cboOtherCitiesType.Style = style48;
            this.cboOtherCitiesType.TabIndex = 21;
            this.cboOtherCitiesType.PropBag = resources.GetString("cboOtherCitiesType.PropBag");
            // 
            // cboWaiGouFlag
            // 
            this.cboWaiGouFlag.AddItemSeparator = ';';
            this.cboWaiGouFlag.Caption = "";
            this.cboWaiGouFlag.CaptionHeight = 17;
            this.cboWaiGouFlag.CaptionStyle = style49;
            this.cboWaiGouFlag.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboWaiGouFlag.ColumnCaptionHeight = 18;
            this.cboWaiGouFlag.ColumnFooterHeight = 18;
            this.cboWaiGouFlag.ColumnHeaders = false;
            this.cboWaiGouFlag.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboWaiGouFlag.ContentHeight = 16;
            this.cboWaiGouFlag.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboWaiGouFlag.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboWaiGouFlag.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboWaiGouFlag.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboWaiGouFlag.EditorHeight = 16;
            this.cboWaiGouFlag.EvenRowStyle = style50;
            this.cboWaiGouFlag.ExtendRightColumn = true;
            this.cboWaiGouFlag.FooterStyle = style51;
            this.cboWaiGouFlag.GapHeight = 2;
            this.cboWaiGouFlag.HeadingStyle = style52;
            this.cboWaiGouFlag.HighLightRowStyle = style53;
            this.cboWaiGouFlag.Images.Add(((System.Drawing.Image)(resources.GetObject("cboWaiGouFlag.Images"))));
            this.cboWaiGouFlag.ItemHeight = 15;
            this.cboWaiGouFlag.Location = new System.Drawing.Point(307, 52);
            this.cboWaiGouFlag.MatchEntryTimeout = ((long)(2000));
            this.cboWaiGouFlag.MaxDropDownItems = ((short)(5));
            this.cboWaiGouFlag.MaxLength = 32767;
            this.cboWaiGouFlag.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboWaiGouFlag.Name = "cboWaiGouFlag";
            this.cboWaiGouFlag.OddRowStyle = style54;
            this.cboWaiGouFlag.PartialRightColumn = false;
            this.cboWaiGouFlag.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboWaiGouFlag.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboWaiGouFlag.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboWaiGouFlag.SelectedStyle = style55;
            this.cboWaiGouFlag.Size = new System.Drawing.Size(224, 22);
            this.cboWaiGouFlag.Style = style56;
            this.cboWaiGouFlag.TabIndex = 24;
            this.cboWaiGouFlag.PropBag = resources.GetString("cboWaiGouFlag.PropBag");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(261, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "单据号";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(27, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "本埠/外埠";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(249, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "外埠类别";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "单据张数";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboHospital
            // 
            this.cboHospital.AddItemSeparator = ';';
            this.cboHospital.Caption = "";
            this.cboHospital.CaptionHeight = 17;
            this.cboHospital.CaptionStyle = style57;
            this.cboHospital.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHospital.ColumnCaptionHeight = 18;
            this.cboHospital.ColumnFooterHeight = 18;
            this.cboHospital.ColumnHeaders = false;
            this.cboHospital.ContentHeight = 16;
            this.cboHospital.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHospital.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHospital.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHospital.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHospital.EditorHeight = 16;
            this.cboHospital.EvenRowStyle = style58;
            this.cboHospital.ExtendRightColumn = true;
            this.cboHospital.FooterStyle = style59;
            this.cboHospital.GapHeight = 2;
            this.cboHospital.HeadingStyle = style60;
            this.cboHospital.HighLightRowStyle = style61;
            this.cboHospital.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHospital.Images"))));
            this.cboHospital.ItemHeight = 15;
            this.cboHospital.Location = new System.Drawing.Point(93, 17);
            this.cboHospital.MatchEntryTimeout = ((long)(2000));
            this.cboHospital.MaxDropDownItems = ((short)(5));
            this.cboHospital.MaxLength = 32767;
            this.cboHospital.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHospital.Name = "cboHospital";
            this.cboHospital.OddRowStyle = style62;
            this.cboHospital.PartialRightColumn = false;
            this.cboHospital.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHospital.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHospital.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHospital.SelectedStyle = style63;
            this.cboHospital.Size = new System.Drawing.Size(260, 22);
            this.cboHospital.Style = style64;
            this.cboHospital.TabIndex = 16;
            this.cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.cboHospital.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHospital_KeyUp);
            this.cboHospital.PropBag = resources.GetString("cboHospital.PropBag");
            // 
            // chkShowAllHosp
            // 
            this.chkShowAllHosp.AutoSize = true;
            this.chkShowAllHosp.Location = new System.Drawing.Point(359, 20);
            this.chkShowAllHosp.Name = "chkShowAllHosp";
            this.chkShowAllHosp.Size = new System.Drawing.Size(120, 16);
            this.chkShowAllHosp.TabIndex = 17;
            this.chkShowAllHosp.Text = "显示全部医疗机构";
            this.chkShowAllHosp.CheckedChanged += new System.EventHandler(this.chkShowAllHosp_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(10, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "定点医疗机构";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // grpExchangeInfo
            // 
            this.grpExchangeInfo.Controls.Add(this.grdExchangeInfo);
            this.grpExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExchangeInfo.Location = new System.Drawing.Point(0, 78);
            this.grpExchangeInfo.Name = "grpExchangeInfo";
            this.grpExchangeInfo.Size = new System.Drawing.Size(354, 529);
            this.grpExchangeInfo.TabIndex = 15;
            this.grpExchangeInfo.TabStop = false;
            this.grpExchangeInfo.Text = "交易信息";
            // 
            // grdExchangeInfo
            // 
            this.grdExchangeInfo.ColumnInfo = resources.GetString("grdExchangeInfo.ColumnInfo");
            this.grdExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExchangeInfo.Location = new System.Drawing.Point(3, 17);
            this.grdExchangeInfo.Name = "grdExchangeInfo";
            this.grdExchangeInfo.Rows.Count = 11;
            this.grdExchangeInfo.Rows.DefaultSize = 18;
            this.grdExchangeInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdExchangeInfo.Size = new System.Drawing.Size(348, 509);
            this.grdExchangeInfo.TabIndex = 0;
            // 
            // InputMZAGDBLExchangeInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(943, 655);
            this.Controls.Add(this.grpExchangeInfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.groupSearch);
            this.Name = "InputMZAGDBLExchangeInfoForm";
            this.Text = "医疗费用录入－－门诊按固定比例支付药品费用录入";
            this.Load += new System.EventHandler(this.InputMZAGDBLExchangeInfoForm_Load);
            this.groupSearch.ResumeLayout(false);
            this.groupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorpName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMEDPSNTYPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpInput.ResumeLayout(false);
            this.tabFeeDetail.ResumeLayout(false);
            this.tabPageBaseDetail.ResumeLayout(false);
            this.tabPageBaseDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).EndInit();
            this.grpBillInfo.ResumeLayout(false);
            this.grpBillInfo.PerformLayout();
            this.plOutHospName.ResumeLayout(false);
            this.plOutHospName.PerformLayout();
            this.plBasic.ResumeLayout(false);
            this.plBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWaiGouFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).EndInit();
            this.grpExchangeInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupSearch;
        private C1.Win.C1List.C1Combo cboCorpName;
        private C1.Win.C1List.C1Combo cboMEDPSNTYPE;
        private C1.Win.C1List.C1Combo cboSex;
        /// <summary>
        /// Public, so code outside this form can read or set the ID text.
        /// </summary>
        public System.Windows.Forms.TextBox txtIDCard;
        internal System.Windows.Forms.Label lbName;
        internal System.Windows.Forms.Label lbSex;
        private System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.Label lbMedPsnType;
        internal System.Windows.Forms.Label lbCorpName;
        internal System.Windows.Forms.Label lbIdCard;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnInput;
        internal System.Windows.Forms.Button cmdNew;
        internal System.Windows.Forms.Button cmdClear;
        internal System.Windows.Forms.Button cmdExit;
        internal System.Windows.Forms.Button cmdQuery;
        internal System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button cmdGenApproveTab;
        internal System.Windows.Forms.Button cmdEdit;
        internal System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Container of the fee edits. Detail fill, item sum, save and the read-only switch all
        /// search it.
        /// </summary>
        private System.Windows.Forms.GroupBox grpInput;
        private System.Windows.Forms.TabControl tabFeeDetail;
        private System.Windows.Forms.TabPage tabPageBaseDetail;
        private C1.Win.C1Input.C1NumericEdit txtItemSum;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label22;
        private C1.Win.C1Input.C1NumericEdit txtItemSum3;
        private System.Windows.Forms.Label label23;
        private C1.Win.C1Input.C1NumericEdit txtItemSum2;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// The total. Save compares it with the sum of the items and with the invoice amount.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtSummary;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox grpBillInfo;
        private System.Windows.Forms.Panel plOutHospName;
        private System.Windows.Forms.TextBox txtOutHospName;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel plBasic;
        private C1.Win.C1Input.C1NumericEdit txtElectronicInvoice_FEE;
        private System.Windows.Forms.Label label31;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_NO;
        private System.Windows.Forms.Label label33;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_CODE;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Bill count box with data type long and format "##0"; the selection handler writes the
        /// grid's count into it.
        /// </summary>
        private C1.Win.C1Input.C1TextBox txtBillCount;
        private C1.Win.C1Input.C1TextBox txtDanJuHao;
        private C1.Win.C1List.C1Combo cboLocalOrOtherCities;
        private System.Windows.Forms.Label label40;
        private C1.Win.C1List.C1Combo cboOtherCitiesType;
        private C1.Win.C1List.C1Combo cboWaiGouFlag;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Its SelectedValue is a hospital MI_CODE from whichever view is bound.
        /// </summary>
        private C1.Win.C1List.C1Combo cboHospital;
        private System.Windows.Forms.CheckBox chkShowAllHosp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpExchangeInfo;
        /// <summary>
        /// Bills of the current person, one row per bill after the fixed header rows.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;
        private System.Windows.Forms.Label lblMedicalType;
        private C1.Win.C1List.C1Combo cboMedicalType;
        private C1.Win.C1Input.C1TextBox txtElectronicInfo_Check;
        private System.Windows.Forms.Label label43;
        private C1.Win.C1Input.C1DateEdit txtOccurDate;
        private C1.Win.C1Input.C1DateEdit txtElectronicInfo_Date;
        private System.Windows.Forms.Label label37;
        #endregion
    }
}
