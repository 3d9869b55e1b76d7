/*
 * A modal about dialog built in code. On Load, the title and description come from
 * AppVersionInfo.AppDescription and the version line from EntryForm.GetVersion(). The single OK
 * button is both AcceptButton and CancelButton, so Enter and Esc both close it with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;

namespace Zalvovik.Zalrilin.DataCollection.MainForm
{
    /// <summary>
    /// 关于
    /// </summary>
    public class AboutBoxForm : Form
    {
        private Label lblDescription;
        private Label lblVersion;
        private Button btnOK;

        public AboutBoxForm()
        {
            InitializeComponent();
        }

        private void AboutBoxForm_Load(object sender, EventArgs e)
        {
            // 版本说明与版本号
            this.Text = "关于 " + AppVersionInfo.AppDescription;
            this.lblDescription.Text = AppVersionInfo.AppDescription;
            this.lblVersion.Text = "版本 " + EntryForm.GetVersion();
        }

        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(20, 25);
            this.lblDescription.Name = "lblDescription";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(20, 55);
            this.lblVersion.Name = "lblVersion";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(300, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            // 
            // AboutBoxForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(400, 130);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.AboutBoxForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
