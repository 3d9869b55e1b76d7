/*
 * Shows a person's past late-fee payments. The query button checks the ID card box, builds a
 * filter on IDCARD, asks LateFeeFacade for the rows and binds the first returned table to the
 * read-only grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm
{
    /// <summary>
    /// 参保人补缴信息查看（差额缴费人员查看历史补缴信息）
    /// </summary>
    public partial class LateFeeHelpForm : Form
    {
        private LateFeeFacade lateFeeFacade = new LateFeeFacade();

        public LateFeeHelpForm()
        {
            InitializeComponent();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))
            {
                MessageBox.Show(this, "请录入身份证号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtIDCard.Focus();
                return;
            }
            // Single quotes are doubled so the value stays one literal; for example, 12'3 becomes
            // IDCARD = '12''3'.
            DataSet ds = lateFeeFacade.GetLateFeePsnFeeInfo(string.Format("IDCARD = '{0}'", txtIDCard.Text.Trim().Replace("'", "''")), "YEARMONTH");
            grdFeeInfo.DataSource = ds.Tables[0];
            grdFeeInfo.AutoSizeCols();
            // The grid is bound before this check, so an empty result clears the previous rows and
            // then shows the notice.
            if (ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(this, "该人员没有补缴信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
