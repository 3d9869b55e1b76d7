/*
 * Event handlers for the person-modification form keep its identity, personal and
 * statement-delivery fields consistent as the user edits them. When the document number field is
 * left, the number's characters are checked, and for some document types birth date, age and sex
 * are derived from an 18-character number. CheckSpecialNoneEmployeeByAgeAndSex then sets the sex
 * combo and narrows the special-person list through dvPsnSpecial's row filter. The same derivation
 * runs for txtIdCard and after birth date or sex changes, and all of them read the shared iAge
 * field. SetIdCardWithGenerateId is reached from the number field and from country changes, and
 * fills txtIdCard from number, country and document type. Other handlers toggle required-label
 * colours, read-only state and list filters, and the isLaod flag suppresses the statement prompts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using C1.Win.C1Input;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.Common.Data;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Person
{
    public partial class ModifyPsnInfo : Form
    {
        #region 按钮事件
        /// <summary>
        /// 证件号码的validate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZJHM_NEW_Leave(object sender, EventArgs e)
        {
            // An empty number ends the handler at once, so nothing is derived, checked or
            // generated.
            if (this.txtZJHM_NEW.Text.Trim().Length == 0)
            {
                return;
            }

            // 非英文字母或数字住处号码不可以保存
            if (!DataVerify.IsAllNormalLetter(txtZJHM_NEW.Text.Trim()))
            {
                MessageBox.Show(this, "证件号码只能包含英文字母或数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtZJHM_NEW);
                return;
            }
            // Deriving sex and age needs a document type, because the parsing rules depend on it.
            if (this.cboZJLX_NEW.SelectedIndex > -1)
            {
                int iSex = 9;
                // Characters 0-3, 4-5 and 6-7 of the GetSysdate string are joined with dashes into
                // yyyy-MM-dd form, which is the form GetAge receives as the reference date here.
                string sToday = this.commonFacade.GetSysdate().Substring(0, 4) + "-"
                    + this.commonFacade.GetSysdate().Substring(4, 2) + "-"
                    + this.commonFacade.GetSysdate().Substring(6, 2);
                #region 根据身份证号得到出生日期，年龄，性别 [2-女 1-男]
                string sPsnIdCardNo;
                string sBirthday;
                string sSex;
                string strOutPutMessage;
                // Both document type values are turned into number strings so they can be compared
                // with the text of SelectedValue.
                if (this.cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.IDCARD).ToString() ||
                    this.cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt64(PSN_ZJLX.HKMACAOTAIWAN).ToString())
                {
                    // For these two types only an 18-character trimmed number is accepted. Any
                    // other length clears sex, birth date, the number and the generated ID, and
                    // returns before SetIdCardWithGenerateId or the country setting can run.
                    if (this.txtZJHM_NEW.Text.Trim().Length != 18)
                    {
                        MessageBox.Show("证件号码应为18位，请重新录入。");
                        ControlCommon.ClearCombo(this.cboSex);
                        this.txtBirth.Value = null;
                        this.txtZJHM_NEW.Text = "";
                        this.txtIdCard.Text = "";
                        return;
                    }
                    else
                    {
                        sPsnIdCardNo = "";
                        strOutPutMessage = "";
                        // VerifyIdCardNo returns the checked number through sPsnIdCardNo, and that
                        // number replaces the typed text in upper case further down.
                        if (DataVerify.VerifyIdCardNo(this.txtZJHM_NEW.Text, out sPsnIdCardNo, out strOutPutMessage))// 当校验通过
                        {
                            // Characters 6-13 of the checked number form the birth date. A number
                            // whose characters 6-13 read YYYYMMDD gives "YYYY-MM-DD".
                            sBirthday = sPsnIdCardNo.Substring(6, 4);
                            sBirthday = sBirthday + "-" + sPsnIdCardNo.Substring(10, 2);
                            sBirthday = sBirthday + "-" + sPsnIdCardNo.Substring(12, 2);
                            // The character at index 16 is read as a digit and taken mod 2. For
                            // example, 7 gives 1, which CheckSpecialNoneEmployeeByAgeAndSex treats
                            // as male, and 4 gives 0, which it treats as female.
                            iSex = Convert.ToInt32(sPsnIdCardNo.Substring(16, 1)) % 2;
                            DataVerify.DateVerify(sBirthday, enumDateType.day);
                            this.txtBirth.Value = sBirthday;
                            // iAge is the field CheckSpecialNoneEmployeeByAgeAndSex compares with
                            // its age thresholds, so it has to be set before that call.
                            this.iAge = Common.Global.GetAge(sBirthday, sToday);
                            this.txtZJHM_NEW.Text = sPsnIdCardNo.ToUpper();
                        }
                        else
                        {
                            // When the check fails, sex and birth date are cleared but the typed
                            // number stays. The message box only appears when the check returned
                            // text.
                            ControlCommon.ClearCombo(this.cboSex);
                            this.txtBirth.Value = null;
                            if (!string.IsNullOrEmpty(strOutPutMessage))
                            {
                                MessageBox.Show(this, strOutPutMessage,
                                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.txtZJHM_NEW.Focus();
                            }
                        }
                    }
                }// 证件类型应该是二代身份证
                else if (this.cboZJLX_NEW.SelectedValue.ToString()
                    == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                {
                    #region 二代居住证
                    // A foreign permanent-residence number may be shorter than 18. Only a full
                    // 18-character number is checked and parsed, and a shorter one is left as
                    // typed. In both cases the code falls through to
                    // CheckSpecialNoneEmployeeByAgeAndSex with iSex still at its default.
                    if (this.txtZJHM_NEW.Text.Trim().Length > 18)
                    {
                        // Unlike the 18-character rule above, an over-long number here only shows
                        // a message and takes focus back; the text is not cleared.
                        MessageBox.Show(this, "证件类型为外国人永久居留身份证时，证件号码长度最长不能超过18位!",
                                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtZJHM_NEW.Focus();
                    }
                    else if (this.txtZJHM_NEW.Text.Trim().Length == 18)
                    {
                        #region 校验二代身份证
                        sPsnIdCardNo = "";
                        strOutPutMessage = "";
                        if (DataVerify.VerifyIdCardNo(this.txtZJHM_NEW.Text, out sPsnIdCardNo, out strOutPutMessage))// 当校验通过
                        {
                            sBirthday = sPsnIdCardNo.Substring(6, 4);
                            sBirthday = sBirthday + "-" + sPsnIdCardNo.Substring(10, 2);
                            sBirthday = sBirthday + "-" + sPsnIdCardNo.Substring(12, 2);
                            iSex = Convert.ToInt32(sPsnIdCardNo.Substring(16, 1)) % 2;
                            DataVerify.DateVerify(sBirthday, enumDateType.day);
                            this.txtBirth.Value = sBirthday;
                            this.iAge = Common.Global.GetAge(sBirthday, sToday);
                            this.txtZJHM_NEW.Text = sPsnIdCardNo.ToUpper();

                            // Unlike the branch above, this branch also locks sex and birth date
                            // once they have been derived from a valid number.
                            this.cboSex.Enabled = false;
                            this.txtBirth.Enabled = false;
                        }
                        else
                        {
                            ControlCommon.ClearCombo(this.cboSex);
                            this.txtBirth.Value = null;
                            if (!string.IsNullOrEmpty(strOutPutMessage))
                            {
                                MessageBox.Show(this, "请核对外国人永久居留身份证！\n\r校验信息：" + strOutPutMessage,
                                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.txtZJHM_NEW.Focus();
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    // For any other document type, age and sex come from what the user typed. If
                    // no sex is selected, iSex stays 9, and that is treated as unknown below.
                    if (!string.IsNullOrEmpty(this.txtBirth.Text.Trim()))
                    {
                        // GetAge takes the displayed birth text and the server-based date built
                        // above.
                        this.iAge = Common.Global.GetAge(this.txtBirth.Text,sToday);
                    }

                    if (this.cboSex.SelectedIndex > -1)
                    {
                        // The sex combo's value is parsed as an integer, so the codes it holds go
                        // straight into CheckSpecialNoneEmployeeByAgeAndSex.
                        iSex = Convert.ToInt32(this.cboSex.SelectedValue);
                    }
                }
                // 得到性别，年龄后 按以下逻辑判断特殊人员
                CheckSpecialNoneEmployeeByAgeAndSex(iSex);                
                #endregion
            }
            // ID generation and the country setting only happen while the number field can be
            // edited.
            if (!this.txtZJHM_NEW.ReadOnly && this.txtZJHM_NEW.Enabled)
            {
                SetIdCardWithGenerateId();

                #region 港澳台设置国家地区
                // The emptiness check matters because SetIdCardWithGenerateId may just have
                // cleared the number after finding whitespace.
                if (this.cboZJLX_NEW.SelectedIndex > -1 && !string.IsNullOrEmpty(txtZJHM_NEW.Text.Trim()))
                {
                    if (this.cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.HKMACAOTAIWAN).ToString())
                    {
                        this.cboCountry_NEW.Enabled = true;
                        // For this type, entries whose trimmed length is not 18 already returned
                        // above, so the number has at least six leading characters to compare.
                        string areaCode = this.txtZJHM_NEW.Text.Trim().Substring(0, 6);
                        // The first six characters pick one of three country codes, and any other
                        // prefix falls back to "CHN".
                        if (areaCode.Equals("810000"))
                        {
                            this.cboCountry_NEW.SelectedValue = "HKG";//香港
                        }
                        else if (areaCode.Equals("820000"))
                        {
                            this.cboCountry_NEW.SelectedValue = "MAC";//澳门
                        }
                        else if (areaCode.Equals("830000"))
                        {
                            this.cboCountry_NEW.SelectedValue = "TWN";//台湾
                        }
                        else
                        {
                            this.cboCountry_NEW.SelectedValue = "CHN";//默认中国
                        }
                        // The combo is enabled only while its value is set, so
                        // cboCountry_NEW_SelectedValueChanged's Enabled check passes for this
                        // change. It is disabled again afterwards, which keeps the derived country
                        // fixed.
                        this.cboCountry_NEW.Enabled = false;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 电话验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty phone skips CheckPsnTel; a failed check highlights all the text so it can
            // be retyped.
            if (!this.txtTel.Text.Equals("") && !CheckPsnTel())
            {
                ControlCommon.SelectAllText(this.txtTel);
                
            }
        }
        #endregion

        /// <summary>
        /// 回传新的身份证号
        /// </summary>
        /// <returns></returns>
        private void SetIdCardWithGenerateId()
        {
            // \s matches whitespace anywhere in the text, so a length change reveals leading,
            // trailing or inner spaces. For example, "AB 12" becomes "AB12", and the field is
            // cleared.
            string strNewZjhm = Regex.Replace(this.txtZJHM_NEW.Text, @"\s", "");// 证件号码可能输入字母
            if (this.txtZJHM_NEW.Text.Length != strNewZjhm.Length)
            {
                MessageBox.Show(this, "证件号码中有空格，请重新输入！",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtZJHM_NEW.Text = "";
                this.txtIdCard.Text = "";
                this.txtZJHM_NEW.Focus();
                return;
            }

            // 在下列条件下可以获取证件号码
            if (!string.IsNullOrEmpty(txtZJHM_NEW.Text.Trim()) && this.cboCountry_NEW.SelectedIndex > -1
                && this.cboZJLX_NEW.SelectedIndex > -1)
            {
                string message = string.Empty;// 用于接收生成证件号码时出现的错误信息
                //获取证件号码
                string certificateId = BussinessLogicCommon.GenerateID(this.txtZJHM_NEW.Text.Trim(),
                   this.cboCountry_NEW.SelectedValue.ToString(), this.cboZJLX_NEW.SelectedValue.ToString(), out message);

                // A non-empty message from GenerateID stops the handler, so txtIdCard keeps its
                // previous value.
                if (!string.IsNullOrEmpty(message))
                {
                    MessageBox.Show(this, message,
                      "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtZJHM_NEW.Focus();
                    return;// 存在错误信息时返回
                }

                if (!string.IsNullOrEmpty(certificateId))//如果为参保人员
                {
                    // The current ReadOnly state is saved so the generated ID can be written even
                    // into a locked field. The state is then restored exactly as it was.
                    bool temp = this.txtIdCard.ReadOnly;
                    this.txtIdCard.ReadOnly = false;
                    this.txtIdCard.Text = certificateId;
                    this.txtIdCard.ReadOnly = temp;
                }
            }
        }

        private void cboCountry_NEW_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // The guard skips regeneration while the country combo is disabled or read-only, for
            // example after the Leave handler has locked it.
            if (this.cboCountry_NEW.Enabled && !this.cboCountry_NEW.ReadOnly)
            {
                SetIdCardWithGenerateId();
            }
        }

        /// <summary>
        /// 通过年龄，性别对特殊人员设置默认值
        /// </summary>
        /// <param name="Sex"></param>
        private void CheckSpecialNoneEmployeeByAgeAndSex(int Sex)
        {
            // 当性别未知时，特殊人员允许选择所有的
            if (Sex == 1)//男
            {
                // Besides filtering the list, this method writes the sex combo, so every caller
                // that passes a derived sex also updates the displayed sex.
                this.cboSex.SelectedValue = "1";
                // Age thresholds decide the filter. A man with iAge 39 gets the list without CODE
                // '2', while iAge 40 shows all rows. For women the cut-off is 35 instead of 40.
                if (this.iAge < 40)
                {
                    dvPsnSpecial.RowFilter = "CODE <> '2'";
                }
                else
                {
                    // An empty RowFilter removes any earlier restriction on dvPsnSpecial.
                    dvPsnSpecial.RowFilter = "";
                }
            }
            else if (Sex == 0 || Sex == 2)//女
            {
                this.cboSex.SelectedValue = "2";
                if (this.iAge < 35)
                {
                    dvPsnSpecial.RowFilter = "CODE <> '2'";
                }
                else
                {
                    dvPsnSpecial.RowFilter = "";
                }
            }
            else
            {
                //未知 特殊人员允许选择所有的
                this.cboSex.SelectedValue = "9";
                dvPsnSpecial.RowFilter = "";
            }

            //光水军特殊人员加载为最低一级
            if (this.chkyanglao.Checked || this.chkshiye.Checked || this.chkgongshang.Checked)
            {
                // This runs after the filter has been set, so the special-person selection is
                // overwritten whatever sex and age gave.
                this.cboPSNSPECIAL.SelectedValue = "0";
            }            
        }

        /// <summary>
        /// 出生日期的validate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AgeAndSex_ValueChanged(object sender, System.EventArgs e)
        {
            // Sex only stays 0 if the combo value itself is 0, because an empty combo returns
            // before the call.
            int Sex = 0;
            if (!string.IsNullOrEmpty(this.txtBirth.Text.Trim()))
            {
                // This handler ages against the local machine date, while the number-field handler
                // uses the server date from GetSysdate.
                string ciToday = DateTime.Today.ToString("yyyy-MM-dd");
                this.iAge = Common.Global.GetAge(this.txtBirth.Text, ciToday);
            } 
            else
            {
                // Without a birth date iAge is left unchanged, and the filter is not recalculated.
                return;
            }

            if (this.cboSex.SelectedIndex > -1)
            {
                Sex = Convert.ToInt32(this.cboSex.SelectedValue);
            }
            else
            {
                // Without a selected sex the special-person filter is not touched, so both inputs
                // are needed before the call.
                return;
            }

            CheckSpecialNoneEmployeeByAgeAndSex(Sex);
        }

        private void cboSex_Validated(object sender, System.EventArgs e)
        {
            // The confirmation needs both a document type and a selected sex.
            if (this.cboZJLX_NEW.SelectedIndex <= -1 || this.cboSex.SelectedIndex <= -1)
            {
                return;
            }

            // Only for these two document types is sex entered by hand rather than derived, so the
            // user is asked to confirm it.
            if (this.cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.TEMP_IDCARD).ToString() ||
               this.cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
            {
                if (System.Windows.Forms.MessageBox.Show("确认该人员性别为" + this.cboSex.Text.Trim()
                    + "吗？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Answering No only moves focus back to the sex combo, and the value stays.
                    this.cboSex.Focus();
                }
            }
        }

        private void txtBirth_Validated(object sender, System.EventArgs e)
        {
            // ValueIsDbNull and empty text are both treated as no birth date, and no confirmation
            // is shown.
            if (this.cboZJLX_NEW.SelectedIndex < 0 || this.txtBirth.ValueIsDbNull
                || string.IsNullOrEmpty(this.txtBirth.Text.Trim()))
            {
                return;
            }

            // These are the same two types as in cboSex_Validated, where birth date is typed
            // rather than derived.
            if (this.cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.TEMP_IDCARD).ToString() ||
                this.cboZJLX_NEW.SelectedValue.ToString() == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
            {
                if (System.Windows.Forms.MessageBox.Show("确认该人员出生日期为" + this.txtBirth.Text.Trim()
                     + "吗？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo,
                     MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.txtBirth.Focus();
                }
            }
        }

        /// <summary>
        /// Derivation from txtIdCard runs only when it holds text and a document type is chosen.
        /// </summary>
        private void txtIdCard_Validated(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtIdCard.Text.Trim()))
            {
                return;
            }

            if (this.cboZJLX_NEW.SelectedIndex > -1)
            {
                #region 根据身份证号得到出生日期，年龄，性别 [2-女 1-男]
                // The four listed types are skipped because their numbers are not parsed as ID
                // numbers here.
                if (this.cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.MACAO_IDCARD).ToString() &&
                        this.cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.TEMP_IDCARD).ToString() &&
                        this.cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.EXPATRIATE).ToString() &&
                        this.cboZJLX_NEW.SelectedValue.ToString() != Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
                {
                    string sPsnIdCardNo = "";
                    string strOutPutMessage = "";
                    if (DataVerify.VerifyIdCardNo(this.txtIdCard.Text, out sPsnIdCardNo, out strOutPutMessage))// 当校验通过
                    {
                        string sBirthday = sPsnIdCardNo.Substring(6, 4);
                        sBirthday = sBirthday + "-" + sPsnIdCardNo.Substring(10, 2);
                        sBirthday = sBirthday + "-" + sPsnIdCardNo.Substring(12, 2);
                        // iAge is not recomputed in this method, so the filter below uses whatever
                        // age was last stored.
                        DataVerify.DateVerify(sBirthday, enumDateType.day);
                        this.txtBirth.Value = sBirthday;
                        this.txtIdCard.Text = sPsnIdCardNo.ToUpper();

                        // The parity of the character at index 16 goes straight to
                        // CheckSpecialNoneEmployeeByAgeAndSex, which also sets the sex combo.
                        this.CheckSpecialNoneEmployeeByAgeAndSex(Convert.ToInt32(sPsnIdCardNo.Substring(16, 1)) % 2);
                    }
                    else
                    {
                        // On failure sex and birth date are cleared, and the message is shown only
                        // when VerifyIdCardNo returned one.
                        ControlCommon.ClearCombo(this.cboSex);
                        this.txtBirth.Value = null;

                        if (!string.IsNullOrEmpty(strOutPutMessage))
                        {
                            MessageBox.Show(this, strOutPutMessage,
                                "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.txtIdCard.Focus();
                        }
                    }
                }
                #endregion
            }
        }

        private void cboForeignerCardType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboForeignerCardType.SelectedIndex > -1)
            {
                // The selected value is parsed by Enum.Parse into PSN_ZJLX_FOREIGNER, so it must
                // be a member name or number of that enum.
                switch ((PSN_ZJLX_FOREIGNER)Enum.Parse(typeof(PSN_ZJLX_FOREIGNER), this.cboForeignerCardType.SelectedValue.ToString()))
                {
                    case PSN_ZJLX_FOREIGNER.ZJZ:
                    case PSN_ZJLX_FOREIGNER.CZJZZ:
                    case PSN_ZJLX_FOREIGNER.YJJLZ:
                    case PSN_ZJLX_FOREIGNER.GZJZZ:
                        // For the four listed card types the residence number becomes required and
                        // editable.
                        this.lblForeignerResideNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                        this.txtForeignerResideNo.ReadOnly = false;
                        break;
                    default:
                        // Every other card type clears and locks the residence number, so no stale
                        // value remains.
                        this.lblForeignerResideNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                        this.txtForeignerResideNo.Text = string.Empty;
                        this.txtForeignerResideNo.ReadOnly = true;
                        break;
                }
            }
            else
            {
                // With no card type selected, the residence number is reset the same way as in the
                // default case.
                this.lblForeignerResideNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.txtForeignerResideNo.Text = string.Empty;
                this.txtForeignerResideNo.ReadOnly = true;
            }
        }
        #region 对账单相关验证
        /// <summary>
        /// 获取对账单接触方式验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBillMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboBillMethod.SelectedIndex < 0)
            {
                return;//当为空时返回
            }

            // Any value other than 1, 2 or 3 leaves the address and email controls as they were.
            switch (this.cboBillMethod.SelectedValue.ToString())
            {
                case "1"://如果选择的获取对账单方式为邮寄
                    this.label22.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;//设置为必须
                    this.label23.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;//邮寄地址为必须         
                    this.label24.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;//电子邮件外观恢复
                    this.cboPostDistrict.ReadOnly = false;//邮寄地址可编辑
                    this.cboPostProvince.ReadOnly = false;
                    this.txtPostAddress.ReadOnly = false;
                    this.txtLISTADDRZip.ReadOnly = false;
                    this.txtEmail.ReadOnly = true;//电子邮件设置为只读
                    this.txtEmail.Value = null;//清空电子邮件
                    break;
                case "2"://如果为电子邮件
                    this.label22.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;//恢复获取方式外观及其他相关外观
                    this.label23.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.label24.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    this.cboPostDistrict.ReadOnly = true;//邮寄地址只读
                    this.cboPostProvince.ReadOnly = true;
                    this.txtPostAddress.ReadOnly = true;
                    this.txtLISTADDRZip.ReadOnly = true;
                    // Switching away from mail clears the postal fields, so a hidden address
                    // cannot remain.
                    ControlCommon.ClearCombo(this.cboPostProvince);//清空控件数据
                    ControlCommon.ClearCombo(this.cboPostDistrict);
                    this.txtLISTADDRZip.Value = null;
                    this.txtPostAddress.Value = null;
                    this.txtEmail.ReadOnly = false;//电子邮件可编辑
                    break;
                case "3"://如果都不发送，设置只读
                    this.label22.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.label23.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.label24.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.cboPostDistrict.ReadOnly = true;
                    this.cboPostProvince.ReadOnly = true;
                    this.txtPostAddress.ReadOnly = true;
                    this.txtLISTADDRZip.ReadOnly = true;
                    ControlCommon.ClearCombo(this.cboPostProvince);
                    ControlCommon.ClearCombo(this.cboPostDistrict);
                    this.txtPostAddress.Value = null;
                    this.txtLISTADDRZip.Value = null;
                    this.txtEmail.ReadOnly = true;
                    this.txtEmail.Value = null;
                    break;
                default:
                    break;

            }

            // isLaod suppresses these prompts, so filling the form does not pop up a message for
            // the value already stored.
            if (!this.isLaod)
            {
                if (this.cboBillMethod.SelectedValue.ToString().Equals("1"))
                {
                    DataRow dr = dsPerson.Tables["M_PERSON"].Rows[0];//获取该行数据集

                    string questadr = "";
                    // The address shown comes from the postal-province code. With nothing selected
                    // the prompt says "空", and a code other than 1, 2 or 3 leaves it as an empty
                    // string.
                    if (this.cboPostProvince.SelectedIndex < 0)
                    {
                        questadr = "空";
                    }
                    else
                    {
                        if (this.cboPostProvince.SelectedValue.ToString().Equals("1"))//如果为本单位
                        {
                            questadr = corpInfo.Address;
                        }
                        else if (this.cboPostProvince.SelectedValue.ToString().Equals("2"))//如果是户籍地址
                        {
                            questadr = this.txtAddress.Text.Trim();
                        }
                        else if (this.cboPostProvince.SelectedValue.ToString().Equals("3"))//如果是个人居住地
                        {
                            questadr = this.txtResidentAddr.Text.Trim();
                        }
                    }
                    // An empty postcode is shown as "空" instead of a blank.
                    string sZipCode = string.IsNullOrEmpty(txtLISTADDRZip.Text.Trim()) ? "空" : txtLISTADDRZip.Text.Trim();//为空则提示空
                    MessageBox.Show("“选择获取对账单方式为邮寄，当前选择邮寄社会保险对账单地址为" + questadr + ",和邮编为" + sZipCode, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);//提示
                }
                else if (this.cboBillMethod.SelectedValue.ToString().Equals("2"))
                {
                    string sEmail = string.IsNullOrEmpty(this.txtEmail.Text.Trim()) ? "空" : this.txtEmail.Text.Trim();
                    MessageBox.Show("“选择获取对账单方式为电子邮件，当前为" + sEmail, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);//提示
                }
            }
        }

        /// <summary>
        /// 检查对账单邮寄是否正确
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEmail_Validated(object sender, EventArgs e)
        {
            // Both checks run one after the other, so an email that is both over-length and
            // malformed raises two alerts.
            if (!this.isLaod && !string.IsNullOrEmpty(this.txtEmail.Text.Trim()))//当邮件不为空时
            {
                // A result of 1 from StringLengthVerify with limit 60 is treated as over-length.
                if (DataVerify.StringLengthVerify(this.txtEmail.Text.Trim(), 60) == 1)
                {
                    ControlCommon.Alert("“电子邮件”超长！", this.txtEmail);// 将焦点定位到当前控件上
                }

                if (!DataVerify.VerifyEmail(this.txtEmail.Text.Trim()))
                {
                    ControlCommon.Alert("“电子邮件”格式不正确！！", this.txtEmail);
                }
            }
        }
        #endregion

        /// <summary>
        /// 依据是否是去外地设置参保类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOutPostFlag_CheckedChanged(object sender, EventArgs e)
        {
            // The current fee type is saved before the filter changes, because changing
            // dvFeePsnType's RowFilter changes the list the combo shows. An empty selection is
            // saved as "".
            string on = this.cboFeePsnType.SelectedIndex == -1 ? "" : 
                        this.cboFeePsnType.SelectedValue.ToString();
            if (this.chkOutPostFlag.Checked)
            {
                // Only IsPtdw and IsStreet change the filter; if neither is true, the list stays
                // as it was.
                if (AppVersionInfo.IsPtdw())
                {
                    this.dvFeePsnType.RowFilter = "CODE IN('2','4')";
                }
                else
                {
                    if (AppVersionInfo.IsStreet())
                    {
                        this.dvFeePsnType.RowFilter = "CODE IN('10')";
                    }
                }
            }
            else
            {
                if (AppVersionInfo.IsPtdw())
                {
                    this.dvFeePsnType.RowFilter = "CODE IN('1','2','37','38','4','12','13','35','36','20','31')";
                }
                else
                {
                    if (AppVersionInfo.IsStreet())
                    {
                        this.dvFeePsnType.RowFilter = "CODE IN('11','27','22','12','13','39','40','41','43','32')";
                    }
                }
            }
            // The saved value is put back. It can only be selected again if its code is still in
            // the filtered list.
            this.cboFeePsnType.SelectedValue = on;
        }

        /// <summary>
        /// 依据是否互免设置时间可写与否
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkHMFlag_CheckedChanged(object sender, EventArgs e)
        {
            //如果是养老人员并且是互免人员则不允许
            if (chkyanglao.Checked && chkHMFlag.Checked)
            {
                ControlCommon.Alert("该参保人员申请中丹互免人员，请取消养老险种！", chkHMFlag);
                // Unchecking raises CheckedChanged again, so the unchecked branch runs once inside
                // the nested event and once more in this call.
                this.chkHMFlag.Checked = false;
            }
            if (!this.chkHMFlag.Checked)
            {
                // Turning exemption off clears both dates and locks them, so no dates remain
                // without the flag.
                this.dateHMStartDate.Value = null;
                this.dateHMEndDate.Value = null;

                this.dateHMStartDate.ReadOnly = true;
                this.dateHMEndDate.ReadOnly = true;


                this.lblHMStartDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblHMEndDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            }
            else
            {
                // With exemption on, both dates become editable, and their labels are shown as
                // required.
                this.dateHMStartDate.ReadOnly = false;
                this.dateHMEndDate.ReadOnly = false;

                this.lblHMStartDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.lblHMEndDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }
        }

        /// <summary>
        /// 选择直辖市时区县为可编辑状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboPostProvince_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboPostProvince.SelectedIndex > -1)
            {
                // Only this one province code opens the district combo; every other selection, and
                // no selection, disables and clears it.
                if (this.cboPostProvince.SelectedValue.ToString() == "110000")//选择是直辖市时
                {
                    this.cboPostDistrict.Enabled = true;
                }
                else//当不为直辖市时
                {
                    cboPostDistrict.Enabled = false;//将地市设置成不可用
                    ControlCommon.ClearForm(this.cboPostDistrict);//将下拉置空
                }
            }
            else//当为空时
            {
                this.cboPostDistrict.Enabled = false;//将地市设置成不可用
                ControlCommon.ClearForm(this.cboPostDistrict);//将下拉置空
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true, that is, on an explicit Dispose
            // and not from a finalizer. The base class then releases the form itself.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
