namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    partial class DiagnosisAndTreatExchangeInfoInputForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosisAndTreatExchangeInfoInputForm));
            this.lbName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSex = new System.Windows.Forms.Label();
            this.lbMedPsnType = new System.Windows.Forms.Label();
            this.lbSsn = new System.Windows.Forms.Label();
            this.lbCorpName = new System.Windows.Forms.Label();
            this.lbIdCard = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.cboMedicalType = new C1.Win.C1List.C1Combo();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtMedPsnType = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCorpName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtSpecInput = new System.Windows.Forms.Button();
            this.btnDiaInput = new System.Windows.Forms.Button();
            this.btnGenApproveTab = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.c1Combo2 = new C1.Win.C1List.C1Combo();
            this.c1TextBox1 = new C1.Win.C1Input.C1TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.c1DateEdit1 = new C1.Win.C1Input.C1DateEdit();
            this.c1Combo3 = new C1.Win.C1List.C1Combo();
            this.c1Combo4 = new C1.Win.C1List.C1Combo();
            this.c1TextBox2 = new C1.Win.C1Input.C1TextBox();
            this.c1TextBox3 = new C1.Win.C1Input.C1TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpExchangeInfo = new System.Windows.Forms.GroupBox();
            this.grdExchangeInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkSelectedAll = new System.Windows.Forms.CheckBox();
            this.txtSelectedCount = new C1.Win.C1Input.C1TextBox();
            this.txtCountDetail = new C1.Win.C1Input.C1TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtFeeSum = new C1.Win.C1Input.C1NumericEdit();
            this.label38 = new System.Windows.Forms.Label();
            this.txtBillCountSum = new C1.Win.C1Input.C1NumericEdit();
            this.label37 = new System.Windows.Forms.Label();
            this.grpBillInfo = new System.Windows.Forms.GroupBox();
            this.txtElectronicInfo_Date = new C1.Win.C1Input.C1DateEdit();
            this.txtElectronicInfo_Check = new C1.Win.C1Input.C1TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_FEE = new C1.Win.C1Input.C1NumericEdit();
            this.label44 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_NO = new C1.Win.C1Input.C1TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_CODE = new C1.Win.C1Input.C1TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.cboHospital = new C1.Win.C1List.C1Combo();
            this.txtSummary = new C1.Win.C1Input.C1NumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtOccurDate = new C1.Win.C1Input.C1DateEdit();
            this.cboZhenLiaoItem = new C1.Win.C1List.C1Combo();
            this.cboOtherCitiesType = new C1.Win.C1List.C1Combo();
            this.txtBillCount = new C1.Win.C1Input.C1TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1DateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpExchangeInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetail)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCountSum)).BeginInit();
            this.grpBillInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZhenLiaoItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(304, 19);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 12);
            this.lbName.TabIndex = 2;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(503, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 12;
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSex
            // 
            this.lbSex.AutoSize = true;
            this.lbSex.Location = new System.Drawing.Point(527, 19);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(29, 12);
            this.lbSex.TabIndex = 4;
            this.lbSex.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbMedPsnType
            // 
            this.lbMedPsnType.AutoSize = true;
            this.lbMedPsnType.Location = new System.Drawing.Point(21, 69);
            this.lbMedPsnType.Name = "lbMedPsnType";
            this.lbMedPsnType.Size = new System.Drawing.Size(101, 12);
            this.lbMedPsnType.TabIndex = 10;
            this.lbMedPsnType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSsn
            // 
            this.lbSsn.AutoSize = true;
            this.lbSsn.Location = new System.Drawing.Point(443, 44);
            this.lbSsn.Name = "lbSsn";
            this.lbSsn.Size = new System.Drawing.Size(113, 12);
            this.lbSsn.TabIndex = 8;
            this.lbSsn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbCorpName
            // 
            this.lbCorpName.AutoSize = true;
            this.lbCorpName.Location = new System.Drawing.Point(69, 44);
            this.lbCorpName.Name = "lbCorpName";
            this.lbCorpName.Size = new System.Drawing.Size(53, 12);
            this.lbCorpName.TabIndex = 6;
            this.lbCorpName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbIdCard
            // 
            this.lbIdCard.AutoSize = true;
            this.lbIdCard.ForeColor = System.Drawing.Color.Blue;
            this.lbIdCard.Location = new System.Drawing.Point(45, 19);
            this.lbIdCard.Name = "lbIdCard";
            this.lbIdCard.Size = new System.Drawing.Size(77, 12);
            this.lbIdCard.TabIndex = 0;
            this.lbIdCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(200, 100);
            this.pnlBottom.TabIndex = 0;
            // 
            // groupSearch
            // 
            this.groupSearch.Controls.Add(this.txtIDCard);
            this.groupSearch.Controls.Add(this.cboMedicalType);
            this.groupSearch.Controls.Add(this.txtSSN);
            this.groupSearch.Controls.Add(this.label2);
            this.groupSearch.Controls.Add(this.label3);
            this.groupSearch.Controls.Add(this.label4);
            this.groupSearch.Controls.Add(this.txtName);
            this.groupSearch.Controls.Add(this.txtMedPsnType);
            this.groupSearch.Controls.Add(this.label5);
            this.groupSearch.Controls.Add(this.label6);
            this.groupSearch.Controls.Add(this.label7);
            this.groupSearch.Controls.Add(this.txtSex);
            this.groupSearch.Controls.Add(this.label8);
            this.groupSearch.Controls.Add(this.txtCorpName);
            this.groupSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSearch.Location = new System.Drawing.Point(3, 3);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Size = new System.Drawing.Size(791, 94);
            this.groupSearch.TabIndex = 0;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "查询条件";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIDCard.Location = new System.Drawing.Point(124, 12);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(156, 21);
            this.txtIDCard.TabIndex = 1;
            // 
            // cboMedicalType
            // 
            this.cboMedicalType.AddItemSeparator = ';';
            this.cboMedicalType.Caption = "";
            this.cboMedicalType.CaptionHeight = 17;
            this.cboMedicalType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboMedicalType.ColumnCaptionHeight = 18;
            this.cboMedicalType.ColumnFooterHeight = 18;
            this.cboMedicalType.ColumnHeaders = false;
            this.cboMedicalType.ContentHeight = 16;
            this.cboMedicalType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboMedicalType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboMedicalType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboMedicalType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMedicalType.EditorHeight = 16;
            this.cboMedicalType.Enabled = false;
            this.cboMedicalType.ExtendRightColumn = true;
            this.cboMedicalType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMedicalType.Images"))));
            this.cboMedicalType.ItemHeight = 15;
            this.cboMedicalType.Location = new System.Drawing.Point(558, 61);
            this.cboMedicalType.MatchEntryTimeout = ((long)(2000));
            this.cboMedicalType.MaxDropDownItems = ((short)(5));
            this.cboMedicalType.MaxLength = 32767;
            this.cboMedicalType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMedicalType.Name = "cboMedicalType";
            this.cboMedicalType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMedicalType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMedicalType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboMedicalType.Size = new System.Drawing.Size(123, 22);
            this.cboMedicalType.TabIndex = 13;
            this.cboMedicalType.PropBag = resources.GetString("cboMedicalType.PropBag");
            // 
            // txtSSN
            // 
            this.txtSSN.Location = new System.Drawing.Point(558, 37);
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ReadOnly = true;
            this.txtSSN.Size = new System.Drawing.Size(123, 21);
            this.txtSSN.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "姓名";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(499, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "就诊类别";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(523, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "性别";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(335, 12);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(86, 21);
            this.txtName.TabIndex = 3;
            // 
            // txtMedPsnType
            // 
            this.txtMedPsnType.Location = new System.Drawing.Point(124, 62);
            this.txtMedPsnType.Name = "txtMedPsnType";
            this.txtMedPsnType.ReadOnly = true;
            this.txtMedPsnType.Size = new System.Drawing.Size(297, 21);
            this.txtMedPsnType.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "医疗参保人员类别";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(439, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "社会保险登记证编码";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(65, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "单位名称";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtSex
            // 
            this.txtSex.Location = new System.Drawing.Point(558, 12);
            this.txtSex.Name = "txtSex";
            this.txtSex.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(123, 21);
            this.txtSex.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(41, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "公民身份号码";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtCorpName
            // 
            this.txtCorpName.Location = new System.Drawing.Point(124, 37);
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.ReadOnly = true;
            this.txtCorpName.Size = new System.Drawing.Size(297, 21);
            this.txtCorpName.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.txtSpecInput);
            this.panel1.Controls.Add(this.btnDiaInput);
            this.panel1.Controls.Add(this.btnGenApproveTab);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 388);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(791, 57);
            this.panel1.TabIndex = 2;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Enabled = false;
            this.btnNew.Location = new System.Drawing.Point(132, 15);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(56, 27);
            this.btnNew.TabIndex = 2;
            this.btnNew.Tag = "1";
            this.btnNew.Text = "新增[&N]";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(20, 15);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(56, 27);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(717, 15);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(56, 27);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(76, 15);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(56, 27);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(188, 15);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(56, 27);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除[&D]";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtSpecInput
            // 
            this.txtSpecInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSpecInput.Location = new System.Drawing.Point(575, 15);
            this.txtSpecInput.Name = "txtSpecInput";
            this.txtSpecInput.Size = new System.Drawing.Size(142, 27);
            this.txtSpecInput.TabIndex = 8;
            this.txtSpecInput.Text = "录入门诊特殊病费用[&T]";
            this.txtSpecInput.Click += new System.EventHandler(this.txtSpecInput_Click);
            // 
            // btnDiaInput
            // 
            this.btnDiaInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDiaInput.Location = new System.Drawing.Point(448, 15);
            this.btnDiaInput.Name = "btnDiaInput";
            this.btnDiaInput.Size = new System.Drawing.Size(127, 27);
            this.btnDiaInput.TabIndex = 7;
            this.btnDiaInput.Text = "录入普通门诊费用[&I]";
            this.btnDiaInput.Click += new System.EventHandler(this.btnDiaInput_Click);
            // 
            // btnGenApproveTab
            // 
            this.btnGenApproveTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenApproveTab.Enabled = false;
            this.btnGenApproveTab.Location = new System.Drawing.Point(356, 15);
            this.btnGenApproveTab.Name = "btnGenApproveTab";
            this.btnGenApproveTab.Size = new System.Drawing.Size(92, 27);
            this.btnGenApproveTab.TabIndex = 6;
            this.btnGenApproveTab.Text = "生成审核单[&G]";
            this.btnGenApproveTab.Click += new System.EventHandler(this.btnGenApproveTab_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(244, 15);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(56, 27);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "编辑[&E]";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(300, 15);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(56, 27);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // c1Combo2
            // 
            this.c1Combo2.AddItemSeparator = ';';
            this.c1Combo2.Caption = "";
            this.c1Combo2.CaptionHeight = 17;
            this.c1Combo2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.c1Combo2.ColumnCaptionHeight = 18;
            this.c1Combo2.ColumnFooterHeight = 18;
            this.c1Combo2.ColumnHeaders = false;
            this.c1Combo2.ContentHeight = 16;
            this.c1Combo2.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.c1Combo2.EditorBackColor = System.Drawing.SystemColors.Window;
            this.c1Combo2.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c1Combo2.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.c1Combo2.EditorHeight = 16;
            this.c1Combo2.ExtendRightColumn = true;
            this.c1Combo2.Images.Add(((System.Drawing.Image)(resources.GetObject("c1Combo2.Images"))));
            this.c1Combo2.ItemHeight = 15;
            this.c1Combo2.Location = new System.Drawing.Point(93, 17);
            this.c1Combo2.MatchEntryTimeout = ((long)(2000));
            this.c1Combo2.MaxDropDownItems = ((short)(5));
            this.c1Combo2.MaxLength = 32767;
            this.c1Combo2.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.c1Combo2.Name = "c1Combo2";
            this.c1Combo2.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.c1Combo2.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.c1Combo2.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.c1Combo2.Size = new System.Drawing.Size(260, 22);
            this.c1Combo2.TabIndex = 1;
            this.c1Combo2.PropBag = resources.GetString("c1Combo2.PropBag");
            // 
            // c1TextBox1
            // 
            this.c1TextBox1.Enabled = false;
            this.c1TextBox1.Location = new System.Drawing.Point(281, 88);
            this.c1TextBox1.MaxLength = 20;
            this.c1TextBox1.Name = "c1TextBox1";
            this.c1TextBox1.Size = new System.Drawing.Size(198, 21);
            this.c1TextBox1.TabIndex = 14;
            this.c1TextBox1.Tag = null;
            this.c1TextBox1.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.c1TextBox1.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(359, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(120, 16);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "显示全部医疗机构";
            // 
            // c1DateEdit1
            // 
            this.c1DateEdit1.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.c1DateEdit1.Calendar.BoldedDates = new System.DateTime[0];
            this.c1DateEdit1.Calendar.ClearText = "&Clear";
            this.c1DateEdit1.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c1DateEdit1.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.c1DateEdit1.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.c1DateEdit1.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.c1DateEdit1.Calendar.TodayText = "&Today";
            this.c1DateEdit1.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.c1DateEdit1.CustomFormat = "yyyy-MM-dd";
            this.c1DateEdit1.EmptyAsNull = true;
            this.c1DateEdit1.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.c1DateEdit1.Location = new System.Drawing.Point(93, 41);
            this.c1DateEdit1.Name = "c1DateEdit1";
            this.c1DateEdit1.Size = new System.Drawing.Size(111, 21);
            this.c1DateEdit1.TabIndex = 4;
            this.c1DateEdit1.Tag = null;
            this.c1DateEdit1.TrimStart = true;
            this.c1DateEdit1.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.c1DateEdit1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // c1Combo3
            // 
            this.c1Combo3.AddItemSeparator = ';';
            this.c1Combo3.Caption = "";
            this.c1Combo3.CaptionHeight = 17;
            this.c1Combo3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.c1Combo3.ColumnCaptionHeight = 18;
            this.c1Combo3.ColumnFooterHeight = 18;
            this.c1Combo3.ColumnHeaders = false;
            this.c1Combo3.ContentHeight = 16;
            this.c1Combo3.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.c1Combo3.EditorBackColor = System.Drawing.SystemColors.Window;
            this.c1Combo3.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c1Combo3.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.c1Combo3.EditorHeight = 16;
            this.c1Combo3.ExtendRightColumn = true;
            this.c1Combo3.Images.Add(((System.Drawing.Image)(resources.GetObject("c1Combo3.Images"))));
            this.c1Combo3.ItemHeight = 15;
            this.c1Combo3.Location = new System.Drawing.Point(281, 64);
            this.c1Combo3.MatchEntryTimeout = ((long)(2000));
            this.c1Combo3.MaxDropDownItems = ((short)(5));
            this.c1Combo3.MaxLength = 32767;
            this.c1Combo3.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.c1Combo3.Name = "c1Combo3";
            this.c1Combo3.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.c1Combo3.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.c1Combo3.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.c1Combo3.Size = new System.Drawing.Size(198, 22);
            this.c1Combo3.TabIndex = 10;
            this.c1Combo3.PropBag = resources.GetString("c1Combo3.PropBag");
            // 
            // c1Combo4
            // 
            this.c1Combo4.AddItemSeparator = ';';
            this.c1Combo4.Caption = "";
            this.c1Combo4.CaptionHeight = 17;
            this.c1Combo4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.c1Combo4.ColumnCaptionHeight = 18;
            this.c1Combo4.ColumnFooterHeight = 18;
            this.c1Combo4.ColumnHeaders = false;
            this.c1Combo4.ContentHeight = 16;
            this.c1Combo4.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.c1Combo4.EditorBackColor = System.Drawing.SystemColors.Window;
            this.c1Combo4.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c1Combo4.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.c1Combo4.EditorHeight = 16;
            this.c1Combo4.ExtendRightColumn = true;
            this.c1Combo4.Images.Add(((System.Drawing.Image)(resources.GetObject("c1Combo4.Images"))));
            this.c1Combo4.ItemHeight = 15;
            this.c1Combo4.Location = new System.Drawing.Point(93, 64);
            this.c1Combo4.MatchEntryTimeout = ((long)(2000));
            this.c1Combo4.MaxDropDownItems = ((short)(5));
            this.c1Combo4.MaxLength = 32767;
            this.c1Combo4.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.c1Combo4.Name = "c1Combo4";
            this.c1Combo4.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.c1Combo4.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.c1Combo4.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.c1Combo4.Size = new System.Drawing.Size(111, 22);
            this.c1Combo4.TabIndex = 8;
            this.c1Combo4.PropBag = resources.GetString("c1Combo4.PropBag");
            // 
            // c1TextBox2
            // 
            this.c1TextBox2.Location = new System.Drawing.Point(281, 41);
            this.c1TextBox2.MaxLength = 20;
            this.c1TextBox2.Name = "c1TextBox2";
            this.c1TextBox2.Size = new System.Drawing.Size(198, 21);
            this.c1TextBox2.TabIndex = 6;
            this.c1TextBox2.Tag = null;
            this.c1TextBox2.TrimStart = true;
            this.c1TextBox2.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            // 
            // c1TextBox3
            // 
            this.c1TextBox3.CustomFormat = "##0";
            this.c1TextBox3.DataType = typeof(int);
            this.c1TextBox3.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.c1TextBox3.Location = new System.Drawing.Point(93, 88);
            this.c1TextBox3.MaxLength = 3;
            this.c1TextBox3.Name = "c1TextBox3";
            this.c1TextBox3.NullText = "0";
            this.c1TextBox3.Size = new System.Drawing.Size(111, 21);
            this.c1TextBox3.TabIndex = 12;
            this.c1TextBox3.Tag = null;
            this.c1TextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.c1TextBox3.Value = 0;
            this.c1TextBox3.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 97);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grpExchangeInfo);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grpBillInfo);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(791, 291);
            this.splitContainer1.SplitterDistance = 359;
            this.splitContainer1.TabIndex = 1;
            // 
            // grpExchangeInfo
            // 
            this.grpExchangeInfo.Controls.Add(this.grdExchangeInfo);
            this.grpExchangeInfo.Controls.Add(this.panel3);
            this.grpExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExchangeInfo.Location = new System.Drawing.Point(3, 3);
            this.grpExchangeInfo.Name = "grpExchangeInfo";
            this.grpExchangeInfo.Size = new System.Drawing.Size(353, 223);
            this.grpExchangeInfo.TabIndex = 0;
            this.grpExchangeInfo.TabStop = false;
            this.grpExchangeInfo.Text = "交易信息";
            // 
            // grdExchangeInfo
            // 
            this.grdExchangeInfo.AutoGenerateColumns = false;
            this.grdExchangeInfo.ColumnInfo = resources.GetString("grdExchangeInfo.ColumnInfo");
            this.grdExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExchangeInfo.Location = new System.Drawing.Point(3, 17);
            this.grdExchangeInfo.Name = "grdExchangeInfo";
            this.grdExchangeInfo.Rows.Count = 11;
            this.grdExchangeInfo.Rows.DefaultSize = 18;
            this.grdExchangeInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdExchangeInfo.Size = new System.Drawing.Size(347, 171);
            this.grdExchangeInfo.StyleInfo = resources.GetString("grdExchangeInfo.StyleInfo");
            this.grdExchangeInfo.TabIndex = 0;
            this.grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);
            this.grdExchangeInfo.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdExchangeInfo_CellChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkSelectedAll);
            this.panel3.Controls.Add(this.txtSelectedCount);
            this.panel3.Controls.Add(this.txtCountDetail);
            this.panel3.Controls.Add(this.label35);
            this.panel3.Controls.Add(this.label39);
            this.panel3.Controls.Add(this.label36);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 188);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(347, 32);
            this.panel3.TabIndex = 1;
            // 
            // chkSelectedAll
            // 
            this.chkSelectedAll.AutoSize = true;
            this.chkSelectedAll.Location = new System.Drawing.Point(200, 8);
            this.chkSelectedAll.Name = "chkSelectedAll";
            this.chkSelectedAll.Size = new System.Drawing.Size(48, 16);
            this.chkSelectedAll.TabIndex = 5;
            this.chkSelectedAll.Text = "全选";
            this.chkSelectedAll.UseVisualStyleBackColor = true;
            this.chkSelectedAll.CheckedChanged += new System.EventHandler(this.chkSelectedAll_CheckedChanged);
            // 
            // txtSelectedCount
            // 
            this.txtSelectedCount.ForeColor = System.Drawing.Color.Red;
            this.txtSelectedCount.Location = new System.Drawing.Point(118, 6);
            this.txtSelectedCount.Name = "txtSelectedCount";
            this.txtSelectedCount.ReadOnly = true;
            this.txtSelectedCount.Size = new System.Drawing.Size(60, 21);
            this.txtSelectedCount.TabIndex = 3;
            this.txtSelectedCount.Tag = null;
            // 
            // txtCountDetail
            // 
            this.txtCountDetail.ForeColor = System.Drawing.Color.Red;
            this.txtCountDetail.Location = new System.Drawing.Point(26, 7);
            this.txtCountDetail.Name = "txtCountDetail";
            this.txtCountDetail.ReadOnly = true;
            this.txtCountDetail.Size = new System.Drawing.Size(42, 21);
            this.txtCountDetail.TabIndex = 1;
            this.txtCountDetail.Tag = null;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Blue;
            this.label35.Location = new System.Drawing.Point(9, 11);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(17, 12);
            this.label35.TabIndex = 0;
            this.label35.Text = "共";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Blue;
            this.label39.Location = new System.Drawing.Point(182, 10);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(17, 12);
            this.label39.TabIndex = 4;
            this.label39.Text = "条";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.Blue;
            this.label36.Location = new System.Drawing.Point(72, 11);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(47, 12);
            this.label36.TabIndex = 2;
            this.label36.Text = "条,选择";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtFeeSum);
            this.panel2.Controls.Add(this.label38);
            this.panel2.Controls.Add(this.txtBillCountSum);
            this.panel2.Controls.Add(this.label37);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 226);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(353, 62);
            this.panel2.TabIndex = 1;
            // 
            // txtFeeSum
            // 
            this.txtFeeSum.CustomFormat = "######0.00";
            this.txtFeeSum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtFeeSum.GapHeight = 0;
            this.txtFeeSum.Location = new System.Drawing.Point(95, 33);
            this.txtFeeSum.MaxLength = 12;
            this.txtFeeSum.Name = "txtFeeSum";
            this.txtFeeSum.NullText = "0.00";
            this.txtFeeSum.ReadOnly = true;
            this.txtFeeSum.Size = new System.Drawing.Size(98, 21);
            this.txtFeeSum.TabIndex = 3;
            this.txtFeeSum.Tag = "0100";
            this.txtFeeSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFeeSum.TrimStart = true;
            this.txtFeeSum.UserCultureOverride = false;
            this.txtFeeSum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtFeeSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(3, 36);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(89, 12);
            this.label38.TabIndex = 2;
            this.label38.Text = "费用总金额合计";
            this.label38.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtBillCountSum
            // 
            this.txtBillCountSum.CustomFormat = "######0";
            this.txtBillCountSum.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.Integer;
            this.txtBillCountSum.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText)
                        | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull)
                        | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart)
                        | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.txtBillCountSum.GapHeight = 0;
            this.txtBillCountSum.Location = new System.Drawing.Point(95, 7);
            this.txtBillCountSum.MaxLength = 12;
            this.txtBillCountSum.Name = "txtBillCountSum";
            this.txtBillCountSum.NullText = "0";
            this.txtBillCountSum.ReadOnly = true;
            this.txtBillCountSum.Size = new System.Drawing.Size(98, 21);
            this.txtBillCountSum.TabIndex = 1;
            this.txtBillCountSum.Tag = "0100";
            this.txtBillCountSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillCountSum.TrimStart = true;
            this.txtBillCountSum.UserCultureOverride = false;
            this.txtBillCountSum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBillCountSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(13, 10);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 12);
            this.label37.TabIndex = 0;
            this.label37.Text = "单据张数合计";
            this.label37.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // grpBillInfo
            // 
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Date);
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Check);
            this.grpBillInfo.Controls.Add(this.label11);
            this.grpBillInfo.Controls.Add(this.label43);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_FEE);
            this.grpBillInfo.Controls.Add(this.label44);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_NO);
            this.grpBillInfo.Controls.Add(this.label42);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_CODE);
            this.grpBillInfo.Controls.Add(this.label63);
            this.grpBillInfo.Controls.Add(this.label34);
            this.grpBillInfo.Controls.Add(this.cboHospital);
            this.grpBillInfo.Controls.Add(this.txtSummary);
            this.grpBillInfo.Controls.Add(this.label10);
            this.grpBillInfo.Controls.Add(this.label9);
            this.grpBillInfo.Controls.Add(this.label17);
            this.grpBillInfo.Controls.Add(this.label21);
            this.grpBillInfo.Controls.Add(this.label33);
            this.grpBillInfo.Controls.Add(this.txtOccurDate);
            this.grpBillInfo.Controls.Add(this.cboZhenLiaoItem);
            this.grpBillInfo.Controls.Add(this.cboOtherCitiesType);
            this.grpBillInfo.Controls.Add(this.txtBillCount);
            this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBillInfo.Location = new System.Drawing.Point(3, 3);
            this.grpBillInfo.Name = "grpBillInfo";
            this.grpBillInfo.Size = new System.Drawing.Size(422, 285);
            this.grpBillInfo.TabIndex = 0;
            this.grpBillInfo.TabStop = false;
            this.grpBillInfo.Text = "单据信息";
            // 
            // txtElectronicInfo_Date
            // 
            this.txtElectronicInfo_Date.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtElectronicInfo_Date.Calendar.BoldedDates = new System.DateTime[0];
            this.txtElectronicInfo_Date.Calendar.ClearText = "&Clear";
            this.txtElectronicInfo_Date.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtElectronicInfo_Date.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtElectronicInfo_Date.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtElectronicInfo_Date.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtElectronicInfo_Date.Calendar.TodayText = "&Today";
            this.txtElectronicInfo_Date.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtElectronicInfo_Date.CustomFormat = "yyyy-MM-dd";
            this.txtElectronicInfo_Date.EmptyAsNull = true;
            this.txtElectronicInfo_Date.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInfo_Date.Location = new System.Drawing.Point(157, 202);
            this.txtElectronicInfo_Date.Name = "txtElectronicInfo_Date";
            this.txtElectronicInfo_Date.Size = new System.Drawing.Size(200, 21);
            this.txtElectronicInfo_Date.TabIndex = 57;
            this.txtElectronicInfo_Date.Tag = null;
            this.txtElectronicInfo_Date.TrimStart = true;
            this.txtElectronicInfo_Date.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtElectronicInfo_Date.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtElectronicInfo_Check
            // 
            this.txtElectronicInfo_Check.Location = new System.Drawing.Point(157, 177);
            this.txtElectronicInfo_Check.MaxLength = 6;
            this.txtElectronicInfo_Check.Name = "txtElectronicInfo_Check";
            this.txtElectronicInfo_Check.Size = new System.Drawing.Size(200, 21);
            this.txtElectronicInfo_Check.TabIndex = 56;
            this.txtElectronicInfo_Check.Tag = null;
            this.txtElectronicInfo_Check.TrimStart = true;
            this.txtElectronicInfo_Check.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(98, 206);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 53;
            this.label11.Text = "开票日期";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(62, 181);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 12);
            this.label43.TabIndex = 49;
            this.label43.Text = "电子发票校验码";
            // 
            // txtElectronicInvoice_FEE
            // 
            this.txtElectronicInvoice_FEE.CustomFormat = "#######0.00";
            this.txtElectronicInvoice_FEE.EmptyAsNull = true;
            this.txtElectronicInvoice_FEE.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInvoice_FEE.GapHeight = 0;
            this.txtElectronicInvoice_FEE.Location = new System.Drawing.Point(157, 153);
            this.txtElectronicInvoice_FEE.MaxLength = 12;
            this.txtElectronicInvoice_FEE.Name = "txtElectronicInvoice_FEE";
            this.txtElectronicInvoice_FEE.Size = new System.Drawing.Size(200, 21);
            this.txtElectronicInvoice_FEE.TabIndex = 48;
            this.txtElectronicInvoice_FEE.Tag = null;
            this.txtElectronicInvoice_FEE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtElectronicInvoice_FEE.TrimStart = true;
            this.txtElectronicInvoice_FEE.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(74, 158);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(77, 12);
            this.label44.TabIndex = 47;
            this.label44.Text = "电子发票金额";
            // 
            // txtElectronicInvoice_NO
            // 
            this.txtElectronicInvoice_NO.Location = new System.Drawing.Point(157, 131);
            this.txtElectronicInvoice_NO.MaxLength = 10;
            this.txtElectronicInvoice_NO.Name = "txtElectronicInvoice_NO";
            this.txtElectronicInvoice_NO.Size = new System.Drawing.Size(200, 21);
            this.txtElectronicInvoice_NO.TabIndex = 46;
            this.txtElectronicInvoice_NO.Tag = null;
            this.txtElectronicInvoice_NO.TrimStart = true;
            this.txtElectronicInvoice_NO.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(74, 135);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(77, 12);
            this.label42.TabIndex = 45;
            this.label42.Text = "电子发票号码";
            // 
            // txtElectronicInvoice_CODE
            // 
            this.txtElectronicInvoice_CODE.Location = new System.Drawing.Point(157, 110);
            this.txtElectronicInvoice_CODE.MaxLength = 8;
            this.txtElectronicInvoice_CODE.Name = "txtElectronicInvoice_CODE";
            this.txtElectronicInvoice_CODE.Size = new System.Drawing.Size(200, 21);
            this.txtElectronicInvoice_CODE.TabIndex = 44;
            this.txtElectronicInvoice_CODE.Tag = null;
            this.txtElectronicInvoice_CODE.TrimStart = true;
            this.txtElectronicInvoice_CODE.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(74, 114);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(77, 12);
            this.label63.TabIndex = 43;
            this.label63.Text = "电子发票代码";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Blue;
            this.label34.Location = new System.Drawing.Point(72, 19);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 12);
            this.label34.TabIndex = 11;
            this.label34.Text = "外埠医院级别";
            this.label34.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboHospital
            // 
            this.cboHospital.AddItemSeparator = ';';
            this.cboHospital.Caption = "";
            this.cboHospital.CaptionHeight = 17;
            this.cboHospital.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHospital.ColumnCaptionHeight = 18;
            this.cboHospital.ColumnFooterHeight = 18;
            this.cboHospital.ColumnHeaders = false;
            this.cboHospital.ContentHeight = 16;
            this.cboHospital.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHospital.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHospital.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHospital.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHospital.EditorHeight = 16;
            this.cboHospital.Enabled = false;
            this.cboHospital.ExtendRightColumn = true;
            this.cboHospital.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHospital.Images"))));
            this.cboHospital.ItemHeight = 15;
            this.cboHospital.Location = new System.Drawing.Point(157, 14);
            this.cboHospital.MatchEntryTimeout = ((long)(2000));
            this.cboHospital.MaxDropDownItems = ((short)(5));
            this.cboHospital.MaxLength = 32767;
            this.cboHospital.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHospital.Name = "cboHospital";
            this.cboHospital.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHospital.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHospital.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHospital.Size = new System.Drawing.Size(200, 22);
            this.cboHospital.TabIndex = 12;
            this.cboHospital.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHospital_KeyUp);
            this.cboHospital.PropBag = resources.GetString("cboHospital.PropBag");
            // 
            // txtSummary
            // 
            this.txtSummary.CustomFormat = "#######0.00";
            this.txtSummary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSummary.Location = new System.Drawing.Point(157, 250);
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.NullText = "0";
            this.txtSummary.Size = new System.Drawing.Size(200, 21);
            this.txtSummary.TabIndex = 9;
            this.txtSummary.Tag = null;
            this.txtSummary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSummary.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSummary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(26, 69);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "外埠诊疗项目费用类别";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(50, 254);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "实际发生费用总额";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Blue;
            this.label17.Location = new System.Drawing.Point(98, 44);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "外埠类别";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Blue;
            this.label21.Location = new System.Drawing.Point(98, 231);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 6;
            this.label21.Text = "单据张数";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Blue;
            this.label33.Location = new System.Drawing.Point(74, 93);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 12);
            this.label33.TabIndex = 4;
            this.label33.Text = "费用发生日期";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtOccurDate
            // 
            this.txtOccurDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtOccurDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtOccurDate.Calendar.ClearText = "&Clear";
            this.txtOccurDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOccurDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtOccurDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtOccurDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtOccurDate.Calendar.TodayText = "&Today";
            this.txtOccurDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtOccurDate.CustomFormat = "yyyy-MM-dd";
            this.txtOccurDate.EmptyAsNull = true;
            this.txtOccurDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtOccurDate.Location = new System.Drawing.Point(157, 89);
            this.txtOccurDate.Name = "txtOccurDate";
            this.txtOccurDate.Size = new System.Drawing.Size(200, 21);
            this.txtOccurDate.TabIndex = 5;
            this.txtOccurDate.Tag = null;
            this.txtOccurDate.TrimStart = true;
            this.txtOccurDate.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            this.txtOccurDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // cboZhenLiaoItem
            // 
            this.cboZhenLiaoItem.AddItemSeparator = ';';
            this.cboZhenLiaoItem.Caption = "";
            this.cboZhenLiaoItem.CaptionHeight = 17;
            this.cboZhenLiaoItem.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboZhenLiaoItem.ColumnCaptionHeight = 18;
            this.cboZhenLiaoItem.ColumnFooterHeight = 18;
            this.cboZhenLiaoItem.ColumnHeaders = false;
            this.cboZhenLiaoItem.ContentHeight = 16;
            this.cboZhenLiaoItem.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboZhenLiaoItem.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboZhenLiaoItem.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboZhenLiaoItem.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboZhenLiaoItem.EditorHeight = 16;
            this.cboZhenLiaoItem.ExtendRightColumn = true;
            this.cboZhenLiaoItem.Images.Add(((System.Drawing.Image)(resources.GetObject("cboZhenLiaoItem.Images"))));
            this.cboZhenLiaoItem.ItemHeight = 15;
            this.cboZhenLiaoItem.Location = new System.Drawing.Point(157, 64);
            this.cboZhenLiaoItem.MatchEntryTimeout = ((long)(2000));
            this.cboZhenLiaoItem.MaxDropDownItems = ((short)(5));
            this.cboZhenLiaoItem.MaxLength = 32767;
            this.cboZhenLiaoItem.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboZhenLiaoItem.Name = "cboZhenLiaoItem";
            this.cboZhenLiaoItem.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboZhenLiaoItem.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboZhenLiaoItem.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboZhenLiaoItem.Size = new System.Drawing.Size(200, 22);
            this.cboZhenLiaoItem.TabIndex = 3;
            this.cboZhenLiaoItem.PropBag = resources.GetString("cboZhenLiaoItem.PropBag");
            // 
            // cboOtherCitiesType
            // 
            this.cboOtherCitiesType.AddItemSeparator = ';';
            this.cboOtherCitiesType.Caption = "";
            this.cboOtherCitiesType.CaptionHeight = 17;
            this.cboOtherCitiesType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboOtherCitiesType.ColumnCaptionHeight = 18;
            this.cboOtherCitiesType.ColumnFooterHeight = 18;
            this.cboOtherCitiesType.ColumnHeaders = false;
            this.cboOtherCitiesType.ContentHeight = 16;
            this.cboOtherCitiesType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboOtherCitiesType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboOtherCitiesType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboOtherCitiesType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboOtherCitiesType.EditorHeight = 16;
            this.cboOtherCitiesType.ExtendRightColumn = true;
            this.cboOtherCitiesType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOtherCitiesType.Images"))));
            this.cboOtherCitiesType.ItemHeight = 15;
            this.cboOtherCitiesType.Location = new System.Drawing.Point(157, 39);
            this.cboOtherCitiesType.MatchEntryTimeout = ((long)(2000));
            this.cboOtherCitiesType.MaxDropDownItems = ((short)(5));
            this.cboOtherCitiesType.MaxLength = 32767;
            this.cboOtherCitiesType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOtherCitiesType.Name = "cboOtherCitiesType";
            this.cboOtherCitiesType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOtherCitiesType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.Size = new System.Drawing.Size(200, 22);
            this.cboOtherCitiesType.TabIndex = 1;
            this.cboOtherCitiesType.PropBag = resources.GetString("cboOtherCitiesType.PropBag");
            // 
            // txtBillCount
            // 
            this.txtBillCount.CustomFormat = "##0";
            this.txtBillCount.DataType = typeof(int);
            this.txtBillCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtBillCount.Location = new System.Drawing.Point(157, 227);
            this.txtBillCount.MaxLength = 3;
            this.txtBillCount.Name = "txtBillCount";
            this.txtBillCount.NullText = "0";
            this.txtBillCount.Size = new System.Drawing.Size(200, 21);
            this.txtBillCount.TabIndex = 7;
            this.txtBillCount.Tag = null;
            this.txtBillCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillCount.Value = 0;
            this.txtBillCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Top;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(199, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(77, 27);
            this.button2.TabIndex = 0;
            this.button2.Text = "清屏[&C]";
            // 
            // button5
            // 
            this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button5.Enabled = false;
            this.button5.Location = new System.Drawing.Point(448, 6);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(74, 27);
            this.button5.TabIndex = 3;
            this.button5.Text = "删除[&D]";
            // 
            // button9
            // 
            this.button9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button9.Enabled = false;
            this.button9.Location = new System.Drawing.Point(612, 6);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(74, 27);
            this.button9.TabIndex = 5;
            this.button9.Text = "保存[&S]";
            // 
            // DiagnosisAndTreatExchangeInfoInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(797, 448);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupSearch);
            this.KeyPreview = true;
            this.Name = "DiagnosisAndTreatExchangeInfoInputForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "外埠门诊诊疗费录入";
            this.Load += new System.EventHandler(this.DiagnosisAndTreatExchangeInfoInputForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DiagnosisAndTreatExchangeInfoInputForm_KeyDown);
            this.groupSearch.ResumeLayout(false);
            this.groupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1DateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox3)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.grpExchangeInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetail)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCountSum)).EndInit();
            this.grpBillInfo.ResumeLayout(false);
            this.grpBillInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZhenLiaoItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Label lbName;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lbSex;
        internal System.Windows.Forms.Label lbMedPsnType;
        internal System.Windows.Forms.Label lbSsn;
        internal System.Windows.Forms.Label lbCorpName;
        internal System.Windows.Forms.Label lbIdCard;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.GroupBox groupSearch;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Button btnNew;
        internal System.Windows.Forms.Button btnClear;
        internal System.Windows.Forms.Button btnExit;
        internal System.Windows.Forms.Button btnQuery;
        internal System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDiaInput;
        private System.Windows.Forms.Button btnGenApproveTab;
        internal System.Windows.Forms.Button btnEdit;
        internal System.Windows.Forms.Button btnSave;
        private C1.Win.C1List.C1Combo c1Combo2;
        private C1.Win.C1Input.C1TextBox c1TextBox1;
        private System.Windows.Forms.CheckBox checkBox1;
        private C1.Win.C1Input.C1DateEdit c1DateEdit1;
        private C1.Win.C1List.C1Combo c1Combo3;
        private C1.Win.C1List.C1Combo c1Combo4;
        private C1.Win.C1Input.C1TextBox c1TextBox2;
        private C1.Win.C1Input.C1TextBox c1TextBox3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox grpBillInfo;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label33;
        private C1.Win.C1Input.C1DateEdit txtOccurDate;
        private C1.Win.C1List.C1Combo cboOtherCitiesType;
        private C1.Win.C1Input.C1TextBox txtBillCount;
        private System.Windows.Forms.GroupBox grpExchangeInfo;
        private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkSelectedAll;
        private C1.Win.C1Input.C1TextBox txtSelectedCount;
        private C1.Win.C1Input.C1TextBox txtCountDetail;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel panel2;
        private C1.Win.C1Input.C1NumericEdit txtFeeSum;
        private System.Windows.Forms.Label label38;
        private C1.Win.C1Input.C1NumericEdit txtBillCountSum;
        private System.Windows.Forms.Label label37;
        private C1.Win.C1Input.C1NumericEdit txtSummary;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private C1.Win.C1List.C1Combo cboZhenLiaoItem;
        private System.Windows.Forms.Button txtSpecInput;
        internal System.Windows.Forms.Button button2;
        internal System.Windows.Forms.Button button5;
        internal System.Windows.Forms.Button button9;
        private System.Windows.Forms.TextBox txtIDCard;
        private C1.Win.C1List.C1Combo cboMedicalType;
        private System.Windows.Forms.TextBox txtSSN;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtMedPsnType;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSex;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCorpName;
        private System.Windows.Forms.Label label34;
        private C1.Win.C1List.C1Combo cboHospital;
        private C1.Win.C1Input.C1NumericEdit txtElectronicInvoice_FEE;
        private System.Windows.Forms.Label label44;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_NO;
        private System.Windows.Forms.Label label42;
        private C1.Win.C1Input.C1TextBox txtElectronicInvoice_CODE;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label11;
        private C1.Win.C1Input.C1TextBox txtElectronicInfo_Check;
        private C1.Win.C1Input.C1DateEdit txtElectronicInfo_Date;
    }
}
