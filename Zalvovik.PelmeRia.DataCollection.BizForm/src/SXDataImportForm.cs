/*
 * Lets an operator pick a packaged .dat file, unpacks it to an XML file next to it, checks that
 * XML against a schema and per-version rules, previews its employers and persons in two grids, and
 * then writes them to the local database through the employer facade. Browsing sets the shared
 * sPath and enables Import. Import and SavePsnData each reload the document from sPath instead of
 * reading the grids, so a successful Browse must come before Import. Import first checks every
 * trade code, then sends employers one at a time and asks before it overwrites an existing one.
 * Only after that does it save persons in a batch, so they can be matched to employers already
 * written. Progress and results go to the log box through ShowMessage, and Save Log can write that
 * text to a file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Data;

using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using System.Drawing;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary>
    /// Holds the state of one import session in its fields: the unpacked XML path, one employer
    /// facade and one wait window, each created with the form and reused by every import click.
    /// </summary>
    public class SXDataImportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Bottom strip holding the warning label and the Clear, Import, Save Log and Exit buttons.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Employer preview grid. Browse writes its SSN and NAME columns by name, so columns with
        /// those names must exist in the layout loaded from the form's resources.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCorp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Person preview grid, filled by Browse through its IDCARD and NAME columns, which must
        /// exist in the layout loaded from resources.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridPsn;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Reused on each Browse. Its filter and RestoreDirectory are set on every click, not in
        /// the designer.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.Panel panelPsnFlex;
        private System.Windows.Forms.Panel panelCorpFlex;
        private System.Windows.Forms.GroupBox groupFile;
        private Panel paneCountCorp;
        private System.Windows.Forms.Panel panelCountPsn;
        /// <summary>
        /// Only displays the chosen package path. Import never reads it back and uses sPath
        /// instead.
        /// </summary>
        private C1.Win.C1Input.C1TextBox txtFile;
        private System.Windows.Forms.TabControl tabCtlInfo;
        private System.Windows.Forms.Button cmdBrowse;

        /// <summary>
        /// One facade instance, shared by cmdImport_Click and SavePsnData for employer and person
        /// lookups and writes.
        /// </summary>
        private CorpFacade corpFacade = new CorpFacade();
        /// <summary>
        /// Shown when an import starts and given a percentage while persons are saved.
        /// </summary>
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private System.Windows.Forms.TabPage tabPageCorp;
        private System.Windows.Forms.TabPage tabPagePsn;
        private Button cmdClear;
        private Button cmdImport;
        private Button cmdExit;
        /// <summary>
        /// Running log. ShowMessage appends to it, Clear empties it, and Save Log writes its text
        /// out unchanged.
        /// </summary>
        private RichTextBox txtLog;
        private SplitContainer splitContainer1;
        private ProgressBar pBar;
        /// <summary>
        /// Read-only count of employer rows shown. Browse sets it after filling the grid, and Load
        /// and Clear reset it to "0".
        /// </summary>
        private TextBox txtCorpCount;
        /// <summary>
        /// Read-only count of person rows shown, maintained the same way as the employer count.
        /// </summary>
        private TextBox txtPsnCount;
        /// <summary>
        /// Full path of the XML unpacked from the chosen .dat file. Browse sets it before
        /// unpacking, cmdImport_Click and SavePsnData reload the file from it, and it is null until
        /// the first Browse.
        /// </summary>
        private string sPath;
        /// <summary>
        /// Disabled in the designer and by Clear. Only a completed Import enables it.
        /// </summary>
        private Button cmdSaveLog;
        private Label label4;
        /// <summary>
        /// Designer container. Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Builds the controls only. The grids are cut to their header rows in the Load handler,
        /// not here.
        /// </summary>
        public SXDataImportForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not when this is called with
            // disposing false. The base call runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Lays out the file picker at the top and the buttons at the bottom, with a horizontal
        /// splitter between them that holds the two preview tabs above and the log and progress bar
        /// below. It also wires the Browse, Import, Clear, Save Log, Exit and Load handlers. Import
        /// and Save Log start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SXDataImportForm));
            this.groupFile = new System.Windows.Forms.GroupBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.txtFile = new C1.Win.C1Input.C1TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdSaveLog = new System.Windows.Forms.Button();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdImport = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.tabCtlInfo = new System.Windows.Forms.TabControl();
            this.tabPageCorp = new System.Windows.Forms.TabPage();
            this.panelCorpFlex = new System.Windows.Forms.Panel();
            this.c1FlexGridCorp = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.paneCountCorp = new System.Windows.Forms.Panel();
            this.txtCorpCount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPagePsn = new System.Windows.Forms.TabPage();
            this.panelPsnFlex = new System.Windows.Forms.Panel();
            this.c1FlexGridPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panelCountPsn = new System.Windows.Forms.Panel();
            this.txtPsnCount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.groupFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabCtlInfo.SuspendLayout();
            this.tabPageCorp.SuspendLayout();
            this.panelCorpFlex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).BeginInit();
            this.paneCountCorp.SuspendLayout();
            this.tabPagePsn.SuspendLayout();
            this.panelPsnFlex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            this.panelCountPsn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupFile
            // 
            this.groupFile.Controls.Add(this.cmdBrowse);
            this.groupFile.Controls.Add(this.txtFile);
            this.groupFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupFile.Location = new System.Drawing.Point(0, 0);
            this.groupFile.Name = "groupFile";
            this.groupFile.Size = new System.Drawing.Size(692, 47);
            this.groupFile.TabIndex = 1;
            this.groupFile.TabStop = false;
            this.groupFile.Text = "选择要导入的文件";
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new System.Drawing.Point(586, 13);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(86, 28);
            this.cmdBrowse.TabIndex = 1;
            this.cmdBrowse.Text = "浏览[&B]";
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(21, 17);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(559, 21);
            this.txtFile.TabIndex = 0;
            this.txtFile.Tag = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmdSaveLog);
            this.panel1.Controls.Add(this.cmdClear);
            this.panel1.Controls.Add(this.cmdExit);
            this.panel1.Controls.Add(this.cmdImport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 481);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(692, 45);
            this.panel1.TabIndex = 10;
            // 
            // cmdSaveLog
            // 
            this.cmdSaveLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSaveLog.Enabled = false;
            this.cmdSaveLog.Location = new System.Drawing.Point(497, 9);
            this.cmdSaveLog.Name = "cmdSaveLog";
            this.cmdSaveLog.Size = new System.Drawing.Size(86, 28);
            this.cmdSaveLog.TabIndex = 10;
            this.cmdSaveLog.Text = "保存日志[&S]";
            this.cmdSaveLog.Click += new System.EventHandler(this.cmdSaveLog_Click);
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(323, 9);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(86, 28);
            this.cmdClear.TabIndex = 7;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(584, 9);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(86, 28);
            this.cmdExit.TabIndex = 9;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdImport
            // 
            this.cmdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdImport.Enabled = false;
            this.cmdImport.Location = new System.Drawing.Point(410, 9);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(86, 28);
            this.cmdImport.TabIndex = 8;
            this.cmdImport.Text = "导入[&I]";
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(692, 85);
            this.txtLog.TabIndex = 2;
            this.txtLog.Text = "";
            // 
            // tabCtlInfo
            // 
            this.tabCtlInfo.Controls.Add(this.tabPageCorp);
            this.tabCtlInfo.Controls.Add(this.tabPagePsn);
            this.tabCtlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtlInfo.Location = new System.Drawing.Point(0, 0);
            this.tabCtlInfo.Name = "tabCtlInfo";
            this.tabCtlInfo.SelectedIndex = 0;
            this.tabCtlInfo.Size = new System.Drawing.Size(692, 345);
            this.tabCtlInfo.TabIndex = 11;
            // 
            // tabPageCorp
            // 
            this.tabPageCorp.Controls.Add(this.panelCorpFlex);
            this.tabPageCorp.Controls.Add(this.paneCountCorp);
            this.tabPageCorp.Location = new System.Drawing.Point(4, 22);
            this.tabPageCorp.Name = "tabPageCorp";
            this.tabPageCorp.Size = new System.Drawing.Size(684, 319);
            this.tabPageCorp.TabIndex = 0;
            this.tabPageCorp.Text = "单位基本信息";
            // 
            // panelCorpFlex
            // 
            this.panelCorpFlex.Controls.Add(this.c1FlexGridCorp);
            this.panelCorpFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCorpFlex.Location = new System.Drawing.Point(0, 0);
            this.panelCorpFlex.Name = "panelCorpFlex";
            this.panelCorpFlex.Size = new System.Drawing.Size(684, 289);
            this.panelCorpFlex.TabIndex = 9;
            // 
            // c1FlexGridCorp
            // 
            this.c1FlexGridCorp.ColumnInfo = resources.GetString("c1FlexGridCorp.ColumnInfo");
            this.c1FlexGridCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridCorp.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridCorp.Name = "c1FlexGridCorp";
            this.c1FlexGridCorp.Rows.Count = 1;
            this.c1FlexGridCorp.Rows.DefaultSize = 18;
            this.c1FlexGridCorp.Size = new System.Drawing.Size(684, 289);
            this.c1FlexGridCorp.TabIndex = 0;
            // 
            // paneCountCorp
            // 
            this.paneCountCorp.Controls.Add(this.txtCorpCount);
            this.paneCountCorp.Controls.Add(this.label3);
            this.paneCountCorp.Controls.Add(this.label5);
            this.paneCountCorp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paneCountCorp.Location = new System.Drawing.Point(0, 289);
            this.paneCountCorp.Name = "paneCountCorp";
            this.paneCountCorp.Size = new System.Drawing.Size(684, 30);
            this.paneCountCorp.TabIndex = 8;
            // 
            // txtCorpCount
            // 
            this.txtCorpCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCorpCount.BackColor = System.Drawing.SystemColors.Window;
            this.txtCorpCount.ForeColor = System.Drawing.Color.Red;
            this.txtCorpCount.Location = new System.Drawing.Point(33, 4);
            this.txtCorpCount.Name = "txtCorpCount";
            this.txtCorpCount.ReadOnly = true;
            this.txtCorpCount.Size = new System.Drawing.Size(66, 21);
            this.txtCorpCount.TabIndex = 8;
            this.txtCorpCount.TabStop = false;
            this.txtCorpCount.Text = "0";
            this.txtCorpCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(105, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "个单位";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(10, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "共";
            // 
            // tabPagePsn
            // 
            this.tabPagePsn.Controls.Add(this.panelPsnFlex);
            this.tabPagePsn.Controls.Add(this.panelCountPsn);
            this.tabPagePsn.Location = new System.Drawing.Point(4, 22);
            this.tabPagePsn.Name = "tabPagePsn";
            this.tabPagePsn.Size = new System.Drawing.Size(684, 297);
            this.tabPagePsn.TabIndex = 1;
            this.tabPagePsn.Text = "个人基本信息";
            this.tabPagePsn.Visible = false;
            // 
            // panelPsnFlex
            // 
            this.panelPsnFlex.Controls.Add(this.c1FlexGridPsn);
            this.panelPsnFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPsnFlex.Location = new System.Drawing.Point(0, 0);
            this.panelPsnFlex.Name = "panelPsnFlex";
            this.panelPsnFlex.Size = new System.Drawing.Size(684, 267);
            this.panelPsnFlex.TabIndex = 6;
            // 
            // c1FlexGridPsn
            // 
            this.c1FlexGridPsn.ColumnInfo = resources.GetString("c1FlexGridPsn.ColumnInfo");
            this.c1FlexGridPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridPsn.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.Rows.Count = 1;
            this.c1FlexGridPsn.Rows.DefaultSize = 18;
            this.c1FlexGridPsn.Size = new System.Drawing.Size(684, 267);
            this.c1FlexGridPsn.TabIndex = 0;
            // 
            // panelCountPsn
            // 
            this.panelCountPsn.Controls.Add(this.txtPsnCount);
            this.panelCountPsn.Controls.Add(this.label2);
            this.panelCountPsn.Controls.Add(this.label1);
            this.panelCountPsn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCountPsn.Location = new System.Drawing.Point(0, 267);
            this.panelCountPsn.Name = "panelCountPsn";
            this.panelCountPsn.Size = new System.Drawing.Size(684, 30);
            this.panelCountPsn.TabIndex = 5;
            // 
            // txtPsnCount
            // 
            this.txtPsnCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPsnCount.BackColor = System.Drawing.SystemColors.Window;
            this.txtPsnCount.ForeColor = System.Drawing.Color.Red;
            this.txtPsnCount.Location = new System.Drawing.Point(33, 4);
            this.txtPsnCount.Name = "txtPsnCount";
            this.txtPsnCount.ReadOnly = true;
            this.txtPsnCount.Size = new System.Drawing.Size(66, 21);
            this.txtPsnCount.TabIndex = 9;
            this.txtPsnCount.TabStop = false;
            this.txtPsnCount.Text = "0";
            this.txtPsnCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(105, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "人";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(13, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "共";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 47);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabCtlInfo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pBar);
            this.splitContainer1.Panel2.Controls.Add(this.txtLog);
            this.splitContainer1.Size = new System.Drawing.Size(692, 434);
            this.splitContainer1.SplitterDistance = 345;
            this.splitContainer1.TabIndex = 12;
            // 
            // pBar
            // 
            this.pBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBar.Location = new System.Drawing.Point(0, 77);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(692, 8);
            this.pBar.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(3, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(311, 36);
            this.label4.TabIndex = 11;
            this.label4.Text = "   本单位如果在工商已经换发新的18位的社会保险登记号\r\n的工商证件，请先通过单位信息修改成新的18位的社会保\r\n险登记号，再进行基础资料导入！";
            // 
            // SXDataImportForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(692, 526);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupFile);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "SXDataImportForm";
            this.Text = "数据交换--三险基础数据导入";
            this.Load += new System.EventHandler(this.SXDataImportForm_Load);
            this.groupFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabCtlInfo.ResumeLayout(false);
            this.tabPageCorp.ResumeLayout(false);
            this.panelCorpFlex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).EndInit();
            this.paneCountCorp.ResumeLayout(false);
            this.paneCountCorp.PerformLayout();
            this.tabPagePsn.ResumeLayout(false);
            this.panelPsnFlex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.panelCountPsn.ResumeLayout(false);
            this.panelCountPsn.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs the whole preview step: choose a .dat file, unpack it, load and validate the XML,
        /// apply the version and code checks to every employer, then fill both grids. Import is
        /// enabled only when all of that completes. Any failure leaves it disabled and shows a
        /// message.
        /// </summary>
        private void cmdBrowse_Click(object sender, System.EventArgs e)
        {
            // RestoreDirectory puts the working directory back after the dialog closes, so where
            // the user browsed does not change relative paths elsewhere in the program.
            this.dlgOpenFile.RestoreDirectory = true;
            // Only .dat packages can be picked. The XML name is derived from this file name below.
            this.dlgOpenFile.Filter = "数据文件(*.dat)|*.dat";
            // Cancelling the dialog leaves the grids, sPath and the Import button as they were.
            if (this.dlgOpenFile.ShowDialog() != DialogResult.OK)
                return;
            // An empty name also ends here without touching any state.
            if (dlgOpenFile.FileName.Length == 0)
                return;
            if (dlgOpenFile.FileName.Length > 0)
            {
                // Logged before anything slow happens. This line stays in the log even if loading
                // fails.
                ShowMessage("正在查询要导入的数据，请稍候 ......");
                Cursor.Current = Cursors.WaitCursor;
                // The path is shown before unpacking, so a failed load still leaves the rejected
                // file name in the box.
                this.txtFile.Text = this.dlgOpenFile.FileName;
                // Disabled here and re-enabled only at the end of a successful load. After any
                // rejection the Import button stays off, even if an earlier package loaded fine.
                cmdImport.Enabled = false;
                ///上面代码实现“浏览”按钮的功能。
                string sFileName = dlgOpenFile.FileName;
                // The package is unpacked into its own folder, which is why the XML is expected
                // next to the .dat file.
                string path = Path.GetDirectoryName(sFileName);
                // Derives the unpacked XML path by swapping the package's extension, so
                // "D:\in\pkg.dat" becomes "D:\in\pkg.xml". Import and person
                // saving reload this same path later, so it must keep matching the name inside the
                // package.
                sPath = Path.ChangeExtension(sFileName, "xml");
                // Any XML left from an earlier unpack is deleted first, so the document loaded
                // below can only come from this package. If the unzip does not produce it, the
                // load fails and the catch shows the error.
                if (File.Exists(sPath))
                {
                    File.Delete(sPath);
                }
                // Receives the unzip routine's text result. Nothing below reads it.
                string strRet = "";
                //解压数据包文件
                ClientCommon.Common.ZipClass zip = new ClientCommon.Common.ZipClass();
                // Extracts into the .dat file's folder. This call sits before the try block, so
                // the catch below does not handle an exception it throws.
                zip.UnZipFile(sFileName, path, out strRet);
                //加载Xml文件
                try
                {
                    //加载Xml文件   
                    string xsdPath = Application.StartupPath + "\\Template\\BASE_SX_IMPORT.xsd";
                    // A fresh document for each browse, so nothing from an earlier load is reused.
                    XmlDocument psndatasetDoc = new XmlDocument();
                    // With no resolver, the document loads without fetching external DTDs or
                    // entities, so loading the package needs no network or file access beyond
                    // sPath.
                    psndatasetDoc.XmlResolver = null;
                    // A missing or malformed XML throws into the catch, which shows the message
                    // and leaves Import disabled.
                    psndatasetDoc.Load(sPath);
                    // Schema validation runs before any field is read. A document that fails it
                    // lands in the catch, and the grids keep whatever they held before.
                    DataVerify.ValidateXmlDoc(psndatasetDoc, xsdPath);
                    //单位基本信息
                    XmlNodeList corpxmlNodeList = psndatasetDoc.SelectNodes("/ROOT/CORPINFODATASET/CORPINFO");
                    // Sizes the grid to fixed rows plus one row per employer, so data row i sits
                    // at index i + Fixed.
                    c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed + corpxmlNodeList.Count;
                    // Every employer is checked in this loop before any name is written to the
                    // grid. A single rejected record ends the method before the grid is filled.
                    for (int i = 0; i < corpxmlNodeList.Count; i++)
                    {
                        //程序的版本与数据版本是否对应
                        //数据只有81,82,83,84
                        string sType = corpxmlNodeList[i].SelectSingleNode("CORPTYPE").InnerText;
                        // Replaced in each case below. The empty start is what remains for a
                        // version that has no case.
                        string[] corpTypeArray = new string[] { };
                        // Which employer types a build may load depends on the version. Ptdw
                        // rejects 81 to 84. JD accepts only 81 and 84. ZJRC accepts only 82 and
                        // 83. Any other version value skips the type check.
                        switch (AppVersionInfo.AppVersion)
                        {
                            case AppVersions.Ptdw:
                                corpTypeArray = new string[] { "81", "82", "83", "84" };
                                // A match rejects here, the opposite of the two cases below. For
                                // example, a CORPTYPE of "82" has index 1 in this array, so a PTDW
                                // build stops at it.
                                if (Array.IndexOf(corpTypeArray, sType) > -1)
                                {
                                    MessageBox.Show(this, "不是当前版本的下卸数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // The employer grid was resized before this loop, so returning
                                    // leaves it at the new row count without this package's names.
                                    // The finally block still restores the cursor.
                                    return;
                                }
                                break;
                            case AppVersions.Jd:
                                // A JD build accepts 84 here. At import, though, an 84 employer
                                // that already exists in the sixian table is refused by the
                                // separate App_info check, which allows only 81 for JD.
                                corpTypeArray = new string[] { "81", "84" };
                                // Absence rejects here. "82" gives -1, so a JD build stops at it.
                                if (Array.IndexOf(corpTypeArray, sType) < 0)
                                {
                                    MessageBox.Show(this, "不是当前版本的下卸数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                break;
                            case AppVersions.Zjrc:
                                // Only 82 and 83 pass for ZJRC, so "81" gives -1 and ends the
                                // browse.
                                corpTypeArray = new string[] { "82", "83" };
                                if (Array.IndexOf(corpTypeArray, sType) < 0)
                                {
                                    MessageBox.Show(this, "不是当前版本的下卸数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                break;
                        }
                        //“缴费所属经（代）办机构”不能是已经更改的经办机构
                        string sAreaName = corpxmlNodeList[i].SelectSingleNode("FEEBELONGDEPT").InnerText;
                        // These department and district codes are refused as the message states,
                        // and the whole package is refused with them, not only the one employer.
                        if (sAreaName == "1030" || sAreaName == "1040")
                        {
                            // Each message box is modal and a return follows it, so a browse
                            // reports at most one rejection: the first offending employer in
                            // document order.
                            MessageBox.Show(this, "三险缴费所属经（代）办机构代码错误，原宣武区崇文区已变更为东城区西城区，需重新下卸数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // DISTRICTCODE is checked only after FEEBELONGDEPT passes. Both elements
                        // must be present, or SelectSingleNode returns null and the InnerText
                        // access throws into the catch.
                        string sDistrictcode = corpxmlNodeList[i].SelectSingleNode("DISTRICTCODE").InnerText;
                        if (sDistrictcode == "110103" || sDistrictcode == "110104")
                        {
                            MessageBox.Show(this, "所属行政区代码错误，原宣武区崇文区已变更为东城区西城区，需重新下卸数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    
                    // This second pass runs only when every employer passed the checks above, so
                    // names are written only for a fully accepted package.
                    for (int i = 0; i < corpxmlNodeList.Count; i++)
                    {
                        // SSNs are shown upper-cased to match how import compares and stores them.
                        c1FlexGridCorp.Rows[i + c1FlexGridCorp.Rows.Fixed]["SSN"] = corpxmlNodeList[i].SelectSingleNode("SSN").InnerText.ToUpper();
                        // Names are written as they appear in the package, with no trimming or
                        // case change.
                        c1FlexGridCorp.Rows[i + c1FlexGridCorp.Rows.Fixed]["NAME"] = corpxmlNodeList[i].SelectSingleNode("NAME").InnerText;
                    }
                    // The count is data rows only, with fixed header rows excluded, so an empty
                    // package shows 0.
                    txtCorpCount.Text = Convert.ToString(c1FlexGridCorp.Rows.Count - c1FlexGridCorp.Rows.Fixed);

                    //单位参保人员信息
                    XmlNodeList psnxmlNodeList = psndatasetDoc.SelectNodes("/ROOT/PERSONINFODATASET/PSNINFO");
                    // Same sizing rule as the employer grid. Person row i sits at i + Fixed.
                    c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed + psnxmlNodeList.Count;
                    // Persons get no version or code checks at this stage. Only their ID card and
                    // name are shown.
                    for (int i = 0; i < psnxmlNodeList.Count; i++)
                    {
                        // ID cards are shown exactly as in the package. ID numbers are upper-cased
                        // only when SavePsnData writes them.
                        c1FlexGridPsn.Rows[i + c1FlexGridPsn.Rows.Fixed]["IDCARD"] = psnxmlNodeList[i].SelectSingleNode("IDCARD").InnerText;
                        c1FlexGridPsn.Rows[i + c1FlexGridPsn.Rows.Fixed]["NAME"] = psnxmlNodeList[i].SelectSingleNode("NAME").InnerText;
                    }
                    // Computed from the row count, so 3 persons with 1 fixed row show 4 - 1 = 3.
                    txtPsnCount.Text = Convert.ToString(c1FlexGridPsn.Rows.Count - c1FlexGridPsn.Rows.Fixed);
                    // This is the only place in the form that enables Import.
                    cmdImport.Enabled = true;
                    // The cursor is reset on success as well, and again in the finally block.
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    // Schema failures, missing elements and unreadable files all end here with the
                    // exception's own text.
                    MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returns after the message. The finally block still runs and resets the
                    // cursor.
                    return;
                }
                finally
                {
                    // The cursor is restored here as well, so an early return from a version or
                    // code check does not leave the wait cursor showing.
                    Cursor.Current = Cursors.Default;
                }
            }
        }


        /// <summary>
        /// Runs once when the form first loads, before any file is chosen.
        /// </summary>
        private void SXDataImportForm_Load(object sender, System.EventArgs e)
        {
            // Both grids are cut to header rows only. The person tab is selected before the
            // employer tab, so the form opens on employers with both counts at 0.
            c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed;
            c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
            tabCtlInfo.SelectedTab = tabPagePsn;
            txtPsnCount.Text = "0";
            tabCtlInfo.SelectedTab = tabPageCorp;
            txtCorpCount.Text = "0";
        }

        /// <summary>
        /// Closes the form. The XML unpacked next to the .dat file stays on disk.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            // Resets the screen to its opening state and disables import and log saving until a
            // new file is browsed.
            c1FlexGridCorp.Rows.Count = c1FlexGridCorp.Rows.Fixed;
            c1FlexGridPsn.Rows.Count = c1FlexGridPsn.Rows.Fixed;
            tabCtlInfo.SelectedTab = tabPagePsn;
            txtPsnCount.Text = "0";
            tabCtlInfo.SelectedTab = tabPageCorp;
            txtCorpCount.Text = "0";
            // sPath is not cleared here. With Import disabled it is not read again until the next
            // Browse replaces it.
            txtFile.Text = "";
            txtLog.Text = "";
            cmdImport.Enabled = false;
            cmdSaveLog.Enabled = false;
        }

        /// <summary>
        /// Writes every employer and then every person from the file at sPath. An unknown trade
        /// code stops the import before any write. After that, each employer goes to the facade in
        /// its own call. Persons follow in SavePsnData, and then the operator's employer list is
        /// refreshed.
        /// </summary>
        private void cmdImport_Click(object sender, EventArgs e)
        {
            bool bCorporationInserted = false;
            bool bCorporationCancel = false;
            // Reused by both column loops below. It holds the upper-cased name of the column being
            // filled.
            string fieldName = "";
            //等待窗口 
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // The wait window stays up through employer import, and SavePsnData hides it at the
            // end. If there are no persons, SavePsnData returns before hiding it.
            waitWindow.Show("正在导入数据......");
            //行业代码全字典
            DataSet dsDic = new CommonFacade().GetDictionaryExtension("D_TRADECODE");
            // Maps trade CODE to NAME. Only the keys are used below, to check each employer's
            // TRADECODE.
            Dictionary<string, string> tardeCodeDictionary = ClientCommon.Common.DataConvert.ConvertDataTableToDictionary(dsDic.Tables["D_TRADECODE"], "CODE", "NAME");

            // The XML is loaded again from sPath, so the import uses the file as it is on disk
            // now, not the grid contents.
            XmlDocument psndatasetDoc = new XmlDocument();
            psndatasetDoc.XmlResolver = null;
            // Loads the file again. If it was removed after Browse, Load throws and nothing is
            // imported.
            psndatasetDoc.Load(sPath);
            //单位基本信息
            XmlNodeList corpxmlNodeList = psndatasetDoc.SelectNodes("/ROOT/CORPINFODATASET/CORPINFO");
            // SelectNodes returns an empty list when nothing matches, so with no employers the
            // check loop simply does not run.
            if (corpxmlNodeList != null)
            {
                for (int i = 0; i < corpxmlNodeList.Count; i++)
                {
                    string tradeCode = corpxmlNodeList[i].SelectSingleNode("TRADECODE").InnerText;
                    // Every employer's trade code must be in the dictionary. One unknown code
                    // stops the whole import before anything is written. A missing TRADECODE
                    // element throws here.
                    if (!tardeCodeDictionary.ContainsKey(tradeCode))
                    {
                        string message = "社会保险登记号为" + corpxmlNodeList[i].SelectSingleNode("SSN").InnerText.ToUpper() + "的单位的行业代码为无效代码，不能导入！";
                        // Shown as an alert tied to the Import button and also written to the log,
                        // so the SSN stays visible after the alert closes.
                        ControlCommon.Alert( message,cmdImport);
                        ShowMessage (message);
                        return;
                    }
                }
            }

              // Provides the column sets that drive the two copy loops below. The same dataset
              // carries each employer's rows to the facade in turn.
              DataSet dsCorp = corpFacade.GetEmptyCorp();
              DataTable dtM_CORPORATION_COMMON = dsCorp.Tables["M_CORPORATION_COMMON"];
              DataTable dtM_CORPORATION_SIXIAN = dsCorp.Tables["M_CORPORATION_SIXIAN"];
            
                // Every skip below uses continue, which moves to the next employer before any row
                // is added. Nothing is sent for a skipped employer.
                for (int iCorp = 0; iCorp < corpxmlNodeList.Count; iCorp++)
                {
                    /**********单位部分**********/
                    #region 单位信息
                    string sFeecorpValue = "";
                    // A non-blank FEECORP_SSN names a parent employer, which must already exist
                    // locally. If it does not, this employer is skipped and logged, and its
                    // persons are later reported as having no employer.
                    if (corpxmlNodeList[iCorp].SelectSingleNode("FEECORP_SSN").InnerText.Trim().Length > 0)
                    {
                        // The parent SSN is trimmed and upper-cased before the lookup, matching
                        // the upper-cased SSNs used elsewhere.
                        string sFeecorp_Ssn = Convert.ToString(corpxmlNodeList[iCorp].SelectSingleNode("FEECORP_SSN").InnerText.Trim().ToUpper());//不为空 得到单位社会保险登记号
                        DataSet dsFeecorp = corpFacade.GetCorpInfoBySsn(sFeecorp_Ssn);
                        // A null result, no tables, or an empty first table all count as a missing
                        // parent.
                        if (dsFeecorp == null || dsFeecorp.Tables.Count == 0 || dsFeecorp.Tables[0].Rows.Count == 0)//单位社会保险登记号找不到
                        {
                            ShowMessage ("社会保险登记号为" + corpxmlNodeList[iCorp].SelectSingleNode("SSN").InnerText.ToUpper() + "的单位的上级单位不存在！");
                            continue;
                        }
                        // Kept as the parent's CORPSN text. It later fills both
                        // SUPERIORCORP_CORPSN and FEECORP.
                        sFeecorpValue = Convert.ToString(dsFeecorp.Tables[0].Rows[0]["CORPSN"]);
                    }
                    #region 2006-09-26新导入数据可能存在的问题
                    //2006-09-26新导入数据可能存在的问题  名称相同  地址相同 -->两个SSN不同，为不同的单位
                    //社会保险登记号相同，的单位中名称和地址必须相同 
                    string sSSN = corpxmlNodeList[iCorp].SelectSingleNode("SSN").InnerText.ToUpper();
                    //单位SSN是否存在
                    int iCorpsn = -1;
                    // iCorpsn stays -1 unless the user agrees to overwrite an existing employer
                    // with this SSN. After this block, -1 means "build a full new row" and any
                    // other value means "update the existing one".
                    DataSet dsSixianCorp = corpFacade.GetSixianCorpInfoBySsn(sSSN);
                    // An employer counts as existing when the sixian lookup returns at least one
                    // M_CORPORATION_SIXIAN row. The type checks and the overwrite prompt below
                    // apply only to those.
                    if (dsSixianCorp != null && dsSixianCorp.Tables.Count > 0 && dsSixianCorp.Tables["M_CORPORATION_SIXIAN"].Rows.Count > 0)//系统已存在当前的SSN
                    {

                        //如果确定下级和本机中单位是一致的,不检查单位地址,设定为下级单位地址优先
                        //检查SSN对应的单位类型是否与系统中一致
                        if (corpxmlNodeList[iCorp].SelectSingleNode("CORPTYPE").InnerText.Trim() != dsSixianCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["CORPTYPE"].ToString())
                        {
                            // Only the package value is trimmed. The stored CORPTYPE is compared
                            // as its ToString text.
                            ShowMessage("社会保险登记号为" + sSSN + "的单位类型和本地数据库中存在的单位类型不同，不能导入！");
                            continue;
                        }
                        // Starts true and is cleared by the version rule below when the employer's
                        // CORPTYPE is not allowed.
                        bool canInsert = true;
                        // This check reads App_info, not the AppVersion enum used when browsing.
                        // ZJRC allows 82 and 83, JD allows only 81, and every other value refuses
                        // 81, 82 and 83.
                        if (AppVersionInfo.App_info.ToUpper().Equals("ZJRC"))
                        {
                            // For ZJRC, any type other than 82 or 83 clears canInsert. For
                            // example, "81" is refused.
                            if (!corpxmlNodeList[iCorp].SelectSingleNode("CORPTYPE").InnerText.Trim().Equals("82") && !corpxmlNodeList[iCorp].SelectSingleNode("CORPTYPE").InnerText.Trim().Equals("83"))
                            {
                                canInsert = false;
                            }
                        }
                        else if (AppVersionInfo.App_info.ToUpper().Equals("JD"))
                        {
                            if (!corpxmlNodeList[iCorp].SelectSingleNode("CORPTYPE").InnerText.Trim().Equals("81"))
                            {
                                canInsert = false;
                            }
                        }
                        else
                        {
                            // In this branch a type such as "84" passes, while "81", "82" and "83"
                            // are refused.
                            if (corpxmlNodeList[iCorp].SelectSingleNode("CORPTYPE").InnerText.Trim().Equals("81") || corpxmlNodeList[iCorp].SelectSingleNode("CORPTYPE").InnerText.Trim().Equals("82")
                               || corpxmlNodeList[iCorp].SelectSingleNode("CORPTYPE").InnerText.Trim().Equals("83"))
                            {
                                canInsert = false;
                            }
                        }
                        if (!canInsert)
                        {
                            // Logged and skipped. No overwrite prompt is shown for this employer.
                            ShowMessage("社会保险登记号为" + sSSN + "的单位类型和程序版本不符，不能导入！");
                            continue;
                        }
                        // Once "no to all" has been chosen, every later existing employer is
                        // skipped silently.
                        if (bCorporationCancel)
                            continue;
                        // Once "yes to all" has been chosen, later existing employers are
                        // overwritten without asking. Both flags last only for this click.
                        if (bCorporationInserted)
                        {
                            // Convert.ToInt16 throws OverflowException for a CORPSN above 32767.
                            iCorpsn = Convert.ToInt16(dsSixianCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["CORPSN"]);
                        }
                        else
                        {
                            // Asked once for each existing employer until an "all" answer is
                            // given. The answer is read from reShoose after the modal dialog
                            // closes.
                            QuestionWindowForm confirm = new QuestionWindowForm("提示", "社会保险登记号为" + sSSN + "的的单位已存在,要覆盖吗?");
                            confirm.ShowDialog();
                            if (confirm.reShoose == UserChoose.Yes)
                            {
                                // Yes overwrites only this employer. The next existing one is
                                // asked about again.
                                iCorpsn = Convert.ToInt16(dsSixianCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["CORPSN"]);
                            }
                            else if (confirm.reShoose == UserChoose.No)
                            {
                                // No skips only this employer.
                                continue;
                            }
                            else if (confirm.reShoose == UserChoose.AllYes)
                            {
                                // All-yes overwrites this employer and sets the flag that silences
                                // later prompts.
                                bCorporationInserted = true;
                                iCorpsn = Convert.ToInt16(dsSixianCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["CORPSN"]);
                            }
                            else if (confirm.reShoose == UserChoose.AllNo)
                            {
                                // All-no skips this employer and every later existing one.
                                bCorporationCancel = true;
                                continue;
                            }
                        }
                    }

                    #endregion

                    // Passed to the facade to say whether a common employer row should be inserted
                    // as well as the sixian row.
                    bool IsInsertCorp = false;//*****是否应该插入单位表（非三险单位)

                    // Created from the common table's schema, but not added to the table until it
                    // is filled.
                    DataRow newCorpRow = dtM_CORPORATION_COMMON.NewRow();
                    // Not in the sixian table and not overwritten. If the common table already has
                    // this SSN, its CORPSN is reused, and IsInsertCorp still tells the facade to
                    // insert.
                    if (iCorpsn == -1)
                    {
                        // Reached when iCorpsn is still -1 after the block above.
                        IsInsertCorp = true;
                        // Without a sixian match dsSixianCorp is assumed non-null here. A null
                        // result from GetSixianCorpInfoBySsn would throw.
                        if (dsSixianCorp.Tables["M_CORPORATION_COMMON"].Rows.Count > 0)
                        {
                            // After this, iCorpsn is no longer -1, so the next test takes the
                            // update branch. The common row then carries only CORPSN, ORGCODE and
                            // the trade fields, even though IsInsertCorp is true.
                            iCorpsn = Convert.ToInt16(dsSixianCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["CORPSN"]);
                        }
                    }
                    else
                    {
                        //已经存在，只插行到A库中
                        IsInsertCorp = false;
                    }
                    // Filled for every employer that reaches this point, new or existing.
                    DataRow newM_CORPORATIONSIXIANRow = dtM_CORPORATION_SIXIAN.NewRow();
                    // A full row is built only when no CORPSN was found. In that case CORPSN is
                    // written as -1 and what the facade does with it is up to the facade.
                    if (iCorpsn == -1)
                    {
                        #region 单位号生成
                        // Audit and export columns are skipped so the facade or the database sets
                        // them. Any other column is copied from the element of the same upper-case
                        // name when that element exists.
                        foreach (DataColumn column in dtM_CORPORATION_COMMON.Columns)
                        {
                            // The upper-cased column name is also the element name looked up in
                            // the employer node, so element names must be upper case to be found.
                            fieldName = column.ColumnName.ToUpper();//获取单位信息字段名	
                            switch (fieldName.ToUpper())
                            {
                                // FEECORP is skipped because the SUPERIORCORP_CORPSN case sets it.
                                // Without the skip, a FEECORP element in the package could
                                // overwrite that value, depending on column order.
                                case "FEECORP":
                                    continue;
                                case "OPDATE":
                                    continue;
                                case "OPERATOR":
                                    continue;
                                case "INPUT_OPDATE":
                                    continue;
                                case "INPUT_OPERATOR":
                                    continue;
                                case "EXP_STATUS":
                                    continue;
                                case "EXP_BATCH_NO":
                                    continue;
                                case "EXP_DATE":
                                    continue;
                                case "STATUS":
                                    continue;
                                case "CORPSN":
                                    newCorpRow[fieldName] = iCorpsn;
                                    continue;
                                case "SUPERIORCORP_CORPSN":
                                    // With no parent, the employer is its own fee payer, so
                                    // FEECORP takes this row's CORPSN. With a parent, both columns
                                    // take the parent's CORPSN.
                                    if (String.IsNullOrEmpty(corpxmlNodeList[iCorp].SelectSingleNode("FEECORP_SSN").InnerText.Trim()))
                                    {
                                        // DBNull marks no parent. FEECORP then points to this
                                        // employer's own CORPSN, which is -1 at this stage.
                                        newCorpRow[fieldName] = DBNull.Value;
                                        newCorpRow["FEECORP"] = iCorpsn;
                                    }
                                    else
                                    {
                                        // The parent's CORPSN is a string here. The DataRow
                                        // converts it to the column's type on assignment, or
                                        // throws if it cannot.
                                        newCorpRow[fieldName] = sFeecorpValue;//  单位父子结构
                                        newCorpRow["FEECORP"] = sFeecorpValue;
                                    }
                                    continue;
                                case "TRADEPROPERTY":
                                    // A blank or whitespace TRADECODE leaves TRADEPROPERTY null.
                                    // The check at the top already required every code to be in
                                    // the dictionary.
                                    if (!String.IsNullOrEmpty(corpxmlNodeList[iCorp].SelectSingleNode("TRADECODE").InnerText.Trim()))
                                    {
                                        // TRADEPROPERTY is the first two characters of TRADECODE,
                                        // so "7210" gives "72". A one-character code throws here.
                                        newCorpRow[fieldName] = corpxmlNodeList[iCorp].SelectSingleNode("TRADECODE").InnerText.Trim().Substring(0, 2);
                                    }
                                    else
                                    {
                                        newCorpRow[fieldName] = DBNull.Value;
                                    }
                                    continue;

                                default:
                                    // A column with no matching element keeps the value NewRow
                                    // gave it.
                                    if (corpxmlNodeList[iCorp].SelectSingleNode(fieldName) == null)
                                        continue;
                                    // Whitespace-only text counts as empty: "  " trims to "" and
                                    // stores DBNull.
                                    if (!String.IsNullOrEmpty(corpxmlNodeList[iCorp].SelectSingleNode(fieldName).InnerText.Trim()))
                                        newCorpRow[fieldName] = corpxmlNodeList[iCorp].SelectSingleNode(fieldName).InnerText.Trim();
                                    else
                                        newCorpRow[fieldName] = DBNull.Value;
                                    continue;
                            }
                        }
                        #endregion
                    }
                    else // 修改A库单位
                    {
                        #region
                        // An existing employer gets only CORPSN, ORGCODE and the trade fields from
                        // the package. ORGCODE must be present as an element.
                        newCorpRow["CORPSN"] = iCorpsn;
                        // ORGCODE is trimmed but kept even when empty, unlike the DBNull rule used
                        // in the full build.
                        newCorpRow["ORGCODE"] = corpxmlNodeList[iCorp].SelectSingleNode("ORGCODE").InnerText.Trim();
                        if (String.IsNullOrEmpty(corpxmlNodeList[iCorp].SelectSingleNode("TRADECODE").InnerText.Trim()))
                        {
                            newCorpRow["TRADEPROPERTY"] = DBNull.Value;
                        }
                        else
                        {
                            // Same two-character rule as the full build, so a code of "0511" gives
                            // "05".
                            newCorpRow["TRADEPROPERTY"] = corpxmlNodeList[iCorp].SelectSingleNode("TRADECODE").InnerText.Trim().Substring(0, 2);
                        }
                        // TRADECODE is stored trimmed, even when it is empty.
                        newCorpRow["TRADECODE"] = corpxmlNodeList[iCorp].SelectSingleNode("TRADECODE").InnerText.Trim();
                        #endregion
                    }

                    #region 三险标记
                    // The sixian row is filled for both new and existing employers, with the same
                    // skip list minus FEECORP and STATUS.
                    for (int i = 0; i < dtM_CORPORATION_SIXIAN.Columns.Count; i++)
                    {
                        // Uses the same element lookup as the common row: each upper-cased column
                        // name is read from the employer node.
                        fieldName = dtM_CORPORATION_SIXIAN.Columns[i].ColumnName.ToUpper();
                        switch (fieldName.ToUpper())
                        {
                            case "OPDATE":
                                continue;
                            case "OPERATOR":
                                continue;
                            case "INPUT_OPDATE":
                                continue;
                            case "INPUT_OPERATOR":
                                continue;
                            case "EXP_STATUS":
                                continue;
                            case "EXP_BATCH_NO":
                                continue;
                            case "EXP_DATE":
                                continue;
                            case "CORPSN":
                                // CORPSN is the one found, or -1 for a brand-new employer. It is
                                // the same value written to the common row.
                                newM_CORPORATIONSIXIANRow[fieldName] = iCorpsn;
                                continue;
                            default:
                                if (corpxmlNodeList[iCorp].SelectSingleNode(fieldName) == null)
                                    continue;
                                // A present element with blank text stores DBNull. An absent
                                // element leaves the column at its NewRow value.
                                if (!String.IsNullOrEmpty(corpxmlNodeList[iCorp].SelectSingleNode(fieldName).InnerText.Trim()))
                                {
                                    newM_CORPORATIONSIXIANRow[fieldName] = corpxmlNodeList[iCorp].SelectSingleNode(fieldName).InnerText.Trim();
                                }
                                else
                                {
                                    newM_CORPORATIONSIXIANRow[fieldName] = DBNull.Value;
                                }
                                continue;
                        }
                    }
                    #endregion

                    // The facade is called with exactly one common row and one sixian row. They
                    // are removed again after the call, so the next employer does not resend them.
                    if (newCorpRow != null)
                        dtM_CORPORATION_COMMON.Rows.Add(newCorpRow);

                    // Added after filling, so the row enters the table with all its values.
                    dtM_CORPORATION_SIXIAN.Rows.Add(newM_CORPORATIONSIXIANRow);
                    
                    // INSURANCE must be present on every employer. A false result is not logged,
                    // and the loop moves on.
                    bool isSuccess = corpFacade.ImportCorporationsFromSixian(corpxmlNodeList[iCorp].SelectSingleNode("INSURANCE").InnerText.Trim(), OperatorInfo.OperatorId, dsCorp, IsInsertCorp);
                    // INSURANCE, the operator and the insert flag go with the one-row dataset. The
                    // return value only decides whether a success line is logged.
                    if (isSuccess)
                    {
                        ShowMessage("社会保险登记号为" + sSSN + "的单位信息导入成功！");
                    }
                    // Removing the rows empties the dataset for the next employer, whether or not
                    // the call succeeded.
                    if (newCorpRow != null)
                        dsCorp.Tables["M_CORPORATION_COMMON"].Rows.Remove(newCorpRow);
                    dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows.Remove(newM_CORPORATIONSIXIANRow);
                    #endregion
                }
                // Persons are saved after all employers so that new employers appear in GetAllCorp
                // when each person's SSN is looked up.
                SavePsnData();
            
            // Shown after the person step, including when that step only reported that there were
            // no persons.
            MessageBox.Show(this, "三险保险基础数据导入可能造成部分单位和个人信息变化，请务必在数据导入后核实单位和个人信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Refreshes the operator's employer list so the imported employers are visible
            // elsewhere.
            CorpBizLogicClass.SetOperatorCorps();
            // Import stays off after a run. The same package can be imported again only by
            // browsing to it again.
            cmdImport.Enabled = false;
            // Save Log becomes available only here, once an import has logged its results.
            cmdSaveLog.Enabled = true;
            // Restores the cursor set at the start of the click.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Saves persons in batches. Each person updates or creates common and sixian rows, and
        /// either a salary row (PTDW) or a pension base row (other versions) when SALARY is
        /// non-blank. INFOINSERT "1" marks a new row and "2" an existing one.
        /// </summary>
        private void SavePsnData()
        {
            // PSNSN of the person being processed. It is reset to -1 for each person before the
            // lookup.
            int iSn=-1;
                //人员信息是否强制导入
            bool bPersonInserted = false;
            // Person prompt flags, separate from the employer ones. An all-yes given for employers
            // still leaves person overwrites to be asked.
            bool bPersonCancel = false;
            // Used only for the server time and the business year, each read once before the loop,
            // so every row in the run gets the same stamps.
            CommonFacade common = new CommonFacade();
            //当前时间
            string sysDate = common.GetSysdate();
            //业务年月
            string bizYear = common.GetBizYear("");
            XmlDocument psndatasetDoc = new XmlDocument();
            psndatasetDoc.XmlResolver = null;
            // Reloaded from sPath once more, so persons are read from the file, not from the
            // preview grid.
            psndatasetDoc.Load(sPath);
            XmlNodeList psnxmlNodeList = psndatasetDoc.SelectNodes("/ROOT/PERSONINFODATASET/PSNINFO");
            // With no persons, a message is shown and nothing else happens, after employer import
            // has already finished.
            if (psnxmlNodeList.Count == 0)
            {
                MessageBox.Show(this, "没有人员数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Every local employer. SSN becomes its primary key just below so that Rows.Find can
            // look up each person's employer, and that requires the SSN values to be unique and
            // non-null.
            DataTable allCorpTable = corpFacade.GetAllCorp();
            //SSN字段加主键
            allCorpTable.PrimaryKey = new DataColumn[] { allCorpTable.Columns["SSN"] };
            // Next free PSNSN. New persons take consecutive values from here, and the last one
            // used is passed to the facade after the batch.
            int iPsnSerialNumber = Convert.ToInt32(corpFacade.GetSerialNo("PSNSN"));

            // Success lines are collected here and written to the log in one call after all
            // batches.
            System.Text.StringBuilder strLog = new System.Text.StringBuilder();

            int totalCount = psnxmlNodeList.Count;
            // With unitCount at Int32.MaxValue, totalCount / unitCount is 0 for any real count, so
            // cycleCount is 1. For example, 500 / 2147483647 + 1 = 1. Everything goes in one batch
            // through the else branch below.
            int unitCount = Int32.MaxValue;

            int cycleCount = totalCount / unitCount + 1;
            waitWindow.Show("开始导入人员信息");
            // Each cycle collects the ID cards of its slice, fetches their existing rows, fills or
            // creates rows for each person, and sends the dataset in one facade call.
            for (int cycle = 0; cycle < cycleCount; cycle++)
            {
                #region 找身份证存在的人员
                string[] idCardArray;
                // First index of this cycle's slice. Cycle 0 starts at 0.
                int iPsnSn = cycle * unitCount;
                // Only a non-final cycle takes a full slice of unitCount persons. With one cycle
                // this branch is never taken.
                if (cycle != cycleCount - 1)
                {
                    idCardArray = new string[unitCount];
                    for (int a = 0; a < unitCount; a++)
                    {
                        idCardArray[a] = psnxmlNodeList[iPsnSn].SelectSingleNode("IDCARD").InnerText.Trim();
                        iPsnSn++;
                    }
                }
                else
                {
                    // The final slice takes whatever is left. With one cycle and 500 persons that
                    // is 500 - 0 = 500 entries.
                    idCardArray = new string[totalCount - iPsnSn];
                    for (int a = 0; a < idCardArray.Length; a++)
                    {
                        // ID cards are trimmed but not upper-cased for the lookup.
                        idCardArray[a] = psnxmlNodeList[iPsnSn].SelectSingleNode("IDCARD").InnerText.Trim();
                        iPsnSn++;
                    }
                }
                #endregion
                //得到相关表结构
                DataSet dsXMLPsn = corpFacade.GetPersonsSixianInfoByIdCard(idCardArray);
                #region 加主键
                //身份证加主键
                dsXMLPsn.Tables["M_PERSON_COMMON"].PrimaryKey = new DataColumn[] { 
                dsXMLPsn.Tables["M_PERSON_COMMON"].Columns["IDCARD"] };

                //PSNSN加主键
                dsXMLPsn.Tables["M_PERSON_SIXIAN"].PrimaryKey = new DataColumn[] { 
                dsXMLPsn.Tables["M_PERSON_SIXIAN"].Columns["PSNSN"] };
                // Salary and pension rows are keyed by PSNSN alone, so Rows.Find(iSn) below
                // returns at most one row per person. Setting the key requires the fetched rows to
                // have distinct PSNSN values.
                dsXMLPsn.Tables["M_PSNSALARY"].PrimaryKey = new DataColumn[] { 
                dsXMLPsn.Tables["M_PSNSALARY"].Columns["PSNSN"] };
                //养老个人主表
                dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].PrimaryKey = new DataColumn[] { 
                dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].Columns["PSNSN"] };
                #endregion
                //开始取数
                iPsnSn = cycle * unitCount;
                // ID cards of the persons saved in this batch. Skipped persons are left out.
                List<string> savedIdCards = new List<string>();

                // unitCount never ends this loop. The break at totalCount does.
                for (int i = 0; i < unitCount; i++,iPsnSn++)
                {
                    // The percentage is computed before the bound check, so 250 of 500 shows 50.
                    // iPsnSn * 100 overflows above about 21 million persons.
                    waitWindow.SetProcessPercent(iPsnSn * 100 / psnxmlNodeList.Count);
                    if (iPsnSn >= totalCount)
                    {
                        break;
                    }
                    //单位SSN
                    string sSSN = psnxmlNodeList[iPsnSn].SelectSingleNode("SSN").InnerText.Trim().ToUpper();
                    //单位编号
                    string sCorpsn = "";
                    // A person whose employer SSN is not in the local employer table is skipped
                    // and logged. Their ID card is still in idCardArray.
                    DataRow foundAllCorpRow = allCorpTable.Rows.Find(sSSN);
                    // Find uses the SSN primary key set on allCorpTable, matching the person's
                    // upper-cased SSN against the employer SSNs as stored.
                    if (foundAllCorpRow != null)
                    {
                        // Kept as text and written to DEPT_ID after the common columns are copied.
                        sCorpsn = foundAllCorpRow["CORPSN"].ToString();
                    }
                    else
                    {
                        ShowMessage("公民身份号码为" + psnxmlNodeList[iPsnSn].SelectSingleNode("IDCARD").InnerText.Trim() + "的人员所在的单位不存在！");
                        // Skipped before any row is touched, so this person is neither inserted
                        // nor marked.
                        continue;
                    }
                    string sIdCard = psnxmlNodeList[iPsnSn].SelectSingleNode("IDCARD").InnerText.Trim();
                    // All four rows start null for each person, so a salary or pension row found
                    // for the previous person is never written for this one.
                    DataRow foundRowCommon = null;
                    DataRow foundRowSixian = null;
                    DataRow foundRowSalary = null;
                    DataRow foundRowYangLao = null;

                    iSn = -1;
                    // Looked up by ID card among the rows fetched for this batch. A match gives
                    // the person's existing PSNSN.
                    foundRowCommon = dsXMLPsn.Tables["M_PERSON_COMMON"].Rows.Find(sIdCard);
                    if (foundRowCommon != null)
                    {
                        //已存在人员
                        iSn = Convert.ToInt32(foundRowCommon["PSNSN"]);
                    }
                    // For a new person iSn is -1, which matches no PSNSN, so control goes to the
                    // else branch that builds fresh rows.
                    foundRowSixian = dsXMLPsn.Tables["M_PERSON_SIXIAN"].Rows.Find(iSn);
                    // Both a common row and a sixian row exist, so the person is treated as
                    // existing and the overwrite rules apply.
                    if (foundRowSixian != null)
                    {
                        #region 强制导入
                        // After "no to all", existing persons are not rewritten: their common,
                        // sixian, salary and pension rows are marked "2".
                        if (bPersonCancel)
                        {
                            // These rows stay in the dataset with INFOINSERT "2". Because of the
                            // continue, the person gets no success line.
                            foundRowCommon["INFOINSERT"] = "2";
                            foundRowSixian["INFOINSERT"] = "2";
                            foundRowSalary = dsXMLPsn.Tables["M_PSNSALARY"].Rows.Find(iSn);
                            if (foundRowSalary != null)
                            {
                                foundRowSalary["INFOINSERT"] = "2";
                            }
                            foundRowYangLao = dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].Rows.Find(iSn);
                            if (foundRowYangLao != null)
                            {
                                foundRowYangLao["INFOINSERT"] = "2";
                            }
                            continue;
                        }
                        // After all-yes no prompt is shown. Only a salary or pension row is
                        // prepared here, and the common and sixian rows are refilled below.
                        if (bPersonInserted)
                        {
                            // SALARY must be present as an element. A blank value means no salary
                            // or pension row is touched.
                            if (!String.IsNullOrEmpty(psnxmlNodeList[iPsnSn].SelectSingleNode("SALARY").InnerText.Trim()))
                            {
                                // PTDW keeps SALARY in M_PSNSALARY. Every other value keeps it in
                                // M_PSNYANGLAODANGCI. Only one of the two rows is ever touched per
                                // person.
                                if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
                                {
                                    foundRowSalary = dsXMLPsn.Tables["M_PSNSALARY"].Rows.Find(iSn);
                                    if (foundRowSalary == null)
                                    {
                                        // The new row stays detached here. It is added to its
                                        // table further down because its INFOINSERT is "1".
                                        foundRowSalary = dsXMLPsn.Tables["M_PSNSALARY"].NewRow();
                                        //flag1 = 1:add 2:update 
                                        foundRowSalary["INFOINSERT"] = "1";
                                    }
                                }
                                else
                                {
                                    foundRowYangLao = dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].Rows.Find(iSn);
                                    if (foundRowYangLao == null)
                                    {
                                        // As with salary, the detached pension row is added later
                                        // only because its INFOINSERT is "1".
                                        foundRowYangLao = dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].NewRow();
                                        //flag1 = 1:add 2:update 
                                        foundRowYangLao["INFOINSERT"] = "1";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Asked for each existing person until an "all" answer is given.
                            QuestionWindowForm confirm = new QuestionWindowForm("提示", "公民身份号码为" + sIdCard + "的人员已经存在要覆盖吗?");
                            confirm.ShowDialog();
                            // Yes prepares the salary or pension row and lets the person be
                            // rewritten below. The next existing person is asked again.
                            if (confirm.reShoose == UserChoose.Yes)
                            {
                                if (!String.IsNullOrEmpty(psnxmlNodeList[iPsnSn].SelectSingleNode("SALARY").InnerText.Trim()))
                                {
                                    if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
                                    {
                                        foundRowSalary = dsXMLPsn.Tables["M_PSNSALARY"].Rows.Find(iSn);
                                        if (foundRowSalary == null)
                                        {
                                            foundRowSalary = dsXMLPsn.Tables["M_PSNSALARY"].NewRow();
                                            //flag1 = 1:add 2:update 
                                            foundRowSalary["INFOINSERT"] = "1";
                                        }
                                    }
                                    else
                                    {
                                        foundRowYangLao = dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].Rows.Find(iSn);
                                        if (foundRowYangLao == null)
                                        {
                                            foundRowYangLao = dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].NewRow();
                                            //flag1 = 1:add 2:update 
                                            foundRowYangLao["INFOINSERT"] = "1";
                                        }
                                    }
                                }
                            }
                            else if (confirm.reShoose == UserChoose.No)
                            {
                                // Declining marks the person's common and sixian rows and any
                                // existing salary or pension row "2" before skipping this person.
                                foundRowCommon["INFOINSERT"] = "2";
                                foundRowSixian["INFOINSERT"] = "2";
                                foundRowSalary = dsXMLPsn.Tables["M_PSNSALARY"].Rows.Find(iSn);
                                if (foundRowSalary != null)
                                {
                                    foundRowSalary["INFOINSERT"] = "2";
                                }
                                foundRowYangLao = dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].Rows.Find(iSn);
                                if (foundRowYangLao != null)
                                {
                                    foundRowYangLao["INFOINSERT"] = "2";
                                }
                                // Because of the continue, no success line is logged for this
                                // person.
                                continue;
                            }
                            else if (confirm.reShoose == UserChoose.AllNo)
                            {
                                // All-no marks this person the same way as No and sets the flag,
                                // so later existing persons go through the bPersonCancel branch
                                // without a prompt.
                                bPersonCancel = true;
                                foundRowCommon["INFOINSERT"] = "2";
                                foundRowSixian["INFOINSERT"] = "2";
                                foundRowSalary = dsXMLPsn.Tables["M_PSNSALARY"].Rows.Find(iSn);
                                if (foundRowSalary != null)
                                {
                                    foundRowSalary["INFOINSERT"] = "2";
                                }
                                foundRowYangLao = dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].Rows.Find(iSn);
                                if (foundRowYangLao != null)
                                {
                                    foundRowYangLao["INFOINSERT"] = "2";
                                }
                                continue;
                            }
                            else if (confirm.reShoose == UserChoose.AllYes)
                            {
                                // All-yes prepares this person the same way as Yes and sets the
                                // flag, so later existing persons skip the dialog.
                                bPersonInserted = true;
                                if (!String.IsNullOrEmpty(psnxmlNodeList[iPsnSn].SelectSingleNode("SALARY").InnerText.Trim()))
                                {
                                    if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
                                    {
                                        foundRowSalary = dsXMLPsn.Tables["M_PSNSALARY"].Rows.Find(iSn);
                                        if (foundRowSalary == null)
                                        {
                                            foundRowSalary = dsXMLPsn.Tables["M_PSNSALARY"].NewRow();
                                            //flag1 = 1:add 2:update 
                                            foundRowSalary["INFOINSERT"] = "1";
                                        }
                                    }
                                    else
                                    {
                                        foundRowYangLao = dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].Rows.Find(iSn);
                                        if (foundRowYangLao == null)
                                        {
                                            foundRowYangLao = dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].NewRow();
                                            //flag1 = 1:add 2:update 
                                            foundRowYangLao["INFOINSERT"] = "1";
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // A person present in common but not in sixian keeps the existing PSNSN
                        // and common row, and only gets a new sixian row. A new serial is taken
                        // only when the ID card is unknown.
                        if (foundRowCommon == null)
                        {
                            //用PSNSN生成个人编号
                            iSn = iPsnSerialNumber++;
                            // The new common row stays detached until the INFOINSERT "1" test
                            // below adds it. Its input stamps are set here and again after the
                            // copy loop.
                            foundRowCommon = dsXMLPsn.Tables["M_PERSON_COMMON"].NewRow();
                            foundRowCommon["INFOINSERT"] = "1";
                            foundRowCommon["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
                            foundRowCommon["INPUT_OPDATE"] = sysDate;
                        }
                        // The sixian row is always new in this branch, even for a person whose
                        // common row already exists.
                        foundRowSixian = dsXMLPsn.Tables["M_PERSON_SIXIAN"].NewRow();
                        foundRowSixian["INFOINSERT"] = "1";
                        foundRowSixian["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
                        foundRowSixian["INPUT_OPDATE"] = sysDate;
                        if (!String.IsNullOrEmpty(psnxmlNodeList[iPsnSn].SelectSingleNode("SALARY").InnerText.Trim()))
                        {
                            if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
                            {
                                // For a brand-new PSNSN this lookup finds nothing and a new row is
                                // made. For a person already in the common table, a fetched salary
                                // row may be found and updated.
                                foundRowSalary = dsXMLPsn.Tables["M_PSNSALARY"].Rows.Find(iSn);
                                if (foundRowSalary == null)
                                {
                                    foundRowSalary = dsXMLPsn.Tables["M_PSNSALARY"].NewRow();
                                    //flag1 = 1:add 2:update 
                                    foundRowSalary["INFOINSERT"] = "1";
                                }
                            }
                            else
                            {
                                foundRowYangLao = dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].Rows.Find(iSn);
                                if (foundRowYangLao == null)
                                {
                                    foundRowYangLao = dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].NewRow();
                                    //flag1 = 1:add 2:update 
                                    foundRowYangLao["INFOINSERT"] = "1";
                                }
                            }
                        }
                    }
                    string fieldName = null;
                    if (foundRowCommon != null)
                    {
                        // The common row is refilled from the package whether it is new or
                        // existing. Skipped audit columns are set after the loop.
                        for (int j = 0; j < foundRowCommon.Table.Columns.Count; j++)
                        {
                            // Same column-to-element rule as for employers: each upper-cased
                            // column name is looked up as an element of the person node.
                            fieldName = foundRowCommon.Table.Columns[j].ColumnName.ToUpper();
                            switch (fieldName.ToUpper())
                            {
                                // DEPT_ID is skipped here because it is set from the employer
                                // lookup after the loop.
                                case "DEPT_ID":
                                    continue;
                                case "OPDATE":
                                    continue;
                                case "OPERATOR":
                                    continue;
                                case "INPUT_OPDATE":
                                    continue;
                                case "INPUT_OPERATOR":
                                    continue;
                                case "EXP_STATUS":
                                    continue;
                                case "EXP_BATCH_NO":
                                    continue;
                                case "EXP_DATE":
                                    continue;
                                case "STATUS":
                                    continue;
                                case "PSNSN":
                                    // Writes the found PSNSN or the newly taken serial, so a new
                                    // person's common and sixian rows share it.
                                    foundRowCommon["PSNSN"] = iSn;
                                    continue;
                                case "IDCARD":
                                // ID numbers are upper-cased so that a lower-case check letter
                                // matches the key used in Find.
                                case "ZJHM":
                                    if (psnxmlNodeList[iPsnSn].SelectSingleNode(fieldName) == null)
                                        continue;
                                    // For example, " 12345x " is stored as "12345X".
                                    if (!String.IsNullOrEmpty(psnxmlNodeList[iPsnSn].SelectSingleNode(fieldName).InnerText.Trim()))
                                        foundRowCommon[fieldName] = psnxmlNodeList[iPsnSn].SelectSingleNode(fieldName).InnerText.Trim().ToUpper();
                                    else
                                        foundRowCommon[fieldName] = DBNull.Value;
                                    continue;
                                case "COUNTRY":
                                    // COUNTRY comes from the NATIONALITY element, which must be
                                    // present.
                                    if (!String.IsNullOrEmpty(psnxmlNodeList[iPsnSn].SelectSingleNode("NATIONALITY").InnerText.Trim()))
                                    {
                                        // NATIONALITY text is trimmed. A blank value stores
                                        // DBNull.
                                        foundRowCommon["COUNTRY"] = psnxmlNodeList[iPsnSn].SelectSingleNode("NATIONALITY").InnerText.Trim();
                                    }
                                    else
                                    {
                                        foundRowCommon["COUNTRY"] = DBNull.Value;
                                    }
                                    continue;
                                case "PSNSTATUS":
                                    // Without a PSNSTATUS element the column keeps its current
                                    // value, so an existing person's status is left alone.
                                    if (psnxmlNodeList[iPsnSn].SelectSingleNode("PSNSTATUS") == null)
                                        continue;
                                    // Package status 4 or 5 is stored as 4. Every other value,
                                    // including blank, is stored as 1.
                                    if (psnxmlNodeList[iPsnSn].SelectSingleNode("PSNSTATUS").InnerText.Trim() == "4" || psnxmlNodeList[iPsnSn].SelectSingleNode("PSNSTATUS").InnerText.Trim() == "5")
                                        foundRowCommon["PSNSTATUS"] = "4";
                                    else
                                        foundRowCommon["PSNSTATUS"] = "1";
                                    continue;
                                // An absent element leaves its column unchanged, which keeps the
                                // stored value for an existing person.
                                default:
                                    if (psnxmlNodeList[iPsnSn].SelectSingleNode(fieldName) == null)
                                        continue;
                                    if (!String.IsNullOrEmpty(psnxmlNodeList[iPsnSn].SelectSingleNode(fieldName).InnerText.Trim()))
                                        foundRowCommon[fieldName] = psnxmlNodeList[iPsnSn].SelectSingleNode(fieldName).InnerText.Trim();
                                    else
                                        foundRowCommon[fieldName] = DBNull.Value;
                                    continue;
                            }
                        }
                        // DEPT_ID links the person to the employer found by SSN and overrides any
                        // value in the package.
                        foundRowCommon["DEPT_ID"] = sCorpsn;
                        // STATUS and EXP_STATUS are set to "1", and EXP_BATCH_NO to null, for
                        // every saved person, new or existing.
                        foundRowCommon["STATUS"] = "1";
                        foundRowCommon["OPDATE"] = sysDate;
                        foundRowCommon["EXP_STATUS"] = "1";
                        foundRowCommon["EXP_BATCH_NO"] = DBNull.Value;
                        // EXP_DATE takes the first eight characters of the server time string, so
                        // GetSysdate must return at least eight characters.
                        foundRowCommon["EXP_DATE"] = sysDate.Substring(0, 8);
                        foundRowCommon["OPERATOR"] = OperatorInfo.OperatorId;
                        // Input stamps are rewritten even on an existing person's common row. The
                        // sixian row gets them only when it is new.
                        foundRowCommon["INPUT_OPDATE"] = sysDate;
                        foundRowCommon["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
                    }

                    //Sixian
                    for (int j = 0; j < foundRowSixian.Table.Columns.Count; j++)
                    {
                        // Uses the same element lookup with its own skip list. STATUS and DEPT_ID
                        // are not skipped here, so they are copied when the package has those
                        // elements.
                        fieldName = foundRowSixian.Table.Columns[j].ColumnName.ToUpper();
                        switch (fieldName.ToUpper())
                        {
                            case "OPDATE":
                                continue;
                            case "OPERATOR":
                                continue;
                            case "INPUT_OPDATE":
                                continue;
                            case "INPUT_OPERATOR":
                                continue;
                            case "EXP_STATUS":
                                continue;
                            case "EXP_BATCH_NO":
                                continue;
                            case "EXP_DATE":
                                continue;
                            case "PSNSN":
                                // Same PSNSN as the common row.
                                foundRowSixian["PSNSN"] = iSn;
                                continue;
                            case "LISTADDR_CODE":
                                // LISTADDR_CODE comes from the LISTADDR element, which must be
                                // present.
                                foundRowSixian["LISTADDR_CODE"] = psnxmlNodeList[iPsnSn].SelectSingleNode("LISTADDR").InnerText.Trim();
                                continue;
                            default:
                                if (psnxmlNodeList[iPsnSn].SelectSingleNode(fieldName) == null)
                                    continue;
                                if (!String.IsNullOrEmpty(psnxmlNodeList[iPsnSn].SelectSingleNode(fieldName).InnerText.Trim()))
                                    foundRowSixian[fieldName] = psnxmlNodeList[iPsnSn].SelectSingleNode(fieldName).InnerText.Trim();
                                else
                                    foundRowSixian[fieldName] = DBNull.Value;
                                continue;
                        }
                    }
                    // Stamps every sixian row, new or existing. INPUT_OPDATE and INPUT_OPERATOR
                    // are set below, and only for new rows.
                    foundRowSixian["OPDATE"] = sysDate;
                    foundRowSixian["EXP_STATUS"] = "1";
                    foundRowSixian["EXP_BATCH_NO"] = DBNull.Value;
                    // Same first-eight-characters rule as the common row.
                    foundRowSixian["EXP_DATE"] = sysDate.Substring(0, 8);
                    foundRowSixian["OPERATOR"] = OperatorInfo.OperatorId;
                    // Only rows created in this pass are added. Rows found by Find are already in
                    // their tables and are edited in place.
                    if (foundRowCommon != null&&foundRowCommon["INFOINSERT"].ToString().Equals("1"))
                        dsXMLPsn.Tables["M_PERSON_COMMON"].Rows.Add(foundRowCommon);
                    // Existing rows were found through Find and already belong to their table, and
                    // adding such a row again throws. That is why only "1" rows are added.
                    if (foundRowSixian["INFOINSERT"].ToString().Equals("1"))
                    {
                        foundRowSixian["INPUT_OPDATE"] = sysDate;
                        foundRowSixian["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
                        dsXMLPsn.Tables["M_PERSON_SIXIAN"].Rows.Add(foundRowSixian);
                    }
                    // Non-null only when SALARY was non-blank and an overwrite or new-person path
                    // prepared a row.
                    if (foundRowSalary != null)
                    {
                        foundRowSalary["PSNSN"] = iSn;
                        // An existing YEAR is kept. Only new or blank rows take the business year.
                        if (foundRowSalary["YEAR"] == null || string.IsNullOrEmpty(foundRowSalary["YEAR"].ToString()))
                        {
                            // bizYear comes from GetBizYear with an empty argument and is read
                            // once before the loop.
                            foundRowSalary["YEAR"] = bizYear;
                        }
                        // SALARY is non-blank whenever this row exists, because rows are created
                        // or fetched only under that check.
                        foundRowSalary["AVGSALARY"] = psnxmlNodeList[iPsnSn].SelectSingleNode("SALARY").InnerText.Trim();
                        foundRowSalary["OPERATOR"] = OperatorInfo.OperatorId;
                        foundRowSalary["OPDATE"] = sysDate;
                        // Every salary row written here is marked approved, by the current
                        // operator, with the same timestamp.
                        foundRowSalary["APPROVEFLAG"] = 1;
                        foundRowSalary["APPROVEDATE"] = sysDate;
                        foundRowSalary["APPROVER"] = OperatorInfo.OperatorId;
                        if (foundRowSalary["INFOINSERT"].ToString().Equals("1"))
                        {
                            dsXMLPsn.Tables["M_PSNSALARY"].Rows.Add(foundRowSalary);
                        }
                    }
                    if (foundRowYangLao != null)
                    {
                        foundRowYangLao["PSNSN"] = iSn;
                        if (foundRowYangLao["YEAR"] == null || string.IsNullOrEmpty(foundRowYangLao["YEAR"].ToString()))
                        {
                            foundRowYangLao["YEAR"] = bizYear;
                        }
                        // The pension base takes the same SALARY text that the PTDW path stores as
                        // AVGSALARY.
                        foundRowYangLao["YangLaoJiShu"] = psnxmlNodeList[iPsnSn].SelectSingleNode("SALARY").InnerText.Trim();
                        foundRowYangLao["OPERATOR"] = OperatorInfo.OperatorId;
                        foundRowYangLao["OPDATE"] = sysDate;
                        foundRowYangLao["APPROVEFLAG"] = 1;
                        foundRowYangLao["APPROVEDATE"] = sysDate;
                        foundRowYangLao["APPROVER"] = OperatorInfo.OperatorId;
                        if (foundRowYangLao["INFOINSERT"].ToString().Equals("1"))
                        {
                            dsXMLPsn.Tables["M_PSNYANGLAODANGCI"].Rows.Add(foundRowYangLao);
                        }
                    }
                    // Only persons who reach this point are listed. Persons skipped for a missing
                    // employer or a No answer are not.
                    savedIdCards.Add(sIdCard);
                }
                // The last serial used, one below the counter, is passed so the facade can store
                // it. If no new person was created, that is one below the starting value.
                bool bTransactionSuccess = corpFacade.UpdatePersonsInfoFromSixian(dsXMLPsn, Convert.ToString(iPsnSerialNumber - 1));

                if (bTransactionSuccess)
                {
                    // On success, a line is logged for every person saved in the batch. Persons
                    // skipped above get none. On failure, nothing is logged for the batch.
                    for (int i = 0; i < savedIdCards.Count; i++)
                    {
                        // Each line ends with "\n", the same separator ShowMessage adds.
                        strLog.Append("公民身份号码为").Append(savedIdCards[i]).Append("的人员信息导入成功！").Append("\n");
                    }
                }
            }
            // The whole batch log goes out as one message, so it appears after any
            // missing-employer lines logged during the loop.
            ShowMessage(strLog.ToString());
            // Logged after the success lines, whether or not the facade call succeeded.
            ShowMessage("数据导入完毕！");
            waitWindow.Hide();
        }


        /// <summary>
        /// Has the same signature as ShowMessage, so Invoke can call it back on the log box's
        /// thread.
        /// </summary>
        private delegate void ShowMessageDelegate(string message);
        /// <summary>
        /// Marshals onto the log box's thread when called from another thread, so callers on any
        /// thread can log.
        /// </summary>
        private void ShowMessage(string message)
        {
            if (txtLog.InvokeRequired)
            {
                // Invoke waits until the UI thread has appended the text, so messages keep their
                // order.
                txtLog.Invoke(new ShowMessageDelegate(ShowMessage), new object[] { message });
                return;
            }
            // Appends by rebuilding Text, so each call costs time proportional to the log length.
            this.txtLog.Text = this.txtLog.Text + message + "\n";
        }

        /// <summary>
        /// Writes the log box's current text to a file the user picks.
        /// </summary>
        private void cmdSaveLog_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgSaveFile = new SaveFileDialog();
            dlgSaveFile.RestoreDirectory = true;
            // The log folder is created if missing, while the dialog opens in the export folder.
            if (!Directory.Exists(CommandInfo.EXPORTLOG_PATH))
            {
                Directory.CreateDirectory(CommandInfo.EXPORTLOG_PATH);
            }
            dlgSaveFile.InitialDirectory = CommandInfo.SHOUJIAO_EXPORT_PATH;
            // The default name carries a yyyyMMddHHmmss timestamp, so repeated saves do not
            // overwrite each other.
            dlgSaveFile.FileName = "SXImportLog" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
            // Cancelling the dialog writes nothing.
            if (dlgSaveFile.ShowDialog() != DialogResult.OK)
                return;
            if (dlgSaveFile.FileName.Length == 0)
                return;
            // StreamWriter overwrites an existing file of the chosen name and writes UTF-8.
            StreamWriter sw = new StreamWriter(dlgSaveFile.FileName);
            // The text is written exactly as shown, including the "\n" separators ShowMessage
            // adds.
            sw.Write(txtLog.Text);
            // Close flushes the buffered text to the file.
            sw.Close();
        }
    }
}
