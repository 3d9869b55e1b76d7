/*
 * Shows a modeless, always-on-top wait window with a message and an optional progress bar. One
 * form is reused across calls and rebuilt only after it has been disposed; with ControlBox off,
 * the window has no close button. Call Show first, because SetProcessPercent does nothing until
 * the form exists. Hide only hides the form, keeping it for the next Show.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 等待窗口（长时间操作时显示提示信息及进度）
    /// </summary>
    public class WaitWindowClass
    {
        private Form waitForm;
        private Label lblMessage;
        private ProgressBar progressBar;

        /// <summary>
        /// 显示等待窗口
        /// </summary>
        /// <param name="message">提示信息</param>
        public void Show(string message)
        {
            if (this.waitForm == null || this.waitForm.IsDisposed)
            {
                this.lblMessage = new Label();
                this.lblMessage.Dock = DockStyle.Fill;
                this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;

                this.progressBar = new ProgressBar();
                this.progressBar.Dock = DockStyle.Bottom;
                this.progressBar.Visible = false;

                this.waitForm = new Form();
                this.waitForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.waitForm.ControlBox = false;
                this.waitForm.ShowInTaskbar = false;
                this.waitForm.StartPosition = FormStartPosition.CenterScreen;
                this.waitForm.TopMost = true;
                this.waitForm.Size = new Size(320, 110);
                this.waitForm.Text = "请稍候";
                this.waitForm.Controls.Add(this.lblMessage);
                this.waitForm.Controls.Add(this.progressBar);
            }

            this.lblMessage.Text = message;
            // Each Show hides the bar again, so progress appears only after SetProcessPercent is
            // called for the current message.
            this.progressBar.Visible = false;
            this.waitForm.Show();
            // Refresh paints the window at once; while the caller's long work holds the UI thread,
            // the window would otherwise not repaint.
            this.waitForm.Refresh();
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// 显示处理进度（0－100）
        /// </summary>
        /// <param name="percent"></param>
        public void SetProcessPercent(int percent)
        {
            if (this.waitForm == null || this.waitForm.IsDisposed) return;

            this.progressBar.Visible = true;
            // The bar keeps its default 0–100 range, so percent must lie in it; the Value setter
            // throws outside that range.
            this.progressBar.Value = percent;
            this.waitForm.Refresh();
        }

        /// <summary>
        /// 隐藏等待窗口
        /// </summary>
        public void Hide()
        {
            if (this.waitForm != null && !this.waitForm.IsDisposed)
            {
                this.waitForm.Hide();
            }
            // The cursor is reset even when no form exists.
            Cursor.Current = Cursors.Default;
        }
    }
}
