/*
 * Holds the state, layout and control-to-column map of the company data change form. FieldMap
 * pairs each input control with an m_corporation column and drives four loops. DisplayCorpInfo
 * fills the controls from the row, and CheckDataChanged writes the controls back into it.
 * SaveChgDetailInfo turns each column whose Original and Current values differ into a
 * change-detail row, and ClearScreen empties everything. The order matters: CheckDataChanged must
 * run before SaveChgDetailInfo, which reads the current values it wrote, and SaveChgInfo adds the
 * single change record that goes with those details.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Corporation
{
    /// <summary>
    /// 单位资料修改
    /// </summary>
    public partial class ChangeCorpInfoFormNew
    {
        #region 字段定义
        private CorpFacade corpFacade = new CorpFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// 单位信息（m_corporation）及变更明细、变更记录、单位部门
        /// </summary>
        private DataSet dsCorp;
        /// <summary>
        /// An empty string means no company is loaded; CheckDataChanged returns false in that
        /// state, and CheckLogic compares duplicate-SSN hits against this value.
        /// </summary>
        private string corpSN = "";
        private string corpChgSn = "";
        /// <summary>
        /// 单位类型已按当前记录处理过：之后用户再改单位类型时，清空不适用的栏目
        /// </summary>
        private bool belongFlag = false;

        /// <summary>
        /// Views over dictionary tables; changing a view's RowFilter, as ActualCorp and VirtualCorp
        /// do, narrows what that view shows without removing rows from its table.
        /// </summary>
        private DataView dVFeeArea, dVCorpType, dVFeePeriod, dVEcoType, dVTradeCode, dVDelegateCorpType, dVDealDeliverType,
            dVTranstype, dVAgentType, dVSchoolType, dVSchoolCreator, dVBelong, dVTradeProperty;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private TabControl tabInfor;
        private TabPage tabPageSheetReg;
        private TabPage tabPageSheetRegAdd;
        private Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12, label13,
            label14, label15, label16, label17, label18, label19, label20, label21, label22, label23, label24, label25, label26,
            label27, label28, label29, label30;
        private C1Combo cboCorp, cboCorpType, cboBelong, cboSchoolType, cboSchoolCreator, cboEcoType, cboDelegateCorpType, cboFEEBANK,
            cboSSRegOrg, cboTradeProperty, cboTradeCode, cboDistrict, cboFeeArea, cboIncoLicenseType;
        private TextBox txtSSN, txtCorpName, txtCorpTel, txtAddress, txtZip, txtDelegateName, txtDelegateTel, txtFeeManager,
            txtFeeManagerTel, txtSuperior, txtShortName, txtIncoRegAddr, txtFEEBANKACCNAME, txtFEEBANKACCOUNT, txtOrgCode;
        /// <summary>
        /// The only DateTimeEditControl in FieldMap, so the date branches in the map loops apply to
        /// this control alone.
        /// </summary>
        private DateTimeEditControl txtLicenceDate;
        private Button btnQuery, btnSave, btnClear, btnExit;
        #endregion

        public ChangeCorpInfoFormNew()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.tabInfor = new TabControl();
            this.tabPageSheetReg = new TabPage();
            this.tabPageSheetRegAdd = new TabPage();
            this.txtLicenceDate = new DateTimeEditControl();
            this.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 55;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 300);
            this.btnQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 440, 18);
            this.btnSave = FormLayout.AddButton(this.groupBox1, "保存[&S]", 540, 18);
            this.btnClear = FormLayout.AddButton(this.groupBox1, "清空[&C]", 640, 18);
            this.btnExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 740, 18);

            // 
            // tabPageSheetReg: 登记信息
            // 
            this.tabPageSheetReg.Text = "社会保险登记信息";
            this.txtSSN = FormLayout.AddTextBox(this.tabPageSheetReg, out this.label2, "社保登记证编码", 0, 0);
            this.txtCorpName = FormLayout.AddTextBox(this.tabPageSheetReg, out this.label3, "单位名称", 1, 0);
            this.txtCorpTel = FormLayout.AddTextBox(this.tabPageSheetReg, out this.label4, "单位电话", 2, 0);
            this.txtAddress = FormLayout.AddTextBox(this.tabPageSheetReg, out this.label5, "单位住所(地址)", 0, 1);
            this.txtZip = FormLayout.AddTextBox(this.tabPageSheetReg, out this.label6, "单位邮编", 1, 1);
            this.cboCorpType = FormLayout.AddCombo(this.tabPageSheetReg, out this.label7, "单位类型", 2, 1);
            this.cboBelong = FormLayout.AddCombo(this.tabPageSheetReg, out this.label8, "隶属关系", 0, 2);
            this.cboSchoolType = FormLayout.AddCombo(this.tabPageSheetReg, out this.label9, "学校类型", 1, 2);
            this.cboSchoolCreator = FormLayout.AddCombo(this.tabPageSheetReg, out this.label10, "学校举办者", 2, 2);
            this.txtDelegateName = FormLayout.AddTextBox(this.tabPageSheetReg, out this.label11, "法定代表人姓名", 0, 3);
            this.txtDelegateTel = FormLayout.AddTextBox(this.tabPageSheetReg, out this.label12, "法定代表人电话", 1, 3);
            this.txtSuperior = FormLayout.AddTextBox(this.tabPageSheetReg, out this.label13, "主管部门", 2, 3);
            this.txtFeeManager = FormLayout.AddTextBox(this.tabPageSheetReg, out this.label14, "缴费专管员姓名", 0, 4);
            this.txtFeeManagerTel = FormLayout.AddTextBox(this.tabPageSheetReg, out this.label15, "缴费专管员电话", 1, 4);

            // 
            // tabPageSheetRegAdd: 补充信息
            // 
            this.tabPageSheetRegAdd.Text = "补充信息";
            this.txtShortName = FormLayout.AddTextBox(this.tabPageSheetRegAdd, out this.label16, "单位简称", 0, 0);
            this.cboEcoType = FormLayout.AddCombo(this.tabPageSheetRegAdd, out this.label17, "经济类型", 1, 0);
            this.txtIncoRegAddr = FormLayout.AddTextBox(this.tabPageSheetRegAdd, out this.label18, "工商注册地", 2, 0);
            this.cboDelegateCorpType = FormLayout.AddCombo(this.tabPageSheetRegAdd, out this.label19, "单位类别", 0, 1);
            this.txtOrgCode = FormLayout.AddTextBox(this.tabPageSheetRegAdd, out this.label20, "组织机构代码", 1, 1);
            this.cboIncoLicenseType = FormLayout.AddCombo(this.tabPageSheetRegAdd, out this.label21, "工商执照种类", 2, 1);
            this.cboFEEBANK = FormLayout.AddCombo(this.tabPageSheetRegAdd, out this.label22, "缴费银行开户行", 0, 2);
            this.txtFEEBANKACCNAME = FormLayout.AddTextBox(this.tabPageSheetRegAdd, out this.label23, "缴费银行户名", 1, 2);
            this.txtFEEBANKACCOUNT = FormLayout.AddTextBox(this.tabPageSheetRegAdd, out this.label24, "缴费银行基本帐号", 2, 2);
            this.cboSSRegOrg = FormLayout.AddCombo(this.tabPageSheetRegAdd, out this.label25, "社保登记机构", 0, 3);
            this.txtLicenceDate.Size = new Size(140, 21);
            FormLayout.AddField(this.tabPageSheetRegAdd, out this.label26, "登记证发证日期", this.txtLicenceDate, 1, 3);
            this.cboTradeProperty = FormLayout.AddCombo(this.tabPageSheetRegAdd, out this.label27, "行业性质", 2, 3);
            this.cboTradeCode = FormLayout.AddCombo(this.tabPageSheetRegAdd, out this.label28, "行业代码", 0, 4);
            this.cboDistrict = FormLayout.AddCombo(this.tabPageSheetRegAdd, out this.label29, "所属行政区", 1, 4);
            this.cboFeeArea = FormLayout.AddCombo(this.tabPageSheetRegAdd, out this.label30, "缴费地区", 2, 4);

            this.tabInfor.Dock = DockStyle.Fill;
            this.tabInfor.TabPages.Add(this.tabPageSheetReg);
            this.tabInfor.TabPages.Add(this.tabPageSheetRegAdd);

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.ChangeCorpInfoForm_Load);
            this.KeyDown += new KeyEventHandler(this.ChangeCorpInfoForm_KeyDown);
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.txtFEEBANKACCOUNT.KeyDown += new KeyEventHandler(this.txtFeeBankAccount_KeyDown);
            this.cboCorpType.SelectedValueChanged += new EventHandler(this.cboCorpType_SelectedValueChanged);

            // 
            // ChangeCorpInfoFormNew
            // 
            this.ClientSize = new Size(850, 260);
            this.Controls.Add(this.tabInfor);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.Name = "ChangeCorpInfoFormNew";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单位资料修改";
            this.btnSave.Enabled = false;
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 录入控件与单位表（m_corporation）栏目的对应
        /// </summary>
        private object[][] FieldMap
        {
            // A new array is built on every read; each entry holds the control at index 0 and the
            // column name at index 1, and all four loops cast by that layout.
            get
            {
                return new object[][] {
                    new object[] { txtSSN, "SSN" }, new object[] { txtCorpName, "NAME" }, new object[] { txtCorpTel, "TEL" },
                    new object[] { txtAddress, "ADDRESS" }, new object[] { txtZip, "ZIP" }, new object[] { cboCorpType, "CORPTYPE" },
                    new object[] { cboBelong, "BELONG" }, new object[] { cboSchoolType, "SCHOOLTYPE" }, new object[] { cboSchoolCreator, "SCHOOLCREATOR" },
                    new object[] { txtDelegateName, "DELEGATENAME" }, new object[] { txtDelegateTel, "DELEGATETEL" }, new object[] { txtSuperior, "SUPERIOR" },
                    new object[] { txtFeeManager, "FEEMANAGER" }, new object[] { txtFeeManagerTel, "FEEMANAGERTEL" }, new object[] { txtShortName, "SHORTNAME" },
                    new object[] { cboEcoType, "ECOTYPE" }, new object[] { txtIncoRegAddr, "INCOREGADDR" }, new object[] { cboDelegateCorpType, "DELEGATECORPTYPE" },
                    new object[] { txtOrgCode, "ORGCODE" }, new object[] { cboIncoLicenseType, "INCOLICENSETYPE" }, new object[] { cboFEEBANK, "FEEBANK" },
                    new object[] { txtFEEBANKACCNAME, "FEEBANKACCNAME" }, new object[] { txtFEEBANKACCOUNT, "FEEBANKACCOUNT" }, new object[] { cboSSRegOrg, "SSREGORG" },
                    new object[] { txtLicenceDate, "LICENSEDDATE" }, new object[] { cboTradeProperty, "TRADEPROPERTY" }, new object[] { cboTradeCode, "TRADECODE" },
                    new object[] { cboDistrict, "DISTRICTCODE" }, new object[] { cboFeeArea, "FEEAREACODE" } };
            }
        }

        /// <summary>
        /// 未选择单位时，单位信息不可编辑
        /// </summary>
        private void SetFormDisEnable()
        {
            // Disables both tab pages as wholes, so every mapped control on them stops taking
            // input.
            this.tabPageSheetReg.Enabled = false;
            this.tabPageSheetRegAdd.Enabled = false;
        }

        /// <summary>
        /// 实体单位（学校版）：单位类别不含“3”
        /// </summary>
        private void ActualCorp()
        {
            dVDelegateCorpType.RowFilter = "CODE <> '3'";
        }

        /// <summary>
        /// 虚拟单位（街道版）：单位类别只有“3”
        /// </summary>
        private void VirtualCorp()
        {
            dVDelegateCorpType.RowFilter = "CODE = '3'";
        }

        /// <summary>
        /// 显示单位信息
        /// </summary>
        private void DisplayCorpInfo()
        {
            // Assumes the m_corporation table holds the loaded company in row 0.
            DataRow drCorp = dsCorp.Tables["m_corporation"].Rows[0];
            foreach (object[] field in FieldMap)
            {
                object value = drCorp[(string)field[1]];
                // Combo and date controls are tested before the generic Control branch, because
                // both are also Controls and would otherwise get plain Text.
                if (field[0] is C1Combo)
                {
                    C1Combo cbo = (C1Combo)field[0];
                    // Reset first so a DBNull column leaves the combo empty instead of keeping the
                    // previous company's choice. CORPTYPE comes before ECOTYPE and INCOREGADDR in
                    // FieldMap, so any clearing its change handler does here is overwritten by the
                    // stored values later in this loop.
                    cbo.SelectedIndex = -1;
                    if (value != DBNull.Value)
                    {
                        cbo.SelectedValue = value.ToString();
                    }
                }
                else if (field[0] is DateTimeEditControl)
                {
                    ((DateTimeEditControl)field[0]).Value = value == DBNull.Value ? null : DataConvert.GetDisplayDatetimeEx(value);
                }
                else
                {
                    ((Control)field[0]).Text = Convert.ToString(value).Trim();
                }
            }

            this.tabPageSheetReg.Enabled = true;
            this.tabPageSheetRegAdd.Enabled = true;
            // 社保登记证编码不可修改
            this.txtSSN.Enabled = false;
        }

        /// <summary>
        /// 单位类型变化：只有企业（10）填经济类型、工商注册地
        /// </summary>
        private void cboCorpType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboCorpType.SelectedIndex < 0)
            {
                return;
            }

            // Example: changing from type 10 to another type after the first change disables both
            // fields and empties them. The very first change only sets the enabled state, because
            // belongFlag is still false then.
            bool isEnterprise = cboCorpType.SelectedValue.ToString().Equals("10");
            cboEcoType.Enabled = isEnterprise;
            txtIncoRegAddr.Enabled = isEnterprise;
            if (belongFlag && !isEnterprise)
            {
                cboEcoType.SelectedIndex = -1;
                txtIncoRegAddr.Text = "";
            }
            // Set only after a real selection, since the early return above leaves the flag
            // unchanged.
            belongFlag = true;
        }

        /// <summary>
        /// 业务逻辑校验
        /// </summary>
        private bool CheckLogic()
        {
            string msg = "";
            // The length test runs on the trimmed text; only 12 or 18 characters reach the
            // duplicate lookup.
            if (txtSSN.Text.Trim().Length != 12 && txtSSN.Text.Trim().Length != 18)
            {
                msg = "社会保险登记号必须为12位或18位。";
            }
            else
            {
                DataSet ds = corpFacade.GetCorpInfoBySsn(txtSSN.Text.Trim());
                // A clash is more than one company with this SSN, or exactly one that is not the
                // company being edited. If the SSN belongs only to corpSN, one row with the same
                // CORPSN comes back and the check passes.
                if (ds != null && ds.Tables.Count > 0 && (ds.Tables[0].Rows.Count > 1
                    || (ds.Tables[0].Rows.Count == 1 && !ds.Tables[0].Rows[0]["CORPSN"].ToString().Equals(corpSN))))
                {
                    msg = "社会保险登记号已经存在";
                }
            }
            if (msg.Length > 0)
            {
                MessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabInfor.SelectedTab = tabPageSheetReg;
                txtSSN.Focus();
                return false;
            }

            // A CheckNumbers result of 0 is what passes here: together with the length test, the
            // zip must be exactly six digits.
            if (txtZip.Text.Trim().Length != 6 || DataVerify.CheckNumbers(txtZip.Text.Trim()) != 0)
            {
                MessageBox.Show(this, "单位邮编必须为6位数字。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabInfor.SelectedTab = tabPageSheetReg;
                txtZip.Focus();
                return false;
            }

            // An empty date is allowed; only a date later than the current time is rejected.
            if (!txtLicenceDate.ValueIsDbNull && Convert.ToDateTime(txtLicenceDate.Value) > DateTime.Now)
            {
                MessageBox.Show(this, "登记证发证日期不能大于当前日期。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                txtLicenceDate.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 把界面上的值写入单位信息，并判断是否有修改
        /// </summary>
        private bool CheckDataChanged()
        {
            if (corpSN.Length == 0)
            {
                // With no company loaded there is no row to write into, so nothing counts as
                // changed.
                return false;
            }

            DataRow drCorp = dsCorp.Tables["m_corporation"].Rows[0];
            foreach (object[] field in FieldMap)
            {
                object value;
                if (field[0] is C1Combo)
                {
                    value = ((C1Combo)field[0]).SelectedIndex < 0 ? null : ((C1Combo)field[0]).SelectedValue;
                }
                else if (field[0] is DateTimeEditControl)
                {
                    DateTimeEditControl txtDate = (DateTimeEditControl)field[0];
                    // The date is written back as a yyyyMMdd string, whatever type the column held
                    // when displayed.
                    value = txtDate.ValueIsDbNull ? null : (object)Convert.ToDateTime(txtDate.Value).ToString("yyyyMMdd");
                }
                else
                {
                    value = ((Control)field[0]).Text.Trim();
                }
                // Blank text and unselected combos both become DBNull, so an empty control matches
                // a null column instead of reading as an empty-string edit.
                drCorp[(string)field[1]] = value == null || value.ToString().Length == 0 ? DBNull.Value : value;
            }

            return DataConvert.DataInRecordSetHasChanged(dsCorp.Tables["m_corporation"]);
        }

        /// <summary>
        /// 生成单位变更明细（每个修改的栏目一行）
        /// </summary>
        private void SaveChgDetailInfo()
        {
            DataRow drCorp = dsCorp.Tables["m_corporation"].Rows[0];
            foreach (object[] field in FieldMap)
            {
                string fieldName = (string)field[1];
                // Needs the row to carry an Original version, which a newly added row lacks.
                // DBNull on either side compares as an empty string.
                string oldValue = drCorp[fieldName, DataRowVersion.Original].ToString().Trim();
                string newValue = drCorp[fieldName, DataRowVersion.Current].ToString().Trim();
                if (oldValue.Equals(newValue))
                {
                    continue;
                }

                string oldDisplayValue, newDisplayValue;
                // The facade supplies readable text for both the old and new stored values of this
                // column; the detail row keeps the raw new value plus both display texts.
                corpFacade.GetDisplayValue("M_CORPORATION", fieldName, oldValue, newValue, out oldDisplayValue, out newDisplayValue);

                DataRow drDetail = dsCorp.Tables["m_corpchgdetail"].NewRow();
                drDetail["TABLENAME"] = "M_CORPORATION";
                drDetail["FIELDNAME"] = fieldName;
                drDetail["NEWVALUE"] = newValue;
                drDetail["NEWDISPLAYVALUE"] = newDisplayValue;
                drDetail["OLDDISPLAYVALUE"] = oldDisplayValue;
                dsCorp.Tables["m_corpchgdetail"].Rows.Add(drDetail);
            }
        }

        /// <summary>
        /// 生成单位变更记录
        /// </summary>
        private void SaveChgInfo()
        {
            DataRow drRecord = dsCorp.Tables["m_corpchgrecord"].NewRow();
            drRecord["CORPSN"] = corpSN;
            drRecord["CORPCHGTYPE"] = "C";
            drRecord["CHGREASON"] = "";
            // The change date holds only year and month of the current clock, as yyyyMM.
            drRecord["CHGDATE"] = DateTime.Now.ToString("yyyyMM");
            dsCorp.Tables["m_corpchgrecord"].Rows.Add(drRecord);
        }

        /// <summary>
        /// 清空界面
        /// </summary>
        private void ClearScreen()
        {
            foreach (object[] field in FieldMap)
            {
                if (field[0] is C1Combo)
                {
                    ((C1Combo)field[0]).SelectedIndex = -1;
                }
                else if (field[0] is DateTimeEditControl)
                {
                    ((DateTimeEditControl)field[0]).Value = null;
                }
                else
                {
                    ((Control)field[0]).Text = "";
                }
            }
            // Dropping dsCorp and the keys makes CheckDataChanged return false until a company is
            // loaded again.
            dsCorp = null;
            corpSN = "";
            corpChgSn = "";
        }
    }
}
