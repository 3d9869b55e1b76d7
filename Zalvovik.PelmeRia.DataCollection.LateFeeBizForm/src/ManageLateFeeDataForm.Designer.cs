namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm
{
    partial class ManageLateFeeDataForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCorp = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.label1 = new System.Windows.Forms.Label();
            this.txtINCOLICENSEDATE = new C1.Win.C1Input.C1TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIDCard = new C1.Win.C1Input.C1TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new C1.Win.C1Input.C1TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cdateWorkDate = new C1.Win.C1Input.C1DateEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.cDateFeeStartYearMonth = new C1.Win.C1Input.C1DateEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.cDateFeeEndYearMonth = new C1.Win.C1Input.C1DateEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.cboFeePsnType = new C1.Win.C1List.C1Combo();
            this.label8 = new System.Windows.Forms.Label();
            this.cboBJYY = new C1.Win.C1List.C1Combo();
            this.lblSalary = new System.Windows.Forms.Label();
            this.numSalary = new C1.Win.C1Input.C1NumericEdit();
            this.lblZXSJID = new System.Windows.Forms.Label();
            this.txtSpecialAuditID = new C1.Win.C1Input.C1TextBox();
            this.chkYiLiao = new System.Windows.Forms.CheckBox();
            this.lblFeeBase_YiLiao = new System.Windows.Forms.Label();
            this.txtFeeBase_YiLiao = new C1.Win.C1Input.C1NumericEdit();
            this.chkYanglao = new System.Windows.Forms.CheckBox();
            this.lblFeeBase_YangLao = new System.Windows.Forms.Label();
            this.txtFeeBase_Yanglao = new C1.Win.C1Input.C1NumericEdit();
            this.chkShiYe = new System.Windows.Forms.CheckBox();
            this.lblFeeBase_ShiYe = new System.Windows.Forms.Label();
            this.txtFeeBase_ShiYe = new C1.Win.C1Input.C1NumericEdit();
            this.chkGongShang = new System.Windows.Forms.CheckBox();
            this.lblFeeBase_GongShang = new System.Windows.Forms.Label();
            this.txtFeeBase_GongShang = new C1.Win.C1Input.C1NumericEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.numGSBL = new C1.Win.C1Input.C1NumericEdit();
            this.chkShengYu = new System.Windows.Forms.CheckBox();
            this.lblFeeBase_ShengYu = new System.Windows.Forms.Label();
            this.txtFeeBase_ShengYu = new C1.Win.C1Input.C1NumericEdit();
            this.chkGongFeiYiLiao = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtGFYL = new C1.Win.C1Input.C1NumericEdit();
            this.grdFeeYears = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnComputeAll = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtINCOLICENSEDATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cdateWorkDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDateFeeStartYearMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDateFeeEndYearMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeePsnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBJYY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpecialAuditID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeBase_YiLiao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeBase_Yanglao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeBase_ShiYe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeBase_GongShang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGSBL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeBase_ShengYu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGFYL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFeeYears)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCorp
            // 
            this.lblCorp.Location = new System.Drawing.Point(12, 16);
            this.lblCorp.Name = "lblCorp";
            this.lblCorp.TabIndex = 0;
            this.lblCorp.AutoSize = true;
            this.lblCorp.Text = "补缴单位";
            // 
            // cboCorp
            // 
            this.cboCorp.Location = new System.Drawing.Point(90, 12);
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.Size = new System.Drawing.Size(260, 21);
            this.cboCorp.TabIndex = 1;
            this.cboCorp.SelectedValueChanged += new System.EventHandler(this.cboCorp_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(370, 16);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.Text = "发照日期";
            // 
            // txtINCOLICENSEDATE
            // 
            this.txtINCOLICENSEDATE.Location = new System.Drawing.Point(440, 12);
            this.txtINCOLICENSEDATE.Name = "txtINCOLICENSEDATE";
            this.txtINCOLICENSEDATE.Size = new System.Drawing.Size(100, 21);
            this.txtINCOLICENSEDATE.TabIndex = 3;
            this.txtINCOLICENSEDATE.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.TabIndex = 4;
            this.label2.AutoSize = true;
            this.label2.Text = "身份证号";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Location = new System.Drawing.Point(90, 42);
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(160, 21);
            this.txtIDCard.TabIndex = 5;
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Leave += new System.EventHandler(this.txtIDCard_Leave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(270, 46);
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            this.label3.AutoSize = true;
            this.label3.Text = "姓名";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(310, 42);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(100, 21);
            this.txtName.TabIndex = 7;
            this.txtName.MaxLength = 50;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(420, 46);
            this.label4.Name = "label4";
            this.label4.TabIndex = 8;
            this.label4.AutoSize = true;
            this.label4.Text = "参加工作日期";
            // 
            // cdateWorkDate
            // 
            this.cdateWorkDate.Location = new System.Drawing.Point(510, 42);
            this.cdateWorkDate.Name = "cdateWorkDate";
            this.cdateWorkDate.Size = new System.Drawing.Size(100, 21);
            this.cdateWorkDate.TabIndex = 9;
            this.cdateWorkDate.CustomFormat = "yyyy-MM-dd";
            this.cdateWorkDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.cdateWorkDate.EmptyAsNull = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 76);
            this.label5.Name = "label5";
            this.label5.TabIndex = 10;
            this.label5.AutoSize = true;
            this.label5.Text = "补缴起年月";
            // 
            // cDateFeeStartYearMonth
            // 
            this.cDateFeeStartYearMonth.Location = new System.Drawing.Point(90, 72);
            this.cDateFeeStartYearMonth.Name = "cDateFeeStartYearMonth";
            this.cDateFeeStartYearMonth.Size = new System.Drawing.Size(90, 21);
            this.cDateFeeStartYearMonth.TabIndex = 11;
            this.cDateFeeStartYearMonth.CustomFormat = "yyyy-MM";
            this.cDateFeeStartYearMonth.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.cDateFeeStartYearMonth.EmptyAsNull = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(200, 76);
            this.label6.Name = "label6";
            this.label6.TabIndex = 12;
            this.label6.AutoSize = true;
            this.label6.Text = "补缴止年月";
            // 
            // cDateFeeEndYearMonth
            // 
            this.cDateFeeEndYearMonth.Location = new System.Drawing.Point(280, 72);
            this.cDateFeeEndYearMonth.Name = "cDateFeeEndYearMonth";
            this.cDateFeeEndYearMonth.Size = new System.Drawing.Size(90, 21);
            this.cDateFeeEndYearMonth.TabIndex = 13;
            this.cDateFeeEndYearMonth.CustomFormat = "yyyy-MM";
            this.cDateFeeEndYearMonth.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.cDateFeeEndYearMonth.EmptyAsNull = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(390, 76);
            this.label7.Name = "label7";
            this.label7.TabIndex = 14;
            this.label7.AutoSize = true;
            this.label7.Text = "缴费人员类别";
            // 
            // cboFeePsnType
            // 
            this.cboFeePsnType.Location = new System.Drawing.Point(480, 72);
            this.cboFeePsnType.Name = "cboFeePsnType";
            this.cboFeePsnType.Size = new System.Drawing.Size(130, 21);
            this.cboFeePsnType.TabIndex = 15;
            this.cboFeePsnType.SelectedValueChanged += new System.EventHandler(this.cboFeePsnType_SelectedValueChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 106);
            this.label8.Name = "label8";
            this.label8.TabIndex = 16;
            this.label8.AutoSize = true;
            this.label8.Text = "补缴原因";
            // 
            // cboBJYY
            // 
            this.cboBJYY.Location = new System.Drawing.Point(90, 102);
            this.cboBJYY.Name = "cboBJYY";
            this.cboBJYY.Size = new System.Drawing.Size(180, 21);
            this.cboBJYY.TabIndex = 17;
            this.cboBJYY.SelectedValueChanged += new System.EventHandler(this.cboBJYY_SelectedValueChanged);
            // 
            // lblSalary
            // 
            this.lblSalary.Location = new System.Drawing.Point(290, 106);
            this.lblSalary.Name = "lblSalary";
            this.lblSalary.TabIndex = 18;
            this.lblSalary.AutoSize = true;
            this.lblSalary.Text = "缴费工资";
            // 
            // numSalary
            // 
            this.numSalary.Location = new System.Drawing.Point(360, 102);
            this.numSalary.Name = "numSalary";
            this.numSalary.Size = new System.Drawing.Size(100, 21);
            this.numSalary.TabIndex = 19;
            this.numSalary.DataType = typeof(decimal);
            this.numSalary.EmptyAsNull = true;
            this.numSalary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // lblZXSJID
            // 
            this.lblZXSJID.Location = new System.Drawing.Point(470, 106);
            this.lblZXSJID.Name = "lblZXSJID";
            this.lblZXSJID.TabIndex = 20;
            this.lblZXSJID.AutoSize = true;
            this.lblZXSJID.Text = "专项审计编号";
            // 
            // txtSpecialAuditID
            // 
            this.txtSpecialAuditID.Location = new System.Drawing.Point(560, 102);
            this.txtSpecialAuditID.Name = "txtSpecialAuditID";
            this.txtSpecialAuditID.Size = new System.Drawing.Size(120, 21);
            this.txtSpecialAuditID.TabIndex = 21;
            this.txtSpecialAuditID.ReadOnly = true;
            // 
            // chkYiLiao
            // 
            this.chkYiLiao.Location = new System.Drawing.Point(12, 140);
            this.chkYiLiao.Name = "chkYiLiao";
            this.chkYiLiao.Size = new System.Drawing.Size(80, 21);
            this.chkYiLiao.TabIndex = 22;
            this.chkYiLiao.Text = "医疗";
            this.chkYiLiao.CheckedChanged += new System.EventHandler(this.chkSS_CheckedChanged);
            // 
            // lblFeeBase_YiLiao
            // 
            this.lblFeeBase_YiLiao.Location = new System.Drawing.Point(100, 144);
            this.lblFeeBase_YiLiao.Name = "lblFeeBase_YiLiao";
            this.lblFeeBase_YiLiao.TabIndex = 23;
            this.lblFeeBase_YiLiao.AutoSize = true;
            this.lblFeeBase_YiLiao.Text = "缴费基数";
            // 
            // txtFeeBase_YiLiao
            // 
            this.txtFeeBase_YiLiao.Location = new System.Drawing.Point(170, 140);
            this.txtFeeBase_YiLiao.Name = "txtFeeBase_YiLiao";
            this.txtFeeBase_YiLiao.Size = new System.Drawing.Size(100, 21);
            this.txtFeeBase_YiLiao.TabIndex = 24;
            this.txtFeeBase_YiLiao.DataType = typeof(decimal);
            this.txtFeeBase_YiLiao.EmptyAsNull = true;
            this.txtFeeBase_YiLiao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtFeeBase_YiLiao.ReadOnly = true;
            this.txtFeeBase_YiLiao.ValueChanged += new System.EventHandler(this.txtFeeBase_ValueChanged);
            // 
            // chkYanglao
            // 
            this.chkYanglao.Location = new System.Drawing.Point(12, 168);
            this.chkYanglao.Name = "chkYanglao";
            this.chkYanglao.Size = new System.Drawing.Size(80, 21);
            this.chkYanglao.TabIndex = 25;
            this.chkYanglao.Text = "养老";
            this.chkYanglao.CheckedChanged += new System.EventHandler(this.chkSS_CheckedChanged);
            // 
            // lblFeeBase_YangLao
            // 
            this.lblFeeBase_YangLao.Location = new System.Drawing.Point(100, 172);
            this.lblFeeBase_YangLao.Name = "lblFeeBase_YangLao";
            this.lblFeeBase_YangLao.TabIndex = 26;
            this.lblFeeBase_YangLao.AutoSize = true;
            this.lblFeeBase_YangLao.Text = "缴费基数";
            // 
            // txtFeeBase_Yanglao
            // 
            this.txtFeeBase_Yanglao.Location = new System.Drawing.Point(170, 168);
            this.txtFeeBase_Yanglao.Name = "txtFeeBase_Yanglao";
            this.txtFeeBase_Yanglao.Size = new System.Drawing.Size(100, 21);
            this.txtFeeBase_Yanglao.TabIndex = 27;
            this.txtFeeBase_Yanglao.DataType = typeof(decimal);
            this.txtFeeBase_Yanglao.EmptyAsNull = true;
            this.txtFeeBase_Yanglao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtFeeBase_Yanglao.ReadOnly = true;
            this.txtFeeBase_Yanglao.ValueChanged += new System.EventHandler(this.txtFeeBase_ValueChanged);
            // 
            // chkShiYe
            // 
            this.chkShiYe.Location = new System.Drawing.Point(12, 196);
            this.chkShiYe.Name = "chkShiYe";
            this.chkShiYe.Size = new System.Drawing.Size(80, 21);
            this.chkShiYe.TabIndex = 28;
            this.chkShiYe.Text = "失业";
            this.chkShiYe.CheckedChanged += new System.EventHandler(this.chkSS_CheckedChanged);
            // 
            // lblFeeBase_ShiYe
            // 
            this.lblFeeBase_ShiYe.Location = new System.Drawing.Point(100, 200);
            this.lblFeeBase_ShiYe.Name = "lblFeeBase_ShiYe";
            this.lblFeeBase_ShiYe.TabIndex = 29;
            this.lblFeeBase_ShiYe.AutoSize = true;
            this.lblFeeBase_ShiYe.Text = "缴费基数";
            // 
            // txtFeeBase_ShiYe
            // 
            this.txtFeeBase_ShiYe.Location = new System.Drawing.Point(170, 196);
            this.txtFeeBase_ShiYe.Name = "txtFeeBase_ShiYe";
            this.txtFeeBase_ShiYe.Size = new System.Drawing.Size(100, 21);
            this.txtFeeBase_ShiYe.TabIndex = 30;
            this.txtFeeBase_ShiYe.DataType = typeof(decimal);
            this.txtFeeBase_ShiYe.EmptyAsNull = true;
            this.txtFeeBase_ShiYe.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtFeeBase_ShiYe.ReadOnly = true;
            this.txtFeeBase_ShiYe.ValueChanged += new System.EventHandler(this.txtFeeBase_ValueChanged);
            // 
            // chkGongShang
            // 
            this.chkGongShang.Location = new System.Drawing.Point(12, 224);
            this.chkGongShang.Name = "chkGongShang";
            this.chkGongShang.Size = new System.Drawing.Size(80, 21);
            this.chkGongShang.TabIndex = 31;
            this.chkGongShang.Text = "工伤";
            this.chkGongShang.CheckedChanged += new System.EventHandler(this.chkSS_CheckedChanged);
            // 
            // lblFeeBase_GongShang
            // 
            this.lblFeeBase_GongShang.Location = new System.Drawing.Point(100, 228);
            this.lblFeeBase_GongShang.Name = "lblFeeBase_GongShang";
            this.lblFeeBase_GongShang.TabIndex = 32;
            this.lblFeeBase_GongShang.AutoSize = true;
            this.lblFeeBase_GongShang.Text = "缴费基数";
            // 
            // txtFeeBase_GongShang
            // 
            this.txtFeeBase_GongShang.Location = new System.Drawing.Point(170, 224);
            this.txtFeeBase_GongShang.Name = "txtFeeBase_GongShang";
            this.txtFeeBase_GongShang.Size = new System.Drawing.Size(100, 21);
            this.txtFeeBase_GongShang.TabIndex = 33;
            this.txtFeeBase_GongShang.DataType = typeof(decimal);
            this.txtFeeBase_GongShang.EmptyAsNull = true;
            this.txtFeeBase_GongShang.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtFeeBase_GongShang.ReadOnly = true;
            this.txtFeeBase_GongShang.ValueChanged += new System.EventHandler(this.txtFeeBase_ValueChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(290, 228);
            this.label9.Name = "label9";
            this.label9.TabIndex = 34;
            this.label9.AutoSize = true;
            this.label9.Text = "工伤浮动比例";
            // 
            // numGSBL
            // 
            this.numGSBL.Location = new System.Drawing.Point(380, 224);
            this.numGSBL.Name = "numGSBL";
            this.numGSBL.Size = new System.Drawing.Size(60, 21);
            this.numGSBL.TabIndex = 35;
            this.numGSBL.DataType = typeof(decimal);
            this.numGSBL.EmptyAsNull = true;
            this.numGSBL.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.numGSBL.ReadOnly = true;
            // 
            // chkShengYu
            // 
            this.chkShengYu.Location = new System.Drawing.Point(12, 252);
            this.chkShengYu.Name = "chkShengYu";
            this.chkShengYu.Size = new System.Drawing.Size(80, 21);
            this.chkShengYu.TabIndex = 36;
            this.chkShengYu.Text = "生育";
            this.chkShengYu.CheckedChanged += new System.EventHandler(this.chkSS_CheckedChanged);
            // 
            // lblFeeBase_ShengYu
            // 
            this.lblFeeBase_ShengYu.Location = new System.Drawing.Point(100, 256);
            this.lblFeeBase_ShengYu.Name = "lblFeeBase_ShengYu";
            this.lblFeeBase_ShengYu.TabIndex = 37;
            this.lblFeeBase_ShengYu.AutoSize = true;
            this.lblFeeBase_ShengYu.Text = "缴费基数";
            // 
            // txtFeeBase_ShengYu
            // 
            this.txtFeeBase_ShengYu.Location = new System.Drawing.Point(170, 252);
            this.txtFeeBase_ShengYu.Name = "txtFeeBase_ShengYu";
            this.txtFeeBase_ShengYu.Size = new System.Drawing.Size(100, 21);
            this.txtFeeBase_ShengYu.TabIndex = 38;
            this.txtFeeBase_ShengYu.DataType = typeof(decimal);
            this.txtFeeBase_ShengYu.EmptyAsNull = true;
            this.txtFeeBase_ShengYu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtFeeBase_ShengYu.ReadOnly = true;
            this.txtFeeBase_ShengYu.ValueChanged += new System.EventHandler(this.txtFeeBase_ValueChanged);
            // 
            // chkGongFeiYiLiao
            // 
            this.chkGongFeiYiLiao.Location = new System.Drawing.Point(12, 280);
            this.chkGongFeiYiLiao.Name = "chkGongFeiYiLiao";
            this.chkGongFeiYiLiao.Size = new System.Drawing.Size(100, 21);
            this.chkGongFeiYiLiao.TabIndex = 39;
            this.chkGongFeiYiLiao.Text = "公费医疗";
            this.chkGongFeiYiLiao.CheckedChanged += new System.EventHandler(this.chkSS_CheckedChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(120, 284);
            this.label10.Name = "label10";
            this.label10.TabIndex = 40;
            this.label10.AutoSize = true;
            this.label10.Text = "公费医疗补充";
            // 
            // txtGFYL
            // 
            this.txtGFYL.Location = new System.Drawing.Point(210, 280);
            this.txtGFYL.Name = "txtGFYL";
            this.txtGFYL.Size = new System.Drawing.Size(100, 21);
            this.txtGFYL.TabIndex = 41;
            this.txtGFYL.DataType = typeof(decimal);
            this.txtGFYL.EmptyAsNull = true;
            this.txtGFYL.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtGFYL.ReadOnly = true;
            // 
            // grdFeeYears
            // 
            this.grdFeeYears.Location = new System.Drawing.Point(460, 140);
            this.grdFeeYears.Name = "grdFeeYears";
            this.grdFeeYears.Size = new System.Drawing.Size(230, 170);
            this.grdFeeYears.TabIndex = 42;
            this.grdFeeYears.AllowEditing = false;
            this.grdFeeYears.AutoGenerateColumns = false;
            this.grdFeeYears.ColumnInfo = "4,1,0,0,0,90,Columns:0{Width:25;}\t1{Name:\"YEAR\";Caption:\"业务年度\";Width:60;}\t2{Name:\"STARTMONTH\";Caption:\"起始年月\";Width:70;}\t3{Name:\"ENDMONTH\";Caption:\"截止年月\";Width:70;}\t";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(380, 330);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 43;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnComputeAll
            // 
            this.btnComputeAll.Location = new System.Drawing.Point(480, 330);
            this.btnComputeAll.Name = "btnComputeAll";
            this.btnComputeAll.Size = new System.Drawing.Size(90, 25);
            this.btnComputeAll.TabIndex = 44;
            this.btnComputeAll.Text = "批量计算";
            this.btnComputeAll.Click += new System.EventHandler(this.btnComputeAll_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(580, 330);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(90, 25);
            this.btnHelp.TabIndex = 45;
            this.btnHelp.Text = "缴费信息";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ManageLateFeeDataForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 370);
            this.Controls.Add(this.lblCorp);
            this.Controls.Add(this.cboCorp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtINCOLICENSEDATE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtIDCard);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cdateWorkDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cDateFeeStartYearMonth);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cDateFeeEndYearMonth);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboFeePsnType);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cboBJYY);
            this.Controls.Add(this.lblSalary);
            this.Controls.Add(this.numSalary);
            this.Controls.Add(this.lblZXSJID);
            this.Controls.Add(this.txtSpecialAuditID);
            this.Controls.Add(this.chkYiLiao);
            this.Controls.Add(this.lblFeeBase_YiLiao);
            this.Controls.Add(this.txtFeeBase_YiLiao);
            this.Controls.Add(this.chkYanglao);
            this.Controls.Add(this.lblFeeBase_YangLao);
            this.Controls.Add(this.txtFeeBase_Yanglao);
            this.Controls.Add(this.chkShiYe);
            this.Controls.Add(this.lblFeeBase_ShiYe);
            this.Controls.Add(this.txtFeeBase_ShiYe);
            this.Controls.Add(this.chkGongShang);
            this.Controls.Add(this.lblFeeBase_GongShang);
            this.Controls.Add(this.txtFeeBase_GongShang);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numGSBL);
            this.Controls.Add(this.chkShengYu);
            this.Controls.Add(this.lblFeeBase_ShengYu);
            this.Controls.Add(this.txtFeeBase_ShengYu);
            this.Controls.Add(this.chkGongFeiYiLiao);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtGFYL);
            this.Controls.Add(this.grdFeeYears);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnComputeAll);
            this.Controls.Add(this.btnHelp);
            this.KeyPreview = true;
            this.Name = "ManageLateFeeDataForm";
            this.Text = "个人补缴信息录入";
            this.Load += new System.EventHandler(this.ManageLateFeeDataForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtINCOLICENSEDATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cdateWorkDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDateFeeStartYearMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDateFeeEndYearMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeePsnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBJYY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSalary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSpecialAuditID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeBase_YiLiao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeBase_Yanglao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeBase_ShiYe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeBase_GongShang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGSBL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeBase_ShengYu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGFYL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFeeYears)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCorp;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Input.C1TextBox txtINCOLICENSEDATE;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1Input.C1TextBox txtIDCard;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1Input.C1TextBox txtName;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1Input.C1DateEdit cdateWorkDate;
        private System.Windows.Forms.Label label5;
        private C1.Win.C1Input.C1DateEdit cDateFeeStartYearMonth;
        private System.Windows.Forms.Label label6;
        private C1.Win.C1Input.C1DateEdit cDateFeeEndYearMonth;
        private System.Windows.Forms.Label label7;
        private C1.Win.C1List.C1Combo cboFeePsnType;
        private System.Windows.Forms.Label label8;
        private C1.Win.C1List.C1Combo cboBJYY;
        private System.Windows.Forms.Label lblSalary;
        private C1.Win.C1Input.C1NumericEdit numSalary;
        private System.Windows.Forms.Label lblZXSJID;
        private C1.Win.C1Input.C1TextBox txtSpecialAuditID;
        private System.Windows.Forms.CheckBox chkYiLiao;
        private System.Windows.Forms.Label lblFeeBase_YiLiao;
        private C1.Win.C1Input.C1NumericEdit txtFeeBase_YiLiao;
        private System.Windows.Forms.CheckBox chkYanglao;
        private System.Windows.Forms.Label lblFeeBase_YangLao;
        private C1.Win.C1Input.C1NumericEdit txtFeeBase_Yanglao;
        private System.Windows.Forms.CheckBox chkShiYe;
        private System.Windows.Forms.Label lblFeeBase_ShiYe;
        private C1.Win.C1Input.C1NumericEdit txtFeeBase_ShiYe;
        private System.Windows.Forms.CheckBox chkGongShang;
        private System.Windows.Forms.Label lblFeeBase_GongShang;
        private C1.Win.C1Input.C1NumericEdit txtFeeBase_GongShang;
        private System.Windows.Forms.Label label9;
        private C1.Win.C1Input.C1NumericEdit numGSBL;
        private System.Windows.Forms.CheckBox chkShengYu;
        private System.Windows.Forms.Label lblFeeBase_ShengYu;
        private C1.Win.C1Input.C1NumericEdit txtFeeBase_ShengYu;
        private System.Windows.Forms.CheckBox chkGongFeiYiLiao;
        private System.Windows.Forms.Label label10;
        private C1.Win.C1Input.C1NumericEdit txtGFYL;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFeeYears;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnComputeAll;
        private System.Windows.Forms.Button btnHelp;
    }
}
