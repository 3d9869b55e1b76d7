namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    using Zalvovik.PelmeRia.DataCollection.ClientCommon;
    using Zalvovik.PelmeRia.DataCollection.Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;

    public partial class SYDiagExchangeInfoInputForm : Form
    {
        /// <summary>
        /// Designer-built layout; C1 inputs are wrapped in BeginInit/EndInit so their property
        /// settings apply together at EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SYDiagExchangeInfoInputForm));
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSex = new System.Windows.Forms.Label();
            this.txtMedPsnType = new System.Windows.Forms.TextBox();
            this.lbMedPsnType = new System.Windows.Forms.Label();
            this.lbSsn = new System.Windows.Forms.Label();
            this.lbCorpName = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.lbIdCard = new System.Windows.Forms.Label();
            this.txtCorpName = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.grpBillInfo = new System.Windows.Forms.GroupBox();
            this.txtElectronicInfo_Date = new C1.Win.C1Input.C1DateEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.txtElectronicInfo_Check = new C1.Win.C1Input.C1TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_NO = new C1.Win.C1Input.C1TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_CODE = new C1.Win.C1Input.C1TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtOutHospName = new C1.Win.C1Input.C1TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.cboHospital = new C1.Win.C1List.C1Combo();
            this.chkShowAllHosp = new System.Windows.Forms.CheckBox();
            this.txtOccurDate = new C1.Win.C1Input.C1DateEdit();
            this.cboLocalOrOtherCities = new C1.Win.C1List.C1Combo();
            this.txtDanJuHao = new C1.Win.C1Input.C1TextBox();
            this.txtBillCount = new C1.Win.C1Input.C1TextBox();
            this.txtSummary = new C1.Win.C1Input.C1NumericEdit();
            this.pnlHeJi = new System.Windows.Forms.Panel();
            this.txtChargeNo = new C1.Win.C1Input.C1TextBox();
            this.btnGenAppTab = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkSelectedAll = new System.Windows.Forms.CheckBox();
            this.txtSelectedCount = new C1.Win.C1Input.C1TextBox();
            this.txtCountDetail = new C1.Win.C1Input.C1TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.grdExchangeInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grpExchangeInfo = new System.Windows.Forms.GroupBox();
            this.panelBtnExit = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtFeeSum = new C1.Win.C1Input.C1NumericEdit();
            this.label38 = new System.Windows.Forms.Label();
            this.txtBillCountSum = new C1.Win.C1Input.C1NumericEdit();
            this.label37 = new System.Windows.Forms.Label();
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.tabFeeDetail = new System.Windows.Forms.TabControl();
            this.tabPageBaseDetail = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.lblQiTa = new System.Windows.Forms.Label();
            this.lblCaiLiaoFei = new System.Windows.Forms.Label();
            this.lblKongTiaoFei = new System.Windows.Forms.Label();
            this.lblPeiChuangFei = new System.Windows.Forms.Label();
            this.lblQuNuanFei = new System.Windows.Forms.Label();
            this.lblMaZuiFei = new System.Windows.Forms.Label();
            this.lblJieShengFei = new System.Windows.Forms.Label();
            this.lblZhenLiaoFei = new System.Windows.Forms.Label();
            this.lblHuLiFei = new System.Windows.Forms.Label();
            this.lblShuYangFei = new System.Windows.Forms.Label();
            this.lblShuXueFei = new System.Windows.Forms.Label();
            this.lblHuaYanFei = new System.Windows.Forms.Label();
            this.lblShouShuFei = new System.Windows.Forms.Label();
            this.lblZhiLiaoFei = new System.Windows.Forms.Label();
            this.lblJianChaFei = new System.Windows.Forms.Label();
            this.lblZhongCaoYao = new System.Windows.Forms.Label();
            this.lblZhongChengYao = new System.Windows.Forms.Label();
            this.lblXiYaoFei = new System.Windows.Forms.Label();
            this.lblChuangWeiFei = new System.Windows.Forms.Label();
            this.txtQiTa = new C1.Win.C1Input.C1NumericEdit();
            this.txtCaiLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtKongTiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtPeiChuangFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtQuNuanFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtMaZuiFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtJieShengFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhenLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtHuLiFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtShuYangFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtShuXueFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtHuaYanFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtShouShuFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhiLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtJianChaFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhongCaoYao = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhongChengYao = new C1.Win.C1Input.C1NumericEdit();
            this.txtXiYaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtChuangWeiFei = new C1.Win.C1Input.C1NumericEdit();
            this.tabPageOtherDetail = new System.Windows.Forms.TabPage();
            this.pnlShowYiShiCount = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.txtYiShiFeeSum = new C1.Win.C1Input.C1NumericEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.txtYiShiBillCount = new C1.Win.C1Input.C1NumericEdit();
            this.btn_Yishi_Save = new System.Windows.Forms.Button();
            this.grpYishiInput = new System.Windows.Forms.GroupBox();
            this.txtSum = new C1.Win.C1Input.C1NumericEdit();
            this.cboHosp = new C1.Win.C1List.C1Combo();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cboYiShi = new C1.Win.C1List.C1Combo();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.chkShowAllYiShi = new System.Windows.Forms.CheckBox();
            this.txtCount = new C1.Win.C1Input.C1TextBox();
            this.btn_Yishi_Del = new System.Windows.Forms.Button();
            this.btn_Yishi_Edit = new System.Windows.Forms.Button();
            this.grdYiShi = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btn_Yishi_New = new System.Windows.Forms.Button();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.cboSex = new C1.Win.C1List.C1Combo();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.cboMedType = new C1.Win.C1List.C1Combo();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtChargeCount = new C1.Win.C1Input.C1TextBox();
            this.txtItemCount22 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount23 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum23 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum22 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount24 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount25 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum25 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum24 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount28 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount27 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum28 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum26 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum30 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount26 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount30 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum27 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum33 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount33 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount29 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum29 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount32 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum32 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount41 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum41 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount31 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum31 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount40 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum40 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount34 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum34 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum39 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemCount39 = new C1.Win.C1Input.C1NumericEdit();
            this.grpBillInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutHospName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).BeginInit();
            this.pnlHeJi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeNo)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
            this.grpExchangeInfo.SuspendLayout();
            this.panelBtnExit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCountSum)).BeginInit();
            this.grpInput.SuspendLayout();
            this.tabFeeDetail.SuspendLayout();
            this.tabPageBaseDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQiTa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaiLiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKongTiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeiChuangFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuNuanFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaZuiFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJieShengFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhenLiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuLiFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShuYangFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShuXueFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuaYanFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShouShuFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhiLiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJianChaFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongCaoYao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongChengYao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXiYaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuangWeiFei)).BeginInit();
            this.tabPageOtherDetail.SuspendLayout();
            this.pnlShowYiShiCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtYiShiFeeSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYiShiBillCount)).BeginInit();
            this.grpYishiInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboYiShi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdYiShi)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount39)).BeginInit();
            this.SuspendLayout();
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
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(503, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 12;
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSex
            // 
            this.lbSex.AutoSize = true;
            this.lbSex.Location = new System.Drawing.Point(527, 19);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(29, 12);
            this.lbSex.TabIndex = 4;
            this.lbSex.TextAlign = System.Drawing.ContentAlignment.BottomRight;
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
            this.lbMedPsnType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSsn
            // 
            this.lbSsn.AutoSize = true;
            this.lbSsn.Location = new System.Drawing.Point(443, 44);
            this.lbSsn.Name = "lbSsn";
            this.lbSsn.Size = new System.Drawing.Size(113, 12);
            this.lbSsn.TabIndex = 8;
            this.lbSsn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbCorpName
            // 
            this.lbCorpName.AutoSize = true;
            this.lbCorpName.Location = new System.Drawing.Point(69, 44);
            this.lbCorpName.Name = "lbCorpName";
            this.lbCorpName.Size = new System.Drawing.Size(53, 12);
            this.lbCorpName.TabIndex = 6;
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
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Blue;
            this.label32.Location = new System.Drawing.Point(31, 11);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(83, 12);
            this.label32.TabIndex = 0;
            this.label32.Text = "合计(快捷键+)";
            this.label32.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // grpBillInfo
            // 
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Date);
            this.grpBillInfo.Controls.Add(this.label18);
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Check);
            this.grpBillInfo.Controls.Add(this.label43);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_NO);
            this.grpBillInfo.Controls.Add(this.label42);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_CODE);
            this.grpBillInfo.Controls.Add(this.label63);
            this.grpBillInfo.Controls.Add(this.txtOutHospName);
            this.grpBillInfo.Controls.Add(this.label40);
            this.grpBillInfo.Controls.Add(this.label21);
            this.grpBillInfo.Controls.Add(this.label28);
            this.grpBillInfo.Controls.Add(this.label31);
            this.grpBillInfo.Controls.Add(this.label33);
            this.grpBillInfo.Controls.Add(this.label34);
            this.grpBillInfo.Controls.Add(this.cboHospital);
            this.grpBillInfo.Controls.Add(this.chkShowAllHosp);
            this.grpBillInfo.Controls.Add(this.txtOccurDate);
            this.grpBillInfo.Controls.Add(this.cboLocalOrOtherCities);
            this.grpBillInfo.Controls.Add(this.txtDanJuHao);
            this.grpBillInfo.Controls.Add(this.txtBillCount);
            this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBillInfo.Location = new System.Drawing.Point(3, 3);
            this.grpBillInfo.Name = "grpBillInfo";
            this.grpBillInfo.Size = new System.Drawing.Size(561, 169);
            this.grpBillInfo.TabIndex = 0;
            this.grpBillInfo.TabStop = false;
            this.grpBillInfo.Text = "单据信息";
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
            this.txtElectronicInfo_Date.Location = new System.Drawing.Point(303, 89);
            this.txtElectronicInfo_Date.Name = "txtElectronicInfo_Date";
            this.txtElectronicInfo_Date.Size = new System.Drawing.Size(198, 21);
            this.txtElectronicInfo_Date.TabIndex = 14;
            this.txtElectronicInfo_Date.Tag = null;
            this.txtElectronicInfo_Date.TrimStart = true;
            this.txtElectronicInfo_Date.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtElectronicInfo_Date.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(244, 93);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 60;
            this.label18.Text = "开票日期";
            // 
            // txtElectronicInfo_Check
            // 
            this.txtElectronicInfo_Check.Location = new System.Drawing.Point(104, 89);
            this.txtElectronicInfo_Check.MaxLength = 6;
            this.txtElectronicInfo_Check.Name = "txtElectronicInfo_Check";
            this.txtElectronicInfo_Check.Size = new System.Drawing.Size(111, 21);
            this.txtElectronicInfo_Check.TabIndex = 12;
            this.txtElectronicInfo_Check.Tag = null;
            this.txtElectronicInfo_Check.TrimStart = true;
            this.txtElectronicInfo_Check.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(9, 93);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 12);
            this.label43.TabIndex = 58;
            this.label43.Text = "电子发票校验码";
            // 
            // txtElectronicInvoice_NO
            // 
            this.txtElectronicInvoice_NO.Location = new System.Drawing.Point(303, 63);
            this.txtElectronicInvoice_NO.MaxLength = 10;
            this.txtElectronicInvoice_NO.Name = "txtElectronicInvoice_NO";
            this.txtElectronicInvoice_NO.Size = new System.Drawing.Size(198, 21);
            this.txtElectronicInvoice_NO.TabIndex = 10;
            this.txtElectronicInvoice_NO.Tag = null;
            this.txtElectronicInvoice_NO.TrimStart = true;
            this.txtElectronicInvoice_NO.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(220, 67);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(77, 12);
            this.label42.TabIndex = 49;
            this.label42.Text = "电子发票号码";
            // 
            // txtElectronicInvoice_CODE
            // 
            this.txtElectronicInvoice_CODE.Location = new System.Drawing.Point(104, 63);
            this.txtElectronicInvoice_CODE.MaxLength = 8;
            this.txtElectronicInvoice_CODE.Name = "txtElectronicInvoice_CODE";
            this.txtElectronicInvoice_CODE.Size = new System.Drawing.Size(111, 21);
            this.txtElectronicInvoice_CODE.TabIndex = 8;
            this.txtElectronicInvoice_CODE.Tag = null;
            this.txtElectronicInvoice_CODE.TrimStart = true;
            this.txtElectronicInvoice_CODE.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(21, 67);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(77, 12);
            this.label63.TabIndex = 47;
            this.label63.Text = "电子发票代码";
            // 
            // txtOutHospName
            // 
            this.txtOutHospName.Location = new System.Drawing.Point(126, 137);
            this.txtOutHospName.MaxLength = 100;
            this.txtOutHospName.Name = "txtOutHospName";
            this.txtOutHospName.Size = new System.Drawing.Size(376, 21);
            this.txtOutHospName.TabIndex = 20;
            this.txtOutHospName.Tag = null;
            this.txtOutHospName.TrimStart = true;
            this.txtOutHospName.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(7, 140);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(113, 12);
            this.label40.TabIndex = 15;
            this.label40.Text = "非定点医疗机构名称";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(244, 115);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 11;
            this.label21.Text = "单据张数";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Blue;
            this.label28.Location = new System.Drawing.Point(39, 115);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(59, 12);
            this.label28.TabIndex = 7;
            this.label28.Text = "本埠/外埠";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(256, 45);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 12);
            this.label31.TabIndex = 5;
            this.label31.Text = "单据号";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Blue;
            this.label33.Location = new System.Drawing.Point(21, 45);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 12);
            this.label33.TabIndex = 3;
            this.label33.Text = "费用发生日期";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Blue;
            this.label34.Location = new System.Drawing.Point(21, 22);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 12);
            this.label34.TabIndex = 0;
            this.label34.Text = "定点医疗机构";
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
            this.cboHospital.ExtendRightColumn = true;
            this.cboHospital.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHospital.Images"))));
            this.cboHospital.ItemHeight = 15;
            this.cboHospital.Location = new System.Drawing.Point(104, 17);
            this.cboHospital.MatchEntryTimeout = ((long)(2000));
            this.cboHospital.MaxDropDownItems = ((short)(5));
            this.cboHospital.MaxLength = 32767;
            this.cboHospital.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHospital.Name = "cboHospital";
            this.cboHospital.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHospital.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHospital.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHospital.Size = new System.Drawing.Size(260, 22);
            this.cboHospital.TabIndex = 1;
            this.cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.cboHospital.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHospital_KeyUp);
            this.cboHospital.PropBag = resources.GetString("cboHospital.PropBag");
            // 
            // chkShowAllHosp
            // 
            this.chkShowAllHosp.AutoSize = true;
            this.chkShowAllHosp.Location = new System.Drawing.Point(370, 20);
            this.chkShowAllHosp.Name = "chkShowAllHosp";
            this.chkShowAllHosp.Size = new System.Drawing.Size(120, 16);
            this.chkShowAllHosp.TabIndex = 2;
            this.chkShowAllHosp.Text = "显示全部医疗机构";
            this.chkShowAllHosp.CheckedChanged += new System.EventHandler(this.chkShowAllHosp_CheckedChanged);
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
            this.txtOccurDate.Location = new System.Drawing.Point(104, 41);
            this.txtOccurDate.Name = "txtOccurDate";
            this.txtOccurDate.Size = new System.Drawing.Size(111, 21);
            this.txtOccurDate.TabIndex = 4;
            this.txtOccurDate.Tag = null;
            this.txtOccurDate.TrimStart = true;
            this.txtOccurDate.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtOccurDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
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
            this.cboLocalOrOtherCities.Location = new System.Drawing.Point(104, 111);
            this.cboLocalOrOtherCities.MatchEntryTimeout = ((long)(2000));
            this.cboLocalOrOtherCities.MaxDropDownItems = ((short)(5));
            this.cboLocalOrOtherCities.MaxLength = 32767;
            this.cboLocalOrOtherCities.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboLocalOrOtherCities.Name = "cboLocalOrOtherCities";
            this.cboLocalOrOtherCities.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboLocalOrOtherCities.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.Size = new System.Drawing.Size(111, 22);
            this.cboLocalOrOtherCities.TabIndex = 16;
            this.cboLocalOrOtherCities.SelectedValueChanged += new System.EventHandler(this.cboLocalOrOtherCities_SelectedValueChanged);
            this.cboLocalOrOtherCities.PropBag = resources.GetString("cboLocalOrOtherCities.PropBag");
            // 
            // txtDanJuHao
            // 
            this.txtDanJuHao.Location = new System.Drawing.Point(303, 41);
            this.txtDanJuHao.MaxLength = 20;
            this.txtDanJuHao.Name = "txtDanJuHao";
            this.txtDanJuHao.Size = new System.Drawing.Size(198, 21);
            this.txtDanJuHao.TabIndex = 6;
            this.txtDanJuHao.Tag = null;
            this.txtDanJuHao.TrimStart = true;
            this.txtDanJuHao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // txtBillCount
            // 
            this.txtBillCount.CustomFormat = "##0";
            this.txtBillCount.DataType = typeof(int);
            this.txtBillCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtBillCount.Location = new System.Drawing.Point(303, 112);
            this.txtBillCount.MaxLength = 3;
            this.txtBillCount.Name = "txtBillCount";
            this.txtBillCount.NullText = "0";
            this.txtBillCount.Size = new System.Drawing.Size(198, 21);
            this.txtBillCount.TabIndex = 18;
            this.txtBillCount.Tag = null;
            this.txtBillCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillCount.Value = 0;
            this.txtBillCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // txtSummary
            // 
            this.txtSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSummary.CustomFormat = "#######0.00";
            this.txtSummary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSummary.GapHeight = 0;
            this.txtSummary.Location = new System.Drawing.Point(114, 8);
            this.txtSummary.MaxLength = 12;
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.NullText = "0";
            this.txtSummary.Size = new System.Drawing.Size(386, 21);
            this.txtSummary.TabIndex = 1;
            this.txtSummary.Tag = null;
            this.txtSummary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSummary.TrimStart = true;
            this.txtSummary.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSummary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // pnlHeJi
            // 
            this.pnlHeJi.Controls.Add(this.label32);
            this.pnlHeJi.Controls.Add(this.txtSummary);
            this.pnlHeJi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHeJi.Location = new System.Drawing.Point(3, 296);
            this.pnlHeJi.Name = "pnlHeJi";
            this.pnlHeJi.Size = new System.Drawing.Size(555, 35);
            this.pnlHeJi.TabIndex = 1;
            // 
            // txtChargeNo
            // 
            this.txtChargeNo.Location = new System.Drawing.Point(236, 42);
            this.txtChargeNo.MaxLength = 20;
            this.txtChargeNo.Name = "txtChargeNo";
            this.txtChargeNo.Size = new System.Drawing.Size(198, 21);
            this.txtChargeNo.TabIndex = 24;
            this.txtChargeNo.Tag = null;
            this.txtChargeNo.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // btnGenAppTab
            // 
            this.btnGenAppTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenAppTab.Enabled = false;
            this.btnGenAppTab.Location = new System.Drawing.Point(687, 10);
            this.btnGenAppTab.Name = "btnGenAppTab";
            this.btnGenAppTab.Size = new System.Drawing.Size(92, 27);
            this.btnGenAppTab.TabIndex = 5;
            this.btnGenAppTab.Text = "生成申报表[&G]";
            this.btnGenAppTab.Click += new System.EventHandler(this.btnGenAppTab_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(327, 10);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 27);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Enabled = false;
            this.btnNew.Location = new System.Drawing.Point(451, 10);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(57, 27);
            this.btnNew.TabIndex = 2;
            this.btnNew.Tag = "1";
            this.btnNew.Text = "新增[&N]";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(392, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(57, 27);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(511, 10);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(57, 27);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "编辑[&E]";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnQuery);
            this.panelButtons.Controls.Add(this.btnEdit);
            this.panelButtons.Controls.Add(this.btnNew);
            this.panelButtons.Controls.Add(this.btnGenAppTab);
            this.panelButtons.Controls.Add(this.btnClear);
            this.panelButtons.Controls.Add(this.btnDel);
            this.panelButtons.Controls.Add(this.btnSave);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.Location = new System.Drawing.Point(0, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(790, 48);
            this.panelButtons.TabIndex = 3;
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Enabled = false;
            this.btnDel.Location = new System.Drawing.Point(571, 10);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(57, 27);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "删除[&D]";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(629, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(57, 27);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            this.panel3.Location = new System.Drawing.Point(3, 406);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(269, 32);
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
            // grdExchangeInfo
            // 
            this.grdExchangeInfo.AutoGenerateColumns = false;
            this.grdExchangeInfo.ColumnInfo = resources.GetString("grdExchangeInfo.ColumnInfo");
            this.grdExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExchangeInfo.Location = new System.Drawing.Point(3, 17);
            this.grdExchangeInfo.Name = "grdExchangeInfo";
            this.grdExchangeInfo.Rows.Count = 13;
            this.grdExchangeInfo.Rows.DefaultSize = 18;
            this.grdExchangeInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdExchangeInfo.Size = new System.Drawing.Size(269, 389);
            this.grdExchangeInfo.StyleInfo = resources.GetString("grdExchangeInfo.StyleInfo");
            this.grdExchangeInfo.TabIndex = 0;
            this.grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);
            this.grdExchangeInfo.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdExchangeInfo_CellChanged);
            // 
            // grpExchangeInfo
            // 
            this.grpExchangeInfo.Controls.Add(this.grdExchangeInfo);
            this.grpExchangeInfo.Controls.Add(this.panel3);
            this.grpExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExchangeInfo.Location = new System.Drawing.Point(3, 3);
            this.grpExchangeInfo.Name = "grpExchangeInfo";
            this.grpExchangeInfo.Size = new System.Drawing.Size(275, 441);
            this.grpExchangeInfo.TabIndex = 0;
            this.grpExchangeInfo.TabStop = false;
            this.grpExchangeInfo.Text = "交易信息";
            // 
            // panelBtnExit
            // 
            this.panelBtnExit.Controls.Add(this.btnExit);
            this.panelBtnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBtnExit.Location = new System.Drawing.Point(790, 0);
            this.panelBtnExit.Name = "panelBtnExit";
            this.panelBtnExit.Size = new System.Drawing.Size(62, 48);
            this.panelBtnExit.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(3, 10);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(57, 27);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 94);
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
            this.splitContainer1.Size = new System.Drawing.Size(852, 509);
            this.splitContainer1.SplitterDistance = 281;
            this.splitContainer1.TabIndex = 18;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtFeeSum);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.txtBillCountSum);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 444);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(275, 62);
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
            this.txtFeeSum.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtFeeSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(3, 36);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(89, 12);
            this.label38.TabIndex = 3;
            this.label38.Text = "费用总金额合计";
            this.label38.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtBillCountSum
            // 
            this.txtBillCountSum.CustomFormat = "######0";
            this.txtBillCountSum.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(10));
            this.txtBillCountSum.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtBillCountSum.GapHeight = 0;
            this.txtBillCountSum.Location = new System.Drawing.Point(95, 7);
            this.txtBillCountSum.MaxLength = 12;
            this.txtBillCountSum.Name = "txtBillCountSum";
            this.txtBillCountSum.NullText = "0";
            this.txtBillCountSum.ReadOnly = true;
            this.txtBillCountSum.Size = new System.Drawing.Size(98, 21);
            this.txtBillCountSum.TabIndex = 5;
            this.txtBillCountSum.Tag = "0100";
            this.txtBillCountSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillCountSum.TrimStart = true;
            this.txtBillCountSum.UserCultureOverride = false;
            this.txtBillCountSum.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtBillCountSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(15, 10);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 12);
            this.label37.TabIndex = 2;
            this.label37.Text = "单据张数合计";
            this.label37.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // grpInput
            // 
            this.grpInput.Controls.Add(this.tabFeeDetail);
            this.grpInput.Controls.Add(this.pnlHeJi);
            this.grpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInput.Location = new System.Drawing.Point(3, 172);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(561, 334);
            this.grpInput.TabIndex = 1;
            this.grpInput.TabStop = false;
            this.grpInput.Text = "费用录入";
            // 
            // tabFeeDetail
            // 
            this.tabFeeDetail.Controls.Add(this.tabPageBaseDetail);
            this.tabFeeDetail.Controls.Add(this.tabPageOtherDetail);
            this.tabFeeDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFeeDetail.Location = new System.Drawing.Point(3, 17);
            this.tabFeeDetail.Name = "tabFeeDetail";
            this.tabFeeDetail.SelectedIndex = 0;
            this.tabFeeDetail.Size = new System.Drawing.Size(555, 279);
            this.tabFeeDetail.TabIndex = 0;
            this.tabFeeDetail.SelectedIndexChanged += new System.EventHandler(this.tabFeeDetail_SelectedIndexChanged);
            // 
            // tabPageBaseDetail
            // 
            this.tabPageBaseDetail.Controls.Add(this.label13);
            this.tabPageBaseDetail.Controls.Add(this.lblQiTa);
            this.tabPageBaseDetail.Controls.Add(this.lblCaiLiaoFei);
            this.tabPageBaseDetail.Controls.Add(this.lblKongTiaoFei);
            this.tabPageBaseDetail.Controls.Add(this.lblPeiChuangFei);
            this.tabPageBaseDetail.Controls.Add(this.lblQuNuanFei);
            this.tabPageBaseDetail.Controls.Add(this.lblMaZuiFei);
            this.tabPageBaseDetail.Controls.Add(this.lblJieShengFei);
            this.tabPageBaseDetail.Controls.Add(this.lblZhenLiaoFei);
            this.tabPageBaseDetail.Controls.Add(this.lblHuLiFei);
            this.tabPageBaseDetail.Controls.Add(this.lblShuYangFei);
            this.tabPageBaseDetail.Controls.Add(this.lblShuXueFei);
            this.tabPageBaseDetail.Controls.Add(this.lblHuaYanFei);
            this.tabPageBaseDetail.Controls.Add(this.lblShouShuFei);
            this.tabPageBaseDetail.Controls.Add(this.lblZhiLiaoFei);
            this.tabPageBaseDetail.Controls.Add(this.lblJianChaFei);
            this.tabPageBaseDetail.Controls.Add(this.lblZhongCaoYao);
            this.tabPageBaseDetail.Controls.Add(this.lblZhongChengYao);
            this.tabPageBaseDetail.Controls.Add(this.lblXiYaoFei);
            this.tabPageBaseDetail.Controls.Add(this.lblChuangWeiFei);
            this.tabPageBaseDetail.Controls.Add(this.txtQiTa);
            this.tabPageBaseDetail.Controls.Add(this.txtCaiLiaoFei);
            this.tabPageBaseDetail.Controls.Add(this.txtKongTiaoFei);
            this.tabPageBaseDetail.Controls.Add(this.txtPeiChuangFei);
            this.tabPageBaseDetail.Controls.Add(this.txtQuNuanFei);
            this.tabPageBaseDetail.Controls.Add(this.txtMaZuiFei);
            this.tabPageBaseDetail.Controls.Add(this.txtJieShengFei);
            this.tabPageBaseDetail.Controls.Add(this.txtZhenLiaoFei);
            this.tabPageBaseDetail.Controls.Add(this.txtHuLiFei);
            this.tabPageBaseDetail.Controls.Add(this.txtShuYangFei);
            this.tabPageBaseDetail.Controls.Add(this.txtShuXueFei);
            this.tabPageBaseDetail.Controls.Add(this.txtHuaYanFei);
            this.tabPageBaseDetail.Controls.Add(this.txtShouShuFei);
            this.tabPageBaseDetail.Controls.Add(this.txtZhiLiaoFei);
            this.tabPageBaseDetail.Controls.Add(this.txtJianChaFei);
            this.tabPageBaseDetail.Controls.Add(this.txtZhongCaoYao);
            this.tabPageBaseDetail.Controls.Add(this.txtZhongChengYao);
            this.tabPageBaseDetail.Controls.Add(this.txtXiYaoFei);
            this.tabPageBaseDetail.Controls.Add(this.txtChuangWeiFei);
            this.tabPageBaseDetail.Location = new System.Drawing.Point(4, 22);
            this.tabPageBaseDetail.Name = "tabPageBaseDetail";
            this.tabPageBaseDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBaseDetail.Size = new System.Drawing.Size(547, 253);
            this.tabPageBaseDetail.TabIndex = 0;
            this.tabPageBaseDetail.Text = "门诊费用明细";
            this.tabPageBaseDetail.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(50, 241);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(335, 36);
            this.label13.TabIndex = 88;
            this.label13.Text = "注：1、已经实时结算的请勿录入，不能报销！\r\n    2、既有本埠又有外埠费用的一次性申报时，请合并录入。\r\n    3、请将所有医疗费用票据（含医事服务费）一次性申报。";
            // 
            // lblQiTa
            // 
            this.lblQiTa.AutoSize = true;
            this.lblQiTa.Location = new System.Drawing.Point(285, 138);
            this.lblQiTa.Name = "lblQiTa";
            this.lblQiTa.Size = new System.Drawing.Size(29, 12);
            this.lblQiTa.TabIndex = 86;
            this.lblQiTa.Text = "其他";
            this.lblQiTa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCaiLiaoFei
            // 
            this.lblCaiLiaoFei.AutoSize = true;
            this.lblCaiLiaoFei.Location = new System.Drawing.Point(391, 89);
            this.lblCaiLiaoFei.Name = "lblCaiLiaoFei";
            this.lblCaiLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblCaiLiaoFei.TabIndex = 84;
            this.lblCaiLiaoFei.Text = "材料费";
            this.lblCaiLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKongTiaoFei
            // 
            this.lblKongTiaoFei.AutoSize = true;
            this.lblKongTiaoFei.Location = new System.Drawing.Point(391, 66);
            this.lblKongTiaoFei.Name = "lblKongTiaoFei";
            this.lblKongTiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblKongTiaoFei.TabIndex = 82;
            this.lblKongTiaoFei.Text = "空调费";
            this.lblKongTiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPeiChuangFei
            // 
            this.lblPeiChuangFei.AutoSize = true;
            this.lblPeiChuangFei.Location = new System.Drawing.Point(391, 43);
            this.lblPeiChuangFei.Name = "lblPeiChuangFei";
            this.lblPeiChuangFei.Size = new System.Drawing.Size(41, 12);
            this.lblPeiChuangFei.TabIndex = 80;
            this.lblPeiChuangFei.Text = "陪床费";
            this.lblPeiChuangFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuNuanFei
            // 
            this.lblQuNuanFei.AutoSize = true;
            this.lblQuNuanFei.Location = new System.Drawing.Point(274, 90);
            this.lblQuNuanFei.Name = "lblQuNuanFei";
            this.lblQuNuanFei.Size = new System.Drawing.Size(41, 12);
            this.lblQuNuanFei.TabIndex = 78;
            this.lblQuNuanFei.Text = "取暖费";
            this.lblQuNuanFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaZuiFei
            // 
            this.lblMaZuiFei.AutoSize = true;
            this.lblMaZuiFei.Location = new System.Drawing.Point(274, 69);
            this.lblMaZuiFei.Name = "lblMaZuiFei";
            this.lblMaZuiFei.Size = new System.Drawing.Size(41, 12);
            this.lblMaZuiFei.TabIndex = 76;
            this.lblMaZuiFei.Text = "麻醉费";
            this.lblMaZuiFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJieShengFei
            // 
            this.lblJieShengFei.AutoSize = true;
            this.lblJieShengFei.Location = new System.Drawing.Point(274, 45);
            this.lblJieShengFei.Name = "lblJieShengFei";
            this.lblJieShengFei.Size = new System.Drawing.Size(41, 12);
            this.lblJieShengFei.TabIndex = 72;
            this.lblJieShengFei.Text = "接生费";
            this.lblJieShengFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhenLiaoFei
            // 
            this.lblZhenLiaoFei.AutoSize = true;
            this.lblZhenLiaoFei.Location = new System.Drawing.Point(157, 66);
            this.lblZhenLiaoFei.Name = "lblZhenLiaoFei";
            this.lblZhenLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblZhenLiaoFei.TabIndex = 68;
            this.lblZhenLiaoFei.Text = "诊疗费";
            this.lblZhenLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHuLiFei
            // 
            this.lblHuLiFei.AutoSize = true;
            this.lblHuLiFei.Location = new System.Drawing.Point(278, 114);
            this.lblHuLiFei.Name = "lblHuLiFei";
            this.lblHuLiFei.Size = new System.Drawing.Size(41, 12);
            this.lblHuLiFei.TabIndex = 66;
            this.lblHuLiFei.Text = "护理费";
            this.lblHuLiFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShuYangFei
            // 
            this.lblShuYangFei.AutoSize = true;
            this.lblShuYangFei.Location = new System.Drawing.Point(161, 136);
            this.lblShuYangFei.Name = "lblShuYangFei";
            this.lblShuYangFei.Size = new System.Drawing.Size(41, 12);
            this.lblShuYangFei.TabIndex = 64;
            this.lblShuYangFei.Text = "输氧费";
            this.lblShuYangFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShuXueFei
            // 
            this.lblShuXueFei.AutoSize = true;
            this.lblShuXueFei.Location = new System.Drawing.Point(161, 113);
            this.lblShuXueFei.Name = "lblShuXueFei";
            this.lblShuXueFei.Size = new System.Drawing.Size(41, 12);
            this.lblShuXueFei.TabIndex = 62;
            this.lblShuXueFei.Text = "输血费";
            this.lblShuXueFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHuaYanFei
            // 
            this.lblHuaYanFei.AutoSize = true;
            this.lblHuaYanFei.Location = new System.Drawing.Point(161, 90);
            this.lblHuaYanFei.Name = "lblHuaYanFei";
            this.lblHuaYanFei.Size = new System.Drawing.Size(41, 12);
            this.lblHuaYanFei.TabIndex = 60;
            this.lblHuaYanFei.Text = "化验费";
            this.lblHuaYanFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShouShuFei
            // 
            this.lblShouShuFei.AutoSize = true;
            this.lblShouShuFei.Location = new System.Drawing.Point(161, 45);
            this.lblShouShuFei.Name = "lblShouShuFei";
            this.lblShouShuFei.Size = new System.Drawing.Size(41, 12);
            this.lblShouShuFei.TabIndex = 58;
            this.lblShouShuFei.Text = "手术费";
            this.lblShouShuFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhiLiaoFei
            // 
            this.lblZhiLiaoFei.AutoSize = true;
            this.lblZhiLiaoFei.Location = new System.Drawing.Point(391, 114);
            this.lblZhiLiaoFei.Name = "lblZhiLiaoFei";
            this.lblZhiLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblZhiLiaoFei.TabIndex = 54;
            this.lblZhiLiaoFei.Text = "治疗费";
            this.lblZhiLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJianChaFei
            // 
            this.lblJianChaFei.AutoSize = true;
            this.lblJianChaFei.Location = new System.Drawing.Point(44, 136);
            this.lblJianChaFei.Name = "lblJianChaFei";
            this.lblJianChaFei.Size = new System.Drawing.Size(41, 12);
            this.lblJianChaFei.TabIndex = 52;
            this.lblJianChaFei.Text = "检查费";
            this.lblJianChaFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhongCaoYao
            // 
            this.lblZhongCaoYao.AutoSize = true;
            this.lblZhongCaoYao.Location = new System.Drawing.Point(44, 113);
            this.lblZhongCaoYao.Name = "lblZhongCaoYao";
            this.lblZhongCaoYao.Size = new System.Drawing.Size(41, 12);
            this.lblZhongCaoYao.TabIndex = 50;
            this.lblZhongCaoYao.Text = "中草药";
            this.lblZhongCaoYao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhongChengYao
            // 
            this.lblZhongChengYao.AutoSize = true;
            this.lblZhongChengYao.Location = new System.Drawing.Point(44, 90);
            this.lblZhongChengYao.Name = "lblZhongChengYao";
            this.lblZhongChengYao.Size = new System.Drawing.Size(41, 12);
            this.lblZhongChengYao.TabIndex = 48;
            this.lblZhongChengYao.Text = "中成药";
            this.lblZhongChengYao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblXiYaoFei
            // 
            this.lblXiYaoFei.AutoSize = true;
            this.lblXiYaoFei.Location = new System.Drawing.Point(44, 67);
            this.lblXiYaoFei.Name = "lblXiYaoFei";
            this.lblXiYaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblXiYaoFei.TabIndex = 46;
            this.lblXiYaoFei.Text = "西药费";
            this.lblXiYaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblChuangWeiFei
            // 
            this.lblChuangWeiFei.AutoSize = true;
            this.lblChuangWeiFei.Location = new System.Drawing.Point(44, 44);
            this.lblChuangWeiFei.Name = "lblChuangWeiFei";
            this.lblChuangWeiFei.Size = new System.Drawing.Size(41, 12);
            this.lblChuangWeiFei.TabIndex = 44;
            this.lblChuangWeiFei.Text = "床位费";
            this.lblChuangWeiFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQiTa
            // 
            this.txtQiTa.CustomFormat = "#######0.00";
            this.txtQiTa.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtQiTa.Location = new System.Drawing.Point(320, 133);
            this.txtQiTa.Name = "txtQiTa";
            this.txtQiTa.Size = new System.Drawing.Size(64, 21);
            this.txtQiTa.TabIndex = 87;
            this.txtQiTa.Tag = "9900";
            this.txtQiTa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQiTa.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtQiTa.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtCaiLiaoFei
            // 
            this.txtCaiLiaoFei.CustomFormat = "#######0.00";
            this.txtCaiLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtCaiLiaoFei.Location = new System.Drawing.Point(438, 84);
            this.txtCaiLiaoFei.Name = "txtCaiLiaoFei";
            this.txtCaiLiaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtCaiLiaoFei.TabIndex = 85;
            this.txtCaiLiaoFei.Tag = "9990";
            this.txtCaiLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCaiLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtCaiLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtKongTiaoFei
            // 
            this.txtKongTiaoFei.CustomFormat = "#######0.00";
            this.txtKongTiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtKongTiaoFei.Location = new System.Drawing.Point(438, 61);
            this.txtKongTiaoFei.Name = "txtKongTiaoFei";
            this.txtKongTiaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtKongTiaoFei.TabIndex = 83;
            this.txtKongTiaoFei.Tag = "9993";
            this.txtKongTiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKongTiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtKongTiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtPeiChuangFei
            // 
            this.txtPeiChuangFei.CustomFormat = "#######0.00";
            this.txtPeiChuangFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtPeiChuangFei.Location = new System.Drawing.Point(438, 38);
            this.txtPeiChuangFei.Name = "txtPeiChuangFei";
            this.txtPeiChuangFei.Size = new System.Drawing.Size(64, 21);
            this.txtPeiChuangFei.TabIndex = 81;
            this.txtPeiChuangFei.Tag = "9902";
            this.txtPeiChuangFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPeiChuangFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtPeiChuangFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtQuNuanFei
            // 
            this.txtQuNuanFei.CustomFormat = "#######0.00";
            this.txtQuNuanFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtQuNuanFei.Location = new System.Drawing.Point(321, 87);
            this.txtQuNuanFei.Name = "txtQuNuanFei";
            this.txtQuNuanFei.Size = new System.Drawing.Size(64, 21);
            this.txtQuNuanFei.TabIndex = 79;
            this.txtQuNuanFei.Tag = "9901";
            this.txtQuNuanFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuNuanFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtQuNuanFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtMaZuiFei
            // 
            this.txtMaZuiFei.CustomFormat = "#######0.00";
            this.txtMaZuiFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtMaZuiFei.Location = new System.Drawing.Point(321, 66);
            this.txtMaZuiFei.Name = "txtMaZuiFei";
            this.txtMaZuiFei.Size = new System.Drawing.Size(64, 21);
            this.txtMaZuiFei.TabIndex = 77;
            this.txtMaZuiFei.Tag = "0930";
            this.txtMaZuiFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaZuiFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtMaZuiFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtJieShengFei
            // 
            this.txtJieShengFei.CustomFormat = "#######0.00";
            this.txtJieShengFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtJieShengFei.Location = new System.Drawing.Point(321, 42);
            this.txtJieShengFei.Name = "txtJieShengFei";
            this.txtJieShengFei.Size = new System.Drawing.Size(64, 21);
            this.txtJieShengFei.TabIndex = 73;
            this.txtJieShengFei.Tag = "9991";
            this.txtJieShengFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJieShengFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtJieShengFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtZhenLiaoFei
            // 
            this.txtZhenLiaoFei.CustomFormat = "#######0.00";
            this.txtZhenLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhenLiaoFei.Location = new System.Drawing.Point(204, 63);
            this.txtZhenLiaoFei.Name = "txtZhenLiaoFei";
            this.txtZhenLiaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtZhenLiaoFei.TabIndex = 69;
            this.txtZhenLiaoFei.Tag = "0601";
            this.txtZhenLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhenLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtZhenLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtHuLiFei
            // 
            this.txtHuLiFei.CustomFormat = "#######0.00";
            this.txtHuLiFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtHuLiFei.Location = new System.Drawing.Point(321, 110);
            this.txtHuLiFei.Name = "txtHuLiFei";
            this.txtHuLiFei.Size = new System.Drawing.Size(64, 21);
            this.txtHuLiFei.TabIndex = 67;
            this.txtHuLiFei.Tag = "1100";
            this.txtHuLiFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHuLiFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtHuLiFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtShuYangFei
            // 
            this.txtShuYangFei.CustomFormat = "#######0.00";
            this.txtShuYangFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtShuYangFei.Location = new System.Drawing.Point(204, 132);
            this.txtShuYangFei.Name = "txtShuYangFei";
            this.txtShuYangFei.Size = new System.Drawing.Size(64, 21);
            this.txtShuYangFei.TabIndex = 65;
            this.txtShuYangFei.Tag = "0816";
            this.txtShuYangFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShuYangFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtShuYangFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtShuXueFei
            // 
            this.txtShuXueFei.CustomFormat = "#######0.00";
            this.txtShuXueFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtShuXueFei.Location = new System.Drawing.Point(204, 109);
            this.txtShuXueFei.Name = "txtShuXueFei";
            this.txtShuXueFei.Size = new System.Drawing.Size(64, 21);
            this.txtShuXueFei.TabIndex = 63;
            this.txtShuXueFei.Tag = "0815";
            this.txtShuXueFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShuXueFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtShuXueFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtHuaYanFei
            // 
            this.txtHuaYanFei.CustomFormat = "#######0.00";
            this.txtHuaYanFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtHuaYanFei.Location = new System.Drawing.Point(204, 86);
            this.txtHuaYanFei.Name = "txtHuaYanFei";
            this.txtHuaYanFei.Size = new System.Drawing.Size(64, 21);
            this.txtHuaYanFei.TabIndex = 61;
            this.txtHuaYanFei.Tag = "1000";
            this.txtHuaYanFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHuaYanFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtHuaYanFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtShouShuFei
            // 
            this.txtShouShuFei.CustomFormat = "#######0.00";
            this.txtShouShuFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtShouShuFei.Location = new System.Drawing.Point(204, 41);
            this.txtShouShuFei.Name = "txtShouShuFei";
            this.txtShouShuFei.Size = new System.Drawing.Size(64, 21);
            this.txtShouShuFei.TabIndex = 59;
            this.txtShouShuFei.Tag = "0900";
            this.txtShouShuFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShouShuFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtShouShuFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtZhiLiaoFei
            // 
            this.txtZhiLiaoFei.CustomFormat = "#######0.00";
            this.txtZhiLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhiLiaoFei.Location = new System.Drawing.Point(438, 110);
            this.txtZhiLiaoFei.Name = "txtZhiLiaoFei";
            this.txtZhiLiaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtZhiLiaoFei.TabIndex = 55;
            this.txtZhiLiaoFei.Tag = "0800";
            this.txtZhiLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhiLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtZhiLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtJianChaFei
            // 
            this.txtJianChaFei.CustomFormat = "#######0.00";
            this.txtJianChaFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtJianChaFei.Location = new System.Drawing.Point(91, 132);
            this.txtJianChaFei.Name = "txtJianChaFei";
            this.txtJianChaFei.Size = new System.Drawing.Size(64, 21);
            this.txtJianChaFei.TabIndex = 53;
            this.txtJianChaFei.Tag = "0710";
            this.txtJianChaFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJianChaFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtJianChaFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtZhongCaoYao
            // 
            this.txtZhongCaoYao.CustomFormat = "#######0.00";
            this.txtZhongCaoYao.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhongCaoYao.Location = new System.Drawing.Point(91, 109);
            this.txtZhongCaoYao.Name = "txtZhongCaoYao";
            this.txtZhongCaoYao.Size = new System.Drawing.Size(64, 21);
            this.txtZhongCaoYao.TabIndex = 51;
            this.txtZhongCaoYao.Tag = "0300";
            this.txtZhongCaoYao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhongCaoYao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtZhongCaoYao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtZhongChengYao
            // 
            this.txtZhongChengYao.CustomFormat = "#######0.00";
            this.txtZhongChengYao.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhongChengYao.Location = new System.Drawing.Point(91, 86);
            this.txtZhongChengYao.Name = "txtZhongChengYao";
            this.txtZhongChengYao.Size = new System.Drawing.Size(64, 21);
            this.txtZhongChengYao.TabIndex = 49;
            this.txtZhongChengYao.Tag = "0200";
            this.txtZhongChengYao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhongChengYao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtZhongChengYao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtXiYaoFei
            // 
            this.txtXiYaoFei.CustomFormat = "#######0.00";
            this.txtXiYaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtXiYaoFei.Location = new System.Drawing.Point(91, 63);
            this.txtXiYaoFei.Name = "txtXiYaoFei";
            this.txtXiYaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtXiYaoFei.TabIndex = 47;
            this.txtXiYaoFei.Tag = "0100";
            this.txtXiYaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXiYaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtXiYaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtChuangWeiFei
            // 
            this.txtChuangWeiFei.CustomFormat = "#######0.00";
            this.txtChuangWeiFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtChuangWeiFei.Location = new System.Drawing.Point(91, 40);
            this.txtChuangWeiFei.Name = "txtChuangWeiFei";
            this.txtChuangWeiFei.Size = new System.Drawing.Size(64, 21);
            this.txtChuangWeiFei.TabIndex = 45;
            this.txtChuangWeiFei.Tag = "0500";
            this.txtChuangWeiFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChuangWeiFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtChuangWeiFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // tabPageOtherDetail
            // 
            this.tabPageOtherDetail.AutoScroll = true;
            this.tabPageOtherDetail.Controls.Add(this.pnlShowYiShiCount);
            this.tabPageOtherDetail.Controls.Add(this.btn_Yishi_Save);
            this.tabPageOtherDetail.Controls.Add(this.grpYishiInput);
            this.tabPageOtherDetail.Controls.Add(this.btn_Yishi_Del);
            this.tabPageOtherDetail.Controls.Add(this.btn_Yishi_Edit);
            this.tabPageOtherDetail.Controls.Add(this.grdYiShi);
            this.tabPageOtherDetail.Controls.Add(this.btn_Yishi_New);
            this.tabPageOtherDetail.Location = new System.Drawing.Point(4, 22);
            this.tabPageOtherDetail.Name = "tabPageOtherDetail";
            this.tabPageOtherDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOtherDetail.Size = new System.Drawing.Size(547, 253);
            this.tabPageOtherDetail.TabIndex = 1;
            this.tabPageOtherDetail.Text = "医事服务费";
            this.tabPageOtherDetail.UseVisualStyleBackColor = true;
            // 
            // pnlShowYiShiCount
            // 
            this.pnlShowYiShiCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlShowYiShiCount.Controls.Add(this.label17);
            this.pnlShowYiShiCount.Controls.Add(this.txtYiShiFeeSum);
            this.pnlShowYiShiCount.Controls.Add(this.label8);
            this.pnlShowYiShiCount.Controls.Add(this.txtYiShiBillCount);
            this.pnlShowYiShiCount.Location = new System.Drawing.Point(3, 195);
            this.pnlShowYiShiCount.Name = "pnlShowYiShiCount";
            this.pnlShowYiShiCount.Size = new System.Drawing.Size(544, 23);
            this.pnlShowYiShiCount.TabIndex = 28;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(249, 5);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(113, 12);
            this.label17.TabIndex = 26;
            this.label17.Text = "医事服务费总金额：";
            // 
            // txtYiShiFeeSum
            // 
            this.txtYiShiFeeSum.CustomFormat = "######0.00";
            this.txtYiShiFeeSum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtYiShiFeeSum.GapHeight = 0;
            this.txtYiShiFeeSum.Location = new System.Drawing.Point(362, 1);
            this.txtYiShiFeeSum.MaxLength = 12;
            this.txtYiShiFeeSum.Name = "txtYiShiFeeSum";
            this.txtYiShiFeeSum.NullText = "0.00";
            this.txtYiShiFeeSum.ReadOnly = true;
            this.txtYiShiFeeSum.Size = new System.Drawing.Size(98, 21);
            this.txtYiShiFeeSum.TabIndex = 27;
            this.txtYiShiFeeSum.Tag = "0100";
            this.txtYiShiFeeSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtYiShiFeeSum.TrimStart = true;
            this.txtYiShiFeeSum.UserCultureOverride = false;
            this.txtYiShiFeeSum.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtYiShiFeeSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(113, 12);
            this.label8.TabIndex = 24;
            this.label8.Text = "医事服务费人次数：";
            // 
            // txtYiShiBillCount
            // 
            this.txtYiShiBillCount.CustomFormat = "######0";
            this.txtYiShiBillCount.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(10));
            this.txtYiShiBillCount.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtYiShiBillCount.GapHeight = 0;
            this.txtYiShiBillCount.Location = new System.Drawing.Point(118, 1);
            this.txtYiShiBillCount.MaxLength = 12;
            this.txtYiShiBillCount.Name = "txtYiShiBillCount";
            this.txtYiShiBillCount.NullText = "0";
            this.txtYiShiBillCount.ReadOnly = true;
            this.txtYiShiBillCount.Size = new System.Drawing.Size(98, 21);
            this.txtYiShiBillCount.TabIndex = 25;
            this.txtYiShiBillCount.Tag = "0100";
            this.txtYiShiBillCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtYiShiBillCount.TrimStart = true;
            this.txtYiShiBillCount.UserCultureOverride = false;
            this.txtYiShiBillCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtYiShiBillCount.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // btn_Yishi_Save
            // 
            this.btn_Yishi_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Yishi_Save.Location = new System.Drawing.Point(413, 224);
            this.btn_Yishi_Save.Name = "btn_Yishi_Save";
            this.btn_Yishi_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Yishi_Save.TabIndex = 23;
            this.btn_Yishi_Save.Text = "保存";
            this.btn_Yishi_Save.UseVisualStyleBackColor = true;
            this.btn_Yishi_Save.Click += new System.EventHandler(this.btn_Yishi_Save_Click);
            // 
            // grpYishiInput
            // 
            this.grpYishiInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpYishiInput.Controls.Add(this.txtSum);
            this.grpYishiInput.Controls.Add(this.cboHosp);
            this.grpYishiInput.Controls.Add(this.label9);
            this.grpYishiInput.Controls.Add(this.label10);
            this.grpYishiInput.Controls.Add(this.cboYiShi);
            this.grpYishiInput.Controls.Add(this.label11);
            this.grpYishiInput.Controls.Add(this.label12);
            this.grpYishiInput.Controls.Add(this.chkShowAllYiShi);
            this.grpYishiInput.Controls.Add(this.txtCount);
            this.grpYishiInput.Location = new System.Drawing.Point(3, 92);
            this.grpYishiInput.Name = "grpYishiInput";
            this.grpYishiInput.Size = new System.Drawing.Size(541, 102);
            this.grpYishiInput.TabIndex = 20;
            this.grpYishiInput.TabStop = false;
            // 
            // txtSum
            // 
            this.txtSum.CustomFormat = "#######0";
            this.txtSum.Enabled = false;
            this.txtSum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSum.GapHeight = 0;
            this.txtSum.Location = new System.Drawing.Point(347, 74);
            this.txtSum.MaxLength = 12;
            this.txtSum.Name = "txtSum";
            this.txtSum.NullText = "0";
            this.txtSum.Size = new System.Drawing.Size(132, 21);
            this.txtSum.TabIndex = 15;
            this.txtSum.Tag = null;
            this.txtSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSum.TrimStart = true;
            this.txtSum.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // cboHosp
            // 
            this.cboHosp.AddItemSeparator = ';';
            this.cboHosp.Caption = "";
            this.cboHosp.CaptionHeight = 17;
            this.cboHosp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHosp.ColumnCaptionHeight = 18;
            this.cboHosp.ColumnFooterHeight = 18;
            this.cboHosp.ColumnHeaders = false;
            this.cboHosp.ContentHeight = 16;
            this.cboHosp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHosp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHosp.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHosp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHosp.EditorHeight = 16;
            this.cboHosp.ExtendRightColumn = true;
            this.cboHosp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHosp.Images"))));
            this.cboHosp.ItemHeight = 15;
            this.cboHosp.Location = new System.Drawing.Point(92, 20);
            this.cboHosp.MatchEntryTimeout = ((long)(2000));
            this.cboHosp.MaxDropDownItems = ((short)(5));
            this.cboHosp.MaxLength = 32767;
            this.cboHosp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHosp.Name = "cboHosp";
            this.cboHosp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHosp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHosp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHosp.Size = new System.Drawing.Size(387, 22);
            this.cboHosp.TabIndex = 3;
            this.cboHosp.SelectedValueChanged += new System.EventHandler(this.cboHosp_SelectedValueChanged);
            this.cboHosp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHosp_KeyUp);
            this.cboHosp.PropBag = resources.GetString("cboHosp.PropBag");
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "定点医疗机构";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "医事服务费";
            // 
            // cboYiShi
            // 
            this.cboYiShi.AddItemSeparator = ';';
            this.cboYiShi.Caption = "";
            this.cboYiShi.CaptionHeight = 17;
            this.cboYiShi.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboYiShi.ColumnCaptionHeight = 18;
            this.cboYiShi.ColumnFooterHeight = 18;
            this.cboYiShi.ColumnHeaders = false;
            this.cboYiShi.ContentHeight = 16;
            this.cboYiShi.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboYiShi.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboYiShi.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboYiShi.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboYiShi.EditorHeight = 16;
            this.cboYiShi.ExtendRightColumn = true;
            this.cboYiShi.Images.Add(((System.Drawing.Image)(resources.GetObject("cboYiShi.Images"))));
            this.cboYiShi.ItemHeight = 15;
            this.cboYiShi.Location = new System.Drawing.Point(92, 48);
            this.cboYiShi.MatchEntryTimeout = ((long)(2000));
            this.cboYiShi.MaxDropDownItems = ((short)(5));
            this.cboYiShi.MaxLength = 32767;
            this.cboYiShi.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboYiShi.Name = "cboYiShi";
            this.cboYiShi.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboYiShi.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboYiShi.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboYiShi.Size = new System.Drawing.Size(260, 22);
            this.cboYiShi.TabIndex = 5;
            this.cboYiShi.SelectedValueChanged += new System.EventHandler(this.cboYiShi_SelectedValueChanged);
            this.cboYiShi.PropBag = resources.GetString("cboYiShi.PropBag");
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(58, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "数量";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(312, 80);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 7;
            this.label12.Text = "金额";
            // 
            // chkShowAllYiShi
            // 
            this.chkShowAllYiShi.AutoSize = true;
            this.chkShowAllYiShi.Location = new System.Drawing.Point(359, 51);
            this.chkShowAllYiShi.Name = "chkShowAllYiShi";
            this.chkShowAllYiShi.Size = new System.Drawing.Size(132, 16);
            this.chkShowAllYiShi.TabIndex = 14;
            this.chkShowAllYiShi.Text = "显示全部医事服务费";
            this.chkShowAllYiShi.UseVisualStyleBackColor = true;
            this.chkShowAllYiShi.CheckedChanged += new System.EventHandler(this.chkShowAllYiShi_CheckedChanged);
            // 
            // txtCount
            // 
            this.txtCount.CustomFormat = "##0";
            this.txtCount.DataType = typeof(int);
            this.txtCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtCount.Location = new System.Drawing.Point(92, 76);
            this.txtCount.MaxLength = 3;
            this.txtCount.Name = "txtCount";
            this.txtCount.NullText = "1";
            this.txtCount.Size = new System.Drawing.Size(131, 21);
            this.txtCount.TabIndex = 13;
            this.txtCount.Tag = null;
            this.txtCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtCount.TextChanged += new System.EventHandler(this.txtCount_TextChanged);
            // 
            // btn_Yishi_Del
            // 
            this.btn_Yishi_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Yishi_Del.Location = new System.Drawing.Point(332, 224);
            this.btn_Yishi_Del.Name = "btn_Yishi_Del";
            this.btn_Yishi_Del.Size = new System.Drawing.Size(75, 23);
            this.btn_Yishi_Del.TabIndex = 22;
            this.btn_Yishi_Del.Text = "删除";
            this.btn_Yishi_Del.UseVisualStyleBackColor = true;
            this.btn_Yishi_Del.Click += new System.EventHandler(this.btn_Yishi_Del_Click);
            // 
            // btn_Yishi_Edit
            // 
            this.btn_Yishi_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Yishi_Edit.Location = new System.Drawing.Point(251, 225);
            this.btn_Yishi_Edit.Name = "btn_Yishi_Edit";
            this.btn_Yishi_Edit.Size = new System.Drawing.Size(75, 23);
            this.btn_Yishi_Edit.TabIndex = 21;
            this.btn_Yishi_Edit.Tag = "1";
            this.btn_Yishi_Edit.Text = "编辑";
            this.btn_Yishi_Edit.UseVisualStyleBackColor = true;
            this.btn_Yishi_Edit.Click += new System.EventHandler(this.btn_Yishi_Edit_Click);
            // 
            // grdYiShi
            // 
            this.grdYiShi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdYiShi.AutoGenerateColumns = false;
            this.grdYiShi.ColumnInfo = resources.GetString("grdYiShi.ColumnInfo");
            this.grdYiShi.Location = new System.Drawing.Point(3, 3);
            this.grdYiShi.Name = "grdYiShi";
            this.grdYiShi.Rows.Count = 13;
            this.grdYiShi.Rows.DefaultSize = 18;
            this.grdYiShi.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdYiShi.Size = new System.Drawing.Size(541, 88);
            this.grdYiShi.StyleInfo = resources.GetString("grdYiShi.StyleInfo");
            this.grdYiShi.TabIndex = 1;
            this.grdYiShi.SelChange += new System.EventHandler(this.grdYiShi_SelChange);
            this.grdYiShi.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdYiShi_CellChanged);
            // 
            // btn_Yishi_New
            // 
            this.btn_Yishi_New.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Yishi_New.Location = new System.Drawing.Point(179, 225);
            this.btn_Yishi_New.Name = "btn_Yishi_New";
            this.btn_Yishi_New.Size = new System.Drawing.Size(66, 23);
            this.btn_Yishi_New.TabIndex = 20;
            this.btn_Yishi_New.Tag = "1";
            this.btn_Yishi_New.Text = "新增";
            this.btn_Yishi_New.UseVisualStyleBackColor = true;
            this.btn_Yishi_New.Click += new System.EventHandler(this.btn_Yishi_New_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.panelButtons);
            this.pnlBottom.Controls.Add(this.panelBtnExit);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 603);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(852, 48);
            this.pnlBottom.TabIndex = 19;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.groupSearch);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(852, 94);
            this.pnlTop.TabIndex = 15;
            // 
            // groupSearch
            // 
            this.groupSearch.Controls.Add(this.cboCorp);
            this.groupSearch.Controls.Add(this.cboSex);
            this.groupSearch.Controls.Add(this.txtIDCard);
            this.groupSearch.Controls.Add(this.cboMedType);
            this.groupSearch.Controls.Add(this.label14);
            this.groupSearch.Controls.Add(this.label15);
            this.groupSearch.Controls.Add(this.label19);
            this.groupSearch.Controls.Add(this.txtName);
            this.groupSearch.Controls.Add(this.label20);
            this.groupSearch.Controls.Add(this.label16);
            this.groupSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupSearch.Location = new System.Drawing.Point(0, 0);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Size = new System.Drawing.Size(852, 94);
            this.groupSearch.TabIndex = 1;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "查询条件";
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Caption = "";
            this.cboCorp.CaptionHeight = 17;
            this.cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorp.ColumnCaptionHeight = 18;
            this.cboCorp.ColumnFooterHeight = 18;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ContentHeight = 16;
            this.cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorp.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.Enabled = false;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(127, 40);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(318, 22);
            this.cboCorp.TabIndex = 55;
            this.cboCorp.TabStop = false;
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // cboSex
            // 
            this.cboSex.AddItemSeparator = ';';
            this.cboSex.Caption = "";
            this.cboSex.CaptionHeight = 17;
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
            this.cboSex.Enabled = false;
            this.cboSex.ExtendRightColumn = true;
            this.cboSex.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSex.Images"))));
            this.cboSex.ItemHeight = 15;
            this.cboSex.Location = new System.Drawing.Point(588, 13);
            this.cboSex.MatchEntryTimeout = ((long)(2000));
            this.cboSex.MaxDropDownItems = ((short)(5));
            this.cboSex.MaxLength = 32767;
            this.cboSex.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSex.Name = "cboSex";
            this.cboSex.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboSex.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSex.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSex.Size = new System.Drawing.Size(121, 22);
            this.cboSex.TabIndex = 54;
            this.cboSex.TabStop = false;
            this.cboSex.PropBag = resources.GetString("cboSex.PropBag");
            // 
            // txtIDCard
            // 
            this.txtIDCard.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold);
            this.txtIDCard.Location = new System.Drawing.Point(127, 14);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(167, 21);
            this.txtIDCard.TabIndex = 44;
            this.txtIDCard.WordWrap = false;
            // 
            // cboMedType
            // 
            this.cboMedType.AddItemSeparator = ';';
            this.cboMedType.Caption = "";
            this.cboMedType.CaptionHeight = 17;
            this.cboMedType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboMedType.ColumnCaptionHeight = 18;
            this.cboMedType.ColumnFooterHeight = 18;
            this.cboMedType.ColumnHeaders = false;
            this.cboMedType.ContentHeight = 16;
            this.cboMedType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboMedType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboMedType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboMedType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMedType.EditorHeight = 16;
            this.cboMedType.Enabled = false;
            this.cboMedType.ExtendRightColumn = true;
            this.cboMedType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMedType.Images"))));
            this.cboMedType.ItemHeight = 15;
            this.cboMedType.Location = new System.Drawing.Point(588, 38);
            this.cboMedType.MatchEntryTimeout = ((long)(2000));
            this.cboMedType.MaxDropDownItems = ((short)(5));
            this.cboMedType.MaxLength = 32767;
            this.cboMedType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMedType.Name = "cboMedType";
            this.cboMedType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMedType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMedType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboMedType.Size = new System.Drawing.Size(121, 22);
            this.cboMedType.TabIndex = 51;
            this.cboMedType.TabStop = false;
            this.cboMedType.PropBag = resources.GetString("cboMedType.PropBag");
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(521, 43);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 50;
            this.label14.Text = "就医类别";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Blue;
            this.label15.Location = new System.Drawing.Point(44, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 43;
            this.label15.Text = "公民身份号码";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(300, 18);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 45;
            this.label19.Text = "姓名";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(335, 14);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(110, 21);
            this.txtName.TabIndex = 46;
            this.txtName.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(68, 41);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 48;
            this.label20.Text = "单位名称";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(545, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 47;
            this.label16.Text = "性别";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 21;
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(234, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 12);
            this.label6.TabIndex = 23;
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 16;
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 12);
            this.label4.TabIndex = 25;
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 12);
            this.label5.TabIndex = 29;
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(222, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 12);
            this.label7.TabIndex = 27;
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtChargeCount
            // 
            this.txtChargeCount.CustomFormat = "##0";
            this.txtChargeCount.DataType = typeof(long);
            this.txtChargeCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtChargeCount.Location = new System.Drawing.Point(93, 88);
            this.txtChargeCount.Name = "txtChargeCount";
            this.txtChargeCount.NullText = "0";
            this.txtChargeCount.Size = new System.Drawing.Size(111, 21);
            this.txtChargeCount.TabIndex = 30;
            this.txtChargeCount.Tag = null;
            this.txtChargeCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChargeCount.Value = ((long)(0));
            this.txtChargeCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // txtItemCount22
            // 
            this.txtItemCount22.CustomFormat = "######0";
            this.txtItemCount22.DataType = typeof(int);
            this.txtItemCount22.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount22.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount22.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount22.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount22.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount22.GapHeight = 0;
            this.txtItemCount22.Location = new System.Drawing.Point(455, 3);
            this.txtItemCount22.MaxLength = 12;
            this.txtItemCount22.Name = "txtItemCount22";
            this.txtItemCount22.NullText = "0";
            this.txtItemCount22.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount22.TabIndex = 91;
            this.txtItemCount22.Tag = "9913";
            this.txtItemCount22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount22.TrimStart = true;
            this.txtItemCount22.UserCultureOverride = false;
            this.txtItemCount22.Value = 0;
            this.txtItemCount22.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount23
            // 
            this.txtItemCount23.CustomFormat = "######0";
            this.txtItemCount23.DataType = typeof(int);
            this.txtItemCount23.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount23.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount23.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount23.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount23.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount23.GapHeight = 0;
            this.txtItemCount23.Location = new System.Drawing.Point(455, 27);
            this.txtItemCount23.MaxLength = 12;
            this.txtItemCount23.Name = "txtItemCount23";
            this.txtItemCount23.NullText = "0";
            this.txtItemCount23.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount23.TabIndex = 95;
            this.txtItemCount23.Tag = "9914";
            this.txtItemCount23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount23.TrimStart = true;
            this.txtItemCount23.UserCultureOverride = false;
            this.txtItemCount23.Value = 0;
            this.txtItemCount23.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum23
            // 
            this.txtItemSum23.CustomFormat = "#######0.00";
            this.txtItemSum23.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum23.GapHeight = 0;
            this.txtItemSum23.Location = new System.Drawing.Point(284, 27);
            this.txtItemSum23.MaxLength = 12;
            this.txtItemSum23.Name = "txtItemSum23";
            this.txtItemSum23.NullText = "0";
            this.txtItemSum23.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum23.TabIndex = 93;
            this.txtItemSum23.Tag = "9914";
            this.txtItemSum23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum23.TrimStart = true;
            this.txtItemSum23.UserCultureOverride = false;
            this.txtItemSum23.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum23.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum22
            // 
            this.txtItemSum22.CustomFormat = "#######0.00";
            this.txtItemSum22.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum22.GapHeight = 0;
            this.txtItemSum22.Location = new System.Drawing.Point(284, 3);
            this.txtItemSum22.MaxLength = 12;
            this.txtItemSum22.Name = "txtItemSum22";
            this.txtItemSum22.NullText = "0";
            this.txtItemSum22.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum22.TabIndex = 89;
            this.txtItemSum22.Tag = "9913";
            this.txtItemSum22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum22.TrimStart = true;
            this.txtItemSum22.UserCultureOverride = false;
            this.txtItemSum22.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum22.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount24
            // 
            this.txtItemCount24.CustomFormat = "######0";
            this.txtItemCount24.DataType = typeof(int);
            this.txtItemCount24.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount24.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount24.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount24.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount24.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount24.GapHeight = 0;
            this.txtItemCount24.Location = new System.Drawing.Point(455, 51);
            this.txtItemCount24.MaxLength = 12;
            this.txtItemCount24.Name = "txtItemCount24";
            this.txtItemCount24.NullText = "0";
            this.txtItemCount24.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount24.TabIndex = 99;
            this.txtItemCount24.Tag = "9915";
            this.txtItemCount24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount24.TrimStart = true;
            this.txtItemCount24.UserCultureOverride = false;
            this.txtItemCount24.Value = 0;
            this.txtItemCount24.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount25
            // 
            this.txtItemCount25.CustomFormat = "######0";
            this.txtItemCount25.DataType = typeof(int);
            this.txtItemCount25.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount25.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount25.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount25.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount25.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount25.GapHeight = 0;
            this.txtItemCount25.Location = new System.Drawing.Point(455, 75);
            this.txtItemCount25.MaxLength = 12;
            this.txtItemCount25.Name = "txtItemCount25";
            this.txtItemCount25.NullText = "0";
            this.txtItemCount25.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount25.TabIndex = 103;
            this.txtItemCount25.Tag = "9916";
            this.txtItemCount25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount25.TrimStart = true;
            this.txtItemCount25.UserCultureOverride = false;
            this.txtItemCount25.Value = 0;
            this.txtItemCount25.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum25
            // 
            this.txtItemSum25.CustomFormat = "#######0.00";
            this.txtItemSum25.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum25.GapHeight = 0;
            this.txtItemSum25.Location = new System.Drawing.Point(284, 75);
            this.txtItemSum25.MaxLength = 12;
            this.txtItemSum25.Name = "txtItemSum25";
            this.txtItemSum25.NullText = "0";
            this.txtItemSum25.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum25.TabIndex = 101;
            this.txtItemSum25.Tag = "9916";
            this.txtItemSum25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum25.TrimStart = true;
            this.txtItemSum25.UserCultureOverride = false;
            this.txtItemSum25.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum25.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum24
            // 
            this.txtItemSum24.CustomFormat = "#######0.00";
            this.txtItemSum24.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum24.GapHeight = 0;
            this.txtItemSum24.Location = new System.Drawing.Point(284, 51);
            this.txtItemSum24.MaxLength = 12;
            this.txtItemSum24.Name = "txtItemSum24";
            this.txtItemSum24.NullText = "0";
            this.txtItemSum24.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum24.TabIndex = 97;
            this.txtItemSum24.Tag = "9915";
            this.txtItemSum24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum24.TrimStart = true;
            this.txtItemSum24.UserCultureOverride = false;
            this.txtItemSum24.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum24.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount28
            // 
            this.txtItemCount28.CustomFormat = "######0";
            this.txtItemCount28.DataType = typeof(int);
            this.txtItemCount28.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount28.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount28.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount28.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount28.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount28.GapHeight = 0;
            this.txtItemCount28.Location = new System.Drawing.Point(455, 176);
            this.txtItemCount28.MaxLength = 12;
            this.txtItemCount28.Name = "txtItemCount28";
            this.txtItemCount28.NullText = "0";
            this.txtItemCount28.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount28.TabIndex = 115;
            this.txtItemCount28.Tag = "9919";
            this.txtItemCount28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount28.TrimStart = true;
            this.txtItemCount28.UserCultureOverride = false;
            this.txtItemCount28.Value = 0;
            this.txtItemCount28.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount27
            // 
            this.txtItemCount27.CustomFormat = "######0";
            this.txtItemCount27.DataType = typeof(int);
            this.txtItemCount27.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount27.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount27.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount27.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount27.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount27.GapHeight = 0;
            this.txtItemCount27.Location = new System.Drawing.Point(455, 152);
            this.txtItemCount27.MaxLength = 12;
            this.txtItemCount27.Name = "txtItemCount27";
            this.txtItemCount27.NullText = "0";
            this.txtItemCount27.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount27.TabIndex = 111;
            this.txtItemCount27.Tag = "9918";
            this.txtItemCount27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount27.TrimStart = true;
            this.txtItemCount27.UserCultureOverride = false;
            this.txtItemCount27.Value = 0;
            this.txtItemCount27.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum28
            // 
            this.txtItemSum28.CustomFormat = "#######0.00";
            this.txtItemSum28.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum28.GapHeight = 0;
            this.txtItemSum28.Location = new System.Drawing.Point(284, 176);
            this.txtItemSum28.MaxLength = 12;
            this.txtItemSum28.Name = "txtItemSum28";
            this.txtItemSum28.NullText = "0";
            this.txtItemSum28.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum28.TabIndex = 113;
            this.txtItemSum28.Tag = "9919";
            this.txtItemSum28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum28.TrimStart = true;
            this.txtItemSum28.UserCultureOverride = false;
            this.txtItemSum28.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum28.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum26
            // 
            this.txtItemSum26.CustomFormat = "#######0.00";
            this.txtItemSum26.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum26.GapHeight = 0;
            this.txtItemSum26.Location = new System.Drawing.Point(284, 128);
            this.txtItemSum26.MaxLength = 12;
            this.txtItemSum26.Name = "txtItemSum26";
            this.txtItemSum26.NullText = "0";
            this.txtItemSum26.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum26.TabIndex = 105;
            this.txtItemSum26.Tag = "9917";
            this.txtItemSum26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum26.TrimStart = true;
            this.txtItemSum26.UserCultureOverride = false;
            this.txtItemSum26.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum26.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum30
            // 
            this.txtItemSum30.CustomFormat = "#######0.00";
            this.txtItemSum30.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum30.GapHeight = 0;
            this.txtItemSum30.Location = new System.Drawing.Point(284, 336);
            this.txtItemSum30.MaxLength = 12;
            this.txtItemSum30.Name = "txtItemSum30";
            this.txtItemSum30.NullText = "0";
            this.txtItemSum30.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum30.TabIndex = 121;
            this.txtItemSum30.Tag = "9921";
            this.txtItemSum30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum30.TrimStart = true;
            this.txtItemSum30.UserCultureOverride = false;
            this.txtItemSum30.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum30.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount26
            // 
            this.txtItemCount26.CustomFormat = "######0";
            this.txtItemCount26.DataType = typeof(int);
            this.txtItemCount26.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount26.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount26.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount26.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount26.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount26.GapHeight = 0;
            this.txtItemCount26.Location = new System.Drawing.Point(455, 128);
            this.txtItemCount26.MaxLength = 12;
            this.txtItemCount26.Name = "txtItemCount26";
            this.txtItemCount26.NullText = "0";
            this.txtItemCount26.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount26.TabIndex = 107;
            this.txtItemCount26.Tag = "9917";
            this.txtItemCount26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount26.TrimStart = true;
            this.txtItemCount26.UserCultureOverride = false;
            this.txtItemCount26.Value = 0;
            this.txtItemCount26.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount30
            // 
            this.txtItemCount30.CustomFormat = "######0";
            this.txtItemCount30.DataType = typeof(int);
            this.txtItemCount30.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount30.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount30.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount30.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount30.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount30.GapHeight = 0;
            this.txtItemCount30.Location = new System.Drawing.Point(455, 336);
            this.txtItemCount30.MaxLength = 12;
            this.txtItemCount30.Name = "txtItemCount30";
            this.txtItemCount30.NullText = "0";
            this.txtItemCount30.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount30.TabIndex = 123;
            this.txtItemCount30.Tag = "9921";
            this.txtItemCount30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount30.TrimStart = true;
            this.txtItemCount30.UserCultureOverride = false;
            this.txtItemCount30.Value = 0;
            this.txtItemCount30.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum27
            // 
            this.txtItemSum27.CustomFormat = "#######0.00";
            this.txtItemSum27.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum27.GapHeight = 0;
            this.txtItemSum27.Location = new System.Drawing.Point(284, 152);
            this.txtItemSum27.MaxLength = 12;
            this.txtItemSum27.Name = "txtItemSum27";
            this.txtItemSum27.NullText = "0";
            this.txtItemSum27.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum27.TabIndex = 109;
            this.txtItemSum27.Tag = "9918";
            this.txtItemSum27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum27.TrimStart = true;
            this.txtItemSum27.UserCultureOverride = false;
            this.txtItemSum27.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum27.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum33
            // 
            this.txtItemSum33.CustomFormat = "#######0.00";
            this.txtItemSum33.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum33.GapHeight = 0;
            this.txtItemSum33.Location = new System.Drawing.Point(284, 385);
            this.txtItemSum33.MaxLength = 12;
            this.txtItemSum33.Name = "txtItemSum33";
            this.txtItemSum33.NullText = "0";
            this.txtItemSum33.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum33.TabIndex = 132;
            this.txtItemSum33.Tag = "9924";
            this.txtItemSum33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum33.TrimStart = true;
            this.txtItemSum33.UserCultureOverride = false;
            this.txtItemSum33.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum33.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount33
            // 
            this.txtItemCount33.CustomFormat = "######0";
            this.txtItemCount33.DataType = typeof(int);
            this.txtItemCount33.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount33.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount33.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount33.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount33.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount33.GapHeight = 0;
            this.txtItemCount33.Location = new System.Drawing.Point(455, 385);
            this.txtItemCount33.MaxLength = 12;
            this.txtItemCount33.Name = "txtItemCount33";
            this.txtItemCount33.NullText = "0";
            this.txtItemCount33.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount33.TabIndex = 134;
            this.txtItemCount33.Tag = "9924";
            this.txtItemCount33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount33.TrimStart = true;
            this.txtItemCount33.UserCultureOverride = false;
            this.txtItemCount33.Value = 0;
            this.txtItemCount33.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount29
            // 
            this.txtItemCount29.CustomFormat = "######0";
            this.txtItemCount29.DataType = typeof(int);
            this.txtItemCount29.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount29.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount29.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount29.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount29.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount29.GapHeight = 0;
            this.txtItemCount29.Location = new System.Drawing.Point(455, 101);
            this.txtItemCount29.MaxLength = 12;
            this.txtItemCount29.Name = "txtItemCount29";
            this.txtItemCount29.NullText = "0";
            this.txtItemCount29.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount29.TabIndex = 170;
            this.txtItemCount29.Tag = "9920";
            this.txtItemCount29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount29.TrimStart = true;
            this.txtItemCount29.UserCultureOverride = false;
            this.txtItemCount29.Value = 0;
            this.txtItemCount29.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum29
            // 
            this.txtItemSum29.CustomFormat = "#######0.00";
            this.txtItemSum29.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum29.GapHeight = 0;
            this.txtItemSum29.Location = new System.Drawing.Point(284, 101);
            this.txtItemSum29.MaxLength = 12;
            this.txtItemSum29.Name = "txtItemSum29";
            this.txtItemSum29.NullText = "0";
            this.txtItemSum29.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum29.TabIndex = 168;
            this.txtItemSum29.Tag = "9920";
            this.txtItemSum29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum29.TrimStart = true;
            this.txtItemSum29.UserCultureOverride = false;
            this.txtItemSum29.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum29.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount32
            // 
            this.txtItemCount32.CustomFormat = "######0";
            this.txtItemCount32.DataType = typeof(int);
            this.txtItemCount32.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount32.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount32.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount32.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount32.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount32.GapHeight = 0;
            this.txtItemCount32.Location = new System.Drawing.Point(456, 203);
            this.txtItemCount32.MaxLength = 12;
            this.txtItemCount32.Name = "txtItemCount32";
            this.txtItemCount32.NullText = "0";
            this.txtItemCount32.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount32.TabIndex = 174;
            this.txtItemCount32.Tag = "9923";
            this.txtItemCount32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount32.TrimStart = true;
            this.txtItemCount32.UserCultureOverride = false;
            this.txtItemCount32.Value = 0;
            this.txtItemCount32.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum32
            // 
            this.txtItemSum32.CustomFormat = "#######0.00";
            this.txtItemSum32.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum32.GapHeight = 0;
            this.txtItemSum32.Location = new System.Drawing.Point(285, 203);
            this.txtItemSum32.MaxLength = 12;
            this.txtItemSum32.Name = "txtItemSum32";
            this.txtItemSum32.NullText = "0";
            this.txtItemSum32.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum32.TabIndex = 172;
            this.txtItemSum32.Tag = "9923";
            this.txtItemSum32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum32.TrimStart = true;
            this.txtItemSum32.UserCultureOverride = false;
            this.txtItemSum32.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum32.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount41
            // 
            this.txtItemCount41.CustomFormat = "######0";
            this.txtItemCount41.DataType = typeof(int);
            this.txtItemCount41.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount41.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount41.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount41.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount41.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount41.GapHeight = 0;
            this.txtItemCount41.Location = new System.Drawing.Point(455, 232);
            this.txtItemCount41.MaxLength = 12;
            this.txtItemCount41.Name = "txtItemCount41";
            this.txtItemCount41.NullText = "0";
            this.txtItemCount41.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount41.TabIndex = 178;
            this.txtItemCount41.Tag = "9929";
            this.txtItemCount41.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount41.TrimStart = true;
            this.txtItemCount41.UserCultureOverride = false;
            this.txtItemCount41.Value = 0;
            this.txtItemCount41.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum41
            // 
            this.txtItemSum41.CustomFormat = "#######0.00";
            this.txtItemSum41.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum41.GapHeight = 0;
            this.txtItemSum41.Location = new System.Drawing.Point(284, 232);
            this.txtItemSum41.MaxLength = 12;
            this.txtItemSum41.Name = "txtItemSum41";
            this.txtItemSum41.NullText = "0";
            this.txtItemSum41.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum41.TabIndex = 176;
            this.txtItemSum41.Tag = "9929";
            this.txtItemSum41.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum41.TrimStart = true;
            this.txtItemSum41.UserCultureOverride = false;
            this.txtItemSum41.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum41.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount31
            // 
            this.txtItemCount31.CustomFormat = "######0";
            this.txtItemCount31.DataType = typeof(int);
            this.txtItemCount31.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount31.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount31.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount31.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount31.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount31.GapHeight = 0;
            this.txtItemCount31.Location = new System.Drawing.Point(455, 256);
            this.txtItemCount31.MaxLength = 12;
            this.txtItemCount31.Name = "txtItemCount31";
            this.txtItemCount31.NullText = "0";
            this.txtItemCount31.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount31.TabIndex = 182;
            this.txtItemCount31.Tag = "9922";
            this.txtItemCount31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount31.TrimStart = true;
            this.txtItemCount31.UserCultureOverride = false;
            this.txtItemCount31.Value = 0;
            this.txtItemCount31.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum31
            // 
            this.txtItemSum31.CustomFormat = "#######0.00";
            this.txtItemSum31.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum31.GapHeight = 0;
            this.txtItemSum31.Location = new System.Drawing.Point(284, 256);
            this.txtItemSum31.MaxLength = 12;
            this.txtItemSum31.Name = "txtItemSum31";
            this.txtItemSum31.NullText = "0";
            this.txtItemSum31.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum31.TabIndex = 181;
            this.txtItemSum31.Tag = "9922";
            this.txtItemSum31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum31.TrimStart = true;
            this.txtItemSum31.UserCultureOverride = false;
            this.txtItemSum31.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum31.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount40
            // 
            this.txtItemCount40.CustomFormat = "######0";
            this.txtItemCount40.DataType = typeof(int);
            this.txtItemCount40.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount40.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount40.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount40.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount40.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount40.GapHeight = 0;
            this.txtItemCount40.Location = new System.Drawing.Point(455, 283);
            this.txtItemCount40.MaxLength = 12;
            this.txtItemCount40.Name = "txtItemCount40";
            this.txtItemCount40.NullText = "0";
            this.txtItemCount40.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount40.TabIndex = 186;
            this.txtItemCount40.Tag = "9928";
            this.txtItemCount40.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount40.TrimStart = true;
            this.txtItemCount40.UserCultureOverride = false;
            this.txtItemCount40.Value = 0;
            this.txtItemCount40.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum40
            // 
            this.txtItemSum40.CustomFormat = "#######0.00";
            this.txtItemSum40.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum40.GapHeight = 0;
            this.txtItemSum40.Location = new System.Drawing.Point(284, 283);
            this.txtItemSum40.MaxLength = 12;
            this.txtItemSum40.Name = "txtItemSum40";
            this.txtItemSum40.NullText = "0";
            this.txtItemSum40.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum40.TabIndex = 184;
            this.txtItemSum40.Tag = "9928";
            this.txtItemSum40.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum40.TrimStart = true;
            this.txtItemSum40.UserCultureOverride = false;
            this.txtItemSum40.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum40.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount34
            // 
            this.txtItemCount34.CustomFormat = "######0";
            this.txtItemCount34.DataType = typeof(int);
            this.txtItemCount34.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount34.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount34.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount34.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount34.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount34.GapHeight = 0;
            this.txtItemCount34.Location = new System.Drawing.Point(455, 310);
            this.txtItemCount34.MaxLength = 12;
            this.txtItemCount34.Name = "txtItemCount34";
            this.txtItemCount34.NullText = "0";
            this.txtItemCount34.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount34.TabIndex = 190;
            this.txtItemCount34.Tag = "9925";
            this.txtItemCount34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount34.TrimStart = true;
            this.txtItemCount34.UserCultureOverride = false;
            this.txtItemCount34.Value = 0;
            this.txtItemCount34.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum34
            // 
            this.txtItemSum34.CustomFormat = "#######0.00";
            this.txtItemSum34.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum34.GapHeight = 0;
            this.txtItemSum34.Location = new System.Drawing.Point(284, 310);
            this.txtItemSum34.MaxLength = 12;
            this.txtItemSum34.Name = "txtItemSum34";
            this.txtItemSum34.NullText = "0";
            this.txtItemSum34.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum34.TabIndex = 188;
            this.txtItemSum34.Tag = "9925";
            this.txtItemSum34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum34.TrimStart = true;
            this.txtItemSum34.UserCultureOverride = false;
            this.txtItemSum34.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum34.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum39
            // 
            this.txtItemSum39.CustomFormat = "#######0.00";
            this.txtItemSum39.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum39.GapHeight = 0;
            this.txtItemSum39.Location = new System.Drawing.Point(284, 359);
            this.txtItemSum39.MaxLength = 12;
            this.txtItemSum39.Name = "txtItemSum39";
            this.txtItemSum39.NullText = "0";
            this.txtItemSum39.Size = new System.Drawing.Size(107, 21);
            this.txtItemSum39.TabIndex = 192;
            this.txtItemSum39.Tag = "9927";
            this.txtItemSum39.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum39.TrimStart = true;
            this.txtItemSum39.UserCultureOverride = false;
            this.txtItemSum39.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum39.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemCount39
            // 
            this.txtItemCount39.CustomFormat = "######0";
            this.txtItemCount39.DataType = typeof(int);
            this.txtItemCount39.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount39.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount39.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount39.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtItemCount39.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemCount39.GapHeight = 0;
            this.txtItemCount39.Location = new System.Drawing.Point(455, 359);
            this.txtItemCount39.MaxLength = 12;
            this.txtItemCount39.Name = "txtItemCount39";
            this.txtItemCount39.NullText = "0";
            this.txtItemCount39.Size = new System.Drawing.Size(82, 21);
            this.txtItemCount39.TabIndex = 194;
            this.txtItemCount39.Tag = "9927";
            this.txtItemCount39.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemCount39.TrimStart = true;
            this.txtItemCount39.UserCultureOverride = false;
            this.txtItemCount39.Value = 0;
            this.txtItemCount39.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // SYDiagExchangeInfoInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 651);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtChargeCount);
            this.Name = "SYDiagExchangeInfoInputForm";
            this.Text = "生育门诊费用录入";
            this.Load += new System.EventHandler(this.SYDiagExchangeInfoInputForm_Load);
            this.grpBillInfo.ResumeLayout(false);
            this.grpBillInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutHospName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).EndInit();
            this.pnlHeJi.ResumeLayout(false);
            this.pnlHeJi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeNo)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
            this.grpExchangeInfo.ResumeLayout(false);
            this.panelBtnExit.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCountSum)).EndInit();
            this.grpInput.ResumeLayout(false);
            this.tabFeeDetail.ResumeLayout(false);
            this.tabPageBaseDetail.ResumeLayout(false);
            this.tabPageBaseDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQiTa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaiLiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKongTiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeiChuangFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuNuanFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaZuiFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJieShengFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhenLiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuLiFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShuYangFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShuXueFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuaYanFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShouShuFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhiLiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJianChaFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongCaoYao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongChengYao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXiYaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuangWeiFei)).EndInit();
            this.tabPageOtherDetail.ResumeLayout(false);
            this.pnlShowYiShiCount.ResumeLayout(false);
            this.pnlShowYiShiCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtYiShiFeeSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYiShiBillCount)).EndInit();
            this.grpYishiInput.ResumeLayout(false);
            this.grpYishiInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboYiShi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdYiShi)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.groupSearch.ResumeLayout(false);
            this.groupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCount39)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
