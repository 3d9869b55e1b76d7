namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    public partial class DiagExchangeInfoInputForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagExchangeInfoInputForm));
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.cboMedicalType = new C1.Win.C1List.C1Combo();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSex = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtMedPsnType = new System.Windows.Forms.TextBox();
            this.lbMedPsnType = new System.Windows.Forms.Label();
            this.lbSsn = new System.Windows.Forms.Label();
            this.lbCorpName = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.lbIdCard = new System.Windows.Forms.Label();
            this.txtCorpName = new System.Windows.Forms.TextBox();
            this.cboHospital = new C1.Win.C1List.C1Combo();
            this.chkShowAllHosp = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtOccurDate = new C1.Win.C1Input.C1DateEdit();
            this.cboOtherCitiesType = new C1.Win.C1List.C1Combo();
            this.label3 = new System.Windows.Forms.Label();
            this.cboLocalOrOtherCities = new C1.Win.C1List.C1Combo();
            this.txtDanJuHao = new C1.Win.C1Input.C1TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBillCount = new C1.Win.C1Input.C1TextBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.btnInput = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.cmdGenApproveTab = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelBtnInputTreat = new System.Windows.Forms.Panel();
            this.btnInputTreat = new System.Windows.Forms.Button();
            this.panelBtnExit = new System.Windows.Forms.Panel();
            this.cmdExit = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpExchangeInfo = new System.Windows.Forms.GroupBox();
            this.grdExchangeInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkSelectedAll = new System.Windows.Forms.CheckBox();
            this.txtSelectedCount = new C1.Win.C1Input.C1TextBox();
            this.txtCountDetail = new C1.Win.C1Input.C1TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtFeeSum = new C1.Win.C1Input.C1NumericEdit();
            this.label38 = new System.Windows.Forms.Label();
            this.txtBillCountSum = new C1.Win.C1Input.C1NumericEdit();
            this.label37 = new System.Windows.Forms.Label();
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.tabFeeDetail = new System.Windows.Forms.TabControl();
            this.tabPageBaseDetail = new System.Windows.Forms.TabPage();
            this.txtItemSum18 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum19 = new C1.Win.C1Input.C1NumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.txtItemSum5 = new C1.Win.C1Input.C1NumericEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.txtItemSum17 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum6 = new C1.Win.C1Input.C1NumericEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtItemSum3 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum16 = new C1.Win.C1Input.C1NumericEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtItemSum7 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum15 = new C1.Win.C1Input.C1NumericEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtItemSum4 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum14 = new C1.Win.C1Input.C1NumericEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtItemSum13 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum2 = new C1.Win.C1Input.C1NumericEdit();
            this.label26 = new System.Windows.Forms.Label();
            this.txtItemSum8 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum12 = new C1.Win.C1Input.C1NumericEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtItemSum9 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum11 = new C1.Win.C1Input.C1NumericEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtItemSum10 = new C1.Win.C1Input.C1NumericEdit();
            this.label30 = new System.Windows.Forms.Label();
            this.tabPageOtherDetail = new System.Windows.Forms.TabPage();
            this.txtItemCount21 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum20 = new C1.Win.C1Input.C1NumericEdit();
            this.lblItem20 = new System.Windows.Forms.Label();
            this.lblItem21 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.txtItemSum21 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount20 = new C1.Win.C1Input.C1NumericEdit();
            this.label48 = new System.Windows.Forms.Label();
            this.panelYSFWF = new System.Windows.Forms.Panel();
            this.txtItemCount44 = new C1.Win.C1Input.C1NumericEdit();
            this.label62 = new System.Windows.Forms.Label();
            this.txtItemSum44 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount43 = new C1.Win.C1Input.C1NumericEdit();
            this.label51 = new System.Windows.Forms.Label();
            this.txtItemSum43 = new C1.Win.C1Input.C1NumericEdit();
            this.label50 = new System.Windows.Forms.Label();
            this.txtItemCount42 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum42 = new C1.Win.C1Input.C1NumericEdit();
            this.lblItem44 = new System.Windows.Forms.Label();
            this.lblItem43 = new System.Windows.Forms.Label();
            this.lblItem42 = new System.Windows.Forms.Label();
            this.lblItem39 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.txtItemCount39 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum39 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum34 = new C1.Win.C1Input.C1NumericEdit();
            this.lblItem34 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.txtItemCount34 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum40 = new C1.Win.C1Input.C1NumericEdit();
            this.lblItem40 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.txtItemCount40 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum31 = new C1.Win.C1Input.C1NumericEdit();
            this.label41 = new System.Windows.Forms.Label();
            this.lblItem31 = new System.Windows.Forms.Label();
            this.txtItemCount31 = new C1.Win.C1Input.C1NumericEdit();
            this.lblItem41 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.txtItemSum41 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount41 = new C1.Win.C1Input.C1NumericEdit();
            this.lblItem32 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.txtItemSum32 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount32 = new C1.Win.C1Input.C1NumericEdit();
            this.label69 = new System.Windows.Forms.Label();
            this.lblItem29 = new System.Windows.Forms.Label();
            this.txtItemSum29 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount29 = new C1.Win.C1Input.C1NumericEdit();
            this.label49 = new System.Windows.Forms.Label();
            this.lblItem33 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.txtItemCount33 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum33 = new C1.Win.C1Input.C1NumericEdit();
            this.lblItem30 = new System.Windows.Forms.Label();
            this.lblItem26 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.txtItemSum27 = new C1.Win.C1Input.C1NumericEdit();
            this.label67 = new System.Windows.Forms.Label();
            this.txtItemCount30 = new C1.Win.C1Input.C1NumericEdit();
            this.lblItem28 = new System.Windows.Forms.Label();
            this.txtItemCount26 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum30 = new C1.Win.C1Input.C1NumericEdit();
            this.lblItem27 = new System.Windows.Forms.Label();
            this.txtItemSum26 = new C1.Win.C1Input.C1NumericEdit();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.txtItemSum28 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount27 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount28 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum24 = new C1.Win.C1Input.C1NumericEdit();
            this.lblItem25 = new System.Windows.Forms.Label();
            this.lblItem24 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.txtItemSum25 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount25 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount24 = new C1.Win.C1Input.C1NumericEdit();
            this.label53 = new System.Windows.Forms.Label();
            this.txtItemSum22 = new C1.Win.C1Input.C1NumericEdit();
            this.lblItem23 = new System.Windows.Forms.Label();
            this.lblItem22 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.txtItemSum23 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount23 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount22 = new C1.Win.C1Input.C1NumericEdit();
            this.label47 = new System.Windows.Forms.Label();
            this.tabPagePerPay = new System.Windows.Forms.TabPage();
            this.cmdEditPerPay = new System.Windows.Forms.Button();
            this.cmdNewPerPay = new System.Windows.Forms.Button();
            this.txtFeeSumAllPerPay = new C1.Win.C1Input.C1NumericEdit();
            this.label59 = new System.Windows.Forms.Label();
            this.grpPerPayInfo = new System.Windows.Forms.GroupBox();
            this.label56 = new System.Windows.Forms.Label();
            this.txtTRANS_PERPAYAMNTPerPay = new C1.Win.C1Input.C1NumericEdit();
            this.label55 = new System.Windows.Forms.Label();
            this.txtTRANS_FEEAMNTPerPay = new C1.Win.C1Input.C1NumericEdit();
            this.label54 = new System.Windows.Forms.Label();
            this.txtTRANS_FEECODEPerPay = new C1.Win.C1Input.C1TextBox();
            this.cmdDeletePerPay = new System.Windows.Forms.Button();
            this.btnSavePerPay = new System.Windows.Forms.Button();
            this.groupboxperpay = new System.Windows.Forms.GroupBox();
            this.grdPerPay = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtBillCountSumPerPay = new C1.Win.C1Input.C1NumericEdit();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.txtFeeSumPerPay = new C1.Win.C1Input.C1NumericEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.txtSummary = new C1.Win.C1Input.C1NumericEdit();
            this.grpBillInfo = new System.Windows.Forms.GroupBox();
            this.txtElectronicInfo_Check = new C1.Win.C1Input.C1TextBox();
            this.txtElectronicInfo_Date = new C1.Win.C1Input.C1DateEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_FEE = new C1.Win.C1Input.C1NumericEdit();
            this.label44 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_NO = new C1.Win.C1Input.C1TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_CODE = new C1.Win.C1Input.C1TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtOutHospName = new C1.Win.C1Input.C1TextBox();
            this.lblOutHospName = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.txtChuYuanRiQi = new C1.Win.C1Input.C1DateEdit();
            this.label60 = new System.Windows.Forms.Label();
            this.txtRuYuanRiQi = new C1.Win.C1Input.C1DateEdit();
            this.label40 = new System.Windows.Forms.Label();
            this.cboWaiGouFlag = new C1.Win.C1List.C1Combo();
            this.label17 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.c1Combo1 = new C1.Win.C1List.C1Combo();
            this.txtDiag_Inh_No = new C1.Win.C1Input.C1TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.c1DateEdit1 = new C1.Win.C1Input.C1DateEdit();
            this.c1Combo2 = new C1.Win.C1List.C1Combo();
            this.c1Combo3 = new C1.Win.C1List.C1Combo();
            this.txtChargeNo = new C1.Win.C1Input.C1TextBox();
            this.txtChargeCount = new C1.Win.C1Input.C1TextBox();
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelBtnInputTreat.SuspendLayout();
            this.panelBtnExit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpExchangeInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetail)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCountSum)).BeginInit();
            this.grpInput.SuspendLayout();
            this.tabFeeDetail.SuspendLayout();
            this.tabPageBaseDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum10)).BeginInit();
            this.tabPageOtherDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount20)).BeginInit();
            this.panelYSFWF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount22)).BeginInit();
            this.tabPagePerPay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSumAllPerPay)).BeginInit();
            this.grpPerPayInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTRANS_PERPAYAMNTPerPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTRANS_FEEAMNTPerPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTRANS_FEECODEPerPay)).BeginInit();
            this.groupboxperpay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPerPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCountSumPerPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSumPerPay)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).BeginInit();
            this.grpBillInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutHospName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuYuanRiQi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuYuanRiQi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWaiGouFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiag_Inh_No)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1DateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupSearch
            // 
            this.groupSearch.Controls.Add(this.txtIDCard);
            this.groupSearch.Controls.Add(this.cboMedicalType);
            this.groupSearch.Controls.Add(this.txtSSN);
            this.groupSearch.Controls.Add(this.lbName);
            this.groupSearch.Controls.Add(this.label1);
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
            this.groupSearch.Size = new System.Drawing.Size(930, 94);
            this.groupSearch.TabIndex = 0;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "查询条件";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIDCard.Location = new System.Drawing.Point(128, 15);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(156, 21);
            this.txtIDCard.TabIndex = 1;
            // 
            // cboMedicalType
            // 
            this.cboMedicalType.AddItemSeparator = ';';
            this.cboMedicalType.Caption = "";
            this.cboMedicalType.CaptionHeight = 17;
            this.cboMedicalType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboMedicalType.ColumnCaptionHeight = 18;
            this.cboMedicalType.ColumnFooterHeight = 18;
            this.cboMedicalType.ColumnHeaders = false;
            this.cboMedicalType.ContentHeight = 16;
            this.cboMedicalType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboMedicalType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboMedicalType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboMedicalType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMedicalType.EditorHeight = 16;
            this.cboMedicalType.Enabled = false;
            this.cboMedicalType.ExtendRightColumn = true;
            this.cboMedicalType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMedicalType.Images"))));
            this.cboMedicalType.ItemHeight = 15;
            this.cboMedicalType.Location = new System.Drawing.Point(562, 64);
            this.cboMedicalType.MatchEntryTimeout = ((long)(2000));
            this.cboMedicalType.MaxDropDownItems = ((short)(5));
            this.cboMedicalType.MaxLength = 32767;
            this.cboMedicalType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMedicalType.Name = "cboMedicalType";
            this.cboMedicalType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMedicalType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMedicalType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboMedicalType.Size = new System.Drawing.Size(123, 22);
            this.cboMedicalType.TabIndex = 13;
            this.cboMedicalType.PropBag = resources.GetString("cboMedicalType.PropBag");
            // 
            // txtSSN
            // 
            this.txtSSN.Location = new System.Drawing.Point(562, 40);
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ReadOnly = true;
            this.txtSSN.Size = new System.Drawing.Size(123, 21);
            this.txtSSN.TabIndex = 9;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(304, 19);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 12);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "姓名";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(503, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "就诊类别";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSex
            // 
            this.lbSex.AutoSize = true;
            this.lbSex.Location = new System.Drawing.Point(527, 19);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(29, 12);
            this.lbSex.TabIndex = 4;
            this.lbSex.Text = "性别";
            this.lbSex.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(339, 15);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(86, 21);
            this.txtName.TabIndex = 3;
            // 
            // txtMedPsnType
            // 
            this.txtMedPsnType.Location = new System.Drawing.Point(128, 65);
            this.txtMedPsnType.Name = "txtMedPsnType";
            this.txtMedPsnType.ReadOnly = true;
            this.txtMedPsnType.Size = new System.Drawing.Size(297, 21);
            this.txtMedPsnType.TabIndex = 11;
            // 
            // lbMedPsnType
            // 
            this.lbMedPsnType.AutoSize = true;
            this.lbMedPsnType.Location = new System.Drawing.Point(21, 69);
            this.lbMedPsnType.Name = "lbMedPsnType";
            this.lbMedPsnType.Size = new System.Drawing.Size(101, 12);
            this.lbMedPsnType.TabIndex = 10;
            this.lbMedPsnType.Text = "医疗参保人员类别";
            this.lbMedPsnType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSsn
            // 
            this.lbSsn.AutoSize = true;
            this.lbSsn.Location = new System.Drawing.Point(443, 44);
            this.lbSsn.Name = "lbSsn";
            this.lbSsn.Size = new System.Drawing.Size(113, 12);
            this.lbSsn.TabIndex = 8;
            this.lbSsn.Text = "社会保险登记证编码";
            this.lbSsn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbCorpName
            // 
            this.lbCorpName.AutoSize = true;
            this.lbCorpName.Location = new System.Drawing.Point(69, 44);
            this.lbCorpName.Name = "lbCorpName";
            this.lbCorpName.Size = new System.Drawing.Size(53, 12);
            this.lbCorpName.TabIndex = 6;
            this.lbCorpName.Text = "单位名称";
            this.lbCorpName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtSex
            // 
            this.txtSex.Location = new System.Drawing.Point(562, 15);
            this.txtSex.Name = "txtSex";
            this.txtSex.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(123, 21);
            this.txtSex.TabIndex = 5;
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
            this.txtCorpName.TabIndex = 7;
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
            this.cboHospital.ExtendRightColumn = true;
            this.cboHospital.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHospital.Images"))));
            this.cboHospital.ItemHeight = 15;
            this.cboHospital.Location = new System.Drawing.Point(104, 13);
            this.cboHospital.MatchEntryTimeout = ((long)(2000));
            this.cboHospital.MaxDropDownItems = ((short)(5));
            this.cboHospital.MaxLength = 32767;
            this.cboHospital.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHospital.Name = "cboHospital";
            this.cboHospital.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHospital.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHospital.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHospital.Size = new System.Drawing.Size(260, 22);
            this.cboHospital.TabIndex = 14;
            this.cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.cboHospital.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHospital_KeyUp);
            this.cboHospital.PropBag = resources.GetString("cboHospital.PropBag");
            // 
            // chkShowAllHosp
            // 
            this.chkShowAllHosp.AutoSize = true;
            this.chkShowAllHosp.Location = new System.Drawing.Point(370, 16);
            this.chkShowAllHosp.Name = "chkShowAllHosp";
            this.chkShowAllHosp.Size = new System.Drawing.Size(120, 16);
            this.chkShowAllHosp.TabIndex = 2;
            this.chkShowAllHosp.Text = "显示全部医疗机构";
            this.chkShowAllHosp.CheckedChanged += new System.EventHandler(this.chkShowAllHosp_CheckedChanged);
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
            // txtOccurDate
            // 
            this.txtOccurDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtOccurDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtOccurDate.Calendar.ClearText = "&Clear";
            this.txtOccurDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOccurDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtOccurDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtOccurDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtOccurDate.Calendar.TodayText = "&Today";
            this.txtOccurDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtOccurDate.CustomFormat = "yyyy-MM-dd";
            this.txtOccurDate.EmptyAsNull = true;
            this.txtOccurDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtOccurDate.Location = new System.Drawing.Point(104, 61);
            this.txtOccurDate.Name = "txtOccurDate";
            this.txtOccurDate.Size = new System.Drawing.Size(111, 21);
            this.txtOccurDate.TabIndex = 16;
            this.txtOccurDate.Tag = null;
            this.txtOccurDate.TrimStart = true;
            this.txtOccurDate.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtOccurDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // cboOtherCitiesType
            // 
            this.cboOtherCitiesType.AddItemSeparator = ';';
            this.cboOtherCitiesType.Caption = "";
            this.cboOtherCitiesType.CaptionHeight = 17;
            this.cboOtherCitiesType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboOtherCitiesType.ColumnCaptionHeight = 18;
            this.cboOtherCitiesType.ColumnFooterHeight = 18;
            this.cboOtherCitiesType.ColumnHeaders = false;
            this.cboOtherCitiesType.ContentHeight = 16;
            this.cboOtherCitiesType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboOtherCitiesType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboOtherCitiesType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboOtherCitiesType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboOtherCitiesType.EditorHeight = 16;
            this.cboOtherCitiesType.ExtendRightColumn = true;
            this.cboOtherCitiesType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOtherCitiesType.Images"))));
            this.cboOtherCitiesType.ItemHeight = 15;
            this.cboOtherCitiesType.Location = new System.Drawing.Point(308, 160);
            this.cboOtherCitiesType.MatchEntryTimeout = ((long)(2000));
            this.cboOtherCitiesType.MaxDropDownItems = ((short)(5));
            this.cboOtherCitiesType.MaxLength = 32767;
            this.cboOtherCitiesType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOtherCitiesType.Name = "cboOtherCitiesType";
            this.cboOtherCitiesType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOtherCitiesType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.Size = new System.Drawing.Size(217, 22);
            this.cboOtherCitiesType.TabIndex = 25;
            this.cboOtherCitiesType.PropBag = resources.GetString("cboOtherCitiesType.PropBag");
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
            // cboLocalOrOtherCities
            // 
            this.cboLocalOrOtherCities.AddItemSeparator = ';';
            this.cboLocalOrOtherCities.Caption = "";
            this.cboLocalOrOtherCities.CaptionHeight = 17;
            this.cboLocalOrOtherCities.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboLocalOrOtherCities.ColumnCaptionHeight = 18;
            this.cboLocalOrOtherCities.ColumnFooterHeight = 18;
            this.cboLocalOrOtherCities.ColumnHeaders = false;
            this.cboLocalOrOtherCities.ContentHeight = 16;
            this.cboLocalOrOtherCities.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboLocalOrOtherCities.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboLocalOrOtherCities.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboLocalOrOtherCities.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboLocalOrOtherCities.EditorHeight = 16;
            this.cboLocalOrOtherCities.ExtendRightColumn = true;
            this.cboLocalOrOtherCities.Images.Add(((System.Drawing.Image)(resources.GetObject("cboLocalOrOtherCities.Images"))));
            this.cboLocalOrOtherCities.ItemHeight = 15;
            this.cboLocalOrOtherCities.Location = new System.Drawing.Point(104, 160);
            this.cboLocalOrOtherCities.MatchEntryTimeout = ((long)(2000));
            this.cboLocalOrOtherCities.MaxDropDownItems = ((short)(5));
            this.cboLocalOrOtherCities.MaxLength = 32767;
            this.cboLocalOrOtherCities.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboLocalOrOtherCities.Name = "cboLocalOrOtherCities";
            this.cboLocalOrOtherCities.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboLocalOrOtherCities.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.Size = new System.Drawing.Size(111, 22);
            this.cboLocalOrOtherCities.TabIndex = 24;
            this.cboLocalOrOtherCities.SelectedValueChanged += new System.EventHandler(this.cboLocalOrOtherCities_SelectedValueChanged);
            this.cboLocalOrOtherCities.PropBag = resources.GetString("cboLocalOrOtherCities.PropBag");
            // 
            // txtDanJuHao
            // 
            this.txtDanJuHao.Location = new System.Drawing.Point(308, 61);
            this.txtDanJuHao.MaxLength = 20;
            this.txtDanJuHao.Name = "txtDanJuHao";
            this.txtDanJuHao.Size = new System.Drawing.Size(217, 21);
            this.txtDanJuHao.TabIndex = 17;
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
            this.txtBillCount.CustomFormat = "##0";
            this.txtBillCount.DataType = typeof(int);
            this.txtBillCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtBillCount.Location = new System.Drawing.Point(308, 136);
            this.txtBillCount.MaxLength = 3;
            this.txtBillCount.Name = "txtBillCount";
            this.txtBillCount.NullText = "0";
            this.txtBillCount.Size = new System.Drawing.Size(217, 21);
            this.txtBillCount.TabIndex = 23;
            this.txtBillCount.Tag = null;
            this.txtBillCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillCount.Value = 0;
            this.txtBillCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.groupSearch);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(3, 3);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(930, 94);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.panelButtons);
            this.pnlBottom.Controls.Add(this.panelBtnInputTreat);
            this.pnlBottom.Controls.Add(this.panelBtnExit);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 678);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(930, 48);
            this.pnlBottom.TabIndex = 2;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.cmdQuery);
            this.panelButtons.Controls.Add(this.cmdEdit);
            this.panelButtons.Controls.Add(this.btnInput);
            this.panelButtons.Controls.Add(this.cmdNew);
            this.panelButtons.Controls.Add(this.cmdGenApproveTab);
            this.panelButtons.Controls.Add(this.cmdClear);
            this.panelButtons.Controls.Add(this.cmdDelete);
            this.panelButtons.Controls.Add(this.btnSave);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.Location = new System.Drawing.Point(0, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(725, 48);
            this.panelButtons.TabIndex = 3;
            // 
            // cmdQuery
            // 
            this.cmdQuery.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdQuery.Location = new System.Drawing.Point(204, 10);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(57, 27);
            this.cmdQuery.TabIndex = 1;
            this.cmdQuery.Text = "查询[&Q]";
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdEdit.Enabled = false;
            this.cmdEdit.Location = new System.Drawing.Point(323, 10);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(57, 27);
            this.cmdEdit.TabIndex = 3;
            this.cmdEdit.Text = "编辑[&E]";
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // btnInput
            // 
            this.btnInput.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnInput.Location = new System.Drawing.Point(595, 10);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(127, 27);
            this.btnInput.TabIndex = 6;
            this.btnInput.Text = "录入门诊上传费用[&I]";
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdNew.Enabled = false;
            this.cmdNew.Location = new System.Drawing.Point(263, 10);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(57, 27);
            this.cmdNew.TabIndex = 2;
            this.cmdNew.Tag = "1";
            this.cmdNew.Text = "新增[&N]";
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdGenApproveTab
            // 
            this.cmdGenApproveTab.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdGenApproveTab.Enabled = false;
            this.cmdGenApproveTab.Location = new System.Drawing.Point(499, 10);
            this.cmdGenApproveTab.Name = "cmdGenApproveTab";
            this.cmdGenApproveTab.Size = new System.Drawing.Size(92, 27);
            this.cmdGenApproveTab.TabIndex = 5;
            this.cmdGenApproveTab.Text = "生成审核单[&G]";
            this.cmdGenApproveTab.Click += new System.EventHandler(this.cmdGenApproveTab_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdClear.Location = new System.Drawing.Point(139, 10);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(60, 27);
            this.cmdClear.TabIndex = 0;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdDelete.Enabled = false;
            this.cmdDelete.Location = new System.Drawing.Point(383, 10);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(57, 27);
            this.cmdDelete.TabIndex = 4;
            this.cmdDelete.Text = "删除[&D]";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(441, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(57, 27);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // panelBtnInputTreat
            // 
            this.panelBtnInputTreat.Controls.Add(this.btnInputTreat);
            this.panelBtnInputTreat.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBtnInputTreat.Location = new System.Drawing.Point(725, 0);
            this.panelBtnInputTreat.Name = "panelBtnInputTreat";
            this.panelBtnInputTreat.Size = new System.Drawing.Size(143, 48);
            this.panelBtnInputTreat.TabIndex = 1;
            // 
            // btnInputTreat
            // 
            this.btnInputTreat.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnInputTreat.Location = new System.Drawing.Point(2, 10);
            this.btnInputTreat.Name = "btnInputTreat";
            this.btnInputTreat.Size = new System.Drawing.Size(140, 27);
            this.btnInputTreat.TabIndex = 0;
            this.btnInputTreat.Text = "录入外埠门诊诊疗费[&T]";
            this.btnInputTreat.Click += new System.EventHandler(this.btnInputTreat_Click);
            // 
            // panelBtnExit
            // 
            this.panelBtnExit.Controls.Add(this.cmdExit);
            this.panelBtnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBtnExit.Location = new System.Drawing.Point(868, 0);
            this.panelBtnExit.Name = "panelBtnExit";
            this.panelBtnExit.Size = new System.Drawing.Size(62, 48);
            this.panelBtnExit.TabIndex = 2;
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdExit.Location = new System.Drawing.Point(3, 10);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(57, 27);
            this.cmdExit.TabIndex = 0;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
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
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grpInput);
            this.splitContainer1.Panel2.Controls.Add(this.grpBillInfo);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(930, 581);
            this.splitContainer1.SplitterDistance = 307;
            this.splitContainer1.TabIndex = 1;
            // 
            // grpExchangeInfo
            // 
            this.grpExchangeInfo.Controls.Add(this.grdExchangeInfo);
            this.grpExchangeInfo.Controls.Add(this.panel3);
            this.grpExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExchangeInfo.Location = new System.Drawing.Point(3, 3);
            this.grpExchangeInfo.Name = "grpExchangeInfo";
            this.grpExchangeInfo.Size = new System.Drawing.Size(301, 513);
            this.grpExchangeInfo.TabIndex = 0;
            this.grpExchangeInfo.TabStop = false;
            this.grpExchangeInfo.Text = "交易信息";
            // 
            // grdExchangeInfo
            // 
            this.grdExchangeInfo.AutoGenerateColumns = false;
            this.grdExchangeInfo.ColumnInfo = resources.GetString("grdExchangeInfo.ColumnInfo");
            this.grdExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExchangeInfo.Location = new System.Drawing.Point(3, 17);
            this.grdExchangeInfo.Name = "grdExchangeInfo";
            this.grdExchangeInfo.Rows.Count = 11;
            this.grdExchangeInfo.Rows.DefaultSize = 18;
            this.grdExchangeInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdExchangeInfo.Size = new System.Drawing.Size(295, 461);
            this.grdExchangeInfo.StyleInfo = resources.GetString("grdExchangeInfo.StyleInfo");
            this.grdExchangeInfo.TabIndex = 0;
            this.grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);
            this.grdExchangeInfo.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdExchangeInfo_CellChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkSelectedAll);
            this.panel3.Controls.Add(this.txtSelectedCount);
            this.panel3.Controls.Add(this.txtCountDetail);
            this.panel3.Controls.Add(this.label35);
            this.panel3.Controls.Add(this.label39);
            this.panel3.Controls.Add(this.label36);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 478);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(295, 32);
            this.panel3.TabIndex = 1;
            // 
            // chkSelectedAll
            // 
            this.chkSelectedAll.AutoSize = true;
            this.chkSelectedAll.Location = new System.Drawing.Point(200, 8);
            this.chkSelectedAll.Name = "chkSelectedAll";
            this.chkSelectedAll.Size = new System.Drawing.Size(48, 16);
            this.chkSelectedAll.TabIndex = 9;
            this.chkSelectedAll.Text = "全选";
            this.chkSelectedAll.UseVisualStyleBackColor = true;
            this.chkSelectedAll.CheckedChanged += new System.EventHandler(this.chkSelectedAll_CheckedChanged);
            // 
            // txtSelectedCount
            // 
            this.txtSelectedCount.ForeColor = System.Drawing.Color.Red;
            this.txtSelectedCount.Location = new System.Drawing.Point(118, 6);
            this.txtSelectedCount.Name = "txtSelectedCount";
            this.txtSelectedCount.ReadOnly = true;
            this.txtSelectedCount.Size = new System.Drawing.Size(60, 21);
            this.txtSelectedCount.TabIndex = 1;
            this.txtSelectedCount.Tag = null;
            // 
            // txtCountDetail
            // 
            this.txtCountDetail.ForeColor = System.Drawing.Color.Red;
            this.txtCountDetail.Location = new System.Drawing.Point(26, 7);
            this.txtCountDetail.Name = "txtCountDetail";
            this.txtCountDetail.ReadOnly = true;
            this.txtCountDetail.Size = new System.Drawing.Size(42, 21);
            this.txtCountDetail.TabIndex = 1;
            this.txtCountDetail.Tag = null;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Blue;
            this.label35.Location = new System.Drawing.Point(9, 11);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(17, 12);
            this.label35.TabIndex = 0;
            this.label35.Text = "共";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Blue;
            this.label39.Location = new System.Drawing.Point(182, 10);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(17, 12);
            this.label39.TabIndex = 2;
            this.label39.Text = "条";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.Blue;
            this.label36.Location = new System.Drawing.Point(72, 11);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(47, 12);
            this.label36.TabIndex = 2;
            this.label36.Text = "条,选择";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtFeeSum);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.txtBillCountSum);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 516);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(301, 62);
            this.panel1.TabIndex = 1;
            // 
            // txtFeeSum
            // 
            this.txtFeeSum.CustomFormat = "######0.00";
            this.txtFeeSum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtFeeSum.GapHeight = 0;
            this.txtFeeSum.Location = new System.Drawing.Point(95, 33);
            this.txtFeeSum.MaxLength = 12;
            this.txtFeeSum.Name = "txtFeeSum";
            this.txtFeeSum.NullText = "0.00";
            this.txtFeeSum.ReadOnly = true;
            this.txtFeeSum.Size = new System.Drawing.Size(98, 21);
            this.txtFeeSum.TabIndex = 4;
            this.txtFeeSum.Tag = "0100";
            this.txtFeeSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFeeSum.TrimStart = true;
            this.txtFeeSum.UserCultureOverride = false;
            this.InitializeBaseDetailLayout();
            this.InitializeOtherDetailLayout();
            this.InitializePerPayAndBillLayout();
            this.InitializeFinalLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupSearch;
        private System.Windows.Forms.TextBox txtIDCard;
        private C1.Win.C1List.C1Combo cboMedicalType;
        private System.Windows.Forms.TextBox txtSSN;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbSex;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtMedPsnType;
        private System.Windows.Forms.Label lbMedPsnType;
        private System.Windows.Forms.Label lbSsn;
        private System.Windows.Forms.Label lbCorpName;
        private System.Windows.Forms.TextBox txtSex;
        private System.Windows.Forms.Label lbIdCard;
        private System.Windows.Forms.TextBox txtCorpName;
        private C1.Win.C1List.C1Combo cboHospital;
        private System.Windows.Forms.CheckBox chkShowAllHosp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private C1.Win.C1Input.C1DateEdit txtOccurDate;
        private C1.Win.C1List.C1Combo cboOtherCitiesType;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1List.C1Combo cboLocalOrOtherCities;
        private C1.Win.C1Input.C1TextBox txtDanJuHao;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1Input.C1TextBox txtBillCount;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.Button cmdEdit;
        private System.Windows.Forms.Button btnInput;
        private System.Windows.Forms.Button cmdNew;
        private System.Windows.Forms.Button cmdGenApproveTab;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panelBtnInputTreat;
        private System.Windows.Forms.Button btnInputTreat;
        private System.Windows.Forms.Panel panelBtnExit;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox grpExchangeInfo;
        private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkSelectedAll;
        private C1.Win.C1Input.C1TextBox txtSelectedCount;
        private C1.Win.C1Input.C1TextBox txtCountDetail;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Input.C1NumericEdit txtFeeSum;
        private System.Windows.Forms.Label label38;
        private C1.Win.C1Input.C1NumericEdit txtBillCountSum;
        private System.Windows.Forms.Label label37;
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
        private C1.Win.C1Input.C1NumericEdit txtItemCount21;
        private C1.Win.C1Input.C1NumericEdit txtItemSum20;
        private System.Windows.Forms.Label lblItem20;
        private System.Windows.Forms.Label lblItem21;
        private System.Windows.Forms.Label label45;
        private C1.Win.C1Input.C1NumericEdit txtItemSum21;
        private C1.Win.C1Input.C1NumericEdit txtItemCount20;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Panel panelYSFWF;
        private C1.Win.C1Input.C1NumericEdit txtItemCount44;
        private System.Windows.Forms.Label label62;
        private C1.Win.C1Input.C1NumericEdit txtItemSum44;
        private C1.Win.C1Input.C1NumericEdit txtItemCount43;
        private System.Windows.Forms.Label label51;
        private C1.Win.C1Input.C1NumericEdit txtItemSum43;
        private System.Windows.Forms.Label label50;
        private C1.Win.C1Input.C1NumericEdit txtItemCount42;
        private C1.Win.C1Input.C1NumericEdit txtItemSum42;
        private System.Windows.Forms.Label lblItem44;
        private System.Windows.Forms.Label lblItem43;
        private System.Windows.Forms.Label lblItem42;
        private System.Windows.Forms.Label lblItem39;
        private System.Windows.Forms.Label label89;
        private C1.Win.C1Input.C1NumericEdit txtItemCount39;
        private C1.Win.C1Input.C1NumericEdit txtItemSum39;
        private C1.Win.C1Input.C1NumericEdit txtItemSum34;
        private System.Windows.Forms.Label lblItem34;
        private System.Windows.Forms.Label label80;
        private C1.Win.C1Input.C1NumericEdit txtItemCount34;
        private C1.Win.C1Input.C1NumericEdit txtItemSum40;
        private System.Windows.Forms.Label lblItem40;
        private System.Windows.Forms.Label label92;
        private C1.Win.C1Input.C1NumericEdit txtItemCount40;
        private C1.Win.C1Input.C1NumericEdit txtItemSum31;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label lblItem31;
        private C1.Win.C1Input.C1NumericEdit txtItemCount31;
        private System.Windows.Forms.Label lblItem41;
        private System.Windows.Forms.Label label93;
        private C1.Win.C1Input.C1NumericEdit txtItemSum41;
        private C1.Win.C1Input.C1NumericEdit txtItemCount41;
        private System.Windows.Forms.Label lblItem32;
        private System.Windows.Forms.Label label70;
        private C1.Win.C1Input.C1NumericEdit txtItemSum32;
        private C1.Win.C1Input.C1NumericEdit txtItemCount32;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label lblItem29;
        private C1.Win.C1Input.C1NumericEdit txtItemSum29;
        private C1.Win.C1Input.C1NumericEdit txtItemCount29;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label lblItem33;
        private System.Windows.Forms.Label label77;
        private C1.Win.C1Input.C1NumericEdit txtItemCount33;
        private C1.Win.C1Input.C1NumericEdit txtItemSum33;
        private System.Windows.Forms.Label lblItem30;
        private System.Windows.Forms.Label lblItem26;
        private System.Windows.Forms.Label label74;
        private C1.Win.C1Input.C1NumericEdit txtItemSum27;
        private System.Windows.Forms.Label label67;
        private C1.Win.C1Input.C1NumericEdit txtItemCount30;
        private System.Windows.Forms.Label lblItem28;
        private C1.Win.C1Input.C1NumericEdit txtItemCount26;
        private C1.Win.C1Input.C1NumericEdit txtItemSum30;
        private System.Windows.Forms.Label lblItem27;
        private C1.Win.C1Input.C1NumericEdit txtItemSum26;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private C1.Win.C1Input.C1NumericEdit txtItemSum28;
        private C1.Win.C1Input.C1NumericEdit txtItemCount27;
        private C1.Win.C1Input.C1NumericEdit txtItemCount28;
        private C1.Win.C1Input.C1NumericEdit txtItemSum24;
        private System.Windows.Forms.Label lblItem25;
        private System.Windows.Forms.Label lblItem24;
        private System.Windows.Forms.Label label52;
        private C1.Win.C1Input.C1NumericEdit txtItemSum25;
        private C1.Win.C1Input.C1NumericEdit txtItemCount25;
        private C1.Win.C1Input.C1NumericEdit txtItemCount24;
        private System.Windows.Forms.Label label53;
        private C1.Win.C1Input.C1NumericEdit txtItemSum22;
        private System.Windows.Forms.Label lblItem23;
        private System.Windows.Forms.Label lblItem22;
        private System.Windows.Forms.Label label46;
        private C1.Win.C1Input.C1NumericEdit txtItemSum23;
        private C1.Win.C1Input.C1NumericEdit txtItemCount23;
        private C1.Win.C1Input.C1NumericEdit txtItemCount22;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TabPage tabPagePerPay;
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
        private System.Windows.Forms.GroupBox groupboxperpay;
        private C1.Win.C1FlexGrid.C1FlexGrid grdPerPay;
        private C1.Win.C1Input.C1NumericEdit txtBillCountSumPerPay;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label57;
        private C1.Win.C1Input.C1NumericEdit txtFeeSumPerPay;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label32;
        private C1.Win.C1Input.C1NumericEdit txtSummary;
        private System.Windows.Forms.GroupBox grpBillInfo;
        private C1.Win.C1Input.C1TextBox txtElectronicInfo_Check;
        private C1.Win.C1Input.C1DateEdit txtElectronicInfo_Date;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label43;
        private C1.Win.C1Input.C1NumericEdit txtElectronicInvoice_FEE;
        private System.Windows.Forms.Label label44;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_NO;
        private System.Windows.Forms.Label label42;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_CODE;
        private System.Windows.Forms.Label label63;
        private C1.Win.C1Input.C1TextBox txtOutHospName;
        private System.Windows.Forms.Label lblOutHospName;
        private System.Windows.Forms.Label label61;
        private C1.Win.C1Input.C1DateEdit txtChuYuanRiQi;
        private System.Windows.Forms.Label label60;
        private C1.Win.C1Input.C1DateEdit txtRuYuanRiQi;
        private System.Windows.Forms.Label label40;
        private C1.Win.C1List.C1Combo cboWaiGouFlag;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private C1.Win.C1List.C1Combo c1Combo1;
        private C1.Win.C1Input.C1TextBox txtDiag_Inh_No;
        private System.Windows.Forms.CheckBox checkBox1;
        private C1.Win.C1Input.C1DateEdit c1DateEdit1;
        private C1.Win.C1List.C1Combo c1Combo2;
        private C1.Win.C1List.C1Combo c1Combo3;
        private C1.Win.C1Input.C1TextBox txtChargeNo;
        private C1.Win.C1Input.C1TextBox txtChargeCount;
    }
}
