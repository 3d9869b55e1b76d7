/*
 * Lists the export (报盘) batches of hand-entered inpatient, emergency-observation or fixed-ratio
 * drug claims, shows each batch's detail rows, and lets the user roll selected batches back.
 * MedicalType must be set first, because its setter builds the medicalTypes filter that every
 * query and the detail layout depend on. A query fills grdExpRecord and selects its first row.
 * That selection raises AfterSelChange, which loads that batch's rows into grdExpDetail. A
 * rollback sends the checked batch numbers to the facade and then re-runs the query quietly.
 * ComputeGridRecordCount keeps the three counter boxes in step after every change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.Query
{
    /// <summary>
    /// 住院、门诊特殊病 / 急诊留观 / 门诊按固定比例支付药品报盘历史查询
    /// </summary>
    public class QueryHandExportHistory_InhForm : Form
    {
        /// <summary>
        /// One facade for the export record, export detail and rollback calls; the wait window is
        /// shown and hidden around each long call.
        /// </summary>
        ExchangeFacade exchangeFacade = new ExchangeFacade();
        WaitWindowClass waitWindow = new WaitWindowClass();

        /// <summary>
        /// 查询的医疗类别（逗号分隔）
        /// </summary>
        private string medicalTypes;

        /// <summary>
        /// Raw code from the caller; only medicalTypes is sent to the server.
        /// </summary>
        private string _medicalType;
        /// <summary>
        /// 医疗类别 21:住院(含门诊特殊病) 16:急诊留观 61:门诊按固定比例支付药品
        /// </summary>
        public string MedicalType
        {
            get { return _medicalType; }
            set
            {
                // Calls Equals on the value, so null throws before medicalTypes or the title are
                // set.
                _medicalType = value;
                if (_medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString()))
                {
                    // The inpatient choice also covers special outpatient diseases, so the filter
                    // holds both integer codes joined by a comma; the other choices send the
                    // single code as given.
                    medicalTypes = Convert.ToInt32(HandCraftTypeEnum.InHospital) + "," + Convert.ToInt32(HandCraftTypeEnum.Special);
                    this.Text = "综合查询——住院、门诊特殊病报盘历史查询";
                }
                else if (_medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.SevenDays).ToString()))
                {
                    medicalTypes = _medicalType;
                    this.Text = "综合查询——急诊留观报盘历史查询";
                }
                else
                {
                    medicalTypes = _medicalType;
                    this.Text = "综合查询——门诊按固定比例支付药品报盘历史查询";
                }
            }
        }

        public QueryHandExportHistory_InhForm()
        {
            InitializeComponent();
        }

        #region 事件

        /// <summary>
        /// Fills the company combo with the companies the current operator may see, keyed by
        /// CorpSN. The counters are then set to zero for the empty grids.
        /// </summary>
        private void QueryHandExportHistory_InhForm_Load(object sender, EventArgs e)
        {
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);
            ComputeGridRecordCount();
            cboCorp.Focus();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            QueryExport(0);
        }

        /// <summary>
        /// 查询报盘批次；MessageShow为1时（回退后刷新）不提示无记录
        /// </summary>
        private void QueryExport(int MessageShow)
        {
            // An unselected combo means no company filter, and an empty date box means no bound on
            // that side.
            string corpSN = cboCorp.SelectedIndex < 0 ? string.Empty : cboCorp.SelectedValue.ToString();
            string startDate = string.IsNullOrEmpty(txtExpStartDate.Text.Trim()) ? string.Empty : DataConvert.ToDigitalDate(txtExpStartDate.Text.Trim()).ToString();
            string endDate = string.IsNullOrEmpty(txtExpEndDate.Text.Trim()) ? string.Empty : DataConvert.ToDigitalDate(txtExpEndDate.Text.Trim()).ToString();
            // ToDigitalDate turns each date into a number, so the check is a numeric compare; it
            // runs only when both bounds are given.
            if (startDate.Length > 0 && endDate.Length > 0 && Convert.ToInt32(startDate) > Convert.ToInt32(endDate))
            {
                MessageBox.Show(this, "开始时间不能大于结束时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtExpStartDate);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                // Both grids are emptied before the call, so a failed or empty query leaves
                // nothing from the previous search.
                ControlCommon.ClearC1FlexGrid(grdExpRecord);
                ControlCommon.ClearC1FlexGrid(grdExpDetail);

                // The facade receives the comma-separated medicalTypes list and an empty string in
                // the third argument; the batch number is trimmed and an empty one is passed as
                // is.
                DataSet ds = exchangeFacade.GetHandcraftExportRecord(corpSN, medicalTypes, string.Empty, startDate, endDate, txtExpBatchNo.Text.Trim());
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // The handler is detached while rows are filled and reformatted, so it does
                    // not load details for intermediate selections.
                    grdExpRecord.AfterSelChange -= new RangeEventHandler(grdExpRecord_AfterSelChange);
                    ControlCommon.FillGrid(grdExpRecord, ds.Tables[0]);
                    for (int i = grdExpRecord.Rows.Fixed; i < grdExpRecord.Rows.Count; i++)
                    {
                        // Every batch starts unchecked, and its raw EXP_DATE value is replaced by
                        // its display form.
                        grdExpRecord[i, "SelectedColumn"] = false;
                        grdExpRecord[i, "EXP_DATE"] = DataConvert.GetDisplayDatetimeEx(grdExpRecord[i, "EXP_DATE"]);
                    }
                    grdExpRecord.AfterSelChange += new RangeEventHandler(grdExpRecord_AfterSelChange);
                    // Moving to cell 0,0 first makes the next Select a real change, so
                    // AfterSelChange fires and the first batch's details load even if row Fixed
                    // was already current.
                    grdExpRecord.Select(0, 0);
                    grdExpRecord.Select(grdExpRecord.Rows.Fixed, 1);
                }
                waitWindow.Hide();
                // MessageShow 1 is the refresh after a rollback; there an empty result, for
                // example when every listed batch was rolled back, raises no message.
                if (grdExpRecord.Rows.Count == grdExpRecord.Rows.Fixed && MessageShow == 0)
                {
                    MessageBox.Show(this, "没有查询到报盘数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                }
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success, on failure and on the early empty case alike, so the counters
                // always match the grids.
                ComputeGridRecordCount();
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }

        /// <summary>
        /// 选择报盘批次时显示其报盘明细
        /// </summary>
        private void grdExpRecord_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Skips when there are no data rows or when the current row is a header row, such as
            // during the Select(0, 0) step of a query.
            if (grdExpRecord.Rows.Count == grdExpRecord.Rows.Fixed || grdExpRecord.Row < grdExpRecord.Rows.Fixed)
            {
                return;
            }
            // Only the exact emergency-observation code picks the JZLG table layout. The inpatient
            // filter is a two-code list such as "a,b" and never equals a single code, so it gets
            // the inpatient layout, as does the fixed-ratio drug code.
            DataTable dtExpDetail = medicalTypes == Convert.ToInt32(HandCraftTypeEnum.SevenDays).ToString()
                ? new HandcraftDataTableInfo().CreateHandcraftJZLGExportDataTable() : new HandcraftDataTableInfo().CreateHandcraftInhsExportDataTable();
            // The facade fills the pre-shaped table passed by ref, with the current row's batch
            // number and an empty third argument.
            exchangeFacade.GetHandcraftExportDetail(AppVersionInfo.App_info, grdExpRecord[grdExpRecord.Row, "EXP_BATCH_NO"].ToString(), string.Empty, ref dtExpDetail);
            ControlCommon.FillGrid(grdExpDetail, dtExpDetail);
            for (int i = grdExpDetail.Rows.Fixed; i < grdExpDetail.Rows.Count; i++)
            {
                // The three date columns are rewritten in display form after the fill, so the grid
                // shows formatted text instead of raw values.
                grdExpDetail[i, "REPORT_DATE"] = DataConvert.GetDisplayDatetimeEx(grdExpDetail[i, "REPORT_DATE"]);
                grdExpDetail[i, "INH_IN_DATE"] = DataConvert.GetDisplayDatetimeEx(grdExpDetail[i, "INH_IN_DATE"]);
                grdExpDetail[i, "INH_OUT_DATE"] = DataConvert.GetDisplayDatetimeEx(grdExpDetail[i, "INH_OUT_DATE"]);
            }
            ComputeGridRecordCount();
        }

        /// <summary>
        /// 批次回退
        /// </summary>
        private void btnExpBack_Click(object sender, EventArgs e)
        {
            // Collects EXP_BATCH_NO from every row whose SelectedColumn is true; the list is empty
            // when no row is checked.
            List<string> exportFileList = ControlCommon.GetSelectKeyValueList("SelectedColumn", "EXP_BATCH_NO", grdExpRecord);
            if (grdExpRecord.Rows.Count == grdExpRecord.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要回退的报盘信息！请先进行查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (exportFileList.Count == 0)
            {
                MessageBox.Show(this, "请选择要回退的单据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在进行报盘回退......");
                exchangeFacade.SetExportBack(exportFileList);
                waitWindow.Hide();
                MessageBox.Show(this, "报盘回退成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Re-queries with the same filters and MessageShow 1, so the rolled-back batches
                // drop out without a second prompt.
                this.QueryExport(1);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // CellChanged is detached so checking every row does not recount once per cell; the
            // counters are recomputed once afterwards.
            grdExpRecord.CellChanged -= new RowColEventHandler(grdExpRecord_CellChanged);
            ControlCommon.CheckedAllCheckBoxInGrid(grdExpRecord, "SelectedColumn", chkSelectAll.Checked);
            grdExpRecord.CellChanged += new RowColEventHandler(grdExpRecord_CellChanged);
            ComputeGridRecordCount();
        }

        private void grdExpRecord_CellChanged(object sender, RowColEventArgs e)
        {
            ComputeGridRecordCount();
        }

        //计算批次数、选择数、明细数
        private void ComputeGridRecordCount()
        {
            // Data rows are the total rows minus the fixed header rows, so an empty grid gives 0
            // in all three boxes.
            txtCountRecord.Text = (grdExpRecord.Rows.Count - grdExpRecord.Rows.Fixed).ToString();
            txtCountSelected.Text = ControlCommon.GetSelectKeyValueList("SelectedColumn", "EXP_BATCH_NO", grdExpRecord).Count.ToString();
            txtCountDetail.Text = (grdExpDetail.Rows.Count - grdExpDetail.Rows.Fixed).ToString();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets every filter and both grids, then recounts so all counters read 0.
            ControlCommon.ClearCombo(cboCorp);
            txtExpStartDate.Value = DBNull.Value;
            txtExpEndDate.Value = DBNull.Value;
            txtExpBatchNo.Text = string.Empty;
            ControlCommon.ClearC1FlexGrid(grdExpRecord);
            ControlCommon.ClearC1FlexGrid(grdExpDetail);
            ComputeGridRecordCount();
            cboCorp.Focus();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboCorp_Change(object sender, EventArgs e)
        {
            // Lets ControlCommon reset the combo's selection while the text is edited; the KeyUp
            // handler below then matches the typed text.
            ControlCommon.ClearIndex(cboCorp);
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Typed text is matched against the SSN, Name and OrgCode columns of the combo's list.
            this.cboCorp.MatchCboByTextOnKeyUp(e, "SSN, Name,OrgCode");
        }

        #endregion

        #region 界面

        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private C1.Win.C1List.C1Combo cboCorp;
        private C1.Win.C1Input.C1DateEdit txtExpStartDate;
        private C1.Win.C1Input.C1DateEdit txtExpEndDate;
        private TextBox txtExpBatchNo;
        private SplitContainer splitContainer1;
        private C1FlexGrid grdExpRecord;
        private C1FlexGrid grdExpDetail;
        private Panel panel1;
        private CheckBox chkSelectAll;
        private Label label5;
        private TextBox txtCountRecord;
        private Label label6;
        private TextBox txtCountSelected;
        private Label label7;
        private TextBox txtCountDetail;
        private Button btnClear;
        private Button btnQuery;
        private Button btnExpBack;
        private Button btnExit;

        /// <summary>
        /// Builds the layout in code. Only SelectedColumn of the batch grid is editable, and its
        /// type is bool so it shows as a check box. The whole row is selected so Row always points
        /// at a batch. The Fill control is added first, so WinForms docks the top group box and the
        /// bottom panel before it and the split container takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtExpStartDate = new C1.Win.C1Input.C1DateEdit();
            this.txtExpEndDate = new C1.Win.C1Input.C1DateEdit();
            this.txtExpBatchNo = new TextBox();
            this.splitContainer1 = new SplitContainer();
            this.grdExpRecord = new C1FlexGrid();
            this.grdExpDetail = new C1FlexGrid();
            this.panel1 = new Panel();
            this.chkSelectAll = new CheckBox();
            this.label5 = new Label();
            this.txtCountRecord = new TextBox();
            this.label6 = new Label();
            this.txtCountSelected = new TextBox();
            this.label7 = new Label();
            this.txtCountDetail = new TextBox();
            this.btnClear = new Button();
            this.btnQuery = new Button();
            this.btnExpBack = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();

            this.label1.Text = "单位名称";
            this.label1.ForeColor = Color.Blue;
            this.label1.SetBounds(12, 22, 70, 14);
            this.cboCorp.SetBounds(88, 18, 520, 22);
            this.cboCorp.Change += new C1.Win.C1List.ChangeEventHandler(this.cboCorp_Change);
            this.cboCorp.KeyUp += new KeyEventHandler(this.cboCorp_KeyUp);
            this.label2.Text = "生成日期 从";
            this.label2.SetBounds(12, 50, 72, 14);
            this.txtExpStartDate.CustomFormat = "yyyy-MM-dd";
            this.txtExpStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtExpStartDate.EmptyAsNull = true;
            this.txtExpStartDate.SetBounds(88, 46, 110, 21);
            this.label3.Text = "至";
            this.label3.SetBounds(206, 50, 20, 14);
            this.txtExpEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtExpEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtExpEndDate.EmptyAsNull = true;
            this.txtExpEndDate.SetBounds(230, 46, 110, 21);
            this.label4.Text = "报盘批号";
            this.label4.SetBounds(360, 50, 60, 14);
            this.txtExpBatchNo.SetBounds(424, 46, 184, 21);
            this.groupBox1.Text = "查询";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 78;
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.cboCorp, this.label2, this.txtExpStartDate, this.label3, this.txtExpEndDate, this.label4, this.txtExpBatchNo });

            this.grdExpRecord.Dock = DockStyle.Fill;
            this.grdExpRecord.SelectionMode = SelectionModeEnum.Row;
            ControlCommon.SetGridColumns(this.grdExpRecord, new string[] { "SelectedColumn|选择", "EXP_BATCH_NO|报盘批号", "EXP_DATE|生成日期", "SSN|单位编号", "CORP_NAME|单位名称" });
            foreach (Column col in this.grdExpRecord.Cols)
            {
                col.AllowEditing = col.Name == "SelectedColumn";
            }
            this.grdExpRecord.Cols["SelectedColumn"].DataType = typeof(bool);
            this.grdExpRecord.AfterSelChange += new RangeEventHandler(this.grdExpRecord_AfterSelChange);
            this.grdExpRecord.CellChanged += new RowColEventHandler(this.grdExpRecord_CellChanged);
            this.grdExpDetail.Dock = DockStyle.Fill;
            this.grdExpDetail.AllowEditing = false;
            ControlCommon.SetGridColumns(this.grdExpDetail, new string[] { "INH_ID|审批表编号", "PER_NAME|姓名", "ID_CARD|身份证号", "M_CLASS_NAME|医疗类别", "UNIT_CODE|单位编号",
                "UNIT_NAME|单位名称", "FEE_COUNT|单据张数", "INH_IN_DATE|入院日期", "INH_OUT_DATE|出院日期", "HOS_CODE|医院编码", "FEE_AMNT|费用金额", "REPORT_DATE|上报日期", "BARCODE|条形码" });
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.Panel1.Controls.Add(this.grdExpRecord);
            this.splitContainer1.Panel2.Controls.Add(this.grdExpDetail);

            this.chkSelectAll.Text = "全部选择";
            this.chkSelectAll.ForeColor = Color.Blue;
            this.chkSelectAll.SetBounds(12, 14, 80, 18);
            this.chkSelectAll.CheckedChanged += new EventHandler(this.chkSelectAll_CheckedChanged);
            this.label5.Text = "批次";
            this.label5.SetBounds(96, 16, 32, 14);
            this.txtCountRecord.ReadOnly = true;
            this.txtCountRecord.ForeColor = Color.Red;
            this.txtCountRecord.SetBounds(128, 12, 40, 21);
            this.label6.Text = "选择";
            this.label6.SetBounds(172, 16, 32, 14);
            this.txtCountSelected.ReadOnly = true;
            this.txtCountSelected.ForeColor = Color.Red;
            this.txtCountSelected.SetBounds(204, 12, 40, 21);
            this.label7.Text = "明细";
            this.label7.SetBounds(248, 16, 32, 14);
            this.txtCountDetail.ReadOnly = true;
            this.txtCountDetail.ForeColor = Color.Red;
            this.txtCountDetail.SetBounds(280, 12, 40, 21);
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.SetBounds(330, 9, 88, 28);
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.SetBounds(422, 9, 88, 28);
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnExpBack.Text = "报盘回退[&B]";
            this.btnExpBack.SetBounds(514, 9, 88, 28);
            this.btnExpBack.Click += new EventHandler(this.btnExpBack_Click);
            this.btnExit.Text = "退出[&X]";
            this.btnExit.SetBounds(606, 9, 88, 28);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 46;
            this.panel1.Controls.AddRange(new Control[] { this.chkSelectAll, this.label5, this.txtCountRecord, this.label6, this.txtCountSelected, this.label7, this.txtCountDetail,
                this.btnClear, this.btnQuery, this.btnExpBack, this.btnExit });

            this.ClientSize = new Size(760, 520);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 9F);
            this.Name = "QueryHandExportHistory_InhForm";
            this.Text = "综合查询——住院、门诊特殊病报盘历史查询";
            this.Load += new EventHandler(this.QueryHandExportHistory_InhForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
