/*
 * A modal confirmation dialog that shows a DataTable in a read-only grid with OK and Cancel
 * buttons. A caller sets ApproveTable, shows the form with ShowDialog and reads the returned
 * DialogResult to learn whether the user confirmed. The second constructor runs the first one and
 * then only adds the medical type to the caption.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon
{
    /// <summary>
    /// 手工报销审核表确认窗口
    /// </summary>
    public class ConfirmApproveTableForm : Form
    {
        private DataGridView grdApprove;
        private Button btnOK;
        private Button btnCancel;

        public ConfirmApproveTableForm()
        {
            this.grdApprove = new DataGridView();
            this.btnOK = new Button();
            this.btnCancel = new Button();

            this.grdApprove.Location = new Point(12, 12);
            this.grdApprove.Size = new Size(760, 380);
            // Anchored on all four sides so the grid grows with the window, while the buttons,
            // anchored bottom-right, stay below it.
            this.grdApprove.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdApprove.ReadOnly = true;
            this.grdApprove.AllowUserToAddRows = false;
            this.grdApprove.AllowUserToDeleteRows = false;

            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(590, 405);
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Because DialogResult is set on the buttons, clicking either one closes a form shown
            // by ShowDialog and returns OK or Cancel without any click handler.
            this.btnOK.DialogResult = DialogResult.OK;

            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(690, 405);
            this.btnCancel.Size = new Size(80, 25);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;

            // Enter triggers OK and Esc triggers Cancel.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(784, 442);
            this.Controls.Add(this.grdApprove);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "确认手工报销审核表";
        }

        /// <summary>
        /// 按医疗类别确认审核表
        /// </summary>
        /// <param name="medicalType">医疗类别</param>
        public ConfirmApproveTableForm(string medicalType)
            : this()
        {
            this.Text = "确认手工报销审核表（医疗类别：" + medicalType + "）";
        }

        /// <summary>
        /// 要确认的审核表
        /// </summary>
        public DataTable ApproveTable
        {
            // Returns null when the grid is bound to anything other than a DataTable, such as a
            // DataView.
            get { return this.grdApprove.DataSource as DataTable; }
            set { this.grdApprove.DataSource = value; }
        }
    }
}
