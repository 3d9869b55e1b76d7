/*
 * Enters one exempt person's district, subsidy category, personal details, treatment period,
 * relative contacts and optional photo, and saves them as a new record through MJPersonFacade.
 * Load fills every combo from one dictionary request and clears the fields, and choosing a
 * district narrows the subsidy combo to the categories BureausMedicalSubsidy lists for it. Save
 * runs CheckMJPsnData and builds a one-row MJPersonInfo table whose status columns are set before
 * WritePerson copies the field values in. It clears the form after a successful add. The
 * validation, copying and clearing members are protected and cmdSave_Click is virtual, so a
 * derived form can reuse them and replace the save.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ
{
    /// <summary>
    /// 免缴人员个人资料录入：录入免缴人员的行政区、补助事项、个人基本信息、享受待遇期间、亲属联系信息及电子照片并保存
    /// （免缴人员个人资料修改窗体沿用本窗体的录入项）
    /// </summary>
    public class InputmMJPersonInfoForm : Form
    {
        #region 字段定义
        protected MJPersonFacade mjPersonFacade = new MJPersonFacade();
        protected WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// 选择的照片文件内容（未选择时为null）
        /// </summary>
        private byte[] photoData;

        private System.ComponentModel.IContainer components = null;
        protected GroupBox groupBox2;
        private Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12,
            label13, label14, label15, label16, label17, label18, label19, label20, label21, label22, label23, label24;
        protected C1Combo cboBUREAUS, cboMedicalSubsidy, cboSex, cboNation, cboResidentType, cboResidentProvince, cboResidentDistrict,
            cboResident, cboStudentFlag, cboCancelFlag, cboBureausState, cboDeductMode, cboKinfolksRelation;
        protected TextBox txtIdCard, txtName, txtResidentAddr, txtAddress, txtDeductCreditCardNo, txtKinfolksName, txtKinfolksTel, txtKINFOLKSMOBILE;
        protected DateTimeEditControl txtBirth, txtTreatmentStart, txtTreatmentEnd;
        protected PictureBox picPhoto;
        protected Button btnPhoto, cmdSave, cmdExit;
        #endregion

        public InputmMJPersonInfoForm()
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
            this.groupBox2 = new GroupBox();
            this.txtBirth = new DateTimeEditControl();
            this.txtTreatmentStart = new DateTimeEditControl();
            this.txtTreatmentEnd = new DateTimeEditControl();
            this.picPhoto = new PictureBox();
            this.SuspendLayout();

            // 
            // groupBox2: 个人基本信息
            // 
            this.groupBox2.Text = "个人基本信息";
            this.groupBox2.Dock = DockStyle.Fill;
            this.cboBUREAUS = FormLayout.AddCombo(this.groupBox2, out this.label1, "行政区", 0, 0, 250);
            this.cboMedicalSubsidy = FormLayout.AddCombo(this.groupBox2, out this.label2, "医疗财政补助类别", 2, 0);
            this.txtIdCard = FormLayout.AddTextBox(this.groupBox2, out this.label3, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox2, out this.label4, "姓名", 1, 1);
            this.cboSex = FormLayout.AddCombo(this.groupBox2, out this.label5, "性别", 2, 1);
            this.txtBirth.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox2, out this.label6, "出生日期", this.txtBirth, 0, 2);
            this.cboNation = FormLayout.AddCombo(this.groupBox2, out this.label7, "民族", 1, 2);
            this.cboResidentType = FormLayout.AddCombo(this.groupBox2, out this.label8, "户口性质", 2, 2);
            this.cboResidentProvince = FormLayout.AddCombo(this.groupBox2, out this.label9, "户籍所在地", 0, 3);
            this.cboResidentDistrict = FormLayout.AddCombo(this.groupBox2, out this.label10, "户口所在区县", 1, 3);
            this.cboResident = FormLayout.AddCombo(this.groupBox2, out this.label11, "户口所在街道", 2, 3);
            this.txtResidentAddr = FormLayout.AddTextBox(this.groupBox2, out this.label12, "户口所在地地址", 0, 4);
            this.txtAddress = FormLayout.AddTextBox(this.groupBox2, out this.label13, "现居住地地址", 1, 4);
            this.cboStudentFlag = FormLayout.AddCombo(this.groupBox2, out this.label14, "学生标识", 2, 4);
            this.txtTreatmentStart.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox2, out this.label15, "享受待遇开始日期", this.txtTreatmentStart, 0, 5);
            this.txtTreatmentEnd.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox2, out this.label16, "享受待遇终止日期", this.txtTreatmentEnd, 1, 5);
            this.cboCancelFlag = FormLayout.AddCombo(this.groupBox2, out this.label17, "注销标识", 2, 5);
            this.cboBureausState = FormLayout.AddCombo(this.groupBox2, out this.label18, "委办局状态", 0, 6);
            this.cboDeductMode = FormLayout.AddCombo(this.groupBox2, out this.label19, "扣款方式", 1, 6);
            this.txtDeductCreditCardNo = FormLayout.AddTextBox(this.groupBox2, out this.label20, "扣款卡号", 2, 6);
            this.txtKinfolksName = FormLayout.AddTextBox(this.groupBox2, out this.label21, "亲属姓名", 0, 7);
            this.cboKinfolksRelation = FormLayout.AddCombo(this.groupBox2, out this.label22, "与参保人关系", 1, 7);
            this.txtKinfolksTel = FormLayout.AddTextBox(this.groupBox2, out this.label23, "亲属电话", 2, 7);
            this.txtKINFOLKSMOBILE = FormLayout.AddTextBox(this.groupBox2, out this.label24, "参保人或亲属手机", 0, 8);
            this.picPhoto.BorderStyle = BorderStyle.FixedSingle;
            this.picPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPhoto.Location = new Point(810, 20);
            this.picPhoto.Size = new Size(90, 110);
            this.groupBox2.Controls.Add(this.picPhoto);
            this.btnPhoto = FormLayout.AddButton(this.groupBox2, "照片...", 810, 135);
            this.cmdSave = FormLayout.AddButton(this.groupBox2, "保存[&S]", 710, 20 + 8 * 30);
            this.cmdExit = FormLayout.AddButton(this.groupBox2, "退出[&X]", 810, 20 + 8 * 30);

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.InputmMJPersonInfoForm_Load);
            this.btnPhoto.Click += new EventHandler(this.btnPhoto_Click);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.cboBUREAUS.SelectedValueChanged += new EventHandler(this.cboBUREAUS_SelectedValueChanged);

            // 
            // InputmMJPersonInfoForm
            // 
            this.ClientSize = new Size(920, 320);
            this.Controls.Add(this.groupBox2);
            this.Name = "InputmMJPersonInfoForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "免缴人员个人资料录入";
            this.ResumeLayout(false);
        }
        #endregion

        private void InputmMJPersonInfoForm_Load(object sender, EventArgs e)
        {
            // The wait window is shown before the try, so the finally hides it whether the
            // dictionary load succeeds or throws.
            waitWindow.Show("正在初始化窗体......");
            try
            {
                // 字典与免缴人员查询所关联的代码表一致（扣款方式取d_paymode）
                DataSet ds = new PersonFacade().GetDictionaryExtension("D_BUREAUS,D_MedicalSubsidy,D_Sex,D_Nation,D_ResidentType,D_ResidentProvince," +
                    "D_ResidentDistrict,D_Resident,D_STUDENTFLAG,D_CANCELFLAG,D_BUREAUSSTATE,d_paymode,D_Relation");
                // Each table name used here must match one in the request string, because a name
                // missing from the DataSet gives a null table to the binding call.
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_BUREAUS"], cboBUREAUS);
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_MedicalSubsidy"], cboMedicalSubsidy);
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_Sex"], cboSex);
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_Nation"], cboNation);
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_ResidentType"], cboResidentType);
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_ResidentProvince"], cboResidentProvince);
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_ResidentDistrict"], cboResidentDistrict);
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_Resident"], cboResident);
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_STUDENTFLAG"], cboStudentFlag);
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_CANCELFLAG"], cboCancelFlag);
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_BUREAUSSTATE"], cboBureausState);
                ControlCommon.BindingDataTableToComboBox(ds.Tables["d_paymode"], cboDeductMode);
                ControlCommon.BindingDataTableToComboBox(ds.Tables["D_Relation"], cboKinfolksRelation);
                // Clearing runs after binding so that the default nation and residence type codes
                // exist in their combos when they are set.
                ClearDisplayData();
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, "初始化界面时发生异常错误！\r\n" + ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
            }
        }

        /// <summary>
        /// 清空录入项，民族、户口性质取默认值
        /// </summary>
        /// <summary>
        /// 医疗财政补助类别只列所选行政区可报盘的类别（同免缴人员个人信息报盘）
        /// </summary>
        private void cboBUREAUS_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no district, the filter CODE IS NULL keeps only rows whose code is null.
            // Otherwise the returned codes are quoted and joined, so {"A","B"} gives CODE IN
            // ('A','B'). The cast needs the combo's DataSource to be a DataView, which the binding
            // in Load must provide.
            string[] subsidies = cboBUREAUS.SelectedIndex < 0 ? null : BureausMedicalSubsidy.getMeidicalSubsidyByBUREAUS(cboBUREAUS.SelectedValue.ToString());
            ((DataView)cboMedicalSubsidy.DataSource).RowFilter = subsidies == null ? "CODE IS NULL" : "CODE IN ('" + string.Join("','", subsidies) + "')";
        }

        protected void ClearDisplayData()
        {
            // ClearForm empties the inputs of groupBox2 first. Nation and residence type are then
            // set back to codes 01 and 1, and the stored photo bytes are dropped together with the
            // preview so an earlier photo is not saved with the next person.
            ControlCommon.ClearForm(groupBox2);
            cboNation.SelectedValue = "01";
            cboResidentType.SelectedValue = "1";
            photoData = null;
            picPhoto.Image = null;
        }

        #region 验证函数
        /// <summary>
        /// 检查免缴人员信息
        /// </summary>
        /// <param name="mjPsnSN">修改时为人员本人的流水号（查重时排除本人），录入时为空串</param>
        protected bool CheckMJPsnData(string mjPsnSN)
        {
            // The checks run top to bottom and stop at the first failure, showing a message and
            // focusing the field at fault; only district, subsidy category, ID number, name, sex
            // and birth date are required.
            if (cboBUREAUS.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择行政区！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboBUREAUS.Focus();
                return false;
            }
            if (cboMedicalSubsidy.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择医疗财政补助类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboMedicalSubsidy.Focus();
                return false;
            }
            string idCard18;
            string sMessage;
            // Only numbers of exactly 18 characters reach VerifyIdCardNo, which also returns a
            // message explaining any failure.
            if (txtIdCard.Text.Trim().Length != 18)
            {
                MessageBox.Show(this, "公民身份号码为18位，请重新录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtIdCard);
                return false;
            }
            if (!DataVerify.VerifyIdCardNo(txtIdCard.Text.Trim(), out idCard18, out sMessage))
            {
                MessageBox.Show(this, "公民身份号码校验错误！\n\r" + sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtIdCard);
                return false;
            }
            string name;
            // The duplicate check uses the trimmed, upper-cased number, the same form that
            // WritePerson saves, so lower-case letters still match a stored record.
            if (mjPersonFacade.CheckCard(txtIdCard.Text.Trim().ToUpper(), mjPsnSN, out name))
            {
                MessageBox.Show(this, "此公民身份号码与免缴人员" + name + "的公民身份号码相同！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtIdCard);
                return false;
            }
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                MessageBox.Show(this, "请录入姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtName);
                return false;
            }
            // A result of 1 from StringLengthVerify means the name exceeds 50 length units; the
            // message counts one Chinese character as two.
            if (DataVerify.StringLengthVerify(txtName.Text, 50) == 1)
            {
                MessageBox.Show(this, "姓名超长，最大长度为50位（25个汉字）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtName);
                return false;
            }
            if (cboSex.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择性别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboSex.Focus();
                return false;
            }
            if (txtBirth.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入出生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtBirth.Focus();
                return false;
            }
            // The dates are compared as text, which orders correctly as long as both controls show
            // the fixed-width year-month-day text that DateValue strips dashes from. The check
            // applies only when both dates are filled.
            if (!txtTreatmentStart.ValueIsDbNull && !txtTreatmentEnd.ValueIsDbNull && string.Compare(txtTreatmentStart.Text, txtTreatmentEnd.Text) > 0)
            {
                MessageBox.Show(this, "享受待遇开始日期大于享受待遇终止日期，请重新录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtTreatmentStart.Focus();
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 把录入项写入人员数据行（列名同M_PERSON_MJ；日期为yyyyMMdd，未录入的项为空）
        /// </summary>
        protected void WritePerson(DataRow row)
        {
            // Each column receives either a string or DBNull.Value, so unset combos and dates stay
            // null in the saved row, while empty text boxes are stored as empty strings.
            row["BUREAUS"] = ComboValue(cboBUREAUS);
            row["MedicalSubsidy"] = ComboValue(cboMedicalSubsidy);
            row["IDCARD"] = txtIdCard.Text.Trim().ToUpper();
            row["NAME"] = txtName.Text.Trim();
            row["SEX"] = ComboValue(cboSex);
            row["BIRTH"] = DateValue(txtBirth);
            row["NATION"] = ComboValue(cboNation);
            row["RESIDENTTYPE"] = ComboValue(cboResidentType);
            row["ResidentProvince"] = ComboValue(cboResidentProvince);
            row["ResidentDistrict"] = ComboValue(cboResidentDistrict);
            row["Resident"] = ComboValue(cboResident);
            row["RESIDENTADDR"] = txtResidentAddr.Text.Trim();
            row["ADDRESS"] = txtAddress.Text.Trim();
            row["STUDENTFLAG"] = ComboValue(cboStudentFlag);
            row["TREATMENT_START"] = DateValue(txtTreatmentStart);
            row["TREATMENT_END"] = DateValue(txtTreatmentEnd);
            row["CANCELFLAG"] = ComboValue(cboCancelFlag);
            row["BUREAUSSTATE"] = ComboValue(cboBureausState);
            row["DEDUCTMODE"] = ComboValue(cboDeductMode);
            row["DEDUCTCREDITCARDNO"] = txtDeductCreditCardNo.Text.Trim();
            row["KinfolksName"] = txtKinfolksName.Text.Trim();
            row["KinfolksRelation"] = ComboValue(cboKinfolksRelation);
            row["KinfolksTel"] = txtKinfolksTel.Text.Trim();
            row["KINFOLKSMOBILE"] = txtKINFOLKSMOBILE.Text.Trim();
        }

        private static object ComboValue(C1Combo combo)
        {
            // Index -1 means nothing is chosen and yields DBNull.Value; otherwise the selected
            // code is stored as text.
            return combo.SelectedIndex < 0 ? (object)DBNull.Value : combo.SelectedValue.ToString();
        }

        private static object DateValue(DateTimeEditControl date)
        {
            // Removing the dashes turns yyyy-MM-dd text into yyyyMMdd, the format named in the
            // summary of WritePerson.
            return date.ValueIsDbNull ? (object)DBNull.Value : date.Text.Replace("-", "");
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.RestoreDirectory = true;
            // The dialog offers only .jpg files, and LoadPhoto still checks the content.
            openFileDialog.Filter = "图像文件*.jpg|*.jpg";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadPhoto(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// 读入照片文件（规格与免缴人员照片修改相同）
        /// </summary>
        private void LoadPhoto(string fileName)
        {
            try
            {
                // photoData is cleared first, so a rejected or unreadable file leaves no photo to
                // save even if one was accepted earlier, while the preview keeps showing that
                // earlier image.
                photoData = null;
                byte[] data = File.ReadAllBytes(fileName);
                Image image = Image.FromStream(new MemoryStream(data));
                // The file must decode as an image exactly 358 pixels wide and 441 high, and be
                // 9216 to 20480 bytes long, that is 9 × 1024 to 20 × 1024 bytes. A 15000-byte
                // image of 358 × 441 passes, and a 21000-byte one is rejected.
                if (image.Height != 441 || image.Width != 358 || data.Length < 9216 || data.Length > 20480)
                {
                    ControlCommon.Alert("电子照片应为白底1寸照片，jpg格式；宽度：358像素，高度：441像素；文件不小于9KB，不大于20KB。", this.btnPhoto);
                }
                else
                {
                    picPhoto.Image = image;
                    photoData = data;
                }
            }
            catch (Exception)
            {
                // Any read or decode failure lands here, for example a file that is not an image.
                ControlCommon.Alert("请选择合法照片！", this.btnPhoto);
            }
        }

        protected virtual void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckMJPsnData(string.Empty))
                {
                    return;
                }
                MJPersonInfo pInfo = new MJPersonInfo();
                pInfo.setSTATUS("1");
                // 新录入的人员为未报盘（0）
                pInfo.setEXP_STATUS("0");
                // The operator ID comes from the static OperatorInfo that LoginForm fills, so this
                // form relies on a completed login.
                pInfo.setOPERATOR(OperatorInfo.OperatorId);
                // PHOTO is left unset when no valid photo was chosen.
                if (photoData != null)
                {
                    pInfo.setPHOTO(photoData);
                }
                // addNewRow comes after the set calls and before WritePerson, which writes the
                // field values into that single row at index 0.
                pInfo.addNewRow();
                WritePerson(pInfo.getDataTable().Rows[0]);

                DataSet newDS = new DataSet();
                newDS.Tables.Add(pInfo.getDataTable());

                string strPsnSN;
                string strHandleMsg;
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                // AddPerson reports a refusal through strHandleMsg instead of throwing. A
                // non-empty message stops the save here and keeps the entered data so it can be
                // corrected.
                mjPersonFacade.AddPerson(newDS, out strPsnSN, out strHandleMsg);
                waitWindow.Hide();
                if (!string.IsNullOrEmpty(strHandleMsg))
                {
                    MessageBox.Show(this, strHandleMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                MessageBox.Show(this, "免缴人员个人资料保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After a successful save the form is cleared for the next person, and focus
                // returns to the ID number field.
                ClearDisplayData();
                txtIdCard.Focus();
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
