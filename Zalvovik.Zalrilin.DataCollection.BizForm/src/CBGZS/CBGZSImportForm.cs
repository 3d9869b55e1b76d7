/*
 * Reads a compressed file of XML documents holding signed-notice records, lists every PSNINFO
 * record in a grid, and sends the ID-card number and signing date of the records that have both to
 * CBGZSFacade along with the current operator ID. Browse and Import both call ReadCBGZSTable,
 * which unpacks into a fresh temporary folder, parses each extracted XML file and deletes the
 * folder afterwards. Import re-reads the file instead of using the preview and reports how many
 * distinct ID-card numbers were sent.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1FlexGrid;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.CBGZS
{
    /// <summary>
    /// 参保告知书信息导入：读入参保告知书报盘格式的文件（压缩的XML，PSNINFO的IDCARD、SIGNDATE），以文件中的签订日期替换现有的
    /// </summary>
    public class CBGZSImportForm : Form
    {
        private CBGZSFacade cbgzsFacade = new CBGZSFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox txtFile;
        private Button btnBrowse, cmdImport, cmdExit;
        private C1FlexGrid grdCBGZS;

        public CBGZSImportForm()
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
        /// <summary>
        /// Lays out the file group on top and a read-only grid below with four columns: fixed
        /// column 0 plus IDCARD, NAME and SIGNDATE, the same names as the columns ReadCBGZSTable
        /// creates.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.grdCBGZS = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdCBGZS)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 导入文件
            // 
            this.groupBox1.Text = "导入文件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 60;
            this.txtFile = FormLayout.AddTextBox(this.groupBox1, out this.label1, "数据文件", 0, 0);
            this.txtFile.Size = new Size(380, 21);
            this.btnBrowse = FormLayout.AddButton(this.groupBox1, "浏览[&B]", 510, 18);
            this.cmdImport = FormLayout.AddButton(this.groupBox1, "导入[&I]", 610, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 710, 18);

            // 
            // grdCBGZS: 文件中的参保告知书信息
            // 
            this.grdCBGZS.Dock = DockStyle.Fill;
            this.grdCBGZS.Name = "grdCBGZS";
            this.grdCBGZS.AllowEditing = false;
            this.grdCBGZS.ColumnInfo = "4,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;}\t"
                + "2{Name:\"NAME\";Caption:\"姓名\";}\t3{Name:\"SIGNDATE\";Caption:\"签订日期\";}\t";
            this.grdCBGZS.Rows.Count = 1;

            // 
            // 事件
            // 
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.cmdImport.Click += new EventHandler(this.cmdImport_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // CBGZSImportForm
            // 
            this.ClientSize = new Size(820, 400);
            this.Controls.Add(this.grdCBGZS);
            this.Controls.Add(this.groupBox1);
            this.Name = "CBGZSImportForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "参保告知书信息导入";
            ((System.ComponentModel.ISupportInitialize)(this.grdCBGZS)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "数据文件(*.dat)|*.dat|所有文件(*.*)|*.*";
            openFileDialog.DefaultExt = ".dat";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            txtFile.Text = openFileDialog.FileName;
            try
            {
                // An unzip, XML or file error lands in the message below before FillGrid runs, so
                // the grid keeps its previous contents.
                ControlCommon.FillGrid(grdCBGZS, ReadCBGZSTable(txtFile.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "读取导入文件出错：" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 解压数据文件，读出其中XML的人员参保告知书信息（IDCARD、NAME、SIGNDATE）
        /// </summary>
        private static DataTable ReadCBGZSTable(string fileName)
        {
            // All three columns are strings, and a row is added for every PSNINFO element even
            // when its fields are missing.
            DataTable dt = new DataTable("PSNINFO");
            dt.Columns.Add("IDCARD", typeof(string));
            dt.Columns.Add("NAME", typeof(string));
            dt.Columns.Add("SIGNDATE", typeof(string));
            string sErr;
            // The millisecond timestamp gives each read its own folder under the temp path, apart
            // from the folders of earlier reads.
            string distDir = Path.Combine(Path.GetTempPath(), "CBGZS_" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            string[] xmlFiles = new ZipClass().UnZipFile(fileName, distDir, out sErr);
            // UnZipFile signals failure by returning null with the reason in sErr; the throw comes
            // before the try, so no folder cleanup is attempted in that case.
            if (xmlFiles == null)
            {
                throw new Exception(sErr);
            }
            try
            {
                foreach (string xmlFile in xmlFiles)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(xmlFile);
                    // Only PSNINFO elements directly under a CBGZSINFO root are read; a missing
                    // IDCARD, NAME or SIGNDATE child becomes an empty string, and every value is
                    // trimmed.
                    foreach (XmlNode node in doc.SelectNodes("/CBGZSINFO/PSNINFO"))
                    {
                        dt.Rows.Add(node["IDCARD"] == null ? string.Empty : node["IDCARD"].InnerText.Trim(),
                            node["NAME"] == null ? string.Empty : node["NAME"].InnerText.Trim(),
                            node["SIGNDATE"] == null ? string.Empty : node["SIGNDATE"].InnerText.Trim());
                    }
                }
            }
            finally
            {
                // The extracted folder is deleted recursively even when an XML file fails to load,
                // and the exception still propagates after the cleanup.
                Directory.Delete(distDir, true);
            }
            return dt;
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtFile.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "请选择要导入的数据文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (!File.Exists(txtFile.Text.Trim()))
                {
                    MessageBox.Show(this, "导入文件不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                DataTable dtCBGZS = ReadCBGZSTable(txtFile.Text.Trim());
                //已签订的（有签订日期的）才导入：身份证号为KEY，签订日期为VALUE
                Hashtable saveData = new Hashtable();
                foreach (DataRow dr in dtCBGZS.Rows)
                {
                    // Rows without an ID-card number or a signing date are left out; for rows A
                    // with d1, A with d2 and B with no date, saveData ends as {A: d2}, so a
                    // repeated ID keeps its last date and Count is 1.
                    if (dr["IDCARD"].ToString().Length > 0 && dr["SIGNDATE"].ToString().Length > 0)
                    {
                        saveData[dr["IDCARD"].ToString()] = dr["SIGNDATE"].ToString();
                    }
                }
                // The grid shows every row read, including rows that will not be sent.
                ControlCommon.FillGrid(grdCBGZS, dtCBGZS);
                if (saveData.Count == 0)
                {
                    MessageBox.Show(this, "导入文件中没有参保告知书信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在导入数据......");
                string errMsg;
                // The facade receives the Hashtable of ID card to signing date plus the logged-in
                // operator's ID, and reports failure as false with errMsg.
                bool isSuccessful = cbgzsFacade.ImportCBGZSInfo(saveData, OperatorInfo.OperatorId, out errMsg);
                waitWindow.Hide();
                if (!isSuccessful)
                {
                    MessageBox.Show(this, "参保告知书信息导入失败：" + errMsg, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The reported count is the number of distinct ID-card numbers sent, not the
                // number of rows in the file.
                MessageBox.Show(this, "参保告知书信息导入成功！共导入" + saveData.Count + "条。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit, so the wait window is hidden and the cursor restored even
                // after early returns or errors.
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
