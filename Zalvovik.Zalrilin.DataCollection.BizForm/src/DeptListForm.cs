/*
 * Maintains the departments of one unit. Choosing a unit calls LoadDeptList, which fetches the
 * table m_department and adds each row's parent name. It then fills the grid, binds a copy of the
 * table to the parent combo, and resets the editor to new mode. Selecting a grid row copies that
 * row into the editor and sets deptId; deptId "-1" means the editor holds a new department. Save
 * and delete send the editor's state to CorpFacade and then reload the whole list, so the grid,
 * the parent combo and deptId are brought back in step after every change.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 部门管理：列出单位的部门，新增、修改、删除部门
    /// </summary>
    public class DeptListForm : Form
    {
        private CorpFacade corpFacade = new CorpFacade();
        /// <summary>
        /// 当前编辑的部门编号（-1：新增部门）
        /// </summary>
        private string deptId = "-1";
        /// <summary>
        /// Holds the current unit's department rows and is replaced on every LoadDeptList. The grid
        /// is filled from it, and the parent combo binds a copy.
        /// </summary>
        private DataTable dtDept;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1, groupBox2;
        private Label label1, label2, label3, label4;
        private C1Combo cboCorp, cboParentDept;
        private TextBox txtDeptName, txtCustomId;
        private Button cmdNew, cmdSave, cmdDelete, cmdExit;
        private C1FlexGrid grdDept;

        public DeptListForm()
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
            this.groupBox2 = new GroupBox();
            this.grdDept = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdDept)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 单位
            // 
            this.groupBox1.Text = "单位";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 55;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 300);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 640, 18);

            // 
            // groupBox2: 部门信息
            // 
            this.groupBox2.Text = "部门信息";
            this.groupBox2.Dock = DockStyle.Bottom;
            this.groupBox2.Height = 90;
            this.txtDeptName = FormLayout.AddTextBox(this.groupBox2, out this.label2, "部门名称", 0, 0);
            this.txtCustomId = FormLayout.AddTextBox(this.groupBox2, out this.label3, "部门编码", 1, 0);
            this.cboParentDept = FormLayout.AddCombo(this.groupBox2, out this.label4, "上级部门", 0, 1);
            this.cmdNew = FormLayout.AddButton(this.groupBox2, "新增[&N]", 560, 18);
            this.cmdSave = FormLayout.AddButton(this.groupBox2, "保存[&S]", 660, 18);
            this.cmdDelete = FormLayout.AddButton(this.groupBox2, "删除[&D]", 560, 50);

            // 
            // grdDept: 部门列表
            // 
            this.grdDept.Dock = DockStyle.Fill;
            this.grdDept.Name = "grdDept";
            this.grdDept.AllowEditing = false;
            this.grdDept.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdDept.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"Id\";Caption:\"部门编号\";Visible:False;}\t"
                + "2{Name:\"Name\";Caption:\"部门名称\";Width:200;}\t3{Name:\"Custom_Id\";Caption:\"部门编码\";Width:100;}\t"
                + "4{Name:\"Dept_Belong\";Caption:\"上级部门编号\";Visible:False;}\t5{Name:\"ParentName\";Caption:\"上级部门\";Width:200;}\t";
            this.grdDept.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.DeptListForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.grdDept.SelChange += new EventHandler(this.grdDept_SelChange);
            this.cmdNew.Click += new EventHandler(this.cmdNew_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdDelete.Click += new EventHandler(this.cmdDelete_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // DeptListForm
            // 
            this.ClientSize = new Size(780, 450);
            this.Controls.Add(this.grdDept);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "DeptListForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "部门管理";
            ((System.ComponentModel.ISupportInitialize)(this.grdDept)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void DeptListForm_Load(object sender, EventArgs e)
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
            if (cboCorp.SelectedIndex < 0)
            {
                return;
            }
            LoadDeptList();
        }

        /// <summary>
        /// 显示所选单位的部门（单位本身为一级部门）
        /// </summary>
        private void LoadDeptList()
        {
            // Every caller reaches this only with a unit selected: the SelectedValueChanged guard
            // and cmdSave's check ensure it, and cmdDelete needs a chosen row from an earlier
            // load.
            string corpSN = cboCorp.SelectedValue.ToString();
            dtDept = corpFacade.GetCorpAndDept(corpSN).Tables["m_department"];
            // Adds a display-only column. The table is fetched fresh on every load, so the column
            // is never added twice to the same table.
            dtDept.Columns.Add("ParentName", typeof(string));
            foreach (DataRow dr in dtDept.Rows)
            {
                // The parent is found by matching Dept_Belong against Id in the same table, with
                // the value trimmed and quotes removed before it goes into the filter. For
                // example, a row with Dept_Belong 7 gets the Name of the row whose Id is 7.
                DataRow[] parent = dtDept.Select("Id = " + Convert.ToString(dr["Dept_Belong"]).Trim().Replace("'", ""));
                // A row whose match is itself, or whose parent is not in the table, gets DBNull,
                // which leaves its parent cell blank.
                dr["ParentName"] = parent.Length > 0 && parent[0] != dr ? parent[0]["Name"] : DBNull.Value;
            }
            ControlCommon.FillGrid(grdDept, dtDept);

            // The combo gets a copy rather than the grid's table. Every row, including the unit's
            // own, can be picked as a parent.
            cboParentDept.DataSource = dtDept.Copy();
            cboParentDept.DisplayMember = "Name";
            cboParentDept.ValueMember = "Id";
            // Ending in new mode means that after a save or delete the editor no longer points at
            // a reloaded or removed row.
            ClearDeptInfo();
        }

        private void grdDept_SelChange(object sender, EventArgs e)
        {
            int row = grdDept.Row;
            // Moving to the header row leaves the editor as it was.
            if (row < grdDept.Rows.Fixed)
            {
                return;
            }
            deptId = Convert.ToString(grdDept[row, "Id"]);
            txtDeptName.Text = Convert.ToString(grdDept[row, "Name"]);
            txtCustomId.Text = Convert.ToString(grdDept[row, "Custom_Id"]);
            // Cleared first so the combo does not keep the previous row's parent when this row's
            // Dept_Belong matches no entry.
            cboParentDept.SelectedIndex = -1;
            cboParentDept.SelectedValue = Convert.ToString(grdDept[row, "Dept_Belong"]);
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            ClearDeptInfo();
            txtDeptName.Focus();
        }

        /// <summary>
        /// 清空部门信息，准备新增（上级部门默认为单位本身）
        /// </summary>
        private void ClearDeptInfo()
        {
            // "-1" is the value that cmdSave and cmdDelete test for. Save checks for duplicate
            // names only in this case, and delete refuses to run.
            deptId = "-1";
            txtDeptName.Text = "";
            txtCustomId.Text = "";
            cboParentDept.SelectedIndex = -1;
            if (cboCorp.SelectedIndex >= 0)
            {
                // Defaults the parent to the combo entry whose Id equals the unit's CorpSN.
                cboParentDept.SelectedValue = cboCorp.SelectedValue.ToString();
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                if (txtDeptName.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "部门名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtDeptName.Focus();
                    return;
                }
                if (cboParentDept.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择上级部门！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboParentDept.Focus();
                    return;
                }
                string corpSN = cboCorp.SelectedValue.ToString();
                // Only a new department is checked for a department of the same name in this unit.
                if (deptId == "-1" && corpFacade.IsExistedDeptInSameCorp(txtDeptName.Text.Trim(), corpSN))
                {
                    MessageBox.Show(this, "该单位下已存在同名部门！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtDeptName.Focus();
                    return;
                }

                DataSet dsDept = new DataSet();
                DataTable dt = ControlCommon.makeDataTable(new string[] { "ID", "CORP_BELONG", "DEPT_BELONG", "CUSTOM_ID", "NAME", "DEPT_TYPE", "STATUS" });
                DataRow dr = dt.NewRow();
                // ID carries deptId: "-1" for a new department, or the grid's Id when editing.
                // AddOrUpdateDept handles both cases through this one table.
                dr["ID"] = deptId;
                dr["CORP_BELONG"] = corpSN;
                dr["DEPT_BELONG"] = cboParentDept.SelectedValue.ToString();
                dr["CUSTOM_ID"] = txtCustomId.Text.Trim();
                dr["NAME"] = txtDeptName.Text.Trim();
                // DEPT_TYPE is always sent empty, and STATUS is always "1".
                dr["DEPT_TYPE"] = "";
                dr["STATUS"] = "1";
                dt.Rows.Add(dr);
                dsDept.Tables.Add(dt);

                corpFacade.AddOrUpdateDept(dsDept);
                MessageBox.Show(this, "部门信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reloading also returns the editor to new mode through ClearDeptInfo.
                LoadDeptList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // "-1" means no grid row has been chosen since the last load or New.
                if (deptId == "-1")
                {
                    MessageBox.Show(this, "请选择要删除的部门！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //单位本身（一级部门）不在部门管理中删除
                if (cboCorp.SelectedIndex >= 0 && deptId == cboCorp.SelectedValue.ToString())
                {
                    MessageBox.Show(this, "单位本身不能删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MessageBox.Show(this, "确定要删除选中的部门吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                string errorMessage;
                // DeleteDept reports a refusal through errorMessage instead of an exception. A
                // non-empty message is shown and the list is not reloaded, so the current
                // selection stays.
                corpFacade.DeleteDept(deptId, out errorMessage);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    MessageBox.Show(this, errorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                MessageBox.Show(this, "部门删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LoadDeptList();
            }
            catch (Exception ex)
            {
                // An exception leaves deptId and the grid as they were, so the same department can
                // be retried.
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
