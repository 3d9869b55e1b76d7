/*
 * Lets an operator look up units by registration code and by a fragment of the unit name, and
 * lists the matches in a read-only grid. The query button builds a WHERE fragment from the
 * operator's unit number and the two text boxes, passes it to CorpFacade.QueryCorp, and fills the
 * grid from the first returned table. Any exception is shown in a message box, and the wait cursor
 * is restored in every case.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 单位基本信息查询：按社会保险登记证编码、单位名称查询操作员可维护的单位
    /// </summary>
    public class QueryCorpInfoForm : Form
    {
        private CorpFacade corpFacade = new CorpFacade();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2;
        private TextBox txtSSN, txtCorpName;
        private Button cmdQuery, cmdExit;
        private C1FlexGrid grdCorp;

        public QueryCorpInfoForm()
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
            this.groupBox1.Height = 55;
            this.txtSSN = FormLayout.AddTextBox(this.groupBox1, out this.label1, "社会保险登记证编码", 0, 0);
            this.txtCorpName = FormLayout.AddTextBox(this.groupBox1, out this.label2, "单位名称", 1, 0);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 560, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 660, 18);

            // 
            // grdCorp: 单位列表
            // 
            this.grdCorp.Dock = DockStyle.Fill;
            this.grdCorp.Name = "grdCorp";
            this.grdCorp.AllowEditing = false;
            this.grdCorp.ColumnInfo = "13,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SSN\";Caption:\"社会保险登记证编码\";Width:130;}\t2{Name:\"MName\";Caption:\"单位名称\";Width:180;}\t"
                + "3{Name:\"DCTEName\";Caption:\"单位类型\";}\t4{Name:\"DBName\";Caption:\"隶属关系\";}\t5{Name:\"DDNAME\";Caption:\"所属区县\";}\t"
                + "6{Name:\"ADDRESS\";Caption:\"单位地址\";Width:180;}\t7{Name:\"ZIP\";Caption:\"邮政编码\";}\t8{Name:\"TEL\";Caption:\"联系电话\";}\t"
                + "9{Name:\"DELEGATENAME\";Caption:\"法定代表人\";}\t10{Name:\"FEEMANAGER\";Caption:\"缴费经办人\";}\t11{Name:\"FEEMANAGERTEL\";Caption:\"经办人电话\";}\t"
                + "12{Name:\"FEE_CORP_NAME\";Caption:\"划账单位\";Width:160;}\t";
            this.grdCorp.Rows.Count = 1;

            // 
            // 事件
            // 
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // QueryCorpInfoForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdCorp);
            this.Controls.Add(this.groupBox1);
            this.Name = "QueryCorpInfoForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单位基本信息查询";
            ((System.ComponentModel.ISupportInitialize)(this.grdCorp)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                //查询条件：操作员可维护的单位（管理员为全部单位）、登记证编码、单位名称（包含）
                StringBuilder condition = new StringBuilder(" (1=1) ");
                // A CorpSn of "-1" adds no unit restriction. Any other value must parse as a long,
                // or Convert.ToInt64 throws and the catch shows the message. Rows match when the
                // operator's unit is either the unit itself or its paying unit.
                if (!OperatorInfo.CorpSn.Equals("-1"))
                {
                    long corpSN = Convert.ToInt64(OperatorInfo.CorpSn);
                    condition.Append(" AND (a.FEECORP = ").Append(corpSN).Append(" OR a.CORPSN = ").Append(corpSN).Append(")");
                }
                if (txtSSN.Text.Trim().Length > 0)
                {
                    // Single quotes are doubled so the typed text stays inside the SQL literal;
                    // for example, O'B becomes O''B.
                    condition.Append(" AND a.SSN = '").Append(txtSSN.Text.Trim().Replace("'", "''")).Append("'");
                }
                if (txtCorpName.Text.Trim().Length > 0)
                {
                    // Typing abc produces NAME LIKE '%abc%'.
                    condition.Append(" AND a.NAME LIKE '%").Append(txtCorpName.Text.Trim().Replace("'", "''")).Append("%'");
                }
                Cursor.Current = Cursors.WaitCursor;
                DataSet dsCorp = corpFacade.QueryCorp(condition.ToString());
                // The grid is cut back to its header row before the result is checked, so an empty
                // result leaves no rows from the previous search.
                grdCorp.Rows.Count = grdCorp.Rows.Fixed;
                if (dsCorp == null || dsCorp.Tables.Count == 0 || dsCorp.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到符合条件的单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ControlCommon.FillGrid(grdCorp, dsCorp.Tables[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This also runs after the early return for an empty result.
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
