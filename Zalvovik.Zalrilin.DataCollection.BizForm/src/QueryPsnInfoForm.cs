/*
 * Lets an operator pick one of their units, optionally narrow the search by ID number and name,
 * and drill down from matching people to their change records and then to each record's item
 * details. Load fills the unit combo, and the query button sends a QueryConditionClass to
 * QueryFacade.QueryPsnList after resetting all three grids. Selecting a person row reads its
 * hidden PsnSN and shows the second table of QueryPsnInfo as change records. Selecting a change
 * record reads its hidden PsnChgSN and shows QueryPsnChgDetail's first table as details. A new
 * person selection clears the detail grid before the change records are refilled.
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
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 个人基本信息查询：按单位、身份证号、姓名查询人员，显示所选人员的变更记录及其明细
    /// </summary>
    public class QueryPsnInfoForm : Form
    {
        private QueryFacade queryFacade = new QueryFacade();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3;
        private C1Combo cboCorp;
        private TextBox txtIdCard, txtName;
        private Button cmdQuery, cmdExit;
        private C1FlexGrid grdPerson, grdChgRecord, grdChgDetail;
        private SplitContainer splitContainer1;

        public QueryPsnInfoForm()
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
            this.grdPerson = new C1FlexGrid();
            this.grdChgRecord = new C1FlexGrid();
            this.grdChgDetail = new C1FlexGrid();
            this.splitContainer1 = new SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChgRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChgDetail)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.txtIdCard = FormLayout.AddTextBox(this.groupBox1, out this.label2, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label3, "姓名", 1, 1);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 820, 50);

            // 
            // grdPerson: 人员列表；grdChgRecord: 变更记录；grdChgDetail: 变更明细
            // 
            this.grdPerson.Dock = DockStyle.Top;
            this.grdPerson.Height = 180;
            this.grdPerson.Name = "grdPerson";
            this.grdPerson.AllowEditing = false;
            this.grdPerson.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdPerson.ColumnInfo = "7,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"PsnSN\";Caption:\"人员顺序号\";Visible:False;}\t"
                + "2{Name:\"IDCard\";Caption:\"公民身份号码\";Width:140;}\t3{Name:\"PsnName\";Caption:\"姓名\";}\t"
                + "4{Name:\"DeptName\";Caption:\"部门\";Width:120;}\t5{Name:\"SSN\";Caption:\"社会保险登记证编码\";Width:130;}\t6{Name:\"CorpName\";Caption:\"单位名称\";Width:160;}\t";
            this.grdPerson.Rows.Count = 1;
            this.grdChgRecord.Dock = DockStyle.Fill;
            this.grdChgRecord.Name = "grdChgRecord";
            this.grdChgRecord.AllowEditing = false;
            this.grdChgRecord.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdChgRecord.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"PsnChgSN\";Caption:\"变更顺序号\";Visible:False;}\t"
                + "2{Name:\"ChgType\";Caption:\"变更类型\";}\t3{Name:\"ChgReason\";Caption:\"变更原因\";Width:120;}\t4{Name:\"Operator\";Caption:\"经办人\";}\t5{Name:\"OpDate\";Caption:\"经办时间\";Width:120;}\t";
            this.grdChgRecord.Rows.Count = 1;
            this.grdChgDetail.Dock = DockStyle.Fill;
            this.grdChgDetail.Name = "grdChgDetail";
            this.grdChgDetail.AllowEditing = false;
            this.grdChgDetail.ColumnInfo = "4,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"Item_Name\";Caption:\"变更项目\";Width:120;}\t"
                + "2{Name:\"Old_Value\";Caption:\"变更前\";Width:140;}\t3{Name:\"New_Value\";Caption:\"变更后\";Width:140;}\t";
            this.grdChgDetail.Rows.Count = 1;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.grdChgRecord);
            this.splitContainer1.Panel2.Controls.Add(this.grdChgDetail);

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.QueryPsnInfoForm_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.grdPerson.SelChange += new EventHandler(this.grdPerson_SelChange);
            this.grdChgRecord.SelChange += new EventHandler(this.grdChgRecord_SelChange);

            // 
            // QueryPsnInfoForm
            // 
            this.ClientSize = new Size(1020, 500);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.grdPerson);
            this.Controls.Add(this.groupBox1);
            this.Name = "QueryPsnInfoForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "个人基本信息查询";
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChgRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChgDetail)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void QueryPsnInfoForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The combo shows the Name column and returns CorpSN as SelectedValue, which the
                // query then uses as the unit key.
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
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
                // A unit is required. The ID card and name boxes may be blank and are passed on
                // trimmed.
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                QueryConditionClass condition = new QueryConditionClass();
                // SelectedValue is the CorpSN column bound at load time.
                condition.CorpSN = cboCorp.SelectedValue.ToString();
                condition.IDCard = txtIdCard.Text.Trim();
                condition.PsnName = txtName.Text.Trim();
                Cursor.Current = Cursors.WaitCursor;
                DataSet dsPerson = queryFacade.QueryPsnList(condition);
                // All three grids go back to their header rows before the result is checked, so
                // change records and details from an earlier person never stay beside a new list.
                grdPerson.Rows.Count = grdPerson.Rows.Fixed;
                grdChgRecord.Rows.Count = grdChgRecord.Rows.Fixed;
                grdChgDetail.Rows.Count = grdChgDetail.Rows.Fixed;
                if (dsPerson == null || dsPerson.Tables.Count == 0 || dsPerson.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到符合条件的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ControlCommon.FillGrid(grdPerson, dsPerson.Tables[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 显示所选人员的变更记录
        /// </summary>
        private void grdPerson_SelChange(object sender, EventArgs e)
        {
            // SelChange can fire while the cursor is on the header row, for example after the grid
            // is cleared. That row has no PsnSN, so nothing is loaded.
            if (grdPerson.Row < grdPerson.Rows.Fixed)
            {
                return;
            }
            // PsnSN is a hidden column, so the key travels with the row without being displayed.
            DataSet dsInfo = queryFacade.QueryPsnInfo(Convert.ToString(grdPerson[grdPerson.Row, "PsnSN"]));
            // Details belong to the previously chosen change record, so they are cleared before
            // the new person's records arrive.
            grdChgDetail.Rows.Count = grdChgDetail.Rows.Fixed;
            // Change records are read from the second table only. If fewer than two tables come
            // back, the change-record grid keeps its current rows.
            if (dsInfo != null && dsInfo.Tables.Count > 1)
            {
                ControlCommon.FillGrid(grdChgRecord, dsInfo.Tables[1]);
            }
        }

        /// <summary>
        /// 显示所选变更记录的明细
        /// </summary>
        private void grdChgRecord_SelChange(object sender, EventArgs e)
        {
            // The header row carries no PsnChgSN, so selecting it loads nothing.
            if (grdChgRecord.Row < grdChgRecord.Rows.Fixed)
            {
                return;
            }
            // The key comes from the hidden PsnChgSN column of the selected change-record row.
            DataSet dsDetail = queryFacade.QueryPsnChgDetail(Convert.ToString(grdChgRecord[grdChgRecord.Row, "PsnChgSN"]));
            ControlCommon.FillGrid(grdChgDetail, dsDetail.Tables[0]);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
