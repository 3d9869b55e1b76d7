/*
 * Records out-of-area outpatient treatment-fee transactions for one insured person and turns them
 * into approval tables. A query by ID card fills the read-only person panel, sets sCorpSN and
 * sPsnSN, checks the person's insurance state, then loads that person's records into the grid;
 * records are always filtered by the fixed medicalType and the Treat data source. Picking a grid
 * row copies it into the bill panel and sets sExchangeSN, sApproveTableNo and sExpBatchNo. New and
 * Edit each toggle between a normal mode and an input mode through their Tag values, and Save
 * validates the panel, writes one record and re-queries. Delete and approval generation act on the
 * current person and also end with a re-query, so the query must run before any of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;


using C1.Win.C1List;

using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 外埠门诊诊疗费交易信息录入程序
    /// </summary>
    public partial class DiagnosisAndTreatExchangeInfoInputForm : Form
    {
        #region " 构造函数 "

        public DiagnosisAndTreatExchangeInfoInputForm()
        {
            // Only builds the controls and wires their event handlers; the combos get no data
            // until the Load handler binds the dictionary and hospital tables.
            InitializeComponent();
        }

        #endregion

        #region " 内部定义 "

        /// <summary>
        /// Mode flipped by New and Edit: each click moves from opNone to that button's mode or back
        /// to opNone, and Save resets it to opNone. Which branch a click takes is decided by the
        /// button's Tag, not by this field.
        /// </summary>
        private enum enumOpStatus
        {
            opNone = 0,//初始化状态

            opAddNew,//增加

            opEdit, //编辑

            opDelete, //删除
        }

        //当前运行状态
        private enumOpStatus opStatus;

        //单位号
        private string sCorpSN = "";

        //个人编码
        private string sPsnSN = "";

        //交易编码
        private string sExchangeSN = "";

        //审批表号
        private string sApproveTableNo = "";

        //报销批次号
        private string sExpBatchNo = "";

        //以下是编辑时使用的变量
        private string sOldOccurDate = "";

        /// <summary>
        /// Snapshots taken when Edit begins and written back when the edit is cancelled; they hold
        /// combo values as text, with an empty string when nothing was selected.
        /// </summary>
        private string sOldOtherCityType = "";

        /// <summary>
        /// Charge category code of the record being edited, restored on cancel.
        /// </summary>
        private string sOldZhenLiaoFeiYong = "";
        #endregion

        #region " 公用接口 "

        /// <summary>
        /// Write-only entry point for other forms: assigning a card number fills the box and, if
        /// anything remains after trimming, runs the same query as the Query button.
        /// </summary>
        public string PersonCardId
        {
            set
            {
                this.txtIDCard.Text = value;
                // A blank or whitespace-only value only sets the text, so the person panel and
                // grid keep their previous contents.
                if (!string.IsNullOrEmpty(this.txtIDCard.Text.Trim()))
                {
                    // Null sender and args are enough because the handler reads neither.
                    this.btnQuery_Click(null, null);
                }
            }
        }

        #endregion

        #region " 初始化 "
        /// <summary>
        /// Electronic invoice snapshots for Edit, paired with the other sOld fields above: filled
        /// from the panel text when editing starts and pushed back into the controls on cancel.
        /// </summary>
        private string sOldELECTRONICINVOICE_CODE = "";
        private string sOldELECTRONICINVOICE_NO = "";
        private string sOldELECTRONICINVOICE_CHECK = "";
        private string sOldELECTRONICINVOICE_FEE = "";
        private string sOldElectronicDate = "";


        //交易信息 ExchangeFacade
        private ExchangeFacade exchangeFacade = new ExchangeFacade();

        /// <summary>
        /// One busy window shared by query, save and print; each of those paths hides it again in a
        /// finally block, so an exception does not leave it on screen.
        /// </summary>
        private Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.WaitWindowClass waitWindow = new Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.WaitWindowClass();

        /// <summary>
        /// Integer value of the Normal type as a string. It filters the medical-type combo and is
        /// passed to every query, save and approval call, so the form only sees records of this one
        /// type.
        /// </summary>
        private readonly string medicalType = Convert.ToInt32(HandCraftTypeEnum.Normal).ToString();
        /// <summary>
        /// Passed to the confirmation form. Queries, saves and approval generation use the same
        /// Treat value.
        /// </summary>
        private readonly string dataSource = Convert.ToInt32(HandCraftDataSource.Treat).ToString();

        //上一次选择的定点医疗机构
        private string sPrevHospital = "";


        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagnosisAndTreatExchangeInfoInputForm_Load(object sender, EventArgs e)
        {
            string sErrMsg = "";
            DataSet dsDic = null;

            //将原始费用日期的控制日期设置为当前日期，限制费用日期不能大于当前日期
            txtOccurDate.Calendar.MaxDate = txtOccurDate.Calendar.TodayDate;

            //初始化
            opStatus = enumOpStatus.opNone;

            // Empties the grid before the first query, and AutoSizeCols then fits the columns to
            // their headers alone.
            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
            grdExchangeInfo.AutoSizeCols();


            //获取医疗类别，外埠类别，外埠诊疗项目费用类别的数据
            string sTypes = "D_Medical_Type,D_Other_Cities_Type,D_OUT_ZHENLIAOFEIYONG";
            // One call returns a DataSet with one table per name in sTypes; the code below looks
            // the tables up by those same names, so the string and the lookups must change
            // together.
            dsDic = exchangeFacade.GetDictionaryExtension(sTypes);

            //获取外埠定点医疗机构
            DataSet dsHospital = exchangeFacade.GetWaiBuHospitals(ItemStatus.AvailableItems.ToString());

            // If the hospital list did not come back, the handler stops here, before any combo is
            // bound, and the bill panel keeps its designer state.
            if (!string.IsNullOrEmpty(sErrMsg) || dsHospital == null || dsHospital.Tables.Count == 0)
            {
                MessageBox.Show(this, sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //填充医疗类别
            DataView dvMedicalType = new DataView();

            // Bound through a DataView so the RowFilter below can narrow the list to the single
            // row for medicalType; the combo is disabled in the designer, so it only shows that
            // one type.
            dvMedicalType.Table = dsDic.Tables["D_Medical_Type"];
            this.cboMedicalType.DataSource = dvMedicalType;
            this.cboMedicalType.ValueMember = "Code";
            this.cboMedicalType.DisplayMember = "Name";

            // Builds a filter of the form code='value', using the value held in medicalType.
            dvMedicalType.RowFilter = "code='" + this.medicalType + "'";

            this.cboMedicalType.SelectedValue = this.medicalType;
            // Hides the first display column of the bound table so the drop-down does not show it;
            // the same is done for the other three combos below.
            cboMedicalType.Splits[0].DisplayColumns[0].Visible = false;

            //外埠类别
            cboOtherCitiesType.DataSource = dsDic.Tables["D_Other_Cities_Type"];
            cboOtherCitiesType.ValueMember = "Code";
            cboOtherCitiesType.DisplayMember = "Name";
            cboOtherCitiesType.Splits[0].DisplayColumns[0].Visible = false;

            //外埠诊疗项目费用类别
            cboZhenLiaoItem.DataSource = dsDic.Tables["D_OUT_ZHENLIAOFEIYONG"];
            cboZhenLiaoItem.ValueMember = "Code";
            cboZhenLiaoItem.DisplayMember = "Name";
            cboZhenLiaoItem.Splits[0].DisplayColumns[0].Visible = false;

            //外埠定点医疗机构
            cboHospital.DataSource = dsHospital.Tables[0];
            // MI_CODE is the value compared with each grid row's Medi_Org when a row is selected
            // and saved as MediOrg, so these codes must match those stored on the records.
            cboHospital.ValueMember = "MI_CODE";
            cboHospital.DisplayMember = "Name";
            cboHospital.Splits[0].DisplayColumns[0].Visible = false;

            // Locks the bill panel until a record is shown or New or Edit is clicked;
            // SetEnableDanJu also covers the three combos that ChangeInputStatus leaves alone.
            SetEnableDanJu(false);
            ChangeInputStatus(false);

            // Sets both counters to 0 for the empty grid.
            SetGrdRecordNumText();

            ControlCommon.SelectAllText(txtIDCard);
        }
        #endregion

        #region " 查询基本信息、交易信息 "
        /// <summary>
        /// Validates the card number, loads the person, rejects people the state checks flag, then
        /// loads their records. Action buttons are enabled only on the full success path, and the
        /// finally block always hides the wait window.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            string errorMsg = string.Empty;
            string idCard = string.Empty;

            // Trimmed text is checked, so a card number of spaces is treated as empty.
            if (string.IsNullOrEmpty(this.txtIDCard.Text.Trim()))
            {
                MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            // The designer's MaxLength of 18 only limits typing, and text assigned through
            // PersonCardId can be longer, so the length is checked again here.
            if (this.txtIDCard.Text.Trim().Length > 18)
            {
                MessageBox.Show(this, "系统目前只接受小于等于18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }

            // Numbers that IsForeignIdCard accepts skip the domestic check; for the rest,
            // verification must pass. The normalized number returned in idCard is not used here,
            // and the query below uses the trimmed box text.
            if (!DataVerify.IsForeignIdCard(this.txtIDCard.Text.Trim()) && !DataVerify.VerifyIdCardNo(this.txtIDCard.Text.Trim(), out idCard, out errorMsg))
            {
                MessageBox.Show(this, errorMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }

            try
            {
                //系统忙状态
                Cursor.Current = Cursors.WaitCursor;
                this.waitWindow.Show("正在查询数据......");

                //根据证件号码得到一个人所在的所有单位的门诊发生费用
                DataSet dsInfo = exchangeFacade.GetPersonByIdCard(this.txtIDCard.Text.Trim(), OperatorInfo.CorpSn, AppVersionInfo.App_info);

                if (!string.IsNullOrEmpty(errorMsg))
                {
                    this.waitWindow.Hide();
                    MessageBox.Show(this, errorMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (dsInfo != null
                    && dsInfo.Tables.Count > 0
                    && dsInfo.Tables[0].Rows.Count > 0
                    )
                {
                    // Only row 0 is used. If the person has more than one row, the CorpSN and
                    // PsnSN of that first row become the corp and person for every later query,
                    // save and approval.
                    string sIdCard = Convert.ToString(dsInfo.Tables[0].Rows[0]["IDCARD"]);
                    string sPsnName = Convert.ToString(dsInfo.Tables[0].Rows[0]["PSN_NAME"]);
                    string sFeePsnType = Convert.ToString(dsInfo.Tables[0].Rows[0]["FEEPSNTYPE"]);
                    // Set before the insurance checks, so after a rejection these fields already
                    // point at the new person even though the grid stays empty.
                    sCorpSN = Convert.ToString(dsInfo.Tables[0].Rows[0]["CorpSN"]);
                    sPsnSN = Convert.ToString(dsInfo.Tables[0].Rows[0]["PsnSN"]);
                    this.txtName.Text = Convert.ToString(dsInfo.Tables[0].Rows[0]["Psn_Name"]);
                    this.txtSex.Text = Convert.ToString(dsInfo.Tables[0].Rows[0]["Sex"]);
                    this.txtMedPsnType.Text = Convert.ToString(dsInfo.Tables[0].Rows[0]["MEDPSNTYPE_NAME"]);
                    this.txtSSN.Text = Convert.ToString(dsInfo.Tables[0].Rows[0]["SSN"]);
                    this.txtCorpName.Text = Convert.ToString(dsInfo.Tables[0].Rows[0]["Corp_Name"]);

                    // Drop the previous person's records and actions until this person is loaded.
                    this.btnNew.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.btnEdit.Enabled = false;
                    this.btnGenApproveTab.Enabled = false;
                    // Setting Count to the fixed-row count drops all data rows and keeps the
                    // header.
                    grdExchangeInfo.Rows.Count = grdExchangeInfo.Rows.Fixed;
                    sExchangeSN = "";
                    sApproveTableNo = "";
                    sExpBatchNo = "";
                    ClearExchangeInfoData();
                    SetBillCountAndFeeAmntSumValues();
                    SetGrdRecordNumText();

                    // The two checks below run only when this state table has at least one row; an
                    // empty table goes straight to loading records.
                    DataSet state = exchangeFacade.GetPsnSSState(sPsnSN);
                    if (state.Tables[0].Rows.Count > 0)
                    {
                        // Any row with SSTYPE '21' and PSNSSSTATE '0' stops the query with the
                        // "not in medical insurance" message. Because the buttons were disabled
                        // above, they stay disabled.
                        if (state.Tables[0].Select("SSTYPE = '21' AND PSNSSSTATE = '0'").Length > 0)
                        {
                            this.waitWindow.Hide();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(this, string.Format("公民身份号码为{0}的人员{1}当前没有参加医疗保险,不能进行手工报销！", sIdCard, sPsnName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ControlCommon.SelectAllText(this.txtIDCard);
                            return;
                        }

                        // A second state lookup; a result of 0 also stops here. The wait window is
                        // hidden by the finally block.
                        if (exchangeFacade.GetPersonSSState(sPsnSN) == 0)
                        {
                            MessageBox.Show(this, string.Format("公民身份号码为{0}的人员{1}当前处于未参保状态，不能进行手工报销！", sIdCard, sPsnName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ControlCommon.SelectAllText(this.txtIDCard);
                            return;
                        }
                    }

                    // Loads the grid before the buttons are enabled, so a load error still leaves
                    // Query and Clear as the only usable actions.
                    this.QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, this.medicalType);

                    this.btnNew.Enabled = true;
                    this.btnDelete.Enabled = true;
                    this.btnEdit.Enabled = true;
                    this.btnGenApproveTab.Enabled = true;
                    this.btnNew.Focus();
                }
                else
                {
                    this.waitWindow.Hide();
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "没有数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;

                }
            }
            finally
            {
                // Runs on every exit path, including the early returns above.
                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 根据身份标识以及单位ID,医疗类型类别,显示交易信息
        /// </summary>
        /// <param name="sCorpSN"></param>
        /// <param name="sPsnSN"></param>
        /// <param name="medicalType"></param>
        private void QueryAndDisplayExchangeInfo(string sCorpSN, string sPsnSN, string medicalType)
        {
            // Remembers the header-row count so the grid can be emptied and the first data row
            // found after the refill.
            int iPrevGrdRowsFixed = grdExchangeInfo.Rows.Fixed;
            grdExchangeInfo.Rows.Count = iPrevGrdRowsFixed;

            // Cleared before the fetch, so a failed load leaves no stale record key for Edit to
            // act on.
            sExchangeSN = "";
            sApproveTableNo = "";
            sExpBatchNo = "";

            string sErrMsg = "";

            try
            {
                // Existing records are read with the Treat source value, the same value used when
                // saving.
                DataSet dsExch = exchangeFacade.GetExchangeInfo(sPsnSN, sCorpSN, medicalType, Convert.ToInt32(HandCraftDataSource.Treat).ToString());

                if (!string.IsNullOrEmpty(sErrMsg))
                {
                    //查询错误信息
                    MessageBox.Show(this, sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (
                    dsExch != null
                    && dsExch.Tables.Count > 0
                    && dsExch.Tables[0].Rows.Count > 0
                    )
                {
                    DataTable dt = dsExch.Tables[0];


                    //防止GRID赋值过程中触发事件,造成对按钮的错误设置
                    grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);

                    // FillGrid copies the table into the grid while SelChange is detached, so the
                    // handler does not run once per inserted row with half-filled data.
                    ControlCommon.FillGrid(grdExchangeInfo, dt);
                    for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
                    {
                        //因为发生日期长度相同，对更新数据没有影响，故在此格式化顯示
                        grdExchangeInfo[i, "Start_Date"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "Start_Date"]);
                    }

                    grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);

                    //判断完之后由直接调用
                    grdExchangeInfo_SelChange(null, null);

                    grdExchangeInfo.AutoSizeCols();
                }

                // With at least one record, the first data row is selected, which raises SelChange
                // (now attached again) and copies that row into the bill panel.
                if (grdExchangeInfo.Rows.Count > iPrevGrdRowsFixed)
                {
                    //选择新增加记录的第一行数据
                    grdExchangeInfo.Select(iPrevGrdRowsFixed, grdExchangeInfo.Cols.Fixed);
                }
                else
                {
                    //如果当前人没有交易信息的话，将窗体的单据信息打开，供录入工作人员录入
                    SetEnableDanJu(true);
                    // With no records the panel is enabled, cleared and locked again, in that
                    // order.
                    ChangeInputStatus(true);

                    //清除详细单据信息
                    ClearExchangeInfoData();

                    //将单据信息设置为不可编辑
                    SetEnableDanJu(false);
                    ChangeInputStatus(false);
                }

                // Totals are recomputed from the grid just filled.
                SetBillCountAndFeeAmntSumValues();
            }
            catch (Exception ex)
            {
                // A load error is only reported; the finally block still refreshes the counters,
                // so they match whatever rows the grid ended up with.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                SetGrdRecordNumText();
            }
        }
        /// <summary>
        /// 计算单据张数，费用合计的总和
        /// </summary>
        private void SetBillCountAndFeeAmntSumValues()
        {
            // Adds up Bill_Count and Fee_Amnt over the data rows. Rows with 2 and 3 bills and fees
            // 10.50 and 4.00 give 5 and 14.50; an empty grid gives 0 and 0.
            int billCount = 0;

            decimal feeAmnt = decimal.Zero;

            //取单据张数、费用金额的合计
            for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
            {
                billCount += Convert.ToInt32(grdExchangeInfo[i, "Bill_Count"]);
                feeAmnt += Convert.ToDecimal(grdExchangeInfo[i, "Fee_Amnt"]);

            }

            this.txtBillCountSum.Value = billCount;
            this.txtFeeSum.Value = feeAmnt;

        }

        /// <summary>
        /// 清除详细单据信息
        /// </summary>
        private void ClearExchangeInfoData()
        {
            // Resets the bill fields to null or zero. txtSummary and cboZhenLiaoItem are not
            // touched here; callers reset them separately where needed.
            this.txtOccurDate.Value = null;

            this.txtElectronicInvoice_NO.Value = null;
            this.txtElectronicInvoice_FEE.Value = null;
            this.txtElectronicInvoice_CODE.Value = null;
            this.txtElectronicInfo_Check.Value = null;
            this.txtElectronicInfo_Date.Value = null;
            this.txtBillCount.Value = 0;
            this.cboOtherCitiesType.Text = "";
            cboHospital.SelectedValue = -1;
        }

        #endregion

        #region " 控制文本框单据信息 "

        /// <summary>
        /// Enables or disables all eleven bill inputs, combos included. ChangeInputStatus covers
        /// eight of them, all also in this list, so calling both with the same flag leaves every
        /// bill input in that state.
        /// </summary>
        private void SetEnableDanJu(bool flag)
        {
            this.txtOccurDate.Enabled = flag;
            this.txtElectronicInvoice_NO.Enabled = flag;
            this.txtElectronicInvoice_CODE.Enabled = flag;
            this.txtElectronicInvoice_FEE.Enabled = flag;
            this.txtElectronicInfo_Check.Enabled = flag;
            this.txtElectronicInfo_Date.Enabled = flag;
            this.txtBillCount.Enabled = flag;
            this.cboOtherCitiesType.Enabled = flag;
            this.txtSummary.Enabled = flag;
            this.cboZhenLiaoItem.Enabled = flag;
            cboHospital.Enabled = flag;
        }

        /// <summary>
        /// Toggles only the eight text, date and numeric inputs, leaving the three combos as they
        /// are.
        /// </summary>
        private void ChangeInputStatus(bool flag)
        {
            this.txtOccurDate.Enabled = flag;
            this.txtElectronicInvoice_NO.Enabled = flag;
            this.txtElectronicInvoice_CODE.Enabled = flag;
            this.txtElectronicInvoice_FEE.Enabled = flag;
            this.txtElectronicInfo_Date.Enabled = flag;
            this.txtElectronicInfo_Check.Enabled = flag;
            this.txtBillCount.Enabled = flag;
            this.txtSummary.Enabled = flag;
        }
        #endregion

        #region " 证件号码数据验证 "
        /// <summary>
        /// For a domestic number that verifies, a shorter form is replaced by the 18-digit number
        /// the verifier returns and focus moves to Query. A number the verifier rejects shows its
        /// message. A number judged foreign must be exactly 18 characters.
        /// </summary>
        private void txtIDCard_Validated(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtIDCard.Text.Trim()))
            {
                return;
            }
            string idCard = string.Empty;
            string errorMsg = string.Empty;

            if (!DataVerify.IsForeignIdCard(this.txtIDCard.Text.Trim()))
            {
                if (DataVerify.VerifyIdCardNo(this.txtIDCard.Text.Trim(), out idCard, out errorMsg))
                {
                    // Compares the untrimmed text, so surrounding spaces also trigger the
                    // replacement.
                    if (this.txtIDCard.Text.Length != 18)
                    {
                        this.txtIDCard.Text = idCard;//填充为18位身份证号码
                    }
                    this.btnQuery.Focus();

                }
                else
                {
                    MessageBox.Show(errorMsg);
                    ControlCommon.SelectAllText(this.txtIDCard);
                }
            }
            else//外籍人士
            {
                if (this.txtIDCard.Text.Trim().Length != 18)
                {
                    MessageBox.Show("字母开头的证件号码必须为18位！");

                    ControlCommon.SelectAllText(this.txtIDCard);
                }
            }
        }
        #endregion

        #region " 设置记录数显示 "
        /// <summary>
        /// The first counter is the number of data rows. The second is the size of the SN list
        /// taken from rows ticked in SelectedColumn, the same list Delete sends, so it shows how
        /// many records a delete would remove.
        /// </summary>
        private void SetGrdRecordNumText()
        {
            this.txtCountDetail.Value = grdExchangeInfo.Rows.Count - grdExchangeInfo.Rows.Fixed;
            this.txtSelectedCount.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo).Count;
        }
        #endregion

        #region " 交易信息表格控制 "

        #region " 交易信息表格 "
        /// <summary>
        /// Any cell edit recounts, so ticking or clearing a row's check box updates the selected
        /// count at once.
        /// </summary>
        private void grdExchangeInfo_CellChanged(object sender, RowColEventArgs e)
        {
            SetGrdRecordNumText();
        }

        //全选与全不选选项
        private void chkSelectedAll_CheckedChanged(object sender, EventArgs e)
        {
            // SelChange is detached while every row's check box is written so that no row is
            // loaded into the bill panel; the writes still raise CellChanged, and the last recount
            // below settles the totals.
            grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);
            for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
            {
                grdExchangeInfo[i, "SelectedColumn"] = this.chkSelectedAll.Checked;
            }

            grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);
            SetGrdRecordNumText();
        }
        #endregion

        #endregion

        #region " 按钮退出 "
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        #endregion

        #region " 表格选择变化事件 "
        /// <summary>
        /// Copies the selected row into the bill panel and stores its SN, approval table number and
        /// batch number as the current record for Edit and Save. The panel is enabled only while
        /// the values are written and is locked again at the end.
        /// </summary>
        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            //判断GRID中是否有数据如果没有数据则直接退出
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
            {
                //在记录数为０的情况下直接退出
                return;
            }

            // RowSel is the last selected row; 0 is the header row and is ignored.
            int iRow = grdExchangeInfo.RowSel;

            if (iRow == 0)
            {
                return;
            }

            SetEnableDanJu(true);
            ChangeInputStatus(true);

            cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Medi_Org"]);
            sExchangeSN = Convert.ToString(grdExchangeInfo[iRow, "SN"]);
            sApproveTableNo = Convert.ToString(grdExchangeInfo[iRow, "Approve_Tab_No"]);
            sExpBatchNo = Convert.ToString(grdExchangeInfo[iRow, "Exp_Batch_No"]);

            // Start_Date was reformatted for display when the grid was filled, so this text is
            // already in the display form the date control receives.
            txtOccurDate.Text = Convert.ToString(grdExchangeInfo[iRow, "Start_Date"]);

            this.txtElectronicInvoice_CODE.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_CODE"]);

            this.txtElectronicInfo_Check.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_CHECK"]);

            this.txtElectronicInvoice_NO.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_NO"]);

            this.txtElectronicInvoice_FEE.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_FEE"]);

            this.txtElectronicInfo_Date.Value = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[iRow, "ELECTRONICINVOICE_DATE"]);


            this.cboOtherCitiesType.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Other_City_Type_Code"]);

            // The bill count is read as a 16-bit integer.
            this.txtBillCount.Value = Convert.ToInt16(grdExchangeInfo[iRow, "Bill_Count"]);

            this.cboZhenLiaoItem.SelectedValue = grdExchangeInfo[iRow, "Charge_No"];

            this.txtSummary.Value = grdExchangeInfo[iRow, "Fee_Amnt"];


            DataSet ds = exchangeFacade.GetExchangeDetailInfo(sExchangeSN);

            // Leaves the panel read-only; changing the shown record requires Edit.
            SetEnableDanJu(false);
            ChangeInputStatus(false);
        }

        #endregion

        #region " 按钮清屏 "
        private void btnClear_Click(object sender, EventArgs e)
        {

            // Forgets the person and the selected record, so Save refuses to run and Query must
            // come first.
            sCorpSN = "";
            sPsnSN = "";
            sExchangeSN = "";
            sApproveTableNo = "";
            sExpBatchNo = "";

            this.txtIDCard.Text = "";
            this.txtName.Text = "";
            this.txtSex.Text = "";
            this.txtSSN.Text = "";
            this.txtCorpName.Text = "";
            this.txtMedPsnType.Text = "";

            // Reset as strings, which the input controls convert to their numeric types.
            this.txtBillCount.Value = "0";
            this.txtSummary.Value = "0";

            // Cleared here because ClearExchangeInfoData leaves the charge category combo alone.
            ControlCommon.ClearCombo(cboZhenLiaoItem);

            // New and Edit Tags are not reset here; Clear is disabled while either is in input
            // mode, so both Tags are already "1" whenever this runs.
            this.btnNew.Enabled = false;
            this.btnDelete.Enabled = false;
            this.btnEdit.Enabled = false;
            this.btnSave.Enabled = false;
            this.btnGenApproveTab.Enabled = false;

            ControlCommon.ClearC1FlexGrid(this.grdExchangeInfo);

            ClearExchangeInfoData();
            ChangeInputStatus(false);
            SetEnableDanJu(false);

            SetGrdRecordNumText();

            ControlCommon.SelectAllText(txtIDCard);
        }
        #endregion

        #region " 按钮新增 "
        /// <summary>
        /// Toggles add mode using the Tag, which starts at "1". Any Tag other than "0" enters add
        /// mode and sets it to "0"; a "0" Tag cancels, sets it back to "1" and restores normal
        /// mode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (opStatus == enumOpStatus.opNone)
            {
                opStatus = enumOpStatus.opAddNew;
            }
            else
            {
                opStatus = enumOpStatus.opNone;
            }

            string sFlag = Convert.ToString(btnNew.Tag);

            if (!sFlag.Equals("0"))
            {
                //增加
                btnNew.Tag = "0";
                btnNew.Text = "取消[&C]";
                // The grid is disabled during input so a row click cannot overwrite the bill panel
                // through SelChange.
                this.grdExchangeInfo.Enabled = false;
                // The hospital is remembered only when nothing is stored yet, so the first
                // hospital seen stays the default for later new entries until Edit replaces it.
                if (sPrevHospital == "" && cboHospital.SelectedValue != null)
                {
                    sPrevHospital = cboHospital.SelectedValue.ToString();
                }
                SetEnableDanJu(true);
                ClearExchangeInfoData();

                ChangeInputStatus(true);

                // Reapplied after ClearExchangeInfoData has reset the hospital combo.
                cboHospital.SelectedValue = sPrevHospital;

                this.btnClear.Enabled = false;
                this.btnQuery.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnEdit.Enabled = false;
                this.btnSave.Enabled = true;
                this.btnGenApproveTab.Enabled = false;

                // Empty keys mean Save sends an empty SN, unlike an edit, which sends the selected
                // record's SN.
                sExchangeSN = "";
                sApproveTableNo = "";
                sExpBatchNo = "";

                // New entries default to one bill and a zero amount.
                this.txtBillCount.Text = "1";
                this.txtSummary.Value = 0;

                cboHospital.Focus();
            }
            else
            {
                //取消增加
                btnNew.Tag = "1";
                btnNew.Text = "新增[&N]";
                this.grdExchangeInfo.Enabled = true;

                // Enables, clears and then locks the panel, the same order
                // QueryAndDisplayExchangeInfo uses for an empty grid.
                SetEnableDanJu(true);
                ClearExchangeInfoData();

                ChangeInputStatus(false);
                SetEnableDanJu(false);

                this.btnClear.Enabled = true;
                this.btnQuery.Enabled = true;
                this.btnDelete.Enabled = true;
                this.btnEdit.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnGenApproveTab.Enabled = true;
                this.txtSummary.Value = 0;

                // Re-selecting the first data row fires SelChange, which loads that row back into
                // the cleared panel.
                if (this.grdExchangeInfo.Rows.Count > this.grdExchangeInfo.Rows.Fixed)
                {
                    this.grdExchangeInfo.Select(
                        this.grdExchangeInfo.Rows.Fixed, this.grdExchangeInfo.Cols.Fixed);
                }
            }
        }
        #endregion

        #region " 按钮编辑 "
        /// <summary>
        /// 按钮编辑
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Toggles edit mode with the Tag in the same way as New. Entering edit mode needs a
            // selected record and saves the shown values so a cancel can put them back.
            if (opStatus == enumOpStatus.opNone)
            {
                opStatus = enumOpStatus.opEdit;
            }
            else
            {
                opStatus = enumOpStatus.opNone;
            }

            string sFlag = Convert.ToString(btnEdit.Tag);

            if (!sFlag.Equals("0"))
            {
                //编辑

                if (sExchangeSN.Length == 0)
                {
                    MessageBox.Show(this, "请选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.grdExchangeInfo.Focus();
                    // Undoes the mode change made above, because the click is refused.
                    opStatus = enumOpStatus.opNone;
                    return;
                }
                btnEdit.Tag = "0";
                btnEdit.Text = "取消[&C]";

                //将交易信息GRID设置为不可用
                this.grdExchangeInfo.Enabled = false;

                SetEnableDanJu(true);

                //保存旧数据
                this.sOldOccurDate = this.txtOccurDate.Text.Trim();

                this.sOldELECTRONICINVOICE_CODE = this.txtElectronicInvoice_CODE.Text.Trim();
                this.sOldELECTRONICINVOICE_FEE = this.txtElectronicInvoice_FEE.Text.Trim();
                this.sOldELECTRONICINVOICE_NO = this.txtElectronicInvoice_NO.Text.Trim();
                this.sOldELECTRONICINVOICE_CHECK = this.txtElectronicInfo_Check.Text.Trim();
                this.sOldElectronicDate = this.txtElectronicInfo_Date.Text.Trim();

                if (cboOtherCitiesType.SelectedIndex > -1)
                {
                    this.sOldOtherCityType = cboOtherCitiesType.SelectedValue.ToString();
                }
                else
                {
                    this.sOldOtherCityType = "";
                }
                if (cboZhenLiaoItem.SelectedIndex > -1)
                {
                    sOldZhenLiaoFeiYong = cboZhenLiaoItem.SelectedValue.ToString();
                }
                else
                {
                    sOldZhenLiaoFeiYong = string.Empty;
                }
                if (cboHospital.SelectedIndex > -1)
                {
                    // The edited record's hospital also replaces the stored default that New
                    // reapplies to later entries.
                    sPrevHospital = cboHospital.SelectedValue.ToString();
                }
                else
                {
                    sPrevHospital = string.Empty;
                }
                //设置门诊单据可修改
                ChangeInputStatus(true);

                this.btnClear.Enabled = false;
                this.btnQuery.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnNew.Enabled = false;
                this.btnSave.Enabled = true;
                this.btnGenApproveTab.Enabled = false;

                this.cboHospital.Focus();
            }
            else
            {
                //取消编辑
                btnEdit.Tag = "1";
                btnEdit.Text = "编辑[&E]";

                //将交易信息GRID设置为可用
                this.grdExchangeInfo.Enabled = true;
                // An empty stored hospital leaves the combo as it is.
                if (!string.IsNullOrEmpty(sPrevHospital))
                {
                    cboHospital.SelectedValue = sPrevHospital;
                }
                this.txtOccurDate.Text = this.sOldOccurDate;

                this.txtElectronicInvoice_NO.Value = this.sOldELECTRONICINVOICE_NO;
                this.txtElectronicInvoice_FEE.Value = this.sOldELECTRONICINVOICE_FEE;
                this.txtElectronicInvoice_CODE.Value = this.sOldELECTRONICINVOICE_CODE;
                this.txtElectronicInfo_Check.Value = this.sOldELECTRONICINVOICE_CHECK;
                this.txtElectronicInfo_Date.Value = this.sOldElectronicDate;

                this.cboOtherCitiesType.SelectedValue = this.sOldOtherCityType;

                this.cboZhenLiaoItem.SelectedValue = this.sOldZhenLiaoFeiYong;


                // Amount and bill count have no snapshot; a cancel resets them to 0 and 1 instead
                // of the record's values.
                this.txtSummary.Value = 0;

                this.txtBillCount.Value = "1";


                // Runs after the charge category was restored, so the combo ends up cleared.
                ControlCommon.ClearCombo(cboZhenLiaoItem);

                SetEnableDanJu(false);

                //设置门诊单据不可修改
                ChangeInputStatus(false);

                this.btnClear.Enabled = true;
                this.btnQuery.Enabled = true;
                this.btnDelete.Enabled = true;
                this.btnNew.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnGenApproveTab.Enabled = true;
            }
        }
        #endregion
        #region " 按钮保存 "
        /// <summary>
        /// Checks, in this order: person loaded, hospital chosen, occurrence date present and not
        /// in the future, invoice field lengths, invoice date, the all-or-none rule, invoice
        /// amount, duplicate invoice, city type, charge category, bill count, total amount, and the
        /// per-bill average. The first failure shows a message and returns without saving.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.sPsnSN.Length == 0)
            {
                MessageBox.Show(this, "请选择人员", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }

            //如果医疗机构没有填写则不允许
            if (cboHospital.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择定点医疗机构！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(cboHospital);
                return;
            }

            if (this.txtOccurDate.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入费用发生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtOccurDate);
                return;
            }

            //费用发生日期不允许大于当前日期
            string sCurDay;
            // Both strings are zero-padded, fixed-width year-month-day text, so they sort in the
            // same order as the dates; a string comparison is enough to catch a future date.
            sCurDay = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (string.Compare(this.txtOccurDate.Text.Trim(), sCurDay) > 0)
            {
                MessageBox.Show(this, "费用发生日期不能大于当前日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtOccurDate);
                return;
            }

            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()))
            {
                // When filled, the code must be exactly 8 long, the number 10 and the check code
                // 6, matching the MaxLength of each box; a shorter entry is rejected.
                if (DataVerify.GetStringLength(this.txtElectronicInvoice_CODE.Text.Trim()) != 8)
                {
                    MessageBox.Show(this, "电子发票代码必须是8位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtElectronicInvoice_CODE.Focus();
                    return;
                }
            }

            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()))
            {
                if (DataVerify.GetStringLength(this.txtElectronicInvoice_NO.Text.Trim()) != 10)
                {
                    MessageBox.Show(this, "电子发票号码必须是10位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtElectronicInvoice_NO.Focus();
                    return;
                }
            }


            if (!string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()))
            {
                if (DataVerify.GetStringLength(this.txtElectronicInfo_Check.Text.Trim()) != 6)
                {
                    MessageBox.Show(this, "电子发票校验码必须是6位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtElectronicInfo_Check.Focus();
                    return;
                }
            }
            // Compared with today's date at midnight, so an invoice dated today passes.
            if (!this.txtElectronicInfo_Date.ValueIsDbNull)
            {
                if (Convert.ToDateTime(this.txtElectronicInfo_Date.Text) > DateTime.Now.Date)
                {
                    MessageBox.Show(this, "开票日期不能大于当前日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtElectronicInfo_Date);
                    return;
                }
            }

            // The five invoice fields must all be filled or all be empty. The outer test is true
            // when any field is empty and the inner one when any is filled. With code and number
            // entered but the amount empty, both are true and the save stops; with all five empty,
            // the inner test is false.
            if (string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim())
                || string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim())
                || string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim())
                || string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim())
                || string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim())
               )
            {
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim())
                    || !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim())
                    || !string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim())
                    || !string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim())
                    || !string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                {
                    MessageBox.Show(this, "电子发票代码，电子发票号码,电子发票校验码、开票日期和电子发票金额五项同时为空或者同时不为空。",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtElectronicInvoice_CODE);
                    return;
                }
            }


            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()))
            {
                if (Convert.ToDecimal(this.txtElectronicInvoice_FEE.Value) <= 0)
                {
                    MessageBox.Show(this, "电子发票金额必须大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtElectronicInvoice_FEE.Focus();
                    return;
                }
            }

            // The invoice amount may not exceed the total amount; an empty field (null, so
            // ToString gives an empty string) skips this check.
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Value.ToString()))
            {
                if (Convert.ToDecimal(this.txtElectronicInvoice_FEE.Value) > Convert.ToDecimal(this.txtSummary.Value))
                {
                    MessageBox.Show(this, "电子发票金额应该小于等于费用合计金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtElectronicInvoice_FEE);
                    return;
                }
            }


            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim())
                && !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()))
            {
                string type = string.Empty;
                // Runs only when both code and number are present. The current SN goes along,
                // empty for a new record, and the out value names the type shown in the message
                // when the check returns true.
                if (exchangeFacade.IsELECTRONICINVOICE(
                    this.txtElectronicInvoice_CODE.Text.Trim(),
                    this.txtElectronicInvoice_NO.Text.Trim(),
                    this.sExchangeSN,
                    out type))
                {
                    MessageBox.Show(this, string.Format("该电子发票号已经采集，被{0}人员使用！", type), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtElectronicInvoice_CODE);
                    return;
                }
            }


            if (cboOtherCitiesType.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择外埠类别", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboOtherCitiesType.Focus();
                return;
            }

            if (cboZhenLiaoItem.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择外埠诊疗项目费用类别", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboZhenLiaoItem.Focus();
                return;
            }

            // Both the null value and empty text count as missing.
            if (txtBillCount.ValueIsDbNull || string.IsNullOrEmpty(txtBillCount.Text))
            {
                MessageBox.Show(this, "请录入单据张数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtBillCount);
                return;
            }

            if (Convert.ToInt32(txtBillCount.Value) <= 0)
            {
                MessageBox.Show(this, "单据张数必须大于零", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtBillCount);
                return;
            }

            //费用总金额要大于零
            if (this.txtSummary.ValueIsDbNull || Convert.ToDecimal(this.txtSummary.Value) <= 0)
            {
                MessageBox.Show(this, "费用总金额必须大于零，请录入费用金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtSummary);
                return;
            }

            // The rule on the per-bill average flips with the category. For "01", the amount must
            // be below 2 times the bill count; for every other category it must be at least that.
            // With 3 bills and 5.00, 5.00 < 6 passes for "01" and is refused otherwise.
            if (cboZhenLiaoItem.SelectedValue.ToString() == "01")
            {
                if (Convert.ToDecimal(this.txtSummary.Value) >= 2 * Convert.ToInt32(this.txtBillCount.Text))
                {
                    MessageBox.Show(this, "外埠门诊诊疗费用类别为" + this.cboZhenLiaoItem.Text + "平均单据费用不能大于等于2(元)",
                             "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtSummary);
                    return;
                }
            }
            else
            {
                if (Convert.ToDecimal(this.txtSummary.Value) < 2 * Convert.ToInt32(this.txtBillCount.Text))
                {
                    MessageBox.Show(this, "外埠门诊诊疗费用类别为" + this.cboZhenLiaoItem.Text + "平均单据费用不能小于2(元)",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtSummary);
                    return;
                }
            }


            try
            {

                //系统忙状态
                Cursor.Current = Cursors.WaitCursor;
                this.waitWindow.Show("正在保存数据......");


                // Builds the record from the person fields set by Query, the key set by SelChange
                // (empty for a new record) and the panel inputs.
                ExchangeInfo exchangeInfo = new ExchangeInfo();

                exchangeInfo.SN = this.sExchangeSN;
                exchangeInfo.DeclareCorp = this.sCorpSN;
                exchangeInfo.PsnSN = this.sPsnSN;
                exchangeInfo.MedicalType = this.medicalType;
                exchangeInfo.AreaFlag = "2";

                exchangeInfo.ChargNo = cboZhenLiaoItem.SelectedValue.ToString();

                exchangeInfo.MediOrg = cboHospital.SelectedValue.ToString();

                if (cboOtherCitiesType.SelectedIndex >= 0)
                {
                    exchangeInfo.OtherCityType = cboOtherCitiesType.SelectedValue.ToString();
                }
                else
                {
                    exchangeInfo.OtherCityType = "";
                }

                exchangeInfo.InhType = "";
                exchangeInfo.InhMode = "";

                // Start, end and fee date all take the same converted occurrence date.
                exchangeInfo.StartDate = DataConvert.ToDigitalDate(txtOccurDate.Text.Trim()).ToString();
                exchangeInfo.EndDate = DataConvert.ToDigitalDate(txtOccurDate.Text.Trim()).ToString();
                exchangeInfo.FeeDate = DataConvert.ToDigitalDate(txtOccurDate.Text.Trim()).ToString();

                exchangeInfo.ELECTRONICINVOICE_CODE = this.txtElectronicInvoice_CODE.Text.Trim();

                exchangeInfo.ELECTRONICINVOICE_NO = this.txtElectronicInvoice_NO.Text.Trim();

                exchangeInfo.ELECTRONICINVOICE_DATE = DataConvert.ToDigitalDate(txtElectronicInfo_Date.Text.Trim()).ToString();

                exchangeInfo.ELECTRONICINVOICE_FEE = this.txtElectronicInvoice_FEE.Text.Trim();

                exchangeInfo.ELECTRONICINVOICE_CHECK = this.txtElectronicInfo_Check.Text.Trim();

                exchangeInfo.BillCount = Convert.ToString(this.txtBillCount.Value);

                exchangeInfo.FeeAmnt = this.txtSummary.Text.Trim();

                exchangeInfo.Operator = OperatorInfo.OperatorId;

                // The Treat source value, the same value QueryAndDisplayExchangeInfo filters on,
                // so a saved record appears after the refresh.
                exchangeInfo.DataSource = Convert.ToInt32(HandCraftDataSource.Treat).ToString();


                ExchangeDetailInfo excDetailInfo = new ExchangeDetailInfo();

                // Saves the record with a null detail argument.
                exchangeFacade.AddOrUpdateExchangeInfo(exchangeInfo, null);

                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "交易信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                //设置相应按钮状态
                btnNew.Text = "新增[&N]";
                // Tag becomes the integer 1 here; Convert.ToString turns it into "1", which is not
                // "0", so the next click on New or Edit enters input mode again.
                btnNew.Tag = 1;
                btnEdit.Text = "编辑[&E]";
                btnEdit.Tag = 1;
                opStatus = enumOpStatus.opNone;

                this.btnClear.Enabled = true;
                this.btnQuery.Enabled = true;
                this.btnNew.Enabled = true;
                this.btnDelete.Enabled = true;
                this.btnEdit.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnGenApproveTab.Enabled = true;

                // Enabled again before the refresh, so selecting the first row can fire SelChange
                // and reload the panel.
                this.grdExchangeInfo.Enabled = true;
                //刷新交易信息
                this.QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);

                //设置门诊单据不可修改
                ChangeInputStatus(false);

                btnNew.Focus();
            }
            finally
            {
                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region " 按钮生成审核单 "
        /// <summary>
        /// Requires records in the grid, refuses if any grid row has an empty Medi_Org or 66666666,
        /// asks for confirmation, builds approval rows on the server side, and after the dialog
        /// confirms, stores them, offers printing and reloads the grid.
        /// </summary>
        private void btnGenApproveTab_Click(object sender, EventArgs e)
        {
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要生成手工报销审批表的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Local copy of the person key, used for the approval call below.
            string sPsnSN = this.sPsnSN;

            //费用医院在生成审核表的时候不能调整到其它的医院，故在生成之前判断费用医院，不能为空，
            //也不能为66666666（汇总医院）
            int i;
            // One bad row is enough to stop generation; nothing is sent to the facade before this
            // check passes.
            for (i = 0; i < grdExchangeInfo.Rows.Count; i++)
            {
                if (grdExchangeInfo.Rows[i]["Medi_Org"].ToString() == "" || grdExchangeInfo.Rows[i]["Medi_Org"].ToString() == "66666666")
                {
                    MessageBox.Show(this, "汇总医院的费用不能生成审核表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }


            // Answering No leaves everything unchanged.
            if (MessageBox.Show(this, "生成审批表后的单据信息将不能再修改，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            string error = "";

            HandcraftDataTableInfo handcraftData = new HandcraftDataTableInfo();

            // Empty table with the approval layout, filled by the call below.
            DataTable handcraftApproveDataTable = handcraftData.CreateHandcraftApproveDataTable();
            // The approval rows are filled into the passed table by reference. The error text
            // comes back through an out parameter.
            exchangeFacade.MakeApproveHasGroup(AppVersionInfo.App_info,
                OperatorInfo.CorpSn, sPsnSN, sCorpSN, this.medicalType,
                Convert.ToInt32(HandCraftDataSource.Treat).ToString(),
                ref handcraftApproveDataTable, out error);

            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(this, error, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Every generated row gets the three Inh_ date columns set to empty strings before the
            // table is shown, saved or printed.
            for (int j = 0; j < handcraftApproveDataTable.Rows.Count; j++)
            {
                handcraftApproveDataTable.Rows[j]["Inh_Start_Date"] = "";
                handcraftApproveDataTable.Rows[j]["Inh_End_Date"] = "";
                handcraftApproveDataTable.Rows[j]["Inh_Fee_Date"] = "";
            }

            // The dialog gets the same source, type and table; the table object is the one later
            // saved and printed.
            ConfirmApproveTableForm fConfirm = new ConfirmApproveTableForm();

            fConfirm.DataSource = this.dataSource;

            fConfirm.MedType = this.medicalType;
            fConfirm.ApproveTable = handcraftApproveDataTable;

            if (fConfirm.ShowDialog() == DialogResult.OK)
            {
                // Only after OK are the approval rows stored, with the operator id and the Treat
                // source.
                this.exchangeFacade.AddApprove(OperatorInfo.OperatorId, handcraftApproveDataTable, Convert.ToInt32(HandCraftDataSource.Treat).ToString());
                if (!string.IsNullOrEmpty(error))
                {
                    MessageBox.Show(this, error, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (
                DialogResult.Yes == MessageBox.Show(this,
                    "手工报销审批表生成完毕! 共生成了" + handcraftApproveDataTable.Rows.Count + "张审批表，是否打印？",
                    "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        this.waitWindow.Show("正在准备打印数据，请稍候......");
                        PrintCommonForm printForm = new PrintCommonForm();

                        // Loads the report definition named HAND_APPROVE_TABLE from Template under
                        // the application's startup folder.
                        string templatePath = System.Windows.Forms.Application.StartupPath + "\\Template\\" +
                            @"HAND_APPROVE_TABLE.xml";
                        printForm.Report.Load(templatePath, "HAND_APPROVE_TABLE");
                        // The report reads the approval rows that were just stored.
                        printForm.Report.DataSource.Recordset = handcraftApproveDataTable;

                        printForm.PrintPreview.Document = printForm.Report.Document;
                        printForm.Report.Fields["Label"].Font.Size = 15;

                        // Rendered before the preview form is shown; the preview is opened without
                        // blocking this form.
                        printForm.Report.Render();

                        this.waitWindow.Hide();
                        printForm.Show();
                        printForm.Activate();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
                // Reloads the grid after a confirmed generation, whether or not printing was
                // chosen.
                this.QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);
            }
        }
        #endregion

        #region " 按钮录入普通门诊费用 "
        private void btnDiaInput_Click(object sender, EventArgs e)
        {
            // Opens or brings forward the entry form for the Normal type and passes it the current
            // card number.
            SGBXFormInstance(typeof(DiagExchangeInfoInputForm), "MedicalType", Convert.ToInt32(HandCraftTypeEnum.Normal).ToString());
        }
        #endregion

        #region "  按钮录入门诊特殊病费用 "
        private void txtSpecInput_Click(object sender, EventArgs e)
        {
            // Same form class, opened for the Special type, so both buttons can leave separate
            // windows open.
            SGBXFormInstance(typeof(DiagExchangeInfoInputForm), "MedicalType", Convert.ToInt32(HandCraftTypeEnum.Special).ToString());
        }

        #endregion

        #region " 方法调起其它窗体 "
        /// <summary>
        /// Looks among this form's MDI siblings for one of the given type whose property holds the
        /// given value. If found, it is restored and activated; otherwise a new one is created,
        /// given the value and shown. Either way the card number is passed on, which triggers its
        /// query. The casts assume the type is DiagExchangeInfoInputForm, and any exception is only
        /// written to the console.
        /// </summary>
        private void SGBXFormInstance(Type type, string medicalTypePropertyName, string medicalTypeValue)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                object tmp = null;

                foreach (Form f in this.MdiParent.MdiChildren)
                {
                    if (f.GetType().Equals(type))
                    {
                        tmp = type.InvokeMember(medicalTypePropertyName,
                            System.Reflection.BindingFlags.GetProperty, null, f, null);

                        // Compared as text, so each medical type gets its own window.
                        if (tmp.ToString() == medicalTypeValue)
                        {
                            if (f.WindowState == FormWindowState.Minimized)
                            {
                                f.WindowState = FormWindowState.Normal;
                            }
                            f.Activate();
                            ((DiagExchangeInfoInputForm)f).PersonCardId = this.txtIDCard.Text;
                            return;
                        }
                    }
                }

                //不存在类型对应窗口
                Form form = (Form)AppDomain.CurrentDomain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);
                form.MdiParent = this.MdiParent;
                // Set before Show, so the value is already in place when the new form's Load runs.
                type.InvokeMember(medicalTypePropertyName, System.Reflection.BindingFlags.SetProperty,
                    null, form, new object[] { medicalTypeValue });
                form.Show();
                ((DiagExchangeInfoInputForm)form).PersonCardId = this.txtIDCard.Text;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region " 按钮删除交易信息 "
        /// <summary>
        /// Deletes the records ticked in SelectedColumn, not the highlighted row. It asks for
        /// confirmation, clears the current record keys and reloads the grid.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }


            // Same SN list as the selected counter, so the confirmation applies to exactly that
            // many records.
            List<string> ls = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo);

            if (ls.Count == 0)
            {
                MessageBox.Show(this, "请选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                grdExchangeInfo.Focus();
                return;
            }

            if (MessageBox.Show(this, "请确认是否要删除选中的交易信息！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                grdExchangeInfo.Focus();
                return;
            }


            string errmsg = "";

            //删除交易信息
            exchangeFacade.DeleteExchangeInfo(ls);

            if (string.IsNullOrEmpty(errmsg))
            {
                MessageBox.Show(this, "数据已删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, errmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The deleted record may have been the current one, so the keys are cleared before the
            // refresh selects a new row.
            sExchangeSN = "";
            sApproveTableNo = "";
            sExpBatchNo = "";

            //刷新交易信息
            this.QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);

        }
        #endregion

        #region "  窗体KEY事件 "

        /// <summary>
        /// The form has KeyPreview on, so Enter and Down reach here from any control. Enter in the
        /// amount box jumps to Save, Enter in the card box runs Query, and any other Enter or Down
        /// moves focus on with a Tab.
        /// </summary>
        private void DiagnosisAndTreatExchangeInfoInputForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                // The handler is attached to the form, so the Focused test is what finds the
                // active box.
                if (((Control)sender).Name == "txtSummary" || this.txtSummary.Focused)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        btnSave.Focus();
                        return;
                    }
                }

                if (((Control)sender).Name == "txtIDCard" || this.txtIDCard.Focused)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        btnQuery_Click(null, null);
                        return;
                    }
                }

                // A Down arrow inside the combos is also turned into a Tab here.
                SendKeys.Send("{TAB}");
            }// if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
        }
        #endregion

        #region " 定点医疗机构匹配 "
        /// <summary>
        /// 定点医疗机构根据输入的文字匹配
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            // Only a C1Combo sender is handled. Typed text is matched against the hospital code,
            // name, short name and input-method columns by the shared helper.
            C1Combo c1Combo = sender as C1Combo;
            if (c1Combo != null)
            {
                Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.C1Extension.MatchCboByTextOnKeyUp(c1Combo, e, "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD");
            }
        }
        #endregion
    }
}
