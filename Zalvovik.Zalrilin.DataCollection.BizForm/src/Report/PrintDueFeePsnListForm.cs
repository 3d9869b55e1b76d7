/*
 * Queries the people due to pay personal cash fees for a unit, an optional department, a year and
 * a settlement person type. It shows them in a grid and prints them through a report template. The
 * query button validates the criteria, calls the virtual GetPrintData and keeps its first table in
 * dtPrint. The print button later feeds dtPrint to the report named by the virtual ReportName.
 * Subclasses override these two members and reuse CheckCondition and GetPsnType. Changing the unit
 * clears the grid and dtPrint and reloads the department tree, so printing after a unit change
 * needs a new query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.TreeViewComboBox;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Report
{
    /// <summary>
    /// 城乡居民基本医疗保险费应缴情况表：按单位、部门、结算人员类别查询年度个人现金缴费的应缴人员并打印
    /// </summary>
    public class PrintDueFeePsnListForm : Form
    {
        /// <summary>
        /// Protected so subclasses can call other fund queries from their GetPrintData overrides.
        /// </summary>
        protected FundFacade fundFacade = new FundFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Holds the department tree shown in the department drop-down; it is reloaded with the
        /// selected unit's departments on each unit change.
        /// </summary>
        private DropDownTreeViewForm treeViewForm;
        /// <summary>
        /// 查询出的打印数据
        /// </summary>
        private DataTable dtPrint;

        private System.ComponentModel.IContainer components = null;
        protected GroupBox groupBox1;
        private Label label1, label2, label3, label4;
        protected C1Combo cboCorp, cboFeePsnType;
        private C1DropDownControl cboDept;
        protected TextBox txtYear;
        private Button cmdQuery, cmdPrint, cmdExit;
        private C1FlexGrid grdPerson;

        public PrintDueFeePsnListForm()
        {
            InitializeComponent();
            // 部门下拉为部门树，显示部门名称，值为部门编号
            treeViewForm = new DropDownTreeViewForm();
            cboDept.DropDownForm = treeViewForm;
            cboDept.TextDetached = true;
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
            this.cboDept = new C1DropDownControl();
            this.grdPerson = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 115;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.cboDept.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label2, "部门名称", this.cboDept, 2, 0);
            this.txtYear = FormLayout.AddTextBox(this.groupBox1, out this.label3, "缴费年度", 0, 1);
            this.txtYear.MaxLength = 4;
            this.cboFeePsnType = FormLayout.AddCombo(this.groupBox1, out this.label4, "结算人员类别", 1, 1);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdPrint = FormLayout.AddButton(this.groupBox1, "打印[&P]", 820, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            // 
            // grdPerson: 打印人员
            // 
            this.grdPerson.Dock = DockStyle.Fill;
            this.grdPerson.Name = "grdPerson";
            this.grdPerson.AllowEditing = false;
            this.grdPerson.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;}\t"
                + "2{Name:\"PSN_NAME\";Caption:\"姓名\";}\t3{Name:\"SEX\";Caption:\"性别\";Width:40;}\t4{Name:\"DEPT_NAME\";Caption:\"部门\";Width:120;}\t"
                + "5{Name:\"FEEPSNTYPE_NAME\";Caption:\"结算人员类别\";}\t6{Name:\"MEDICALSUBSIDY_NAME\";Caption:\"医疗财政补助类别\";Width:120;}\t"
                + "7{Name:\"FEE\";Caption:\"金额\";Format:\"0.00\";TextAlign:RightCenter;}\t8{Name:\"BIZYEAR\";Caption:\"年度\";}\t";
            this.grdPerson.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.PrintDueFeePsnListForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboDept.TextChanged += new EventHandler(this.cboDept_TextChanged);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdPrint.Click += new EventHandler(this.cmdPrint_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // PrintDueFeePsnListForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdPerson);
            this.Controls.Add(this.groupBox1);
            this.Name = "PrintDueFeePsnListForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "城乡居民基本医疗保险费应缴情况表";
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 报表定义（Template下的文件名及报表名）
        /// </summary>
        protected virtual string ReportName
        {
            // Also the template file name: printing loads Template\DUE_FEE_PSN_LIST.xml from the
            // program folder and the report of that name inside it.
            get { return "DUE_FEE_PSN_LIST"; }
        }

        /// <summary>
        /// 查询打印数据：应缴情况为个人现金缴费的人员及应缴金额
        /// </summary>
        protected virtual DataSet GetPrintData(string bizYear, string corpSN, string deptId, string psnType)
        {
            return fundFacade.GetFeeConfirmInfo(bizYear, corpSN, deptId, psnType);
        }

        private void PrintDueFeePsnListForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure in these loads skips the steps after it, so the person type list or
                // the year can stay empty while the error box shows.
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
                DataSet dsDict = new CommonFacade().GetDictionaries(new string[] { "D_FEEPSNTYPE" }, DictionaryItemStatus.Available);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables[0], cboFeePsnType, "NAME", "CODE");
                // Defaults the year to the maximum year the facade returns; CheckCondition still
                // rejects it unless it is four digits.
                txtYear.Text = fundFacade.GetMaxYearFromJFBZ();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any unit change throws away the previous result, so Print cannot output people from
            // another unit.
            grdPerson.Rows.Count = grdPerson.Rows.Fixed;
            dtPrint = null;
            // A cleared unit selection stops here and leaves the old department tree and text in
            // place.
            if (cboCorp.SelectedIndex < 0)
                return;
            // Clears the department before reloading, so the old unit's department number is not
            // sent with the new unit.
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        private void cboDept_TextChanged(object sender, EventArgs e)
        {
            // With TextDetached the text and the value are separate, and the query reads Value, so
            // emptying the text must also clear Value.
            if (string.IsNullOrEmpty(cboDept.Text.Trim()))
            {
                cboDept.Value = null;
            }
        }

        /// <summary>
        /// 单位、年度的检查
        /// </summary>
        protected bool CheckCondition()
        {
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return false;
            }
            int year;
            // The length check and int.TryParse both apply to the trimmed text. For example,
            // "2024" passes, "24" fails on length and "20a4" fails parsing.
            if (txtYear.Text.Trim().Length != 4 || !int.TryParse(txtYear.Text.Trim(), out year))
            {
                MessageBox.Show(this, "请输入四位数字的缴费年度！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtYear.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 结算人员类别（空为不限）
        /// </summary>
        protected string GetPsnType()
        {
            return cboFeePsnType.SelectedIndex < 0 ? string.Empty : cboFeePsnType.SelectedValue.ToString();
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Grid and dtPrint are cleared before validation, so a failed check or an empty
                // result leaves nothing to print.
                grdPerson.Rows.Count = grdPerson.Rows.Fixed;
                dtPrint = null;
                if (!CheckCondition())
                    return;

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataSet ds = GetPrintData(txtYear.Text.Trim(), cboCorp.SelectedValue.ToString(),
                    cboDept.ValueIsDbNull ? string.Empty : cboDept.Value.ToString(), GetPsnType());
                waitWindow.Hide();
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有符合条件的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                dtPrint = ds.Tables[0];
                ControlCommon.FillGrid(grdPerson, dtPrint);
            }
            catch (Exception ex)
            {
                // Hide also runs in the finally block, so the wait window is closed on every path,
                // even though the call repeats.
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtPrint == null)
                {
                    MessageBox.Show(this, "没有需要打印的内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                //表头的单位名称取所选单位
                if (!dtPrint.Columns.Contains("CORP_NAME"))
                {
                    // The column is added and filled only on the first print of a result; because
                    // a unit change throws dtPrint away, the filled name still matches the queried
                    // unit.
                    dtPrint.Columns.Add("CORP_NAME", typeof(string));
                    foreach (DataRow dr in dtPrint.Rows)
                    {
                        dr["CORP_NAME"] = cboCorp.Text;
                    }
                }
                PrintCommonForm printForm = new PrintCommonForm();
                //报表定义在程序目录的 Template 下
                string reportPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", ReportName + ".xml");
                printForm.Report.Load(reportPath, ReportName);
                printForm.Report.DataSource.Recordset = dtPrint;
                printForm.PrintPreview.Document = printForm.Report.Document;
                // Show is non-modal, so this form stays usable while the preview is open.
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
