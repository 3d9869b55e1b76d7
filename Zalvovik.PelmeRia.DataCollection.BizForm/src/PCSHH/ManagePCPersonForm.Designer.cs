namespace Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH
{
    partial class ManagePCPersonForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagePCPersonForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label76 = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.label74 = new System.Windows.Forms.Label();
            this.txtQueryIdCard = new C1.Win.C1Input.C1TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtQueryBXH = new C1.Win.C1Input.C1TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCorpName = new C1.Win.C1Input.C1TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtSSN = new C1.Win.C1Input.C1TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtOrgCode = new C1.Win.C1Input.C1TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.c1FlexGridPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.txtCountPsn = new C1.Win.C1Input.C1TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtSelectedCount = new C1.Win.C1Input.C1TextBox();
            this.tabPsnInfo = new System.Windows.Forms.TabControl();
            this.tabPsn = new System.Windows.Forms.TabPage();
            this.tabGYR = new System.Windows.Forms.TabPage();
            this.tabPsnSingle = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cboZYQX = new C1.Win.C1List.C1Combo();
            this.label4 = new System.Windows.Forms.Label();
            this.cboJDDM = new C1.Win.C1List.C1Combo();
            this.label6 = new System.Windows.Forms.Label();
            this.numGYRS = new C1.Win.C1Input.C1NumericEdit();
            this.grpItem = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numSBF = new C1.Win.C1Input.C1NumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.numXLF = new C1.Win.C1Input.C1NumericEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.numHLF = new C1.Win.C1Input.C1NumericEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.numQYBT = new C1.Win.C1Input.C1NumericEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.numGNF = new C1.Win.C1Input.C1NumericEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.numZFBT = new C1.Win.C1Input.C1NumericEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.numFSBT = new C1.Win.C1Input.C1NumericEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.numWJBT = new C1.Win.C1Input.C1NumericEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.numSFBZ = new C1.Win.C1Input.C1NumericEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.numTCWBT = new C1.Win.C1Input.C1NumericEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.numGLBT = new C1.Win.C1Input.C1NumericEdit();
            this.label19 = new System.Windows.Forms.Label();
            this.numLMJT = new C1.Win.C1Input.C1NumericEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.numYYBZ = new C1.Win.C1Input.C1NumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.cboQNF = new C1.Win.C1List.C1Combo();
            this.label22 = new System.Windows.Forms.Label();
            this.cboYLF = new C1.Win.C1List.C1Combo();
            this.label11 = new System.Windows.Forms.Label();
            this.cboFXJ = new C1.Win.C1List.C1Combo();
            this.label23 = new System.Windows.Forms.Label();
            this.numHJ = new C1.Win.C1Input.C1NumericEdit();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.grpGYRInfo = new System.Windows.Forms.GroupBox();
            this.c1FlexGridGYR = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSetGYR = new System.Windows.Forms.Button();
            this.btnResetGYR = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.txtGYRBZHM = new C1.Win.C1Input.C1TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtGYRXM = new C1.Win.C1Input.C1TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cboSex = new C1.Win.C1List.C1Combo();
            this.label40 = new System.Windows.Forms.Label();
            this.cboNation = new C1.Win.C1List.C1Combo();
            this.label41 = new System.Windows.Forms.Label();
            this.cDateBirthday = new C1.Win.C1Input.C1DateEdit();
            this.label42 = new System.Windows.Forms.Label();
            this.cboGYGX = new C1.Win.C1List.C1Combo();
            this.label43 = new System.Windows.Forms.Label();
            this.txtLXDH = new C1.Win.C1Input.C1TextBox();
            this.lblGYEndDate = new System.Windows.Forms.Label();
            this.cDateGYEndDate = new C1.Win.C1Input.C1DateEdit();
            this.label49 = new System.Windows.Forms.Label();
            this.cboHosp1 = new C1.Win.C1List.C1Combo();
            this.label44 = new System.Windows.Forms.Label();
            this.txtHKDZ = new C1.Win.C1Input.C1TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtHKYB = new C1.Win.C1Input.C1TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.cboHosp2 = new C1.Win.C1List.C1Combo();
            this.label46 = new System.Windows.Forms.Label();
            this.txtJZDDZ = new C1.Win.C1Input.C1TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtJZDYB = new C1.Win.C1Input.C1TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSetSingle = new System.Windows.Forms.Button();
            this.btnResetSingle = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.txtHJDZ = new C1.Win.C1Input.C1TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtJZDZ = new C1.Win.C1Input.C1TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtYZBM = new C1.Win.C1Input.C1TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtDHHM = new C1.Win.C1Input.C1TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtBZ = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryBXH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrgCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZYQX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboJDDM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGYRS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSBF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXLF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHLF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQYBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGNF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZFBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFSBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWJBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSFBZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCWBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGLBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLMJT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYYBZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboQNF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboYLF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFXJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridGYR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGYRBZHM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGYRXM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDateBirthday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGYGX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLXDH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDateGYEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHKDZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHKYB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJZDDZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJZDYB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHJDZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJZDZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYZBM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDHHM)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel2.Controls.Add(this.tabPsnInfo);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Size = new System.Drawing.Size(900, 560);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 40;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label76);
            this.groupBox1.Controls.Add(this.cboCorp);
            this.groupBox1.Controls.Add(this.label74);
            this.groupBox1.Controls.Add(this.txtQueryIdCard);
            this.groupBox1.Controls.Add(this.label63);
            this.groupBox1.Controls.Add(this.txtQueryBXH);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Height = 100;
            this.groupBox1.Text = "查询条件";
            // 
            // label76
            // 
            this.label76.Name = "label76";
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(8, 22);
            this.label76.Text = "单位名称";
            // 
            // cboCorp
            // 
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.Location = new System.Drawing.Point(70, 18);
            this.cboCorp.Size = new System.Drawing.Size(250, 21);
            this.cboCorp.Change += new C1.Win.C1List.ChangeEventHandler(this.cboCorp_Change);
            this.cboCorp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboCorp_KeyUp);
            this.cboCorp.TabIndex = 0;
            // 
            // label74
            // 
            this.label74.Name = "label74";
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(340, 22);
            this.label74.Text = "公民身份号码";
            // 
            // txtQueryIdCard
            // 
            this.txtQueryIdCard.Name = "txtQueryIdCard";
            this.txtQueryIdCard.Location = new System.Drawing.Point(422, 18);
            this.txtQueryIdCard.Size = new System.Drawing.Size(150, 21);
            this.txtQueryIdCard.MaxLength = 18;
            this.txtQueryIdCard.TabIndex = 1;
            // 
            // label63
            // 
            this.label63.Name = "label63";
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(590, 22);
            this.label63.Text = "电脑序号";
            // 
            // txtQueryBXH
            // 
            this.txtQueryBXH.Name = "txtQueryBXH";
            this.txtQueryBXH.Location = new System.Drawing.Point(652, 18);
            this.txtQueryBXH.Size = new System.Drawing.Size(150, 21);
            this.txtQueryBXH.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtCorpName);
            this.groupBox2.Controls.Add(this.label48);
            this.groupBox2.Controls.Add(this.txtSSN);
            this.groupBox2.Controls.Add(this.label50);
            this.groupBox2.Controls.Add(this.txtOrgCode);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Location = new System.Drawing.Point(6, 44);
            this.groupBox2.Size = new System.Drawing.Size(880, 50);
            this.groupBox2.Text = "单位信息";
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Text = "单位名称";
            // 
            // txtCorpName
            // 
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.Location = new System.Drawing.Point(70, 18);
            this.txtCorpName.Size = new System.Drawing.Size(250, 21);
            this.txtCorpName.ReadOnly = true;
            this.txtCorpName.TabIndex = 0;
            // 
            // label48
            // 
            this.label48.Name = "label48";
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(340, 22);
            this.label48.Text = "社会保险登记号";
            // 
            // txtSSN
            // 
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Location = new System.Drawing.Point(434, 18);
            this.txtSSN.Size = new System.Drawing.Size(150, 21);
            this.txtSSN.ReadOnly = true;
            this.txtSSN.TabIndex = 1;
            // 
            // label50
            // 
            this.label50.Name = "label50";
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(610, 22);
            this.label50.Text = "组织机构代码";
            // 
            // txtOrgCode
            // 
            this.txtOrgCode.Name = "txtOrgCode";
            this.txtOrgCode.Location = new System.Drawing.Point(692, 18);
            this.txtOrgCode.Size = new System.Drawing.Size(150, 21);
            this.txtOrgCode.ReadOnly = true;
            this.txtOrgCode.TabIndex = 2;
            // 
            // btnQuery
            // 
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Location = new System.Drawing.Point(8, 8);
            this.btnQuery.Size = new System.Drawing.Size(80, 23);
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnQuery.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Location = new System.Drawing.Point(96, 8);
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.Text = "保存[&S]";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.TabIndex = 1;
            // 
            // btnClear
            // 
            this.btnClear.Name = "btnClear";
            this.btnClear.Location = new System.Drawing.Point(184, 8);
            this.btnClear.Size = new System.Drawing.Size(80, 23);
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Name = "btnExit";
            this.btnExit.Location = new System.Drawing.Point(272, 8);
            this.btnExit.Size = new System.Drawing.Size(80, 23);
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnExit.TabIndex = 3;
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
            this.c1FlexGridPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridPsn.AutoGenerateColumns = false;
            this.c1FlexGridPsn.ColumnInfo = resources.GetString("c1FlexGridPsn.ColumnInfo");
            this.c1FlexGridPsn.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGridPsn_CellChanged);
            this.c1FlexGridPsn.SelChange += new System.EventHandler(this.c1FlexGridPsn_SelChange);
            this.c1FlexGridPsn.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1FlexGridPsn_AfterEdit);
            this.c1FlexGridPsn.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGridPsn_BeforeSelChange);
            this.c1FlexGridPsn.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.txtCountPsn);
            this.panel3.Controls.Add(this.label29);
            this.panel3.Controls.Add(this.txtSelectedCount);
            this.panel3.Name = "panel3";
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Height = 30;
            // 
            // label28
            // 
            this.label28.Name = "label28";
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 8);
            this.label28.Text = "人员总数";
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.Location = new System.Drawing.Point(70, 4);
            this.txtCountPsn.Size = new System.Drawing.Size(60, 21);
            this.txtCountPsn.ReadOnly = true;
            this.txtCountPsn.TabIndex = 0;
            // 
            // label29
            // 
            this.label29.Name = "label29";
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(150, 8);
            this.label29.Text = "已选人数";
            // 
            // txtSelectedCount
            // 
            this.txtSelectedCount.Name = "txtSelectedCount";
            this.txtSelectedCount.Location = new System.Drawing.Point(212, 4);
            this.txtSelectedCount.Size = new System.Drawing.Size(60, 21);
            this.txtSelectedCount.ReadOnly = true;
            this.txtSelectedCount.TabIndex = 1;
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
            this.tabPsnInfo.TabIndex = 0;
            // 
            // tabPsn
            // 
            this.tabPsn.Controls.Add(this.panel5);
            this.tabPsn.Controls.Add(this.panel2);
            this.tabPsn.Name = "tabPsn";
            this.tabPsn.Text = "基本信息";
            // 
            // tabGYR
            // 
            this.tabGYR.Controls.Add(this.grpGYRInfo);
            this.tabGYR.Controls.Add(this.groupBox5);
            this.tabGYR.Name = "tabGYR";
            this.tabGYR.Text = "供养人信息";
            // 
            // tabPsnSingle
            // 
            this.tabPsnSingle.Controls.Add(this.groupBox6);
            this.tabPsnSingle.Name = "tabPsnSingle";
            this.tabPsnSingle.Text = "单项信息";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.cboZYQX);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.cboJDDM);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(this.numGYRS);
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
            this.panel2.Height = 35;
            // 
            // btnSet
            // 
            this.btnSet.Name = "btnSet";
            this.btnSet.Location = new System.Drawing.Point(8, 6);
            this.btnSet.Size = new System.Drawing.Size(80, 23);
            this.btnSet.Text = "确定";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            this.btnSet.TabIndex = 0;
            // 
            // btnReset
            // 
            this.btnReset.Name = "btnReset";
            this.btnReset.Location = new System.Drawing.Point(96, 6);
            this.btnReset.Size = new System.Drawing.Size(80, 23);
            this.btnReset.Text = "取消";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.btnReset.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 12);
            this.label5.Text = "转入区县";
            // 
            // cboZYQX
            // 
            this.cboZYQX.Name = "cboZYQX";
            this.cboZYQX.Location = new System.Drawing.Point(70, 8);
            this.cboZYQX.Size = new System.Drawing.Size(150, 21);
            this.cboZYQX.SelectedValueChanged += new System.EventHandler(this.cboZYQX_SelectedValueChanged);
            this.cboZYQX.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(240, 12);
            this.label4.Text = "转入街道";
            // 
            // cboJDDM
            // 
            this.cboJDDM.Name = "cboJDDM";
            this.cboJDDM.Location = new System.Drawing.Point(302, 8);
            this.cboJDDM.Size = new System.Drawing.Size(150, 21);
            this.cboJDDM.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(472, 12);
            this.label6.Text = "直系亲属供养人数";
            // 
            // numGYRS
            // 
            this.numGYRS.Name = "numGYRS";
            this.numGYRS.Location = new System.Drawing.Point(578, 8);
            this.numGYRS.Size = new System.Drawing.Size(80, 21);
            this.numGYRS.ValueChanged += new System.EventHandler(this.numGYRS_ValueChanged);
            this.numGYRS.TabIndex = 2;
            // 
            // grpItem
            // 
            this.grpItem.Controls.Add(this.label8);
            this.grpItem.Controls.Add(this.numSBF);
            this.grpItem.Controls.Add(this.label7);
            this.grpItem.Controls.Add(this.numXLF);
            this.grpItem.Controls.Add(this.label9);
            this.grpItem.Controls.Add(this.numHLF);
            this.grpItem.Controls.Add(this.label12);
            this.grpItem.Controls.Add(this.numQYBT);
            this.grpItem.Controls.Add(this.label17);
            this.grpItem.Controls.Add(this.numGNF);
            this.grpItem.Controls.Add(this.label15);
            this.grpItem.Controls.Add(this.numZFBT);
            this.grpItem.Controls.Add(this.label13);
            this.grpItem.Controls.Add(this.numFSBT);
            this.grpItem.Controls.Add(this.label16);
            this.grpItem.Controls.Add(this.numWJBT);
            this.grpItem.Controls.Add(this.label20);
            this.grpItem.Controls.Add(this.numSFBZ);
            this.grpItem.Controls.Add(this.label18);
            this.grpItem.Controls.Add(this.numTCWBT);
            this.grpItem.Controls.Add(this.label14);
            this.grpItem.Controls.Add(this.numGLBT);
            this.grpItem.Controls.Add(this.label19);
            this.grpItem.Controls.Add(this.numLMJT);
            this.grpItem.Controls.Add(this.label21);
            this.grpItem.Controls.Add(this.numYYBZ);
            this.grpItem.Controls.Add(this.label10);
            this.grpItem.Controls.Add(this.cboQNF);
            this.grpItem.Controls.Add(this.label22);
            this.grpItem.Controls.Add(this.cboYLF);
            this.grpItem.Controls.Add(this.label11);
            this.grpItem.Controls.Add(this.cboFXJ);
            this.grpItem.Controls.Add(this.label23);
            this.grpItem.Controls.Add(this.numHJ);
            this.grpItem.Name = "grpItem";
            this.grpItem.Location = new System.Drawing.Point(6, 38);
            this.grpItem.Size = new System.Drawing.Size(780, 160);
            this.grpItem.Text = "福利待遇信息";
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 24);
            this.label8.Text = "书报费";
            // 
            // numSBF
            // 
            this.numSBF.Name = "numSBF";
            this.numSBF.Location = new System.Drawing.Point(80, 20);
            this.numSBF.Size = new System.Drawing.Size(90, 21);
            this.numSBF.Tag = "SBF";
            this.numSBF.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 51);
            this.label7.Text = "洗理费";
            // 
            // numXLF
            // 
            this.numXLF.Name = "numXLF";
            this.numXLF.Location = new System.Drawing.Point(80, 47);
            this.numXLF.Size = new System.Drawing.Size(90, 21);
            this.numXLF.Tag = "XLF";
            this.numXLF.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 78);
            this.label9.Text = "护理费";
            // 
            // numHLF
            // 
            this.numHLF.Name = "numHLF";
            this.numHLF.Location = new System.Drawing.Point(80, 74);
            this.numHLF.Size = new System.Drawing.Size(90, 21);
            this.numHLF.Tag = "HLF";
            this.numHLF.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.Name = "label12";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 105);
            this.label12.Text = "企业补贴";
            // 
            // numQYBT
            // 
            this.numQYBT.Name = "numQYBT";
            this.numQYBT.Location = new System.Drawing.Point(80, 101);
            this.numQYBT.Size = new System.Drawing.Size(90, 21);
            this.numQYBT.Tag = "QYBT";
            this.numQYBT.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 132);
            this.label17.Text = "供暖费";
            // 
            // numGNF
            // 
            this.numGNF.Name = "numGNF";
            this.numGNF.Location = new System.Drawing.Point(80, 128);
            this.numGNF.Size = new System.Drawing.Size(90, 21);
            this.numGNF.Tag = "GNF";
            this.numGNF.TabIndex = 4;
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(200, 24);
            this.label15.Text = "住房补贴";
            // 
            // numZFBT
            // 
            this.numZFBT.Name = "numZFBT";
            this.numZFBT.Location = new System.Drawing.Point(272, 20);
            this.numZFBT.Size = new System.Drawing.Size(90, 21);
            this.numZFBT.Tag = "ZFBT";
            this.numZFBT.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(200, 51);
            this.label13.Text = "副食补贴";
            // 
            // numFSBT
            // 
            this.numFSBT.Name = "numFSBT";
            this.numFSBT.Location = new System.Drawing.Point(272, 47);
            this.numFSBT.Size = new System.Drawing.Size(90, 21);
            this.numFSBT.Tag = "FSBT";
            this.numFSBT.TabIndex = 6;
            // 
            // label16
            // 
            this.label16.Name = "label16";
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(200, 78);
            this.label16.Text = "物价补贴";
            // 
            // numWJBT
            // 
            this.numWJBT.Name = "numWJBT";
            this.numWJBT.Location = new System.Drawing.Point(272, 74);
            this.numWJBT.Size = new System.Drawing.Size(90, 21);
            this.numWJBT.Tag = "WJBT";
            this.numWJBT.TabIndex = 7;
            // 
            // label20
            // 
            this.label20.Name = "label20";
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(200, 105);
            this.label20.Text = "私房补助";
            // 
            // numSFBZ
            // 
            this.numSFBZ.Name = "numSFBZ";
            this.numSFBZ.Location = new System.Drawing.Point(272, 101);
            this.numSFBZ.Size = new System.Drawing.Size(90, 21);
            this.numSFBZ.Tag = "SFBZ";
            this.numSFBZ.TabIndex = 8;
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(200, 132);
            this.label18.Text = "统筹外补贴";
            // 
            // numTCWBT
            // 
            this.numTCWBT.Name = "numTCWBT";
            this.numTCWBT.Location = new System.Drawing.Point(272, 128);
            this.numTCWBT.Size = new System.Drawing.Size(90, 21);
            this.numTCWBT.Tag = "TCWBT";
            this.numTCWBT.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(392, 24);
            this.label14.Text = "工龄补贴";
            // 
            // numGLBT
            // 
            this.numGLBT.Name = "numGLBT";
            this.numGLBT.Location = new System.Drawing.Point(464, 20);
            this.numGLBT.Size = new System.Drawing.Size(90, 21);
            this.numGLBT.Tag = "GLBT";
            this.numGLBT.TabIndex = 10;
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(392, 51);
            this.label19.Text = "劳模津贴";
            // 
            // numLMJT
            // 
            this.numLMJT.Name = "numLMJT";
            this.numLMJT.Location = new System.Drawing.Point(464, 47);
            this.numLMJT.Size = new System.Drawing.Size(90, 21);
            this.numLMJT.Tag = "LMJT";
            this.numLMJT.TabIndex = 11;
            // 
            // label21
            // 
            this.label21.Name = "label21";
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(392, 78);
            this.label21.Text = "营养补助";
            // 
            // numYYBZ
            // 
            this.numYYBZ.Name = "numYYBZ";
            this.numYYBZ.Location = new System.Drawing.Point(464, 74);
            this.numYYBZ.Size = new System.Drawing.Size(90, 21);
            this.numYYBZ.Tag = "YYBZ";
            this.numYYBZ.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(392, 105);
            this.label10.Text = "冬季取暖费";
            // 
            // cboQNF
            // 
            this.cboQNF.Name = "cboQNF";
            this.cboQNF.Location = new System.Drawing.Point(464, 101);
            this.cboQNF.Size = new System.Drawing.Size(90, 21);
            this.cboQNF.Tag = "QNF";
            this.cboQNF.TabIndex = 13;
            // 
            // label22
            // 
            this.label22.Name = "label22";
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(584, 24);
            this.label22.Text = "医疗费";
            // 
            // cboYLF
            // 
            this.cboYLF.Name = "cboYLF";
            this.cboYLF.Location = new System.Drawing.Point(656, 20);
            this.cboYLF.Size = new System.Drawing.Size(90, 21);
            this.cboYLF.Tag = "YLF";
            this.cboYLF.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(584, 51);
            this.label11.Text = "抚恤金";
            // 
            // cboFXJ
            // 
            this.cboFXJ.Name = "cboFXJ";
            this.cboFXJ.Location = new System.Drawing.Point(656, 47);
            this.cboFXJ.Size = new System.Drawing.Size(90, 21);
            this.cboFXJ.Tag = "FXJ";
            this.cboFXJ.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.Name = "label23";
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(584, 132);
            this.label23.Text = "合计";
            // 
            // numHJ
            // 
            this.numHJ.Name = "numHJ";
            this.numHJ.Location = new System.Drawing.Point(656, 128);
            this.numHJ.Size = new System.Drawing.Size(90, 21);
            this.numHJ.Tag = "HJ";
            this.numHJ.TabIndex = 16;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.c1FlexGridGYR);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Height = 110;
            this.groupBox5.Text = "供养人列表";
            // 
            // grpGYRInfo
            // 
            this.grpGYRInfo.Controls.Add(this.panel7);
            this.grpGYRInfo.Controls.Add(this.label37);
            this.grpGYRInfo.Controls.Add(this.txtGYRBZHM);
            this.grpGYRInfo.Controls.Add(this.label38);
            this.grpGYRInfo.Controls.Add(this.txtGYRXM);
            this.grpGYRInfo.Controls.Add(this.label39);
            this.grpGYRInfo.Controls.Add(this.cboSex);
            this.grpGYRInfo.Controls.Add(this.label40);
            this.grpGYRInfo.Controls.Add(this.cboNation);
            this.grpGYRInfo.Controls.Add(this.label41);
            this.grpGYRInfo.Controls.Add(this.cDateBirthday);
            this.grpGYRInfo.Controls.Add(this.label42);
            this.grpGYRInfo.Controls.Add(this.cboGYGX);
            this.grpGYRInfo.Controls.Add(this.label43);
            this.grpGYRInfo.Controls.Add(this.txtLXDH);
            this.grpGYRInfo.Controls.Add(this.lblGYEndDate);
            this.grpGYRInfo.Controls.Add(this.cDateGYEndDate);
            this.grpGYRInfo.Controls.Add(this.label49);
            this.grpGYRInfo.Controls.Add(this.cboHosp1);
            this.grpGYRInfo.Controls.Add(this.label44);
            this.grpGYRInfo.Controls.Add(this.txtHKDZ);
            this.grpGYRInfo.Controls.Add(this.label45);
            this.grpGYRInfo.Controls.Add(this.txtHKYB);
            this.grpGYRInfo.Controls.Add(this.label51);
            this.grpGYRInfo.Controls.Add(this.cboHosp2);
            this.grpGYRInfo.Controls.Add(this.label46);
            this.grpGYRInfo.Controls.Add(this.txtJZDDZ);
            this.grpGYRInfo.Controls.Add(this.label47);
            this.grpGYRInfo.Controls.Add(this.txtJZDYB);
            this.grpGYRInfo.Name = "grpGYRInfo";
            this.grpGYRInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGYRInfo.Text = "供养人信息";
            // 
            // c1FlexGridGYR
            // 
            this.c1FlexGridGYR.Name = "c1FlexGridGYR";
            this.c1FlexGridGYR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridGYR.AllowEditing = false;
            this.c1FlexGridGYR.AutoGenerateColumns = false;
            this.c1FlexGridGYR.ColumnInfo = resources.GetString("c1FlexGridGYR.ColumnInfo");
            this.c1FlexGridGYR.SelChange += new System.EventHandler(this.c1FlexGridGYR_SelChange);
            this.c1FlexGridGYR.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.c1FlexGridGYR_BeforeSelChange);
            this.c1FlexGridGYR.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnInsert);
            this.panel7.Controls.Add(this.btnEdit);
            this.panel7.Controls.Add(this.btnDelete);
            this.panel7.Controls.Add(this.btnSetGYR);
            this.panel7.Controls.Add(this.btnResetGYR);
            this.panel7.Name = "panel7";
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Height = 35;
            // 
            // btnInsert
            // 
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Location = new System.Drawing.Point(8, 6);
            this.btnInsert.Size = new System.Drawing.Size(80, 23);
            this.btnInsert.Text = "新增";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            this.btnInsert.TabIndex = 0;
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Location = new System.Drawing.Point(96, 6);
            this.btnEdit.Size = new System.Drawing.Size(80, 23);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.TabIndex = 1;
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Location = new System.Drawing.Point(184, 6);
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.TabIndex = 2;
            // 
            // btnSetGYR
            // 
            this.btnSetGYR.Name = "btnSetGYR";
            this.btnSetGYR.Location = new System.Drawing.Point(272, 6);
            this.btnSetGYR.Size = new System.Drawing.Size(80, 23);
            this.btnSetGYR.Text = "确定";
            this.btnSetGYR.Click += new System.EventHandler(this.btnSetGYR_Click);
            this.btnSetGYR.TabIndex = 3;
            // 
            // btnResetGYR
            // 
            this.btnResetGYR.Name = "btnResetGYR";
            this.btnResetGYR.Location = new System.Drawing.Point(360, 6);
            this.btnResetGYR.Size = new System.Drawing.Size(80, 23);
            this.btnResetGYR.Text = "取消";
            this.btnResetGYR.Click += new System.EventHandler(this.btnResetGYR_Click);
            this.btnResetGYR.TabIndex = 4;
            // 
            // label37
            // 
            this.label37.Name = "label37";
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 24);
            this.label37.Text = "公民身份号码";
            // 
            // txtGYRBZHM
            // 
            this.txtGYRBZHM.Name = "txtGYRBZHM";
            this.txtGYRBZHM.Location = new System.Drawing.Point(102, 20);
            this.txtGYRBZHM.Size = new System.Drawing.Size(180, 21);
            this.txtGYRBZHM.MaxLength = 18;
            this.txtGYRBZHM.Leave += new System.EventHandler(this.txtGYRBZHM_Leave);
            this.txtGYRBZHM.TabIndex = 0;
            // 
            // label38
            // 
            this.label38.Name = "label38";
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(298, 24);
            this.label38.Text = "姓名";
            // 
            // txtGYRXM
            // 
            this.txtGYRXM.Name = "txtGYRXM";
            this.txtGYRXM.Location = new System.Drawing.Point(392, 20);
            this.txtGYRXM.Size = new System.Drawing.Size(180, 21);
            this.txtGYRXM.TabIndex = 1;
            // 
            // label39
            // 
            this.label39.Name = "label39";
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(588, 24);
            this.label39.Text = "性别";
            // 
            // cboSex
            // 
            this.cboSex.Name = "cboSex";
            this.cboSex.Location = new System.Drawing.Point(682, 20);
            this.cboSex.Size = new System.Drawing.Size(180, 21);
            this.cboSex.TabIndex = 2;
            // 
            // label40
            // 
            this.label40.Name = "label40";
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 51);
            this.label40.Text = "民族";
            // 
            // cboNation
            // 
            this.cboNation.Name = "cboNation";
            this.cboNation.Location = new System.Drawing.Point(102, 47);
            this.cboNation.Size = new System.Drawing.Size(180, 21);
            this.cboNation.TabIndex = 3;
            // 
            // label41
            // 
            this.label41.Name = "label41";
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(298, 51);
            this.label41.Text = "出生日期";
            // 
            // cDateBirthday
            // 
            this.cDateBirthday.Name = "cDateBirthday";
            this.cDateBirthday.Location = new System.Drawing.Point(392, 47);
            this.cDateBirthday.Size = new System.Drawing.Size(180, 21);
            this.cDateBirthday.CustomFormat = "yyyy-MM-dd";
            this.cDateBirthday.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.cDateBirthday.EmptyAsNull = true;
            this.cDateBirthday.TabIndex = 4;
            // 
            // label42
            // 
            this.label42.Name = "label42";
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(588, 51);
            this.label42.Text = "供养关系";
            // 
            // cboGYGX
            // 
            this.cboGYGX.Name = "cboGYGX";
            this.cboGYGX.Location = new System.Drawing.Point(682, 47);
            this.cboGYGX.Size = new System.Drawing.Size(180, 21);
            this.cboGYGX.TabIndex = 5;
            // 
            // label43
            // 
            this.label43.Name = "label43";
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 78);
            this.label43.Text = "联系电话";
            // 
            // txtLXDH
            // 
            this.txtLXDH.Name = "txtLXDH";
            this.txtLXDH.Location = new System.Drawing.Point(102, 74);
            this.txtLXDH.Size = new System.Drawing.Size(180, 21);
            this.txtLXDH.TabIndex = 6;
            // 
            // lblGYEndDate
            // 
            this.lblGYEndDate.Name = "lblGYEndDate";
            this.lblGYEndDate.AutoSize = true;
            this.lblGYEndDate.Location = new System.Drawing.Point(298, 78);
            this.lblGYEndDate.Text = "供养终止日期";
            // 
            // cDateGYEndDate
            // 
            this.cDateGYEndDate.Name = "cDateGYEndDate";
            this.cDateGYEndDate.Location = new System.Drawing.Point(392, 74);
            this.cDateGYEndDate.Size = new System.Drawing.Size(180, 21);
            this.cDateGYEndDate.CustomFormat = "yyyy-MM-dd";
            this.cDateGYEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.cDateGYEndDate.EmptyAsNull = true;
            this.cDateGYEndDate.TabIndex = 7;
            // 
            // label49
            // 
            this.label49.Name = "label49";
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(588, 78);
            this.label49.Text = "定点医疗机构1";
            // 
            // cboHosp1
            // 
            this.cboHosp1.Name = "cboHosp1";
            this.cboHosp1.Location = new System.Drawing.Point(682, 74);
            this.cboHosp1.Size = new System.Drawing.Size(180, 21);
            this.cboHosp1.TabIndex = 8;
            // 
            // label44
            // 
            this.label44.Name = "label44";
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(8, 105);
            this.label44.Text = "户口地址";
            // 
            // txtHKDZ
            // 
            this.txtHKDZ.Name = "txtHKDZ";
            this.txtHKDZ.Location = new System.Drawing.Point(102, 101);
            this.txtHKDZ.Size = new System.Drawing.Size(180, 21);
            this.txtHKDZ.TabIndex = 9;
            // 
            // label45
            // 
            this.label45.Name = "label45";
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(298, 105);
            this.label45.Text = "户口邮编";
            // 
            // txtHKYB
            // 
            this.txtHKYB.Name = "txtHKYB";
            this.txtHKYB.Location = new System.Drawing.Point(392, 101);
            this.txtHKYB.Size = new System.Drawing.Size(180, 21);
            this.txtHKYB.MaxLength = 6;
            this.txtHKYB.TabIndex = 10;
            // 
            // label51
            // 
            this.label51.Name = "label51";
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(588, 105);
            this.label51.Text = "定点医疗机构2";
            // 
            // cboHosp2
            // 
            this.cboHosp2.Name = "cboHosp2";
            this.cboHosp2.Location = new System.Drawing.Point(682, 101);
            this.cboHosp2.Size = new System.Drawing.Size(180, 21);
            this.cboHosp2.TabIndex = 11;
            // 
            // label46
            // 
            this.label46.Name = "label46";
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(8, 132);
            this.label46.Text = "居住地地址";
            // 
            // txtJZDDZ
            // 
            this.txtJZDDZ.Name = "txtJZDDZ";
            this.txtJZDDZ.Location = new System.Drawing.Point(102, 128);
            this.txtJZDDZ.Size = new System.Drawing.Size(180, 21);
            this.txtJZDDZ.TabIndex = 12;
            // 
            // label47
            // 
            this.label47.Name = "label47";
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(298, 132);
            this.label47.Text = "居住地邮编";
            // 
            // txtJZDYB
            // 
            this.txtJZDYB.Name = "txtJZDYB";
            this.txtJZDYB.Location = new System.Drawing.Point(392, 128);
            this.txtJZDYB.Size = new System.Drawing.Size(180, 21);
            this.txtJZDYB.MaxLength = 6;
            this.txtJZDYB.TabIndex = 13;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.panel6);
            this.groupBox6.Controls.Add(this.label32);
            this.groupBox6.Controls.Add(this.txtHJDZ);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.txtJZDZ);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.txtYZBM);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.txtDHHM);
            this.groupBox6.Controls.Add(this.label53);
            this.groupBox6.Controls.Add(this.txtBZ);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnSetSingle);
            this.panel6.Controls.Add(this.btnResetSingle);
            this.panel6.Name = "panel6";
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Height = 35;
            // 
            // btnSetSingle
            // 
            this.btnSetSingle.Name = "btnSetSingle";
            this.btnSetSingle.Location = new System.Drawing.Point(8, 6);
            this.btnSetSingle.Size = new System.Drawing.Size(80, 23);
            this.btnSetSingle.Text = "确定";
            this.btnSetSingle.Click += new System.EventHandler(this.btnSetSingle_Click);
            this.btnSetSingle.TabIndex = 0;
            // 
            // btnResetSingle
            // 
            this.btnResetSingle.Name = "btnResetSingle";
            this.btnResetSingle.Location = new System.Drawing.Point(96, 6);
            this.btnResetSingle.Size = new System.Drawing.Size(80, 23);
            this.btnResetSingle.Text = "取消";
            this.btnResetSingle.Click += new System.EventHandler(this.btnResetSingle_Click);
            this.btnResetSingle.TabIndex = 1;
            // 
            // label32
            // 
            this.label32.Name = "label32";
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 24);
            this.label32.Text = "户籍地址";
            // 
            // txtHJDZ
            // 
            this.txtHJDZ.Name = "txtHJDZ";
            this.txtHJDZ.Location = new System.Drawing.Point(102, 20);
            this.txtHJDZ.Size = new System.Drawing.Size(500, 21);
            this.txtHJDZ.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 51);
            this.label2.Text = "居住地址";
            // 
            // txtJZDZ
            // 
            this.txtJZDZ.Name = "txtJZDZ";
            this.txtJZDZ.Location = new System.Drawing.Point(102, 47);
            this.txtJZDZ.Size = new System.Drawing.Size(500, 21);
            this.txtJZDZ.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 78);
            this.label3.Text = "居住地邮政编码";
            // 
            // txtYZBM
            // 
            this.txtYZBM.Name = "txtYZBM";
            this.txtYZBM.Location = new System.Drawing.Point(102, 74);
            this.txtYZBM.Size = new System.Drawing.Size(120, 21);
            this.txtYZBM.MaxLength = 6;
            this.txtYZBM.TabIndex = 2;
            // 
            // label24
            // 
            this.label24.Name = "label24";
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(250, 78);
            this.label24.Text = "电话号码";
            // 
            // txtDHHM
            // 
            this.txtDHHM.Name = "txtDHHM";
            this.txtDHHM.Location = new System.Drawing.Point(312, 74);
            this.txtDHHM.Size = new System.Drawing.Size(150, 21);
            this.txtDHHM.TabIndex = 3;
            // 
            // label53
            // 
            this.label53.Name = "label53";
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(8, 105);
            this.label53.Text = "备注";
            // 
            // txtBZ
            // 
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Location = new System.Drawing.Point(102, 101);
            this.txtBZ.Size = new System.Drawing.Size(500, 50);
            this.txtBZ.Multiline = true;
            this.txtBZ.TabIndex = 4;
            // 
            // ManagePCPersonForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.Name = "ManagePCPersonForm";
            this.Text = "供养人数据管理";
            this.Load += new System.EventHandler(this.ManagePCPersonForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ManagePCPersonForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryBXH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrgCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZYQX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboJDDM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGYRS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSBF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXLF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHLF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQYBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGNF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZFBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFSBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWJBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSFBZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCWBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGLBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLMJT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYYBZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboQNF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboYLF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFXJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridGYR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGYRBZHM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGYRXM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDateBirthday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGYGX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLXDH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDateGYEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHKDZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHKYB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJZDDZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJZDYB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHJDZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJZDZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYZBM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDHHM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
