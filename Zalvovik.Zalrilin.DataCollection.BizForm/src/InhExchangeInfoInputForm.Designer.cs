using System;
using System.Windows.Forms;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    public partial class InhExchangeInfoInputForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the layout; each fee box's Tag holds its charge category code.
        /// </summary>
        private void InitializeComponent()
        {
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InhExchangeInfoInputForm));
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
            C1.Win.C1List.Style style26 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style27 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style28 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style29 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style30 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style31 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style32 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style33 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style34 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style35 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style36 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style37 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style38 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style39 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style40 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style41 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style42 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style43 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style44 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style45 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style46 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style47 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style48 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style49 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style50 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style51 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style52 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style53 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style54 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style55 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style56 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style57 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style58 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style59 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style60 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style61 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style62 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style63 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style64 = new C1.Win.C1List.Style();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnGenAppTab = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.lbSex = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.lbMedPsnType = new System.Windows.Forms.Label();
            this.lbIdCard = new System.Windows.Forms.Label();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.groupSearch = new System.Windows.Forms.GroupBox();
            this.cboSex = new C1.Win.C1List.C1Combo();
            this.cboMEDPSNTYPE = new C1.Win.C1List.C1Combo();
            this.label1 = new System.Windows.Forms.Label();
            this.cboCorpName = new C1.Win.C1List.C1Combo();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.lblHeJi = new System.Windows.Forms.Label();
            this.lblQiTa = new System.Windows.Forms.Label();
            this.lblCaiLiaoFei = new System.Windows.Forms.Label();
            this.lblKongTiaoFei = new System.Windows.Forms.Label();
            this.lblPeiChuangFei = new System.Windows.Forms.Label();
            this.lblQuNuanFei = new System.Windows.Forms.Label();
            this.lblMaZuiFei = new System.Windows.Forms.Label();
            this.lblYingErFei = new System.Windows.Forms.Label();
            this.lblJieShengFei = new System.Windows.Forms.Label();
            this.lblBiChao = new System.Windows.Forms.Label();
            this.lblZhenLiaoFei = new System.Windows.Forms.Label();
            this.lblHuLiFei = new System.Windows.Forms.Label();
            this.lblShuYangFei = new System.Windows.Forms.Label();
            this.lblShuXueFei = new System.Windows.Forms.Label();
            this.lblHuaYanFei = new System.Windows.Forms.Label();
            this.lblShouShuFei = new System.Windows.Forms.Label();
            this.lblFangSheFei = new System.Windows.Forms.Label();
            this.lblZhiLiaoFei = new System.Windows.Forms.Label();
            this.lblJianChaFei = new System.Windows.Forms.Label();
            this.lblZhongCaoYao = new System.Windows.Forms.Label();
            this.lblZhongChengYao = new System.Windows.Forms.Label();
            this.lblXiYaoFei = new System.Windows.Forms.Label();
            this.lblChuangWeiFei = new System.Windows.Forms.Label();
            this.txtHeJi = new C1.Win.C1Input.C1NumericEdit();
            this.txtQiTa = new C1.Win.C1Input.C1NumericEdit();
            this.txtCaiLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtKongTiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtPeiChuangFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtQuNuanFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtMaZuiFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtYingErFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtJieShengFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtBiChao = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhenLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtHuLiFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtShuYangFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtShuXueFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtHuaYanFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtShouShuFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtFangSheFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhiLiaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtJianChaFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhongCaoYao = new C1.Win.C1Input.C1NumericEdit();
            this.txtZhongChengYao = new C1.Win.C1Input.C1NumericEdit();
            this.txtXiYaoFei = new C1.Win.C1Input.C1NumericEdit();
            this.txtChuangWeiFei = new C1.Win.C1Input.C1NumericEdit();
            this.grpBillInfo = new System.Windows.Forms.GroupBox();
            this.plBasic = new System.Windows.Forms.Panel();
            this.txtElectronicInfo_Date = new C1.Win.C1Input.C1DateEdit();
            this.label37 = new System.Windows.Forms.Label();
            this.txtChuYuanRiQi = new C1.Win.C1Input.C1DateEdit();
            this.txtJieZhangRiQi = new C1.Win.C1Input.C1DateEdit();
            this.txtRuYuanRiQi = new C1.Win.C1Input.C1DateEdit();
            this.txtElectronicInfo_Check = new C1.Win.C1Input.C1TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_FEE = new C1.Win.C1Input.C1NumericEdit();
            this.label44 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_NO = new C1.Win.C1Input.C1TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_CODE = new C1.Win.C1Input.C1TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cboLocalOrOtherCities = new C1.Win.C1List.C1Combo();
            this.cboInhMode = new C1.Win.C1List.C1Combo();
            this.label4 = new System.Windows.Forms.Label();
            this.cboInhType = new C1.Win.C1List.C1Combo();
            this.txtDanJuHao = new C1.Win.C1Input.C1TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtZhuYuanTianShu = new C1.Win.C1Input.C1NumericEdit();
            this.cboOtherCitiesType = new C1.Win.C1List.C1Combo();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtZhuYuanHao = new C1.Win.C1Input.C1TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.plOutHospName = new System.Windows.Forms.Panel();
            this.txtOutHospName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboHospital = new C1.Win.C1List.C1Combo();
            this.chkShowAllHosp = new System.Windows.Forms.CheckBox();
            this.grpExchangeList = new System.Windows.Forms.GroupBox();
            this.grdExchangeInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlButtons.SuspendLayout();
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMEDPSNTYPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorpName)).BeginInit();
            this.panel1.SuspendLayout();
            this.grpInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeJi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQiTa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaiLiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKongTiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeiChuangFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuNuanFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaZuiFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYingErFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJieShengFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBiChao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhenLiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuLiFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShuYangFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShuXueFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuaYanFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShouShuFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFangSheFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhiLiaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJianChaFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongCaoYao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongChengYao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXiYaoFei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuangWeiFei)).BeginInit();
            this.grpBillInfo.SuspendLayout();
            this.plBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuYuanRiQi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJieZhangRiQi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuYuanRiQi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhuYuanTianShu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhuYuanHao)).BeginInit();
            this.plOutHospName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).BeginInit();
            this.grpExchangeList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
            this.SuspendLayout();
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
            this.pnlButtons.Location = new System.Drawing.Point(0, 532);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(799, 56);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(705, 16);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(82, 28);
            this.btnExit.TabIndex = 108;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnGenAppTab
            // 
            this.btnGenAppTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenAppTab.Enabled = false;
            this.btnGenAppTab.Location = new System.Drawing.Point(604, 16);
            this.btnGenAppTab.Name = "btnGenAppTab";
            this.btnGenAppTab.Size = new System.Drawing.Size(101, 28);
            this.btnGenAppTab.TabIndex = 107;
            this.btnGenAppTab.Text = "生成审核表[&G]";
            this.btnGenAppTab.UseVisualStyleBackColor = true;
            this.btnGenAppTab.Click += new System.EventHandler(this.btnGenAppTab_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(112, 16);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(82, 28);
            this.btnClear.TabIndex = 103;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(522, 16);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 28);
            this.btnSave.TabIndex = 100;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(194, 16);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(82, 28);
            this.btnQuery.TabIndex = 102;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.Location = new System.Drawing.Point(440, 16);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(82, 28);
            this.btnEdit.TabIndex = 105;
            this.btnEdit.Text = "编辑[&E]";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.Enabled = false;
            this.btnNew.Location = new System.Drawing.Point(276, 16);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(82, 28);
            this.btnNew.TabIndex = 101;
            this.btnNew.Text = "新增[&N]";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Enabled = false;
            this.btnDel.Location = new System.Drawing.Point(358, 16);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(82, 28);
            this.btnDel.TabIndex = 104;
            this.btnDel.Text = "删除[&D]";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // lbSex
            // 
            this.lbSex.AutoSize = true;
            this.lbSex.Location = new System.Drawing.Point(528, 20);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(29, 12);
            this.lbSex.TabIndex = 31;
            this.lbSex.Text = "性别";
            this.lbSex.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(376, 17);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(110, 21);
            this.txtName.TabIndex = 2;
            this.txtName.TabStop = false;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(341, 21);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 12);
            this.lbName.TabIndex = 27;
            this.lbName.Text = "姓名";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbMedPsnType
            // 
            this.lbMedPsnType.AutoSize = true;
            this.lbMedPsnType.Location = new System.Drawing.Point(15, 49);
            this.lbMedPsnType.Name = "lbMedPsnType";
            this.lbMedPsnType.Size = new System.Drawing.Size(101, 12);
            this.lbMedPsnType.TabIndex = 22;
            this.lbMedPsnType.Text = "医疗参保人员类别";
            this.lbMedPsnType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbIdCard
            // 
            this.lbIdCard.AutoSize = true;
            this.lbIdCard.ForeColor = System.Drawing.Color.Blue;
            this.lbIdCard.Location = new System.Drawing.Point(39, 21);
            this.lbIdCard.Name = "lbIdCard";
            this.lbIdCard.Size = new System.Drawing.Size(77, 12);
            this.lbIdCard.TabIndex = 20;
            this.lbIdCard.Text = "公民身份号码";
            this.lbIdCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtIDCard
            // 
            this.txtIDCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIDCard.Location = new System.Drawing.Point(122, 17);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(167, 23);
            this.txtIDCard.TabIndex = 1;
            this.txtIDCard.WordWrap = false;
            // 
            // groupSearch
            // 
            this.groupSearch.Controls.Add(this.cboSex);
            this.groupSearch.Controls.Add(this.cboMEDPSNTYPE);
            this.groupSearch.Controls.Add(this.label1);
            this.groupSearch.Controls.Add(this.cboCorpName);
            this.groupSearch.Controls.Add(this.txtIDCard);
            this.groupSearch.Controls.Add(this.lbIdCard);
            this.groupSearch.Controls.Add(this.lbMedPsnType);
            this.groupSearch.Controls.Add(this.lbName);
            this.groupSearch.Controls.Add(this.txtName);
            this.groupSearch.Controls.Add(this.lbSex);
            this.groupSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSearch.Location = new System.Drawing.Point(0, 0);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.Size = new System.Drawing.Size(799, 74);
            this.groupSearch.TabIndex = 7;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "查询条件";
            // 
            // cboSex
            // 
            this.cboSex.AddItemSeparator = ';';
            this.cboSex.Caption = "";
            this.cboSex.CaptionHeight = 17;
            this.cboSex.CaptionStyle = style1;
            this.cboSex.CaptionVisible = false;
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
            this.cboSex.EvenRowStyle = style2;
            this.cboSex.FooterStyle = style3;
            this.cboSex.GapHeight = 2;
            this.cboSex.HeadingStyle = style4;
            this.cboSex.HighLightRowStyle = style5;
            this.cboSex.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSex.Images"))));
            this.cboSex.ItemHeight = 15;
            this.cboSex.Location = new System.Drawing.Point(563, 16);
            this.cboSex.MatchEntryTimeout = ((long)(2000));
            this.cboSex.MaxDropDownItems = ((short)(5));
            this.cboSex.MaxLength = 32767;
            this.cboSex.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSex.Name = "cboSex";
            this.cboSex.OddRowStyle = style6;
            this.cboSex.PartialRightColumn = false;
            this.cboSex.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboSex.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSex.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSex.SelectedStyle = style7;
            this.cboSex.Size = new System.Drawing.Size(121, 22);
            this.cboSex.Style = style8;
            this.cboSex.TabIndex = 3;
            this.cboSex.PropBag = resources.GetString("cboSex.PropBag");
            // 
            // cboMEDPSNTYPE
            // 
            this.cboMEDPSNTYPE.AddItemSeparator = ';';
            this.cboMEDPSNTYPE.Caption = "";
            this.cboMEDPSNTYPE.CaptionHeight = 17;
            this.cboMEDPSNTYPE.CaptionStyle = style9;
            this.cboMEDPSNTYPE.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboMEDPSNTYPE.ColumnCaptionHeight = 18;
            this.cboMEDPSNTYPE.ColumnFooterHeight = 18;
            this.cboMEDPSNTYPE.ColumnHeaders = false;
            this.cboMEDPSNTYPE.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboMEDPSNTYPE.ContentHeight = 16;
            this.cboMEDPSNTYPE.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboMEDPSNTYPE.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboMEDPSNTYPE.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboMEDPSNTYPE.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMEDPSNTYPE.EditorHeight = 16;
            this.cboMEDPSNTYPE.EvenRowStyle = style10;
            this.cboMEDPSNTYPE.FooterStyle = style11;
            this.cboMEDPSNTYPE.GapHeight = 2;
            this.cboMEDPSNTYPE.HeadingStyle = style12;
            this.cboMEDPSNTYPE.HighLightRowStyle = style13;
            this.cboMEDPSNTYPE.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMEDPSNTYPE.Images"))));
            this.cboMEDPSNTYPE.ItemHeight = 15;
            this.cboMEDPSNTYPE.Location = new System.Drawing.Point(122, 44);
            this.cboMEDPSNTYPE.MatchEntryTimeout = ((long)(2000));
            this.cboMEDPSNTYPE.MaxDropDownItems = ((short)(5));
            this.cboMEDPSNTYPE.MaxLength = 32767;
            this.cboMEDPSNTYPE.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMEDPSNTYPE.Name = "cboMEDPSNTYPE";
            this.cboMEDPSNTYPE.OddRowStyle = style14;
            this.cboMEDPSNTYPE.PartialRightColumn = false;
            this.cboMEDPSNTYPE.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMEDPSNTYPE.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMEDPSNTYPE.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboMEDPSNTYPE.SelectedStyle = style15;
            this.cboMEDPSNTYPE.Size = new System.Drawing.Size(167, 22);
            this.cboMEDPSNTYPE.Style = style16;
            this.cboMEDPSNTYPE.TabIndex = 4;
            this.cboMEDPSNTYPE.TextChanged += new System.EventHandler(this.cboMEDPSNTYPE_TextChanged);
            this.cboMEDPSNTYPE.PropBag = resources.GetString("cboMEDPSNTYPE.PropBag");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(317, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 37;
            this.label1.Text = "单位名称";
            // 
            // cboCorpName
            // 
            this.cboCorpName.AddItemSeparator = ';';
            this.cboCorpName.Caption = "";
            this.cboCorpName.CaptionHeight = 17;
            this.cboCorpName.CaptionStyle = style17;
            this.cboCorpName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorpName.ColumnCaptionHeight = 18;
            this.cboCorpName.ColumnFooterHeight = 18;
            this.cboCorpName.ColumnHeaders = false;
            this.cboCorpName.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboCorpName.ContentHeight = 16;
            this.cboCorpName.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorpName.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorpName.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorpName.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorpName.EditorHeight = 16;
            this.cboCorpName.EvenRowStyle = style18;
            this.cboCorpName.ExtendRightColumn = true;
            this.cboCorpName.FooterStyle = style19;
            this.cboCorpName.GapHeight = 2;
            this.cboCorpName.HeadingStyle = style20;
            this.cboCorpName.HighLightRowStyle = style21;
            this.cboCorpName.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorpName.Images"))));
            this.cboCorpName.ItemHeight = 15;
            this.cboCorpName.Location = new System.Drawing.Point(376, 44);
            this.cboCorpName.MatchEntryTimeout = ((long)(2000));
            this.cboCorpName.MaxDropDownItems = ((short)(5));
            this.cboCorpName.MaxLength = 32767;
            this.cboCorpName.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorpName.Name = "cboCorpName";
            this.cboCorpName.OddRowStyle = style22;
            this.cboCorpName.PartialRightColumn = false;
            this.cboCorpName.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorpName.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorpName.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorpName.SelectedStyle = style23;
            this.cboCorpName.Size = new System.Drawing.Size(308, 22);
            this.cboCorpName.Style = style24;
            this.cboCorpName.TabIndex = 5;
            this.cboCorpName.PropBag = resources.GetString("cboCorpName.PropBag");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpInput);
            this.panel1.Controls.Add(this.grpBillInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(276, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(523, 458);
            this.panel1.TabIndex = 13;
            // 
            // grpInput
            // 
            this.grpInput.AutoSize = true;
            this.grpInput.Controls.Add(this.lblHeJi);
            this.grpInput.Controls.Add(this.lblQiTa);
            this.grpInput.Controls.Add(this.lblCaiLiaoFei);
            this.grpInput.Controls.Add(this.lblKongTiaoFei);
            this.grpInput.Controls.Add(this.lblPeiChuangFei);
            this.grpInput.Controls.Add(this.lblQuNuanFei);
            this.grpInput.Controls.Add(this.lblMaZuiFei);
            this.grpInput.Controls.Add(this.lblYingErFei);
            this.grpInput.Controls.Add(this.lblJieShengFei);
            this.grpInput.Controls.Add(this.lblBiChao);
            this.grpInput.Controls.Add(this.lblZhenLiaoFei);
            this.grpInput.Controls.Add(this.lblHuLiFei);
            this.grpInput.Controls.Add(this.lblShuYangFei);
            this.grpInput.Controls.Add(this.lblShuXueFei);
            this.grpInput.Controls.Add(this.lblHuaYanFei);
            this.grpInput.Controls.Add(this.lblShouShuFei);
            this.grpInput.Controls.Add(this.lblFangSheFei);
            this.grpInput.Controls.Add(this.lblZhiLiaoFei);
            this.grpInput.Controls.Add(this.lblJianChaFei);
            this.grpInput.Controls.Add(this.lblZhongCaoYao);
            this.grpInput.Controls.Add(this.lblZhongChengYao);
            this.grpInput.Controls.Add(this.lblXiYaoFei);
            this.grpInput.Controls.Add(this.lblChuangWeiFei);
            this.grpInput.Controls.Add(this.txtHeJi);
            this.grpInput.Controls.Add(this.txtQiTa);
            this.grpInput.Controls.Add(this.txtCaiLiaoFei);
            this.grpInput.Controls.Add(this.txtKongTiaoFei);
            this.grpInput.Controls.Add(this.txtPeiChuangFei);
            this.grpInput.Controls.Add(this.txtQuNuanFei);
            this.grpInput.Controls.Add(this.txtMaZuiFei);
            this.grpInput.Controls.Add(this.txtYingErFei);
            this.grpInput.Controls.Add(this.txtJieShengFei);
            this.grpInput.Controls.Add(this.txtBiChao);
            this.grpInput.Controls.Add(this.txtZhenLiaoFei);
            this.grpInput.Controls.Add(this.txtHuLiFei);
            this.grpInput.Controls.Add(this.txtShuYangFei);
            this.grpInput.Controls.Add(this.txtShuXueFei);
            this.grpInput.Controls.Add(this.txtHuaYanFei);
            this.grpInput.Controls.Add(this.txtShouShuFei);
            this.grpInput.Controls.Add(this.txtFangSheFei);
            this.grpInput.Controls.Add(this.txtZhiLiaoFei);
            this.grpInput.Controls.Add(this.txtJianChaFei);
            this.grpInput.Controls.Add(this.txtZhongCaoYao);
            this.grpInput.Controls.Add(this.txtZhongChengYao);
            this.grpInput.Controls.Add(this.txtXiYaoFei);
            this.grpInput.Controls.Add(this.txtChuangWeiFei);
            this.grpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInput.Location = new System.Drawing.Point(0, 269);
            this.grpInput.Name = "grpInput";
            this.grpInput.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpInput.Size = new System.Drawing.Size(523, 189);
            this.grpInput.TabIndex = 15;
            this.grpInput.TabStop = false;
            this.grpInput.Text = "费用录入";
            // 
            // lblHeJi
            // 
            this.lblHeJi.AutoSize = true;
            this.lblHeJi.ForeColor = System.Drawing.Color.Blue;
            this.lblHeJi.Location = new System.Drawing.Point(9, 158);
            this.lblHeJi.Name = "lblHeJi";
            this.lblHeJi.Size = new System.Drawing.Size(107, 12);
            this.lblHeJi.TabIndex = 47;
            this.lblHeJi.Text = "合计（快捷键：+）";
            // 
            // lblQiTa
            // 
            this.lblQiTa.AutoSize = true;
            this.lblQiTa.Location = new System.Drawing.Point(349, 87);
            this.lblQiTa.Name = "lblQiTa";
            this.lblQiTa.Size = new System.Drawing.Size(29, 12);
            this.lblQiTa.TabIndex = 46;
            this.lblQiTa.Text = "其他";
            this.lblQiTa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCaiLiaoFei
            // 
            this.lblCaiLiaoFei.AutoSize = true;
            this.lblCaiLiaoFei.Location = new System.Drawing.Point(337, 64);
            this.lblCaiLiaoFei.Name = "lblCaiLiaoFei";
            this.lblCaiLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblCaiLiaoFei.TabIndex = 45;
            this.lblCaiLiaoFei.Text = "材料费";
            this.lblCaiLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKongTiaoFei
            // 
            this.lblKongTiaoFei.AutoSize = true;
            this.lblKongTiaoFei.Location = new System.Drawing.Point(337, 41);
            this.lblKongTiaoFei.Name = "lblKongTiaoFei";
            this.lblKongTiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblKongTiaoFei.TabIndex = 44;
            this.lblKongTiaoFei.Text = "空调费";
            this.lblKongTiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPeiChuangFei
            // 
            this.lblPeiChuangFei.AutoSize = true;
            this.lblPeiChuangFei.Location = new System.Drawing.Point(337, 18);
            this.lblPeiChuangFei.Name = "lblPeiChuangFei";
            this.lblPeiChuangFei.Size = new System.Drawing.Size(41, 12);
            this.lblPeiChuangFei.TabIndex = 43;
            this.lblPeiChuangFei.Text = "陪床费";
            this.lblPeiChuangFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQuNuanFei
            // 
            this.lblQuNuanFei.AutoSize = true;
            this.lblQuNuanFei.Location = new System.Drawing.Point(227, 133);
            this.lblQuNuanFei.Name = "lblQuNuanFei";
            this.lblQuNuanFei.Size = new System.Drawing.Size(41, 12);
            this.lblQuNuanFei.TabIndex = 42;
            this.lblQuNuanFei.Text = "取暖费";
            this.lblQuNuanFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaZuiFei
            // 
            this.lblMaZuiFei.AutoSize = true;
            this.lblMaZuiFei.Location = new System.Drawing.Point(227, 110);
            this.lblMaZuiFei.Name = "lblMaZuiFei";
            this.lblMaZuiFei.Size = new System.Drawing.Size(41, 12);
            this.lblMaZuiFei.TabIndex = 41;
            this.lblMaZuiFei.Text = "麻醉费";
            this.lblMaZuiFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYingErFei
            // 
            this.lblYingErFei.AutoSize = true;
            this.lblYingErFei.Location = new System.Drawing.Point(227, 87);
            this.lblYingErFei.Name = "lblYingErFei";
            this.lblYingErFei.Size = new System.Drawing.Size(41, 12);
            this.lblYingErFei.TabIndex = 40;
            this.lblYingErFei.Text = "婴儿费";
            this.lblYingErFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJieShengFei
            // 
            this.lblJieShengFei.AutoSize = true;
            this.lblJieShengFei.Location = new System.Drawing.Point(227, 64);
            this.lblJieShengFei.Name = "lblJieShengFei";
            this.lblJieShengFei.Size = new System.Drawing.Size(41, 12);
            this.lblJieShengFei.TabIndex = 39;
            this.lblJieShengFei.Text = "接生费";
            this.lblJieShengFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBiChao
            // 
            this.lblBiChao.AutoSize = true;
            this.lblBiChao.Location = new System.Drawing.Point(239, 41);
            this.lblBiChao.Name = "lblBiChao";
            this.lblBiChao.Size = new System.Drawing.Size(29, 12);
            this.lblBiChao.TabIndex = 38;
            this.lblBiChao.Text = "Ｂ超";
            this.lblBiChao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhenLiaoFei
            // 
            this.lblZhenLiaoFei.AutoSize = true;
            this.lblZhenLiaoFei.Location = new System.Drawing.Point(227, 18);
            this.lblZhenLiaoFei.Name = "lblZhenLiaoFei";
            this.lblZhenLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblZhenLiaoFei.TabIndex = 37;
            this.lblZhenLiaoFei.Text = "诊疗费";
            this.lblZhenLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHuLiFei
            // 
            this.lblHuLiFei.AutoSize = true;
            this.lblHuLiFei.Location = new System.Drawing.Point(119, 133);
            this.lblHuLiFei.Name = "lblHuLiFei";
            this.lblHuLiFei.Size = new System.Drawing.Size(41, 12);
            this.lblHuLiFei.TabIndex = 36;
            this.lblHuLiFei.Text = "护理费";
            this.lblHuLiFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShuYangFei
            // 
            this.lblShuYangFei.AutoSize = true;
            this.lblShuYangFei.Location = new System.Drawing.Point(119, 110);
            this.lblShuYangFei.Name = "lblShuYangFei";
            this.lblShuYangFei.Size = new System.Drawing.Size(41, 12);
            this.lblShuYangFei.TabIndex = 35;
            this.lblShuYangFei.Text = "输氧费";
            this.lblShuYangFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShuXueFei
            // 
            this.lblShuXueFei.AutoSize = true;
            this.lblShuXueFei.Location = new System.Drawing.Point(119, 87);
            this.lblShuXueFei.Name = "lblShuXueFei";
            this.lblShuXueFei.Size = new System.Drawing.Size(41, 12);
            this.lblShuXueFei.TabIndex = 34;
            this.lblShuXueFei.Text = "输血费";
            this.lblShuXueFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHuaYanFei
            // 
            this.lblHuaYanFei.AutoSize = true;
            this.lblHuaYanFei.Location = new System.Drawing.Point(119, 64);
            this.lblHuaYanFei.Name = "lblHuaYanFei";
            this.lblHuaYanFei.Size = new System.Drawing.Size(41, 12);
            this.lblHuaYanFei.TabIndex = 33;
            this.lblHuaYanFei.Text = "化验费";
            this.lblHuaYanFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShouShuFei
            // 
            this.lblShouShuFei.AutoSize = true;
            this.lblShouShuFei.Location = new System.Drawing.Point(119, 41);
            this.lblShouShuFei.Name = "lblShouShuFei";
            this.lblShouShuFei.Size = new System.Drawing.Size(41, 12);
            this.lblShouShuFei.TabIndex = 32;
            this.lblShouShuFei.Text = "手术费";
            this.lblShouShuFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFangSheFei
            // 
            this.lblFangSheFei.AutoSize = true;
            this.lblFangSheFei.Location = new System.Drawing.Point(119, 18);
            this.lblFangSheFei.Name = "lblFangSheFei";
            this.lblFangSheFei.Size = new System.Drawing.Size(41, 12);
            this.lblFangSheFei.TabIndex = 31;
            this.lblFangSheFei.Text = "放射费";
            this.lblFangSheFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhiLiaoFei
            // 
            this.lblZhiLiaoFei.AutoSize = true;
            this.lblZhiLiaoFei.Location = new System.Drawing.Point(9, 133);
            this.lblZhiLiaoFei.Name = "lblZhiLiaoFei";
            this.lblZhiLiaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblZhiLiaoFei.TabIndex = 30;
            this.lblZhiLiaoFei.Text = "治疗费";
            this.lblZhiLiaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblJianChaFei
            // 
            this.lblJianChaFei.AutoSize = true;
            this.lblJianChaFei.Location = new System.Drawing.Point(9, 110);
            this.lblJianChaFei.Name = "lblJianChaFei";
            this.lblJianChaFei.Size = new System.Drawing.Size(41, 12);
            this.lblJianChaFei.TabIndex = 29;
            this.lblJianChaFei.Text = "检查费";
            this.lblJianChaFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhongCaoYao
            // 
            this.lblZhongCaoYao.AutoSize = true;
            this.lblZhongCaoYao.Location = new System.Drawing.Point(9, 87);
            this.lblZhongCaoYao.Name = "lblZhongCaoYao";
            this.lblZhongCaoYao.Size = new System.Drawing.Size(41, 12);
            this.lblZhongCaoYao.TabIndex = 28;
            this.lblZhongCaoYao.Text = "中草药";
            this.lblZhongCaoYao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZhongChengYao
            // 
            this.lblZhongChengYao.AutoSize = true;
            this.lblZhongChengYao.Location = new System.Drawing.Point(9, 64);
            this.lblZhongChengYao.Name = "lblZhongChengYao";
            this.lblZhongChengYao.Size = new System.Drawing.Size(41, 12);
            this.lblZhongChengYao.TabIndex = 27;
            this.lblZhongChengYao.Text = "中成药";
            this.lblZhongChengYao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblXiYaoFei
            // 
            this.lblXiYaoFei.AutoSize = true;
            this.lblXiYaoFei.Location = new System.Drawing.Point(9, 41);
            this.lblXiYaoFei.Name = "lblXiYaoFei";
            this.lblXiYaoFei.Size = new System.Drawing.Size(41, 12);
            this.lblXiYaoFei.TabIndex = 26;
            this.lblXiYaoFei.Text = "西药费";
            this.lblXiYaoFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblChuangWeiFei
            // 
            this.lblChuangWeiFei.AutoSize = true;
            this.lblChuangWeiFei.Location = new System.Drawing.Point(9, 18);
            this.lblChuangWeiFei.Name = "lblChuangWeiFei";
            this.lblChuangWeiFei.Size = new System.Drawing.Size(41, 12);
            this.lblChuangWeiFei.TabIndex = 25;
            this.lblChuangWeiFei.Text = "床位费";
            this.lblChuangWeiFei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHeJi
            // 
            this.txtHeJi.CustomFormat = "#######0.00";
            this.txtHeJi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtHeJi.HideSelection = false;
            this.txtHeJi.Location = new System.Drawing.Point(121, 155);
            this.txtHeJi.Name = "txtHeJi";
            this.txtHeJi.Size = new System.Drawing.Size(320, 21);
            this.txtHeJi.TabIndex = 100;
            this.txtHeJi.Tag = null;
            this.txtHeJi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHeJi.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtHeJi.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtQiTa
            // 
            this.txtQiTa.CustomFormat = "#######0.00";
            this.txtQiTa.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtQiTa.Location = new System.Drawing.Point(384, 82);
            this.txtQiTa.Name = "txtQiTa";
            this.txtQiTa.Size = new System.Drawing.Size(57, 21);
            this.txtQiTa.TabIndex = 49;
            this.txtQiTa.Tag = "9900";
            this.txtQiTa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQiTa.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtQiTa.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtCaiLiaoFei
            // 
            this.txtCaiLiaoFei.CustomFormat = "#######0.00";
            this.txtCaiLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtCaiLiaoFei.Location = new System.Drawing.Point(384, 59);
            this.txtCaiLiaoFei.Name = "txtCaiLiaoFei";
            this.txtCaiLiaoFei.Size = new System.Drawing.Size(57, 21);
            this.txtCaiLiaoFei.TabIndex = 48;
            this.txtCaiLiaoFei.Tag = "9990";
            this.txtCaiLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCaiLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtCaiLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtKongTiaoFei
            // 
            this.txtKongTiaoFei.CustomFormat = "#######0.00";
            this.txtKongTiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtKongTiaoFei.Location = new System.Drawing.Point(384, 36);
            this.txtKongTiaoFei.Name = "txtKongTiaoFei";
            this.txtKongTiaoFei.Size = new System.Drawing.Size(57, 21);
            this.txtKongTiaoFei.TabIndex = 47;
            this.txtKongTiaoFei.Tag = "9993";
            this.txtKongTiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKongTiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtKongTiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtPeiChuangFei
            // 
            this.txtPeiChuangFei.CustomFormat = "#######0.00";
            this.txtPeiChuangFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtPeiChuangFei.Location = new System.Drawing.Point(384, 13);
            this.txtPeiChuangFei.Name = "txtPeiChuangFei";
            this.txtPeiChuangFei.Size = new System.Drawing.Size(57, 21);
            this.txtPeiChuangFei.TabIndex = 46;
            this.txtPeiChuangFei.Tag = "9902";
            this.txtPeiChuangFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPeiChuangFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtPeiChuangFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtQuNuanFei
            // 
            this.txtQuNuanFei.CustomFormat = "#######0.00";
            this.txtQuNuanFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtQuNuanFei.Location = new System.Drawing.Point(274, 129);
            this.txtQuNuanFei.Name = "txtQuNuanFei";
            this.txtQuNuanFei.Size = new System.Drawing.Size(57, 21);
            this.txtQuNuanFei.TabIndex = 45;
            this.txtQuNuanFei.Tag = "9901";
            this.txtQuNuanFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuNuanFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtQuNuanFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtMaZuiFei
            // 
            this.txtMaZuiFei.CustomFormat = "#######0.00";
            this.txtMaZuiFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtMaZuiFei.Location = new System.Drawing.Point(274, 106);
            this.txtMaZuiFei.Name = "txtMaZuiFei";
            this.txtMaZuiFei.Size = new System.Drawing.Size(57, 21);
            this.txtMaZuiFei.TabIndex = 44;
            this.txtMaZuiFei.Tag = "0930";
            this.txtMaZuiFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaZuiFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtMaZuiFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtYingErFei
            // 
            this.txtYingErFei.CustomFormat = "#######0.00";
            this.txtYingErFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtYingErFei.Location = new System.Drawing.Point(274, 83);
            this.txtYingErFei.Name = "txtYingErFei";
            this.txtYingErFei.Size = new System.Drawing.Size(57, 21);
            this.txtYingErFei.TabIndex = 43;
            this.txtYingErFei.Tag = "9992";
            this.txtYingErFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtYingErFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtYingErFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtJieShengFei
            // 
            this.txtJieShengFei.CustomFormat = "#######0.00";
            this.txtJieShengFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtJieShengFei.Location = new System.Drawing.Point(274, 60);
            this.txtJieShengFei.Name = "txtJieShengFei";
            this.txtJieShengFei.Size = new System.Drawing.Size(57, 21);
            this.txtJieShengFei.TabIndex = 42;
            this.txtJieShengFei.Tag = "9991";
            this.txtJieShengFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJieShengFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtJieShengFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtBiChao
            // 
            this.txtBiChao.CustomFormat = "#######0.00";
            this.txtBiChao.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtBiChao.Location = new System.Drawing.Point(274, 37);
            this.txtBiChao.Name = "txtBiChao";
            this.txtBiChao.Size = new System.Drawing.Size(57, 21);
            this.txtBiChao.TabIndex = 41;
            this.txtBiChao.Tag = "0731";
            this.txtBiChao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBiChao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtBiChao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtZhenLiaoFei
            // 
            this.txtZhenLiaoFei.CustomFormat = "#######0.00";
            this.txtZhenLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhenLiaoFei.Location = new System.Drawing.Point(274, 14);
            this.txtZhenLiaoFei.Name = "txtZhenLiaoFei";
            this.txtZhenLiaoFei.Size = new System.Drawing.Size(57, 21);
            this.txtZhenLiaoFei.TabIndex = 40;
            this.txtZhenLiaoFei.Tag = "0602";
            this.txtZhenLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhenLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtZhenLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtHuLiFei
            // 
            this.txtHuLiFei.CustomFormat = "#######0.00";
            this.txtHuLiFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtHuLiFei.Location = new System.Drawing.Point(164, 129);
            this.txtHuLiFei.Name = "txtHuLiFei";
            this.txtHuLiFei.Size = new System.Drawing.Size(57, 21);
            this.txtHuLiFei.TabIndex = 39;
            this.txtHuLiFei.Tag = "1100";
            this.txtHuLiFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHuLiFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtHuLiFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtShuYangFei
            // 
            this.txtShuYangFei.CustomFormat = "#######0.00";
            this.txtShuYangFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtShuYangFei.Location = new System.Drawing.Point(164, 106);
            this.txtShuYangFei.Name = "txtShuYangFei";
            this.txtShuYangFei.Size = new System.Drawing.Size(57, 21);
            this.txtShuYangFei.TabIndex = 38;
            this.txtShuYangFei.Tag = "0816";
            this.txtShuYangFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShuYangFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtShuYangFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtShuXueFei
            // 
            this.txtShuXueFei.CustomFormat = "#######0.00";
            this.txtShuXueFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtShuXueFei.Location = new System.Drawing.Point(164, 83);
            this.txtShuXueFei.Name = "txtShuXueFei";
            this.txtShuXueFei.Size = new System.Drawing.Size(57, 21);
            this.txtShuXueFei.TabIndex = 37;
            this.txtShuXueFei.Tag = "0815";
            this.txtShuXueFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShuXueFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtShuXueFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtHuaYanFei
            // 
            this.txtHuaYanFei.CustomFormat = "#######0.00";
            this.txtHuaYanFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtHuaYanFei.Location = new System.Drawing.Point(164, 60);
            this.txtHuaYanFei.Name = "txtHuaYanFei";
            this.txtHuaYanFei.Size = new System.Drawing.Size(57, 21);
            this.txtHuaYanFei.TabIndex = 36;
            this.txtHuaYanFei.Tag = "1000";
            this.txtHuaYanFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHuaYanFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtHuaYanFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtShouShuFei
            // 
            this.txtShouShuFei.CustomFormat = "#######0.00";
            this.txtShouShuFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtShouShuFei.Location = new System.Drawing.Point(164, 37);
            this.txtShouShuFei.Name = "txtShouShuFei";
            this.txtShouShuFei.Size = new System.Drawing.Size(57, 21);
            this.txtShouShuFei.TabIndex = 35;
            this.txtShouShuFei.Tag = "0900";
            this.txtShouShuFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtShouShuFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtShouShuFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtFangSheFei
            // 
            this.txtFangSheFei.CustomFormat = "#######0.00";
            this.txtFangSheFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtFangSheFei.Location = new System.Drawing.Point(164, 14);
            this.txtFangSheFei.Name = "txtFangSheFei";
            this.txtFangSheFei.Size = new System.Drawing.Size(57, 21);
            this.txtFangSheFei.TabIndex = 34;
            this.txtFangSheFei.Tag = "0720";
            this.txtFangSheFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFangSheFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtFangSheFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtZhiLiaoFei
            // 
            this.txtZhiLiaoFei.CustomFormat = "#######0.00";
            this.txtZhiLiaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhiLiaoFei.Location = new System.Drawing.Point(56, 129);
            this.txtZhiLiaoFei.Name = "txtZhiLiaoFei";
            this.txtZhiLiaoFei.Size = new System.Drawing.Size(57, 21);
            this.txtZhiLiaoFei.TabIndex = 33;
            this.txtZhiLiaoFei.Tag = "0800";
            this.txtZhiLiaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhiLiaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtZhiLiaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtJianChaFei
            // 
            this.txtJianChaFei.CustomFormat = "#######0.00";
            this.txtJianChaFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtJianChaFei.Location = new System.Drawing.Point(56, 106);
            this.txtJianChaFei.Name = "txtJianChaFei";
            this.txtJianChaFei.Size = new System.Drawing.Size(57, 21);
            this.txtJianChaFei.TabIndex = 32;
            this.txtJianChaFei.Tag = "0700";
            this.txtJianChaFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJianChaFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtJianChaFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtZhongCaoYao
            // 
            this.txtZhongCaoYao.CustomFormat = "#######0.00";
            this.txtZhongCaoYao.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhongCaoYao.Location = new System.Drawing.Point(56, 83);
            this.txtZhongCaoYao.Name = "txtZhongCaoYao";
            this.txtZhongCaoYao.Size = new System.Drawing.Size(57, 21);
            this.txtZhongCaoYao.TabIndex = 31;
            this.txtZhongCaoYao.Tag = "0300";
            this.txtZhongCaoYao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhongCaoYao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtZhongCaoYao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtZhongChengYao
            // 
            this.txtZhongChengYao.CustomFormat = "#######0.00";
            this.txtZhongChengYao.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZhongChengYao.Location = new System.Drawing.Point(56, 60);
            this.txtZhongChengYao.Name = "txtZhongChengYao";
            this.txtZhongChengYao.Size = new System.Drawing.Size(57, 21);
            this.txtZhongChengYao.TabIndex = 30;
            this.txtZhongChengYao.Tag = "0200";
            this.txtZhongChengYao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZhongChengYao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtZhongChengYao.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtXiYaoFei
            // 
            this.txtXiYaoFei.CustomFormat = "#######0.00";
            this.txtXiYaoFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtXiYaoFei.Location = new System.Drawing.Point(56, 37);
            this.txtXiYaoFei.Name = "txtXiYaoFei";
            this.txtXiYaoFei.Size = new System.Drawing.Size(57, 21);
            this.txtXiYaoFei.TabIndex = 29;
            this.txtXiYaoFei.Tag = "0100";
            this.txtXiYaoFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtXiYaoFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtXiYaoFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtChuangWeiFei
            // 
            this.txtChuangWeiFei.CustomFormat = "#######0.00";
            this.txtChuangWeiFei.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtChuangWeiFei.Location = new System.Drawing.Point(56, 14);
            this.txtChuangWeiFei.Name = "txtChuangWeiFei";
            this.txtChuangWeiFei.Size = new System.Drawing.Size(57, 21);
            this.txtChuangWeiFei.TabIndex = 28;
            this.txtChuangWeiFei.Tag = "0500";
            this.txtChuangWeiFei.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChuangWeiFei.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtChuangWeiFei.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // grpBillInfo
            // 
            this.grpBillInfo.Controls.Add(this.plBasic);
            this.grpBillInfo.Controls.Add(this.plOutHospName);
            this.grpBillInfo.Controls.Add(this.label2);
            this.grpBillInfo.Controls.Add(this.cboHospital);
            this.grpBillInfo.Controls.Add(this.chkShowAllHosp);
            this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBillInfo.Location = new System.Drawing.Point(0, 0);
            this.grpBillInfo.Name = "grpBillInfo";
            this.grpBillInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpBillInfo.Size = new System.Drawing.Size(523, 269);
            this.grpBillInfo.TabIndex = 13;
            this.grpBillInfo.TabStop = false;
            this.grpBillInfo.Text = "单据信息";
            // 
            // plBasic
            // 
            this.plBasic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plBasic.Controls.Add(this.txtElectronicInfo_Date);
            this.plBasic.Controls.Add(this.label37);
            this.plBasic.Controls.Add(this.txtChuYuanRiQi);
            this.plBasic.Controls.Add(this.txtJieZhangRiQi);
            this.plBasic.Controls.Add(this.txtRuYuanRiQi);
            this.plBasic.Controls.Add(this.txtElectronicInfo_Check);
            this.plBasic.Controls.Add(this.label43);
            this.plBasic.Controls.Add(this.txtElectronicInvoice_FEE);
            this.plBasic.Controls.Add(this.label44);
            this.plBasic.Controls.Add(this.txtElectronicInvoice_NO);
            this.plBasic.Controls.Add(this.label49);
            this.plBasic.Controls.Add(this.txtElectronicInvoice_CODE);
            this.plBasic.Controls.Add(this.label63);
            this.plBasic.Controls.Add(this.label9);
            this.plBasic.Controls.Add(this.label13);
            this.plBasic.Controls.Add(this.label12);
            this.plBasic.Controls.Add(this.cboLocalOrOtherCities);
            this.plBasic.Controls.Add(this.cboInhMode);
            this.plBasic.Controls.Add(this.label4);
            this.plBasic.Controls.Add(this.cboInhType);
            this.plBasic.Controls.Add(this.txtDanJuHao);
            this.plBasic.Controls.Add(this.label11);
            this.plBasic.Controls.Add(this.label3);
            this.plBasic.Controls.Add(this.txtZhuYuanTianShu);
            this.plBasic.Controls.Add(this.cboOtherCitiesType);
            this.plBasic.Controls.Add(this.label6);
            this.plBasic.Controls.Add(this.label7);
            this.plBasic.Controls.Add(this.label10);
            this.plBasic.Controls.Add(this.txtZhuYuanHao);
            this.plBasic.Controls.Add(this.label8);
            this.plBasic.Location = new System.Drawing.Point(3, 73);
            this.plBasic.Name = "plBasic";
            this.plBasic.Size = new System.Drawing.Size(520, 196);
            this.plBasic.TabIndex = 77;
            // 
            // txtElectronicInfo_Date
            // 
            this.txtElectronicInfo_Date.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtElectronicInfo_Date.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtElectronicInfo_Date.CustomFormat = "yyyy-MM-dd";
            this.txtElectronicInfo_Date.EmptyAsNull = true;
            this.txtElectronicInfo_Date.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInfo_Date.Location = new System.Drawing.Point(79, 172);
            this.txtElectronicInfo_Date.Name = "txtElectronicInfo_Date";
            this.txtElectronicInfo_Date.Size = new System.Drawing.Size(130, 21);
            this.txtElectronicInfo_Date.TabIndex = 89;
            this.txtElectronicInfo_Date.Tag = null;
            this.txtElectronicInfo_Date.TrimStart = true;
            this.txtElectronicInfo_Date.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtElectronicInfo_Date.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(23, 177);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(53, 12);
            this.label37.TabIndex = 108;
            this.label37.Text = "开票日期";
            // 
            // txtChuYuanRiQi
            // 
            this.txtChuYuanRiQi.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtChuYuanRiQi.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtChuYuanRiQi.CustomFormat = "yyyy-MM-dd";
            this.txtChuYuanRiQi.EmptyAsNull = true;
            this.txtChuYuanRiQi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtChuYuanRiQi.Location = new System.Drawing.Point(301, 27);
            this.txtChuYuanRiQi.Name = "txtChuYuanRiQi";
            this.txtChuYuanRiQi.Size = new System.Drawing.Size(207, 21);
            this.txtChuYuanRiQi.TabIndex = 62;
            this.txtChuYuanRiQi.Tag = null;
            this.txtChuYuanRiQi.TrimStart = true;
            this.txtChuYuanRiQi.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtChuYuanRiQi.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtJieZhangRiQi
            // 
            this.txtJieZhangRiQi.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtJieZhangRiQi.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtJieZhangRiQi.CustomFormat = "yyyy-MM-dd";
            this.txtJieZhangRiQi.EmptyAsNull = true;
            this.txtJieZhangRiQi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtJieZhangRiQi.Location = new System.Drawing.Point(79, 50);
            this.txtJieZhangRiQi.Name = "txtJieZhangRiQi";
            this.txtJieZhangRiQi.Size = new System.Drawing.Size(130, 21);
            this.txtJieZhangRiQi.TabIndex = 63;
            this.txtJieZhangRiQi.Tag = null;
            this.txtJieZhangRiQi.TrimStart = true;
            this.txtJieZhangRiQi.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtJieZhangRiQi.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtRuYuanRiQi
            // 
            this.txtRuYuanRiQi.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRuYuanRiQi.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtRuYuanRiQi.CustomFormat = "yyyy-MM-dd";
            this.txtRuYuanRiQi.EmptyAsNull = true;
            this.txtRuYuanRiQi.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtRuYuanRiQi.Location = new System.Drawing.Point(79, 27);
            this.txtRuYuanRiQi.Name = "txtRuYuanRiQi";
            this.txtRuYuanRiQi.Size = new System.Drawing.Size(130, 21);
            this.txtRuYuanRiQi.TabIndex = 61;
            this.txtRuYuanRiQi.Tag = null;
            this.txtRuYuanRiQi.TrimStart = true;
            this.txtRuYuanRiQi.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtRuYuanRiQi.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtElectronicInfo_Check
            // 
            this.txtElectronicInfo_Check.Location = new System.Drawing.Point(302, 149);
            this.txtElectronicInfo_Check.MaxLength = 6;
            this.txtElectronicInfo_Check.Name = "txtElectronicInfo_Check";
            this.txtElectronicInfo_Check.Size = new System.Drawing.Size(206, 21);
            this.txtElectronicInfo_Check.TabIndex = 87;
            this.txtElectronicInfo_Check.Tag = null;
            this.txtElectronicInfo_Check.TrimStart = true;
            this.txtElectronicInfo_Check.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(211, 154);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 12);
            this.label43.TabIndex = 86;
            this.label43.Text = "电子发票校验码";
            // 
            // txtElectronicInvoice_FEE
            // 
            this.txtElectronicInvoice_FEE.CustomFormat = "#######0.00";
            this.txtElectronicInvoice_FEE.EmptyAsNull = true;
            this.txtElectronicInvoice_FEE.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInvoice_FEE.GapHeight = 0;
            this.txtElectronicInvoice_FEE.Location = new System.Drawing.Point(79, 149);
            this.txtElectronicInvoice_FEE.MaxLength = 12;
            this.txtElectronicInvoice_FEE.Name = "txtElectronicInvoice_FEE";
            this.txtElectronicInvoice_FEE.Size = new System.Drawing.Size(130, 21);
            this.txtElectronicInvoice_FEE.TabIndex = 85;
            this.txtElectronicInvoice_FEE.Tag = null;
            this.txtElectronicInvoice_FEE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtElectronicInvoice_FEE.TrimStart = true;
            this.txtElectronicInvoice_FEE.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(-1, 154);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(77, 12);
            this.label44.TabIndex = 84;
            this.label44.Text = "电子发票金额";
            // 
            // txtElectronicInvoice_NO
            // 
            this.txtElectronicInvoice_NO.Location = new System.Drawing.Point(302, 124);
            this.txtElectronicInvoice_NO.MaxLength = 10;
            this.txtElectronicInvoice_NO.Name = "txtElectronicInvoice_NO";
            this.txtElectronicInvoice_NO.Size = new System.Drawing.Size(206, 21);
            this.txtElectronicInvoice_NO.TabIndex = 83;
            this.txtElectronicInvoice_NO.Tag = null;
            this.txtElectronicInvoice_NO.TrimStart = true;
            this.txtElectronicInvoice_NO.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(220, 128);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(77, 12);
            this.label49.TabIndex = 82;
            this.label49.Text = "电子发票号码";
            // 
            // txtElectronicInvoice_CODE
            // 
            this.txtElectronicInvoice_CODE.Location = new System.Drawing.Point(79, 124);
            this.txtElectronicInvoice_CODE.MaxLength = 8;
            this.txtElectronicInvoice_CODE.Name = "txtElectronicInvoice_CODE";
            this.txtElectronicInvoice_CODE.Size = new System.Drawing.Size(130, 21);
            this.txtElectronicInvoice_CODE.TabIndex = 81;
            this.txtElectronicInvoice_CODE.Tag = null;
            this.txtElectronicInvoice_CODE.TrimStart = true;
            this.txtElectronicInvoice_CODE.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(-2, 128);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(77, 12);
            this.label63.TabIndex = 80;
            this.label63.Text = "电子发票代码";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 66;
            this.label9.Text = "入院日期";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(243, 79);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 73;
            this.label13.Text = "入院方式";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 79);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 72;
            this.label12.Text = "入院类型";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboLocalOrOtherCities
            // 
            this.cboLocalOrOtherCities.AddItemSeparator = ';';
            this.cboLocalOrOtherCities.Caption = "";
            this.cboLocalOrOtherCities.CaptionHeight = 17;
            this.cboLocalOrOtherCities.CaptionStyle = style25;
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
            this.cboLocalOrOtherCities.EvenRowStyle = style26;
            this.cboLocalOrOtherCities.ExtendRightColumn = true;
            this.cboLocalOrOtherCities.FooterStyle = style27;
            this.cboLocalOrOtherCities.GapHeight = 2;
            this.cboLocalOrOtherCities.HeadingStyle = style28;
            this.cboLocalOrOtherCities.HighLightRowStyle = style29;
            this.cboLocalOrOtherCities.Images.Add(((System.Drawing.Image)(resources.GetObject("cboLocalOrOtherCities.Images"))));
            this.cboLocalOrOtherCities.ItemHeight = 15;
            this.cboLocalOrOtherCities.Location = new System.Drawing.Point(79, 98);
            this.cboLocalOrOtherCities.MatchEntryTimeout = ((long)(2000));
            this.cboLocalOrOtherCities.MaxDropDownItems = ((short)(5));
            this.cboLocalOrOtherCities.MaxLength = 32767;
            this.cboLocalOrOtherCities.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboLocalOrOtherCities.Name = "cboLocalOrOtherCities";
            this.cboLocalOrOtherCities.OddRowStyle = style30;
            this.cboLocalOrOtherCities.PartialRightColumn = false;
            this.cboLocalOrOtherCities.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboLocalOrOtherCities.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.SelectedStyle = style31;
            this.cboLocalOrOtherCities.Size = new System.Drawing.Size(130, 22);
            this.cboLocalOrOtherCities.Style = style32;
            this.cboLocalOrOtherCities.TabIndex = 69;
            this.cboLocalOrOtherCities.SelectedValueChanged += new System.EventHandler(this.cboLocalOrOtherCities_SelectedValueChanged);
            this.cboLocalOrOtherCities.PropBag = resources.GetString("cboLocalOrOtherCities.PropBag");
            // 
            // cboInhMode
            // 
            this.cboInhMode.AddItemSeparator = ';';
            this.cboInhMode.Caption = "";
            this.cboInhMode.CaptionHeight = 17;
            this.cboInhMode.CaptionStyle = style33;
            this.cboInhMode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboInhMode.ColumnCaptionHeight = 18;
            this.cboInhMode.ColumnFooterHeight = 18;
            this.cboInhMode.ColumnHeaders = false;
            this.cboInhMode.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboInhMode.ContentHeight = 16;
            this.cboInhMode.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboInhMode.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboInhMode.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboInhMode.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboInhMode.EditorHeight = 16;
            this.cboInhMode.EvenRowStyle = style34;
            this.cboInhMode.ExtendRightColumn = true;
            this.cboInhMode.FooterStyle = style35;
            this.cboInhMode.GapHeight = 2;
            this.cboInhMode.HeadingStyle = style36;
            this.cboInhMode.HighLightRowStyle = style37;
            this.cboInhMode.Images.Add(((System.Drawing.Image)(resources.GetObject("cboInhMode.Images"))));
            this.cboInhMode.ItemHeight = 15;
            this.cboInhMode.Location = new System.Drawing.Point(302, 74);
            this.cboInhMode.MatchEntryTimeout = ((long)(2000));
            this.cboInhMode.MaxDropDownItems = ((short)(5));
            this.cboInhMode.MaxLength = 32767;
            this.cboInhMode.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboInhMode.Name = "cboInhMode";
            this.cboInhMode.OddRowStyle = style38;
            this.cboInhMode.PartialRightColumn = false;
            this.cboInhMode.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboInhMode.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboInhMode.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboInhMode.SelectedStyle = style39;
            this.cboInhMode.Size = new System.Drawing.Size(206, 22);
            this.cboInhMode.Style = style40;
            this.cboInhMode.TabIndex = 68;
            this.cboInhMode.PropBag = resources.GetString("cboInhMode.PropBag");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 55;
            this.label4.Text = "本埠/外埠";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboInhType
            // 
            this.cboInhType.AddItemSeparator = ';';
            this.cboInhType.Caption = "";
            this.cboInhType.CaptionHeight = 17;
            this.cboInhType.CaptionStyle = style41;
            this.cboInhType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboInhType.ColumnCaptionHeight = 18;
            this.cboInhType.ColumnFooterHeight = 18;
            this.cboInhType.ColumnHeaders = false;
            this.cboInhType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboInhType.ContentHeight = 16;
            this.cboInhType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboInhType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboInhType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboInhType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboInhType.EditorHeight = 16;
            this.cboInhType.EvenRowStyle = style42;
            this.cboInhType.ExtendRightColumn = true;
            this.cboInhType.FooterStyle = style43;
            this.cboInhType.GapHeight = 2;
            this.cboInhType.HeadingStyle = style44;
            this.cboInhType.HighLightRowStyle = style45;
            this.cboInhType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboInhType.Images"))));
            this.cboInhType.ItemHeight = 15;
            this.cboInhType.Location = new System.Drawing.Point(79, 74);
            this.cboInhType.MatchEntryTimeout = ((long)(2000));
            this.cboInhType.MaxDropDownItems = ((short)(5));
            this.cboInhType.MaxLength = 32767;
            this.cboInhType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboInhType.Name = "cboInhType";
            this.cboInhType.OddRowStyle = style46;
            this.cboInhType.PartialRightColumn = false;
            this.cboInhType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboInhType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboInhType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboInhType.SelectedStyle = style47;
            this.cboInhType.Size = new System.Drawing.Size(130, 22);
            this.cboInhType.Style = style48;
            this.cboInhType.TabIndex = 65;
            this.cboInhType.PropBag = resources.GetString("cboInhType.PropBag");
            // 
            // txtDanJuHao
            // 
            this.txtDanJuHao.Location = new System.Drawing.Point(301, 2);
            this.txtDanJuHao.MaxLength = 20;
            this.txtDanJuHao.Name = "txtDanJuHao";
            this.txtDanJuHao.Size = new System.Drawing.Size(207, 21);
            this.txtDanJuHao.TabIndex = 60;
            this.txtDanJuHao.Tag = null;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(243, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 71;
            this.label11.Text = "住院天数";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 54;
            this.label3.Text = "结账日期";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtZhuYuanTianShu
            // 
            this.txtZhuYuanTianShu.Location = new System.Drawing.Point(302, 51);
            this.txtZhuYuanTianShu.Name = "txtZhuYuanTianShu";
            this.txtZhuYuanTianShu.ReadOnly = true;
            this.txtZhuYuanTianShu.Size = new System.Drawing.Size(206, 21);
            this.txtZhuYuanTianShu.TabIndex = 64;
            this.txtZhuYuanTianShu.Tag = null;
            this.txtZhuYuanTianShu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtZhuYuanTianShu.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            this.txtZhuYuanTianShu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // cboOtherCitiesType
            // 
            this.cboOtherCitiesType.AddItemSeparator = ';';
            this.cboOtherCitiesType.Caption = "";
            this.cboOtherCitiesType.CaptionHeight = 17;
            this.cboOtherCitiesType.CaptionStyle = style49;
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
            this.cboOtherCitiesType.EvenRowStyle = style50;
            this.cboOtherCitiesType.ExtendRightColumn = true;
            this.cboOtherCitiesType.FooterStyle = style51;
            this.cboOtherCitiesType.GapHeight = 2;
            this.cboOtherCitiesType.HeadingStyle = style52;
            this.cboOtherCitiesType.HighLightRowStyle = style53;
            this.cboOtherCitiesType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOtherCitiesType.Images"))));
            this.cboOtherCitiesType.ItemHeight = 15;
            this.cboOtherCitiesType.Location = new System.Drawing.Point(302, 98);
            this.cboOtherCitiesType.MatchEntryTimeout = ((long)(2000));
            this.cboOtherCitiesType.MaxDropDownItems = ((short)(5));
            this.cboOtherCitiesType.MaxLength = 32767;
            this.cboOtherCitiesType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOtherCitiesType.Name = "cboOtherCitiesType";
            this.cboOtherCitiesType.OddRowStyle = style54;
            this.cboOtherCitiesType.PartialRightColumn = false;
            this.cboOtherCitiesType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOtherCitiesType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.SelectedStyle = style55;
            this.cboOtherCitiesType.Size = new System.Drawing.Size(206, 22);
            this.cboOtherCitiesType.Style = style56;
            this.cboOtherCitiesType.TabIndex = 70;
            this.cboOtherCitiesType.PropBag = resources.GetString("cboOtherCitiesType.PropBag");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(273, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 12);
            this.label6.TabIndex = 56;
            this.label6.Text = "No.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(243, 103);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 57;
            this.label7.Text = "外埠类别";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(243, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 67;
            this.label10.Text = "出院日期";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtZhuYuanHao
            // 
            this.txtZhuYuanHao.Location = new System.Drawing.Point(79, 2);
            this.txtZhuYuanHao.MaxLength = 20;
            this.txtZhuYuanHao.Name = "txtZhuYuanHao";
            this.txtZhuYuanHao.Size = new System.Drawing.Size(152, 21);
            this.txtZhuYuanHao.TabIndex = 59;
            this.txtZhuYuanHao.Tag = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(35, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 58;
            this.label8.Text = "住院号";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // plOutHospName
            // 
            this.plOutHospName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plOutHospName.Controls.Add(this.txtOutHospName);
            this.plOutHospName.Controls.Add(this.label5);
            this.plOutHospName.Location = new System.Drawing.Point(3, 41);
            this.plOutHospName.Name = "plOutHospName";
            this.plOutHospName.Size = new System.Drawing.Size(520, 26);
            this.plOutHospName.TabIndex = 76;
            // 
            // txtOutHospName
            // 
            this.txtOutHospName.Enabled = false;
            this.txtOutHospName.Location = new System.Drawing.Point(79, 3);
            this.txtOutHospName.MaxLength = 100;
            this.txtOutHospName.Name = "txtOutHospName";
            this.txtOutHospName.Size = new System.Drawing.Size(223, 21);
            this.txtOutHospName.TabIndex = 58;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 76;
            this.label5.Text = "外埠医院名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "定点医疗机构";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboHospital
            // 
            this.cboHospital.AddItemSeparator = ';';
            this.cboHospital.AutoDropDown = true;
            this.cboHospital.Caption = "";
            this.cboHospital.CaptionHeight = 17;
            this.cboHospital.CaptionStyle = style57;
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
            this.cboHospital.EvenRowStyle = style58;
            this.cboHospital.ExtendRightColumn = true;
            this.cboHospital.FooterStyle = style59;
            this.cboHospital.GapHeight = 2;
            this.cboHospital.HeadingStyle = style60;
            this.cboHospital.HighLightRowStyle = style61;
            this.cboHospital.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHospital.Images"))));
            this.cboHospital.ItemHeight = 15;
            this.cboHospital.Location = new System.Drawing.Point(83, 17);
            this.cboHospital.MatchEntryTimeout = ((long)(2000));
            this.cboHospital.MaxDropDownItems = ((short)(5));
            this.cboHospital.MaxLength = 32767;
            this.cboHospital.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHospital.Name = "cboHospital";
            this.cboHospital.OddRowStyle = style62;
            this.cboHospital.PartialRightColumn = false;
            this.cboHospital.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHospital.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHospital.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHospital.SelectedStyle = style63;
            this.cboHospital.Size = new System.Drawing.Size(223, 22);
            this.cboHospital.Style = style64;
            this.cboHospital.TabIndex = 56;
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
            this.chkShowAllHosp.TabIndex = 57;
            this.chkShowAllHosp.Text = "显示全部医疗机构";
            this.chkShowAllHosp.CheckedChanged += new System.EventHandler(this.chkShowAllHosp_CheckedChanged);
            // 
            // grpExchangeList
            // 
            this.grpExchangeList.Controls.Add(this.grdExchangeInfo);
            this.grpExchangeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExchangeList.Location = new System.Drawing.Point(0, 74);
            this.grpExchangeList.Name = "grpExchangeList";
            this.grpExchangeList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpExchangeList.Size = new System.Drawing.Size(276, 458);
            this.grpExchangeList.TabIndex = 12;
            this.grpExchangeList.TabStop = false;
            this.grpExchangeList.Text = "交易信息";
            // 
            // grdExchangeInfo
            // 
            this.grdExchangeInfo.ColumnInfo = resources.GetString("grdExchangeInfo.ColumnInfo");
            this.grdExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExchangeInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdExchangeInfo.Location = new System.Drawing.Point(3, 17);
            this.grdExchangeInfo.Name = "grdExchangeInfo";
            this.grdExchangeInfo.Rows.DefaultSize = 18;
            this.grdExchangeInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdExchangeInfo.Size = new System.Drawing.Size(270, 438);
            this.grdExchangeInfo.TabIndex = 0;
            this.grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);
            // 
            // InhExchangeInfoInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 588);
            this.Controls.Add(this.grpExchangeList);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupSearch);
            this.Controls.Add(this.pnlButtons);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "InhExchangeInfoInputForm";
            this.Text = "医疗费用录入－－住院费用录入";
            this.Load += new System.EventHandler(this.InhExchangeInfoInputForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InhExchangeInfoInputForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InhExchangeInfoInputForm_KeyUp);
            this.pnlButtons.ResumeLayout(false);
            this.groupSearch.ResumeLayout(false);
            this.groupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMEDPSNTYPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorpName)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpInput.ResumeLayout(false);
            this.grpInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeJi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQiTa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaiLiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKongTiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeiChuangFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuNuanFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaZuiFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYingErFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJieShengFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBiChao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhenLiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuLiFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShuYangFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShuXueFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHuaYanFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShouShuFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFangSheFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhiLiaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJianChaFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongCaoYao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhongChengYao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXiYaoFei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuangWeiFei)).EndInit();
            this.grpBillInfo.ResumeLayout(false);
            this.grpBillInfo.PerformLayout();
            this.plBasic.ResumeLayout(false);
            this.plBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuYuanRiQi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJieZhangRiQi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRuYuanRiQi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInhType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhuYuanTianShu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZhuYuanHao)).EndInit();
            this.plOutHospName.ResumeLayout(false);
            this.plOutHospName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).EndInit();
            this.grpExchangeList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
