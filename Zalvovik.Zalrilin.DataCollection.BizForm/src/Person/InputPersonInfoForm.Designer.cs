using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Person
{
    public partial class InputPersonInfoForm
    {
        #region 字段定义
        private PersonFacade pf = new PersonFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// 所选单位，保存时取单位顺序号（及默认部门）
        /// </summary>
        private CorpInfo corpInfo;
        private DataSet dsDictionary;
        private DataSet dsHospital;
        private DataTable dtHospital;
        private DataView dvCountry = new DataView();
        private DataView dvZJLX = new DataView();
        private DataView dvHosp_1 = new DataView();
        private DataView dvHosp_2 = new DataView();
        private DataView dvHosp_3 = new DataView();
        private DataView dvHosp_4 = new DataView();
        private DataView dvFeePsnType = new DataView();
        private DataView dvMedPsnType = new DataView();
        private DataView dvSex = new DataView();
        private DataView dvResidentDistrict = new DataView();
        private DataView dvResident = new DataView();
        private DataView dvFeeMan = new DataView();
        private DataView dvFeeMethod = new DataView();
        private DataView dvKinfolksSex = new DataView();
        private DataView dvMedicalSubsidy = new DataView();
        private DataView dvLXBS = new DataView();
        // 最近一次校验通过的公民身份号码、证件号码
        private string _idCard = "";
        private string _ZJHM = "";

        private System.ComponentModel.IContainer components = null;
        private TreeViewComboBox.DropDownTreeViewForm treeViewForm;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12,
            label13, label14, label15, label16, label17, label18, label19, label20, label21, label22, label23, label24,
            label25, label26, label27, label28, label29, label30, label31, label32, label33, label34, label35, label36, label37, label38, label39, label40, label41, label42, label43, lblDept;
        private C1Combo cboCorp, cboIncreaseReason, cboJoinMethod, cboZJLX, cboCountry, cboSex, cboNation, cboResidentType,
            cboResidentProvince, cboResidentDistrict, cboResident, cboFeePsnType, cboMedPsnType, cboMedicalSubsidy, cboFeeMan,
            cboFeeMethod, cboLSBS, cboHosp_1, cboHosp_2, cboHosp_3, cboHosp_4, cboDeductMode, cboDEPUTYBANK, cboKinfolksSex,
            cboKinfolksRelation, cboKINFOLKSCARDTYPE;
        private TextBox txtZJHM, txtIdCard, txtName, txtHomePlace, txtResidentAddr, txtAddress, txtZip, txtTel,
            txtDeductCreditCardNo, txtDEPUTYBANKACCOUNT, txtKinfolksName, txtKinfolksIDCard, txtKINFOLKSMOBILE, txtKinfolksTel,
            txtKinfolksAddr, txtKinfolksZipCode;
        private C1DropDownControl cboDept;
        private DateTimeEditControl txtBirth;
        private CheckBox chkFLAG90DAY;
        private CheckBox chkCurrentYearIns;
        private PictureBox picPhoto;
        private Button btnPhoto;
        private Button cmdSave;
        #endregion

        public InputPersonInfoForm()
        {
            InitializeComponent();

            // 部门下拉为部门树，显示部门名称，值为部门编号
            treeViewForm = new TreeViewComboBox.DropDownTreeViewForm();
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
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.cboDept = new C1DropDownControl();
            this.txtBirth = new DateTimeEditControl();
            this.chkFLAG90DAY = new CheckBox();
            this.chkCurrentYearIns = new CheckBox();
            this.picPhoto = new PictureBox();
            this.SuspendLayout();

            // 
            // groupBox1: 单位
            // 
            this.groupBox1.Text = "单位信息";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 85;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label1, "单位名称", 0, 0, 250);
            this.cboDept.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox1, out this.lblDept, "部门", this.cboDept, 2, 0);
            this.cboIncreaseReason = FormLayout.AddCombo(this.groupBox1, out this.label2, "增员原因", 0, 1);
            this.cboJoinMethod = FormLayout.AddCombo(this.groupBox1, out this.label3, "参加方式", 1, 1);

            // 
            // groupBox2: 个人基本信息
            // 
            this.groupBox2.Text = "个人基本信息";
            this.groupBox2.Dock = DockStyle.Fill;
            this.cboZJLX = FormLayout.AddCombo(this.groupBox2, out this.label4, "证件类型", 0, 0);
            this.txtZJHM = FormLayout.AddTextBox(this.groupBox2, out this.label5, "证件号码", 1, 0);
            this.cboCountry = FormLayout.AddCombo(this.groupBox2, out this.label6, "国籍", 2, 0);
            this.txtIdCard = FormLayout.AddTextBox(this.groupBox2, out this.label7, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox2, out this.label8, "姓名", 1, 1);
            this.cboSex = FormLayout.AddCombo(this.groupBox2, out this.label9, "性别", 2, 1);
            this.txtBirth.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox2, out this.label10, "出生日期", this.txtBirth, 0, 2);
            this.txtHomePlace = FormLayout.AddTextBox(this.groupBox2, out this.label11, "出生地", 1, 2);
            this.cboNation = FormLayout.AddCombo(this.groupBox2, out this.label12, "民族", 2, 2);
            this.cboResidentType = FormLayout.AddCombo(this.groupBox2, out this.label13, "户口性质", 0, 3);
            this.cboResidentProvince = FormLayout.AddCombo(this.groupBox2, out this.label14, "户籍所在地", 1, 3);
            this.cboResidentDistrict = FormLayout.AddCombo(this.groupBox2, out this.label15, "户口所在区县", 2, 3);
            this.cboResident = FormLayout.AddCombo(this.groupBox2, out this.label16, "户口所在街道", 0, 4);
            this.txtResidentAddr = FormLayout.AddTextBox(this.groupBox2, out this.label17, "户口所在地地址", 1, 4);
            this.txtAddress = FormLayout.AddTextBox(this.groupBox2, out this.label18, "现居住地地址", 2, 4);
            this.txtZip = FormLayout.AddTextBox(this.groupBox2, out this.label19, "邮政编码", 0, 5);
            this.txtTel = FormLayout.AddTextBox(this.groupBox2, out this.label20, "联系电话", 1, 5);
            this.cboFeePsnType = FormLayout.AddCombo(this.groupBox2, out this.label21, "缴费人员类别", 2, 5);
            this.cboMedPsnType = FormLayout.AddCombo(this.groupBox2, out this.label22, "医疗参保人员类别", 0, 6);
            this.cboMedicalSubsidy = FormLayout.AddCombo(this.groupBox2, out this.label23, "医疗财政补助类别", 1, 6);
            this.cboLSBS = FormLayout.AddCombo(this.groupBox2, out this.label24, "零散参保人员标识", 2, 6);
            this.cboFeeMan = FormLayout.AddCombo(this.groupBox2, out this.label25, "缴费人", 0, 7);
            this.cboFeeMethod = FormLayout.AddCombo(this.groupBox2, out this.label26, "缴费方式", 1, 7);
            this.cboDeductMode = FormLayout.AddCombo(this.groupBox2, out this.label27, "扣款方式", 2, 7);
            this.txtDeductCreditCardNo = FormLayout.AddTextBox(this.groupBox2, out this.label28, "扣款卡号", 0, 8);
            this.cboDEPUTYBANK = FormLayout.AddCombo(this.groupBox2, out this.label29, "委托代发银行", 1, 8);
            this.txtDEPUTYBANKACCOUNT = FormLayout.AddTextBox(this.groupBox2, out this.label30, "委托代发银行账号", 2, 8);
            this.cboHosp_1 = FormLayout.AddCombo(this.groupBox2, out this.label31, "定点医疗机构1", 0, 9);
            this.cboHosp_2 = FormLayout.AddCombo(this.groupBox2, out this.label32, "定点医疗机构2", 1, 9);
            this.cboHosp_3 = FormLayout.AddCombo(this.groupBox2, out this.label33, "定点医疗机构3", 2, 9);
            this.cboHosp_4 = FormLayout.AddCombo(this.groupBox2, out this.label34, "定点医疗机构4", 0, 10);
            this.txtKINFOLKSMOBILE = FormLayout.AddTextBox(this.groupBox2, out this.label35, "参保人或亲属手机", 1, 10);
            this.txtKinfolksName = FormLayout.AddTextBox(this.groupBox2, out this.label36, "亲属姓名", 0, 11);
            this.cboKinfolksSex = FormLayout.AddCombo(this.groupBox2, out this.label37, "亲属性别", 1, 11);
            this.cboKinfolksRelation = FormLayout.AddCombo(this.groupBox2, out this.label38, "与参保人关系", 2, 11);
            this.cboKINFOLKSCARDTYPE = FormLayout.AddCombo(this.groupBox2, out this.label39, "亲属证件类型", 0, 12);
            this.txtKinfolksIDCard = FormLayout.AddTextBox(this.groupBox2, out this.label40, "亲属证件号码", 1, 12);
            this.txtKinfolksTel = FormLayout.AddTextBox(this.groupBox2, out this.label41, "亲属电话", 2, 12);
            this.txtKinfolksAddr = FormLayout.AddTextBox(this.groupBox2, out this.label42, "亲属地址", 0, 13);
            this.txtKinfolksZipCode = FormLayout.AddTextBox(this.groupBox2, out this.label43, "亲属邮政编码", 1, 13);
            this.chkFLAG90DAY.Text = "入院未满90天";
            this.chkFLAG90DAY.AutoSize = true;
            this.chkFLAG90DAY.Location = new Point(10, 20 + 14 * 30);
            this.chkCurrentYearIns.Text = "当年参保";
            this.chkCurrentYearIns.AutoSize = true;
            this.chkCurrentYearIns.Location = new Point(270, 20 + 14 * 30);
            this.picPhoto.BorderStyle = BorderStyle.FixedSingle;
            this.picPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPhoto.Location = new Point(810, 20);
            this.picPhoto.Size = new Size(90, 110);
            this.groupBox2.Controls.Add(this.chkFLAG90DAY);
            this.groupBox2.Controls.Add(this.chkCurrentYearIns);
            this.groupBox2.Controls.Add(this.picPhoto);
            this.btnPhoto = FormLayout.AddButton(this.groupBox2, "照片...", 810, 135);
            this.cmdSave = FormLayout.AddButton(this.groupBox2, "保存[&S]", 810, 20 + 15 * 30);

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.InputPersonInfoForm_Load);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.btnPhoto.Click += new EventHandler(this.btnPhoto_Click);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboFeePsnType.SelectedValueChanged += new EventHandler(this.cboFeePsnType_SelectedValueChanged);
            this.cboLSBS.SelectedValueChanged += new EventHandler(this.cboLSBS_SelectedValueChanged);
            this.chkFLAG90DAY.CheckedChanged += new EventHandler(this.chkFLAG90DAY_CheckedChanged);
            this.cboZJLX.SelectedValueChanged += new EventHandler(this.cboZJLX_SelectedValueChanged);
            this.txtZJHM.Leave += new EventHandler(this.txtZJHM_Leave);
            this.cboCountry.SelectedValueChanged += new EventHandler(this.cboCountry_SelectedValueChanged);
            this.txtBirth.TextChanged += new EventHandler(this.txtBirth_TextChanged);
            this.cboSex.SelectedValueChanged += new EventHandler(this.cboSex_SelectedValueChanged);

            // 
            // InputPersonInfoForm
            // 
            this.ClientSize = new Size(920, 620);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "InputPersonInfoForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "个人资料录入";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
