/*
 * Moves checked insured persons of one unit into another department of that same unit. On load the
 * unit list is filled. Choosing a unit clears both department boxes and loads that unit's tree
 * into both drop-downs: one filters the query, the other picks the target. A query fills grdPerson
 * with people who can be moved. Save sends one row per checked person, holding old and new unit
 * and department, through psnChgFacade together with the operator ID. After a successful save the
 * grid rows are updated in place rather than reloaded.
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
    /// 内部调动：把勾选的参保人员调入本单位的另一部门
    /// </summary>
    public class PSNMoveInsideForm : Form
    {
        /// <summary>
        /// Used for both the query and the save.
        /// </summary>
        private PsnChgFacade psnChgFacade = new PsnChgFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Department tree behind the query filter box.
        /// </summary>
        private DropDownTreeViewForm treeViewForm;
        /// <summary>
        /// Separate tree behind the target box. On every unit change it is loaded with the same
        /// unit code as the filter tree.
        /// </summary>
        private DropDownTreeViewForm newDeptTreeViewForm;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4, label5;
        private C1Combo cboCorp;
        private C1DropDownControl cboDept, cboNewDept;
        private TextBox txtIdCard, txtName;
        private Button cmdQuery, cmdSave, cmdExit;
        private C1FlexGrid grdPerson;

        public PSNMoveInsideForm()
        {
            InitializeComponent();
            // 部门下拉为部门树，显示部门名称，值为部门编号
            treeViewForm = new DropDownTreeViewForm();
            cboDept.DropDownForm = treeViewForm;
            cboDept.TextDetached = true;
            // 调入部门下拉为本单位的部门树
            newDeptTreeViewForm = new DropDownTreeViewForm();
            cboNewDept.DropDownForm = newDeptTreeViewForm;
            cboNewDept.TextDetached = true;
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
            this.cboNewDept = new C1DropDownControl();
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
            this.cboNewDept.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label5, "调入部门", this.cboNewDept, 2, 1);
            this.cmdSave = FormLayout.AddButton(this.groupBox1, "保存[&S]", 820, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            // 
            // grdPerson: 人员列表
            // 
            this.grdPerson.Dock = DockStyle.Fill;
            this.grdPerson.Name = "grdPerson";
            this.grdPerson.AllowEditing = true;
            this.grdPerson.ColumnInfo = "10,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SEL\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"PsnSN\";Caption:\"人员顺序号\";Visible:False;}\t3{Name:\"IDCard\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t"
                + "4{Name:\"Psn_Name\";Caption:\"姓名\";AllowEditing:False;}\t5{Name:\"SSN\";Caption:\"社会保险登记证编码\";Width:130;AllowEditing:False;}\t"
                + "6{Name:\"Corp_Name\";Caption:\"单位名称\";Width:160;AllowEditing:False;}\t7{Name:\"Dept_Name\";Caption:\"部门名称\";AllowEditing:False;}\t"
                + "8{Name:\"CorpSN\";Caption:\"单位顺序号\";Visible:False;}\t9{Name:\"Dept_Id\";Caption:\"部门编号\";Visible:False;}\t";
            this.grdPerson.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.PSNMoveInsideForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboDept.TextChanged += new EventHandler(this.cboDept_TextChanged);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // PSNMoveInsideForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdPerson);
            this.Controls.Add(this.groupBox1);
            this.Name = "PSNMoveInsideForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "内部调动";
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// A failure while filling the unit list is only shown in a message; the form stays open.
        /// </summary>
        private void PSNMoveInsideForm_Load(object sender, EventArgs e)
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
                return;
            // Both department boxes are reset before their trees reload, so neither keeps a code
            // from the previous unit.
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            cboNewDept.Value = null;
            cboNewDept.Text = string.Empty;
            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
            newDeptTreeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        private void cboDept_TextChanged(object sender, EventArgs e)
        {
            // Emptying the filter text drops its stored code, so a stale department does not
            // filter the next query.
            if (string.IsNullOrEmpty(cboDept.Text.Trim()))
            {
                cboDept.Value = null;
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The unit is the only required filter.
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择要进行内部调动的单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                QueryInfo qInfo = new QueryInfo();
                qInfo.setCORPSN(cboCorp.SelectedValue.ToString());
                // The department filter is added only when a code is held. ID card and name are
                // always passed, trimmed.
                if (!cboDept.ValueIsDbNull)
                {
                    qInfo.setDEPT_ID(cboDept.Value.ToString());
                }
                qInfo.setIDCARD(txtIdCard.Text.Trim());
                qInfo.setNAME(txtName.Text.Trim());
                qInfo.addNewRow();

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataSet dsPerson = psnChgFacade.GetPersonCanBeMoveInside(qInfo.getDataTable(), AppVersionInfo.App_info, OperatorInfo.CorpSn);
                // The grid is cut back to its header row only after the call returns, so a failing
                // query leaves the earlier rows visible.
                grdPerson.Rows.Count = grdPerson.Rows.Fixed;
                waitWindow.Hide();
                // A null set, a set with no tables and an empty first table all count as no match.
                if (dsPerson == null || dsPerson.Tables.Count == 0 || dsPerson.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到符合内部调动条件的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Two checks run before anything is built: at least one checked person, then a
                // target department code.
                if (ControlCommon.GetSelectKeyValueList("SEL", "PsnSN", grdPerson).Count == 0)
                {
                    MessageBox.Show(this, "请选择要调动的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (cboNewDept.ValueIsDbNull)
                {
                    MessageBox.Show(this, "请选择调入部门！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboNewDept.Focus();
                    return;
                }

                DataSet dsPara = new DataSet();
                // Nine columns: the person, the current unit and department, then the new unit and
                // department. Each row below fills them in this order.
                DataTable dt = ControlCommon.makeDataTable(new string[] { "PsnSn", "CorpSN", "Corp_Name", "Dept_Id", "Dept_Name",
                    "NewCorpSN", "NewCorp_Name", "NewDept_Id", "NewDept_Name" });
                dsPara.Tables.Add(dt);
                // For each checked row, the new unit columns repeat the row's own CorpSN and
                // Corp_Name. The new department comes from cboNewDept's value and shown text. For
                // example, a person in unit A, department D1, moved to D2 is sent as A, D1, A, D2.
                for (int i = grdPerson.Rows.Fixed; i < grdPerson.Rows.Count; i++)
                {
                    if (!Convert.ToBoolean(grdPerson[i, "SEL"]))
                    {
                        continue;
                    }
                    //内部调动：调入部门属于本单位
                    dt.Rows.Add(new object[] { Convert.ToString(grdPerson[i, "PsnSN"]), Convert.ToString(grdPerson[i, "CorpSN"]),
                        Convert.ToString(grdPerson[i, "Corp_Name"]), Convert.ToString(grdPerson[i, "Dept_Id"]), Convert.ToString(grdPerson[i, "Dept_Name"]),
                        Convert.ToString(grdPerson[i, "CorpSN"]), Convert.ToString(grdPerson[i, "Corp_Name"]), cboNewDept.Value.ToString(), cboNewDept.Text });
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                // The operator ID is passed with the data. If the call throws, the grid is left
                // unchanged and the rows stay checked.
                psnChgFacade.SavePersonMoveInside(OperatorInfo.OperatorId, dsPara);
                waitWindow.Hide();
                MessageBox.Show(this, "内部调动信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                for (int i = grdPerson.Rows.Fixed; i < grdPerson.Rows.Count; i++)
                {
                    // Saved rows are not removed. Each takes the new department code and name and
                    // is unchecked, so pressing save again does not resend them unless they are
                    // checked anew.
                    if (Convert.ToBoolean(grdPerson[i, "SEL"]))
                    {
                        grdPerson[i, "Dept_Id"] = cboNewDept.Value.ToString();
                        grdPerson[i, "Dept_Name"] = cboNewDept.Text;
                        grdPerson[i, "SEL"] = false;
                    }
                }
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
