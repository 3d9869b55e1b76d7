/*
 * Queries one company's supplementary-insurance export batches by export date and batch number,
 * shows the rows of the batch under the cursor, and can rewrite the checked batches to a new
 * export file or roll them back. A query stores the company's ssn and corpSN in fields. Both later
 * actions reuse those stored values, so they act on the company of the last successful query, even
 * if the combo has changed since. dtDetail is created on load and refilled for every batch shown.
 * A rollback empties both grids instead of re-querying.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 单位补充保险报盘文件查询：按单位、报盘日期、批号查询报盘批次及明细，可重新生成报盘文件或撤销报盘
    /// </summary>
    public class QueryCorpExtraInsuranceFrom : Form
    {
        /// <summary>
        /// The field list holds the six column names written per record, in file order; its
        /// trailing '|' is removed before splitting.
        /// </summary>
        private CorpExtraInsuranceFacade corpExtra = new CorpExtraInsuranceFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private string CorpExtraInsurance_FILE_FIELD_LIST = ExportFieldInfo.CorpExtraInsurance_FILE_FIELD_LIST;
        private string CorpExtraInsurance_DATATABLE_FIELD_LIST = "UNIT_CODE|MEDIGAP_YEAR|ID_CARD|PER_NAME|FEE_AMNT|REMARK|";
        /// <summary>
        /// Set by each successful query: ssn names the export file, and corpSN scopes the rewrite
        /// lookup.
        /// </summary>
        private string ssn;
        private string corpSN;
        /// <summary>
        /// Built on load from the shared supplementary table layout plus EXP_BATCH_NO; null before
        /// Load, which ShowDetail checks.
        /// </summary>
        private DataTable dtDetail;

        private Label lblCorp;
        private Label lblStartDate;
        private Label lblEndDate;
        private Label lblBatchNo;
        private C1.Win.C1List.C1Combo cboCorp;
        private TextBox txtStartDate;
        private TextBox txtEndDate;
        private TextBox txtBatchNo;
        private C1FlexGrid grdRecord;
        private C1FlexGrid grdDetail;
        private Button btnQuery;
        private Button btnExpAgain;
        private Button btnExpBack;
        private Button btnExit;

        public QueryCorpExtraInsuranceFrom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid columns are defined after layout by the local SetGridColumns. It removes the
        /// row-header column, so column indexes start at the first named column.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCorp = new Label();
            this.lblStartDate = new Label();
            this.lblEndDate = new Label();
            this.lblBatchNo = new Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtStartDate = new TextBox();
            this.txtEndDate = new TextBox();
            this.txtBatchNo = new TextBox();
            this.grdRecord = new C1FlexGrid();
            this.grdDetail = new C1FlexGrid();
            this.btnQuery = new Button();
            this.btnExpAgain = new Button();
            this.btnExpBack = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            this.lblCorp.Location = new System.Drawing.Point(20, 18);
            this.lblCorp.Size = new System.Drawing.Size(70, 18);
            this.lblCorp.Text = "报盘单位：";
            this.cboCorp.Location = new System.Drawing.Point(95, 15);
            this.cboCorp.Size = new System.Drawing.Size(300, 21);
            this.cboCorp.TabIndex = 0;
            this.cboCorp.KeyUp += new KeyEventHandler(this.cboCorp_KeyUp);
            this.lblBatchNo.Location = new System.Drawing.Point(420, 18);
            this.lblBatchNo.Size = new System.Drawing.Size(70, 18);
            this.lblBatchNo.Text = "报盘批号：";
            this.txtBatchNo.Location = new System.Drawing.Point(495, 15);
            this.txtBatchNo.Size = new System.Drawing.Size(120, 21);
            this.txtBatchNo.TabIndex = 1;
            this.lblStartDate.Location = new System.Drawing.Point(20, 50);
            this.lblStartDate.Size = new System.Drawing.Size(70, 18);
            this.lblStartDate.Text = "报盘日期：";
            this.txtStartDate.Location = new System.Drawing.Point(95, 47);
            this.txtStartDate.Size = new System.Drawing.Size(100, 21);
            this.txtStartDate.MaxLength = 10;
            this.txtStartDate.TabIndex = 2;
            this.lblEndDate.Location = new System.Drawing.Point(205, 50);
            this.lblEndDate.Size = new System.Drawing.Size(20, 18);
            this.lblEndDate.Text = "至";
            this.txtEndDate.Location = new System.Drawing.Point(230, 47);
            this.txtEndDate.Size = new System.Drawing.Size(100, 21);
            this.txtEndDate.MaxLength = 10;
            this.txtEndDate.TabIndex = 3;
            this.btnQuery.Location = new System.Drawing.Point(535, 45);
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.grdRecord.Location = new System.Drawing.Point(20, 80);
            this.grdRecord.Size = new System.Drawing.Size(260, 300);
            this.grdRecord.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.grdRecord.TabIndex = 5;
            this.grdRecord.SelChange += new EventHandler(this.grdRecord_SelChange);
            this.grdDetail.Location = new System.Drawing.Point(290, 80);
            this.grdDetail.Size = new System.Drawing.Size(470, 300);
            this.grdDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdDetail.AllowEditing = false;
            this.grdDetail.TabIndex = 6;
            this.btnExpAgain.Location = new System.Drawing.Point(420, 390);
            this.btnExpAgain.Size = new System.Drawing.Size(120, 25);
            this.btnExpAgain.Text = "重新生成报盘(&E)";
            this.btnExpAgain.TabIndex = 7;
            this.btnExpAgain.Click += new EventHandler(this.btnExpAgain_Click);
            this.btnExpBack.Location = new System.Drawing.Point(550, 390);
            this.btnExpBack.Text = "报盘回退(&B)";
            this.btnExpBack.TabIndex = 8;
            this.btnExpBack.Click += new EventHandler(this.btnExpBack_Click);
            this.btnExit.Location = new System.Drawing.Point(680, 390);
            this.btnExit.Text = "退出(&X)";
            this.btnExit.TabIndex = 9;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            foreach (Button btn in new Button[] { this.btnQuery, this.btnExpBack, this.btnExit })
            {
                btn.Size = new System.Drawing.Size(80, 25);
            }
            this.btnExpAgain.Anchor = this.btnExpBack.Anchor = this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new System.Drawing.Size(780, 430);
            this.Controls.AddRange(new Control[] { this.lblCorp, this.cboCorp, this.lblBatchNo, this.txtBatchNo, this.lblStartDate, this.txtStartDate, this.lblEndDate, this.txtEndDate,
                this.btnQuery, this.grdRecord, this.grdDetail, this.btnExpAgain, this.btnExpBack, this.btnExit });
            this.Name = "QueryCorpExtraInsuranceFrom";
            this.Text = "单位补充保险报盘文件查询";
            this.Load += new EventHandler(this.QueryCorpExtraInsuranceFrom_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

            SetGridColumns(grdRecord, new string[] { "SelectedColumn", "EXP_BATCH_NO", "EXP_DATE", "SSN" }, new string[] { "选择", "报盘批号", "报盘日期", "单位代码" });
            grdRecord.Cols["SelectedColumn"].DataType = typeof(bool);
            grdRecord.Cols["SelectedColumn"].AllowEditing = true;
            SetGridColumns(grdDetail, new string[] { "EXP_BATCH_NO", "UNIT_CODE", "UNIT_NAME", "MEDIGAP_YEAR", "ID_CARD", "PER_NAME", "FEE_AMNT", "REMARK", "REPORT_DATE" },
                new string[] { "报盘批号", "单位代码", "单位名称", "年度", "身份证号", "姓名", "金额", "备注", "报盘日期" });
        }

        /// <summary>
        /// 按名称、标题设置列表的列（除选择列外不可编辑）
        /// </summary>
        private void SetGridColumns(C1FlexGrid grid, string[] names, string[] captions)
        {
            // Cols.Fixed 0 drops the header column; the column count then equals names.Length, and
            // captions must be at least as long.
            grid.Cols.Fixed = 0;
            grid.Cols.Count = names.Length;
            for (int i = 0; i < names.Length; i++)
            {
                grid.Cols[i].Name = names[i];
                grid.Cols[i].Caption = captions[i];
                grid.Cols[i].AllowEditing = false;
            }
            // Drops all data rows while keeping the fixed caption row.
            grid.Rows.Count = grid.Rows.Fixed;
        }

        private void QueryCorpExtraInsuranceFrom_Load(object sender, EventArgs e)
        {
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);
            // Extra column so detail rows can carry their batch number.
            dtDetail = new CorpExtraInsuranceTableInfo().CreateCorpExtraDataTable();
            // 明细另带报盘批号
            dtDetail.Columns.Add("EXP_BATCH_NO");
            cboCorp.Focus();
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "SSN, Name,OrgCode");
        }

        /// <summary>
        /// 日期文本（yyyy-MM-dd或yyyyMMdd）转为报盘日期格式yyyyMMdd，空为不限
        /// </summary>
        private bool GetDate(TextBox txtDate, out string date)
        {
            // Removing hyphens makes "yyyy-MM-dd" and "yyyyMMdd" input the same string. A month or
            // day without zero padding leaves fewer than eight digits and fails the exact parse.
            date = txtDate.Text.Trim().Replace("-", "");
            DateTime value;
            if (date.Length > 0 && !DateTime.TryParseExact(date, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out value))
            {
                MessageBox.Show(this, "请录入正确的日期（yyyy-MM-dd）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtDate);
                return false;
            }
            // Empty text passes and leaves date empty, meaning no bound.
            return true;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择报盘单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cboCorp.Focus();
                return;
            }
            string startDate, endDate;
            if (!GetDate(txtStartDate, out startDate) || !GetDate(txtEndDate, out endDate))
            {
                return;
            }
            // Both values are eight-digit yyyyMMdd strings, so an ordinal string compare orders
            // them the same way as the dates.
            if (startDate.Length > 0 && endDate.Length > 0 && string.CompareOrdinal(startDate, endDate) > 0)
            {
                MessageBox.Show(this, "开始日期不能大于结束日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                // The company code is read from the combo's ssn column and stored for the export
                // file name.
                ssn = Convert.ToString(cboCorp.Columns["ssn"].Value);
                corpSN = cboCorp.SelectedValue.ToString();
                grdRecord.Rows.Count = grdRecord.Rows.Fixed;
                grdDetail.Rows.Count = grdDetail.Rows.Fixed;
                // Grids and the cached detail table are cleared before the call, so a query that
                // finds nothing shows empty grids.
                dtDetail.Rows.Clear();

                DataSet ds = corpExtra.GetCorpExtraExportRecord(corpSN, startDate, endDate, txtBatchNo.Text.Trim());
                // An empty result returns here; the finally block still restores the cursor and
                // hides the wait window.
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, "没有查询到单位补充保险报盘信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ControlCommon.FillGrid(grdRecord, ds.Tables[0]);
                for (int i = grdRecord.Rows.Fixed; i < grdRecord.Rows.Count; i++)
                {
                    // Every batch starts unchecked, so nothing is rewritten or rolled back until
                    // the user ticks it.
                    grdRecord[i, "SelectedColumn"] = false;
                }
                grdRecord.Select(grdRecord.Rows.Fixed, 1);
                // Called directly so the first batch's rows show even when Select raises no
                // SelChange.
                ShowDetail();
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

        private void grdRecord_SelChange(object sender, EventArgs e)
        {
            ShowDetail();
        }

        /// <summary>
        /// 显示当前批次的报盘明细
        /// </summary>
        private void ShowDetail()
        {
            // Guards against a query not yet run and a cursor outside the data rows.
            if (dtDetail == null || grdRecord.Row < grdRecord.Rows.Fixed || grdRecord.Row >= grdRecord.Rows.Count)
            {
                return;
            }
            dtDetail.Rows.Clear();
            List<string> batchNos = new List<string>();
            batchNos.Add(Convert.ToString(grdRecord[grdRecord.Row, "EXP_BATCH_NO"]));
            // Sends a one-item list holding the current batch; the facade appends its rows to
            // dtDetail by ref.
            corpExtra.GetCorpExtraExportDetail(AppVersionInfo.App_info, batchNos, ref dtDetail);
            ControlCommon.FillGrid(grdDetail, dtDetail);
        }

        /// <summary>
        /// 按选中的批次重新生成报盘文件
        /// </summary>
        private void btnExpAgain_Click(object sender, EventArgs e)
        {
            // Only checked batches count; the row under the cursor does not unless ticked.
            List<string> batchNos = ControlCommon.GetSelectKeyValueList("SelectedColumn", "EXP_BATCH_NO", grdRecord);
            if (batchNos.Count == 0)
            {
                MessageBox.Show(this, "请选择要重新报盘的批次！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                DataTable dtExport = new CorpExtraInsuranceTableInfo().CreateCorpExtraDataTable();
                // Looks up the rows again by batch number for the corpSN stored by the last query.
                corpExtra.GetCorpExtraExportByBatchNo(corpSN, batchNos, ref dtExport);
                if (dtExport.Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有需要重新报盘的单位补充保险信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Both parts use invariant culture, so the name is ssn_yyyyMMdd_HHmmssdwbc.txt
                // with ASCII digits.
                string strCurDate = DateTime.Now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                string strCurTime = DateTime.Now.ToString("HHmmss", System.Globalization.CultureInfo.InvariantCulture);

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
                // The default export folder is created if missing so the dialog can open in it.
                if (!Directory.Exists(CommandInfo.SHOUJIAO_EXPORT_PATH))
                {
                    Directory.CreateDirectory(CommandInfo.SHOUJIAO_EXPORT_PATH);
                }
                saveFileDialog.InitialDirectory = CommandInfo.SHOUJIAO_EXPORT_PATH;
                saveFileDialog.FileName = ssn + "_" + strCurDate + "_" + strCurTime + "dwbc.txt";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    waitWindow.Show("正在导出数据......");
                    // 文件格式与生成报盘文件窗口相同：记录数,字段数 / 字段列表 / 每行以“|”分隔
                    FileStream dbfFile = (FileStream)saveFileDialog.OpenFile();
                    // The trailing separator is removed first, so Split yields exactly the six
                    // field names with no empty seventh entry.
                    string[] sFieldList = CorpExtraInsurance_DATATABLE_FIELD_LIST.Substring(0, CorpExtraInsurance_DATATABLE_FIELD_LIST.Length - 1).Split('|');
                    // First line is "rows,fields"; for 3 rows it reads "3,6". The field-name line
                    // from ExportFieldInfo follows.
                    ExportFileManager.AddText(dbfFile, dtExport.Rows.Count + "," + sFieldList.Length);
                    ExportFileManager.AddText(dbfFile, "\r\n");
                    ExportFileManager.AddText(dbfFile, CorpExtraInsurance_FILE_FIELD_LIST);
                    StringBuilder strLine = new StringBuilder();
                    foreach (DataRow dr in dtExport.Rows)
                    {
                        // The line break is written before each record, so the file does not end
                        // with a blank line.
                        ExportFileManager.AddText(dbfFile, "\r\n");
                        for (int j = 0; j < sFieldList.Length; j++)
                        {
                            // Each value is followed by "|", so every record line ends with a
                            // separator.
                            strLine.Append(dr[sFieldList[j]]).Append("|");
                        }
                        ExportFileManager.AddText(dbfFile, strLine.ToString());
                        // Clears the builder so the next row starts empty.
                        strLine.Remove(0, strLine.Length);
                    }
                    dbfFile.Close();
                    waitWindow.Hide();
                    MessageBox.Show(this, "重新报盘成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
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

        /// <summary>
        /// 撤销选中批次的报盘，记录恢复为未报盘
        /// </summary>
        private void btnExpBack_Click(object sender, EventArgs e)
        {
            if (grdRecord.Rows.Count == grdRecord.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要回退的报盘信息！请先进行查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Batch numbers come from the checked rows only, and nothing is sent until the user
            // confirms.
            List<string> batchNos = ControlCommon.GetSelectKeyValueList("SelectedColumn", "EXP_BATCH_NO", grdRecord);
            if (batchNos.Count == 0)
            {
                MessageBox.Show(this, "请选择要回退的批次", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show(this, "是否确认将选中的批次进行报盘回退？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            try
            {
                corpExtra.SetExportBack(batchNos);
                MessageBox.Show(this, "报盘回退成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After a successful rollback the grids are emptied, not refreshed; a new query
                // shows the remaining batches.
                grdRecord.Rows.Count = grdRecord.Rows.Fixed;
                grdDetail.Rows.Count = grdDetail.Rows.Fixed;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
