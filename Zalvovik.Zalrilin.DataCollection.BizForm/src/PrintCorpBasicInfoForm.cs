/*
 * Prints a registration form with the basic information of one unit. On load, the combo is filled
 * with the units the operator may use. Print requires a unit to be selected and fetches that
 * unit's data. It then binds the first table to the CORP_BASIC_INFO report template and shows the
 * result in a preview window. Query and print errors are reported in a message box, and the form
 * stays open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 单位参加城乡居民基本医疗保险信息登记表：打印所选单位的基本信息
    /// </summary>
    public class PrintCorpBasicInfoForm : Form
    {
        private CorpFacade corpFacade = new CorpFacade();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1;
        private C1Combo cboCorp;
        private Button cmdPrint, cmdExit;

        public PrintCorpBasicInfoForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.SuspendLayout();

            // 
            // groupBox1: 单位
            // 
            this.groupBox1.Text = "单位";
            this.groupBox1.Dock = DockStyle.Fill;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 300);
            this.cmdPrint = FormLayout.AddButton(this.groupBox1, "打印[&P]", 122, 60);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 332, 60);

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.PrintCorpBasicInfoForm_Load);
            this.cmdPrint.Click += new EventHandler(this.cmdPrint_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // PrintCorpBasicInfoForm
            // 
            this.ClientSize = new Size(470, 110);
            this.Controls.Add(this.groupBox1);
            this.Name = "PrintCorpBasicInfoForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单位参加城乡居民基本医疗保险信息登记表";
            this.ResumeLayout(false);
        }
        #endregion

        private void PrintCorpBasicInfoForm_Load(object sender, EventArgs e)
        {
            try
            {
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // With no unit selected nothing is fetched, and the focus is moved back to the
                // combo.
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                // The filter is built from the unit number passed through Convert.ToInt64. For
                // example, unit 123 gives "a.CorpSN = 123".
                DataSet dsPrint = corpFacade.GetCorpForPrintReport12("a.CorpSN = " + Convert.ToInt64(cboCorp.SelectedValue));
                // A null result, a result with no tables, or an empty first table all lead to the
                // same message, and nothing is printed.
                if (dsPrint == null || dsPrint.Tables.Count == 0 || dsPrint.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有需要打印的内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                PrintCommonForm printForm = new PrintCommonForm();
                //报表定义在程序目录的 Template 下
                string reportPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "CORP_BASIC_INFO.xml");
                printForm.Report.Load(reportPath, "CORP_BASIC_INFO");
                // Only the first table of the result is given to the report.
                printForm.Report.DataSource.Recordset = dsPrint.Tables[0];
                printForm.PrintPreview.Document = printForm.Report.Document;
                // The preview window is shown modeless, so this form stays usable while it is
                // open.
                printForm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
