/*
 * Holds the parts of the exchange-info form that lock the detail item fields, filter numeric key
 * input, and run the personal pooled account payment tab. The user adds, edits, deletes and saves
 * payment rows in grdPerPay through the editors in grpPerPayInfo. The Tag of cmdNewPerPay and
 * cmdEditPerPay is "0" while that button's add or edit is open, and any other value when it is
 * idle; btnSavePerPay reads both Tags to choose between inserting and updating. After each change,
 * grdPerPay_CellChanged reloads the editors from the selected row and recomputes the count and
 * amount totals, and FillPerPayInfo copies the grid rows into a DataTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1Report;
using C1.Win.C1Preview;

using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    public partial class InputQiRiExchangeInfoForm : Form
    {
        /// <summary>
        /// Leaves the count and sum fields for items 20 and 21 editable and sets items 22 to 37 to
        /// read-only with a value of 0. Because the locked fields are also reset, none of them
        /// keeps an earlier value the user can no longer change.
        /// </summary>
        private void SetWBDetailInfoEnabled()
        {

            txtItemSum21.ReadOnly = false;
            txtItemCount21.ReadOnly = false;
            txtItemSum20.ReadOnly = false;
            txtItemCount20.ReadOnly = false;

            // Items 22 to 37 follow the same pattern: read-only, then set to 0 for both count and
            // sum.
            txtItemCount22.ReadOnly = true;
            txtItemCount23.ReadOnly = true;
            txtItemCount22.Value = 0;
            txtItemCount23.Value = 0;

            txtItemSum22.ReadOnly = true;
            txtItemSum23.ReadOnly = true;
            txtItemSum22.Value = 0;
            txtItemSum23.Value = 0;

            txtItemCount24.ReadOnly = true;
            txtItemCount25.ReadOnly = true;
            txtItemCount24.Value = 0;
            txtItemCount25.Value = 0;

            txtItemSum24.ReadOnly = true;
            txtItemSum25.ReadOnly = true;
            txtItemSum24.Value = 0;
            txtItemSum25.Value = 0;


            txtItemSum26.ReadOnly = true;
            txtItemCount26.ReadOnly = true;
            txtItemSum26.Value = 0;
            txtItemCount26.Value = 0;

            txtItemSum27.ReadOnly = true;
            txtItemCount27.ReadOnly = true;
            txtItemSum27.Value = 0;
            txtItemCount27.Value = 0;

            txtItemSum28.ReadOnly = true;
            txtItemCount28.ReadOnly = true;
            txtItemSum28.Value = 0;
            txtItemCount28.Value = 0;

            txtItemSum29.ReadOnly = true;
            txtItemCount29.ReadOnly = true;
            txtItemSum29.Value = 0;
            txtItemCount29.Value = 0;

            txtItemSum30.ReadOnly = true;
            txtItemCount30.ReadOnly = true;
            txtItemSum30.Value = 0;
            txtItemCount30.Value = 0;

            txtItemSum31.ReadOnly = true;
            txtItemCount31.ReadOnly = true;
            txtItemSum31.Value = 0;
            txtItemCount31.Value = 0;

            txtItemSum32.ReadOnly = true;
            txtItemCount32.ReadOnly = true;
            txtItemSum32.Value = 0;
            txtItemCount32.Value = 0;

            txtItemSum33.ReadOnly = true;
            txtItemCount33.ReadOnly = true;
            txtItemSum33.Value = 0;
            txtItemCount33.Value = 0;

            txtItemSum34.ReadOnly = true;
            txtItemCount34.ReadOnly = true;
            txtItemSum34.Value = 0;
            txtItemCount34.Value = 0;

            txtItemSum35.ReadOnly = true;
            txtItemCount35.ReadOnly = true;
            txtItemSum35.Value = 0;
            txtItemCount35.Value = 0;

            txtItemSum36.ReadOnly = true;
            txtItemCount36.ReadOnly = true;
            txtItemSum36.Value = 0;
            txtItemCount36.Value = 0;

            txtItemSum37.ReadOnly = true;
            txtItemCount37.ReadOnly = true;
            txtItemSum37.Value = 0;
            txtItemCount37.Value = 0;


        }

        #region 综合科目

        /// <summary>
        /// Lets a key through only if it is a digit or backspace; character codes 48 to 57 are '0'
        /// to '9' and 8 is backspace. Every other key, including '.', '-' and space, is marked
        /// handled and dropped.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocking by default and then allowing the listed codes means an unexpected key is
            // rejected, not accepted.
            e.Handled = true;
            if ((e.KeyChar <= 57 && e.KeyChar >= 48) || e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }
        #endregion

        #region 个人统筹账户支付信息

        /// <summary>
        /// 个人统筹账户支付信息 新增按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdNewPerPay_Click(object sender, EventArgs e)
        {
            // Any Tag other than "0" means no add is open, so this click starts one; a Tag of "0"
            // means the button is showing Cancel and the click abandons the add.
            if (this.cmdNewPerPay.Tag.ToString() != "0")
            {
                foreach (Control con in grpPerPayInfo.Controls)
                {
                    con.Enabled = true;
                    // Clears the editors so a new row starts blank: numeric editors go to 0 and
                    // text boxes to an empty string.
                    if (con is C1.Win.C1Input.C1NumericEdit)
                    {
                        C1.Win.C1Input.C1NumericEdit C1NumericEdit = (C1.Win.C1Input.C1NumericEdit)con;
                        C1NumericEdit.Value = 0;
                    }

                    if (con is C1.Win.C1Input.C1TextBox)
                    {
                        C1.Win.C1Input.C1TextBox textBox = (C1.Win.C1Input.C1TextBox)con;
                        textBox.Value = "";
                    }

                }

                // 新增按钮Tag赋值
                this.cmdNewPerPay.Tag = "0";

                // 新增按钮Text显示
                this.cmdNewPerPay.Text = "取消[&C]";

                //　表格控件
                this.grdPerPay.Enabled = false;

                // 编辑按钮
                this.cmdEditPerPay.Enabled = false;


                // 删除按钮
                this.cmdDeletePerPay.Enabled = false;


                // 保存按钮
                this.btnSavePerPay.Enabled = true;

                foreach (Control con in grpPerPayInfo.Controls)
                {
                    con.Enabled = true;
                }
            }
            else
            {

                // 个人统筹账户支付信息控件禁用
                foreach (Control con in grpPerPayInfo.Controls)
                {

                    // Cancel path: the editors are locked again and the grid becomes the focus of
                    // interaction.
                    con.Enabled = false;
                }

                // 如果表格中有数据信息则那修改之后的数据信息回显
                if (this.grdPerPay.Rows.Count > this.grdPerPay.Rows.Fixed)
                {

                    // Moves the selection to the first data row, so the editors can again show a
                    // row from the grid in place of the abandoned entry.
                    this.grdPerPay.Select(this.grdPerPay.Rows.Fixed, this.grdPerPay.Cols.Fixed);
                }


                // 新增按钮Tag赋值
                this.cmdNewPerPay.Tag = "1";

                // 新增按钮文字显示
                this.cmdNewPerPay.Text = "新增[&N]";

                this.grdPerPay.Enabled = true;

                // Edit and Delete are enabled only when the grid holds at least one data row below
                // its fixed rows.
                if (this.grdPerPay.Rows.Count > this.grdPerPay.Rows.Fixed)
                {
                    this.cmdEditPerPay.Enabled = true;
                    this.cmdDeletePerPay.Enabled = true;
                }
                else
                {
                    this.cmdEditPerPay.Enabled = false;
                    this.cmdDeletePerPay.Enabled = false;
                }

                this.btnSavePerPay.Enabled = false;


                // 禁用个人统筹账户支付信息控件
                foreach (Control con in grpPerPayInfo.Controls)
                {

                    con.Enabled = false;
                }

            }
        }


        /// <summary>
        /// 个人统筹账户支付信息 编辑按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdEditPerPay_Click(object sender, EventArgs e)
        {
            // A Tag other than "0" starts an edit of the selected row; "0" means the button shows
            // Cancel and the click ends the edit without writing to the grid.
            if (this.cmdEditPerPay.Tag.ToString() != "0")
            {
                //校验是否选择了
                if (this.grdPerPay.RowSel < this.grdPerPay.Rows.Fixed)
                {
                    // RowSel below Rows.Fixed means no data row is selected, for example -1, so
                    // there is nothing to edit.
                    MessageBox.Show(this, "请选中要编辑的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.grdPerPay.Focus();
                    return;

                }

                // 编辑按钮Tag赋值
                this.cmdEditPerPay.Tag = "0";

                // 编辑按钮Text显示
                this.cmdEditPerPay.Text = "取消[&C]";

                //　表格控件
                this.grdPerPay.Enabled = false;

                // 新增按钮
                this.cmdNewPerPay.Enabled = false;


                // 删除按钮
                this.cmdDeletePerPay.Enabled = false;


                // 保存按钮
                this.btnSavePerPay.Enabled = true;




                foreach (Control con in grpPerPayInfo.Controls)
                {
                    // The editors already hold the selected row's values, because
                    // grdPerPay_SelChange loads them whenever the selection changes.
                    con.Enabled = true;
                }
            }
            else
            {

                // 编辑按钮Tag赋值
                this.cmdEditPerPay.Tag = "1";

                // 编辑按钮Text显示
                this.cmdEditPerPay.Text = "编辑[&E]";

                //　表格控件
                this.grdPerPay.Enabled = true;

                // 新增按钮
                this.cmdNewPerPay.Enabled = true;

                // 删除按钮
                this.cmdDeletePerPay.Enabled = true;


                // 保存按钮
                this.btnSavePerPay.Enabled = false;


                // 禁用个人统筹账户支付信息控件
                foreach (Control con in grpPerPayInfo.Controls)
                {

                    // Leaving edit mode this way discards whatever was typed; the grid row is
                    // written only by btnSavePerPay_Click.
                    con.Enabled = false;
                }

            }
        }

        /// <summary>
        /// 个人统筹账户支付信息 删除按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdDeletePerPay_Click(object sender, EventArgs e)
        {

            // Deletion acts on the rows whose SelectedColumn check box is ticked, not on the
            // highlighted row.
            int count = 0;
            if (this.grdPerPay.Rows.Count == this.grdPerPay.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            for (int i = this.grdPerPay.Rows.Fixed; i < this.grdPerPay.Rows.Count; i++)
            {
                // Counts ticked rows first, so the user is warned and nothing is removed when none
                // are ticked.
                if (Convert.ToBoolean(this.grdPerPay[i, "SelectedColumn"]))
                {
                    count++;
                }
            }

            if (count == 0)
            {
                MessageBox.Show(this, "请选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.grdPerPay.Focus();
                return;
            }

            // 提示用户是否确认
            if (MessageBox.Show(this, "请确认是否要删除选中的交易信息！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                this.grdPerPay.Focus();
                return;
            }

            // Walks from the last row up so removing a row does not shift rows still to be
            // visited. With rows 1 and 2 ticked, removing 2 and then 1 works; a forward loop would
            // remove 1, move row 2 into slot 1, and skip it.
            for (int i = this.grdPerPay.Rows.Count - 1; i >= this.grdPerPay.Rows.Fixed; i--)
            {

                if (Convert.ToBoolean(this.grdPerPay[i, "SelectedColumn"]))
                {
                    // Removing rows can fire grid events, but the totals are recomputed once below
                    // after all removals.
                    this.grdPerPay.Rows.Remove(i);
                }


            }

            // 赋值金额和人次
            this.SetBillCountAndFeeAmntSumValues("PerPay");
        }


        /// <summary>
        /// 个人统筹账户支付信息 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSavePerPay_Click(object sender, EventArgs e)
        {
            // A New Tag of "0" means insert; otherwise an Edit Tag of "0" means update; if neither
            // is open the click does nothing.
            if (this.cmdNewPerPay.Tag.ToString() == "0")
            {
                // 增加情形
                if (!(CheckPerPayInfo("new")))
                {
                    // The validation has already shown its message and selected the bad field.
                    return;
                }

                // 解除赋值事件
                this.grdPerPay.SelChange -= new EventHandler(grdPerPay_SelChange);
                // Both handlers are detached while the grid is written. Otherwise
                // grdPerPay_SelChange could reload the editors from the grid in the middle of the
                // write and overwrite the values still to be saved.
                this.grdPerPay.CellChanged -= new C1.Win.C1FlexGrid.RowColEventHandler(grdPerPay_CellChanged);

                // 表格中增加一项
                this.grdPerPay.AddItem(new object[]
                    {
                        true,
                        txtTRANS_FEECODEPerPay.Text,
                        DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_FEEAMNTPerPay.Value).ToString(),
                        DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_PERPAYAMNTPerPay.Value).ToString()
                    });


                // 新增按钮Text显示
                this.cmdNewPerPay.Text = "新增[&N]";

                // 新增按钮Tag赋值
                this.cmdNewPerPay.Tag = 1;

                //　表格控件
                this.grdPerPay.Enabled = true;

                // 新增按钮
                this.cmdNewPerPay.Enabled = true;

                // 编辑按钮
                this.cmdEditPerPay.Enabled = true;


                // 删除按钮
                this.cmdDeletePerPay.Enabled = true;


                // 保存按钮
                this.btnSavePerPay.Enabled = false;


                // 禁用个人统筹账户支付信息控件
                foreach (Control con in grpPerPayInfo.Controls)
                {

                    con.Enabled = false;
                }


                this.grdPerPay.SelChange += new EventHandler(grdPerPay_SelChange);
                this.grdPerPay.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(grdPerPay_CellChanged);

                // Called once by hand after the handlers are reattached so the editors and totals
                // reflect the new row.
                grdPerPay_CellChanged(null, null);
            }
            else if (this.cmdEditPerPay.Tag.ToString() == "0")
            {
                // 修改情形
                if (!(CheckPerPayInfo("update")))
                {
                    return;
                }
                // 解除赋值事件
                this.grdPerPay.SelChange -= new EventHandler(grdPerPay_SelChange);
                // Detaching matters most here: the three cells are written one by one, and a
                // change event after the first write would reload the old amounts into the editors
                // before they were copied.
                this.grdPerPay.CellChanged -= new C1.Win.C1FlexGrid.RowColEventHandler(grdPerPay_CellChanged);

                // 更新表格中选中的一项
                this.grdPerPay[this.grdPerPay.RowSel, "TRANS_FEECODE"] = txtTRANS_FEECODEPerPay.Text;
                // Stores decimals here while the insert path stores strings; the totals use
                // Convert.ToDecimal, which accepts both.
                this.grdPerPay[this.grdPerPay.RowSel, "TRANS_FEEAMNT"] = (DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_FEEAMNTPerPay.Value));
                this.grdPerPay[this.grdPerPay.RowSel, "TRANS_PERPAYAMNT"] = (DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_PERPAYAMNTPerPay.Value));

                // 编辑按钮Text显示
                this.cmdEditPerPay.Text = "编辑[&E]";

                // 编辑按钮Tag赋值
                this.cmdEditPerPay.Tag = 1;

                //　表格控件
                this.grdPerPay.Enabled = true;

                // 新增按钮
                this.cmdNewPerPay.Enabled = true;

                // 编辑按钮
                this.cmdEditPerPay.Enabled = true;

                // 删除按钮
                this.cmdDeletePerPay.Enabled = true;

                // 保存按钮
                this.btnSavePerPay.Enabled = false;

                // 禁用个人统筹账户支付信息控件
                foreach (Control con in grpPerPayInfo.Controls)
                {

                    con.Enabled = false;
                }


                this.grdPerPay.SelChange += new EventHandler(grdPerPay_SelChange);
                this.grdPerPay.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(grdPerPay_CellChanged);

                // 触发赋值事件
                grdPerPay_CellChanged(null, null);
            }
        }



        /// <summary>
        /// 设置批量信息中的医保相关的金额统计和人次统计
        /// 暂定该处根据不同的表格来做区分，日后如果提高兼容性的话可能需要拿出来
        /// </summary>
        /// <param name="grd"></param>
        private void SetBillCountAndFeeAmntSumValues(string grd = "notPerPay")
        {
            // For "PerPay" the count is the number of data rows and two separate sums are kept.
            // Any string other than the two handled values leaves every field untouched.
            int billCountSum = 0;
            decimal feeAmntSum = 0;
            decimal perPayAmntSum = 0;
            if (grd == "notPerPay")
            {
                // Adds up Bill_Count and Fee_Amnt over the data rows of grdExchangeInfo.
                for (int k = grdExchangeInfo.Rows.Fixed; k < grdExchangeInfo.Rows.Count; k++)
                {
                    billCountSum += Convert.ToInt32(grdExchangeInfo[k, "Bill_Count"]);
                    feeAmntSum += Convert.ToDecimal(grdExchangeInfo[k, "Fee_Amnt"]);
                }
            }
            else if (grd == "PerPay")
            {
                for (int z = grdPerPay.Rows.Fixed; z < grdPerPay.Rows.Count; z++)
                {
                    feeAmntSum += Convert.ToDecimal(grdPerPay[z, "TRANS_FEEAMNT"]);
                    perPayAmntSum += Convert.ToDecimal(grdPerPay[z, "TRANS_PERPAYAMNT"]);



                }



                // Example: Rows.Count 4 with 1 fixed row gives 3. With fee amounts 100, 50 and 30
                // and personal amounts 20, 0 and 10, txtFeeSumPerPay becomes 30 and
                // txtFeeSumAllPerPay becomes 180.
                this.txtBillCountSumPerPay.Value = grdPerPay.Rows.Count - grdPerPay.Rows.Fixed;
                this.txtFeeSumPerPay.Value = perPayAmntSum;
                this.txtFeeSumAllPerPay.Value = feeAmntSum;
            }


        }

        /// <summary>
        /// 校验个人统筹账户支付信息的信息是否正确
        /// </summary>
        /// <param name="value">记录状态</param>
        /// <returns>校验结果：true通过，false不通过</returns>
        private bool CheckPerPayInfo(string value)
        {
            // 单据号是否为空
            if (string.IsNullOrEmpty(txtTRANS_FEECODEPerPay.Text))
            {
                // Checks run in a fixed order and stop at the first failure, which shows its
                // message, selects the offending field's text and returns false.
                MessageBox.Show(this, "上传单据号不可为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtTRANS_FEECODEPerPay);
                return false;
            }

            // 费用总金额不能小于等于0
            if (DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_FEEAMNTPerPay.Value) <= 0)
            {
                // An empty or unconvertible amount counts as 0 through
                // ConvertObjectToDecimalDefaultZero and is rejected, since the fee total must be
                // greater than 0.
                MessageBox.Show(this, "费用总金额必须大于0", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtTRANS_FEEAMNTPerPay);
                return false;
            }

            // 个人统筹账户支付金额不能小于0
            if (DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_PERPAYAMNTPerPay.Value) < 0)
            {
                // The personal account amount may be 0 but not negative.
                MessageBox.Show(this, "个人账户支付金额不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtTRANS_PERPAYAMNTPerPay);
                return false;
            }
            // 个人统筹账户支付金额不能大于费用总金额
            if (DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_PERPAYAMNTPerPay.Value) > DataConvert.ConvertObjectToDecimalDefaultZero(txtTRANS_FEEAMNTPerPay.Value))
            {
                // Example: a fee of 100 with a personal amount of 120 fails; 100 and 100 passes.
                MessageBox.Show(this, "个人账户支付金额不能大于费用总金额", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtTRANS_PERPAYAMNTPerPay);
                return false;
            }
            // 单据号校验
            if (!string.IsNullOrEmpty(txtTRANS_FEECODEPerPay.Text.Trim()))
            {
                // 单据号与表格重复校验
                if (this.grdPerPay.Rows.Count > this.grdPerPay.Rows.Fixed)
                {
                    // Compares the trimmed code with each grid row. In update mode the row being
                    // edited is skipped, so keeping its own code is not a duplicate.
                    for (int i = this.grdPerPay.Rows.Fixed; i < this.grdPerPay.Rows.Count; i++)
                    {
                        if (value == "update" && this.grdPerPay.RowSel == i)
                        {
                            continue;
                        }
                        // string.Equals(object) is true only when the cell holds a string with the
                        // same characters, so the cell is not trimmed or converted first.
                        if (txtTRANS_FEECODEPerPay.Text.Trim().Equals(this.grdPerPay[i, "TRANS_FEECODE"]))
                        {
                            MessageBox.Show(this, "单据号重复录入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ControlCommon.SelectAllText(txtTRANS_FEECODEPerPay);
                            return false;
                        }

                    }
                }

                // An update that keeps the row's original code skips the existence lookup; a new
                // code, or any insert, is checked through exchangeFacade.IsDanJuHaoExistsPerPay.
                if (value == "update" && txtTRANS_FEECODEPerPay.Text.Trim().Equals(this.grdPerPay[this.grdPerPay.RowSel, "TRANS_FEECODE"]))
                {
                    //相同 不做处理
                }
                else
                {
                    if (exchangeFacade.IsDanJuHaoExistsPerPay(txtTRANS_FEECODEPerPay.Text.Trim()))
                    {
                        MessageBox.Show(this, "该单据号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ControlCommon.SelectAllText(txtTRANS_FEECODEPerPay);
                        return false;
                    }
                }
            }
            // A code made only of spaces passes the first check, and because the trimmed code is
            // empty, both duplicate checks are skipped.
            return true;


        }
        #region 个人统筹账户支付信息

        /// <summary>
        /// 个人统筹账户支付信息 表格行变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdPerPay_SelChange(object sender, EventArgs e)
        {
            // 表格行为0则制空
            if (this.grdPerPay.Rows.Count == this.grdPerPay.Rows.Fixed)
            {
                // An empty grid clears the editors, since there is no row to show.
                this.txtTRANS_FEECODEPerPay.Value = "";
                this.txtTRANS_FEEAMNTPerPay.Value = 0;
                this.txtTRANS_PERPAYAMNTPerPay.Value = 0;
                return;
            }

            int x = this.grdPerPay.RowSel;

            // 行索引为0则制空
            if (x == 0)
            {
                // RowSel 0 is the first fixed row, not data, so the editors are cleared.
                this.txtTRANS_FEECODEPerPay.Value = "";
                this.txtTRANS_FEEAMNTPerPay.Value = 0;
                this.txtTRANS_PERPAYAMNTPerPay.Value = 0;
                return;
            }

            // 当前行有数据且行索引>-1
            if (this.grdPerPay.Rows.Count > this.grdPerPay.Rows.Fixed && x != -1)
            {
                // Copies the selected row into the editors; an amount cell whose text is empty is
                // shown as 0 and not passed to Convert.ToDecimal.
                this.txtTRANS_FEECODEPerPay.Value = this.grdPerPay[x, "TRANS_FEECODE"].ToString();
                this.txtTRANS_FEEAMNTPerPay.Value = Convert.ToDecimal(string.IsNullOrEmpty(this.grdPerPay[x, "TRANS_FEEAMNT"].ToString()) ? 0 : this.grdPerPay[x, "TRANS_FEEAMNT"]);
                this.txtTRANS_PERPAYAMNTPerPay.Value = Convert.ToDecimal(string.IsNullOrEmpty(this.grdPerPay[x, "TRANS_PERPAYAMNT"].ToString()) ? 0 : this.grdPerPay[x, "TRANS_PERPAYAMNT"]);
            }
        }

        /// <summary>
        /// 个人统筹账户支付信息 表格行变更后设置批量明细信息中的申报人次和申报费用金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdPerPay_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Used as the CellChanged handler and also called directly with null arguments, which
            // neither callee reads.
            grdPerPay_SelChange(null, null);
            SetBillCountAndFeeAmntSumValues("PerPay");
        }

        /// <summary>
        /// 设置统筹账户支付信息TabPage显示
        /// </summary>
        /// <param name="visible">true可见，false不可见</param>
        private void SetTabPagePerPayVisible(bool visible)
        {
            // Only hides: the page is removed when visible is false and it is still present, so
            // repeated calls are harmless, and passing true changes nothing here.
            if (!visible && tabFeeDetail.TabPages.Contains(tabPagePerPay))
            {
                tabFeeDetail.TabPages.Remove(tabPagePerPay);
            }
        }

        /// <summary>
        /// 填充个人统筹账户支付信息
        /// </summary>
        /// <returns></returns>
        private DataTable FillPerPayInfo()
        {
            // Builds a "PerPay" table with the code and two decimal amount columns and copies
            // every data row of grdPerPay into it in grid order.
            using (DataTable dt = new DataTable("PerPay"))
            {
                //  单据号TRANS_FEECODE		string
                dt.Columns.Add(new DataColumn("TRANS_FEECODE", typeof(string)));

                //  费用金额小计TRANS_FEEAMNT		decimal
                dt.Columns.Add(new DataColumn("TRANS_FEEAMNT", typeof(Decimal)));
                //  个人账户金额小计TRANS_PERPAYAMNT		decimal

                dt.Columns.Add(new DataColumn("TRANS_PERPAYAMNT", typeof(Decimal)));
                // Fixed rows are skipped, so an empty grid gives a table with columns and no rows.
                for (int i = this.grdPerPay.Rows.Fixed; i < this.grdPerPay.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["TRANS_FEECODE"] = this.grdPerPay[i, "TRANS_FEECODE"];
                    dr["TRANS_FEEAMNT"] = this.grdPerPay[i, "TRANS_FEEAMNT"];
                    dr["TRANS_PERPAYAMNT"] = this.grdPerPay[i, "TRANS_PERPAYAMNT"];
                    dt.Rows.Add(dr);
                }

                return dt;
            }
        }
        #endregion





        #endregion

    }
}
