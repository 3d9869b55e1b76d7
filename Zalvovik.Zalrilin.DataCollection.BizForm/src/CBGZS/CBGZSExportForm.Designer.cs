namespace Zalvovik.Zalrilin.DataCollection.BizForm.CBGZS
{
    partial class CBGZSExportForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器自动生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CBGZSExportForm));
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.c1FlexGridPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panelPsnFlex = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkSelectAllPsn = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCountPsn = new C1.Win.C1Input.C1TextBox();
            this.pnlExpInfo = new System.Windows.Forms.Panel();
            this.tabCtlInfo = new System.Windows.Forms.TabControl();
            this.tabCorp = new System.Windows.Forms.TabPage();
            this.panelCorpFlex = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.c1FlexGridCorp = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkSelectAllCorp = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCountCorp = new C1.Win.C1Input.C1TextBox();
            this.tabPsn = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEndDate = new Zalvovik.Zalrilin.DataCollection.BizForm.Common.DateTimeEditControl();
            this.label8 = new System.Windows.Forms.Label();
            this.opNew = new System.Windows.Forms.RadioButton();
            this.txtExportDate = new Zalvovik.Zalrilin.DataCollection.BizForm.Common.DateTimeEditControl();
            this.opRepeat = new System.Windows.Forms.RadioButton();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.pnlLog = new System.Windows.Forms.Panel();
            this.grpCorp = new System.Windows.Forms.GroupBox();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            this.panelPsnFlex.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).BeginInit();
            this.pnlExpInfo.SuspendLayout();
            this.tabCtlInfo.SuspendLayout();
            this.tabCorp.SuspendLayout();
            this.panelCorpFlex.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCorp)).BeginInit();
            this.tabPsn.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.pnlLog.SuspendLayout();
            this.grpCorp.SuspendLayout();
            this.panelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1FlexGridPsn
            // 
            this.c1FlexGridPsn.ColumnInfo = resources.GetString("c1FlexGridPsn.ColumnInfo");
            this.c1FlexGridPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridPsn.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.Rows.Count = 11;
            this.c1FlexGridPsn.Rows.DefaultSize = 18;
            this.c1FlexGridPsn.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.c1FlexGridPsn.Size = new System.Drawing.Size(704, 217);
            this.c1FlexGridPsn.TabIndex = 0;
            // 
            // panelPsnFlex
            // 
            this.panelPsnFlex.Controls.Add(this.panel1);
            this.panelPsnFlex.Controls.Add(this.panel4);
            this.panelPsnFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPsnFlex.Location = new System.Drawing.Point(0, 0);
            this.panelPsnFlex.Name = "panelPsnFlex";
            this.panelPsnFlex.Size = new System.Drawing.Size(704, 250);
            this.panelPsnFlex.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.c1FlexGridPsn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(704, 217);
            this.panel1.TabIndex = 8;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chkSelectAllPsn);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.txtCountPsn);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 217);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(704, 33);
            this.panel4.TabIndex = 7;
            // 
            // chkSelectAllPsn
            // 
            this.chkSelectAllPsn.AutoSize = true;
            this.chkSelectAllPsn.Checked = true;
            this.chkSelectAllPsn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectAllPsn.ForeColor = System.Drawing.Color.Blue;
            this.chkSelectAllPsn.Location = new System.Drawing.Point(618, 10);
            this.chkSelectAllPsn.Name = "chkSelectAllPsn";
            this.chkSelectAllPsn.Size = new System.Drawing.Size(72, 16);
            this.chkSelectAllPsn.TabIndex = 5;
            this.chkSelectAllPsn.Text = "全部选择";
            this.chkSelectAllPsn.UseVisualStyleBackColor = true;
            this.chkSelectAllPsn.CheckStateChanged += new System.EventHandler(this.chkSelectAllPsn_CheckStateChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(131, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "条记录";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(17, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "共";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.ForeColor = System.Drawing.Color.Red;
            this.txtCountPsn.Location = new System.Drawing.Point(40, 8);
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.Size = new System.Drawing.Size(83, 21);
            this.txtCountPsn.TabIndex = 4;
            this.txtCountPsn.Tag = null;
            this.txtCountPsn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCountPsn.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // pnlExpInfo
            // 
            this.pnlExpInfo.Controls.Add(this.tabCtlInfo);
            this.pnlExpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExpInfo.Location = new System.Drawing.Point(0, 104);
            this.pnlExpInfo.Name = "pnlExpInfo";
            this.pnlExpInfo.Size = new System.Drawing.Size(712, 275);
            this.pnlExpInfo.TabIndex = 20;
            // 
            // tabCtlInfo
            // 
            this.tabCtlInfo.Controls.Add(this.tabCorp);
            this.tabCtlInfo.Controls.Add(this.tabPsn);
            this.tabCtlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtlInfo.Location = new System.Drawing.Point(0, 0);
            this.tabCtlInfo.Name = "tabCtlInfo";
            this.tabCtlInfo.SelectedIndex = 0;
            this.tabCtlInfo.Size = new System.Drawing.Size(712, 275);
            this.tabCtlInfo.TabIndex = 12;
            // 
            // tabCorp
            // 
            this.tabCorp.Controls.Add(this.panelCorpFlex);
            this.tabCorp.Location = new System.Drawing.Point(4, 21);
            this.tabCorp.Name = "tabCorp";
            this.tabCorp.Size = new System.Drawing.Size(704, 250);
            this.tabCorp.TabIndex = 0;
            this.tabCorp.Text = "单位基本信息";
            this.tabCorp.UseVisualStyleBackColor = true;
            // 
            // panelCorpFlex
            // 
            this.panelCorpFlex.Controls.Add(this.panel5);
            this.panelCorpFlex.Controls.Add(this.panel2);
            this.panelCorpFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCorpFlex.Location = new System.Drawing.Point(0, 0);
            this.panelCorpFlex.Name = "panelCorpFlex";
            this.panelCorpFlex.Size = new System.Drawing.Size(704, 250);
            this.panelCorpFlex.TabIndex = 9;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.c1FlexGridCorp);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(704, 215);
            this.panel5.TabIndex = 2;
            // 
            // c1FlexGridCorp
            // 
            this.c1FlexGridCorp.ColumnInfo = resources.GetString("c1FlexGridCorp.ColumnInfo");
            this.c1FlexGridCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridCorp.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridCorp.Name = "c1FlexGridCorp";
            this.c1FlexGridCorp.Rows.Count = 11;
            this.c1FlexGridCorp.Rows.DefaultSize = 18;
            this.c1FlexGridCorp.Size = new System.Drawing.Size(704, 215);
            this.c1FlexGridCorp.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkSelectAllCorp);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.txtCountCorp);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 215);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(704, 35);
            this.panel2.TabIndex = 4;
            // 
            // chkSelectAllCorp
            // 
            this.chkSelectAllCorp.AutoSize = true;
            this.chkSelectAllCorp.Checked = true;
            this.chkSelectAllCorp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectAllCorp.ForeColor = System.Drawing.Color.Blue;
            this.chkSelectAllCorp.Location = new System.Drawing.Point(618, 10);
            this.chkSelectAllCorp.Name = "chkSelectAllCorp";
            this.chkSelectAllCorp.Size = new System.Drawing.Size(72, 16);
            this.chkSelectAllCorp.TabIndex = 3;
            this.chkSelectAllCorp.Text = "全部选择";
            this.chkSelectAllCorp.UseVisualStyleBackColor = true;
            this.chkSelectAllCorp.CheckStateChanged += new System.EventHandler(this.chkSelectAllCorp_CheckStateChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Blue;
            this.label17.Location = new System.Drawing.Point(131, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "条记录";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Blue;
            this.label18.Location = new System.Drawing.Point(17, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "共";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCountCorp
            // 
            this.txtCountCorp.ForeColor = System.Drawing.Color.Red;
            this.txtCountCorp.Location = new System.Drawing.Point(40, 8);
            this.txtCountCorp.Name = "txtCountCorp";
            this.txtCountCorp.Size = new System.Drawing.Size(83, 21);
            this.txtCountCorp.TabIndex = 1;
            this.txtCountCorp.Tag = null;
            this.txtCountCorp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCountCorp.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // tabPsn
            // 
            this.tabPsn.Controls.Add(this.panelPsnFlex);
            this.tabPsn.Location = new System.Drawing.Point(4, 21);
            this.tabPsn.Name = "tabPsn";
            this.tabPsn.Size = new System.Drawing.Size(704, 250);
            this.tabPsn.TabIndex = 1;
            this.tabPsn.Text = "个人参保告知书信息";
            this.tabPsn.UseVisualStyleBackColor = true;
            this.tabPsn.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtEndDate);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.opNew);
            this.groupBox1.Controls.Add(this.txtExportDate);
            this.groupBox1.Controls.Add(this.opRepeat);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(712, 53);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "报盘类型";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(533, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "至";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEndDate
            // 
            this.txtEndDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndDate.Location = new System.Drawing.Point(570, 19);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(124, 21);
            this.txtEndDate.TabIndex = 11;
            this.txtEndDate.Tag = null;
            this.txtEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(319, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "报盘时间";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opNew
            // 
            this.opNew.AutoSize = true;
            this.opNew.Location = new System.Drawing.Point(53, 21);
            this.opNew.Name = "opNew";
            this.opNew.Size = new System.Drawing.Size(59, 16);
            this.opNew.TabIndex = 6;
            this.opNew.Text = "新报盘";
            this.opNew.Click += new System.EventHandler(this.opNew_Click);
            // 
            // txtExportDate
            // 
            this.txtExportDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExportDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtExportDate.CustomFormat = "yyyy-MM-dd";
            this.txtExportDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtExportDate.Location = new System.Drawing.Point(388, 19);
            this.txtExportDate.Name = "txtExportDate";
            this.txtExportDate.Size = new System.Drawing.Size(124, 21);
            this.txtExportDate.TabIndex = 10;
            this.txtExportDate.Tag = null;
            this.txtExportDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // opRepeat
            // 
            this.opRepeat.AutoSize = true;
            this.opRepeat.Location = new System.Drawing.Point(137, 21);
            this.opRepeat.Name = "opRepeat";
            this.opRepeat.Size = new System.Drawing.Size(71, 16);
            this.opRepeat.TabIndex = 7;
            this.opRepeat.Text = "重复报盘";
            this.opRepeat.Click += new System.EventHandler(this.opRepeat_Click);
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCorp.Caption = "";
            this.cboCorp.CaptionHeight = 17;
            this.cboCorp.CaptionStyle = style1;
            this.cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorp.ColumnCaptionHeight = 18;
            this.cboCorp.ColumnFooterHeight = 18;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboCorp.ContentHeight = 16;
            this.cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorp.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.EvenRowStyle = style2;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.FooterStyle = style3;
            this.cboCorp.GapHeight = 2;
            this.cboCorp.HeadingStyle = style4;
            this.cboCorp.HighLightRowStyle = style5;
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(82, 18);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.OddRowStyle = style6;
            this.cboCorp.PartialRightColumn = false;
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.SelectedStyle = style7;
            this.cboCorp.Size = new System.Drawing.Size(612, 22);
            this.cboCorp.Style = style8;
            this.cboCorp.TabIndex = 1;
            this.cboCorp.SelectedValueChanged += new System.EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "单位名称";
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(712, 84);
            this.txtLog.TabIndex = 10;
            this.txtLog.Text = "";
            // 
            // pnlLog
            // 
            this.pnlLog.Controls.Add(this.txtLog);
            this.pnlLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLog.Location = new System.Drawing.Point(0, 379);
            this.pnlLog.Name = "pnlLog";
            this.pnlLog.Size = new System.Drawing.Size(712, 84);
            this.pnlLog.TabIndex = 17;
            // 
            // grpCorp
            // 
            this.grpCorp.Controls.Add(this.label4);
            this.grpCorp.Controls.Add(this.cboCorp);
            this.grpCorp.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCorp.Location = new System.Drawing.Point(0, 0);
            this.grpCorp.Name = "grpCorp";
            this.grpCorp.Size = new System.Drawing.Size(712, 51);
            this.grpCorp.TabIndex = 16;
            this.grpCorp.TabStop = false;
            this.grpCorp.Text = "选择报盘单位";
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnClear);
            this.panelBtn.Controls.Add(this.btnQuery);
            this.panelBtn.Controls.Add(this.btnExit);
            this.panelBtn.Controls.Add(this.btnExport);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(0, 463);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(712, 50);
            this.panelBtn.TabIndex = 18;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(320, 10);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 30);
            this.btnClear.TabIndex = 21;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(413, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(90, 30);
            this.btnQuery.TabIndex = 11;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(599, 10);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 30);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(506, 10);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 30);
            this.btnExport.TabIndex = 13;
            this.btnExport.Text = "报盘[&E]";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // CBGZSExportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(712, 513);
            this.Controls.Add(this.pnlExpInfo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pnlLog);
            this.Controls.Add(this.grpCorp);
            this.Controls.Add(this.panelBtn);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CBGZSExportForm";
            this.Text = "数据交换——参保告知书信息报盘";
            this.Load += new System.EventHandler(this.CBGZSExportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.panelPsnFlex.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).EndInit();
            this.pnlExpInfo.ResumeLayout(false);
            this.tabCtlInfo.ResumeLayout(false);
            this.tabCorp.ResumeLayout(false);
            this.panelCorpFlex.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCorp)).EndInit();
            this.tabPsn.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.pnlLog.ResumeLayout(false);
            this.grpCorp.ResumeLayout(false);
            this.grpCorp.PerformLayout();
            this.panelBtn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridPsn;
        private System.Windows.Forms.Panel panelPsnFlex;
        private C1.Win.C1Input.C1TextBox txtCountPsn;
        private System.Windows.Forms.Panel pnlExpInfo;
        private System.Windows.Forms.TabControl tabCtlInfo;
        private System.Windows.Forms.TabPage tabCorp;
        private System.Windows.Forms.Panel panelCorpFlex;
        private System.Windows.Forms.Label label17;
        private C1.Win.C1Input.C1TextBox txtCountCorp;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPsn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private Common.DateTimeEditControl txtEndDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton opNew;
        private Common.DateTimeEditControl txtExportDate;
        private System.Windows.Forms.RadioButton opRepeat;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox txtLog;
        private System.Windows.Forms.Panel pnlLog;
        private System.Windows.Forms.GroupBox grpCorp;
        private System.Windows.Forms.Panel panelBtn;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkSelectAllPsn;
        private System.Windows.Forms.CheckBox chkSelectAllCorp;
        private System.Windows.Forms.Panel panel5;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCorp;
        private System.Windows.Forms.Panel panel1;
    }
}
