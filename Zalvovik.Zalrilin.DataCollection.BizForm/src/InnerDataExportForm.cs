/*
 * Builds an export file for a chosen unit. The unit combo lists the operator's units, and picking
 * one reloads the department tree. Query fills the unit and person grids from the facade and keeps
 * both DataSets in dsCorporation and dsPerson. Export copies only the ticked rows out of those
 * DataSets, adds empty tables and a version table, and writes the set as a binary-serialized,
 * C1-compressed file at the path picked with Browse. Query must run before Export, because until
 * then the unit grid has only its header row and Export stops at the no-unit check.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using C1.C1Zip;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.TreeViewComboBox;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 数据交换——单位内数据导出：把单位、部门及所选人员（含定点医疗机构）写成压缩的数据文件，供单位内数据导入/基础数据导入读取
    /// </summary>
    public class InnerDataExportForm : Form
    {
        private CorpFacade corpFacade = new CorpFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private DropDownTreeViewForm treeViewForm;
        /// <summary>
        /// Query fills this with the m_corporation and m_department tables, and Export reads both,
        /// so a new Query replaces what Export will copy.
        /// </summary>
        private DataSet dsCorporation = null;
        /// <summary>
        /// Query fills this with M_PERSON and M_PSNAPPOINTEDHOSPITAL, and Export reads it the same
        /// way.
        /// </summary>
        private DataSet dsPerson = null;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4, label5;
        private C1Combo cboCorp;
        private C1DropDownControl cboDept;
        private TextBox txtIDCard, txtName, txtFile;
        private Button cmdBrowse, btnQuery, btnExport, btnExit;
        private TabControl tabCtlInfo;
        private TabPage tabPageCorp, tabPagePsn;
        private C1FlexGrid c1FlexGridCorp, c1FlexGridPsn;
        private RichTextBox lsvMsg;

        public InnerDataExportForm()
        {
            InitializeComponent();
            // 部门下拉为部门树
            treeViewForm = new DropDownTreeViewForm();
            cboDept.DropDownForm = treeViewForm;
            // With TextDetached the shown text is kept apart from Value, and Query treats empty
            // text as no department chosen.
            cboDept.TextDetached = true;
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
            this.cboDept = new C1DropDownControl();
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
            // groupBox1: 导出条件
            // 
            this.groupBox1.Text = "导出条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 115;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.cboDept.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label2, "部门名称", this.cboDept, 2, 0);
            this.txtIDCard = FormLayout.AddTextBox(this.groupBox1, out this.label3, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label4, "姓名", 1, 1);
            this.txtFile = FormLayout.AddTextBox(this.groupBox1, out this.label5, "导出文件", 0, 2);
            this.txtFile.ReadOnly = true;
            this.txtFile.Width = 400;
            this.cmdBrowse = FormLayout.AddButton(this.groupBox1, "浏览[&B]", 530, 78);
            this.btnQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.btnExport = FormLayout.AddButton(this.groupBox1, "导出[&E]", 820, 50);
            this.btnExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 820, 82);

            // 
            // 单位、人员列表
            // 
            this.c1FlexGridCorp.Dock = DockStyle.Fill;
            this.c1FlexGridCorp.Name = "c1FlexGridCorp";
            this.c1FlexGridCorp.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SELECTED\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"CORPSN\";Caption:\"单位编号\";Visible:False;}\t3{Name:\"SSN\";Caption:\"社会保险登记证编码\";Width:140;AllowEditing:False;}\t"
                + "4{Name:\"NAME\";Caption:\"单位名称\";Width:220;AllowEditing:False;}\t";
            this.c1FlexGridCorp.Rows.Count = 1;
            this.c1FlexGridPsn.Dock = DockStyle.Fill;
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.ColumnInfo = "6,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SELECTED\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"PSNSN\";Caption:\"人员顺序号\";Visible:False;}\t3{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t"
                + "4{Name:\"NAME\";Caption:\"姓名\";AllowEditing:False;}\t5{Name:\"DEPT_NAME\";Caption:\"部门\";Width:160;AllowEditing:False;}\t";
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
            this.Load += new EventHandler(this.InnerDataExportForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cmdBrowse.Click += new EventHandler(this.cmdBrowse_Click);
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);

            // 
            // InnerDataExportForm
            // 
            this.ClientSize = new Size(1020, 500);
            this.Controls.Add(this.tabCtlInfo);
            this.Controls.Add(this.lsvMsg);
            this.Controls.Add(this.groupBox1);
            this.Name = "InnerDataExportForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单位内数据导出";
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void InnerDataExportForm_Load(object sender, EventArgs e)
        {
            try
            {
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no unit selected, the previous department tree stays loaded.
            if (cboCorp.SelectedIndex < 0)
                return;
            // The chosen department belongs to the previous unit, so it is cleared before the new
            // unit's tree loads.
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        /// <summary>
        /// 只记下导出文件的位置，导出时才写文件
        /// </summary>
        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "数据文件(*.dat)|*.dat";
            saveFileDialog.DefaultExt = ".dat";
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            txtFile.Text = saveFileDialog.FileName;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                string corpSN = Convert.ToString(cboCorp.SelectedValue);
                // A department counts as chosen only when Value is not DBNull and the text is not
                // blank; otherwise an empty string goes to GetExportPerson.
                string deptId = (!cboDept.ValueIsDbNull && cboDept.Text.Trim().Length > 0) ? Convert.ToString(cboDept.Value) : "";
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询单位数据......");
                dsCorporation = corpFacade.GetExportCorp(corpSN, OperatorInfo.CorpSn, AppVersionInfo.App_info);
                ControlCommon.FillGrid(c1FlexGridCorp, dsCorporation.Tables["m_corporation"]);
                // Every returned row starts ticked, so Export copies all of them unless the user
                // unticks some.
                SelectAll(c1FlexGridCorp);
                waitWindow.Show("正在查询人员数据......");
                dsPerson = corpFacade.GetExportPerson(corpSN, deptId, txtIDCard.Text.Trim(), txtName.Text.Trim());
                ControlCommon.FillGrid(c1FlexGridPsn, dsPerson.Tables["M_PERSON"]);
                SelectAll(c1FlexGridPsn);
                waitWindow.Hide();
                // Only the unit grid is checked, so an empty person grid raises no message.
                if (c1FlexGridCorp.Rows.Count == c1FlexGridCorp.Rows.Fixed)
                {
                    MessageBox.Show(this, "没有数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 查询后全部勾选
        /// </summary>
        private static void SelectAll(C1FlexGrid grid)
        {
            // Starting at Rows.Fixed skips the header row, and a grid with only headers is left
            // unchanged.
            for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
            {
                grid[i, "SELECTED"] = true;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // These are the keys of the ticked rows. Before any Query the grid has no data rows,
            // so the list is empty and the method stops here.
            System.Collections.Generic.List<string> corpSNs = ControlCommon.GetSelectKeyValueList("SELECTED", "CORPSN", c1FlexGridCorp);
            if (corpSNs.Count == 0)
            {
                MessageBox.Show(this, "没有选择的单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (txtFile.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "请单击‘浏览’按钮，设定导出文件存放路径和名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // This list may be empty; the export then still writes units and departments.
            System.Collections.Generic.List<string> psnSNs = ControlCommon.GetSelectKeyValueList("SELECTED", "PSNSN", c1FlexGridPsn);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在导出数据......");
                //导入时按表名取单位、部门、人员及其附属信息
                DataSet exportDs = new DataSet();
                // Keys are joined without quotes, so ticked units 101 and 102 give CORPSN IN
                // (101,102).
                string corpFilter = "CORPSN IN (" + string.Join(",", corpSNs.ToArray()) + ")";
                exportDs.Tables.Add(CopyRows(dsCorporation.Tables["m_corporation"], corpFilter, "m_corporation"));
                // Departments are matched on their CORP_BELONG column against the same ticked unit
                // keys.
                exportDs.Tables.Add(CopyRows(dsCorporation.Tables["m_department"], "CORP_BELONG IN (" + string.Join(",", corpSNs.ToArray()) + ")", "m_department"));
                // With no ticked person, the filter 1=0 matches no row, so the person tables are
                // written with their columns but no rows.
                string psnFilter = psnSNs.Count == 0 ? "1=0" : "PSNSN IN (" + string.Join(",", psnSNs.ToArray()) + ")";
                // A person is kept only when the row is ticked and the person belongs to a ticked
                // unit.
                DataTable dtPerson = CopyRows(dsPerson.Tables["M_PERSON"], psnFilter + " AND " + corpFilter, "M_PERSON");
                // The grid's department column is removed from the copy only; CopyRows cloned the
                // table, so dsPerson keeps it for display.
                dtPerson.Columns.Remove("DEPT_NAME");
                exportDs.Tables.Add(dtPerson);
                // Hospital rows are chosen by person key alone.
                exportDs.Tables.Add(CopyRows(dsPerson.Tables["M_PSNAPPOINTEDHOSPITAL"], psnFilter, "M_PSNAPPOINTEDHOSPITAL"));
                //本版本不采集的人员附属信息，写空表
                foreach (string tableName in new string[] { "M_PSNOTHERDEALINFO", "M_PSNOTHERHOSPINFO", "M_PSNSALARY" })
                {
                    // Each of these names gets a table with only a PSNSN column and no rows.
                    exportDs.Tables.Add(tableName).Columns.Add("PSNSN", typeof(decimal));
                }
                DataTable dtVer = exportDs.Tables.Add("VER");
                dtVer.Columns.Add("VER");
                // This single row holds CommandInfo.VerString under the table and column named
                // VER.
                dtVer.Rows.Add(new object[] { CommandInfo.VerString });
                // ImportRow keeps each source row's state, so AcceptChanges marks every row
                // Unchanged before the set is serialized.
                exportDs.AcceptChanges();

                // FileMode.Create replaces an existing file of the same name.
                using (FileStream fileStream = new FileStream(txtFile.Text.Trim(), FileMode.Create))
                {
                    C1ZStreamWriter zipStream = new C1ZStreamWriter(fileStream);
                    // The binary remoting format makes the DataSet serialize its data in binary
                    // rather than XML form.
                    exportDs.RemotingFormat = SerializationFormat.Binary;
                    new BinaryFormatter().Serialize(zipStream, exportDs);
                    // Closing the zip writer finishes the compressed data before the using block
                    // disposes the file stream.
                    zipStream.Close();
                }
                waitWindow.Hide();
                // The count covers person rows only, not units or departments.
                lsvMsg.AppendText("单位内导出数据结束！共计" + dtPerson.Rows.Count + "条信息！\r");
                MessageBox.Show(this, "单位内导出数据成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns a new table named tableName with the columns of source and the rows matching
        /// filter. With no match it has columns but no rows, and a filter the DataTable expression
        /// syntax rejects throws, which Export's catch reports.
        /// </summary>
        private static DataTable CopyRows(DataTable source, string filter, string tableName)
        {
            DataTable dt = source.Clone();
            dt.TableName = tableName;
            foreach (DataRow dr in source.Select(filter))
            {
                dt.ImportRow(dr);
            }
            return dt;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
