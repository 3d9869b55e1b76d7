/*
 * Lists people's insurance-notice records for a chosen company and lets the operator fill in or
 * correct the signing date in the grid, then saves only the rows whose date changed. A query reads
 * the filter controls into a seven-slot condition array, calls CBGZSFacade.QueryCBGZSInfo and
 * keeps the result in dtCBGZS. Save compares each grid row with the matching dtCBGZS row to find
 * the edits. Grid row i + Rows.Fixed must stay paired with table row i, so every path that empties
 * the grid also clears dtCBGZS. After a successful save the query runs again, which makes the
 * saved dates the new comparison baseline.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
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

namespace Zalvovik.Zalrilin.DataCollection.BizForm.CBGZS
{
    /// <summary>
    /// 参保告知书管理：查询人员的参保告知书签订情况，录入或修改签订日期后保存
    /// </summary>
    public class PsnCBGZSForm : Form
    {
        private CBGZSFacade cbgzsFacade = new CBGZSFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Department tree shown in the dropdown, reloaded per company by
        /// cboCorp_SelectedValueChanged; held as a field so that handler can reach it.
        /// </summary>
        private DropDownTreeViewForm treeViewForm;
        /// <summary>
        /// 查询出的参保告知书信息（与表格行一一对应，保存时据此找出修改了签订日期的人员）
        /// </summary>
        private DataTable dtCBGZS;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1, label2, label3, label4, label5, label6, label7;
        private C1Combo cboCorp, cboFeePsnType;
        private C1DropDownControl cboDept;
        private TextBox txtIdCard, txtName, txtSignDateBegin, txtSignDateEnd;
        private Button cmdQuery, cmdSave, cmdExit;
        private C1FlexGrid grdCBGZS;

        public PsnCBGZSForm()
        {
            // The dropdown form is attached after InitializeComponent because cboDept is created
            // there.
            InitializeComponent();
            // 部门下拉为部门树，显示部门名称，值为部门编号
            treeViewForm = new DropDownTreeViewForm();
            cboDept.DropDownForm = treeViewForm;
            // Detaching text from value lets the box show a department name while Value holds the
            // department code; cboDept_TextChanged keeps the two in step when the text is cleared.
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
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.cboDept = new C1DropDownControl();
            this.grdCBGZS = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdCBGZS)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 115;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.cboDept.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.label2, "部门名称", this.cboDept, 2, 0);
            this.txtIdCard = FormLayout.AddTextBox(this.groupBox1, out this.label3, "公民身份号码", 0, 1);
            this.txtIdCard.MaxLength = 18;
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label4, "姓名", 1, 1);
            this.cboFeePsnType = FormLayout.AddCombo(this.groupBox1, out this.label5, "缴费人员类别", 2, 1);
            this.txtSignDateBegin = FormLayout.AddTextBox(this.groupBox1, out this.label6, "签订日期自", 0, 2);
            this.txtSignDateEnd = FormLayout.AddTextBox(this.groupBox1, out this.label7, "至", 1, 2);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);
            this.cmdSave = FormLayout.AddButton(this.groupBox1, "保存[&S]", 820, 50);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            // 
            // grdCBGZS: 参保告知书签订情况（签订日期可录入）
            // 
            this.grdCBGZS.Dock = DockStyle.Fill;
            this.grdCBGZS.Name = "grdCBGZS";
            this.grdCBGZS.AllowEditing = true;
            this.grdCBGZS.ColumnInfo = "10,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;AllowEditing:False;}\t"
                + "2{Name:\"PSN_NAME\";Caption:\"姓名\";AllowEditing:False;}\t3{Name:\"SEX\";Caption:\"性别\";Width:40;AllowEditing:False;}\t"
                + "4{Name:\"SIGNDATE\";Caption:\"签订日期(yyyyMMdd)\";Width:120;}\t5{Name:\"FEEPSNTYPENAME\";Caption:\"缴费人员类别\";AllowEditing:False;}\t"
                + "6{Name:\"CORPNAME\";Caption:\"单位名称\";Width:160;AllowEditing:False;}\t7{Name:\"ADDRESS\";Caption:\"住址\";Width:160;AllowEditing:False;}\t"
                + "8{Name:\"TEL\";Caption:\"联系电话\";AllowEditing:False;}\t9{Name:\"INSERTSIGN\";Caption:\"未签订\";Visible:False;}\t";
            this.grdCBGZS.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.PsnCBGZSForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboDept.TextChanged += new EventHandler(this.cboDept_TextChanged);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // PsnCBGZSForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdCBGZS);
            this.Controls.Add(this.groupBox1);
            this.Name = "PsnCBGZSForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "参保告知书管理";
            ((System.ComponentModel.ISupportInitialize)(this.grdCBGZS)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void PsnCBGZSForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills the company list with the companies this operator may see, showing Name
                // and keeping CorpSN as the value that later becomes query condition slot 0.
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
                // Only fee-person-type codes that are currently available are offered; the CODE
                // column becomes the combo value used as query condition slot 6.
                DataSet dsDict = new CommonFacade().GetDictionaries(new string[] { "D_FEEPSNTYPE" }, DictionaryItemStatus.Available);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables[0], cboFeePsnType, "NAME", "CODE");
            }
            catch (Exception ex)
            {
                // A load failure is only reported; the form stays open with whatever lists did
                // fill.
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // Emptying the grid and dtCBGZS together keeps save from pairing old rows with a
            // different company.
            grdCBGZS.Rows.Count = grdCBGZS.Rows.Fixed;
            dtCBGZS = null;
            // With no company selected, the department tree is left as it was.
            if (cboCorp.SelectedIndex < 0)
                return;
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            // Resets the department before reloading, so a code from the previous company cannot
            // survive into the next query.
            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        private void cboDept_TextChanged(object sender, EventArgs e)
        {
            // Clearing the shown name also drops the detached value, so the next query has no
            // department filter.
            if (string.IsNullOrEmpty(cboDept.Text.Trim()))
            {
                cboDept.Value = null;
            }
        }

        /// <summary>
        /// 日期（yyyy-MM-dd或yyyyMMdd）转为yyyyMMdd，不是日期时返回null
        /// </summary>
        private static string ToDateNumber(string text)
        {
            DateTime date;
            // Accepts either of the two CommandInfo formats exactly; surrounding spaces are
            // trimmed, and any other layout returns null.
            if (DateTime.TryParseExact(text.Trim(), new string[] { CommandInfo.DateFormatString, CommandInfo.DateDisplayFormatString },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                // Output always uses CommandInfo.DateFormatString, whatever format the input used.
                return date.ToString(CommandInfo.DateFormatString, CultureInfo.InvariantCulture);
            }
            return null;
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                grdCBGZS.Rows.Count = grdCBGZS.Rows.Fixed;
                dtCBGZS = null;
                string[] dates = new string[2];
                TextBox[] dateBoxes = { txtSignDateBegin, txtSignDateEnd };
                for (int i = 0; i < dateBoxes.Length; i++)
                {
                    // The assignment happens only when the box has text, so a blank bound stays
                    // null. A blank begin and a valid end give dates = {null, converted end},
                    // leaving the range open at the start.
                    if (dateBoxes[i].Text.Trim().Length > 0 && (dates[i] = ToDateNumber(dateBoxes[i].Text)) == null)
                    {
                        MessageBox.Show(this, "签订日期格式不正确，请按yyyy-MM-dd录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        dateBoxes[i].Focus();
                        return;
                    }
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                string[] sQueryCondition = new string[7];      //查询条件数组
                // The slot order is what QueryCBGZSInfo receives; an empty string in slots 0, 1,
                // 2, 3 or 6 means no filter on that field.
                sQueryCondition[0] = cboCorp.SelectedIndex < 0 ? string.Empty : cboCorp.SelectedValue.ToString();
                sQueryCondition[1] = cboDept.ValueIsDbNull ? string.Empty : cboDept.Value.ToString();
                sQueryCondition[2] = txtIdCard.Text.Trim();
                sQueryCondition[3] = txtName.Text.Trim();
                sQueryCondition[4] = dates[0];
                sQueryCondition[5] = dates[1];
                sQueryCondition[6] = cboFeePsnType.SelectedIndex < 0 ? string.Empty : cboFeePsnType.SelectedValue.ToString();
                string errMsg;
                // A null DataSet means the facade failed, and errMsg carries its reason.
                DataSet ds = cbgzsFacade.QueryCBGZSInfo(sQueryCondition, out errMsg);
                waitWindow.Hide();
                if (ds == null)
                {
                    MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // On no match, dtCBGZS stays null (set above), so a later save finds nothing to
                // save.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有符合条件的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // This table is the baseline that cmdSave_Click compares the grid against.
                dtCBGZS = ds.Tables[0];
                ControlCommon.FillGrid(grdCBGZS, dtCBGZS);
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

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                //签订日期有改动的人员
                DataTable dtSave = new DataTable("M_CBGZSINFO");
                dtSave.Columns.Add("IDCARD", typeof(string));
                dtSave.Columns.Add("SIGNDATE", typeof(string));
                dtSave.Columns.Add("INSERTSIGN", typeof(string));
                // When dtCBGZS is null (no query yet, or the company changed), the loop is skipped
                // and the no-data message follows.
                for (int i = 0; dtCBGZS != null && i < dtCBGZS.Rows.Count; i++)
                {
                    // Skips the header rows: data row i of the table is shown at grid row i +
                    // Rows.Fixed.
                    int row = i + grdCBGZS.Rows.Fixed;
                    string signDate = Convert.ToString(grdCBGZS[row, "SIGNDATE"]).Trim();
                    // Rows are compared as trimmed text, so an unchanged date or one differing
                    // only by spaces is not saved.
                    if (signDate == Convert.ToString(dtCBGZS.Rows[i]["SIGNDATE"]).Trim())
                        continue;
                    // Every changed date must parse. A cell cleared to blank also fails here and
                    // stops the save at that row.
                    string dateNumber = ToDateNumber(signDate);
                    if (dateNumber == null)
                    {
                        MessageBox.Show(this, "公民身份号码为" + grdCBGZS[row, "IDCARD"] + "的人员签订日期格式不正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        grdCBGZS.Select(row, grdCBGZS.Cols["SIGNDATE"].Index);
                        return;
                    }
                    // INSERTSIGN is carried from the query row as it stands; the saved date is
                    // always the normalised form from ToDateNumber.
                    dtSave.Rows.Add(grdCBGZS[row, "IDCARD"], dateNumber, dtCBGZS.Rows[i]["INSERTSIGN"]);
                }
                if (dtSave.Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有需要保存的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                string errMsg;
                // All changed rows go to the facade in one call together with the current operator
                // id.
                bool isSuccessful = cbgzsFacade.SaveCBGZSInfo(dtSave, OperatorInfo.OperatorId, out errMsg);
                waitWindow.Hide();
                if (!isSuccessful)
                {
                    MessageBox.Show(this, "保存失败：" + errMsg, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(this, "参保告知书信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Re-querying reloads the grid and dtCBGZS, so saved dates are no longer seen as
                // edits.
                cmdQuery_Click(sender, e);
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
