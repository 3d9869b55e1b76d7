/*
 * Records one company supplementary insurance amount per person and year, and lets it be edited or
 * deleted while its export status is still unexported. Load fills the company list and defaults
 * the year. A query checks company, year and ID card, resolves the person through exchangeFacade
 * into psnSN, and loads that person's rows into grdInfo through RefreshGrid. Double-clicking an
 * unexported row stores its SN in editSN, which turns the next save into an update instead of an
 * insert. ClearPerson resets psnSN and editSN on every new query or clear, and save is refused
 * until a query has set psnSN.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.SGBX.Corporation;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 单位补充保险录入：按单位、年度录入人员的单位补充保险金额，未报盘的可修改、删除
    /// </summary>
    public class CorpExtraInsuranceInputFrom : Form
    {
        /// <summary>
        /// corpExtra serves the grid query, the duplicate check, add, update and delete;
        /// exchangeFacade is used here only for the ID-card lookup.
        /// </summary>
        private CorpExtraInsuranceFacade corpExtra = new CorpExtraInsuranceFacade();
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// 当前人员编号
        /// </summary>
        private string psnSN = string.Empty;
        /// <summary>
        /// 正在修改的记录流水号，空为新增
        /// </summary>
        private string editSN = string.Empty;

        private Label lblCorp;
        private Label lblYear;
        private Label lblIdCard;
        private Label lblName;
        private Label lblFee;
        private Label lblNote;
        private C1.Win.C1List.C1Combo cboCorp;
        private TextBox txtYear;
        private TextBox txtIdCard;
        private TextBox txtName;
        private TextBox txtFee;
        private TextBox txtNote;
        private Button btnQueryPsn;
        private C1FlexGrid grdInfo;
        private Button btnSave;
        private Button btnDelete;
        private Button btnClear;
        private Button btnExit;

        //**********************************************************************
        //* 函数名   : CorpExtraInsuranceInputFrom
        //* 功能   : 单位补充保险录入窗口
        //**********************************************************************
        public CorpExtraInsuranceInputFrom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers read grid cells by column name (SN, MONEY_AMNT, NOTE, EXP_STATUS), so renaming
        /// one of the names set at the end breaks them; SN is hidden but still readable. Cols.Fixed
        /// = 0 makes index i of the names array the grid column i.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCorp = new Label();
            this.lblYear = new Label();
            this.lblIdCard = new Label();
            this.lblName = new Label();
            this.lblFee = new Label();
            this.lblNote = new Label();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtYear = new TextBox();
            this.txtIdCard = new TextBox();
            this.txtName = new TextBox();
            this.txtFee = new TextBox();
            this.txtNote = new TextBox();
            this.btnQueryPsn = new Button();
            this.grdInfo = new C1FlexGrid();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.btnClear = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            this.lblCorp.Location = new System.Drawing.Point(20, 18);
            this.lblCorp.Size = new System.Drawing.Size(70, 18);
            this.lblCorp.Text = "申报单位：";
            this.cboCorp.Location = new System.Drawing.Point(95, 15);
            this.cboCorp.Size = new System.Drawing.Size(300, 21);
            this.cboCorp.TabIndex = 0;
            this.cboCorp.KeyUp += new KeyEventHandler(this.cboCorp_KeyUp);
            this.lblYear.Location = new System.Drawing.Point(420, 18);
            this.lblYear.Size = new System.Drawing.Size(45, 18);
            this.lblYear.Text = "年度：";
            this.txtYear.Location = new System.Drawing.Point(470, 15);
            this.txtYear.Size = new System.Drawing.Size(60, 21);
            this.txtYear.MaxLength = 4;
            this.txtYear.TabIndex = 1;
            this.lblIdCard.Location = new System.Drawing.Point(20, 50);
            this.lblIdCard.Size = new System.Drawing.Size(70, 18);
            this.lblIdCard.Text = "身份证号：";
            this.txtIdCard.Location = new System.Drawing.Point(95, 47);
            this.txtIdCard.Size = new System.Drawing.Size(160, 21);
            this.txtIdCard.MaxLength = 18;
            this.txtIdCard.TabIndex = 2;
            this.btnQueryPsn.Location = new System.Drawing.Point(260, 46);
            this.btnQueryPsn.Size = new System.Drawing.Size(60, 23);
            this.btnQueryPsn.Text = "查询(&Q)";
            this.btnQueryPsn.TabIndex = 3;
            this.btnQueryPsn.Click += new EventHandler(this.btnQueryPsn_Click);
            this.lblName.Location = new System.Drawing.Point(340, 50);
            this.lblName.Size = new System.Drawing.Size(45, 18);
            this.lblName.Text = "姓名：";
            this.txtName.Location = new System.Drawing.Point(390, 47);
            this.txtName.Size = new System.Drawing.Size(140, 21);
            this.txtName.ReadOnly = true;
            this.txtName.TabStop = false;
            this.lblFee.Location = new System.Drawing.Point(20, 82);
            this.lblFee.Size = new System.Drawing.Size(70, 18);
            this.lblFee.Text = "金额：";
            this.txtFee.Location = new System.Drawing.Point(95, 79);
            this.txtFee.Size = new System.Drawing.Size(100, 21);
            this.txtFee.TabIndex = 4;
            this.lblNote.Location = new System.Drawing.Point(210, 82);
            this.lblNote.Size = new System.Drawing.Size(45, 18);
            this.lblNote.Text = "备注：";
            this.txtNote.Location = new System.Drawing.Point(260, 79);
            this.txtNote.Size = new System.Drawing.Size(270, 21);
            this.txtNote.MaxLength = 500;
            this.txtNote.TabIndex = 5;
            this.grdInfo.Location = new System.Drawing.Point(20, 112);
            this.grdInfo.Size = new System.Drawing.Size(600, 230);
            this.grdInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdInfo.AllowEditing = false;
            this.grdInfo.TabIndex = 6;
            this.grdInfo.DoubleClick += new EventHandler(this.grdInfo_DoubleClick);
            this.btnSave.Location = new System.Drawing.Point(280, 352);
            this.btnSave.Text = "保存(&S)";
            this.btnSave.TabIndex = 7;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Location = new System.Drawing.Point(365, 352);
            this.btnDelete.Text = "删除(&D)";
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClear.Location = new System.Drawing.Point(450, 352);
            this.btnClear.Text = "清空(&C)";
            this.btnClear.TabIndex = 9;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnExit.Location = new System.Drawing.Point(535, 352);
            this.btnExit.Text = "退出(&X)";
            this.btnExit.TabIndex = 10;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            foreach (Button btn in new Button[] { this.btnSave, this.btnDelete, this.btnClear, this.btnExit })
            {
                btn.Size = new System.Drawing.Size(80, 25);
                btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            }
            this.ClientSize = new System.Drawing.Size(640, 390);
            this.Controls.AddRange(new Control[] { this.lblCorp, this.cboCorp, this.lblYear, this.txtYear, this.lblIdCard, this.txtIdCard, this.btnQueryPsn,
                this.lblName, this.txtName, this.lblFee, this.txtFee, this.lblNote, this.txtNote, this.grdInfo, this.btnSave, this.btnDelete, this.btnClear, this.btnExit });
            this.Name = "CorpExtraInsuranceInputFrom";
            this.Text = "单位补充保险录入";
            this.Load += new EventHandler(this.CorpExtraInsuranceInputFrom_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

            string[] names = { "SN", "YEAR", "MONEY_AMNT", "NOTE", "EXP_STATUS", "EXP_BATCH_NO", "EXP_DATE" };
            string[] captions = { "流水号", "年度", "金额", "备注", "报盘状态", "报盘批号", "报盘日期" };
            grdInfo.Cols.Fixed = 0;
            grdInfo.Cols.Count = names.Length;
            for (int i = 0; i < names.Length; i++)
            {
                grdInfo.Cols[i].Name = names[i];
                grdInfo.Cols[i].Caption = captions[i];
            }
            grdInfo.Cols["SN"].Visible = false;
        }

        /// <summary>
        /// The year defaults to the clock year minus one, so a clock year Y shows Y-1 in txtYear.
        /// </summary>
        private void CorpExtraInsuranceInputFrom_Load(object sender, EventArgs e)
        {
            // 默认上一年度，与生成报盘文件窗口一致
            txtYear.Text = (DateTime.Now.Year - 1).ToString();
            // Starts with only the fixed rows so nothing shows before a person is queried.
            grdInfo.Rows.Count = grdInfo.Rows.Fixed;
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);
            cboCorp.Focus();
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Typing in the combo moves the selection to an entry matched on the SSN, Name or
            // OrgCode columns.
            C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "SSN, Name,OrgCode");
        }

        /// <summary>
        /// 检查单位与年度
        /// </summary>
        private bool CheckCorpAndYear()
        {
            // Callers run this check before reading cboCorp.SelectedValue, so it guards every
            // later use of the selected company.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择申报单位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return false;
            }
            int year;
            // The year text must be exactly four characters and parse as an int: a four-digit year
            // passes, "23" fails on length, "20a3" fails on parsing. The parsed number is thrown
            // away, and callers pass the trimmed text on.
            if (txtYear.Text.Trim().Length != 4 || !int.TryParse(txtYear.Text.Trim(), out year))
            {
                MessageBox.Show(this, "请录入正确单位补充保险年度。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtYear);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 按身份证号查询人员及其单位补充保险记录
        /// </summary>
        private void btnQueryPsn_Click(object sender, EventArgs e)
        {
            // Runs before validation so that a failed lookup leaves psnSN empty and cannot let
            // Save attach an amount to the previously queried person.
            ClearPerson();
            if (!CheckCorpAndYear())
            {
                return;
            }
            if (txtIdCard.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "请录入身份证号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtIdCard.Focus();
                return;
            }
            DataSet ds = exchangeFacade.GetPersonByIdCard(txtIdCard.Text.Trim(), cboCorp.SelectedValue.ToString(), AppVersionInfo.App_info);
            // A null result, no tables and no rows are all treated as "not found".
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(this, "该单位没有此身份证号的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtIdCard);
                return;
            }
            // If several rows match, only the first one is used.
            psnSN = ds.Tables[0].Rows[0]["PSNSN"].ToString();
            txtName.Text = ds.Tables[0].Rows[0]["PSN_NAME"].ToString();
            RefreshGrid();
            txtFee.Focus();
        }

        /// <summary>
        /// 显示该人员在本单位录入年度及以前的记录
        /// </summary>
        private void RefreshGrid()
        {
            // Returns the records for the chosen company, person and year text. The table is shown
            // as returned.
            DataSet ds = corpExtra.GetCorpExtraInfo(cboCorp.SelectedValue.ToString(), psnSN, txtYear.Text.Trim(), true);
            ControlCommon.FillGrid(grdInfo, ds.Tables[0]);
            for (int i = grdInfo.Rows.Fixed; i < grdInfo.Rows.Count; i++)
            {
                // Turns the stored status code into display text: "1" becomes 已报盘, and anything
                // else, including empty or null, becomes 未报盘. Double-click and delete compare
                // against this display text, so the two strings must stay in sync.
                grdInfo[i, "EXP_STATUS"] = Convert.ToString(grdInfo[i, "EXP_STATUS"]) == "1" ? "已报盘" : "未报盘";
            }
        }

        /// <summary>
        /// 双击未报盘记录进行修改
        /// </summary>
        private void grdInfo_DoubleClick(object sender, EventArgs e)
        {
            int row = grdInfo.Row;
            // Clicks on header rows do nothing.
            if (row < grdInfo.Rows.Fixed)
            {
                return;
            }
            if (Convert.ToString(grdInfo[row, "EXP_STATUS"]) == "已报盘")
            {
                MessageBox.Show(this, "该记录已报盘，不能修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // From here on Save updates this SN. Only a successful save, a delete, a new query or
            // a clear resets it.
            editSN = Convert.ToString(grdInfo[row, "SN"]);
            txtFee.Text = Convert.ToString(grdInfo[row, "MONEY_AMNT"]);
            txtNote.Text = Convert.ToString(grdInfo[row, "NOTE"]);
            txtFee.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckCorpAndYear())
            {
                return;
            }
            // An empty psnSN means no lookup has succeeded since the last clear.
            if (psnSN.Length == 0)
            {
                MessageBox.Show(this, "请先查询人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtIdCard.Focus();
                return;
            }
            decimal fee;
            // Zero and negative amounts are rejected, so "0" and "-5" fail while "12.50" passes.
            // The value is passed on as fee.ToString().
            if (!decimal.TryParse(txtFee.Text.Trim(), out fee) || fee <= 0)
            {
                MessageBox.Show(this, "请录入正确的金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtFee);
                return;
            }
            try
            {
                // The update path changes only the amount and the note; the record's person,
                // company and year stay as they were.
                if (editSN.Length > 0)
                {
                    if (!corpExtra.UpdateCorpExtraInfo(editSN, fee.ToString(), txtNote.Text.Trim()))
                    {
                        MessageBox.Show(this, "保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    // 一个人员一个年度只能在一个单位录入一次
                    DataSet dsExists = corpExtra.isExistsCorpExtraInfo(psnSN, txtYear.Text.Trim());
                    // The check uses only person and year, not company, so an existing record
                    // under any company blocks a new one. The message names that company from
                    // CORPNAME.
                    if (dsExists != null && dsExists.Tables.Count > 0 && dsExists.Tables[0].Rows.Count > 0)
                    {
                        MessageBox.Show(this, "该人员" + txtYear.Text.Trim() + "年度已在单位【" + dsExists.Tables[0].Rows[0]["CORPNAME"] + "】录入单位补充保险信息，不能重复录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The new record also stores the current operator id.
                    corpExtra.AddCorpExtraInfo(psnSN, txtYear.Text.Trim(), cboCorp.SelectedValue.ToString(), fee.ToString(), txtNote.Text.Trim(), OperatorInfo.OperatorId);
                }
                MessageBox.Show(this, "保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After success the form returns to insert mode, and the amount and note boxes are
                // emptied before the grid reloads.
                editSN = string.Empty;
                txtFee.Text = string.Empty;
                txtNote.Text = string.Empty;
                RefreshGrid();
            }
            catch (Exception ex)
            {
                // Any exception from the facade is shown as a message. editSN and the inputs are
                // kept, so the user can retry.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int row = grdInfo.Row;
            // Rejects both header rows and positions past the last row.
            if (row < grdInfo.Rows.Fixed || row >= grdInfo.Rows.Count)
            {
                MessageBox.Show(this, "请选择要删除的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (Convert.ToString(grdInfo[row, "EXP_STATUS"]) == "已报盘")
            {
                MessageBox.Show(this, "该记录已报盘，不能删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(this, "是否确认删除选中的记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Deletes by the hidden SN column of the selected row.
            if (corpExtra.DelCorpExtraInfo(Convert.ToString(grdInfo[row, "SN"])))
            {
                MessageBox.Show(this, "删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // editSN is cleared even if a different row was being edited, so a later save
                // cannot update a deleted record.
                editSN = string.Empty;
                RefreshGrid();
            }
            else
            {
                MessageBox.Show(this, "删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 清空人员及录入内容
        /// </summary>
        private void ClearPerson()
        {
            // Company, year and ID card are left as they are, so the user can query again straight
            // away.
            psnSN = string.Empty;
            editSN = string.Empty;
            txtName.Text = string.Empty;
            txtFee.Text = string.Empty;
            txtNote.Text = string.Empty;
            grdInfo.Rows.Count = grdInfo.Rows.Fixed;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearPerson();
            // Unlike ClearPerson alone, this also empties the ID card box.
            txtIdCard.Text = string.Empty;
            txtIdCard.Focus();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
