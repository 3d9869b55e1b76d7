/*
 * Maintains one parameter type, "OFFICORPLATEFEERATE", whose rows pair a start month with a rate,
 * through paramFacade: Query loads the rows into the grid, and selecting a grid row copies its
 * values into the two edit boxes. opStatus records whether the form is idle, adding or editing.
 * New and Modify each act as a toggle that enters or cancels a mode, saving the boxes' text in
 * their Tag to restore it on cancel, while ReverseControl flips the other buttons. Save validates,
 * checks that the month does or does not already exist as the mode requires, writes one row,
 * resets the buttons to idle and reloads. Months are shown as yyyy-MM but passed to the facade as
 * yyyyMM.
 */
using System;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using System.Windows.Forms;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.ParameterSet
{
    /// <summary>
    /// ParamOffiCorpLateFeeRateForm 的摘要说明。
    /// </summary>
    public partial class ParamOffiCorpLateFeeRateForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ParamOffiCorpLateFeeRateForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        #region 事件
        /// <summary>
        /// 退出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParamBaseRateForm_Load(object sender, System.EventArgs e)
        {
            // Removes the data rows and keeps the fixed header rows, then puts the form in the
            // idle mode that the New and Modify toggles test for.
            grdParameters.Rows.Count = grdParameters.Rows.Fixed;
            txtStartMonth.Value = "";
            txtRateOfCorp.Value = 0;
            opStatus = OpStatus.opNone;
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdQuery_Click(object sender, System.EventArgs e)
        {
            RefreshData();
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdNew_Click(object sender, System.EventArgs e)
        {
            // The first press enters add mode and the second cancels it. The else branch only runs
            // in add mode, because Modify disables New while editing, so the Tag values read there
            // were stored here.
            if (this.opStatus == OpStatus.opNone)
            {
                this.opStatus = OpStatus.opAddNew;
                cmdNew.Text = "取消[&C]";
                txtStartMonth.Tag = this.txtStartMonth.Text;
                txtRateOfCorp.Tag = this.txtRateOfCorp.Text;
                txtStartMonth.Value = "";
                // The rate is left empty rather than zero, so CheckData's null check makes the
                // user type a rate before saving.
                txtRateOfCorp.Value = null;
                txtStartMonth.Focus();
            }
            else
            {
                opStatus = OpStatus.opNone;
                cmdNew.Text = "新增[&N]";
                txtStartMonth.Text = txtStartMonth.Tag.ToString();
                txtRateOfCorp.Text = txtRateOfCorp.Tag.ToString();
            }
            // Modify is disabled while adding, so only one mode can be active at a time.
            // Cancelling flips it back.
            cmdModify.Enabled = !cmdModify.Enabled;
            ReverseControl();
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdModify_Click(object sender, System.EventArgs e)
        {
            // A row count equal to the fixed count means the grid holds no data rows.
            if (this.grdParameters.Rows.Count == this.grdParameters.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要修改的数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Row 0 is the header row, so it is not a data row that can be edited.
            if (this.grdParameters.RowSel == 0)
            {
                MessageBox.Show(this, "请选择要修改的数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Only the rate becomes editable. The start month stays as copied from the selected
            // row, so Save looks up and writes that same month.
            if (this.opStatus == OpStatus.opNone)
            {
                this.opStatus = OpStatus.opEdit;
                txtRateOfCorp.Tag = txtRateOfCorp.Text;
                txtRateOfCorp.SelectAll();
                txtRateOfCorp.Focus();
                cmdModify.Text = "取消[&C]";
            }
            else
            {
                opStatus = OpStatus.opNone;
                cmdModify.Text = "修改[&M]";
                txtRateOfCorp.Text = txtRateOfCorp.Tag.ToString();
            }
            cmdNew.Enabled = !cmdNew.Enabled;
            ReverseControl();
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdDelete_Click(object sender, System.EventArgs e)
        {
            // Deleting is keyed on the month text, so an empty box is treated the same as an empty
            // grid.
            if (this.grdParameters.Rows.Count == this.grdParameters.Rows.Fixed || this.txtStartMonth.Text.Trim() == "")
            {
                MessageBox.Show(this, "没有要删除的数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.grdParameters.RowSel == 0)
            {
                MessageBox.Show(this, "请选择要删除的数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //二次确认
            if (MessageBox.Show(this, "是否要删除起始年月" + txtStartMonth.Text + "的公费医疗补充保险缴费比例？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The hyphen is removed to match the stored key, so "2005-07" is passed as
                // "200507".
                bool isDeleteSuccess = paramFacade.DeleteParameter(txtStartMonth.Text.Trim().Replace("-", ""), "OFFICORPLATEFEERATE");
                if (!isDeleteSuccess)
                {
                    MessageBox.Show(this, "没能成功删除", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(this, "删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshData();
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            // Save does nothing unless New or Modify has put the form in a mode first.
            if (this.opStatus == OpStatus.opNone)
            {
                return;
            }
            if (CheckData() == false)
            {
                return;
            }
            //检测是否已经存在起始时间
            DataSet ds = paramFacade.GetParameter(txtStartMonth.Text.Trim().Replace("-",""), "OFFICORPLATEFEERATE");
            // An add must not find the month already stored, and an edit must find it. Both modes
            // write through the same UpdateParameter call below.
            if (this.opStatus == OpStatus.opAddNew)
            {
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    MessageBox.Show(this, txtStartMonth.Text + "的公费医疗补充保险缴费比例已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else if (this.opStatus == OpStatus.opEdit)
            {
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "异常!不存在" + txtStartMonth .Text+ "的公费医疗补充保险缴费比例", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            //后台保存代码============================================================================================

            ParamInfo paramInfo = new ParamInfo();
            // Builds a one-row table holding the month key, the rate text (for example "12.50", in
            // the box's ####0.00 format) and the current operator id, then hands it to the facade.
            paramInfo.setNewRow();
            paramInfo.setTime(txtStartMonth.Text.Replace("-",""));
            paramInfo.setParam1(txtRateOfCorp.Text.Trim());
            
            paramInfo.setOPERATOR(OperatorInfo.OperatorId);
            paramInfo.addNewRow();
            DataTable dt = paramInfo.getDataTable();
            paramFacade.UpdateParameter(dt, "OFFICORPLATEFEERATE");
            //界面处理
            this.grdParameters.Enabled = true;
            // Sets every button to its idle state directly instead of toggling. This restores the
            // baseline that later ReverseControl flips start from.
            cmdQuery.Enabled = true;
            cmdNew.Enabled = true;
            cmdModify.Enabled = true;
            cmdDelete.Enabled = true;
            cmdSave.Enabled = false;
            cmdExit.Enabled = true;
            cmdNew.Text = "新增[&N]";
            cmdModify.Text = "修改[&M]";
            txtRateOfCorp.ReadOnly = true;
            this.opStatus = OpStatus.opNone;
            //刷新
            RefreshData();
        }
        #endregion
        #region 方法
        /// <summary>
        /// 刷新
        /// </summary>
        private void RefreshData()
        {
            //清空数据
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.ClearC1FlexGrid(this.grdParameters);
            //查询界面
            DataSet dataSetParameters = paramFacade.GetParameterDataSet("OFFICORPLATEFEERATE");
            // A null DataSet, a DataSet with no tables and an empty first table all lead to the
            // "no data" message, and the grid stays cleared.
            if (dataSetParameters != null && dataSetParameters.Tables.Count > 0 && dataSetParameters.Tables[0].Rows.Count > 0)
            {
                FillFlexGridWithDataSet(this.grdParameters, dataSetParameters.Tables[0]);
            }
            else
            {
                MessageBox.Show(this, "没有数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }     
        }

        /// <summary>
        /// 界面数据验证
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            //是否为空验证
            if (this.txtStartMonth.ValueIsDbNull || DataVerify.DateVerify(this.txtStartMonth.Text + "-01", "1900-01-01", "3000-01-01", enumDateType.day) > 0)
            {
                // Reached when the month is empty, or when DataVerify.DateVerify returns a
                // positive result for the month with "-01" appended. For example, "2005-07" is
                // checked as "2005-07-01" against the 1900-01-01 to 3000-01-01 range.
                MessageBox.Show(this, "请录入起始年月！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtStartMonth.SelectAll();
                this.txtStartMonth.Focus();
                return false;
            }
            if (this.txtRateOfCorp.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入单位缴纳比例！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtRateOfCorp.SelectAll();
                this.txtRateOfCorp.Focus();
                return false; ;
            }
            // The accepted range is 0 up to but not including 1000. So 999.99 and 0 pass, while
            // 1000 and -0.01 are rejected.
            if (Convert.ToDecimal(this.txtRateOfCorp.Value) >= 1000 || Convert.ToDecimal(this.txtRateOfCorp.Value) < 0)
            {
                MessageBox.Show(this, "单位缴纳比例超出外围！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtRateOfCorp.SelectAll();
                this.txtRateOfCorp.Focus();
                return false; ;
            }
            return true;
        }
        /// <summary>
        /// 给FlexGrid赋值
        /// </summary>
        /// <param name="flex">FlexGrid对象</param>
        /// <param name="dt">DataTable对象</param>
        private void FillFlexGridWithDataSet(C1.Win.C1FlexGrid.C1FlexGrid flex, DataTable dt)
        {
            // n is taken from the DataTable. Grid rows are offset by the fixed count, so data row
            // i goes to grid row i + rowFixed.
            int n = dt.Rows.Count;
            int rowFixed = flex.Rows.Fixed;
            // The handler is detached around the fill so that adding rows does not keep copying
            // values into the edit boxes.
            flex.Rows.Count = flex.Rows.Fixed;
            //先清空数据，对应列数据
            this.grdParameters.SelChange -= new EventHandler(grdParameters_SelChange);
            for (int i = 0; i < n; i++)
            {
                flex.Rows.Add();
                flex.Rows[i + rowFixed]["StartMonth"] = dt.Rows[i]["StartMonth"];
                // The source column "Rate" is stored in the grid column named "RateOfCorp", which
                // grdParameters_SelChange reads back.
                flex.Rows[i + rowFixed]["RateOfCorp"] = dt.Rows[i]["Rate"];
            }
            flex.AutoSizeCols();
            this.grdParameters.SelChange += new EventHandler(grdParameters_SelChange);
            // The handler is attached again before this call, so selecting the first data row goes
            // through grdParameters_SelChange.
            flex.Select(1, 1);
        }
        /// <summary>
        /// 焦点移动到特定行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdParameters_SelChange(object sender, System.EventArgs e)
        { 
            // With no data rows or the header row selected there is nothing to copy, so the edit
            // boxes keep their current contents.
            if (this.grdParameters.Rows.Count == this.grdParameters.Rows.Fixed)
            {
                return;
            }
            int rowSel = this.grdParameters.RowSel;
            if (rowSel == 0)
            {
                return;
            }
            string monthTemp= this.grdParameters.Rows[rowSel]["StartMonth"].ToString();
            // The stored month must be at least six characters in yyyyMM form. For example,
            // "200507" is shown as "2005-07"; a shorter value makes Substring throw.
            this.txtStartMonth.Text = monthTemp.Substring(0, 4) + "-" + monthTemp.Substring(4, 2);
            // The rate is put in as a decimal value rather than text, so the box applies its own
            // ####0.00 format.
            this.txtRateOfCorp.Value = Convert.ToDecimal(this.grdParameters.Rows[rowSel]["RateOfCorp"]);
        }
        /// <summary>
        /// 功能栏按钮的可操作状态转化
        /// </summary>
        private void ReverseControl()
        {
            // Every line inverts the current state, so a call made when a mode starts and a second
            // call when it is cancelled return the form to where it began. Save sets the states
            // directly instead of calling this method.
            cmdSave.Enabled = !cmdSave.Enabled;
            cmdQuery.Enabled = !cmdQuery.Enabled;
            cmdDelete.Enabled = !cmdDelete.Enabled;
            cmdExit.Enabled = !cmdExit.Enabled;
            this.grdParameters.Enabled = !this.grdParameters.Enabled;
            //数据
            this.txtRateOfCorp.ReadOnly = !this.txtRateOfCorp.ReadOnly;
        }
        #endregion
    }
}
