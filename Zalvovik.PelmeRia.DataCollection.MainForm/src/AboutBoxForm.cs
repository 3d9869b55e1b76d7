/*
 * Shows a fixed dialog whose title and first label come from AppVersionInfo.AppDescription and
 * whose version label comes from Global.GetVersion, all filled on Load. One button serves as both
 * Accept and Cancel button, so Enter, Escape and OK all close it with OK.
 */
using System;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.MainForm
{
    /// <summary>
    /// 关于
    /// </summary>
    public class AboutBoxForm : System.Windows.Forms.Form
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
            this.lblVersion.Text = "版本 " + Global.GetVersion();
        }

        private void InitializeComponent()
        {
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(20, 25);
            this.lblDescription.Name = "lblDescription";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(20, 55);
            this.lblVersion.Name = "lblVersion";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(300, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            // 
            // AboutBoxForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(400, 130);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.AboutBoxForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
