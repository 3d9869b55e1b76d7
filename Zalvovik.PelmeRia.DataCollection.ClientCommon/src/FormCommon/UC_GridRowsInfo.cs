/*
 * Provides a select-all checkbox and a count label for a bound C1FlexGrid that has a boolean
 * selection column. Clicking the checkbox writes its state into that column on every data row and
 * then recounts. ComputeGridRowsInfo counts the data rows and the cells that convert to true, and
 * shows both numbers in the label. BindGridControl and GridSelectedColumnName must both be set
 * before either method writes or counts anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 列表记录信息：全选框及“共X条，已选Y条”
    /// </summary>
    public class UC_GridRowsInfo : UserControl
    {
        private CheckBox chkCheckAll;
        private Label lblRowsInfo;

        public UC_GridRowsInfo()
        {
            this.chkCheckAll = new CheckBox();
            this.lblRowsInfo = new Label();

            this.chkCheckAll.AutoSize = true;
            this.chkCheckAll.Location = new Point(6, 8);
            this.chkCheckAll.Text = "全选";
            // Click is used rather than CheckedChanged, so setting CheckAllStatus in code does not
            // rewrite the grid; callers must call UpdateCheckStatus themselves for that.
            this.chkCheckAll.Click += new EventHandler(this.chkCheckAll_Click);

            this.lblRowsInfo.AutoSize = true;
            this.lblRowsInfo.Location = new Point(80, 10);

            this.Controls.Add(this.chkCheckAll);
            this.Controls.Add(this.lblRowsInfo);
        }

        /// <summary>
        /// 绑定的列表
        /// </summary>
        public C1FlexGrid BindGridControl { get; set; }

        /// <summary>
        /// 列表中选择列的名称
        /// </summary>
        public string GridSelectedColumnName { get; set; }

        /// <summary>
        /// 全选状态
        /// </summary>
        public bool CheckAllStatus
        {
            get { return this.chkCheckAll.Checked; }
            set { this.chkCheckAll.Checked = value; }
        }

        /// <summary>
        /// 按全选状态设置列表中每一行的选择列
        /// </summary>
        public void UpdateCheckStatus()
        {
            // With no grid, or no column of that name, nothing is written and the label keeps its
            // old text.
            if (this.BindGridControl == null || !this.BindGridControl.Cols.Contains(this.GridSelectedColumnName)) return;

            // Rows below Rows.Fixed are header rows, so data rows start at that index.
            for (int i = this.BindGridControl.Rows.Fixed; i < this.BindGridControl.Rows.Count; i++)
            {
                this.BindGridControl[i, this.GridSelectedColumnName] = this.CheckAllStatus;
            }
            this.ComputeGridRowsInfo();
        }

        /// <summary>
        /// 统计列表的记录数与已选记录数
        /// </summary>
        public void ComputeGridRowsInfo()
        {
            int total = 0;
            int selected = 0;
            if (this.BindGridControl != null)
            {
                // For example, a grid with 12 rows, 1 of them fixed, gives a total of 11; the
                // selected count stays 0 if the column is missing.
                total = this.BindGridControl.Rows.Count - this.BindGridControl.Rows.Fixed;
                if (this.BindGridControl.Cols.Contains(this.GridSelectedColumnName))
                {
                    for (int i = this.BindGridControl.Rows.Fixed; i < this.BindGridControl.Rows.Count; i++)
                    {
                        // A null cell converts to false and is counted as unselected.
                        if (Convert.ToBoolean(this.BindGridControl[i, this.GridSelectedColumnName]))
                        {
                            selected++;
                        }
                    }
                }
            }
            this.lblRowsInfo.Text = string.Format("共{0}条，已选{1}条", total, selected);
        }

        private void chkCheckAll_Click(object sender, EventArgs e)
        {
            this.UpdateCheckStatus();
        }
    }
}
