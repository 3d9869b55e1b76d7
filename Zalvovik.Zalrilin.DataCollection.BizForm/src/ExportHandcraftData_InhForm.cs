/*
 * Lists a chosen unit's review forms that have not yet been exported for one medical type and data
 * source, writes the ticked ones to one or two text files, and marks them as exported.
 * cmdQuery_Click fills dtExport and the grid. cmdExport_Click has to follow it: it takes rows from
 * dtExport by the SN values ticked in the grid, chooses the file suffix and field list from
 * dataSource and medicalType, and calls WriteExportFile once per file. WriteExportFile fetches
 * each form's dates and fee-item summary and asks FieldValue for every field, and FieldValue falls
 * back to ItemValue for fee columns. The export status is updated only after every file has been
 * written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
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
    /// 生成手工报销报盘文件：查询单位未报盘的审核表，写成报盘文件（首行“记录数,字段数”，次行字段表，其后每张审核表一行，各值以“|”结尾），
    /// 并记为已报盘（新批次号）。医疗类别由构造参数给出（空为普通门诊、住院等），数据来源由DataSource给出
    /// </summary>
    public class ExportHandcraftData_InhForm : Form
    {
        /// <summary>
        /// One facade serves the query, the per-form date and fee-detail lookups while writing, and
        /// the final status update.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private string medicalType;
        /// <summary>
        /// Held as the enum's integer value in text, as is medicalType, so every comparison below
        /// converts the enum with ToString before comparing strings.
        /// </summary>
        private string dataSource = ((int)HandCraftDataSource.Input).ToString();
        /// <summary>
        /// Replaced by each query and kept so that the export can recover the full rows (SSN,
        /// MEDICAL_TYPE and so on) for the SNs ticked in the grid.
        /// </summary>
        private DataTable dtExport;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2;
        private C1Combo cboCorp;
        private TextBox txtPath;
        private Button cmdQuery, cmdBrowse, cmdExport, cmdExit;
        private C1FlexGrid grdExport;

        /// <summary>
        /// 数据来源（HandCraftDataSource的值）
        /// </summary>
        public string DataSource
        {
            get { return dataSource; }
            // The title depends on the data source, so it is rebuilt whenever the source changes
            // after construction.
            set
            {
                dataSource = value;
                SetTitle();
            }
        }

        /// <param name="medicalType">医疗类别：16急诊留观，31家庭病床，61门诊按固定比例支付药品，空为其他</param>
        public ExportHandcraftData_InhForm(string medicalType)
        {
            // medicalType must be assigned before SetTitle runs, because the title is chosen from
            // it.
            this.medicalType = medicalType;
            InitializeComponent();
            SetTitle();
        }

        private void SetTitle()
        {
            // The data source is checked before the medical type, so an Import or Treat source
            // picks its title whatever medicalType holds; cmdExport_Click chooses the file kind in
            // the same order.
            if (dataSource == ((int)HandCraftDataSource.Import).ToString())
                this.Text = "数据报盘——生成上传费用报盘文件";
            else if (dataSource == ((int)HandCraftDataSource.Treat).ToString())
                this.Text = "数据报盘——生成外埠门诊诊疗费用报盘文件";
            else if (medicalType == ((int)HandCraftTypeEnum.SevenDays).ToString())
                this.Text = "数据报盘——生成急诊留观报盘文件";
            else if (medicalType == ((int)HandCraftTypeEnum.FamilyBed).ToString())
                this.Text = "数据报盘——生成家庭病床报盘文件";
            else if (medicalType == ((int)HandCraftTypeEnum.MZAGDBL).ToString())
                this.Text = "数据报盘——门诊按固定比例支付药品报盘文件";
            else
                this.Text = "数据报盘——生成普通门诊、住院、门诊特殊病、生育门诊、生育住院报盘文件";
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
            this.grdExport = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdExport)).BeginInit();
            this.SuspendLayout();

            this.groupBox1.Text = "报盘条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.txtPath = FormLayout.AddTextBox(this.groupBox1, out this.label2, "报盘文件路径", 0, 1);
            this.txtPath.Width = 390;
            this.cmdBrowse = FormLayout.AddButton(this.groupBox1, "浏览[&B]", 520, 50);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdExport = FormLayout.AddButton(this.groupBox1, "生成报盘[&E]", 920, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            this.grdExport.Dock = DockStyle.Fill;
            this.grdExport.Name = "grdExport";
            this.grdExport.AllowEditing = true;
            this.grdExport.ColumnInfo = "10,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SEL\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"SN\";Caption:\"审核表号\";AllowEditing:False;}\t3{Name:\"BARCODE\";Caption:\"标识码\";Width:160;AllowEditing:False;}\t"
                + "4{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t5{Name:\"PSN_NAME\";Caption:\"姓名\";AllowEditing:False;}\t"
                + "6{Name:\"MEDICAL_TYPE_NAME\";Caption:\"医疗类别\";AllowEditing:False;}\t7{Name:\"MEDI_ORG_NAME\";Caption:\"医疗机构\";Width:160;AllowEditing:False;}\t"
                + "8{Name:\"BILL_COUNT\";Caption:\"单据张数\";AllowEditing:False;}\t9{Name:\"FEE_AMNT\";Caption:\"费用总金额\";AllowEditing:False;}\t";
            this.grdExport.Rows.Count = 1;

            this.Load += new EventHandler(this.ExportHandcraftData_InhForm_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdBrowse.Click += new EventHandler(this.cmdBrowse_Click);
            this.cmdExport.Click += new EventHandler(this.cmdExport_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdExport);
            this.Controls.Add(this.groupBox1);
            this.Name = "ExportHandcraftData_InhForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.grdExport)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void ExportHandcraftData_InhForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills the unit combo with the units open to the current operator; Name is shown
                // and CorpSN is the value that the query passes on.
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" });
                txtPath.Text = CommandInfo.EXPORT_PATH;
                // Removes every row except the fixed header, so the grid starts empty.
                grdExport.Rows.Count = grdExport.Rows.Fixed;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            // The query below reads SelectedValue, so a unit has to be chosen first.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择报盘单位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string message;
                // Cleared so that the facade fills a new table through the ref parameter instead
                // of adding to the last result.
                dtExport = null;
                exchangeFacade.QueryExportRecord(cboCorp.SelectedValue.ToString(), "", dataSource, out message, ref dtExport, medicalType);
                // When no medical type is given, forms of the three types that have their own
                // screens are dropped. For example, a row whose MEDICAL_TYPE equals FamilyBed's
                // value is removed here and only appears when the form is opened with that type.
                if (string.IsNullOrEmpty(medicalType))
                {
                    //急诊留观、家庭病床、门诊按固定比例支付药品另行报盘
                    string[] others = { ((int)HandCraftTypeEnum.SevenDays).ToString(), ((int)HandCraftTypeEnum.FamilyBed).ToString(), ((int)HandCraftTypeEnum.MZAGDBL).ToString() };
                    // Select() returns a separate array, so rows can be removed from the table
                    // while this loop walks over them.
                    foreach (DataRow row in dtExport.Select().Where(r => others.Contains(Convert.ToString(r["MEDICAL_TYPE"]))))
                    {
                        dtExport.Rows.Remove(row);
                    }
                }
                ControlCommon.FillGrid(grdExport, dtExport);
                // Every listed form starts ticked; the user unticks the ones to leave out.
                ControlCommon.CheckedAllCheckBoxInGrid(grdExport, "SEL", GridCheckedStatus.SelectedAll);
                if (dtExport.Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到需要报盘的交易信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = txtPath.Text;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = dlg.SelectedPath;
            }
        }

        private void cmdExport_Click(object sender, EventArgs e)
        {
            // Collects the SN of every ticked row; the list is empty when nothing is ticked or
            // nothing has been queried.
            List<string> snList = ControlCommon.GetSelectKeyValueList("SEL", "SN", grdExport);
            if (snList.Count == 0)
            {
                MessageBox.Show(this, "没有需要报盘的交易信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (string.IsNullOrEmpty(txtPath.Text.Trim()))
            {
                MessageBox.Show(this, "请选择报盘文件路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在导出数据......");
                // CreateDirectory also creates missing parent folders and does nothing when the
                // folder already exists.
                Directory.CreateDirectory(txtPath.Text.Trim());
                // The rows keep dtExport's order and not the order in which they were ticked;
                // rows[0] below is the first selected row in that order.
                DataRow[] rows = dtExport.Select().Where(r => snList.Contains(Convert.ToString(r["SN"]))).ToArray();
                string exportDate = DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                // The file name prefix is the first row's SSN, then the export date, then the
                // time, as SSN_yyyyMMdd_HHmmss. Each branch appends its own suffix, so the files
                // of one export share this prefix.
                string fileHead = Path.Combine(txtPath.Text.Trim(), Convert.ToString(rows[0]["SSN"]) + "_" + exportDate + "_" + DateTime.Now.ToString("HHmmss", CultureInfo.InvariantCulture));
                List<string> files = new List<string>();
                // Only the last branch can produce two files; every other branch writes exactly
                // one file with its own field list.
                if (dataSource == ((int)HandCraftDataSource.Import).ToString())
                {
                    files.Add(WriteExportFile(fileHead + "SCFYSGBX.txt", CommandInfo.DIAG_TRANSINFO_FILE_FIELD_LIST, rows, exportDate));
                }
                else if (dataSource == ((int)HandCraftDataSource.Treat).ToString())
                {
                    files.Add(WriteExportFile(fileHead + "MZZLSGBX.txt", CommandInfo.TREAT_EXP_FILE_FIELD_LIST, rows, exportDate));
                }
                else if (medicalType == ((int)HandCraftTypeEnum.SevenDays).ToString() || medicalType == ((int)HandCraftTypeEnum.FamilyBed).ToString())
                {
                    // Family bed and emergency observation share one field list and differ only in
                    // the file suffix.
                    files.Add(WriteExportFile(fileHead + (medicalType == ((int)HandCraftTypeEnum.FamilyBed).ToString() ? "JTBCSGBX.txt" : "JZLGSGBX.txt"),
                        CommandInfo.JZLG_EXP_FILE_FIELD_LIST, rows, exportDate));
                }
                else
                {
                    //住院、计划生育住院写住院报盘文件，其余写门诊报盘文件
                    string[] inh = { ((int)HandCraftTypeEnum.InHospital).ToString(), ((int)HandCraftTypeEnum.InHosp_Plan).ToString() };
                    // Rows of the two in-hospital types go to the ZYSGBX file and all other rows
                    // go to the MZSGBX file; each file is written only if it gets at least one
                    // row.
                    DataRow[] inhRows = rows.Where(r => inh.Contains(Convert.ToString(r["MEDICAL_TYPE"]))).ToArray();
                    // Both arrays hold the same DataRow objects, so Except removes the in-hospital
                    // rows by reference and each row ends up in exactly one file.
                    DataRow[] diagRows = rows.Except(inhRows).ToArray();
                    if (diagRows.Length > 0)
                        files.Add(WriteExportFile(fileHead + "MZSGBX.txt", CommandInfo.DIAG_EXP_FILE_FIELD_LIST, diagRows, exportDate));
                    if (inhRows.Length > 0)
                        files.Add(WriteExportFile(fileHead + "ZYSGBX.txt", CommandInfo.INH_EXP_FILE_FIELD_LIST, inhRows, exportDate));
                }

                //更新报盘状态
                string result;
                // Reached only if every file was written, because any exception while writing
                // skips this call and leaves the forms unexported so they can be queried again. On
                // success, result holds the new batch number; on failure, it holds the error
                // message.
                if (!exchangeFacade.UpdateExport_InhStatus(snList, exportDate, out result))
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                waitWindow.Hide();
                MessageBox.Show(this, "报盘成功！报盘批号：" + result + "\r\n" + string.Join("\r\n", files), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The grid is cleared so the exported forms are not ticked again without a new
                // query.
                ControlCommon.ClearC1FlexGrid(grdExport);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 按字段表写报盘文件；审核表、费用项目都没有的字段写空值
        /// </summary>
        private string WriteExportFile(string fileName, string fieldList, DataRow[] rows, string exportDate)
        {
            // The field list is separated by '|', and empty entries are dropped so a trailing '|'
            // is not counted; "A|B|C|" gives three fields.
            string[] fields = fieldList.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder text = new StringBuilder();
            // The first line is "record count,field count" and the second is the field list
            // unchanged; two rows with "A|B|" give "2,2" and then "A|B|".
            text.Append(rows.Length + "," + fields.Length).Append("\r\n").Append(fieldList);
            foreach (DataRow row in rows)
            {
                // Two facade calls per form: the first row of its date table and all of its
                // fee-summary rows, both looked up by SN. They supply the date fields and the fee
                // columns.
                DataRow dates = exchangeFacade.GetInhDateByAppNo(Convert.ToString(row["SN"])).Tables[0].Rows[0];
                DataRow[] items = exchangeFacade.GetSumDetail(Convert.ToString(row["SN"])).Tables[0].Select();
                text.Append("\r\n");
                foreach (string field in fields)
                {
                    // Every value, the last one included, is followed by '|', so a data line has
                    // the same shape as the field-list line.
                    text.Append(FieldValue(field, row, dates, items, exportDate)).Append("|");
                }
            }
            // The whole text is written in one call in GB2312 and replaces any file with the same
            // name.
            File.WriteAllText(fileName, text.ToString(), Encoding.GetEncoding("GB2312"));
            return fileName;
        }

        private static string FieldValue(string field, DataRow row, DataRow dates, DataRow[] items, string exportDate)
        {
            // Matching ignores case, and several file field names map to one source column, so the
            // different field lists can share this switch.
            switch (field.ToUpper())
            {
                case "DIAG_HAND_ID":
                case "INH_ID":
                case "FEE_CODE":
                case "BARCODE":
                    return Convert.ToString(row["BARCODE"]);
                case "REPORT_DATE":
                    return exportDate;
                case "INPUT_DATE":
                    // Takes the first eight characters of OPDATE. The padding stops Substring from
                    // throwing on shorter values, and Trim removes it again: "ABCDEFGHIJ" gives
                    // "ABCDEFGH", and "ABC" gives "ABC".
                    return Convert.ToString(row["OPDATE"]).PadRight(8).Substring(0, 8).Trim();
                case "UNIT_CODE":
                    return Convert.ToString(row["SSN"]);
                case "UNIT_NAME":
                    return Convert.ToString(row["CORP_NAME"]);
                case "PER_NAME":
                    return Convert.ToString(row["PSN_NAME"]);
                case "ID_CARD":
                    return Convert.ToString(row["IDCARD"]);
                case "M_CLASS":
                    return Convert.ToString(row["MEDICAL_TYPE"]);
                case "FEE_COUNT":
                case "FEE_NUM":
                    return Convert.ToString(row["BILL_COUNT"]);
                case "DIAG_DATE":
                case "FEE_DATE":
                    return Convert.ToString(dates["INH_FEE_DATE"]);
                case "INH_IN_DATE":
                    return Convert.ToString(dates["INH_START_DATE"]);
                case "INH_OUT_DATE":
                    return Convert.ToString(dates["INH_END_DATE"]);
                case "INH_TYPE":
                case "INH_MODE":
                    // For these two fields, the date row's column has the same name as the field.
                    return Convert.ToString(dates[field.ToUpper()]);
                case "AREA_FLAG":
                    return Convert.ToString(row["AREA_FLAG"]);
                case "HOS_CODE":
                case "MI_CODE":
                    return Convert.ToString(row["MEDI_ORG"]);
                case "FEE_AMNT":
                case "TOTAL_FEE":
                    // Always two decimals with a '.' whatever the machine culture, so 12.5 is
                    // written as "12.50".
                    return Convert.ToDecimal(row["FEE_AMNT"]).ToString("0.00", CultureInfo.InvariantCulture);
                case "OTHER_CITY_TYPE":
                case "CITY_CODE":
                    return Convert.ToString(row["OTHER_CITIES_TYPE"]);
                case "OUTBUY_FLAG":
                    return Convert.ToString(row["WAIGOUFLAG"]);
                default:
                    // Every field not listed above, including fields that neither table holds,
                    // goes to ItemValue, which returns an empty value for the ones it does not
                    // know.
                    return ItemValue(field.ToUpper(), items);
            }
        }

        /// <summary>
        /// 费用分类合计列（分类同审核表的合计，未列出的费用项目计入其它费）
        /// </summary>
        private static readonly Dictionary<string, string[]> ItemGroups = new Dictionary<string, string[]>
        {
            { "WEST_FEE_AMNT", new[] { "0100" } }, { "CHINESE_FEE_AMNT", new[] { "0200", "0300" } },
            { "CHECK_FEE_AMNT", new[] { "0710", "0724", "0725", "0720", "0731", "0700" } },
            { "CURE_FEE_AMNT", new[] { "0816", "0815", "0900", "0800", "9991", "0930" } },
            { "TEST_FEE_AMNT", new[] { "1000" } }, { "MATERIAL_FEE_AMNT", new[] { "9990" } }
        };

        /// <summary>
        /// 单项费用列的费用项目：*_FEE为金额，同名的*_AMNT为次数
        /// </summary>
        private static readonly Dictionary<string, string> ItemFields = new Dictionary<string, string>
        {
            { "WEST_FEE", "0100" }, { "CHINESE_ZHCH_FEE", "0200" }, { "CHINESE_ZHC_FEE", "0300" }, { "CHECK_CHG_FEE", "0710" }, { "CHECK_CT_FEE", "0724" },
            { "CHECK_HC_FEE", "0725" }, { "CHECK_FSH_FEE", "0720" }, { "CHECK_BCH_FEE", "0731" }, { "CURE_SHY_FEE", "0816" }, { "CURE_SHX_FEE", "0815" },
            { "CURE_SHSH_FEE", "0900" }, { "CURE_ZHL_FEE", "0800" }, { "TEST_FEE", "1000" }, { "OTHER_GCH_FEE", "0600" }, { "OTHER_CHW_FEE", "0500" },
            { "OTHER_HL_FEE", "1100" }, { "OTHER_JCH_FEE", "0509" }, { "MATERIAL_FEE", "9990" }, { "OTHER_FEE", "9900" }, { "OTHER_OUTDIAG_FEE", "9911" },
            { "OUTDIAG_FEE", "9912" }, { "MEDSERV_FEE", "9913" }, { "EMERGEN_MEDSERV_FEE", "9914" }, { "COUNTY_MEDSERV_FEE", "9915" },
            { "COUNTY_EMERGEN_MEDSERV_FEE", "9916" }, { "ONELEVEL_MEDSERV_FEE", "9917" }, { "ONELEVEL_EMERGEN_MEDSERV_FEE", "9918" },
            { "ONELEVEL_EXPERT_MEDSERV_FEE", "9919" }, { "COUNTY_EXPERT_MEDSERV_FEE", "9920" }, { "ONELEVEL_TCM_FEE", "9921" }, { "SECONDARY_TCM_FEE", "9922" },
            { "TERTIARY_TCM_FEE", "9923" }, { "ONELEVEL_EXPERT_TCM_FEE", "9924" }, { "SECONDARY_EXPERT_TCM_FEE", "9925" }, { "ONELEVEL_EMERGEN_TCM_FEE", "9927" },
            { "SECONDARY_EMERGEN_TCM_FEE", "9928" }, { "TERTIARY_EMERGEN_TCM_FEE", "9929" }, { "TERTIARY_HLWFZ_FEE", "9930" }, { "SECONDARY_HLWFZ_FEE", "9931" },
            { "ONELEVEL_HLWFZ_FEE", "9932" }
        };

        /// <summary>
        /// 费用项目列的值（审核表按费用项目汇总的金额、次数）；不是费用项目列的为空值
        /// </summary>
        private static string ItemValue(string field, DataRow[] items)
        {
            string[] codes;
            // OTHER_FEE_AMNT is checked first and sums the SUMMARY of every item whose code is in
            // no group. With items 0100 at 10.00 and 0600 at 5.00, WEST_FEE_AMNT is 10.00 and
            // OTHER_FEE_AMNT is 5.00.
            if (field == "OTHER_FEE_AMNT")
            {
                return Sum(items.Where(r => !ItemGroups.Values.Any(g => g.Contains(Convert.ToString(r["ITEM"])))), "SUMMARY", "0.00");
            }
            // Group columns are checked before the _AMNT count rule, because some of them also
            // match it; WEST_FEE_AMNT would otherwise become the count of WEST_FEE instead of a
            // sum of amounts.
            if (ItemGroups.TryGetValue(field, out codes))
            {
                return Sum(items.Where(r => codes.Contains(Convert.ToString(r["ITEM"]))), "SUMMARY", "0.00");
            }
            // Any other _AMNT field is the count of the _FEE field with the same stem. For
            // example, CURE_SHY_AMNT drops "AMNT" and appends "FEE", giving CURE_SHY_FEE, code
            // 0816, and FEECOUNT is summed in format "0".
            bool count = field.EndsWith("_AMNT");
            string code;
            if (!ItemFields.TryGetValue(count ? field.Substring(0, field.Length - 4) + "FEE" : field, out code))
            {
                // A field that is in neither table gives an empty value between the pipes.
                return string.Empty;
            }
            // A known field with no matching fee item still gives "0.00" or "0", never an empty
            // value.
            return Sum(items.Where(r => Convert.ToString(r["ITEM"]) == code), count ? "FEECOUNT" : "SUMMARY", count ? "0" : "0.00");
        }

        private static string Sum(IEnumerable<DataRow> items, string column, string format)
        {
            // DBNull values count as zero, and an empty sequence sums to zero, so the result is
            // always a formatted number.
            return items.Sum(r => r[column] == DBNull.Value ? 0 : Convert.ToDecimal(r[column])).ToString(format, CultureInfo.InvariantCulture);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
