/*
 * Validates the personal registration form before its data is used, through the single method
 * CheckPsnData. The checks run in a fixed order, and the first one that fails shows a message,
 * moves focus or selection to the field at fault and returns false; the method returns true only
 * when every check passes. Whether many fields are required depends on isResume, worked out from
 * the join method, and on per-field rules looked up through PsnBizLogicClass.IsResumeNotNullField
 * with the application info. The ID-number rules depend on the selected ID type and nationality,
 * so those two selections are checked before them. One confirmation dialog, for empty bank
 * details, lets the user accept the record or stop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.BizForm.Person;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Person
{
    /// <summary>
    /// 个人信息登记表
    /// </summary>
    public partial class InputPersonInfoForm : Form
    {
        #region 验证函数

        /// <summary>
        /// 检查个人信息
        /// </summary>
        /// <returns>检查</returns>
        private bool CheckPsnData()
        {
            // Receives error text from the ID verifier calls below, and is appended to some later
            // messages.
            string sMessage = string.Empty;
            // When isResume is true, a field guarded by "!isResume || IsResumeNotNullField(...)"
            // is required only if the application settings mark it as not-null for that case; when
            // false, such fields are always required.
            bool isResume = PsnBizLogicClass.IsResume(cboJoinMethod.SelectedValue.ToString());

            // The unit must be chosen before anything else is checked.
            if (cboCorp.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请先选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCorp.Focus();
                return false;
            }
            // The department is required only when AppVersionInfo.IsSchool() is true; the nested
            // if has no braces, so the whole inner block belongs to that condition.
            if (ClientCommon.Common.AppVersionInfo.IsSchool())
                if (cboDept.ValueIsDbNull)
                {
                    MessageBox.Show(this, "请先选择部门！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboDept.Focus();
                    return false;
                }


            // Blank or whitespace-only names are rejected before the length check.
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                MessageBox.Show(this, "请录入参保人姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtName);
                return false;
            }
            // A result of 1 means the text exceeds the limit; the message states it as 50
            // positions, or 25 Chinese characters.
            if (DataVerify.StringLengthVerify(txtName.Text, 50) == 1)
            {
                MessageBox.Show(this, "参保人姓名超长，最大长度为50位（25个汉字）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtName);
                return false;
            }

            // ID type and nationality must be selected here because the ID-number rules below read
            // SelectedValue from both combos.
            if (cboZJLX.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择证件类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboZJLX.Focus();
                return false;
            }
            if (cboCountry.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择国籍！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCountry.Focus();
                return false;
            }

            string birth = string.Empty;
            // Types "1" and "16" share the 18-character rule and the VerifyIdCardNo check; birth
            // is filled by that call.
            if (cboZJLX.SelectedValue.ToString() == "1" || cboZJLX.SelectedValue.ToString() == "16")
            {
                if (this.txtZJHM.Text.Trim().Length != 18)
                {
                    MessageBox.Show(this, "证件号码为18位，请重新录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // sMessage carries the verifier's own explanation, which is appended to the error
                // shown.
                if (!DataVerify.VerifyIdCardNo(txtZJHM.Text.Trim(), out birth, out sMessage))
                {
                    MessageBox.Show(this, "证件号码校验错误！\n\r" + sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtZJHM);
                    return false;
                }
                // IndexOf(...) != 0 means the prefix is missing or not at the start, so
                // "810000..." passes, while a number with "810000" only at position 6 fails.
                if (cboZJLX.SelectedValue.ToString() == "16" && cboCountry.SelectedValue.ToString() == "HKG" && this.txtZJHM.Text.Trim().IndexOf("810000") != 0)
                {
                    MessageBox.Show(this, "持港澳台居民居住证人员，国籍选择“中国香港”时，证件号码是以810000开头！" + "\n\r" + sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtZJHM);
                    return false;
                }
                if (cboZJLX.SelectedValue.ToString() == "16" && cboCountry.SelectedValue.ToString() == "MAC" && this.txtZJHM.Text.Trim().IndexOf("820000") != 0)
                {
                    MessageBox.Show(this, "持港澳台居民居住证人员，国籍选择“中国澳门”时，证件号码是以820000开头！" + "\n\r" + sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtZJHM);
                    return false;
                }
                if (cboZJLX.SelectedValue.ToString() == "16" && cboCountry.SelectedValue.ToString() == "TWN" && this.txtZJHM.Text.Trim().IndexOf("830000") != 0)
                {
                    MessageBox.Show(this, "持港澳台居民居住证人员，国籍选择“中国台湾”时，证件号码是以830000开头！" + "\n\r" + sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtZJHM);
                    return false;
                }
            }
            else if (cboZJLX.SelectedValue.ToString() == "5")
            {
                if (this.txtZJHM.Text.Trim().Length > 18 || this.txtZJHM.Text.Trim().Length < 9)
                {
                    System.Windows.Forms.MessageBox.Show("当证件类型选择“港澳往来内地通行证”时，证件号码长度不能少于9位字符，最长18位字符，请重新录入。");
                    ControlCommon.SelectAllText(txtZJHM);
                    return false;
                }
                if (!DataVerify.IsAllNormalLetter(txtZJHM.Text.Trim()))
                {
                    MessageBox.Show(this, "证件号码只能包含英文字母或数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtZJHM);
                    return false;
                }
            }
            else if (cboZJLX.SelectedValue.ToString() == "6")
            {
                if (!DataVerify.IsAllNormalLetter(txtZJHM.Text.Trim()))
                {
                    MessageBox.Show(this, "证件号码只能包含英文字母或数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtZJHM);
                    return false;
                }
                if (this.txtZJHM.Text.Trim().Length > 14)
                {
                    MessageBox.Show(this, "证件号码最长不能超过14位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtZJHM);
                    return false;
                }
            }
            else if (cboZJLX.SelectedValue.ToString() == "98")
            {
                if (this.txtZJHM.Text.Trim().Length > 18)
                {
                    MessageBox.Show(this, "证件号码最长不能超过18位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtZJHM);
                    return false;
                }
            }

            string sError = string.Empty;
            // A true result from pf.CheckCard stops validation, and the text it places in sError
            // is shown as the other insured person with the same ID number.
            if (pf.CheckCard("zjhm", txtZJHM.Text.Trim(), out sError))
            {
                MessageBox.Show(this, "此证件号码与参保人" + sError + "的证件号码相同！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // The second number box, txtIdCard, repeats the ID-type rules under the same type
            // codes; types "6" and "98" get no format rule here.
            string IdCard = string.Empty;
            if (cboZJLX.SelectedValue.ToString() == "1" || cboZJLX.SelectedValue.ToString() == "16")
            {
                if (this.txtIdCard.Text.Trim().Length != 18)
                {
                    MessageBox.Show(this, "公民身份号码为18位，请重新录入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // IdCard receives the verifier's first out value; only the pass/fail result and
                // sMessage are used here.
                if (!DataVerify.VerifyIdCardNo(txtIdCard.Text.Trim(), out IdCard, out sMessage))
                {
                    MessageBox.Show(this, "公民身份号码校验错误！\n\r" + sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            else if (cboZJLX.SelectedValue.ToString() == "5")
            {
                if (this.txtIdCard.Text.Trim().Length > 18 || this.txtIdCard.Text.Trim().Length < 9)
                {
                    System.Windows.Forms.MessageBox.Show("当证件类型选择“港澳往来内地通行证”时，公民身份号码长度不能少于9位字符，最长18位字符，请重新录入。");
                    return false;
                }
                if (!DataVerify.IsAllNormalLetter(txtIdCard.Text.Trim()))
                {
                    MessageBox.Show(this, "公民身份号码只能包含英文字母或数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Both prefixes are tested by position 0, so "HKG0123456" passes and "XHKG0123"
                // fails.
                if (this.txtIdCard.Text.Trim().IndexOf("HKG0") != 0 && this.txtIdCard.Text.Trim().IndexOf("MAC0") != 0)
                {
                    MessageBox.Show(this, "当证件类型选择“港澳居民往来内地通行证”时，证件号码须以HKG0、MAC0开头！" + "\n\r" + sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

            }

            // sError is reset before the second CheckCard call, which looks at the "idcard" value
            // rather than "zjhm".
            sError = string.Empty;
            if (pf.CheckCard("idcard", txtIdCard.Text.Trim(), out sError))
            {
                MessageBox.Show(this, "此公民身份号码与参保人" + sError + "的公民身份号码相同！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Sex is checked by its displayed text instead of by SelectedIndex.
            if (string.IsNullOrEmpty(cboSex.Text))
            {
                MessageBox.Show(this, "请选择人员性别!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboSex.Focus();
                return false;
            }

            // Nation follows the conditional rule: missing is allowed only when isResume is true
            // and the settings do not mark "Nation" as not-null.
            if (cboNation.SelectedIndex < 0)
            {
                if (!isResume || PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "Nation"))
                {
                    MessageBox.Show(this, "请选择民族！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboNation.Focus();
                    return false;
                }
            }

            // The birth date is always required, whatever the join method.
            if (string.IsNullOrEmpty(txtBirth.Text.Trim()))
            {
                MessageBox.Show(this, "请录入出生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtBirth.SelectAll();
                txtBirth.Focus();
                return false;
            }

            // The length limit of 40 applies only when a birthplace was entered; an empty one is
            // judged by the conditional rule alone.
            if (string.IsNullOrEmpty(txtHomePlace.Text.Trim()))
            {
                if (!isResume || PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "HomePlace"))
                {
                    MessageBox.Show(this, "请录入出生地！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtHomePlace.SelectAll();
                    txtHomePlace.Focus();
                    return false;
                }
            }
            else
            {
                if (DataVerify.StringLengthVerify(txtHomePlace.Text, 40) == 1)
                {
                    MessageBox.Show(this, "出生地超长，最大长度为40位（20个汉字）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtHomePlace);
                    return false;
                }
            }
            #region 照片格式验证
            // A form without a photo passes; a loaded photo must be exactly 358 wide and 441 high,
            // so 358×440 fails.
            if (picPhoto.Image != null)
            {
                if (picPhoto.Image.Height != 441 || picPhoto.Image.Width != 358)
                {
                    // The alert is passed btnPhoto as its control, next to the photo-format text.
                    ControlCommon.Alert("电子照片应为白底1寸照片，jpg格式；宽度：358像素，高度：441像素；文件不小于9KB，不大于20KB。", btnPhoto);
                    return false;
                }
            }
            #endregion
            // Resident type and province use the conditional rule and open their drop-downs before
            // focusing.
            if (cboResidentType.SelectedIndex < 0)
            {
                if (!isResume || PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "ResidentType"))
                {
                    MessageBox.Show(this, "请选择户口性质！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cboResidentType.OpenCombo();
                    cboResidentType.Focus();
                    return false;
                }
            }
            if (cboResidentProvince.SelectedIndex < 0)
            {
                if (!isResume || PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "ResidentProvince"))
                {
                    MessageBox.Show(this, "请选择户籍所在地！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboResidentProvince.OpenCombo();
                    cboResidentProvince.Focus();
                    return false;
                }
            }

            // Unlike the other conditional fields, fee person type and medical person type ignore
            // isResume and depend only on the settings.
            if (cboFeePsnType.SelectedIndex < 0)
            {
                if (PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "FEEPSNTYPE"))
                {
                    MessageBox.Show(this, "请选择缴费人员类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboFeePsnType.Focus();
                    return false;
                }
            }

            if (cboMedPsnType.SelectedIndex < 0)
            {
                if (PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "MEDPSNTYPE"))
                {
                    MessageBox.Show(this, "请选择医疗参保人员类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboMedPsnType.Focus();
                    return false;
                }
            }

            // The scattered-insured flag, district and street follow the same conditional rule.
            if (cboLSBS.SelectedIndex < 0)
            {
                if (!isResume || PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "LSCBRYBS"))
                {
                    MessageBox.Show(this, "请选择零散参保人员标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboLSBS.Focus();
                    return false;
                }

            }
            if (cboResidentDistrict.SelectedIndex < 0)
            {
                if (!isResume || PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "ResidentDistrict"))
                {
                    MessageBox.Show(this, "请选择户口所在区县！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboResidentDistrict.Focus();
                    return false;

                }
            }

            if (cboResident.SelectedIndex < 0)
            {
                if (!isResume || PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "Resident"))
                {
                    MessageBox.Show(this, "请选择户口所在街道！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboResident.Focus();
                    return false;
                }
            }
            // Resident address may be empty under the conditional rule, but its 80-position limit
            // is checked in every case.
            if (string.IsNullOrEmpty(txtResidentAddr.Text.Trim()))
            {
                if (!isResume || PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "RESIDENTADDR"))
                {
                    MessageBox.Show(this, "请录入户口所在地地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtResidentAddr);
                    return false;
                }
            }
            if (DataVerify.StringLengthVerify(txtResidentAddr.Text, 80) == 1)
            {
                MessageBox.Show(this, "户口所在地地址超长，最大长度为80位（40个汉字）!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtResidentAddr);
                return false;
            }
            // Current address is length-checked on trimmed text, and only when it is not empty.
            if (string.IsNullOrEmpty(txtAddress.Text.Trim()))
            {
                if (!isResume || PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "ADDRESS"))
                {
                    MessageBox.Show(this, "请录入现居住地地址！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtAddress);
                    return false;
                }
            }
            else if (DataVerify.StringLengthVerify(txtAddress.Text.Trim(), 80) == 1)
            {
                MessageBox.Show(this, "现居住地地址超长，最大长度为80位（40个汉字）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtAddress);
                return false;
            }

            // The postcode is optional; only non-blank values are checked by IsZipCode.
            if (!string.IsNullOrEmpty(txtZip.Text.Trim()))
            {
                if (!DataVerify.IsZipCode(txtZip.Text))
                {
                    MessageBox.Show(this, "请录入正确的现居住地邮政编码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtZip);
                    return false;
                }
            }


            // The landline number has no required check; only full-width characters are rejected.
            if (DataVerify.IsHasFullCode(txtTel.Text.Trim()))
            {
                MessageBox.Show(this, "参保人座机电话不能为全角数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtTel);
                return false;
            }

            // The medical subsidy flag is always required.
            if (cboMedicalSubsidy.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择享受医疗财政补助标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cboMedicalSubsidy.OpenCombo();
                cboMedicalSubsidy.Focus();
                return false;
            }

            // A join-method value of 0 makes the mobile number required; Convert.ToInt32 turns the
            // selected value into that code.
            if (Convert.ToInt32(cboJoinMethod.SelectedValue) == 0 && string.IsNullOrEmpty(txtKINFOLKSMOBILE.Text.Trim()))
            {
                MessageBox.Show(this, "请录入参保人或亲属手机！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtKINFOLKSMOBILE);
                return false;
            }
            // A non-blank mobile must be 11 characters long and then digits only, so "1381234567a"
            // passes the length test and fails the next one.
            if (!string.IsNullOrEmpty(txtKINFOLKSMOBILE.Text.Trim()) && txtKINFOLKSMOBILE.Text.Length != 11)
            {
                MessageBox.Show(this, "参保人或亲属手机应为11位纯数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtKINFOLKSMOBILE);
                return false;
            }

            if (!string.IsNullOrEmpty(txtKINFOLKSMOBILE.Text.Trim()) && !DataVerify.IsPlusInteger(txtKINFOLKSMOBILE.Text.Trim()))
            {
                MessageBox.Show(this, "参保人或亲属手机应为11位纯数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtKINFOLKSMOBILE);
                return false;
            }

            // Bank name and account each follow the conditional rule, so both can be empty only
            // when isResume is true and neither field is marked not-null.
            if (cboDEPUTYBANK.SelectedIndex < 0)
            {
                if (!isResume || PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "DEPUTYBANK"))
                {
                    MessageBox.Show(this, "请选择委托代发银行名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboDEPUTYBANK.OpenCombo();
                    cboDEPUTYBANK.Focus();
                    return false;
                }
            }
            if (string.IsNullOrEmpty(txtDEPUTYBANKACCOUNT.Text.Trim()))
            {
                if (!isResume || PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "DEPUTYBANKACCOUNT"))
                {
                    MessageBox.Show(this, "请录入委托代发银行账号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtDEPUTYBANKACCOUNT.SelectAll();
                    txtDEPUTYBANKACCOUNT.Focus();
                    return false;
                }
            }

            // The exclusive-or is true when exactly one of the two is missing; for example, a bank
            // chosen with an empty account raises this alert.
            if (cboDEPUTYBANK.SelectedIndex < 0 ^ string.IsNullOrEmpty(txtDEPUTYBANKACCOUNT.Text.Trim()))
            {
                ControlCommon.Alert("委托代发银行和委托代发银行账号必须同时录入！", cboDEPUTYBANK);
                return false;
            }

            // Reached with both empty only when the rules above allowed it; answering No cancels,
            // Yes continues to the next check.
            if (cboDEPUTYBANK.SelectedIndex < 0 && string.IsNullOrEmpty(txtDEPUTYBANKACCOUNT.Text.Trim()))
            {
                if (MessageBox.Show(this, "该人员个人委托代发银行信息目前为空！是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
            }
            else
            {
                if (!DataVerify.IsPlusInteger(txtDEPUTYBANKACCOUNT.Text.Trim()))
                {
                    MessageBox.Show(this, "委托代发银行账号不能包含除数字外字符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtDEPUTYBANKACCOUNT);
                    return false;
                }

                if (DataVerify.IsHasFullCode(txtDEPUTYBANKACCOUNT.Text.Trim()))
                {
                    MessageBox.Show(this, "委托代发银行账号不能为全角数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtDEPUTYBANKACCOUNT);
                    return false;
                }
                // The account limit is 32, checked on trimmed text.
                if (DataVerify.StringLengthVerify(txtDEPUTYBANKACCOUNT.Text.Trim(), 32) == 1)
                {
                    MessageBox.Show(this, "委托代发银行账号不能超过32位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtDEPUTYBANKACCOUNT);
                    return false;
                }
            }


            //判断是否已经选择缴费原因在录入登记表的时候,必须知道此人是新增还是带核定
            if (cboIncreaseReason.SelectedIndex < 0)
            {
                // The increase reason is always required, because the record must be known as new
                // or pending approval.
                MessageBox.Show(this, "请选择个人缴费（含恢复）原因！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cboIncreaseReason.OpenCombo();
                cboIncreaseReason.Focus();
                return false;
            }
            // Hospital 1 follows the conditional rule; the checks after it force the hospitals to
            // be filled in order.
            if (cboHosp_1.SelectedIndex < 0)
            {
                if (!isResume || PsnBizLogicClass.IsResumeNotNullField(ClientCommon.Common.AppVersionInfo.App_info, "Hosp_1"))
                {
                    MessageBox.Show(this, "请选择本市定点医疗机构1！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboHosp_1.Focus();
                    return false;
                }
            }

            // A later hospital slot may not be set while the one before it is empty; for example,
            // hospital 3 chosen with hospital 2 empty asks for hospital 2.
            if (cboHosp_2.SelectedIndex >= 0 && cboHosp_1.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择本市定点医疗机构1！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboHosp_1.Focus();
                return false;
            }


            if (cboHosp_3.SelectedIndex >= 0 && cboHosp_2.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择本市定点医疗机构2！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboHosp_2.Focus();
                return false;
            }

            if (cboHosp_4.SelectedIndex >= 0 && cboHosp_3.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择本市定点医疗机构3！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboHosp_3.Focus();
                return false;
            }

            // A true result from HasDuplicateHospital ends validation with false, without a
            // message shown at this point.
            if (HasDuplicateHospital())
            {
                return false;
            }

            // Reached only after every check above has passed or the user confirmed the empty bank
            // details.
            return true;
        }
        #endregion
    }
}
