/*
 * Lets an operator pick a unit, and optionally a department, ID number and name. It lists the
 * persons GetPersonCanBeDelete returns for those criteria, then deletes the rows the operator
 * ticks. Load fills the unit combo with the operator's units. Choosing a unit clears the
 * department and reloads the department tree for that unit. Emptying the department text clears
 * its value, so the query drops the department filter. Deletion sends the ticked PsnSN values as a
 * one-column table to PersonFacade, then removes those rows from the grid.
 */
using System;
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
    /// 个人资料删除：查询未参保（可删除）的人员，删除勾选的人员及其相关信息
    /// </summary>
    public class DeletePsnForm : Form
    {
        private PersonFacade personFacade = new PersonFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Serves as the drop-down of cboDept. It is created after InitializeComponent because
        /// cboDept only exists after that call, and cboCorp_SelectedValueChanged refills it for
        /// each unit.
        /// </summary>
        private DropDownTreeViewForm treeViewForm;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4;
        private C1Combo cboCorp;
        private C1DropDownControl cboDept;
        private TextBox txtIdCard, txtName;
        private Button cmdQuery, cmdDelete, cmdExit;
        private C1FlexGrid grdPerson;

        public DeletePsnForm()
        {
            InitializeComponent();
            // 部门下拉为部门树，显示部门名称，值为部门编号
            treeViewForm = new DropDownTreeViewForm();
            cboDept.DropDownForm = treeViewForm;
            // With text detached, cboDept can show a department name while Value keeps the
            // department number that cmdQuery reads.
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
            this.cmdDelete = FormLayout.AddButton(this.groupBox1, "删除[&D]", 820, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            // 
            // grdPerson: 人员列表
            // 
            this.grdPerson.Dock = DockStyle.Fill;
            this.grdPerson.Name = "grdPerson";
            this.grdPerson.AllowEditing = true;
            this.grdPerson.ColumnInfo = "11,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SEL\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"PsnSN\";Caption:\"人员顺序号\";Visible:False;}\t3{Name:\"IDCard\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t"
                + "4{Name:\"Psn_Name\";Caption:\"姓名\";AllowEditing:False;}\t5{Name:\"Sex\";Caption:\"性别\";Width:40;AllowEditing:False;}\t"
                + "6{Name:\"SSN\";Caption:\"社会保险登记证编码\";Width:130;AllowEditing:False;}\t7{Name:\"Corp_Name\";Caption:\"单位名称\";Width:160;AllowEditing:False;}\t"
                + "8{Name:\"Dept_Name\";Caption:\"部门名称\";AllowEditing:False;}\t9{Name:\"FeePsnType\";Caption:\"缴费人员类别\";AllowEditing:False;}\t"
                + "10{Name:\"MedPsnType\";Caption:\"医疗参保人员类别\";Width:120;AllowEditing:False;}\t";
            this.grdPerson.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.DeletePsnForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboDept.TextChanged += new EventHandler(this.cboDept_TextChanged);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdDelete.Click += new EventHandler(this.cmdDelete_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // DeletePsnForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdPerson);
            this.Controls.Add(this.groupBox1);
            this.Name = "DeletePsnForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "个人资料删除";
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void DeletePsnForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Binds cboCorp to the operator's units, showing Name and using CorpSN as the
                // value. A failure only shows a message. The combo is then left without a
                // selection, so cmdQuery refuses to run.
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
            // With no unit selected there is no CorpSN to load departments for.
            if (cboCorp.SelectedIndex < 0)
                return;
            // The old department belongs to the previous unit, so its value and text are cleared
            // before the tree is loaded for the new CorpSN.
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        private void cboDept_TextChanged(object sender, EventArgs e)
        {
            // Without this, erasing the text by hand would leave the old department number in
            // Value, and the query would still filter on it.
            if (string.IsNullOrEmpty(cboDept.Text.Trim()))
            {
                cboDept.Value = null;
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // A unit is required. The department, ID number and name are optional.
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择要进行删除操作的单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                QueryInfo qInfo = new QueryInfo();
                qInfo.setCORPSN(cboCorp.SelectedValue.ToString());
                // The department filter is set only when a department is chosen. The ID number and
                // name are always set, as empty strings when left blank.
                if (!cboDept.ValueIsDbNull)
                {
                    qInfo.setDEPT_ID(cboDept.Value.ToString());
                }
                qInfo.setIDCARD(txtIdCard.Text.Trim());
                qInfo.setNAME(txtName.Text.Trim());
                qInfo.addNewRow();

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataSet dsPerson = personFacade.GetPersonCanBeDelete(qInfo.getDataTable(), AppVersionInfo.App_info, OperatorInfo.CorpSn);
                // Old rows are cleared before the empty check, so a search with no hits leaves an
                // empty grid instead of stale rows.
                grdPerson.Rows.Count = grdPerson.Rows.Fixed;
                waitWindow.Hide();
                if (dsPerson == null || dsPerson.Tables.Count == 0 || dsPerson.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到可以删除的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> psnSNs = ControlCommon.GetSelectKeyValueList("SEL", "PsnSN", grdPerson);
                if (psnSNs.Count == 0)
                {
                    MessageBox.Show(this, "请选择要删除的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Confirmation comes before any table is built. Answering No returns with nothing
                // changed.
                if (MessageBox.Show(this, "删除人员将同时删除其定点医疗机构、变更等全部信息，确定要删除选中的人员吗？", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // Each ticked PsnSN becomes one row. For example, ticking 101 and 205 gives a
                // two-row table.
                DataTable dtPerson = ControlCommon.makeDataTable(new string[] { "PsnSN" });
                foreach (string psnSN in psnSNs)
                {
                    dtPerson.Rows.Add(new object[] { psnSN });
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在删除数据......");
                personFacade.DeletePerson(dtPerson);
                waitWindow.Hide();
                MessageBox.Show(this, "人员删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The loop removes rows bottom-up so the indexes of rows not yet visited stay
                // valid. SEL is reread, so the rows removed are the ticked rows whose PsnSN values
                // were sent.
                for (int i = grdPerson.Rows.Count - 1; i >= grdPerson.Rows.Fixed; i--)
                {
                    if (Convert.ToBoolean(grdPerson[i, "SEL"]))
                    {
                        grdPerson.RemoveItem(i);
                    }
                }
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                // If DeletePerson throws, the message is shown and the grid keeps all rows.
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
