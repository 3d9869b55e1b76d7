/*
 * Lets an operator search the manual reimbursement approval forms of one data source and roll back
 * those not yet exported. The DataSource property holds the source as the text of a
 * HandCraftDataSource value and retitles the window. Query sends the unit, ID card, name, bar
 * code, creation-date range and that source to ExchangeFacade and fills the grid. Roll back reads
 * the ticked SN values, refuses if any ticked row is already exported, asks for confirmation,
 * sends the numbers to the facade and reruns the query. Clear restores the empty search state.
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
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 手工报销审核表查询：按单位、公民身份号码、姓名、标识码、生成日期查询某数据来源（DataSource）的审核表，未报盘的审核表可回退
    /// </summary>
    public class QueryApproveHistoryForm : Form
    {
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// Defaults to Input, so the form queries manually entered forms unless a caller sets
        /// DataSource.
        /// </summary>
        private string dataSource = ((int)HandCraftDataSource.Input).ToString();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4, label5, label6;
        private C1Combo cboCorp;
        private TextBox txtIDCard, txtName, txtBarCode;
        private C1DateEdit txtStartDate, txtEndDate;
        private Button cmdQuery, cmdRollBack, cmdClear, cmdExit;
        private C1FlexGrid grdApproveTable;

        /// <summary>
        /// 数据来源（HandCraftDataSource的值）
        /// </summary>
        public string DataSource
        {
            get { return dataSource; }
            // Import and Treat each get their own title, and any other value gets the general one;
            // the next query uses the new value.
            set
            {
                dataSource = value;
                if (dataSource == ((int)HandCraftDataSource.Import).ToString())
                    this.Text = "综合查询——上传费用手工报销审核单历史信息查询";
                else if (dataSource == ((int)HandCraftDataSource.Treat).ToString())
                    this.Text = "综合查询——手工报销外埠门诊诊疗费费用审核单历史信息查询";
                else
                    this.Text = "综合查询——手工报销审核单历史信息查询";
            }
        }

        public QueryApproveHistoryForm()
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
            this.txtStartDate = new C1DateEdit();
            this.txtEndDate = new C1DateEdit();
            this.grdApproveTable = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdApproveTable)).BeginInit();
            this.SuspendLayout();

            this.groupBox1.Text = "查询";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 115;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.txtBarCode = FormLayout.AddTextBox(this.groupBox1, out this.label2, "标识码", 2, 0);
            this.txtIDCard = FormLayout.AddTextBox(this.groupBox1, out this.label3, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label4, "姓名", 1, 1);
            foreach (C1DateEdit date in new[] { this.txtStartDate, this.txtEndDate })
            {
                date.Size = new Size(140, 21);
                date.CustomFormat = "yyyy-MM-dd";
                date.FormatType = FormatTypeEnum.CustomFormat;
                date.Value = DBNull.Value;
            }
            FormLayout.AddField(this.groupBox1, out this.label5, "生成日期 从", this.txtStartDate, 0, 2);
            FormLayout.AddField(this.groupBox1, out this.label6, "至", this.txtEndDate, 1, 2);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdClear = FormLayout.AddButton(this.groupBox1, "清屏[&C]", 920, 18);
            this.cmdRollBack = FormLayout.AddButton(this.groupBox1, "审核单回退[&R]", 820, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            this.grdApproveTable.Dock = DockStyle.Fill;
            this.grdApproveTable.Name = "grdApproveTable";
            this.grdApproveTable.AllowEditing = true;
            this.grdApproveTable.ColumnInfo = "13,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SEL\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"SN\";Caption:\"审核表号\";AllowEditing:False;}\t3{Name:\"BARCODE\";Caption:\"标识码\";Width:160;AllowEditing:False;}\t"
                + "4{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t5{Name:\"PSN_NAME\";Caption:\"姓名\";AllowEditing:False;}\t"
                + "6{Name:\"CORP_NAME\";Caption:\"单位名称\";Width:160;AllowEditing:False;}\t7{Name:\"MEDICAL_TYPE_NAME\";Caption:\"医疗类别\";AllowEditing:False;}\t"
                + "8{Name:\"MEDI_ORG_NAME\";Caption:\"医疗机构\";Width:160;AllowEditing:False;}\t9{Name:\"BILL_COUNT\";Caption:\"单据张数\";AllowEditing:False;}\t"
                + "10{Name:\"FEE_AMNT\";Caption:\"费用总金额\";AllowEditing:False;}\t11{Name:\"EXP_STATUS\";Caption:\"报盘状态\";Visible:False;}\t"
                + "12{Name:\"EXP_BATCH_NO\";Caption:\"报盘批号\";AllowEditing:False;}\t";
            this.grdApproveTable.Rows.Count = 1;

            this.Load += new EventHandler(this.QueryApproveHistoryForm_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdClear.Click += new EventHandler(this.cmdClear_Click);
            this.cmdRollBack.Click += new EventHandler(this.cmdRollBack_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            this.ClientSize = new Size(1020, 500);
            this.Controls.Add(this.grdApproveTable);
            this.Controls.Add(this.groupBox1);
            this.Name = "QueryApproveHistoryForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "综合查询——手工报销审核单历史信息查询";
            ((System.ComponentModel.ISupportInitialize)(this.grdApproveTable)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void QueryApproveHistoryForm_Load(object sender, EventArgs e)
        {
            try
            {
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" });
                // The selection is cleared after filling so the first search is not limited to any
                // unit; an empty unit is sent as "".
                cboCorp.SelectedIndex = -1;
                // Only the fixed header rows remain until a query runs.
                grdApproveTable.Rows.Count = grdApproveTable.Rows.Fixed;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Empty edits become "", and others become an eight-digit yyyyMMdd string without the
        /// time.
        /// </summary>
        private static string DateText(C1DateEdit date)
        {
            return date.ValueIsDbNull ? "" : Convert.ToDateTime(date.Value).ToString("yyyyMMdd");
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string corpSN = cboCorp.SelectedIndex < 0 ? "" : cboCorp.SelectedValue.ToString();
                DataSet ds = exchangeFacade.GetApproveInfo(corpSN, txtIDCard.Text.Trim(), txtName.Text.Trim(), DateText(txtStartDate), DateText(txtEndDate),
                    OperatorInfo.CorpSn, dataSource, txtBarCode.Text.Trim());
                ControlCommon.FillGrid(grdApproveTable, ds.Tables[0]);
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到符合条件的审核单信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 回退选中的未报盘审核单，其单据恢复为未生成审核表
        /// </summary>
        private void cmdRollBack_Click(object sender, EventArgs e)
        {
            // SN values of the rows ticked in SEL; these are the form numbers sent for rollback.
            List<string> selectedKeyList = ControlCommon.GetSelectKeyValueList("SEL", "SN", grdApproveTable);
            if (selectedKeyList.Count == 0)
            {
                MessageBox.Show(this, "请选择回退的审核单", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Every ticked row is checked before anything is sent. A status that is empty or "0"
            // counts as not exported, and any other value stops the whole rollback. For ticked
            // statuses "", "0" and "1", nothing is rolled back and the third row's SN is reported.
            for (int i = grdApproveTable.Rows.Fixed; i < grdApproveTable.Rows.Count; i++)
            {
                string status = Convert.ToString(grdApproveTable[i, "EXP_STATUS"]);
                if (Convert.ToBoolean(grdApproveTable[i, "SEL"]) && status.Length > 0 && status != "0")
                {
                    MessageBox.Show(this, "审核单" + grdApproveTable[i, "SN"] + "已经报盘，不能回退！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Answering No cancels with nothing changed.
            if (MessageBox.Show(this, "是否确认将选中的审核单进行回退操作？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            try
            {
                // The numbers are sent as one comma-separated string, for example "101,102".
                exchangeFacade.MakeApproveBack(string.Join(",", selectedKeyList));
                MessageBox.Show(this, "回退成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The query reruns with the current filters so the grid reflects the rollback.
                cmdQuery_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            cboCorp.SelectedIndex = -1;
            txtIDCard.Text = "";
            txtName.Text = "";
            txtBarCode.Text = "";
            // DBNull empties the dates, so DateText sends no bounds.
            txtStartDate.Value = DBNull.Value;
            txtEndDate.Value = DBNull.Value;
            grdApproveTable.Rows.Count = grdApproveTable.Rows.Fixed;
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
