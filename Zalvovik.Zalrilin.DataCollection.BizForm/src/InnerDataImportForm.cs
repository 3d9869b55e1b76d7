/*
 * Reads a file written by the in-unit export and imports it. Browse picks the file, and ReadFile
 * decompresses and deserializes it into importDs, filling the unit and person grids as a preview.
 * Import passes the whole DataSet to the facade, which returns how many units and persons it
 * added. importDs is the only state shared between the two steps, and null means nothing to
 * import.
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
    /// 数据交换——单位内数据导入：读入单位内数据导出写成的数据文件，新增其中尚不存在的单位、部门和人员
    /// </summary>
    public class InnerDataImportForm : Form
    {
        private CorpFacade corpFacade = new CorpFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// This stays null until a file is read successfully and is reset to null on every failed
        /// read.
        /// </summary>
        private DataSet importDs = null;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox txtFile;
        private Button cmdBrowse, cmdImport, cmdExit;
        private TabControl tabCtlInfo;
        private TabPage tabPageCorp, tabPagePsn;
        private C1FlexGrid c1FlexGridCorp, c1FlexGridPsn;
        private RichTextBox lsvMsg;

        public InnerDataImportForm()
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
            this.tabCtlInfo = new TabControl();
            this.tabPageCorp = new TabPage("单位信息");
            this.tabPagePsn = new TabPage("人员信息");
            this.c1FlexGridCorp = new C1FlexGrid();
            this.c1FlexGridPsn = new C1FlexGrid();
            this.lsvMsg = new RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 导入文件
            // 
            this.groupBox1.Text = "导入文件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 55;
            this.txtFile = FormLayout.AddTextBox(this.groupBox1, out this.label1, "数据文件", 0, 0);
            this.txtFile.ReadOnly = true;
            this.txtFile.Width = 400;
            this.cmdBrowse = FormLayout.AddButton(this.groupBox1, "浏览[&B]", 530, 18);
            this.cmdImport = FormLayout.AddButton(this.groupBox1, "导入[&I]", 630, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 730, 18);

            // 
            // 文件中的单位、人员
            // 
            this.c1FlexGridCorp.Dock = DockStyle.Fill;
            this.c1FlexGridCorp.Name = "c1FlexGridCorp";
            this.c1FlexGridCorp.AllowEditing = false;
            this.c1FlexGridCorp.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SSN\";Caption:\"社会保险登记证编码\";Width:140;}\t2{Name:\"NAME\";Caption:\"单位名称\";Width:220;}\t";
            this.c1FlexGridCorp.Rows.Count = 1;
            this.c1FlexGridPsn.Dock = DockStyle.Fill;
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.AllowEditing = false;
            this.c1FlexGridPsn.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;}\t2{Name:\"NAME\";Caption:\"姓名\";}\t";
            this.c1FlexGridPsn.Rows.Count = 1;
            this.tabPageCorp.Controls.Add(this.c1FlexGridCorp);
            this.tabPagePsn.Controls.Add(this.c1FlexGridPsn);
            this.tabCtlInfo.Controls.Add(this.tabPageCorp);
            this.tabCtlInfo.Controls.Add(this.tabPagePsn);
            this.tabCtlInfo.Dock = DockStyle.Fill;
            this.lsvMsg.Dock = DockStyle.Bottom;
            this.lsvMsg.Height = 60;
            this.lsvMsg.ReadOnly = true;

            // 
            // 事件
            // 
            this.cmdBrowse.Click += new EventHandler(this.cmdBrowse_Click);
            this.cmdImport.Click += new EventHandler(this.cmdImport_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // InnerDataImportForm
            // 
            this.ClientSize = new Size(850, 450);
            this.Controls.Add(this.tabCtlInfo);
            this.Controls.Add(this.lsvMsg);
            this.Controls.Add(this.groupBox1);
            this.Name = "InnerDataImportForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单位内数据导入";
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void cmdBrowse_Click(object sender, EventArgs e)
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
            // The file is read as soon as it is chosen, so Import always works on the last file
            // picked.
            ReadFile();
        }

        /// <summary>
        /// 读入数据文件（压缩的序列化数据集），显示其中的单位和人员
        /// </summary>
        private void ReadFile()
        {
            // Clearing first means a failed read leaves empty grids and nothing to import, rather
            // than the previous file's data.
            importDs = null;
            c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed;
            c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
            try
            {
                using (FileStream fileStream = new FileStream(txtFile.Text, FileMode.Open, FileAccess.Read))
                {
                    // The C1 reader undoes the compression applied on export before
                    // BinaryFormatter rebuilds the object. The cast throws if the file holds
                    // something other than a DataSet.
                    importDs = (DataSet)new BinaryFormatter { Binder = new DataSetFileBinder() }.Deserialize(new C1ZStreamReader(fileStream));
                }
                ControlCommon.FillGrid(c1FlexGridCorp, importDs.Tables["m_corporation"]);
                // The export writes M_PERSON. DataSet table lookup ignores case when only one
                // table matches, so m_person finds it.
                ControlCommon.FillGrid(c1FlexGridPsn, importDs.Tables["m_person"]);
            }
            catch
            {
                // Any failure in opening, decompressing, deserializing, casting or filling the
                // grids ends here with the same message.
                importDs = null;
                MessageBox.Show(this, "选择文件格式不正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {
            // This is set only after a successful ReadFile.
            if (importDs == null)
            {
                MessageBox.Show(this, "没有要导入的数据！请先浏览并打开要导入的数据文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在导入数据......");
                int corpCount, psnCount;
                //人员按文件中的部门导入
                corpFacade.ImportCorpAndPerson(importDs, "", out corpCount, out psnCount);
                waitWindow.Hide();
                // The unit and person counts come from the facade's out parameters and are logged
                // with the current time.
                lsvMsg.AppendText(DateTime.Now.ToString() + "：单位内数据导入结束！新增单位" + corpCount + "个，新增人员" + psnCount + "人。\r");
                MessageBox.Show(this, "单位内数据导入成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, "单位内数据导入过程中发生错误，导入失败！" + Environment.NewLine + "错误描述：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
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
