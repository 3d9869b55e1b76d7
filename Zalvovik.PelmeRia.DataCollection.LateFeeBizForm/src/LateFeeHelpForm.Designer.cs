namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm
{
    partial class LateFeeHelpForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtIDCard = new C1.Win.C1Input.C1TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.grdFeeInfo = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFeeInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "身份证号";
            // 
            // txtIDCard
            // 
            this.txtIDCard.Location = new System.Drawing.Point(80, 12);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(160, 21);
            this.txtIDCard.TabIndex = 0;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(260, 11);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(345, 11);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // grdFeeInfo
            // 
            this.grdFeeInfo.AllowEditing = false;
            this.grdFeeInfo.Location = new System.Drawing.Point(12, 44);
            this.grdFeeInfo.Name = "grdFeeInfo";
            this.grdFeeInfo.Size = new System.Drawing.Size(600, 300);
            this.grdFeeInfo.TabIndex = 3;
            // 
            // LateFeeHelpForm
            // 
            this.AcceptButton = this.btnQuery;
            this.ClientSize = new System.Drawing.Size(624, 356);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtIDCard);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.grdFeeInfo);
            this.Name = "LateFeeHelpForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参保人补缴信息";
            ((System.ComponentModel.ISupportInitialize)(this.txtIDCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFeeInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private C1.Win.C1Input.C1TextBox txtIDCard;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnExit;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFeeInfo;
    }
}
