/*
 * Event handlers that keep the person-entry controls consistent with each other as the user picks
 * a document type, unemployment benefit type, retirement flags, postal province, salary and
 * benefit markers. A change of document type narrows the shared DataView filters (fee person type,
 * country, person status) by app variant and corpInfo.CorpType, sets defaults and enabled states,
 * and then calls SetIdCardWithGenerateId. That call derives txtIdCard from the number, country and
 * type, after which the handler sets txtIdCard's read-only state and re-runs the number and ID
 * validators. The retirement handlers copy cboPsnOffiFlag into cboOffiFlag, and the cboOffiFlag
 * handler fills the retirement medical fee type from corpInfo. SetSSTypeForOffi locks the
 * insurance checkboxes for retirees. Both of these read corpInfo and do nothing while it is null.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    /// <summary>
    /// 人员输入窗体
    /// </summary>
    public partial class InputPersonInfoForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 根据证件录入ID
        /// </summary>
        private void SetIdCardWithGenerateId()
        {

            // Removes every character matched by \s plus the full-width space, then compares
            // lengths to tell whether any were present, including leading or trailing ones. For
            // example "110 101" (7 characters) becomes "110101" (6), so it is rejected.
            string strZJHM = System.Text.RegularExpressions.Regex.Replace(txtZJHM_NEW.Text, "\\s|　", "");
            if (txtZJHM_NEW.Text.Length != strZJHM.Length)
            {
                // Clears both the number and the derived ID, so an old ID is not left next to a
                // rejected number, and puts focus back on the number.
                MessageBox.Show(this, "证件号码中有空格，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtZJHM_NEW.Text = "";
                txtIdCard.Text = "";
                txtZJHM_NEW.Focus();
                return;
            }
            // An ID can only be built when the number, the country and the document type are all
            // present; if one is missing, txtIdCard keeps its current text.
            if (string.IsNullOrEmpty(txtZJHM_NEW.Text.Trim())) return;
            else if (cboCountry_NEW.SelectedIndex <= -1 || cboZJLX_NEW.SelectedIndex <= -1)
                return;
            string generateMessage = string.Empty;
            // GenerateID reports problems through generateMessage. A non-empty message wins over
            // any returned ID, so txtIdCard keeps its previous value when generation fails.
            string __ID = BussinessLogicCommon.GenerateID(txtZJHM_NEW.Text.Trim(), cboCountry_NEW.SelectedValue.ToString(),
                cboZJLX_NEW.SelectedValue.ToString(), out generateMessage);
            if (!string.IsNullOrEmpty(generateMessage))
            {
                MessageBox.Show(this, generateMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else if (!string.IsNullOrEmpty(__ID))
            {
                //有个特殊情况就是证件类型为国内居民/重点人员登记表，此时txtIdCard处于ReadOnly状态
                var editStatus = txtIdCard.ReadOnly;
                // Lifting ReadOnly and then restoring the saved state lets the generated ID be
                // written even after the type-change handler has locked the box.
                txtIdCard.ReadOnly = false;
                txtIdCard.Text = __ID;
                txtIdCard.ReadOnly = editStatus;
            }
        }

        private void txtZip_TextChanged(object sender, EventArgs e)
        {
            // One handler serves both zip boxes, told apart by the upper-cased control Name.
            // Postal province "3" copies the resident zip into txtLISTADDRZip and "2" copies
            // txtZip; any other province copies nothing.
            string strCtrlName = ((C1TextBox)sender).Name.ToUpper().ToString();
            // The null check protects the ToString calls below when no province is selected.
            if (cboPostProvince.SelectedValue != null)
            {
                if (strCtrlName.Equals("TXTRESIDENTZIP") && cboPostProvince.SelectedValue.ToString() == "3")
                {
                    txtLISTADDRZip.Text = txtResidentZip.Text.ToString().Trim();
                }
                if (strCtrlName.Equals("TXTZIP") && cboPostProvince.SelectedValue.ToString() == "2")
                {
                    txtLISTADDRZip.Text = txtZip.Text.ToString().Trim();
                }
            }
        }

        private void txtSalary_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtSalary.Text.Trim()))
            {
                return; //第一次进入的时候进行当前工资非空验证
            }

            if (txtSalary.Enabled)
            {
                //验证录入的工资不能低于最低工资
                decimal lowerLimitSalary = commonFacade.GetBottomSalary();
                // Only a strictly lower amount is rejected. With a floor of 2000, "1800" shows the
                // message and selects the text for retyping, while "2000" passes.
                if (Convert.ToDecimal(txtSalary.Text.ToString().Trim()) < lowerLimitSalary)
                {
                    MessageBox.Show(this, "录入的工资不能小于社会最低工资！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtSalary.Focus();
                    txtSalary.SelectAll();
                }
            }
        }



        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The dialog gets the full option table dtData and the current selection btDYBS. The
            // ShowDialog result is not checked, so _dtSelected is copied back however the dialog
            // was closed.
            var frm = new CheckBoxForm(this.dtData, "社会保险待遇人员标识", this.btDYBS);
            frm.ShowDialog();
            this.btDYBS = frm._dtSelected;
            string strDYBS = "";
            string strDYBSID = "";
            // GetDYBS turns the selected rows into display text and an ID string. The text is
            // shown through Value and the IDs are kept in Tag.
            BussinessLogicCommon.GetDYBS(this.btDYBS, ref strDYBS, ref strDYBSID);
            this.txtDybs.Value = strDYBS;
            this.txtDybs.Tag = strDYBSID;

        }

        /// <summary>
        /// 失业保险待遇类型变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCompInsureType_SelectedValueChanged(object sender, EventArgs e)
        {
            // With nothing selected, both date boxes stay as they are.
            if (cboUnemployInsureType.SelectedValue == null)
            {
                return;
            }
            string value = cboUnemployInsureType.SelectedValue.ToString();
            // Values "0" and "1" make the two dates exclusive: the enabled box gets the must-input
            // label colour, and the other is disabled and emptied so it cannot keep a hidden date.
            // Any other value changes nothing.
            if (value == "0")
            {
                label54.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;//失业保险费领取起始时间
                this.txtUnemployBeginDate.Enabled = true;
                label56.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;//待遇类型失业时间
                this.txtUnemployResumeDate.Enabled = false;
                this.txtUnemployResumeDate.Value = null;
            }
            else if (value == "1")
            {
                //未就业
                label54.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.txtUnemployBeginDate.Enabled = false;
                this.txtUnemployBeginDate.Value = null;
                label56.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.txtUnemployResumeDate.Enabled = true;
            }

        }
        /// <summary>
        /// 证件类型发生变化时,验证证件类型是否为空，录入人员类别，ID生成等操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboZJLX_NEW_SelectedValueChanged(object sender, EventArgs e)
        {
            // There are five branches: "1"; "6", "10" and "98"; "5"; "16"; and every other type.
            // Each one resets the country list, fee types, defaults and locks. With no selection
            // all of them are skipped, but ID generation and the read-only logic below still run.
            if (cboZJLX_NEW.SelectedIndex > -1)
            {
                txtIdCard.Enabled = true;
                // For type "1" the fee person type list depends on the app variant. Under IsPtdw
                // it also depends on the out-post flag, and corp type "60" adds '31'. Under
                // IsStreet, corp type "84" narrows it to '43'.
                if (cboZJLX_NEW.SelectedValue.ToString() == "1")
                {
                    if (AppVersionInfo.IsPtdw())
                    {
                        if (chkOutPostFlag.Checked)
                        {
                            dvFeePsnType.RowFilter = " CODE IN('2','4')";
                        }
                        else
                        {
                            if (this.corpInfo.CorpType == "60")
                                dvFeePsnType.RowFilter = "CODE IN('1','2','37','38','4','12','13','35','36','20','31')";
                            else
                                dvFeePsnType.RowFilter = "CODE IN('1','2','37','38','4','12','13','35','36','20')";
                        }
                    }
                    else if (AppVersionInfo.IsStreet())
                    {
                        if (this.corpInfo.CorpType == "84")
                            dvFeePsnType.RowFilter = "CODE IN('43')";
                        else if (chkOutPostFlag.Checked)
                            dvFeePsnType.RowFilter = " CODE IN('10')";
                        else
                            dvFeePsnType.RowFilter = " CODE IN('11','27','22','12','13','39','40','41','32')";
                    }
                    else
                    {
                        dvFeePsnType.RowFilter = "CODE IN('10','5')";
                    }

                    // The country is fixed to CHN, and sex and birth date are emptied and
                    // disabled, so they cannot be entered by hand for this type.
                    txtZJHM_NEW.MaxLength = 18;
                    dvCountry.RowFilter = "  CODE IN('CHN')";
                    // ToTable copies the filtered rows into a new table, so this combo's list
                    // stays the same even when dvCountry.RowFilter changes later.
                    this.cboCountry_NEW.DataSource = dvCountry.ToTable().DefaultView;
                    dvPsnStatus.RowFilter = "";
                    cboFeePsnType.Enabled = true;
                    cboMedPsnType.Enabled = true;
                    cboResidentType.Enabled = true;
                    cboNation.Enabled = true;
                    // The value is set after the rebind so that it is looked up in the new list.
                    cboCountry_NEW.SelectedValue = "CHN";
                    cboCountry_NEW.Enabled = false;
                    // Clearing sex, birth date and the three type combos forces fresh entry after
                    // every switch to this type; nation resets to "1".
                    cboSex.SelectedValue = "";
                    txtBirth.Value = null;
                    cboFeePsnType.SelectedValue = "";
                    cboMedPsnType.SelectedValue = "";
                    cboResidentType.SelectedValue = "";
                    cboNation.SelectedValue = "1";
                    cboSex.Enabled = false;
                    txtBirth.Enabled = false;
                }
                else if (cboZJLX_NEW.SelectedValue.ToString() == "6" || cboZJLX_NEW.SelectedValue.ToString() == "10" || cboZJLX_NEW.SelectedValue.ToString() == "98")
                {
                    // Types "6" and "10" cap the number at 14 characters. Text that is already
                    // longer is cut first; for example, a 16-character entry keeps its first 14.
                    if (cboZJLX_NEW.SelectedValue.ToString() == "6" || cboZJLX_NEW.SelectedValue.ToString() == "10")
                    {
                        if (this.txtZJHM_NEW.Text.Trim().Length > 14)
                        {
                            this.txtZJHM_NEW.Text = this.txtZJHM_NEW.Text.Trim().Substring(0, 14);
                        }
                        txtZJHM_NEW.MaxLength = 14;
                    }
                    else
                    {
                        txtZJHM_NEW.MaxLength = 18;
                    }
                    // These types leave out CHN, HKG, MAC and TWN and let the user pick the
                    // country.
                    dvCountry.RowFilter = "  CODE NOT IN('HKG','MAC','TWN','CHN')";
                    this.cboCountry_NEW.DataSource = dvCountry.ToTable().DefaultView;
                    cboFeePsnType.Enabled = true;
                    cboMedPsnType.Enabled = true;
                    cboResidentType.Enabled = true;
                    cboNation.Enabled = true;
                    this.cboCountry_NEW.Enabled = true;
                    // The variant checks are separate ifs, not else-if. If more than one is true,
                    // the later one decides the fee type; for example, IsZjrc after IsPtdw
                    // replaces "34" with "10".
                    if (AppVersionInfo.IsPtdw())
                    {
                        dvFeePsnType.RowFilter = "  CODE IN('34')";
                        cboFeePsnType.SelectedValue = "34";
                        cboFeePsnType.Enabled = false;
                    }
                   

                    //中介软测需求
                    if (AppVersionInfo.IsZjrc())
                    {
                        dvPSNDELEFEETYPE.RowFilter = "";
                        cboFeePsnType.SelectedValue = "10";
                        cboFeePsnType.Enabled = false;
                    }
                
                    if (AppVersionInfo.IsStreet() && this.corpInfo.CorpType != "84")
                    {
                        dvFeePsnType.RowFilter = "  CODE IN('32')";
                        cboFeePsnType.SelectedValue = "32";
                        cboFeePsnType.Enabled = false;
                    }

                    cboMedPsnType.SelectedValue = "11";
                    // Resident type is limited to codes 1 to 3 and fixed at "3", with medical type
                    // "11" and nation "98", and all three are locked. Sex and birth date become
                    // editable for manual entry.
                    ControlCommon.ChangeComboBoxRowFilter(cboResidentType, "Code in ('1','2','3')", false);
                    cboResidentType.SelectedValue = "3";
                    cboNation.SelectedValue = "98";
                    // Person status is narrowed to codes 1 and 4 here, while branch "1" and the
                    // default branch clear this filter.
                    dvPsnStatus.RowFilter = " CODE IN('1','4')";//04-05-19允许遗属和退休的港澳台人员
                    cboSex.Enabled = true;
                    txtBirth.Enabled = true;
                    cboMedPsnType.Enabled = false;
                    cboResidentType.Enabled = false;
                    cboNation.Enabled = false;
                }
                else if (cboZJLX_NEW.SelectedValue.ToString() == "5")
                {
                    // Type "5" offers only HKG and MAC. Nation is emptied but stays enabled,
                    // unlike the "6"/"10"/"98" branch.
                    txtZJHM_NEW.MaxLength = 18;
                    dvCountry.RowFilter = "  CODE IN('HKG','MAC')";
                    this.cboCountry_NEW.DataSource = dvCountry.ToTable().DefaultView;
                    cboFeePsnType.Enabled = true;
                    cboMedPsnType.Enabled = true;
                    cboResidentType.Enabled = true;
                    cboNation.Enabled = true;
                    this.cboCountry_NEW.Enabled = true;
                    if (AppVersionInfo.IsPtdw())
                    {
                        dvFeePsnType.RowFilter = "  CODE IN('46')";
                        cboFeePsnType.SelectedValue = "46";
                        cboFeePsnType.Enabled = false;
                    }
                   

                    // Under IsZjrc the fee type is set to "10" but, unlike the branches above, it
                    // is not locked.
                    if (AppVersionInfo.IsZjrc())
                    {
                        //中介软件测试需求只有退休
                        dvPSNDELEFEETYPE.RowFilter = " CODE IN ('1')";
                     
                        cboFeePsnType.SelectedValue = "10";
                    }


                    cboMedPsnType.SelectedValue = "11";
                    cboResidentType.SelectedValue = "3";
                    dvPsnStatus.RowFilter = " CODE IN('1','4')";//04-05-19允许遗属和退休的港澳台人员
                    cboNation.SelectedValue = "";
                    cboSex.Enabled = true;
                    txtBirth.Enabled = true;
                    // Only this branch disables txtIdCard. It is enabled again before the
                    // branches run for any other type.
                    txtIdCard.Enabled = false;
                    cboMedPsnType.Enabled = false;
                    cboResidentType.Enabled = false;
                }
                else if (cboZJLX_NEW.SelectedValue.ToString() == "16")
                {
                    // Type "16" lists CHN, HKG, MAC and TWN but defaults to CHN and locks the
                    // country, so the wider list is never selectable.
                    cboFeePsnType.Enabled = true;
                    cboMedPsnType.Enabled = true;
                    cboResidentType.Enabled = true;
                    cboNation.Enabled = true;
                    dvCountry.RowFilter = "  CODE IN('CHN','HKG','MAC','TWN')";
                    this.cboCountry_NEW.DataSource = dvCountry.ToTable().DefaultView;
                    cboCountry_NEW.SelectedValue = "CHN";
                    if (AppVersionInfo.IsPtdw())
                    {
                        dvFeePsnType.RowFilter = "  CODE IN('46')";
                        cboFeePsnType.SelectedValue = "46";
                    }
                 
                    if (AppVersionInfo.IsZjrc())
                    {
                        dvFeePsnType.RowFilter = "  CODE IN('10')";
                        cboFeePsnType.SelectedValue = "10";
                    }
                    
                    if (AppVersionInfo.IsStreet())
                    {
                        dvFeePsnType.RowFilter = "  CODE IN('32')";
                        cboFeePsnType.SelectedValue = "32";
                    }

                    // The fee type is locked even when no variant check matched, so it keeps
                    // whatever value it had.
                    cboFeePsnType.Enabled = false;
                    ControlCommon.ChangeComboBoxRowFilter(cboResidentType, "Code in ('1','2','3')", false);
                    cboResidentType.SelectedValue = "3";
                    cboResidentType.Enabled = false;
                    cboSex.Enabled = false;
                    txtBirth.Enabled = false;
                    // Only this branch filters dvMedPsnType; the others just set the medical
                    // value.
                    dvMedPsnType.RowFilter = "  CODE IN('11')";
                    cboMedPsnType.SelectedValue = "11";
                    cboMedPsnType.Enabled = false;
                     
                    cboCountry_NEW.Enabled = false;

                }
                else
                {
                    // Same as type "1", except that the country list keeps every code apart from
                    // HKG, MAC and TWN, CHN included.
                    txtZJHM_NEW.MaxLength = 18;
                    if (AppVersionInfo.IsPtdw())
                    {

                        if (chkOutPostFlag.Checked)
                        {
                            dvFeePsnType.RowFilter = " CODE IN('2','4')";
                        }
                        else
                        {
                            if (this.corpInfo.CorpType == "60")
                                dvFeePsnType.RowFilter = "CODE IN('1','2','37','38','4','12','13','35','36','20','31')";
                            else
                                dvFeePsnType.RowFilter = "CODE IN('1','2','37','38','4','12','13','35','36','20')";
                        }
                    }
                    else if (AppVersionInfo.IsStreet())
                    {
                        if (this.corpInfo.CorpType == "84")
                            dvFeePsnType.RowFilter = "CODE IN('43')";
                        else if (chkOutPostFlag.Checked)
                            dvFeePsnType.RowFilter = " CODE IN('10')";
                        else
                            dvFeePsnType.RowFilter = " CODE IN('11','27','22','12','13','39','40','41','32')";
                    }
                    else
                    {
                        dvFeePsnType.RowFilter = "CODE IN('10','5')";
                    }
                    dvCountry.RowFilter = "  CODE NOT IN('HKG','MAC','TWN')";
                    this.cboCountry_NEW.DataSource = dvCountry.ToTable().DefaultView;
                    dvPsnStatus.RowFilter = "";
                    cboFeePsnType.Enabled = true;
                    cboMedPsnType.Enabled = true;
                    cboResidentType.Enabled = true;
                    cboNation.Enabled = true;
                    cboCountry_NEW.SelectedValue = "CHN";
                    cboCountry_NEW.Enabled = false;
                    cboSex.SelectedValue = "";
                    txtBirth.Value = null;
                    cboFeePsnType.SelectedValue = "";
                    cboMedPsnType.SelectedValue = "";
                    cboResidentType.SelectedValue = "";
                    cboNation.SelectedValue = "1";
                    cboSex.Enabled = false;
                    txtBirth.Enabled = false;
                }
            }
            //根据证件录入ID

            SetIdCardWithGenerateId();


            // This runs after ID generation. For the five enum types listed, txtIdCard becomes
            // read-only because its value is generated; any other type, or no selection, allows
            // manual entry. Each enum is turned into its number text so it can be compared with
            // SelectedValue.
            if (cboZJLX_NEW.SelectedValue != null)
            {
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt64(PSN_ZJLX.IDCARD).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt64(PSN_ZJLX.MACAO_IDCARD).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt64(PSN_ZJLX.HK_IDCARD).ToString()||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt64(PSN_ZJLX.TAIWAN_IDCARD).ToString()||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt64(PSN_ZJLX.PASSAPORTE).ToString())
                {
                    txtIdCard.ReadOnly = true;
                }
                else
                {
                    txtIdCard.ReadOnly = false;
                }
            }
            else
            {
                txtIdCard.ReadOnly = false;
            }

            // Calling the Leave and Validated handlers directly with null arguments checks the
            // existing number and ID again under the new type, so those handlers must work without
            // sender or event args.
            if (String.IsNullOrEmpty(txtZJHM_NEW.Text.Trim()) == false)
                txtZJHM_NEW_Leave(null, null);

            if (string.IsNullOrEmpty(txtIdCard.Text.Trim()) == false)
                txtIdCard_Validated(null, null);


            // Hong Kong card and passport types open the foreigner card fields, and the return
            // skips the reset block below. Under IsPtdw all three fields become editable and
            // required. Otherwise the card type is fixed and locked, the two numbers are emptied,
            // and only the card number is made editable.
            if (cboZJLX_NEW.SelectedIndex > -1)
            {
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString()
                    )
                {
                    if (AppVersionInfo.IsPtdw())
                    {
                        cboForeignerCardType.ReadOnly = false;
                        this.lblForeignerCardType.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                        this.txtForeignerCardNo.ReadOnly = false;
                        this.lblForeignerCardNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                        this.txtForeignerResideNo.ReadOnly = false;
                        this.lblForeignerResideNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    }
                    else
                    {
                        cboForeignerCardType.SelectedValue = 5;//台湾居民往来内地通行证
                        cboForeignerCardType.ReadOnly = true;
                        this.lblForeignerCardType.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                        this.txtForeignerResideNo.Text = string.Empty;
                        this.txtForeignerCardNo.Text = string.Empty;
                        this.txtForeignerCardNo.ReadOnly = false;
                        this.lblForeignerCardNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    }
                    return;
                }
            }
            // Every other type, or no selection, reaches this reset: the card-type combo is
            // cleared, both numbers are emptied, all three fields are read-only and their labels
            // go back to the normal colour.
            cboForeignerCardType.ReadOnly = true;
            ControlCommon.ClearCombo(cboForeignerCardType);
            this.lblForeignerCardType.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            this.txtForeignerCardNo.Text = string.Empty;
            this.txtForeignerCardNo.ReadOnly = true;
            this.lblForeignerCardNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            this.txtForeignerResideNo.Text = string.Empty;
            this.txtForeignerResideNo.ReadOnly = true;
            this.lblForeignerResideNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
        }




        /// <summary>
        /// 离退休待遇类型发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboOffiFlag_SelectedValueChanged(object sender, EventArgs e)
        {
            // The corp's default retirement fee type comes from corpInfo, so nothing happens until
            // it is set or while no flag is selected.
            if (this.corpInfo == null)
                return;
            if (cboOffiFlag.SelectedIndex < 0)
                return;
            string strCorpOffiFeeType = this.corpInfo.CorpOffiFeeType;
            // Flag "0" disables and clears the retirement medical fee type; any other flag marks
            // it required. Corp fee type "3" allows the full list. Any other corp type narrows the
            // list to the corp's own code and selects it; for example, CorpOffiFeeType "1" gives
            // the filter CODE IN ('1') and selects "1".
            if (cboOffiFlag.SelectedValue.ToString() == "0")
            {
                //如果离退休人员类型选择空，那离退休人员医疗待遇类型是不可编辑的
                cboPsnOffiFeeType.Enabled = false;
                cboPsnOffiFeeType.SelectedIndex = -1;
                label51.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            }
            else if (cboOffiFlag.SelectedValue.ToString() != "0")
            {
                label51.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                //其他
                if (strCorpOffiFeeType == "3")
                {
                    cboPsnOffiFeeType.Enabled = true;
                    dvPsnOffiFeeType.RowFilter = "";
                }
                //如果不为非退休（非正常退休/未办理退休/军转干/工勤转事业/特殊退休），则下拉框
                //就为默认的单位离退休医疗待遇类型且为可编辑
                else
                {
                    cboPsnOffiFeeType.Enabled = true;
                    // The corp code is put into the filter text as it is, so the filter matches
                    // only that one code.
                    dvPsnOffiFeeType.RowFilter = "CODE IN ('" + strCorpOffiFeeType + "')";
                    cboPsnOffiFeeType.SelectedValue = strCorpOffiFeeType;
                }
            }

        }

        /// <summary>
        /// 离退休人员经济类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboPsnOffiFlag_SelectedValueChanged(object sender, EventArgs e)
        {
            // The -1 guard avoids calling ToString on an empty selection. Copying into cboOffiFlag
            // keeps the two combos in step in one direction only.
            if (cboPsnOffiFlag.SelectedIndex == -1) return;
            cboOffiFlag.SelectedValue = cboPsnOffiFlag.SelectedValue.ToString();

        }
        /// <summary>
        /// 离退休待遇发生变化，相关社会保险类型随之变化
        /// </summary>
        private void SetSSTypeForOffi()
        {
            // A retirement flag other than "0" or empty unchecks and locks the injury, maternity,
            // unemployment and pension boxes. Medical is also locked, but its tick follows
            // corpInfo.Medical. Clearing the flag enables all five again without restoring their
            // earlier ticks, and a null selection changes nothing.
            if (corpInfo == null) return;
            if (cboOffiFlag.SelectedValue != null)
            {
                if (cboOffiFlag.SelectedValue.ToString() != "0" &&
                    cboOffiFlag.SelectedValue.ToString() != "")
                {
                    chkgongshang.Enabled = false;
                    chkshengyu.Enabled = false;
                    chkshiye.Enabled = false;
                    chkyanglao.Enabled = false;
                    chkMedical.Enabled = false;
                    chkgongshang.Checked = false;
                    chkshengyu.Checked = false;
                    chkshiye.Checked = false;
                    chkyanglao.Checked = false;
                    chkMedical.Checked = this.corpInfo.Medical;
                }
                else
                {
                    chkgongshang.Enabled = true;
                    chkshengyu.Enabled = true;
                    chkshiye.Enabled = true;
                    chkyanglao.Enabled = true;
                    chkMedical.Enabled = true;
                }
            }
        }
    }
}
