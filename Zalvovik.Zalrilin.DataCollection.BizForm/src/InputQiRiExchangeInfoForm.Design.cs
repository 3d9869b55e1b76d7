namespace Zalvovik.Zalrilin.DataCollection.BizForm {
		public partial class InputQiRiExchangeInfoForm : System.Windows.Forms.Form
		{
				#region Windows Form Designer generated code

				/// <summary>
				/// Required method for Designer support - do not modify
				/// the contents of this method with the code editor.
				/// </summary>
				private void InitializeComponent()
				{
						C1.Win.C1List.Style style28 = new C1.Win.C1List.Style();
						C1.Win.C1List.Style style29 = new C1.Win.C1List.Style();
						C1.Win.C1List.Style style30 = new C1.Win.C1List.Style();
						C1.Win.C1List.Style style31 = new C1.Win.C1List.Style();
						C1.Win.C1List.Style style32 = new C1.Win.C1List.Style();
						System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputQiRiExchangeInfoForm));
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
						this.pnlBottom = new System.Windows.Forms.Panel();
						this.button1 = new System.Windows.Forms.Button();
						this.btnInput = new System.Windows.Forms.Button();
						this.cmdNew = new System.Windows.Forms.Button();
						this.cmdClear = new System.Windows.Forms.Button();
						this.cmdExit = new System.Windows.Forms.Button();
						this.cmdQuery = new System.Windows.Forms.Button();
						this.cmdDelete = new System.Windows.Forms.Button();
						this.cmdGenApproveTab = new System.Windows.Forms.Button();
						this.cmdEdit = new System.Windows.Forms.Button();
						this.cmdSave = new System.Windows.Forms.Button();
						this.groupSearch = new System.Windows.Forms.GroupBox();
						this.cboCorpName = new C1.Win.C1List.C1Combo();
						this.cboMEDPSNTYPE = new C1.Win.C1List.C1Combo();
						this.cboSex = new C1.Win.C1List.C1Combo();
						this.txtIDCard = new System.Windows.Forms.TextBox();
						this.lbName = new System.Windows.Forms.Label();
						this.lbSex = new System.Windows.Forms.Label();
						this.txtName = new System.Windows.Forms.TextBox();
						this.lbMedPsnType = new System.Windows.Forms.Label();
						this.lbCorpName = new System.Windows.Forms.Label();
						this.lbIdCard = new System.Windows.Forms.Label();
						this.panel1 = new System.Windows.Forms.Panel();
						this.grpInput = new System.Windows.Forms.GroupBox();
						this.tabFeeDetail = new System.Windows.Forms.TabControl();
						this.tabPageBaseDetail = new System.Windows.Forms.TabPage();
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
						this.label30 = new System.Windows.Forms.Label();
						this.tabPageOtherDetail = new System.Windows.Forms.TabPage();
						this.lblItem25 = new System.Windows.Forms.Label();
						this.lblItem24 = new System.Windows.Forms.Label();
						this.lblItem23 = new System.Windows.Forms.Label();
						this.lblItem22 = new System.Windows.Forms.Label();
						this.panel5 = new System.Windows.Forms.Panel();
						this.panel4 = new System.Windows.Forms.Panel();
						this.txtItemCount44 = new C1.Win.C1Input.C1NumericEdit();
						this.label62 = new System.Windows.Forms.Label();
						this.txtItemSum44 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemCount43 = new C1.Win.C1Input.C1NumericEdit();
						this.label51 = new System.Windows.Forms.Label();
						this.txtItemSum43 = new C1.Win.C1Input.C1NumericEdit();
						this.label50 = new System.Windows.Forms.Label();
						this.txtItemCount42 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemSum42 = new C1.Win.C1Input.C1NumericEdit();
						this.label44 = new System.Windows.Forms.Label();
						this.label43 = new System.Windows.Forms.Label();
						this.label21 = new System.Windows.Forms.Label();
						this.lblItem39 = new System.Windows.Forms.Label();
						this.txtItemSum35 = new C1.Win.C1Input.C1NumericEdit();
						this.label79 = new System.Windows.Forms.Label();
						this.txtItemCount35 = new C1.Win.C1Input.C1NumericEdit();
						this.lblItem34 = new System.Windows.Forms.Label();
						this.label39 = new System.Windows.Forms.Label();
						this.txtItemCount34 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemSum34 = new C1.Win.C1Input.C1NumericEdit();
						this.lblItem40 = new System.Windows.Forms.Label();
						this.label80 = new System.Windows.Forms.Label();
						this.txtItemSum36 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemCount36 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemSum31 = new C1.Win.C1Input.C1NumericEdit();
						this.label34 = new System.Windows.Forms.Label();
						this.lblItem31 = new System.Windows.Forms.Label();
						this.txtItemCount31 = new C1.Win.C1Input.C1NumericEdit();
						this.label73 = new System.Windows.Forms.Label();
						this.txtItemSum37 = new C1.Win.C1Input.C1NumericEdit();
						this.lblItem41 = new System.Windows.Forms.Label();
						this.txtItemCount37 = new C1.Win.C1Input.C1NumericEdit();
						this.lblItem32 = new System.Windows.Forms.Label();
						this.label35 = new System.Windows.Forms.Label();
						this.txtItemSum32 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemCount32 = new C1.Win.C1Input.C1NumericEdit();
						this.lblItem29 = new System.Windows.Forms.Label();
						this.label1 = new System.Windows.Forms.Label();
						this.txtItemSum29 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemCount29 = new C1.Win.C1Input.C1NumericEdit();
						this.lblItem33 = new System.Windows.Forms.Label();
						this.lblItem30 = new System.Windows.Forms.Label();
						this.label8 = new System.Windows.Forms.Label();
						this.txtItemSum33 = new C1.Win.C1Input.C1NumericEdit();
						this.lblItem26 = new System.Windows.Forms.Label();
						this.txtItemCount33 = new C1.Win.C1Input.C1NumericEdit();
						this.label28 = new System.Windows.Forms.Label();
						this.txtItemCount30 = new C1.Win.C1Input.C1NumericEdit();
						this.lblItem28 = new System.Windows.Forms.Label();
						this.txtItemSum30 = new C1.Win.C1Input.C1NumericEdit();
						this.lblItem27 = new System.Windows.Forms.Label();
						this.txtItemSum27 = new C1.Win.C1Input.C1NumericEdit();
						this.label67 = new System.Windows.Forms.Label();
						this.txtItemCount26 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemSum26 = new C1.Win.C1Input.C1NumericEdit();
						this.label64 = new System.Windows.Forms.Label();
						this.label65 = new System.Windows.Forms.Label();
						this.txtItemSum28 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemCount27 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemCount28 = new C1.Win.C1Input.C1NumericEdit();
						this.label49 = new System.Windows.Forms.Label();
						this.txtItemSum24 = new C1.Win.C1Input.C1NumericEdit();
						this.label52 = new System.Windows.Forms.Label();
						this.txtItemSum25 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemCount25 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemCount24 = new C1.Win.C1Input.C1NumericEdit();
						this.label53 = new System.Windows.Forms.Label();
						this.txtItemCount21 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemSum20 = new C1.Win.C1Input.C1NumericEdit();
						this.label41 = new System.Windows.Forms.Label();
						this.label42 = new System.Windows.Forms.Label();
						this.txtItemSum22 = new C1.Win.C1Input.C1NumericEdit();
						this.label45 = new System.Windows.Forms.Label();
						this.label46 = new System.Windows.Forms.Label();
						this.txtItemSum23 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemSum21 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemCount23 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemCount20 = new C1.Win.C1Input.C1NumericEdit();
						this.txtItemCount22 = new C1.Win.C1Input.C1NumericEdit();
						this.label47 = new System.Windows.Forms.Label();
						this.label48 = new System.Windows.Forms.Label();
						this.tabPagePerPay = new System.Windows.Forms.TabPage();
						this.groupboxperpay = new System.Windows.Forms.GroupBox();
						this.grdPerPay = new C1.Win.C1FlexGrid.C1FlexGrid();
						this.cmdEditPerPay = new System.Windows.Forms.Button();
						this.cmdNewPerPay = new System.Windows.Forms.Button();
						this.txtFeeSumAllPerPay = new C1.Win.C1Input.C1NumericEdit();
						this.label59 = new System.Windows.Forms.Label();
						this.grpPerPayInfo = new System.Windows.Forms.GroupBox();
						this.label56 = new System.Windows.Forms.Label();
						this.txtTRANS_PERPAYAMNTPerPay = new C1.Win.C1Input.C1NumericEdit();
						this.label55 = new System.Windows.Forms.Label();
						this.txtTRANS_FEEAMNTPerPay = new C1.Win.C1Input.C1NumericEdit();
						this.label54 = new System.Windows.Forms.Label();
						this.txtTRANS_FEECODEPerPay = new C1.Win.C1Input.C1TextBox();
						this.cmdDeletePerPay = new System.Windows.Forms.Button();
						this.btnSavePerPay = new System.Windows.Forms.Button();
						this.txtBillCountSumPerPay = new C1.Win.C1Input.C1NumericEdit();
						this.label58 = new System.Windows.Forms.Label();
						this.label57 = new System.Windows.Forms.Label();
						this.txtFeeSumPerPay = new C1.Win.C1Input.C1NumericEdit();
						this.panel2 = new System.Windows.Forms.Panel();
						this.txtSummary = new C1.Win.C1Input.C1NumericEdit();
						this.label32 = new System.Windows.Forms.Label();
						this.grpBillInfo = new System.Windows.Forms.GroupBox();
						this.plOutHospName = new System.Windows.Forms.Panel();
						this.txtOutHospName = new System.Windows.Forms.TextBox();
						this.label17 = new System.Windows.Forms.Label();
						this.plBasic = new System.Windows.Forms.Panel();
						this.txtElectronicInfo_Date = new C1.Win.C1Input.C1DateEdit();
						this.label37 = new System.Windows.Forms.Label();
						this.txtOccurDate = new C1.Win.C1Input.C1DateEdit();
						this.txtElectronicInfo_Check = new C1.Win.C1Input.C1TextBox();
						this.label36 = new System.Windows.Forms.Label();
						this.txtElectronicInvoice_FEE = new C1.Win.C1Input.C1NumericEdit();
						this.label31 = new System.Windows.Forms.Label();
						this.txtElectronicInvoice_NO = new C1.Win.C1Input.C1TextBox();
						this.label33 = new System.Windows.Forms.Label();
						this.txtElectronicInvoice_CODE = new C1.Win.C1Input.C1TextBox();
						this.label63 = new System.Windows.Forms.Label();
						this.label61 = new System.Windows.Forms.Label();
						this.label3 = new System.Windows.Forms.Label();
						this.txtChuYuanRiQi = new C1.Win.C1Input.C1DateEdit();
						this.txtBillCount = new C1.Win.C1Input.C1TextBox();
						this.label60 = new System.Windows.Forms.Label();
						this.txtDanJuHao = new C1.Win.C1Input.C1TextBox();
						this.txtRuYuanRiQi = new C1.Win.C1Input.C1DateEdit();
						this.cboLocalOrOtherCities = new C1.Win.C1List.C1Combo();
						this.label40 = new System.Windows.Forms.Label();
						this.cboOtherCitiesType = new C1.Win.C1List.C1Combo();
						this.cboWaiGouFlag = new C1.Win.C1List.C1Combo();
						this.label6 = new System.Windows.Forms.Label();
						this.label4 = new System.Windows.Forms.Label();
						this.label7 = new System.Windows.Forms.Label();
						this.label5 = new System.Windows.Forms.Label();
						this.cboHospital = new C1.Win.C1List.C1Combo();
						this.chkShowAllHosp = new System.Windows.Forms.CheckBox();
						this.label2 = new System.Windows.Forms.Label();
						this.grpExchangeInfo = new System.Windows.Forms.GroupBox();
						this.grdExchangeInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
						this.pnlBottom.SuspendLayout();
						this.groupSearch.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.cboCorpName)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.cboMEDPSNTYPE)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.cboSex)).BeginInit();
						this.panel1.SuspendLayout();
						this.grpInput.SuspendLayout();
						this.tabFeeDetail.SuspendLayout();
						this.tabPageBaseDetail.SuspendLayout();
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
						this.tabPageOtherDetail.SuspendLayout();
						this.panel5.SuspendLayout();
						this.panel4.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount44)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum44)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount43)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum43)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount42)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum42)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum35)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount35)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount34)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum34)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum36)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount36)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum31)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount31)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum37)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount37)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum32)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount32)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum29)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount29)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum33)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount33)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount30)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum30)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum27)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount26)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum26)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum28)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount27)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount28)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum24)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum25)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount25)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount24)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount21)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum20)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum22)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum23)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemSum21)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount23)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount20)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtItemCount22)).BeginInit();
						this.tabPagePerPay.SuspendLayout();
						this.groupboxperpay.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.grdPerPay)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtFeeSumAllPerPay)).BeginInit();
						this.grpPerPayInfo.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.txtTRANS_PERPAYAMNTPerPay)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtTRANS_FEEAMNTPerPay)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtTRANS_FEECODEPerPay)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtBillCountSumPerPay)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtFeeSumPerPay)).BeginInit();
						this.panel2.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.txtSummary)).BeginInit();
						this.grpBillInfo.SuspendLayout();
						this.plOutHospName.SuspendLayout();
						this.plBasic.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtChuYuanRiQi)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.txtRuYuanRiQi)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.cboWaiGouFlag)).BeginInit();
						((System.ComponentModel.ISupportInitialize)(this.cboHospital)).BeginInit();
						this.grpExchangeInfo.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
						this.SuspendLayout();
						// 
						// pnlBottom
						// 
						this.pnlBottom.Controls.Add(this.button1);
						this.pnlBottom.Controls.Add(this.btnInput);
						this.pnlBottom.Controls.Add(this.cmdNew);
						this.pnlBottom.Controls.Add(this.cmdClear);
						this.pnlBottom.Controls.Add(this.cmdExit);
						this.pnlBottom.Controls.Add(this.cmdQuery);
						this.pnlBottom.Controls.Add(this.cmdDelete);
						this.pnlBottom.Controls.Add(this.cmdGenApproveTab);
						this.pnlBottom.Controls.Add(this.cmdEdit);
						this.pnlBottom.Controls.Add(this.cmdSave);
						this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
						this.pnlBottom.Location = new System.Drawing.Point(0, 598);
						this.pnlBottom.Name = "pnlBottom";
						this.pnlBottom.Size = new System.Drawing.Size(908, 42);
						this.pnlBottom.TabIndex = 6;
						// 
						// button1
						// 
						this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.button1.Location = new System.Drawing.Point(686, 6);
						this.button1.Name = "button1";
						this.button1.Size = new System.Drawing.Size(163, 27);
						this.button1.TabIndex = 110;
						this.button1.Text = "录入外埠门诊诊疗费费用[&W]";
						this.button1.Click += new System.EventHandler(this.button1_Click);
						// 
						// btnInput
						// 
						this.btnInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.btnInput.Location = new System.Drawing.Point(541, 6);
						this.btnInput.Name = "btnInput";
						this.btnInput.Size = new System.Drawing.Size(145, 27);
						this.btnInput.TabIndex = 109;
						this.btnInput.Text = "录入门诊上传费用[&I]";
						this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
						// 
						// cmdNew
						// 
						this.cmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.cmdNew.Enabled = false;
						this.cmdNew.Location = new System.Drawing.Point(223, 6);
						this.cmdNew.Name = "cmdNew";
						this.cmdNew.Size = new System.Drawing.Size(55, 27);
						this.cmdNew.TabIndex = 101;
						this.cmdNew.Tag = "1";
						this.cmdNew.Text = "新增[&N]";
						this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
						// 
						// cmdClear
						// 
						this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.cmdClear.Location = new System.Drawing.Point(113, 6);
						this.cmdClear.Name = "cmdClear";
						this.cmdClear.Size = new System.Drawing.Size(55, 27);
						this.cmdClear.TabIndex = 103;
						this.cmdClear.Text = "清屏[&C]";
						this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
						// 
						// cmdExit
						// 
						this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.cmdExit.Location = new System.Drawing.Point(849, 6);
						this.cmdExit.Name = "cmdExit";
						this.cmdExit.Size = new System.Drawing.Size(55, 27);
						this.cmdExit.TabIndex = 108;
						this.cmdExit.Text = "退出[&X]";
						this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
						// 
						// cmdQuery
						// 
						this.cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.cmdQuery.Location = new System.Drawing.Point(168, 6);
						this.cmdQuery.Name = "cmdQuery";
						this.cmdQuery.Size = new System.Drawing.Size(55, 27);
						this.cmdQuery.TabIndex = 102;
						this.cmdQuery.Text = "查询[&Q]";
						this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
						// 
						// cmdDelete
						// 
						this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.cmdDelete.Enabled = false;
						this.cmdDelete.Location = new System.Drawing.Point(278, 6);
						this.cmdDelete.Name = "cmdDelete";
						this.cmdDelete.Size = new System.Drawing.Size(55, 27);
						this.cmdDelete.TabIndex = 104;
						this.cmdDelete.Text = "删除[&D]";
						this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
						// 
						// cmdGenApproveTab
						// 
						this.cmdGenApproveTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.cmdGenApproveTab.Enabled = false;
						this.cmdGenApproveTab.Location = new System.Drawing.Point(443, 6);
						this.cmdGenApproveTab.Name = "cmdGenApproveTab";
						this.cmdGenApproveTab.Size = new System.Drawing.Size(98, 27);
						this.cmdGenApproveTab.TabIndex = 107;
						this.cmdGenApproveTab.Text = "生成审核表[&G]";
						this.cmdGenApproveTab.Click += new System.EventHandler(this.cmdGenApproveTab_Click);
						// 
						// cmdEdit
						// 
						this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.cmdEdit.Enabled = false;
						this.cmdEdit.Location = new System.Drawing.Point(333, 6);
						this.cmdEdit.Name = "cmdEdit";
						this.cmdEdit.Size = new System.Drawing.Size(55, 27);
						this.cmdEdit.TabIndex = 105;
						this.cmdEdit.Text = "编辑[&E]";
						this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
						// 
						// cmdSave
						// 
						this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
						this.cmdSave.Enabled = false;
						this.cmdSave.Location = new System.Drawing.Point(388, 6);
						this.cmdSave.Name = "cmdSave";
						this.cmdSave.Size = new System.Drawing.Size(55, 27);
						this.cmdSave.TabIndex = 100;
						this.cmdSave.Text = "保存[&S]";
						this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
						// 
						// groupSearch
						// 
						this.groupSearch.Controls.Add(this.cboCorpName);
						this.groupSearch.Controls.Add(this.cboMEDPSNTYPE);
						this.groupSearch.Controls.Add(this.cboSex);
						this.groupSearch.Controls.Add(this.txtIDCard);
						this.groupSearch.Controls.Add(this.lbName);
						this.groupSearch.Controls.Add(this.lbSex);
						this.groupSearch.Controls.Add(this.txtName);
						this.groupSearch.Controls.Add(this.lbMedPsnType);
						this.groupSearch.Controls.Add(this.lbCorpName);
						this.groupSearch.Controls.Add(this.lbIdCard);
						this.groupSearch.Dock = System.Windows.Forms.DockStyle.Top;
						this.groupSearch.Location = new System.Drawing.Point(0, 0);
						this.groupSearch.Name = "groupSearch";
						this.groupSearch.Size = new System.Drawing.Size(908, 72);
						this.groupSearch.TabIndex = 7;
						this.groupSearch.TabStop = false;
						this.groupSearch.Text = "查询条件";
						// 
						// cboCorpName
						// 
						this.cboCorpName.AddItemSeparator = ';';
						this.cboCorpName.Caption = "";
						this.cboCorpName.CaptionHeight = 17;
						this.cboCorpName.CaptionStyle = style28;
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
						this.cboCorpName.EvenRowStyle = style29;
						this.cboCorpName.ExtendRightColumn = true;
						this.cboCorpName.FooterStyle = style30;
						this.cboCorpName.GapHeight = 2;
						this.cboCorpName.HeadingStyle = style31;
						this.cboCorpName.HighLightRowStyle = style32;
						this.cboCorpName.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorpName.Images"))));
						this.cboCorpName.ItemHeight = 15;
						this.cboCorpName.Location = new System.Drawing.Point(128, 42);
						this.cboCorpName.MatchEntryTimeout = ((long)(2000));
						this.cboCorpName.MaxDropDownItems = ((short)(5));
						this.cboCorpName.MaxLength = 32767;
						this.cboCorpName.MouseCursor = System.Windows.Forms.Cursors.Default;
						this.cboCorpName.Name = "cboCorpName";
						this.cboCorpName.OddRowStyle = style33;
						this.cboCorpName.PartialRightColumn = false;
						this.cboCorpName.RowDivider.Color = System.Drawing.Color.DarkGray;
						this.cboCorpName.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
						this.cboCorpName.RowSubDividerColor = System.Drawing.Color.DarkGray;
						this.cboCorpName.SelectedStyle = style34;
						this.cboCorpName.Size = new System.Drawing.Size(192, 22);
						this.cboCorpName.Style = style35;
						this.cboCorpName.TabIndex = 4;
						this.cboCorpName.PropBag = resources.GetString("cboCorpName.PropBag");
						// 
						// cboMEDPSNTYPE
						// 
						this.cboMEDPSNTYPE.AddItemSeparator = ';';
						this.cboMEDPSNTYPE.Caption = "";
						this.cboMEDPSNTYPE.CaptionHeight = 17;
						this.cboMEDPSNTYPE.CaptionStyle = style36;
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
						this.cboMEDPSNTYPE.EvenRowStyle = style37;
						this.cboMEDPSNTYPE.FooterStyle = style38;
						this.cboMEDPSNTYPE.GapHeight = 2;
						this.cboMEDPSNTYPE.HeadingStyle = style39;
						this.cboMEDPSNTYPE.HighLightRowStyle = style40;
						this.cboMEDPSNTYPE.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMEDPSNTYPE.Images"))));
						this.cboMEDPSNTYPE.ItemHeight = 15;
						this.cboMEDPSNTYPE.Location = new System.Drawing.Point(476, 42);
						this.cboMEDPSNTYPE.MatchEntryTimeout = ((long)(2000));
						this.cboMEDPSNTYPE.MaxDropDownItems = ((short)(5));
						this.cboMEDPSNTYPE.MaxLength = 32767;
						this.cboMEDPSNTYPE.MouseCursor = System.Windows.Forms.Cursors.Default;
						this.cboMEDPSNTYPE.Name = "cboMEDPSNTYPE";
						this.cboMEDPSNTYPE.OddRowStyle = style41;
						this.cboMEDPSNTYPE.PartialRightColumn = false;
						this.cboMEDPSNTYPE.RowDivider.Color = System.Drawing.Color.DarkGray;
						this.cboMEDPSNTYPE.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
						this.cboMEDPSNTYPE.RowSubDividerColor = System.Drawing.Color.DarkGray;
						this.cboMEDPSNTYPE.SelectedStyle = style42;
						this.cboMEDPSNTYPE.Size = new System.Drawing.Size(209, 22);
						this.cboMEDPSNTYPE.Style = style43;
						this.cboMEDPSNTYPE.TabIndex = 5;
						this.cboMEDPSNTYPE.PropBag = resources.GetString("cboMEDPSNTYPE.PropBag");
						// 
						// cboSex
						// 
						this.cboSex.AddItemSeparator = ';';
						this.cboSex.Caption = "";
						this.cboSex.CaptionHeight = 17;
						this.cboSex.CaptionStyle = style44;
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
						this.cboSex.EvenRowStyle = style45;
						this.cboSex.FooterStyle = style46;
						this.cboSex.GapHeight = 2;
						this.cboSex.HeadingStyle = style47;
						this.cboSex.HighLightRowStyle = style48;
						this.cboSex.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSex.Images"))));
						this.cboSex.ItemHeight = 15;
						this.cboSex.Location = new System.Drawing.Point(562, 15);
						this.cboSex.MatchEntryTimeout = ((long)(2000));
						this.cboSex.MaxDropDownItems = ((short)(5));
						this.cboSex.MaxLength = 32767;
						this.cboSex.MouseCursor = System.Windows.Forms.Cursors.Default;
						this.cboSex.Name = "cboSex";
						this.cboSex.OddRowStyle = style49;
						this.cboSex.PartialRightColumn = false;
						this.cboSex.RowDivider.Color = System.Drawing.Color.DarkGray;
						this.cboSex.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
						this.cboSex.RowSubDividerColor = System.Drawing.Color.DarkGray;
						this.cboSex.SelectedStyle = style50;
						this.cboSex.Size = new System.Drawing.Size(123, 22);
						this.cboSex.Style = style51;
						this.cboSex.TabIndex = 3;
						this.cboSex.PropBag = resources.GetString("cboSex.PropBag");
						// 
						// txtIDCard
						// 
						this.txtIDCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
						this.txtIDCard.Location = new System.Drawing.Point(128, 15);
						this.txtIDCard.Name = "txtIDCard";
						this.txtIDCard.Size = new System.Drawing.Size(192, 23);
						this.txtIDCard.TabIndex = 1;
						// 
						// lbName
						// 
						this.lbName.AutoSize = true;
						this.lbName.Location = new System.Drawing.Point(357, 20);
						this.lbName.Name = "lbName";
						this.lbName.Size = new System.Drawing.Size(29, 12);
						this.lbName.TabIndex = 27;
						this.lbName.Text = "姓名";
						this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// lbSex
						// 
						this.lbSex.AutoSize = true;
						this.lbSex.Location = new System.Drawing.Point(527, 20);
						this.lbSex.Name = "lbSex";
						this.lbSex.Size = new System.Drawing.Size(29, 12);
						this.lbSex.TabIndex = 31;
						this.lbSex.Text = "性别";
						this.lbSex.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// txtName
						// 
						this.txtName.Location = new System.Drawing.Point(392, 16);
						this.txtName.Name = "txtName";
						this.txtName.Size = new System.Drawing.Size(86, 21);
						this.txtName.TabIndex = 2;
						// 
						// lbMedPsnType
						// 
						this.lbMedPsnType.AutoSize = true;
						this.lbMedPsnType.Location = new System.Drawing.Point(357, 47);
						this.lbMedPsnType.Name = "lbMedPsnType";
						this.lbMedPsnType.Size = new System.Drawing.Size(101, 12);
						this.lbMedPsnType.TabIndex = 22;
						this.lbMedPsnType.Text = "医疗参保人员类别";
						this.lbMedPsnType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// lbCorpName
						// 
						this.lbCorpName.AutoSize = true;
						this.lbCorpName.Location = new System.Drawing.Point(69, 47);
						this.lbCorpName.Name = "lbCorpName";
						this.lbCorpName.Size = new System.Drawing.Size(53, 12);
						this.lbCorpName.TabIndex = 21;
						this.lbCorpName.Text = "单位名称";
						this.lbCorpName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// lbIdCard
						// 
						this.lbIdCard.AutoSize = true;
						this.lbIdCard.Location = new System.Drawing.Point(45, 20);
						this.lbIdCard.Name = "lbIdCard";
						this.lbIdCard.Size = new System.Drawing.Size(77, 12);
						this.lbIdCard.TabIndex = 20;
						this.lbIdCard.Text = "公民身份号码";
						this.lbIdCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// panel1
						// 
						this.panel1.Controls.Add(this.grpInput);
						this.panel1.Controls.Add(this.grpBillInfo);
						this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
						this.panel1.Location = new System.Drawing.Point(319, 72);
						this.panel1.Name = "panel1";
						this.panel1.Size = new System.Drawing.Size(589, 526);
						this.panel1.TabIndex = 13;
						// 
						// grpInput
						// 
						this.grpInput.Controls.Add(this.tabFeeDetail);
						this.grpInput.Controls.Add(this.panel2);
						this.grpInput.Dock = System.Windows.Forms.DockStyle.Fill;
						this.grpInput.Location = new System.Drawing.Point(0, 231);
						this.grpInput.Name = "grpInput";
						this.grpInput.Size = new System.Drawing.Size(589, 295);
						this.grpInput.TabIndex = 14;
						this.grpInput.TabStop = false;
						this.grpInput.Text = "费用录入";
						// 
						// tabFeeDetail
						// 
						this.tabFeeDetail.Controls.Add(this.tabPageBaseDetail);
						this.tabFeeDetail.Controls.Add(this.tabPageOtherDetail);
						this.tabFeeDetail.Controls.Add(this.tabPagePerPay);
						this.tabFeeDetail.Dock = System.Windows.Forms.DockStyle.Fill;
						this.tabFeeDetail.Location = new System.Drawing.Point(3, 17);
						this.tabFeeDetail.Name = "tabFeeDetail";
						this.tabFeeDetail.SelectedIndex = 0;
						this.tabFeeDetail.Size = new System.Drawing.Size(583, 245);
						this.tabFeeDetail.TabIndex = 47;
						// 
						// tabPageBaseDetail
						// 
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum18);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum19);
						this.tabPageBaseDetail.Controls.Add(this.label10);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum5);
						this.tabPageBaseDetail.Controls.Add(this.label11);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum17);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum6);
						this.tabPageBaseDetail.Controls.Add(this.label9);
						this.tabPageBaseDetail.Controls.Add(this.label12);
						this.tabPageBaseDetail.Controls.Add(this.label22);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum3);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum16);
						this.tabPageBaseDetail.Controls.Add(this.label13);
						this.tabPageBaseDetail.Controls.Add(this.label23);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum7);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum15);
						this.tabPageBaseDetail.Controls.Add(this.label14);
						this.tabPageBaseDetail.Controls.Add(this.label24);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum4);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum14);
						this.tabPageBaseDetail.Controls.Add(this.label15);
						this.tabPageBaseDetail.Controls.Add(this.label25);
						this.tabPageBaseDetail.Controls.Add(this.label16);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum13);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum2);
						this.tabPageBaseDetail.Controls.Add(this.label26);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum8);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum12);
						this.tabPageBaseDetail.Controls.Add(this.label18);
						this.tabPageBaseDetail.Controls.Add(this.label27);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum9);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum11);
						this.tabPageBaseDetail.Controls.Add(this.label20);
						this.tabPageBaseDetail.Controls.Add(this.label29);
						this.tabPageBaseDetail.Controls.Add(this.label19);
						this.tabPageBaseDetail.Controls.Add(this.txtItemSum10);
						this.tabPageBaseDetail.Controls.Add(this.label30);
						this.tabPageBaseDetail.Location = new System.Drawing.Point(4, 22);
						this.tabPageBaseDetail.Name = "tabPageBaseDetail";
						this.tabPageBaseDetail.Padding = new System.Windows.Forms.Padding(3);
						this.tabPageBaseDetail.Size = new System.Drawing.Size(575, 219);
						this.tabPageBaseDetail.TabIndex = 0;
						this.tabPageBaseDetail.Text = "门诊费用明细";
						this.tabPageBaseDetail.UseVisualStyleBackColor = true;
						// 
						// txtItemSum18
						// 
						this.txtItemSum18.CustomFormat = "#######0.00";
						this.txtItemSum18.DataType = typeof(double);
						this.txtItemSum18.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
						this.txtItemSum18.GapHeight = 0;
						this.txtItemSum18.Location = new System.Drawing.Point(295, 26);
						this.txtItemSum18.Name = "txtItemSum18";
						this.txtItemSum18.NullText = "0";
						this.txtItemSum18.Size = new System.Drawing.Size(156, 21);
						this.txtItemSum18.TabIndex = 72;
						this.txtItemSum18.Tag = "9990";
						this.txtItemSum18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						this.txtItemSum18.UserCultureOverride = false;
						this.txtItemSum18.Value = 0D;
						this.txtItemSum18.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
						// 
						// txtItemSum
						// 
						this.txtItemSum.CustomFormat = "#######0.00";
						this.txtItemSum.DataType = typeof(double);
						this.txtItemSum.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
						this.txtItemSum.GapHeight = 0;
						this.txtItemSum.Location = new System.Drawing.Point(65, 9);
						this.txtItemSum.Name = "txtItemSum";
						this.txtItemSum.NullText = "0";
						this.txtItemSum.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
								new C1.Win.C1Input.ValueInterval(((object)(0D)), ((object)(99999999D)), true, true)});
						this.txtItemSum.Size = new System.Drawing.Size(156, 21);
						this.txtItemSum.TabIndex = 62;
						this.txtItemSum.Tag = "0100";
						this.txtItemSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						this.txtItemSum.UserCultureOverride = false;
						this.txtItemSum.Value = 0D;
						this.txtItemSum.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
						// 
						// txtItemSum19
						// 
						this.txtItemSum19.CustomFormat = "#######0.00";
						this.txtItemSum19.DataType = typeof(double);
						this.txtItemSum19.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
						this.txtItemSum19.GapHeight = 0;
						this.txtItemSum19.Location = new System.Drawing.Point(295, 194);
						this.txtItemSum19.Name = "txtItemSum19";
						this.txtItemSum19.NullText = "0";
						this.txtItemSum19.Size = new System.Drawing.Size(156, 21);
						this.txtItemSum19.TabIndex = 80;
						this.txtItemSum19.Tag = "9900";
						this.txtItemSum19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						this.txtItemSum19.UserCultureOverride = false;
						this.txtItemSum19.Value = 0D;
						this.txtItemSum19.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
						// 
						// label10
						// 
						this.label10.AutoSize = true;
						this.label10.Location = new System.Drawing.Point(248, 155);
						this.label10.Name = "label10";
						this.label10.Size = new System.Drawing.Size(41, 12);
						this.label10.TabIndex = 44;
						this.label10.Text = "护理费";
						this.label10.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// txtItemSum5
						// 
						this.txtItemSum5.CustomFormat = "#######0.00";
						this.txtItemSum5.DataType = typeof(double);
						this.txtItemSum5.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
						this.txtItemSum5.GapHeight = 0;
						this.txtItemSum5.Location = new System.Drawing.Point(65, 134);
						this.txtItemSum5.Name = "txtItemSum5";
						this.txtItemSum5.NullText = "0";
						this.txtItemSum5.Size = new System.Drawing.Size(156, 21);
						this.txtItemSum5.TabIndex = 68;
						this.txtItemSum5.Tag = "0724";
						this.txtItemSum5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						this.txtItemSum5.UserCultureOverride = false;
						this.txtItemSum5.Value = 0D;
						this.txtItemSum5.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
						// 
						// label11
						// 
						this.label11.AutoSize = true;
						this.label11.Location = new System.Drawing.Point(248, 134);
						this.label11.Name = "label11";
						this.label11.Size = new System.Drawing.Size(41, 12);
						this.label11.TabIndex = 45;
						this.label11.Text = "床位费";
						this.label11.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// txtItemSum17
						// 
						this.txtItemSum17.CustomFormat = "#######0.00";
						this.txtItemSum17.DataType = typeof(double);
						this.txtItemSum17.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
						this.txtItemSum17.GapHeight = 0;
						this.txtItemSum17.Location = new System.Drawing.Point(295, 173);
						this.txtItemSum17.Name = "txtItemSum17";
						this.txtItemSum17.NullText = "0";
						this.txtItemSum17.Size = new System.Drawing.Size(156, 21);
						this.txtItemSum17.TabIndex = 79;
						this.txtItemSum17.Tag = "0509";
						this.txtItemSum17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						this.txtItemSum17.UserCultureOverride = false;
						this.txtItemSum17.Value = 0D;
						this.txtItemSum17.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
						// 
						// txtItemSum6
						// 
						this.txtItemSum6.CustomFormat = "#######0.00";
						this.txtItemSum6.DataType = typeof(double);
						this.txtItemSum6.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
						this.txtItemSum6.GapHeight = 0;
						this.txtItemSum6.Location = new System.Drawing.Point(65, 155);
						this.txtItemSum6.Name = "txtItemSum6";
						this.txtItemSum6.NullText = "0";
						this.txtItemSum6.Size = new System.Drawing.Size(156, 21);
						this.txtItemSum6.TabIndex = 69;
						this.txtItemSum6.Tag = "0725";
						this.txtItemSum6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						this.txtItemSum6.UserCultureOverride = false;
						this.txtItemSum6.Value = 0D;
						this.txtItemSum6.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
						// 
						// label9
						// 
						this.label9.AutoSize = true;
						this.label9.Location = new System.Drawing.Point(30, 13);
						this.label9.Name = "label9";
						this.label9.Size = new System.Drawing.Size(29, 12);
						this.label9.TabIndex = 43;
						this.label9.Text = "西药";
						this.label9.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// label12
						// 
						this.label12.AutoSize = true;
						this.label12.Location = new System.Drawing.Point(248, 112);
						this.label12.Name = "label12";
						this.label12.Size = new System.Drawing.Size(41, 12);
						this.label12.TabIndex = 46;
						this.label12.Text = "观察费";
						this.label12.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// label22
						// 
						this.label22.AutoSize = true;
						this.label22.Location = new System.Drawing.Point(18, 34);
						this.label22.Name = "label22";
						this.label22.Size = new System.Drawing.Size(41, 12);
						this.label22.TabIndex = 54;
						this.label22.Text = "中成药";
						this.label22.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// txtItemSum3
						// 
						this.txtItemSum3.CustomFormat = "#######0.00";
						this.txtItemSum3.DataType = typeof(double);
						this.txtItemSum3.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
						this.txtItemSum3.GapHeight = 0;
						this.txtItemSum3.Location = new System.Drawing.Point(65, 51);
						this.txtItemSum3.Name = "txtItemSum3";
						this.txtItemSum3.NullText = "0";
						this.txtItemSum3.Size = new System.Drawing.Size(156, 21);
						this.txtItemSum3.TabIndex = 64;
						this.txtItemSum3.Tag = "0300";
						this.txtItemSum3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						this.txtItemSum3.UserCultureOverride = false;
						this.txtItemSum3.Value = 0D;
						this.txtItemSum3.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
						// 
						// txtItemSum16
						// 
						this.txtItemSum16.CustomFormat = "#######0.00";
						this.txtItemSum16.DataType = typeof(double);
						this.txtItemSum16.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
						this.txtItemSum16.GapHeight = 0;
						this.txtItemSum16.Location = new System.Drawing.Point(295, 152);
						this.txtItemSum16.Name = "txtItemSum16";
						this.txtItemSum16.NullText = "0";
						this.txtItemSum16.Size = new System.Drawing.Size(156, 21);
						this.txtItemSum16.TabIndex = 78;
						this.txtItemSum16.Tag = "1100";
						this.txtItemSum16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						this.txtItemSum16.UserCultureOverride = false;
						this.txtItemSum16.Value = 0D;
						this.txtItemSum16.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
						// 
						// label13
						// 
						this.label13.AutoSize = true;
						this.label13.Location = new System.Drawing.Point(18, 74);
						this.label13.Name = "label13";
						this.label13.Size = new System.Drawing.Size(41, 12);
						this.label13.TabIndex = 47;
						this.label13.Text = "化验费";
						this.label13.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// label23
						// 
						this.label23.AutoSize = true;
						this.label23.Location = new System.Drawing.Point(18, 55);
						this.label23.Name = "label23";
						this.label23.Size = new System.Drawing.Size(41, 12);
						this.label23.TabIndex = 55;
						this.label23.Text = "中草药";
						this.label23.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// txtItemSum7
						// 
						this.txtItemSum7.CustomFormat = "#######0.00";
						this.txtItemSum7.DataType = typeof(double);
						this.txtItemSum7.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
						this.txtItemSum7.GapHeight = 0;
						this.txtItemSum7.Location = new System.Drawing.Point(65, 92);
						this.txtItemSum7.Name = "txtItemSum7";
						this.txtItemSum7.NullText = "0";
						this.txtItemSum7.Size = new System.Drawing.Size(156, 21);
						this.txtItemSum7.TabIndex = 66;
						this.txtItemSum7.Tag = "0720";
						this.txtItemSum7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						this.txtItemSum7.UserCultureOverride = false;
						this.txtItemSum7.Value = 0D;
						this.txtItemSum7.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
						// 
						// txtItemSum15
						// 
						this.txtItemSum15.CustomFormat = "#######0.00";
						this.txtItemSum15.DataType = typeof(double);
						this.txtItemSum15.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
						this.txtItemSum15.GapHeight = 0;
						this.txtItemSum15.Location = new System.Drawing.Point(295, 131);
						this.txtItemSum15.Name = "txtItemSum15";
						this.txtItemSum15.NullText = "0";
						this.txtItemSum15.Size = new System.Drawing.Size(156, 21);
						this.txtItemSum15.TabIndex = 77;
						this.txtItemSum15.Tag = "0500";
						this.txtItemSum15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						this.txtItemSum15.UserCultureOverride = false;
						this.txtItemSum15.Value = 0D;
						this.txtItemSum15.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
						// 
						// label14
						// 
						this.label14.AutoSize = true;
						this.label14.Location = new System.Drawing.Point(248, 9);
						this.label14.Name = "label14";
						this.label14.Size = new System.Drawing.Size(41, 12);
						this.label14.TabIndex = 48;
						this.label14.Text = "治疗费";
						this.label14.TextAlign = System.Drawing.ContentAlignment.BottomRight;
						// 
						// label24
						// 
						this.label24.AutoSize = true;
						this.InitializeFeeItemLayout();
						this.InitializePerPayLayout();
						this.InitializeBasicInfoLayout();
				}

				#endregion
		}
}
