/*
 * Edits the contact name and phone of one unit at a time. On load, cboCorp is filled with the
 * operator's units. Choosing a unit queries its stored contact through exchangeFacade, fills the
 * two boxes and sets isNewLink to record whether a contact already existed. Save checks the inputs
 * and passes that flag to SaveLink with the unit key, name and phone, so the flag always comes
 * from the last selection that was handled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 医保联系人管理：维护报盘单位的医保联系人及联系电话（S_LINK）
    /// </summary>
    public class MedicalLinkManageForm : Form
    {
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// 所选单位尚无联系人记录时为true（新增），否则为修改
        /// </summary>
        private bool isNewLink = true;

        private Label lblCorp;
        private Label lblLinkName;
        private Label lblLinkTel;
        private C1.Win.C1List.C1Combo cboCorp;
        private TextBox txtLinkName;
        private TextBox txtLinkTel;
        private Button btnSave;
        private Button btnExit;

        public MedicalLinkManageForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblCorp = new Label();
            this.lblLinkName = new Label();
            this.lblLinkTel = new Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtLinkName = new TextBox();
            this.txtLinkTel = new TextBox();
            this.btnSave = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            this.lblCorp.Location = new System.Drawing.Point(20, 23);
            this.lblCorp.Size = new System.Drawing.Size(80, 18);
            this.lblCorp.Text = "报盘单位：";
            this.cboCorp.Location = new System.Drawing.Point(100, 20);
            this.cboCorp.Size = new System.Drawing.Size(300, 21);
            this.cboCorp.TabIndex = 0;
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboCorp.KeyUp += new KeyEventHandler(this.cboCorp_KeyUp);
            this.lblLinkName.Location = new System.Drawing.Point(20, 58);
            this.lblLinkName.Size = new System.Drawing.Size(80, 18);
            this.lblLinkName.Text = "联系人：";
            this.txtLinkName.Location = new System.Drawing.Point(100, 55);
            this.txtLinkName.Size = new System.Drawing.Size(150, 21);
            this.txtLinkName.MaxLength = 50;
            this.txtLinkName.TabIndex = 1;
            this.lblLinkTel.Location = new System.Drawing.Point(20, 93);
            this.lblLinkTel.Size = new System.Drawing.Size(80, 18);
            this.lblLinkTel.Text = "联系电话：";
            this.txtLinkTel.Location = new System.Drawing.Point(100, 90);
            this.txtLinkTel.Size = new System.Drawing.Size(150, 21);
            this.txtLinkTel.MaxLength = 50;
            this.txtLinkTel.TabIndex = 2;
            this.btnSave.Location = new System.Drawing.Point(220, 130);
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.Text = "保存(&S)";
            this.btnSave.TabIndex = 3;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnExit.Location = new System.Drawing.Point(320, 130);
            this.btnExit.Size = new System.Drawing.Size(80, 25);
            this.btnExit.Text = "退出(&X)";
            this.btnExit.TabIndex = 4;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(430, 175);
            this.Controls.AddRange(new Control[] { this.lblCorp, this.cboCorp, this.lblLinkName, this.txtLinkName, this.lblLinkTel, this.txtLinkTel, this.btnSave, this.btnExit });
            this.Name = "MedicalLinkManageForm";
            this.Text = "医保联系人管理";
            this.Load += new EventHandler(this.MedicalLinkManageForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void MedicalLinkManageForm_Load(object sender, EventArgs e)
        {
            // Later handlers read cboCorp.SelectedValue as the unit key that is passed to the link
            // query and to SaveLink.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);
            cboCorp.Focus();
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "SSN, Name,OrgCode");
        }

        /// <summary>
        /// 选择单位后显示该单位已有的联系人
        /// </summary>
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // The boxes and the flag are reset first, so a unit without a contact, or a cleared
            // selection, never shows the previous unit's values or saves them as a modification.
            txtLinkName.Text = string.Empty;
            txtLinkTel.Text = string.Empty;
            isNewLink = true;
            if (cboCorp.SelectedIndex < 0 || cboCorp.SelectedValue == null)
            {
                return;
            }
            DataSet ds = exchangeFacade.QueryLinkInfoByCorp(cboCorp.SelectedValue.ToString());
            // Only the first returned row is used; any returned row marks the unit as already
            // having a contact, so the next save passes isNewLink as false.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                txtLinkName.Text = Convert.ToString(ds.Tables[0].Rows[0]["LINKNAME"]);
                txtLinkTel.Text = Convert.ToString(ds.Tables[0].Rows[0]["LINKTEL"]);
                isNewLink = false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择报盘单位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return;
            }
            if (txtLinkName.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "联系人不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtLinkName.Focus();
                return;
            }
            if (txtLinkTel.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "联系电话不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtLinkTel.Focus();
                return;
            }
            string corpSN = cboCorp.SelectedValue.ToString();
            try
            {
                // The unit key is passed both on its own and as the first of the three values,
                // followed by the trimmed name and phone.
                if (exchangeFacade.SaveLink(isNewLink, corpSN, new string[] { corpSN, txtLinkName.Text.Trim(), txtLinkTel.Text.Trim() }))
                {
                    // After a successful save the unit has a record, so saving again without
                    // choosing another unit passes isNewLink as false.
                    isNewLink = false;
                    MessageBox.Show(this, "保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(this, "保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from SaveLink are shown by their message only; the boxes keep their
                // text, so the user can save again.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
