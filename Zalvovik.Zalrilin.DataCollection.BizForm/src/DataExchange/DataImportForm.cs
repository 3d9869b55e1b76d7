/*
 * Loads a compressed, binary-serialized DataSet from a chosen file and lets the user pick which
 * corporation and person rows to send on through CorpFacade.ImportBasicInfo. Browsing deserializes
 * the file into sourceDs, checks its version and region codes, and fills two grids with key and
 * name columns, all rows selected. Importing copies only the selected rows, plus each person's
 * hospital rows, into an empty clone of sourceDs. It asks the user before overwriting records that
 * already exist. The IsWorking flag is shared by every button handler so a second action cannot
 * start while a load or import is running.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1FlexGrid;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using C1.C1Zip;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.DataExchange
{
    /// <summary>
    /// 基础数据导入窗体
    /// </summary>
    public class DataImportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only while a file load or an import runs; browse, clear, import and exit all return
        /// at once while it is true.
        /// </summary>
        private bool IsWorking = false;
        /// <summary>
        /// Holds the whole deserialized file and is the source that GetActualImportData copies rows
        /// from; it is null before any load and after ClearAllData.
        /// </summary>
        private DataSet sourceDs = null;
        private System.ComponentModel.IContainer components;
        private Panel topPanel;
        private Panel bottomPanel;
        private SplitContainer centerSplitContainer;
        private GroupBox groupBox1;
        private Button cmdBrowse;
        private TextBox txtFile;
        private Button cmdClear;
        private Button cmdImport;
        private Button cmdExit;
        private TabControl infoTabControl;
        private TabPage corpTabPage;
        private TabPage psnTabPage;
        private Panel corpCountPanel;
        private Label label2;
        private Label label1;
        private TextBox corpCountTextBox;
        private Panel psnCountPanel;
        private Label label3;
        private Label label4;
        private TextBox psnCountTextBox;
        private C1FlexGrid c1FlexGridCorp;
        private C1FlexGrid c1FlexGridPsn;
        private CorpFacade corpFacade = new CorpFacade();
        private PersonFacade psnFacade = new PersonFacade();
        private RichTextBox txtLog;
        private CheckBox chkSelectAllCorp;
        private CheckBox chkSelectAllPsn;

        public DataImportForm()
        {
            InitializeComponent();
        }

        #region 事件响应

        /// <summary>
        /// Runs in a fixed order: pick the file, deserialize it, pass the version check, pass the
        /// region-code checks, then fill both grids. Every early return happens before the grids
        /// are filled, so the import button still sees empty grids and refuses to run.
        /// </summary>
        private void cmdBrowse_Click(object sender, System.EventArgs e)
        {
            if (IsWorking)
            {
                return;
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "数据文件(*.dat)|*.dat|所有文件(*.*)|*.*";
            openFileDialog.DefaultExt = ".dat";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Old grids and log are wiped before loading, so a failed load never leaves rows from
            // an earlier file on screen.
            ClearAllData();
            txtFile.Text = openFileDialog.FileName;

            FileStream fileStream = null;
            try
            {
                IsWorking = true;

                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // Type resolution during deserialization goes through DataSetFileBinder rather
                // than the formatter's default lookup.
                binaryFormatter.Binder = new DataSetFileBinder();
                fileStream = new FileStream(txtFile.Text, FileMode.Open);
                // The file is compressed, so the formatter reads through the decompressing reader
                // rather than the raw FileStream.
                C1ZStreamReader zipStream = new C1ZStreamReader(fileStream);
                sourceDs = ((System.Data.DataSet)(binaryFormatter.Deserialize(zipStream)));
                #region 版本检查
                // A file without a VER table is rejected outright; a VER table with no rows gets
                // its own missing-version message.
                if (sourceDs.Tables.Contains("VER"))
                {
                    DataTable dtVer = sourceDs.Tables["VER"];
                    if (dtVer != null && dtVer.Rows.Count > 0)
                    {
                        // Only the first row's VER value is used.
                        string pubVer = dtVer.Rows[0]["VER"].ToString().Trim();
                        string curntVer = "v9.5.0";
                        string[] strVerCurnt = curntVer.Split('.');
                        string[] strVerpub = pubVer.Split('.');
                        // Each version is split on dots and compared field by field. For the
                        // built-in "v9.5.0" this gives 'v', then digit 9, then 5, then 0. A file
                        // marked "v9.4.7" passes the letter and digit checks, then fails on 4 < 5.
                        // A file with a higher digit after the letter skips every later branch and
                        // is accepted.
                        char chrCurnt = Convert.ToChar(strVerCurnt[0].ToString().Substring(0, 1));
                        char chrpub = Convert.ToChar(strVerpub[0].ToString().Substring(0, 1));
                        if (chrpub < chrCurnt)
                        {
                            MessageBox.Show(this, "版本号低  不允许导入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
                        }
                        // Only the single character after the leading letter is parsed, so this
                        // compares one digit. A non-numeric character throws, and the catch below
                        // reports it as a bad file format.
                        int CurntVerNumber = int.Parse(strVerCurnt[0].ToString().Substring(1, 1));
                        int PubVerNumber = int.Parse(strVerpub[0].ToString().Substring(1, 1));
                        if (PubVerNumber < CurntVerNumber)
                        {
                            MessageBox.Show(this, "版本号低  不允许导入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); return;//比较版本号
                        }
                        else if (CurntVerNumber == PubVerNumber && int.Parse(strVerpub[1].ToString()) < int.Parse(strVerCurnt[1].ToString()))
                        {
                            MessageBox.Show(this, "版本号低  不允许导入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); return;//比较版本号
                        }
                        else if (CurntVerNumber == PubVerNumber && int.Parse(strVerpub[1].ToString()) == int.Parse(strVerCurnt[1].ToString()) && int.Parse(strVerpub[2].ToString()) < int.Parse(strVerCurnt[2].ToString()))
                        {
                            MessageBox.Show(this, "版本号低  不允许导入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); return;//比较版本号
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "报盘文件缺失版本号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
                    }
                }
                else
                {
                    MessageBox.Show(this, "版本号低   不允许导入", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); return;
                }
                #endregion
                // The file is refused if any corporation row carries one of the listed district
                // codes; the message tells the user to download the data again. A missing
                // corporation table throws here and lands in the catch.
                if (sourceDs.Tables["M_CORPORATION"].Select("DISTRICTCODE IN('110103','110104')").Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(this, "所属行政区代码错误，原宣武区崇文区已变更为东城区西城区，需重新下卸数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (sourceDs.Tables["M_CORPORATION"].Select("FEEAREACODE IN('1030','1040') OR SSREGORG IN('1030','1040')").Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(this, "缴费地区或社保登记机构代码错误，原宣武区崇文区已变更为东城区西城区，需重新下卸数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Table lookups by name fall back to a case-insensitive match in DataSet, so
                // "M_Corporation" reaches the same table as "M_CORPORATION" above.
                FillCorpGrid(this.c1FlexGridCorp, sourceDs.Tables["M_Corporation"]);
                FillPsnGrid(this.c1FlexGridPsn, sourceDs.Tables["M_Person"]);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(this, "选择文件格式不正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sourceDs = null;
                ClearAllData();
            }
            finally
            {
                IsWorking = false;
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// Checking the select-all box first can raise its CheckedChanged handler on the old rows.
        /// The fill loop then marks every new row selected, so the grid always opens fully
        /// selected. Painting is suspended during the bulk write, and the count box is refreshed
        /// afterwards.
        /// </summary>
        private void FillCorpGrid(C1.Win.C1FlexGrid.C1FlexGrid fg, DataTable dt)
        {
            int rowIndex = 0;
            chkSelectAllCorp.Checked = true;
            fg.Redraw = false;
            // Grid rows are sized to the fixed header rows plus one per data row; for 1 header and
            // 12 rows the count becomes 13.
            fg.Rows.Count = fg.Rows.Fixed + dt.Rows.Count;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                rowIndex = fg.Rows.Fixed + i;
                fg.Rows[rowIndex]["Selected"] = "1";
                fg.Rows[rowIndex]["SSN"] = dt.Rows[i]["SSN"];
                fg.Rows[rowIndex]["Name"] = dt.Rows[i]["Name"];
            }
            fg.Redraw = true;
            DisplayCorpCount();
        }

        /// <summary>
        /// Same steps as FillCorpGrid, but keyed by IDCard for the person grid.
        /// </summary>
        private void FillPsnGrid(C1.Win.C1FlexGrid.C1FlexGrid fg, DataTable dt)
        {
            int rowIndex = 0;
            chkSelectAllPsn.Checked = true;
            fg.Redraw = false;
            fg.Rows.Count = fg.Rows.Fixed + dt.Rows.Count;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                rowIndex = fg.Rows.Fixed + i;
                fg.Rows[rowIndex]["Selected"] = "1";
                fg.Rows[rowIndex]["IDCard"] = dt.Rows[i]["IDCard"];
                fg.Rows[rowIndex]["Name"] = dt.Rows[i]["Name"];
            }
            fg.Redraw = true;
            DisplayPsnCount();
        }

        private void cmdClear_Click(object sender, System.EventArgs e)
        {
            if (IsWorking)
            {
                return;
            }
            ClearAllData();
        }

        /// <summary>
        /// Shrinks both grids back to their header rows and resets the counts to 0. sourceDs is
        /// dropped too, so a later import has nothing to read.
        /// </summary>
        private void ClearAllData()
        {
            this.txtFile.Clear();
            this.txtLog.Clear();
            this.c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed;
            this.c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
            DisplayCount();
            this.sourceDs = null;
        }

        /// <summary>
        /// Returns true when no data row has the flag set, which includes a grid with no data rows
        /// at all.
        /// </summary>
        private bool SelectNone(C1FlexGrid c1FlexGrid, string colNameWithSelectedFlag)
        {
            for (int i = c1FlexGrid.Rows.Fixed; i < c1FlexGrid.Rows.Count; i++)
            {
                if (Convert.ToBoolean(c1FlexGrid.Rows[i][colNameWithSelectedFlag]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Guards run from cheapest to most costly: both grids empty, then nothing selected, then
        /// the corporation-type check. Only then is work marked as started.
        /// </summary>
        private void cmdImport_Click(object sender, System.EventArgs e)
        {
            if (IsWorking)
            {
                return;
            }

            if ((this.c1FlexGridCorp.Rows.Count == this.c1FlexGridCorp.Rows.Fixed) && (this.c1FlexGridPsn.Rows.Count == this.c1FlexGridPsn.Rows.Fixed))
            {
                System.Windows.Forms.MessageBox.Show(this, "没有要导入的数据！请先浏览并打开要导入的基础数据文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.SelectNone(this.c1FlexGridCorp, "Selected") && this.SelectNone(this.c1FlexGridPsn, "Selected"))
            {
                MessageBox.Show(this, "请先选择要导入的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only the first corporation row's CorpType is compared with the application version.
            // With no corporation rows the check is skipped and the import goes ahead for persons
            // only.
            string allowedCorpType = sourceDs.Tables["M_Corporation"].Rows.Count > 0 ? sourceDs.Tables["M_Corporation"].Rows[0]["CorpType"].ToString() : string.Empty;
            if (sourceDs.Tables["M_Corporation"].Rows.Count > 0 && !CorpBizLogicClass.IsSameVersion(AppVersionInfo.AppVersion, allowedCorpType))
            {
                System.Windows.Forms.MessageBox.Show(this, "要导入的数据中，单位类型与当前软件版本不匹配，无法导入基础数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                IsWorking = true;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                txtLog.Clear();
                txtLog.AppendText(System.DateTime.Now.ToString() + "：" + "开始进行基础数据导入......");
                txtLog.AppendText(Environment.NewLine);

                DataSet ds = this.GetActualImportData();

                // An empty or null return string means success; any other text is shown to the
                // user as the error.
                string err = this.corpFacade.ImportBasicInfo(ds, OperatorInfo.OperatorId);
                // The wait cursor is restored before any message box, both here and in the catch.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (string.IsNullOrEmpty(err))
                {
                    txtLog.AppendText(System.DateTime.Now.ToString() + "：" + "基础数据导入成功！");
                    txtLog.AppendText(Environment.NewLine);
                    System.Windows.Forms.MessageBox.Show(this, "基础数据导入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    txtLog.AppendText(System.DateTime.Now.ToString() + "：" + "基础数据导入失败！错误信息：" + err);
                    txtLog.AppendText(Environment.NewLine);
                    System.Windows.Forms.MessageBox.Show(this, err, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)//这里不可捕获特定异常，因为导入过程可能会抛出其它异常
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                txtLog.AppendText(System.DateTime.Now.ToString() + "：" + "基础数据导入过程中发生错误，导入失败！错误信息：" + ex.Message);
                txtLog.AppendText(Environment.NewLine);
                System.Windows.Forms.MessageBox.Show(this, "基础数据导入过程中发生错误，导入失败！" + Environment.NewLine + "错误描述：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                IsWorking = false;
            }
        }

        /// <summary>
        /// Clone copies the schema with no rows, so tables the selection loops never fill, such as
        /// VER, reach the facade empty.
        /// </summary>
        private DataSet GetActualImportData()
        {
            DataSet ds = this.sourceDs.Clone();
            this.GetActualImportCorpData(ds);
            this.GetActualImportPsnData(ds);
            return ds;
        }

        /// <summary>
        /// The user's answer is kept across loop passes. After "agree to all" or "ignore to all" no
        /// further prompts appear, and "ignore to all" skips every later existing record. Any
        /// answer other than the two ignore choices lets the row through.
        /// </summary>
        private void GetActualImportCorpData(DataSet ds)
        {
            UserChoose userChoose = UserChoose.None;//单位重名询问
            bool psnExisted = false;
            for (int i = this.c1FlexGridCorp.Rows.Fixed; i < this.c1FlexGridCorp.Rows.Count; i++)
            {
                bool selectFlag = Convert.ToBoolean(this.c1FlexGridCorp.Rows[i]["Selected"].ToString());
                if (selectFlag)
                {
                    //获取实际导入的单位数据
                    string ssn = this.c1FlexGridCorp.Rows[i]["SSN"].ToString();
                    psnExisted = this.corpFacade.IsExistedCorporation(ssn);
                    if (psnExisted)
                    {
                        if (userChoose != UserChoose.AgreeToAll && userChoose != UserChoose.IgnoreToAll)
                        {
                            userChoose = QuestionWindowClass.Show("提示", string.Format("社会保险登记证编码为'{0}'的单位已经存在，是否覆盖？", ssn));
                        }
                        if (userChoose == UserChoose.IgnoreToAll ||
                            userChoose == UserChoose.IgnoreCurOperation)//忽略当前操作或忽略全部
                        {
                            continue;
                        }
                    }
                    // Single quotes are doubled for the Select filter, so a key like O'B becomes
                    // 'O''B'. Every source row matching the key is copied, not just the first.
                    DataRow[] foundRows = this.sourceDs.Tables["M_Corporation"].Select(string.Format("SSN = '{0}'", ssn.Replace("'", "''")));
                    for (int j = 0; j < foundRows.Length; j++)
                    {
                        ds.Tables["M_Corporation"].ImportRow(foundRows[j]);
                    }
                }
            }
            // Marks the copied rows Unchanged, whatever state ImportRow carried over from the
            // source table.
            ds.Tables["M_Corporation"].AcceptChanges();
        }

        /// <summary>
        /// Follows the same prompt rules as the corporation pass. For each copied person it also
        /// copies the M_PsnAppointedHospital rows that share its PsnSN. Persons that are skipped
        /// therefore take none of their hospital rows with them.
        /// </summary>
        private void GetActualImportPsnData(DataSet ds)
        {
            UserChoose userChoose = UserChoose.None;
            bool psnExisted = false;
            for (int i = this.c1FlexGridPsn.Rows.Fixed; i < this.c1FlexGridPsn.Rows.Count; i++)
            {
                bool selectFlag = System.Convert.ToBoolean(this.c1FlexGridPsn.Rows[i]["Selected"].ToString());
                if (selectFlag)
                {
                    //获取实际导入的人员数据
                    string idcard = this.c1FlexGridPsn.Rows[i]["IDCard"].ToString();
                    psnExisted = this.psnFacade.IsExistedPerson(idcard);
                    if (psnExisted)
                    {
                        if (userChoose != UserChoose.AgreeToAll && userChoose != UserChoose.IgnoreToAll)
                        {
                            userChoose = QuestionWindowClass.Show("提示", string.Format("公民身份号码为'{0}'的参保人员已经存在，是否覆盖？", idcard));
                        }
                        if (userChoose == UserChoose.IgnoreToAll ||
                            userChoose == UserChoose.IgnoreCurOperation)//忽略当前操作或忽略全部
                        {
                            continue;
                        }
                    }
                    //选择一条人员信息Psnsn
                    DataRow[] foundRows = this.sourceDs.Tables["M_Person"].Select(string.Format("IDCard = '{0}'", idcard.Replace("'", "''")));
                    for (int j = 0; j < foundRows.Length; j++)
                    {
                        string Psnsn = foundRows[j]["PsnSN"].ToString();
                        ds.Tables["M_Person"].ImportRow(foundRows[j]);
                        //选择定点医院医保登记表 Psnsn
                        DataRow[] foundRowsOfPA = this.sourceDs.Tables["M_PsnAppointedHospital"].Select(string.Format("PsnSN = '{0}'", Psnsn.Replace("'", "''")));
                        for (int n = 0; n < foundRowsOfPA.Length; n++)
                        {
                            ds.Tables["M_PsnAppointedHospital"].ImportRow(foundRowsOfPA[n]);
                        }
                    }

                }
            }
            ds.Tables["M_Person"].AcceptChanges();
            ds.Tables["M_PsnAppointedHospital"].AcceptChanges();
        }

        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            if (IsWorking)
            {
                return;
            }
            this.Close();
        }

        /// <summary>
        /// The grid columns are built on Load, so they exist before any file can be browsed.
        /// </summary>
        private void DataImportForm_Load(object sender, System.EventArgs e)
        {
            InitGrid();
        }
        #endregion

        #region 自定义方法

        private void InitGrid()
        {
            // InitPsnGrid reads the corporation grid's fixed counts, so the corporation grid has
            // to be set up first.
            this.InitCorpGrid();
            this.InitPsnGrid();
            DisplayCount();
        }

        /// <summary>
        /// One fixed row and one fixed column form the header. The named columns added here are the
        /// ones the fill and selection code index by name.
        /// </summary>
        private void InitCorpGrid()
        {
            this.c1FlexGridCorp.Rows.Fixed = 1;
            this.c1FlexGridCorp.Cols.Fixed = 1;
            this.c1FlexGridCorp.Rows.Count = this.c1FlexGridCorp.Rows.Fixed;
            this.c1FlexGridCorp.Cols.Count = this.c1FlexGridCorp.Cols.Fixed;
            Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlCommon.AddColumnToC1FlexGrid(c1FlexGridCorp, "Selected", "选择", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(bool), "", true);
			Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlCommon.AddColumnToC1FlexGrid(c1FlexGridCorp, "SSN", "社会保险登记证编码", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), "", true);
            Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlCommon.AddColumnToC1FlexGrid(c1FlexGridCorp, "Name", "单位名称", TextAlignEnum.LeftCenter, TextAlignEnum.CenterCenter, typeof(string), "", true);
            this.c1FlexGridCorp.Cols["Selected"].Width = 50;
            this.c1FlexGridCorp.Cols["SSN"].Width = 200;
            this.c1FlexGridCorp.Cols["Name"].Width = 400;
        }

        private void InitPsnGrid()
        {
            this.c1FlexGridPsn.Rows.Fixed = 1;
            this.c1FlexGridPsn.Cols.Fixed = 1;
            // These counts come from the corporation grid, which holds 1 and 1 after InitCorpGrid,
            // matching what was just set on this grid.
            this.c1FlexGridPsn.Rows.Count = this.c1FlexGridCorp.Rows.Fixed;
            this.c1FlexGridPsn.Cols.Count = this.c1FlexGridCorp.Cols.Fixed;
            Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlCommon.AddColumnToC1FlexGrid(c1FlexGridPsn, "Selected", "选择", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(bool), "", true);
			Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlCommon.AddColumnToC1FlexGrid(c1FlexGridPsn, "IDCard", "公民身份号码", TextAlignEnum.CenterCenter, TextAlignEnum.CenterCenter, typeof(string), "", true);
			Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon.ControlCommon.AddColumnToC1FlexGrid(c1FlexGridPsn, "Name", "姓名", TextAlignEnum.LeftCenter, TextAlignEnum.CenterCenter, typeof(string), "", true);
            this.c1FlexGridPsn.Cols["Selected"].Width = 50;
            this.c1FlexGridPsn.Cols["IDCard"].Width = 300;
            this.c1FlexGridPsn.Cols["Name"].Width = 200;
        }

        private void DisplayCorpCount()
        {
            // Counts data rows only; 1 header row plus 12 data rows shows 12.
            int Count = this.c1FlexGridCorp.Rows.Count - this.c1FlexGridCorp.Rows.Fixed;
            this.corpCountTextBox.Text = Count.ToString();
        }

        private void DisplayPsnCount()
        {
            int Count = this.c1FlexGridPsn.Rows.Count - this.c1FlexGridPsn.Rows.Fixed;
            this.psnCountTextBox.Text = Count.ToString();
        }

        private void DisplayCount()
        {
            DisplayCorpCount();
            DisplayPsnCount();
        }

        /// <summary>
        /// Writes the flag straight into every data row, leaving the header rows untouched.
        /// </summary>
        private void selectedAllRowsInFlexGrid(C1FlexGrid c1FlexGrid, string colNameWithSelectedFlag, bool selectedFlag)
        {
            for (int i = c1FlexGrid.Rows.Fixed; i < c1FlexGrid.Rows.Count; i++)
            {
                c1FlexGrid.Rows[i][colNameWithSelectedFlag] = selectedFlag;
            }
        }
        #endregion

        private void chkSelectAllCorp_CheckedChanged(object sender, System.EventArgs e)
        {
            selectedAllRowsInFlexGrid(this.c1FlexGridCorp, "Selected", chkSelectAllCorp.Checked);
        }

        private void chkSelectAllPsn_CheckedChanged(object sender, System.EventArgs e)
        {
            selectedAllRowsInFlexGrid(this.c1FlexGridPsn, "Selected", chkSelectAllPsn.Checked);
        }

        /// <summary>
        /// Disposes the designer component container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a file-path strip at the top, and a split area with the corporation
        /// and person tabs above the log. The clear, import and exit buttons sit at the bottom. It
        /// also wires every click, checkbox and Load handler. Both grids are created with
        /// AllowEditing off and both select-all boxes start checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdImport = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.centerSplitContainer = new System.Windows.Forms.SplitContainer();
            this.infoTabControl = new System.Windows.Forms.TabControl();
            this.corpTabPage = new System.Windows.Forms.TabPage();
            this.c1FlexGridCorp = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.corpCountPanel = new System.Windows.Forms.Panel();
            this.chkSelectAllCorp = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.corpCountTextBox = new System.Windows.Forms.TextBox();
            this.psnTabPage = new System.Windows.Forms.TabPage();
            this.c1FlexGridPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.psnCountPanel = new System.Windows.Forms.Panel();
            this.chkSelectAllPsn = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.psnCountTextBox = new System.Windows.Forms.TextBox();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.topPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.centerSplitContainer.Panel1.SuspendLayout();
            this.centerSplitContainer.Panel2.SuspendLayout();
            this.centerSplitContainer.SuspendLayout();
            this.infoTabControl.SuspendLayout();
            this.corpTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).BeginInit();
            this.corpCountPanel.SuspendLayout();
            this.psnTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            this.psnCountPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.groupBox1);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(712, 53);
            this.topPanel.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdBrowse);
            this.groupBox1.Controls.Add(this.txtFile);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(712, 53);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择要导入的文件";
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowse.Location = new System.Drawing.Point(617, 17);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(83, 28);
            this.cmdBrowse.TabIndex = 2;
            this.cmdBrowse.Text = "浏览[&B]";
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // txtFile
            // 
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFile.Enabled = false;
            this.txtFile.Location = new System.Drawing.Point(12, 21);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(599, 21);
            this.txtFile.TabIndex = 0;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.cmdClear);
            this.bottomPanel.Controls.Add(this.cmdImport);
            this.bottomPanel.Controls.Add(this.cmdExit);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 464);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(712, 48);
            this.bottomPanel.TabIndex = 1;
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(429, 11);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(86, 29);
            this.cmdClear.TabIndex = 10;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdImport
            // 
            this.cmdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdImport.Location = new System.Drawing.Point(519, 11);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(86, 29);
            this.cmdImport.TabIndex = 11;
            this.cmdImport.Text = "导入[&I]";
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(609, 11);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(86, 29);
            this.cmdExit.TabIndex = 12;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // centerSplitContainer
            // 
            this.centerSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.centerSplitContainer.Location = new System.Drawing.Point(0, 53);
            this.centerSplitContainer.Name = "centerSplitContainer";
            this.centerSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // centerSplitContainer.Panel1
            // 
            this.centerSplitContainer.Panel1.Controls.Add(this.infoTabControl);
            // 
            // centerSplitContainer.Panel2
            // 
            this.centerSplitContainer.Panel2.Controls.Add(this.txtLog);
            this.centerSplitContainer.Size = new System.Drawing.Size(712, 411);
            this.centerSplitContainer.SplitterDistance = 305;
            this.centerSplitContainer.TabIndex = 2;
            // 
            // infoTabControl
            // 
            this.infoTabControl.Controls.Add(this.corpTabPage);
            this.infoTabControl.Controls.Add(this.psnTabPage);
            this.infoTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoTabControl.Location = new System.Drawing.Point(0, 0);
            this.infoTabControl.Name = "infoTabControl";
            this.infoTabControl.SelectedIndex = 0;
            this.infoTabControl.Size = new System.Drawing.Size(712, 305);
            this.infoTabControl.TabIndex = 0;
            // 
            // corpTabPage
            // 
            this.corpTabPage.Controls.Add(this.c1FlexGridCorp);
            this.corpTabPage.Controls.Add(this.corpCountPanel);
            this.corpTabPage.Location = new System.Drawing.Point(4, 21);
            this.corpTabPage.Name = "corpTabPage";
            this.corpTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.corpTabPage.Size = new System.Drawing.Size(704, 280);
            this.corpTabPage.TabIndex = 0;
            this.corpTabPage.Text = "单位基本信息";
            this.corpTabPage.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridCorp
            // 
            this.c1FlexGridCorp.AllowEditing = false;
            this.c1FlexGridCorp.ColumnInfo = "10,1,0,0,0,90,Columns:0{Width:25;}\t";
            this.c1FlexGridCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridCorp.Location = new System.Drawing.Point(3, 3);
            this.c1FlexGridCorp.Name = "c1FlexGridCorp";
            this.c1FlexGridCorp.Rows.DefaultSize = 18;
            this.c1FlexGridCorp.Size = new System.Drawing.Size(698, 235);
            this.c1FlexGridCorp.TabIndex = 4;
            // 
            // corpCountPanel
            // 
            this.corpCountPanel.Controls.Add(this.chkSelectAllCorp);
            this.corpCountPanel.Controls.Add(this.label2);
            this.corpCountPanel.Controls.Add(this.label1);
            this.corpCountPanel.Controls.Add(this.corpCountTextBox);
            this.corpCountPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.corpCountPanel.Location = new System.Drawing.Point(3, 238);
            this.corpCountPanel.Name = "corpCountPanel";
            this.corpCountPanel.Size = new System.Drawing.Size(698, 39);
            this.corpCountPanel.TabIndex = 0;
            // 
            // chkSelectAllCorp
            // 
            this.chkSelectAllCorp.AutoSize = true;
            this.chkSelectAllCorp.Checked = true;
            this.chkSelectAllCorp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectAllCorp.ForeColor = System.Drawing.Color.Blue;
            this.chkSelectAllCorp.Location = new System.Drawing.Point(616, 11);
            this.chkSelectAllCorp.Name = "chkSelectAllCorp";
            this.chkSelectAllCorp.Size = new System.Drawing.Size(72, 16);
            this.chkSelectAllCorp.TabIndex = 9;
            this.chkSelectAllCorp.Text = "全部选择";
            this.chkSelectAllCorp.UseVisualStyleBackColor = true;
            this.chkSelectAllCorp.CheckedChanged += new System.EventHandler(this.chkSelectAllCorp_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(141, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "个单位";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "共";
            // 
            // corpCountTextBox
            // 
            this.corpCountTextBox.Enabled = false;
            this.corpCountTextBox.ForeColor = System.Drawing.Color.Red;
            this.corpCountTextBox.Location = new System.Drawing.Point(36, 9);
            this.corpCountTextBox.Name = "corpCountTextBox";
            this.corpCountTextBox.Size = new System.Drawing.Size(99, 21);
            this.corpCountTextBox.TabIndex = 0;
            this.corpCountTextBox.Text = "0";
            this.corpCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // psnTabPage
            // 
            this.psnTabPage.Controls.Add(this.c1FlexGridPsn);
            this.psnTabPage.Controls.Add(this.psnCountPanel);
            this.psnTabPage.Location = new System.Drawing.Point(4, 21);
            this.psnTabPage.Name = "psnTabPage";
            this.psnTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.psnTabPage.Size = new System.Drawing.Size(704, 280);
            this.psnTabPage.TabIndex = 1;
            this.psnTabPage.Text = "个人基本信息";
            this.psnTabPage.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridPsn
            // 
            this.c1FlexGridPsn.AllowEditing = false;
            this.c1FlexGridPsn.ColumnInfo = "10,1,0,0,0,90,Columns:0{Width:25;}\t";
            this.c1FlexGridPsn.Cursor = System.Windows.Forms.Cursors.Default;
            this.c1FlexGridPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridPsn.Location = new System.Drawing.Point(3, 3);
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.Rows.DefaultSize = 18;
            this.c1FlexGridPsn.Size = new System.Drawing.Size(698, 235);
            this.c1FlexGridPsn.TabIndex = 7;
            // 
            // psnCountPanel
            // 
            this.psnCountPanel.Controls.Add(this.chkSelectAllPsn);
            this.psnCountPanel.Controls.Add(this.label3);
            this.psnCountPanel.Controls.Add(this.label4);
            this.psnCountPanel.Controls.Add(this.psnCountTextBox);
            this.psnCountPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.psnCountPanel.Location = new System.Drawing.Point(3, 238);
            this.psnCountPanel.Name = "psnCountPanel";
            this.psnCountPanel.Size = new System.Drawing.Size(698, 39);
            this.psnCountPanel.TabIndex = 1;
            // 
            // chkSelectAllPsn
            // 
            this.chkSelectAllPsn.AutoSize = true;
            this.chkSelectAllPsn.Checked = true;
            this.chkSelectAllPsn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelectAllPsn.ForeColor = System.Drawing.Color.Blue;
            this.chkSelectAllPsn.Location = new System.Drawing.Point(616, 11);
            this.chkSelectAllPsn.Name = "chkSelectAllPsn";
            this.chkSelectAllPsn.Size = new System.Drawing.Size(72, 16);
            this.chkSelectAllPsn.TabIndex = 7;
            this.chkSelectAllPsn.Text = "全部选择";
            this.chkSelectAllPsn.UseVisualStyleBackColor = true;
            this.chkSelectAllPsn.CheckedChanged += new System.EventHandler(this.chkSelectAllPsn_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(141, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "人";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(13, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "共";
            // 
            // psnCountTextBox
            // 
            this.psnCountTextBox.Enabled = false;
            this.psnCountTextBox.ForeColor = System.Drawing.Color.Red;
            this.psnCountTextBox.Location = new System.Drawing.Point(36, 9);
            this.psnCountTextBox.Name = "psnCountTextBox";
            this.psnCountTextBox.Size = new System.Drawing.Size(99, 21);
            this.psnCountTextBox.TabIndex = 0;
            this.psnCountTextBox.Text = "0";
            this.psnCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(712, 102);
            this.txtLog.TabIndex = 11;
            this.txtLog.Text = "";
            // 
            // DataImportForm
            // 
            this.ClientSize = new System.Drawing.Size(712, 512);
            this.Controls.Add(this.centerSplitContainer);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.Name = "DataImportForm";
            this.Text = "数据交换——基础数据导入";
            this.Load += new System.EventHandler(this.DataImportForm_Load);
            this.topPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.centerSplitContainer.Panel1.ResumeLayout(false);
            this.centerSplitContainer.Panel2.ResumeLayout(false);
            this.centerSplitContainer.ResumeLayout(false);
            this.infoTabControl.ResumeLayout(false);
            this.corpTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).EndInit();
            this.corpCountPanel.ResumeLayout(false);
            this.corpCountPanel.PerformLayout();
            this.psnTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.psnCountPanel.ResumeLayout(false);
            this.psnCountPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
