/*
 * Lets an operator pick people from one company's query results and submit them, each with a
 * reason code, through PsnChgFacade.SavePersonIncrease. On load the form fills the company list,
 * the reason list and a three-entry status filter. cmdQuery_Click turns the search fields into a
 * QueryInfo table, stores the facade's result in dsPerson, and FillWaitingGrid copies its first
 * table into waitingGrid. The four arrow buttons move rows between waitingGrid and selectedGrid,
 * and each move refreshes both counters. cmdSet_Click writes one reason into the highlighted rows
 * of selectedGrid, and cmdSave_Click checks every row before sending the PsnSN, CorpSN, Dept_ID
 * and FeeReasonCode columns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.TreeViewComboBox;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 个人增员 由“干部职工参保增员”修改而来
    /// </summary>
    public class PSNIncreaseForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gbCorp;
        private C1.Win.C1List.C1Combo cboIncreaseReason;
        /// <summary>
        /// Holds the last query result. InitializeComponent never creates it, so it stays null
        /// until the first query; only cmdQuery_Click assigns it and only FillWaitingGrid reads it.
        /// </summary>
        private System.Data.DataSet dsPerson;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbPSN;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private C1.Win.C1FlexGrid.C1FlexGrid selectedGrid;
        private System.Windows.Forms.Label label7;
        private C1.Win.C1Input.C1TextBox txtSelectedCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSelAllR;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button btnSelAll;
        private System.Windows.Forms.Button cmdDec;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1Input.C1TextBox txtWaitingCount;
        private System.Windows.Forms.Label label8;
        private C1.Win.C1FlexGrid.C1FlexGrid waitingGrid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private C1.Win.C1Input.C1TextBox txtName;
        private C1.Win.C1Input.C1TextBox txtIdCard;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdSet;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel9;
        private C1.Win.C1Input.C1DropDownControl cboDept;
        private System.Windows.Forms.Label label23;
        private C1.Win.C1List.C1Combo cboJoinMethod;

        /// <summary>
        /// Codes for the status filter. Each is sent unchanged to QueryInfo.setSTATUS.
        /// JOIN_STATIC_ALL is the value selected on load and again after a clear.
        /// </summary>
        private const string JOIN_STATIC_ALL = "9";
        private const string JOIN_STATIC_New = "0";
        private const string JOIN_STATIC_RESUME = "2";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Drop-down part of cboDept. Its department tree is reloaded whenever a company is chosen,
        /// and its nodes are cleared when the company text is emptied.
        /// </summary>
        private DropDownTreeViewForm treeViewForm;
        private PsnChgFacade psnChgFacade = new PsnChgFacade();
        /// <summary>
        /// Shown while a query or save runs. Both the catch and finally blocks hide it, so it
        /// closes whether or not the facade call throws.
        /// </summary>
        private Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.WaitWindowClass waitWindow = new Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.WaitWindowClass();

        public PSNIncreaseForm()
        {
            InitializeComponent();

            // This has to run after InitializeComponent, because cboDept only exists once that
            // method returns.
            treeViewForm = new DropDownTreeViewForm();

            this.cboDept.DropDownForm = treeViewForm;
            this.cboDept.TextDetached = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSNIncreaseForm));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style13 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style14 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style15 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style16 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style17 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style18 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style19 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style20 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style21 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style22 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style23 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style24 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style25 = new C1.Win.C1List.Style();
            gbCorp = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cboJoinMethod = new C1.Win.C1List.C1Combo();
            cboDept = new C1.Win.C1Input.C1DropDownControl();
            cboCorp = new C1.Win.C1List.C1Combo();
            txtIdCard = new C1.Win.C1Input.C1TextBox();
            label2 = new System.Windows.Forms.Label();
            txtName = new C1.Win.C1Input.C1TextBox();
            label9 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            cboIncreaseReason = new C1.Win.C1List.C1Combo();
            cmdSet = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            cmdQuery = new System.Windows.Forms.Button();
            cmdExit = new System.Windows.Forms.Button();
            cmdSave = new System.Windows.Forms.Button();
            cmdClear = new System.Windows.Forms.Button();
            gbPSN = new System.Windows.Forms.GroupBox();
            panelRight = new System.Windows.Forms.Panel();
            panel5 = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            selectedGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            label7 = new System.Windows.Forms.Label();
            txtSelectedCount = new C1.Win.C1Input.C1TextBox();
            label1 = new System.Windows.Forms.Label();
            btnSelAllR = new System.Windows.Forms.Button();
            cmdAdd = new System.Windows.Forms.Button();
            btnSelAll = new System.Windows.Forms.Button();
            cmdDec = new System.Windows.Forms.Button();
            waitingGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            label3 = new System.Windows.Forms.Label();
            txtWaitingCount = new C1.Win.C1Input.C1TextBox();
            label8 = new System.Windows.Forms.Label();
            panel7 = new System.Windows.Forms.Panel();
            groupBox1 = new System.Windows.Forms.GroupBox();
            panel8 = new System.Windows.Forms.Panel();
            panel6 = new System.Windows.Forms.Panel();
            groupBox2 = new System.Windows.Forms.GroupBox();
            panel9 = new System.Windows.Forms.Panel();
            gbCorp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboJoinMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtIdCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboIncreaseReason)).BeginInit();
            panel1.SuspendLayout();
            gbPSN.SuspendLayout();
            panelRight.SuspendLayout();
            panel5.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(selectedGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtSelectedCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(waitingGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtWaitingCount)).BeginInit();
            panel7.SuspendLayout();
            groupBox1.SuspendLayout();
            panel8.SuspendLayout();
            panel6.SuspendLayout();
            groupBox2.SuspendLayout();
            panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCorp
            // 
            gbCorp.Controls.Add(this.label23);
            gbCorp.Controls.Add(this.cboJoinMethod);
            gbCorp.Controls.Add(cboDept);
            gbCorp.Controls.Add(cboCorp);
            gbCorp.Controls.Add(txtIdCard);
            gbCorp.Controls.Add(label2);
            gbCorp.Controls.Add(txtName);
            gbCorp.Controls.Add(label9);
            gbCorp.Controls.Add(label5);
            gbCorp.Controls.Add(label6);
            gbCorp.Dock = System.Windows.Forms.DockStyle.Top;
            gbCorp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbCorp.Location = new System.Drawing.Point(0, 0);
            gbCorp.Name = "gbCorp";
            gbCorp.Size = new System.Drawing.Size(712, 77);
            gbCorp.TabIndex = 0;
            gbCorp.TabStop = false;
            gbCorp.Text = "查询";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(526, 52);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 3587;
            this.label23.Text = "参保状态";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboJoinMethod
            // 
            this.cboJoinMethod.AddItemSeparator = ';';
            this.cboJoinMethod.Caption = "";
            this.cboJoinMethod.CaptionHeight = 17;
            this.cboJoinMethod.CaptionStyle = style1;
            this.cboJoinMethod.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboJoinMethod.ColumnCaptionHeight = 17;
            this.cboJoinMethod.ColumnFooterHeight = 17;
            this.cboJoinMethod.ColumnHeaders = false;
            this.cboJoinMethod.ContentHeight = 16;
            this.cboJoinMethod.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboJoinMethod.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboJoinMethod.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboJoinMethod.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboJoinMethod.EditorHeight = 16;
            this.cboJoinMethod.EvenRowStyle = style2;
            this.cboJoinMethod.ExtendRightColumn = true;
            this.cboJoinMethod.FooterStyle = style3;
            this.cboJoinMethod.GapHeight = 2;
            this.cboJoinMethod.HeadingStyle = style4;
            this.cboJoinMethod.HighLightRowStyle = style5;
            this.cboJoinMethod.Images.Add(((System.Drawing.Image)(resources.GetObject("cboJoinMethod.Images"))));
            this.cboJoinMethod.ItemHeight = 15;
            this.cboJoinMethod.Location = new System.Drawing.Point(582, 46);
            this.cboJoinMethod.MatchEntryTimeout = ((long)(2000));
            this.cboJoinMethod.MaxDropDownItems = ((short)(5));
            this.cboJoinMethod.MaxLength = 32767;
            this.cboJoinMethod.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboJoinMethod.Name = "cboJoinMethod";
            this.cboJoinMethod.OddRowStyle = style6;
            this.cboJoinMethod.PartialRightColumn = false;
            this.cboJoinMethod.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboJoinMethod.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboJoinMethod.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboJoinMethod.SelectedStyle = style7;
            this.cboJoinMethod.Size = new System.Drawing.Size(110, 22);
            this.cboJoinMethod.Style = style8;
            this.cboJoinMethod.TabIndex = 3586;
            this.cboJoinMethod.PropBag = resources.GetString("cboJoinMethod.PropBag");
            // 
            // cboDept
            // 
            cboDept.Location = new System.Drawing.Point(527, 21);
            cboDept.Name = "cboDept";
            cboDept.Size = new System.Drawing.Size(165, 21);
            cboDept.TabIndex = 31;
            cboDept.Tag = null;
            cboDept.TextDetached = true;
            cboDept.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            cboDept.TextChanged += new System.EventHandler(this.cboDept_TextChanged);
            // 
            // cboCorp
            // 
            cboCorp.AddItemSeparator = ';';
            cboCorp.Caption = "";
            cboCorp.CaptionHeight = 17;
            cboCorp.CaptionStyle = style9;
            cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            cboCorp.ColumnCaptionHeight = 18;
            cboCorp.ColumnFooterHeight = 18;
            cboCorp.ColumnHeaders = false;
            cboCorp.ContentHeight = 16;
            cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            cboCorp.EditorFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            cboCorp.EditorHeight = 16;
            cboCorp.EvenRowStyle = style10;
            cboCorp.ExtendRightColumn = true;
            cboCorp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cboCorp.FooterStyle = style11;
            cboCorp.GapHeight = 2;
            cboCorp.HeadingStyle = style12;
            cboCorp.HighLightRowStyle = style13;
            cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            cboCorp.ItemHeight = 15;
            cboCorp.Location = new System.Drawing.Point(101, 20);
            cboCorp.MatchEntryTimeout = ((long)(2000));
            cboCorp.MaxDropDownItems = ((short)(5));
            cboCorp.MaxLength = 32767;
            cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            cboCorp.Name = "cboCorp";
            cboCorp.OddRowStyle = style14;
            cboCorp.PartialRightColumn = false;
            cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            cboCorp.SelectedStyle = style15;
            cboCorp.Size = new System.Drawing.Size(361, 22);
            cboCorp.Style = style16;
            cboCorp.TabIndex = 19;
            cboCorp.SelectedValueChanged += new System.EventHandler(this.cboCorp_SelectedValueChanged);
            cboCorp.TextChanged += new System.EventHandler(this.cboCorp_TextChanged);
            cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // txtIdCard
            // 
            txtIdCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            txtIdCard.Location = new System.Drawing.Point(101, 47);
            txtIdCard.MaxLength = 18;
            txtIdCard.Name = "txtIdCard";
            txtIdCard.Size = new System.Drawing.Size(200, 21);
            txtIdCard.TabIndex = 23;
            txtIdCard.Tag = null;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label2.Location = new System.Drawing.Point(320, 51);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 12);
            label2.TabIndex = 30;
            label2.Text = "姓名";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            txtName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            txtName.Location = new System.Drawing.Point(355, 47);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(165, 21);
            txtName.TabIndex = 24;
            txtName.Tag = null;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label9.Location = new System.Drawing.Point(42, 25);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(53, 12);
            label9.TabIndex = 27;
            label9.Text = "单位名称";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label5.Location = new System.Drawing.Point(468, 25);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(53, 12);
            label5.TabIndex = 29;
            label5.Text = "部门名称";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label6.Location = new System.Drawing.Point(18, 51);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(77, 12);
            label6.TabIndex = 28;
            label6.Text = "公民身份号码";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboIncreaseReason
            // 
            cboIncreaseReason.AddItemSeparator = ';';
            cboIncreaseReason.Caption = "";
            cboIncreaseReason.CaptionHeight = 17;
            cboIncreaseReason.CaptionStyle = style17;
            cboIncreaseReason.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            cboIncreaseReason.ColumnCaptionHeight = 18;
            cboIncreaseReason.ColumnFooterHeight = 18;
            cboIncreaseReason.ColumnHeaders = false;
            cboIncreaseReason.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            cboIncreaseReason.ContentHeight = 16;
            cboIncreaseReason.DeadAreaBackColor = System.Drawing.Color.Empty;
            cboIncreaseReason.EditorBackColor = System.Drawing.SystemColors.Window;
            cboIncreaseReason.EditorFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboIncreaseReason.EditorForeColor = System.Drawing.SystemColors.WindowText;
            cboIncreaseReason.EditorHeight = 16;
            cboIncreaseReason.EvenRowStyle = style18;
            cboIncreaseReason.ExtendRightColumn = true;
            cboIncreaseReason.FooterStyle = style19;
            cboIncreaseReason.GapHeight = 2;
            cboIncreaseReason.HeadingStyle = style20;
            cboIncreaseReason.HighLightRowStyle = style21;
            cboIncreaseReason.Images.Add(((System.Drawing.Image)(resources.GetObject("cboIncreaseReason.Images"))));
            cboIncreaseReason.ItemHeight = 15;
            cboIncreaseReason.Location = new System.Drawing.Point(13, 23);
            cboIncreaseReason.MatchEntryTimeout = ((long)(2000));
            cboIncreaseReason.MaxDropDownItems = ((short)(5));
            cboIncreaseReason.MaxLength = 32767;
            cboIncreaseReason.MouseCursor = System.Windows.Forms.Cursors.Default;
            cboIncreaseReason.Name = "cboIncreaseReason";
            cboIncreaseReason.OddRowStyle = style22;
            cboIncreaseReason.PartialRightColumn = false;
            cboIncreaseReason.RowDivider.Color = System.Drawing.Color.DarkGray;
            cboIncreaseReason.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            cboIncreaseReason.RowSubDividerColor = System.Drawing.Color.DarkGray;
            cboIncreaseReason.SelectedStyle = style23;
            cboIncreaseReason.Size = new System.Drawing.Size(205, 22);
            cboIncreaseReason.Style = style24;
            cboIncreaseReason.TabIndex = 6;
            cboIncreaseReason.PropBag = resources.GetString("cboIncreaseReason.PropBag");
            // 
            // cmdSet
            // 
            cmdSet.Location = new System.Drawing.Point(224, 20);
            cmdSet.Name = "cmdSet";
            cmdSet.Size = new System.Drawing.Size(86, 28);
            cmdSet.TabIndex = 60;
            cmdSet.Text = "设置";
            cmdSet.Click += new System.EventHandler(this.cmdSet_Click);
            // 
            // panel1
            // 
            panel1.Controls.Add(cmdQuery);
            panel1.Controls.Add(cmdExit);
            panel1.Controls.Add(cmdSave);
            panel1.Controls.Add(cmdClear);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 465);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(712, 48);
            panel1.TabIndex = 20;
            // 
            // cmdQuery
            // 
            cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            cmdQuery.BackColor = System.Drawing.SystemColors.Info;
            cmdQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdQuery.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdQuery.Location = new System.Drawing.Point(424, 11);
            cmdQuery.Name = "cmdQuery";
            cmdQuery.Size = new System.Drawing.Size(86, 28);
            cmdQuery.TabIndex = 23;
            cmdQuery.Text = "查询[&Q]";
            cmdQuery.UseVisualStyleBackColor = false;
            cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdExit
            // 
            cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            cmdExit.BackColor = System.Drawing.SystemColors.Info;
            cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdExit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdExit.Location = new System.Drawing.Point(600, 11);
            cmdExit.Name = "cmdExit";
            cmdExit.Size = new System.Drawing.Size(86, 28);
            cmdExit.TabIndex = 22;
            cmdExit.Text = "退出[&X]";
            cmdExit.UseVisualStyleBackColor = false;
            cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdSave
            // 
            cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            cmdSave.BackColor = System.Drawing.SystemColors.Info;
            cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdSave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdSave.Location = new System.Drawing.Point(512, 11);
            cmdSave.Name = "cmdSave";
            cmdSave.Size = new System.Drawing.Size(86, 28);
            cmdSave.TabIndex = 21;
            cmdSave.Text = "保存[&S]";
            cmdSave.UseVisualStyleBackColor = false;
            cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdClear
            // 
            cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            cmdClear.BackColor = System.Drawing.SystemColors.Info;
            cmdClear.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdClear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdClear.Location = new System.Drawing.Point(336, 11);
            cmdClear.Name = "cmdClear";
            cmdClear.Size = new System.Drawing.Size(86, 28);
            cmdClear.TabIndex = 20;
            cmdClear.Text = "清屏[&C]";
            cmdClear.UseVisualStyleBackColor = false;
            cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // gbPSN
            // 
            gbPSN.Controls.Add(panelRight);
            gbPSN.Dock = System.Windows.Forms.DockStyle.Top;
            gbPSN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbPSN.Location = new System.Drawing.Point(0, 0);
            gbPSN.Name = "gbPSN";
            gbPSN.Size = new System.Drawing.Size(322, 286);
            gbPSN.TabIndex = 23;
            gbPSN.TabStop = false;
            gbPSN.Text = "办理人员";
            // 
            // panelRight
            // 
            panelRight.Controls.Add(panel5);
            panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            panelRight.Location = new System.Drawing.Point(3, 17);
            panelRight.Name = "panelRight";
            panelRight.Size = new System.Drawing.Size(316, 266);
            panelRight.TabIndex = 80;
            // 
            // panel5
            // 
            panel5.Controls.Add(panel4);
            panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(316, 266);
            panel5.TabIndex = 74;
            // 
            // panel4
            // 
            panel4.Controls.Add(selectedGrid);
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(316, 266);
            panel4.TabIndex = 73;
            // 
            // selectedGrid
            // 
            selectedGrid.AllowEditing = false;
            selectedGrid.ColumnInfo = resources.GetString("selectedGrid.ColumnInfo");
            selectedGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            selectedGrid.Location = new System.Drawing.Point(0, 0);
            selectedGrid.Name = "selectedGrid";
            selectedGrid.Rows.Count = 11;
            selectedGrid.Rows.DefaultSize = 18;
            selectedGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            selectedGrid.Size = new System.Drawing.Size(316, 266);
            selectedGrid.TabIndex = 72;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.Color.Blue;
            label7.Location = new System.Drawing.Point(11, 300);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(17, 12);
            label7.TabIndex = 71;
            label7.Text = "共";
            // 
            // txtSelectedCount
            // 
            txtSelectedCount.ForeColor = System.Drawing.Color.Red;
            txtSelectedCount.Location = new System.Drawing.Point(34, 296);
            txtSelectedCount.Name = "txtSelectedCount";
            txtSelectedCount.NullText = "０";
            txtSelectedCount.Size = new System.Drawing.Size(55, 21);
            txtSelectedCount.TabIndex = 68;
            txtSelectedCount.Tag = null;
            txtSelectedCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtSelectedCount.Value = "0";
            txtSelectedCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Blue;
            label1.Location = new System.Drawing.Point(95, 300);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(17, 12);
            label1.TabIndex = 70;
            label1.Text = "人";
            // 
            // btnSelAllR
            // 
            btnSelAllR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            btnSelAllR.BackColor = System.Drawing.SystemColors.Info;
            btnSelAllR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnSelAllR.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnSelAllR.Location = new System.Drawing.Point(20, 114);
            btnSelAllR.Name = "btnSelAllR";
            btnSelAllR.Size = new System.Drawing.Size(51, 27);
            btnSelAllR.TabIndex = 76;
            btnSelAllR.Text = ">>";
            btnSelAllR.UseVisualStyleBackColor = false;
            btnSelAllR.Click += new System.EventHandler(this.btnSelAllR_Click);
            // 
            // cmdAdd
            // 
            cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            cmdAdd.BackColor = System.Drawing.SystemColors.Info;
            cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            cmdAdd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cmdAdd.Location = new System.Drawing.Point(20, 147);
            cmdAdd.Name = "cmdAdd";
            cmdAdd.Size = new System.Drawing.Size(51, 27);
            cmdAdd.TabIndex = 74;
            cmdAdd.Text = ">";
            cmdAdd.UseVisualStyleBackColor = false;
            cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // btnSelAll
            // 
            btnSelAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            btnSelAll.BackColor = System.Drawing.SystemColors.Info;
            btnSelAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnSelAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnSelAll.Location = new System.Drawing.Point(20, 283);
            btnSelAll.Name = "btnSelAll";
            btnSelAll.Size = new System.Drawing.Size(51, 27);
            btnSelAll.TabIndex = 73;
            btnSelAll.Text = "<<";
            btnSelAll.UseVisualStyleBackColor = false;
            btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // cmdDec
            // 
            cmdDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            cmdDec.BackColor = System.Drawing.SystemColors.Info;
            cmdDec.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            cmdDec.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cmdDec.Location = new System.Drawing.Point(20, 250);
            cmdDec.Name = "cmdDec";
            cmdDec.Size = new System.Drawing.Size(51, 27);
            cmdDec.TabIndex = 75;
            cmdDec.Text = "<";
            cmdDec.UseVisualStyleBackColor = false;
            cmdDec.Click += new System.EventHandler(this.cmdDec_Click);
            // 
            // waitingGrid
            // 
            waitingGrid.AllowEditing = false;
            waitingGrid.ColumnInfo = resources.GetString("waitingGrid.ColumnInfo");
            waitingGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            waitingGrid.Location = new System.Drawing.Point(3, 17);
            waitingGrid.Name = "waitingGrid";
            waitingGrid.Rows.Count = 11;
            waitingGrid.Rows.DefaultSize = 18;
            waitingGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            waitingGrid.Size = new System.Drawing.Size(295, 332);
            waitingGrid.StyleInfo = resources.GetString("waitingGrid.StyleInfo");
            waitingGrid.TabIndex = 71;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.Blue;
            label3.Location = new System.Drawing.Point(13, 363);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(17, 12);
            label3.TabIndex = 70;
            label3.Text = "共";
            // 
            // txtWaitingCount
            // 
            txtWaitingCount.ForeColor = System.Drawing.Color.Red;
            txtWaitingCount.Location = new System.Drawing.Point(35, 359);
            txtWaitingCount.Name = "txtWaitingCount";
            txtWaitingCount.NullText = "０";
            txtWaitingCount.Size = new System.Drawing.Size(55, 21);
            txtWaitingCount.TabIndex = 67;
            txtWaitingCount.Tag = null;
            txtWaitingCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtWaitingCount.Value = "０";
            txtWaitingCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.Color.Blue;
            label8.Location = new System.Drawing.Point(96, 363);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(17, 12);
            label8.TabIndex = 69;
            label8.Text = "人";
            // 
            // panel7
            // 
            panel7.Controls.Add(label3);
            panel7.Controls.Add(txtWaitingCount);
            panel7.Controls.Add(groupBox1);
            panel7.Controls.Add(label8);
            panel7.Dock = System.Windows.Forms.DockStyle.Left;
            panel7.Location = new System.Drawing.Point(0, 77);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(301, 388);
            panel7.TabIndex = 24;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(waitingGrid);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(301, 352);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "待选人员";
            // 
            // panel8
            // 
            panel8.Controls.Add(btnSelAllR);
            panel8.Controls.Add(cmdAdd);
            panel8.Controls.Add(cmdDec);
            panel8.Controls.Add(btnSelAll);
            panel8.Dock = System.Windows.Forms.DockStyle.Left;
            panel8.Location = new System.Drawing.Point(301, 77);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(89, 388);
            panel8.TabIndex = 25;
            // 
            // panel6
            // 
            panel6.Controls.Add(groupBox2);
            panel6.Dock = System.Windows.Forms.DockStyle.Top;
            panel6.Location = new System.Drawing.Point(390, 77);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(322, 63);
            panel6.TabIndex = 26;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(cboIncreaseReason);
            groupBox2.Controls.Add(cmdSet);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox2.Location = new System.Drawing.Point(0, 0);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(322, 63);
            groupBox2.TabIndex = 0;
            groupBox2.TabStop = false;
            groupBox2.Text = "批量设置个人缴费（含恢复）原因";
            // 
            // panel9
            // 
            panel9.Controls.Add(label7);
            panel9.Controls.Add(gbPSN);
            panel9.Controls.Add(txtSelectedCount);
            panel9.Controls.Add(label1);
            panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            panel9.Location = new System.Drawing.Point(390, 140);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(322, 325);
            panel9.TabIndex = 27;
            // 
            // PSNIncreaseForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(712, 513);
            this.Controls.Add(panel9);
            this.Controls.Add(panel6);
            this.Controls.Add(panel8);
            this.Controls.Add(panel7);
            this.Controls.Add(panel1);
            this.Controls.Add(gbCorp);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "PSNIncreaseForm";
            this.Text = "个人变更登记——增员";
            this.Load += new System.EventHandler(this.PSNIncreaseForm_Load);
            gbCorp.ResumeLayout(false);
            gbCorp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboJoinMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cboDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtIdCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cboIncreaseReason)).EndInit();
            panel1.ResumeLayout(false);
            gbPSN.ResumeLayout(false);
            panelRight.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(selectedGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtSelectedCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(waitingGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtWaitingCount)).EndInit();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            groupBox1.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel6.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers
        private void PSNIncreaseForm_Load(object sender, System.EventArgs e)
        {
            // The order matters here. Columns are hidden first, then both grids are cut down to
            // their header rows so the counters start at zero, and only then are the lists loaded.
            // Any exception shows one message box, and every step after the failing one is
            // skipped.
            try
            {
                //设置已选人员表格不可见字段
                SetSelectedGridVisibility();
                //设置待选人员表格不可见字段
                SetWaitingGridVisibility();


                ClearWaitingGrid();

                ClearSelectedGrid();

                //参保单位
                Zalvovik.Zalrilin.DataCollection.BizForm.Corporation.CorpBizLogicClass.GetOperatorCorpList(
                    ClientCommon.Common.AppVersionInfo.App_info, ClientCommon.Common.OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" });
                //取得增员原因
                DataSet validitySet = psnChgFacade.GetIncreaseReason();
                // Binds the facade's first table to the reason list. The first display column is
                // hidden so only the remaining column shows.
                cboIncreaseReason.DataSource = validitySet.Tables[0];
                cboIncreaseReason.DisplayMember = "NAME";
                cboIncreaseReason.ValueMember = "CODE";
                cboIncreaseReason.Splits[0].DisplayColumns[0].Visible = false;


                //参保状态
                cboJoinMethod.ColumnHeaders = false;
                cboJoinMethod.DisplayMember = "Name";
                cboJoinMethod.ValueMember = "Code";
                // Builds the status list locally instead of fetching it. Code is added before
                // Name, so hiding display column 0 further down hides the code and leaves the
                // three names visible.
                DataTable joinMethod = new DataTable();
                joinMethod.Columns.Add("Code", typeof(String));
                joinMethod.Columns.Add("Name", typeof(String));
                DataRow dr = joinMethod.NewRow();
                dr["Code"] = JOIN_STATIC_ALL;
                dr["Name"] = "全部";
                joinMethod.Rows.Add(dr);
                dr = joinMethod.NewRow();
                dr["Code"] = JOIN_STATIC_New;
                dr["Name"] = "未参保";
                joinMethod.Rows.Add(dr);
                dr = joinMethod.NewRow();
                dr["Code"] = JOIN_STATIC_RESUME;
                dr["Name"] = "暂停缴费";
                joinMethod.Rows.Add(dr);
                // Marks the three rows as unchanged before the table becomes the data source.
                joinMethod.AcceptChanges();

                cboJoinMethod.DataSource = joinMethod;
                cboJoinMethod.DisplayMember = "NAME";
                cboJoinMethod.ValueMember = "CODE";
                cboJoinMethod.Splits[0].DisplayColumns[0].Visible = false;
                cboJoinMethod.SelectedValue = JOIN_STATIC_ALL;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            //退出
            Close();
        }

        /// <summary>
        /// Moves rows from waitingGrid to selectedGrid. The only difference from btnSelAllR_Click
        /// is the third argument, false here and true there. Both grids change, so SetCount
        /// refreshes both counters.
        /// </summary>
        private void cmdAdd_Click(object sender, System.EventArgs e)
        {
            //选择增员人员
            ControlCommon.CopyDataFromSourceFlexGridToDestFlexGrid(this.waitingGrid, this.selectedGrid, false, true);

            //显示人数
            SetCount();
        }
        #endregion

        #region 各种函数

        /// <summary>
        /// The waiting list hides the reason name, which is blank until cmdSet_Click fills it. It
        /// keeps Psn_SS_State visible so the status can be seen while choosing people.
        /// </summary>
        private void SetWaitingGridVisibility()
        {
            waitingGrid.Cols["PsnSN"].Visible = false;
            waitingGrid.Cols["CorpSN"].Visible = false;
            waitingGrid.Cols["Dept_Id"].Visible = false;
            waitingGrid.Cols["FeeReasonCode"].Visible = false;
            waitingGrid.Cols["FeeReasonName"].Visible = false;
        }
        /// <summary>
        /// The selected list shows FeeReasonName, so a reason written by cmdSet_Click appears next
        /// to each person. It hides Psn_SS_State.
        /// </summary>
        private void SetSelectedGridVisibility()
        {
            selectedGrid.Cols["PsnSN"].Visible = false;
            selectedGrid.Cols["CorpSN"].Visible = false;
            selectedGrid.Cols["Dept_Id"].Visible = false;
            selectedGrid.Cols["Psn_SS_State"].Visible = false;
            selectedGrid.Cols["FeeReasonCode"].Visible = false;

        }

        //清除屏幕上的数据
        private void ClearGrid()
        {
            ClearWaitingGrid();
            ClearSelectedGrid();

            // Clears the reason choice as well, so a later cmdSet_Click fails its SelectedIndex
            // check until a reason is picked again.
            cboIncreaseReason.SelectedIndex = -1;
        }

        //清除待选人员表格
        private void ClearWaitingGrid()
        {
            // Setting Count to Fixed removes every data row and keeps the header rows. The
            // designer sets 11 rows, so with one fixed row the grid would otherwise start with 10
            // blank people.
            waitingGrid.Rows.Count = waitingGrid.Rows.Fixed;
            DisplayWaitingCount();
        }

        //清除已选人员表格
        private void ClearSelectedGrid()
        {
            selectedGrid.Rows.Count = selectedGrid.Rows.Fixed;
            DisplaySelectedCount();
        }

        //显示待选人数
        private void DisplayWaitingCount()
        {
            // The counter is all rows minus the header rows. For example, 6 rows with 1 fixed row
            // shows "5".
            txtWaitingCount.Text = System.Convert.ToString(this.waitingGrid.Rows.Count - waitingGrid.Rows.Fixed);
        }

        //显示已选人数
        private void DisplaySelectedCount()
        {
            txtSelectedCount.Text = System.Convert.ToString(selectedGrid.Rows.Count - selectedGrid.Rows.Fixed);
        }
        //插入增员人员列表DataSet
        private DataSet MakeIncrPsnListDataSet()
        {
            DataSet outputSet = new DataSet();
            // The invariant culture keeps the column handling of this table independent of the
            // operator's regional settings.
            outputSet.Locale = System.Globalization.CultureInfo.InvariantCulture;

            // Returns an empty table whose four columns match the four column names that
            // cmdSave_Click copies out of selectedGrid.
            DataTable dt = ControlCommon.makeDataTable(new string[] { "PsnSN", "CorpSN", "Dept_Id", "FeeReasonCode" });
            outputSet.Tables.Add(dt);
            return outputSet;
        }

        //显示人数
        private void SetCount()
        {
            DisplayWaitingCount();
            DisplaySelectedCount();
        }
        #endregion

        /// <summary>
        /// Moves rows from selectedGrid back to waitingGrid. This is the reverse of cmdAdd_Click
        /// and uses the same false flag.
        /// </summary>
        private void cmdDec_Click(object sender, System.EventArgs e)
        {
            ControlCommon.CopyDataFromSourceFlexGridToDestFlexGrid(this.selectedGrid, waitingGrid, false, true);

            //显示人数
            SetCount();
        }

        /// <summary>
        /// Validation runs before anything is sent: first an empty list, then a missing reason on
        /// any row, then people whose MEDPSNTYPE fails either BussinessLogicCommon check. The first
        /// failure shows a message and returns without saving.
        /// </summary>
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                //检验已选人员表格是否为空
                if (selectedGrid.Rows.Count == selectedGrid.Rows.Fixed)
                {
                    System.Windows.Forms.MessageBox.Show(this, "没有要增员的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //检验已选人员中变更原因是否有未填写的项
                string outwardPsnStr = string.Empty;
                string idcard;
                string psnName;
                // The reason check returns at the first row that has no reason. So the message
                // about people placed elsewhere appears only when every row already has a reason.
                for (int i = selectedGrid.Rows.Fixed; i < selectedGrid.Rows.Count; i++)
                {
                    if (selectedGrid.Rows[i]["FeeReasonCode"].ToString().Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            this, "请选择增员原因！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Marks the first row with no reason so the operator can find it in the
                        // list.
                        selectedGrid.Rows[i].Selected = true;
                        return;
                    }
                    if (BussinessLogicCommon.IsOutwardPsn(selectedGrid.Rows[i]["MEDPSNTYPE"].ToString().Trim())
                        || BussinessLogicCommon.IsYidiOld(selectedGrid.Rows[i]["MEDPSNTYPE"].ToString().Trim()))
                    {
                        idcard = selectedGrid.Rows[i]["IDCard"].ToString().Trim();
                        psnName = selectedGrid.Rows[i]["Psn_Name"].ToString().Trim();
                        // Adds a semicolon only after the first entry. For example, two people
                        // give "A_111;B_222", not a list that starts with a semicolon.
                        outwardPsnStr += (string.IsNullOrEmpty(outwardPsnStr) ? "" : ";") + psnName + "_" + idcard;
                    }
                }
                if (!string.IsNullOrEmpty(outwardPsnStr))
                {
                    System.Windows.Forms.MessageBox.Show(
                        this, "以下人员是异地安置人员：" + outwardPsnStr + ",请先修改\"医疗参保人员类别\"后增员！", "提示"
                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //备好存储数据
                DataSet personDataSet = MakeIncrPsnListDataSet();
                // Copies the listed columns of every row in selectedGrid into the table built just
                // above.
                ControlCommon.FillDataSetWithFlexGridData(personDataSet,
                    new string[] { "PsnSN", "CorpSN", "Dept_ID", "FeeReasonCode" }, selectedGrid);

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                // If this call throws, the catch resets the cursor and the wait window and keeps
                // selectedGrid unchanged, so the same people can be saved again.
                psnChgFacade.SavePersonIncrease(personDataSet);
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                System.Windows.Forms.MessageBox.Show(this, "增员信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Only the selected list is cleared after a successful save. People still waiting
                // remain in waitingGrid.
                ClearSelectedGrid();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "错误提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }

        private void btnSelAll_Click(object sender, System.EventArgs e)
        {
            // The true third argument sends the whole selected list back, not just the highlighted
            // rows, matching btnSelAllR_Click in the other direction.
            ControlCommon.CopyDataFromSourceFlexGridToDestFlexGrid(selectedGrid, waitingGrid, true, true);

            //显示人数
            SetCount();
        }

        private void cmdQuery_Click(object sender, System.EventArgs e)
        {
            try
            {
                //判断单位是否选择
                if (cboCorp.SelectedIndex < 0)
                {
                    System.Windows.Forms.MessageBox.Show(this,
                        "请选择要进行增员操作的单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.OpenCombo();
                    cboCorp.Focus();
                    return;
                }
                //查询条件
                QueryInfo qInfo = new QueryInfo();
                // The company value is always sent. The department, ID card, name and status are
                // added only when they have a value, so blank fields do not narrow the search.
                qInfo.setCORPSN(cboCorp.SelectedValue.ToString());

                if (!this.cboDept.ValueIsDbNull)
                {
                    qInfo.setDEPT_ID(cboDept.Value.ToString());
                }
                if (!string.IsNullOrEmpty(txtIdCard.Text.Trim()))
                {
                    qInfo.setIDCARD(txtIdCard.Text.Trim());
                }
                if (!string.IsNullOrEmpty(txtName.Text.Trim()))
                {
                    qInfo.setNAME(txtName.Text.Trim());
                }
                //入参状态查询
                if (cboJoinMethod.Text != "")
                {
                    // JOIN_STATIC_ALL is sent as-is too, so choosing "all" still passes a status
                    // code to the facade.
                    qInfo.setSTATUS(cboJoinMethod.SelectedValue.ToString());
                }
                // The row is added only after every setter has run, and then getDataTable passes
                // it to the facade.
                qInfo.addNewRow();

                // Both grids and the reason choice are reset before the query. Earlier results and
                // picks are gone even when the query finds nobody.
                ClearGrid();
                Cursor.Current = Cursors.WaitCursor;

                waitWindow.Show("正在查询数据......");
                dsPerson = psnChgFacade.GetPersonForIncrease( qInfo.getDataTable(), ClientCommon.Common.AppVersionInfo.App_info, ClientCommon.Common.OperatorInfo.CorpSn);

                // Only the first table is checked and used. A null result, a result with no tables
                // or one with no rows all lead to the same "nothing found" message.
                if (dsPerson != null && dsPerson.Tables.Count > 0 && dsPerson.Tables[0].Rows.Count > 0)
                {
                    FillWaitingGrid();
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    waitWindow.Hide();
                    System.Windows.Forms.MessageBox.Show(this, "没有查询到符合增员条件的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }
        private void FillWaitingGrid()
        {
            // Data rows start below the header rows. For example, with one fixed row and 3 people,
            // Count becomes 4 and rows 1 to 3 are filled.
            int startRow = waitingGrid.Rows.Fixed;//开始行

            if (dsPerson != null)
            {
                //得到实际查询到的人数
                int personCount = dsPerson.Tables[0].Rows.Count;

                if (personCount > 0)
                {
                    //表格行数
                    waitingGrid.Rows.Count = personCount + startRow;

                    for (int i = 0; i < personCount; i++)
                    {
                        // Each field is copied by column name as a string, and DBNull becomes an
                        // empty string. An empty FeeReasonCode is exactly what the save check
                        // rejects until cmdSet_Click assigns a reason.
                        this.waitingGrid[i + startRow, "PsnSN"] = dsPerson.Tables[0].Rows[i]["PsnSN"].ToString();
                        this.waitingGrid[i + startRow, "IDCard"] = dsPerson.Tables[0].Rows[i]["IDCard"].ToString();
                        this.waitingGrid[i + startRow, "Psn_Name"] = dsPerson.Tables[0].Rows[i]["Psn_Name"].ToString();
                        this.waitingGrid[i + startRow, "Corp_Name"] = dsPerson.Tables[0].Rows[i]["Corp_Name"].ToString();
                        this.waitingGrid[i + startRow, "Dept_Name"] = dsPerson.Tables[0].Rows[i]["Dept_Name"].ToString();
                        this.waitingGrid[i + startRow, "Sex"] = dsPerson.Tables[0].Rows[i]["Sex"].ToString();
                        this.waitingGrid[i + startRow, "FeePsnType"] = dsPerson.Tables[0].Rows[i]["FeePsnType"].ToString();
                        this.waitingGrid[i + startRow, "Psn_SS_State"] = dsPerson.Tables[0].Rows[i]["Psn_SS_State"].ToString();
                        this.waitingGrid[i + startRow, "CorpSN"] = dsPerson.Tables[0].Rows[i]["CorpSN"].ToString();
                        this.waitingGrid[i + startRow, "Dept_ID"] = dsPerson.Tables[0].Rows[i]["Dept_ID"].ToString();
                        this.waitingGrid[i + startRow, "FeeReasonCode"] = dsPerson.Tables[0].Rows[i]["FeeReasonCode"].ToString();
                        this.waitingGrid[i + startRow, "FeeReasonName"] = dsPerson.Tables[0].Rows[i]["FeeReasonName"].ToString();
                        this.waitingGrid[i + startRow, "PersonFeeReasonCode"] = dsPerson.Tables[0].Rows[i]["PersonFeeReasonCode"].ToString();
                        this.waitingGrid[i + startRow, "MEDPSNTYPE"] = dsPerson.Tables[0].Rows[i]["MEDPSNTYPE"].ToString();
                    }

                    // Only the waiting counter is updated, because ClearGrid has already set the
                    // selected counter to zero.
                    DisplayWaitingCount();
                }
            }
        }


        private void btnSelAllR_Click(object sender, System.EventArgs e)
        {
            // Moves every waiting row into selectedGrid, using the same copy call as cmdAdd_Click
            // but with true as the third argument.
            ControlCommon.CopyDataFromSourceFlexGridToDestFlexGrid(waitingGrid, selectedGrid, true, true);

            //显示人数
            SetCount();
        }

        private void cboCorp_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // This returns early when no company is selected, as happens after cboCorp_TextChanged
            // resets the index, so SelectedValue is only read when a row is chosen.
            if (cboCorp.SelectedIndex < 0)
                return;

            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        private void cmdSet_Click(object sender, System.EventArgs e)
        {
            // Works on the highlighted rows of selectedGrid, which uses ListBox selection, not on
            // every row in it.
            C1.Win.C1FlexGrid.RowCollection rows = this.selectedGrid.Rows.Selected;
            int j = rows.Count;

            if (j == 0)
            {
                 System.Windows.Forms.MessageBox.Show(this, "请选择要批量设置增员原因的人员！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 return;
            }

            if (cboIncreaseReason.SelectedIndex < 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "请选择增员原因！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The check runs row by row. If a row fails it, the loop stops, and rows that came
            // earlier in the selection keep the reason already written to them.
            for (int i = 0; i < j; i++)
            {
                //续保人员不可以设置增员原因为“新参统”
                if (this.selectedGrid[rows[i].Index, "PersonFeeReasonCode"].ToString() == "1"
                    && cboIncreaseReason.SelectedValue.ToString() == "12")
                {
                    System.Windows.Forms.MessageBox.Show(this, "续保人员的“个人缴费（含恢复）原因”不可选择“新参统”！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The code and the shown name are written together, so the visible FeeReasonName
                // matches the FeeReasonCode that cmdSave_Click sends.
                this.selectedGrid[rows[i].Index, "FeeReasonCode"] = cboIncreaseReason.SelectedValue.ToString();
                this.selectedGrid[rows[i].Index, "FeeReasonName"] = cboIncreaseReason.SelectedText;
            }
            return;
        }

        private void cmdClear_Click(object sender, System.EventArgs e)
        {
            ClearGrid();
            txtIdCard.Text = "";
            txtName.Text = "";
            // Blanking the text fires cboCorp_TextChanged, which also clears the selection, the
            // department value and the department tree.
            cboCorp.Text = "";
            cboDept.Text = "";
            // Puts the status filter back to its load-time default.
            cboJoinMethod.SelectedValue = JOIN_STATIC_ALL;
        }

        private void cboCorp_TextChanged(object sender, EventArgs e)
        {
            // When the company text is emptied, everything that depends on the company is dropped.
            // The selection, department value and tree nodes are cleared, so departments of the
            // previous company can neither be shown nor sent.
            if (string.IsNullOrEmpty(cboCorp.Text.Trim()))
            {
                cboCorp.SelectedIndex = -1;
                cboDept.Value = null;
                cboDept.Text = string.Empty;
                treeViewForm.DropDownTreeView.Nodes.Clear();
            }
        }

        private void cboDept_TextChanged(object sender, EventArgs e)
        {
            // Resets Value along with the text, so a blanked department box does not keep its
            // earlier value for the next query.
            if (string.IsNullOrEmpty(cboDept.Text.Trim()))
            {
                cboDept.Value = null;
                cboDept.Text = string.Empty;
            }
        }

    }
}
