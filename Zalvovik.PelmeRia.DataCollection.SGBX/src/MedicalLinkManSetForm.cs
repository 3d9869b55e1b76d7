/*
 * Lets the operator give one contact name and phone to many units at once. On load, LoadCorpLinks
 * lists the operator's units and looks up each unit's current contact through exchangeFacade. It
 * fills grdCorp, where only the first column, a checkbox, can be edited. Saving checks both text
 * boxes and that at least one row is ticked, then calls vallenor_exchangeFacade once per ticked
 * unit and reloads the grid so it shows the stored values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 医保联系人设置多单位：将同一联系人、联系电话设置到选中的多个单位
    /// </summary>
    public class MedicalLinkManSetForm : Form
    {
        /// <summary>
        /// Used only to read existing contacts for the grid; all writes go through
        /// vallenor_exchangeFacade.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        private VALLENORExchangeFacade vallenor_exchangeFacade = new VALLENORExchangeFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();

        private Label lblLinkName;
        private Label lblLinkTel;
        private TextBox txtLinkName;
        private TextBox txtLinkTel;
        private CheckBox chkSelectedAll;
        private C1FlexGrid grdCorp;
        private Button btnSave;
        private Button btnExit;

        public MedicalLinkManSetForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblLinkName = new Label();
            this.lblLinkTel = new Label();
            this.txtLinkName = new TextBox();
            this.txtLinkTel = new TextBox();
            this.chkSelectedAll = new CheckBox();
            this.grdCorp = new C1FlexGrid();
            this.btnSave = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            this.lblLinkName.Location = new System.Drawing.Point(20, 18);
            this.lblLinkName.Size = new System.Drawing.Size(60, 18);
            this.lblLinkName.Text = "联系人：";
            this.txtLinkName.Location = new System.Drawing.Point(85, 15);
            this.txtLinkName.Size = new System.Drawing.Size(130, 21);
            this.txtLinkName.MaxLength = 50;
            this.txtLinkName.TabIndex = 0;
            this.lblLinkTel.Location = new System.Drawing.Point(235, 18);
            this.lblLinkTel.Size = new System.Drawing.Size(70, 18);
            this.lblLinkTel.Text = "联系电话：";
            this.txtLinkTel.Location = new System.Drawing.Point(305, 15);
            this.txtLinkTel.Size = new System.Drawing.Size(130, 21);
            this.txtLinkTel.MaxLength = 50;
            this.txtLinkTel.TabIndex = 1;
            this.chkSelectedAll.Location = new System.Drawing.Point(20, 45);
            this.chkSelectedAll.Size = new System.Drawing.Size(80, 20);
            this.chkSelectedAll.Text = "全选";
            this.chkSelectedAll.CheckedChanged += new EventHandler(this.chkSelectedAll_CheckedChanged);
            this.grdCorp.Location = new System.Drawing.Point(20, 70);
            this.grdCorp.Size = new System.Drawing.Size(620, 300);
            this.grdCorp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdCorp.TabIndex = 2;
            this.btnSave.Location = new System.Drawing.Point(460, 380);
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.TabIndex = 3;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnExit.Location = new System.Drawing.Point(560, 380);
            this.btnExit.Size = new System.Drawing.Size(80, 25);
            this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExit.Text = "退出(&X)";
            this.btnExit.TabIndex = 4;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(660, 420);
            this.Controls.AddRange(new Control[] { this.lblLinkName, this.txtLinkName, this.lblLinkTel, this.txtLinkTel, this.chkSelectedAll, this.grdCorp, this.btnSave, this.btnExit });
            this.Name = "MedicalLinkManSetForm";
            this.Text = "医保联系人设置多单位";
            this.Load += new EventHandler(this.MedicalLinkManSetForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

            string[] names = { "SelectedColumn", "CORPSN", "SSN", "NAME", "LINKNAME", "LINKTEL" };
            string[] captions = { "选择", "单位编号", "单位代码", "单位名称", "联系人", "联系电话" };
            grdCorp.Cols.Fixed = 0;
            grdCorp.Cols.Count = names.Length;
            for (int i = 0; i < names.Length; i++)
            {
                grdCorp.Cols[i].Name = names[i];
                grdCorp.Cols[i].Caption = captions[i];
                grdCorp.Cols[i].AllowEditing = i == 0;
            }
            grdCorp.Cols["SelectedColumn"].DataType = typeof(bool);
            grdCorp.Cols["CORPSN"].Visible = false;
        }

        private void MedicalLinkManSetForm_Load(object sender, EventArgs e)
        {
            LoadCorpLinks();
            txtLinkName.Focus();
        }

        /// <summary>
        /// 列出操作员的单位及各单位现有的联系人
        /// </summary>
        private void LoadCorpLinks()
        {
            DataTable dtCorp = new CommonFacade().GetOperatorCorps(AppVersionInfo.App_info, OperatorInfo.CorpSn, true).Tables[0];
            // The contact columns are added to the unit table before the grid is filled, so the
            // grid's LINKNAME and LINKTEL columns get data; a unit with no stored contact leaves
            // both empty.
            dtCorp.Columns.Add("LINKNAME");
            dtCorp.Columns.Add("LINKTEL");
            foreach (DataRow dr in dtCorp.Rows)
            {
                // One query runs per unit; when several rows come back, only the first row's
                // contact is shown.
                DataSet dsLink = exchangeFacade.QueryLinkInfoByCorp(dr["CORPSN"].ToString());
                if (dsLink != null && dsLink.Tables.Count > 0 && dsLink.Tables[0].Rows.Count > 0)
                {
                    dr["LINKNAME"] = dsLink.Tables[0].Rows[0]["LINKNAME"];
                    dr["LINKTEL"] = dsLink.Tables[0].Rows[0]["LINKTEL"];
                }
            }
            ControlCommon.FillGrid(grdCorp, dtCorp);
            // Starts at Rows.Fixed so header rows are skipped; every data row starts unticked
            // after each reload, including the reload after a save.
            for (int i = grdCorp.Rows.Fixed; i < grdCorp.Rows.Count; i++)
            {
                grdCorp[i, "SelectedColumn"] = false;
            }
            // Clears the select-all box as well, so it matches the rows that are now unticked.
            chkSelectedAll.Checked = false;
        }

        private void chkSelectedAll_CheckedChanged(object sender, EventArgs e)
        {
            ControlCommon.CheckedAllCheckBoxInGrid(grdCorp, "SelectedColumn", chkSelectedAll.Checked);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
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
            // Collects the hidden CORPSN value of each row whose SelectedColumn box is ticked.
            List<string> corpSNList = ControlCommon.GetSelectKeyValueList("SelectedColumn", "CORPSN", grdCorp);
            if (corpSNList.Count == 0)
            {
                MessageBox.Show(this, "请选择要设置联系人的单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                string message;
                // Saves one unit at a time; the first failure stops the loop, shows the returned
                // message and reloads, so ticked units after it are not sent.
                foreach (string corpSN in corpSNList)
                {
                    if (!vallenor_exchangeFacade.SetPsnToCorps(txtLinkName.Text.Trim(), txtLinkTel.Text.Trim(), corpSN, out message))
                    {
                        waitWindow.Hide();
                        MessageBox.Show(this, "保存失败！" + message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LoadCorpLinks();
                        return;
                    }
                }
                waitWindow.Hide();
                MessageBox.Show(this, "保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LoadCorpLinks();
            }
            finally
            {
                // Runs on success, on failure and when a call throws, since there is no catch
                // here; an exception still leaves the method, but only after the wait window and
                // cursor are reset.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
