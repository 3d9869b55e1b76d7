/*
 * Builds a fixed-size modal dialog with a message label and four buttons (yes, yes to all, no, no
 * to all), and reports the clicked one as a UserChoose value. QuestionWindowClass.Show creates the
 * form, blocks in ShowDialog, reads reShoose after the dialog closes and then disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 询问窗口（是/全部是/否/全部否），用户的选择在reShoose中
    /// </summary>
    public class QuestionWindowForm : Form
    {
        /// <summary>
        /// 用户的选择
        /// </summary>
        public UserChoose reShoose = UserChoose.None;

        public QuestionWindowForm(string title, string message)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(420, 130);

            Label lblMessage = new Label();
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(396, 60);
            lblMessage.Text = message;
            this.Controls.Add(lblMessage);

            // The two arrays are parallel: index i pairs a caption with its UserChoose, so both
            // must keep the same length and order.
            string[] captions = { "是", "全部是", "否", "全部否" };
            UserChoose[] chooses = { UserChoose.Yes, UserChoose.AllYes, UserChoose.No, UserChoose.AllNo };
            for (int i = 0; i < captions.Length; i++)
            {
                Button button = new Button();
                button.Text = captions[i];
                // Buttons are spaced 95 pixels apart starting at x=30; for example, the fourth
                // starts at 30+3*95=315 and ends at 395, inside the 420-wide client area.
                button.Location = new Point(30 + i * 95, 85);
                button.Size = new Size(80, 25);
                // Copying chooses[i] into a local gives each click handler its own value; reading
                // i inside the handler would see 4 once the loop has ended.
                UserChoose choose = chooses[i];
                button.Click += delegate
                {
                    this.reShoose = choose;
                    this.DialogResult = DialogResult.OK;
                };
                this.Controls.Add(button);
            }
        }
    }

    /// <summary>
    /// 询问窗口
    /// </summary>
    public static class QuestionWindowClass
    {
        /// <summary>
        /// 显示询问窗口，返回用户的选择
        /// </summary>
        public static UserChoose Show(string title, string message)
        {
            using (QuestionWindowForm form = new QuestionWindowForm(title, message))
            {
                // If the window is closed without a button being clicked, reShoose stays None, and
                // that is what Show returns.
                form.ShowDialog();
                return form.reShoose;
            }
        }
    }
}
