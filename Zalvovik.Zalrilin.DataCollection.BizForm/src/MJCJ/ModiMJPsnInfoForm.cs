/*
 * Loads exempt persons matching an administrative region, subsidy item, ID number and name, shows
 * one person's stored record in the inherited input controls, and saves the edited record back.
 * Clicking Query fills the list and selects its first row. Each selection change fetches that
 * person's full record into dsPerson and enables groupBox2. Save only works after a record has
 * been loaded: it writes the controls back onto the loaded row, sends the whole DataSet to the
 * facade, and then re-runs the query. Photos are hidden here because they are changed in a
 * separate form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ
{
    /// <summary>
    /// 免缴人员个人资料修改：按行政区、补助事项、公民身份号码、姓名查询免缴人员，修改所选人员的资料并保存
    /// （录入项同免缴人员个人资料录入；照片在免缴人员个人照片修改中修改）
    /// </summary>
    public class ModiMJPsnInfoForm : InputmMJPersonInfoForm
    {
        /// <summary>
        /// 所选人员的资料（表M_PERSON_MJ，一行），保存时写回并提交
        /// </summary>
        private DataSet dsPerson;

        private GroupBox groupBox1;
        private Label label1, label2, label3, label4;
        private C1Combo cboQBUREAUS, cboQMedicalSubsidy;
        private TextBox txtQIdCard, txtQName;
        private Button cmdQuery;
        private C1FlexGrid grdPsnList;

        public ModiMJPsnInfoForm()
        {
            InitializeComponent();
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.grdPsnList = new C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnList)).BeginInit();
            this.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.cboQBUREAUS = FormLayout.AddCombo(this.groupBox1, out this.label1, "行政区", 0, 0, 250);
            this.cboQMedicalSubsidy = FormLayout.AddCombo(this.groupBox1, out this.label2, "补助事项", 2, 0);
            this.txtQIdCard = FormLayout.AddTextBox(this.groupBox1, out this.label3, "公民身份号码", 0, 1);
            this.txtQName = FormLayout.AddTextBox(this.groupBox1, out this.label4, "姓名", 1, 1);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 810, 18);

            // 
            // grdPsnList: 人员列表
            // 
            this.grdPsnList.Dock = DockStyle.Top;
            this.grdPsnList.Height = 200;
            this.grdPsnList.Name = "grdPsnList";
            this.grdPsnList.AllowEditing = false;
            this.grdPsnList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdPsnList.ColumnInfo = "7,1,0,0,0,90,Columns:0{Width:20;}\t1{Name:\"MJPSNSN\";Caption:\"人员顺序号\";Visible:False;}\t"
                + "2{Name:\"IDCARD\";Caption:\"公民身份号码\";Width:140;}\t3{Name:\"NAME\";Caption:\"姓名\";}\t4{Name:\"SexName\";Caption:\"性别\";Width:40;}\t"
                + "5{Name:\"BUREAUSName\";Caption:\"行政区\";Width:200;}\t6{Name:\"MedicalSubsidyName\";Caption:\"补助事项\";Width:160;}\t";
            this.grdPsnList.Rows.Count = 1;

            // 照片在免缴人员个人照片修改中修改
            this.picPhoto.Visible = false;
            this.btnPhoto.Visible = false;

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.ModiMJPsnInfoForm_Load);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.grdPsnList.SelChange += new EventHandler(this.grdPsnList_SelChange);

            // 
            // ModiMJPsnInfoForm
            // 
            this.ClientSize = new Size(920, 605);
            this.Controls.Add(this.grdPsnList);
            this.Controls.Add(this.groupBox1);
            this.Name = "ModiMJPsnInfoForm";
            this.Text = "免缴人员个人资料修改";
            ((System.ComponentModel.ISupportInitialize)(this.grdPsnList)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The query combos reuse the tables already bound to the input combos, so both show the
        /// same codes.
        /// </summary>
        private void ModiMJPsnInfoForm_Load(object sender, EventArgs e)
        {
            // 查询条件的行政区、补助事项与录入项用同一字典
            ControlCommon.BindingDataTableToComboBox(((DataView)cboBUREAUS.DataSource).Table, cboQBUREAUS);
            ControlCommon.BindingDataTableToComboBox(((DataView)cboMedicalSubsidy.DataSource).Table, cboQMedicalSubsidy);
            // No selection means no filter: the query then sends an empty string for that
            // criterion.
            cboQBUREAUS.SelectedIndex = -1;
            cboQMedicalSubsidy.SelectedIndex = -1;
            // Editing stays disabled until a person's record has been loaded by
            // grdPsnList_SelChange.
            groupBox2.Enabled = false;
        }

        private void cmdQuery_Click(object sender, EventArgs e)
        {
            try
            {
                MJQueryInfo qInfo = new MJQueryInfo();
                // Reading SelectedValue is skipped when nothing is selected, so an unselected
                // combo sends an empty string.
                qInfo.setBUREAUS(cboQBUREAUS.SelectedIndex < 0 ? "" : cboQBUREAUS.SelectedValue.ToString());
                qInfo.setMEDICALSUBSIDY(cboQMedicalSubsidy.SelectedIndex < 0 ? "" : cboQMedicalSubsidy.SelectedValue.ToString());
                qInfo.setIDCARD(txtQIdCard.Text.Trim());
                qInfo.setNAME(txtQName.Text.Trim());
                // The four criteria are set first, then addNewRow is called, and only then is the
                // table from getDataTable passed to the facade.
                qInfo.addNewRow();

                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataSet dsList = mjPersonFacade.QueryMJPersonModifyList(qInfo.getDataTable());
                // The list, the loaded record and the input controls are cleared before the result
                // is checked. A query with no hits therefore also drops the previous person, and
                // Save then asks for a selection.
                grdPsnList.Rows.Count = grdPsnList.Rows.Fixed;
                dsPerson = null;
                ClearDisplayData();
                groupBox2.Enabled = false;
                waitWindow.Hide();
                if (dsList == null || dsList.Tables.Count == 0 || dsList.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "没有符合条件的数据！", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ControlCommon.FillGrid(grdPsnList, dsList.Tables[0]);
                // The selection is made in code, and SelChange is then called directly so the
                // first person's details are shown at once.
                grdPsnList.Select(grdPsnList.Rows.Fixed, grdPsnList.Cols.Fixed);
                grdPsnList_SelChange(grdPsnList, EventArgs.Empty);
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
        /// 显示所选人员的资料
        /// </summary>
        private void grdPsnList_SelChange(object sender, EventArgs e)
        {
            int row = grdPsnList.Row;
            // A row below Rows.Fixed is the header or means no selection, so nothing is loaded.
            if (row < grdPsnList.Rows.Fixed)
            {
                return;
            }
            // The record is fetched again by the hidden MJPSNSN column, not taken from the list
            // row. The list shows only display names.
            dsPerson = mjPersonFacade.QueryMJPersonModifyInfo(Convert.ToString(grdPsnList[row, "MJPSNSN"]));
            ClearDisplayData();
            if (dsPerson.Tables["M_PERSON_MJ"].Rows.Count == 0)
            {
                // When the person is not found, dsPerson is set to null and editing is disabled,
                // so Save cannot act on a stale record.
                dsPerson = null;
                groupBox2.Enabled = false;
                return;
            }
            DataRow p = dsPerson.Tables["M_PERSON_MJ"].Rows[0];
            // Combos receive codes through SetCombo and dates through SetDate, so empty database
            // values become a blank selection or a blank date instead of an error.
            SetCombo(cboBUREAUS, p["BUREAUS"]);
            SetCombo(cboMedicalSubsidy, p["MedicalSubsidy"]);
            txtIdCard.Text = Convert.ToString(p["IDCARD"]);
            txtName.Text = Convert.ToString(p["NAME"]);
            SetCombo(cboSex, p["SEX"]);
            SetDate(txtBirth, p["BIRTH"]);
            SetCombo(cboNation, p["NATION"]);
            SetCombo(cboResidentType, p["RESIDENTTYPE"]);
            SetCombo(cboResidentProvince, p["ResidentProvince"]);
            SetCombo(cboResidentDistrict, p["ResidentDistrict"]);
            SetCombo(cboResident, p["Resident"]);
            txtResidentAddr.Text = Convert.ToString(p["RESIDENTADDR"]);
            txtAddress.Text = Convert.ToString(p["ADDRESS"]);
            SetCombo(cboStudentFlag, p["STUDENTFLAG"]);
            SetDate(txtTreatmentStart, p["TREATMENT_START"]);
            SetDate(txtTreatmentEnd, p["TREATMENT_END"]);
            SetCombo(cboCancelFlag, p["CANCELFLAG"]);
            SetCombo(cboBureausState, p["BUREAUSSTATE"]);
            SetCombo(cboDeductMode, p["DEDUCTMODE"]);
            txtDeductCreditCardNo.Text = Convert.ToString(p["DEDUCTCREDITCARDNO"]);
            txtKinfolksName.Text = Convert.ToString(p["KinfolksName"]);
            SetCombo(cboKinfolksRelation, p["KinfolksRelation"]);
            txtKinfolksTel.Text = Convert.ToString(p["KinfolksTel"]);
            txtKINFOLKSMOBILE.Text = Convert.ToString(p["KINFOLKSMOBILE"]);
            groupBox2.Enabled = true;
        }

        private static void SetCombo(C1Combo combo, object value)
        {
            // Convert.ToString turns both null and DBNull into "", so either case clears the
            // selection.
            if (Convert.ToString(value) == "")
            {
                combo.SelectedIndex = -1;
            }
            else
            {
                combo.SelectedValue = Convert.ToString(value);
            }
        }

        private static void SetDate(DateTimeEditControl date, object value)
        {
            if (Convert.ToString(value) == "")
            {
                // The date control is given DBNull to show an empty value when no date is stored.
                date.Value = DBNull.Value;
            }
            else
            {
                // Dates are stored as eight-digit year-month-day text. Any other format makes
                // ParseExact throw.
                date.Value = DateTime.ParseExact(Convert.ToString(value), "yyyyMMdd", CultureInfo.InvariantCulture);
            }
        }

        protected override void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                // dsPerson is non-null only while a person's record is loaded, which is set in
                // grdPsnList_SelChange.
                if (dsPerson == null)
                {
                    MessageBox.Show(this, "请先选择要修改的人员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The loaded table always has exactly one row here, because grdPsnList_SelChange
                // sets dsPerson to null when the table is empty.
                DataRow p = dsPerson.Tables["M_PERSON_MJ"].Rows[0];
                if (!CheckMJPsnData(Convert.ToString(p["MJPSNSN"])))
                {
                    return;
                }
                // WritePerson runs only after CheckMJPsnData has accepted the input, so a rejected
                // check leaves the loaded row unchanged.
                WritePerson(p);

                string strReturnMsg;
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                // On failure the facade's message comes back through strReturnMsg and is shown to
                // the user.
                bool blSaveSuccess = mjPersonFacade.ModifyMJPerson(dsPerson, OperatorInfo.OperatorId, out strReturnMsg);
                waitWindow.Hide();
                if (!blSaveSuccess)
                {
                    MessageBox.Show(this, "免缴人员资料修改失败，原因:" + strReturnMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                MessageBox.Show(this, "免缴人员个人资料修改保存成功,将重新查询数据。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After a successful save the list is re-queried with the same criteria. This
                // reloads the grid and selects its first row, not the row that was just edited.
                cmdQuery_Click(cmdQuery, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The wait window is hidden on every path, including early returns, and the cursor
                // is reset.
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
