/*
 * Extends the due-fee list form into a paid-fee list. It adds batch date fields and a batch combo
 * to the inherited criteria box, and overrides the report name and the data query. The batch
 * button first runs the inherited unit and year checks. It then loads the batches for the unit,
 * person type, year and date range into the combo and selects the first one. The printed data
 * comes from the selected batch, or from all batches when none is selected.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Report
{
    /// <summary>
    /// 基金实收清单：已确认的个人现金缴费，可按报盘批次（报盘日期范围内的批次）打印
    /// </summary>
    public class PrintActFeeConfirmInfoForm : PrintDueFeePsnListForm
    {
        private Label label5, label6, label7;
        private TextBox txtStartDate, txtEndDate;
        private ComboBox cboExpNo;
        private Button cmdExpNo;

        public PrintActFeeConfirmInfoForm()
        {
            this.cboExpNo = new ComboBox();
            this.cboExpNo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboExpNo.Size = new Size(140, 21);
            // Row index 2 follows rows 0 and 1, which the base form uses for its own fields.
            this.txtStartDate = FormLayout.AddTextBox(this.groupBox1, out this.label5, "报盘日期自", 0, 2);
            this.txtEndDate = FormLayout.AddTextBox(this.groupBox1, out this.label6, "至", 1, 2);
            FormLayout.AddField(this.groupBox1, out this.label7, "报盘批次", this.cboExpNo, 2, 2);
            this.cmdExpNo = FormLayout.AddButton(this.groupBox1, "批次[&B]", 720, 78);
            this.cmdExpNo.Click += new EventHandler(this.cmdExpNo_Click);
            // Both dates default to today in the shared display format, so a batch lookup without
            // edits searches today only.
            this.txtStartDate.Text = DateTime.Now.ToString(CommandInfo.DateDisplayFormatString);
            this.txtEndDate.Text = this.txtStartDate.Text;
            this.Name = "PrintActFeeConfirmInfoForm";
            this.Text = "基金实收清单";
        }

        protected override string ReportName
        {
            get { return "ACT_FEE_CONFIRM_INFO"; }
        }

        /// <summary>
        /// 已确认的个人现金缴费（未选批次为全部）
        /// </summary>
        protected override DataSet GetPrintData(string bizYear, string corpSN, string deptId, string psnType)
        {
            // SelectedIndex is -1 after a fruitless batch lookup or before any lookup, which sends
            // an empty batch.
            return fundFacade.GetActFeeConfirmInfoForReport(bizYear, corpSN, deptId, psnType,
                cboExpNo.SelectedIndex < 0 ? string.Empty : cboExpNo.SelectedItem.ToString());
        }

        /// <summary>
        /// 查询报盘日期范围内的批次
        /// </summary>
        private void cmdExpNo_Click(object sender, EventArgs e)
        {
            try
            {
                // Reuses the base form's unit and four-digit year checks, because the lookup reads
                // the selected unit and the year text.
                if (!CheckCondition())
                    return;
                // Old batches are cleared first, so an empty result leaves no selection and the
                // next query runs without a batch.
                cboExpNo.Items.Clear();
                foreach (string expNo in fundFacade.GetExpNoListByDate(cboCorp.SelectedValue.ToString(), GetPsnType(), txtYear.Text.Trim(),
                    txtStartDate.Text.Trim(), txtEndDate.Text.Trim()))
                {
                    cboExpNo.Items.Add(expNo);
                }
                if (cboExpNo.Items.Count == 0)
                {
                    MessageBox.Show(this, "该期间没有报盘批次！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Selecting the first batch means a query right after the lookup is already
                // limited to that batch.
                cboExpNo.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
