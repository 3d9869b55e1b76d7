/*
 * Loads a social-handover personnel file, checks it, previews it in two grids and then sends it to
 * the server in two import calls. Form load fetches the ZCQX and ZFZT code tables into
 * dictionaries. Browse clears the form, checks the file name, extracts the archive into the temp
 * folder, reads its XML into dsImportInfo, checks the tables and the company, and binds a copy to
 * the grids. Import sends dsImportInfo through two facade calls and saves the log text to a file.
 * ShowMessage appends every step to txtLog, so load must run before browse, and browse before
 * import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH
{
    /// <summary>
    /// 社会化移交人员导入
    /// </summary>
    public class ImportTCWDYForm : Form
    {
        /// <summary>
        /// Holds the loaded file with its original codes and the added SHYY column; this set, not
        /// the grid copy, is sent by Import. ClearForm, every rejected check, the catch block and a
        /// finished import reset it to null.
        /// </summary>
        private DataSet dsImportInfo;
        /// <summary>
        /// Code-to-name map built from the D_TC_ZCQX table at form load; FillPsnGrid uses it for
        /// the ZCQX column.
        /// </summary>
        private Dictionary<string, string> dicZYQX;
        /// <summary>
        /// Code-to-name map built from the D_TC_ZFZT table at form load; FillPsnGrid uses it for
        /// the ZFZT column.
        /// </summary>
        private Dictionary<string, string> dicZFZT;
        /// <summary>
        /// Keeps the dictionary set fetched at load, which holds both code tables the two maps are
        /// built from.
        /// </summary>
        private DataSet dsDict;

        /// <summary>
        /// The fields from here to groupLog are designer controls, created and laid out by
        /// InitializeComponent.
        /// </summary>
        private IContainer components;
        private GroupBox groupFile;
        private Button cmdBrowse;
        private C1TextBox txtFile;
        private Panel panel1;
        private Button cmdClear;
        private Button cmdExit;
        private Button cmdImport;
        private SplitContainer splitContainer1;
        private TabControl tabCtlInfo;
        private TabPage tabPageCorp;
        private Panel panelCorpFlex;
        private C1FlexGrid c1FlexGridCorp;
        private Panel paneCountCorp;
        private TextBox txtCorpCount;
        private Label label3;
        private Label label5;
        private TabPage tabPagePsn;
        private Panel panelPsnFlex;
        /// <summary>
        /// The person grid has AllowEditing false, so the names written into it can't be changed by
        /// the user.
        /// </summary>
        private C1FlexGrid c1FlexGridPsn;
        private Panel panelCountPsn;
        private TextBox txtPsnCount;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Read-only log box; ShowMessage appends to it, and its whole text is written to the log
        /// file after a successful import.
        /// </summary>
        private RichTextBox txtLog;
        private GroupBox groupLog;

        private CorpFacade corpFacade = new CorpFacade();
        /// <summary>
        /// One wait window is shared by Browse and Import, and both hide it in their finally
        /// blocks.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();

        /// <summary>
        /// Used for the company lookup during Browse and for both import calls.
        /// </summary>
        TCRetireFacade tcRetireFacade = new TCRetireFacade();
        /// <summary>
        /// Used only to fetch the code tables when the form loads.
        /// </summary>
        CommonFacade commonFacade = new CommonFacade();

        /// <summary>
        /// 初始化
        /// </summary>
        public ImportTCWDYForm()
        {
            // 初始化
            InitializeComponent();
        }

        /// <summary>
        /// 浏览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdBrowse_Click(object sender, System.EventArgs e)
        {
            // 清屏
            ClearForm();

            // The filter offers .dat, .zip and .rar files, and every chosen file goes to the same
            // unzip step.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            //显示上次打开的目录
            openFileDialog.RestoreDirectory = true;
            //过滤器件
            openFileDialog.Filter = "数据文件(*.dat)|*.dat|压缩文件(*.zip;*.rar)|*.zip;*.rar";

            // A cancelled dialog leaves the form empty, because ClearForm has already run.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // A dialog that returns OK always has a file name, so both length checks only guard
            // against an empty value.
            if (openFileDialog.FileName.Length == 0)
            {
                return;
            }
            if (openFileDialog.FileName.Length > 0)
            {
                // The path is shown before any check, so it stays visible even when the name is
                // rejected.
                txtFile.Text = openFileDialog.FileName;

                // 获取文件名
                string fileName = openFileDialog.FileName;

                // The prefix test is case-sensitive and looks at the name without its extension.
                if (!Path.GetFileNameWithoutExtension(fileName).StartsWith("SHHYJ_SB_"))
                {
                    MessageBox.Show(this, "文件名格式不正确！应为：SHHYJ_SB_DJZH_YYYYMMDD",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtFile.Focus();
                    // No reset is needed here, because ClearForm at the start has already set
                    // dsImportInfo to null.
                    return;
                }

                // TrimStart removes any leading run of the characters in "SHHYJ_SB_", not the
                // prefix as a string, so a registration number that itself starts with one of
                // those letters or an underscore loses those characters too. The rest is split on
                // "_" and must give exactly two parts, number and eight-digit date.
                string[] sss = Path.GetFileNameWithoutExtension(fileName).TrimStart("SHHYJ_SB_".ToCharArray()).Split("_".ToCharArray());

                // For a name of the form SHHYJ_SB_123_ followed by eight digits, sss is {"123",
                // the eight digits} and the name passes if the date converter gives non-empty
                // text. An extra underscore in the number gives three parts, so that name is
                // rejected.
                if (sss.Length != 2 || sss[1].Length != 8 || string.IsNullOrEmpty(DataConvert.GetDisplayDatetimeEx(sss[1])))
                {
                    MessageBox.Show(this, "文件名格式不正确！应为：SHHYJ_SB_DJZH_YYYYMMDD",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFile.Focus();
                    // Clearing the data set here keeps Import from sending data left over from an
                    // earlier file.
                    dsImportInfo = null;

                    return;
                }

                try
                {
                    // The wait window and wait cursor are set before the slow unzip and read. The
                    // finally block undoes them on every path.
                    waitWindow.Show("正在查询要导入的数据，请稍候 ......");
                    Cursor.Current = Cursors.WaitCursor;

                    // 获取文件名
                    string fileNameWithoutPath = Path.ChangeExtension(
                    Path.Combine(Path.GetTempPath(), Path.GetFileName(fileName)), "xml");

                    // 如果文件已经存在则删除
                    if (File.Exists(fileNameWithoutPath))
                    {
                        // 删除文件
                        File.Delete(fileNameWithoutPath);
                    }

                    // 解压文件
                    ZipClass zip = new ZipClass();

                    // UnZipFile reports failure through this out value; a non-empty text stops
                    // loading.
                    string error = string.Empty;

                    // Extraction goes into the shared temp folder, which is why any earlier copy
                    // of the expected XML is deleted first: otherwise a stale file could be read.
                    string[] arrayFile = zip.UnZipFile(fileName, Path.GetTempPath(), out error);

                    if (!string.IsNullOrEmpty(error))
                    {
                        MessageBox.Show(this, "文件解压缩错误！" + Environment.NewLine + error, "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Returning inside the try still runs the finally block, which hides the
                        // wait window.
                        return;
                    }

                    // The archive must hold exactly one entry, and its name, compared without
                    // case, must be the archive's own name with an .xml extension.
                    if (arrayFile.Length != 1 ||
                        Path.GetFileName(arrayFile[0]).ToUpper() != Path.GetFileName(fileNameWithoutPath).ToUpper())
                    {
                        MessageBox.Show(this, "压缩包内没有指定的文件！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return;
                    }

                    // 读取XML数据文件
                    dsImportInfo = new DataSet();
                    // ReadXml infers the tables from the XML elements, so DWXX and GRYLXX exist
                    // only if the file has elements of those names. Malformed XML throws and ends
                    // in the catch block.
                    dsImportInfo.ReadXml(fileNameWithoutPath);

                    if (dsImportInfo == null)
                    {
                        MessageBox.Show(this, "文件为空或者格式不正确！", "提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        txtFile.Focus();
                        dsImportInfo = null;
                        return;
                    }

                    // The file is accepted only with both DWXX and GRYLXX tables and exactly one
                    // company row; zero or several company rows are refused.
                    if (dsImportInfo.Tables.Contains("DWXX") && dsImportInfo.Tables.Contains("GRYLXX") &&
                        dsImportInfo.Tables["DWXX"].Rows.Count == 1)
                    {
                        // The number taken from the file name must match the DJZH of the single
                        // DWXX row exactly, as text; any difference, including case or spacing,
                        // rejects the file.
                        if (!dsImportInfo.Tables["DWXX"].Columns.Contains("DJZH") || 
                            dsImportInfo.Tables["DWXX"].Rows[0]["DJZH"].ToString() != sss[0])
                        {
                            MessageBox.Show(this, "文件名社保号与内容不符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtFile.Focus();
                            dsImportInfo = null;
                            return;
                        }

                        // The company must already exist in the system, looked up by its
                        // registration number; an empty result stops loading.
                        if (string.IsNullOrEmpty(tcRetireFacade.GetCorpSNBySSN(dsImportInfo.Tables["DWXX"].Rows[0]["DJZH"].ToString())))
                        {
                            // The message quotes the DJZH value that was looked up.
                            MessageBox.Show(this, string.Format("系统中不存在登记证号为{0}的单位！", dsImportInfo.Tables["DWXX"].Rows[0]["DJZH"]), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtFile.Focus();
                            dsImportInfo = null;
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "文件数据格式不正确！", "提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        txtFile.Focus();
                        dsImportInfo = null;
                        return;
                    }

                    // Every person row gets a fixed SHYY value before import, so the column must
                    // not already exist in the file, or Add throws and the file is refused.
                    dsImportInfo.Tables["GRYLXX"].Columns.Add("SHYY");
                    // Every person row receives the same text, so the server sees one value for
                    // all rows.
                    foreach (DataRow row in dsImportInfo.Tables["GRYLXX"].Rows)
                    {
                        row["SHYY"] = "社会化移交";
                    }

                    {
                        // The grids are bound to a copy, because FillPsnGrid writes display names
                        // over the ZFZT and ZCQX codes through the grid; the set that is sent to
                        // the server keeps the original codes.
                        DataSet dsCopy = dsImportInfo.Copy();

                        // 显示单位记录
                        FillCorpGrid(dsCopy.Tables["DWXX"]);
                        // 显示人员记录
                        FillPsnGrid(dsCopy.Tables["GRYLXX"]);

                        // The counts are read from the bound grids, so they match the rows shown,
                        // not the rows in the file.
                        SetGridCountInfo();
                        waitWindow.Hide();
                        // The summary is appended to the log, which is later saved with the rest
                        // of the import messages.
                        ShowMessage("共有公司记录" + txtCorpCount.Text + "条，人员记录" +
                            txtPsnCount.Text + "条");
                        // 恢复缺省鼠标状态
                        Cursor.Current = Cursors.Default;
                    }
                }
                catch (Exception ex)
                {
                    // Errors from ReadXml, from adding the SHYY column and from an unknown code in
                    // FillPsnGrid all end here.
                    waitWindow.Hide();
                    // 恢复缺省鼠标状态
                    Cursor.Current = Cursors.Default;

                    // Dropping the data makes a later Import click report that there is nothing to
                    // import, instead of sending a file that failed partway.
                    dsImportInfo = null;

                    // Only the exception text is shown; the grids may still hold rows bound before
                    // the failure.
                    MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                finally
                {
                    // The wait window and cursor are reset here as well, so they are restored on
                    // every early return inside the try.
                    waitWindow.Hide();
                    // 恢复缺省鼠标状态
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 显示公司记录到网格中
        /// </summary>
        /// <param name="dt"></param>
        private void FillCorpGrid(DataTable dt)
        {
            // The step is written to the log before the grid is bound.
            this.ShowMessage("读取公司记录...");

            // 显示到Grid中
            c1FlexGridCorp.DataSource = dt.DefaultView;

            // 自动改变行的高度及列宽
            c1FlexGridCorp.AutoSizeCols();
        }

        /// <summary>
        /// 显示人员记录到网格中
        /// </summary>
        /// <param name="dtPsn"></param>
        private void FillPsnGrid(DataTable dtPsn)
        {
            // The step is written to the log before the grid is bound and its codes are replaced.
            this.ShowMessage("读取人员记录...");

            // 显示到Grid中
            c1FlexGridPsn.DataSource = new DataView(dtPsn);
            // Row indexes start after the fixed header rows, so only data rows are rewritten.
            for (int i = c1FlexGridPsn.Rows.Fixed; i < c1FlexGridPsn.Rows.Count; i++)
            {
                c1FlexGridPsn[i, "SHYY"] = "社会化移交";
                // Each code is swapped for its display name from the dictionaries loaded at form
                // load. A code missing from a dictionary throws here, and the outer catch then
                // clears the loaded data and reports the error.
                c1FlexGridPsn[i, "ZFZT"] = dicZFZT[c1FlexGridPsn[i, "ZFZT"].ToString()];
                // ZCQX is looked up in dicZYQX. A row whose ZCQX code matches a CODE in D_TC_ZCQX
                // shows that row's NAME instead.
                c1FlexGridPsn[i, "ZCQX"] = dicZYQX[c1FlexGridPsn[i, "ZCQX"].ToString()];
            }

            // 自动改变行的高度及列宽
            c1FlexGridPsn.AutoSizeCols();
        }

        /// <summary>
        /// 设置界面记录行数
        /// </summary>
        private void SetGridCountInfo()
        {
            // The counts exclude the fixed header rows, so an empty grid shows 0.
            txtCorpCount.Text = (c1FlexGridCorp.Rows.Count - c1FlexGridCorp.Rows.Fixed).ToString();
            // Each count is the grid's total row count less its fixed rows. A grid with one fixed
            // row and six data rows has a Count of 7 and shows 6.
            txtPsnCount.Text = (c1FlexGridPsn.Rows.Count - c1FlexGridPsn.Rows.Fixed).ToString();
        }

        /// <summary>
        /// Runs once when the form opens, before the user can browse, so the dictionaries are ready
        /// when FillPsnGrid needs them.
        /// </summary>
        private void ImportTCWDYForm_Load(object sender, EventArgs e)
        {
            // Empties both grids and resets both counts to 0 before anything is loaded.
            ClearGrid();

            // Both code tables are fetched in one call; FillPsnGrid depends on these dictionaries,
            // so they must be loaded before any file is read.
            dsDict = commonFacade.GetDictionaryExtension("D_TC_ZCQX,D_TC_ZFZT");

            // Both maps are built from the CODE and NAME columns of their table.
            dicZYQX = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_TC_ZCQX"], "CODE", "NAME");
            dicZFZT = DataConvert.ConvertDataTableToDictionary(dsDict.Tables["D_TC_ZFZT"], "CODE", "NAME");

            // Clears any designer text so the form opens with no file chosen.
            txtFile.Text = string.Empty;
            // Starts with an empty log.
            txtLog.Text = string.Empty;
        }

        /// <summary>
        /// 清空网格中的内容
        /// </summary>
        private void ClearGrid()
        {
            // Both grids are emptied, which lets the following count step show 0 for each.
            ControlCommon.ClearC1FlexGrid(c1FlexGridCorp);
            ControlCommon.ClearC1FlexGrid(c1FlexGridPsn);

            // Refreshes the counts so they show the emptied grids.
            SetGridCountInfo();
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            // 退出画面
            this.Close();
        }

        /// <summary>
        /// 清空按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            // Uses the same reset that Browse runs before opening its dialog.
            ClearForm();
        }

        /// <summary>
        /// 清屏
        /// </summary>
        private void ClearForm()
        {
            // With no data, Import shows its no-data message instead of sending anything.
            dsImportInfo = null;
            ClearGrid();
            txtFile.Text = "";
            txtLog.Text = "";
            // Import puts the saved log path into this title, so the plain title is restored here.
            groupLog.Text = "日志";

            SetGridCountInfo();
        }

        /// <summary>
        /// 将数据导入到数据库中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdImport_Click(object sender, System.EventArgs e)
        {
            // The cursor and wait window are set before the checks, and the finally block restores
            // them on every path, including the early return.
            Cursor.Current = Cursors.WaitCursor;
            waitWindow.Show("正在导入数据......");
            // The server message is kept in this variable so the catch block can show it if a
            // later step fails.
            string sMsg = string.Empty;

            // Both facade calls and the log write happen inside this try, so a failure in any of
            // them reaches the catch block.
            try
            {
                // Import runs only when a file has passed every check on Browse and holds at least
                // one person row; every failed check leaves dsImportInfo null.
                if (((dsImportInfo != null) && (dsImportInfo.Tables["GRYLXX"] != null)) &&
                    (dsImportInfo.Tables["GRYLXX"].Rows.Count > 0))
                {
                    // sMsg is written to the log before the success messages, so the server's
                    // message appears first in the saved log.
                    tcRetireFacade.ImportSHHPersonInfo(dsImportInfo, "DWXX", "GRYLXX", OperatorInfo.OperatorId, out sMsg);
                    // The message returned by the first import is appended to the log at once.
                    ShowMessage(sMsg);
                    // 同一文件的单位和人员记入统筹退休单位、人员（供养人数据管理按此维护）
                    tcRetireFacade.ImportRetirePersonInfo(dsImportInfo, "DWXX", "GRYLXX", OperatorInfo.OperatorId, out sMsg);
                    // The second call overwrites sMsg, so the catch block can show only the
                    // message of the latest call.
                    ShowMessage(sMsg);

                    this.Cursor = Cursors.Default;
                    waitWindow.Hide();
                    // This line is appended before the log file is written, so it is saved in the
                    // file.
                    ShowMessage("导入成功！");

                    // The success box appears before the data is cleared and the log file is
                    // written.
                    MessageBox.Show(this, "数据导入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The data is cleared after a successful import so a second click can't send
                    // the same file again; txtLog is kept because it is about to be saved.
                    dsImportInfo = null;
                    ClearGrid();
                    txtFile.Text = string.Empty;

                    // 记录导入信息
                    string strTxt = Environment.CurrentDirectory + "\\Log\\LogInfo" + 
                        DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";

                    // The title shows the log file path, which ends with the current time to the
                    // second, for example LogInfo followed by 14 digits and .txt.
                    groupLog.Text = string.Format("日志（文件保存目录：\"{0}\"）", strTxt);
                    // The log text is saved in GB2312, the encoding this log file uses.
                    ExportFileManager.WriteLog(txtLog.Text, strTxt, Encoding.GetEncoding("GB2312"));
                }
                else
                {
                    // Reached when no file passed the Browse checks or the file has no person
                    // rows.
                    this.Cursor = Cursors.Default;
                    waitWindow.Hide();
                    MessageBox.Show(this, "没有要导入的个人数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The finally block still runs after this return.
                    return;
                }
            }
            catch (Exception ex)
            {
                // Nothing is rolled back here. Whatever the server did before the exception stays
                // as it is, and dsImportInfo keeps its data.
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                // On failure, any message the server returned replaces the log text, so the reason
                // stays visible.
                if(!string.IsNullOrEmpty(sMsg))
                {
                    txtLog.Text = sMsg;
                }

                // Shows the exception text as an error after the log has been updated.
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after both success and failure paths, so the cursor and wait window are
                // restored even if the log write throws.
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
            }
        }

        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="message">消息</param>
        private void ShowMessage(string message)
        {
            // Messages are appended one per line; the same text is what gets saved as the log file
            // after import.
            txtLog.Text = txtLog.Text + message + "\n";
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form then releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportTCWDYForm));
            this.groupFile = new System.Windows.Forms.GroupBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.txtFile = new C1.Win.C1Input.C1TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdImport = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabCtlInfo = new System.Windows.Forms.TabControl();
            this.tabPageCorp = new System.Windows.Forms.TabPage();
            this.panelCorpFlex = new System.Windows.Forms.Panel();
            this.c1FlexGridCorp = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.paneCountCorp = new System.Windows.Forms.Panel();
            this.txtCorpCount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPagePsn = new System.Windows.Forms.TabPage();
            this.panelPsnFlex = new System.Windows.Forms.Panel();
            this.c1FlexGridPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panelCountPsn = new System.Windows.Forms.Panel();
            this.txtPsnCount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupLog = new System.Windows.Forms.GroupBox();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.groupFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabCtlInfo.SuspendLayout();
            this.tabPageCorp.SuspendLayout();
            this.panelCorpFlex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).BeginInit();
            this.paneCountCorp.SuspendLayout();
            this.tabPagePsn.SuspendLayout();
            this.panelPsnFlex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            this.panelCountPsn.SuspendLayout();
            this.groupLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupFile
            // 
            this.groupFile.Controls.Add(this.cmdBrowse);
            this.groupFile.Controls.Add(this.txtFile);
            this.groupFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupFile.Location = new System.Drawing.Point(0, 0);
            this.groupFile.Name = "groupFile";
            this.groupFile.Size = new System.Drawing.Size(1038, 47);
            this.groupFile.TabIndex = 1;
            this.groupFile.TabStop = false;
            this.groupFile.Text = "选择要导入的文件";
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowse.Location = new System.Drawing.Point(940, 13);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(86, 28);
            this.cmdBrowse.TabIndex = 1;
            this.cmdBrowse.Text = "浏览[&B]";
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // txtFile
            // 
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFile.Location = new System.Drawing.Point(21, 17);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(913, 21);
            this.txtFile.TabIndex = 0;
            this.txtFile.Tag = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdClear);
            this.panel1.Controls.Add(this.cmdExit);
            this.panel1.Controls.Add(this.cmdImport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 492);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1038, 44);
            this.panel1.TabIndex = 3;
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(756, 8);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(86, 28);
            this.cmdClear.TabIndex = 0;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(932, 8);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(86, 28);
            this.cmdExit.TabIndex = 2;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdImport
            // 
            this.cmdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdImport.Location = new System.Drawing.Point(844, 8);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(86, 28);
            this.cmdImport.TabIndex = 1;
            this.cmdImport.Text = "导入[&I]";
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 47);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabCtlInfo);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupLog);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(1038, 445);
            this.splitContainer1.SplitterDistance = 306;
            this.splitContainer1.TabIndex = 4;
            // 
            // tabCtlInfo
            // 
            this.tabCtlInfo.Controls.Add(this.tabPageCorp);
            this.tabCtlInfo.Controls.Add(this.tabPagePsn);
            this.tabCtlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtlInfo.Location = new System.Drawing.Point(3, 3);
            this.tabCtlInfo.Name = "tabCtlInfo";
            this.tabCtlInfo.SelectedIndex = 0;
            this.tabCtlInfo.Size = new System.Drawing.Size(1032, 300);
            this.tabCtlInfo.TabIndex = 0;
            // 
            // tabPageCorp
            // 
            this.tabPageCorp.Controls.Add(this.panelCorpFlex);
            this.tabPageCorp.Controls.Add(this.paneCountCorp);
            this.tabPageCorp.Location = new System.Drawing.Point(4, 22);
            this.tabPageCorp.Name = "tabPageCorp";
            this.tabPageCorp.Size = new System.Drawing.Size(1024, 274);
            this.tabPageCorp.TabIndex = 0;
            this.tabPageCorp.Text = "单位基本信息";
            // 
            // panelCorpFlex
            // 
            this.panelCorpFlex.Controls.Add(this.c1FlexGridCorp);
            this.panelCorpFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCorpFlex.Location = new System.Drawing.Point(0, 0);
            this.panelCorpFlex.Name = "panelCorpFlex";
            this.panelCorpFlex.Size = new System.Drawing.Size(1024, 244);
            this.panelCorpFlex.TabIndex = 9;
            // 
            // c1FlexGridCorp
            // 
            this.c1FlexGridCorp.AutoGenerateColumns = false;
            this.c1FlexGridCorp.ColumnInfo = resources.GetString("c1FlexGridCorp.ColumnInfo");
            this.c1FlexGridCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridCorp.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridCorp.Name = "c1FlexGridCorp";
            this.c1FlexGridCorp.Rows.Count = 1;
            this.c1FlexGridCorp.Rows.DefaultSize = 18;
            this.c1FlexGridCorp.Size = new System.Drawing.Size(1024, 244);
            this.c1FlexGridCorp.TabIndex = 0;
            // 
            // paneCountCorp
            // 
            this.paneCountCorp.Controls.Add(this.txtCorpCount);
            this.paneCountCorp.Controls.Add(this.label3);
            this.paneCountCorp.Controls.Add(this.label5);
            this.paneCountCorp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paneCountCorp.Location = new System.Drawing.Point(0, 244);
            this.paneCountCorp.Name = "paneCountCorp";
            this.paneCountCorp.Size = new System.Drawing.Size(1024, 30);
            this.paneCountCorp.TabIndex = 0;
            // 
            // txtCorpCount
            // 
            this.txtCorpCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCorpCount.BackColor = System.Drawing.SystemColors.Window;
            this.txtCorpCount.ForeColor = System.Drawing.Color.Red;
            this.txtCorpCount.Location = new System.Drawing.Point(33, 4);
            this.txtCorpCount.Name = "txtCorpCount";
            this.txtCorpCount.ReadOnly = true;
            this.txtCorpCount.Size = new System.Drawing.Size(66, 21);
            this.txtCorpCount.TabIndex = 1;
            this.txtCorpCount.TabStop = false;
            this.txtCorpCount.Text = "0";
            this.txtCorpCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(105, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "个单位";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(10, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "共";
            // 
            // tabPagePsn
            // 
            this.tabPagePsn.Controls.Add(this.panelPsnFlex);
            this.tabPagePsn.Controls.Add(this.panelCountPsn);
            this.tabPagePsn.Location = new System.Drawing.Point(4, 22);
            this.tabPagePsn.Name = "tabPagePsn";
            this.tabPagePsn.Size = new System.Drawing.Size(1024, 274);
            this.tabPagePsn.TabIndex = 1;
            this.tabPagePsn.Text = "个人基本信息";
            this.tabPagePsn.Visible = false;
            // 
            // panelPsnFlex
            // 
            this.panelPsnFlex.Controls.Add(this.c1FlexGridPsn);
            this.panelPsnFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPsnFlex.Location = new System.Drawing.Point(0, 0);
            this.panelPsnFlex.Name = "panelPsnFlex";
            this.panelPsnFlex.Size = new System.Drawing.Size(1024, 244);
            this.panelPsnFlex.TabIndex = 6;
            // 
            // c1FlexGridPsn
            // 
            this.c1FlexGridPsn.AllowEditing = false;
            this.c1FlexGridPsn.AutoGenerateColumns = false;
            this.c1FlexGridPsn.ColumnInfo = resources.GetString("c1FlexGridPsn.ColumnInfo");
            this.c1FlexGridPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridPsn.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.Rows.Count = 1;
            this.c1FlexGridPsn.Rows.DefaultSize = 18;
            this.c1FlexGridPsn.Size = new System.Drawing.Size(1024, 244);
            this.c1FlexGridPsn.TabIndex = 0;
            // 
            // panelCountPsn
            // 
            this.panelCountPsn.Controls.Add(this.txtPsnCount);
            this.panelCountPsn.Controls.Add(this.label2);
            this.panelCountPsn.Controls.Add(this.label1);
            this.panelCountPsn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCountPsn.Location = new System.Drawing.Point(0, 244);
            this.panelCountPsn.Name = "panelCountPsn";
            this.panelCountPsn.Size = new System.Drawing.Size(1024, 30);
            this.panelCountPsn.TabIndex = 5;
            // 
            // txtPsnCount
            // 
            this.txtPsnCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPsnCount.BackColor = System.Drawing.SystemColors.Window;
            this.txtPsnCount.ForeColor = System.Drawing.Color.Red;
            this.txtPsnCount.Location = new System.Drawing.Point(33, 4);
            this.txtPsnCount.Name = "txtPsnCount";
            this.txtPsnCount.ReadOnly = true;
            this.txtPsnCount.Size = new System.Drawing.Size(66, 21);
            this.txtPsnCount.TabIndex = 9;
            this.txtPsnCount.TabStop = false;
            this.txtPsnCount.Text = "0";
            this.txtPsnCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(105, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "人";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(13, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "共";
            // 
            // groupLog
            // 
            this.groupLog.Controls.Add(this.txtLog);
            this.groupLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupLog.Location = new System.Drawing.Point(3, 3);
            this.groupLog.Name = "groupLog";
            this.groupLog.Size = new System.Drawing.Size(1032, 129);
            this.groupLog.TabIndex = 1;
            this.groupLog.TabStop = false;
            this.groupLog.Text = "日志";
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(3, 17);
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.Size = new System.Drawing.Size(1026, 109);
            this.txtLog.TabIndex = 0;
            this.txtLog.Text = "";
            // 
            // ImportTCWDYForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1038, 536);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupFile);
            this.Name = "ImportTCWDYForm";
            this.Text = "社会化移交人员导入";
            this.Load += new System.EventHandler(this.ImportTCWDYForm_Load);
            this.groupFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).EndInit();
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabCtlInfo.ResumeLayout(false);
            this.tabPageCorp.ResumeLayout(false);
            this.panelCorpFlex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).EndInit();
            this.paneCountCorp.ResumeLayout(false);
            this.paneCountCorp.PerformLayout();
            this.tabPagePsn.ResumeLayout(false);
            this.panelPsnFlex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.panelCountPsn.ResumeLayout(false);
            this.panelCountPsn.PerformLayout();
            this.groupLog.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
