namespace Zalvovik.PelmeRia.DataCollection.BizForm.RetireAudit
{
    partial class ZExponentEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZExponentEditForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.deBeginDate = new C1.Win.C1Input.C1DateEdit();
            this.deEndDate = new C1.Win.C1Input.C1DateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numPayBase = new C1.Win.C1Input.C1NumericEdit();
            this.numPayMonth = new C1.Win.C1Input.C1NumericEdit();
            this.pnlZZSJ = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.deZZSJ = new C1.Win.C1Input.C1DateEdit();
            this.rbtn4 = new System.Windows.Forms.RadioButton();
            this.rbtn1 = new System.Windows.Forms.RadioButton();
            this.rbtn3 = new System.Windows.Forms.RadioButton();
            this.rbtn2 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gridPayInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtCountPsn = new C1.Win.C1Input.C1TextBox();
            this.txtCountSelected = new C1.Win.C1Input.C1TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.chkSelectAllPsn = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.pnlOper = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSel = new System.Windows.Forms.Button();
            this.btnCalc = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtCountRows = new C1.Win.C1Input.C1TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.gridStopInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtCP = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lblCP = new System.Windows.Forms.Label();
            this.txtZP = new System.Windows.Forms.TextBox();
            this.lblZP = new System.Windows.Forms.Label();
            this.txtSJNY = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtNT = new System.Windows.Forms.TextBox();
            this.txtYJND = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtZBT = new System.Windows.Forms.TextBox();
            this.txtZSZSh = new System.Windows.Forms.TextBox();
            this.txtTZh = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblZBT = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtXNZh = new System.Windows.Forms.TextBox();
            this.lblSZ = new System.Windows.Forms.Label();
            this.txtSZh = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtNSh = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNZh = new System.Windows.Forms.TextBox();
            this.lblOtherCity = new System.Windows.Forms.Label();
            this.txtWSSJNY = new System.Windows.Forms.TextBox();
            this.lblGP = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtGP = new System.Windows.Forms.TextBox();
            this.txtSTNY = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPayBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPayMonth)).BeginInit();
            this.pnlZZSJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deZZSJ)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPayInfo)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSelected)).BeginInit();
            this.pnlOper.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStopInfo)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(46, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "起始年月";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(232, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "结束年月";
            // 
            // deBeginDate
            // 
            this.deBeginDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.deBeginDate.Calendar.BoldedDates = new System.DateTime[0];
            this.deBeginDate.Calendar.ClearText = "&Clear";
            this.deBeginDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.deBeginDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.deBeginDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.deBeginDate.Calendar.SelectedDate = new System.DateTime(2010, 8, 5, 0, 0, 0, 0);
            this.deBeginDate.Calendar.TodayText = "&Today";
            this.deBeginDate.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.deBeginDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.deBeginDate.CustomFormat = "yyyy-MM";
            this.deBeginDate.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.deBeginDate.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.deBeginDate.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.deBeginDate.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.deBeginDate.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.deBeginDate.Location = new System.Drawing.Point(102, 71);
            this.deBeginDate.Margin = new System.Windows.Forms.Padding(0);
            this.deBeginDate.Name = "deBeginDate";
            this.deBeginDate.Size = new System.Drawing.Size(101, 21);
            this.deBeginDate.TabIndex = 6;
            this.deBeginDate.Tag = null;
            this.deBeginDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // deEndDate
            // 
            this.deEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.deEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.deEndDate.Calendar.ClearText = "&Clear";
            this.deEndDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.deEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.deEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.deEndDate.Calendar.SelectedDate = new System.DateTime(2010, 8, 5, 0, 0, 0, 0);
            this.deEndDate.Calendar.TodayText = "&Today";
            this.deEndDate.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.deEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.deEndDate.CustomFormat = "yyyy-MM";
            this.deEndDate.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.deEndDate.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.deEndDate.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.deEndDate.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.deEndDate.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(2));
            this.deEndDate.Location = new System.Drawing.Point(288, 71);
            this.deEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.deEndDate.Name = "deEndDate";
            this.deEndDate.Size = new System.Drawing.Size(101, 21);
            this.deEndDate.TabIndex = 8;
            this.deEndDate.Tag = null;
            this.deEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(418, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "缴费月数";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(604, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "缴费基数";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numPayBase);
            this.groupBox1.Controls.Add(this.numPayMonth);
            this.groupBox1.Controls.Add(this.pnlZZSJ);
            this.groupBox1.Controls.Add(this.rbtn4);
            this.groupBox1.Controls.Add(this.rbtn1);
            this.groupBox1.Controls.Add(this.rbtn3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rbtn2);
            this.groupBox1.Controls.Add(this.deEndDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.deBeginDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(808, 104);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "缴费录入";
            // 
            // numPayBase
            // 
            this.numPayBase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numPayBase.CustomFormat = "######0.00";
            this.numPayBase.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(3));
            this.numPayBase.Location = new System.Drawing.Point(663, 71);
            this.numPayBase.MaxLength = 10;
            this.numPayBase.MouseClickPassThrough = true;
            this.numPayBase.Name = "numPayBase";
            this.numPayBase.Size = new System.Drawing.Size(97, 21);
            this.numPayBase.TabIndex = 12;
            this.numPayBase.Tag = null;
            this.numPayBase.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPayBase.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // numPayMonth
            // 
            this.numPayMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numPayMonth.CustomFormat = "######0";
            this.numPayMonth.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(3));
            this.numPayMonth.Location = new System.Drawing.Point(477, 71);
            this.numPayMonth.MaxLength = 3;
            this.numPayMonth.MouseClickPassThrough = true;
            this.numPayMonth.Name = "numPayMonth";
            this.numPayMonth.Size = new System.Drawing.Size(97, 21);
            this.numPayMonth.TabIndex = 10;
            this.numPayMonth.Tag = null;
            this.numPayMonth.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPayMonth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // pnlZZSJ
            // 
            this.pnlZZSJ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlZZSJ.Controls.Add(this.label19);
            this.pnlZZSJ.Controls.Add(this.deZZSJ);
            this.pnlZZSJ.Location = new System.Drawing.Point(222, 37);
            this.pnlZZSJ.Name = "pnlZZSJ";
            this.pnlZZSJ.Size = new System.Drawing.Size(178, 28);
            this.pnlZZSJ.TabIndex = 3;
            this.pnlZZSJ.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 5);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "转制时间";
            // 
            // deZZSJ
            // 
            this.deZZSJ.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.deZZSJ.Calendar.BoldedDates = new System.DateTime[0];
            this.deZZSJ.Calendar.ClearText = "&Clear";
            this.deZZSJ.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.deZZSJ.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.deZZSJ.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.deZZSJ.Calendar.SelectedDate = new System.DateTime(2010, 8, 5, 0, 0, 0, 0);
            this.deZZSJ.Calendar.TodayText = "&Today";
            this.deZZSJ.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.deZZSJ.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.deZZSJ.CustomFormat = "yyyy-MM";
            this.deZZSJ.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(31));
            this.deZZSJ.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.deZZSJ.EditFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(31));
            this.deZZSJ.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.deZZSJ.Location = new System.Drawing.Point(64, 3);
            this.deZZSJ.Margin = new System.Windows.Forms.Padding(0);
            this.deZZSJ.Name = "deZZSJ";
            this.deZZSJ.Size = new System.Drawing.Size(101, 21);
            this.deZZSJ.TabIndex = 1;
            this.deZZSJ.Tag = null;
            this.deZZSJ.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // rbtn4
            // 
            this.rbtn4.AutoSize = true;
            this.rbtn4.Location = new System.Drawing.Point(493, 42);
            this.rbtn4.Name = "rbtn4";
            this.rbtn4.Size = new System.Drawing.Size(239, 16);
            this.rbtn4.TabIndex = 4;
            this.rbtn4.Text = "外省市转入(个人账户资金未转移至本市)";
            this.rbtn4.UseVisualStyleBackColor = true;
            this.rbtn4.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn1
            // 
            this.rbtn1.AutoSize = true;
            this.rbtn1.Location = new System.Drawing.Point(75, 20);
            this.rbtn1.Name = "rbtn1";
            this.rbtn1.Size = new System.Drawing.Size(359, 16);
            this.rbtn1.TabIndex = 0;
            this.rbtn1.Text = "1992年10月到1995年10月期间领取疾病救济费和停薪留职的职工";
            this.rbtn1.UseVisualStyleBackColor = true;
            this.rbtn1.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn3
            // 
            this.rbtn3.AutoSize = true;
            this.rbtn3.Location = new System.Drawing.Point(75, 42);
            this.rbtn3.Name = "rbtn3";
            this.rbtn3.Size = new System.Drawing.Size(107, 16);
            this.rbtn3.TabIndex = 2;
            this.rbtn3.Text = "74号文封定基数";
            this.rbtn3.UseVisualStyleBackColor = true;
            this.rbtn3.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn2
            // 
            this.rbtn2.AutoSize = true;
            this.rbtn2.Checked = true;
            this.rbtn2.Location = new System.Drawing.Point(493, 20);
            this.rbtn2.Name = "rbtn2";
            this.rbtn2.Size = new System.Drawing.Size(35, 16);
            this.rbtn2.TabIndex = 1;
            this.rbtn2.TabStop = true;
            this.rbtn2.Text = "无";
            this.rbtn2.UseVisualStyleBackColor = true;
            this.rbtn2.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gridPayInfo);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Location = new System.Drawing.Point(12, 122);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(612, 325);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "缴费记录";
            // 
            // gridPayInfo
            // 
            this.gridPayInfo.AutoClipboard = true;
            this.gridPayInfo.AutoGenerateColumns = false;
            this.gridPayInfo.ColumnInfo = resources.GetString("gridPayInfo.ColumnInfo");
            this.gridPayInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPayInfo.Location = new System.Drawing.Point(3, 17);
            this.gridPayInfo.Name = "gridPayInfo";
            this.gridPayInfo.Rows.Count = 1;
            this.gridPayInfo.Rows.DefaultSize = 18;
            this.gridPayInfo.Size = new System.Drawing.Size(606, 262);
            this.gridPayInfo.TabIndex = 0;
            this.gridPayInfo.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gridPayInfo_CellChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtCountPsn);
            this.panel3.Controls.Add(this.txtCountSelected);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.chkSelectAllPsn);
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.label22);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 279);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(606, 43);
            this.panel3.TabIndex = 1;
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.ForeColor = System.Drawing.Color.Red;
            this.txtCountPsn.Location = new System.Drawing.Point(22, 11);
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.ReadOnly = true;
            this.txtCountPsn.Size = new System.Drawing.Size(85, 21);
            this.txtCountPsn.TabIndex = 1;
            this.txtCountPsn.Tag = null;
            // 
            // txtCountSelected
            // 
            this.txtCountSelected.ForeColor = System.Drawing.Color.Red;
            this.txtCountSelected.Location = new System.Drawing.Point(160, 11);
            this.txtCountSelected.Name = "txtCountSelected";
            this.txtCountSelected.ReadOnly = true;
            this.txtCountSelected.Size = new System.Drawing.Size(72, 21);
            this.txtCountSelected.TabIndex = 3;
            this.txtCountSelected.Tag = null;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Blue;
            this.label20.Location = new System.Drawing.Point(232, 15);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(17, 12);
            this.label20.TabIndex = 4;
            this.label20.Text = "条";
            // 
            // chkSelectAllPsn
            // 
            this.chkSelectAllPsn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAllPsn.AutoSize = true;
            this.chkSelectAllPsn.ForeColor = System.Drawing.Color.Blue;
            this.chkSelectAllPsn.Location = new System.Drawing.Point(520, 16);
            this.chkSelectAllPsn.Name = "chkSelectAllPsn";
            this.chkSelectAllPsn.Size = new System.Drawing.Size(72, 16);
            this.chkSelectAllPsn.TabIndex = 5;
            this.chkSelectAllPsn.Text = "全部选择";
            this.chkSelectAllPsn.UseVisualStyleBackColor = true;
            this.chkSelectAllPsn.CheckedChanged += new System.EventHandler(this.chkSelectAllPsn_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Blue;
            this.label21.Location = new System.Drawing.Point(107, 15);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 2;
            this.label21.Text = "条，选择";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Blue;
            this.label22.Location = new System.Drawing.Point(5, 15);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(17, 12);
            this.label22.TabIndex = 0;
            this.label22.Text = "共";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlOper
            // 
            this.pnlOper.Controls.Add(this.btnAdd);
            this.pnlOper.Controls.Add(this.btnDel);
            this.pnlOper.Controls.Add(this.btnSel);
            this.pnlOper.Controls.Add(this.btnCalc);
            this.pnlOper.Controls.Add(this.btnClear);
            this.pnlOper.Controls.Add(this.btnSave);
            this.pnlOper.Controls.Add(this.btnExit);
            this.pnlOper.Controls.Add(this.btnEdit);
            this.pnlOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOper.Location = new System.Drawing.Point(0, 582);
            this.pnlOper.Name = "pnlOper";
            this.pnlOper.Size = new System.Drawing.Size(832, 34);
            this.pnlOper.TabIndex = 4;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(226, 2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 29);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加[&A]";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Location = new System.Drawing.Point(307, 2);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 29);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "删除[&D]";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnSel
            // 
            this.btnSel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSel.Location = new System.Drawing.Point(388, 2);
            this.btnSel.Name = "btnSel";
            this.btnSel.Size = new System.Drawing.Size(75, 29);
            this.btnSel.TabIndex = 3;
            this.btnSel.Text = "全选[&T]";
            this.btnSel.UseVisualStyleBackColor = true;
            this.btnSel.Click += new System.EventHandler(this.btnSel_Click);
            // 
            // btnCalc
            // 
            this.btnCalc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCalc.Location = new System.Drawing.Point(584, 2);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(75, 29);
            this.btnCalc.TabIndex = 5;
            this.btnCalc.Text = "计算[&C]";
            this.btnCalc.UseVisualStyleBackColor = true;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(145, 2);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 29);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(665, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 29);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(746, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 29);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Location = new System.Drawing.Point(469, 2);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(109, 29);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "编辑中断月数[&E]";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.gridStopInfo);
            this.groupBox3.Location = new System.Drawing.Point(630, 122);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(190, 325);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "中断月数";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtCountRows);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 279);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 43);
            this.panel1.TabIndex = 1;
            // 
            // txtCountRows
            // 
            this.txtCountRows.ForeColor = System.Drawing.Color.Red;
            this.txtCountRows.Location = new System.Drawing.Point(32, 11);
            this.txtCountRows.Name = "txtCountRows";
            this.txtCountRows.ReadOnly = true;
            this.txtCountRows.Size = new System.Drawing.Size(85, 21);
            this.txtCountRows.TabIndex = 1;
            this.txtCountRows.Tag = null;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Blue;
            this.label23.Location = new System.Drawing.Point(117, 15);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 2;
            this.label23.Text = "条记录";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Blue;
            this.label24.Location = new System.Drawing.Point(15, 15);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 12);
            this.label24.TabIndex = 0;
            this.label24.Text = "共";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gridStopInfo
            // 
            this.gridStopInfo.AllowEditing = false;
            this.gridStopInfo.AutoGenerateColumns = false;
            this.gridStopInfo.ColumnInfo = resources.GetString("gridStopInfo.ColumnInfo");
            this.gridStopInfo.ExtendLastCol = true;
            this.gridStopInfo.Location = new System.Drawing.Point(20, 17);
            this.gridStopInfo.Name = "gridStopInfo";
            this.gridStopInfo.Rows.Count = 1;
            this.gridStopInfo.Rows.DefaultSize = 18;
            this.gridStopInfo.Size = new System.Drawing.Size(178, 259);
            this.gridStopInfo.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel1);
            this.groupBox4.Location = new System.Drawing.Point(12, 453);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(808, 123);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "计算";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.txtCP, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.label17, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCP, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtZP, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblZP, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtSJNY, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label18, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtNT, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtYJND, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtZBT, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtZSZSh, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtTZh, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label10, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblZBT, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label11, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtXNZh, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSZ, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtSZh, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtNSh, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label8, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtNZh, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblOtherCity, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtWSSJNY, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblGP, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtGP, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtSTNY, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 92);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtCP
            // 
            this.txtCP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCP.Location = new System.Drawing.Point(703, 69);
            this.txtCP.MaxLength = 12;
            this.txtCP.Name = "txtCP";
            this.txtCP.ReadOnly = true;
            this.txtCP.Size = new System.Drawing.Size(94, 21);
            this.txtCP.TabIndex = 29;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Blue;
            this.label17.Location = new System.Drawing.Point(3, 5);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "应缴费年度";
            // 
            // lblCP
            // 
            this.lblCP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCP.AutoSize = true;
            this.lblCP.Location = new System.Drawing.Point(613, 73);
            this.lblCP.Name = "lblCP";
            this.lblCP.Size = new System.Drawing.Size(23, 12);
            this.lblCP.TabIndex = 28;
            this.lblCP.Text = "C平";
            // 
            // txtZP
            // 
            this.txtZP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtZP.Location = new System.Drawing.Point(513, 69);
            this.txtZP.MaxLength = 12;
            this.txtZP.Name = "txtZP";
            this.txtZP.ReadOnly = true;
            this.txtZP.Size = new System.Drawing.Size(94, 21);
            this.txtZP.TabIndex = 27;
            // 
            // lblZP
            // 
            this.lblZP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblZP.AutoSize = true;
            this.lblZP.Location = new System.Drawing.Point(393, 73);
            this.lblZP.Name = "lblZP";
            this.lblZP.Size = new System.Drawing.Size(23, 12);
            this.lblZP.TabIndex = 26;
            this.lblZP.Text = "Z平";
            // 
            // txtSJNY
            // 
            this.txtSJNY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSJNY.Location = new System.Drawing.Point(293, 3);
            this.txtSJNY.MaxLength = 12;
            this.txtSJNY.Name = "txtSJNY";
            this.txtSJNY.ReadOnly = true;
            this.txtSJNY.Size = new System.Drawing.Size(94, 21);
            this.txtSJNY.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Blue;
            this.label18.Location = new System.Drawing.Point(203, 5);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "实际缴费年月";
            // 
            // txtNT
            // 
            this.txtNT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtNT.Location = new System.Drawing.Point(293, 25);
            this.txtNT.MaxLength = 12;
            this.txtNT.Name = "txtNT";
            this.txtNT.Size = new System.Drawing.Size(94, 21);
            this.txtNT.TabIndex = 9;
            // 
            // txtYJND
            // 
            this.txtYJND.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtYJND.Location = new System.Drawing.Point(103, 3);
            this.txtYJND.MaxLength = 12;
            this.txtYJND.Name = "txtYJND";
            this.txtYJND.ReadOnly = true;
            this.txtYJND.Size = new System.Drawing.Size(94, 21);
            this.txtYJND.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(3, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "Z实指数";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(203, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "N同";
            // 
            // txtZBT
            // 
            this.txtZBT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtZBT.Location = new System.Drawing.Point(293, 69);
            this.txtZBT.MaxLength = 12;
            this.txtZBT.Name = "txtZBT";
            this.txtZBT.ReadOnly = true;
            this.txtZBT.Size = new System.Drawing.Size(94, 21);
            this.txtZBT.TabIndex = 25;
            // 
            // txtZSZSh
            // 
            this.txtZSZSh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtZSZSh.Location = new System.Drawing.Point(103, 25);
            this.txtZSZSh.MaxLength = 12;
            this.txtZSZSh.Name = "txtZSZSh";
            this.txtZSZSh.ReadOnly = true;
            this.txtZSZSh.Size = new System.Drawing.Size(94, 21);
            this.txtZSZSh.TabIndex = 7;
            // 
            // txtTZh
            // 
            this.txtTZh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTZh.Location = new System.Drawing.Point(293, 47);
            this.txtTZh.MaxLength = 12;
            this.txtTZh.Name = "txtTZh";
            this.txtTZh.ReadOnly = true;
            this.txtTZh.Size = new System.Drawing.Size(94, 21);
            this.txtTZh.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(203, 49);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 12);
            this.label10.TabIndex = 16;
            this.label10.Text = "T值";
            // 
            // lblZBT
            // 
            this.lblZBT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblZBT.AutoSize = true;
            this.lblZBT.Location = new System.Drawing.Point(203, 73);
            this.lblZBT.Name = "lblZBT";
            this.lblZBT.Size = new System.Drawing.Size(35, 12);
            this.lblZBT.TabIndex = 24;
            this.lblZBT.Text = "Z补贴";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(393, 49);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 18;
            this.label11.Text = "小n值";
            // 
            // txtXNZh
            // 
            this.txtXNZh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtXNZh.Location = new System.Drawing.Point(513, 47);
            this.txtXNZh.MaxLength = 12;
            this.txtXNZh.Name = "txtXNZh";
            this.txtXNZh.ReadOnly = true;
            this.txtXNZh.Size = new System.Drawing.Size(94, 21);
            this.txtXNZh.TabIndex = 19;
            // 
            // lblSZ
            // 
            this.lblSZ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSZ.AutoSize = true;
            this.lblSZ.Location = new System.Drawing.Point(613, 49);
            this.lblSZ.Name = "lblSZ";
            this.lblSZ.Size = new System.Drawing.Size(83, 12);
            this.lblSZ.TabIndex = 20;
            this.lblSZ.Text = "S(指数化工资)";
            // 
            // txtSZh
            // 
            this.txtSZh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSZh.Location = new System.Drawing.Point(703, 47);
            this.txtSZh.MaxLength = 12;
            this.txtSZh.Name = "txtSZh";
            this.txtSZh.ReadOnly = true;
            this.txtSZh.Size = new System.Drawing.Size(94, 21);
            this.txtSZh.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(393, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "N实98值";
            // 
            // txtNSh
            // 
            this.txtNSh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtNSh.Location = new System.Drawing.Point(513, 25);
            this.txtNSh.MaxLength = 12;
            this.txtNSh.Name = "txtNSh";
            this.txtNSh.ReadOnly = true;
            this.txtNSh.Size = new System.Drawing.Size(94, 21);
            this.txtNSh.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(613, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "N值";
            // 
            // txtNZh
            // 
            this.txtNZh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtNZh.Location = new System.Drawing.Point(703, 25);
            this.txtNZh.MaxLength = 12;
            this.txtNZh.Name = "txtNZh";
            this.txtNZh.ReadOnly = true;
            this.txtNZh.Size = new System.Drawing.Size(94, 21);
            this.txtNZh.TabIndex = 13;
            // 
            // lblOtherCity
            // 
            this.lblOtherCity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOtherCity.AutoSize = true;
            this.lblOtherCity.ForeColor = System.Drawing.Color.Blue;
            this.lblOtherCity.Location = new System.Drawing.Point(393, 5);
            this.lblOtherCity.Name = "lblOtherCity";
            this.lblOtherCity.Size = new System.Drawing.Size(113, 12);
            this.lblOtherCity.TabIndex = 4;
            this.lblOtherCity.Text = "外省市实际缴费年月";
            // 
            // txtWSSJNY
            // 
            this.txtWSSJNY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtWSSJNY.Location = new System.Drawing.Point(513, 3);
            this.txtWSSJNY.MaxLength = 12;
            this.txtWSSJNY.Name = "txtWSSJNY";
            this.txtWSSJNY.ReadOnly = true;
            this.txtWSSJNY.Size = new System.Drawing.Size(94, 21);
            this.txtWSSJNY.TabIndex = 5;
            // 
            // lblGP
            // 
            this.lblGP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGP.AutoSize = true;
            this.lblGP.Location = new System.Drawing.Point(3, 73);
            this.lblGP.Name = "lblGP";
            this.lblGP.Size = new System.Drawing.Size(23, 12);
            this.lblGP.TabIndex = 22;
            this.lblGP.Text = "G平";
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 49);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 14;
            this.label13.Text = "视同年月";
            // 
            // txtGP
            // 
            this.txtGP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtGP.Location = new System.Drawing.Point(103, 69);
            this.txtGP.MaxLength = 12;
            this.txtGP.Name = "txtGP";
            this.txtGP.ReadOnly = true;
            this.txtGP.Size = new System.Drawing.Size(94, 21);
            this.txtGP.TabIndex = 23;
            // 
            // txtSTNY
            // 
            this.txtSTNY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSTNY.Location = new System.Drawing.Point(103, 47);
            this.txtSTNY.MaxLength = 12;
            this.txtSTNY.Name = "txtSTNY";
            this.txtSTNY.Size = new System.Drawing.Size(94, 21);
            this.txtSTNY.TabIndex = 15;
            // 
            // ZExponentEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 616);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.pnlOper);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.Name = "ZExponentEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Z实指数编辑";
            this.Load += new System.EventHandler(this.ZExponentEditForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZExponentEditForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPayBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPayMonth)).EndInit();
            this.pnlZZSJ.ResumeLayout(false);
            this.pnlZZSJ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deZZSJ)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPayInfo)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountSelected)).EndInit();
            this.pnlOper.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStopInfo)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Input.C1DateEdit deEndDate;
        private C1.Win.C1Input.C1DateEdit deBeginDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel pnlOper;
        private System.Windows.Forms.Button btnCalc;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.GroupBox groupBox3;
        private C1.Win.C1FlexGrid.C1FlexGrid gridStopInfo;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblSZ;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblGP;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblCP;
        private System.Windows.Forms.Label lblZP;
        private System.Windows.Forms.Label lblZBT;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSel;
        private System.Windows.Forms.RadioButton rbtn2;
        private System.Windows.Forms.RadioButton rbtn1;
        private System.Windows.Forms.RadioButton rbtn4;
        private System.Windows.Forms.RadioButton rbtn3;
        private System.Windows.Forms.Label lblOtherCity;
        private System.Windows.Forms.Panel pnlZZSJ;
        private System.Windows.Forms.Label label19;
        private C1.Win.C1Input.C1DateEdit deZZSJ;
        private C1.Win.C1Input.C1NumericEdit numPayBase;
        private C1.Win.C1Input.C1NumericEdit numPayMonth;
        protected internal System.Windows.Forms.TextBox txtZSZSh;
        protected internal System.Windows.Forms.TextBox txtNZh;
        protected internal System.Windows.Forms.TextBox txtNSh;
        protected internal System.Windows.Forms.TextBox txtNT;
        protected internal System.Windows.Forms.TextBox txtSZh;
        protected internal System.Windows.Forms.TextBox txtXNZh;
        protected internal System.Windows.Forms.TextBox txtTZh;
        protected internal System.Windows.Forms.TextBox txtGP;
        protected internal System.Windows.Forms.TextBox txtSTNY;
        protected internal System.Windows.Forms.TextBox txtCP;
        protected internal System.Windows.Forms.TextBox txtZP;
        protected internal System.Windows.Forms.TextBox txtZBT;
        protected internal System.Windows.Forms.TextBox txtSJNY;
        protected internal System.Windows.Forms.TextBox txtYJND;
        protected internal System.Windows.Forms.TextBox txtWSSJNY;
        private C1.Win.C1FlexGrid.C1FlexGrid gridPayInfo;
        private System.Windows.Forms.Panel panel3;
        private C1.Win.C1Input.C1TextBox txtCountPsn;
        private C1.Win.C1Input.C1TextBox txtCountSelected;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox chkSelectAllPsn;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Input.C1TextBox txtCountRows;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
    }
}
