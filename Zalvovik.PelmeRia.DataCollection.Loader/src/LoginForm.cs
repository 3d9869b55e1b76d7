/*
 * Shows a modal login dialog. It requires a non-empty user name and password and checks them with
 * UserFacade. Non-administrator operators whose corporation type does not match the application
 * version are rejected. Only after every check passes does it copy the operator row into the
 * static OperatorInfo and set DialogResult OK. Program shows this dialog before any main form, and
 * a Cancel result ends the program.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.LoginManage;

namespace Zalvovik.PelmeRia.DataCollection.Loader
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public class LoginForm : System.Windows.Forms.Form
    {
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

        /// <summary>
        /// 确定：校验用户名和密码，填写操作员信息
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string userId = txtUserId.Text.Trim();
            // The user name is trimmed, but the password is checked and sent exactly as typed,
            // spaces included.
            if (userId.Length == 0)
            {
                MessageBox.Show(this, "用户名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtUserId.Focus();
                return;
            }
            if (txtPassword.Text.Length == 0)
            {
                MessageBox.Show(this, "密码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPassword.Focus();
                return;
            }

            UserFacade userFacade = new UserFacade();
            DataSet operatorDataSet;
            // On rejection the user name stays, and the password is selected so it can be retyped.
            if (!userFacade.CheckLogin(userId, txtPassword.Text, out operatorDataSet))
            {
                MessageBox.Show(this, "用户名或密码错误，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }

            // Uses the first row of the first table that CheckLogin fills when it returns true.
            DataRow operatorRow = operatorDataSet.Tables[0].Rows[0];
            string corpSn = Convert.ToString(operatorRow["CORPSN"]);
            // 管理员（-1）不属于任何单位；其他操作员所属单位的类型须与本系统版本一致
            if (!corpSn.Equals("-1") && !CorpBizLogicClass.IsSameVersion(AppVersionInfo.AppVersion, Convert.ToString(operatorRow["CORPTYPE"])))
            {
                MessageBox.Show(this, "该用户所属单位与本系统版本不符，不能登录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // OperatorInfo is written only after all checks pass, so a rejected attempt leaves it
            // untouched.
            OperatorInfo.OperatorId = Convert.ToString(operatorRow["OPERATORSN"]);
            OperatorInfo.UserId = Convert.ToString(operatorRow["USERID"]);
            OperatorInfo.UserName = Convert.ToString(operatorRow["NAME"]);
            OperatorInfo.CorpSn = corpSn;
            OperatorInfo.CorpName = Convert.ToString(operatorRow["CORP_NAME"]);
            OperatorInfo.SSN = Convert.ToString(operatorRow["SSN"]);
            OperatorInfo.LoginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            OperatorInfo.NeedApprove = userFacade.NeedApprove();
            // Administrators (-1) skip the FeeCorp lookup, so FeeCorp keeps whatever value it
            // already had.
            if (!corpSn.Equals("-1"))
            {
                // 缴费单位：月报生成只允许缴费单位的操作员
                OperatorInfo.FeeCorp = Convert.ToString(new CommonFacade().GetCorpinfo(corpSn).Tables[0].Rows[0]["FEECORP"]);
            }
            // 操作员可操作的单位
            CorpBizLogicClass.SetOperatorCorps();

            // Setting DialogResult closes the modal dialog; every failure path returns before
            // this, so the dialog stays open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// AcceptButton makes Enter run btnOK_Click. The Cancel button, Escape and the close box
        /// all return Cancel, which Main treats as exit.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUserId = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUserId
            // 
            this.lblUserId.AutoSize = true;
            this.lblUserId.Location = new System.Drawing.Point(30, 28);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Text = "用户名：";
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new System.Drawing.Point(100, 25);
            this.txtUserId.MaxLength = 50;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(160, 21);
            this.txtUserId.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(30, 62);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "密  码：";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(100, 59);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(160, 21);
            this.txtPassword.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(100, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(185, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 145);
            this.Controls.Add(this.lblUserId);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
