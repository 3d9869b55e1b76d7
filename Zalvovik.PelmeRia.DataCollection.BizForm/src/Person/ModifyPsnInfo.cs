/*
 * Validates the entries of a person-editing form before they are saved, testing one rule at a time
 * in a fixed order. At the first rule that fails, CheckPsnData shows a prompt and returns false;
 * it usually also switches tabControl1 to the page that holds the offending control and focuses or
 * selects that control. It returns true only after every rule passes. The rules read the form's
 * controls together with form state kept outside this method: corpInfo for the employer's
 * insurance flags and codes, sPsnOffiFlag, psnSN, and the commonFacade and psnFacade services.
 * Many rules change with the deployment that AppVersionInfo reports, and the order matters because
 * later rules read combo SelectedValue properties whose selection earlier rules require.
 */
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    public partial class ModifyPsnInfo : System.Windows.Forms.Form
    {
        /// <summary>
        /// 检查人员缴费类型及保险险种是否符合
        /// </summary>
        /// <returns></returns>
        private bool CheckPsnData()
        {

            #region 变量声明


            // strCheckInfo receives extra text from DataVerify calls through out parameters. It is
            // reset before the name, document-number and contact-name checks, so text left by one
            // rule never reaches another rule's prompt.
            string strCheckInfo = "";  //判断提示信息
            // PerrorMessage carries the error text from DataVerify.VerifyIdCardNo and, later, the
            // text that psnFacade.CheckCard returns about the person who already holds a number.
            string PerrorMessage = "";
            // The server time is fetched once and its first eight characters become an integer.
            // The work-date and retirement-date rules compare that integer with dates whose dashes
            // are removed, which orders correctly only when both sides hold digits in
            // year-month-day order. Convert.ToInt32 throws a FormatException if those characters
            // are not all digits.
            int iOpDate = Convert.ToInt32(commonFacade.GetSysdate().Substring(0, 8));
            // Stays empty until a fee person type is chosen, so every rule that runs before the
            // fee type becomes mandatory passes an empty string to BusinessLogic in that case.
            string strPersonTypeSelected = "";
            
            if (cboFeePsnType.SelectedIndex != -1)
            {
                // SelectedValue is read only after the index check, so an unselected combo leaves
                // the empty default in place.
                strPersonTypeSelected = cboFeePsnType.SelectedValue.ToString();
            }

            #endregion

            #region 个人参加的险种不能多于单位参加的险种

            // A person may not join medical insurance when the employer's corpInfo.Medical is
            // false. The reverse is allowed here, so a person may leave medical unchecked while
            // the employer has it.
            if (chkMedical.Checked && !corpInfo.Medical)
            {
                MessageBox.Show(this, "个人参加的险种不能多于单位参加的险种！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            #endregion

            #region 享受公费医疗补充保险人员不允许脱保

            // sPsnOffiFlag is form state set outside this method. Any value other than empty or
            // "0" forces the medical box to be checked.
            if (sPsnOffiFlag != "" && sPsnOffiFlag != "0" && !chkMedical.Checked)
            {
                MessageBox.Show(this, "享受公费医疗补充医疗保险人员必须参加医疗！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            #endregion

            #region 缴费人员类别是无档（退休、在职的自由职业者和农村个体工商户）的必须参加医疗保险
            // This branch compares App_info, upper-cased, directly with "PTDW", while the later
            // deployment rules call AppVersionInfo.IsPtdw().
            if (AppVersionInfo.App_info.ToUpper() != "PTDW")
            {

                // Outside PTDW, a fee type accepted by IsWuDang must take medical whenever the
                // employer has it. If the employer lacks medical, the rule above already forbids
                // the box, so the person stays without it.
                if (BusinessLogic.IsWuDang(strPersonTypeSelected) && corpInfo.Medical == true && chkMedical.Checked == false)
                {
                    MessageBox.Show(this, "无档人员必须参加医疗！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            else
            {
                // On PTDW any retired fee type must have medical checked, whatever the employer's
                // flag. Combined with the first rule, a retired person at an employer without
                // medical passes with neither box state.
                if (BusinessLogic.IsRetired(strPersonTypeSelected) && chkMedical.Checked == false)
                {
                    MessageBox.Show(this, "退休、退职人员要参加基本医疗！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // For the two peasant fee-type groups, the medical box must equal corpInfo.Medical
                // exactly. An employer with medical and the box unchecked fails, an employer
                // without medical and the box checked fails, and only matching states pass.
                if ((BusinessLogic.IsMediPeasantry(strPersonTypeSelected) || BusinessLogic.IsYangLeastPeasantry(strPersonTypeSelected))&& ((corpInfo.Medical == true && chkMedical.Checked == false) || (corpInfo.Medical == false && chkMedical.Checked == true)))
                {
                    MessageBox.Show(this, "缴费人员类别是外埠农村劳动力、本市农村劳动力、本市农村劳动力（养24号文），单位参加的险种必须全部参加！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Nationality rules for foreign fee types run only when a country is chosen. With
                // no country selected the switch is skipped here; nationality becomes mandatory
                // later, and only for certain document types.
                if (BusinessLogic.IsOtherCountry(strPersonTypeSelected) && cboCountry_NEW.SelectedValue != null)
                {
                    // The country value is upper-cased before matching, so stored codes match the
                    // literal three-letter cases regardless of case.
                    switch (cboCountry_NEW.SelectedValue.ToString().ToUpper())
                    {
                        case "DEU"://德国
                            if (corpInfo.Medical == true && chkMedical.Checked == false)
                            {
                                MessageBox.Show(this, "国籍为德国的人员必须参加除“养老”和“失业”外单位参加的险种！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;
                            }
                            break;
                        case "KOR"://韩国
                            // For "KOR" only chkgongshang is enforced, and only when
                            // corpInfo.Belong is not "7" and corpInfo.GongShang is true. Medical
                            // is not tested for this country.
                            if (corpInfo.Belong != "7" && corpInfo.GongShang == true && chkgongshang.Checked == false)
                            {
                                MessageBox.Show(this, "国籍为韩国的人员必须参加除“养老、失业和医疗”外单位参加的险种！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;
                            }
                            break;
                        // "DNK" applies the same medical test as "DEU" and the default case, but
                        // it reports through ControlCommon.Alert with chkyanglao as the control
                        // argument instead of switching tabs.
                        case "DNK":
                            if (corpInfo.Medical == true && chkMedical.Checked == false)
                            {
                                ControlCommon.Alert("不符合中丹互免的丹麦国籍的外籍人员必须参加单位参加的险种！！", chkyanglao);
                                return false;
                            }
                            break;
                        // Every other country code, including codes not listed here, requires
                        // medical whenever the employer has it.
                        default:
                            if (corpInfo.Medical == true && chkMedical.Checked == false)
                            {
                                MessageBox.Show(this, "非韩国和德国国籍的外籍人员必须参加单位参加的险种！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;
                            }
                            break;
                    }
                }
            }
            #endregion

            #region 姓名
            // The name must be non-blank after trimming, so a name of only spaces fails here.
            if (string.IsNullOrEmpty(txtName.Text.Trim()) == true)
            {
                MessageBox.Show(this, "请录入参保人姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Switching tabControl1 to the basic page first puts the name box on the visible
                // page before ControlCommon.SelectAllText is applied to it. The same pairing
                // recurs in most failure branches below.
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtName);
                return false;
            }
            else
            {
                // The code treats a result of 1 from StringLengthVerify as "too long". The limit
                // passed is 50 while the prompt speaks of 25 Chinese characters, and the address
                // and contact limits below use the same two-to-one pairing. Length is measured on
                // the untrimmed text, so surrounding spaces count.
                if (DataVerify.StringLengthVerify(this.txtName.Text, 50) == 1)
                {
                    MessageBox.Show(this, "参保人姓名超长，最大长度为25个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtName);
                    return false;
                }
                else
                {
                    strCheckInfo = "";
                    // SpecialCharVerify is given the apostrophe as the character to look for, and
                    // a result of 1 rejects the name.
                    if (DataVerify.SpecialCharVerify(txtName.Text.Trim(), "'", "") == 1)
                    {
                        MessageBox.Show(this, "参保人姓名存在非法字符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        ControlCommon.SelectAllText(txtName);
                        return false;
                    }
                    // VerifyNameLetter returning true means the name breaks its rule. The reason
                    // it writes to strCheckInfo is appended to the field label to build the
                    // prompt.
                    if (DataVerify.VerifyNameLetter(txtName.Text.Trim(), out strCheckInfo) == true)
                    {
                        MessageBox.Show(this, "参保人姓名" + strCheckInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        ControlCommon.SelectAllText(txtName);
                        return false;
                    }
                }
            }
            #endregion


            #region  证件号码 身份证号码
            strCheckInfo = string.Empty;
            // For the HK_IDCARD document type, txtIdCard must hold exactly 12 trimmed characters,
            // but only while that box is enabled. The enum is compared as the text of its integer
            // value, so the combo's value must render as that integer.
            if (cboZJLX_NEW.SelectedIndex > -1 && cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString())
            {
                if (txtIdCard.Text.Trim().Length != 12 && txtIdCard.Enabled == true)
                {
                    MessageBox.Show(this, "证件类型是“港澳居民往来内地通行证”时，公民身份号码为12位，请重新录入证件号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    txtZJHM_NEW.Focus();
                    return false;
                }
            }
            else if (txtIdCard.Text.Trim().Length != 18 && cboZJLX_NEW.SelectedIndex > -1)
            {
                if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString())
                {
                    if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.OTHER).ToString())
                    {
                        MessageBox.Show(this, "公民身份号码为18位，请重新录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        txtIdCard.Focus();
                        return false;
                    }
                }

            }
            // Full verification through DataVerify.VerifyIdCardNo runs for every selected type
            // except EXPATRIATE, PASSAPORTE, HK_IDCARD and OTHER. On failure its PerrorMessage
            // text is shown as the prompt.
            if (cboZJLX_NEW.SelectedIndex >= 0)
            {
                if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString())
                {
                    if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                    {
                        if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString())
                        {
                            if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.OTHER).ToString())
                            {
                                if (!DataVerify.VerifyIdCardNo(txtIdCard.Text.Trim(), out strCheckInfo, out PerrorMessage))
                                {
                                    MessageBox.Show(this, PerrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    tabControl1.SelectedTab = tabPageBasicInfo;
                                    ControlCommon.SelectAllText(txtIdCard);
                                    return false;
                                }
                            }
                        }

                    }

                }
                // An OTHER number is verified as a citizen ID only when it is 18 trimmed
                // characters long and begins with "9". Other OTHER numbers skip the verification.
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString() && txtIdCard.Text.Trim().IndexOf("9") == 0 && txtIdCard.Text.Trim().Length == 18)
                {
                    if (!DataVerify.VerifyIdCardNo(txtIdCard.Text.Trim(), out strCheckInfo, out PerrorMessage))
                    {
                        MessageBox.Show(this, PerrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        ControlCommon.SelectAllText(txtIdCard);
                        return false;
                    }
                }
            }
            else
            {
                // With no type selected, the user is stopped here only when the combo is editable.
                // A read-only or disabled combo passes this point but is rejected further down by
                // the branch that needs a selection unconditionally.
                if (cboZJLX_NEW.ReadOnly == false && cboZJLX_NEW.Enabled == true)
                {
                    MessageBox.Show(this, "请选择证件类型！" + "\n\r" + PerrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);                    
                    cboZJLX_NEW.Focus();
                    return false;
                }
            }
            

          

            #endregion
            #region 证件号重复
            // Cleared first, so only the facade's out text fills the duplicate prompt.
            PerrorMessage = string.Empty;
            // psnFacade.CheckCard is asked about the trimmed txtIdCard value along with the
            // current psnSN. A true result counts as a clash, and PerrorMessage supplies the other
            // person named in the prompt.
            if (psnFacade.CheckCard("idcard", txtIdCard.Text.Trim(), psnSN, out PerrorMessage))
            {
                MessageBox.Show(this, "此公民身份号码与参保人" + PerrorMessage + "的公民身份号码相同！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtIdCard);
                return false;
            }
            #endregion
            #region 外国人证件号码
            // The foreigner card number and the permanent residence number may each be at most 18
            // units by StringLengthVerify, measured after trimming. Both are optional here and
            // become mandatory only for the foreign document types below.
            if (DataVerify.StringLengthVerify(txtForeignerCardNo.Text.Trim(), 18) == 1)
            {
                MessageBox.Show(this, "外国人证件号码超长，最长为18位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtForeignerCardNo);
                return false;
            }
            #endregion
            #region 外国人永久居留证号码
            if (DataVerify.StringLengthVerify(txtForeignerResideNo.Text.Trim(), 18) == 1)
            {
                MessageBox.Show(this, "外国人永久居留证号码超长，最长为18位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtForeignerResideNo);
                return false;
            }
            #endregion


            // From here on a selected document type is mandatory whether or not the combo is
            // editable. Code after this block that reads cboZJLX_NEW.SelectedValue therefore runs
            // only with a selection in place.
            if (cboZJLX_NEW.SelectedIndex != -1)
            {
                #region 证件类型为外国人
                // EXPATRIATE and OTHER both require the foreigner card number and a foreigner card
                // type before the card-type rule runs.
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString())
                {
                    if (string.IsNullOrEmpty(txtForeignerCardNo.Text.Trim()))
                    {
                        MessageBox.Show(this, "请输入外国人证件号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        txtForeignerCardNo.Focus();
                        return false;
                    }
                    if (cboForeignerCardType.SelectedIndex <= -1)
                    {
                        MessageBox.Show(this, "请选择外国人证件类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        cboForeignerCardType.Focus();
                        return false;
                    }
                    // Enum.Parse turns the combo value into PSN_ZJLX_FOREIGNER and accepts either
                    // a member name or numeric text. Text that is neither throws an
                    // ArgumentException rather than producing a prompt.
                    switch ((PSN_ZJLX_FOREIGNER)Enum.Parse(typeof(PSN_ZJLX_FOREIGNER), cboForeignerCardType.SelectedValue.ToString()))
                    {
                        // These four card types also need the residence number. The two types
                        // below need nothing more, and any other member of the enum falls through
                        // the switch with no rule.
                        case PSN_ZJLX_FOREIGNER.CZJZZ://外国人永久居留证
                        case PSN_ZJLX_FOREIGNER.YJJLZ://外国人工作许可证
                        case PSN_ZJLX_FOREIGNER.ZJZ://外国人专家证
                        case PSN_ZJLX_FOREIGNER.GZJZZ://外国人就业证（劳动许可证）
                            if (string.IsNullOrEmpty(txtForeignerResideNo.Text.Trim()))
                            {
                                MessageBox.Show(this, "请输入外国人居留证号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                tabControl1.SelectedTab = tabPageBasicInfo;
                                txtForeignerResideNo.Focus();
                                return false;
                            }
                            break;
                        case PSN_ZJLX_FOREIGNER.JYZ://外国人无纸化签发证件
                        case PSN_ZJLX_FOREIGNER.QTJYZ://前往无纸化签发地（外国人无纸化签发地）
                            break;
                    }
                } 
                #endregion

                #region 证件类型为港澳台居民居住证
                // Applies only while txtZJHM_NEW is editable and enabled; when that box is locked,
                // the HKMACAOTAIWAN prefix rule is skipped entirely.
                if (!txtZJHM_NEW.ReadOnly && txtZJHM_NEW.Enabled == true && cboZJLX_NEW.SelectedIndex > -1)
                {
                    if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HKMACAOTAIWAN).ToString())
                    {
                        // The prefix is taken from txtIdCard, padded to six characters so a shorter
                        // code fails this rule with its message, while focus is sent to txtZJHM_NEW.
                        string sFirst6Code = txtIdCard.Text.ToString().PadRight(6).Substring(0, 6);
                        // The six-character prefix must be exactly one of the three listed codes.
                        // For example, a number beginning "810000" passes and one beginning
                        // "123456" fails.
                        if (!sFirst6Code.Equals("810000") && !sFirst6Code.Equals("820000") && !sFirst6Code.Equals("830000"))
                        {
                            MessageBox.Show(this, "持港澳台居民居住证人员，证件号码是以810000、820000或830000开头！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            tabControl1.SelectedTab = tabPageBasicInfo;
                            txtZJHM_NEW.Focus();
                            return false;
                        }
                    }
                }
                #endregion

            }
            else
            {
                // Reached whenever no document type is selected, even for a locked combo. Focus
                // goes to cboForeignerCardType.
                MessageBox.Show(this, "请选择证件类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboForeignerCardType.Focus();
                return false;
            }
            #region 性别
            // Sex is checked through the combo's displayed Text rather than its selected index, so
            // any non-empty text counts as chosen.
            if (string.IsNullOrEmpty(cboSex.Text) == true)
            {
                MessageBox.Show(this, "请选择人员性别!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboSex.Focus();
                return false;
            }
            #endregion

            #region 民族
            // cboNation must have a selection before its value is compared in the rule that
            // follows.
            if (cboNation.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择民族！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboNation.Focus();
                return false;
            }
            // For EXPATRIATE documents, the only accepted cboNation value is "98"; every other
            // value fails.
            if (cboZJLX_NEW.SelectedIndex > -1)
            {
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString()
                    && cboNation.SelectedValue.ToString() != "98")
                {
                    MessageBox.Show(this, "外籍人员的民族只能选择“其他族”！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboNation.Focus();
                    return false;
                }
            }
            #endregion

            #region 户口性质
            // Residence type is required. The combo's OpenCombo is called before Focus, the same
            // pairing used by every residence-type failure below.
            if (cboResidentType.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择户口性质！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboResidentType.OpenCombo();
                cboResidentType.Focus();
                return false;
            }
            // Fee types accepted by IsChengzheng need residence value "1", and those accepted by
            // IsPeasantry need "2". When no fee type is chosen, both tests receive the empty
            // string.
            if (BusinessLogic.IsChengzheng(strPersonTypeSelected))
            {
                if (cboResidentType.SelectedValue.ToString() != "1")
                {
                    MessageBox.Show(this, "缴费人员类别是城镇职工的，户口性质只能选“城镇（非农业户口）” ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboResidentType.OpenCombo();
                    cboResidentType.Focus();
                    return false;
                }
            }
            if (BusinessLogic.IsPeasantry(strPersonTypeSelected))
            {
                if (cboResidentType.SelectedValue.ToString() != "2")
                {
                    MessageBox.Show(this, "缴费人员类别是农村劳动力和农民工的，户口性质只能选“农村（农业户口）” ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboResidentType.OpenCombo();
                    cboResidentType.Focus();
                    return false;
                }
            }
            // At most one deployment branch runs. "JD" is tested by upper-casing App_info, then
            // IsPtdw, then IsZjrc, and a deployment matching none adds no residence rule beyond
            // the two above.
            if (AppVersionInfo.App_info.ToUpper() == "JD")
            {
                // On "JD", a fee type that is not retired, not in the IsNewAdd3Type group and not
                // unemployed needs residence "1", and fee type "32" is also exempted by the inner
                // test. For example, "32" with residence "2" passes, while a type outside all
                // those groups with residence "2" fails.
                if (!BusinessLogic.IsRetired(strPersonTypeSelected) && !BusinessLogic.IsNewAdd3Type(strPersonTypeSelected) && !BusinessLogic.IsUnmploy(strPersonTypeSelected) && cboResidentType.SelectedValue.ToString() != "1")
                {
                    if (strPersonTypeSelected != "32")
                    {
                        MessageBox.Show(this, "街道的非退休退职或超龄参保、本市农村自由职业者、本市农村个体工商户或失业人员或无档案人员，户口性质只能选“城镇（非农业户口）”！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        cboResidentType.OpenCombo();
                        cboResidentType.Focus();
                        return false;
                    }
                }
            }
            else if (AppVersionInfo.IsPtdw())
            {
                // PTDW ties residence value "3" to the IsOtherArea and IsOtherCountry fee types in
                // both directions: those types must pick "3", and other types may not pick it. A
                // retired type outside those groups is exempt and may choose any value.
                if (BusinessLogic.IsOtherArea(strPersonTypeSelected) || BusinessLogic.IsOtherCountry(strPersonTypeSelected))
                {
                    if (cboResidentType.SelectedValue.ToString() != "3")
                    {
                        MessageBox.Show(this, "缴费人员类别是外籍从业人员、港澳台从业人员户口性质只能选择“其他” ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        cboResidentType.OpenCombo();
                        cboResidentType.Focus();
                        return false;
                    }
                }
                if (!BusinessLogic.IsOtherArea(strPersonTypeSelected) && !BusinessLogic.IsOtherCountry(strPersonTypeSelected) && !BusinessLogic.IsRetired(strPersonTypeSelected))
                {
                    if (cboResidentType.SelectedValue.ToString() == "3")
                    {
                        MessageBox.Show(this, "缴费人员类别只有外籍从业人员、港澳台从业人员户口性质才能选择“其他” ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        cboResidentType.OpenCombo();
                        cboResidentType.Focus();
                        return false;
                    }
                }
            }
            else if (AppVersionInfo.IsZjrc())
            {
                // Zjrc rules depend on the document type rather than the fee type; HK_IDCARD,
                // EXPATRIATE and OTHER documents need residence "3".
                if (cboZJLX_NEW.SelectedIndex >= 0)
                {
                    if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString()
                        || cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString()
                        || cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString())
                    {
                        if (cboResidentType.SelectedValue.ToString() != "3")
                        {
                            MessageBox.Show(this, "证件类型是外国人所持证件/护照，港澳台人员来内地通行证的人员，户口性质只能选“其他” ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tabControl1.SelectedTab = tabPageBasicInfo;
                            cboResidentType.OpenCombo();
                            cboResidentType.Focus();
                            return false;
                        }
                    }
                    // Every other document type besides HK_IDCARD and EXPATRIATE then needs
                    // residence "1", unless the fee type passes IsFreeWork.
                    if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString())
                    {
                        if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString())
                        {
                            if (!BusinessLogic.IsFreeWork(strPersonTypeSelected))
                            {
                                if (cboResidentType.SelectedValue.ToString() != "1")
                                {
                                    MessageBox.Show(this, "非“本市自由职业人员”人员，户口性质只能选择“城镇（非农业户口）” ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    tabControl1.SelectedTab = tabPageBasicInfo;
                                    cboResidentType.OpenCombo();
                                    cboResidentType.Focus();
                                    return false; 
                                }
                            }
                           
                        }

                    }

                } 
                
            }
            #endregion
            #region 缴费人员类别
            // Only at this point does a fee person type become mandatory. Rules above that used
            // strPersonTypeSelected ran with an empty string when nothing was chosen, and rules
            // below can read cboFeePsnType.SelectedValue directly.
            if (cboFeePsnType.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择缴费人员类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboFeePsnType.Focus();
                return false;
            }
            #endregion

            #region 文化程度
            if (cboEducation.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择文化程度！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboEducation.OpenCombo();
                cboEducation.Focus();
                return false;
            }
            #endregion
            #region 个人身份
            // The personal status selection required here is read later by the ZCK and LHK age
            // rules.
            if (cboPsnStatus.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择个人身份 ！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboPsnStatus.OpenCombo();
                cboPsnStatus.Focus();
                return false;
            }
            #endregion

            #region 个人手机
            // A mobile number is mandatory outside PTDW. When one is given on any deployment, it
            // must be exactly 11 trimmed characters, and a NumberVerify result of 1 marks
            // non-digit content.
            if (AppVersionInfo.IsPtdw() == false && string.IsNullOrEmpty(txtCellPhone.Text.Trim()))
            {
                MessageBox.Show(this, "请录入参保人手机号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtCellPhone);
                return false;
            }
            if (!string.IsNullOrEmpty(this.txtCellPhone.Text.Trim()))
            {
                if (txtCellPhone.Text.Trim().Length != 11)
                {
                    MessageBox.Show(this, "参保人手机应为11位数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtCellPhone);
                    return false;
                }
                else
                {
                    if (DataVerify.NumberVerify(txtCellPhone.Text.Trim()) == 1)
                    {
                        MessageBox.Show(this, "参保人手机必须是数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        ControlCommon.SelectAllText(txtCellPhone);
                        return false;
                    }
                }
            }
            #endregion
            #region 户口所在地地址
            // The household address must be non-blank, at most 80 units by StringLengthVerify on
            // the untrimmed text, and accepted by VerifyAddr. It must also contain none of the
            // characters IsContainsSpecialLetter looks for. The checks run in that order and stop
            // at the first failure.
            if (string.IsNullOrEmpty(this.txtResidentAddr.Text.Trim()))
            {
                MessageBox.Show(this, "请录入户口所在地地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtResidentAddr);
                return false;
            }
            else
            {
                if (DataVerify.StringLengthVerify(txtResidentAddr.Text, 80) == 1)
                {
                    MessageBox.Show(this, "户口所在地地址超长，最大长度为40个汉字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtResidentAddr);
                    return false;
                }
                if (!DataVerify.VerifyAddr(txtResidentAddr.Text.Trim()))
                {
                    MessageBox.Show("户口所在地址少于6个汉字并且第一位不可为数字，请录入正确的户口所在地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtResidentAddr);
                    return false;

                }
                else
                {
                    // The special-character test runs on the untrimmed text and reports through
                    // ControlCommon.Alert with the address box as the target, without switching
                    // tabs here.
                    if (DataVerify.IsContainsSpecialLetter(txtResidentAddr.Text))
                    {
                        ControlCommon.Alert("户口所在地址中不能包含特殊字符“#<>'”！", txtResidentAddr);
                        return false;
                    }
                }


            }
            #endregion
            #region 户口所在地邮编
            // An empty zip gets its own "required" prompt before VerifyPersonZip judges the
            // format; the format prompt describes the expected digits and the excluded values.
            if (string.IsNullOrEmpty(txtResidentZip.Text.Trim()))
            {
                MessageBox.Show(this, "请录入户口所在地邮政编码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtResidentZip);
                return false;
            }
            if (!DataVerify.VerifyPersonZip(txtResidentZip.Text.Trim()))
            {
                MessageBox.Show(this, "户口所在地邮政编码必须为六位半角数字且不能为000000或100000！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtResidentZip);
                return false;
            }
            #endregion

            #region 现居住地地址
            // The current address repeats the household-address rules, except that its length
            // limit is measured on the trimmed text.
            if (string.IsNullOrEmpty(txtAddress.Text.Trim()))
            {
                MessageBox.Show(this, "请录入现居住地地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtAddress);
                return false;
            }
            else
            {
                if (DataVerify.StringLengthVerify(txtAddress.Text.Trim(), 80) == 1)
                {
                    MessageBox.Show(this, "现居住地地址超长，最大长度为40个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtAddress);
                    return false;
                }
                if (!DataVerify.VerifyAddr(txtAddress.Text.Trim()))
                {
                    MessageBox.Show("现居住地地址少于6个汉字并且第一位不可为数字，请录入正确的户口所在地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtAddress);
                    return false;
                }
                else
                {
                    if (DataVerify.IsContainsSpecialLetter(txtAddress.Text))
                    {
                        ControlCommon.Alert("现居住地地址中不能包含特殊字符“#<>'”！", txtAddress);
                        return false;
                    }
                }
            }
            #endregion
            #region 现居住地邮编
            // The current zip follows the same two-step rule as the household zip: first required,
            // then VerifyPersonZip.
            if (string.IsNullOrEmpty(this.txtZip.Text.Trim()))
            {
                MessageBox.Show(this, "请录入现居住地邮政编码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtZip);
                return false;
            }
            if (!DataVerify.VerifyPersonZip(txtZip.Text.Trim()))
            {
                MessageBox.Show(this, "现居住地邮政编码必须为六位半角数字且不能为000000或100000！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtZip);
                return false;
            }
            #endregion

            // Telephone rules live in CheckPsnTel. This method adds no prompt of its own when that
            // call returns false and simply stops.
            if (CheckPsnTel()==false)
            {
                return false;
            }

            #region 参加工作时间
            // The work date is required before any comparison. This also keeps the later
            // retirement-date comparison and the working-age calculation from reading an empty
            // work date.
            if (txtWorkDate.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入参加工作日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtWorkDate);
                return false;
            }
            // The work date may not precede the birth date. Both texts become integers by removing
            // dashes, so a "yyyy-MM-dd" value compares as yyyyMMdd, and the rule is skipped when
            // txtBirth is blank.
            if (!string.IsNullOrEmpty(txtBirth.Text.Replace("-", "").Trim()) && Convert.ToInt32(txtWorkDate.Text.Replace("-", "")) < Convert.ToInt32(txtBirth.Text.Replace("-", "")))
            {
                MessageBox.Show(this, "参加工作日期不应小于出生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtWorkDate);
                return false;
            }
            // Compared with iOpDate from the start of the method, so a work date equal to the
            // server date passes and only later dates fail.
            if (Convert.ToInt32(txtWorkDate.Text.Replace("-", "")) > iOpDate)
            {
                MessageBox.Show(this, "参加工作日期不应大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtWorkDate);
                return false;
            }
            #endregion
            #region 联系人
            // The contact name is optional. Its 20-unit limit applies to the untrimmed text, and
            // the VerifyNameLetter rule runs only when the name is non-blank.
            if (DataVerify.StringLengthVerify(this.txtLinkMan.Text, 20) == 1)
            {
                MessageBox.Show(this, "联系人姓名超长，最大长度为10个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtLinkMan);
                return false;
            }
            else
            {
                if (!string.IsNullOrEmpty(this.txtLinkMan.Text.Trim()))
                {
                    strCheckInfo = "";
                    if (DataVerify.VerifyNameLetter(txtLinkMan.Text, out strCheckInfo) == true)
                    {
                        MessageBox.Show(this, "联系人姓名" + strCheckInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        txtLinkMan.Focus();
                        return false;
                    }
                }

            }
            #endregion
            #region 联系人电话
            // The contact phone is optional, but when given it needs at least eight trimmed
            // characters, its first eight must be digits, and the untrimmed text must pass
            // VerifyStringAscII. For example, "12345678-9" passes the length and digit rules,
            // because only the first eight characters are tested for digits.
            if (DataVerify.StringLengthVerify(txtLinkManTel.Text, 20) == 1)
            {
                MessageBox.Show(this, "联系人电话超长，最大长度为20位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtLinkManTel);
                return false;
            }
            else
            {
                if (!String.IsNullOrEmpty(txtLinkManTel.Text.Trim()))
                {
                    if (txtLinkManTel.Text.Trim().Length < 8)
                    {
                        MessageBox.Show(this, "联系人电话长度不能小于8位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        ControlCommon.SelectAllText(txtLinkManTel);
                        return false;
                    }
                    else
                    {
                        // Substring(0, 8) cannot throw here, because this branch is reached only
                        // when the trimmed text has at least eight characters.
                        if (DataVerify.NumberVerify(txtLinkManTel.Text.Trim().Substring(0, 8)) == 1)
                        {
                            MessageBox.Show(this, "联系人电话前8位必须是数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            tabControl1.SelectedTab = tabPageBasicInfo;
                            ControlCommon.SelectAllText(txtLinkManTel);
                            return false;
                        }
                    }
                    if (!DataVerify.VerifyStringAscII(this.txtLinkManTel.Text))
                    {
                        MessageBox.Show(this, "“联系人电话”不能含有中文，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        ControlCommon.SelectAllText(txtLinkManTel);
                        return false;
                    }
                }
            }
            #endregion

            #region 委托代发帐户卡
            // A filled withholding account must pass IsAllNormalLetter. For withholding type "3"
            // it may hold at most 19 characters, and that rule needs SelectedIndex above 0, so the
            // combo's first entry never triggers it.
            if (!string.IsNullOrEmpty(this.txtPSNDELEFEEACCOUNT.Text.Trim()))
            {
                if (!DataVerify.IsAllNormalLetter(this.txtPSNDELEFEEACCOUNT.Text))
                {
                    MessageBox.Show(this, "“代扣卡号或账号”不能含有中文和空格，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtPSNDELEFEEACCOUNT);
                    return false;
                }
                if (cboPSNDELEFEETYPE.SelectedIndex > 0 && cboPSNDELEFEETYPE.SelectedValue.ToString().Trim() != "")
                {
                    if (cboPSNDELEFEETYPE.SelectedValue.ToString() == "3" && txtPSNDELEFEEACCOUNT.Text.Length > 19)
                    {
                        MessageBox.Show(this, "“选择邮储银行”账号不能超过19位，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        ControlCommon.SelectAllText(txtPSNDELEFEEACCOUNT);
                        return false;
                    }
                }
            }
            #endregion

            #region 委托代发基金银行帐号

            // The payout bank and account are mandatory on every deployment. The account is then
            // checked in turn as a positive integer, as ASCII, for full-width characters and
            // against a 32-unit maximum, stopping at the first failure.
            if (cboDEPUTYBANK.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择委托代发银行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabPageBasicInfo;
                cboDEPUTYBANK.OpenCombo();
                cboDEPUTYBANK.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtDEPUTYBANKACCOUNT.Text.Trim()))
            {
                MessageBox.Show(this, "请录入委托代发银行账号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tabControl1.SelectedTab = tabPageBasicInfo;
                txtDEPUTYBANKACCOUNT.SelectAll();
                txtDEPUTYBANKACCOUNT.Focus();
                return false;
            }

            if (!DataVerify.IsPlusInteger(txtDEPUTYBANKACCOUNT.Text.Trim()))
            {
                MessageBox.Show(this, "委托代发银行账号不能包含除数字外字符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtDEPUTYBANKACCOUNT);
                return false;
            }

            if (!DataVerify.VerifyStringAscII(this.txtDEPUTYBANKACCOUNT.Text))
            {
                MessageBox.Show(this, "“委托代发基金银行帐号”不能含有中文，请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtDEPUTYBANKACCOUNT);
                return false;
            }            
            if (DataVerify.IsHasFullCode(txtDEPUTYBANKACCOUNT.Text.Trim()))
            {
                MessageBox.Show(this, "委托代发银行账号不能为全角数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtDEPUTYBANKACCOUNT);
                return false;
            }
            if (DataVerify.StringLengthVerify(txtDEPUTYBANKACCOUNT.Text.Trim(), 32) == 1)
            {
                MessageBox.Show(this, "委托代发银行账号不能超过32位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtDEPUTYBANKACCOUNT);
                return false;
            }
            #endregion

            // Both subsidy dates are optional. Only when both are present must the start be no
            // later than the end, so equal dates pass.
            if (!txtFEEFIRSTTIME.ValueIsDbNull && !txtFEELASTTIME.ValueIsDbNull && Convert.ToInt32(txtFEEFIRSTTIME.Text.ToString().Replace("-", "")) > Convert.ToInt32(txtFEELASTTIME.Text.ToString().Replace("-", "")))
            {
                MessageBox.Show(this, "社会保险补助截止时间应晚于社会保险补助开始时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                ControlCommon.SelectAllText(txtFEEFIRSTTIME);
                return false;
            }
            // For an editable type combo the selection rule is applied again here, and an editable
            // txtZJHM_NEW must be non-blank.
            if (cboZJLX_NEW.ReadOnly == false && cboZJLX_NEW.Enabled == true)
            {
                if (cboZJLX_NEW.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择证件类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboZJLX_NEW.Focus();
                    return false;
                }
            }
            if (txtZJHM_NEW.ReadOnly == false && txtZJHM_NEW.Enabled == true)
            {
                if (txtZJHM_NEW.Text.Trim() == "")
                {
                    MessageBox.Show(this, "请录入证件号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    txtZJHM_NEW.Focus();
                    return false;
                }
            }
            // This character rule runs even when txtZJHM_NEW is read-only, so a locked value must
            // still satisfy IsAllNormalLetter after trimming.
            if (!DataVerify.IsAllNormalLetter(txtZJHM_NEW.Text.Trim()))
            {
                MessageBox.Show(this, "证件号码只能包含英文字母或数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtZJHM_NEW);
                return false;
            }
            #region 证件类型中含有非法字符
            // The citizen number is scanned for four punctuation characters. On a match, both
            // number boxes are emptied before returning, so the user has to retype them.
            if (txtIdCard.Text.Contains(".") || txtIdCard.Text.Contains("-") || txtIdCard.Text.Contains("、") || txtIdCard.Text.Contains("'"))
            {
                MessageBox.Show(this, "证件类型中含有非法字符，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabControl1.SelectedTab = tabPageBasicInfo;
                txtZJHM_NEW.Focus();
                txtZJHM_NEW.Text = "";
                txtIdCard.Text = "";
                return false;
            }
            #endregion

            #region 证件类型为居民身份证
            // Type value "1" is compared as a literal rather than through PSN_ZJLX. Numbers of 15
            // or 18 trimmed characters pass, and every other length fails.
            if (cboZJLX_NEW.SelectedIndex > -1)
            {
                if (cboZJLX_NEW.SelectedValue.ToString() == "1")
                {
                    if (txtZJHM_NEW.Text.Trim().Length != 15 && txtZJHM_NEW.Text.Trim().Length != 18)
                    {
                        MessageBox.Show(this, "证件类型选择“居民身份证号”时，证件号码应为18位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        txtZJHM_NEW.Focus();
                        return false;
                    }
                }
                #endregion

                #region 证件类型为外国人或港澳台人员
                // Nationality becomes mandatory for EXPATRIATE, OTHER and HK_IDCARD documents, and
                // the prompt includes the combo's display text.
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString())
                {
                    if (cboCountry_NEW.SelectedIndex < 0)
                    {
                        MessageBox.Show(this, "证件类型选择" + cboZJLX_NEW.Text + "时，必须选择国籍！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        txtZJHM_NEW.Focus();
                        return false;
                    }
                } 
                #endregion

                // These fee-type pairings run only with a fee type selected, which the earlier
                // required check has already guaranteed by this point.
                if (cboFeePsnType.SelectedIndex != -1)
                {
                    #region 外籍人员缴费类型
                    // Fee type "34" is allowed only with EXPATRIATE, OTHER or PASSAPORTE
                    // documents. On PTDW the converse also holds: those documents need "34" unless
                    // the fee type is retired.
                    if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString() &&
                        cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.OTHER).ToString())
                    {
                        if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                        {
                            if (strPersonTypeSelected == "34")
                            {
                                MessageBox.Show(this, "只有外籍人员缴费类型才能选择“在华就业的外籍人员”！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                tabControl1.SelectedTab = tabPageBasicInfo;
                                cboFeePsnType.Focus();
                                return false;
                            }
                        }
                    } 
                    #endregion

                    if (AppVersionInfo.IsPtdw())
                    {
                        if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString() ||
                        cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString() ||
                        cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString())
                        {
                            if (strPersonTypeSelected != "34" && !BusinessLogic.IsRetired(strPersonTypeSelected))
                            {
                                MessageBox.Show(this, "外籍人员缴费类型只能选择“在华就业的外籍人员”！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                tabControl1.SelectedTab = tabPageBasicInfo;
                                cboFeePsnType.Focus();
                                return false;
                            }
                        }
                    }

                    #region 证件类型为港澳台人员在内地通行证
                    // Fee types in the IsOtherArea group need an HK_IDCARD or HKMACAOTAIWAN
                    // document.
                    if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString())
                    {
                        if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.HKMACAOTAIWAN).ToString()) 
                        {
                            if (BusinessLogic.IsOtherArea(strPersonTypeSelected))
                            {
                                MessageBox.Show(this, "只有证件类型为“港澳台人员在内地通行证”缴费类型才能选择“港、澳、台从业人员”！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                tabControl1.SelectedTab = tabPageBasicInfo;
                                cboFeePsnType.Focus();
                                return false;
                            }
                        }    
                    }
                    #endregion

                    // On PTDW, an HK_IDCARD document needs a fee type that is either in the
                    // IsOtherArea group or retired.
                    if (AppVersionInfo.IsPtdw())
                    {
                        if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString())
                        {

                            if (cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.HKMACAOTAIWAN).ToString() )
                            {
                                if (!BusinessLogic.IsOtherArea(strPersonTypeSelected) &&
                                !BusinessLogic.IsRetired(strPersonTypeSelected))
                                {
                                    MessageBox.Show(this, "只有证件类型为“港澳台人员在内地通行证”缴费类型只能选择“港、澳、台从业人员”！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    tabControl1.SelectedTab = tabPageBasicInfo;
                                    cboFeePsnType.Focus();
                                    return false;
                                }
                            }
                           
                        }
                    }
                }
                #region 证件号码长度
                // Numbers in txtZJHM_NEW for EXPATRIATE, OTHER and TAIWAN_IDCARD documents may
                // hold at most 18 trimmed characters.
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.TAIWAN_IDCARD).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.TAIWAN_IDCARD).ToString() ||
                    cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.OTHER).ToString())
                {
                    if (txtZJHM_NEW.Text.Trim().Length > 18)
                    {
                        MessageBox.Show(this, "证件类型选择" + cboZJLX_NEW.Text + "时，证件号码最长为18位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        txtZJHM_NEW.Focus();
                        return false;
                    }
                } 
                #endregion
                // On PTDW, EXPATRIATE, PASSAPORTE and HK_IDCARD documents accept only withholding
                // type "1". Other deployments skip the rule, and so does a withholding combo whose
                // SelectedValue is null.
                if (cboPSNDELEFEETYPE.SelectedValue != null)
                {
                    if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString() ||
                        cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString() ||
                        cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString())
                    {
                        if (cboPSNDELEFEETYPE.SelectedValue.ToString() != "1")
                        {
                            if (AppVersionInfo.IsPtdw())
                            {
                                MessageBox.Show(this, "证件类型选择" + cboZJLX_NEW.Text + "时,代扣银行只能为“委托北京银行代扣代缴”！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                tabControl1.SelectedTab = tabPageBasicInfo;
                                txtZJHM_NEW.Focus();
                                return false;
                            }

                        }
                    }
                }
                #region 证件类型为港澳台人员在内地通行证
                // HK_IDCARD documents need 9 to 18 trimmed characters in txtZJHM_NEW. This is
                // separate from the 12-character rule applied earlier to txtIdCard.
                if (cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HK_IDCARD).ToString())
                {
                    if (txtZJHM_NEW.Text.Trim().Length < 9 || txtZJHM_NEW.Text.Trim().Length > 18)
                    {
                        MessageBox.Show(this, "证件类型是“港澳居民往来内地通行证”时，证件号码最短9位最长为18位，请重新录入证件号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        txtZJHM_NEW.Focus();
                        return false;
                    }
                } 
                #endregion
            }


            #region 医疗的检查

            // Only a person who joins medical insurance has the medical type, special-disease and
            // retirement fields validated.
            if (chkMedical.Checked == true)
            {
                if (cboMedPsnType.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择医疗参保人员类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageMedInFo;
                    cboMedPsnType.Focus();
                    return false;
                }

                if (cboSpecDisease.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择是否患有特殊病！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageMedInFo;
                    this.cboSpecDisease.Focus();
                    return false;
                }

                // cboFeePsnType.SelectedValue can be read directly because a fee type was made
                // mandatory earlier. A retired person needs a retirement type and a retirement
                // date between the work date and the server date, both ends included.
                if (BusinessLogic.IsRetired(cboFeePsnType.SelectedValue.ToString()))
                {
                    if (cboRetireType.SelectedIndex < 0)
                    {
                        MessageBox.Show(this, "请选择离退休类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageMedInFo;
                        cboRetireType.Focus();
                        return false;
                    }

                    if (txtRetireDate.ValueIsDbNull)
                    {
                        MessageBox.Show(this, "请录入离退休日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageMedInFo;
                        txtRetireDate.Focus();
                        return false;
                    }

                    if (Convert.ToInt32(txtRetireDate.Text.Replace("-", "")) > iOpDate)
                    {
                        MessageBox.Show(this, "离退休日期不应大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageMedInFo;
                        txtRetireDate.Focus();
                        return false;
                    }
                    // txtWorkDate is known to be non-empty here because the required work-date
                    // rule ran earlier, so the integer conversion has a value to work on.
                    if (Convert.ToInt32(txtRetireDate.Text.Replace("-", "")) < Convert.ToInt32(txtWorkDate.Text.Replace("-", "")))
                    {
                        MessageBox.Show(this, "离退休日期不应小于参加工作日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabPageMedInFo.Focus();
                        txtRetireDate.Focus();
                        return false;
                    }

                }
                // The company name on the medical page is optional here but capped at 80 units
                // after trimming. It becomes mandatory below once a transfer type is chosen.
                if (this.txtRealCorpName.Text.Trim() != "")
                {
                    if (DataVerify.StringLengthVerify(txtRealCorpName.Text.Trim(), 80) == 1)
                    {
                        MessageBox.Show(this, "农转工补缴单位名称长度超长，最大长度为80位(40个汉字)！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageMedInFo;
                        ControlCommon.SelectAllText(txtRealCorpName);
                        return false;
                    }
                }
            }
            #endregion
            //校验单位参保等级与人员年龄密切相关
            iAge = Common.Global.GetAge(txtBirth.Text.Trim(), DataConvert.GetDisplayDatetimeEx(iOpDate));
            //检查“连户”、“合户”单位的缴费人员类别
            if (corpInfo.TransType != "" && strPersonTypeSelected != "1" && strPersonTypeSelected != "37" && strPersonTypeSelected != "38" && strPersonTypeSelected != "10" && strPersonTypeSelected != "5")
            {
                // Reached when the employer has a non-empty TransType and the fee type is none of
                // "1", "37", "38", "10" and "5". In that case a transfer type must be left
                // unselected.
                if (cboTransType.SelectedIndex > -1)
                {
                    MessageBox.Show(this, "只有非外埠在职人员才可以录入农转非类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboTransType.Focus();
                    return false;
                }
            }
            #region 农转工
            // A selected transfer type makes txtRealCorpName mandatory, at most 80 units on the
            // untrimmed text, and also makes the approval date txtCONFDATE mandatory.
            if (cboTransType.SelectedIndex >= 0)
            {
                if (string.IsNullOrEmpty(txtRealCorpName.Text))
                {
                    MessageBox.Show(this, "请录入农转工补缴单位名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageMedInFo;
                    txtRealCorpName.Focus();
                    return false;
                }
                else
                {
                    if (DataVerify.StringLengthVerify(txtRealCorpName.Text, 80) == 1)
                    {
                        MessageBox.Show(this, "农转工补缴单位名称超长，最大长度为40个汉字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tabControl1.SelectedTab = tabPageMedInFo;
                        ControlCommon.SelectAllText(txtRealCorpName);
                        return false;
                    }
                }
                if (txtCONFDATE.ValueIsDbNull)
                {
                    MessageBox.Show(this, "请录入依法批准征地日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageMedInFo;
                    ControlCommon.SelectAllText(txtCONFDATE);
                    return false;
                }
            }
            #endregion
            #region （检查银行账号）
            // The personal bank type and account go together: filling either makes both required.
            // The account is then limited to 32 characters and must pass IsAllNormalLetter.
            if (cboPSNDELEFEETYPE.SelectedIndex > -1 || !string.IsNullOrEmpty(txtPSNDELEFEEACCOUNT.Text.Trim()))
            {
                if (cboPSNDELEFEETYPE.SelectedIndex <= -1)
                {
                    MessageBox.Show(this, "请录入个人银行名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    cboPSNDELEFEETYPE.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtPSNDELEFEEACCOUNT.Text.Trim()))
                {
                    MessageBox.Show(this, "请录入个人银行账号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtPSNDELEFEEACCOUNT);
                    return false;
                }
                if (txtPSNDELEFEEACCOUNT.Text.Length > 32)
                {
                    ControlCommon.Alert("个人银行账号长度不能大于32位！", txtPSNDELEFEEACCOUNT);
                    return false;
                }
                if (!DataVerify.IsAllNormalLetter(txtPSNDELEFEEACCOUNT.Text))
                {
                    ControlCommon.Alert("个人银行账号不能有中文或空格！", txtPSNDELEFEEACCOUNT);
                    return false;
                }
                // Types "1" and "3" get issuer-specific number checks from BussinessLogicCommon. A
                // null or empty result means the number passed, and any other text is shown as the
                // prompt; other types get no further check.
                if (cboPSNDELEFEETYPE.SelectedValue.ToString() == "1")
                {
                    string msg = BussinessLogicCommon.VerifyJingCardNo(this.txtPSNDELEFEEACCOUNT.Text.Trim());
                    if (!string.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        ControlCommon.SelectAllText(txtPSNDELEFEEACCOUNT);
                        return false;
                    }
                }
                else if (cboPSNDELEFEETYPE.SelectedValue.ToString() == "3")
                {
                    string msg = BussinessLogicCommon.VerifyPostOfficeCardNo(this.txtPSNDELEFEEACCOUNT.Text.Trim());
                    if(!string.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        tabControl1.SelectedTab = tabPageBasicInfo;
                        ControlCommon.SelectAllText(txtPSNDELEFEEACCOUNT);
                        return false;
                    }
                }
                

            }



            #endregion
            // Age rules apply only to employers whose OrgCode starts with "ZCK" or "LHK", compared
            // upper-cased. They read the iAge form field, assigned just before the transfer-type
            // rule from the birth text and the server date. For example, iAge 51 with status "1"
            // and sex "2" fails the first rule, as does iAge 61 with sex "1" and any status.
            if (corpInfo.OrgCode.Trim() != "" && corpInfo.OrgCode.Trim().Length >= 3)
            {
                if (corpInfo.OrgCode.ToUpper().Substring(0, 3) == "ZCK" || corpInfo.OrgCode.ToUpper().Substring(0, 3) == "LHK")
                {
                    if ((this.iAge > 55 && cboPsnStatus.SelectedValue.ToString() == "4" && cboSex.SelectedValue.ToString() == "2") ||
                      (this.iAge > 50 && cboPsnStatus.SelectedValue.ToString() == "1" && cboSex.SelectedValue.ToString() == "2") ||
                      (this.iAge > 60 && cboSex.SelectedValue.ToString() == "1"))
                    {
                        MessageBox.Show(this, "女工人满50，女干部满55，男满60不能再进入ZCK或者LHK单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    // Unless cboPSNSPECIAL holds "1", minimum ages also apply. Sex "2" must be at
                    // least 40 at both prefixes, and sex "1" at least 50 for ZCK and 45 for LHK;
                    // for example, age 47 with sex "1" fails at ZCK but passes at LHK.
                    if (cboPSNSPECIAL.SelectedIndex == -1 || cboPSNSPECIAL.SelectedValue.ToString() != "1")
                    {
                        if (this.iAge < 40 && cboSex.SelectedValue.ToString() == "2")
                        {
                            MessageBox.Show(this, "女不满40且不是残疾人员，不能再进入ZCK或者LHK单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                    if (cboPSNSPECIAL.SelectedIndex == -1 || cboPSNSPECIAL.SelectedValue.ToString() != "1")
                    {
                        if (this.iAge < 50 && cboSex.SelectedValue.ToString() == "1" && corpInfo.OrgCode.ToUpper().Substring(0, 3) == "ZCK")
                        {

                            MessageBox.Show(this, "男不满50且不是残疾人员，不能再进入ZCK单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                    if (cboPSNSPECIAL.SelectedIndex == -1 || cboPSNSPECIAL.SelectedValue.ToString() != "1")
                    {
                        if (this.iAge < 45 && cboSex.SelectedValue.ToString() == "1" && corpInfo.OrgCode.ToUpper().Substring(0, 3) == "LHK")
                        {
                            MessageBox.Show(this, "男不满45且不是残疾人员，不能再进入LHK单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }

                }
            }
            //校验参加工作时间 与 年龄的关系 
            int iAge1 = Common.Global.GetAge(txtBirth.Text.Trim(), txtWorkDate.Text.Trim());
            // iAge1 is the value Common.Global.GetAge returns for the birth and work-date texts.
            // Below 16 the method only asks for confirmation: answering Yes continues validation,
            // and No returns false.
            if (iAge1 < 16)
            {
                if (DialogResult.No == MessageBox.Show(this, "请检查：该人员" + iAge1.ToString() + "岁参加工作！是否继续保存?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return false;
                }
            }

            // On PTDW, a checked chkOutPostFlag limits the fee type to "2" or "4"; an unchecked
            // flag adds no rule there.
            if (AppVersionInfo.IsPtdw()&&chkOutPostFlag.Checked)
            {
                if (strPersonTypeSelected!="2" && strPersonTypeSelected != "4")
                { 
                    MessageBox.Show(this, "具有外埠延期缴费标识时缴费人员类别只能是外埠城镇职工或外埠农村劳动力！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            // On street deployments, the flag and fee type "10" must go together: a checked flag
            // requires "10", and "10" requires the flag.
            if (AppVersionInfo.IsStreet())
            {
                if (chkOutPostFlag.Checked && strPersonTypeSelected != "10")
                {
                    MessageBox.Show(this, "具有外埠延期缴费标识时缴费人员类别只能是本市自由职业者！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else if(!chkOutPostFlag.Checked&&strPersonTypeSelected=="10"){
                MessageBox.Show(this, "不具有外埠延期缴费标识时缴费人员类别不能是本市自由职业者！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            // A PTDW employer whose OrgCode begins with "TYAZ" (matched case-sensitively, unlike
            // the ZCK and LHK test) must supply txtArrangeWorkStartTime.
            string orgCode = corpInfo.OrgCode;
            //TYAZ单位人员的特殊规则
            if (AppVersionInfo.IsPtdw() && orgCode.IndexOf("TYAZ") == 0)
            {
                if (string.IsNullOrEmpty(txtArrangeWorkStartTime.Text.Trim()))
                {
                    MessageBox.Show(this, "请选择人员待安排工作开始时间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    txtArrangeWorkStartTime.Focus();
                    return false;
                }
                // Compared as a year-month integer. The text with dashes removed must lie between
                // the constant 201808 and the first six characters of a freshly fetched server
                // time, both ends included.
                if (Convert.ToInt32(txtArrangeWorkStartTime.Text.Trim().Replace("-", "")) < Convert.ToInt32("201808"))
                {
                    MessageBox.Show(this, "人员待安排工作开始时间需晚于等于2018年8月！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtArrangeWorkStartTime);
                    return false;
                }
                if (Convert.ToInt32(txtArrangeWorkStartTime.Text.Trim().Replace("-", "")) > Convert.ToInt32(commonFacade.GetSysdate().Substring(0, 6)))
                {
                    MessageBox.Show(this, "人员待安排工作开始时间不应大于当前年月！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabControl1.SelectedTab = tabPageBasicInfo;
                    ControlCommon.SelectAllText(txtArrangeWorkStartTime);
                    return false;
                }
            }
            // Reached only when every rule passed, or when the only prompt shown was the
            // working-age question answered Yes.
            return true;
        }
    }
}
