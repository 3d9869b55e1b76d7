/*
 * Queries a unit's personal information changes and its designated-hospital changes, shows the
 * first kind in the grid, and writes both kinds into a database file copied from a template.
 * btnQuery_Click fills globalDs and globalHosDs from the new-or-repeat choice and the optional
 * date range. btnExport_Click needs those results: it copies the template over the chosen file,
 * builds a connection to it, and hands everything to ExportPsnChgInfoClass.ExportPsnChgInfo
 * together with a new batch number and today's date. After a successful new export, the grid and
 * globalDs are cleared so the same changes are not exported again from this screen.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.BizForm.DataExchange;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 个人变更信息报盘：把人员基本信息变更和定点医疗机构变更写入报盘数据库（由程序目录下的模板复制）
    /// </summary>
    public class ExportPsnChgInfoForm : Form
    {
        private DataExchangeFacade dataExchangeFacade = new DataExchangeFacade();
        private CorpFacade corpFacade = new CorpFacade();
        private ExportPsnChgInfoClass exportClass = new ExportPsnChgInfoClass();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Null until a query succeeds; the export checks it to make sure a query has been run
        /// first.
        /// </summary>
        private DataSet globalDs = null;
        /// <summary>
        /// Hospital changes are only written to the file and never shown in the grid.
        /// </summary>
        private DataSet globalHosDs = null;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4;
        private C1Combo cboCorp;
        private RadioButton opNew, opRepeat;
        private C1DateEdit txtBeginDate, txtEndDate;
        private TextBox txtFile;
        private Button cmdBrowse, btnQuery, btnExport, btnExit;
        private C1FlexGrid grdChgInfo;

        public ExportPsnChgInfoForm()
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
            this.opNew = new RadioButton();
            this.opRepeat = new RadioButton();
            this.txtBeginDate = new C1DateEdit();
            this.txtEndDate = new C1DateEdit();
            this.grdChgInfo = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdChgInfo)).BeginInit();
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
            this.txtBeginDate.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label2, "报盘日期从", this.txtBeginDate, 0, 1);
            this.txtEndDate.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label3, "到", this.txtEndDate, 1, 1);
            this.txtFile = FormLayout.AddTextBox(this.groupBox1, out this.label4, "报盘文件", 0, 2);
            this.txtFile.ReadOnly = true;
            this.txtFile.Width = 400;
            this.cmdBrowse = FormLayout.AddButton(this.groupBox1, "浏览[&B]", 530, 78);
            this.btnQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.btnExport = FormLayout.AddButton(this.groupBox1, "报盘[&E]", 820, 50);
            this.btnExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 820, 82);

            // 
            // grdChgInfo: 变更信息
            // 
            this.grdChgInfo.Dock = DockStyle.Fill;
            this.grdChgInfo.Name = "grdChgInfo";
            this.grdChgInfo.AllowEditing = false;
            this.grdChgInfo.ColumnInfo = "7,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;}\t2{Name:\"PSNNAME\";Caption:\"姓名\";}\t"
                + "3{Name:\"CORP_NAME\";Caption:\"单位名称\";Width:160;}\t4{Name:\"FIELDDISPLAYNAME\";Caption:\"变更项目\";Width:120;}\t"
                + "5{Name:\"OLDDISPLAYVALUE\";Caption:\"变更前\";Width:140;}\t6{Name:\"NEWDISPLAYVALUE\";Caption:\"变更后\";Width:140;}\t";
            this.grdChgInfo.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.ExportPsnChgInfoForm_Load);
            this.cmdBrowse.Click += new EventHandler(this.cmdBrowse_Click);
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);

            // 
            // ExportPsnChgInfoForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdChgInfo);
            this.Controls.Add(this.groupBox1);
            this.Name = "ExportPsnChgInfoForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "个人变更信息报盘";
            ((System.ComponentModel.ISupportInitialize)(this.grdChgInfo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void ExportPsnChgInfoForm_Load(object sender, EventArgs e)
        {
            try
            {
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
                // Empty dates make DateText return an empty string until the user picks a date.
                txtBeginDate.Value = null;
                txtEndDate.Value = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "报盘文件(*.mdb)|*.mdb";
            saveFileDialog.DefaultExt = ".mdb";
            saveFileDialog.RestoreDirectory = true;
            // Cancelling keeps the path chosen earlier.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            txtFile.Text = saveFileDialog.FileName;
        }

        private static string DateText(C1DateEdit dateEdit)
        {
            // Gives the date as yyyyMMdd, or an empty string when the editor holds no value.
            return dateEdit.ValueIsDbNull ? "" : Convert.ToDateTime(dateEdit.Value).ToString("yyyyMMdd");
        }

        /// <summary>
        /// 0：未报盘的变更；1：已报盘（重新报盘）的变更
        /// </summary>
        private int ExportType
        {
            // opNew is checked by default, so a query looks for changes that have not been
            // exported unless "重新报盘" is chosen.
            get { return opNew.Checked ? 0 : 1; }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Earlier results are cleared before validating, so a failed or changed query cannot
            // leave stale data behind for the export.
            grdChgInfo.Rows.Count = grdChgInfo.Rows.Fixed;
            globalDs = null;
            globalHosDs = null;
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择报盘单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                waitWindow.Show("正在查询数据，请稍候......");
                string corpSN = Convert.ToString(cboCorp.SelectedValue);
                globalDs = dataExchangeFacade.PSNChgInfo(corpSN, ExportType, DateText(txtBeginDate), DateText(txtEndDate));
                // This query takes the repeat choice as a bool, while PSNChgInfo takes the 0/1
                // value.
                globalHosDs = dataExchangeFacade.DataExpPsnHospChangeRecord(corpSN, DateText(txtBeginDate), DateText(txtEndDate), ExportType == 1);
                waitWindow.Hide();
                // The message appears only when both sets are empty; if there are only hospital
                // changes, the grid stays empty but the export is still allowed.
                if (globalDs.Tables[0].Rows.Count == 0 && globalHosDs.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到要报盘的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ControlCommon.FillGrid(grdChgInfo, globalDs.Tables[0]);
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
            // Requires a completed query with at least one row in either set.
            if (globalDs == null || (globalDs.Tables[0].Rows.Count == 0 && globalHosDs.Tables[0].Rows.Count == 0))
            {
                MessageBox.Show(this, "请先查询报盘信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                //报盘数据库由模板复制
                File.Copy(Path.Combine(Application.StartupPath, CommandInfo.PERSON_CHANCEINFO_TEMPLATE_FILE_NAME), txtFile.Text.Trim(), true);
                string corpSN = Convert.ToString(cboCorp.SelectedValue);
                OleDbConnection conn = new OleDbConnection(exportClass.getConnectionStr(txtFile.Text.Trim()));
                // A new batch number is taken from the EXP_BATCH_NO serial on each export, and the
                // date text is today's date in yyyyMMdd.
                bool succeed = exportClass.ExportPsnChgInfo(globalDs, globalHosDs, conn, corpSN, DateText(txtBeginDate), DateText(txtEndDate),
                    ExportType, corpFacade.GetSerialNo("EXP_BATCH_NO"), DateTime.Now.ToString("yyyyMMdd"));
                waitWindow.Hide();
                if (!succeed)
                {
                    MessageBox.Show(this, "个人变更信息报盘失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Only a new export clears the results; after a repeat export they stay, so the
                // same changes can be written again, for example to another file.
                if (ExportType == 0)
                {
                    grdChgInfo.Rows.Count = grdChgInfo.Rows.Fixed;
                    globalDs = null;
                }
                MessageBox.Show(this, "报盘成功，存盘位置在" + txtFile.Text.Trim(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
