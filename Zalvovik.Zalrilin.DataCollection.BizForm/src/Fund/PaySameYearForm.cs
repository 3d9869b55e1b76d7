/*
 * Looks up one person by ID card (required) and name (optional) and shows the returned fee rows in
 * a read-only grid. dsFee keeps the result only when the facade returns no error message. The save
 * sends that whole DataSet and clears it on success, so each result can be saved once and only
 * after a clean query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Fund
{
    /// <summary>
    /// 预缴期补缴当年基金确认：按公民身份号码、姓名查询人员当年的缴费信息，未缴费的确认为当年补缴
    /// </summary>
    public class PaySameYearForm : Form
    {
        private FundFacade fundFacade = new FundFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// 查询出的当年缴费信息
        /// </summary>
        private DataSet dsFee;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2;
        private TextBox txtIdCard, txtName;
        private Button cmdQuery, cmdSave, cmdExit;
        private C1FlexGrid grdFee;

        public PaySameYearForm()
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
            this.grdFee = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdFee)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.txtIdCard = FormLayout.AddTextBox(this.groupBox1, out this.label1, "公民身份号码", 0, 0);
            this.txtIdCard.MaxLength = 18;
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label2, "姓名", 1, 0);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 620, 18);
            this.cmdSave = FormLayout.AddButton(this.groupBox1, "补缴确认[&S]", 620, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 720, 50);

            // 
            // grdFee: 当年缴费信息
            // 
            this.grdFee.Dock = DockStyle.Fill;
            this.grdFee.Name = "grdFee";
            this.grdFee.AllowEditing = false;
            this.grdFee.ColumnInfo = "7,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"BIZYEAR\";Caption:\"年度\";}\t"
                + "2{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;}\t3{Name:\"PSN_NAME\";Caption:\"姓名\";}\t"
                + "4{Name:\"CORP_NAME\";Caption:\"单位名称\";Width:160;}\t5{Name:\"FEEPSNTYPE_NAME\";Caption:\"结算人员类别\";}\t"
                + "6{Name:\"FEE\";Caption:\"缴费金额\";Format:\"0.00\";TextAlign:RightCenter;}\t";
            this.grdFee.Rows.Count = 1;

            // 
            // 事件
            // 
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // PaySameYearForm
            // 
            this.ClientSize = new Size(820, 350);
            this.Controls.Add(this.grdFee);
            this.Controls.Add(this.groupBox1);
            this.Name = "PaySameYearForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "预缴期补缴当年基金确认";
            ((System.ComponentModel.ISupportInitialize)(this.grdFee)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing dsFee before validation means that a query that fails or returns an
                // error leaves the save button with only its prompt.
                grdFee.Rows.Count = grdFee.Rows.Fixed;
                dsFee = null;
                // Only the ID card is checked. A blank name is sent as an empty string.
                if (txtIdCard.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "请输入公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtIdCard.Focus();
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                string errMsg;
                DataSet ds = fundFacade.GetFeeSameYearInfo(txtIdCard.Text.Trim(), txtName.Text.Trim(), out errMsg);
                waitWindow.Hide();
                // The grid is filled before errMsg is checked, so rows still show when the facade
                // returns a message alongside them.
                if (ds != null && ds.Tables.Count > 0)
                {
                    ControlCommon.FillGrid(grdFee, ds.Tables[0]);
                }
                //未找到或当年已缴费的不能补缴
                if (!string.IsNullOrEmpty(errMsg))
                {
                    MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // This is reached only when errMsg is empty. If ds is null here, dsFee stays null
                // and the save asks for a query.
                dsFee = ds;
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
                if (dsFee == null)
                {
                    MessageBox.Show(this, "请先查询需要补缴的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                // An empty or null return means success, and any other text is shown after
                // "保存失败：".
                string errMsg = fundFacade.SaveFeeSameYearInfo(dsFee, OperatorInfo.OperatorId);
                waitWindow.Hide();
                if (!string.IsNullOrEmpty(errMsg))
                {
                    MessageBox.Show(this, "保存失败：" + errMsg, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // dsFee is kept after a failed save, so the user can retry without querying again.
                // After a success it is cleared, so a second click only prompts.
                dsFee = null;
                MessageBox.Show(this, "补缴信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
