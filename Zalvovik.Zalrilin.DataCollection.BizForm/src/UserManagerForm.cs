/*
 * Lists the users of the operator's unit and edits one user at a time in the lower panel.
 * Selecting a grid row copies its hidden fields into the inputs and remembers its OPERATORSN in
 * operatorSN. The New button clears the inputs and operatorSN. Save validates the inputs, packs
 * them into a one-row table and sends it to AddOrUpdateUser, with a null OPERATORSN for a new
 * user. It then reloads the list, which also clears the inputs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 用户管理：列出用户，新增、修改用户（用户名、姓名、密码、所属单位、角色、状态）
    /// </summary>
    public class UserManagerForm : Form
    {
        private UserFacade userFacade = new UserFacade();
        /// <summary>
        /// 当前编辑的用户编号（空：新增用户）
        /// </summary>
        private string operatorSN = "";

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4, label5;
        private TextBox txtUserId, txtName, txtPassword;
        private C1Combo cboCorp, cboDuty;
        private CheckBox chkStatus;
        private Button cmdNew, cmdSave, cmdExit;
        private C1FlexGrid grdUser;

        public UserManagerForm()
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

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.chkStatus = new CheckBox();
            this.grdUser = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdUser)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 用户信息
            // 
            this.groupBox1.Text = "用户信息";
            this.groupBox1.Dock = DockStyle.Bottom;
            this.groupBox1.Height = 120;
            this.txtUserId = FormLayout.AddTextBox(this.groupBox1, out this.label1, "用户名", 0, 0);
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label2, "姓名", 1, 0);
            this.txtPassword = FormLayout.AddTextBox(this.groupBox1, out this.label3, "密码", 0, 1);
            this.txtPassword.PasswordChar = '*';
            this.cboDuty = FormLayout.AddCombo(this.groupBox1, out this.label4, "角色", 1, 1);
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label5, "所属单位", 0, 2, 250);
            this.chkStatus.Text = "有效";
            this.chkStatus.Checked = true;
            this.chkStatus.Location = new Point(420, 80);
            this.groupBox1.Controls.Add(this.chkStatus);
            this.cmdNew = FormLayout.AddButton(this.groupBox1, "新增[&N]", 560, 18);
            this.cmdSave = FormLayout.AddButton(this.groupBox1, "保存[&S]", 660, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 660, 50);

            // 
            // grdUser: 用户列表
            // 
            this.grdUser.Dock = DockStyle.Fill;
            this.grdUser.Name = "grdUser";
            this.grdUser.AllowEditing = false;
            this.grdUser.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdUser.ColumnInfo = "8,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"OPERATORSN\";Caption:\"用户编号\";Visible:False;}\t"
                + "2{Name:\"USERID\";Caption:\"用户名\";Width:100;}\t3{Name:\"NAME\";Caption:\"姓名\";Width:100;}\t"
                + "4{Name:\"PASSWORD\";Caption:\"密码\";Visible:False;}\t5{Name:\"CORPSN\";Caption:\"所属单位\";Visible:False;}\t"
                + "6{Name:\"DUTY\";Caption:\"角色\";Visible:False;}\t7{Name:\"STATUS\";Caption:\"状态\";Visible:False;}\t";
            this.grdUser.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.UserManagerForm_Load);
            this.grdUser.SelChange += new EventHandler(this.grdUser_SelChange);
            this.cmdNew.Click += new EventHandler(this.cmdNew_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // UserManagerForm
            // 
            this.ClientSize = new Size(780, 450);
            this.Controls.Add(this.grdUser);
            this.Controls.Add(this.groupBox1);
            this.Name = "UserManagerForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户管理";
            ((System.ComponentModel.ISupportInitialize)(this.grdUser)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void UserManagerForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Save requires a unit from this list, so a user can only be assigned to a unit
                // offered here.
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
                // Roles come from the facade's first table, and Role_Id is the value later stored
                // in the DUTY column.
                cboDuty.DataSource = userFacade.GetUserRight().Tables[0];
                cboDuty.DisplayMember = "Role_Name";
                cboDuty.ValueMember = "Role_Id";
                // Called after both combos are bound, because LoadUserList resets their selections
                // through ClearUserInfo.
                LoadUserList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LoadUserList()
        {
            // Lists users for OperatorInfo.CorpSn, the operator's own unit, whatever unit is
            // chosen in the combo.
            ControlCommon.FillGrid(grdUser, userFacade.GetUser(OperatorInfo.CorpSn).Tables[0]);
            // Clearing after every reload means a successful save leaves the form in new-user mode
            // with operatorSN empty.
            ClearUserInfo();
        }

        private void grdUser_SelChange(object sender, EventArgs e)
        {
            int row = grdUser.Row;
            // A row below Fixed is the header row or no row (-1); the inputs then keep their
            // previous values.
            if (row < grdUser.Rows.Fixed)
            {
                return;
            }
            operatorSN = Convert.ToString(grdUser[row, "OPERATORSN"]);
            txtUserId.Text = Convert.ToString(grdUser[row, "USERID"]);
            txtName.Text = Convert.ToString(grdUser[row, "NAME"]);
            txtPassword.Text = Convert.ToString(grdUser[row, "PASSWORD"]);
            // Clears the selection before setting the row's unit, so the shown unit comes only
            // from this row's CORPSN.
            cboCorp.SelectedIndex = -1;
            cboCorp.SelectedValue = Convert.ToString(grdUser[row, "CORPSN"]);
            cboDuty.SelectedIndex = -1;
            cboDuty.SelectedValue = Convert.ToString(grdUser[row, "DUTY"]);
            // Active is the string "1"; any other value, including empty, unchecks the box, and
            // Save writes "1" or "0" back.
            chkStatus.Checked = Convert.ToString(grdUser[row, "STATUS"]) == "1";
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            ClearUserInfo();
            txtUserId.Focus();
        }

        private void ClearUserInfo()
        {
            operatorSN = "";
            txtUserId.Text = "";
            txtName.Text = "";
            txtPassword.Text = "";
            cboCorp.SelectedIndex = -1;
            cboDuty.SelectedIndex = -1;
            // New users default to active.
            chkStatus.Checked = true;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtUserId.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "用户名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtUserId.Focus();
                    return;
                }
                // The password is checked and saved untrimmed, unlike the user name, so leading
                // and trailing spaces stay part of it.
                if (txtPassword.Text.Length == 0)
                {
                    MessageBox.Show(this, "密码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtPassword.Focus();
                    return;
                }
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择所属单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                DataSet dsUser = new DataSet();
                DataTable dt = ControlCommon.makeDataTable(new string[] { "OPERATORSN", "USERID", "PASSWORD", "STATUS", "CORPSN", "NAME", "DUTY" });
                DataRow dr = dt.NewRow();
                // DBNull marks a new user; an OPERATORSN copied from the selected row marks an
                // update of that user.
                dr["OPERATORSN"] = operatorSN.Length == 0 ? (object)DBNull.Value : operatorSN;
                dr["USERID"] = txtUserId.Text.Trim();
                dr["PASSWORD"] = txtPassword.Text;
                dr["STATUS"] = chkStatus.Checked ? "1" : "0";
                dr["CORPSN"] = cboCorp.SelectedValue.ToString();
                dr["NAME"] = txtName.Text.Trim();
                // With no role selected DUTY is an empty string, while the unit is required by the
                // check above.
                dr["DUTY"] = cboDuty.SelectedIndex < 0 ? "" : cboDuty.SelectedValue.ToString();
                dt.Rows.Add(dr);
                dsUser.Tables.Add(dt);

                // A false result stops before the list reload, so the inputs keep the entered
                // values for another try.
                if (!userFacade.AddOrUpdateUser(OperatorInfo.OperatorId, dsUser))
                {
                    MessageBox.Show(this, "用户信息保存失败！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(this, "用户信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LoadUserList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
