namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    partial class CorpQueryUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CorpQueryUserControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cboDept = new C1.Win.C1Input.C1DropDownControl();
            this.lbdept = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDept)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboCorp);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(704, 28);
            this.panel1.TabIndex = 333;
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
            this.cboCorp.EditorFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCorp.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCorp.EditorHeight = 16;
            this.cboCorp.ExtendRightColumn = true;
            this.cboCorp.Images.Add(((System.Drawing.Image)(resources.GetObject("cboCorp.Images"))));
            this.cboCorp.ItemHeight = 15;
            this.cboCorp.Location = new System.Drawing.Point(69, 2);
            this.cboCorp.MatchEntryTimeout = ((long)(2000));
            this.cboCorp.MaxDropDownItems = ((short)(5));
            this.cboCorp.MaxLength = 32767;
            this.cboCorp.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboCorp.Name = "cboCorp";
            this.cboCorp.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboCorp.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboCorp.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cboCorp.Size = new System.Drawing.Size(632, 22);
            this.cboCorp.TabIndex = 332;
            this.cboCorp.SelectedValueChanged += new System.EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboCorp.PropBag = resources.GetString("cboCorp.PropBag");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 331;
            this.label1.Text = "单位名称";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cboDept);
            this.panel2.Controls.Add(this.lbdept);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(456, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(248, 28);
            this.panel2.TabIndex = 334;
            this.panel2.Visible = false;
            // 
            // cboDept
            // 
            this.cboDept.AllowDrop = true;
            this.cboDept.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDept.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboDept.Location = new System.Drawing.Point(64, 3);
            this.cboDept.Name = "cboDept";
            this.cboDept.Size = new System.Drawing.Size(181, 21);
            this.cboDept.TabIndex = 333;
            this.cboDept.Tag = null;
            this.cboDept.TextDetached = true;
            this.cboDept.Visible = false;
            this.cboDept.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.cboDept.TextChanged += new System.EventHandler(this.cboDept_TextChanged);
            // 
            // lbdept
            // 
            this.lbdept.AutoSize = true;
            this.lbdept.Location = new System.Drawing.Point(6, 7);
            this.lbdept.Name = "lbdept";
            this.lbdept.Size = new System.Drawing.Size(53, 12);
            this.lbdept.TabIndex = 334;
            this.lbdept.Text = "部门名称";
            this.lbdept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbdept.Visible = false;
            // 
            // CorpQueryUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "CorpQueryUserControl";
            this.Size = new System.Drawing.Size(704, 28);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCorp)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboDept)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private C1.Win.C1List.C1Combo cboCorp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private C1.Win.C1Input.C1DropDownControl cboDept;
        private System.Windows.Forms.Label lbdept;
    }
}
