/*
 * Lets an operator choose a unit, an optional department from a tree, a year and a settlement
 * type, load the matching people into a grid, tick those who have paid and save the ticks. A query
 * fills dsConfirm and the grid from the same table in the same row order. Saving copies each grid
 * row's tick into the matching table row as 1 or 0, then passes the whole DataSet to the save
 * method. Changing the unit clears both the grid and dsConfirm, so a save only sends rows from a
 * query made under the current unit. The query and save calls are virtual, so a subclass can
 * change the data source and keep the same screen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.TreeViewComboBox;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Fund
{
    /// <summary>
    /// 现金缴费确认：按单位、部门、结算人员类别查询本年度应缴费人员，勾选已缴费的人员后保存（已报盘的不变）
    /// </summary>
    public class FeeConfirmForm : Form
    {
        /// <summary>
        /// Protected so that subclasses overriding the query and save methods can use the same
        /// facade.
        /// </summary>
        protected FundFacade fundFacade = new FundFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private DropDownTreeViewForm treeViewForm;
        /// <summary>
        /// 查询出的确认信息（保存时按表格中的勾选回写CHKSEL）
        /// </summary>
        private DataSet dsConfirm;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4;
        private C1Combo cboCorp, cboFeePsnType;
        private C1DropDownControl cboDept;
        private TextBox txtYear;
        private CheckBox chkSelectAll;
        private Button cmdQuery, cmdSave, cmdExit;
        private C1FlexGrid grdFee;

        public FeeConfirmForm()
        {
            InitializeComponent();
            // 部门下拉为部门树，显示部门名称，值为部门编号
            treeViewForm = new DropDownTreeViewForm();
            // The department tree form is attached after InitializeComponent, because cboDept
            // already has to exist.
            cboDept.DropDownForm = treeViewForm;
            cboDept.TextDetached = true;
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
        /// <summary>
        /// Builds the condition panel with the FormLayout helpers, and a grid in which only CHKSEL
        /// can be edited; the select-all and save loops find that column by its name.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.cboDept = new C1DropDownControl();
            this.chkSelectAll = new CheckBox();
            this.grdFee = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdFee)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.cboDept.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label2, "部门名称", this.cboDept, 2, 0);
            this.txtYear = FormLayout.AddTextBox(this.groupBox1, out this.label3, "缴费年度", 0, 1);
            this.txtYear.MaxLength = 4;
            this.cboFeePsnType = FormLayout.AddCombo(this.groupBox1, out this.label4, "结算人员类别", 1, 1);
            this.chkSelectAll.Text = "全选";
            this.chkSelectAll.Location = new Point(560, 50);
            this.chkSelectAll.Size = new Size(60, 21);
            this.groupBox1.Controls.Add(this.chkSelectAll);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdSave = FormLayout.AddButton(this.groupBox1, "保存[&S]", 820, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            // 
            // grdFee: 人员列表（勾选为已缴费）
            // 
            this.grdFee.Dock = DockStyle.Fill;
            this.grdFee.Name = "grdFee";
            this.grdFee.AllowEditing = true;
            this.grdFee.ColumnInfo = "11,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"CHKSEL\";Caption:\"已缴费\";DataType:System.Boolean;Width:50;}\t"
                + "2{Name:\"PSNSN\";Caption:\"人员顺序号\";Visible:False;}\t3{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t"
                + "4{Name:\"PSN_NAME\";Caption:\"姓名\";AllowEditing:False;}\t5{Name:\"SEX\";Caption:\"性别\";Width:40;AllowEditing:False;}\t"
                + "6{Name:\"DEPT_NAME\";Caption:\"部门\";Width:120;AllowEditing:False;}\t7{Name:\"FEEPSNTYPE_NAME\";Caption:\"结算人员类别\";AllowEditing:False;}\t"
                + "8{Name:\"MEDICALSUBSIDY_NAME\";Caption:\"医疗财政补助类别\";Width:120;AllowEditing:False;}\t"
                + "9{Name:\"FEE\";Caption:\"缴费金额\";Format:\"0.00\";TextAlign:RightCenter;AllowEditing:False;}\t10{Name:\"BIZYEAR\";Caption:\"年度\";AllowEditing:False;}\t";
            this.grdFee.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.FeeConfirmForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboDept.TextChanged += new EventHandler(this.cboDept_TextChanged);
            this.chkSelectAll.CheckedChanged += new EventHandler(this.chkSelectAll_CheckedChanged);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // FeeConfirmForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdFee);
            this.Controls.Add(this.groupBox1);
            this.Name = "FeeConfirmForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "现金缴费确认";
            ((System.ComponentModel.ISupportInitialize)(this.grdFee)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 查询待确认人员（享受医疗财政补助确认改为补助人员）
        /// </summary>
        protected virtual DataSet GetConfirmInfo(string bizYear, string corpSN, string deptId, string psnType)
        {
            // Default source for the cash-payment screen; the query event passes empty strings for
            // any filter left blank.
            return fundFacade.GetFeeConfirmInfo(bizYear, corpSN, deptId, psnType);
        }

        /// <summary>
        /// 保存确认结果，成功时返回空串
        /// </summary>
        protected virtual string SaveConfirmInfo(string bizYear, string corpSN, DataSet confirmDataSet)
        {
            // The current operator's id is sent along with the year, the unit and the ticked data.
            return fundFacade.SaveFeeConfirmInfo(bizYear, corpSN, confirmDataSet, OperatorInfo.OperatorId);
        }

        private void FeeConfirmForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills the unit list from the operator's own CorpSn, showing Name and using
                // CorpSN as the selected value.
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
                // Only available items of D_FEEPSNTYPE are offered, and none is preselected, so by
                // default the query does not filter on settlement type.
                DataSet dsDict = new CommonFacade().GetDictionaries(new string[] { "D_FEEPSNTYPE" }, DictionaryItemStatus.Available);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables[0], cboFeePsnType, "NAME", "CODE");
                //缴费年度默认为缴费标准中的最大年度
                txtYear.Text = fundFacade.GetMaxYearFromJFBZ();
            }
            catch (Exception ex)
            {
                // A failure here only shows the message, and the form stays open with whatever was
                // filled before the error.
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // The grid is cleared before the index check, so even a cleared unit leaves no stale
            // rows for Save to write back.
            grdFee.Rows.Count = grdFee.Rows.Fixed;
            dsConfirm = null;
            if (cboCorp.SelectedIndex < 0)
                return;
            // A department from the old unit would not fit the new one, so the choice is cleared
            // and the tree is reloaded for the new CorpSN.
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        private void cboDept_TextChanged(object sender, EventArgs e)
        {
            // Text is detached from Value, so erasing the text by hand would otherwise leave the
            // old department id in Value and keep filtering the query.
            if (string.IsNullOrEmpty(cboDept.Text.Trim()))
            {
                cboDept.Value = null;
            }
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Starts at Rows.Fixed to skip the header row; only the grid cells change, and
            // dsConfirm picks up the ticks when Save runs.
            for (int i = grdFee.Rows.Fixed; i < grdFee.Rows.Count; i++)
            {
                grdFee[i, "CHKSEL"] = chkSelectAll.Checked;
            }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                int year;
                // Needs exactly four characters that parse as an int: "2024" passes, while "24" or
                // "20a4" show the prompt.
                if (txtYear.Text.Trim().Length != 4 || !int.TryParse(txtYear.Text.Trim(), out year))
                {
                    MessageBox.Show(this, "请输入四位数字的缴费年度！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtYear.Focus();
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                // Rows are cleared before the call, so a failed query leaves an empty grid.
                grdFee.Rows.Count = grdFee.Rows.Fixed;
                // An empty string is sent for a blank department or settlement type, so that
                // filter is not applied.
                dsConfirm = GetConfirmInfo(txtYear.Text.Trim(), cboCorp.SelectedValue.ToString(),
                    cboDept.ValueIsDbNull ? string.Empty : cboDept.Value.ToString(),
                    cboFeePsnType.SelectedIndex < 0 ? string.Empty : cboFeePsnType.SelectedValue.ToString());
                waitWindow.Hide();
                // No result, no tables and zero rows are all treated alike; dsConfirm is reset, so
                // Save stays blocked.
                if (dsConfirm == null || dsConfirm.Tables.Count == 0 || dsConfirm.Tables[0].Rows.Count == 0)
                {
                    dsConfirm = null;
                    MessageBox.Show(this, "没有符合条件的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ControlCommon.FillGrid(grdFee, dsConfirm.Tables[0]);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including the early return for an empty result, so the wait
                // window and cursor are always reset.
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (dsConfirm == null)
                {
                    MessageBox.Show(this, "请先查询需要确认的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //表格中的勾选回写到查询结果（表格行与查询结果行一一对应）
                DataTable dt = dsConfirm.Tables[0];
                // Table row i belongs to grid row i + Rows.Fixed; with one fixed row, table row 0
                // reads grid row 1.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // An empty cell converts to false and is stored as 0; a tick is stored as 1,
                    // not as a bool.
                    dt.Rows[i]["CHKSEL"] = Convert.ToBoolean(grdFee[i + grdFee.Rows.Fixed, "CHKSEL"]) ? 1 : 0;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                string errMsg = SaveConfirmInfo(txtYear.Text.Trim(), cboCorp.SelectedValue.ToString(), dsConfirm);
                waitWindow.Hide();
                // Any non-empty text counts as failure; dsConfirm is kept, so the user can change
                // the ticks and save again.
                if (!string.IsNullOrEmpty(errMsg))
                {
                    MessageBox.Show(this, "保存失败：" + errMsg, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(this, "确认信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
