/*
 * A Windows form that loads a medical-insurance pay-result file and a refusal-result file into two
 * grids and then imports both together. Picking a file with either browse button runs ShowPayInfo,
 * which rebuilds both empty tables through ClearGrid and re-reads both chosen files through
 * LoadFile. LoadFile checks the file-name suffix and that the name's prefix belongs to the
 * operator's unit. It then turns each pipe-separated line after the first into a row, filling
 * columns by position. The import button copies both tables into one DataSet and passes it to
 * ExchangeFacade.ImportHuipanInfo. On success it marks the unit's export batches that have status
 * 1 as returned, then clears the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 医保支付信息回盘：读入支付信息回盘文件（单位社保登记号_…ZFMX.TXT）和拒付信息回盘文件（…JFMX.TXT），导入结算数据。
    /// 文件首行为记录数，其后每行一条记录，各值以“|”分隔；支付文件按YbHuipanInfoImport支付表的列序（除SN、SSN），拒付文件按拒付表的列序
    /// </summary>
    public class ImportPayResultForm : Form
    {
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        private CorpFacade corpFacade = new CorpFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Grid-bound tables that ClearGrid replaces on every reload, so they must be reached
        /// through these fields and not through a saved reference.
        /// </summary>
        private DataTable dtPay, dtRefuse;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2;
        private TextBox txtPayFile, txtRefuseFile, txtLog;
        private Button btnBrowsePayFile, btnBrowseRefuseFile, btnImport, btnExit;
        private TabControl tabControl1;
        private TabPage tabZFXX, tabJFXX;
        private C1FlexGrid c1FlexGridZFInfo, c1FlexGridJFInfo;

        public ImportPayResultForm()
        {
            InitializeComponent();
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
            this.txtLog = new TextBox();
            this.tabControl1 = new TabControl();
            this.tabZFXX = new TabPage();
            this.tabJFXX = new TabPage();
            this.c1FlexGridZFInfo = new C1FlexGrid();
            this.c1FlexGridJFInfo = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridZFInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridJFInfo)).BeginInit();
            this.SuspendLayout();

            this.groupBox1.Text = "选择导入文件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.txtPayFile = FormLayout.AddTextBox(this.groupBox1, out this.label1, "支付信息回盘文件", 0, 0);
            this.txtRefuseFile = FormLayout.AddTextBox(this.groupBox1, out this.label2, "拒付信息回盘文件", 0, 1);
            this.txtPayFile.Width = 390;
            this.txtRefuseFile.Width = 390;
            this.txtPayFile.ReadOnly = true;
            this.txtRefuseFile.ReadOnly = true;
            this.btnBrowsePayFile = FormLayout.AddButton(this.groupBox1, "浏览[&Z]", 520, 18);
            this.btnBrowseRefuseFile = FormLayout.AddButton(this.groupBox1, "浏览[&J]", 520, 50);
            this.btnImport = FormLayout.AddButton(this.groupBox1, "导入[&I]", 820, 18);
            this.btnExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 18);

            this.txtLog.Dock = DockStyle.Bottom;
            this.txtLog.Multiline = true;
            this.txtLog.ReadOnly = true;
            this.txtLog.Height = 60;

            this.tabZFXX.Text = "支付信息";
            this.tabJFXX.Text = "拒付信息";
            this.c1FlexGridZFInfo.Dock = DockStyle.Fill;
            this.c1FlexGridZFInfo.Name = "c1FlexGridZFInfo";
            this.c1FlexGridZFInfo.AllowEditing = false;
            this.c1FlexGridJFInfo.Dock = DockStyle.Fill;
            this.c1FlexGridJFInfo.Name = "c1FlexGridJFInfo";
            this.c1FlexGridJFInfo.AllowEditing = false;
            this.tabZFXX.Controls.Add(this.c1FlexGridZFInfo);
            this.tabJFXX.Controls.Add(this.c1FlexGridJFInfo);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.TabPages.Add(this.tabZFXX);
            this.tabControl1.TabPages.Add(this.tabJFXX);

            this.Load += new EventHandler(this.ImportPayResultForm_Load);
            this.btnBrowsePayFile.Click += new EventHandler(this.btnBrowsePayFile_Click);
            this.btnBrowseRefuseFile.Click += new EventHandler(this.btnBrowseRefuseFile_Click);
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);

            this.ClientSize = new Size(1020, 500);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.groupBox1);
            this.Name = "ImportPayResultForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数据回盘——医保支付信息回盘";
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridZFInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridJFInfo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void ImportPayResultForm_Load(object sender, EventArgs e)
        {
            // Binds empty tables at load, so the row-count checks in btnImport_Click never meet a
            // null table.
            ClearGrid();
        }

        private void ClearGrid()
        {
            YbHuipanInfoImport info = new YbHuipanInfoImport();
            dtPay = info.BuildYbHuipanInfoImport_ChargePay_Datable();
            dtRefuse = info.BuildYbHuipanInfoImport_RefusePay_Datable();
            c1FlexGridZFInfo.DataSource = dtPay;
            c1FlexGridJFInfo.DataSource = dtRefuse;
        }

        private void btnBrowsePayFile_Click(object sender, EventArgs e)
        {
            BrowseFile(txtPayFile, "支付信息回盘文件(*ZFMX.TXT)|*ZFMX.TXT");
        }

        private void btnBrowseRefuseFile_Click(object sender, EventArgs e)
        {
            BrowseFile(txtRefuseFile, "拒付信息回盘文件(*JFMX.TXT)|*JFMX.TXT");
        }

        private void BrowseFile(TextBox txtFile, string filter)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = filter;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = dlg.FileName;
                // Both files are read again, not only the one just picked, because ShowPayInfo
                // empties both tables first.
                ShowPayInfo();
            }
        }

        /// <summary>
        /// 读入所选的回盘文件并显示
        /// </summary>
        private void ShowPayInfo()
        {
            ClearGrid();
            // Pay rows fill every column except SN and SSN in column order, and refusal rows fill
            // all columns. The || stops at a failed pay file without reading the refusal file. Any
            // failure empties both grids, so a half-loaded state is never shown.
            if (!LoadFile(txtPayFile, "ZFMX.TXT", "支付信息文件", dtPay, dtPay.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "SN" && c.ColumnName != "SSN").ToArray())
                || !LoadFile(txtRefuseFile, "JFMX.TXT", "拒付信息文件", dtRefuse, dtRefuse.Columns.Cast<DataColumn>().ToArray()))
            {
                ClearGrid();
            }
            txtLog.Text = "共有" + dtPay.Rows.Count + "条支付信息," + dtRefuse.Rows.Count + "条拒付信息";
        }

        private bool LoadFile(TextBox txtFile, string fileNameEnd, string wjMc, DataTable table, DataColumn[] columns)
        {
            string sFilePath = txtFile.Text.Trim();
            // An empty path counts as success, so either file may be imported alone.
            if (sFilePath.Length == 0)
                return true;
            // The suffix is compared after ToUpper, so the check ignores case; fileNameEnd must be
            // passed in upper case.
            if (!sFilePath.ToUpper().EndsWith(fileNameEnd))
            {
                MessageBox.Show(this, "您选择的不是" + wjMc + "文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtFile.Text = "";
                return false;
            }
            //文件名中第一个“_”前为单位社会保险登记号
            string sFileSSN = Path.GetFileName(sFilePath).Split('_')[0];
            if (!exchangeFacade.IsExistCorp(sFileSSN, Convert.ToInt64(OperatorInfo.CorpSn)))
            {
                MessageBox.Show(this, "您要导入的" + wjMc + "不是本单位的，请重新选择" + wjMc, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtFile.Text = "";
                return false;
            }
            // The file is decoded as GB2312.
            string[] lines = File.ReadAllLines(sFilePath, Encoding.GetEncoding("GB2312"));
            //首行为记录数
            foreach (string line in lines.Skip(1).Where(l => l.Trim().Length > 0))
            {
                string[] values = line.Split('|');
                DataRow row = table.NewRow();
                // Extra values past the column list are dropped, and missing ones leave columns
                // unset. For example, 3 values against 5 columns fill only the first 3.
                for (int i = 0; i < columns.Length && i < values.Length; i++)
                {
                    row[columns[i]] = values[i].Trim();
                }
                // SSN comes from the file name, not the line, and is set only when the table
                // defines that column.
                if (table.Columns.Contains("SSN"))
                {
                    row["SSN"] = sFileSSN;
                }
                table.Rows.Add(row);
            }
            return true;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (dtPay.Rows.Count == 0 && dtRefuse.Rows.Count == 0)
            {
                MessageBox.Show(this, "没有要导入的数据，请先选择医保支付/拒付信息回盘文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The prefixes are taken again from the text-box paths. When both files are set, they
            // must name the same unit.
            string zfSSN = txtPayFile.Text == "" ? "" : Path.GetFileName(txtPayFile.Text).Split('_')[0];
            string jfSSN = txtRefuseFile.Text == "" ? "" : Path.GetFileName(txtRefuseFile.Text).Split('_')[0];
            if (zfSSN != "" && jfSSN != "" && !jfSSN.Equals(zfSSN))
            {
                MessageBox.Show(this, "支付文件与拒付文件分别属于不同单位，无法导入，请重新指定回盘文件！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                waitWindow.Show("正在导入医保回盘信息，请稍候.......");
                Cursor.Current = Cursors.WaitCursor;
                DataSet ds = new DataSet();
                // Copies are needed because a DataTable can belong to only one DataSet, and this
                // leaves the grid-bound tables unchanged.
                ds.Tables.Add(dtPay.Copy());
                ds.Tables.Add(dtRefuse.Copy());
                string message;
                bool result = exchangeFacade.ImportHuipanInfo(ds, out message);
                // The wait window is hidden before any message box appears. The finally block
                // hides it again in case an exception skipped this line.
                waitWindow.Hide();
                if (result)
                {
                    //回盘单位已报盘的批次记为已回盘
                    string corpSN = Convert.ToString(corpFacade.GetCorpInfoBySsn(zfSSN != "" ? zfSSN : jfSSN).Tables[0].Rows[0]["CORPSN"]);
                    // Only batches of this unit with EXP_STATUS 1 are updated, each by its batch
                    // number.
                    foreach (DataRow batch in exchangeFacade.QueryHandcraft_InhExportHistory(new[] { corpSN }).Tables[0].Select("EXP_STATUS = 1"))
                    {
                        exchangeFacade.UpdateExportBack_InhStatus(Convert.ToString(batch["EXP_BATCH_NO"]));
                    }
                    MessageBox.Show(this, "医保回盘信息导入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The counts are logged before ClearGrid empties the tables, so they show the
                    // rows just imported.
                    txtLog.Text += "\r\n从文件" + txtPayFile.Text + "中导入" + dtPay.Rows.Count + "条支付信息记录";
                    txtLog.Text += "\r\n从文件" + txtRefuseFile.Text + "中导入" + dtRefuse.Rows.Count + "条拒付信息记录";
                    txtPayFile.Text = "";
                    txtRefuseFile.Text = "";
                    ClearGrid();
                }
                else
                {
                    MessageBox.Show(this, message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the import or the batch updates is shown as a message, and
                // the finally block restores the cursor.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
