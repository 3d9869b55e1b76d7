/*
 * Builds export files of person changes for one chosen unit. Query loads either the not yet
 * exported records or those exported between two dates through CorpFacade.GetExportData into
 * expRecordInfoDataSet and lists them with every row ticked; Export then keeps the ticked change
 * rows, collects the unit, person and appointed-hospital rows for those persons, adds a version
 * row and writes the DataSet as a C1Zip-compressed BinaryFormatter stream. IsCorp switches between
 * new enrolment (table M_PERSON) and renewal increases and decreases (M_INCREASE and M_DECREASE).
 * Query must run before Export, and only a new export records a batch number back through
 * DataExchangeFacade.
 */
using System;
using System.Collections.Generic;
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

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 个人新参统信息报盘（IsCorp 为默认值）/ 个人续保增员、减员信息报盘（IsCorp = "0"）：
    /// 查询未报盘（或某段时间已报盘）的人员变更，把所选人员写成压缩的数据文件并记下报盘批次
    /// </summary>
    public class DataExportForm : Form
    {
        private CorpFacade corpFacade = new CorpFacade();
        private DataExchangeFacade dataExchangeFacade = new DataExchangeFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Result of the last query; every query sets it to null first, so Export never works from
        /// a previous unit's or mode's data.
        /// </summary>
        private DataSet expRecordInfoDataSet = null;
        /// <summary>
        /// Starts as "1", so the form opens in new-enrolment mode; every value other than "0"
        /// behaves the same way.
        /// </summary>
        private string isCorp = "1";

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4;
        private C1Combo cboCorp;
        private RadioButton opNew, opRepeat;
        private C1DateEdit txtExportDate, txtEndDate;
        private TextBox txtFile;
        private Button cmdBrowse, btnQuery, btnExport, btnExit;
        private C1FlexGrid c1FlexGridPsn;
        private RichTextBox txtLog;

        public DataExportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// "0"：个人续保增员、减员信息报盘；其他：个人新参统信息报盘
        /// </summary>
        public string IsCorp
        {
            get { return isCorp; }
            set
            {
                isCorp = value;
                // The setter also retitles the form, so a caller that sets IsCorp after
                // construction replaces the title set in InitializeComponent.
                this.Text = IsRenewal ? "个人续保增员、减员信息报盘" : "个人新参统信息报盘";
            }
        }

        private bool IsRenewal
        {
            get { return isCorp == "0"; }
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
            this.opNew = new RadioButton();
            this.opRepeat = new RadioButton();
            this.txtExportDate = new C1DateEdit();
            this.txtEndDate = new C1DateEdit();
            this.c1FlexGridPsn = new C1FlexGrid();
            this.txtLog = new RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 报盘条件
            // 
            this.groupBox1.Text = "报盘条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 115;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "报盘单位", 0, 0, 250);
            this.opNew.Text = "新报盘";
            this.opNew.Checked = true;
            this.opNew.Location = new Point(420, 20);
            this.opRepeat.Text = "重新报盘";
            this.opRepeat.Location = new Point(530, 20);
            this.groupBox1.Controls.Add(this.opNew);
            this.groupBox1.Controls.Add(this.opRepeat);
            this.txtExportDate.Size = new Size(140, 21);
            this.txtExportDate.Enabled = false;
            FormLayout.AddField(this.groupBox1, out this.label2, "报盘日期从", this.txtExportDate, 0, 1);
            this.txtEndDate.Size = new Size(140, 21);
            this.txtEndDate.Enabled = false;
            FormLayout.AddField(this.groupBox1, out this.label3, "到", this.txtEndDate, 1, 1);
            this.txtFile = FormLayout.AddTextBox(this.groupBox1, out this.label4, "报盘文件", 0, 2);
            this.txtFile.ReadOnly = true;
            this.txtFile.Width = 400;
            this.cmdBrowse = FormLayout.AddButton(this.groupBox1, "浏览[&B]", 530, 78);
            this.btnQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.btnExport = FormLayout.AddButton(this.groupBox1, "报盘[&E]", 820, 50);
            this.btnExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 820, 82);
            this.btnExport.Enabled = false;

            // 
            // c1FlexGridPsn: 报盘人员
            // 
            this.c1FlexGridPsn.Dock = DockStyle.Fill;
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.ColumnInfo = "12,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SELECTED\";Caption:\"选择\";DataType:System.Boolean;Width:40;}\t"
                + "2{Name:\"PSNSN\";Caption:\"人员顺序号\";Visible:False;}\t3{Name:\"PSNCHGSN\";Caption:\"变更顺序号\";Visible:False;}\t"
                + "4{Name:\"CHGTYPE\";Caption:\"变更类型\";Visible:False;}\t5{Name:\"IdCard\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t"
                + "6{Name:\"Name\";Caption:\"姓名\";AllowEditing:False;}\t7{Name:\"Sex\";Caption:\"性别\";Width:40;AllowEditing:False;}\t"
                + "8{Name:\"DEPARTMENT_NAME\";Caption:\"部门\";Width:120;AllowEditing:False;}\t9{Name:\"FEEPSNTYPE_NAME\";Caption:\"缴费人员类别\";Width:100;AllowEditing:False;}\t"
                + "10{Name:\"MEDPSNTYPE_NAMe\";Caption:\"医疗人员类别\";Width:100;AllowEditing:False;}\t11{Name:\"CHGREASON_MAME\";Caption:\"变更原因\";Width:100;AllowEditing:False;}\t";
            this.c1FlexGridPsn.Rows.Count = 1;
            this.txtLog.Dock = DockStyle.Bottom;
            this.txtLog.Height = 60;
            this.txtLog.ReadOnly = true;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.DataExportForm_Load);
            this.opRepeat.CheckedChanged += new EventHandler(this.opRepeat_CheckedChanged);
            this.cmdBrowse.Click += new EventHandler(this.cmdBrowse_Click);
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);

            // 
            // DataExportForm
            // 
            this.ClientSize = new Size(1020, 500);
            this.Controls.Add(this.c1FlexGridPsn);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.groupBox1);
            this.Name = "DataExportForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "个人新参统信息报盘";
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void DataExportForm_Load(object sender, EventArgs e)
        {
            try
            {
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
                // Both dates start empty; DateText turns an empty date into "".
                txtExportDate.Value = null;
                txtEndDate.Value = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 重新报盘时按报盘日期查询已报盘的记录
        /// </summary>
        private void opRepeat_CheckedChanged(object sender, EventArgs e)
        {
            // The dates are editable only for a repeat export, and btnQuery passes them only in
            // that mode.
            txtExportDate.Enabled = opRepeat.Checked;
            txtEndDate.Enabled = opRepeat.Checked;
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(CommandInfo.EXPORT_PATH))
            {
                // The folder is created first so the save dialog can open in it.
                Directory.CreateDirectory(CommandInfo.EXPORT_PATH);
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "数据文件|*.dat";
            saveFileDialog.InitialDirectory = CommandInfo.EXPORT_PATH;
            saveFileDialog.RestoreDirectory = true;
            // The suggested name is the unit text, an underscore and a 14-digit local timestamp,
            // such as "<unit>_<yyyyMMddHHmmss>.dat".
            saveFileDialog.FileName = string.Format("{0}_{1}.dat", Convert.ToString(cboCorp.Text), DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            txtFile.Text = saveFileDialog.FileName;
        }

        private static string DateText(C1DateEdit dateEdit)
        {
            // Gives "" for an unset date, otherwise the date in yyyyMMdd form.
            return dateEdit.ValueIsDbNull ? "" : Convert.ToDateTime(dateEdit.Value).ToString("yyyyMMdd");
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Grid, Export button and cached result are reset before validation, so a failed or
            // empty query always leaves Export disabled.
            c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
            btnExport.Enabled = false;
            expRecordInfoDataSet = null;
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择报盘单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                waitWindow.Show("正在查询数据，请稍候......");
                // A new export passes two empty dates; a repeat export passes "" for any date left
                // blank.
                string beginDate = opRepeat.Checked ? DateText(txtExportDate) : "";
                string endDate = opRepeat.Checked ? DateText(txtEndDate) : "";
                // The third argument is 1 for renewal and 0 for new enrolment; opNew.Checked tells
                // the facade whether this is a new export.
                expRecordInfoDataSet = corpFacade.GetExportData(Convert.ToString(cboCorp.SelectedValue), "", IsRenewal ? 1 : 0, opNew.Checked, beginDate, endDate);
                //新参统：M_PERSON；续保增员、减员：M_INCREASE、M_DECREASE
                DataTable dtShow = expRecordInfoDataSet.Tables["M_PERSON"].Copy();
                if (IsRenewal)
                {
                    // In renewal mode the increase and decrease rows are merged into one copy for
                    // display; copies are shown so the grid table is separate from the tables
                    // Export reads.
                    dtShow = expRecordInfoDataSet.Tables["M_INCREASE"].Copy();
                    dtShow.Merge(expRecordInfoDataSet.Tables["M_DECREASE"]);
                }
                waitWindow.Hide();
                if (dtShow.Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到要报盘的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ControlCommon.FillGrid(c1FlexGridPsn, dtShow);
                // Every row starts ticked, so by default the whole query result is exported.
                for (int i = c1FlexGridPsn.Rows.Fixed; i < c1FlexGridPsn.Rows.Count; i++)
                {
                    c1FlexGridPsn[i, "SELECTED"] = true;
                }
                btnExport.Enabled = true;
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请先选择公司！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if ((null == expRecordInfoDataSet) || (expRecordInfoDataSet.Tables.Count == 0))
            {
                MessageBox.Show(this, "请先查询报盘信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Keys are the PSNCHGSN values of the ticked rows; untouched rows stay ticked from the
            // query.
            List<string> listPsnChgSN = ControlCommon.GetSelectKeyValueList("SELECTED", "PSNCHGSN", c1FlexGridPsn);
            if (listPsnChgSN.Count == 0)
            {
                MessageBox.Show(this, "请选择要报盘的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (txtFile.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "请单击‘浏览’按钮，设定报盘文件存放路径和名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在导出数据......");
                string corpSN = Convert.ToString(cboCorp.SelectedValue);
                // Keys are joined without quotes, so keys 12 and 15 give "PSNCHGSN IN (12,15)";
                // the same filter is run against each source table.
                string chgFilter = "PSNCHGSN IN (" + string.Join(",", listPsnChgSN.ToArray()) + ")";
                // Clone copies the schema only. In renewal mode decrease rows are imported into a
                // table shaped like M_INCREASE, and ImportRow matches columns by name.
                DataTable dtChg = expRecordInfoDataSet.Tables[IsRenewal ? "M_INCREASE" : "M_PERSON"].Clone();
                // This is the name the change table carries in the export file.
                dtChg.TableName = "M_PERSON_JOIN_QUIT";
                foreach (string table in IsRenewal ? new string[] { "M_INCREASE", "M_DECREASE" } : new string[] { "M_PERSON" })
                {
                    foreach (DataRow dr in expRecordInfoDataSet.Tables[table].Select(chgFilter))
                    {
                        dtChg.ImportRow(dr);
                    }
                }
                // A person with both an increase and a decrease appears twice here; the IN filter
                // below is unaffected by the repeat.
                List<string> listPsnSN = new List<string>();
                foreach (DataRow dr in dtChg.Rows)
                {
                    listPsnSN.Add(Convert.ToString(dr["PSNSN"]));
                }
                string psnFilter = "PSNSN IN (" + string.Join(",", listPsnSN.ToArray()) + ")";

                //报盘文件：单位、人员基本信息、定点医疗机构（与基础数据导入读取的格式相同），续保增员、减员另附变更记录
                DataSet dsCorp = corpFacade.GetExportCorp(corpSN, OperatorInfo.CorpSn, AppVersionInfo.App_info);
                // All persons of the unit are fetched and cut down on the client with psnFilter,
                // so only persons with a ticked change are exported.
                DataSet dsPsn = corpFacade.GetExportPerson(corpSN, "", "", "");
                DataSet exportDs = new DataSet();
                DataTable dtCorp = dsCorp.Tables["m_corporation"].Copy();
                // Renamed to the upper-case name the export file uses.
                dtCorp.TableName = "M_CORPORATION";
                exportDs.Tables.Add(dtCorp);
                DataTable dtPerson = dsPsn.Tables["M_PERSON"].Clone();
                foreach (DataRow dr in dsPsn.Tables["M_PERSON"].Select(psnFilter))
                {
                    dtPerson.ImportRow(dr);
                }
                // The DEPT_NAME column is dropped from the exported person table.
                dtPerson.Columns.Remove("DEPT_NAME");
                exportDs.Tables.Add(dtPerson);
                DataTable dtHosp = dsPsn.Tables["M_PSNAPPOINTEDHOSPITAL"].Clone();
                foreach (DataRow dr in dsPsn.Tables["M_PSNAPPOINTEDHOSPITAL"].Select(psnFilter))
                {
                    dtHosp.ImportRow(dr);
                }
                exportDs.Tables.Add(dtHosp);
                // The change table is written only for renewal; a new-enrolment file carries just
                // the unit, persons, hospitals and version.
                if (IsRenewal)
                {
                    exportDs.Tables.Add(dtChg);
                }
                // One-row table holding CommandInfo.VerString.
                DataTable dtVer = exportDs.Tables.Add("VER");
                dtVer.Columns.Add("VER");
                dtVer.Rows.Add(new object[] { CommandInfo.VerString });
                // Marks every row unchanged before serializing.
                exportDs.AcceptChanges();

                using (FileStream fileStream = new FileStream(txtFile.Text.Trim(), FileMode.Create))
                {
                    C1ZStreamWriter zipStream = new C1ZStreamWriter(fileStream);
                    // Makes the DataSet serialize itself in binary rather than XML form inside the
                    // BinaryFormatter stream.
                    exportDs.RemotingFormat = SerializationFormat.Binary;
                    new BinaryFormatter().Serialize(zipStream, exportDs);
                    // Closing the compressing writer flushes the compressed data; it has to happen
                    // before the using block disposes the file stream.
                    zipStream.Close();
                }

                //新报盘时记下报盘批次和日期，重新报盘不改变记录状态
                if (opNew.Checked)
                {
                    string now = DateTime.Now.ToString("yyyyMMdd");
                    // One batch number per export, shared by the unit record and every change row.
                    string batchNo = corpFacade.GetSerialNo("EXP_BATCH_NO");
                    dataExchangeFacade.ExportComChgInfo(now, batchNo, corpSN, dsCorp);
                    foreach (DataRow dr in dtChg.Rows)
                    {
                        if (IsRenewal)
                        {
                            dataExchangeFacade.ExportIncrOrDecr(now, batchNo, Convert.ToString(dr["PSNSN"]), Convert.ToString(dr["PSNCHGSN"]));
                        }
                        else
                        {
                            dataExchangeFacade.ExportAddPsnInfo(Convert.ToString(dr["PSNSN"]), now, batchNo, Convert.ToString(dr["PSNCHGSN"]));
                        }
                    }
                    // After a new export the grid is emptied and Export disabled; the same rows
                    // can only be exported again after a new query.
                    btnExport.Enabled = false;
                    c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
                }
                waitWindow.Hide();
                txtLog.Text = "";
                // The count is of change rows, so in renewal mode it includes both increases and
                // decreases.
                txtLog.AppendText("个人信息报盘结束！共计" + dtChg.Rows.Count + "条信息！\r");
                txtLog.AppendText("报盘成功，存盘位置在" + txtFile.Text.Trim() + "\r");
                MessageBox.Show(this, "报盘成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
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
            Close();
        }
    }
}
