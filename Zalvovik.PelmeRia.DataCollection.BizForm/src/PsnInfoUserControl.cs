/*
 * Builds a two-column person-information entry panel in code, exposes each field as a string
 * property, fills its combo boxes from DataSets the caller supplies, and validates the entries.
 * InitializeComponent calls AddField once per field, and AddField uses the shared fieldCount
 * counter for both position and tab order, so the order of those calls decides the layout. Callers
 * assign DataSource_Dictionary and DataSource_Hospital before calling the two Bind methods, which
 * read them directly. CheckData stops at the first failing rule, shows a message, focuses that
 * field and returns false.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    /// <summary>
    /// 人员基本信息控件（人员信息修改界面使用）
    /// </summary>
    public class PsnInfoUserControl : UserControl
    {
        private C1TextBox txtIdCard, txtName, txtBirth, txtResidentAddr, txtResidentZip, txtAddress, txtZip, txtSpeId, txtTel, txtCellPhone, txtLinkMan, txtLinkManTel, txtDeputyBankAccount;
        private C1Combo cboSex, cboNation, cboCountry, cboMedPsnType, cboResident, cboStreet, cboSpeCode, cboDeputyBank, cboHosp1, cboHosp2, cboHosp3, cboHosp4, cboHosp5;
        /// <summary>
        /// Number of fields placed so far; AddField reads it to choose a grid slot and then
        /// increments it, so the nth call lands in slot n.
        /// </summary>
        private int fieldCount;

        public PsnInfoUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The sequence of AddField calls below is the on-screen order: fields fill left then
        /// right, row by row, and tab through in the same order.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtIdCard = this.AddField(new C1TextBox(), "txtIdCard", "公民身份号码");
            this.txtName = this.AddField(new C1TextBox(), "txtName", "姓名");
            this.cboCountry = this.AddField(new C1Combo(), "cboCountry", "国籍");
            this.txtBirth = this.AddField(new C1TextBox(), "txtBirth", "出生日期");
            this.cboSex = this.AddField(new C1Combo(), "cboSex", "性别");
            this.cboNation = this.AddField(new C1Combo(), "cboNation", "民族");
            this.cboMedPsnType = this.AddField(new C1Combo(), "cboMedPsnType", "医疗人员类别");
            this.cboResident = this.AddField(new C1Combo(), "cboResident", "户口性质");
            this.txtResidentAddr = this.AddField(new C1TextBox(), "txtResidentAddr", "户口所在地");
            this.txtResidentZip = this.AddField(new C1TextBox(), "txtResidentZip", "户口所在地邮编");
            this.txtAddress = this.AddField(new C1TextBox(), "txtAddress", "居住地址");
            this.txtZip = this.AddField(new C1TextBox(), "txtZip", "居住地邮编");
            this.cboStreet = this.AddField(new C1Combo(), "cboStreet", "社会化管理街道");
            this.cboSpeCode = this.AddField(new C1Combo(), "cboSpeCode", "特殊人员类别");
            this.txtSpeId = this.AddField(new C1TextBox(), "txtSpeId", "特殊人员证号");
            this.txtTel = this.AddField(new C1TextBox(), "txtTel", "联系电话");
            this.txtCellPhone = this.AddField(new C1TextBox(), "txtCellPhone", "手机");
            this.txtLinkMan = this.AddField(new C1TextBox(), "txtLinkMan", "联系人");
            this.txtLinkManTel = this.AddField(new C1TextBox(), "txtLinkManTel", "联系人电话");
            this.cboDeputyBank = this.AddField(new C1Combo(), "cboDeputyBank", "代发银行");
            this.txtDeputyBankAccount = this.AddField(new C1TextBox(), "txtDeputyBankAccount", "代发银行账号");
            this.cboHosp1 = this.AddField(new C1Combo(), "cboHosp1", "定点医院1");
            this.cboHosp2 = this.AddField(new C1Combo(), "cboHosp2", "定点医院2");
            this.cboHosp3 = this.AddField(new C1Combo(), "cboHosp3", "定点医院3");
            this.cboHosp4 = this.AddField(new C1Combo(), "cboHosp4", "定点医院4");
            this.cboHosp5 = this.AddField(new C1Combo(), "cboHosp5", "定点医院5");
            this.Name = "PsnInfoUserControl";
            this.Size = new Size(754, 517);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 按两列依次摆放标签和输入控件
        /// </summary>
        private T AddField<T>(T control, string name, string caption) where T : Control
        {
            // Even counts go to the left column and odd counts to the right column, two fields per
            // 30-pixel row; e.g. count 0 gives (0,12), 1 gives (370,12), 4 gives (0,72), and the
            // 26th field (count 25) gives (370,372).
            int left = (this.fieldCount % 2) * 370, top = 12 + (this.fieldCount / 2) * 30;
            Label label = new Label();
            label.Text = caption;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Location = new Point(left, top);
            label.Size = new Size(110, 21);
            control.Name = name;
            // The control starts 5 pixels past the 110-wide label, so a right-column control spans
            // 485 to 725, inside the 754-pixel width.
            control.Location = new Point(left + 115, top);
            control.Size = new Size(240, 21);
            // Post-increment gives this control the current count as TabIndex and moves the
            // counter on for the next call; labels keep their default tab index.
            control.TabIndex = this.fieldCount++;
            this.Controls.Add(label);
            this.Controls.Add(control);
            return control;
        }

        #region 属性
        /// <summary>
        /// Text getters trim surrounding whitespace while setters store the value as given, so a
        /// value read back can differ from the one set.
        /// </summary>
        public string IDCARD { get { return this.txtIdCard.Text.Trim(); } set { this.txtIdCard.Text = value; } }
        public string NAME { get { return this.txtName.Text.Trim(); } set { this.txtName.Text = value; } }
        public string BIRTH { get { return this.txtBirth.Text.Trim(); } set { this.txtBirth.Text = value; } }
        public string RESIDENTADDR { get { return this.txtResidentAddr.Text.Trim(); } set { this.txtResidentAddr.Text = value; } }
        public string RESIDENTZIP { get { return this.txtResidentZip.Text.Trim(); } set { this.txtResidentZip.Text = value; } }
        public string ADDRESS { get { return this.txtAddress.Text.Trim(); } set { this.txtAddress.Text = value; } }
        public string ZIP { get { return this.txtZip.Text.Trim(); } set { this.txtZip.Text = value; } }
        public string SPEID { get { return this.txtSpeId.Text.Trim(); } set { this.txtSpeId.Text = value; } }
        public string TEL { get { return this.txtTel.Text.Trim(); } set { this.txtTel.Text = value; } }
        public string CELLPHONE { get { return this.txtCellPhone.Text.Trim(); } set { this.txtCellPhone.Text = value; } }
        public string LINKMAN { get { return this.txtLinkMan.Text.Trim(); } set { this.txtLinkMan.Text = value; } }
        public string LINKMANTEL { get { return this.txtLinkManTel.Text.Trim(); } set { this.txtLinkManTel.Text = value; } }
        public string DEPUTYBANKACCOUNT { get { return this.txtDeputyBankAccount.Text.Trim(); } set { this.txtDeputyBankAccount.Text = value; } }
        /// <summary>
        /// Combo getters convert SelectedValue to a string, giving an empty string when nothing is
        /// selected; CheckData relies on that for SEX.
        /// </summary>
        public string SEX { get { return Convert.ToString(this.cboSex.SelectedValue); } set { this.cboSex.SelectedValue = value; } }
        public string NATION { get { return Convert.ToString(this.cboNation.SelectedValue); } set { this.cboNation.SelectedValue = value; } }
        public string COUNTRY { get { return Convert.ToString(this.cboCountry.SelectedValue); } set { this.cboCountry.SelectedValue = value; } }
        public string MEDPSNTYPE { get { return Convert.ToString(this.cboMedPsnType.SelectedValue); } set { this.cboMedPsnType.SelectedValue = value; } }
        public string RESIDENT { get { return Convert.ToString(this.cboResident.SelectedValue); } set { this.cboResident.SelectedValue = value; } }
        public string SOCIALIZED_STREET { get { return Convert.ToString(this.cboStreet.SelectedValue); } set { this.cboStreet.SelectedValue = value; } }
        public string SPECODE { get { return Convert.ToString(this.cboSpeCode.SelectedValue); } set { this.cboSpeCode.SelectedValue = value; } }
        public string DEPUTYBANK { get { return Convert.ToString(this.cboDeputyBank.SelectedValue); } set { this.cboDeputyBank.SelectedValue = value; } }
        public string HOSP1 { get { return Convert.ToString(this.cboHosp1.SelectedValue); } set { this.cboHosp1.SelectedValue = value; } }
        public string HOSP2 { get { return Convert.ToString(this.cboHosp2.SelectedValue); } set { this.cboHosp2.SelectedValue = value; } }
        public string HOSP3 { get { return Convert.ToString(this.cboHosp3.SelectedValue); } set { this.cboHosp3.SelectedValue = value; } }
        public string HOSP4 { get { return Convert.ToString(this.cboHosp4.SelectedValue); } set { this.cboHosp4.SelectedValue = value; } }
        public string HOSP5 { get { return Convert.ToString(this.cboHosp5.SelectedValue); } set { this.cboHosp5.SelectedValue = value; } }

        /// <summary>
        /// 字典数据集（D_SEX、D_NATION、D_COUNTRY、D_MEDPSNTYPE、D_PSNSPECIAL、D_RESIDENT、D_STREET、D_DEPUTYBANK）
        /// </summary>
        public DataSet DataSource_Dictionary { get; set; }

        /// <summary>
        /// 定点医院数据集（MI_CODE、NAME）
        /// </summary>
        public DataSet DataSource_Hospital { get; set; }
        #endregion

        /// <summary>
        /// 绑定字典下拉框
        /// </summary>
        public void BindDropDownListControl()
        {
            // Each of the eight tables is looked up by name, so DataSource_Dictionary must be set
            // and contain every one of them before this call.
            DataTableCollection tables = this.DataSource_Dictionary.Tables;
            ControlCommon.BindingDataTableToComboBox(tables["D_SEX"], this.cboSex);
            ControlCommon.BindingDataTableToComboBox(tables["D_NATION"], this.cboNation);
            ControlCommon.BindingDataTableToComboBox(tables["D_COUNTRY"], this.cboCountry);
            ControlCommon.BindingDataTableToComboBox(tables["D_MEDPSNTYPE"], this.cboMedPsnType);
            ControlCommon.BindingDataTableToComboBox(tables["D_PSNSPECIAL"], this.cboSpeCode);
            ControlCommon.BindingDataTableToComboBox(tables["D_RESIDENT"], this.cboResident);
            ControlCommon.BindingDataTableToComboBox(tables["D_STREET"], this.cboStreet);
            ControlCommon.BindingDataTableToComboBox(tables["D_DEPUTYBANK"], this.cboDeputyBank);
        }

        /// <summary>
        /// 绑定定点医院下拉框
        /// </summary>
        public void BindDropDownListHosp()
        {
            // All five hospital combos share the first table of DataSource_Hospital, so each one
            // offers the same list and HOSP1 through HOSP5 return the selected value.
            foreach (C1Combo cbo in new C1Combo[] { this.cboHosp1, this.cboHosp2, this.cboHosp3, this.cboHosp4, this.cboHosp5 })
            {
                // The NAME and MI_CODE column names are passed explicitly, because this table is
                // not a dictionary table like those in BindDropDownListControl.
                ControlCommon.BindingDataTableToComboBox(this.DataSource_Hospital.Tables[0], cbo, "NAME", "MI_CODE");
            }
        }

        /// <summary>
        /// 设置只读
        /// </summary>
        public void SetReadOnly(bool readOnly)
        {
            // Passes this whole control, so the setting reaches every field rather than a chosen
            // one.
            ControlCommon.SetReadOnly(this, readOnly);
        }

        /// <summary>
        /// 检查人员信息的录入是否合法
        /// </summary>
        public bool CheckData()
        {
            // Checks run in a fixed order (ID card, name, birth date, sex), and only the first
            // failure is reported.
            string sIdCardNo_18, sErrMsg;
            if (!DataVerify.VerifyIdCardNo(this.IDCARD, out sIdCardNo_18, out sErrMsg))
            {
                return this.Refuse(this.txtIdCard, sErrMsg);
            }
            if (this.NAME.Length == 0)
            {
                return this.Refuse(this.txtName, "姓名不能为空！");
            }
            // The birth date must fall between 1900-01-01 and 3000-01-01 at day precision, and the
            // returned message is prefixed with the field caption.
            if (!DataVerify.VerifyInputDate(this.BIRTH, "1900-01-01", "3000-01-01", enumDateType.day, out sErrMsg))
            {
                return this.Refuse(this.txtBirth, "出生日期" + sErrMsg);
            }
            if (this.SEX.Length == 0)
            {
                return this.Refuse(this.cboSex, "性别不能为空！");
            }
            return true;
        }

        /// <summary>
        /// Shows the message owned by this control, moves focus to the offending field and returns
        /// false, so each check can end with return Refuse(...).
        /// </summary>
        private bool Refuse(Control control, string message)
        {
            MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            control.Focus();
            return false;
        }
    }
}
