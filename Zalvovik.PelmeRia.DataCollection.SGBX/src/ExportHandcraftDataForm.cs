/*
 * A window that finds approved but not yet exported outpatient manual reimbursement records for
 * one chosen unit, writes them to a pipe-delimited export file and then marks them as exported.
 * DataSource decides both the window title and which file layout and name suffix are used. Loading
 * fills the unit list. Querying stores the unit's ssn and corpSN, rebuilds dtExport and shows it
 * in the grid. Exporting depends on that state, so a query must run first. A successful export
 * clears the grid, so the same rows cannot be exported again until the next query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 生成门诊手工报销报盘文件（普通门诊、已上传费用、外埠门诊诊疗费用，由DataSource区分）
    /// </summary>
    public class ExportHandcraftDataForm : Form
    {
        /// <summary>
        /// Does both the query and the status update after the file is written.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// File header field lists. The export writes one of these as the file's second line,
        /// chosen by DataSource.
        /// </summary>
        private readonly string DIAG_EXP_FILE_FIELD_LIST = ExportFieldInfo.DIAG_EXP_FILE_FIELD_LIST;
        private readonly string DIAG_TREAT_FILE_FIELD_LIST = ExportFieldInfo.DIAG_TREAT_FILE_FIELD_LIST;
        private readonly string DIAG_TRANSINFO_FILE_FIELD_LIST = ExportFieldInfo.DIAG_TRANSINFO_FILE_FIELD_LIST;
        /// <summary>
        /// 各报盘文件每条记录取值的数据表列，顺序与文件字段列表一一对应（同报盘历史查询）
        /// </summary>
        private readonly string DIAG_TRANSINFO_DATATABLE_FIELD_LIST = "UNIT_CODE|ID_CARD|FEE_CODE|DIAG_DATE|FEE_AMNT|BARCODE|ELEC_BILL_INFO|";
        /// <summary>
        /// Ten columns. Each list ends with "|", and that trailing separator is stripped before
        /// splitting at export time.
        /// </summary>
        private readonly string DIAG_TREAT_DATATABLE_FIELD_LIST = "UNIT_CODE|ID_CARD|FEE_COUNT|DIAG_DATE|FEE_AMNT|OTHER_CITY_TYPE|HOS_CODE|CITY_CODE|BARCODE|ELEC_BILL_INFO|";
        private readonly string DIAG_EXP_DATATABLE_FIELD_LIST = "DIAG_HAND_ID|REPORT_DATE|INPUT_DATE|UNIT_CODE|PER_NAME|ID_CARD|M_CLASS|FEE_CODE|FEE_COUNT|DIAG_DATE|AREA_FLAG_NAME|HOS_CODE|FEE_AMNT|WEST_FEE_AMNT|CHINESE_FEE_AMNT|CHECK_FEE_AMNT|CURE_FEE_AMNT|TEST_FEE_AMNT|MATERIAL_FEE_AMNT|OTHER_FEE_AMNT|CHINESE_ZHCH_FEE|CHINESE_ZHC_FEE|CURE_SHSH_FEE|CHECK_CHG_FEE|CHECK_FSH_FEE|CHECK_BCH_FEE|OTHER_GCH_FEE|OTHER_CHW_FEE|OTHER_JCH_FEE|REPORT_STATE|WEST_FEE|CURE_SHY_FEE|CURE_SHX_FEE|CURE_ZHL_FEE|CHECK_CT_FEE|CHECK_HC_FEE|TEST_FEE|MATERIAL_FEE|OTHER_HL_FEE|OTHER_FEE|TOTAL_FEE|UPDATE_DATE|REPORT_AGAIN_DATE|UNIT_NAME|OTHER_CITY_TYPE_NAME|BARCODE|WAIGOUFLAG|OTHER_OUTDIAG_FEE|OTHER_OUTDIAG_AMNT|OUTDIAG_FEE|OUTDIAG_AMNT|MEDSERV_FEE|MEDSERV_AMNT|EMERGEN_MEDSERV_FEE|EMERGEN_MEDSERV_AMNT|COUNTY_MEDSERV_FEE|COUNTY_MEDSERV_AMNT|COUNTY_EMERGEN_MEDSERV_FEE|COUNTY_EMERGEN_MEDSERV_AMNT|COUNTY_EXPERT_MEDSERV_FEE|COUNTY_EXPERT_MEDSERV_AMNT|ONELEVEL_MEDSERV_FEE|ONELEVEL_MEDSERV_AMNT|ONELEVEL_EMERGEN_MEDSERV_FEE|ONELEVEL_EMERGEN_MEDSERV_AMNT|ONELEVEL_EXPERT_MEDSERV_FEE|ONELEVEL_EXPERT_MEDSERV_AMNT|ONELEVEL_TCM_FEE|ONELEVEL_TCM_AMNT|ONELEVEL_EMERGEN_TCM_FEE|ONELEVEL_EMERGEN_TCM_AMNT|ONELEVEL_EXPERT_TCM_FEE|ONELEVEL_EXPERT_TCM_AMNT|SECONDARY_TCM_FEE|SECONDARY_TCM_AMNT|SECONDARY_EMERGEN_TCM_FEE|SECONDARY_EMERGEN_TCM_AMNT|SECONDARY_EXPERT_TCM_FEE|SECONDARY_EXPERT_TCM_AMNT|TERTIARY_TCM_FEE|TERTIARY_TCM_AMNT|TERTIARY_EMERGEN_TCM_FEE|TERTIARY_EMERGEN_TCM_AMNT|ONELEVEL_HLWFZ_FEE|ONELEVEL_HLWFZ_AMNT|SECONDARY_HLWFZ_FEE|SECONDARY_HLWFZ_AMNT|TERTIARY_HLWFZ_FEE|TERTIARY_HLWFZ_AMNT|ELEC_BILL_INFO|";
        /// <summary>
        /// Set by the last successful query. The export uses ssn as the start of the file name.
        /// </summary>
        private string ssn;
        private string corpSN;
        /// <summary>
        /// Holds the rows from the last query. The export writes from this table, not from the
        /// grid.
        /// </summary>
        private DataTable dtExport;
        private string _dataSource;

        private Label lblCorp;
        private Label lblNum;
        private C1.Win.C1List.C1Combo cboCorp;
        private TextBox txtNum;
        private C1FlexGrid grdExport;
        private Button btnQuery;
        private Button btnExport;
        private Button btnExit;

        public ExportHandcraftDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 数据来源（HandCraftDataSource）：手工录入、已上传费用、外埠门诊诊疗，须在窗口加载前设置
        /// </summary>
        public string DataSource
        {
            get { return _dataSource; }
            // Any value that matches neither Import nor Treat, including null, gets the ordinary
            // outpatient title.
            set
            {
                _dataSource = value;
                if (_dataSource == Convert.ToInt32(HandCraftDataSource.Import).ToString())
                {
                    this.Text = "生成上传费用手工报盘文件";
                }
                else if (_dataSource == Convert.ToInt32(HandCraftDataSource.Treat).ToString())
                {
                    this.Text = "生成外埠门诊诊疗费用报盘文件";
                }
                else
                {
                    this.Text = "生成普通门诊报盘文件";
                }
            }
        }

        /// <summary>
        /// Builds the controls by hand and defines the grid columns by name. Cols.Fixed is 0, so
        /// every column is a data column.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCorp = new Label();
            this.lblNum = new Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtNum = new TextBox();
            this.grdExport = new C1FlexGrid();
            this.btnQuery = new Button();
            this.btnExport = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            this.lblCorp.Location = new System.Drawing.Point(20, 18);
            this.lblCorp.Size = new System.Drawing.Size(70, 18);
            this.lblCorp.Text = "报盘单位：";
            this.cboCorp.Location = new System.Drawing.Point(95, 15);
            this.cboCorp.Size = new System.Drawing.Size(300, 21);
            this.cboCorp.TabIndex = 0;
            this.cboCorp.KeyUp += new KeyEventHandler(this.cboCorp_KeyUp);
            this.btnQuery.Location = new System.Drawing.Point(410, 13);
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.grdExport.Location = new System.Drawing.Point(20, 48);
            this.grdExport.Size = new System.Drawing.Size(740, 320);
            this.grdExport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdExport.AllowEditing = false;
            this.grdExport.TabIndex = 2;
            this.lblNum.Location = new System.Drawing.Point(20, 383);
            this.lblNum.Size = new System.Drawing.Size(60, 18);
            this.lblNum.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNum.Text = "记录数：";
            this.txtNum.Location = new System.Drawing.Point(80, 380);
            this.txtNum.Size = new System.Drawing.Size(60, 21);
            this.txtNum.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtNum.ReadOnly = true;
            this.txtNum.ForeColor = System.Drawing.Color.Red;
            this.btnExport.Location = new System.Drawing.Point(580, 378);
            this.btnExport.Text = "报盘(&E)";
            this.btnExport.TabIndex = 3;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnExit.Location = new System.Drawing.Point(680, 378);
            this.btnExit.Text = "退出(&X)";
            this.btnExit.TabIndex = 4;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            foreach (Button btn in new Button[] { this.btnQuery, this.btnExport, this.btnExit })
            {
                btn.Size = new System.Drawing.Size(80, 25);
            }
            this.btnExport.Anchor = this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ClientSize = new System.Drawing.Size(780, 415);
            this.Controls.AddRange(new Control[] { this.lblCorp, this.cboCorp, this.btnQuery, this.grdExport, this.lblNum, this.txtNum, this.btnExport, this.btnExit });
            this.Name = "ExportHandcraftDataForm";
            this.Text = "生成普通门诊报盘文件";
            this.Load += new EventHandler(this.ExportHandcraftDataForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

            string[] names = { "DIAG_HAND_ID", "UNIT_CODE", "UNIT_NAME", "PER_NAME", "ID_CARD", "M_CLASS_NAME", "FEE_CODE", "FEE_COUNT", "DIAG_DATE", "HOS_CODE", "FEE_AMNT", "OTHER_CITY_TYPE_NAME", "BARCODE" };
            string[] captions = { "审批表编号", "单位代码", "单位名称", "姓名", "身份证号", "医疗类别", "单据号", "费用张数", "费用日期", "医院编码", "费用总额", "异地就医类型", "条码" };
            grdExport.Cols.Fixed = 0;
            grdExport.Cols.Count = names.Length;
            for (int i = 0; i < names.Length; i++)
            {
                grdExport.Cols[i].Name = names[i];
                grdExport.Cols[i].Caption = captions[i];
            }
        }

        private void ExportHandcraftDataForm_Load(object sender, EventArgs e)
        {
            // Drops all data rows and keeps only the fixed header rows, so the grid starts empty.
            grdExport.Rows.Count = grdExport.Rows.Fixed;
            txtNum.Text = "0";
            // Fills the unit combo with the units visible to the logged-in operator, using Name as
            // the display text and CorpSN as the value.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);
            cboCorp.Focus();
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Typed text is matched against the SSN, Name and OrgCode columns to select an item.
            C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "SSN, Name,OrgCode");
        }

        /// <summary>
        /// 查询已审批未报盘的数据
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            txtNum.Text = "0";
            // A negative index means no unit is chosen, so the query is refused.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择报盘单位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return;
            }
            try
            {
                // ssn is read from the combo's "ssn" column and corpSN from the selected value.
                // The export relies on both.
                ssn = Convert.ToString(cboCorp.Columns["ssn"].Value);
                corpSN = cboCorp.SelectedValue.ToString();
                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");

                // A new empty table replaces any earlier result, so rows from a previous unit
                // never carry over.
                dtExport = new HandcraftDataTableInfo().CreateHandcraftExportDataTable();
                // The facade fills dtExport through the ref parameter, filtered by unit, operator,
                // app info and DataSource.
                exchangeFacade.MakeDialogHandcraftExportData(string.Empty, corpSN, OperatorInfo.CorpSn, AppVersionInfo.App_info, _dataSource, ref dtExport);
                if (dtExport.Rows.Count == 0)
                {
                    // Hidden before the message box so the box is not covered. The finally block
                    // hides it again without harm.
                    waitWindow.Hide();
                    MessageBox.Show(this, "没有查询到需要报盘的交易信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.ClearC1FlexGrid(grdExport);
                    cboCorp.Focus();
                    return;
                }
                ControlCommon.FillGrid(grdExport, dtExport);
                txtNum.Text = Convert.ToString(dtExport.Rows.Count);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 生成报盘文件并更新报盘状态
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Only the fixed header rows are left when no query has run, when the last query found
            // nothing, or after a successful export.
            if (grdExport.Rows.Count == grdExport.Rows.Fixed)
            {
                MessageBox.Show(this, "没有需要报盘的交易信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Any row with this hospital code stops the whole export before a file is created.
            foreach (DataRow dr in dtExport.Rows)
            {
                if (dr["HOS_CODE"].ToString() == "66666666")
                {
                    MessageBox.Show(this, "汇总医院不能生成报盘文件，请修改后重新生成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            try
            {
                string exportDate = DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                string exportTime = DateTime.Now.ToString("HHmmss", CultureInfo.InvariantCulture);
                string fileFieldList;
                string dataFieldList;
                // The name has the form ssn_yyyyMMdd_HHmmss, and a suffix chosen below is added to
                // it.
                string fileName = ssn + "_" + exportDate + "_" + exportTime;
                // Input uses the full field layout. Treat uses the ten-field layout with the MZZLF
                // suffix. Any other value, including Import, uses the seven-field layout with the
                // ysc suffix.
                if (_dataSource == Convert.ToInt32(HandCraftDataSource.Input).ToString())
                {
                    fileName += ".txt";
                    fileFieldList = DIAG_EXP_FILE_FIELD_LIST;
                    dataFieldList = DIAG_EXP_DATATABLE_FIELD_LIST;
                }
                else if (_dataSource == Convert.ToInt32(HandCraftDataSource.Treat).ToString())
                {
                    fileName += "MZZLF.txt";
                    fileFieldList = DIAG_TREAT_FILE_FIELD_LIST;
                    dataFieldList = DIAG_TREAT_DATATABLE_FIELD_LIST;
                }
                else
                {
                    fileName += "ysc.txt";
                    fileFieldList = DIAG_TRANSINFO_FILE_FIELD_LIST;
                    dataFieldList = DIAG_TRANSINFO_DATATABLE_FIELD_LIST;
                }

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
                // The folder is created so the save dialog can open in it even on first use.
                if (!Directory.Exists(CommandInfo.SHOUJIAO_EXPORT_PATH))
                {
                    Directory.CreateDirectory(CommandInfo.SHOUJIAO_EXPORT_PATH);
                }
                saveFileDialog.InitialDirectory = CommandInfo.SHOUJIAO_EXPORT_PATH;
                saveFileDialog.FileName = fileName;
                // If the dialog is cancelled, nothing is written and no status changes. The
                // finally block still resets the cursor.
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在导出数据......");

                // 首行“记录数,字段数”，次行文件字段列表，其后每条记录一行，各值后接“|”
                FileStream fs = (FileStream)saveFileDialog.OpenFile();
                // Removing the trailing "|" before Split avoids an empty last field. For example,
                // "A|B|" becomes "A|B", which gives 2 fields. The seven-field layout with 3 rows
                // gives a first line of "3,7".
                string[] fields = dataFieldList.Substring(0, dataFieldList.Length - 1).Split('|');
                // The field count comes from the data column list, not from the header list
                // written on the next line.
                ExportFileManager.AddText(fs, dtExport.Rows.Count + "," + fields.Length);
                ExportFileManager.AddText(fs, "\r\n");
                ExportFileManager.AddText(fs, fileFieldList);
                StringBuilder line = new StringBuilder();
                List<string> approveNoList = new List<string>();
                foreach (DataRow dr in dtExport.Rows)
                {
                    // The line break is written before each record, so the file does not end with
                    // an empty line.
                    ExportFileManager.AddText(fs, "\r\n");
                    foreach (string field in fields)
                    {
                        // A column that is missing from the table writes an empty value, but its
                        // "|" is still written. This keeps every record at the declared field
                        // count.
                        line.Append(dr.Table.Columns.Contains(field) ? dr[field] : string.Empty).Append("|");
                    }
                    ExportFileManager.AddText(fs, line.ToString());
                    // The builder is emptied so the next row starts fresh.
                    line.Remove(0, line.Length);
                    // Leading zeros are trimmed, so "000123" becomes "123". A list check keeps
                    // each ID once even when it appears on several rows.
                    string approveNo = dr["DIAG_HAND_ID"].ToString().TrimStart('0');
                    if (!approveNoList.Contains(approveNo))
                    {
                        approveNoList.Add(approveNo);
                    }
                }
                // The file is closed before the status update. If writing throws, the catch block
                // reports it and no records are marked as exported.
                fs.Close();

                //更新报盘状态
                exchangeFacade.UpdateExportStatus(approveNoList, exportDate, Convert.ToInt32(HandCraftTypeEnum.Normal).ToString(), _dataSource);

                // Hidden before the success message so the window does not stay on top of it.
                waitWindow.Hide();
                MessageBox.Show(this, "报盘成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // 清空列表，防止重复报盘
                ControlCommon.ClearC1FlexGrid(grdExport);
                // Together with the grid clearing, this leaves the form in its empty state, so the
                // next Export click is refused until a new query runs.
                txtNum.Text = "0";
            }
            catch (Exception ex)
            {
                // Errors from the file write or the status update are only shown to the user. The
                // grid keeps its rows, so the export can be tried again.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing does not clear dtExport or any of the stored state.
            this.Close();
        }
    }
}
