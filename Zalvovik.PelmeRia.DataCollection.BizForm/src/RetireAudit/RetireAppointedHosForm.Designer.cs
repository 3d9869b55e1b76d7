namespace Zalvovik.PelmeRia.DataCollection.BizForm.RetireAudit
{
    partial class RetireAppointedHosForm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RetireAppointedHosForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtIDCARD = new System.Windows.Forms.TextBox();
            this.lblIDCARD = new System.Windows.Forms.Label();
            this.lblCorp = new System.Windows.Forms.Label();
            this.grpHosps = new System.Windows.Forms.GroupBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.cboHosp4 = new C1.Win.C1List.C1Combo();
            this.cboHosp3 = new C1.Win.C1List.C1Combo();
            this.cboHosp2 = new C1.Win.C1List.C1Combo();
            this.cboHosp1 = new C1.Win.C1List.C1Combo();
            this.lblHosp4 = new System.Windows.Forms.Label();
            this.lblHosp3 = new System.Windows.Forms.Label();
            this.lblHosp2 = new System.Windows.Forms.Label();
            this.lblHosp1 = new System.Windows.Forms.Label();
            this.pnlBnt = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.grpHosps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp1)).BeginInit();
            this.pnlBnt.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboCorp);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.txtIDCARD);
            this.groupBox1.Controls.Add(this.lblIDCARD);
            this.groupBox1.Controls.Add(this.lblCorp);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(584, 87);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "人员信息";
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
            this.cboCorp.Location = new System.Drawing.Point(95, 21);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(446, 22);
            this.cboCorp.TabIndex = 6;
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(290, 53);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(246, 21);
            this.txtName.TabIndex = 5;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(255, 57);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "姓名";
            // 
            // txtIDCARD
            // 
            this.txtIDCARD.Location = new System.Drawing.Point(95, 53);
            this.txtIDCARD.MaxLength = 18;
            this.txtIDCARD.Name = "txtIDCARD";
            this.txtIDCARD.Size = new System.Drawing.Size(153, 21);
            this.txtIDCARD.TabIndex = 3;
            // 
            // lblIDCARD
            // 
            this.lblIDCARD.AutoSize = true;
            this.lblIDCARD.Location = new System.Drawing.Point(12, 57);
            this.lblIDCARD.Name = "lblIDCARD";
            this.lblIDCARD.Size = new System.Drawing.Size(77, 12);
            this.lblIDCARD.TabIndex = 2;
            this.lblIDCARD.Text = "公民身份号码";
            // 
            // lblCorp
            // 
            this.lblCorp.AutoSize = true;
            this.lblCorp.Location = new System.Drawing.Point(36, 26);
            this.lblCorp.Name = "lblCorp";
            this.lblCorp.Size = new System.Drawing.Size(53, 12);
            this.lblCorp.TabIndex = 0;
            this.lblCorp.Text = "申报单位";
            // 
            // grpHosps
            // 
            this.grpHosps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpHosps.Controls.Add(this.lblNote);
            this.grpHosps.Controls.Add(this.cboHosp4);
            this.grpHosps.Controls.Add(this.cboHosp3);
            this.grpHosps.Controls.Add(this.cboHosp2);
            this.grpHosps.Controls.Add(this.cboHosp1);
            this.grpHosps.Controls.Add(this.lblHosp4);
            this.grpHosps.Controls.Add(this.lblHosp3);
            this.grpHosps.Controls.Add(this.lblHosp2);
            this.grpHosps.Controls.Add(this.lblHosp1);
            this.grpHosps.Location = new System.Drawing.Point(0, 93);
            this.grpHosps.Name = "grpHosps";
            this.grpHosps.Size = new System.Drawing.Size(584, 235);
            this.grpHosps.TabIndex = 1;
            this.grpHosps.TabStop = false;
            this.grpHosps.Text = "变更后定点医疗机构";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.ForeColor = System.Drawing.Color.Red;
            this.lblNote.Location = new System.Drawing.Point(93, 170);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(419, 36);
            this.lblNote.TabIndex = 14;
            this.lblNote.Text = "       根据《关于本市基本医疗保险参保人员社区就医管理有关问题的通知》\r\n(京医保发[2021]14号)：参保人最多选择4家医院作为本人的定点医疗机构。\r\n参保人员到本市定点社区卫生机构就医时，无需事先选择。";
            // 
            // cboHosp4
            // 
            this.cboHosp4.AddItemSeparator = ';';
            this.cboHosp4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboHosp4.AutoCompletion = true;
            this.cboHosp4.Caption = "";
            this.cboHosp4.CaptionHeight = 17;
            this.cboHosp4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHosp4.ColumnCaptionHeight = 18;
            this.cboHosp4.ColumnFooterHeight = 18;
            this.cboHosp4.ColumnHeaders = false;
            this.cboHosp4.ContentHeight = 16;
            this.cboHosp4.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHosp4.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHosp4.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHosp4.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHosp4.EditorHeight = 16;
            this.cboHosp4.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHosp4.Images"))));
            this.cboHosp4.ItemHeight = 15;
            this.cboHosp4.Location = new System.Drawing.Point(95, 124);
            this.cboHosp4.MatchEntryTimeout = ((long)(2000));
            this.cboHosp4.MaxDropDownItems = ((short)(5));
            this.cboHosp4.MaxLength = 32767;
            this.cboHosp4.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHosp4.Name = "cboHosp4";
            this.cboHosp4.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHosp4.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHosp4.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHosp4.Size = new System.Drawing.Size(446, 22);
            this.cboHosp4.TabIndex = 13;
            this.cboHosp4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHosp1_KeyUp);
            this.cboHosp4.PropBag = resources.GetString("cboHosp4.PropBag");
            // 
            // cboHosp3
            // 
            this.cboHosp3.AddItemSeparator = ';';
            this.cboHosp3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboHosp3.AutoCompletion = true;
            this.cboHosp3.Caption = "";
            this.cboHosp3.CaptionHeight = 17;
            this.cboHosp3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHosp3.ColumnCaptionHeight = 18;
            this.cboHosp3.ColumnFooterHeight = 18;
            this.cboHosp3.ColumnHeaders = false;
            this.cboHosp3.ContentHeight = 16;
            this.cboHosp3.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHosp3.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHosp3.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHosp3.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHosp3.EditorHeight = 16;
            this.cboHosp3.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHosp3.Images"))));
            this.cboHosp3.ItemHeight = 15;
            this.cboHosp3.Location = new System.Drawing.Point(95, 88);
            this.cboHosp3.MatchEntryTimeout = ((long)(2000));
            this.cboHosp3.MaxDropDownItems = ((short)(5));
            this.cboHosp3.MaxLength = 32767;
            this.cboHosp3.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHosp3.Name = "cboHosp3";
            this.cboHosp3.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHosp3.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHosp3.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHosp3.Size = new System.Drawing.Size(446, 22);
            this.cboHosp3.TabIndex = 12;
            this.cboHosp3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHosp1_KeyUp);
            this.cboHosp3.PropBag = resources.GetString("cboHosp3.PropBag");
            // 
            // cboHosp2
            // 
            this.cboHosp2.AddItemSeparator = ';';
            this.cboHosp2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboHosp2.AutoCompletion = true;
            this.cboHosp2.Caption = "";
            this.cboHosp2.CaptionHeight = 17;
            this.cboHosp2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHosp2.ColumnCaptionHeight = 18;
            this.cboHosp2.ColumnFooterHeight = 18;
            this.cboHosp2.ColumnHeaders = false;
            this.cboHosp2.ContentHeight = 16;
            this.cboHosp2.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHosp2.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHosp2.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHosp2.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHosp2.EditorHeight = 16;
            this.cboHosp2.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHosp2.Images"))));
            this.cboHosp2.ItemHeight = 15;
            this.cboHosp2.Location = new System.Drawing.Point(95, 52);
            this.cboHosp2.MatchEntryTimeout = ((long)(2000));
            this.cboHosp2.MaxDropDownItems = ((short)(5));
            this.cboHosp2.MaxLength = 32767;
            this.cboHosp2.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHosp2.Name = "cboHosp2";
            this.cboHosp2.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHosp2.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHosp2.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHosp2.Size = new System.Drawing.Size(446, 22);
            this.cboHosp2.TabIndex = 11;
            this.cboHosp2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHosp1_KeyUp);
            this.cboHosp2.PropBag = resources.GetString("cboHosp2.PropBag");
            // 
            // cboHosp1
            // 
            this.cboHosp1.AddItemSeparator = ';';
            this.cboHosp1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboHosp1.AutoCompletion = true;
            this.cboHosp1.Caption = "";
            this.cboHosp1.CaptionHeight = 17;
            this.cboHosp1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboHosp1.ColumnCaptionHeight = 18;
            this.cboHosp1.ColumnFooterHeight = 18;
            this.cboHosp1.ColumnHeaders = false;
            this.cboHosp1.ContentHeight = 16;
            this.cboHosp1.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboHosp1.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboHosp1.EditorFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboHosp1.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboHosp1.EditorHeight = 16;
            this.cboHosp1.Images.Add(((System.Drawing.Image)(resources.GetObject("cboHosp1.Images"))));
            this.cboHosp1.ItemHeight = 15;
            this.cboHosp1.Location = new System.Drawing.Point(95, 16);
            this.cboHosp1.MatchEntryTimeout = ((long)(2000));
            this.cboHosp1.MaxDropDownItems = ((short)(5));
            this.cboHosp1.MaxLength = 32767;
            this.cboHosp1.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboHosp1.Name = "cboHosp1";
            this.cboHosp1.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboHosp1.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboHosp1.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboHosp1.Size = new System.Drawing.Size(446, 22);
            this.cboHosp1.TabIndex = 10;
            this.cboHosp1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboHosp1_KeyUp);
            this.cboHosp1.PropBag = resources.GetString("cboHosp1.PropBag");
            // 
            // lblHosp4
            // 
            this.lblHosp4.AutoSize = true;
            this.lblHosp4.Location = new System.Drawing.Point(6, 129);
            this.lblHosp4.Name = "lblHosp4";
            this.lblHosp4.Size = new System.Drawing.Size(83, 12);
            this.lblHosp4.TabIndex = 4;
            this.lblHosp4.Text = "定点医疗机构4";
            // 
            // lblHosp3
            // 
            this.lblHosp3.AutoSize = true;
            this.lblHosp3.Location = new System.Drawing.Point(6, 93);
            this.lblHosp3.Name = "lblHosp3";
            this.lblHosp3.Size = new System.Drawing.Size(83, 12);
            this.lblHosp3.TabIndex = 3;
            this.lblHosp3.Text = "定点医疗机构3";
            // 
            // lblHosp2
            // 
            this.lblHosp2.AutoSize = true;
            this.lblHosp2.Location = new System.Drawing.Point(6, 57);
            this.lblHosp2.Name = "lblHosp2";
            this.lblHosp2.Size = new System.Drawing.Size(83, 12);
            this.lblHosp2.TabIndex = 2;
            this.lblHosp2.Text = "定点医疗机构2";
            // 
            // lblHosp1
            // 
            this.lblHosp1.AutoSize = true;
            this.lblHosp1.Location = new System.Drawing.Point(6, 21);
            this.lblHosp1.Name = "lblHosp1";
            this.lblHosp1.Size = new System.Drawing.Size(83, 12);
            this.lblHosp1.TabIndex = 0;
            this.lblHosp1.Text = "定点医疗机构1";
            // 
            // pnlBnt
            // 
            this.pnlBnt.Controls.Add(this.btnExit);
            this.pnlBnt.Controls.Add(this.btnDelete);
            this.pnlBnt.Controls.Add(this.btnPrint);
            this.pnlBnt.Controls.Add(this.btnSave);
            this.pnlBnt.Controls.Add(this.btnSearch);
            this.pnlBnt.Controls.Add(this.btnClear);
            this.pnlBnt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBnt.Location = new System.Drawing.Point(0, 334);
            this.pnlBnt.Name = "pnlBnt";
            this.pnlBnt.Size = new System.Drawing.Size(584, 60);
            this.pnlBnt.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(461, 21);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(374, 21);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(287, 21);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(200, 21);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(113, 21);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(26, 21);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "清屏";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // RetireAppointedHosForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 394);
            this.Controls.Add(this.pnlBnt);
            this.Controls.Add(this.grpHosps);
            this.Controls.Add(this.groupBox1);
            this.Name = "RetireAppointedHosForm";
            this.Text = "退休人员定点医疗机构变更";
            this.Load += new System.EventHandler(this.RetireAppointedHosForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.grpHosps.ResumeLayout(false);
            this.grpHosps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHosp1)).EndInit();
            this.pnlBnt.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCorp;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtIDCARD;
        private System.Windows.Forms.Label lblIDCARD;
        private System.Windows.Forms.GroupBox grpHosps;
        private System.Windows.Forms.Label lblHosp1;
        private System.Windows.Forms.Label lblHosp4;
        private System.Windows.Forms.Label lblHosp3;
        private System.Windows.Forms.Label lblHosp2;
        private System.Windows.Forms.Panel pnlBnt;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnClear;
        private C1.Win.C1List.C1Combo cboCorp;
        private C1.Win.C1List.C1Combo cboHosp1;
        private C1.Win.C1List.C1Combo cboHosp4;
        private C1.Win.C1List.C1Combo cboHosp3;
        private C1.Win.C1List.C1Combo cboHosp2;
        private System.Windows.Forms.Label lblNote;
    }
}
