/*
 * Lets an operator move a person kept outside the system to another declaring unit, and set the
 * contact person and phone of a unit. Load fills the unit combo from the operator's unit list. A
 * query by ID card fills the read-only person fields and remembers the ID card that the server
 * returned. Saving needs that remembered ID and a selected unit, asks for confirmation, calls the
 * facade, and on success reruns the query so the fields show the new unit. Setting the contact
 * uses only the selected unit and the two text boxes, whether or not a person has been queried.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    /// <summary>
    /// 系统外人员单位变更
    /// </summary>
    public class OutPsnChgCorp : Form
    {
        VALLENORExchangeFacade vallenor_exchangeFacade = new VALLENORExchangeFacade();

        /// <summary>
        /// 当前查询到的系统外人员身份证号
        /// </summary>
        private string outPsnIdCard = string.Empty;

        public OutPsnChgCorp()
        {
            InitializeComponent();
        }

        #region 事件

        private void OutPsnChgCorp_Load(object sender, EventArgs e)
        {
            // Focus goes to the ID box because a query must come before any change of unit.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);
            txtIDCard.Focus();
        }

        /// <summary>
        /// 按身份证号查询系统外人员
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Clearing first means the previous person's fields and remembered ID never survive a
            // new query, whatever that query returns.
            ClearPerson();
            string idCard = txtIDCard.Text.Trim();
            if (string.IsNullOrEmpty(idCard))
            {
                MessageBox.Show(this, "请输入公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtIDCard.Focus();
                return;
            }
            // Numbers recognised as foreign ID cards skip VerifyIdCardNo. All others must pass it,
            // and its error message is shown as it is.
            if (!DataVerify.IsForeignIdCard(idCard))
            {
                string newIdCardNo;
                string idcardErrorMsg;
                if (!DataVerify.VerifyIdCardNo(idCard, out newIdCardNo, out idcardErrorMsg))
                {
                    MessageBox.Show(this, idcardErrorMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }
            }
            try
            {
                DataSet ds = vallenor_exchangeFacade.QueryOutPerson(idCard);
                // A null DataSet, a DataSet with no table, or an empty first table all count as
                // not found. When several rows come back, only the first is read.
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到该系统外人员信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }
                DataRow row = ds.Tables[0].Rows[0];
                // The ID kept for saving is the IDCARD column of the returned row, not the text
                // that was typed.
                outPsnIdCard = row["IDCARD"].ToString();
                txtName.Text = row["PSN_NAME"].ToString();
                txtSex.Text = row["SEX_NAME"].ToString();
                txtOldSSN.Text = row["SSN"].ToString();
                txtOldCorpName.Text = row["CORP_NAME"].ToString();
                cboCorp.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 变更系统外人员的申报单位
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(outPsnIdCard))
            {
                MessageBox.Show(this, "请先查询要变更单位的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtIDCard.Focus();
                return;
            }
            // SelectedIndex below zero means no list item is chosen, even if text has been typed
            // into the combo.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return;
            }
            if (MessageBox.Show(this, "是否确认将该人员变更到“" + cboCorp.Text + "”？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            try
            {
                // The SelectedValue of the chosen item is sent as the key of the target unit,
                // together with the remembered ID card.
                if (vallenor_exchangeFacade.UpdateOutPersonCorp(outPsnIdCard, cboCorp.SelectedValue.ToString()))
                {
                    MessageBox.Show(this, "单位变更成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The re-query reads txtIDCard again and starts with ClearPerson, so the
                    // fields and outPsnIdCard are refreshed from the server after the change.
                    btnQuery_Click(btnQuery, EventArgs.Empty);
                }
                else
                {
                    MessageBox.Show(this, "单位变更失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置所选单位的联系人及联系电话
        /// </summary>
        private void btnSetLink_Click(object sender, EventArgs e)
        {
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtLinkName.Text.Trim()))
            {
                MessageBox.Show(this, "联系人不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtLinkName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtLinkTel.Text.Trim()))
            {
                MessageBox.Show(this, "联系电话不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtLinkTel.Focus();
                return;
            }
            string message;
            // The trimmed name and phone are what is sent. On failure, the facade's text comes
            // back through message and is appended after the fixed failure prompt.
            if (vallenor_exchangeFacade.SetPsnToCorps(txtLinkName.Text.Trim(), txtLinkTel.Text.Trim(), cboCorp.SelectedValue.ToString(), out message))
            {
                MessageBox.Show(this, "联系人设置成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, "联系人设置失败！" + message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ClearPerson()
        {
            // Only the person section is reset. The chosen unit and the contact boxes are kept, so
            // a unit can be picked before the person is queried.
            outPsnIdCard = string.Empty;
            txtName.Text = string.Empty;
            txtSex.Text = string.Empty;
            txtOldSSN.Text = string.Empty;
            txtOldCorpName.Text = string.Empty;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboCorp_Change(object sender, EventArgs e)
        {
            ControlCommon.ClearIndex(cboCorp);
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            this.cboCorp.MatchCboByTextOnKeyUp(e, "SSN, Name,OrgCode");
        }

        #endregion

        #region 界面

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox txtIDCard;
        private TextBox txtName;
        private TextBox txtSex;
        private TextBox txtOldSSN;
        private TextBox txtOldCorpName;
        private C1.Win.C1List.C1Combo cboCorp;
        private TextBox txtLinkName;
        private TextBox txtLinkTel;
        private Button btnQuery;
        private Button btnSave;
        private Button btnSetLink;
        private Button btnExit;

        /// <summary>
        /// Builds the two group boxes by hand with fixed pixel bounds and wires every button and
        /// combo event. Layout is suspended while controls are added and resumed once at the end.
        /// The title is fixed to the maternity text here, unlike the query forms that retitle
        /// themselves from a type value.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.txtIDCard = new TextBox();
            this.txtName = new TextBox();
            this.txtSex = new TextBox();
            this.txtOldSSN = new TextBox();
            this.txtOldCorpName = new TextBox();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtLinkName = new TextBox();
            this.txtLinkTel = new TextBox();
            this.btnQuery = new Button();
            this.btnSave = new Button();
            this.btnSetLink = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();

            this.label1.Text = "公民身份号码";
            this.label1.ForeColor = Color.Blue;
            this.label1.SetBounds(12, 26, 84, 14);
            this.txtIDCard.SetBounds(100, 22, 180, 21);
            this.btnQuery.Text = "查询[&Q]";
            this.btnQuery.SetBounds(290, 19, 88, 26);
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.label2.Text = "姓名";
            this.label2.SetBounds(12, 56, 84, 14);
            this.txtName.ReadOnly = true;
            this.txtName.SetBounds(100, 52, 120, 21);
            this.label3.Text = "性别";
            this.label3.SetBounds(236, 56, 40, 14);
            this.txtSex.ReadOnly = true;
            this.txtSex.SetBounds(280, 52, 60, 21);
            this.label4.Text = "原单位";
            this.label4.SetBounds(12, 86, 84, 14);
            this.txtOldSSN.ReadOnly = true;
            this.txtOldSSN.SetBounds(100, 82, 100, 21);
            this.txtOldCorpName.ReadOnly = true;
            this.txtOldCorpName.SetBounds(204, 82, 360, 21);
            this.groupBox1.Text = "系统外人员";
            this.groupBox1.SetBounds(8, 8, 584, 118);
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.txtIDCard, this.btnQuery, this.label2, this.txtName, this.label3, this.txtSex,
                this.label4, this.txtOldSSN, this.txtOldCorpName });

            this.label5.Text = "变更后单位";
            this.label5.ForeColor = Color.Blue;
            this.label5.SetBounds(12, 26, 84, 14);
            this.cboCorp.SetBounds(100, 22, 464, 22);
            this.cboCorp.Change += new C1.Win.C1List.ChangeEventHandler(this.cboCorp_Change);
            this.cboCorp.KeyUp += new KeyEventHandler(this.cboCorp_KeyUp);
            this.label6.Text = "单位联系人";
            this.label6.SetBounds(12, 56, 84, 14);
            this.txtLinkName.SetBounds(100, 52, 120, 21);
            this.label7.Text = "联系电话";
            this.label7.SetBounds(236, 56, 60, 14);
            this.txtLinkTel.SetBounds(300, 52, 140, 21);
            this.btnSetLink.Text = "设置联系人[&L]";
            this.btnSetLink.SetBounds(450, 49, 114, 26);
            this.btnSetLink.Click += new EventHandler(this.btnSetLink_Click);
            this.groupBox2.Text = "变更单位";
            this.groupBox2.SetBounds(8, 132, 584, 88);
            this.groupBox2.Controls.AddRange(new Control[] { this.label5, this.cboCorp, this.label6, this.txtLinkName, this.label7, this.txtLinkTel, this.btnSetLink });

            this.btnSave.Text = "变更[&S]";
            this.btnSave.SetBounds(408, 230, 88, 28);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnExit.Text = "退出[&X]";
            this.btnExit.SetBounds(504, 230, 88, 28);
            this.btnExit.Click += new EventHandler(this.btnExit_Click);

            this.ClientSize = new Size(600, 268);
            this.Controls.AddRange(new Control[] { this.groupBox1, this.groupBox2, this.btnSave, this.btnExit });
            this.Font = new Font("宋体", 9F);
            this.Name = "OutPsnChgCorp";
            this.Text = "生育——系统外人员单位变更";
            this.Load += new EventHandler(this.OutPsnChgCorp_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
