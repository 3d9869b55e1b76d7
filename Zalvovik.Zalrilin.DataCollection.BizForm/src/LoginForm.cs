/*
 * Collects a user ID and password in a fixed-size modal dialog, checks them through UserFacade,
 * and on success fills the static OperatorInfo fields that later forms read, such as the operator
 * ID stamped on saved records. Every attempt that reaches the check writes a login log entry. The
 * dialog ends with DialogResult.OK only after a successful check, while the Cancel button or
 * Escape ends it with Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public class LoginForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblUserId;
        private TextBox txtUserId;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public LoginForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 确定：校验用户名和密码，记录登录日志，填写操作员信息
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The user ID is trimmed but the password is passed exactly as typed, so spaces around
            // a password count.
            string userId = txtUserId.Text.Trim();
            if (userId.Length == 0)
            {
                MessageBox.Show(this, "请输入用户名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtUserId.Focus();
                return;
            }
            if (txtPassword.Text.Length == 0)
            {
                MessageBox.Show(this, "请输入密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtPassword.Focus();
                return;
            }

            UserFacade userFacade = new UserFacade();
            DataSet operatorDataSet;
            // 登录日志状态：1 成功，0 不成功（与登录日志查询一致）
            if (!userFacade.CheckLogin(userId, txtPassword.Text, out operatorDataSet))
            {
                // A failed check has no operator row, so the log entry carries a null operator ID
                // together with the typed user ID.
                userFacade.insertLogin(null, userId, "0");
                MessageBox.Show(this, "用户名或密码错误，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }

            // Reading the first row relies on a successful CheckLogin leaving at least one row in
            // the first table of operatorDataSet.
            DataRow operatorRow = operatorDataSet.Tables[0].Rows[0];
            OperatorInfo.OperatorId = Convert.ToString(operatorRow["OPERATORSN"]);
            OperatorInfo.UserId = Convert.ToString(operatorRow["USERID"]);
            OperatorInfo.UserName = Convert.ToString(operatorRow["NAME"]);
            OperatorInfo.CorpSn = Convert.ToString(operatorRow["CORPSN"]);
            OperatorInfo.CorpName = Convert.ToString(operatorRow["CORP_NAME"]);
            OperatorInfo.SSN = Convert.ToString(operatorRow["SSN"]);
            // The login time is kept as text in yyyy-MM-dd HH:mm:ss form, taken from the local
            // clock.
            OperatorInfo.LoginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            OperatorInfo.NeedApprove = userFacade.NeedApprove();
            userFacade.insertLogin(OperatorInfo.OperatorId, userId, "1");

            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.lblUserId = new Label();
            this.txtUserId = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblUserId
            // 
            this.lblUserId.AutoSize = true;
            this.lblUserId.Location = new Point(30, 28);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Text = "用户名：";
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new Point(100, 25);
            this.txtUserId.MaxLength = 50;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new Size(160, 21);
            this.txtUserId.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(30, 62);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "密  码：";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(100, 59);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(160, 21);
            this.txtPassword.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(100, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(185, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 145);
            this.Controls.Add(this.lblUserId);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "用户登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
