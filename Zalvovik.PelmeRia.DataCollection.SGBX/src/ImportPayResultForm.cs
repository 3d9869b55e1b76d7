/*
 * A WinForms dialog that loads a medical-insurance payment result file and its matching refusal
 * file into two read-only grids, validates them against the operator's unit, and submits their
 * rows through ExchangeFacade as one DataSet. Browsing for either file clears both grids, loads
 * the chosen file, then builds the partner file's path by swapping the last eight characters
 * (ZFMX.TXT and JFMX.TXT) and loads that too. The unit code is the part of the file name before
 * the first underscore. ShowPayInfo checks that code through CommonFacade. The import handler
 * requires both codes to match and to equal the operator's SSN unless CorpSn is "-1".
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
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.Common.Data;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 医保回盘信息数据导入  （支付和拒付）
    /// </summary>
    public class ImportPayResultForm : System.Windows.Forms.Form
    {
        #region ==============================属性=================================

        /// <summary>
        /// 等待窗口
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();

        /// <summary>
        /// 医保业务Facade
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();

        /// <summary>
        /// 公共业务Facade
        /// </summary>
        private CommonFacade commonFacade = new CommonFacade();

        #endregion

        #region ------------Windows Form---------------

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 按钮面板
        /// </summary>
        private System.Windows.Forms.Panel panelBtn;

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private System.Windows.Forms.Button btnExit;

        /// <summary>
        /// 导入按钮
        /// </summary>
        private System.Windows.Forms.Button btnImport;

        /// <summary>
        /// 支付拒付信息文件选择区域
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// 信息日志区
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// 信息面板
        /// </summary>
        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// 中间库信息（支付拒付）
        /// </summary>
        private System.Windows.Forms.TabControl tabCTtlInfo;

        /// <summary>
        /// 支付信息
        /// </summary>
        private System.Windows.Forms.TabPage tabZFXX;

        /// <summary>
        /// Payment grid; its columns come from the ColumnInfo resource, and the import handler
        /// reads cells by those column names, so the resource must define every name used there.
        /// </summary>
        private C1FlexGrid c1FlexGridZFInfo;

        /// <summary>
        /// 拒付信息
        /// </summary>
        private System.Windows.Forms.TabPage tabJFXX;

        /// <summary>
        /// Refusal grid; the import handler reads four named columns from it.
        /// </summary>
        private C1FlexGrid c1FlexGridJFInfo;

        /// <summary>
        /// 信息日志
        /// </summary>
        private System.Windows.Forms.RichTextBox txtLog;

        /// <summary>
        /// 浏览回盘文件 拒付
        /// </summary>
        private System.Windows.Forms.Button btnBrowseRefuseFile;

        /// <summary>
        /// 浏览回盘文件 支付
        /// </summary>
        private System.Windows.Forms.Button btnBrowsePayFile;

        /// <summary>
        /// 拒付信息回盘文件
        /// </summary>
        private System.Windows.Forms.TextBox txtRefuseFile;

        /// <summary>
        /// 拒付信息回盘文件
        /// </summary>
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// 支付信息回盘文件
        /// </summary>
        private System.Windows.Forms.TextBox txtPayFile;

        /// <summary>
        /// 支付信息回盘文件
        /// </summary>
        private System.Windows.Forms.Label label1;

        #endregion

        #region ==

        /// <summary>
        /// 构造函数
        /// </summary>
        public ImportPayResultForm()
        {
            // Builds the controls and wires the click handlers and the Load handler; the grids
            // must exist before Load runs ClearGrid on them.
            InitializeComponent();
        }

        /// <summary>
        /// 显示支付拒付信息
        /// </summary>
        /// <param name="sFilePath">回盘文件路径</param>
        /// <param name="type">支付拒付类型</param>
        /// <param name="c1Grid">要显示在哪个Grid里</param>
        private void ShowPayInfo(string sFilePath, string type, C1FlexGrid c1Grid)
        {
            // Kind of file named in user messages, set from type below.
            string wjMc = "";//文件名称
            // Expected last eight characters of the path, compared case-insensitively.
            string filterFileName = "";//文件名称，用于过滤
            // Unit code taken from the file name.
            string sFileSSN = "";

            // Any type other than ZF or JF leaves both names empty, so the suffix test below
            // cannot match and the "not a ... file" message is shown.
            if (type.ToUpper() == "ZF")
            {
                filterFileName = "ZFMX.TXT";
                wjMc = "支付信息文件";
            }
            else if (type.ToUpper() == "JF")
            {
                filterFileName = "JFMX.TXT";
                wjMc = "拒付信息文件";
            }

            // An empty path, as left by a cancelled dialog, skips loading and only refreshes the
            // count line.
            if (sFilePath.Length > 0)
            {
                // Text before the first underscore of the file name, e.g. "123_ZFMX.txt" gives
                // "123"; a name without an underscore is used whole. It is checked against the
                // operator's corp before the suffix test.
                sFileSSN = Path.GetFileName(sFilePath).Split('_')[0];

                //判断是否符合导入的文件
                if (!this.IsCanImport(sFileSSN, Convert.ToInt64(OperatorInfo.CorpSn)))
                {
                    MessageBox.Show(this, "您要导入的" + wjMc + "不是本单位的，请重新选择" + wjMc, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Case-insensitive suffix match, e.g. "123_zfmx.txt" ends in "ZFMX.TXT" for type
                // ZF.
                if (sFilePath.Substring(sFilePath.Length - 8, 8).ToUpper().Equals(filterFileName))
                {
                    if (File.Exists(sFilePath))
                    {
                        // The first separator splits columns on '|' and the second splits rows on
                        // carriage return, matching the TextCustom load below.
                        c1Grid.ClipSeparators = "|\r";
                        // Reads the file as GB2312 text into the grid, replacing its previous
                        // rows.
                        c1Grid.LoadGrid(sFilePath, C1.Win.C1FlexGrid.FileFormatEnum.TextCustom, C1.Win.C1FlexGrid.FileFlags.None, Encoding.GetEncoding("GB2312"));
                        // Drops the row at index 1 after loading, so that line of the file is
                        // neither counted nor imported.
                        c1Grid.RemoveItem(1);
                    }
                    else
                    {
                        MessageBox.Show(this, "您选择的" + wjMc + "不存在，请重新选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(this, "您选择的不是" + wjMc + "文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Counts both grids as rows minus one, so the line always reflects the current pair;
            // early returns above leave the previous text in place.
            txtLog.Text = "共有" + Convert.ToString(this.c1FlexGridZFInfo.Rows.Count - 1) + "条支付信息," + Convert.ToString(this.c1FlexGridJFInfo.Rows.Count - 1) + "条拒付信息";
        }

        /// <summary>
        /// 判定是否是本单位的数据
        /// </summary>
        /// <returns></returns>
        private bool IsCanImport(string sFileSSN, long operatorCorpSN)
        {
            // Delegates the unit-ownership test entirely to CommonFacade.IsExistCorp.
            return commonFacade.IsExistCorp(sFileSSN, operatorCorpSN);
        }


        #endregion

        #region ============================事件========================================

        /// <summary>
        /// 关闭按钮点击事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        void btnExit_Click(object sender, System.EventArgs e)
        {
            // Closing routes through Dispose, which releases the designer components.
            this.Close();
        }

        /// <summary>
        /// 浏览回盘文件（支付）
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnBrowsePayFile_Click(object sender, EventArgs e)
        {
            //选择文件
            OpenFileDialog oFile = new OpenFileDialog();
            // Returns the process's current directory to its earlier value after the dialog
            // closes.
            oFile.RestoreDirectory = true;
            oFile.Filter = "Text (*.txt)|*.txt";

            // The dialog result is not checked; on cancel a new dialog's FileName is empty, so the
            // path box is cleared as well.
            oFile.ShowDialog();
            // The path box is read-only, so this assignment is the only way a payment path is set.
            this.txtPayFile.Text = oFile.FileName;

            //清空表格
            this.ClearGrid();
            // 显示' 支付 信息
            this.ShowPayInfo(this.txtPayFile.Text, "ZF", this.c1FlexGridZFInfo);



            //根据支付信息选择，自动带出拒付信息
            //支付信息
            if (txtPayFile.Text != "")
            {
                //拼串
                string zfFile = this.txtPayFile.Text.Substring(0, this.txtPayFile.Text.Length - 8) + "JFMX.txt";
                //拼串成功后，文件名+文件全地址
                string wjmc = Path.GetFileName(zfFile);

                if (wjmc != "")
                {
                    // Example: "123_ZFMX.txt" becomes "123_JFMX.txt". The partner load may show
                    // its own warning and return, leaving the payment grid filled.
                    txtRefuseFile.Text = zfFile;
                    this.ShowPayInfo(this.txtRefuseFile.Text, "JF", this.c1FlexGridJFInfo);
                }
            }
        }

        /// <summary>
        /// 浏览回盘文件（拒付）
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnBrowseRefuseFile_Click(object sender, EventArgs e)
        {
            // Derived payment-file path.
            string zfFile = "";
            // File-name part of that path.
            string wjmc = "";

            //选择文件
            OpenFileDialog oFile = new OpenFileDialog();
            // Same dialog settings as the payment browse.
            oFile.RestoreDirectory = true;
            oFile.Filter = "Text (*.txt)|*.txt";

            oFile.ShowDialog();
            // An empty name here clears the refusal path box.
            this.txtRefuseFile.Text = oFile.FileName;

            //清空表格
            this.ClearGrid();
            //显示拒付信息
            this.ShowPayInfo(this.txtRefuseFile.Text, "JF", this.c1FlexGridJFInfo);

            //根据拒付信息选择，自动带出支付信息
            if (txtRefuseFile.Text != "")
            {
                // Replaces the last eight characters with the payment name, e.g. "123_JFMX.txt"
                // becomes "123_ZFMX.txt".
                zfFile = this.txtRefuseFile.Text.Substring(0, this.txtRefuseFile.Text.Length - 8) + "ZFMX.txt";
                //拼串成功后，文件名+文件全地址
                wjmc = Path.GetFileName(zfFile);

                if (wjmc != "")
                {
                    // Overwrites any payment path chosen earlier, keeping both boxes a matched
                    // pair.
                    this.txtPayFile.Text = zfFile;
                    this.ShowPayInfo(this.txtPayFile.Text, "ZF", this.c1FlexGridZFInfo);
                }
            }
        }

        /// <summary>
        /// 导入按钮点击事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Unit code from the payment file name, empty if none is selected.
            string zfSSN = "";
            // Unit code from the refusal file name, empty if none is selected.
            string jfSSN = "";
            // Code written into every payment row; the refusal code wins when both are set, and
            // the equality check below makes them the same.
            string ssn = "";
            // Filled by ImportHuipanInfo with the text shown when it fails.
            string message = "";

            // Receives the payment table first and the refusal table second.
            DataSet ds = new DataSet();

            //判断选择的文件是否有数据
            if (this.c1FlexGridZFInfo.Rows.Count == this.c1FlexGridZFInfo.Rows.Fixed && this.c1FlexGridJFInfo.Rows.Count == this.c1FlexGridJFInfo.Rows.Fixed)
            {
                // Both grids hold only fixed rows, so there is nothing to send.
                MessageBox.Show(this, "没有要导入的数据，请先选择医保支付/拒付信息回盘文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            //支付
            if (this.txtPayFile.Text != "")
            {
                zfSSN = Path.GetFileName(this.txtPayFile.Text).Split('_')[0];
                ssn = zfSSN;
            }


            //拒付
            if (this.txtRefuseFile.Text != "")
            {
                jfSSN = Path.GetFileName(this.txtRefuseFile.Text).Split('_')[0];
                ssn = jfSSN;
            }

            // When only one file is set, one code is empty and the other is not, so the check
            // fails; in effect both files are required.
            if (!jfSSN.Equals(zfSSN))
            {
                MessageBox.Show(this, "支付文件与拒付文件分别属于不同单位，无法导入，请重新指定回盘文件！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //判断是否选择支付完整的两个文件（文件编号一样）
            if (zfSSN == "" && jfSSN == "")
            {
                // Reached when both path boxes are empty, because two empty codes pass the
                // equality check.
                MessageBox.Show(this, "请选择医保支付/拒付信息回盘文件！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // 如果不是超级管理员
            if (OperatorInfo.CorpSn != "-1" && ssn != OperatorInfo.SSN)
            {
                // A CorpSn of "-1" skips this check; any other operator must own the file's unit
                // code.
                MessageBox.Show(this, "选择的回盘文件不是当前操作员所在单位的回盘文件，请重新指定回盘文件！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The finally block hides the wait window and restores the cursor on success, on the
            // failure return, and on any exception, which is not caught here.
            try
            {
                this.waitWindow.Show("正在导入医保回盘信息，请稍候.......");
                // Setting Cursor.Current for the long-running import.
                Cursor.Current = Cursors.WaitCursor;

                //支付
                DataTable dtBZ = new YbHuipanInfoImport().BuildYbHuipanInfoImport_ChargePay_Datable();

                // Starts after the fixed header rows, so only loaded data rows are copied.
                for (int i = this.c1FlexGridZFInfo.Rows.Fixed; i < this.c1FlexGridZFInfo.Rows.Count; i++)
                {
                    DataRow drBZ = dtBZ.NewRow();

                    // These cells are converted with ToString directly, so each of these columns
                    // needs a value in every row; only the five fields further down map a null
                    // cell to an empty string.
                    drBZ["MC_CHARGE_NO"] = c1FlexGridZFInfo[i, "MC_CHARGE_NO"].ToString();
                    drBZ["NAME"] = c1FlexGridZFInfo[i, "NAME"].ToString();
                    drBZ["IDCARD"] = c1FlexGridZFInfo[i, "IDCARD"].ToString();
                    drBZ["CHARGE_TYPE"] = c1FlexGridZFInfo[i, "CHARGE_TYPE"].ToString();
                    drBZ["MEDPSNTYPE"] = c1FlexGridZFInfo[i, "MEDPSNTYPE"].ToString();
                    drBZ["CHARGE_DATE"] = c1FlexGridZFInfo[i, "CHARGE_DATE"].ToString();
                    drBZ["FEE_DATE"] = c1FlexGridZFInfo[i, "FEE_DATE"].ToString();
                    drBZ["SUMFEE"] = c1FlexGridZFInfo[i, "SUMFEE"].ToString();
                    drBZ["SUM_WITHIN"] = c1FlexGridZFInfo[i, "SUM_WITHIN"].ToString();
                    drBZ["SUM_WITHOUT"] = c1FlexGridZFInfo[i, "SUM_WITHOUT"].ToString();
                    drBZ["BASE_FEE"] = c1FlexGridZFInfo[i, "BASE_FEE"].ToString();
                    drBZ["BASE_FEE_SELF"] = c1FlexGridZFInfo[i, "BASE_FEE_SELF"].ToString();
                    drBZ["VAST_FEE"] = c1FlexGridZFInfo[i, "VAST_FEE"].ToString();
                    drBZ["VAST_FEE_SELF"] = c1FlexGridZFInfo[i, "VAST_FEE_SELF"].ToString();
                    drBZ["REFUSE"] = c1FlexGridZFInfo[i, "REFUSE"].ToString();
                    drBZ["PAY_TO"] = c1FlexGridZFInfo[i, "PAY_TO"].ToString();
                    drBZ["FEE_SELF_2"] = c1FlexGridZFInfo[i, "FEE_SELF_2"].ToString();
                    drBZ["START_LINE"] = c1FlexGridZFInfo[i, "START_LINE"].ToString();
                    drBZ["OVERFLOW"] = c1FlexGridZFInfo[i, "OVERFLOW"].ToString();
                    // The unit code comes from the file name, not from a grid column.
                    drBZ["SSN"] = ssn;
                    drBZ["DIAG_VAST_SUP_FEE"] = c1FlexGridZFInfo[i, "DIAG_VAST_SUP_FEE"].ToString();
                    drBZ["INH_BASE_SUP_FEE"] = c1FlexGridZFInfo[i, "INH_BASE_SUP_FEE"].ToString();
                    drBZ["INH_VAST_SUP_FEE"] = c1FlexGridZFInfo[i, "INH_VAST_SUP_FEE"].ToString();
                    drBZ["DIAG_VAST_HANDICAPPED"] = c1FlexGridZFInfo[i, "DIAG_VAST_HANDICAPPED"].ToString();
                    drBZ["INH_BASE_HANDICAPPED"] = c1FlexGridZFInfo[i, "INH_BASE_HANDICAPPED"].ToString();
                    drBZ["INH_VAST_HANDICAPPED"] = c1FlexGridZFInfo[i, "INH_VAST_HANDICAPPED"].ToString();
                    drBZ["BCZF"] = c1FlexGridZFInfo[i, "BCZF"].ToString();
                    drBZ["JCZF"] = c1FlexGridZFInfo[i, "JCZF"].ToString();
                    drBZ["DWBC"] = c1FlexGridZFInfo[i, "DWBC"].ToString();
                    drBZ["FEE_SELF_1"] = c1FlexGridZFInfo[i, "FEE_SELF_1"].ToString();

                    // Null cells in this and the next four columns become empty strings.
                    drBZ["PRYRQ"] = c1FlexGridZFInfo[i, "PRYRQ"] == null ? "" : c1FlexGridZFInfo[i, "PRYRQ"].ToString();
                    drBZ["PCYRQ"] = c1FlexGridZFInfo[i, "PCYRQ"] == null ? "" : c1FlexGridZFInfo[i, "PCYRQ"].ToString();
                    drBZ["YLJZZFJE"] = c1FlexGridZFInfo[i, "YLJZZFJE"] == null ? "" : c1FlexGridZFInfo[i, "YLJZZFJE"].ToString();
                    drBZ["DBBZZFJE"] = c1FlexGridZFInfo[i, "DBBZZFJE"] == null ? "" : c1FlexGridZFInfo[i, "DBBZZFJE"].ToString();
                    drBZ["TYYLZFJE"] = c1FlexGridZFInfo[i, "TYYLZFJE"] == null ? "" : c1FlexGridZFInfo[i, "TYYLZFJE"].ToString();

                    // Rows are added in grid order.
                    dtBZ.Rows.Add(drBZ);
                }

                //拒付
                DataTable dtJF = new YbHuipanInfoImport().BuildYbHuipanInfoImport_RefusePay_Datable();

                // Same fixed-row offset as the payment loop.
                for (int i = this.c1FlexGridJFInfo.Rows.Fixed; i < this.c1FlexGridJFInfo.Rows.Count; i++)
                {
                    DataRow drJF = dtJF.NewRow();

                    drJF["EXCHANGEID"] = c1FlexGridJFInfo[i, "EXCHANGEID"].ToString();
                    drJF["ITEMNAME"] = c1FlexGridJFInfo[i, "ITEMNAME"].ToString();
                    drJF["REFUSESUM"] = c1FlexGridJFInfo[i, "REFUSESUM"].ToString();
                    drJF["REASON"] = c1FlexGridJFInfo[i, "REASON"].ToString();

                    dtJF.Rows.Add(drJF);
                }

                // Both tables go into one DataSet so a single facade call receives the whole pair.
                ds.Tables.Add(dtBZ);
                ds.Tables.Add(dtJF);

                // The boolean result selects success or failure; on failure the out message
                // carries the error text.
                if (exchangeFacade.ImportHuipanInfo(ds, out message))
                {
                    MessageBox.Show(this, "医保回盘信息导入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Logged counts exclude the fixed rows, matching the rows just sent.
                    txtLog.Text += "\r\n从文件" + this.txtPayFile.Text + "中导入" + Convert.ToString(this.c1FlexGridZFInfo.Rows.Count - this.c1FlexGridZFInfo.Rows.Fixed) + "条支付信息记录\r\n";
                    txtLog.Text += "\r\n从文件" + this.txtRefuseFile.Text + "中导入" + Convert.ToString(this.c1FlexGridJFInfo.Rows.Count - this.c1FlexGridJFInfo.Rows.Fixed) + "条拒付信息记录\r\n";
                }
                else
                {
                    MessageBox.Show(this, message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Returning here still runs the finally block.
                    return;
                }
            }
            finally
            {
                this.waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 事件：窗体加载
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ImportPayResultForm_Load(object sender, EventArgs e)
        {
            // 清空表格
            this.ClearGrid();

            // A failure in the lookup setup is caught and reported, leaving the grids without
            // display maps.
            try
            {
                this.waitWindow.Show("正在初始化窗体......");

                this.c1FlexGridZFInfo.AllowEditing = false;
                this.c1FlexGridJFInfo.AllowEditing = false;


                //医疗类别
                string dicList = "D_Medical_Type,D_MedPsnType";


                // One call returns both tables, named as in the comma-separated list and then read
                // by those names.
                DataSet dsDic = commonFacade.GetDictionaryExtension(dicList);

                // Maps each code to its name; a duplicate code makes Add throw, which the catch
                // below reports.
                Dictionary<string, string> tableYlsf = new Dictionary<string, string>();

                for (int a = 0; a < dsDic.Tables["D_Medical_Type"].Rows.Count; a++)
                {
                    tableYlsf.Add(dsDic.Tables["D_Medical_Type"].Rows[a]["code"].ToString(), dsDic.Tables["D_Medical_Type"].Rows[a]["Name"].ToString());
                }

                // With a DataMap the grid shows the name for a stored code while the cell keeps
                // the code, so the import still copies codes.
                this.c1FlexGridZFInfo.Cols["CHARGE_TYPE"].DataMap = tableYlsf;

                Dictionary<string, string> tableYllb = new Dictionary<string, string>();

                for (int b = 0; b < dsDic.Tables["D_MedPsnType"].Rows.Count; b++)
                {
                    tableYllb.Add(dsDic.Tables["D_MedPsnType"].Rows[b]["code"].ToString(), dsDic.Tables["D_MedPsnType"].Rows[b]["Name"].ToString());
                }

                // Code-to-name map for the person-type column.
                this.c1FlexGridZFInfo.Cols["MedPsnType"].DataMap = tableYllb;

            }
            catch (Exception ex)
            {
                this.waitWindow.Hide();
                // Shows the exception message; the finally block hides the wait window again.
                MessageBox.Show("初始化界面时发生异常错误！.\r\n" + ex.Message);
            }
            finally
            {
                this.waitWindow.Hide();
            }
        }


        /// <summary>
        /// 清空表格
        /// </summary>
        private void ClearGrid()
        {
            // Setting Count to Fixed removes every data row while keeping the header rows, which
            // is the state the import handler treats as empty.
            this.c1FlexGridJFInfo.Rows.Count = this.c1FlexGridJFInfo.Rows.Fixed;
            this.c1FlexGridZFInfo.Rows.Count = this.c1FlexGridZFInfo.Rows.Fixed;
        }


        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportPayResultForm));
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBrowseRefuseFile = new System.Windows.Forms.Button();
            this.btnBrowsePayFile = new System.Windows.Forms.Button();
            this.txtRefuseFile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPayFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabCTtlInfo = new System.Windows.Forms.TabControl();
            this.tabZFXX = new System.Windows.Forms.TabPage();
            this.c1FlexGridZFInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabJFXX = new System.Windows.Forms.TabPage();
            this.c1FlexGridJFInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panelBtn.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabCTtlInfo.SuspendLayout();
            this.tabZFXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridZFInfo)).BeginInit();
            this.tabJFXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridJFInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnExit);
            this.panelBtn.Controls.Add(this.btnImport);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(0, 473);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(738, 46);
            this.panelBtn.TabIndex = 20;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(632, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 28);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(539, 9);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 28);
            this.btnImport.TabIndex = 13;
            this.btnImport.Text = "导入[&I]";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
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
            this.groupBox1.Size = new System.Drawing.Size(738, 81);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择导入文件";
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
            // txtRefuseFile
            // 
            this.txtRefuseFile.BackColor = System.Drawing.SystemColors.Info;
            this.txtRefuseFile.Location = new System.Drawing.Point(146, 47);
            this.txtRefuseFile.Name = "txtRefuseFile";
            this.txtRefuseFile.ReadOnly = true;
            this.txtRefuseFile.Size = new System.Drawing.Size(471, 21);
            this.txtRefuseFile.TabIndex = 3;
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
            // panel1
            // 
            this.panel1.Controls.Add(this.txtLog);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 345);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(738, 128);
            this.panel1.TabIndex = 22;
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(738, 128);
            this.txtLog.TabIndex = 11;
            this.txtLog.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabCTtlInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 81);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(738, 264);
            this.panel2.TabIndex = 23;
            // 
            // tabCTtlInfo
            // 
            this.tabCTtlInfo.Controls.Add(this.tabZFXX);
            this.tabCTtlInfo.Controls.Add(this.tabJFXX);
            this.tabCTtlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCTtlInfo.Location = new System.Drawing.Point(0, 0);
            this.tabCTtlInfo.Name = "tabCTtlInfo";
            this.tabCTtlInfo.SelectedIndex = 0;
            this.tabCTtlInfo.Size = new System.Drawing.Size(738, 264);
            this.tabCTtlInfo.TabIndex = 0;
            // 
            // tabZFXX
            // 
            this.tabZFXX.Controls.Add(this.c1FlexGridZFInfo);
            this.tabZFXX.Location = new System.Drawing.Point(4, 22);
            this.tabZFXX.Name = "tabZFXX";
            this.tabZFXX.Padding = new System.Windows.Forms.Padding(3);
            this.tabZFXX.Size = new System.Drawing.Size(730, 238);
            this.tabZFXX.TabIndex = 0;
            this.tabZFXX.Text = "支付信息";
            this.tabZFXX.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridZFInfo
            // 
            this.c1FlexGridZFInfo.AllowEditing = false;
            this.c1FlexGridZFInfo.ColumnInfo = resources.GetString("c1FlexGridZFInfo.ColumnInfo");
            this.c1FlexGridZFInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridZFInfo.Location = new System.Drawing.Point(3, 3);
            this.c1FlexGridZFInfo.Name = "c1FlexGridZFInfo";
            this.c1FlexGridZFInfo.Rows.DefaultSize = 18;
            this.c1FlexGridZFInfo.Size = new System.Drawing.Size(724, 232);
            this.c1FlexGridZFInfo.TabIndex = 1;
            // 
            // tabJFXX
            // 
            this.tabJFXX.Controls.Add(this.c1FlexGridJFInfo);
            this.tabJFXX.Location = new System.Drawing.Point(4, 22);
            this.tabJFXX.Name = "tabJFXX";
            this.tabJFXX.Padding = new System.Windows.Forms.Padding(3);
            this.tabJFXX.Size = new System.Drawing.Size(730, 238);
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
            this.c1FlexGridJFInfo.Size = new System.Drawing.Size(724, 232);
            this.c1FlexGridJFInfo.TabIndex = 0;
            // 
            // ImportPayResultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 519);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panelBtn);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ImportPayResultForm";
            this.Text = "数据回盘——医保支付信息回盘";
            this.Load += new System.EventHandler(this.ImportPayResultForm_Load);
            this.panelBtn.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabCTtlInfo.ResumeLayout(false);
            this.tabZFXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridZFInfo)).EndInit();
            this.tabJFXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridJFInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
