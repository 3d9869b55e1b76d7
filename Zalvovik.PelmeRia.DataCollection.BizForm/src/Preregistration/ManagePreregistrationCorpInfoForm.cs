/*
 * Lets an operator look up a corporation by its unified code, enter or edit its preregistration
 * details on the tabs of tabInfor, and save them through PreregistrationFacade. On load,
 * dictionary tables are fetched once and bound to the drop-downs, several with row filters. The
 * tabs stay disabled until a query runs. A query either fills the first returned row into the
 * controls (EDIT) or leaves the tabs empty with the code prefilled (ADD). Save writes the controls
 * back into the dsCorpInfo DataSet and sends it to AddCorporation or UpdateCorporation. Query,
 * clear and close all pass through DealDataHasChanged first, and oldFormString holds the XML
 * snapshot of tabInfor that Reset compares against.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration
{
    public partial class ManagePreregistrationCorpInfoForm : Form
    {
        /// <summary>
        /// Dictionary tables returned at Load, read by table name in BindDropDown. Any table name
        /// used there must also be in the comma-separated list requested in
        /// ManagePreregistrationCorpInfoForm_Load.
        /// </summary>
        private DataSet dsDict;
        /// <summary>
        /// Result of the latest query, kept for Reset and Save. It stays null until the first
        /// query, and Save in both modes writes into its first table, so saving depends on a query
        /// having run.
        /// </summary>
        private DataSet dsCorpInfo;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chboBearing;
        private System.Windows.Forms.CheckBox chboCompo;
        private System.Windows.Forms.CheckBox chboUnemployment;
        private System.Windows.Forms.CheckBox chboMedical;
        private System.Windows.Forms.CheckBox chboEndowment;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtPayBankAccName;
        private System.Windows.Forms.TabPage tabPageSheetRegSixian;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label lblPayManagerDept;
        private System.Windows.Forms.TextBox txtPayManagerTel;
        private System.Windows.Forms.Label lblPayManagerTel;
        private System.Windows.Forms.Label lblPayManager;
        private System.Windows.Forms.TextBox txtPayManager;
        private System.Windows.Forms.TextBox txtPayManagerDept;
        private System.Windows.Forms.Label lblPayBankCode;
        private System.Windows.Forms.TextBox txtPayBank;
        private System.Windows.Forms.Label lblFeeArea;
        private C1.Win.C1List.C1Combo cboFeeArea;
        private System.Windows.Forms.Label lblFeeType;
        private C1.Win.C1Input.C1DateEdit txtConfDate;
        private C1.Win.C1List.C1Combo cboTranstype;
        private C1.Win.C1List.C1Combo cboFeeType;
        private System.Windows.Forms.Label lbTranstype;
        private System.Windows.Forms.Label lblConfDate;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TabPage tabPageSheetRegMedical;
        private C1.Win.C1List.C1Combo cboPayArea;
        private System.Windows.Forms.TextBox txtPayBankAccount;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblPayBankName;
        private C1.Win.C1List.C1Combo cboPayBank;
        private System.Windows.Forms.Label lblPayBank;
        private C1.Win.C1List.C1Combo cboDistrict;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label lblEcoType;
        private C1.Win.C1List.C1Combo cboDelegateCorpType;
        private System.Windows.Forms.Label label16;
        private C1.Win.C1List.C1Combo cboTradeCode;
        private C1.Win.C1List.C1Combo cboEcoType;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label33;
        private C1.Win.C1List.C1Combo cboTradeProperty;
        private C1.Win.C1List.C1Combo cboFeeBank;
        private C1.Win.C1List.C1Combo cboBelong;
        private C1.Win.C1List.C1Combo cboCorpType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblFeeBankName;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label lblFeeBank;
        private System.Windows.Forms.TextBox txtSuperior;
        private System.Windows.Forms.Label lblFeeBankCode;
        private System.Windows.Forms.TextBox txtFeeBankAccount;
        private System.Windows.Forms.TextBox txtFeeBank;
        private System.Windows.Forms.TextBox txtFeeBankAccName;
        private System.Windows.Forms.TextBox txtApproveCorp;
        private C1.Win.C1Input.C1DateEdit txtIncoLicenceDate;
        private System.Windows.Forms.TextBox txtApproveFileNo;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblIncoRegAddr;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtDelegateTel;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtDelegateIDNo;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtDelegateName;
        private System.Windows.Forms.TextBox txtIncoRegAddr;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtIncoLicenseNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblIncoLicenceDate;
        private System.Windows.Forms.TextBox txtIncoLicenseUsefulLife;
        private C1.Win.C1Input.C1DateEdit txtApproveDate;
        private C1.Win.C1List.C1Combo cboIncoLicenseType;
        private System.Windows.Forms.Label IncoLicenseUsefulLife;
        private System.Windows.Forms.Label lblIncoLicenseNo;
        private System.Windows.Forms.Label lblIncoLicenseType;
        private System.Windows.Forms.TabPage tabPageSheetReg;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtShortName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtCorpName;
        private System.Windows.Forms.TextBox txtZip;
        private System.Windows.Forms.TextBox txtCorpTel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOrgCode;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TabControl tabInfor;
        private System.Windows.Forms.TabPage tabPageSheetReg2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox txtQueryOrgCode;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Button btnReset;
        private C1.Win.C1List.C1Combo cboDelegateZJLX;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1List.C1Combo cboTradeRate;
        private C1.Win.C1List.C1Combo cboFeeBelongDept;
        private System.Windows.Forms.Label lblFeeBelongDept;
        private C1.Win.C1List.C1Combo cboBalanceCyc;
        private System.Windows.Forms.Label lblBalanceCyc;
        private C1.Win.C1List.C1Combo cboSpecialID;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lblTradeRate;
        private C1.Win.C1List.C1Combo cboJoinWay;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblPayManagerCellphone;
        private System.Windows.Forms.TextBox txtPayManagerCellphone;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtDelegateCellphone;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtFeeManagerTel;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtFeeManager;
        private System.Windows.Forms.TextBox txtFeeManagerCellphone;
        private System.Windows.Forms.TextBox txtFeeManagerDept;

        /// <summary>
        /// One facade instance serves every service call this form makes: the dictionary, the
        /// lookup, add and update.
        /// </summary>
        PreregistrationFacade preregistrationFacade = new PreregistrationFacade();
        /// <summary>
        /// Chooses the service call in btnSave_Click. A query sets it to EDIT when a row is found
        /// and to ADD otherwise, and btnClear_Click resets it to ADD. Any other value makes Save
        /// throw.
        /// </summary>
        FormStatus currentFormStatus = FormStatus.ADD;
        /// <summary>
        /// DataView-style row filter passed to BindingDataTableToComboBox, so cboEcoType lists
        /// every D_ECOTYPE row except the three codes named here.
        /// </summary>
        readonly string EcoTypeRowFilter = "CODE NOT IN('100','200','140')";
        /// <summary>
        /// XML snapshot of tabInfor's control values. While it is empty, no record is loaded and
        /// btnReset_Click does nothing. It is taken after each query and each successful save, and
        /// btnClear_Click empties it.
        /// </summary>
        string oldFormString = string.Empty;

        public ManagePreregistrationCorpInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load order matters: BindDropDown reads tables from dsDict, so the dictionary must be
        /// fetched first.
        /// </summary>
        private void ManagePreregistrationCorpInfoForm_Load(object sender, EventArgs e)
        {
            dsDict = preregistrationFacade.GetDictionaryExtension("D_INCOLICENSETYPE,D_CORPTYPE,D_BELONG,D_ECOTYPE,D_TRADE,D_DELEGATECORPTYPE,D_TRADEPROPERTY,D_TRADECODE,D_DISTRICT,D_BANK_PREREGISTRATION,D_JOINWAY,D_HANGYEFEILV,D_PAYPERIOD,D_CORPSPECIAL,D_FEETYPE,D_FEEAREA,D_PAYAREA,D_TRANSPEASANTS,D_SSORG_SIXIAN,D_TC_ZJLX");
            BindDropDown();
            // The check-change handler is run once with null sender and args, so its logic applies
            // to the checkboxes' initial state before any user click.
            chkSSType_CheckChanged(null, null);
            txtQueryOrgCode.Focus();
            // Disabling tabInfor prevents any editing until btnQuery_Click has loaded or prepared
            // a record and re-enabled it.
            tabInfor.Enabled = false;
            // AppVersionInfo.SyNote is appended to the designer text of the medical checkbox once
            // per load.
            chboMedical.Text = chboMedical.Text + AppVersionInfo.SyNote;
        }

        /// <summary>
        /// Closing is cancelled whenever DealDataHasChanged returns false. The same gate guards
        /// query and clear, so one method decides everywhere whether pending edits may be dropped.
        /// </summary>
        private void ManagePreregistrationCorpInfoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!DealDataHasChanged())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// All key handling is delegated to C1Extension.FormKeyDown, which receives the form and
        /// the original sender.
        /// </summary>
        private void ManagePreregistrationCorpInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            C1Extension.FormKeyDown(this, sender, e);
        }

        /// <summary>
        /// Loads the corporation for the typed code. It does nothing at all unless
        /// DealDataHasChanged allows the current contents to be replaced.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (DealDataHasChanged())
            {
                if (string.IsNullOrEmpty(txtQueryOrgCode.Text.Trim()))
                {
                    // Each validation failure selects the query text so the operator can retype it
                    // at once.
                    MessageBox.Show(this, "请输入要查询或录入的单位的统一社会信用代码（组织机构代码）！", "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtQueryOrgCode);
                    return;
                }

                if (!DataVerify.VerifyUniOrgCode(txtQueryOrgCode.Text))
                {
                    MessageBox.Show(this, "统一社会信用代码（组织机构代码）固定为八位或十八位连续输入的大写字母和数字！", "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtQueryOrgCode);
                    return;
                }

                // Only tabInfor is cleared, so the query box keeps its text. In the not-found
                // branch nothing is filled afterwards, so without this step the previous
                // corporation's values would stay on screen and be saved as the new one.
                InitFormControls();
                // The lookup uses the trimmed code, with an empty string as the first argument.
                dsCorpInfo = preregistrationFacade.GetCorporationInfo("", txtQueryOrgCode.Text.Trim());
                // A record counts as found only when the first table has at least one row, and
                // only row 0 is shown. When a table comes back with zero rows, dsCorpInfo keeps
                // that empty table, and the ADD path in btnSave_Click later adds its new row to
                // it.
                if (dsCorpInfo != null && dsCorpInfo.Tables.Count > 0 &&
                    dsCorpInfo.Tables[0].Rows.Count > 0)
                {
                    FillCorpInfoToForm(dsCorpInfo.Tables[0].Rows[0]);
                    currentFormStatus = FormStatus.EDIT;
                }
                else
                {
                    currentFormStatus = FormStatus.ADD;
                    // In ADD mode the organisation code field is prefilled with the queried text,
                    // and every other field starts empty.
                    txtOrgCode.Text = txtQueryOrgCode.Text;
                    MessageBox.Show(this, "没有找到该统一社会信用代码（组织机构代码）的单位信息，请先录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                tabInfor.Enabled = true;
                // The snapshot is taken after filling and enabling, so it equals the state just
                // loaded. For example, after loading a row and editing the name, the XML differs
                // and btnReset_Click will prompt.
                oldFormString = ControlCommon.GetControlValueToXMLString(tabInfor);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Unlike InitFormControls, this clears the whole form, including the query box. It then
        /// disables the tabs, drops the snapshot and returns to ADD mode. dsCorpInfo itself is
        /// kept.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (DealDataHasChanged())
            {
                ControlCommon.ClearForm(this);
                tabInfor.Enabled = false;
                oldFormString = string.Empty;
                currentFormStatus = FormStatus.ADD;
            }
        }

        /// <summary>
        /// The three conditions short-circuit in order: nothing is loaded, nothing has changed, or
        /// the operator answers No. In each case the form is left untouched and no dialog appears
        /// for the first two.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(oldFormString) &&
                ControlCommon.GetControlValueToXMLString(tabInfor) != oldFormString
                && MessageBox.Show(this, "确定要取消已经进行的修改？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The tabs are cleared and then refilled from row 0 when one exists. In ADD mode
                // there is no row, so Reset leaves every field empty, including the organisation
                // code that the query had prefilled.
                InitFormControls();

                if (dsCorpInfo != null && dsCorpInfo.Tables.Count > 0
                    && dsCorpInfo.Tables[0].Rows.Count > 0)
                {
                    FillCorpInfoToForm(dsCorpInfo.Tables[0].Rows[0]);
                }
            }
        }

        /// <summary>
        /// Nothing is written to dsCorpInfo unless CheckData returns true.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (CheckData())
            {
                string mesager = string.Empty;
                bool successed = false;

                // ADD and EDIT differ in which row receives the control values and in which facade
                // call sends the DataSet. Each call reports its outcome through the bool result
                // and the out message.
                if (currentFormStatus == FormStatus.ADD)
                {
                    // A new record is added to the DataSet returned by the last query. The Add
                    // path relies on that result having a table with the right columns, even when
                    // it held no rows. A row left there by an earlier failed save is dropped first,
                    // because the service saves the first row only.
                    dsCorpInfo.Tables[0].Rows.Clear();
                    DataRow newRow = dsCorpInfo.Tables[0].NewRow();
                    dsCorpInfo.Tables[0].Rows.Add(newRow);
                    SetControlValueToDataRow(newRow);
                    successed = preregistrationFacade.AddCorporation(dsCorpInfo, out mesager);
                }
                else if (currentFormStatus == FormStatus.EDIT)
                {
                    // In EDIT mode the queried row itself is overwritten in place. After a failed
                    // update, that row therefore holds the edited values rather than the values
                    // originally loaded.
                    SetControlValueToDataRow(dsCorpInfo.Tables[0].Rows[0]);
                    successed = preregistrationFacade.UpdateCorporation(dsCorpInfo, out mesager);
                }
                else
                {
                    // Reached only if currentFormStatus holds a value other than ADD or EDIT. The
                    // exception is thrown to the caller rather than shown as a message.
                    throw new Exception("界面操作标识错误！");
                }

                if (successed)
                {
                    MessageBox.Show(this, "保存成功！", "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    // The snapshot is refreshed to the saved values before btnClear_Click runs.
                    // That call passes through the same DealDataHasChanged gate as a user click,
                    // and on success it clears the form, disables the tabs and returns to ADD, so
                    // the next record needs a new query.
                    oldFormString = ControlCommon.GetControlValueToXMLString(tabInfor);
                    btnClear_Click(null, null);
                }
                else
                {
                    // On failure the form, dsCorpInfo and currentFormStatus are left as they are,
                    // so pressing Save again retries the same path. The facade's message is
                    // appended to the prompt text.
                    MessageBox.Show(this, "保存失败！" + mesager, "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Binds each combo to a dictionary table by name, some with a row filter. Filters such as
        /// "CODE IN ('2')", "CODE = '3'" and "CODE = '1'" leave exactly the listed code, "CODE LIKE
        /// '11%'" keeps only codes starting with 11, and NOT IN filters drop the listed codes.
        /// </summary>
        private void BindDropDown()
        {
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_INCOLICENSETYPE"], cboIncoLicenseType);
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_CORPTYPE"], cboCorpType, "CODE NOT IN('70','90','81','82','83','84')");
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_BELONG"], cboBelong, "CODE NOT IN ('2','3')");
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_ECOTYPE"], cboEcoType, EcoTypeRowFilter);
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_DELEGATECORPTYPE"], cboDelegateCorpType);
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_TRADEPROPERTY"], cboTradeProperty);
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_TRADECODE"], cboTradeCode);
            // D_TRADECODE is bound a second time to cboTradeRate, with the column names RATE and
            // CODE passed as extra arguments. The displayed text of cboTradeRate is what
            // SetControlValueToDataRow stores as TRADERATE.
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_TRADECODE"], cboTradeRate, "RATE", "CODE");
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_DISTRICT"], cboDistrict, "CODE LIKE '11%'");
            // cboFeeBank and cboPayBank share the D_BANK_PREREGISTRATION table. Each keeps its own
            // selection, and the bank name is read from and written to the combo text rather than
            // its value.
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_BANK_PREREGISTRATION"], cboFeeBank);
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_BANK_PREREGISTRATION"], cboPayBank);
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_JOINWAY"], cboJoinWay, "CODE NOT IN('5')");
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_FEETYPE"], cboFeeType, "CODE IN ('2')");
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_FEEAREA"], cboFeeArea);
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_PAYAREA"], cboPayArea);
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_CORPSPECIAL"], cboSpecialID, "CODE = '3'");
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_PAYPERIOD"], cboBalanceCyc, "CODE = '1'");
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_SSORG_SIXIAN"], cboFeeBelongDept, "CODE NOT IN ('7014')");
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_TRANSPEASANTS"], cboTranstype, "CODE NOT IN('3')");
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_TC_ZJLX"], cboDelegateZJLX, "CODE NOT IN('2','3','4')");
        }

        /// <summary>
        /// Clears only the controls inside tabInfor. Callers rely on this to keep the query code
        /// box intact.
        /// </summary>
        private void InitFormControls()
        {
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.ClearForm(tabInfor);
        }

        /// <summary>
        /// Copies row columns into controls. Combos get the raw column value through SelectedValue,
        /// and text boxes get ToString(), so a DBNull shows as an empty string. The DataRow indexer
        /// throws if a column name here is missing from the table.
        /// </summary>
        private void FillCorpInfoToForm(DataRow dataRow)
        {
            txtOrgCode.Text = dataRow["ORGCODE"].ToString();
            txtCorpName.Text = dataRow["NAME"].ToString();
            txtShortName.Text = dataRow["SHORTNAME"].ToString();
            cboCorpType.SelectedValue = dataRow["CORPTYPE"];
            cboBelong.SelectedValue = dataRow["BELONG"];
            cboEcoType.SelectedValue = dataRow["ECOTYPE"];
            cboTradeCode.SelectedValue = dataRow["TRADECODE"];
            txtSuperior.Text = dataRow["SUPERIOR"].ToString();
            txtIncoRegAddr.Text = dataRow["INCOREGADDR"].ToString();

            //营业执照信息
            cboIncoLicenseType.SelectedValue = dataRow["INCOLICENSETYPE"];
            txtIncoLicenseNo.Text = dataRow["INCOLICENSENO"].ToString();
            // Date columns are turned into the date editors' display value by
            // DataConvert.GetDisplayDatetimeEx. Here and for APPROVEDATE the column is converted
            // to a string first.
            txtIncoLicenceDate.Value = DataConvert.GetDisplayDatetimeEx(dataRow["INCOLICENSEDATE"].ToString());
            txtIncoLicenseUsefulLife.Text = dataRow["INCOLICENSEUSEFULLIFE"].ToString();

            //批准书信息
            txtApproveCorp.Text = dataRow["APPROVECORP"].ToString();
            txtApproveDate.Value = DataConvert.GetDisplayDatetimeEx(dataRow["APPROVEDATE"].ToString());
            txtApproveFileNo.Text = dataRow["APPROVEFILENO"].ToString();

            //法人信息
            cboDelegateCorpType.SelectedValue = dataRow["DELEGATECORPTYPE"];
            txtDelegateName.Text = dataRow["DELEGATENAME"].ToString();
            txtDelegateIDNo.Text = dataRow["DELEGATECARDNO"].ToString();
            txtDelegateTel.Text = dataRow["DELEGATETEL"].ToString();

            cboDelegateZJLX.SelectedValue = dataRow["DELEGATECARDTYPE"];
            txtDelegateCellphone.Text = dataRow["DELEGATECELLPHONE"].ToString();

            //资金往来信息经办人信息
            txtFeeManager.Text = dataRow["FEEMANAGER"].ToString();
            txtFeeManagerDept.Text = dataRow["FEEMANAGERDEPT"].ToString();
            txtFeeManagerTel.Text = dataRow["FEEMANAGERTEL"].ToString();
            txtFeeManagerCellphone.Text = dataRow["FEEMANAGERCELLPHONE"].ToString();

            //基金汇缴信息
            cboFeeBank.Text = dataRow["FEEBANKNAME"].ToString();
            txtFeeBank.Text = dataRow["FEEBANK"].ToString();
            txtFeeBankAccName.Text = dataRow["FEEBANKACCNAME"].ToString();
            txtFeeBankAccount.Text = dataRow["FEEBANKACCOUNT"].ToString();

            //医保缴费信息
            cboPayBank.Text = dataRow["PAYBANKNAME"].ToString();
            txtPayBank.Text = dataRow["PAYBANK"].ToString();
            txtPayBankAccName.Text = dataRow["PAYBANKACCNAME"].ToString();
            txtPayBankAccount.Text = dataRow["PAYBANKACCOUNT"].ToString();

            //联系方式
            cboDistrict.SelectedValue = dataRow["DISTRICTCODE"];
            txtAddress.Text = dataRow["ADDRESS"].ToString();
            txtZip.Text = dataRow["ZIP"].ToString();
            txtCorpTel.Text = dataRow["TEL"].ToString();
            txtFax.Text = dataRow["FAX"].ToString();
            txtURL.Text = dataRow["URL"].ToString();
            txtEmail.Text = dataRow["EMAIL"].ToString();

            //其它信息
            cboFeeArea.SelectedValue = dataRow["FEEAREACODE"];
            cboPayArea.SelectedValue = dataRow["PAYAREA"];
            cboFeeType.SelectedValue = dataRow["FEETYPE"];
            cboTranstype.SelectedValue = dataRow["TRANSTYPE"];
            // CONFDATE passes the raw column object to GetDisplayDatetimeEx instead of its string
            // form.
            txtConfDate.Value = DataConvert.GetDisplayDatetimeEx(dataRow["CONFDATE"]);
            txtPayManager.Text = dataRow["PAYMANAGER"].ToString();
            txtPayManagerDept.Text = dataRow["PAYMANAGERDEPT"].ToString();
            txtPayManagerTel.Text = dataRow["PAYMANAGERTEL"].ToString();
            cboSpecialID.SelectedValue = dataRow["SPECIALID"];
            cboFeeBelongDept.SelectedValue = dataRow["FEEBELONGDEPT"];
            // JOINWAY and BALANCECYC are matched as strings, so a DBNull in either column becomes
            // an empty string before the combo looks it up.
            cboJoinWay.SelectedValue = dataRow["JOINWAY"].ToString();
            cboBalanceCyc.SelectedValue = dataRow["BALANCECYC"].ToString();

            //社会保险险种
            FillCorpSSTypeToControl(dataRow["SSTYPE"].ToString());
        }

        /// <summary>
        /// Reverse of FillCorpInfoToForm, writing into the row passed in: the new row in ADD mode
        /// or row 0 in EDIT mode. Text is trimmed before storing, and combo selections are stored
        /// as their SelectedValue.
        /// </summary>
        private void SetControlValueToDataRow(DataRow dataRow)
        {
            dataRow["ORGCODE"] = txtOrgCode.Text.Trim();
            dataRow["NAME"] = txtCorpName.Text.Trim();
            dataRow["SHORTNAME"] = txtShortName.Text.Trim();
            dataRow["CORPTYPE"] = cboCorpType.SelectedValue;
            dataRow["BELONG"] = cboBelong.SelectedValue;
            dataRow["ECOTYPE"] = cboEcoType.SelectedValue;
            dataRow["TRADECODE"] = cboTradeCode.SelectedValue;
            dataRow["SUPERIOR"] = txtSuperior.Text.Trim();
            dataRow["INCOREGADDR"] = txtIncoRegAddr.Text.Trim();

            //营业执照信息
            dataRow["INCOLICENSETYPE"] = cboIncoLicenseType.SelectedValue;
            // The licence number is trimmed and upper-cased, so " ab12 " is stored as "AB12".
            dataRow["INCOLICENSENO"] = txtIncoLicenseNo.Text.Trim().ToUpper();
            // An empty date editor is stored as DBNull. Otherwise its trimmed display text is
            // converted by DataConvert.ToDigitalDate, so the stored form comes from the text
            // rather than the editor's Value. APPROVEDATE and CONFDATE follow the same pattern.
            if (string.IsNullOrEmpty(txtIncoLicenceDate.Text.Trim()))
            {
                dataRow["INCOLICENSEDATE"] = DBNull.Value;
            }
            else
            {
                dataRow["INCOLICENSEDATE"] = DataConvert.ToDigitalDate(txtIncoLicenceDate.Text.Trim());
            }
            // An empty useful-life field becomes DBNull rather than an empty string, unlike the
            // plain text fields around it.
            if (string.IsNullOrEmpty(txtIncoLicenseUsefulLife.Text.Trim()))
            {
                dataRow["INCOLICENSEUSEFULLIFE"] = DBNull.Value;
            }
            else
            {
                dataRow["INCOLICENSEUSEFULLIFE"] = txtIncoLicenseUsefulLife.Text.Trim();
            }

            //批准书信息
            dataRow["APPROVECORP"] = txtApproveCorp.Text.Trim();
            if (string.IsNullOrEmpty(txtApproveDate.Text.Trim()))
            {
                dataRow["APPROVEDATE"] = DBNull.Value;
            }
            else
            {
                dataRow["APPROVEDATE"] = DataConvert.ToDigitalDate(txtApproveDate.Text.Trim());
            }
            dataRow["APPROVEFILENO"] = txtApproveFileNo.Text.Trim();

            //法人信息
            dataRow["DELEGATECORPTYPE"] = cboDelegateCorpType.SelectedValue;
            dataRow["DELEGATENAME"] = txtDelegateName.Text.Trim();
            dataRow["DELEGATECARDNO"] = txtDelegateIDNo.Text.Trim();
            dataRow["DELEGATETEL"] = txtDelegateTel.Text.Trim();

            // The certificate type is saved from cboDelegateZJLX, whose list excludes codes 2, 3
            // and 4, so only the remaining D_TC_ZJLX codes can be chosen here.
            dataRow["DELEGATECARDTYPE"] = cboDelegateZJLX.SelectedValue;
            //资金往来信息经办人信息
            dataRow["FEEMANAGER"] = txtFeeManager.Text.Trim();
            dataRow["FEEMANAGERDEPT"] = txtFeeManagerDept.Text.Trim();
            dataRow["FEEMANAGERTEL"] = txtFeeManagerTel.Text.Trim();
            dataRow["FEEMANAGERCELLPHONE"] = txtFeeManagerCellphone.Text.Trim();
            // DELEGATECELLPHONE is written in this group, though the other delegate columns are
            // written above. Only the column name matters to the row.
            dataRow["DELEGATECELLPHONE"] = txtDelegateCellphone.Text.Trim();

            //基金汇缴信息
            dataRow["FEEBANK"] = txtFeeBank.Text.Trim();
            dataRow["FEEBANKNAME"] = cboFeeBank.Text.Trim();
            dataRow["FEEBANKACCNAME"] = txtFeeBankAccName.Text.Trim();
            dataRow["FEEBANKACCOUNT"] = txtFeeBankAccount.Text.Trim();

            //医保缴费信息
            dataRow["PAYBANK"] = txtPayBank.Text.Trim();
            dataRow["PAYBANKNAME"] = cboPayBank.Text.Trim();
            dataRow["PAYBANKACCNAME"] = txtPayBankAccName.Text.Trim();
            dataRow["PAYBANKACCOUNT"] = txtPayBankAccount.Text.Trim();

            //联系方式
            dataRow["DISTRICTCODE"] = cboDistrict.SelectedValue;
            dataRow["ADDRESS"] = txtAddress.Text.Trim();
            dataRow["ZIP"] = txtZip.Text.Trim();
            dataRow["TEL"] = txtCorpTel.Text.Trim();
            dataRow["FAX"] = txtFax.Text.Trim();
            dataRow["URL"] = txtURL.Text.Trim();
            dataRow["EMAIL"] = txtEmail.Text.Trim();

            //其它信息
            dataRow["FEEAREACODE"] = cboFeeArea.SelectedValue;
            dataRow["PAYAREA"] = cboPayArea.SelectedValue;
            dataRow["FEETYPE"] = cboFeeType.SelectedValue;
            dataRow["TRANSTYPE"] = cboTranstype.SelectedValue;
            if (string.IsNullOrEmpty(txtConfDate.Text.Trim()))
            {
                dataRow["CONFDATE"] = DBNull.Value;
            }
            else
            {
                dataRow["CONFDATE"] = DataConvert.ToDigitalDate(txtConfDate.Text.Trim());
            }
            dataRow["PAYMANAGER"] = txtPayManager.Text.Trim();
            dataRow["PAYMANAGERDEPT"] = txtPayManagerDept.Text.Trim();
            dataRow["PAYMANAGERTEL"] = txtPayManagerTel.Text.Trim();
            dataRow["SPECIALID"] = cboSpecialID.SelectedValue;
            dataRow["FEEBELONGDEPT"] = cboFeeBelongDept.SelectedValue;
            // TRADERATE is taken from the text shown in cboTradeRate, not from its SelectedValue.
            dataRow["TRADERATE"] = cboTradeRate.Text.ToString();
            dataRow["JOINWAY"] = cboJoinWay.SelectedValue;
            // A null selection is written as DBNull explicitly. The other combos assign
            // SelectedValue unchanged.
            dataRow["BALANCECYC"] = cboBalanceCyc.SelectedValue == null ? DBNull.Value : cboBalanceCyc.SelectedValue;

            //社会保险险种
            dataRow["SSTYPE"] = GetSSTypeCodeString();
            // The current operator's id is stamped on the row at every save, in both ADD and EDIT
            // mode.
            dataRow["OPERATOR"] = OperatorInfo.OperatorId;
        }
    }
}
