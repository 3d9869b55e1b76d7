/*
 * Lets an operator list the people of a chosen unit and department, pick one, and load that
 * person's record into a tabbed editor. ModifyPsnInfo_Load fetches every lookup dictionary in one
 * call, binds the combo boxes, clears and disables the tab control, and fills the unit list.
 * btnQuery_Click resets the current-person state, fills the grid with its selection handlers
 * detached, then selects the first row and calls LoadPersonInfo. LoadPersonInfo reads the row's
 * keys into psnSN, corpSN and deptId, fetches dsPerson and corpInfo, fills the controls while
 * isLaod is true, then accepts changes and enables the tabs. Any later grid selection change
 * repeats the load for the new row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    /// <summary>
    /// 个人信息修改
    /// </summary>
    public partial class ModifyPsnInfo : Form
    {
        private CommonFacade commonFacade = new CommonFacade();
        private PersonFacade psnFacade = new PersonFacade();
        private PsnChgFacade psnchgFacade = new PsnChgFacade();
        private MakeTableInfo makeTableInfo = new MakeTableInfo();
        private WaitWindowClass waitWindow = new WaitWindowClass();
        /// <summary>
        /// Stays null until LoadPersonInfo first succeeds, and is replaced on each load;
        /// cboTransType_SelectedValueChanged checks for null before reading TransType.
        /// </summary>
        private CorpInfo corpInfo;                       // 人员所在单位信息
        /// <summary>
        /// Set to null by every query and replaced on every load, so it always belongs to the row
        /// named by psnSN or is null.
        /// </summary>
        private DataSet dsPerson;                        // 人员信息（修改前取出，保存时写入新值）
        private string psnSN = string.Empty;             // 当前人员编号
        private string corpSN = string.Empty;            // 当前人员单位编号
        private string deptId = string.Empty;            // 当前人员部门编号
        private string psnChgSN = string.Empty;          // 最近保存的变更编号
        private string sPsnOffiFlag = string.Empty;      // 公费医疗补充保险标识
        private bool bPrint;                             // 是否有需打印的变更项
        /// <summary>
        /// True only inside the try block of LoadPersonInfo; the finally block clears it even when
        /// filling a control throws.
        /// </summary>
        private bool isLaod;                             // 正在向界面填充人员信息
        /// <summary>
        /// These views get their Table in ModifyPsnInfo_Load, and those combos are bound through
        /// the view; the other combos are bound straight to their table.
        /// </summary>
        private DataView dvCountry = new DataView();
        private DataView dvFeePsnType = new DataView();
        private DataView dvMedPsnType = new DataView();
        private DataView dvPSNDELEFEETYPE = new DataView();
        private DataView dvPsnSpecial = new DataView();
        private DataView dvPsnStatus = new DataView();
        private int iAge;
        /// <summary>
        /// Kept as a plain table from the dictionary call and never bound to a combo in this form.
        /// </summary>
        private DataTable dtData;                        // 社会保险待遇人员标识字典
        private Dictionary<string, string> btDYBS = new Dictionary<string, string>();

        public ModifyPsnInfo()
        {
            InitializeComponent();
        }

        #region 窗体加载
        private void ModifyPsnInfo_Load(object sender, EventArgs e)
        {
            // The finally block hides the wait window even if the dictionary call or a binding
            // throws.
            waitWindow.Show("正在初始化窗体......");
            try
            {
                // A single call returns all listed dictionaries, and each table is then looked up
                // by the same name. A name left out of this list makes DataSet.Tables return null
                // for it.
                DataSet dsDict = commonFacade.GetDictionaryExtension("D_COUNTRY,D_TC_ZJLX,D_PSNDELEFEETYPE,D_DEPUTYBANK,D_WJ_ZHLX,D_SEX,D_TRANSPEASANTS,D_RESIDENT,D_EDUCATION,D_PSNSTATUS,D_NATION,D_RESIDENTTYPE,D_FEEPSNTYPE,D_GETBILLMETHOD,D_SIDELINE,D_PSNSPECIAL,D_POSTDISTRICT,D_POSTPROVINCE,D_UNEMPLOYINSURETYPE,D_STREET,D_SPECDISEASE,D_RETIRETYPE,D_MEDPSNTYPE,D_MARRIAGE,D_PSNDYBS");
                dvCountry.Table = dsDict.Tables["D_COUNTRY"];
                ControlCommon.BindingDataViewToComboBox(dvCountry, cboCountry_NEW);
                dvFeePsnType.Table = dsDict.Tables["D_FEEPSNTYPE"];
                ControlCommon.BindingDataViewToComboBox(dvFeePsnType, cboFeePsnType);
                dvMedPsnType.Table = dsDict.Tables["D_MEDPSNTYPE"];
                ControlCommon.BindingDataViewToComboBox(dvMedPsnType, cboMedPsnType);
                dvPSNDELEFEETYPE.Table = dsDict.Tables["D_PSNDELEFEETYPE"];
                ControlCommon.BindingDataViewToComboBox(dvPSNDELEFEETYPE, cboPSNDELEFEETYPE);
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
                dtData = dsDict.Tables["D_PSNDYBS"];

                // The editor stays cleared and disabled until LoadPersonInfo fills it and enables
                // it, so no fields can be edited without a loaded person.
                ControlCommon.ClearForm(tabControl1);
                tabControl1.Enabled = false;
                // Fills cboCorp with the units available to the operator, showing Name and using
                // CorpSN as the value that btnQuery_Click reads.
                BizForm.Corporation.CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "CorpSN", new string[] { "CorpSN" });
            }
            finally
            {
                waitWindow.Hide();
            }
        }
        #endregion

        #region 查询
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // 清除当前人员，查询失败或无结果时不会写回任何数据
            psnSN = "";
            corpSN = "";
            deptId = "";
            dsPerson = null;
            ControlCommon.ClearC1FlexGrid(grdPsnList);
            ControlCommon.ClearForm(tabControl1);
            // An empty or failed query returns with the editor still disabled and no current
            // person.
            tabControl1.Enabled = false;

            List<string> sqlQueryParameters = new List<string>();
            // 单位、部门、公民身份号码、姓名、缴费人员类别；空串为不限
            sqlQueryParameters.Add(cboCorp.SelectedIndex > -1 ? cboCorp.SelectedValue.ToString() : "");
            // ValueIsDbNull means no department is chosen, which sends an empty string meaning no
            // restriction.
            sqlQueryParameters.Add(cboDept.ValueIsDbNull ? "" : Convert.ToString(cboDept.Value));
            // The ID number, name and fee-type filters are always empty, so only unit and
            // department narrow the list.
            sqlQueryParameters.Add("");
            sqlQueryParameters.Add("");
            sqlQueryParameters.Add("");
            waitWindow.Show("正在查询数据......");
            DataSet ds = psnchgFacade.GetPsnListForModify(sqlQueryParameters, AppVersionInfo.App_info, OperatorInfo.CorpSn);
            waitWindow.Hide();
            // A null result or an empty first table shows a warning and leaves the grid and editor
            // cleared.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(this, "没有符合条件的数据！", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 填充列表时不触发选择变更的保存提示和人员加载
            grdPsnList.AfterSelChange -= new RangeEventHandler(this.grdPsnList_AfterSelChange);
            grdPsnList.BeforeSelChange -= new RangeEventHandler(this.grdPsnList_BeforeSelChange);
            // The row count is the data rows plus the header rows; for example, 3 results with 1
            // fixed row give 4 rows.
            grdPsnList.Rows.Count = ds.Tables[0].Rows.Count + grdPsnList.Rows.Fixed;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // The index is offset by Fixed so that result i lands below the header rows.
                Row row = grdPsnList.Rows[grdPsnList.Rows.Fixed + i];
                // Grid column keys differ from the result columns (PSNSN from PsnSN, PsnName from
                // Psn_Name), so a rename on either side must be matched here.
                row["PSNSN"] = ds.Tables[0].Rows[i]["PsnSN"];
                row["PsnName"] = ds.Tables[0].Rows[i]["Psn_Name"];
                row["IDCard"] = ds.Tables[0].Rows[i]["IDCard"];
                row["CorpSN"] = ds.Tables[0].Rows[i]["CorpSN"];
                row["SSN"] = ds.Tables[0].Rows[i]["SSN"];
                row["CorpName"] = ds.Tables[0].Rows[i]["Corp_Name"];
                row["Dept_Id"] = ds.Tables[0].Rows[i]["Dept_Id"];
                row["Dept_Name"] = ds.Tables[0].Rows[i]["Dept_Name"];
            }
            grdPsnList.AutoSizeCols();
            // The handlers are reattached only after the grid is filled, so later user selections
            // trigger them again.
            grdPsnList.AfterSelChange += new RangeEventHandler(this.grdPsnList_AfterSelChange);
            grdPsnList.BeforeSelChange += new RangeEventHandler(this.grdPsnList_BeforeSelChange);
            // Selects the first data row, then loads it directly instead of relying on a selection
            // event.
            grdPsnList.Select(grdPsnList.Rows.Fixed, 1);
            LoadPersonInfo();
        }

        private void grdPsnList_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Every completed selection change reloads the newly selected person from the facade.
            LoadPersonInfo();
        }

        /// <summary>
        /// 取出列表当前行人员的信息并填充到界面
        /// </summary>
        private void LoadPersonInfo()
        {
            // RowSel below Fixed means a header row or no selection, and the method returns
            // without touching any state.
            int nCurrentRow = grdPsnList.RowSel;
            if (nCurrentRow < grdPsnList.Rows.Fixed)
            {
                return;
            }
            // These three fields become the current-person keys as soon as they are read, even if
            // the fetch below finds no record.
            psnSN = Convert.ToString(grdPsnList[nCurrentRow, "PSNSN"]);
            corpSN = Convert.ToString(grdPsnList[nCurrentRow, "CorpSN"]);
            deptId = Convert.ToString(grdPsnList[nCurrentRow, "Dept_Id"]);
            dsPerson = psnchgFacade.GetPsnInfo(psnSN);
            // A missing dataset or an empty M_PERSON table shows a message and returns before the
            // form is cleared, filled or enabled.
            if (dsPerson == null || dsPerson.Tables["M_PERSON"].Rows.Count == 0)
            {
                MessageBox.Show(this, "该人员已经不存在了，可能已经删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The unit info is fetched again on every load, so it always matches the current
            // person's corpSN.
            corpInfo = CorpCommon.setCorpInfo(commonFacade.GetCorpinfo(corpSN));

            // Set before ClearForm so that the clearing is also done while the flag is up.
            isLaod = true;
            try
            {
                // Clearing first means nothing from the previously shown person survives in a
                // control.
                ControlCommon.ClearForm(tabControl1);
                DataRow dr = dsPerson.Tables["M_PERSON"].Rows[0];
                // A DBNull column becomes an empty string through ToString before it is assigned
                // to SelectedValue.
                cboZJLX_NEW.SelectedValue = dr["ZJLX"].ToString();
                txtZJHM_NEW.Text = dr["ZJHM"].ToString();
                cboCountry_NEW.SelectedValue = dr["COUNTRY"].ToString();
                txtIdCard.Text = dr["IDCard"].ToString();
                txtName.Text = dr["Name"].ToString();
                cboSex.SelectedValue = dr["Sex"].ToString();
                // Date columns go through DataConvert.GetDisplayDatetimeEx as strings before they
                // reach the date editors.
                txtBirth.Value = DataConvert.GetDisplayDatetimeEx(dr["Birth"].ToString());
                cboForeignerCardType.SelectedValue = dr["WJZJLX"].ToString();
                txtForeignerCardNo.Text = dr["WJZJHM"].ToString();
                txtForeignerResideNo.Text = dr["WJJLZHM"].ToString();
                cboNation.SelectedValue = dr["Nation"].ToString();
                cboResidentType.SelectedValue = dr["ResidentType"].ToString();
                cboResident.SelectedValue = dr["Resident"].ToString();
                cboEducation.SelectedValue = dr["Education"].ToString();
                cboPsnStatus.SelectedValue = dr["PsnStatus"].ToString();
                txtWorkDate.Value = DataConvert.GetDisplayDatetimeEx(dr["WorkDate"].ToString());
                txtResidentAddr.Text = dr["ResidentAddr"].ToString();
                txtResidentZip.Text = dr["ResidentZip"].ToString();
                txtAddress.Text = dr["Address"].ToString();
                txtZip.Text = dr["Zip"].ToString();
                txtTel.Text = dr["Tel"].ToString();
                cboFeePsnType.SelectedValue = dr["FeePsnType"].ToString();
                txtLinkMan.Text = dr["LinkMan"].ToString();
                txtLinkManTel.Text = dr["LinkManTel"].ToString();
                cboDEPUTYBANK.SelectedValue = dr["DeputyBank"].ToString();
                txtDEPUTYBANKACCOUNT.Text = dr["DeputyBankAccount"].ToString();
                cboTransType.SelectedValue = dr["TransType"].ToString();
                cboPSNDELEFEETYPE.SelectedValue = dr["PsnDeleFeeType"].ToString();
                txtPSNDELEFEEACCOUNT.Text = dr["PsnDeleFeeAccount"].ToString();
                txtFEEFIRSTTIME.Value = DataConvert.GetDisplayDatetimeEx(dr["FeeFirstTime"].ToString());
                txtFEELASTTIME.Value = DataConvert.GetDisplayDatetimeEx(dr["FeeLastTime"].ToString());
                cboPostProvince.SelectedValue = dr["POSTPRO"].ToString();
                cboPostDistrict.SelectedValue = dr["POSTDIS"].ToString();
                txtPostAddress.Text = dr["POSTADDR"].ToString();
                txtLISTADDRZip.Text = dr["ListZip"].ToString();
                cboSIDELINE.SelectedValue = dr["SideLine"].ToString();
                cboPSNSPECIAL.SelectedValue = dr["PsnSpecialID"].ToString();
                txtHANGDICAPCERTCODE.Text = dr["HANGDICAPCERTCODE"].ToString();
                txtRESIDENTCODE.Text = dr["RESIDENTCODE"].ToString();
                txtRESIDENTENDTIME.Value = DataConvert.GetDisplayDatetimeEx(dr["RESIDENTENDTIME"].ToString());
                // Unlike the other dates, REGARDTIME is assigned as the raw column object, with
                // DBNull mapped to null.
                txtREGARDTIME.Value = dr["REGARDTIME"] == DBNull.Value ? null : dr["REGARDTIME"];
                txtRetireDate.Value = DataConvert.GetDisplayDatetimeEx(dr["RetireDate"].ToString());
                cboRetireType.SelectedValue = dr["RetireType"].ToString();
                cboMedPsnType.SelectedValue = dr["MedPsnType"].ToString();
                txtRealCorpName.Text = dr["RealCorpName"].ToString();
                txtCONFDATE.Value = DataConvert.GetDisplayDatetimeEx(dr["CONFDATE"].ToString());
                cboSpecDisease.SelectedValue = dr["SpecDisease"].ToString();
                cboMarriage.SelectedValue = dr["Marriage"].ToString();
                cboStreet.SelectedValue = dr["SOCIALIZED_STREET"].ToString();
                txtCellPhone.Text = dr["CellPhone"].ToString();
                // The DYBS code is kept in Tag rather than Text, so this box's visible text is not
                // filled from the record.
                txtDybs.Tag = dr["DYBS"].ToString();
                cboUnemployInsureType.SelectedValue = dr["JOBLESSTYPE"].ToString();
                txtUnemployBeginDate.Value = DataConvert.GetDisplayDatetimeEx(dr["ENJOYBEGINTIME"].ToString());
                txtUnemployResumeDate.Value = DataConvert.GetDisplayDatetimeEx(dr["CONTINUETIME"].ToString());
                txtUnemployEndDate.Value = DataConvert.GetDisplayDatetimeEx(dr["PREVIOUSIDENTITYENDDATE"].ToString());
                cboBillMethod.SelectedValue = dr["GETBILLMETHOD"].ToString();
                txtEmail.Text = dr["EMAIL"].ToString();
                txtArrangeWorkStartTime.Value = DataConvert.GetDisplayDatetimeEx(dr["ARRANGEWORKSTARTTIME"].ToString());
                // Only the exact string "1" checks the box; empty, DBNull or any other value
                // leaves it unchecked.
                chkOutPostFlag.Checked = dr["OUT_POSTPAY"].ToString() == "1";
                chkHMFlag.Checked = dr["HM_FLAG"].ToString() == "1";

                //险种
                DataRow drSS = dsPerson.Tables["M_PSNSSINFO"].Rows[0];
                // The five insurance flags come from the first M_PSNSSINFO row and go through
                // SetSSCheckBox.
                SetSSCheckBox(chkyanglao, drSS["ENDOWMENTSTATEINPUT"]);
                SetSSCheckBox(chkMedical, drSS["MEDICALSTATEINPUT"]);
                SetSSCheckBox(chkshiye, drSS["UNEMPLOYMENTSTATEINPUT"]);
                SetSSCheckBox(chkgongshang, drSS["COMPOSTATEINPUT"]);
                SetSSCheckBox(chkshengyu, drSS["BEARINGSTATEINPUT"]);

                // 界面填充后接受当前值，之后的修改才会被识别为变更
                dsPerson.AcceptChanges();
                // The editor is enabled only after every control has been filled and the dataset's
                // changes accepted.
                tabControl1.Enabled = true;
            }
            finally
            {
                isLaod = false;
            }
        }

        private static void SetSSCheckBox(CheckBox chk, object inputState)
        {
            // Tag keeps the raw state with DBNull mapped to "0", and Checked is true only for "1";
            // for example, a state of "2" gives Tag "2" and an unchecked box.
            chk.Tag = inputState == DBNull.Value ? "0" : inputState.ToString();
            chk.Checked = chk.Tag.ToString() == "1";
        }
        #endregion

        #region 录入项联动
        /// <summary>
        /// Whenever the selection becomes empty, this refills it with the unit's TransType, but
        /// only if a unit is loaded, its TransType is non-empty and the combo is enabled.
        /// </summary>
        private void cboTransType_SelectedValueChanged(object sender, EventArgs e)
        {
            // 按单位参保缴费方式参保的人员，缴费方式随单位
            if (cboTransType.SelectedIndex < 0 && corpInfo != null && !string.IsNullOrEmpty(corpInfo.TransType) && cboTransType.Enabled)
            {
                cboTransType.SelectedValue = corpInfo.TransType;
            }
        }

        /// <summary>
        /// 港澳台居民往来内地通行证、外国人居留证可录入外籍证件信息，其他证件类型清空并锁定
        /// </summary>
        private void SetForeignerCardNoEnable()
        {
            // With no selection (index -1), control falls through to the locking branch below.
            if (cboZJLX_NEW.SelectedIndex > -1)
            {
                // The selected value is compared as a string with the integer value of each of the
                // two PSN_ZJLX members; only these two types unlock the foreign card fields.
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                {
                    cboForeignerCardType.ReadOnly = false;
                    // The label switches to the must-input colour to mark the field as required.
                    this.lblForeignerCardType.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    this.txtForeignerCardNo.ReadOnly = false;
                    this.lblForeignerCardNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    // The early return skips the clearing and locking below, so values already
                    // typed are kept.
                    return;
                }
            }
            // Any other type, or none, clears and locks the card type, card number and residence
            // number, and their labels go back to the common colour.
            cboForeignerCardType.ReadOnly = true;
            ControlCommon.ClearCombo(cboForeignerCardType);
            this.lblForeignerCardType.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            this.txtForeignerCardNo.Text = string.Empty;
            this.txtForeignerCardNo.ReadOnly = true;
            this.lblForeignerCardNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            // The residence number is only ever cleared and locked in this method; the unlocking
            // branch above leaves it as it is.
            this.txtForeignerResideNo.Text = string.Empty;
            this.txtForeignerResideNo.ReadOnly = true;
            this.lblForeignerResideNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
