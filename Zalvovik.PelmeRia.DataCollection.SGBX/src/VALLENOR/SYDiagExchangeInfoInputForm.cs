/*
 * Runs a WinForms screen for entering outpatient exchange records. On Load it fetches dictionary
 * tables and hospital lists from two facades and binds them to combo boxes, then disables bill
 * entry until other handlers enable it. It prices medical-service fee items as unit cost times
 * count and narrows the item list to the selected hospital's level. It also totals bill counts and
 * amounts across the exchange grid and the service-fee grid. dtYSFWF, its shared DefaultView and
 * dtYiShiHosp are set only in Load, so CalYiShiSum and reSetYSFWF need Load to have completed
 * first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using C1.Win.C1Input;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    /// <summary>
    /// 门诊交换信息录入
    /// </summary>
    public partial class SYDiagExchangeInfoInputForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// exchangeFacade supplies the appointed and out-of-town hospital lists; gssyexchangefacade
        /// supplies the dictionary tables read in Load.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        VALLENORExchangeFacade gssyexchangefacade = new VALLENORExchangeFacade();
        #region 数据集

        private decimal summary;
        /// <summary>
        /// 所有医疗机构
        /// </summary>
        private DataSet rsAllHospital;

        /// <summary>
        /// 我的医疗机构
        /// </summary>
        private DataSet rsMyHospital;

        /// <summary>
        /// 指定医疗机构
        /// </summary>
        private DataTable dtBBHospital;

        /// <summary>
        /// Copy of the available appointed hospitals, taken before out-of-town rows are merged into
        /// rsAllHospital; it backs cboHosp and is searched by MI_CODE in reSetYSFWF to read
        /// HOSLEVELCODE.
        /// </summary>
        private DataTable dtYiShiHosp;
        /// <summary>
        /// 异地医疗机构
        /// </summary>
        private DataView dvOutHospital = new DataView();

        /// <summary>
        /// 进度条
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();

        #endregion

        #region 变量



        /// <summary>
        /// 单位编号
        /// </summary>
        private string sCorpSN = "";

        /// <summary>
        /// 人员编号
        /// </summary>
        private string sPsnSN = "";
        /// <summary>
        /// Medical-service fee items built in Load with the columns ITEM_NAME, ITEM_COST, ITEM_SN
        /// and HOS_LEVEL, with item_sn 6 filtered out; reSetYSFWF changes the RowFilter of its
        /// DefaultView, and CalYiShiSum reads costs from the table itself.
        /// </summary>
        private DataTable dtYSFWF;

        /// <summary>
        /// 交换记录编号
        /// </summary>
        private string sExchangeSN = "";

        /// <summary>
        /// Set to opNone in Load; no other shown member reads or writes it.
        /// </summary>
        SYDiagExchangeInfoInputForm.enumOpStatus opStatus;
        private DataTable YiShi;

        /// <summary>
        /// 报销表号
        /// </summary>
        private string sApproveTableNo = "";

        /// <summary>
        /// 开通人员信息中的医疗机构, 用于剔除重复
        /// </summary>
        private string sPrevHospital = "";

        /// <summary>
        /// 医疗机构 改变之前值, 用于跨省操作弹出询问框
        /// </summary>
        private string sOldHospital = "";

        /// <summary>
        /// 发生日期 改变之前值
        /// </summary>
        private string sOldOccurDate = "";

        /// <summary>
        /// 单据号 改变之前值
        /// </summary>
        private string sOldDanJuHao = "";

        /// <summary>
        /// 门诊号 改变之前值
        /// </summary>
        private string sOldMenZhenHao = "";

        private string sOldAreaFlag = "";

        private string sOldOtherCityType = "";

        private string sOldELECTRONICINVOICE_CODE = "";
        private string sOldELECTRONICINVOICE_NO = "";
        private string sOldELECTRONICINVOICE_CHECK = "";
        private string sOldElectronicDate = "";
        /// <summary>
        /// Unlike the other previous-value fields, the previous fee starts as "0" rather than an
        /// empty string.
        /// </summary>
        private string sOldFee = "0";
        private string sOldOutHosp = "";
        private string YiShiSn = "";
                                
        #endregion

        #region Control

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtSSN;
        internal System.Windows.Forms.Label lbName;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lbSex;
        private C1.Win.C1Input.C1TextBox txtChargeNo;
        private TextBox txtMedPsnType;
        internal Label lbMedPsnType;
        internal System.Windows.Forms.Label lbSsn;
        internal System.Windows.Forms.Label lbCorpName;
        private System.Windows.Forms.TextBox txtSex;
        internal System.Windows.Forms.Label lbIdCard;
        private System.Windows.Forms.TextBox txtCorpName;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox grpBillInfo;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private C1.Win.C1List.C1Combo cboHospital;
        private System.Windows.Forms.CheckBox chkShowAllHosp;
        private C1.Win.C1Input.C1DateEdit txtOccurDate;
        private C1.Win.C1List.C1Combo cboLocalOrOtherCities;
        private C1.Win.C1Input.C1TextBox txtDanJuHao;
        private C1.Win.C1Input.C1TextBox txtBillCount;
        private C1.Win.C1Input.C1NumericEdit txtSummary;
        private System.Windows.Forms.Panel pnlHeJi;
        private System.Windows.Forms.Button btnGenAppTab;
        internal System.Windows.Forms.Button btnClear;
        internal System.Windows.Forms.Button btnNew;
        internal System.Windows.Forms.Button btnQuery;
        internal System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Panel panelButtons;
        internal System.Windows.Forms.Button btnDel;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkSelectedAll;
        private C1.Win.C1Input.C1TextBox txtSelectedCount;
        private C1.Win.C1Input.C1TextBox txtCountDetail;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label36;
        private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;
        private System.Windows.Forms.GroupBox grpExchangeInfo;
        private System.Windows.Forms.Panel panelBtnExit;
        internal System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Input.C1NumericEdit txtFeeSum;
        private System.Windows.Forms.Label label38;
        private C1.Win.C1Input.C1NumericEdit txtBillCountSum;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox grpInput;
        private TabControl tabFeeDetail;
        private TabPage tabPageBaseDetail;
        private TabPage tabPageOtherDetail;
        private Panel pnlBottom;
        private Panel pnlTop;
        private Label label3;
        private Label label6;
        private Label label2;
        private Label label4;
        private Label label5;
        private Label label7;
        private C1TextBox txtChargeCount;
        private GroupBox groupSearch;
        private C1TextBox txtOutHospName;
        private Label label40;
        private Label lblQiTa;
        private Label lblCaiLiaoFei;
        private Label lblKongTiaoFei;
        private Label lblPeiChuangFei;
        private Label lblQuNuanFei;
        private Label lblMaZuiFei;
        private Label lblJieShengFei;
        private Label lblZhenLiaoFei;
        private Label lblHuLiFei;
        private Label lblShuYangFei;
        private Label lblShuXueFei;
        private Label lblHuaYanFei;
        private Label lblShouShuFei;
        private Label lblZhiLiaoFei;
        private Label lblJianChaFei;
        private Label lblZhongCaoYao;
        private Label lblZhongChengYao;
        private Label lblXiYaoFei;
        private Label lblChuangWeiFei;
        private C1NumericEdit txtQiTa;
        private C1NumericEdit txtCaiLiaoFei;
        private C1NumericEdit txtKongTiaoFei;
        private C1NumericEdit txtPeiChuangFei;
        private C1NumericEdit txtQuNuanFei;
        private C1NumericEdit txtMaZuiFei;
        private C1NumericEdit txtJieShengFei;
        private C1NumericEdit txtZhenLiaoFei;
        private C1NumericEdit txtHuLiFei;
        private C1NumericEdit txtShuYangFei;
        private C1NumericEdit txtShuXueFei;
        private C1NumericEdit txtHuaYanFei;
        private C1NumericEdit txtShouShuFei;
        private C1NumericEdit txtZhiLiaoFei;
        private C1NumericEdit txtJianChaFei;
        private C1NumericEdit txtZhongCaoYao;
        private C1NumericEdit txtZhongChengYao;
        private C1NumericEdit txtXiYaoFei;
        private C1NumericEdit txtChuangWeiFei;
        private C1.Win.C1List.C1Combo cboYiShi;
        private Label label10;
        private C1.Win.C1List.C1Combo cboHosp;
        private Label label9;
        private C1.Win.C1FlexGrid.C1FlexGrid grdYiShi;
        private C1NumericEdit txtItemCount22;
        private C1NumericEdit txtItemCount23;
        private C1NumericEdit txtItemSum23;
        private C1NumericEdit txtItemSum22;
        private C1NumericEdit txtItemCount24;
        private C1NumericEdit txtItemCount25;
        private C1NumericEdit txtItemSum25;
        private C1NumericEdit txtItemSum24;
        private C1NumericEdit txtItemCount28;
        private C1NumericEdit txtItemCount27;
        private C1NumericEdit txtItemSum28;
        private C1NumericEdit txtItemSum26;
        private C1NumericEdit txtItemSum30;
        private C1NumericEdit txtItemCount26;
        private C1NumericEdit txtItemCount30;
        private C1NumericEdit txtItemSum27;
        private C1NumericEdit txtItemSum33;
        private C1NumericEdit txtItemCount33;
        private C1NumericEdit txtItemCount29;
        private C1NumericEdit txtItemSum29;
        private C1NumericEdit txtItemCount32;
        private C1NumericEdit txtItemSum32;
        private C1NumericEdit txtItemCount41;
        private C1NumericEdit txtItemSum41;
        private C1NumericEdit txtItemCount31;
        private C1NumericEdit txtItemSum31;
        private C1NumericEdit txtItemCount40;
        private C1NumericEdit txtItemSum40;
        private C1NumericEdit txtItemCount34;
        private C1NumericEdit txtItemSum34;
        private C1NumericEdit txtItemSum39;
        private C1NumericEdit txtItemCount39;
        private CheckBox chkShowAllYiShi;
        private C1TextBox txtCount;
        private Label label12;
        private Label label11;
        private Label label13;
        private C1.Win.C1List.C1Combo cboSex;
        private System.Windows.Forms.TextBox txtIDCard;
        private C1.Win.C1List.C1Combo cboMedType;
        internal Label label14;
        internal Label label15;
        internal Label label19;
        private System.Windows.Forms.TextBox txtName;
        internal Label label20;
        internal System.Windows.Forms.Label label16;
        private C1.Win.C1List.C1Combo cboCorp;
        private GroupBox grpYishiInput;
        private C1NumericEdit txtSum;
        private Button btn_Yishi_Save;
        private Button btn_Yishi_Del;
        private Button btn_Yishi_Edit;
        private Button btn_Yishi_New;
        private C1NumericEdit txtYiShiFeeSum;
        private Label label17;
        private C1NumericEdit txtYiShiBillCount;
        private Label label8;
        private Panel pnlShowYiShiCount;
        #endregion
        private C1TextBox txtElectronicInvoice_NO;
        private Label label42;
        private C1TextBox txtElectronicInvoice_CODE;
        private Label label63;
        private C1TextBox txtElectronicInfo_Check;
        private Label label43;
        private C1DateEdit txtElectronicInfo_Date;
        private Label label18;
        /// <summary>
        /// Write-only entry point: stores the ID card number, shows it in txtIDCard and, when it is
        /// not blank after trimming, runs the query at once. The value must not be null because
        /// Trim is called on it.
        /// </summary>
        public string SIdCard
        {
            set
            {
                sIdCard = value;
                this.txtIDCard.Text = sIdCard;
                if (!string.IsNullOrEmpty(sIdCard.Trim()))
                {
                    // The click handler is called directly with null sender and args, so
                    // btnQuery_Click must not depend on either argument.
                    btnQuery_Click(null, null);
                }
            }

        }

        /// <summary>
        /// Backing field for SIdCard; the setter is the only member shown that assigns it.
        /// </summary>
        String sIdCard = string.Empty;

        #region 构造器/析构器
        /// <summary>
        /// 构造器
        /// </summary>
        public SYDiagExchangeInfoInputForm()
        {
            // Windows 窗体设计器支持所必需的
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Loads and binds every lookup, then puts the form into its idle state. The steps run in
        /// order inside one try block, so an exception leaves the bindings made before it in place
        /// and skips the rest.
        /// </summary>
        private void SYDiagExchangeInfoInputForm_Load(object sender, System.EventArgs e)
        {
            string sErrDescription = "";
            DataSet objDictionarySet = null;
            // Caps the calendar at today, so an occur date in the future cannot be picked from it.
            txtOccurDate.Calendar.MaxDate = txtOccurDate.Calendar.TodayDate;
            opStatus = enumOpStatus.opNone;
            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
            grdExchangeInfo.AutoSizeCols();
            try
            {
                //取得字典数据
                string sDictionaryList = "D_Medical_Type,D_LOCAL_OR_OTHER_CITIES,D_Other_Cities_Type,D_SEX,D_MEDICALSERVICECHARGE";
                // One call returns several dictionary tables, named by the comma-separated list;
                // each is read by name below.
                objDictionarySet = gssyexchangefacade.GetDictionaryExtension(sDictionaryList);
                if (!string.IsNullOrEmpty(sErrDescription))
                {
                    MessageBox.Show(this, sErrDescription, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                // The item-status filter is passed as the enum member's name string, not its
                // numeric value.
                rsAllHospital = exchangeFacade.GetAppointedHospitals(ClientCommon.Common.BusinessLogic.ItemStatus.AvailableItems.ToString());
                // Both copies are taken before out-of-town rows are imported into rsAllHospital
                // below. They therefore hold only the appointed hospitals, while
                // rsAllHospital.Tables[0] grows.
                dtBBHospital = rsAllHospital.Tables[0].Copy();
                dtYiShiHosp = rsAllHospital.Tables[0].Copy();
            
                //获取异地医院
                DataSet ds = exchangeFacade.GetOutAppointedHospitals();
                // dvOutHospital keeps every out-of-town row, including the three codes that the
                // loop leaves out of the merged list.
                dvOutHospital = ds.Tables[0].Copy().DefaultView;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // object.Equals against a string matches only a string cell with the same
                    // value. Rows with any of the three listed MI_CODE values are skipped; every
                    // other row, including a DBNull code, is imported.
                    if (!ds.Tables[0].Rows[i]["MI_CODE"].Equals("00000011") && !ds.Tables[0].Rows[i]["MI_CODE"].Equals("00000012") && !ds.Tables[0].Rows[i]["MI_CODE"].Equals("00000013"))
                    {
                        // ImportRow copies the out-of-town row into the appointed table, so
                        // cboHospital lists local and out-of-town hospitals together.
                        rsAllHospital.Tables[0].ImportRow(ds.Tables[0].Rows[i]);
                    }

                }

                // bind 字典数据

                DataView dataView = new DataView();
                // A separate DataView is used so the RowFilter below narrows only this combo's
                // list, leaving the D_Medical_Type table's rows as they are.
                dataView.Table = objDictionarySet.Tables["D_Medical_Type"];
                cboMedType.DataSource = dataView;
                cboMedType.ValueMember = "Code";
                cboMedType.DisplayMember = "Name";
                // Restricts the medical-type list to the entry with code 11, which is then
                // preselected.
                dataView.RowFilter = "code in ('11')";
                cboMedType.SelectedValue = 11;
                // Hides the first display column of the dropdown split; the same is done for the
                // other two dictionary combos.
                cboMedType.Splits[0].DisplayColumns[0].Visible = false;
                cboLocalOrOtherCities.DataSource = objDictionarySet.Tables["D_LOCAL_OR_OTHER_CITIES"];
                cboLocalOrOtherCities.ValueMember = "Code";
                cboLocalOrOtherCities.DisplayMember = "Name";
                cboLocalOrOtherCities.Splits[0].DisplayColumns[0].Visible = false;
                cboSex.DataSource = objDictionarySet.Tables["D_SEX"];
                cboSex.ValueMember = "Code";
                cboSex.DisplayMember = "Name";
                cboSex.Splits[0].DisplayColumns[0].Visible = false;
                // Fills cboCorp with the corporations available to the logged-in operator's
                // CorpSn.
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);

                // cboHospital gets the merged local plus out-of-town table, while cboHosp gets the
                // appointed-only copy.
                ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], cboHospital, "Name", "MI_CODE");
                ControlCommon.BindingDataTableToComboBox(dtYiShiHosp, cboHosp, "Name", "MI_CODE");
                // This filter is set on the dictionary table's own DefaultView. ToTable(false,
                // ...) then copies the visible rows, duplicates kept, into a new four-column
                // table, so dtYSFWF is independent of the dictionary table.
                DataView allDv = objDictionarySet.Tables["D_MEDICALSERVICECHARGE"].DefaultView;
                allDv.RowFilter = " item_sn <> 6 ";
                dtYSFWF = allDv.ToTable(false,"ITEM_NAME","ITEM_COST", "ITEM_SN","HOS_LEVEL");
                ControlCommon.BindingDataTableToComboBox(dtYSFWF, cboYiShi, "ITEM_NAME", "ITEM_SN");

                //初始化界面

                this.enableDanju(false);
                this.ChangeInputStatus(false);
                SetGrdRecordNumText();
                ControlCommon.SelectAllText(txtIDCard);
                setTxtItem(grpInput);
                setYiShiFlag(false);
                setYiShiBtn(false);
                enableQuery(false);
                ControlCommon.SetAllowEdit(grdExchangeInfo, new string[] { "SelectedColumn" }, true);

            }
            catch (Exception exp)
            {
                // Any failure during loading, including a missing dictionary table, is reported in
                // a message box, and the form stays open.
                MessageBox.Show(this, exp.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        /// <summary>
        /// Returns false only when txtCount is not an integer. In every other case it returns true,
        /// even when no hospital or item is selected, the count is negative, or the item is not
        /// found; txtSum then keeps its previous value.
        /// </summary>
        private Boolean CalYiShiSum()
        {
            int count;
            if (int.TryParse(txtCount.Text.ToString(), out count) == false)
            {
                return false;
            }
            if (cboHosp.SelectedIndex>-1 && cboYiShi.SelectedIndex>-1) {
            // TryParse has already succeeded, so this test only screens out negative counts; zero
            // is allowed and gives a sum of 0.
            if (!string.IsNullOrEmpty(txtCount.Text.ToString())&&Convert.ToInt32(txtCount.Text)>=0) { 
            int icount = Convert.ToInt32(txtCount.Text);
            DataView dv = this.dtYSFWF.DefaultView;

            // DataTable.Select ignores the DefaultView RowFilter set in reSetYSFWF, so the cost
            // lookup searches all items. Example: ITEM_COST 15.5 and count 3 give txtSum 46.5.
            DataRow[] dr = dtYSFWF.Select("ITEM_SN='"+cboYiShi.SelectedValue.ToString()+"'");

            if (dr.Length>0)
            {
                // The cost is converted through its string form, so the conversion follows the
                // current culture's number format.
                decimal fee = Convert.ToDecimal(dr[0]["ITEM_COST"].ToString());
                txtSum.Value = fee * icount;


            }

            }
            
            }

            return true;

        }

        /// <summary>
        /// Rebuilds cboYiShi for the selected hospital. With show-all off, a hospital found in
        /// dtYiShiHosp with HOSLEVELCODE "2" lists items where HOS_LEVEL='2', and a code of "0"
        /// lists every item whose HOS_LEVEL is not null. With show-all on, every item is listed.
        /// With no hospital selected, or a hospital not found, the combo is left unchanged.
        /// </summary>
        private void reSetYSFWF()
        {
            if (cboHosp.SelectedIndex > -1)
            {
                if (!chkShowAllYiShi.Checked)
                {
                    DataRow[] dr = dtYiShiHosp.Select("MI_CODE='" + cboHosp.SelectedValue.ToString() + "'");
                    if (dr.Length > 0)
                    {
                        // The view filtered here is dtYSFWF's shared DefaultView, so its RowFilter
                        // stays set afterwards. In the show-all branch below that same view's
                        // filter is cleared before the view is reused.
                        DataView dv = this.dtYSFWF.DefaultView;
                        if (dr[0]["HOSLEVELCODE"].ToString()!="0")
                        {
                            dv.RowFilter = "HOS_LEVEL='" + dr[0]["HOSLEVELCODE"] + "'";
                        }
                        else
                        {
                            dv.RowFilter = " HOS_LEVEL is not null ";
                        }
                        
                        // ToTable drops HOS_LEVEL, so the combo's table carries only name, cost
                        // and serial number; CalYiShiSum still reads the cost from dtYSFWF.
                        ControlCommon.BindingDataTableToComboBox(dv.ToTable(false, "ITEM_NAME", "ITEM_COST", "ITEM_SN"), cboYiShi, "ITEM_NAME", "ITEM_SN");
                    }
                }
                else
                {
                    DataView dv = this.dtYSFWF.DefaultView;
                    dv.RowFilter = "";
                    ControlCommon.BindingDataTableToComboBox(dv.ToTable(false, "ITEM_NAME", "ITEM_COST", "ITEM_SN"), cboYiShi, "ITEM_NAME", "ITEM_SN");
                }
            }
        }


        /// <summary>
        /// Enables or disables the bill-entry fields together. Unlike enableDanju, it also sets the
        /// base fee tab and the totals panel to read-only when flag is false and editable when it
        /// is true.
        /// </summary>
        private void ChangeInputStatus(bool flag)
        {
            cboHospital.Enabled = flag;
            chkShowAllHosp.Enabled = flag;
            txtOccurDate.Enabled = flag;
            txtDanJuHao.Enabled = flag;
            txtElectronicInvoice_NO.Enabled = flag;
            txtElectronicInvoice_CODE.Enabled = flag;
            txtElectronicInfo_Date.Enabled = flag;
            txtElectronicInfo_Check.Enabled = flag;
            txtBillCount.Enabled = flag;
            cboLocalOrOtherCities.Enabled = flag;
            // The out-of-town hospital name can be edited only while enabling with local/other
            // value "2" selected; with no selection, or any other value, it stays disabled.
            if (flag && cboLocalOrOtherCities.SelectedIndex >= 0)
            {
                if (cboLocalOrOtherCities.SelectedValue.ToString() == "2")
                {
                    this.txtOutHospName.Enabled = flag;
                }
                else
                {
                    this.txtOutHospName.Enabled = false;

                }
            }
            else
            {
                this.txtOutHospName.Enabled = false;
            }

            ControlCommon.SetReadOnly(this.tabPageBaseDetail, !flag, true);
            ControlCommon.SetReadOnly(this.pnlHeJi, !flag, true);
        }

        /// <summary>
        /// 初始化金额
        /// </summary>
        /// <param name="container"></param>
        private void setTxtItem(Control container)
        {
            C1.Win.C1Input.C1NumericEdit cnControl;

            foreach (Control control in container.Controls)
            {
                if (control is C1.Win.C1Input.C1NumericEdit)
                {
                    cnControl = (C1.Win.C1Input.C1NumericEdit)control;
                    cnControl.Value = 0;
                }
                else
                {
                    setTxtItem(control);
                }
            }

        }

        /// <summary>
        /// Switches the same bill fields as ChangeInputStatus, with the same rule for
        /// txtOutHospName, but leaves the read-only state of the fee panels alone.
        /// </summary>
        private void enableDanju(Boolean flag)
        {
            cboHospital.Enabled = flag;
            txtOccurDate.Enabled = flag;
            txtDanJuHao.Enabled = flag;
            txtElectronicInvoice_NO.Enabled = flag;
            txtElectronicInvoice_CODE.Enabled = flag;
            txtElectronicInfo_Check.Enabled = flag;
            txtElectronicInfo_Date.Enabled=flag;
            txtBillCount.Enabled = flag;
            cboLocalOrOtherCities.Enabled = flag;
            chkShowAllHosp.Enabled = flag;
            if (flag && cboLocalOrOtherCities.SelectedIndex >= 0)
            {
                if (cboLocalOrOtherCities.SelectedValue.ToString() == "2")
                {
                    this.txtOutHospName.Enabled = flag;
                }
                else
                {
                    this.txtOutHospName.Enabled = false;

                }
            }
            else
            {
                this.txtOutHospName.Enabled = false;
            }

        }
        #region 公共方法
        /// <summary>
        /// 设置大表格记录条数
        /// </summary>
        private void SetGrdRecordNumText()
        {
            // Data rows are the total rows minus the fixed header rows; for example, 1 fixed row
            // and 6 total rows give 5.
            txtCountDetail.Value = grdExchangeInfo.Rows.Count - grdExchangeInfo.Rows.Fixed;
            // Counts the SN values whose SelectedColumn is checked, which is the number of records
            // ticked for selection.
            txtSelectedCount.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo).Count;
        }
#endregion
        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets the whole form to its idle state and clears the current person, exchange and
        /// approval identifiers. Unbinding cboHospital leaves its dropdown list empty.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            cboHospital.DataSource = null;
            sCorpSN = "";
            sPsnSN = "";
            sExchangeSN = "";
            sApproveTableNo = "";
            ControlCommon.ClearForm(this);
            txtBillCount.Value = 0;
            cboLocalOrOtherCities.SelectedValue = "1";
            cboMedType.SelectedValue = 11;
            btnNew.Enabled = false;
            btnDel.Enabled = false;
            btnEdit.Enabled = false;
            btnSave.Enabled = false;
            btnGenAppTab.Enabled = false;
            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
            // The bill fields are enabled while ClearExchangeInfoData resets them, then disabled
            // again by ChangeInputStatus(false) and enableDanju(false).
            enableDanju(true);
            ClearExchangeInfoData();
            ChangeInputStatus(false);
            enableDanju(false);
            SetGrdRecordNumText();
            // Runs after the exchange grid is cleared, so the exchange totals come out as 0.
            SetBillCountAndFeeAmntSumValues();
            setYiShiFlag(false);
            ClearYiShi();

        }
        /// <summary>
        /// 清除当前医疗机构录入内容
        /// </summary>
        private void ClearExchangeInfoData()
        {
            // Restores the bill-entry defaults. txtBillCount becomes 1 here, which comes after
            // btnClear's own assignment of 0.
            cboHospital.Text = "";
            txtOccurDate.Value = null;
            txtDanJuHao.Value = "";
            txtElectronicInvoice_CODE.Value = "";
            txtElectronicInvoice_NO.Value = "";
            txtElectronicInfo_Check.Value = "";
            txtElectronicInfo_Date.Value = "";
            txtBillCount.Value = 1;
            cboLocalOrOtherCities.SelectedValue = "1";
            txtOutHospName.Value = "";
            // grpInput is cleared last, after the individual fields above have been set.
            ControlCommon.ClearForm(this.grpInput);
        }
        /// <summary>
        /// 计算收据张数和费用总额合计
        /// </summary>
        private void SetBillCountAndFeeAmntSumValues()
        {
            // Sums each grid's data rows from Rows.Fixed up to Rows.Count. Convert turns a null
            // cell into 0, but a cell holding text that is not a number throws. Example: exchange
            // rows with bill counts 1 and 2 and fees 30.00 and 12.50 give totals of 3 and 42.50.
            int intTemp = 0;

            decimal intTemp1 = 0M;

            int intTemp2 = 0;

            decimal intTemp21 = 0M;

            for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
            {
                intTemp += System.Convert.ToInt32(grdExchangeInfo[i, "Bill_Count"]);
                intTemp1 += System.Convert.ToDecimal(grdExchangeInfo[i, "Fee_Amnt"]);
            }
            txtBillCountSum.Value = intTemp;
            txtFeeSum.Value = intTemp1;
            //医事服务费用
            for (int i = grdYiShi.Rows.Fixed; i <grdYiShi.Rows.Count; i++)
            {
                // The service-fee grid is read by its own column names, FEE_AMNT and Bill_Count,
                // so both grids must contain these named columns.
                intTemp21 += System.Convert.ToDecimal(grdYiShi[i, "FEE_AMNT"]);
                intTemp2 += System.Convert.ToInt32(grdYiShi[i, "Bill_Count"]);

            }
            txtYiShiBillCount.Value = intTemp2;
            txtYiShiFeeSum.Value = intTemp21;



        }

        /// <summary>
        /// Blanks the name and clears the corporation and sex selections by setting their
        /// SelectedIndex to -1.
        /// </summary>
        private void ClearQueryData()
        {
            this.txtName.Text = "";
            this.cboCorp.SelectedIndex = -1;
            this.cboSex.SelectedIndex = -1;

        }

       

    }
}
