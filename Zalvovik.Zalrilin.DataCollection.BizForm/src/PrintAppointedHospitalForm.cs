/*
 * Finds people in one unit whose appointed medical institutions have changed, and prints the ones
 * that are ticked. The unit combo drives the department tree: each change of unit clears the
 * department and reloads the tree. Query builds a SQL condition string from the unit, department,
 * ID card number and name, and fills the grid. In the grid only the SEL check column can be
 * edited. Print gathers the PSNSN of the ticked rows, fetches the change details for them, and
 * loads a report template into a preview window.
 */
using System;
using System.Collections.Generic;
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
using Zalvovik.Zalrilin.DataCollection.TreeViewComboBox;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 定点医疗机构变更打印：查询有定点医疗机构变更的人员，打印勾选人员最近一次变更前后的定点医疗机构
    /// </summary>
    public class PrintAppointedHospitalForm : Form
    {
        private PersonFacade personFacade = new PersonFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// The drop-down body of cboDept. It is reloaded with the departments of whichever unit is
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

        public PrintAppointedHospitalForm()
        {
            InitializeComponent();
            // 部门下拉为部门树，显示部门名称，值为部门编号
            treeViewForm = new DropDownTreeViewForm();
            cboDept.DropDownForm = treeViewForm;
            // With the text detached, the box can show the department name while Value keeps the
            // department number.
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
            this.grdPerson.AllowEditing = true;
            this.grdPerson.ColumnInfo = "11,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SEL\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"PSNSN\";Caption:\"人员顺序号\";Visible:False;}\t3{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t"
                + "4{Name:\"PSN_NAME\";Caption:\"姓名\";AllowEditing:False;}\t5{Name:\"HOSP_1_NAME\";Caption:\"定点医疗机构1\";Width:120;AllowEditing:False;}\t"
                + "6{Name:\"HOSP_2_NAME\";Caption:\"定点医疗机构2\";Width:120;AllowEditing:False;}\t7{Name:\"HOSP_3_NAME\";Caption:\"定点医疗机构3\";Width:120;AllowEditing:False;}\t"
                + "8{Name:\"HOSP_4_NAME\";Caption:\"定点医疗机构4\";Width:120;AllowEditing:False;}\t9{Name:\"SSN\";Caption:\"社会保险登记证编码\";Width:130;AllowEditing:False;}\t"
                + "10{Name:\"CORP_NAME\";Caption:\"单位名称\";Width:160;AllowEditing:False;}\t";
            this.grdPerson.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.PrintAppointedHospitalForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboDept.TextChanged += new EventHandler(this.cboDept_TextChanged);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdPrint.Click += new EventHandler(this.cmdPrint_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // PrintAppointedHospitalForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdPerson);
            this.Controls.Add(this.groupBox1);
            this.Name = "PrintAppointedHospitalForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "定点医疗机构变更打印";
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void PrintAppointedHospitalForm_Load(object sender, EventArgs e)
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
            // A combo with nothing selected does not reload the tree or clear the department.
            if (cboCorp.SelectedIndex < 0)
                return;
            // The department is cleared before the tree is reloaded, so a department from the
            // previous unit can never reach the query.
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        private void cboDept_TextChanged(object sender, EventArgs e)
        {
            // Clearing the department text by hand also clears Value, so the query then leaves out
            // the department condition.
            if (string.IsNullOrEmpty(cboDept.Text.Trim()))
            {
                cboDept.Value = null;
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                //查询条件（单位、部门为下拉框中的编号）
                StringBuilder condition = new StringBuilder();
                // Every part of the condition starts with " AND ". The unit and department numbers
                // go through Convert.ToInt64, so only numbers are added to the text.
                condition.Append(" AND M_CORPORATION.CORPSN = ").Append(Convert.ToInt64(cboCorp.SelectedValue));
                if (!cboDept.ValueIsDbNull)
                {
                    condition.Append(" AND M_DEPARTMENT.ID = ").Append(Convert.ToInt64(cboDept.Value));
                }
                if (txtIdCard.Text.Trim().Length > 0)
                {
                    // Single quotes are doubled inside the literal. For example, a name written
                    // O'Brien becomes 'O''Brien'.
                    condition.Append(" AND M_PERSON.IDCARD = '").Append(txtIdCard.Text.Trim().Replace("'", "''")).Append("'");
                }
                if (txtName.Text.Trim().Length > 0)
                {
                    condition.Append(" AND M_PERSON.NAME = '").Append(txtName.Text.Trim().Replace("'", "''")).Append("'");
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataSet dsPerson = personFacade.GetPersonForPrintHospitalChange(condition.ToString());
                // The old rows are removed before the result is checked, so an empty result leaves
                // an empty grid.
                grdPerson.Rows.Count = grdPerson.Rows.Fixed;
                waitWindow.Hide();
                if (dsPerson == null || dsPerson.Tables.Count == 0 || dsPerson.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到定点医疗机构变更的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                // Takes the PSNSN value of every row whose SEL box is ticked.
                List<string> psnSNs = ControlCommon.GetSelectKeyValueList("SEL", "PSNSN", grdPerson);
                if (psnSNs.Count == 0)
                {
                    MessageBox.Show(this, "请选择要打印的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在准备打印数据，请稍候......");
                //每人最近一次定点医疗机构变更前后的情况（变更过的项目标“(*)”）
                DataSet dsPrint = personFacade.GetPsnHospChangeInfo(cboCorp.SelectedValue.ToString(), psnSNs);
                if (dsPrint == null || dsPrint.Tables.Count == 0 || dsPrint.Tables[0].Rows.Count == 0)
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, "没有需要打印的内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                PrintCommonForm printForm = new PrintCommonForm();
                //报表定义在程序目录的 Template 下
                string reportPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "PSN_HOSP_CHANGE.xml");
                printForm.Report.Load(reportPath, "PSN_HOSP_CHANGE");
                printForm.Report.DataSource.Recordset = dsPrint.Tables[0];
                // The preview is given the report's document only after the data source is set.
                printForm.PrintPreview.Document = printForm.Report.Document;
                // The wait window is hidden before the preview is shown, so it does not cover the
                // preview.
                waitWindow.Hide();
                printForm.Show();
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

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
