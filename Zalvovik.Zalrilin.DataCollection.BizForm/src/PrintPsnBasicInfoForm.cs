/*
 * Lets an operator look up insured persons in the units they may access and print one
 * basic-information registration form for each ticked person. Load fills the unit combo, and
 * picking a unit reloads the department drop-down tree. Query packs the filters into a one-row
 * table, asks PersonFacade for matching persons and fills the grid. Print reads the ticked PsnSN
 * values back from the grid, fetches their print rows and opens a separate preview window for
 * each. The grid is the only state shared between querying and printing, so Print works on
 * whatever the last query left there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.TreeViewComboBox;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 个人参加城乡居民基本医疗保险信息登记表：查询人员，逐人打印勾选人员的登记表
    /// </summary>
    public class PrintPsnBasicInfoForm : Form
    {
        private PersonFacade personFacade = new PersonFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Drop-down tree hosted by cboDept; its department list is reloaded each time a unit is
        /// selected.
        /// </summary>
        private DropDownTreeViewForm treeViewForm;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4;
        private C1Combo cboCorp;
        private C1DropDownControl cboDept;
        private TextBox txtIdCard, txtName;
        private Button cmdQuery, cmdPrint, cmdExit;
        private C1FlexGrid grdPerson;

        public PrintPsnBasicInfoForm()
        {
            InitializeComponent();
            treeViewForm = new DropDownTreeViewForm();
            cboDept.DropDownForm = treeViewForm;
            // With detached text, the shown department name is not tied to Value, which is why
            // both are cleared separately when the unit changes.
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
            this.groupBox1.Height = 85;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.cboDept.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label2, "部门名称", this.cboDept, 2, 0);
            this.txtIdCard = FormLayout.AddTextBox(this.groupBox1, out this.label3, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label4, "姓名", 1, 1);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdPrint = FormLayout.AddButton(this.groupBox1, "打印[&P]", 820, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            // 
            // grdPerson: 人员列表
            // 
            this.grdPerson.Dock = DockStyle.Fill;
            this.grdPerson.Name = "grdPerson";
            this.grdPerson.ColumnInfo = "11,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SEL\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"PsnSN\";Caption:\"人员顺序号\";Visible:False;}\t3{Name:\"IDcard\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t"
                + "4{Name:\"Psn_Name\";Caption:\"姓名\";AllowEditing:False;}\t5{Name:\"Sex\";Caption:\"性别\";Width:40;AllowEditing:False;}\t"
                + "6{Name:\"Status\";Caption:\"参保状态\";AllowEditing:False;}\t7{Name:\"FeePsnType\";Caption:\"缴费人员类别\";Width:100;AllowEditing:False;}\t"
                + "8{Name:\"MedPsnType\";Caption:\"医疗人员类别\";Width:100;AllowEditing:False;}\t9{Name:\"SSN\";Caption:\"社会保险登记证编码\";Width:130;AllowEditing:False;}\t"
                + "10{Name:\"Corp_Name\";Caption:\"单位名称\";Width:160;AllowEditing:False;}\t";
            this.grdPerson.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.PrintPsnBasicInfoForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdPrint.Click += new EventHandler(this.cmdPrint_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // PrintPsnBasicInfoForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdPerson);
            this.Controls.Add(this.groupBox1);
            this.Name = "PrintPsnBasicInfoForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "个人参加城乡居民基本医疗保险信息登记表";
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void PrintPsnBasicInfoForm_Load(object sender, EventArgs e)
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

        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // Nothing is reloaded while the combo has no selection; clearing the selection leaves
            // the previous department tree in place.
            if (cboCorp.SelectedIndex < 0)
                return;
            // The old department is cleared first so that a department of the previous unit is not
            // sent with the new unit.
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                //查询条件：单位、部门、身份证号、姓名（空为不限）
                DataTable dtQuery = ControlCommon.makeDataTable(new string[] { "CORPSN", "DEPT_ID", "IDCARD", "NAME" });
                // Empty strings mean no filter, and a department counts only when it has both a
                // value and visible text. Unit and department ids go through Int64, so a
                // non-numeric value throws into the catch below. Single quotes in the ID card and
                // name are doubled, so a'b becomes a''b.
                dtQuery.Rows.Add(new object[] {
                    cboCorp.SelectedIndex < 0 ? "" : Convert.ToInt64(cboCorp.SelectedValue).ToString(),
                    cboDept.ValueIsDbNull || cboDept.Text.Trim().Length == 0 ? "" : Convert.ToInt64(cboDept.Value).ToString(),
                    txtIdCard.Text.Trim().Replace("'", "''"), txtName.Text.Trim().Replace("'", "''") });
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataSet dsPerson = personFacade.GetPersonForPrepareReport3(dtQuery, OperatorInfo.CorpSn);
                // Old rows are dropped only after the facade call returns, so a query that throws
                // leaves the previous result on screen.
                grdPerson.Rows.Count = grdPerson.Rows.Fixed;
                waitWindow.Hide();
                if (dsPerson == null || dsPerson.Tables.Count == 0 || dsPerson.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到符合条件的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ControlCommon.FillGrid(grdPerson, dsPerson.Tables[0]);
            }
            catch (Exception ex)
            {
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
                // Collects the PsnSN values of the rows ticked in the SEL column.
                List<string> psnSNs = ControlCommon.GetSelectKeyValueList("SEL", "PsnSN", grdPerson);
                if (psnSNs.Count == 0)
                {
                    MessageBox.Show(this, "请选择要打印的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DataTable dtPrint = personFacade.GetPersonForPrintReport3(new ArrayList(psnSNs));
                //登记表每人一份
                string reportPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "Psn_Basic_Info.xml");
                foreach (DataRow dr in dtPrint.Rows)
                {
                    // Clone copies only the columns, and ImportRow then adds this one person, so
                    // each report gets a single record: three returned rows give three preview
                    // windows.
                    DataTable dtOne = dtPrint.Clone();
                    dtOne.ImportRow(dr);
                    PrintCommonForm printForm = new PrintCommonForm();
                    // The second argument names the report to load from the template file, School
                    // or Street depending on AppVersionInfo.IsSchool().
                    printForm.Report.Load(reportPath, AppVersionInfo.IsSchool() ? "School" : "Street");
                    printForm.Report.DataSource.Recordset = dtOne;
                    printForm.PrintPreview.Document = printForm.Report.Document;
                    printForm.Show();
                }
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
