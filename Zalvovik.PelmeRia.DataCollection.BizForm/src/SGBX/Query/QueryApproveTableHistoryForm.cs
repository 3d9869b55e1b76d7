/*
 * Shows historical approval records for manually reimbursed fees, lets the operator roll selected
 * records back, and prints them. The DataSource property must be set before the form loads: it
 * chooses the caption and grid columns, and the query, rollback and Load handlers all read
 * _dataSource. A query checks the filter controls, fills dtApprove through
 * exchangeFacade.QueryApproveHistory, reformats its dates and copies it into grdApproveTable. A
 * rollback sends the checked SN values to exchangeFacade.MakeApproveBack, opens or reuses an MDI
 * entry form for the first checked person, then queries again. A print filters dtApprove's default
 * view by the checked SN values, and ComputeGridRecordInfo keeps the total and checked counts up
 * to date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;

using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;

using CommonControl = Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon;
using CommonReport = Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.PrintCommonForm;
using Exchange = Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.SGBX.Query
{

    /// <summary>
    /// 手工报销审核单历史信息查询
    /// </summary>
    public class QueryApproveTableHistoryForm : Form
    {
        #region 私有变量

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private C1.Win.C1Input.C1DateEdit txtStartDate;
        private C1.Win.C1Input.C1DateEdit txtEndDate;
        private System.Windows.Forms.Button btnRollBack;
        private System.Windows.Forms.GroupBox groupBox2;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.TextBox txtIDCard;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label5;
        private C1.Win.C1Input.C1NumericEdit txtNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        
        /// <summary>
        /// Result grid. Each row has a "SelectedColumn" check value and an "SN" key, and the
        /// rollback, print and count logic all read both columns by name.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdApproveTable;
        /// <summary>
        /// Holds the last query result. Printing filters this table's DefaultView, so it must hold
        /// the same rows that the grid is showing.
        /// </summary>
        private System.Data.DataTable dtApprove;

        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        private CommonFacade commonFacade = new CommonFacade();

        /// <summary>
        /// Shown during the query, rollback and print work and hidden in the finally blocks, so an
        /// exception still closes it.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private System.Windows.Forms.CheckBox chkSelectAllCorp;
        private System.Windows.Forms.Label label8;
        private C1.Win.C1Input.C1NumericEdit txtSelectedCount;
        private C1.Win.C1List.C1Combo cboFeePsnType;
        private System.Windows.Forms.Label label9; 

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        #region 属性

        /// <summary>
        /// 来源
        /// </summary>
        private string _dataSource;

        /// <summary>
        /// Stores the decimal text of a HandCraftDataSource value. It also sets the caption and
        /// shows two grid columns only for OtherCitiesClinicDataEntry, so the grid must exist,
        /// which it does once the constructor has run.
        /// </summary>
        public string DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                // Matching is exact string equality with Convert.ToInt32(enum).ToString(), so
                // padded or spaced text takes the last branch. Any value that is neither
                // ApplyStatic nor NetHandCraft gets the out-of-town clinic caption.
                if (_dataSource.Equals(Convert.ToInt32(Exchange.HandCraftDataSource.ApplyStatic).ToString()))
                {
                    Text = "综合查询——上传费用手工报销审核单历史信息查询";
                }
                else if (_dataSource.Equals(Convert.ToInt32(Exchange.HandCraftDataSource.NetHandCraft).ToString()))
                {
                    Text = "综合查询——手工报销审核单历史信息查询";
                }
                else
                {
                    Text = "综合查询——手工报销外埠门诊诊疗费费用审核单历史信息查询";
                }

                // 只有手工报销外埠门诊诊疗费费用审核单历史查询才显示外埠就诊分类
                grdApproveTable.Cols["Other_Cities_Type_Name"].Visible = _dataSource.Equals(Convert.ToInt32(Exchange.HandCraftDataSource.OtherCitiesClinicDataEntry).ToString());
                // 只有手工报销外埠门诊诊疗费费用审核单历史查询才显示诊疗费合计
                grdApproveTable.Cols["ZHENLIAOFEIYONG"].Visible = _dataSource.Equals(Convert.ToInt32(Exchange.HandCraftDataSource.OtherCitiesClinicDataEntry).ToString());
            }
        }

        #endregion

        /// <summary>
        /// Builds all controls. The data is loaded later, in the Load handler.
        /// </summary>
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
            // Frees designer components only when called from Dispose(), not from the finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryApproveTableHistoryForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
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
            // cboFeePsnType
            // 
            this.cboFeePsnType.AddItemSeparator = ';';
            this.cboFeePsnType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.label4.Location = new System.Drawing.Point(299, 74);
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
            this.txtEndDate.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtEndDate.EmptyAsNull = true;
            this.txtEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndDate.Location = new System.Drawing.Point(322, 71);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(147, 21);
            this.txtEndDate.TabIndex = 9;
            this.txtEndDate.Tag = null;
            this.txtEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(287, 48);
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
            this.txtStartDate.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtStartDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtStartDate.CustomFormat = "yyyy-MM-dd";
            this.txtStartDate.EmptyAsNull = true;
            this.txtStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtStartDate.Location = new System.Drawing.Point(102, 71);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(147, 21);
            this.txtStartDate.TabIndex = 7;
            this.txtStartDate.Tag = null;
            this.txtStartDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(322, 44);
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

        #region 控件事件处理函数
		
        /// <summary>
        /// 窗体
        /// </summary>
        private void QueryApproveTableHistoryForm_Load(object sender, EventArgs e)
        {
            // The application version and the operator's corp SN limit the corp list to units this
            // operator may query.
            string appVersionId = AppVersionInfo.App_info;
            string operatorId = OperatorInfo.CorpSn;

            // Binds cboCorp so that Name is shown and CorpSN is the SelectedValue; QueryApprove
            // later passes that value as corpSn.
            CorpBizLogicClass.GetOperatorCorpList(appVersionId, operatorId, this.cboCorp, "Name", "CorpSN", "CorpSN");
            DataSet dsFeePsnType = this.commonFacade.GetDictionaryExtension("D_MEDPSNTYPE");

            // Builds a three-row person-type list in code. The "全部" row has an empty code, which
            // QueryApprove passes on as an empty feePsnType string.
            DataTable dtFeePsnType = new DataTable("D_FEEPSNTYPE");
            dtFeePsnType.Columns.Add("code");
            dtFeePsnType.Columns.Add("name");
            DataRow dr = dtFeePsnType.NewRow();
            dr.ItemArray = new object[] { string.Empty, "全部" };
            dtFeePsnType.Rows.Add(dr);

            dr = dtFeePsnType.NewRow();
            dr.ItemArray = new object[] { "1", "在职职工" };
            dtFeePsnType.Rows.Add(dr);

            dr = dtFeePsnType.NewRow();
            dr.ItemArray = new object[] { "0", "退休退职人员" };
            dtFeePsnType.Rows.Add(dr);

            this.cboFeePsnType.DataSource = dtFeePsnType;
            this.cboFeePsnType.DisplayMember = "NAME";
            this.cboFeePsnType.ValueMember = "CODE";
            // Hides the code column so that only the names show in the dropdown.
            this.cboFeePsnType.Splits[0].DisplayColumns[0].Visible = false;
            this.cboFeePsnType.Splits[0].DisplayColumns[1].AutoSize();
            // Preselects the empty-code "全部" row, so a query with no change applies no person-type
            // value.
            this.cboFeePsnType.SelectedValue = string.Empty;

            //数据实例化
            HandcraftDataTableInfo handcraftDataTableInfo = new HandcraftDataTableInfo();
            // Creates an empty table with the approval schema, so dtApprove has its columns before
            // the first query.
            dtApprove = handcraftDataTableInfo.CreateHandcraftApproveDataTable();

            // 只有手工报销外埠门诊诊疗费费用审核单历史查询才显示诊疗费合计
            grdApproveTable.Cols["ZHENLIAOFEIYONG"].Visible = _dataSource.Equals(Convert.ToInt32(Exchange.HandCraftDataSource.OtherCitiesClinicDataEntry).ToString());
            // 清空数据网格
            ControlCommon.ClearC1FlexGrid(this.grdApproveTable);
            // Runs after the grid is cleared, so both counters start at zero.
            ComputeGridRecordInfo();
            cboCorp.Focus();
        }

        /// <summary>
        /// 模拟回车TAB按键
        /// </summary>
        private void QueryApproveTableHistoryForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter in any child control moves focus as Tab would.
            if (e.KeyCode == Keys.Return)
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// 当单位名称改变时
        /// </summary>
        private void cboCorp_Change(object sender, System.EventArgs e)
        {
            // Passes each text change to ControlCommon.ClearIndex. QueryApprove refuses to run
            // while cboCorp.SelectedIndex is below zero.
            ControlCommon.ClearIndex(cboCorp);
        }

		/// <summary>
		/// 单位名称内容改变
		/// </summary>
		private void cboCorp_KeyUp(object sender, KeyEventArgs e)
		{
			// Matches the typed text against the listed columns on each key release.
			cboCorp.MatchCboByTextOnKeyUp(e, "SSN, Name,OrgCode");
		}
	
        /// <summary>
        /// 查询
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Passes the button as sender. A non-null sender is what lets QueryApprove show the
            // "no records" message and clear the grid when nothing comes back.
            QueryApprove(sender);
        }

        /// <summary>
        /// 清屏
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // 清空单位名称
            ControlCommon.ClearCombo(this.cboCorp);
			// The combo text is blanked as well as its selection.
			this.cboCorp.Text = "";
            ComputeGridRecordInfo();
            txtIDCard.Text = "";
            txtName.Text = "";
            // DBNull leaves the date editors empty (EmptyAsNull is set), so QueryApprove sees
            // empty text and sends no date limits.
            txtStartDate.Value = DBNull.Value;
            txtEndDate.Value = DBNull.Value;

            // 清空数据网格
            ControlCommon.ClearC1FlexGrid(this.grdApproveTable);
            // 让焦点停留在单位名称
            cboCorp.Focus();
        }
		
        /// <summary>
        /// 退出
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 审核单回退
        /// </summary>
        private void btnRollBack_Click(object sender, EventArgs e)
        {
            // When the row count equals the fixed count, only header rows remain and no query
            // result is shown.
            if (this.grdApproveTable.Rows.Count == this.grdApproveTable.Rows.Fixed)
            {
                MessageBox.Show(this, "没有单据，请先进行查询", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Collects the SN of every row whose SelectedColumn is checked.
            List<string> snItems = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", this.grdApproveTable);
            if (snItems.Count == 0)
            {
                MessageBox.Show(this, "请选择回退的单据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string strErrorMsg = string.Empty;
            // Choosing No returns before any wait window, facade call or requery.
            if (MessageBox.Show(this, "是否确认将选中的审批单进行回退操作？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;


            // The finally block requeries and resets the UI on every path out of the try,
            // including the early returns after an MDI form is reused.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.waitWindow.Show("正在操作数据......");

                // Sends every checked SN in one call.
                exchangeFacade.MakeApproveBack(snItems);

                if (!string.IsNullOrEmpty(strErrorMsg))
                {
                    MessageBox.Show(this, strErrorMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                MessageBox.Show(this, "回退成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                string personCardId = string.Empty;
                string strMedicalType = string.Empty;
                string medicalTypeCode = string.Empty;

                // Stops at the first checked row. Only that row's ID card and Medical_Type decide
                // which entry form opens, even when several rows were rolled back.
                for (int i = this.grdApproveTable.Rows.Fixed; i < this.grdApproveTable.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(this.grdApproveTable.Rows[i]["SelectedColumn"]))
                    {
                        personCardId = this.grdApproveTable.Rows[i]["IDCard"].ToString();
                        medicalTypeCode = Convert.ToString(grdApproveTable.Rows[i]["Medical_Type"]);
                        break;
                    }
                }

                // Medical_Type is parsed to Int32 and cast to HandCraftTypeEnum. Types not listed
                // below open no form and go straight to the finally block.
                switch ((Exchange.HandCraftTypeEnum)Convert.ToInt32(medicalTypeCode))
                {
                    case Exchange.HandCraftTypeEnum.HandCraftDiagTreat:
                    case Exchange.HandCraftTypeEnum.HandCraftDentiTreat:
                    case Exchange.HandCraftTypeEnum.HandCraftClinicSpecialDisease:

                        Type t = null;

                        // For the three clinic-type values, the entry form to open depends on the
                        // data source the form was opened for.
                        if (_dataSource.Equals(Convert.ToInt32(Exchange.HandCraftDataSource.ApplyStatic).ToString()))
                        {
                            // 如果是费用上传修改
                            t = typeof(TransferInfoInputForm);
                            // 先查找是否已经打开了费用上传修改窗体
                            foreach (Form mdiChild in this.MdiParent.MdiChildren)
                            {
                                // Reuses an existing child of the exact type instead of opening a
                                // second one. It restores and activates it, passes the ID card,
                                // then returns.
                                if (mdiChild.GetType().Equals(t))
                                {
                                    // 如果已被缩小了，将它还原。
                                    if (mdiChild.WindowState == FormWindowState.Minimized)
                                    {
                                        mdiChild.WindowState = FormWindowState.Normal;
                                    }
                                    // 激活子窗体
                                    mdiChild.Activate();

                                    ((TransferInfoInputForm)mdiChild).SIdCard = personCardId;

                                    return;
                                }
                            }

                            //否则若没有找到改类型，创建新的窗体并打开
                            TransferInfoInputForm frmTransferInfoInputForm = new TransferInfoInputForm();
                            // Becomes an MDI child of the same parent as this query form.
                            frmTransferInfoInputForm.MdiParent = this.MdiParent;
                            frmTransferInfoInputForm.Show();
                            // The ID card is assigned after Show, the same way as on the reuse
                            // path, which assigns it after Activate.
                            frmTransferInfoInputForm.SIdCard = personCardId;
                        }
                        else if (_dataSource.Equals(Convert.ToInt32(Exchange.HandCraftDataSource.NetHandCraft).ToString()))
                        {
                            // 如果是门诊费用修改
                            t = typeof(DiagExchangeInfoInputForm);
                            // 先查找是否已经打开了门诊费用修改窗体
                            foreach (Form mdiChild in this.MdiParent.MdiChildren)
                            {
                                // For this form type the match also needs the same medical type,
                                // checked just below.
                                if (mdiChild.GetType().Equals(t))
                                {
                                    // Reads the child's MedicalType property by reflection. A
                                    // DiagExchangeInfoInputForm is reused only when its
                                    // MedicalType string equals medicalTypeCode, so open forms for
                                    // other medical types are skipped.
                                    object handCraftValue = t.InvokeMember("MedicalType", System.Reflection.BindingFlags.GetProperty, null, mdiChild, null);

                                    // On a mismatch the loop goes on; if no child matches, a new
                                    // form is created after the loop.
                                    if (handCraftValue.ToString() == medicalTypeCode)
                                    {
                                        // 如果已被缩小了，将它还原。
                                        if (mdiChild.WindowState == FormWindowState.Minimized)
                                        {
                                            mdiChild.WindowState = FormWindowState.Normal;
                                        }
                                        // 激活子窗体
                                        mdiChild.Activate();

                                        ((DiagExchangeInfoInputForm)mdiChild).PersonCardId = personCardId;

                                        return;
                                    }
                                }
                            }

                            //否则若没有找到改类型，创建新的窗体并打开
                            DiagExchangeInfoInputForm frmDiagExchangeInfoInputForm = new DiagExchangeInfoInputForm();
                            frmDiagExchangeInfoInputForm.MdiParent = this.MdiParent;
                            // The new form gets its MedicalType before Show, so a later rollback
                            // of the same type finds it by the check above.
                            frmDiagExchangeInfoInputForm.MedicalType = medicalTypeCode.ToString();
                            frmDiagExchangeInfoInputForm.Show();
                            frmDiagExchangeInfoInputForm.PersonCardId = personCardId;
                        }
                        else
                        {
                            // 如果是门诊费用修改
                            t = typeof(DiagnosisAndTreatExchangeInfoInputForm);
                            // 先查找是否已经打开了门诊费用修改窗体
                            foreach (Form mdiChild in this.MdiParent.MdiChildren)
                            {
                                // The last branch covers every data source other than ApplyStatic
                                // and NetHandCraft.
                                if (mdiChild.GetType().Equals(t))
                                {
                                    // 如果已被缩小了，将它还原。
                                    if (mdiChild.WindowState == FormWindowState.Minimized)
                                    {
                                        mdiChild.WindowState = FormWindowState.Normal;
                                    }
                                    // 激活子窗体
                                    mdiChild.Activate();

                                    ((DiagnosisAndTreatExchangeInfoInputForm)mdiChild).PersonCardId = personCardId;

                                    return;
                                }
                            }

                            //否则若没有找到改类型，创建新的窗体并打开
                            DiagnosisAndTreatExchangeInfoInputForm frmDiagOtherExchangeInfoInputForm = new DiagnosisAndTreatExchangeInfoInputForm();
                            frmDiagOtherExchangeInfoInputForm.MdiParent = this.MdiParent;
                            frmDiagOtherExchangeInfoInputForm.Show();
                            frmDiagOtherExchangeInfoInputForm.PersonCardId = personCardId;
                        }

                        break;

                    // Inpatient records open the inpatient entry form whatever the data source.
                    case Exchange.HandCraftTypeEnum.HandCraftInpatient:

                        // 如果是住院费用修改
                        t = typeof(InhExchangeInfoInputForm);
                        // 先查找是否已经打开了住院费用修改窗体
                        foreach (Form mdiChild in this.MdiParent.MdiChildren)
                        {
                            // Reuses the first open InhExchangeInfoInputForm and passes it the ID
                            // card.
                            if (mdiChild.GetType().Equals(t))
                            {
                                // 如果已被缩小了，将它还原。
                                if (mdiChild.WindowState == FormWindowState.Minimized)
                                {
                                    mdiChild.WindowState = FormWindowState.Normal;
                                }
                                // 激活子窗体
                                mdiChild.Activate();

                                ((InhExchangeInfoInputForm)mdiChild).PersonCardId = personCardId;

                                return;
                            }
                        }

                        //否则若没有找到改类型，创建新的窗体并打开
                        InhExchangeInfoInputForm frmInhExchangeInfoInputForm = new InhExchangeInfoInputForm();
                        // A new form joins the same MDI parent and receives the ID card after it
                        // is shown.
                        frmInhExchangeInfoInputForm.MdiParent = this.MdiParent;
                        frmInhExchangeInfoInputForm.Show();
                        frmInhExchangeInfoInputForm.PersonCardId = personCardId;

                        break;
                }
            }
            finally
            {
                //重新查询一遍（获取该用户最新的信息）用作判断用户是否有正在录入时的手工报销审核单。
                QueryApprove();

                // Runs after the requery in the finally block, so the wait window and cursor are
                // reset whatever path the rollback took.
                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing works only on checked rows; the total grid count is ignored.
            List<string> snItems = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", this.grdApproveTable);
            if (snItems.Count == 0)
            {
                MessageBox.Show(this, "请选择要打印的数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            this.waitWindow.Show("正在准备打印数据，请稍候......");

            CommonReport frmPrint = new CommonReport();
            string strPath = Application.StartupPath;
            // The report template is loaded from the Template folder under the executable's
            // startup directory.
            strPath = strPath + "\\Template\\HAND_APPROVE_TABLE.xml";

            frmPrint.Report.Load(strPath, "HAND_APPROVE_TABLE");
            // Builds a filter such as "SN IN(12,15)" from the checked SNs, left unquoted. The
            // filter stays on this table until the next query replaces dtApprove with a new table.
            dtApprove.DefaultView.RowFilter = string.Format("SN IN({0})", string.Join(",", snItems.ToArray()));

            // The report reads the filtered view, so it prints only the rows that were checked in
            // the grid.
            frmPrint.Report.DataSource.Recordset = dtApprove.DefaultView;

            frmPrint.PrintPreview.Document = frmPrint.Report.Document;
            this.waitWindow.Hide();
            // The wait window is hidden before the preview form is shown.
            frmPrint.Show();
        }

        #endregion

        #region 网格事件处理函数

        /// <summary>
        /// 全局选择或消除（复选框）
        /// </summary>
        private void chkSelectAllCorp_CheckedChanged(object sender, System.EventArgs e)
        {
            // Detaches the cell handler while every row is changed, so the counts are not
            // recomputed once per row.
            this.grdApproveTable.CellChanged -= new RowColEventHandler(grdApproveTable_CellChanged);

            for (int i = this.grdApproveTable.Rows.Fixed; i < this.grdApproveTable.Rows.Count; i++)
            {
                // Sets each data row, skipping the fixed header rows, to match the checkbox.
                this.grdApproveTable[i, "SelectedColumn"] = this.chkSelectAllCorp.Checked;
            }

            // Reattaches the handler before the count is set directly below.
            this.grdApproveTable.CellChanged += new RowColEventHandler(grdApproveTable_CellChanged);

            // Checked means every data row: with 1 fixed row and 11 rows in total, the selected
            // count is 10.
            if (this.chkSelectAllCorp.Checked)
                this.txtSelectedCount.Value = Convert.ToString(this.grdApproveTable.Rows.Count - this.grdApproveTable.Rows.Fixed);
            else
                this.txtSelectedCount.Value = "0";
        }

        /// <summary>
        /// 网格当选择项发生改变时触发
        /// </summary>
        private void grdApproveTable_CellChanged(object sender, RowColEventArgs e)
        {
            // Each single-cell edit, such as ticking one row, recomputes both counters.
            ComputeGridRecordInfo();
        }

        #endregion

        #region 自定义函数

        /// <summary>
        /// 身份证验证
        /// </summary>
        private void txtIDCard_Validated(object sender, EventArgs e)
        {
            // 如果身份证为空，不验证
            if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))
                return;

            // A foreign-style number only needs to be 18 characters long. Any other number must be
            // 15 or 18 characters and pass DataVerify.VerifyIdCardNo.
            if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()))
            {
                // Uses the untrimmed Length here, while the emptiness check above trims the text.
                if (txtIDCard.Text.Length == 15 || txtIDCard.Text.Length == 18)
                {
                    string new18IdCard = string.Empty;
                    string errorMessage = string.Empty;
                    // On success the verifier returns an 18-character form in new18IdCard and, on
                    // failure, a message in errorMessage.
                    if (DataVerify.VerifyIdCardNo(txtIDCard.Text, out new18IdCard, out errorMessage) == false)
                    {
                        MessageBox.Show(errorMessage);
                        ControlCommon.SelectAllText(txtIDCard);
                    }
                    else
                    {
                        // A valid 15-character number is replaced with its 18-character form; an
                        // 18-character number is left as typed.
                        if (txtIDCard.Text.Length == 15)
                        {
                            txtIDCard.Text = new18IdCard;
                        }

                        // 转到查询按钮上
                        btnQuery.Focus();
                    }
                }
                else
                {
                    // A non-foreign number whose length is neither 15 nor 18 is rejected, and its
                    // text is selected for retyping.
                    MessageBox.Show("请输入18位身份证号码。");
                    ControlCommon.SelectAllText(txtIDCard);
                }
            }
            else
            {
                // A foreign-style number gets only the length check, with no check-digit
                // verification.
                if (txtIDCard.Text.Trim().Length != 18)
                {
                    MessageBox.Show("字母开头的证件号码必须为18位！");
                    ControlCommon.SelectAllText(txtIDCard);
                }
            }
        }

        /// <summary>
        /// 查询历史审核单
        /// </summary>
        private void QueryApprove()
        {
            // Refresh overload. A null sender suppresses the "no records" message when the result
            // is empty.
            QueryApprove(null);
        }

        /// <summary>
        /// 查询历史审核单
        /// </summary>
        private void QueryApprove(object sender)
        {
            // Starts a new table on each call, which also drops any print filter left on the
            // previous table's view.
            HandcraftDataTableInfo handcraftDataTableInfo = new HandcraftDataTableInfo();
            dtApprove = handcraftDataTableInfo.CreateHandcraftApproveDataTable();

            // 做所以的页面验证
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboCorp.Focus();
                return;
            }
            
            // 单位编号
            string corpSn = cboCorp.SelectedValue.ToString();

            string feePsnType = string.Empty;
            // A SelectedIndex of -1 leaves the person type empty, the same value that "全部" sends.
            if (cboFeePsnType.SelectedIndex > -1)
                feePsnType = cboFeePsnType.SelectedValue.ToString();

            #region 页面验证

            // 验证身份证
            if (!string.IsNullOrEmpty(txtIDCard.Text.Trim()))
            {
                // The query accepts only 18-character numbers. A 15-character number that the
                // Validated check would have upgraded is rejected here.
                if (txtIDCard.Text.Trim().Length != 18)
                {
                    MessageBox.Show(this, "系统目前只接受18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }

                string new18IdCard = string.Empty;
                string errorMessage = string.Empty;
                // Foreign-style numbers skip the check-digit check. Other numbers must pass
                // VerifyIdCardNo.
                if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()) && DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out new18IdCard, out errorMessage) == false)
                {
                    MessageBox.Show(this, errorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }
            }
            #endregion

            // Resets the total counter before the query. ComputeGridRecordInfo sets it again once
            // the grid is filled.
            this.txtNum.Value = "0";

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string startDate = string.Empty;
                string endDate = string.Empty;
                // An empty date box leaves its bound as an empty string. Otherwise ToDigitalDate
                // turns the text into a numeric date string.
                if (!string.IsNullOrEmpty(txtStartDate.Text.Trim()))
                    startDate = txtStartDate.Text.Trim().ToDigitalDate().ToString();
                if (!string.IsNullOrEmpty(txtEndDate.Text.Trim()))
                    endDate = txtEndDate.Text.Trim().ToDigitalDate().ToString();


                // The range is checked only when both dates are given; the two digit strings are
                // parsed to Int32 and compared.
                if (!string.IsNullOrEmpty(txtStartDate.Text.Trim()) && !string.IsNullOrEmpty(txtEndDate.Text.Trim()))
                    if (Convert.ToInt32(startDate) > Convert.ToInt32(endDate))
                    {
                        MessageBox.Show("开始时间不能大于结束时间！");
                        ControlCommon.SelectAllText(this.txtStartDate);
                        return;
                    }

                // The wait window is shown only after validation passes, so a rejected query shows
                // no wait window.
                waitWindow.Show("正在查询数据......");

                // The table is emptied first, then the facade fills it through the ref argument
                // and may set a message in strErrorMsg.
                dtApprove.Rows.Clear();
                string strErrorMsg = string.Empty;
                // 传入身份证号码 单位编号 查询单位名称 开始日期 结束日期 费用类型
                this.exchangeFacade.QueryApproveHistory(AppVersionInfo.App_info, txtIDCard.Text.Trim(), txtName.Text.Trim(), corpSn,
                    startDate, endDate, feePsnType, OperatorInfo.CorpSn, this._dataSource, ref dtApprove, out strErrorMsg);

                // Day counts are computed from the raw start and end values before those cells are
                // overwritten with display text. Swapping these steps would feed formatted dates
                // into ComputeTotalDaysForInhospital.
                for (int i = 0; i < dtApprove.Rows.Count; i++)
                {
                    #region 计算天数
                    //天数为片区间相差的 - 所有天数总和
                    dtApprove.Rows[i]["Inh_Total_Days"] = dtApprove.Rows[i]["Inh_Start_Date"].ToString().ComputeTotalDaysForInhospital(dtApprove.Rows[i]["Inh_End_Date"].ToString());
                    // Clinic days use the same calculation as inpatient days.
                    dtApprove.Rows[i]["Diag_Total_Days"] = dtApprove.Rows[i]["Diag_Start_Date"].ToString().ComputeTotalDaysForInhospital(dtApprove.Rows[i]["Diag_End_Date"].ToString());
                    //时间为 年月日格式
                    dtApprove.Rows[i]["Inh_Start_Date"] = dtApprove.Rows[i]["Inh_Start_Date"].GetDisplayDatetimeEx();
                    dtApprove.Rows[i]["Inh_End_Date"] = dtApprove.Rows[i]["Inh_End_Date"].GetDisplayDatetimeEx();
                    dtApprove.Rows[i]["Inh_Fee_Date"] = dtApprove.Rows[i]["Inh_Fee_Date"].GetDisplayDatetimeEx();
                    dtApprove.Rows[i]["Diag_Start_Date"] = dtApprove.Rows[i]["Diag_Start_Date"].GetDisplayDatetimeEx();
                    dtApprove.Rows[i]["Diag_End_Date"] = dtApprove.Rows[i]["Diag_End_Date"].GetDisplayDatetimeEx();
                    #endregion
                }

                // Hidden here as well as in finally, so the message boxes below appear without the
                // wait window.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;

                // A facade message stops the method before the grid is filled, so the grid keeps
                // its previous rows.
                if (!string.IsNullOrEmpty(strErrorMsg))
                {
                    MessageBox.Show(this, strErrorMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // An empty user query clears the grid and shows a message. An empty refresh goes
                // to FillGrid with the empty table instead.
                if (dtApprove.Rows.Count == 0 && sender != null)
                {
                    MessageBox.Show(this, "没有查询到手工报销审核单历史信息记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // 清空数据网格
                    ControlCommon.ClearC1FlexGrid(this.grdApproveTable);
                    cboCorp.Focus();
                }
                else
                    ControlCommon.FillGrid(this.grdApproveTable, dtApprove);

                // Recounts after filling. Rows come from the query, so the checked count depends
                // on the SelectedColumn values that FillGrid copies.
                ComputeGridRecordInfo();
            }
            finally
            {
                // Also runs on the early returns above, so the wait window and cursor are always
                // reset.
                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 统计网格数据
        /// </summary>
        private void ComputeGridRecordInfo()
        {
            // Fixed header rows are excluded: with 1 fixed row and 8 rows in total, this shows 7.
            this.txtNum.Value = this.grdApproveTable.Rows.Count - this.grdApproveTable.Rows.Fixed;
            // The checked count is the number of SN values that GetSelectKeyValueList returns, the
            // same list that rollback and print use.
            this.txtSelectedCount.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", this.grdApproveTable).Count;
        } 

        #endregion
    }
}
