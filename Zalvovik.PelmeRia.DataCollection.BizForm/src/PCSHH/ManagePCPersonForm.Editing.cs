/*
 * Handles the editing buttons and UI events of a form that keeps person rows (GRYLXX, GRYLXX_FEE)
 * and their GYR rows in the DataSet dsImportInfo, and sends the ticked persons to the database.
 * For GYR rows, gyrStatusFlag holds the state: btnEdit_Click sets 2, btnSetGYR_Click treats 1 as
 * adding a row and 2 as updating the selected one, then resets it to 0. Unsaved edits are found by
 * comparing XML snapshots of control values. These snapshots (oldPsnBaseValue, oldPsnGYRValue,
 * oldPsnSingleValue) are retaken after every load or apply and checked when the grid selection or
 * the tab changes. Saving validates each ticked person first and stops at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH
{
    public partial class ManagePCPersonForm : Form
    {
        #region 按钮操作
        /// <summary>
        /// 编辑GYR
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // A current row below Rows.Fixed means no data row is selected, since it is either a
            // header row or -1, so editing is refused.
            if (c1FlexGridGYR.Row < c1FlexGridGYR.Rows.Fixed)
            {
                MessageBox.Show(this, "请选择要进行编辑的供养人数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Enabling the inputs, switching to edit mode and retaking the snapshot must go
            // together: without the snapshot, the tab-switch check would compare against an older
            // state and warn at once.
            SetGYREditEnabled(true);
            gyrStatusFlag = 2;
            oldPsnGYRValue = ControlCommon.GetControlValueToXMLString(grpGYRInfo);
        }
        /// <summary>
        /// 删除GYR
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Acts only when the grid has at least one data row beyond the fixed header rows.
            if (c1FlexGridGYR.Rows.Count > c1FlexGridGYR.Rows.Fixed)
            {
                if (MessageBox.Show(this, "是否确认删除该条供养人信息？", "提示", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No) return;

                string psnSN = c1FlexGridGYR[c1FlexGridGYR.Row,"PSNSN"].ToString();
                string gyrBzhm = c1FlexGridGYR[c1FlexGridGYR.Row, "GYRBZHM"].ToString();

                // Rows.Find with two values needs the GYR table to have a two-column primary key
                // in the order PSNSN, GYRBZHM.
                DataRow row = dsImportInfo.Tables["GYR"].Rows.Find(new object[] { psnSN, gyrBzhm });

                if (row != null)
                {
                    // DataRowCollection.Remove detaches the row outright instead of marking it
                    // Deleted, so the removal is not kept as a pending change in the DataSet.
                    dsImportInfo.Tables["GYR"].Rows.Remove(row);
                }

                oldPsnGYRValue = ControlCommon.GetControlValueToXMLString(grpGYRInfo);
            }
        }
        /// <summary>
        /// 保存供养人信息
        /// </summary>
        private void btnSetGYR_Click(object sender, EventArgs e)
        {
            // Returns silently when no person row is selected, because the GYR row is tied to that
            // person's PSNSN.
            if (c1FlexGridPsn.Row < c1FlexGridPsn.Rows.Fixed) return;

            // State 0 means neither add nor edit was started, so there is nothing to store.
            if (gyrStatusFlag == 0) return;

            string psnSN = c1FlexGridPsn[c1FlexGridPsn.Row, "PSNSN"].ToString();
            if (CheckPsnGYRData())
            {
                if (gyrStatusFlag == 1)
                {
                    // A new row gets its PSNSN from the selected person before the inputs fill the
                    // rest. AcceptChanges then marks every pending change in the whole DataSet as
                    // accepted, not only this row.
                    DataRow newRow = dsImportInfo.Tables["GYR"].NewRow();
                    newRow["PSNSN"] = psnSN;
                    GetPsnGyrInfoToRow(newRow);
                    dsImportInfo.Tables["GYR"].Rows.Add(newRow);
                    dsImportInfo.AcceptChanges();
                }
                else if (gyrStatusFlag == 2)
                {
                    // In edit mode the row is located by the selected person's key plus the
                    // GYRBZHM shown in the GYR grid's current row.
                    string gyrBzhm = c1FlexGridGYR[c1FlexGridGYR.Row, "GYRBZHM"].ToString();
                    DataRow row = dsImportInfo.Tables["GYR"].Rows.Find(new object[] { psnSN, gyrBzhm });
                    GetPsnGyrInfoToRow(row);
                    dsImportInfo.AcceptChanges();
                }

                // After a successful store, the grid is refilled for this person and the form
                // returns to idle with locked inputs. The fresh snapshot keeps the unsaved-change
                // prompt from firing.
                FillGYRDataGrid(psnSN);
                gyrStatusFlag = 0;
                SetGYREditEnabled(false);
                oldPsnGYRValue = ControlCommon.GetControlValueToXMLString(grpGYRInfo);
            }
        }
        /// <summary>
        /// 重新设置人员基本信息
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reloads fee items and base data for the person at the current grid row, which
            // discards unapplied edits. tabPsnInfo_Selecting also calls it with null arguments
            // after the user agrees to discard.
            string psnSN = c1FlexGridPsn[c1FlexGridPsn.Row, "PSNSN"].ToString();
            SetItemNumber(dsImportInfo.Tables["GRYLXX_FEE"], psnSN);
            SetPsnBaseInfo(dsImportInfo.Tables["GRYLXX"], psnSN);
            oldPsnBaseValue = ControlCommon.GetControlValueToXMLString(tabPsn);
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Several rows can be selected because tabPsnInfo_SelectedIndexChanged puts the grid
            // in ListBox mode while tabPsn is shown.
            C1.Win.C1FlexGrid.RowCollection rcSelected = c1FlexGridPsn.Rows.Selected;
            if (rcSelected == null || rcSelected.Count == 0)
            {
                MessageBox.Show(this, "请选择要设置的人员然后编辑对应项目再进行设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Validation runs once on the inputs, and then the same values are copied to every
            // selected person.
            if (CheckPsnBaseData())
            {
                if (MessageBox.Show(this, "是否将当前设置应用到所有选中人员？", "提示", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No) return;

                string psnSN;
                foreach (C1.Win.C1FlexGrid.Row row in rcSelected)
                {
                    psnSN = row["PSNSN"].ToString();
                    GetPsnBaseToTable(dsImportInfo.Tables["GRYLXX"], psnSN);
                    // Fee item numbers are written only while grpItem is enabled. Otherwise each
                    // person's GRYLXX_FEE rows are left untouched.
                    if (grpItem.Enabled)
                    {
                        GetItemNumberToTable(dsImportInfo.Tables["GRYLXX_FEE"], psnSN);
                    }
                }
                // One AcceptChanges after the loop commits the changes made for all selected
                // persons.
                dsImportInfo.AcceptChanges();
                oldPsnBaseValue = ControlCommon.GetControlValueToXMLString(tabPsn);
                MessageBox.Show(this, "已经成功设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 保存所有信息
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "是否将所有信息保存至数据库？", "提示", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No) return;

            List<string> psnslist = new List<string>();
            // psnslist holds the PSNSN keys that ControlCommon.GetSelectKeyValueList collects from
            // the grid's SelectedColumn column. An empty list ends the save before any check.
            psnslist = ControlCommon.GetSelectKeyValueList("SelectedColumn", "PSNSN", c1FlexGridPsn);
            if (psnslist.Count == 0)
            {
                MessageBox.Show(this, "请选择要保存的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string psnSN;
            DataRow[] rowGyrsArr;
            int rowIndex;

            // Loops over every GRYLXX row but checks only persons whose key is in psnslist. The
            // first failed check returns, so nothing is sent to the database.
            foreach (DataRow row in dsImportInfo.Tables["GRYLXX"].Rows)
            {
                psnSN = row["PSNSN"].ToString();
                if (!psnslist.Contains(psnSN)) continue;
                // The filter puts the key in unquoted, so it is compared as a number. For example,
                // psnSN "1001" gives "PSNSN = 1001".
                rowGyrsArr = dsImportInfo.Tables["GYR"].Select(string.Format("PSNSN = {0}", psnSN));
                // Convert.ToInt32 needs a numeric PSNSN. FindRow returns -1 when the key is not in
                // the grid, which is why rowIndex is tested before it is selected below.
                rowIndex = c1FlexGridPsn.FindRow(Convert.ToInt32(psnSN), c1FlexGridPsn.Rows.Fixed, c1FlexGridPsn.Cols["PSNSN"].Index, true);
                // GYRS must hold a value here, because Convert.ToInt32 reads it later in the count
                // comparison.
                if (row["GYRS"] == null || row["GYRS"] == DBNull.Value)
                {
                    MessageBox.Show(this, string.Format("{0}的基本信息没有填写完整！", row["XM"]), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (row["HJDZ"] == null || string.IsNullOrEmpty(row["HJDZ"].ToString()))
                {
                    MessageBox.Show(this, string.Format("{0}的个人信息户籍地址没有填写完整！", row["XM"]), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabPsnInfo.SelectedTab = tabPsnSingle;
                    txtHJDZ.Focus();
                    return;
                }
                if (row["JZDZ"] == null || string.IsNullOrEmpty(row["JZDZ"].ToString()))
                {
                    MessageBox.Show(this, string.Format("{0}的个人信息居住地址没有填写完整！", row["XM"]), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabPsnInfo.SelectedTab = tabPsnSingle;
                    txtJZDZ.Focus();
                    return;
                }
                if (row["JZDYZBM"] == null || string.IsNullOrEmpty(row["JZDYZBM"].ToString()))
                {
                    MessageBox.Show(this, string.Format("{0}的个人信息户籍地址没有填写完整！", row["XM"]), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabPsnInfo.SelectedTab = tabPsnSingle;
                    txtJZDYB.Focus();
                    return;
                }
                // The number of GYR rows must equal GYRS. For example, GYRS 2 with one matching
                // GYR row fails: the person's grid row is selected, tabPsn is shown and numGYRS
                // gets focus.
                if (rowGyrsArr.Length != Convert.ToInt32(row["GYRS"]))
                {
                    if (rowIndex >= c1FlexGridPsn.Rows.Fixed)
                    {
                        c1FlexGridPsn.Select(rowIndex, 1);
                        tabPsnInfo.SelectedTab = tabPsn;
                        numGYRS.Focus();
                    }
                    MessageBox.Show(this, string.Format("{0}的供养人信息与供养人数不一致！", row["XM"]), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Only rows whose SHYY equals this fixed text must have at least one GRYLXX_FEE
                // row. If not, focus goes to numHJ on tabPsn.
                if (row["SHYY"].ToString() == "破产企业")
                {
                    DataRow[] feeRowList = dsImportInfo.Tables["GRYLXX_FEE"].Select(string.Format("PSNSN = {0}", psnSN));
                    if (feeRowList.Length <= 0 ||
                        row["JZDZ"] == null || string.IsNullOrEmpty(row["JZDZ"].ToString()) ||
                       row["JZDYZBM"] == null || string.IsNullOrEmpty(row["JZDYZBM"].ToString()))
                    {
                        if (rowIndex >= c1FlexGridPsn.Rows.Fixed)
                        {
                            c1FlexGridPsn.Select(rowIndex, 1);
                            tabPsnInfo.SelectedTab = tabPsn;
                            numHJ.Focus();
                        }
                        MessageBox.Show(this, string.Format("{0}的福利待遇信息没有填写完整！", row["XM"]), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据...");
                // Sends the whole DataSet together with the ticked keys and the operator id. Both
                // the success path and the catch restore the cursor and hide the wait window, and
                // the finally block does it again.
                tcRetireFacade.SavePCPersonInfo(dsImportInfo, psnslist, ClientCommon.Common.OperatorInfo.OperatorId);
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                // Any exception from the save shows only its message, and the form stays open with
                // its data unchanged.
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }
        #endregion

        #region 控件事件

        private void txtGYRBZHM_Leave(object sender, EventArgs e)
        {
            // An empty or whitespace-only entry is skipped, so leaving the field blank gives no
            // warning.
            if (!string.IsNullOrEmpty(txtGYRBZHM.Text.Trim()))
            {
                string idCardNo = txtGYRBZHM.Text.Trim(), errInfo = string.Empty;

                // Length is checked on the trimmed text and must be exactly 15 or 18. On failure
                // the GYR tab is shown and the text selected for retyping.
                if (txtGYRBZHM.Text.Trim().Length != 18 && txtGYRBZHM.Text.Trim().Length != 15)
                {
                    tabPsnInfo.SelectedTab = tabGYR;
                    ControlCommon.SelectAllText(txtGYRBZHM);
                    MessageBox.Show(this, "系统目前只接受15或18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Foreign ID cards skip verification. In that case idCardNo keeps the typed number,
                // and that value is then assigned to the textbox.
                if (!DataVerify.IsForeignIdCard(txtGYRBZHM.Text.Trim()) && !DataVerify.VerifyIdCardNo(txtGYRBZHM.Text.Trim(), out idCardNo, out errInfo))
                { 
                    tabPsnInfo.SelectedTab = tabGYR;
                    ControlCommon.SelectAllText(txtGYRBZHM);
                    MessageBox.Show(this, errInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The number returned by VerifyIdCardNo is written back before birthday and sex
                // are read from the box's text, so both are derived from that value.
                txtGYRBZHM.Value = idCardNo;
                string birthday = Common.Global.GetBirthdayFromIDCard(txtGYRBZHM.Text.Trim());
                cDateBirthday.Value = DataConvert.GetDisplayDatetimeEx(birthday);
                cboSex.SelectedValue = Common.Global.GetSexCodeFromIDCard(txtGYRBZHM.Text.Trim());
                DateTime dt = Convert.ToDateTime(cDateBirthday.Value);
                // Under-18 test: AddYears(18) on the birthday is compared with today's date. On
                // the 18th birthday itself the two are equal, so the end date is locked and
                // cleared. The day before, it is still editable and marked as required.
                if(dt.AddYears(18) > System.DateTime.Now.Date)
                {
                    cDateGYEndDate.ReadOnly = false;                  
                    lblGYEndDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                }
                else
                {
                    cDateGYEndDate.ReadOnly = true;
                    cDateGYEndDate.Value = null;
                    lblGYEndDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                }
             
            }
        }

        #endregion

        #region 界面相关事件
        private void c1FlexGridPsn_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Prompts only when the selected row range changes. A move to another column within
            // the same rows passes without a check.
            if (e.OldRange.BottomRow != e.NewRange.BottomRow ||
                e.OldRange.TopRow != e.NewRange.TopRow)
            {
                string curPsnBaseValue = ControlCommon.GetControlValueToXMLString(tabPsn);
                // Only the tabPsn snapshot is compared here, whatever tab is active. Answering No
                // cancels the selection change.
                if (!string.IsNullOrEmpty(oldPsnBaseValue) &&
                    c1FlexGridPsn.Rows.Count > c1FlexGridPsn.Rows.Fixed &&
                    oldPsnBaseValue != curPsnBaseValue &&
                    MessageBox.Show(this, "数据已修改，继续操作将不会被保存，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void tabPsnInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The current selection is read before SelectionMode changes and applied again on
            // tabPsn, so the chosen rows carry over into ListBox mode.
            C1.Win.C1FlexGrid.CellRange range = c1FlexGridPsn.Selection;
            if (tabPsnInfo.SelectedTab == tabPsn)
            {
                c1FlexGridPsn.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
                c1FlexGridPsn.Select(range);
            }
            else
            {
                // Other tabs use Row mode, where one person at a time is edited.
                c1FlexGridPsn.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            }

            // curTabPage records the tab just shown. tabPsnInfo_Selecting reads it to know which
            // tab is being left, because Selecting fires before the change.
            curTabPage = tabPsnInfo.SelectedTab;
            // Each tab gets a fresh snapshot on entry, which becomes the baseline for its later
            // unsaved-change check.
            if (tabPsnInfo.SelectedTab == tabPsn)
            {
                oldPsnBaseValue = ControlCommon.GetControlValueToXMLString(tabPsn);
            }
            else if (tabPsnInfo.SelectedTab == tabGYR)
            {
                oldPsnGYRValue = ControlCommon.GetControlValueToXMLString(grpGYRInfo);
            }
            else if (tabPsnInfo.SelectedTab == tabPsnSingle)
            {
                oldPsnSingleValue = ControlCommon.GetControlValueToXMLString(tabPsnSingle);
            }
        }

        private void tabPsnInfo_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Compares the snapshot of the tab being left with its current values. An empty
            // snapshot or an empty person grid skips the prompt.
            if (curTabPage == tabPsn)
            {
                string curPsnBaseValue = ControlCommon.GetControlValueToXMLString(tabPsn);
                if (!string.IsNullOrEmpty(oldPsnBaseValue) &&
                    c1FlexGridPsn.Rows.Count > c1FlexGridPsn.Rows.Fixed &&
                    oldPsnBaseValue != curPsnBaseValue)
                {
                    if (MessageBox.Show(this, "数据已修改，继续操作将不会被保存，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Cancelling the Selecting event keeps the user on the current tab with
                        // the edits still in place.
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // When the user agrees to continue, the tab is reloaded from the table so
                        // the discarded edits do not reappear later.
                        btnReset_Click(null, null);
                    }
                }
            }
            else if (curTabPage == tabGYR)
            {
                string curPsnGYRValue = ControlCommon.GetControlValueToXMLString(grpGYRInfo);
                if (!string.IsNullOrEmpty(oldPsnGYRValue) &&
                    c1FlexGridPsn.Rows.Count > c1FlexGridPsn.Rows.Fixed &&
                    oldPsnGYRValue != curPsnGYRValue)
                {
                    if (MessageBox.Show(this, "数据已修改，继续操作将不会被保存，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        btnResetGYR_Click(null, null);
                    }
                }
            }
            else if (curTabPage == tabPsnSingle)
            {
                string curPsnSingleValue = ControlCommon.GetControlValueToXMLString(tabPsnSingle);
                if (!string.IsNullOrEmpty(oldPsnSingleValue) &&
                    c1FlexGridPsn.Rows.Count > c1FlexGridPsn.Rows.Fixed &&
                    oldPsnSingleValue != curPsnSingleValue)
                {
                    if (MessageBox.Show(this, "数据已修改，继续操作将不会被保存，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        btnResetSingle_Click(null, null);
                    }
                }
            }
        }

        private void btnResetSingle_Click(object sender, EventArgs e)
        {
            // Clears every control on the tab, then refills them from GRYLXX for the person at the
            // current grid row.
            string psnSN = c1FlexGridPsn[c1FlexGridPsn.Row, "PSNSN"].ToString();
            ControlCommon.ClearForm(tabPsnSingle);
            SetPsnBaseSingleInfo(dsImportInfo.Tables["GRYLXX"], psnSN);            
        }

        private void btnSetSingle_Click(object sender, EventArgs e)
        {
            // Writes only to the current person's GRYLXX row. Unlike btnSet_Click, no
            // AcceptChanges is called here. The new snapshot clears the unsaved state.
            if (CheckPsnSingleData())
            {
                string psnSN = c1FlexGridPsn[c1FlexGridPsn.Row, "PSNSN"].ToString();
                GetPsnBaseSingleInfoToTable(dsImportInfo.Tables["GRYLXX"], psnSN);
                oldPsnSingleValue = ControlCommon.GetControlValueToXMLString(tabPsnSingle);
                MessageBox.Show(this, "已经成功设置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region

        private void c1FlexGridPsn_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Recounts the grid after any cell change, and c1FlexGridPsn_AfterEdit does the same
            // after a user edit.
            SetGridCountInfo();
        }
        /// <summary>
        /// 供养人数变化时自动设置补贴项目
        /// </summary>
        private void numGYRS_ValueChanged(object sender, EventArgs e)
        {
            // ValueIsDbNull is tested before Convert.ToInt32 reads the value. A count above 0 sets
            // both combos to 1. Null, zero or a negative count sets them to 2.
            if (!numGYRS.ValueIsDbNull && Convert.ToInt32(numGYRS.Value) > 0)
            {
                cboFXJ.SelectedValue = 1;
                cboYLF.SelectedValue = 1;
            }
            else
            {
                cboFXJ.SelectedValue = 2;
                cboYLF.SelectedValue = 2;
            }
        }
        /// <summary>
        /// 自立区县变化时，显示对应街道信息
        /// </summary>
        private void cboZYQX_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex -1 means no selection, so the street list filter is cleared and all
            // rows show. Otherwise the code is put unquoted into the filter, for example "AREACODE
            // = 5".
            if (cboZYQX.SelectedIndex > -1)
            {
                string zyqx = cboZYQX.SelectedValue.ToString();
                (cboJDDM.DataSource as DataView).RowFilter = string.Format("AREACODE = {0}", zyqx);
            }
            else
            {
                (cboJDDM.DataSource as DataView).RowFilter = string.Empty;
            }
        }

        //统计
        private void c1FlexGridPsn_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            SetGridCountInfo();
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it exists. The base Form then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
