namespace Zalvovik.PelmeRia.DataCollection.BizForm.Veterans
{
    partial class VeteransExportForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VeteransExportForm));
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.cboTransType = new C1.Win.C1List.C1Combo();
            this.label39 = new System.Windows.Forms.Label();
            this.txtCorpName = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.txtOrgCode = new System.Windows.Forms.TextBox();
            this.lblOrgCode = new System.Windows.Forms.Label();
            this.gbPsnList = new System.Windows.Forms.GroupBox();
            this.grdPsnList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.palCount = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCountSelect = new C1.Win.C1Input.C1TextBox();
            this.txtCountPsn = new C1.Win.C1Input.C1TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.txtQueryStartMonth = new C1.Win.C1Input.C1DateEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.txtQueryEndMonth = new C1.Win.C1Input.C1DateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.label9 = new System.Windows.Forms.Label();
            this.panButton = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransType)).BeginInit();
            this.gbPsnList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnList)).BeginInit();
            this.palCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).BeginInit();
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryStartMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryEndMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.panButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(308, 6);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 29);
            this.btnSelect.TabIndex = 5;
            this.btnSelect.Text = "全选[&A]";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(555, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(59, 29);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "报盘[&E]";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(479, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(59, 29);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // cboTransType
            // 
            this.cboTransType.AddItemSeparator = ';';
            this.cboTransType.Caption = "";
            this.cboTransType.CaptionHeight = 17;
            this.cboTransType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboTransType.ColumnCaptionHeight = 18;
            this.cboTransType.ColumnFooterHeight = 18;
            this.cboTransType.ColumnHeaders = false;
            this.cboTransType.ContentHeight = 16;
            this.cboTransType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboTransType.EditorBackColor = System.Drawing.SystemColors.Info;
            this.cboTransType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboTransType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboTransType.EditorHeight = 16;
            this.cboTransType.ExtendRightColumn = true;
            this.cboTransType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboTransType.Images"))));
            this.cboTransType.ItemHeight = 15;
            this.cboTransType.Location = new System.Drawing.Point(111, 45);
            this.cboTransType.MatchEntryTimeout = ((long)(2000));
            this.cboTransType.MaxDropDownItems = ((short)(5));
            this.cboTransType.MaxLength = 32767;
            this.cboTransType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboTransType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboTransType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboTransType.Size = new System.Drawing.Size(172, 22);
            this.cboTransType.TabIndex = 355;
            this.cboTransType.SelectedValueChanged += new System.EventHandler(this.cboTransType_SelectedValueChanged);
            this.cboTransType.PropBag = resources.GetString("cboTransType.PropBag");
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Blue;
            this.label39.Location = new System.Drawing.Point(42, 49);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(53, 12);
            this.label39.TabIndex = 356;
            this.label39.Text = "报盘状态";
            // 
            // txtCorpName
            // 
            this.txtCorpName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorpName.BackColor = System.Drawing.SystemColors.Info;
            this.txtCorpName.Enabled = false;
            this.txtCorpName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCorpName.Location = new System.Drawing.Point(111, 76);
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.ReadOnly = true;
            this.txtCorpName.Size = new System.Drawing.Size(569, 21);
            this.txtCorpName.TabIndex = 0;
            this.txtCorpName.TabStop = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.ForeColor = System.Drawing.Color.Blue;
            this.label31.Location = new System.Drawing.Point(6, 110);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(89, 12);
            this.label31.TabIndex = 354;
            this.label31.Text = "社会保险登记号";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSSN
            // 
            this.txtSSN.BackColor = System.Drawing.SystemColors.Info;
            this.txtSSN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSSN.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSSN.Location = new System.Drawing.Point(111, 107);
            this.txtSSN.MaxLength = 18;
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ReadOnly = true;
            this.txtSSN.Size = new System.Drawing.Size(172, 21);
            this.txtSSN.TabIndex = 1;
            this.txtSSN.TabStop = false;
            // 
            // txtOrgCode
            // 
            this.txtOrgCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOrgCode.BackColor = System.Drawing.SystemColors.Info;
            this.txtOrgCode.Enabled = false;
            this.txtOrgCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOrgCode.Location = new System.Drawing.Point(486, 107);
            this.txtOrgCode.Name = "txtOrgCode";
            this.txtOrgCode.ReadOnly = true;
            this.txtOrgCode.Size = new System.Drawing.Size(194, 21);
            this.txtOrgCode.TabIndex = 2;
            this.txtOrgCode.TabStop = false;
            // 
            // lblOrgCode
            // 
            this.lblOrgCode.AutoSize = true;
            this.lblOrgCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrgCode.ForeColor = System.Drawing.Color.Blue;
            this.lblOrgCode.Location = new System.Drawing.Point(289, 110);
            this.lblOrgCode.Name = "lblOrgCode";
            this.lblOrgCode.Size = new System.Drawing.Size(197, 12);
            this.lblOrgCode.TabIndex = 353;
            this.lblOrgCode.Text = "统一社会信用代码（组织机构代码）";
            this.lblOrgCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbPsnList
            // 
            this.gbPsnList.Controls.Add(this.grdPsnList);
            this.gbPsnList.Controls.Add(this.palCount);
            this.gbPsnList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPsnList.Location = new System.Drawing.Point(0, 144);
            this.gbPsnList.Name = "gbPsnList";
            this.gbPsnList.Size = new System.Drawing.Size(701, 302);
            this.gbPsnList.TabIndex = 12;
            this.gbPsnList.TabStop = false;
            this.gbPsnList.Text = "人员类别";
            // 
            // grdPsnList
            // 
            this.grdPsnList.ColumnInfo = resources.GetString("grdPsnList.ColumnInfo");
            this.grdPsnList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPsnList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grdPsnList.Location = new System.Drawing.Point(3, 17);
            this.grdPsnList.Name = "grdPsnList";
            this.grdPsnList.Rows.DefaultSize = 18;
            this.grdPsnList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdPsnList.Size = new System.Drawing.Size(695, 252);
            this.grdPsnList.TabIndex = 2;
            this.grdPsnList.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdPsnList_CellChanged);
            // 
            // palCount
            // 
            this.palCount.Controls.Add(this.label1);
            this.palCount.Controls.Add(this.label2);
            this.palCount.Controls.Add(this.txtCountSelect);
            this.palCount.Controls.Add(this.txtCountPsn);
            this.palCount.Controls.Add(this.label30);
            this.palCount.Controls.Add(this.label29);
            this.palCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palCount.Location = new System.Drawing.Point(3, 269);
            this.palCount.Name = "palCount";
            this.palCount.Size = new System.Drawing.Size(695, 30);
            this.palCount.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(303, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "人";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "，选择";
            // 
            // txtCountSelect
            // 
            this.txtCountSelect.ForeColor = System.Drawing.Color.Red;
            this.txtCountSelect.Location = new System.Drawing.Point(205, 5);
            this.txtCountSelect.Name = "txtCountSelect";
            this.txtCountSelect.ReadOnly = true;
            this.txtCountSelect.Size = new System.Drawing.Size(90, 21);
            this.txtCountSelect.TabIndex = 7;
            this.txtCountSelect.Tag = null;
            this.txtCountSelect.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCountSelect.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.ForeColor = System.Drawing.Color.Red;
            this.txtCountPsn.Location = new System.Drawing.Point(30, 5);
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.ReadOnly = true;
            this.txtCountPsn.Size = new System.Drawing.Size(101, 21);
            this.txtCountPsn.TabIndex = 6;
            this.txtCountPsn.Tag = null;
            this.txtCountPsn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCountPsn.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(137, 9);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(17, 12);
            this.label30.TabIndex = 1;
            this.label30.Text = "人";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(17, 12);
            this.label29.TabIndex = 0;
            this.label29.Text = "共";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.ForeColor = System.Drawing.Color.Blue;
            this.label34.Location = new System.Drawing.Point(42, 79);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 352;
            this.label34.Text = "单位名称";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(400, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(59, 29);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.txtQueryStartMonth);
            this.gbQuery.Controls.Add(this.label31);
            this.gbQuery.Controls.Add(this.txtCorpName);
            this.gbQuery.Controls.Add(this.txtSSN);
            this.gbQuery.Controls.Add(this.cboTransType);
            this.gbQuery.Controls.Add(this.txtOrgCode);
            this.gbQuery.Controls.Add(this.lblOrgCode);
            this.gbQuery.Controls.Add(this.label39);
            this.gbQuery.Controls.Add(this.label34);
            this.gbQuery.Controls.Add(this.label7);
            this.gbQuery.Controls.Add(this.txtQueryEndMonth);
            this.gbQuery.Controls.Add(this.label5);
            this.gbQuery.Controls.Add(this.cboCorp);
            this.gbQuery.Controls.Add(this.label9);
            this.gbQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbQuery.Location = new System.Drawing.Point(0, 0);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(701, 144);
            this.gbQuery.TabIndex = 9;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "查询条件";
            // 
            // txtQueryStartMonth
            // 
            this.txtQueryStartMonth.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtQueryStartMonth.Calendar.BoldedDates = new System.DateTime[0];
            this.txtQueryStartMonth.Calendar.ClearText = "&Clear";
            this.txtQueryStartMonth.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQueryStartMonth.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtQueryStartMonth.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtQueryStartMonth.Calendar.SelectedDate = new System.DateTime(2013, 12, 30, 0, 0, 0, 0);
            this.txtQueryStartMonth.Calendar.TodayText = "&Today";
            this.txtQueryStartMonth.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtQueryStartMonth.CustomFormat = "yyyy-MM";
            this.txtQueryStartMonth.EmptyAsNull = true;
            this.txtQueryStartMonth.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtQueryStartMonth.Location = new System.Drawing.Point(365, 45);
            this.txtQueryStartMonth.Name = "txtQueryStartMonth";
            this.txtQueryStartMonth.Size = new System.Drawing.Size(107, 21);
            this.txtQueryStartMonth.TabIndex = 373;
            this.txtQueryStartMonth.Tag = null;
            this.txtQueryStartMonth.UserCultureOverride = false;
            this.txtQueryStartMonth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(505, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 372;
            this.label7.Text = "至";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQueryEndMonth
            // 
            this.txtQueryEndMonth.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtQueryEndMonth.Calendar.BoldedDates = new System.DateTime[0];
            this.txtQueryEndMonth.Calendar.ClearText = "&Clear";
            this.txtQueryEndMonth.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQueryEndMonth.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtQueryEndMonth.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtQueryEndMonth.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtQueryEndMonth.Calendar.TodayText = "&Today";
            this.txtQueryEndMonth.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtQueryEndMonth.CustomFormat = "yyyy-MM";
            this.txtQueryEndMonth.EmptyAsNull = true;
            this.txtQueryEndMonth.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtQueryEndMonth.Location = new System.Drawing.Point(564, 45);
            this.txtQueryEndMonth.Name = "txtQueryEndMonth";
            this.txtQueryEndMonth.Size = new System.Drawing.Size(116, 21);
            this.txtQueryEndMonth.TabIndex = 2;
            this.txtQueryEndMonth.Tag = null;
            this.txtQueryEndMonth.UserCultureOverride = false;
            this.txtQueryEndMonth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(306, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 370;
            this.label5.Text = "报盘时间";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCorp.Caption = "";
            this.cboCorp.CaptionHeight = 17;
            this.cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorp.ColumnCaptionHeight = 18;
            this.cboCorp.ColumnFooterHeight = 18;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ContentHeight = 16;
            this.cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorp.EditorFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(111, 12);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(569, 22);
            this.cboCorp.TabIndex = 0;
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(18, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 43;
            this.label9.Text = "申报补缴单位";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panButton
            // 
            this.panButton.Controls.Add(this.btnSelect);
            this.panButton.Controls.Add(this.btnExport);
            this.panButton.Controls.Add(this.btnQuery);
            this.panButton.Controls.Add(this.btnClear);
            this.panButton.Controls.Add(this.btnExit);
            this.panButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panButton.Location = new System.Drawing.Point(0, 446);
            this.panButton.Name = "panButton";
            this.panButton.Size = new System.Drawing.Size(701, 40);
            this.panButton.TabIndex = 10;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(631, 6);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(59, 29);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // VeteransExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 486);
            this.Controls.Add(this.gbPsnList);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.panButton);
            this.Name = "VeteransExportForm";
            this.Text = "退役士兵待安置期补缴报盘";
            this.Load += new System.EventHandler(this.VeteransExportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VeteransExportForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.cboTransType)).EndInit();
            this.gbPsnList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnList)).EndInit();
            this.palCount.ResumeLayout(false);
            this.palCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).EndInit();
            this.gbQuery.ResumeLayout(false);
            this.gbQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryStartMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryEndMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.panButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnQuery;
        private C1.Win.C1List.C1Combo cboTransType;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtCorpName;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtSSN;
        private System.Windows.Forms.TextBox txtOrgCode;
        private System.Windows.Forms.Label lblOrgCode;
        private System.Windows.Forms.GroupBox gbPsnList;
        private System.Windows.Forms.Panel palCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1Input.C1TextBox txtCountSelect;
        private C1.Win.C1Input.C1TextBox txtCountPsn;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.GroupBox gbQuery;
        private System.Windows.Forms.Label label7;
        private C1.Win.C1Input.C1DateEdit txtQueryEndMonth;
        private System.Windows.Forms.Label label5;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panButton;
        private System.Windows.Forms.Button btnExit;
        private C1.Win.C1FlexGrid.C1FlexGrid grdPsnList;
        private C1.Win.C1Input.C1DateEdit txtQueryStartMonth;
    }
}
