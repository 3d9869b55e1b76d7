using System;
using System.Windows.Forms;
using System.Data.Common;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    partial class ModifyPsnInfo
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyPsnInfo));
            this.panel2 = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.grdPsnList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.cboDept = new C1.Win.C1Input.C1DropDownControl();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageBasicInfo = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtArrangeWorkStartTime = new C1.Win.C1Input.C1DateEdit();
            this.label64 = new System.Windows.Forms.Label();
            this.chkOutPostFlag = new System.Windows.Forms.CheckBox();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.label63 = new System.Windows.Forms.Label();
            this.btnPhoto = new System.Windows.Forms.Button();
            this.lblForeignerCardType = new System.Windows.Forms.Label();
            this.lblForeignerResideNo = new System.Windows.Forms.Label();
            this.lblForeignerCardNo = new System.Windows.Forms.Label();
            this.txtForeignerResideNo = new C1.Win.C1Input.C1TextBox();
            this.txtForeignerCardNo = new C1.Win.C1Input.C1TextBox();
            this.cboPsnOffiFlag = new C1.Win.C1List.C1Combo();
            this.label52 = new System.Windows.Forms.Label();
            this.cboCountry_NEW = new C1.Win.C1List.C1Combo();
            this.label61 = new System.Windows.Forms.Label();
            this.txtZJHM_NEW = new C1.Win.C1Input.C1TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.cboZJLX_NEW = new C1.Win.C1List.C1Combo();
            this.label58 = new System.Windows.Forms.Label();
            this.txtSalary = new C1.Win.C1Input.C1NumericEdit();
            this.txtCellPhone = new C1.Win.C1Input.C1TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.chkshengyu = new System.Windows.Forms.CheckBox();
            this.chkgongshang = new System.Windows.Forms.CheckBox();
            this.chkshiye = new System.Windows.Forms.CheckBox();
            this.chkMedical = new System.Windows.Forms.CheckBox();
            this.chkyanglao = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cboHosp1 = new C1.Win.C1List.C1Combo();
            this.txtFEELASTTIME = new C1.Win.C1Input.C1DateEdit();
            this.txtFEEFIRSTTIME = new C1.Win.C1Input.C1DateEdit();
            this.cboPSNDELEFEETYPE = new C1.Win.C1List.C1Combo();
            this.cboDEPUTYBANK = new C1.Win.C1List.C1Combo();
            this.txtBirth = new C1.Win.C1Input.C1DateEdit();
            this.txtWorkDate = new C1.Win.C1Input.C1DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.cboForeignerCardType = new C1.Win.C1List.C1Combo();
            this.cboSex = new C1.Win.C1List.C1Combo();
            this.cboHosp2 = new C1.Win.C1List.C1Combo();
            this.cboHosp3 = new C1.Win.C1List.C1Combo();
            this.cboHosp5 = new C1.Win.C1List.C1Combo();
            this.cboHosp4 = new C1.Win.C1List.C1Combo();
            this.cboTransType = new C1.Win.C1List.C1Combo();
            this.cboResident = new C1.Win.C1List.C1Combo();
            this.cboEducation = new C1.Win.C1List.C1Combo();
            this.cboPsnStatus = new C1.Win.C1List.C1Combo();
            this.cboNation = new C1.Win.C1List.C1Combo();
            this.cboResidentType = new C1.Win.C1List.C1Combo();
            this.cboFeePsnType = new C1.Win.C1List.C1Combo();
            this.label36 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtTel = new C1.Win.C1Input.C1TextBox();
            this.txtResidentZip = new C1.Win.C1Input.C1TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new C1.Win.C1Input.C1TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtZip = new C1.Win.C1Input.C1TextBox();
            this.txtAddress = new C1.Win.C1Input.C1TextBox();
            this.txtLinkManTel = new C1.Win.C1Input.C1TextBox();
            this.txtLinkMan = new C1.Win.C1Input.C1TextBox();
            this.txtDEPUTYBANKACCOUNT = new C1.Win.C1Input.C1TextBox();
            this.txtDEPUTYBANK = new C1.Win.C1Input.C1TextBox();
            this.txtPSNDELEFEEACCOUNT = new C1.Win.C1Input.C1TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtIdCard = new C1.Win.C1Input.C1TextBox();
            this.txtResidentAddr = new C1.Win.C1Input.C1TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageSXInfo = new System.Windows.Forms.TabPage();
            this.palSX = new System.Windows.Forms.Panel();
            this.txtYangLaoJiShu = new C1.Win.C1Input.C1NumericEdit();
            this.dateHMEndDate = new C1.Win.C1Input.C1DateEdit();
            this.lblHMEndDate = new System.Windows.Forms.Label();
            this.dateHMStartDate = new C1.Win.C1Input.C1DateEdit();
            this.lblHMStartDate = new System.Windows.Forms.Label();
            this.chkHMFlag = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtEmail = new C1.Win.C1Input.C1TextBox();
            this.cboBillMethod = new C1.Win.C1List.C1Combo();
            this.label24 = new System.Windows.Forms.Label();
            this.txtDybs = new C1.Win.C1Input.C1TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.txtREGARDTIME = new C1.Win.C1Input.C1NumericEdit();
            this.cboSIDELINE = new C1.Win.C1List.C1Combo();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRESIDENTENDTIME = new C1.Win.C1Input.C1DateEdit();
            this.cboPSNSPECIAL = new C1.Win.C1List.C1Combo();
            this.cboPostDistrict = new C1.Win.C1List.C1Combo();
            this.cboPostProvince = new C1.Win.C1List.C1Combo();
            this.label27 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtHANGDICAPCERTCODE = new C1.Win.C1Input.C1TextBox();
            this.txtPostAddress = new C1.Win.C1Input.C1TextBox();
            this.txtLISTADDRZip = new C1.Win.C1Input.C1TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtRESIDENTCODE = new C1.Win.C1Input.C1TextBox();
            this.tabPageMedInFo = new System.Windows.Forms.TabPage();
            this.palMedical = new System.Windows.Forms.Panel();
            this.txtUnemployEndDate = new C1.Win.C1Input.C1DateEdit();
            this.txtUnemployResumeDate = new C1.Win.C1Input.C1DateEdit();
            this.txtUnemployBeginDate = new C1.Win.C1Input.C1DateEdit();
            this.cboUnemployInsureType = new C1.Win.C1List.C1Combo();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.cboStreet = new C1.Win.C1List.C1Combo();
            this.label41 = new System.Windows.Forms.Label();
            this.txtRetireDate = new C1.Win.C1Input.C1DateEdit();
            this.txtCONFDATE = new C1.Win.C1Input.C1DateEdit();
            this.cboSpecDisease = new C1.Win.C1List.C1Combo();
            this.cboRetireType = new C1.Win.C1List.C1Combo();
            this.cboMedPsnType = new C1.Win.C1List.C1Combo();
            this.cboMarriage = new C1.Win.C1List.C1Combo();
            this.label60 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.txtRealCorpName = new System.Windows.Forms.TextBox();
            this.tabPagePsnOffi = new System.Windows.Forms.TabPage();
            this.cboPsnOffiFeeType = new C1.Win.C1List.C1Combo();
            this.label51 = new System.Windows.Forms.Label();
            this.cboOffiFlag = new C1.Win.C1List.C1Combo();
            this.label66 = new System.Windows.Forms.Label();
            this.tabContractInfo = new System.Windows.Forms.TabPage();
            this.label82 = new System.Windows.Forms.Label();
            this.chkSignContractFlag = new System.Windows.Forms.CheckBox();
            this.label81 = new System.Windows.Forms.Label();
            this.txtEmployerName = new C1.Win.C1Input.C1TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.txtEmployerUSCC = new C1.Win.C1Input.C1TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.datContractEndDate = new C1.Win.C1Input.C1DateEdit();
            this.label78 = new System.Windows.Forms.Label();
            this.datContractStartDate = new C1.Win.C1Input.C1DateEdit();
            this.label77 = new System.Windows.Forms.Label();
            this.txtContractSalary = new C1.Win.C1Input.C1NumericEdit();
            this.label76 = new System.Windows.Forms.Label();
            this.cboContractType = new C1.Win.C1List.C1Combo();
            this.label74 = new System.Windows.Forms.Label();
            this.cboWorkPost = new C1.Win.C1List.C1Combo();
            this.label73 = new System.Windows.Forms.Label();
            this.cboEmployeeType = new C1.Win.C1List.C1Combo();
            this.label68 = new System.Windows.Forms.Label();
            this.cboContractCorpType = new C1.Win.C1List.C1Combo();
            this.label65 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.gbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageBasicInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtArrangeWorkStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtForeignerResideNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtForeignerCardNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnOffiFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCountry_NEW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZJHM_NEW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZJLX_NEW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCellPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFEELASTTIME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFEEFIRSTTIME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPSNDELEFEETYPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDEPUTYBANK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboForeignerCardType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboResident)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEducation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboResidentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeePsnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLinkManTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLinkMan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDEPUTYBANKACCOUNT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDEPUTYBANK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPSNDELEFEEACCOUNT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentAddr)).BeginInit();
            this.tabPageSXInfo.SuspendLayout();
            this.palSX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtYangLaoJiShu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHMEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHMStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBillMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDybs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtREGARDTIME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSIDELINE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRESIDENTENDTIME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPSNSPECIAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPostDistrict)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPostProvince)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHANGDICAPCERTCODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLISTADDRZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRESIDENTCODE)).BeginInit();
            this.tabPageMedInFo.SuspendLayout();
            this.palMedical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnemployEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnemployResumeDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnemployBeginDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUnemployInsureType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetireDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCONFDATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecDisease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRetireType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedPsnType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMarriage)).BeginInit();
            this.tabPagePsnOffi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnOffiFeeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOffiFlag)).BeginInit();
            this.tabContractInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployerUSCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datContractEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datContractStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContractSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContractType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWorkPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmployeeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContractCorpType)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label34);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 674);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(965, 48);
            this.panel2.TabIndex = 1;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Red;
            this.label34.Location = new System.Drawing.Point(12, 16);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(305, 12);
            this.label34.TabIndex = 57;
            this.label34.Text = "注：个人信息登记表参加险种的钩选打印只在增员后实现";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnPrint.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPrint.Location = new System.Drawing.Point(491, 9);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 27);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "打印[&P]";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExit.BackColor = System.Drawing.SystemColors.Control;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnExit.Location = new System.Drawing.Point(863, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 27);
            this.btnExit.TabIndex = 3;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSave.Location = new System.Drawing.Point(772, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 27);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClear.Location = new System.Drawing.Point(682, 9);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 27);
            this.btnClear.TabIndex = 1;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.UseVisualStyleBackColor = false;
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.cboDept);
            this.gbQuery.Controls.Add(this.cboCorp);
            this.gbQuery.Controls.Add(this.btnQuery);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(640, 14);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 20;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // grdPsnList
            // 
            this.grdPsnList.AllowEditing = false;
            this.grdPsnList.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:25;}\t1{Name:\"PSNSN\";Caption:\"人员编号\";Visible:False;}\t2{Name:\"PsnName\";Caption:\"姓名\";}\t3{Name:\"IDCard\";Caption:\"公民身份号码\";}\t4{Name:\"CorpSN\";Caption:\"单位编号\";Visible:False;}\t5{Name:\"SSN\";Caption:\"单位登记证号\";}\t6{Name:\"CorpName\";Caption:\"单位名称\";}\t7{Name:\"Dept_Id\";Caption:\"部门编号\";Visible:False;}\t8{Name:\"Dept_Name\";Caption:\"部门名称\";}\t";
            this.grdPsnList.Dock = System.Windows.Forms.DockStyle.Top;
            this.grdPsnList.Name = "grdPsnList";
            this.grdPsnList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdPsnList.Size = new System.Drawing.Size(800, 150);
            this.grdPsnList.TabIndex = 21;
            this.grdPsnList.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdPsnList_BeforeSelChange);
            this.grdPsnList.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdPsnList_AfterSelChange);
            this.gbQuery.Controls.Add(this.label29);
            this.gbQuery.Controls.Add(this.label28);
            this.gbQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbQuery.Location = new System.Drawing.Point(0, 0);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(965, 45);
            this.gbQuery.TabIndex = 2;
            this.gbQuery.TabStop = false;
            this.gbQuery.Text = "查询";
            // 
            // cboDept
            // 
            this.cboDept.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cboDept.Location = new System.Drawing.Point(694, 16);
            this.cboDept.Name = "cboDept";
            this.cboDept.Size = new System.Drawing.Size(222, 21);
            this.cboDept.TabIndex = 1;
            this.cboDept.Tag = null;
            this.cboDept.TextDetached = true;
            this.cboDept.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCorp.Caption = "";
            this.cboCorp.CaptionHeight = 17;
            this.cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorp.ColumnCaptionHeight = 18;
            this.cboCorp.ColumnFooterHeight = 18;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ContentHeight = 16;
            this.cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorp.EditorFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(65, 15);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(482, 22);
            this.cboCorp.TabIndex = 0;
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // label29
            // 
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(641, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 1;
            this.label29.Text = "所属部门";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Blue;
            this.label28.Location = new System.Drawing.Point(12, 20);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 0;
            this.label28.Text = "单位名称";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageBasicInfo);
            this.tabControl1.Controls.Add(this.tabPageSXInfo);
            this.tabControl1.Controls.Add(this.tabPageMedInFo);
            this.tabControl1.Controls.Add(this.tabPagePsnOffi);
            this.tabControl1.Controls.Add(this.tabContractInfo);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 45);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(965, 629);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageBasicInfo
            // 
            this.tabPageBasicInfo.Controls.Add(this.panel1);
            this.tabPageBasicInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageBasicInfo.Name = "tabPageBasicInfo";
            this.tabPageBasicInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBasicInfo.Size = new System.Drawing.Size(957, 603);
            this.tabPageBasicInfo.TabIndex = 0;
            this.tabPageBasicInfo.Text = "社会保险共有信息";
            this.tabPageBasicInfo.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.txtArrangeWorkStartTime);
            this.panel1.Controls.Add(this.label64);
            this.panel1.Controls.Add(this.chkOutPostFlag);
            this.panel1.Controls.Add(this.picPhoto);
            this.panel1.Controls.Add(this.label63);
            this.panel1.Controls.Add(this.btnPhoto);
            this.panel1.Controls.Add(this.lblForeignerCardType);
            this.panel1.Controls.Add(this.lblForeignerResideNo);
            this.panel1.Controls.Add(this.lblForeignerCardNo);
            this.panel1.Controls.Add(this.txtForeignerResideNo);
            this.panel1.Controls.Add(this.txtForeignerCardNo);
            this.panel1.Controls.Add(this.cboPsnOffiFlag);
            this.panel1.Controls.Add(this.label52);
            this.panel1.Controls.Add(this.cboCountry_NEW);
            this.panel1.Controls.Add(this.label61);
            this.panel1.Controls.Add(this.txtZJHM_NEW);
            this.panel1.Controls.Add(this.label59);
            this.panel1.Controls.Add(this.cboZJLX_NEW);
            this.panel1.Controls.Add(this.label58);
            this.panel1.Controls.Add(this.txtSalary);
            this.panel1.Controls.Add(this.txtCellPhone);
            this.panel1.Controls.Add(this.label48);
            this.panel1.Controls.Add(this.chkshengyu);
            this.panel1.Controls.Add(this.chkgongshang);
            this.panel1.Controls.Add(this.chkshiye);
            this.panel1.Controls.Add(this.chkMedical);
            this.panel1.Controls.Add(this.chkyanglao);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.cboHosp1);
            this.panel1.Controls.Add(this.txtFEELASTTIME);
            this.panel1.Controls.Add(this.txtFEEFIRSTTIME);
            this.panel1.Controls.Add(this.cboPSNDELEFEETYPE);
            this.panel1.Controls.Add(this.cboDEPUTYBANK);
            this.panel1.Controls.Add(this.txtBirth);
            this.panel1.Controls.Add(this.txtWorkDate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cboForeignerCardType);
            this.panel1.Controls.Add(this.cboSex);
            this.panel1.Controls.Add(this.cboHosp2);
            this.panel1.Controls.Add(this.cboHosp3);
            this.panel1.Controls.Add(this.cboHosp5);
            this.panel1.Controls.Add(this.cboHosp4);
            this.panel1.Controls.Add(this.cboTransType);
            this.panel1.Controls.Add(this.cboResident);
            this.panel1.Controls.Add(this.cboEducation);
            this.panel1.Controls.Add(this.cboPsnStatus);
            this.panel1.Controls.Add(this.cboNation);
            this.panel1.Controls.Add(this.cboResidentType);
            this.panel1.Controls.Add(this.cboFeePsnType);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.txtTel);
            this.panel1.Controls.Add(this.txtResidentZip);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label46);
            this.panel1.Controls.Add(this.label39);
            this.panel1.Controls.Add(this.label45);
            this.panel1.Controls.Add(this.label42);
            this.panel1.Controls.Add(this.label44);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.label40);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtZip);
            this.panel1.Controls.Add(this.txtAddress);
            this.panel1.Controls.Add(this.txtLinkManTel);
            this.panel1.Controls.Add(this.txtLinkMan);
            this.panel1.Controls.Add(this.txtDEPUTYBANKACCOUNT);
            this.panel1.Controls.Add(this.txtDEPUTYBANK);
            this.panel1.Controls.Add(this.txtPSNDELEFEEACCOUNT);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.txtIdCard);
            this.panel1.Controls.Add(this.txtResidentAddr);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(951, 597);
            this.panel1.TabIndex = 0;
            // 
            // txtArrangeWorkStartTime
            // 
            this.txtArrangeWorkStartTime.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtArrangeWorkStartTime.Calendar.BoldedDates = new System.DateTime[0];
            this.txtArrangeWorkStartTime.Calendar.ClearText = "&Clear";
            this.txtArrangeWorkStartTime.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtArrangeWorkStartTime.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtArrangeWorkStartTime.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtArrangeWorkStartTime.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtArrangeWorkStartTime.Calendar.TodayText = "&Today";
            this.txtArrangeWorkStartTime.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.txtArrangeWorkStartTime.CustomFormat = "yyyy-MM";
            this.txtArrangeWorkStartTime.EmptyAsNull = true;
            this.txtArrangeWorkStartTime.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtArrangeWorkStartTime.Location = new System.Drawing.Point(722, 424);
            this.txtArrangeWorkStartTime.Name = "txtArrangeWorkStartTime";
            this.txtArrangeWorkStartTime.Size = new System.Drawing.Size(206, 21);
            this.txtArrangeWorkStartTime.TabIndex = 90;
            this.txtArrangeWorkStartTime.Tag = null;
            this.txtArrangeWorkStartTime.UserCultureOverride = false;
            this.txtArrangeWorkStartTime.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(603, 428);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(113, 12);
            this.label64.TabIndex = 89;
            this.label64.Text = "待安排工作开始时间";
            // 
            // chkOutPostFlag
            // 
            this.chkOutPostFlag.AutoSize = true;
            this.chkOutPostFlag.Location = new System.Drawing.Point(474, 10);
            this.chkOutPostFlag.Name = "chkOutPostFlag";
            this.chkOutPostFlag.Size = new System.Drawing.Size(120, 16);
            this.chkOutPostFlag.TabIndex = 88;
            this.chkOutPostFlag.Tag = "1";
            this.chkOutPostFlag.Text = "外埠延期缴费标识";
            this.chkOutPostFlag.UseVisualStyleBackColor = true;
            this.chkOutPostFlag.CheckedChanged += new System.EventHandler(this.chkOutPostFlag_CheckedChanged);
            // 
            // picPhoto
            // 
            this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picPhoto.Location = new System.Drawing.Point(779, 62);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new System.Drawing.Size(106, 134);
            this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPhoto.TabIndex = 85;
            this.picPhoto.TabStop = false;
            this.picPhoto.Tag = "";
            // 
            // label63
            // 
            this.label63.AutoEllipsis = true;
            this.label63.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label63.ForeColor = System.Drawing.Color.Red;
            this.label63.Location = new System.Drawing.Point(675, 8);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(269, 61);
            this.label63.TabIndex = 87;
            this.label63.Text = "该电子照片用于制作社会保障卡，应符合格式要求：本人近期一寸、正面、免冠、彩色、白底、服装与背景的颜色反差要大的电子照片，jpg格式，宽度：358像素，高度：441像素；文件不小于9KB，不大于20KB。";
            // 
            // btnPhoto
            // 
            this.btnPhoto.Location = new System.Drawing.Point(795, 199);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new System.Drawing.Size(74, 21);
            this.btnPhoto.TabIndex = 86;
            this.btnPhoto.Text = "选择照片";
            this.btnPhoto.UseVisualStyleBackColor = true;
            // 
            // lblForeignerCardType
            // 
            this.lblForeignerCardType.AutoSize = true;
            this.lblForeignerCardType.ForeColor = System.Drawing.Color.Blue;
            this.lblForeignerCardType.Location = new System.Drawing.Point(379, 88);
            this.lblForeignerCardType.Name = "lblForeignerCardType";
            this.lblForeignerCardType.Size = new System.Drawing.Size(89, 12);
            this.lblForeignerCardType.TabIndex = 12;
            this.lblForeignerCardType.Text = "外国人证件类型";
            // 
            // lblForeignerResideNo
            // 
            this.lblForeignerResideNo.AutoSize = true;
            this.lblForeignerResideNo.ForeColor = System.Drawing.Color.Blue;
            this.lblForeignerResideNo.Location = new System.Drawing.Point(367, 114);
            this.lblForeignerResideNo.Name = "lblForeignerResideNo";
            this.lblForeignerResideNo.Size = new System.Drawing.Size(101, 12);
            this.lblForeignerResideNo.TabIndex = 16;
            this.lblForeignerResideNo.Text = "外国人居留证号码";
            // 
            // lblForeignerCardNo
            // 
            this.lblForeignerCardNo.AutoSize = true;
            this.lblForeignerCardNo.ForeColor = System.Drawing.Color.Blue;
            this.lblForeignerCardNo.Location = new System.Drawing.Point(60, 114);
            this.lblForeignerCardNo.Name = "lblForeignerCardNo";
            this.lblForeignerCardNo.Size = new System.Drawing.Size(89, 12);
            this.lblForeignerCardNo.TabIndex = 14;
            this.lblForeignerCardNo.Text = "外国人证件号码";
            // 
            // txtForeignerResideNo
            // 
            this.txtForeignerResideNo.Location = new System.Drawing.Point(474, 110);
            this.txtForeignerResideNo.MaxLength = 18;
            this.txtForeignerResideNo.Name = "txtForeignerResideNo";
            this.txtForeignerResideNo.Size = new System.Drawing.Size(195, 21);
            this.txtForeignerResideNo.TabIndex = 17;
            this.txtForeignerResideNo.Tag = null;
            this.txtForeignerResideNo.TextDetached = true;
            // 
            // txtForeignerCardNo
            // 
            this.txtForeignerCardNo.Location = new System.Drawing.Point(155, 110);
            this.txtForeignerCardNo.MaxLength = 18;
            this.txtForeignerCardNo.Name = "txtForeignerCardNo";
            this.txtForeignerCardNo.Size = new System.Drawing.Size(204, 21);
            this.txtForeignerCardNo.TabIndex = 15;
            this.txtForeignerCardNo.Tag = null;
            this.txtForeignerCardNo.TextDetached = true;
            // 
            // cboPsnOffiFlag
            // 
            this.cboPsnOffiFlag.AddItemSeparator = ';';
            this.cboPsnOffiFlag.Caption = "";
            this.cboPsnOffiFlag.CaptionHeight = 17;
            this.cboPsnOffiFlag.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPsnOffiFlag.ColumnCaptionHeight = 18;
            this.cboPsnOffiFlag.ColumnFooterHeight = 18;
            this.cboPsnOffiFlag.ColumnHeaders = false;
            this.cboPsnOffiFlag.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboPsnOffiFlag.ContentHeight = 16;
            this.cboPsnOffiFlag.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboPsnOffiFlag.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboPsnOffiFlag.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPsnOffiFlag.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPsnOffiFlag.EditorHeight = 16;
            this.cboPsnOffiFlag.ExtendRightColumn = true;
            this.cboPsnOffiFlag.Images.Add(((System.Drawing.Image)(resources.GetObject("cboPsnOffiFlag.Images"))));
            this.cboPsnOffiFlag.ItemHeight = 15;
            this.cboPsnOffiFlag.Location = new System.Drawing.Point(209, 4);
            this.cboPsnOffiFlag.MatchEntryTimeout = ((long)(2000));
            this.cboPsnOffiFlag.MaxDropDownItems = ((short)(5));
            this.cboPsnOffiFlag.MaxLength = 32767;
            this.cboPsnOffiFlag.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboPsnOffiFlag.Name = "cboPsnOffiFlag";
            this.cboPsnOffiFlag.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboPsnOffiFlag.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboPsnOffiFlag.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboPsnOffiFlag.Size = new System.Drawing.Size(203, 22);
            this.cboPsnOffiFlag.TabIndex = 1;
            this.cboPsnOffiFlag.PropBag = resources.GetString("cboPsnOffiFlag.PropBag");
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label52.ForeColor = System.Drawing.Color.Blue;
            this.label52.Location = new System.Drawing.Point(38, 8);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(173, 12);
            this.label52.TabIndex = 0;
            this.label52.Text = "公费医疗补充医疗保险补助标识";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCountry_NEW
            // 
            this.cboCountry_NEW.AddItemSeparator = ';';
            this.cboCountry_NEW.AutoDropDown = true;
            this.cboCountry_NEW.Caption = "";
            this.cboCountry_NEW.CaptionHeight = 17;
            this.cboCountry_NEW.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCountry_NEW.ColumnCaptionHeight = 18;
            this.cboCountry_NEW.ColumnFooterHeight = 18;
            this.cboCountry_NEW.ColumnHeaders = false;
            this.cboCountry_NEW.ContentHeight = 16;
            this.cboCountry_NEW.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCountry_NEW.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCountry_NEW.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCountry_NEW.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCountry_NEW.EditorHeight = 16;
            this.cboCountry_NEW.ExtendRightColumn = true;
            this.cboCountry_NEW.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCountry_NEW.Images"))));
            this.cboCountry_NEW.ItemHeight = 15;
            this.cboCountry_NEW.Location = new System.Drawing.Point(155, 57);
            this.cboCountry_NEW.MatchCol = C1.Win.C1List.MatchColEnum.Column2;
            this.cboCountry_NEW.MatchEntryTimeout = ((long)(2000));
            this.cboCountry_NEW.MaxDropDownItems = ((short)(5));
            this.cboCountry_NEW.MaxLength = 32767;
            this.cboCountry_NEW.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCountry_NEW.Name = "cboCountry_NEW";
            this.cboCountry_NEW.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCountry_NEW.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCountry_NEW.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCountry_NEW.Size = new System.Drawing.Size(204, 22);
            this.cboCountry_NEW.TabIndex = 7;
            this.cboCountry_NEW.SelectedValueChanged += new System.EventHandler(this.cboCountry_NEW_SelectedValueChanged);
            this.cboCountry_NEW.PropBag = resources.GetString("cboCountry_NEW.PropBag");
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ForeColor = System.Drawing.Color.Blue;
            this.label61.Location = new System.Drawing.Point(120, 62);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(29, 12);
            this.label61.TabIndex = 6;
            this.label61.Text = "国籍";
            // 
            // txtZJHM_NEW
            // 
            this.txtZJHM_NEW.Location = new System.Drawing.Point(474, 58);
            this.txtZJHM_NEW.MaxLength = 18;
            this.txtZJHM_NEW.Name = "txtZJHM_NEW";
            this.txtZJHM_NEW.Size = new System.Drawing.Size(195, 21);
            this.txtZJHM_NEW.TabIndex = 9;
            this.txtZJHM_NEW.Tag = null;
            this.txtZJHM_NEW.TextDetached = true;
            this.txtZJHM_NEW.Leave += new System.EventHandler(this.txtZJHM_NEW_Leave);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.Color.Blue;
            this.label59.Location = new System.Drawing.Point(415, 60);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(53, 12);
            this.label59.TabIndex = 8;
            this.label59.Text = "证件号码";
            // 
            // cboZJLX_NEW
            // 
            this.cboZJLX_NEW.AddItemSeparator = ';';
            this.cboZJLX_NEW.Caption = "";
            this.cboZJLX_NEW.CaptionHeight = 17;
            this.cboZJLX_NEW.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboZJLX_NEW.ColumnCaptionHeight = 18;
            this.cboZJLX_NEW.ColumnFooterHeight = 18;
            this.cboZJLX_NEW.ColumnHeaders = false;
            this.cboZJLX_NEW.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboZJLX_NEW.ContentHeight = 16;
            this.cboZJLX_NEW.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboZJLX_NEW.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboZJLX_NEW.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboZJLX_NEW.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboZJLX_NEW.EditorHeight = 16;
            this.cboZJLX_NEW.ExtendRightColumn = true;
            this.cboZJLX_NEW.Images.Add(((System.Drawing.Image)(resources.GetObject("cboZJLX_NEW.Images"))));
            this.cboZJLX_NEW.ItemHeight = 15;
            this.cboZJLX_NEW.Location = new System.Drawing.Point(474, 33);
            this.cboZJLX_NEW.MatchEntryTimeout = ((long)(2000));
            this.cboZJLX_NEW.MaxDropDownItems = ((short)(5));
            this.cboZJLX_NEW.MaxLength = 32767;
            this.cboZJLX_NEW.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboZJLX_NEW.Name = "cboZJLX_NEW";
            this.cboZJLX_NEW.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboZJLX_NEW.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboZJLX_NEW.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboZJLX_NEW.Size = new System.Drawing.Size(195, 22);
            this.cboZJLX_NEW.TabIndex = 5;
            this.cboZJLX_NEW.SelectedValueChanged += new System.EventHandler(this.cboZJLX_NEW_SelectedValueChanged);
            this.cboZJLX_NEW.PropBag = resources.GetString("cboZJLX_NEW.PropBag");
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = System.Drawing.Color.Blue;
            this.label58.Location = new System.Drawing.Point(415, 38);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(53, 12);
            this.label58.TabIndex = 4;
            this.label58.Text = "证件类型";
            // 
            // txtSalary
            // 
            this.txtSalary.CustomFormat = "#######0.00";
            this.txtSalary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSalary.Location = new System.Drawing.Point(155, 189);
            this.txtSalary.MaxLength = 8;
            this.txtSalary.Name = "txtSalary";
            this.txtSalary.Size = new System.Drawing.Size(204, 21);
            this.txtSalary.TabIndex = 27;
            this.txtSalary.Tag = null;
            this.txtSalary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSalary.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Near;
            this.txtSalary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.Location = new System.Drawing.Point(153, 350);
            this.txtCellPhone.MaxLength = 11;
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Size = new System.Drawing.Size(161, 21);
            this.txtCellPhone.TabIndex = 55;
            this.txtCellPhone.Tag = null;
            this.txtCellPhone.TextDetached = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(78, 354);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(65, 12);
            this.label48.TabIndex = 54;
            this.label48.Text = "参保人手机";
            // 
            // chkshengyu
            // 
            this.chkshengyu.AutoSize = true;
            this.chkshengyu.Checked = true;
            this.chkshengyu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkshengyu.Location = new System.Drawing.Point(763, 249);
            this.chkshengyu.Name = "chkshengyu";
            this.chkshengyu.Size = new System.Drawing.Size(72, 16);
            this.chkshengyu.TabIndex = 40;
            this.chkshengyu.Tag = "1";
            this.chkshengyu.Text = "生育保险";
            this.chkshengyu.UseVisualStyleBackColor = true;
            this.chkshengyu.Visible = false;
            // 
            // chkgongshang
            // 
            this.chkgongshang.AutoSize = true;
            this.chkgongshang.Checked = true;
            this.chkgongshang.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkgongshang.Location = new System.Drawing.Point(468, 249);
            this.chkgongshang.Name = "chkgongshang";
            this.chkgongshang.Size = new System.Drawing.Size(72, 16);
            this.chkgongshang.TabIndex = 39;
            this.chkgongshang.Tag = "1";
            this.chkgongshang.Text = "工伤保险";
            this.chkgongshang.UseVisualStyleBackColor = true;
            this.chkgongshang.Visible = false;
            // 
            // chkshiye
            // 
            this.chkshiye.AutoSize = true;
            this.chkshiye.Checked = true;
            this.chkshiye.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkshiye.Location = new System.Drawing.Point(321, 249);
            this.chkshiye.Name = "chkshiye";
            this.chkshiye.Size = new System.Drawing.Size(72, 16);
            this.chkshiye.TabIndex = 38;
            this.chkshiye.Tag = "1";
            this.chkshiye.Text = "失业保险";
            this.chkshiye.UseVisualStyleBackColor = true;
            this.chkshiye.Visible = false;
            // 
            // chkMedical
            // 
            this.chkMedical.AutoSize = true;
            this.chkMedical.Checked = true;
            this.chkMedical.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMedical.Location = new System.Drawing.Point(155, 249);
            this.chkMedical.Name = "chkMedical";
            this.chkMedical.Size = new System.Drawing.Size(96, 16);
            this.chkMedical.TabIndex = 41;
            this.chkMedical.Tag = "1";
            this.chkMedical.Text = "基本医疗保险";
            this.chkMedical.UseVisualStyleBackColor = true;
            // 
            // chkyanglao
            // 
            this.chkyanglao.AutoSize = true;
            this.chkyanglao.Checked = true;
            this.chkyanglao.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkyanglao.Location = new System.Drawing.Point(620, 249);
            this.chkyanglao.Name = "chkyanglao";
            this.chkyanglao.Size = new System.Drawing.Size(96, 16);
            this.chkyanglao.TabIndex = 37;
            this.chkyanglao.Tag = "1";
            this.chkyanglao.Text = "基本养老保险";
            this.chkyanglao.UseVisualStyleBackColor = true;
            this.chkyanglao.Visible = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.ForeColor = System.Drawing.Color.Blue;
            this.label37.Location = new System.Drawing.Point(78, 253);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(65, 12);
            this.label37.TabIndex = 36;
            this.label37.Text = "参加险种：";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboHosp1
            // 
            this.cboHosp1.AddItemSeparator = ';';
            this.cboHosp1.AutoDropDown = true;
            this.cboHosp1.Caption = "";
            this.cboHosp1.CaptionHeight = 17;
            this.cboHosp1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHosp1.ColumnCaptionHeight = 18;
            this.cboHosp1.ColumnFooterHeight = 18;
            this.cboHosp1.ColumnHeaders = false;
            this.cboHosp1.ContentHeight = 16;
            this.cboHosp1.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHosp1.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.AbsoluteLeft;
            this.cboHosp1.DropMode = C1.Win.C1List.DropModeEnum.Auto;
            this.cboHosp1.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHosp1.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHosp1.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHosp1.EditorHeight = 16;
            this.cboHosp1.ExtendRightColumn = true;
            this.cboHosp1.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHosp1.Images"))));
            this.cboHosp1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cboHosp1.ItemHeight = 15;
            this.cboHosp1.Location = new System.Drawing.Point(153, 447);
            this.cboHosp1.MatchEntryTimeout = ((long)(2000));
            this.cboHosp1.MaxDropDownItems = ((short)(5));
            this.cboHosp1.MaxLength = 32767;
            this.cboHosp1.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHosp1.Name = "cboHosp1";
            this.cboHosp1.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHosp1.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHosp1.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHosp1.Size = new System.Drawing.Size(778, 22);
            this.cboHosp1.TabIndex = 76;
            this.cboHosp1.PropBag = resources.GetString("cboHosp1.PropBag");
            // 
            // txtFEELASTTIME
            // 
            this.txtFEELASTTIME.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtFEELASTTIME.Calendar.BoldedDates = new System.DateTime[0];
            this.txtFEELASTTIME.Calendar.ClearText = "&Clear";
            this.txtFEELASTTIME.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFEELASTTIME.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtFEELASTTIME.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtFEELASTTIME.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtFEELASTTIME.Calendar.TodayText = "&Today";
            this.txtFEELASTTIME.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.txtFEELASTTIME.CustomFormat = "yyyy-MM";
            this.txtFEELASTTIME.EmptyAsNull = true;
            this.txtFEELASTTIME.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtFEELASTTIME.Location = new System.Drawing.Point(435, 425);
            this.txtFEELASTTIME.Name = "txtFEELASTTIME";
            this.txtFEELASTTIME.Size = new System.Drawing.Size(148, 21);
            this.txtFEELASTTIME.TabIndex = 74;
            this.txtFEELASTTIME.Tag = null;
            this.txtFEELASTTIME.UserCultureOverride = false;
            this.txtFEELASTTIME.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtFEELASTTIME.TextChanged += new System.EventHandler(this.c1DateEdit_TextChanged);
            // 
            // txtFEEFIRSTTIME
            // 
            this.txtFEEFIRSTTIME.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtFEEFIRSTTIME.Calendar.BoldedDates = new System.DateTime[0];
            this.txtFEEFIRSTTIME.Calendar.ClearText = "&Clear";
            this.txtFEEFIRSTTIME.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFEEFIRSTTIME.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtFEEFIRSTTIME.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtFEEFIRSTTIME.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtFEEFIRSTTIME.Calendar.TodayText = "&Today";
            this.txtFEEFIRSTTIME.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.txtFEEFIRSTTIME.CustomFormat = "yyyy-MM";
            this.txtFEEFIRSTTIME.EditFormat.EmptyAsNull = false;
            this.txtFEEFIRSTTIME.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat 
            | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.txtFEEFIRSTTIME.EmptyAsNull = true;
            this.txtFEEFIRSTTIME.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtFEEFIRSTTIME.Location = new System.Drawing.Point(152, 425);
            this.txtFEEFIRSTTIME.Name = "txtFEEFIRSTTIME";
            this.txtFEEFIRSTTIME.Size = new System.Drawing.Size(138, 21);
            this.txtFEEFIRSTTIME.TabIndex = 72;
            this.txtFEEFIRSTTIME.Tag = null;
            this.txtFEEFIRSTTIME.UserCultureOverride = false;
            this.txtFEEFIRSTTIME.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtFEEFIRSTTIME.TextChanged += new System.EventHandler(this.c1DateEdit_TextChanged);
            // 
            // cboPSNDELEFEETYPE
            // 
            this.cboPSNDELEFEETYPE.AddItemSeparator = ';';
            this.cboPSNDELEFEETYPE.Caption = "";
            this.cboPSNDELEFEETYPE.CaptionHeight = 17;
            this.cboPSNDELEFEETYPE.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPSNDELEFEETYPE.ColumnCaptionHeight = 18;
            this.cboPSNDELEFEETYPE.ColumnFooterHeight = 18;
            this.cboPSNDELEFEETYPE.ColumnHeaders = false;
            this.cboPSNDELEFEETYPE.ContentHeight = 16;
            this.cboPSNDELEFEETYPE.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboPSNDELEFEETYPE.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboPSNDELEFEETYPE.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPSNDELEFEETYPE.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPSNDELEFEETYPE.EditorHeight = 16;
            this.cboPSNDELEFEETYPE.ExtendRightColumn = true;
            this.cboPSNDELEFEETYPE.Images.Add(((System.Drawing.Image)(resources.GetObject("cboPSNDELEFEETYPE.Images"))));
            this.cboPSNDELEFEETYPE.ItemHeight = 15;
            this.cboPSNDELEFEETYPE.Location = new System.Drawing.Point(435, 400);
            this.cboPSNDELEFEETYPE.MatchEntryTimeout = ((long)(2000));
            this.cboPSNDELEFEETYPE.MaxDropDownItems = ((short)(5));
            this.cboPSNDELEFEETYPE.MaxLength = 32767;
            this.cboPSNDELEFEETYPE.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboPSNDELEFEETYPE.Name = "cboPSNDELEFEETYPE";
            this.cboPSNDELEFEETYPE.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboPSNDELEFEETYPE.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboPSNDELEFEETYPE.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboPSNDELEFEETYPE.Size = new System.Drawing.Size(148, 22);
            this.cboPSNDELEFEETYPE.TabIndex = 68;
            this.cboPSNDELEFEETYPE.SelectedValueChanged += new System.EventHandler(this.cboPSNDELEFEETYPE_SelectedValueChanged);
            this.cboPSNDELEFEETYPE.PropBag = resources.GetString("cboPSNDELEFEETYPE.PropBag");
            // 
            // cboDEPUTYBANK
            // 
            this.cboDEPUTYBANK.AddItemSeparator = ';';
            this.cboDEPUTYBANK.Caption = "";
            this.cboDEPUTYBANK.CaptionHeight = 17;
            this.cboDEPUTYBANK.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboDEPUTYBANK.ColumnCaptionHeight = 18;
            this.cboDEPUTYBANK.ColumnFooterHeight = 18;
            this.cboDEPUTYBANK.ColumnHeaders = false;
            this.cboDEPUTYBANK.ContentHeight = 16;
            this.cboDEPUTYBANK.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboDEPUTYBANK.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboDEPUTYBANK.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboDEPUTYBANK.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDEPUTYBANK.EditorHeight = 16;
            this.cboDEPUTYBANK.ExtendRightColumn = true;
            this.cboDEPUTYBANK.Images.Add(((System.Drawing.Image)(resources.GetObject("cboDEPUTYBANK.Images"))));
            this.cboDEPUTYBANK.ItemHeight = 15;
            this.cboDEPUTYBANK.Location = new System.Drawing.Point(153, 374);
            this.cboDEPUTYBANK.MatchEntryTimeout = ((long)(2000));
            this.cboDEPUTYBANK.MaxDropDownItems = ((short)(5));
            this.cboDEPUTYBANK.MaxLength = 32767;
            this.cboDEPUTYBANK.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboDEPUTYBANK.Name = "cboDEPUTYBANK";
            this.cboDEPUTYBANK.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboDEPUTYBANK.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboDEPUTYBANK.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboDEPUTYBANK.Size = new System.Drawing.Size(243, 22);
            this.cboDEPUTYBANK.TabIndex = 61;
            this.cboDEPUTYBANK.SelectedValueChanged += new System.EventHandler(this.cboDEPUTYBANK_SelectedValueChanged);
            this.cboDEPUTYBANK.PropBag = resources.GetString("cboDEPUTYBANK.PropBag");
            // 
            // txtBirth
            // 
            this.txtBirth.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtBirth.Calendar.BoldedDates = new System.DateTime[0];
            this.txtBirth.Calendar.ClearText = "&Clear";
            this.txtBirth.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBirth.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtBirth.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtBirth.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtBirth.Calendar.TodayText = "&Today";
            this.txtBirth.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.txtBirth.CustomFormat = "yyyy-MM-dd";
            this.txtBirth.Enabled = false;
            this.txtBirth.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtBirth.Location = new System.Drawing.Point(474, 134);
            this.txtBirth.Name = "txtBirth";
            this.txtBirth.Size = new System.Drawing.Size(195, 21);
            this.txtBirth.TabIndex = 21;
            this.txtBirth.Tag = null;
            this.txtBirth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtBirth.ValueChanged += new System.EventHandler(this.AgeAndSex_ValueChanged);
            this.txtBirth.Validated += new System.EventHandler(this.txtBirth_Validated);
            // 
            // txtWorkDate
            // 
            this.txtWorkDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtWorkDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtWorkDate.Calendar.ClearText = "&Clear";
            this.txtWorkDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWorkDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtWorkDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtWorkDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtWorkDate.Calendar.TodayText = "&Today";
            this.txtWorkDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.txtWorkDate.CustomFormat = "yyyy-MM-dd";
            this.txtWorkDate.EmptyAsNull = true;
            this.txtWorkDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWorkDate.Location = new System.Drawing.Point(763, 222);
            this.txtWorkDate.Name = "txtWorkDate";
            this.txtWorkDate.Size = new System.Drawing.Size(168, 21);
            this.txtWorkDate.TabIndex = 35;
            this.txtWorkDate.Tag = null;
            this.txtWorkDate.UserCultureOverride = false;
            this.txtWorkDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtWorkDate.TextChanged += new System.EventHandler(this.c1DateEdit_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 193);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 26;
            this.label2.Text = "申报月均工资收入";
            // 
            // cboForeignerCardType
            // 
            this.cboForeignerCardType.AddItemSeparator = ';';
            this.cboForeignerCardType.Caption = "";
            this.cboForeignerCardType.CaptionHeight = 17;
            this.cboForeignerCardType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboForeignerCardType.ColumnCaptionHeight = 18;
            this.cboForeignerCardType.ColumnFooterHeight = 18;
            this.cboForeignerCardType.ColumnHeaders = false;
            this.cboForeignerCardType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboForeignerCardType.ContentHeight = 16;
            this.cboForeignerCardType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboForeignerCardType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboForeignerCardType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboForeignerCardType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboForeignerCardType.EditorHeight = 16;
            this.cboForeignerCardType.ExtendRightColumn = true;
            this.cboForeignerCardType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboForeignerCardType.Images"))));
            this.cboForeignerCardType.ItemHeight = 15;
            this.cboForeignerCardType.Location = new System.Drawing.Point(474, 84);
            this.cboForeignerCardType.MatchEntryTimeout = ((long)(2000));
            this.cboForeignerCardType.MaxDropDownItems = ((short)(5));
            this.cboForeignerCardType.MaxLength = 32767;
            this.cboForeignerCardType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboForeignerCardType.Name = "cboForeignerCardType";
            this.cboForeignerCardType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboForeignerCardType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboForeignerCardType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboForeignerCardType.Size = new System.Drawing.Size(195, 22);
            this.cboForeignerCardType.TabIndex = 13;
            this.cboForeignerCardType.SelectedValueChanged += new System.EventHandler(this.cboForeignerCardType_SelectedValueChanged);
            this.cboForeignerCardType.PropBag = resources.GetString("cboForeignerCardType.PropBag");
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
            this.cboSex.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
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
            this.cboSex.Location = new System.Drawing.Point(155, 133);
            this.cboSex.MatchEntryTimeout = ((long)(2000));
            this.cboSex.MaxDropDownItems = ((short)(5));
            this.cboSex.MaxLength = 32767;
            this.cboSex.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSex.Name = "cboSex";
            this.cboSex.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboSex.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSex.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSex.Size = new System.Drawing.Size(204, 22);
            this.cboSex.TabIndex = 19;
            this.cboSex.SelectedValueChanged += new System.EventHandler(this.AgeAndSex_ValueChanged);
            this.cboSex.Validated += new System.EventHandler(this.cboSex_Validated);
            this.cboSex.PropBag = resources.GetString("cboSex.PropBag");
            // 
            // cboHosp2
            // 
            this.cboHosp2.AddItemSeparator = ';';
            this.cboHosp2.Caption = "";
            this.cboHosp2.CaptionHeight = 17;
            this.cboHosp2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHosp2.ColumnCaptionHeight = 18;
            this.cboHosp2.ColumnFooterHeight = 18;
            this.cboHosp2.ColumnHeaders = false;
            this.cboHosp2.ContentHeight = 16;
            this.cboHosp2.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHosp2.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHosp2.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHosp2.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHosp2.EditorHeight = 16;
            this.cboHosp2.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHosp2.Images"))));
            this.cboHosp2.ItemHeight = 15;
            this.cboHosp2.Location = new System.Drawing.Point(153, 474);
            this.cboHosp2.MatchEntryTimeout = ((long)(2000));
            this.cboHosp2.MaxDropDownItems = ((short)(5));
            this.cboHosp2.MaxLength = 32767;
            this.cboHosp2.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHosp2.Name = "cboHosp2";
            this.cboHosp2.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHosp2.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHosp2.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHosp2.Size = new System.Drawing.Size(778, 22);
            this.cboHosp2.TabIndex = 78;
            this.cboHosp2.PropBag = resources.GetString("cboHosp2.PropBag");
            // 
            // cboHosp3
            // 
            this.cboHosp3.AddItemSeparator = ';';
            this.cboHosp3.Caption = "";
            this.cboHosp3.CaptionHeight = 17;
            this.cboHosp3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHosp3.ColumnCaptionHeight = 18;
            this.cboHosp3.ColumnFooterHeight = 18;
            this.cboHosp3.ColumnHeaders = false;
            this.cboHosp3.ContentHeight = 16;
            this.cboHosp3.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHosp3.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHosp3.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHosp3.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHosp3.EditorHeight = 16;
            this.cboHosp3.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHosp3.Images"))));
            this.cboHosp3.ItemHeight = 15;
            this.cboHosp3.Location = new System.Drawing.Point(153, 500);
            this.cboHosp3.MatchEntryTimeout = ((long)(2000));
            this.cboHosp3.MaxDropDownItems = ((short)(5));
            this.cboHosp3.MaxLength = 32767;
            this.cboHosp3.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHosp3.Name = "cboHosp3";
            this.cboHosp3.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHosp3.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHosp3.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHosp3.Size = new System.Drawing.Size(778, 22);
            this.cboHosp3.TabIndex = 80;
            this.cboHosp3.PropBag = resources.GetString("cboHosp3.PropBag");
            // 
            // cboHosp5
            // 
            this.cboHosp5.AddItemSeparator = ';';
            this.cboHosp5.Caption = "";
            this.cboHosp5.CaptionHeight = 17;
            this.cboHosp5.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHosp5.ColumnCaptionHeight = 18;
            this.cboHosp5.ColumnFooterHeight = 18;
            this.cboHosp5.ColumnHeaders = false;
            this.cboHosp5.ContentHeight = 16;
            this.cboHosp5.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHosp5.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHosp5.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHosp5.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHosp5.EditorHeight = 16;
            this.cboHosp5.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHosp5.Images"))));
            this.cboHosp5.ItemHeight = 15;
            this.cboHosp5.Location = new System.Drawing.Point(153, 553);
            this.cboHosp5.MatchEntryTimeout = ((long)(2000));
            this.cboHosp5.MaxDropDownItems = ((short)(5));
            this.cboHosp5.MaxLength = 32767;
            this.cboHosp5.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHosp5.Name = "cboHosp5";
            this.cboHosp5.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHosp5.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHosp5.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHosp5.Size = new System.Drawing.Size(778, 22);
            this.cboHosp5.TabIndex = 84;
            this.cboHosp5.Visible = false;
            this.cboHosp5.PropBag = resources.GetString("cboHosp5.PropBag");
            // 
            // cboHosp4
            // 
            this.cboHosp4.AddItemSeparator = ';';
            this.cboHosp4.Caption = "";
            this.cboHosp4.CaptionHeight = 17;
            this.cboHosp4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHosp4.ColumnCaptionHeight = 18;
            this.cboHosp4.ColumnFooterHeight = 18;
            this.cboHosp4.ColumnHeaders = false;
            this.cboHosp4.ContentHeight = 16;
            this.cboHosp4.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHosp4.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHosp4.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHosp4.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHosp4.EditorHeight = 16;
            this.cboHosp4.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHosp4.Images"))));
            this.cboHosp4.ItemHeight = 15;
            this.cboHosp4.Location = new System.Drawing.Point(153, 526);
            this.cboHosp4.MatchEntryTimeout = ((long)(2000));
            this.cboHosp4.MaxDropDownItems = ((short)(5));
            this.cboHosp4.MaxLength = 32767;
            this.cboHosp4.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHosp4.Name = "cboHosp4";
            this.cboHosp4.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHosp4.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHosp4.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHosp4.Size = new System.Drawing.Size(778, 22);
            this.cboHosp4.TabIndex = 82;
            this.cboHosp4.PropBag = resources.GetString("cboHosp4.PropBag");
            // 
            // cboTransType
            // 
            this.cboTransType.AddItemSeparator = ';';
            this.cboTransType.Caption = "";
            this.cboTransType.CaptionHeight = 17;
            this.cboTransType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboTransType.ColumnCaptionHeight = 18;
            this.cboTransType.ColumnFooterHeight = 18;
            this.cboTransType.ColumnHeaders = false;
            this.cboTransType.ContentHeight = 16;
            this.cboTransType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboTransType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboTransType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboTransType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboTransType.EditorHeight = 16;
            this.cboTransType.ExtendRightColumn = true;
            this.cboTransType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboTransType.Images"))));
            this.cboTransType.ItemHeight = 15;
            this.cboTransType.Location = new System.Drawing.Point(152, 400);
            this.cboTransType.MatchEntryTimeout = ((long)(2000));
            this.cboTransType.MaxDropDownItems = ((short)(5));
            this.cboTransType.MaxLength = 32767;
            this.cboTransType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboTransType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboTransType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboTransType.Size = new System.Drawing.Size(138, 22);
            this.cboTransType.TabIndex = 66;
            this.cboTransType.SelectedValueChanged += new System.EventHandler(this.cboTransType_SelectedValueChanged);
            this.cboTransType.PropBag = resources.GetString("cboTransType.PropBag");
            // 
            // cboResident
            // 
            this.cboResident.AddItemSeparator = ';';
            this.cboResident.Caption = "";
            this.cboResident.CaptionHeight = 17;
            this.cboResident.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboResident.ColumnCaptionHeight = 18;
            this.cboResident.ColumnFooterHeight = 18;
            this.cboResident.ColumnHeaders = false;
            this.cboResident.ContentHeight = 16;
            this.cboResident.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboResident.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboResident.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboResident.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboResident.EditorHeight = 16;
            this.cboResident.Images.Add(((System.Drawing.Image)(resources.GetObject("cboResident.Images"))));
            this.cboResident.ItemHeight = 15;
            this.cboResident.Location = new System.Drawing.Point(152, 272);
            this.cboResident.MatchEntryTimeout = ((long)(2000));
            this.cboResident.MaxDropDownItems = ((short)(5));
            this.cboResident.MaxLength = 32767;
            this.cboResident.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboResident.Name = "cboResident";
            this.cboResident.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboResident.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboResident.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboResident.Size = new System.Drawing.Size(327, 22);
            this.cboResident.TabIndex = 43;
            this.cboResident.PropBag = resources.GetString("cboResident.PropBag");
            // 
            // cboEducation
            // 
            this.cboEducation.AddItemSeparator = ';';
            this.cboEducation.Caption = "";
            this.cboEducation.CaptionHeight = 17;
            this.cboEducation.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboEducation.ColumnCaptionHeight = 18;
            this.cboEducation.ColumnFooterHeight = 18;
            this.cboEducation.ColumnHeaders = false;
            this.cboEducation.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboEducation.ContentHeight = 16;
            this.cboEducation.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboEducation.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboEducation.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboEducation.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboEducation.EditorHeight = 16;
            this.cboEducation.ExtendRightColumn = true;
            this.cboEducation.Images.Add(((System.Drawing.Image)(resources.GetObject("cboEducation.Images"))));
            this.cboEducation.ItemHeight = 15;
            this.cboEducation.Location = new System.Drawing.Point(155, 221);
            this.cboEducation.MatchEntryTimeout = ((long)(2000));
            this.cboEducation.MaxDropDownItems = ((short)(5));
            this.cboEducation.MaxLength = 32767;
            this.cboEducation.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboEducation.Name = "cboEducation";
            this.cboEducation.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboEducation.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboEducation.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboEducation.Size = new System.Drawing.Size(204, 22);
            this.cboEducation.TabIndex = 31;
            this.cboEducation.PropBag = resources.GetString("cboEducation.PropBag");
            // 
            // cboPsnStatus
            // 
            this.cboPsnStatus.AddItemSeparator = ';';
            this.cboPsnStatus.Caption = "";
            this.cboPsnStatus.CaptionHeight = 17;
            this.cboPsnStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPsnStatus.ColumnCaptionHeight = 18;
            this.cboPsnStatus.ColumnFooterHeight = 18;
            this.cboPsnStatus.ColumnHeaders = false;
            this.cboPsnStatus.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboPsnStatus.ContentHeight = 16;
            this.cboPsnStatus.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboPsnStatus.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboPsnStatus.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPsnStatus.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPsnStatus.EditorHeight = 16;
            this.cboPsnStatus.ExtendRightColumn = true;
            this.cboPsnStatus.Images.Add(((System.Drawing.Image)(resources.GetObject("cboPsnStatus.Images"))));
            this.cboPsnStatus.ItemHeight = 15;
            this.cboPsnStatus.Location = new System.Drawing.Point(474, 223);
            this.cboPsnStatus.MatchEntryTimeout = ((long)(2000));
            this.cboPsnStatus.MaxDropDownItems = ((short)(5));
            this.cboPsnStatus.MaxLength = 32767;
            this.cboPsnStatus.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboPsnStatus.Name = "cboPsnStatus";
            this.cboPsnStatus.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboPsnStatus.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboPsnStatus.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboPsnStatus.Size = new System.Drawing.Size(195, 22);
            this.cboPsnStatus.TabIndex = 33;
            this.cboPsnStatus.PropBag = resources.GetString("cboPsnStatus.PropBag");
            // 
            // cboNation
            // 
            this.cboNation.AddItemSeparator = ';';
            this.cboNation.Caption = "";
            this.cboNation.CaptionHeight = 17;
            this.cboNation.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboNation.ColumnCaptionHeight = 18;
            this.cboNation.ColumnFooterHeight = 18;
            this.cboNation.ColumnHeaders = false;
            this.cboNation.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboNation.ContentHeight = 16;
            this.cboNation.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboNation.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboNation.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboNation.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboNation.EditorHeight = 16;
            this.cboNation.ExtendRightColumn = true;
            this.cboNation.Images.Add(((System.Drawing.Image)(resources.GetObject("cboNation.Images"))));
            this.cboNation.ItemHeight = 15;
            this.cboNation.Location = new System.Drawing.Point(155, 161);
            this.cboNation.MatchEntryTimeout = ((long)(2000));
            this.cboNation.MaxDropDownItems = ((short)(5));
            this.cboNation.MaxLength = 32767;
            this.cboNation.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboNation.Name = "cboNation";
            this.cboNation.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboNation.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboNation.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboNation.Size = new System.Drawing.Size(204, 22);
            this.cboNation.TabIndex = 23;
            this.cboNation.PropBag = resources.GetString("cboNation.PropBag");
            // 
            // cboResidentType
            // 
            this.cboResidentType.AddItemSeparator = ';';
            this.cboResidentType.Caption = "";
            this.cboResidentType.CaptionHeight = 17;
            this.cboResidentType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboResidentType.ColumnCaptionHeight = 18;
            this.cboResidentType.ColumnFooterHeight = 18;
            this.cboResidentType.ColumnHeaders = false;
            this.cboResidentType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboResidentType.ContentHeight = 16;
            this.cboResidentType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboResidentType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboResidentType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboResidentType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboResidentType.EditorHeight = 16;
            this.cboResidentType.ExtendRightColumn = true;
            this.cboResidentType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboResidentType.Images"))));
            this.cboResidentType.ItemHeight = 15;
            this.cboResidentType.Location = new System.Drawing.Point(474, 186);
            this.cboResidentType.MatchEntryTimeout = ((long)(2000));
            this.cboResidentType.MaxDropDownItems = ((short)(5));
            this.cboResidentType.MaxLength = 32767;
            this.cboResidentType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboResidentType.Name = "cboResidentType";
            this.cboResidentType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboResidentType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboResidentType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboResidentType.Size = new System.Drawing.Size(195, 22);
            this.cboResidentType.TabIndex = 29;
            this.cboResidentType.PropBag = resources.GetString("cboResidentType.PropBag");
            // 
            // cboFeePsnType
            // 
            this.cboFeePsnType.AddItemSeparator = ';';
            this.cboFeePsnType.Caption = "";
            this.cboFeePsnType.CaptionHeight = 17;
            this.cboFeePsnType.CellTips = C1.Win.C1List.CellTipEnum.DataColumn;
            this.cboFeePsnType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboFeePsnType.ColumnCaptionHeight = 18;
            this.cboFeePsnType.ColumnFooterHeight = 18;
            this.cboFeePsnType.ColumnHeaders = false;
            this.cboFeePsnType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboFeePsnType.ContentHeight = 16;
            this.cboFeePsnType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboFeePsnType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboFeePsnType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboFeePsnType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFeePsnType.EditorHeight = 16;
            this.cboFeePsnType.ExtendRightColumn = true;
            this.cboFeePsnType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboFeePsnType.Images"))));
            this.cboFeePsnType.ItemHeight = 15;
            this.cboFeePsnType.Location = new System.Drawing.Point(474, 160);
            this.cboFeePsnType.MatchEntryTimeout = ((long)(2000));
            this.cboFeePsnType.MaxDropDownItems = ((short)(5));
            this.cboFeePsnType.MaxLength = 32767;
            this.cboFeePsnType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboFeePsnType.Name = "cboFeePsnType";
            this.cboFeePsnType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboFeePsnType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboFeePsnType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboFeePsnType.Size = new System.Drawing.Size(195, 22);
            this.cboFeePsnType.TabIndex = 25;
            this.cboFeePsnType.SelectedValueChanged += new System.EventHandler(this.cboFeePsnType_SelectedValueChanged);
            this.cboFeePsnType.PropBag = resources.GetString("cboFeePsnType.PropBag");
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.Blue;
            this.label36.Location = new System.Drawing.Point(498, 278);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(89, 12);
            this.label36.TabIndex = 44;
            this.label36.Text = "参保人联系电话";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Blue;
            this.label32.Location = new System.Drawing.Point(590, 303);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(113, 12);
            this.label32.TabIndex = 48;
            this.label32.Text = "户口所在地邮政编码";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(592, 273);
            this.txtTel.MaxLength = 20;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(336, 21);
            this.txtTel.TabIndex = 45;
            this.txtTel.Tag = null;
            this.txtTel.TextDetached = true;
            this.txtTel.Validating += new System.ComponentModel.CancelEventHandler(this.txtTel_Validating);
            // 
            // txtResidentZip
            // 
            this.txtResidentZip.Location = new System.Drawing.Point(722, 298);
            this.txtResidentZip.MaxLength = 6;
            this.txtResidentZip.Name = "txtResidentZip";
            this.txtResidentZip.Size = new System.Drawing.Size(206, 21);
            this.txtResidentZip.TabIndex = 49;
            this.txtResidentZip.Tag = null;
            this.txtResidentZip.TextDetached = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(60, 558);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(83, 12);
            this.label35.TabIndex = 83;
            this.label35.Text = "定点医疗机构5";
            this.label35.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(60, 532);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(83, 12);
            this.label30.TabIndex = 81;
            this.label30.Text = "定点医疗机构4";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Blue;
            this.label31.Location = new System.Drawing.Point(60, 479);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(83, 12);
            this.label31.TabIndex = 77;
            this.label31.Text = "定点医疗机构2";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Blue;
            this.label18.Location = new System.Drawing.Point(120, 36);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "姓名";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(42, 278);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(101, 12);
            this.label33.TabIndex = 42;
            this.label33.Text = "户口所在区县街乡";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Blue;
            this.label17.Location = new System.Drawing.Point(415, 228);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 32;
            this.label17.Text = "个人身份";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(96, 226);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 30;
            this.label6.Text = "文化程度";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Blue;
            this.label16.Location = new System.Drawing.Point(120, 165);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 22;
            this.label16.Text = "民族";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(415, 138);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 20;
            this.label9.Text = "出生日期";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Blue;
            this.label15.Location = new System.Drawing.Point(614, 329);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 12);
            this.label15.TabIndex = 52;
            this.label15.Text = "居住地邮政编码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(42, 329);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 50;
            this.label4.Text = "居住地(联系)地址";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(155, 32);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(204, 21);
            this.txtName.TabIndex = 3;
            this.txtName.Tag = null;
            this.txtName.TextDetached = true;
            this.txtName.TrimStart = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Blue;
            this.label14.Location = new System.Drawing.Point(120, 138);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 18;
            this.label14.Text = "性别";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(638, 354);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(65, 12);
            this.label38.TabIndex = 58;
            this.label38.Text = "联系人电话";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(332, 354);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 56;
            this.label1.Text = "联系人姓名";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(354, 405);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(77, 12);
            this.label46.TabIndex = 67;
            this.label46.Text = "个人银行名称";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(78, 404);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(65, 12);
            this.label39.TabIndex = 65;
            this.label39.Text = "农转非类别";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(307, 428);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(125, 12);
            this.label45.TabIndex = 73;
            this.label45.Text = "社会保险补助截止时间";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Blue;
            this.label42.Location = new System.Drawing.Point(499, 378);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(101, 12);
            this.label42.TabIndex = 63;
            this.label42.Text = "委托代发银行账号";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(18, 428);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(125, 12);
            this.label44.TabIndex = 71;
            this.label44.Text = "社会保险补助开始时间";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(639, 406);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(77, 12);
            this.label43.TabIndex = 69;
            this.label43.Text = "个人银行账号";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Blue;
            this.label40.Location = new System.Drawing.Point(42, 378);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(101, 12);
            this.label40.TabIndex = 60;
            this.label40.Text = "委托代发银行名称";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Location = new System.Drawing.Point(54, 303);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 12);
            this.label13.TabIndex = 46;
            this.label13.Text = "户口所在地地址";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(72, 87);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "公民身份号码";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(680, 225);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 34;
            this.label5.Text = "参加工作日期";
            // 
            // txtZip
            // 
            this.txtZip.Location = new System.Drawing.Point(722, 326);
            this.txtZip.MaxLength = 6;
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new System.Drawing.Size(206, 21);
            this.txtZip.TabIndex = 53;
            this.txtZip.Tag = null;
            this.txtZip.TextDetached = true;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(153, 325);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(434, 21);
            this.txtAddress.TabIndex = 51;
            this.txtAddress.Tag = null;
            this.txtAddress.TextDetached = true;
            // 
            // txtLinkManTel
            // 
            this.txtLinkManTel.Location = new System.Drawing.Point(722, 350);
            this.txtLinkManTel.MaxLength = 20;
            this.txtLinkManTel.Name = "txtLinkManTel";
            this.txtLinkManTel.Size = new System.Drawing.Size(206, 21);
            this.txtLinkManTel.TabIndex = 59;
            this.txtLinkManTel.Tag = null;
            this.txtLinkManTel.TextDetached = true;
            // 
            // txtLinkMan
            // 
            this.txtLinkMan.Location = new System.Drawing.Point(397, 350);
            this.txtLinkMan.Name = "txtLinkMan";
            this.txtLinkMan.Size = new System.Drawing.Size(189, 21);
            this.txtLinkMan.TabIndex = 57;
            this.txtLinkMan.Tag = null;
            this.txtLinkMan.TextDetached = true;
            this.txtLinkMan.TrimStart = true;
            // 
            // txtDEPUTYBANKACCOUNT
            // 
            this.txtDEPUTYBANKACCOUNT.Location = new System.Drawing.Point(620, 375);
            this.txtDEPUTYBANKACCOUNT.MaxLength = 32;
            this.txtDEPUTYBANKACCOUNT.Name = "txtDEPUTYBANKACCOUNT";
            this.txtDEPUTYBANKACCOUNT.Size = new System.Drawing.Size(308, 21);
            this.txtDEPUTYBANKACCOUNT.TabIndex = 64;
            this.txtDEPUTYBANKACCOUNT.Tag = null;
            this.txtDEPUTYBANKACCOUNT.TextDetached = true;
            // 
            // txtDEPUTYBANK
            // 
            this.txtDEPUTYBANK.Enabled = false;
            this.txtDEPUTYBANK.Location = new System.Drawing.Point(403, 375);
            this.txtDEPUTYBANK.Name = "txtDEPUTYBANK";
            this.txtDEPUTYBANK.Size = new System.Drawing.Size(79, 21);
            this.txtDEPUTYBANK.TabIndex = 62;
            this.txtDEPUTYBANK.Tag = null;
            this.txtDEPUTYBANK.TextDetached = true;
            // 
            // txtPSNDELEFEEACCOUNT
            // 
            this.txtPSNDELEFEEACCOUNT.Location = new System.Drawing.Point(722, 401);
            this.txtPSNDELEFEEACCOUNT.MaxLength = 32;
            this.txtPSNDELEFEEACCOUNT.Name = "txtPSNDELEFEEACCOUNT";
            this.txtPSNDELEFEEACCOUNT.Size = new System.Drawing.Size(206, 21);
            this.txtPSNDELEFEEACCOUNT.TabIndex = 70;
            this.txtPSNDELEFEEACCOUNT.Tag = null;
            this.txtPSNDELEFEEACCOUNT.TextDetached = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(415, 191);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 28;
            this.label12.Text = "户口性质";
            // 
            // txtIdCard
            // 
            this.txtIdCard.Location = new System.Drawing.Point(155, 85);
            this.txtIdCard.MaxLength = 18;
            this.txtIdCard.Name = "txtIdCard";
            this.txtIdCard.Size = new System.Drawing.Size(204, 21);
            this.txtIdCard.TabIndex = 11;
            this.txtIdCard.Tag = null;
            this.txtIdCard.TextDetached = true;
            this.txtIdCard.Validated += new System.EventHandler(this.txtIdCard_Validated);
            // 
            // txtResidentAddr
            // 
            this.txtResidentAddr.Location = new System.Drawing.Point(152, 298);
            this.txtResidentAddr.Name = "txtResidentAddr";
            this.txtResidentAddr.Size = new System.Drawing.Size(435, 21);
            this.txtResidentAddr.TabIndex = 47;
            this.txtResidentAddr.Tag = null;
            this.txtResidentAddr.TextDetached = true;
            this.txtResidentAddr.Leave += new System.EventHandler(this.txtResidentAddr_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(391, 164);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 24;
            this.label7.Text = "缴费人员类别";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(60, 506);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 12);
            this.label11.TabIndex = 79;
            this.label11.Text = "定点医疗机构3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(60, 453);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 75;
            this.label3.Text = "定点医疗机构1";
            // 
            // tabPageSXInfo
            // 
            this.tabPageSXInfo.Controls.Add(this.palSX);
            this.tabPageSXInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageSXInfo.Name = "tabPageSXInfo";
            this.tabPageSXInfo.Size = new System.Drawing.Size(957, 603);
            this.tabPageSXInfo.TabIndex = 2;
            this.tabPageSXInfo.Text = "三险专有信息";
            this.tabPageSXInfo.UseVisualStyleBackColor = true;
            // 
            // palSX
            // 
            this.palSX.Controls.Add(this.txtYangLaoJiShu);
            this.palSX.Controls.Add(this.dateHMEndDate);
            this.palSX.Controls.Add(this.lblHMEndDate);
            this.palSX.Controls.Add(this.dateHMStartDate);
            this.palSX.Controls.Add(this.lblHMStartDate);
            this.palSX.Controls.Add(this.chkHMFlag);
            this.palSX.Controls.Add(this.label62);
            this.palSX.Controls.Add(this.txtEmail);
            this.palSX.Controls.Add(this.cboBillMethod);
            this.palSX.Controls.Add(this.label24);
            this.palSX.Controls.Add(this.txtDybs);
            this.palSX.Controls.Add(this.btnSelect);
            this.palSX.Controls.Add(this.label50);
            this.palSX.Controls.Add(this.label49);
            this.palSX.Controls.Add(this.label55);
            this.palSX.Controls.Add(this.txtREGARDTIME);
            this.palSX.Controls.Add(this.cboSIDELINE);
            this.palSX.Controls.Add(this.label10);
            this.palSX.Controls.Add(this.txtRESIDENTENDTIME);
            this.palSX.Controls.Add(this.cboPSNSPECIAL);
            this.palSX.Controls.Add(this.cboPostDistrict);
            this.palSX.Controls.Add(this.cboPostProvince);
            this.palSX.Controls.Add(this.label27);
            this.palSX.Controls.Add(this.label22);
            this.palSX.Controls.Add(this.label26);
            this.palSX.Controls.Add(this.label20);
            this.palSX.Controls.Add(this.txtHANGDICAPCERTCODE);
            this.palSX.Controls.Add(this.txtPostAddress);
            this.palSX.Controls.Add(this.txtLISTADDRZip);
            this.palSX.Controls.Add(this.label25);
            this.palSX.Controls.Add(this.label21);
            this.palSX.Controls.Add(this.label23);
            this.palSX.Controls.Add(this.label19);
            this.palSX.Controls.Add(this.txtRESIDENTCODE);
            this.palSX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palSX.Location = new System.Drawing.Point(0, 0);
            this.palSX.Name = "palSX";
            this.palSX.Size = new System.Drawing.Size(957, 603);
            this.palSX.TabIndex = 0;
            // 
            // txtYangLaoJiShu
            // 
            this.txtYangLaoJiShu.CustomFormat = "########.00";
            this.txtYangLaoJiShu.Enabled = false;
            this.txtYangLaoJiShu.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtYangLaoJiShu.Location = new System.Drawing.Point(253, 32);
            this.txtYangLaoJiShu.MaxLength = 6;
            this.txtYangLaoJiShu.Name = "txtYangLaoJiShu";
            this.txtYangLaoJiShu.Size = new System.Drawing.Size(450, 21);
            this.txtYangLaoJiShu.TabIndex = 35;
            this.txtYangLaoJiShu.Tag = null;
            this.txtYangLaoJiShu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtYangLaoJiShu.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Near;
            this.txtYangLaoJiShu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // dateHMEndDate
            // 
            this.dateHMEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.dateHMEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.dateHMEndDate.Calendar.ClearText = "&Clear";
            this.dateHMEndDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateHMEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.dateHMEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.dateHMEndDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.dateHMEndDate.Calendar.TodayText = "&Today";
            this.dateHMEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.dateHMEndDate.CustomFormat = "yyyy-MM";
            this.dateHMEndDate.EmptyAsNull = true;
            this.dateHMEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dateHMEndDate.Location = new System.Drawing.Point(253, 348);
            this.dateHMEndDate.Name = "dateHMEndDate";
            this.dateHMEndDate.Size = new System.Drawing.Size(123, 21);
            this.dateHMEndDate.TabIndex = 27;
            this.dateHMEndDate.Tag = null;
            this.dateHMEndDate.UserCultureOverride = false;
            this.dateHMEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // lblHMEndDate
            // 
            this.lblHMEndDate.AutoSize = true;
            this.lblHMEndDate.Location = new System.Drawing.Point(158, 351);
            this.lblHMEndDate.Name = "lblHMEndDate";
            this.lblHMEndDate.Size = new System.Drawing.Size(89, 12);
            this.lblHMEndDate.TabIndex = 26;
            this.lblHMEndDate.Text = "免除缴费止日期";
            // 
            // dateHMStartDate
            // 
            this.dateHMStartDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.dateHMStartDate.Calendar.BoldedDates = new System.DateTime[0];
            this.dateHMStartDate.Calendar.ClearText = "&Clear";
            this.dateHMStartDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateHMStartDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.dateHMStartDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.dateHMStartDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.dateHMStartDate.Calendar.TodayText = "&Today";
            this.dateHMStartDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.dateHMStartDate.CustomFormat = "yyyy-MM";
            this.dateHMStartDate.EmptyAsNull = true;
            this.dateHMStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dateHMStartDate.Location = new System.Drawing.Point(253, 321);
            this.dateHMStartDate.Name = "dateHMStartDate";
            this.dateHMStartDate.Size = new System.Drawing.Size(123, 21);
            this.dateHMStartDate.TabIndex = 25;
            this.dateHMStartDate.Tag = null;
            this.dateHMStartDate.UserCultureOverride = false;
            this.dateHMStartDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // lblHMStartDate
            // 
            this.lblHMStartDate.AutoSize = true;
            this.lblHMStartDate.Location = new System.Drawing.Point(158, 324);
            this.lblHMStartDate.Name = "lblHMStartDate";
            this.lblHMStartDate.Size = new System.Drawing.Size(89, 12);
            this.lblHMStartDate.TabIndex = 24;
            this.lblHMStartDate.Text = "免除缴费起日期";
            // 
            // chkHMFlag
            // 
            this.chkHMFlag.AutoSize = true;
            this.chkHMFlag.Location = new System.Drawing.Point(253, 299);
            this.chkHMFlag.Name = "chkHMFlag";
            this.chkHMFlag.Size = new System.Drawing.Size(144, 16);
            this.chkHMFlag.TabIndex = 23;
            this.chkHMFlag.Tag = "1";
            this.chkHMFlag.Text = "是否提供中丹互免材料";
            this.chkHMFlag.UseVisualStyleBackColor = true;
            this.chkHMFlag.CheckedChanged += new System.EventHandler(this.chkHMFlag_CheckedChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(170, 142);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(77, 12);
            this.label62.TabIndex = 10;
            this.label62.Text = "电子邮件地址";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(253, 139);
            this.txtEmail.MaxLength = 60;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(450, 21);
            this.txtEmail.TabIndex = 11;
            this.txtEmail.Tag = null;
            this.txtEmail.Validated += new System.EventHandler(this.txtEmail_Validated);
            // 
            // cboBillMethod
            // 
            this.cboBillMethod.AddItemSeparator = ';';
            this.cboBillMethod.Caption = "";
            this.cboBillMethod.CaptionHeight = 17;
            this.cboBillMethod.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboBillMethod.ColumnCaptionHeight = 18;
            this.cboBillMethod.ColumnFooterHeight = 18;
            this.cboBillMethod.ColumnHeaders = false;
            this.cboBillMethod.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboBillMethod.ContentHeight = 16;
            this.cboBillMethod.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboBillMethod.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboBillMethod.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboBillMethod.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboBillMethod.EditorHeight = 16;
            this.cboBillMethod.ExtendRightColumn = true;
            this.cboBillMethod.Images.Add(((System.Drawing.Image)(resources.GetObject("cboBillMethod.Images"))));
            this.cboBillMethod.ItemHeight = 15;
            this.cboBillMethod.Location = new System.Drawing.Point(253, 59);
            this.cboBillMethod.MatchEntryTimeout = ((long)(2000));
            this.cboBillMethod.MaxDropDownItems = ((short)(5));
            this.cboBillMethod.MaxLength = 32767;
            this.cboBillMethod.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboBillMethod.Name = "cboBillMethod";
            this.cboBillMethod.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboBillMethod.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboBillMethod.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboBillMethod.Size = new System.Drawing.Size(450, 22);
            this.cboBillMethod.TabIndex = 3;
            this.cboBillMethod.SelectedValueChanged += new System.EventHandler(this.cboBillMethod_SelectedValueChanged);
            this.cboBillMethod.PropBag = resources.GetString("cboBillMethod.PropBag");
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Blue;
            this.label24.Location = new System.Drawing.Point(158, 63);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(89, 12);
            this.label24.TabIndex = 2;
            this.label24.Text = "获取对账单方式";
            // 
            // txtDybs
            // 
            this.txtDybs.Location = new System.Drawing.Point(253, 397);
            this.txtDybs.Name = "txtDybs";
            this.txtDybs.ReadOnly = true;
            this.txtDybs.Size = new System.Drawing.Size(450, 21);
            this.txtDybs.TabIndex = 32;
            this.txtDybs.Tag = null;
            this.txtDybs.Visible = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(719, 397);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(29, 20);
            this.btnSelect.TabIndex = 33;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Visible = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.Color.Blue;
            this.label50.Location = new System.Drawing.Point(122, 403);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(125, 12);
            this.label50.TabIndex = 31;
            this.label50.Text = "社会保险待遇人员标识";
            this.label50.Visible = false;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.ForeColor = System.Drawing.Color.Red;
            this.label49.Location = new System.Drawing.Point(717, 169);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(221, 12);
            this.label49.TabIndex = 14;
            this.label49.Text = "(兼职人员只能到经办柜台办理人员登记)";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.Color.Red;
            this.label55.Location = new System.Drawing.Point(714, 376);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(137, 12);
            this.label55.TabIndex = 30;
            this.label55.Text = "(例：8年1个月录入8.01)";
            this.label55.Visible = false;
            // 
            // txtREGARDTIME
            // 
            this.txtREGARDTIME.CustomFormat = "#0.00";
            this.txtREGARDTIME.Enabled = false;
            this.txtREGARDTIME.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtREGARDTIME.Location = new System.Drawing.Point(253, 373);
            this.txtREGARDTIME.MaxLength = 6;
            this.txtREGARDTIME.Name = "txtREGARDTIME";
            this.txtREGARDTIME.Size = new System.Drawing.Size(450, 21);
            this.txtREGARDTIME.TabIndex = 29;
            this.txtREGARDTIME.Tag = null;
            this.txtREGARDTIME.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtREGARDTIME.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Near;
            this.txtREGARDTIME.Visible = false;
            this.txtREGARDTIME.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // cboSIDELINE
            // 
            this.cboSIDELINE.AddItemSeparator = ';';
            this.cboSIDELINE.Caption = "";
            this.cboSIDELINE.CaptionHeight = 17;
            this.cboSIDELINE.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboSIDELINE.ColumnCaptionHeight = 18;
            this.cboSIDELINE.ColumnFooterHeight = 18;
            this.cboSIDELINE.ColumnHeaders = false;
            this.cboSIDELINE.ContentHeight = 16;
            this.cboSIDELINE.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboSIDELINE.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboSIDELINE.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboSIDELINE.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSIDELINE.EditorHeight = 16;
            this.cboSIDELINE.Enabled = false;
            this.cboSIDELINE.ExtendRightColumn = true;
            this.cboSIDELINE.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSIDELINE.Images"))));
            this.cboSIDELINE.ItemHeight = 15;
            this.cboSIDELINE.Location = new System.Drawing.Point(253, 164);
            this.cboSIDELINE.MatchEntryTimeout = ((long)(2000));
            this.cboSIDELINE.MaxDropDownItems = ((short)(5));
            this.cboSIDELINE.MaxLength = 32767;
            this.cboSIDELINE.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSIDELINE.Name = "cboSIDELINE";
            this.cboSIDELINE.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboSIDELINE.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSIDELINE.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSIDELINE.Size = new System.Drawing.Size(450, 22);
            this.cboSIDELINE.TabIndex = 13;
            this.cboSIDELINE.PropBag = resources.GetString("cboSIDELINE.PropBag");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(218, 169);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 12;
            this.label10.Text = "兼职";
            // 
            // txtRESIDENTENDTIME
            // 
            this.txtRESIDENTENDTIME.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtRESIDENTENDTIME.Calendar.BoldedDates = new System.DateTime[0];
            this.txtRESIDENTENDTIME.Calendar.ClearText = "&Clear";
            this.txtRESIDENTENDTIME.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRESIDENTENDTIME.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtRESIDENTENDTIME.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtRESIDENTENDTIME.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtRESIDENTENDTIME.Calendar.TodayText = "&Today";
            this.txtRESIDENTENDTIME.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.txtRESIDENTENDTIME.CustomFormat = "yyyy-MM-dd";
            this.txtRESIDENTENDTIME.EmptyAsNull = true;
            this.txtRESIDENTENDTIME.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtRESIDENTENDTIME.Location = new System.Drawing.Point(253, 272);
            this.txtRESIDENTENDTIME.Name = "txtRESIDENTENDTIME";
            this.txtRESIDENTENDTIME.Size = new System.Drawing.Size(123, 21);
            this.txtRESIDENTENDTIME.TabIndex = 22;
            this.txtRESIDENTENDTIME.Tag = null;
            this.txtRESIDENTENDTIME.UserCultureOverride = false;
            this.txtRESIDENTENDTIME.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtRESIDENTENDTIME.TextChanged += new System.EventHandler(this.c1DateEdit_TextChanged);
            // 
            // cboPSNSPECIAL
            // 
            this.cboPSNSPECIAL.AddItemSeparator = ';';
            this.cboPSNSPECIAL.Caption = "";
            this.cboPSNSPECIAL.CaptionHeight = 17;
            this.cboPSNSPECIAL.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPSNSPECIAL.ColumnCaptionHeight = 18;
            this.cboPSNSPECIAL.ColumnFooterHeight = 18;
            this.cboPSNSPECIAL.ColumnHeaders = false;
            this.cboPSNSPECIAL.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboPSNSPECIAL.ContentHeight = 16;
            this.cboPSNSPECIAL.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboPSNSPECIAL.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboPSNSPECIAL.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPSNSPECIAL.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPSNSPECIAL.EditorHeight = 16;
            this.cboPSNSPECIAL.ExtendRightColumn = true;
            this.cboPSNSPECIAL.Images.Add(((System.Drawing.Image)(resources.GetObject("cboPSNSPECIAL.Images"))));
            this.cboPSNSPECIAL.ItemHeight = 15;
            this.cboPSNSPECIAL.Location = new System.Drawing.Point(253, 191);
            this.cboPSNSPECIAL.MatchEntryTimeout = ((long)(2000));
            this.cboPSNSPECIAL.MaxDropDownItems = ((short)(5));
            this.cboPSNSPECIAL.MaxLength = 32767;
            this.cboPSNSPECIAL.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboPSNSPECIAL.Name = "cboPSNSPECIAL";
            this.cboPSNSPECIAL.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboPSNSPECIAL.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboPSNSPECIAL.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboPSNSPECIAL.Size = new System.Drawing.Size(450, 22);
            this.cboPSNSPECIAL.TabIndex = 16;
            this.cboPSNSPECIAL.PropBag = resources.GetString("cboPSNSPECIAL.PropBag");
            // 
            // cboPostDistrict
            // 
            this.cboPostDistrict.AddItemSeparator = ';';
            this.cboPostDistrict.Caption = "";
            this.cboPostDistrict.CaptionHeight = 17;
            this.cboPostDistrict.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPostDistrict.ColumnCaptionHeight = 18;
            this.cboPostDistrict.ColumnFooterHeight = 18;
            this.cboPostDistrict.ColumnHeaders = false;
            this.cboPostDistrict.ContentHeight = 16;
            this.cboPostDistrict.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboPostDistrict.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboPostDistrict.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPostDistrict.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPostDistrict.EditorHeight = 16;
            this.cboPostDistrict.ExtendRightColumn = true;
            this.cboPostDistrict.Images.Add(((System.Drawing.Image)(resources.GetObject("cboPostDistrict.Images"))));
            this.cboPostDistrict.ItemHeight = 15;
            this.cboPostDistrict.Location = new System.Drawing.Point(342, 85);
            this.cboPostDistrict.MatchEntryTimeout = ((long)(2000));
            this.cboPostDistrict.MaxDropDownItems = ((short)(5));
            this.cboPostDistrict.MaxLength = 32767;
            this.cboPostDistrict.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboPostDistrict.Name = "cboPostDistrict";
            this.cboPostDistrict.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboPostDistrict.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboPostDistrict.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboPostDistrict.Size = new System.Drawing.Size(98, 22);
            this.cboPostDistrict.TabIndex = 6;
            this.cboPostDistrict.PropBag = resources.GetString("cboPostDistrict.PropBag");
            // 
            // cboPostProvince
            // 
            this.cboPostProvince.AddItemSeparator = ';';
            this.cboPostProvince.Caption = "";
            this.cboPostProvince.CaptionHeight = 17;
            this.cboPostProvince.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPostProvince.ColumnCaptionHeight = 18;
            this.cboPostProvince.ColumnFooterHeight = 18;
            this.cboPostProvince.ColumnHeaders = false;
            this.cboPostProvince.ContentHeight = 16;
            this.cboPostProvince.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboPostProvince.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboPostProvince.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPostProvince.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPostProvince.EditorHeight = 16;
            this.cboPostProvince.ExtendRightColumn = true;
            this.cboPostProvince.Images.Add(((System.Drawing.Image)(resources.GetObject("cboPostProvince.Images"))));
            this.cboPostProvince.ItemHeight = 15;
            this.cboPostProvince.Location = new System.Drawing.Point(253, 85);
            this.cboPostProvince.MatchEntryTimeout = ((long)(2000));
            this.cboPostProvince.MaxDropDownItems = ((short)(5));
            this.cboPostProvince.MaxLength = 32767;
            this.cboPostProvince.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboPostProvince.Name = "cboPostProvince";
            this.cboPostProvince.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboPostProvince.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboPostProvince.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboPostProvince.Size = new System.Drawing.Size(87, 22);
            this.cboPostProvince.TabIndex = 5;
            this.cboPostProvince.SelectedValueChanged += new System.EventHandler(this.cboPostProvince_SelectedValueChanged);
            this.cboPostProvince.PropBag = resources.GetString("cboPostProvince.PropBag");
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(182, 222);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 17;
            this.label27.Text = "残疾证编号";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(122, 115);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(125, 12);
            this.label22.TabIndex = 8;
            this.label22.Text = "选择邮寄地址邮政编码";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(170, 276);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 12);
            this.label26.TabIndex = 21;
            this.label26.Text = "有效截止日期";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(122, 376);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(125, 12);
            this.label20.TabIndex = 28;
            this.label20.Text = "养老保险视同缴费年限";
            this.label20.Visible = false;
            // 
            // txtHANGDICAPCERTCODE
            // 
            this.txtHANGDICAPCERTCODE.Enabled = false;
            this.txtHANGDICAPCERTCODE.Location = new System.Drawing.Point(253, 219);
            this.txtHANGDICAPCERTCODE.MaxLength = 30;
            this.txtHANGDICAPCERTCODE.Name = "txtHANGDICAPCERTCODE";
            this.txtHANGDICAPCERTCODE.Size = new System.Drawing.Size(450, 21);
            this.txtHANGDICAPCERTCODE.TabIndex = 18;
            this.txtHANGDICAPCERTCODE.Tag = null;
            // 
            // txtPostAddress
            // 
            this.txtPostAddress.Location = new System.Drawing.Point(438, 85);
            this.txtPostAddress.MaxLength = 80;
            this.txtPostAddress.Name = "txtPostAddress";
            this.txtPostAddress.Size = new System.Drawing.Size(265, 21);
            this.txtPostAddress.TabIndex = 7;
            this.txtPostAddress.Tag = null;
            this.txtPostAddress.TextDetached = true;
            // 
            // txtLISTADDRZip
            // 
            this.txtLISTADDRZip.Location = new System.Drawing.Point(253, 112);
            this.txtLISTADDRZip.MaxLength = 6;
            this.txtLISTADDRZip.Name = "txtLISTADDRZip";
            this.txtLISTADDRZip.Size = new System.Drawing.Size(450, 21);
            this.txtLISTADDRZip.TabIndex = 9;
            this.txtLISTADDRZip.Tag = null;
            this.txtLISTADDRZip.TextDetached = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Blue;
            this.label25.Location = new System.Drawing.Point(194, 195);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 15;
            this.label25.Text = "特殊标识";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(86, 89);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(161, 12);
            this.label21.TabIndex = 4;
            this.label21.Text = "选择邮寄社会保险对账单地址";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(122, 249);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(125, 12);
            this.label23.TabIndex = 19;
            this.label23.Text = "北京市工作居住证编码";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(170, 36);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "申报缴费基数";
            // 
            // txtRESIDENTCODE
            // 
            this.txtRESIDENTCODE.Location = new System.Drawing.Point(253, 246);
            this.txtRESIDENTCODE.MaxLength = 20;
            this.txtRESIDENTCODE.Name = "txtRESIDENTCODE";
            this.txtRESIDENTCODE.Size = new System.Drawing.Size(450, 21);
            this.txtRESIDENTCODE.TabIndex = 20;
            this.txtRESIDENTCODE.Tag = null;
            // 
            // tabPageMedInFo
            // 
            this.tabPageMedInFo.Controls.Add(this.palMedical);
            this.tabPageMedInFo.Location = new System.Drawing.Point(4, 22);
            this.tabPageMedInFo.Name = "tabPageMedInFo";
            this.tabPageMedInFo.Size = new System.Drawing.Size(957, 603);
            this.tabPageMedInFo.TabIndex = 3;
            this.tabPageMedInFo.Text = "医疗专有信息";
            this.tabPageMedInFo.UseVisualStyleBackColor = true;
            // 
            // palMedical
            // 
            this.palMedical.Controls.Add(this.txtUnemployEndDate);
            this.palMedical.Controls.Add(this.txtUnemployResumeDate);
            this.palMedical.Controls.Add(this.txtUnemployBeginDate);
            this.palMedical.Controls.Add(this.cboUnemployInsureType);
            this.palMedical.Controls.Add(this.label57);
            this.palMedical.Controls.Add(this.label56);
            this.palMedical.Controls.Add(this.label54);
            this.palMedical.Controls.Add(this.label53);
            this.palMedical.Controls.Add(this.cboStreet);
            this.palMedical.Controls.Add(this.label41);
            this.palMedical.Controls.Add(this.txtRetireDate);
            this.palMedical.Controls.Add(this.txtCONFDATE);
            this.palMedical.Controls.Add(this.cboSpecDisease);
            this.palMedical.Controls.Add(this.cboRetireType);
            this.palMedical.Controls.Add(this.cboMedPsnType);
            this.palMedical.Controls.Add(this.cboMarriage);
            this.palMedical.Controls.Add(this.label60);
            this.palMedical.Controls.Add(this.label67);
            this.palMedical.Controls.Add(this.label69);
            this.palMedical.Controls.Add(this.label47);
            this.palMedical.Controls.Add(this.label70);
            this.palMedical.Controls.Add(this.label71);
            this.palMedical.Controls.Add(this.label72);
            this.palMedical.Controls.Add(this.txtRealCorpName);
            this.palMedical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMedical.Location = new System.Drawing.Point(0, 0);
            this.palMedical.Name = "palMedical";
            this.palMedical.Size = new System.Drawing.Size(957, 603);
            this.palMedical.TabIndex = 255;
            // 
            // txtUnemployEndDate
            // 
            this.txtUnemployEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtUnemployEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtUnemployEndDate.Calendar.ClearText = "&Clear";
            this.txtUnemployEndDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUnemployEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtUnemployEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtUnemployEndDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtUnemployEndDate.Calendar.TodayText = "&Today";
            this.txtUnemployEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.txtUnemployEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtUnemployEndDate.EmptyAsNull = true;
            this.txtUnemployEndDate.Enabled = false;
            this.txtUnemployEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtUnemployEndDate.Location = new System.Drawing.Point(207, 319);
            this.txtUnemployEndDate.Name = "txtUnemployEndDate";
            this.txtUnemployEndDate.Size = new System.Drawing.Size(133, 21);
            this.txtUnemployEndDate.TabIndex = 11;
            this.txtUnemployEndDate.Tag = null;
            this.txtUnemployEndDate.UserCultureOverride = false;
            this.txtUnemployEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtUnemployResumeDate
            // 
            this.txtUnemployResumeDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtUnemployResumeDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtUnemployResumeDate.Calendar.ClearText = "&Clear";
            this.txtUnemployResumeDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUnemployResumeDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtUnemployResumeDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtUnemployResumeDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtUnemployResumeDate.Calendar.TodayText = "&Today";
            this.txtUnemployResumeDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.txtUnemployResumeDate.CustomFormat = "yyyy-MM-dd";
            this.txtUnemployResumeDate.EmptyAsNull = true;
            this.txtUnemployResumeDate.Enabled = false;
            this.txtUnemployResumeDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtUnemployResumeDate.Location = new System.Drawing.Point(207, 295);
            this.txtUnemployResumeDate.Name = "txtUnemployResumeDate";
            this.txtUnemployResumeDate.Size = new System.Drawing.Size(133, 21);
            this.txtUnemployResumeDate.TabIndex = 10;
            this.txtUnemployResumeDate.Tag = null;
            this.txtUnemployResumeDate.UserCultureOverride = false;
            this.txtUnemployResumeDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtUnemployBeginDate
            // 
            this.txtUnemployBeginDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtUnemployBeginDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtUnemployBeginDate.Calendar.ClearText = "&Clear";
            this.txtUnemployBeginDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUnemployBeginDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtUnemployBeginDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtUnemployBeginDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtUnemployBeginDate.Calendar.TodayText = "&Today";
            this.txtUnemployBeginDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.txtUnemployBeginDate.CustomFormat = "yyyy-MM";
            this.txtUnemployBeginDate.EmptyAsNull = true;
            this.txtUnemployBeginDate.Enabled = false;
            this.txtUnemployBeginDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtUnemployBeginDate.Location = new System.Drawing.Point(207, 271);
            this.txtUnemployBeginDate.Name = "txtUnemployBeginDate";
            this.txtUnemployBeginDate.Size = new System.Drawing.Size(133, 21);
            this.txtUnemployBeginDate.TabIndex = 9;
            this.txtUnemployBeginDate.Tag = null;
            this.txtUnemployBeginDate.UserCultureOverride = false;
            this.txtUnemployBeginDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // cboUnemployInsureType
            // 
            this.cboUnemployInsureType.AddItemSeparator = ';';
            this.cboUnemployInsureType.Caption = "";
            this.cboUnemployInsureType.CaptionHeight = 17;
            this.cboUnemployInsureType.CellTips = C1.Win.C1List.CellTipEnum.DataColumn;
            this.cboUnemployInsureType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboUnemployInsureType.ColumnCaptionHeight = 18;
            this.cboUnemployInsureType.ColumnFooterHeight = 18;
            this.cboUnemployInsureType.ColumnHeaders = false;
            this.cboUnemployInsureType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboUnemployInsureType.ContentHeight = 16;
            this.cboUnemployInsureType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboUnemployInsureType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboUnemployInsureType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboUnemployInsureType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboUnemployInsureType.EditorHeight = 16;
            this.cboUnemployInsureType.Enabled = false;
            this.cboUnemployInsureType.ExtendRightColumn = true;
            this.cboUnemployInsureType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboUnemployInsureType.Images"))));
            this.cboUnemployInsureType.ItemHeight = 15;
            this.cboUnemployInsureType.Location = new System.Drawing.Point(207, 246);
            this.cboUnemployInsureType.MatchEntryTimeout = ((long)(2000));
            this.cboUnemployInsureType.MaxDropDownItems = ((short)(5));
            this.cboUnemployInsureType.MaxLength = 32767;
            this.cboUnemployInsureType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboUnemployInsureType.Name = "cboUnemployInsureType";
            this.cboUnemployInsureType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboUnemployInsureType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboUnemployInsureType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboUnemployInsureType.Size = new System.Drawing.Size(133, 22);
            this.cboUnemployInsureType.TabIndex = 8;
            this.cboUnemployInsureType.PropBag = resources.GetString("cboUnemployInsureType.PropBag");
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(88, 323);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(113, 12);
            this.label57.TabIndex = 268;
            this.label57.Text = "失业前身份终止日期";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(124, 299);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(77, 12);
            this.label56.TabIndex = 267;
            this.label56.Text = "待遇续领日期";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(124, 275);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(77, 12);
            this.label54.TabIndex = 266;
            this.label54.Text = "享受开始年月";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(88, 250);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(113, 12);
            this.label53.TabIndex = 265;
            this.label53.Text = "享受失业保险金类别";
            // 
            // cboStreet
            // 
            this.cboStreet.AddItemSeparator = ';';
            this.cboStreet.Caption = "";
            this.cboStreet.CaptionHeight = 17;
            this.cboStreet.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboStreet.ColumnCaptionHeight = 18;
            this.cboStreet.ColumnFooterHeight = 18;
            this.cboStreet.ColumnHeaders = false;
            this.cboStreet.ContentHeight = 16;
            this.cboStreet.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboStreet.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboStreet.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboStreet.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboStreet.EditorHeight = 16;
            this.cboStreet.Images.Add(((System.Drawing.Image)(resources.GetObject("cboStreet.Images"))));
            this.cboStreet.ItemHeight = 15;
            this.cboStreet.Location = new System.Drawing.Point(207, 220);
            this.cboStreet.MatchEntryTimeout = ((long)(2000));
            this.cboStreet.MaxDropDownItems = ((short)(5));
            this.cboStreet.MaxLength = 32767;
            this.cboStreet.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboStreet.Name = "cboStreet";
            this.cboStreet.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboStreet.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboStreet.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboStreet.Size = new System.Drawing.Size(334, 22);
            this.cboStreet.TabIndex = 7;
            this.cboStreet.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboStreet_KeyUp);
            this.cboStreet.PropBag = resources.GetString("cboStreet.PropBag");
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(124, 223);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(77, 12);
            this.label41.TabIndex = 263;
            this.label41.Text = "手工报销街道";
            // 
            // txtRetireDate
            // 
            this.txtRetireDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtRetireDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtRetireDate.Calendar.ClearText = "&Clear";
            this.txtRetireDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRetireDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtRetireDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtRetireDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtRetireDate.Calendar.TodayText = "&Today";
            this.txtRetireDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.txtRetireDate.CustomFormat = "yyyy-MM-dd";
            this.txtRetireDate.EmptyAsNull = true;
            this.txtRetireDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtRetireDate.Location = new System.Drawing.Point(207, 28);
            this.txtRetireDate.Name = "txtRetireDate";
            this.txtRetireDate.Size = new System.Drawing.Size(133, 21);
            this.txtRetireDate.TabIndex = 0;
            this.txtRetireDate.Tag = null;
            this.txtRetireDate.UserCultureOverride = false;
            this.txtRetireDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtRetireDate.TextChanged += new System.EventHandler(this.c1DateEdit_TextChanged);
            // 
            // txtCONFDATE
            // 
            this.txtCONFDATE.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtCONFDATE.Calendar.BoldedDates = new System.DateTime[0];
            this.txtCONFDATE.Calendar.ClearText = "&Clear";
            this.txtCONFDATE.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCONFDATE.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtCONFDATE.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtCONFDATE.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtCONFDATE.Calendar.TodayText = "&Today";
            this.txtCONFDATE.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.txtCONFDATE.CustomFormat = "yyyy-MM-dd";
            this.txtCONFDATE.EmptyAsNull = true;
            this.txtCONFDATE.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtCONFDATE.Location = new System.Drawing.Point(207, 136);
            this.txtCONFDATE.Name = "txtCONFDATE";
            this.txtCONFDATE.Size = new System.Drawing.Size(133, 21);
            this.txtCONFDATE.TabIndex = 4;
            this.txtCONFDATE.Tag = null;
            this.txtCONFDATE.UserCultureOverride = false;
            this.txtCONFDATE.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.txtCONFDATE.TextChanged += new System.EventHandler(this.c1DateEdit_TextChanged);
            // 
            // cboSpecDisease
            // 
            this.cboSpecDisease.AddItemSeparator = ';';
            this.cboSpecDisease.Caption = "";
            this.cboSpecDisease.CaptionHeight = 17;
            this.cboSpecDisease.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboSpecDisease.ColumnCaptionHeight = 18;
            this.cboSpecDisease.ColumnFooterHeight = 18;
            this.cboSpecDisease.ColumnHeaders = false;
            this.cboSpecDisease.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboSpecDisease.ContentHeight = 16;
            this.cboSpecDisease.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboSpecDisease.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboSpecDisease.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboSpecDisease.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSpecDisease.EditorHeight = 16;
            this.cboSpecDisease.ExtendRightColumn = true;
            this.cboSpecDisease.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSpecDisease.Images"))));
            this.cboSpecDisease.ItemHeight = 15;
            this.cboSpecDisease.Location = new System.Drawing.Point(207, 163);
            this.cboSpecDisease.MatchEntryTimeout = ((long)(2000));
            this.cboSpecDisease.MaxDropDownItems = ((short)(5));
            this.cboSpecDisease.MaxLength = 32767;
            this.cboSpecDisease.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSpecDisease.Name = "cboSpecDisease";
            this.cboSpecDisease.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboSpecDisease.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSpecDisease.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSpecDisease.Size = new System.Drawing.Size(334, 22);
            this.cboSpecDisease.TabIndex = 5;
            this.cboSpecDisease.PropBag = resources.GetString("cboSpecDisease.PropBag");
            // 
            // cboRetireType
            // 
            this.cboRetireType.AddItemSeparator = ';';
            this.cboRetireType.Caption = "";
            this.cboRetireType.CaptionHeight = 17;
            this.cboRetireType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboRetireType.ColumnCaptionHeight = 18;
            this.cboRetireType.ColumnFooterHeight = 18;
            this.cboRetireType.ColumnHeaders = false;
            this.cboRetireType.ContentHeight = 16;
            this.cboRetireType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboRetireType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboRetireType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboRetireType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboRetireType.EditorHeight = 16;
            this.cboRetireType.ExtendRightColumn = true;
            this.cboRetireType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboRetireType.Images"))));
            this.cboRetireType.ItemHeight = 15;
            this.cboRetireType.Location = new System.Drawing.Point(207, 55);
            this.cboRetireType.MatchEntryTimeout = ((long)(2000));
            this.cboRetireType.MaxDropDownItems = ((short)(5));
            this.cboRetireType.MaxLength = 32767;
            this.cboRetireType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboRetireType.Name = "cboRetireType";
            this.cboRetireType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboRetireType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboRetireType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboRetireType.Size = new System.Drawing.Size(334, 22);
            this.cboRetireType.TabIndex = 1;
            this.cboRetireType.PropBag = resources.GetString("cboRetireType.PropBag");
            // 
            // cboMedPsnType
            // 
            this.cboMedPsnType.AddItemSeparator = ';';
            this.cboMedPsnType.Caption = "";
            this.cboMedPsnType.CaptionHeight = 17;
            this.cboMedPsnType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboMedPsnType.ColumnCaptionHeight = 18;
            this.cboMedPsnType.ColumnFooterHeight = 18;
            this.cboMedPsnType.ColumnHeaders = false;
            this.cboMedPsnType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboMedPsnType.ContentHeight = 16;
            this.cboMedPsnType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboMedPsnType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboMedPsnType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboMedPsnType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMedPsnType.EditorHeight = 16;
            this.cboMedPsnType.ExtendRightColumn = true;
            this.cboMedPsnType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMedPsnType.Images"))));
            this.cboMedPsnType.ItemHeight = 15;
            this.cboMedPsnType.Location = new System.Drawing.Point(207, 81);
            this.cboMedPsnType.MatchEntryTimeout = ((long)(2000));
            this.cboMedPsnType.MaxDropDownItems = ((short)(5));
            this.cboMedPsnType.MaxLength = 32767;
            this.cboMedPsnType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMedPsnType.Name = "cboMedPsnType";
            this.cboMedPsnType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMedPsnType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMedPsnType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboMedPsnType.Size = new System.Drawing.Size(334, 22);
            this.cboMedPsnType.TabIndex = 2;
            this.cboMedPsnType.PropBag = resources.GetString("cboMedPsnType.PropBag");
            // 
            // cboMarriage
            // 
            this.cboMarriage.AddItemSeparator = ';';
            this.cboMarriage.Caption = "";
            this.cboMarriage.CaptionHeight = 17;
            this.cboMarriage.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboMarriage.ColumnCaptionHeight = 18;
            this.cboMarriage.ColumnFooterHeight = 18;
            this.cboMarriage.ColumnHeaders = false;
            this.cboMarriage.ContentHeight = 16;
            this.cboMarriage.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboMarriage.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboMarriage.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboMarriage.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMarriage.EditorHeight = 16;
            this.cboMarriage.ExtendRightColumn = true;
            this.cboMarriage.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMarriage.Images"))));
            this.cboMarriage.ItemHeight = 15;
            this.cboMarriage.Location = new System.Drawing.Point(207, 190);
            this.cboMarriage.MatchEntryTimeout = ((long)(2000));
            this.cboMarriage.MaxDropDownItems = ((short)(5));
            this.cboMarriage.MaxLength = 32767;
            this.cboMarriage.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMarriage.Name = "cboMarriage";
            this.cboMarriage.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMarriage.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMarriage.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboMarriage.Size = new System.Drawing.Size(334, 22);
            this.cboMarriage.TabIndex = 6;
            this.cboMarriage.PropBag = resources.GetString("cboMarriage.PropBag");
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label60.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label60.Location = new System.Drawing.Point(136, 31);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(65, 12);
            this.label60.TabIndex = 256;
            this.label60.Text = "离退休日期";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label67.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label67.Location = new System.Drawing.Point(112, 58);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(89, 12);
            this.label67.TabIndex = 258;
            this.label67.Text = "离退休人员类别";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label69.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label69.Location = new System.Drawing.Point(88, 112);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(113, 12);
            this.label69.TabIndex = 257;
            this.label69.Text = "农转工补缴单位名称";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label47.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label47.Location = new System.Drawing.Point(148, 193);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(53, 12);
            this.label47.TabIndex = 261;
            this.label47.Text = "婚姻状况";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label70.ForeColor = System.Drawing.Color.Blue;
            this.label70.Location = new System.Drawing.Point(112, 166);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(89, 12);
            this.label70.TabIndex = 262;
            this.label70.Text = "是否患有特殊病";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label71.Location = new System.Drawing.Point(100, 139);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(101, 12);
            this.label71.TabIndex = 260;
            this.label71.Text = "依法批准征地日期";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label72.ForeColor = System.Drawing.Color.Blue;
            this.label72.Location = new System.Drawing.Point(100, 85);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(101, 12);
            this.label72.TabIndex = 259;
            this.label72.Text = "医疗参保人员类别";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRealCorpName
            // 
            this.txtRealCorpName.BackColor = System.Drawing.SystemColors.Window;
            this.txtRealCorpName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRealCorpName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRealCorpName.Location = new System.Drawing.Point(207, 109);
            this.txtRealCorpName.MaxLength = 50;
            this.txtRealCorpName.Name = "txtRealCorpName";
            this.txtRealCorpName.Size = new System.Drawing.Size(336, 21);
            this.txtRealCorpName.TabIndex = 3;
            // 
            // tabPagePsnOffi
            // 
            this.tabPagePsnOffi.Controls.Add(this.cboPsnOffiFeeType);
            this.tabPagePsnOffi.Controls.Add(this.label51);
            this.tabPagePsnOffi.Controls.Add(this.cboOffiFlag);
            this.tabPagePsnOffi.Controls.Add(this.label66);
            this.tabPagePsnOffi.Location = new System.Drawing.Point(4, 22);
            this.tabPagePsnOffi.Name = "tabPagePsnOffi";
            this.tabPagePsnOffi.Size = new System.Drawing.Size(957, 603);
            this.tabPagePsnOffi.TabIndex = 4;
            this.tabPagePsnOffi.Text = "公费医疗补充医疗保险个人信息";
            this.tabPagePsnOffi.UseVisualStyleBackColor = true;
            // 
            // cboPsnOffiFeeType
            // 
            this.cboPsnOffiFeeType.AddItemSeparator = ';';
            this.cboPsnOffiFeeType.Caption = "";
            this.cboPsnOffiFeeType.CaptionHeight = 17;
            this.cboPsnOffiFeeType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPsnOffiFeeType.ColumnCaptionHeight = 18;
            this.cboPsnOffiFeeType.ColumnFooterHeight = 18;
            this.cboPsnOffiFeeType.ColumnHeaders = false;
            this.cboPsnOffiFeeType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboPsnOffiFeeType.ContentHeight = 16;
            this.cboPsnOffiFeeType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboPsnOffiFeeType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboPsnOffiFeeType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPsnOffiFeeType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPsnOffiFeeType.EditorHeight = 16;
            this.cboPsnOffiFeeType.ExtendRightColumn = true;
            this.cboPsnOffiFeeType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboPsnOffiFeeType.Images"))));
            this.cboPsnOffiFeeType.ItemHeight = 15;
            this.cboPsnOffiFeeType.Location = new System.Drawing.Point(238, 62);
            this.cboPsnOffiFeeType.MatchEntryTimeout = ((long)(2000));
            this.cboPsnOffiFeeType.MaxDropDownItems = ((short)(5));
            this.cboPsnOffiFeeType.MaxLength = 32767;
            this.cboPsnOffiFeeType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboPsnOffiFeeType.Name = "cboPsnOffiFeeType";
            this.cboPsnOffiFeeType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboPsnOffiFeeType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboPsnOffiFeeType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboPsnOffiFeeType.Size = new System.Drawing.Size(359, 22);
            this.cboPsnOffiFeeType.TabIndex = 29;
            this.cboPsnOffiFeeType.PropBag = resources.GetString("cboPsnOffiFeeType.PropBag");
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label51.Location = new System.Drawing.Point(35, 66);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(197, 12);
            this.label51.TabIndex = 28;
            this.label51.Text = "公费医疗补充医疗保险补助缴费方式";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboOffiFlag
            // 
            this.cboOffiFlag.AddItemSeparator = ';';
            this.cboOffiFlag.Caption = "";
            this.cboOffiFlag.CaptionHeight = 17;
            this.cboOffiFlag.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboOffiFlag.ColumnCaptionHeight = 18;
            this.cboOffiFlag.ColumnFooterHeight = 18;
            this.cboOffiFlag.ColumnHeaders = false;
            this.cboOffiFlag.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboOffiFlag.ContentHeight = 16;
            this.cboOffiFlag.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboOffiFlag.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboOffiFlag.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboOffiFlag.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboOffiFlag.EditorHeight = 16;
            this.cboOffiFlag.Enabled = false;
            this.cboOffiFlag.ExtendRightColumn = true;
            this.cboOffiFlag.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOffiFlag.Images"))));
            this.cboOffiFlag.ItemHeight = 15;
            this.cboOffiFlag.Location = new System.Drawing.Point(238, 34);
            this.cboOffiFlag.MatchEntryTimeout = ((long)(2000));
            this.cboOffiFlag.MaxDropDownItems = ((short)(5));
            this.cboOffiFlag.MaxLength = 32767;
            this.cboOffiFlag.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOffiFlag.Name = "cboOffiFlag";
            this.cboOffiFlag.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOffiFlag.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOffiFlag.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOffiFlag.Size = new System.Drawing.Size(359, 22);
            this.cboOffiFlag.TabIndex = 27;
            this.cboOffiFlag.PropBag = resources.GetString("cboOffiFlag.PropBag");
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label66.ForeColor = System.Drawing.Color.Blue;
            this.label66.Location = new System.Drawing.Point(59, 38);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(173, 12);
            this.label66.TabIndex = 26;
            this.label66.Text = "公费医疗补充医疗保险补助标识";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabContractInfo
            // 
            this.tabContractInfo.Controls.Add(this.label82);
            this.tabContractInfo.Controls.Add(this.chkSignContractFlag);
            this.tabContractInfo.Controls.Add(this.label81);
            this.tabContractInfo.Controls.Add(this.txtEmployerName);
            this.tabContractInfo.Controls.Add(this.label80);
            this.tabContractInfo.Controls.Add(this.txtEmployerUSCC);
            this.tabContractInfo.Controls.Add(this.label79);
            this.tabContractInfo.Controls.Add(this.datContractEndDate);
            this.tabContractInfo.Controls.Add(this.label78);
            this.tabContractInfo.Controls.Add(this.datContractStartDate);
            this.tabContractInfo.Controls.Add(this.label77);
            this.tabContractInfo.Controls.Add(this.txtContractSalary);
            this.tabContractInfo.Controls.Add(this.label76);
            this.tabContractInfo.Controls.Add(this.cboContractType);
            this.tabContractInfo.Controls.Add(this.label74);
            this.tabContractInfo.Controls.Add(this.cboWorkPost);
            this.tabContractInfo.Controls.Add(this.label73);
            this.tabContractInfo.Controls.Add(this.cboEmployeeType);
            this.tabContractInfo.Controls.Add(this.label68);
            this.tabContractInfo.Controls.Add(this.cboContractCorpType);
            this.tabContractInfo.Controls.Add(this.label65);
            this.tabContractInfo.Location = new System.Drawing.Point(4, 22);
            this.tabContractInfo.Name = "tabContractInfo";
            this.tabContractInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabContractInfo.Size = new System.Drawing.Size(957, 603);
            this.tabContractInfo.TabIndex = 5;
            this.tabContractInfo.Text = "劳动合同共有信息";
            this.tabContractInfo.UseVisualStyleBackColor = true;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(45, 188);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(101, 12);
            this.label82.TabIndex = 39;
            this.label82.Text = "(北京市注册单位)";
            // 
            // chkSignContractFlag
            // 
            this.chkSignContractFlag.AutoSize = true;
            this.chkSignContractFlag.Location = new System.Drawing.Point(477, 39);
            this.chkSignContractFlag.Name = "chkSignContractFlag";
            this.chkSignContractFlag.Size = new System.Drawing.Size(408, 16);
            this.chkSignContractFlag.TabIndex = 38;
            this.chkSignContractFlag.Text = "电子劳动合同（已签订电子劳动合同请√，非电子劳动合同不需要选择）";
            this.chkSignContractFlag.UseVisualStyleBackColor = true;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.ForeColor = System.Drawing.Color.Red;
            this.label81.Location = new System.Drawing.Point(39, 255);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(803, 24);
            this.label81.TabIndex = 37;
            this.label81.Text = "       请根据本单位合同备案企业类型（劳务派遣、人力资源、重点防控企业、其他企业及非企业），填报员工劳动合同（劳务派遣协议）备案信息。\r\n公疗单位下公疗人员或央属单位的员工，劳动合同备案信息可自愿采集。";
            // 
            // txtEmployerName
            // 
            this.txtEmployerName.Location = new System.Drawing.Point(512, 172);
            this.txtEmployerName.MaxLength = 150;
            this.txtEmployerName.Name = "txtEmployerName";
            this.txtEmployerName.Size = new System.Drawing.Size(203, 21);
            this.txtEmployerName.TabIndex = 36;
            this.txtEmployerName.Tag = null;
            this.txtEmployerName.TextDetached = true;
            this.txtEmployerName.TrimStart = true;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(405, 176);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(101, 12);
            this.label80.TabIndex = 35;
            this.label80.Text = "实际用工单位名称";
            // 
            // txtEmployerUSCC
            // 
            this.txtEmployerUSCC.Location = new System.Drawing.Point(184, 172);
            this.txtEmployerUSCC.MaxLength = 18;
            this.txtEmployerUSCC.Name = "txtEmployerUSCC";
            this.txtEmployerUSCC.Size = new System.Drawing.Size(204, 21);
            this.txtEmployerUSCC.TabIndex = 34;
            this.txtEmployerUSCC.Tag = null;
            this.txtEmployerUSCC.TextDetached = true;
            this.txtEmployerUSCC.TrimStart = true;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(29, 169);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(149, 12);
            this.label79.TabIndex = 33;
            this.label79.Text = "实际用工单位统一信用代码";
            // 
            // datContractEndDate
            // 
            this.datContractEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.datContractEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.datContractEndDate.Calendar.ClearText = "&Clear";
            this.datContractEndDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.datContractEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.datContractEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.datContractEndDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.datContractEndDate.Calendar.TodayText = "&Today";
            this.datContractEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.datContractEndDate.CustomFormat = "yyyy-MM-dd";
            this.datContractEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datContractEndDate.Location = new System.Drawing.Point(512, 142);
            this.datContractEndDate.Name = "datContractEndDate";
            this.datContractEndDate.Size = new System.Drawing.Size(203, 21);
            this.datContractEndDate.TabIndex = 32;
            this.datContractEndDate.Tag = null;
            this.datContractEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(405, 146);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(101, 12);
            this.label78.TabIndex = 31;
            this.label78.Text = "劳动合同截至日期";
            // 
            // datContractStartDate
            // 
            this.datContractStartDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.datContractStartDate.Calendar.BoldedDates = new System.DateTime[0];
            this.datContractStartDate.Calendar.ClearText = "&Clear";
            this.datContractStartDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.datContractStartDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.datContractStartDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.datContractStartDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.datContractStartDate.Calendar.TodayText = "&Today";
            this.datContractStartDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.datContractStartDate.CustomFormat = "yyyy-MM-dd";
            this.datContractStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datContractStartDate.Location = new System.Drawing.Point(136, 142);
            this.datContractStartDate.Name = "datContractStartDate";
            this.datContractStartDate.Size = new System.Drawing.Size(203, 21);
            this.datContractStartDate.TabIndex = 30;
            this.datContractStartDate.Tag = null;
            this.datContractStartDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(29, 146);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(101, 12);
            this.label77.TabIndex = 29;
            this.label77.Text = "劳动合同起始日期";
            // 
            // txtContractSalary
            // 
            this.txtContractSalary.CustomFormat = "#######0.00";
            this.txtContractSalary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtContractSalary.Location = new System.Drawing.Point(512, 105);
            this.txtContractSalary.MaxLength = 8;
            this.txtContractSalary.Name = "txtContractSalary";
            this.txtContractSalary.Size = new System.Drawing.Size(203, 21);
            this.txtContractSalary.TabIndex = 28;
            this.txtContractSalary.Tag = null;
            this.txtContractSalary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtContractSalary.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Near;
            this.txtContractSalary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(381, 109);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(125, 12);
            this.label76.TabIndex = 23;
            this.label76.Text = "劳动合同约定工资薪金";
            // 
            // cboContractType
            // 
            this.cboContractType.AddItemSeparator = ';';
            this.cboContractType.Caption = "";
            this.cboContractType.CaptionHeight = 17;
            this.cboContractType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboContractType.ColumnCaptionHeight = 18;
            this.cboContractType.ColumnFooterHeight = 18;
            this.cboContractType.ColumnHeaders = false;
            this.cboContractType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboContractType.ContentHeight = 16;
            this.cboContractType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboContractType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboContractType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboContractType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboContractType.EditorHeight = 16;
            this.cboContractType.ExtendRightColumn = true;
            this.cboContractType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboContractType.Images"))));
            this.cboContractType.ItemHeight = 15;
            this.cboContractType.Location = new System.Drawing.Point(136, 104);
            this.cboContractType.MatchEntryTimeout = ((long)(2000));
            this.cboContractType.MaxDropDownItems = ((short)(5));
            this.cboContractType.MaxLength = 32767;
            this.cboContractType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboContractType.Name = "cboContractType";
            this.cboContractType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboContractType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboContractType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboContractType.Size = new System.Drawing.Size(203, 22);
            this.cboContractType.TabIndex = 8;
            this.cboContractType.PropBag = resources.GetString("cboContractType.PropBag");
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(53, 109);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(77, 12);
            this.label74.TabIndex = 7;
            this.label74.Text = "劳动合同类型";
            // 
            // cboWorkPost
            // 
            this.cboWorkPost.AddItemSeparator = ';';
            this.cboWorkPost.Caption = "";
            this.cboWorkPost.CaptionHeight = 17;
            this.cboWorkPost.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboWorkPost.ColumnCaptionHeight = 18;
            this.cboWorkPost.ColumnFooterHeight = 18;
            this.cboWorkPost.ColumnHeaders = false;
            this.cboWorkPost.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboWorkPost.ContentHeight = 16;
            this.cboWorkPost.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboWorkPost.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboWorkPost.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboWorkPost.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboWorkPost.EditorHeight = 16;
            this.cboWorkPost.ExtendRightColumn = true;
            this.cboWorkPost.Images.Add(((System.Drawing.Image)(resources.GetObject("cboWorkPost.Images"))));
            this.cboWorkPost.ItemHeight = 15;
            this.cboWorkPost.Location = new System.Drawing.Point(512, 68);
            this.cboWorkPost.MatchEntryTimeout = ((long)(2000));
            this.cboWorkPost.MaxDropDownItems = ((short)(5));
            this.cboWorkPost.MaxLength = 32767;
            this.cboWorkPost.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboWorkPost.Name = "cboWorkPost";
            this.cboWorkPost.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboWorkPost.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboWorkPost.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboWorkPost.Size = new System.Drawing.Size(203, 22);
            this.cboWorkPost.TabIndex = 6;
            this.cboWorkPost.PropBag = resources.GetString("cboWorkPost.PropBag");
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(477, 73);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(29, 12);
            this.label73.TabIndex = 5;
            this.label73.Text = "岗位";
            // 
            // cboEmployeeType
            // 
            this.cboEmployeeType.AddItemSeparator = ';';
            this.cboEmployeeType.Caption = "";
            this.cboEmployeeType.CaptionHeight = 17;
            this.cboEmployeeType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboEmployeeType.ColumnCaptionHeight = 18;
            this.cboEmployeeType.ColumnFooterHeight = 18;
            this.cboEmployeeType.ColumnHeaders = false;
            this.cboEmployeeType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboEmployeeType.ContentHeight = 16;
            this.cboEmployeeType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboEmployeeType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboEmployeeType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboEmployeeType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboEmployeeType.EditorHeight = 16;
            this.cboEmployeeType.ExtendRightColumn = true;
            this.cboEmployeeType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboEmployeeType.Images"))));
            this.cboEmployeeType.ItemHeight = 15;
            this.cboEmployeeType.Location = new System.Drawing.Point(136, 68);
            this.cboEmployeeType.MatchEntryTimeout = ((long)(2000));
            this.cboEmployeeType.MaxDropDownItems = ((short)(5));
            this.cboEmployeeType.MaxLength = 32767;
            this.cboEmployeeType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboEmployeeType.Name = "cboEmployeeType";
            this.cboEmployeeType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboEmployeeType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboEmployeeType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboEmployeeType.Size = new System.Drawing.Size(203, 22);
            this.cboEmployeeType.TabIndex = 4;
            this.cboEmployeeType.PropBag = resources.GetString("cboEmployeeType.PropBag");
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(77, 73);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(53, 12);
            this.label68.TabIndex = 3;
            this.label68.Text = "员工类型";
            // 
            // cboContractCorpType
            // 
            this.cboContractCorpType.AddItemSeparator = ';';
            this.cboContractCorpType.Caption = "";
            this.cboContractCorpType.CaptionHeight = 17;
            this.cboContractCorpType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboContractCorpType.ColumnCaptionHeight = 18;
            this.cboContractCorpType.ColumnFooterHeight = 18;
            this.cboContractCorpType.ColumnHeaders = false;
            this.cboContractCorpType.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboContractCorpType.ContentHeight = 16;
            this.cboContractCorpType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboContractCorpType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboContractCorpType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboContractCorpType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboContractCorpType.EditorHeight = 16;
            this.cboContractCorpType.ExtendRightColumn = true;
            this.cboContractCorpType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboContractCorpType.Images"))));
            this.cboContractCorpType.ItemHeight = 15;
            this.cboContractCorpType.Location = new System.Drawing.Point(136, 36);
            this.cboContractCorpType.MatchEntryTimeout = ((long)(2000));
            this.cboContractCorpType.MaxDropDownItems = ((short)(5));
            this.cboContractCorpType.MaxLength = 32767;
            this.cboContractCorpType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboContractCorpType.Name = "cboContractCorpType";
            this.cboContractCorpType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboContractCorpType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboContractCorpType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboContractCorpType.Size = new System.Drawing.Size(203, 22);
            this.cboContractCorpType.TabIndex = 2;
            this.cboContractCorpType.PropBag = resources.GetString("cboContractCorpType.PropBag");
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(5, 40);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(125, 12);
            this.label65.TabIndex = 0;
            this.label65.Text = "劳动合同备案企业类型";
            // 
            // InputPersonInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 722);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.grdPsnList);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.panel2);
            this.KeyPreview = true;
            this.Name = "ModifyPsnInfo";
            this.Text = "基本资料管理——个人信息修改";
            this.Load += new System.EventHandler(this.ModifyPsnInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModifyPsnInfo_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbQuery.ResumeLayout(false);
            this.gbQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageBasicInfo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtArrangeWorkStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtForeignerResideNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtForeignerCardNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnOffiFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCountry_NEW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZJHM_NEW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZJLX_NEW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCellPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFEELASTTIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFEEFIRSTTIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPSNDELEFEETYPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDEPUTYBANK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboForeignerCardType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboResident)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEducation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboResidentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeePsnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLinkManTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLinkMan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDEPUTYBANKACCOUNT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDEPUTYBANK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPSNDELEFEEACCOUNT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResidentAddr)).EndInit();
            this.tabPageSXInfo.ResumeLayout(false);
            this.palSX.ResumeLayout(false);
            this.palSX.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtYangLaoJiShu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHMEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHMStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBillMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDybs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtREGARDTIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSIDELINE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRESIDENTENDTIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPSNSPECIAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPostDistrict)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPostProvince)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHANGDICAPCERTCODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPostAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLISTADDRZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRESIDENTCODE)).EndInit();
            this.tabPageMedInFo.ResumeLayout(false);
            this.palMedical.ResumeLayout(false);
            this.palMedical.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnemployEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnemployResumeDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnemployBeginDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUnemployInsureType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetireDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCONFDATE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecDisease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRetireType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMedPsnType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMarriage)).EndInit();
            this.tabPagePsnOffi.ResumeLayout(false);
            this.tabPagePsnOffi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnOffiFeeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOffiFlag)).EndInit();
            this.tabContractInfo.ResumeLayout(false);
            this.tabContractInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployerUSCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datContractEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datContractStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContractSalary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContractType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWorkPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmployeeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContractCorpType)).EndInit();
            this.ResumeLayout(false);

        }
    
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnQuery;
        private C1.Win.C1FlexGrid.C1FlexGrid grdPsnList;
        private System.Windows.Forms.GroupBox gbQuery;
        private C1.Win.C1Input.C1DropDownControl cboDept;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageBasicInfo;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1Input.C1DateEdit txtArrangeWorkStartTime;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.CheckBox chkOutPostFlag;
        private System.Windows.Forms.PictureBox picPhoto;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Button btnPhoto;
        private System.Windows.Forms.Label lblForeignerCardType;
        private System.Windows.Forms.Label lblForeignerResideNo;
        private System.Windows.Forms.Label lblForeignerCardNo;
        private C1.Win.C1Input.C1TextBox txtForeignerResideNo;
        private C1.Win.C1Input.C1TextBox txtForeignerCardNo;
        private C1.Win.C1List.C1Combo cboPsnOffiFlag;
        private System.Windows.Forms.Label label52;
        private C1.Win.C1List.C1Combo cboCountry_NEW;
        private System.Windows.Forms.Label label61;
        private C1.Win.C1Input.C1TextBox txtZJHM_NEW;
        private System.Windows.Forms.Label label59;
        private C1.Win.C1List.C1Combo cboZJLX_NEW;
        private System.Windows.Forms.Label label58;
        private C1.Win.C1Input.C1NumericEdit txtSalary;
        private C1.Win.C1Input.C1TextBox txtCellPhone;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.CheckBox chkshengyu;
        private System.Windows.Forms.CheckBox chkgongshang;
        private System.Windows.Forms.CheckBox chkshiye;
        private System.Windows.Forms.CheckBox chkMedical;
        private System.Windows.Forms.CheckBox chkyanglao;
        private System.Windows.Forms.Label label37;
        private C1.Win.C1List.C1Combo cboHosp1;
        private C1.Win.C1Input.C1DateEdit txtFEELASTTIME;
        private C1.Win.C1Input.C1DateEdit txtFEEFIRSTTIME;
        private C1.Win.C1List.C1Combo cboPSNDELEFEETYPE;
        private C1.Win.C1List.C1Combo cboDEPUTYBANK;
        private C1.Win.C1Input.C1DateEdit txtBirth;
        private C1.Win.C1Input.C1DateEdit txtWorkDate;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1List.C1Combo cboForeignerCardType;
        private C1.Win.C1List.C1Combo cboSex;
        private C1.Win.C1List.C1Combo cboHosp2;
        private C1.Win.C1List.C1Combo cboHosp3;
        private C1.Win.C1List.C1Combo cboHosp5;
        private C1.Win.C1List.C1Combo cboHosp4;
        private C1.Win.C1List.C1Combo cboTransType;
        private C1.Win.C1List.C1Combo cboResident;
        private C1.Win.C1List.C1Combo cboEducation;
        private C1.Win.C1List.C1Combo cboPsnStatus;
        private C1.Win.C1List.C1Combo cboNation;
        private C1.Win.C1List.C1Combo cboResidentType;
        private C1.Win.C1List.C1Combo cboFeePsnType;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label32;
        private C1.Win.C1Input.C1TextBox txtTel;
        private C1.Win.C1Input.C1TextBox txtResidentZip;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1Input.C1TextBox txtName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private C1.Win.C1Input.C1TextBox txtZip;
        private C1.Win.C1Input.C1TextBox txtAddress;
        private C1.Win.C1Input.C1TextBox txtLinkManTel;
        private C1.Win.C1Input.C1TextBox txtLinkMan;
        private C1.Win.C1Input.C1TextBox txtDEPUTYBANKACCOUNT;
        private C1.Win.C1Input.C1TextBox txtDEPUTYBANK;
        private C1.Win.C1Input.C1TextBox txtPSNDELEFEEACCOUNT;
        private System.Windows.Forms.Label label12;
        private C1.Win.C1Input.C1TextBox txtIdCard;
        private C1.Win.C1Input.C1TextBox txtResidentAddr;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPageSXInfo;
        private System.Windows.Forms.Panel palSX;
        private C1.Win.C1Input.C1NumericEdit txtYangLaoJiShu;
        private C1.Win.C1Input.C1DateEdit dateHMEndDate;
        private System.Windows.Forms.Label lblHMEndDate;
        private C1.Win.C1Input.C1DateEdit dateHMStartDate;
        private System.Windows.Forms.Label lblHMStartDate;
        private System.Windows.Forms.CheckBox chkHMFlag;
        private System.Windows.Forms.Label label62;
        private C1.Win.C1Input.C1TextBox txtEmail;
        private C1.Win.C1List.C1Combo cboBillMethod;
        private System.Windows.Forms.Label label24;
        private C1.Win.C1Input.C1TextBox txtDybs;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label55;
        private C1.Win.C1Input.C1NumericEdit txtREGARDTIME;
        private C1.Win.C1List.C1Combo cboSIDELINE;
        private System.Windows.Forms.Label label10;
        private C1.Win.C1Input.C1DateEdit txtRESIDENTENDTIME;
        private C1.Win.C1List.C1Combo cboPSNSPECIAL;
        private C1.Win.C1List.C1Combo cboPostDistrict;
        private C1.Win.C1List.C1Combo cboPostProvince;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label20;
        private C1.Win.C1Input.C1TextBox txtHANGDICAPCERTCODE;
        private C1.Win.C1Input.C1TextBox txtPostAddress;
        private C1.Win.C1Input.C1TextBox txtLISTADDRZip;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label19;
        private C1.Win.C1Input.C1TextBox txtRESIDENTCODE;
        private System.Windows.Forms.TabPage tabPageMedInFo;
        private System.Windows.Forms.Panel palMedical;
        private C1.Win.C1Input.C1DateEdit txtUnemployEndDate;
        private C1.Win.C1Input.C1DateEdit txtUnemployResumeDate;
        private C1.Win.C1Input.C1DateEdit txtUnemployBeginDate;
        private C1.Win.C1List.C1Combo cboUnemployInsureType;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private C1.Win.C1List.C1Combo cboStreet;
        private System.Windows.Forms.Label label41;
        private C1.Win.C1Input.C1DateEdit txtRetireDate;
        private C1.Win.C1Input.C1DateEdit txtCONFDATE;
        private C1.Win.C1List.C1Combo cboSpecDisease;
        private C1.Win.C1List.C1Combo cboRetireType;
        private C1.Win.C1List.C1Combo cboMedPsnType;
        private C1.Win.C1List.C1Combo cboMarriage;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox txtRealCorpName;
        private System.Windows.Forms.TabPage tabPagePsnOffi;
        private C1.Win.C1List.C1Combo cboPsnOffiFeeType;
        private System.Windows.Forms.Label label51;
        private C1.Win.C1List.C1Combo cboOffiFlag;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TabPage tabContractInfo;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.CheckBox chkSignContractFlag;
        private System.Windows.Forms.Label label81;
        private C1.Win.C1Input.C1TextBox txtEmployerName;
        private System.Windows.Forms.Label label80;
        private C1.Win.C1Input.C1TextBox txtEmployerUSCC;
        private System.Windows.Forms.Label label79;
        private C1.Win.C1Input.C1DateEdit datContractEndDate;
        private System.Windows.Forms.Label label78;
        private C1.Win.C1Input.C1DateEdit datContractStartDate;
        private System.Windows.Forms.Label label77;
        private C1.Win.C1Input.C1NumericEdit txtContractSalary;
        private System.Windows.Forms.Label label76;
        private C1.Win.C1List.C1Combo cboContractType;
        private System.Windows.Forms.Label label74;
        private C1.Win.C1List.C1Combo cboWorkPost;
        private System.Windows.Forms.Label label73;
        private C1.Win.C1List.C1Combo cboEmployeeType;
        private System.Windows.Forms.Label label68;
        private C1.Win.C1List.C1Combo cboContractCorpType;
        private System.Windows.Forms.Label label65;
    }
}
