/*
 * Moves values between the edit controls and the rows of the loaded DataSet `dsImportInfo`,
 * validates input, and handles the grid and button events of the form. A query loads
 * `dsImportInfo` for the chosen unit and fills the person grid. Selecting a person loads that
 * person's fee items, base data and dependants, then stores XML snapshots of the control values.
 * Selecting or resetting a dependant row reloads the dependant controls and sets `gyrStatusFlag`
 * to 0, and the insert button sets it to 1. Before the dependant selection changes, the flag and
 * the snapshots decide whether the user is asked about unsaved changes.
 */
using System;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH
{
    /// <summary>
    /// 核定会供养人数据管理窗体
    /// </summary>
    public partial class ManagePCPersonForm : Form
    {              
        #region  获取行信息

        /// <summary>
        /// 获取供养人信息到行
        /// </summary>
        /// <param name="row"></param>
        private void GetPsnGyrInfoToRow(DataRow row)
        {
            // Hospital values are copied as they are, but the display names on the next lines are
            // looked up only when a hospital is selected; with no selection the name is an empty
            // string.
            row["DDYL1"] = this.cboHosp1.SelectedValue;
            row["DDYL2"] = this.cboHosp2.SelectedValue;
            // The ID number is stored trimmed and uppercased, the same form the duplicate filter
            // in `CheckPsnGYRData` searches for.
            row["GYRBZHM"] = txtGYRBZHM.Text.Trim().ToUpper();
            row["GYRXM"] = txtGYRXM.Text.Trim();
            row["LXDH"] = txtLXDH.Text.Trim();
            row["DDYL1_NAME"] = this.cboHosp1.SelectedIndex == -1 ? string.Empty : dicAREA[this.cboHosp1.SelectedValue.ToString()];
            row["DDYL2_NAME"] = this.cboHosp2.SelectedIndex == -1 ? string.Empty : dicAREA[this.cboHosp2.SelectedValue.ToString()];
            row["CSRQ"] = DataConvert.ToDigitalDate(cDateBirthday.Text);
            row["ZZRQ"] = DataConvert.ToDigitalDate(cDateGYEndDate.Text);
            // When the converted end date comes out as 0, the column is set to `DBNull` instead of
            // storing the number 0.
            if (row["ZZRQ"] != null && Convert.ToInt32(row["ZZRQ"]) == 0)
            {
                row["ZZRQ"] = DBNull.Value;
            }
            // Unlike the hospital names, the sex and relation name lookups below have no guard for
            // an empty selection; `CheckPsnGYRData` rejects an unselected sex or relation.
            row["GYGX"] = cboGYGX.SelectedValue;
            row["XB"] = cboSex.SelectedValue;
            row["SEX"] = dicSEX[cboSex.SelectedValue.ToString()];
            row["GYGX_NAME"] = dicGYGX[cboGYGX.SelectedValue.ToString()];
            row["MZ"] = cboNation.SelectedValue;
            row["JZDZ"] = txtJZDDZ.Text.Trim();
            row["JZYB"] = txtJZDYB.Text.Trim();
            row["HKDZ"] = txtHKDZ.Text.Trim();
            row["HKYB"] = txtHKYB.Text.Trim();
        }

        /// <summary>
        /// 获取人员社保信息到Table
        /// </summary>
        /// <param name="psnsn">人员编号</param>
        /// <returns></returns>
        private void GetPsnBaseToTable(DataTable dataTable, string psnsn)
        {
            // `Rows.Find` searches the table's primary key for the person number; when no row
            // matches, nothing is written and no error is raised.
            DataRow row = dataTable.Rows.Find(psnsn);
            if (row != null)
            {
                row["ZYQX"] = cboZYQX.SelectedValue;
                row["ZYQX_NAME"] = dicZYQX[cboZYQX.SelectedValue.ToString()];
                row["JDDM"] = cboJDDM.SelectedValue;
                row["JDDM_NAME"] = dicSTREET[cboJDDM.SelectedValue.ToString()];
                row["GYRS"] = numGYRS.Value;

                // The total `HJ` is kept only while the fee group is enabled, which
                // `c1FlexGridPsn_SelChange` allows only for the bankrupt-enterprise category;
                // otherwise it is cleared to `DBNull`.
                if (grpItem.Enabled)
                {
                    row["HJ"] = numHJ.Value;
                }
                else
                {
                    row["HJ"] = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// 获取人员社保单条信息到Table
        /// </summary>
        /// <param name="psnsn">人员编号</param>
        /// <returns></returns>
        private void GetPsnBaseSingleInfoToTable(DataTable dataTable, string psnsn)
        {
            // Same lookup as `GetPsnBaseToTable`, but these text fields are written untrimmed,
            // exactly as typed.
            DataRow row = dataTable.Rows.Find(psnsn);
            if (row != null)
            {
                row["BZ"] = this.txtBZ.Text;
                row["JZDZ"] = this.txtJZDZ.Text;
                row["JZDYZBM"] = this.txtYZBM.Text;
                row["DHHM"] = this.txtDHHM.Text;
                row["HJDZ"] = this.txtHJDZ.Text;
            }
        }
 
        #endregion

        #region 检测信息

        /// <summary>
        /// 检测人员社保信息
        /// </summary>
        /// <returns></returns>
        private bool CheckPsnBaseData()
        {
            // Checks run one at a time; the first failure shows its message, focuses the control
            // at fault and returns `false`, so the user meets one problem per save attempt.
            if (cboJDDM.SelectedIndex <= -1)
            {
                MessageBox.Show(this, "转入街道不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cboJDDM.Focus();
                return false;
            }
            if (cboZYQX.SelectedIndex <= -1)
            {
                MessageBox.Show(this, "转入区县不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cboZYQX.Focus();
                return false;
            }
            //检测破产企业基金
            if (grpItem.Enabled)
            {
                // A `false` result here means some fee item is empty, and that blocks the save
                // before any summing is done.
                if (!this.CheckItemNumberHasNull())
                {
                    MessageBox.Show(this, "福利待遇信息中不能存在空信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                // The total is the sum of every `C1NumericEdit` in the fee group except `numHJ`
                // itself, skipping `DBNull` values; for example, items of 100 and 50 give 150, and
                // `numHJ` must then equal 150.
                decimal totalNumber = 0;
                foreach (Control ctrl in grpItem.Controls)
                {
                    if (ctrl is C1NumericEdit && ctrl.Name != "numHJ")
                    {
                        C1NumericEdit num = ctrl as C1NumericEdit;
                        
                        if(!num.ValueIsDbNull)
                            totalNumber += (decimal)num.Value;
                    }
                }

                // An empty total fails as well, even when all the items sum to zero.
                if (numHJ.ValueIsDbNull || ((decimal)numHJ.Value != totalNumber))
                {
                    MessageBox.Show(this, "待遇福利信息合计结果不一致！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    numHJ.Focus();
                    return false;
                }
            }

            // The check uses the control's `Text`, so an empty numeric field is caught even though
            // its `Value` is not read here.
            if (string.IsNullOrEmpty(numGYRS.Text))
            {
                MessageBox.Show(this, "直系亲属供养人数不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(numGYRS);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检测人员单条社保信息
        /// </summary>
        /// <returns></returns>
        private bool CheckPsnSingleData()
        {
            // Household address, then residence address, then postal code are required in that
            // order, each reported separately.
            if (string.IsNullOrEmpty(this.txtHJDZ.Text))
            {
                MessageBox.Show(this, "户籍地址不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtHJDZ);
                return false;
            }

            if (string.IsNullOrEmpty(this.txtJZDZ.Text))
            {
                MessageBox.Show(this, "居住地址不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtJZDZ);
                return false;
            }

            if (string.IsNullOrEmpty(this.txtYZBM.Text))
            {
                MessageBox.Show(this, "居住地邮政编码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtYZBM);
                return false;
            }

            // The postal code is trimmed before the length test, so " 10008 " becomes "10008",
            // five characters, and fails; only the length is checked, not the characters.
            if (txtYZBM.Text.Trim().Length != 6)
            {
                MessageBox.Show(this, "居住地邮政编码必须为六位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtYZBM);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检测供养人信息
        /// </summary>
        /// <returns></returns>
        private bool CheckPsnGYRData()
        {
            // Both hospitals may be left empty, or only one chosen; only the same value picked
            // twice is rejected.
            if (this.cboHosp1.SelectedIndex > -1 && this.cboHosp2.SelectedIndex > -1
                && this.cboHosp1.SelectedValue.Equals(this.cboHosp2.SelectedValue))
            {
                MessageBox.Show(this, "供养人定点医疗机构重复！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cboHosp2.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtGYRBZHM.Text))
            {
                MessageBox.Show(this, "供养人身份证号码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtGYRBZHM);
                return false;
            }
            if (string.IsNullOrEmpty(txtGYRXM.Text))
            {
                MessageBox.Show(this, "供养人姓名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtGYRXM);
                return false;
            }
            if (cboSex.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择供养人性别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cboSex.Focus();
                return false;
            }
            if (cboNation.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择供养人民族！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cboNation.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtLXDH.Text))
            {
                MessageBox.Show(this, "供养人联系电话不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtLXDH);
                return false;
            }
            if (string.IsNullOrEmpty(txtHKDZ.Text))
            {
                MessageBox.Show(this, "供养人户口地址不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtHKDZ);
                return false;
            }
            if (string.IsNullOrEmpty(txtHKYB.Text))
            {
                MessageBox.Show(this, "供养人户口邮编不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtHKYB);
                return false;
            }
            if (txtHKYB.Text.Trim().Length != 6)
            {
                MessageBox.Show(this, "供养人户口邮编必须为六位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtHKYB);
                return false;
            }
            if (string.IsNullOrEmpty(txtJZDDZ.Text))
            {
                MessageBox.Show(this, "供养人居住地地址不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtJZDDZ);
                return false;
            }
            if (string.IsNullOrEmpty(txtJZDYB.Text))
            {
                MessageBox.Show(this, "供养人居住地邮编不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtJZDYB);
                return false;
            }
            if (txtJZDYB.Text.Trim().Length != 6)
            {
                MessageBox.Show(this, "供养人居住地邮编必须为六位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtJZDYB);
                return false;
            }
            if (cboGYGX.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择供养关系！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cboGYGX.Focus();
                return false;
            }
            // The under-18 test uses the birthday taken from the ID number, not the birthday
            // picker; someone who turns 18 next month counts as under 18 and needs an end date no
            // earlier than today.
            string birthDayNew = Common.Global.GetBirthdayFromIDCard(txtGYRBZHM.Text.Trim());
            DateTime dt = Convert.ToDateTime(DataConvert.GetDisplayDatetimeEx(birthDayNew));

            if (dt.AddYears(18) > DateTime.Now.Date)
            {
                if (this.cDateGYEndDate.ValueIsDbNull || this.cDateGYEndDate.Value == null)
                {
                    MessageBox.Show(this, "当供养人年龄小于18周岁时供养终止日期不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cDateGYEndDate.Focus();
                    return false;
                }
                DateTime dtEndDate = (DateTime)this.cDateGYEndDate.Value;
                if (dtEndDate.Date < DateTime.Now.Date)
                {
                    MessageBox.Show(this, "供养终止日期不能小于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cDateGYEndDate.Focus();
                    return false;
                }
            }

            // The birthday picker is required separately and is only checked against today, not
            // compared with the ID-derived birthday.
            if (this.cDateBirthday.ValueIsDbNull || this.cDateBirthday.Value == null)
            {
                MessageBox.Show(this, "供养人出生日期不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.cDateBirthday.Focus();
                return false;
            }
            DateTime dtBirthDay = (DateTime)this.cDateBirthday.Value;
            if (dtBirthDay.Date > DateTime.Now.Date)
            {
                MessageBox.Show(this, "供养人出生日期不能大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.cDateBirthday.Focus();
                return false;
            }

            // Only 18-character numbers pass, whatever their kind.
            if (txtGYRBZHM.Text.Trim().Length != 18)
            {
                MessageBox.Show(this, "系统目前只接受18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtGYRBZHM);
                return false;
            }

            string idCardNo18, errMsg;
            // Numbers recognised as foreign ID cards skip the checksum verification; for other
            // numbers the verifier's own error text is shown.
            if (!DataVerify.IsForeignIdCard(txtGYRBZHM.Text.Trim()) && !DataVerify.VerifyIdCardNo(txtGYRBZHM.Text.Trim(), out idCardNo18, out errMsg))
            {
                MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ControlCommon.SelectAllText(txtGYRBZHM);
                return false;
            }

            // Duplicates are searched only among the dependants of the currently selected person.
            // `PSNSN` goes into the filter unquoted, the ID number quoted and uppercased to match
            // how `GetPsnGYRInfoToRow` stores it.
            string psnsn = c1FlexGridPsn[c1FlexGridPsn.Row, "PSNSN"].ToString();
            if (dsImportInfo.Tables["GYR"].Select(string.Format("PSNSN = {0} AND GYRBZHM = '{1}'", psnsn, txtGYRBZHM.Text.Trim().ToUpper())).Length >= 1)
            {
                // In flag 2 a match is allowed when it is the grid row being edited, that is, the
                // ID number was not changed; in any other flag, including insert (1), any match is
                // a duplicate.
                if (this.gyrStatusFlag == 2)
                {
                    string oldSFZH = c1FlexGridGYR[c1FlexGridGYR.Row, "GYRBZHM"].ToString();
                    if (oldSFZH.ToUpper() != txtGYRBZHM.Text.Trim().ToUpper())
                    {
                        MessageBox.Show(this, "供养人中已经存在此公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ControlCommon.SelectAllText(txtGYRBZHM);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(this, "供养人中已经存在此公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ControlCommon.SelectAllText(txtGYRBZHM);
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Form控件事件响应

        #region 退出按钮点击事件

        /// <summary>
        /// Closes the form without any unsaved-change prompt.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 清空条件按钮事件

        /// <summary>
        /// 清空条件按钮事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearForm();
        }

        #endregion

        #region 查询按钮事件

        /// <summary>
        /// The grids are cleared before the unit check, so a missing unit or a failed query leaves
        /// them empty rather than showing the previous results.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            ClearGrid();
            if (cboCorp.SelectedIndex <= -1)
            {
                MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboCorp.Focus();
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string corpID = cboCorp.SelectedValue.ToString();
                // Replaces the whole `dsImportInfo` with the query result, filtered by the
                // optional ID number and insurance number text.
                dsImportInfo = tcRetireFacade.GetAllRetirePersonInfo(corpID, txtQueryIdCard.Text.Trim(),
                    txtQueryBXH.Text.Trim(), false, string.Empty, string.Empty);
                FillPersonDataGrid();
                SetCorpInfo();
            }
            catch (Exception ex)
            {
                // Any failure in loading or filling is shown as a message, and the `finally` block
                // restores the cursor either way.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region 供养人信息编辑控件事件响应

        #region 选择供养人事件

        /// <summary>
        /// 选择供养人前检测数据是否已修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1FlexGridGYR_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {

            // No prompt is raised when the new or the old range lies in the fixed header rows, as
            // happens on the first fill or a header click.
            C1.Win.C1FlexGrid.CellRange selRange = e.NewRange;
            if (selRange.TopRow < this.c1FlexGridGYR.Rows.Fixed)
            {
                return;
            }
            selRange = e.OldRange;
            if (selRange.TopRow < this.c1FlexGridGYR.Rows.Fixed)
            {
                return;
            }

            // The prompt appears when an insert or edit is under way (flag not 0), or when the
            // dependant controls differ from the snapshot taken when the row was loaded. Answering
            // No cancels the selection change, so the edits stay on screen.
            string tempValue = ControlCommon.GetControlValueToXMLString(this.grpGYRInfo);
            if (this.gyrStatusFlag != 0
                || ((!string.IsNullOrEmpty(this.oldPsnGYRValue))
                && (this.c1FlexGridGYR.Rows.Count > this.c1FlexGridGYR.Rows.Fixed)
                && (this.oldPsnGYRValue != tempValue)))
            {
                if (MessageBox.Show(this, "数据已修改，继续操作将不会被保存，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region 选择人员

        private void c1FlexGridPsn_SelChange(object sender, EventArgs e)
        {
            // Counts are refreshed at the start and again at the end, after the dependant grid has
            // been refilled.
            SetGridCountInfo();

            // Selecting the header row clears the whole tab and disables it, so no stale person
            // data stays editable.
            if (c1FlexGridPsn.Row < this.c1FlexGridPsn.Rows.Fixed)
            {
                ControlCommon.ClearForm(this.tabPsnInfo);
                this.tabPsnInfo.Enabled = false;
                return;
            }
            this.tabPsnInfo.Enabled = true;

            // With several rows selected, the tab stays enabled but is not reloaded, so it still
            // shows the previously loaded person.
            if (c1FlexGridPsn.Rows.Selected.Count > 1)
            {
                return;
            }

            //人员信息
            string psnsn = c1FlexGridPsn[c1FlexGridPsn.Row, "PSNSN"].ToString();
            string shyy = c1FlexGridPsn[c1FlexGridPsn.Row, "SHYY"].ToString();
            // The fee group is shown and enabled only when the reason text equals the
            // bankrupt-enterprise value. Its `Enabled` state also decides whether
            // `CheckPsnBaseData` validates the fees and whether `GetPsnBaseToTable` keeps `HJ`.
            if (shyy != "破产企业")
            {
                grpItem.Enabled = false;
                this.grpItem.Visible = false;
            }
            else
            {
                grpItem.Enabled = true;
                this.grpItem.Visible = true;
            }

            // All loading happens before the snapshots below, so later comparisons measure changes
            // from the loaded state and not from partly filled controls.
            SetItemNumber(dsImportInfo.Tables["GRYLXX_FEE"], psnsn);
            SetPsnBaseInfo(dsImportInfo.Tables["GRYLXX"], psnsn);
            SetPsnBaseSingleInfo(dsImportInfo.Tables["GRYLXX"], psnsn);
            this.FillGYRDataGrid(psnsn);
            this.oldPsnBaseValue = ControlCommon.GetControlValueToXMLString(tabPsn);
            this.oldPsnSingleValue = ControlCommon.GetControlValueToXMLString(tabPsnSingle);
            this.oldPsnGYRValue = ControlCommon.GetControlValueToXMLString(grpGYRInfo);
            this.SetGridCountInfo();
        }

        #endregion

        #region 选择供养人事件

        /// <summary>
        /// 选择供养人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c1FlexGridGYR_SelChange(object sender, EventArgs e)
        {
            // Both branches clear first, so values from the previous dependant never remain when a
            // new row is loaded or the header is selected.
            if (c1FlexGridGYR.Row < this.c1FlexGridGYR.Rows.Fixed)
            {
                ControlCommon.ClearForm(this.grpGYRInfo);
            }
            else
            {
                ControlCommon.ClearForm(this.grpGYRInfo);
                string psnsn = c1FlexGridGYR[c1FlexGridGYR.Row, "PSNSN"].ToString();
                string sfzh = c1FlexGridGYR[c1FlexGridGYR.Row, "GYRBZHM"].ToString();
                SetPsnGYRInfo(dsImportInfo.Tables["GYR"], psnsn, sfzh);
                // The person's single-record fields are reloaded together with the dependant, from
                // the same `PSNSN`.
                SetPsnBaseSingleInfo(dsImportInfo.Tables["GRYLXX"], psnsn);
                this.oldPsnGYRValue = ControlCommon.GetControlValueToXMLString(grpGYRInfo);
            }
            // Any selection leaves edit mode, so the controls become read-only and the flag
            // returns to 0.
            SetGYREditEnabled(false);
            gyrStatusFlag = 0;
        }

        #endregion

        #region 重置按钮

        /// <summary>
        /// 重置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnResetGYR_Click(object sender, EventArgs e)
        {
            // Reset discards edits by reloading the selected dependant from the DataSet, or
            // clearing when no row is selected, then takes a fresh snapshot so no change is
            // reported.
            if (c1FlexGridGYR.Row < this.c1FlexGridGYR.Rows.Fixed)
            {
                ControlCommon.ClearForm(this.grpGYRInfo);
            }
            else
            {
                ControlCommon.ClearForm(this.grpGYRInfo);
                string psnsn = c1FlexGridGYR[c1FlexGridGYR.Row, "PSNSN"].ToString();
                string sfzh = c1FlexGridGYR[c1FlexGridGYR.Row, "GYRBZHM"].ToString();
                SetPsnGYRInfo(dsImportInfo.Tables["GYR"], psnsn, sfzh);
            }
            SetGYREditEnabled(false);
            gyrStatusFlag = 0;
            this.oldPsnGYRValue = ControlCommon.GetControlValueToXMLString(grpGYRInfo);

        }

        #endregion

        #region 新增供养人信息事件

        /// <summary>
        /// Insert snapshots the empty controls and sets the flag to 1, so any existing ID number is
        /// treated as a duplicate, and the selection-change prompt fires while the insert is
        /// pending.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            SetGYREditEnabled(true);
            ControlCommon.ClearForm(this.grpGYRInfo);
            this.oldPsnGYRValue = ControlCommon.GetControlValueToXMLString(grpGYRInfo);
            gyrStatusFlag = 1;
        }

        #endregion

        #endregion

        #endregion
    }
}
