/*
 * Imports payment-return files in two modes chosen by FLAG: failed payments ("0") or non-payable
 * records ("1"). Browsing takes a .dat archive whose name carries the mode prefix, unzips it to
 * the temp folder, reads its one XML file into dsImportInfo with tables DWXX and GRXX, rejects
 * empty values, fills both grids, and swaps reason and FY codes for dictionary names. Importing
 * checks that the first unit's DJZH exists for the operator's unit, passes the DataSet to the
 * bank-info facade, and saves the log pane to a timestamped file. dsDict, fetched in Load, is
 * needed by the browse step, and dsImportInfo is the only data handed from browse to import.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;

using Zalvovik.PelmeRia.DataCollection.Facade;
using System.IO;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH
{
    public partial class ImportLossPeeForm : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Filled by cmdBrowse_Click and sent by cmdImport_Click; null means there is nothing to
        /// import, and failed checks, exceptions and clearing all set it back to null.
        /// </summary>
        private DataSet dsImportInfo;

        /// <summary>
        /// Read by Load, browse and import and passed to the facade as text; set it before the form
        /// is shown, because Load applies the mode captions only once.
        /// </summary>
        public string FLAG
        {
            get { return _FLAG; }
            set { _FLAG = value; }
        }

        //0：财政社保专户回盘失败信息录入 1：不可支付回盘信息录入
        private string _FLAG = "0";

        private CorpFacade corpFacade = new CorpFacade();

        /// <summary>
        /// One wait window is shared by both handlers; each handler's finally block hides it again
        /// whatever path was taken.
        /// </summary>
        private ClientCommon.FormCommon.WaitWindowClass waitWindow = new WaitWindowClass();
        private OpenFileDialog dlgOpenFile;
        private Panel panel1;
        private Button cmdClear;
        private Button cmdExit;
        private Button cmdImport;
        private GroupBox groupFile;
        private SplitContainer splitContainer1;
        private GroupBox groupLog;
        private GroupBox groupBox1;
        private TabPage tabPageCorp;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCorp;
        private TabPage tabPagePsn;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridPsn;
        private RichTextBox txtLog;
        private Panel panelCountPsn;
        private TextBox txtPsnCount;
        private Label label2;
        private Label label1;
        private Button cmdBrowse;
        private TabControl tabCtlInfo;

        private BankInfoFacade bankinfoFacade = new BankInfoFacade();
        private CommonFacade commonFacade = new CommonFacade();
        private C1.Win.C1Input.C1TextBox txtFile;
        /// <summary>
        /// Dictionary tables fetched in Load and used during browsing to turn reason and FY codes
        /// into display names.
        /// </summary>
        private DataSet dsDict;
        public ImportLossPeeForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }


        private void cmdClear_Click(object sender, EventArgs e)
        {
            ClearForm();
        }

        /// <summary>
        /// Full reset used by the Clear button and at the start of every browse: grids, pending
        /// data, log text and the log caption, so an old log path does not stay on screen.
        /// </summary>
        private void ClearForm()
        {
            ClearGrid();
            dsImportInfo = null;
            txtLog.Text = "";
            this.groupLog.Text = "日志";
            SetGridCountInfo();
        }

        /// <summary>
        /// Empties both grids but keeps the log, which is why a successful import calls this rather
        /// than ClearForm.
        /// </summary>
        private void ClearGrid()
        {
            ControlCommon.ClearC1FlexGrid(c1FlexGridCorp);
            ControlCommon.ClearC1FlexGrid(c1FlexGridPsn);
            SetGridCountInfo();
        }

        /// <summary>
        /// Header rows are not counted: a grid with one fixed row and 5 data rows shows 5.
        /// </summary>
        private void SetGridCountInfo()
        {
            txtPsnCount.Text = (c1FlexGridPsn.Rows.Count - c1FlexGridPsn.Rows.Fixed).ToString();
        }

        /// <summary>
        /// Appends rather than replaces, so the log builds up across a browse and an import until
        /// ClearForm wipes it.
        /// </summary>
        private void ShowMessage(string message)
        {
            txtLog.Text += message + "\n";
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            waitWindow.Show("正在导入数据......");

            string strReturn = string.Empty;
            try
            {
                // Only person rows decide here: a file with unit data but no GRXX rows is refused
                // with a message.
                if (this.dsImportInfo != null && dsImportInfo.Tables["GRXX"] != null && dsImportInfo.Tables["GRXX"].Rows.Count > 0)
                {


                    // Only the first DWXX row is checked, with its DJZH upper-cased, against the
                    // operator's CorpSn; the early return relies on the finally block to hide the
                    // wait window.
                    if(!this.commonFacade.IsExistCorp(this.dsImportInfo.Tables["DWXX"].Rows[0]["DJZH"].ToString().ToUpper(),
                        Convert.ToInt64(OperatorInfo.CorpSn)))
                    {
                        this.ShowMessage("单位不存在！");
                        MessageBox.Show(this, "数据导入失败！", "提示", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
                        return;
                    }

                    // strReturn carries the facade's message for both outcomes and is logged
                    // either way.
                    if (bankinfoFacade.ImportZfBackPersonInfo(dsImportInfo, "DWXX", "GRXX", OperatorInfo.OperatorId, FLAG.ToString(), out strReturn))
                    {
                        this.Cursor = Cursors.Default;
                        waitWindow.Hide();
                        ShowMessage(strReturn);
                        ShowMessage("导入成功！");
                        MessageBox.Show(this, "数据导入成功！", "提示", MessageBoxButtons.OK,
                                                        MessageBoxIcon.Asterisk);
                        // After success the data is dropped, so the same file cannot be sent again
                        // without browsing again; the log stays visible.
                        dsImportInfo = null;
                        ClearGrid();
                    }
                    else
                    {
                        ShowMessage(strReturn);
                        ShowMessage("导入失败！");
                        MessageBox.Show(this, "数据导入失败！", "提示", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
                    }

                    // The log is saved only after the facade was called, under Log in the current
                    // directory, named LogInfo plus a 14-digit yyyyMMddHHmmss stamp, in GB2312;
                    // the caption then shows the full path.
                    string logfile = System.Environment.CurrentDirectory + string.Format("\\Log\\LogInfo{0}.txt", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                    ExportFileManager.WriteLog(this.txtLog.Text, logfile, System.Text.Encoding.GetEncoding("GB2312"));
                    groupLog.Text = string.Format("日志（文件保存目录：\"{0}\"）", logfile);

                }
                else
                {
                    this.Cursor = Cursors.Default;
                    waitWindow.Hide();
                    MessageBox.Show(this, "没有要导入的个人数据！", "提示", MessageBoxButtons.OK,
                                                   MessageBoxIcon.Asterisk);
                    return;
                }

            }
            catch (Exception ex)
            {
                // Any exception, including one from writing the log, drops the pending data, so
                // the user must browse again before retrying.
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                this.dsImportInfo = null;
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit, including the early returns above, so the cursor and wait
                // window are restored.
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ImportLossPeeForm_Load(object sender, System.EventArgs e)
        {
            // Any FLAG other than "0" or "1" keeps the captions set by the designer.
            if (_FLAG == "0")
            {
                this.Text = "支付失败回盘";
                groupBox1.Text = "支付失败回盘信息";
                c1FlexGridPsn.Cols["RZBZ"].Caption = "支付失败原因";
                
            }
            else if(_FLAG=="1")
            {
                this.Text = "不可支付回盘";
                groupBox1.Text = "不可支付回盘信息";
                c1FlexGridPsn.Cols["RZBZ"].Caption = "不可支付原因";
                
            }
            // The three tables are read back by name while browsing; D_LOSSPEEREASONFY serves both
            // modes.
            dsDict = this.commonFacade.GetDictionaryExtension("D_LOSSPEEREASON,D_CANNOTPEEREASON,D_LOSSPEEREASONFY");
            
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            // Clearing happens before the dialog opens, so even a cancelled browse leaves no
            // earlier data to import.
            this.ClearForm();

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Filter = "压缩文件(*.dat)|*.dat";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            if (openFileDialog.FileName.Length == 0)
                return;

            if (openFileDialog.FileName.Length > 0)
            {

                string file = openFileDialog.FileName;
                // Every FLAG other than "0" expects the BKZF_ prefix, matching the branch used
                // later for the reason codes.
                string fileprefix = _FLAG == "0" ? "ZFSB_" : "BKZF_"; 
                if (!Path.GetFileNameWithoutExtension(file).StartsWith(fileprefix))
                {
                    MessageBox.Show(this, string.Format("文件名格式不正确！应为：{0}社会保险登记号_年月日时分秒",fileprefix), "提示",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtFile.Focus();
                    return;
                }
                // TrimStart takes the prefix as a set of characters and removes every leading
                // character found in that set; the rest is split on underscores, so a number of 12
                // characters and a 14-character stamp give two parts of lengths 12 and 14.
                string[] str = Path.GetFileNameWithoutExtension(file).TrimStart(fileprefix.ToCharArray()).Split("_".ToCharArray());
                // The name passes only with exactly two parts, a registration number of 12 or 18
                // characters, and a 14-character stamp that GetDisplayDatetimeEx turns into a
                // non-empty value.
                if (str.Length != 2 ||
                    (str[0].Length != 12 && str[0].Length != 18) ||
                    str[1].Length != 14 || string.IsNullOrEmpty(DataConvert.GetDisplayDatetimeEx(str[1])))
                {
                    MessageBox.Show(this, string.Format("文件名格式不正确！应为：{0}社会保险登记号_年月日时分秒", fileprefix), "提示",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtFile.Focus();
                    this.dsImportInfo = null;
                    return;
                }
                try
                {
                    waitWindow.Show("正在查询要导入的数据，请稍候 ...... ");
                    Cursor.Current = Cursors.WaitCursor;
                    // The expected XML file is the archive's own name with an .xml extension in
                    // the temp folder; any old copy is deleted first so a leftover extract is not
                    // read instead.
                    string xmlfile = Path.ChangeExtension(Path.Combine(Path.GetTempPath(), Path.GetFileName(file)), "xml");
                    if (File.Exists(xmlfile))
                        File.Delete(xmlfile);

                    ZipClass zip = new ZipClass();
                    string info = string.Empty;
                    // A non-empty info string is treated as an unzip error, whatever files were
                    // returned.
                    string[] files = zip.UnZipFile(file, Path.GetTempPath(), out info);
                    if (!string.IsNullOrEmpty(info))
                    {
                        MessageBox.Show(this, "文件解压缩错误！" + Environment.NewLine + info, "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The archive must yield exactly one file whose name matches the expected XML
                    // name ignoring case; extra entries reject the file.
                    if (!(files.Length == 1 && Path.GetFileName(files[0]).ToUpper() == Path.GetFileName(xmlfile).ToUpper()))
                    {
                        MessageBox.Show(this, "压缩包内没有指定的文件！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    dsImportInfo = new DataSet();
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are refused and no resolver is set, so parsing fetches no external
                    // entities.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(xmlfile, settings))
                    {
                        // ReadXml builds the tables from the XML itself; the code below expects
                        // tables named DWXX and GRXX.
                        dsImportInfo.ReadXml(reader);
                    }

                    if (dsImportInfo == null)
                    {
                        MessageBox.Show(this, "文件为空或者格式不正确！", "提示", MessageBoxButtons.OK,
                                                            MessageBoxIcon.Asterisk);
                        dsImportInfo = null;
                        return;
                    }

                    string colname = string.Empty;

                    // Every column of every unit row must be filled; the first blank one is named
                    // in the message and stops the browse.
                    foreach (DataRow dr in dsImportInfo.Tables["DWXX"].Rows)
                    {
                        foreach (DataColumn dc in dsImportInfo.Tables["DWXX"].Columns)
                        {
                            colname = dc.ColumnName;

                            if (string.IsNullOrEmpty(dr[colname].ToString()))
                            {
                                MessageBox.Show(this, string.Format("文件中单位数据表的{0}列中存在空数据！", colname), "提示",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.dsImportInfo = null;
                                return;
                            }
                        }
                    }

                    // Only person columns whose upper-cased name appears in this comma-separated
                    // text must be filled; the text differs by mode.
                    var pcols = "BZHM,XM,FFDD,BKZFYY,FY,ZFJE,RZBZ";
                    if (_FLAG == "1")
                    {
                        pcols = "BZHM,XM,FFDD,RZBZ,FY,ZFJE,YJDZ,YZBM";
                    }

                    foreach (DataRow dr in dsImportInfo.Tables["GRXX"].Rows)
                    {
                        foreach (DataColumn dc in dsImportInfo.Tables["GRXX"].Columns)
                        {
                            colname = dc.ColumnName.ToUpper();
                            if (pcols.Contains(colname) && string.IsNullOrEmpty(dr[colname].ToString()))
                            {
                                MessageBox.Show(this, string.Format("文件中个人数据的{0}列中存在空数据！", colname), "提示",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.dsImportInfo = null;
                                return;
                            }
                        }
                    }

                    ControlCommon.FillGrid(c1FlexGridCorp, dsImportInfo.Tables["DWXX"]);
                    if (_FLAG == "1")
                    {
                        // In mode "1" the reason column is renamed to RZBZ, the column whose
                        // caption Load sets, and YJDZ and YZBM are added empty when the file lacks
                        // them, before the person grid is filled.
                        if (dsImportInfo.Tables["GRXX"].Columns.Contains("BKZFYY"))
                        {
                            dsImportInfo.Tables["GRXX"].Columns["BKZFYY"].ColumnName = "RZBZ";
                        }
                        if (!dsImportInfo.Tables["GRXX"].Columns.Contains("YJDZ"))
                        {
                            dsImportInfo.Tables["GRXX"].Columns.Add("YJDZ");
                        }
                        if (!dsImportInfo.Tables["GRXX"].Columns.Contains("YZBM"))
                        {
                            dsImportInfo.Tables["GRXX"].Columns.Add("YZBM");
                        }
                    }
                    ControlCommon.FillGrid(c1FlexGridPsn, dsImportInfo.Tables["GRXX"]);
                    // FY codes use one dictionary in both modes, while RZBZ codes come from
                    // D_LOSSPEEREASON in mode "0" and D_CANNOTPEEREASON otherwise; each cell's
                    // code is replaced by the matching NAME.
                    var fydict = DataConvert.ConvertDataTableToDictionary(this.dsDict.Tables["D_LOSSPEEREASONFY"], "CODE", "NAME");
                    if (_FLAG == "0")
                    {
                        var reasons = DataConvert.ConvertDataTableToDictionary(this.dsDict.Tables["D_LOSSPEEREASON"], "CODE", "NAME");
                        // The loop starts after the fixed header rows, so only data rows are
                        // translated.
                        for (int i = c1FlexGridPsn.Rows.Fixed; i < c1FlexGridPsn.Rows.Count; i++)
                        {
                            c1FlexGridPsn[i, "RZBZ"] = reasons[c1FlexGridPsn[i, "RZBZ"].ToString()];
                            c1FlexGridPsn[i, "FY"] = fydict[c1FlexGridPsn[i, "FY"].ToString()];
                        }
                    }
                    else
                    {
                        var reasons = DataConvert.ConvertDataTableToDictionary(this.dsDict.Tables["D_CANNOTPEEREASON"], "CODE", "NAME");
                        for (int i = c1FlexGridPsn.Rows.Fixed; i < c1FlexGridPsn.Rows.Count; i++)
                        {
                            c1FlexGridPsn[i, "RZBZ"] = reasons[c1FlexGridPsn[i, "RZBZ"].ToString()];
                            c1FlexGridPsn[i, "FY"] = fydict[c1FlexGridPsn[i, "FY"].ToString()];
                        }
                    }
                        

                    // The count reflects the filled grid and is echoed into the log as the number
                    // of person records.
                    SetGridCountInfo();

                    waitWindow.Hide();
                    ShowMessage("共有人员记录" + this.txtPsnCount.Text + "条！");
                    Cursor.Current = Cursors.Default;
               
                }
                catch (Exception ex)
                {
                    // Any failure while reading, checking or translating drops the DataSet, so a
                    // later import reports there is no data.
                    waitWindow.Hide();
                    Cursor.Current = Cursors.Default;
                    this.dsImportInfo = null;
                    MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK,
                                                       MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    waitWindow.Hide();
                    Cursor.Current = Cursors.Default;
                }

            }
        }
    }
}
