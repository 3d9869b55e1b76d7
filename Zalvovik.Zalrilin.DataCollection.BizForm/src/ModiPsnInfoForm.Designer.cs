using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    public partial class ModiPsnInfoForm
    {
        #region 窗体设计器生成的代码

        /// <summary>
        /// 创建窗体上的控件，布局并挂接事件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new SplitContainer();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.panel1 = new Panel();
            this.gridPsnList = new C1FlexGrid();
            this.grdPsnList = new C1FlexGrid();
            this.txtBirth = new DateTimeEditControl();
            this.cboDept = new C1DropDownControl();
            this.txtDEPUTYBANKACCOUNT = new C1TextBox();
            this.cboFeePsnType = new ComboBox();
            this.cboFeeMethod = new ComboBox();
            this.chkFLAG90DAY = new CheckBox();
            this.chkCurrentYearIns = new CheckBox();

            this.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();

            // 
            // groupBox1: 查询条件
            // 
            this.groupBox1.Text = "查询条件";
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Height = 80;
            this.cboCorp = FormLayout.AddCombo(this.groupBox1, out this.label4, "单位名称", 0, 0, 250);
            this.cboDept.Size = new Size(165, 21);
            FormLayout.AddField(this.groupBox1, out this.label12, "部门", this.cboDept, 1, 0);
            this.txtQueryIdCard = FormLayout.AddTextBox(this.groupBox1, out this.label61, "公民身份号码", 0, 1);
            this.txtQueryName = FormLayout.AddTextBox(this.groupBox1, out this.label62, "姓名", 1, 1);
            this.cmdQuery = FormLayout.AddButton(this.groupBox1, "查询[&Q]", 680, 18);
            this.cmdClear = FormLayout.AddButton(this.groupBox1, "清空[&C]", 680, 46);

            // 
            // splitContainer1: 左侧人员列表，右侧个人基本信息
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.SplitterDistance = 260;
            this.grdPsnList.Dock = DockStyle.Fill;
            this.grdPsnList.AllowEditing = false;
            this.grdPsnList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdPsnList.ColumnInfo = "9,1,0,0,0,85,Columns:0{Width:20;}\t1{Name:\"PsnSN\";Caption:\"个人顺序号\";Visible:False;}\t2{Name:\"Psn_Name\";Caption:\"姓名\";}\t3{Name:\"IDCard\";Caption:\"公民身份号码\";Width:130;}\t4{Name:\"CorpSN\";Caption:\"单位顺序号\";Visible:False;}\t5{Name:\"SSN\";Caption:\"社会保险登记证编码\";Visible:False;}\t6{Name:\"Corp_Name\";Caption:\"单位名称\";Visible:False;}\t7{Name:\"Dept_Id\";Caption:\"部门编号\";Visible:False;}\t8{Name:\"Dept_Name\";Caption:\"部门\";Visible:False;}\t";
            this.gridPsnList.Visible = false;
            this.splitContainer1.Panel1.Controls.Add(this.grdPsnList);
            this.splitContainer1.Panel1.Controls.Add(this.gridPsnList);

            this.panel1.Dock = DockStyle.Fill;
            this.panel1.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.panel1);

            // 
            // groupBox2: 单位信息
            // 
            this.groupBox2.Text = "单位信息";
            this.groupBox2.Location = new Point(3, 3);
            this.groupBox2.Size = new Size(800, 50);
            this.txtCorpName = FormLayout.AddTextBox(this.groupBox2, out this.label36, "单位名称", 0, 0);
            this.txtSSN = FormLayout.AddTextBox(this.groupBox2, out this.label3, "社会保险登记证编码", 1, 0);
            this.txtDept = FormLayout.AddTextBox(this.groupBox2, out this.lblCorpType, "部门", 2, 0);
            this.txtCorpName.ReadOnly = true;
            this.txtSSN.ReadOnly = true;
            this.txtDept.ReadOnly = true;
            this.panel1.Controls.Add(this.groupBox2);

            // 
            // groupBox3: 个人基本信息
            // 
            this.groupBox3.Text = "个人基本信息";
            this.groupBox3.Location = new Point(3, 56);
            this.groupBox3.Size = new Size(800, 500);
            this.cboZJLX = FormLayout.AddCombo(this.groupBox3, out this.label14, "证件类型", 0, 0);
            this.txtZJHM = FormLayout.AddTextBox(this.groupBox3, out this.label11, "证件号码", 1, 0);
            this.cboCountry = FormLayout.AddCombo(this.groupBox3, out this.label10, "国籍", 2, 0);
            this.txtIdCard = FormLayout.AddTextBox(this.groupBox3, out this.label1, "公民身份号码", 0, 1);
            this.txtName = FormLayout.AddTextBox(this.groupBox3, out this.label35, "姓名", 1, 1);
            this.cboSex = FormLayout.AddCombo(this.groupBox3, out this.lblSex, "性别", 2, 1);
            this.txtBirth.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox3, out this.lblBirth, "出生日期", this.txtBirth, 0, 2);
            this.txtHomePlace = FormLayout.AddTextBox(this.groupBox3, out this.lblHomePlace, "出生地", 1, 2);
            this.cboNation = FormLayout.AddCombo(this.groupBox3, out this.lblNation, "民族", 2, 2);
            this.cboResidentType = FormLayout.AddCombo(this.groupBox3, out this.lblResidentType, "户口性质", 0, 3);
            this.cboResidentProvince = FormLayout.AddCombo(this.groupBox3, out this.lblResidentProvince, "户籍所在地", 1, 3);
            this.cboJoinMethod = FormLayout.AddCombo(this.groupBox3, out this.label28, "参加方式", 2, 3);
            this.cboResidentDistrict = FormLayout.AddCombo(this.groupBox3, out this.lblResidentDistrict, "户口所在区县", 0, 4);
            this.cboResident = FormLayout.AddCombo(this.groupBox3, out this.lblResident, "户口所在街道", 1, 4);
            this.txtResidentAddr = FormLayout.AddTextBox(this.groupBox3, out this.label21, "户口所在地地址", 2, 4);
            this.txtAddress = FormLayout.AddTextBox(this.groupBox3, out this.lblAddress, "现居住地地址", 0, 5);
            this.txtZip = FormLayout.AddTextBox(this.groupBox3, out this.lblZip, "邮政编码", 1, 5);
            this.txtTel = FormLayout.AddTextBox(this.groupBox3, out this.lblTel, "联系电话", 2, 5);
            this.cboFeePsnType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFeePsnType.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox3, out this.lblFeePsnType, "缴费人员类别", this.cboFeePsnType, 0, 6);
            this.cboMedPsnType = FormLayout.AddCombo(this.groupBox3, out this.lblMedPsnType, "医疗参保人员类别", 1, 6);
            this.cboMedicalSubsidy = FormLayout.AddCombo(this.groupBox3, out this.label30, "医疗财政补助类别", 2, 6);
            this.cboFeeMan = FormLayout.AddCombo(this.groupBox3, out this.lblFeeMan, "缴费人", 0, 7);
            this.cboFeeMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFeeMethod.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox3, out this.lblFeeMethod, "缴费方式", this.cboFeeMethod, 1, 7);
            this.cboLSBS = FormLayout.AddCombo(this.groupBox3, out this.lblLSBS, "零散参保人员标识", 2, 7);
            this.cboHosp_1 = FormLayout.AddCombo(this.groupBox3, out this.lblHosp_1, "定点医疗机构1", 0, 8);
            this.cboHosp_2 = FormLayout.AddCombo(this.groupBox3, out this.hosp2Label, "定点医疗机构2", 1, 8);
            this.cboHosp_3 = FormLayout.AddCombo(this.groupBox3, out this.hosp3Label, "定点医疗机构3", 2, 8);
            this.cboHosp_4 = FormLayout.AddCombo(this.groupBox3, out this.label2, "定点医疗机构4", 0, 9);
            this.cboDeductMode = FormLayout.AddCombo(this.groupBox3, out this.label32, "扣款方式", 1, 9);
            this.txtDeductCreditCardNo = FormLayout.AddTextBox(this.groupBox3, out this.label5, "扣款卡号", 2, 9);
            this.cboDEPUTYBANK = FormLayout.AddCombo(this.groupBox3, out this.label40, "委托代发银行", 0, 10);
            this.txtDEPUTYBANKACCOUNT.Size = new Size(140, 21);
            FormLayout.AddField(this.groupBox3, out this.label42, "委托代发银行账号", this.txtDEPUTYBANKACCOUNT, 1, 10);
            this.txtKinfolksName = FormLayout.AddTextBox(this.groupBox3, out this.label15, "亲属姓名", 0, 11);
            this.cboKinfolksSex = FormLayout.AddCombo(this.groupBox3, out this.label16, "亲属性别", 1, 11);
            this.cboKinfolksRelation = FormLayout.AddCombo(this.groupBox3, out this.label17, "与参保人关系", 2, 11);
            this.cboKINFOLKSCARDTYPE = FormLayout.AddCombo(this.groupBox3, out this.label6, "亲属证件类型", 0, 12);
            this.txtKinfolksIDCard = FormLayout.AddTextBox(this.groupBox3, out this.label13, "亲属证件号码", 1, 12);
            this.txtKINFOLKSMOBILE = FormLayout.AddTextBox(this.groupBox3, out this.label8, "参保人或亲属手机", 2, 12);
            this.txtKinfolksTel = FormLayout.AddTextBox(this.groupBox3, out this.label7, "亲属电话", 0, 13);
            this.txtKinfolksAddr = FormLayout.AddTextBox(this.groupBox3, out this.label19, "亲属地址", 1, 13);
            this.txtKinfolksZipCode = FormLayout.AddTextBox(this.groupBox3, out this.label23, "亲属邮政编码", 2, 13);
            this.chkFLAG90DAY.Text = "入院未满90天";
            this.chkFLAG90DAY.Location = new Point(10, 20 + 14 * 30);
            this.chkFLAG90DAY.AutoSize = true;
            this.chkCurrentYearIns.Text = "当年参保";
            this.chkCurrentYearIns.Location = new Point(270, 20 + 14 * 30);
            this.chkCurrentYearIns.AutoSize = true;
            this.groupBox3.Controls.Add(this.chkFLAG90DAY);
            this.groupBox3.Controls.Add(this.chkCurrentYearIns);
            this.panel1.Controls.Add(this.groupBox3);

            this.cmdSave = FormLayout.AddButton(this.panel1, "保存[&S]", 480, 565);
            this.cmdPrint = FormLayout.AddButton(this.panel1, "打印[&P]", 590, 565);
            this.cmdExit = FormLayout.AddButton(this.panel1, "退出[&X]", 700, 565);

            // 
            // 事件
            // 
            this.Load += new EventHandler(this.ModiPsnInfoForm_Load);
            this.KeyDown += new KeyEventHandler(this.ModiPsnInfoForm_KeyDown);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdQuery.Click += new EventHandler(this.cmdQuery_Click);
            this.cmdClear.Click += new EventHandler(this.cmdClear_Click);
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.cmdPrint.Click += new EventHandler(this.cmdPrint_Click);
            this.cboCorp.SelectedValueChanged += new EventHandler(this.cboCorp_SelectedValueChanged);
            this.cboCorp.TextChanged += new EventHandler(this.cboCorp_TextChanged);
            this.cboDept.TextChanged += new EventHandler(this.cboDept_TextChanged);
            this.grdPsnList.AfterSelChange += new RangeEventHandler(this.grdPsnList_AfterSelChange);
            this.cboFeePsnType.SelectedValueChanged += new EventHandler(this.cboFeePsnType_SelectedValueChanged);
            this.cboMedPsnType.SelectedValueChanged += new EventHandler(this.cboMedPsnType_SelectedValueChanged);
            this.cboFeeMan.SelectedValueChanged += new EventHandler(this.cboFeeMan_SelectedValueChanged);
            this.cboFeeMethod.SelectedValueChanged += new EventHandler(this.cboFeeMethod_SelectedValueChanged);
            this.cboHosp_1.KeyUp += new KeyEventHandler(this.cboHospital_KeyUp);
            this.cboHosp_2.KeyUp += new KeyEventHandler(this.cboHospital_KeyUp);
            this.cboHosp_3.KeyUp += new KeyEventHandler(this.cboHospital_KeyUp);
            this.cboHosp_4.KeyUp += new KeyEventHandler(this.cboHospital_KeyUp);
            this.cboResidentDistrict.SelectedValueChanged += new EventHandler(this.cboResidentDistrict_SelectedValueChanged);
            this.cboResidentProvince.SelectedValueChanged += new EventHandler(this.cboResidentProvince_SelectedValueChanged);
            this.cboMedicalSubsidy.SelectedValueChanged += new EventHandler(this.cboMedicalSubsidy_SelectedValueChanged);
            this.cboMedicalSubsidy.TextChanged += new EventHandler(this.cboMedicalSubsidy_TextChanged);
            this.cboKinfolksSex.TextChanged += new EventHandler(this.cboKinfolksSex_TextChanged);
            this.cboKinfolksRelation.TextChanged += new EventHandler(this.cboKinfolksRelation_TextChanged);
            this.txtKinfolksIDCard.TextChanged += new EventHandler(this.txtKinfolksIDCard_TextChanged);
            this.txtKinfolksIDCard.Leave += new EventHandler(this.txtKinfolksIDCard_Leave);
            this.cboLSBS.TextChanged += new EventHandler(this.cboLSBS_TextChanged);
            this.cboLSBS.SelectedValueChanged += new EventHandler(this.cboLSBS_SelectedValueChanged);
            this.txtResidentAddr.Leave += new EventHandler(this.txtResidentAddr_Leave);
            this.cboJoinMethod.SelectedValueChanged += new EventHandler(this.cboJoinMethod_SelectedValueChanged);
            this.txtIdCard.Leave += new EventHandler(this.txtIdCard_Leave);
            this.cboDeductMode.SelectedValueChanged += new EventHandler(this.cboDeductMode_SelectedValueChanged);
            this.cboKINFOLKSCARDTYPE.SelectedValueChanged += new EventHandler(this.cboKINFOLKSCARDTYPE_SelectedValueChanged);
            this.cboSex.SelectedValueChanged += new EventHandler(this.cboSex_SelectedValueChanged);
            this.txtBirth.TextChanged += new EventHandler(this.txtBirth_TextChanged);
            this.cboZJLX.SelectedValueChanged += new EventHandler(this.cboZJLX_SelectedValueChanged);
            this.txtZJHM.Leave += new EventHandler(this.txtZJHM_Leave);
            this.chkFLAG90DAY.CheckedChanged += new EventHandler(this.chkFLAG90DAY_CheckedChanged);

            // 
            // ModiPsnInfoForm
            // 
            this.ClientSize = new Size(1100, 700);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.Name = "ModiPsnInfoForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "个人资料修改";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
