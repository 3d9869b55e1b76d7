/*
 * Imports fee-parameter data from a user-chosen archive into a Windows form, checks it and hands
 * it to LateFeeFacade for storage. On load the form fetches code dictionaries through the facade.
 * Each browse clears the form, extracts the file into the temp folder, loads the expected XML and
 * copies the JFJSSXX, DWJFBL, GRJFBL and DWHZBL elements into tables of dsImportInfo.
 * CheckDataLogic validates them through the ErrInfoMethond delegate; ChangeColumnsName then
 * renames tables and columns, name columns are filled from the dictionaries, and the four grids
 * are bound and counted. dsImportInfo is the shared state: it holds data only after a file got
 * through all of this, and the Import button submits it only then.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Drawing;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using System.Collections.Generic;
using System.Linq;

namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm.Import
{
    /// <summary>
    /// Import screen: unpacks a chosen file, reads four parameter tables from its XML, validates
    /// them, renames them for storage, shows them in four tabbed grids with counts and submits them
    /// through LateFeeFacade.
    /// </summary>
    public class ImportBaseTemplate : System.Windows.Forms.Form
    {
        #region 变量定义

        /// <summary>
        /// Holds the parsed and validated file data. Null means there is nothing to import: the
        /// Import button checks this, and it is reset on clear, on failed validation, on exceptions
        /// and after a successful import.
        /// </summary>
        private System.Data.DataSet dsImportInfo;
        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupFile;
        private System.Windows.Forms.Button cmdBrowse;
        /// <summary>
        /// Shows the chosen path and is the control that every CheckDataLogic message points at, so
        /// DealErrInfo focuses it and selects its text on each validation error.
        /// </summary>
        private C1.Win.C1Input.C1TextBox txtFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdImport;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabFeeLimitPage;
        private System.Windows.Forms.Panel panelCorpFlex;
        /// <summary>
        /// Shows TopBottomLimit, the renamed JFJSSXX table.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridLimit;
        private System.Windows.Forms.Panel paneCountCorp;
        /// <summary>
        /// This and the other three RowsCount boxes are read-only and are rewritten only by
        /// SetGridCountInfo.
        /// </summary>
        private System.Windows.Forms.TextBox txtLimitRowsCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// One facade instance serves both the dictionary calls on Load and the submission in
        /// cmdImport_Click.
        /// </summary>
        private LateFeeFacade lateFeeFacade = new LateFeeFacade();
        private System.Windows.Forms.GroupBox groupLog;
        /// <summary>
        /// Receives the facade's result message after every import attempt, successful or not.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtLog;
        private System.Windows.Forms.TabPage tabCorpScalePage;
        /// <summary>
        /// Shows CorpFeeScale, the renamed DWJFBL table.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridCorpScale;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtCorpScaleRowsCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPsnScalePage;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtPsnScaleRowsCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabCorpTransferScale;
        /// <summary>
        /// Shows CorpTransferScale, the renamed DWHZBL table.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridCorpTransferScale;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtCorpTransferScaleRowsCount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Shows PsnFeeScale, the renamed GRJFBL table.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridPsnScale;
        /// <summary>
        /// Hidden on every path out of the browse handler's try block.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        //险种、缴费人员类别等字典数据集
        private DataSet dsDictionary = new DataSet();
        //从文件中读取的数据中各字段映射关系
        private readonly string readColumnLimit = "NIAN|JFRYLB|XZDM|SXJS|XXJS";
        //入库时数据整理表中各字段映射关系
        private readonly string writeColumnLimit = "YEARMONTH|FEEPSNTYPE|SSTYPE|TOPLIMIT|BOTTOMLIMIT";
        //从文件中读取的数据中各字段映射关系
        private readonly string readColumnCorpScale = "XZDM|JFRYLB|QRQ|ZRQ|DWBL";
        //入库时数据整理表中各字段映射关系
        private readonly string writeColumnCorpScale = "SSTYPE|FEEPSNTYPE|STARTDATE|ENDDATE|SCALE";
        //从文件中读取的数据中各字段映射关系
        private readonly string readColumnPsnScale = "XZDM|QRQ|ZRQ|GRBL";
        //入库时数据整理表中各字段映射关系
        private readonly string writeColumnPsnScale = "SSTYPE|STARTDATE|ENDDATE|SCALE";
        //从文件中读取的数据中各字段映射关系
        private readonly string readColumnYHLL = "XM|RQ|LL";
        //入库时数据整理表中各字段映射关系
        private readonly string writeColumnYHLL = "SAVINGTYPE|DATE|RATE";
        //从文件中读取的数据中各字段映射关系
        private readonly string readColumnDWHZ = "RQ|HZBL";
        //入库时数据整理表中各字段映射关系
        private readonly string writeColumnDWHZ = "DATE|SCALE";

        /// <summary>
        /// Lets validation report a problem without knowing how it is shown. DealErrInfo focuses
        /// the given control and shows the message.
        /// </summary>
        protected delegate void ErrInfoMethond(System.Windows.Forms.Control focus, string errMsg);


        #endregion

        #region 本类初始化
        /// <summary>
        /// Only builds the controls. dsDictionary stays an empty DataSet until the Load event fills
        /// it, so the dictionary lookups in cmdBrowse_Click depend on Load having run first.
        /// </summary>
        public ImportBaseTemplate()
        {
            // Besides laying out the controls, this wires the Click handlers of the four buttons
            // and the form's Load handler.
            InitializeComponent();
        }
        #endregion 本类初始化

        #region 选择文件事件
        /// <summary>
        /// The form is cleared before the dialog opens, so cancelling also leaves nothing from a
        /// previous file on screen or ready to import.
        /// </summary>
        private void cmdBrowse_Click(object sender, System.EventArgs e)
        {
            //清除现在当前form
            ClearForm();

            //弹出文件选择对话框
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            // Restores the process's current directory after the dialog, so relative paths
            // elsewhere are unaffected by where the user browsed.
            openFileDialog.RestoreDirectory = true;
            // Whichever filter entry the user picks, the chosen file goes to UnZipFile below. A
            // .dat choice is not read as XML directly.
            openFileDialog.Filter = "数据文件(*.dat)|*.dat|压缩文件(*.zip;*.rar)|*.zip;*.rar";
            // Cancelling returns before the try block, so neither the catch nor the finally runs.
            // ClearForm has already reset the data and the counts.
            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // An OK result with no file name also ends here, with the form already cleared.
            if (openFileDialog.FileName.Length == 0)
            {
                return;
            }

            if (openFileDialog.FileName.Length > 0)
            {
                //获取选择文件全名，转换成XML文件
                try
                {
                    //自定义标签内容
                    txtFile.Text = openFileDialog.FileName;
                    string filePath = openFileDialog.FileName; ;
                    // The expected extracted file is the temp folder plus the chosen file's name
                    // with an .xml extension. For example, choosing D:\in\fee2009.zip means
                    // %TEMP%\fee2009.xml is loaded, so the archive must contain an entry with that
                    // name.
                    string xmlFilePath = Path.ChangeExtension(Path.Combine(
                       Path.GetTempPath(), Path.GetFileName(filePath)), "xml");
                    // A stale copy from an earlier run is removed first, so the Load below reads
                    // only what this extraction produced. If nothing of that name is extracted,
                    // Load throws and the catch block reports it.
                    if (File.Exists(xmlFilePath))
                    {
                        // If the delete fails, for example because the file is locked, the
                        // exception goes to the catch block and nothing is loaded.
                        File.Delete(xmlFilePath);
                    }
                    //解压缩
                    ZipClass zip = new ZipClass();
                    string errMsg = string.Empty;
                    // The folder given here must be the same temp folder that xmlFilePath was
                    // built from, or the Load below looks in the wrong place.
                    string[] nameList = zip.UnZipFile(filePath, Path.GetTempPath(), out errMsg);
                    // UnZipFile reports failure through a non-empty errMsg rather than an
                    // exception, so this check is what stops processing.
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        // The extractor's own text follows the fixed heading on a new line.
                        System.Windows.Forms.MessageBox.Show(this, "文件解压缩错误！" + System.Environment.NewLine + errMsg, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                    //如果解压缩出多个文件，不符合要求提示并且返回
                    if (nameList.Length != 1 && Path.GetFileName(nameList[0]).ToUpper() != Path.GetFileName(xmlFilePath).ToUpper())
                    {
                        System.Windows.Forms.MessageBox.Show(this, "压缩包内没有指定的文件！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities referenced
                    // by the file.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(xmlFilePath);

                    // A fresh set replaces any earlier one. It is assigned before the elements are
                    // read, so CheckDataLogic never sees null from this path and judges the set by
                    // its table count.
                    this.dsImportInfo = new DataSet();

                    //读取JFJSSXX
                    XmlNodeList jfjssxxNodeList = xmlDoc.GetElementsByTagName("JFJSSXX");
                    // Each element is read only when exactly one exists. Zero or several leave
                    // that table out, and CheckDataLogic then rejects the whole set because it
                    // requires exactly four tables.
                    if(jfjssxxNodeList.Count == 1)
                    {
                        DataSet JFJSSXXDataSet = new DataSet();
                        // ReadXml infers the schema from this single element. The table is copied
                        // because a DataTable can belong to only one DataSet, and adding the
                        // inferred one directly would throw.
                        JFJSSXXDataSet.ReadXml(XmlReader.Create(new StringReader(jfjssxxNodeList[0].OuterXml)));
                        // This names the inferred table before it is copied. The name is set again
                        // on the copy just below, and only the copy is kept.
                        JFJSSXXDataSet.Tables[0].TableName = "JFJSSXX";
                        this.dsImportInfo.Tables.Add(JFJSSXXDataSet.Tables[0].Copy());
                        // The table is keyed by the element name, not by whatever name ReadXml
                        // inferred. CheckDataLogic and ChangeColumnsName both look tables up by
                        // this name.
                        this.dsImportInfo.Tables[this.dsImportInfo.Tables.Count - 1].TableName = "JFJSSXX";
                    }

                    //读取DWJFBL
                    jfjssxxNodeList = xmlDoc.GetElementsByTagName("DWJFBL");
                    // Same rule as for JFJSSXX: there must be exactly one DWJFBL element, or the
                    // table is left out.
                    if (jfjssxxNodeList.Count == 1)
                    {
                        DataSet JFJSSXXDataSet = new DataSet();
                        JFJSSXXDataSet.ReadXml(XmlReader.Create(new StringReader(jfjssxxNodeList[0].OuterXml)));
                        // Only the first table that ReadXml infers is kept. If the element yields
                        // no table at all, Tables[0] throws and the catch block reports it.
                        this.dsImportInfo.Tables.Add(JFJSSXXDataSet.Tables[0].Copy());
                        this.dsImportInfo.Tables[this.dsImportInfo.Tables.Count - 1].TableName = "DWJFBL";
                    }

                    //读取GRJFBL
                    jfjssxxNodeList = xmlDoc.GetElementsByTagName("GRJFBL");
                    // GRJFBL follows the same exactly-one rule.
                    if (jfjssxxNodeList.Count == 1)
                    {
                        DataSet JFJSSXXDataSet = new DataSet();
                        JFJSSXXDataSet.ReadXml(XmlReader.Create(new StringReader(jfjssxxNodeList[0].OuterXml)));
                        this.dsImportInfo.Tables.Add(JFJSSXXDataSet.Tables[0].Copy());
                        this.dsImportInfo.Tables[this.dsImportInfo.Tables.Count - 1].TableName = "GRJFBL";
                    }
                    //读取DWHZBL
                    jfjssxxNodeList = xmlDoc.GetElementsByTagName("DWHZBL");
                    // DWHZBL follows the same exactly-one rule.
                    if (jfjssxxNodeList.Count == 1)
                    {
                        DataSet JFJSSXXDataSet = new DataSet();
                        JFJSSXXDataSet.ReadXml(XmlReader.Create(new StringReader(jfjssxxNodeList[0].OuterXml)));
                        this.dsImportInfo.Tables.Add(JFJSSXXDataSet.Tables[0].Copy());
                        this.dsImportInfo.Tables[this.dsImportInfo.Tables.Count - 1].TableName = "DWHZBL";
                    }

                    //检测读取的数据的合法性
                    if (this.CheckDataLogic(new ErrInfoMethond(DealErrInfo)))
                    {
                        //字段名称转换
                        this.ChangeColumnsName();
                        // Keys are compared as strings through ToString below, so a file value
                        // must match a CODE exactly. For example, a value of '010' finds nothing
                        // under a key of '10', and its name cell stays empty.
                        Dictionary<string, string> feePsnTypeDict = DataConvert.ConvertDataTableToDictionary(this.dsDictionary.Tables["D_FEEPSNTYPE_SX"], "CODE", "NAME");//缴费人员类别字典
                        // Built the same way from D_SSTYPE and used to fill the SSTYPENAME column.
                        Dictionary<string, string> ssTypeDict = DataConvert.ConvertDataTableToDictionary(this.dsDictionary.Tables["D_SSTYPE"], "CODE", "NAME");//险种字典
                        // The name columns are added after renaming because they key on FEEPSNTYPE
                        // and SSTYPE, which exist only once ChangeColumnsName has run.
                        // CorpTransferScale has neither column and gets no name column. A code
                        // missing from its dictionary leaves the name cell DBNull.
                        foreach (DataTable dt in this.dsImportInfo.Tables)
                        {
                            //增加缴费人员类别名称以便显示
                            if (dt.Columns.Contains("FEEPSNTYPE"))
                            {
                                // These values are set after the AcceptChanges call in
                                // ChangeColumnsName. Every row that gets a name filled in
                                // therefore becomes Modified, while rows with no matching code
                                // stay Unchanged.
                                dt.Columns.Add("FEEPSNTYPENAME");
                                foreach (DataRow dr in dt.Rows)
                                {
                                    if (feePsnTypeDict.ContainsKey(dr["FEEPSNTYPE"].ToString()))
                                    {
                                        dr["FEEPSNTYPENAME"] = feePsnTypeDict[dr["FEEPSNTYPE"].ToString()];
                                    }
                                }
                            }
                            //增加险种名称以便显示
                            if (dt.Columns.Contains("SSTYPE"))
                            {
                                // After renaming, TopBottomLimit, CorpFeeScale and PsnFeeScale all
                                // have SSTYPE, so all three get this column, while only the first
                                // two get FEEPSNTYPENAME. For example, PsnFeeScale gains
                                // SSTYPENAME after SSTYPE, STARTDATE, ENDDATE and SCALE.
                                dt.Columns.Add("SSTYPENAME");
                                foreach (DataRow dr in dt.Rows)
                                {
                                    if (ssTypeDict.ContainsKey(dr["SSTYPE"].ToString()))
                                    {
                                        dr["SSTYPENAME"] = ssTypeDict[dr["SSTYPE"].ToString()];
                                    }
                                }
                            }
                        }
                        // Grids are bound by the translated table names set in ChangeColumnsName.
                        // AutoGenerateColumns is off, so the visible columns come from each grid's
                        // ColumnInfo resource and must use the write-side column names.
                        gridCorpScale.DataSource = this.dsImportInfo.Tables["CorpFeeScale"];
                        this.gridCorpTransferScale.DataSource = this.dsImportInfo.Tables["CorpTransferScale"];
                        this.gridLimit.DataSource = this.dsImportInfo.Tables["TopBottomLimit"];
                        this.gridPsnScale.DataSource = this.dsImportInfo.Tables["PsnFeeScale"];
                    }
                    else
                    {
                        // Failed validation clears the data, so the Import button refuses to
                        // submit anything from this file.
                        this.dsImportInfo = null;
                    }
                    // Reached after both outcomes, bound or rejected. The finally block repeats
                    // these two steps.
                    this.waitWindow.Hide();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                catch (Exception ex)
                {
                    // The cursor and wait window are reset before the message box, so the box does
                    // not appear under a wait cursor.
                    this.waitWindow.Hide();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    // Any exception from extraction, loading or parsing discards the partly built
                    // data, so Import then reports that there is nothing to import.
                    this.dsImportInfo = null;
                    // Only the exception's message is shown, not its type, so failures from
                    // extraction, XML loading and DataSet calls all look alike to the user.
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                finally
                {
                    // Finally also runs after the early returns inside try. The wait window is
                    // therefore hidden and the counts refreshed even when extraction is rejected.
                    this.waitWindow.Hide();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    this.SetGridCountInfo();
                }
            }
            // Runs when the try block ends without returning, after the finally block has already
            // refreshed the counts. The early returns inside try skip it.
            this.SetGridCountInfo();
        }
        #endregion 选择文件事件

        #region SetGridCountInfo
        /// <summary>
        /// 设置不同grid提示信息
        /// </summary>
        protected void SetGridCountInfo()
        {
            // Rows.Count includes the fixed header rows, and the designer gives each grid one.
            // Subtracting Rows.Fixed leaves only data rows. For example, 1 header plus 12 records
            // gives 13 - 1 = 12, and an unbound grid shows 0.
            this.txtCorpScaleRowsCount.Text = Convert.ToString(this.gridCorpScale.Rows.Count - this.gridCorpScale.Rows.Fixed);
            this.txtCorpTransferScaleRowsCount.Text = Convert.ToString(this.gridCorpTransferScale.Rows.Count - this.gridCorpTransferScale.Rows.Fixed);
            this.txtLimitRowsCount.Text = Convert.ToString(this.gridLimit.Rows.Count - this.gridLimit.Rows.Fixed);
            this.txtPsnScaleRowsCount.Text = Convert.ToString(this.gridPsnScale.Rows.Count - this.gridPsnScale.Rows.Fixed);
        }
        #endregion

        #region 字段名称转换方法
        /// <summary>
        /// Renames each source table to the name the grids and the storage call use, and renames
        /// its columns by position. The Nth name in a read list becomes the Nth name in the
        /// matching write list, so both lists must keep the same length and order. For example, the
        /// fourth JFJSSXX column SXJS becomes TOPLIMIT. Columns not listed keep their names, and a
        /// table with an unknown name is left as it is.
        /// </summary>
        private void ChangeColumnsName()
        {
            //读取文件数据转换至式样中各个源所在列
            foreach (DataTable dt in this.dsImportInfo.Tables)
            {
                //缴费基数上下限、单位缴费和个人缴费比例、单位划转比例，设置表名称
                string[] readColumnsArray, writeColumnsArray;
                // Table names here are the element names set in cmdBrowse_Click. Each new name
                // differs from every source name, so no rename collides with a table still waiting
                // in the loop.
                switch (dt.TableName)
                {
                    case "JFJSSXX":
                        // Splitting on '|' yields five names, indexed 0 to 4, and the write list
                        // splits the same way. Position 2 therefore maps XZDM to SSTYPE.
                        readColumnsArray = readColumnLimit.Split("|".ToCharArray());
                        writeColumnsArray = writeColumnLimit.Split("|".ToCharArray());
                        dt.TableName = "TopBottomLimit";
                        break;
                    case "GRJFBL":
                        readColumnsArray = readColumnPsnScale.Split("|".ToCharArray());
                        writeColumnsArray = writeColumnPsnScale.Split("|".ToCharArray());
                        dt.TableName = "PsnFeeScale";
                        break;
                    case "DWJFBL":
                        // Here XZDM comes first, not third, so the same source column sits at
                        // index 0 and still becomes SSTYPE. Each read list is matched only with
                        // its own write list.
                        readColumnsArray = readColumnCorpScale.Split("|".ToCharArray());
                        writeColumnsArray = writeColumnCorpScale.Split("|".ToCharArray());
                        dt.TableName = "CorpFeeScale";
                        break;
                    case "DWHZBL":
                        // DWHZBL maps RQ to DATE and HZBL to SCALE.
                        readColumnsArray = readColumnDWHZ.Split("|".ToCharArray());
                        writeColumnsArray = writeColumnDWHZ.Split("|".ToCharArray());
                        dt.TableName = "CorpTransferScale";
                        break;
                    case "YHLL":
                        // YHLL becomes SavingRate, with its columns renamed to SAVINGTYPE, DATE
                        // and RATE.
                        readColumnsArray = readColumnYHLL.Split("|".ToCharArray());
                        writeColumnsArray = writeColumnYHLL.Split("|".ToCharArray());
                        dt.TableName = "SavingRate";
                        break;
                    default:
                        // Empty lists make IndexOf return -1 below for every column, which is how
                        // a table with an unknown name avoids renaming.
                        readColumnsArray = new string[] { };
                        writeColumnsArray = new string[] { };
                        break;
                }
                //进行列名称转换
                foreach (DataColumn dc in dt.Columns)
                {
                    // Array.IndexOf uses ordinary string equality, which is case-sensitive, so a
                    // source column spelled nian instead of NIAN keeps its name.
                    int columnIndex = Array.IndexOf(readColumnsArray, dc.ColumnName);
                    if (columnIndex > -1)
                    {
                        // If the table already holds a column with the target name, the setter
                        // throws a DuplicateNameException. The catch in cmdBrowse_Click reports
                        // it.
                        dc.ColumnName = writeColumnsArray[columnIndex];
                    }
                }
            }
            // Rows loaded by ReadXml are in the Added state. This makes every row Unchanged before
            // the name columns are filled in.
            this.dsImportInfo.AcceptChanges();
        }
        #endregion 字段名称转换方法

        #region 从dataset获取grid所需数据 ReadFileDataToGrid
        /// <summary>
        /// 从dataset中获取数据并显示到grid中
        /// </summary>
        protected void ReadFileDataToGrid()
        {
            // The string indexer returns null for a name that is not in the set, and that null
            // becomes the grid's DataSource.
            this.gridLimit.DataSource = this.dsImportInfo.Tables["TopBottomLimit"];
            this.gridPsnScale.DataSource = this.dsImportInfo.Tables["PsnScale"];
            this.gridCorpScale.DataSource = this.dsImportInfo.Tables["CorpScale"];
            this.gridCorpTransferScale.DataSource = this.dsImportInfo.Tables["CorpTransferScale"];
        }
        #endregion

        #region 清除FORM数据 ClearForm
        /// <summary>
        /// Called on load, before each browse and after a successful import. It drops the loaded
        /// data and resets the record counts.
        /// </summary>
        private void ClearForm()
        {
            // ControlCommon.ClearForm runs first and SetGridCountInfo last, so the counts are read
            // from the grids after they have been cleared.
            ControlCommon.ClearForm(this);
            this.dsImportInfo = null;
            this.SetGridCountInfo();
        }
        #endregion 清除FORM数据

        #region 检测时间跨度是否存在空缺期间 CheckDataSpanNull
        /// <summary>
        /// 检测时间跨度是否存在空缺期间
        /// </summary>
        /// <param name="dealErr">检测结果提示方法</param>
        private void CheckDataSpanNull(ErrInfoMethond dealErr)
        {
            //检查上下限时间范围是否存在空缺期间

            Dictionary<string, string> ssDict = DataConvert.ConvertDataTableToDictionary(this.dsDictionary.Tables["d_sstype"], "code", "name");//险种代码值
            Dictionary<string, string> feeTypeDict = DataConvert.ConvertDataTableToDictionary(this.dsDictionary.Tables["d_feepsntype_sx"], "code", "name");//缴费人员类别代码值
            // Each entry has the form "XZDM,JFRYLB,threshold". The first two fields filter
            // JFJSSXX, and the third is compared with the smallest NIAN for that pair. Lookups
            // into ssDict and feeTypeDict throw KeyNotFoundException for a code missing from the
            // dictionaries.
            string[] codeArray = { "10,21,2001.4", "10,10,1992.1", "10,30,1999.11", "10,40,2004.1", "10,50,2005.7" , 
                                           "20,21,2001.4", "20,10,1998.7", "20,30,1999.11", "20,40,2004.1", "20,50,2005.7" ,
                                           "40,21,2004.9", "40,10,2010.1", "40,30,1999.11", "40,40,2004.1", "40,50,2005.7" ,
                                           "40,21,2001.4", "40,10,2010.1", "40,30,1999.11", "40,40,2004.1", "40,50,2005.7" ,
                                           "30,21,2004.9", "30,10,2010.1", "30,30,1999.11", "30,40,2004.1", "30,50,2005.7" ,
                                           "3001,21,2004.9", "3001,10,2009.1", "3001,30,2009.1", "3001,40,2009.1", "3001,50,2009.1" ,
                                           "30,21,2001.4", "30,10,2010.1", "30,30,1999.11", "30,40,2004.1", "30,50,2005.7" ,
                                           "3001,21,2001.4", "3001,10,2009.1", "3001,30,2009.1", "3001,40,2009.1", "3001,50,2009.1"};

            // Problems found in this loop and the next are appended to the error log through
            // DealErrInfoToFile instead of being shown on screen.
            for (int i = 0; i < codeArray.Length; i++)
            {
                string[] temp = codeArray[i].Split(",".ToCharArray());
                object obj = this.dsImportInfo.Tables["JFJSSXX"].Compute("min(nian)", string.Format("XZDM='{0}' AND JFRYLB='{1}'", temp[0], temp[1]));
                if (obj == null)
                {
                    DealErrInfoToFile(string.Format("缴费人员类别为缴费人员类别为'{0}'的'{1}'上下限缴费基数不存在", feeTypeDict[temp[1]], ssDict[temp[0]]));
                }
                else
                {
                    if (Convert.ToInt32(obj) > Convert.ToInt32(temp[2]))
                    {
                        DealErrInfoToFile(string.Format("缴费人员类别为缴费人员类别为'{0}'的'{1}'的'{2}到'{3}'的上下限缴费基数不存在", feeTypeDict[temp[1]], ssDict[temp[0]], temp[2], obj.ToString()));
                    }
                }
            }
            //检查单位缴费比例时间范围是否存在空缺期间
            for (int i = 0; i < codeArray.Length; i++)
            {
                string[] temp = codeArray[i].Split(",".ToCharArray());
                object obj = this.dsImportInfo.Tables["DWJFBL"].Compute("min(QRQ)", string.Format("XZDM='{0}''", temp[0]));
                if (obj == null)
                {
                    DealErrInfoToFile(string.Format("险种为'{0}'的单位缴费比例不存在", ssDict[temp[0]]));
                    continue;
                }
                else
                {
                    if (Convert.ToInt32(obj.ToString().Substring(0, 6)) > Convert.ToInt32(temp[2]))
                    {
                        DealErrInfoToFile(string.Format("险种为'{0}'的'{1}'到'{2}'的单位缴费比例不存在!", ssDict[temp[0]], temp[2], obj.ToString().Substring(0, 6)));
                    }
                }
                // 获取险种类型相同的数据按起始日期升序排列
                DataRow[] rows = this.dsImportInfo.Tables["DWJFBL"].Select(string.Format("XZDM={0}", temp[0]), "QRQ");
                if (rows.Length > 1)
                {
                    DealErrInfoToFile(string.Format("险种为'{0}'的单位缴费比例不存在!", ssDict[temp[0]], temp[2], obj.ToString().Substring(0, 6)));
                }
                for (int j = 0; j < rows.Length; j++)
                {
                    string nextQrq = "";
                    if (j < rows.Length - 1)
                    {
                        nextQrq = rows[j + 1]["QRQ"].ToString().Substring(0, 6);
                    }
                    string dRowZrq = rows[j]["ZRQ"] == null ? "" : rows[j]["ZRQ"].ToString().Substring(0, 6);
                    // 判断存在终止日期为空的情况 并且比较行数应该在此行之前，可以避免数据中存在正常的null终止日期不存在异常
                    if (dRowZrq == "" && j < rows.Length - 1)
                    {
                        for (int k = j + 1; k < rows.Length - 1 - j; k++)
                        {
                            string dKeyQrq = rows[k]["QRQ"].ToString().Substring(0, 6);
                            string dKeyZrq = rows[k]["ZRQ"] == null ? "" : rows[k]["ZRQ"].ToString().Substring(0, 6);
                            if (dKeyZrq == "")
                            {
                                DealErrInfoToFile(string.Format("险种为'{0}'的单位缴费比例在{1}至当前重复!", ssDict[temp[0]], dKeyQrq));
                            }
                            else
                            {
                                DealErrInfoToFile(string.Format("险种为'{0}'的单位缴费比例在{1}至{2}重复!", ssDict[temp[0]], dKeyQrq, dKeyZrq));
                            }
                        }

                    }
                    if (dRowZrq != "" && nextQrq != "")
                    {
                        string iyear = Convert.ToDateTime(dRowZrq).AddMonths(1).ToString();
                        // 如是数据为200405 则找以2004-05-01为起始日期的数据，条件中没有带年月
                        string min = Convert.ToDateTime(nextQrq).AddMonths(-1).ToString();
                        // 判断下一行起始日期的前一月日期是否等于此行终止日期，并且时间类型需要一致  
                        if (min.Equals(dRowZrq))
                        {
                            DealErrInfoToFile(string.Format("险种为'{0}'的单位缴费比例在{1}至{2}不存在!", ssDict[temp[0]], iyear, min));
                        }
                    }
                }
            }
            //检查个人缴费比例时间范围是否存在空缺期间
            for (int i = 0; i < codeArray.Length; i++)
            {
                string[] temp = codeArray[i].Split(",".ToCharArray());
                object obj = this.dsImportInfo.Tables["GRJFBL"].Compute("min(QRQ)", string.Format("XZDM='{0}''", temp[0]));
                if (obj == null)
                {
                    dealErr(this.txtFile, string.Format("险种为'{0}'的个人缴费比例不存在", ssDict[temp[0]]));
                    continue;
                }
                else
                {
                    if (Convert.ToInt32(obj.ToString().Substring(0, 6)) > Convert.ToInt32(temp[2]))
                    {
                        dealErr(this.txtFile, string.Format("险种为'{0}'的'{1}'到'{2}'的个人缴费比例不存在!", ssDict[temp[0]], temp[2], obj.ToString().Substring(0, 6)));
                    }
                }
                // 获取险种类型相同的数据按起始日期升序排列
                DataRow[] rows = this.dsImportInfo.Tables["GRJFBL"].Select(string.Format("XZDM={0}", temp[0]), "QRQ");
                if (rows.Length > 1)
                {
                    dealErr(this.txtFile, string.Format("险种为'{0}'的个人缴费比例不存在!", ssDict[temp[0]], temp[2], obj.ToString().Substring(0, 6)));
                }
                for (int j = 0; j < rows.Length; j++)
                {
                    string nextQrq = "";
                    if (j < rows.Length - 1)
                    {
                        nextQrq = rows[j + 1]["QRQ"].ToString().Substring(0, 6);
                    }
                    string dRowZrq = rows[j]["ZRQ"] == null ? "" : rows[j]["ZRQ"].ToString().Substring(0, 6);
                    // 判断存在终止日期为空的情况 并且比较行数应该在此行之前，可以避免数据中存在正常的null终止日期不存在异常
                    if (dRowZrq == "" && j < rows.Length - 1)
                    {
                        for (int k = j + 1; k < rows.Length - 1 - j; k++)
                        {
                            string dKeyQrq = rows[k]["QRQ"].ToString().Substring(0, 6);
                            string dKeyZrq = rows[k]["ZRQ"] == null ? "" : rows[k]["ZRQ"].ToString().Substring(0, 6);
                            if (dKeyZrq == "")
                            {
                                dealErr(this.txtFile, string.Format("险种为'{0}'的个人缴费比例在{1}至当前重复!", ssDict[temp[0]], dKeyQrq));
                            }
                            else
                            {
                                dealErr(this.txtFile, string.Format("险种为'{0}'的个人缴费比例在{1}至{2}重复!", ssDict[temp[0]], dKeyQrq, dKeyZrq));
                            }
                        }
                    }
                    if (dRowZrq != "" && nextQrq != "")
                    {
                        string iyear = Convert.ToDateTime(dRowZrq).AddMonths(1).ToString();
                        // 如是数据为200405 则找以2004-05-01为起始日期的数据，条件中没有带年月
                        string min = Convert.ToDateTime(nextQrq).AddMonths(-1).ToString();
                        // 判断下一行起始日期的前一月日期是否等于此行终止日期，并且时间类型需要一致  
                        if (min.Equals(dRowZrq))
                        {
                            dealErr(this.txtFile, string.Format("险种为'{0}'的个人缴费比例在{1}至{2}不存在!", ssDict[temp[0]], iyear, min));
                        }
                    }
                }
            }
            //检查划转比例时间范围是否存在空缺期间
            object objH = this.dsImportInfo.Tables["DWHZBL"].Compute("min(RQ)", "");
            if (objH == null)
            {
                dealErr(this.txtFile, string.Format("单位的划转比例不存在!"));
            }
            else
            {
                if (Convert.ToInt32(objH) > 980701)
                {
                    dealErr(this.txtFile, string.Format("单位的划转比例在'{0}'至'{1}之间不存在", "980701", objH.ToString()));
                }
            }
        }
        #endregion 检测时间跨度是否存在空缺期间 CheckDataSpanNull

        #region 检测dataset中数据的合法合理性 CheckDataLogic
        /// <summary>
        /// 检测dataset中数据的合法合理性
        /// </summary>
        /// <param name="dealErr">检测结果提示方法</param>
        /// <returns>结果验证，true：验证成功可以继续</returns>
        protected bool CheckDataLogic(ErrInfoMethond dealErr)
        {
            // Returns false at the first failing check, so only one message is shown per file.
            // Exactly four tables are required, one for each element read in cmdBrowse_Click.
            if (this.dsImportInfo == null || this.dsImportInfo.Tables.Count != 4)
            {
                // One message covers both a null set and a wrong table count. For example, finding
                // only three elements, or having a duplicated element left out, both end here.
                dealErr(this.txtFile, "文件类型不正确或数据为空！");
                //结果验证失败，不可以继续后续处理
                return false;
            }
            if (!this.dsImportInfo.Tables.Contains("JFJSSXX"))
            {
                dealErr(this.txtFile, "没有读取到缴费上下限信息！");
                //结果验证失败，不可以继续后续处理
                return false;
            }
            // Select matches only empty strings. A row whose element is absent holds DBNull, and a
            // comparison with DBNull is not true, so that row is not selected. If no row has a
            // NIAN column at all, the expression cannot be evaluated and Select throws, which
            // reaches the caller.
            if (this.dsImportInfo.Tables["JFJSSXX"].Select("NIAN = '' or JFRYLB = '' or XZDM = ''").Length > 0)
            {
                dealErr(this.txtFile, "缴费上下限信息数据中必填项存在空数据！");
                //结果验证失败，不可以继续后续处理
                return false;
            }
            if (!this.dsImportInfo.Tables.Contains("DWJFBL"))
            {
                dealErr(this.txtFile, "没有读取到单位缴费比例信息！");
                //结果验证失败，不可以继续后续处理
                return false;
            }
            // QRQ and XZDM are required in every DWJFBL row. JFRYLB is checked separately below.
            if (this.dsImportInfo.Tables["DWJFBL"].Select("XZDM = '' or QRQ = ''").Length > 0)
            {
                dealErr(this.txtFile, "单位缴费比例数据中必填项存在空数据！");
                //结果验证失败，不可以继续后续处理
                return false;
            }
            // JFRYLB may be empty only when XZDM is '30' or '50'. For every other code it is
            // required.
            if (this.dsImportInfo.Tables["DWJFBL"].Select("JFRYLB = '' AND XZDM NOT IN('30','50')").Length > 0)
            {
                dealErr(this.txtFile,  "单位缴费比例数据中必填项存在空数据！");
                //结果验证失败，不可以继续后续处理
                return false;
            }
            if (!this.dsImportInfo.Tables.Contains("GRJFBL"))
            {
                dealErr(this.txtFile, "没有读取到个人缴费比例信息！");
                //结果验证失败，不可以继续后续处理
                return false;
            }
            // GRJFBL has no JFRYLB requirement, and its column lists contain no JFRYLB either.
            if (this.dsImportInfo.Tables["GRJFBL"].Select("XZDM = '' or QRQ = ''").Length > 0)
            {
                dealErr(this.txtFile, "个人缴费比例数据中必填项存在空数据！");
                //结果验证失败，不可以继续后续处理
                return false;
            }
            if (!this.dsImportInfo.Tables.Contains("DWHZBL"))
            {
                dealErr(this.txtFile, "没有读取到单位划转比例信息！");
                //结果验证失败，不可以继续后续处理
                return false;
            }
            // For DWHZBL, both RQ and HZBL must be non-empty. These are the two columns its lists
            // rename to DATE and SCALE.
            if (this.dsImportInfo.Tables["DWHZBL"].Select("RQ = '' or HZBL = ''").Length > 0)
            {
                dealErr(this.txtFile, "单位划转比例数据中必填项存在空数据！");
                //结果验证失败，不可以继续后续处理
                return false;
            }

            //结果验证成功，可以继续后续处理
            return true;
        }
        #endregion 检测dataset中数据的合法合理性 CheckDataLogic

        #region 导入、退出、清屏事件
        private void cmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// On success the form is cleared and the data dropped. On failure the data stays loaded so
        /// the import can be retried. The facade's result message is shown in the log either way.
        /// </summary>
        private void cmdImport_Click(object sender, System.EventArgs e)
        {
            // dsImportInfo is non-null only after a browse that passed validation and before any
            // clear or successful import. This test is therefore what keeps unvalidated data from
            // being submitted.
            if (this.dsImportInfo != null)
            {
                string resultMessage = string.Empty;
                // The set handed over carries the translated table names and the added SSTYPENAME
                // and FEEPSNTYPENAME columns. The facade decides what it stores from it.
                if (this.lateFeeFacade.ImportLateFeeParamData(this.dsImportInfo, out resultMessage))
                {
                    System.Windows.Forms.MessageBox.Show(this, "导入成功！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // Clearing drops dsImportInfo, so a second click reports that there is nothing
                    // to import instead of sending the same data again.
                    this.ClearForm();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, "导入失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                // Set after ClearForm, so the clear on success does not wipe the result text.
                this.txtLog.Text = resultMessage;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, "没有要导入的数据，请选择文件后重试！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        // 定位出错的控件并弹出错误提示
        protected virtual void DealErrInfo(System.Windows.Forms.Control c, string errMsg)
        {
            // Focus comes first so the user can see which field the message refers to. Combos are
            // cleared, and text inputs have their text selected so it can be overwritten.
            c.Focus();
            // The combo and text-input checks are separate ifs. A control that matches neither is
            // only focused before the message appears.
            if (c is C1.Win.C1List.C1Combo)
            {
                ControlCommon.ClearCombo(c as C1.Win.C1List.C1Combo);
            }
            if (c is C1.Win.C1Input.C1TextBox || c is C1.Win.C1Input.C1DateEdit || c is C1.Win.C1Input.C1NumericEdit || c is System.Windows.Forms.TextBox)
            {
                ControlCommon.SelectAllText(c);
            }
            // Shown without an owner or caption; the text is errMsg exactly.
            System.Windows.Forms.MessageBox.Show(errMsg);
        }

        // 记录导入过程中的错误信息到日志文件中,错误文件存放的位置 c:\\errlog err.log
        protected virtual void DealErrInfoToFile(string errMsg)
        {
            // Creates the folder and file on demand and appends one line per call.
            // Encoding.Default is the system's ANSI code page. The file is opened and closed on
            // every call.
            if (!Directory.Exists("c:\\errlog\\"))
            {
                // CreateDirectory also succeeds if the folder appeared between the check above and
                // this call.
                Directory.CreateDirectory("c:\\errlog\\");
            }
            //引用写入器
            //err.log如果不存在会创建  true:代表如果存在既不覆盖也不创建，只是接着后面写
            StreamWriter sw = new StreamWriter("c:\\errlog\\err.log", true, Encoding.Default);
            sw.WriteLine(errMsg);
            sw.Flush();
            sw.Close();
        }

        private void cmdClear_Click(object sender, System.EventArgs e)
        {
            // After this, Import reports nothing to import, because the data reference is cleared.
            this.dsImportInfo = null;
            // Unlike ClearForm, this does not call SetGridCountInfo, so the count boxes show
            // whatever ControlCommon.ClearForm leaves in them.
            ControlCommon.ClearForm(this);
        }
        #endregion 导入、退出、清屏事件

        #region 窗体加载
        private void ImportBaseTemplate_Load(object sender, System.EventArgs e)
        {
            // ClearForm runs before the dictionaries arrive, so the form starts empty even if a
            // facade call below throws.
            this.ClearForm();
            // The table names requested here must include those looked up by name in
            // cmdBrowse_Click. DataSet table lookup ignores case unless two names differ only by
            // case, so "d_sstype" also finds D_SSTYPE.
            this.dsDictionary = this.lateFeeFacade.GetDictionaryExtension("D_SSTYPE,D_FEEPSNTYPE,D_FEEPSNTYPE_SX");
            // The convert table is fetched by a separate call from the dictionary request above.
            DataTable convertTable = this.lateFeeFacade.GetFeePsnTypeConvertTable();
            // The name is set on the returned table before copying, so the copy carries
            // FEEPSNTYPECONVERT into dsDictionary.
            convertTable.TableName = "FEEPSNTYPECONVERT";
            // A copy is added so the dictionary set owns its own table whether or not the returned
            // table already belongs to another DataSet.
            this.dsDictionary.Tables.Add(convertTable.Copy());
        }
        #endregion

        #region 释放资源 Dispose
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose call, not when the finalizer
            // runs.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // The base Form then releases its window handle and child controls.
            base.Dispose(disposing);
        }
        #endregion 释放资源 Dispose

        #region 视图窗体生成的代码
        /// <summary>
        /// 本方法中的代码由视图窗体设计器生成,请不要手动修改
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportBaseTemplate));
            this.groupFile = new System.Windows.Forms.GroupBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.txtFile = new C1.Win.C1Input.C1TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdImport = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabFeeLimitPage = new System.Windows.Forms.TabPage();
            this.panelCorpFlex = new System.Windows.Forms.Panel();
            this.gridLimit = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.paneCountCorp = new System.Windows.Forms.Panel();
            this.txtLimitRowsCount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabCorpScalePage = new System.Windows.Forms.TabPage();
            this.gridCorpScale = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtCorpScaleRowsCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPsnScalePage = new System.Windows.Forms.TabPage();
            this.gridPsnScale = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtPsnScaleRowsCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabCorpTransferScale = new System.Windows.Forms.TabPage();
            this.gridCorpTransferScale = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtCorpTransferScaleRowsCount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupLog = new System.Windows.Forms.GroupBox();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.groupFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).BeginInit();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabFeeLimitPage.SuspendLayout();
            this.panelCorpFlex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLimit)).BeginInit();
            this.paneCountCorp.SuspendLayout();
            this.tabCorpScalePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCorpScale)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabPsnScalePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPsnScale)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabCorpTransferScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCorpTransferScale)).BeginInit();
            this.panel4.SuspendLayout();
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
            this.groupFile.Size = new System.Drawing.Size(699, 47);
            this.groupFile.TabIndex = 1;
            this.groupFile.TabStop = false;
            this.groupFile.Text = "选择要导入的文件";
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowse.Location = new System.Drawing.Point(599, 13);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(86, 28);
            this.cmdBrowse.TabIndex = 1;
            this.cmdBrowse.Text = "浏览[&B]";
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // txtFile
            // 
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFile.Location = new System.Drawing.Point(21, 17);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(572, 21);
            this.txtFile.TabIndex = 0;
            this.txtFile.Tag = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdClear);
            this.panel1.Controls.Add(this.cmdExit);
            this.panel1.Controls.Add(this.cmdImport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 447);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(699, 44);
            this.panel1.TabIndex = 3;
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(417, 8);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(86, 28);
            this.cmdClear.TabIndex = 0;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(593, 8);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(86, 28);
            this.cmdExit.TabIndex = 2;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdImport
            // 
            this.cmdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdImport.Location = new System.Drawing.Point(505, 8);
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
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupLog);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(699, 400);
            this.splitContainer1.SplitterDistance = 276;
            this.splitContainer1.TabIndex = 4;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabFeeLimitPage);
            this.tabControl1.Controls.Add(this.tabCorpScalePage);
            this.tabControl1.Controls.Add(this.tabPsnScalePage);
            this.tabControl1.Controls.Add(this.tabCorpTransferScale);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(693, 270);
            this.tabControl1.TabIndex = 0;
            // 
            // tabFeeLimitPage
            // 
            this.tabFeeLimitPage.Controls.Add(this.panelCorpFlex);
            this.tabFeeLimitPage.Controls.Add(this.paneCountCorp);
            this.tabFeeLimitPage.Location = new System.Drawing.Point(4, 21);
            this.tabFeeLimitPage.Name = "tabFeeLimitPage";
            this.tabFeeLimitPage.Size = new System.Drawing.Size(685, 245);
            this.tabFeeLimitPage.TabIndex = 0;
            this.tabFeeLimitPage.Text = "缴费基数上下限信息";
            this.tabFeeLimitPage.UseVisualStyleBackColor = true;
            // 
            // panelCorpFlex
            // 
            this.panelCorpFlex.Controls.Add(this.gridLimit);
            this.panelCorpFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCorpFlex.Location = new System.Drawing.Point(0, 0);
            this.panelCorpFlex.Name = "panelCorpFlex";
            this.panelCorpFlex.Size = new System.Drawing.Size(685, 215);
            this.panelCorpFlex.TabIndex = 9;
            // 
            // gridLimit
            // 
            this.gridLimit.AutoClipboard = true;
            this.gridLimit.AutoGenerateColumns = false;
            this.gridLimit.ColumnInfo = resources.GetString("gridLimit.ColumnInfo");
            this.gridLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLimit.Location = new System.Drawing.Point(0, 0);
            this.gridLimit.Name = "gridLimit";
            this.gridLimit.Rows.Count = 1;
            this.gridLimit.Rows.DefaultSize = 18;
            this.gridLimit.Size = new System.Drawing.Size(685, 215);
            this.gridLimit.TabIndex = 0;
            // 
            // paneCountCorp
            // 
            this.paneCountCorp.Controls.Add(this.txtLimitRowsCount);
            this.paneCountCorp.Controls.Add(this.label3);
            this.paneCountCorp.Controls.Add(this.label5);
            this.paneCountCorp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paneCountCorp.Location = new System.Drawing.Point(0, 215);
            this.paneCountCorp.Name = "paneCountCorp";
            this.paneCountCorp.Size = new System.Drawing.Size(685, 30);
            this.paneCountCorp.TabIndex = 0;
            // 
            // txtLimitRowsCount
            // 
            this.txtLimitRowsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtLimitRowsCount.BackColor = System.Drawing.SystemColors.Window;
            this.txtLimitRowsCount.ForeColor = System.Drawing.Color.Red;
            this.txtLimitRowsCount.Location = new System.Drawing.Point(33, 4);
            this.txtLimitRowsCount.Name = "txtLimitRowsCount";
            this.txtLimitRowsCount.ReadOnly = true;
            this.txtLimitRowsCount.Size = new System.Drawing.Size(66, 21);
            this.txtLimitRowsCount.TabIndex = 1;
            this.txtLimitRowsCount.TabStop = false;
            this.txtLimitRowsCount.Text = "0";
            this.txtLimitRowsCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.label3.Text = "个记录";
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
            // tabCorpScalePage
            // 
            this.tabCorpScalePage.Controls.Add(this.gridCorpScale);
            this.tabCorpScalePage.Controls.Add(this.panel2);
            this.tabCorpScalePage.Location = new System.Drawing.Point(4, 21);
            this.tabCorpScalePage.Name = "tabCorpScalePage";
            this.tabCorpScalePage.Size = new System.Drawing.Size(685, 245);
            this.tabCorpScalePage.TabIndex = 1;
            this.tabCorpScalePage.Text = "单位缴费比例";
            this.tabCorpScalePage.UseVisualStyleBackColor = true;
            // 
            // gridCorpScale
            // 
            this.gridCorpScale.AutoClipboard = true;
            this.gridCorpScale.AutoGenerateColumns = false;
            this.gridCorpScale.ColumnInfo = resources.GetString("gridCorpScale.ColumnInfo");
            this.gridCorpScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCorpScale.Location = new System.Drawing.Point(0, 0);
            this.gridCorpScale.Name = "gridCorpScale";
            this.gridCorpScale.Rows.Count = 1;
            this.gridCorpScale.Rows.DefaultSize = 18;
            this.gridCorpScale.Size = new System.Drawing.Size(685, 215);
            this.gridCorpScale.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtCorpScaleRowsCount);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 215);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(685, 30);
            this.panel2.TabIndex = 1;
            // 
            // txtCorpScaleRowsCount
            // 
            this.txtCorpScaleRowsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCorpScaleRowsCount.BackColor = System.Drawing.SystemColors.Window;
            this.txtCorpScaleRowsCount.ForeColor = System.Drawing.Color.Red;
            this.txtCorpScaleRowsCount.Location = new System.Drawing.Point(33, 4);
            this.txtCorpScaleRowsCount.Name = "txtCorpScaleRowsCount";
            this.txtCorpScaleRowsCount.ReadOnly = true;
            this.txtCorpScaleRowsCount.Size = new System.Drawing.Size(66, 21);
            this.txtCorpScaleRowsCount.TabIndex = 1;
            this.txtCorpScaleRowsCount.TabStop = false;
            this.txtCorpScaleRowsCount.Text = "0";
            this.txtCorpScaleRowsCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(105, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "个记录";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(10, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "共";
            // 
            // tabPsnScalePage
            // 
            this.tabPsnScalePage.Controls.Add(this.gridPsnScale);
            this.tabPsnScalePage.Controls.Add(this.panel3);
            this.tabPsnScalePage.Location = new System.Drawing.Point(4, 21);
            this.tabPsnScalePage.Name = "tabPsnScalePage";
            this.tabPsnScalePage.Size = new System.Drawing.Size(685, 245);
            this.tabPsnScalePage.TabIndex = 2;
            this.tabPsnScalePage.Text = "个人缴费比例";
            this.tabPsnScalePage.UseVisualStyleBackColor = true;
            // 
            // gridPsnScale
            // 
            this.gridPsnScale.AutoClipboard = true;
            this.gridPsnScale.AutoGenerateColumns = false;
            this.gridPsnScale.ColumnInfo = resources.GetString("gridPsnScale.ColumnInfo");
            this.gridPsnScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPsnScale.Location = new System.Drawing.Point(0, 0);
            this.gridPsnScale.Name = "gridPsnScale";
            this.gridPsnScale.Rows.Count = 1;
            this.gridPsnScale.Rows.DefaultSize = 18;
            this.gridPsnScale.Size = new System.Drawing.Size(685, 215);
            this.gridPsnScale.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtPsnScaleRowsCount);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 215);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(685, 30);
            this.panel3.TabIndex = 1;
            // 
            // txtPsnScaleRowsCount
            // 
            this.txtPsnScaleRowsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPsnScaleRowsCount.BackColor = System.Drawing.SystemColors.Window;
            this.txtPsnScaleRowsCount.ForeColor = System.Drawing.Color.Red;
            this.txtPsnScaleRowsCount.Location = new System.Drawing.Point(33, 4);
            this.txtPsnScaleRowsCount.Name = "txtPsnScaleRowsCount";
            this.txtPsnScaleRowsCount.ReadOnly = true;
            this.txtPsnScaleRowsCount.Size = new System.Drawing.Size(66, 21);
            this.txtPsnScaleRowsCount.TabIndex = 1;
            this.txtPsnScaleRowsCount.TabStop = false;
            this.txtPsnScaleRowsCount.Text = "0";
            this.txtPsnScaleRowsCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(105, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "个记录";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(10, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "共";
            // 
            // tabCorpTransferScale
            // 
            this.tabCorpTransferScale.Controls.Add(this.gridCorpTransferScale);
            this.tabCorpTransferScale.Controls.Add(this.panel4);
            this.tabCorpTransferScale.Location = new System.Drawing.Point(4, 21);
            this.tabCorpTransferScale.Name = "tabCorpTransferScale";
            this.tabCorpTransferScale.Size = new System.Drawing.Size(685, 245);
            this.tabCorpTransferScale.TabIndex = 3;
            this.tabCorpTransferScale.Text = "单位划转比例";
            this.tabCorpTransferScale.UseVisualStyleBackColor = true;
            // 
            // gridCorpTransferScale
            // 
            this.gridCorpTransferScale.AutoClipboard = true;
            this.gridCorpTransferScale.AutoGenerateColumns = false;
            this.gridCorpTransferScale.ColumnInfo = resources.GetString("gridCorpTransferScale.ColumnInfo");
            this.gridCorpTransferScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCorpTransferScale.Location = new System.Drawing.Point(0, 0);
            this.gridCorpTransferScale.Name = "gridCorpTransferScale";
            this.gridCorpTransferScale.Rows.Count = 1;
            this.gridCorpTransferScale.Rows.DefaultSize = 18;
            this.gridCorpTransferScale.Size = new System.Drawing.Size(685, 215);
            this.gridCorpTransferScale.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtCorpTransferScaleRowsCount);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 215);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(685, 30);
            this.panel4.TabIndex = 1;
            // 
            // txtCorpTransferScaleRowsCount
            // 
            this.txtCorpTransferScaleRowsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCorpTransferScaleRowsCount.BackColor = System.Drawing.SystemColors.Window;
            this.txtCorpTransferScaleRowsCount.ForeColor = System.Drawing.Color.Red;
            this.txtCorpTransferScaleRowsCount.Location = new System.Drawing.Point(33, 4);
            this.txtCorpTransferScaleRowsCount.Name = "txtCorpTransferScaleRowsCount";
            this.txtCorpTransferScaleRowsCount.ReadOnly = true;
            this.txtCorpTransferScaleRowsCount.Size = new System.Drawing.Size(66, 21);
            this.txtCorpTransferScaleRowsCount.TabIndex = 1;
            this.txtCorpTransferScaleRowsCount.TabStop = false;
            this.txtCorpTransferScaleRowsCount.Text = "0";
            this.txtCorpTransferScaleRowsCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(105, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "个记录";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(10, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "共";
            // 
            // groupLog
            // 
            this.groupLog.Controls.Add(this.txtLog);
            this.groupLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupLog.Location = new System.Drawing.Point(3, 3);
            this.groupLog.Name = "groupLog";
            this.groupLog.Size = new System.Drawing.Size(693, 114);
            this.groupLog.TabIndex = 4;
            this.groupLog.TabStop = false;
            this.groupLog.Text = "日志";
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(3, 17);
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.Size = new System.Drawing.Size(687, 94);
            this.txtLog.TabIndex = 2;
            this.txtLog.Text = "";
            // 
            // ImportBaseTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 491);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupFile);
            this.Name = "ImportBaseTemplate";
            this.Text = "导入数据";
            this.Load += new System.EventHandler(this.ImportBaseTemplate_Load);
            this.groupFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).EndInit();
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabFeeLimitPage.ResumeLayout(false);
            this.panelCorpFlex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLimit)).EndInit();
            this.paneCountCorp.ResumeLayout(false);
            this.paneCountCorp.PerformLayout();
            this.tabCorpScalePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCorpScale)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPsnScalePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPsnScale)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabCorpTransferScale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCorpTransferScale)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupLog.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion 视图窗体生成的代码
    }
}
