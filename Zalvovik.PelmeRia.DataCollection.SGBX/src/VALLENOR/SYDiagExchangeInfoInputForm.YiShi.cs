/*
 * Keeps a grid of YiShi items for one exchange record in step with a group of input controls, and
 * sums twenty fee fields into `summary`. `DisplayYiShi` loads the grid from the facade by serial
 * number, and `grdYiShi_SelChange` copies the selected row into the inputs. The New and Edit
 * buttons switch between normal mode and an input mode, recording the mode as the string "0" in
 * their `Tag`. `btn_Yishi_Save_Click` reads those tags to decide whether to append a row or
 * overwrite the selected one. Grid event handlers are detached while the code writes to the grid,
 * then reattached and run once by hand, and totals are recalculated after each save or delete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1Input;
using C1.Win.C1List;
using C1.Win.C1FlexGrid;

using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    public partial class SYDiagExchangeInfoInputForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 计算个项目金额合计数
        /// </summary>
        private void CalcSumOfItems()
        {
            // Adds up the twenty fee controls, for example 120.5 in one, 30 in another and the
            // rest converted to zero gives 150.5; any exception is only logged.
            try
            {
                // Resetting first means `summary` is left at 0, not at an old total, if a
                // conversion below throws.
                summary = 0;
                summary = DataConvert.ConvertObjectToDecimalDefaultZero(txtXiYaoFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtZhongChengYao.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtJianChaFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtZhiLiaoFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtHuaYanFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtCaiLiaoFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtQiTa.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtChuangWeiFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtZhenLiaoFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtPeiChuangFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtShouShuFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtJieShengFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtKongTiaoFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtMaZuiFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtZhongCaoYao.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtShuXueFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtQuNuanFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtShuYangFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtHuLiFei.Value)
                    + DataConvert.ConvertObjectToDecimalDefaultZero(txtYiShiFeeSum.Value);
            }
            catch (Exception e)
            {
                ExceptionManager.OutPutLog(e);
            }
        }

        /// <summary>
        /// Turns all four YiShi action buttons on or off together.
        /// </summary>
        public void setYiShiBtn (bool flag)
        {
            btn_Yishi_Del.Enabled = flag;
            btn_Yishi_Edit.Enabled = flag;
            btn_Yishi_New.Enabled = flag;
            btn_Yishi_Save.Enabled = flag;
        }

        /// <summary>
        /// Only these four input controls are switched here; `ClearYiShi` callers enable them,
        /// write values, then disable them again.
        /// </summary>
        public void setYiShiFlag(bool flag)
        {
            cboHosp.Enabled = flag;
            txtCount.Enabled = flag;
            cboYiShi.Enabled = flag;
            chkShowAllYiShi.Enabled = flag;
        }

        /// <summary>
        /// A selected value of -1 leaves the combos with no selection, and count and amount return
        /// to their defaults of "1" and "0".
        /// </summary>
        public void ClearYiShi()
        {
            cboHosp.SelectedValue = -1;
            txtCount.Value = "1";
            txtSum.Value = "0";
            cboYiShi.SelectedValue = -1;
            chkShowAllYiShi.Checked = false;
        }

        public void DisplayYiShi(string exchangeSN)
        {
            // Setting `Rows.Count` to the fixed count removes every data row but keeps the header
            // rows, so old items never mix with the new load.
            int fixedRowCount = grdYiShi.Rows.Fixed;
            grdYiShi.Rows.Count = fixedRowCount;

            DataSet datasetYiShi = gssyexchangefacade.GetYiShiItemBySN(exchangeSN);

            // The grid is filled only when the first table has at least one row, so a null or
            // empty result leaves just the header.
            if (datasetYiShi != null && datasetYiShi.Tables.Count > 0 && datasetYiShi.Tables[0].Rows.Count > 0)
            {
                ControlCommon.FillGrid(grdYiShi, datasetYiShi.Tables[0]);
            }
            // Selecting the first data cell is meant to drive `grdYiShi_SelChange`, which fills
            // the inputs from that row.
            if (grdYiShi.Rows.Count > fixedRowCount)
            {
                grdYiShi.Select(fixedRowCount, grdYiShi.Cols.Fixed);
            }
            else
            {
                // With no rows the inputs are unlocked only long enough to be cleared, then locked
                // again.
                setYiShiFlag(true);
                ClearYiShi();
                setYiShiFlag(false);
            }
        }

        private void grdYiShi_SelChange(object sender, EventArgs e)
        {
            // An empty grid clears the inputs instead of reading from a row that does not exist.
            if (grdYiShi.Rows.Count == grdYiShi.Rows.Fixed)
            {
                ClearYiShi();
                return;
            }

            int iRow = grdYiShi.RowSel;
            // Row 0 is the header, so a header or negative selection loads nothing.
            if (iRow <= 0)
            {
                return;
            }

            // Assumes `cboHosp` is bound to a `DataView`; the always-true filter removes any
            // earlier filter so the stored organisation code can be found.
            DataView dataView = (DataView)cboHosp.DataSource;
            dataView.RowFilter = "1=1";
            // Unchecking raises `chkShowAllYiShi_CheckedChanged`, which restores the default item
            // list before the stored item is looked up.
            chkShowAllYiShi.Checked = false;



            // Controls must be enabled while their values are set; they are locked again at the
            // end.
            setYiShiFlag(true);

            txtCount.ReadOnly = false;
            txtSum.ReadOnly = false;
            txtSum.Enabled = true;





            txtCount.Value = Convert.ToString(grdYiShi[iRow, "BILL_COUNT"]);			//数量
            cboHosp.SelectedValue = Convert.ToString(grdYiShi[iRow, "Medi_Org"]);			//单位编号
            // The handler is detached so that selecting the stored item does not run `CalYiShiSum`
            // and replace the saved amount loaded below.
            cboYiShi.SelectedValueChanged -= new EventHandler(cboYiShi_SelectedValueChanged);
            cboYiShi.SelectedValue = Convert.ToString(grdYiShi[iRow, "MEDICALSERVICECHARGE"]);			//项目

            // If the stored item is missing from the current list, checking show-all binds the
            // full `dtYSFWF` table and the lookup is repeated.
            if (cboYiShi.SelectedIndex < 0)
            {
                chkShowAllYiShi.Checked = true;
                cboYiShi.SelectedValue = Convert.ToString(grdYiShi[iRow, "MEDICALSERVICECHARGE"]);
            }





            cboYiShi.SelectedValueChanged += new EventHandler(cboYiShi_SelectedValueChanged);
            // The amount is written after the handler is reattached, so the grid's `FEE_AMNT` is
            // what ends up displayed.
            txtSum.Value = Convert.ToString(grdYiShi[iRow, "FEE_AMNT"]);           //金额
            //不允许修改文本框中的值。
            txtSum.Enabled = false;

            setYiShiFlag(false);
        }


        /// <summary>
        /// 支持模糊输入
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void cboHosp_KeyUp(object sender, KeyEventArgs e)
        {
            // Other senders are ignored; matching uses the typed text against the code, name,
            // short name and input-method columns.
            C1.Win.C1List.C1Combo cbo = sender as C1.Win.C1List.C1Combo;
            if (cbo != null)
            {
                C1Extension.MatchCboByTextOnKeyUp(cbo, e, "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD");
            }
        }

        private void chkShowAllYiShi_CheckedChanged(object sender, EventArgs e)
        {
            // Checked binds every row of `dtYSFWF` to `cboYiShi`; unchecked hands the list back to
            // `reSetYSFWF`.
            if (chkShowAllYiShi.Checked)
            {


                ControlCommon.BindingDataTableToComboBox(dtYSFWF, cboYiShi, "ITEM_NAME", "ITEM_SN");


            }
            else
            {
                reSetYSFWF();
            }
        }

        private void cboHosp_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changing the organisation resets the item list before the amount is recalculated.
            reSetYSFWF();
            CalYiShiSum();
        }

        private void btn_Yishi_New_Click(object sender, EventArgs e)
        {
            ClearYiShi();
            setYiShiFlag(true);

            // A `Tag` of "0" means New mode is already active, so this click acts as Cancel; any
            // other value starts a new entry.
            string _btn_Yishi_New = btn_Yishi_New.Tag.ToString();
            if (!_btn_Yishi_New.Equals("0"))
            {
                foreach (Control control in grpYishiInput.Controls)
                {
                    control.Enabled = true;
                    // Numeric edits are reset to 0 and text boxes to empty, so no value from the
                    // previously shown row is carried into the new item.
                    if (control is C1.Win.C1Input.C1NumericEdit)
                    {
                        C1.Win.C1Input.C1NumericEdit temp = (C1.Win.C1Input.C1NumericEdit)control;
                        temp.Value = 0;
                    }
                    if (control is C1.Win.C1Input.C1TextBox)
                    {
                        C1.Win.C1Input.C1TextBox temp = (C1.Win.C1Input.C1TextBox)control;
                        temp.Value = "";
                    }
                }

                // Entering New mode relabels the button as Cancel and locks the grid, Edit and
                // Delete so only Save can finish the entry.
                btn_Yishi_New.Tag = "0";
                btn_Yishi_New.Text = "取消[&C]";
                grdYiShi.Enabled = false;
                btn_Yishi_Edit.Enabled = false;
                btn_Yishi_Del.Enabled = false;
                btn_Yishi_Save.Enabled = true;

                foreach (Control control in grpYishiInput.Controls)
                {
                    control.Enabled = true;
                }

                cboHosp.Enabled = true;
                cboYiShi.Enabled = true;

                // Only when both combos have a selection and `cboLocalOrOtherCities` holds "1" is
                // `cboHosp` preset from `cboHospital`.
                if (cboHospital.SelectedIndex != -1 && cboLocalOrOtherCities.SelectedIndex != -1)
                {
                    if (cboLocalOrOtherCities.SelectedValue.Equals(1.ToString()))
                    {
                        cboHosp.SelectedValue = cboHospital.SelectedValue;
                    }
                }
            }
            else
            {
                // Cancel locks the inputs and reselects the first data row, so the inputs show a
                // saved row again.
                foreach (Control control in grpYishiInput.Controls)
                {
                    control.Enabled = false;
                }
                if (grdYiShi.Rows.Count > grdYiShi.Rows.Fixed)
                {
                    grdYiShi.Select(grdYiShi.Rows.Fixed, grdYiShi.Cols.Fixed);
                }

                btn_Yishi_New.Tag = "1";
                btn_Yishi_New.Text = "新增[&N]";
                grdYiShi.Enabled = true;

                // Edit and Delete come back only if there is at least one data row to act on.
                if (grdYiShi.Rows.Count > grdYiShi.Rows.Fixed)
                {
                    btn_Yishi_Edit.Enabled = true;
                    btn_Yishi_Del.Enabled = true;
                }
                else
                {
                    btn_Yishi_Edit.Enabled = false;
                    btn_Yishi_Del.Enabled = false;
                }
                btn_Yishi_Save.Enabled = false;

                foreach (Control control in grpYishiInput.Controls)
                {
                    control.Enabled = false;
                }
            }

            // In both branches the amount box ends disabled.
            txtSum.Enabled = false;
        }

        private void btn_Yishi_Del_Click(object sender, EventArgs e)
        {
            int selectItemCount = 0;
            // An empty grid has nothing to delete, and the user is told before any row check.
            if (grdYiShi.Rows.Count == grdYiShi.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要删除的数据！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            // Counts the rows ticked in `SelectedColumn`; zero ticks stops with a prompt before
            // the confirmation dialog.
            for (int i = grdYiShi.Rows.Fixed; i < grdYiShi.Rows.Count; i++)
            {
                if (Convert.ToBoolean(grdYiShi[i, "SelectedColumn"]))
                {
                    selectItemCount++;
                }
            }
            if (selectItemCount == 0)
            {
                MessageBox.Show(this, "请选择要删除的数据！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                grdYiShi.Focus();
                return;
            }

            if (MessageBox.Show(this, "请确认是否要删除选中的交易信息！", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                grdYiShi.Focus();
                return;
            }

            // Rows are removed from the bottom up so that later indices do not shift: with rows 1
            // and 2 ticked, removing 1 first would move row 2 to index 1 and skip it.
            for (int j = grdYiShi.Rows.Count - 1; j >= grdYiShi.Rows.Fixed; j--)
            {
                if (Convert.ToBoolean(grdYiShi[j, "SelectedColumn"]))
                {
                    grdYiShi.Rows.Remove(j);
                }
            }
            // Called by hand so the inputs show the row now selected, or are cleared if the grid
            // is empty.
            grdYiShi_SelChange(null, null);
            //加载完数据后设置费用清单统计中[Bill_count]和[Fee_Amnt]两个列的合计值。
            SetBillCountAndFeeAmntSumValues();
        }

        private void btn_Yishi_Edit_Click(object sender, EventArgs e)
        {
            // Editing needs a data row; an empty grid or a header selection returns without
            // changing the mode.
            if (grdYiShi.Rows.Count == grdYiShi.Rows.Fixed)
            {
                return;
            }

            int iRow = grdYiShi.RowSel;
            if (iRow == 0)
            {
                return;
            }

            // A `Tag` of "0" means Edit mode is active, so this click cancels it.
            string tag = btn_Yishi_Edit.Tag.ToString();
            if (!tag.Equals("0"))
            {
                if (grdYiShi.RowSel < grdYiShi.Rows.Fixed)
                {
                    MessageBox.Show(this, "请选中要编辑的数据！", "提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                    grdYiShi.Focus();
                    return;
                }

                // Entering Edit mode locks the grid and the New and Delete buttons so the selected
                // row cannot change before Save.
                btn_Yishi_Edit.Tag = "0";
                btn_Yishi_Edit.Text = "取消[&C]";
                grdYiShi.Enabled = false;
                btn_Yishi_New.Enabled = false;
                btn_Yishi_Del.Enabled = false;
                btn_Yishi_Save.Enabled = true;

                foreach (Control control in grpYishiInput.Controls)
                {
                    control.Enabled = true;
                }

                cboHosp.Enabled = true;
                cboYiShi.Enabled = true;
            }
            else
            {
                // Cancelling restores the buttons and reloads the inputs from the selected row
                // through `grdYiShi_SelChange`, discarding unsaved changes.
                btn_Yishi_Edit.Tag = "1";
                btn_Yishi_Edit.Text = "编辑[&E]";
                grdYiShi.Enabled = true;
                btn_Yishi_New.Enabled = true;
                btn_Yishi_Del.Enabled = true;
                btn_Yishi_Save.Enabled = false;

                foreach (Control control in grpYishiInput.Controls)
                {
                    control.Enabled = false;
                }
                grdYiShi_SelChange(null, null);
            }

            txtSum.Enabled = false;
        }

        private bool CheckYiShiInfo(string value)
        {
            // Checks run in order and stop at the first failure, selecting the text of the control
            // at fault.
            if (cboHosp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择定点医疗机构", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(cboHosp);
                return false;
            }
            if (cboYiShi.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择医事服务费", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(cboYiShi);
                return false;
            }
            // These two checks reject only negative values; empty or zero input is caught, for the
            // count, by the integer check below.
            if (DataConvert.ConvertObjectToDecimalDefaultZero(txtCount.Text) < 0)
            {
                MessageBox.Show(this, "数量不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtCount);
                return false;
            }
            if (DataConvert.ConvertObjectToDecimalDefaultZero(txtSum.Text) < 0)
            {
                MessageBox.Show(this, "金额不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtSum);
                return false;
            }
            int count;
            // The count must parse as an integer above zero, so "2.5", "0" and "-1" are all
            // refused.
            if (!int.TryParse(txtCount.Text, out count) || count <= 0)
            {
                MessageBox.Show(this, "数量应为整数且不为0", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtCount);
                return false;
            }

            return true;
        }

        private void btn_Yishi_Save_Click(object sender, EventArgs e)
        {
            // New mode is checked first; if neither tag is "0", no row changes and only the totals
            // are recalculated.
            if (btn_Yishi_New.Tag.ToString() == "0")
            {
                if (!CheckYiShiInfo("new"))
                {
                    return;
                }

                // Handlers are detached so that adding the row does not run `grdYiShi_SelChange`
                // while the new values are being placed.
                this.grdYiShi.SelChange -= new System.EventHandler(this.grdYiShi_SelChange);
                this.grdYiShi.CellChanged -= new C1.Win.C1FlexGrid.RowColEventHandler(this.grdYiShi_CellChanged);
                // The row array matches the grid's column count; positions 2 to 7 must line up
                // with the grid's column order.
                object[] newYiShiItem = new object[grdYiShi.Cols.Count];

                newYiShiItem[2] = cboHosp.SelectedValue;
                newYiShiItem[3] = cboYiShi.SelectedValue;
                // Falls back to the combo's text when no text is selected, so the name column is
                // not left empty.
                newYiShiItem[4] = (string.IsNullOrEmpty(cboHosp.SelectedText)) ? cboHosp.Text : cboHosp.SelectedText;//医药机构名字
                newYiShiItem[5] = cboYiShi.SelectedText;//项目名字
                newYiShiItem[6] = DataConvert.ConvertObjectToDecimalDefaultZero(txtCount.Text);
                newYiShiItem[7] = DataConvert.ConvertObjectToDecimalDefaultZero(txtSum.Text);


                grdYiShi.AddItem(newYiShiItem);
                btn_Yishi_New.Text = "新增[&N]";
                // An int is stored, but `ToString` gives "1", so the string tests on `Tag` still
                // see normal mode.
                btn_Yishi_New.Tag = 1;

                grdYiShi.Enabled = true;
                btn_Yishi_New.Enabled = true;
                btn_Yishi_Edit.Enabled = true;
                btn_Yishi_Del.Enabled = true;
                btn_Yishi_Save.Enabled = false;

                foreach (Control control in grpYishiInput.Controls)
                {
                    control.Enabled = false;
                }

                this.grdYiShi.SelChange += new System.EventHandler(this.grdYiShi_SelChange);
                this.grdYiShi.CellChanged+=new RowColEventHandler(grdYiShi_CellChanged);
                // After the handlers are reattached, this call runs `grdYiShi_SelChange` once so
                // the inputs match the current selection.
                grdYiShi_CellChanged(null,null);
            }
            else if (btn_Yishi_Edit.Tag.ToString() == "0")
            {
                if (!CheckYiShiInfo("update"))
                {
                    return;
                }

                this.grdYiShi.SelChange -= new System.EventHandler(this.grdYiShi_SelChange);
                this.grdYiShi.CellChanged -= new C1.Win.C1FlexGrid.RowColEventHandler(this.grdYiShi_CellChanged);
                // Edit mode overwrites the selected row by column name, using the same conversions
                // as a new row.
                grdYiShi[grdYiShi.RowSel, "Medi_Org"] = cboHosp.SelectedValue;//单位编号
                grdYiShi[grdYiShi.RowSel, "Medi_Org_Name"] = cboHosp.Text;//医药机构名字
                grdYiShi[grdYiShi.RowSel, "MEDICAL_Name"] = cboYiShi.Text;//目名字
                grdYiShi[grdYiShi.RowSel, "MEDICALSERVICECHARGE"] = cboYiShi.SelectedValue;//项目编码
                grdYiShi[grdYiShi.RowSel, "BILL_COUNT"] = DataConvert.ConvertObjectToDecimalDefaultZero(txtCount.Text);//数量
                grdYiShi[grdYiShi.RowSel, "FEE_AMNT"] = DataConvert.ConvertObjectToDecimalDefaultZero(txtSum.Text);

                btn_Yishi_Edit.Text = "编辑[&E]";
                btn_Yishi_Edit.Tag = 1;

                grdYiShi.Enabled = true;
                btn_Yishi_New.Enabled = true;
                btn_Yishi_Edit.Enabled = true;
                btn_Yishi_Del.Enabled = true;
                btn_Yishi_Save.Enabled = false;

                foreach (Control control in grpYishiInput.Controls)
                {
                    control.Enabled = false;
                }

                this.grdYiShi.SelChange += new System.EventHandler(this.grdYiShi_SelChange);
                this.grdYiShi.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdYiShi_CellChanged);
                grdYiShi_CellChanged(null,null);
            }

            //加载完数据后设置费用清单统计中[Bill_count]和[Fee_Amnt]两个列的合计值。
            SetBillCountAndFeeAmntSumValues();
        }

        private void grdYiShi_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Any cell change reloads the inputs from the selected row.
            grdYiShi_SelChange(null,null);
        }


        private void cboYiShi_SelectedValueChanged(object sender, EventArgs e)
        {
            // Choosing another item recalculates the amount through `CalYiShiSum`.
            CalYiShiSum();
        }

        private void txtCount_TextChanged(object sender, EventArgs e)
        {
            // Every change to the count text triggers a recalculation of the amount.
            CalYiShiSum();
        }
    }
}
