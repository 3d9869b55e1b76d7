/*
 * A fixed-size modal message dialog. The caller creates it, passes the text through SetMsg and
 * shows it; the OK button or Enter closes it with DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 提示信息窗口（可显示多行的提示信息）
    /// </summary>
    public class ControlMessageBox : Form
    {
        private Label lblMsg;
        private Button btnOK;

        public ControlMessageBox()
        {
            this.lblMsg = new Label();
            this.btnOK = new Button();

            this.lblMsg.Location = new Point(12, 12);
            // The message is laid out within a fixed 376 by 90 area, centered both ways.
            this.lblMsg.Size = new Size(376, 90);
            this.lblMsg.TextAlign = ContentAlignment.MiddleCenter;

            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(160, 110);
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.DialogResult = DialogResult.OK;

            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(400, 145);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "提示";
        }

        /// <summary>
        /// 设置提示信息
        /// </summary>
        /// <param name="msg"></param>
        public void SetMsg(string msg)
        {
            // Can be called before or after the form is shown; the label updates in place.
            this.lblMsg.Text = msg;
        }
    }
}
