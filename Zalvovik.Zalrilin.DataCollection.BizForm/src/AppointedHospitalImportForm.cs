/*
 * Lets the user pick a compressed data file, previews the hospital table it carries in a read-only
 * grid, and on confirmation passes that table to DataExchangeFacade.ImportAppointedHospital, which
 * replaces the local hospital list. The browse and import handlers each re-read the file through
 * ReadHospitalTable, so the import uses the file as it is when Import is clicked, not the earlier
 * preview. The file is a C1Zip stream holding a BinaryFormatter-serialized DataSet, the same
 * pairing DataExportForm writes, and only its VIEW_AREA table is used.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using C1.C1Zip;
using C1.Win.C1FlexGrid;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 定点医疗机构信息导入：读入数据文件（与基础数据导入相同的压缩数据集）中的定点医疗机构表 VIEW_AREA，替换本地的定点医疗机构信息
    /// </summary>
    public class AppointedHospitalImportForm : Form
    {
        private DataExchangeFacade dataExchangeFacade = new DataExchangeFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox txtFile;
        private Button btnBrowse, cmdImport, cmdExit;
        private C1FlexGrid grdHospital;

        public AppointedHospitalImportForm()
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
            this.grdHospital = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdHospital)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 导入文件
            // 
            this.groupBox1.Text = "导入文件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 55;
            this.txtFile = FormLayout.AddTextBox(this.groupBox1, out this.label1, "数据文件", 0, 0);
            this.txtFile.Size = new Size(380, 21);
            this.btnBrowse = FormLayout.AddButton(this.groupBox1, "浏览[&B]", 510, 18);
            this.cmdImport = FormLayout.AddButton(this.groupBox1, "导入[&I]", 610, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 710, 18);

            // 
            // grdHospital: 文件中的定点医疗机构
            // 
            this.grdHospital.Dock = DockStyle.Fill;
            this.grdHospital.Name = "grdHospital";
            this.grdHospital.AllowEditing = false;
            this.grdHospital.ColumnInfo = "8,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"MI_CODE\";Caption:\"医疗机构代码\";}\t"
                + "2{Name:\"NAME\";Caption:\"医疗机构名称\";Width:220;}\t3{Name:\"SHORT_NAME\";Caption:\"简称\";Width:120;}\t"
                + "4{Name:\"HOS_LEVEL\";Caption:\"等级\";Width:60;}\t5{Name:\"AREA\";Caption:\"区县\";Width:80;}\t"
                + "6{Name:\"ADDR\";Caption:\"地址\";Width:220;}\t7{Name:\"STATUS\";Caption:\"状态\";Width:40;}\t";
            this.grdHospital.Rows.Count = 1;

            // 
            // 事件
            // 
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.cmdImport.Click += new EventHandler(this.cmdImport_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // AppointedHospitalImportForm
            // 
            this.ClientSize = new Size(820, 450);
            this.Controls.Add(this.grdHospital);
            this.Controls.Add(this.groupBox1);
            this.Name = "AppointedHospitalImportForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "定点医疗机构信息导入";
            ((System.ComponentModel.ISupportInitialize)(this.grdHospital)).EndInit();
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
                DataTable dtHospital = ReadHospitalTable(txtFile.Text);
                // The grid is cut back to its header row before the null check, so a file without
                // the table leaves an empty grid instead of the previous file's rows.
                grdHospital.Rows.Count = grdHospital.Rows.Fixed;
                if (dtHospital == null)
                {
                    MessageBox.Show(this, "导入文件中没有定点医疗机构信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ControlCommon.FillGrid(grdHospital, dtHospital);
            }
            catch (Exception ex)
            {
                // Open, decompression and deserialization errors all end here; txtFile keeps the
                // chosen path, so Import can still be tried and will re-read the file.
                MessageBox.Show(this, "读取导入文件出错：" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 读入数据文件（C1Zip 压缩的 DataSet）中的定点医疗机构表，文件中没有该表时返回 null
        /// </summary>
        private static DataTable ReadHospitalTable(string fileName)
        {
            // The stream is closed only after the whole DataSet has been deserialized; the
            // returned table still belongs to that DataSet in memory.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                C1ZStreamReader zipStream = new C1ZStreamReader(fileStream);
                // The DataSetFileBinder is attached before Deserialize, so it resolves the types
                // named in the stream.
                DataSet sourceDs = (DataSet)new BinaryFormatter { Binder = new DataSetFileBinder() }.Deserialize(zipStream);
                // A missing table gives null rather than an exception; both callers turn null into
                // the "no hospital information" message.
                return sourceDs.Tables.Contains("VIEW_AREA") ? sourceDs.Tables["VIEW_AREA"] : null;
            }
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
                DataTable dtHospital = ReadHospitalTable(txtFile.Text.Trim());
                // Import also rejects a table with no rows, while the preview accepts one and just
                // shows an empty grid.
                if (dtHospital == null || dtHospital.Rows.Count == 0)
                {
                    MessageBox.Show(this, "导入文件中没有定点医疗机构信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Asked last, after the file has been read, because the import replaces every
                // existing hospital record.
                if (MessageBox.Show(this, "导入将替换现有的全部定点医疗机构信息，是否继续？", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在导入数据......");
                string errMsg;
                // Failure comes back as false with the reason in errMsg; exceptions from the
                // facade go to the catch below.
                bool isSuccessful = dataExchangeFacade.ImportAppointedHospital(dtHospital, out errMsg);
                waitWindow.Hide();
                if (!isSuccessful)
                {
                    MessageBox.Show(this, "定点医疗机构信息导入失败：" + errMsg, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Refilled from the table that was imported, so the grid matches what was saved
                // even when the path was typed in without browsing.
                ControlCommon.FillGrid(grdHospital, dtHospital);
                MessageBox.Show(this, "定点医疗机构信息导入成功！共导入" + dtHospital.Rows.Count + "条。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block runs on every exit, including the early returns before the
                // wait cursor was set, so the cursor and wait window are always reset.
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
