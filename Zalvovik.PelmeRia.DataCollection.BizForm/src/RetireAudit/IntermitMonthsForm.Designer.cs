namespace Zalvovik.PelmeRia.DataCollection.BizForm.RetireAudit
{
    partial class IntermitMonthsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gridIntermit = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtYear = new C1.Win.C1Input.C1TextBox();
            this.txtMonths = new C1.Win.C1Input.C1TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridIntermit)).BeginInit();
            this.SuspendLayout();
            // 
            // gridIntermit
            // 
            this.gridIntermit.AllowEditing = false;
            this.gridIntermit.AutoGenerateColumns = false;
            this.gridIntermit.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:25;}\t1{Name:\"YEAR\";Caption:\"年份\";Width:80;}\t2{Name:\"MONTHS\";Caption:\"间断月数\";Width:80;}\t";
            this.gridIntermit.ExtendLastCol = true;
            this.gridIntermit.Location = new System.Drawing.Point(12, 12);
            this.gridIntermit.Name = "gridIntermit";
            this.gridIntermit.Size = new System.Drawing.Size(260, 200);
            this.gridIntermit.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 225);
            this.label1.Name = "label1";
            this.label1.Text = "年份";
            // 
            // txtYear
            // 
            this.txtYear.Location = new System.Drawing.Point(50, 221);
            this.txtYear.MaxLength = 4;
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(60, 21);
            this.txtYear.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(120, 225);
            this.label2.Name = "label2";
            this.label2.Text = "间断月数";
            // 
            // txtMonths
            // 
            this.txtMonths.Location = new System.Drawing.Point(180, 221);
            this.txtMonths.MaxLength = 2;
            this.txtMonths.Name = "txtMonths";
            this.txtMonths.Size = new System.Drawing.Size(40, 21);
            this.txtMonths.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 255);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(78, 255);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(60, 23);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(144, 255);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(210, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // IntermitMonthsForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 290);
            this.Controls.Add(this.gridIntermit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMonths);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IntermitMonthsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "间断年限编辑";
            this.Load += new System.EventHandler(this.IntermitMonthsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridIntermit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid gridIntermit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1Input.C1TextBox txtYear;
        private C1.Win.C1Input.C1TextBox txtMonths;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
