/*
 * Builds, queries and prints a monthly contribution report at three levels (employer, department
 * and person), laid out in three grids with two header rows each. On Load the form binds the
 * employer list, defaults the month, lays out every grid and may disable generation for the
 * current operator. Query and Generate both pass CheckData first, which can resolve the employer
 * from a credit code. They then store reportMonth and corpSN in fields and refill all three grids
 * through QueryAndDisplayMonthAccount, which also keeps the fetched employer and department sets.
 * Print later reads those fields and the kept employer set, collapses it to one summary row when
 * it holds several rows, and binds the result to a report template. A single wait window shared by
 * these steps shows progress while grids fill.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using System.Globalization;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
	/// <summary>
	/// Summary description for SixianMonthReportForm.
	/// </summary>
	public class SixianMonthReportForm : System.Windows.Forms.Form
	{
		#region 变量定义
		
		/// <summary>
		/// Employer-level rows fetched by the last QueryAndDisplayMonthAccount; cmdPrint builds its
		/// output from this set and refuses to print while it is still null.
		/// </summary>
		private System.Data.DataSet dsCorpFeeMonth;
		/// <summary>
		/// Department-level rows fetched in the same pass as dsCorpFeeMonth and shown in grdDept.
		/// </summary>
		private System.Data.DataSet dsDeptFeeMonth;

		//声明窗体工具对象
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Month picker shown as yyyy-MM; EmptyAsNull is set in the designer, so a blank picker
		/// reads as DB null and CheckData rejects it.
		/// </summary>
		private C1.Win.C1Input.C1DateEdit txtReportMonth;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Employer list bound to OperatorInfo.AllCorps on Load; its SelectedValue supplies the
		/// CORPSN that query, generate and print all work with.
		/// </summary>
		private C1.Win.C1List.C1Combo cboCorp;
		private System.Windows.Forms.TabPage tabPsn;
		/// <summary>
		/// Person ledger; the column names InitPsnGrid assigns are the keys
		/// QueryAndDisplayMonthAccount writes through.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid grdPsn;
		private System.Windows.Forms.TabPage tabCorp;
		/// <summary>
		/// Employer ledger, laid out by InitCorpDeptGrid(0) and filled by DisplayMonthAccount with
		/// iType 0.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid grdCorp;
		private System.Windows.Forms.TabControl tabInfo;
		private System.Windows.Forms.TabPage tabDept;
		/// <summary>
		/// Department ledger, laid out by InitCorpDeptGrid(1), which adds DEPT_NAME and leaves out
		/// the four employer-count columns.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid grdDept;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button cmdQuery;
		private System.Windows.Forms.Button cmdClear;
		/// <summary>
		/// Load disables this button when the operator's CorpSn is not "-1" and differs from
		/// FeeCorp.
		/// </summary>
		private System.Windows.Forms.Button cmdGenerate;
		private System.Windows.Forms.Button cmdPrint;
		private System.Windows.Forms.Button cmdExit;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Credit-code box; CheckData uses it to find the employer when none is selected, and every
		/// facade call also receives its trimmed text.
		/// </summary>
		private C1.Win.C1Input.C1TextBox txtOrgCode;
		/// <summary>
		/// InitializeComponent never assigns this container, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components;
		// 声明业务门面变量

		private SalaryFacade salaryFacade = new SalaryFacade();
        /// <summary>
        /// Display text of the employer actually used, captured by CheckData after any credit-code
        /// lookup.
        /// </summary>
        private String corpName = "";

		//单位是否含下属单位
		bool bIncludeSubCorp = true;
		
		/// <summary>
		/// Shared progress window; the grid-filling loops update its percentage, and query and
		/// generate hide it in finally blocks.
		/// </summary>
		WaitWindowClass waitWindow = new WaitWindowClass();

		/// <summary>
		/// Month in yyyyMM form (the picker text with the hyphen removed), set by query and
		/// generate; print stops with a prompt while it is empty.
		/// </summary>
		private string reportMonth = "";
		/// <summary>
		/// Selected employer's CORPSN as text, set together with reportMonth; print also uses it to
		/// pick the identification fields of its summary row.
		/// </summary>
		private string corpSN = "";
		#endregion

		/// <summary>
		/// Only creates the controls; grid layout, the employer list and the default month are set
		/// in the Load handler.
		/// </summary>
		public SixianMonthReportForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}		

		#region 清理资源

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not on the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		
		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SixianMonthReportForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtOrgCode = new C1.Win.C1Input.C1TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cboCorp = new C1.Win.C1List.C1Combo();
			this.txtReportMonth = new C1.Win.C1Input.C1DateEdit();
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
			((System.ComponentModel.ISupportInitialize)(this.txtOrgCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReportMonth)).BeginInit();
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
			this.groupBox1.Controls.Add(txtOrgCode);
			this.groupBox1.Controls.Add(label3);
			this.groupBox1.Controls.Add(label2);
			this.groupBox1.Controls.Add(cboCorp);
			this.groupBox1.Controls.Add(txtReportMonth);
			this.groupBox1.Controls.Add(label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(720, 56);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "查询条件";
			// 
			// txtOrgCode
			// 
			this.txtOrgCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtOrgCode.Location = new System.Drawing.Point(560, 22);
			this.txtOrgCode.Name = "txtOrgCode";
			this.txtOrgCode.Size = new System.Drawing.Size(148, 21);
			this.txtOrgCode.TabIndex = 25;
			this.txtOrgCode.Tag = null;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(455, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(101, 24);
			this.label3.TabIndex = 5;
			this.label3.Text = "统一社会信用代码\r\n（组织机构代码）";
			this.label3.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(142, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "单位名称";
			this.label2.TextAlign = ContentAlignment.MiddleRight;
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
			this.cboCorp.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
			this.cboCorp.EditorHeight = 16;
			this.cboCorp.ExtendRightColumn = true;
			this.cboCorp.Images.Add((System.Drawing.Image)(resources.GetObject("cboCorp.Images")));
			this.cboCorp.ItemHeight = 15;
			this.cboCorp.Location = new System.Drawing.Point(201, 20);
			this.cboCorp.MatchEntryTimeout = ((long)(2000));
			this.cboCorp.MaxDropDownItems = ((short)(5));
			this.cboCorp.MaxLength = 32767;
			this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
			this.cboCorp.Name = "cboCorp";
			this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
			this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
			this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
			this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
			this.cboCorp.Size = new System.Drawing.Size(249, 22);
			this.cboCorp.TabIndex = 4;
			this.cboCorp.Change += new C1.Win.C1List.ChangeEventHandler(this.cboCorp_Change);
			// 
			// txtReportMonth
			// 
			this.txtReportMonth.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
			this.txtReportMonth.Calendar.BoldedDates = new System.DateTime[0];
			this.txtReportMonth.Calendar.ClearText = "&Clear";
			this.txtReportMonth.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtReportMonth.Calendar.Margin = new System.Windows.Forms.Padding(0);
			this.txtReportMonth.Calendar.MonthlyBoldedDates = new System.DateTime[0];
			this.txtReportMonth.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
			this.txtReportMonth.Calendar.TodayText = "&Today";
			this.txtReportMonth.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
			this.txtReportMonth.CustomFormat = "yyyy-MM";
			this.txtReportMonth.EmptyAsNull = true;
			this.txtReportMonth.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
			this.txtReportMonth.Location = new System.Drawing.Point(61, 21);
			this.txtReportMonth.Name = "txtReportMonth";
			this.txtReportMonth.Size = new System.Drawing.Size(78, 21);
			this.txtReportMonth.TabIndex = 2;
			this.txtReportMonth.Tag = null;
			this.txtReportMonth.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
			this.txtReportMonth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(2, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "报表日期";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// tabPsn
			// 
			this.tabPsn.Controls.Add(this.grdPsn);
			this.tabPsn.Location = new System.Drawing.Point(4, 22);
			this.tabPsn.Name = "tabPsn";
			this.tabPsn.Size = new System.Drawing.Size(712, 372);
			this.tabPsn.TabIndex = 1;
			this.tabPsn.Text = "个人台帐";
			this.tabPsn.UseVisualStyleBackColor = true;
			// 
			// grdPsn
			// 
			this.grdPsn.ColumnInfo = "10,1,0,0,0,0,Columns:";
			this.grdPsn.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdPsn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdPsn.Location = new System.Drawing.Point(0, 0);
			this.grdPsn.Name = "grdPsn";
			this.grdPsn.Rows.DefaultSize = 18;
			this.grdPsn.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
			this.grdPsn.Size = new System.Drawing.Size(712, 372);
			this.grdPsn.StyleInfo = resources.GetString("grdPsn.StyleInfo");
			this.grdPsn.TabIndex = 0;
			// 
			// tabCorp
			// 
			this.tabCorp.Controls.Add(this.grdCorp);
			this.tabCorp.Location = new System.Drawing.Point(4, 22);
			this.tabCorp.Name = "tabCorp";
			this.tabCorp.Size = new System.Drawing.Size(712, 372);
			this.tabCorp.TabIndex = 0;
			this.tabCorp.Text = "单位台帐";
			this.tabCorp.UseVisualStyleBackColor = true;
			// 
			// grdCorp
			// 
			this.grdCorp.ColumnInfo = "10,1,0,0,0,0,Columns:";
			this.grdCorp.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdCorp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdCorp.Location = new System.Drawing.Point(0, 0);
			this.grdCorp.Name = "grdCorp";
			this.grdCorp.Rows.DefaultSize = 18;
			this.grdCorp.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
			this.grdCorp.Size = new System.Drawing.Size(712, 372);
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
			this.tabInfo.Size = new System.Drawing.Size(720, 398);
			this.tabInfo.TabIndex = 2;
			// 
			// tabDept
			// 
			this.tabDept.Controls.Add(this.grdDept);
			this.tabDept.Location = new System.Drawing.Point(4, 22);
			this.tabDept.Name = "tabDept";
			this.tabDept.Size = new System.Drawing.Size(712, 372);
			this.tabDept.TabIndex = 2;
			this.tabDept.Text = "部门台帐";
			this.tabDept.UseVisualStyleBackColor = true;
			// 
			// grdDept
			// 
			this.grdDept.ColumnInfo = "10,1,0,0,0,0,Columns:";
			this.grdDept.Cursor = System.Windows.Forms.Cursors.Default;
			this.grdDept.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdDept.Location = new System.Drawing.Point(0, 0);
			this.grdDept.Name = "grdDept";
			this.grdDept.Rows.DefaultSize = 18;
			this.grdDept.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
			this.grdDept.Size = new System.Drawing.Size(712, 372);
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
			this.panel1.Size = new System.Drawing.Size(720, 49);
			this.panel1.TabIndex = 13;
			// 
			// cmdQuery
			// 
			this.cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdQuery.Location = new System.Drawing.Point(265, 11);
			this.cmdQuery.Name = "cmdQuery";
			this.cmdQuery.Size = new System.Drawing.Size(87, 26);
			this.cmdQuery.TabIndex = 13;
			this.cmdQuery.Text = "查询[&Q]";
			this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
			// 
			// cmdClear
			// 
			this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdClear.Location = new System.Drawing.Point(354, 11);
			this.cmdClear.Name = "cmdClear";
			this.cmdClear.Size = new System.Drawing.Size(87, 26);
			this.cmdClear.TabIndex = 17;
			this.cmdClear.Text = "清屏[&C]";
			this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
			// 
			// cmdGenerate
			// 
			this.cmdGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdGenerate.Location = new System.Drawing.Point(443, 11);
			this.cmdGenerate.Name = "cmdGenerate";
			this.cmdGenerate.Size = new System.Drawing.Size(87, 26);
			this.cmdGenerate.TabIndex = 16;
			this.cmdGenerate.Text = "月报生成[&G]";
			this.cmdGenerate.Click += new System.EventHandler(this.cmdGenerate_Click);
			// 
			// cmdPrint
			// 
			this.cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdPrint.Location = new System.Drawing.Point(532, 11);
			this.cmdPrint.Name = "cmdPrint";
			this.cmdPrint.Size = new System.Drawing.Size(87, 26);
			this.cmdPrint.TabIndex = 15;
			this.cmdPrint.Text = "打印[&P]";
			this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
			// 
			// cmdExit
			// 
			this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdExit.Location = new System.Drawing.Point(621, 11);
			this.cmdExit.Name = "cmdExit";
			this.cmdExit.Size = new System.Drawing.Size(87, 26);
			this.cmdExit.TabIndex = 14;
			this.cmdExit.Text = "退出[&X]";
			this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
			// 
			// SixianMonthReportForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(720, 498);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tabInfo);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.Name = "SixianMonthReportForm";
			this.Text = "基金收缴——三险月报生成";
			this.Load += new System.EventHandler(this.SixianMonthReportForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOrgCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReportMonth)).EndInit();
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
	
		#region 工具栏事件
		/// <summary>
		/// 【退出】按钮回调函数
		/// </summary>
		/// <param name="sender">事件触发者</param>
		/// <param name="e">与事件有关的参数</param>
		private void cmdExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion

		/// <summary>
		/// 【清屏】按钮回调函数
		/// 当用户点击【清屏】按钮时所需的处理逻辑
		/// </summary>
		/// <param name="sender">事件触发者</param>
		/// <param name="e">与事件有关的参数</param>
		private void cmdClear_Click(object sender, System.EventArgs e)
		{
			// Resets the inputs; with the month cleared, the next query or generate stops in
			// CheckData until a month is entered again.
			cboCorp.Text = "";		
			txtReportMonth.Value = null;

            // Setting Count to Rows.Fixed keeps the two caption rows built at load and drops every
            // data row.
            grdPsn.Rows.Count = grdPsn.Rows.Fixed;
		    grdCorp.Rows.Count = grdCorp.Rows.Fixed;
            txtOrgCode.Text = "";
		}

		/// <summary>
		/// Every text change in the combo goes to ControlCommon.ClearIndex; CheckData later tests
		/// SelectedIndex &lt; 0 to decide whether to look the employer up by credit code.
		/// </summary>
		private void cboCorp_Change(object sender, System.EventArgs e)
		{
			ControlCommon.ClearIndex(cboCorp);
		}

		private void SixianMonthReportForm_Load(object sender, System.EventArgs e)
		{
            // Generation stays enabled only for operators whose CorpSn is "-1" or equals their
            // FeeCorp; query and print are not restricted here.
            if (!OperatorInfo.CorpSn.Equals("-1") && !OperatorInfo.FeeCorp.Equals(OperatorInfo.CorpSn))
            {
                cmdGenerate.Enabled = false;
            }

            // The combo lists every row of the first AllCorps table, and SelectedValue yields that
            // row's CorpSN column.
            cboCorp.DataSource = OperatorInfo.AllCorps.Tables[0];
            cboCorp.ValueMember = "CorpSN";
            cboCorp.DisplayMember = "Name";
		    
            // With a single employer it is preselected, so CheckData passes without a choice or a
            // credit code being entered.
            if (OperatorInfo.AllCorps.Tables[0].Rows.Count == 1)
		    {
		        cboCorp.SelectedIndex = 0;
		    }

		    // Hides the third dropdown column; the index depends on the column order of the
		    // AllCorps table.
		    cboCorp.Splits[0].DisplayColumns[2].Visible = false;

			// Defaults to the current month as yyyy-MM text, the only month cmdGenerate accepts.
			string sReportMonth = System.DateTime.Now.ToString("yyyy-MM", System.Globalization.CultureInfo.InvariantCulture);
			txtReportMonth.Text = sReportMonth;

			//单位台账网格初始化
			InitCorpDeptGrid(0);
			
			//部门台账网格初始化
			InitCorpDeptGrid(1);
			
			//个人台账网格初始化
			InitPsnGrid();

			// Removes the data rows the grids start with and leaves only the two header rows until
			// a query fills them; the grids must be laid out before any fill, because the fill
			// code addresses cells by the column names set during layout.
			grdCorp.Rows.Count = grdCorp.Rows.Fixed;
			grdDept.Rows.Count = grdDept.Rows.Fixed;
			grdPsn.Rows.Count = grdPsn.Rows.Fixed;
            // Opens on the employer ledger tab.
            tabInfo.SelectedTab = tabCorp;
		}
		
		/// <summary>
		/// 显示月台帐
		/// </summary>
		/// <param name="corpSN">单位内码</param>
		private void QueryAndDisplayMonthAccount(string corpSN)
		{
			// Empties the person and employer grids before fetching; grdDept is emptied inside
			// DisplayMonthAccount.
			grdPsn.Rows.Count = grdPsn.Rows.Fixed;
			grdCorp.Rows.Count = grdCorp.Rows.Fixed;

			try
			{
				// One facade call serves both ledgers, and its last argument selects the level.
				// The month is taken from the reportMonth field and the employer from the
				// parameter. The results go into fields so cmdPrint can summarise the employer set
				// later.
				dsCorpFeeMonth = salaryFacade.GetSXMonthReport(reportMonth, corpSN, txtOrgCode.Text.Trim(), "corporation");
				waitWindow.Show("显示公司台帐");
				DisplayMonthAccount(dsCorpFeeMonth, 0);
				
                dsDeptFeeMonth = salaryFacade.GetSXMonthReport(reportMonth, corpSN, txtOrgCode.Text.Trim(), "department");
				waitWindow.Show("显示部门台帐");
				DisplayMonthAccount(dsDeptFeeMonth, 1);

                // Person rows come from a separate call with the same month, employer and credit
                // code.
                DataSet dsPsnFeeMonth = salaryFacade.GetPersonFeeSXMonth(reportMonth, corpSN, txtOrgCode.Text.Trim());
				waitWindow.Show("显示个人台帐");
                // Data rows start below the two fixed header rows, so source row j goes to grid
                // row j + 2.
                int i = grdPsn.Rows.Fixed;
				// A null set, a set with no table or a table with no rows leaves the person grid
				// with headers only.
				if (dsPsnFeeMonth != null && dsPsnFeeMonth.Tables.Count > 0 && dsPsnFeeMonth.Tables[0].Rows.Count > 0)
				{
					int iTotalRow = dsPsnFeeMonth.Tables[0].Rows.Count;
					// The row count is set once up front, so each assignment below writes into a
					// row that already exists.
					grdPsn.Rows.Count = iTotalRow + i;
					for (int j=0; j<iTotalRow; j++)
					{
						// Integer percentage: with 400 rows, row 200 reports 50 and the last row
						// reports 99, so the loop never shows 100.
						waitWindow.SetProcessPercent((j*100)/iTotalRow);

					    DataRow objRow = dsPsnFeeMonth.Tables[0].Rows[j];
					    // Text fields use Convert.ToString, which turns DBNull into an empty
					    // string; the amount fields below use Convert.ToDecimal, which throws on
					    // DBNull, so those values must be present.
					    grdPsn.Rows[j + i]["PSN_NAME"] = Convert.ToString(objRow["PSN_NAME"]);
						grdPsn.Rows[j + i]["IDCARD"] = Convert.ToString(objRow["IDCARD"]);
						grdPsn.Rows[j + i]["SSN"] = Convert.ToString(objRow["SSN"]);
						grdPsn.Rows[j + i]["CORP_NAME"] = Convert.ToString(objRow["CORP_NAME"]);
						grdPsn.Rows[j + i]["REPORTMONTH"] = Convert.ToString(objRow["REPORTMONTH"]);
						grdPsn.Rows[j + i]["FEEPSNTYPE"] = Convert.ToString(objRow["FEEPSNTYPE"]);
						grdPsn.Rows[j + i]["FEEKIND"] = Convert.ToString(objRow["FEEKIND"]);
						grdPsn.Rows[j + i]["FEEBASE_YANGLAO"] = Convert.ToDecimal(objRow["FEEBASE_YANGLAO"]);
						grdPsn.Rows[j + i]["FEEBASE_SHIYE"] = Convert.ToDecimal(objRow["FEEBASE_SHIYE"]);
						grdPsn.Rows[j + i]["FEEBASE_GONGSHANG"] = Convert.ToDecimal(objRow["FEEBASE_GONGSHANG"]);
						grdPsn.Rows[j + i]["FEEBASE_SHENGYU"] = Convert.ToDecimal(objRow["FEEBASE_SHENGYU"]);
						grdPsn.Rows[j + i]["SUM_DUE"] = Convert.ToDecimal(objRow["SUM_DUE"]);
						grdPsn.Rows[j + i]["YANGLAO_CORP"] = Convert.ToDecimal(objRow["YANGLAO_CORP"]);
						grdPsn.Rows[j + i]["YANGLAO_PSN"] = Convert.ToDecimal(objRow["YANGLAO_PSN"]);
						grdPsn.Rows[j + i]["SHIYE_CORP"] = Convert.ToDecimal(objRow["SHIYE_CORP"]);
						grdPsn.Rows[j + i]["SHIYE_PSN"] = Convert.ToDecimal(objRow["SHIYE_PSN"]);
						grdPsn.Rows[j + i]["GONGSHANG_CORP"] = Convert.ToDecimal(objRow["GONGSHNAG_CORP"]);
						grdPsn.Rows[j + i]["GONGSHANG_PSN"] = Convert.ToDecimal(objRow["GONGSHANG_PSN"]);
						grdPsn.Rows[j + i]["SHENGYU_CORP"] = Convert.ToDecimal(objRow["SHENGYU_CORP"]);
						grdPsn.Rows[j + i]["SHENGYU_PSN"] = Convert.ToDecimal(objRow["SHENGYU_PSN"]);
					}
					// Column widths are refitted only after every person row has been written.
					grdPsn.AutoSizeCols();
				}
			}
			finally
			{
				// Runs even when a fetch or conversion throws; the exception still reaches the
				// button handler that called this method.
				waitWindow.Hide();
			}
		}

		/// <summary>
		/// 单位台账网格初始化
		/// </summary>
		/// <param name="iType">网格类型(单位台账、部门台账)</param>
		private void InitCorpDeptGrid(int iType)
		{
            // iType 0 selects the employer grid and any other value the department grid; the same
            // test decides which optional columns are added below.
            C1FlexGrid pGrid;
			int colCount;
			if (iType == 0)
			{
                pGrid = this.grdCorp;
				// Each count must be larger than the highest column index the header code reaches,
				// which is 41 for the employer grid and 38 for the department grid.
				colCount = 47;
			}
			else
			{
				pGrid = grdDept;
				colCount = 44;
			}
			// Two fixed rows hold the two-level caption; column 0 is the fixed row-header column,
			// so named columns start at index 1.
			pGrid.Rows.Fixed = 2;
			pGrid.Cols.Fixed = 1;
			pGrid.Cols.Count = colCount;
			
			//单位台账对齐方式
			for (int i = 0; i < pGrid.Cols.Count; i++)
			{
				// Fixed-cell centring and merge permission are set on every column, including the
				// row-header column.
				pGrid.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
				pGrid.Cols[i].AllowMerging = true;
			}

			//对应列标题和对应属性
			pGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;  
			int iRow;
			int iCol = 0;
			// Column indexes come from incrementing iCol in order, so inserting a column here
			// shifts every later index and must be mirrored in the second header row, in colCount
			// and in DisplayMonthAccount.
			iCol++;
			pGrid[0, iCol] = "社会保险登记号";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.LeftCenter;
			// The column Name is the key DisplayMonthAccount writes through, so it must match the
			// name used there exactly.
			pGrid.Cols[iCol].Name = "SSN";
			
			iCol++;
			pGrid[0, iCol] = "统一社会信用代码（组织机构代码）";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.LeftCenter;
			pGrid.Cols[iCol].Name = "ORGCODE";

			iCol++;
			pGrid[0, iCol] = "单位名称";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.LeftCenter;
			pGrid.Cols[iCol].Name = "CORP_NAME";
			
			// Department grid only: DEPT_NAME sits between CORP_NAME and REPORTMONTH.
			if (iType == 1)
			{
				iCol++;
				pGrid[0, iCol] = "部门名称";
				pGrid.Cols[iCol].TextAlign = TextAlignEnum.LeftCenter;
				pGrid.Cols[iCol].Name = "DEPT_NAME";
				
                pGrid.Cols[iCol].Visible = true;
			}
			
			iCol++;
			pGrid[0, iCol] = "报表日期";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.CenterCenter;
			pGrid.Cols[iCol].Name = "REPORTMONTH";

			// Employer grid only: four employer-count columns, one per fund, share one caption in
			// row 0 and are told apart by their row-1 captions.
			if (iType == 0)
			{
				iCol++;
				pGrid[0, iCol] = "缴费单位个数";
				pGrid.Cols[iCol].TextAlign = TextAlignEnum.CenterCenter;
				pGrid.Cols[iCol].Name = "TOTAL_CORPNUM_YANGLAO";

				iCol++;
				pGrid[0, iCol] = "缴费单位个数";
				pGrid.Cols[iCol].TextAlign = TextAlignEnum.CenterCenter;
				pGrid.Cols[iCol].Name = "TOTAL_CORPNUM_SHIYE";

				iCol++;
				pGrid[0, iCol] = "缴费单位个数";
				pGrid.Cols[iCol].TextAlign = TextAlignEnum.CenterCenter;
				pGrid.Cols[iCol].Name = "TOTAL_CORPNUM_GONGSHANG";

				iCol++;
				pGrid[0, iCol] = "缴费单位个数";
				pGrid.Cols[iCol].TextAlign = TextAlignEnum.CenterCenter;
				pGrid.Cols[iCol].Name = "TOTAL_CORPNUM_SHENGYU";
			}
			
			// From here on both grids share the same column sequence; each group repeats one
			// caption across row 0 and names the fund under it in row 1.
			iCol++;
			pGrid[0, iCol] = "缴费人数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Name = "TOTAL_YANGLAO";

			iCol++;
			pGrid[0, iCol] = "缴费人数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Name = "TOTAL_SHIYE";

			iCol++;
			pGrid[0, iCol] = "缴费人数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Name = "TOTAL_GONGSHNAG";

			iCol++;
			pGrid[0, iCol] = "缴费人数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Name = "TOTAL_SHENGYU";

			iCol++;
			pGrid[0, iCol] = "本月增加缴费人数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Name = "INCR_YANGLAO";
			
			iCol++;
			pGrid[0, iCol] = "本月增加缴费人数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Name = "INCR_SHIYE";
			
			iCol++;
			pGrid[0, iCol] = "本月增加缴费人数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Name = "INCR_GONGSHNAG";
			
			iCol++;
			pGrid[0, iCol] = "本月增加缴费人数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Name = "INCR_SHENYU";
			
			// Decrease columns: the pension one is named DESC_YANGLAO and the other three DECR_*;
			// DisplayMonthAccount writes to these exact names.
			iCol++;
			pGrid[0, iCol] = "本月减少缴费人数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Name = "DESC_YANGLAO";
			
			iCol++;
			pGrid[0, iCol] = "本月减少缴费人数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Name = "DECR_SHIYE";
			
			iCol++;
			pGrid[0, iCol] = "本月减少缴费人数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Name = "DECR_GONGSHNAG";
			
			iCol++;
			pGrid[0, iCol] = "本月减少缴费人数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Name = "DECR_SHENYU";
			
			iCol++;
			pGrid[0, iCol] = "缴费基数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			// With #,##0.00 a value of 1234567.5 displays as 1,234,567.50.
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SUM_FEEBASE_YANGLAO";

			iCol++;
			pGrid[0, iCol] = "缴费基数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SUM_FEEBASE_SHIYE";

			iCol++;
			pGrid[0, iCol] = "缴费基数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SUM_FEEBASE_GONGSHANG";

			iCol++;
			pGrid[0, iCol] = "缴费基数";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SUM_FEEBASE_SHENYU";

			// Five-column groups begin with a total column, captioned 合计 in row 1, followed by the
			// four funds.
			iCol++;
			pGrid[0, iCol] = "应缴合计";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SUM_DUE";
			
			iCol++;
			pGrid[0, iCol] = "应缴合计";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "YANGLAO_DUE";

			iCol++;
			pGrid[0, iCol] = "应缴合计";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SHIYE_DUE";
			
			iCol++;
			pGrid[0, iCol] = "应缴合计";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "GONGSHANG_DUE";

			iCol++;
			pGrid[0, iCol] = "应缴合计";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SHENYU_DUE";
			
			iCol++;
			pGrid[0, iCol] = "单位缴费";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SUM_DUE_CORP";
			
			iCol++;
			pGrid[0, iCol] = "单位缴费";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "YANGLAO_DUE_CORP";

			iCol++;
			pGrid[0, iCol] = "单位缴费";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SHIYE_DUE_CORP";

			iCol++;
			pGrid[0, iCol] = "单位缴费";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "GONGSHANG_DUE_CORP";

			iCol++;
			pGrid[0, iCol] = "单位缴费";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SHENYU_DUE_CORP";

			// Two pension-only columns follow the employer-contribution group, each with its own
			// row-1 caption.
			iCol++;
			pGrid[0, iCol] = "单位缴费中";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "YANGLAO_TONGCHOU_CORP";
			
			iCol++;
			pGrid[0, iCol] = "单位缴费中";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "YANGLAO_HUAZHUAN_CORP";
	
			// The personal group holds a total plus two funds, and the group after it a total plus
			// one.
			iCol++;
			pGrid[0, iCol] = "个人缴费";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SUM_DUE_PSN";

			iCol++;
			pGrid[0, iCol] = "个人缴费";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "YANGLAO_DUE_PSN";
		
			iCol++;
			pGrid[0, iCol] = "个人缴费";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SHIYE_DUE_PSN";
			
			iCol++;
			pGrid[0, iCol] = "其他缴费";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "SUM_DUE_OTHER";

			iCol++;
			pGrid[0, iCol] = "其他缴费";
			pGrid.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			pGrid.Cols[iCol].Format = "#,##0.00";
			pGrid.Cols[iCol].Name = "YANGLAO_DUE_OTHER";
			
			// 表头第二行
			iRow = 1;
			// Row 1 repeats the row-0 caption for single columns, so that caption fills both
			// header rows, and gives the fund name under each grouped column; its order must match
			// the row-0 columns one to one.
			iCol = 0;
			iCol++;
			pGrid[iRow, iCol] = "社会保险登记号";
			iCol++;
			pGrid[iRow, iCol] = "统一社会信用代码（组织机构代码）";
			iCol++;
			pGrid[iRow, iCol] = "单位名称";
			if (iType == 1)
			{
				iCol++;
				pGrid[iRow, iCol] = "部门名称";
			}
			iCol++;
			pGrid[iRow, iCol] = "报表日期";
			
			if (iType == 0)
			{
				iCol++;
				pGrid[iRow, iCol] = "养老";
				iCol++;
				pGrid[iRow, iCol] = "失业";
				iCol++;
				pGrid[iRow, iCol] = "工伤";
				iCol++;
				pGrid[iRow, iCol] = "生育";
			}

			iCol++;
			pGrid[iRow, iCol] = "养老";
			iCol++;
			pGrid[iRow, iCol] = "失业";
			iCol++;
			pGrid[iRow, iCol] = "工伤";
			iCol++;
			pGrid[iRow, iCol] = "生育";

			iCol++;
			pGrid[iRow, iCol] = "养老";
			iCol++;
			pGrid[iRow, iCol] = "失业";
			iCol++;
			pGrid[iRow, iCol] = "工伤";
			iCol++;
			pGrid[iRow, iCol] = "生育";
			
			iCol++;
			pGrid[iRow, iCol] = "养老";
			iCol++;
			pGrid[iRow, iCol] = "失业";
			iCol++;
			pGrid[iRow, iCol] = "工伤";
			iCol++;
			pGrid[iRow, iCol] = "生育";
			
			iCol++;
			pGrid[iRow, iCol] = "养老";
			iCol++;
			pGrid[iRow, iCol] = "失业";
			iCol++;
			pGrid[iRow, iCol] = "工伤";
			iCol++;
			pGrid[iRow, iCol] = "生育";

			iCol++;
			pGrid[iRow, iCol] = "合计";
			iCol++;
			pGrid[iRow, iCol] = "养老";
			iCol++;
			pGrid[iRow, iCol] = "失业";
			iCol++;
			pGrid[iRow, iCol] = "工伤";
			iCol++;
			pGrid[iRow, iCol] = "生育";

			iCol++;
			pGrid[iRow, iCol] = "合计";
			iCol++;
			pGrid[iRow, iCol] = "养老";
			iCol++;
			pGrid[iRow, iCol] = "失业";
			iCol++;
			pGrid[iRow, iCol] = "工伤";
			iCol++;
			pGrid[iRow, iCol] = "生育";

			iCol++;
			pGrid[iRow, iCol] = "养老统筹基金";
			iCol++;
			pGrid[iRow, iCol] = "养老单位划转";

			iCol++;
			pGrid[iRow, iCol] = "合计";
			iCol++;
			pGrid[iRow, iCol] = "养老";
			iCol++;
			pGrid[iRow, iCol] = "失业";

			iCol++;
			pGrid[iRow, iCol] = "合计";
			iCol++;
			pGrid[iRow, iCol] = "养老";


			// Both header rows are opened to merging, together with the per-column flags set at
			// the top; data rows are never flagged here.
			pGrid.Rows[0].AllowMerging = true;
			pGrid.Rows[1].AllowMerging = true;
			// Widths are fitted to the header captions at this point and refitted after each fill.
			pGrid.AutoSizeCols();
		}

		/// <summary>
		/// 个人台账网格初始化
		/// </summary>
		private void InitPsnGrid()
		{
			// Same two-row header scheme as InitCorpDeptGrid; the 21 columns fit exactly, because
			// the last named column is index 20.
			grdPsn.Rows.Fixed = 2;
			grdPsn.Cols.Fixed = 1;
			grdPsn.Cols.Count = 21;
			
			//个人台账对齐方式
			grdPsn.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;  
			for (int i = 0; i < grdPsn.Cols.Count; i++)
			{
				grdPsn.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
				grdPsn.Cols[i].AllowMerging = true;
			}

			//第一行
			int iRow = 0;
			int iCol = 0;
			// The names set in this method are the keys QueryAndDisplayMonthAccount writes person
			// rows through.
			iCol++;
			grdPsn[iRow, iCol] = "姓名";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.LeftCenter;
			grdPsn.Cols[iCol].Name = "PSN_NAME";
			
			iCol++;
			grdPsn[iRow, iCol] = "公民身份号码";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.LeftCenter;
			grdPsn.Cols[iCol].Name = "IDCARD";
			
			iCol++;
			grdPsn[iRow, iCol] = "社会保险登记号";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.LeftCenter;
			grdPsn.Cols[iCol].Name = "SSN";

			iCol++;
			grdPsn[iRow, iCol] = "单位名称";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.LeftCenter;
			grdPsn.Cols[iCol].Name = "CORP_NAME";

			iCol++;
			grdPsn[iRow, iCol] = "报表日期";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.CenterCenter;
			grdPsn.Cols[iCol].Name = "REPORTMONTH";

			iCol++;
			grdPsn[iRow, iCol] = "缴费人员类别";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.CenterCenter;
			grdPsn.Cols[iCol].Name = "FEEPSNTYPE";

			iCol++;
			grdPsn[iRow, iCol] = "缴费状态";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.CenterCenter;
			grdPsn.Cols[iCol].Name = "FEEKIND";

			// The four fee-base columns share one row-0 caption and are told apart by fund in row
			// 1.
			iCol++;
			grdPsn[iRow, iCol] = "缴费基数";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "FEEBASE_YANGLAO";

			iCol++;
			grdPsn[iRow, iCol] = "缴费基数";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "FEEBASE_SHIYE";

			iCol++;
			grdPsn[iRow, iCol] = "缴费基数";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "FEEBASE_GONGSHANG";

			iCol++;
			grdPsn[iRow, iCol] = "缴费基数";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "FEEBASE_SHENGYU";
			
			// From SUM_DUE on, each column has its own caption, so row 1 repeats it and the
			// caption fills both header rows.
			iCol++;
			grdPsn[iRow, iCol] = "应缴金额合计";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "SUM_DUE";
			
			iCol++;
			grdPsn[iRow, iCol] = "单位应缴养老保险";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "YANGLAO_CORP";
			
			iCol++;
			grdPsn[iRow, iCol] = "个人应缴养老保险";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "YANGLAO_PSN";

			iCol++;
			grdPsn[iRow, iCol] = "单位应缴失业保险";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "SHIYE_CORP";

			iCol++;
			grdPsn[iRow, iCol] = "个人应缴失业保险";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "SHIYE_PSN";

			iCol++;
			grdPsn[iRow, iCol] = "单位应缴工伤保险";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "GONGSHANG_CORP";

			iCol++;
			grdPsn[iRow, iCol] = "个人应缴工伤保险";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "GONGSHANG_PSN";

			iCol++;
			grdPsn[iRow, iCol] = "单位应缴生育保险";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "SHENGYU_CORP";
			
			iCol++;
			grdPsn[iRow, iCol] = "个人应缴生育保险";
			grdPsn.Cols[iCol].TextAlign = TextAlignEnum.RightCenter;
			grdPsn.Cols[iCol].Format = "#,##0.00";
			grdPsn.Cols[iCol].Name = "SHENGYU_PSN";
			
			// 第二行
			iRow = 1;
			// The second header row must list exactly one entry per row-0 column, in the same
			// order.
			iCol = 0;
			iCol++;
			grdPsn[iRow, iCol] = "姓名";
			iCol++;
			grdPsn[iRow, iCol] = "公民身份号码";
			iCol++;
			grdPsn[iRow, iCol] = "社会保险登记号";

			iCol++;
			grdPsn[iRow, iCol] = "单位名称";

			iCol++;
			grdPsn[iRow, iCol] = "报表日期";

			iCol++;
			grdPsn[iRow, iCol] = "缴费人员类别";

			iCol++;
			grdPsn[iRow, iCol] = "缴费状态";

			iCol++;
			grdPsn[iRow, iCol] = "养老";

			iCol++;
			grdPsn[iRow, iCol] = "失业";

			iCol++;
			grdPsn[iRow, iCol] = "工伤";

			iCol++;
			grdPsn[iRow, iCol] = "生育";

			iCol++;
			grdPsn[iRow, iCol] = "应缴金额合计";
			
			iCol++;
			grdPsn[iRow, iCol] = "单位应缴养老保险";
			
			iCol++;
			grdPsn[iRow, iCol] = "个人应缴养老保险";


			iCol++;
			grdPsn[iRow, iCol] = "单位应缴失业保险";

			iCol++;
			grdPsn[iRow, iCol] = "个人应缴失业保险";

			iCol++;
			grdPsn[iRow, iCol] = "单位应缴工伤保险";

			iCol++;
			grdPsn[iRow, iCol] = "个人应缴工伤保险";

			iCol++;
			grdPsn[iRow, iCol] = "单位应缴生育保险";
			
			iCol++;
			grdPsn[iRow, iCol] = "个人应缴生育保险";
			
			// As for the other grids, both header rows are allowed to merge.
			grdPsn.Rows[0].AllowMerging = true;
			grdPsn.Rows[1].AllowMerging = true;

			grdPsn.AutoSizeCols();
		}

		private void cmdPrint_Click(object sender, System.EventArgs e)
		{
			// Starts as an empty set and either receives a single summary row or is replaced by
			// the fetched employer set.
			DataSet dsTotal = new DataSet();


		    // Both fields are set only by a query or generate that got past CheckData, so printing
		    // first shows the prompt to query or generate a report.
		    if (string.IsNullOrEmpty(reportMonth) || string.IsNullOrEmpty(corpSN))
		    {
                MessageBox.Show("请先查询或生成月报，然后再打印收缴月报表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
		    }

            // A null employer set, meaning nothing has been fetched yet, shows the same prompt.
            if (dsCorpFeeMonth != null)
            {
                // With more than one employer row the printout gets one aggregated row; with one
                // row, or none, the fetched set is printed unchanged.
                if (dsCorpFeeMonth.Tables[0].Rows.Count > 1)
                {
                    // Clone copies the schema without the rows, so the summary row carries every
                    // column the template binds to.
                    dsTotal.Tables.Add(dsCorpFeeMonth.Tables[0].Clone());
                    dsTotal.Tables[0].Rows.Add(dsTotal.Tables[0].NewRow());
                    // Identification fields take MAX over the rows whose CORPSN equals the
                    // selected employer, which gives that employer's own values. corpSN is placed
                    // in the filter unquoted, as in CORPSN = 1001.
                    dsTotal.Tables[0].Rows[0]["CORPSN"] = dsCorpFeeMonth.Tables[0].Compute("MAX(CORPSN)", "CORPSN = " + corpSN).ToString();
                    dsTotal.Tables[0].Rows[0]["SSN"] = dsCorpFeeMonth.Tables[0].Compute("MAX(SSN)", "CORPSN = " + corpSN).ToString();
                    dsTotal.Tables[0].Rows[0]["ORGCODE"] = dsCorpFeeMonth.Tables[0].Compute("MAX(ORGCODE)", "CORPSN = " + corpSN).ToString();
                    dsTotal.Tables[0].Rows[0]["CORP_NAME"] = dsCorpFeeMonth.Tables[0].Compute("MAX(CORP_NAME)", "CORPSN = " + corpSN).ToString();
                    dsTotal.Tables[0].Rows[0]["REPORTMONTH"] = dsCorpFeeMonth.Tables[0].Compute("MAX(REPORTMONTH)", "CORPSN = " + corpSN).ToString();
                    // Count and amount fields are summed over all rows: TOTAL_YANGLAO values of
                    // 10, 5 and 2 give 17. Each result passes through ToString and is converted to
                    // the column's type when assigned.
                    dsTotal.Tables[0].Rows[0]["TOTAL_CORPNUM_YANGLAO"] = dsCorpFeeMonth.Tables[0].Compute("SUM(TOTAL_CORPNUM_YANGLAO)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["TOTAL_CORPNUM_SHIYE"] = dsCorpFeeMonth.Tables[0].Compute("SUM(TOTAL_CORPNUM_SHIYE)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["TOTAL_CORPNUM_GONGSHANG"] = dsCorpFeeMonth.Tables[0].Compute("SUM(TOTAL_CORPNUM_GONGSHANG)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["TOTAL_CORPNUM_SHENGYU"] = dsCorpFeeMonth.Tables[0].Compute("SUM(TOTAL_CORPNUM_SHENGYU)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["TOTAL_YANGLAO"] = dsCorpFeeMonth.Tables[0].Compute("SUM(TOTAL_YANGLAO)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["TOTAL_SHIYE"] = dsCorpFeeMonth.Tables[0].Compute("SUM(TOTAL_SHIYE)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["TOTAL_GONGSHNAG"] = dsCorpFeeMonth.Tables[0].Compute("SUM(TOTAL_GONGSHNAG)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["TOTAL_SHENGYU"] = dsCorpFeeMonth.Tables[0].Compute("SUM(TOTAL_SHENGYU)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["INCR_YANGLAO"] = dsCorpFeeMonth.Tables[0].Compute("SUM(INCR_YANGLAO)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["INCR_SHIYE"] = dsCorpFeeMonth.Tables[0].Compute("SUM(INCR_SHIYE)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["INCR_GONGSHNAG"] = dsCorpFeeMonth.Tables[0].Compute("SUM(INCR_GONGSHNAG)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["INCR_SHENYU"] = dsCorpFeeMonth.Tables[0].Compute("SUM(INCR_SHENYU)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["DESC_YANGLAO"] = dsCorpFeeMonth.Tables[0].Compute("SUM(DESC_YANGLAO)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["DESC_SHIYE"] = dsCorpFeeMonth.Tables[0].Compute("SUM(DESC_SHIYE)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["DESC_GONGSHNAG"] = dsCorpFeeMonth.Tables[0].Compute("SUM(DESC_GONGSHNAG)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["DESC_SHENYU"] = dsCorpFeeMonth.Tables[0].Compute("SUM(DESC_SHENYU)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SUM_FEEBASE_YANGLAO"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SUM_FEEBASE_YANGLAO)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SUM_FEEBASE_SHIYE"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SUM_FEEBASE_SHIYE)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SUM_FEEBASE_GONGSHANG"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SUM_FEEBASE_GONGSHANG)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SUM_FEEBASE_SHENYU"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SUM_FEEBASE_SHENYU)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SUM_DUE"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SUM_DUE)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["YANGLAO_DUE"] = dsCorpFeeMonth.Tables[0].Compute("SUM(YANGLAO_DUE)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SHIYE_DUE"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SHIYE_DUE)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["GONGSHANG_DUE"] = dsCorpFeeMonth.Tables[0].Compute("SUM(GONGSHANG_DUE)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SHENYU_DUE"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SHENYU_DUE)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SUM_DUE_CORP"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SUM_DUE_CORP)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["YANGLAO_DUE_CORP"] = dsCorpFeeMonth.Tables[0].Compute("SUM(YANGLAO_DUE_CORP)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SHIYE_DUE_CORP"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SHIYE_DUE_CORP)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["GONGSHANG_DUE_CORP"] = dsCorpFeeMonth.Tables[0].Compute("SUM(GONGSHANG_DUE_CORP)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SHENYU_DUE_CORP"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SHENYU_DUE_CORP)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["YANGLAO_TONGCHOU_CORP"] = dsCorpFeeMonth.Tables[0].Compute("SUM(YANGLAO_TONGCHOU_CORP)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["YANGLAO_HUAZHUAN_CORP"] = dsCorpFeeMonth.Tables[0].Compute("SUM(YANGLAO_HUAZHUAN_CORP)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SUM_DUE_PSN"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SUM_DUE_PSN)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["YANGLAO_DUE_PSN"] = dsCorpFeeMonth.Tables[0].Compute("SUM(YANGLAO_DUE_PSN)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SHIYE_DUE_PSN"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SHIYE_DUE_PSN)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["SUM_DUE_OTHER"] = dsCorpFeeMonth.Tables[0].Compute("SUM(SUM_DUE_OTHER)", null).ToString();
                    dsTotal.Tables[0].Rows[0]["YANGLAO_DUE_OTHER"] = dsCorpFeeMonth.Tables[0].Compute("SUM(YANGLAO_DUE_OTHER)", null).ToString();
                }
                else
                {
                    // The fetched set itself is bound to the report, not a copy of it.
                    dsTotal = dsCorpFeeMonth;
                }
            }
            else
            {
                MessageBox.Show("请先查询或生成月报，然后再打印收缴月报表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


			waitWindow.Show("正在准备打印数据，请稍候......");
			PrintCommonForm preview = new PrintCommonForm();
			// The layout is read from Template\SXMonthReport.xml under the application folder, and
			// Load picks the report named SXMonthReport inside it.
			string sTempPath = Application.StartupPath + "\\Template\\SXMonthReport.xml";
			
			preview.Report.Load(sTempPath, "SXMonthReport");
            // The report binds to the first table, so the summary row or the fetched rows become
            // its records.
            preview.Report.DataSource.Recordset = dsTotal.Tables[0];
			preview.PrintPreview.Document = preview.Report.Document;
			waitWindow.Hide();
			// The preview opens modeless, so this form stays usable while it is shown.
			preview.Show();
		}


		/// <summary>
		/// 【月报生成】按钮回调函数
		/// </summary>
		/// <param name="sender">事件触发者</param>
		/// <param name="e">与事件有关的参数</param>
		private void cmdGenerate_Click(object sender, System.EventArgs e)
		{
			string strMessage = "";
			// Generation needs the same input checks as a query, including the credit-code lookup.
			if (!CheckData())
			{
				return;
			}

		    // Generation is limited to the current month: the picker text must equal the current
		    // month formatted as yyyy-MM.
		    if (!txtReportMonth.Text.Equals(DateTime.Now.ToString("yyyy-MM")))
		    {
                MessageBox.Show(this, "生成月报时报表日期只能是当前月，请重新录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtReportMonth.SelectAll();
                txtReportMonth.Focus();
                return;
		    }

			// Removing the hyphen turns yyyy-MM into yyyyMM, the form the facade calls receive.
			reportMonth = txtReportMonth.Text.Trim().Replace("-", "");
			// CheckData has selected the employer when only a credit code was entered, so an
			// employer is always selected here.
			corpSN = Convert.ToString(cboCorp.SelectedValue);
		    
            try
			{
				// bIncludeSubCorp and the final 1 are passed exactly as cmdQuery passes them, so
				// both buttons test the same existence condition.
				if (salaryFacade.MonthAccountHasBeenGenerated(reportMonth, corpSN, txtOrgCode.Text.Trim(), bIncludeSubCorp, 1))
				{
					// Regenerating an existing report needs confirmation; answering No returns
					// with focus on the month.
					if (MessageBox.Show(this, "单位‘" + cboCorp.Text + "' " + reportMonth 
						+ "的月报已经生成，是否要重新生成月报？", 
						"提示", 
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Information) == DialogResult.No)
					{
						txtReportMonth.SelectAll();
						txtReportMonth.Focus();
						return;
					}
				}

				Cursor.Current = Cursors.WaitCursor;

				// 生成三险月报
				waitWindow.Show("正在生成月报......");

				// The facade reports problems through strMessage; any non-empty text is shown as
				// an error and aborts before the grids refresh, and finally hides the wait window.
				salaryFacade.MakeSXMonthReport(reportMonth, corpSN, OperatorInfo.OperatorId, out strMessage); 
			
				if (!string.IsNullOrEmpty(strMessage))
				{
					MessageBox.Show(this, strMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				
				// The window shows a new message before the refresh, and the refresh then uses the
				// same window for its progress.
				waitWindow.Show("月报生成完毕！");

				// 显示月报信息
				QueryAndDisplayMonthAccount(corpSN);
				waitWindow.Hide();
				Cursor = Cursors.Default;
			}
			finally
			{
				// Runs on every exit, including the early returns above and any exception from the
				// facade or the grid fill.
				waitWindow.Hide();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 输入数据校验
		/// </summary>
		/// <returns>true 校验通过； false 校验未通过</returns>
		private bool CheckData()
		{
			// A blank picker reads as DB null here because EmptyAsNull is set.
			if (txtReportMonth.ValueIsDbNull)
			{
				MessageBox.Show(this, "请录入台帐年月！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				txtReportMonth.SelectAll();
				txtReportMonth.Focus();
				return false;
			}

            // Either an employer or a credit code is required; when both are given the combo
            // selection wins and the code is only passed on to the facade calls.
            if (cboCorp.SelectedIndex < 0 && string.IsNullOrEmpty(txtOrgCode.Text.Trim()))
			{
				MessageBox.Show(this, "请选择单位或者输入统一社会信用代码（组织机构代码）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			// A credit code entered alone selects the employer that holds it, as generation and
			// query both need the employer's CORPSN.
			if (cboCorp.SelectedIndex < 0)
			{
				// Quotes are doubled for the DataTable.Select literal, so A'1 becomes 'A''1'. If
				// several employers share the code, the first match is used.
				DataRow[] corps = OperatorInfo.AllCorps.Tables[0].Select("ORGCODE = '" + txtOrgCode.Text.Trim().Replace("'", "''") + "'");
				if (corps.Length == 0)
				{
					MessageBox.Show(this, "没有找到该统一社会信用代码（组织机构代码）的单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				// Callers read corpSN from SelectedValue right after this check, so it is set to
				// the CORPSN of the row found.
				cboCorp.SelectedValue = corps[0]["CORPSN"];
			}
		 

			// Captured after any lookup, so it holds the text of the employer actually used.
			corpName = cboCorp.Text;

			return true;
		}

		/// <summary>
		/// 【查询】按钮回调函数
		/// </summary>
		/// <param name="sender">事件触发者</param>
		/// <param name="e">与事件有关的参数</param>
		private void cmdQuery_Click(object sender, System.EventArgs e)
		{
			// Any month passes here; only generation is limited to the current month.
			if (!CheckData())
			{
				return;
			}
			// Same yyyyMM conversion and employer capture as in cmdGenerate, so print sees the
			// same fields whichever button ran last.
			reportMonth = txtReportMonth.Text.Trim().Replace("-", "");
			corpSN = Convert.ToString(cboCorp.SelectedValue);
            try
			{
				Cursor.Current = Cursors.WaitCursor;
				waitWindow.Show("正在查询数据......");
				// When no report exists for this month and employer, the handler stops with a
				// message and the grids keep whatever they showed before.
				if (!salaryFacade.MonthAccountHasBeenGenerated(reportMonth, corpSN,
					txtOrgCode.Text.Trim(), bIncludeSubCorp, 1))
				{
					waitWindow.Hide();
					Cursor = Cursors.Default;
					// "单位【%s】" sMonth月的台帐还没有生成！ 
					MessageBox.Show(this, "单位‘" + cboCorp.Text + "' " + reportMonth 
						+ "的月报尚未生成！", 
						"提示", 
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
					txtReportMonth.SelectAll();
					txtReportMonth.Focus();
					return;
				}
				
				// Refills all three grids; the finally block below hides the wait window and
				// restores the cursor even if the fill throws.
				QueryAndDisplayMonthAccount(corpSN);
			}
			finally
			{
				waitWindow.Hide();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 显示月台帐
		/// </summary>
		/// <param name="ds">显示的数据集</param>
		/// <param name="iType">显示月台帐的类型(0：单位台帐; 1：部门台帐)</param>
		private void DisplayMonthAccount(DataSet ds, int iType)
		{
            
            // Uses the same iType convention as InitCorpDeptGrid: 0 for the employer grid, any
            // other value for the department grid.
            C1FlexGrid pGrid;
            if (iType == 0)
            {
                pGrid = this.grdCorp;
            }
            else
            {
                pGrid = grdDept;
            }

            // Cleared first, so a null or empty set leaves headers only.
            pGrid.Rows.Count = pGrid.Rows.Fixed;

			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
			{
				// Offset of two fixed rows: source row j goes to grid row j + 2.
				int i = pGrid.Rows.Fixed;
				int iTotalRow = ds.Tables[0].Rows.Count;
				pGrid.Rows.Count = iTotalRow + i;
				for (int j = 0; j < iTotalRow; j++)
				{
					// Integer percentage, from 0 up to at most 99 on the last row.
					waitWindow.SetProcessPercent((j * 100) / iTotalRow);

					System.Data.DataRow objRow = ds.Tables[0].Rows[j];
					// Cells are addressed by the column names from InitCorpDeptGrid; DEPT_NAME
					// exists only in the department grid and the TOTAL_CORPNUM_* columns only in
					// the employer grid, hence the iType checks.
					pGrid.Rows[j+i]["SSN"] = Convert.ToString(objRow["SSN"]);
					pGrid.Rows[j+i]["ORGCODE"] = Convert.ToString(objRow["ORGCODE"]);
					pGrid.Rows[j+i]["CORP_NAME"] = Convert.ToString(objRow["CORP_NAME"]);
					if (iType == 1)
					{
						pGrid.Rows[j+i]["DEPT_NAME"] = Convert.ToString(objRow["DEPT_NAME"]);
					}
					pGrid.Rows[j+i]["REPORTMONTH"] = Convert.ToString(objRow["REPORTMONTH"]);
					
					if (iType == 0)
					{
						pGrid.Rows[j+i]["TOTAL_CORPNUM_YANGLAO"] = Convert.ToString(objRow["TOTAL_CORPNUM_YANGLAO"]);
						pGrid.Rows[j+i]["TOTAL_CORPNUM_SHIYE"] = Convert.ToString(objRow["TOTAL_CORPNUM_SHIYE"]);
						pGrid.Rows[j+i]["TOTAL_CORPNUM_GONGSHANG"] = Convert.ToString(objRow["TOTAL_CORPNUM_GONGSHANG"]);
						pGrid.Rows[j+i]["TOTAL_CORPNUM_SHENGYU"] = Convert.ToString(objRow["TOTAL_CORPNUM_SHENGYU"]);
					}
	
					// Most values are stored as text through Convert.ToString, which gives an
					// empty string for DBNull.
					pGrid.Rows[j+i]["TOTAL_YANGLAO"] = Convert.ToString(objRow["TOTAL_YANGLAO"]);
					pGrid.Rows[j+i]["TOTAL_SHIYE"] = Convert.ToString(objRow["TOTAL_SHIYE"]);
					pGrid.Rows[j+i]["TOTAL_GONGSHNAG"] = Convert.ToString(objRow["TOTAL_GONGSHNAG"]);
					pGrid.Rows[j+i]["TOTAL_SHENGYU"] = Convert.ToString(objRow["TOTAL_SHENGYU"]);
					pGrid.Rows[j+i]["INCR_YANGLAO"] = Convert.ToString(objRow["INCR_YANGLAO"]);
                    pGrid.Rows[j + i]["INCR_SHIYE"] = Convert.ToString(objRow["INCR_SHIYE"]);
                    pGrid.Rows[j + i]["INCR_GONGSHNAG"] = Convert.ToString(objRow["INCR_GONGSHNAG"]);
                    pGrid.Rows[j + i]["INCR_SHENYU"] = Convert.ToString(objRow["INCR_SHENYU"]);
                    // Decrease values are read from DESC_* data columns and written to the grid
                    // names set at layout: DESC_YANGLAO, DECR_SHIYE, DECR_GONGSHNAG and
                    // DECR_SHENYU.
                    pGrid.Rows[j + i]["DESC_YANGLAO"] = Convert.ToString(objRow["DESC_YANGLAO"]);
                    pGrid.Rows[j + i]["DECR_SHIYE"] = Convert.ToString(objRow["DESC_SHIYE"]);
                    pGrid.Rows[j + i]["DECR_GONGSHNAG"] = Convert.ToString(objRow["DESC_GONGSHNAG"]);
                    pGrid.Rows[j + i]["DECR_SHENYU"] = Convert.ToString(objRow["DESC_SHENYU"]);
                    pGrid.Rows[j + i]["SUM_FEEBASE_YANGLAO"] = Convert.ToString(objRow["SUM_FEEBASE_YANGLAO"]);
                    pGrid.Rows[j + i]["SUM_FEEBASE_SHIYE"] = Convert.ToString(objRow["SUM_FEEBASE_SHIYE"]);
                    pGrid.Rows[j + i]["SUM_FEEBASE_GONGSHANG"] = Convert.ToString(objRow["SUM_FEEBASE_GONGSHANG"]);
                    pGrid.Rows[j + i]["SUM_FEEBASE_SHENYU"] = Convert.ToString(objRow["SUM_FEEBASE_SHENYU"]);
                    pGrid.Rows[j + i]["SUM_DUE"] = Convert.ToString(objRow["SUM_DUE"]);
                    pGrid.Rows[j + i]["YANGLAO_DUE"] = Convert.ToString(objRow["YANGLAO_DUE"]);
                    pGrid.Rows[j + i]["SHIYE_DUE"] = Convert.ToString(objRow["SHIYE_DUE"]);
					// GONGSHANG_DUE is converted to decimal, so a DBNull here throws; the same
					// holds for GONGSHANG_DUE_CORP below.
					pGrid.Rows[j+i]["GONGSHANG_DUE"] = Convert.ToDecimal(objRow["GONGSHANG_DUE"]);
					pGrid.Rows[j+i]["SHENYU_DUE"] = Convert.ToString(objRow["SHENYU_DUE"]);
					pGrid.Rows[j+i]["SUM_DUE_CORP"] = Convert.ToString(objRow["SUM_DUE_CORP"]);
                    pGrid.Rows[j + i]["YANGLAO_DUE_CORP"] = Convert.ToString(objRow["YANGLAO_DUE_CORP"]);
                    pGrid.Rows[j + i]["SHIYE_DUE_CORP"] = Convert.ToString(objRow["SHIYE_DUE_CORP"]);
					pGrid.Rows[j+i]["GONGSHANG_DUE_CORP"] = Convert.ToDecimal(objRow["GONGSHANG_DUE_CORP"]);
					pGrid.Rows[j+i]["SHENYU_DUE_CORP"] = Convert.ToString(objRow["SHENYU_DUE_CORP"]);
					pGrid.Rows[j+i]["YANGLAO_TONGCHOU_CORP"] = Convert.ToString(objRow["YANGLAO_TONGCHOU_CORP"]);
					pGrid.Rows[j+i]["YANGLAO_HUAZHUAN_CORP"] = Convert.ToString(objRow["YANGLAO_HUAZHUAN_CORP"]);
					pGrid.Rows[j+i]["SUM_DUE_PSN"] = Convert.ToString(objRow["SUM_DUE_PSN"]);
					pGrid.Rows[j+i]["YANGLAO_DUE_PSN"] = Convert.ToString(objRow["YANGLAO_DUE_PSN"]);
                    pGrid.Rows[j + i]["SHIYE_DUE_PSN"] = Convert.ToString(objRow["SHIYE_DUE_PSN"]);
					pGrid.Rows[j+i]["SUM_DUE_OTHER"] = Convert.ToString(objRow["SUM_DUE_OTHER"]);
                    pGrid.Rows[j + i]["YANGLAO_DUE_OTHER"] = Convert.ToString(objRow["YANGLAO_DUE_OTHER"]);
				}
				// Columns are refitted after the whole set has been written.
				pGrid.AutoSizeCols();
			}
		}
	}
}
