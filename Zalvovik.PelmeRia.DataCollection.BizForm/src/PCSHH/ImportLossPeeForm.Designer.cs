namespace Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH
{
    partial class ImportLossPeeForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportLossPeeForm));
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdImport = new System.Windows.Forms.Button();
            this.groupFile = new System.Windows.Forms.GroupBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.txtFile = new C1.Win.C1Input.C1TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabCtlInfo = new System.Windows.Forms.TabControl();
            this.tabPageCorp = new System.Windows.Forms.TabPage();
            this.c1FlexGridCorp = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabPagePsn = new System.Windows.Forms.TabPage();
            this.c1FlexGridPsn = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panelCountPsn = new System.Windows.Forms.Panel();
            this.txtPsnCount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupLog = new System.Windows.Forms.GroupBox();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.groupFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabCtlInfo.SuspendLayout();
            this.tabPageCorp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).BeginInit();
            this.tabPagePsn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).BeginInit();
            this.panelCountPsn.SuspendLayout();
            this.groupLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdClear);
            this.panel1.Controls.Add(this.cmdExit);
            this.panel1.Controls.Add(this.cmdImport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 464);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(596, 44);
            this.panel1.TabIndex = 2;
            // 
            // cmdClear
            // 
            this.cmdClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClear.Location = new System.Drawing.Point(310, 8);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(86, 28);
            this.cmdClear.TabIndex = 0;
            this.cmdClear.Text = "清屏[&C]";
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(494, 8);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(86, 28);
            this.cmdExit.TabIndex = 2;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdImport
            // 
            this.cmdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdImport.Location = new System.Drawing.Point(402, 8);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(86, 28);
            this.cmdImport.TabIndex = 1;
            this.cmdImport.Text = "导入[&I]";
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // groupFile
            // 
            this.groupFile.Controls.Add(this.cmdBrowse);
            this.groupFile.Controls.Add(this.txtFile);
            this.groupFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupFile.Location = new System.Drawing.Point(0, 0);
            this.groupFile.Name = "groupFile";
            this.groupFile.Size = new System.Drawing.Size(596, 53);
            this.groupFile.TabIndex = 0;
            this.groupFile.TabStop = false;
            this.groupFile.Text = "选择要导入的文件";
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowse.Location = new System.Drawing.Point(501, 15);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(85, 28);
            this.cmdBrowse.TabIndex = 3;
            this.cmdBrowse.Text = "浏览[&B]";
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // txtFile
            // 
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFile.Location = new System.Drawing.Point(12, 20);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(483, 21);
            this.txtFile.TabIndex = 2;
            this.txtFile.Tag = null;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 53);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupLog);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(596, 411);
            this.splitContainer1.SplitterDistance = 283;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabCtlInfo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(590, 277);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "支付失败回盘信息";
            // 
            // tabCtlInfo
            // 
            this.tabCtlInfo.Controls.Add(this.tabPageCorp);
            this.tabCtlInfo.Controls.Add(this.tabPagePsn);
            this.tabCtlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtlInfo.Location = new System.Drawing.Point(3, 17);
            this.tabCtlInfo.Name = "tabCtlInfo";
            this.tabCtlInfo.SelectedIndex = 0;
            this.tabCtlInfo.Size = new System.Drawing.Size(584, 257);
            this.tabCtlInfo.TabIndex = 1;
            // 
            // tabPageCorp
            // 
            this.tabPageCorp.Controls.Add(this.c1FlexGridCorp);
            this.tabPageCorp.Location = new System.Drawing.Point(4, 22);
            this.tabPageCorp.Name = "tabPageCorp";
            this.tabPageCorp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCorp.Size = new System.Drawing.Size(576, 231);
            this.tabPageCorp.TabIndex = 2;
            this.tabPageCorp.Text = "单位信息";
            this.tabPageCorp.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridCorp
            // 
            this.c1FlexGridCorp.AutoGenerateColumns = false;
            this.c1FlexGridCorp.ColumnInfo = resources.GetString("c1FlexGridCorp.ColumnInfo");
            this.c1FlexGridCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridCorp.Location = new System.Drawing.Point(3, 3);
            this.c1FlexGridCorp.Name = "c1FlexGridCorp";
            this.c1FlexGridCorp.Rows.Count = 1;
            this.c1FlexGridCorp.Rows.DefaultSize = 18;
            this.c1FlexGridCorp.Size = new System.Drawing.Size(570, 225);
            this.c1FlexGridCorp.TabIndex = 1;
            // 
            // tabPagePsn
            // 
            this.tabPagePsn.Controls.Add(this.c1FlexGridPsn);
            this.tabPagePsn.Controls.Add(this.panelCountPsn);
            this.tabPagePsn.Location = new System.Drawing.Point(4, 22);
            this.tabPagePsn.Name = "tabPagePsn";
            this.tabPagePsn.Size = new System.Drawing.Size(576, 231);
            this.tabPagePsn.TabIndex = 1;
            this.tabPagePsn.Text = "支付回盘信息";
            this.tabPagePsn.UseVisualStyleBackColor = true;
            this.tabPagePsn.Visible = false;
            // 
            // c1FlexGridPsn
            // 
            this.c1FlexGridPsn.AllowEditing = false;
            this.c1FlexGridPsn.AutoGenerateColumns = false;
            this.c1FlexGridPsn.ColumnInfo = resources.GetString("c1FlexGridPsn.ColumnInfo");
            this.c1FlexGridPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridPsn.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridPsn.Name = "c1FlexGridPsn";
            this.c1FlexGridPsn.Rows.Count = 1;
            this.c1FlexGridPsn.Rows.DefaultSize = 18;
            this.c1FlexGridPsn.Size = new System.Drawing.Size(576, 201);
            this.c1FlexGridPsn.TabIndex = 7;
            // 
            // panelCountPsn
            // 
            this.panelCountPsn.Controls.Add(this.txtPsnCount);
            this.panelCountPsn.Controls.Add(this.label2);
            this.panelCountPsn.Controls.Add(this.label1);
            this.panelCountPsn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCountPsn.Location = new System.Drawing.Point(0, 201);
            this.panelCountPsn.Name = "panelCountPsn";
            this.panelCountPsn.Size = new System.Drawing.Size(576, 30);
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
            // groupLog
            // 
            this.groupLog.Controls.Add(this.txtLog);
            this.groupLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupLog.Location = new System.Drawing.Point(3, 3);
            this.groupLog.Name = "groupLog";
            this.groupLog.Size = new System.Drawing.Size(590, 118);
            this.groupLog.TabIndex = 4;
            this.groupLog.TabStop = false;
            this.groupLog.Text = "日志";
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(3, 17);
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.Size = new System.Drawing.Size(584, 98);
            this.txtLog.TabIndex = 2;
            this.txtLog.Text = "";
            // 
            // ImportLossPeeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 508);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupFile);
            this.Controls.Add(this.panel1);
            this.Name = "ImportLossPeeForm";
            this.Text = "支付失败回盘";
            this.Load += new System.EventHandler(this.ImportLossPeeForm_Load);
            this.panel1.ResumeLayout(false);
            this.groupFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFile)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabCtlInfo.ResumeLayout(false);
            this.tabPageCorp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridCorp)).EndInit();
            this.tabPagePsn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridPsn)).EndInit();
            this.panelCountPsn.ResumeLayout(false);
            this.panelCountPsn.PerformLayout();
            this.groupLog.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
