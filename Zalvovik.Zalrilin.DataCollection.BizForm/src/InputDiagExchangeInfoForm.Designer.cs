using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1Input;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using System.Xml.Serialization;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
	public partial class InputDiagExchangeInfoForm : Form
	{
		/// <summary>
		/// Each fee box carries a four-digit category code in Tag; only txtItemSum is range-checked
		/// (0 to 99999999). KeyPreview lets the form's key handlers see keystrokes first.
		/// </summary>
		private void InitializeComponent()
		{
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputDiagExchangeInfoForm));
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
            this.pnlBottom = new System.Windows.Forms.Panel();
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
            this.label32 = new System.Windows.Forms.Label();
            this.txtSummary = new C1.Win.C1Input.C1NumericEdit();
            this.grpBillInfo = new System.Windows.Forms.GroupBox();
            this.txtElectronicInfo_Date = new C1.Win.C1Input.C1DateEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.txtOccurDate = new C1.Win.C1Input.C1DateEdit();
            this.txtElectronicInfo_Check = new C1.Win.C1Input.C1TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_FEE = new C1.Win.C1Input.C1NumericEdit();
            this.label44 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_NO = new C1.Win.C1Input.C1TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtElectronicInvoice_CODE = new C1.Win.C1Input.C1TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtOutHospName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.cboWaiGouFlag = new C1.Win.C1List.C1Combo();
            this.cboHospital = new C1.Win.C1List.C1Combo();
            this.chkShowAllHosp = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboOtherCitiesType = new C1.Win.C1List.C1Combo();
            this.label3 = new System.Windows.Forms.Label();
            this.cboLocalOrOtherCities = new C1.Win.C1List.C1Combo();
            this.txtDanJuHao = new C1.Win.C1Input.C1TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBillCount = new C1.Win.C1Input.C1TextBox();
            this.grpExchangeInfo = new System.Windows.Forms.GroupBox();
            this.grdExchangeInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlBottom.SuspendLayout();
            this.groupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorpName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMEDPSNTYPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).BeginInit();
            this.panel1.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWaiGouFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).BeginInit();
            this.grpExchangeInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.cmdNew);
            this.pnlBottom.Controls.Add(this.cmdClear);
            this.pnlBottom.Controls.Add(this.cmdExit);
            this.pnlBottom.Controls.Add(this.cmdQuery);
            this.pnlBottom.Controls.Add(this.cmdDelete);
            this.pnlBottom.Controls.Add(this.cmdGenApproveTab);
            this.pnlBottom.Controls.Add(this.cmdEdit);
            this.pnlBottom.Controls.Add(this.cmdSave);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 551);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(757, 36);
            this.pnlBottom.TabIndex = 5;
            // 
            // cmdNew
            // 
            this.cmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNew.Enabled = false;
            this.cmdNew.Location = new System.Drawing.Point(238, 4);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(80, 27);
            this.cmdNew.TabIndex = 101;
            this.cmdNew.Tag = "1";
            this.cmdNew.Text = "新增[&N]";
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(71, 4);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(83, 27);
            this.cmdClear.TabIndex = 103;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(666, 4);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(80, 27);
            this.cmdExit.TabIndex = 108;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdQuery
            // 
            this.cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdQuery.Location = new System.Drawing.Point(156, 4);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(80, 27);
            this.cmdQuery.TabIndex = 102;
            this.cmdQuery.Text = "查询[&Q]";
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelete.Enabled = false;
            this.cmdDelete.Location = new System.Drawing.Point(320, 4);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(80, 27);
            this.cmdDelete.TabIndex = 104;
            this.cmdDelete.Text = "删除[&D]";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdGenApproveTab
            // 
            this.cmdGenApproveTab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGenApproveTab.Enabled = false;
            this.cmdGenApproveTab.Location = new System.Drawing.Point(566, 4);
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
            this.cmdEdit.Location = new System.Drawing.Point(402, 4);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(80, 27);
            this.cmdEdit.TabIndex = 105;
            this.cmdEdit.Text = "编辑[&E]";
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSave.Enabled = false;
            this.cmdSave.Location = new System.Drawing.Point(484, 4);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(80, 27);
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
            this.groupSearch.Size = new System.Drawing.Size(757, 72);
            this.groupSearch.TabIndex = 6;
            this.groupSearch.TabStop = false;
            this.groupSearch.Text = "查询条件";
            // 
            // cboCorpName
            // 
            this.cboCorpName.AddItemSeparator = ';';
            this.cboCorpName.Caption = "";
            this.cboCorpName.CaptionHeight = 17;
            this.cboCorpName.CaptionStyle = style1;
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
            this.cboCorpName.EvenRowStyle = style2;
            this.cboCorpName.ExtendRightColumn = true;
            this.cboCorpName.FooterStyle = style3;
            this.cboCorpName.GapHeight = 2;
            this.cboCorpName.HeadingStyle = style4;
            this.cboCorpName.HighLightRowStyle = style5;
            this.cboCorpName.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorpName.Images"))));
            this.cboCorpName.ItemHeight = 15;
            this.cboCorpName.Location = new System.Drawing.Point(128, 42);
            this.cboCorpName.MatchEntryTimeout = ((long)(2000));
            this.cboCorpName.MaxDropDownItems = ((short)(5));
            this.cboCorpName.MaxLength = 32767;
            this.cboCorpName.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorpName.Name = "cboCorpName";
            this.cboCorpName.OddRowStyle = style6;
            this.cboCorpName.PartialRightColumn = false;
            this.cboCorpName.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorpName.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorpName.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorpName.SelectedStyle = style7;
            this.cboCorpName.Size = new System.Drawing.Size(192, 22);
            this.cboCorpName.Style = style8;
            this.cboCorpName.TabIndex = 4;
            this.cboCorpName.PropBag = resources.GetString("cboCorpName.PropBag");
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
            this.cboMEDPSNTYPE.Location = new System.Drawing.Point(476, 42);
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
            this.cboMEDPSNTYPE.Size = new System.Drawing.Size(209, 22);
            this.cboMEDPSNTYPE.Style = style16;
            this.cboMEDPSNTYPE.TabIndex = 5;
            this.cboMEDPSNTYPE.PropBag = resources.GetString("cboMEDPSNTYPE.PropBag");
            // 
            // cboSex
            // 
            this.cboSex.AddItemSeparator = ';';
            this.cboSex.Caption = "";
            this.cboSex.CaptionHeight = 17;
            this.cboSex.CaptionStyle = style17;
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
            this.cboSex.EvenRowStyle = style18;
            this.cboSex.FooterStyle = style19;
            this.cboSex.GapHeight = 2;
            this.cboSex.HeadingStyle = style20;
            this.cboSex.HighLightRowStyle = style21;
            this.cboSex.Images.Add(((System.Drawing.Image)(resources.GetObject("cboSex.Images"))));
            this.cboSex.ItemHeight = 15;
            this.cboSex.Location = new System.Drawing.Point(562, 15);
            this.cboSex.MatchEntryTimeout = ((long)(2000));
            this.cboSex.MaxDropDownItems = ((short)(5));
            this.cboSex.MaxLength = 32767;
            this.cboSex.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboSex.Name = "cboSex";
            this.cboSex.OddRowStyle = style22;
            this.cboSex.PartialRightColumn = false;
            this.cboSex.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboSex.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboSex.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboSex.SelectedStyle = style23;
            this.cboSex.Size = new System.Drawing.Size(123, 22);
            this.cboSex.Style = style24;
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
            this.txtIDCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIDCard_KeyDown);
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
            this.lbMedPsnType.Location = new System.Drawing.Point(368, 47);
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
            this.panel1.Location = new System.Drawing.Point(227, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(530, 479);
            this.panel1.TabIndex = 10;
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
            this.grpInput.Controls.Add(this.label30);
            this.grpInput.Controls.Add(this.label32);
            this.grpInput.Controls.Add(this.txtSummary);
            this.grpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInput.Location = new System.Drawing.Point(0, 223);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(530, 256);
            this.grpInput.TabIndex = 11;
            this.grpInput.TabStop = false;
            this.grpInput.Text = "费用录入";
            this.grpInput.Enter += new System.EventHandler(this.grpInput_Enter);
            // 
            // txtItemSum18
            // 
            this.txtItemSum18.CustomFormat = "#######0.00";
            this.txtItemSum18.DataType = typeof(double);
            this.txtItemSum18.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum18.GapHeight = 0;
            this.txtItemSum18.Location = new System.Drawing.Point(312, 31);
            this.txtItemSum18.Name = "txtItemSum18";
            this.txtItemSum18.NullText = "0";
            this.txtItemSum18.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum18.TabIndex = 33;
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
            this.txtItemSum.Location = new System.Drawing.Point(82, 14);
            this.txtItemSum.Name = "txtItemSum";
            this.txtItemSum.NullText = "0";
            this.txtItemSum.PostValidation.Intervals.AddRange(new C1.Win.C1Input.ValueInterval[] {
            new C1.Win.C1Input.ValueInterval(0D, 99999999D, true, true)});
            this.txtItemSum.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum.TabIndex = 23;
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
            this.txtItemSum19.Location = new System.Drawing.Point(312, 199);
            this.txtItemSum19.Name = "txtItemSum19";
            this.txtItemSum19.NullText = "0";
            this.txtItemSum19.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum19.TabIndex = 41;
            this.txtItemSum19.Tag = "9900";
            this.txtItemSum19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum19.UserCultureOverride = false;
            this.txtItemSum19.Value = 0D;
            this.txtItemSum19.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(265, 160);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 47;
            this.label10.Text = "护理费";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum5
            // 
            this.txtItemSum5.CustomFormat = "#######0.00";
            this.txtItemSum5.DataType = typeof(double);
            this.txtItemSum5.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum5.GapHeight = 0;
            this.txtItemSum5.Location = new System.Drawing.Point(82, 139);
            this.txtItemSum5.Name = "txtItemSum5";
            this.txtItemSum5.NullText = "0";
            this.txtItemSum5.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum5.TabIndex = 29;
            this.txtItemSum5.Tag = "0724";
            this.txtItemSum5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum5.UserCultureOverride = false;
            this.txtItemSum5.Value = 0D;
            this.txtItemSum5.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(265, 139);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 48;
            this.label11.Text = "床位费";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum17
            // 
            this.txtItemSum17.CustomFormat = "#######0.00";
            this.txtItemSum17.DataType = typeof(double);
            this.txtItemSum17.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum17.GapHeight = 0;
            this.txtItemSum17.Location = new System.Drawing.Point(312, 178);
            this.txtItemSum17.Name = "txtItemSum17";
            this.txtItemSum17.NullText = "0";
            this.txtItemSum17.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum17.TabIndex = 40;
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
            this.txtItemSum6.Location = new System.Drawing.Point(82, 160);
            this.txtItemSum6.Name = "txtItemSum6";
            this.txtItemSum6.NullText = "0";
            this.txtItemSum6.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum6.TabIndex = 30;
            this.txtItemSum6.Tag = "0725";
            this.txtItemSum6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum6.UserCultureOverride = false;
            this.txtItemSum6.Value = 0D;
            this.txtItemSum6.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(47, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 46;
            this.label9.Text = "西药";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(265, 117);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 49;
            this.label12.Text = "观察费";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(35, 39);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 12);
            this.label22.TabIndex = 57;
            this.label22.Text = "中成药";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum3
            // 
            this.txtItemSum3.CustomFormat = "#######0.00";
            this.txtItemSum3.DataType = typeof(double);
            this.txtItemSum3.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum3.GapHeight = 0;
            this.txtItemSum3.Location = new System.Drawing.Point(82, 56);
            this.txtItemSum3.Name = "txtItemSum3";
            this.txtItemSum3.NullText = "0";
            this.txtItemSum3.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum3.TabIndex = 25;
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
            this.txtItemSum16.Location = new System.Drawing.Point(312, 157);
            this.txtItemSum16.Name = "txtItemSum16";
            this.txtItemSum16.NullText = "0";
            this.txtItemSum16.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum16.TabIndex = 39;
            this.txtItemSum16.Tag = "1100";
            this.txtItemSum16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum16.UserCultureOverride = false;
            this.txtItemSum16.Value = 0D;
            this.txtItemSum16.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(35, 79);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 50;
            this.label13.Text = "化验费";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(35, 60);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 58;
            this.label23.Text = "中草药";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum7
            // 
            this.txtItemSum7.CustomFormat = "#######0.00";
            this.txtItemSum7.DataType = typeof(double);
            this.txtItemSum7.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum7.GapHeight = 0;
            this.txtItemSum7.Location = new System.Drawing.Point(82, 97);
            this.txtItemSum7.Name = "txtItemSum7";
            this.txtItemSum7.NullText = "0";
            this.txtItemSum7.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum7.TabIndex = 27;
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
            this.txtItemSum15.Location = new System.Drawing.Point(312, 136);
            this.txtItemSum15.Name = "txtItemSum15";
            this.txtItemSum15.NullText = "0";
            this.txtItemSum15.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum15.TabIndex = 38;
            this.txtItemSum15.Tag = "0500";
            this.txtItemSum15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum15.UserCultureOverride = false;
            this.txtItemSum15.Value = 0D;
            this.txtItemSum15.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(265, 14);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 51;
            this.label14.Text = "治疗费";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(35, 186);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 12);
            this.label24.TabIndex = 59;
            this.label24.Text = "检查费";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum4
            // 
            this.txtItemSum4.CustomFormat = "#######0.00";
            this.txtItemSum4.DataType = typeof(double);
            this.txtItemSum4.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum4.GapHeight = 0;
            this.txtItemSum4.Location = new System.Drawing.Point(82, 182);
            this.txtItemSum4.Name = "txtItemSum4";
            this.txtItemSum4.NullText = "0";
            this.txtItemSum4.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum4.TabIndex = 31;
            this.txtItemSum4.Tag = "0710";
            this.txtItemSum4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum4.UserCultureOverride = false;
            this.txtItemSum4.Value = 0D;
            this.txtItemSum4.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtItemSum14
            // 
            this.txtItemSum14.CustomFormat = "#######0.00";
            this.txtItemSum14.DataType = typeof(double);
            this.txtItemSum14.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum14.GapHeight = 0;
            this.txtItemSum14.Location = new System.Drawing.Point(312, 94);
            this.txtItemSum14.Name = "txtItemSum14";
            this.txtItemSum14.NullText = "0";
            this.txtItemSum14.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum14.TabIndex = 36;
            this.txtItemSum14.Tag = "0815";
            this.txtItemSum14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum14.UserCultureOverride = false;
            this.txtItemSum14.Value = 0D;
            this.txtItemSum14.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(265, 57);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 52;
            this.label15.Text = "手术费";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(59, 143);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(17, 12);
            this.label25.TabIndex = 60;
            this.label25.Text = "CT";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(47, 121);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 53;
            this.label16.Text = "Ｂ超";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum13
            // 
            this.txtItemSum13.CustomFormat = "#######0.00";
            this.txtItemSum13.DataType = typeof(double);
            this.txtItemSum13.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum13.GapHeight = 0;
            this.txtItemSum13.Location = new System.Drawing.Point(82, 76);
            this.txtItemSum13.Name = "txtItemSum13";
            this.txtItemSum13.NullText = "0";
            this.txtItemSum13.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum13.TabIndex = 26;
            this.txtItemSum13.Tag = "1000";
            this.txtItemSum13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum13.UserCultureOverride = false;
            this.txtItemSum13.Value = 0D;
            this.txtItemSum13.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtItemSum2
            // 
            this.txtItemSum2.CustomFormat = "#######0.00";
            this.txtItemSum2.DataType = typeof(double);
            this.txtItemSum2.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum2.GapHeight = 0;
            this.txtItemSum2.Location = new System.Drawing.Point(82, 35);
            this.txtItemSum2.Name = "txtItemSum2";
            this.txtItemSum2.NullText = "0";
            this.txtItemSum2.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum2.TabIndex = 24;
            this.txtItemSum2.Tag = "0200";
            this.txtItemSum2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum2.UserCultureOverride = false;
            this.txtItemSum2.Value = 0D;
            this.txtItemSum2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(47, 164);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(29, 12);
            this.label26.TabIndex = 61;
            this.label26.Text = "核磁";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum8
            // 
            this.txtItemSum8.CustomFormat = "#######0.00";
            this.txtItemSum8.DataType = typeof(double);
            this.txtItemSum8.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum8.GapHeight = 0;
            this.txtItemSum8.Location = new System.Drawing.Point(312, 73);
            this.txtItemSum8.Name = "txtItemSum8";
            this.txtItemSum8.NullText = "0";
            this.txtItemSum8.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum8.TabIndex = 35;
            this.txtItemSum8.Tag = "0816";
            this.txtItemSum8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum8.UserCultureOverride = false;
            this.txtItemSum8.Value = 0D;
            this.txtItemSum8.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtItemSum12
            // 
            this.txtItemSum12.CustomFormat = "#######0.00";
            this.txtItemSum12.DataType = typeof(double);
            this.txtItemSum12.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum12.GapHeight = 0;
            this.txtItemSum12.Location = new System.Drawing.Point(312, 10);
            this.txtItemSum12.Name = "txtItemSum12";
            this.txtItemSum12.NullText = "0";
            this.txtItemSum12.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum12.TabIndex = 32;
            this.txtItemSum12.Tag = "0800";
            this.txtItemSum12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum12.UserCultureOverride = false;
            this.txtItemSum12.Value = 0D;
            this.txtItemSum12.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(265, 181);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 54;
            this.label18.Text = "建床费";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(47, 101);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(29, 12);
            this.label27.TabIndex = 62;
            this.label27.Text = "放射";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum9
            // 
            this.txtItemSum9.CustomFormat = "#######0.00";
            this.txtItemSum9.DataType = typeof(double);
            this.txtItemSum9.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum9.GapHeight = 0;
            this.txtItemSum9.Location = new System.Drawing.Point(312, 115);
            this.txtItemSum9.Name = "txtItemSum9";
            this.txtItemSum9.NullText = "0";
            this.txtItemSum9.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum9.TabIndex = 37;
            this.txtItemSum9.Tag = "0600";
            this.txtItemSum9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum9.UserCultureOverride = false;
            this.txtItemSum9.Value = 0D;
            this.txtItemSum9.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtItemSum11
            // 
            this.txtItemSum11.CustomFormat = "#######0.00";
            this.txtItemSum11.DataType = typeof(double);
            this.txtItemSum11.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum11.GapHeight = 0;
            this.txtItemSum11.Location = new System.Drawing.Point(312, 52);
            this.txtItemSum11.Name = "txtItemSum11";
            this.txtItemSum11.NullText = "0";
            this.txtItemSum11.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum11.TabIndex = 34;
            this.txtItemSum11.Tag = "0900";
            this.txtItemSum11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum11.UserCultureOverride = false;
            this.txtItemSum11.Value = 0D;
            this.txtItemSum11.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(277, 202);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "其他";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(265, 77);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 63;
            this.label29.Text = "输氧费";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(265, 34);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 12);
            this.label19.TabIndex = 55;
            this.label19.Text = "材料费";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtItemSum10
            // 
            this.txtItemSum10.CustomFormat = "#######0.00";
            this.txtItemSum10.DataType = typeof(double);
            this.txtItemSum10.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtItemSum10.GapHeight = 0;
            this.txtItemSum10.Location = new System.Drawing.Point(82, 118);
            this.txtItemSum10.Name = "txtItemSum10";
            this.txtItemSum10.NullText = "0";
            this.txtItemSum10.Size = new System.Drawing.Size(156, 21);
            this.txtItemSum10.TabIndex = 28;
            this.txtItemSum10.Tag = "0731";
            this.txtItemSum10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtItemSum10.UserCultureOverride = false;
            this.txtItemSum10.Value = 0D;
            this.txtItemSum10.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(265, 97);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 12);
            this.label30.TabIndex = 64;
            this.label30.Text = "输血费";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Blue;
            this.label32.Location = new System.Drawing.Point(34, 226);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(107, 12);
            this.label32.TabIndex = 23;
            this.label32.Text = "合计（快捷键：+）";
            this.label32.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtSummary
            // 
            this.txtSummary.CustomFormat = "#######0.00";
            this.txtSummary.DataType = typeof(double);
            this.txtSummary.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSummary.GapHeight = 0;
            this.txtSummary.Location = new System.Drawing.Point(147, 222);
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.NullText = "0";
            this.txtSummary.Size = new System.Drawing.Size(321, 21);
            this.txtSummary.TabIndex = 42;
            this.txtSummary.Tag = null;
            this.txtSummary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSummary.Value = 0D;
            this.txtSummary.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // grpBillInfo
            // 
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Date);
            this.grpBillInfo.Controls.Add(this.label8);
            this.grpBillInfo.Controls.Add(this.txtOccurDate);
            this.grpBillInfo.Controls.Add(this.txtElectronicInfo_Check);
            this.grpBillInfo.Controls.Add(this.label43);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_FEE);
            this.grpBillInfo.Controls.Add(this.label44);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_NO);
            this.grpBillInfo.Controls.Add(this.label49);
            this.grpBillInfo.Controls.Add(this.txtElectronicInvoice_CODE);
            this.grpBillInfo.Controls.Add(this.label63);
            this.grpBillInfo.Controls.Add(this.txtOutHospName);
            this.grpBillInfo.Controls.Add(this.label1);
            this.grpBillInfo.Controls.Add(this.label40);
            this.grpBillInfo.Controls.Add(this.cboWaiGouFlag);
            this.grpBillInfo.Controls.Add(this.cboHospital);
            this.grpBillInfo.Controls.Add(this.chkShowAllHosp);
            this.grpBillInfo.Controls.Add(this.label7);
            this.grpBillInfo.Controls.Add(this.label5);
            this.grpBillInfo.Controls.Add(this.label4);
            this.grpBillInfo.Controls.Add(this.label6);
            this.grpBillInfo.Controls.Add(this.cboOtherCitiesType);
            this.grpBillInfo.Controls.Add(this.label3);
            this.grpBillInfo.Controls.Add(this.cboLocalOrOtherCities);
            this.grpBillInfo.Controls.Add(this.txtDanJuHao);
            this.grpBillInfo.Controls.Add(this.label2);
            this.grpBillInfo.Controls.Add(this.txtBillCount);
            this.grpBillInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBillInfo.Location = new System.Drawing.Point(0, 0);
            this.grpBillInfo.Name = "grpBillInfo";
            this.grpBillInfo.Size = new System.Drawing.Size(530, 223);
            this.grpBillInfo.TabIndex = 10;
            this.grpBillInfo.TabStop = false;
            this.grpBillInfo.Text = "单据信息";
            // 
            // txtElectronicInfo_Date
            // 
            this.txtElectronicInfo_Date.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtElectronicInfo_Date.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtElectronicInfo_Date.CustomFormat = "yyyy-MM-dd";
            this.txtElectronicInfo_Date.EmptyAsNull = true;
            this.txtElectronicInfo_Date.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInfo_Date.Location = new System.Drawing.Point(92, 196);
            this.txtElectronicInfo_Date.Name = "txtElectronicInfo_Date";
            this.txtElectronicInfo_Date.Size = new System.Drawing.Size(111, 21);
            this.txtElectronicInfo_Date.TabIndex = 103;
            this.txtElectronicInfo_Date.Tag = null;
            this.txtElectronicInfo_Date.TrimStart = true;
            this.txtElectronicInfo_Date.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtElectronicInfo_Date.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(34, 201);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 102;
            this.label8.Text = "开票日期";
            // 
            // txtOccurDate
            // 
            this.txtOccurDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOccurDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtOccurDate.CustomFormat = "yyyy-MM-dd";
            this.txtOccurDate.EmptyAsNull = true;
            this.txtOccurDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtOccurDate.Location = new System.Drawing.Point(93, 68);
            this.txtOccurDate.Name = "txtOccurDate";
            this.txtOccurDate.Size = new System.Drawing.Size(111, 21);
            this.txtOccurDate.TabIndex = 101;
            this.txtOccurDate.Tag = null;
            this.txtOccurDate.TrimStart = true;
            this.txtOccurDate.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtOccurDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtElectronicInfo_Check
            // 
            this.txtElectronicInfo_Check.Location = new System.Drawing.Point(297, 167);
            this.txtElectronicInfo_Check.MaxLength = 6;
            this.txtElectronicInfo_Check.Name = "txtElectronicInfo_Check";
            this.txtElectronicInfo_Check.Size = new System.Drawing.Size(213, 21);
            this.txtElectronicInfo_Check.TabIndex = 89;
            this.txtElectronicInfo_Check.Tag = null;
            this.txtElectronicInfo_Check.TrimStart = true;
            this.txtElectronicInfo_Check.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(204, 172);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(89, 12);
            this.label43.TabIndex = 88;
            this.label43.Text = "电子发票校验码";
            // 
            // txtElectronicInvoice_FEE
            // 
            this.txtElectronicInvoice_FEE.CustomFormat = "#######0.00";
            this.txtElectronicInvoice_FEE.EmptyAsNull = true;
            this.txtElectronicInvoice_FEE.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtElectronicInvoice_FEE.GapHeight = 0;
            this.txtElectronicInvoice_FEE.Location = new System.Drawing.Point(92, 169);
            this.txtElectronicInvoice_FEE.MaxLength = 12;
            this.txtElectronicInvoice_FEE.Name = "txtElectronicInvoice_FEE";
            this.txtElectronicInvoice_FEE.Size = new System.Drawing.Size(111, 21);
            this.txtElectronicInvoice_FEE.TabIndex = 48;
            this.txtElectronicInvoice_FEE.Tag = null;
            this.txtElectronicInvoice_FEE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtElectronicInvoice_FEE.TrimStart = true;
            this.txtElectronicInvoice_FEE.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 174);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(77, 12);
            this.label44.TabIndex = 47;
            this.label44.Text = "电子发票金额";
            // 
            // txtElectronicInvoice_NO
            // 
            this.txtElectronicInvoice_NO.Location = new System.Drawing.Point(297, 140);
            this.txtElectronicInvoice_NO.MaxLength = 10;
            this.txtElectronicInvoice_NO.Name = "txtElectronicInvoice_NO";
            this.txtElectronicInvoice_NO.Size = new System.Drawing.Size(213, 21);
            this.txtElectronicInvoice_NO.TabIndex = 46;
            this.txtElectronicInvoice_NO.Tag = null;
            this.txtElectronicInvoice_NO.TrimStart = true;
            this.txtElectronicInvoice_NO.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(214, 144);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(77, 12);
            this.label49.TabIndex = 45;
            this.label49.Text = "电子发票号码";
            // 
            // txtElectronicInvoice_CODE
            // 
            this.txtElectronicInvoice_CODE.Location = new System.Drawing.Point(92, 140);
            this.txtElectronicInvoice_CODE.MaxLength = 8;
            this.txtElectronicInvoice_CODE.Name = "txtElectronicInvoice_CODE";
            this.txtElectronicInvoice_CODE.Size = new System.Drawing.Size(111, 21);
            this.txtElectronicInvoice_CODE.TabIndex = 44;
            this.txtElectronicInvoice_CODE.Tag = null;
            this.txtElectronicInvoice_CODE.TrimStart = true;
            this.txtElectronicInvoice_CODE.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(10, 144);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(77, 12);
            this.label63.TabIndex = 43;
            this.label63.Text = "电子发票代码";
            // 
            // txtOutHospName
            // 
            this.txtOutHospName.Enabled = false;
            this.txtOutHospName.Location = new System.Drawing.Point(93, 44);
            this.txtOutHospName.MaxLength = 100;
            this.txtOutHospName.Name = "txtOutHospName";
            this.txtOutHospName.Size = new System.Drawing.Size(260, 21);
            this.txtOutHospName.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "外埠医院名称";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Blue;
            this.label40.Location = new System.Drawing.Point(214, 119);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(77, 12);
            this.label40.TabIndex = 23;
            this.label40.Text = "外购处方标识";
            this.label40.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboWaiGouFlag
            // 
            this.cboWaiGouFlag.AddItemSeparator = ';';
            this.cboWaiGouFlag.Caption = "";
            this.cboWaiGouFlag.CaptionHeight = 17;
            this.cboWaiGouFlag.CaptionStyle = style25;
            this.cboWaiGouFlag.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboWaiGouFlag.ColumnCaptionHeight = 18;
            this.cboWaiGouFlag.ColumnFooterHeight = 18;
            this.cboWaiGouFlag.ColumnHeaders = false;
            this.cboWaiGouFlag.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboWaiGouFlag.ContentHeight = 16;
            this.cboWaiGouFlag.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboWaiGouFlag.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboWaiGouFlag.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboWaiGouFlag.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboWaiGouFlag.EditorHeight = 16;
            this.cboWaiGouFlag.EvenRowStyle = style26;
            this.cboWaiGouFlag.ExtendRightColumn = true;
            this.cboWaiGouFlag.FooterStyle = style27;
            this.cboWaiGouFlag.GapHeight = 2;
            this.cboWaiGouFlag.HeadingStyle = style28;
            this.cboWaiGouFlag.HighLightRowStyle = style29;
            this.cboWaiGouFlag.Images.Add(((System.Drawing.Image)(resources.GetObject("cboWaiGouFlag.Images"))));
            this.cboWaiGouFlag.ItemHeight = 15;
            this.cboWaiGouFlag.Location = new System.Drawing.Point(297, 114);
            this.cboWaiGouFlag.MatchEntryTimeout = ((long)(2000));
            this.cboWaiGouFlag.MaxDropDownItems = ((short)(5));
            this.cboWaiGouFlag.MaxLength = 32767;
            this.cboWaiGouFlag.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboWaiGouFlag.Name = "cboWaiGouFlag";
            this.cboWaiGouFlag.OddRowStyle = style30;
            this.cboWaiGouFlag.PartialRightColumn = false;
            this.cboWaiGouFlag.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboWaiGouFlag.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboWaiGouFlag.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboWaiGouFlag.SelectedStyle = style31;
            this.cboWaiGouFlag.Size = new System.Drawing.Size(213, 22);
            this.cboWaiGouFlag.Style = style32;
            this.cboWaiGouFlag.TabIndex = 24;
            this.cboWaiGouFlag.PropBag = resources.GetString("cboWaiGouFlag.PropBag");
            // 
            // cboHospital
            // 
            this.cboHospital.AddItemSeparator = ';';
            this.cboHospital.Caption = "";
            this.cboHospital.CaptionHeight = 17;
            this.cboHospital.CaptionStyle = style33;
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
            this.cboHospital.EvenRowStyle = style34;
            this.cboHospital.ExtendRightColumn = true;
            this.cboHospital.FooterStyle = style35;
            this.cboHospital.GapHeight = 2;
            this.cboHospital.HeadingStyle = style36;
            this.cboHospital.HighLightRowStyle = style37;
            this.cboHospital.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHospital.Images"))));
            this.cboHospital.ItemHeight = 15;
            this.cboHospital.Location = new System.Drawing.Point(93, 17);
            this.cboHospital.MatchEntryTimeout = ((long)(2000));
            this.cboHospital.MaxDropDownItems = ((short)(5));
            this.cboHospital.MaxLength = 32767;
            this.cboHospital.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHospital.Name = "cboHospital";
            this.cboHospital.OddRowStyle = style38;
            this.cboHospital.PartialRightColumn = false;
            this.cboHospital.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHospital.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHospital.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHospital.SelectedStyle = style39;
            this.cboHospital.Size = new System.Drawing.Size(260, 22);
            this.cboHospital.Style = style40;
            this.cboHospital.TabIndex = 16;
            this.cboHospital.SelectedValueChanged += new System.EventHandler(this.cboHospital_SelectedValueChanged);
            this.cboHospital.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHospital_KeyUp);
            this.cboHospital.PropBag = resources.GetString("cboHospital.PropBag");
            // 
            // chkShowAllHosp
            // 
            this.chkShowAllHosp.AutoSize = true;
            this.chkShowAllHosp.Location = new System.Drawing.Point(359, 20);
            this.chkShowAllHosp.Name = "chkShowAllHosp";
            this.chkShowAllHosp.Size = new System.Drawing.Size(120, 16);
            this.chkShowAllHosp.TabIndex = 17;
            this.chkShowAllHosp.Text = "显示全部医疗机构";
            this.chkShowAllHosp.CheckedChanged += new System.EventHandler(this.chkShowAllHosp_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(238, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "外埠类别";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 117);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "单据张数";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "本埠/外埠";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(250, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "单据号";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboOtherCitiesType
            // 
            this.cboOtherCitiesType.AddItemSeparator = ';';
            this.cboOtherCitiesType.Caption = "";
            this.cboOtherCitiesType.CaptionHeight = 17;
            this.cboOtherCitiesType.CaptionStyle = style41;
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
            this.cboOtherCitiesType.EvenRowStyle = style42;
            this.cboOtherCitiesType.ExtendRightColumn = true;
            this.cboOtherCitiesType.FooterStyle = style43;
            this.cboOtherCitiesType.GapHeight = 2;
            this.cboOtherCitiesType.HeadingStyle = style44;
            this.cboOtherCitiesType.HighLightRowStyle = style45;
            this.cboOtherCitiesType.Images.Add(((System.Drawing.Image)(resources.GetObject("cboOtherCitiesType.Images"))));
            this.cboOtherCitiesType.ItemHeight = 15;
            this.cboOtherCitiesType.Location = new System.Drawing.Point(297, 91);
            this.cboOtherCitiesType.MatchEntryTimeout = ((long)(2000));
            this.cboOtherCitiesType.MaxDropDownItems = ((short)(5));
            this.cboOtherCitiesType.MaxLength = 32767;
            this.cboOtherCitiesType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboOtherCitiesType.Name = "cboOtherCitiesType";
            this.cboOtherCitiesType.OddRowStyle = style46;
            this.cboOtherCitiesType.PartialRightColumn = false;
            this.cboOtherCitiesType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboOtherCitiesType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboOtherCitiesType.SelectedStyle = style47;
            this.cboOtherCitiesType.Size = new System.Drawing.Size(213, 22);
            this.cboOtherCitiesType.Style = style48;
            this.cboOtherCitiesType.TabIndex = 21;
            this.cboOtherCitiesType.PropBag = resources.GetString("cboOtherCitiesType.PropBag");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "费用发生日期";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cboLocalOrOtherCities
            // 
            this.cboLocalOrOtherCities.AddItemSeparator = ';';
            this.cboLocalOrOtherCities.Caption = "";
            this.cboLocalOrOtherCities.CaptionHeight = 17;
            this.cboLocalOrOtherCities.CaptionStyle = style49;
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
            this.cboLocalOrOtherCities.EvenRowStyle = style50;
            this.cboLocalOrOtherCities.ExtendRightColumn = true;
            this.cboLocalOrOtherCities.FooterStyle = style51;
            this.cboLocalOrOtherCities.GapHeight = 2;
            this.cboLocalOrOtherCities.HeadingStyle = style52;
            this.cboLocalOrOtherCities.HighLightRowStyle = style53;
            this.cboLocalOrOtherCities.Images.Add(((System.Drawing.Image)(resources.GetObject("cboLocalOrOtherCities.Images"))));
            this.cboLocalOrOtherCities.ItemHeight = 15;
            this.cboLocalOrOtherCities.Location = new System.Drawing.Point(93, 91);
            this.cboLocalOrOtherCities.MatchEntryTimeout = ((long)(2000));
            this.cboLocalOrOtherCities.MaxDropDownItems = ((short)(5));
            this.cboLocalOrOtherCities.MaxLength = 32767;
            this.cboLocalOrOtherCities.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboLocalOrOtherCities.Name = "cboLocalOrOtherCities";
            this.cboLocalOrOtherCities.OddRowStyle = style54;
            this.cboLocalOrOtherCities.PartialRightColumn = false;
            this.cboLocalOrOtherCities.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboLocalOrOtherCities.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboLocalOrOtherCities.SelectedStyle = style55;
            this.cboLocalOrOtherCities.Size = new System.Drawing.Size(111, 22);
            this.cboLocalOrOtherCities.Style = style56;
            this.cboLocalOrOtherCities.TabIndex = 20;
            this.cboLocalOrOtherCities.SelectedValueChanged += new System.EventHandler(this.cboLocalOrOtherCities_SelectedValueChanged);
            this.cboLocalOrOtherCities.PropBag = resources.GetString("cboLocalOrOtherCities.PropBag");
            // 
            // txtDanJuHao
            // 
            this.txtDanJuHao.Location = new System.Drawing.Point(297, 68);
            this.txtDanJuHao.MaxLength = 20;
            this.txtDanJuHao.Name = "txtDanJuHao";
            this.txtDanJuHao.Size = new System.Drawing.Size(213, 21);
            this.txtDanJuHao.TabIndex = 19;
            this.txtDanJuHao.Tag = null;
            this.txtDanJuHao.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "定点医疗机构";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtBillCount
            // 
            this.txtBillCount.CustomFormat = "##0";
            this.txtBillCount.DataType = typeof(long);
            this.txtBillCount.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtBillCount.Location = new System.Drawing.Point(93, 115);
            this.txtBillCount.Name = "txtBillCount";
            this.txtBillCount.NullText = "0";
            this.txtBillCount.ReadOnly = true;
            this.txtBillCount.Size = new System.Drawing.Size(111, 21);
            this.txtBillCount.TabIndex = 22;
            this.txtBillCount.Tag = null;
            this.txtBillCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBillCount.Value = ((long)(1));
            this.txtBillCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            // 
            // grpExchangeInfo
            // 
            this.grpExchangeInfo.Controls.Add(this.grdExchangeInfo);
            this.grpExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpExchangeInfo.Location = new System.Drawing.Point(0, 72);
            this.grpExchangeInfo.Name = "grpExchangeInfo";
            this.grpExchangeInfo.Size = new System.Drawing.Size(227, 479);
            this.grpExchangeInfo.TabIndex = 9;
            this.grpExchangeInfo.TabStop = false;
            this.grpExchangeInfo.Text = "交易信息";
            // 
            // grdExchangeInfo
            // 
            this.grdExchangeInfo.ColumnInfo = resources.GetString("grdExchangeInfo.ColumnInfo");
            this.grdExchangeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdExchangeInfo.Location = new System.Drawing.Point(3, 17);
            this.grdExchangeInfo.Name = "grdExchangeInfo";
            this.grdExchangeInfo.Rows.Count = 11;
            this.grdExchangeInfo.Rows.DefaultSize = 18;
            this.grdExchangeInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdExchangeInfo.Size = new System.Drawing.Size(221, 459);
            this.grdExchangeInfo.TabIndex = 0;
            this.grdExchangeInfo.SelChange += new System.EventHandler(this.grdExchangeInfo_SelChange);
            // 
            // InputDiagExchangeInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 587);
            this.Controls.Add(this.grpExchangeInfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupSearch);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "InputDiagExchangeInfoForm";
            this.Text = "医疗费用录入－－门诊特殊病费用录入";
            this.Load += new System.EventHandler(this.InputDiagExchangeInfoForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InputDiagExchangeInfoForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InputDiagExchangeInfoForm_KeyUp);
            this.pnlBottom.ResumeLayout(false);
            this.groupSearch.ResumeLayout(false);
            this.groupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorpName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMEDPSNTYPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSex)).EndInit();
            this.panel1.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOccurDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInfo_Check)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_FEE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_NO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElectronicInvoice_CODE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboWaiGouFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHospital)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOtherCitiesType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLocalOrOtherCities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDanJuHao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillCount)).EndInit();
            this.grpExchangeInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdExchangeInfo)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
