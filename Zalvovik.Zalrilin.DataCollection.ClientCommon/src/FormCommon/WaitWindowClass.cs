/*
 * Shows a modeless, always-on-top window with a message and a wait cursor during long work on the
 * UI thread, then hides it again. An instance keeps its form between calls, creating it on the
 * first Show and again only after it has been disposed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 等待窗口（长时间操作时显示提示信息）
    /// </summary>
    public class WaitWindowClass
    {
        private Form waitForm;
        private Label lblMessage;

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

                this.waitForm = new Form();
                this.waitForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.waitForm.ControlBox = false;
                this.waitForm.ShowInTaskbar = false;
                this.waitForm.StartPosition = FormStartPosition.CenterScreen;
                this.waitForm.TopMost = true;
                this.waitForm.Size = new Size(320, 100);
                this.waitForm.Text = "请稍候";
                this.waitForm.Controls.Add(this.lblMessage);
            }

            this.lblMessage.Text = message;
            this.waitForm.Show();
            // Refresh paints the window at once, since the busy UI thread will not process paint
            // messages until the work ends.
            this.waitForm.Refresh();
            Cursor.Current = Cursors.WaitCursor;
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
            // Hide keeps the form for the next Show and always restores the default cursor, even
            // when no window was ever created.
            Cursor.Current = Cursors.Default;
        }
    }
}
