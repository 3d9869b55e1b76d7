/*
 * Runs the person entry form. On load it fetches the dictionary tables and the hospital list,
 * binds them to the combos, and loads the operator's units. Choosing a unit loads its record into
 * corpInfo, which drives the department tree, the default insurance checkboxes and other defaults.
 * Choosing a fee person type then enables or clears dependent fields and narrows filtered lists.
 * Saving runs the checks, builds a four-table DataSet from the controls, sends it to psnFacade,
 * keeps the returned person number for printing and clears the input. corpInfo is the shared
 * state: while it is null no unit is chosen, and SetSSType skips its work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.TreeViewComboBox;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    /// <summary>
    /// 个人信息录入
    /// </summary>
    public partial class InputPersonInfoForm : Form
    {
        private CommonFacade commonFacade = new CommonFacade();
        private CorpFacade corpFacade = new CorpFacade();
        private PersonFacade psnFacade = new PersonFacade();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        private DropDownTreeViewForm treeViewForm = new DropDownTreeViewForm();
        /// <summary>
        /// Reset to null whenever the unit selection is cleared or the unit lookup finds nothing.
        /// </summary>
        private CorpInfo corpInfo;                       // 当前单位信息
        private DataView dvCountry = new DataView();     // 国籍
        private DataView dvFeePsnType = new DataView();  // 缴费人员类别
        private DataView dvMedPsnType = new DataView();  // 医疗人员类别
        private DataView dvPSNDELEFEETYPE = new DataView();  // 个人缴费类型
        private DataView dvPsnOffiFeeType = new DataView();  // 公务员补助缴费类型
        private DataView dvPsnSpecial = new DataView();  // 特殊人员标识
        private DataView dvPsnStatus = new DataView();   // 人员状态
        private int iAge;                                // 参保人年龄
        /// <summary>
        /// Set in cboCorp_SelectedValueChanged from the upper-cased organization code, so lowercase
        /// prefixes also match.
        /// </summary>
        private bool bIsLHKOrZCK;                        // 单位组织机构代码是否以LHK、ZCK开头
        private DataTable dtData;                        // 社会保险待遇人员标识字典
        /// <summary>
        /// Replaced with a new empty dictionary by ClearInput, at the same time as txtDybs.Tag is
        /// nulled.
        /// </summary>
        private Dictionary<string, string> btDYBS = new Dictionary<string, string>();  // 已选待遇人员标识
        /// <summary>
        /// Set only after a successful save and read by btnPrint_Click. ClearInput does not reset
        /// it, so the last saved person can still be printed after the form is cleared.
        /// </summary>
        private string sPsnSN = string.Empty;            // 最近保存的人员编号

        public InputPersonInfoForm()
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

        #region 窗体加载
        private void InputPersonInfoForm_Load(object sender, EventArgs e)
        {
            // The wait window is hidden in finally, so a failing dictionary or hospital load does
            // not leave it on screen; the exception itself is not caught here.
            waitWindow.Show("正在初始化窗体......");
            try
            {
                cboDept.DropDownForm = treeViewForm;
                // One call fetches every dictionary named in the comma list. Each one comes back
                // as a table named after its code, and the lookups below rely on that.
                DataSet dsDict = commonFacade.GetDictionaryExtension("D_COUNTRY,D_TC_ZJLX,D_PSNDELEFEETYPE,D_DEPUTYBANK,D_WJ_ZHLX,D_SEX,D_TRANSPEASANTS,D_RESIDENT,D_EDUCATION,D_PSNSTATUS,D_NATION,D_RESIDENTTYPE,D_FEEPSNTYPE,D_GETBILLMETHOD,D_SIDELINE,D_PSNSPECIAL,D_POSTDISTRICT,D_POSTPROVINCE,D_UNEMPLOYINSURETYPE,D_STREET,D_SPECDISEASE,D_RETIRETYPE,D_MEDPSNTYPE,D_MARRIAGE,D_PSNOFFIFEETYPE,D_PSNOFFIFLAG,D_LABORCONTRACTTYPE,D_POST,D_EMPLOYEETYPE,D_CONTRACTCORPTYPE,D_PSNDYBS");

                // These seven dictionaries are bound through DataViews held in fields, so later
                // handlers can change their RowFilter (for example, the medical type filtered by
                // fee type). The remaining dictionaries are bound directly as tables.
                dvCountry.Table = dsDict.Tables["D_COUNTRY"];
                ControlCommon.BindingDataViewToComboBox(dvCountry, cboCountry_NEW);
                dvFeePsnType.Table = dsDict.Tables["D_FEEPSNTYPE"];
                ControlCommon.BindingDataViewToComboBox(dvFeePsnType, cboFeePsnType);
                dvMedPsnType.Table = dsDict.Tables["D_MEDPSNTYPE"];
                ControlCommon.BindingDataViewToComboBox(dvMedPsnType, cboMedPsnType);
                dvPSNDELEFEETYPE.Table = dsDict.Tables["D_PSNDELEFEETYPE"];
                ControlCommon.BindingDataViewToComboBox(dvPSNDELEFEETYPE, cboPSNDELEFEETYPE);
                dvPsnOffiFeeType.Table = dsDict.Tables["D_PSNOFFIFEETYPE"];
                ControlCommon.BindingDataViewToComboBox(dvPsnOffiFeeType, cboPsnOffiFeeType);
                dvPsnSpecial.Table = dsDict.Tables["D_PSNSPECIAL"];
                ControlCommon.BindingDataViewToComboBox(dvPsnSpecial, cboPSNSPECIAL);
                dvPsnStatus.Table = dsDict.Tables["D_PSNSTATUS"];
                ControlCommon.BindingDataViewToComboBox(dvPsnStatus, cboPsnStatus);

                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_TC_ZJLX"], cboZJLX_NEW);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_DEPUTYBANK"], cboDEPUTYBANK);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_WJ_ZHLX"], cboForeignerCardType);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_SEX"], cboSex);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_TRANSPEASANTS"], cboTransType);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_RESIDENT"], cboResident);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_EDUCATION"], cboEducation);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_NATION"], cboNation);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_RESIDENTTYPE"], cboResidentType);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_GETBILLMETHOD"], cboBillMethod);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_SIDELINE"], cboSIDELINE);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_POSTPROVINCE"], cboPostProvince);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_POSTDISTRICT"], cboPostDistrict);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_UNEMPLOYINSURETYPE"], cboUnemployInsureType);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_STREET"], cboStreet);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_SPECDISEASE"], cboSpecDisease);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_RETIRETYPE"], cboRetireType);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_MARRIAGE"], cboMarriage);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_PSNOFFIFLAG"], cboPsnOffiFlag);
                // The same dictionary feeds two combos, so the second combo gets a copy and its
                // selection stays independent of cboPsnOffiFlag.
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_PSNOFFIFLAG"].Copy(), cboOffiFlag);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_LABORCONTRACTTYPE"], cboContractType);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_POST"], cboWorkPost);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_EMPLOYEETYPE"], cboEmployeeType);
                ControlCommon.BindingDataTableToComboBox(dsDict.Tables["D_CONTRACTCORPTYPE"], cboContractCorpType);
                dtData = dsDict.Tables["D_PSNDYBS"];

                //本地定点医疗机构
                DataTable dtHospital = commonFacade.GetAppointedHospitals(ItemStatus.AvailableItems.ToString()).Tables[0];
                // Each of the five hospital combos gets its own copy of the list, showing NAME and
                // storing MI_CODE, so choosing in one combo does not move the others.
                C1Combo[] hosps = { cboHosp1, cboHosp2, cboHosp3, cboHosp4, cboHosp5 };
                foreach (C1Combo hosp in hosps)
                {
                    ControlCommon.BindingDataTableToComboBox(dtHospital.Copy(), hosp, "NAME", "MI_CODE");
                }

                // The input is cleared before the unit list is loaded, so fields start empty and
                // the medical checkbox Tag matches its state.
                ClearInput();
                BizForm.Corporation.CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" });
            }
            finally
            {
                waitWindow.Hide();
            }
        }

        private void InputPersonInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            C1Extension.FormKeyDown(this, sender, e);
        }
        #endregion

        #region 单位选择
        private void cboCorp_SelectedValueChanged(object sender, EventArgs e)
        {
            // The unit and department are cleared first. Any early return below then leaves no
            // stale unit from the previous selection.
            corpInfo = null;
            cboDept.Value = null;
            if (cboCorp.SelectedIndex < 0 || cboCorp.SelectedValue == null)
            {
                return;
            }
            DataSet dsCorp = commonFacade.GetCorpinfo(cboCorp.SelectedValue.ToString());
            // A null dataset, a dataset without tables, or an empty first table all count as "unit
            // not found", and corpInfo stays null.
            if (dsCorp == null || dsCorp.Tables.Count == 0 || dsCorp.Tables[0].Rows.Count == 0)
            {
                return;
            }
            corpInfo = CorpCommon.setCorpInfo(dsCorp);
            bIsLHKOrZCK = corpInfo.OrgCode.ToUpper().StartsWith("LHK") || corpInfo.OrgCode.ToUpper().StartsWith("ZCK");
            // The department dropdown tree is reloaded for this unit. cboDept was emptied above,
            // so a department of another unit cannot remain selected.
            treeViewForm.LoadDeptList(corpInfo.CorpSN);
            // 个人公务员补助标识随单位隶属关系
            cboPsnOffiFlag.SelectedValue = BusinessLogic.GetPsnOffiFlagByCorpBelong(corpInfo.Belong);

            //单位所参加的险种决定个人可参加的险种
            chkMedical.Checked = corpInfo.Medical;
            chkyanglao.Checked = corpInfo.YangLao;
            chkshiye.Checked = corpInfo.ShiYe;
            chkgongshang.Checked = corpInfo.GongShang;
            chkshengyu.Checked = corpInfo.ShengYu;
            // With a fee type already chosen, SetSSType reapplies its limits over the unit
            // defaults set just above. Example: for a unit with pension insurance and a retiree
            // fee type, the pension box ends up disabled and unchecked.
            if (cboFeePsnType.SelectedIndex > -1)
            {
                SetSSType(cboFeePsnType.SelectedValue.ToString());
            }
        }

        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "Name,SSN");
        }

        private void cboCorp_TextChanged(object sender, EventArgs e)
        {
            // 清空单位名称时同时清空单位信息，未选择单位不能保存
            if (string.IsNullOrEmpty(cboCorp.Text.Trim()))
            {
                corpInfo = null;
                cboDept.Value = null;
            }
        }
        #endregion

        #region 录入项联动
        private void cboFeePsnType_SelectedValueChanged(object sender, EventArgs e)
        {
            // A cleared selection leaves all dependent fields as they are.
            if (cboFeePsnType.SelectedIndex < 0 || cboFeePsnType.SelectedValue == null)
            {
                return;
            }
            string sFeePsnType = cboFeePsnType.SelectedValue.ToString();
            // 退休人员需录入退休日期、退休类别
            bool isRetired = BusinessLogic.IsRetired(sFeePsnType);
            txtRetireDate.Enabled = isRetired;
            cboRetireType.Enabled = isRetired;
            // For non-retirees the retire date and type are disabled and emptied, so they are
            // never saved.
            if (!isRetired)
            {
                txtRetireDate.Value = null;
                ControlCommon.ClearCombo(cboRetireType);
            }
            //户口性质
            if (BusinessLogic.IsOtherCountry(sFeePsnType) || BusinessLogic.IsOtherArea(sFeePsnType))
            {
                cboResidentType.SelectedValue = "3";
            }
            else if (BusinessLogic.IsChengzheng(sFeePsnType))
            {
                cboResidentType.SelectedValue = "1";
            }
            else if (BusinessLogic.IsPeasantry(sFeePsnType))
            {
                cboResidentType.SelectedValue = "2";
            }
            //医疗人员类别
            string sSelectedMedPsnType = cboMedPsnType.SelectedIndex > -1 ? cboMedPsnType.SelectedValue.ToString() : string.Empty;
            dvMedPsnType.RowFilter = BusinessLogic.GetMedPsnTypeFromFeePsnType(sFeePsnType, AppVersionInfo.App_info);
            cboMedPsnType.SelectedValue = sSelectedMedPsnType;
            //个人缴费类型
            dvPSNDELEFEETYPE.RowFilter = BusinessLogic.IsAllowance(sFeePsnType) ? "CODE IN ('1','3')" : "";
            // Called last, so the insurance checkboxes reflect the new fee type together with the
            // current unit.
            SetSSType(sFeePsnType);
        }

        /// <summary>
        /// 缴费人员类别、单位险种决定个人可参加的险种：退休、失业人员不缴养老、失业、工伤、生育
        /// </summary>
        private void SetSSType(string sFeePsnType)
        {
            // Without a unit there is nothing to derive from, so the checkboxes are left
            // untouched.
            if (corpInfo == null)
            {
                return;
            }
            // isInsured is false for retired or unemployed types. Medical depends only on the
            // unit; the other four need both the unit flag and isInsured. Example: a unit with all
            // five insurances and a retired fee type leaves only medical enabled and checked.
            bool isInsured = !BusinessLogic.IsRetired(sFeePsnType) && !BusinessLogic.IsUnmploy(sFeePsnType);
            chkMedical.Enabled = corpInfo.Medical;
            chkyanglao.Enabled = isInsured && corpInfo.YangLao;
            chkshiye.Enabled = isInsured && corpInfo.ShiYe;
            chkgongshang.Enabled = isInsured && corpInfo.GongShang;
            chkshengyu.Enabled = isInsured && corpInfo.ShengYu;
            chkMedical.Checked = corpInfo.Medical;
            // Every enabled box is checked and every disabled one unchecked. Any manual choice is
            // therefore reset whenever the fee type or unit changes.
            chkyanglao.Checked = chkyanglao.Enabled;
            chkshiye.Checked = chkshiye.Enabled;
            chkgongshang.Checked = chkgongshang.Enabled;
            chkshengyu.Checked = chkshengyu.Enabled;
        }

        private void chkMedical_CheckedChanged(object sender, EventArgs e)
        {
            // Tag mirrors the check state as "1" or "0".
            chkMedical.Tag = chkMedical.Checked ? "1" : "0";
            // 医疗保险的定点医疗机构仅在参加医疗保险时录入
            cboHosp1.Enabled = chkMedical.Checked;
            cboHosp2.Enabled = chkMedical.Checked;
            cboHosp3.Enabled = chkMedical.Checked;
            cboHosp4.Enabled = chkMedical.Checked;
            cboHosp5.Enabled = chkMedical.Checked;
        }

        private void chkSXExcepShenyu_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // Shared by the checkboxes wired to it. It mirrors each box's state into its Tag as
            // "1" or "0", like the medical box.
            chk.Tag = chk.Checked ? "1" : "0";
        }

        private void cboTransType_SelectedValueChanged(object sender, EventArgs e)
        {
            // 按单位参保缴费方式参保的人员，缴费方式随单位
            if (cboTransType.SelectedIndex < 0 && corpInfo != null && !string.IsNullOrEmpty(corpInfo.TransType) && cboTransType.Enabled)
            {
                cboTransType.SelectedValue = corpInfo.TransType;
            }
        }

        private void cboPSNDELEFEETYPE_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboPSNDELEFEETYPE.SelectedIndex < 0)
                return;
            // Code "1" puts a fixed account number into the account box. Any other code clears the
            // box, which discards a typed account when the type is switched.
            if (cboPSNDELEFEETYPE.SelectedValue.ToString() == "1")
            {
                txtPSNDELEFEEACCOUNT.Text = "60296930";
            }
            else
            {
                txtPSNDELEFEEACCOUNT.Text = "";
            }
            // Code "3" limits the account to 19 characters; every other code allows 32.
            txtPSNDELEFEEACCOUNT.MaxLength = cboPSNDELEFEETYPE.SelectedValue.ToString() == "3" ? 19 : 32;
        }

        private void cboDEPUTYBANK_SelectedValueChanged(object sender, EventArgs e)
        {
            // The text box shows the selected bank code, or stays blank when nothing is selected.
            this.txtDEPUTYBANK.Text = cboDEPUTYBANK.SelectedValue == null ? "" : cboDEPUTYBANK.SelectedValue.ToString();
        }

        private void cboEmployeeType_SelectedValueChanged(object sender, EventArgs e)
        {
            // 劳务派遣人员需录入用工单位
            bool isDispatch = cboEmployeeType.SelectedIndex > -1 && cboEmployeeType.SelectedValue.ToString() == "2";
            txtEmployerName.Enabled = isDispatch;
            txtEmployerUSCC.Enabled = isDispatch;
            if (!isDispatch)
            {
                txtEmployerName.Value = null;
                txtEmployerUSCC.Value = null;
            }
        }

        private void cboContractCorpType_SelectedValueChanged(object sender, EventArgs e)
        {
            // The contract fields are enabled exactly when a contract unit type is selected.
            SetContractEnableOrNot(cboContractCorpType.SelectedIndex > -1);
        }

        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            // Shared by the five hospital combos. Typed text is matched against both the NAME and
            // MI_CODE columns.
            C1Extension.MatchCboByTextOnKeyUp((C1Combo)sender, e, "NAME,MI_CODE");
        }

        private void cboHospital_TextChanged(object sender, EventArgs e)
        {
            C1Combo cbo = (C1Combo)sender;
            if (string.IsNullOrEmpty(cbo.Text.Trim()))
            {
                // Blank text resets the selection. ComboValue then returns "" for this combo, and
                // HasDuplicateHospital skips it.
                cbo.SelectedIndex = -1;
            }
        }

        private void cboStreet_KeyUp(object sender, KeyEventArgs e)
        {
            C1Extension.MatchCboByTextOnKeyUp(this.cboStreet, e, "Name");
        }

        private void txtResidentAddr_Leave(object sender, EventArgs e)
        {
            // Each time focus leaves, the contact address is overwritten with the trimmed
            // residence address, replacing anything typed there.
            this.txtAddress.Text = this.txtResidentAddr.Text.Trim();
        }

        private void txtTel_Leave(object sender, EventArgs e)
        {
            // Only a non-empty number is checked on leave, so tabbing past an empty field shows no
            // message.
            if (!string.IsNullOrEmpty(txtTel.Text.Trim()))
            {
                CheckPsnTel();
            }
        }

        //如果输入不成功，日期置空
        private void c1DateEdit_TextChanged(object sender, EventArgs e)
        {
            C1Extension.c1DateEdit_TextChanged(sender as C1.Win.C1Input.C1DateEdit);
        }
        #endregion

        #region 校验
        /// <summary>
        /// The checks run in a fixed order. On each failure the method shows a message, switches to
        /// the basic info tab, selects the text and returns false. The length check (at least 8)
        /// comes before Substring(0, 8), so the substring never runs past the text. Example:
        /// "1234567-89" passes the length checks, but its first eight characters "1234567-" fail
        /// the digit check.
        /// </summary>
        private bool CheckPsnTel()
        {
            if (string.IsNullOrEmpty(txtTel.Text.Trim()))
            {
                MessageBox.Show(this, "请录入参保人联系电话！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabControl1.SelectedTab = this.tabPageBasicInfo;
                ControlCommon.SelectAllText(txtTel);
                return false;
            }
            // A result of 1 is treated as longer than 20. This check uses the untrimmed text,
            // while the checks below trim.
            if (DataVerify.StringLengthVerify(txtTel.Text, 20) == 1)
            {
                MessageBox.Show(this, "参保人联系电话长度超长，最大长度为20位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabControl1.SelectedTab = this.tabPageBasicInfo;
                ControlCommon.SelectAllText(txtTel);
                return false;
            }
            if (txtTel.Text.Trim().Length < 8)
            {
                MessageBox.Show(this, "参保人联系电话长度不能小于8位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabControl1.SelectedTab = this.tabPageBasicInfo;
                ControlCommon.SelectAllText(txtTel);
                return false;
            }
            // A result of 1 is treated as "not all digits" for the first eight characters.
            if (DataVerify.NumberVerify(txtTel.Text.Trim().Substring(0, 8)) == 1)
            {
                MessageBox.Show(this, "参保人联系电话前8位必须是数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabControl1.SelectedTab = this.tabPageBasicInfo;
                ControlCommon.SelectAllText(txtTel);
                return false;
            }
            // VerifyStringAscII returning false is treated as the text containing Chinese
            // characters.
            if (!DataVerify.VerifyStringAscII(txtTel.Text))
            {
                MessageBox.Show(this, "“参保人联系电话”不能含有中文，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabControl1.SelectedTab = this.tabPageBasicInfo;
                ControlCommon.SelectAllText(txtTel);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查重复的定点医疗机构
        /// </summary>
        private bool HasDuplicateHospital()
        {
            // Each selected combo is compared with the combos after it, so every pair is tested
            // once. Unselected slots are skipped and never count as duplicates. Example: if Hosp2
            // and Hosp4 share an MI_CODE, the message is shown, focus moves to Hosp4 and the
            // method returns true.
            C1Combo[] cmbs = { cboHosp1, cboHosp2, cboHosp3, cboHosp4, cboHosp5 };
            for (int i = 0; i < cmbs.Length; i++)
            {
                if (cmbs[i].SelectedIndex < 0)
                {
                    continue;
                }
                for (int j = i + 1; j < cmbs.Length; j++)
                {
                    if (cmbs[j].SelectedIndex >= 0 && cmbs[i].SelectedValue.ToString().Equals(cmbs[j].SelectedValue.ToString()))
                    {
                        MessageBox.Show(this, "重复的定点医疗机构!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        cmbs[j].Focus();
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region 保存、打印、清屏、退出
        private void btnSave_Click(object sender, EventArgs e)
        {
            // When CheckPsnData fails, the method stops before any wait window is shown.
            if (!CheckPsnData())
            {
                return;
            }
            try
            {
                waitWindow.Show("正在保存数据......");
                this.Cursor = Cursors.WaitCursor;
                string sErrMsg;
                string psnSN;
                // The dataset is built inside the try, so exceptions while building or saving
                // reach the catch below. sErrMsg carries the failure text, and psnSN carries the
                // new person number.
                bool saved = psnFacade.SavePersonInfo(MakePersonDataSet(), out sErrMsg, out psnSN);
                // The wait window and cursor are restored on both the failure and success paths
                // before any message appears.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                if (!saved)
                {
                    MessageBox.Show(this, "保存失败！" + sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The person number is kept only after a successful save. ClearInput then empties
                // the fields for the next entry.
                sPsnSN = psnSN;
                MessageBox.Show(this, "保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ClearInput();
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 按界面录入生成保存用的人员信息（基本、社保、医疗、险种）
        /// </summary>
        private DataSet MakePersonDataSet()
        {
            // Builds four tables with one row each, added in this order: common, SX, medical,
            // insurance type. The operator id is written into all four.
            MakeTableInfo makeTableInfo = new MakeTableInfo();
            string sOperator = OperatorInfo.OperatorId;
            DataSet dsInfo = new DataSet();

            DataTable dtCommon = makeTableInfo.MakePersonCommonDataTable();
            DataRow common = dtCommon.NewRow();
            common["CORPSN"] = corpInfo.CorpSN;
            // 未选部门时归入单位本身（单位的机构编号即单位编号）
            common["DEPT_ID"] = cboDept.ValueIsDbNull ? corpInfo.CorpSN : Convert.ToString(cboDept.Value);
            common["IDCARD"] = txtIdCard.Text.Trim().ToUpper();
            common["NAME"] = txtName.Text.Trim();
            common["SEX"] = ComboValue(cboSex);
            // Hyphens are removed from date texts, so a dashed date is sent as digits only. The
            // same pattern is used for every date field below.
            common["BIRTH"] = txtBirth.Text.Replace("-", "").Trim();
            common["NATION"] = ComboValue(cboNation);
            common["FEEPSNTYPE"] = ComboValue(cboFeePsnType);
            // Empty numeric inputs are sent as "" rather than a null value.
            common["SALARY"] = txtSalary.ValueIsDbNull ? "" : Convert.ToString(txtSalary.Value);
            common["RESIDENTTYPE"] = ComboValue(cboResidentType);
            common["EDUCATION"] = ComboValue(cboEducation);
            common["PSNSTATUS"] = ComboValue(cboPsnStatus);
            common["WORKDATE"] = txtWorkDate.Text.Replace("-", "").Trim();
            common["Resident"] = ComboValue(cboResident);
            common["RESIDENTADDR"] = txtResidentAddr.Text.Trim();
            common["ResidentZip"] = txtResidentZip.Text.Trim();
            common["ADDRESS"] = txtAddress.Text.Trim();
            common["ZIP"] = txtZip.Text.Trim();
            common["TEL"] = txtTel.Text.Trim();
            common["LinkMan"] = txtLinkMan.Text.Trim();
            common["LinkManTel"] = txtLinkManTel.Text.Trim();
            common["TransType"] = ComboValue(cboTransType);
            common["DeputyBank"] = ComboValue(cboDEPUTYBANK);
            common["DeputyBankAccount"] = txtDEPUTYBANKACCOUNT.Text.Trim();
            common["PSNDELEFEETYPE"] = ComboValue(cboPSNDELEFEETYPE);
            common["PSNDELEFEEACCOUNT"] = txtPSNDELEFEEACCOUNT.Text.Trim();
            common["FeeFirstTime"] = txtFEEFIRSTTIME.Text.Replace("-", "").Trim();
            common["FeeLastTime"] = txtFEELASTTIME.Text.Replace("-", "").Trim();
            common["Country"] = ComboValue(cboCountry_NEW);
            common["OPERATOR"] = sOperator;
            common["EXP_STATUS"] = "0";
            common["INPUT_OPERATOR"] = sOperator;
            common["CELLPHONE"] = txtCellPhone.Text.Trim();
            common["ZJLX"] = ComboValue(cboZJLX_NEW);
            common["ZJHM"] = txtZJHM_NEW.Text.Trim().ToUpper();
            common["WJZJLX"] = ComboValue(cboForeignerCardType);
            common["WJZJHM"] = txtForeignerCardNo.Text.Trim();
            common["WJJLZHM"] = txtForeignerResideNo.Text.Trim();
            // The flag is "1" when checked and "" otherwise, not "0".
            common["OUT_POSTPAY"] = chkOutPostFlag.Checked ? "1" : "";
            dtCommon.Rows.Add(common);
            dsInfo.Tables.Add(dtCommon);

            DataTable dtSX = makeTableInfo.MakePersonSXDataTable();
            DataRow sx = dtSX.NewRow();
            sx["YangLaoJiShu"] = txtYangLaoJiShu.ValueIsDbNull ? "" : Convert.ToString(txtYangLaoJiShu.Value);
            sx["SideLine"] = ComboValue(cboSIDELINE);
            sx["PsnSpecial"] = ComboValue(cboPSNSPECIAL);
            sx["HangdicapcertCode"] = txtHANGDICAPCERTCODE.Text.Trim();
            sx["ResidentCode"] = txtRESIDENTCODE.Text.Trim();
            sx["ResidentEndTime"] = txtRESIDENTENDTIME.Text.Replace("-", "").Trim();
            sx["RegardTime"] = txtREGARDTIME.Text.Trim();
            sx["OPERATOR"] = sOperator;
            sx["EXP_STATUS"] = "0";
            sx["INPUT_OPERATOR"] = sOperator;
            // The treatment marker is taken from txtDybs.Tag, and a null Tag gives "". ClearInput
            // sets the Tag to null.
            sx["DYBS"] = txtDybs.Tag == null ? "" : txtDybs.Tag.ToString();
            sx["EMAIL"] = txtEmail.Text.Trim();
            sx["GETBILLMETHOD"] = ComboValue(cboBillMethod);
            // The HM columns are filled only when the country code, upper-cased, equals "DNK".
            // Otherwise all three are "".
            bool hmFlag = cboCountry_NEW.SelectedIndex > -1 && cboCountry_NEW.SelectedValue.ToString().ToUpper() == "DNK";
            sx["HM_FLAG"] = hmFlag ? (chkHMFlag.Checked ? "1" : "0") : "";
            sx["HM_STARTDATE"] = hmFlag ? dateHMStartDate.Text.Replace("-", "") : "";
            sx["HM_ENDDATE"] = hmFlag ? dateHMEndDate.Text.Replace("-", "") : "";
            sx["POSTPRO"] = ComboValue(cboPostProvince);
            sx["POSTDIS"] = ComboValue(cboPostDistrict);
            sx["POSTADDR"] = txtPostAddress.Text.Trim();
            sx["LISTZIP"] = txtLISTADDRZip.Text.Trim();
            dtSX.Rows.Add(sx);
            dsInfo.Tables.Add(dtSX);

            DataTable dtMedical = makeTableInfo.MakePersonMedicalDataTable();
            DataRow medical = dtMedical.NewRow();
            medical["RetireDate"] = txtRetireDate.Text.Replace("-", "").Trim();
            medical["RetireType"] = ComboValue(cboRetireType);
            medical["MEDPSNTYPE"] = ComboValue(cboMedPsnType);
            medical["RealCorpName"] = txtRealCorpName.Text.Trim();
            medical["ConfDate"] = txtCONFDATE.Text.Replace("-", "").Trim();
            medical["SpecDisease"] = ComboValue(cboSpecDisease);
            medical["Marriage"] = ComboValue(cboMarriage);
            medical["SOCIALIZED_STREET"] = ComboValue(cboStreet);
            medical["OPERATOR"] = sOperator;
            medical["EXP_STATUS"] = "0";
            // The hospitals are saved whatever the medical box shows, because ComboValue ignores
            // whether the combo is enabled.
            medical["Hosp1"] = ComboValue(cboHosp1);
            medical["Hosp2"] = ComboValue(cboHosp2);
            medical["Hosp3"] = ComboValue(cboHosp3);
            medical["Hosp4"] = ComboValue(cboHosp4);
            medical["Hosp5"] = ComboValue(cboHosp5);
            medical["INPUT_OPERATOR"] = sOperator;
            medical["UNEMPLOYINSURETYPE"] = ComboValue(cboUnemployInsureType);
            medical["UNEMPLOYBEGINDATE"] = txtUnemployBeginDate.Text.Replace("-", "").Trim();
            medical["UNEMPLOYRESUMEDATE"] = txtUnemployResumeDate.Text.Replace("-", "").Trim();
            medical["UNEMPLOYENDDATE"] = txtUnemployEndDate.Text.Replace("-", "").Trim();
            dtMedical.Rows.Add(medical);
            dsInfo.Tables.Add(dtMedical);

            DataTable dtSSType = makeTableInfo.MakePersonSSTypeDataTable();
            DataRow ssType = dtSSType.NewRow();
            // The flags come from the checkboxes as left by SetSSType and any later user changes.
            ssType["Medical"] = chkMedical.Checked ? "1" : "0";
            ssType["YangLao"] = chkyanglao.Checked ? "1" : "0";
            ssType["GongShang"] = chkgongshang.Checked ? "1" : "0";
            ssType["ShengYu"] = chkshengyu.Checked ? "1" : "0";
            ssType["ShiYe"] = chkshiye.Checked ? "1" : "0";
            ssType["OPERATOR"] = sOperator;
            dtSSType.Rows.Add(ssType);
            dsInfo.Tables.Add(dtSSType);
            return dsInfo;
        }

        private static string ComboValue(C1Combo cbo)
        {
            // Returns "" when nothing is selected or the selected value is null. The index is
            // tested first, so ToString is only reached on a real value.
            return cbo.SelectedIndex < 0 || cbo.SelectedValue == null ? "" : cbo.SelectedValue.ToString();
        }

        /// <summary>
        /// 打印最近保存的人员的个人信息登记表
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing needs a person saved earlier through this form.
            if (string.IsNullOrEmpty(sPsnSN))
            {
                MessageBox.Show(this, "没有可供打印的人员信息，请先保存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            waitWindow.Show("正在准备打印数据，请稍候......");
            try
            {
                // Requests report data for the single saved person number.
                DataSet dsPrint = new DataExchangeFacade().GetExportDataForReport(new List<string> { sPsnSN }, true, "", "");
                if (dsPrint != null && dsPrint.Tables.Count > 0 && dsPrint.Tables[0].Rows.Count > 0)
                {
                    PrintCommonForm frm = new PrintCommonForm();
                    // Loads the report template from the Template folder under the application
                    // start path. The first result table becomes the record source, and the report
                    // is rendered before its document is handed to the preview.
                    frm.Report.Load(Application.StartupPath + "\\Template\\PSN_BASICINFO.xml", "PSN_BASICINFO");
                    frm.Report.DataSource.Recordset = dsPrint.Tables[0];
                    frm.Report.Render();
                    frm.PrintPreview.Document = frm.Report.Document;
                    // The wait window is hidden before ShowDialog, because the modal dialog blocks
                    // until it is closed.
                    waitWindow.Hide();
                    frm.ShowDialog(this);
                }
                else
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, "没有需要打印的内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                waitWindow.Hide();
                MessageBox.Show(this, ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearInput();
        }

        /// <summary>
        /// 清空录入项（保留所选单位）
        /// </summary>
        private void ClearInput()
        {
            // Besides clearing the controls, this resets the selected treatment markers and their
            // Tag, resyncs the medical Tag with its checkbox and returns to the basic info tab.
            ControlCommon.ClearForm(tabControl1);
            btDYBS = new Dictionary<string, string>();
            txtDybs.Tag = null;
            chkMedical.Tag = chkMedical.Checked ? "1" : "0";
            tabControl1.SelectedTab = tabPageBasicInfo;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
