namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    partial class MedicalMonthReportForm
    {
        private System.Data.DataSet dsCorpFeeMonth;
        private System.Data.DataSet dsDeptFeeMonth;
        private Zalvovik.PelmeRia.DataCollection.Facade.SalaryFacade salaryFacade = new Zalvovik.PelmeRia.DataCollection.Facade.SalaryFacade();
        private string corpName = "";
        private Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.WaitWindowClass waitWindow = new Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.WaitWindowClass();
        private string accountMonth = "";
        private string corpSN = "";
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicalMonthReportForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkIncludeSubCorp = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtAccountMonth = new C1.Win.C1Input.C1DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPsn = new System.Windows.Forms.TabPage();
            this.grdPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabCorp = new System.Windows.Forms.TabPage();
            this.grdCorp = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabInfo = new System.Windows.Forms.TabControl();
            this.tabDept = new System.Windows.Forms.TabPage();
            this.grdDept = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdGenerate = new System.Windows.Forms.Button();
            this.cmdPrint = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountMonth)).BeginInit();
            this.tabPsn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPsn)).BeginInit();
            this.tabCorp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCorp)).BeginInit();
            this.tabInfo.SuspendLayout();
            this.tabDept.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDept)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkIncludeSubCorp);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboCorp);
            this.groupBox1.Controls.Add(this.txtAccountMonth);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(692, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // chkIncludeSubCorp
            // 
            this.chkIncludeSubCorp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkIncludeSubCorp.Location = new System.Drawing.Point(589, 23);
            this.chkIncludeSubCorp.Name = "chkIncludeSubCorp";
            this.chkIncludeSubCorp.Size = new System.Drawing.Size(87, 17);
            this.chkIncludeSubCorp.TabIndex = 5;
            this.chkIncludeSubCorp.Text = "含子公司";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(178, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "单位名称";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.cboCorp.Location = new System.Drawing.Point(237, 20);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(346, 22);
            this.cboCorp.TabIndex = 4;
            this.cboCorp.Change += new C1.Win.C1List.ChangeEventHandler(this.cboCorp_Change);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // txtAccountMonth
            // 
            this.txtAccountMonth.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtAccountMonth.Calendar.BoldedDates = new System.DateTime[0];
            this.txtAccountMonth.Calendar.ClearText = "&Clear";
            this.txtAccountMonth.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAccountMonth.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtAccountMonth.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtAccountMonth.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtAccountMonth.Calendar.TodayText = "&Today";
            this.txtAccountMonth.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtAccountMonth.CustomFormat = "yyyy-MM";
            this.txtAccountMonth.EmptyAsNull = true;
            this.txtAccountMonth.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtAccountMonth.Location = new System.Drawing.Point(84, 21);
            this.txtAccountMonth.Name = "txtAccountMonth";
            this.txtAccountMonth.Size = new System.Drawing.Size(78, 21);
            this.txtAccountMonth.TabIndex = 2;
            this.txtAccountMonth.Tag = null;
            this.txtAccountMonth.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtAccountMonth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "台帐年月";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPsn
            // 
            this.tabPsn.Controls.Add(this.grdPsn);
            this.tabPsn.Location = new System.Drawing.Point(4, 22);
            this.tabPsn.Name = "tabPsn";
            this.tabPsn.Size = new System.Drawing.Size(684, 372);
            this.tabPsn.TabIndex = 1;
            this.tabPsn.Text = "个人台帐";
            this.tabPsn.UseVisualStyleBackColor = true;
            // 
            // grdPsn
            // 
            this.grdPsn.ColumnInfo = "0,0,0,0,0,0,Columns:";
            this.grdPsn.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPsn.Location = new System.Drawing.Point(0, 0);
            this.grdPsn.Name = "grdPsn";
            this.grdPsn.Rows.DefaultSize = 18;
            this.grdPsn.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.grdPsn.Size = new System.Drawing.Size(684, 372);
            this.grdPsn.StyleInfo = resources.GetString("grdPsn.StyleInfo");
            this.grdPsn.TabIndex = 0;
            // 
            // tabCorp
            // 
            this.tabCorp.Controls.Add(this.grdCorp);
            this.tabCorp.Location = new System.Drawing.Point(4, 22);
            this.tabCorp.Name = "tabCorp";
            this.tabCorp.Size = new System.Drawing.Size(684, 372);
            this.tabCorp.TabIndex = 0;
            this.tabCorp.Text = "单位台帐";
            this.tabCorp.UseVisualStyleBackColor = true;
            // 
            // grdCorp
            // 
            this.grdCorp.ColumnInfo = "0,0,0,0,0,0,Columns:";
            this.grdCorp.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCorp.Location = new System.Drawing.Point(0, 0);
            this.grdCorp.Name = "grdCorp";
            this.grdCorp.Rows.DefaultSize = 18;
            this.grdCorp.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.grdCorp.Size = new System.Drawing.Size(684, 372);
            this.grdCorp.StyleInfo = resources.GetString("grdCorp.StyleInfo");
            this.grdCorp.TabIndex = 0;
            // 
            // tabInfo
            // 
            this.tabInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabInfo.Controls.Add(this.tabCorp);
            this.tabInfo.Controls.Add(this.tabDept);
            this.tabInfo.Controls.Add(this.tabPsn);
            this.tabInfo.Location = new System.Drawing.Point(0, 56);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.SelectedIndex = 0;
            this.tabInfo.Size = new System.Drawing.Size(692, 398);
            this.tabInfo.TabIndex = 2;
            // 
            // tabDept
            // 
            this.tabDept.Controls.Add(this.grdDept);
            this.tabDept.Location = new System.Drawing.Point(4, 22);
            this.tabDept.Name = "tabDept";
            this.tabDept.Size = new System.Drawing.Size(684, 372);
            this.tabDept.TabIndex = 2;
            this.tabDept.Text = "部门台帐";
            this.tabDept.UseVisualStyleBackColor = true;
            // 
            // grdDept
            // 
            this.grdDept.ColumnInfo = "0,0,0,0,0,0,Columns:";
            this.grdDept.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdDept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDept.Location = new System.Drawing.Point(0, 0);
            this.grdDept.Name = "grdDept";
            this.grdDept.Rows.Count = 13;
            this.grdDept.Rows.DefaultSize = 18;
            this.grdDept.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.grdDept.Size = new System.Drawing.Size(684, 372);
            this.grdDept.StyleInfo = resources.GetString("grdDept.StyleInfo");
            this.grdDept.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdQuery);
            this.panel1.Controls.Add(this.cmdClear);
            this.panel1.Controls.Add(this.cmdGenerate);
            this.panel1.Controls.Add(this.cmdPrint);
            this.panel1.Controls.Add(this.cmdExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 449);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(692, 49);
            this.panel1.TabIndex = 13;
            // 
            // cmdQuery
            // 
            this.cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdQuery.Location = new System.Drawing.Point(237, 11);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(87, 26);
            this.cmdQuery.TabIndex = 13;
            this.cmdQuery.Text = "查询[&Q]";
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(326, 11);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(87, 26);
            this.cmdClear.TabIndex = 17;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdGenerate
            // 
            this.cmdGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGenerate.Location = new System.Drawing.Point(415, 11);
            this.cmdGenerate.Name = "cmdGenerate";
            this.cmdGenerate.Size = new System.Drawing.Size(87, 26);
            this.cmdGenerate.TabIndex = 16;
            this.cmdGenerate.Text = "月报生成[&G]";
            this.cmdGenerate.Click += new System.EventHandler(this.cmdGenerate_Click);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPrint.Location = new System.Drawing.Point(504, 11);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(87, 26);
            this.cmdPrint.TabIndex = 15;
            this.cmdPrint.Text = "打印[&P]";
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(593, 11);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(87, 26);
            this.cmdExit.TabIndex = 14;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // MedicalMonthReportForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(692, 498);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabInfo);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MedicalMonthReportForm";
            this.Text = "基金收缴——医疗月报生成";
            this.Load += new System.EventHandler(this.MonthReportForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountMonth)).EndInit();
            this.tabPsn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPsn)).EndInit();
            this.tabCorp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCorp)).EndInit();
            this.tabInfo.ResumeLayout(false);
            this.tabDept.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDept)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Input.C1DateEdit txtAccountMonth;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.CheckBox chkIncludeSubCorp;
        protected static MedicalMonthReportForm monthReportForm;
        private System.Windows.Forms.TabPage tabPsn;
        private C1.Win.C1FlexGrid.C1FlexGrid grdPsn;
        private System.Windows.Forms.TabPage tabCorp;
        private C1.Win.C1FlexGrid.C1FlexGrid grdCorp;
        private System.Windows.Forms.TabControl tabInfo;
        private System.Windows.Forms.TabPage tabDept;
        private C1.Win.C1FlexGrid.C1FlexGrid grdDept;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button cmdGenerate;
        private System.Windows.Forms.Button cmdPrint;
        private System.Windows.Forms.Button cmdExit;
    }
}
