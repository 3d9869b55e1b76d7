/*
 * Implements a search screen for approval-form history records. The operator can look them up by
 * employer, person type, ID number, name, date range and identification code, then print the
 * selected rows or roll them back. DataSource must be assigned a HandCraftDataSource value, as its
 * integer string, before the form loads. It picks the caption and visible columns, is sent with
 * every history query, and decides which entry screen a rollback opens. QueryApprove rebuilds the
 * shared dtApprove table, has ExchangeFacade fill it, reformats its dates and copies it into the
 * grid. Printing then filters the same table's default view. A rollback sends the checked SN keys
 * to MakeApproveBack and opens or reuses an MDI entry screen for the first checked person. Its
 * finally block re-queries every time, so the grid reflects the new state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1Preview;

using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.Query
{
    /// <summary>
    /// QueryApproveTableHistoryForm 的摘要说明。
    /// </summary>
    public class QueryApproveTableHistoryForm : System.Windows.Forms.Form
    {
        #region 构造函数和析构函数

        public QueryApproveTableHistoryForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components starts null and InitializeComponent never assigns it, so the null check
            // keeps Dispose from throwing. base.Dispose then handles the controls the designer
            // added to the form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryApproveTableHistoryForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.cboFeePsnType = new C1.Win.C1List.C1Combo();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtEndDate = new C1.Win.C1Input.C1DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStartDate = new C1.Win.C1Input.C1DateEdit();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnRollBack = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.txtNum = new C1.Win.C1Input.C1NumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grdApproveTable = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkSelectAllCorp = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSelectedCount = new C1.Win.C1Input.C1NumericEdit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeePsnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDate)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNum)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdApproveTable)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtBarCode);
            this.groupBox1.Controls.Add(this.cboFeePsnType);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cboCorp);
            this.groupBox1.Controls.Add(this.txtEndDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtStartDate);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtIDCard);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(686, 101);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(394, 74);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 12;
            this.label10.Text = "标识码";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBarCode
            // 
            this.txtBarCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBarCode.Location = new System.Drawing.Point(437, 70);
            this.txtBarCode.MaxLength = 27;
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(235, 21);
            this.txtBarCode.TabIndex = 13;
            // 
            // cboFeePsnType
            // 
            this.cboFeePsnType.AddItemSeparator = ';';
            this.cboFeePsnType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboFeePsnType.Caption = "";
            this.cboFeePsnType.CaptionHeight = 17;
            this.cboFeePsnType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboFeePsnType.ColumnCaptionHeight = 18;
            this.cboFeePsnType.ColumnFooterHeight = 18;
            this.cboFeePsnType.ColumnHeaders = false;
            this.cboFeePsnType.ContentHeight = 16;
            this.cboFeePsnType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboFeePsnType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboFeePsnType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboFeePsnType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFeePsnType.EditorHeight = 16;
            this.cboFeePsnType.ExtendRightColumn = true;
            this.cboFeePsnType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboFeePsnType.Images"))));
            this.cboFeePsnType.ItemHeight = 15;
            this.cboFeePsnType.Location = new System.Drawing.Point(538, 43);
            this.cboFeePsnType.MatchEntryTimeout = ((long)(2000));
            this.cboFeePsnType.MaxDropDownItems = ((short)(5));
            this.cboFeePsnType.MaxLength = 32767;
            this.cboFeePsnType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboFeePsnType.Name = "cboFeePsnType";
            this.cboFeePsnType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboFeePsnType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboFeePsnType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboFeePsnType.Size = new System.Drawing.Size(134, 22);
            this.cboFeePsnType.TabIndex = 11;
            this.cboFeePsnType.PropBag = resources.GetString("cboFeePsnType.PropBag");
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(479, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "人员类别";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(224, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "至";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(102, 17);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(570, 22);
            this.cboCorp.TabIndex = 1;
            this.cboCorp.Change += new C1.Win.C1List.ChangeEventHandler(this.cboCorp_Change);
            this.cboCorp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboCorp_KeyUp);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // txtEndDate
            // 
            this.txtEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.ClearText = "&Clear";
            this.txtEndDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtEndDate.Calendar.TodayText = "&Today";
            this.txtEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtEndDate.EmptyAsNull = true;
            this.txtEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndDate.Location = new System.Drawing.Point(247, 71);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(128, 21);
            this.txtEndDate.TabIndex = 9;
            this.txtEndDate.Tag = null;
            this.txtEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(254, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "姓名";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStartDate
            // 
            this.txtStartDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtStartDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtStartDate.Calendar.ClearText = "&Clear";
            this.txtStartDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStartDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtStartDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtStartDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtStartDate.Calendar.TodayText = "&Today";
            this.txtStartDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtStartDate.CustomFormat = "yyyy-MM-dd";
            this.txtStartDate.EmptyAsNull = true;
            this.txtStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtStartDate.Location = new System.Drawing.Point(102, 71);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(112, 21);
            this.txtStartDate.TabIndex = 7;
            this.txtStartDate.Tag = null;
            this.txtStartDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(289, 44);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(147, 21);
            this.txtName.TabIndex = 5;
            // 
            // txtIDCard
            // 
            this.txtIDCard.Location = new System.Drawing.Point(102, 44);
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(147, 21);
            this.txtIDCard.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "公民身份号码";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "生成日期 从";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(43, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "单位名称";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.btnRollBack);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 454);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(686, 41);
            this.panel1.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(564, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(102, 27);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(148, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(102, 27);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnRollBack
            // 
            this.btnRollBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRollBack.Location = new System.Drawing.Point(460, 8);
            this.btnRollBack.Name = "btnRollBack";
            this.btnRollBack.Size = new System.Drawing.Size(102, 27);
            this.btnRollBack.TabIndex = 3;
            this.btnRollBack.Text = "审核单回退[&R]";
            this.btnRollBack.Click += new System.EventHandler(this.btnRollBack_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(252, 8);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(102, 27);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(356, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(102, 27);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "打印[&P]";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // txtNum
            // 
            this.txtNum.ForeColor = System.Drawing.Color.Red;
            this.txtNum.Location = new System.Drawing.Point(27, 8);
            this.txtNum.Name = "txtNum";
            this.txtNum.ReadOnly = true;
            this.txtNum.Size = new System.Drawing.Size(72, 21);
            this.txtNum.TabIndex = 1;
            this.txtNum.Tag = null;
            this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(101, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "条记录，选择";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(8, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "共";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.grdApproveTable);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(686, 350);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "审核单历史信息";
            // 
            // grdApproveTable
            // 
            this.grdApproveTable.AutoGenerateColumns = false;
            this.grdApproveTable.ColumnInfo = resources.GetString("grdApproveTable.ColumnInfo");
            this.grdApproveTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdApproveTable.Location = new System.Drawing.Point(3, 17);
            this.grdApproveTable.Name = "grdApproveTable";
            this.grdApproveTable.Rows.Count = 2;
            this.grdApproveTable.Rows.DefaultSize = 18;
            this.grdApproveTable.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdApproveTable.Size = new System.Drawing.Size(680, 286);
            this.grdApproveTable.StyleInfo = resources.GetString("grdApproveTable.StyleInfo");
            this.grdApproveTable.TabIndex = 0;
            this.grdApproveTable.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdApproveTable_CellChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkSelectAllCorp);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txtSelectedCount);
            this.panel2.Controls.Add(this.txtNum);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 303);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(680, 44);
            this.panel2.TabIndex = 1;
            // 
            // chkSelectAllCorp
            // 
            this.chkSelectAllCorp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAllCorp.AutoSize = true;
            this.chkSelectAllCorp.ForeColor = System.Drawing.Color.Blue;
            this.chkSelectAllCorp.Location = new System.Drawing.Point(591, 13);
            this.chkSelectAllCorp.Name = "chkSelectAllCorp";
            this.chkSelectAllCorp.Size = new System.Drawing.Size(72, 16);
            this.chkSelectAllCorp.TabIndex = 11;
            this.chkSelectAllCorp.Text = "全部选择";
            this.chkSelectAllCorp.UseVisualStyleBackColor = true;
            this.chkSelectAllCorp.CheckedChanged += new System.EventHandler(this.chkSelectAllCorp_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(252, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "条记录";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSelectedCount
            // 
            this.txtSelectedCount.ForeColor = System.Drawing.Color.Red;
            this.txtSelectedCount.Location = new System.Drawing.Point(178, 8);
            this.txtSelectedCount.Name = "txtSelectedCount";
            this.txtSelectedCount.ReadOnly = true;
            this.txtSelectedCount.Size = new System.Drawing.Size(72, 21);
            this.txtSelectedCount.TabIndex = 1;
            this.txtSelectedCount.Tag = null;
            this.txtSelectedCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSelectedCount.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // QueryApproveTableHistoryForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(692, 498);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "QueryApproveTableHistoryForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "综合查询——手工报销审核单信息查询";
            this.Load += new System.EventHandler(this.QueryApproveTableHistoryForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QueryApproveTableHistoryForm_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeePsnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDate)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNum)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdApproveTable)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
        #region 接口参数

        /// <summary>
        /// Starts null and is written only by the DataSource setter. Load, QueryApprove and the
        /// rollback branches all read it without a null check.
        /// </summary>
        private string _dataSource;
        /// <summary>
        /// Besides the caption and columns, this value is passed unchanged to QueryApproveHistory.
        /// The rollback also compares it against Import and Input to choose the entry screen.
        /// </summary>
        public string DataSource
        {
            get
            {
                return _dataSource;
            }
            // The setter rebuilds the caption and column visibility and reads the grid's columns,
            // so it must run after InitializeComponent. A null value throws on Equals.
            set
            {
                // Each comparison below formats the enum through Convert.ToInt32(...).ToString(),
                // which gives plain digits. So a caller must pass the same digits, with no padding
                // or spaces, for Import, Input or Treat to match.
                _dataSource = value;

                // DataSource holds the numeric value of an HandCraftDataSource member as
                // a string. Any value other than Import or Input gets the third
                // caption.
                if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Import).ToString()))
                {
                    this.Text = "综合查询——上传费用手工报销审核单历史信息查询";
                }
                else if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Input).ToString()))
                {
                    this.Text = "综合查询——手工报销审核单历史信息查询";
                }
                else
                {
                    this.Text = "综合查询——手工报销外埠门诊诊疗费费用审核单历史信息查询";
                }

                // The out-of-city type and treatment fee columns are shown only for Treat.
                if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Treat).ToString()))
                {
                    grdApproveTable.Cols["Other_Cities_Type_Name"].Visible = true;
                    grdApproveTable.Cols["ZHENLIAOFEIYONG"].Visible = true;
                }
                else
                {
                    // The columns are hidden rather than removed, so the name lookups here and in
                    // Load keep finding them whenever the property is set again.
                    grdApproveTable.Cols["Other_Cities_Type_Name"].Visible = false;
                    grdApproveTable.Cols["ZHENLIAOFEIYONG"].Visible = false;
                }
            }
        }

        #endregion

        #region 业务外观类

        /// <summary>
        /// exchangeFacade serves both the history query and the rollback. commonFacade is used only
        /// once, in Load, for the dictionary fetch.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        private CommonFacade commonFacade = new CommonFacade();

        #endregion

        /// <summary>
        /// One wait window is shared by query, rollback and print. Each path shows it with its own
        /// message and hides it before returning or in a finally block.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Backing table for both the grid fill and the print report. Load creates it empty, each
        /// QueryApprove call replaces it, and QueryApproveHistory fills it through its ref
        /// parameter.
        /// </summary>
        private DataTable dtApprove;
                
        #region 事件
        
        /// <summary>
        /// Load fills the two filter combos, then readies an empty table and grid. It must run
        /// after DataSource is set, because it reads _dataSource directly.
        /// </summary>
        private void QueryApproveTableHistoryForm_Load(object sender, System.EventArgs e)
        {
            // Binds cboCorp to the employers available to the operator's corporation. Name is
            // shown and CorpSN is the value, which QueryApprove later reads as corpNo.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);

            //获取人员类型
            commonFacade.GetDictionaryExtension("D_MEDPSNTYPE");

            //显示人员类型
            DataTable dt = new DataTable("D_FEEPSNTYPE");
            // The person-type list is built locally rather than from the dictionary fetched above.
            // Its three rows are an empty code for all, "1" and "0", and the chosen code is sent
            // to the query as feePsnType.
            dt.Columns.Add("code");
            dt.Columns.Add("name");

            DataRow row = dt.NewRow();
            // The empty code stands for "all" and is the default selection. QueryApprove passes it
            // through as an empty filter.
            row.ItemArray = new object[2] { string.Empty, "全部" };
            dt.Rows.Add(row);

            row = dt.NewRow();
            row.ItemArray = new object[2] { "1", "在职职工" };
            dt.Rows.Add(row);

            row = dt.NewRow();
            row.ItemArray = new object[2] { "0", "退休退职人员" };
            dt.Rows.Add(row);

            cboFeePsnType.DataSource = dt;
            cboFeePsnType.DisplayMember = "NAME";
            cboFeePsnType.ValueMember = "CODE";
            // Only the name column is shown. The code column stays bound as the value.
            cboFeePsnType.Splits[0].DisplayColumns[0].Visible = false;
            cboFeePsnType.Splits[0].DisplayColumns[1].AutoSize();
            // Selecting the empty value picks the first row, so a query run without touching this
            // combo sends no person-type filter.
            cboFeePsnType.SelectedValue = string.Empty;
            
            // Creating the table here means dtApprove is never null after Load, even if the
            // operator prints or rolls back before any query.
            dtApprove = new HandcraftDataTableInfo().CreateHandcraftApproveDataTable();
            // Load reads _dataSource, so DataSource must be assigned before the form is shown or
            // this line throws.
            grdApproveTable.Cols["ZHENLIAOFEIYONG"].Visible = _dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Treat).ToString());
            // The grid is cleared before counting, so the two counters start from an empty grid
            // rather than the designer's initial rows.
            ControlCommon.ClearC1FlexGrid(grdApproveTable);
            ComputeGridRecordInfo();

            cboCorp.Focus();
        }        

        private void QueryApproveTableHistoryForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Enter is turned into Tab, so pressing Enter moves focus to the next field. This
                // relies on KeyPreview being on.
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }
        
        /// <summary>
        /// Resets the employer, ID, name, date and identification-code filters. The person-type
        /// choice and the select-all checkbox keep their current state.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // The record counts are recomputed before the grid is cleared, so they reflect the old
            // rows until the next change.
            ControlCommon.ClearCombo(cboCorp);
            cboCorp.Text = "";
            ComputeGridRecordInfo();

            txtIDCard.Text = "";
            txtName.Text = "";
            // The date editors have EmptyAsNull set, so assigning DBNull blanks them.
            // QueryApprove's Text checks then treat both bounds as open.
            txtStartDate.Value = System.DBNull.Value;
            txtEndDate.Value = System.DBNull.Value;
            txtBarCode.Text = string.Empty;            
            ControlCommon.ClearC1FlexGrid(grdApproveTable);

            cboCorp.Focus();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rollback runs in this order: require rows, require at least one checked row, confirm,
        /// call the facade, report success, then open an entry screen for the first checked person.
        /// A fresh query always follows in the finally block.
        /// </summary>
        private void btnRollBack_Click(object sender, EventArgs e)
        {
            // When the row count equals the fixed row count, the grid holds header rows only,
            // meaning no query has returned data.
            if (grdApproveTable.Rows.Count == grdApproveTable.Rows.Fixed)
            {
                MessageBox.Show(this, "没有单据，请先进行查询", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The SN values of the checked rows form the only input MakeApproveBack receives. The
            // list is built once here and reused nowhere else.
            List<string> selectedKeyList = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdApproveTable);

            if (selectedKeyList.Count == 0)
            {
                MessageBox.Show(this, "请选择回退的单据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string message = "";

            // The rollback runs only after an explicit Yes from the user.
            if (MessageBox.Show(this, "是否确认将选中的审批单进行回退操作？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            try
            {
                // Both the cursor and the wait window are restored in the finally block. That
                // covers every exit: an exception from the facade and the early returns that reuse
                // an open entry screen.
                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在操作数据......");

                // message is never assigned after its declaration, so the error branch below never
                // runs and success is reported whenever MakeApproveBack returns without throwing.
                exchangeFacade.MakeApproveBack(selectedKeyList);

                if (!string.IsNullOrEmpty(message))
                {
                    MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // The success box is shown, and must be dismissed, before any entry screen
                    // opens or the grid is refreshed.
                    MessageBox.Show(this, "回退成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    string idCard = string.Empty;
                    string medicalType = string.Empty;
                    // The scan starts at Rows.Fixed so header rows are never read as data. The
                    // break stops at the first checked row, top to bottom.
                    for (int index = grdApproveTable.Rows.Fixed; index < grdApproveTable.Rows.Count; index++)
                    {
                        // Only the first selected row supplies the ID number and medical type used
                        // to pick and fill the data-entry screen, even when several forms were
                        // rolled back.
                        if (Convert.ToBoolean(grdApproveTable.Rows[index]["SelectedColumn"]))
                        {
                            idCard = grdApproveTable.Rows[index]["IDCard"].ToString();
                            medicalType = Convert.ToString(grdApproveTable.Rows[index]["Medical_Type"]);

                            break;
                        }
                    }

                    // medicalType stays empty if no row is flagged, and Convert.ToInt32 on an
                    // empty string throws. The selected-key check above is what keeps at least one
                    // flagged row here.
                    HandCraftTypeEnum medType = (HandCraftTypeEnum)(Convert.ToInt32(medicalType));
                    // A medical type not listed below rolls back without opening any data-entry
                    // screen.
                    switch (medType)
                    {                       
                        // These three medical types share one block, and within it the data source
                        // picks the screen. Import goes to the transfer screen, Input to the
                        // outpatient screen, and any other source to the diagnosis-and-treatment
                        // screen.
                        case HandCraftTypeEnum.Normal: //中期中止
                        case HandCraftTypeEnum.Special:      //旅途及探亲延长期
                        case HandCraftTypeEnum.SevenDays: //工伤中期中止
                            #region
                            // formType is compared against the exact runtime type of each open MDI
                            // child. A subclass of the target form would therefore not be reused.
                            Type formType = null;

                            if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Import).ToString()))
                            {
                                formType = typeof(TransferInfoInputForm);

                                // These lookups read this.MdiParent.MdiChildren, so this form must
                                // be shown as an MDI child. The first open screen of the target
                                // type is reused and restored from minimized, so only one instance
                                // exists.
                                foreach (Form form in this.MdiParent.MdiChildren)
                                {
                                    if (form.GetType().Equals(formType))
                                    {
                                        if (form.WindowState == FormWindowState.Minimized)
                                        {
                                            form.WindowState = FormWindowState.Normal;
                                        }

                                        form.Activate();

                                        ((TransferInfoInputForm)form).SIdCard = idCard;

                                        // Returning from inside the try still runs the finally
                                        // block, so the grid is re-queried and the wait window
                                        // hidden on this path as well.
                                        return;
                                    }
                                }

                                // Reached only when no open child of this type exists. The new
                                // screen joins the same MDI parent as this form.
                                TransferInfoInputForm f = new TransferInfoInputForm();
                                f.MdiParent = this.MdiParent;
                                f.Show();

                                // The ID number is pushed after Show, once the screen exists and
                                // has loaded.
                                f.SIdCard = idCard;
                            }
                            else if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Input).ToString()))
                            {
                                formType = typeof(DiagExchangeInfoInputForm);

                                foreach (Form form in this.MdiParent.MdiChildren)
                                {
                                    if (form.GetType().Equals(formType))
                                    {
                                        // The outpatient entry screen is reused only when its
                                        // MedicalType matches, so each medical type gets its own
                                        // open instance.
                                        object medicalTypeGetValue = formType.InvokeMember("MedicalType", System.Reflection.BindingFlags.GetProperty, null, form, null);

                                        // Both sides are compared as strings. For example, an open
                                        // screen whose MedicalType yields "1" is reused only when
                                        // the first checked row's Medical_Type also converts to
                                        // "1".
                                        if (medicalTypeGetValue.ToString() == medicalType)
                                        {
                                            if (form.WindowState == FormWindowState.Minimized)
                                            {
                                                form.WindowState = FormWindowState.Normal;
                                            }

                                            form.Activate();

                                            ((DiagExchangeInfoInputForm)form).PersonCardId = idCard;

                                            return;
                                        }
                                    }
                                }

                                // Reached when no open outpatient screen has a matching
                                // MedicalType. A second instance of the same class is then opened
                                // for this medical type.
                                DiagExchangeInfoInputForm df = new DiagExchangeInfoInputForm();
                                df.MdiParent = this.MdiParent;
                                // MedicalType is set before Show, while the ID number is set after
                                // Show, in the same pattern as the other screens.
                                df.MedicalType = medicalType.ToString();
                                df.Show();

                                df.PersonCardId = idCard;
                            }
                            else
                            {
                                // Every source other than Import and Input lands here, including
                                // Treat and any unrecognised value.
                                formType = typeof(DiagnosisAndTreatExchangeInfoInputForm);

                                foreach (Form form in this.MdiParent.MdiChildren)
                                {
                                    if (form.GetType().Equals(formType))
                                    {
                                        if (form.WindowState == FormWindowState.Minimized)
                                        {
                                            form.WindowState = FormWindowState.Normal;
                                        }

                                        form.Activate();

                                        ((DiagnosisAndTreatExchangeInfoInputForm)form).PersonCardId = idCard;

                                        return;
                                    }
                                }

                                // As with the other branches, a new screen is created only if the
                                // loop found no open instance to reuse.
                                DiagnosisAndTreatExchangeInfoInputForm dtf = new DiagnosisAndTreatExchangeInfoInputForm();
                                dtf.MdiParent = this.MdiParent;
                                dtf.Show();

                                dtf.PersonCardId = idCard;
                            }

                            break;
                            #endregion
                        // The inpatient medical type always opens the inpatient entry screen,
                        // whatever the data source.
                        case HandCraftTypeEnum.InHospital:    //住院延长期
                            foreach (Form form in this.MdiParent.MdiChildren)
                            {
                                if (form.GetType().Equals(typeof(InhExchangeInfoInputForm)))
                                {
                                    if (form.WindowState == FormWindowState.Minimized)
                                    {
                                        form.WindowState = FormWindowState.Normal;
                                    }

                                    form.Activate();
                                    ((InhExchangeInfoInputForm)form).PersonCardId = idCard;

                                    return;
                                }
                            }

                            // Only one inpatient entry screen is kept. An open one is reused
                            // before this line is reached.
                            InhExchangeInfoInputForm inhf = new InhExchangeInfoInputForm();
                            inhf.MdiParent = this.MdiParent;
                            inhf.Show();

                            inhf.PersonCardId = idCard;

                            break;
                    }
                }
            }
            finally
            {
                //回退成功后显示待审核的数据
                QueryApprove();

                // QueryApprove hides the window in its own finally block, but it can return before
                // entering its try, for example when no employer is selected. Hiding again here
                // keeps the rollback's window from staying up in that case.
                waitWindow.Hide();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Printing uses the same checked-row selection as rollback, but draws its data from
        /// dtApprove rather than reading the grid cells.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            List<string> selectedKeyList = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdApproveTable);

            if (selectedKeyList.Count == 0)
            {
                MessageBox.Show(this, "请选择要打印的数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // The wait window is hidden before the preview is shown. An exception while
                // loading the template would leave it visible, since no try block surrounds these
                // steps.
                waitWindow.Show("正在准备打印数据，请稍候......");

                // Each print click creates a new, separate preview form. It is shown non-modally,
                // so several previews can be open at once.
                PrintCommonForm printForm = new PrintCommonForm();

                // The template is loaded from a Template folder under the application's startup
                // directory, using the report name given as the second argument.
                printForm.Report.Load(System.Windows.Forms.Application.StartupPath + @"\Template\HAND_APPROVE_TABLE.xml", "HAND_APPROVE_TABLE");
                // The filter is built by joining the selected SN values with commas into an IN
                // list, e.g. keys 12 and 40 give "SN IN(12,40)". The values go in unquoted, so
                // this relies on SN being a numeric column in dtApprove. The filter also stays on
                // the shared default view until the next query replaces dtApprove.
                dtApprove.DefaultView.RowFilter = string.Format("SN IN({0})", string.Join(",", selectedKeyList.ToArray()));
                // The report reads dtApprove, which holds the rows from the last query. Rows added
                // to the grid some other way would not appear in the printout.
                printForm.Report.DataSource.Recordset = dtApprove.DefaultView;
                // The preview is pointed at the report's document only after the filtered
                // recordset is attached, so it renders only the selected SN rows.
                printForm.PrintPreview.Document = printForm.Report.Document;

                waitWindow.Hide();

                printForm.Show();
            }
        }

        /// <summary>
        /// Checks or unchecks every data row's SelectedColumn to match the box. It then sets the
        /// selected counter directly instead of counting the rows again.
        /// </summary>
        private void chkSelectAllCorp_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is detached while rows are set in bulk, so ComputeGridRecordInfo does
            // not run once per row. The count is then set directly below.
            grdApproveTable.CellChanged -= new RowColEventHandler(grdApproveTable_CellChanged);

            // Header rows are skipped by starting at Rows.Fixed. On an empty grid the loop does
            // nothing and the counter below becomes 0.
            for (int i = grdApproveTable.Rows.Fixed; i < grdApproveTable.Rows.Count; i++)
            {
                grdApproveTable[i, "SelectedColumn"] = chkSelectAllCorp.Checked;
            }

            grdApproveTable.CellChanged += new RowColEventHandler(grdApproveTable_CellChanged);

            if (chkSelectAllCorp.Checked)
            {
                // With everything checked, the selected count equals the data row count, which is
                // all rows minus the fixed header rows.
                txtSelectedCount.Value = Convert.ToString(grdApproveTable.Rows.Count - grdApproveTable.Rows.Fixed);
            }
            else
            {
                txtSelectedCount.Value = "0";
            }
        }
       
        /// <summary>
        /// Every cell edit, including clicking a row's checkbox, recounts both the total and the
        /// selected rows.
        /// </summary>
        private void grdApproveTable_CellChanged(object sender, RowColEventArgs e)
        {
            ComputeGridRecordInfo();
        }

        private void txtIDCard_Validated(object sender, System.EventArgs e)
        {
            // An empty or blank entry is accepted without any message, since an ID number is an
            // optional filter.
            if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))
                return;

            //账户信息查询校验：手动输入身份证号时，1、如果是数字，要求15位或者是18位，2、如果是数字加字母，或纯字母的必须是18位
            if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()))
            {
                // A local ID number must have 15 or 18 characters. A valid 15-character number is
                // replaced with the 18-character form returned by VerifyIdCardNo.
                if (txtIDCard.Text.Length == 15 || txtIDCard.Text.Length == 18)
                {
                    //校验身份证是否正确
                    string newIdCardNo = string.Empty;
                    string idcardErrorMsg = string.Empty;

                    if (!DataVerify.VerifyIdCardNo(txtIDCard.Text, out newIdCardNo, out idcardErrorMsg))
                    {
                        MessageBox.Show(idcardErrorMsg);
                        ControlCommon.SelectAllText(txtIDCard);
                        return;
                    }
                    else
                    {
                        // Only a 15-character number is rewritten. An 18-character number that
                        // passes verification is left exactly as typed.
                        if (txtIDCard.Text.Length == 15) txtIDCard.Text = newIdCardNo;
                    }

                    // After a valid local number, focus jumps to the query button so that Enter
                    // runs the search next.
                    btnQuery.Focus();
                }
                else
                {
                    // Reached for local numbers whose length is neither 15 nor 18. The text is
                    // selected so the user can retype it.
                    MessageBox.Show("请输入18位身份证号码。");
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }
            }
            else
            {
                // IDs recognised as foreign must have exactly 18 characters; in that case only the
                // length is checked here.
                if (txtIDCard.Text.Trim().Length != 18)
                {
                    // Only the length is checked here. A foreign ID of 18 characters passes
                    // without further verification.
                    MessageBox.Show("字母开头的证件号码必须为18位！");
                    ControlCommon.SelectAllText(txtIDCard);
                }
            }
        }
        #endregion
                
        #region 方法

        /// <summary>
        /// 审核表查询
        /// </summary>
        private void QueryApprove()
        {
            // The parameterless overload passes a null sender, which marks the call as a silent
            // refresh after a rollback.
            QueryApprove(null);
        }
        /// <summary>
        /// sender is non-null only when the user starts the query, and that decides whether an
        /// empty result is reported.
        /// </summary>
        private void QueryApprove(object sender)
        {
            // dtApprove is replaced before validation, so an early return here still discards the
            // table the print button would use.
            dtApprove = new HandcraftDataTableInfo().CreateHandcraftApproveDataTable();
           
            // The index is below zero when the typed text has not been matched to a list item,
            // because cboCorp_Change clears the index on each edit.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return;
            }

            //获取选择的单位代码
            string corpNo = cboCorp.SelectedValue.ToString();

            // An empty string here means no person-type filter, the same as choosing the first row
            // of the list.
            string feePsnType = string.Empty;
            // SelectedValue is read only when an item is selected. With no selection the
            // person-type filter stays empty.
            if (cboFeePsnType.SelectedIndex > -1)
            {
                // SelectedValue is the code column of the chosen row: empty, "1" or "0".
                feePsnType = cboFeePsnType.SelectedValue.ToString();
            }

            // The query receives the trimmed text as typed. The converted number from
            // VerifyIdCardNo is not used here, so a valid 15-character number is sent in its
            // 15-character form.
            if (!string.IsNullOrEmpty(txtIDCard.Text.Trim()))
            {
                //判断身份证是否正确
                string newIdCardNo = string.Empty;
                string idcardErrorMsg = string.Empty;
                // Anything longer than 18 characters is rejected before verification. Foreign IDs
                // skip VerifyIdCardNo and are sent as typed.
                if (txtIDCard.Text.Trim().Length > 18)
                {
                    MessageBox.Show(this, "系统目前只接受小于等于18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }
                if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()))
                {
                    if (!DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out newIdCardNo, out idcardErrorMsg))
                    {
                        MessageBox.Show(this, idcardErrorMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ControlCommon.SelectAllText(txtIDCard);
                        return;
                    }
                }
            }

            // The total counter is reset before the facade call. If the facade then reports an
            // error, the method returns before ComputeGridRecordInfo and the counter stays at 0.
            txtNum.Value = "0";

            try
            {
                // This sets Cursor.Current, while the finally block restores this.Cursor. The two
                // properties differ, and both are set back to Default on the normal path.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                string startTime = string.Empty;

                string endTime = string.Empty;

                if (!string.IsNullOrEmpty(txtStartDate.Text.Trim()))
                {
                    // Both dates are converted to integer dates so they can be compared
                    // numerically for range order. An empty date leaves its bound empty, meaning
                    // open-ended.
                    int startDateInt = DataConvert.ToDigitalDate(txtStartDate.Text.Trim());
                    startTime = startDateInt.ToString();
                }

                if (!string.IsNullOrEmpty(txtEndDate.Text.Trim()))
                {
                    // The end bound follows the same conversion as the start. Either bound may be
                    // empty on its own, leaving that side of the range open.
                    int endDateInt = DataConvert.ToDigitalDate(txtEndDate.Text.Trim());
                    endTime = endDateInt.ToString();
                }

                // The order check runs only when both bounds are given.
                if (!string.IsNullOrEmpty(txtStartDate.Text.Trim()) && !string.IsNullOrEmpty(txtEndDate.Text.Trim()) && Convert.ToInt32(startTime) > Convert.ToInt32(endTime))
                {
                    // Reached, for example, when the start converts to a larger integer than the
                    // end. The wait window has not been shown yet, so nothing needs hiding.
                    MessageBox.Show("开始时间不能大于结束时间！");
                    ControlCommon.SelectAllText(txtStartDate);
                    return;
                }

                waitWindow.Show("正在查询数据......");

                dtApprove.Rows.Clear();

                string errorMessage = string.Empty;


                // errorMessage is filled by the facade rather than thrown; a non-empty value
                // aborts before the grid is refilled, so the grid keeps the previous rows while
                // dtApprove already holds the new, possibly partial, table.
                exchangeFacade.QueryApproveHistory(AppVersionInfo.App_info, txtIDCard.Text.Trim(), txtName.Text.Trim(), corpNo, startTime, endTime, feePsnType, OperatorInfo.CorpSn,
                    _dataSource, ref dtApprove, out errorMessage, txtBarCode.Text.Trim());

                // The window and cursor are restored before any message box, so the box is not
                // covered. The finally block repeats both steps harmlessly.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    MessageBox.Show(this, errorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // Only a button click passes a sender, so the "no records" box and grid clear
                    // happen only then; the silent refresh after a rollback goes to the else
                    // branch and fills the grid even when the table is empty.
                    if (dtApprove.Rows.Count == 0 && sender != null)
                    {
                        // Only a user-started query reaches this branch. It clears the grid so no
                        // rows from an earlier query remain under the message.
                        MessageBox.Show(this, "没有查询到手工报销审核单历史信息记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ControlCommon.ClearC1FlexGrid(grdApproveTable);
                        cboCorp.Focus();
                        
                    }
                    else
                    {
                        // The rows are changed in place inside dtApprove, so the grid and any
                        // later printout both show the formatted dates.
                        foreach (DataRow item in dtApprove.Rows)
                        {
                            // Day totals are computed from the raw stored dates before the next
                            // lines overwrite those same columns with display strings; swapping
                            // the order would feed formatted text into the day calculation.
                            item["Inh_Total_Days"] = DataConvert.ComputeTotalDaysForInhospital(item["Inh_Start_Date"].ToString(), item["Inh_End_Date"].ToString());
                            item["Diag_Total_Days"] = DataConvert.ComputeTotalDaysForInhospital(item["Diag_Start_Date"].ToString(), item["Diag_End_Date"].ToString());
                            item["Inh_Start_Date"] = DataConvert.GetDisplayDatetimeEx(item["Inh_Start_Date"]);
                            item["Inh_End_Date"] = DataConvert.GetDisplayDatetimeEx(item["Inh_End_Date"]);
                            item["Inh_Fee_Date"] = DataConvert.GetDisplayDatetimeEx(item["Inh_Fee_Date"]);
                            item["Diag_Start_Date"] = DataConvert.GetDisplayDatetimeEx(item["Diag_Start_Date"]);
                            item["Diag_End_Date"] = DataConvert.GetDisplayDatetimeEx(item["Diag_End_Date"]);

                            // For the Treat source the inpatient date columns are blanked after
                            // formatting, so only the diagnosis dates show and print for that
                            // source.
                            if (_dataSource == Convert.ToInt32(HandCraftDataSource.Treat).ToString())
                            {
                                item["Inh_Start_Date"] = "";
                                item["Inh_End_Date"] = "";
                                item["Inh_Fee_Date"] = "";
                            }
                        }

                        // The grid is filled from the modified table. Whatever rows dtApprove now
                        // holds replace the grid's contents.
                        ControlCommon.FillGrid(grdApproveTable, dtApprove);
                    }

                }

                // Recounts on both the filled and the empty-result paths, so both counters match
                // the grid that is now shown.
                ComputeGridRecordInfo();
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        
        //计算记录数，选择数
        private void ComputeGridRecordInfo()
        {
            // The data row count excludes fixed header rows. The designer starts the grid at 2
            // rows, so the displayed count depends on how many of those ClearC1FlexGrid leaves
            // fixed.
            txtNum.Value = grdApproveTable.Rows.Count - grdApproveTable.Rows.Fixed;
            // The selected count comes from the same SelectedColumn and SN lookup that rollback
            // and print use, so the number shown matches what those buttons would act on.
            txtSelectedCount.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdApproveTable).Count;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Passing the button as sender is what lets an empty result show its "no records"
            // message.
            QueryApprove(sender);
        }

        private void cboCorp_Change(object sender, EventArgs e)
        {
            // Editing the combo text resets its index, so a stale selection is not used until a
            // list item is picked again.
            ControlCommon.ClearIndex(cboCorp);
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Typed text is matched against the SSN, Name and OrgCode columns to select an
            // employer.
            this.cboCorp.MatchCboByTextOnKeyUp(e, "SSN, Name,OrgCode");
        }
        #endregion

        #region 组件设计器绑定
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// The employer combo is the only required filter, since QueryApprove stops when it has no
        /// selected index.
        /// </summary>
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIDCard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;        
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnRollBack;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnClear;
        private C1.Win.C1Input.C1DateEdit txtStartDate;
        private C1.Win.C1Input.C1DateEdit txtEndDate;
        private C1.Win.C1Input.C1NumericEdit txtNum;
        /// <summary>
        /// The columns come from the designer's ColumnInfo resource. The code depends on
        /// SelectedColumn, SN, IDCard, Medical_Type, Other_Cities_Type_Name and ZHENLIAOFEIYONG
        /// existing by those names.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdApproveTable;
        private System.Windows.Forms.Panel panel2;        
        private System.Windows.Forms.CheckBox chkSelectAllCorp;
        private System.Windows.Forms.Label label8;
        private C1.Win.C1Input.C1NumericEdit txtSelectedCount;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The person-type combo is bound in Load to the local three-row table and is read only
        /// through SelectedIndex and SelectedValue.
        /// </summary>
        private C1.Win.C1List.C1Combo cboFeePsnType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Limited to 27 characters by the designer. The trimmed text is passed as the last
        /// argument of QueryApproveHistory.
        /// </summary>
        private System.Windows.Forms.TextBox txtBarCode;
        #endregion
    }
}
