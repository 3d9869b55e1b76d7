/*
 * Lets the user pick a pair of pipe-separated medical-insurance return files, one for payment
 * records (ZFMX.TXT) and one for refusal records (JFMX.TXT), and show each in its own read-only
 * grid. It then sends both grids' rows to the exchange facade as one two-table DataSet. Choosing
 * either file through a browse button also fills in the sibling file from the same folder, and
 * ShowPayInfo loads each file into its grid. The first 12 characters of each file name act as a
 * unit code. That code is checked against the operator when a file is loaded and again when the
 * user imports. The Load handler empties both grids and attaches code-to-name maps to two payment
 * columns before any file is chosen.
 */
using System; //to use exception
using System.Collections; //to use ArrayList 
using System.Collections.Generic;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common; //to user formcommon
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using System.IO;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    public class ImportPayResultForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelBtn;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RichTextBox txtLog;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabCTtlInfo;
        private System.Windows.Forms.TabPage tabZFXX;
        private System.Windows.Forms.TabPage tabJFXX;
        /// <summary>
        /// Payment grid. Its column names come from the ColumnInfo resource, and btnImport_Click
        /// reads cells by those same names, so renaming a column there breaks the import.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridZFInfo;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridJFInfo;

        /// <summary>
        /// Shared by the Load and Import handlers. Each of them hides it in a finally block, so it
        /// does not stay on screen after an exception.
        /// </summary>
        private Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.WaitWindowClass waitWindow = new Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.WaitWindowClass();
        private Zalvovik.PelmeRia.DataCollection.Facade.ExchangeFacade exchangeFacade = new ExchangeFacade();

        /// <summary>
        /// Used both for the unit-ownership check in IsCanImport and for the dictionary lookup in
        /// the Load handler.
        /// </summary>
        private Zalvovik.PelmeRia.DataCollection.Facade.CommonFacade commonFacade = new CommonFacade();
        private System.Windows.Forms.Button btnBrowseRefuseFile;
        private System.Windows.Forms.Button btnBrowsePayFile;
        /// <summary>
        /// Read-only, so it is set only by the browse handlers. btnImport_Click later takes the
        /// refusal file's unit code from the first 12 characters of its file name.
        /// </summary>
        private System.Windows.Forms.TextBox txtRefuseFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPayFile;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ImportPayResultForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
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

        #region 自定义方法

        /// <summary>
        /// 显示医保支付或拒付信息
        /// </summary>
        /// <param name="sFilePath">医保支付信息或拒付息文件</param>
        /// <param name="type">文件类型,ZF:支付信息，JF:拒付信息</param>
        /// <param name="c1Grid">grid名称</param>
        private void ShowPayInfo(string sFilePath, string type, C1FlexGrid c1Grid)
        {
            string TypeName = "";
            string sFileName = "";
            string sFileSSN = ""; //回盘文件中所属的单位编码
            // The type is compared in upper case. Any other type leaves sFileName empty, so the
            // suffix test below cannot match and the "not a file of this type" message appears.
            if (type.ToUpper() == "ZF")
            {
                sFileName = "ZFMX.TXT";
                TypeName = "支付信息文件";
            }
            else if (type.ToUpper() == "JF")
            {
                sFileName = "JFMX.TXT";
                TypeName = "拒付信息文件";
            }

            //导入医保支付或拒付信息
            if (sFilePath.Length > 0)
            {
                // The first 12 characters of the file name are taken as the unit code the file
                // belongs to. For example, "123456789012ZFMX.TXT" gives "123456789012". A name
                // shorter than 12 characters is rejected as not being such a file.
                if (System.IO.Path.GetFileName(sFilePath).Length < 12)
                {
                    MessageBox.Show(this, "您选择的不是" + TypeName + "文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The 12-character prefix is passed, together with the operator's CorpSn converted
                // to a long, to the facade, which decides whether the file belongs to that unit.
                sFileSSN = System.IO.Path.GetFileName(sFilePath).Substring(0, 12);
                if (!IsCanImport(sFileSSN, Convert.ToInt64(OperatorInfo.CorpSn)))
                {
                    MessageBox.Show(this, "您要导入的" + TypeName + "不是本单位的，请重新选择" + TypeName, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Only the last 8 characters are compared, ignoring case. For example,
                // "D:\in\123456789012zfmx.txt" ends in "zfmx.txt", which upper-cases to "ZFMX.TXT"
                // and is accepted. The file name is at least 12 characters long, so the path
                // always has 8 characters to take.
                if (sFilePath.Substring(sFilePath.Length - 8, 8).ToUpper().Equals(sFileName))
                {
                    if (File.Exists(sFilePath))
                    {
                        // In C1FlexGrid the first character is the column separator and the second
                        // is the row separator, so each '|' starts a new cell and each carriage
                        // return starts a new row.
                        c1Grid.ClipSeparators = "|\r";
                        // The file is read with the GB2312 encoding. A file saved in another
                        // encoding would load with garbled Chinese text.
                        c1Grid.LoadGrid(sFilePath, FileFormatEnum.TextCustom, FileFlags.None, System.Text.Encoding.GetEncoding("GB2312"));
                        // Row 1 of the loaded grid is removed. The record counts below and the
                        // import loop see only the rows that remain.
                        c1Grid.RemoveItem(1);
                    }
                    else
                    {
                        MessageBox.Show(this, "您选择的" + TypeName + "不存在，请重新选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(this, "您选择的不是" + TypeName + "文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // The counts assume one fixed row per grid. For example, a payment grid with 11 rows
            // reports 10 records. Both grids are reported every time, even when sFilePath was
            // empty and nothing was loaded.
            txtLog.Text = "共有" + Convert.ToString(c1FlexGridZFInfo.Rows.Count - 1) + "条支付信息," + Convert.ToString(c1FlexGridJFInfo.Rows.Count - 1) + "条拒付信息";
        }

        /// <summary>
        /// 判断回盘文件是否属于当前单位
        /// </summary>
        /// <param name="sFileSSN">回盘文件编码</param>
        /// <param name="operatorCorpSN">操作员单位编码</param>
        /// <returns></returns>
        private bool IsCanImport(string sFileSSN, long operatorCorpSN)
        {
            // ShowPayInfo uses this result to reject a file before anything is loaded into its
            // grid.
            return commonFacade.IsExistCorp(sFileSSN, operatorCorpSN);
        }

        #endregion

        #region 事件响应处理
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Cancelling the dialog leaves FileName empty. The text box is then cleared and
        /// ShowPayInfo loads nothing, so rows loaded earlier stay in the grid.
        /// </summary>
        private void btnBrowsePayFile_Click(object sender, System.EventArgs e)
        {
            string jfpath, jfFileName;
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.RestoreDirectory = true;
            openFileDialog.Filter = "Text (*.txt)|*.txt";
            openFileDialog.ShowDialog();
            txtPayFile.Text = openFileDialog.FileName;
            ShowPayInfo(txtPayFile.Text, "ZF", c1FlexGridZFInfo);

            // Derives the refusal file by replacing the last 8 characters. For example,
            // "D:\in\123456789012ZFMX.TXT" becomes "D:\in\123456789012JFMX.txt". If that file is
            // missing, ShowPayInfo shows a message, but the derived path stays in the text box.
            if (txtPayFile.Text != "")
            {
                //从支付文件带出同目录下的拒付文件
                jfpath = txtPayFile.Text.Substring(0, txtPayFile.Text.Length - 8) + "JFMX.txt";
                jfFileName = System.IO.Path.GetFileName(jfpath);
                if (jfFileName != "")
                {
                    txtRefuseFile.Text = jfpath;
                    ShowPayInfo(txtRefuseFile.Text, "JF", c1FlexGridJFInfo);
                }
            }
        }

        /// <summary>
        /// Mirrors btnBrowsePayFile_Click with the roles swapped: the chosen refusal file leads to
        /// a derived ZFMX.txt path in the same folder.
        /// </summary>
        private void btnBrowseRefuseFile_Click(object sender, System.EventArgs e)
        {
            string zfpath = "";
            string zfFileName = "";
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.RestoreDirectory = true;
            openFileDialog.Filter = "Text (*.txt)|*.txt";
            openFileDialog.ShowDialog();
            txtRefuseFile.Text = openFileDialog.FileName;
            ShowPayInfo(txtRefuseFile.Text, "JF", c1FlexGridJFInfo);
            if (txtRefuseFile.Text != "")
            {
                //从拒付文件带出同目录下的支付文件
                zfpath = txtRefuseFile.Text.Substring(0, txtRefuseFile.Text.Length - 8) + "ZFMX.txt";
                zfFileName = System.IO.Path.GetFileName(zfpath);
                if (zfFileName != "")
                {
                    txtPayFile.Text = zfpath;
                    ShowPayInfo(txtPayFile.Text, "ZF", c1FlexGridZFInfo);
                }
            }
        }

        private void btnImport_Click(object sender, System.EventArgs e)
        {
            string sFileSSN = "";
            string sFileSSN2 = "";//文件中的SSN
            string sFileName = "";
            string msg = "";

            // Filled in the order payment table, then refusal table, just before the facade call.
            DataSet ds = new DataSet();

            //判断是否有信息
            if (c1FlexGridZFInfo.Rows.Count == c1FlexGridZFInfo.Rows.Fixed && c1FlexGridJFInfo.Rows.Count == c1FlexGridJFInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要导入的数据，请先选择医保支付/拒付信息回盘文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //判断支付文件与拒付文件是否属于同一单位
            if (txtPayFile.Text != "") 
            {
                // The first 12 characters of the file name are the unit code. When both files are
                // set, sFileName ends up holding the refusal file's code; the check below requires
                // the two codes to be equal anyway.
                sFileSSN2 = System.IO.Path.GetFileName(txtPayFile.Text).Substring(0, 12);
                sFileName = sFileSSN2;
            }
            if (txtRefuseFile.Text != "") 
            {
                sFileSSN = System.IO.Path.GetFileName(txtRefuseFile.Text).Substring(0, 12);
                sFileName = sFileSSN;
            }

            // An empty text box leaves its code as "", so having only one file set also fails this
            // test. Both files must be chosen for the import to go ahead, and the check below is
            // reached only when both are empty.
            if (!sFileSSN.Equals(sFileSSN2)) 
            {
                MessageBox.Show(this, "支付文件与拒付文件分别属于不同单位，无法导入，请重新指定回盘文件！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //判断是否选择拒付或者支付文件
            if (sFileSSN == "" && sFileSSN2 == "" )
            {
                MessageBox.Show(this, "请选择医保支付/拒付信息回盘文件！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //判断回盘文件是否属于当前单位
            if (OperatorInfo.CorpSn != "-1" && sFileName != OperatorInfo.SSN)
            {
                MessageBox.Show(this, "选择的回盘文件不是当前操作员所在单位的回盘文件，请重新指定回盘文件！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                waitWindow.Show("正在导入医保回盘信息，请稍候......");
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                //加载医保支付信息
                DataTable dtZFInfo = new YbHuipanInfoImport().BuildYbHuipanInfoImport_ChargePay_Datable();
                // Starts at Rows.Fixed so that header rows are not copied. Every cell is read by
                // column name and stored as text; the table built by YbHuipanInfoImport decides
                // the column types.
                for (int i = c1FlexGridZFInfo.Rows.Fixed; i < c1FlexGridZFInfo.Rows.Count; i++)//循环依次插入到datatable中
                {
                    DataRow row = dtZFInfo.NewRow();
                    row["MC_CHARGE_NO"] = this.c1FlexGridZFInfo[i, "MC_CHARGE_NO"].ToString();
                    row["NAME"] = this.c1FlexGridZFInfo[i, "NAME"].ToString();
                    row["IDCARD"] = this.c1FlexGridZFInfo[i, "IDCARD"].ToString();
                    row["CHARGE_TYPE"] = this.c1FlexGridZFInfo[i, "CHARGE_TYPE"].ToString();
                    row["MEDPSNTYPE"] = this.c1FlexGridZFInfo[i, "MEDPSNTYPE"].ToString();
                    row["CHARGE_DATE"] = this.c1FlexGridZFInfo[i, "CHARGE_DATE"].ToString();
                    row["FEE_DATE"] = this.c1FlexGridZFInfo[i, "FEE_DATE"].ToString();
                    row["SUMFEE"] = this.c1FlexGridZFInfo[i, "SUMFEE"].ToString();
                    row["SUM_WITHIN"] = this.c1FlexGridZFInfo[i, "SUM_WITHIN"].ToString();
                    row["SUM_WITHOUT"] = this.c1FlexGridZFInfo[i, "SUM_WITHOUT"].ToString();
                    row["BASE_FEE"] = this.c1FlexGridZFInfo[i, "BASE_FEE"].ToString();
                    row["BASE_FEE_SELF"] = this.c1FlexGridZFInfo[i, "BASE_FEE_SELF"].ToString();
                    row["VAST_FEE"] = this.c1FlexGridZFInfo[i, "VAST_FEE"].ToString();
                    row["VAST_FEE_SELF"] = this.c1FlexGridZFInfo[i, "VAST_FEE_SELF"].ToString();
                    row["REFUSE"] = this.c1FlexGridZFInfo[i, "REFUSE"].ToString();
                    row["PAY_TO"] = this.c1FlexGridZFInfo[i, "PAY_TO"].ToString();
                    row["FEE_SELF_2"] = this.c1FlexGridZFInfo[i, "FEE_SELF_2"].ToString();
                    row["START_LINE"] = this.c1FlexGridZFInfo[i, "START_LINE"].ToString();
                    row["OVERFLOW"] = this.c1FlexGridZFInfo[i, "OVERFLOW"].ToString();
                    // SSN is taken from the file name's 12-character prefix, not from any column
                    // in the file.
                    row["SSN"] = sFileName;
                    row["DIAG_VAST_SUP_FEE"] = this.c1FlexGridZFInfo[i, "DIAG_VAST_SUP_FEE"].ToString();
                    row["INH_BASE_SUP_FEE"] = this.c1FlexGridZFInfo[i, "INH_BASE_SUP_FEE"].ToString();
                    row["INH_VAST_SUP_FEE"] = this.c1FlexGridZFInfo[i, "INH_VAST_SUP_FEE"].ToString();
                    row["DIAG_VAST_HANDICAPPED"] = this.c1FlexGridZFInfo[i, "DIAG_VAST_HANDICAPPED"].ToString();
                    row["INH_BASE_HANDICAPPED"] = this.c1FlexGridZFInfo[i, "INH_BASE_HANDICAPPED"].ToString();
                    row["INH_VAST_HANDICAPPED"] = this.c1FlexGridZFInfo[i, "INH_VAST_HANDICAPPED"].ToString();
                    row["BCZF"] = this.c1FlexGridZFInfo[i, "BCZF"].ToString();
                    row["JCZF"] = this.c1FlexGridZFInfo[i, "JCZF"].ToString();
                    row["DWBC"] = this.c1FlexGridZFInfo[i, "DWBC"].ToString();
                    dtZFInfo.Rows.Add(row);
                }

                //加载医保拒付信息
                DataTable dtJFInfo = new YbHuipanInfoImport().BuildYbHuipanInfoImport_RefusePay_Datable();
                for (int i = c1FlexGridJFInfo.Rows.Fixed; i < c1FlexGridJFInfo.Rows.Count; i++)//循环依次插入到datatable中
                {
                    DataRow row = dtJFInfo.NewRow();
                    row["EXCHANGEID"] = this.c1FlexGridJFInfo[i, "EXCHANGEID"].ToString();
                    row["ITEMNAME"] = this.c1FlexGridJFInfo[i, "ITEMNAME"].ToString();
                    row["REFUSESUM"] = this.c1FlexGridJFInfo[i, "REFUSESUM"].ToString();
                    row["REASON"] = this.c1FlexGridJFInfo[i, "REASON"].ToString();
                    dtJFInfo.Rows.Add(row);
                }

                ds.Tables.Add(dtZFInfo);
                ds.Tables.Add(dtJFInfo);

                //导入医保回盘信息
                if (exchangeFacade.ImportHuipanInfo(ds, out msg))
                {
                    MessageBox.Show(this, "医保回盘信息导入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Uses Rows.Count minus Rows.Fixed, which is the same number of rows the loops
                    // above copied into the tables.
                    txtLog.Text = txtLog.Text + "\r\n从文件" + txtPayFile.Text + "中导入" + Convert.ToString(c1FlexGridZFInfo.Rows.Count - c1FlexGridZFInfo.Rows.Fixed) + "条支付信息记录\r\n";
                    txtLog.Text = txtLog.Text + "\r\n从文件" + txtRefuseFile.Text + "中导入" + Convert.ToString(c1FlexGridJFInfo.Rows.Count - c1FlexGridJFInfo.Rows.Fixed) + "条拒付信息记录\r\n";
                }
                else
                {
                    MessageBox.Show(this, msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Runs whether the import succeeds, fails or throws, so the wait window and the
                // wait cursor never stay visible.
                waitWindow.Hide();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void ImportPayResultForm_Load(object sender, System.EventArgs e)
        {
            // Clears the grids first, so the import button's emptiness check sees no rows until a
            // file is loaded.
            ClearGrid();

            #region 加载相关医保信息
            try
            {
                //加载相关医保结果
                waitWindow.Show("正在初始化窗体......");
                c1FlexGridZFInfo.AllowEditing = false;
                c1FlexGridJFInfo.AllowEditing = false;

                // A comma-separated list of dictionary names. The returned DataSet is expected to
                // contain one table under each of these names.
                string dictNames = "D_Medical_Type,D_MedPsnType";
                DataSet ds = commonFacade.GetDictionaryExtension(dictNames);

                #region 就诊类别
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // Dictionary.Add throws on a duplicate code. The catch below then reports it, and
                // the column gets no map.
                for (int i = 0; i < ds.Tables["D_Medical_Type"].Rows.Count; i++)
                    dic.Add(ds.Tables["D_Medical_Type"].Rows[i]["code"].ToString(), ds.Tables["D_Medical_Type"].Rows[i]["Name"].ToString());
                // With this DataMap the grid displays each dictionary Name in place of its stored
                // code, while the cell value stays the code that the import reads.
                c1FlexGridZFInfo.Cols["CHARGE_TYPE"].DataMap = dic;
                #endregion

                #region 人员类别
                Dictionary<string, string> dic1 = new Dictionary<string, string>();
                for (int i = 0; i < ds.Tables["D_MedPsnType"].Rows.Count; i++)
                    dic1.Add(ds.Tables["D_MedPsnType"].Rows[i]["code"].ToString(), ds.Tables["D_MedPsnType"].Rows[i]["Name"].ToString());
                c1FlexGridZFInfo.Cols["MedPsnType"].DataMap = dic1;
                #endregion
            }
            catch (Exception ex)
            {
                // The finally block hides the window again after this return, so the window is
                // hidden twice on the error path.
                waitWindow.Hide();
                MessageBox.Show("初始化界面时发生异常错误！." + "\r\n" + ex.Message);
                return;
            }
            finally
            {
                waitWindow.Hide();
            }
            #endregion
        }

        #endregion
        #region 清除原有数据

        /// <summary>
        /// Setting Count to Fixed removes every data row but keeps the header rows. Rows.Count
        /// equal to Rows.Fixed is the state that btnImport_Click treats as "nothing to import".
        /// </summary>
        private void ClearGrid()
        {
            c1FlexGridJFInfo.Rows.Count = c1FlexGridJFInfo.Rows.Fixed;
            c1FlexGridZFInfo.Rows.Count = c1FlexGridZFInfo.Rows.Fixed;
        }

        #endregion 
    }
}
