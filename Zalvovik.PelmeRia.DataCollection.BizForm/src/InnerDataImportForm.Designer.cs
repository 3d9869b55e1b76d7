namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    partial class InnerDataImportForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InnerDataImportForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.txtFile = new C1.Win.C1Input.C1TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabCtlInfo = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelCorpFlex = new System.Windows.Forms.Panel();
            this.c1FlexGridCorp = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.paneCountCorp = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCountCorp = new C1.Win.C1Input.C1TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panelPsnFlex = new System.Windows.Forms.Panel();
            this.c1FlexGridPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panelCountPsn = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCountPsn = new C1.Win.C1Input.C1TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lsvMsg = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabCtlInfo.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panelCorpFlex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).BeginInit();
            this.paneCountCorp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCorp)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panelPsnFlex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            this.panelCountPsn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdBrowse);
            this.groupBox1.Controls.Add(this.txtFile);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(712, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择要导入的文件";
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new System.Drawing.Point(604, 16);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(86, 28);
            this.cmdBrowse.TabIndex = 3;
            this.cmdBrowse.Text = "浏览[&B]";
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(21, 20);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(574, 21);
            this.txtFile.TabIndex = 2;
            this.txtFile.Tag = null;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tabCtlInfo);
            this.splitContainer1.Panel2.Controls.Add(this.lsvMsg);
            this.splitContainer1.Size = new System.Drawing.Size(712, 491);
            this.splitContainer1.SplitterDistance = 297;
            this.splitContainer1.TabIndex = 2;
            // 
            // tabCtlInfo
            // 
            this.tabCtlInfo.Controls.Add(this.tabPage1);
            this.tabCtlInfo.Controls.Add(this.tabPage2);
            this.tabCtlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtlInfo.Location = new System.Drawing.Point(0, 0);
            this.tabCtlInfo.Name = "tabCtlInfo";
            this.tabCtlInfo.SelectedIndex = 0;
            this.tabCtlInfo.Size = new System.Drawing.Size(712, 297);
            this.tabCtlInfo.TabIndex = 12;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panelCorpFlex);
            this.tabPage1.Controls.Add(this.paneCountCorp);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(704, 271);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "单位基本信息";
            // 
            // panelCorpFlex
            // 
            this.panelCorpFlex.Controls.Add(this.c1FlexGridCorp);
            this.panelCorpFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCorpFlex.Location = new System.Drawing.Point(0, 0);
            this.panelCorpFlex.Name = "panelCorpFlex";
            this.panelCorpFlex.Size = new System.Drawing.Size(704, 239);
            this.panelCorpFlex.TabIndex = 9;
            // 
            // c1FlexGridCorp
            // 
            this.c1FlexGridCorp.AllowEditing = false;
            this.c1FlexGridCorp.ColumnInfo = resources.GetString("c1FlexGridCorp.ColumnInfo");
            this.c1FlexGridCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridCorp.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridCorp.Name = "c1FlexGridCorp";
            this.c1FlexGridCorp.Rows.Count = 11;
            this.c1FlexGridCorp.Rows.DefaultSize = 18;
            this.c1FlexGridCorp.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridCorp.Size = new System.Drawing.Size(704, 239);
            this.c1FlexGridCorp.TabIndex = 0;
            // 
            // paneCountCorp
            // 
            this.paneCountCorp.Controls.Add(this.label3);
            this.paneCountCorp.Controls.Add(this.txtCountCorp);
            this.paneCountCorp.Controls.Add(this.label5);
            this.paneCountCorp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paneCountCorp.Location = new System.Drawing.Point(0, 239);
            this.paneCountCorp.Name = "paneCountCorp";
            this.paneCountCorp.Size = new System.Drawing.Size(704, 32);
            this.paneCountCorp.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(110, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "个单位";
            // 
            // txtCountCorp
            // 
            this.txtCountCorp.Location = new System.Drawing.Point(32, 6);
            this.txtCountCorp.Name = "txtCountCorp";
            this.txtCountCorp.Size = new System.Drawing.Size(71, 21);
            this.txtCountCorp.TabIndex = 6;
            this.txtCountCorp.Tag = null;
            this.txtCountCorp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCountCorp.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "共";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panelPsnFlex);
            this.tabPage2.Controls.Add(this.panelCountPsn);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(704, 271);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "个人基本信息";
            this.tabPage2.Visible = false;
            // 
            // panelPsnFlex
            // 
            this.panelPsnFlex.Controls.Add(this.c1FlexGridPsn);
            this.panelPsnFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPsnFlex.Location = new System.Drawing.Point(0, 0);
            this.panelPsnFlex.Name = "panelPsnFlex";
            this.panelPsnFlex.Size = new System.Drawing.Size(704, 239);
            this.panelPsnFlex.TabIndex = 6;
            // 
            // c1FlexGridPsn
            // 
            this.c1FlexGridPsn.AllowEditing = false;
            this.c1FlexGridPsn.ColumnInfo = resources.GetString("c1FlexGridPsn.ColumnInfo");
            this.c1FlexGridPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridPsn.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.Rows.Count = 11;
            this.c1FlexGridPsn.Rows.DefaultSize = 18;
            this.c1FlexGridPsn.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.c1FlexGridPsn.Size = new System.Drawing.Size(704, 239);
            this.c1FlexGridPsn.TabIndex = 0;
            // 
            // panelCountPsn
            // 
            this.panelCountPsn.Controls.Add(this.label2);
            this.panelCountPsn.Controls.Add(this.txtCountPsn);
            this.panelCountPsn.Controls.Add(this.label1);
            this.panelCountPsn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCountPsn.Location = new System.Drawing.Point(0, 239);
            this.panelCountPsn.Name = "panelCountPsn";
            this.panelCountPsn.Size = new System.Drawing.Size(704, 32);
            this.panelCountPsn.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(110, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "人";
            // 
            // txtCountPsn
            // 
            this.txtCountPsn.Location = new System.Drawing.Point(32, 6);
            this.txtCountPsn.Name = "txtCountPsn";
            this.txtCountPsn.Size = new System.Drawing.Size(71, 21);
            this.txtCountPsn.TabIndex = 3;
            this.txtCountPsn.Tag = null;
            this.txtCountPsn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCountPsn.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "共";
            // 
            // lsvMsg
            // 
            this.lsvMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvMsg.Location = new System.Drawing.Point(0, 0);
            this.lsvMsg.Name = "lsvMsg";
            this.lsvMsg.Size = new System.Drawing.Size(712, 142);
            this.lsvMsg.TabIndex = 0;
            this.lsvMsg.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnImport);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 493);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(712, 48);
            this.panel1.TabIndex = 3;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(505, 11);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 30);
            this.btnImport.TabIndex = 11;
            this.btnImport.Text = "导入[&I]";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(598, 11);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 30);
            this.btnExit.TabIndex = 12;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // InnerDataImportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(712, 541);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "InnerDataImportForm";
            this.Text = "数据交换——单位内数据导入";
            this.Load += new System.EventHandler(this.InnerDataImportForm_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabCtlInfo.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panelCorpFlex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).EndInit();
            this.paneCountCorp.ResumeLayout(false);
            this.paneCountCorp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountCorp)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.panelPsnFlex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.panelCountPsn.ResumeLayout(false);
            this.panelCountPsn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountPsn)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdBrowse;
        private C1.Win.C1Input.C1TextBox txtFile;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TabControl tabCtlInfo;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panelCorpFlex;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridCorp;
        private System.Windows.Forms.Panel paneCountCorp;
        private System.Windows.Forms.Label label3;
        private C1.Win.C1Input.C1TextBox txtCountCorp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panelPsnFlex;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridPsn;
        private System.Windows.Forms.Panel panelCountPsn;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1Input.C1TextBox txtCountPsn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.RichTextBox lsvMsg;
    }
}
