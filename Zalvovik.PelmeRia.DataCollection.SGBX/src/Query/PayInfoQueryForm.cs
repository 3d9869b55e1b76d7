/*
 * Base form for querying payment results by unit, person and two date ranges. Subclasses supply
 * the data access, the grid columns and the empty-result message. The query button checks the unit
 * and both ranges and builds a positional condition array. It then fills a detail grid and a
 * per-person summary grid from the named tables of one result set. Selecting a detail row loads
 * that settlement's refusal lines into the grid below it. Both abstract queries report failure by
 * returning null, with the reason in outMessage.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.Query
{
    /// <summary>
    /// 支付信息查询（医保与工伤、生育共用）：按单位、人员、结算日期查询回盘的支付明细、人员汇总及拒付明细
    /// </summary>
    public abstract class PayInfoQueryForm : Form
    {
        /// <summary>
        /// Shown around the detail query only; the refusal query on row selection runs without it.
        /// </summary>
        protected WaitWindowClass waitWindow = new WaitWindowClass();

        /// <summary>查询支付明细（表 Pay_Detail）及人员汇总</summary>
        protected abstract DataSet QueryPay_Detail(string[] queryCondition, out string outMessage);

        /// <summary>查询一张结算单的拒付明细</summary>
        protected abstract DataSet QueryPay_Refuse(string mcChargeNo, out string outMessage);

        /// <summary>没有查询到支付信息时的提示</summary>
        protected abstract string NoPayInfoMessage { get; }

        /// <summary>支付明细的列（列名|标题）</summary>
        protected abstract string[] PayDetailColumns { get; }

        /// <summary>人员汇总的列（列名|标题）</summary>
        protected abstract string[] PaySummaryColumns { get; }

        protected PayInfoQueryForm()
        {
            // InitializeComponent reads PayDetailColumns and PaySummaryColumns. These overrides
            // therefore run inside the base constructor, before any derived constructor body.
            InitializeComponent();
        }

        #region 事件

        protected void PayInfoQueryForm_Load(object sender, EventArgs e)
        {
            // 回盘信息按单位编号(SSN)记录，下拉列表的值取SSN
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "SSN", new string[] { "CorpSN" }, true);
            cboCorp.Focus();
        }

        protected void btnQuery_Click(object sender, EventArgs e)
        {
            // Only the unit is required. Name, ID and all four dates may be left empty.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return;
            }
            // ToDigitalDate returns an empty string for a blank box, so any of the four bounds may
            // be open.
            string opStartDate = ToDigitalDate(txtOpStartDate);
            string opEndDate = ToDigitalDate(txtOpEndDate);
            string chargeStartDate = ToDigitalDate(txtChargeStartDate);
            string chargeEndDate = ToDigitalDate(txtChargeEndDate);
            // The two ranges are checked independently and share one message. A pair is compared
            // only when both of its ends are given.
            if ((opStartDate.Length > 0 && opEndDate.Length > 0 && Convert.ToInt32(opStartDate) > Convert.ToInt32(opEndDate))
                || (chargeStartDate.Length > 0 && chargeEndDate.Length > 0 && Convert.ToInt32(chargeStartDate) > Convert.ToInt32(chargeEndDate)))
            {
                MessageBox.Show(this, "开始时间不能大于结束时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // 查询条件：0单位编号 1姓名 2身份证号 3结算类别 4医疗人员类别 5、6导入日期 7、8结算日期
            string[] queryCondition = new string[] { cboCorp.SelectedValue.ToString(), txtName.Text.Trim(), txtIDCard.Text.Trim(), string.Empty, string.Empty,
                opStartDate, opEndDate, chargeStartDate, chargeEndDate };
            // Positions 3 and 4 are always sent empty from this form, so no settlement-type or
            // person-type filter is applied.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                ControlCommon.ClearC1FlexGrid(grdPayDetail);
                ControlCommon.ClearC1FlexGrid(grdPaySummary);
                // All three grids are cleared first, so an empty result or a failure shows nothing
                // from the previous query.
                ControlCommon.ClearC1FlexGrid(grdRefuse);

                string outMessage;
                // A null result means the query failed and outMessage holds the reason. An empty
                // Pay_Detail table means the query succeeded with no rows.
                DataSet ds = QueryPay_Detail(queryCondition, out outMessage);
                waitWindow.Hide();
                if (ds == null)
                {
                    MessageBox.Show(this, outMessage, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The result set must contain Pay_Detail, and Pay_Summary is read just below.
                if (ds.Tables["Pay_Detail"].Rows.Count == 0)
                {
                    MessageBox.Show(this, NoPayInfoMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                // The handler is detached while filling, so loading rows does not run a refusal
                // query for each intermediate selection.
                grdPayDetail.AfterSelChange -= new RangeEventHandler(grdPayDetail_AfterSelChange);
                ControlCommon.FillGrid(grdPayDetail, ds.Tables["Pay_Detail"]);
                ControlCommon.FillGrid(grdPaySummary, ds.Tables["Pay_Summary"]);
                for (int i = grdPayDetail.Rows.Fixed; i < grdPayDetail.Rows.Count; i++)
                {
                    // CHARGE_DATE and FEE_DATE must be among PayDetailColumns. Their cells are
                    // rewritten into display form after the fill.
                    grdPayDetail[i, "CHARGE_DATE"] = DataConvert.GetDisplayDatetimeEx(grdPayDetail[i, "CHARGE_DATE"]);
                    grdPayDetail[i, "FEE_DATE"] = DataConvert.GetDisplayDatetimeEx(grdPayDetail[i, "FEE_DATE"]);
                }
                grdPayDetail.AfterSelChange += new RangeEventHandler(grdPayDetail_AfterSelChange);
                grdPayDetail.Select(0, 0);
                // Selecting the header cell first makes this Select a real change, so the refusal
                // lines of the first settlement always load. The header selection is dropped by
                // the handler's guard.
                grdPayDetail.Select(grdPayDetail.Rows.Fixed, 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Counts settlement rows, not counting fixed rows. This also runs after early
                // returns and exceptions, so it reflects what the grid now holds.
                txtCount.Text = (grdPayDetail.Rows.Count - grdPayDetail.Rows.Fixed).ToString();
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }

        /// <summary>
        /// 选择结算单时显示其拒付明细
        /// </summary>
        protected void grdPayDetail_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Returns when there are no data rows or the current row is a header, as during
            // Select(0, 0).
            if (grdPayDetail.Rows.Count == grdPayDetail.Rows.Fixed || grdPayDetail.Row < grdPayDetail.Rows.Fixed)
            {
                return;
            }
            string outMessage;
            // MC_CHARGE_NO must be a column of the detail grid; the selected row's value names the
            // settlement whose refusals are loaded.
            DataSet ds = QueryPay_Refuse(Convert.ToString(grdPayDetail[grdPayDetail.Row, "MC_CHARGE_NO"]), out outMessage);
            if (ds == null)
            {
                MessageBox.Show(this, outMessage, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the Pay_Refuse table of the result is shown.
            ControlCommon.FillGrid(grdRefuse, ds.Tables["Pay_Refuse"]);
        }

        protected static string ToDigitalDate(C1.Win.C1Input.C1DateEdit dateEdit)
        {
            // Returns an empty string for a blank box and otherwise the digital date's string
            // form. Callers test Length before converting to an integer.
            return string.IsNullOrEmpty(dateEdit.Text.Trim()) ? string.Empty : DataConvert.ToDigitalDate(dateEdit.Text.Trim()).ToString();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ControlCommon.ClearCombo(cboCorp);
            txtName.Text = string.Empty;
            txtIDCard.Text = string.Empty;
            // DBNull empties each date edit, leaving all four bounds open for the next query.
            txtOpStartDate.Value = DBNull.Value;
            txtOpEndDate.Value = DBNull.Value;
            txtChargeStartDate.Value = DBNull.Value;
            txtChargeEndDate.Value = DBNull.Value;
            ControlCommon.ClearC1FlexGrid(grdPayDetail);
            ControlCommon.ClearC1FlexGrid(grdPaySummary);
            ControlCommon.ClearC1FlexGrid(grdRefuse);
            txtCount.Text = "0";
            cboCorp.Focus();
        }

        protected void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void cboCorp_Change(object sender, EventArgs e)
        {
            ControlCommon.ClearIndex(cboCorp);
        }

        protected void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // The string lists the fields that typed text is matched against.
            this.cboCorp.MatchCboByTextOnKeyUp(e, "SSN, Name,OrgCode");
        }

        #endregion

        #region 界面

        protected GroupBox groupBox1;
        protected Label label1;
        protected Label label2;
        protected Label label3;
        protected Label label4;
        protected Label label5;
        protected Label label6;
        protected Label label7;
        protected C1.Win.C1List.C1Combo cboCorp;
        protected TextBox txtName;
        protected TextBox txtIDCard;
        protected C1.Win.C1Input.C1DateEdit txtChargeStartDate;
        protected C1.Win.C1Input.C1DateEdit txtChargeEndDate;
        protected C1.Win.C1Input.C1DateEdit txtOpStartDate;
        protected C1.Win.C1Input.C1DateEdit txtOpEndDate;
        protected TabControl tabPay;
        protected TabPage tabDetail;
        protected TabPage tabSummary;
        protected SplitContainer splitContainer1;
        protected C1FlexGrid grdPayDetail;
        protected C1FlexGrid grdRefuse;
        protected C1FlexGrid grdPaySummary;
        protected Panel panel1;
        protected Label label8;
        protected TextBox txtCount;
        protected Button btnClear;
        protected Button btnQuery;
        protected Button btnExit;

        /// <summary>
        /// The four date edits share one format, and i indexes their left positions: charge dates
        /// at 88 and 230, op dates at 436 and 578, each beside its label pair. The tab control is
        /// added before the top and bottom panels, so reverse z-order docking gives it only the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtName = new TextBox();
            this.txtIDCard = new TextBox();
            this.txtChargeStartDate = new C1.Win.C1Input.C1DateEdit();
            this.txtChargeEndDate = new C1.Win.C1Input.C1DateEdit();
            this.txtOpStartDate = new C1.Win.C1Input.C1DateEdit();
            this.txtOpEndDate = new C1.Win.C1Input.C1DateEdit();
            this.tabPay = new TabControl();
            this.tabDetail = new TabPage();
            this.tabSummary = new TabPage();
            this.splitContainer1 = new SplitContainer();
            this.grdPayDetail = new C1FlexGrid();
            this.grdRefuse = new C1FlexGrid();
            this.grdPaySummary = new C1FlexGrid();
            this.panel1 = new Panel();
            this.label8 = new Label();
            this.txtCount = new TextBox();
            this.btnClear = new Button();
            this.btnQuery = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();

            this.label1.Text = "单位名称";
            this.label1.ForeColor = Color.Blue;
            this.label1.SetBounds(12, 22, 70, 14);
            this.cboCorp.SetBounds(88, 18, 420, 22);
            this.cboCorp.Change += new C1.Win.C1List.ChangeEventHandler(this.cboCorp_Change);
            this.cboCorp.KeyUp += new KeyEventHandler(this.cboCorp_KeyUp);
            this.label2.Text = "姓名";
            this.label2.SetBounds(12, 50, 70, 14);
            this.txtName.SetBounds(88, 46, 100, 21);
            this.label3.Text = "身份证号";
            this.label3.SetBounds(200, 50, 60, 14);
            this.txtIDCard.SetBounds(264, 46, 160, 21);
            this.label4.Text = "结算日期 从";
            this.label4.SetBounds(12, 78, 72, 14);
            this.label5.Text = "至";
            this.label5.SetBounds(206, 78, 20, 14);
            this.label6.Text = "回盘日期 从";
            this.label6.SetBounds(360, 78, 72, 14);
            this.label7.Text = "至";
            this.label7.SetBounds(554, 78, 20, 14);
            int i = 0;
            foreach (C1.Win.C1Input.C1DateEdit dateEdit in new C1.Win.C1Input.C1DateEdit[] { this.txtChargeStartDate, this.txtChargeEndDate, this.txtOpStartDate, this.txtOpEndDate })
            {
                dateEdit.CustomFormat = "yyyy-MM-dd";
                dateEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
                dateEdit.EmptyAsNull = true;
                dateEdit.SetBounds(new int[] { 88, 230, 436, 578 }[i++], 74, 110, 21);
            }
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 106;
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.cboCorp, this.label2, this.txtName, this.label3, this.txtIDCard,
                this.label4, this.txtChargeStartDate, this.label5, this.txtChargeEndDate, this.label6, this.txtOpStartDate, this.label7, this.txtOpEndDate });

            this.grdPayDetail.Dock = DockStyle.Fill;
            this.grdPayDetail.AllowEditing = false;
            this.grdPayDetail.SelectionMode = SelectionModeEnum.Row;
            ControlCommon.SetGridColumns(this.grdPayDetail, PayDetailColumns);
            this.grdPayDetail.AfterSelChange += new RangeEventHandler(this.grdPayDetail_AfterSelChange);
            this.grdRefuse.Dock = DockStyle.Fill;
            this.grdRefuse.AllowEditing = false;
            ControlCommon.SetGridColumns(this.grdRefuse, new string[] { "MC_CHARGE_NO|结算单号", "REFUSE_ITEM|拒付项目", "REFUSE_SUM|拒付金额", "REFUSE_REASON|拒付原因" });
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.grdPayDetail);
            this.splitContainer1.Panel2.Controls.Add(this.grdRefuse);
            this.tabDetail.Text = "支付明细";
            this.tabDetail.Controls.Add(this.splitContainer1);
            this.grdPaySummary.Dock = DockStyle.Fill;
            this.grdPaySummary.AllowEditing = false;
            ControlCommon.SetGridColumns(this.grdPaySummary, PaySummaryColumns);
            this.tabSummary.Text = "人员汇总";
            this.tabSummary.Controls.Add(this.grdPaySummary);
            this.tabPay.Dock = DockStyle.Fill;
            this.tabPay.Controls.Add(this.tabDetail);
            this.tabPay.Controls.Add(this.tabSummary);

            this.label8.Text = "结算单数";
            this.label8.ForeColor = Color.Blue;
            this.label8.SetBounds(12, 16, 60, 14);
            this.txtCount.ReadOnly = true;
            this.txtCount.ForeColor = Color.Red;
            this.txtCount.Text = "0";
            this.txtCount.SetBounds(76, 12, 60, 21);
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.SetBounds(420, 9, 88, 28);
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.SetBounds(512, 9, 88, 28);
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnExit.Text = "退出[&X]";
            this.btnExit.SetBounds(604, 9, 88, 28);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 46;
            this.panel1.Controls.AddRange(new Control[] { this.label8, this.txtCount, this.btnClear, this.btnQuery, this.btnExit });

            this.ClientSize = new Size(760, 540);
            this.Controls.Add(this.tabPay);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 9F);
            this.Name = GetType().Name;
            this.Load += new EventHandler(this.PayInfoQueryForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
