namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    partial class NewOutHospForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewOutHospForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtMedPsnType = new System.Windows.Forms.TextBox();
            this.lbMedPsnType = new System.Windows.Forms.Label();
            this.lbSsn = new System.Windows.Forms.Label();
            this.lbCorpName = new System.Windows.Forms.Label();
            this.lbIdCard = new System.Windows.Forms.Label();
            this.txtCorpName = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.cmdPrint = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.palHospInfo = new System.Windows.Forms.Panel();
            this.gbHospGb4 = new System.Windows.Forms.GroupBox();
            this.rbJJJHosp4 = new System.Windows.Forms.RadioButton();
            this.rbYDHosp4 = new System.Windows.Forms.RadioButton();
            this.txtLevelHosp4 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboJJJHosp4 = new System.Windows.Forms.ComboBox();
            this.txtHosp4 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.gbHospGb3 = new System.Windows.Forms.GroupBox();
            this.txtLevelHosp3 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboJJJHosp3 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.rbJJJHosp3 = new System.Windows.Forms.RadioButton();
            this.txtHosp3 = new System.Windows.Forms.TextBox();
            this.rbYDHosp3 = new System.Windows.Forms.RadioButton();
            this.gbHospGb2 = new System.Windows.Forms.GroupBox();
            this.txtLevelHosp2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cboJJJHosp2 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.rbJJJHosp2 = new System.Windows.Forms.RadioButton();
            this.txtHosp2 = new System.Windows.Forms.TextBox();
            this.rbYDHosp2 = new System.Windows.Forms.RadioButton();
            this.gbHospGb1 = new System.Windows.Forms.GroupBox();
            this.txtLevelHosp1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cboJJJHosp1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rbJJJHosp1 = new System.Windows.Forms.RadioButton();
            this.rbYDHosp1 = new System.Windows.Forms.RadioButton();
            this.txtHosp1 = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cboYuanWai = new C1.Win.C1List.C1Combo();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEndDate = new C1.Win.C1Input.C1DateEdit();
            this.txtStartDate = new C1.Win.C1Input.C1DateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cboHosp = new C1.Win.C1List.C1Combo();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.grdPsnInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.palHospInfo.SuspendLayout();
            this.gbHospGb4.SuspendLayout();
            this.gbHospGb3.SuspendLayout();
            this.gbHospGb2.SuspendLayout();
            this.gbHospGb1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboYuanWai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDate)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtIDCard);
            this.groupBox1.Controls.Add(this.txtSSN);
            this.groupBox1.Controls.Add(this.lbName);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtMedPsnType);
            this.groupBox1.Controls.Add(this.lbMedPsnType);
            this.groupBox1.Controls.Add(this.lbSsn);
            this.groupBox1.Controls.Add(this.lbCorpName);
            this.groupBox1.Controls.Add(this.lbIdCard);
            this.groupBox1.Controls.Add(this.txtCorpName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(762, 72);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIDCard.Location = new System.Drawing.Point(95, 15);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(156, 21);
            this.txtIDCard.TabIndex = 13;
            // 
            // txtSSN
            // 
            this.txtSSN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSSN.Location = new System.Drawing.Point(519, 40);
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ReadOnly = true;
            this.txtSSN.Size = new System.Drawing.Size(224, 21);
            this.txtSSN.TabIndex = 21;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(271, 18);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 12);
            this.lbName.TabIndex = 14;
            this.lbName.Text = "姓名";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(306, 15);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(86, 21);
            this.txtName.TabIndex = 15;
            // 
            // txtMedPsnType
            // 
            this.txtMedPsnType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMedPsnType.Location = new System.Drawing.Point(517, 16);
            this.txtMedPsnType.Name = "txtMedPsnType";
            this.txtMedPsnType.ReadOnly = true;
            this.txtMedPsnType.Size = new System.Drawing.Size(226, 21);
            this.txtMedPsnType.TabIndex = 23;
            // 
            // lbMedPsnType
            // 
            this.lbMedPsnType.AutoSize = true;
            this.lbMedPsnType.Location = new System.Drawing.Point(410, 18);
            this.lbMedPsnType.Name = "lbMedPsnType";
            this.lbMedPsnType.Size = new System.Drawing.Size(101, 12);
            this.lbMedPsnType.TabIndex = 22;
            this.lbMedPsnType.Text = "医疗参保人员类别";
            this.lbMedPsnType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSsn
            // 
            this.lbSsn.AutoSize = true;
            this.lbSsn.Location = new System.Drawing.Point(446, 43);
            this.lbSsn.Name = "lbSsn";
            this.lbSsn.Size = new System.Drawing.Size(65, 12);
            this.lbSsn.TabIndex = 20;
            this.lbSsn.Text = "医照登记号";
            this.lbSsn.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbCorpName
            // 
            this.lbCorpName.AutoSize = true;
            this.lbCorpName.Location = new System.Drawing.Point(36, 43);
            this.lbCorpName.Name = "lbCorpName";
            this.lbCorpName.Size = new System.Drawing.Size(53, 12);
            this.lbCorpName.TabIndex = 18;
            this.lbCorpName.Text = "单位名称";
            this.lbCorpName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbIdCard
            // 
            this.lbIdCard.AutoSize = true;
            this.lbIdCard.ForeColor = System.Drawing.Color.Blue;
            this.lbIdCard.Location = new System.Drawing.Point(12, 18);
            this.lbIdCard.Name = "lbIdCard";
            this.lbIdCard.Size = new System.Drawing.Size(77, 12);
            this.lbIdCard.TabIndex = 12;
            this.lbIdCard.Text = "社会保障号码";
            this.lbIdCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtCorpName
            // 
            this.txtCorpName.Location = new System.Drawing.Point(95, 40);
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.ReadOnly = true;
            this.txtCorpName.Size = new System.Drawing.Size(297, 21);
            this.txtCorpName.TabIndex = 19;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdDelete);
            this.panel1.Controls.Add(this.cmdEdit);
            this.panel1.Controls.Add(this.cmdNew);
            this.panel1.Controls.Add(this.cmdPrint);
            this.panel1.Controls.Add(this.cmdExit);
            this.panel1.Controls.Add(this.cmdQuery);
            this.panel1.Controls.Add(this.cmdClear);
            this.panel1.Controls.Add(this.cmdSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 624);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(762, 42);
            this.panel1.TabIndex = 2;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelete.Enabled = false;
            this.cmdDelete.Location = new System.Drawing.Point(514, 11);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(57, 25);
            this.cmdDelete.TabIndex = 17;
            this.cmdDelete.Text = "删除[&D]";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEdit.Enabled = false;
            this.cmdEdit.Location = new System.Drawing.Point(455, 11);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(57, 25);
            this.cmdEdit.TabIndex = 16;
            this.cmdEdit.Tag = "1";
            this.cmdEdit.Text = "编辑[&E]";
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNew.Enabled = false;
            this.cmdNew.Location = new System.Drawing.Point(395, 11);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(57, 25);
            this.cmdNew.TabIndex = 15;
            this.cmdNew.Tag = "1";
            this.cmdNew.Text = "新增[&N]";
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdPrint.Location = new System.Drawing.Point(635, 11);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(60, 25);
            this.cmdPrint.TabIndex = 14;
            this.cmdPrint.Text = "打印[&P]";
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(698, 11);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(57, 25);
            this.cmdExit.TabIndex = 13;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdQuery
            // 
            this.cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdQuery.Location = new System.Drawing.Point(336, 11);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(57, 25);
            this.cmdQuery.TabIndex = 9;
            this.cmdQuery.Text = "查询[&Q]";
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(274, 11);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(60, 25);
            this.cmdClear.TabIndex = 8;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSave.Enabled = false;
            this.cmdSave.Location = new System.Drawing.Point(575, 11);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(57, 25);
            this.cmdSave.TabIndex = 12;
            this.cmdSave.Text = "保存[&S]";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(762, 552);
            this.panel2.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.palHospInfo);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(762, 345);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "异地医院信息";
            // 
            // palHospInfo
            // 
            this.palHospInfo.Controls.Add(this.gbHospGb4);
            this.palHospInfo.Controls.Add(this.gbHospGb3);
            this.palHospInfo.Controls.Add(this.gbHospGb2);
            this.palHospInfo.Controls.Add(this.gbHospGb1);
            this.palHospInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palHospInfo.Location = new System.Drawing.Point(3, 55);
            this.palHospInfo.Name = "palHospInfo";
            this.palHospInfo.Size = new System.Drawing.Size(756, 287);
            this.palHospInfo.TabIndex = 1;
            // 
            // gbHospGb4
            // 
            this.gbHospGb4.Controls.Add(this.rbJJJHosp4);
            this.gbHospGb4.Controls.Add(this.rbYDHosp4);
            this.gbHospGb4.Controls.Add(this.txtLevelHosp4);
            this.gbHospGb4.Controls.Add(this.label7);
            this.gbHospGb4.Controls.Add(this.cboJJJHosp4);
            this.gbHospGb4.Controls.Add(this.txtHosp4);
            this.gbHospGb4.Controls.Add(this.label8);
            this.gbHospGb4.Location = new System.Drawing.Point(0, 213);
            this.gbHospGb4.Name = "gbHospGb4";
            this.gbHospGb4.Size = new System.Drawing.Size(748, 62);
            this.gbHospGb4.TabIndex = 35;
            this.gbHospGb4.TabStop = false;
            this.gbHospGb4.Text = "异地定点医院4";
            // 
            // rbJJJHosp4
            // 
            this.rbJJJHosp4.AutoSize = true;
            this.rbJJJHosp4.Location = new System.Drawing.Point(138, 17);
            this.rbJJJHosp4.Name = "rbJJJHosp4";
            this.rbJJJHosp4.Size = new System.Drawing.Size(107, 16);
            this.rbJJJHosp4.TabIndex = 46;
            this.rbJJJHosp4.TabStop = true;
            this.rbJJJHosp4.Text = "京津冀结算医院";
            this.rbJJJHosp4.UseVisualStyleBackColor = true;
            this.rbJJJHosp4.CheckedChanged += new System.EventHandler(this.rbYDHosp1_CheckedChanged);
            // 
            // rbYDHosp4
            // 
            this.rbYDHosp4.AutoSize = true;
            this.rbYDHosp4.Location = new System.Drawing.Point(13, 17);
            this.rbYDHosp4.Name = "rbYDHosp4";
            this.rbYDHosp4.Size = new System.Drawing.Size(95, 16);
            this.rbYDHosp4.TabIndex = 45;
            this.rbYDHosp4.TabStop = true;
            this.rbYDHosp4.Text = "异地定点医院";
            this.rbYDHosp4.UseVisualStyleBackColor = true;
            this.rbYDHosp4.CheckedChanged += new System.EventHandler(this.rbYDHosp1_CheckedChanged);
            // 
            // txtLevelHosp4
            // 
            this.txtLevelHosp4.Enabled = false;
            this.txtLevelHosp4.Location = new System.Drawing.Point(628, 38);
            this.txtLevelHosp4.Name = "txtLevelHosp4";
            this.txtLevelHosp4.Size = new System.Drawing.Size(100, 21);
            this.txtLevelHosp4.TabIndex = 44;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(570, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 43;
            this.label7.Text = "医院级别";
            // 
            // cboJJJHosp4
            // 
            this.cboJJJHosp4.FormattingEnabled = true;
            this.cboJJJHosp4.Location = new System.Drawing.Point(92, 38);
            this.cboJJJHosp4.Name = "cboJJJHosp4";
            this.cboJJJHosp4.Size = new System.Drawing.Size(165, 20);
            this.cboJJJHosp4.TabIndex = 42;
            this.cboJJJHosp4.SelectedIndexChanged += new System.EventHandler(this.cboJJJHosp1_SelectedIndexChanged);
            // 
            // txtHosp4
            // 
            this.txtHosp4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHosp4.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHosp4.Location = new System.Drawing.Point(263, 38);
            this.txtHosp4.MaxLength = 50;
            this.txtHosp4.Name = "txtHosp4";
            this.txtHosp4.Size = new System.Drawing.Size(301, 21);
            this.txtHosp4.TabIndex = 31;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(7, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "异地定点医院4";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // gbHospGb3
            // 
            this.gbHospGb3.Controls.Add(this.txtLevelHosp3);
            this.gbHospGb3.Controls.Add(this.label6);
            this.gbHospGb3.Controls.Add(this.cboJJJHosp3);
            this.gbHospGb3.Controls.Add(this.label12);
            this.gbHospGb3.Controls.Add(this.rbJJJHosp3);
            this.gbHospGb3.Controls.Add(this.txtHosp3);
            this.gbHospGb3.Controls.Add(this.rbYDHosp3);
            this.gbHospGb3.Location = new System.Drawing.Point(0, 142);
            this.gbHospGb3.Name = "gbHospGb3";
            this.gbHospGb3.Size = new System.Drawing.Size(748, 62);
            this.gbHospGb3.TabIndex = 34;
            this.gbHospGb3.TabStop = false;
            this.gbHospGb3.Text = "异地定点医院3";
            // 
            // txtLevelHosp3
            // 
            this.txtLevelHosp3.Enabled = false;
            this.txtLevelHosp3.Location = new System.Drawing.Point(628, 36);
            this.txtLevelHosp3.Name = "txtLevelHosp3";
            this.txtLevelHosp3.Size = new System.Drawing.Size(100, 21);
            this.txtLevelHosp3.TabIndex = 41;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(570, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 40;
            this.label6.Text = "医院级别";
            // 
            // cboJJJHosp3
            // 
            this.cboJJJHosp3.FormattingEnabled = true;
            this.cboJJJHosp3.Location = new System.Drawing.Point(92, 36);
            this.cboJJJHosp3.Name = "cboJJJHosp3";
            this.cboJJJHosp3.Size = new System.Drawing.Size(165, 20);
            this.cboJJJHosp3.TabIndex = 39;
            this.cboJJJHosp3.SelectedIndexChanged += new System.EventHandler(this.cboJJJHosp1_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 12);
            this.label12.TabIndex = 38;
            this.label12.Text = "异地定点医院3";
            // 
            // rbJJJHosp3
            // 
            this.rbJJJHosp3.AutoSize = true;
            this.rbJJJHosp3.Location = new System.Drawing.Point(133, 15);
            this.rbJJJHosp3.Name = "rbJJJHosp3";
            this.rbJJJHosp3.Size = new System.Drawing.Size(107, 16);
            this.rbJJJHosp3.TabIndex = 37;
            this.rbJJJHosp3.TabStop = true;
            this.rbJJJHosp3.Text = "京津冀结算医院";
            this.rbJJJHosp3.UseVisualStyleBackColor = true;
            this.rbJJJHosp3.CheckedChanged += new System.EventHandler(this.rbYDHosp1_CheckedChanged);
            // 
            // txtHosp3
            // 
            this.txtHosp3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHosp3.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHosp3.Location = new System.Drawing.Point(263, 36);
            this.txtHosp3.MaxLength = 50;
            this.txtHosp3.Name = "txtHosp3";
            this.txtHosp3.Size = new System.Drawing.Size(301, 21);
            this.txtHosp3.TabIndex = 29;
            // 
            // rbYDHosp3
            // 
            this.rbYDHosp3.AutoSize = true;
            this.rbYDHosp3.Location = new System.Drawing.Point(13, 15);
            this.rbYDHosp3.Name = "rbYDHosp3";
            this.rbYDHosp3.Size = new System.Drawing.Size(95, 16);
            this.rbYDHosp3.TabIndex = 36;
            this.rbYDHosp3.TabStop = true;
            this.rbYDHosp3.Text = "异地定点医院";
            this.rbYDHosp3.UseVisualStyleBackColor = true;
            this.rbYDHosp3.CheckedChanged += new System.EventHandler(this.rbYDHosp1_CheckedChanged);
            // 
            // gbHospGb2
            // 
            this.gbHospGb2.Controls.Add(this.txtLevelHosp2);
            this.gbHospGb2.Controls.Add(this.label10);
            this.gbHospGb2.Controls.Add(this.cboJJJHosp2);
            this.gbHospGb2.Controls.Add(this.label11);
            this.gbHospGb2.Controls.Add(this.rbJJJHosp2);
            this.gbHospGb2.Controls.Add(this.txtHosp2);
            this.gbHospGb2.Controls.Add(this.rbYDHosp2);
            this.gbHospGb2.Location = new System.Drawing.Point(0, 71);
            this.gbHospGb2.Name = "gbHospGb2";
            this.gbHospGb2.Size = new System.Drawing.Size(748, 62);
            this.gbHospGb2.TabIndex = 33;
            this.gbHospGb2.TabStop = false;
            this.gbHospGb2.Text = "异地定点医院2";
            // 
            // txtLevelHosp2
            // 
            this.txtLevelHosp2.Enabled = false;
            this.txtLevelHosp2.Location = new System.Drawing.Point(628, 37);
            this.txtLevelHosp2.Name = "txtLevelHosp2";
            this.txtLevelHosp2.Size = new System.Drawing.Size(100, 21);
            this.txtLevelHosp2.TabIndex = 35;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(570, 41);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 34;
            this.label10.Text = "医院级别";
            // 
            // cboJJJHosp2
            // 
            this.cboJJJHosp2.FormattingEnabled = true;
            this.cboJJJHosp2.Location = new System.Drawing.Point(92, 37);
            this.cboJJJHosp2.Name = "cboJJJHosp2";
            this.cboJJJHosp2.Size = new System.Drawing.Size(165, 20);
            this.cboJJJHosp2.TabIndex = 33;
            this.cboJJJHosp2.SelectedIndexChanged += new System.EventHandler(this.cboJJJHosp1_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 41);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 12);
            this.label11.TabIndex = 32;
            this.label11.Text = "异地定点医院2";
            // 
            // rbJJJHosp2
            // 
            this.rbJJJHosp2.AutoSize = true;
            this.rbJJJHosp2.Location = new System.Drawing.Point(131, 16);
            this.rbJJJHosp2.Name = "rbJJJHosp2";
            this.rbJJJHosp2.Size = new System.Drawing.Size(107, 16);
            this.rbJJJHosp2.TabIndex = 1;
            this.rbJJJHosp2.TabStop = true;
            this.rbJJJHosp2.Text = "京津冀结算医院";
            this.rbJJJHosp2.UseVisualStyleBackColor = true;
            this.rbJJJHosp2.CheckedChanged += new System.EventHandler(this.rbYDHosp1_CheckedChanged);
            // 
            // txtHosp2
            // 
            this.txtHosp2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHosp2.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHosp2.Location = new System.Drawing.Point(263, 37);
            this.txtHosp2.MaxLength = 50;
            this.txtHosp2.Name = "txtHosp2";
            this.txtHosp2.Size = new System.Drawing.Size(301, 21);
            this.txtHosp2.TabIndex = 27;
            // 
            // rbYDHosp2
            // 
            this.rbYDHosp2.AutoSize = true;
            this.rbYDHosp2.Location = new System.Drawing.Point(13, 16);
            this.rbYDHosp2.Name = "rbYDHosp2";
            this.rbYDHosp2.Size = new System.Drawing.Size(95, 16);
            this.rbYDHosp2.TabIndex = 0;
            this.rbYDHosp2.TabStop = true;
            this.rbYDHosp2.Text = "异地定点医院";
            this.rbYDHosp2.UseVisualStyleBackColor = true;
            this.rbYDHosp2.CheckedChanged += new System.EventHandler(this.rbYDHosp1_CheckedChanged);
            // 
            // gbHospGb1
            // 
            this.gbHospGb1.Controls.Add(this.txtLevelHosp1);
            this.gbHospGb1.Controls.Add(this.label9);
            this.gbHospGb1.Controls.Add(this.cboJJJHosp1);
            this.gbHospGb1.Controls.Add(this.label4);
            this.gbHospGb1.Controls.Add(this.rbJJJHosp1);
            this.gbHospGb1.Controls.Add(this.rbYDHosp1);
            this.gbHospGb1.Controls.Add(this.txtHosp1);
            this.gbHospGb1.Location = new System.Drawing.Point(0, 2);
            this.gbHospGb1.Name = "gbHospGb1";
            this.gbHospGb1.Size = new System.Drawing.Size(748, 62);
            this.gbHospGb1.TabIndex = 32;
            this.gbHospGb1.TabStop = false;
            this.gbHospGb1.Text = "异地定点医院1";
            // 
            // txtLevelHosp1
            // 
            this.txtLevelHosp1.Enabled = false;
            this.txtLevelHosp1.Location = new System.Drawing.Point(628, 37);
            this.txtLevelHosp1.Name = "txtLevelHosp1";
            this.txtLevelHosp1.Size = new System.Drawing.Size(100, 21);
            this.txtLevelHosp1.TabIndex = 31;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(570, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 30;
            this.label9.Text = "医院级别";
            // 
            // cboJJJHosp1
            // 
            this.cboJJJHosp1.FormattingEnabled = true;
            this.cboJJJHosp1.Location = new System.Drawing.Point(92, 37);
            this.cboJJJHosp1.Name = "cboJJJHosp1";
            this.cboJJJHosp1.Size = new System.Drawing.Size(165, 20);
            this.cboJJJHosp1.TabIndex = 29;
            this.cboJJJHosp1.SelectedIndexChanged += new System.EventHandler(this.cboJJJHosp1_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 28;
            this.label4.Text = "异地定点医院1";
            // 
            // rbJJJHosp1
            // 
            this.rbJJJHosp1.AutoSize = true;
            this.rbJJJHosp1.Location = new System.Drawing.Point(138, 16);
            this.rbJJJHosp1.Name = "rbJJJHosp1";
            this.rbJJJHosp1.Size = new System.Drawing.Size(107, 16);
            this.rbJJJHosp1.TabIndex = 27;
            this.rbJJJHosp1.TabStop = true;
            this.rbJJJHosp1.Text = "京津冀结算医院";
            this.rbJJJHosp1.UseVisualStyleBackColor = true;
            this.rbJJJHosp1.CheckedChanged += new System.EventHandler(this.rbYDHosp1_CheckedChanged);
            // 
            // rbYDHosp1
            // 
            this.rbYDHosp1.AutoSize = true;
            this.rbYDHosp1.Location = new System.Drawing.Point(13, 17);
            this.rbYDHosp1.Name = "rbYDHosp1";
            this.rbYDHosp1.Size = new System.Drawing.Size(95, 16);
            this.rbYDHosp1.TabIndex = 26;
            this.rbYDHosp1.TabStop = true;
            this.rbYDHosp1.Text = "异地定点医院";
            this.rbYDHosp1.UseVisualStyleBackColor = true;
            this.rbYDHosp1.CheckedChanged += new System.EventHandler(this.rbYDHosp1_CheckedChanged);
            // 
            // txtHosp1
            // 
            this.txtHosp1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHosp1.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHosp1.Location = new System.Drawing.Point(263, 37);
            this.txtHosp1.MaxLength = 50;
            this.txtHosp1.Name = "txtHosp1";
            this.txtHosp1.Size = new System.Drawing.Size(301, 21);
            this.txtHosp1.TabIndex = 25;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cboYuanWai);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.txtEndDate);
            this.panel4.Controls.Add(this.txtStartDate);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 17);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(756, 38);
            this.panel4.TabIndex = 0;
            // 
            // cboYuanWai
            // 
            this.cboYuanWai.AddItemSeparator = ';';
            this.cboYuanWai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboYuanWai.Caption = "";
            this.cboYuanWai.CaptionHeight = 17;
            this.cboYuanWai.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboYuanWai.ColumnCaptionHeight = 18;
            this.cboYuanWai.ColumnFooterHeight = 18;
            this.cboYuanWai.ColumnHeaders = false;
            this.cboYuanWai.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboYuanWai.ContentHeight = 16;
            this.cboYuanWai.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            this.cboYuanWai.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboYuanWai.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboYuanWai.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboYuanWai.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboYuanWai.EditorHeight = 16;
            this.cboYuanWai.Images.Add(((System.Drawing.Image)(resources.GetObject("cboYuanWai.Images"))));
            this.cboYuanWai.ItemHeight = 15;
            this.cboYuanWai.Location = new System.Drawing.Point(516, 11);
            this.cboYuanWai.MatchEntryTimeout = ((long)(2000));
            this.cboYuanWai.MaxDropDownItems = ((short)(5));
            this.cboYuanWai.MaxLength = 32767;
            this.cboYuanWai.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboYuanWai.Name = "cboYuanWai";
            this.cboYuanWai.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboYuanWai.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboYuanWai.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboYuanWai.Size = new System.Drawing.Size(224, 22);
            this.cboYuanWai.TabIndex = 296;
            this.cboYuanWai.PropBag = resources.GetString("cboYuanWai.PropBag");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(428, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 295;
            this.label2.Text = "援外人员标识";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(236, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = "至";
            // 
            // txtEndDate
            // 
            this.txtEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.ClearText = "&Clear";
            this.txtEndDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.SelectedDate = new System.DateTime(2012, 4, 25, 0, 0, 0, 0);
            this.txtEndDate.Calendar.TodayText = "&Today";
            this.txtEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtEndDate.EmptyAsNull = true;
            this.txtEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndDate.Location = new System.Drawing.Point(263, 11);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(140, 21);
            this.txtEndDate.TabIndex = 20;
            this.txtEndDate.Tag = null;
            this.txtEndDate.TrimStart = true;
            this.txtEndDate.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtStartDate
            // 
            this.txtStartDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtStartDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtStartDate.Calendar.ClearText = "&Clear";
            this.txtStartDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStartDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtStartDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtStartDate.Calendar.SelectedDate = new System.DateTime(2012, 4, 25, 0, 0, 0, 0);
            this.txtStartDate.Calendar.TodayText = "&Today";
            this.txtStartDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtStartDate.CustomFormat = "yyyy-MM-dd";
            this.txtStartDate.EmptyAsNull = true;
            this.txtStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtStartDate.Location = new System.Drawing.Point(94, 11);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(136, 21);
            this.txtStartDate.TabIndex = 19;
            this.txtStartDate.Tag = null;
            this.txtStartDate.TrimStart = true;
            this.txtStartDate.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtStartDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "申请期限";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cboHosp);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(762, 29);
            this.panel3.TabIndex = 6;
            this.panel3.Visible = false;
            // 
            // cboHosp
            // 
            this.cboHosp.AddItemSeparator = ';';
            this.cboHosp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboHosp.Caption = "";
            this.cboHosp.CaptionHeight = 17;
            this.cboHosp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHosp.ColumnCaptionHeight = 18;
            this.cboHosp.ColumnFooterHeight = 18;
            this.cboHosp.ColumnHeaders = false;
            this.cboHosp.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboHosp.ContentHeight = 16;
            this.cboHosp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHosp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHosp.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHosp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHosp.EditorHeight = 16;
            this.cboHosp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHosp.Images"))));
            this.cboHosp.ItemHeight = 15;
            this.cboHosp.Location = new System.Drawing.Point(117, 4);
            this.cboHosp.MatchEntryTimeout = ((long)(2000));
            this.cboHosp.MaxDropDownItems = ((short)(5));
            this.cboHosp.MaxLength = 32767;
            this.cboHosp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHosp.Name = "cboHosp";
            this.cboHosp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHosp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHosp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHosp.Size = new System.Drawing.Size(626, 22);
            this.cboHosp.TabIndex = 294;
            this.cboHosp.SelectedValueChanged += new System.EventHandler(this.cboHosp_SelectedValueChanged);
            this.cboHosp.PropBag = resources.GetString("cboHosp.PropBag");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "本地定点医疗机构";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.grdPsnInfo);
            this.groupBox3.Location = new System.Drawing.Point(0, 380);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(756, 162);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "异地医院申请列表";
            // 
            // grdPsnInfo
            // 
            this.grdPsnInfo.AutoGenerateColumns = false;
            this.grdPsnInfo.ColumnInfo = resources.GetString("grdPsnInfo.ColumnInfo");
            this.grdPsnInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPsnInfo.Location = new System.Drawing.Point(3, 17);
            this.grdPsnInfo.Name = "grdPsnInfo";
            this.grdPsnInfo.Rows.Count = 11;
            this.grdPsnInfo.Rows.DefaultSize = 18;
            this.grdPsnInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdPsnInfo.Size = new System.Drawing.Size(750, 142);
            this.grdPsnInfo.StyleInfo = resources.GetString("grdPsnInfo.StyleInfo");
            this.grdPsnInfo.TabIndex = 3;
            // 
            // NewOutHospForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 666);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Name = "NewOutHospForm";
            this.Text = "异地安置备案";
            this.Load += new System.EventHandler(this.OutHospForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.palHospInfo.ResumeLayout(false);
            this.gbHospGb4.ResumeLayout(false);
            this.gbHospGb4.PerformLayout();
            this.gbHospGb3.ResumeLayout(false);
            this.gbHospGb3.PerformLayout();
            this.gbHospGb2.ResumeLayout(false);
            this.gbHospGb2.PerformLayout();
            this.gbHospGb1.ResumeLayout(false);
            this.gbHospGb1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboYuanWai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDate)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtIDCard;
        private System.Windows.Forms.TextBox txtSSN;
        internal System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtMedPsnType;
        internal System.Windows.Forms.Label lbMedPsnType;
        internal System.Windows.Forms.Label lbSsn;
        internal System.Windows.Forms.Label lbCorpName;
        internal System.Windows.Forms.Label lbIdCard;
        private System.Windows.Forms.TextBox txtCorpName;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Button cmdPrint;
        internal System.Windows.Forms.Button cmdExit;
        internal System.Windows.Forms.Button cmdQuery;
        internal System.Windows.Forms.Button cmdClear;
        internal System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1List.C1Combo cboHosp;
        internal System.Windows.Forms.Button cmdEdit;
        internal System.Windows.Forms.Button cmdNew;
        internal System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.GroupBox groupBox3;
        private C1.Win.C1FlexGrid.C1FlexGrid grdPsnInfo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel palHospInfo;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtHosp1;
        private System.Windows.Forms.TextBox txtHosp2;
        private System.Windows.Forms.TextBox txtHosp3;
        private System.Windows.Forms.TextBox txtHosp4;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label5;
        private C1.Win.C1Input.C1DateEdit txtEndDate;
        private C1.Win.C1Input.C1DateEdit txtStartDate;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1List.C1Combo cboYuanWai;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbHospGb1;
        private System.Windows.Forms.ComboBox cboJJJHosp1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbJJJHosp1;
        private System.Windows.Forms.RadioButton rbYDHosp1;
        private System.Windows.Forms.TextBox txtLevelHosp1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox gbHospGb2;
        private System.Windows.Forms.RadioButton rbJJJHosp2;
        private System.Windows.Forms.RadioButton rbYDHosp2;
        private System.Windows.Forms.GroupBox gbHospGb4;
        private System.Windows.Forms.RadioButton rbJJJHosp4;
        private System.Windows.Forms.RadioButton rbYDHosp4;
        private System.Windows.Forms.TextBox txtLevelHosp4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboJJJHosp4;
        private System.Windows.Forms.GroupBox gbHospGb3;
        private System.Windows.Forms.TextBox txtLevelHosp3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboJJJHosp3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton rbJJJHosp3;
        private System.Windows.Forms.RadioButton rbYDHosp3;
        private System.Windows.Forms.TextBox txtLevelHosp2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboJJJHosp2;
        private System.Windows.Forms.Label label11;
    }
}
