/*
 * Lets an operator find insured persons of a chosen unit and change their designated hospitals.
 * Loading fills the unit list and four hospital combos from one hospital table. Picking a unit
 * reloads the department tree. A query fills the person grid, and each grid selection copies that
 * person's hospital codes into the combos. Saving checks the combos, builds a change record, one
 * detail row per changed slot and the new hospital row, then sends them through personFacade and
 * writes the new values back into the grid row.
 */
using System;
using System.Collections.Generic;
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
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.TreeViewComboBox;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 定点医疗机构变更：查询参保人员，修改所选人员的定点医疗机构并记录变更
    /// </summary>
    public class ModifyAppointedHospitalForm : Form
    {
        private PersonFacade personFacade = new PersonFacade();
        /// <summary>
        /// Each hospital combo gets its own view over the shared table, so moving the selection in
        /// one combo does not move the others.
        /// </summary>
        private DataView dvHosp_1 = new DataView(), dvHosp_2 = new DataView(), dvHosp_3 = new DataView(), dvHosp_4 = new DataView();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private DropDownTreeViewForm treeViewForm;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1, groupBox2;
        private Label label1, label2, label3, label4, label5, label6, label7, label8;
        private C1Combo cboCorp, cboHosp_1, cboHosp_2, cboHosp_3, cboHosp_4;
        private C1DropDownControl cboDept;
        private TextBox txtIdCard, txtName;
        private Button cmdQuery, cmdSave, cmdExit;
        private C1FlexGrid grdPerson;

        public ModifyAppointedHospitalForm()
        {
            InitializeComponent();
            // 部门下拉为部门树，显示部门名称，值为部门编号
            treeViewForm = new DropDownTreeViewForm();
            cboDept.DropDownForm = treeViewForm;
            // With text detached, the visible department name can differ from Value, which holds
            // the department id that the query reads.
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
            this.groupBox2 = new GroupBox();
            this.cboDept = new C1DropDownControl();
            this.grdPerson = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).BeginInit();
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
            this.txtIdCard = FormLayout.AddTextBox(this.groupBox1, out this.label3, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox1, out this.label4, "姓名", 1, 1);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 820, 18);

            // 
            // groupBox2: 定点医疗机构
            // 
            this.groupBox2.Text = "定点医疗机构";
            this.groupBox2.Dock = DockStyle.Bottom;
            this.groupBox2.Height = 85;
            this.cboHosp_1 = FormLayout.AddCombo(this.groupBox2, out this.label5, "定点医疗机构1", 0, 0);
            this.cboHosp_2 = FormLayout.AddCombo(this.groupBox2, out this.label6, "定点医疗机构2", 1, 0);
            this.cboHosp_3 = FormLayout.AddCombo(this.groupBox2, out this.label7, "定点医疗机构3", 0, 1);
            this.cboHosp_4 = FormLayout.AddCombo(this.groupBox2, out this.label8, "定点医疗机构4", 1, 1);
            this.cmdSave = FormLayout.AddButton(this.groupBox2, "保存[&S]", 820, 18);
            this.cmdExit = FormLayout.AddButton(this.groupBox1, "退出[&X]", 920, 50);

            // 
            // grdPerson: 人员列表
            // 
            this.grdPerson.Dock = DockStyle.Fill;
            this.grdPerson.Name = "grdPerson";
            this.grdPerson.AllowEditing = false;
            this.grdPerson.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdPerson.ColumnInfo = "20,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"PSNSN\";Caption:\"人员顺序号\";Visible:False;}\t"
                + "2{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;}\t3{Name:\"PSN_NAME\";Caption:\"姓名\";}\t4{Name:\"SEX_NAME\";Caption:\"性别\";Width:40;}\t"
                + "5{Name:\"MEDPSNTYPE_NAME\";Caption:\"医疗参保人员类别\";Width:120;}\t6{Name:\"HOSP_1_NAME\";Caption:\"定点医疗机构1\";Width:120;}\t"
                + "7{Name:\"HOSP_2_NAME\";Caption:\"定点医疗机构2\";Width:120;}\t8{Name:\"HOSP_3_NAME\";Caption:\"定点医疗机构3\";Width:120;}\t"
                + "9{Name:\"HOSP_4_NAME\";Caption:\"定点医疗机构4\";Width:120;}\t10{Name:\"HOSP_5_NAME\";Caption:\"定点医疗机构5\";Visible:False;}\t"
                + "11{Name:\"HOSP_1_CODE\";Visible:False;}\t12{Name:\"HOSP_2_CODE\";Visible:False;}\t13{Name:\"HOSP_3_CODE\";Visible:False;}\t"
                + "14{Name:\"HOSP_4_CODE\";Visible:False;}\t15{Name:\"HOSP_5_CODE\";Visible:False;}\t16{Name:\"CORP_NAME\";Caption:\"单位名称\";Width:160;}\t"
                + "17{Name:\"SSN\";Caption:\"社会保险登记证编码\";Width:130;}\t18{Name:\"CORPSN\";Visible:False;}\t19{Name:\"DEPT_ID\";Visible:False;}\t";
            this.grdPerson.Rows.Count = 1;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.ModifyAppointedHospitalForm_Load);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboDept.TextChanged += new EventHandler(this.cboDept_TextChanged);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.grdPerson.SelChange += new EventHandler(this.grdPerson_SelChange);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);

            // 
            // ModifyAppointedHospitalForm
            // 
            this.ClientSize = new Size(1020, 450);
            this.Controls.Add(this.grdPerson);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ModifyAppointedHospitalForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "定点医疗机构变更";
            ((System.ComponentModel.ISupportInitialize)(this.grdPerson)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void ModifyAppointedHospitalForm_Load(object sender, EventArgs e)
        {
            try
            {
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                    "Name", "CorpSN", new string[] { "CorpSN" });
                //四个定点医疗机构下拉共用一张医院表，各用一个DataView
                DataTable dtHospital = personFacade.GetAppointedHospitals().Tables[0];
                // The combos and views are paired by index: combo i binds to view i, both holding
                // slots 1 to 4 in order.
                C1Combo[] cmbs = HospitalCombos;
                DataView[] dvs = new DataView[] { dvHosp_1, dvHosp_2, dvHosp_3, dvHosp_4 };
                for (int i = 0; i < cmbs.Length; i++)
                {
                    dvs[i].Table = dtHospital;
                    cmbs[i].DataSource = dvs[i];
                    cmbs[i].DisplayMember = "NAME";
                    cmbs[i].ValueMember = "MI_CODE";
                    // Every combo starts empty so that no hospital is preselected before a person
                    // is chosen.
                    cmbs[i].SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // When the unit selection is cleared, the current department and tree are left as they
            // are.
            if (cboCorp.SelectedIndex < 0)
                return;
            // The old department belongs to the previous unit, so it is cleared before the tree is
            // reloaded for the new unit's key.
            cboDept.Value = null;
            cboDept.Text = string.Empty;
            treeViewForm.LoadDeptList(cboCorp.SelectedValue.ToString());
        }

        private void cboDept_TextChanged(object sender, EventArgs e)
        {
            // When the user blanks the department text, the value is also dropped, so the next
            // query runs for the whole unit rather than a department no longer shown.
            if (string.IsNullOrEmpty(cboDept.Text.Trim()))
            {
                cboDept.Value = null;
            }
        }

        private C1Combo[] HospitalCombos
        {
            get { return new C1Combo[] { cboHosp_1, cboHosp_2, cboHosp_3, cboHosp_4 }; }
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择要进行定点医疗机构变更的单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboCorp.Focus();
                    return;
                }
                // An empty department id is passed when none is chosen; the id card and name
                // filters are trimmed and may also be empty.
                string deptId = cboDept.ValueIsDbNull ? string.Empty : cboDept.Value.ToString();

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataSet dsPerson = personFacade.GetPsnListWantToModifyAppointedHospital(cboCorp.SelectedValue.ToString(), deptId,
                    txtIdCard.Text.Trim(), txtName.Text.Trim());
                // Old rows are removed down to the header and the combos are cleared before the
                // result is checked, so an empty result leaves nothing stale on screen.
                grdPerson.Rows.Count = grdPerson.Rows.Fixed;
                ClearHospital();
                // The wait window is hidden before any message box so it does not cover it; the
                // finally block hides it again on every exit path.
                waitWindow.Hide();
                if (dsPerson == null || dsPerson.Tables.Count == 0 || dsPerson.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有查询到符合条件的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ControlCommon.FillGrid(grdPerson, dsPerson.Tables[0]);
                // The first data row is selected and the handler is called directly, so the combos
                // show that person's hospitals straight after a query.
                grdPerson.Select(grdPerson.Rows.Fixed, grdPerson.Cols.Fixed);
                grdPerson_SelChange(grdPerson, EventArgs.Empty);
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

        /// <summary>
        /// 显示所选人员现在的定点医疗机构
        /// </summary>
        private void grdPerson_SelChange(object sender, EventArgs e)
        {
            ClearHospital();
            int row = grdPerson.Row;
            // With only the header selected, the combos stay cleared.
            if (row < grdPerson.Rows.Fixed)
            {
                return;
            }
            C1Combo[] cmbs = HospitalCombos;
            for (int i = 0; i < cmbs.Length; i++)
            {
                // Convert.ToString turns a null or DBNull cell into an empty string, so a slot
                // with no code leaves its combo empty.
                string code = Convert.ToString(grdPerson[row, "HOSP_" + (i + 1) + "_CODE"]);
                if (code.Length > 0)
                {
                    cmbs[i].SelectedValue = code;
                }
            }
        }

        private void ClearHospital()
        {
            foreach (C1Combo cbo in HospitalCombos)
            {
                cbo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 定点医疗机构校验（与个人资料修改相同）
        /// </summary>
        private bool CheckHospital()
        {
            C1Combo[] cmbs = HospitalCombos;
            // Slot 1 is required; slots 2 to 4 are optional.
            if (cboHosp_1.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择本市定点医疗机构1！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboHosp_1.Focus();
                return false;
            }
            // Slots must be filled without gaps. For example, with slots 1 and 3 chosen and 2
            // empty, i is 2, combo 3 has a selection and combo 2 has none, so the message names
            // slot 2, which is i, and focus moves to combo 2.
            for (int i = 1; i < cmbs.Length; i++)
            {
                if (cmbs[i].SelectedIndex >= 0 && cmbs[i - 1].SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择本市定点医疗机构" + i + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cmbs[i - 1].Focus();
                    return false;
                }
            }
            // Every pair of chosen slots is compared by code string. On a match, focus goes to the
            // later slot of the pair.
            for (int i = 0; i < cmbs.Length; i++)
            {
                for (int j = i + 1; j < cmbs.Length; j++)
                {
                    if (cmbs[i].SelectedIndex >= 0 && cmbs[j].SelectedIndex >= 0
                        && cmbs[i].SelectedValue.ToString().Equals(cmbs[j].SelectedValue.ToString()))
                    {
                        MessageBox.Show(this, "重复的定点医疗机构!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cmbs[j].Focus();
                        return false;
                    }
                }
            }
            return true;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                int row = grdPerson.Row;
                // Saving needs a data row under the cursor; the header row counts as no selection.
                if (row < grdPerson.Rows.Fixed)
                {
                    MessageBox.Show(this, "请选择要变更定点医疗机构的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (!CheckHospital())
                {
                    return;
                }

                //人员变更记录（变更类型 D：定点医疗机构变更）
                DataSet dsPerson = new DataSet();
                DataTable dtPsnChg = ControlCommon.makeDataTable(new string[] { "OPERATOR", "CHGMONTH", "CHGTYPE", "CHGREASON", "CORPSN", "DEPTID",
                    "NEWCORPSN", "NEWDEPTID", "APPROVEFLAG" });
                dtPsnChg.TableName = "PsnChg";
                string corpSN = Convert.ToString(grdPerson[row, "CORPSN"]);
                string deptId = Convert.ToString(grdPerson[row, "DEPT_ID"]);
                // The change month is the current year and month as six digits. The unit and
                // department are written as both old and new because only hospitals change; type
                // "D" and flag "1" are fixed for this kind of change.
                dtPsnChg.Rows.Add(new object[] { OperatorInfo.OperatorId, DateTime.Now.ToString("yyyyMM"), "D", "", corpSN, deptId, corpSN, deptId, "1" });

                //变更明细：每个改变的定点医疗机构一行
                DataTable dtDetail = ControlCommon.makeDataTable(new string[] { "TABLENAME", "FIELDNAME", "OLDVALUE", "OLDDISPLAYVALUE", "NEWVALUE", "NEWDISPLAYVALUE" });
                dtDetail.TableName = "PsnChgDetail";
                DataTable dtHospital = ControlCommon.makeDataTable(new string[] { "PSNSN", "HOSP_1", "HOSP_2", "HOSP_3", "HOSP_4", "HOSP_5" });
                dtHospital.TableName = "AppointedHospital";
                DataRow drHospital = dtHospital.NewRow();
                drHospital["PSNSN"] = Convert.ToString(grdPerson[row, "PSNSN"]);
                // Slot 5 has no combo, so its current code is carried over unchanged from the
                // grid.
                drHospital["HOSP_5"] = Convert.ToString(grdPerson[row, "HOSP_5_CODE"]);
                C1Combo[] cmbs = HospitalCombos;
                for (int i = 0; i < cmbs.Length; i++)
                {
                    string field = "HOSP_" + (i + 1);
                    string oldValue = Convert.ToString(grdPerson[row, field + "_CODE"]);
                    // A cleared combo yields an empty string, which clears that slot when saved.
                    string newValue = cmbs[i].SelectedIndex < 0 ? string.Empty : cmbs[i].SelectedValue.ToString();
                    drHospital[field] = newValue;
                    // Only slots whose code differs produce a detail row. For example, old
                    // HOSP_2_CODE "A" with combo 2 cleared gives a row with old value "A", the old
                    // grid name, and empty new value and name.
                    if (!oldValue.Equals(newValue))
                    {
                        dtDetail.Rows.Add(new object[] { "M_PSNAPPOINTEDHOSPITAL", field, oldValue, Convert.ToString(grdPerson[row, field + "_NAME"]),
                            newValue, cmbs[i].SelectedIndex < 0 ? string.Empty : cmbs[i].Text });
                    }
                }
                dtHospital.Rows.Add(drHospital);
                // If nothing differs, nothing is sent to the facade.
                if (dtDetail.Rows.Count == 0)
                {
                    MessageBox.Show(this, "定点医疗机构没有变更！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                dsPerson.Tables.Add(dtPsnChg);
                dsPerson.Tables.Add(dtDetail);
                dsPerson.Tables.Add(dtHospital);

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                // The change record, the detail rows and the full hospital row for this person go
                // to the facade together in one DataSet.
                bool isSuccessful = personFacade.ModifyHospital(dsPerson);
                waitWindow.Hide();
                if (!isSuccessful)
                {
                    MessageBox.Show(this, "定点医疗机构变更保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // After a successful save the grid row is updated in place, so a later save for
                // the same person compares against the saved values without another query.
                for (int i = 0; i < cmbs.Length; i++)
                {
                    grdPerson[row, "HOSP_" + (i + 1) + "_CODE"] = drHospital["HOSP_" + (i + 1)];
                    grdPerson[row, "HOSP_" + (i + 1) + "_NAME"] = cmbs[i].SelectedIndex < 0 ? string.Empty : cmbs[i].Text;
                }
                MessageBox.Show(this, "定点医疗机构变更保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
