/*
 * Looks up one person's handover record by 18-character citizen ID or by computer serial number,
 * lets the operator edit the transfer details and welfare fee amounts, and saves them. The
 * constructor loads every lookup table in a single facade call into dsDict, and Load binds the
 * combos from those tables. A successful query fills the fields through SetPsnData, stores the
 * person key in psnsn and enables the edit groups. Save validates through CheckPsnBaseData, then
 * sends a one-row table and a fee dictionary built by GetItemNumber to the facade. ClearForm
 * empties psnsn, so Save refuses until the next successful query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Input;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH
{
    /// <summary>
    /// Form that drives the query, edit and save cycle for a single person at a time; all state
    /// lives in its controls plus psnsn and dsDict.
    /// </summary>
    public class ManageTCWDYForm : Form
    {
        /// <summary>
        /// Shown around the save call and hidden again on every exit path of btnSave_Click.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Serves both the person query in btnQuery_Click and the save in btnSave_Click.
        /// </summary>
        private TCRetireFacade tcRetireFacade = new TCRetireFacade();
        private CommonFacade commonFacade = new CommonFacade();

        /// <summary>
        /// Key of the currently loaded person. An empty value means nobody is loaded, and
        /// CheckPsnBaseData then blocks saving.
        /// </summary>
        private string psnsn = string.Empty;

        /// <summary>
        /// Each dictionary maps CODE to NAME for one lookup table in dsDict.
        /// </summary>
        private Dictionary<string, string> dicZYQX;//转入区县
        private Dictionary<string, string> dicGYGX;//供养关系
        private Dictionary<string, string> dicSEX;//性别
        private Dictionary<string, string> dicSTREET;//转入街道
        private Dictionary<string, string> dicAREA;
        private Dictionary<string, string> dicSHHReason;//社会化原因
        private Dictionary<string, string> dicPsnStatus;//退休前职务(称)
        private Dictionary<string, string> dicYGZC;//是否因公致残
        /// <summary>
        /// Holds every lookup table loaded in the constructor. BindDropList builds fresh DataViews
        /// over it, so filtering one combo leaves the others untouched.
        /// </summary>
        private DataSet dsDict;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label74;
        private C1.Win.C1Input.C1TextBox txtQueryIdCard;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1Input.C1TextBox txtName;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Input.C1TextBox txtIdCard;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.GroupBox grpItem;
        private C1.Win.C1Input.C1NumericEdit numYYBZ;
        private C1.Win.C1Input.C1NumericEdit numTCWBT;
        private C1.Win.C1Input.C1NumericEdit numQYBT;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label18;
        private C1.Win.C1Input.C1NumericEdit numGNF;
        private C1.Win.C1Input.C1NumericEdit numSFBZ;
        private System.Windows.Forms.Label label12;
        private C1.Win.C1Input.C1NumericEdit numWJBT;
        private C1.Win.C1Input.C1NumericEdit numHLF;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label9;
        private C1.Win.C1Input.C1NumericEdit numZFBT;
        private C1.Win.C1Input.C1NumericEdit numHJ;
        private C1.Win.C1Input.C1NumericEdit numLMJT;
        private C1.Win.C1Input.C1NumericEdit numGLBT;
        private System.Windows.Forms.Label label23;
        private C1.Win.C1Input.C1NumericEdit numSBF;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label19;
        private C1.Win.C1Input.C1NumericEdit numQNF;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label8;
        private C1.Win.C1Input.C1NumericEdit numFSBT;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private C1.Win.C1Input.C1NumericEdit numXLF;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Street combo. Its DataView is narrowed by cboZYQX_SelectedValueChanged to the streets of
        /// the selected district.
        /// </summary>
        private C1.Win.C1List.C1Combo cboJDDM;
        private C1.Win.C1List.C1Combo cboZYQX;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        private C1.Win.C1Input.C1TextBox txtSSN;
        private System.Windows.Forms.Label label11;
        private C1.Win.C1Input.C1TextBox txtCorpName;
        private System.Windows.Forms.TextBox txtBZ;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label63;
        private C1.Win.C1Input.C1TextBox txtQueryBXH;
        private C1.Win.C1List.C1Combo cboShhReason;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label32;
        private C1.Win.C1Input.C1TextBox txtJFBF;
        private C1.Win.C1Input.C1TextBox txtXSDY;
        private C1.Win.C1List.C1Combo cboPsnStatus;
        private C1.Win.C1List.C1Combo cboYGZC;
        private C1.Win.C1Input.C1DateEdit txtZRSJ;
        private C1.Win.C1Input.C1DateEdit txtDelayRetireDate;
        /// <summary>
        /// Base pension amount, stored unformatted in the YLJE column on save.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtYLJE;
        /// <summary>
        /// Contribution years. Because of the "##0.00" format, CheckPsnBaseData reads the last two
        /// characters of the text as the month part.
        /// </summary>
        private C1.Win.C1Input.C1NumericEdit txtJFNX;
        private C1.Win.C1Input.C1NumericEdit txtSTNX;

        public ManageTCWDYForm()
        {
            InitializeComponent();
            // One round trip fetches all the lookup tables, named in a comma-separated list. Each
            // table is then addressed by the same name.
            dsDict = commonFacade.GetDictionaryExtension("D_TC_GYGX,D_SEX,D_YH_AREA,D_YH_STREET,TC_VIEW_AREA,D_SHH_REASON,D_TS_PSNSTATUS,D_YGZC");

            // Every lookup table is converted the same way, with CODE as the key and NAME as the
            // value.
            dicZYQX = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_YH_AREA"], "CODE", "NAME");
            dicGYGX = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_TC_GYGX"], "CODE", "NAME");
            dicSEX = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_SEX"], "CODE", "NAME");
            dicSTREET = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_YH_STREET"], "CODE", "NAME");
            dicAREA = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["TC_VIEW_AREA"], "CODE", "NAME");
            dicSHHReason = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_SHH_REASON"], "CODE", "NAME");
            dicPsnStatus = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_TS_PSNSTATUS"], "CODE", "NAME");
            dicYGZC = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_YGZC"], "CODE", "NAME");
        }

        #region Events

        //窗体Load时发生
        private void ManageTCWDYForm_Load(object sender, EventArgs e)
        {
            // Clearing runs before binding, so the form starts with no person loaded and both edit
            // groups disabled.
            ClearForm();
            // The combos get their DataViews here. cboZYQX_SelectedValueChanged expects
            // cboJDDM.DataSource to already be a DataView.
            BindDropList();
        }

        //KeyDown事件
        private void ManageTCWDYForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter behaves like Tab. A date edit is given its own key handling first, so its
            // typed value is processed before focus moves on.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.ActiveControl is C1DateEdit)
                {
                    ((C1DateEdit)this.ActiveControl).Form_KeyDown_c1DateEdit();
                }
                SendKeys.Send("{TAB}");
            }
        }

        //退出
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //清屏
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearForm();
        }

        //查询
        private void btnQuery_Click(object sender, EventArgs e)
        {
            #region 判断查询条件是否合法

            // At least one search key is required. An ID entered with only spaces counts as empty.
            if (string.IsNullOrEmpty(txtQueryIdCard.Text.Trim()) && string.IsNullOrEmpty(txtQueryBXH.Text.Trim()))
            {
                MessageBox.Show(this, "请输入身份证号码或电脑序号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtQueryIdCard);
                return;
            }

            if (!string.IsNullOrEmpty(txtQueryIdCard.Text.Trim()))
            {
                // Only 18-character IDs are accepted, so a 15-digit ID stops here.
                if (txtQueryIdCard.Text.Trim().Length != 18)
                {
                    MessageBox.Show(this, "系统目前只接受18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtQueryIdCard);
                    return;
                }
                //身份证验证
                string province = string.Empty;
                string msg = string.Empty;
                // The ID passes if it is recognised as foreign or passes the checksum
                // verification. The message shown on failure comes from the verifier through msg.
                if (!(DataVerify.IsForeignIdCard(txtQueryIdCard.Text.Trim()) || DataVerify.VerifyIdCardNo(txtQueryIdCard.Text.Trim(), out province, out msg)))
                {
                    MessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtQueryIdCard);
                    return;
                }
            }

            #endregion

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Only the ID and the serial number are sent as filters; every other criterion
                // goes as an empty string.
                DataSet ds = tcRetireFacade.GetAllSHHYJPersonInfo(string.Empty, txtQueryIdCard.Text.Trim(),
                    txtQueryBXH.Text.Trim(), string.Empty, string.Empty, string.Empty, AppVersionInfo.App_info);

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    // The person is only loaded if the first BASETABLE row carries a non-empty
                    // BXH. Otherwise the method returns before SetPsnData, and psnsn keeps
                    // whatever it held before.
                    if (ds.Tables["BASETABLE"].Rows[0]["BXH"] == null || ds.Tables["BASETABLE"].Rows[0]["BXH"].ToString() == "")
                    {
                        MessageBox.Show(this, "该人员电脑序号为空，请重新下卸基本信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(this.txtQueryIdCard);
                        return;
                    }

                    SetPsnData(ds);
                }
                else
                {
                    // A search with no result unloads the previous person, so Save cannot write to
                    // a stale key.
                    psnsn = string.Empty;
                    MessageBox.Show(this, "没有查询到满足条件的社会化移交人员信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtQueryIdCard);
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // On a query failure psnsn is also cleared, for the same reason.
                psnsn = string.Empty;
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            // All validation, including the fee total check, runs before anything is shown or
            // built.
            if (!CheckPsnBaseData())
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据...");
                MakeTableInfo makeTableInfo = new MakeTableInfo();
                // The table schema comes from MakeTableInfo. Each column name set below must exist
                // in it, or the assignment throws and the catch shows the message.
                DataTable table = makeTableInfo.MakeSHHDataTable();

                DataRow row = table.NewRow();
                row["PSNSN"] = psnsn;
                row["ZYQX"] = cboZYQX.SelectedValue.ToString();
                // The SelectedValue of all three required combos is non-null here, because
                // CheckPsnBaseData already rejected SelectedIndex -1.
                row["JDDM"] = cboJDDM.SelectedValue.ToString();
                row["HJ"] = numHJ.Value.ToString();
                row["BZ"] = txtBZ.Text.Trim();
                row["SHHREASON"] = cboShhReason.SelectedValue.ToString();
                // Optional combos write null when nothing is chosen.
                row["PSNSTATUS"] = cboPsnStatus.SelectedValue == null ? null : cboPsnStatus.SelectedValue.ToString();
                // Dashes are removed from the displayed date, so "2009-02-19" is stored as
                // "20090219". SetPsnData reverses this when loading.
                row["DELAYRETIREDATE"] = txtDelayRetireDate.Value == null ? null : txtDelayRetireDate.Text.ToString().Replace("-", "");
                row["STNX"] = txtSTNX.Text.Trim();
                row["JFNX"] = txtJFNX.Text.Trim();
                row["YGZC"] = cboYGZC.SelectedValue == null ? null : cboYGZC.SelectedValue.ToString();
                row["XSDY"] = txtXSDY.Text.Trim();
                row["JFBF"] = txtJFBF.Text.Trim();
                row["YLJE"] = txtYLJE.Value;
                // The date edit shows "yyyy-MM", so "2009-02" is stored as "200902".
                row["ZRSJ"] = txtZRSJ.Value == null ? null : txtZRSJ.Text.ToString().Replace("-", "");  
                row["OPERATOR"] = OperatorInfo.OperatorId;
                // Exactly one row is sent, keyed by psnsn.
                table.Rows.Add(row);

                //保存
                tcRetireFacade.SaveSHHYJPersonInfo(table, GetItemNumber());

                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // The cursor and wait window are reset both here and in finally, so the error
                // dialog does not appear under a busy cursor.
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }

        //转入区县改变触发
        private void cboZYQX_SelectedValueChanged(object sender, EventArgs e)
        {
            // Nothing happens when the district is cleared, so the street list keeps its last
            // filter.
            if (cboZYQX.SelectedValue != null)
            {
                string areaCode = cboZYQX.SelectedValue.ToString();
                DataView dv = cboJDDM.DataSource as DataView;
                // Only streets whose AREACODE equals the chosen district code stay visible. For
                // example, code 01 gives the filter AREACODE='01'.
                dv.RowFilter = "AREACODE='" + areaCode + "'";
            }
        }

        #endregion

        #region Methods

        private void BindDropList()
        {
            // Each combo gets a new DataView over its own table, so the RowFilter set on cboJDDM
            // does not affect any other view of D_YH_STREET.
            ControlCommon.BindingDataViewToComboBox(new DataView(dsDict.Tables["D_SHH_REASON"]), cboShhReason);
            ControlCommon.BindingDataViewToComboBox(new DataView(dsDict.Tables["D_YH_AREA"]), cboZYQX);
            ControlCommon.BindingDataViewToComboBox(new DataView(dsDict.Tables["D_YH_STREET"]), cboJDDM);
            ControlCommon.BindingDataViewToComboBox(new DataView(dsDict.Tables["D_TS_PSNSTATUS"]), cboPsnStatus);
            ControlCommon.BindingDataViewToComboBox(new DataView(dsDict.Tables["D_YGZC"]), cboYGZC);
        }

        //清屏
        private void ClearForm()
        {
            // Clearing the key disables saving until another query succeeds.
            this.psnsn = string.Empty;
            txtBZ.Text = string.Empty;
            txtCorpName.Value = null;
            txtIdCard.Value = null;
            txtName.Value = null;
            txtSSN.Value = null;
            txtQueryIdCard.Value = null;
            ControlCommon.ClearCombo(this.cboJDDM);
            ControlCommon.ClearCombo(this.cboZYQX);
            ControlCommon.ClearCombo(this.cboShhReason);

            txtDelayRetireDate.Value = null;
            txtJFBF.Value = string.Empty;
            txtJFNX.Value = string.Empty;
            txtSTNX.Value = string.Empty;
            txtXSDY.Value = string.Empty;
            txtYLJE.Value = string.Empty;
            txtZRSJ.Value = string.Empty;
            ControlCommon.ClearCombo(this.cboPsnStatus);
            ControlCommon.ClearCombo(this.cboYGZC);
            ControlCommon.ClearCombo(this.cboYGZC);
            // All fee edits go back to 0, numHJ included, so the total check passes (0 equals 0)
            // if the fees are never touched.
            ResetNumber();
            // Both edit groups stay disabled until SetPsnData enables them.
            groupBox3.Enabled = false;
            grpItem.Enabled = false;
        }

        /// <summary>
        /// 设置福利待遇数字
        /// </summary>
        private void ResetNumber()
        {
            // Only the direct children of grpItem are visited. Labels match neither test and are
            // skipped.
            foreach (Control ctrl in grpItem.Controls)
            {
                if (ctrl is C1NumericEdit)
                {
                    ((C1NumericEdit)ctrl).Value = 0;
                }
                if (ctrl is C1Combo)
                {
                    ControlCommon.ClearCombo((C1Combo)ctrl);
                }
            }
        }

        /// <summary>
        /// 设置福利待遇数字
        /// </summary>
        /// <param name="table"></param>
        /// <param name="PSNSN"></param>
        private void SetItemNumber(DataTable table, string psnsn)
        {
            // Every item is zeroed first, so an item with no row for this person shows 0 rather
            // than the previous person's amount.
            ResetNumber();
            Control[] GetControl;
            // The key is inserted unquoted. With psnsn "123" the filter is PSNSN = 123, which
            // compares the column as a number.
            foreach (DataRow row in table.Select(string.Format("PSNSN = {0}", psnsn)))
            {
                // The control name is built from the item code. For example, item "xlf" becomes
                // "numXLF", and searchAllChildren is true, so nested controls are searched too.
                GetControl = grpItem.Controls.Find("num" + row["ITEM"].ToString().ToUpper(), true);
                // A row is applied only when exactly one matching control is found; unknown item
                // codes are skipped without notice.
                if (GetControl.Length == 1 && GetControl[0] is C1NumericEdit)
                {
                    C1NumericEdit numericEdit = GetControl[0] as C1NumericEdit;
                    numericEdit.Value = row["FEE"];
                }

                GetControl = grpItem.Controls.Find("cbo" + row["ITEM"].ToString().ToUpper(), true);
                if (GetControl.Length == 1 && GetControl[0] is C1Combo)
                {
                    C1Combo combo = GetControl[0] as C1Combo;
                    // A combo expects an integer code, so the fee is converted with
                    // Convert.ToInt32.
                    combo.SelectedValue = Convert.ToInt32(row["FEE"]);
                }
            }
        }

        /// <summary>
        /// 判断福利待遇数字是否存在空值
        /// </summary>
        /// <returns></returns>
        private bool CheckItemNumberHasNull()
        {
            // Returns true only when every fee edit except numHJ has a value and no combo in
            // grpItem is unselected. The first blank control gets focus and false is returned.
            foreach (Control ctrl in grpItem.Controls)
            {
                if (ctrl is C1NumericEdit && ctrl.Name != numHJ.Name)
                {
                    C1NumericEdit temp = ctrl as C1NumericEdit;
                    if (temp.ValueIsDbNull || temp.Value == null)
                    {
                        temp.Focus();
                        return false;
                    }
                }
                if (ctrl is C1Combo)
                {
                    C1Combo temp = ctrl as C1Combo;
                    if (temp.SelectedIndex == -1)
                    {
                        temp.Focus();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 获取福利待遇数字
        /// </summary>
        private Dictionary<string, string> GetItemNumber()
        {
            // Keys come from each control's Tag, for example numXLF tagged "XLF". Add throws on a
            // repeated Tag, and btnSave_Click catches that and shows it as an error.
            Dictionary<string, string> dicFee = new Dictionary<string, string>();

            foreach (Control ctrl in grpItem.Controls)
            {
                // numHJ is left out, because the total is saved through the row's HJ column
                // instead.
                if (ctrl is C1NumericEdit && ctrl.Name != numHJ.Name)
                {
                    C1NumericEdit temp = ctrl as C1NumericEdit;
                    dicFee.Add(temp.Tag.ToString(), temp.Value.ToString());
                }
                if (ctrl is C1Combo)
                {
                    C1Combo temp = ctrl as C1Combo;
                    dicFee.Add(ctrl.Tag.ToString(), temp.SelectedValue.ToString());
                }
            }

            return dicFee;
        }

        /// <summary>
        /// 验证前置条件
        /// </summary>
        /// <returns></returns>
        private bool CheckPsnBaseData()
        {
            // The checks run in a fixed order and stop at the first failure, focusing the control
            // concerned.
            if (String.IsNullOrEmpty(psnsn))
            {
                MessageBox.Show(this, "没有确定当前人员，请查询后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtIdCard.Focus();
                return false;
            }

            if (cboShhReason.SelectedIndex <= -1)
            {
                MessageBox.Show(this, "社会化原因不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cboShhReason.Focus();
                return false;
            }

            if (cboZYQX.SelectedIndex <= -1)
            {
                MessageBox.Show(this, "转入区县不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cboZYQX.Focus();
                return false;
            }

            if (cboJDDM.SelectedIndex <= -1)
            {
                MessageBox.Show(this, "转入街道不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cboJDDM.Focus();
                return false;
            }

            if (!CheckItemNumberHasNull())
            {
                MessageBox.Show(this, "福利待遇信息中不能存在空信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (txtSTNX.Text.Trim() != "")
            {
                string str = txtSTNX.Text.Trim();
                // The last two characters are treated as the month. For example, "25.13" gives
                // "13", which compares greater than "12" and is rejected, while "25.06" passes.
                string month = str.Substring(str.Length - 2, 2);
                if (month.CompareTo("12") > 0)
                {
                    MessageBox.Show(this, "视同缴费年限的月份应该在01至12之间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtSTNX);
                    return false;
                }
            }

            if (txtJFNX.Text.Trim() != "")
            {
                string str = txtJFNX.Text.Trim();
                string month = str.Substring(str.Length - 2, 2);
                if (month.CompareTo("12") > 0)
                {
                    MessageBox.Show(this, "缴费年限的月份应该在01至12之间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtJFNX);
                    return false;
                }
            }

            #region 费用信息合计计算

            // The total is recomputed from every numeric edit in grpItem except numHJ. Edits
            // holding DBNull count as zero.
            decimal numHJNum = 0;
            foreach (Control ctrl in grpItem.Controls)
            {
                if (ctrl is C1NumericEdit && ctrl.Name != "numHJ")
                {
                    C1NumericEdit temp = ctrl as C1NumericEdit;
                    if (!temp.ValueIsDbNull)
                    {
                        numHJNum += Convert.ToDecimal(temp.Value);
                    }
                }
            }

            //判断合计结果
            if (Convert.ToDecimal(numHJ.Value) != numHJNum)
            {
                // The entered total must match exactly. For example, XLF 10.00 and QNF 20.50 with
                // every other fee at 0 require numHJ to be 30.50.
                MessageBox.Show(this, "待遇福利信息合计结果不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                numHJ.Focus();
                return false;
            }

            #endregion

            return true;
        }

        /// <summary>
        /// 显示人员信息
        /// </summary>
        /// <param name="ds"></param>
        private void SetPsnData(DataSet ds)
        {
            // Only the first row of the first table is displayed, even if the query returned
            // several.
            DataRow drPsn = ds.Tables[0].Rows[0];
            psnsn = drPsn["PSNSN"].ToString();
            txtIdCard.Value = drPsn["BZHM"];
            txtCorpName.Value = drPsn["DWMC"];
            txtSSN.Value = drPsn["DJZH"];
            txtName.Value = drPsn["XM"];
            cboShhReason.SelectedValue = drPsn["SHYY"];
            // The district is set before the street, so the district change handler can narrow
            // cboJDDM's view before the street code is selected.
            cboZYQX.SelectedValue = drPsn["ZYQX"];
            cboJDDM.SelectedValue = drPsn["JDDM"];
            txtBZ.Text = drPsn["BZ"].ToString();
            cboPsnStatus.SelectedValue = drPsn["PSNSTATUS"];

            // Dates arrive as yyyyMMdd text. For example, "20090219" becomes "2009-02-19" for the
            // date edit.
            if (drPsn["DELAYRETIREDATE"] != null && drPsn["DELAYRETIREDATE"].ToString() != "")
            {
                string DelayRetireDate = drPsn["DELAYRETIREDATE"].ToString();
                txtDelayRetireDate.Value = DelayRetireDate.Substring(0, 4) + "-" + DelayRetireDate.Substring(4, 2) + "-" + DelayRetireDate.Substring(6, 2);
            }
            txtSTNX.Value = drPsn["STNX"];
            txtJFNX.Value = drPsn["JFNX"];
            cboYGZC.SelectedValue = drPsn["YGZC"];
            txtXSDY.Value = drPsn["XSDY"];
            txtJFBF.Value = drPsn["JFBF"];
            txtYLJE.Value = drPsn["YLJE"];
            if (drPsn["ZRSJ"] != null && drPsn["ZRSJ"].ToString() != "")
            {
                string ZRSJ = drPsn["ZRSJ"].ToString();
                // ZRSJ arrives as yyyyMM. For example, "200902" becomes "2009-02", matching the
                // edit's "yyyy-MM" format.
                txtZRSJ.Value = ZRSJ.Substring(0, 4) + "-" + ZRSJ.Substring(4, 2);
            }
            // Enabling the groups here is what opens the fields for editing after a successful
            // query.
            groupBox3.Enabled = true;
            grpItem.Enabled = true;
        }

        /// <summary>
        /// 设置费用数据.
        /// </summary>
        /// <param name="dt">费用数据集.</param>
        /// <param name="psnsn">人员标识.</param> 
        private void SetFeeData(DataTable dt, string psnsn)
        {
            ResetNumber();
            Control[] GetControl;
            // Works like SetItemNumber, with the same unquoted PSNSN filter, but only fills
            // numeric edits and leaves combos cleared by ResetNumber.
            foreach (DataRow drFeeItem in dt.Select(string.Format("PSNSN = {0}", psnsn)))
            {
                //显示
                GetControl = grpItem.Controls.Find("num" + drFeeItem["ITEM"].ToString().ToUpper(), true);

                if (GetControl.Length == 1 && GetControl[0] is C1NumericEdit)
                {
                    C1NumericEdit numericEdit = GetControl[0] as C1NumericEdit;
                    numericEdit.Value = drFeeItem["FEE"];
                }
            }
        }

        #endregion

        /// <summary>
        /// Releases the designer-created components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Each fee edit's Tag carries its item code, which GetItemNumber
        /// uses as the dictionary key. grpItem is created with Visible set to false, and each fee
        /// edit uses the "######0.00" display format.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageTCWDYForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtQueryBXH = new C1.Win.C1Input.C1TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.txtQueryIdCard = new C1.Win.C1Input.C1TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSSN = new C1.Win.C1Input.C1TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtName = new C1.Win.C1Input.C1TextBox();
            this.txtCorpName = new C1.Win.C1Input.C1TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIdCard = new C1.Win.C1Input.C1TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtJFNX = new C1.Win.C1Input.C1NumericEdit();
            this.txtSTNX = new C1.Win.C1Input.C1NumericEdit();
            this.txtYLJE = new C1.Win.C1Input.C1NumericEdit();
            this.txtZRSJ = new C1.Win.C1Input.C1DateEdit();
            this.txtDelayRetireDate = new C1.Win.C1Input.C1DateEdit();
            this.cboYGZC = new C1.Win.C1List.C1Combo();
            this.txtJFBF = new C1.Win.C1Input.C1TextBox();
            this.txtXSDY = new C1.Win.C1Input.C1TextBox();
            this.cboPsnStatus = new C1.Win.C1List.C1Combo();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboShhReason = new C1.Win.C1List.C1Combo();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBZ = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cboJDDM = new C1.Win.C1List.C1Combo();
            this.cboZYQX = new C1.Win.C1List.C1Combo();
            this.label6 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.grpItem = new System.Windows.Forms.GroupBox();
            this.numYYBZ = new C1.Win.C1Input.C1NumericEdit();
            this.numTCWBT = new C1.Win.C1Input.C1NumericEdit();
            this.numQYBT = new C1.Win.C1Input.C1NumericEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.numGNF = new C1.Win.C1Input.C1NumericEdit();
            this.numSFBZ = new C1.Win.C1Input.C1NumericEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.numWJBT = new C1.Win.C1Input.C1NumericEdit();
            this.numHLF = new C1.Win.C1Input.C1NumericEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numZFBT = new C1.Win.C1Input.C1NumericEdit();
            this.numHJ = new C1.Win.C1Input.C1NumericEdit();
            this.numLMJT = new C1.Win.C1Input.C1NumericEdit();
            this.numGLBT = new C1.Win.C1Input.C1NumericEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.numSBF = new C1.Win.C1Input.C1NumericEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.numQNF = new C1.Win.C1Input.C1NumericEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.numFSBT = new C1.Win.C1Input.C1NumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.numXLF = new C1.Win.C1Input.C1NumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryBXH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdCard)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtJFNX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSTNX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYLJE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZRSJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelayRetireDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboYGZC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJFBF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXSDY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShhReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboJDDM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZYQX)).BeginInit();
            this.panel1.SuspendLayout();
            this.grpItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numYYBZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCWBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQYBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGNF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSFBZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWJBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHLF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZFBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLMJT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGLBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSBF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQNF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFSBT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXLF)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label63);
            this.groupBox1.Controls.Add(this.txtQueryBXH);
            this.groupBox1.Controls.Add(this.label74);
            this.groupBox1.Controls.Add(this.txtQueryIdCard);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(734, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // label63
            // 
            this.label63.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label63.AutoSize = true;
            this.label63.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label63.Location = new System.Drawing.Point(404, 24);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(53, 12);
            this.label63.TabIndex = 2;
            this.label63.Text = "电脑序号";
            // 
            // txtQueryBXH
            // 
            this.txtQueryBXH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQueryBXH.Location = new System.Drawing.Point(463, 21);
            this.txtQueryBXH.MaxLength = 18;
            this.txtQueryBXH.Name = "txtQueryBXH";
            this.txtQueryBXH.Size = new System.Drawing.Size(254, 21);
            this.txtQueryBXH.TabIndex = 3;
            this.txtQueryBXH.Tag = null;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ForeColor = System.Drawing.Color.Blue;
            this.label74.Location = new System.Drawing.Point(26, 24);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(77, 12);
            this.label74.TabIndex = 0;
            this.label74.Text = "公民身份号码";
            // 
            // txtQueryIdCard
            // 
            this.txtQueryIdCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQueryIdCard.Location = new System.Drawing.Point(108, 20);
            this.txtQueryIdCard.MaxLength = 18;
            this.txtQueryIdCard.Name = "txtQueryIdCard";
            this.txtQueryIdCard.Size = new System.Drawing.Size(255, 21);
            this.txtQueryIdCard.TabIndex = 1;
            this.txtQueryIdCard.Tag = null;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtSSN);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtName);
            this.groupBox2.Controls.Add(this.txtCorpName);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtIdCard);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(3, 59);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(734, 84);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "个人基本信息";
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(368, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 12);
            this.label22.TabIndex = 2;
            this.label22.Text = "社会保险登记号";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(428, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "姓名";
            // 
            // txtSSN
            // 
            this.txtSSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSSN.Location = new System.Drawing.Point(463, 20);
            this.txtSSN.MaxLength = 18;
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.ReadOnly = true;
            this.txtSSN.Size = new System.Drawing.Size(254, 21);
            this.txtSSN.TabIndex = 3;
            this.txtSSN.Tag = null;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(50, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "单位名称";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(463, 47);
            this.txtName.MaxLength = 18;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(254, 21);
            this.txtName.TabIndex = 7;
            this.txtName.Tag = null;
            // 
            // txtCorpName
            // 
            this.txtCorpName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorpName.Location = new System.Drawing.Point(108, 20);
            this.txtCorpName.MaxLength = 18;
            this.txtCorpName.Name = "txtCorpName";
            this.txtCorpName.ReadOnly = true;
            this.txtCorpName.Size = new System.Drawing.Size(254, 21);
            this.txtCorpName.TabIndex = 1;
            this.txtCorpName.Tag = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "公民身份号码";
            // 
            // txtIdCard
            // 
            this.txtIdCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIdCard.Location = new System.Drawing.Point(108, 47);
            this.txtIdCard.MaxLength = 18;
            this.txtIdCard.Name = "txtIdCard";
            this.txtIdCard.ReadOnly = true;
            this.txtIdCard.Size = new System.Drawing.Size(254, 21);
            this.txtIdCard.TabIndex = 5;
            this.txtIdCard.Tag = null;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtJFNX);
            this.groupBox3.Controls.Add(this.txtSTNX);
            this.groupBox3.Controls.Add(this.txtYLJE);
            this.groupBox3.Controls.Add(this.txtZRSJ);
            this.groupBox3.Controls.Add(this.txtDelayRetireDate);
            this.groupBox3.Controls.Add(this.cboYGZC);
            this.groupBox3.Controls.Add(this.txtJFBF);
            this.groupBox3.Controls.Add(this.txtXSDY);
            this.groupBox3.Controls.Add(this.cboPsnStatus);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cboShhReason);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtBZ);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.cboJDDM);
            this.groupBox3.Controls.Add(this.cboZYQX);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(3, 143);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(734, 308);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // txtJFNX
            // 
            this.txtJFNX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJFNX.CustomFormat = "##0.00";
            this.txtJFNX.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtJFNX.Location = new System.Drawing.Point(498, 119);
            this.txtJFNX.MaxLength = 6;
            this.txtJFNX.Name = "txtJFNX";
            this.txtJFNX.Size = new System.Drawing.Size(219, 21);
            this.txtJFNX.TabIndex = 13;
            this.txtJFNX.Tag = null;
            this.txtJFNX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJFNX.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtJFNX.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtSTNX
            // 
            this.txtSTNX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSTNX.CustomFormat = "##0.00";
            this.txtSTNX.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSTNX.Location = new System.Drawing.Point(134, 119);
            this.txtSTNX.MaxLength = 6;
            this.txtSTNX.Name = "txtSTNX";
            this.txtSTNX.Size = new System.Drawing.Size(195, 21);
            this.txtSTNX.TabIndex = 11;
            this.txtSTNX.Tag = null;
            this.txtSTNX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSTNX.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Center;
            this.txtSTNX.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtYLJE
            // 
            this.txtYLJE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtYLJE.CustomFormat = "######0.00";
            this.txtYLJE.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtYLJE.Location = new System.Drawing.Point(498, 170);
            this.txtYLJE.MaxLength = 10;
            this.txtYLJE.MouseClickPassThrough = true;
            this.txtYLJE.Name = "txtYLJE";
            this.txtYLJE.Size = new System.Drawing.Size(219, 21);
            this.txtYLJE.TabIndex = 21;
            this.txtYLJE.Tag = null;
            this.txtYLJE.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtYLJE.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // txtZRSJ
            // 
            this.txtZRSJ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZRSJ.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtZRSJ.Calendar.BoldedDates = new System.DateTime[0];
            this.txtZRSJ.Calendar.ClearText = "&Clear";
            this.txtZRSJ.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZRSJ.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtZRSJ.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtZRSJ.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtZRSJ.Calendar.TodayText = "&Today";
            this.txtZRSJ.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtZRSJ.CustomFormat = "yyyy-MM";
            this.txtZRSJ.EmptyAsNull = true;
            this.txtZRSJ.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtZRSJ.Location = new System.Drawing.Point(134, 196);
            this.txtZRSJ.Name = "txtZRSJ";
            this.txtZRSJ.Size = new System.Drawing.Size(195, 21);
            this.txtZRSJ.TabIndex = 23;
            this.txtZRSJ.Tag = null;
            this.txtZRSJ.UserCultureOverride = false;
            this.txtZRSJ.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtDelayRetireDate
            // 
            this.txtDelayRetireDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDelayRetireDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtDelayRetireDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtDelayRetireDate.Calendar.ClearText = "&Clear";
            this.txtDelayRetireDate.Calendar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDelayRetireDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtDelayRetireDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtDelayRetireDate.Calendar.SelectedDate = new System.DateTime(2009, 2, 19, 0, 0, 0, 0);
            this.txtDelayRetireDate.Calendar.TodayText = "&Today";
            this.txtDelayRetireDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtDelayRetireDate.CustomFormat = "yyyy-MM-dd";
            this.txtDelayRetireDate.EmptyAsNull = true;
            this.txtDelayRetireDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtDelayRetireDate.Location = new System.Drawing.Point(498, 93);
            this.txtDelayRetireDate.Name = "txtDelayRetireDate";
            this.txtDelayRetireDate.Size = new System.Drawing.Size(219, 21);
            this.txtDelayRetireDate.TabIndex = 9;
            this.txtDelayRetireDate.Tag = null;
            this.txtDelayRetireDate.UserCultureOverride = false;
            this.txtDelayRetireDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // cboYGZC
            // 
            this.cboYGZC.AddItemSeparator = ';';
            this.cboYGZC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboYGZC.Caption = "";
            this.cboYGZC.CaptionHeight = 17;
            this.cboYGZC.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboYGZC.ColumnCaptionHeight = 18;
            this.cboYGZC.ColumnFooterHeight = 18;
            this.cboYGZC.ColumnHeaders = false;
            this.cboYGZC.ContentHeight = 16;
            this.cboYGZC.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboYGZC.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboYGZC.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboYGZC.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboYGZC.EditorHeight = 16;
            this.cboYGZC.ExtendRightColumn = true;
            this.cboYGZC.Images.Add(((System.Drawing.Image)(resources.GetObject("cboYGZC.Images"))));
            this.cboYGZC.ItemHeight = 15;
            this.cboYGZC.Location = new System.Drawing.Point(134, 143);
            this.cboYGZC.MatchEntryTimeout = ((long)(2000));
            this.cboYGZC.MaxDropDownItems = ((short)(5));
            this.cboYGZC.MaxLength = 32767;
            this.cboYGZC.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboYGZC.Name = "cboYGZC";
            this.cboYGZC.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboYGZC.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboYGZC.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboYGZC.Size = new System.Drawing.Size(195, 22);
            this.cboYGZC.TabIndex = 15;
            this.cboYGZC.PropBag = resources.GetString("cboYGZC.PropBag");
            // 
            // txtJFBF
            // 
            this.txtJFBF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJFBF.Location = new System.Drawing.Point(134, 170);
            this.txtJFBF.MaxLength = 18;
            this.txtJFBF.Name = "txtJFBF";
            this.txtJFBF.Size = new System.Drawing.Size(195, 21);
            this.txtJFBF.TabIndex = 19;
            this.txtJFBF.Tag = null;
            // 
            // txtXSDY
            // 
            this.txtXSDY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtXSDY.Location = new System.Drawing.Point(498, 144);
            this.txtXSDY.MaxLength = 18;
            this.txtXSDY.Name = "txtXSDY";
            this.txtXSDY.Size = new System.Drawing.Size(219, 21);
            this.txtXSDY.TabIndex = 17;
            this.txtXSDY.Tag = null;
            // 
            // cboPsnStatus
            // 
            this.cboPsnStatus.AddItemSeparator = ';';
            this.cboPsnStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPsnStatus.Caption = "";
            this.cboPsnStatus.CaptionHeight = 17;
            this.cboPsnStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPsnStatus.ColumnCaptionHeight = 18;
            this.cboPsnStatus.ColumnFooterHeight = 18;
            this.cboPsnStatus.ColumnHeaders = false;
            this.cboPsnStatus.ContentHeight = 16;
            this.cboPsnStatus.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboPsnStatus.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboPsnStatus.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboPsnStatus.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPsnStatus.EditorHeight = 16;
            this.cboPsnStatus.ExtendRightColumn = true;
            this.cboPsnStatus.Images.Add(((System.Drawing.Image)(resources.GetObject("cboPsnStatus.Images"))));
            this.cboPsnStatus.ItemHeight = 15;
            this.cboPsnStatus.Location = new System.Drawing.Point(134, 92);
            this.cboPsnStatus.MatchEntryTimeout = ((long)(2000));
            this.cboPsnStatus.MaxDropDownItems = ((short)(5));
            this.cboPsnStatus.MaxLength = 32767;
            this.cboPsnStatus.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboPsnStatus.Name = "cboPsnStatus";
            this.cboPsnStatus.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboPsnStatus.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboPsnStatus.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboPsnStatus.Size = new System.Drawing.Size(195, 22);
            this.cboPsnStatus.TabIndex = 7;
            this.cboPsnStatus.PropBag = resources.GetString("cboPsnStatus.PropBag");
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label32.Location = new System.Drawing.Point(51, 200);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(77, 12);
            this.label32.TabIndex = 22;
            this.label32.Text = "转入单位时间";
            // 
            // label31
            // 
            this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label31.Location = new System.Drawing.Point(403, 174);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(89, 12);
            this.label31.TabIndex = 20;
            this.label31.Text = "基本养老金金额";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label30.Location = new System.Drawing.Point(15, 174);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(113, 12);
            this.label30.TabIndex = 18;
            this.label30.Text = "基本养老金计发办法";
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label29.Location = new System.Drawing.Point(409, 148);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(83, 12);
            this.label29.TabIndex = 16;
            this.label29.Text = "享受优异待遇%";
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label28.Location = new System.Drawing.Point(415, 96);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(77, 12);
            this.label28.TabIndex = 8;
            this.label28.Text = "批准退休时间";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label27.Location = new System.Drawing.Point(51, 148);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 12);
            this.label27.TabIndex = 14;
            this.label27.Text = "是否因公致残";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label26.Location = new System.Drawing.Point(51, 123);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 12);
            this.label26.TabIndex = 10;
            this.label26.Text = "视同缴费年限";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(439, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "缴费年限";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(39, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "退休前职务(称)";
            // 
            // cboShhReason
            // 
            this.cboShhReason.AddItemSeparator = ';';
            this.cboShhReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboShhReason.Caption = "";
            this.cboShhReason.CaptionHeight = 17;
            this.cboShhReason.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboShhReason.ColumnCaptionHeight = 18;
            this.cboShhReason.ColumnFooterHeight = 18;
            this.cboShhReason.ColumnHeaders = false;
            this.cboShhReason.ContentHeight = 16;
            this.cboShhReason.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboShhReason.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboShhReason.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboShhReason.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboShhReason.EditorHeight = 16;
            this.cboShhReason.ExtendRightColumn = true;
            this.cboShhReason.Images.Add(((System.Drawing.Image)(resources.GetObject("cboShhReason.Images"))));
            this.cboShhReason.ItemHeight = 15;
            this.cboShhReason.Location = new System.Drawing.Point(134, 12);
            this.cboShhReason.MatchEntryTimeout = ((long)(2000));
            this.cboShhReason.MaxDropDownItems = ((short)(5));
            this.cboShhReason.MaxLength = 32767;
            this.cboShhReason.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboShhReason.Name = "cboShhReason";
            this.cboShhReason.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboShhReason.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboShhReason.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboShhReason.Size = new System.Drawing.Size(583, 22);
            this.cboShhReason.TabIndex = 1;
            this.cboShhReason.PropBag = resources.GetString("cboShhReason.PropBag");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(59, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "社会化原因";
            // 
            // txtBZ
            // 
            this.txtBZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBZ.Location = new System.Drawing.Point(134, 222);
            this.txtBZ.MaxLength = 40;
            this.txtBZ.Multiline = true;
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Size = new System.Drawing.Size(583, 66);
            this.txtBZ.TabIndex = 25;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(99, 222);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(29, 12);
            this.label25.TabIndex = 24;
            this.label25.Text = "备注";
            // 
            // cboJDDM
            // 
            this.cboJDDM.AddItemSeparator = ';';
            this.cboJDDM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboJDDM.Caption = "";
            this.cboJDDM.CaptionHeight = 17;
            this.cboJDDM.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboJDDM.ColumnCaptionHeight = 18;
            this.cboJDDM.ColumnFooterHeight = 18;
            this.cboJDDM.ColumnHeaders = false;
            this.cboJDDM.ContentHeight = 16;
            this.cboJDDM.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboJDDM.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboJDDM.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboJDDM.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboJDDM.EditorHeight = 16;
            this.cboJDDM.ExtendRightColumn = true;
            this.cboJDDM.Images.Add(((System.Drawing.Image)(resources.GetObject("cboJDDM.Images"))));
            this.cboJDDM.ItemHeight = 15;
            this.cboJDDM.Location = new System.Drawing.Point(134, 65);
            this.cboJDDM.MatchEntryTimeout = ((long)(2000));
            this.cboJDDM.MaxDropDownItems = ((short)(5));
            this.cboJDDM.MaxLength = 32767;
            this.cboJDDM.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboJDDM.Name = "cboJDDM";
            this.cboJDDM.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboJDDM.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboJDDM.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboJDDM.Size = new System.Drawing.Size(583, 22);
            this.cboJDDM.TabIndex = 5;
            this.cboJDDM.PropBag = resources.GetString("cboJDDM.PropBag");
            // 
            // cboZYQX
            // 
            this.cboZYQX.AddItemSeparator = ';';
            this.cboZYQX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboZYQX.Caption = "";
            this.cboZYQX.CaptionHeight = 17;
            this.cboZYQX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboZYQX.ColumnCaptionHeight = 18;
            this.cboZYQX.ColumnFooterHeight = 18;
            this.cboZYQX.ColumnHeaders = false;
            this.cboZYQX.ContentHeight = 16;
            this.cboZYQX.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboZYQX.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboZYQX.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboZYQX.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboZYQX.EditorHeight = 16;
            this.cboZYQX.ExtendRightColumn = true;
            this.cboZYQX.Images.Add(((System.Drawing.Image)(resources.GetObject("cboZYQX.Images"))));
            this.cboZYQX.ItemHeight = 15;
            this.cboZYQX.Location = new System.Drawing.Point(134, 40);
            this.cboZYQX.MatchEntryTimeout = ((long)(2000));
            this.cboZYQX.MaxDropDownItems = ((short)(5));
            this.cboZYQX.MaxLength = 32767;
            this.cboZYQX.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboZYQX.Name = "cboZYQX";
            this.cboZYQX.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboZYQX.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboZYQX.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboZYQX.Size = new System.Drawing.Size(583, 22);
            this.cboZYQX.TabIndex = 3;
            this.cboZYQX.SelectedValueChanged += new System.EventHandler(this.cboZYQX_SelectedValueChanged);
            this.cboZYQX.PropBag = resources.GetString("cboZYQX.PropBag");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(71, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "转入街道";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Blue;
            this.label24.Location = new System.Drawing.Point(71, 45);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 2;
            this.label24.Text = "转入区县";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 452);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(734, 46);
            this.panel1.TabIndex = 4;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(635, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 26);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(362, 8);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 26);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(544, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存[&S]";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(453, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(85, 26);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // grpItem
            // 
            this.grpItem.Controls.Add(this.numYYBZ);
            this.grpItem.Controls.Add(this.numTCWBT);
            this.grpItem.Controls.Add(this.numQYBT);
            this.grpItem.Controls.Add(this.label21);
            this.grpItem.Controls.Add(this.label18);
            this.grpItem.Controls.Add(this.numGNF);
            this.grpItem.Controls.Add(this.numSFBZ);
            this.grpItem.Controls.Add(this.label12);
            this.grpItem.Controls.Add(this.numWJBT);
            this.grpItem.Controls.Add(this.numHLF);
            this.grpItem.Controls.Add(this.label17);
            this.grpItem.Controls.Add(this.label20);
            this.grpItem.Controls.Add(this.label16);
            this.grpItem.Controls.Add(this.label9);
            this.grpItem.Controls.Add(this.numZFBT);
            this.grpItem.Controls.Add(this.numHJ);
            this.grpItem.Controls.Add(this.numLMJT);
            this.grpItem.Controls.Add(this.numGLBT);
            this.grpItem.Controls.Add(this.label23);
            this.grpItem.Controls.Add(this.numSBF);
            this.grpItem.Controls.Add(this.label15);
            this.grpItem.Controls.Add(this.label19);
            this.grpItem.Controls.Add(this.numQNF);
            this.grpItem.Controls.Add(this.label14);
            this.grpItem.Controls.Add(this.label8);
            this.grpItem.Controls.Add(this.numFSBT);
            this.grpItem.Controls.Add(this.label10);
            this.grpItem.Controls.Add(this.label13);
            this.grpItem.Controls.Add(this.numXLF);
            this.grpItem.Controls.Add(this.label7);
            this.grpItem.Location = new System.Drawing.Point(3, 263);
            this.grpItem.Name = "grpItem";
            this.grpItem.Size = new System.Drawing.Size(734, 160);
            this.grpItem.TabIndex = 3;
            this.grpItem.TabStop = false;
            this.grpItem.Text = "福利待遇信息";
            this.grpItem.Visible = false;
            // 
            // numYYBZ
            // 
            this.numYYBZ.CustomFormat = "######0.00";
            this.numYYBZ.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numYYBZ.Location = new System.Drawing.Point(333, 126);
            this.numYYBZ.MaxLength = 10;
            this.numYYBZ.MouseClickPassThrough = true;
            this.numYYBZ.Name = "numYYBZ";
            this.numYYBZ.Size = new System.Drawing.Size(80, 21);
            this.numYYBZ.TabIndex = 28;
            this.numYYBZ.Tag = "YYBZ";
            this.numYYBZ.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numYYBZ.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // numTCWBT
            // 
            this.numTCWBT.CustomFormat = "######0.00";
            this.numTCWBT.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numTCWBT.Location = new System.Drawing.Point(333, 99);
            this.numTCWBT.MaxLength = 10;
            this.numTCWBT.MouseClickPassThrough = true;
            this.numTCWBT.Name = "numTCWBT";
            this.numTCWBT.Size = new System.Drawing.Size(80, 21);
            this.numTCWBT.TabIndex = 22;
            this.numTCWBT.Tag = "TCWBT";
            this.numTCWBT.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numTCWBT.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // numQYBT
            // 
            this.numQYBT.CustomFormat = "######0.00";
            this.numQYBT.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numQYBT.Location = new System.Drawing.Point(333, 47);
            this.numQYBT.MaxLength = 10;
            this.numQYBT.MouseClickPassThrough = true;
            this.numQYBT.Name = "numQYBT";
            this.numQYBT.Size = new System.Drawing.Size(80, 21);
            this.numQYBT.TabIndex = 10;
            this.numQYBT.Tag = "QYBT";
            this.numQYBT.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numQYBT.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(274, 128);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 27;
            this.label21.Text = "营养补助";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(262, 101);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 21;
            this.label18.Text = "统筹外补贴";
            // 
            // numGNF
            // 
            this.numGNF.CustomFormat = "######0.00";
            this.numGNF.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numGNF.Location = new System.Drawing.Point(333, 72);
            this.numGNF.MaxLength = 10;
            this.numGNF.MouseClickPassThrough = true;
            this.numGNF.Name = "numGNF";
            this.numGNF.Size = new System.Drawing.Size(80, 21);
            this.numGNF.TabIndex = 16;
            this.numGNF.Tag = "GNF";
            this.numGNF.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numGNF.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // numSFBZ
            // 
            this.numSFBZ.CustomFormat = "######0.00";
            this.numSFBZ.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numSFBZ.Location = new System.Drawing.Point(108, 125);
            this.numSFBZ.MaxLength = 10;
            this.numSFBZ.MouseClickPassThrough = true;
            this.numSFBZ.Name = "numSFBZ";
            this.numSFBZ.Size = new System.Drawing.Size(80, 21);
            this.numSFBZ.TabIndex = 26;
            this.numSFBZ.Tag = "SFBZ";
            this.numSFBZ.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numSFBZ.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(274, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 9;
            this.label12.Text = "企业补贴";
            // 
            // numWJBT
            // 
            this.numWJBT.CustomFormat = "######0.00";
            this.numWJBT.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numWJBT.Location = new System.Drawing.Point(108, 98);
            this.numWJBT.MaxLength = 10;
            this.numWJBT.MouseClickPassThrough = true;
            this.numWJBT.Name = "numWJBT";
            this.numWJBT.Size = new System.Drawing.Size(80, 21);
            this.numWJBT.TabIndex = 20;
            this.numWJBT.Tag = "WJBT";
            this.numWJBT.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numWJBT.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // numHLF
            // 
            this.numHLF.CustomFormat = "######0.00";
            this.numHLF.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numHLF.Location = new System.Drawing.Point(543, 20);
            this.numHLF.MaxLength = 10;
            this.numHLF.MouseClickPassThrough = true;
            this.numHLF.Name = "numHLF";
            this.numHLF.Size = new System.Drawing.Size(80, 21);
            this.numHLF.TabIndex = 5;
            this.numHLF.Tag = "HLF";
            this.numHLF.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numHLF.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(286, 74);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 15;
            this.label17.Text = "供暖费";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(49, 127);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 25;
            this.label20.Text = "私房补助";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(49, 100);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 19;
            this.label16.Text = "物价补贴";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(496, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "护理费";
            // 
            // numZFBT
            // 
            this.numZFBT.CustomFormat = "######0.00";
            this.numZFBT.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numZFBT.Location = new System.Drawing.Point(108, 72);
            this.numZFBT.MaxLength = 10;
            this.numZFBT.MouseClickPassThrough = true;
            this.numZFBT.Name = "numZFBT";
            this.numZFBT.Size = new System.Drawing.Size(80, 21);
            this.numZFBT.TabIndex = 14;
            this.numZFBT.Tag = "ZFBT";
            this.numZFBT.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numZFBT.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // numHJ
            // 
            this.numHJ.CustomFormat = "######0.00";
            this.numHJ.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numHJ.Location = new System.Drawing.Point(543, 128);
            this.numHJ.MaxLength = 10;
            this.numHJ.MouseClickPassThrough = true;
            this.numHJ.Name = "numHJ";
            this.numHJ.Size = new System.Drawing.Size(80, 21);
            this.numHJ.TabIndex = 32;
            this.numHJ.Tag = "HJ";
            this.numHJ.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numHJ.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // numLMJT
            // 
            this.numLMJT.CustomFormat = "######0.00";
            this.numLMJT.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numLMJT.Location = new System.Drawing.Point(543, 99);
            this.numLMJT.MaxLength = 10;
            this.numLMJT.MouseClickPassThrough = true;
            this.numLMJT.Name = "numLMJT";
            this.numLMJT.Size = new System.Drawing.Size(80, 21);
            this.numLMJT.TabIndex = 24;
            this.numLMJT.Tag = "LMJT";
            this.numLMJT.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numLMJT.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // numGLBT
            // 
            this.numGLBT.CustomFormat = "######0.00";
            this.numGLBT.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numGLBT.Location = new System.Drawing.Point(543, 71);
            this.numGLBT.MaxLength = 10;
            this.numGLBT.MouseClickPassThrough = true;
            this.numGLBT.Name = "numGLBT";
            this.numGLBT.Size = new System.Drawing.Size(80, 21);
            this.numGLBT.TabIndex = 18;
            this.numGLBT.Tag = "GLBT";
            this.numGLBT.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numGLBT.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(508, 130);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(29, 12);
            this.label23.TabIndex = 31;
            this.label23.Text = "合计";
            // 
            // numSBF
            // 
            this.numSBF.CustomFormat = "######0.00";
            this.numSBF.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numSBF.Location = new System.Drawing.Point(333, 20);
            this.numSBF.MaxLength = 10;
            this.numSBF.MouseClickPassThrough = true;
            this.numSBF.Name = "numSBF";
            this.numSBF.Size = new System.Drawing.Size(80, 21);
            this.numSBF.TabIndex = 3;
            this.numSBF.Tag = "SBF";
            this.numSBF.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numSBF.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(49, 74);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 13;
            this.label15.Text = "住房补贴";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(485, 101);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 23;
            this.label19.Text = "劳模津贴";
            // 
            // numQNF
            // 
            this.numQNF.CustomFormat = "######0.00";
            this.numQNF.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numQNF.Location = new System.Drawing.Point(108, 46);
            this.numQNF.MaxLength = 10;
            this.numQNF.MouseClickPassThrough = true;
            this.numQNF.Name = "numQNF";
            this.numQNF.Size = new System.Drawing.Size(80, 21);
            this.numQNF.TabIndex = 6;
            this.numQNF.Tag = "QNF";
            this.numQNF.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numQNF.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(485, 73);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 17;
            this.label14.Text = "工龄补贴";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(286, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "书报费";
            // 
            // numFSBT
            // 
            this.numFSBT.CustomFormat = "######0.00";
            this.numFSBT.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numFSBT.Location = new System.Drawing.Point(543, 46);
            this.numFSBT.MaxLength = 10;
            this.numFSBT.MouseClickPassThrough = true;
            this.numFSBT.Name = "numFSBT";
            this.numFSBT.Size = new System.Drawing.Size(80, 21);
            this.numFSBT.TabIndex = 12;
            this.numFSBT.Tag = "FSBT";
            this.numFSBT.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numFSBT.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(38, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 33;
            this.label10.Text = "冬季取暖费";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(485, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 11;
            this.label13.Text = "副食补贴";
            // 
            // numXLF
            // 
            this.numXLF.CustomFormat = "######0.00";
            this.numXLF.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.numXLF.Location = new System.Drawing.Point(108, 19);
            this.numXLF.MaxLength = 10;
            this.numXLF.MouseClickPassThrough = true;
            this.numXLF.Name = "numXLF";
            this.numXLF.Size = new System.Drawing.Size(80, 21);
            this.numXLF.TabIndex = 1;
            this.numXLF.Tag = "XLF";
            this.numXLF.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numXLF.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(62, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "洗理费";
            // 
            // ManageTCWDYForm
            // 
            this.ClientSize = new System.Drawing.Size(740, 501);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grpItem);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ManageTCWDYForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "管理移交社会化人员信息";
            this.Load += new System.EventHandler(this.ManageTCWDYForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ManageTCWDYForm_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryBXH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQueryIdCard)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorpName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdCard)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtJFNX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSTNX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYLJE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZRSJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelayRetireDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboYGZC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJFBF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXSDY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPsnStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboShhReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboJDDM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboZYQX)).EndInit();
            this.panel1.ResumeLayout(false);
            this.grpItem.ResumeLayout(false);
            this.grpItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numYYBZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCWBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQYBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGNF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSFBZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWJBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHLF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZFBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLMJT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGLBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSBF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQNF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFSBT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXLF)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
