namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    partial class VALLENORQueryHandExportHistoryForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALLENORQueryHandExportHistoryForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtExpBatchNo = new System.Windows.Forms.TextBox();
            this.txtExpEndDate = new C1.Win.C1Input.C1DateEdit();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.label4 = new System.Windows.Forms.Label();
            this.txtExpStartDate = new C1.Win.C1Input.C1DateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grdExpRecord = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkSelectAllCorp = new System.Windows.Forms.CheckBox();
            this.txtCountRecord = new C1.Win.C1Input.C1TextBox();
            this.txtCountSelected = new C1.Win.C1Input.C1TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.grdExpDetail = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtCountDetial = new C1.Win.C1Input.C1TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnExpBack = new System.Windows.Forms.Button();
            this.btnExpAgain = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExpRecord)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSelected)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExpDetail)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetial)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtExpBatchNo);
            this.groupBox1.Controls.Add(this.txtExpEndDate);
            this.groupBox1.Controls.Add(this.cboCorp);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtExpStartDate);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(757, 74);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询";
            // 
            // txtExpBatchNo
            // 
            this.txtExpBatchNo.Location = new System.Drawing.Point(480, 41);
            this.txtExpBatchNo.Name = "txtExpBatchNo";
            this.txtExpBatchNo.Size = new System.Drawing.Size(200, 21);
            this.txtExpBatchNo.TabIndex = 7;
            // 
            // txtExpEndDate
            // 
            this.txtExpEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtExpEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtExpEndDate.Calendar.ClearText = "&Clear";
            this.txtExpEndDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExpEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtExpEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtExpEndDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtExpEndDate.Calendar.TodayText = "&Today";
            this.txtExpEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtExpEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtExpEndDate.EmptyAsNull = true;
            this.txtExpEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtExpEndDate.Location = new System.Drawing.Point(263, 41);
            this.txtExpEndDate.Name = "txtExpEndDate";
            this.txtExpEndDate.Size = new System.Drawing.Size(110, 21);
            this.txtExpEndDate.TabIndex = 5;
            this.txtExpEndDate.Tag = null;
            this.txtExpEndDate.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtExpEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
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
            this.cboCorp.Location = new System.Drawing.Point(100, 17);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(631, 22);
            this.cboCorp.TabIndex = 1;
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(231, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "至";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtExpStartDate
            // 
            this.txtExpStartDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtExpStartDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtExpStartDate.Calendar.ClearText = "&Clear";
            this.txtExpStartDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExpStartDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtExpStartDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtExpStartDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtExpStartDate.Calendar.TodayText = "&Today";
            this.txtExpStartDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtExpStartDate.CustomFormat = "yyyy-MM-dd";
            this.txtExpStartDate.EmptyAsNull = true;
            this.txtExpStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtExpStartDate.Location = new System.Drawing.Point(100, 41);
            this.txtExpStartDate.Name = "txtExpStartDate";
            this.txtExpStartDate.Size = new System.Drawing.Size(110, 21);
            this.txtExpStartDate.TabIndex = 3;
            this.txtExpStartDate.Tag = null;
            this.txtExpStartDate.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtExpStartDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(41, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "单位名称";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "生成日期 从";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(421, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "报盘批号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 74);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(757, 383);
            this.splitContainer1.SplitterDistance = 312;
            this.splitContainer1.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.grdExpRecord);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(306, 377);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "报盘历史";
            // 
            // grdExpRecord
            // 
            this.grdExpRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdExpRecord.AutoGenerateColumns = false;
            this.grdExpRecord.ColumnInfo = resources.GetString("grdExpRecord.ColumnInfo");
            this.grdExpRecord.Location = new System.Drawing.Point(6, 13);
            this.grdExpRecord.Name = "grdExpRecord";
            this.grdExpRecord.Rows.Count = 11;
            this.grdExpRecord.Rows.DefaultSize = 18;
            this.grdExpRecord.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdExpRecord.Size = new System.Drawing.Size(300, 325);
            this.grdExpRecord.StyleInfo = resources.GetString("grdExpRecord.StyleInfo");
            this.grdExpRecord.TabIndex = 6;
            this.grdExpRecord.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdExpRecord_AfterSelChange);
            this.grdExpRecord.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdExpRecord_CellChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkSelectAllCorp);
            this.panel2.Controls.Add(this.txtCountRecord);
            this.panel2.Controls.Add(this.txtCountSelected);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 342);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(300, 32);
            this.panel2.TabIndex = 1;
            // 
            // chkSelectAllCorp
            // 
            this.chkSelectAllCorp.AutoSize = true;
            this.chkSelectAllCorp.ForeColor = System.Drawing.Color.Blue;
            this.chkSelectAllCorp.Location = new System.Drawing.Point(211, 7);
            this.chkSelectAllCorp.Name = "chkSelectAllCorp";
            this.chkSelectAllCorp.Size = new System.Drawing.Size(72, 16);
            this.chkSelectAllCorp.TabIndex = 5;
            this.chkSelectAllCorp.Text = "全部选择";
            this.chkSelectAllCorp.UseVisualStyleBackColor = true;
            this.chkSelectAllCorp.CheckedChanged += new System.EventHandler(this.chkSelectAllCorp_CheckedChanged);
            // 
            // txtCountRecord
            // 
            this.txtCountRecord.ForeColor = System.Drawing.Color.Red;
            this.txtCountRecord.Location = new System.Drawing.Point(24, 5);
            this.txtCountRecord.Name = "txtCountRecord";
            this.txtCountRecord.ReadOnly = true;
            this.txtCountRecord.Size = new System.Drawing.Size(60, 21);
            this.txtCountRecord.TabIndex = 1;
            this.txtCountRecord.Tag = null;
            // 
            // txtCountSelected
            // 
            this.txtCountSelected.ForeColor = System.Drawing.Color.Red;
            this.txtCountSelected.Location = new System.Drawing.Point(136, 6);
            this.txtCountSelected.Name = "txtCountSelected";
            this.txtCountSelected.ReadOnly = true;
            this.txtCountSelected.Size = new System.Drawing.Size(47, 21);
            this.txtCountSelected.TabIndex = 3;
            this.txtCountSelected.Tag = null;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Location = new System.Drawing.Point(188, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "条";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Blue;
            this.label17.Location = new System.Drawing.Point(83, 10);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "条，选择";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Blue;
            this.label18.Location = new System.Drawing.Point(7, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "共";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.grdExpDetail);
            this.groupBox4.Controls.Add(this.panel3);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(435, 377);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "报盘明细";
            // 
            // grdExpDetail
            // 
            this.grdExpDetail.AllowEditing = false;
            this.grdExpDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdExpDetail.AutoGenerateColumns = false;
            this.grdExpDetail.ColumnInfo = resources.GetString("grdExpDetail.ColumnInfo");
            this.grdExpDetail.Location = new System.Drawing.Point(3, 13);
            this.grdExpDetail.Name = "grdExpDetail";
            this.grdExpDetail.Rows.Count = 11;
            this.grdExpDetail.Rows.DefaultSize = 18;
            this.grdExpDetail.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdExpDetail.Size = new System.Drawing.Size(429, 330);
            this.grdExpDetail.StyleInfo = resources.GetString("grdExpDetail.StyleInfo");
            this.grdExpDetail.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtCountDetial);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 342);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(429, 32);
            this.panel3.TabIndex = 1;
            // 
            // txtCountDetial
            // 
            this.txtCountDetial.ForeColor = System.Drawing.Color.Red;
            this.txtCountDetial.Location = new System.Drawing.Point(26, 7);
            this.txtCountDetial.Name = "txtCountDetial";
            this.txtCountDetial.ReadOnly = true;
            this.txtCountDetial.Size = new System.Drawing.Size(60, 21);
            this.txtCountDetial.TabIndex = 1;
            this.txtCountDetial.Tag = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(9, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "共";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(92, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "条";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.btnExpBack);
            this.panel1.Controls.Add(this.btnExpAgain);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 458);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(757, 50);
            this.panel1.TabIndex = 3;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(470, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(88, 28);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "打印[&P]";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(648, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(88, 28);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(156, 12);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(88, 28);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(245, 12);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(88, 28);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnExpBack
            // 
            this.btnExpBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExpBack.Location = new System.Drawing.Point(559, 12);
            this.btnExpBack.Name = "btnExpBack";
            this.btnExpBack.Size = new System.Drawing.Size(88, 28);
            this.btnExpBack.TabIndex = 4;
            this.btnExpBack.Text = "报盘回退[&B]";
            this.btnExpBack.Click += new System.EventHandler(this.btnExpBack_Click);
            // 
            // btnExpAgain
            // 
            this.btnExpAgain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExpAgain.Location = new System.Drawing.Point(334, 12);
            this.btnExpAgain.Name = "btnExpAgain";
            this.btnExpAgain.Size = new System.Drawing.Size(135, 28);
            this.btnExpAgain.TabIndex = 2;
            this.btnExpAgain.Text = "重新生成报盘文件[&R]";
            this.btnExpAgain.Click += new System.EventHandler(this.btnExpAgain_Click);
            // 
            // VALLENORQueryHandExportHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 508);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox1);
            this.Name = "VALLENORQueryHandExportHistoryForm";
            this.Text = "手工报销门诊报盘历史查询";
            this.Load += new System.EventHandler(this.VALLENORQueryHandExportHistoryForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpStartDate)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExpRecord)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSelected)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExpDetail)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetial)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtExpBatchNo;
        private C1.Win.C1Input.C1DateEdit txtExpEndDate;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1Input.C1DateEdit txtExpStartDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkSelectAllCorp;
        private C1.Win.C1Input.C1TextBox txtCountRecord;
        private C1.Win.C1Input.C1TextBox txtCountSelected;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel3;
        private C1.Win.C1Input.C1TextBox txtCountDetial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnExpBack;
        private System.Windows.Forms.Button btnExpAgain;
        private C1.Win.C1FlexGrid.C1FlexGrid grdExpRecord;
        private C1.Win.C1FlexGrid.C1FlexGrid grdExpDetail;
    }
}
