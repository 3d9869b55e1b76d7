namespace Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange
{
    partial class DataExportForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataExportForm));
            this.grpCorp = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEndDate = new C1.Win.C1Input.C1DateEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.opNew = new System.Windows.Forms.RadioButton();
            this.txtExportDate = new C1.Win.C1Input.C1DateEdit();
            this.opRepeat = new System.Windows.Forms.RadioButton();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.pnlLog = new System.Windows.Forms.Panel();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.tabCtlInfo = new System.Windows.Forms.TabControl();
            this.tabCorp = new System.Windows.Forms.TabPage();
            this.panelCorpFlex = new System.Windows.Forms.Panel();
            this.c1FlexGridCorp = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uC_GridRowsInfo_Corp = new Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.UC_GridRowsInfo();
            this.tabPsn = new System.Windows.Forms.TabPage();
            this.panelPsnFlex = new System.Windows.Forms.Panel();
            this.c1FlexGridPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uC_GridRowsInfo_Person = new Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.UC_GridRowsInfo();
            this.tabIncrease = new System.Windows.Forms.TabPage();
            this.c1FlexGridIncrease = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.uC_GridRowsInfo_Increase = new Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.UC_GridRowsInfo();
            this.tabDecrease = new System.Windows.Forms.TabPage();
            this.c1FlexGridDecrease = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel5 = new System.Windows.Forms.Panel();
            this.uC_GridRowsInfo_Decrease = new Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.UC_GridRowsInfo();
            this.grpCorp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportDate)).BeginInit();
            this.panelBtn.SuspendLayout();
            this.pnlLog.SuspendLayout();
            this.tabCtlInfo.SuspendLayout();
            this.tabCorp.SuspendLayout();
            this.panelCorpFlex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabPsn.SuspendLayout();
            this.panelPsnFlex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabIncrease.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridIncrease)).BeginInit();
            this.panel4.SuspendLayout();
            this.tabDecrease.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridDecrease)).BeginInit();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCorp
            // 
            this.grpCorp.Controls.Add(this.label4);
            this.grpCorp.Controls.Add(this.cboCorp);
            this.grpCorp.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCorp.Location = new System.Drawing.Point(0, 0);
            this.grpCorp.Name = "grpCorp";
            this.grpCorp.Size = new System.Drawing.Size(743, 51);
            this.grpCorp.TabIndex = 1;
            this.grpCorp.TabStop = false;
            this.grpCorp.Text = "选择报盘单位";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "单位名称";
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(82, 18);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(643, 22);
            this.cboCorp.TabIndex = 0;
            this.cboCorp.SelectedValueChanged += new System.EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboCorp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboCorp_KeyUp);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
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
            this.groupBox1.Size = new System.Drawing.Size(743, 53);
            this.groupBox1.TabIndex = 2;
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
            this.txtEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.ClearText = "&Clear";
            this.txtEndDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.SelectedDate = new System.DateTime(2012, 12, 30, 0, 0, 0, 0);
            this.txtEndDate.Calendar.TodayText = "&Today";
            this.txtEndDate.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndDate.Location = new System.Drawing.Point(570, 19);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(124, 21);
            this.txtEndDate.TabIndex = 3;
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
            this.opNew.TabIndex = 0;
            this.opNew.Text = "新报盘";
            this.opNew.Click += new System.EventHandler(this.opNew_Click);
            // 
            // txtExportDate
            // 
            this.txtExportDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtExportDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtExportDate.Calendar.ClearText = "&Clear";
            this.txtExportDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExportDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtExportDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtExportDate.Calendar.SelectedDate = new System.DateTime(2012, 12, 30, 0, 0, 0, 0);
            this.txtExportDate.Calendar.TodayText = "&Today";
            this.txtExportDate.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtExportDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtExportDate.CustomFormat = "yyyy-MM-dd";
            this.txtExportDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtExportDate.Location = new System.Drawing.Point(388, 19);
            this.txtExportDate.Name = "txtExportDate";
            this.txtExportDate.Size = new System.Drawing.Size(124, 21);
            this.txtExportDate.TabIndex = 2;
            this.txtExportDate.Tag = null;
            this.txtExportDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // opRepeat
            // 
            this.opRepeat.AutoSize = true;
            this.opRepeat.Location = new System.Drawing.Point(137, 21);
            this.opRepeat.Name = "opRepeat";
            this.opRepeat.Size = new System.Drawing.Size(71, 16);
            this.opRepeat.TabIndex = 1;
            this.opRepeat.Text = "重复报盘";
            this.opRepeat.Click += new System.EventHandler(this.opRepeat_Click);
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnPrint);
            this.panelBtn.Controls.Add(this.btnClear);
            this.panelBtn.Controls.Add(this.btnQuery);
            this.panelBtn.Controls.Add(this.btnExit);
            this.panelBtn.Controls.Add(this.btnExport);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(0, 589);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(743, 41);
            this.panelBtn.TabIndex = 10;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.Info;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPrint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(558, 9);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(86, 26);
            this.btnPrint.TabIndex = 30;
            this.btnPrint.Text = "打印[&P]";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(321, 9);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(79, 26);
            this.btnClear.TabIndex = 21;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(400, 9);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(79, 26);
            this.btnQuery.TabIndex = 11;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(645, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(79, 26);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(479, 9);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(79, 26);
            this.btnExport.TabIndex = 13;
            this.btnExport.Text = "报盘[&E]";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // pnlLog
            // 
            this.pnlLog.Controls.Add(this.txtLog);
            this.pnlLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLog.Location = new System.Drawing.Point(0, 505);
            this.pnlLog.Name = "pnlLog";
            this.pnlLog.Size = new System.Drawing.Size(743, 84);
            this.pnlLog.TabIndex = 11;
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(743, 84);
            this.txtLog.TabIndex = 10;
            this.txtLog.Text = "";
            // 
            // tabCtlInfo
            // 
            this.tabCtlInfo.Controls.Add(this.tabCorp);
            this.tabCtlInfo.Controls.Add(this.tabPsn);
            this.tabCtlInfo.Controls.Add(this.tabIncrease);
            this.tabCtlInfo.Controls.Add(this.tabDecrease);
            this.tabCtlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtlInfo.Location = new System.Drawing.Point(0, 104);
            this.tabCtlInfo.Name = "tabCtlInfo";
            this.tabCtlInfo.SelectedIndex = 0;
            this.tabCtlInfo.Size = new System.Drawing.Size(743, 401);
            this.tabCtlInfo.TabIndex = 12;
            // 
            // tabCorp
            // 
            this.tabCorp.Controls.Add(this.panelCorpFlex);
            this.tabCorp.Location = new System.Drawing.Point(4, 22);
            this.tabCorp.Name = "tabCorp";
            this.tabCorp.Size = new System.Drawing.Size(735, 375);
            this.tabCorp.TabIndex = 0;
            this.tabCorp.Text = "单位基本信息";
            this.tabCorp.UseVisualStyleBackColor = true;
            // 
            // panelCorpFlex
            // 
            this.panelCorpFlex.Controls.Add(this.c1FlexGridCorp);
            this.panelCorpFlex.Controls.Add(this.panel2);
            this.panelCorpFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCorpFlex.Location = new System.Drawing.Point(0, 0);
            this.panelCorpFlex.Name = "panelCorpFlex";
            this.panelCorpFlex.Size = new System.Drawing.Size(735, 375);
            this.panelCorpFlex.TabIndex = 9;
            // 
            // c1FlexGridCorp
            // 
            this.c1FlexGridCorp.ColumnInfo = resources.GetString("c1FlexGridCorp.ColumnInfo");
            this.c1FlexGridCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridCorp.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridCorp.Name = "c1FlexGridCorp";
            this.c1FlexGridCorp.Rows.Count = 1;
            this.c1FlexGridCorp.Rows.DefaultSize = 18;
            this.c1FlexGridCorp.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.c1FlexGridCorp.Size = new System.Drawing.Size(735, 344);
            this.c1FlexGridCorp.StyleInfo = resources.GetString("c1FlexGridCorp.StyleInfo");
            this.c1FlexGridCorp.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uC_GridRowsInfo_Corp);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 344);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(735, 31);
            this.panel2.TabIndex = 3;
            // 
            // uC_GridRowsInfo_Corp
            // 
            this.uC_GridRowsInfo_Corp.BindGridControl = this.c1FlexGridCorp;
            this.uC_GridRowsInfo_Corp.CheckAllStatus = true;
            this.uC_GridRowsInfo_Corp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_GridRowsInfo_Corp.GridSelectedColumnName = "SELECTED";
            this.uC_GridRowsInfo_Corp.Location = new System.Drawing.Point(0, 0);
            this.uC_GridRowsInfo_Corp.Name = "uC_GridRowsInfo_Corp";
            this.uC_GridRowsInfo_Corp.Size = new System.Drawing.Size(735, 31);
            this.uC_GridRowsInfo_Corp.TabIndex = 0;
            // 
            // tabPsn
            // 
            this.tabPsn.Controls.Add(this.panelPsnFlex);
            this.tabPsn.Location = new System.Drawing.Point(4, 22);
            this.tabPsn.Name = "tabPsn";
            this.tabPsn.Size = new System.Drawing.Size(735, 375);
            this.tabPsn.TabIndex = 1;
            this.tabPsn.Text = "个人基本信息";
            this.tabPsn.UseVisualStyleBackColor = true;
            this.tabPsn.Visible = false;
            // 
            // panelPsnFlex
            // 
            this.panelPsnFlex.Controls.Add(this.c1FlexGridPsn);
            this.panelPsnFlex.Controls.Add(this.panel3);
            this.panelPsnFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPsnFlex.Location = new System.Drawing.Point(0, 0);
            this.panelPsnFlex.Name = "panelPsnFlex";
            this.panelPsnFlex.Size = new System.Drawing.Size(735, 375);
            this.panelPsnFlex.TabIndex = 6;
            // 
            // c1FlexGridPsn
            // 
            this.c1FlexGridPsn.ColumnInfo = resources.GetString("c1FlexGridPsn.ColumnInfo");
            this.c1FlexGridPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridPsn.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.Rows.Count = 13;
            this.c1FlexGridPsn.Rows.DefaultSize = 18;
            this.c1FlexGridPsn.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.c1FlexGridPsn.Size = new System.Drawing.Size(735, 340);
            this.c1FlexGridPsn.StyleInfo = resources.GetString("c1FlexGridPsn.StyleInfo");
            this.c1FlexGridPsn.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uC_GridRowsInfo_Person);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 340);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(735, 35);
            this.panel3.TabIndex = 0;
            // 
            // uC_GridRowsInfo_Person
            // 
            this.uC_GridRowsInfo_Person.BindGridControl = this.c1FlexGridPsn;
            this.uC_GridRowsInfo_Person.CheckAllStatus = true;
            this.uC_GridRowsInfo_Person.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_GridRowsInfo_Person.GridSelectedColumnName = "SELECTED";
            this.uC_GridRowsInfo_Person.Location = new System.Drawing.Point(0, 0);
            this.uC_GridRowsInfo_Person.Name = "uC_GridRowsInfo_Person";
            this.uC_GridRowsInfo_Person.Size = new System.Drawing.Size(735, 35);
            this.uC_GridRowsInfo_Person.TabIndex = 0;
            // 
            // tabIncrease
            // 
            this.tabIncrease.Controls.Add(this.c1FlexGridIncrease);
            this.tabIncrease.Controls.Add(this.panel4);
            this.tabIncrease.Location = new System.Drawing.Point(4, 22);
            this.tabIncrease.Name = "tabIncrease";
            this.tabIncrease.Size = new System.Drawing.Size(735, 375);
            this.tabIncrease.TabIndex = 5;
            this.tabIncrease.Text = "增加";
            this.tabIncrease.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridIncrease
            // 
            this.c1FlexGridIncrease.ColumnInfo = resources.GetString("c1FlexGridIncrease.ColumnInfo");
            this.c1FlexGridIncrease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridIncrease.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridIncrease.Name = "c1FlexGridIncrease";
            this.c1FlexGridIncrease.Rows.Count = 1;
            this.c1FlexGridIncrease.Rows.DefaultSize = 18;
            this.c1FlexGridIncrease.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.c1FlexGridIncrease.Size = new System.Drawing.Size(735, 340);
            this.c1FlexGridIncrease.StyleInfo = resources.GetString("c1FlexGridIncrease.StyleInfo");
            this.c1FlexGridIncrease.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.uC_GridRowsInfo_Increase);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 340);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(735, 35);
            this.panel4.TabIndex = 1;
            // 
            // uC_GridRowsInfo_Increase
            // 
            this.uC_GridRowsInfo_Increase.BindGridControl = this.c1FlexGridIncrease;
            this.uC_GridRowsInfo_Increase.CheckAllStatus = true;
            this.uC_GridRowsInfo_Increase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_GridRowsInfo_Increase.GridSelectedColumnName = "SELECTED";
            this.uC_GridRowsInfo_Increase.Location = new System.Drawing.Point(0, 0);
            this.uC_GridRowsInfo_Increase.Name = "uC_GridRowsInfo_Increase";
            this.uC_GridRowsInfo_Increase.Size = new System.Drawing.Size(735, 35);
            this.uC_GridRowsInfo_Increase.TabIndex = 0;
            // 
            // tabDecrease
            // 
            this.tabDecrease.Controls.Add(this.c1FlexGridDecrease);
            this.tabDecrease.Controls.Add(this.panel5);
            this.tabDecrease.Location = new System.Drawing.Point(4, 22);
            this.tabDecrease.Name = "tabDecrease";
            this.tabDecrease.Size = new System.Drawing.Size(735, 375);
            this.tabDecrease.TabIndex = 4;
            this.tabDecrease.Text = "减员";
            this.tabDecrease.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridDecrease
            // 
            this.c1FlexGridDecrease.ColumnInfo = resources.GetString("c1FlexGridDecrease.ColumnInfo");
            this.c1FlexGridDecrease.Cursor = System.Windows.Forms.Cursors.Default;
            this.c1FlexGridDecrease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridDecrease.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridDecrease.Name = "c1FlexGridDecrease";
            this.c1FlexGridDecrease.Rows.Count = 1;
            this.c1FlexGridDecrease.Rows.DefaultSize = 18;
            this.c1FlexGridDecrease.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.c1FlexGridDecrease.Size = new System.Drawing.Size(735, 342);
            this.c1FlexGridDecrease.StyleInfo = resources.GetString("c1FlexGridDecrease.StyleInfo");
            this.c1FlexGridDecrease.TabIndex = 7;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.uC_GridRowsInfo_Decrease);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 342);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(735, 33);
            this.panel5.TabIndex = 6;
            // 
            // uC_GridRowsInfo_Decrease
            // 
            this.uC_GridRowsInfo_Decrease.BindGridControl = this.c1FlexGridDecrease;
            this.uC_GridRowsInfo_Decrease.CheckAllStatus = true;
            this.uC_GridRowsInfo_Decrease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_GridRowsInfo_Decrease.GridSelectedColumnName = "SELECTED";
            this.uC_GridRowsInfo_Decrease.Location = new System.Drawing.Point(0, 0);
            this.uC_GridRowsInfo_Decrease.Name = "uC_GridRowsInfo_Decrease";
            this.uC_GridRowsInfo_Decrease.Size = new System.Drawing.Size(735, 33);
            this.uC_GridRowsInfo_Decrease.TabIndex = 0;
            // 
            // DataExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 630);
            this.Controls.Add(this.tabCtlInfo);
            this.Controls.Add(this.pnlLog);
            this.Controls.Add(this.panelBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpCorp);
            this.KeyPreview = true;
            this.Name = "DataExportForm";
            this.Text = "信息报盘";
            this.Load += new System.EventHandler(this.DataExportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataExportForm_KeyDown);
            this.grpCorp.ResumeLayout(false);
            this.grpCorp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportDate)).EndInit();
            this.panelBtn.ResumeLayout(false);
            this.pnlLog.ResumeLayout(false);
            this.tabCtlInfo.ResumeLayout(false);
            this.tabCorp.ResumeLayout(false);
            this.panelCorpFlex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tabPsn.ResumeLayout(false);
            this.panelPsnFlex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tabIncrease.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridIncrease)).EndInit();
            this.panel4.ResumeLayout(false);
            this.tabDecrease.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridDecrease)).EndInit();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpCorp;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private C1.Win.C1Input.C1DateEdit txtEndDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton opNew;
        private C1.Win.C1Input.C1DateEdit txtExportDate;
        private System.Windows.Forms.RadioButton opRepeat;
        private System.Windows.Forms.Panel panelBtn;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Panel pnlLog;
        private System.Windows.Forms.RichTextBox txtLog;
        private System.Windows.Forms.TabControl tabCtlInfo;
        private System.Windows.Forms.TabPage tabCorp;
        private System.Windows.Forms.Panel panelCorpFlex;
        private System.Windows.Forms.TabPage tabPsn;
        private System.Windows.Forms.Panel panelPsnFlex;
        private System.Windows.Forms.TabPage tabIncrease;
        private System.Windows.Forms.TabPage tabDecrease;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCorp;
        private System.Windows.Forms.Panel panel2;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridPsn;
        private System.Windows.Forms.Panel panel3;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridIncrease;
        private System.Windows.Forms.Panel panel4;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridDecrease;
        private System.Windows.Forms.Panel panel5;
        private Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.UC_GridRowsInfo uC_GridRowsInfo_Corp;
        private Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.UC_GridRowsInfo uC_GridRowsInfo_Person;
        private Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.UC_GridRowsInfo uC_GridRowsInfo_Increase;
        private Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.UC_GridRowsInfo uC_GridRowsInfo_Decrease;
    }
}
