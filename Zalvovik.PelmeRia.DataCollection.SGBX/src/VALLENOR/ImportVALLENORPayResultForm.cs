/*
 * A Windows Forms dialog that loads a pair of returned text files, a payment file and a refusal
 * file, into two read-only grids, then copies the grid rows into two DataTables and hands them to
 * the exchange facade for saving. The caller sets VALLENORType before showing the form: the
 * property sets the title, and Load uses the same value to caption a column and attach
 * code-to-name maps. Browsing for either file clears both grids, loads the chosen file with
 * prompts, then derives the partner file's path from its name and loads that one silently. Import
 * checks that both file names carry the same unit code prefix, and that this code matches the
 * operator's unit, before building and sending the DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    /// <summary>
    /// 工伤/生育支付信息回盘导入
    /// </summary>
    public class ImportVALLENORPayResultForm : Form
    {
        /// <summary>
        /// Holds a VALLENORTypeEnum member as its integer written in decimal text, not as its name.
        /// ShowPayInfo calls Equals on it, so it must be set through VALLENORType before any file
        /// is browsed. A null value would throw there.
        /// </summary>
        private string _VALLENORType;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnBrowsePayFile;
        private System.Windows.Forms.Panel panelBtn;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.TabControl tabCTtlInfo;
        private System.Windows.Forms.TabPage tabZFXX;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridZFInfo;
        private System.Windows.Forms.TabPage tabJFXX;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridJFInfo;
        private System.Windows.Forms.Button btnBrowseRefuseFile;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtRefuseFile;
        private System.Windows.Forms.RichTextBox txtLog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtPayFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;

        #region 控件创建
        /// <summary>
        /// Shown around the slow steps in Load and btnImport_Click, and hidden in their finally
        /// blocks.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// Supplies the medical-type dictionary in Load and performs the database import in
        /// btnImport_Click.
        /// </summary>
        private VALLENORExchangeFacade VALLENORExchange = new VALLENORExchangeFacade();
        /// <summary>
        /// Used only by IsCanImport to check a file's unit code against the operator's unit.
        /// </summary>
        private CommonFacade commonFacade = new CommonFacade();
        /// <summary>
        /// 用于设计器创建的构造函数
        /// </summary>
        public ImportVALLENORPayResultForm()
        {
            // Builds the controls, wires the Load and click handlers, and loads each grid's column
            // layout from resources. The column names used in Load and btnImport_Click come from
            // that layout.
            InitializeComponent();
        }

        /// <summary>
        /// 显示什么类型的信息工伤or生育
        /// </summary>
        public string VALLENORType
        {
            // Setting this property also sets the window title. It must be set before the form
            // loads, because Load reads _VALLENORType to pick the column caption.
            get { return _VALLENORType; }
            set
            {
                _VALLENORType = value;
                // The comparison is against the enum member's integer text. Assigning the member
                // name, such as "GS", falls through to the exception.
                if (_VALLENORType.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()))
                {
                    this.Text = "工伤支付信息回盘";
                }
                else if (_VALLENORType.Equals(Convert.ToInt32(VALLENORTypeEnum.SY).ToString()))
                {
                    this.Text = "生育支付信息回盘";
                }
                else
                {
                    // Only the numeric values of 工伤医疗 and 生育医疗 are accepted. Any other value
                    // throws and leaves the title unchanged, though the field has already been
                    // assigned.
                    throw new ArgumentOutOfRangeException("参数值GSSYType超出范围");
                }
            }
        }

        #endregion


        #region 主仿录信息

        /// <summary>
        /// Loads one returned file into the given grid. The type is "ZF" for the payment file or
        /// "JF" for the refusal file. When isMessageBox is false, no prompt is shown and a failed
        /// check does not return early. The paired file is loaded that way.
        /// </summary>
        private void ShowPayInfo(string sFilePath, string type, C1.Win.C1FlexGrid.C1FlexGrid c1Grid, bool isMessageBox = true)
        {
            // Used only as the file's display label in prompts. sExchangeFileName is the suffix
            // the chosen path must end with.
            string sFileName = "";
            string sExchangeFileName = "";
            string FileSSN = "";

            // A type other than ZF or JF leaves sExchangeFileName empty. A non-empty path then
            // never matches the suffix check, and nothing is loaded.
            if (type.ToUpper() == "ZF")
            {
                // The agreed name is the enum member name plus the fixed tail. For example, "GS" +
                // "ZFMX.TXT" gives "GSZFMX.TXT", which is 10 characters long. That length is why
                // the check below compares exactly the last 10 characters of the path.
                sExchangeFileName = (_VALLENORType.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString())?VALLENORTypeEnum.GS.ToString():VALLENORTypeEnum.SY.ToString()) + "ZFMX.TXT";//约定文件名
                sFileName = "支付信息文件";
            }
            else if (type.ToUpper() == "JF")
            {
                sExchangeFileName = (_VALLENORType.Equals(Convert.ToInt32(VALLENORTypeEnum.GS).ToString()) ? VALLENORTypeEnum.GS.ToString() : VALLENORTypeEnum.SY.ToString()) + "JFMX.TXT";
                sFileName = "拒付信息文件";
            }

            // An empty path, as after a cancelled dialog, skips all loading and only refreshes the
            // row counts in the log.
            if (sFilePath.Length > 0)
            {
                // The unit code is the part of the file name before the first underscore. A name
                // without an underscore yields the whole file name.
                FileSSN = Path.GetFileName(sFilePath).Split('_')[0];
                //对比文件中的单位是否和客户端的单位一致
                if (!this.IsCanImport(FileSSN, Convert.ToInt64(OperatorInfo.CorpSn)))
                {//提示不能导入
                    // Only the prompting call returns here. A silent call continues to the
                    // file-name check even when the unit check fails.
                    if (isMessageBox)
                    {
                        MessageBox.Show(this, "您要导入的" + sFileName + "不是本单位的，请重新选择" + sFileName, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // Compares the last 10 characters of the path, upper-cased, with the agreed file
                // name built above. Any other file is rejected.
                if (sFilePath.Substring(sFilePath.Length - 10, 10).ToUpper().Equals(sExchangeFileName))
                {
                    // This check is reached only after the name suffix matched, so a correctly
                    // named path that does not exist gets its own prompt.
                    if (File.Exists(sFilePath))
                    {
                        // Columns are separated by '|' and rows by '\r'. The file is read as
                        // GB2312.
                        c1Grid.ClipSeparators = @"|" + "\r" + "";
                        c1Grid.LoadGrid(sFilePath, C1.Win.C1FlexGrid.FileFormatEnum.TextCustom, C1.Win.C1FlexGrid.FileFlags.None, System.Text.Encoding.GetEncoding("GB2312"));
                        //删除第一行(标题行)
                        c1Grid.RemoveItem(1);
                    }
                    else
                    {
                        if (isMessageBox)
                        {
                            MessageBox.Show(this, "您选择的" + sFileName + "不存在，请重新选择！", "提示", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
                else
                {
                    if (isMessageBox)
                    {
                        MessageBox.Show(this, "您选择的不是" + sFileName + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }

            // One header row is assumed in each grid, so a grid holding only its header reports 0.
            this.txtLog.Text = "共有" + Convert.ToString(this.c1FlexGridZFInfo.Rows.Count - 1) + "条支付信息,"
                               + Convert.ToString(this.c1FlexGridJFInfo.Rows.Count - 1) + "条拒付信息";

        }

        /// <summary>
        /// 判断导入的文件是否属于本单位
        /// </summary>
        /// <param name="sFileSSN">文件名中的单位编码</param>
        /// <param name="operatorCorpSN">当前操作员所在单位</param>
        /// <returns></returns>
        private bool IsCanImport(string sFileSSN, long operatorCorpSN)
        {
            // Passes the unit code from the file name and the operator's unit number to
            // CommonFacade.IsExistCorp, and returns its answer unchanged. The caller converts
            // OperatorInfo.CorpSn with Convert.ToInt64, so a non-numeric value throws
            // FormatException before this call is made.
            return this.commonFacade.IsExistCorp(sFileSSN, operatorCorpSN);
        }
        #endregion

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing leaves any loaded but unimported rows unsaved.
            this.Close();
        }

        private void btnBrowsePayFile_Click(object sender, EventArgs e)
        {
            string sPayFileName;
            string sRefuseFileName;

            // A fresh dialog is created on each click. RestoreDirectory puts the process's current
            // directory back after the dialog closes.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Filter = @"Text (*.txt)|*.txt";
            // If the dialog is cancelled, FileName is empty. ShowPayInfo then loads nothing, and
            // the pairing step below is skipped.
            openFileDialog1.ShowDialog();
            this.txtPayFile.Text = openFileDialog1.FileName;
            // Both grids are cleared before reloading, so a previous pair of files never mixes
            // with the new selection.
            ClearGrid();
            // The user's own choice is loaded with prompts, so a wrong unit, name or missing file
            // is reported and loading stops.
            ShowPayInfo(this.txtPayFile.Text, "ZF", this.c1FlexGridZFInfo,true);
            //根据支付文件名取同目录下同时间的拒付文件
            if (this.txtPayFile.Text != "")
            {
                // Drops the last 8 characters ("ZFMX.txt") and appends "JFMX.txt", so a file named
                // X_ZFMX.txt pairs with X_JFMX.txt in the same folder.
                sRefuseFileName = this.txtPayFile.Text.Substring(0, this.txtPayFile.Text.Length - 8) + "JFMX.txt";
                // Despite its name, sPayFileName receives the file-name part of the derived
                // refusal path. It is checked only for being non-empty before that path is shown
                // and loaded.
                sPayFileName = Path.GetFileName(sRefuseFileName);
                if (sPayFileName != "")
                {
                    this.txtRefuseFile.Text = sRefuseFileName;
                    // Loaded silently: if the derived refusal file is absent or fails a check, no
                    // prompt appears and its grid stays empty. The text box still shows the
                    // derived path.
                    ShowPayInfo(this.txtRefuseFile.Text, "JF", this.c1FlexGridJFInfo, false);
                }
            }

        }

        /// <summary>
        /// Mirror of btnBrowsePayFile_Click with the roles swapped. The refusal file is loaded with
        /// prompts, and the derived payment file is loaded silently.
        /// </summary>
        private void btnBrowseRefuseFile_Click(object sender, EventArgs e)
        {
            string sRefuseFileName = "";
            string sPayFileName = "";

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Filter = @"Text (*.txt)|*.txt";
            openFileDialog1.ShowDialog();
            this.txtRefuseFile.Text = openFileDialog1.FileName;
            ClearGrid();
            // The refusal grid is filled first. Its count in the log is refreshed again when the
            // silent payment load below finishes.
            ShowPayInfo(this.txtRefuseFile.Text, "JF", c1FlexGridJFInfo,true);
            //根据拒付文件名取同目录下同时间的支付文件
            if (this.txtRefuseFile.Text != "")
            {
                // This mirrors the payment browse. It drops "JFMX.txt" (8 characters) and appends
                // "ZFMX.txt" to find the paired payment file.
                sPayFileName = this.txtRefuseFile.Text.Substring(0, this.txtRefuseFile.Text.Length - 8) + "ZFMX.txt";
                // As in the payment browse, this variable holds the derived partner's file-name
                // part, here the payment file's. It is used only for the non-empty check.
                sRefuseFileName = Path.GetFileName(sPayFileName);
                if (sRefuseFileName != "")
                {
                    this.txtPayFile.Text = sPayFileName;
                    ShowPayInfo(this.txtPayFile.Text, "ZF", c1FlexGridZFInfo, false);
                }
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // sFileSSN1 comes from the payment file name and sFileSSN2 from the refusal file name.
            // sFileSSN is the code compared with the operator's unit.
            string sFileSSN="";
            string sFileSSN1 = "";
            string sFileSSN2 = "";

            string sErrMsg = "";

            // Filled inside the try block with the payment table and then the refusal table, and
            // passed whole to the facade.
            DataSet importData = new DataSet();

            // Nothing is imported when both grids hold only their fixed header rows.
            if (c1FlexGridZFInfo.Rows.Count == c1FlexGridZFInfo.Rows.Fixed && c1FlexGridJFInfo.Rows.Count == c1FlexGridJFInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要导入的数据，请先选择医保支付/拒付信息回盘文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The unit codes are taken from the text boxes, not from the grids. A path shown in a
            // text box counts even if its file failed to load.
            if (txtPayFile.Text != "")
            {
                sFileSSN1 = Path.GetFileName(txtPayFile.Text).Split('_')[0];
                sFileSSN = sFileSSN1;
            }
            if (this.txtRefuseFile.Text != "")
            {
                //获取文件名的单位编码
                sFileSSN2 = Path.GetFileName(txtRefuseFile.Text).Split('_')[0];
                // When both files are chosen, the refusal file's code is used. The check above has
                // already made both codes equal.
                sFileSSN = sFileSSN2;
            }
            // The payment and refusal files must carry the same unit code. If only one file is
            // chosen, the other code stays empty, this comparison fails and the import stops.
            if (!sFileSSN2.Equals(sFileSSN1))
            {
                MessageBox.Show(this, "支付文件与拒付文件分别属于不同单位，无法导入，请重新指定回盘文件！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // This is reached only when both codes are equal, so it fires when both text boxes are
            // empty.
            if (sFileSSN1 == "" && sFileSSN2 == "")
            {
                MessageBox.Show(this, "请选择医保支付/拒付信息回盘文件！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //校验选择的回盘文件是否属于当前操作员所在单位
            if (OperatorInfo.CorpSn != "-1" && sFileSSN != OperatorInfo.SSN)
            {
                MessageBox.Show(this, "选择的回盘文件不是当前操作员所在单位的回盘文件，请重新指定回盘文件！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // No catch is used here. An exception from building the tables or from the facade
            // propagates out of the click handler, but the finally block still hides the wait
            // window and restores the cursor.
            try
            {
                waitWindow.Show("正在导入医保回盘信息，请稍候......");

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange.VALLENORYbHuipanInfoImport importVALLENORYbHuipanInfo = new VALLENORYbHuipanInfoImport();
                // The builder returns an empty table that already has the columns filled below.
                // Each row is copied cell by cell as text.
                DataTable huipanInfoChargePayData = importVALLENORYbHuipanInfo.BuildVALLENORYbHuipanInfoImport_ChargePay_Datable(); 

                // Starts at Rows.Fixed so header rows are not copied. Each cell must exist under
                // these column names, or the lookup fails.
                for (int i = c1FlexGridZFInfo.Rows.Fixed; i < c1FlexGridZFInfo.Rows.Count; i++)
                {
                    DataRow row = huipanInfoChargePayData.NewRow();
                    row["MC_CHARGE_NO"] = c1FlexGridZFInfo[i, "MC_CHARGE_NO"].ToString();
                    row["NAME"] = c1FlexGridZFInfo[i, "NAME"].ToString();
                    row["IDCARD"] = c1FlexGridZFInfo[i, "IDCARD"].ToString();
                    row["CHARGE_TYPE"] = c1FlexGridZFInfo[i, "CHARGE_TYPE"].ToString();
                    row["FEE_DATE"] = c1FlexGridZFInfo[i, "FEE_DATE"].ToString();
                    row["Inh_In_Date"] = c1FlexGridZFInfo[i, "Inh_In_Date"].ToString();
                    row["Inh_Out_Date"] = c1FlexGridZFInfo[i, "Inh_Out_Date"].ToString();                   
                    row["MI_NAME"] = c1FlexGridZFInfo[i, "MI_NAME"].ToString();
                    row["Pay_Date"] = c1FlexGridZFInfo[i, "Pay_Date"].ToString();
                    row["FEE_AMNT"] = c1FlexGridZFInfo[i, "FEE_AMNT"].ToString();
                    row["TCZFJE"] = c1FlexGridZFInfo[i, "TCZFJE"].ToString();
                    row["JFJE"] = c1FlexGridZFInfo[i, "JFJE"].ToString();
                    row["GRFDJE"] = c1FlexGridZFInfo[i, "GRFDJE"].ToString();
                    row["ZFDX"] = c1FlexGridZFInfo[i, "ZFDX"].ToString();
                    huipanInfoChargePayData.Rows.Add(row);
                }

                // A second builder instance supplies the refusal table, which has only four
                // columns.
                VALLENORYbHuipanInfoImport importVALLENORYbHuipanInfo2 = new VALLENORYbHuipanInfoImport();
                DataTable huipanInfoRefusePayData = importVALLENORYbHuipanInfo2.BuildVALLENORYbHuipanInfoImport_RefusePay_Datable();

                for (int i = c1FlexGridJFInfo.Rows.Fixed; i < c1FlexGridJFInfo.Rows.Count; i++)
                {
                    DataRow row = huipanInfoRefusePayData.NewRow();
                    row["EXCHANGEID"] = c1FlexGridJFInfo[i, "EXCHANGEID"].ToString();
                    row["ITEMNAME"] = c1FlexGridJFInfo[i, "ITEMNAME"].ToString();
                    row["SUM"] = c1FlexGridJFInfo[i, "SUM"].ToString();
                    row["REASON"] = c1FlexGridJFInfo[i, "REASON"].ToString();
                    huipanInfoRefusePayData.Rows.Add(row);
                }

                // The tables are added to importData in this order, payment first and refusal
                // second.
                importData.Tables.Add(huipanInfoChargePayData);
                importData.Tables.Add(huipanInfoRefusePayData);

                // 回盘信息导入到数据库
                if (this.VALLENORExchange.ImportVALLENORHuipanInfo(importData, sFileSSN1, (VALLENORTypeEnum)System.Enum.Parse(typeof(VALLENORTypeEnum), _VALLENORType), out sErrMsg))
                {
                    MessageBox.Show(this, "医保回盘信息导入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The row counts are taken from the grids after a successful save. They match
                    // the rows just sent.
                    txtLog.Text += "\r\n" + "从文件" + txtPayFile.Text + "中导入"
                                + Convert.ToString(c1FlexGridZFInfo.Rows.Count - c1FlexGridZFInfo.Rows.Fixed) + "条支付信息记录" + "\r\n";
                    txtLog.Text += "\r\n" + "从文件" + txtRefuseFile.Text + "中导入"
                                + Convert.ToString(c1FlexGridJFInfo.Rows.Count - c1FlexGridJFInfo.Rows.Fixed) + "条拒付信息记录" + "\r\n";
                }
                else
                {
                    // The grids and log are left unchanged after a failure, so the same files can
                    // be imported again without browsing.
                    MessageBox.Show(this, sErrMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                waitWindow.Hide();

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }



        /// <summary>
        /// 界面加载的函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportVALLENORPayResultForm_Load(object sender, EventArgs e)
        {
            // The grids are emptied before any file is chosen, so the Rows.Count checks in
            // btnImport_Click start from header-only grids.
            ClearGrid();
            try
            {
                waitWindow.Show("正在初始化窗体......");

                // The grids are read-only, which keeps the imported values exactly as they were
                // read from the files.
                this.c1FlexGridZFInfo.AllowEditing = false;
                this.c1FlexGridJFInfo.AllowEditing = false;
                // Any type other than GS gets the maternity caption.
                if (_VALLENORType == EnumHelper.GetEnumValueToString(VALLENORTypeEnum.GS))
                {
                    c1FlexGridZFInfo.Cols["TCZFJE"].Caption = "工伤支付金额";
                }
                else
                {
                    c1FlexGridZFInfo.Cols["TCZFJE"].Caption = "生育支付金额";
                }

                // The returned DataSet must hold a table named D_Medical_Type with columns "code"
                // and "Name". If the table or a column is absent, an exception is thrown and the
                // catch below reports it.
                DataSet medicalTypeDS = this.VALLENORExchange.GetDictionaryExtension("D_Medical_Type", true);
                Dictionary<string, string> medicalTypeMap = new Dictionary<string, string>();

                // Dictionary.Add throws on a duplicate code. The catch below reports it, and the
                // maps set after this point are skipped.
                for (int i = 0; i < medicalTypeDS.Tables["D_Medical_Type"].Rows.Count; i++)
                {
                    medicalTypeMap.Add(medicalTypeDS.Tables["D_Medical_Type"].Rows[i]["code"].ToString(),
                        medicalTypeDS.Tables["D_Medical_Type"].Rows[i]["Name"].ToString());
                }

                // The DataMap shows the dictionary name in place of the stored code. The code
                // itself stays in the cell and is what gets imported.
                this.c1FlexGridZFInfo.Cols["CHARGE_TYPE"].DataMap = medicalTypeMap;

                Dictionary<string, string> zfdxMap = new Dictionary<string, string>();

                // Fixed codes for the ZFDX column: "1" and "2" each show a label, and any other
                // code is shown as stored.
                zfdxMap.Add("1", "对医院支付");
                zfdxMap.Add("2", "对单位支付");

                this.c1FlexGridZFInfo.Cols["ZFDX"].DataMap = zfdxMap;
            }
            catch (Exception ce)
            {
                // The wait window must be hidden before the message box so it does not cover the
                // prompt. Hiding it again in finally is harmless.
                waitWindow.Hide();
                // The message box is shown without an owner window and includes only the
                // exception's message.
                System.Windows.Forms.MessageBox.Show("初始化界面时发生异常错误！ \r\n" + ce.Message);
            }
            finally
            {
                // The finally block also runs after a successful load, so the wait window never
                // stays open.
                waitWindow.Hide();
            }
        }

        /// <summary>
        /// Called by Load and by both browse handlers before loading, so each grid only ever holds
        /// rows from its current file.
        /// </summary>
        private void ClearGrid()
        {
            // Setting Count to Fixed keeps the header rows and their column layout and removes
            // only the data rows.
            this.c1FlexGridJFInfo.Rows.Count = this.c1FlexGridJFInfo.Rows.Fixed;
            this.c1FlexGridZFInfo.Rows.Count = this.c1FlexGridZFInfo.Rows.Fixed;
        }

        /// <summary>
        /// Releases the designer's component container, if one was created, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The ColumnInfo resource strings define each grid's columns,
        /// and every column name used by the handlers depends on them. Changing a name here
        /// requires the same change in Load and btnImport_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportVALLENORPayResultForm));
            this.btnBrowsePayFile = new System.Windows.Forms.Button();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.tabCTtlInfo = new System.Windows.Forms.TabControl();
            this.tabZFXX = new System.Windows.Forms.TabPage();
            this.c1FlexGridZFInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabJFXX = new System.Windows.Forms.TabPage();
            this.c1FlexGridJFInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnBrowseRefuseFile = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtRefuseFile = new System.Windows.Forms.TextBox();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtPayFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelBtn.SuspendLayout();
            this.tabCTtlInfo.SuspendLayout();
            this.tabZFXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridZFInfo)).BeginInit();
            this.tabJFXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridJFInfo)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBrowsePayFile
            // 
            this.btnBrowsePayFile.Location = new System.Drawing.Point(647, 19);
            this.btnBrowsePayFile.Name = "btnBrowsePayFile";
            this.btnBrowsePayFile.Size = new System.Drawing.Size(75, 24);
            this.btnBrowsePayFile.TabIndex = 4;
            this.btnBrowsePayFile.Text = "浏览[&Z]";
            this.btnBrowsePayFile.UseVisualStyleBackColor = true;
            this.btnBrowsePayFile.Click += new System.EventHandler(this.btnBrowsePayFile_Click);
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnExit);
            this.panelBtn.Controls.Add(this.btnImport);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(0, 307);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(780, 46);
            this.panelBtn.TabIndex = 24;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(674, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 28);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(581, 9);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 28);
            this.btnImport.TabIndex = 13;
            this.btnImport.Text = "导入[&I]";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // tabCTtlInfo
            // 
            this.tabCTtlInfo.Controls.Add(this.tabZFXX);
            this.tabCTtlInfo.Controls.Add(this.tabJFXX);
            this.tabCTtlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCTtlInfo.Location = new System.Drawing.Point(0, 0);
            this.tabCTtlInfo.Name = "tabCTtlInfo";
            this.tabCTtlInfo.SelectedIndex = 0;
            this.tabCTtlInfo.Size = new System.Drawing.Size(780, 272);
            this.tabCTtlInfo.TabIndex = 0;
            // 
            // tabZFXX
            // 
            this.tabZFXX.Controls.Add(this.c1FlexGridZFInfo);
            this.tabZFXX.Location = new System.Drawing.Point(4, 22);
            this.tabZFXX.Name = "tabZFXX";
            this.tabZFXX.Padding = new System.Windows.Forms.Padding(3);
            this.tabZFXX.Size = new System.Drawing.Size(772, 246);
            this.tabZFXX.TabIndex = 0;
            this.tabZFXX.Text = "支付信息";
            this.tabZFXX.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridZFInfo
            // 
            this.c1FlexGridZFInfo.AllowEditing = false;
            this.c1FlexGridZFInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c1FlexGridZFInfo.ColumnInfo = resources.GetString("c1FlexGridZFInfo.ColumnInfo");
            this.c1FlexGridZFInfo.Location = new System.Drawing.Point(3, 3);
            this.c1FlexGridZFInfo.Name = "c1FlexGridZFInfo";
            this.c1FlexGridZFInfo.Rows.DefaultSize = 18;
            this.c1FlexGridZFInfo.Size = new System.Drawing.Size(766, 204);
            this.c1FlexGridZFInfo.TabIndex = 1;
            // 
            // tabJFXX
            // 
            this.tabJFXX.Controls.Add(this.c1FlexGridJFInfo);
            this.tabJFXX.Location = new System.Drawing.Point(4, 22);
            this.tabJFXX.Name = "tabJFXX";
            this.tabJFXX.Padding = new System.Windows.Forms.Padding(3);
            this.tabJFXX.Size = new System.Drawing.Size(772, 246);
            this.tabJFXX.TabIndex = 1;
            this.tabJFXX.Text = "拒付信息";
            this.tabJFXX.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridJFInfo
            // 
            this.c1FlexGridJFInfo.AllowEditing = false;
            this.c1FlexGridJFInfo.ColumnInfo = resources.GetString("c1FlexGridJFInfo.ColumnInfo");
            this.c1FlexGridJFInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.c1FlexGridJFInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridJFInfo.Location = new System.Drawing.Point(3, 3);
            this.c1FlexGridJFInfo.Name = "c1FlexGridJFInfo";
            this.c1FlexGridJFInfo.Rows.DefaultSize = 18;
            this.c1FlexGridJFInfo.Size = new System.Drawing.Size(766, 240);
            this.c1FlexGridJFInfo.TabIndex = 0;
            // 
            // btnBrowseRefuseFile
            // 
            this.btnBrowseRefuseFile.Location = new System.Drawing.Point(647, 46);
            this.btnBrowseRefuseFile.Name = "btnBrowseRefuseFile";
            this.btnBrowseRefuseFile.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseRefuseFile.TabIndex = 5;
            this.btnBrowseRefuseFile.Text = "浏览[&J]";
            this.btnBrowseRefuseFile.UseVisualStyleBackColor = true;
            this.btnBrowseRefuseFile.Click += new System.EventHandler(this.btnBrowseRefuseFile_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabCTtlInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 81);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(780, 272);
            this.panel2.TabIndex = 27;
            // 
            // txtRefuseFile
            // 
            this.txtRefuseFile.BackColor = System.Drawing.SystemColors.Info;
            this.txtRefuseFile.Location = new System.Drawing.Point(146, 47);
            this.txtRefuseFile.Name = "txtRefuseFile";
            this.txtRefuseFile.ReadOnly = true;
            this.txtRefuseFile.Size = new System.Drawing.Size(471, 21);
            this.txtRefuseFile.TabIndex = 3;
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(780, 128);
            this.txtLog.TabIndex = 11;
            this.txtLog.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "拒付信息回盘文件";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtLog);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 353);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(780, 128);
            this.panel1.TabIndex = 26;
            // 
            // txtPayFile
            // 
            this.txtPayFile.BackColor = System.Drawing.SystemColors.Info;
            this.txtPayFile.Location = new System.Drawing.Point(146, 21);
            this.txtPayFile.Name = "txtPayFile";
            this.txtPayFile.ReadOnly = true;
            this.txtPayFile.Size = new System.Drawing.Size(471, 21);
            this.txtPayFile.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "支付信息回盘文件";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnBrowseRefuseFile);
            this.groupBox1.Controls.Add(this.btnBrowsePayFile);
            this.groupBox1.Controls.Add(this.txtRefuseFile);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPayFile);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(780, 81);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择导入文件";
            // 
            // ImportVALLENORPayResultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 481);
            this.Controls.Add(this.panelBtn);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Name = "ImportVALLENORPayResultForm";
            this.Text = "ImportVALLENORPayResultForm";
            this.Load += new System.EventHandler(this.ImportVALLENORPayResultForm_Load);
            this.panelBtn.ResumeLayout(false);
            this.tabCTtlInfo.ResumeLayout(false);
            this.tabZFXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridZFInfo)).EndInit();
            this.tabJFXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridJFInfo)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
