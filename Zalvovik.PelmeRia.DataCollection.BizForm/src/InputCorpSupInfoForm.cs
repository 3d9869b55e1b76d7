/*
 * Lets a user look up, enter, save, print and export one unit's supplementary medical insurance
 * figures for one declaration year. The year box and unit combo at the top identify the record,
 * and every button except Exit and Clear checks them before calling a facade. Editable number
 * boxes feed read-only totals: each box's ValueChanged handler calls a Calc method, and that
 * method's result changes another box, so a single edit can ripple through fee income, income,
 * accumulation and the running total. Query loads only the entered figures and lets this cascade
 * rebuild the totals. Save writes the same figures back through CorpFacade. Print fills a report
 * template, and Export copies an Access template file and adds one row to it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary>
    /// 企业补充医疗保险信息管理
    /// </summary>
    public class InputCorpSupInfoForm : Form
    {
        private GroupBox groupBoxSearch;
        private Label label1;
        /// <summary>
        /// Year-only date edit shown with the "yyyy" format. Query, save, print and export all stop
        /// when ValueIsDbNull is true, and its trimmed Text is the year string passed to the
        /// facades.
        /// </summary>
        private C1.Win.C1Input.C1DateEdit txtYear;
        private Label label2;
        /// <summary>
        /// Bound in Load to the operator's unit table. SelectedValue is the CorpSN used for every
        /// lookup, and its SSN column gives the export file name.
        /// </summary>
        private C1.Win.C1List.C1Combo cboCorp;
        private GroupBox groupBoxDetail;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        /// <summary>
        /// Read-only total of the active and retired participant counts, and only CalcTotalJoin
        /// sets it.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtTotalJoin;
        private Label label20;
        private C1.Win.C1Input.C1NumericEdit txtActJoin;
        private Label label21;
        /// <summary>
        /// Bound in Load to the supply-type dictionary. Its Code value is saved as CORP_SUPPLY_TYPE
        /// and also picks the visible field in the printed report.
        /// </summary>
        private C1.Win.C1List.C1Combo cboCorpSupplyType;
        private C1.Win.C1Input.C1NumericEdit txtRetJoin;
        /// <summary>
        /// Read-only total of the active and retired beneficiary counts, and only CalcTotalEnjoy
        /// sets it.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtTotalEnjoy;
        private C1.Win.C1Input.C1NumericEdit txtActEnjoy;
        private C1.Win.C1Input.C1NumericEdit txtRetEnjoy;
        private Label label22;
        private Label label23;
        /// <summary>
        /// Entered balance carried over from before. Its handler recomputes txtTotal, so it is one
        /// of the two inputs of the running total.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtTotalBefore;
        /// <summary>
        /// Read-only income for the period, equal to fee income plus other income.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtIncomeThisTime;
        private Label label24;
        private Label label25;
        private C1.Win.C1Input.C1NumericEdit txtIncomeThisTimeFee;
        private C1.Win.C1Input.C1NumericEdit txtIncomeThisTimeFeeCorp;
        private C1.Win.C1Input.C1NumericEdit txtIncomeThisTimeFeePsn;
        private C1.Win.C1Input.C1NumericEdit txtIncomeThisTimeOther;
        /// <summary>
        /// Read-only expenditure for the period. Its ValueChanged uses the same handler as
        /// txtIncomeThisTime, so a change on either side recomputes accumulation.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtPayThisTime;
        private Label label26;
        private C1.Win.C1Input.C1NumericEdit txtPayThisTimeSelf;
        private C1.Win.C1Input.C1NumericEdit txtPayThisTimeFund;
        private C1.Win.C1Input.C1NumericEdit txtPayThisTimeBiz;
        private C1.Win.C1Input.C1NumericEdit txtPayThisTimeOther;
        /// <summary>
        /// Last link of the chain: it is read-only, has no ValueChanged handler and is not saved.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtTotal;
        private C1.Win.C1Input.C1NumericEdit txtTotalThisTime;
        private C1.Win.C1Input.C1NumericEdit txtSumOfSalary;
        private C1.Win.C1Input.C1NumericEdit txtCorpRate;
        private C1.Win.C1Input.C1NumericEdit txtPsnRate;
        private C1.Win.C1Input.C1NumericEdit txtPsnStd;
        internal Button cmdQuery;
        internal Button cmdExit;
        internal Button cmdSave;
        internal Button cmdExport;
        internal Button cmdPrint;
        internal Button cmdClear;
        private Panel panel1;
        /// <summary>
        /// Shared across the process and used by Instance to reuse one open window instead of
        /// creating a second.
        /// </summary>
        protected static InputCorpSupInfoForm inputCorpSupInfoForm;
        /// <summary>
        /// 等待窗口
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// 共用服务器端操作实例
        /// </summary>
        private CommonFacade commonFacade = new CommonFacade();
        /// <summary>
        /// 业务操作实例
        /// </summary>
        private CorpFacade corpFacade = new CorpFacade();
        private QueryFacade queryFacade = new QueryFacade();

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// 构造函数
        /// </summary>
        public InputCorpSupInfoForm()
        {
            // Only builds and wires the controls. Unit and type lists and the default year are
            // filled later, in the Load handler.
            InitializeComponent();
        }
        /// <summary>
        /// Disposes the component container when disposing explicitly, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three docked areas (search at the top, detail filling the middle, buttons at
        /// the bottom) and wires every event. The ValueChanged hookups made here are what keep the
        /// derived totals current, so a box added without one will not feed any total.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputCorpSupInfoForm));
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdPrint = new System.Windows.Forms.Button();
            this.cmdExport = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.groupBoxSearch = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.label1 = new System.Windows.Forms.Label();
            this.txtYear = new C1.Win.C1Input.C1DateEdit();
            this.groupBoxDetail = new System.Windows.Forms.GroupBox();
            this.txtPayThisTime = new C1.Win.C1Input.C1NumericEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPsnRate = new C1.Win.C1Input.C1NumericEdit();
            this.txtActEnjoy = new C1.Win.C1Input.C1NumericEdit();
            this.txtIncomeThisTimeFee = new C1.Win.C1Input.C1NumericEdit();
            this.txtRetEnjoy = new C1.Win.C1Input.C1NumericEdit();
            this.label26 = new System.Windows.Forms.Label();
            this.cboCorpSupplyType = new C1.Win.C1List.C1Combo();
            this.txtTotalEnjoy = new C1.Win.C1Input.C1NumericEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtRetJoin = new C1.Win.C1Input.C1NumericEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.txtActJoin = new C1.Win.C1Input.C1NumericEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.txtPsnStd = new C1.Win.C1Input.C1NumericEdit();
            this.txtTotalBefore = new C1.Win.C1Input.C1NumericEdit();
            this.txtTotalJoin = new C1.Win.C1Input.C1NumericEdit();
            this.label19 = new System.Windows.Forms.Label();
            this.txtIncomeThisTime = new C1.Win.C1Input.C1NumericEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCorpRate = new C1.Win.C1Input.C1NumericEdit();
            this.txtIncomeThisTimeFeeCorp = new C1.Win.C1Input.C1NumericEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtSumOfSalary = new C1.Win.C1Input.C1NumericEdit();
            this.txtIncomeThisTimeFeePsn = new C1.Win.C1Input.C1NumericEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTotalThisTime = new C1.Win.C1Input.C1NumericEdit();
            this.label24 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTotal = new C1.Win.C1Input.C1NumericEdit();
            this.label25 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPayThisTimeOther = new C1.Win.C1Input.C1NumericEdit();
            this.txtIncomeThisTimeOther = new C1.Win.C1Input.C1NumericEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPayThisTimeBiz = new C1.Win.C1Input.C1NumericEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPayThisTimeSelf = new C1.Win.C1Input.C1NumericEdit();
            this.txtPayThisTimeFund = new C1.Win.C1Input.C1NumericEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYear)).BeginInit();
            this.groupBoxDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayThisTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActEnjoy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncomeThisTimeFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetEnjoy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorpSupplyType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEnjoy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetJoin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActJoin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnStd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJoin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncomeThisTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncomeThisTimeFeeCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumOfSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncomeThisTimeFeePsn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalThisTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayThisTimeOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncomeThisTimeOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayThisTimeBiz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayThisTimeSelf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayThisTimeFund)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdQuery
            // 
            this.cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdQuery.Location = new System.Drawing.Point(239, 9);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(94, 28);
            this.cmdQuery.TabIndex = 101;
            this.cmdQuery.Text = "查询[&Q]";
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(624, 9);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(96, 28);
            this.cmdExit.TabIndex = 105;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSave.Location = new System.Drawing.Point(335, 9);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(91, 28);
            this.cmdSave.TabIndex = 102;
            this.cmdSave.Text = "保存[&S]";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPrint.Location = new System.Drawing.Point(428, 9);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(95, 28);
            this.cmdPrint.TabIndex = 103;
            this.cmdPrint.Text = "打印[&P]";
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // cmdExport
            // 
            this.cmdExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExport.Location = new System.Drawing.Point(525, 9);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(97, 28);
            this.cmdExport.TabIndex = 104;
            this.cmdExport.Text = "报盘[&E]";
            this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(143, 9);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(94, 28);
            this.cmdClear.TabIndex = 100;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // groupBoxSearch
            // 
            this.groupBoxSearch.Controls.Add(this.label2);
            this.groupBoxSearch.Controls.Add(this.cboCorp);
            this.groupBoxSearch.Controls.Add(this.label1);
            this.groupBoxSearch.Controls.Add(this.txtYear);
            this.groupBoxSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxSearch.Location = new System.Drawing.Point(0, 0);
            this.groupBoxSearch.Name = "groupBoxSearch";
            this.groupBoxSearch.Size = new System.Drawing.Size(740, 56);
            this.groupBoxSearch.TabIndex = 1;
            this.groupBoxSearch.TabStop = false;
            this.groupBoxSearch.Text = "查询条件";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(163, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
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
            this.cboCorp.Location = new System.Drawing.Point(222, 18);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(490, 22);
            this.cboCorp.TabIndex = 3;
            this.cboCorp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboCorp_KeyUp);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "申报年度";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtYear
            // 
            this.txtYear.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtYear.Calendar.BoldedDates = new System.DateTime[0];
            this.txtYear.Calendar.ClearText = "&Clear";
            this.txtYear.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtYear.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtYear.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtYear.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtYear.Calendar.TodayText = "&Today";
            this.txtYear.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtYear.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtYear.CustomFormat = "yyyy";
            this.txtYear.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtYear.Location = new System.Drawing.Point(82, 19);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(69, 21);
            this.txtYear.TabIndex = 1;
            this.txtYear.Tag = null;
            this.txtYear.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // groupBoxDetail
            // 
            this.groupBoxDetail.Controls.Add(this.txtPayThisTime);
            this.groupBoxDetail.Controls.Add(this.label3);
            this.groupBoxDetail.Controls.Add(this.txtPsnRate);
            this.groupBoxDetail.Controls.Add(this.txtActEnjoy);
            this.groupBoxDetail.Controls.Add(this.txtIncomeThisTimeFee);
            this.groupBoxDetail.Controls.Add(this.txtRetEnjoy);
            this.groupBoxDetail.Controls.Add(this.label26);
            this.groupBoxDetail.Controls.Add(this.cboCorpSupplyType);
            this.groupBoxDetail.Controls.Add(this.txtTotalEnjoy);
            this.groupBoxDetail.Controls.Add(this.label22);
            this.groupBoxDetail.Controls.Add(this.label21);
            this.groupBoxDetail.Controls.Add(this.txtRetJoin);
            this.groupBoxDetail.Controls.Add(this.label23);
            this.groupBoxDetail.Controls.Add(this.txtActJoin);
            this.groupBoxDetail.Controls.Add(this.label20);
            this.groupBoxDetail.Controls.Add(this.txtPsnStd);
            this.groupBoxDetail.Controls.Add(this.txtTotalBefore);
            this.groupBoxDetail.Controls.Add(this.txtTotalJoin);
            this.groupBoxDetail.Controls.Add(this.label19);
            this.groupBoxDetail.Controls.Add(this.txtIncomeThisTime);
            this.groupBoxDetail.Controls.Add(this.label11);
            this.groupBoxDetail.Controls.Add(this.label18);
            this.groupBoxDetail.Controls.Add(this.label17);
            this.groupBoxDetail.Controls.Add(this.txtCorpRate);
            this.groupBoxDetail.Controls.Add(this.txtIncomeThisTimeFeeCorp);
            this.groupBoxDetail.Controls.Add(this.label15);
            this.groupBoxDetail.Controls.Add(this.label16);
            this.groupBoxDetail.Controls.Add(this.txtSumOfSalary);
            this.groupBoxDetail.Controls.Add(this.txtIncomeThisTimeFeePsn);
            this.groupBoxDetail.Controls.Add(this.label14);
            this.groupBoxDetail.Controls.Add(this.txtTotalThisTime);
            this.groupBoxDetail.Controls.Add(this.label24);
            this.groupBoxDetail.Controls.Add(this.label4);
            this.groupBoxDetail.Controls.Add(this.label13);
            this.groupBoxDetail.Controls.Add(this.txtTotal);
            this.groupBoxDetail.Controls.Add(this.label25);
            this.groupBoxDetail.Controls.Add(this.label5);
            this.groupBoxDetail.Controls.Add(this.label12);
            this.groupBoxDetail.Controls.Add(this.txtPayThisTimeOther);
            this.groupBoxDetail.Controls.Add(this.txtIncomeThisTimeOther);
            this.groupBoxDetail.Controls.Add(this.label6);
            this.groupBoxDetail.Controls.Add(this.label10);
            this.groupBoxDetail.Controls.Add(this.txtPayThisTimeBiz);
            this.groupBoxDetail.Controls.Add(this.label9);
            this.groupBoxDetail.Controls.Add(this.label7);
            this.groupBoxDetail.Controls.Add(this.txtPayThisTimeSelf);
            this.groupBoxDetail.Controls.Add(this.txtPayThisTimeFund);
            this.groupBoxDetail.Controls.Add(this.label8);
            this.groupBoxDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDetail.Location = new System.Drawing.Point(0, 56);
            this.groupBoxDetail.Name = "groupBoxDetail";
            this.groupBoxDetail.Size = new System.Drawing.Size(740, 491);
            this.groupBoxDetail.TabIndex = 200;
            this.groupBoxDetail.TabStop = false;
            this.groupBoxDetail.Text = "企业补充医疗保险信息";
            // 
            // txtPayThisTime
            // 
            this.txtPayThisTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPayThisTime.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayThisTime.CustomFormat = "####0.00";
            this.txtPayThisTime.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtPayThisTime.Location = new System.Drawing.Point(275, 194);
            this.txtPayThisTime.Name = "txtPayThisTime";
            this.txtPayThisTime.ReadOnly = true;
            this.txtPayThisTime.Size = new System.Drawing.Size(437, 21);
            this.txtPayThisTime.TabIndex = 254;
            this.txtPayThisTime.Tag = null;
            this.txtPayThisTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPayThisTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPayThisTime.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtPayThisTime.ValueChanged += new System.EventHandler(this.txtIncomeThisTime_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(173, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "一、企业补充医疗保险管理形式";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPsnRate
            // 
            this.txtPsnRate.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPsnRate.CustomFormat = "####0.00";
            this.txtPsnRate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtPsnRate.Location = new System.Drawing.Point(275, 419);
            this.txtPsnRate.Name = "txtPsnRate";
            this.txtPsnRate.Size = new System.Drawing.Size(126, 21);
            this.txtPsnRate.TabIndex = 45;
            this.txtPsnRate.Tag = null;
            this.txtPsnRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPsnRate.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPsnRate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtActEnjoy
            // 
            this.txtActEnjoy.CustomFormat = "####0";
            this.txtActEnjoy.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtActEnjoy.Location = new System.Drawing.Point(467, 69);
            this.txtActEnjoy.Name = "txtActEnjoy";
            this.txtActEnjoy.Size = new System.Drawing.Size(85, 21);
            this.txtActEnjoy.TabIndex = 24;
            this.txtActEnjoy.Tag = null;
            this.txtActEnjoy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtActEnjoy.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtActEnjoy.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtActEnjoy.ValueChanged += new System.EventHandler(this.txtActEnjoy_ValueChanged);
            // 
            // txtIncomeThisTimeFee
            // 
            this.txtIncomeThisTimeFee.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIncomeThisTimeFee.CustomFormat = "####0.00";
            this.txtIncomeThisTimeFee.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtIncomeThisTimeFee.Location = new System.Drawing.Point(275, 144);
            this.txtIncomeThisTimeFee.Name = "txtIncomeThisTimeFee";
            this.txtIncomeThisTimeFee.ReadOnly = true;
            this.txtIncomeThisTimeFee.Size = new System.Drawing.Size(77, 21);
            this.txtIncomeThisTimeFee.TabIndex = 253;
            this.txtIncomeThisTimeFee.Tag = null;
            this.txtIncomeThisTimeFee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncomeThisTimeFee.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIncomeThisTimeFee.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtIncomeThisTimeFee.ValueChanged += new System.EventHandler(this.txtIncomeThisTimeFee_ValueChanged);
            // 
            // txtRetEnjoy
            // 
            this.txtRetEnjoy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRetEnjoy.CustomFormat = "####0";
            this.txtRetEnjoy.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtRetEnjoy.Location = new System.Drawing.Point(627, 69);
            this.txtRetEnjoy.Name = "txtRetEnjoy";
            this.txtRetEnjoy.Size = new System.Drawing.Size(85, 21);
            this.txtRetEnjoy.TabIndex = 25;
            this.txtRetEnjoy.Tag = null;
            this.txtRetEnjoy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRetEnjoy.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRetEnjoy.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtRetEnjoy.ValueChanged += new System.EventHandler(this.txtRetEnjoy_ValueChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(461, 423);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(125, 12);
            this.label26.TabIndex = 47;
            this.label26.Text = "个人月缴纳标准（元）";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCorpSupplyType
            // 
            this.cboCorpSupplyType.AddItemSeparator = ';';
            this.cboCorpSupplyType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCorpSupplyType.Caption = "";
            this.cboCorpSupplyType.CaptionHeight = 17;
            this.cboCorpSupplyType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorpSupplyType.ColumnCaptionHeight = 18;
            this.cboCorpSupplyType.ColumnFooterHeight = 18;
            this.cboCorpSupplyType.ColumnHeaders = false;
            this.cboCorpSupplyType.ContentHeight = 16;
            this.cboCorpSupplyType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorpSupplyType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorpSupplyType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorpSupplyType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorpSupplyType.EditorHeight = 16;
            this.cboCorpSupplyType.ExtendRightColumn = true;
            this.cboCorpSupplyType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorpSupplyType.Images"))));
            this.cboCorpSupplyType.ItemHeight = 15;
            this.cboCorpSupplyType.Location = new System.Drawing.Point(275, 18);
            this.cboCorpSupplyType.MatchEntryTimeout = ((long)(2000));
            this.cboCorpSupplyType.MaxDropDownItems = ((short)(5));
            this.cboCorpSupplyType.MaxLength = 32767;
            this.cboCorpSupplyType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorpSupplyType.Name = "cboCorpSupplyType";
            this.cboCorpSupplyType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorpSupplyType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorpSupplyType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorpSupplyType.Size = new System.Drawing.Size(437, 22);
            this.cboCorpSupplyType.TabIndex = 4;
            this.cboCorpSupplyType.PropBag = resources.GetString("cboCorpSupplyType.PropBag");
            // 
            // txtTotalEnjoy
            // 
            this.txtTotalEnjoy.CustomFormat = "####0";
            this.txtTotalEnjoy.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtTotalEnjoy.Location = new System.Drawing.Point(275, 69);
            this.txtTotalEnjoy.Name = "txtTotalEnjoy";
            this.txtTotalEnjoy.ReadOnly = true;
            this.txtTotalEnjoy.Size = new System.Drawing.Size(77, 21);
            this.txtTotalEnjoy.TabIndex = 251;
            this.txtTotalEnjoy.Tag = null;
            this.txtTotalEnjoy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalEnjoy.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTotalEnjoy.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(382, 73);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(83, 12);
            this.label22.TabIndex = 26;
            this.label22.Text = "其中 在职人数";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(571, 48);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 20;
            this.label21.Text = "退休人数";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRetJoin
            // 
            this.txtRetJoin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRetJoin.CustomFormat = "####0";
            this.txtRetJoin.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtRetJoin.Location = new System.Drawing.Point(627, 44);
            this.txtRetJoin.Name = "txtRetJoin";
            this.txtRetJoin.Size = new System.Drawing.Size(85, 21);
            this.txtRetJoin.TabIndex = 16;
            this.txtRetJoin.Tag = null;
            this.txtRetJoin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRetJoin.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRetJoin.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtRetJoin.ValueChanged += new System.EventHandler(this.txtRetJoin_ValueChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(571, 73);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 27;
            this.label23.Text = "退休人数";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtActJoin
            // 
            this.txtActJoin.CustomFormat = "####0";
            this.txtActJoin.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtActJoin.Location = new System.Drawing.Point(467, 44);
            this.txtActJoin.Name = "txtActJoin";
            this.txtActJoin.Size = new System.Drawing.Size(85, 21);
            this.txtActJoin.TabIndex = 15;
            this.txtActJoin.Tag = null;
            this.txtActJoin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtActJoin.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtActJoin.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtActJoin.ValueChanged += new System.EventHandler(this.txtActJoin_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(382, 48);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 12);
            this.label20.TabIndex = 18;
            this.label20.Text = "其中 在职人数";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPsnStd
            // 
            this.txtPsnStd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPsnStd.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPsnStd.CustomFormat = "####0.00";
            this.txtPsnStd.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtPsnStd.Location = new System.Drawing.Point(592, 419);
            this.txtPsnStd.Name = "txtPsnStd";
            this.txtPsnStd.Size = new System.Drawing.Size(120, 21);
            this.txtPsnStd.TabIndex = 46;
            this.txtPsnStd.Tag = null;
            this.txtPsnStd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPsnStd.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPsnStd.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtTotalBefore
            // 
            this.txtTotalBefore.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTotalBefore.CustomFormat = "####0.00";
            this.txtTotalBefore.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtTotalBefore.Location = new System.Drawing.Point(275, 94);
            this.txtTotalBefore.Name = "txtTotalBefore";
            this.txtTotalBefore.Size = new System.Drawing.Size(437, 21);
            this.txtTotalBefore.TabIndex = 28;
            this.txtTotalBefore.Tag = null;
            this.txtTotalBefore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalBefore.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTotalBefore.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtTotalBefore.ValueChanged += new System.EventHandler(this.txtTotalBefore_ValueChanged);
            // 
            // txtTotalJoin
            // 
            this.txtTotalJoin.CustomFormat = "####0";
            this.txtTotalJoin.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtTotalJoin.Location = new System.Drawing.Point(275, 44);
            this.txtTotalJoin.Name = "txtTotalJoin";
            this.txtTotalJoin.ReadOnly = true;
            this.txtTotalJoin.Size = new System.Drawing.Size(77, 21);
            this.txtTotalJoin.TabIndex = 250;
            this.txtTotalJoin.Tag = null;
            this.txtTotalJoin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalJoin.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTotalJoin.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(24, 423);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(143, 12);
            this.label19.TabIndex = 16;
            this.label19.Text = "十一、个人缴纳比例（%）";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIncomeThisTime
            // 
            this.txtIncomeThisTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIncomeThisTime.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIncomeThisTime.CustomFormat = "####0.00";
            this.txtIncomeThisTime.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtIncomeThisTime.Location = new System.Drawing.Point(275, 119);
            this.txtIncomeThisTime.Name = "txtIncomeThisTime";
            this.txtIncomeThisTime.ReadOnly = true;
            this.txtIncomeThisTime.Size = new System.Drawing.Size(437, 21);
            this.txtIncomeThisTime.TabIndex = 52;
            this.txtIncomeThisTime.Tag = null;
            this.txtIncomeThisTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncomeThisTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIncomeThisTime.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtIncomeThisTime.ValueChanged += new System.EventHandler(this.txtIncomeThisTime_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(126, 223);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(131, 12);
            this.label11.TabIndex = 8;
            this.label11.Text = "1. 单位自管医疗费支出";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(24, 398);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(131, 12);
            this.label18.TabIndex = 15;
            this.label18.Text = "十、单位提取比例（%）";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(24, 373);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(245, 12);
            this.label17.TabIndex = 14;
            this.label17.Text = "九、计提企业补充医疗保险工资总额（万元）";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCorpRate
            // 
            this.txtCorpRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorpRate.CustomFormat = "####0.00";
            this.txtCorpRate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtCorpRate.Location = new System.Drawing.Point(275, 394);
            this.txtCorpRate.Name = "txtCorpRate";
            this.txtCorpRate.Size = new System.Drawing.Size(437, 21);
            this.txtCorpRate.TabIndex = 44;
            this.txtCorpRate.Tag = null;
            this.txtCorpRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCorpRate.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCorpRate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtIncomeThisTimeFeeCorp
            // 
            this.txtIncomeThisTimeFeeCorp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIncomeThisTimeFeeCorp.CustomFormat = "####0.00";
            this.txtIncomeThisTimeFeeCorp.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtIncomeThisTimeFeeCorp.Location = new System.Drawing.Point(467, 144);
            this.txtIncomeThisTimeFeeCorp.Name = "txtIncomeThisTimeFeeCorp";
            this.txtIncomeThisTimeFeeCorp.Size = new System.Drawing.Size(85, 21);
            this.txtIncomeThisTimeFeeCorp.TabIndex = 31;
            this.txtIncomeThisTimeFeeCorp.Tag = null;
            this.txtIncomeThisTimeFeeCorp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncomeThisTimeFeeCorp.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIncomeThisTimeFeeCorp.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtIncomeThisTimeFeeCorp.ValueChanged += new System.EventHandler(this.txtIncomeThisTimeFeeCorp_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(24, 323);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(125, 12);
            this.label15.TabIndex = 12;
            this.label15.Text = "七、本期积累（万元）";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(24, 348);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(125, 12);
            this.label16.TabIndex = 13;
            this.label16.Text = "八、历年积累（万元）";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSumOfSalary
            // 
            this.txtSumOfSalary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSumOfSalary.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSumOfSalary.CustomFormat = "####0.00";
            this.txtSumOfSalary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSumOfSalary.Location = new System.Drawing.Point(275, 369);
            this.txtSumOfSalary.Name = "txtSumOfSalary";
            this.txtSumOfSalary.Size = new System.Drawing.Size(437, 21);
            this.txtSumOfSalary.TabIndex = 43;
            this.txtSumOfSalary.Tag = null;
            this.txtSumOfSalary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSumOfSalary.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSumOfSalary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtIncomeThisTimeFeePsn
            // 
            this.txtIncomeThisTimeFeePsn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIncomeThisTimeFeePsn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIncomeThisTimeFeePsn.CustomFormat = "####0.00";
            this.txtIncomeThisTimeFeePsn.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtIncomeThisTimeFeePsn.Location = new System.Drawing.Point(627, 144);
            this.txtIncomeThisTimeFeePsn.Name = "txtIncomeThisTimeFeePsn";
            this.txtIncomeThisTimeFeePsn.Size = new System.Drawing.Size(85, 21);
            this.txtIncomeThisTimeFeePsn.TabIndex = 32;
            this.txtIncomeThisTimeFeePsn.Tag = null;
            this.txtIncomeThisTimeFeePsn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncomeThisTimeFeePsn.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIncomeThisTimeFeePsn.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtIncomeThisTimeFeePsn.ValueChanged += new System.EventHandler(this.txtIncomeThisTimeFeePsn_ValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(126, 298);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 12);
            this.label14.TabIndex = 11;
            this.label14.Text = "4. 其它统筹赔付";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTotalThisTime
            // 
            this.txtTotalThisTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalThisTime.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTotalThisTime.CustomFormat = "####0.00";
            this.txtTotalThisTime.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtTotalThisTime.Location = new System.Drawing.Point(275, 319);
            this.txtTotalThisTime.Name = "txtTotalThisTime";
            this.txtTotalThisTime.ReadOnly = true;
            this.txtTotalThisTime.Size = new System.Drawing.Size(437, 21);
            this.txtTotalThisTime.TabIndex = 255;
            this.txtTotalThisTime.Tag = null;
            this.txtTotalThisTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalThisTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTotalThisTime.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtTotalThisTime.ValueChanged += new System.EventHandler(this.txtTotalThisTime_ValueChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(358, 148);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(107, 12);
            this.label24.TabIndex = 33;
            this.label24.Text = "其中 单位缴费收入";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(209, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "二、参加企业补充医疗保险人数（人）";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(126, 273);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 12);
            this.label13.TabIndex = 10;
            this.label13.Text = "3. 商业保险赔付";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTotal.CustomFormat = "####0.00";
            this.txtTotal.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtTotal.Location = new System.Drawing.Point(275, 344);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(437, 21);
            this.txtTotal.TabIndex = 256;
            this.txtTotal.Tag = null;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTotal.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(547, 148);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(77, 12);
            this.label25.TabIndex = 34;
            this.label25.Text = "个人缴费收入";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(233, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "三、享受企业补充医疗保险待遇人数（人）";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(126, 248);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(131, 12);
            this.label12.TabIndex = 9;
            this.label12.Text = "2. 行业统筹医疗费支出";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPayThisTimeOther
            // 
            this.txtPayThisTimeOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPayThisTimeOther.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayThisTimeOther.CustomFormat = "####0.00";
            this.txtPayThisTimeOther.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtPayThisTimeOther.Location = new System.Drawing.Point(275, 294);
            this.txtPayThisTimeOther.Name = "txtPayThisTimeOther";
            this.txtPayThisTimeOther.Size = new System.Drawing.Size(437, 21);
            this.txtPayThisTimeOther.TabIndex = 40;
            this.txtPayThisTimeOther.Tag = null;
            this.txtPayThisTimeOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPayThisTimeOther.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPayThisTimeOther.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtPayThisTimeOther.ValueChanged += new System.EventHandler(this.txtPayThisTimeOther_ValueChanged);
            // 
            // txtIncomeThisTimeOther
            // 
            this.txtIncomeThisTimeOther.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIncomeThisTimeOther.CustomFormat = "####0.00";
            this.txtIncomeThisTimeOther.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtIncomeThisTimeOther.Location = new System.Drawing.Point(275, 169);
            this.txtIncomeThisTimeOther.Name = "txtIncomeThisTimeOther";
            this.txtIncomeThisTimeOther.Size = new System.Drawing.Size(77, 21);
            this.txtIncomeThisTimeOther.TabIndex = 35;
            this.txtIncomeThisTimeOther.Tag = null;
            this.txtIncomeThisTimeOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncomeThisTimeOther.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIncomeThisTimeOther.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtIncomeThisTimeOther.ValueChanged += new System.EventHandler(this.txtIncomeThisTimeOther_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "四、上期积累（万元）";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(24, 198);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 12);
            this.label10.TabIndex = 7;
            this.label10.Text = "六、本期支出（万元）";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPayThisTimeBiz
            // 
            this.txtPayThisTimeBiz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPayThisTimeBiz.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayThisTimeBiz.CustomFormat = "####0.00";
            this.txtPayThisTimeBiz.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtPayThisTimeBiz.Location = new System.Drawing.Point(275, 269);
            this.txtPayThisTimeBiz.Name = "txtPayThisTimeBiz";
            this.txtPayThisTimeBiz.Size = new System.Drawing.Size(437, 21);
            this.txtPayThisTimeBiz.TabIndex = 39;
            this.txtPayThisTimeBiz.Tag = null;
            this.txtPayThisTimeBiz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPayThisTimeBiz.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPayThisTimeBiz.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtPayThisTimeBiz.ValueChanged += new System.EventHandler(this.txtPayThisTimeBiz_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(126, 173);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 6;
            this.label9.Text = "2. 其它收入";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 123);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "五、本期收入（万元）";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPayThisTimeSelf
            // 
            this.txtPayThisTimeSelf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPayThisTimeSelf.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayThisTimeSelf.CustomFormat = "####0.00";
            this.txtPayThisTimeSelf.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtPayThisTimeSelf.Location = new System.Drawing.Point(275, 219);
            this.txtPayThisTimeSelf.Name = "txtPayThisTimeSelf";
            this.txtPayThisTimeSelf.Size = new System.Drawing.Size(437, 21);
            this.txtPayThisTimeSelf.TabIndex = 37;
            this.txtPayThisTimeSelf.Tag = null;
            this.txtPayThisTimeSelf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPayThisTimeSelf.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPayThisTimeSelf.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtPayThisTimeSelf.ValueChanged += new System.EventHandler(this.txtPayThisTimeSelf_ValueChanged);
            // 
            // txtPayThisTimeFund
            // 
            this.txtPayThisTimeFund.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPayThisTimeFund.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPayThisTimeFund.CustomFormat = "####0.00";
            this.txtPayThisTimeFund.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtPayThisTimeFund.Location = new System.Drawing.Point(275, 244);
            this.txtPayThisTimeFund.Name = "txtPayThisTimeFund";
            this.txtPayThisTimeFund.Size = new System.Drawing.Size(437, 21);
            this.txtPayThisTimeFund.TabIndex = 38;
            this.txtPayThisTimeFund.Tag = null;
            this.txtPayThisTimeFund.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPayThisTimeFund.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPayThisTimeFund.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtPayThisTimeFund.ValueChanged += new System.EventHandler(this.txtPayThisTimeFund_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(126, 148);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "1. 缴费收入";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdExit);
            this.panel1.Controls.Add(this.cmdClear);
            this.panel1.Controls.Add(this.cmdExport);
            this.panel1.Controls.Add(this.cmdQuery);
            this.panel1.Controls.Add(this.cmdPrint);
            this.panel1.Controls.Add(this.cmdSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 502);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(740, 45);
            this.panel1.TabIndex = 201;
            // 
            // InputCorpSupInfoForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(740, 547);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxDetail);
            this.Controls.Add(this.groupBoxSearch);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "InputCorpSupInfoForm";
            this.Text = "基本信息管理——企业补充医疗保险信息管理";
            this.Load += new System.EventHandler(this.InputCorpSupInfoForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InputCorpSupInfoForm_KeyDown);
            this.groupBoxSearch.ResumeLayout(false);
            this.groupBoxSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYear)).EndInit();
            this.groupBoxDetail.ResumeLayout(false);
            this.groupBoxDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayThisTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActEnjoy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncomeThisTimeFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetEnjoy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorpSupplyType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalEnjoy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetJoin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActJoin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnStd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalJoin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncomeThisTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncomeThisTimeFeeCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumOfSalary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncomeThisTimeFeePsn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalThisTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayThisTimeOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncomeThisTimeOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayThisTimeBiz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayThisTimeSelf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayThisTimeFund)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 获取InputCorpSupInfoForm界面的唯一实例
        /// </summary>
        public static void Instance(Form parentForm)
        {
            // Keeps a single window per process; a closed form is disposed, so it is recreated on
            // next open.
            if (inputCorpSupInfoForm == null || inputCorpSupInfoForm.IsDisposed)
            {
                inputCorpSupInfoForm = new InputCorpSupInfoForm();
                // MdiParent is set before Show so the form opens as a child of the given parent
                // rather than as a separate window.
                inputCorpSupInfoForm.MdiParent = parentForm;
                inputCorpSupInfoForm.Show();
                // State is set to Normal after Show so the child does not open maximised inside
                // the MDI parent.
                inputCorpSupInfoForm.WindowState = FormWindowState.Normal;//解决最大化问题
            }
            else
            {
                // A minimised window is restored; otherwise the existing one is only brought to
                // front.
                if (inputCorpSupInfoForm.WindowState == FormWindowState.Minimized)
                {
                    inputCorpSupInfoForm.WindowState = FormWindowState.Normal;
                    // Show after restoring makes sure the restored window is displayed again.
                    inputCorpSupInfoForm.Show();
                }
                else
                    inputCorpSupInfoForm.Activate();
            }
        }        

        /// <summary>
        /// Closing a non-modal MDI child disposes it, which is why Instance checks IsDisposed and
        /// builds a fresh form on the next open.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resetting the entered fields to 0 fires their ValueChanged handlers, which reset every
        /// derived total too.
        /// </summary>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            txtYear.Value = null;
            // Both combos are cleared, so the next query or save needs the unit to be picked
            // again.
            ControlCommon.ClearCombo(cboCorp);
            ControlCommon.ClearCombo(cboCorpSupplyType);
            // Each change below runs its calculator, so after the last assignment every read-only
            // total is back to 0 without being set directly.
            txtActJoin.Value = 0;
            txtRetJoin.Value = 0;
            txtActEnjoy.Value = 0;
            txtRetEnjoy.Value = 0;
            txtPayThisTimeSelf.Value = 0;
            txtPayThisTimeFund.Value = 0;
            txtPayThisTimeBiz.Value = 0;
            txtPayThisTimeOther.Value = 0;
            txtTotalBefore.Value = 0;
            txtIncomeThisTimeFeeCorp.Value = 0;
            txtIncomeThisTimeFeePsn.Value = 0;
            txtIncomeThisTimeOther.Value = 0;
            txtSumOfSalary.Value = 0;
            txtCorpRate.Value = 0;
            txtPsnRate.Value = 0;
            txtPsnStd.Value = 0;
        }

        /// <summary>
        /// 计算总参保人数
        /// </summary>
        private void CalcTotalJoin()
        {
            // Derived fields are read-only and are only ever set by these calculators.
            // Convert.ToDecimal maps a null Value to 0, so a blank input counts as zero.
            txtTotalJoin.Value = Convert.ToDecimal(txtActJoin.Value) + Convert.ToDecimal(txtRetJoin.Value);
        }

        /// <summary>
        /// 计算总享受人数
        /// </summary>
        private void CalcTotalEnjoy()
        {
            // Beneficiary total, e.g. 40 active + 12 retired = 52. Either count's handler calls
            // this, so editing one keeps the total current.
            txtTotalEnjoy.Value = Convert.ToDecimal(txtActEnjoy.Value) + Convert.ToDecimal(txtRetEnjoy.Value);
        }

        /// <summary>
        /// 计算本期缴费收入
        /// </summary>
        private void CalcIncomeThisTimeFee()
        {
            // Fee income is corp fee plus personal fee, e.g. 8.00 + 2.00 = 10.00, which then feeds
            // CalcIncomeThisTime through txtIncomeThisTimeFee's ValueChanged handler.
            txtIncomeThisTimeFee.Value = Convert.ToDecimal(txtIncomeThisTimeFeeCorp.Value) + Convert.ToDecimal(txtIncomeThisTimeFeePsn.Value);
        }

        /// <summary>
        /// 计算本期收入
        /// </summary>
        private void CalcIncomeThisTime()
        {
            // The handlers form a cascade: corp or personal fee changes the fee field, that change
            // recalculates income, income recalculates this period's accumulation, and that
            // recalculates the running total. Each derived field must keep its ValueChanged
            // handler or later totals go stale.
            txtIncomeThisTime.Value = Convert.ToDecimal(txtIncomeThisTimeFee.Value) + Convert.ToDecimal(txtIncomeThisTimeOther.Value);
        }

        /// <summary>
        /// 计算本期支出
        /// </summary>
        private void CalcPayThisTime()
        {
            // Expenditure is the sum of the four payout fields, e.g. 3.00 + 5.00 + 1.50 + 0.50 =
            // 10.00.
            txtPayThisTime.Value = Convert.ToDecimal(txtPayThisTimeSelf.Value)
                                   + Convert.ToDecimal(txtPayThisTimeFund.Value)
                                   + Convert.ToDecimal(txtPayThisTimeBiz.Value)
                                   + Convert.ToDecimal(txtPayThisTimeOther.Value);
        }

        /// <summary>
        /// 计算本期积累
        /// </summary>
        private void CalcTotalThisTime()
        {
            // Accumulation for the period is income minus expenditure, e.g. income 12.50 and
            // expenditure 20.00 give -7.50; a negative value is stored as is.
            txtTotalThisTime.Value = Convert.ToDecimal(txtIncomeThisTime.Value) - Convert.ToDecimal(txtPayThisTime.Value);
        }

        /// <summary>
        /// 计算历年积累
        /// </summary>
        private void CalcTotal()
        {
            // Unlike the other calculators this reads txtTotalThisTime.Text rather than Value, so
            // the result depends on how the control's displayed text parses under the current
            // culture.
            txtTotal.Value = Convert.ToDecimal(txtTotalBefore.Value) + Convert.ToDecimal(txtTotalThisTime.Text);
        }

        /// <summary>
        /// Checks the year first and then the unit, putting focus on the first one missing, before
        /// any server call is made.
        /// </summary>
        private void cmdQuery_Click(object sender, EventArgs e)
        {
            if (txtYear.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入申报年度！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtYear.SelectAll();
                txtYear.Focus();
                return;
            }
            // An index below 0 means no unit row is selected, even if text has been typed into the
            // combo.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择查询单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboCorp.OpenCombo();
                cboCorp.Focus();
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                // Query has no separate try for the facade call; any exception is shown by the
                // catch below and the finally always hides the wait window.
                DataSet dsCorpSup = corpFacade.GetCorpSup(txtYear.Text.Trim(),  Convert.ToString(cboCorp.SelectedValue));
                // Hidden here as well as in finally so the wait window does not cover the message
                // boxes that follow.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                // The record table is looked up by its name here, while save and print use
                // Tables[0], so the facade is expected to return it as the first table.
                if (dsCorpSup == null || dsCorpSup.Tables.Count == 0 || dsCorpSup.Tables["M_CORP_SUPPLY_INFO"].Rows.Count == 0)
                {
                    MessageBox.Show(this, "按指定查询条件没有找到相关信息！请重新指定查询条件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtYear.SelectAll();
                    txtYear.Focus();
                    return;
                }
                // Only the first row is used; any further rows for the same year and unit are
                // ignored.
                DataRow drCorpSup = dsCorpSup.Tables["M_CORP_SUPPLY_INFO"].Rows[0];
                // Only the entered fields are loaded; setting them fires ValueChanged, which
                // recomputes every read-only total.
                cboCorpSupplyType.SelectedValue = Convert.ToString(drCorpSup["CORP_SUPPLY_TYPE"]);
                // Convert.ToDecimal throws on a DBNull column. The catch then shows the message,
                // and any fields not yet loaded keep their previous values.
                txtActJoin.Value = Convert.ToDecimal(drCorpSup["ACT_JOIN"]);
                txtRetJoin.Value = Convert.ToDecimal(drCorpSup["RET_JOIN"]);
                txtActEnjoy.Value = Convert.ToDecimal(drCorpSup["ACT_ENJOY"]);
                txtRetEnjoy.Value = Convert.ToDecimal(drCorpSup["RET_ENJOY"]);
                txtTotalBefore.Value = Convert.ToDecimal(drCorpSup["TOTAL_BEFORE"]);
                txtIncomeThisTimeFeeCorp.Value = Convert.ToDecimal(drCorpSup["INCOME_THIS_TIME_FEE_CORP"]);
                txtIncomeThisTimeFeePsn.Value = Convert.ToDecimal(drCorpSup["INCOME_THIS_TIME_FEE_PSN"]);
                txtIncomeThisTimeOther.Value = Convert.ToDecimal(drCorpSup["INCOME_THIS_TIME_OTHER"]);
                txtPayThisTimeSelf.Value = Convert.ToDecimal(drCorpSup["PAY_THIS_TIME_CORP_SELF"]);
                txtPayThisTimeFund.Value = Convert.ToDecimal(drCorpSup["PAY_THIS_TIME_TRADE_FUND"]);
                txtPayThisTimeBiz.Value = Convert.ToDecimal(drCorpSup["PAY_THIS_TIME_BIZ"]);
                txtPayThisTimeOther.Value = Convert.ToDecimal(drCorpSup["PAY_THIS_TIME_OTHER"]);
                txtSumOfSalary.Value = Convert.ToDecimal(drCorpSup["SUM_OF_SALARY"]);
                txtCorpRate.Value = Convert.ToDecimal(drCorpSup["CORP_RATE"]);
                txtPsnRate.Value = Convert.ToDecimal(drCorpSup["PSN_RATE"]);
                txtPsnStd.Value = Convert.ToDecimal(drCorpSup["PSN_STD"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs once when the form first loads and fills both combos before the user can query.
        /// </summary>
        private void InputCorpSupInfoForm_Load(object sender, EventArgs e)
        {
            // 加载单位列表
            cboCorp.DataSource = OperatorInfo.AllCorps.Tables[0];
            // The value member is CorpSN, so SelectedValue is the unit key and not the displayed
            // name.
            cboCorp.ValueMember = "CorpSN";
            cboCorp.DisplayMember = "Name";
            // A user with exactly one unit has it preselected so queries work without picking one.
            if (OperatorInfo.AllCorps.Tables[0].Rows.Count == 1)
            {
                cboCorp.SelectedIndex = 0;
            }
            // Column index 2 of the unit list and index 0 of the type list are hidden; the indexes
            // depend on the column order of the source tables.
            cboCorp.Splits[0].DisplayColumns[2].Visible = false;
            // 加载企业补充医疗保险管理形式清单
            DataSet locdsCorpSupType = commonFacade.GetDictionaryExtension("D_Corp_Supply_Type");
            // The dictionary table has the same name as the key passed to GetDictionaryExtension.
            cboCorpSupplyType.DataSource = locdsCorpSupType.Tables["D_Corp_Supply_Type"];
            cboCorpSupplyType.ValueMember = "Code";
            cboCorpSupplyType.DisplayMember = "Name";
            cboCorpSupplyType.Splits[0].DisplayColumns[0].Visible = false;
            // 默认当前年
            txtYear.Text = DateTime.Now.ToString("yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Active and retired counts share CalcTotalJoin, so editing either one refreshes
        /// txtTotalJoin.
        /// </summary>
        private void txtActJoin_ValueChanged(object sender, EventArgs e)
        {
            CalcTotalJoin();
        }

        private void txtActEnjoy_ValueChanged(object sender, EventArgs e)
        {
            CalcTotalEnjoy();
        }

        /// <summary>
        /// Also fires for txtPayThisTime, so income and expenditure both feed CalcTotalThisTime.
        /// </summary>
        private void txtIncomeThisTime_ValueChanged(object sender, EventArgs e)
        {
            CalcTotalThisTime();
        }

        /// <summary>
        /// Corp and personal fee share one calculator. Its result changes txtIncomeThisTimeFee,
        /// whose handler carries the change on into income.
        /// </summary>
        private void txtIncomeThisTimeFeeCorp_ValueChanged(object sender, EventArgs e)
        {
            CalcIncomeThisTimeFee();
        }

        private void txtIncomeThisTimeFeePsn_ValueChanged(object sender, EventArgs e)
        {
            CalcIncomeThisTimeFee();
        }

        /// <summary>
        /// Other income goes straight into CalcIncomeThisTime, skipping the fee step.
        /// </summary>
        private void txtIncomeThisTimeOther_ValueChanged(object sender, EventArgs e)
        {
            CalcIncomeThisTime();
        }

        /// <summary>
        /// All four expenditure boxes call CalcPayThisTime, so any one of them updates the
        /// expenditure total.
        /// </summary>
        private void txtPayThisTimeBiz_ValueChanged(object sender, EventArgs e)
        {
            CalcPayThisTime();
        }

        private void txtPayThisTimeFund_ValueChanged(object sender, EventArgs e)
        {
            CalcPayThisTime();
        }

        private void txtPayThisTimeOther_ValueChanged(object sender, EventArgs e)
        {
            CalcPayThisTime();
        }

        private void txtPayThisTimeSelf_ValueChanged(object sender, EventArgs e)
        {
            CalcPayThisTime();
        }

        private void txtRetJoin_ValueChanged(object sender, EventArgs e)
        {
            CalcTotalJoin();
        }

        private void txtRetEnjoy_ValueChanged(object sender, EventArgs e)
        {
            CalcTotalEnjoy();
        }

        /// <summary>
        /// The carried-over balance and this period's accumulation both recompute txtTotal.
        /// </summary>
        private void txtTotalBefore_ValueChanged(object sender, EventArgs e)
        {
            CalcTotal();
        }

        /// <summary>
        /// txtTotalThisTime is read-only, so this runs only when CalcTotalThisTime changes it.
        /// </summary>
        private void txtTotalThisTime_ValueChanged(object sender, EventArgs e)
        {
            CalcTotal();
        }

        /// <summary>
        /// Second step of the income cascade, reached from the fee calculator rather than from user
        /// input.
        /// </summary>
        private void txtIncomeThisTimeFee_ValueChanged(object sender, EventArgs e)
        {
            CalcIncomeThisTime();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Same year and unit checks as query, plus a required supply type, because that code
            // is written into the row.
            if (txtYear.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入申报年度！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtYear.SelectAll();
                txtYear.Focus();
                return;
            }
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboCorp.OpenCombo();
                cboCorp.Focus();
                return;
            }
            if (cboCorpSupplyType.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择企业补充医疗保险管理形式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboCorpSupplyType.OpenCombo();
                cboCorpSupplyType.Focus();
                return;
            }
            // This try has no catch, so an exception from a facade leaves the handler after
            // finally hides the wait window.
            try
            {
                // Saving is refused for a unit whose corp info shows no medical insurance, before
                // any wait window is shown.
                DataSet locdsCorp = commonFacade.GetCorpinfo(cboCorp.SelectedValue.ToString());
                // Builds a CorpInfo from the unit's data set. Its Medical flag decides whether
                // saving may go on.
                CorpInfo locCorpInfo = ClientCommon.Common.CorpCommon.setCorpInfo(locdsCorp);
                if (!locCorpInfo.Medical)
                {
                    MessageBox.Show(this, "该单位没有参加医疗保险，不能录入补充医疗保险信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                // Re-reads the record to decide between inserting a new row and updating the
                // existing one.
                DataSet dsCorpSup = corpFacade.GetCorpSup(txtYear.Text.Trim(),  Convert.ToString(cboCorp.SelectedValue));
                this.Cursor = Cursors.Default;
                DataRow drCorpSup = null;
                // Remembers whether the row came from NewRow, so it is added to the table only
                // once, after all fields are set.
                bool bolAdd = false;
                // When no record exists, a new row is built from the returned table's schema, so
                // this branch relies on the facade returning an empty table rather than null or no
                // tables.
                if (dsCorpSup == null || dsCorpSup.Tables.Count == 0 || dsCorpSup.Tables[0].Rows.Count == 0)
                {
                    drCorpSup = dsCorpSup.Tables[0].NewRow();
                    bolAdd = true;
                }
                else
                {
                    // Answering No returns before any field is written, so the existing record is
                    // left unchanged; the finally block still hides the wait window.
                    if (MessageBox.Show(this, "系统中已经存在单位'" + cboCorp.Text + "'" + txtYear.Text + "年度的企业补充医疗保险信息！是否更新现有信息？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                    drCorpSup = dsCorpSup.Tables[0].Rows[0];
                }
                // Derived totals are not written to the row; only the entered figures are saved,
                // and totals are rebuilt from them on query.
                drCorpSup["CORPSN"] = cboCorp.SelectedValue;
                // The year is stored as the year box's display text, e.g. "2024".
                drCorpSup["YEAR"] = txtYear.Text;
                drCorpSup["CORP_SUPPLY_TYPE"] = cboCorpSupplyType.SelectedValue;
                drCorpSup["ACT_JOIN"] = txtActJoin.Value;
                drCorpSup["RET_JOIN"] = txtRetJoin.Value;
                drCorpSup["ACT_ENJOY"] = txtActEnjoy.Value;
                drCorpSup["RET_ENJOY"] = txtRetEnjoy.Value;
                drCorpSup["TOTAL_BEFORE"] = txtTotalBefore.Value;
                drCorpSup["INCOME_THIS_TIME_FEE_CORP"] = txtIncomeThisTimeFeeCorp.Value;
                drCorpSup["INCOME_THIS_TIME_FEE_PSN"] = txtIncomeThisTimeFeePsn.Value;
                drCorpSup["INCOME_THIS_TIME_OTHER"] = txtIncomeThisTimeOther.Value;
                drCorpSup["PAY_THIS_TIME_CORP_SELF"] = txtPayThisTimeSelf.Value;
                drCorpSup["PAY_THIS_TIME_TRADE_FUND"] = txtPayThisTimeFund.Value;
                drCorpSup["PAY_THIS_TIME_BIZ"] = txtPayThisTimeBiz.Value;
                drCorpSup["PAY_THIS_TIME_OTHER"] = txtPayThisTimeOther.Value;
                drCorpSup["SUM_OF_SALARY"] = txtSumOfSalary.Value;
                drCorpSup["CORP_RATE"] = txtCorpRate.Value;
                drCorpSup["PSN_RATE"] = txtPsnRate.Value;
                drCorpSup["PSN_STD"] = txtPsnStd.Value;
                // Records the logged-in operator's id on both new and updated rows.
                drCorpSup["Operator"] = OperatorInfo.OperatorId;

                // Only a new row needs adding; an existing row was edited in place and is already
                // in the table.
                if (bolAdd)
                {
                    dsCorpSup.Tables[0].Rows.Add(drCorpSup);
                }
                // The whole data set, holding the new or modified row, goes to the facade. A false
                // result shows no message.
                if (corpFacade.SaveCorpSup(dsCorpSup))
                {
                    MessageBox.Show(this, "企业补充医疗保险信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void cmdPrint_Click(object sender, EventArgs e)
        {
            // Print needs only the year and unit; the supply type comes from the stored record.
            if (txtYear.ValueIsDbNull)
            {
                MessageBox.Show(this, "请选择申报年度！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtYear.SelectAll();
                txtYear.Focus();
                return;
            }
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboCorp.OpenCombo();
                cboCorp.Focus();
                return;
            }

            waitWindow.Show("正在准备打印数据，请稍候......");
            // Reads a print-specific data set from the server, so unsaved edits on screen do not
            // appear in the report.
            DataSet dsCorpSup = corpFacade.GetCorpSupForPrint(txtYear.Text.Trim(), Convert.ToString(cboCorp.SelectedValue));
            if (dsCorpSup == null || dsCorpSup.Tables.Count == 0 || dsCorpSup.Tables[0].Rows.Count == 0)
            {
                waitWindow.Hide();
                MessageBox.Show(this, "没有要打印的信息！请先查询现有信息或录入新的信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The print form holds both the report engine and a preview control.
            PrintCommonForm printForm = new PrintCommonForm();
            // The template path is built from the startup directory, while export uses the current
            // directory; these can differ.
            string tempFilePath = Application.StartupPath + "\\Template\\CORP_SUPPLY_INFO.xml";
            // Loads the report definition named CORP_SUPPLY_INFO from the template file.
            printForm.Report.Load(tempFilePath, "CORP_SUPPLY_INFO");
            // The first table of the print data set is bound as the report's record source.
            printForm.Report.DataSource.Recordset = dsCorpSup.Tables[0];
            // The report template holds one field per supply-type code, named "fldCorpSupType_"
            // plus the code; only the field matching this record's type is made visible.
            string corpSupType = "fldCorpSupType_" + Convert.ToString(dsCorpSup.Tables[0].Rows[0]["CORP_SUPPLY_TYPE"]);
            printForm.Report.Fields[corpSupType].Visible = true;
            // Hands the rendered document to the preview control before the form is shown.
            printForm.PrintPreview.Document = printForm.Report.Document;
            waitWindow.Hide();
            // Shown non-modal, so the user can go on working in this form while the preview is
            // open.
            printForm.Show();
        }

        /// <summary>
        /// 导出为单独的Access数据库
        /// </summary>
        private void cmdExport_Click(object sender, EventArgs e)
        {
            if (txtYear.ValueIsDbNull)
            {
                MessageBox.Show(this, "请选择申报年度！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtYear.SelectAll();
                txtYear.Focus();
                return;
            }
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboCorp.OpenCombo();
                cboCorp.Focus();
                return;
            }

            try
            {
                // Export uses the same print data set, which also carries the unit's SSN column
                // written to the exported row.
                DataSet dsCorpSupInfo = corpFacade.GetCorpSupForPrint(txtYear.Text.Trim(), Convert.ToString(cboCorp.SelectedValue));
                if (dsCorpSupInfo == null || dsCorpSupInfo.Tables.Count == 0 || dsCorpSupInfo.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有要报盘的信息！请先查询现有信息或录入新的信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string sourFileName = System.IO.Directory.GetCurrentDirectory() + @"\Template\Template_Of_Corp_Supply_Info.mdb";
                // Default file name is unit SSN, year and a second-resolution timestamp, e.g.
                // "<SSN>_2024_20240301093015.mdb", so repeated exports do not collide.
                string destFileName = Convert.ToString(cboCorp.Columns["SSN"].Value) + "_"+ txtYear.Text.Trim() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + ".mdb";
                // The template is checked before the save dialog opens, so the user is never asked
                // for a target that cannot be produced.
                if (!System.IO.File.Exists(sourFileName))
                {
                    MessageBox.Show(this, "没有找到企业补充医疗保险信息报盘模板文件！无法完成报盘操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Suggests the generated name in the dialog and limits the choice to .mdb files.
                SaveFileDialog saveFile = new SaveFileDialog();
                saveFile.RestoreDirectory = true;
                saveFile.InitialDirectory = @"C:\";
                saveFile.Filter = "Access数据库(*.mdb)|*.mdb";
                saveFile.FileName = destFileName;
                saveFile.DefaultExt = ".mdb";
                // Cancelling the dialog skips the whole export and only runs the finally block.
                if (saveFile.ShowDialog() == DialogResult.OK)
                {
                    string strMsg = "";
                    Cursor.Current = Cursors.WaitCursor;
                    waitWindow.Show("正在导出数据......");
                    // The template is copied to a temp path and filled there, then moved to the
                    // chosen name only after the update succeeds, so a failed export never leaves
                    // a partial file at the target.
                    string TempDBFile = Path.GetTempFileName() + destFileName;
                    // Overwrite is allowed, so a stale temp copy with the same name cannot stop
                    // the copy.
                    File.Copy(sourFileName, TempDBFile, true);
                    // ODBC connection string aimed at the temp copy, not at the template or the
                    // chosen target.
                    string strConn = "DBQ=" + TempDBFile +
                                     ";Driver={Microsoft Access Driver (*.mdb)};UID=admin;Pwd=<db-password>";
                    // The "WHERE 1 = 0" query returns no rows and is used only to get an empty
                    // table with the target schema to add the new row to.
                    DataSet dsInfo = DataExportClass.GetDataSet(strConn, "SELECT * FROM M_Corp_Supply_Info WHERE 1 = 0", out strMsg);
                    // On failure GetDataSet returns null and puts the reason in strMsg, which is
                    // shown to the user as it is.
                    if (dsInfo == null)
                    {
                        MessageBox.Show(this, strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Only the first record row is exported.
                    DataRow dr = dsCorpSupInfo.Tables[0].Rows[0];
                    DataTable dt = dsInfo.Tables[0];
                    DataRow locNewRow = dt.NewRow();
                    // The exported row is keyed by SSN rather than CorpSN and holds only the
                    // entered figures: no totals, no operator.
                    locNewRow["SSN"] = Convert.ToString(dr["SSN"]);
                    locNewRow["YEAR"] = Convert.ToString(dr["YEAR"]);
                    locNewRow["CORP_SUPPLY_TYPE"] = Convert.ToString(dr["CORP_SUPPLY_TYPE"]);
                    locNewRow["CORP_RATE"] = Convert.ToDecimal(dr["CORP_RATE"]);
                    locNewRow["PSN_RATE"] = Convert.ToDecimal(dr["PSN_RATE"]);
                    locNewRow["PSN_STD"] = Convert.ToDecimal(dr["PSN_STD"]);
                    locNewRow["ACT_JOIN"] = Convert.ToDecimal(dr["ACT_JOIN"]);
                    locNewRow["RET_JOIN"] = Convert.ToDecimal(dr["RET_JOIN"]);
                    locNewRow["ACT_ENJOY"] = Convert.ToDecimal(dr["ACT_ENJOY"]);
                    locNewRow["RET_ENJOY"] = Convert.ToDecimal(dr["RET_ENJOY"]);
                    locNewRow["TOTAL_BEFORE"] = Convert.ToDecimal(dr["TOTAL_BEFORE"]);
                    locNewRow["INCOME_THIS_TIME_FEE_CORP"] = Convert.ToDecimal(dr["INCOME_THIS_TIME_FEE_CORP"]);
                    locNewRow["INCOME_THIS_TIME_FEE_PSN"] = Convert.ToDecimal(dr["INCOME_THIS_TIME_FEE_PSN"]);
                    locNewRow["INCOME_THIS_TIME_OTHER"] = Convert.ToDecimal(dr["INCOME_THIS_TIME_OTHER"]);
                    locNewRow["PAY_THIS_TIME_CORP_SELF"] = Convert.ToDecimal(dr["PAY_THIS_TIME_CORP_SELF"]);
                    locNewRow["PAY_THIS_TIME_TRADE_FUND"] = Convert.ToDecimal(dr["PAY_THIS_TIME_TRADE_FUND"]);
                    locNewRow["PAY_THIS_TIME_BIZ"] = Convert.ToDecimal(dr["PAY_THIS_TIME_BIZ"]);
                    locNewRow["PAY_THIS_TIME_OTHER"] = Convert.ToDecimal(dr["PAY_THIS_TIME_OTHER"]);
                    locNewRow["SUM_OF_SALARY"] = Convert.ToDecimal(dr["SUM_OF_SALARY"]);
                    // The new row is in the Added state, so the update writes it as an insert.
                    dt.Rows.Add(locNewRow);
                    // UpdateDataSet pushes the added row to the temp database using the same
                    // schema query, and returns false with the reason in strMsg.
                    if (!DataExportClass.UpdateDataSet(strConn, dsInfo, "SELECT * FROM M_Corp_Supply_Info WHERE 1 = 0", out strMsg))
                    {
                        MessageBox.Show(this, "企业补充医疗保险信息报盘出错" + strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // File.Move throws if the destination already exists, even after the save
                    // dialog's overwrite prompt, so the confirmed target is deleted first.
                    File.Delete(saveFile.FileName);
                    File.Move(TempDBFile, saveFile.FileName);
                    MessageBox.Show(this, "企业补充医疗保险信息报盘完毕！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Hidden here after the success message and again in finally.
                    waitWindow.Hide();
                    this.Cursor = Cursors.Default;
                }
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles key presses for the whole form because KeyPreview is set in InitializeComponent.
        /// </summary>
        private void InputCorpSupInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter anywhere on the form moves focus to the next control like
            // Tab.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Runs after each key release in the unit combo, so matching follows every keystroke.
        /// </summary>
        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Typing in the unit combo matches against SSN, name and org code, not the display
            // name alone.
            ClientCommon.Common.C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "SSN, Name,OrgCode");
        }
    }
}
