namespace Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration
{
    public partial class QueryPreregistrationCorpInfoForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration.QueryPreregistrationCorpInfoForm));
            this.label1 = new global::System.Windows.Forms.Label();
            this.chboBearing = new global::System.Windows.Forms.CheckBox();
            this.chboCompo = new global::System.Windows.Forms.CheckBox();
            this.chboUnemployment = new global::System.Windows.Forms.CheckBox();
            this.chboMedical = new global::System.Windows.Forms.CheckBox();
            this.chboEndowment = new global::System.Windows.Forms.CheckBox();
            this.label37 = new global::System.Windows.Forms.Label();
            this.txtPayBankAccName = new global::System.Windows.Forms.TextBox();
            this.tabPageSheetRegSixian = new global::System.Windows.Forms.TabPage();
            this.panel1 = new global::System.Windows.Forms.Panel();
            this.cboTradeRate = new global::C1.Win.C1List.C1Combo();
            this.cboFeeBelongDept = new global::C1.Win.C1List.C1Combo();
            this.lblFeeBelongDept = new global::System.Windows.Forms.Label();
            this.cboBalanceCyc = new global::C1.Win.C1List.C1Combo();
            this.lblBalanceCyc = new global::System.Windows.Forms.Label();
            this.cboSpecialID = new global::C1.Win.C1List.C1Combo();
            this.label48 = new global::System.Windows.Forms.Label();
            this.lblTradeRate = new global::System.Windows.Forms.Label();
            this.cboJoinWay = new global::C1.Win.C1List.C1Combo();
            this.label13 = new global::System.Windows.Forms.Label();
            this.groupBox6 = new global::System.Windows.Forms.GroupBox();
            this.lblPayManagerCellphone = new global::System.Windows.Forms.Label();
            this.lblPayManagerDept = new global::System.Windows.Forms.Label();
            this.txtPayManagerTel = new global::System.Windows.Forms.TextBox();
            this.lblPayManagerTel = new global::System.Windows.Forms.Label();
            this.lblPayManager = new global::System.Windows.Forms.Label();
            this.txtPayManager = new global::System.Windows.Forms.TextBox();
            this.txtPayManagerCellphone = new global::System.Windows.Forms.TextBox();
            this.txtPayManagerDept = new global::System.Windows.Forms.TextBox();
            this.lblPayBankCode = new global::System.Windows.Forms.Label();
            this.txtPayBank = new global::System.Windows.Forms.TextBox();
            this.lblFeeArea = new global::System.Windows.Forms.Label();
            this.cboFeeArea = new global::C1.Win.C1List.C1Combo();
            this.lblFeeType = new global::System.Windows.Forms.Label();
            this.txtConfDate = new global::C1.Win.C1Input.C1DateEdit();
            this.cboTranstype = new global::C1.Win.C1List.C1Combo();
            this.cboFeeType = new global::C1.Win.C1List.C1Combo();
            this.lbTranstype = new global::System.Windows.Forms.Label();
            this.lblConfDate = new global::System.Windows.Forms.Label();
            this.label35 = new global::System.Windows.Forms.Label();
            this.tabPageSheetRegMedical = new global::System.Windows.Forms.TabPage();
            this.cboPayArea = new global::C1.Win.C1List.C1Combo();
            this.txtPayBankAccount = new global::System.Windows.Forms.TextBox();
            this.groupBox4 = new global::System.Windows.Forms.GroupBox();
            this.lblPayBankName = new global::System.Windows.Forms.Label();
            this.cboPayBank = new global::C1.Win.C1List.C1Combo();
            this.lblPayBank = new global::System.Windows.Forms.Label();
            this.cboDistrict = new global::C1.Win.C1List.C1Combo();
            this.label64 = new global::System.Windows.Forms.Label();
            this.lblEcoType = new global::System.Windows.Forms.Label();
            this.cboDelegateCorpType = new global::C1.Win.C1List.C1Combo();
            this.label16 = new global::System.Windows.Forms.Label();
            this.cboTradeCode = new global::C1.Win.C1List.C1Combo();
            this.cboEcoType = new global::C1.Win.C1List.C1Combo();
            this.label17 = new global::System.Windows.Forms.Label();
            this.label33 = new global::System.Windows.Forms.Label();
            this.cboTradeProperty = new global::C1.Win.C1List.C1Combo();
            this.cboFeeBank = new global::C1.Win.C1List.C1Combo();
            this.cboBelong = new global::C1.Win.C1List.C1Combo();
            this.cboCorpType = new global::C1.Win.C1List.C1Combo();
            this.label18 = new global::System.Windows.Forms.Label();
            this.label25 = new global::System.Windows.Forms.Label();
            this.lblFeeBankName = new global::System.Windows.Forms.Label();
            this.label47 = new global::System.Windows.Forms.Label();
            this.lblFeeBank = new global::System.Windows.Forms.Label();
            this.txtSuperior = new global::System.Windows.Forms.TextBox();
            this.lblFeeBankCode = new global::System.Windows.Forms.Label();
            this.txtFeeBankAccount = new global::System.Windows.Forms.TextBox();
            this.txtFeeBank = new global::System.Windows.Forms.TextBox();
            this.txtFeeBankAccName = new global::System.Windows.Forms.TextBox();
            this.txtApproveCorp = new global::System.Windows.Forms.TextBox();
            this.txtIncoLicenceDate = new global::C1.Win.C1Input.C1DateEdit();
            this.txtApproveFileNo = new global::System.Windows.Forms.TextBox();
            this.label19 = new global::System.Windows.Forms.Label();
            this.label20 = new global::System.Windows.Forms.Label();
            this.lblIncoRegAddr = new global::System.Windows.Forms.Label();
            this.groupBox2 = new global::System.Windows.Forms.GroupBox();
            this.label21 = new global::System.Windows.Forms.Label();
            this.txtDelegateCellphone = new global::System.Windows.Forms.TextBox();
            this.cboDelegateZJLX = new global::C1.Win.C1List.C1Combo();
            this.label10 = new global::System.Windows.Forms.Label();
            this.label30 = new global::System.Windows.Forms.Label();
            this.txtDelegateTel = new global::System.Windows.Forms.TextBox();
            this.label32 = new global::System.Windows.Forms.Label();
            this.txtDelegateIDNo = new global::System.Windows.Forms.TextBox();
            this.label29 = new global::System.Windows.Forms.Label();
            this.txtDelegateName = new global::System.Windows.Forms.TextBox();
            this.txtIncoRegAddr = new global::System.Windows.Forms.TextBox();
            this.label34 = new global::System.Windows.Forms.Label();
            this.txtIncoLicenseNo = new global::System.Windows.Forms.TextBox();
            this.label4 = new global::System.Windows.Forms.Label();
            this.lblIncoLicenceDate = new global::System.Windows.Forms.Label();
            this.txtIncoLicenseUsefulLife = new global::System.Windows.Forms.TextBox();
            this.txtApproveDate = new global::C1.Win.C1Input.C1DateEdit();
            this.cboIncoLicenseType = new global::C1.Win.C1List.C1Combo();
            this.IncoLicenseUsefulLife = new global::System.Windows.Forms.Label();
            this.lblIncoLicenseNo = new global::System.Windows.Forms.Label();
            this.lblIncoLicenseType = new global::System.Windows.Forms.Label();
            this.tabPageSheetReg = new global::System.Windows.Forms.TabPage();
            this.groupBox1 = new global::System.Windows.Forms.GroupBox();
            this.groupBox7 = new global::System.Windows.Forms.GroupBox();
            this.groupBox5 = new global::System.Windows.Forms.GroupBox();
            this.txtEmail = new global::System.Windows.Forms.TextBox();
            this.label14 = new global::System.Windows.Forms.Label();
            this.txtURL = new global::System.Windows.Forms.TextBox();
            this.label12 = new global::System.Windows.Forms.Label();
            this.txtFax = new global::System.Windows.Forms.TextBox();
            this.label9 = new global::System.Windows.Forms.Label();
            this.txtShortName = new global::System.Windows.Forms.TextBox();
            this.label3 = new global::System.Windows.Forms.Label();
            this.label63 = new global::System.Windows.Forms.Label();
            this.label55 = new global::System.Windows.Forms.Label();
            this.label54 = new global::System.Windows.Forms.Label();
            this.txtAddress = new global::System.Windows.Forms.TextBox();
            this.txtCorpName = new global::System.Windows.Forms.TextBox();
            this.txtZip = new global::System.Windows.Forms.TextBox();
            this.txtCorpTel = new global::System.Windows.Forms.TextBox();
            this.label2 = new global::System.Windows.Forms.Label();
            this.txtOrgCode = new global::System.Windows.Forms.TextBox();
            this.btnExit = new global::System.Windows.Forms.Button();
            this.tabInfor = new global::System.Windows.Forms.TabControl();
            this.tabPageSheetReg2 = new global::System.Windows.Forms.TabPage();
            this.groupBox3 = new global::System.Windows.Forms.GroupBox();
            this.label15 = new global::System.Windows.Forms.Label();
            this.label28 = new global::System.Windows.Forms.Label();
            this.txtFeeManagerTel = new global::System.Windows.Forms.TextBox();
            this.label27 = new global::System.Windows.Forms.Label();
            this.label31 = new global::System.Windows.Forms.Label();
            this.txtFeeManager = new global::System.Windows.Forms.TextBox();
            this.txtFeeManagerCellphone = new global::System.Windows.Forms.TextBox();
            this.txtFeeManagerDept = new global::System.Windows.Forms.TextBox();
            this.panel2 = new global::System.Windows.Forms.Panel();
            this.btnExport = new global::System.Windows.Forms.Button();
            this.btnClear = new global::System.Windows.Forms.Button();
            this.btnPrint = new global::System.Windows.Forms.Button();
            this.btnQuery = new global::System.Windows.Forms.Button();
            this.panel3 = new global::System.Windows.Forms.Panel();
            this.groupBox8 = new global::System.Windows.Forms.GroupBox();
            this.cboCorp = new global::C1.Win.C1List.C1Combo();
            this.splitContainer1 = new global::System.Windows.Forms.SplitContainer();
            this.gridCorpList = new global::C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtCountCorp = new global::C1.Win.C1Input.C1TextBox();
            this.lblCountCorp = new global::System.Windows.Forms.Label();
            this.label36 = new global::System.Windows.Forms.Label();
            this.panel4 = new global::System.Windows.Forms.Panel();
            this.tabPageSheetRegSixian.SuspendLayout();
            this.panel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboTradeRate)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboFeeBelongDept)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboBalanceCyc)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboSpecialID)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboJoinWay)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboFeeArea)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtConfDate)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboTranstype)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboFeeType)).BeginInit();
            this.tabPageSheetRegMedical.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboPayArea)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboPayBank)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboDistrict)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboDelegateCorpType)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboTradeCode)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboEcoType)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboTradeProperty)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboFeeBank)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboBelong)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboCorpType)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtIncoLicenceDate)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboDelegateZJLX)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtApproveDate)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboIncoLicenseType)).BeginInit();
            this.tabPageSheetReg.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabInfor.SuspendLayout();
            this.tabPageSheetReg2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new global::System.Drawing.Point(27, 117);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(53, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "单位简称";
            this.label1.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chboBearing
            // 
            this.chboBearing.AutoSize = true;
            this.chboBearing.Enabled = false;
            this.chboBearing.Location = new global::System.Drawing.Point(624, 275);
            this.chboBearing.Name = "chboBearing";
            this.chboBearing.Size = new global::System.Drawing.Size(72, 16);
            this.chboBearing.TabIndex = 42;
            this.chboBearing.Text = "生育保险";
            this.chboBearing.UseVisualStyleBackColor = true;
            this.chboBearing.Visible = false;
            // 
            // chboCompo
            // 
            this.chboCompo.AutoSize = true;
            this.chboCompo.Location = new global::System.Drawing.Point(336, 277);
            this.chboCompo.Name = "chboCompo";
            this.chboCompo.Size = new global::System.Drawing.Size(72, 16);
            this.chboCompo.TabIndex = 41;
            this.chboCompo.Text = "工伤保险";
            this.chboCompo.UseVisualStyleBackColor = true;
            // 
            // chboUnemployment
            // 
            this.chboUnemployment.AutoSize = true;
            this.chboUnemployment.Location = new global::System.Drawing.Point(217, 277);
            this.chboUnemployment.Name = "chboUnemployment";
            this.chboUnemployment.Size = new global::System.Drawing.Size(72, 16);
            this.chboUnemployment.TabIndex = 40;
            this.chboUnemployment.Text = "失业保险";
            this.chboUnemployment.UseVisualStyleBackColor = true;
            // 
            // chboMedical
            // 
            this.chboMedical.AutoSize = true;
            this.chboMedical.Location = new global::System.Drawing.Point(468, 277);
            this.chboMedical.Name = "chboMedical";
            this.chboMedical.Size = new global::System.Drawing.Size(96, 16);
            this.chboMedical.TabIndex = 43;
            this.chboMedical.Text = "基本医疗保险";
            this.chboMedical.UseVisualStyleBackColor = true;
            // 
            // chboEndowment
            // 
            this.chboEndowment.AutoSize = true;
            this.chboEndowment.Location = new global::System.Drawing.Point(74, 277);
            this.chboEndowment.Name = "chboEndowment";
            this.chboEndowment.Size = new global::System.Drawing.Size(96, 16);
            this.chboEndowment.TabIndex = 39;
            this.chboEndowment.Text = "基本养老保险";
            this.chboEndowment.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label37.Location = new global::System.Drawing.Point(8, 279);
            this.label37.Name = "label37";
            this.label37.Size = new global::System.Drawing.Size(65, 12);
            this.label37.TabIndex = 38;
            this.label37.Text = "参加险种：";
            this.label37.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPayBankAccName
            // 
            this.txtPayBankAccName.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayBankAccName.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtPayBankAccName.Location = new global::System.Drawing.Point(130, 246);
            this.txtPayBankAccName.MaxLength = 100;
            this.txtPayBankAccName.Name = "txtPayBankAccName";
            this.txtPayBankAccName.Size = new global::System.Drawing.Size(291, 21);
            this.txtPayBankAccName.TabIndex = 35;
            // 
            // tabPageSheetRegSixian
            // 
            this.tabPageSheetRegSixian.Controls.Add(this.panel1);
            this.tabPageSheetRegSixian.Controls.Add(this.groupBox6);
            this.tabPageSheetRegSixian.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPageSheetRegSixian.Location = new global::System.Drawing.Point(4, 21);
            this.tabPageSheetRegSixian.Name = "tabPageSheetRegSixian";
            this.tabPageSheetRegSixian.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageSheetRegSixian.Size = new global::System.Drawing.Size(732, 413);
            this.tabPageSheetRegSixian.TabIndex = 1;
            this.tabPageSheetRegSixian.Text = "三险专有信息";
            this.tabPageSheetRegSixian.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboTradeRate);
            this.panel1.Controls.Add(this.cboFeeBelongDept);
            this.panel1.Controls.Add(this.lblFeeBelongDept);
            this.panel1.Controls.Add(this.cboBalanceCyc);
            this.panel1.Controls.Add(this.lblBalanceCyc);
            this.panel1.Controls.Add(this.cboSpecialID);
            this.panel1.Controls.Add(this.label48);
            this.panel1.Controls.Add(this.lblTradeRate);
            this.panel1.Controls.Add(this.cboJoinWay);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new global::System.Drawing.Point(3, 95);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(726, 315);
            this.panel1.TabIndex = 2;
            // 
            // cboTradeRate
            // 
            this.cboTradeRate.AddItemSeparator = ';';
            this.cboTradeRate.Caption = "";
            this.cboTradeRate.CaptionHeight = 17;
            this.cboTradeRate.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboTradeRate.ColumnCaptionHeight = 18;
            this.cboTradeRate.ColumnFooterHeight = 18;
            this.cboTradeRate.ColumnHeaders = false;
            this.cboTradeRate.ContentHeight = 16;
            this.cboTradeRate.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboTradeRate.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboTradeRate.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboTradeRate.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboTradeRate.EditorHeight = 16;
            this.cboTradeRate.Enabled = false;
            this.cboTradeRate.ExtendRightColumn = true;
            this.cboTradeRate.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboTradeRate.Images"))));
            this.cboTradeRate.ItemHeight = 15;
            this.cboTradeRate.Location = new global::System.Drawing.Point(412, 21);
            this.cboTradeRate.MatchEntryTimeout = ((long)(2000));
            this.cboTradeRate.MaxDropDownItems = ((short)(5));
            this.cboTradeRate.MaxLength = 32767;
            this.cboTradeRate.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboTradeRate.Name = "cboTradeRate";
            this.cboTradeRate.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboTradeRate.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboTradeRate.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboTradeRate.Size = new global::System.Drawing.Size(208, 22);
            this.cboTradeRate.TabIndex = 3;
            this.cboTradeRate.PropBag = resources.GetString("cboTradeRate.PropBag");
            // 
            // cboFeeBelongDept
            // 
            this.cboFeeBelongDept.AddItemSeparator = ';';
            this.cboFeeBelongDept.Caption = "";
            this.cboFeeBelongDept.CaptionHeight = 17;
            this.cboFeeBelongDept.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboFeeBelongDept.ColumnCaptionHeight = 18;
            this.cboFeeBelongDept.ColumnFooterHeight = 18;
            this.cboFeeBelongDept.ColumnHeaders = false;
            this.cboFeeBelongDept.ContentHeight = 16;
            this.cboFeeBelongDept.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboFeeBelongDept.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboFeeBelongDept.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboFeeBelongDept.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboFeeBelongDept.EditorHeight = 16;
            this.cboFeeBelongDept.ExtendRightColumn = true;
            this.cboFeeBelongDept.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboFeeBelongDept.Images"))));
            this.cboFeeBelongDept.ItemHeight = 15;
            this.cboFeeBelongDept.Location = new global::System.Drawing.Point(208, 93);
            this.cboFeeBelongDept.MatchEntryTimeout = ((long)(2000));
            this.cboFeeBelongDept.MaxDropDownItems = ((short)(5));
            this.cboFeeBelongDept.MaxLength = 32767;
            this.cboFeeBelongDept.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboFeeBelongDept.Name = "cboFeeBelongDept";
            this.cboFeeBelongDept.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboFeeBelongDept.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboFeeBelongDept.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboFeeBelongDept.Size = new global::System.Drawing.Size(412, 22);
            this.cboFeeBelongDept.TabIndex = 9;
            this.cboFeeBelongDept.PropBag = resources.GetString("cboFeeBelongDept.PropBag");
            // 
            // lblFeeBelongDept
            // 
            this.lblFeeBelongDept.AutoSize = true;
            this.lblFeeBelongDept.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFeeBelongDept.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblFeeBelongDept.Location = new global::System.Drawing.Point(30, 98);
            this.lblFeeBelongDept.Name = "lblFeeBelongDept";
            this.lblFeeBelongDept.Size = new global::System.Drawing.Size(161, 12);
            this.lblFeeBelongDept.TabIndex = 8;
            this.lblFeeBelongDept.Text = "三险缴费所属经（代）办机构";
            this.lblFeeBelongDept.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboBalanceCyc
            // 
            this.cboBalanceCyc.AddItemSeparator = ';';
            this.cboBalanceCyc.Caption = "";
            this.cboBalanceCyc.CaptionHeight = 17;
            this.cboBalanceCyc.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboBalanceCyc.ColumnCaptionHeight = 18;
            this.cboBalanceCyc.ColumnFooterHeight = 18;
            this.cboBalanceCyc.ColumnHeaders = false;
            this.cboBalanceCyc.ContentHeight = 16;
            this.cboBalanceCyc.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboBalanceCyc.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboBalanceCyc.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboBalanceCyc.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboBalanceCyc.EditorHeight = 16;
            this.cboBalanceCyc.ExtendRightColumn = true;
            this.cboBalanceCyc.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboBalanceCyc.Images"))));
            this.cboBalanceCyc.ItemHeight = 15;
            this.cboBalanceCyc.Location = new global::System.Drawing.Point(412, 57);
            this.cboBalanceCyc.MatchEntryTimeout = ((long)(2000));
            this.cboBalanceCyc.MaxDropDownItems = ((short)(5));
            this.cboBalanceCyc.MaxLength = 32767;
            this.cboBalanceCyc.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboBalanceCyc.Name = "cboBalanceCyc";
            this.cboBalanceCyc.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboBalanceCyc.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboBalanceCyc.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboBalanceCyc.Size = new global::System.Drawing.Size(208, 22);
            this.cboBalanceCyc.TabIndex = 7;
            this.cboBalanceCyc.PropBag = resources.GetString("cboBalanceCyc.PropBag");
            // 
            // lblBalanceCyc
            // 
            this.lblBalanceCyc.AutoSize = true;
            this.lblBalanceCyc.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBalanceCyc.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblBalanceCyc.Location = new global::System.Drawing.Point(354, 62);
            this.lblBalanceCyc.Name = "lblBalanceCyc";
            this.lblBalanceCyc.Size = new global::System.Drawing.Size(53, 12);
            this.lblBalanceCyc.TabIndex = 6;
            this.lblBalanceCyc.Text = "结算周期";
            this.lblBalanceCyc.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSpecialID
            // 
            this.cboSpecialID.AddItemSeparator = ';';
            this.cboSpecialID.Caption = "";
            this.cboSpecialID.CaptionHeight = 17;
            this.cboSpecialID.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboSpecialID.ColumnCaptionHeight = 18;
            this.cboSpecialID.ColumnFooterHeight = 18;
            this.cboSpecialID.ColumnHeaders = false;
            this.cboSpecialID.ContentHeight = 16;
            this.cboSpecialID.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboSpecialID.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboSpecialID.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboSpecialID.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboSpecialID.EditorHeight = 16;
            this.cboSpecialID.ExtendRightColumn = true;
            this.cboSpecialID.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboSpecialID.Images"))));
            this.cboSpecialID.ItemHeight = 15;
            this.cboSpecialID.Location = new global::System.Drawing.Point(89, 57);
            this.cboSpecialID.MatchEntryTimeout = ((long)(2000));
            this.cboSpecialID.MaxDropDownItems = ((short)(5));
            this.cboSpecialID.MaxLength = 32767;
            this.cboSpecialID.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboSpecialID.Name = "cboSpecialID";
            this.cboSpecialID.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboSpecialID.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboSpecialID.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboSpecialID.Size = new global::System.Drawing.Size(208, 22);
            this.cboSpecialID.TabIndex = 5;
            this.cboSpecialID.PropBag = resources.GetString("cboSpecialID.PropBag");
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label48.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label48.Location = new global::System.Drawing.Point(31, 62);
            this.label48.Name = "label48";
            this.label48.Size = new global::System.Drawing.Size(53, 12);
            this.label48.TabIndex = 4;
            this.label48.Text = "特殊标识";
            this.label48.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTradeRate
            // 
            this.lblTradeRate.AutoSize = true;
            this.lblTradeRate.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTradeRate.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblTradeRate.Location = new global::System.Drawing.Point(354, 26);
            this.lblTradeRate.Name = "lblTradeRate";
            this.lblTradeRate.Size = new global::System.Drawing.Size(53, 12);
            this.lblTradeRate.TabIndex = 2;
            this.lblTradeRate.Text = "行业费率";
            this.lblTradeRate.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboJoinWay
            // 
            this.cboJoinWay.AddItemSeparator = ';';
            this.cboJoinWay.Caption = "";
            this.cboJoinWay.CaptionHeight = 17;
            this.cboJoinWay.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboJoinWay.ColumnCaptionHeight = 18;
            this.cboJoinWay.ColumnFooterHeight = 18;
            this.cboJoinWay.ColumnHeaders = false;
            this.cboJoinWay.ContentHeight = 16;
            this.cboJoinWay.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboJoinWay.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboJoinWay.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboJoinWay.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboJoinWay.EditorHeight = 16;
            this.cboJoinWay.ExtendRightColumn = true;
            this.cboJoinWay.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboJoinWay.Images"))));
            this.cboJoinWay.ItemHeight = 15;
            this.cboJoinWay.Location = new global::System.Drawing.Point(89, 21);
            this.cboJoinWay.MatchEntryTimeout = ((long)(2000));
            this.cboJoinWay.MaxDropDownItems = ((short)(5));
            this.cboJoinWay.MaxLength = 32767;
            this.cboJoinWay.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboJoinWay.Name = "cboJoinWay";
            this.cboJoinWay.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboJoinWay.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboJoinWay.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboJoinWay.Size = new global::System.Drawing.Size(208, 22);
            this.cboJoinWay.TabIndex = 1;
            this.cboJoinWay.PropBag = resources.GetString("cboJoinWay.PropBag");
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label13.Location = new global::System.Drawing.Point(31, 26);
            this.label13.Name = "label13";
            this.label13.Size = new global::System.Drawing.Size(53, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "参统方式";
            this.label13.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblPayManagerCellphone);
            this.groupBox6.Controls.Add(this.lblPayManagerDept);
            this.groupBox6.Controls.Add(this.txtPayManagerTel);
            this.groupBox6.Controls.Add(this.lblPayManagerTel);
            this.groupBox6.Controls.Add(this.lblPayManager);
            this.groupBox6.Controls.Add(this.txtPayManager);
            this.groupBox6.Controls.Add(this.txtPayManagerCellphone);
            this.groupBox6.Controls.Add(this.txtPayManagerDept);
            this.groupBox6.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.groupBox6.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.groupBox6.Location = new global::System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new global::System.Drawing.Size(726, 92);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "单位经办人（支付业务）";
            // 
            // lblPayManagerCellphone
            // 
            this.lblPayManagerCellphone.AutoSize = true;
            this.lblPayManagerCellphone.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayManagerCellphone.ForeColor = global::System.Drawing.Color.Blue;
            this.lblPayManagerCellphone.Location = new global::System.Drawing.Point(377, 50);
            this.lblPayManagerCellphone.Name = "lblPayManagerCellphone";
            this.lblPayManagerCellphone.Size = new global::System.Drawing.Size(29, 12);
            this.lblPayManagerCellphone.TabIndex = 6;
            this.lblPayManagerCellphone.Text = "手机";
            this.lblPayManagerCellphone.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.lblPayManagerCellphone.Visible = false;
            // 
            // lblPayManagerDept
            // 
            this.lblPayManagerDept.AutoSize = true;
            this.lblPayManagerDept.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayManagerDept.ForeColor = global::System.Drawing.Color.Blue;
            this.lblPayManagerDept.Location = new global::System.Drawing.Point(353, 24);
            this.lblPayManagerDept.Name = "lblPayManagerDept";
            this.lblPayManagerDept.Size = new global::System.Drawing.Size(53, 12);
            this.lblPayManagerDept.TabIndex = 2;
            this.lblPayManagerDept.Text = "所在部门";
            this.lblPayManagerDept.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPayManagerTel
            // 
            this.txtPayManagerTel.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayManagerTel.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtPayManagerTel.Location = new global::System.Drawing.Point(89, 47);
            this.txtPayManagerTel.MaxLength = 20;
            this.txtPayManagerTel.Name = "txtPayManagerTel";
            this.txtPayManagerTel.Size = new global::System.Drawing.Size(208, 21);
            this.txtPayManagerTel.TabIndex = 5;
            // 
            // lblPayManagerTel
            // 
            this.lblPayManagerTel.AutoSize = true;
            this.lblPayManagerTel.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayManagerTel.ForeColor = global::System.Drawing.Color.Blue;
            this.lblPayManagerTel.Location = new global::System.Drawing.Point(54, 51);
            this.lblPayManagerTel.Name = "lblPayManagerTel";
            this.lblPayManagerTel.Size = new global::System.Drawing.Size(29, 12);
            this.lblPayManagerTel.TabIndex = 4;
            this.lblPayManagerTel.Text = "电话";
            this.lblPayManagerTel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPayManager
            // 
            this.lblPayManager.AutoSize = true;
            this.lblPayManager.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayManager.ForeColor = global::System.Drawing.Color.Blue;
            this.lblPayManager.Location = new global::System.Drawing.Point(54, 24);
            this.lblPayManager.Name = "lblPayManager";
            this.lblPayManager.Size = new global::System.Drawing.Size(29, 12);
            this.lblPayManager.TabIndex = 0;
            this.lblPayManager.Text = "姓名";
            this.lblPayManager.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPayManager
            // 
            this.txtPayManager.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayManager.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtPayManager.Location = new global::System.Drawing.Point(89, 20);
            this.txtPayManager.MaxLength = 50;
            this.txtPayManager.Name = "txtPayManager";
            this.txtPayManager.Size = new global::System.Drawing.Size(208, 21);
            this.txtPayManager.TabIndex = 1;
            // 
            // txtPayManagerCellphone
            // 
            this.txtPayManagerCellphone.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayManagerCellphone.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtPayManagerCellphone.Location = new global::System.Drawing.Point(412, 48);
            this.txtPayManagerCellphone.MaxLength = 11;
            this.txtPayManagerCellphone.Name = "txtPayManagerCellphone";
            this.txtPayManagerCellphone.Size = new global::System.Drawing.Size(208, 21);
            this.txtPayManagerCellphone.TabIndex = 7;
            this.txtPayManagerCellphone.Visible = false;
            // 
            // txtPayManagerDept
            // 
            this.txtPayManagerDept.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayManagerDept.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtPayManagerDept.Location = new global::System.Drawing.Point(412, 20);
            this.txtPayManagerDept.MaxLength = 50;
            this.txtPayManagerDept.Name = "txtPayManagerDept";
            this.txtPayManagerDept.Size = new global::System.Drawing.Size(208, 21);
            this.txtPayManagerDept.TabIndex = 3;
            // 
            // lblPayBankCode
            // 
            this.lblPayBankCode.AutoSize = true;
            this.lblPayBankCode.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayBankCode.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblPayBankCode.Location = new global::System.Drawing.Point(427, 250);
            this.lblPayBankCode.Name = "lblPayBankCode";
            this.lblPayBankCode.Size = new global::System.Drawing.Size(89, 12);
            this.lblPayBankCode.TabIndex = 36;
            this.lblPayBankCode.Text = "支出户开户帐号";
            this.lblPayBankCode.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPayBank
            // 
            this.txtPayBank.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtPayBank.BackColor = global::System.Drawing.SystemColors.Info;
            this.txtPayBank.Enabled = false;
            this.txtPayBank.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayBank.Location = new global::System.Drawing.Point(522, 217);
            this.txtPayBank.Name = "txtPayBank";
            this.txtPayBank.ReadOnly = true;
            this.txtPayBank.Size = new global::System.Drawing.Size(197, 21);
            this.txtPayBank.TabIndex = 33;
            this.txtPayBank.TabStop = false;
            // 
            // lblFeeArea
            // 
            this.lblFeeArea.AutoSize = true;
            this.lblFeeArea.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFeeArea.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblFeeArea.Location = new global::System.Drawing.Point(373, 26);
            this.lblFeeArea.Name = "lblFeeArea";
            this.lblFeeArea.Size = new global::System.Drawing.Size(53, 12);
            this.lblFeeArea.TabIndex = 2;
            this.lblFeeArea.Text = "缴费地区";
            this.lblFeeArea.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboFeeArea
            // 
            this.cboFeeArea.AddItemSeparator = ';';
            this.cboFeeArea.Caption = "";
            this.cboFeeArea.CaptionHeight = 17;
            this.cboFeeArea.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboFeeArea.ColumnCaptionHeight = 18;
            this.cboFeeArea.ColumnFooterHeight = 18;
            this.cboFeeArea.ColumnHeaders = false;
            this.cboFeeArea.ContentHeight = 16;
            this.cboFeeArea.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboFeeArea.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboFeeArea.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboFeeArea.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboFeeArea.EditorHeight = 16;
            this.cboFeeArea.ExtendRightColumn = true;
            this.cboFeeArea.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboFeeArea.Images"))));
            this.cboFeeArea.ItemHeight = 15;
            this.cboFeeArea.Location = new global::System.Drawing.Point(426, 21);
            this.cboFeeArea.MatchEntryTimeout = ((long)(2000));
            this.cboFeeArea.MaxDropDownItems = ((short)(5));
            this.cboFeeArea.MaxLength = 32767;
            this.cboFeeArea.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboFeeArea.Name = "cboFeeArea";
            this.cboFeeArea.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboFeeArea.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboFeeArea.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboFeeArea.Size = new global::System.Drawing.Size(208, 22);
            this.cboFeeArea.TabIndex = 3;
            this.cboFeeArea.PropBag = resources.GetString("cboFeeArea.PropBag");
            // 
            // lblFeeType
            // 
            this.lblFeeType.AutoSize = true;
            this.lblFeeType.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFeeType.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblFeeType.Location = new global::System.Drawing.Point(37, 26);
            this.lblFeeType.Name = "lblFeeType";
            this.lblFeeType.Size = new global::System.Drawing.Size(53, 12);
            this.lblFeeType.TabIndex = 0;
            this.lblFeeType.Text = "缴费形式";
            this.lblFeeType.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConfDate
            // 
            this.txtConfDate.Calendar.AnnuallyBoldedDates = new global::System.DateTime[0];
            this.txtConfDate.Calendar.BoldedDates = new global::System.DateTime[0];
            this.txtConfDate.Calendar.ClearText = "&Clear";
            this.txtConfDate.Calendar.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtConfDate.Calendar.Margin = new global::System.Windows.Forms.Padding(0);
            this.txtConfDate.Calendar.MonthlyBoldedDates = new global::System.DateTime[0];
            this.txtConfDate.Calendar.SelectedDate = new global::System.DateTime(2008, 7, 1, 0, 0, 0, 0);
            this.txtConfDate.Calendar.TodayText = "&Today";
            this.txtConfDate.Calendar.VisualStyleBaseStyle = global::C1.Win.C1Input.VisualStyle.System;
            this.txtConfDate.CustomFormat = "yyyy-MM-dd";
            this.txtConfDate.EmptyAsNull = true;
            this.txtConfDate.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtConfDate.FormatType = global::C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtConfDate.Location = new global::System.Drawing.Point(426, 90);
            this.txtConfDate.Name = "txtConfDate";
            this.txtConfDate.Size = new global::System.Drawing.Size(208, 21);
            this.txtConfDate.TabIndex = 9;
            this.txtConfDate.Tag = null;
            this.txtConfDate.VisibleButtons = global::C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // cboTranstype
            // 
            this.cboTranstype.AddItemSeparator = ';';
            this.cboTranstype.Caption = "";
            this.cboTranstype.CaptionHeight = 17;
            this.cboTranstype.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboTranstype.ColumnCaptionHeight = 18;
            this.cboTranstype.ColumnFooterHeight = 18;
            this.cboTranstype.ColumnHeaders = false;
            this.cboTranstype.ContentHeight = 16;
            this.cboTranstype.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboTranstype.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboTranstype.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboTranstype.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboTranstype.EditorHeight = 16;
            this.cboTranstype.ExtendRightColumn = true;
            this.cboTranstype.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboTranstype.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboTranstype.Images"))));
            this.cboTranstype.ItemHeight = 15;
            this.cboTranstype.Location = new global::System.Drawing.Point(91, 89);
            this.cboTranstype.MatchEntryTimeout = ((long)(2000));
            this.cboTranstype.MaxDropDownItems = ((short)(5));
            this.cboTranstype.MaxLength = 32767;
            this.cboTranstype.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboTranstype.Name = "cboTranstype";
            this.cboTranstype.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboTranstype.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboTranstype.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboTranstype.Size = new global::System.Drawing.Size(225, 22);
            this.cboTranstype.TabIndex = 7;
            this.cboTranstype.PropBag = resources.GetString("cboTranstype.PropBag");
            // 
            // cboFeeType
            // 
            this.cboFeeType.AddItemSeparator = ';';
            this.cboFeeType.Caption = "";
            this.cboFeeType.CaptionHeight = 17;
            this.cboFeeType.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboFeeType.ColumnCaptionHeight = 18;
            this.cboFeeType.ColumnFooterHeight = 18;
            this.cboFeeType.ColumnHeaders = false;
            this.cboFeeType.ContentHeight = 16;
            this.cboFeeType.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboFeeType.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboFeeType.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboFeeType.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboFeeType.EditorHeight = 16;
            this.cboFeeType.ExtendRightColumn = true;
            this.cboFeeType.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboFeeType.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboFeeType.Images"))));
            this.cboFeeType.ItemHeight = 15;
            this.cboFeeType.Location = new global::System.Drawing.Point(91, 21);
            this.cboFeeType.MatchEntryTimeout = ((long)(2000));
            this.cboFeeType.MaxDropDownItems = ((short)(5));
            this.cboFeeType.MaxLength = 32767;
            this.cboFeeType.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboFeeType.Name = "cboFeeType";
            this.cboFeeType.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboFeeType.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboFeeType.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboFeeType.Size = new global::System.Drawing.Size(225, 22);
            this.cboFeeType.TabIndex = 1;
            this.cboFeeType.PropBag = resources.GetString("cboFeeType.PropBag");
            // 
            // lbTranstype
            // 
            this.lbTranstype.AutoSize = true;
            this.lbTranstype.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTranstype.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.lbTranstype.Location = new global::System.Drawing.Point(25, 94);
            this.lbTranstype.Name = "lbTranstype";
            this.lbTranstype.Size = new global::System.Drawing.Size(65, 12);
            this.lbTranstype.TabIndex = 6;
            this.lbTranstype.Text = "农转非类别";
            this.lbTranstype.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblConfDate
            // 
            this.lblConfDate.AutoSize = true;
            this.lblConfDate.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConfDate.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.lblConfDate.Location = new global::System.Drawing.Point(325, 94);
            this.lblConfDate.Name = "lblConfDate";
            this.lblConfDate.Size = new global::System.Drawing.Size(101, 12);
            this.lblConfDate.TabIndex = 8;
            this.lblConfDate.Text = "依法批准征地日期";
            this.lblConfDate.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label35.Location = new global::System.Drawing.Point(37, 59);
            this.label35.Name = "label35";
            this.label35.Size = new global::System.Drawing.Size(53, 12);
            this.label35.TabIndex = 4;
            this.label35.Text = "报销地区";
            this.label35.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageSheetRegMedical
            // 
            this.tabPageSheetRegMedical.Controls.Add(this.cboFeeArea);
            this.tabPageSheetRegMedical.Controls.Add(this.lblFeeArea);
            this.tabPageSheetRegMedical.Controls.Add(this.lblFeeType);
            this.tabPageSheetRegMedical.Controls.Add(this.txtConfDate);
            this.tabPageSheetRegMedical.Controls.Add(this.cboTranstype);
            this.tabPageSheetRegMedical.Controls.Add(this.cboFeeType);
            this.tabPageSheetRegMedical.Controls.Add(this.lbTranstype);
            this.tabPageSheetRegMedical.Controls.Add(this.lblConfDate);
            this.tabPageSheetRegMedical.Controls.Add(this.label35);
            this.tabPageSheetRegMedical.Controls.Add(this.cboPayArea);
            this.tabPageSheetRegMedical.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPageSheetRegMedical.Location = new global::System.Drawing.Point(4, 21);
            this.tabPageSheetRegMedical.Name = "tabPageSheetRegMedical";
            this.tabPageSheetRegMedical.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageSheetRegMedical.Size = new global::System.Drawing.Size(732, 413);
            this.tabPageSheetRegMedical.TabIndex = 2;
            this.tabPageSheetRegMedical.Text = "医疗专有信息";
            this.tabPageSheetRegMedical.UseVisualStyleBackColor = true;
            this.tabPageSheetRegMedical.Visible = false;
            // 
            // cboPayArea
            // 
            this.cboPayArea.AddItemSeparator = ';';
            this.cboPayArea.Caption = "";
            this.cboPayArea.CaptionHeight = 17;
            this.cboPayArea.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboPayArea.ColumnCaptionHeight = 18;
            this.cboPayArea.ColumnFooterHeight = 18;
            this.cboPayArea.ColumnHeaders = false;
            this.cboPayArea.ContentHeight = 16;
            this.cboPayArea.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboPayArea.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboPayArea.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPayArea.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboPayArea.EditorHeight = 16;
            this.cboPayArea.Enabled = false;
            this.cboPayArea.ExtendRightColumn = true;
            this.cboPayArea.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPayArea.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboPayArea.Images"))));
            this.cboPayArea.ItemHeight = 15;
            this.cboPayArea.Location = new global::System.Drawing.Point(91, 54);
            this.cboPayArea.MatchEntryTimeout = ((long)(2000));
            this.cboPayArea.MaxDropDownItems = ((short)(5));
            this.cboPayArea.MaxLength = 32767;
            this.cboPayArea.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboPayArea.Name = "cboPayArea";
            this.cboPayArea.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboPayArea.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboPayArea.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboPayArea.Size = new global::System.Drawing.Size(225, 22);
            this.cboPayArea.TabIndex = 5;
            this.cboPayArea.PropBag = resources.GetString("cboPayArea.PropBag");
            // 
            // txtPayBankAccount
            // 
            this.txtPayBankAccount.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtPayBankAccount.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayBankAccount.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtPayBankAccount.Location = new global::System.Drawing.Point(522, 246);
            this.txtPayBankAccount.MaxLength = 30;
            this.txtPayBankAccount.Name = "txtPayBankAccount";
            this.txtPayBankAccount.Size = new global::System.Drawing.Size(197, 21);
            this.txtPayBankAccount.TabIndex = 37;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chboBearing);
            this.groupBox4.Controls.Add(this.chboCompo);
            this.groupBox4.Controls.Add(this.chboUnemployment);
            this.groupBox4.Controls.Add(this.chboMedical);
            this.groupBox4.Controls.Add(this.chboEndowment);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.txtPayBankAccName);
            this.groupBox4.Controls.Add(this.txtPayBankAccount);
            this.groupBox4.Controls.Add(this.lblPayBankCode);
            this.groupBox4.Controls.Add(this.txtPayBank);
            this.groupBox4.Controls.Add(this.lblPayBankName);
            this.groupBox4.Controls.Add(this.cboPayBank);
            this.groupBox4.Controls.Add(this.lblPayBank);
            this.groupBox4.Controls.Add(this.cboDistrict);
            this.groupBox4.Controls.Add(this.label64);
            this.groupBox4.Controls.Add(this.lblEcoType);
            this.groupBox4.Controls.Add(this.cboDelegateCorpType);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.cboTradeCode);
            this.groupBox4.Controls.Add(this.cboEcoType);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.cboTradeProperty);
            this.groupBox4.Controls.Add(this.cboFeeBank);
            this.groupBox4.Controls.Add(this.cboBelong);
            this.groupBox4.Controls.Add(this.cboCorpType);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.lblFeeBankName);
            this.groupBox4.Controls.Add(this.label47);
            this.groupBox4.Controls.Add(this.lblFeeBank);
            this.groupBox4.Controls.Add(this.txtSuperior);
            this.groupBox4.Controls.Add(this.lblFeeBankCode);
            this.groupBox4.Controls.Add(this.txtFeeBankAccount);
            this.groupBox4.Controls.Add(this.txtFeeBank);
            this.groupBox4.Controls.Add(this.txtFeeBankAccName);
            this.groupBox4.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new global::System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new global::System.Drawing.Size(726, 303);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // lblPayBankName
            // 
            this.lblPayBankName.AutoSize = true;
            this.lblPayBankName.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayBankName.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblPayBankName.Location = new global::System.Drawing.Point(38, 250);
            this.lblPayBankName.Name = "lblPayBankName";
            this.lblPayBankName.Size = new global::System.Drawing.Size(89, 12);
            this.lblPayBankName.TabIndex = 34;
            this.lblPayBankName.Text = "支出户开户全称";
            this.lblPayBankName.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboPayBank
            // 
            this.cboPayBank.AddItemSeparator = ';';
            this.cboPayBank.AutoDropDown = true;
            this.cboPayBank.Caption = "";
            this.cboPayBank.CaptionHeight = 17;
            this.cboPayBank.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboPayBank.ColumnCaptionHeight = 18;
            this.cboPayBank.ColumnFooterHeight = 18;
            this.cboPayBank.ColumnHeaders = false;
            this.cboPayBank.ContentHeight = 16;
            this.cboPayBank.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboPayBank.DropdownPosition = global::C1.Win.C1List.DropdownPositionEnum.AlignLeftOutsideBottom;
            this.cboPayBank.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboPayBank.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPayBank.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboPayBank.EditorHeight = 16;
            this.cboPayBank.ExtendRightColumn = true;
            this.cboPayBank.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPayBank.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboPayBank.Images"))));
            this.cboPayBank.ItemHeight = 15;
            this.cboPayBank.Location = new global::System.Drawing.Point(130, 216);
            this.cboPayBank.MatchEntryTimeout = ((long)(2000));
            this.cboPayBank.MaxDropDownItems = ((short)(5));
            this.cboPayBank.MaxLength = 32767;
            this.cboPayBank.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboPayBank.Name = "cboPayBank";
            this.cboPayBank.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboPayBank.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboPayBank.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboPayBank.Size = new global::System.Drawing.Size(386, 22);
            this.cboPayBank.TabIndex = 32;
            this.cboPayBank.PropBag = resources.GetString("cboPayBank.PropBag");
            // 
            // lblPayBank
            // 
            this.lblPayBank.AutoSize = true;
            this.lblPayBank.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayBank.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblPayBank.Location = new global::System.Drawing.Point(38, 221);
            this.lblPayBank.Name = "lblPayBank";
            this.lblPayBank.Size = new global::System.Drawing.Size(89, 12);
            this.lblPayBank.TabIndex = 31;
            this.lblPayBank.Text = "支出户开户银行";
            this.lblPayBank.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDistrict
            // 
            this.cboDistrict.AddItemSeparator = ';';
            this.cboDistrict.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.cboDistrict.Caption = "";
            this.cboDistrict.CaptionHeight = 17;
            this.cboDistrict.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboDistrict.ColumnCaptionHeight = 18;
            this.cboDistrict.ColumnFooterHeight = 18;
            this.cboDistrict.ColumnHeaders = false;
            this.cboDistrict.ContentHeight = 16;
            this.cboDistrict.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboDistrict.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboDistrict.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboDistrict.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboDistrict.EditorHeight = 16;
            this.cboDistrict.ExtendRightColumn = true;
            this.cboDistrict.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboDistrict.Images"))));
            this.cboDistrict.ItemHeight = 15;
            this.cboDistrict.Location = new global::System.Drawing.Point(435, 102);
            this.cboDistrict.MatchEntryTimeout = ((long)(2000));
            this.cboDistrict.MaxDropDownItems = ((short)(5));
            this.cboDistrict.MaxLength = 32767;
            this.cboDistrict.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboDistrict.Name = "cboDistrict";
            this.cboDistrict.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboDistrict.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboDistrict.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboDistrict.Size = new global::System.Drawing.Size(284, 22);
            this.cboDistrict.TabIndex = 15;
            this.cboDistrict.PropBag = resources.GetString("cboDistrict.PropBag");
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label64.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label64.Location = new global::System.Drawing.Point(364, 107);
            this.label64.Name = "label64";
            this.label64.Size = new global::System.Drawing.Size(65, 12);
            this.label64.TabIndex = 14;
            this.label64.Text = "所属行政区";
            this.label64.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEcoType
            // 
            this.lblEcoType.AutoSize = true;
            this.lblEcoType.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEcoType.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblEcoType.Location = new global::System.Drawing.Point(15, 49);
            this.lblEcoType.Name = "lblEcoType";
            this.lblEcoType.Size = new global::System.Drawing.Size(53, 12);
            this.lblEcoType.TabIndex = 4;
            this.lblEcoType.Text = "经济类型";
            this.lblEcoType.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDelegateCorpType
            // 
            this.cboDelegateCorpType.AddItemSeparator = ';';
            this.cboDelegateCorpType.Caption = "";
            this.cboDelegateCorpType.CaptionHeight = 17;
            this.cboDelegateCorpType.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboDelegateCorpType.ColumnCaptionHeight = 18;
            this.cboDelegateCorpType.ColumnFooterHeight = 18;
            this.cboDelegateCorpType.ColumnHeaders = false;
            this.cboDelegateCorpType.ContentHeight = 16;
            this.cboDelegateCorpType.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboDelegateCorpType.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboDelegateCorpType.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboDelegateCorpType.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboDelegateCorpType.EditorHeight = 16;
            this.cboDelegateCorpType.ExtendRightColumn = true;
            this.cboDelegateCorpType.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboDelegateCorpType.Images"))));
            this.cboDelegateCorpType.ItemHeight = 15;
            this.cboDelegateCorpType.Location = new global::System.Drawing.Point(74, 73);
            this.cboDelegateCorpType.MatchEntryTimeout = ((long)(2000));
            this.cboDelegateCorpType.MaxDropDownItems = ((short)(5));
            this.cboDelegateCorpType.MaxLength = 32767;
            this.cboDelegateCorpType.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboDelegateCorpType.Name = "cboDelegateCorpType";
            this.cboDelegateCorpType.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboDelegateCorpType.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboDelegateCorpType.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboDelegateCorpType.Size = new global::System.Drawing.Size(284, 22);
            this.cboDelegateCorpType.TabIndex = 9;
            this.cboDelegateCorpType.PropBag = resources.GetString("cboDelegateCorpType.PropBag");
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.label16.Location = new global::System.Drawing.Point(376, 78);
            this.label16.Name = "label16";
            this.label16.Size = new global::System.Drawing.Size(53, 12);
            this.label16.TabIndex = 10;
            this.label16.Text = "行业性质";
            this.label16.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboTradeCode
            // 
            this.cboTradeCode.AddItemSeparator = ';';
            this.cboTradeCode.Caption = "";
            this.cboTradeCode.CaptionHeight = 17;
            this.cboTradeCode.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboTradeCode.ColumnCaptionHeight = 18;
            this.cboTradeCode.ColumnFooterHeight = 18;
            this.cboTradeCode.ColumnHeaders = false;
            this.cboTradeCode.ContentHeight = 16;
            this.cboTradeCode.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboTradeCode.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboTradeCode.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboTradeCode.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboTradeCode.EditorHeight = 16;
            this.cboTradeCode.ExtendRightColumn = true;
            this.cboTradeCode.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboTradeCode.Images"))));
            this.cboTradeCode.ItemHeight = 15;
            this.cboTradeCode.Location = new global::System.Drawing.Point(74, 102);
            this.cboTradeCode.MatchEntryTimeout = ((long)(2000));
            this.cboTradeCode.MaxDropDownItems = ((short)(5));
            this.cboTradeCode.MaxLength = 32767;
            this.cboTradeCode.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboTradeCode.Name = "cboTradeCode";
            this.cboTradeCode.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboTradeCode.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboTradeCode.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboTradeCode.Size = new global::System.Drawing.Size(284, 22);
            this.cboTradeCode.TabIndex = 13;
            this.cboTradeCode.PropBag = resources.GetString("cboTradeCode.PropBag");
            // 
            // cboEcoType
            // 
            this.cboEcoType.AddItemSeparator = ';';
            this.cboEcoType.Caption = "";
            this.cboEcoType.CaptionHeight = 17;
            this.cboEcoType.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboEcoType.ColumnCaptionHeight = 18;
            this.cboEcoType.ColumnFooterHeight = 18;
            this.cboEcoType.ColumnHeaders = false;
            this.cboEcoType.ContentHeight = 16;
            this.cboEcoType.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboEcoType.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboEcoType.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboEcoType.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboEcoType.EditorHeight = 16;
            this.cboEcoType.ExtendRightColumn = true;
            this.cboEcoType.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboEcoType.Images"))));
            this.cboEcoType.ItemHeight = 15;
            this.cboEcoType.Location = new global::System.Drawing.Point(74, 44);
            this.cboEcoType.MatchEntryTimeout = ((long)(2000));
            this.cboEcoType.MaxDropDownItems = ((short)(5));
            this.cboEcoType.MaxLength = 32767;
            this.cboEcoType.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboEcoType.Name = "cboEcoType";
            this.cboEcoType.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboEcoType.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboEcoType.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboEcoType.Size = new global::System.Drawing.Size(284, 22);
            this.cboEcoType.TabIndex = 5;
            this.cboEcoType.PropBag = resources.GetString("cboEcoType.PropBag");
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label17.Location = new global::System.Drawing.Point(15, 107);
            this.label17.Name = "label17";
            this.label17.Size = new global::System.Drawing.Size(53, 12);
            this.label17.TabIndex = 12;
            this.label17.Text = "行业代码";
            this.label17.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label33.Location = new global::System.Drawing.Point(15, 78);
            this.label33.Name = "label33";
            this.label33.Size = new global::System.Drawing.Size(53, 12);
            this.label33.TabIndex = 8;
            this.label33.Text = "单位类别";
            this.label33.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboTradeProperty
            // 
            this.cboTradeProperty.AddItemSeparator = ';';
            this.cboTradeProperty.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.cboTradeProperty.Caption = "";
            this.cboTradeProperty.CaptionHeight = 17;
            this.cboTradeProperty.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboTradeProperty.ColumnCaptionHeight = 18;
            this.cboTradeProperty.ColumnFooterHeight = 18;
            this.cboTradeProperty.ColumnHeaders = false;
            this.cboTradeProperty.ContentHeight = 16;
            this.cboTradeProperty.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboTradeProperty.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboTradeProperty.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboTradeProperty.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboTradeProperty.EditorHeight = 16;
            this.cboTradeProperty.ExtendRightColumn = true;
            this.cboTradeProperty.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboTradeProperty.Images"))));
            this.cboTradeProperty.ItemHeight = 15;
            this.cboTradeProperty.Location = new global::System.Drawing.Point(435, 73);
            this.cboTradeProperty.MatchEntryTimeout = ((long)(2000));
            this.cboTradeProperty.MaxDropDownItems = ((short)(5));
            this.cboTradeProperty.MaxLength = 32767;
            this.cboTradeProperty.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboTradeProperty.Name = "cboTradeProperty";
            this.cboTradeProperty.ReadOnly = true;
            this.cboTradeProperty.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboTradeProperty.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboTradeProperty.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboTradeProperty.Size = new global::System.Drawing.Size(284, 22);
            this.cboTradeProperty.TabIndex = 11;
            this.cboTradeProperty.PropBag = resources.GetString("cboTradeProperty.PropBag");
            // 
            // cboFeeBank
            // 
            this.cboFeeBank.AddItemSeparator = ';';
            this.cboFeeBank.AutoDropDown = true;
            this.cboFeeBank.Caption = "";
            this.cboFeeBank.CaptionHeight = 17;
            this.cboFeeBank.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboFeeBank.ColumnCaptionHeight = 18;
            this.cboFeeBank.ColumnFooterHeight = 18;
            this.cboFeeBank.ColumnHeaders = false;
            this.cboFeeBank.ContentHeight = 16;
            this.cboFeeBank.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboFeeBank.DropdownPosition = global::C1.Win.C1List.DropdownPositionEnum.AlignLeftOutsideBottom;
            this.cboFeeBank.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboFeeBank.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboFeeBank.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboFeeBank.EditorHeight = 16;
            this.cboFeeBank.ExtendRightColumn = true;
            this.cboFeeBank.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboFeeBank.Images"))));
            this.cboFeeBank.ItemHeight = 15;
            this.cboFeeBank.Location = new global::System.Drawing.Point(130, 158);
            this.cboFeeBank.MatchEntryTimeout = ((long)(2000));
            this.cboFeeBank.MaxDropDownItems = ((short)(5));
            this.cboFeeBank.MaxLength = 32767;
            this.cboFeeBank.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboFeeBank.Name = "cboFeeBank";
            this.cboFeeBank.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboFeeBank.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboFeeBank.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboFeeBank.Size = new global::System.Drawing.Size(386, 22);
            this.cboFeeBank.TabIndex = 25;
            this.cboFeeBank.PropBag = resources.GetString("cboFeeBank.PropBag");
            // 
            // cboBelong
            // 
            this.cboBelong.AddItemSeparator = ';';
            this.cboBelong.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.cboBelong.Caption = "";
            this.cboBelong.CaptionHeight = 17;
            this.cboBelong.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboBelong.ColumnCaptionHeight = 18;
            this.cboBelong.ColumnFooterHeight = 18;
            this.cboBelong.ColumnHeaders = false;
            this.cboBelong.ContentHeight = 16;
            this.cboBelong.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboBelong.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboBelong.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboBelong.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboBelong.EditorHeight = 16;
            this.cboBelong.ExtendRightColumn = true;
            this.cboBelong.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboBelong.Images"))));
            this.cboBelong.ItemHeight = 15;
            this.cboBelong.Location = new global::System.Drawing.Point(435, 15);
            this.cboBelong.MatchEntryTimeout = ((long)(2000));
            this.cboBelong.MaxDropDownItems = ((short)(5));
            this.cboBelong.MaxLength = 32767;
            this.cboBelong.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboBelong.Name = "cboBelong";
            this.cboBelong.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboBelong.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboBelong.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboBelong.Size = new global::System.Drawing.Size(284, 22);
            this.cboBelong.TabIndex = 3;
            this.cboBelong.PropBag = resources.GetString("cboBelong.PropBag");
            // 
            // cboCorpType
            // 
            this.cboCorpType.AddItemSeparator = ';';
            this.cboCorpType.Caption = "";
            this.cboCorpType.CaptionHeight = 17;
            this.cboCorpType.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorpType.ColumnCaptionHeight = 18;
            this.cboCorpType.ColumnFooterHeight = 18;
            this.cboCorpType.ColumnHeaders = false;
            this.cboCorpType.ContentHeight = 16;
            this.cboCorpType.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboCorpType.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboCorpType.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorpType.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboCorpType.EditorHeight = 16;
            this.cboCorpType.ExtendRightColumn = true;
            this.cboCorpType.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboCorpType.Images"))));
            this.cboCorpType.ItemHeight = 15;
            this.cboCorpType.Location = new global::System.Drawing.Point(74, 15);
            this.cboCorpType.MatchEntryTimeout = ((long)(2000));
            this.cboCorpType.MaxDropDownItems = ((short)(5));
            this.cboCorpType.MaxLength = 32767;
            this.cboCorpType.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboCorpType.Name = "cboCorpType";
            this.cboCorpType.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboCorpType.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboCorpType.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboCorpType.Size = new global::System.Drawing.Size(284, 22);
            this.cboCorpType.TabIndex = 1;
            this.cboCorpType.PropBag = resources.GetString("cboCorpType.PropBag");
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label18.Location = new global::System.Drawing.Point(376, 20);
            this.label18.Name = "label18";
            this.label18.Size = new global::System.Drawing.Size(53, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "隶属关系";
            this.label18.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new global::System.Drawing.Point(26, 134);
            this.label25.Name = "label25";
            this.label25.Size = new global::System.Drawing.Size(101, 12);
            this.label25.TabIndex = 22;
            this.label25.Text = "主管部门或总机构";
            this.label25.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFeeBankName
            // 
            this.lblFeeBankName.AutoSize = true;
            this.lblFeeBankName.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFeeBankName.ForeColor = global::System.Drawing.Color.Black;
            this.lblFeeBankName.Location = new global::System.Drawing.Point(38, 192);
            this.lblFeeBankName.Name = "lblFeeBankName";
            this.lblFeeBankName.Size = new global::System.Drawing.Size(89, 12);
            this.lblFeeBankName.TabIndex = 27;
            this.lblFeeBankName.Text = "缴费户开户全称";
            this.lblFeeBankName.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label47.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label47.Location = new global::System.Drawing.Point(15, 20);
            this.label47.Name = "label47";
            this.label47.Size = new global::System.Drawing.Size(53, 12);
            this.label47.TabIndex = 0;
            this.label47.Text = "单位类型";
            this.label47.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFeeBank
            // 
            this.lblFeeBank.AutoSize = true;
            this.lblFeeBank.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFeeBank.ForeColor = global::System.Drawing.Color.Black;
            this.lblFeeBank.Location = new global::System.Drawing.Point(38, 163);
            this.lblFeeBank.Name = "lblFeeBank";
            this.lblFeeBank.Size = new global::System.Drawing.Size(89, 12);
            this.lblFeeBank.TabIndex = 24;
            this.lblFeeBank.Text = "缴费户开户银行";
            this.lblFeeBank.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSuperior
            // 
            this.txtSuperior.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtSuperior.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSuperior.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtSuperior.Location = new global::System.Drawing.Point(130, 130);
            this.txtSuperior.MaxLength = 50;
            this.txtSuperior.Name = "txtSuperior";
            this.txtSuperior.Size = new global::System.Drawing.Size(589, 21);
            this.txtSuperior.TabIndex = 23;
            // 
            // lblFeeBankCode
            // 
            this.lblFeeBankCode.AutoSize = true;
            this.lblFeeBankCode.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFeeBankCode.ForeColor = global::System.Drawing.Color.Black;
            this.lblFeeBankCode.Location = new global::System.Drawing.Point(427, 192);
            this.lblFeeBankCode.Name = "lblFeeBankCode";
            this.lblFeeBankCode.Size = new global::System.Drawing.Size(89, 12);
            this.lblFeeBankCode.TabIndex = 29;
            this.lblFeeBankCode.Text = "缴费户开户帐号";
            this.lblFeeBankCode.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFeeBankAccount
            // 
            this.txtFeeBankAccount.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtFeeBankAccount.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFeeBankAccount.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtFeeBankAccount.Location = new global::System.Drawing.Point(522, 188);
            this.txtFeeBankAccount.MaxLength = 30;
            this.txtFeeBankAccount.Name = "txtFeeBankAccount";
            this.txtFeeBankAccount.Size = new global::System.Drawing.Size(197, 21);
            this.txtFeeBankAccount.TabIndex = 30;
            // 
            // txtFeeBank
            // 
            this.txtFeeBank.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtFeeBank.BackColor = global::System.Drawing.SystemColors.Info;
            this.txtFeeBank.Enabled = false;
            this.txtFeeBank.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFeeBank.Location = new global::System.Drawing.Point(522, 159);
            this.txtFeeBank.Name = "txtFeeBank";
            this.txtFeeBank.ReadOnly = true;
            this.txtFeeBank.Size = new global::System.Drawing.Size(197, 21);
            this.txtFeeBank.TabIndex = 26;
            this.txtFeeBank.TabStop = false;
            // 
            // txtFeeBankAccName
            // 
            this.txtFeeBankAccName.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFeeBankAccName.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtFeeBankAccName.Location = new global::System.Drawing.Point(130, 188);
            this.txtFeeBankAccName.MaxLength = 100;
            this.txtFeeBankAccName.Name = "txtFeeBankAccName";
            this.txtFeeBankAccName.Size = new global::System.Drawing.Size(291, 21);
            this.txtFeeBankAccName.TabIndex = 28;
            // 
            // txtApproveCorp
            // 
            this.txtApproveCorp.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtApproveCorp.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtApproveCorp.Location = new global::System.Drawing.Point(74, 23);
            this.txtApproveCorp.MaxLength = 50;
            this.txtApproveCorp.Name = "txtApproveCorp";
            this.txtApproveCorp.Size = new global::System.Drawing.Size(283, 21);
            this.txtApproveCorp.TabIndex = 1;
            // 
            // txtIncoLicenceDate
            // 
            this.txtIncoLicenceDate.Calendar.AnnuallyBoldedDates = new global::System.DateTime[0];
            this.txtIncoLicenceDate.Calendar.BoldedDates = new global::System.DateTime[0];
            this.txtIncoLicenceDate.Calendar.ClearText = "&Clear";
            this.txtIncoLicenceDate.Calendar.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIncoLicenceDate.Calendar.Margin = new global::System.Windows.Forms.Padding(0);
            this.txtIncoLicenceDate.Calendar.MonthlyBoldedDates = new global::System.DateTime[0];
            this.txtIncoLicenceDate.Calendar.SelectedDate = new global::System.DateTime(2008, 7, 1, 0, 0, 0, 0);
            this.txtIncoLicenceDate.Calendar.TodayText = "&Today";
            this.txtIncoLicenceDate.Calendar.VisualStyleBaseStyle = global::C1.Win.C1Input.VisualStyle.System;
            this.txtIncoLicenceDate.CustomFormat = "yyyy-MM-dd";
            this.txtIncoLicenceDate.EmptyAsNull = true;
            this.txtIncoLicenceDate.FormatType = global::C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtIncoLicenceDate.Location = new global::System.Drawing.Point(74, 50);
            this.txtIncoLicenceDate.Name = "txtIncoLicenceDate";
            this.txtIncoLicenceDate.Size = new global::System.Drawing.Size(164, 21);
            this.txtIncoLicenceDate.TabIndex = 5;
            this.txtIncoLicenceDate.Tag = null;
            this.txtIncoLicenceDate.UserCultureOverride = false;
            this.txtIncoLicenceDate.VisibleButtons = global::C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtApproveFileNo
            // 
            this.txtApproveFileNo.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtApproveFileNo.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtApproveFileNo.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtApproveFileNo.Location = new global::System.Drawing.Point(576, 23);
            this.txtApproveFileNo.MaxLength = 20;
            this.txtApproveFileNo.Name = "txtApproveFileNo";
            this.txtApproveFileNo.Size = new global::System.Drawing.Size(135, 21);
            this.txtApproveFileNo.TabIndex = 5;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new global::System.Drawing.Point(363, 27);
            this.label19.Name = "label19";
            this.label19.Size = new global::System.Drawing.Size(53, 12);
            this.label19.TabIndex = 2;
            this.label19.Text = "批准日期";
            this.label19.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new global::System.Drawing.Point(15, 27);
            this.label20.Name = "label20";
            this.label20.Size = new global::System.Drawing.Size(53, 12);
            this.label20.TabIndex = 0;
            this.label20.Text = "批准单位";
            this.label20.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIncoRegAddr
            // 
            this.lblIncoRegAddr.AutoSize = true;
            this.lblIncoRegAddr.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIncoRegAddr.Location = new global::System.Drawing.Point(411, 54);
            this.lblIncoRegAddr.Name = "lblIncoRegAddr";
            this.lblIncoRegAddr.Size = new global::System.Drawing.Size(77, 12);
            this.lblIncoRegAddr.TabIndex = 9;
            this.lblIncoRegAddr.Text = "工商注册地址";
            this.lblIncoRegAddr.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.txtDelegateCellphone);
            this.groupBox2.Controls.Add(this.cboDelegateZJLX);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.txtDelegateTel);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.txtDelegateIDNo);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.txtDelegateName);
            this.groupBox2.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new global::System.Drawing.Point(3, 321);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new global::System.Drawing.Size(726, 90);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "法定代表人或负责人";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.ForeColor = global::System.Drawing.Color.Blue;
            this.label21.Location = new global::System.Drawing.Point(264, 28);
            this.label21.Name = "label21";
            this.label21.Size = new global::System.Drawing.Size(29, 12);
            this.label21.TabIndex = 2;
            this.label21.Text = "手机";
            this.label21.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDelegateCellphone
            // 
            this.txtDelegateCellphone.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDelegateCellphone.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtDelegateCellphone.Location = new global::System.Drawing.Point(299, 25);
            this.txtDelegateCellphone.MaxLength = 30;
            this.txtDelegateCellphone.Name = "txtDelegateCellphone";
            this.txtDelegateCellphone.Size = new global::System.Drawing.Size(151, 21);
            this.txtDelegateCellphone.TabIndex = 3;
            // 
            // cboDelegateZJLX
            // 
            this.cboDelegateZJLX.AddItemSeparator = ';';
            this.cboDelegateZJLX.Caption = "";
            this.cboDelegateZJLX.CaptionHeight = 17;
            this.cboDelegateZJLX.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboDelegateZJLX.ColumnCaptionHeight = 18;
            this.cboDelegateZJLX.ColumnFooterHeight = 18;
            this.cboDelegateZJLX.ColumnHeaders = false;
            this.cboDelegateZJLX.ContentHeight = 16;
            this.cboDelegateZJLX.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboDelegateZJLX.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboDelegateZJLX.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboDelegateZJLX.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboDelegateZJLX.EditorHeight = 16;
            this.cboDelegateZJLX.ExtendRightColumn = true;
            this.cboDelegateZJLX.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboDelegateZJLX.Images"))));
            this.cboDelegateZJLX.ItemHeight = 15;
            this.cboDelegateZJLX.Location = new global::System.Drawing.Point(74, 53);
            this.cboDelegateZJLX.MatchEntryTimeout = ((long)(2000));
            this.cboDelegateZJLX.MaxDropDownItems = ((short)(5));
            this.cboDelegateZJLX.MaxLength = 32767;
            this.cboDelegateZJLX.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboDelegateZJLX.Name = "cboDelegateZJLX";
            this.cboDelegateZJLX.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboDelegateZJLX.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboDelegateZJLX.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboDelegateZJLX.Size = new global::System.Drawing.Size(284, 22);
            this.cboDelegateZJLX.TabIndex = 7;
            this.cboDelegateZJLX.PropBag = resources.GetString("cboDelegateZJLX.PropBag");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label10.Location = new global::System.Drawing.Point(15, 58);
            this.label10.Name = "label10";
            this.label10.Size = new global::System.Drawing.Size(53, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "证件类型";
            this.label10.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label30.Location = new global::System.Drawing.Point(39, 28);
            this.label30.Name = "label30";
            this.label30.Size = new global::System.Drawing.Size(29, 12);
            this.label30.TabIndex = 0;
            this.label30.Text = "姓名";
            this.label30.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDelegateTel
            // 
            this.txtDelegateTel.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtDelegateTel.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDelegateTel.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtDelegateTel.Location = new global::System.Drawing.Point(491, 24);
            this.txtDelegateTel.MaxLength = 30;
            this.txtDelegateTel.Name = "txtDelegateTel";
            this.txtDelegateTel.Size = new global::System.Drawing.Size(220, 21);
            this.txtDelegateTel.TabIndex = 5;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label32.Location = new global::System.Drawing.Point(456, 28);
            this.label32.Name = "label32";
            this.label32.Size = new global::System.Drawing.Size(29, 12);
            this.label32.TabIndex = 4;
            this.label32.Text = "电话";
            this.label32.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDelegateIDNo
            // 
            this.txtDelegateIDNo.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDelegateIDNo.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtDelegateIDNo.Location = new global::System.Drawing.Point(491, 54);
            this.txtDelegateIDNo.MaxLength = 40;
            this.txtDelegateIDNo.Name = "txtDelegateIDNo";
            this.txtDelegateIDNo.Size = new global::System.Drawing.Size(220, 21);
            this.txtDelegateIDNo.TabIndex = 9;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label29.ForeColor = global::System.Drawing.Color.Blue;
            this.label29.Location = new global::System.Drawing.Point(432, 58);
            this.label29.Name = "label29";
            this.label29.Size = new global::System.Drawing.Size(53, 12);
            this.label29.TabIndex = 8;
            this.label29.Text = "证件号码";
            this.label29.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDelegateName
            // 
            this.txtDelegateName.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDelegateName.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtDelegateName.Location = new global::System.Drawing.Point(74, 24);
            this.txtDelegateName.MaxLength = 100;
            this.txtDelegateName.Name = "txtDelegateName";
            this.txtDelegateName.Size = new global::System.Drawing.Size(164, 21);
            this.txtDelegateName.TabIndex = 1;
            // 
            // txtIncoRegAddr
            // 
            this.txtIncoRegAddr.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtIncoRegAddr.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIncoRegAddr.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtIncoRegAddr.Location = new global::System.Drawing.Point(491, 50);
            this.txtIncoRegAddr.MaxLength = 300;
            this.txtIncoRegAddr.Name = "txtIncoRegAddr";
            this.txtIncoRegAddr.Size = new global::System.Drawing.Size(220, 21);
            this.txtIncoRegAddr.TabIndex = 10;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.Location = new global::System.Drawing.Point(517, 27);
            this.label34.Name = "label34";
            this.label34.Size = new global::System.Drawing.Size(53, 12);
            this.label34.TabIndex = 4;
            this.label34.Text = "批准文号";
            this.label34.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIncoLicenseNo
            // 
            this.txtIncoLicenseNo.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtIncoLicenseNo.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIncoLicenseNo.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtIncoLicenseNo.Location = new global::System.Drawing.Point(491, 21);
            this.txtIncoLicenseNo.MaxLength = 18;
            this.txtIncoLicenseNo.Name = "txtIncoLicenseNo";
            this.txtIncoLicenseNo.Size = new global::System.Drawing.Size(220, 21);
            this.txtIncoLicenseNo.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new global::System.Drawing.Point(390, 54);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(17, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "年";
            this.label4.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIncoLicenceDate
            // 
            this.lblIncoLicenceDate.AutoSize = true;
            this.lblIncoLicenceDate.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIncoLicenceDate.Location = new global::System.Drawing.Point(15, 54);
            this.lblIncoLicenceDate.Name = "lblIncoLicenceDate";
            this.lblIncoLicenceDate.Size = new global::System.Drawing.Size(53, 12);
            this.lblIncoLicenceDate.TabIndex = 4;
            this.lblIncoLicenceDate.Text = "发照日期";
            this.lblIncoLicenceDate.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIncoLicenseUsefulLife
            // 
            this.txtIncoLicenseUsefulLife.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIncoLicenseUsefulLife.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtIncoLicenseUsefulLife.Location = new global::System.Drawing.Point(299, 50);
            this.txtIncoLicenseUsefulLife.MaxLength = 3;
            this.txtIncoLicenseUsefulLife.Name = "txtIncoLicenseUsefulLife";
            this.txtIncoLicenseUsefulLife.Size = new global::System.Drawing.Size(88, 21);
            this.txtIncoLicenseUsefulLife.TabIndex = 7;
            // 
            // txtApproveDate
            // 
            this.txtApproveDate.Calendar.AnnuallyBoldedDates = new global::System.DateTime[0];
            this.txtApproveDate.Calendar.BoldedDates = new global::System.DateTime[0];
            this.txtApproveDate.Calendar.ClearText = "&Clear";
            this.txtApproveDate.Calendar.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtApproveDate.Calendar.Margin = new global::System.Windows.Forms.Padding(0);
            this.txtApproveDate.Calendar.MonthlyBoldedDates = new global::System.DateTime[0];
            this.txtApproveDate.Calendar.SelectedDate = new global::System.DateTime(2008, 7, 1, 0, 0, 0, 0);
            this.txtApproveDate.Calendar.TodayText = "&Today";
            this.txtApproveDate.Calendar.VisualStyleBaseStyle = global::C1.Win.C1Input.VisualStyle.System;
            this.txtApproveDate.CustomFormat = "yyyy-MM-dd";
            this.txtApproveDate.EmptyAsNull = true;
            this.txtApproveDate.FormatType = global::C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtApproveDate.Location = new global::System.Drawing.Point(422, 23);
            this.txtApproveDate.Name = "txtApproveDate";
            this.txtApproveDate.Size = new global::System.Drawing.Size(86, 21);
            this.txtApproveDate.TabIndex = 3;
            this.txtApproveDate.Tag = null;
            this.txtApproveDate.VisibleButtons = global::C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // cboIncoLicenseType
            // 
            this.cboIncoLicenseType.AddItemSeparator = ';';
            this.cboIncoLicenseType.Caption = "";
            this.cboIncoLicenseType.CaptionHeight = 17;
            this.cboIncoLicenseType.CharacterCasing = global::System.Windows.Forms.CharacterCasing.Normal;
            this.cboIncoLicenseType.ColumnCaptionHeight = 18;
            this.cboIncoLicenseType.ColumnFooterHeight = 18;
            this.cboIncoLicenseType.ColumnHeaders = false;
            this.cboIncoLicenseType.ContentHeight = 16;
            this.cboIncoLicenseType.DeadAreaBackColor = global::System.Drawing.Color.Empty;
            this.cboIncoLicenseType.EditorBackColor = global::System.Drawing.SystemColors.Window;
            this.cboIncoLicenseType.EditorFont = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboIncoLicenseType.EditorForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboIncoLicenseType.EditorHeight = 16;
            this.cboIncoLicenseType.ExtendRightColumn = true;
            this.cboIncoLicenseType.Images.Add(((global::System.Drawing.Image)(resources.GetObject("cboIncoLicenseType.Images"))));
            this.cboIncoLicenseType.ItemHeight = 15;
            this.cboIncoLicenseType.Location = new global::System.Drawing.Point(74, 20);
            this.cboIncoLicenseType.MatchEntryTimeout = ((long)(2000));
            this.cboIncoLicenseType.MaxDropDownItems = ((short)(5));
            this.cboIncoLicenseType.MaxLength = 32767;
            this.cboIncoLicenseType.MouseCursor = global::System.Windows.Forms.Cursors.Default;
            this.cboIncoLicenseType.Name = "cboIncoLicenseType";
            this.cboIncoLicenseType.RowDivider.Color = global::System.Drawing.Color.DarkGray;
            this.cboIncoLicenseType.RowDivider.Style = global::C1.Win.C1List.LineStyleEnum.None;
            this.cboIncoLicenseType.RowSubDividerColor = global::System.Drawing.Color.DarkGray;
            this.cboIncoLicenseType.Size = new global::System.Drawing.Size(343, 22);
            this.cboIncoLicenseType.TabIndex = 1;
            this.cboIncoLicenseType.PropBag = resources.GetString("cboIncoLicenseType.PropBag");
            // 
            // IncoLicenseUsefulLife
            // 
            this.IncoLicenseUsefulLife.AutoSize = true;
            this.IncoLicenseUsefulLife.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IncoLicenseUsefulLife.Location = new global::System.Drawing.Point(240, 54);
            this.IncoLicenseUsefulLife.Name = "IncoLicenseUsefulLife";
            this.IncoLicenseUsefulLife.Size = new global::System.Drawing.Size(53, 12);
            this.IncoLicenseUsefulLife.TabIndex = 6;
            this.IncoLicenseUsefulLife.Text = "有效期限";
            this.IncoLicenseUsefulLife.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIncoLicenseNo
            // 
            this.lblIncoLicenseNo.AutoSize = true;
            this.lblIncoLicenseNo.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIncoLicenseNo.Location = new global::System.Drawing.Point(435, 25);
            this.lblIncoLicenseNo.Name = "lblIncoLicenseNo";
            this.lblIncoLicenseNo.Size = new global::System.Drawing.Size(53, 12);
            this.lblIncoLicenseNo.TabIndex = 2;
            this.lblIncoLicenseNo.Text = "执照号码";
            this.lblIncoLicenseNo.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIncoLicenseType
            // 
            this.lblIncoLicenseType.AutoSize = true;
            this.lblIncoLicenseType.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblIncoLicenseType.Location = new global::System.Drawing.Point(15, 25);
            this.lblIncoLicenseType.Name = "lblIncoLicenseType";
            this.lblIncoLicenseType.Size = new global::System.Drawing.Size(53, 12);
            this.lblIncoLicenseType.TabIndex = 0;
            this.lblIncoLicenseType.Text = "执照类型";
            this.lblIncoLicenseType.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageSheetReg
            // 
            this.tabPageSheetReg.Controls.Add(this.groupBox2);
            this.tabPageSheetReg.Controls.Add(this.groupBox1);
            this.tabPageSheetReg.Controls.Add(this.groupBox7);
            this.tabPageSheetReg.Controls.Add(this.groupBox5);
            this.tabPageSheetReg.Location = new global::System.Drawing.Point(4, 21);
            this.tabPageSheetReg.Name = "tabPageSheetReg";
            this.tabPageSheetReg.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageSheetReg.Size = new global::System.Drawing.Size(732, 413);
            this.tabPageSheetReg.TabIndex = 3;
            this.tabPageSheetReg.Text = "社会保险共有信息1";
            this.tabPageSheetReg.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtApproveDate);
            this.groupBox1.Controls.Add(this.txtApproveCorp);
            this.groupBox1.Controls.Add(this.txtApproveFileNo);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new global::System.Drawing.Point(3, 265);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new global::System.Drawing.Size(726, 56);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "批准成立信息";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtIncoRegAddr);
            this.groupBox7.Controls.Add(this.lblIncoRegAddr);
            this.groupBox7.Controls.Add(this.txtIncoLicenceDate);
            this.groupBox7.Controls.Add(this.txtIncoLicenseNo);
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Controls.Add(this.lblIncoLicenceDate);
            this.groupBox7.Controls.Add(this.cboIncoLicenseType);
            this.groupBox7.Controls.Add(this.IncoLicenseUsefulLife);
            this.groupBox7.Controls.Add(this.txtIncoLicenseUsefulLife);
            this.groupBox7.Controls.Add(this.lblIncoLicenseNo);
            this.groupBox7.Controls.Add(this.lblIncoLicenseType);
            this.groupBox7.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Location = new global::System.Drawing.Point(3, 180);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new global::System.Drawing.Size(726, 85);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "工商登记执照信息（执照号码为统一社会信用代码）";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtEmail);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.txtURL);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.txtFax);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.txtShortName);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.label63);
            this.groupBox5.Controls.Add(this.label55);
            this.groupBox5.Controls.Add(this.label54);
            this.groupBox5.Controls.Add(this.txtAddress);
            this.groupBox5.Controls.Add(this.txtCorpName);
            this.groupBox5.Controls.Add(this.txtZip);
            this.groupBox5.Controls.Add(this.txtCorpTel);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.txtOrgCode);
            this.groupBox5.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new global::System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new global::System.Drawing.Size(726, 177);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmail.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEmail.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtEmail.Location = new global::System.Drawing.Point(491, 144);
            this.txtEmail.MaxLength = 60;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new global::System.Drawing.Size(220, 21);
            this.txtEmail.TabIndex = 19;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new global::System.Drawing.Point(432, 148);
            this.label14.Name = "label14";
            this.label14.Size = new global::System.Drawing.Size(53, 12);
            this.label14.TabIndex = 18;
            this.label14.Text = "电子邮件";
            this.label14.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtURL
            // 
            this.txtURL.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtURL.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtURL.Location = new global::System.Drawing.Point(82, 144);
            this.txtURL.MaxLength = 50;
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new global::System.Drawing.Size(334, 21);
            this.txtURL.TabIndex = 17;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new global::System.Drawing.Point(27, 148);
            this.label12.Name = "label12";
            this.label12.Size = new global::System.Drawing.Size(53, 12);
            this.label12.TabIndex = 16;
            this.label12.Text = "单位网址";
            this.label12.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFax
            // 
            this.txtFax.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtFax.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFax.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtFax.Location = new global::System.Drawing.Point(491, 113);
            this.txtFax.MaxLength = 20;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new global::System.Drawing.Size(220, 21);
            this.txtFax.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new global::System.Drawing.Point(456, 117);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(29, 12);
            this.label9.TabIndex = 14;
            this.label9.Text = "传真";
            this.label9.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtShortName
            // 
            this.txtShortName.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtShortName.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtShortName.Location = new global::System.Drawing.Point(82, 113);
            this.txtShortName.MaxLength = 20;
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.Size = new global::System.Drawing.Size(334, 21);
            this.txtShortName.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.Location = new global::System.Drawing.Point(2, 24);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(197, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "统一社会信用代码（组织机构代码）";
            this.label3.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label63.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label63.Location = new global::System.Drawing.Point(3, 86);
            this.label63.Name = "label63";
            this.label63.Size = new global::System.Drawing.Size(77, 12);
            this.label63.TabIndex = 8;
            this.label63.Text = "单位办公地址";
            this.label63.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label55.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label55.Location = new global::System.Drawing.Point(456, 86);
            this.label55.Name = "label55";
            this.label55.Size = new global::System.Drawing.Size(29, 12);
            this.label55.TabIndex = 10;
            this.label55.Text = "邮编";
            this.label55.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label54.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label54.Location = new global::System.Drawing.Point(456, 55);
            this.label54.Name = "label54";
            this.label54.Size = new global::System.Drawing.Size(29, 12);
            this.label54.TabIndex = 6;
            this.label54.Text = "电话";
            this.label54.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddress
            // 
            this.txtAddress.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAddress.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtAddress.Location = new global::System.Drawing.Point(82, 82);
            this.txtAddress.MaxLength = 200;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new global::System.Drawing.Size(334, 21);
            this.txtAddress.TabIndex = 9;
            // 
            // txtCorpName
            // 
            this.txtCorpName.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCorpName.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtCorpName.Location = new global::System.Drawing.Point(82, 51);
            this.txtCorpName.MaxLength = 100;
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.Size = new global::System.Drawing.Size(334, 21);
            this.txtCorpName.TabIndex = 5;
            // 
            // txtZip
            // 
            this.txtZip.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtZip.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZip.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtZip.Location = new global::System.Drawing.Point(491, 82);
            this.txtZip.MaxLength = 6;
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new global::System.Drawing.Size(220, 21);
            this.txtZip.TabIndex = 11;
            // 
            // txtCorpTel
            // 
            this.txtCorpTel.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorpTel.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCorpTel.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtCorpTel.Location = new global::System.Drawing.Point(491, 51);
            this.txtCorpTel.MaxLength = 30;
            this.txtCorpTel.Name = "txtCorpTel";
            this.txtCorpTel.Size = new global::System.Drawing.Size(220, 21);
            this.txtCorpTel.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label2.Location = new global::System.Drawing.Point(27, 55);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "单位名称";
            this.label2.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOrgCode
            // 
            this.txtOrgCode.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrgCode.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOrgCode.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtOrgCode.Location = new global::System.Drawing.Point(203, 20);
            this.txtOrgCode.MaxLength = 18;
            this.txtOrgCode.Name = "txtOrgCode";
            this.txtOrgCode.ReadOnly = true;
            this.txtOrgCode.Size = new global::System.Drawing.Size(508, 21);
            this.txtOrgCode.TabIndex = 3;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = global::System.Drawing.SystemColors.Control;
            this.btnExit.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.btnExit.Location = new global::System.Drawing.Point(631, 11);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new global::System.Drawing.Size(90, 27);
            this.btnExit.TabIndex = 3;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new global::System.EventHandler(this.btnExit_Click);
            // 
            // tabInfor
            // 
            this.tabInfor.Controls.Add(this.tabPageSheetReg);
            this.tabInfor.Controls.Add(this.tabPageSheetReg2);
            this.tabInfor.Controls.Add(this.tabPageSheetRegSixian);
            this.tabInfor.Controls.Add(this.tabPageSheetRegMedical);
            this.tabInfor.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tabInfor.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabInfor.ItemSize = new global::System.Drawing.Size(0, 17);
            this.tabInfor.Location = new global::System.Drawing.Point(0, 0);
            this.tabInfor.Name = "tabInfor";
            this.tabInfor.SelectedIndex = 0;
            this.tabInfor.Size = new global::System.Drawing.Size(740, 438);
            this.tabInfor.SizeMode = global::System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabInfor.TabIndex = 2;
            // 
            // tabPageSheetReg2
            // 
            this.tabPageSheetReg2.Controls.Add(this.groupBox3);
            this.tabPageSheetReg2.Controls.Add(this.groupBox4);
            this.tabPageSheetReg2.Location = new global::System.Drawing.Point(4, 21);
            this.tabPageSheetReg2.Name = "tabPageSheetReg2";
            this.tabPageSheetReg2.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPageSheetReg2.Size = new global::System.Drawing.Size(732, 413);
            this.tabPageSheetReg2.TabIndex = 4;
            this.tabPageSheetReg2.Text = "社会保险共有信息2";
            this.tabPageSheetReg2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.txtFeeManagerTel);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.txtFeeManager);
            this.groupBox3.Controls.Add(this.txtFeeManagerCellphone);
            this.groupBox3.Controls.Add(this.txtFeeManagerDept);
            this.groupBox3.Location = new global::System.Drawing.Point(3, 312);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new global::System.Drawing.Size(726, 89);
            this.groupBox3.TabIndex = 44;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "单位经办人（缴费业务）";
            // 
            // label15
            // 
            this.label15.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = global::System.Drawing.Color.Blue;
            this.label15.Location = new global::System.Drawing.Point(456, 56);
            this.label15.Name = "label15";
            this.label15.Size = new global::System.Drawing.Size(29, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "手机";
            this.label15.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label28
            // 
            this.label28.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.label28.AutoSize = true;
            this.label28.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label28.Location = new global::System.Drawing.Point(432, 29);
            this.label28.Name = "label28";
            this.label28.Size = new global::System.Drawing.Size(53, 12);
            this.label28.TabIndex = 2;
            this.label28.Text = "所在部门";
            this.label28.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFeeManagerTel
            // 
            this.txtFeeManagerTel.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtFeeManagerTel.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFeeManagerTel.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtFeeManagerTel.Location = new global::System.Drawing.Point(74, 52);
            this.txtFeeManagerTel.MaxLength = 20;
            this.txtFeeManagerTel.Name = "txtFeeManagerTel";
            this.txtFeeManagerTel.Size = new global::System.Drawing.Size(283, 21);
            this.txtFeeManagerTel.TabIndex = 5;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label27.Location = new global::System.Drawing.Point(39, 56);
            this.label27.Name = "label27";
            this.label27.Size = new global::System.Drawing.Size(29, 12);
            this.label27.TabIndex = 4;
            this.label27.Text = "电话";
            this.label27.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label31.Location = new global::System.Drawing.Point(39, 29);
            this.label31.Name = "label31";
            this.label31.Size = new global::System.Drawing.Size(29, 12);
            this.label31.TabIndex = 0;
            this.label31.Text = "姓名";
            this.label31.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFeeManager
            // 
            this.txtFeeManager.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtFeeManager.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFeeManager.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtFeeManager.Location = new global::System.Drawing.Point(74, 25);
            this.txtFeeManager.MaxLength = 50;
            this.txtFeeManager.Name = "txtFeeManager";
            this.txtFeeManager.Size = new global::System.Drawing.Size(283, 21);
            this.txtFeeManager.TabIndex = 1;
            // 
            // txtFeeManagerCellphone
            // 
            this.txtFeeManagerCellphone.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtFeeManagerCellphone.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFeeManagerCellphone.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtFeeManagerCellphone.Location = new global::System.Drawing.Point(491, 52);
            this.txtFeeManagerCellphone.MaxLength = 11;
            this.txtFeeManagerCellphone.Name = "txtFeeManagerCellphone";
            this.txtFeeManagerCellphone.Size = new global::System.Drawing.Size(197, 21);
            this.txtFeeManagerCellphone.TabIndex = 7;
            // 
            // txtFeeManagerDept
            // 
            this.txtFeeManagerDept.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtFeeManagerDept.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFeeManagerDept.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.txtFeeManagerDept.Location = new global::System.Drawing.Point(491, 25);
            this.txtFeeManagerDept.MaxLength = 50;
            this.txtFeeManagerDept.Name = "txtFeeManagerDept";
            this.txtFeeManagerDept.Size = new global::System.Drawing.Size(197, 21);
            this.txtFeeManagerDept.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnExport);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new global::System.Drawing.Point(0, 489);
            this.panel2.Name = "panel2";
            this.panel2.Size = new global::System.Drawing.Size(740, 48);
            this.panel2.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnExport.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.BackColor = global::System.Drawing.SystemColors.Control;
            this.btnExport.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.btnExport.Location = new global::System.Drawing.Point(537, 11);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new global::System.Drawing.Size(90, 27);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "报盘[&E]";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new global::System.EventHandler(this.btnExport_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = global::System.Drawing.SystemColors.Control;
            this.btnClear.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.btnClear.Location = new global::System.Drawing.Point(255, 11);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new global::System.Drawing.Size(90, 27);
            this.btnClear.TabIndex = 0;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new global::System.EventHandler(this.btnClear_Click);
            // 
            // btnReset
            // 
            this.btnPrint.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = global::System.Drawing.SystemColors.Control;
            this.btnPrint.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.btnPrint.Location = new global::System.Drawing.Point(443, 11);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new global::System.Drawing.Size(90, 27);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "打印[&P]";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new global::System.EventHandler(this.btnPrint_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.BackColor = global::System.Drawing.SystemColors.Control;
            this.btnQuery.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.btnQuery.Location = new global::System.Drawing.Point(349, 11);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new global::System.Drawing.Size(90, 27);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new global::System.EventHandler(this.btnQuery_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox8);
            this.panel3.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new global::System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new global::System.Drawing.Size(740, 51);
            this.panel3.TabIndex = 4;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cboCorp);
            this.groupBox8.Controls.Add(this.label36);
            this.groupBox8.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Location = new global::System.Drawing.Point(0, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new global::System.Drawing.Size(740, 51);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "查询条件";
            // 
            // txtQueryOrgCode
            // 
            this.cboCorp.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.cboCorp.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.cboCorp.Location = new global::System.Drawing.Point(214, 20);
                        this.cboCorp.Name = "cboCorp";
            this.cboCorp.Size = new global::System.Drawing.Size(373, 21);
            this.cboCorp.TabIndex = 3;
            this.cboCorp.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.cboCorp_KeyUp);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new global::System.Drawing.Font("宋体", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label36.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label36.Location = new global::System.Drawing.Point(23, 24);
            this.label36.Name = "label36";
            this.label36.Size = new global::System.Drawing.Size(197, 12);
            this.label36.TabIndex = 2;
            this.label36.Text = "单位名称（统一社会信用代码）";
            this.label36.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.splitContainer1);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.gridCorpList);
            this.splitContainer1.Panel1.Controls.Add(this.lblCountCorp);
            this.splitContainer1.Panel1.Controls.Add(this.txtCountCorp);
            this.splitContainer1.Panel2.Controls.Add(this.tabInfor);
            this.splitContainer1.Size = new global::System.Drawing.Size(740, 438);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.TabIndex = 0;
            // 
            // gridCorpList
            // 
            this.gridCorpList.AllowEditing = false;
            this.gridCorpList.AutoGenerateColumns = false;
            this.gridCorpList.ColumnInfo = resources.GetString("gridCorpList.ColumnInfo");
            this.gridCorpList.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
            this.gridCorpList.Location = new global::System.Drawing.Point(0, 0);
            this.gridCorpList.Name = "gridCorpList";
            this.gridCorpList.SelectionMode = global::C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gridCorpList.Size = new global::System.Drawing.Size(740, 122);
            this.gridCorpList.TabIndex = 0;
            this.gridCorpList.SelChange += new global::System.EventHandler(this.gridCorpList_SelChange);
            // 
            // lblCountCorp
            // 
            this.lblCountCorp.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountCorp.AutoSize = true;
            this.lblCountCorp.Location = new global::System.Drawing.Point(580, 130);
            this.lblCountCorp.Name = "lblCountCorp";
            this.lblCountCorp.Text = "单位数";
            // 
            // txtCountCorp
            // 
            this.txtCountCorp.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
            this.txtCountCorp.Location = new global::System.Drawing.Point(630, 126);
            this.txtCountCorp.Name = "txtCountCorp";
            this.txtCountCorp.ReadOnly = true;
            this.txtCountCorp.Size = new global::System.Drawing.Size(100, 21);
            this.txtCountCorp.TabIndex = 1;
            this.panel4.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new global::System.Drawing.Point(0, 51);
            this.panel4.Name = "panel4";
            this.panel4.Size = new global::System.Drawing.Size(740, 438);
            this.panel4.TabIndex = 5;
            // 
            // ManagePreregistrationCorpInfoForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(740, 537);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.KeyPreview = true;
            this.Load += new global::System.EventHandler(this.QueryPreregistrationCorpInfoFormForm_Load);
            this.Name = "QueryPreregistrationCorpInfoForm";
            this.Text = "预登记单位信息查询";
            this.tabPageSheetRegSixian.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboTradeRate)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboFeeBelongDept)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboBalanceCyc)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboSpecialID)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboJoinWay)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboFeeArea)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtConfDate)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboTranstype)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboFeeType)).EndInit();
            this.tabPageSheetRegMedical.ResumeLayout(false);
            this.tabPageSheetRegMedical.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboPayArea)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboPayBank)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboDistrict)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboDelegateCorpType)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboTradeCode)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboEcoType)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboTradeProperty)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboFeeBank)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboBelong)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboCorpType)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtIncoLicenceDate)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboDelegateZJLX)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtApproveDate)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cboIncoLicenseType)).EndInit();
            this.tabPageSheetReg.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabInfor.ResumeLayout(false);
            this.tabPageSheetReg2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    
        private global::System.ComponentModel.IContainer components = null;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.CheckBox chboBearing;
        private global::System.Windows.Forms.CheckBox chboCompo;
        private global::System.Windows.Forms.CheckBox chboUnemployment;
        private global::System.Windows.Forms.CheckBox chboMedical;
        private global::System.Windows.Forms.CheckBox chboEndowment;
        private global::System.Windows.Forms.Label label37;
        private global::System.Windows.Forms.TextBox txtPayBankAccName;
        private global::System.Windows.Forms.TabPage tabPageSheetRegSixian;
        private global::System.Windows.Forms.Panel panel1;
        private global::C1.Win.C1List.C1Combo cboTradeRate;
        private global::C1.Win.C1List.C1Combo cboFeeBelongDept;
        private global::System.Windows.Forms.Label lblFeeBelongDept;
        private global::C1.Win.C1List.C1Combo cboBalanceCyc;
        private global::System.Windows.Forms.Label lblBalanceCyc;
        private global::C1.Win.C1List.C1Combo cboSpecialID;
        private global::System.Windows.Forms.Label label48;
        private global::System.Windows.Forms.Label lblTradeRate;
        private global::C1.Win.C1List.C1Combo cboJoinWay;
        private global::System.Windows.Forms.Label label13;
        private global::System.Windows.Forms.GroupBox groupBox6;
        private global::System.Windows.Forms.Label lblPayManagerCellphone;
        private global::System.Windows.Forms.Label lblPayManagerDept;
        private global::System.Windows.Forms.TextBox txtPayManagerTel;
        private global::System.Windows.Forms.Label lblPayManagerTel;
        private global::System.Windows.Forms.Label lblPayManager;
        private global::System.Windows.Forms.TextBox txtPayManager;
        private global::System.Windows.Forms.TextBox txtPayManagerCellphone;
        private global::System.Windows.Forms.TextBox txtPayManagerDept;
        private global::System.Windows.Forms.Label lblPayBankCode;
        private global::System.Windows.Forms.TextBox txtPayBank;
        private global::System.Windows.Forms.Label lblFeeArea;
        private global::C1.Win.C1List.C1Combo cboFeeArea;
        private global::System.Windows.Forms.Label lblFeeType;
        private global::C1.Win.C1Input.C1DateEdit txtConfDate;
        private global::C1.Win.C1List.C1Combo cboTranstype;
        private global::C1.Win.C1List.C1Combo cboFeeType;
        private global::System.Windows.Forms.Label lbTranstype;
        private global::System.Windows.Forms.Label lblConfDate;
        private global::System.Windows.Forms.Label label35;
        private global::System.Windows.Forms.TabPage tabPageSheetRegMedical;
        private global::C1.Win.C1List.C1Combo cboPayArea;
        private global::System.Windows.Forms.TextBox txtPayBankAccount;
        private global::System.Windows.Forms.GroupBox groupBox4;
        private global::System.Windows.Forms.Label lblPayBankName;
        private global::C1.Win.C1List.C1Combo cboPayBank;
        private global::System.Windows.Forms.Label lblPayBank;
        private global::C1.Win.C1List.C1Combo cboDistrict;
        private global::System.Windows.Forms.Label label64;
        private global::System.Windows.Forms.Label lblEcoType;
        private global::C1.Win.C1List.C1Combo cboDelegateCorpType;
        private global::System.Windows.Forms.Label label16;
        private global::C1.Win.C1List.C1Combo cboTradeCode;
        private global::C1.Win.C1List.C1Combo cboEcoType;
        private global::System.Windows.Forms.Label label17;
        private global::System.Windows.Forms.Label label33;
        private global::C1.Win.C1List.C1Combo cboTradeProperty;
        private global::C1.Win.C1List.C1Combo cboFeeBank;
        private global::C1.Win.C1List.C1Combo cboBelong;
        private global::C1.Win.C1List.C1Combo cboCorpType;
        private global::System.Windows.Forms.Label label18;
        private global::System.Windows.Forms.Label label25;
        private global::System.Windows.Forms.Label lblFeeBankName;
        private global::System.Windows.Forms.Label label47;
        private global::System.Windows.Forms.Label lblFeeBank;
        private global::System.Windows.Forms.TextBox txtSuperior;
        private global::System.Windows.Forms.Label lblFeeBankCode;
        private global::System.Windows.Forms.TextBox txtFeeBankAccount;
        private global::System.Windows.Forms.TextBox txtFeeBank;
        private global::System.Windows.Forms.TextBox txtFeeBankAccName;
        private global::System.Windows.Forms.TextBox txtApproveCorp;
        private global::C1.Win.C1Input.C1DateEdit txtIncoLicenceDate;
        private global::System.Windows.Forms.TextBox txtApproveFileNo;
        private global::System.Windows.Forms.Label label19;
        private global::System.Windows.Forms.Label label20;
        private global::System.Windows.Forms.Label lblIncoRegAddr;
        private global::System.Windows.Forms.GroupBox groupBox2;
        private global::System.Windows.Forms.Label label21;
        private global::System.Windows.Forms.TextBox txtDelegateCellphone;
        private global::C1.Win.C1List.C1Combo cboDelegateZJLX;
        private global::System.Windows.Forms.Label label10;
        private global::System.Windows.Forms.Label label30;
        private global::System.Windows.Forms.TextBox txtDelegateTel;
        private global::System.Windows.Forms.Label label32;
        private global::System.Windows.Forms.TextBox txtDelegateIDNo;
        private global::System.Windows.Forms.Label label29;
        private global::System.Windows.Forms.TextBox txtDelegateName;
        private global::System.Windows.Forms.TextBox txtIncoRegAddr;
        private global::System.Windows.Forms.Label label34;
        private global::System.Windows.Forms.TextBox txtIncoLicenseNo;
        private global::System.Windows.Forms.Label label4;
        private global::System.Windows.Forms.Label lblIncoLicenceDate;
        private global::System.Windows.Forms.TextBox txtIncoLicenseUsefulLife;
        private global::C1.Win.C1Input.C1DateEdit txtApproveDate;
        private global::C1.Win.C1List.C1Combo cboIncoLicenseType;
        private global::System.Windows.Forms.Label IncoLicenseUsefulLife;
        private global::System.Windows.Forms.Label lblIncoLicenseNo;
        private global::System.Windows.Forms.Label lblIncoLicenseType;
        private global::System.Windows.Forms.TabPage tabPageSheetReg;
        private global::System.Windows.Forms.GroupBox groupBox1;
        private global::System.Windows.Forms.GroupBox groupBox7;
        private global::System.Windows.Forms.GroupBox groupBox5;
        private global::System.Windows.Forms.TextBox txtEmail;
        private global::System.Windows.Forms.Label label14;
        private global::System.Windows.Forms.TextBox txtURL;
        private global::System.Windows.Forms.Label label12;
        private global::System.Windows.Forms.TextBox txtFax;
        private global::System.Windows.Forms.Label label9;
        private global::System.Windows.Forms.TextBox txtShortName;
        private global::System.Windows.Forms.Label label3;
        private global::System.Windows.Forms.Label label63;
        private global::System.Windows.Forms.Label label55;
        private global::System.Windows.Forms.Label label54;
        private global::System.Windows.Forms.TextBox txtAddress;
        private global::System.Windows.Forms.TextBox txtCorpName;
        private global::System.Windows.Forms.TextBox txtZip;
        private global::System.Windows.Forms.TextBox txtCorpTel;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.TextBox txtOrgCode;
        private global::System.Windows.Forms.Button btnExit;
        private global::System.Windows.Forms.TabControl tabInfor;
        private global::System.Windows.Forms.TabPage tabPageSheetReg2;
        private global::System.Windows.Forms.GroupBox groupBox3;
        private global::System.Windows.Forms.Label label15;
        private global::System.Windows.Forms.Label label28;
        private global::System.Windows.Forms.TextBox txtFeeManagerTel;
        private global::System.Windows.Forms.Label label27;
        private global::System.Windows.Forms.Label label31;
        private global::System.Windows.Forms.TextBox txtFeeManager;
        private global::System.Windows.Forms.TextBox txtFeeManagerCellphone;
        private global::System.Windows.Forms.TextBox txtFeeManagerDept;
        private global::System.Windows.Forms.Panel panel2;
        private global::System.Windows.Forms.Button btnExport;
        private global::System.Windows.Forms.Button btnClear;
        private global::System.Windows.Forms.Button btnPrint;
        private global::System.Windows.Forms.Button btnQuery;
        private global::System.Windows.Forms.Panel panel3;
        private global::System.Windows.Forms.GroupBox groupBox8;
        private global::C1.Win.C1List.C1Combo cboCorp;
        private global::System.Windows.Forms.SplitContainer splitContainer1;
        private global::C1.Win.C1FlexGrid.C1FlexGrid gridCorpList;
        private global::C1.Win.C1Input.C1TextBox txtCountCorp;
        private global::System.Windows.Forms.Label lblCountCorp;
        private global::System.Windows.Forms.Label label36;
        private global::System.Windows.Forms.Panel panel4;
    }
}
