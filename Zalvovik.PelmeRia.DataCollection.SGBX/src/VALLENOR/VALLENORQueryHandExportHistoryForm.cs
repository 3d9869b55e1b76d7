/*
 * Lets an operator look up past hand-reimbursement export batches, view each batch's detail rows,
 * roll batches back, write a batch to a text file again, and print its detail. The FROM_type
 * setter (or IsGS and Medical_Type) must run before the form loads, because the load handler and
 * every later handler branch on isGS and medical_Type. A query fills grdExpRecord and stores ssn
 * and corpSN; selecting a record row then rebuilds dtExpDetail through the facade and shows it in
 * grdExpDetail. The back, print and export-again actions all work from that shared dtExpDetail, so
 * each needs a record row selected first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Text;
using System.IO;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR;


namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    public partial class VALLENORQueryHandExportHistoryForm : Form
    {    
        /// <summary>
        /// Taken from the combo's SSN column on each query and later used to build the export file
        /// name and the BP_ID value.
        /// </summary>
        String ssn;
        /// <summary>
        /// Company key taken from the combo's selected value on each query; detail loading, status
        /// updates and queries all pass it to the facade.
        /// </summary>
        String corpSN;
        /// <summary>
        /// Raw value given to FROM_type; only "1" to "4" also set the other two fields.
        /// </summary>
        string fROM_type;
        /// <summary>
        /// Insurance category as a string; every branch compares it with the string form of a
        /// VALLENORTypeEnum value. If it is null when the form loads, the Equals calls throw.
        /// </summary>
        string isGS;
        /// <summary>
        /// String form of the HandCraftTypeEnum value (Normal or InHospital); it is passed to the
        /// facade and chooses the table shape and the visible columns.
        /// </summary>
        string medical_Type;
        /// <summary>
        /// Header lines for the export file, one for each type/category pair; GetFieldList splits
        /// them into the column names that are written for each row.
        /// </summary>
        readonly string DIAG_GS_NORMAL_FIELD_LIST = VALLENORExportFieldInfo.GSDIAG_EXP_FILE_FIELD_LIST;
        readonly string DIAG_GS_INH_FIELD_LIST = VALLENORExportFieldInfo.GSINH_EXP_FILE_FIELD_LIST;
        readonly string DIAG_SY_NORMAL_FIELD_LIST = VALLENORExportFieldInfo.SYDIAG_TREAT_FILE_FIELD_LIST;
        readonly string DIAG_SY_INH_FIELD_LIST = VALLENORExportFieldInfo.SYINH_EXP_FILE_FIELD_LIST;
        /// <summary>
        /// Detail rows of the batch selected last; the load handler creates it empty, and each
        /// record selection replaces it. Rollback, printing and re-export all read it.
        /// </summary>
        private DataTable dtExpDetail;
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// Gateway for every query and update in this form; dictionaries, export records, detail
        /// rows, rollback and status changes all go through it.
        /// </summary>
        private VALLENORExchangeFacade vallenor_exchangeFacade = new VALLENORExchangeFacade();

        /// <summary>
        /// One shared progress window; each long action shows it and hides it again on success, on
        /// failure and in finally.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();

        public VALLENORQueryHandExportHistoryForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Setting "1" or "2" selects the category stored as "1", and "3" or "4" the one stored as
        /// "0"; odd values give outpatient (Normal) and even values give inpatient. The window
        /// title changes to match. Any other value is kept but leaves isGS, medical_Type and the
        /// title unchanged.
        /// </summary>
        public string FROM_type
        {
            get
            {
                return fROM_type;
            }
            set
            {
               fROM_type = value;
               if (fROM_type == "1")
               {
                   this.isGS = "1";
                   this.medical_Type = Convert.ToInt16(HandCraftTypeEnum.Normal).ToString(); 
                   this.Text = "工伤手工报销门诊报盘历史查询";
               }
               if (fROM_type == "2")
               {
                   this.isGS = "1";
                   this.medical_Type = Convert.ToInt16(HandCraftTypeEnum.InHospital).ToString();
                   this.Text = "工伤手工报销住院报盘历史查询";
               }
               if (fROM_type == "3")
               {
                   this.isGS = "0";
                   this.medical_Type = Convert.ToInt16(HandCraftTypeEnum.Normal).ToString();
                   this.Text = "生育手工报销门诊报盘历史查询";
               }
               if (fROM_type == "4")
               {
                   this.isGS = "0";
                   this.medical_Type = Convert.ToInt16(HandCraftTypeEnum.InHospital).ToString();
                   this.Text = "生育手工报销住院报盘历史查询";
               }
            }
        }
        /// <summary>
        /// Sets the category directly, without FROM_type; the load handler reads it, so it must be
        /// set before the form is shown.
        /// </summary>
        public string IsGS
        {
            get
            {

                return isGS;

            }
            set
            {
                isGS = value;
            }
        }

        /// <summary>
        /// Sets the medical type directly; a value matching neither enum string leaves the load,
        /// selection and export branches without a match.
        /// </summary>
        public string Medical_Type
        {
            get
            {

                return medical_Type;

            }
            set
            {
                medical_Type = value;
            }
        }
        /// <summary>
        /// Resets the filters and both grids, then recounts so that the three counters show the
        /// empty state. The stored ssn, corpSN and dtExpDetail are not touched.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ControlCommon.ClearCombo(cboCorp);
            cboCorp.Text = "";
            this.txtExpBatchNo.Text = string.Empty;
            this.txtExpStartDate.Value = DBNull.Value;
            this.txtExpEndDate.Value = DBNull.Value;
            ControlCommon.ClearC1FlexGrid(this.grdExpRecord);
            ControlCommon.ClearC1FlexGrid(this.grdExpDetail);
            // Recounts after clearing; otherwise the counters keep showing the previous totals.
            ComputeGridRecordCount();
            this.cboCorp.Focus();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 报盘回退
        /// </summary>
        private void btnExpBack_Click(object sender, EventArgs e)
        {
            // dtExpDetail only holds rows after a record row with detail has been selected, so a
            // query alone does not get past this check.
            if (dtExpDetail == null || dtExpDetail.Rows.Count == 0)
            {
                MessageBox.Show(this, "没有要回退的报盘信息！请先进行查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The keys come from the checked SelectedColumn boxes in the record grid, not from the
            // highlighted row, so several batches can be rolled back in one call.
            List<string> selectkey = ControlCommon.GetSelectKeyValueList("SelectedColumn", "EXP_BATCH_NO", this.grdExpRecord);
            if (selectkey.Count == 0)
            {
                MessageBox.Show(this, "请选择要回退的单据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.waitWindow.Show("正在进行报盘回退......");

                // If the facade throws, the catch block shows its message and the grid is not
                // requeried.
                vallenor_exchangeFacade.SetExportBack(selectkey);

                this.Cursor = Cursors.Default;
                this.waitWindow.Hide();

                MessageBox.Show(this, "报盘回退成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Requeries with MessageShow = 1, so an empty result after the rollback shows no
                // second message box.
                QueryExport(1);
            }
            catch (Exception Ee)
            {
                this.Cursor = Cursors.Default;
                this.waitWindow.Hide();
                MessageBox.Show(this, Ee.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.waitWindow.Hide();
            }
        }

        /// <summary>
        /// Reads the filters, checks the date order, asks the facade for export records and fills
        /// the record grid. MessageShow = 0 warns when nothing is found; any other value stays
        /// silent. The finally block always refreshes the counters, even on the early return inside
        /// the try.
        /// </summary>
        private void QueryExport(int MessageShow = 0)
        {
            // ssn and corpSN are stored here for later use by selection and re-export; a different
            // company picked afterwards has no effect until the next query.
            this.ssn = Convert.ToString(cboCorp.Columns["SSN"].Value);
            // Throws when nothing is selected; btnQuery_Click checks SelectedIndex first, and the
            // rollback path only runs after an earlier query.
            this.corpSN = cboCorp.SelectedValue.ToString();
            string start_date=string.Empty;
            if (!txtExpStartDate.ValueIsDbNull)
            {
                DateTime StartDate = Convert.ToDateTime(txtExpStartDate.Value);
                start_date = StartDate.ToString("yyyyMMdd");
            }
            string end_date = string.Empty;
            if (!txtExpEndDate.ValueIsDbNull)
            {
                DateTime EndDate = Convert.ToDateTime(txtExpEndDate.Value);
                end_date = EndDate.ToString("yyyyMMdd");
            }
            if (!txtExpStartDate.ValueIsDbNull && !txtExpEndDate.ValueIsDbNull)
            {
                // yyyyMMdd strings put the year first, then month and day, so their integer order
                // matches calendar order; a start in a later month than the end therefore gives a
                // larger number and stops the query. An empty date skips the check and is passed
                // on as an empty string.
                if (Convert.ToInt32(start_date) > Convert.ToInt32(end_date))
                {
                    MessageBox.Show(this, "开始日期不能大于结束日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtExpStartDate.Focus();
                    return;
                }
               
            }
            string export_no = string.Empty;
            // A batch number made only of spaces counts as empty, so no batch filter is applied.
            if(!String.IsNullOrEmpty(this.txtExpBatchNo.Text.Trim()))
            {
                export_no = this.txtExpBatchNo.Text.Trim();
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.waitWindow.Show("正在查询数据......");
               
                // Both grids are cleared before the call, so a failed or empty query leaves
                // nothing from the earlier result.
                ControlCommon.ClearC1FlexGrid(this.grdExpRecord);
                ControlCommon.ClearC1FlexGrid(this.grdExpDetail);
                // The Normal type is sent as "11" and every other type as the single string "21,31";
                // the facade receives whichever of these two values applies.
                string M_type;
                if(medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
                {
                  M_type = "11";
                }
                else
                M_type ="21,31";
                // Dates go to the facade as yyyyMMdd strings, or empty when not set, and the batch
                // number is trimmed or empty.
                DataSet dsExportRecord = vallenor_exchangeFacade.GetHandcraftExportRecord(corpSN,M_type, isGS, start_date, end_date, export_no);
                if (dsExportRecord != null && dsExportRecord.Tables.Count > 0 && dsExportRecord.Tables[0].Rows.Count > 0)
                {
                    // The selection handler is detached while filling; otherwise each row change
                    // during the fill would load detail and replace dtExpDetail.
                    this.grdExpRecord.AfterSelChange -= new C1.Win.C1FlexGrid.RangeEventHandler(this.grdExpRecord_AfterSelChange);
                    ControlCommon.FillGrid(this.grdExpRecord,dsExportRecord.Tables[0]);
                    for (int i = grdExpRecord.Rows.Fixed; i < grdExpRecord.Rows.Count; i++)
                    {
                        // Replaces each EXP_DATE cell with its display form after the fill, while
                        // the handler is still detached.
                        grdExpRecord[i, "EXP_DATE"] = DataConvert.GetDisplayDatetimeEx(grdExpRecord[i, "EXP_DATE"]);
                    }
                    this.grdExpRecord.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdExpRecord_AfterSelChange);
                    this.grdExpRecord.AutoSizeCols();
                    // Moving to the header cell and then to row 1, column 1 forces a real
                    // selection change, so the handler loads detail for the first record even if
                    // the cursor was already there.
                    grdExpRecord.Select(0, 0);
                    grdExpRecord.Select(1, 1);
                }
                this.Cursor = Cursors.Default;
                this.waitWindow.Hide();

                // Row count equal to the fixed count means no data rows. The return runs inside
                // the try, so finally still recounts and hides the wait window.
                if (grdExpRecord.Rows.Count == grdExpRecord.Rows.Fixed && MessageShow == 0)
                {
                    MessageBox.Show(this, "没有查询到手工报销报盘数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cboCorp.Focus();
                    return;
                }
            }
            catch (Exception Ee)
            {
                this.Cursor = Cursors.Default;
                this.waitWindow.Hide();

                MessageBox.Show(this, Ee.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success, on error and on the early return, so the counters always match
                // the grids.
                ComputeGridRecordCount();
                this.Cursor = Cursors.Default;
                this.waitWindow.Hide();
            }
        }
        /// <summary>
        /// handcraft export and print

        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Needs at least one record row and one checked box, but the report is built from
            // dtExpDetail, which holds the detail of the last selected record row.
            if (this.grdExpRecord.Rows.Count == this.grdExpRecord.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要打印的报盘信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The checked keys only allow or block printing here; they are not passed to the
            // report.
            List<string> selectkey = ControlCommon.GetSelectKeyValueList("SelectedColumn", "EXP_BATCH_NO", this.grdExpRecord);
            if (selectkey.Count == 0)
            {
                MessageBox.Show(this, "请选择要打印的报盘信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.waitWindow.Show("正在准备打印数据，请稍候......");
            PrintCommonForm printForm = null;
            string templatePath = Application.StartupPath + "\\Template\\HAND_DETAIL_VALLENOR.xml";
            string RPTID = string.Empty;
            // The template file is the same for both categories; the report id inside it is chosen
            // by comparing IsGS with the string form of VALLENORTypeEnum.GS.
            if (IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()))
            {
                RPTID = "HAND_DETAIL_GS";
            }
            else
            {
                RPTID = "HAND_DETAIL_SY";
            }
            printForm = new PrintCommonForm();
            printForm.Report.Load(templatePath, RPTID);
            // The report binds to the detail table's default view, so it prints whatever
            // dtExpDetail holds at this moment.
            printForm.Report.DataSource.Recordset = this.dtExpDetail.DefaultView;
            printForm.PrintPreview.Document = printForm.Report.Document;
            this.waitWindow.Hide();
            printForm.Show();
        }

        /// <summary>
        /// Each grid's data rows are its total rows minus its fixed rows; for example, 11 rows with
        /// 1 fixed row show 10. The selected count is the number of checked SelectedColumn keys.
        /// </summary>
        private void ComputeGridRecordCount()
        {
            this.txtCountRecord.Value = this.grdExpRecord.Rows.Count - this.grdExpRecord.Rows.Fixed;
            this.txtCountDetial.Value = this.grdExpDetail.Rows.Count - this.grdExpDetail.Rows.Fixed;
            // Calls the same key collector that rollback and print use, so the counter matches
            // what those actions would send.
            this.txtCountSelected.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn", "EXP_BATCH_NO", this.grdExpRecord).Count;
        }

        /// <summary>
        /// Loads the company list, clears the grids, creates an empty dtExpDetail in the shape for
        /// the current type, hides the detail columns that do not apply, and installs the
        /// code-to-name maps for the two inpatient code columns.
        /// </summary>
        private void VALLENORQueryHandExportHistoryForm_Load(object sender, EventArgs e)
        {
            // Fills cboCorp with Name as the display text and CorpSN as the value, for the
            // operator's company from OperatorInfo.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);

            ControlCommon.ClearC1FlexGrid(this.grdExpRecord);
            ControlCommon.ClearC1FlexGrid(this.grdExpDetail);
            ComputeGridRecordCount();

            //init grid
            if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
            {
                this.dtExpDetail = new VALLENORHandcraftDataTableInfo().CreateGSNormalHandcraftExportDataTable();
            }

            else if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()) && !medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
            {
                this.dtExpDetail = new VALLENORHandcraftDataTableInfo().CreateGSInHHandcraftExportDataTable();
            }
            else if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.SY).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
            {
                this.dtExpDetail = new VALLENORHandcraftDataTableInfo().CreateSYNormalHandcraftExportDataTable();
            }
            else if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.SY).ToString()) && !medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
            {
                this.dtExpDetail = new VALLENORHandcraftDataTableInfo().CreateSYInHHandcraftExportDataTable();
            }

            // Hides columns by case: the category matching GS with outpatient hides the four
            // inpatient columns; the other category hides the seven fee columns and
            // OTHER_CITY_TYPE_NAME, plus the inpatient columns for outpatient or only Inh_Type for
            // inpatient. The GS inpatient case hides nothing.
            this.cboCorp.Focus();
            if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
            {
                this.grdExpDetail.Cols["Inh_In_Date"].Visible = false;
                this.grdExpDetail.Cols["Inh_Out_Date"].Visible = false;
                this.grdExpDetail.Cols["Inh_Type"].Visible = false;
                this.grdExpDetail.Cols["Inh_Mode"].Visible = false;
            }
            else if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.SY).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
            {
                this.grdExpDetail.Cols["WEST_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["CHINESE_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["CHECK_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["CURE_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["TEST_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["MATERIAL_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["OTHER_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["OTHER_CITY_TYPE_NAME"].Visible = false;
                this.grdExpDetail.Cols["Inh_In_Date"].Visible = false;
                this.grdExpDetail.Cols["Inh_Out_Date"].Visible = false;
                this.grdExpDetail.Cols["Inh_Type"].Visible = false;
                this.grdExpDetail.Cols["Inh_Mode"].Visible = false;
            }
            else if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.SY).ToString()) && !medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
            {
                this.grdExpDetail.Cols["WEST_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["CHINESE_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["CHECK_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["CURE_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["TEST_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["MATERIAL_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["OTHER_FEE_AMNT"].Visible = false;
                this.grdExpDetail.Cols["OTHER_CITY_TYPE_NAME"].Visible = false;
                this.grdExpDetail.Cols["Inh_Type"].Visible = false;
            }
            // Asks for both dictionaries in one call, using a comma-separated list of names; the
            // result is expected to hold tables named D_INH_TYPE and D_INH_MODE.
            string strType = "D_INH_TYPE" + "," + "D_INH_MODE";
            DataSet dsReport = vallenor_exchangeFacade.GetDictionaryExtension(strType);
            // A DataMap makes the grid show NAME in place of the stored CODE. SortedList.Add
            // throws on a duplicate CODE, which would stop the load handler here.
            this.grdExpDetail.Cols["Inh_Type"].DataMap = new SortedList();
            foreach (DataRow dr in dsReport.Tables["D_INH_TYPE"].Rows)
            {
                this.grdExpDetail.Cols["Inh_Type"].DataMap.Add(dr["CODE"], dr["NAME"]);
            }
            this.grdExpDetail.Cols["Inh_Mode"].DataMap = new SortedList();
            foreach (DataRow dr in dsReport.Tables["D_INH_MODE"].Rows)
            {
                this.grdExpDetail.Cols["Inh_Mode"].DataMap.Add(dr["CODE"], dr["NAME"]);
            }
        }

        /// <summary>
        /// Loads the detail of the batch under the cursor: builds a fresh table for the current
        /// type, lets the facade fill it, rewrites the date columns into display form, then fills
        /// grdExpDetail and recounts.
        /// </summary>
        private void grdExpRecord_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Does nothing when the grid is empty or the cursor is on a header row, as happens
            // during Select(0, 0) in QueryExport.
            if (this.grdExpRecord.Rows.Count == this.grdExpRecord.Rows.Fixed || this.grdExpRecord.Row < this.grdExpRecord.Rows.Fixed)
            {
                return;
            }
            // Only the highlighted row's batch number is read here; checked boxes play no part in
            // loading detail.
            String ExpBtchNo = this.grdExpRecord[this.grdExpRecord.Row, "EXP_BATCH_NO"].ToString();
            if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
            {
                this.dtExpDetail = new VALLENORHandcraftDataTableInfo().CreateGSNormalHandcraftExportDataTable();
            }

            else if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()) && !medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
            {
                this.dtExpDetail = new VALLENORHandcraftDataTableInfo().CreateGSInHHandcraftExportDataTable();
            }
            else if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.SY).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
            {
                this.dtExpDetail = new VALLENORHandcraftDataTableInfo().CreateSYNormalHandcraftExportDataTable();
            }
            else if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.SY).ToString()) && !medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
            {
                this.dtExpDetail = new VALLENORHandcraftDataTableInfo().CreateSYInHHandcraftExportDataTable();
            }

            // The new empty table is passed by ref, so the facade may fill it or replace it;
            // corpSN must come from an earlier query.
            vallenor_exchangeFacade.GetHandcraftExportDetail(AppVersionInfo.App_info, new List<string> { ExpBtchNo }, corpSN, isGS, medical_Type,
                                                            ref this.dtExpDetail);

            // When no rows come back, grdExpDetail is not filled again here.
            if (this.dtExpDetail != null && this.dtExpDetail.Rows.Count > 0)
            {
                for (int i = 0; i < this.dtExpDetail.Rows.Count; i++)
                {
                    if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
                    {
                        this.dtExpDetail.Rows[i]["REPORT_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["REPORT_DATE"]);
                        this.dtExpDetail.Rows[i]["INPUT_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["INPUT_DATE"]);
                        this.dtExpDetail.Rows[i]["FEE_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["FEE_DATE"]);
                    }

                    else if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()) && !medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
                    {
                        this.dtExpDetail.Rows[i]["REPORT_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["REPORT_DATE"]);
                        this.dtExpDetail.Rows[i]["INPUT_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["INPUT_DATE"]);
                        this.dtExpDetail.Rows[i]["Inh_In_Date"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["Inh_In_Date"]);
                        this.dtExpDetail.Rows[i]["Inh_Out_Date"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["Inh_Out_Date"]);
                        this.dtExpDetail.Rows[i]["FEE_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["FEE_DATE"]);
                        this.dtExpDetail.Rows[i]["First_IN_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["First_IN_DATE"]);
                    }
                    else if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.SY).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
                    {
                        this.dtExpDetail.Rows[i]["REPORT_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["REPORT_DATE"]);
                        this.dtExpDetail.Rows[i]["INPUT_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["INPUT_DATE"]);
                        this.dtExpDetail.Rows[i]["FEE_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["FEE_DATE"]);
                    }
                    else if (this.IsGS.Equals(Convert.ToInt32(VALLENORTypeEnum.SY).ToString()) && !medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
                    {
                        this.dtExpDetail.Rows[i]["REPORT_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["REPORT_DATE"]);
                        this.dtExpDetail.Rows[i]["INPUT_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["INPUT_DATE"]);
                        this.dtExpDetail.Rows[i]["Inh_In_Date"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["Inh_In_Date"]);
                        this.dtExpDetail.Rows[i]["Inh_Out_Date"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["Inh_Out_Date"]);
                        this.dtExpDetail.Rows[i]["FEE_DATE"] = DataConvert.GetDisplayDatetimeEx(this.dtExpDetail.Rows[i]["FEE_DATE"]);
                    }
                }
                // The dates are rewritten in dtExpDetail itself, so print and re-export also see
                // the display form.
                ControlCommon.FillGrid(this.grdExpDetail, this.dtExpDetail);
            }
            // Recounts after each selection, so the detail total follows the batch under the
            // cursor.
            ComputeGridRecordCount();
        }
        /// <summary>
        /// Ticking or unticking a SelectedColumn box changes a cell, so the selected counter
        /// updates right away.
        /// </summary>
        private void grdExpRecord_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            ComputeGridRecordCount();
        }

        /// <summary>
        /// Drops the last character, expected to be a trailing separator, then splits on '|'; for
        /// example "A|B|C|" gives three names. An empty string makes Substring throw.
        /// </summary>
        private string[] GetFieldList(string p_sFields)
        {
            // Without a trailing '|' the last field name would lose its final character.
            string strFields = p_sFields.Substring(0, p_sFields.Length - 1);
            return strFields.Split('|');
        }
        /// <summary>

        /// handcraft export and print

        /// </summary>
        private void btnExpAgain_Click(object sender, EventArgs e)
        {
            // Needs detail rows both in dtExpDetail and in the grid; the data written is the full
            // dtExpDetail of the selected batch.
            if (this.dtExpDetail == null || this.dtExpDetail.Rows.Count == 0 || this.grdExpDetail.Rows.Count == this.grdExpDetail.Rows.Fixed)
            {
                MessageBox.Show(this, "没有需要重新报盘的交易信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.cboCorp.Focus();
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.waitWindow.Show("正在重新报盘......");

                // Marks the current record row as checked, as the batch that is exported again.
                this.grdExpRecord[this.grdExpRecord.RowSel, "SelectedColumn"] = true; //为了方便重新生成报盘文件函数使用
                // File date and time come from the local clock in invariant digits, while BP_ID
                // uses the server time read next.
                string exp_date = DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                string exp_time = DateTime.Now.ToString("HHmmss", CultureInfo.InvariantCulture);
                // Server time, joined after ssn, gives the BP_ID value written into every row of
                // this file.
                string now = new CommonFacade().GetSysdate();//获取服务器端时间

                string filename = string.Empty;
                // Name pattern: ssn, date, time, then a suffix for category and outpatient or
                // inpatient. If no case matches, the suggested name stays empty.
                if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
                {
                    filename = ssn + "_" + exp_date + "_" + exp_time + "GSMZSGBX.txt";
                }
                else if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.InHospital).ToString()))
                {
                    filename = ssn + "_" + exp_date + "_" + exp_time + "GSZYSGBX.txt";
                }
                else if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.SY).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
                {
                    filename = ssn + "_" + exp_date + "_" + exp_time + "SYMZSGBX.txt";
                }
                else if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.SY).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.InHospital).ToString()))
                {
                    filename = ssn + "_" + exp_date + "_" + exp_time + "SYZYSGBX.txt";
                }

                SaveFileDialog dialog = new SaveFileDialog();
                dialog.RestoreDirectory = true;

                // Creates the default export folder if missing, so the dialog can open in it.
                if (!Directory.Exists(CommandInfo.SHOUJIAO_EXPORT_PATH))
                {
                    Directory.CreateDirectory(CommandInfo.SHOUJIAO_EXPORT_PATH);
                }
                dialog.InitialDirectory = CommandInfo.SHOUJIAO_EXPORT_PATH;

                dialog.FileName = filename;

                // Cancelling the dialog writes nothing and leaves the export status unchanged.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // File layout: first line "row count,field count" (for example 3 rows and 5
                    // fields give "3,5"), then the field list line, then one line per detail row;
                    // each line starts with CRLF and each value ends with '|'.
                    FileStream fs = (FileStream)dialog.OpenFile();
                    String[] fields;
                    if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
                    {
                        fields = GetFieldList(DIAG_GS_NORMAL_FIELD_LIST);
                        // The count line uses fields.Length, which GetFieldList gets after
                        // dropping the trailing '|'.
                        ExportFileManager.AddText(fs, dtExpDetail.Rows.Count + "," + fields.Length);
                        ExportFileManager.AddText(fs, "\r\n");
                        ExportFileManager.AddText(fs, DIAG_GS_NORMAL_FIELD_LIST);
                    }
                    else if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.GS).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.InHospital).ToString()))
                    {
                        fields = GetFieldList(DIAG_GS_INH_FIELD_LIST);
                        ExportFileManager.AddText(fs, dtExpDetail.Rows.Count + "," + fields.Length);
                        ExportFileManager.AddText(fs, "\r\n");
                        ExportFileManager.AddText(fs, DIAG_GS_INH_FIELD_LIST);
                    }
                    else if (isGS.Equals(Convert.ToInt16(VALLENORTypeEnum.SY).ToString()) && medical_Type.Equals(Convert.ToInt16(HandCraftTypeEnum.Normal).ToString()))
                    {
                        fields = GetFieldList(DIAG_SY_NORMAL_FIELD_LIST);
                        ExportFileManager.AddText(fs, dtExpDetail.Rows.Count + "," + fields.Length);
                        ExportFileManager.AddText(fs, "\r\n");
                        ExportFileManager.AddText(fs, DIAG_SY_NORMAL_FIELD_LIST);
                    }
                    else
                    {
                        fields = GetFieldList(DIAG_SY_INH_FIELD_LIST);
                        ExportFileManager.AddText(fs, dtExpDetail.Rows.Count + "," + fields.Length);
                        ExportFileManager.AddText(fs, "\r\n");
                        ExportFileManager.AddText(fs, DIAG_SY_INH_FIELD_LIST);
                    }
                    // One BP_ID for the whole file: ssn followed by the server time string.
                    string bp_id = string.Format("{0}{1}", ssn, now);
                    StringBuilder sb = new StringBuilder();
                    List<string> selectkey = new List<string>();
                    foreach (DataRow hz in dtExpDetail.Rows)
                    {
                        // Leading zeros are stripped, so "000123" becomes "123" and an id of only
                        // zeros becomes empty; these keys are passed to UpdateExportStatus.
                        selectkey.Add(Convert.ToString(hz["DIAG_HAND_ID"]).TrimStart('0'));
                        ExportFileManager.AddText(fs, "\r\n");
                        for (int f = 0; f < fields.Length; f++)
                        {
                            // VER_ID and BP_ID are matched case-insensitively and filled from
                            // constants rather than from the table; other names are looked up
                            // exactly as they appear in the field list.
                            if (fields[f].ToUpper() == "VER_ID")
                            {
                                sb.Append(VALLENORExportFieldInfo.VER_ID).Append("|");
                            }
                            else if (fields[f].ToUpper() == "BP_ID")
                            {
                                sb.Append(bp_id).Append("|");
                            }
                            else
                            {
                                // A field missing from the table is written as an empty value,
                                // which keeps the column count fixed.
                                sb.Append((hz.Table.Columns.Contains(fields[f]) ? hz[fields[f]] : String.Empty)).Append("|");
                            }
                        }
                        ExportFileManager.AddText(fs, sb.ToString());
                        // The builder is reused across rows, so it is cleared after each row is
                        // written.
                        sb.Remove(0, sb.Length);
                    }

                    fs.Close();

                    // Runs only after the file is closed, and records exp_date from the local
                    // clock as the export date.
                    vallenor_exchangeFacade.UpdateExportStatus(selectkey, corpSN, exp_date, medical_Type, isGS);

                    this.Cursor = Cursors.Default;
                    this.waitWindow.Hide();

                    // Printing reuses btnPrint_Click, so it still needs a checked record row; the
                    // SelectedColumn cell set earlier covers that.
                    if (MessageBox.Show(this, "重复报盘成功！是否打印《北京市基本医疗保险手工报销费用明细表》？", "提示",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        btnPrint_Click(sender, e);
                    }
                }
            }
            catch (Exception Ee)
            {
                this.Cursor = Cursors.Default;
                this.waitWindow.Hide();
                MessageBox.Show(this, Ee.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.waitWindow.Hide();
            }
        }
        /// <summary>
        /// Blocks the query until a company is chosen, because QueryExport reads SelectedValue
        /// without a null check.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // SelectedIndex below zero means no company row is picked, even if text has been typed
            // into the combo.
            if (this.cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择报盘单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cboCorp.Focus();
                return;
            }
            QueryExport();
        }

        /// <summary>
        /// Copies the checkbox state into SelectedColumn on every data row, then recounts so the
        /// selected total follows.
        /// </summary>
        private void chkSelectAllCorp_CheckedChanged(object sender, EventArgs e)
        {
            // Only rows at or after Rows.Fixed are changed, so header rows keep their captions.
            for (int i = this.grdExpRecord.Rows.Fixed; i < grdExpRecord.Rows.Count; i++)
            {
                this.grdExpRecord[i, "SelectedColumn"] = this.chkSelectAllCorp.Checked;
            }
            ComputeGridRecordCount();
        }
    }
}
