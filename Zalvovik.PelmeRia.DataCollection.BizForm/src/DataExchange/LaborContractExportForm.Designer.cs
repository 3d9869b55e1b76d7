namespace Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange
{
    partial class LaborContractExportForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LaborContractExportForm));
            this.grpCorp = new System.Windows.Forms.GroupBox();
            this.cboDept = new C1.Win.C1List.C1Combo();
            this.cboGather = new C1.Win.C1List.C1Combo();
            this.label1 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.label81 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.groupPsn = new System.Windows.Forms.GroupBox();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.grpCorp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGather)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.panelBtn.SuspendLayout();
            this.groupPsn.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCorp
            // 
            this.grpCorp.Controls.Add(this.cboDept);
            this.grpCorp.Controls.Add(this.cboGather);
            this.grpCorp.Controls.Add(this.label1);
            this.grpCorp.Controls.Add(this.label75);
            this.grpCorp.Controls.Add(this.label4);
            this.grpCorp.Controls.Add(this.cboCorp);
            this.grpCorp.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCorp.Location = new System.Drawing.Point(0, 0);
            this.grpCorp.Name = "grpCorp";
            this.grpCorp.Size = new System.Drawing.Size(812, 72);
            this.grpCorp.TabIndex = 3;
            this.grpCorp.TabStop = false;
            this.grpCorp.Text = "选择信息";
            // 
            // cboDept
            // 
            this.cboDept.AddItemSeparator = ';';
            this.cboDept.Caption = "";
            this.cboDept.CaptionHeight = 17;
            this.cboDept.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboDept.ColumnCaptionHeight = 18;
            this.cboDept.ColumnFooterHeight = 18;
            this.cboDept.ColumnHeaders = false;
            this.cboDept.ContentHeight = 16;
            this.cboDept.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboDept.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboDept.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboDept.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDept.EditorHeight = 16;
            this.cboDept.ExtendRightColumn = true;
            this.cboDept.Images.Add(((System.Drawing.Image)(resources.GetObject("cboDept.Images"))));
            this.cboDept.ItemHeight = 15;
            this.cboDept.Location = new System.Drawing.Point(378, 24);
            this.cboDept.MatchEntryTimeout = ((long)(2000));
            this.cboDept.MaxDropDownItems = ((short)(5));
            this.cboDept.MaxLength = 32767;
            this.cboDept.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboDept.Name = "cboDept";
            this.cboDept.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboDept.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboDept.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboDept.Size = new System.Drawing.Size(246, 22);
            this.cboDept.TabIndex = 331;
            this.cboDept.PropBag = resources.GetString("cboDept.PropBag");
            // 
            // cboGather
            // 
            this.cboGather.AddItemSeparator = ';';
            this.cboGather.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboGather.Caption = "";
            this.cboGather.CaptionHeight = 17;
            this.cboGather.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboGather.ColumnCaptionHeight = 18;
            this.cboGather.ColumnFooterHeight = 18;
            this.cboGather.ColumnHeaders = false;
            this.cboGather.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboGather.ContentHeight = 16;
            this.cboGather.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboGather.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboGather.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboGather.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboGather.EditorHeight = 16;
            this.cboGather.ExtendRightColumn = true;
            this.cboGather.Images.Add(((System.Drawing.Image)(resources.GetObject("cboGather.Images"))));
            this.cboGather.ItemHeight = 15;
            this.cboGather.Location = new System.Drawing.Point(701, 24);
            this.cboGather.MatchEntryTimeout = ((long)(2000));
            this.cboGather.MaxDropDownItems = ((short)(5));
            this.cboGather.MaxLength = 32767;
            this.cboGather.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboGather.Name = "cboGather";
            this.cboGather.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboGather.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboGather.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboGather.Size = new System.Drawing.Size(100, 22);
            this.cboGather.TabIndex = 53;
            this.cboGather.PropBag = resources.GetString("cboGather.PropBag");
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(630, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "是否已采集";
            // 
            // label75
            // 
            this.label75.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(319, 29);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(53, 12);
            this.label75.TabIndex = 8;
            this.label75.Text = "部门名称";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "单位名称";
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCorp.Caption = "";
            this.cboCorp.CaptionHeight = 17;
            this.cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorp.ColumnCaptionHeight = 18;
            this.cboCorp.ColumnFooterHeight = 18;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cboCorp.ContentHeight = 16;
            this.cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorp.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(71, 24);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(242, 22);
            this.cboCorp.TabIndex = 0;
            this.cboCorp.SelectedValueChanged += new System.EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboCorp.TextChanged += new System.EventHandler(this.cboCorp_TextChanged);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnClear);
            this.panelBtn.Controls.Add(this.label81);
            this.panelBtn.Controls.Add(this.btnExit);
            this.panelBtn.Controls.Add(this.btnExport);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtn.Location = new System.Drawing.Point(0, 365);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(812, 67);
            this.panelBtn.TabIndex = 10;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(545, 35);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(79, 26);
            this.btnClear.TabIndex = 21;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.ForeColor = System.Drawing.Color.Red;
            this.label81.Location = new System.Drawing.Point(12, 16);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(509, 36);
            this.label81.TabIndex = 39;
            this.label81.Text = "请根据本单位合同备案企业类型（劳务派遣、人力资源、重点防控企业、其他企业及非企业），\r\n填报员工劳动合同（劳务派遣协议）备案信息。\r\n公疗单位下公疗人员或央属单位的员工，劳动合同备案信息可自愿采集。";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(714, 35);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(79, 26);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(630, 35);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(79, 26);
            this.btnExport.TabIndex = 13;
            this.btnExport.Text = "导出[&E]";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // groupPsn
            // 
            this.groupPsn.Controls.Add(this.txtLog);
            this.groupPsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPsn.Location = new System.Drawing.Point(0, 72);
            this.groupPsn.Name = "groupPsn";
            this.groupPsn.Size = new System.Drawing.Size(812, 293);
            this.groupPsn.TabIndex = 14;
            this.groupPsn.TabStop = false;
            this.groupPsn.Text = "操作日志";
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(3, 17);
            this.txtLog.Name = "txtLog";
            this.txtLog.Size = new System.Drawing.Size(806, 273);
            this.txtLog.TabIndex = 11;
            this.txtLog.Text = "";
            // 
            // LaborContractExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 432);
            this.Controls.Add(this.groupPsn);
            this.Controls.Add(this.panelBtn);
            this.Controls.Add(this.grpCorp);
            this.Name = "LaborContractExportForm";
            this.Text = "劳动合同备案Excel数据文件导出";
            this.Load += new System.EventHandler(this.LaborContractExportForm_Load);
            this.grpCorp.ResumeLayout(false);
            this.grpCorp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGather)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.panelBtn.ResumeLayout(false);
            this.panelBtn.PerformLayout();
            this.groupPsn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpCorp;
        private C1.Win.C1List.C1Combo cboGather;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Panel panelBtn;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox groupPsn;
        private System.Windows.Forms.RichTextBox txtLog;
        private System.Windows.Forms.Label label81;
        private C1.Win.C1List.C1Combo cboDept;
    }
}
