/*
 * Shows the persons added to or removed from one unit within an optional operation-date range and
 * prints them as a single report. Query builds a filter string from the unit and the dates, passes
 * it with printType to PsnChgFacade and keeps the returned table in dtPrint. Print hands that same
 * table to the report and picks the increase or decrease layout from printType. Subclasses choose
 * the mode through the protected constructor, and printing needs a successful query first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 城乡居民医疗保险增员表：查询单位在变更日期内的增员，打印增员表（减员表见 PrintPsnDecreaseForm）
    /// </summary>
    public class PrintPsnIncreaseForm : Form
    {
        private PsnChgFacade psnChgFacade = new PsnChgFacade();
        /// <summary>
        /// increase：增员；decrease：减员
        /// </summary>
        private readonly string printType;
        /// <summary>
        /// Result of the last successful query, shared with cmdPrint_Click; null or empty means
        /// there is nothing to print.
        /// </summary>
        private DataTable dtPrint = null;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3;
        private C1Combo cboCorp;
        private C1DateEdit txtBeginDate, txtEndDate;
        private Button cmdQuery, cmdPrint, cmdExit;
        private C1FlexGrid grdPerson;

        public PrintPsnIncreaseForm() : this("increase", "城乡居民医疗保险增员表")
        {
        }

        /// <summary>
        /// Sets printType before the controls are built. The title is applied afterwards, since
        /// InitializeComponent sets no Text of its own.
        /// </summary>
        protected PrintPsnIncreaseForm(string printType, string title)
        {
            this.printType = printType;
            InitializeComponent();
            this.Text = title;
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
            this.txtBeginDate = new C1DateEdit();
            this.txtEndDate = new C1DateEdit();
            this.grdPerson = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.txtBeginDate.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label2, "变更日期从", this.txtBeginDate, 0, 1);
            this.txtEndDate.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label3, "到", this.txtEndDate, 1, 1);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdPrint = FormLayout.AddButton(this.groupBox1, "打印[&P]", 820, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            // 
            // grdPerson: 人员列表
            // 
            this.grdPerson.Dock = DockStyle.Fill;
            this.grdPerson.Name = "grdPerson";
            this.grdPerson.AllowEditing = false;
            this.grdPerson.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;}\t2{Name:\"PSNNAME\";Caption:\"姓名\";}\t"
                + "3{Name:\"SEXNAME\";Caption:\"性别\";Width:40;}\t4{Name:\"DEPTNAME\";Caption:\"部门\";Width:120;}\t"
                + "5{Name:\"FEEPSNTYPE\";Caption:\"缴费人员类别\";Width:100;}\t6{Name:\"MEDPSNTYPE\";Caption:\"医疗人员类别\";Width:100;}\t"
                + "7{Name:\"CHGMONTH\";Caption:\"变更年月\";}\t8{Name:\"RSNNAME\";Caption:\"变更原因\";Width:120;}\t";
            this.grdPerson.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.PrintPsnIncreaseForm_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdPrint.Click += new EventHandler(this.cmdPrint_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // PrintPsnIncreaseForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdPerson);
            this.Controls.Add(this.groupBox1);
            this.Name = "PrintPsnIncreaseForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void PrintPsnIncreaseForm_Load(object sender, EventArgs e)
        {
            try
            {
                txtBeginDate.Value = null;
                txtEndDate.Value = null;
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset first so that a failed or empty query cannot leave an older result
                // printable.
                dtPrint = null;
                grdPerson.Rows.Count = grdPerson.Rows.Fixed;
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                //查询条件（单位为下拉框中的编号，变更日期为操作日期）
                StringBuilder condition = new StringBuilder();
                // A unit is required and is written as a number, so the filter always starts with
                // a unit match.
                condition.Append(" M_PSNCHGRECORD.CORPSN = ").Append(Convert.ToInt64(cboCorp.SelectedValue));
                if (!txtBeginDate.ValueIsDbNull)
                {
                    // The start date gets 000000 and the end date 235959 appended, so the bounds
                    // are 14-digit yyyyMMddHHmmss values that span the whole of each chosen day; a
                    // blank date adds no bound.
                    condition.Append(" AND M_PSNCHGRECORD.OPDATE >= ").Append(Convert.ToDateTime(txtBeginDate.Value).ToString("yyyyMMdd")).Append("000000");
                }
                if (!txtEndDate.ValueIsDbNull)
                {
                    condition.Append(" AND M_PSNCHGRECORD.OPDATE <= ").Append(Convert.ToDateTime(txtEndDate.Value).ToString("yyyyMMdd")).Append("235959");
                }
                Cursor.Current = Cursors.WaitCursor;
                DataSet dsPerson = psnChgFacade.GetPersonForPrintReport89(printType, condition.ToString());
                if (dsPerson == null || dsPerson.Tables.Count == 0 || dsPerson.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到符合条件的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Stored before the grid is filled, so Print uses exactly the rows shown on
                // screen.
                dtPrint = dsPerson.Tables[0];
                ControlCommon.FillGrid(grdPerson, dtPrint);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a query that returned rows enables printing; changing the unit or the dates
                // afterwards has no effect until Query runs again.
                if (dtPrint == null || dtPrint.Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有需要打印的内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                PrintCommonForm printForm = new PrintCommonForm();
                //报表定义在程序目录的 Template 下
                string reportPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "PSN_INCR_DECR.xml");
                // One template file holds both layouts; decrease, or any other value that is not
                // increase, selects PSN_DECREASE.
                printForm.Report.Load(reportPath, printType == "increase" ? "PSN_INCREASE" : "PSN_DECREASE");
                printForm.Report.DataSource.Recordset = dtPrint;
                printForm.PrintPreview.Document = printForm.Report.Document;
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
