/*
 * Form for entering a new corporation. The load handler fills each dictionary combo and narrows
 * the corporation-type lists by application version. FieldMap pairs every input control with its
 * m_corporation column, and the same pairing drives clearing the screen, reading values and
 * building the saved row. Saving runs CheckNotNull and then CheckLogic, gets a new serial number,
 * builds one row and calls AddCorporation. The screen is cleared only when no error message comes
 * back. GetFieldValue reduces combos, the date editor and text boxes to one value, where null and
 * empty both mean blank.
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

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 单位资料录入（栏目与“单位资料修改”相同）
    /// </summary>
    public class InputCorpInfoFormNew : Form
    {
        #region 字段定义
        private CorpFacade corpFacade = new CorpFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Kept as fields because filters are set on them after binding and must reach the combos
        /// bound to them.
        /// </summary>
        private DataView dVFeeArea, dVCorpType, dVEcoType, dVDelegateCorpType;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private TabControl tabInfor;
        private TabPage tabPageSheetReg;
        private TabPage tabPageSheetRegAdd;
        private Label label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12, label13,
            label14, label15, label16, label17, label18, label19, label20, label21, label22, label23, label24, label25,
            label26, label27, label28, label29, label30;
        private C1Combo cboCorpType, cboBelong, cboSchoolType, cboSchoolCreator, cboEcoType, cboDelegateCorpType, cboFEEBANK,
            cboIncoLicenseType, cboSSRegOrg, cboTradeProperty, cboTradeCode, cboDistrict, cboFeeArea;
        private TextBox txtSSN, txtCorpName, txtCorpTel, txtAddress, txtZip, txtDelegateName, txtDelegateTel, txtFeeManager,
            txtFeeManagerTel, txtSuperior, txtShortName, txtIncoRegAddr, txtOrgCode, txtFEEBANKACCNAME, txtFEEBANKACCOUNT;
        private DateTimeEditControl txtLicenceDate;
        private Button btnSave, btnClear, btnExit;
        #endregion

        public InputCorpInfoFormNew()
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
            // groupBox1: 操作
            // 
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 55;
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
            this.Load += new EventHandler(this.InputCorpInfoFormNew_Load);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.cboCorpType.SelectedValueChanged += new EventHandler(this.cboCorpType_SelectedValueChanged);

            // 
            // InputCorpInfoFormNew
            // 
            this.ClientSize = new Size(850, 260);
            this.Controls.Add(this.tabInfor);
            this.Controls.Add(this.groupBox1);
            this.Name = "InputCorpInfoFormNew";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单位资料录入";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 录入控件与单位表（m_corporation）栏目的对应
        /// </summary>
        private object[][] FieldMap
        {
            // Builds a fresh array on each access. The pair order sets the order in which fields
            // are cleared and copied into the row.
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
        /// Loads every dictionary in one call and binds the combos. Corporation types are then
        /// filtered by application version, and the screen is cleared so nothing starts
        /// preselected.
        /// </summary>
        private void InputCorpInfoFormNew_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                dVFeeArea = new DataView();
                dVCorpType = new DataView();
                dVEcoType = new DataView();
                dVDelegateCorpType = new DataView();
                DataSet dV = corpFacade.GetDictionaryExtension("D_FeeArea,D_IncoLicenseType,D_Belong,D_CorpType,D_EcoType,D_DelegateCorpType,P_SSORG,D_TradeProperty,D_TradeCode,D_District,D_SchoolType,D_SchoolCreator,P_BANKNO");

                // DataSet table lookup by name ignores case when there is only one match, so
                // "D_FEEAREA" finds the table requested as "D_FeeArea".
                dVFeeArea.Table = dV.Tables["D_FEEAREA"];
                // Code '2320' is left out of the fee-area choices.
                dVFeeArea.RowFilter = "code <> '2320'";
                dVCorpType.Table = dV.Tables["D_CORPTYPE"];
                dVEcoType.Table = dV.Tables["D_EcoType"];
                dVDelegateCorpType.Table = dV.Tables["D_DELEGATECORPTYPE"];
                BindCombo(cboFeeArea, dVFeeArea);
                BindCombo(cboCorpType, dVCorpType);
                BindCombo(cboEcoType, dVEcoType);
                BindCombo(cboDelegateCorpType, dVDelegateCorpType);
                BindCombo(cboFEEBANK, dV.Tables["P_BANKNO"].DefaultView);
                BindCombo(cboIncoLicenseType, dV.Tables["D_INCOLICENSETYPE"].DefaultView);
                BindCombo(cboBelong, dV.Tables["D_BELONG"].DefaultView);
                BindCombo(cboSSRegOrg, dV.Tables["P_SSORG"].DefaultView);
                BindCombo(cboTradeProperty, dV.Tables["D_TRADEPROPERTY"].DefaultView);
                BindCombo(cboTradeCode, dV.Tables["D_TRADECODE"].DefaultView);
                BindCombo(cboDistrict, dV.Tables["D_DISTRICT"].DefaultView);
                BindCombo(cboSchoolType, dV.Tables["D_SchoolType"].DefaultView);
                BindCombo(cboSchoolCreator, dV.Tables["D_SchoolCreator"].DefaultView);

                // 学校版录入实体单位，街道版录入虚拟单位（单位类型80、单位类别3）
                if (AppVersionInfo.IsSchool())
                {
                    // The school version excludes type 80 and category 3, while the street version
                    // allows only those two values. Other versions keep both lists unfiltered.
                    dVCorpType.RowFilter = "Code <> '80'";
                    dVDelegateCorpType.RowFilter = "CODE <> '3'";
                }
                else if (AppVersionInfo.IsStreet())
                {
                    dVCorpType.RowFilter = "Code = '80'";
                    dVDelegateCorpType.RowFilter = "CODE = '3'";
                }
                // Clearing after binding resets every combo to no selection.
                ClearScreen();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Binds a dictionary view with NAME shown and CODE as the value, and hides the first
        /// column of the drop-down's first split.
        /// </summary>
        private static void BindCombo(C1Combo cbo, DataView dv)
        {
            cbo.DataSource = dv;
            cbo.DisplayMember = "NAME";
            cbo.ValueMember = "CODE";
            cbo.Splits[0].DisplayColumns[0].Visible = false;
        }

        /// <summary>
        /// 单位类型变化：只有企业（10）填经济类型、工商注册地
        /// </summary>
        private void cboCorpType_SelectedValueChanged(object sender, EventArgs e)
        {
            // When the selection is cleared to -1 (for example by ClearScreen), the method returns
            // early. Economic type and registration address keep the enabled state from the last
            // real selection.
            if (cboCorpType.SelectedIndex < 0)
            {
                return;
            }
            // Type "10" enables both fields. Any other type, for example "20", disables them and
            // clears what was typed.
            bool isEnterprise = cboCorpType.SelectedValue.ToString().Equals("10");
            cboEcoType.Enabled = isEnterprise;
            txtIncoRegAddr.Enabled = isEnterprise;
            if (!isEnterprise)
            {
                cboEcoType.SelectedIndex = -1;
                txtIncoRegAddr.Text = "";
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Required fields are checked first, so the server-side duplicate check in CheckLogic
            // runs only once all required fields are filled.
            if (!CheckNotNull()) return;
            if (!CheckLogic()) return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");

                //新单位的单位顺序号，单位自身为其缴费单位
                string corpSN = corpFacade.GetSerialNo("CORPSN");
                DataSet dsCorp = corpFacade.GetEmptyCorp();
                DataRow drCorp = dsCorp.Tables["m_corporation"].NewRow();
                foreach (object[] field in FieldMap)
                {
                    object value = GetFieldValue(field[0]);
                    // Blank values become DBNull. For example, an empty zip text "" or an
                    // unselected combo (null) is stored as DBNull rather than an empty string.
                    drCorp[(string)field[1]] = value == null || value.ToString().Length == 0 ? DBNull.Value : value;
                }
                drCorp["CORPSN"] = corpSN;
                drCorp["FEECORP"] = corpSN;
                // Fixed values for a new record: status "1", the current operator, and EXP_STATUS
                // 0.
                drCorp["STATUS"] = "1";
                drCorp["OPERATOR"] = OperatorInfo.OperatorId;
                drCorp["EXP_STATUS"] = 0;
                dsCorp.Tables["m_corporation"].Rows.Add(drCorp);

                string errorMessage;
                // corpSN is overwritten by the facade's output. A non-empty errorMessage means the
                // row was refused, and the form keeps its input for correction.
                corpFacade.AddCorporation(dsCorp, out corpSN, out errorMessage);
                waitWindow.Hide();
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    MessageBox.Show(this, errorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                MessageBox.Show(this, "单位基本信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ClearScreen();
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns null for a combo with no selection and for an empty date. A set date becomes an
        /// eight-digit year-month-day string; any other control gives its trimmed text.
        /// </summary>
        private static object GetFieldValue(object control)
        {
            if (control is C1Combo)
            {
                return ((C1Combo)control).SelectedIndex < 0 ? null : ((C1Combo)control).SelectedValue;
            }
            if (control is DateTimeEditControl)
            {
                DateTimeEditControl txtDate = (DateTimeEditControl)control;
                return txtDate.ValueIsDbNull ? null : (object)Convert.ToDateTime(txtDate.Value).ToString("yyyyMMdd");
            }
            return ((Control)control).Text.Trim();
        }

        /// <summary>
        /// 必录项校验（与单位资料修改相同）
        /// </summary>
        private bool CheckNotNull()
        {
            bool isSchool = AppVersionInfo.App_info.Equals("school");
            // Conditional requirements are computed once from the current selections. Enterprise
            // type "10" requires economic type and registration address, and category "1" requires
            // the organization code.
            bool isEnterprise = cboCorpType.SelectedIndex >= 0 && cboCorpType.SelectedValue.ToString().Equals("10");
            bool isLegalPerson = cboDelegateCorpType.SelectedIndex >= 0 && cboDelegateCorpType.SelectedValue.ToString() == "1";
            // Each entry holds the control, its message, and whether it is required now. Entry
            // order decides which blank field is reported first.
            object[][] checks = new object[][] {
                new object[] { txtSSN, "“社保登记证编码”不可为空。", true },
                new object[] { txtCorpName, "“单位名称”不可为空。", true },
                new object[] { txtCorpTel, "“单位电话”不可为空。", true },
                new object[] { txtAddress, "“单位住所(地址)”不可为空。", true },
                new object[] { txtZip, "“单位邮编”不可为空。", true },
                new object[] { cboCorpType, "“单位类型”不可为空", true },
                new object[] { cboBelong, "“隶属关系”不可为空", true },
                new object[] { cboSchoolType, "学校类型不能空", isSchool },
                new object[] { cboSchoolCreator, "学校举办者不能为空", isSchool },
                new object[] { txtDelegateName, "“法定代表人或负责人姓名”不可为空", isSchool },
                new object[] { txtDelegateTel, "“法定代表人或负责人电话”不可为空", isSchool },
                new object[] { txtFeeManager, "“缴费专管员姓名”不可为空", true },
                new object[] { txtFeeManagerTel, "“缴费专管员电话”不可为空", true },
                new object[] { txtSuperior, "主管部门或组织结构不能为空", true },
                new object[] { txtShortName, "“单位简称”不可为空", true },
                new object[] { cboEcoType, "单位类别为“企业”时，经济类型不可为空", isEnterprise },
                new object[] { txtIncoRegAddr, "单位类别为“企业”时，工商注册地不可为空 ", isEnterprise },
                new object[] { cboDelegateCorpType, "单位类别不可为空 ", true },
                new object[] { cboFEEBANK, "缴费银行开户行不能为空", true },
                new object[] { txtFEEBANKACCNAME, "缴费银行户名不能为空", true },
                new object[] { txtFEEBANKACCOUNT, "缴费银行基本帐号不能为空", true },
                new object[] { cboSSRegOrg, "“社保登记机构”不可为空", true },
                new object[] { txtLicenceDate, "“登记证发证日期”不可为空", true },
                new object[] { cboTradeProperty, "行业性质不可为空 ", true },
                new object[] { cboTradeCode, "行业代码不可为空", true },
                new object[] { cboDistrict, "所属行政区不能为空", true },
                new object[] { cboFeeArea, "“缴费地区”不可为空。", true },
                new object[] { txtOrgCode, "单位类别为法人单位时“组织机构代码”不可为空", isLegalPerson } };
            foreach (object[] check in checks)
            {
                if (!(bool)check[2])
                {
                    continue;
                }
                object value = GetFieldValue(check[0]);
                // A value that trims to empty counts as blank, so text of only spaces fails here.
                if (value == null || value.ToString().Trim().Length == 0)
                {
                    Control control = (Control)check[0];
                    MessageBox.Show(this, (string)check[1], "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Switches to the tab page that holds the control, found by casting its parent
                    // to TabPage, so the focused field is visible.
                    tabInfor.SelectedTab = (TabPage)control.Parent;
                    control.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 业务逻辑校验
        /// </summary>
        private bool CheckLogic()
        {
            string msg = "";
            // Length is checked before the server lookup. A 15-character code fails here without a
            // query; a 12- or 18-character code is then checked for an existing record.
            if (txtSSN.Text.Trim().Length != 12 && txtSSN.Text.Trim().Length != 18)
            {
                msg = "社会保险登记号必须为12位或18位。";
            }
            else if (corpFacade.IsExistedCorporation(txtSSN.Text.Trim()))
            {
                msg = "社会保险登记号已经存在";
            }
            if (msg.Length > 0)
            {
                MessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabInfor.SelectedTab = tabPageSheetReg;
                txtSSN.Focus();
                return false;
            }

            // Accepted only when the trimmed zip has exactly 6 characters and CheckNumbers returns
            // 0.
            if (txtZip.Text.Trim().Length != 6 || DataVerify.CheckNumbers(txtZip.Text.Trim()) != 0)
            {
                MessageBox.Show(this, "单位邮编必须为6位数字。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabInfor.SelectedTab = tabPageSheetReg;
                txtZip.Focus();
                return false;
            }

            // Only a future date is rejected here; an empty date was already caught by
            // CheckNotNull.
            if (!txtLicenceDate.ValueIsDbNull && Convert.ToDateTime(txtLicenceDate.Value) > DateTime.Now)
            {
                MessageBox.Show(this, "登记证发证日期不能大于当前日期。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                txtLicenceDate.Focus();
                return false;
            }
            return true;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearScreen();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 清空界面
        /// </summary>
        private void ClearScreen()
        {
            // Resets each mapped control according to its type: combos to no selection, the date
            // editor to null, and text boxes to empty.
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
            // Returns to the first tab after clearing, which is where entry starts.
            tabInfor.SelectedTab = tabPageSheetReg;
        }
    }
}
