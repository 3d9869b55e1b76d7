/*
 * Lets the user search red-list persons by ID card number, name and declaring unit, then view one
 * person's detail and change that person's contact phone. A query fills the upper grid. Selecting
 * a row there loads that person's detail into the lower grid and the phone box. The psnSN field
 * records whose detail is shown. ShowDetail sets it only after a successful load, ClearDetail
 * empties it, and saving the phone requires it to be non-empty.
 */
using System;
using System.Collections.Generic;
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
    /// 红名单管理（退休社会化管理）：查询红名单人员（M_PSN_RED_LIST）及其明细，修改联系电话
    /// </summary>
    public class RedListForm : Form
    {
        /// <summary>
        /// A single facade instance serves all three server calls on this form: the list query, the
        /// detail query and the phone update.
        /// </summary>
        private ExchangeFacade exchangeFacade = new ExchangeFacade();
        /// <summary>
        /// 当前显示明细的人员编号
        /// </summary>
        private string psnSN = string.Empty;

        private Label lblIdCard;
        private Label lblName;
        private Label lblCorp;
        private Label lblTel;
        private TextBox txtIdCard;
        private TextBox txtName;
        private C1.Win.C1List.C1Combo cboCorp;
        private TextBox txtTel;
        private C1FlexGrid grdList;
        private C1FlexGrid grdDetail;
        private Button btnQuery;
        private Button btnSaveTel;
        private Button btnExit;

        public RedListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Besides the layout, this defines both grids' columns at the end. ShowDetail and
        /// btnSaveTel_Click read cells by the names "PSNSN" and "TEL", so those column names must
        /// stay. PSNSN is hidden from the user but still holds the person key.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIdCard = new Label();
            this.lblName = new Label();
            this.lblCorp = new Label();
            this.lblTel = new Label();
            this.txtIdCard = new TextBox();
            this.txtName = new TextBox();
            this.cboCorp = new C1.Win.C1List.C1Combo();
            this.txtTel = new TextBox();
            this.grdList = new C1FlexGrid();
            this.grdDetail = new C1FlexGrid();
            this.btnQuery = new Button();
            this.btnSaveTel = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();
            this.lblIdCard.Location = new System.Drawing.Point(20, 18);
            this.lblIdCard.Size = new System.Drawing.Size(70, 18);
            this.lblIdCard.Text = "身份证号：";
            this.txtIdCard.Location = new System.Drawing.Point(95, 15);
            this.txtIdCard.Size = new System.Drawing.Size(150, 21);
            this.txtIdCard.MaxLength = 18;
            this.txtIdCard.TabIndex = 0;
            this.lblName.Location = new System.Drawing.Point(260, 18);
            this.lblName.Size = new System.Drawing.Size(45, 18);
            this.lblName.Text = "姓名：";
            this.txtName.Location = new System.Drawing.Point(305, 15);
            this.txtName.Size = new System.Drawing.Size(100, 21);
            this.txtName.TabIndex = 1;
            this.lblCorp.Location = new System.Drawing.Point(20, 50);
            this.lblCorp.Size = new System.Drawing.Size(70, 18);
            this.lblCorp.Text = "申报单位：";
            this.cboCorp.Location = new System.Drawing.Point(95, 47);
            this.cboCorp.Size = new System.Drawing.Size(310, 21);
            this.cboCorp.TabIndex = 2;
            this.cboCorp.KeyUp += new KeyEventHandler(this.cboCorp_KeyUp);
            this.btnQuery.Location = new System.Drawing.Point(425, 45);
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.TabIndex = 3;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.grdList.Location = new System.Drawing.Point(20, 80);
            this.grdList.Size = new System.Drawing.Size(740, 200);
            this.grdList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grdList.AllowEditing = false;
            this.grdList.TabIndex = 4;
            this.grdList.SelChange += new EventHandler(this.grdList_SelChange);
            this.grdDetail.Location = new System.Drawing.Point(20, 290);
            this.grdDetail.Size = new System.Drawing.Size(740, 80);
            this.grdDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdDetail.AllowEditing = false;
            this.grdDetail.TabIndex = 5;
            this.lblTel.Location = new System.Drawing.Point(20, 388);
            this.lblTel.Size = new System.Drawing.Size(70, 18);
            this.lblTel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblTel.Text = "联系电话：";
            this.txtTel.Location = new System.Drawing.Point(95, 385);
            this.txtTel.Size = new System.Drawing.Size(150, 21);
            this.txtTel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtTel.MaxLength = 50;
            this.txtTel.TabIndex = 6;
            this.btnSaveTel.Location = new System.Drawing.Point(255, 383);
            this.btnSaveTel.Size = new System.Drawing.Size(110, 25);
            this.btnSaveTel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSaveTel.Text = "修改联系电话(&S)";
            this.btnSaveTel.TabIndex = 7;
            this.btnSaveTel.Click += new EventHandler(this.btnSaveTel_Click);
            this.btnExit.Location = new System.Drawing.Point(680, 383);
            this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExit.Text = "退出(&X)";
            this.btnExit.TabIndex = 8;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.btnQuery.Size = this.btnExit.Size = new System.Drawing.Size(80, 25);
            this.ClientSize = new System.Drawing.Size(780, 420);
            this.Controls.AddRange(new Control[] { this.lblIdCard, this.txtIdCard, this.lblName, this.txtName, this.lblCorp, this.cboCorp, this.btnQuery,
                this.grdList, this.grdDetail, this.lblTel, this.txtTel, this.btnSaveTel, this.btnExit });
            this.Name = "RedListForm";
            this.Text = "红名单管理";
            this.Load += new EventHandler(this.RedListForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

            SetGridColumns(grdList, new string[] { "PSNSN", "NAME", "IDCARD", "CORPNAME", "FEEPSNTYPENAME", "MEDPSNTYPENAME" },
                new string[] { "人员编号", "姓名", "身份证号", "申报单位", "缴费人员类别", "医疗人员类别" });
            grdList.Cols["PSNSN"].Visible = false;
            SetGridColumns(grdDetail, new string[] { "NAME", "IDCARD", "DECLARE_CORPNAME", "CORP_NAME", "BEGIN_MONTH", "CHRONIC", "BOSOM_FRIEND", "TEL",
                "HOSP_1", "HOSP_2", "HOSP_3", "HOSP_4", "HOSP_5", "MENZHENLARGESUMLASTYEAR", "MENZHENLARGESUM", "FILENO" },
                new string[] { "姓名", "身份证号", "申报单位", "原单位名称", "开始年月", "慢性病", "知情人", "联系电话",
                "定点医院1", "定点医院2", "定点医院3", "定点医院4", "定点医院5", "上年门诊大额", "本年门诊大额", "档案号" });
        }

        /// <summary>
        /// 按名称、标题设置列表的列
        /// </summary>
        private void SetGridColumns(C1FlexGrid grid, string[] names, string[] captions)
        {
            // With no fixed columns, column index i holds names[i] directly. The captions array
            // must be at least as long as names, or the loop throws.
            grid.Cols.Fixed = 0;
            grid.Cols.Count = names.Length;
            for (int i = 0; i < names.Length; i++)
            {
                grid.Cols[i].Name = names[i];
                grid.Cols[i].Caption = captions[i];
            }
            // Drops any data rows and keeps only the header row or rows.
            grid.Rows.Count = grid.Rows.Fixed;
        }

        private void RedListForm_Load(object sender, EventArgs e)
        {
            // Fills cboCorp with the units available to the current operator, displaying Name and
            // using CorpSN as the value.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" }, true);
            txtIdCard.Focus();
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Matches the typed text against the SSN, Name and OrgCode columns of the unit list.
            C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "SSN, Name,OrgCode");
        }

        /// <summary>
        /// 按身份证号、姓名（模糊）及申报单位（不选为全部）查询红名单人员
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Resets psnSN along with the grid. Otherwise, if the new first row were the person
            // shown before, ShowDetail would return early and leave the detail grid empty.
            ClearDetail();
            grdList.Rows.Count = grdList.Rows.Fixed;
            List<string> condition = new List<string>();
            condition.Add(txtIdCard.Text.Trim());
            condition.Add(txtName.Text.Trim());
            // "-1" stands for no unit chosen, which the summary above describes as querying all
            // units.
            condition.Add(cboCorp.SelectedIndex < 0 ? "-1" : cboCorp.SelectedValue.ToString());
            string message;
            DataSet ds = exchangeFacade.QueryRedList(condition, out message);
            // A null DataSet is treated as a failure, and message carries the reason shown to the
            // user.
            if (ds == null)
            {
                MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(this, "没有查询到红名单人员信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtIdCard.Focus();
                return;
            }
            ControlCommon.FillGrid(grdList, ds.Tables[0]);
            // Selects the first data row at column 1, because column 0 is the hidden PSNSN.
            // ShowDetail is then called directly so the detail appears at once.
            grdList.Select(grdList.Rows.Fixed, 1);
            ShowDetail();
        }

        private void grdList_SelChange(object sender, EventArgs e)
        {
            ShowDetail();
        }

        /// <summary>
        /// 显示当前人员的红名单明细
        /// </summary>
        private void ShowDetail()
        {
            int row = grdList.Row;
            // Row can be -1 or a header row when nothing is selected, and a PSNSN read there would
            // be meaningless.
            if (row < grdList.Rows.Fixed || row >= grdList.Rows.Count)
            {
                return;
            }
            string sn = Convert.ToString(grdList[row, "PSNSN"]);
            // Repeated selection events on the same row do not query the server again.
            if (sn == psnSN)
            {
                return;
            }
            string message;
            DataSet ds = exchangeFacade.QueryRedListInfo(sn, out message);
            // An empty result only clears the detail. The error box appears only when the DataSet
            // is null.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                ClearDetail();
                if (ds == null)
                {
                    MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // psnSN is set only after a non-empty detail table arrives. This keeps the save path's
            // write to the first detail row valid.
            psnSN = sn;
            ControlCommon.FillGrid(grdDetail, ds.Tables[0]);
            // The phone box starts from TEL in the first detail row.
            txtTel.Text = Convert.ToString(ds.Tables[0].Rows[0]["TEL"]);
        }

        private void ClearDetail()
        {
            psnSN = string.Empty;
            txtTel.Text = string.Empty;
            grdDetail.Rows.Count = grdDetail.Rows.Fixed;
        }

        /// <summary>
        /// 修改当前人员的联系电话
        /// </summary>
        private void btnSaveTel_Click(object sender, EventArgs e)
        {
            if (psnSN.Length == 0)
            {
                MessageBox.Show(this, "请先查询并选择红名单人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (txtTel.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "联系电话不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtTel.Focus();
                return;
            }
            string message;
            if (exchangeFacade.UpdateRedListTel(txtTel.Text.Trim(), psnSN, out message))
            {
                // Updates the displayed TEL cell in place, so the grid matches the saved value
                // without another query.
                grdDetail[grdDetail.Rows.Fixed, "TEL"] = txtTel.Text.Trim();
                MessageBox.Show(this, "修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, "修改失败！" + message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
