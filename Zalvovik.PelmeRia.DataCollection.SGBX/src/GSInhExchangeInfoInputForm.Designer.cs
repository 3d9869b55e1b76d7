namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    partial class GSInhExchangeInfoInputForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GSInhExchangeInfoInputForm));
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbIdCard = new System.Windows.Forms.Label();
            this.lbMedPsnType = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lbCorpName = new System.Windows.Forms.Label();
            this.lbSex = new System.Windows.Forms.Label();
            this.lblZYH = new System.Windows.Forms.Label();
            this.txtZhuYuanHao = new C1.Win.C1Input.C1TextBox();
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
            this.lblFeeSum = new System.Windows.Forms.Label();
            this.txtBillCountSum = new C1.Win.C1Input.C1NumericEdit();
            this.lblBillCountSum = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbpInput = new System.Windows.Forms.TabPage();
            this.lblHeJi = new System.Windows.Forms.Label();
            this.txtSummary = new C1.Win.C1Input.C1NumericEdit();
            this.lblZhongCaoYao = new System.Windows.Forms.Label();
            this.txtZhongCaoYao = new C1.Win.C1Input.C1NumericEdit();
            this.txtXiYaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.lblQiTa = new System.Windows.Forms.Label();
            this.txtZhongChengYao = new C1.Win.C1Input.C1NumericEdit();
            this.lblCaiLiaoFei = new System.Windows.Forms.Label();
            this.txtJianChaFei = new C1.Win.C1Input.C1NumericEdit();
            this.lblHuaYanFei = new System.Windows.Forms.Label();
            this.txtZhiLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.lblZhiLiaoFei = new System.Windows.Forms.Label();
            this.txtHuaYanFei = new C1.Win.C1Input.C1NumericEdit();
            this.lblJianChaFei = new System.Windows.Forms.Label();
            this.txtCaiLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.lblZhongChengYao = new System.Windows.Forms.Label();
            this.txtQiTa = new C1.Win.C1Input.C1NumericEdit();
            this.lblXiYaoFei = new System.Windows.Forms.Label();
            this.grpBillInfo = new System.Windows.Forms.GroupBox();
            this.txtSCRYDate = new C1.Win.C1Input.C1DateEdit();
            this.lblSCRYDate = new System.Windows.Forms.Label();
            this.cboInhType = new C1.Win.C1List.C1Combo();
            this.txtDiagInfo = new C1.Win.C1Input.C1TextBox();
            this.lblDiagInfo = new System.Windows.Forms.Label();
            this.txtGSCard = new C1.Win.C1Input.C1TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblGSCard = new System.Windows.Forms.Label();
            this.lblOtherCitiesType = new System.Windows.Forms.Label();
            this.cboOtherCitiesType = new C1.Win.C1List.C1Combo();
            this.lblLocalOrOtherCities = new System.Windows.Forms.Label();
            this.cboLocalOrOtherCities = new C1.Win.C1List.C1Combo();
            this.cboSpecialType = new C1.Win.C1List.C1Combo();
            this.lblSpecialType = new System.Windows.Forms.Label();
            this.txtOutHospName = new C1.Win.C1Input.C1TextBox();
            this.lblOutHospName = new System.Windows.Forms.Label();
            this.cboInhClass = new C1.Win.C1List.C1Combo();
            this.lblInhClass = new System.Windows.Forms.Label();
            this.txtBillCount = new C1.Win.C1Input.C1TextBox();
            this.lblBillCount = new System.Windows.Forms.Label();
            this.cboOutMode = new C1.Win.C1List.C1Combo();
            this.lblOutMode = new System.Windows.Forms.Label();
            this.lblInhMode = new System.Windows.Forms.Label();
            this.lblInhType = new System.Windows.Forms.Label();
            this.cboInhMode = new C1.Win.C1List.C1Combo();
            this.txtChuYuanRiQi = new C1.Win.C1Input.C1DateEdit();
            this.txtRuYuanRiQi = new C1.Win.C1Input.C1DateEdit();
            this.lblChuYuanDate = new System.Windows.Forms.Label();
            this.lblRuYuanDate = new System.Windows.Forms.Label();
            this.lblHospital = new System.Windows.Forms.Label();
            this.lblDanJuHao = new System.Windows.Forms.Label();
            this.lblOccurDate = new System.Windows.Forms.Label();
            this.txtDanJuHao = new C1.Win.C1Input.C1TextBox();
            this.cboHospital = new C1.Win.C1List.C1Combo();
            this.txtOccurDate = new C1.Win.C1Input.C1DateEdit();
            this.chkShowAllHosp = new System.Windows.Forms.CheckBox();
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.cboSex = new C1.Win.C1List.C1Combo();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.cboMedicalType = new C1.Win.C1List.C1Combo();
            this.lblMedicalType = new System.Windows.Forms.Label();
            this.lblIdcard = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblCorp = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnGenAppTab = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhuYuanHao)).BeginInit();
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
            this.tabControl1.SuspendLayout();
            this.tbpInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongCaoYao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXiYaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongChengYao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJianChaFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhiLiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuaYanFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaiLiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQiTa)).BeginInit();
            this.grpBillInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSCRYDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiagInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGSCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutHospName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOutMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuYuanRiQi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuYuanRiQi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).BeginInit();
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(121, 63);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(319, 20);
            this.comboBox2.TabIndex = 17;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(122, 41);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(318, 20);
            this.comboBox1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(516, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 14;
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbIdCard
            // 
            this.lbIdCard.AutoSize = true;
            this.lbIdCard.ForeColor = System.Drawing.Color.Blue;
            this.lbIdCard.Location = new System.Drawing.Point(39, 21);
            this.lbIdCard.Name = "lbIdCard";
            this.lbIdCard.Size = new System.Drawing.Size(77, 12);
            this.lbIdCard.TabIndex = 0;
            this.lbIdCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbMedPsnType
            // 
            this.lbMedPsnType.AutoSize = true;
            this.lbMedPsnType.Location = new System.Drawing.Point(15, 67);
            this.lbMedPsnType.Name = "lbMedPsnType";
            this.lbMedPsnType.Size = new System.Drawing.Size(101, 12);
            this.lbMedPsnType.TabIndex = 10;
            this.lbMedPsnType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(295, 21);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 12);
            this.lbName.TabIndex = 2;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbCorpName
            // 
            this.lbCorpName.AutoSize = true;
            this.lbCorpName.Location = new System.Drawing.Point(63, 44);
            this.lbCorpName.Name = "lbCorpName";
            this.lbCorpName.Size = new System.Drawing.Size(53, 12);
            this.lbCorpName.TabIndex = 6;
            this.lbCorpName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSex
            // 
            this.lbSex.AutoSize = true;
            this.lbSex.Location = new System.Drawing.Point(540, 21);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(29, 12);
            this.lbSex.TabIndex = 4;
            this.lbSex.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblZYH
            // 
            this.lblZYH.AutoSize = true;
            this.lblZYH.Location = new System.Drawing.Point(45, 45);
            this.lblZYH.Name = "lblZYH";
            this.lblZYH.Size = new System.Drawing.Size(41, 12);
            this.lblZYH.TabIndex = 3;
            this.lblZYH.Text = "住院号";
            this.lblZYH.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtZhuYuanHao
            // 
            this.txtZhuYuanHao.Location = new System.Drawing.Point(91, 41);
            this.txtZhuYuanHao.MaxLength = 20;
            this.txtZhuYuanHao.Name = "txtZhuYuanHao";
            this.txtZhuYuanHao.Size = new System.Drawing.Size(152, 21);
            this.txtZhuYuanHao.TabIndex = 4;
            this.txtZhuYuanHao.Tag = null;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 77);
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
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.grpBillInfo);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(864, 587);
            this.splitContainer1.SplitterDistance = 286;
            this.splitContainer1.TabIndex = 4;
            // 
            // grpExchangeList
            // 
            this.grpExchangeList.Controls.Add(this.grdExchangeInfo);
            this.grpExchangeList.Controls.Add(this.panel3);
            this.grpExchangeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExchangeList.Location = new System.Drawing.Point(3, 3);
            this.grpExchangeList.Name = "grpExchangeList";
            this.grpExchangeList.Size = new System.Drawing.Size(280, 519);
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
            this.grdExchangeInfo.Size = new System.Drawing.Size(274, 467);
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
            this.panel3.Location = new System.Drawing.Point(3, 484);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(274, 32);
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
            this.panel1.Controls.Add(this.lblFeeSum);
            this.panel1.Controls.Add(this.txtBillCountSum);
            this.panel1.Controls.Add(this.lblBillCountSum);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 522);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 62);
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
            // lblFeeSum
            // 
            this.lblFeeSum.AutoSize = true;
            this.lblFeeSum.Location = new System.Drawing.Point(3, 37);
            this.lblFeeSum.Name = "lblFeeSum";
            this.lblFeeSum.Size = new System.Drawing.Size(89, 12);
            this.lblFeeSum.TabIndex = 3;
            this.lblFeeSum.Text = "费用总金额合计";
            this.lblFeeSum.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtBillCountSum
            // 
            this.txtBillCountSum.CustomFormat = "######0.00";
            this.txtBillCountSum.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.Integer;
            this.txtBillCountSum.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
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
            // lblBillCountSum
            // 
            this.lblBillCountSum.AutoSize = true;
            this.lblBillCountSum.Location = new System.Drawing.Point(15, 10);
            this.lblBillCountSum.Name = "lblBillCountSum";
            this.lblBillCountSum.Size = new System.Drawing.Size(77, 12);
            this.lblBillCountSum.TabIndex = 2;
            this.lblBillCountSum.Text = "单据张数合计";
            this.lblBillCountSum.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbpInput);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 396);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(568, 188);
            this.tabControl1.TabIndex = 46;
            // 
            // tbpInput
            // 
            this.tbpInput.Controls.Add(this.lblHeJi);
            this.tbpInput.Controls.Add(this.txtSummary);
            this.tbpInput.Controls.Add(this.lblZhongCaoYao);
            this.tbpInput.Controls.Add(this.txtZhongCaoYao);
            this.tbpInput.Controls.Add(this.txtXiYaoFei);
            this.tbpInput.Controls.Add(this.lblQiTa);
            this.tbpInput.Controls.Add(this.txtZhongChengYao);
            this.tbpInput.Controls.Add(this.lblCaiLiaoFei);
            this.tbpInput.Controls.Add(this.txtJianChaFei);
            this.tbpInput.Controls.Add(this.lblHuaYanFei);
            this.tbpInput.Controls.Add(this.txtZhiLiaoFei);
            this.tbpInput.Controls.Add(this.lblZhiLiaoFei);
            this.tbpInput.Controls.Add(this.txtHuaYanFei);
            this.tbpInput.Controls.Add(this.lblJianChaFei);
            this.tbpInput.Controls.Add(this.txtCaiLiaoFei);
            this.tbpInput.Controls.Add(this.lblZhongChengYao);
            this.tbpInput.Controls.Add(this.txtQiTa);
            this.tbpInput.Controls.Add(this.lblXiYaoFei);
            this.tbpInput.Location = new System.Drawing.Point(4, 22);
            this.tbpInput.Name = "tbpInput";
            this.tbpInput.Padding = new System.Windows.Forms.Padding(3);
            this.tbpInput.Size = new System.Drawing.Size(560, 162);
            this.tbpInput.TabIndex = 0;
            this.tbpInput.Text = "费用录入";
            this.tbpInput.UseVisualStyleBackColor = true;
            // 
            // lblHeJi
            // 
            this.lblHeJi.AutoSize = true;
            this.lblHeJi.ForeColor = System.Drawing.Color.Blue;
            this.lblHeJi.Location = new System.Drawing.Point(23, 136);
            this.lblHeJi.Name = "lblHeJi";
            this.lblHeJi.Size = new System.Drawing.Size(107, 12);
            this.lblHeJi.TabIndex = 44;
            this.lblHeJi.Text = "合计（快捷键：+）";
            // 
            // txtSummary
            // 
            this.txtSummary.CustomFormat = "#######0.00";
            this.txtSummary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSummary.Location = new System.Drawing.Point(135, 132);
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.Size = new System.Drawing.Size(346, 21);
            this.txtSummary.TabIndex = 45;
            this.txtSummary.Tag = null;
            this.txtSummary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSummary.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtSummary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // lblZhongCaoYao
            // 
            this.lblZhongCaoYao.AutoSize = true;
            this.lblZhongCaoYao.Location = new System.Drawing.Point(167, 96);
            this.lblZhongCaoYao.Name = "lblZhongCaoYao";
            this.lblZhongCaoYao.Size = new System.Drawing.Size(41, 12);
            this.lblZhongCaoYao.TabIndex = 46;
            this.lblZhongCaoYao.Text = "中草药";
            this.lblZhongCaoYao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZhongCaoYao
            // 
            this.txtZhongCaoYao.CustomFormat = "#######0.00";
            this.txtZhongCaoYao.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhongCaoYao.Location = new System.Drawing.Point(218, 92);
            this.txtZhongCaoYao.Name = "txtZhongCaoYao";
            this.txtZhongCaoYao.Size = new System.Drawing.Size(64, 21);
            this.txtZhongCaoYao.TabIndex = 47;
            this.txtZhongCaoYao.Tag = "0300";
            this.txtZhongCaoYao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhongCaoYao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtZhongCaoYao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtXiYaoFei
            // 
            this.txtXiYaoFei.CustomFormat = "#######0.00";
            this.txtXiYaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtXiYaoFei.Location = new System.Drawing.Point(78, 9);
            this.txtXiYaoFei.Name = "txtXiYaoFei";
            this.txtXiYaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtXiYaoFei.TabIndex = 3;
            this.txtXiYaoFei.Tag = "0100";
            this.txtXiYaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXiYaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtXiYaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblQiTa
            // 
            this.lblQiTa.AutoSize = true;
            this.lblQiTa.Location = new System.Drawing.Point(36, 96);
            this.lblQiTa.Name = "lblQiTa";
            this.lblQiTa.Size = new System.Drawing.Size(29, 12);
            this.lblQiTa.TabIndex = 42;
            this.lblQiTa.Text = "其他";
            this.lblQiTa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZhongChengYao
            // 
            this.txtZhongChengYao.CustomFormat = "#######0.00";
            this.txtZhongChengYao.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhongChengYao.Location = new System.Drawing.Point(218, 9);
            this.txtZhongChengYao.Name = "txtZhongChengYao";
            this.txtZhongChengYao.Size = new System.Drawing.Size(64, 21);
            this.txtZhongChengYao.TabIndex = 5;
            this.txtZhongChengYao.Tag = "0200";
            this.txtZhongChengYao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhongChengYao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtZhongChengYao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblCaiLiaoFei
            // 
            this.lblCaiLiaoFei.AutoSize = true;
            this.lblCaiLiaoFei.Location = new System.Drawing.Point(308, 53);
            this.lblCaiLiaoFei.Name = "lblCaiLiaoFei";
            this.lblCaiLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblCaiLiaoFei.TabIndex = 40;
            this.lblCaiLiaoFei.Text = "材料费";
            this.lblCaiLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtJianChaFei
            // 
            this.txtJianChaFei.CustomFormat = "#######0.00";
            this.txtJianChaFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtJianChaFei.Location = new System.Drawing.Point(355, 9);
            this.txtJianChaFei.Name = "txtJianChaFei";
            this.txtJianChaFei.Size = new System.Drawing.Size(64, 21);
            this.txtJianChaFei.TabIndex = 9;
            this.txtJianChaFei.Tag = "0700";
            this.txtJianChaFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJianChaFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtJianChaFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblHuaYanFei
            // 
            this.lblHuaYanFei.AutoSize = true;
            this.lblHuaYanFei.Location = new System.Drawing.Point(167, 53);
            this.lblHuaYanFei.Name = "lblHuaYanFei";
            this.lblHuaYanFei.Size = new System.Drawing.Size(41, 12);
            this.lblHuaYanFei.TabIndex = 16;
            this.lblHuaYanFei.Text = "化验费";
            this.lblHuaYanFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZhiLiaoFei
            // 
            this.txtZhiLiaoFei.CustomFormat = "#######0.00";
            this.txtZhiLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhiLiaoFei.Location = new System.Drawing.Point(78, 49);
            this.txtZhiLiaoFei.Name = "txtZhiLiaoFei";
            this.txtZhiLiaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtZhiLiaoFei.TabIndex = 11;
            this.txtZhiLiaoFei.Tag = "0800";
            this.txtZhiLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhiLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtZhiLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblZhiLiaoFei
            // 
            this.lblZhiLiaoFei.AutoSize = true;
            this.lblZhiLiaoFei.Location = new System.Drawing.Point(24, 53);
            this.lblZhiLiaoFei.Name = "lblZhiLiaoFei";
            this.lblZhiLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblZhiLiaoFei.TabIndex = 10;
            this.lblZhiLiaoFei.Text = "治疗费";
            this.lblZhiLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHuaYanFei
            // 
            this.txtHuaYanFei.CustomFormat = "#######0.00";
            this.txtHuaYanFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtHuaYanFei.Location = new System.Drawing.Point(218, 49);
            this.txtHuaYanFei.Name = "txtHuaYanFei";
            this.txtHuaYanFei.Size = new System.Drawing.Size(64, 21);
            this.txtHuaYanFei.TabIndex = 17;
            this.txtHuaYanFei.Tag = "1000";
            this.txtHuaYanFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHuaYanFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtHuaYanFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblJianChaFei
            // 
            this.lblJianChaFei.AutoSize = true;
            this.lblJianChaFei.Location = new System.Drawing.Point(308, 13);
            this.lblJianChaFei.Name = "lblJianChaFei";
            this.lblJianChaFei.Size = new System.Drawing.Size(41, 12);
            this.lblJianChaFei.TabIndex = 8;
            this.lblJianChaFei.Text = "检查费";
            this.lblJianChaFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCaiLiaoFei
            // 
            this.txtCaiLiaoFei.CustomFormat = "#######0.00";
            this.txtCaiLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtCaiLiaoFei.Location = new System.Drawing.Point(355, 49);
            this.txtCaiLiaoFei.Name = "txtCaiLiaoFei";
            this.txtCaiLiaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtCaiLiaoFei.TabIndex = 41;
            this.txtCaiLiaoFei.Tag = "9990";
            this.txtCaiLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCaiLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtCaiLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblZhongChengYao
            // 
            this.lblZhongChengYao.AutoSize = true;
            this.lblZhongChengYao.Location = new System.Drawing.Point(167, 13);
            this.lblZhongChengYao.Name = "lblZhongChengYao";
            this.lblZhongChengYao.Size = new System.Drawing.Size(41, 12);
            this.lblZhongChengYao.TabIndex = 4;
            this.lblZhongChengYao.Text = "中成药";
            this.lblZhongChengYao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQiTa
            // 
            this.txtQiTa.CustomFormat = "#######0.00";
            this.txtQiTa.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtQiTa.Location = new System.Drawing.Point(78, 92);
            this.txtQiTa.Name = "txtQiTa";
            this.txtQiTa.Size = new System.Drawing.Size(71, 21);
            this.txtQiTa.TabIndex = 43;
            this.txtQiTa.Tag = "9900";
            this.txtQiTa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQiTa.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtQiTa.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblXiYaoFei
            // 
            this.lblXiYaoFei.AutoSize = true;
            this.lblXiYaoFei.Location = new System.Drawing.Point(24, 13);
            this.lblXiYaoFei.Name = "lblXiYaoFei";
            this.lblXiYaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblXiYaoFei.TabIndex = 2;
            this.lblXiYaoFei.Text = "西药费";
            this.lblXiYaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpBillInfo
            // 
            this.grpBillInfo.Controls.Add(this.txtSCRYDate);
            this.grpBillInfo.Controls.Add(this.lblSCRYDate);
            this.grpBillInfo.Controls.Add(this.cboInhType);
            this.grpBillInfo.Controls.Add(this.txtDiagInfo);
            this.grpBillInfo.Controls.Add(this.lblDiagInfo);
            this.grpBillInfo.Controls.Add(this.txtGSCard);
            this.grpBillInfo.Controls.Add(this.lblNote);
            this.grpBillInfo.Controls.Add(this.lblGSCard);
            this.grpBillInfo.Controls.Add(this.lblOtherCitiesType);
            this.grpBillInfo.Controls.Add(this.cboOtherCitiesType);
            this.grpBillInfo.Controls.Add(this.lblLocalOrOtherCities);
            this.grpBillInfo.Controls.Add(this.cboLocalOrOtherCities);
            this.grpBillInfo.Controls.Add(this.cboSpecialType);
            this.grpBillInfo.Controls.Add(this.lblSpecialType);
            this.grpBillInfo.Controls.Add(this.txtOutHospName);
            this.grpBillInfo.Controls.Add(this.lblOutHospName);
            this.grpBillInfo.Controls.Add(this.cboInhClass);
            this.grpBillInfo.Controls.Add(this.lblInhClass);
            this.grpBillInfo.Controls.Add(this.txtBillCount);
            this.grpBillInfo.Controls.Add(this.lblBillCount);
            this.grpBillInfo.Controls.Add(this.cboOutMode);
            this.grpBillInfo.Controls.Add(this.lblOutMode);
            this.grpBillInfo.Controls.Add(this.lblInhMode);
            this.grpBillInfo.Controls.Add(this.lblInhType);
            this.grpBillInfo.Controls.Add(this.cboInhMode);
            this.grpBillInfo.Controls.Add(this.txtChuYuanRiQi);
            this.grpBillInfo.Controls.Add(this.txtRuYuanRiQi);
            this.grpBillInfo.Controls.Add(this.lblChuYuanDate);
            this.grpBillInfo.Controls.Add(this.lblRuYuanDate);
            this.grpBillInfo.Controls.Add(this.lblZYH);
            this.grpBillInfo.Controls.Add(this.txtZhuYuanHao);
            this.grpBillInfo.Controls.Add(this.lblHospital);
            this.grpBillInfo.Controls.Add(this.lblDanJuHao);
            this.grpBillInfo.Controls.Add(this.lblOccurDate);
            this.grpBillInfo.Controls.Add(this.txtDanJuHao);
            this.grpBillInfo.Controls.Add(this.cboHospital);
            this.grpBillInfo.Controls.Add(this.txtOccurDate);
            this.grpBillInfo.Controls.Add(this.chkShowAllHosp);
            this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBillInfo.Location = new System.Drawing.Point(3, 3);
            this.grpBillInfo.Name = "grpBillInfo";
            this.grpBillInfo.Size = new System.Drawing.Size(568, 393);
            this.grpBillInfo.TabIndex = 0;
            this.grpBillInfo.TabStop = false;
            this.grpBillInfo.Text = "单据信息";
            // 
            // txtSCRYDate
            // 
            this.txtSCRYDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSCRYDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtSCRYDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtSCRYDate.Calendar.ClearText = "&Clear";
            this.txtSCRYDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSCRYDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtSCRYDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtSCRYDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtSCRYDate.Calendar.TodayText = "&Today";
            this.txtSCRYDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtSCRYDate.CustomFormat = "yyyy-MM-dd";
            this.txtSCRYDate.EmptyAsNull = true;
            this.txtSCRYDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSCRYDate.Location = new System.Drawing.Point(338, 87);
            this.txtSCRYDate.Name = "txtSCRYDate";
            this.txtSCRYDate.Size = new System.Drawing.Size(218, 21);
            this.txtSCRYDate.TabIndex = 52;
            this.txtSCRYDate.Tag = null;
            this.txtSCRYDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // lblSCRYDate
            // 
            this.lblSCRYDate.AutoSize = true;
            this.lblSCRYDate.Location = new System.Drawing.Point(254, 90);
            this.lblSCRYDate.Name = "lblSCRYDate";
            this.lblSCRYDate.Size = new System.Drawing.Size(77, 12);
            this.lblSCRYDate.TabIndex = 51;
            this.lblSCRYDate.Text = "首次入院日期";
            this.lblSCRYDate.TextAlign = System.Drawing.ContentAlignment.BottomRight;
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
            this.cboInhType.Location = new System.Drawing.Point(91, 136);
            this.cboInhType.MatchEntryTimeout = ((long)(2000));
            this.cboInhType.MaxDropDownItems = ((short)(5));
            this.cboInhType.MaxLength = 32767;
            this.cboInhType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboInhType.Name = "cboInhType";
            this.cboInhType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboInhType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboInhType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboInhType.Size = new System.Drawing.Size(153, 22);
            this.cboInhType.TabIndex = 50;
            this.cboInhType.PropBag = resources.GetString("cboInhType.PropBag");
            // 
            // txtDiagInfo
            // 
            this.txtDiagInfo.Location = new System.Drawing.Point(91, 241);
            this.txtDiagInfo.MaxLength = 100;
            this.txtDiagInfo.Multiline = true;
            this.txtDiagInfo.Name = "txtDiagInfo";
            this.txtDiagInfo.Size = new System.Drawing.Size(464, 60);
            this.txtDiagInfo.TabIndex = 49;
            this.txtDiagInfo.Tag = null;
            this.txtDiagInfo.TrimStart = true;
            this.txtDiagInfo.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            // 
            // lblDiagInfo
            // 
            this.lblDiagInfo.AutoSize = true;
            this.lblDiagInfo.Location = new System.Drawing.Point(33, 258);
            this.lblDiagInfo.Name = "lblDiagInfo";
            this.lblDiagInfo.Size = new System.Drawing.Size(53, 12);
            this.lblDiagInfo.TabIndex = 48;
            this.lblDiagInfo.Text = "诊断信息";
            // 
            // txtGSCard
            // 
            this.txtGSCard.Location = new System.Drawing.Point(91, 303);
            this.txtGSCard.MaxLength = 210;
            this.txtGSCard.Multiline = true;
            this.txtGSCard.Name = "txtGSCard";
            this.txtGSCard.Size = new System.Drawing.Size(464, 60);
            this.txtGSCard.TabIndex = 47;
            this.txtGSCard.Tag = null;
            this.txtGSCard.TrimStart = true;
            this.txtGSCard.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtGSCard.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGSCard_KeyUp);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNote.ForeColor = System.Drawing.Color.Red;
            this.lblNote.Location = new System.Drawing.Point(90, 369);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(257, 12);
            this.lblNote.TabIndex = 46;
            this.lblNote.Text = "如果录入多个工伤证号，每个工伤号用逗号分隔";
            // 
            // lblGSCard
            // 
            this.lblGSCard.AutoSize = true;
            this.lblGSCard.Location = new System.Drawing.Point(33, 306);
            this.lblGSCard.Name = "lblGSCard";
            this.lblGSCard.Size = new System.Drawing.Size(53, 12);
            this.lblGSCard.TabIndex = 45;
            this.lblGSCard.Text = "工伤证号";
            // 
            // lblOtherCitiesType
            // 
            this.lblOtherCitiesType.AutoSize = true;
            this.lblOtherCitiesType.Location = new System.Drawing.Point(279, 115);
            this.lblOtherCitiesType.Name = "lblOtherCitiesType";
            this.lblOtherCitiesType.Size = new System.Drawing.Size(53, 12);
            this.lblOtherCitiesType.TabIndex = 43;
            this.lblOtherCitiesType.Text = "外埠类别";
            this.lblOtherCitiesType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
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
            this.cboOtherCitiesType.Location = new System.Drawing.Point(338, 110);
            this.cboOtherCitiesType.MatchEntryTimeout = ((long)(2000));
            this.cboOtherCitiesType.MaxDropDownItems = ((short)(5));
            this.cboOtherCitiesType.MaxLength = 32767;
            this.cboOtherCitiesType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOtherCitiesType.Name = "cboOtherCitiesType";
            this.cboOtherCitiesType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOtherCitiesType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.Size = new System.Drawing.Size(218, 22);
            this.cboOtherCitiesType.TabIndex = 44;
            this.cboOtherCitiesType.PropBag = resources.GetString("cboOtherCitiesType.PropBag");
            // 
            // lblLocalOrOtherCities
            // 
            this.lblLocalOrOtherCities.AutoSize = true;
            this.lblLocalOrOtherCities.ForeColor = System.Drawing.Color.Blue;
            this.lblLocalOrOtherCities.Location = new System.Drawing.Point(28, 115);
            this.lblLocalOrOtherCities.Name = "lblLocalOrOtherCities";
            this.lblLocalOrOtherCities.Size = new System.Drawing.Size(59, 12);
            this.lblLocalOrOtherCities.TabIndex = 41;
            this.lblLocalOrOtherCities.Text = "本埠/外埠";
            this.lblLocalOrOtherCities.TextAlign = System.Drawing.ContentAlignment.BottomRight;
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
            this.cboLocalOrOtherCities.Location = new System.Drawing.Point(92, 110);
            this.cboLocalOrOtherCities.MatchEntryTimeout = ((long)(2000));
            this.cboLocalOrOtherCities.MaxDropDownItems = ((short)(5));
            this.cboLocalOrOtherCities.MaxLength = 32767;
            this.cboLocalOrOtherCities.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboLocalOrOtherCities.Name = "cboLocalOrOtherCities";
            this.cboLocalOrOtherCities.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboLocalOrOtherCities.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.Size = new System.Drawing.Size(152, 22);
            this.cboLocalOrOtherCities.TabIndex = 42;
            this.cboLocalOrOtherCities.SelectedValueChanged += new System.EventHandler(this.cboLocalOrOtherCities_SelectedValueChanged);
            this.cboLocalOrOtherCities.PropBag = resources.GetString("cboLocalOrOtherCities.PropBag");
            // 
            // cboSpecialType
            // 
            this.cboSpecialType.AddItemSeparator = ';';
            this.cboSpecialType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSpecialType.Caption = "";
            this.cboSpecialType.CaptionHeight = 17;
            this.cboSpecialType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboSpecialType.ColumnCaptionHeight = 18;
            this.cboSpecialType.ColumnFooterHeight = 18;
            this.cboSpecialType.ColumnHeaders = false;
            this.cboSpecialType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboSpecialType.ContentHeight = 16;
            this.cboSpecialType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboSpecialType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboSpecialType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboSpecialType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSpecialType.EditorHeight = 16;
            this.cboSpecialType.ExtendRightColumn = true;
            this.cboSpecialType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSpecialType.Images"))));
            this.cboSpecialType.ItemHeight = 15;
            this.cboSpecialType.Location = new System.Drawing.Point(338, 162);
            this.cboSpecialType.MatchEntryTimeout = ((long)(2000));
            this.cboSpecialType.MaxDropDownItems = ((short)(5));
            this.cboSpecialType.MaxLength = 32767;
            this.cboSpecialType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSpecialType.Name = "cboSpecialType";
            this.cboSpecialType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboSpecialType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSpecialType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSpecialType.Size = new System.Drawing.Size(217, 22);
            this.cboSpecialType.TabIndex = 38;
            this.cboSpecialType.PropBag = resources.GetString("cboSpecialType.PropBag");
            // 
            // lblSpecialType
            // 
            this.lblSpecialType.AutoSize = true;
            this.lblSpecialType.ForeColor = System.Drawing.Color.Black;
            this.lblSpecialType.Location = new System.Drawing.Point(279, 167);
            this.lblSpecialType.Name = "lblSpecialType";
            this.lblSpecialType.Size = new System.Drawing.Size(53, 12);
            this.lblSpecialType.TabIndex = 37;
            this.lblSpecialType.Text = "特殊标识";
            // 
            // txtOutHospName
            // 
            this.txtOutHospName.Location = new System.Drawing.Point(128, 218);
            this.txtOutHospName.MaxLength = 100;
            this.txtOutHospName.Name = "txtOutHospName";
            this.txtOutHospName.Size = new System.Drawing.Size(384, 21);
            this.txtOutHospName.TabIndex = 32;
            this.txtOutHospName.Tag = null;
            // 
            // lblOutHospName
            // 
            this.lblOutHospName.AutoSize = true;
            this.lblOutHospName.Location = new System.Drawing.Point(9, 222);
            this.lblOutHospName.Name = "lblOutHospName";
            this.lblOutHospName.Size = new System.Drawing.Size(113, 12);
            this.lblOutHospName.TabIndex = 31;
            this.lblOutHospName.Text = "非定点医疗机构名称";
            // 
            // cboInhClass
            // 
            this.cboInhClass.AddItemSeparator = ';';
            this.cboInhClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboInhClass.Caption = "";
            this.cboInhClass.CaptionHeight = 17;
            this.cboInhClass.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboInhClass.ColumnCaptionHeight = 18;
            this.cboInhClass.ColumnFooterHeight = 18;
            this.cboInhClass.ColumnHeaders = false;
            this.cboInhClass.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboInhClass.ContentHeight = 16;
            this.cboInhClass.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboInhClass.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboInhClass.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboInhClass.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboInhClass.EditorHeight = 16;
            this.cboInhClass.ExtendRightColumn = true;
            this.cboInhClass.Images.Add(((System.Drawing.Image)(resources.GetObject("cboInhClass.Images"))));
            this.cboInhClass.ItemHeight = 15;
            this.cboInhClass.Location = new System.Drawing.Point(337, 188);
            this.cboInhClass.MatchEntryTimeout = ((long)(2000));
            this.cboInhClass.MaxDropDownItems = ((short)(5));
            this.cboInhClass.MaxLength = 32767;
            this.cboInhClass.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboInhClass.Name = "cboInhClass";
            this.cboInhClass.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboInhClass.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboInhClass.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboInhClass.Size = new System.Drawing.Size(218, 22);
            this.cboInhClass.TabIndex = 30;
            this.cboInhClass.PropBag = resources.GetString("cboInhClass.PropBag");
            // 
            // lblInhClass
            // 
            this.lblInhClass.AutoSize = true;
            this.lblInhClass.ForeColor = System.Drawing.Color.Black;
            this.lblInhClass.Location = new System.Drawing.Point(254, 193);
            this.lblInhClass.Name = "lblInhClass";
            this.lblInhClass.Size = new System.Drawing.Size(77, 12);
            this.lblInhClass.TabIndex = 29;
            this.lblInhClass.Text = "住院诊断分类";
            // 
            // txtBillCount
            // 
            this.txtBillCount.Location = new System.Drawing.Point(91, 188);
            this.txtBillCount.MaxLength = 20;
            this.txtBillCount.Name = "txtBillCount";
            this.txtBillCount.Size = new System.Drawing.Size(152, 21);
            this.txtBillCount.TabIndex = 28;
            this.txtBillCount.Tag = null;
            // 
            // lblBillCount
            // 
            this.lblBillCount.AutoSize = true;
            this.lblBillCount.ForeColor = System.Drawing.Color.Blue;
            this.lblBillCount.Location = new System.Drawing.Point(33, 194);
            this.lblBillCount.Name = "lblBillCount";
            this.lblBillCount.Size = new System.Drawing.Size(53, 12);
            this.lblBillCount.TabIndex = 27;
            this.lblBillCount.Text = "单据张数";
            // 
            // cboOutMode
            // 
            this.cboOutMode.AddItemSeparator = ';';
            this.cboOutMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboOutMode.Caption = "";
            this.cboOutMode.CaptionHeight = 17;
            this.cboOutMode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboOutMode.ColumnCaptionHeight = 18;
            this.cboOutMode.ColumnFooterHeight = 18;
            this.cboOutMode.ColumnHeaders = false;
            this.cboOutMode.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboOutMode.ContentHeight = 16;
            this.cboOutMode.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboOutMode.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboOutMode.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboOutMode.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboOutMode.EditorHeight = 16;
            this.cboOutMode.ExtendRightColumn = true;
            this.cboOutMode.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOutMode.Images"))));
            this.cboOutMode.ItemHeight = 15;
            this.cboOutMode.Location = new System.Drawing.Point(91, 161);
            this.cboOutMode.MatchEntryTimeout = ((long)(2000));
            this.cboOutMode.MaxDropDownItems = ((short)(5));
            this.cboOutMode.MaxLength = 32767;
            this.cboOutMode.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOutMode.Name = "cboOutMode";
            this.cboOutMode.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOutMode.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOutMode.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOutMode.Size = new System.Drawing.Size(153, 22);
            this.cboOutMode.TabIndex = 26;
            this.cboOutMode.PropBag = resources.GetString("cboOutMode.PropBag");
            // 
            // lblOutMode
            // 
            this.lblOutMode.AutoSize = true;
            this.lblOutMode.ForeColor = System.Drawing.Color.Blue;
            this.lblOutMode.Location = new System.Drawing.Point(32, 165);
            this.lblOutMode.Name = "lblOutMode";
            this.lblOutMode.Size = new System.Drawing.Size(53, 12);
            this.lblOutMode.TabIndex = 25;
            this.lblOutMode.Text = "出院方式";
            // 
            // lblInhMode
            // 
            this.lblInhMode.AutoSize = true;
            this.lblInhMode.ForeColor = System.Drawing.Color.Blue;
            this.lblInhMode.Location = new System.Drawing.Point(278, 141);
            this.lblInhMode.Name = "lblInhMode";
            this.lblInhMode.Size = new System.Drawing.Size(53, 12);
            this.lblInhMode.TabIndex = 17;
            this.lblInhMode.Text = "入院方式";
            this.lblInhMode.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblInhType
            // 
            this.lblInhType.AutoSize = true;
            this.lblInhType.ForeColor = System.Drawing.Color.Blue;
            this.lblInhType.Location = new System.Drawing.Point(34, 141);
            this.lblInhType.Name = "lblInhType";
            this.lblInhType.Size = new System.Drawing.Size(53, 12);
            this.lblInhType.TabIndex = 15;
            this.lblInhType.Text = "入院类型";
            this.lblInhType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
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
            this.cboInhMode.Location = new System.Drawing.Point(337, 136);
            this.cboInhMode.MatchEntryTimeout = ((long)(2000));
            this.cboInhMode.MaxDropDownItems = ((short)(5));
            this.cboInhMode.MaxLength = 32767;
            this.cboInhMode.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboInhMode.Name = "cboInhMode";
            this.cboInhMode.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboInhMode.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboInhMode.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboInhMode.Size = new System.Drawing.Size(218, 22);
            this.cboInhMode.TabIndex = 18;
            this.cboInhMode.PropBag = resources.GetString("cboInhMode.PropBag");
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
            this.txtChuYuanRiQi.Location = new System.Drawing.Point(337, 64);
            this.txtChuYuanRiQi.Name = "txtChuYuanRiQi";
            this.txtChuYuanRiQi.Size = new System.Drawing.Size(218, 21);
            this.txtChuYuanRiQi.TabIndex = 10;
            this.txtChuYuanRiQi.Tag = null;
            this.txtChuYuanRiQi.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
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
            this.txtRuYuanRiQi.Location = new System.Drawing.Point(91, 64);
            this.txtRuYuanRiQi.Name = "txtRuYuanRiQi";
            this.txtRuYuanRiQi.Size = new System.Drawing.Size(152, 21);
            this.txtRuYuanRiQi.TabIndex = 8;
            this.txtRuYuanRiQi.Tag = null;
            this.txtRuYuanRiQi.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // lblChuYuanDate
            // 
            this.lblChuYuanDate.AutoSize = true;
            this.lblChuYuanDate.ForeColor = System.Drawing.Color.Blue;
            this.lblChuYuanDate.Location = new System.Drawing.Point(278, 68);
            this.lblChuYuanDate.Name = "lblChuYuanDate";
            this.lblChuYuanDate.Size = new System.Drawing.Size(53, 12);
            this.lblChuYuanDate.TabIndex = 9;
            this.lblChuYuanDate.Text = "出院日期";
            this.lblChuYuanDate.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblRuYuanDate
            // 
            this.lblRuYuanDate.AutoSize = true;
            this.lblRuYuanDate.ForeColor = System.Drawing.Color.Blue;
            this.lblRuYuanDate.Location = new System.Drawing.Point(33, 68);
            this.lblRuYuanDate.Name = "lblRuYuanDate";
            this.lblRuYuanDate.Size = new System.Drawing.Size(53, 12);
            this.lblRuYuanDate.TabIndex = 7;
            this.lblRuYuanDate.Text = "入院日期";
            this.lblRuYuanDate.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblHospital
            // 
            this.lblHospital.AutoSize = true;
            this.lblHospital.ForeColor = System.Drawing.Color.Blue;
            this.lblHospital.Location = new System.Drawing.Point(9, 22);
            this.lblHospital.Name = "lblHospital";
            this.lblHospital.Size = new System.Drawing.Size(77, 12);
            this.lblHospital.TabIndex = 0;
            this.lblHospital.Text = "定点医疗机构";
            this.lblHospital.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblDanJuHao
            // 
            this.lblDanJuHao.AutoSize = true;
            this.lblDanJuHao.ForeColor = System.Drawing.Color.Black;
            this.lblDanJuHao.Location = new System.Drawing.Point(266, 44);
            this.lblDanJuHao.Name = "lblDanJuHao";
            this.lblDanJuHao.Size = new System.Drawing.Size(65, 12);
            this.lblDanJuHao.TabIndex = 5;
            this.lblDanJuHao.Text = "收费单据号";
            this.lblDanJuHao.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblOccurDate
            // 
            this.lblOccurDate.AutoSize = true;
            this.lblOccurDate.ForeColor = System.Drawing.Color.Blue;
            this.lblOccurDate.Location = new System.Drawing.Point(33, 91);
            this.lblOccurDate.Name = "lblOccurDate";
            this.lblOccurDate.Size = new System.Drawing.Size(53, 12);
            this.lblOccurDate.TabIndex = 11;
            this.lblOccurDate.Text = "结账日期";
            this.lblOccurDate.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtDanJuHao
            // 
            this.txtDanJuHao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDanJuHao.Location = new System.Drawing.Point(337, 41);
            this.txtDanJuHao.MaxLength = 20;
            this.txtDanJuHao.Name = "txtDanJuHao";
            this.txtDanJuHao.Size = new System.Drawing.Size(218, 21);
            this.txtDanJuHao.TabIndex = 6;
            this.txtDanJuHao.Tag = null;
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
            this.txtOccurDate.Location = new System.Drawing.Point(91, 87);
            this.txtOccurDate.Name = "txtOccurDate";
            this.txtOccurDate.Size = new System.Drawing.Size(152, 21);
            this.txtOccurDate.TabIndex = 12;
            this.txtOccurDate.Tag = null;
            this.txtOccurDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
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
            // groupSearch
            // 
            this.groupSearch.Controls.Add(this.cboCorp);
            this.groupSearch.Controls.Add(this.cboSex);
            this.groupSearch.Controls.Add(this.txtIDCard);
            this.groupSearch.Controls.Add(this.cboMedicalType);
            this.groupSearch.Controls.Add(this.lblMedicalType);
            this.groupSearch.Controls.Add(this.lblIdcard);
            this.groupSearch.Controls.Add(this.lblName);
            this.groupSearch.Controls.Add(this.txtName);
            this.groupSearch.Controls.Add(this.lblCorp);
            this.groupSearch.Controls.Add(this.lblSex);
            this.groupSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSearch.Location = new System.Drawing.Point(0, 0);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Size = new System.Drawing.Size(864, 71);
            this.groupSearch.TabIndex = 3;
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
            this.cboCorp.Location = new System.Drawing.Point(113, 37);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(318, 22);
            this.cboCorp.TabIndex = 31;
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
            this.cboSex.Location = new System.Drawing.Point(582, 11);
            this.cboSex.MatchEntryTimeout = ((long)(2000));
            this.cboSex.MaxDropDownItems = ((short)(5));
            this.cboSex.MaxLength = 32767;
            this.cboSex.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSex.Name = "cboSex";
            this.cboSex.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboSex.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSex.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSex.Size = new System.Drawing.Size(121, 22);
            this.cboSex.TabIndex = 30;
            this.cboSex.TabStop = false;
            this.cboSex.PropBag = resources.GetString("cboSex.PropBag");
            // 
            // txtIDCard
            // 
            this.txtIDCard.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold);
            this.txtIDCard.Location = new System.Drawing.Point(113, 12);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(167, 21);
            this.txtIDCard.TabIndex = 20;
            this.txtIDCard.WordWrap = false;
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
            this.cboMedicalType.ExtendRightColumn = true;
            this.cboMedicalType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMedicalType.Images"))));
            this.cboMedicalType.ItemHeight = 15;
            this.cboMedicalType.Location = new System.Drawing.Point(582, 39);
            this.cboMedicalType.MatchEntryTimeout = ((long)(2000));
            this.cboMedicalType.MaxDropDownItems = ((short)(5));
            this.cboMedicalType.MaxLength = 32767;
            this.cboMedicalType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMedicalType.Name = "cboMedicalType";
            this.cboMedicalType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMedicalType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMedicalType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboMedicalType.Size = new System.Drawing.Size(121, 22);
            this.cboMedicalType.TabIndex = 27;
            this.cboMedicalType.TabStop = false;
            this.cboMedicalType.PropBag = resources.GetString("cboMedicalType.PropBag");
            // 
            // lblMedicalType
            // 
            this.lblMedicalType.AutoSize = true;
            this.lblMedicalType.Location = new System.Drawing.Point(507, 44);
            this.lblMedicalType.Name = "lblMedicalType";
            this.lblMedicalType.Size = new System.Drawing.Size(53, 12);
            this.lblMedicalType.TabIndex = 26;
            this.lblMedicalType.Text = "就医类别";
            this.lblMedicalType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblIdcard
            // 
            this.lblIdcard.AutoSize = true;
            this.lblIdcard.ForeColor = System.Drawing.Color.Blue;
            this.lblIdcard.Location = new System.Drawing.Point(30, 16);
            this.lblIdcard.Name = "lblIdcard";
            this.lblIdcard.Size = new System.Drawing.Size(77, 12);
            this.lblIdcard.TabIndex = 19;
            this.lblIdcard.Text = "公民身份号码";
            this.lblIdcard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(286, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 21;
            this.lblName.Text = "姓名";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(321, 12);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(110, 21);
            this.txtName.TabIndex = 22;
            this.txtName.TabStop = false;
            // 
            // lblCorp
            // 
            this.lblCorp.AutoSize = true;
            this.lblCorp.Location = new System.Drawing.Point(54, 39);
            this.lblCorp.Name = "lblCorp";
            this.lblCorp.Size = new System.Drawing.Size(53, 12);
            this.lblCorp.TabIndex = 24;
            this.lblCorp.Text = "单位名称";
            this.lblCorp.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(531, 16);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(29, 12);
            this.lblSex.TabIndex = 23;
            this.lblSex.Text = "性别";
            this.lblSex.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(624, 9);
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
            this.btnQuery.Location = new System.Drawing.Point(368, 9);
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
            this.btnEdit.Location = new System.Drawing.Point(560, 9);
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
            this.btnNew.Location = new System.Drawing.Point(432, 9);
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
            this.btnDel.Location = new System.Drawing.Point(496, 9);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(56, 28);
            this.btnDel.TabIndex = 3;
            this.btnDel.Text = "删除[&D]";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(304, 9);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(56, 28);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(797, 9);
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
            this.btnGenAppTab.Location = new System.Drawing.Point(688, 9);
            this.btnGenAppTab.Name = "btnGenAppTab";
            this.btnGenAppTab.Size = new System.Drawing.Size(101, 28);
            this.btnGenAppTab.TabIndex = 6;
            this.btnGenAppTab.Text = "生成申报表[&G]";
            this.btnGenAppTab.UseVisualStyleBackColor = true;
            this.btnGenAppTab.Click += new System.EventHandler(this.btnGenAppTab_Click);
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
            this.pnlButtons.Location = new System.Drawing.Point(0, 661);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(864, 47);
            this.pnlButtons.TabIndex = 5;
            // 
            // GSInhExchangeInfoInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 708);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupSearch);
            this.Controls.Add(this.pnlButtons);
            this.Name = "GSInhExchangeInfoInputForm";
            this.Text = "工伤住院费用录入";
            this.Load += new System.EventHandler(this.GSInhExchangeInfoInputForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtZhuYuanHao)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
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
            this.tabControl1.ResumeLayout(false);
            this.tbpInput.ResumeLayout(false);
            this.tbpInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongCaoYao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXiYaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongChengYao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJianChaFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhiLiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuaYanFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaiLiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQiTa)).EndInit();
            this.grpBillInfo.ResumeLayout(false);
            this.grpBillInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSCRYDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiagInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGSCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutHospName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOutMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuYuanRiQi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuYuanRiQi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).EndInit();
            this.groupSearch.ResumeLayout(false);
            this.groupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
