using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Query
{
    public partial class QueryCorpInfoForm
    {
        private System.ComponentModel.IContainer components = null;
        private QueryFacade queryFacade = new QueryFacade();
        private CorpFacade corpFacade = new CorpFacade();
        private CommonFacade commonFacade = new CommonFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();

        private C1FlexGrid gridCorpList, gridCorpChgList, gridCorpChgDetail;
        private TabControl tabInfor;
        private TabPage tabPageBasic, tabPageSS, tabPageChange;
        private Button btnExit;
        private int fieldCount;
        private TextBox txtAddress, txtApproveCorp, txtApproveDate, txtApproveFileNo, txtBalancecyc, txtBearingDate, txtBelong, txtCompoDate, txtConfDate, txtConsEndDate, txtConsStartDate, txtCorpType, txtDelegateCorpType, txtDelayDate, txtDelegateIDNo, txtDelegateName, txtDelegateTel, txtDelegateCardType, txtDistrictCode, txtEcoType, txtEmail, txtEndowmentDate, txtFax, txtFeeArea, txtFeeBank, txtFeeBankAccName, txtFeeBankAccount, txtFeeBankName, txtFeeBelongDept, txtFeeManager, txtFeeManagerDept, txtFeeManagerTel, txtFeeType, txtIncoLicenseDate, txtIncoLicenseNo, txtIncoLicenseType, txtIncoLicenseUsefulLife, txtIncoregAddr, txtJoinWay, txtLicensedDate, txtMaintEndDate, txtMaintStartDate, txtMedicalDate, txtName, txtOrgCode, txtPayArea, txtPayBank, txtPayBankAccName, txtPayBankAccount, txtPayBankName, txtPayManager, txtPayManagerDept, txtPayManagerTel, txtShortName, txtSpecial, txtSSN, txtSSRegOrg, txtSuperior, txtSuperiorCorp_SSN, txtSuperiorCorpName, txtSuperiorCorpOrgCode, txtTel, txtTrade, txtTradeCode, txtTradeRate, txtTransType, txtUnemploymentDate, txtFinishDate, txtURL, txtZip;
        private C1NumericEdit txtActualNum, txtApproveNum, txtCaizhengNum, txtCorpFeeNum, txtZaizhiNum, txtRetireNum;
        private Label lblBearing, lblCompo, lblEndowment, lblMedical, lblUnemployment;
        private CheckBox chboBearing, chboCompo, chboEndowment, chboMedical, chboUnemployment;
        private C1Combo cboOffiFlag, cboOffiCorpFeeType, cboOffiCorpType;

        public QueryCorpInfoForm()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gridCorpList = new C1FlexGrid();
            this.tabInfor = new TabControl();
            this.tabPageBasic = new TabPage("单位基本信息");
            this.tabPageSS = new TabPage("参保信息");
            this.tabPageChange = new TabPage("变更记录");
            this.gridCorpChgList = new C1FlexGrid();
            this.gridCorpChgDetail = new C1FlexGrid();
            this.btnExit = new Button();
            this.SuspendLayout();
            this.gridCorpList.AllowEditing = false;
            this.gridCorpList.Dock = DockStyle.Top;
            this.gridCorpList.Name = "gridCorpList";
            this.gridCorpList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gridCorpList.Size = new Size(800, 150);
            this.gridCorpList.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"CorpSN\";Visible:False;}\t2{Name:\"SSN\";Caption:\"社会保险登记号\";}\t3{Name:\"Name\";Caption:\"单位名称\";}\t4{Name:\"OrgCode\";Caption:\"组织机构代码\";}\t";
            this.gridCorpList.SelChange += new EventHandler(this.gridCorpList_SelChange);
            this.tabInfor.Controls.Add(this.tabPageBasic);
            this.tabInfor.Controls.Add(this.tabPageSS);
            this.tabInfor.Controls.Add(this.tabPageChange);
            this.tabInfor.Dock = DockStyle.Fill;
            this.tabInfor.Name = "tabInfor";
            this.tabPageBasic.AutoScroll = true;
            this.tabPageSS.AutoScroll = true;
            this.txtAddress = this.AddField(this.tabPageBasic, new TextBox(), "txtAddress", "地址");
            this.txtAddress.ReadOnly = true;
            this.txtApproveCorp = this.AddField(this.tabPageBasic, new TextBox(), "txtApproveCorp", "批准单位");
            this.txtApproveCorp.ReadOnly = true;
            this.txtApproveDate = this.AddField(this.tabPageBasic, new TextBox(), "txtApproveDate", "批准日期");
            this.txtApproveDate.ReadOnly = true;
            this.txtApproveFileNo = this.AddField(this.tabPageBasic, new TextBox(), "txtApproveFileNo", "批准文号");
            this.txtApproveFileNo.ReadOnly = true;
            this.txtBalancecyc = this.AddField(this.tabPageSS, new TextBox(), "txtBalancecyc", "结算周期");
            this.txtBalancecyc.ReadOnly = true;
            this.txtBearingDate = this.AddField(this.tabPageSS, new TextBox(), "txtBearingDate", "生育保险登记日期");
            this.txtBearingDate.ReadOnly = true;
            this.txtBelong = this.AddField(this.tabPageBasic, new TextBox(), "txtBelong", "隶属关系");
            this.txtBelong.ReadOnly = true;
            this.txtCompoDate = this.AddField(this.tabPageSS, new TextBox(), "txtCompoDate", "工伤保险登记日期");
            this.txtCompoDate.ReadOnly = true;
            this.txtConfDate = this.AddField(this.tabPageSS, new TextBox(), "txtConfDate", "确认日期");
            this.txtConfDate.ReadOnly = true;
            this.txtConsEndDate = this.AddField(this.tabPageBasic, new TextBox(), "txtConsEndDate", "建设期结束");
            this.txtConsEndDate.ReadOnly = true;
            this.txtConsStartDate = this.AddField(this.tabPageBasic, new TextBox(), "txtConsStartDate", "建设期开始");
            this.txtConsStartDate.ReadOnly = true;
            this.txtCorpType = this.AddField(this.tabPageBasic, new TextBox(), "txtCorpType", "单位类型");
            this.txtCorpType.ReadOnly = true;
            this.txtDelegateCorpType = this.AddField(this.tabPageBasic, new TextBox(), "txtDelegateCorpType", "法人类型");
            this.txtDelegateCorpType.ReadOnly = true;
            this.txtDelayDate = this.AddField(this.tabPageSS, new TextBox(), "txtDelayDate", "缓缴日期");
            this.txtDelayDate.ReadOnly = true;
            this.txtDelegateIDNo = this.AddField(this.tabPageBasic, new TextBox(), "txtDelegateIDNo", "法人证件号码");
            this.txtDelegateIDNo.ReadOnly = true;
            this.txtDelegateName = this.AddField(this.tabPageBasic, new TextBox(), "txtDelegateName", "法定代表人");
            this.txtDelegateName.ReadOnly = true;
            this.txtDelegateTel = this.AddField(this.tabPageBasic, new TextBox(), "txtDelegateTel", "法人电话");
            this.txtDelegateTel.ReadOnly = true;
            this.txtDelegateCardType = this.AddField(this.tabPageBasic, new TextBox(), "txtDelegateCardType", "法人证件类型");
            this.txtDelegateCardType.ReadOnly = true;
            this.txtDistrictCode = this.AddField(this.tabPageBasic, new TextBox(), "txtDistrictCode", "区县");
            this.txtDistrictCode.ReadOnly = true;
            this.txtEcoType = this.AddField(this.tabPageBasic, new TextBox(), "txtEcoType", "经济类型");
            this.txtEcoType.ReadOnly = true;
            this.txtEmail = this.AddField(this.tabPageBasic, new TextBox(), "txtEmail", "电子邮件");
            this.txtEmail.ReadOnly = true;
            this.txtEndowmentDate = this.AddField(this.tabPageSS, new TextBox(), "txtEndowmentDate", "养老保险登记日期");
            this.txtEndowmentDate.ReadOnly = true;
            this.txtFax = this.AddField(this.tabPageBasic, new TextBox(), "txtFax", "传真");
            this.txtFax.ReadOnly = true;
            this.txtFeeArea = this.AddField(this.tabPageSS, new TextBox(), "txtFeeArea", "缴费区县");
            this.txtFeeArea.ReadOnly = true;
            this.txtFeeBank = this.AddField(this.tabPageSS, new TextBox(), "txtFeeBank", "缴费银行");
            this.txtFeeBank.ReadOnly = true;
            this.txtFeeBankAccName = this.AddField(this.tabPageSS, new TextBox(), "txtFeeBankAccName", "缴费户名");
            this.txtFeeBankAccName.ReadOnly = true;
            this.txtFeeBankAccount = this.AddField(this.tabPageSS, new TextBox(), "txtFeeBankAccount", "缴费账号");
            this.txtFeeBankAccount.ReadOnly = true;
            this.txtFeeBankName = this.AddField(this.tabPageSS, new TextBox(), "txtFeeBankName", "缴费开户行");
            this.txtFeeBankName.ReadOnly = true;
            this.txtFeeBelongDept = this.AddField(this.tabPageSS, new TextBox(), "txtFeeBelongDept", "缴费所属部门");
            this.txtFeeBelongDept.ReadOnly = true;
            this.txtFeeManager = this.AddField(this.tabPageSS, new TextBox(), "txtFeeManager", "缴费经办人");
            this.txtFeeManager.ReadOnly = true;
            this.txtFeeManagerDept = this.AddField(this.tabPageSS, new TextBox(), "txtFeeManagerDept", "经办部门");
            this.txtFeeManagerDept.ReadOnly = true;
            this.txtFeeManagerTel = this.AddField(this.tabPageSS, new TextBox(), "txtFeeManagerTel", "经办人电话");
            this.txtFeeManagerTel.ReadOnly = true;
            this.txtFeeType = this.AddField(this.tabPageSS, new TextBox(), "txtFeeType", "征缴方式");
            this.txtFeeType.ReadOnly = true;
            this.txtIncoLicenseDate = this.AddField(this.tabPageBasic, new TextBox(), "txtIncoLicenseDate", "执照日期");
            this.txtIncoLicenseDate.ReadOnly = true;
            this.txtIncoLicenseNo = this.AddField(this.tabPageBasic, new TextBox(), "txtIncoLicenseNo", "执照号码");
            this.txtIncoLicenseNo.ReadOnly = true;
            this.txtIncoLicenseType = this.AddField(this.tabPageBasic, new TextBox(), "txtIncoLicenseType", "执照类型");
            this.txtIncoLicenseType.ReadOnly = true;
            this.txtIncoLicenseUsefulLife = this.AddField(this.tabPageBasic, new TextBox(), "txtIncoLicenseUsefulLife", "执照有效期");
            this.txtIncoLicenseUsefulLife.ReadOnly = true;
            this.txtIncoregAddr = this.AddField(this.tabPageBasic, new TextBox(), "txtIncoregAddr", "注册地址");
            this.txtIncoregAddr.ReadOnly = true;
            this.txtJoinWay = this.AddField(this.tabPageSS, new TextBox(), "txtJoinWay", "参保方式");
            this.txtJoinWay.ReadOnly = true;
            this.txtLicensedDate = this.AddField(this.tabPageBasic, new TextBox(), "txtLicensedDate", "发证日期");
            this.txtLicensedDate.ReadOnly = true;
            this.txtMaintEndDate = this.AddField(this.tabPageBasic, new TextBox(), "txtMaintEndDate", "维护期结束");
            this.txtMaintEndDate.ReadOnly = true;
            this.txtMaintStartDate = this.AddField(this.tabPageBasic, new TextBox(), "txtMaintStartDate", "维护期开始");
            this.txtMaintStartDate.ReadOnly = true;
            this.txtMedicalDate = this.AddField(this.tabPageSS, new TextBox(), "txtMedicalDate", "医疗保险登记日期");
            this.txtMedicalDate.ReadOnly = true;
            this.txtName = this.AddField(this.tabPageBasic, new TextBox(), "txtName", "单位名称");
            this.txtName.ReadOnly = true;
            this.txtOrgCode = this.AddField(this.tabPageBasic, new TextBox(), "txtOrgCode", "组织机构代码");
            this.txtOrgCode.ReadOnly = true;
            this.txtPayArea = this.AddField(this.tabPageSS, new TextBox(), "txtPayArea", "支付区县");
            this.txtPayArea.ReadOnly = true;
            this.txtPayBank = this.AddField(this.tabPageSS, new TextBox(), "txtPayBank", "支付银行");
            this.txtPayBank.ReadOnly = true;
            this.txtPayBankAccName = this.AddField(this.tabPageSS, new TextBox(), "txtPayBankAccName", "支付户名");
            this.txtPayBankAccName.ReadOnly = true;
            this.txtPayBankAccount = this.AddField(this.tabPageSS, new TextBox(), "txtPayBankAccount", "支付账号");
            this.txtPayBankAccount.ReadOnly = true;
            this.txtPayBankName = this.AddField(this.tabPageSS, new TextBox(), "txtPayBankName", "支付开户行");
            this.txtPayBankName.ReadOnly = true;
            this.txtPayManager = this.AddField(this.tabPageSS, new TextBox(), "txtPayManager", "支付经办人");
            this.txtPayManager.ReadOnly = true;
            this.txtPayManagerDept = this.AddField(this.tabPageSS, new TextBox(), "txtPayManagerDept", "支付经办部门");
            this.txtPayManagerDept.ReadOnly = true;
            this.txtPayManagerTel = this.AddField(this.tabPageSS, new TextBox(), "txtPayManagerTel", "支付经办电话");
            this.txtPayManagerTel.ReadOnly = true;
            this.txtShortName = this.AddField(this.tabPageBasic, new TextBox(), "txtShortName", "单位简称");
            this.txtShortName.ReadOnly = true;
            this.txtSpecial = this.AddField(this.tabPageBasic, new TextBox(), "txtSpecial", "特殊单位");
            this.txtSpecial.ReadOnly = true;
            this.txtSSN = this.AddField(this.tabPageBasic, new TextBox(), "txtSSN", "社会保险登记号");
            this.txtSSN.ReadOnly = true;
            this.txtSSRegOrg = this.AddField(this.tabPageSS, new TextBox(), "txtSSRegOrg", "社保登记机构");
            this.txtSSRegOrg.ReadOnly = true;
            this.txtSuperior = this.AddField(this.tabPageBasic, new TextBox(), "txtSuperior", "上级单位");
            this.txtSuperior.ReadOnly = true;
            this.txtSuperiorCorp_SSN = this.AddField(this.tabPageBasic, new TextBox(), "txtSuperiorCorp_SSN", "上级单位登记号");
            this.txtSuperiorCorp_SSN.ReadOnly = true;
            this.txtSuperiorCorpName = this.AddField(this.tabPageBasic, new TextBox(), "txtSuperiorCorpName", "上级单位名称");
            this.txtSuperiorCorpName.ReadOnly = true;
            this.txtSuperiorCorpOrgCode = this.AddField(this.tabPageBasic, new TextBox(), "txtSuperiorCorpOrgCode", "上级组织机构代码");
            this.txtSuperiorCorpOrgCode.ReadOnly = true;
            this.txtTel = this.AddField(this.tabPageBasic, new TextBox(), "txtTel", "电话");
            this.txtTel.ReadOnly = true;
            this.txtTrade = this.AddField(this.tabPageBasic, new TextBox(), "txtTrade", "行业");
            this.txtTrade.ReadOnly = true;
            this.txtTradeCode = this.AddField(this.tabPageBasic, new TextBox(), "txtTradeCode", "行业代码");
            this.txtTradeCode.ReadOnly = true;
            this.txtTradeRate = this.AddField(this.tabPageSS, new TextBox(), "txtTradeRate", "行业费率");
            this.txtTradeRate.ReadOnly = true;
            this.txtTransType = this.AddField(this.tabPageSS, new TextBox(), "txtTransType", "转移类型");
            this.txtTransType.ReadOnly = true;
            this.txtUnemploymentDate = this.AddField(this.tabPageSS, new TextBox(), "txtUnemploymentDate", "失业保险登记日期");
            this.txtUnemploymentDate.ReadOnly = true;
            this.txtFinishDate = this.AddField(this.tabPageBasic, new TextBox(), "txtFinishDate", "竣工日期");
            this.txtFinishDate.ReadOnly = true;
            this.txtURL = this.AddField(this.tabPageBasic, new TextBox(), "txtURL", "网址");
            this.txtURL.ReadOnly = true;
            this.txtZip = this.AddField(this.tabPageBasic, new TextBox(), "txtZip", "邮编");
            this.txtZip.ReadOnly = true;
            this.chboBearing = this.AddField(this.tabPageSS, new CheckBox(), "chboBearing", "生育保险");
            this.chboBearing.Enabled = false;
            this.chboCompo = this.AddField(this.tabPageSS, new CheckBox(), "chboCompo", "工伤保险");
            this.chboCompo.Enabled = false;
            this.chboEndowment = this.AddField(this.tabPageSS, new CheckBox(), "chboEndowment", "养老保险");
            this.chboEndowment.Enabled = false;
            this.chboMedical = this.AddField(this.tabPageSS, new CheckBox(), "chboMedical", "医疗保险");
            this.chboMedical.Enabled = false;
            this.chboUnemployment = this.AddField(this.tabPageSS, new CheckBox(), "chboUnemployment", "失业保险");
            this.chboUnemployment.Enabled = false;
            this.lblBearing = this.AddField(this.tabPageSS, new Label(), "lblBearing", "生育状态");
            this.lblCompo = this.AddField(this.tabPageSS, new Label(), "lblCompo", "工伤状态");
            this.lblEndowment = this.AddField(this.tabPageSS, new Label(), "lblEndowment", "养老状态");
            this.lblMedical = this.AddField(this.tabPageSS, new Label(), "lblMedical", "医疗状态");
            this.lblUnemployment = this.AddField(this.tabPageSS, new Label(), "lblUnemployment", "失业状态");
            this.cboOffiFlag = this.AddField(this.tabPageSS, new C1Combo(), "cboOffiFlag", "公费医疗标识");
            this.cboOffiFlag.ReadOnly = true;
            this.cboOffiCorpFeeType = this.AddField(this.tabPageSS, new C1Combo(), "cboOffiCorpFeeType", "公费医疗缴费类型");
            this.cboOffiCorpFeeType.ReadOnly = true;
            this.cboOffiCorpType = this.AddField(this.tabPageSS, new C1Combo(), "cboOffiCorpType", "公费医疗单位类型");
            this.cboOffiCorpType.ReadOnly = true;
            this.txtActualNum = this.AddField(this.tabPageSS, new C1NumericEdit(), "txtActualNum", "实有人数");
            this.txtActualNum.ReadOnly = true;
            this.txtApproveNum = this.AddField(this.tabPageSS, new C1NumericEdit(), "txtApproveNum", "编制人数");
            this.txtApproveNum.ReadOnly = true;
            this.txtCaizhengNum = this.AddField(this.tabPageSS, new C1NumericEdit(), "txtCaizhengNum", "财政供养人数");
            this.txtCaizhengNum.ReadOnly = true;
            this.txtCorpFeeNum = this.AddField(this.tabPageSS, new C1NumericEdit(), "txtCorpFeeNum", "单位缴费人数");
            this.txtCorpFeeNum.ReadOnly = true;
            this.txtZaizhiNum = this.AddField(this.tabPageSS, new C1NumericEdit(), "txtZaizhiNum", "在职人数");
            this.txtZaizhiNum.ReadOnly = true;
            this.txtRetireNum = this.AddField(this.tabPageSS, new C1NumericEdit(), "txtRetireNum", "退休人数");
            this.txtRetireNum.ReadOnly = true;
            this.gridCorpChgList.AllowEditing = false;
            this.gridCorpChgList.Dock = DockStyle.Top;
            this.gridCorpChgList.Name = "gridCorpChgList";
            this.gridCorpChgList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gridCorpChgList.Size = new Size(800, 160);
            this.gridCorpChgList.ColumnInfo = "7,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"Sequence\";Caption:\"序号\";}\t2{Name:\"CorpChgSN\";Visible:False;}\t3{Name:\"CORPCHGTYPE\";Caption:\"变更类型\";}\t4{Name:\"CHGDATE\";Caption:\"变更日期\";}\t5{Name:\"OPERATOR\";Caption:\"操作员\";}\t6{Name:\"OPDATE\";Caption:\"操作日期\";}\t";
            this.gridCorpChgList.SelChange += new EventHandler(this.gridCorpChgList_SelChange);
            this.gridCorpChgDetail.AllowEditing = false;
            this.gridCorpChgDetail.Dock = DockStyle.Fill;
            this.gridCorpChgDetail.Name = "gridCorpChgDetail";
            this.gridCorpChgDetail.ColumnInfo = "4,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"FIELDDISPLAYNAME\";Caption:\"变更项目\";}\t2{Name:\"OLDDISPLAYVALUE\";Caption:\"变更前\";}\t3{Name:\"NEWDISPLAYVALUE\";Caption:\"变更后\";}\t";
            this.tabPageChange.Controls.Add(this.gridCorpChgDetail);
            this.tabPageChange.Controls.Add(this.gridCorpChgList);
            this.btnExit.Dock = DockStyle.Bottom;
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.tabInfor);
            this.Controls.Add(this.gridCorpList);
            this.Controls.Add(this.btnExit);
            this.KeyPreview = true;
            this.Name = "QueryCorpInfoForm";
            this.Text = "综合查询——单位基本信息查询";
            this.Load += new EventHandler(this.QueryCorpInfoForm_Load);
            this.KeyDown += new KeyEventHandler(this.QueryCorpInfoForm_KeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 按两列依次摆放标签和显示控件
        /// </summary>
        private T AddField<T>(Control page, T control, string name, string caption) where T : Control
        {
            int index = page.Controls.Count / 2;
            int left = (index % 2) * 390, top = 10 + (index / 2) * 28;
            Label label = new Label();
            label.Text = caption;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Location = new Point(left, top);
            label.Size = new Size(130, 21);
            control.Name = name;
            control.Location = new Point(left + 135, top);
            control.Size = new Size(240, 21);
            control.TabIndex = this.fieldCount++;
            page.Controls.Add(label);
            page.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// 窗体加载：列出操作员可查询的单位，绑定公费医疗字典
        /// </summary>
        private void QueryCorpInfoForm_Load(object sender, EventArgs e)
        {
            System.Data.DataSet ds = commonFacade.GetDictionaryExtension("D_CORPOFFIFLAG,D_CORPOFFIFEETYPE,D_OFFICORPTYPE");
            ControlCommon.BindingDataTableToComboBox(ds.Tables["D_CORPOFFIFLAG"], this.cboOffiFlag);
            ControlCommon.BindingDataTableToComboBox(ds.Tables["D_CORPOFFIFEETYPE"], this.cboOffiCorpFeeType);
            ControlCommon.BindingDataTableToComboBox(ds.Tables["D_OFFICORPTYPE"], this.cboOffiCorpType);
            ControlCommon.FillGrid(this.gridCorpList, OperatorInfo.AllCorps.Tables[0]);
            this.gridCorpList.AutoSizeCols();
        }

        /// <summary>
        /// 清空容器内所有显示控件
        /// </summary>
        private void ClearControlText(Control container)
        {
            foreach (Control c in container.Controls)
            {
                if (c is TextBox || c is C1NumericEdit)
                {
                    c.Text = "";
                }
                else if (c is CheckBox)
                {
                    ((CheckBox)c).Checked = false;
                }
                else if (c is C1Combo)
                {
                    ((C1Combo)c).SelectedIndex = -1;
                }
                ClearControlText(c);
            }
        }
    }
}
