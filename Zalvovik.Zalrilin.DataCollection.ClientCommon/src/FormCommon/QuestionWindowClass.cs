/*
 * Asks a question in a modal dialog built on the fly, offering the answers yes, yes to all, no and
 * no to all, and returns the button pressed as a UserChoose value. UserChoose.None is returned
 * when the dialog is closed without pressing any of the four buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 用户的选择
    /// </summary>
    public enum UserChoose
    {
        /// <summary>
        /// 未选择
        /// </summary>
        None,
        /// <summary>
        /// 同意当前操作
        /// </summary>
        AgreeCurOperation,
        /// <summary>
        /// 全部同意
        /// </summary>
        AgreeToAll,
        /// <summary>
        /// 忽略当前操作
        /// </summary>
        IgnoreCurOperation,
        /// <summary>
        /// 全部忽略
        /// </summary>
        IgnoreToAll
    }

    /// <summary>
    /// 询问窗口（是/全部是/否/全部否）
    /// </summary>
    public static class QuestionWindowClass
    {
        /// <summary>
        /// 显示询问窗口，返回用户的选择
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="message">询问信息</param>
        /// <returns></returns>
        public static UserChoose Show(string title, string message)
        {
            // Captured by the click handlers below, so the value a handler assigns is what this
            // method returns after the dialog closes.
            UserChoose userChoose = UserChoose.None;

            using (Form form = new Form())
            {
                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ClientSize = new Size(420, 130);

                Label lblMessage = new Label();
                lblMessage.Location = new Point(12, 12);
                lblMessage.Size = new Size(396, 60);
                lblMessage.Text = message;
                form.Controls.Add(lblMessage);

                string[] captions = { "是", "全部是", "否", "全部否" };
                // captions and chooses are parallel arrays: index i gives both the text and the
                // returned value of the i-th button.
                UserChoose[] chooses = { UserChoose.AgreeCurOperation, UserChoose.AgreeToAll, UserChoose.IgnoreCurOperation, UserChoose.IgnoreToAll };
                for (int i = 0; i < captions.Length; i++)
                {
                    Button button = new Button();
                    button.Text = captions[i];
                    // Buttons sit 95 pixels apart starting at x 30, so they start at 30, 125, 220
                    // and 315, and the last one ends at 395, inside the 420-wide client area.
                    button.Location = new Point(30 + i * 95, 85);
                    button.Size = new Size(80, 25);
                    // Copies the value for each iteration; capturing i directly would make every
                    // handler see the loop's final counter value.
                    UserChoose choose = chooses[i];
                    button.Click += delegate
                    {
                        userChoose = choose;
                        // Setting DialogResult on a modal form closes it and returns control from
                        // ShowDialog.
                        form.DialogResult = DialogResult.OK;
                    };
                    form.Controls.Add(button);
                }

                form.ShowDialog();
            }

            return userChoose;
        }
    }
}
