/*
 * Fills the unit list for the operator on load and sets the year box to the next calendar year. A
 * change of unit empties the grid and reloads the department tree. The query button checks the
 * unit and year, sends the filters to the facade and fills the grid. The two save buttons send the
 * PSNSN keys of the checked rows as one of two lists, then rerun the query so the grid shows the
 * new FEEFLAG values. Saving reads only what is in the grid, so a query must come before a save.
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
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.TreeViewComboBox;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Fund
{
    /// <summary>
    /// 下年度学生参保缴费名单确认：查询本单位在册学生，勾选的学生列入下年度名单，记为应缴费或已缴费（已报盘的不变）
    /// </summary>
    public class NextYearFeeStudentList : Form
    {
        /// <summary>
        /// One facade instance serves both the query and the save, so both go through the same
        /// object for the life of the form.
        /// </summary>
        private FundFacade fundFacade = new FundFacade();
        /// <summary>
        /// One wait window is shared by the query and the save. Each handler hides it in the try,
        /// the catch and the finally, so it is closed on every exit path.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Created in the constructor and given to cboDept as its drop-down. Its department tree is
        /// reloaded each time another unit is picked.
        /// </summary>
        private DropDownTreeViewForm treeViewForm;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4, label5, label6;
        private C1Combo cboCorp;
        private C1DropDownControl cboDept;
        private TextBox txtIdCard, txtName, txtYear;
        private ComboBox cboInsured;
        private CheckBox chkSelectAll;
        private Button cmdQuery, cmdDueFee, cmdAlreadyFee, cmdExit;
        private C1FlexGrid grdStudent;

        public NextYearFeeStudentList()
        {
            InitializeComponent();
            // 部门下拉为部门树，显示部门名称，值为部门编号
            treeViewForm = new DropDownTreeViewForm();
            cboDept.DropDownForm = treeViewForm;
            // With the text detached from Value, a cleared text does not clear the department
            // number by itself. That is why cboDept_TextChanged nulls Value when the text goes
            // blank.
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
            this.cboInsured = new ComboBox();
            this.chkSelectAll = new CheckBox();
            this.grdStudent = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdStudent)).BeginInit();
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
            this.txtIdCard = FormLayout.AddTextBox(this.groupBox1, out this.label3, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label4, "姓名", 1, 1);
            this.txtYear = FormLayout.AddTextBox(this.groupBox1, out this.label5, "参保年度", 2, 1);
            this.txtYear.MaxLength = 4;
            this.cboInsured.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboInsured.Items.AddRange(new object[] { "全部", "已列入名单", "未列入名单" });
            this.cboInsured.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label6, "名单状态", this.cboInsured, 0, 2);
            this.chkSelectAll.Text = "全选";
            this.chkSelectAll.Location = new Point(290, 80);
            this.chkSelectAll.Size = new Size(60, 21);
            this.groupBox1.Controls.Add(this.chkSelectAll);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdDueFee = FormLayout.AddButton(this.groupBox1, "应缴费[&D]", 820, 50);
            this.cmdAlreadyFee = FormLayout.AddButton(this.groupBox1, "已缴费[&A]", 920, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 82);

            // 
            // grdStudent: 在册学生
            // 
            this.grdStudent.Dock = DockStyle.Fill;
            this.grdStudent.Name = "grdStudent";
            this.grdStudent.AllowEditing = true;
            this.grdStudent.ColumnInfo = "8,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SEL\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"PSNSN\";Caption:\"人员顺序号\";Visible:False;}\t3{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t"
                + "4{Name:\"PSN_NAME\";Caption:\"姓名\";AllowEditing:False;}\t5{Name:\"SEX\";Caption:\"性别\";Width:40;AllowEditing:False;}\t"
                + "6{Name:\"DEPT_NAME\";Caption:\"部门\";Width:120;AllowEditing:False;}\t7{Name:\"FEEFLAG\";Caption:\"下年度缴费情况\";Width:100;AllowEditing:False;}\t";
            this.grdStudent.Rows.Count = 1;
            Hashtable feeFlagMap = new Hashtable();
            feeFlagMap.Add("1", "应缴费");
            feeFlagMap.Add("2", "已缴费");
            this.grdStudent.Cols["FEEFLAG"].DataMap = feeFlagMap;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.NextYearFeeStudentList_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboDept.TextChanged += new EventHandler(this.cboDept_TextChanged);
            this.chkSelectAll.CheckedChanged += new EventHandler(this.chkSelectAll_CheckedChanged);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdDueFee.Click += new EventHandler(this.cmdDueFee_Click);
            this.cmdAlreadyFee.Click += new EventHandler(this.cmdAlreadyFee_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // NextYearFeeStudentList
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdStudent);
            this.Controls.Add(this.groupBox1);
            this.Name = "NextYearFeeStudentList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "下年度学生参保缴费名单确认";
            ((System.ComponentModel.ISupportInitialize)(this.grdStudent)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void NextYearFeeStudentList_Load(object sender, EventArgs e)
        {
            try
            {
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
                // The default is DateTime.Now.Year + 1, which is four digits, so CheckCondition
                // passes without the user typing a year.
                txtYear.Text = (DateTime.Now.Year + 1).ToString();
                // Index 0 is the first item, 全部, which cmdQuery_Click turns into -1 (no
                // list-status filter).
                cboInsured.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // Emptying the grid first means checked rows from the former unit cannot be sent by a
            // later save under the new unit.
            grdStudent.Rows.Count = grdStudent.Rows.Fixed;
            // SelectedIndex is -1 when nothing is selected, and the return keeps
            // SelectedValue.ToString() from running on no selection.
            if (cboCorp.SelectedIndex < 0)
                return;
            // The department is reset before the new tree loads, so a department number from the
            // former unit is not sent with the next query.
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        private void cboDept_TextChanged(object sender, EventArgs e)
        {
            // Only a blank or all-space text clears Value, so typing over a name keeps the number
            // that was picked in the tree.
            if (string.IsNullOrEmpty(cboDept.Text.Trim()))
            {
                cboDept.Value = null;
            }
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Checked maps to SelectedAll and unchecked to SelectedNone on the SEL column, which
            // is the column SaveSelected reads.
            ControlCommon.CheckedAllCheckBoxInGrid(grdStudent, "SEL", chkSelectAll.Checked ? GridCheckedStatus.SelectedAll : GridCheckedStatus.SelectedNone);
        }

        /// <summary>
        /// The query and both saves call this. It needs a selected unit and a trimmed year of
        /// exactly four characters that int.TryParse accepts. For example, "123" fails the length
        /// test, "abcd" fails the parse, and "0001" passes because the range is not checked.
        /// </summary>
        private bool CheckCondition()
        {
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return false;
            }
            int year;
            if (txtYear.Text.Trim().Length != 4 || !int.TryParse(txtYear.Text.Trim(), out year))
            {
                MessageBox.Show(this, "请输入四位数字的参保年度！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtYear.Focus();
                return false;
            }
            return true;
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is emptied before validation, so a failed check or an empty result
                // leaves nothing that could be saved.
                grdStudent.Rows.Count = grdStudent.Rows.Fixed;
                if (!CheckCondition())
                    return;

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                //名单状态：1已列入名单，0未列入名单，-1全部
                int isInsured = cboInsured.SelectedIndex == 1 ? 1 : cboInsured.SelectedIndex == 2 ? 0 : -1;
                // When ValueIsDbNull is true, an empty string is sent in place of the department
                // number. The ID card and name boxes are sent trimmed, and blank ones are sent as
                // empty strings.
                DataTable dt = fundFacade.GetNextYearInsuredStudent(cboCorp.SelectedValue.ToString(),
                    cboDept.ValueIsDbNull ? string.Empty : cboDept.Value.ToString(), txtIdCard.Text.Trim(), txtName.Text.Trim(),
                    txtYear.Text.Trim(), isInsured);
                waitWindow.Hide();
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有符合条件的学生！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ControlCommon.FillGrid(grdStudent, dt);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally also runs after the early returns, so the cursor goes back to
                // default on every path.
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 勾选的学生列入下年度名单
        /// </summary>
        /// <param name="alreadyFee">true记为已缴费，false记为应缴费</param>
        private void SaveSelected(bool alreadyFee)
        {
            try
            {
                // Keys come from the hidden PSNSN column of the rows whose SEL box is checked.
                List<string> psnSNs = ControlCommon.GetSelectKeyValueList("SEL", "PSNSN", grdStudent);
                if (psnSNs.Count == 0)
                {
                    MessageBox.Show(this, "请选择学生！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Validation runs again with the unit and year as they are now, so the year saved
                // is the one in the box at save time.
                if (!CheckCondition())
                    return;

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                List<string> empty = new List<string>();
                // Only one of the two lists holds the keys and the other is empty. For example,
                // three checked rows and the 应缴费 button give (three keys, empty); the 已缴费 button
                // gives (empty, three keys).
                fundFacade.SaveNextYearInsuredStudent(txtYear.Text.Trim(), alreadyFee ? empty : psnSNs, alreadyFee ? psnSNs : empty, OperatorInfo.OperatorId);
                waitWindow.Hide();
                MessageBox.Show(this, "下年度缴费名单保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The query is rerun with a null sender, which refills the grid and clears the
                // check marks. If validation now fails, the grid is left empty.
                cmdQuery_Click(null, EventArgs.Empty);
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

        private void cmdDueFee_Click(object sender, EventArgs e)
        {
            SaveSelected(false);
        }

        private void cmdAlreadyFee_Click(object sender, EventArgs e)
        {
            SaveSelected(true);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
