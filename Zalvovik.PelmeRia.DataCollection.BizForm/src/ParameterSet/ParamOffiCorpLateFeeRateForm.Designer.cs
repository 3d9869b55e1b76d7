namespace Zalvovik.PelmeRia.DataCollection.BizForm.ParameterSet
{
    partial class ParamOffiCorpLateFeeRateForm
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamOffiCorpLateFeeRateForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRateOfCorp = new C1.Win.C1Input.C1NumericEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.txtStartMonth = new C1.Win.C1Input.C1DateEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdNew = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.cmdModify = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grdParameters = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRateOfCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartMonth)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdParameters)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtRateOfCorp);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtStartMonth);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(671, 54);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(204, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "单位应缴比例";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "起始年月";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtRateOfCorp
            // 
            this.txtRateOfCorp.CustomFormat = "####0.00";
            this.txtRateOfCorp.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtRateOfCorp.Location = new System.Drawing.Point(288, 20);
            this.txtRateOfCorp.Name = "txtRateOfCorp";
            this.txtRateOfCorp.ReadOnly = true;
            this.txtRateOfCorp.Size = new System.Drawing.Size(88, 21);
            this.txtRateOfCorp.TabIndex = 4;
            this.txtRateOfCorp.Tag = null;
            this.txtRateOfCorp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRateOfCorp.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRateOfCorp.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(378, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "（%）";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtStartMonth
            // 
            this.txtStartMonth.Calendar.AnnuallyBoldedDates = new System.DateTime[0];
            this.txtStartMonth.Calendar.BoldedDates = new System.DateTime[0];
            this.txtStartMonth.Calendar.ClearText = "&Clear";
            this.txtStartMonth.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStartMonth.Calendar.Margin = new System.Windows.Forms.Padding(0);
            this.txtStartMonth.Calendar.MonthlyBoldedDates = new System.DateTime[0];
            this.txtStartMonth.Calendar.SelectedDate = new System.DateTime(2008, 7, 7, 0, 0, 0, 0);
            this.txtStartMonth.Calendar.TodayText = "&Today";
            this.txtStartMonth.Calendar.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtStartMonth.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
            this.txtStartMonth.CustomFormat = "yyyy-MM";
            this.txtStartMonth.EmptyAsNull = true;
            this.txtStartMonth.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtStartMonth.Location = new System.Drawing.Point(88, 20);
            this.txtStartMonth.Name = "txtStartMonth";
            this.txtStartMonth.Size = new System.Drawing.Size(84, 21);
            this.txtStartMonth.TabIndex = 3;
            this.txtStartMonth.Tag = null;
            this.txtStartMonth.Value = new System.DateTime(2005, 7, 20, 0, 0, 0, 0);
            this.txtStartMonth.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdExit);
            this.panel1.Controls.Add(this.cmdNew);
            this.panel1.Controls.Add(this.cmdDelete);
            this.panel1.Controls.Add(this.cmdQuery);
            this.panel1.Controls.Add(this.cmdModify);
            this.panel1.Controls.Add(this.cmdSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 405);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(671, 43);
            this.panel1.TabIndex = 36;
            // 
            // cmdExit
            // 
            this.cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExit.Location = new System.Drawing.Point(559, 9);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(90, 27);
            this.cmdExit.TabIndex = 32;
            this.cmdExit.Text = "退出[&X]";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNew.Location = new System.Drawing.Point(191, 9);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(90, 27);
            this.cmdNew.TabIndex = 16;
            this.cmdNew.Text = "新增[&N]";
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelete.Location = new System.Drawing.Point(375, 9);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(90, 27);
            this.cmdDelete.TabIndex = 18;
            this.cmdDelete.Text = "删除[&D]";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdQuery
            // 
            this.cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdQuery.Location = new System.Drawing.Point(98, 9);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(90, 27);
            this.cmdQuery.TabIndex = 15;
            this.cmdQuery.Text = "查询[&Q]";
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // cmdModify
            // 
            this.cmdModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdModify.Location = new System.Drawing.Point(283, 9);
            this.cmdModify.Name = "cmdModify";
            this.cmdModify.Size = new System.Drawing.Size(90, 27);
            this.cmdModify.TabIndex = 17;
            this.cmdModify.Text = "修改[&M]";
            this.cmdModify.Click += new System.EventHandler(this.cmdModify_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSave.Enabled = false;
            this.cmdSave.Location = new System.Drawing.Point(467, 9);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(90, 27);
            this.cmdSave.TabIndex = 19;
            this.cmdSave.Text = "保存[&S]";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.grdParameters);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 54);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(671, 351);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            // 
            // grdParameters
            // 
            this.grdParameters.AllowEditing = false;
            this.grdParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdParameters.ColumnInfo = resources.GetString("grdParameters.ColumnInfo");
            this.grdParameters.Location = new System.Drawing.Point(6, 12);
            this.grdParameters.Name = "grdParameters";
            this.grdParameters.Rows.Count = 1;
            this.grdParameters.Rows.DefaultSize = 18;
            this.grdParameters.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdParameters.Size = new System.Drawing.Size(659, 333);
            this.grdParameters.TabIndex = 6;
            this.grdParameters.SelChange += new System.EventHandler(this.grdParameters_SelChange);
            // 
            // ParamOffiCorpLateFeeRateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 448);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Name = "ParamOffiCorpLateFeeRateForm";
            this.Text = "公费医疗补充缴费比例";
            this.Load += new System.EventHandler(this.ParamBaseRateForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRateOfCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartMonth)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdParameters)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region 私有变量
        private Zalvovik.PelmeRia.DataCollection.Common.OpStatus opStatus;//操作状态
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Input.C1NumericEdit txtRateOfCorp;
        private System.Windows.Forms.Label label5;
        private C1.Win.C1Input.C1DateEdit txtStartMonth;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Button cmdExit;
        internal System.Windows.Forms.Button cmdNew;
        internal System.Windows.Forms.Button cmdDelete;
        internal System.Windows.Forms.Button cmdQuery;
        internal System.Windows.Forms.Button cmdModify;
        internal System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.GroupBox groupBox2;
        private C1.Win.C1FlexGrid.C1FlexGrid grdParameters;

        private Zalvovik.PelmeRia.DataCollection.Facade.ParamFacade paramFacade = new Zalvovik.PelmeRia.DataCollection.Facade.ParamFacade();
        #endregion
    }
}
