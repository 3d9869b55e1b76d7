/*
 * Drives an entry panel for personal account payment amounts. A grid lists the rows, and a group
 * of input controls shows the selected row. The New and Edit buttons each keep their mode in Tag:
 * "0" means the mode is active, and any other value means idle. Save runs CheckPerPayInfo, then
 * adds or overwrites a grid row while the grid's SelChange and CellChanged handlers are detached,
 * and afterwards calls the CellChanged handler directly. initPerPayArea sets the starting button
 * and input states. A separate handler sets the region combo from whether the chosen hospital code
 * appears in the out-of-hospital table.
 */
using System;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1List;

using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    public partial class DiagExchangeInfoInputForm : Form
    {
        #region 异地诊治录入个人账户支付信息

        /// <summary>
        /// 费用记录个人账户支付Grid单元格的值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdPerPay_SelChange(object sender, EventArgs e)
        {
            //没有数据时返回
            if (grdPerPay.Rows.Count == grdPerPay.Rows.Fixed)
            {
                // Only fixed rows remain, so the detail inputs are reset to an empty code and zero
                // amounts.
                txtTRANS_FEECODEPerPay.Value = "";
                txtTRANS_FEEAMNTPerPay.Value = 0;
                txtTRANS_PERPAYAMNTPerPay.Value = 0;
                return;
            }
            // Row 0 is treated as the header here, and selecting it clears the inputs the same
            // way.
            int intCurrentRowIndex = grdPerPay.RowSel;
            if (intCurrentRowIndex == 0)
            {
                txtTRANS_FEECODEPerPay.Value = "";
                txtTRANS_FEEAMNTPerPay.Value = 0;
                txtTRANS_PERPAYAMNTPerPay.Value = 0;
                return;
            }
            // RowSel of -1 means nothing is selected, and the inputs are then left untouched.
            if (grdPerPay.Rows.Count > grdPerPay.Rows.Fixed && intCurrentRowIndex != -1)
            {
                txtTRANS_FEECODEPerPay.Value = grdPerPay[intCurrentRowIndex, "TRANS_FEECODE"].ToString();//单据号
                // A blank cell becomes 0 rather than failing conversion, so a row with an empty
                // TRANS_FEEAMNT shows 0.
                txtTRANS_FEEAMNTPerPay.Value = Convert.ToDecimal(
                    string.IsNullOrEmpty(grdPerPay[intCurrentRowIndex, "TRANS_FEEAMNT"].ToString()) ? 0 : grdPerPay[intCurrentRowIndex, "TRANS_FEEAMNT"]);//费用总金额
                txtTRANS_PERPAYAMNTPerPay.Value = Convert.ToDecimal(
                    string.IsNullOrEmpty(grdPerPay[intCurrentRowIndex, "TRANS_PERPAYAMNT"].ToString()) ? 0 : grdPerPay[intCurrentRowIndex, "TRANS_PERPAYAMNT"]);//个人账户支付
            }
        }

        /// <summary>
        /// 个人账户支付Tab页新增按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdNewPerPay_Click(object sender, EventArgs e)
        {
            // Any Tag other than "0" means New mode is idle, so this click enters it; "0" makes
            // the click act as Cancel.
            string value = cmdNewPerPay.Tag.ToString();
            if (value != "0")
            {
                //清空文本框
                foreach (Control ctl in grpPerPayInfo.Controls)
                {
                    // Every input is enabled and emptied: numeric edits become 0 and text boxes
                    // become empty.
                    ctl.Enabled = true;
                    if (ctl is C1.Win.C1Input.C1NumericEdit)
                    {
                        C1.Win.C1Input.C1NumericEdit txtNumeric = (C1.Win.C1Input.C1NumericEdit)ctl;
                        txtNumeric.Value = 0;
                    }
                    if (ctl is C1.Win.C1Input.C1TextBox)
                    {
                        C1.Win.C1Input.C1TextBox txtTextBox = (C1.Win.C1Input.C1TextBox)ctl;
                        txtTextBox.Value = "";
                    }
                }
                // While entering a new row, the grid, Edit and Delete are locked, so the selection
                // and row set cannot change before Save.
                cmdNewPerPay.Tag = "0";
                cmdNewPerPay.Text = "取消[&C]";
                grdPerPay.Enabled = false;
                cmdEditPerPay.Enabled = false;
                cmdDeletePerPay.Enabled = false;
                btnSavePerPay.Enabled = true;
                foreach (Control crtlSON in grpPerPayInfo.Controls)
                {
                    crtlSON.Enabled = true;
                }
            }
            else
            {
                // Cancelling New disables the inputs again and selects the first data row, if one
                // exists.
                foreach (Control crtlSON in grpPerPayInfo.Controls)
                {
                    crtlSON.Enabled = false;
                }
                if (grdPerPay.Rows.Count > grdPerPay.Rows.Fixed)
                {
                    grdPerPay.Select(grdPerPay.Rows.Fixed, grdPerPay.Cols.Fixed);
                }
                cmdNewPerPay.Tag = "1";
                cmdNewPerPay.Text = "新增[&N]";
                grdPerPay.Enabled = true;
                // Edit and Delete are only offered when at least one data row exists.
                if (grdPerPay.Rows.Count > grdPerPay.Rows.Fixed)
                {
                    cmdEditPerPay.Enabled = true;
                    cmdDeletePerPay.Enabled = true;
                }
                else
                {
                    cmdEditPerPay.Enabled = false;
                    cmdDeletePerPay.Enabled = false;
                }
                btnSavePerPay.Enabled = false;
                foreach (Control crtlSON in grpPerPayInfo.Controls)
                {
                    crtlSON.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 个人账户支付Tab页编辑按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdEditPerPay_Click(object sender, EventArgs e)
        {
            // Uses the same Tag protocol as New, where "0" means editing is in progress and the
            // click cancels it.
            string value = cmdEditPerPay.Tag.ToString();
            if (value != "0")//编辑
            {
                // A RowSel below the fixed-row count covers both a header row and -1, so there is
                // no row to edit.
                if (grdPerPay.RowSel < grdPerPay.Rows.Fixed)
                {
                    MessageBox.Show(this, "请选中要编辑的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    grdPerPay.Focus();
                    return;
                }
                cmdEditPerPay.Tag = "0";
                cmdEditPerPay.Text = "取消[&C]";
                grdPerPay.Enabled = false;
                cmdNewPerPay.Enabled = false;
                cmdDeletePerPay.Enabled = false;
                btnSavePerPay.Enabled = true;
                //输入框可用
                foreach (Control ctl in grpPerPayInfo.Controls)
                {
                    ctl.Enabled = true;
                }
            }
            else//取消
            {
                // Cancel only restores enabled states. Typed values stay in the inputs until a
                // selection change refills them from the grid.
                cmdEditPerPay.Tag = "1";
                cmdEditPerPay.Text = "编辑[&E]";
                grdPerPay.Enabled = true;
                cmdNewPerPay.Enabled = true;
                cmdDeletePerPay.Enabled = true;
                btnSavePerPay.Enabled = false;
                foreach (Control crtlSON in grpPerPayInfo.Controls)
                {
                    crtlSON.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 保存时检查输入的个人账户支付数据是否正确
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool CheckPerPayInfo(string value)
        {
            // Checks run in order. The first one that fails shows a message, selects the text of
            // the offending input and returns false.
            if (string.IsNullOrEmpty(txtTRANS_FEECODEPerPay.Text))
            {
                MessageBox.Show(this, "上传单据号不可为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtTRANS_FEECODEPerPay);
                return false;
            }
            // The DefaultZero conversion makes a blank amount count as 0, so an empty total fails
            // this check.
            if (DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_FEEAMNTPerPay.Value) <= 0)
            {
                MessageBox.Show(this, "费用总金额必须大于0", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtTRANS_FEEAMNTPerPay);
                return false;
            }
            // Only a negative personal payment is rejected here, and zero passes.
            if (DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_PERPAYAMNTPerPay.Value) < 0)
            {
                MessageBox.Show(this, "个人账户支付金额不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtTRANS_PERPAYAMNTPerPay);
                return false;
            }
            // For example, a total of 100 with a personal payment of 120 is rejected, while 100
            // and 100 passes.
            if (DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_PERPAYAMNTPerPay.Value) >
                DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_FEEAMNTPerPay.Value))
            {
                MessageBox.Show(this, "个人账户支付金额不能大于费用总金额", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtTRANS_PERPAYAMNTPerPay);
                return false;
            }

            //检查重复录入
            if (!string.IsNullOrEmpty(txtTRANS_FEECODEPerPay.Text.Trim()))
            {
                //单据号，No168
                if (grdPerPay.Rows.Count > grdPerPay.Rows.Fixed)
                {
                    // Scans every data row for the same code. In "update" mode the selected row is
                    // skipped, so an edited row that keeps its own code is not reported. The
                    // comparison succeeds only when the cell holds a string equal to the trimmed
                    // text.
                    for (int i = grdPerPay.Rows.Fixed; i < grdPerPay.Rows.Count; i++)
                    {
                        if (value == "update")//修改待录入项
                        {
                            if (grdPerPay.RowSel != i)
                            {
                                //单行检查(单据号)
                                if (txtTRANS_FEECODEPerPay.Text.Trim().Equals(grdPerPay[i, "TRANS_FEECODE"]))
                                {
                                    MessageBox.Show(this, "单据号重复录入", "提示", MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                    ControlCommon.SelectAllText(txtTRANS_FEECODEPerPay);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            //单行检查(单据号)
                            if (txtTRANS_FEECODEPerPay.Text.Trim().Equals(grdPerPay[i, "TRANS_FEECODE"]))
                            {
                                MessageBox.Show(this, "单据号重复录入", "提示", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                ControlCommon.SelectAllText(txtTRANS_FEECODEPerPay);
                                return false;
                            }
                        }

                    }
                }
                //与数据库中检查重复录入
                if (value != "update" || !txtTRANS_FEECODEPerPay.Text.Trim().Equals(grdPerPay[grdPerPay.RowSel, "TRANS_FEECODE"]))
                {
                    //单据号重复录入检查
                    if (exchangeFacade.IsDanJuHaoExistsPerPay(txtTRANS_FEECODEPerPay.Text.Trim()))
                    {
                        // Reached when the facade reports the code as already stored. That query
                        // runs for new entries, or for edits whose trimmed code differs from the
                        // selected row's cell, so keeping an edited row's code avoids it.
                        MessageBox.Show(this, "该单据号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ControlCommon.SelectAllText(txtTRANS_FEECODEPerPay);
                        return false;
                    }
                }
            }
            // All field, grid and stored-code checks passed.
            return true;
        }

        /// <summary>
        /// 个人账户支付Tab页保存按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSavePerPay_Click(object sender, EventArgs e)
        {
            // New mode is tested first, and the Edit branch runs only when New is not active.
            if (cmdNewPerPay.Tag.ToString() == "0")//新增
            {
                if (!CheckPerPayInfo("new"))
                {
                    return;
                }
                // The handlers are detached so adding the row and changing states does not run
                // them partway through. They are reattached below.
                grdPerPay.SelChange -= grdPerPay_SelChange;
                grdPerPay.CellChanged -= grdPerPay_CellChanged;

                //增加显示行数据
                object[] newRow = new Object[grdPerPay.Cols.Count];//产生新的显示行
                // Values are placed by column position 1 to 3, and index 0 stays null. These
                // positions must line up with the TRANS_FEECODE, TRANS_FEEAMNT and
                // TRANS_PERPAYAMNT columns that the other methods read by name.
                newRow[1] = txtTRANS_FEECODEPerPay.Text;//单据号
                newRow[2] =
                    DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_FEEAMNTPerPay.Value); //费用总金额
                newRow[3] =
                    DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_PERPAYAMNTPerPay.Value); //个人账户支付

                //追加行到网格中
                grdPerPay.AddItem(newRow);

                cmdNewPerPay.Text = "新增[&N]";
                // Tag becomes the integer 1. Its ToString() is "1", which the Tag checks treat as
                // idle.
                cmdNewPerPay.Tag = 1;
                grdPerPay.Enabled = true;
                cmdNewPerPay.Enabled = true;
                cmdEditPerPay.Enabled = true;
                cmdDeletePerPay.Enabled = true;
                btnSavePerPay.Enabled = false;
                foreach (Control crtlSON in grpPerPayInfo.Controls)
                {
                    crtlSON.Enabled = false;
                }
                grdPerPay.SelChange += grdPerPay_SelChange;
                grdPerPay.CellChanged += grdPerPay_CellChanged;


                // Called once with null sender and args after reattaching, so whatever it does
                // also covers the row just added.
                grdPerPay_CellChanged(null, null);
            }
            else if (cmdEditPerPay.Tag.ToString() == "0")//保存
            {
                // "update" makes the duplicate check ignore the selected row and skip the
                // stored-code query when the code is unchanged.
                if (!CheckPerPayInfo("update"))
                {
                    return;
                }
                // The grid was disabled during editing, so RowSel still points at the row being
                // edited. The handlers are detached so the three cell writes below do not fire
                // them one by one.
                grdPerPay.SelChange -= grdPerPay_SelChange;
                grdPerPay.CellChanged -= grdPerPay_CellChanged;

                //修改
                grdPerPay[grdPerPay.RowSel, "TRANS_FEECODE"] = txtTRANS_FEECODEPerPay.Text;//上传单据号
                // The amounts are stored as decimals through DefaultZero, so a blank numeric input
                // is written as 0.
                grdPerPay[grdPerPay.RowSel, "TRANS_FEEAMNT"] =
                    DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_FEEAMNTPerPay.Value); //费用总金额
                grdPerPay[grdPerPay.RowSel, "TRANS_PERPAYAMNT"] =
                    DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_PERPAYAMNTPerPay.Value);//个人账户支付

                cmdEditPerPay.Text = "编辑[&E]";
                // Sets the integer 1 as idle, the same as the New branch, so the "0" tests in both
                // buttons read it as idle.
                cmdEditPerPay.Tag = 1;
                grdPerPay.Enabled = true;
                cmdNewPerPay.Enabled = true;
                cmdEditPerPay.Enabled = true;
                cmdDeletePerPay.Enabled = true;
                btnSavePerPay.Enabled = false;
                foreach (Control ctl in grpPerPayInfo.Controls)
                {
                    ctl.Enabled = false;
                }

                grdPerPay.SelChange += grdPerPay_SelChange;
                grdPerPay.CellChanged += grdPerPay_CellChanged;
                // Invoked once after the edit instead of once per changed cell.
                grdPerPay_CellChanged(null, null);
            }
        }

        /// <summary>
        /// 初始化个人账户支付信息按钮
        /// </summary>
        /// <param name="flag"></param>
        private void initPerPayArea(bool flag)
        {
            // Only Button controls placed directly on the tab page follow flag. Other controls
            // there are left as they are.
            foreach (Control ctl in tabPagePerPay.Controls)
            {
                if ((ctl) is Button)
                {
                    ctl.Enabled = flag;
                }
            }

            //如果新增没有数据，则编辑键和删除键不能使用
            if (grdPerPay.Rows.Count == grdPerPay.Rows.Fixed)
            {
                // With no data rows, Edit and Delete stay off even when flag is true.
                cmdEditPerPay.Enabled = false;
                cmdDeletePerPay.Enabled = false;
            }
            // Save and the inputs always start disabled, so data entry requires New or Edit first.
            btnSavePerPay.Enabled = false;
            foreach (Control ctl in grpPerPayInfo.Controls)
            {
                ctl.Enabled = false;
            }
        }

        #endregion

        #region 去掉省内、省外，直接使用 异地诊治录入

        /// <summary>
        /// 异地诊治记录医院代码下拉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboHospital_SelectedValueChanged(object sender, EventArgs e)
        {
            // The region combo is enabled only for the assignment below and is disabled again at
            // the end of this handler.
            cboLocalOrOtherCities.Enabled = true;
            // A null selection leaves the region value and the name input as they were.
            if (cboHospital.SelectedValue != null)
            {
                // Single quotes are doubled so the code forms a valid DataTable filter literal,
                // e.g. A'B becomes 'A''B'.
                DataRow[] drr = dvOutHospital.Table.Select("MI_CODE='" + cboHospital.SelectedValue.ToString().Replace("'", "''") + "'");
                if (drr.Length > 0)
                {
                    // A code found in the out-of-hospital table selects region value 2, and the
                    // name input follows the hospital combo's enabled state.
                    cboLocalOrOtherCities.SelectedValue = 2;
                    txtOutHospName.Enabled = cboHospital.Enabled;
                }
                else
                {
                    // An unknown code selects value 1, and the name input is cleared and locked.
                    cboLocalOrOtherCities.SelectedValue = 1;
                    txtOutHospName.Value = string.Empty;
                    txtOutHospName.Enabled = false;
                }
            }
            cboLocalOrOtherCities.Enabled = false;
        }


        #endregion
    }
}
