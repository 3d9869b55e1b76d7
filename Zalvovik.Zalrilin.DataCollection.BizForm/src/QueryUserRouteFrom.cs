/*
 * Shows a date-range query over user records in a grid. In route mode it lists the pages users
 * opened; in login mode, chosen through the protected constructor, it lists login records instead.
 * The isLogin flag is fixed at construction and decides both the grid columns and which UserFacade
 * call the query button makes. The dates go to the facade as yyyyMMdd strings, or as empty strings
 * when a date field is blank.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 用户路径查询：按日期查询用户打开过的页面（用户登录查询见 QueryUserLoginForm）
    /// </summary>
    public class QueryUserRouteFrom : Form
    {
        private UserFacade userFacade = new UserFacade();
        /// <summary>
        /// Set once in the constructor and read on every query, so one form instance never switches
        /// modes.
        /// </summary>
        private readonly bool isLogin;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2;
        private C1DateEdit txtBeginDate, txtEndDate;
        private Button cmdQuery, cmdExit;
        private C1FlexGrid grdRecord;

        public QueryUserRouteFrom() : this(false)
        {
        }

        protected QueryUserRouteFrom(bool isLogin)
        {
            this.isLogin = isLogin;
            // InitializeComponent must run before the login branch, because that branch overwrites
            // the route columns it sets up.
            InitializeComponent();
            if (isLogin)
            {
                this.Text = "用户登录查询";
                // Replaces the route layout with user name, login time and login status columns.
                this.grdRecord.ColumnInfo = "4,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"USERNAME\";Caption:\"用户名\";Width:120;}\t"
                    + "2{Name:\"OPDATE\";Caption:\"登录时间\";Width:140;}\t3{Name:\"STATUS\";Caption:\"登录状态\";}\t";
            }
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
            this.txtBeginDate = new C1DateEdit();
            this.txtEndDate = new C1DateEdit();
            this.grdRecord = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdRecord)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 55;
            this.txtBeginDate.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label1, "日期从", this.txtBeginDate, 0, 0);
            this.txtEndDate.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label2, "到", this.txtEndDate, 1, 0);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 560, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 660, 18);

            // 
            // grdRecord: 记录
            // 
            this.grdRecord.Dock = DockStyle.Fill;
            this.grdRecord.Name = "grdRecord";
            this.grdRecord.AllowEditing = false;
            this.grdRecord.ColumnInfo = "4,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"USERID\";Caption:\"用户名\";Width:120;}\t"
                + "2{Name:\"MENU_NAME\";Caption:\"访问页面\";Width:220;}\t3{Name:\"OPDATE\";Caption:\"访问时间\";Width:140;}\t";
            this.grdRecord.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.QueryUserRouteFrom_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // QueryUserRouteFrom
            // 
            this.ClientSize = new Size(780, 450);
            this.Controls.Add(this.grdRecord);
            this.Controls.Add(this.groupBox1);
            this.Name = "QueryUserRouteFrom";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户路径查询";
            ((System.ComponentModel.ISupportInitialize)(this.grdRecord)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void QueryUserRouteFrom_Load(object sender, EventArgs e)
        {
            // Both bounds start blank, so the first query is sent with no date limits.
            txtBeginDate.Value = null;
            txtEndDate.Value = null;
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                //日期为yyyyMMdd，空为不限
                string beginDate = txtBeginDate.ValueIsDbNull ? "" : Convert.ToDateTime(txtBeginDate.Value).ToString("yyyyMMdd");
                // A chosen day becomes eight digits: year, then month, then day.
                string endDate = txtEndDate.ValueIsDbNull ? "" : Convert.ToDateTime(txtEndDate.Value).ToString("yyyyMMdd");
                Cursor.Current = Cursors.WaitCursor;
                DataSet ds = isLogin ? userFacade.getUserLoginRecord(beginDate, endDate) : userFacade.getUserRouteRecord(beginDate, endDate);
                // Data rows are cleared before the result is checked, so an empty result leaves
                // only the header row and no stale rows.
                grdRecord.Rows.Count = grdRecord.Rows.Fixed;
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ControlCommon.FillGrid(grdRecord, ds.Tables[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Restores the cursor on every path, including the early return for no records and
                // the error box.
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
