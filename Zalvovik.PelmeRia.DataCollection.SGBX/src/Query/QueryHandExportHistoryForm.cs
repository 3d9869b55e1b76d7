/*
 * Lets an operator choose a company, an optional date range and an optional batch number, and then
 * lists past hand-reimbursement export batches for the form's data source in the left grid. Moving
 * to a batch loads its detail rows into dtExpDetail and the right grid. From that state the
 * operator can rebuild the batch's export text file, roll back the ticked batches, or print them
 * through a report template chosen by the data source. The data source value, the company SSN and
 * the company key captured at query time are shared by every handler. Grid event handlers are
 * detached during bulk writes so that counts and detail loads run only once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using C1.Win.C1FlexGrid;
using C1.Win.C1Report;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.Query
{
    /// <summary>
    /// 手工报销报盘历史查询
    /// </summary>
    public class QueryHandExportHistoryForm : Form
    {
        /// <summary>
        /// One facade instance serves every server call on this form: the batch query, detail
        /// loading, the export status update, rollback and printing.
        /// </summary>
        ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// A single wait window is shared by all long operations; each handler shows it and hides
        /// it again in its catch and finally blocks.
        /// </summary>
        Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Description text written as the second line of the file when the data source is Input;
        /// the two fields below serve the treatment source and every other source.
        /// </summary>
        private string DIAG_EXP_FILE_FIELD_LIST = ExportFieldInfo.DIAG_EXP_FILE_FIELD_LIST;
        private readonly string DIAG_TREAT_FILE_FIELD_LIST = ExportFieldInfo.DIAG_TREAT_FILE_FIELD_LIST;

        /// <summary>
        /// Header text used for any data source that is neither Input nor Treat, the same fallback
        /// that chooses the "ysc.txt" file name.
        /// </summary>
        private readonly string DIAG_TRANSINFO_FILE_FIELD_LIST = ExportFieldInfo.DIAG_TRANSINFO_FILE_FIELD_LIST;
        /// <summary>
        /// These lists name the detail table columns written to each record, in file order; each
        /// must keep its trailing "|" for GetFieldList to split it correctly.
        /// </summary>
        private readonly string DIAG_TRANSINFO_DATATABLE_FIELD_LIST = "UNIT_CODE|ID_CARD|FEE_CODE|DIAG_DATE|FEE_AMNT|BARCODE|ELEC_BILL_INFO|";
        /// <summary>
        /// The header's field count comes from this list, so a treatment batch of 25 detail rows
        /// starts its file with "25,10", because ten names are listed here.
        /// </summary>
        private readonly string DIAG_TREAT_DATATABLE_FIELD_LIST = "UNIT_CODE|ID_CARD|FEE_COUNT|DIAG_DATE|FEE_AMNT|OTHER_CITY_TYPE|HOS_CODE|CITY_CODE|BARCODE|ELEC_BILL_INFO|";
        /// <summary>
        /// Used for the Input source. The date fields in it are written in the display form that
        /// grdExpRecord_AfterSelChange converts them to. REPORT_AGAIN_DATE is written as the date
        /// the batch was loaded, not a stored value.
        /// </summary>
        private readonly string DIAG_EXP_DATATABLE_FIELD_LIST = "DIAG_HAND_ID|REPORT_DATE|INPUT_DATE|UNIT_CODE|PER_NAME|ID_CARD|M_CLASS|FEE_CODE|FEE_COUNT|DIAG_DATE|AREA_FLAG_NAME|HOS_CODE|FEE_AMNT|WEST_FEE_AMNT|CHINESE_FEE_AMNT|CHECK_FEE_AMNT|CURE_FEE_AMNT|TEST_FEE_AMNT|MATERIAL_FEE_AMNT|OTHER_FEE_AMNT|CHINESE_ZHCH_FEE|CHINESE_ZHC_FEE|CURE_SHSH_FEE|CHECK_CHG_FEE|CHECK_FSH_FEE|CHECK_BCH_FEE|OTHER_GCH_FEE|OTHER_CHW_FEE|OTHER_JCH_FEE|REPORT_STATE|WEST_FEE|CURE_SHY_FEE|CURE_SHX_FEE|CURE_ZHL_FEE|CHECK_CT_FEE|CHECK_HC_FEE|TEST_FEE|MATERIAL_FEE|OTHER_HL_FEE|OTHER_FEE|TOTAL_FEE|UPDATE_DATE|REPORT_AGAIN_DATE|UNIT_NAME|OTHER_CITY_TYPE_NAME|BARCODE|WAIGOUFLAG|OTHER_OUTDIAG_FEE|OTHER_OUTDIAG_AMNT|OUTDIAG_FEE|OUTDIAG_AMNT|MEDSERV_FEE|MEDSERV_AMNT|EMERGEN_MEDSERV_FEE|EMERGEN_MEDSERV_AMNT|COUNTY_MEDSERV_FEE|COUNTY_MEDSERV_AMNT|COUNTY_EMERGEN_MEDSERV_FEE|COUNTY_EMERGEN_MEDSERV_AMNT|COUNTY_EXPERT_MEDSERV_FEE|COUNTY_EXPERT_MEDSERV_AMNT|ONELEVEL_MEDSERV_FEE|ONELEVEL_MEDSERV_AMNT|ONELEVEL_EMERGEN_MEDSERV_FEE|ONELEVEL_EMERGEN_MEDSERV_AMNT|ONELEVEL_EXPERT_MEDSERV_FEE|ONELEVEL_EXPERT_MEDSERV_AMNT|ONELEVEL_TCM_FEE|ONELEVEL_TCM_AMNT|ONELEVEL_EMERGEN_TCM_FEE|ONELEVEL_EMERGEN_TCM_AMNT|ONELEVEL_EXPERT_TCM_FEE|ONELEVEL_EXPERT_TCM_AMNT|SECONDARY_TCM_FEE|SECONDARY_TCM_AMNT|SECONDARY_EMERGEN_TCM_FEE|SECONDARY_EMERGEN_TCM_AMNT|SECONDARY_EXPERT_TCM_FEE|SECONDARY_EXPERT_TCM_AMNT|TERTIARY_TCM_FEE|TERTIARY_TCM_AMNT|TERTIARY_EMERGEN_TCM_FEE|TERTIARY_EMERGEN_TCM_AMNT|ONELEVEL_HLWFZ_FEE|ONELEVEL_HLWFZ_AMNT|SECONDARY_HLWFZ_FEE|SECONDARY_HLWFZ_AMNT|TERTIARY_HLWFZ_FEE|TERTIARY_HLWFZ_AMNT|ELEC_BILL_INFO|";
        /// <summary>
        /// Set by QueryExport from the SSN column of the chosen company row, and used as the prefix
        /// of the re-export file name; it stays empty until the first query runs.
        /// </summary>
        string ssn = "";
        /// <summary>
        /// Company key taken from the combo's SelectedValue at the last query and passed to
        /// GetHandcraftExportRecord.
        /// </summary>
        string corpSN = "";

        /// <summary>
        /// Detail rows of the batch currently selected in grdExpRecord, replaced on each selection
        /// change. It feeds the re-export file and the guards of the re-export and rollback
        /// buttons. The clear button leaves it untouched.
        /// </summary>
        private System.Data.DataTable dtExpDetail;

        #region 控件

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnExpAgain;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnExpBack;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Both date boxes have EmptyAsNull set, so an emptied box holds DBNull, and QueryExport
        /// then passes that bound on as an empty string.
        /// </summary>
        private C1.Win.C1Input.C1DateEdit txtExpEndDate;
        private C1.Win.C1Input.C1DateEdit txtExpStartDate;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Filled on load with the operator's companies (display Name, value CorpSN); QueryExport
        /// reads its SSN column and SelectedValue.
        /// </summary>
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.ComponentModel.Container components;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// One row per export batch. The SelectedColumn tick marks the batches for printing and
        /// rollback, while the current row decides which batch's details are loaded.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdExpRecord;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Read-only view of dtExpDetail; its row count, less the fixed rows, is what the clear and
        /// re-export checks look at.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid grdExpDetail;
        private System.Windows.Forms.Panel panel3;
        private C1.Win.C1Input.C1TextBox txtCountDetial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Ticks or unticks every batch row at once; it is not reset by a new query or by the clear
        /// button.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSelectAllCorp;
        private C1.Win.C1Input.C1TextBox txtCountRecord;
        private C1.Win.C1Input.C1TextBox txtCountSelected;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Optional batch-number filter, trimmed before it is sent.
        /// </summary>
        private System.Windows.Forms.TextBox txtExpBatchNo;

        #endregion

        #region 构造函数

        /// <summary>
        /// Only builds the controls; nothing is loaded from the server until the Load event fires.
        /// </summary>
        public QueryHandExportHistoryForm()
        {
            InitializeComponent();
        } 
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Grid column layouts are loaded from resource strings rather than built here. Names that
        /// the handlers index by, such as SelectedColumn, EXP_BATCH_NO, EXP_DATE and
        /// ZHENLIAOFEIYONG, must therefore exist in those layouts. All button, combo, grid and
        /// checkbox events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryHandExportHistoryForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnExpBack = new System.Windows.Forms.Button();
            this.btnExpAgain = new System.Windows.Forms.Button();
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
            this.panel1.SuspendLayout();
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
            this.SuspendLayout();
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
            this.panel1.Location = new System.Drawing.Point(3, 460);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(706, 50);
            this.panel1.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(419, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(88, 28);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "打印[&P]";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(597, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(88, 28);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(105, 12);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(88, 28);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(194, 12);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(88, 28);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnExpBack
            // 
            this.btnExpBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExpBack.Location = new System.Drawing.Point(508, 12);
            this.btnExpBack.Name = "btnExpBack";
            this.btnExpBack.Size = new System.Drawing.Size(88, 28);
            this.btnExpBack.TabIndex = 4;
            this.btnExpBack.Text = "报盘回退[&B]";
            this.btnExpBack.Click += new System.EventHandler(this.btnExpBack_Click);
            // 
            // btnExpAgain
            // 
            this.btnExpAgain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExpAgain.Location = new System.Drawing.Point(283, 12);
            this.btnExpAgain.Name = "btnExpAgain";
            this.btnExpAgain.Size = new System.Drawing.Size(135, 28);
            this.btnExpAgain.TabIndex = 2;
            this.btnExpAgain.Text = "重新生成报盘文件[&R]";
            this.btnExpAgain.Click += new System.EventHandler(this.btnExpAgain_Click);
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
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(706, 74);
            this.groupBox1.TabIndex = 0;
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
            this.cboCorp.Size = new System.Drawing.Size(580, 22);
            this.cboCorp.TabIndex = 1;
            this.cboCorp.Change += new C1.Win.C1List.ChangeEventHandler(this.cboCorp_Change);
            this.cboCorp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboCorp_KeyUp);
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
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 77);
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
            this.splitContainer1.Size = new System.Drawing.Size(706, 383);
            this.splitContainer1.SplitterDistance = 291;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.grdExpRecord);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(285, 377);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "报盘历史";
            // 
            // grdExpRecord
            // 
            this.grdExpRecord.AutoGenerateColumns = false;
            this.grdExpRecord.ColumnInfo = resources.GetString("grdExpRecord.ColumnInfo");
            this.grdExpRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExpRecord.Location = new System.Drawing.Point(3, 17);
            this.grdExpRecord.Name = "grdExpRecord";
            this.grdExpRecord.Rows.Count = 11;
            this.grdExpRecord.Rows.DefaultSize = 18;
            this.grdExpRecord.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdExpRecord.Size = new System.Drawing.Size(279, 325);
            this.grdExpRecord.StyleInfo = resources.GetString("grdExpRecord.StyleInfo");
            this.grdExpRecord.TabIndex = 0;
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
            this.panel2.Size = new System.Drawing.Size(279, 32);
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
            this.groupBox4.Size = new System.Drawing.Size(405, 377);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "报盘明细";
            // 
            // grdExpDetail
            // 
            this.grdExpDetail.AllowEditing = false;
            this.grdExpDetail.AutoGenerateColumns = false;
            this.grdExpDetail.ColumnInfo = resources.GetString("grdExpDetail.ColumnInfo");
            this.grdExpDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExpDetail.Location = new System.Drawing.Point(3, 17);
            this.grdExpDetail.Name = "grdExpDetail";
            this.grdExpDetail.Rows.Count = 11;
            this.grdExpDetail.Rows.DefaultSize = 18;
            this.grdExpDetail.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdExpDetail.Size = new System.Drawing.Size(399, 325);
            this.grdExpDetail.StyleInfo = resources.GetString("grdExpDetail.StyleInfo");
            this.grdExpDetail.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtCountDetial);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 342);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(399, 32);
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
            // QueryHandExportHistoryForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(712, 513);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "QueryHandExportHistoryForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "综合查询——外埠门诊诊疗费报盘历史查询";
            this.Load += new System.EventHandler(this.QueryHandExportHistoryForm_Load);
            this.panel1.ResumeLayout(false);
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
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Holds the HandCraftDataSource value as its integer rendered as text; every branch
        /// compares it with Convert.ToInt32(enum).ToString(), so only an exact string such as "2"
        /// matches.
        /// </summary>
        private string _dataSource;
        /// <summary>
        /// 数据来源 0-手工报销 2 -外地门诊诊疗费
        /// </summary>
        public string DataSource
        {
            get { return _dataSource; }
            // Setting this property changes the title and the treatment fee column, so it must be
            // set before the form loads; the load handler and every query read _dataSource and
            // would fail on null.
            set
            {
                _dataSource = value;
                // The title is picked in the order Import, Input, then anything else, so any
                // unrecognised value gets the treatment title.
                if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Import).ToString()))
                {
                    this.Text = "综合查询——上传费用手工报销报盘历史查询";
                }
                else if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Input).ToString()))
                {
                    this.Text = "综合查询——手工报销报盘历史查询（普通门诊）";
                    //表示0，即手工报销
                }
                else
                {
                    //2：外地门诊诊疗费
                    this.Text = "综合查询——外埠门诊诊疗费报盘历史查询";

                }
                // The ZHENLIAOFEIYONG column is shown only for the treatment data source.
                grdExpDetail.Cols["ZHENLIAOFEIYONG"].Visible = _dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Treat).ToString());

            }
        }
        #region 事件

        /// <summary>
        /// 报盘名称改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCorp_Change(object sender, EventArgs e)
        {
            // Runs on each edit of the combo text; the query button refuses to run while
            // SelectedIndex is below zero, so a company must be picked from the list.
            ControlCommon.ClearIndex(cboCorp);
        }

        /// <summary>
        /// 归属标识输入处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Typed text is matched against the SSN, Name and OrgCode columns, passed as one
            // comma-separated string.
            C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "SSN, Name,OrgCode");
        }

        /// <summary>
        /// 报盘重报按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExpAgain_Click(object sender, EventArgs e)
        {
            // The check covers both the loaded table and the grid, because the table is created
            // empty on load and the grid can be cleared by the clear button while the table still
            // holds the last batch.
            if (dtExpDetail == null || dtExpDetail.Rows.Count == 0 || grdExpDetail.Rows.Count == grdExpDetail.Rows.Fixed)
            {
                MessageBox.Show(this, "没有需要重新报盘的交易信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboCorp.Focus();
                return;
            }

            try
            {
                // i is reused below as the field index when each record is written.
                int i;
                string sHosCode;
                // Every detail row is checked before the wait window or save dialog appears.
                for (i = 0; i < dtExpDetail.Rows.Count; i++)
                {
                    sHosCode = dtExpDetail.Rows[i]["HOS_CODE"].ToString();
                    // Any detail row with this hospital code stops the whole re-export before a
                    // file is chosen or any status is changed.
                    if (sHosCode == "66666666")
                    {
                        MessageBox.Show(this, "汇总医院不能生成报盘文件，请修改后重新生成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // From here on the catch and finally blocks restore the cursor and hide the wait
                // window, whatever fails.
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在重新报盘......");


                // The batch whose details are on screen is ticked, so a print started from the
                // prompt below always includes it alongside any other ticked batches.
                grdExpRecord[grdExpRecord.RowSel, "SelectedColumn"] = true;

                // tempDate is used twice: as part of the file name and as the export date passed
                // to UpdateExportStatus.
                string tempDate = DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                string tempTime = DateTime.Now.ToString("HHmmss", System.Globalization.CultureInfo.InvariantCulture);
                string sExpFilename = string.Empty;
                // The file name ends in a suffix chosen by the data source, e.g. for the treatment
                // source "<SSN>_20240115_093000MZZLF.txt"; anything other than Input or Treat
                // gets "ysc.txt".
                if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Input).ToString()))
                {
                    // For the Input source with SSN "S1" at 09:30:00 on 2024-01-15, this gives
                    // "S1_20240115_093000.txt" with no suffix.
                    sExpFilename = ssn + "_" + tempDate + "_" + tempTime + ".txt";
                }
                else if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Treat).ToString()))
                {
                    //2：外地门诊诊疗费
                    sExpFilename = ssn + "_" + tempDate + "_" + tempTime + "MZZLF.txt";
                }
                else
                {
                    sExpFilename = ssn + "_" + tempDate + "_" + tempTime + "ysc.txt";
                }

                // The dialog is created on each click and only proposes the name; the operator may
                // change the folder and file.
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.RestoreDirectory = true;
                // The default folder is created first so the dialog can open in it.
                if (!Directory.Exists(CommandInfo.SHOUJIAO_EXPORT_PATH))
                {
                    Directory.CreateDirectory(CommandInfo.SHOUJIAO_EXPORT_PATH);
                }
                saveFileDialog1.InitialDirectory = CommandInfo.SHOUJIAO_EXPORT_PATH;
                saveFileDialog1.FileName = sExpFilename;

                // Cancelling the dialog writes nothing and updates no status, but the tick placed
                // on the current batch above stays set.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    //对话框中点击确定后做相应处理
                    FileStream fs = (FileStream)saveFileDialog1.OpenFile();

                    // The field list is chosen by the same three-way test as the file name, so the
                    // suffix, the header text and the record layout always belong to one source.
                    string[] exportFieldList;
                    if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Input).ToString()))
                    {
                        exportFieldList = GetFieldList(DIAG_EXP_DATATABLE_FIELD_LIST);
                        //增加总记录和总字段数
                        Common.ExportFileManager.AddText(fs, dtExpDetail.Rows.Count + "," + exportFieldList.Length);
                        // The description text is appended right after this break with no break of
                        // its own; the break that the record loop writes first ends that line.
                        Common.ExportFileManager.AddText(fs, "\r\n");

                        //增加报盘说明及描述
                        Common.ExportFileManager.AddText(fs, DIAG_EXP_FILE_FIELD_LIST);
                    }
                    else if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Treat).ToString()))
                    {
                        //2：外地门诊诊疗费
                        exportFieldList = GetFieldList(DIAG_TREAT_DATATABLE_FIELD_LIST);
                        //增加总记录和总字段数
                        Common.ExportFileManager.AddText(fs, dtExpDetail.Rows.Count + "," + exportFieldList.Length);
                        Common.ExportFileManager.AddText(fs, "\r\n");
                        //增加报盘说明及描述
                        Common.ExportFileManager.AddText(fs, DIAG_TREAT_FILE_FIELD_LIST);
                    }
                    else
                    {
                        // For the fallback sources the seven names here make a batch of 25 rows
                        // start its file with "25,7".
                        exportFieldList = GetFieldList(DIAG_TRANSINFO_DATATABLE_FIELD_LIST);
                        //增加总记录和总字段数
                        Common.ExportFileManager.AddText(fs, dtExpDetail.Rows.Count + "," + exportFieldList.Length);
                        Common.ExportFileManager.AddText(fs, "\r\n");
                        //增加报盘说明及描述
                        Common.ExportFileManager.AddText(fs, DIAG_TRANSINFO_FILE_FIELD_LIST);
                    }

                    // One builder is reused for all records and emptied after each one.
                    StringBuilder sLine = new StringBuilder();
                    // Collects one hand id per written row, in file order, for the status update
                    // after the file is closed.
                    List<string> sHandIDList = new List<string>();
                    foreach (DataRow tempRow in dtExpDetail.Rows)
                    {
                        // The line break is written before each record, not after it, so the file
                        // has no trailing empty line and the first record follows the header line
                        // directly.
                        Common.ExportFileManager.AddText(fs, "\r\n");

                        //增加报盘记录
                        for (i = 0; i < exportFieldList.Length; i++)
                        {
                            // A field in the export list that the detail table lacks is still
                            // written as an empty value, so every record keeps the same field
                            // count as the header line.
                            if (tempRow.Table.Columns.Contains(exportFieldList[i]))
                            {
                                // Each value is written in its ToString form followed by "|", so a
                                // record with values A and B reads "A|B|", matching the trailing
                                // bar of the field lists; a DBNull value comes out empty.
                                sLine.Append(tempRow[exportFieldList[i]]).Append("|");
                            }
                            else
                            {
                                sLine.Append(string.Empty).Append("|");
                            }
                        }
                        Common.ExportFileManager.AddText(fs, sLine.ToString());
                        // The builder is emptied after each record so its text is not repeated in
                        // the next one.
                        sLine.Remove(0, sLine.Length);

                        // Unlike the export fields, DIAG_HAND_ID is read without a Contains check,
                        // so the detail table of every source must have this column.
                        string sHandId = tempRow["DIAG_HAND_ID"].ToString();
                        // Leading zeros are stripped before the ids are sent for the status
                        // update, so an id of "000123" is passed on as "123"; an id made only of
                        // zeros becomes an empty string.
                        sHandIDList.Add(sHandId.TrimStart("0".ToCharArray()));
                    }

                    // The file is closed before the status update, so statuses change only after
                    // every row has been written; an exception while writing jumps to the catch
                    // block and skips the update.
                    fs.Close();

                    //更新手工报销导出状态
                    exchangeFacade.UpdateExportStatus(sHandIDList, tempDate, Convert.ToInt32(HandCraftTypeEnum.Normal).ToString(), _dataSource);

                    // The cursor and wait window are reset before the question box so the operator
                    // can answer it.
                    this.Cursor = Cursors.Default;
                    waitWindow.Hide();
                    // Answering Yes runs the print handler, which prints all ticked batches,
                    // including the one ticked at the start of this method.
                    if (MessageBox.Show(this, "重复报盘成功！是否打印《北京市基本医疗保险手工报销费用明细表》？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //进行打印处理
                        btnPrint_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the checks, the file writing or the status update ends up
                // here and is shown as its message text.
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block hides the window again so that every path, including a
                // cancelled dialog, ends with the default cursor.
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears only the filters and grids; dtExpDetail, ssn, corpSN and the select-all
            // checkbox keep their values.
            ControlCommon.ClearCombo(cboCorp);
            cboCorp.Text = "";
            txtExpBatchNo.Text = string.Empty;
            txtExpStartDate.Value = DBNull.Value;
            txtExpEndDate.Value = DBNull.Value;

            // After clearing, rollback finds no ticked rows and refuses, and re-export refuses
            // because the detail grid is empty, even though dtExpDetail still holds rows.
            ControlCommon.ClearC1FlexGrid(grdExpRecord);
            ControlCommon.ClearC1FlexGrid(grdExpDetail);
            // Both grids are now empty, so every count shows zero.
            ComputeGridRecordCount();

            cboCorp.Focus();
        }

        /// <summary>
        ///加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QueryHandExportHistoryForm_Load(object sender, EventArgs e)
        {
            // Loads the companies the operator may use into the combo, with Name shown and CorpSN
            // as the value.
            CorpBizLogicClass.GetOperatorCorpList(
                AppVersionInfo.App_info,
                OperatorInfo.CorpSn,
                this.cboCorp,
                "Name",
                "CorpSN",
                new string[1] { "CorpSN" },
                true);

            // The grids are cleared and counted on load, so the counters start at zero before any
            // query.
            ControlCommon.ClearC1FlexGrid(grdExpRecord);
            ControlCommon.ClearC1FlexGrid(grdExpDetail);
            ComputeGridRecordCount();
            // An empty detail table is made here so the re-export and rollback checks see zero
            // rows rather than null before any batch is chosen.
            dtExpDetail = new HandcraftDataTableInfo().CreateHandcraftExportDataTable();

            // The company combo gets focus first because the query button needs a company.
            cboCorp.Focus();

            //报销明细表不显示部分列
            if (!_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Input).ToString()))
            {
                grdExpDetail.Cols["COUNTY_EXPERT_MEDSERV_FEE"].Visible = false;
                grdExpDetail.Cols["COUNTY_EXPERT_MEDSERV_AMNT"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_MEDSERV_FEE"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_MEDSERV_AMNT"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_EMERGEN_MEDSERV_FEE"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_EMERGEN_MEDSERV_AMNT"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_EXPERT_MEDSERV_FEE"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_EXPERT_MEDSERV_AMNT"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_TCM_FEE"].Visible = false;
                grdExpDetail.Cols["SECONDARY_TCM_FEE"].Visible = false;
                grdExpDetail.Cols["TERTIARY_TCM_FEE"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_EXPERT_TCM_FEE"].Visible = false;
                grdExpDetail.Cols["SECONDARY_EXPERT_TCM_FEE"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_EMERGEN_TCM_FEE"].Visible = false;
                grdExpDetail.Cols["SECONDARY_EMERGEN_TCM_FEE"].Visible = false;
                grdExpDetail.Cols["TERTIARY_EMERGEN_TCM_FEE"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_TCM_AMNT"].Visible = false;
                grdExpDetail.Cols["SECONDARY_TCM_AMNT"].Visible = false;
                grdExpDetail.Cols["TERTIARY_TCM_AMNT"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_EXPERT_TCM_AMNT"].Visible = false;
                grdExpDetail.Cols["SECONDARY_EXPERT_TCM_AMNT"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_EMERGEN_TCM_AMNT"].Visible = false;
                grdExpDetail.Cols["SECONDARY_EMERGEN_TCM_AMNT"].Visible = false;
                grdExpDetail.Cols["TERTIARY_EMERGEN_TCM_AMNT"].Visible = false;
                grdExpDetail.Cols["MEDSERV_FEE"].Visible = false;
                grdExpDetail.Cols["MEDSERV_AMNT"].Visible = false;
                grdExpDetail.Cols["EMERGEN_MEDSERV_FEE"].Visible = false;
                grdExpDetail.Cols["EMERGEN_MEDSERV_AMNT"].Visible = false;
                grdExpDetail.Cols["COUNTY_MEDSERV_FEE"].Visible = false;
                grdExpDetail.Cols["COUNTY_MEDSERV_AMNT"].Visible = false;
                grdExpDetail.Cols["COUNTY_EMERGEN_MEDSERV_FEE"].Visible = false;
                grdExpDetail.Cols["COUNTY_EMERGEN_MEDSERV_AMNT"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_HLWFZ_FEE"].Visible = false;
                grdExpDetail.Cols["ONELEVEL_HLWFZ_AMNT"].Visible = false;
                grdExpDetail.Cols["SECONDARY_HLWFZ_FEE"].Visible = false;
                grdExpDetail.Cols["SECONDARY_HLWFZ_AMNT"].Visible = false;
                grdExpDetail.Cols["TERTIARY_HLWFZ_FEE"].Visible = false;
                grdExpDetail.Cols["TERTIARY_HLWFZ_AMNT"].Visible = false;

            }
        }

        /// <summary>
        /// 计算数据条数
        /// </summary>
        private void ComputeGridRecordCount()
        {
            // Data rows are the total less the fixed header rows; the designer's 11 rows with one
            // fixed row would count as 10.
            txtCountRecord.Value = grdExpRecord.Rows.Count - grdExpRecord.Rows.Fixed;
            txtCountDetial.Value = grdExpDetail.Rows.Count - grdExpDetail.Rows.Fixed;
            //统计选中的明细数量
            txtCountSelected.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn", "EXP_BATCH_NO", grdExpRecord).Count;
        }

        /// <summary>
        /// 查询按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A company picked from the list is the only required filter; the dates and batch
            // number may stay empty.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择报盘单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cboCorp.Focus();
                return;
            }
            this.QueryExport();
        }
        //MessageShow与报盘回退有关系
        private void QueryExport(int MessageShow = 0)
        {
            // The SSN is kept in a field because the re-export file name is built from it later;
            // it reflects the company chosen at the last query, not the current combo text.
            ssn = Convert.ToString(cboCorp.Columns["SSN"].Value);
            // The company key is read here as well, so a later rollback re-query uses the current
            // combo row.
            corpSN = cboCorp.SelectedValue.ToString();
            string startDate = string.Empty;
            // Each date is sent as yyyyMMdd text, or as an empty string when its box is empty.
            if (!txtExpStartDate.ValueIsDbNull)
            {
                DateTime tempDate = Convert.ToDateTime(txtExpStartDate.Value);
                startDate = tempDate.ToString("yyyyMMdd");
            }
            string endDate = string.Empty;
            if (!txtExpEndDate.ValueIsDbNull)
            {
                DateTime tempDate = Convert.ToDateTime(txtExpEndDate.Value);
                endDate = tempDate.ToString("yyyyMMdd");
            }
            // The order check runs only when both bounds are present, so a single bound is never
            // compared.
            if (!txtExpStartDate.ValueIsDbNull && !txtExpEndDate.ValueIsDbNull)
            {
                // Both dates are in yyyyMMdd form, so their integer values compare in date order.
                if (Convert.ToInt32(startDate) > Convert.ToInt32(endDate))
                {
                    MessageBox.Show(this, "开始日期不能大于结束日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtExpStartDate.Focus();
                    return;
                }
            }
            string batchNo = string.Empty;
            // A batch number made only of spaces counts as empty.
            if (!string.IsNullOrEmpty(txtExpBatchNo.Text.Trim()))
            {
                batchNo = txtExpBatchNo.Text.Trim();
            }

            try
            {
                // The grids are cleared inside the try block, so a failed call leaves both empty
                // and the finally block shows zero counts.
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");

                ControlCommon.ClearC1FlexGrid(grdExpRecord);
                ControlCommon.ClearC1FlexGrid(grdExpDetail);

                // Empty dates and batch number are passed on as empty strings.
                DataSet ds = exchangeFacade.GetHandcraftExportRecord(corpSN, Convert.ToInt32(HandcraftExportType.DIA).ToString(), _dataSource, startDate, endDate, batchNo);
                // A null result, a result with no tables and a result with no rows all leave the
                // record grid empty and lead to the "not found" message.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // The selection handler is detached while the grid is filled so no detail
                    // query runs for each inserted row.
                    grdExpRecord.AfterSelChange -= new RangeEventHandler(grdExpRecord_AfterSelChange);
                    // FillGrid copies the result table into the grid's predefined columns.
                    ControlCommon.FillGrid(grdExpRecord, ds.Tables[0]);
                    for (int i = grdExpRecord.Rows.Fixed; i < grdExpRecord.Rows.Count; i++)
                    {
                        // Dates are converted to display form after filling, while the handler is
                        // still detached.
                        grdExpRecord[i, "EXP_DATE"] = DataConvert.GetDisplayDatetimeEx(grdExpRecord[i, "EXP_DATE"]);
                    }
                    grdExpRecord.AfterSelChange += new RangeEventHandler(grdExpRecord_AfterSelChange);
                    // Columns are sized after the dates are converted, so widths fit the display
                    // text.
                    grdExpRecord.AutoSizeCols();
                    // Selecting the header cell and then the first data row forces a selection
                    // change, so the details of the first batch load once the handler is back.
                    grdExpRecord.Select(0, 0);
                    grdExpRecord.Select(1, 1);
                }
                // The wait window is hidden before any message box so the box is not covered.
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                //为了解决回退时重新查询不提示“重复查询”的问题
                if (grdExpRecord.Rows.Count == grdExpRecord.Rows.Fixed && MessageShow == 0)
                {
                    MessageBox.Show(this, "没有查询到手工报销报盘数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The counts are refreshed in every case, including after an error, because both
                // grids were cleared above.
                ComputeGridRecordCount();
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing the form runs Dispose through the normal form lifecycle.
            this.Close();
        }
        /// <summary>
        /// 批次回退
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExpBack_Click(object sender, EventArgs e)
        {
            // dtExpDetail has rows only after some batch has been selected, so this guard means a
            // query must have shown details at least once.
            if (dtExpDetail == null || dtExpDetail.Rows.Count == 0)
            {
                MessageBox.Show(this, "没有要回退的报盘信息！请先进行查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //先获取当前报盘文件的批次号
            List<string> exportFileList = ControlCommon.GetSelectKeyValueList("SelectedColumn", "EXP_BATCH_NO", grdExpRecord);
            // Rollback acts on the ticked batches, not on the current row, so a batch whose
            // details are shown but which is not ticked is left alone.
            if (exportFileList.Count == 0)
            {
                MessageBox.Show(this, "请选择要回退的单据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //批次回退    
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在进行报盘回退......");
                // All ticked batch numbers are sent in one call; if it throws, the list is not
                // queried again.
                exchangeFacade.SetExportBack(exportFileList);

                // The wait window is hidden before the success box and before the re-query, which
                // shows its own wait window.
                this.Cursor = Cursors.Default;
                waitWindow.Hide();

                MessageBox.Show(this, "报盘回退成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After the rollback the list is queried again without the "not found" message,
                // since the rolled-back batches are no longer returned.
                this.QueryExport(1);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }

        /// <summary>
        /// 获取字段数组
        /// </summary>
        /// <param name="p_sFields">包含报表关键字段，以"|"间隔的字段名称列表</param>
        /// <returns></returns>
        private string[] GetFieldList(string p_sFields)
        {
            // The last character is dropped before splitting because every field list ends in "|";
            // without this Split would add an empty trailing field. For "A|B|C|" the result is
            // {"A","B","C"}. An empty input makes Substring throw.
            string sFields = p_sFields.Substring(0, p_sFields.Length - 1);

            //取指定的各字段
            return sFields.Split('|');
        }

        /// <summary>
        /// 打印按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing needs batch rows in the grid but does not use dtExpDetail; it fetches
            // details for the ticked batches itself.
            if (grdExpRecord.Rows.Count == grdExpRecord.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要打印的报盘信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //先获取当前报盘文件的批次号
            List<string> exportFileList = ControlCommon.GetSelectKeyValueList("SelectedColumn", "EXP_BATCH_NO", grdExpRecord);
            if (exportFileList.Count == 0)
            {
                MessageBox.Show(this, "请选择要打印的报盘信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The wait window covers the template load and detail fetch and is hidden just before
            // the preview opens.
            waitWindow.Show("正在准备打印数据，请稍候......");

            // The print form carries both the report engine and the preview control that is later
            // bound to its document.
            PrintCommonForm print = new PrintCommonForm();
            // Only the Import source prints one summed row per barcode; Treat and every other
            // source print the fetched detail rows as they are.
            if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Import).ToString()))
            {
                // Templates are looked up in a Template folder under the application's start-up
                // path; the second argument names the report definition inside the file.
                string sPath = Application.StartupPath + "\\Template\\TRANSHAND_DETAIL.xml";
                print.Report.Load(sPath, "TRANSHAND_DETAIL");

                // Details are fetched for all ticked batches at once through the list overload of
                // GetHandcraftExportDetail.
                DataTable dt = new HandcraftDataTableInfo().CreateHandcraftExportDataTable();
                exchangeFacade.GetHandcraftExportDetail(AppVersionInfo.App_info, exportFileList, _dataSource, ref dt);
                // The report table has untyped columns; only FEE_COUNT and FEE_AMNT get defaults,
                // which the summing below starts from.
                DataTable dtTemp = new DataTable();
                dtTemp.Columns.Add("PER_NAME");
                dtTemp.Columns.Add("ID_CARD");
                dtTemp.Columns.Add("FEE_COUNT");
                dtTemp.Columns.Add("UNIT_CODE");
                dtTemp.Columns.Add("UNIT_NAME");
                dtTemp.Columns.Add("LINK_MAN");
                dtTemp.Columns.Add("LINK_TEL");
                dtTemp.Columns.Add("BARCODE");
                dtTemp.Columns["FEE_COUNT"].DefaultValue = 0;
                dtTemp.Columns.Add("FEE_AMNT");
                dtTemp.Columns["FEE_AMNT"].DefaultValue = 0.0;
                // Detail rows are walked in ID_CARD order, and each barcode is added to the report
                // table only the first time it appears.
                DataRow[] rows = dt.Select("", "ID_CARD");

                DataRow dr = null;

                int i = 0;
                int j = 0;
                for (i = 0; i < rows.Length; i++)
                {
                    // The barcode is looked up twice: in dtTemp to skip barcodes already added,
                    // and in dt to gather every detail row that shares it.
                    string barCode = rows[i]["BARCODE"].ToString();
                    // Single quotes in the barcode are doubled so the value stays a valid string
                    // literal in the Select filter.
                    DataRow[] DRow = dtTemp.Select("barCode='" + barCode.Replace("'", "''") + "' ");
                    // This search covers every ticked batch, so rows of one barcode in different
                    // batches are summed into a single printed row.
                    DataRow[] detailRow = dt.Select("barCode='" + barCode.Replace("'", "''") + "' ");
                    // A barcode already present in dtTemp adds nothing further, so the person and
                    // unit fields come from its first row in ID_CARD order.
                    if (DRow == null || DRow.Length <= 0)
                    {
                        // detailRow normally holds at least the current row itself, since both
                        // searches use the same barcode.
                        if (detailRow.Length > 0)
                        {
                            dr = dtTemp.NewRow();
                            dr["ID_CARD"] = rows[i]["ID_CARD"];
                            dr["PER_NAME"] = rows[i]["PER_NAME"];
                            dr["UNIT_CODE"] = rows[i]["UNIT_CODE"];
                            dr["UNIT_NAME"] = rows[i]["UNIT_NAME"];
                            dr["LINK_MAN"] = rows[i]["LINK_MAN"];
                            dr["LINK_TEL"] = rows[i]["LINK_TEL"];
                            dr["BARCODE"] = rows[i]["BARCODE"];
                            dtTemp.Rows.Add(dr);
                            // FEE_COUNT and FEE_AMNT are summed over all detail rows with the same
                            // barcode, so each barcode prints as one row; e.g. two rows with
                            // counts 1 and 2 and amounts 10.5 and 4 print as 3 and 14.5.
                            for (j = 0; j < detailRow.Length; j++)
                            {
                                // The row is already added when these sums are written, and the
                                // starting value comes from the column default of 0.
                                dr["FEE_COUNT"] = Convert.ToInt32(dr["FEE_COUNT"]) + Convert.ToInt32(detailRow[j]["FEE_COUNT"]);
                                dr["FEE_AMNT"] = Convert.ToDecimal(dr["FEE_AMNT"]) + Convert.ToDecimal(detailRow[j]["FEE_AMNT"]);
                            }

                        }
                    }
                }
                // Accepting changes marks every summed row as unchanged before the table is handed
                // to the report.
                dtTemp.AcceptChanges();
                // The report reads dtTemp rather than dt, so only the seven copied columns and the
                // two sums are available to the Import template.
                print.Report.DataSource.Recordset = dtTemp;

            }
            else if (_dataSource.Equals(Convert.ToInt32(HandCraftDataSource.Treat).ToString()))
            {
                //2：外地门诊诊疗费
                string sPath = Application.StartupPath + "\\Template\\TREATHAND_DETAIL.xml";
                // The treatment template receives dt as fetched, one printed line per detail row.
                print.Report.Load(sPath, "TREATHAND_DETAIL");

                DataTable dt = new HandcraftDataTableInfo().CreateHandcraftExportDataTable();
                exchangeFacade.GetHandcraftExportDetail(AppVersionInfo.App_info, exportFileList, _dataSource, ref dt);
                print.Report.DataSource.Recordset = dt;
            }
            else
            {
                // Every source other than Import and Treat, including Input, uses this template.
                string sPath = Application.StartupPath + "\\Template\\HAND_DETAIL.xml";
                print.Report.Load(sPath, "HAND_DETAIL");

                DataTable dt = new HandcraftDataTableInfo().CreateHandcraftExportDataTable();
                exchangeFacade.GetHandcraftExportDetail(AppVersionInfo.App_info, exportFileList, _dataSource, ref dt);
                print.Report.DataSource.Recordset = dt;
            }

            // The preview shows the document produced from the loaded template and data.
            print.PrintPreview.Document = print.Report.Document;

            // The wait window is hidden before the modal preview so it does not stay on screen
            // behind the dialog.
            waitWindow.Hide();
            // The preview is modal; this handler returns only after it closes.
            print.ShowDialog(this);
        }


        /// <summary>
        ///  当批次号重新选择时，进行报盘明细的查询和记录数的统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdExpRecord_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Nothing is loaded when the grid has no data rows or the header row is current; the
            // detail grid then keeps what it showed before.
            if (grdExpRecord.Rows.Count == grdExpRecord.Rows.Fixed
                || grdExpRecord.Row < grdExpRecord.Rows.Fixed)
            {
                // An early return leaves dtExpDetail as well as the grid holding the previous
                // batch.
                return;
            }

            // The batch comes from the current row, whether or not that row is ticked.
            string sExpBatchNo = grdExpRecord[grdExpRecord.Row, "EXP_BATCH_NO"].ToString();

            // A fresh table is built for every batch so rows of the last batch never mix with the
            // new one.
            dtExpDetail = new HandcraftDataTableInfo().CreateHandcraftExportDataTable();
            // The single batch-number overload is used here; printing uses the list overload for
            // the ticked batches.
            exchangeFacade.GetHandcraftExportDetail(AppVersionInfo.App_info, sExpBatchNo, _dataSource, ref dtExpDetail);
            //转换日期
            if (dtExpDetail != null && dtExpDetail.Rows.Count > 0)
            {
                // Dates are converted in place in dtExpDetail, so the re-export file carries the
                // converted values, not the stored ones.
                foreach (DataRow tempRow in dtExpDetail.Rows)
                {
                    tempRow["REPORT_DATE"] = DataConvert.GetDisplayDatetimeEx(tempRow["REPORT_DATE"]);
                    tempRow["DIAG_DATE"] = DataConvert.GetDisplayDatetimeEx(tempRow["DIAG_DATE"]);
                    // Only the first eight characters of INPUT_DATE are passed on, so the stored
                    // value must be at least eight characters long or Substring throws; a value
                    // such as "20240115093000" is shown from "20240115" alone.
                    tempRow["INPUT_DATE"] = DataConvert.GetDisplayDatetimeEx((tempRow["INPUT_DATE"].ToString()).Substring(0,8));
                    tempRow["UPDATE_DATE"] = DataConvert.GetDisplayDatetimeEx(tempRow["UPDATE_DATE"]);
                    // REPORT_AGAIN_DATE is filled with today's date in "yyyy-MM-dd" form whenever
                    // a batch is loaded, so the re-export file carries the day the batch was
                    // viewed, not a stored value.
                    tempRow["REPORT_AGAIN_DATE"] = DateTime.Now.Date.ToString("yyyy-MM-dd");
                }
                // When the batch has no detail rows the grid is not refilled, and the counts then
                // reflect whatever the grid already holds.
                ControlCommon.FillGrid(grdExpDetail, dtExpDetail);
            }

            // The counts are refreshed after each batch change because the detail row count
            // depends on the batch.
            ComputeGridRecordCount();
        }

        /// <summary>
        /// 全选/全不选报盘批次中所有记录，并计算记录条数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSelectAllCorp_CheckedChanged(object sender, EventArgs e)
        {
            // Only data rows are touched; the fixed header rows keep their captions.
            for (int i = grdExpRecord.Rows.Fixed; i < grdExpRecord.Rows.Count; i++)
            {
                // The cell change handler is detached for each write so the count is not
                // recomputed per row; it is computed once after the loop.
                grdExpRecord.CellChanged -= new RowColEventHandler(grdExpRecord_CellChanged);
                grdExpRecord[i, "SelectedColumn"] = chkSelectAllCorp.Checked;
                grdExpRecord.CellChanged += new RowColEventHandler(grdExpRecord_CellChanged);
            }
            // A single recount after the loop gives the selected count, for example 10 when all
            // ten batch rows are ticked.
            ComputeGridRecordCount();
        }

        #endregion


        //计算明细行数
        private void grdExpRecord_CellChanged(object sender, RowColEventArgs e)
        {
            // Ticking or unticking a batch changes the selected count, so all counts are
            // recomputed.
            ComputeGridRecordCount();
        }

    }

}
