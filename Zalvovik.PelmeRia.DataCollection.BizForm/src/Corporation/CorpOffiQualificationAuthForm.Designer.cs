namespace Zalvovik.PelmeRia.DataCollection.BizForm.Corporation
{
    partial class CorpOffiQualificationAuthForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CorpOffiQualificationAuthForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtCountCorp = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSuperCorpName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboOffiCorpFeeType = new C1.Win.C1List.C1Combo();
            this.txtCorpName = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtRetireNum = new C1.Win.C1Input.C1NumericEdit();
            this.txtZaizhiNum = new C1.Win.C1Input.C1NumericEdit();
            this.txtActualNum = new C1.Win.C1Input.C1NumericEdit();
            this.txtApproveNum = new C1.Win.C1Input.C1NumericEdit();
            this.label74 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.txtCorpFeeNum = new C1.Win.C1Input.C1NumericEdit();
            this.txtCaizhengNum = new C1.Win.C1Input.C1NumericEdit();
            this.label70 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.lblOffiFeeMonthod = new System.Windows.Forms.Label();
            this.cboOffiCorpType = new C1.Win.C1List.C1Combo();
            this.lblOffiCorpType = new System.Windows.Forms.Label();
            this.cboOffiFlag = new C1.Win.C1List.C1Combo();
            this.label66 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gridCorpList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboOffiCorpFeeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetireNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZaizhiNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActualNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApproveNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpFeeNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaizhengNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOffiCorpType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOffiFlag)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCorpList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboCorp);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(857, 41);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCorp.AutoDropDown = true;
            this.cboCorp.Caption = "";
            this.cboCorp.CaptionHeight = 17;
            this.cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorp.ColumnCaptionHeight = 18;
            this.cboCorp.ColumnFooterHeight = 18;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ContentHeight = 16;
            this.cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorp.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.BestFit;
            this.cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorp.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(85, 12);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(752, 22);
            this.cboCorp.TabIndex = 1;
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(26, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "单位名称";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtCountCorp);
            this.panel2.Controls.Add(this.label67);
            this.panel2.Controls.Add(this.label68);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 444);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(857, 42);
            this.panel2.TabIndex = 3;
            // 
            // txtCountCorp
            // 
            this.txtCountCorp.BackColor = System.Drawing.SystemColors.Window;
            this.txtCountCorp.ForeColor = System.Drawing.Color.Red;
            this.txtCountCorp.Location = new System.Drawing.Point(28, 12);
            this.txtCountCorp.Name = "txtCountCorp";
            this.txtCountCorp.ReadOnly = true;
            this.txtCountCorp.Size = new System.Drawing.Size(80, 21);
            this.txtCountCorp.TabIndex = 1;
            this.txtCountCorp.TabStop = false;
            this.txtCountCorp.Text = "0";
            this.txtCountCorp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.ForeColor = System.Drawing.Color.Blue;
            this.label67.Location = new System.Drawing.Point(108, 16);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(41, 12);
            this.label67.TabIndex = 2;
            this.label67.Text = "条记录";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ForeColor = System.Drawing.Color.Blue;
            this.label68.Location = new System.Drawing.Point(11, 16);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(17, 12);
            this.label68.TabIndex = 0;
            this.label68.Text = "共";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClear.Location = new System.Drawing.Point(500, 8);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(84, 26);
            this.btnClear.TabIndex = 3;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "清屏[&A]";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.SystemColors.Control;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnExit.Location = new System.Drawing.Point(753, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(84, 26);
            this.btnExit.TabIndex = 7;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSave.Location = new System.Drawing.Point(668, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 26);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrint.Enabled = false;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPrint.Location = new System.Drawing.Point(306, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(84, 26);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "打印[&P]";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.BackColor = System.Drawing.SystemColors.Control;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnQuery.Location = new System.Drawing.Point(584, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(84, 26);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSuperCorpName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cboOffiCorpFeeType);
            this.panel1.Controls.Add(this.txtCorpName);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.txtSSN);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.txtRetireNum);
            this.panel1.Controls.Add(this.txtZaizhiNum);
            this.panel1.Controls.Add(this.txtActualNum);
            this.panel1.Controls.Add(this.txtApproveNum);
            this.panel1.Controls.Add(this.label74);
            this.panel1.Controls.Add(this.label73);
            this.panel1.Controls.Add(this.label72);
            this.panel1.Controls.Add(this.label71);
            this.panel1.Controls.Add(this.txtCorpFeeNum);
            this.panel1.Controls.Add(this.txtCaizhengNum);
            this.panel1.Controls.Add(this.label70);
            this.panel1.Controls.Add(this.label69);
            this.panel1.Controls.Add(this.lblOffiFeeMonthod);
            this.panel1.Controls.Add(this.cboOffiCorpType);
            this.panel1.Controls.Add(this.lblOffiCorpType);
            this.panel1.Controls.Add(this.cboOffiFlag);
            this.panel1.Controls.Add(this.label66);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(239, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(618, 403);
            this.panel1.TabIndex = 4;
            // 
            // txtSuperCorpName
            // 
            this.txtSuperCorpName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSuperCorpName.BackColor = System.Drawing.SystemColors.Info;
            this.txtSuperCorpName.Enabled = false;
            this.txtSuperCorpName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSuperCorpName.Location = new System.Drawing.Point(244, 79);
            this.txtSuperCorpName.Name = "txtSuperCorpName";
            this.txtSuperCorpName.ReadOnly = true;
            this.txtSuperCorpName.Size = new System.Drawing.Size(355, 21);
            this.txtSuperCorpName.TabIndex = 360;
            this.txtSuperCorpName.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(137, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 361;
            this.label1.Text = "集中缴费单位名称";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboOffiCorpFeeType
            // 
            this.cboOffiCorpFeeType.AddItemSeparator = ';';
            this.cboOffiCorpFeeType.Caption = "";
            this.cboOffiCorpFeeType.CaptionHeight = 17;
            this.cboOffiCorpFeeType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboOffiCorpFeeType.ColumnCaptionHeight = 18;
            this.cboOffiCorpFeeType.ColumnFooterHeight = 18;
            this.cboOffiCorpFeeType.ColumnHeaders = false;
            this.cboOffiCorpFeeType.ContentHeight = 16;
            this.cboOffiCorpFeeType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboOffiCorpFeeType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboOffiCorpFeeType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboOffiCorpFeeType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboOffiCorpFeeType.EditorHeight = 16;
            this.cboOffiCorpFeeType.ExtendRightColumn = true;
            this.cboOffiCorpFeeType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOffiCorpFeeType.Images"))));
            this.cboOffiCorpFeeType.ItemHeight = 15;
            this.cboOffiCorpFeeType.Location = new System.Drawing.Point(244, 156);
            this.cboOffiCorpFeeType.MatchEntryTimeout = ((long)(2000));
            this.cboOffiCorpFeeType.MaxDropDownItems = ((short)(5));
            this.cboOffiCorpFeeType.MaxLength = 32767;
            this.cboOffiCorpFeeType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOffiCorpFeeType.Name = "cboOffiCorpFeeType";
            this.cboOffiCorpFeeType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOffiCorpFeeType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOffiCorpFeeType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOffiCorpFeeType.Size = new System.Drawing.Size(354, 22);
            this.cboOffiCorpFeeType.TabIndex = 359;
            this.cboOffiCorpFeeType.SelectedValueChanged += new System.EventHandler(this.cboOffiCorpFeeType_SelectedValueChanged);
            this.cboOffiCorpFeeType.PropBag = resources.GetString("cboOffiCorpFeeType.PropBag");
            // 
            // txtCorpName
            // 
            this.txtCorpName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorpName.BackColor = System.Drawing.SystemColors.Info;
            this.txtCorpName.Enabled = false;
            this.txtCorpName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCorpName.Location = new System.Drawing.Point(244, 30);
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.ReadOnly = true;
            this.txtCorpName.Size = new System.Drawing.Size(355, 21);
            this.txtCorpName.TabIndex = 355;
            this.txtCorpName.TabStop = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.ForeColor = System.Drawing.Color.Blue;
            this.label31.Location = new System.Drawing.Point(137, 58);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(89, 12);
            this.label31.TabIndex = 358;
            this.label31.Text = "社会保险登记号";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSSN
            // 
            this.txtSSN.BackColor = System.Drawing.SystemColors.Info;
            this.txtSSN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSSN.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSSN.Location = new System.Drawing.Point(244, 54);
            this.txtSSN.MaxLength = 18;
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ReadOnly = true;
            this.txtSSN.Size = new System.Drawing.Size(122, 21);
            this.txtSSN.TabIndex = 356;
            this.txtSSN.TabStop = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.ForeColor = System.Drawing.Color.Blue;
            this.label34.Location = new System.Drawing.Point(185, 34);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 357;
            this.label34.Text = "单位名称";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // txtRetireNum
            // 
            this.txtRetireNum.CustomFormat = "######0";
            this.txtRetireNum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtRetireNum.Location = new System.Drawing.Point(244, 262);
            this.txtRetireNum.MaxLength = 7;
            this.txtRetireNum.Name = "txtRetireNum";
            this.txtRetireNum.Size = new System.Drawing.Size(123, 21);
            this.txtRetireNum.TabIndex = 37;
            this.txtRetireNum.Tag = null;
            this.txtRetireNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRetireNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRetireNum.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtRetireNum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtZaizhiNum
            // 
            this.txtZaizhiNum.CustomFormat = "######0";
            this.txtZaizhiNum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZaizhiNum.Location = new System.Drawing.Point(244, 235);
            this.txtZaizhiNum.MaxLength = 7;
            this.txtZaizhiNum.Name = "txtZaizhiNum";
            this.txtZaizhiNum.Size = new System.Drawing.Size(123, 21);
            this.txtZaizhiNum.TabIndex = 36;
            this.txtZaizhiNum.Tag = null;
            this.txtZaizhiNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZaizhiNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtZaizhiNum.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtZaizhiNum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtActualNum
            // 
            this.txtActualNum.CustomFormat = "######0";
            this.txtActualNum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtActualNum.Location = new System.Drawing.Point(476, 208);
            this.txtActualNum.MaxLength = 7;
            this.txtActualNum.Name = "txtActualNum";
            this.txtActualNum.Size = new System.Drawing.Size(123, 21);
            this.txtActualNum.TabIndex = 35;
            this.txtActualNum.Tag = null;
            this.txtActualNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtActualNum.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtActualNum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtApproveNum
            // 
            this.txtApproveNum.CustomFormat = "######0";
            this.txtApproveNum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtApproveNum.Location = new System.Drawing.Point(244, 208);
            this.txtApproveNum.MaxLength = 7;
            this.txtApproveNum.Name = "txtApproveNum";
            this.txtApproveNum.Size = new System.Drawing.Size(123, 21);
            this.txtApproveNum.TabIndex = 34;
            this.txtApproveNum.Tag = null;
            this.txtApproveNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtApproveNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtApproveNum.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtApproveNum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(17, 266);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(221, 12);
            this.label74.TabIndex = 33;
            this.label74.Text = "享受公费医疗补充医疗保险补助退休人数";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(17, 239);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(221, 12);
            this.label73.TabIndex = 32;
            this.label73.Text = "享受公费医疗补充医疗保险补助在职人数";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(373, 212);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(101, 12);
            this.label72.TabIndex = 31;
            this.label72.Text = "单位实际配编人数";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(137, 212);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(101, 12);
            this.label71.TabIndex = 30;
            this.label71.Text = "编办批准编制人数";
            // 
            // txtCorpFeeNum
            // 
            this.txtCorpFeeNum.CustomFormat = "######0";
            this.txtCorpFeeNum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtCorpFeeNum.Location = new System.Drawing.Point(476, 183);
            this.txtCorpFeeNum.MaxLength = 7;
            this.txtCorpFeeNum.Name = "txtCorpFeeNum";
            this.txtCorpFeeNum.Size = new System.Drawing.Size(123, 21);
            this.txtCorpFeeNum.TabIndex = 29;
            this.txtCorpFeeNum.Tag = null;
            this.txtCorpFeeNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCorpFeeNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCorpFeeNum.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtCorpFeeNum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtCaizhengNum
            // 
            this.txtCaizhengNum.CustomFormat = "######0";
            this.txtCaizhengNum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtCaizhengNum.Location = new System.Drawing.Point(244, 183);
            this.txtCaizhengNum.MaxLength = 7;
            this.txtCaizhengNum.Name = "txtCaizhengNum";
            this.txtCaizhengNum.Size = new System.Drawing.Size(123, 21);
            this.txtCaizhengNum.TabIndex = 28;
            this.txtCaizhengNum.Tag = null;
            this.txtCaizhengNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCaizhengNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCaizhengNum.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtCaizhengNum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(397, 187);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(77, 12);
            this.label70.TabIndex = 27;
            this.label70.Text = "单位缴费人数";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(161, 187);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(77, 12);
            this.label69.TabIndex = 26;
            this.label69.Text = "财政拨款人数";
            // 
            // lblOffiFeeMonthod
            // 
            this.lblOffiFeeMonthod.AutoSize = true;
            this.lblOffiFeeMonthod.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOffiFeeMonthod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOffiFeeMonthod.Location = new System.Drawing.Point(41, 161);
            this.lblOffiFeeMonthod.Name = "lblOffiFeeMonthod";
            this.lblOffiFeeMonthod.Size = new System.Drawing.Size(197, 12);
            this.lblOffiFeeMonthod.TabIndex = 24;
            this.lblOffiFeeMonthod.Text = "公费医疗补充医疗保险补助缴费方式";
            this.lblOffiFeeMonthod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboOffiCorpType
            // 
            this.cboOffiCorpType.AddItemSeparator = ';';
            this.cboOffiCorpType.Caption = "";
            this.cboOffiCorpType.CaptionHeight = 17;
            this.cboOffiCorpType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboOffiCorpType.ColumnCaptionHeight = 18;
            this.cboOffiCorpType.ColumnFooterHeight = 18;
            this.cboOffiCorpType.ColumnHeaders = false;
            this.cboOffiCorpType.ContentHeight = 16;
            this.cboOffiCorpType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboOffiCorpType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboOffiCorpType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboOffiCorpType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboOffiCorpType.EditorHeight = 16;
            this.cboOffiCorpType.ExtendRightColumn = true;
            this.cboOffiCorpType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOffiCorpType.Images"))));
            this.cboOffiCorpType.ItemHeight = 15;
            this.cboOffiCorpType.Location = new System.Drawing.Point(244, 130);
            this.cboOffiCorpType.MatchEntryTimeout = ((long)(2000));
            this.cboOffiCorpType.MaxDropDownItems = ((short)(5));
            this.cboOffiCorpType.MaxLength = 32767;
            this.cboOffiCorpType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOffiCorpType.Name = "cboOffiCorpType";
            this.cboOffiCorpType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOffiCorpType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOffiCorpType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOffiCorpType.Size = new System.Drawing.Size(355, 22);
            this.cboOffiCorpType.TabIndex = 23;
            this.cboOffiCorpType.PropBag = resources.GetString("cboOffiCorpType.PropBag");
            // 
            // lblOffiCorpType
            // 
            this.lblOffiCorpType.AutoSize = true;
            this.lblOffiCorpType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOffiCorpType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOffiCorpType.Location = new System.Drawing.Point(41, 135);
            this.lblOffiCorpType.Name = "lblOffiCorpType";
            this.lblOffiCorpType.Size = new System.Drawing.Size(197, 12);
            this.lblOffiCorpType.TabIndex = 22;
            this.lblOffiCorpType.Text = "公费医疗补充医疗保险补助单位类别";
            this.lblOffiCorpType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboOffiFlag
            // 
            this.cboOffiFlag.AddItemSeparator = ';';
            this.cboOffiFlag.Caption = "";
            this.cboOffiFlag.CaptionHeight = 17;
            this.cboOffiFlag.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboOffiFlag.ColumnCaptionHeight = 18;
            this.cboOffiFlag.ColumnFooterHeight = 18;
            this.cboOffiFlag.ColumnHeaders = false;
            this.cboOffiFlag.ContentHeight = 16;
            this.cboOffiFlag.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboOffiFlag.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboOffiFlag.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboOffiFlag.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboOffiFlag.EditorHeight = 16;
            this.cboOffiFlag.ExtendRightColumn = true;
            this.cboOffiFlag.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOffiFlag.Images"))));
            this.cboOffiFlag.ItemHeight = 15;
            this.cboOffiFlag.Location = new System.Drawing.Point(244, 104);
            this.cboOffiFlag.MatchEntryTimeout = ((long)(2000));
            this.cboOffiFlag.MaxDropDownItems = ((short)(5));
            this.cboOffiFlag.MaxLength = 32767;
            this.cboOffiFlag.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOffiFlag.Name = "cboOffiFlag";
            this.cboOffiFlag.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOffiFlag.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOffiFlag.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOffiFlag.Size = new System.Drawing.Size(355, 22);
            this.cboOffiFlag.TabIndex = 21;
            this.cboOffiFlag.SelectedValueChanged += new System.EventHandler(this.cboOffiFlag_SelectedValueChanged);
            this.cboOffiFlag.PropBag = resources.GetString("cboOffiFlag.PropBag");
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label66.ForeColor = System.Drawing.Color.Blue;
            this.label66.Location = new System.Drawing.Point(65, 109);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(173, 12);
            this.label66.TabIndex = 20;
            this.label66.Text = "公费医疗补充医疗保险补助标识";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gridCorpList);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 41);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(239, 403);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "单位列表";
            // 
            // gridCorpList
            // 
            this.gridCorpList.AllowEditing = false;
            this.gridCorpList.ColumnInfo = resources.GetString("gridCorpList.ColumnInfo");
            this.gridCorpList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCorpList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridCorpList.Location = new System.Drawing.Point(3, 17);
            this.gridCorpList.Name = "gridCorpList";
            this.gridCorpList.Rows.Count = 1;
            this.gridCorpList.Rows.DefaultSize = 18;
            this.gridCorpList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gridCorpList.Size = new System.Drawing.Size(233, 383);
            this.gridCorpList.TabIndex = 1;
            this.gridCorpList.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.gridCorpList_AfterSelChange);
            // 
            // CorpOffiQualificationAuthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 486);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Name = "CorpOffiQualificationAuthForm";
            this.Text = "公费医疗补充医疗保险单位资格认定变更";
            this.Load += new System.EventHandler(this.CorpOffiQualificationAuthForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboOffiCorpFeeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetireNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZaizhiNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActualNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApproveNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpFeeNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaizhengNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOffiCorpType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOffiFlag)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCorpList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtCountCorp;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Panel panel1;
        private Zalvovik.PelmeRia.DataCollection.Facade.CommonFacade commonFacade = new Zalvovik.PelmeRia.DataCollection.Facade.CommonFacade();
        private Zalvovik.PelmeRia.DataCollection.Facade.CorpFacade corpFacade = new Zalvovik.PelmeRia.DataCollection.Facade.CorpFacade();
        private Zalvovik.PelmeRia.DataCollection.Common.Data.MakeTableInfo makeTableInfo = new Zalvovik.PelmeRia.DataCollection.Common.Data.MakeTableInfo();
        private Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.WaitWindowClass waitWindow = new Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.WaitWindowClass();
        bool isNewAuthen = true;//判断是否首次认定
        private System.Data.DataSet dsCorpOffiInfo = new System.Data.DataSet();
        System.Data.DataView dvCorpOffiFeeType = new System.Data.DataView();//单位公费医疗补充医疗保险缴费方式（加载后的下拉）
        private System.Windows.Forms.GroupBox groupBox2;
        private C1.Win.C1FlexGrid.C1FlexGrid gridCorpList;
        private C1.Win.C1Input.C1NumericEdit txtRetireNum;//退休人数
        private C1.Win.C1Input.C1NumericEdit txtZaizhiNum;//补助在职人数
        private C1.Win.C1Input.C1NumericEdit txtActualNum;//单位实际配编人数
        private C1.Win.C1Input.C1NumericEdit txtApproveNum;//编办批准编制人数
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label71;
        private C1.Win.C1Input.C1NumericEdit txtCorpFeeNum;//单位缴费人数
        private C1.Win.C1Input.C1NumericEdit txtCaizhengNum;//财政拨款人数
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label lblOffiFeeMonthod;//公费医疗补充医疗保险补助缴费方式
        private C1.Win.C1List.C1Combo cboOffiCorpType;
        private System.Windows.Forms.Label lblOffiCorpType;//公费医疗补充医疗保险补助单位类别
        private C1.Win.C1List.C1Combo cboOffiFlag;
        private System.Windows.Forms.Label label66;//公费医疗补充医疗保险补助标识
        private System.Windows.Forms.TextBox txtCorpName;//单位名称
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtSSN;
        private System.Windows.Forms.Label label34;
        private C1.Win.C1List.C1Combo cboOffiCorpFeeType;//公费医疗补充医疗保险补助缴费方式
        private System.Windows.Forms.TextBox txtSuperCorpName;//上级单位名称
        private System.Windows.Forms.Label label1;
    }
}
