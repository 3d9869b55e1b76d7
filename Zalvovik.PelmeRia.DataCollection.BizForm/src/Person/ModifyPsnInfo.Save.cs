/*
 * Collects the edited person record from the form, validates it, records which fields changed and
 * submits it in one save call. On save, the form must first pass validation; then SetNewValues
 * writes every control into the shared dsPerson data set, which is also how a change is detected.
 * SaveChgDetailInfo then compares each column's original and current row versions to build the
 * change detail table and set bPrint. The click handler bundles copies of the person tables, that
 * detail table and a single change record into dsPsnChange for psnchgFacade. After a successful
 * save it may print, then re-queries the grid and reselects the edited row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    public partial class ModifyPsnInfo : Form
    {
        #region 检查界面所有输入项是否合法
        /// <summary>
        /// Validates the contact phone in a fixed order and stops at the first failure. Each
        /// failure shows a message, switches to the basic info tab and selects the text box's
        /// contents so the user can retype it at once.
        /// </summary>
        private bool CheckPsnTel()
        {
            if (string.IsNullOrEmpty(txtTel.Text.Trim()) == true)
            {
                MessageBox.Show(this, "请录入参保人联系电话！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.tabControl1.SelectedTab = this.tabPageBasicInfo;
                Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.SelectAllText(txtTel);
                return false;
            }
            // The length limit is checked on the untrimmed text, so leading or trailing spaces
            // count toward the 20 characters. A result of 1 is treated as too long.
            if (DataVerify.StringLengthVerify(txtTel.Text, 20) == 1)
            {
                MessageBox.Show(this, "参保人联系电话长度超长，最大长度为20位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.tabControl1.SelectedTab = this.tabPageBasicInfo;
                Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.SelectAllText(txtTel);
                return false;
            }
            // This minimum-length check must come before the Substring(0, 8) call below, which
            // would throw for a trimmed value shorter than 8 characters.
            if (txtTel.Text.Trim().Length < 8)
            {
                MessageBox.Show(this, "参保人联系电话长度不能小于8位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.tabControl1.SelectedTab = this.tabPageBasicInfo;
                Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.SelectAllText(txtTel);
                return false;
            }
            // Only the first 8 trimmed characters must be digits. For example, "12345678-9" passes
            // this check, while "1234-5678" fails it.
            if (DataVerify.NumberVerify(txtTel.Text.Trim().Substring(0, 8)) == 1)
            {
                MessageBox.Show(this, "参保人联系电话前8位必须是数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.tabControl1.SelectedTab = this.tabPageBasicInfo;
                Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.SelectAllText(txtTel);
                return false;
            }
            // Runs last, on the untrimmed text, and rejects any non-ASCII character anywhere in
            // the value, including characters after the first 8.
            if (!DataVerify.VerifyStringAscII(txtTel.Text))
            {
                MessageBox.Show(this, "“参保人联系电话”不能含有中文，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabControl1.SelectedTab = this.tabPageBasicInfo;
                Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.SelectAllText(txtTel);
                return false;
            }
            
            return true;
        }
        #endregion 检查界面所有输入项是否合法

        #region 检查是否有数据变化
        /// <summary>
        /// 检查是否有数据变化
        /// </summary>
        /// <returns></returns>
        private bool CheckDataChanged()
        {
            // Returns false when psnSN is empty, so the save handler reports "no change" when no
            // person is loaded.
            bool dataChanged = false;
            if (psnSN.Length > 0)
            {
                // This call has a side effect: it writes every control into dsPerson before the
                // comparison. The data set therefore holds the edited values afterwards, whether
                // or not a change is reported.
                SetNewValues();

                if (DataConvert.DataInRecordSetHasChanged(dsPerson))
                {
                    dataChanged = true;
                }
            }
            return dataChanged;
        }
        #endregion 检查是否有数据变化


        #region 保存变更信息
        /// <summary>
        /// 保存变更信息
        /// </summary>
        /// <returns></returns>
        private DataTable SaveChgDetailInfo()
        {
            // Reset before the scan. It is set to true only if at least one changed column is
            // recorded, and the save handler reads it to decide whether to offer printing.
            bPrint = false;

            DataTable dtChgDetailData = makeTableInfo.MakePsnChgDetailDataTable();

            string oldValue, newValue, oldDisplayValue, newDisplayValue;
            // Columns whose upper-cased name matches an entry here are left out of the change
            // detail. The match is exact and case-sensitive against the upper-cased column name.
            string fieldNoShow = "HOMEPLACE,ADMINDUTY,SPECDUTY,TECHLEVEL,PSNACCTMANAGESTATE,CASHMETHOD,POSTBANKACCOUNT,POSTOFFICENO,EQUAL,PSNOFFIFLAG,OFFIFEETYPE,PSNSRETFEETYPE," +
                "PSNDELEFEETYPE1,RETFEETYPE,ICCARD,FEEPERIOD,AGEDMONTHS,SERVIEDDATE,RETFROMARMYDATE,JOINDATE,LISTADDR_CODE,GETBILLMETHOD," +
                "POSTPRO,POSTDIS,POSTADDR,ListZip,EMAIL,SideLine,PsnSpecialID,HANGDICAPCERTCODE,RESIDENTCODE,RESIDENTENDTIME,HM_STARTDATE,HM_ENDDATE,REGARDTIME,DYBS,HM_FLAG";
            List<string> fieldList = new List<string>();
            string[] fieldArray = fieldNoShow.Split(',');
            for (int i = 0; i < fieldArray.Length; i++)
            {
                fieldList.Add(fieldArray[i].ToString());
            }
            for (int i = 0; i < dsPerson.Tables.Count; i++)
            {
                string tableName = dsPerson.Tables[i].TableName;
                // The M_PSNSSINFO table is never compared. Its fields still reach the server,
                // because the save handler copies the whole table into the submitted data set.
                if (!tableName.ToUpper().Equals("M_PSNSSINFO"))
                {

                    // These are reset per table rather than per column. Each recorded row takes
                    // its values from GetDisplayValue's out parameters.
                    oldDisplayValue = string.Empty;
                    newDisplayValue = string.Empty;
                    // Only Rows[0] of each table is inspected, which assumes one row per table for
                    // the loaded person.
                    for (int j = 0; j < dsPerson.Tables[tableName].Columns.Count; j++)
                    {
                        string columnName = dsPerson.Tables[tableName].Columns[j].ColumnName.ToUpper();
                        if (fieldList.Contains(columnName))
                        {
                            continue;
                        }
                        // A DBNull field passes this null test, but DBNull.Value.ToString()
                        // returns an empty string. So null and DBNull both compare as "".
                        if (dsPerson.Tables[tableName].Rows[0][j, DataRowVersion.Original] == null)
                        {
                            oldValue = "";
                        }
                        else
                        {
                            oldValue = dsPerson.Tables[tableName].Rows[0][j, DataRowVersion.Original].ToString();
                        }

                        if (dsPerson.Tables[tableName].Rows[0][j, DataRowVersion.Current] == null)
                        {
                            newValue = "";
                        }
                        else
                        {
                            newValue = dsPerson.Tables[tableName].Rows[0][j, DataRowVersion.Current].ToString();
                        }
                        // The comparison trims both sides, so " 123" against "123" is not a
                        // change. A phone changed from "12345678" to "87654321" adds one row, with
                        // TABLENAME the table name and FIELDNAME "TEL".
                        if (!oldValue.Trim().Equals(newValue.Trim()))
                        {
                            bPrint = true;
                            // The facade turns the raw code values for this table and column into
                            // text for display. Those strings are stored next to the raw values in
                            // the detail row.
                            psnchgFacade.GetDisplayValue(tableName, columnName, oldValue, newValue, out oldDisplayValue, out newDisplayValue);
                            DataRow dr = dtChgDetailData.NewRow();
                            dr["TABLENAME"] = tableName;
                            dr["FIELDNAME"] = columnName;
                            dr["OLDVALUE"] = oldValue;
                            dr["OLDDISPLAYVALUE"] = oldDisplayValue;
                            dr["NEWVALUE"] = newValue;
                            dr["NEWDISPLAYVALUE"] = newDisplayValue;
                            dtChgDetailData.Rows.Add(dr);
                        }
                    }
                }
            }
            // Returns an empty table, with bPrint still false, when no compared column differs.
            return dtChgDetailData;
        }
        #endregion  保存变更信息

       

        #region 将画面上的数据保存到数据集中
        /// <summary>
        /// 设置新值
        /// </summary>
        private void SetNewValues()
        {
            

            // The change flag must be set before MEDICALSTATEINPUT is overwritten a few lines
            // below. After that, the stored value would always equal the checkbox Tag and the
            // difference could not be detected.
            if (dsPerson.Tables["M_PSNSSINFO"].Rows[0]["MEDICALSTATEINPUT"].ToString() != chkMedical.Tag.ToString())
            {
                dsPerson.Tables["M_PSNSSINFO"].Rows[0]["MEDICALCHGFLAG"] = "1";
            }
            // The insurance checkboxes carry their state string in Tag, and that string is copied
            // as-is into the matching STATEINPUT columns.
            dsPerson.Tables["M_PSNSSINFO"].Rows[0]["BEARINGSTATEINPUT"] = chkshengyu.Tag.ToString();
            dsPerson.Tables["M_PSNSSINFO"].Rows[0]["COMPOSTATEINPUT"] = chkgongshang.Tag.ToString();
            dsPerson.Tables["M_PSNSSINFO"].Rows[0]["ENDOWMENTSTATEINPUT"] = chkyanglao.Tag.ToString();
            dsPerson.Tables["M_PSNSSINFO"].Rows[0]["MEDICALSTATEINPUT"] = chkMedical.Tag.ToString();
            dsPerson.Tables["M_PSNSSINFO"].Rows[0]["UNEMPLOYMENTSTATEINPUT"] = chkshiye.Tag.ToString();

            // The ID card number is stored trimmed and upper-cased, so the difference between a
            // lower-case and an upper-case check letter does not count as a change.
            dsPerson.Tables["M_Person"].Rows[0]["IDCard"] = txtIdCard.Text.Trim().ToUpper();
            dsPerson.Tables["M_Person"].Rows[0]["Name"] = this.txtName.Text.Trim();
            // When no sex is selected, the existing value is left in the row rather than cleared.
            if(this.cboSex.SelectedValue !=null)
                dsPerson.Tables["M_Person"].Rows[0]["Sex"] = this.cboSex.SelectedValue.ToString();
            // Birth is written with dashes removed, so "yyyy-MM-dd" becomes "yyyyMMdd". A blank
            // box leaves the old birth date in place, unlike WorkDate and the other dates below,
            // which are set to DBNull.
            if (!string.IsNullOrEmpty(txtBirth.Text.Trim()))
            {
                dsPerson.Tables["M_Person"].Rows[0]["Birth"] = txtBirth.Text.Replace("-", "").Trim();
            }
            // The raw SelectedValue is stored here without the null-to-empty-string handling that
            // the other combo boxes get.
            dsPerson.Tables["M_Person"].Rows[0]["WJZJLX"] = this.cboForeignerCardType.SelectedValue;
            dsPerson.Tables["M_Person"].Rows[0]["WJZJHM"] = this.txtForeignerCardNo.Text.Trim();
            dsPerson.Tables["M_Person"].Rows[0]["WJJLZHM"] = this.txtForeignerResideNo.Text.Trim(); 


            // Most combo boxes follow this pattern: a null SelectedValue stores "" and anything
            // else stores its string form.
            dsPerson.Tables["M_Person"].Rows[0]["Nation"] = this.cboNation.SelectedValue == null ? "" : this.cboNation.SelectedValue.ToString(); 
            // SelectedIndex is tested before SelectedValue is read, and a missing selection stores
            // DBNull rather than "".
            if (cboResidentType.SelectedIndex >= 0)
            {
                dsPerson.Tables["M_Person"].Rows[0]["ResidentType"] = this.cboResidentType.SelectedValue.ToString(); 
            }
            else
            {
                dsPerson.Tables["M_Person"].Rows[0]["ResidentType"] = DBNull.Value;
            }
            if (cboResident.SelectedIndex >= 0)
            {
                dsPerson.Tables["M_Person"].Rows[0]["Resident"] = this.cboResident.SelectedValue.ToString();
            }
            else
            {
                dsPerson.Tables["M_Person"].Rows[0]["Resident"] = DBNull.Value;
            }
            dsPerson.Tables["M_Person"].Rows[0]["Education"] = this.cboEducation.SelectedValue == null ? "" : this.cboEducation.SelectedValue.ToString();
            dsPerson.Tables["M_Person"].Rows[0]["PsnStatus"] = this.cboPsnStatus.SelectedValue == null ? "" : this.cboPsnStatus.SelectedValue.ToString(); ;
            // Dates with a value are stored as their text with dashes removed. An empty Value
            // string stores DBNull.
            if (!string.IsNullOrEmpty(this.txtWorkDate.Value.ToString()))
            {
                dsPerson.Tables["M_Person"].Rows[0]["WorkDate"] = txtWorkDate.Text.Replace("-", "");
            }
            else
            {
                dsPerson.Tables["M_Person"].Rows[0]["WorkDate"] = DBNull.Value;
            }
            dsPerson.Tables["M_Person"].Rows[0]["ResidentAddr"] = this.txtResidentAddr.Text.Trim();
            dsPerson.Tables["M_Person"].Rows[0]["ResidentZip"] = txtResidentZip.Text.Trim();
            dsPerson.Tables["M_Person"].Rows[0]["Address"] = this.txtAddress.Text.Trim();
            dsPerson.Tables["M_Person"].Rows[0]["Zip"] = txtZip.Text.Trim();
            dsPerson.Tables["M_Person"].Rows[0]["Tel"] = this.txtTel.Text.Trim();
            dsPerson.Tables["M_Person"].Rows[0]["FeePsnType"] = this.cboFeePsnType.SelectedValue == null ? "" : this.cboFeePsnType.SelectedValue.ToString(); ;
            dsPerson.Tables["M_Person"].Rows[0]["LinkMan"] = this.txtLinkMan.Text.Trim();
            dsPerson.Tables["M_Person"].Rows[0]["LinkManTel"] = this.txtLinkManTel.Text.Trim();
            dsPerson.Tables["M_Person"].Rows[0]["DeputyBank"] = this.cboDEPUTYBANK.SelectedValue == null ? "" : this.cboDEPUTYBANK.SelectedValue.ToString();    //首选划拨银行
            dsPerson.Tables["M_Person"].Rows[0]["DeputyBankAccount"] = this.txtDEPUTYBANKACCOUNT.Text.Trim(); //首选划拨账号
            dsPerson.Tables["M_Person"].Rows[0]["TransType"] = this.cboTransType.SelectedValue == null ? "" : this.cboTransType.SelectedValue.ToString(); //参保缴费方式

            dsPerson.Tables["M_Person"].Rows[0]["PsnDeleFeeType"] = this.cboPSNDELEFEETYPE.SelectedValue == null ? "" : this.cboPSNDELEFEETYPE.SelectedValue.ToString(); //个人缴费类型
            dsPerson.Tables["M_Person"].Rows[0]["PsnDeleFeeAccount"] = this.txtPSNDELEFEEACCOUNT.Text.Trim();  //个人缴费账号
            if (!string.IsNullOrEmpty(this.txtFEEFIRSTTIME.Value.ToString()))
            {
                dsPerson.Tables["M_Person"].Rows[0]["FeeFirstTime"] = txtFEEFIRSTTIME.Text.Replace("-", "");
            }
            else
            {
                dsPerson.Tables["M_Person"].Rows[0]["FeeFirstTime"] = DBNull.Value;
            }
            if (!string.IsNullOrEmpty(this.txtFEELASTTIME.Value.ToString()))
            {
                dsPerson.Tables["M_Person"].Rows[0]["FeeLastTime"] = txtFEELASTTIME.Text.Replace("-", "");
            }
            else
            {
                dsPerson.Tables["M_Person"].Rows[0]["FeeLastTime"] = DBNull.Value;
            }
            // The province and district store the raw selected value, or DBNull when nothing is
            // selected.
            dsPerson.Tables["M_Person"].Rows[0]["POSTPRO"] = this.cboPostProvince.SelectedIndex > -1 ? this.cboPostProvince.SelectedValue : DBNull.Value; 
            dsPerson.Tables["M_Person"].Rows[0]["POSTDIS"] = this.cboPostDistrict.SelectedIndex > -1 ? this.cboPostDistrict.SelectedValue : DBNull.Value;
            dsPerson.Tables["M_Person"].Rows[0]["POSTADDR"] = this.txtPostAddress.Text.Trim(); 
            dsPerson.Tables["M_Person"].Rows[0]["ListZip"] = this.txtLISTADDRZip.Text.Trim();

            dsPerson.Tables["M_Person"].Rows[0]["SideLine"] = this.cboSIDELINE.SelectedValue == null ? "" : this.cboSIDELINE.SelectedValue.ToString();
            dsPerson.Tables["M_Person"].Rows[0]["PsnSpecialID"] = this.cboPSNSPECIAL.SelectedValue == null ? "" : this.cboPSNSPECIAL.SelectedValue.ToString();
            dsPerson.Tables["M_Person"].Rows[0]["HANGDICAPCERTCODE"] = this.txtHANGDICAPCERTCODE.Text.Trim();
            dsPerson.Tables["M_Person"].Rows[0]["RESIDENTCODE"] = this.txtRESIDENTCODE.Text.Trim();
            
            if (!string.IsNullOrEmpty(txtRESIDENTENDTIME.Value.ToString()))
            {
                dsPerson.Tables["M_Person"].Rows[0]["RESIDENTENDTIME"] = txtRESIDENTENDTIME.Text.Trim().Replace("-","");
            }
            else
            {
                dsPerson.Tables["M_Person"].Rows[0]["RESIDENTENDTIME"] = DBNull.Value;  
            }
            
            // REGARDTIME is stored as trimmed text with no dash removal, unlike the date boxes.
            if (txtREGARDTIME.Text.Trim() != "")
            {
                dsPerson.Tables["M_Person"].Rows[0]["REGARDTIME"] = txtREGARDTIME.Text.Trim();
            }
            else
            {
                dsPerson.Tables["M_Person"].Rows[0]["REGARDTIME"] = DBNull.Value;
            }

            #region 离退休信息
            if (!string.IsNullOrEmpty(this.txtRetireDate.Value.ToString()))
            {
                dsPerson.Tables["M_Person"].Rows[0]["RetireDate"] = txtRetireDate.Text.Trim().Replace("-","");
            }
            else
            {
                dsPerson.Tables["M_Person"].Rows[0]["RetireDate"] = DBNull.Value;
            }
            dsPerson.Tables["M_Person"].Rows[0]["RetireType"] = this.cboRetireType.SelectedValue == null ? "" : this.cboRetireType.SelectedValue.ToString(); ;
            dsPerson.Tables["M_Person"].Rows[0]["MedPsnType"] = this.cboMedPsnType.SelectedValue == null ? "" : this.cboMedPsnType.SelectedValue.ToString(); 
            dsPerson.Tables["M_Person"].Rows[0]["RealCorpName"] = this.txtRealCorpName.Text.Trim();
            if (!string.IsNullOrEmpty(txtCONFDATE.Value.ToString()))
            {
                dsPerson.Tables["M_Person"].Rows[0]["CONFDATE"] = txtCONFDATE.Text.Trim().Replace("-", "");
            }
            else
            {
                dsPerson.Tables["M_Person"].Rows[0]["CONFDATE"] = DBNull.Value;
            }
            dsPerson.Tables["M_Person"].Rows[0]["SpecDisease"] = this.cboSpecDisease.SelectedValue == null ? "" : this.cboSpecDisease.SelectedValue.ToString(); ;
            dsPerson.Tables["M_Person"].Rows[0]["Marriage"] = this.cboMarriage.SelectedValue == null ? "" : this.cboMarriage.SelectedValue.ToString(); 
            dsPerson.Tables["M_Person"].Rows[0]["SOCIALIZED_STREET"] = this.cboStreet.SelectedValue == null ? "" : this.cboStreet.SelectedValue.ToString(); ;
            dsPerson.Tables["M_Person"].Rows[0]["CellPhone"] = this.txtCellPhone.Text.Trim();
            dsPerson.Tables["M_Person"].Rows[0]["DYBS"] = this.txtDybs.Tag;
            #endregion

            #region 失业金领取人员享受信息

            dsPerson.Tables["M_Person"].Rows[0]["JOBLESSTYPE"] = this.cboUnemployInsureType.SelectedValue == null ? "" : this.cboUnemployInsureType.SelectedValue.ToString(); ;
            // These three dates store "" rather than DBNull when the control's Value is null. A
            // non-null value has its dashes removed.
            dsPerson.Tables["M_Person"].Rows[0]["ENJOYBEGINTIME"] = this.txtUnemployBeginDate.Value == null ? "" : txtUnemployBeginDate.Text.Trim().Replace("-", "");
            dsPerson.Tables["M_Person"].Rows[0]["CONTINUETIME"] = this.txtUnemployResumeDate.Value == null ? "" : txtUnemployResumeDate.Text.Trim().Replace("-", "");
            dsPerson.Tables["M_Person"].Rows[0]["PREVIOUSIDENTITYENDDATE"] = this.txtUnemployEndDate.Value == null ? "" : txtUnemployEndDate.Text.Trim().Replace("-", "");
            #endregion
            dsPerson.Tables["M_Person"].Rows[0]["COUNTRY"] = this.cboCountry_NEW.SelectedValue == null ? "" : this.cboCountry_NEW.SelectedValue.ToString(); ;
            dsPerson.Tables["M_Person"].Rows[0]["ZJLX"] = this.cboZJLX_NEW.SelectedValue == null ? "" : this.cboZJLX_NEW.SelectedValue.ToString(); ;
            dsPerson.Tables["M_Person"].Rows[0]["ZJHM"] = this.txtZJHM_NEW.Text.Trim().ToUpper();
            dsPerson.Tables["M_Person"].Rows[0]["GETBILLMETHOD"] = this.cboBillMethod.SelectedIndex < 0 ? "" : this.cboBillMethod.SelectedValue.ToString();
            dsPerson.Tables["M_Person"].Rows[0]["EMAIL"] = this.txtEmail.Text.Trim();
            // The arrangement start time is only written when filled in, so a blank box keeps
            // whatever value was already stored.
            if (!string.IsNullOrEmpty(txtArrangeWorkStartTime.Text.Trim()))
            {
                dsPerson.Tables["M_Person"].Rows[0]["ARRANGEWORKSTARTTIME"] = txtArrangeWorkStartTime.Text.Trim().Replace("-", "");
            }
            // PSNACCTMANAGESTATE depends on AppVersionInfo.App_info, compared case-insensitively.
            // "PTDW" always stores "2". "JD" stores "2" only when the selected fee person type
            // passes IsRetired or IsUnmploy. Every other case stores "".
            if (AppVersionInfo.App_info.ToUpper() == "PTDW")
            {
                dsPerson.Tables["M_Person"].Rows[0]["PSNACCTMANAGESTATE"] = "2";
            }
            else if (AppVersionInfo.App_info.ToUpper() == "JD")
            {
                if (this.cboFeePsnType.SelectedValue != null &&(BusinessLogic.IsRetired(this.cboFeePsnType.SelectedValue.ToString()) == true || BusinessLogic.IsUnmploy(this.cboFeePsnType.SelectedValue.ToString())))
                {
                    dsPerson.Tables["M_Person"].Rows[0]["PSNACCTMANAGESTATE"] = "2";
                }
                else
                {
                    dsPerson.Tables["M_Person"].Rows[0]["PSNACCTMANAGESTATE"] = "";
                }
            }
            else
            {
                dsPerson.Tables["M_Person"].Rows[0]["PSNACCTMANAGESTATE"] = "";
            }
            // Under "JD" with a medical person type selected, RETFEETYPE becomes "1" when the code
            // is in this list. For example, "92" gives "1" and "62" gives "". Every other case
            // stores "".
            if (AppVersionInfo.App_info.ToUpper() == "JD" && this.cboMedPsnType.SelectedValue != null)
            {
                string SpecialPsnType = "61,63,92,93,95,97,98,99";
                List<string> specialPsnTypeList = new List<string>();
                string[] specialPsnTypeArray = SpecialPsnType.Split(',');
                for (int i = 0; i < specialPsnTypeArray.Length; i++)
                {
                    specialPsnTypeList.Add(specialPsnTypeArray[i].ToString());
                }
                string medPsnType = cboMedPsnType.SelectedValue.ToString();
                if (specialPsnTypeList.Contains(medPsnType))
                {
                    dsPerson.Tables["M_Person"].Rows[0]["RETFEETYPE"] = "1";

                }
                else
                {
                    dsPerson.Tables["M_Person"].Rows[0]["RETFEETYPE"] = "";
                }
            }
            else
            {
                dsPerson.Tables["M_Person"].Rows[0]["RETFEETYPE"] = "";
            }
            // A single account box feeds two columns. Fee type "3" puts the account in
            // FEEPOSTOFFICE and clears JINGCARD, any other type does the reverse, and no selection
            // clears both.
            if (this.cboPSNDELEFEETYPE.SelectedValue != null)
            {
                if (this.cboPSNDELEFEETYPE.SelectedValue.ToString() == "3")
                {
                    dsPerson.Tables["M_Person"].Rows[0]["FEEPOSTOFFICE"] = this.txtPSNDELEFEEACCOUNT.Text.Trim();
                    dsPerson.Tables["M_Person"].Rows[0]["JINGCARD"] = "";
                }
                else
                {
                    dsPerson.Tables["M_Person"].Rows[0]["JINGCARD"] = this.txtPSNDELEFEEACCOUNT.Text.Trim();
                    dsPerson.Tables["M_Person"].Rows[0]["FEEPOSTOFFICE"] = "";
                }
            }
            else
            {
                dsPerson.Tables["M_Person"].Rows[0]["JINGCARD"] = "";
                dsPerson.Tables["M_Person"].Rows[0]["FEEPOSTOFFICE"] = "";
            }
            // DataTableCollection lookup by name is case-insensitive when only one table matches,
            // so "M_PERSON" refers to the same table as "M_Person".
            dsPerson.Tables["M_PERSON"].Rows[0]["OUT_POSTPAY"] = chkOutPostFlag.Checked == true ? "1" : null;

            // The HM flag and its date range are only kept when the selected country is "DNK". Any
            // other country, or no selection, clears all three to DBNull.
            if (this.cboCountry_NEW.SelectedIndex > -1 && this.cboCountry_NEW.SelectedValue.ToString().ToUpper() == "DNK")
            {
                dsPerson.Tables["M_PERSON"].Rows[0]["HM_FLAG"] = chkHMFlag.Checked == false ? "0" : "1";
                // ToDigitalDate converts the picker text for storage in the same way the other
                // date columns are stored.
                dsPerson.Tables["M_PERSON"].Rows[0]["HM_STARTDATE"] = DataConvert.ToDigitalDate(this.dateHMStartDate.Text);
                dsPerson.Tables["M_PERSON"].Rows[0]["HM_ENDDATE"] = DataConvert.ToDigitalDate(this.dateHMEndDate.Text);
            }
            else
            {
                dsPerson.Tables["M_PERSON"].Rows[0]["HM_FLAG"] = DBNull.Value;
                dsPerson.Tables["M_PERSON"].Rows[0]["HM_STARTDATE"] = DBNull.Value;
                dsPerson.Tables["M_PERSON"].Rows[0]["HM_ENDDATE"] = DBNull.Value;
            }
        }
        #endregion

        #region 修改事件
        /// <summary>
        /// The save sequence is: validate, detect a change, build the submission data set and
        /// change record, call the facade, offer printing, then re-query and restore the grid
        /// selection.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The grid position of the current person is captured before the save. After
            // btnQuery_Click reloads the grid, the same row index is reselected.
            int curRow = grdPsnList.FindRow(psnSN, 1, grdPsnList.Cols["PSNSN"].Index, true);
            string errMsg = "";
            if (!CheckPsnData())
            {
                return;
            }
            // CheckDataChanged runs SetNewValues. Because of that, the copies made below already
            // contain the edited values and their original row versions.
            if (!CheckDataChanged())
            {
                MessageBox.Show(this, "数据没有发生变化！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
            Cursor.Current = Cursors.WaitCursor;
            waitWindow.Show("正在保存数据......");
            DataSet dsPsnChange = new DataSet(); ;
            dsPsnChange.Locale = System.Globalization.CultureInfo.InvariantCulture;
            // Copy() duplicates structure, data and row versions, so the submitted tables carry
            // both the old and the new values.
            dsPsnChange.Tables.Add(dsPerson.Tables["M_Person"].Copy());
            dsPsnChange.Tables.Add(dsPerson.Tables["M_PSNSSINFO"].Copy());
            // This must run after SetNewValues has filled dsPerson. Otherwise no difference
            // between the Original and Current versions would be found, and bPrint would stay
            // false.
            DataTable dtChgDetailData = SaveChgDetailInfo();

            dsPsnChange.Tables.Add(dtChgDetailData);

            // A single change record of type "C" is added. The old and new corp and department are
            // the same, because this is an in-place edit rather than a transfer.
            DataTable dtChgRecordData = makeTableInfo.MakePsnChgRecordDataTable();
            DataRow newRow = dtChgRecordData.NewRow();
            newRow["PSNSN"] = psnSN;
            newRow["CHGTYPE"] = "C";
            newRow["CORPSN"] = corpSN;
            newRow["DEPTID"] = deptId;
            newRow["NEWCORPSN"] = corpSN;
            newRow["NEWDEPTID"] = deptId;
            newRow["APPROVEFLAG"] = "1";
            newRow["OPERATOR"] = OperatorInfo.OperatorId;
            // The change month uses the invariant culture, so the stored form is always six
            // digits, year then month.
            newRow["CHGMONTH"] = DateTime.Now.ToString("yyyyMM", System.Globalization.CultureInfo.InvariantCulture);
            dtChgRecordData.Rows.Add(newRow);
            dsPsnChange.Tables.Add(dtChgRecordData);
            // psnChgSN is filled by the save call and is available to PrintChgInfo afterwards.
                //保存人员信息
                bool succ = psnchgFacade.SavePsnChgInfo(dsPsnChange, out psnChgSN, out errMsg);

                // The wait window and cursor are restored before any result message box appears.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                if (!succ)
                {
                    MessageBox.Show(this, "人员数据修改失败，原因:" + errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // Printing is offered only when SaveChgDetailInfo found at least one differing
                    // column. PrintChgInfo relies on the psnChgSN returned by the save call.
                    if (bPrint == true)
                    {

                        if (MessageBox.Show(this, "个人资料修改保存成功,将重新查询数据。\r\n" + "是否打印个人信息变更表？",
                                                "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {

                            this.PrintChgInfo();
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "个人资料修改保存成功,将重新查询数据。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // The grid is reloaded after every successful save.
                    btnQuery_Click(sender, e);
                    // The selection is restored only if the reloaded grid still has that many
                    // rows.
                    if (grdPsnList.Rows.Count > curRow)
                    {
                        grdPsnList.Select(curRow, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while building or submitting the change is shown in a
                // message box. The finally block restores the UI once more.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }

        }
        #endregion

        #region 地市发生改变事件
        /// <summary>
        /// One handler is shared by the zip text boxes. It identifies the box from the sender's
        /// upper-cased Name, and because it casts the sender to C1TextBox, it only works with
        /// C1TextBox senders.
        /// </summary>
        private void txtAddrZip_TextChanged(object sender, EventArgs e)
        {

            if (this.cboPostProvince.SelectedValue != null)
            {
                // When the post province value is "2", each edit of txtZip is copied, trimmed,
                // into the list address zip.
                if (((C1TextBox)sender).Name.ToString().ToUpper() == "TXTZIP" && this.cboPostProvince.SelectedValue.ToString() == "2")
                {
                    this.txtLISTADDRZip.Text = this.txtZip.Text.Trim();
                }
                else if (((C1TextBox)sender).Name.ToString().ToUpper() == "TXTRESIDENTZIP" && this.cboPostProvince.SelectedValue.ToString() == "3")
                {
                    // When the post province value is "3", an edit of the resident zip is copied
                    // into both txtZip and the list address zip.
                    this.txtZip.Text = this.txtResidentZip.Text;
                    this.txtLISTADDRZip.Text = this.txtResidentZip.Text.Trim();
                }
            }
        }
        #endregion
    }
}
