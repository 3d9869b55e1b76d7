/*
 * Queries the history of work-injury or maternity declaration approvals for one unit and lets the
 * user roll back selected ones. IsGS must be set before the form is used. It sets the window title
 * and is passed both to the result-table factory and to the server query. QueryApprove checks the
 * unit, ID card and date range, fills dtApprove through the facade, then formats the grid.
 * Rollback sends the checked SN values and then re-runs QueryApprove with a null sender, which
 * refreshes without an empty-result prompt. ComputeGridRecordInfo keeps the total and selected
 * counters in step after every change to the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    /// <summary>
    /// 工伤、生育申报表历史查询
    /// </summary>
    public class GSQueryApproveForm : Form
    {
        /// <summary>
        /// Facade used for both the history query and the rollback.
        /// </summary>
        VALLENORExchangeFacade vallenor_exchangeFacade = new VALLENORExchangeFacade();
        /// <summary>
        /// Shown around server calls. Each finally block hides it again, so an exception never
        /// leaves it open.
        /// </summary>
        WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Recreated on every query with the schema for the current isGS, then passed by ref so the
        /// facade can fill it.
        /// </summary>
        private DataTable dtApprove;

        /// <summary>
        /// Holds the type code compared against VALLENORTypeEnum.GS's integer value written as a
        /// string.
        /// </summary>
        private string isGS;
        /// <summary>
        /// 工伤或生育 1:工伤 0:生育
        /// </summary>
        public string IsGS
        {
            get { return isGS; }
            // Any value other than the GS code, including an empty string, gets the maternity
            // title. The value must not be null, since Equals is called on it.
            set
            {
                isGS = value;
                if (isGS.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()))
                {
                    this.Text = "工伤——申报表历史查询";
                }
                else
                {
                    this.Text = "生育——申报表历史查询";
                }
            }
        }

        public GSQueryApproveForm()
        {
            InitializeComponent();
        }

        #region 事件

        private void GSQueryApproveForm_Load(object sender, EventArgs e)
        {
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);

            //显示人员类型
            DataTable dt = new DataTable("D_FEEPSNTYPE");
            // Builds the person-type filter in memory. An empty code means all types and is passed
            // through to the query as an empty string.
            dt.Columns.Add("code");
            dt.Columns.Add("name");
            dt.Rows.Add(string.Empty, "全部");
            dt.Rows.Add("1", "在职职工");
            dt.Rows.Add("0", "退休退职人员");
            cboFeePsnType.DataSource = dt;
            cboFeePsnType.DisplayMember = "NAME";
            cboFeePsnType.ValueMember = "CODE";
            // Hides the code column so the dropdown shows only the names.
            cboFeePsnType.Splits[0].DisplayColumns[0].Visible = false;
            cboFeePsnType.SelectedValue = string.Empty;

            // Starts both counters at zero before any query has run.
            ComputeGridRecordInfo();
            cboCorp.Focus();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            QueryApprove(sender);
        }

        /// <summary>
        /// 查询申报表；sender为空时（回退后刷新）不提示无记录
        /// </summary>
        private void QueryApprove(object sender)
        {
            // The table is replaced before validation. An early return below leaves a fresh empty
            // table while the grid keeps its old rows.
            dtApprove = new VALLENORHandcraftDataTableInfo().CreateVALLENORHandcraftApproveDataTable(isGS);
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return;
            }
            string corpNo = cboCorp.SelectedValue.ToString();
            string feePsnType = cboFeePsnType.SelectedIndex < 0 ? string.Empty : cboFeePsnType.SelectedValue.ToString();

            // The ID card is optional. A non-empty value is checked only when it is not in the
            // foreign ID format.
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

            // Each date goes through DataConvert.ToDigitalDate and is kept as a string. An empty
            // box leaves that end of the range open, and the check below applies only when both
            // ends are given.
            string startTime = string.IsNullOrEmpty(txtStartDate.Text.Trim()) ? string.Empty : DataConvert.ToDigitalDate(txtStartDate.Text.Trim()).ToString();
            string endTime = string.IsNullOrEmpty(txtEndDate.Text.Trim()) ? string.Empty : DataConvert.ToDigitalDate(txtEndDate.Text.Trim()).ToString();
            // The two converted dates are compared as integers, and a start after the end stops
            // the query.
            if (startTime.Length > 0 && endTime.Length > 0 && Convert.ToInt32(startTime) > Convert.ToInt32(endTime))
            {
                MessageBox.Show(this, "开始时间不能大于结束时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtStartDate);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                string errorMessage;
                // Passes the operator's own CorpSn and isGS along with the filters. A non-empty
                // errorMessage marks failure.
                vallenor_exchangeFacade.QueryApproveHistory(AppVersionInfo.App_info, txtIDCard.Text.Trim(), txtName.Text.Trim(), corpNo, startTime, endTime,
                    feePsnType, OperatorInfo.CorpSn, isGS, ref dtApprove, out errorMessage);
                // Hidden before any message box so the box is not covered.
                waitWindow.Hide();

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    MessageBox.Show(this, errorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A null sender comes from the post-rollback refresh. An empty result then skips
                // the prompt and falls through to fill the grid with no rows.
                if (dtApprove.Rows.Count == 0 && sender != null)
                {
                    MessageBox.Show(this, "没有查询到申报表历史信息记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.ClearC1FlexGrid(grdApproveTable);
                    cboCorp.Focus();
                    return;
                }
                ControlCommon.FillGrid(grdApproveTable, dtApprove);
                // Every row starts unchecked, and the four date columns are rewritten in display
                // form.
                for (int i = grdApproveTable.Rows.Fixed; i < grdApproveTable.Rows.Count; i++)
                {
                    grdApproveTable[i, "SelectedColumn"] = false;
                    grdApproveTable[i, "Diag_Start_Date"] = DataConvert.GetDisplayDatetimeEx(grdApproveTable[i, "Diag_Start_Date"]);
                    grdApproveTable[i, "Diag_End_Date"] = DataConvert.GetDisplayDatetimeEx(grdApproveTable[i, "Diag_End_Date"]);
                    grdApproveTable[i, "Inh_Start_Date"] = DataConvert.GetDisplayDatetimeEx(grdApproveTable[i, "Inh_Start_Date"]);
                    grdApproveTable[i, "Inh_End_Date"] = DataConvert.GetDisplayDatetimeEx(grdApproveTable[i, "Inh_End_Date"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The returns inside the try still pass through here, so the counters always match
                // the grid after a query attempt. Validation failures above the try skip this
                // block.
                ComputeGridRecordInfo();
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 回退（作废）选中的申报表
        /// </summary>
        private void btnRollBack_Click(object sender, EventArgs e)
        {
            // Rows.Count equal to Rows.Fixed means the grid has no data rows.
            if (grdApproveTable.Rows.Count == grdApproveTable.Rows.Fixed)
            {
                MessageBox.Show(this, "没有单据，请先进行查询", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Collects the SN of every row whose SelectedColumn is checked.
            List<string> selectedKeyList = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdApproveTable);
            if (selectedKeyList.Count == 0)
            {
                MessageBox.Show(this, "请选择回退的单据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(this, "是否确认将选中的审批单进行回退操作？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在操作数据......");
                // An exception here skips the success message and the refresh, and goes to the
                // catch.
                vallenor_exchangeFacade.MakeApproveBack(selectedKeyList);
                waitWindow.Hide();
                MessageBox.Show(this, "回退成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                QueryApprove(null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Detaches CellChanged during the bulk check or uncheck so the counters are not
            // recomputed once per row. They are computed once afterwards.
            grdApproveTable.CellChanged -= new RowColEventHandler(grdApproveTable_CellChanged);
            ControlCommon.CheckedAllCheckBoxInGrid(grdApproveTable, "SelectedColumn", chkSelectAll.Checked);
            grdApproveTable.CellChanged += new RowColEventHandler(grdApproveTable_CellChanged);
            ComputeGridRecordInfo();
        }

        private void grdApproveTable_CellChanged(object sender, RowColEventArgs e)
        {
            ComputeGridRecordInfo();
        }

        //计算记录数，选择数
        private void ComputeGridRecordInfo()
        {
            // Total is the number of data rows. The selected count reuses the same key collection
            // as the rollback, so both always agree.
            txtNum.Text = (grdApproveTable.Rows.Count - grdApproveTable.Rows.Fixed).ToString();
            txtSelectedCount.Text = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdApproveTable).Count.ToString();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the unit, ID, name, dates and grid. The person-type filter and the select-all
            // box keep their state.
            ControlCommon.ClearCombo(cboCorp);
            txtIDCard.Text = string.Empty;
            txtName.Text = string.Empty;
            txtStartDate.Value = DBNull.Value;
            txtEndDate.Value = DBNull.Value;
            ControlCommon.ClearC1FlexGrid(grdApproveTable);
            ComputeGridRecordInfo();
            cboCorp.Focus();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboCorp_Change(object sender, EventArgs e)
        {
            ControlCommon.ClearIndex(cboCorp);
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            this.cboCorp.MatchCboByTextOnKeyUp(e, "SSN, Name,OrgCode");
        }

        #endregion

        #region 界面

        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private C1.Win.C1List.C1Combo cboCorp;
        private C1.Win.C1List.C1Combo cboFeePsnType;
        private TextBox txtIDCard;
        private TextBox txtName;
        private C1.Win.C1Input.C1DateEdit txtStartDate;
        private C1.Win.C1Input.C1DateEdit txtEndDate;
        private C1FlexGrid grdApproveTable;
        private Panel panel1;
        private CheckBox chkSelectAll;
        private Label label7;
        private TextBox txtNum;
        private Label label8;
        private TextBox txtSelectedCount;
        private Button btnClear;
        private Button btnQuery;
        private Button btnRollBack;
        private Button btnExit;

        /// <summary>
        /// The grid's column names must match the columns of dtApprove and the names QueryApprove
        /// and the rollback read. Only SelectedColumn is editable, and its bool type makes it a
        /// checkbox. The grid is added to Controls before the docked top and bottom panels, so its
        /// Fill takes only the space they leave.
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
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.cboFeePsnType = new C1.Win.C1List.C1Combo();
            this.txtIDCard = new TextBox();
            this.txtName = new TextBox();
            this.txtStartDate = new C1.Win.C1Input.C1DateEdit();
            this.txtEndDate = new C1.Win.C1Input.C1DateEdit();
            this.grdApproveTable = new C1FlexGrid();
            this.panel1 = new Panel();
            this.chkSelectAll = new CheckBox();
            this.label7 = new Label();
            this.txtNum = new TextBox();
            this.label8 = new Label();
            this.txtSelectedCount = new TextBox();
            this.btnClear = new Button();
            this.btnQuery = new Button();
            this.btnRollBack = new Button();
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
            this.label5.Text = "申报日期 从";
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
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 106;
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.cboCorp, this.label2, this.cboFeePsnType, this.label3, this.txtIDCard,
                this.label4, this.txtName, this.label5, this.txtStartDate, this.label6, this.txtEndDate });

            this.grdApproveTable.Dock = DockStyle.Fill;
            this.grdApproveTable.Rows.Count = this.grdApproveTable.Rows.Fixed;
            this.grdApproveTable.Cols.Count = this.grdApproveTable.Cols.Fixed;
            foreach (string column in new string[] { "SelectedColumn|选择", "SN|审批单号", "IDCard|身份证号", "Psn_Name|姓名", "Sex|性别", "SSN|单位编号", "Corp_Name|单位名称",
                "Medical_Type_Name|医疗类别", "Area_Flag_Name|本地/外埠", "Other_Cities_Type_Name|外埠类别", "Diag_Start_Date|门诊开始日期", "Diag_End_Date|门诊结束日期",
                "Inh_Start_Date|入院日期", "Inh_End_Date|出院日期", "Bill_Count|单据张数", "FEE_AMNT|费用金额", "BARCODE|条形码", "Brief|备注" })
            {
                string[] nameAndCaption = column.Split('|');
                Column col = this.grdApproveTable.Cols.Add();
                col.Name = nameAndCaption[0];
                col.Caption = nameAndCaption[1];
                col.AllowEditing = col.Name == "SelectedColumn";
            }
            this.grdApproveTable.Cols["SelectedColumn"].DataType = typeof(bool);
            this.grdApproveTable.CellChanged += new RowColEventHandler(this.grdApproveTable_CellChanged);

            this.chkSelectAll.Text = "全部选择";
            this.chkSelectAll.ForeColor = Color.Blue;
            this.chkSelectAll.SetBounds(12, 14, 80, 18);
            this.chkSelectAll.CheckedChanged += new EventHandler(this.chkSelectAll_CheckedChanged);
            this.label7.Text = "共";
            this.label7.SetBounds(100, 16, 20, 14);
            this.txtNum.ReadOnly = true;
            this.txtNum.ForeColor = Color.Red;
            this.txtNum.SetBounds(120, 12, 50, 21);
            this.label8.Text = "条，选择";
            this.label8.SetBounds(174, 16, 56, 14);
            this.txtSelectedCount.ReadOnly = true;
            this.txtSelectedCount.ForeColor = Color.Red;
            this.txtSelectedCount.SetBounds(232, 12, 50, 21);
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.SetBounds(330, 9, 88, 28);
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.SetBounds(422, 9, 88, 28);
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnRollBack.Text = "回退[&B]";
            this.btnRollBack.SetBounds(514, 9, 88, 28);
            this.btnRollBack.Click += new EventHandler(this.btnRollBack_Click);
            this.btnExit.Text = "退出[&X]";
            this.btnExit.SetBounds(606, 9, 88, 28);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 46;
            this.panel1.Controls.AddRange(new Control[] { this.chkSelectAll, this.label7, this.txtNum, this.label8, this.txtSelectedCount,
                this.btnClear, this.btnQuery, this.btnRollBack, this.btnExit });

            this.ClientSize = new Size(760, 540);
            this.Controls.Add(this.grdApproveTable);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 9F);
            this.Name = "GSQueryApproveForm";
            this.Text = "申报表历史查询";
            this.Load += new EventHandler(this.GSQueryApproveForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
