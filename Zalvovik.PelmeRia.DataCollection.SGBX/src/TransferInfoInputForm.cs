/*
 * Looks up an insured person by ID number, lists that person's recorded expense bills in a grid,
 * and adds, edits or deletes them through ExchangeFacade before grouping them into approval
 * tables. Load must run first, because it fills the shared dictionaries and the full hospital
 * list. A query must then run, because it sets sPsnSN, sCorpSN and rsMyHospital, which save,
 * delete and approval generation all read. Selecting a grid row copies that row's keys into
 * sExchangeSN and sApproveTableNo and loads the detail panel read-only. New clears sExchangeSN so
 * that save inserts, while Edit keeps it so that save updates. Every write path ends by reloading
 * the grid, which also recomputes the totals.
 */
using C1.Win.C1Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 已上传费用录入
    /// </summary>
    public class TransferInfoInputForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Backing value for SIdCard. Only the setter reads it. The query and every other method
        /// take the ID from txtIDCard, which the setter fills.
        /// </summary>
        private string sIdCard = null;

        /// <summary>
        /// Write-only entry point for callers that already know the person. The query runs inside
        /// the setter, so by the time the assignment returns, the person fields and the grid are
        /// already filled.
        /// </summary>
        public string SIdCard
        {
            set
            {
                sIdCard = value;
                this.txtIDCard.Text = sIdCard;
                // Assigning a non-empty ID runs the query at once, so opening the form with an ID
                // shows that person's bills. A null value throws at Trim.
                if (!string.IsNullOrEmpty(sIdCard.Trim()))
                {
                    // Null sender and arguments are fine here because cmdQuery_Click reads
                    // neither. It takes the ID from txtIDCard, which was just set above.
                    this.cmdQuery_Click(null, null);
                }
            }
        }

        // 操作状态
        private enum enumOpStatus
        {
            opNone = 0,     // 什么操作都没做
            opAddNew = 1,   // 新增
            opEdit = 2,     // 修改
            opDelete = 3,   // 删除
        };
        /// <summary>
        /// Toggled by cmdNew_Click and cmdEdit_Click and reset to opNone after a save. Only those
        /// two toggles read it. The button Tag, not this value, decides which branch each click
        /// takes.
        /// </summary>
        private enumOpStatus opStatus;  // 操作状态

        /// <summary>
        /// One facade instance serves every lookup and write the form makes, from the dictionaries
        /// and hospitals at Load to save, delete and approval generation.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade(); // 数据库操作用变量
        /// <summary>
        /// Loaded once at Load and never replaced. It backs the full hospital list. reSetYSFWF also
        /// searches it for the level of the selected hospital, even while the combo shows only the
        /// personal list.
        /// </summary>
        private DataSet rsAllHospital;  // 医疗机构结果集
        /// <summary>
        /// Rebuilt by each successful query from the person's designated hospitals. It stays null
        /// until the first query. While it is null or empty, unchecking show-all leaves the
        /// hospital combo with no source.
        /// </summary>
        private DataSet rsMyHospital;   // 病人定点医疗机构结果集

        /// <summary>
        /// Written only the first time add mode finds a hospital selected. Nothing shown resets it,
        /// so it survives Clear and later queries, and it is preselected on every add after that.
        /// </summary>
        private string sPrevHospital = ""; // 前次选择的定点医药机构
        /// <summary>
        /// Snapshot taken when Edit starts. It is written back to the hospital combo when Edit is
        /// cancelled.
        /// </summary>
        private string sOldHospital = "";  // 编辑用，编辑前的医疗机构

        /// <summary>
        /// Filled by the query from the CorpSN column. Together with sPsnSN it is passed to the
        /// grid reload, the saved record and approval generation.
        /// </summary>
        private string sCorpSN = "";    // 用人单位单位编号
        private string sDeptID = "";    // 分中心代码
        /// <summary>
        /// Filled by the query from the PsnSN column. The query enables New, Edit, Delete and
        /// approval generation only when this value is not empty.
        /// </summary>
        private string sPsnSN = "";     // 个人编号
        /// <summary>
        /// SN of the record shown in the detail panel, copied from the grid by SelChange. When it
        /// is empty, Edit refuses to start. Save sends it as the record key.
        /// </summary>
        private string sExchangeSN = "";    // 交易编号
        /// <summary>
        /// Approval table number of the selected row. A non-empty value blocks Edit. Delete reads
        /// the grid column directly instead of this field.
        /// </summary>
        private string sApproveTableNo = ""; // 本交易对应的审批单
        private string sExpBatchNo = "";        // 本交易对应的汇出批次
        private string sBelongCorpSSN = ""; // 用人单位参保编号
        private string sBelongCorpName = ""; // 用人单位单位名称
        private string sBelongCorpNoFeeStartMonth = ""; // 用人单位欠费起始月份
        /// <summary>
        /// The sOld fields are filled when Edit starts and written back to the inputs when Edit is
        /// cancelled. Save does not read them.
        /// </summary>
        private string sOldZlxmfy = ""; // 编辑用，编辑前的诊疗项目费用
        private string sOldBillCount = ""; // 编辑用，编辑前的单据张数
        private string sOldDanJuHao = ""; // 编辑用，编辑前的病人单据号
        private string sOldSum = ""; // 编辑用，编辑前的费用总金额
        private string sOldAreaFlag = ""; // 编辑用，编辑前的is本地交易标志
        private string sOldOtherCityType = ""; // 编辑用，编辑前的异地转诊标志

        //电子发票
        private string sOldELECTRONICINVOICE_CODE = ""; // 编辑用，编辑前的电子发票代码
        private string sOldELECTRONICINVOICE_Check = ""; // 编辑用，编辑前的电子发票校验码
        private string sOldELECTRONICINVOICE_NO = ""; // 编辑用，编辑前的电子发票号码
        private string sOldELECTRONICINVOICE_FEE = ""; // 编辑用，编辑前的电子发票金额
        private string sOldElectronicDate = "";//电子发票时间
        private string[] sItemSum = new string[20];

        private WaitWindowClass waitWindow = new WaitWindowClass();

        /// <summary>
        /// Maps ITEM_CODE to ITEM_COST for treatment items. Its keys double as bill numbers:
        /// SelChange treats a row as a treatment bill when its CHARGE_NO is one of these keys.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> dicZhenLiaoFeiYong;
        /// <summary>
        /// Maps ITEM_SN to ITEM_COST for service-fee items. It prices a service bill from the value
        /// selected in the item combo.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> dicYiShiFuWu;
        /// <summary>
        /// Maps ITEM_SN to ITEM_CODE for service-fee items. It turns the selected ITEM_SN into the
        /// bill number. SelChange treats a row as a service bill when its CHARGE_NO2 is one of
        /// these keys.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> dicYiShiFuWuCode;
        /// <summary>
        /// Unfiltered service-fee list holding ITEM_NAME, ITEM_COST and ITEM_SN. It is bound when
        /// all service items are to be shown, and when a row is loaded, before reSetYSFWF may
        /// narrow the list.
        /// </summary>
        private System.Data.DataTable dtYSFWF;
        /// <summary>
        /// Holds the three dictionary tables fetched at Load. reSetYSFWF filters a copy of the
        /// service-fee table here and never this table itself.
        /// </summary>
        private System.Data.DataSet dataSetDictionary;
        private GroupBox groupSearch;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private C1.Win.C1Input.C1TextBox txtBillCount;
        private C1.Win.C1Input.C1TextBox txtDanJuHao;
        internal Label lbIdCard;
        internal Label lbCorpName;
        internal Label lbMedPsnType;
        internal Label lbName;
        internal Label lbSsn;
        internal Label lbSex;
        internal Button cmdQuery;
        private Button cmdGenApproveTab;
        internal Button cmdExit;
        internal Button cmdSave;
        internal Button cmdEdit;
        internal Button cmdDelete;
        internal Button cmdNew;
        internal Button cmdClear;
        private CheckBox chkZlxmfy;
        private TextBox txtName;
        private TextBox txtCorpName;
        private TextBox txtMedPsnType;
        private TextBox txtSex;
        private TextBox txtSSN;
        private Panel pnlTop;
        private Panel pnlBottom;
        private TextBox txtIDCard;
        private Button btnInput;
        private SplitContainer splitContainer1;
        private GroupBox grpExchangeInfo;
        private GroupBox grpBillInfo;
        private Label label8;
        private C1.Win.C1List.C1Combo c1Combo1;
        private C1.Win.C1Input.C1TextBox txtDiag_Inh_No;
        private CheckBox checkBox1;
        private Label label21;
        private Label label31;
        private C1.Win.C1Input.C1DateEdit c1DateEdit1;
        private C1.Win.C1List.C1Combo c1Combo2;
        private C1.Win.C1List.C1Combo c1Combo3;
        private C1.Win.C1Input.C1TextBox txtChargeNo;
        private C1.Win.C1Input.C1TextBox txtChargeCount;
        private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;
        private Panel panel3;
        private C1.Win.C1Input.C1TextBox ctxtSumJe;
        private C1.Win.C1Input.C1TextBox ctxtSumDj;
        private Label label9;
        private Label label1;
        private C1.Win.C1List.C1Combo cboZlxmfy;
        private C1.Win.C1Input.C1NumericEdit txtSum;
        private CheckBox chkYSFWF;
        private Label label34;
        private C1.Win.C1List.C1Combo cboHospital;
        private CheckBox chkShowAllHosp;
        private CheckBox chkShowAllYiShi;

        /// <summary>
        /// The designer builds the controls here. No data is read until Load runs.
        /// </summary>
        public TransferInfoInputForm()
        {
            InitializeComponent();
        }

        private void TransferInfoInputForm_Load(object sender, System.EventArgs e)
        {
            // The grid starts empty, keeping only its fixed header rows.
            this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
            // Only hospitals with the available status are fetched. The same result serves the
            // full hospital list and the hospital-level lookup.
            rsAllHospital = exchangeFacade.GetAppointedHospitals(BusinessLogic.ItemStatus.AvailableItems.ToString());

            #region 获取相同信息
            // All three dictionaries come back in one call. The service-fee table feeds both the
            // full item list dtYSFWF and two lookups keyed by ITEM_SN, one for the price and one
            // for the item code.
            string dicNames = "D_Medical_Type,D_ZhenLiaoXiangMuFeiYong,D_MEDICALSERVICECHARGE";
            this.dataSetDictionary = this.exchangeFacade.GetDictionaryExtension(dicNames);
            // Passing false keeps duplicate rows. The projection keeps only the three columns the
            // service-fee combo binds.
            dtYSFWF = this.dataSetDictionary.Tables["D_MEDICALSERVICECHARGE"].DefaultView.ToTable(false, new string[] { "ITEM_NAME", "ITEM_COST", "ITEM_SN" });
            dicZhenLiaoFeiYong = Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.DataConvert.ConvertDataTableToDictionary(this.dataSetDictionary.Tables["D_ZhenLiaoXiangMuFeiYong"], "ITEM_CODE", "ITEM_COST");
            dicYiShiFuWu = Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.DataConvert.ConvertDataTableToDictionary(this.dataSetDictionary.Tables["D_MEDICALSERVICECHARGE"], "ITEM_SN", "ITEM_COST");
            dicYiShiFuWuCode = Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.DataConvert.ConvertDataTableToDictionary(this.dataSetDictionary.Tables["D_MEDICALSERVICECHARGE"], "ITEM_SN", "ITEM_CODE");
            ControlCommon.BindingDataTableToComboBox(this.dataSetDictionary.Tables["D_ZhenLiaoXiangMuFeiYong"], this.cboZlxmfy, "ITEM_CODE", "ITEM_NAME");
            // The hospital combo starts on the full list. A query, New or a row selection later
            // switches it through chkShowAllHosp_CheckedChanged.
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], this.cboHospital, "Name", "MI_CODE");
            #endregion

        }

        /// <summary>
        /// 新增按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdNew_Click(object sender, System.EventArgs e)
        {
            // opStatus flips on every click, in step with the Tag that is checked below.
            if (this.opStatus == enumOpStatus.opNone)
            {
                this.opStatus = enumOpStatus.opAddNew;
            }
            else
            {
                this.opStatus = enumOpStatus.opNone;
            }
            // Tag "0" means the button currently reads "Cancel". The first click enters add mode,
            // and the next click cancels. opStatus is toggled alongside and relies on the two
            // staying in step.
            String sCmdNewTag = System.Convert.ToString(this.cmdNew.Tag);
            if (!sCmdNewTag.Equals("0")) // 当 Tag 属性值为“0”时表示用户当前单击“取消”,否则为单击“新增”
            {
                this.cmdNew.Tag = "0";
                this.cmdNew.Text = "取消[&C]";
                // The grid is locked so that no row selection can refill sExchangeSN before the
                // new record is saved.
                this.grdExchangeInfo.Enabled = false;
                // This rebinds the hospital combo to the person's designated list before a
                // previous choice is restored.
                chkShowAllHosp_CheckedChanged(null, null);

                // The hospital shown when add mode is first entered is remembered and preselected
                // on later adds.
                if (this.sPrevHospital.Length == 0)
                {
                    if (this.cboHospital.SelectedIndex > -1)
                    {
                        this.sPrevHospital = this.cboHospital.SelectedValue.ToString();
                    }
                }
                // If the box was still checked, the call above bound the full list, and this
                // uncheck rebinds the personal list through CheckedChanged. Either way, add mode
                // starts on the personal list.
                this.chkShowAllHosp.Checked = false;
                this.chkShowAllYiShi.Checked = false;
                this.chkZlxmfy.Enabled = true;
                this.chkYSFWF.Enabled = true;
                this.txtDanJuHao.Enabled = true;
                this.txtElectronicInvoice_NO.Enabled = true;
                this.txtElectronicInvoice_CODE.Enabled = true;
                this.txtElectronicInfo_Check.Enabled = true;
                this.txtElectronicInfo_Date.Enabled = true;
                this.txtSum.Enabled = true;
                // The type boxes are cleared before the field values below are set. Any
                // CheckedChanged run happens first, so the values set afterwards are the ones that
                // remain.
                this.chkYSFWF.Checked = false;
                this.chkZlxmfy.Checked = false;
                // The item combo stays locked until a type box is checked. DealZhenLiaoAndYiShi
                // then unlocks it.
                this.cboZlxmfy.Enabled = false;
                ControlCommon.ClearCombo(this.cboZlxmfy);
                txtDanJuHao.Value = "";
                this.txtElectronicInvoice_CODE.Value = "";
                this.txtElectronicInfo_Check.Value = "";
                this.txtElectronicInvoice_NO.Value = "";
                this.txtElectronicInfo_Date.Value = "";
                this.txtSum.Value = "0.00";
                txtBillCount.Value = "1";
                this.cboHospital.Enabled = true;
                chkShowAllHosp.Enabled = true;
                if (this.sPrevHospital.Length > 0)
                {
                    // This restores the hospital remembered from the first add, so repeated
                    // entries for one hospital need no reselection.
                    this.cboHospital.SelectedValue = this.sPrevHospital;
                }
                this.cmdClear.Enabled = false;
                this.cmdQuery.Enabled = false;
                this.cmdDelete.Enabled = false;
                this.cmdEdit.Enabled = false;
                this.cmdSave.Enabled = true;
                this.cmdGenApproveTab.Enabled = false;

                // Clearing the SN makes the save an insert rather than an update of the row last
                // selected.
                this.sExchangeSN = "";
                this.sApproveTableNo = "";
                this.sExpBatchNo = "";

                this.txtDanJuHao.Focus();
            }
            else
            {
                // Cancel does not reload or clear the detail fields itself. Selecting the first
                // row below is what brings a stored record back into view.
                this.cmdNew.Tag = "1";
                this.cmdNew.Text = "新增[&N]";
                this.grdExchangeInfo.Enabled = true;
                chkShowAllHosp.Checked = false;
                this.chkShowAllYiShi.Checked = false;
                this.chkZlxmfy.Checked = false;
                this.chkYSFWF.Checked = false;
                this.chkZlxmfy.Enabled = false;
                this.chkYSFWF.Enabled = false;
                this.txtDanJuHao.Enabled = false;
                this.txtElectronicInvoice_NO.Enabled = false;
                this.txtElectronicInvoice_CODE.Enabled = false;
                this.txtElectronicInfo_Check.Enabled = false;
                this.txtElectronicInfo_Date.Enabled = false;
                this.txtSum.Enabled = false;

                this.cboZlxmfy.Enabled = false;
                this.cboHospital.Enabled = false;
                chkShowAllHosp.Enabled = false;
                this.chkShowAllYiShi.Enabled = false;
                this.txtBillCount.Enabled = false;
                this.cmdClear.Enabled = true;
                this.cmdQuery.Enabled = true;
                this.cmdDelete.Enabled = true;
                this.cmdEdit.Enabled = true;
                this.cmdSave.Enabled = false;
                this.cmdGenApproveTab.Enabled = true;

                // 当医疗费用明细 grid 有数据时，选中第一行数据
                if (this.grdExchangeInfo.Rows.Count > this.grdExchangeInfo.Rows.Fixed)
                {
                    this.grdExchangeInfo.Select(this.grdExchangeInfo.Rows.Fixed, this.grdExchangeInfo.Cols.Fixed);
                }
            }
        }

        /// <summary>
        /// 清屏按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdClear_Click(object sender, System.EventArgs e)
        {

            // The hospital source is detached before ClearForm, so clearing does not leave a stale
            // list. The person must be queried again before New, Edit and Delete are re-enabled.
            this.cboHospital.DataSource = null;
            chkShowAllHosp.Checked = false;
            ControlCommon.ClearForm(this);
            this.txtIDCard.Text = "";
            this.txtCorpName.Text = "";
            this.txtName.Text = "";
            this.txtSex.Text = "";
            this.txtSSN.Text = "";
            this.txtMedPsnType.Text = "";
            // Each input is enabled only long enough to take its reset value and is locked again
            // below. After Clear, nothing can be typed until a new query is run.
            this.txtSum.Enabled = true;
            this.txtBillCount.Enabled = true;
            this.txtDanJuHao.Enabled = true;
            this.txtElectronicInvoice_NO.Enabled = true;
            this.txtElectronicInvoice_CODE.Enabled = true;
            this.txtElectronicInfo_Check.Enabled = true;
            this.txtElectronicInfo_Date.Enabled = true;
            this.txtSum.Value = "0.00";
            // Clear sets the count to 0. New and a return to an ordinary bill set it to 1.
            this.txtBillCount.Value = "0";
            this.txtDanJuHao.Value = "";
            this.txtElectronicInvoice_CODE.Value = "";
            this.txtElectronicInfo_Date.Value = "";
            this.txtElectronicInfo_Check.Value = "";
            this.txtElectronicInvoice_NO.Value = "";

            this.txtSum.Enabled = false;
            this.txtBillCount.Enabled = false;
            this.txtDanJuHao.Enabled = false;
            this.txtElectronicInvoice_NO.Enabled = false;
            this.txtElectronicInvoice_CODE.Enabled = false;
            this.txtElectronicInfo_Date.Enabled = false;
            this.txtElectronicInfo_Check.Enabled = false;
            this.ctxtSumDj.Value = 0;
            this.ctxtSumJe.Value = 0;
            this.grdExchangeInfo.Rows.Count = this.grdExchangeInfo.Rows.Fixed;
            // sCorpSN and sPsnSN are not cleared here. Disabling these buttons is what keeps them
            // from being used until the next query.
            this.cmdNew.Enabled = false;
            this.cmdDelete.Enabled = false;
            this.cmdEdit.Enabled = false;
            this.cmdSave.Enabled = false;
            this.cmdGenApproveTab.Enabled = false;
        }

        /// <summary>
        /// 删除按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdDelete_Click(object sender, System.EventArgs e)
        {
            // An empty grid means there is nothing to delete. Focus goes back to the ID box so a
            // new query can start.
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            // 获取选中的交易流水号
            List<string> selectedRows = Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", this.grdExchangeInfo);

            if (selectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.grdExchangeInfo.Focus();
                return;
            }
            // The user confirms before the approval check runs, so a confirmed delete can still be
            // refused there.
            if (MessageBox.Show(this, "请确认是否要删除选中的交易信息！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                this.grdExchangeInfo.Focus();
                return;
            }
            // 判断是否已加入审批单
            for (int i = this.grdExchangeInfo.Rows.Fixed; i < this.grdExchangeInfo.Rows.Count; i++)
            {
                // If any selected row already belongs to an approval table, the whole delete is
                // refused before the facade is called, so partial deletes do not happen.
                if (System.Convert.ToBoolean(this.grdExchangeInfo[i, "SelectedColumn"]))
                {
                    if (!string.IsNullOrEmpty(this.grdExchangeInfo[i, "Approve_Tab_No"].ToString()))
                    {
                        MessageBox.Show(this, "您要修改的数据已经生成了手工报销审批表,不能进行删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            string errMessage = "";
            // All flagged SNs go to the facade in one call.
            this.exchangeFacade.DeleteExchangeInfo(selectedRows);
            if (string.IsNullOrEmpty(errMessage))
            {
                MessageBox.Show(this, "数据已删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this, errMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The deleted record may be the one shown in the detail panel, so its keys are dropped
            // before the reload.
            this.sExchangeSN = "";
            this.sApproveTableNo = "";
            this.sExpBatchNo = "";

            // The reload rebuilds the grid, selects its first row and recomputes the totals.
            QueryAndDisplayExchangeInfo(this.sCorpSN, this.sPsnSN); // 显示交易信息列表
        }

        #region 项目费用录入检查

        /// <summary>
        /// Enter and Down behave like Tab, and Up like Shift+Tab. Enter in the ID box runs the
        /// query, Enter in an empty hospital combo opens its list, and Enter in the amount or count
        /// box jumps to Save. The form itself handles this because KeyPreview is on.
        /// </summary>
        private void txtItemSum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter and Down get per-control handling first. Keys from any control that falls
            // through reach the generic Tab mapping at the end.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // When the form raises the event, sender is the form itself, so the Focused
                    // test is what finds the control. The Name test matches only when txtSum
                    // raises the event directly.
                    if ((sender as Control).Name == this.txtIDCard.Name || this.txtIDCard.Focused)
                    {
                        cmdQuery_Click(null, null);
                        return;
                    }
                }
                //就诊医院录入
                if ((sender as Control).Name == this.cboHospital.Name || cboHospital.Focused)
                {
                    if (this.cboHospital.Text == string.Empty && e.KeyCode == Keys.Return)
                    {
                        this.cboHospital.OpenCombo();
                        return;
                    }
                    // Down in the hospital combo returns without sending Tab, so the key is left
                    // to the combo.
                    if (e.KeyCode == Keys.Return)
                    {
                        SendKeys.Send("{TAB}");
                    }
                    return;
                }
                // One Enter in txtSum can run this handler twice: once through the form's
                // KeyPreview and once from txtSum's own KeyDown. Both runs only move focus to
                // Save.
                if ((sender as Control).Name == this.txtSum.Name || this.txtSum.Focused)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        this.cmdSave.Focus();
                    }
                    return;
                }
                if ((sender as Control).Name == this.txtBillCount.Name || this.txtBillCount.Focused)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        this.cmdSave.Focus();
                    }
                    return;
                }
            }

            // Reached by Enter or Down in any other control, and by Up in any control, because Up
            // skips the block above.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.Up)
            {
                // In SendKeys notation, "+{TAB}" is Shift+Tab, so focus moves to the previous
                // control.
                SendKeys.Send("+{TAB}");
            }
        }

        #endregion

        /*
         * 函数名称: cmdEdit_Click
         * 函数功能: 修改按钮点击事件
         * 输入参数: sender、e
         * 返 回 值: 无
         * 函数说明: 无
         */
        private void cmdEdit_Click(object sender, System.EventArgs e)
        {
            if (this.opStatus == enumOpStatus.opNone)
            {
                this.opStatus = enumOpStatus.opEdit;
            }
            else
            {
                this.opStatus = enumOpStatus.opNone;
            }
            // Tag "0" marks the cancel state. Entering edit is refused without a selected record,
            // or when the record is already on an approval table.
            String sCmdEditTag = System.Convert.ToString(this.cmdEdit.Tag);
            // cmdEdit.Tag is not set in InitializeComponent. The first read therefore gives an
            // empty string, which takes the enter-edit branch, just as "1" does.
            if (!sCmdEditTag.Equals("0")) // 当 Tag 属性值为“0”时表示用户当前单击“取消”,否则为单击“编辑”
            {
                // opStatus was already flipped to opEdit above, so each refusal below sets it back
                // to opNone.
                if (this.sExchangeSN.Length == 0)
                {
                    MessageBox.Show(this, "请选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.grdExchangeInfo.Focus();
                    this.opStatus = enumOpStatus.opNone;
                    return;
                }
                if (this.sApproveTableNo.Length > 0)
                {
                    MessageBox.Show(this, "您要修改的数据已经生成了手工报销审批表,不能进行修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.grdExchangeInfo.Focus();
                    this.opStatus = enumOpStatus.opNone;
                    return;
                }
                // From here on, the button acts as Cancel until it is clicked again or a save
                // resets its Tag.
                this.cmdEdit.Tag = "0";
                this.cmdEdit.Text = "取消[&C]";
                this.grdExchangeInfo.Enabled = false;
                // "-1" stands for no selection, so cancel can restore the empty state.
                if (this.cboHospital.SelectedIndex >= 0)
                {
                    this.sOldHospital = this.cboHospital.SelectedValue.ToString();
                }
                else
                {
                    this.sOldHospital = "-1";
                }

                // The type boxes unlock, so the bill can be switched between ordinary, treatment
                // and service-fee while editing.
                this.chkZlxmfy.Enabled = true;
                this.chkYSFWF.Enabled = true;
                // An item bill keeps its number and e-invoice fields locked and allows only the
                // count and item to change. An ordinary bill allows editing of number, invoice
                // data and amount.
                if (this.chkZlxmfy.Checked || this.chkYSFWF.Checked)
                {
                    cboZlxmfy.Enabled = true;
                    txtDanJuHao.Enabled = false;
                    this.txtElectronicInvoice_NO.Enabled = false;
                    this.txtElectronicInvoice_CODE.Enabled = false;
                    this.txtElectronicInfo_Check.Enabled = false;
                    this.txtElectronicInfo_Date.Enabled = false;
                    txtBillCount.Enabled = true;
                    txtSum.Enabled = false;
                    // The show-all service option is offered only when the record being edited is
                    // a service-fee bill.
                    if (chkYSFWF.Checked)
                    {
                        this.chkShowAllYiShi.Enabled = true;
                    }
                }
                else
                {
                    cboZlxmfy.Enabled = false;
                    txtDanJuHao.Enabled = true;
                    this.txtElectronicInvoice_NO.Enabled = true;
                    this.txtElectronicInvoice_CODE.Enabled = true;
                    this.txtElectronicInfo_Check.Enabled = true;
                    this.txtElectronicInfo_Date.Enabled = true;
                    txtBillCount.Enabled = true;
                    txtSum.Enabled = true;
                    this.chkShowAllYiShi.Enabled = false;
                }
                if (this.cboZlxmfy.SelectedIndex > -1)
                {
                    this.sOldZlxmfy = this.cboZlxmfy.SelectedValue.ToString();
                }
                else
                {
                    this.sOldZlxmfy = "-1";
                }
                this.sOldDanJuHao = this.txtDanJuHao.Text.Trim();
                this.sOldELECTRONICINVOICE_CODE = this.txtElectronicInvoice_CODE.Text.Trim();
                this.sOldELECTRONICINVOICE_Check = this.txtElectronicInfo_Check.Text.Trim();
                this.sOldElectronicDate = this.txtElectronicInfo_Date.Text.Trim();
                this.sOldELECTRONICINVOICE_NO = this.txtElectronicInvoice_NO.Text.Trim();
                this.sOldBillCount = this.txtBillCount.Text.Trim();
                this.sOldSum = this.txtSum.Value.ToString();

                // Every button that could reload the grid or start another operation stays off
                // until Save or Cancel.
                this.cboHospital.Enabled = true;
                chkShowAllHosp.Enabled = true;
                this.cmdClear.Enabled = false;
                this.cmdQuery.Enabled = false;
                this.cmdDelete.Enabled = false;
                this.cmdNew.Enabled = false;
                this.cmdSave.Enabled = true;
                this.cmdGenApproveTab.Enabled = false;

            }
            else
            {
                this.cmdEdit.Tag = "1";
                this.cmdEdit.Text = "编辑[&E]";
                this.grdExchangeInfo.Enabled = true;
                // Cancel restores the values captured when edit began, then locks every input
                // again.
                this.cboHospital.SelectedValue = this.sOldHospital;
                // The inputs are enabled while the snapshots are written back and locked again
                // further down. SelChange uses the same pattern when it loads a row.
                this.txtBillCount.Enabled = true;

                this.txtDanJuHao.Enabled = true;
                this.txtElectronicInvoice_NO.Enabled = true;
                this.txtElectronicInvoice_CODE.Enabled = true;
                this.txtElectronicInfo_Check.Enabled = true;
                this.txtElectronicInfo_Date.Enabled = true;

                this.txtDanJuHao.Value = this.sOldDanJuHao;
                this.txtElectronicInvoice_NO.Value = this.sOldELECTRONICINVOICE_NO;
                this.txtElectronicInvoice_CODE.Value = this.sOldELECTRONICINVOICE_CODE;
                this.txtElectronicInfo_Check.Value = this.sOldELECTRONICINVOICE_Check;
                this.txtElectronicInfo_Date.Value = this.sOldElectronicDate;
                // Assigning the item can fire cboZlxmfy_SelectedValueChanged, which may rewrite
                // the amount or the count. Restoring the amount and count after it keeps the
                // snapshot values.
                this.cboZlxmfy.SelectedValue = this.sOldZlxmfy;
                this.txtSum.Value = this.sOldSum;
                this.txtBillCount.Value = this.sOldBillCount;

                // After the restore, every input and both type boxes lock again, which matches the
                // read-only view SelChange leaves.
                this.chkZlxmfy.Enabled = false;
                this.chkYSFWF.Enabled = false;
                cboZlxmfy.Enabled = false;
                txtDanJuHao.Enabled = false;
                this.txtElectronicInvoice_NO.Enabled = false;
                this.txtElectronicInvoice_CODE.Enabled = false;
                this.txtElectronicInfo_Check.Enabled = false;
                this.txtElectronicInfo_Date.Enabled = false;
                txtSum.Enabled = false;
                txtBillCount.Enabled = false;
                cboZlxmfy.Enabled = false;
                this.cboHospital.Enabled = false;
                chkShowAllHosp.Enabled = false;
                this.chkShowAllYiShi.Enabled = false;
                this.cmdClear.Enabled = true;
                this.cmdQuery.Enabled = true;
                this.cmdDelete.Enabled = true;
                this.cmdNew.Enabled = true;
                this.cmdSave.Enabled = false;
                this.cmdGenApproveTab.Enabled = true;


            }
        }

        /*
         * 函数名称: grdExchangeInfo_SelChange
         * 函数功能: 医药费用显示ＧＲＩＤ的当前选中行变更处理
         * 输入参数: sender、e
         * 返 回 值: 无
         * 函数说明: 无
         */
        private void grdExchangeInfo_SelChange(object sender, System.EventArgs e)
        {
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
            {
                return;
            }

            // RowSel 0 is taken as the header row, so it loads nothing.
            int iRow = this.grdExchangeInfo.RowSel;

            if (iRow == 0)
            {
                return;
            }
            // The personal hospital list is restored first. The full list is used only if the
            // row's hospital is not in it.
            this.chkShowAllHosp.Checked = false;
            chkShowAllHosp_CheckedChanged(null, null);
            // These keys drive the rest of the form. Edit reads sExchangeSN and sApproveTableNo,
            // and save sends sExchangeSN as the record key.
            this.sExchangeSN = System.Convert.ToString(this.grdExchangeInfo[iRow, "SN"]);//交易流水号
            this.sApproveTableNo = System.Convert.ToString(this.grdExchangeInfo[iRow, "Approve_Tab_No"]);
            this.sExpBatchNo = System.Convert.ToString(this.grdExchangeInfo[iRow, "Exp_Batch_No"]);

            this.txtDanJuHao.Enabled = true;
            this.txtElectronicInvoice_NO.Enabled = true;
            this.txtElectronicInvoice_CODE.Enabled = true;
            this.txtElectronicInfo_Check.Enabled = true;
            this.txtElectronicInfo_Date.Enabled = true;
            this.txtBillCount.Enabled = true;

            this.chkZlxmfy.Enabled = true;
            this.chkYSFWF.Enabled = true;
            this.cboZlxmfy.Enabled = true;

            // Values are loaded while the inputs are briefly enabled, and all of them are disabled
            // again at the end. The grid shows records read-only until Edit is pressed.
            this.txtDanJuHao.Value = this.grdExchangeInfo[iRow, "CHARGE_NO"].ToString();
            this.txtElectronicInvoice_CODE.Value = Convert.ToString(this.grdExchangeInfo[iRow, "ELECTRONICINVOICE_CODE"]);
            this.txtElectronicInvoice_NO.Value = Convert.ToString(this.grdExchangeInfo[iRow, "ELECTRONICINVOICE_NO"]);
            this.txtElectronicInfo_Check.Value = Convert.ToString(this.grdExchangeInfo[iRow, "ELECTRONICINVOICE_CHECK"]);
            // The stored invoice date is passed through GetDisplayDatetimeEx before it reaches the
            // date box.
            this.txtElectronicInfo_Date.Value = Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.DataConvert.GetDisplayDatetimeEx((this.grdExchangeInfo[iRow, "ELECTRONICINVOICE_DATE"]));
            this.txtBillCount.Value = this.grdExchangeInfo[iRow, "Bill_Count"].ToString();
            this.txtSum.Value = Convert.ToDecimal(this.grdExchangeInfo[iRow, "Fee_Amnt"]);

            // The full service-fee list is bound before the hospital is set. reSetYSFWF, called
            // below, may then narrow it to the hospital's level.
            ControlCommon.BindingDataTableToComboBox(this.dtYSFWF, this.cboZlxmfy, "ITEM_NAME", "ITEM_SN");
            // The handler is detached while the hospital is set from the grid row. reSetYSFWF then
            // runs once, explicitly, after both the hospital and the "show all" fallback are
            // settled, rather than once for every assignment.
            this.cboHospital.SelectedValueChanged -= cboHospital_SelectedValueChanged;
            this.cboHospital.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRow, "Medi_Org"]); ;
            // The personal hospital list may not contain a hospital the bill was recorded against.
            // When the first assignment finds no match, the combo is switched to the full list and
            // the value is assigned again.
            if (cboHospital.SelectedIndex <= -1)
            {
                chkShowAllHosp.Checked = true;
                this.cboHospital.SelectedValue = Convert.ToString(this.grdExchangeInfo[iRow, "Medi_Org"]); ;
            }
            this.cboHospital.SelectedValueChanged += cboHospital_SelectedValueChanged;
            reSetYSFWF();
            //判断是否诊疗类型,是检验类型
            if (this.dicZhenLiaoFeiYong.ContainsKey((this.grdExchangeInfo[iRow, "CHARGE_NO"].ToString())))
            {
                chkZlxmfy.Checked = true;
                chkYSFWF.Checked = false;
                this.cboZlxmfy.SelectedValue = this.grdExchangeInfo[iRow, "Charge_No"].ToString();
            }
            //判断是否医事服务,是医事服务
            else if (dicYiShiFuWuCode.ContainsKey((this.grdExchangeInfo[iRow, "CHARGE_NO2"].ToString())))
            {
                chkYSFWF.Checked = true;
                chkZlxmfy.Checked = false;
                string chargeNo = this.grdExchangeInfo[iRow, "CHARGE_NO2"].ToString();
                // Selecting the item can fire cboZlxmfy_SelectedValueChanged. That handler
                // rewrites the bill number from dicYiShiFuWuCode and prices the bill from the
                // current count.
                this.cboZlxmfy.SelectedValue = chargeNo;
                // A service item missing from the level-filtered list is found by switching to the
                // full list and selecting again.
                if (cboZlxmfy.SelectedIndex <= -1)
                {
                    chkShowAllYiShi.Checked = true;
                    this.cboZlxmfy.SelectedValue = chargeNo;
                }
            }
            else
            {
                chkYSFWF.Checked = false;
                chkZlxmfy.Checked = false;
                // ClearCombo and the unchecks above can run handlers that blank the bill number
                // and invoice fields, so these are read from the row again.
                ControlCommon.ClearCombo(cboZlxmfy);
                this.txtDanJuHao.Value = this.grdExchangeInfo[iRow, "Charge_No"].ToString();

                this.txtElectronicInvoice_CODE.Value = Convert.ToString(this.grdExchangeInfo[iRow, "ELECTRONICINVOICE_CODE"]);
                this.txtElectronicInvoice_NO.Value = Convert.ToString(this.grdExchangeInfo[iRow, "ELECTRONICINVOICE_NO"]);
                this.txtElectronicInfo_Check.Value = Convert.ToString(this.grdExchangeInfo[iRow, "ELECTRONICINVOICE_CHECK"]);
                this.txtElectronicInfo_Date.Value = Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.DataConvert.GetDisplayDatetimeEx((this.grdExchangeInfo[iRow, "ELECTRONICINVOICE_DATE"]));
            }
            // The amount is read again after the combo handlers, which may have priced the bill as
            // count × item price. The panel must show the stored amount instead.
            this.txtSum.Value = Convert.ToDecimal(this.grdExchangeInfo[iRow, "Fee_Amnt"]);

            this.txtDanJuHao.Enabled = false;
            this.txtElectronicInvoice_NO.Enabled = false;
            this.txtElectronicInvoice_CODE.Enabled = false;
            this.txtElectronicInfo_Date.Enabled = false;
            this.txtElectronicInfo_Check.Enabled = false;
            this.txtBillCount.Enabled = false;
            this.chkZlxmfy.Enabled = false;
            this.chkYSFWF.Enabled = false;
            this.cboZlxmfy.Enabled = false;
            this.chkShowAllYiShi.Enabled = false;
            this.txtSum.Enabled = false;
        }

        /// <summary>
        /// Returns every key whose value equals the given value, joined with commas, or an empty
        /// string when none match.
        /// </summary>
        private string GetKeyByValue(Dictionary<string, string> dic, string value)
        {
            string result = string.Empty;
            foreach (KeyValuePair<string, string> kvp in dic)
            {
                if (kvp.Value.ToString() == value)
                {
                    result += (string.IsNullOrEmpty(result) ? "" : ",") + kvp.Key;
                }
            }
            return result;
        }

        /// <summary>
        /// 保存按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            // A hospital must be selected from the current list. Typed text that matches no row
            // leaves SelectedIndex at -1.
            if (this.cboHospital.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择定点医疗机构！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboHospital.Focus();
                return;
            }
            // The count must be at least 1. The box holds a long shown as at most three digits, so
            // in practice the count runs from 1 to 999.
            if (this.txtBillCount.ValueIsDbNull || Convert.ToInt32(this.txtBillCount.Value) <= 0)
            {
                MessageBox.Show(this, "请录入单据张数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtBillCount);
                return;
            }
            if (!string.IsNullOrEmpty(this.txtDanJuHao.Text.Trim()))
            {
                // Duplicate bill numbers are checked only for ordinary bills. Treatment and
                // service-fee bills use the item code as the bill number, so many records share
                // it. sExchangeSN is passed so that the record being edited is not counted against
                // itself.
                if (!this.chkZlxmfy.Checked && !this.chkYSFWF.Checked && this.exchangeFacade.IsDanJuHaoExists(this.txtDanJuHao.Text.Trim(), this.sExchangeSN))
                {
                    MessageBox.Show(this, "该单据号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtDanJuHao);
                    return;
                }

                // A bill number and e-invoice data are mutually exclusive. With a bill number, all
                // four e-invoice fields must be empty. Without one, all four must be filled.
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                    !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                    !string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                    !String.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                {
                    MessageBox.Show(this, "单据号和电子发票信息二选一录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtDanJuHao);
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                    string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                    string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                    string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                {
                    MessageBox.Show(this, "单据号和电子发票信息二选一录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtDanJuHao);
                    return;
                }
            }

            // 诊疗项目费用和医事服务费用单据号不能为空
            if (this.chkYSFWF.Checked || this.chkZlxmfy.Checked)
            {
                // Item bills get their number from the chosen item through the combo handler, so
                // an empty number here means no item was picked.
                if (string.IsNullOrEmpty(this.txtDanJuHao.Text.Trim()))
                {
                    MessageBox.Show(this, "单据号不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtDanJuHao);
                    return;
                }
            }
        
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()))
            {
                // GetStringLength is used here instead of string.Length. The control MaxLength
                // values 8, 10 and 6 match these required lengths.
                if(Zalvovik.PelmeRia.DataCollection.Common.DataVerify.GetStringLength(this.txtElectronicInvoice_CODE.Text.Trim()) != 8)
                {
                    MessageBox.Show(this, "电子发票代码必须是8位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtElectronicInvoice_CODE.Focus();
                    return;
                }
            }

            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()))
            {
                if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.GetStringLength(this.txtElectronicInvoice_NO.Text.Trim()) != 10)
                {
                    MessageBox.Show(this, "电子发票号码必须是10位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtElectronicInvoice_NO.Focus();
                    return;
                }
            }

            if (!string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()))
            {
                if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.GetStringLength(this.txtElectronicInfo_Check.Text.Trim()) != 6)
                {
                    MessageBox.Show(this, "电子发票校验码必须是6位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtElectronicInfo_Check.Focus();
                    return;
                }
            }

            if (!this.txtElectronicInfo_Date.ValueIsDbNull)
            {
                // The invoice date may be today but not later. Today's date alone is compared, so
                // any time part of the entered value does not matter.
                if (Convert.ToDateTime(this.txtElectronicInfo_Date.Text) > DateTime.Now.Date)
                {
                    MessageBox.Show(this, "开票日期不能大于当前日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtElectronicInfo_Date);
                    return;
                }
            }
        
            /*电子发票代码，电子发票号码,电子发票校验码，开票日期要不全为空（刚进入修改或者清空数据），要不全不为空，不能出现部分为空情况 */
            if (string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
            {
                //返回真说明电子发票代码和电子发票号码不全为空
                if (!(string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) &&
                string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) &&
                string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) &&
                string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim())))
                {
                    MessageBox.Show(this, "电子发票代码，电子发票号码,电子发票校验码、开票日期和电子发票金额五项同时为空或者同时不为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtElectronicInvoice_CODE);
                    return;
                }
            }
            #region 判断电子发票代码和发票号码是否在数据库中存在
            // The code and number together identify an e-invoice. The facade reports the user who
            // already recorded it, and the current record is excluded.
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) &&
                !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()))
            {
                // The facade fills this with the name of the operator whose record already holds
                // the same invoice code and number.
                string userName = string.Empty;
                //判断电子发票代码和电子发票号码组合是否已经采集过
                if (this.exchangeFacade.IsELECTRONICINVOICE(this.txtElectronicInvoice_CODE.Text.Trim(),
                    this.txtElectronicInvoice_NO.Text.Trim(),
                    this.sExchangeSN,
                    out userName))
                {
                    MessageBox.Show(this, string.Format("该电子发票号已经采集，被{0}人员使用！", userName), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtElectronicInvoice_CODE);
                    return;
                }
            }
            #endregion
            try
            {
                // A zero or negative amount is allowed only for treatment and service-fee bills,
                // whose amount is computed from the item price. The catch handles Value text that
                // cannot convert to a decimal.
                if (!this.chkZlxmfy.Checked && !this.chkYSFWF.Checked &&
                    (this.txtSum.ValueIsDbNull || Convert.ToDecimal(this.txtSum.Value) <= 0))
                {
                    MessageBox.Show(this, "费用总金额为零，请录入费用金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtSum);
                    return;
                }
            }
            catch
            {
                MessageBox.Show(this, "费用金额必须是数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (this.sBelongCorpNoFeeStartMonth.Length > 0)
            {
                // Both sides are yyyyMMdd strings, so an ordinal compare orders them by date. For
                // example, arrears starting 202403 block every save after 20240301.
                if (string.Compare(DateTime.Today.ToString("yyyyMMdd"), this.sBelongCorpNoFeeStartMonth + "01") > 0)
                {
                    MessageBox.Show(this, "参保人所在单位自" + this.sBelongCorpNoFeeStartMonth + "开始欠费，之后发生的费用不能报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            bool bExchHasApprovedTab = false;


            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.waitWindow.Show("正在保存数据......");
                // The record is built only from form state. sCorpSN and sPsnSN come from the last
                // query, so every save belongs to the person last looked up.
                Zalvovik.PelmeRia.DataCollection.Common.Data.ExchangeInfo exchangeInfo = new Zalvovik.PelmeRia.DataCollection.Common.Data.ExchangeInfo();
                // An empty SN is expected for a new record. The same facade call adds or updates
                // depending on whether the SN is set.
                exchangeInfo.SN = this.sExchangeSN; //交易流水号
                exchangeInfo.DeclareCorp = sCorpSN;
                exchangeInfo.PsnSN = this.sPsnSN;
                // Every record saved here uses the Normal type, the same value cmdGenApproveTab
                // passes when it builds approval tables.
                exchangeInfo.MedicalType = ((int)HandCraftTypeEnum.Normal).ToString();
                exchangeInfo.AreaFlag = "1"; // 默认为本地就诊
                exchangeInfo.MediOrg = this.cboHospital.SelectedValue.ToString();
                exchangeInfo.ChargNo = this.txtDanJuHao.Text.Trim();
                exchangeInfo.ELECTRONICINVOICE_CODE = this.txtElectronicInvoice_CODE.Text.Trim();
                exchangeInfo.ELECTRONICINVOICE_CHECK = this.txtElectronicInfo_Check.Text.Trim();
                exchangeInfo.ELECTRONICINVOICE_NO = this.txtElectronicInvoice_NO.Text.Trim();
                exchangeInfo.ELECTRONICINVOICE_DATE = Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.DataConvert.ToDigitalDate(this.txtElectronicInfo_Date.Text).ToString();
                if (this.chkYSFWF.Checked)
                {
                    // For service-fee bills the selected ITEM_SN goes into ChargNo2. ChargNo then
                    // holds the item code that the combo handler put into the bill number box.
                    exchangeInfo.ChargNo2 = this.cboZlxmfy.SelectedValue.ToString();
                }
                exchangeInfo.InhType = ""; // 住院类型 
                exchangeInfo.InhMode = "";
                // The bill count goes out as the box text and the amount as the string form of its
                // Value. For item bills, the amount is the computed count × price.
                exchangeInfo.BillCount = System.Convert.ToString(this.txtBillCount.Text);
                exchangeInfo.FeeAmnt = this.txtSum.Value.ToString();
                exchangeInfo.Operator = OperatorInfo.OperatorId;
                // Each record is tagged with the Import data source, matching the value approval
                // generation passes.
                exchangeInfo.DataSource = ((int)HandCraftDataSource.Import).ToString();
                // An exception here skips the success message and the button reset. The finally
                // block below still hides the wait window and restores the cursor.
                this.exchangeFacade.AddOrUpdateExchangeInfo(exchangeInfo, null);
                if (bExchHasApprovedTab)
                {

                    MessageBox.Show(this, "手工报销审批单信息已经发生变化，请重新打印审批单！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "交易信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cmdNew.Text = "新增[&N]";
                // An int Tag still works here. Convert.ToString(1) gives "1", which both toggles
                // treat as the not-cancel state.
                this.cmdNew.Tag = 1;
                this.cmdEdit.Text = "编辑[&E]";
                this.cmdEdit.Tag = 1;
                // A save ends both add and edit, so opStatus and both toggle buttons return to
                // their idle state here.
                this.opStatus = enumOpStatus.opNone;
                this.cmdClear.Enabled = true;
                this.cmdQuery.Enabled = true;
                this.cmdNew.Enabled = true;
                this.cmdDelete.Enabled = true;
                this.cmdEdit.Enabled = true;
                this.cmdSave.Enabled = false;
                this.cmdGenApproveTab.Enabled = true;

                this.grdExchangeInfo.Enabled = true;
                // Setting this true rebinds the hospital combo to the full list, so the reloaded
                // rows can show any hospital.
                chkShowAllHosp.Checked = true;
                chkShowAllHosp.Enabled = false;
                this.cboHospital.Enabled = false;
                this.chkShowAllYiShi.Enabled = false;
                // The reload clears sExchangeSN and reselects the first row, so the detail panel
                // shows a stored record rather than the values just typed.
                this.QueryAndDisplayExchangeInfo(this.sCorpSN, this.sPsnSN); // 显示交易信息列表

                this.cmdNew.Focus();
            }

            finally
            {
                // This also runs after the success path, which already hid the window. When an
                // exception is thrown, this is the only place the window is hidden.
                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// 退出按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 查询按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdQuery_Click(object sender, System.EventArgs e)
        {
            string sResult = "";
            string sError = "";
            // The checks run from cheapest to costliest: empty text, then length, then the
            // checksum, and only then the service call.
            if (string.IsNullOrEmpty(this.txtIDCard.Text.Trim()))
            {
                MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            // txtIDCard.MaxLength is 18, so this mainly guards text assigned through SIdCard.
            if (txtIDCard.Text.Trim().Length > 18)
            {
                MessageBox.Show(this, "系统目前只接受小于等于18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            else
            {
                // Foreign ID numbers skip the checksum verification.
                if (!Zalvovik.PelmeRia.DataCollection.Common.DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()))
                {
                    if (!Zalvovik.PelmeRia.DataCollection.Common.DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out sResult, out sError))
                    {
                        MessageBox.Show(this, sError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(this.txtIDCard);
                        return;
                    }

                }
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");

                // The operator's CorpSn and the application info are sent along with the ID.
                DataSet ds = this.exchangeFacade.GetPersonByIdCard(txtIDCard.Text.Trim(), OperatorInfo.CorpSn, AppVersionInfo.App_info);
                if (!string.IsNullOrEmpty(sError))
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, sError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Only the first returned row is used, for both the display fields and the
                // hospital list.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    string sPiIDNo = Convert.ToString(ds.Tables[0].Rows[0]["IDCARD"]);
                    string sPiName = Convert.ToString(ds.Tables[0].Rows[0]["PSN_NAME"]);
                    string sFeePsnType = Convert.ToString(ds.Tables[0].Rows[0]["FEEPSNTYPE"]);    // 费用拨付类型
                    string sPsnState = Convert.ToString(ds.Tables[0].Rows[0]["status"]);
                    // These are stored before the insured-state checks below. They change even
                    // when the person is then refused and the method returns early.
                    sCorpSN = Convert.ToString(ds.Tables[0].Rows[0]["CorpSN"]);    // 用人单位单位编号
                    sPsnSN = Convert.ToString(ds.Tables[0].Rows[0]["PsnSN"]);
                    DataSet dsPsnState = exchangeFacade.GetPsnSSState(sPsnSN);
                    // When the state query returns no rows, both insurance checks are skipped and
                    // the person is shown.
                    if (dsPsnState.Tables[0].Rows.Count > 0)
                    {
                        // A row with SSTYPE '21' and PSNSSSTATE '0' blocks reimbursement before
                        // any person data is shown. The second check asks the facade for the
                        // overall insured state.
                        if (dsPsnState.Tables[0].Select("SSTYPE = '21' AND PSNSSSTATE = '0'").Length > 0)   // 当前没有门诊险
                        {
                            MessageBox.Show(this, "公民身份号码为" + sPiIDNo + "的人员" + sPiName + "当前没有参加医疗保险,不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtIDCard);
                            return;
                        }
                        else if (exchangeFacade.GetPersonSSState(sPsnSN) == 0)   // 当前为未参保状态
                        {
                            MessageBox.Show(this, "公民身份号码为" + sPiIDNo + "的人员" + sPiName + "当前处于未参保状态，不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtIDCard);
                            return;
                        }
                    }
                    this.txtName.Text = Convert.ToString(ds.Tables[0].Rows[0]["Psn_Name"]);
                    this.txtSex.Text = Convert.ToString(ds.Tables[0].Rows[0]["Sex"]);
                    this.txtMedPsnType.Text = Convert.ToString(ds.Tables[0].Rows[0]["MEDPSNTYPE_NAME"]);
                    this.txtSSN.Text = Convert.ToString(ds.Tables[0].Rows[0]["SSN"]);
                    this.txtCorpName.Text = Convert.ToString(ds.Tables[0].Rows[0]["Corp_Name"]);

                    // An empty PsnSN means no person record, even when a row came back. The edit
                    // buttons stay disabled in that case.
                    if (this.sPsnSN.Length == 0)
                    {
                        MessageBox.Show(this, "没有查询到该公民身份号码报销人员信息，请确认录入的号码是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(this.txtIDCard);
                    }
                    else
                    {
                        // The outpatient entry button is enabled only once a person record is
                        // found.
                        this.btnInput.Enabled = true;
                        StringBuilder condition = new StringBuilder();
                        // This builds an OR filter over the person's designated hospital columns
                        // hosp_1 to hosp_5. Each term starts with "Or ", and the first three
                        // characters are stripped below, e.g. "(Mi_Code = 'A')Or (Mi_Code = 'B')".
                        for (int i = 1; i <= 5; i++)
                        {
                            string hospName = "hosp_" + i;
                            if (ds.Tables[0].Rows[0][hospName] != System.DBNull.Value || !String.IsNullOrEmpty(ds.Tables[0].Rows[0][hospName].ToString()))
                            {
                                condition.Append("Or (Mi_Code = '").Append(ds.Tables[0].Rows[0][hospName]).Append("')");
                            }
                        }
                        // With no hospitals, the condition is passed to the facade as an empty
                        // string.
                        if (condition.Length > 0)
                            condition.Remove(0, 3);
                        // The result becomes rsMyHospital, the list used whenever chkShowAllHosp
                        // is unchecked.
                        rsMyHospital = exchangeFacade.GetSpecialHospital(condition.ToString());                        
                        this.cmdNew.Enabled = true;
                        this.cmdDelete.Enabled = true;
                        this.cmdEdit.Enabled = true;
                        this.cmdGenApproveTab.Enabled = true;
                        this.cmdNew.Focus();
                    }

                    // The grid reload runs even when no person record was found, using the values
                    // just read.
                    QueryAndDisplayExchangeInfo(this.sCorpSN, this.sPsnSN);

                    // The bill count stays locked after a query until New or Edit unlocks it.
                    txtBillCount.Enabled = false;
                }
                else
                {
                    // When no row comes back at all, the previous person's fields, keys and grid
                    // are left as they were.
                    waitWindow.Hide();
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "没有数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// 查询交易信息，并显示在医疗费用显示 grid 中
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <param name="psnSN">个人编号</param>
        private void QueryAndDisplayExchangeInfo(string corpSN, string psnSN)
        {
            // The grid and the selection keys are cleared before the fetch. A failed fetch
            // therefore leaves no row selected, and Edit refuses to start.
            int iFixedRowNo = this.grdExchangeInfo.Rows.Fixed;
            this.grdExchangeInfo.Rows.Count = iFixedRowNo;
            this.sExchangeSN = "";
            this.sApproveTableNo = "";
            this.sExpBatchNo = "";
            string sErrMsg = "";
            try
            {
                // The facade takes the person SN first and the unit SN second, the reverse of this
                // method's parameter order.
                DataSet ds = exchangeFacade.GetTrsnsExchangeInfo(psnSN, corpSN);
                if (!string.IsNullOrEmpty(sErrMsg))
                {
                    MessageBox.Show(this, sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    // SelChange is detached while FillGrid loads rows, so the handler does not
                    // fire for each intermediate selection. It is then called once by hand so the
                    // detail fields show the current row.
                    this.grdExchangeInfo.SelChange -= new System.EventHandler(this.grdExchangeInfo_SelChange);
                    ControlCommon.FillGrid(this.grdExchangeInfo, dt);
                    this.grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);

                    // Called with null arguments, the handler reads only RowSel, so it works
                    // without a real event.
                    this.grdExchangeInfo_SelChange(null, null);
                    // Column widths are recalculated after filling so that the new values fit.
                    this.grdExchangeInfo.AutoSizeCols();
                }
                // The first data row is selected so that sExchangeSN and the detail fields point
                // at a real record. They were cleared above and stay empty when the person has no
                // bills.
                if (this.grdExchangeInfo.Rows.Count > iFixedRowNo)    // 有数据
                {
                    this.grdExchangeInfo.Select(iFixedRowNo, this.grdExchangeInfo.Cols.Fixed);
                }
                else
                {
                    // When the person has no bills, the detail panel is emptied and locked so
                    // nothing from the previous person stays visible.
                    this.chkShowAllHosp.Checked = false;
                    this.chkShowAllYiShi.Checked = false;
                    this.chkYSFWF.Checked = false;
                    this.chkZlxmfy.Checked = false;
                    // Clearing the hospital fires cboHospital_SelectedValueChanged. chkYSFWF was
                    // already unchecked above, so reSetYSFWF changes nothing.
                    this.cboHospital.SelectedIndex = -1;
                    this.cboZlxmfy.SelectedIndex = -1;
                    txtDanJuHao.Enabled = false;
                    this.txtElectronicInvoice_NO.Enabled = false;
                    this.txtElectronicInvoice_CODE.Enabled = false;
                    this.txtElectronicInfo_Date.Enabled = false;
                    this.txtElectronicInfo_Check.Enabled = false;
                    this.txtBillCount.Enabled = false;
                    this.txtSum.Enabled = false;
                    this.txtDanJuHao.Value = string.Empty;
                    this.txtElectronicInvoice_CODE.Value = string.Empty;
                    this.txtElectronicInfo_Check.Value = string.Empty;
                    this.txtElectronicInvoice_NO.Value = string.Empty;
                    this.txtElectronicInfo_Date.Value = string.Empty;
                    this.txtBillCount.Value = string.Empty;
                    this.txtSum.Value = string.Empty;
                }
                // The totals are recomputed from whatever the grid now holds, and are zero when it
                // is empty.
                this.SetGrdRecordNumText(); // 设置交易信息 grid 的行数和总金额
            }
            catch (Exception ex)
            {
                // Any exception from the fetch or the fill lands here, and the totals are then not
                // recomputed.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置交易信息 grid 的行数和总金额
        /// </summary>
        private void SetGrdRecordNumText()
        {
            int iBillCount = 0;
            Decimal dFeeAmnt = 0;
            // Example: two rows with Bill_Count 2 and 3 and Fee_Amnt 10.50 and 4.50 give totals of
            // 5 bills and 15.00.
            for (int i = this.grdExchangeInfo.Rows.Fixed; i < this.grdExchangeInfo.Rows.Count; i++)
            {
                // Totals cover every data row and skip the fixed header rows. A null cell converts
                // to 0.
                iBillCount += Convert.ToInt32(this.grdExchangeInfo[i, "Bill_Count"]);
                dFeeAmnt += Convert.ToDecimal(this.grdExchangeInfo[i, "Fee_Amnt"]);
            }
            // The summary boxes are made writable only long enough to set their values.
            ctxtSumDj.ReadOnly = false;
            ctxtSumJe.ReadOnly = false;
            ctxtSumDj.Value = iBillCount;
            ctxtSumJe.Value = dFeeAmnt;
            ctxtSumDj.ReadOnly = true;
            ctxtSumJe.ReadOnly = true;
        }

        /// <summary>
        /// 生成本次住院所有未生成审批单的交易
        /// </summary>
        private void cmdGenApproveTab_Click(object sender, System.EventArgs e)
        {
            // With no rows there is nothing to group, so generation stops before any check or
            // call.
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要生成手工报销审批表的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The loop starts at 0, not at Rows.Fixed, so the header rows are inspected too. Any
            // row with this medi_org code or an empty one stops generation, as the message says.
            for (int i = 0; i < this.grdExchangeInfo.Rows.Count; i++)
            {
                if (this.grdExchangeInfo.Rows[i]["medi_org"].ToString() == "66666666" || this.grdExchangeInfo.Rows[i]["medi_org"].ToString() == "")
                {
                    MessageBox.Show(this, "汇总医院的费用不能生成审核表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // The operator confirms before any approval data is built.
            if (MessageBox.Show(this, "生成审批表后的单据信息将不能再修改，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            string sErrMsg = "";

            HandcraftDataTableInfo getHandcraftDataTableInfo = new HandcraftDataTableInfo();//声明ＨＡＮＤＣＲＡＦＴＤＡＴＡＢＡＳＥ函数类
            //构造一个手工费用报销单的DataTable
            DataTable approveTable = getHandcraftDataTableInfo.CreateHandcraftApproveDataTable(((int)HandCraftDataSource.Import).ToString());
            // The facade builds the approval rows into approveTable for this person and unit.
            // Nothing is written until the user confirms in the dialog. An error text stops the
            // process before the dialog opens.
            exchangeFacade.MakeApproveHasGroup(AppVersionInfo.App_info, OperatorInfo.CorpSn, sPsnSN, sCorpSN, ((int)HandCraftTypeEnum.Normal).ToString(), ((int)HandCraftDataSource.Import).ToString(),
                                               ref approveTable, out sErrMsg);
            if (!string.IsNullOrEmpty(sErrMsg))
            {
                MessageBox.Show(this, sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The dialog gets the same type and data-source values used to build the table. It
            // shows the proposed tables before anything is stored.
            ConfirmApproveTableForm dlg = new ConfirmApproveTableForm();
            dlg.MedType = ((int)HandCraftTypeEnum.Normal).ToString();
            dlg.DataSource = ((int)HandCraftDataSource.Import).ToString();
            dlg.ApproveTable = approveTable;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only an OK in the dialog stores the tables, under the current operator's ID.
                exchangeFacade.AddApprove(OperatorInfo.OperatorId, approveTable, ((int)HandCraftDataSource.Import).ToString());
                if (!string.IsNullOrEmpty(sErrMsg))
                {
                    MessageBox.Show(this, sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Each row of approveTable counts as one approval table, so a table with 3 rows is
                // reported as 3 approval tables.
                if (MessageBox.Show(this, "手工报销审批表生成完毕! 共生成了" + approveTable.Rows.Count + "张审批表，是否打印？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    #region " 准备并打印手工报销费用审批表 "
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        waitWindow.Show("正在准备打印数据，请稍候......");
                        PrintCommonForm frmPreview = new PrintCommonForm();
                        // The report template is loaded from the Template folder under the
                        // start-up path. A missing file throws, and the catch rethrows it.
                        string reportFileName = Application.StartupPath + @"\Template\" + "HAND_APPROVE_TABLE.xml";
                        frmPreview.Report.Load(reportFileName, "HAND_APPROVE_TABLE");
                        // The preview reads directly from approveTable, the same rows that were
                        // just stored.
                        frmPreview.Report.DataSource.Recordset = approveTable;
                        frmPreview.PrintPreview.Document = frmPreview.Report.Document;
                        // The report's title field is set before the preview is bound and shown.
                        frmPreview.Report.Fields["Label"].Value = "北京市医疗保险门诊上传费用审核表";
                        waitWindow.Hide();
                        // Re-querying refreshes the grid so the newly attached approval numbers
                        // lock those rows against edit and delete. The preview window shows after
                        // the refresh.
                        this.cmdQuery_Click(null, null);
                        // The preview is shown without blocking, so this form stays usable while
                        // it is open.
                        frmPreview.Show();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // The cursor is restored even when preparing the preview throws.
                        Cursor = Cursors.Default;
                    }
                    #endregion
                }
            }
        }

        private void txtIDCard_Validated(object sender, System.EventArgs e)
        {
            // This runs after focus has left the ID box and validation has passed, so it cannot
            // hold the focus. Errors are reported, and the text is selected for correction.
            if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))
            {
                return;
            }
            if (!Zalvovik.PelmeRia.DataCollection.Common.DataVerify.IsForeignIdCard(this.txtIDCard.Text.Trim()))
            {
                // Only 15- or 18-digit domestic numbers are verified. A valid 15-digit number is
                // replaced by the value the verifier returns in its first out parameter. Foreign
                // numbers, which start with a letter, must be exactly 18 characters.
                if ((this.txtIDCard.Text.Length == 15) || (this.txtIDCard.Text.Length == 18))
                {
                    string sErrNo = string.Empty;
                    string sErrMessage = string.Empty;
                    if (!Zalvovik.PelmeRia.DataCollection.Common.DataVerify.VerifyIdCardNo(this.txtIDCard.Text, out sErrNo, out sErrMessage))
                    {
                        MessageBox.Show(sErrMessage);
                        ControlCommon.SelectAllText(this.txtIDCard);
                        return;
                    }
                    else
                    {
                        if (this.txtIDCard.Text.Length == 15)
                        {
                            this.txtIDCard.Text = sErrNo;
                        }
                    }

                }
                else
                {
                    // A domestic number of any length other than 15 or 18 is refused here.
                    MessageBox.Show("请输入18位身份证号码。");
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }
            }
            else if (txtIDCard.Text.Trim().Length != 18)
            {
                MessageBox.Show("字母开头的证件号码必须为18位！");
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
        }

        /// <summary>
        /// Both type boxes route here, each passing itself as the sender.
        /// </summary>
        private void chkZlxmfy_CheckedChanged(object sender, EventArgs e)
        {
            DealZhenLiaoAndYiShi(sender);
        }





        /// <summary>
        /// This is shared by both type check boxes, which exclude each other. Checking one unchecks
        /// the other, and that re-enters this method through its CheckedChanged. The final block
        /// then sets the fields for whichever type, if any, is left.
        /// </summary>
        private void DealZhenLiaoAndYiShi(object sender)
        {
            CheckBox chkZLXMFY = sender as CheckBox;
            // Show-all service is locked first. Only the service branch below unlocks it again.
            chkShowAllYiShi.Enabled = false;
            if (chkZLXMFY != null)
            {
                if (chkZLXMFY.Checked)
                {
                    // The boxes are told apart by Name. Unchecking the other box re-enters this
                    // method with that box as sender. Because that box is now unchecked, the
                    // re-entry skips this block.
                    if (chkZLXMFY.Name == this.chkZlxmfy.Name)
                    {
                        this.chkYSFWF.Checked = false;
                    }
                    if (chkZLXMFY.Name == this.chkYSFWF.Name)
                    {
                        this.chkZlxmfy.Checked = false;
                    }
                }
            }
            // After the block above, at most one type box is checked, so only one of the next two
            // branches runs.
            if (this.chkZlxmfy.Checked)
            {

                cboZlxmfy.Enabled = true;
                // Treatment items bind the display column ITEM_NAME and the value column
                // ITEM_CODE. The value is both the dictionary key for the price and the bill
                // number.
                ControlCommon.BindingDataTableToComboBox(this.dataSetDictionary.Tables["D_ZhenLiaoXiangMuFeiYong"], this.cboZlxmfy, "ITEM_NAME", "ITEM_CODE");
                this.txtDanJuHao.Enabled = false;
                this.txtElectronicInvoice_NO.Enabled = false;
                this.txtElectronicInvoice_CODE.Enabled = false;
                this.txtElectronicInfo_Check.Enabled = false;
                this.txtElectronicInfo_Date.Enabled = false;
                this.txtSum.Enabled = false;
                txtBillCount.Enabled = true;
            }
            if (this.chkYSFWF.Checked)
            {
                cboZlxmfy.Enabled = true;
                // Service items bind the value column ITEM_SN. reSetYSFWF may then narrow the list
                // to the selected hospital's level.
                ControlCommon.BindingDataTableToComboBox(this.dtYSFWF, this.cboZlxmfy, "ITEM_NAME", "ITEM_SN");
                reSetYSFWF();
                this.txtDanJuHao.Enabled = false;
                this.txtElectronicInvoice_NO.Enabled = false;
                this.txtElectronicInvoice_CODE.Enabled = false;
                this.txtElectronicInfo_Date.Enabled = false;
                this.txtElectronicInfo_Check.Enabled = false;
                this.txtSum.Enabled = false;
                txtBillCount.Enabled = true;
                // This follows chkYSFWF.Enabled, which is false while a row is only being viewed.
                // Show-all service therefore opens only during New or Edit.
                chkShowAllYiShi.Enabled = this.chkYSFWF.Enabled ? true : false;
            }
            // With neither box checked, the bill is ordinary, so the number, invoice fields and
            // amount are typed by hand.
            if (!this.chkZlxmfy.Checked && !this.chkYSFWF.Checked)
            {

                cboZlxmfy.Enabled = false;
                this.txtDanJuHao.Enabled = true;
                this.txtElectronicInvoice_NO.Enabled = true;
                this.txtElectronicInvoice_CODE.Enabled = true;
                this.txtElectronicInfo_Date.Enabled = true;
                this.txtElectronicInfo_Check.Enabled = true;
                this.txtSum.Enabled = true;
                this.txtBillCount.Enabled = true;
                // Going back to an ordinary bill resets the count to 1, so the count typed for an
                // item bill is not carried over.
                this.txtBillCount.Value = 1;
                ControlCommon.ClearCombo(cboZlxmfy);
            }
        }

        #region 计算诊疗项目费用和单据张数
        private void CalculateSumOfZhenLiaoXiangMuFeiYong()
        {
            // This runs on every key release in the count box, so clearing the box shows this
            // message at once, whatever the bill type.
            if (this.txtBillCount.ValueIsDbNull || string.IsNullOrEmpty(this.txtBillCount.Text.Trim()))
            {
                MessageBox.Show(this, "请录入单据张数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtBillCount.Focus();
                return;
            }
            try
            {
                decimal money = 0;
                // The count box allows up to three digits, so the count here runs from 0 to 999.
                int count = Convert.ToInt32(this.txtBillCount.Text.Trim());
                if (this.chkZlxmfy.Checked)
                {
                    if (this.cboZlxmfy.SelectedIndex <= -1)
                    {

                        MessageBox.Show(this, "请选择诊疗项目费用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.cboZlxmfy.Focus();
                        return;
                    }
                    // Amount = count × item price, e.g. 3 bills × 25.00 = 75.00. The dictionaries
                    // map the combo value to ITEM_COST. A non-numeric count or price reaches the
                    // catch, which shows the bill-count message.
                    money = Convert.ToDecimal(dicZhenLiaoFeiYong[this.cboZlxmfy.SelectedValue.ToString()]);

                }
                else if (chkYSFWF.Checked)
                {
                    if (this.cboZlxmfy.SelectedIndex <= -1)
                    {

                        MessageBox.Show(this, "请选择医事服务项目费用！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.cboZlxmfy.Focus();
                        return;
                    }
                    money = Convert.ToDecimal(dicYiShiFuWu[this.cboZlxmfy.SelectedValue.ToString()]);
                }
                else
                {
                    // For an ordinary bill, the typed amount is left unchanged.
                    return;
                }
                // The decimal product replaces whatever amount was shown, including one typed
                // earlier.
                this.txtSum.Value = count * money;

            }
            catch
            {
                MessageBox.Show(this, "请录入单据张数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region 单据张数改变事件
        /// <summary>
        /// The amount is recalculated on every key release, so it follows the count as it is typed.
        /// </summary>
        private void txtBillCount_KeyUp(object sender, KeyEventArgs e)
        {
            // For ordinary bills this call returns without touching the amount, unless the box is
            // empty.
            this.CalculateSumOfZhenLiaoXiangMuFeiYong();
        }
        #endregion

        /// <summary>
        /// 门诊录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInput_Click(object sender, EventArgs e)
        {
            // The ID is passed as typed, without running the query checks again.
            string IDCard = this.txtIDCard.Text.Trim();

            #region 当已存在一个DiagExchangeInfoInputForm窗口时
            // An existing outpatient entry window is reused, not opened twice. The medical type
            // "11" and ID are pushed to it. This needs the form to be an MDI child, and MdiParent
            // must not be null.
            foreach (Form mdiChild in this.MdiParent.MdiChildren)
            {
                if (mdiChild.GetType().Equals(typeof(DiagExchangeInfoInputForm)))
                {
                    if (mdiChild.WindowState == FormWindowState.Minimized)
                    {
                        mdiChild.WindowState = FormWindowState.Normal;
                    }
                    // The window is brought to the front before the ID and type are assigned. The
                    // existing window gets the untrimmed text, while a new window below gets the
                    // trimmed IDCard.
                    mdiChild.Activate();
                    ((DiagExchangeInfoInputForm)mdiChild).PersonCardId = this.txtIDCard.Text;
                    ((DiagExchangeInfoInputForm)mdiChild).MedicalType = "11";
                    return;
                }
            }
            #endregion

            #region 创建新的DiagExchangeInfoInputForm窗口
            DiagExchangeInfoInputForm dlg = new DiagExchangeInfoInputForm();
            dlg.MedicalType = "11";
            dlg.PersonCardId = IDCard;
            // The new window joins the same MDI parent as this form.
            dlg.MdiParent = this.MdiParent;
            dlg.Show();
            #endregion
        }

        private void chkYSFWF_CheckedChanged(object sender, EventArgs e)
        {
            DealZhenLiaoAndYiShi(sender);
        }

        /// <summary>
        /// For the two listed bill numbers the amount can be typed by hand while the item combo is
        /// enabled. For all others it stays computed.
        /// </summary>
        public void IsYiShi()
        {
            // While the item combo is locked, the amount box's enabled state is left unchanged.
            if (this.cboZlxmfy.Enabled)
            {
                if (this.txtDanJuHao.Text == "w0101020010" || this.txtDanJuHao.Text == "w0101020019")
                {
                    this.txtSum.Enabled = true;
                }
                else
                {
                    this.txtSum.Enabled = false;
                }
            }
        }

        private void cboZlxmfy_SelectedValueChanged(object sender, EventArgs e)
        {
            // In item mode the bill number comes from the chosen item. A service-fee ITEM_SN maps
            // to its ITEM_CODE, and a treatment item uses its own code. The e-invoice fields are
            // cleared and locked because the two entry styles exclude each other.
            if (this.chkZlxmfy.Checked || this.chkYSFWF.Checked)
            {
                // The boxes are unlocked only while their values are written, and they are locked
                // again at the end of this branch.
                this.txtDanJuHao.Enabled = true;
                this.txtElectronicInvoice_NO.Enabled = true;
                this.txtElectronicInvoice_CODE.Enabled = true;
                this.txtElectronicInfo_Date.Enabled = true;
                this.txtElectronicInfo_Check.Enabled = true;
                if (this.cboZlxmfy.SelectedValue != null)
                {
                    if (chkYSFWF.Checked)
                    {
                        // For service items, the ITEM_SN value is mapped to its ITEM_CODE, which
                        // becomes the bill number.
                        this.txtDanJuHao.Value = dicYiShiFuWuCode[this.cboZlxmfy.SelectedValue.ToString()];
                    }
                    else
                    {
                        this.txtDanJuHao.Value = this.cboZlxmfy.SelectedValue.ToString();
                    }
                    // The amount follows the new item at once, using the current count.
                    this.CalculateSumOfZhenLiaoXiangMuFeiYong();
                }
                else
                {
                    // With no item selected, the number is blanked and the amount is reset to
                    // 0.00.
                    this.txtDanJuHao.Value = "";
                    this.txtSum.Value = "0.00";
                }
                this.txtElectronicInvoice_CODE.Value = "";
                this.txtElectronicInfo_Date.Value = "";
                this.txtElectronicInvoice_NO.Value = "";
                this.txtElectronicInfo_Check.Value = "";
                this.txtDanJuHao.Enabled = false;
                this.txtElectronicInvoice_NO.Enabled = false;
                this.txtElectronicInvoice_CODE.Enabled = false;
                this.txtElectronicInfo_Date.Enabled = false;
                this.txtElectronicInfo_Check.Enabled = false;

            }
            else
            {
                // Outside item mode, any change to the combo, including one made by ClearCombo,
                // resets the bill fields to an empty ordinary bill with a count of 1.
                this.txtDanJuHao.Value = "";
                this.txtElectronicInvoice_CODE.Value = "";
                this.txtElectronicInfo_Check.Value = "";
                this.txtElectronicInvoice_NO.Value = "";
                this.txtElectronicInfo_Date.Value = "";
                this.txtBillCount.Value = "1";
                this.txtSum.Value = "0.00";
            }
        }

        /// <summary>
        /// When unchecked, only the person's designated hospitals are listed. If the person has
        /// none, the combo has no source. The KeyUp call with Keys.None reapplies text matching to
        /// the new list.
        /// </summary>
        private void chkShowAllHosp_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowAllHosp.Checked)
            {
                ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], cboHospital, "Name", "MI_CODE");
            }
            else
            {
                // The personal list is used only when the last query found at least one designated
                // hospital.
                if (this.rsMyHospital != null && this.rsMyHospital.Tables.Count > 0 && this.rsMyHospital.Tables[0].Rows.Count > 0)
                {
                    ControlCommon.BindingDataTableToComboBox(this.rsMyHospital.Tables[0], cboHospital, "Name", "MI_CODE");
                }
                else
                {
                    cboHospital.DataSource = null;
                }
            }
            // A KeyEventArgs with Keys.None runs the match against the newly bound source without
            // a real key release.
            cboHospital_KeyUp(cboHospital, new KeyEventArgs(Keys.None));
        }

        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            // This is called with a synthetic KeyEventArgs from chkShowAllHosp_CheckedChanged as
            // well as on real key releases.
            C1.Win.C1List.C1Combo combo = sender as C1.Win.C1List.C1Combo;
            if (combo != null)
            {
                // Typed text is matched against code, name, short name and input-method columns.
                Zalvovik.PelmeRia.DataCollection.ClientCommon.Common.C1Extension.MatchCboByTextOnKeyUp(combo,
                                    e,
                                    "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD");
            }
        }

        private void cboHospital_SelectedValueChanged(object sender, EventArgs e)
        {
            // This runs on every hospital change, including ones made in code. SelChange detaches
            // it while it sets a row's hospital.
            reSetYSFWF();
        }

        private void reSetYSFWF()
        {
            // With no hospital selected, the service-fee list is emptied, because its items depend
            // on the hospital level.
            if (this.cboHospital.SelectedIndex > -1)
            {
                // Outside service-fee mode, a hospital change leaves the item combo as it is.
                if (this.chkYSFWF.Checked)
                {
                    if (!this.chkShowAllYiShi.Checked)
                    {
                        // The hospital's HOSLEVELCODE picks which D_MEDICALSERVICECHARGE rows are
                        // listed. A level of "0" applies no filter, so every service-fee item is
                        // shown. A hospital code missing from rsAllHospital leaves the item combo
                        // as it was. The selected value is put straight into a Select filter
                        // string, so a code containing a quote would break the expression.
                        DataRow[] HOS_Array = this.rsAllHospital.Tables[0].Select("MI_CODE='" + this.cboHospital.SelectedValue.ToString() + "'");
                        if (HOS_Array.Length > 0)
                        {
                            // Copy() makes the filter act on a private view, so the dictionary
                            // table's own DefaultView, which dtYSFWF was built from, is not
                            // narrowed.
                            DataView view = this.dataSetDictionary.Tables["D_MEDICALSERVICECHARGE"].Copy().DefaultView;
                            // Example: a hospital with HOSLEVELCODE "2" keeps only the service
                            // rows whose HOS_LEVEL is "2".
                            if (HOS_Array[0]["HOSLEVELCODE"].ToString() != "0")
                            {
                                view.RowFilter = "HOS_LEVEL='" + HOS_Array[0]["HOSLEVELCODE"] + "'";
                            }
                            // The filtered view is projected to the same three columns as dtYSFWF,
                            // so both lists bind the same way.
                            ControlCommon.BindingDataTableToComboBox(view.ToTable(false, new string[] { "ITEM_NAME", "ITEM_COST", "ITEM_SN" })
                                                                        , this.cboZlxmfy, "ITEM_NAME", "ITEM_SN");
                           
                        }

                    }
                    else
                    {
                        // The show-all path still needs a selected hospital to get here. It lists
                        // every service item regardless of level.
                        DataView view = this.dataSetDictionary.Tables["D_MEDICALSERVICECHARGE"].Copy().DefaultView;
                        ControlCommon.BindingDataTableToComboBox(view.ToTable(false, new string[] { "ITEM_NAME", "ITEM_COST", "ITEM_SN" })
                                                                    , this.cboZlxmfy, "ITEM_NAME", "ITEM_SN");

                    }
                }
            }
            else
            {
                if (chkYSFWF.Checked)
                {
                    this.cboZlxmfy.DataSource = null;
                    ControlCommon.ClearCombo(cboZlxmfy);
                }
            }
        }

        private void chkShowAllYiShi_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking goes back to the list filtered by the hospital level.
            if (chkShowAllYiShi.Checked)
            {
                // The full list is the same dtYSFWF that was built at Load.
                ControlCommon.BindingDataTableToComboBox(this.dtYSFWF, this.cboZlxmfy, "ITEM_NAME", "ITEM_SN");
            }
            else
            {
                reSetYSFWF();
            }
        }

        /// <summary>
        /// 释放资源。
        /// </summary>
        /// <param name="disposing">若为 true 则释放托管资源和非托管资源，否则只释放非托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed when one exists. The base Form then disposes the
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer layout. Besides positions and sizes, it sets values the logic relies on:
        /// cmdNew.Tag "1", KeyPreview with the form's KeyDown wired to txtItemSum_KeyDown, the
        /// grid's SelChange, the combo and check-box handlers, and the MaxLength of the ID and
        /// invoice boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferInfoInputForm));
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.lbSex = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtMedPsnType = new System.Windows.Forms.TextBox();
            this.lbMedPsnType = new System.Windows.Forms.Label();
            this.lbSsn = new System.Windows.Forms.Label();
            this.lbCorpName = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.lbIdCard = new System.Windows.Forms.Label();
            this.txtCorpName = new System.Windows.Forms.TextBox();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdGenApproveTab = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.chkZlxmfy = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDanJuHao = new C1.Win.C1Input.C1TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBillCount = new C1.Win.C1Input.C1TextBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnInput = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpExchangeInfo = new System.Windows.Forms.GroupBox();
            this.grdExchangeInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ctxtSumJe = new C1.Win.C1Input.C1TextBox();
            this.ctxtSumDj = new C1.Win.C1Input.C1TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpBillInfo = new System.Windows.Forms.GroupBox();
            this.cboZlxmfy = new C1.Win.C1List.C1Combo();
            this.txtSum = new C1.Win.C1Input.C1NumericEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.chkYSFWF = new System.Windows.Forms.CheckBox();
            this.c1Combo1 = new C1.Win.C1List.C1Combo();
            this.txtDiag_Inh_No = new C1.Win.C1Input.C1TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.c1DateEdit1 = new C1.Win.C1Input.C1DateEdit();
            this.c1Combo2 = new C1.Win.C1List.C1Combo();
            this.c1Combo3 = new C1.Win.C1List.C1Combo();
            this.txtChargeNo = new C1.Win.C1Input.C1TextBox();
            this.txtChargeCount = new C1.Win.C1Input.C1TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cboHospital = new C1.Win.C1List.C1Combo();
            this.chkShowAllYiShi = new System.Windows.Forms.CheckBox();
            this.chkShowAllHosp = new System.Windows.Forms.CheckBox();
            this.txtElectronicInvoice_NO = new C1.Win.C1Input.C1TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_CODE = new C1.Win.C1Input.C1TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtElectronicInfo_Check = new C1.Win.C1Input.C1TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtElectronicInfo_Date = new C1.Win.C1Input.C1DateEdit();
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpExchangeInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctxtSumJe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctxtSumDj)).BeginInit();
            this.grpBillInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZlxmfy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiag_Inh_No)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1DateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).BeginInit();
            this.SuspendLayout();
            // 
            // groupSearch
            // 
            this.groupSearch.Controls.Add(this.txtIDCard);
            this.groupSearch.Controls.Add(this.txtSSN);
            this.groupSearch.Controls.Add(this.lbName);
            this.groupSearch.Controls.Add(this.lbSex);
            this.groupSearch.Controls.Add(this.txtName);
            this.groupSearch.Controls.Add(this.txtMedPsnType);
            this.groupSearch.Controls.Add(this.lbMedPsnType);
            this.groupSearch.Controls.Add(this.lbSsn);
            this.groupSearch.Controls.Add(this.lbCorpName);
            this.groupSearch.Controls.Add(this.txtSex);
            this.groupSearch.Controls.Add(this.lbIdCard);
            this.groupSearch.Controls.Add(this.txtCorpName);
            this.groupSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupSearch.Location = new System.Drawing.Point(0, 0);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Size = new System.Drawing.Size(754, 94);
            this.groupSearch.TabIndex = 0;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "查询条件";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIDCard.Location = new System.Drawing.Point(128, 15);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(297, 23);
            this.txtIDCard.TabIndex = 1;
            // 
            // txtSSN
            // 
            this.txtSSN.Location = new System.Drawing.Point(562, 65);
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ReadOnly = true;
            this.txtSSN.Size = new System.Drawing.Size(123, 21);
            this.txtSSN.TabIndex = 11;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(527, 17);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 12);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "姓名";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSex
            // 
            this.lbSex.AutoSize = true;
            this.lbSex.Location = new System.Drawing.Point(527, 44);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(29, 12);
            this.lbSex.TabIndex = 6;
            this.lbSex.Text = "性别";
            this.lbSex.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(562, 16);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(123, 21);
            this.txtName.TabIndex = 3;
            // 
            // txtMedPsnType
            // 
            this.txtMedPsnType.Location = new System.Drawing.Point(128, 65);
            this.txtMedPsnType.Name = "txtMedPsnType";
            this.txtMedPsnType.ReadOnly = true;
            this.txtMedPsnType.Size = new System.Drawing.Size(297, 21);
            this.txtMedPsnType.TabIndex = 9;
            // 
            // lbMedPsnType
            // 
            this.lbMedPsnType.AutoSize = true;
            this.lbMedPsnType.Location = new System.Drawing.Point(21, 69);
            this.lbMedPsnType.Name = "lbMedPsnType";
            this.lbMedPsnType.Size = new System.Drawing.Size(101, 12);
            this.lbMedPsnType.TabIndex = 8;
            this.lbMedPsnType.Text = "医疗参保人员类别";
            this.lbMedPsnType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSsn
            // 
            this.lbSsn.AutoSize = true;
            this.lbSsn.Location = new System.Drawing.Point(443, 69);
            this.lbSsn.Name = "lbSsn";
            this.lbSsn.Size = new System.Drawing.Size(113, 12);
            this.lbSsn.TabIndex = 10;
            this.lbSsn.Text = "社会保险登记证编码";
            this.lbSsn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbCorpName
            // 
            this.lbCorpName.AutoSize = true;
            this.lbCorpName.Location = new System.Drawing.Point(69, 44);
            this.lbCorpName.Name = "lbCorpName";
            this.lbCorpName.Size = new System.Drawing.Size(53, 12);
            this.lbCorpName.TabIndex = 4;
            this.lbCorpName.Text = "单位名称";
            this.lbCorpName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtSex
            // 
            this.txtSex.Location = new System.Drawing.Point(562, 40);
            this.txtSex.Name = "txtSex";
            this.txtSex.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(123, 21);
            this.txtSex.TabIndex = 7;
            // 
            // lbIdCard
            // 
            this.lbIdCard.AutoSize = true;
            this.lbIdCard.ForeColor = System.Drawing.Color.Blue;
            this.lbIdCard.Location = new System.Drawing.Point(45, 19);
            this.lbIdCard.Name = "lbIdCard";
            this.lbIdCard.Size = new System.Drawing.Size(77, 12);
            this.lbIdCard.TabIndex = 0;
            this.lbIdCard.Text = "公民身份号码";
            this.lbIdCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtCorpName
            // 
            this.txtCorpName.Location = new System.Drawing.Point(128, 40);
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.ReadOnly = true;
            this.txtCorpName.Size = new System.Drawing.Size(297, 21);
            this.txtCorpName.TabIndex = 5;
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(6, 10);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(77, 27);
            this.cmdClear.TabIndex = 0;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdQuery
            // 
            this.cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdQuery.Location = new System.Drawing.Point(83, 10);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(74, 27);
            this.cmdQuery.TabIndex = 1;
            this.cmdQuery.Text = "查询[&Q]";
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdGenApproveTab
            // 
            this.cmdGenApproveTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGenApproveTab.Enabled = false;
            this.cmdGenApproveTab.Location = new System.Drawing.Point(453, 10);
            this.cmdGenApproveTab.Name = "cmdGenApproveTab";
            this.cmdGenApproveTab.Size = new System.Drawing.Size(92, 27);
            this.cmdGenApproveTab.TabIndex = 6;
            this.cmdGenApproveTab.Text = "生成审核表[&G]";
            this.cmdGenApproveTab.Click += new System.EventHandler(this.cmdGenApproveTab_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(672, 10);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(74, 27);
            this.cmdExit.TabIndex = 8;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSave.Enabled = false;
            this.cmdSave.Location = new System.Drawing.Point(379, 10);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(74, 27);
            this.cmdSave.TabIndex = 5;
            this.cmdSave.Text = "保存[&S]";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEdit.Enabled = false;
            this.cmdEdit.Location = new System.Drawing.Point(305, 10);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(74, 27);
            this.cmdEdit.TabIndex = 4;
            this.cmdEdit.Text = "编辑[&E]";
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelete.Enabled = false;
            this.cmdDelete.Location = new System.Drawing.Point(231, 10);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(74, 27);
            this.cmdDelete.TabIndex = 3;
            this.cmdDelete.Text = "删除[&D]";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNew.Enabled = false;
            this.cmdNew.Location = new System.Drawing.Point(157, 10);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(74, 27);
            this.cmdNew.TabIndex = 2;
            this.cmdNew.Tag = "1";
            this.cmdNew.Text = "新增[&N]";
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // chkZlxmfy
            // 
            this.chkZlxmfy.AutoSize = true;
            this.chkZlxmfy.Enabled = false;
            this.chkZlxmfy.Location = new System.Drawing.Point(99, 77);
            this.chkZlxmfy.Name = "chkZlxmfy";
            this.chkZlxmfy.Size = new System.Drawing.Size(96, 16);
            this.chkZlxmfy.TabIndex = 0;
            this.chkZlxmfy.Text = "诊疗项目费用";
            this.chkZlxmfy.CheckedChanged += new System.EventHandler(this.chkZlxmfy_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(222, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 9;
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 11;
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 7;
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(234, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 5;
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 3;
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtDanJuHao
            // 
            this.txtDanJuHao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDanJuHao.Enabled = false;
            this.txtDanJuHao.Location = new System.Drawing.Point(99, 171);
            this.txtDanJuHao.MaxLength = 20;
            this.txtDanJuHao.Name = "txtDanJuHao";
            this.txtDanJuHao.Size = new System.Drawing.Size(328, 21);
            this.txtDanJuHao.TabIndex = 3;
            this.txtDanJuHao.Tag = null;
            this.txtDanJuHao.TrimStart = true;
            this.txtDanJuHao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtBillCount
            // 
            this.txtBillCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBillCount.CustomFormat = "##0";
            this.txtBillCount.DataType = typeof(long);
            this.txtBillCount.Enabled = false;
            this.txtBillCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtBillCount.Location = new System.Drawing.Point(99, 298);
            this.txtBillCount.MaxLength = 3;
            this.txtBillCount.Name = "txtBillCount";
            this.txtBillCount.NullText = "0";
            this.txtBillCount.Size = new System.Drawing.Size(328, 21);
            this.txtBillCount.TabIndex = 5;
            this.txtBillCount.Tag = null;
            this.txtBillCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillCount.Value = ((long)(0));
            this.txtBillCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtBillCount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBillCount_KeyUp);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.groupSearch);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(3, 3);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(754, 94);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.cmdNew);
            this.pnlBottom.Controls.Add(this.cmdClear);
            this.pnlBottom.Controls.Add(this.cmdExit);
            this.pnlBottom.Controls.Add(this.cmdQuery);
            this.pnlBottom.Controls.Add(this.cmdDelete);
            this.pnlBottom.Controls.Add(this.btnInput);
            this.pnlBottom.Controls.Add(this.cmdGenApproveTab);
            this.pnlBottom.Controls.Add(this.cmdEdit);
            this.pnlBottom.Controls.Add(this.cmdSave);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 485);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(754, 48);
            this.pnlBottom.TabIndex = 2;
            // 
            // btnInput
            // 
            this.btnInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInput.Enabled = false;
            this.btnInput.Location = new System.Drawing.Point(545, 10);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(127, 27);
            this.btnInput.TabIndex = 7;
            this.btnInput.Text = "录入普通门诊费用[&I]";
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 97);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grpExchangeInfo);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grpBillInfo);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(754, 388);
            this.splitContainer1.SplitterDistance = 251;
            this.splitContainer1.TabIndex = 1;
            // 
            // grpExchangeInfo
            // 
            this.grpExchangeInfo.Controls.Add(this.grdExchangeInfo);
            this.grpExchangeInfo.Controls.Add(this.panel3);
            this.grpExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExchangeInfo.Location = new System.Drawing.Point(3, 3);
            this.grpExchangeInfo.Name = "grpExchangeInfo";
            this.grpExchangeInfo.Size = new System.Drawing.Size(245, 382);
            this.grpExchangeInfo.TabIndex = 0;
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
            this.grdExchangeInfo.Size = new System.Drawing.Size(239, 278);
            this.grdExchangeInfo.TabIndex = 0;
            this.grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ctxtSumJe);
            this.panel3.Controls.Add(this.ctxtSumDj);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 295);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(239, 84);
            this.panel3.TabIndex = 1;
            // 
            // ctxtSumJe
            // 
            this.ctxtSumJe.CustomFormat = "######0.00";
            this.ctxtSumJe.DataType = typeof(decimal);
            this.ctxtSumJe.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.ctxtSumJe.Location = new System.Drawing.Point(158, 47);
            this.ctxtSumJe.MaxLength = 3;
            this.ctxtSumJe.Name = "ctxtSumJe";
            this.ctxtSumJe.NullText = "0";
            this.ctxtSumJe.ReadOnly = true;
            this.ctxtSumJe.Size = new System.Drawing.Size(67, 21);
            this.ctxtSumJe.TabIndex = 3;
            this.ctxtSumJe.Tag = null;
            this.ctxtSumJe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctxtSumJe.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            this.ctxtSumJe.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // ctxtSumDj
            // 
            this.ctxtSumDj.CustomFormat = "##0";
            this.ctxtSumDj.DataType = typeof(int);
            this.ctxtSumDj.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.ctxtSumDj.Location = new System.Drawing.Point(158, 20);
            this.ctxtSumDj.MaxLength = 3;
            this.ctxtSumDj.Name = "ctxtSumDj";
            this.ctxtSumDj.NullText = "0";
            this.ctxtSumDj.ReadOnly = true;
            this.ctxtSumDj.Size = new System.Drawing.Size(67, 21);
            this.ctxtSumDj.TabIndex = 1;
            this.ctxtSumDj.Tag = null;
            this.ctxtSumDj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctxtSumDj.Value = 0;
            this.ctxtSumDj.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(62, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "费用总金额合计";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(75, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "单据张数合计";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // grpBillInfo
            // 
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Date);
            this.grpBillInfo.Controls.Add(this.label14);
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Check);
            this.grpBillInfo.Controls.Add(this.label43);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_NO);
            this.grpBillInfo.Controls.Add(this.label42);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_CODE);
            this.grpBillInfo.Controls.Add(this.label63);
            this.grpBillInfo.Controls.Add(this.chkShowAllYiShi);
            this.grpBillInfo.Controls.Add(this.chkShowAllHosp);
            this.grpBillInfo.Controls.Add(this.label34);
            this.grpBillInfo.Controls.Add(this.cboHospital);
            this.grpBillInfo.Controls.Add(this.txtSum);
            this.grpBillInfo.Controls.Add(this.cboZlxmfy);
            this.grpBillInfo.Controls.Add(this.label8);
            this.grpBillInfo.Controls.Add(this.label21);
            this.grpBillInfo.Controls.Add(this.label31);
            this.grpBillInfo.Controls.Add(this.chkYSFWF);
            this.grpBillInfo.Controls.Add(this.chkZlxmfy);
            this.grpBillInfo.Controls.Add(this.txtDanJuHao);
            this.grpBillInfo.Controls.Add(this.txtBillCount);
            this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBillInfo.Location = new System.Drawing.Point(3, 3);
            this.grpBillInfo.Name = "grpBillInfo";
            this.grpBillInfo.Size = new System.Drawing.Size(493, 382);
            this.grpBillInfo.TabIndex = 0;
            this.grpBillInfo.TabStop = false;
            this.grpBillInfo.Text = "单据信息";
            // 
            // cboZlxmfy
            // 
            this.cboZlxmfy.AddItemSeparator = ';';
            this.cboZlxmfy.Caption = "";
            this.cboZlxmfy.CaptionHeight = 17;
            this.cboZlxmfy.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboZlxmfy.ColumnCaptionHeight = 18;
            this.cboZlxmfy.ColumnFooterHeight = 18;
            this.cboZlxmfy.ColumnHeaders = false;
            this.cboZlxmfy.ContentHeight = 16;
            this.cboZlxmfy.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboZlxmfy.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboZlxmfy.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboZlxmfy.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboZlxmfy.EditorHeight = 16;
            this.cboZlxmfy.Enabled = false;
            this.cboZlxmfy.ExtendRightColumn = true;
            this.cboZlxmfy.Images.Add(((System.Drawing.Image)(resources.GetObject("cboZlxmfy.Images"))));
            this.cboZlxmfy.ItemHeight = 15;
            this.cboZlxmfy.Location = new System.Drawing.Point(99, 138);
            this.cboZlxmfy.MatchEntryTimeout = ((long)(2000));
            this.cboZlxmfy.MaxDropDownItems = ((short)(5));
            this.cboZlxmfy.MaxLength = 32767;
            this.cboZlxmfy.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboZlxmfy.Name = "cboZlxmfy";
            this.cboZlxmfy.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboZlxmfy.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboZlxmfy.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboZlxmfy.Size = new System.Drawing.Size(260, 22);
            this.cboZlxmfy.TabIndex = 1;
            this.cboZlxmfy.SelectedValueChanged += new System.EventHandler(this.cboZlxmfy_SelectedValueChanged);
            this.cboZlxmfy.PropBag = resources.GetString("cboZlxmfy.PropBag");
            // 
            // txtSum
            // 
            this.txtSum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSum.CustomFormat = "#######0.00";
            this.txtSum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSum.GapHeight = 0;
            this.txtSum.Location = new System.Drawing.Point(99, 322);
            this.txtSum.MaxLength = 12;
            this.txtSum.Name = "txtSum";
            this.txtSum.NullText = "0";
            this.txtSum.Size = new System.Drawing.Size(328, 21);
            this.txtSum.TabIndex = 7;
            this.txtSum.Tag = null;
            this.txtSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSum.TrimStart = true;
            this.txtSum.Value = ((decimal)(0));
            this.txtSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtSum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemSum_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(28, 322);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "费用总金额";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(40, 301);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 4;
            this.label21.Text = "单据张数";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(52, 174);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 12);
            this.label31.TabIndex = 2;
            this.label31.Text = "单据号";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // chkYSFWF
            // 
            this.chkYSFWF.AutoSize = true;
            this.chkYSFWF.Enabled = false;
            this.chkYSFWF.Location = new System.Drawing.Point(246, 77);
            this.chkYSFWF.Name = "chkYSFWF";
            this.chkYSFWF.Size = new System.Drawing.Size(84, 16);
            this.chkYSFWF.TabIndex = 0;
            this.chkYSFWF.Text = "医事服务费";
            this.chkYSFWF.CheckedChanged += new System.EventHandler(this.chkYSFWF_CheckedChanged);
            // 
            // c1Combo1
            // 
            this.c1Combo1.AddItemSeparator = ';';
            this.c1Combo1.Caption = "";
            this.c1Combo1.CaptionHeight = 17;
            this.c1Combo1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.c1Combo1.ColumnCaptionHeight = 18;
            this.c1Combo1.ColumnFooterHeight = 18;
            this.c1Combo1.ColumnHeaders = false;
            this.c1Combo1.ContentHeight = 16;
            this.c1Combo1.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.c1Combo1.EditorBackColor = System.Drawing.SystemColors.Window;
            this.c1Combo1.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c1Combo1.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.c1Combo1.EditorHeight = 16;
            this.c1Combo1.ExtendRightColumn = true;
            this.c1Combo1.Images.Add(((System.Drawing.Image)(resources.GetObject("c1Combo1.Images"))));
            this.c1Combo1.ItemHeight = 15;
            this.c1Combo1.Location = new System.Drawing.Point(93, 17);
            this.c1Combo1.MatchEntryTimeout = ((long)(2000));
            this.c1Combo1.MaxDropDownItems = ((short)(5));
            this.c1Combo1.MaxLength = 32767;
            this.c1Combo1.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.c1Combo1.Name = "c1Combo1";
            this.c1Combo1.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.c1Combo1.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.c1Combo1.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.c1Combo1.Size = new System.Drawing.Size(260, 22);
            this.c1Combo1.TabIndex = 1;
            this.c1Combo1.PropBag = resources.GetString("c1Combo1.PropBag");
            // 
            // txtDiag_Inh_No
            // 
            this.txtDiag_Inh_No.Location = new System.Drawing.Point(281, 88);
            this.txtDiag_Inh_No.Name = "txtDiag_Inh_No";
            this.txtDiag_Inh_No.Size = new System.Drawing.Size(198, 21);
            this.txtDiag_Inh_No.TabIndex = 14;
            this.txtDiag_Inh_No.Tag = null;
            this.txtDiag_Inh_No.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(359, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(120, 16);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "显示全部医疗机构";
            // 
            // c1DateEdit1
            // 
            this.c1DateEdit1.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.c1DateEdit1.Calendar.BoldedDates = new System.DateTime[0];
            this.c1DateEdit1.Calendar.ClearText = "&Clear";
            this.c1DateEdit1.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c1DateEdit1.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.c1DateEdit1.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.c1DateEdit1.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.c1DateEdit1.Calendar.TodayText = "&Today";
            this.c1DateEdit1.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.c1DateEdit1.CustomFormat = "yyyy-MM-dd";
            this.c1DateEdit1.EmptyAsNull = true;
            this.c1DateEdit1.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.c1DateEdit1.Location = new System.Drawing.Point(93, 41);
            this.c1DateEdit1.Name = "c1DateEdit1";
            this.c1DateEdit1.Size = new System.Drawing.Size(111, 21);
            this.c1DateEdit1.TabIndex = 4;
            this.c1DateEdit1.Tag = null;
            this.c1DateEdit1.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.c1DateEdit1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // c1Combo2
            // 
            this.c1Combo2.AddItemSeparator = ';';
            this.c1Combo2.Caption = "";
            this.c1Combo2.CaptionHeight = 17;
            this.c1Combo2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.c1Combo2.ColumnCaptionHeight = 18;
            this.c1Combo2.ColumnFooterHeight = 18;
            this.c1Combo2.ColumnHeaders = false;
            this.c1Combo2.ContentHeight = 16;
            this.c1Combo2.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.c1Combo2.EditorBackColor = System.Drawing.SystemColors.Window;
            this.c1Combo2.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c1Combo2.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.c1Combo2.EditorHeight = 16;
            this.c1Combo2.ExtendRightColumn = true;
            this.c1Combo2.Images.Add(((System.Drawing.Image)(resources.GetObject("c1Combo2.Images"))));
            this.c1Combo2.ItemHeight = 15;
            this.c1Combo2.Location = new System.Drawing.Point(281, 64);
            this.c1Combo2.MatchEntryTimeout = ((long)(2000));
            this.c1Combo2.MaxDropDownItems = ((short)(5));
            this.c1Combo2.MaxLength = 32767;
            this.c1Combo2.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.c1Combo2.Name = "c1Combo2";
            this.c1Combo2.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.c1Combo2.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.c1Combo2.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.c1Combo2.Size = new System.Drawing.Size(198, 22);
            this.c1Combo2.TabIndex = 10;
            this.c1Combo2.PropBag = resources.GetString("c1Combo2.PropBag");
            // 
            // c1Combo3
            // 
            this.c1Combo3.AddItemSeparator = ';';
            this.c1Combo3.Caption = "";
            this.c1Combo3.CaptionHeight = 17;
            this.c1Combo3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.c1Combo3.ColumnCaptionHeight = 18;
            this.c1Combo3.ColumnFooterHeight = 18;
            this.c1Combo3.ColumnHeaders = false;
            this.c1Combo3.ContentHeight = 16;
            this.c1Combo3.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.c1Combo3.EditorBackColor = System.Drawing.SystemColors.Window;
            this.c1Combo3.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c1Combo3.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.c1Combo3.EditorHeight = 16;
            this.c1Combo3.ExtendRightColumn = true;
            this.c1Combo3.Images.Add(((System.Drawing.Image)(resources.GetObject("c1Combo3.Images"))));
            this.c1Combo3.ItemHeight = 15;
            this.c1Combo3.Location = new System.Drawing.Point(93, 64);
            this.c1Combo3.MatchEntryTimeout = ((long)(2000));
            this.c1Combo3.MaxDropDownItems = ((short)(5));
            this.c1Combo3.MaxLength = 32767;
            this.c1Combo3.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.c1Combo3.Name = "c1Combo3";
            this.c1Combo3.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.c1Combo3.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.c1Combo3.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.c1Combo3.Size = new System.Drawing.Size(111, 22);
            this.c1Combo3.TabIndex = 8;
            this.c1Combo3.PropBag = resources.GetString("c1Combo3.PropBag");
            // 
            // txtChargeNo
            // 
            this.txtChargeNo.Location = new System.Drawing.Point(0, 0);
            this.txtChargeNo.Name = "txtChargeNo";
            this.txtChargeNo.Size = new System.Drawing.Size(100, 21);
            this.txtChargeNo.TabIndex = 0;
            this.txtChargeNo.Tag = null;
            // 
            // txtChargeCount
            // 
            this.txtChargeCount.Location = new System.Drawing.Point(0, 0);
            this.txtChargeCount.Name = "txtChargeCount";
            this.txtChargeCount.Size = new System.Drawing.Size(100, 21);
            this.txtChargeCount.TabIndex = 0;
            this.txtChargeCount.Tag = null;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Blue;
            this.label34.Location = new System.Drawing.Point(40, 113);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 8;
            this.label34.Text = "就诊医院";
            this.label34.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboHospital
            // 
            this.cboHospital.AddItemSeparator = ';';
            this.cboHospital.Caption = "";
            this.cboHospital.CaptionHeight = 17;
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
            this.cboHospital.Enabled = false;
            this.cboHospital.ExtendRightColumn = true;
            this.cboHospital.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHospital.Images"))));
            this.cboHospital.ItemHeight = 15;
            this.cboHospital.Location = new System.Drawing.Point(99, 107);
            this.cboHospital.MatchEntryTimeout = ((long)(2000));
            this.cboHospital.MaxDropDownItems = ((short)(5));
            this.cboHospital.MaxLength = 32767;
            this.cboHospital.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHospital.Name = "cboHospital";
            this.cboHospital.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHospital.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHospital.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHospital.Size = new System.Drawing.Size(260, 22);
            this.cboHospital.TabIndex = 9;
            this.cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.cboHospital.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHospital_KeyUp);
            this.cboHospital.PropBag = resources.GetString("cboHospital.PropBag");
            // 
            // chkShowAllYiShi
            // 
            this.chkShowAllYiShi.AutoSize = true;
            this.chkShowAllYiShi.Enabled = false;
            this.chkShowAllYiShi.Location = new System.Drawing.Point(367, 139);
            this.chkShowAllYiShi.Name = "chkShowAllYiShi";
            this.chkShowAllYiShi.Size = new System.Drawing.Size(132, 16);
            this.chkShowAllYiShi.TabIndex = 11;
            this.chkShowAllYiShi.Text = "显示全部医事服务费";
            this.chkShowAllYiShi.CheckedChanged += new System.EventHandler(this.chkShowAllYiShi_CheckedChanged);
            // 
            // chkShowAllHosp
            // 
            this.chkShowAllHosp.AutoSize = true;
            this.chkShowAllHosp.Enabled = false;
            this.chkShowAllHosp.Location = new System.Drawing.Point(365, 110);
            this.chkShowAllHosp.Name = "chkShowAllHosp";
            this.chkShowAllHosp.Size = new System.Drawing.Size(120, 16);
            this.chkShowAllHosp.TabIndex = 10;
            this.chkShowAllHosp.Text = "显示全部医疗机构";
            this.chkShowAllHosp.CheckedChanged += new System.EventHandler(this.chkShowAllHosp_CheckedChanged);
            // 
            // txtElectronicInvoice_NO
            // 
            this.txtElectronicInvoice_NO.Location = new System.Drawing.Point(99, 220);
            this.txtElectronicInvoice_NO.MaxLength = 10;
            this.txtElectronicInvoice_NO.Name = "txtElectronicInvoice_NO";
            this.txtElectronicInvoice_NO.Size = new System.Drawing.Size(328, 21);
            this.txtElectronicInvoice_NO.TabIndex = 46;
            this.txtElectronicInvoice_NO.Tag = null;
            this.txtElectronicInvoice_NO.TrimStart = true;
            this.txtElectronicInvoice_NO.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(16, 224);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(77, 12);
            this.label42.TabIndex = 45;
            this.label42.Text = "电子发票号码";
            // 
            // txtElectronicInvoice_CODE
            // 
            this.txtElectronicInvoice_CODE.Location = new System.Drawing.Point(99, 197);
            this.txtElectronicInvoice_CODE.MaxLength = 8;
            this.txtElectronicInvoice_CODE.Name = "txtElectronicInvoice_CODE";
            this.txtElectronicInvoice_CODE.Size = new System.Drawing.Size(328, 21);
            this.txtElectronicInvoice_CODE.TabIndex = 44;
            this.txtElectronicInvoice_CODE.Tag = null;
            this.txtElectronicInvoice_CODE.TrimStart = true;
            this.txtElectronicInvoice_CODE.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(16, 200);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(77, 12);
            this.label63.TabIndex = 43;
            this.label63.Text = "电子发票代码";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(4, 251);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 12);
            this.label43.TabIndex = 47;
            this.label43.Text = "电子发票校验码";
            // 
            // txtElectronicInfo_Check
            // 
            this.txtElectronicInfo_Check.Location = new System.Drawing.Point(99, 247);
            this.txtElectronicInfo_Check.MaxLength = 6;
            this.txtElectronicInfo_Check.Name = "txtElectronicInfo_Check";
            this.txtElectronicInfo_Check.Size = new System.Drawing.Size(328, 21);
            this.txtElectronicInfo_Check.TabIndex = 48;
            this.txtElectronicInfo_Check.Tag = null;
            this.txtElectronicInfo_Check.TrimStart = true;
            this.txtElectronicInfo_Check.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(40, 275);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 53;
            this.label14.Text = "开票日期";
            // 
            // txtElectronicInfo_Date
            // 
            this.txtElectronicInfo_Date.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtElectronicInfo_Date.Calendar.BoldedDates = new System.DateTime[0];
            this.txtElectronicInfo_Date.Calendar.ClearText = "&Clear";
            this.txtElectronicInfo_Date.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtElectronicInfo_Date.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtElectronicInfo_Date.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtElectronicInfo_Date.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtElectronicInfo_Date.Calendar.TodayText = "&Today";
            this.txtElectronicInfo_Date.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtElectronicInfo_Date.CustomFormat = "yyyy-MM-dd";
            this.txtElectronicInfo_Date.EmptyAsNull = true;
            this.txtElectronicInfo_Date.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInfo_Date.Location = new System.Drawing.Point(99, 271);
            this.txtElectronicInfo_Date.Name = "txtElectronicInfo_Date";
            this.txtElectronicInfo_Date.Size = new System.Drawing.Size(328, 21);
            this.txtElectronicInfo_Date.TabIndex = 54;
            this.txtElectronicInfo_Date.Tag = null;
            this.txtElectronicInfo_Date.TrimStart = true;
            this.txtElectronicInfo_Date.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtElectronicInfo_Date.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // TransferInfoInputForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(760, 536);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(768, 563);
            this.Name = "TransferInfoInputForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.Text = "已上传费用录入";
            this.Load += new System.EventHandler(this.TransferInfoInputForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemSum_KeyDown);
            this.groupSearch.ResumeLayout(false);
            this.groupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.grpExchangeInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctxtSumJe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctxtSumDj)).EndInit();
            this.grpBillInfo.ResumeLayout(false);
            this.grpBillInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZlxmfy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiag_Inh_No)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1DateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These four e-invoice inputs are the alternative to the bill number. Wherever the bill
        /// number box is enabled, locked or cleared, these four are handled the same way.
        /// </summary>
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_NO;
        private Label label42;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_CODE;
        private Label label63;
        private Label label43;
        private C1.Win.C1Input.C1TextBox txtElectronicInfo_Check;
        /// <summary>
        /// EmptyAsNull is set on this box, so an empty date makes ValueIsDbNull true, and the
        /// future-date check at save is skipped.
        /// </summary>
        private C1.Win.C1Input.C1DateEdit txtElectronicInfo_Date;
        private Label label14;
    }
}
