namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    partial class GSDiagExchangeInfoInputForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GSDiagExchangeInfoInputForm));
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.pnlHeJi = new System.Windows.Forms.Panel();
            this.lblHeJi = new System.Windows.Forms.Label();
            this.txtSummary = new C1.Win.C1Input.C1NumericEdit();
            this.pnlFeiYong = new System.Windows.Forms.Panel();
            this.lblQiTa = new System.Windows.Forms.Label();
            this.lblCaiLiaoFei = new System.Windows.Forms.Label();
            this.lblZhongCaoYao = new System.Windows.Forms.Label();
            this.lblHuaYanFei = new System.Windows.Forms.Label();
            this.txtQiTa = new C1.Win.C1Input.C1NumericEdit();
            this.lblZhiLiaoFei = new System.Windows.Forms.Label();
            this.txtZhongCaoYao = new C1.Win.C1Input.C1NumericEdit();
            this.lblJianChaFei = new System.Windows.Forms.Label();
            this.lblZhongChengYao = new System.Windows.Forms.Label();
            this.lblXiYaoFei = new System.Windows.Forms.Label();
            this.txtCaiLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtHuaYanFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhiLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtJianChaFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhongChengYao = new C1.Win.C1Input.C1NumericEdit();
            this.txtXiYaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboOtherCitiesType = new C1.Win.C1List.C1Combo();
            this.label4 = new System.Windows.Forms.Label();
            this.cboLocalOrOtherCities = new C1.Win.C1List.C1Combo();
            this.cboHospital = new C1.Win.C1List.C1Combo();
            this.chkShowAllHosp = new System.Windows.Forms.CheckBox();
            this.chkSelectedAll = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtFeeSum = new C1.Win.C1Input.C1NumericEdit();
            this.label38 = new System.Windows.Forms.Label();
            this.txtBillCountSum = new C1.Win.C1Input.C1NumericEdit();
            this.label37 = new System.Windows.Forms.Label();
            this.txtCountDetail = new C1.Win.C1Input.C1TextBox();
            this.txtSelectedCount = new C1.Win.C1Input.C1TextBox();
            this.grpExchangeList = new System.Windows.Forms.GroupBox();
            this.grdExchangeInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpBillInfo = new System.Windows.Forms.GroupBox();
            this.txtGSCard = new C1.Win.C1Input.C1TextBox();
            this.txtOutHospName = new C1.Win.C1Input.C1TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboSpecialType = new C1.Win.C1List.C1Combo();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtBillCount = new C1.Win.C1Input.C1TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtOccurDate = new C1.Win.C1Input.C1DateEdit();
            this.txtDanJuHao = new C1.Win.C1Input.C1TextBox();
            this.cboMedicalType = new C1.Win.C1List.C1Combo();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.lbIdCard = new System.Windows.Forms.Label();
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.cboSex = new C1.Win.C1List.C1Combo();
            this.lbName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lbCorpName = new System.Windows.Forms.Label();
            this.lbSex = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnGenAppTab = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.grpInput.SuspendLayout();
            this.pnlHeJi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).BeginInit();
            this.pnlFeiYong.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQiTa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongCaoYao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaiLiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuaYanFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhiLiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJianChaFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongChengYao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXiYaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCountSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).BeginInit();
            this.grpExchangeList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpBillInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGSCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutHospName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).BeginInit();
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInput
            // 
            this.grpInput.AutoSize = true;
            this.grpInput.Controls.Add(this.pnlHeJi);
            this.grpInput.Controls.Add(this.pnlFeiYong);
            this.grpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInput.Location = new System.Drawing.Point(3, 255);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(527, 139);
            this.grpInput.TabIndex = 1;
            this.grpInput.TabStop = false;
            this.grpInput.Text = "费用录入";
            // 
            // pnlHeJi
            // 
            this.pnlHeJi.Controls.Add(this.lblHeJi);
            this.pnlHeJi.Controls.Add(this.txtSummary);
            this.pnlHeJi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHeJi.Location = new System.Drawing.Point(3, 110);
            this.pnlHeJi.Name = "pnlHeJi";
            this.pnlHeJi.Size = new System.Drawing.Size(521, 26);
            this.pnlHeJi.TabIndex = 46;
            // 
            // lblHeJi
            // 
            this.lblHeJi.AutoSize = true;
            this.lblHeJi.ForeColor = System.Drawing.Color.Blue;
            this.lblHeJi.Location = new System.Drawing.Point(0, 6);
            this.lblHeJi.Name = "lblHeJi";
            this.lblHeJi.Size = new System.Drawing.Size(107, 12);
            this.lblHeJi.TabIndex = 44;
            this.lblHeJi.Text = "合计（快捷键：+）";
            // 
            // txtSummary
            // 
            this.txtSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSummary.CustomFormat = "#######0.00";
            this.txtSummary.FormatType = C1.Win.C1Input.FormatTypeEnum.UserCustom;
            this.txtSummary.Location = new System.Drawing.Point(112, 2);
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.Size = new System.Drawing.Size(346, 21);
            this.txtSummary.TabIndex = 45;
            this.txtSummary.Tag = null;
            this.txtSummary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSummary.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtSummary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // pnlFeiYong
            // 
            this.pnlFeiYong.Controls.Add(this.lblQiTa);
            this.pnlFeiYong.Controls.Add(this.lblCaiLiaoFei);
            this.pnlFeiYong.Controls.Add(this.lblZhongCaoYao);
            this.pnlFeiYong.Controls.Add(this.lblHuaYanFei);
            this.pnlFeiYong.Controls.Add(this.txtQiTa);
            this.pnlFeiYong.Controls.Add(this.lblZhiLiaoFei);
            this.pnlFeiYong.Controls.Add(this.txtZhongCaoYao);
            this.pnlFeiYong.Controls.Add(this.lblJianChaFei);
            this.pnlFeiYong.Controls.Add(this.lblZhongChengYao);
            this.pnlFeiYong.Controls.Add(this.lblXiYaoFei);
            this.pnlFeiYong.Controls.Add(this.txtCaiLiaoFei);
            this.pnlFeiYong.Controls.Add(this.txtHuaYanFei);
            this.pnlFeiYong.Controls.Add(this.txtZhiLiaoFei);
            this.pnlFeiYong.Controls.Add(this.txtJianChaFei);
            this.pnlFeiYong.Controls.Add(this.txtZhongChengYao);
            this.pnlFeiYong.Controls.Add(this.txtXiYaoFei);
            this.pnlFeiYong.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFeiYong.Location = new System.Drawing.Point(3, 17);
            this.pnlFeiYong.Name = "pnlFeiYong";
            this.pnlFeiYong.Size = new System.Drawing.Size(521, 93);
            this.pnlFeiYong.TabIndex = 44;
            // 
            // lblQiTa
            // 
            this.lblQiTa.AutoSize = true;
            this.lblQiTa.Location = new System.Drawing.Point(129, 57);
            this.lblQiTa.Name = "lblQiTa";
            this.lblQiTa.Size = new System.Drawing.Size(29, 12);
            this.lblQiTa.TabIndex = 42;
            this.lblQiTa.Text = "其他";
            this.lblQiTa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCaiLiaoFei
            // 
            this.lblCaiLiaoFei.AutoSize = true;
            this.lblCaiLiaoFei.Location = new System.Drawing.Point(236, 29);
            this.lblCaiLiaoFei.Name = "lblCaiLiaoFei";
            this.lblCaiLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblCaiLiaoFei.TabIndex = 40;
            this.lblCaiLiaoFei.Text = "材料费";
            this.lblCaiLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhongCaoYao
            // 
            this.lblZhongCaoYao.AutoSize = true;
            this.lblZhongCaoYao.Location = new System.Drawing.Point(2, 59);
            this.lblZhongCaoYao.Name = "lblZhongCaoYao";
            this.lblZhongCaoYao.Size = new System.Drawing.Size(41, 12);
            this.lblZhongCaoYao.TabIndex = 6;
            this.lblZhongCaoYao.Text = "中草药";
            this.lblZhongCaoYao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHuaYanFei
            // 
            this.lblHuaYanFei.AutoSize = true;
            this.lblHuaYanFei.Location = new System.Drawing.Point(119, 30);
            this.lblHuaYanFei.Name = "lblHuaYanFei";
            this.lblHuaYanFei.Size = new System.Drawing.Size(41, 12);
            this.lblHuaYanFei.TabIndex = 16;
            this.lblHuaYanFei.Text = "化验费";
            this.lblHuaYanFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQiTa
            // 
            this.txtQiTa.CustomFormat = "#######0.00";
            this.txtQiTa.FormatType = C1.Win.C1Input.FormatTypeEnum.UserCustom;
            this.txtQiTa.Location = new System.Drawing.Point(164, 52);
            this.txtQiTa.Name = "txtQiTa";
            this.txtQiTa.Size = new System.Drawing.Size(64, 21);
            this.txtQiTa.TabIndex = 43;
            this.txtQiTa.Tag = "9900";
            this.txtQiTa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQiTa.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtQiTa.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // lblZhiLiaoFei
            // 
            this.lblZhiLiaoFei.AutoSize = true;
            this.lblZhiLiaoFei.Location = new System.Drawing.Point(1, 33);
            this.lblZhiLiaoFei.Name = "lblZhiLiaoFei";
            this.lblZhiLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblZhiLiaoFei.TabIndex = 10;
            this.lblZhiLiaoFei.Text = "治疗费";
            this.lblZhiLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZhongCaoYao
            // 
            this.txtZhongCaoYao.CustomFormat = "#######0.00";
            this.txtZhongCaoYao.FormatType = C1.Win.C1Input.FormatTypeEnum.UserCustom;
            this.txtZhongCaoYao.Location = new System.Drawing.Point(49, 55);
            this.txtZhongCaoYao.Name = "txtZhongCaoYao";
            this.txtZhongCaoYao.Size = new System.Drawing.Size(64, 21);
            this.txtZhongCaoYao.TabIndex = 7;
            this.txtZhongCaoYao.Tag = "0300";
            this.txtZhongCaoYao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhongCaoYao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtZhongCaoYao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // lblJianChaFei
            // 
            this.lblJianChaFei.AutoSize = true;
            this.lblJianChaFei.Location = new System.Drawing.Point(236, 7);
            this.lblJianChaFei.Name = "lblJianChaFei";
            this.lblJianChaFei.Size = new System.Drawing.Size(41, 12);
            this.lblJianChaFei.TabIndex = 8;
            this.lblJianChaFei.Text = "检查费";
            this.lblJianChaFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhongChengYao
            // 
            this.lblZhongChengYao.AutoSize = true;
            this.lblZhongChengYao.Location = new System.Drawing.Point(116, 8);
            this.lblZhongChengYao.Name = "lblZhongChengYao";
            this.lblZhongChengYao.Size = new System.Drawing.Size(41, 12);
            this.lblZhongChengYao.TabIndex = 4;
            this.lblZhongChengYao.Text = "中成药";
            this.lblZhongChengYao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblXiYaoFei
            // 
            this.lblXiYaoFei.AutoSize = true;
            this.lblXiYaoFei.Location = new System.Drawing.Point(2, 7);
            this.lblXiYaoFei.Name = "lblXiYaoFei";
            this.lblXiYaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblXiYaoFei.TabIndex = 2;
            this.lblXiYaoFei.Text = "西药费";
            this.lblXiYaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCaiLiaoFei
            // 
            this.txtCaiLiaoFei.CustomFormat = "#######0.00";
            this.txtCaiLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.UserCustom;
            this.txtCaiLiaoFei.Location = new System.Drawing.Point(283, 24);
            this.txtCaiLiaoFei.Name = "txtCaiLiaoFei";
            this.txtCaiLiaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtCaiLiaoFei.TabIndex = 41;
            this.txtCaiLiaoFei.Tag = "9990";
            this.txtCaiLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCaiLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtCaiLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // txtHuaYanFei
            // 
            this.txtHuaYanFei.CustomFormat = "#######0.00";
            this.txtHuaYanFei.FormatType = C1.Win.C1Input.FormatTypeEnum.UserCustom;
            this.txtHuaYanFei.Location = new System.Drawing.Point(162, 26);
            this.txtHuaYanFei.Name = "txtHuaYanFei";
            this.txtHuaYanFei.Size = new System.Drawing.Size(64, 21);
            this.txtHuaYanFei.TabIndex = 17;
            this.txtHuaYanFei.Tag = "1000";
            this.txtHuaYanFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHuaYanFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtHuaYanFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // txtZhiLiaoFei
            // 
            this.txtZhiLiaoFei.CustomFormat = "#######0.00";
            this.txtZhiLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.UserCustom;
            this.txtZhiLiaoFei.Location = new System.Drawing.Point(48, 29);
            this.txtZhiLiaoFei.Name = "txtZhiLiaoFei";
            this.txtZhiLiaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtZhiLiaoFei.TabIndex = 11;
            this.txtZhiLiaoFei.Tag = "0800";
            this.txtZhiLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhiLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtZhiLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // txtJianChaFei
            // 
            this.txtJianChaFei.CustomFormat = "#######0.00";
            this.txtJianChaFei.FormatType = C1.Win.C1Input.FormatTypeEnum.UserCustom;
            this.txtJianChaFei.Location = new System.Drawing.Point(283, 3);
            this.txtJianChaFei.Name = "txtJianChaFei";
            this.txtJianChaFei.Size = new System.Drawing.Size(64, 21);
            this.txtJianChaFei.TabIndex = 9;
            this.txtJianChaFei.Tag = "0710";
            this.txtJianChaFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJianChaFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtJianChaFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // txtZhongChengYao
            // 
            this.txtZhongChengYao.CustomFormat = "#######0.00";
            this.txtZhongChengYao.FormatType = C1.Win.C1Input.FormatTypeEnum.UserCustom;
            this.txtZhongChengYao.Location = new System.Drawing.Point(163, 4);
            this.txtZhongChengYao.Name = "txtZhongChengYao";
            this.txtZhongChengYao.Size = new System.Drawing.Size(64, 21);
            this.txtZhongChengYao.TabIndex = 5;
            this.txtZhongChengYao.Tag = "0200";
            this.txtZhongChengYao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhongChengYao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtZhongChengYao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // txtXiYaoFei
            // 
            this.txtXiYaoFei.CustomFormat = "#######0.00";
            this.txtXiYaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.UserCustom;
            this.txtXiYaoFei.Location = new System.Drawing.Point(49, 3);
            this.txtXiYaoFei.Name = "txtXiYaoFei";
            this.txtXiYaoFei.Size = new System.Drawing.Size(64, 21);
            this.txtXiYaoFei.TabIndex = 3;
            this.txtXiYaoFei.Tag = "0100";
            this.txtXiYaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXiYaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtXiYaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(231, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 21;
            this.label7.Text = "外埠类别";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(9, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "定点医疗机构";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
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
            this.cboOtherCitiesType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboOtherCitiesType.ContentHeight = 16;
            this.cboOtherCitiesType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboOtherCitiesType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboOtherCitiesType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboOtherCitiesType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboOtherCitiesType.EditorHeight = 16;
            this.cboOtherCitiesType.ExtendRightColumn = true;
            this.cboOtherCitiesType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOtherCitiesType.Images"))));
            this.cboOtherCitiesType.ItemHeight = 15;
            this.cboOtherCitiesType.Location = new System.Drawing.Point(290, 68);
            this.cboOtherCitiesType.MatchEntryTimeout = ((long)(2000));
            this.cboOtherCitiesType.MaxDropDownItems = ((short)(5));
            this.cboOtherCitiesType.MaxLength = 32767;
            this.cboOtherCitiesType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOtherCitiesType.Name = "cboOtherCitiesType";
            this.cboOtherCitiesType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOtherCitiesType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.Size = new System.Drawing.Size(198, 22);
            this.cboOtherCitiesType.TabIndex = 22;
            this.cboOtherCitiesType.PropBag = resources.GetString("cboOtherCitiesType.PropBag");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(25, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "本埠/外埠";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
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
            this.cboLocalOrOtherCities.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboLocalOrOtherCities.ContentHeight = 16;
            this.cboLocalOrOtherCities.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboLocalOrOtherCities.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboLocalOrOtherCities.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboLocalOrOtherCities.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboLocalOrOtherCities.EditorHeight = 16;
            this.cboLocalOrOtherCities.ExtendRightColumn = true;
            this.cboLocalOrOtherCities.Images.Add(((System.Drawing.Image)(resources.GetObject("cboLocalOrOtherCities.Images"))));
            this.cboLocalOrOtherCities.ItemHeight = 15;
            this.cboLocalOrOtherCities.Location = new System.Drawing.Point(91, 68);
            this.cboLocalOrOtherCities.MatchEntryTimeout = ((long)(2000));
            this.cboLocalOrOtherCities.MaxDropDownItems = ((short)(5));
            this.cboLocalOrOtherCities.MaxLength = 32767;
            this.cboLocalOrOtherCities.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboLocalOrOtherCities.Name = "cboLocalOrOtherCities";
            this.cboLocalOrOtherCities.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboLocalOrOtherCities.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.Size = new System.Drawing.Size(111, 22);
            this.cboLocalOrOtherCities.TabIndex = 20;
            this.cboLocalOrOtherCities.SelectedValueChanged += new System.EventHandler(this.cboLocalOrOtherCities_SelectedValueChanged);
            this.cboLocalOrOtherCities.PropBag = resources.GetString("cboLocalOrOtherCities.PropBag");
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
            this.cboHospital.Location = new System.Drawing.Point(91, 17);
            this.cboHospital.MatchEntryTimeout = ((long)(2000));
            this.cboHospital.MaxDropDownItems = ((short)(5));
            this.cboHospital.MaxLength = 32767;
            this.cboHospital.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHospital.Name = "cboHospital";
            this.cboHospital.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHospital.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHospital.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHospital.Size = new System.Drawing.Size(223, 22);
            this.cboHospital.TabIndex = 1;
            this.cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.cboHospital.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHospital_KeyUp);
            this.cboHospital.PropBag = resources.GetString("cboHospital.PropBag");
            // 
            // chkShowAllHosp
            // 
            this.chkShowAllHosp.AutoSize = true;
            this.chkShowAllHosp.Location = new System.Drawing.Point(321, 20);
            this.chkShowAllHosp.Name = "chkShowAllHosp";
            this.chkShowAllHosp.Size = new System.Drawing.Size(120, 16);
            this.chkShowAllHosp.TabIndex = 2;
            this.chkShowAllHosp.Text = "显示全部医疗机构";
            this.chkShowAllHosp.CheckedChanged += new System.EventHandler(this.chkShowAllHosp_CheckedChanged);
            // 
            // chkSelectedAll
            // 
            this.chkSelectedAll.AutoSize = true;
            this.chkSelectedAll.Location = new System.Drawing.Point(182, 7);
            this.chkSelectedAll.Name = "chkSelectedAll";
            this.chkSelectedAll.Size = new System.Drawing.Size(48, 16);
            this.chkSelectedAll.TabIndex = 8;
            this.chkSelectedAll.Text = "全选";
            this.chkSelectedAll.UseVisualStyleBackColor = true;
            this.chkSelectedAll.CheckedChanged += new System.EventHandler(this.chkSelectedAll_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtFeeSum);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.txtBillCountSum);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 332);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 62);
            this.panel1.TabIndex = 2;
            // 
            // txtFeeSum
            // 
            this.txtFeeSum.CustomFormat = "######0.00";
            this.txtFeeSum.FormatType = C1.Win.C1Input.FormatTypeEnum.UserCustom;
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
            this.txtFeeSum.Value = 0m;
            this.txtFeeSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(3, 37);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(89, 12);
            this.label38.TabIndex = 3;
            this.label38.Text = "费用总金额合计";
            this.label38.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtBillCountSum
            // 
            this.txtBillCountSum.CustomFormat = "######0.00";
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
            this.txtBillCountSum.TabIndex = 5;
            this.txtBillCountSum.Tag = "0100";
            this.txtBillCountSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillCountSum.TrimStart = true;
            this.txtBillCountSum.UserCultureOverride = false;
            this.txtBillCountSum.Value = 0m;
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
            // txtCountDetail
            // 
            this.txtCountDetail.ForeColor = System.Drawing.Color.Red;
            this.txtCountDetail.Location = new System.Drawing.Point(21, 6);
            this.txtCountDetail.Name = "txtCountDetail";
            this.txtCountDetail.ReadOnly = true;
            this.txtCountDetail.Size = new System.Drawing.Size(34, 21);
            this.txtCountDetail.TabIndex = 5;
            this.txtCountDetail.Tag = null;
            // 
            // txtSelectedCount
            // 
            this.txtSelectedCount.ForeColor = System.Drawing.Color.Red;
            this.txtSelectedCount.Location = new System.Drawing.Point(103, 5);
            this.txtSelectedCount.Name = "txtSelectedCount";
            this.txtSelectedCount.ReadOnly = true;
            this.txtSelectedCount.Size = new System.Drawing.Size(60, 21);
            this.txtSelectedCount.TabIndex = 4;
            this.txtSelectedCount.Tag = null;
            // 
            // grpExchangeList
            // 
            this.grpExchangeList.Controls.Add(this.grdExchangeInfo);
            this.grpExchangeList.Controls.Add(this.panel3);
            this.grpExchangeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExchangeList.Location = new System.Drawing.Point(3, 3);
            this.grpExchangeList.Name = "grpExchangeList";
            this.grpExchangeList.Size = new System.Drawing.Size(260, 329);
            this.grpExchangeList.TabIndex = 0;
            this.grpExchangeList.TabStop = false;
            this.grpExchangeList.Text = "交易信息";
            // 
            // grdExchangeInfo
            // 
            this.grdExchangeInfo.ColumnInfo = resources.GetString("grdExchangeInfo.ColumnInfo");
            this.grdExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExchangeInfo.Location = new System.Drawing.Point(3, 17);
            this.grdExchangeInfo.Name = "grdExchangeInfo";
            this.grdExchangeInfo.Rows.DefaultSize = 18;
            this.grdExchangeInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdExchangeInfo.Size = new System.Drawing.Size(254, 277);
            this.grdExchangeInfo.TabIndex = 128;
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
            this.panel3.Location = new System.Drawing.Point(3, 294);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(254, 32);
            this.panel3.TabIndex = 127;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Blue;
            this.label35.Location = new System.Drawing.Point(4, 10);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(17, 12);
            this.label35.TabIndex = 3;
            this.label35.Text = "共";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Blue;
            this.label39.Location = new System.Drawing.Point(167, 9);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(17, 12);
            this.label39.TabIndex = 7;
            this.label39.Text = "条";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.Blue;
            this.label36.Location = new System.Drawing.Point(57, 10);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(47, 12);
            this.label36.TabIndex = 6;
            this.label36.Text = "条,选择";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 85);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grpExchangeList);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grpInput);
            this.splitContainer1.Panel2.Controls.Add(this.grpBillInfo);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(803, 397);
            this.splitContainer1.SplitterDistance = 266;
            this.splitContainer1.TabIndex = 4;
            // 
            // grpBillInfo
            // 
            this.grpBillInfo.Controls.Add(this.txtGSCard);
            this.grpBillInfo.Controls.Add(this.txtOutHospName);
            this.grpBillInfo.Controls.Add(this.label8);
            this.grpBillInfo.Controls.Add(this.label6);
            this.grpBillInfo.Controls.Add(this.cboSpecialType);
            this.grpBillInfo.Controls.Add(this.label5);
            this.grpBillInfo.Controls.Add(this.label3);
            this.grpBillInfo.Controls.Add(this.label21);
            this.grpBillInfo.Controls.Add(this.txtBillCount);
            this.grpBillInfo.Controls.Add(this.label31);
            this.grpBillInfo.Controls.Add(this.label33);
            this.grpBillInfo.Controls.Add(this.txtOccurDate);
            this.grpBillInfo.Controls.Add(this.txtDanJuHao);
            this.grpBillInfo.Controls.Add(this.label7);
            this.grpBillInfo.Controls.Add(this.label2);
            this.grpBillInfo.Controls.Add(this.cboOtherCitiesType);
            this.grpBillInfo.Controls.Add(this.label4);
            this.grpBillInfo.Controls.Add(this.cboLocalOrOtherCities);
            this.grpBillInfo.Controls.Add(this.cboHospital);
            this.grpBillInfo.Controls.Add(this.chkShowAllHosp);
            this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBillInfo.Location = new System.Drawing.Point(3, 3);
            this.grpBillInfo.Name = "grpBillInfo";
            this.grpBillInfo.Size = new System.Drawing.Size(527, 252);
            this.grpBillInfo.TabIndex = 0;
            this.grpBillInfo.TabStop = false;
            this.grpBillInfo.Text = "单据信息";
            // 
            // txtGSCard
            // 
            this.txtGSCard.Location = new System.Drawing.Point(91, 147);
            this.txtGSCard.MaxLength = 210;
            this.txtGSCard.Multiline = true;
            this.txtGSCard.Name = "txtGSCard";
            this.txtGSCard.Size = new System.Drawing.Size(397, 75);
            this.txtGSCard.TabIndex = 41;
            this.txtGSCard.Tag = null;
            this.txtGSCard.TrimStart = true;
            this.txtGSCard.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtGSCard.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGSCard_KeyUp);
            // 
            // txtOutHospName
            // 
            this.txtOutHospName.Location = new System.Drawing.Point(150, 120);
            this.txtOutHospName.MaxLength = 100;
            this.txtOutHospName.Name = "txtOutHospName";
            this.txtOutHospName.Size = new System.Drawing.Size(338, 21);
            this.txtOutHospName.TabIndex = 40;
            this.txtOutHospName.Tag = null;
            this.txtOutHospName.TrimStart = true;
            this.txtOutHospName.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(91, 225);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(257, 12);
            this.label8.TabIndex = 39;
            this.label8.Text = "如果录入多个工伤证号，每个工伤号用逗号分隔";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 37;
            this.label6.Text = "工伤证号";
            // 
            // cboSpecialType
            // 
            this.cboSpecialType.AddItemSeparator = ';';
            this.cboSpecialType.Caption = "";
            this.cboSpecialType.CaptionHeight = 17;
            this.cboSpecialType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboSpecialType.ColumnCaptionHeight = 18;
            this.cboSpecialType.ColumnFooterHeight = 18;
            this.cboSpecialType.ColumnHeaders = false;
            this.cboSpecialType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboSpecialType.ContentHeight = 16;
            this.cboSpecialType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboSpecialType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboSpecialType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboSpecialType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSpecialType.EditorHeight = 16;
            this.cboSpecialType.ExtendRightColumn = true;
            this.cboSpecialType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSpecialType.Images"))));
            this.cboSpecialType.ItemHeight = 15;
            this.cboSpecialType.Location = new System.Drawing.Point(290, 92);
            this.cboSpecialType.MatchEntryTimeout = ((long)(2000));
            this.cboSpecialType.MaxDropDownItems = ((short)(5));
            this.cboSpecialType.MaxLength = 32767;
            this.cboSpecialType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSpecialType.Name = "cboSpecialType";
            this.cboSpecialType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboSpecialType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSpecialType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSpecialType.Size = new System.Drawing.Size(198, 22);
            this.cboSpecialType.TabIndex = 36;
            this.cboSpecialType.PropBag = resources.GetString("cboSpecialType.PropBag");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(231, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 35;
            this.label5.Text = "特殊标识";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 33;
            this.label3.Text = "非定点医疗机构名称";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(32, 97);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 31;
            this.label21.Text = "单据张数";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtBillCount
            // 
            this.txtBillCount.CustomFormat = "##0";
            this.txtBillCount.DataType = typeof(int);
            this.txtBillCount.FormatType = C1.Win.C1Input.FormatTypeEnum.UserCustom;
            this.txtBillCount.Location = new System.Drawing.Point(91, 93);
            this.txtBillCount.MaxLength = 3;
            this.txtBillCount.Name = "txtBillCount";
            this.txtBillCount.NullText = "0";
            this.txtBillCount.Size = new System.Drawing.Size(111, 21);
            this.txtBillCount.TabIndex = 32;
            this.txtBillCount.Tag = null;
            this.txtBillCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBillCount.Value = 0;
            this.txtBillCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(243, 49);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 12);
            this.label31.TabIndex = 25;
            this.label31.Text = "单据号";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Blue;
            this.label33.Location = new System.Drawing.Point(8, 49);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 12);
            this.label33.TabIndex = 23;
            this.label33.Text = "费用发生日期";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtOccurDate
            // 
            // 
            // 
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
            this.txtOccurDate.FormatType = C1.Win.C1Input.FormatTypeEnum.UserCustom;
            this.txtOccurDate.Location = new System.Drawing.Point(91, 45);
            this.txtOccurDate.Name = "txtOccurDate";
            this.txtOccurDate.Size = new System.Drawing.Size(111, 21);
            this.txtOccurDate.TabIndex = 24;
            this.txtOccurDate.Tag = null;
            this.txtOccurDate.TrimStart = true;
            this.txtOccurDate.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtOccurDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtDanJuHao
            // 
            this.txtDanJuHao.Location = new System.Drawing.Point(290, 45);
            this.txtDanJuHao.MaxLength = 20;
            this.txtDanJuHao.Name = "txtDanJuHao";
            this.txtDanJuHao.Size = new System.Drawing.Size(198, 21);
            this.txtDanJuHao.TabIndex = 26;
            this.txtDanJuHao.Tag = null;
            this.txtDanJuHao.TrimStart = true;
            this.txtDanJuHao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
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
            this.cboMedicalType.Location = new System.Drawing.Point(583, 40);
            this.cboMedicalType.MatchEntryTimeout = ((long)(2000));
            this.cboMedicalType.MaxDropDownItems = ((short)(5));
            this.cboMedicalType.MaxLength = 32767;
            this.cboMedicalType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMedicalType.Name = "cboMedicalType";
            this.cboMedicalType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMedicalType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMedicalType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboMedicalType.Size = new System.Drawing.Size(121, 22);
            this.cboMedicalType.TabIndex = 15;
            this.cboMedicalType.TabStop = false;
            this.cboMedicalType.PropBag = resources.GetString("cboMedicalType.PropBag");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(516, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "就医类别";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtIDCard
            // 
            this.txtIDCard.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Bold);
            this.txtIDCard.Location = new System.Drawing.Point(122, 17);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(167, 21);
            this.txtIDCard.TabIndex = 1;
            this.txtIDCard.WordWrap = false;
            // 
            // lbIdCard
            // 
            this.lbIdCard.AutoSize = true;
            this.lbIdCard.ForeColor = System.Drawing.Color.Blue;
            this.lbIdCard.Location = new System.Drawing.Point(39, 21);
            this.lbIdCard.Name = "lbIdCard";
            this.lbIdCard.Size = new System.Drawing.Size(77, 12);
            this.lbIdCard.TabIndex = 0;
            this.lbIdCard.Text = "公民身份号码";
            this.lbIdCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // groupSearch
            // 
            this.groupSearch.Controls.Add(this.cboCorp);
            this.groupSearch.Controls.Add(this.cboSex);
            this.groupSearch.Controls.Add(this.txtIDCard);
            this.groupSearch.Controls.Add(this.cboMedicalType);
            this.groupSearch.Controls.Add(this.label1);
            this.groupSearch.Controls.Add(this.lbIdCard);
            this.groupSearch.Controls.Add(this.lbName);
            this.groupSearch.Controls.Add(this.txtName);
            this.groupSearch.Controls.Add(this.lbCorpName);
            this.groupSearch.Controls.Add(this.lbSex);
            this.groupSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSearch.Location = new System.Drawing.Point(0, 0);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Size = new System.Drawing.Size(803, 85);
            this.groupSearch.TabIndex = 3;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "查询条件";
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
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
            this.cboCorp.Enabled = false;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(122, 42);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(318, 22);
            this.cboCorp.TabIndex = 19;
            this.cboCorp.TabStop = false;
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // cboSex
            // 
            this.cboSex.AddItemSeparator = ';';
            this.cboSex.Caption = "";
            this.cboSex.CaptionHeight = 17;
            this.cboSex.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboSex.ColumnCaptionHeight = 18;
            this.cboSex.ColumnFooterHeight = 18;
            this.cboSex.ColumnHeaders = false;
            this.cboSex.ContentHeight = 16;
            this.cboSex.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboSex.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboSex.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboSex.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSex.EditorHeight = 16;
            this.cboSex.Enabled = false;
            this.cboSex.ExtendRightColumn = true;
            this.cboSex.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSex.Images"))));
            this.cboSex.ItemHeight = 15;
            this.cboSex.Location = new System.Drawing.Point(583, 16);
            this.cboSex.MatchEntryTimeout = ((long)(2000));
            this.cboSex.MaxDropDownItems = ((short)(5));
            this.cboSex.MaxLength = 32767;
            this.cboSex.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSex.Name = "cboSex";
            this.cboSex.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboSex.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSex.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSex.Size = new System.Drawing.Size(121, 22);
            this.cboSex.TabIndex = 18;
            this.cboSex.TabStop = false;
            this.cboSex.PropBag = resources.GetString("cboSex.PropBag");
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(295, 21);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 12);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "姓名";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(330, 17);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(110, 21);
            this.txtName.TabIndex = 3;
            this.txtName.TabStop = false;
            // 
            // lbCorpName
            // 
            this.lbCorpName.AutoSize = true;
            this.lbCorpName.Location = new System.Drawing.Point(63, 44);
            this.lbCorpName.Name = "lbCorpName";
            this.lbCorpName.Size = new System.Drawing.Size(53, 12);
            this.lbCorpName.TabIndex = 6;
            this.lbCorpName.Text = "单位名称";
            this.lbCorpName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbSex
            // 
            this.lbSex.AutoSize = true;
            this.lbSex.Location = new System.Drawing.Point(540, 21);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(29, 12);
            this.lbSex.TabIndex = 4;
            this.lbSex.Text = "性别";
            this.lbSex.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Enabled = false;
            this.btnDel.Location = new System.Drawing.Point(435, 9);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(56, 28);
            this.btnDel.TabIndex = 3;
            this.btnDel.Text = "删除[&D]";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(307, 9);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(56, 28);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(499, 9);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(56, 28);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "编辑[&E]";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Enabled = false;
            this.btnNew.Location = new System.Drawing.Point(371, 9);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(56, 28);
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "新增[&N]";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(563, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(56, 28);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(243, 9);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(56, 28);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnGenAppTab
            // 
            this.btnGenAppTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenAppTab.Enabled = false;
            this.btnGenAppTab.Location = new System.Drawing.Point(627, 9);
            this.btnGenAppTab.Name = "btnGenAppTab";
            this.btnGenAppTab.Size = new System.Drawing.Size(101, 28);
            this.btnGenAppTab.TabIndex = 6;
            this.btnGenAppTab.Text = "生成申报表[&G]";
            this.btnGenAppTab.UseVisualStyleBackColor = true;
            this.btnGenAppTab.Click += new System.EventHandler(this.btnGenAppTab_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(736, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(56, 28);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnExit);
            this.pnlButtons.Controls.Add(this.btnGenAppTab);
            this.pnlButtons.Controls.Add(this.btnClear);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnQuery);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnNew);
            this.pnlButtons.Controls.Add(this.btnDel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 482);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(803, 47);
            this.pnlButtons.TabIndex = 5;
            // 
            // GSDiagExchangeInfoInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 529);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupSearch);
            this.Controls.Add(this.pnlButtons);
            this.Name = "GSDiagExchangeInfoInputForm";
            this.Text = "工伤门急诊费用录入";
            this.Load += new System.EventHandler(this.GSDiagExchangeInfoInputForm_Load);
            this.grpInput.ResumeLayout(false);
            this.pnlHeJi.ResumeLayout(false);
            this.pnlHeJi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSummary)).EndInit();
            this.pnlFeiYong.ResumeLayout(false);
            this.pnlFeiYong.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQiTa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongCaoYao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaiLiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuaYanFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhiLiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJianChaFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongChengYao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXiYaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFeeSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCountSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).EndInit();
            this.grpExchangeList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.grpBillInfo.ResumeLayout(false);
            this.grpBillInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGSCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutHospName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedicalType)).EndInit();
            this.groupSearch.ResumeLayout(false);
            this.groupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox grpInput;
        private System.Windows.Forms.Label lblHeJi;
        private System.Windows.Forms.Label lblQiTa;
        private System.Windows.Forms.Label lblCaiLiaoFei;
        private System.Windows.Forms.Label lblHuaYanFei;
        private System.Windows.Forms.Label lblZhiLiaoFei;
        private System.Windows.Forms.Label lblJianChaFei;
        private System.Windows.Forms.Label lblZhongCaoYao;
        private System.Windows.Forms.Label lblZhongChengYao;
        private System.Windows.Forms.Label lblXiYaoFei;
        private C1.Win.C1Input.C1NumericEdit txtSummary;
        private C1.Win.C1Input.C1NumericEdit txtQiTa;
        private C1.Win.C1Input.C1NumericEdit txtCaiLiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtHuaYanFei;
        private C1.Win.C1Input.C1NumericEdit txtZhiLiaoFei;
        private C1.Win.C1Input.C1NumericEdit txtJianChaFei;
        private C1.Win.C1Input.C1NumericEdit txtZhongCaoYao;
        private C1.Win.C1Input.C1NumericEdit txtZhongChengYao;
        private C1.Win.C1Input.C1NumericEdit txtXiYaoFei;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1List.C1Combo cboOtherCitiesType;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1List.C1Combo cboLocalOrOtherCities;
        private C1.Win.C1List.C1Combo cboHospital;
        private System.Windows.Forms.CheckBox chkShowAllHosp;
        private System.Windows.Forms.CheckBox chkSelectedAll;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Input.C1NumericEdit txtFeeSum;
        private System.Windows.Forms.Label label38;
        private C1.Win.C1Input.C1NumericEdit txtBillCountSum;
        private System.Windows.Forms.Label label37;
        private C1.Win.C1Input.C1TextBox txtCountDetail;
        private C1.Win.C1Input.C1TextBox txtSelectedCount;
        private System.Windows.Forms.GroupBox grpExchangeList;
        private C1.Win.C1FlexGrid.C1FlexGrid grdExchangeInfo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox grpBillInfo;
        private C1.Win.C1List.C1Combo cboMedicalType;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIDCard;
        internal System.Windows.Forms.Label lbIdCard;
        private System.Windows.Forms.GroupBox groupSearch;
        internal System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.Label lbCorpName;
        internal System.Windows.Forms.Label lbSex;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnGenAppTab;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private C1.Win.C1Input.C1DateEdit txtOccurDate;
        private C1.Win.C1Input.C1TextBox txtDanJuHao;
        private System.Windows.Forms.Label label21;
        private C1.Win.C1Input.C1TextBox txtBillCount;
        private C1.Win.C1List.C1Combo cboSpecialType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private C1.Win.C1Input.C1TextBox txtGSCard;
        private C1.Win.C1Input.C1TextBox txtOutHospName;
        private C1.Win.C1List.C1Combo cboSex;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Panel pnlFeiYong;
        private System.Windows.Forms.Panel pnlHeJi;
    }
}
