/*
 * Lists the operator's units on load and, for the chosen unit, queries the prior-year fee rows
 * into dtFee and the grid. Each row is pre-checked when its ALREADY value is above zero. Saving
 * compares each check mark with that starting state: rows newly checked go to one array and rows
 * unchecked go to the other. Both arrays are sent as whole DataRows, and the form then requeries.
 * Grid row i + Rows.Fixed must stay paired with dtFee row i, because both the query and the save
 * index by that offset.
 */
using System;
using System.Collections.Generic;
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

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Fund
{
    /// <summary>
    /// 补缴上年基金确认：查询本单位人员上一年度的缴费情况，勾选补缴的人员写入补缴，取消勾选的删除其未报盘的补缴
    /// </summary>
    public class PayLastYearForm : Form
    {
        /// <summary>
        /// This facade is used for both the query and the save, and each call passes the operator's
        /// data explicitly.
        /// </summary>
        private FundFacade fundFacade = new FundFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// 查询出的上年度缴费信息（与表格行一一对应）
        /// </summary>
        private DataTable dtFee;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3;
        private C1Combo cboCorp;
        private TextBox txtIdCard, txtName;
        private Button cmdQuery, cmdSave, cmdExit;
        private C1FlexGrid grdFee;

        public PayLastYearForm()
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
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.txtIdCard = FormLayout.AddTextBox(this.groupBox1, out this.label2, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label3, "姓名", 1, 1);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdSave = FormLayout.AddButton(this.groupBox1, "保存[&S]", 820, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            // 
            // grdFee: 上年度缴费情况（勾选为补缴）
            // 
            this.grdFee.Dock = DockStyle.Fill;
            this.grdFee.Name = "grdFee";
            this.grdFee.AllowEditing = true;
            this.grdFee.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"CHKSEL\";Caption:\"补缴\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"PSNSN\";Caption:\"人员顺序号\";Visible:False;}\t3{Name:\"BIZYEAR\";Caption:\"年度\";AllowEditing:False;}\t"
                + "4{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t5{Name:\"PSN_NAME\";Caption:\"姓名\";AllowEditing:False;}\t"
                + "6{Name:\"CORP_NAME\";Caption:\"单位名称\";Width:160;AllowEditing:False;}\t7{Name:\"FEEPSNTYPE_NAME\";Caption:\"结算人员类别\";AllowEditing:False;}\t"
                + "8{Name:\"FEE\";Caption:\"缴费金额\";Format:\"0.00\";TextAlign:RightCenter;AllowEditing:False;}\t";
            this.grdFee.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.PayLastYearForm_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // PayLastYearForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdFee);
            this.Controls.Add(this.groupBox1);
            this.Name = "PayLastYearForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "补缴上年基金确认";
            ((System.ComponentModel.ISupportInitialize)(this.grdFee)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void PayLastYearForm_Load(object sender, EventArgs e)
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

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid and dtFee are both cleared before validation. After a failed query, the
                // save loop then finds no rows and reports that there is nothing to save.
                grdFee.Rows.Count = grdFee.Rows.Fixed;
                dtFee = null;
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                string errMsg;
                // A non-empty errMsg stops the handler before ds is read, so dtFee stays null.
                DataSet ds = fundFacade.GetFeeLastYearInfo(cboCorp.SelectedValue.ToString(), txtIdCard.Text.Trim(), txtName.Text.Trim(),
                    AppVersionInfo.App_info, out errMsg);
                waitWindow.Hide();
                if (!string.IsNullOrEmpty(errMsg))
                {
                    MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                dtFee = ds.Tables[0];
                ControlCommon.FillGrid(grdFee, dtFee);
                //已缴的（有该年度缴费情况的）为勾选
                for (int i = 0; i < dtFee.Rows.Count; i++)
                {
                    // Rows.Fixed is 1, so dtFee row 0 goes to grid row 1. An ALREADY of 2 shows
                    // checked and 0 shows unchecked. A DBNull ALREADY makes Convert.ToInt32 throw,
                    // and the catch shows the message.
                    grdFee[i + grdFee.Rows.Fixed, "CHKSEL"] = Convert.ToInt32(dtFee.Rows[i]["ALREADY"]) > 0;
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

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                //新勾选的为补缴，取消勾选的为撤销补缴
                List<DataRow> listDueFeePsn = new List<DataRow>();
                List<DataRow> listAlreadyPsn = new List<DataRow>();
                // With dtFee null the loop does not run, and both lists stay empty.
                for (int i = 0; dtFee != null && i < dtFee.Rows.Count; i++)
                {
                    // Convert.ToBoolean turns an empty (null) cell into false, which counts as
                    // unchecked.
                    bool selected = Convert.ToBoolean(grdFee[i + grdFee.Rows.Fixed, "CHKSEL"]);
                    bool already = Convert.ToInt32(dtFee.Rows[i]["ALREADY"]) > 0;
                    // Only changed rows are collected. For example, ALREADY values (1, 0, 0) with
                    // checks (off, on, off) put row 1 in the pay list and row 0 in the cancel
                    // list, and row 2 is skipped.
                    if (selected && !already)
                        listDueFeePsn.Add(dtFee.Rows[i]);
                    else if (!selected && already)
                        listAlreadyPsn.Add(dtFee.Rows[i]);
                }
                if (listDueFeePsn.Count == 0 && listAlreadyPsn.Count == 0)
                {
                    MessageBox.Show(this, "没有需要保存的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                // Whole DataRows are passed, so every column returned by the query reaches the
                // facade, along with the operator ID.
                fundFacade.SaveFeeLastYearInfo(listDueFeePsn.ToArray(), listAlreadyPsn.ToArray(), OperatorInfo.OperatorId);
                waitWindow.Hide();
                MessageBox.Show(this, "补缴信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Requerying refreshes ALREADY and the check marks, so a second save without
                // changes finds nothing to send.
                cmdQuery_Click(sender, e);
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
