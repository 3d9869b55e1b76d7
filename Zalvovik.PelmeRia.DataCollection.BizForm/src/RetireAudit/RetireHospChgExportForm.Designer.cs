namespace Zalvovik.PelmeRia.DataCollection.BizForm.RetireAudit
{
    partial class RetireHospChgExportForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RetireHospChgExportForm));
            this.gpbCorp = new System.Windows.Forms.GroupBox();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.lblCorpName = new System.Windows.Forms.Label();
            this.gpbType = new System.Windows.Forms.GroupBox();
            this.txtStartDate = new C1.Win.C1Input.C1DateEdit();
            this.txtEndDate = new C1.Win.C1Input.C1DateEdit();
            this.cboBatchNo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rdRepeat = new System.Windows.Forms.RadioButton();
            this.rdNew = new System.Windows.Forms.RadioButton();
            this.gpbRecords = new System.Windows.Forms.GroupBox();
            this.grdPsnList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblGong = new System.Windows.Forms.Label();
            this.txtRecords = new System.Windows.Forms.TextBox();
            this.lblRecords = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gpbCorp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.gpbType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).BeginInit();
            this.gpbRecords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnList)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbCorp
            // 
            this.gpbCorp.Controls.Add(this.cboCorp);
            this.gpbCorp.Controls.Add(this.lblCorpName);
            this.gpbCorp.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpbCorp.Location = new System.Drawing.Point(0, 0);
            this.gpbCorp.Name = "gpbCorp";
            this.gpbCorp.Size = new System.Drawing.Size(738, 61);
            this.gpbCorp.TabIndex = 0;
            this.gpbCorp.TabStop = false;
            this.gpbCorp.Text = "选择报盘单位";
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCorp.Caption = "";
            this.cboCorp.CaptionHeight = 17;
            this.cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorp.ColumnCaptionHeight = 18;
            this.cboCorp.ColumnFooterHeight = 18;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ContentHeight = 16;
            this.cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorp.EditorFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(100, 25);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(539, 22);
            this.cboCorp.TabIndex = 7;
            this.cboCorp.SelectedValueChanged += new System.EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // lblCorpName
            // 
            this.lblCorpName.AutoSize = true;
            this.lblCorpName.Location = new System.Drawing.Point(41, 30);
            this.lblCorpName.Name = "lblCorpName";
            this.lblCorpName.Size = new System.Drawing.Size(53, 12);
            this.lblCorpName.TabIndex = 0;
            this.lblCorpName.Text = "单位名称";
            // 
            // gpbType
            // 
            this.gpbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbType.Controls.Add(this.txtStartDate);
            this.gpbType.Controls.Add(this.txtEndDate);
            this.gpbType.Controls.Add(this.cboBatchNo);
            this.gpbType.Controls.Add(this.label3);
            this.gpbType.Controls.Add(this.label2);
            this.gpbType.Controls.Add(this.label1);
            this.gpbType.Controls.Add(this.rdRepeat);
            this.gpbType.Controls.Add(this.rdNew);
            this.gpbType.Location = new System.Drawing.Point(0, 56);
            this.gpbType.Name = "gpbType";
            this.gpbType.Size = new System.Drawing.Size(741, 88);
            this.gpbType.TabIndex = 1;
            this.gpbType.TabStop = false;
            this.gpbType.Text = "报盘类型";
            // 
            // txtStartDate
            // 
            this.txtStartDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtStartDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtStartDate.Calendar.ClearText = "&Clear";
            this.txtStartDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStartDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtStartDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtStartDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtStartDate.Calendar.TodayText = "&Today";
            this.txtStartDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtStartDate.CustomFormat = "yyyy-MM-dd";
            this.txtStartDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtStartDate.Location = new System.Drawing.Point(242, 29);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(172, 21);
            this.txtStartDate.TabIndex = 10;
            this.txtStartDate.Tag = null;
            this.txtStartDate.Value = new System.DateTime(((long)(0)));
            this.txtStartDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtStartDate.ValueChanged += new System.EventHandler(this.expDateEdit_ValueChanged);
            // 
            // txtEndDate
            // 
            this.txtEndDate.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.BoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.ClearText = "&Clear";
            this.txtEndDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEndDate.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtEndDate.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtEndDate.Calendar.SelectedDate = new System.DateTime(2008, 7, 2, 0, 0, 0, 0);
            this.txtEndDate.Calendar.TodayText = "&Today";
            this.txtEndDate.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtEndDate.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtEndDate.Location = new System.Drawing.Point(472, 30);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(170, 21);
            this.txtEndDate.TabIndex = 9;
            this.txtEndDate.Tag = null;
            this.txtEndDate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtEndDate.ValueChanged += new System.EventHandler(this.expDateEdit_ValueChanged);
            // 
            // cboBatchNo
            // 
            this.cboBatchNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboBatchNo.FormattingEnabled = true;
            this.cboBatchNo.Location = new System.Drawing.Point(242, 59);
            this.cboBatchNo.Name = "cboBatchNo";
            this.cboBatchNo.Size = new System.Drawing.Size(397, 20);
            this.cboBatchNo.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(171, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "报盘批次号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(429, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "至";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(183, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "报盘时间";
            // 
            // rdRepeat
            // 
            this.rdRepeat.AutoSize = true;
            this.rdRepeat.Location = new System.Drawing.Point(90, 31);
            this.rdRepeat.Name = "rdRepeat";
            this.rdRepeat.Size = new System.Drawing.Size(71, 16);
            this.rdRepeat.TabIndex = 1;
            this.rdRepeat.TabStop = true;
            this.rdRepeat.Text = "重复报盘";
            this.rdRepeat.UseVisualStyleBackColor = true;
            this.rdRepeat.Click += new System.EventHandler(this.rdRepeat_Click);
            // 
            // rdNew
            // 
            this.rdNew.AutoSize = true;
            this.rdNew.Location = new System.Drawing.Point(25, 31);
            this.rdNew.Name = "rdNew";
            this.rdNew.Size = new System.Drawing.Size(59, 16);
            this.rdNew.TabIndex = 0;
            this.rdNew.TabStop = true;
            this.rdNew.Text = "新报盘";
            this.rdNew.UseVisualStyleBackColor = true;
            this.rdNew.Click += new System.EventHandler(this.rdNew_Click);
            // 
            // gpbRecords
            // 
            this.gpbRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbRecords.Controls.Add(this.grdPsnList);
            this.gpbRecords.Location = new System.Drawing.Point(0, 141);
            this.gpbRecords.Name = "gpbRecords";
            this.gpbRecords.Size = new System.Drawing.Size(741, 361);
            this.gpbRecords.TabIndex = 2;
            this.gpbRecords.TabStop = false;
            this.gpbRecords.Text = "变更记录";
            // 
            // grdPsnList
            // 
            this.grdPsnList.AllowEditing = false;
            this.grdPsnList.ColumnInfo = "0,0,0,0,0,75,Columns:";
            this.grdPsnList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPsnList.Location = new System.Drawing.Point(3, 17);
            this.grdPsnList.Name = "grdPsnList";
            this.grdPsnList.Rows.Count = 11;
            this.grdPsnList.Rows.DefaultSize = 18;
            this.grdPsnList.Rows.Fixed = 0;
            this.grdPsnList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdPsnList.Size = new System.Drawing.Size(735, 341);
            this.grdPsnList.TabIndex = 1;
            this.grdPsnList.TabStop = false;
            // 
            // lblGong
            // 
            this.lblGong.AutoSize = true;
            this.lblGong.Location = new System.Drawing.Point(8, 19);
            this.lblGong.Name = "lblGong";
            this.lblGong.Size = new System.Drawing.Size(17, 12);
            this.lblGong.TabIndex = 3;
            this.lblGong.Text = "共";
            // 
            // txtRecords
            // 
            this.txtRecords.Enabled = false;
            this.txtRecords.Location = new System.Drawing.Point(32, 15);
            this.txtRecords.Name = "txtRecords";
            this.txtRecords.Size = new System.Drawing.Size(100, 21);
            this.txtRecords.TabIndex = 4;
            // 
            // lblRecords
            // 
            this.lblRecords.AutoSize = true;
            this.lblRecords.Location = new System.Drawing.Point(139, 19);
            this.lblRecords.Name = "lblRecords";
            this.lblRecords.Size = new System.Drawing.Size(41, 12);
            this.lblRecords.TabIndex = 5;
            this.lblRecords.Text = "条记录";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(231, 13);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "清屏";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(322, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(413, 13);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 8;
            this.btnExport.Text = "报盘";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(504, 13);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.button4_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.lblGong);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.txtRecords);
            this.panel1.Controls.Add(this.lblRecords);
            this.panel1.Location = new System.Drawing.Point(0, 499);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(738, 48);
            this.panel1.TabIndex = 10;
            // 
            // RetireHospChgExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 547);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gpbRecords);
            this.Controls.Add(this.gpbType);
            this.Controls.Add(this.gpbCorp);
            this.Name = "RetireHospChgExportForm";
            this.Text = "退休人员定点医疗机构变更报盘";
            this.Load += new System.EventHandler(this.RetireHospChgExportForm_Load);
            this.gpbCorp.ResumeLayout(false);
            this.gpbCorp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.gpbType.ResumeLayout(false);
            this.gpbType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndDate)).EndInit();
            this.gpbRecords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbCorp;
        private System.Windows.Forms.Label lblCorpName;
        private System.Windows.Forms.GroupBox gpbType;
        private System.Windows.Forms.RadioButton rdRepeat;
        private System.Windows.Forms.RadioButton rdNew;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboBatchNo;
        private System.Windows.Forms.GroupBox gpbRecords;
        private System.Windows.Forms.Label lblGong;
        private System.Windows.Forms.TextBox txtRecords;
        private System.Windows.Forms.Label lblRecords;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnExit;
        private C1.Win.C1Input.C1DateEdit txtStartDate;
        private C1.Win.C1Input.C1DateEdit txtEndDate;
        private C1.Win.C1List.C1Combo cboCorp;
        private C1.Win.C1FlexGrid.C1FlexGrid grdPsnList;
        private System.Windows.Forms.Panel panel1;
    }
}
