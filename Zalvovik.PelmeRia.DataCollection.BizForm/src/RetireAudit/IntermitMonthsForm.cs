/*
 * A dialog for editing a person's interruption years on a copy of the TSPerson's
 * IntermitMonthsTable, so nothing reaches the original until OK is pressed. The caller must set
 * TSPerson before the form loads, because Load copies that table and binds the grid to the copy.
 * Add and OK both validate through CheckRow. OK checks every row before it clears the original
 * table and imports the copied rows, so a single failing row leaves the original untouched.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.Common.Bussiness.TSComputer;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.RetireAudit
{
    /// <summary>
    /// 间断年限编辑
    /// </summary>
    public partial class IntermitMonthsForm : Form
    {
        public IntermitMonthsForm()
        {
            InitializeComponent();
        }

        private TSPerson tsPerson;      // 电脑计算对象
        private DataTable dtIntermit;   // 编辑中的间断年限（确定后写回）

        /// <summary>
        /// 电脑计算对象，其 IntermitMonthsTable 为要编辑的间断年限
        /// </summary>
        public TSPerson TSPerson
        {
            get { return tsPerson; }
            set { tsPerson = value; }
        }

        private void IntermitMonthsForm_Load(object sender, EventArgs e)
        {
            // 在副本上编辑，取消时原数据不变
            dtIntermit = tsPerson.IntermitMonthsTable.Copy();
            gridIntermit.DataSource = dtIntermit;
            gridIntermit.AutoSizeCols();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataRow row = dtIntermit.NewRow();
            row["PSNSN"] = tsPerson.PsnSN;
            row["YEAR"] = txtYear.Value;
            row["MONTHS"] = txtMonths.Value;
            // The row is built first but added only after the check passes. A rejected row stays
            // detached and is dropped.
            if (!CheckRow(Convert.ToString(txtYear.Value), Convert.ToString(txtMonths.Value)))
            {
                return;
            }
            dtIntermit.Rows.Add(row);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // The grid row minus the fixed header rows gives the table position. For example, with
            // 1 fixed row, grid row 3 maps to index 2, and a header or empty selection gives a
            // negative or too-large index.
            int index = gridIntermit.Row - gridIntermit.Rows.Fixed;
            if (index < 0 || index >= dtIntermit.Rows.Count)
            {
                MessageBox.Show(this, "请选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            dtIntermit.Rows.RemoveAt(index);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // All rows are validated before anything is written back. The first invalid row shows
            // its message and keeps the dialog open.
            foreach (DataRow row in dtIntermit.Rows)
            {
                if (!CheckRow(row["YEAR"].ToString(), row["MONTHS"].ToString()))
                {
                    return;
                }
            }
            // The original table object is kept and refilled rather than replaced, so anything
            // holding a reference to it sees the edited rows.
            tsPerson.IntermitMonthsTable.Rows.Clear();
            foreach (DataRow row in dtIntermit.Rows)
            {
                tsPerson.IntermitMonthsTable.ImportRow(row);
            }
            // Setting DialogResult on a modal dialog closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 年份为四位数字，间断月数为1～12
        /// </summary>
        private bool CheckRow(string year, string months)
        {
            int iYear, iMonths;
            // The length is tested before parsing, so a value such as "98" is rejected even though
            // it parses.
            if (year.Length != 4 || !int.TryParse(year, out iYear))
            {
                MessageBox.Show(this, "年份必须为四位数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // A months value of "0", "13" or non-numeric text fails, and only 1 to 12 pass.
            if (!int.TryParse(months, out iMonths) || iMonths < 1 || iMonths > 12)
            {
                MessageBox.Show(this, "间断月数必须在1～12之间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
    }
}
