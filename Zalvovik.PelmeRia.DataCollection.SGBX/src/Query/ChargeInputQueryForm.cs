/*
 * Base form for finding people who have charges entered and showing each one's charge details.
 * Subclasses supply the two queries and the grid columns through the abstract members. Load fills
 * the unit and person-type lists. The query button checks the ID number and the date range, loads
 * the person list into the upper grid and selects its first row. Each row selection raises
 * grdPerson_AfterSelChange, which queries that person's details and fills the lower grid. The
 * handler reads the date boxes and the approval filter again on every selection, so changing them
 * changes the details shown without a new person query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.Query
{
    /// <summary>
    /// 录入费用查询（手工报销与工伤、生育共用）：按单位、人员、录入日期查询录入了费用的人员及其费用明细
    /// </summary>
    public abstract class ChargeInputQueryForm : Form
    {
        /// <summary>
        /// Shown before the person query and hidden on every path out of btnQuery_Click, including
        /// errors, by the finally block.
        /// </summary>
        protected WaitWindowClass waitWindow = new WaitWindowClass();

        /// <summary>查询录入了费用的人员</summary>
        protected abstract DataSet QueryChargeInputInfo(string idCard, string name, string corpSN, string feePsnType, string startDate, string endDate);

        /// <summary>查询人员的费用明细（hasApprove 0:未生成审核单 1:已生成审核单 空:全部）</summary>
        protected abstract DataSet QueryChargeInputDetailInfo(string psnSN, string startDate, string endDate, string hasApprove);

        /// <summary>人员列表的列（列名|标题）</summary>
        protected abstract string[] PersonColumns { get; }

        /// <summary>费用明细的最后一列（列名|标题）</summary>
        protected abstract string DetailExtraColumn { get; }

        protected ChargeInputQueryForm()
        {
            // InitializeComponent reads PersonColumns and DetailExtraColumn. These overrides
            // therefore run during the base constructor, before the derived class's constructor
            // body, and must not rely on state set there.
            InitializeComponent();
        }

        #region 事件

        protected void ChargeInputQueryForm_Load(object sender, EventArgs e)
        {
            // The unit list displays Name and keeps CorpSN as its value, which btnQuery_Click
            // passes as the unit filter.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);

            //显示人员类型
            DataTable dt = new DataTable("D_FEEPSNTYPE");
            dt.Columns.Add("code");
            dt.Columns.Add("name");
            // The first entry pairs an empty code with the 全部 label and is preselected below, so
            // an untouched box sends an empty type filter.
            dt.Rows.Add(string.Empty, "全部");
            dt.Rows.Add("1", "在职职工");
            dt.Rows.Add("0", "退休退职人员");
            cboFeePsnType.DataSource = dt;
            cboFeePsnType.DisplayMember = "NAME";
            cboFeePsnType.ValueMember = "CODE";
            // Column 0 is the code column added first above; hiding it leaves only the names in
            // the drop-down.
            cboFeePsnType.Splits[0].DisplayColumns[0].Visible = false;
            cboFeePsnType.SelectedValue = string.Empty;

            // Index 0 is 全部, which grdPerson_AfterSelChange turns into an empty approval filter.
            cboHasApprove.SelectedIndex = 0;
            cboCorp.Focus();
        }

        protected void btnQuery_Click(object sender, EventArgs e)
        {
            // An unset combo gives an empty filter instead of reading SelectedValue, which would
            // be null.
            string corpSN = cboCorp.SelectedIndex < 0 ? string.Empty : cboCorp.SelectedValue.ToString();
            string feePsnType = cboFeePsnType.SelectedIndex < 0 ? string.Empty : cboFeePsnType.SelectedValue.ToString();
            // A blank date box gives an empty bound, which the range check below skips, so either
            // end of the range may be left open.
            string startDate = string.IsNullOrEmpty(txtStartDate.Text.Trim()) ? string.Empty : DataConvert.ToDigitalDate(txtStartDate.Text.Trim()).ToString();
            string endDate = string.IsNullOrEmpty(txtEndDate.Text.Trim()) ? string.Empty : DataConvert.ToDigitalDate(txtEndDate.Text.Trim()).ToString();

            // Only non-empty IDs that are not in the foreign format are verified. The query still
            // receives the trimmed text as typed.
            if (!string.IsNullOrEmpty(txtIDCard.Text.Trim()) && !DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()))
            {
                string newIdCardNo;
                string idcardErrorMsg;
                if (!DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out newIdCardNo, out idcardErrorMsg))
                {
                    MessageBox.Show(this, idcardErrorMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }
            }
            // The order check runs only when both bounds are present. The bounds are compared as
            // integers of the digital date form, so equal dates pass.
            if (startDate.Length > 0 && endDate.Length > 0 && Convert.ToInt32(startDate) > Convert.ToInt32(endDate))
            {
                MessageBox.Show(this, "开始时间不能大于结束时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtStartDate);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                // Both grids are cleared first, so an empty result or a failure leaves no rows
                // from the previous search.
                ControlCommon.ClearC1FlexGrid(grdPerson);
                ControlCommon.ClearC1FlexGrid(grdDetail);

                DataSet ds = QueryChargeInputInfo(txtIDCard.Text.Trim(), txtName.Text.Trim(), corpSN, feePsnType, startDate, endDate);
                // Hidden before any message box so it does not cover the prompt. The finally block
                // hides it again on the exception path.
                waitWindow.Hide();
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到费用录入信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                // The handler is detached while filling, so loading the rows does not run a detail
                // query for each intermediate selection change.
                grdPerson.AfterSelChange -= new RangeEventHandler(grdPerson_AfterSelChange);
                ControlCommon.FillGrid(grdPerson, ds.Tables[0]);
                grdPerson.AfterSelChange += new RangeEventHandler(grdPerson_AfterSelChange);
                // 选中第一行以显示其费用明细
                grdPerson.Select(0, 0);
                // Selecting the header cell first makes this Select a real change, so
                // AfterSelChange fires even if this row was already selected. The header selection
                // itself is dropped by the handler's row guard.
                grdPerson.Select(grdPerson.Rows.Fixed, 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Also runs after the early return for an empty result and after exceptions, so
                // the count always matches the data rows now in the person grid, not counting
                // fixed rows.
                txtCount.Text = (grdPerson.Rows.Count - grdPerson.Rows.Fixed).ToString();
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }

        /// <summary>
        /// 选择人员时查询其费用明细
        /// </summary>
        protected void grdPerson_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Returns when the grid has only fixed rows or the current row is a header, as happens
            // during the Select(0, 0) call in btnQuery_Click.
            if (grdPerson.Rows.Count == grdPerson.Rows.Fixed || grdPerson.Row < grdPerson.Rows.Fixed)
            {
                return;
            }
            string startDate = string.IsNullOrEmpty(txtStartDate.Text.Trim()) ? string.Empty : DataConvert.ToDigitalDate(txtStartDate.Text.Trim()).ToString();
            string endDate = string.IsNullOrEmpty(txtEndDate.Text.Trim()) ? string.Empty : DataConvert.ToDigitalDate(txtEndDate.Text.Trim()).ToString();
            // 0:未生成审核单 1:已生成审核单 空:全部
            string hasApprove = cboHasApprove.SelectedIndex <= 0 ? string.Empty : (cboHasApprove.SelectedIndex - 1).ToString();

            // PSNSN comes from a column hidden in InitializeComponent, so PersonColumns must
            // include it. hasApprove maps index 0 to empty, 1 to "0" and 2 to "1": choosing 已生成审核单
            // (index 2) sends "1".
            DataSet ds = QueryChargeInputDetailInfo(Convert.ToString(grdPerson[grdPerson.Row, "PSNSN"]), startDate, endDate, hasApprove);
            ControlCommon.FillGrid(grdDetail, ds.Tables[0]);
            for (int i = grdDetail.Rows.Fixed; i < grdDetail.Rows.Count; i++)
            {
                // FEE_DATE is in the fixed detail column list, and each of its cells is rewritten
                // into display form after the fill.
                grdDetail[i, "FEE_DATE"] = DataConvert.GetDisplayDatetimeEx(grdDetail[i, "FEE_DATE"]);
            }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ControlCommon.ClearCombo(cboCorp);
            txtIDCard.Text = string.Empty;
            txtName.Text = string.Empty;
            // Setting DBNull empties the date edits and leaves both range bounds open for the next
            // query.
            txtStartDate.Value = DBNull.Value;
            txtEndDate.Value = DBNull.Value;
            ControlCommon.ClearC1FlexGrid(grdPerson);
            ControlCommon.ClearC1FlexGrid(grdDetail);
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

        /// <summary>
        /// The controls are created in InitializeComponent during base construction, so they exist
        /// before any derived constructor code runs.
        /// </summary>
        protected GroupBox groupBox1;
        protected Label label1;
        protected Label label2;
        protected Label label3;
        protected Label label4;
        protected Label label5;
        protected Label label6;
        protected Label label7;
        protected C1.Win.C1List.C1Combo cboCorp;
        protected C1.Win.C1List.C1Combo cboFeePsnType;
        protected TextBox txtIDCard;
        protected TextBox txtName;
        protected C1.Win.C1Input.C1DateEdit txtStartDate;
        protected C1.Win.C1Input.C1DateEdit txtEndDate;
        protected ComboBox cboHasApprove;
        protected SplitContainer splitContainer1;
        protected C1FlexGrid grdPerson;
        protected C1FlexGrid grdDetail;
        protected Panel panel1;
        protected Label label8;
        protected TextBox txtCount;
        protected Button btnClear;
        protected Button btnQuery;
        protected Button btnExit;

        /// <summary>
        /// The split container is added before the top and bottom panels. WinForms docks in reverse
        /// z-order, so the Fill control takes only the space left over. Cols["PSNSN"] requires that
        /// column in PersonColumns.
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
            this.cboFeePsnType = new C1.Win.C1List.C1Combo();
            this.txtIDCard = new TextBox();
            this.txtName = new TextBox();
            this.txtStartDate = new C1.Win.C1Input.C1DateEdit();
            this.txtEndDate = new C1.Win.C1Input.C1DateEdit();
            this.cboHasApprove = new ComboBox();
            this.splitContainer1 = new SplitContainer();
            this.grdPerson = new C1FlexGrid();
            this.grdDetail = new C1FlexGrid();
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
            this.label2.Text = "人员类别";
            this.label2.SetBounds(520, 22, 60, 14);
            this.cboFeePsnType.SetBounds(584, 18, 150, 22);
            this.label3.Text = "身份证号";
            this.label3.SetBounds(12, 50, 70, 14);
            this.txtIDCard.SetBounds(88, 46, 160, 21);
            this.label4.Text = "姓名";
            this.label4.SetBounds(260, 50, 40, 14);
            this.txtName.SetBounds(304, 46, 100, 21);
            this.label5.Text = "录入日期 从";
            this.label5.SetBounds(12, 78, 72, 14);
            this.txtStartDate.CustomFormat = "yyyy-MM-dd";
            this.txtStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtStartDate.EmptyAsNull = true;
            this.txtStartDate.SetBounds(88, 74, 110, 21);
            this.label6.Text = "至";
            this.label6.SetBounds(206, 78, 20, 14);
            this.txtEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndDate.EmptyAsNull = true;
            this.txtEndDate.SetBounds(230, 74, 110, 21);
            this.label7.Text = "审核单";
            this.label7.SetBounds(420, 50, 50, 14);
            this.cboHasApprove.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboHasApprove.Items.AddRange(new object[] { "全部", "未生成审核单", "已生成审核单" });
            this.cboHasApprove.SetBounds(474, 46, 120, 21);

            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 106;
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.cboCorp, this.label2, this.cboFeePsnType, this.label3, this.txtIDCard,
                this.label4, this.txtName, this.label5, this.txtStartDate, this.label6, this.txtEndDate, this.label7, this.cboHasApprove });

            this.grdPerson.Dock = DockStyle.Fill;
            this.grdPerson.AllowEditing = false;
            this.grdPerson.SelectionMode = SelectionModeEnum.Row;
            ControlCommon.SetGridColumns(this.grdPerson, PersonColumns);
            this.grdPerson.Cols["PSNSN"].Visible = false;
            this.grdPerson.AfterSelChange += new RangeEventHandler(this.grdPerson_AfterSelChange);
            this.grdDetail.Dock = DockStyle.Fill;
            this.grdDetail.AllowEditing = false;
            ControlCommon.SetGridColumns(this.grdDetail, new string[] { "SN|编号", "MEDICAL_TYPE|医疗类别", "AREA_FLAG|本地/外埠", "OTHER_CITY_TYPE|外埠类别", "MEDI_ORG|医疗机构",
                "INH_TYPE|住院类别", "INH_MODE|住院方式", "FEE_DATE|费用日期", "BILL_COUNT|单据张数", "FEE_AMNT|费用金额", DetailExtraColumn });
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.grdPerson);
            this.splitContainer1.Panel2.Controls.Add(this.grdDetail);

            this.label8.Text = "人数";
            this.label8.ForeColor = Color.Blue;
            this.label8.SetBounds(12, 16, 40, 14);
            this.txtCount.ReadOnly = true;
            this.txtCount.ForeColor = Color.Red;
            this.txtCount.Text = "0";
            this.txtCount.SetBounds(56, 12, 60, 21);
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
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 9F);
            this.Name = GetType().Name;
            this.Load += new EventHandler(this.ChargeInputQueryForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
