namespace Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH
{
    partial class ManagePCPersonForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label76 = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.c1TextBox9 = new C1.Win.C1Input.C1TextBox();
            this.c1TextBox12 = new C1.Win.C1Input.C1TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.c1TextBox14 = new C1.Win.C1Input.C1TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.c1TextBox8 = new C1.Win.C1Input.C1TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.cboPsnStatus = new C1.Win.C1List.C1Combo();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.txtCorpName = new C1.Win.C1Input.C1TextBox();
            this.txtOrgCode = new C1.Win.C1Input.C1TextBox();
            this.txtSSN = new C1.Win.C1Input.C1TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.c1FlexGridPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtCountPsn = new C1.Win.C1Input.C1TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tabPsnInfo = new System.Windows.Forms.TabControl();
            this.tabPsn = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.tabGYR = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.c1FlexGridGYR = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grpGYRInfo = new System.Windows.Forms.GroupBox();
            this.cDateBirthday = new C1.Win.C1Input.C1DateEdit();
            this.cDateGYEndDate = new C1.Win.C1Input.C1DateEdit();
            this.txtGYRBZHM = new C1.Win.C1Input.C1TextBox();
            this.lblGYEndDate = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtLXDH = new C1.Win.C1Input.C1TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.txtGYRXM = new C1.Win.C1Input.C1TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnSetGYR = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnResetGYR = new System.Windows.Forms.Button();
            this.cboHosp1 = new C1.Win.C1List.C1Combo();
            this.cboHosp2 = new C1.Win.C1List.C1Combo();
            this.cboGYGX = new C1.Win.C1List.C1Combo();
            this.cboSex = new C1.Win.C1List.C1Combo();
            this.label45 = new System.Windows.Forms.Label();
            this.txtJZDYB = new C1.Win.C1Input.C1TextBox();
            this.txtHKYB = new C1.Win.C1Input.C1TextBox();
            this.txtJZDDZ = new C1.Win.C1Input.C1TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.txtHKDZ = new C1.Win.C1Input.C1TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.cboNation = new C1.Win.C1List.C1Combo();
            this.label46 = new System.Windows.Forms.Label();
            this.grpItem = new System.Windows.Forms.GroupBox();
            this.cboYLF = new C1.Win.C1List.C1Combo();
            this.cboFXJ = new C1.Win.C1List.C1Combo();
            this.numYYBZ = new C1.Win.C1Input.C1NumericEdit();
            this.numTCWBT = new C1.Win.C1Input.C1NumericEdit();
            this.numQYBT = new C1.Win.C1Input.C1NumericEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.numGNF = new C1.Win.C1Input.C1NumericEdit();
            this.numSFBZ = new C1.Win.C1Input.C1NumericEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.numWJBT = new C1.Win.C1Input.C1NumericEdit();
            this.numHLF = new C1.Win.C1Input.C1NumericEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numZFBT = new C1.Win.C1Input.C1NumericEdit();
            this.numHJ = new C1.Win.C1Input.C1NumericEdit();
            this.numLMJT = new C1.Win.C1Input.C1NumericEdit();
            this.numGLBT = new C1.Win.C1Input.C1NumericEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.numSBF = new C1.Win.C1Input.C1NumericEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.numFSBT = new C1.Win.C1Input.C1NumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.numXLF = new C1.Win.C1Input.C1NumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cboJDDM = new C1.Win.C1List.C1Combo();
            this.cboZYQX = new C1.Win.C1List.C1Combo();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.txtQueryBXH = new C1.Win.C1Input.C1TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.txtQueryIdCard = new C1.Win.C1Input.C1TextBox();
            this.txtSelectedCount = new C1.Win.C1Input.C1TextBox();
            this.tabPsnSingle = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtBZ = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtYZBM = new C1.Win.C1Input.C1TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtJZDZ = new C1.Win.C1Input.C1TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSetSingle = new System.Windows.Forms.Button();
            this.btnResetSingle = new System.Windows.Forms.Button();
            this.cboQNF = new C1.Win.C1List.C1Combo();
            this.txtDHHM = new C1.Win.C1Input.C1TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtHJDZ = new C1.Win.C1Input.C1TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numGYRS = new C1.Win.C1Input.C1NumericEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrgCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridGYR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDateBirthday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDateGYEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGYRBZHM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLXDH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGYRXM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGYGX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJZDYB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHKYB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJZDDZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHKDZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboYLF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFXJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYYBZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCWBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQYBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGNF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSFBZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWJBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHLF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZFBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLMJT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGLBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSBF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFSBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXLF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboJDDM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZYQX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryBXH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYZBM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJZDZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboQNF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDHHM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHJDZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGYRS)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label76);
            this.groupBox1.Controls.Add(this.cboCorp);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Height = 90;
            this.groupBox1.Text = "查询条件";
            // 
            // label76
            // 
            this.label76.Name = "label76";
            this.label76.Location = new System.Drawing.Point(8, 18);
            this.label76.AutoSize = true;
            // 
            // cboCorp
            // 
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.Location = new System.Drawing.Point(96, 18);
            this.cboCorp.Size = new System.Drawing.Size(130, 21);
            this.cboCorp.Change += new C1.Win.C1List.ChangeEventHandler(this.cboCorp_Change);
            this.cboCorp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboCorp_KeyUp);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 40;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Location = new System.Drawing.Point(8, 18);
            this.tabPage2.Size = new System.Drawing.Size(130, 21);
            this.tabPage2.Text = "人员信息";
            // 
            // btnExit
            // 
            this.btnExit.Name = "btnExit";
            this.btnExit.Location = new System.Drawing.Point(8, 18);
            this.btnExit.Size = new System.Drawing.Size(80, 23);
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Name = "btnClear";
            this.btnClear.Location = new System.Drawing.Point(96, 18);
            this.btnClear.Size = new System.Drawing.Size(80, 23);
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Location = new System.Drawing.Point(184, 18);
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.Text = "保存[&S]";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Location = new System.Drawing.Point(272, 18);
            this.btnQuery.Size = new System.Drawing.Size(80, 23);
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox4);
            this.panel4.Controls.Add(this.tabPsnInfo);
            this.panel4.Name = "panel4";
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.c1TextBox9);
            this.groupBox4.Controls.Add(this.c1TextBox12);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.c1TextBox14);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.c1TextBox8);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.label36);
            this.groupBox4.Controls.Add(this.cboPsnStatus);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Height = 90;
            // 
            // label25
            // 
            this.label25.Name = "label25";
            this.label25.Location = new System.Drawing.Point(8, 18);
            this.label25.AutoSize = true;
            // 
            // c1TextBox9
            // 
            this.c1TextBox9.Name = "c1TextBox9";
            this.c1TextBox9.Location = new System.Drawing.Point(96, 18);
            this.c1TextBox9.Size = new System.Drawing.Size(130, 21);
            // 
            // c1TextBox12
            // 
            this.c1TextBox12.Name = "c1TextBox12";
            this.c1TextBox12.Location = new System.Drawing.Point(234, 18);
            this.c1TextBox12.Size = new System.Drawing.Size(130, 21);
            // 
            // label34
            // 
            this.label34.Name = "label34";
            this.label34.Location = new System.Drawing.Point(372, 18);
            this.label34.AutoSize = true;
            // 
            // c1TextBox14
            // 
            this.c1TextBox14.Name = "c1TextBox14";
            this.c1TextBox14.Location = new System.Drawing.Point(460, 18);
            this.c1TextBox14.Size = new System.Drawing.Size(130, 21);
            // 
            // label30
            // 
            this.label30.Name = "label30";
            this.label30.Location = new System.Drawing.Point(598, 18);
            this.label30.AutoSize = true;
            // 
            // label33
            // 
            this.label33.Name = "label33";
            this.label33.Location = new System.Drawing.Point(686, 18);
            this.label33.AutoSize = true;
            // 
            // label35
            // 
            this.label35.Name = "label35";
            this.label35.Location = new System.Drawing.Point(8, 46);
            this.label35.AutoSize = true;
            // 
            // c1TextBox8
            // 
            this.c1TextBox8.Name = "c1TextBox8";
            this.c1TextBox8.Location = new System.Drawing.Point(96, 46);
            this.c1TextBox8.Size = new System.Drawing.Size(130, 21);
            // 
            // label26
            // 
            this.label26.Name = "label26";
            this.label26.Location = new System.Drawing.Point(234, 46);
            this.label26.AutoSize = true;
            // 
            // label27
            // 
            this.label27.Name = "label27";
            this.label27.Location = new System.Drawing.Point(322, 46);
            this.label27.AutoSize = true;
            // 
            // label31
            // 
            this.label31.Name = "label31";
            this.label31.Location = new System.Drawing.Point(410, 46);
            this.label31.AutoSize = true;
            // 
            // label36
            // 
            this.label36.Name = "label36";
            this.label36.Location = new System.Drawing.Point(498, 46);
            this.label36.AutoSize = true;
            // 
            // cboPsnStatus
            // 
            this.cboPsnStatus.Name = "cboPsnStatus";
            this.cboPsnStatus.Location = new System.Drawing.Point(586, 46);
            this.cboPsnStatus.Size = new System.Drawing.Size(130, 21);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label48);
            this.groupBox2.Controls.Add(this.label50);
            this.groupBox2.Controls.Add(this.txtCorpName);
            this.groupBox2.Controls.Add(this.txtOrgCode);
            this.groupBox2.Controls.Add(this.txtSSN);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Location = new System.Drawing.Point(234, 18);
            this.groupBox2.Size = new System.Drawing.Size(130, 21);
            this.groupBox2.Size = new System.Drawing.Size(700, 120);
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.AutoSize = true;
            // 
            // label48
            // 
            this.label48.Name = "label48";
            this.label48.Location = new System.Drawing.Point(96, 18);
            this.label48.AutoSize = true;
            // 
            // label50
            // 
            this.label50.Name = "label50";
            this.label50.Location = new System.Drawing.Point(184, 18);
            this.label50.AutoSize = true;
            // 
            // txtCorpName
            // 
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.Location = new System.Drawing.Point(272, 18);
            this.txtCorpName.Size = new System.Drawing.Size(130, 21);
            // 
            // txtOrgCode
            // 
            this.txtOrgCode.Name = "txtOrgCode";
            this.txtOrgCode.Location = new System.Drawing.Point(410, 18);
            this.txtOrgCode.Size = new System.Drawing.Size(130, 21);
            // 
            // txtSSN
            // 
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Location = new System.Drawing.Point(548, 18);
            this.txtSSN.Size = new System.Drawing.Size(130, 21);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.c1FlexGridPsn);
            this.groupBox3.Controls.Add(this.panel3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Text = "人员列表";
            // 
            // c1FlexGridPsn
            // 
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.Location = new System.Drawing.Point(8, 18);
            this.c1FlexGridPsn.Size = new System.Drawing.Size(130, 21);
            this.c1FlexGridPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridPsn.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGridPsn_CellChanged);
            this.c1FlexGridPsn.SelChange += new System.EventHandler(this.c1FlexGridPsn_SelChange);
            this.c1FlexGridPsn.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGridPsn_AfterEdit);
            this.c1FlexGridPsn.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGridPsn_BeforeSelChange);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtCountPsn);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.label29);
            this.panel3.Controls.Add(this.txtSelectedCount);
            this.panel3.Name = "panel3";
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Height = 40;
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.Location = new System.Drawing.Point(8, 18);
            this.txtCountPsn.Size = new System.Drawing.Size(130, 21);
            // 
            // label28
            // 
            this.label28.Name = "label28";
            this.label28.Location = new System.Drawing.Point(146, 18);
            this.label28.AutoSize = true;
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.Location = new System.Drawing.Point(234, 18);
            this.label29.AutoSize = true;
            // 
            // tabPsnInfo
            // 
            this.tabPsnInfo.Controls.Add(this.tabPsn);
            this.tabPsnInfo.Controls.Add(this.tabGYR);
            this.tabPsnInfo.Controls.Add(this.tabPsnSingle);
            this.tabPsnInfo.Name = "tabPsnInfo";
            this.tabPsnInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPsnInfo.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabPsnInfo_Selecting);
            this.tabPsnInfo.SelectedIndexChanged += new System.EventHandler(this.tabPsnInfo_SelectedIndexChanged);
            // 
            // tabPsn
            // 
            this.tabPsn.Controls.Add(this.panel5);
            this.tabPsn.Controls.Add(this.panel2);
            this.tabPsn.Name = "tabPsn";
            this.tabPsn.Location = new System.Drawing.Point(8, 18);
            this.tabPsn.Size = new System.Drawing.Size(130, 21);
            this.tabPsn.Text = "基本信息";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.grpItem);
            this.panel5.Name = "panel5";
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSet);
            this.panel2.Controls.Add(this.btnReset);
            this.panel2.Name = "panel2";
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Height = 40;
            // 
            // btnSet
            // 
            this.btnSet.Name = "btnSet";
            this.btnSet.Location = new System.Drawing.Point(8, 18);
            this.btnSet.Size = new System.Drawing.Size(80, 23);
            this.btnSet.Text = "确定";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnReset
            // 
            this.btnReset.Name = "btnReset";
            this.btnReset.Location = new System.Drawing.Point(96, 18);
            this.btnReset.Size = new System.Drawing.Size(80, 23);
            this.btnReset.Text = "取消";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // tabGYR
            // 
            this.tabGYR.Controls.Add(this.groupBox5);
            this.tabGYR.Controls.Add(this.grpGYRInfo);
            this.tabGYR.Name = "tabGYR";
            this.tabGYR.Location = new System.Drawing.Point(146, 18);
            this.tabGYR.Size = new System.Drawing.Size(130, 21);
            this.tabGYR.Text = "供养人信息";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.c1FlexGridGYR);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Height = 90;
            this.groupBox5.Text = "供养人列表";
            // 
            // c1FlexGridGYR
            // 
            this.c1FlexGridGYR.Name = "c1FlexGridGYR";
            this.c1FlexGridGYR.Location = new System.Drawing.Point(8, 18);
            this.c1FlexGridGYR.Size = new System.Drawing.Size(130, 21);
            this.c1FlexGridGYR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridGYR.SelChange += new System.EventHandler(this.c1FlexGridGYR_SelChange);
            this.c1FlexGridGYR.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGridGYR_BeforeSelChange);
            // 
            // grpGYRInfo
            // 
            this.grpGYRInfo.Controls.Add(this.cDateBirthday);
            this.grpGYRInfo.Controls.Add(this.cDateGYEndDate);
            this.grpGYRInfo.Controls.Add(this.txtGYRBZHM);
            this.grpGYRInfo.Controls.Add(this.lblGYEndDate);
            this.grpGYRInfo.Controls.Add(this.label37);
            this.grpGYRInfo.Controls.Add(this.txtLXDH);
            this.grpGYRInfo.Controls.Add(this.label38);
            this.grpGYRInfo.Controls.Add(this.label39);
            this.grpGYRInfo.Controls.Add(this.label40);
            this.grpGYRInfo.Controls.Add(this.txtGYRXM);
            this.grpGYRInfo.Controls.Add(this.label41);
            this.grpGYRInfo.Controls.Add(this.label42);
            this.grpGYRInfo.Controls.Add(this.label43);
            this.grpGYRInfo.Controls.Add(this.label44);
            this.grpGYRInfo.Controls.Add(this.panel7);
            this.grpGYRInfo.Controls.Add(this.cboHosp1);
            this.grpGYRInfo.Controls.Add(this.cboHosp2);
            this.grpGYRInfo.Controls.Add(this.cboGYGX);
            this.grpGYRInfo.Controls.Add(this.cboSex);
            this.grpGYRInfo.Controls.Add(this.label45);
            this.grpGYRInfo.Controls.Add(this.txtJZDYB);
            this.grpGYRInfo.Controls.Add(this.txtHKYB);
            this.grpGYRInfo.Controls.Add(this.txtJZDDZ);
            this.grpGYRInfo.Controls.Add(this.label52);
            this.grpGYRInfo.Controls.Add(this.txtHKDZ);
            this.grpGYRInfo.Controls.Add(this.label51);
            this.grpGYRInfo.Controls.Add(this.label47);
            this.grpGYRInfo.Controls.Add(this.label49);
            this.grpGYRInfo.Controls.Add(this.cboNation);
            this.grpGYRInfo.Controls.Add(this.label46);
            this.grpGYRInfo.Name = "grpGYRInfo";
            this.grpGYRInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGYRInfo.Text = "供养人信息";
            // 
            // cDateBirthday
            // 
            this.cDateBirthday.Name = "cDateBirthday";
            this.cDateBirthday.Location = new System.Drawing.Point(8, 18);
            this.cDateBirthday.Size = new System.Drawing.Size(130, 21);
            // 
            // cDateGYEndDate
            // 
            this.cDateGYEndDate.Name = "cDateGYEndDate";
            this.cDateGYEndDate.Location = new System.Drawing.Point(146, 18);
            this.cDateGYEndDate.Size = new System.Drawing.Size(130, 21);
            // 
            // txtGYRBZHM
            // 
            this.txtGYRBZHM.Name = "txtGYRBZHM";
            this.txtGYRBZHM.Location = new System.Drawing.Point(284, 18);
            this.txtGYRBZHM.Size = new System.Drawing.Size(130, 21);
            this.txtGYRBZHM.Leave += new System.EventHandler(this.txtGYRBZHM_Leave);
            // 
            // lblGYEndDate
            // 
            this.lblGYEndDate.Name = "lblGYEndDate";
            this.lblGYEndDate.Location = new System.Drawing.Point(422, 18);
            this.lblGYEndDate.AutoSize = true;
            // 
            // label37
            // 
            this.label37.Name = "label37";
            this.label37.Location = new System.Drawing.Point(510, 18);
            this.label37.AutoSize = true;
            // 
            // txtLXDH
            // 
            this.txtLXDH.Name = "txtLXDH";
            this.txtLXDH.Location = new System.Drawing.Point(598, 18);
            this.txtLXDH.Size = new System.Drawing.Size(130, 21);
            // 
            // label38
            // 
            this.label38.Name = "label38";
            this.label38.Location = new System.Drawing.Point(8, 46);
            this.label38.AutoSize = true;
            // 
            // label39
            // 
            this.label39.Name = "label39";
            this.label39.Location = new System.Drawing.Point(96, 46);
            this.label39.AutoSize = true;
            // 
            // label40
            // 
            this.label40.Name = "label40";
            this.label40.Location = new System.Drawing.Point(184, 46);
            this.label40.AutoSize = true;
            // 
            // txtGYRXM
            // 
            this.txtGYRXM.Name = "txtGYRXM";
            this.txtGYRXM.Location = new System.Drawing.Point(272, 46);
            this.txtGYRXM.Size = new System.Drawing.Size(130, 21);
            // 
            // label41
            // 
            this.label41.Name = "label41";
            this.label41.Location = new System.Drawing.Point(410, 46);
            this.label41.AutoSize = true;
            // 
            // label42
            // 
            this.label42.Name = "label42";
            this.label42.Location = new System.Drawing.Point(498, 46);
            this.label42.AutoSize = true;
            // 
            // label43
            // 
            this.label43.Name = "label43";
            this.label43.Location = new System.Drawing.Point(586, 46);
            this.label43.AutoSize = true;
            // 
            // label44
            // 
            this.label44.Name = "label44";
            this.label44.Location = new System.Drawing.Point(674, 46);
            this.label44.AutoSize = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnSetGYR);
            this.panel7.Controls.Add(this.btnDelete);
            this.panel7.Controls.Add(this.btnEdit);
            this.panel7.Controls.Add(this.btnInsert);
            this.panel7.Controls.Add(this.btnResetGYR);
            this.panel7.Name = "panel7";
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Height = 40;
            // 
            // btnSetGYR
            // 
            this.btnSetGYR.Name = "btnSetGYR";
            this.btnSetGYR.Location = new System.Drawing.Point(8, 18);
            this.btnSetGYR.Size = new System.Drawing.Size(80, 23);
            this.btnSetGYR.Text = "确定";
            this.btnSetGYR.Click += new System.EventHandler(this.btnSetGYR_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Location = new System.Drawing.Point(96, 18);
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Location = new System.Drawing.Point(184, 18);
            this.btnEdit.Size = new System.Drawing.Size(80, 23);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Location = new System.Drawing.Point(272, 18);
            this.btnInsert.Size = new System.Drawing.Size(80, 23);
            this.btnInsert.Text = "新增";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnResetGYR
            // 
            this.btnResetGYR.Name = "btnResetGYR";
            this.btnResetGYR.Location = new System.Drawing.Point(360, 18);
            this.btnResetGYR.Size = new System.Drawing.Size(80, 23);
            this.btnResetGYR.Text = "取消";
            this.btnResetGYR.Click += new System.EventHandler(this.btnResetGYR_Click);
            // 
            // cboHosp1
            // 
            this.cboHosp1.Name = "cboHosp1";
            this.cboHosp1.Location = new System.Drawing.Point(8, 74);
            this.cboHosp1.Size = new System.Drawing.Size(130, 21);
            // 
            // cboHosp2
            // 
            this.cboHosp2.Name = "cboHosp2";
            this.cboHosp2.Location = new System.Drawing.Point(146, 74);
            this.cboHosp2.Size = new System.Drawing.Size(130, 21);
            // 
            // cboGYGX
            // 
            this.cboGYGX.Name = "cboGYGX";
            this.cboGYGX.Location = new System.Drawing.Point(284, 74);
            this.cboGYGX.Size = new System.Drawing.Size(130, 21);
            // 
            // cboSex
            // 
            this.cboSex.Name = "cboSex";
            this.cboSex.Location = new System.Drawing.Point(422, 74);
            this.cboSex.Size = new System.Drawing.Size(130, 21);
            // 
            // label45
            // 
            this.label45.Name = "label45";
            this.label45.Location = new System.Drawing.Point(560, 74);
            this.label45.AutoSize = true;
            // 
            // txtJZDYB
            // 
            this.txtJZDYB.Name = "txtJZDYB";
            this.txtJZDYB.Location = new System.Drawing.Point(648, 74);
            this.txtJZDYB.Size = new System.Drawing.Size(130, 21);
            // 
            // txtHKYB
            // 
            this.txtHKYB.Name = "txtHKYB";
            this.txtHKYB.Location = new System.Drawing.Point(8, 102);
            this.txtHKYB.Size = new System.Drawing.Size(130, 21);
            // 
            // txtJZDDZ
            // 
            this.txtJZDDZ.Name = "txtJZDDZ";
            this.txtJZDDZ.Location = new System.Drawing.Point(146, 102);
            this.txtJZDDZ.Size = new System.Drawing.Size(130, 21);
            // 
            // label52
            // 
            this.label52.Name = "label52";
            this.label52.Location = new System.Drawing.Point(284, 102);
            this.label52.AutoSize = true;
            // 
            // txtHKDZ
            // 
            this.txtHKDZ.Name = "txtHKDZ";
            this.txtHKDZ.Location = new System.Drawing.Point(372, 102);
            this.txtHKDZ.Size = new System.Drawing.Size(130, 21);
            // 
            // label51
            // 
            this.label51.Name = "label51";
            this.label51.Location = new System.Drawing.Point(510, 102);
            this.label51.AutoSize = true;
            // 
            // label47
            // 
            this.label47.Name = "label47";
            this.label47.Location = new System.Drawing.Point(598, 102);
            this.label47.AutoSize = true;
            // 
            // label49
            // 
            this.label49.Name = "label49";
            this.label49.Location = new System.Drawing.Point(686, 102);
            this.label49.AutoSize = true;
            // 
            // cboNation
            // 
            this.cboNation.Name = "cboNation";
            this.cboNation.Location = new System.Drawing.Point(8, 130);
            this.cboNation.Size = new System.Drawing.Size(130, 21);
            // 
            // label46
            // 
            this.label46.Name = "label46";
            this.label46.Location = new System.Drawing.Point(146, 130);
            this.label46.AutoSize = true;
            // 
            // grpItem
            // 
            this.grpItem.Controls.Add(this.cboYLF);
            this.grpItem.Controls.Add(this.cboFXJ);
            this.grpItem.Controls.Add(this.numYYBZ);
            this.grpItem.Controls.Add(this.numTCWBT);
            this.grpItem.Controls.Add(this.numQYBT);
            this.grpItem.Controls.Add(this.label21);
            this.grpItem.Controls.Add(this.label18);
            this.grpItem.Controls.Add(this.numGNF);
            this.grpItem.Controls.Add(this.numSFBZ);
            this.grpItem.Controls.Add(this.label12);
            this.grpItem.Controls.Add(this.numWJBT);
            this.grpItem.Controls.Add(this.numHLF);
            this.grpItem.Controls.Add(this.label11);
            this.grpItem.Controls.Add(this.label17);
            this.grpItem.Controls.Add(this.label20);
            this.grpItem.Controls.Add(this.label16);
            this.grpItem.Controls.Add(this.label9);
            this.grpItem.Controls.Add(this.numZFBT);
            this.grpItem.Controls.Add(this.numHJ);
            this.grpItem.Controls.Add(this.numLMJT);
            this.grpItem.Controls.Add(this.numGLBT);
            this.grpItem.Controls.Add(this.label23);
            this.grpItem.Controls.Add(this.numSBF);
            this.grpItem.Controls.Add(this.label22);
            this.grpItem.Controls.Add(this.label15);
            this.grpItem.Controls.Add(this.label19);
            this.grpItem.Controls.Add(this.label14);
            this.grpItem.Controls.Add(this.label8);
            this.grpItem.Controls.Add(this.numFSBT);
            this.grpItem.Controls.Add(this.label10);
            this.grpItem.Controls.Add(this.label13);
            this.grpItem.Controls.Add(this.numXLF);
            this.grpItem.Controls.Add(this.label7);
            this.grpItem.Name = "grpItem";
            this.grpItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpItem.Text = "待遇项目";
            // 
            // cboYLF
            // 
            this.cboYLF.Name = "cboYLF";
            this.cboYLF.Location = new System.Drawing.Point(8, 18);
            this.cboYLF.Size = new System.Drawing.Size(130, 21);
            // 
            // cboFXJ
            // 
            this.cboFXJ.Name = "cboFXJ";
            this.cboFXJ.Location = new System.Drawing.Point(146, 18);
            this.cboFXJ.Size = new System.Drawing.Size(130, 21);
            // 
            // numYYBZ
            // 
            this.numYYBZ.Name = "numYYBZ";
            this.numYYBZ.Location = new System.Drawing.Point(284, 18);
            this.numYYBZ.Size = new System.Drawing.Size(130, 21);
            // 
            // numTCWBT
            // 
            this.numTCWBT.Name = "numTCWBT";
            this.numTCWBT.Location = new System.Drawing.Point(422, 18);
            this.numTCWBT.Size = new System.Drawing.Size(130, 21);
            // 
            // numQYBT
            // 
            this.numQYBT.Name = "numQYBT";
            this.numQYBT.Location = new System.Drawing.Point(560, 18);
            this.numQYBT.Size = new System.Drawing.Size(130, 21);
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.Location = new System.Drawing.Point(698, 18);
            this.label21.AutoSize = true;
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.Location = new System.Drawing.Point(8, 46);
            this.label18.AutoSize = true;
            // 
            // numGNF
            // 
            this.numGNF.Name = "numGNF";
            this.numGNF.Location = new System.Drawing.Point(96, 46);
            this.numGNF.Size = new System.Drawing.Size(130, 21);
            // 
            // numSFBZ
            // 
            this.numSFBZ.Name = "numSFBZ";
            this.numSFBZ.Location = new System.Drawing.Point(234, 46);
            this.numSFBZ.Size = new System.Drawing.Size(130, 21);
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(372, 46);
            this.label12.AutoSize = true;
            // 
            // numWJBT
            // 
            this.numWJBT.Name = "numWJBT";
            this.numWJBT.Location = new System.Drawing.Point(460, 46);
            this.numWJBT.Size = new System.Drawing.Size(130, 21);
            // 
            // numHLF
            // 
            this.numHLF.Name = "numHLF";
            this.numHLF.Location = new System.Drawing.Point(598, 46);
            this.numHLF.Size = new System.Drawing.Size(130, 21);
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.Location = new System.Drawing.Point(8, 74);
            this.label11.AutoSize = true;
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.Location = new System.Drawing.Point(96, 74);
            this.label17.AutoSize = true;
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.Location = new System.Drawing.Point(184, 74);
            this.label20.AutoSize = true;
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.Location = new System.Drawing.Point(272, 74);
            this.label16.AutoSize = true;
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(360, 74);
            this.label9.AutoSize = true;
            // 
            // numZFBT
            // 
            this.numZFBT.Name = "numZFBT";
            this.numZFBT.Location = new System.Drawing.Point(448, 74);
            this.numZFBT.Size = new System.Drawing.Size(130, 21);
            // 
            // numHJ
            // 
            this.numHJ.Name = "numHJ";
            this.numHJ.Location = new System.Drawing.Point(586, 74);
            this.numHJ.Size = new System.Drawing.Size(130, 21);
            // 
            // numLMJT
            // 
            this.numLMJT.Name = "numLMJT";
            this.numLMJT.Location = new System.Drawing.Point(8, 102);
            this.numLMJT.Size = new System.Drawing.Size(130, 21);
            // 
            // numGLBT
            // 
            this.numGLBT.Name = "numGLBT";
            this.numGLBT.Location = new System.Drawing.Point(146, 102);
            this.numGLBT.Size = new System.Drawing.Size(130, 21);
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.Location = new System.Drawing.Point(284, 102);
            this.label23.AutoSize = true;
            // 
            // numSBF
            // 
            this.numSBF.Name = "numSBF";
            this.numSBF.Location = new System.Drawing.Point(372, 102);
            this.numSBF.Size = new System.Drawing.Size(130, 21);
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.Location = new System.Drawing.Point(510, 102);
            this.label22.AutoSize = true;
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.Location = new System.Drawing.Point(598, 102);
            this.label15.AutoSize = true;
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.Location = new System.Drawing.Point(686, 102);
            this.label19.AutoSize = true;
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.Location = new System.Drawing.Point(8, 130);
            this.label14.AutoSize = true;
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.Location = new System.Drawing.Point(96, 130);
            this.label8.AutoSize = true;
            // 
            // numFSBT
            // 
            this.numFSBT.Name = "numFSBT";
            this.numFSBT.Location = new System.Drawing.Point(184, 130);
            this.numFSBT.Size = new System.Drawing.Size(130, 21);
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.Location = new System.Drawing.Point(322, 130);
            this.label10.AutoSize = true;
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(410, 130);
            this.label13.AutoSize = true;
            // 
            // numXLF
            // 
            this.numXLF.Name = "numXLF";
            this.numXLF.Location = new System.Drawing.Point(498, 130);
            this.numXLF.Size = new System.Drawing.Size(130, 21);
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.Location = new System.Drawing.Point(636, 130);
            this.label7.AutoSize = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cboJDDM);
            this.groupBox7.Controls.Add(this.cboZYQX);
            this.groupBox7.Controls.Add(this.label5);
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Controls.Add(this.label63);
            this.groupBox7.Controls.Add(this.txtQueryBXH);
            this.groupBox7.Controls.Add(this.label74);
            this.groupBox7.Controls.Add(this.txtQueryIdCard);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Location = new System.Drawing.Point(372, 18);
            this.groupBox7.Size = new System.Drawing.Size(130, 21);
            this.groupBox7.Size = new System.Drawing.Size(700, 120);
            // 
            // cboJDDM
            // 
            this.cboJDDM.Name = "cboJDDM";
            this.cboJDDM.Location = new System.Drawing.Point(8, 18);
            this.cboJDDM.Size = new System.Drawing.Size(130, 21);
            // 
            // cboZYQX
            // 
            this.cboZYQX.Name = "cboZYQX";
            this.cboZYQX.Location = new System.Drawing.Point(146, 18);
            this.cboZYQX.Size = new System.Drawing.Size(130, 21);
            this.cboZYQX.SelectedValueChanged += new System.EventHandler(this.cboZYQX_SelectedValueChanged);
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Location = new System.Drawing.Point(284, 18);
            this.label5.AutoSize = true;
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(372, 18);
            this.label4.AutoSize = true;
            // 
            // label63
            // 
            this.label63.Name = "label63";
            this.label63.Location = new System.Drawing.Point(460, 18);
            this.label63.AutoSize = true;
            // 
            // txtQueryBXH
            // 
            this.txtQueryBXH.Name = "txtQueryBXH";
            this.txtQueryBXH.Location = new System.Drawing.Point(548, 18);
            this.txtQueryBXH.Size = new System.Drawing.Size(130, 21);
            // 
            // label74
            // 
            this.label74.Name = "label74";
            this.label74.Location = new System.Drawing.Point(686, 18);
            this.label74.AutoSize = true;
            // 
            // txtQueryIdCard
            // 
            this.txtQueryIdCard.Name = "txtQueryIdCard";
            this.txtQueryIdCard.Location = new System.Drawing.Point(8, 46);
            this.txtQueryIdCard.Size = new System.Drawing.Size(130, 21);
            // 
            // txtSelectedCount
            // 
            this.txtSelectedCount.Name = "txtSelectedCount";
            this.txtSelectedCount.Location = new System.Drawing.Point(322, 18);
            this.txtSelectedCount.Size = new System.Drawing.Size(130, 21);
            // 
            // tabPsnSingle
            // 
            this.tabPsnSingle.Controls.Add(this.groupBox6);
            this.tabPsnSingle.Name = "tabPsnSingle";
            this.tabPsnSingle.Location = new System.Drawing.Point(284, 18);
            this.tabPsnSingle.Size = new System.Drawing.Size(130, 21);
            this.tabPsnSingle.Text = "单项信息";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtBZ);
            this.groupBox6.Controls.Add(this.label53);
            this.groupBox6.Controls.Add(this.txtYZBM);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.txtJZDZ);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.panel6);
            this.groupBox6.Controls.Add(this.cboQNF);
            this.groupBox6.Controls.Add(this.txtDHHM);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.txtHJDZ);
            this.groupBox6.Controls.Add(this.label32);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.numGYRS);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtBZ
            // 
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Location = new System.Drawing.Point(8, 18);
            this.txtBZ.Size = new System.Drawing.Size(130, 21);
            // 
            // label53
            // 
            this.label53.Name = "label53";
            this.label53.Location = new System.Drawing.Point(146, 18);
            this.label53.AutoSize = true;
            // 
            // txtYZBM
            // 
            this.txtYZBM.Name = "txtYZBM";
            this.txtYZBM.Location = new System.Drawing.Point(234, 18);
            this.txtYZBM.Size = new System.Drawing.Size(130, 21);
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(372, 18);
            this.label3.AutoSize = true;
            // 
            // txtJZDZ
            // 
            this.txtJZDZ.Name = "txtJZDZ";
            this.txtJZDZ.Location = new System.Drawing.Point(460, 18);
            this.txtJZDZ.Size = new System.Drawing.Size(130, 21);
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(598, 18);
            this.label2.AutoSize = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnSetSingle);
            this.panel6.Controls.Add(this.btnResetSingle);
            this.panel6.Name = "panel6";
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Height = 40;
            // 
            // btnSetSingle
            // 
            this.btnSetSingle.Name = "btnSetSingle";
            this.btnSetSingle.Location = new System.Drawing.Point(8, 18);
            this.btnSetSingle.Size = new System.Drawing.Size(80, 23);
            this.btnSetSingle.Text = "确定";
            this.btnSetSingle.Click += new System.EventHandler(this.btnSetSingle_Click);
            // 
            // btnResetSingle
            // 
            this.btnResetSingle.Name = "btnResetSingle";
            this.btnResetSingle.Location = new System.Drawing.Point(96, 18);
            this.btnResetSingle.Size = new System.Drawing.Size(80, 23);
            this.btnResetSingle.Text = "取消";
            this.btnResetSingle.Click += new System.EventHandler(this.btnResetSingle_Click);
            // 
            // cboQNF
            // 
            this.cboQNF.Name = "cboQNF";
            this.cboQNF.Location = new System.Drawing.Point(686, 18);
            this.cboQNF.Size = new System.Drawing.Size(130, 21);
            // 
            // txtDHHM
            // 
            this.txtDHHM.Name = "txtDHHM";
            this.txtDHHM.Location = new System.Drawing.Point(8, 46);
            this.txtDHHM.Size = new System.Drawing.Size(130, 21);
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.Location = new System.Drawing.Point(146, 46);
            this.label24.AutoSize = true;
            // 
            // txtHJDZ
            // 
            this.txtHJDZ.Name = "txtHJDZ";
            this.txtHJDZ.Location = new System.Drawing.Point(234, 46);
            this.txtHJDZ.Size = new System.Drawing.Size(130, 21);
            // 
            // label32
            // 
            this.label32.Name = "label32";
            this.label32.Location = new System.Drawing.Point(372, 46);
            this.label32.AutoSize = true;
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.Location = new System.Drawing.Point(460, 46);
            this.label6.AutoSize = true;
            // 
            // numGYRS
            // 
            this.numGYRS.Name = "numGYRS";
            this.numGYRS.Location = new System.Drawing.Point(548, 46);
            this.numGYRS.Size = new System.Drawing.Size(130, 21);
            this.numGYRS.ValueChanged += new System.EventHandler(this.numGYRS_ValueChanged);
            // 
            // ManagePCPersonForm
            // 
            this.ClientSize = new System.Drawing.Size(760, 600);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "ManagePCPersonForm";
            this.Text = "退休人员社会化管理";
            this.Load += new System.EventHandler(this.ManagePCPersonForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ManagePCPersonForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1TextBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrgCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridGYR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDateBirthday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDateGYEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGYRBZHM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLXDH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGYRXM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGYGX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJZDYB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHKYB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJZDDZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHKDZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboYLF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFXJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYYBZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCWBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQYBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGNF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSFBZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWJBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHLF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZFBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLMJT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGLBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSBF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFSBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXLF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboJDDM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZYQX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryBXH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYZBM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJZDZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboQNF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDHHM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHJDZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGYRS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
