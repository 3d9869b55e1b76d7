using System;
using System.Data;
using System.Text; 
using System.Windows.Forms;
using C1.Win.C1List;
using Zalvovik;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.Common;


namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 住院费用录入
    /// </summary>
    public partial class InhExchangeInfoInputForm : Form
    {
        /// <summary>
        /// Designer layout only: the fee boxes carry four-digit codes in Tag, and
        /// txtItemSum_KeyDown handles both form and total-box keys.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InhExchangeInfoInputForm));
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.txtICCard = new System.Windows.Forms.TextBox();
            this.lblICCard = new System.Windows.Forms.Label();
            this.cboMedicalType = new C1.Win.C1List.C1Combo();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.txtMedPsnType = new System.Windows.Forms.TextBox();
            this.lbIdCard = new System.Windows.Forms.Label();
            this.lbMedPsnType = new System.Windows.Forms.Label();
            this.txtCorpName = new System.Windows.Forms.TextBox();
            this.lbSsn = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.lbCorpName = new System.Windows.Forms.Label();
            this.lbSex = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnGenAppTab = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.grpBillInfo = new System.Windows.Forms.GroupBox();
            this.txtElectronicInfo_Check = new C1.Win.C1Input.C1TextBox();
            this.txtElectronicInfo_Date = new C1.Win.C1Input.C1DateEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_FEE = new C1.Win.C1Input.C1NumericEdit();
            this.label44 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_NO = new C1.Win.C1Input.C1TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_CODE = new C1.Win.C1Input.C1TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtOutHospName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cboInhMode = new C1.Win.C1List.C1Combo();
            this.cboInhType = new C1.Win.C1List.C1Combo();
            this.label11 = new System.Windows.Forms.Label();
            this.txtZhuYuanTianShu = new C1.Win.C1Input.C1NumericEdit();
            this.txtChuYuanRiQi = new C1.Win.C1Input.C1DateEdit();
            this.txtRuYuanRiQi = new C1.Win.C1Input.C1DateEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtZhuYuanHao = new C1.Win.C1Input.C1TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboOtherCitiesType = new C1.Win.C1List.C1Combo();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDanJuHao = new C1.Win.C1Input.C1TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboLocalOrOtherCities = new C1.Win.C1List.C1Combo();
            this.cboHospital = new C1.Win.C1List.C1Combo();
            this.txtJieZhangRiQi = new C1.Win.C1Input.C1DateEdit();
            this.chkShowAllHosp = new System.Windows.Forms.CheckBox();
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.txtFangSheFei = new C1.Win.C1Input.C1NumericEdit();
            this.lblHeJi = new System.Windows.Forms.Label();
            this.lblQiTa = new System.Windows.Forms.Label();
            this.lblCaiLiaoFei = new System.Windows.Forms.Label();
            this.lblKongTiaoFei = new System.Windows.Forms.Label();
            this.lblPeiChuangFei = new System.Windows.Forms.Label();
            this.lblQuNuanFei = new System.Windows.Forms.Label();
            this.lblMaZuiFei = new System.Windows.Forms.Label();
            this.lblYingErFei = new System.Windows.Forms.Label();
            this.lblJieShengFei = new System.Windows.Forms.Label();
            this.lblBiChao = new System.Windows.Forms.Label();
            this.lblZhenLiaoFei = new System.Windows.Forms.Label();
            this.lblHuLiFei = new System.Windows.Forms.Label();
            this.lblShuYangFei = new System.Windows.Forms.Label();
            this.lblShuXueFei = new System.Windows.Forms.Label();
            this.lblHuaYanFei = new System.Windows.Forms.Label();
            this.lblShouShuFei = new System.Windows.Forms.Label();
            this.lblFangSheFei = new System.Windows.Forms.Label();
            this.lblZhiLiaoFei = new System.Windows.Forms.Label();
            this.lblJianChaFei = new System.Windows.Forms.Label();
            this.lblZhongCaoYao = new System.Windows.Forms.Label();
            this.lblZhongChengYao = new System.Windows.Forms.Label();
            this.lblXiYaoFei = new System.Windows.Forms.Label();
            this.lblChuangWeiFei = new System.Windows.Forms.Label();
            this.txtHeJi = new C1.Win.C1Input.C1NumericEdit();
            this.txtQiTa = new C1.Win.C1Input.C1NumericEdit();
            this.txtCaiLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtKongTiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtPeiChuangFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtQuNuanFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtMaZuiFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtYingErFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtJieShengFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtBiChao = new C1.Win.C1Input.C1NumericEdit();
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpExchangeList = new System.Windows.Forms.GroupBox();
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
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.grpBillInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhuYuanTianShu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuYuanRiQi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuYuanRiQi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhuYuanHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJieZhangRiQi)).BeginInit();
            this.grpInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFangSheFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeJi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQiTa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaiLiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKongTiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeiChuangFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuNuanFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaZuiFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYingErFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJieShengFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBiChao)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpExchangeList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetail)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCountSum)).BeginInit();
            this.SuspendLayout();
            // 
            // groupSearch
            // 
            this.groupSearch.Controls.Add(this.txtIDCard);
            this.groupSearch.Controls.Add(this.txtICCard);
            this.groupSearch.Controls.Add(this.lblICCard);
            this.groupSearch.Controls.Add(this.cboMedicalType);
            this.groupSearch.Controls.Add(this.label1);
            this.groupSearch.Controls.Add(this.txtSSN);
            this.groupSearch.Controls.Add(this.txtMedPsnType);
            this.groupSearch.Controls.Add(this.lbIdCard);
            this.groupSearch.Controls.Add(this.lbMedPsnType);
            this.groupSearch.Controls.Add(this.txtCorpName);
            this.groupSearch.Controls.Add(this.lbSsn);
            this.groupSearch.Controls.Add(this.lbName);
            this.groupSearch.Controls.Add(this.txtName);
            this.groupSearch.Controls.Add(this.txtSex);
            this.groupSearch.Controls.Add(this.lbCorpName);
            this.groupSearch.Controls.Add(this.lbSex);
            this.groupSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSearch.Location = new System.Drawing.Point(3, 3);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Size = new System.Drawing.Size(799, 91);
            this.groupSearch.TabIndex = 0;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "查询条件";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold);
            this.txtIDCard.Location = new System.Drawing.Point(122, 17);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(167, 21);
            this.txtIDCard.TabIndex = 1;
            this.txtIDCard.WordWrap = false;
            // 
            // txtICCard
            // 
            this.txtICCard.Location = new System.Drawing.Point(330, 63);
            this.txtICCard.Name = "txtICCard";
            this.txtICCard.ReadOnly = true;
            this.txtICCard.Size = new System.Drawing.Size(110, 21);
            this.txtICCard.TabIndex = 13;
            this.txtICCard.TabStop = false;
            // 
            // lblICCard
            // 
            this.lblICCard.AutoSize = true;
            this.lblICCard.Location = new System.Drawing.Point(253, 67);
            this.lblICCard.Name = "lblICCard";
            this.lblICCard.Size = new System.Drawing.Size(71, 12);
            this.lblICCard.TabIndex = 12;
            this.lblICCard.Text = "卡号/手册号";
            this.lblICCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboMedicalType
            // 
            this.cboMedicalType.AddItemSeparator = ';';
            this.cboMedicalType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.cboMedicalType.ExtendRightColumn = true;
            this.cboMedicalType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMedicalType.Images"))));
            this.cboMedicalType.ItemHeight = 15;
            this.cboMedicalType.Location = new System.Drawing.Point(662, 62);
            this.cboMedicalType.MatchEntryTimeout = ((long)(2000));
            this.cboMedicalType.MaxDropDownItems = ((short)(5));
            this.cboMedicalType.MaxLength = 32767;
            this.cboMedicalType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMedicalType.Name = "cboMedicalType";
            this.cboMedicalType.ReadOnly = true;
            this.cboMedicalType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMedicalType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMedicalType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboMedicalType.Size = new System.Drawing.Size(121, 22);
            this.cboMedicalType.TabIndex = 15;
            this.cboMedicalType.TabStop = false;
            this.cboMedicalType.PropBag = resources.GetString("cboMedicalType.PropBag");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(516, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "就医类别";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtSSN
            // 
            this.txtSSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSSN.Location = new System.Drawing.Point(662, 40);
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ReadOnly = true;
            this.txtSSN.Size = new System.Drawing.Size(121, 21);
            this.txtSSN.TabIndex = 9;
            this.txtSSN.TabStop = false;
            // 
            // txtMedPsnType
            // 
            this.txtMedPsnType.Location = new System.Drawing.Point(122, 63);
            this.txtMedPsnType.Name = "txtMedPsnType";
            this.txtMedPsnType.ReadOnly = true;
            this.txtMedPsnType.Size = new System.Drawing.Size(125, 21);
            this.txtMedPsnType.TabIndex = 11;
            this.txtMedPsnType.TabStop = false;
            // 
            // lbIdCard
            // 
            this.lbIdCard.AutoSize = true;
            this.lbIdCard.ForeColor = System.Drawing.Color.Blue;
            this.lbIdCard.Location = new System.Drawing.Point(39, 21);
            this.lbIdCard.Name = "lbIdCard";
            this.lbIdCard.Size = new System.Drawing.Size(77, 12);
            this.lbIdCard.TabIndex = 0;
            this.lbIdCard.Text = "公民身份号码";
            this.lbIdCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbMedPsnType
            // 
            this.lbMedPsnType.AutoSize = true;
            this.lbMedPsnType.Location = new System.Drawing.Point(15, 67);
            this.lbMedPsnType.Name = "lbMedPsnType";
            this.lbMedPsnType.Size = new System.Drawing.Size(101, 12);
            this.lbMedPsnType.TabIndex = 10;
            this.lbMedPsnType.Text = "医疗参保人员类别";
            this.lbMedPsnType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtCorpName
            // 
            this.txtCorpName.Location = new System.Drawing.Point(122, 40);
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.ReadOnly = true;
            this.txtCorpName.Size = new System.Drawing.Size(318, 21);
            this.txtCorpName.TabIndex = 7;
            this.txtCorpName.TabStop = false;
            // 
            // lbSsn
            // 
            this.lbSsn.AutoSize = true;
            this.lbSsn.Location = new System.Drawing.Point(456, 44);
            this.lbSsn.Name = "lbSsn";
            this.lbSsn.Size = new System.Drawing.Size(113, 12);
            this.lbSsn.TabIndex = 8;
            this.lbSsn.Text = "社会保险登记证编码";
            this.lbSsn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(295, 21);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 12);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "姓名";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(330, 17);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(110, 21);
            this.txtName.TabIndex = 3;
            this.txtName.TabStop = false;
            // 
            // txtSex
            // 
            this.txtSex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSex.Location = new System.Drawing.Point(662, 17);
            this.txtSex.Name = "txtSex";
            this.txtSex.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(121, 21);
            this.txtSex.TabIndex = 5;
            this.txtSex.TabStop = false;
            // 
            // lbCorpName
            // 
            this.lbCorpName.AutoSize = true;
            this.lbCorpName.Location = new System.Drawing.Point(63, 44);
            this.lbCorpName.Name = "lbCorpName";
            this.lbCorpName.Size = new System.Drawing.Size(53, 12);
            this.lbCorpName.TabIndex = 6;
            this.lbCorpName.Text = "单位名称";
            this.lbCorpName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSex
            // 
            this.lbSex.AutoSize = true;
            this.lbSex.Location = new System.Drawing.Point(540, 21);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(29, 12);
            this.lbSex.TabIndex = 4;
            this.lbSex.Text = "性别";
            this.lbSex.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnExit);
            this.pnlButtons.Controls.Add(this.btnGenAppTab);
            this.pnlButtons.Controls.Add(this.btnClear);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnQuery);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnNew);
            this.pnlButtons.Controls.Add(this.btnDel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(3, 549);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(799, 47);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(732, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(56, 28);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnGenAppTab
            // 
            this.btnGenAppTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenAppTab.Enabled = false;
            this.btnGenAppTab.Location = new System.Drawing.Point(623, 9);
            this.btnGenAppTab.Name = "btnGenAppTab";
            this.btnGenAppTab.Size = new System.Drawing.Size(101, 28);
            this.btnGenAppTab.TabIndex = 6;
            this.btnGenAppTab.Text = "生成审核表[&G]";
            this.btnGenAppTab.UseVisualStyleBackColor = true;
            this.btnGenAppTab.Click += new System.EventHandler(this.btnGenAppTab_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(239, 9);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(56, 28);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(559, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(56, 28);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(303, 9);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(56, 28);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(495, 9);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(56, 28);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "编辑[&E]";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Enabled = false;
            this.btnNew.Location = new System.Drawing.Point(367, 9);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(56, 28);
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "新增[&N]";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Enabled = false;
            this.btnDel.Location = new System.Drawing.Point(431, 9);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(56, 28);
            this.btnDel.TabIndex = 3;
            this.btnDel.Text = "删除[&D]";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // grpBillInfo
            // 
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Check);
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Date);
            this.grpBillInfo.Controls.Add(this.label14);
            this.grpBillInfo.Controls.Add(this.label43);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_FEE);
            this.grpBillInfo.Controls.Add(this.label44);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_NO);
            this.grpBillInfo.Controls.Add(this.label42);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_CODE);
            this.grpBillInfo.Controls.Add(this.label63);
            this.grpBillInfo.Controls.Add(this.txtOutHospName);
            this.grpBillInfo.Controls.Add(this.label5);
            this.grpBillInfo.Controls.Add(this.label13);
            this.grpBillInfo.Controls.Add(this.label12);
            this.grpBillInfo.Controls.Add(this.cboInhMode);
            this.grpBillInfo.Controls.Add(this.cboInhType);
            this.grpBillInfo.Controls.Add(this.label11);
            this.grpBillInfo.Controls.Add(this.txtZhuYuanTianShu);
            this.grpBillInfo.Controls.Add(this.txtChuYuanRiQi);
            this.grpBillInfo.Controls.Add(this.txtRuYuanRiQi);
            this.grpBillInfo.Controls.Add(this.label10);
            this.grpBillInfo.Controls.Add(this.label9);
            this.grpBillInfo.Controls.Add(this.label8);
            this.grpBillInfo.Controls.Add(this.txtZhuYuanHao);
            this.grpBillInfo.Controls.Add(this.label7);
            this.grpBillInfo.Controls.Add(this.label2);
            this.grpBillInfo.Controls.Add(this.label6);
            this.grpBillInfo.Controls.Add(this.cboOtherCitiesType);
            this.grpBillInfo.Controls.Add(this.label3);
            this.grpBillInfo.Controls.Add(this.txtDanJuHao);
            this.grpBillInfo.Controls.Add(this.label4);
            this.grpBillInfo.Controls.Add(this.cboLocalOrOtherCities);
            this.grpBillInfo.Controls.Add(this.cboHospital);
            this.grpBillInfo.Controls.Add(this.txtJieZhangRiQi);
            this.grpBillInfo.Controls.Add(this.chkShowAllHosp);
            this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBillInfo.Location = new System.Drawing.Point(3, 3);
            this.grpBillInfo.Name = "grpBillInfo";
            this.grpBillInfo.Size = new System.Drawing.Size(524, 262);
            this.grpBillInfo.TabIndex = 0;
            this.grpBillInfo.TabStop = false;
            this.grpBillInfo.Text = "单据信息";
            // 
            // txtElectronicInfo_Check
            // 
            this.txtElectronicInfo_Check.Location = new System.Drawing.Point(337, 116);
            this.txtElectronicInfo_Check.MaxLength = 6;
            this.txtElectronicInfo_Check.Name = "txtElectronicInfo_Check";
            this.txtElectronicInfo_Check.Size = new System.Drawing.Size(174, 21);
            this.txtElectronicInfo_Check.TabIndex = 14;
            this.txtElectronicInfo_Check.Tag = null;
            this.txtElectronicInfo_Check.TrimStart = true;
            this.txtElectronicInfo_Check.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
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
            this.txtElectronicInfo_Date.Location = new System.Drawing.Point(93, 138);
            this.txtElectronicInfo_Date.Name = "txtElectronicInfo_Date";
            this.txtElectronicInfo_Date.Size = new System.Drawing.Size(418, 21);
            this.txtElectronicInfo_Date.TabIndex = 16;
            this.txtElectronicInfo_Date.Tag = null;
            this.txtElectronicInfo_Date.TrimStart = true;
            this.txtElectronicInfo_Date.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtElectronicInfo_Date.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(34, 142);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 51;
            this.label14.Text = "开票日期";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(245, 120);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 12);
            this.label43.TabIndex = 49;
            this.label43.Text = "电子发票校验码";
            // 
            // txtElectronicInvoice_FEE
            // 
            this.txtElectronicInvoice_FEE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtElectronicInvoice_FEE.CustomFormat = "#######0.00";
            this.txtElectronicInvoice_FEE.EmptyAsNull = true;
            this.txtElectronicInvoice_FEE.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInvoice_FEE.GapHeight = 0;
            this.txtElectronicInvoice_FEE.Location = new System.Drawing.Point(93, 116);
            this.txtElectronicInvoice_FEE.MaxLength = 12;
            this.txtElectronicInvoice_FEE.Name = "txtElectronicInvoice_FEE";
            this.txtElectronicInvoice_FEE.Size = new System.Drawing.Size(152, 21);
            this.txtElectronicInvoice_FEE.TabIndex = 12;
            this.txtElectronicInvoice_FEE.Tag = null;
            this.txtElectronicInvoice_FEE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtElectronicInvoice_FEE.TrimStart = true;
            this.txtElectronicInvoice_FEE.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 120);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(77, 12);
            this.label44.TabIndex = 47;
            this.label44.Text = "电子发票金额";
            // 
            // txtElectronicInvoice_NO
            // 
            this.txtElectronicInvoice_NO.Location = new System.Drawing.Point(337, 92);
            this.txtElectronicInvoice_NO.MaxLength = 10;
            this.txtElectronicInvoice_NO.Name = "txtElectronicInvoice_NO";
            this.txtElectronicInvoice_NO.Size = new System.Drawing.Size(174, 21);
            this.txtElectronicInvoice_NO.TabIndex = 10;
            this.txtElectronicInvoice_NO.Tag = null;
            this.txtElectronicInvoice_NO.TrimStart = true;
            this.txtElectronicInvoice_NO.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(254, 96);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(77, 12);
            this.label42.TabIndex = 45;
            this.label42.Text = "电子发票号码";
            // 
            // txtElectronicInvoice_CODE
            // 
            this.txtElectronicInvoice_CODE.Location = new System.Drawing.Point(93, 92);
            this.txtElectronicInvoice_CODE.MaxLength = 8;
            this.txtElectronicInvoice_CODE.Name = "txtElectronicInvoice_CODE";
            this.txtElectronicInvoice_CODE.Size = new System.Drawing.Size(152, 21);
            this.txtElectronicInvoice_CODE.TabIndex = 8;
            this.txtElectronicInvoice_CODE.Tag = null;
            this.txtElectronicInvoice_CODE.TrimStart = true;
            this.txtElectronicInvoice_CODE.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(10, 96);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(77, 12);
            this.label63.TabIndex = 43;
            this.label63.Text = "电子发票代码";
            // 
            // txtOutHospName
            // 
            this.txtOutHospName.Location = new System.Drawing.Point(91, 42);
            this.txtOutHospName.MaxLength = 100;
            this.txtOutHospName.Name = "txtOutHospName";
            this.txtOutHospName.Size = new System.Drawing.Size(223, 21);
            this.txtOutHospName.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 23;
            this.label5.Text = "外埠医院名称";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Location = new System.Drawing.Point(278, 213);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 17;
            this.label13.Text = "入院方式";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(33, 213);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 15;
            this.label12.Text = "入院类型";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboInhMode
            // 
            this.cboInhMode.AddItemSeparator = ';';
            this.cboInhMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboInhMode.Caption = "";
            this.cboInhMode.CaptionHeight = 17;
            this.cboInhMode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboInhMode.ColumnCaptionHeight = 18;
            this.cboInhMode.ColumnFooterHeight = 18;
            this.cboInhMode.ColumnHeaders = false;
            this.cboInhMode.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboInhMode.ContentHeight = 16;
            this.cboInhMode.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboInhMode.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboInhMode.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboInhMode.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboInhMode.EditorHeight = 16;
            this.cboInhMode.ExtendRightColumn = true;
            this.cboInhMode.Images.Add(((System.Drawing.Image)(resources.GetObject("cboInhMode.Images"))));
            this.cboInhMode.ItemHeight = 15;
            this.cboInhMode.Location = new System.Drawing.Point(337, 208);
            this.cboInhMode.MatchEntryTimeout = ((long)(2000));
            this.cboInhMode.MaxDropDownItems = ((short)(5));
            this.cboInhMode.MaxLength = 32767;
            this.cboInhMode.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboInhMode.Name = "cboInhMode";
            this.cboInhMode.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboInhMode.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboInhMode.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboInhMode.Size = new System.Drawing.Size(174, 22);
            this.cboInhMode.TabIndex = 26;
            this.cboInhMode.PropBag = resources.GetString("cboInhMode.PropBag");
            // 
            // cboInhType
            // 
            this.cboInhType.AddItemSeparator = ';';
            this.cboInhType.Caption = "";
            this.cboInhType.CaptionHeight = 17;
            this.cboInhType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboInhType.ColumnCaptionHeight = 18;
            this.cboInhType.ColumnFooterHeight = 18;
            this.cboInhType.ColumnHeaders = false;
            this.cboInhType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboInhType.ContentHeight = 16;
            this.cboInhType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboInhType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboInhType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboInhType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboInhType.EditorHeight = 16;
            this.cboInhType.ExtendRightColumn = true;
            this.cboInhType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboInhType.Images"))));
            this.cboInhType.ItemHeight = 15;
            this.cboInhType.Location = new System.Drawing.Point(91, 208);
            this.cboInhType.MatchEntryTimeout = ((long)(2000));
            this.cboInhType.MaxDropDownItems = ((short)(5));
            this.cboInhType.MaxLength = 32767;
            this.cboInhType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboInhType.Name = "cboInhType";
            this.cboInhType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboInhType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboInhType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboInhType.Size = new System.Drawing.Size(152, 22);
            this.cboInhType.TabIndex = 24;
            this.cboInhType.PropBag = resources.GetString("cboInhType.PropBag");
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(278, 189);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 13;
            this.label11.Text = "住院天数";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtZhuYuanTianShu
            // 
            this.txtZhuYuanTianShu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZhuYuanTianShu.Location = new System.Drawing.Point(337, 185);
            this.txtZhuYuanTianShu.Name = "txtZhuYuanTianShu";
            this.txtZhuYuanTianShu.ReadOnly = true;
            this.txtZhuYuanTianShu.Size = new System.Drawing.Size(174, 21);
            this.txtZhuYuanTianShu.TabIndex = 14;
            this.txtZhuYuanTianShu.Tag = null;
            this.txtZhuYuanTianShu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhuYuanTianShu.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtZhuYuanTianShu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtChuYuanRiQi
            // 
            this.txtChuYuanRiQi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChuYuanRiQi.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtChuYuanRiQi.Calendar.BoldedDates = new System.DateTime[0];
            this.txtChuYuanRiQi.Calendar.ClearText = "&Clear";
            this.txtChuYuanRiQi.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtChuYuanRiQi.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtChuYuanRiQi.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtChuYuanRiQi.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtChuYuanRiQi.Calendar.TodayText = "&Today";
            this.txtChuYuanRiQi.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtChuYuanRiQi.CustomFormat = "yyyy-MM-dd";
            this.txtChuYuanRiQi.EmptyAsNull = true;
            this.txtChuYuanRiQi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtChuYuanRiQi.Location = new System.Drawing.Point(337, 162);
            this.txtChuYuanRiQi.Name = "txtChuYuanRiQi";
            this.txtChuYuanRiQi.Size = new System.Drawing.Size(174, 21);
            this.txtChuYuanRiQi.TabIndex = 20;
            this.txtChuYuanRiQi.Tag = null;
            this.txtChuYuanRiQi.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtChuYuanRiQi.ValueChanged += new System.EventHandler(this.txtRuYuanRiQi_ValueChanged);
            // 
            // txtRuYuanRiQi
            // 
            this.txtRuYuanRiQi.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtRuYuanRiQi.Calendar.BoldedDates = new System.DateTime[0];
            this.txtRuYuanRiQi.Calendar.ClearText = "&Clear";
            this.txtRuYuanRiQi.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRuYuanRiQi.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtRuYuanRiQi.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtRuYuanRiQi.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtRuYuanRiQi.Calendar.TodayText = "&Today";
            this.txtRuYuanRiQi.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtRuYuanRiQi.CustomFormat = "yyyy-MM-dd";
            this.txtRuYuanRiQi.EmptyAsNull = true;
            this.txtRuYuanRiQi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtRuYuanRiQi.Location = new System.Drawing.Point(91, 162);
            this.txtRuYuanRiQi.Name = "txtRuYuanRiQi";
            this.txtRuYuanRiQi.Size = new System.Drawing.Size(152, 21);
            this.txtRuYuanRiQi.TabIndex = 18;
            this.txtRuYuanRiQi.Tag = null;
            this.txtRuYuanRiQi.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtRuYuanRiQi.ValueChanged += new System.EventHandler(this.txtRuYuanRiQi_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(278, 166);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 9;
            this.label10.Text = "出院日期";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(33, 166);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "入院日期";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(45, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "住院号";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtZhuYuanHao
            // 
            this.txtZhuYuanHao.Location = new System.Drawing.Point(91, 68);
            this.txtZhuYuanHao.MaxLength = 20;
            this.txtZhuYuanHao.Name = "txtZhuYuanHao";
            this.txtZhuYuanHao.Size = new System.Drawing.Size(152, 21);
            this.txtZhuYuanHao.TabIndex = 4;
            this.txtZhuYuanHao.Tag = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(278, 237);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 21;
            this.label7.Text = "外埠类别";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(9, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "定点医疗机构";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(308, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "No.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboOtherCitiesType
            // 
            this.cboOtherCitiesType.AddItemSeparator = ';';
            this.cboOtherCitiesType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboOtherCitiesType.Caption = "";
            this.cboOtherCitiesType.CaptionHeight = 17;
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
            this.cboOtherCitiesType.ExtendRightColumn = true;
            this.cboOtherCitiesType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOtherCitiesType.Images"))));
            this.cboOtherCitiesType.ItemHeight = 15;
            this.cboOtherCitiesType.Location = new System.Drawing.Point(337, 232);
            this.cboOtherCitiesType.MatchEntryTimeout = ((long)(2000));
            this.cboOtherCitiesType.MaxDropDownItems = ((short)(5));
            this.cboOtherCitiesType.MaxLength = 32767;
            this.cboOtherCitiesType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOtherCitiesType.Name = "cboOtherCitiesType";
            this.cboOtherCitiesType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOtherCitiesType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.Size = new System.Drawing.Size(174, 22);
            this.cboOtherCitiesType.TabIndex = 30;
            this.cboOtherCitiesType.PropBag = resources.GetString("cboOtherCitiesType.PropBag");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(33, 189);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "结账日期";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtDanJuHao
            // 
            this.txtDanJuHao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDanJuHao.Location = new System.Drawing.Point(337, 68);
            this.txtDanJuHao.MaxLength = 20;
            this.txtDanJuHao.Name = "txtDanJuHao";
            this.txtDanJuHao.Size = new System.Drawing.Size(174, 21);
            this.txtDanJuHao.TabIndex = 6;
            this.txtDanJuHao.Tag = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(27, 237);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "本埠/外埠";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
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
            this.cboLocalOrOtherCities.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboLocalOrOtherCities.ContentHeight = 16;
            this.cboLocalOrOtherCities.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboLocalOrOtherCities.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboLocalOrOtherCities.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboLocalOrOtherCities.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboLocalOrOtherCities.EditorHeight = 16;
            this.cboLocalOrOtherCities.ExtendRightColumn = true;
            this.cboLocalOrOtherCities.Images.Add(((System.Drawing.Image)(resources.GetObject("cboLocalOrOtherCities.Images"))));
            this.cboLocalOrOtherCities.ItemHeight = 15;
            this.cboLocalOrOtherCities.Location = new System.Drawing.Point(91, 232);
            this.cboLocalOrOtherCities.MatchEntryTimeout = ((long)(2000));
            this.cboLocalOrOtherCities.MaxDropDownItems = ((short)(5));
            this.cboLocalOrOtherCities.MaxLength = 32767;
            this.cboLocalOrOtherCities.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboLocalOrOtherCities.Name = "cboLocalOrOtherCities";
            this.cboLocalOrOtherCities.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboLocalOrOtherCities.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.Size = new System.Drawing.Size(152, 22);
            this.cboLocalOrOtherCities.TabIndex = 28;
            this.cboLocalOrOtherCities.SelectedValueChanged += new System.EventHandler(this.cboLocalOrOtherCities_SelectedValueChanged);
            this.cboLocalOrOtherCities.PropBag = resources.GetString("cboLocalOrOtherCities.PropBag");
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
            this.cboHospital.Location = new System.Drawing.Point(91, 17);
            this.cboHospital.MatchEntryTimeout = ((long)(2000));
            this.cboHospital.MaxDropDownItems = ((short)(5));
            this.cboHospital.MaxLength = 32767;
            this.cboHospital.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHospital.Name = "cboHospital";
            this.cboHospital.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHospital.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHospital.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHospital.Size = new System.Drawing.Size(223, 22);
            this.cboHospital.TabIndex = 1;
            this.cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.cboHospital.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHospital_KeyUp);
            this.cboHospital.PropBag = resources.GetString("cboHospital.PropBag");
            // 
            // txtJieZhangRiQi
            // 
            this.txtJieZhangRiQi.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtJieZhangRiQi.Calendar.BoldedDates = new System.DateTime[0];
            this.txtJieZhangRiQi.Calendar.ClearText = "&Clear";
            this.txtJieZhangRiQi.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtJieZhangRiQi.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtJieZhangRiQi.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtJieZhangRiQi.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtJieZhangRiQi.Calendar.TodayText = "&Today";
            this.txtJieZhangRiQi.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtJieZhangRiQi.CustomFormat = "yyyy-MM-dd";
            this.txtJieZhangRiQi.EmptyAsNull = true;
            this.txtJieZhangRiQi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtJieZhangRiQi.Location = new System.Drawing.Point(91, 185);
            this.txtJieZhangRiQi.Name = "txtJieZhangRiQi";
            this.txtJieZhangRiQi.Size = new System.Drawing.Size(152, 21);
            this.txtJieZhangRiQi.TabIndex = 22;
            this.txtJieZhangRiQi.Tag = null;
            this.txtJieZhangRiQi.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // chkShowAllHosp
            // 
            this.chkShowAllHosp.AutoSize = true;
            this.chkShowAllHosp.Location = new System.Drawing.Point(321, 20);
            this.chkShowAllHosp.Name = "chkShowAllHosp";
            this.chkShowAllHosp.Size = new System.Drawing.Size(120, 16);
            this.chkShowAllHosp.TabIndex = 2;
            this.chkShowAllHosp.Text = "显示全部医疗机构";
            this.chkShowAllHosp.CheckedChanged += new System.EventHandler(this.chkShowAllHosp_CheckedChanged);
            // 
            // grpInput
            // 
            this.grpInput.AutoSize = true;
            this.grpInput.Controls.Add(this.txtFangSheFei);
            this.grpInput.Controls.Add(this.lblHeJi);
            this.grpInput.Controls.Add(this.lblQiTa);
            this.grpInput.Controls.Add(this.lblCaiLiaoFei);
            this.grpInput.Controls.Add(this.lblKongTiaoFei);
            this.grpInput.Controls.Add(this.lblPeiChuangFei);
            this.grpInput.Controls.Add(this.lblQuNuanFei);
            this.grpInput.Controls.Add(this.lblMaZuiFei);
            this.grpInput.Controls.Add(this.lblYingErFei);
            this.grpInput.Controls.Add(this.lblJieShengFei);
            this.grpInput.Controls.Add(this.lblBiChao);
            this.grpInput.Controls.Add(this.lblZhenLiaoFei);
            this.grpInput.Controls.Add(this.lblHuLiFei);
            this.grpInput.Controls.Add(this.lblShuYangFei);
            this.grpInput.Controls.Add(this.lblShuXueFei);
            this.grpInput.Controls.Add(this.lblHuaYanFei);
            this.grpInput.Controls.Add(this.lblShouShuFei);
            this.grpInput.Controls.Add(this.lblFangSheFei);
            this.grpInput.Controls.Add(this.lblZhiLiaoFei);
            this.grpInput.Controls.Add(this.lblJianChaFei);
            this.grpInput.Controls.Add(this.lblZhongCaoYao);
            this.grpInput.Controls.Add(this.lblZhongChengYao);
            this.grpInput.Controls.Add(this.lblXiYaoFei);
            this.grpInput.Controls.Add(this.lblChuangWeiFei);
            this.grpInput.Controls.Add(this.txtHeJi);
            this.grpInput.Controls.Add(this.txtQiTa);
            this.grpInput.Controls.Add(this.txtCaiLiaoFei);
            this.grpInput.Controls.Add(this.txtKongTiaoFei);
            this.grpInput.Controls.Add(this.txtPeiChuangFei);
            this.grpInput.Controls.Add(this.txtQuNuanFei);
            this.grpInput.Controls.Add(this.txtMaZuiFei);
            this.grpInput.Controls.Add(this.txtYingErFei);
            this.grpInput.Controls.Add(this.txtJieShengFei);
            this.grpInput.Controls.Add(this.txtBiChao);
            this.grpInput.Controls.Add(this.txtZhenLiaoFei);
            this.grpInput.Controls.Add(this.txtHuLiFei);
            this.grpInput.Controls.Add(this.txtShuYangFei);
            this.grpInput.Controls.Add(this.txtShuXueFei);
            this.grpInput.Controls.Add(this.txtHuaYanFei);
            this.grpInput.Controls.Add(this.txtShouShuFei);
            this.grpInput.Controls.Add(this.txtZhiLiaoFei);
            this.grpInput.Controls.Add(this.txtJianChaFei);
            this.grpInput.Controls.Add(this.txtZhongCaoYao);
            this.grpInput.Controls.Add(this.txtZhongChengYao);
            this.grpInput.Controls.Add(this.txtXiYaoFei);
            this.grpInput.Controls.Add(this.txtChuangWeiFei);
            this.grpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInput.Location = new System.Drawing.Point(3, 265);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(524, 187);
            this.grpInput.TabIndex = 1;
            this.grpInput.TabStop = false;
            this.grpInput.Text = "费用录入";
            // 
            // txtFangSheFei
            // 
            this.txtFangSheFei.CustomFormat = "#######0.00";
            this.txtFangSheFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtFangSheFei.Location = new System.Drawing.Point(169, 22);
            this.txtFangSheFei.Name = "txtFangSheFei";
            this.txtFangSheFei.Size = new System.Drawing.Size(64, 21);
            this.txtFangSheFei.TabIndex = 13;
            this.txtFangSheFei.Tag = "0720";
            this.txtFangSheFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFangSheFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtFangSheFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblHeJi
            // 
            this.lblHeJi.AutoSize = true;
            this.lblHeJi.ForeColor = System.Drawing.Color.Blue;
            this.lblHeJi.Location = new System.Drawing.Point(9, 167);
            this.lblHeJi.Name = "lblHeJi";
            this.lblHeJi.Size = new System.Drawing.Size(107, 12);
            this.lblHeJi.TabIndex = 44;
            this.lblHeJi.Text = "合计（快捷键：+）";
            // 
            // lblQiTa
            // 
            this.lblQiTa.AutoSize = true;
            this.lblQiTa.Location = new System.Drawing.Point(368, 94);
            this.lblQiTa.Name = "lblQiTa";
            this.lblQiTa.Size = new System.Drawing.Size(29, 12);
            this.lblQiTa.TabIndex = 42;
            this.lblQiTa.Text = "其他";
            this.lblQiTa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCaiLiaoFei
            // 
            this.lblCaiLiaoFei.AutoSize = true;
            this.lblCaiLiaoFei.Location = new System.Drawing.Point(356, 71);
            this.lblCaiLiaoFei.Name = "lblCaiLiaoFei";
            this.lblCaiLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblCaiLiaoFei.TabIndex = 40;
            this.lblCaiLiaoFei.Text = "材料费";
            this.lblCaiLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKongTiaoFei
            // 
            this.lblKongTiaoFei.AutoSize = true;
            this.lblKongTiaoFei.Location = new System.Drawing.Point(356, 48);
            this.lblKongTiaoFei.Name = "lblKongTiaoFei";
            this.lblKongTiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblKongTiaoFei.TabIndex = 38;
            this.lblKongTiaoFei.Text = "空调费";
            this.lblKongTiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPeiChuangFei
            // 
            this.lblPeiChuangFei.AutoSize = true;
            this.lblPeiChuangFei.Location = new System.Drawing.Point(356, 25);
            this.lblPeiChuangFei.Name = "lblPeiChuangFei";
            this.lblPeiChuangFei.Size = new System.Drawing.Size(41, 12);
            this.lblPeiChuangFei.TabIndex = 36;
            this.lblPeiChuangFei.Text = "陪床费";
            this.lblPeiChuangFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuNuanFei
            // 
            this.lblQuNuanFei.AutoSize = true;
            this.lblQuNuanFei.Location = new System.Drawing.Point(239, 140);
            this.lblQuNuanFei.Name = "lblQuNuanFei";
            this.lblQuNuanFei.Size = new System.Drawing.Size(41, 12);
            this.lblQuNuanFei.TabIndex = 34;
            this.lblQuNuanFei.Text = "取暖费";
            this.lblQuNuanFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaZuiFei
            // 
            this.lblMaZuiFei.AutoSize = true;
            this.lblMaZuiFei.Location = new System.Drawing.Point(239, 117);
            this.lblMaZuiFei.Name = "lblMaZuiFei";
            this.lblMaZuiFei.Size = new System.Drawing.Size(41, 12);
            this.lblMaZuiFei.TabIndex = 32;
            this.lblMaZuiFei.Text = "麻醉费";
            this.lblMaZuiFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYingErFei
            // 
            this.lblYingErFei.AutoSize = true;
            this.lblYingErFei.Location = new System.Drawing.Point(239, 94);
            this.lblYingErFei.Name = "lblYingErFei";
            this.lblYingErFei.Size = new System.Drawing.Size(41, 12);
            this.lblYingErFei.TabIndex = 30;
            this.lblYingErFei.Text = "婴儿费";
            this.lblYingErFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJieShengFei
            // 
            this.lblJieShengFei.AutoSize = true;
            this.lblJieShengFei.Location = new System.Drawing.Point(239, 71);
            this.lblJieShengFei.Name = "lblJieShengFei";
            this.lblJieShengFei.Size = new System.Drawing.Size(41, 12);
            this.lblJieShengFei.TabIndex = 28;
            this.lblJieShengFei.Text = "接生费";
            this.lblJieShengFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBiChao
            // 
            this.lblBiChao.AutoSize = true;
            this.lblBiChao.Location = new System.Drawing.Point(251, 48);
            this.lblBiChao.Name = "lblBiChao";
            this.lblBiChao.Size = new System.Drawing.Size(29, 12);
            this.lblBiChao.TabIndex = 26;
            this.lblBiChao.Text = "Ｂ超";
            this.lblBiChao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhenLiaoFei
            // 
            this.lblZhenLiaoFei.AutoSize = true;
            this.lblZhenLiaoFei.Location = new System.Drawing.Point(239, 25);
            this.lblZhenLiaoFei.Name = "lblZhenLiaoFei";
            this.lblZhenLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblZhenLiaoFei.TabIndex = 24;
            this.lblZhenLiaoFei.Text = "诊疗费";
            this.lblZhenLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHuLiFei
            // 
            this.lblHuLiFei.AutoSize = true;
            this.lblHuLiFei.Location = new System.Drawing.Point(126, 141);
            this.lblHuLiFei.Name = "lblHuLiFei";
            this.lblHuLiFei.Size = new System.Drawing.Size(41, 12);
            this.lblHuLiFei.TabIndex = 22;
            this.lblHuLiFei.Text = "护理费";
            this.lblHuLiFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShuYangFei
            // 
            this.lblShuYangFei.AutoSize = true;
            this.lblShuYangFei.Location = new System.Drawing.Point(126, 118);
            this.lblShuYangFei.Name = "lblShuYangFei";
            this.lblShuYangFei.Size = new System.Drawing.Size(41, 12);
            this.lblShuYangFei.TabIndex = 20;
            this.lblShuYangFei.Text = "输氧费";
            this.lblShuYangFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShuXueFei
            // 
            this.lblShuXueFei.AutoSize = true;
            this.lblShuXueFei.Location = new System.Drawing.Point(126, 95);
            this.lblShuXueFei.Name = "lblShuXueFei";
            this.lblShuXueFei.Size = new System.Drawing.Size(41, 12);
            this.lblShuXueFei.TabIndex = 18;
            this.lblShuXueFei.Text = "输血费";
            this.lblShuXueFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHuaYanFei
            // 
            this.lblHuaYanFei.AutoSize = true;
            this.lblHuaYanFei.Location = new System.Drawing.Point(126, 72);
            this.lblHuaYanFei.Name = "lblHuaYanFei";
            this.lblHuaYanFei.Size = new System.Drawing.Size(41, 12);
            this.lblHuaYanFei.TabIndex = 16;
            this.lblHuaYanFei.Text = "化验费";
            this.lblHuaYanFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShouShuFei
            // 
            this.lblShouShuFei.AutoSize = true;
            this.lblShouShuFei.Location = new System.Drawing.Point(126, 49);
            this.lblShouShuFei.Name = "lblShouShuFei";
            this.lblShouShuFei.Size = new System.Drawing.Size(41, 12);
            this.lblShouShuFei.TabIndex = 14;
            this.lblShouShuFei.Text = "手术费";
            this.lblShouShuFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFangSheFei
            // 
            this.lblFangSheFei.AutoSize = true;
            this.lblFangSheFei.Location = new System.Drawing.Point(126, 26);
            this.lblFangSheFei.Name = "lblFangSheFei";
            this.lblFangSheFei.Size = new System.Drawing.Size(41, 12);
            this.lblFangSheFei.TabIndex = 12;
            this.lblFangSheFei.Text = "放射费";
            this.lblFangSheFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhiLiaoFei
            // 
            this.lblZhiLiaoFei.AutoSize = true;
            this.lblZhiLiaoFei.Location = new System.Drawing.Point(9, 141);
            this.lblZhiLiaoFei.Name = "lblZhiLiaoFei";
            this.lblZhiLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblZhiLiaoFei.TabIndex = 10;
            this.lblZhiLiaoFei.Text = "治疗费";
            this.lblZhiLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJianChaFei
            // 
            this.lblJianChaFei.AutoSize = true;
            this.lblJianChaFei.Location = new System.Drawing.Point(9, 118);
            this.lblJianChaFei.Name = "lblJianChaFei";
            this.lblJianChaFei.Size = new System.Drawing.Size(41, 12);
            this.lblJianChaFei.TabIndex = 8;
            this.lblJianChaFei.Text = "检查费";
            this.lblJianChaFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhongCaoYao
            // 
            this.lblZhongCaoYao.AutoSize = true;
            this.lblZhongCaoYao.Location = new System.Drawing.Point(9, 95);
            this.lblZhongCaoYao.Name = "lblZhongCaoYao";
            this.lblZhongCaoYao.Size = new System.Drawing.Size(41, 12);
            this.lblZhongCaoYao.TabIndex = 6;
            this.lblZhongCaoYao.Text = "中草药";
            this.lblZhongCaoYao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhongChengYao
            // 
            this.lblZhongChengYao.AutoSize = true;
            this.lblZhongChengYao.Location = new System.Drawing.Point(9, 72);
            this.lblZhongChengYao.Name = "lblZhongChengYao";
            this.lblZhongChengYao.Size = new System.Drawing.Size(41, 12);
            this.lblZhongChengYao.TabIndex = 4;
            this.lblZhongChengYao.Text = "中成药";
            this.lblZhongChengYao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblXiYaoFei
            // 
            this.lblXiYaoFei.AutoSize = true;
            this.lblXiYaoFei.Location = new System.Drawing.Point(9, 49);
            this.lblXiYaoFei.Name = "lblXiYaoFei";
            this.lblXiYaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblXiYaoFei.TabIndex = 2;
            this.lblXiYaoFei.Text = "西药费";
            this.lblXiYaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblChuangWeiFei
            // 
            this.lblChuangWeiFei.AutoSize = true;
            this.lblChuangWeiFei.Location = new System.Drawing.Point(9, 26);
            this.lblChuangWeiFei.Name = "lblChuangWeiFei";
            this.lblChuangWeiFei.Size = new System.Drawing.Size(41, 12);
            this.lblChuangWeiFei.TabIndex = 0;
            this.lblChuangWeiFei.Text = "床位费";
            this.lblChuangWeiFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHeJi
            // 
            this.txtHeJi.CustomFormat = "#######0.00";
            this.txtHeJi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtHeJi.Location = new System.Drawing.Point(121, 163);
            this.txtHeJi.Name = "txtHeJi";
            this.txtHeJi.Size = new System.Drawing.Size(346, 21);
            this.txtHeJi.TabIndex = 100;
            this.txtHeJi.Tag = null;
            this.txtHeJi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHeJi.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtHeJi.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtHeJi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemSum_KeyDown);
            // 
            // txtQiTa
            // 
            this.txtQiTa.CustomFormat = "#######0.00";
            this.txtQiTa.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtQiTa.Location = new System.Drawing.Point(403, 89);
            this.txtQiTa.Name = "txtQiTa";
            this.txtQiTa.Size = new System.Drawing.Size(64, 21);
            this.txtQiTa.TabIndex = 43;
            this.txtQiTa.Tag = "9900";
            this.txtQiTa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQiTa.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtQiTa.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtCaiLiaoFei
            // 
            this.txtCaiLiaoFei.CustomFormat = "#######0.00";
            this.txtCaiLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtCaiLiaoFei.Location = new System.Drawing.Point(403, 66);
            this.txtCaiLiaoFei.Name = "txtCaiLiaoFei";
            this.txtCaiLiaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtCaiLiaoFei.TabIndex = 41;
            this.txtCaiLiaoFei.Tag = "9990";
            this.txtCaiLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCaiLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtCaiLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtKongTiaoFei
            // 
            this.txtKongTiaoFei.CustomFormat = "#######0.00";
            this.txtKongTiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtKongTiaoFei.Location = new System.Drawing.Point(403, 43);
            this.txtKongTiaoFei.Name = "txtKongTiaoFei";
            this.txtKongTiaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtKongTiaoFei.TabIndex = 39;
            this.txtKongTiaoFei.Tag = "9993";
            this.txtKongTiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKongTiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtKongTiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtPeiChuangFei
            // 
            this.txtPeiChuangFei.CustomFormat = "#######0.00";
            this.txtPeiChuangFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtPeiChuangFei.Location = new System.Drawing.Point(403, 20);
            this.txtPeiChuangFei.Name = "txtPeiChuangFei";
            this.txtPeiChuangFei.Size = new System.Drawing.Size(64, 21);
            this.txtPeiChuangFei.TabIndex = 37;
            this.txtPeiChuangFei.Tag = "9902";
            this.txtPeiChuangFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPeiChuangFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtPeiChuangFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtQuNuanFei
            // 
            this.txtQuNuanFei.CustomFormat = "#######0.00";
            this.txtQuNuanFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtQuNuanFei.Location = new System.Drawing.Point(286, 137);
            this.txtQuNuanFei.Name = "txtQuNuanFei";
            this.txtQuNuanFei.Size = new System.Drawing.Size(64, 21);
            this.txtQuNuanFei.TabIndex = 35;
            this.txtQuNuanFei.Tag = "9901";
            this.txtQuNuanFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuNuanFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtQuNuanFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtMaZuiFei
            // 
            this.txtMaZuiFei.CustomFormat = "#######0.00";
            this.txtMaZuiFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtMaZuiFei.Location = new System.Drawing.Point(286, 114);
            this.txtMaZuiFei.Name = "txtMaZuiFei";
            this.txtMaZuiFei.Size = new System.Drawing.Size(64, 21);
            this.txtMaZuiFei.TabIndex = 33;
            this.txtMaZuiFei.Tag = "0930";
            this.txtMaZuiFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaZuiFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtMaZuiFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtYingErFei
            // 
            this.txtYingErFei.CustomFormat = "#######0.00";
            this.txtYingErFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtYingErFei.Location = new System.Drawing.Point(286, 91);
            this.txtYingErFei.Name = "txtYingErFei";
            this.txtYingErFei.Size = new System.Drawing.Size(64, 21);
            this.txtYingErFei.TabIndex = 31;
            this.txtYingErFei.Tag = "9992";
            this.txtYingErFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtYingErFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtYingErFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtJieShengFei
            // 
            this.txtJieShengFei.CustomFormat = "#######0.00";
            this.txtJieShengFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtJieShengFei.Location = new System.Drawing.Point(286, 68);
            this.txtJieShengFei.Name = "txtJieShengFei";
            this.txtJieShengFei.Size = new System.Drawing.Size(64, 21);
            this.txtJieShengFei.TabIndex = 29;
            this.txtJieShengFei.Tag = "9991";
            this.txtJieShengFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJieShengFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtJieShengFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtBiChao
            // 
            this.txtBiChao.CustomFormat = "#######0.00";
            this.txtBiChao.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtBiChao.Location = new System.Drawing.Point(286, 45);
            this.txtBiChao.Name = "txtBiChao";
            this.txtBiChao.Size = new System.Drawing.Size(64, 21);
            this.txtBiChao.TabIndex = 27;
            this.txtBiChao.Tag = "0731";
            this.txtBiChao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBiChao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtBiChao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtZhenLiaoFei
            // 
            this.txtZhenLiaoFei.CustomFormat = "#######0.00";
            this.txtZhenLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhenLiaoFei.Location = new System.Drawing.Point(286, 22);
            this.txtZhenLiaoFei.Name = "txtZhenLiaoFei";
            this.txtZhenLiaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtZhenLiaoFei.TabIndex = 25;
            this.txtZhenLiaoFei.Tag = "0602";
            this.txtZhenLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhenLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtZhenLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtHuLiFei
            // 
            this.txtHuLiFei.CustomFormat = "#######0.00";
            this.txtHuLiFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtHuLiFei.Location = new System.Drawing.Point(169, 137);
            this.txtHuLiFei.Name = "txtHuLiFei";
            this.txtHuLiFei.Size = new System.Drawing.Size(64, 21);
            this.txtHuLiFei.TabIndex = 23;
            this.txtHuLiFei.Tag = "1100";
            this.txtHuLiFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHuLiFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtHuLiFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtShuYangFei
            // 
            this.txtShuYangFei.CustomFormat = "#######0.00";
            this.txtShuYangFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtShuYangFei.Location = new System.Drawing.Point(169, 114);
            this.txtShuYangFei.Name = "txtShuYangFei";
            this.txtShuYangFei.Size = new System.Drawing.Size(64, 21);
            this.txtShuYangFei.TabIndex = 21;
            this.txtShuYangFei.Tag = "0816";
            this.txtShuYangFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShuYangFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtShuYangFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtShuXueFei
            // 
            this.txtShuXueFei.CustomFormat = "#######0.00";
            this.txtShuXueFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtShuXueFei.Location = new System.Drawing.Point(169, 91);
            this.txtShuXueFei.Name = "txtShuXueFei";
            this.txtShuXueFei.Size = new System.Drawing.Size(64, 21);
            this.txtShuXueFei.TabIndex = 19;
            this.txtShuXueFei.Tag = "0815";
            this.txtShuXueFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShuXueFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtShuXueFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtHuaYanFei
            // 
            this.txtHuaYanFei.CustomFormat = "#######0.00";
            this.txtHuaYanFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtHuaYanFei.Location = new System.Drawing.Point(169, 68);
            this.txtHuaYanFei.Name = "txtHuaYanFei";
            this.txtHuaYanFei.Size = new System.Drawing.Size(64, 21);
            this.txtHuaYanFei.TabIndex = 17;
            this.txtHuaYanFei.Tag = "1000";
            this.txtHuaYanFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHuaYanFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtHuaYanFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtShouShuFei
            // 
            this.txtShouShuFei.CustomFormat = "#######0.00";
            this.txtShouShuFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtShouShuFei.Location = new System.Drawing.Point(169, 45);
            this.txtShouShuFei.Name = "txtShouShuFei";
            this.txtShouShuFei.Size = new System.Drawing.Size(64, 21);
            this.txtShouShuFei.TabIndex = 15;
            this.txtShouShuFei.Tag = "0900";
            this.txtShouShuFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShouShuFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtShouShuFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtZhiLiaoFei
            // 
            this.txtZhiLiaoFei.CustomFormat = "#######0.00";
            this.txtZhiLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhiLiaoFei.Location = new System.Drawing.Point(56, 137);
            this.txtZhiLiaoFei.Name = "txtZhiLiaoFei";
            this.txtZhiLiaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtZhiLiaoFei.TabIndex = 11;
            this.txtZhiLiaoFei.Tag = "0800";
            this.txtZhiLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhiLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtZhiLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtJianChaFei
            // 
            this.txtJianChaFei.CustomFormat = "#######0.00";
            this.txtJianChaFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtJianChaFei.Location = new System.Drawing.Point(56, 114);
            this.txtJianChaFei.Name = "txtJianChaFei";
            this.txtJianChaFei.Size = new System.Drawing.Size(64, 21);
            this.txtJianChaFei.TabIndex = 9;
            this.txtJianChaFei.Tag = "0700";
            this.txtJianChaFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJianChaFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtJianChaFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtZhongCaoYao
            // 
            this.txtZhongCaoYao.CustomFormat = "#######0.00";
            this.txtZhongCaoYao.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhongCaoYao.Location = new System.Drawing.Point(56, 91);
            this.txtZhongCaoYao.Name = "txtZhongCaoYao";
            this.txtZhongCaoYao.Size = new System.Drawing.Size(64, 21);
            this.txtZhongCaoYao.TabIndex = 7;
            this.txtZhongCaoYao.Tag = "0300";
            this.txtZhongCaoYao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhongCaoYao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtZhongCaoYao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtZhongChengYao
            // 
            this.txtZhongChengYao.CustomFormat = "#######0.00";
            this.txtZhongChengYao.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhongChengYao.Location = new System.Drawing.Point(56, 68);
            this.txtZhongChengYao.Name = "txtZhongChengYao";
            this.txtZhongChengYao.Size = new System.Drawing.Size(64, 21);
            this.txtZhongChengYao.TabIndex = 5;
            this.txtZhongChengYao.Tag = "0200";
            this.txtZhongChengYao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhongChengYao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtZhongChengYao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtXiYaoFei
            // 
            this.txtXiYaoFei.CustomFormat = "#######0.00";
            this.txtXiYaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtXiYaoFei.Location = new System.Drawing.Point(56, 45);
            this.txtXiYaoFei.Name = "txtXiYaoFei";
            this.txtXiYaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtXiYaoFei.TabIndex = 3;
            this.txtXiYaoFei.Tag = "0100";
            this.txtXiYaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXiYaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtXiYaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtChuangWeiFei
            // 
            this.txtChuangWeiFei.CustomFormat = "#######0.00";
            this.txtChuangWeiFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtChuangWeiFei.Location = new System.Drawing.Point(56, 22);
            this.txtChuangWeiFei.Name = "txtChuangWeiFei";
            this.txtChuangWeiFei.Size = new System.Drawing.Size(64, 21);
            this.txtChuangWeiFei.TabIndex = 1;
            this.txtChuangWeiFei.Tag = "0500";
            this.txtChuangWeiFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChuangWeiFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtChuangWeiFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 94);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grpExchangeList);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grpInput);
            this.splitContainer1.Panel2.Controls.Add(this.grpBillInfo);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(799, 455);
            this.splitContainer1.SplitterDistance = 265;
            this.splitContainer1.TabIndex = 1;
            // 
            // grpExchangeList
            // 
            this.grpExchangeList.Controls.Add(this.grdExchangeInfo);
            this.grpExchangeList.Controls.Add(this.panel3);
            this.grpExchangeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExchangeList.Location = new System.Drawing.Point(3, 3);
            this.grpExchangeList.Name = "grpExchangeList";
            this.grpExchangeList.Size = new System.Drawing.Size(259, 387);
            this.grpExchangeList.TabIndex = 0;
            this.grpExchangeList.TabStop = false;
            this.grpExchangeList.Text = "交易信息";
            // 
            // grdExchangeInfo
            // 
            this.grdExchangeInfo.ColumnInfo = resources.GetString("grdExchangeInfo.ColumnInfo");
            this.grdExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExchangeInfo.Location = new System.Drawing.Point(3, 17);
            this.grdExchangeInfo.Name = "grdExchangeInfo";
            this.grdExchangeInfo.Rows.DefaultSize = 18;
            this.grdExchangeInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdExchangeInfo.Size = new System.Drawing.Size(253, 335);
            this.grdExchangeInfo.TabIndex = 128;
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
            this.panel3.Location = new System.Drawing.Point(3, 352);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(253, 32);
            this.panel3.TabIndex = 127;
            // 
            // chkSelectedAll
            // 
            this.chkSelectedAll.AutoSize = true;
            this.chkSelectedAll.Location = new System.Drawing.Point(182, 7);
            this.chkSelectedAll.Name = "chkSelectedAll";
            this.chkSelectedAll.Size = new System.Drawing.Size(48, 16);
            this.chkSelectedAll.TabIndex = 8;
            this.chkSelectedAll.Text = "全选";
            this.chkSelectedAll.UseVisualStyleBackColor = true;
            this.chkSelectedAll.CheckedChanged += new System.EventHandler(this.chkSelectedAll_CheckedChanged);
            // 
            // txtSelectedCount
            // 
            this.txtSelectedCount.ForeColor = System.Drawing.Color.Red;
            this.txtSelectedCount.Location = new System.Drawing.Point(103, 5);
            this.txtSelectedCount.Name = "txtSelectedCount";
            this.txtSelectedCount.ReadOnly = true;
            this.txtSelectedCount.Size = new System.Drawing.Size(60, 21);
            this.txtSelectedCount.TabIndex = 4;
            this.txtSelectedCount.Tag = null;
            // 
            // txtCountDetail
            // 
            this.txtCountDetail.ForeColor = System.Drawing.Color.Red;
            this.txtCountDetail.Location = new System.Drawing.Point(21, 6);
            this.txtCountDetail.Name = "txtCountDetail";
            this.txtCountDetail.ReadOnly = true;
            this.txtCountDetail.Size = new System.Drawing.Size(34, 21);
            this.txtCountDetail.TabIndex = 5;
            this.txtCountDetail.Tag = null;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Blue;
            this.label35.Location = new System.Drawing.Point(4, 10);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(17, 12);
            this.label35.TabIndex = 3;
            this.label35.Text = "共";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Blue;
            this.label39.Location = new System.Drawing.Point(167, 9);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(17, 12);
            this.label39.TabIndex = 7;
            this.label39.Text = "条";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.Blue;
            this.label36.Location = new System.Drawing.Point(57, 10);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(47, 12);
            this.label36.TabIndex = 6;
            this.label36.Text = "条,选择";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtFeeSum);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.txtBillCountSum);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 390);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(259, 62);
            this.panel1.TabIndex = 2;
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
            this.txtFeeSum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtFeeSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(3, 37);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(89, 12);
            this.label38.TabIndex = 3;
            this.label38.Text = "费用总金额合计";
            this.label38.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtBillCountSum
            // 
            this.txtBillCountSum.CustomFormat = "######0.00";
            this.txtBillCountSum.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.Integer;
            this.txtBillCountSum.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DateTimeFormat)));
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
            this.txtBillCountSum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            // InhExchangeInfoInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 599);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.groupSearch);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(720, 547);
            this.Name = "InhExchangeInfoInputForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "住院费用录入";
            this.Load += new System.EventHandler(this.InhExchangeInfoInputForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemSum_KeyDown);
            this.groupSearch.ResumeLayout(false);
            this.groupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.grpBillInfo.ResumeLayout(false);
            this.grpBillInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhuYuanTianShu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuYuanRiQi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuYuanRiQi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhuYuanHao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJieZhangRiQi)).EndInit();
            this.grpInput.ResumeLayout(false);
            this.grpInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFangSheFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeJi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQiTa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaiLiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKongTiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeiChuangFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuNuanFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaZuiFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYingErFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJieShengFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBiChao)).EndInit();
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
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.grpExchangeList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetail)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCountSum)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
