/*
 * Lets an operator mark insured persons of one unit for decrease (removal from coverage) and save
 * them. On load the form fills the unit list and the decrease reasons. Choosing a unit reloads the
 * department tree, and a query fills grdPerson with that unit's candidates. The set button writes
 * a reason into each checked grid row. Only the save button sends the checked rows, as PsnSN,
 * CorpSN, Dept_ID and reason code, through psnChgFacade. Saved rows are then removed from the
 * grid, so it shows only people not yet saved.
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
    /// 减员：查询参保人员，为勾选的人员设置减员原因并保存减员
    /// </summary>
    public class PSNDecreaseForm : Form
    {
        /// <summary>
        /// Load, query and save all use this one instance, so every server call the form makes
        /// after startup goes through it.
        /// </summary>
        private PsnChgFacade psnChgFacade = new PsnChgFacade();
        /// <summary>
        /// One wait window serves both query and save. Each of those paths also hides it in catch
        /// and finally, so an exception never leaves it showing.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Holds the department tree of the currently chosen unit. It is reloaded on every unit
        /// change and supplies cboDept's value.
        /// </summary>
        private DropDownTreeViewForm treeViewForm;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4, label5;
        private C1Combo cboCorp, cboDecreaseReason;
        private C1DropDownControl cboDept;
        private TextBox txtIdCard, txtName;
        private Button cmdQuery, cmdSet, cmdSave, cmdExit;
        private C1FlexGrid grdPerson;

        public PSNDecreaseForm()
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
            this.groupBox1.Height = 85;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.cboDept.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label2, "部门名称", this.cboDept, 2, 0);
            this.txtIdCard = FormLayout.AddTextBox(this.groupBox1, out this.label3, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label4, "姓名", 1, 1);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cboDecreaseReason = FormLayout.AddCombo(this.groupBox1, out this.label5, "减员原因", 2, 1);
            this.cboDecreaseReason.ComboStyle = ComboStyleEnum.DropdownList;
            this.cmdSet = FormLayout.AddButton(this.groupBox1, "设置原因[&T]", 920, 18);
            this.cmdSave = FormLayout.AddButton(this.groupBox1, "保存[&S]", 820, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            // 
            // grdPerson: 人员列表
            // 
            this.grdPerson.Dock = DockStyle.Fill;
            this.grdPerson.Name = "grdPerson";
            this.grdPerson.AllowEditing = true;
            this.grdPerson.ColumnInfo = "14,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SEL\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"PsnSN\";Caption:\"人员顺序号\";Visible:False;}\t3{Name:\"IDCard\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t"
                + "4{Name:\"Psn_Name\";Caption:\"姓名\";AllowEditing:False;}\t5{Name:\"Sex\";Caption:\"性别\";Width:40;AllowEditing:False;}\t"
                + "6{Name:\"Corp_Name\";Caption:\"单位名称\";Width:160;AllowEditing:False;}\t7{Name:\"Dept_Name\";Caption:\"部门名称\";AllowEditing:False;}\t"
                + "8{Name:\"FeePsnType\";Caption:\"缴费人员类别\";AllowEditing:False;}\t9{Name:\"Psn_SS_State\";Caption:\"参保状态\";AllowEditing:False;}\t"
                + "10{Name:\"FeeReasonName\";Caption:\"减员原因\";Width:120;AllowEditing:False;}\t11{Name:\"FeeReasonCode\";Caption:\"减员原因代码\";Visible:False;}\t"
                + "12{Name:\"CorpSN\";Caption:\"单位顺序号\";Visible:False;}\t13{Name:\"Dept_ID\";Caption:\"部门编号\";Visible:False;}\t";
            this.grdPerson.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.PSNDecreaseForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboDept.TextChanged += new EventHandler(this.cboDept_TextChanged);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdSet.Click += new EventHandler(this.cmdSet_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // PSNDecreaseForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdPerson);
            this.Controls.Add(this.groupBox1);
            this.Name = "PSNDecreaseForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "减员";
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Both lists are filled in one try block. If the unit list throws, the reason list is not
        /// loaded either, and only the error message is shown.
        /// </summary>
        private void PSNDecreaseForm_Load(object sender, EventArgs e)
        {
            try
            {
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
                //取得减员原因
                DataSet reasonSet = psnChgFacade.GetDecreaseReason();
                cboDecreaseReason.DataSource = reasonSet.Tables[0];
                cboDecreaseReason.DisplayMember = "NAME";
                cboDecreaseReason.ValueMember = "CODE";
                // Only the first display column of the reason drop-down is hidden. The other
                // columns of the reason table stay visible.
                cboDecreaseReason.Splits[0].DisplayColumns[0].Visible = false;
                // No reason is preselected, so the set button refuses to run until the operator
                // picks one.
                cboDecreaseReason.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A cleared unit selection is ignored, and the previous department tree stays loaded.
        /// </summary>
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboCorp.SelectedIndex < 0)
                return;
            // The previous unit's department is cleared before the new tree loads, so its code
            // can't go out with the new unit's query.
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        private void cboDept_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box text also drops the stored department code, so a stale code is not
            // left behind a blank box.
            if (string.IsNullOrEmpty(cboDept.Text.Trim()))
            {
                cboDept.Value = null;
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The unit is required. Department, ID card and name are optional filters.
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择要进行减员操作的单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                QueryInfo qInfo = new QueryInfo();
                qInfo.setCORPSN(cboCorp.SelectedValue.ToString());
                // The department filter is set only when a code is held. The ID card and name are
                // always set, trimmed, even when empty.
                if (!cboDept.ValueIsDbNull)
                {
                    qInfo.setDEPT_ID(cboDept.Value.ToString());
                }
                qInfo.setIDCARD(txtIdCard.Text.Trim());
                qInfo.setNAME(txtName.Text.Trim());
                qInfo.addNewRow();

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataSet dsPerson = psnChgFacade.GetPersonForDecrease(qInfo.getDataTable(), AppVersionInfo.App_info, OperatorInfo.CorpSn);
                // The grid is emptied down to its header row only after the call returns. A query
                // that throws therefore leaves the previous results on screen, while a query that
                // finds nothing leaves an empty grid.
                grdPerson.Rows.Count = grdPerson.Rows.Fixed;
                waitWindow.Hide();
                // A null set, a set with no tables and an empty first table are all treated as no
                // match.
                if (dsPerson == null || dsPerson.Tables.Count == 0 || dsPerson.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到符合减员条件的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        /// <summary>
        /// 为勾选的人员批量设置减员原因
        /// </summary>
        private void cmdSet_Click(object sender, EventArgs e)
        {
            // The check uses the key list built from the SEL and PsnSN columns. If that list is
            // empty, no row is touched.
            if (ControlCommon.GetSelectKeyValueList("SEL", "PsnSN", grdPerson).Count == 0)
            {
                MessageBox.Show(this, "请选择要批量设置减员原因的人员！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (cboDecreaseReason.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择减员原因！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Starts after the fixed header row and writes both the hidden code and the shown name
            // into every checked row, replacing any reason set earlier. Nothing is saved here; the
            // values live only in the grid until cmdSave_Click.
            for (int i = grdPerson.Rows.Fixed; i < grdPerson.Rows.Count; i++)
            {
                if (Convert.ToBoolean(grdPerson[i, "SEL"]))
                {
                    grdPerson[i, "FeeReasonCode"] = cboDecreaseReason.SelectedValue.ToString();
                    grdPerson[i, "FeeReasonName"] = cboDecreaseReason.Text;
                }
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet personDataSet = new DataSet();
                // The table sent to the server has these four columns in this order, and each row
                // added below fills them in the same order.
                DataTable dt = ControlCommon.makeDataTable(new string[] { "PsnSN", "CorpSN", "Dept_ID", "FeeReasonCode" });
                personDataSet.Tables.Add(dt);
                for (int i = grdPerson.Rows.Fixed; i < grdPerson.Rows.Count; i++)
                {
                    // Unchecked rows are skipped even if they already carry a reason.
                    if (!Convert.ToBoolean(grdPerson[i, "SEL"]))
                    {
                        continue;
                    }
                    //检验已选人员中减员原因是否有未填写的项
                    if (Convert.ToString(grdPerson[i, "FeeReasonCode"]).Trim().Length == 0)
                    {
                        MessageBox.Show(this, "请选择减员原因！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The first checked row without a reason is selected, and the save stops
                        // before the facade is called, so no row is sent. Rows already added are
                        // lost with the local table.
                        grdPerson.Select(i, grdPerson.Cols.Fixed);
                        return;
                    }
                    // Convert.ToString turns empty cells into empty strings, so no null reaches
                    // the table. Dept_ID is the person's current department as loaded by the
                    // query.
                    dt.Rows.Add(new object[] { Convert.ToString(grdPerson[i, "PsnSN"]), Convert.ToString(grdPerson[i, "CorpSN"]),
                        Convert.ToString(grdPerson[i, "Dept_ID"]), Convert.ToString(grdPerson[i, "FeeReasonCode"]) });
                }
                // Reached when no row is checked.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有要减员的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                // The whole dataset goes in one call. If it throws, the catch shows the message
                // and the grid is left as it was, with every row still checked.
                psnChgFacade.SavePersonDecrease(personDataSet);
                waitWindow.Hide();
                MessageBox.Show(this, "减员信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                //已减员的人员不再显示
                for (int i = grdPerson.Rows.Count - 1; i >= grdPerson.Rows.Fixed; i--)
                {
                    // The loop runs from the last row upward so that removing a row does not shift
                    // rows still to be visited. For example, with rows 1 and 3 checked, row 3 goes
                    // first and row 1 keeps its index. Every removed row passed the reason check
                    // above.
                    if (Convert.ToBoolean(grdPerson[i, "SEL"]))
                    {
                        grdPerson.RemoveItem(i);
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
