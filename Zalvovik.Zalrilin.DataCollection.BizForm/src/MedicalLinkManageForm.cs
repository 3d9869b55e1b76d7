/*
 * Lets an operator pick a company, list that company's medical-insurance contacts in a read-only
 * grid, and add or edit one contact at a time. Choosing a company runs QueryLink, which reloads
 * the grid and then resets the inputs to new-record mode. Selecting a grid row copies its SN, ID
 * number and name into the inputs, and the next save then updates that row. Save checks the
 * company, ID number and name, calls SaveLink and reloads the grid on success. sModifySN is the
 * one piece of state shared by row selection, New and Save.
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
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 医保联系人管理：录入、修改单位当日的医保联系人（医保联网成功人员）
    /// </summary>
    public class MedicalLinkManageForm : Form
    {
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// Set from the SN column by grdLink_SelChange and cleared by cmdNew_Click, which QueryLink
        /// calls after every reload, so an old SN never survives a refresh or a successful save.
        /// </summary>
        private string sModifySN = "";    //修改的联系人流水号，空为新增

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3;
        private C1Combo cboCorp;
        private TextBox txtIDCard, txtName;
        private Button cmdNew, cmdSave, cmdExit;
        private C1FlexGrid grdLink;

        public MedicalLinkManageForm()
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
            this.grdLink = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdLink)).BeginInit();
            this.SuspendLayout();

            this.groupBox1.Text = "医保联系人";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.txtIDCard = FormLayout.AddTextBox(this.groupBox1, out this.label2, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label3, "姓名", 1, 1);
            this.cmdNew = FormLayout.AddButton(this.groupBox1, "新增[&N]", 720, 18);
            this.cmdSave = FormLayout.AddButton(this.groupBox1, "保存[&S]", 820, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 18);

            this.grdLink.Dock = DockStyle.Fill;
            this.grdLink.Name = "grdLink";
            this.grdLink.AllowEditing = false;
            this.grdLink.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdLink.ColumnInfo = "5,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"SN\";Caption:\"流水号\";Visible:False;}\t"
                + "2{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;}\t3{Name:\"NAME\";Caption:\"姓名\";}\t4{Name:\"OPDATE\";Caption:\"录入时间\";Width:140;}\t";
            this.grdLink.Rows.Count = 1;

            this.Load += new EventHandler(this.MedicalLinkManageForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cmdNew.Click += new EventHandler(this.cmdNew_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.grdLink.SelChange += new EventHandler(this.grdLink_SelChange);

            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdLink);
            this.Controls.Add(this.groupBox1);
            this.Name = "MedicalLinkManageForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "医保联系人管理";
            ((System.ComponentModel.ISupportInitialize)(this.grdLink)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void MedicalLinkManageForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Keeps only the fixed header row, so the grid is empty before any company has
                // been chosen.
                grdLink.Rows.Count = grdLink.Rows.Fixed;
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" });
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            QueryLink();
        }

        /// <summary>
        /// 显示单位当日的医保联系人
        /// </summary>
        private void QueryLink()
        {
            // Detached while rows are removed and refilled, so the selection changes this causes
            // do not run grdLink_SelChange, load a row into the inputs or set sModifySN. It is
            // attached again after the loop.
            grdLink.SelChange -= new EventHandler(this.grdLink_SelChange);
            grdLink.Rows.Count = grdLink.Rows.Fixed;
            // With no company selected, the grid is left with its header row only.
            if (cboCorp.SelectedIndex >= 0)
            {
                DataTable dt = exchangeFacade.QueryLinkInfoByCorp(cboCorp.SelectedValue.ToString()).Tables[0];
                ControlCommon.FillGrid(grdLink, dt);
                for (int i = grdLink.Rows.Fixed; i < grdLink.Rows.Count; i++)
                {
                    // Each OPDATE cell is overwritten with its display text, so the grid then
                    // holds formatted strings, not the values FillGrid put there.
                    grdLink[i, "OPDATE"] = DataConvert.GetDisplayDatetimeEx(grdLink[i, "OPDATE"]);
                }
            }
            grdLink.SelChange += new EventHandler(this.grdLink_SelChange);
            // Called directly with null arguments, which cmdNew_Click never reads, to return the
            // inputs to new-record mode after every reload.
            cmdNew_Click(null, null);
        }

        private void grdLink_SelChange(object sender, EventArgs e)
        {
            // Row is below Fixed when nothing or only the header is selected, and the inputs are
            // then left as they are.
            if (grdLink.Row < grdLink.Rows.Fixed)
                return;
            sModifySN = Convert.ToString(grdLink[grdLink.Row, "SN"]);
            txtIDCard.Text = Convert.ToString(grdLink[grdLink.Row, "IDCARD"]);
            txtName.Text = Convert.ToString(grdLink[grdLink.Row, "NAME"]);
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            sModifySN = "";
            txtIDCard.Text = "";
            txtName.Text = "";
            txtIDCard.Focus();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            string sIdCard18, sErrMsg;
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A number that IsForeignIdCard accepts skips the checksum, and any other number must
            // pass VerifyIdCardNo. Both get the trimmed text.
            if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()) && !DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out sIdCard18, out sErrMsg))
            {
                MessageBox.Show(this, "请录入合法的公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                MessageBox.Show(this, "请输入姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtName.Focus();
                return;
            }
            try
            {
                // An empty sModifySN means insert. The array order is company SN, trimmed ID
                // number, trimmed name, operator id.
                bool isNew = sModifySN.Length == 0;
                if (exchangeFacade.SaveLink(isNew, sModifySN, new string[] { cboCorp.SelectedValue.ToString(), txtIDCard.Text.Trim(), txtName.Text.Trim(), OperatorInfo.OperatorId }))
                {
                    MessageBox.Show(this, "医保联系人保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    QueryLink();
                }
                else
                {
                    // On failure the grid is not reloaded, and the inputs and sModifySN stay as
                    // they are, so the user can retry.
                    MessageBox.Show(this, "医保联系人保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
