namespace Zalvovik.PelmeRia.DataCollection.BizForm.SGBX {
    partial class DiagExchangeInfoInputForm {
        private System.Windows.Forms.Panel panelButtons;
        internal System.Windows.Forms.Button cmdQuery;
        internal System.Windows.Forms.Button cmdEdit;
        private System.Windows.Forms.Button btnInput;
        internal System.Windows.Forms.Button cmdNew;
        private System.Windows.Forms.Button cmdGenApproveTab;
        internal System.Windows.Forms.Button cmdClear;
        internal System.Windows.Forms.Button cmdDelete;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox groupSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private C1.Win.C1List.C1Combo cboHospital;
        private C1.Win.C1Input.C1DateEdit txtOccurDate;
        private C1.Win.C1List.C1Combo cboLocalOrOtherCities;
        private C1.Win.C1Input.C1TextBox txtBillCount;
        private C1.Win.C1Input.C1TextBox txtDanJuHao;
        private C1.Win.C1List.C1Combo cboOtherCitiesType;
        private C1.Win.C1Input.C1TextBox txtMenZhenHao;
        internal System.Windows.Forms.Label lbIdCard;
        internal System.Windows.Forms.Label lbCorpName;
        internal System.Windows.Forms.Label lbMedPsnType;
        internal System.Windows.Forms.Label lbName;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label lbSsn;
        internal System.Windows.Forms.Label lbSex;
        private C1.Win.C1List.C1Combo cboMedicalType;
        private System.Windows.Forms.CheckBox chkShowAllHosp;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtCorpName;
        private System.Windows.Forms.TextBox txtMedPsnType;
        private System.Windows.Forms.TextBox txtSex;
        private System.Windows.Forms.TextBox txtSSN;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.TextBox txtIDCard;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox grpBillInfo;
        private System.Windows.Forms.Label label8;
        private C1.Win.C1List.C1Combo c1Combo1;
        private C1.Win.C1Input.C1TextBox txtDiag_Inh_No;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label31;
        private C1.Win.C1Input.C1DateEdit c1DateEdit1;
        private C1.Win.C1List.C1Combo c1Combo2;
        private System.Windows.Forms.Label label33;
        private C1.Win.C1List.C1Combo c1Combo3;
        private C1.Win.C1Input.C1TextBox txtChargeNo;
        private System.Windows.Forms.Label label34;
        private C1.Win.C1Input.C1TextBox txtChargeCount;
        private System.Windows.Forms.GroupBox grpInput;
        private C1.Win.C1Input.C1NumericEdit txtItemSum18;
        private C1.Win.C1Input.C1NumericEdit txtItemSum;
        private C1.Win.C1Input.C1NumericEdit txtItemSum19;
        private System.Windows.Forms.Label label10;
        private C1.Win.C1Input.C1NumericEdit txtItemSum5;
        private System.Windows.Forms.Label label11;
        private C1.Win.C1Input.C1NumericEdit txtItemSum17;
        private C1.Win.C1Input.C1NumericEdit txtItemSum6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label22;
        private C1.Win.C1Input.C1NumericEdit txtItemSum3;
        private C1.Win.C1Input.C1NumericEdit txtItemSum16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label23;
        private C1.Win.C1Input.C1NumericEdit txtItemSum7;
        private C1.Win.C1Input.C1NumericEdit txtItemSum15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label24;
        private C1.Win.C1Input.C1NumericEdit txtItemSum4;
        private C1.Win.C1Input.C1NumericEdit txtItemSum14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label16;
        private C1.Win.C1Input.C1NumericEdit txtItemSum13;
        private C1.Win.C1Input.C1NumericEdit txtItemSum2;
        private System.Windows.Forms.Label label26;
        private C1.Win.C1Input.C1NumericEdit txtItemSum8;
        private C1.Win.C1Input.C1NumericEdit txtItemSum12;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label27;
        private C1.Win.C1Input.C1NumericEdit txtItemSum9;
        private C1.Win.C1Input.C1NumericEdit txtItemSum11;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label19;
        private C1.Win.C1Input.C1NumericEdit txtItemSum10;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        private C1.Win.C1Input.C1NumericEdit txtSummary;
        private System.Windows.Forms.GroupBox grpExchangeInfo;
        private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;
        private System.Windows.Forms.Panel panel3;
        private C1.Win.C1Input.C1TextBox txtCountDetail;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Input.C1NumericEdit txtFeeSum;
        private System.Windows.Forms.Label label38;
        private C1.Win.C1Input.C1NumericEdit txtBillCountSum;
        private System.Windows.Forms.Label label37;
        private C1.Win.C1Input.C1TextBox txtSelectedCount;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.CheckBox chkSelectedAll;
        private System.Windows.Forms.Panel panelBtnInputTreat;
        private System.Windows.Forms.Button btnInputTreat;
        private System.Windows.Forms.Panel panelBtnExit;
        internal System.Windows.Forms.Button cmdExit;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagExchangeInfoInputForm));
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.cboMedicalType = new C1.Win.C1List.C1Combo();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSex = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtMedPsnType = new System.Windows.Forms.TextBox();
            this.lbMedPsnType = new System.Windows.Forms.Label();
            this.lbSsn = new System.Windows.Forms.Label();
            this.lbCorpName = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.lbIdCard = new System.Windows.Forms.Label();
            this.txtCorpName = new System.Windows.Forms.TextBox();
            this.cboHospital = new C1.Win.C1List.C1Combo();
            this.txtMenZhenHao = new C1.Win.C1Input.C1TextBox();
            this.chkShowAllHosp = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtOccurDate = new C1.Win.C1Input.C1DateEdit();
            this.cboOtherCitiesType = new C1.Win.C1List.C1Combo();
            this.label3 = new System.Windows.Forms.Label();
            this.cboLocalOrOtherCities = new C1.Win.C1List.C1Combo();
            this.txtDanJuHao = new C1.Win.C1Input.C1TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBillCount = new C1.Win.C1Input.C1TextBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.btnInput = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.cmdGenApproveTab = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelBtnInputTreat = new System.Windows.Forms.Panel();
            this.btnInputTreat = new System.Windows.Forms.Button();
            this.panelBtnExit = new System.Windows.Forms.Panel();
            this.cmdExit = new System.Windows.Forms.Button();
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtFeeSum = new C1.Win.C1Input.C1NumericEdit();
            this.label38 = new System.Windows.Forms.Label();
            this.txtBillCountSum = new C1.Win.C1Input.C1NumericEdit();
            this.label37 = new System.Windows.Forms.Label();
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.txtItemSum18 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum19 = new C1.Win.C1Input.C1NumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.txtItemSum5 = new C1.Win.C1Input.C1NumericEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.txtItemSum17 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum6 = new C1.Win.C1Input.C1NumericEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtItemSum3 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum16 = new C1.Win.C1Input.C1NumericEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtItemSum7 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum15 = new C1.Win.C1Input.C1NumericEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtItemSum4 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum14 = new C1.Win.C1Input.C1NumericEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtItemSum13 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum2 = new C1.Win.C1Input.C1NumericEdit();
            this.label26 = new System.Windows.Forms.Label();
            this.txtItemSum8 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum12 = new C1.Win.C1Input.C1NumericEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtItemSum9 = new C1.Win.C1Input.C1NumericEdit();
            this.txtItemSum11 = new C1.Win.C1Input.C1NumericEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtItemSum10 = new C1.Win.C1Input.C1NumericEdit();
            this.label32 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtSummary = new C1.Win.C1Input.C1NumericEdit();
            this.grpBillInfo = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.c1Combo1 = new C1.Win.C1List.C1Combo();
            this.txtDiag_Inh_No = new C1.Win.C1Input.C1TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.c1DateEdit1 = new C1.Win.C1Input.C1DateEdit();
            this.c1Combo2 = new C1.Win.C1List.C1Combo();
            this.c1Combo3 = new C1.Win.C1List.C1Combo();
            this.txtChargeNo = new C1.Win.C1Input.C1TextBox();
            this.txtChargeCount = new C1.Win.C1Input.C1TextBox();
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMenZhenHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelBtnInputTreat.SuspendLayout();
            this.panelBtnExit.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpExchangeInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetail)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCountSum)).BeginInit();
            this.grpInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).BeginInit();
            this.grpBillInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiag_Inh_No)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1DateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupSearch
            // 
            this.groupSearch.Controls.Add(this.txtIDCard);
            this.groupSearch.Controls.Add(this.cboMedicalType);
            this.groupSearch.Controls.Add(this.txtSSN);
            this.groupSearch.Controls.Add(this.lbName);
            this.groupSearch.Controls.Add(this.label1);
            this.groupSearch.Controls.Add(this.lbSex);
            this.groupSearch.Controls.Add(this.txtName);
            this.groupSearch.Controls.Add(this.txtMedPsnType);
            this.groupSearch.Controls.Add(this.lbMedPsnType);
            this.groupSearch.Controls.Add(this.lbSsn);
            this.groupSearch.Controls.Add(this.lbCorpName);
            this.groupSearch.Controls.Add(this.txtSex);
            this.groupSearch.Controls.Add(this.lbIdCard);
            this.groupSearch.Controls.Add(this.txtCorpName);
            this.groupSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupSearch.Location = new System.Drawing.Point(0, 0);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Size = new System.Drawing.Size(798, 94);
            this.groupSearch.TabIndex = 0;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "查询条件";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIDCard.Location = new System.Drawing.Point(128, 15);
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
            this.cboMedicalType.Location = new System.Drawing.Point(562, 64);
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
            this.txtSSN.Location = new System.Drawing.Point(562, 40);
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ReadOnly = true;
            this.txtSSN.Size = new System.Drawing.Size(123, 21);
            this.txtSSN.TabIndex = 9;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(304, 19);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 12);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "姓名";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(503, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "就诊类别";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSex
            // 
            this.lbSex.AutoSize = true;
            this.lbSex.Location = new System.Drawing.Point(527, 19);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(29, 12);
            this.lbSex.TabIndex = 4;
            this.lbSex.Text = "性别";
            this.lbSex.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(339, 15);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(86, 21);
            this.txtName.TabIndex = 3;
            // 
            // txtMedPsnType
            // 
            this.txtMedPsnType.Location = new System.Drawing.Point(128, 65);
            this.txtMedPsnType.Name = "txtMedPsnType";
            this.txtMedPsnType.ReadOnly = true;
            this.txtMedPsnType.Size = new System.Drawing.Size(297, 21);
            this.txtMedPsnType.TabIndex = 11;
            // 
            // lbMedPsnType
            // 
            this.lbMedPsnType.AutoSize = true;
            this.lbMedPsnType.Location = new System.Drawing.Point(21, 69);
            this.lbMedPsnType.Name = "lbMedPsnType";
            this.lbMedPsnType.Size = new System.Drawing.Size(101, 12);
            this.lbMedPsnType.TabIndex = 10;
            this.lbMedPsnType.Text = "医疗参保人员类别";
            this.lbMedPsnType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSsn
            // 
            this.lbSsn.AutoSize = true;
            this.lbSsn.Location = new System.Drawing.Point(443, 44);
            this.lbSsn.Name = "lbSsn";
            this.lbSsn.Size = new System.Drawing.Size(113, 12);
            this.lbSsn.TabIndex = 8;
            this.lbSsn.Text = "社会保险登记证编码";
            this.lbSsn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbCorpName
            // 
            this.lbCorpName.AutoSize = true;
            this.lbCorpName.Location = new System.Drawing.Point(69, 44);
            this.lbCorpName.Name = "lbCorpName";
            this.lbCorpName.Size = new System.Drawing.Size(53, 12);
            this.lbCorpName.TabIndex = 6;
            this.lbCorpName.Text = "单位名称";
            this.lbCorpName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtSex
            // 
            this.txtSex.Location = new System.Drawing.Point(562, 15);
            this.txtSex.Name = "txtSex";
            this.txtSex.ReadOnly = true;
            this.txtSex.Size = new System.Drawing.Size(123, 21);
            this.txtSex.TabIndex = 5;
            // 
            // lbIdCard
            // 
            this.lbIdCard.AutoSize = true;
            this.lbIdCard.ForeColor = System.Drawing.Color.Blue;
            this.lbIdCard.Location = new System.Drawing.Point(45, 19);
            this.lbIdCard.Name = "lbIdCard";
            this.lbIdCard.Size = new System.Drawing.Size(77, 12);
            this.lbIdCard.TabIndex = 0;
            this.lbIdCard.Text = "公民身份号码";
            this.lbIdCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtCorpName
            // 
            this.txtCorpName.Location = new System.Drawing.Point(128, 40);
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.ReadOnly = true;
            this.txtCorpName.Size = new System.Drawing.Size(297, 21);
            this.txtCorpName.TabIndex = 7;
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
            this.cboHospital.ExtendRightColumn = true;
            this.cboHospital.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHospital.Images"))));
            this.cboHospital.ItemHeight = 15;
            this.cboHospital.Location = new System.Drawing.Point(104, 17);
            this.cboHospital.MatchEntryTimeout = ((long)(2000));
            this.cboHospital.MaxDropDownItems = ((short)(5));
            this.cboHospital.MaxLength = 32767;
            this.cboHospital.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHospital.Name = "cboHospital";
            this.cboHospital.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHospital.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHospital.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHospital.Size = new System.Drawing.Size(260, 22);
            this.cboHospital.TabIndex = 1;
            this.cboHospital.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHospital_KeyUp);
            this.cboHospital.PropBag = resources.GetString("cboHospital.PropBag");
            // 
            // txtMenZhenHao
            // 
            this.txtMenZhenHao.Enabled = false;
            this.txtMenZhenHao.Location = new System.Drawing.Point(292, 88);
            this.txtMenZhenHao.MaxLength = 20;
            this.txtMenZhenHao.Name = "txtMenZhenHao";
            this.txtMenZhenHao.Size = new System.Drawing.Size(198, 21);
            this.txtMenZhenHao.TabIndex = 14;
            this.txtMenZhenHao.Tag = null;
            this.txtMenZhenHao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtMenZhenHao.Visible = false;
            // 
            // chkShowAllHosp
            // 
            this.chkShowAllHosp.AutoSize = true;
            this.chkShowAllHosp.Location = new System.Drawing.Point(370, 20);
            this.chkShowAllHosp.Name = "chkShowAllHosp";
            this.chkShowAllHosp.Size = new System.Drawing.Size(120, 16);
            this.chkShowAllHosp.TabIndex = 2;
            this.chkShowAllHosp.Text = "显示全部医疗机构";
            this.chkShowAllHosp.CheckedChanged += new System.EventHandler(this.chkShowAllHosp_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(222, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 9;
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 11;
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 7;
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(234, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 5;
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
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
            this.txtOccurDate.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtOccurDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtOccurDate.CustomFormat = "yyyy-MM-dd";
            this.txtOccurDate.EmptyAsNull = true;
            this.txtOccurDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtOccurDate.Location = new System.Drawing.Point(104, 41);
            this.txtOccurDate.Name = "txtOccurDate";
            this.txtOccurDate.Size = new System.Drawing.Size(111, 21);
            this.txtOccurDate.TabIndex = 4;
            this.txtOccurDate.Tag = null;
            this.txtOccurDate.TrimStart = true;
            this.txtOccurDate.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtOccurDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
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
            this.cboOtherCitiesType.Location = new System.Drawing.Point(292, 64);
            this.cboOtherCitiesType.MatchEntryTimeout = ((long)(2000));
            this.cboOtherCitiesType.MaxDropDownItems = ((short)(5));
            this.cboOtherCitiesType.MaxLength = 32767;
            this.cboOtherCitiesType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOtherCitiesType.Name = "cboOtherCitiesType";
            this.cboOtherCitiesType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOtherCitiesType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.Size = new System.Drawing.Size(198, 22);
            this.cboOtherCitiesType.TabIndex = 10;
            this.cboOtherCitiesType.PropBag = resources.GetString("cboOtherCitiesType.PropBag");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 3;
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboLocalOrOtherCities
            // 
            this.cboLocalOrOtherCities.AddItemSeparator = ';';
            this.cboLocalOrOtherCities.Caption = "";
            this.cboLocalOrOtherCities.CaptionHeight = 17;
            this.cboLocalOrOtherCities.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboLocalOrOtherCities.ColumnCaptionHeight = 18;
            this.cboLocalOrOtherCities.ColumnFooterHeight = 18;
            this.cboLocalOrOtherCities.ColumnHeaders = false;
            this.cboLocalOrOtherCities.ContentHeight = 16;
            this.cboLocalOrOtherCities.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboLocalOrOtherCities.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboLocalOrOtherCities.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboLocalOrOtherCities.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboLocalOrOtherCities.EditorHeight = 16;
            this.cboLocalOrOtherCities.ExtendRightColumn = true;
            this.cboLocalOrOtherCities.Images.Add(((System.Drawing.Image)(resources.GetObject("cboLocalOrOtherCities.Images"))));
            this.cboLocalOrOtherCities.ItemHeight = 15;
            this.cboLocalOrOtherCities.Location = new System.Drawing.Point(104, 64);
            this.cboLocalOrOtherCities.MatchEntryTimeout = ((long)(2000));
            this.cboLocalOrOtherCities.MaxDropDownItems = ((short)(5));
            this.cboLocalOrOtherCities.MaxLength = 32767;
            this.cboLocalOrOtherCities.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboLocalOrOtherCities.Name = "cboLocalOrOtherCities";
            this.cboLocalOrOtherCities.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboLocalOrOtherCities.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.Size = new System.Drawing.Size(111, 22);
            this.cboLocalOrOtherCities.TabIndex = 8;
            this.cboLocalOrOtherCities.SelectedValueChanged += new System.EventHandler(this.cboLocalOrOtherCities_SelectedValueChanged);
            this.cboLocalOrOtherCities.PropBag = resources.GetString("cboLocalOrOtherCities.PropBag");
            // 
            // txtDanJuHao
            // 
            this.txtDanJuHao.Location = new System.Drawing.Point(292, 41);
            this.txtDanJuHao.MaxLength = 20;
            this.txtDanJuHao.Name = "txtDanJuHao";
            this.txtDanJuHao.Size = new System.Drawing.Size(198, 21);
            this.txtDanJuHao.TabIndex = 6;
            this.txtDanJuHao.Tag = null;
            this.txtDanJuHao.TrimStart = true;
            this.txtDanJuHao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtBillCount
            // 
            this.txtBillCount.CustomFormat = "##0";
            this.txtBillCount.DataType = typeof(int);
            this.txtBillCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtBillCount.Location = new System.Drawing.Point(104, 88);
            this.txtBillCount.MaxLength = 3;
            this.txtBillCount.Name = "txtBillCount";
            this.txtBillCount.NullText = "0";
            this.txtBillCount.Size = new System.Drawing.Size(111, 21);
            this.txtBillCount.TabIndex = 12;
            this.txtBillCount.Tag = null;
            this.txtBillCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillCount.Value = 0;
            this.txtBillCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.groupSearch);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(3, 3);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(798, 94);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.panelButtons);
            this.pnlBottom.Controls.Add(this.panelBtnInputTreat);
            this.pnlBottom.Controls.Add(this.panelBtnExit);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 512);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(798, 48);
            this.pnlBottom.TabIndex = 2;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.cmdQuery);
            this.panelButtons.Controls.Add(this.cmdEdit);
            this.panelButtons.Controls.Add(this.btnInput);
            this.panelButtons.Controls.Add(this.cmdNew);
            this.panelButtons.Controls.Add(this.cmdGenApproveTab);
            this.panelButtons.Controls.Add(this.cmdClear);
            this.panelButtons.Controls.Add(this.cmdDelete);
            this.panelButtons.Controls.Add(this.btnSave);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.Location = new System.Drawing.Point(0, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(593, 48);
            this.panelButtons.TabIndex = 3;
            // 
            // cmdQuery
            // 
            this.cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdQuery.Location = new System.Drawing.Point(72, 10);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(57, 27);
            this.cmdQuery.TabIndex = 1;
            this.cmdQuery.Text = "查询[&Q]";
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEdit.Enabled = false;
            this.cmdEdit.Location = new System.Drawing.Point(191, 10);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(57, 27);
            this.cmdEdit.TabIndex = 3;
            this.cmdEdit.Text = "编辑[&E]";
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // btnInput
            // 
            this.btnInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInput.Location = new System.Drawing.Point(463, 10);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(127, 27);
            this.btnInput.TabIndex = 6;
            this.btnInput.Text = "录入门诊上传费用[&I]";
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNew.Enabled = false;
            this.cmdNew.Location = new System.Drawing.Point(131, 10);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(57, 27);
            this.cmdNew.TabIndex = 2;
            this.cmdNew.Tag = "1";
            this.cmdNew.Text = "新增[&N]";
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdGenApproveTab
            // 
            this.cmdGenApproveTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGenApproveTab.Enabled = false;
            this.cmdGenApproveTab.Location = new System.Drawing.Point(367, 10);
            this.cmdGenApproveTab.Name = "cmdGenApproveTab";
            this.cmdGenApproveTab.Size = new System.Drawing.Size(92, 27);
            this.cmdGenApproveTab.TabIndex = 5;
            this.cmdGenApproveTab.Text = "生成审核单[&G]";
            this.cmdGenApproveTab.Click += new System.EventHandler(this.cmdGenApproveTab_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(7, 10);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(60, 27);
            this.cmdClear.TabIndex = 0;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelete.Enabled = false;
            this.cmdDelete.Location = new System.Drawing.Point(251, 10);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(57, 27);
            this.cmdDelete.TabIndex = 4;
            this.cmdDelete.Text = "删除[&D]";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(309, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(57, 27);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // panelBtnInputTreat
            // 
            this.panelBtnInputTreat.Controls.Add(this.btnInputTreat);
            this.panelBtnInputTreat.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBtnInputTreat.Location = new System.Drawing.Point(593, 0);
            this.panelBtnInputTreat.Name = "panelBtnInputTreat";
            this.panelBtnInputTreat.Size = new System.Drawing.Size(143, 48);
            this.panelBtnInputTreat.TabIndex = 1;
            // 
            // btnInputTreat
            // 
            this.btnInputTreat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInputTreat.Location = new System.Drawing.Point(2, 10);
            this.btnInputTreat.Name = "btnInputTreat";
            this.btnInputTreat.Size = new System.Drawing.Size(140, 27);
            this.btnInputTreat.TabIndex = 0;
            this.btnInputTreat.Text = "录入外埠门诊诊疗费[&T]";
            this.btnInputTreat.Click += new System.EventHandler(this.btnInputTreat_Click);
            // 
            // panelBtnExit
            // 
            this.panelBtnExit.Controls.Add(this.cmdExit);
            this.panelBtnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBtnExit.Location = new System.Drawing.Point(736, 0);
            this.panelBtnExit.Name = "panelBtnExit";
            this.panelBtnExit.Size = new System.Drawing.Size(62, 48);
            this.panelBtnExit.TabIndex = 2;
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(3, 10);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(57, 27);
            this.cmdExit.TabIndex = 0;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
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
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grpInput);
            this.splitContainer1.Panel2.Controls.Add(this.grpBillInfo);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(798, 415);
            this.splitContainer1.SplitterDistance = 265;
            this.splitContainer1.TabIndex = 1;
            // 
            // grpExchangeInfo
            // 
            this.grpExchangeInfo.Controls.Add(this.grdExchangeInfo);
            this.grpExchangeInfo.Controls.Add(this.panel3);
            this.grpExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExchangeInfo.Location = new System.Drawing.Point(3, 3);
            this.grpExchangeInfo.Name = "grpExchangeInfo";
            this.grpExchangeInfo.Size = new System.Drawing.Size(259, 347);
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
            this.grdExchangeInfo.Size = new System.Drawing.Size(253, 295);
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
            this.panel3.Location = new System.Drawing.Point(3, 312);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(253, 32);
            this.panel3.TabIndex = 1;
            // 
            // chkSelectedAll
            // 
            this.chkSelectedAll.AutoSize = true;
            this.chkSelectedAll.Location = new System.Drawing.Point(200, 8);
            this.chkSelectedAll.Name = "chkSelectedAll";
            this.chkSelectedAll.Size = new System.Drawing.Size(48, 16);
            this.chkSelectedAll.TabIndex = 9;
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
            this.txtSelectedCount.TabIndex = 1;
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
            this.label39.TabIndex = 2;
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
            // panel1
            // 
            this.panel1.Controls.Add(this.txtFeeSum);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.txtBillCountSum);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 350);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(259, 62);
            this.panel1.TabIndex = 1;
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
            this.txtFeeSum.TabIndex = 4;
            this.txtFeeSum.Tag = "0100";
            this.txtFeeSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFeeSum.TrimStart = true;
            this.txtFeeSum.UserCultureOverride = false;
            this.txtFeeSum.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtFeeSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(3, 36);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(89, 12);
            this.label38.TabIndex = 3;
            this.label38.Text = "费用总金额合计";
            this.label38.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtBillCountSum
            // 
            this.txtBillCountSum.CustomFormat = "######0";
            this.txtBillCountSum.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(10));
            this.txtBillCountSum.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtBillCountSum.GapHeight = 0;
            this.txtBillCountSum.Location = new System.Drawing.Point(95, 7);
            this.txtBillCountSum.MaxLength = 12;
            this.txtBillCountSum.Name = "txtBillCountSum";
            this.txtBillCountSum.NullText = "0";
            this.txtBillCountSum.ReadOnly = true;
            this.txtBillCountSum.Size = new System.Drawing.Size(98, 21);
            this.txtBillCountSum.TabIndex = 5;
            this.txtBillCountSum.Tag = "0100";
            this.txtBillCountSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillCountSum.TrimStart = true;
            this.txtBillCountSum.UserCultureOverride = false;
            this.txtBillCountSum.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtBillCountSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(15, 10);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 12);
            this.label37.TabIndex = 2;
            this.label37.Text = "单据张数合计";
            this.label37.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // grpInput
            // 
            this.grpInput.Controls.Add(this.txtItemSum18);
            this.grpInput.Controls.Add(this.txtItemSum);
            this.grpInput.Controls.Add(this.txtItemSum19);
            this.grpInput.Controls.Add(this.label10);
            this.grpInput.Controls.Add(this.txtItemSum5);
            this.grpInput.Controls.Add(this.label11);
            this.grpInput.Controls.Add(this.txtItemSum17);
            this.grpInput.Controls.Add(this.txtItemSum6);
            this.grpInput.Controls.Add(this.label9);
            this.grpInput.Controls.Add(this.label12);
            this.grpInput.Controls.Add(this.label22);
            this.grpInput.Controls.Add(this.txtItemSum3);
            this.grpInput.Controls.Add(this.txtItemSum16);
            this.grpInput.Controls.Add(this.label13);
            this.grpInput.Controls.Add(this.label23);
            this.grpInput.Controls.Add(this.txtItemSum7);
            this.grpInput.Controls.Add(this.txtItemSum15);
            this.grpInput.Controls.Add(this.label14);
            this.grpInput.Controls.Add(this.label24);
            this.grpInput.Controls.Add(this.txtItemSum4);
            this.grpInput.Controls.Add(this.txtItemSum14);
            this.grpInput.Controls.Add(this.label15);
            this.grpInput.Controls.Add(this.label25);
            this.grpInput.Controls.Add(this.label16);
            this.grpInput.Controls.Add(this.txtItemSum13);
            this.grpInput.Controls.Add(this.txtItemSum2);
            this.grpInput.Controls.Add(this.label26);
            this.grpInput.Controls.Add(this.txtItemSum8);
            this.grpInput.Controls.Add(this.txtItemSum12);
            this.grpInput.Controls.Add(this.label18);
            this.grpInput.Controls.Add(this.label27);
            this.grpInput.Controls.Add(this.txtItemSum9);
            this.grpInput.Controls.Add(this.txtItemSum11);
            this.grpInput.Controls.Add(this.label20);
            this.grpInput.Controls.Add(this.label29);
            this.grpInput.Controls.Add(this.label19);
            this.grpInput.Controls.Add(this.txtItemSum10);
            this.grpInput.Controls.Add(this.label32);
            this.grpInput.Controls.Add(this.label30);
            this.grpInput.Controls.Add(this.txtSummary);
            this.grpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInput.Location = new System.Drawing.Point(3, 124);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(523, 288);
            this.grpInput.TabIndex = 1;
            this.grpInput.TabStop = false;
            this.grpInput.Text = "费用录入";
            // 
            // txtItemSum18
            // 
            this.txtItemSum18.CustomFormat = "######0.00";
            this.txtItemSum18.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum18.GapHeight = 0;
            this.txtItemSum18.Location = new System.Drawing.Point(334, 44);
            this.txtItemSum18.MaxLength = 12;
            this.txtItemSum18.Name = "txtItemSum18";
            this.txtItemSum18.NullText = "0";
            this.txtItemSum18.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum18.TabIndex = 21;
            this.txtItemSum18.Tag = "9990";
            this.txtItemSum18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum18.TrimStart = true;
            this.txtItemSum18.UserCultureOverride = false;
            this.txtItemSum18.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum18.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum
            // 
            this.txtItemSum.CustomFormat = "######0.00";
            this.txtItemSum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum.GapHeight = 0;
            this.txtItemSum.Location = new System.Drawing.Point(104, 20);
            this.txtItemSum.MaxLength = 12;
            this.txtItemSum.MouseClickPassThrough = true;
            this.txtItemSum.Name = "txtItemSum";
            this.txtItemSum.NullText = "0";
            this.txtItemSum.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(255));
            this.txtItemSum.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum.TabIndex = 1;
            this.txtItemSum.Tag = "0100";
            this.txtItemSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum.TrimStart = true;
            this.txtItemSum.UserCultureOverride = false;
            this.txtItemSum.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum19
            // 
            this.txtItemSum19.CustomFormat = "######0.00";
            this.txtItemSum19.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum19.GapHeight = 0;
            this.txtItemSum19.Location = new System.Drawing.Point(334, 236);
            this.txtItemSum19.MaxLength = 12;
            this.txtItemSum19.Name = "txtItemSum19";
            this.txtItemSum19.NullText = "0";
            this.txtItemSum19.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum19.TabIndex = 37;
            this.txtItemSum19.Tag = "9900";
            this.txtItemSum19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum19.TrimStart = true;
            this.txtItemSum19.UserCultureOverride = false;
            this.txtItemSum19.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum19.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(287, 192);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 32;
            this.label10.Text = "护理费";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum5
            // 
            this.txtItemSum5.CustomFormat = "######0.00";
            this.txtItemSum5.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum5.GapHeight = 0;
            this.txtItemSum5.Location = new System.Drawing.Point(104, 164);
            this.txtItemSum5.MaxLength = 12;
            this.txtItemSum5.Name = "txtItemSum5";
            this.txtItemSum5.NullText = "0";
            this.txtItemSum5.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum5.TabIndex = 13;
            this.txtItemSum5.Tag = "0724";
            this.txtItemSum5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum5.TrimStart = true;
            this.txtItemSum5.UserCultureOverride = false;
            this.txtItemSum5.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum5.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(287, 168);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 30;
            this.label11.Text = "床位费";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum17
            // 
            this.txtItemSum17.CustomFormat = "######0.00";
            this.txtItemSum17.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum17.GapHeight = 0;
            this.txtItemSum17.Location = new System.Drawing.Point(334, 212);
            this.txtItemSum17.MaxLength = 12;
            this.txtItemSum17.Name = "txtItemSum17";
            this.txtItemSum17.NullText = "0";
            this.txtItemSum17.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum17.TabIndex = 35;
            this.txtItemSum17.Tag = "0509";
            this.txtItemSum17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum17.TrimStart = true;
            this.txtItemSum17.UserCultureOverride = false;
            this.txtItemSum17.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum17.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum6
            // 
            this.txtItemSum6.CustomFormat = "######0.00";
            this.txtItemSum6.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum6.GapHeight = 0;
            this.txtItemSum6.Location = new System.Drawing.Point(104, 188);
            this.txtItemSum6.MaxLength = 12;
            this.txtItemSum6.Name = "txtItemSum6";
            this.txtItemSum6.NullText = "0";
            this.txtItemSum6.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum6.TabIndex = 15;
            this.txtItemSum6.Tag = "0725";
            this.txtItemSum6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum6.TrimStart = true;
            this.txtItemSum6.UserCultureOverride = false;
            this.txtItemSum6.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum6.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(69, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "西药";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(287, 144);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 28;
            this.label12.Text = "观察费";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(57, 48);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 12);
            this.label22.TabIndex = 2;
            this.label22.Text = "中成药";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum3
            // 
            this.txtItemSum3.CustomFormat = "######0.00";
            this.txtItemSum3.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum3.GapHeight = 0;
            this.txtItemSum3.Location = new System.Drawing.Point(104, 68);
            this.txtItemSum3.MaxLength = 12;
            this.txtItemSum3.Name = "txtItemSum3";
            this.txtItemSum3.NullText = "0";
            this.txtItemSum3.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum3.TabIndex = 5;
            this.txtItemSum3.Tag = "0300";
            this.txtItemSum3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum3.TrimStart = true;
            this.txtItemSum3.UserCultureOverride = false;
            this.txtItemSum3.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum3.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum16
            // 
            this.txtItemSum16.CustomFormat = "######0.00";
            this.txtItemSum16.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum16.GapHeight = 0;
            this.txtItemSum16.Location = new System.Drawing.Point(334, 188);
            this.txtItemSum16.MaxLength = 12;
            this.txtItemSum16.Name = "txtItemSum16";
            this.txtItemSum16.NullText = "0";
            this.txtItemSum16.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum16.TabIndex = 33;
            this.txtItemSum16.Tag = "1100";
            this.txtItemSum16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum16.TrimStart = true;
            this.txtItemSum16.UserCultureOverride = false;
            this.txtItemSum16.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum16.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(57, 96);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 6;
            this.label13.Text = "化验费";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(57, 72);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 4;
            this.label23.Text = "中草药";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum7
            // 
            this.txtItemSum7.CustomFormat = "######0.00";
            this.txtItemSum7.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum7.GapHeight = 0;
            this.txtItemSum7.Location = new System.Drawing.Point(104, 116);
            this.txtItemSum7.MaxLength = 12;
            this.txtItemSum7.Name = "txtItemSum7";
            this.txtItemSum7.NullText = "0";
            this.txtItemSum7.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum7.TabIndex = 9;
            this.txtItemSum7.Tag = "0720";
            this.txtItemSum7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum7.TrimStart = true;
            this.txtItemSum7.UserCultureOverride = false;
            this.txtItemSum7.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum7.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum15
            // 
            this.txtItemSum15.CustomFormat = "######0.00";
            this.txtItemSum15.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum15.GapHeight = 0;
            this.txtItemSum15.Location = new System.Drawing.Point(334, 164);
            this.txtItemSum15.MaxLength = 12;
            this.txtItemSum15.Name = "txtItemSum15";
            this.txtItemSum15.NullText = "0";
            this.txtItemSum15.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum15.TabIndex = 31;
            this.txtItemSum15.Tag = "0500";
            this.txtItemSum15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum15.TrimStart = true;
            this.txtItemSum15.UserCultureOverride = false;
            this.txtItemSum15.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum15.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(287, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 18;
            this.label14.Text = "治疗费";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(57, 216);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 12);
            this.label24.TabIndex = 16;
            this.label24.Text = "检查费";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum4
            // 
            this.txtItemSum4.CustomFormat = "######0.00";
            this.txtItemSum4.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum4.GapHeight = 0;
            this.txtItemSum4.Location = new System.Drawing.Point(104, 212);
            this.txtItemSum4.MaxLength = 12;
            this.txtItemSum4.Name = "txtItemSum4";
            this.txtItemSum4.NullText = "0";
            this.txtItemSum4.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum4.TabIndex = 17;
            this.txtItemSum4.Tag = "0710";
            this.txtItemSum4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum4.TrimStart = true;
            this.txtItemSum4.UserCultureOverride = false;
            this.txtItemSum4.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum4.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum14
            // 
            this.txtItemSum14.CustomFormat = "######0.00";
            this.txtItemSum14.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum14.GapHeight = 0;
            this.txtItemSum14.Location = new System.Drawing.Point(334, 140);
            this.txtItemSum14.MaxLength = 12;
            this.txtItemSum14.Name = "txtItemSum14";
            this.txtItemSum14.NullText = "0";
            this.txtItemSum14.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum14.TabIndex = 29;
            this.txtItemSum14.Tag = "0600";
            this.txtItemSum14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum14.TrimStart = true;
            this.txtItemSum14.UserCultureOverride = false;
            this.txtItemSum14.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum14.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(287, 72);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 22;
            this.label15.Text = "手术费";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(81, 168);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(17, 12);
            this.label25.TabIndex = 12;
            this.label25.Text = "CT";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(69, 144);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 10;
            this.label16.Text = "Ｂ超";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum13
            // 
            this.txtItemSum13.CustomFormat = "######0.00";
            this.txtItemSum13.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum13.GapHeight = 0;
            this.txtItemSum13.Location = new System.Drawing.Point(104, 92);
            this.txtItemSum13.MaxLength = 12;
            this.txtItemSum13.Name = "txtItemSum13";
            this.txtItemSum13.NullText = "0";
            this.txtItemSum13.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum13.TabIndex = 7;
            this.txtItemSum13.Tag = "1000";
            this.txtItemSum13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum13.TrimStart = true;
            this.txtItemSum13.UserCultureOverride = false;
            this.txtItemSum13.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum13.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum2
            // 
            this.txtItemSum2.CustomFormat = "######0.00";
            this.txtItemSum2.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum2.GapHeight = 0;
            this.txtItemSum2.Location = new System.Drawing.Point(104, 44);
            this.txtItemSum2.MaxLength = 12;
            this.txtItemSum2.Name = "txtItemSum2";
            this.txtItemSum2.NullText = "0";
            this.txtItemSum2.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum2.TabIndex = 3;
            this.txtItemSum2.Tag = "0200";
            this.txtItemSum2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum2.TrimStart = true;
            this.txtItemSum2.UserCultureOverride = false;
            this.txtItemSum2.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(69, 192);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 12);
            this.label26.TabIndex = 14;
            this.label26.Text = "核磁";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum8
            // 
            this.txtItemSum8.CustomFormat = "######0.00";
            this.txtItemSum8.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum8.GapHeight = 0;
            this.txtItemSum8.Location = new System.Drawing.Point(334, 92);
            this.txtItemSum8.MaxLength = 12;
            this.txtItemSum8.Name = "txtItemSum8";
            this.txtItemSum8.NullText = "0";
            this.txtItemSum8.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum8.TabIndex = 25;
            this.txtItemSum8.Tag = "0816";
            this.txtItemSum8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum8.TrimStart = true;
            this.txtItemSum8.UserCultureOverride = false;
            this.txtItemSum8.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum8.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum12
            // 
            this.txtItemSum12.CustomFormat = "######0.00";
            this.txtItemSum12.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum12.GapHeight = 0;
            this.txtItemSum12.Location = new System.Drawing.Point(334, 20);
            this.txtItemSum12.MaxLength = 12;
            this.txtItemSum12.Name = "txtItemSum12";
            this.txtItemSum12.NullText = "0";
            this.txtItemSum12.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum12.TabIndex = 19;
            this.txtItemSum12.Tag = "0800";
            this.txtItemSum12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum12.TrimStart = true;
            this.txtItemSum12.UserCultureOverride = false;
            this.txtItemSum12.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum12.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(287, 216);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 34;
            this.label18.Text = "建床费";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(69, 120);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(29, 12);
            this.label27.TabIndex = 8;
            this.label27.Text = "放射";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum9
            // 
            this.txtItemSum9.CustomFormat = "######0.00";
            this.txtItemSum9.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum9.GapHeight = 0;
            this.txtItemSum9.Location = new System.Drawing.Point(334, 116);
            this.txtItemSum9.MaxLength = 12;
            this.txtItemSum9.Name = "txtItemSum9";
            this.txtItemSum9.NullText = "0";
            this.txtItemSum9.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum9.TabIndex = 27;
            this.txtItemSum9.Tag = "0815";
            this.txtItemSum9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum9.TrimStart = true;
            this.txtItemSum9.UserCultureOverride = false;
            this.txtItemSum9.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum9.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtItemSum11
            // 
            this.txtItemSum11.CustomFormat = "######0.00";
            this.txtItemSum11.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum11.GapHeight = 0;
            this.txtItemSum11.Location = new System.Drawing.Point(334, 68);
            this.txtItemSum11.MaxLength = 12;
            this.txtItemSum11.Name = "txtItemSum11";
            this.txtItemSum11.NullText = "0";
            this.txtItemSum11.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum11.TabIndex = 23;
            this.txtItemSum11.Tag = "0900";
            this.txtItemSum11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum11.TrimStart = true;
            this.txtItemSum11.UserCultureOverride = false;
            this.txtItemSum11.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum11.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(299, 240);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 36;
            this.label20.Text = "其他";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(287, 96);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 24;
            this.label29.Text = "输氧费";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(287, 48);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 12);
            this.label19.TabIndex = 20;
            this.label19.Text = "材料费";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum10
            // 
            this.txtItemSum10.CustomFormat = "######0.00";
            this.txtItemSum10.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum10.GapHeight = 0;
            this.txtItemSum10.Location = new System.Drawing.Point(104, 140);
            this.txtItemSum10.MaxLength = 12;
            this.txtItemSum10.Name = "txtItemSum10";
            this.txtItemSum10.NullText = "0";
            this.txtItemSum10.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum10.TabIndex = 11;
            this.txtItemSum10.Tag = "0731";
            this.txtItemSum10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum10.TrimStart = true;
            this.txtItemSum10.UserCultureOverride = false;
            this.txtItemSum10.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtItemSum10.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Blue;
            this.label32.Location = new System.Drawing.Point(21, 263);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(83, 12);
            this.label32.TabIndex = 38;
            this.label32.Text = "合计(快捷键+)";
            this.label32.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(287, 120);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 12);
            this.label30.TabIndex = 26;
            this.label30.Text = "输血费";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtSummary
            // 
            this.txtSummary.CustomFormat = "######0.00";
            this.txtSummary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSummary.GapHeight = 0;
            this.txtSummary.Location = new System.Drawing.Point(104, 260);
            this.txtSummary.MaxLength = 12;
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.NullText = "0";
            this.txtSummary.Size = new System.Drawing.Size(386, 21);
            this.txtSummary.TabIndex = 39;
            this.txtSummary.Tag = null;
            this.txtSummary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSummary.TrimStart = true;
            this.txtSummary.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSummary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtSummary.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemSum_KeyDown);
            // 
            // grpBillInfo
            // 
            this.grpBillInfo.Controls.Add(this.label8);
            this.grpBillInfo.Controls.Add(this.label17);
            this.grpBillInfo.Controls.Add(this.label21);
            this.grpBillInfo.Controls.Add(this.label28);
            this.grpBillInfo.Controls.Add(this.label31);
            this.grpBillInfo.Controls.Add(this.label33);
            this.grpBillInfo.Controls.Add(this.label34);
            this.grpBillInfo.Controls.Add(this.cboHospital);
            this.grpBillInfo.Controls.Add(this.txtMenZhenHao);
            this.grpBillInfo.Controls.Add(this.chkShowAllHosp);
            this.grpBillInfo.Controls.Add(this.txtOccurDate);
            this.grpBillInfo.Controls.Add(this.cboOtherCitiesType);
            this.grpBillInfo.Controls.Add(this.cboLocalOrOtherCities);
            this.grpBillInfo.Controls.Add(this.txtDanJuHao);
            this.grpBillInfo.Controls.Add(this.txtBillCount);
            this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBillInfo.Location = new System.Drawing.Point(3, 3);
            this.grpBillInfo.Name = "grpBillInfo";
            this.grpBillInfo.Size = new System.Drawing.Size(523, 121);
            this.grpBillInfo.TabIndex = 0;
            this.grpBillInfo.TabStop = false;
            this.grpBillInfo.Text = "单据信息";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(245, 92);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "门诊号";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label8.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(233, 69);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 9;
            this.label17.Text = "外埠类别";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(45, 92);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 11;
            this.label21.Text = "单据张数";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Blue;
            this.label28.Location = new System.Drawing.Point(39, 69);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(59, 12);
            this.label28.TabIndex = 7;
            this.label28.Text = "本埠/外埠";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(245, 45);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 12);
            this.label31.TabIndex = 5;
            this.label31.Text = "单据号";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Blue;
            this.label33.Location = new System.Drawing.Point(21, 45);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 12);
            this.label33.TabIndex = 3;
            this.label33.Text = "费用发生日期";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Blue;
            this.label34.Location = new System.Drawing.Point(21, 22);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 12);
            this.label34.TabIndex = 0;
            this.label34.Text = "定点医疗机构";
            this.label34.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // c1Combo1
            // 
            this.c1Combo1.AddItemSeparator = ';';
            this.c1Combo1.Caption = "";
            this.c1Combo1.CaptionHeight = 17;
            this.c1Combo1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.c1Combo1.ColumnCaptionHeight = 18;
            this.c1Combo1.ColumnFooterHeight = 18;
            this.c1Combo1.ColumnHeaders = false;
            this.c1Combo1.ContentHeight = 16;
            this.c1Combo1.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.c1Combo1.EditorBackColor = System.Drawing.SystemColors.Window;
            this.c1Combo1.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.c1Combo1.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.c1Combo1.EditorHeight = 16;
            this.c1Combo1.ExtendRightColumn = true;
            this.c1Combo1.Images.Add(((System.Drawing.Image)(resources.GetObject("c1Combo1.Images"))));
            this.c1Combo1.ItemHeight = 15;
            this.c1Combo1.Location = new System.Drawing.Point(93, 17);
            this.c1Combo1.MatchEntryTimeout = ((long)(2000));
            this.c1Combo1.MaxDropDownItems = ((short)(5));
            this.c1Combo1.MaxLength = 32767;
            this.c1Combo1.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.c1Combo1.Name = "c1Combo1";
            this.c1Combo1.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.c1Combo1.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.c1Combo1.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.c1Combo1.Size = new System.Drawing.Size(260, 22);
            this.c1Combo1.TabIndex = 1;
            this.c1Combo1.PropBag = resources.GetString("c1Combo1.PropBag");
            // 
            // txtDiag_Inh_No
            // 
            this.txtDiag_Inh_No.Location = new System.Drawing.Point(281, 88);
            this.txtDiag_Inh_No.Name = "txtDiag_Inh_No";
            this.txtDiag_Inh_No.Size = new System.Drawing.Size(198, 21);
            this.txtDiag_Inh_No.TabIndex = 14;
            this.txtDiag_Inh_No.Tag = null;
            this.txtDiag_Inh_No.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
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
            this.c1DateEdit1.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.c1DateEdit1.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.c1DateEdit1.CustomFormat = "yyyy-MM-dd";
            this.c1DateEdit1.EmptyAsNull = true;
            this.c1DateEdit1.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.c1DateEdit1.Location = new System.Drawing.Point(93, 41);
            this.c1DateEdit1.Name = "c1DateEdit1";
            this.c1DateEdit1.Size = new System.Drawing.Size(111, 21);
            this.c1DateEdit1.TabIndex = 4;
            this.c1DateEdit1.Tag = null;
            this.c1DateEdit1.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.c1DateEdit1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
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
            this.c1Combo2.Location = new System.Drawing.Point(281, 64);
            this.c1Combo2.MatchEntryTimeout = ((long)(2000));
            this.c1Combo2.MaxDropDownItems = ((short)(5));
            this.c1Combo2.MaxLength = 32767;
            this.c1Combo2.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.c1Combo2.Name = "c1Combo2";
            this.c1Combo2.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.c1Combo2.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.c1Combo2.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.c1Combo2.Size = new System.Drawing.Size(198, 22);
            this.c1Combo2.TabIndex = 10;
            this.c1Combo2.PropBag = resources.GetString("c1Combo2.PropBag");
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
            this.c1Combo3.Location = new System.Drawing.Point(93, 64);
            this.c1Combo3.MatchEntryTimeout = ((long)(2000));
            this.c1Combo3.MaxDropDownItems = ((short)(5));
            this.c1Combo3.MaxLength = 32767;
            this.c1Combo3.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.c1Combo3.Name = "c1Combo3";
            this.c1Combo3.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.c1Combo3.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.c1Combo3.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.c1Combo3.Size = new System.Drawing.Size(111, 22);
            this.c1Combo3.TabIndex = 8;
            this.c1Combo3.PropBag = resources.GetString("c1Combo3.PropBag");
            // 
            // txtChargeNo
            // 
            this.txtChargeNo.Location = new System.Drawing.Point(281, 41);
            this.txtChargeNo.MaxLength = 20;
            this.txtChargeNo.Name = "txtChargeNo";
            this.txtChargeNo.Size = new System.Drawing.Size(198, 21);
            this.txtChargeNo.TabIndex = 6;
            this.txtChargeNo.Tag = null;
            this.txtChargeNo.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // txtChargeCount
            // 
            this.txtChargeCount.CustomFormat = "##0";
            this.txtChargeCount.DataType = typeof(long);
            this.txtChargeCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtChargeCount.Location = new System.Drawing.Point(93, 88);
            this.txtChargeCount.Name = "txtChargeCount";
            this.txtChargeCount.NullText = "0";
            this.txtChargeCount.Size = new System.Drawing.Size(111, 21);
            this.txtChargeCount.TabIndex = 12;
            this.txtChargeCount.Tag = null;
            this.txtChargeCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChargeCount.Value = ((long)(0));
            this.txtChargeCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // DiagExchangeInfoInputForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(804, 563);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(768, 563);
            this.Name = "DiagExchangeInfoInputForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.Text = "七日留观费用录入";
            this.Load += new System.EventHandler(this.DiagExchangeInfoInputForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemSum_KeyDown);
            this.groupSearch.ResumeLayout(false);
            this.groupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMenZhenHao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelBtnInputTreat.ResumeLayout(false);
            this.panelBtnExit.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grpExchangeInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetail)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCountSum)).EndInit();
            this.grpInput.ResumeLayout(false);
            this.grpInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemSum10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).EndInit();
            this.grpBillInfo.ResumeLayout(false);
            this.grpBillInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiag_Inh_No)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1DateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Combo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargeCount)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
