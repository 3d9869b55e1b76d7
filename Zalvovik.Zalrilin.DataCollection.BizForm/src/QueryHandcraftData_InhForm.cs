/*
 * Lists a unit's export batches, optionally narrowed by a date range and a batch number. Only
 * batches that contain approval forms of this form's medical type and data source are kept, and
 * the approval forms of the selected batch appear below. The medical type is fixed by the
 * constructor and the data source defaults to Input. Both are passed to every batch query, so
 * DataSource must be set before Query is clicked to have any effect. Filtering costs one
 * QueryExportRecord call per history row, and selecting a row repeats that call to fill the detail
 * grid.
 */
using System;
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
    /// 手工报销报盘历史查询：按单位、报盘日期、报盘批号查询报盘批次，选中批次时显示其审核表。
    /// 医疗类别由构造参数给出，数据来源由DataSource给出，只列出含该类审核表的批次
    /// </summary>
    public class QueryHandcraftData_InhForm : Form
    {
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// Passed unchanged to QueryExportRecord; the constructor also uses it to choose the window
        /// title.
        /// </summary>
        private string medicalType;
        /// <summary>
        /// Holds the integer text of a HandCraftDataSource value, starting as Input.
        /// </summary>
        private string dataSource = ((int)HandCraftDataSource.Input).ToString();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4;
        private C1Combo cboCorp;
        private C1DateEdit txtStartDate, txtEndDate;
        private TextBox txtBatchNo;
        private Button cmdQuery, cmdClear, cmdExit;
        private SplitContainer splitContainer1;
        private C1FlexGrid grdExpRecord, grdExpDetail;

        /// <summary>
        /// 数据来源（HandCraftDataSource的值）
        /// </summary>
        public string DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // Only Import and Treat change the title, and that title replaces the one set by
                // the constructor. Any other value keeps the constructor's title.
                if (dataSource == ((int)HandCraftDataSource.Import).ToString())
                    this.Text = "综合查询——上传费用手工报销报盘历史查询";
                else if (dataSource == ((int)HandCraftDataSource.Treat).ToString())
                    this.Text = "综合查询——外埠门诊诊疗费报盘历史查询";
            }
        }

        /// <param name="medicalType">医疗类别：16急诊留观，31家庭病床，61门诊按固定比例支付药品，空为全部</param>
        public QueryHandcraftData_InhForm(string medicalType)
        {
            this.medicalType = medicalType;
            InitializeComponent();
            // InitializeComponent sets no Text, so the title chosen here stands unless DataSource
            // is set later. An empty or unmatched type falls through to the general title.
            if (medicalType == ((int)HandCraftTypeEnum.SevenDays).ToString())
                this.Text = "综合查询——急诊留观手工报销报盘历史查询";
            else if (medicalType == ((int)HandCraftTypeEnum.FamilyBed).ToString())
                this.Text = "综合查询——家庭病床手工报销报盘历史查询";
            else if (medicalType == ((int)HandCraftTypeEnum.MZAGDBL).ToString())
                this.Text = "综合查询——门诊按固定比例支付药品报盘历史查询";
            else
                this.Text = "综合查询——手工报销报盘历史查询";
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
            this.splitContainer1 = new SplitContainer();
            this.grdExpRecord = new C1FlexGrid();
            this.grdExpDetail = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdExpRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdExpDetail)).BeginInit();
            this.SuspendLayout();

            this.groupBox1.Text = "查询";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.txtBatchNo = FormLayout.AddTextBox(this.groupBox1, out this.label2, "报盘批号", 2, 0);
            foreach (C1DateEdit date in new[] { this.txtStartDate, this.txtEndDate })
            {
                date.Size = new Size(140, 21);
                date.CustomFormat = "yyyy-MM-dd";
                date.FormatType = FormatTypeEnum.CustomFormat;
                date.Value = DBNull.Value;
            }
            FormLayout.AddField(this.groupBox1, out this.label3, "报盘日期 从", this.txtStartDate, 0, 1);
            FormLayout.AddField(this.groupBox1, out this.label4, "至", this.txtEndDate, 1, 1);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdClear = FormLayout.AddButton(this.groupBox1, "清屏[&C]", 920, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.grdExpRecord);
            this.splitContainer1.Panel2.Controls.Add(this.grdExpDetail);

            this.grdExpRecord.Dock = DockStyle.Fill;
            this.grdExpRecord.Name = "grdExpRecord";
            this.grdExpRecord.AllowEditing = false;
            this.grdExpRecord.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdExpRecord.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"EXP_BATCH_NO\";Caption:\"报盘批号\";}\t"
                + "2{Name:\"EXP_DATE\";Caption:\"报盘日期\";}\t3{Name:\"EXP_STATUS\";Caption:\"报盘状态\";}\t"
                + "4{Name:\"APPROVE_COUNT\";Caption:\"审核表张数\";}\t5{Name:\"FEE_AMNT\";Caption:\"费用总金额\";}\t";
            this.grdExpRecord.Rows.Count = 1;

            this.grdExpDetail.Dock = DockStyle.Fill;
            this.grdExpDetail.Name = "grdExpDetail";
            this.grdExpDetail.AllowEditing = false;
            this.grdExpDetail.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SN\";Caption:\"审核表号\";}\t2{Name:\"BARCODE\";Caption:\"标识码\";Width:160;}\t"
                + "3{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;}\t4{Name:\"PSN_NAME\";Caption:\"姓名\";}\t5{Name:\"MEDICAL_TYPE_NAME\";Caption:\"医疗类别\";}\t"
                + "6{Name:\"MEDI_ORG_NAME\";Caption:\"医疗机构\";Width:160;}\t7{Name:\"BILL_COUNT\";Caption:\"单据张数\";}\t8{Name:\"FEE_AMNT\";Caption:\"费用总金额\";}\t";
            this.grdExpDetail.Rows.Count = 1;

            this.Load += new EventHandler(this.QueryHandcraftData_InhForm_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdClear.Click += new EventHandler(this.cmdClear_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.grdExpRecord.SelChange += new EventHandler(this.grdExpRecord_SelChange);

            this.ClientSize = new Size(1020, 500);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox1);
            this.Name = "QueryHandcraftData_InhForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.grdExpRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdExpDetail)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void QueryHandcraftData_InhForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The combo's SelectedValue, read as corpSN by the query and by the detail
                // handler, comes from the CorpSN column named here.
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" });
                grdExpRecord.Rows.Count = grdExpRecord.Rows.Fixed;
                grdExpDetail.Rows.Count = grdExpDetail.Rows.Fixed;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns a cleared date edit into an empty string and a set date into eight-digit yyyyMMdd
        /// text, the form in which both date filters are sent.
        /// </summary>
        private static string DateText(C1DateEdit date)
        {
            return date.ValueIsDbNull ? "" : Convert.ToDateTime(date.Value).ToString("yyyyMMdd");
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            // Only the unit is required; a blank date or batch filter is sent as an empty string.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string corpSN = cboCorp.SelectedValue.ToString();
                // The filter array is positional: unit, start date, end date, batch number.
                DataTable dt = exchangeFacade.QueryHandcraft_InhExportHistory(new string[] { corpSN, DateText(txtStartDate), DateText(txtEndDate), txtBatchNo.Text.Trim() }).Tables[0];
                //只保留含本类审核表的批次
                foreach (DataRow row in dt.Select())
                {
                    // Select() returns an array of the rows, so removing rows from dt inside this
                    // loop does not disturb the iteration. A batch is dropped when the
                    // medical-type and data-source query returns no rows for it.
                    if (QueryBatch(corpSN, Convert.ToString(row["EXP_BATCH_NO"])).Rows.Count == 0)
                    {
                        dt.Rows.Remove(row);
                    }
                }
                // The handler is detached only while the grid is filled, so the refill fetches no
                // details.
                grdExpRecord.SelChange -= new EventHandler(this.grdExpRecord_SelChange);
                ControlCommon.FillGrid(grdExpRecord, dt);
                grdExpRecord.SelChange += new EventHandler(this.grdExpRecord_SelChange);
                // Details from the previous query are cleared whether or not any batches were
                // found.
                grdExpDetail.Rows.Count = grdExpDetail.Rows.Fixed;
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到报盘历史信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // With the handler attached, Select may itself raise SelChange. The direct call
                // makes sure the first batch's forms are loaded either way.
                grdExpRecord.Select(grdExpRecord.Rows.Fixed, grdExpRecord.Cols.Fixed);
                grdExpRecord_SelChange(null, null);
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

        private DataTable QueryBatch(string corpSN, string batchNo)
        {
            string message;
            DataTable dt = null;
            // Returns whatever table QueryExportRecord leaves in dt; the message it sets is not
            // read.
            exchangeFacade.QueryExportRecord(corpSN, batchNo, dataSource, out message, ref dt, medicalType);
            return dt;
        }

        private void grdExpRecord_SelChange(object sender, EventArgs e)
        {
            // Both a data row and a unit selection are needed, because the detail query reads the
            // combo's current value rather than the unit the history was queried with.
            if (grdExpRecord.Row < grdExpRecord.Rows.Fixed || cboCorp.SelectedIndex < 0)
                return;
            ControlCommon.FillGrid(grdExpDetail, QueryBatch(cboCorp.SelectedValue.ToString(), Convert.ToString(grdExpRecord[grdExpRecord.Row, "EXP_BATCH_NO"])));
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            // Resets the batch and date filters and empties both grids, but leaves the unit
            // selection as it is.
            txtBatchNo.Text = "";
            txtStartDate.Value = DBNull.Value;
            txtEndDate.Value = DBNull.Value;
            grdExpRecord.Rows.Count = grdExpRecord.Rows.Fixed;
            grdExpDetail.Rows.Count = grdExpDetail.Rows.Fixed;
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
