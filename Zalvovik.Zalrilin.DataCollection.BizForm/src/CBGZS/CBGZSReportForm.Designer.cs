namespace Zalvovik.Zalrilin.DataCollection.BizForm.CBGZS
{
    partial class CBGZSReportForm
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
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CBGZSReportForm));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style13 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style14 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style15 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style16 = new C1.Win.C1List.Style();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.cboFeePsnType = new C1.Win.C1List.C1Combo();
            this.lbName = new System.Windows.Forms.Label();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lbFeePsnType = new System.Windows.Forms.Label();
            this.lbCorpName = new System.Windows.Forms.Label();
            this.lbIdCard = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grdCBGZSInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtPsnCount = new C1.Win.C1Input.C1TextBox();
            this.txtSelectedCount = new C1.Win.C1Input.C1TextBox();
            this.chkSelectedAll = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeePsnType)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCBGZSInfo)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboCorp);
            this.groupBox1.Controls.Add(this.cboFeePsnType);
            this.groupBox1.Controls.Add(this.lbName);
            this.groupBox1.Controls.Add(this.txtIDCard);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lbFeePsnType);
            this.groupBox1.Controls.Add(this.lbCorpName);
            this.groupBox1.Controls.Add(this.lbIdCard);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(676, 87);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // cboCorp
            // 
            this.cboCorp.AddItemSeparator = ';';
            this.cboCorp.Caption = "";
            this.cboCorp.CaptionHeight = 17;
            this.cboCorp.CaptionStyle = style1;
            this.cboCorp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCorp.ColumnCaptionHeight = 18;
            this.cboCorp.ColumnFooterHeight = 18;
            this.cboCorp.ColumnHeaders = false;
            this.cboCorp.ContentHeight = 16;
            this.cboCorp.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboCorp.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboCorp.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.EvenRowStyle = style2;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.FooterStyle = style3;
            this.cboCorp.GapHeight = 2;
            this.cboCorp.HeadingStyle = style4;
            this.cboCorp.HighLightRowStyle = style5;
            this.cboCorp.Images.Add((System.Drawing.Image)resources.GetObject("cboCorp.Images"));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(104, 21);
            this.cboCorp.MatchEntryTimeout = 2000L;
            this.cboCorp.MaxDropDownItems = 5;
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.OddRowStyle = style6;
            this.cboCorp.PartialRightColumn = false;
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.SelectedStyle = style7;
            this.cboCorp.Size = new System.Drawing.Size(192, 22);
            this.cboCorp.Style = style8;
            this.cboCorp.TabIndex = 1;
            this.cboCorp.Change += new C1.Win.C1List.ChangeEventHandler(this.cboCorp_Change);
            this.cboCorp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboCorp_KeyUp);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // cboFeePsnType
            // 
            this.cboFeePsnType.AddItemSeparator = ';';
            this.cboFeePsnType.Caption = "";
            this.cboFeePsnType.CaptionHeight = 17;
            this.cboFeePsnType.CaptionStyle = style9;
            this.cboFeePsnType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboFeePsnType.ColumnCaptionHeight = 18;
            this.cboFeePsnType.ColumnFooterHeight = 18;
            this.cboFeePsnType.ColumnHeaders = false;
            this.cboFeePsnType.ContentHeight = 16;
            this.cboFeePsnType.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboFeePsnType.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboFeePsnType.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.cboFeePsnType.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboFeePsnType.EditorHeight = 16;
            this.cboFeePsnType.EvenRowStyle = style10;
            this.cboFeePsnType.FooterStyle = style11;
            this.cboFeePsnType.GapHeight = 2;
            this.cboFeePsnType.HeadingStyle = style12;
            this.cboFeePsnType.HighLightRowStyle = style13;
            this.cboFeePsnType.Images.Add((System.Drawing.Image)resources.GetObject("cboFeePsnType.Images"));
            this.cboFeePsnType.ItemHeight = 15;
            this.cboFeePsnType.Location = new System.Drawing.Point(450, 21);
            this.cboFeePsnType.MatchEntryTimeout = 2000L;
            this.cboFeePsnType.MaxDropDownItems = 5;
            this.cboFeePsnType.MaxLength = 32767;
            this.cboFeePsnType.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboFeePsnType.Name = "cboFeePsnType";
            this.cboFeePsnType.OddRowStyle = style14;
            this.cboFeePsnType.PartialRightColumn = false;
            this.cboFeePsnType.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboFeePsnType.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboFeePsnType.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboFeePsnType.SelectedStyle = style15;
            this.cboFeePsnType.Size = new System.Drawing.Size(209, 22);
            this.cboFeePsnType.Style = style16;
            this.cboFeePsnType.TabIndex = 3;
            this.cboFeePsnType.PropBag = resources.GetString("cboFeePsnType.PropBag");
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(415, 53);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 12);
            this.lbName.TabIndex = 6;
            this.lbName.Text = "姓名";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtIDCard
            // 
            this.txtIDCard.Location = new System.Drawing.Point(104, 49);
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(192, 21);
            this.txtIDCard.TabIndex = 5;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(450, 49);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(209, 21);
            this.txtName.TabIndex = 7;
            // 
            // lbFeePsnType
            // 
            this.lbFeePsnType.AutoSize = true;
            this.lbFeePsnType.Location = new System.Drawing.Point(367, 26);
            this.lbFeePsnType.Name = "lbFeePsnType";
            this.lbFeePsnType.Size = new System.Drawing.Size(77, 12);
            this.lbFeePsnType.TabIndex = 2;
            this.lbFeePsnType.Text = "缴费人员类别";
            this.lbFeePsnType.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbCorpName
            // 
            this.lbCorpName.AutoSize = true;
            this.lbCorpName.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lbCorpName.Location = new System.Drawing.Point(45, 26);
            this.lbCorpName.Name = "lbCorpName";
            this.lbCorpName.Size = new System.Drawing.Size(53, 12);
            this.lbCorpName.TabIndex = 0;
            this.lbCorpName.Text = "单位名称";
            this.lbCorpName.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbIdCard
            // 
            this.lbIdCard.AutoSize = true;
            this.lbIdCard.Location = new System.Drawing.Point(21, 53);
            this.lbIdCard.Name = "lbIdCard";
            this.lbIdCard.Size = new System.Drawing.Size(77, 12);
            this.lbIdCard.TabIndex = 4;
            this.lbIdCard.Text = "公民身份号码";
            this.lbIdCard.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 385);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(676, 57);
            this.panel1.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnPrint.Location = new System.Drawing.Point(492, 17);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 27);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Tag = "1";
            this.btnPrint.Text = "打印[&P]";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClear.Location = new System.Drawing.Point(317, 17);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(83, 27);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏[&C]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnExit.Location = new System.Drawing.Point(578, 17);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(80, 27);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "退出[&X]";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnQuery.Location = new System.Drawing.Point(406, 17);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(80, 27);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.grdCBGZSInfo);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 90);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(676, 295);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "个人信息列表";
            // 
            // grdCBGZSInfo
            // 
            this.grdCBGZSInfo.ColumnInfo = resources.GetString("grdCBGZSInfo.ColumnInfo");
            this.grdCBGZSInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCBGZSInfo.Location = new System.Drawing.Point(3, 17);
            this.grdCBGZSInfo.Name = "grdCBGZSInfo";
            this.grdCBGZSInfo.Rows.Count = 11;
            this.grdCBGZSInfo.Rows.DefaultSize = 18;
            this.grdCBGZSInfo.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdCBGZSInfo.Size = new System.Drawing.Size(670, 235);
            this.grdCBGZSInfo.TabIndex = 0;
            this.grdCBGZSInfo.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdCBGZSInfo_CellChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtPsnCount);
            this.panel2.Controls.Add(this.txtSelectedCount);
            this.panel2.Controls.Add(this.chkSelectedAll);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 252);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(670, 40);
            this.panel2.TabIndex = 1;
            // 
            // txtPsnCount
            // 
            this.txtPsnCount.ForeColor = System.Drawing.Color.Red;
            this.txtPsnCount.Location = new System.Drawing.Point(44, 10);
            this.txtPsnCount.Name = "txtPsnCount";
            this.txtPsnCount.Size = new System.Drawing.Size(45, 21);
            this.txtPsnCount.TabIndex = 1;
            this.txtPsnCount.Tag = null;
            this.txtPsnCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPsnCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // txtSelectedCount
            // 
            this.txtSelectedCount.ForeColor = System.Drawing.Color.Red;
            this.txtSelectedCount.Location = new System.Drawing.Point(175, 9);
            this.txtSelectedCount.Name = "txtSelectedCount";
            this.txtSelectedCount.Size = new System.Drawing.Size(45, 21);
            this.txtSelectedCount.TabIndex = 3;
            this.txtSelectedCount.Tag = null;
            this.txtSelectedCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSelectedCount.VerticalAlign = C1.Win.C1Input.VerticalAlignEnum.Middle;
            // 
            // chkSelectedAll
            // 
            this.chkSelectedAll.AutoSize = true;
            this.chkSelectedAll.Location = new System.Drawing.Point(607, 10);
            this.chkSelectedAll.Name = "chkSelectedAll";
            this.chkSelectedAll.Size = new System.Drawing.Size(48, 16);
            this.chkSelectedAll.TabIndex = 5;
            this.chkSelectedAll.Text = "全选";
            this.chkSelectedAll.UseVisualStyleBackColor = true;
            this.chkSelectedAll.CheckedChanged += new System.EventHandler(this.chkSelectedAll_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(98, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "个人员,选择";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(226, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "个";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "共";
            // 
            // CBGZSReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 445);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.Name = "CBGZSReportForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "参保告知书打印";
            this.Load += new System.EventHandler(this.CBGZSReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CBGZSReportForm_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFeePsnType)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCBGZSInfo)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPsnCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedCount)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private C1.Win.C1List.C1Combo cboCorp;
        private C1.Win.C1List.C1Combo cboFeePsnType;
        internal System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox txtName;
        internal System.Windows.Forms.Label lbFeePsnType;
        internal System.Windows.Forms.Label lbCorpName;
        internal System.Windows.Forms.Label lbIdCard;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.Button btnPrint;
        internal System.Windows.Forms.Button btnClear;
        internal System.Windows.Forms.Button btnExit;
        internal System.Windows.Forms.Button btnQuery;
        public C1.Win.C1FlexGrid.C1FlexGrid grdCBGZSInfo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIDCard;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkSelectedAll;
        private C1.Win.C1Input.C1TextBox txtPsnCount;
        private C1.Win.C1Input.C1TextBox txtSelectedCount;
    }
}
