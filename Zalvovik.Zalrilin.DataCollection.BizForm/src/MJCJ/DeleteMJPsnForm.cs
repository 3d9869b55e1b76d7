/*
 * Lets an operator search for exempt persons by administrative district, subsidy item, ID number
 * and name, then delete the rows ticked in the grid. Both combos are filled from dictionary tables
 * on load. The query packs the criteria into a one-row MJQueryInfo table for MJPersonFacade and
 * fills the grid with the result. The delete reads the hidden MJPsnSN key of every ticked row and
 * sends the keys in a one-column table. On success it removes those rows from the grid without
 * querying again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.Common.Data;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ
{
    /// <summary>
    /// 免缴人员个人资料删除：按行政区、补助事项、公民身份号码、姓名查询免缴人员，删除勾选的人员
    /// </summary>
    public class DeleteMJPsnForm : Form
    {
        private MJPersonFacade mjPersonFacade = new MJPersonFacade();
        /// <summary>
        /// Each handler shares this wait window, hides it before showing a message box, and hides
        /// it again in finally, so it is closed on every path.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4;
        private C1Combo cboBUREAUS, cboMedicalSubsidy;
        private TextBox txtIdCard, txtName;
        private Button cmdQuery, cmdDelete, cmdExit;
        private C1FlexGrid grdPerson;

        public DeleteMJPsnForm()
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
        /// <summary>
        /// cmdDelete_Click reads the grid columns SEL and MJPsnSN by name through
        /// GetSelectKeyValueList, so renaming them here breaks the delete; only the SEL check box
        /// column is editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.grdPerson = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.cboBUREAUS = FormLayout.AddCombo(this.groupBox1, out this.label1, "行政区", 0, 0, 250);
            this.cboMedicalSubsidy = FormLayout.AddCombo(this.groupBox1, out this.label2, "补助事项", 2, 0);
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
            this.grdPerson.ColumnInfo = "8,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SEL\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"MJPsnSN\";Caption:\"人员顺序号\";Visible:False;}\t3{Name:\"IDCard\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t"
                + "4{Name:\"Name\";Caption:\"姓名\";AllowEditing:False;}\t5{Name:\"SexName\";Caption:\"性别\";Width:40;AllowEditing:False;}\t"
                + "6{Name:\"BUREAUSName\";Caption:\"行政区\";Width:160;AllowEditing:False;}\t7{Name:\"MedicalSubsidyName\";Caption:\"补助事项\";Width:160;AllowEditing:False;}\t";
            this.grdPerson.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.DeleteMJPsnForm_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdDelete.Click += new EventHandler(this.cmdDelete_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // DeleteMJPsnForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdPerson);
            this.Controls.Add(this.groupBox1);
            this.Name = "DeleteMJPsnForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "免缴人员个人资料删除";
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void DeleteMJPsnForm_Load(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = new PersonFacade().GetDictionaryExtension("D_BUREAUS,D_MedicalSubsidy");
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_BUREAUS"], cboBUREAUS, "NAME", "CODE");
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_MedicalSubsidy"], cboMedicalSubsidy, "NAME", "CODE");
                // Index -1 leaves both combos blank, and cmdQuery_Click then sends them as empty
                // criteria.
                cboBUREAUS.SelectedIndex = -1;
                cboMedicalSubsidy.SelectedIndex = -1;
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
                // The criteria are set between setNewRow and addNewRow, which gives a single-row
                // table; an unselected combo contributes an empty string rather than a code.
                MJQueryInfo qInfo = new MJQueryInfo();
                qInfo.setNewRow();
                qInfo.setBUREAUS(cboBUREAUS.SelectedIndex < 0 ? "" : cboBUREAUS.SelectedValue.ToString());
                qInfo.setMEDICALSUBSIDY(cboMedicalSubsidy.SelectedIndex < 0 ? "" : cboMedicalSubsidy.SelectedValue.ToString());
                qInfo.setIDCARD(txtIdCard.Text.Trim());
                qInfo.setNAME(txtName.Text.Trim());
                qInfo.addNewRow();

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataSet dsPerson = mjPersonFacade.GetMJPersonCanBeDelete(qInfo.getDataTable());
                // The old result rows are cleared before the empty check, so a search with no
                // matches leaves only the fixed header rows instead of stale results.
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
                // Collects the MJPsnSN value of each row whose SEL cell is ticked; an empty list
                // stops here, before the confirmation question.
                List<string> psnSNs = ControlCommon.GetSelectKeyValueList("SEL", "MJPsnSN", grdPerson);
                if (psnSNs.Count == 0)
                {
                    MessageBox.Show(this, "请选择要删除的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MessageBox.Show(this, "确定要删除选中的人员吗？", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // The facade receives one row per selected person, and each row holds only the
                // MJPsnSN column.
                DataTable dtPerson = ControlCommon.makeDataTable(new string[] { "MJPsnSN" });
                foreach (string psnSN in psnSNs)
                {
                    dtPerson.Rows.Add(new object[] { psnSN });
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在删除数据......");
                mjPersonFacade.DeleteMJPerson(dtPerson);
                waitWindow.Hide();
                MessageBox.Show(this, "人员删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Walking from the last row down to the first non-fixed row keeps the indices of
                // rows not yet visited unchanged when RemoveItem shifts the rows below. This runs
                // only after DeleteMJPerson returns without throwing; on an exception the grid
                // keeps every row.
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
