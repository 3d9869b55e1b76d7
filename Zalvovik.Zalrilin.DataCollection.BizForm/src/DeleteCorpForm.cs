/*
 * Lets an operator find units by registration code and name, tick rows in the grid and delete
 * them. The query button builds a one-row criteria table and asks CorpFacade for the deletable
 * units under the operator's CorpSn, then fills the grid. The delete button collects the ticked
 * CorpSN values and refuses the whole batch if any unit still has persons. It then asks for
 * confirmation, deletes, and drops the ticked rows from the grid. Both handlers show the wait
 * window around facade calls and restore the cursor in finally, so every exit path returns the UI
 * to normal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 单位资料删除：查询可删除的单位，删除勾选的单位（单位下有人员时不能删除）
    /// </summary>
    public class DeleteCorpForm : Form
    {
        private CorpFacade corpFacade = new CorpFacade();
        /// <summary>
        /// Shown during facade calls. Hide is called on success, on error and in finally, so the
        /// window closes however the handler exits.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2;
        private TextBox txtSSN, txtCorpName;
        private Button cmdQuery, cmdDelete, cmdExit;
        private C1FlexGrid grdCorp;

        public DeleteCorpForm()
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
            this.grdCorp = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdCorp)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.txtSSN = FormLayout.AddTextBox(this.groupBox1, out this.label1, "社会保险登记证编码", 0, 0);
            this.txtCorpName = FormLayout.AddTextBox(this.groupBox1, out this.label2, "单位名称", 1, 0);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 540, 18);
            this.cmdDelete = FormLayout.AddButton(this.groupBox1, "删除[&D]", 540, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 640, 50);

            // 
            // grdCorp: 单位列表
            // 
            this.grdCorp.Dock = DockStyle.Fill;
            this.grdCorp.Name = "grdCorp";
            this.grdCorp.AllowEditing = true;
            this.grdCorp.ColumnInfo = "11,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SEL\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"CorpSN\";Caption:\"单位顺序号\";Visible:False;}\t3{Name:\"SSN\";Caption:\"社会保险登记证编码\";Width:130;AllowEditing:False;}\t"
                + "4{Name:\"Corp_Name\";Caption:\"单位名称\";Width:200;AllowEditing:False;}\t5{Name:\"Corp_Type\";Caption:\"单位类型\";AllowEditing:False;}\t"
                + "6{Name:\"Belong\";Caption:\"隶属关系\";AllowEditing:False;}\t7{Name:\"Eco_Type\";Caption:\"经济类型\";AllowEditing:False;}\t"
                + "8{Name:\"Fee_Area\";Caption:\"缴费地区\";AllowEditing:False;}\t9{Name:\"SchoolType\";Caption:\"学校类型\";AllowEditing:False;}\t"
                + "10{Name:\"SchoolCreator\";Caption:\"学校举办者\";AllowEditing:False;}\t";
            this.grdCorp.Rows.Count = 1;

            // 
            // 事件
            // 
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdDelete.Click += new EventHandler(this.cmdDelete_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // DeleteCorpForm
            // 
            this.ClientSize = new Size(850, 450);
            this.Controls.Add(this.grdCorp);
            this.Controls.Add(this.groupBox1);
            this.Name = "DeleteCorpForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单位资料删除";
            ((System.ComponentModel.ISupportInitialize)(this.grdCorp)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                //查询条件：社会保险登记证编码、单位名称
                DataTable queryTable = ControlCommon.makeDataTable(new string[] { "SSN", "Name" });
                // The criteria table always holds exactly one row. Blank text boxes are sent as
                // empty strings after Trim, and GetCorpForDelete decides what an empty criterion
                // means.
                DataRow dr = queryTable.NewRow();
                dr["SSN"] = txtSSN.Text.Trim();
                dr["Name"] = txtCorpName.Text.Trim();
                queryTable.Rows.Add(dr);

                DataSet dsCorp = corpFacade.GetCorpForDelete(OperatorInfo.CorpSn, queryTable, AppVersionInfo.App_info);
                // Truncating to the fixed header row before the empty check means a query with no
                // matches leaves an empty grid rather than the previous results.
                grdCorp.Rows.Count = grdCorp.Rows.Fixed;
                waitWindow.Hide();
                // A null dataset, a dataset with no tables and a table with zero rows are all
                // treated as no result.
                if (dsCorp == null || dsCorp.Tables.Count == 0 || dsCorp.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到符合条件的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ControlCommon.FillGrid(grdCorp, dsCorp.Tables[0]);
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
                // Returns the CorpSN of every row whose SEL box is ticked. With nothing ticked the
                // handler stops before any facade call.
                List<string> corpSNs = ControlCommon.GetSelectKeyValueList("SEL", "CorpSN", grdCorp);
                if (corpSNs.Count == 0)
                {
                    MessageBox.Show(this, "请选择要删除的单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // For example, ticked units 12 and 35 become "12,35", the single string that both
                // IfExistPerson and DeleteCorp receive.
                string corpSnString = string.Join(",", corpSNs.ToArray());

                //单位下存在人员时不能删除
                string corpInfo;
                // This check runs before the confirmation. A unit with persons blocks the whole
                // batch, its corpInfo is shown in the message, and nothing is deleted.
                if (corpFacade.IfExistPerson(corpSnString, out corpInfo))
                {
                    MessageBox.Show(this, "单位“" + corpInfo + "”下存在人员，不能删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (MessageBox.Show(this, "确定要删除选中的单位吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在删除数据......");
                corpFacade.DeleteCorp(corpSnString);
                waitWindow.Hide();
                MessageBox.Show(this, "单位删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                //删除后的单位不再显示
                for (int i = grdCorp.Rows.Count - 1; i >= grdCorp.Rows.Fixed; i--)
                {
                    // Walking from the last row upward keeps the indexes of unvisited rows valid
                    // as RemoveItem shifts rows up. SEL is reread, so the rows removed are the
                    // same ticked rows whose CorpSN values were sent.
                    if (Convert.ToBoolean(grdCorp[i, "SEL"]))
                    {
                        grdCorp.RemoveItem(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // If DeleteCorp throws, the exception text is shown as-is and the grid keeps every
                // row.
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
