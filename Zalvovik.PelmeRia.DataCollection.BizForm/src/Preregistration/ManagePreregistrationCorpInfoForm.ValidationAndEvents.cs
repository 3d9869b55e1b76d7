/*
 * Checks the preregistration company form before it is accepted and keeps dependent fields in step
 * while the user edits. CheckData first runs the required-field check, then a fixed series of
 * format, date, consistency and length rules. It stops at the first failure, shows that message
 * against the offending control and returns false. The event handlers share the form's controls as
 * state. The company type drives account-name copying, the economic-type filter, label colours and
 * the social-insurance checkboxes. Bank, area, trade, licence and transfer-type selections copy or
 * clear values in related controls, and some of these decide which of CheckData's rules apply.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration
{
    public partial class ManagePreregistrationCorpInfoForm : Form
    {
        /// <summary>
        /// Returns true only when every rule passes. Rules run in a fixed order and the first
        /// failure ends the method, so a user correcting errors meets them one at a time in this
        /// sequence. Some later steps rely on earlier ones, such as converting a date only after
        /// VerifyInputDate accepted its text.
        /// </summary>
        private bool CheckData()
        {
            // CheckNotNull runs before any format rule, so empty required fields are reported
            // before malformed ones.
            if (!this.CheckNotNull())
            {
                return false;
            }

            // errMsg is reused as the out target of several verifiers and is then prefixed with
            // the field's label before display.
            string errMsg = string.Empty;

            #region 姓名校验

            //法人姓名
            if (DataVerify.VerifyNameLetter(txtDelegateName.Text, out errMsg))
            {
                // Here a true result from VerifyNameLetter counts as a failure, the opposite sense
                // to the other Verify calls in this method. The verifier's reason is appended to
                // the field label, e.g. “法定代表人或负责人姓名” followed by that reason.
                errMsg = "“法定代表人或负责人姓名”" + errMsg;
                ShowMessage(txtDelegateName, errMsg);
                return false;
            }
            //单位经办人
            if (DataVerify.VerifyNameLetter(txtFeeManager.Text, out errMsg))
            {
                errMsg = "“单位经办人（缴费业务）姓名”" + errMsg;
                ShowMessage(txtFeeManager, errMsg);
                return false;
            }
            #endregion

            // Only non-blank text is checked, and NumberVerify must return 0 to pass. The same
            // field is checked again further down with IsPlusInteger, so a value has to satisfy
            // both.
            if (!string.IsNullOrEmpty(txtIncoLicenseUsefulLife.Text.Trim()) &&
                DataVerify.NumberVerify(txtIncoLicenseUsefulLife.Text) != 0)
            {
                errMsg = "“有效期限”必须为数字，请输入正确的有效期限。";
                ShowMessage(txtIncoLicenseUsefulLife, errMsg);
                return false;
            }

            #region 单位基本信息-联系地址
            //邮政编码必须为6位
            if (txtZip.Text.Length != 6)
            {
                // Length is counted on the untrimmed text, so a blank zip (length 0) fails here.
                // The zip rules run in order: length, digits, then VerifyCorpZip on the trimmed
                // text.
                errMsg = "邮编必须为6位。";
                ShowMessage(txtZip, errMsg);
                return false;
            }
            //邮政编码必须为数字
            if (!DataVerify.IsPlusInteger(txtZip.Text))
            {
                errMsg = "“邮政编码”必须为数字，请输入正确的邮政编码。";
                ShowMessage(txtZip, errMsg);
                return false;
            }

            //校验邮政编码第一位不能是0，后5位不能全是0
            if (!DataVerify.VerifyCorpZip(txtZip.Text.Trim()))
            {
                errMsg = "“邮政编码”第一位不能是0，后5位不能全是0，请输入正确的邮政编码。";
                ShowMessage(txtZip, errMsg);
                return false;
            }
            #endregion

            #region 证件校验

            // sMessage collects the reason text that VerifyInputDate returns, which is spliced
            // into the shown message.
            string sMessage = string.Empty;
            string sRetIDCard = string.Empty;
            //工商登记证发证日期
            if (!txtIncoLicenceDate.ValueIsDbNull || !string.IsNullOrEmpty(txtIncoLicenceDate.Text))
            {
                // The block runs when either a value or any text is present. The text must be a
                // day-precision date between 1900-01-01 and 3000-01-01, as judged by
                // VerifyInputDate.
                if (!DataVerify.VerifyInputDate(txtIncoLicenceDate.Text, "1900-01-01", "3000-01-01", enumDateType.day, out sMessage))
                {
                    errMsg = "输入的“工商登记发照日期”不正确，" + sMessage + ",请重新输入。";
                    ShowMessage(txtIncoLicenceDate, errMsg);
                    return false;
                }

                // Conversion happens only after VerifyInputDate accepted the text. Comparing .Date
                // with DateTime.Today lets a date equal to today pass, while tomorrow fails.
                DateTime incoLicDate = Convert.ToDateTime(txtIncoLicenceDate.Text);
                if (incoLicDate.Date > DateTime.Today)
                {
                    errMsg = "输入的“发照日期”不能晚于当前日期。";
                    ShowMessage(txtIncoLicenceDate, errMsg);
                    return false;
                }
            }
            //有效期限输入框 为数值
            if (!string.IsNullOrEmpty(txtIncoLicenseUsefulLife.Text) && !DataVerify.IsPlusInteger(txtIncoLicenseUsefulLife.Text.Trim()))
            {
                errMsg = "输入的“工商登记证有效期限”不正确,请重新输入。";
                ShowMessage(txtIncoLicenseUsefulLife, errMsg);
                return false;
            }
            //批准成立日期
            if (!txtApproveDate.ValueIsDbNull || !string.IsNullOrEmpty(txtApproveDate.Text.Trim()))
            {
                if (!DataVerify.VerifyInputDate(txtApproveDate.Text, "1900-01-01", "3000-01-01", enumDateType.day, out sMessage))
                {
                    errMsg = "输入的“批准日期”不正确，" + sMessage + ",请重新输入。";
                    ShowMessage(txtApproveDate, errMsg);
                    return false;
                }

                // Same rule as the licence date: today passes and any later day fails.
                DateTime appDate = Convert.ToDateTime(txtApproveDate.Text);
                if (appDate.Date > DateTime.Today)
                {
                    errMsg = "输入的“批准日期”不能晚于当前日期。";
                    ShowMessage(txtApproveDate, errMsg);
                    return false;
                }
            }
            //添加“法定代表人或负责人”的证件校验
            if (txtDelegateIDNo.Text.Trim().Length > 0)
            {
                //法定代表人或负责人证件身份证
                if (cboDelegateZJLX.SelectedValue.ToString() == EnumHelper.GetEnumValueToString(PSN_ZJLX.IDCARD))
                {
                    // Only the ID-card document type gets full number validation. Any other type
                    // is only limited to 40 characters of trimmed text, and a blank number skips
                    // both checks.
                    if (!DataVerify.VerifyIdCardNo(txtDelegateIDNo.Text, out sRetIDCard, out sMessage))
                    {
                        errMsg = "“法定代表人或负责人”的证件号码非法，" + sMessage + "请重新输入。";
                        ShowMessage(txtDelegateIDNo, errMsg);
                        return false;
                    }
                }
                else if (txtDelegateIDNo.Text.Trim().Length > 40)
                {
                    errMsg = "“法定代表人或负责人”的证件号码不能超过40位，请重新输入。";
                    ShowMessage(txtDelegateIDNo, errMsg);
                    return false;
                }
            }
            #endregion

            //单位基本信息-单位电子邮件
            if (txtEmail.Text.Trim().Length > 0 && !DataVerify.VerifyEmail(txtEmail.Text.Trim()))
            {
                errMsg = "“电子邮件”格式不正确。";
                ShowMessage(txtEmail, errMsg);
                return false;
            }
            //单位基本信息-单位办公地址
            if (!DataVerify.VerifyAddr(txtAddress.Text.Trim()))
            {
                // VerifyAddr is applied to the office address whether or not it is blank, whereas
                // the registered address further down is checked only when non-empty.
                errMsg = "“单位办公地址”第一位不能是数字且不能少于6个汉字，请重新输入。";
                ShowMessage(txtAddress, errMsg);
                return false;
            }
            //单位基本信息-单位电话
            if (!DataVerify.VerifyTelephone(txtCorpTel.Text.Trim(), out errMsg))
            {
                errMsg = string.Format("“单位电话”{0}", errMsg);
                ShowMessage(txtCorpTel, errMsg);
                return false;
            }

            //检验批准成立信息 
            if (!string.IsNullOrEmpty(txtApproveCorp.Text.Trim()))
            {
                // Approval details are all-or-none. With an approving unit entered, both the file
                // number and the approval date must be present.
                if (string.IsNullOrEmpty(txtApproveFileNo.Text.Trim()) || txtApproveDate.ValueIsDbNull || string.IsNullOrEmpty(txtApproveDate.Text.Trim()))
                {
                    errMsg = "批准成立信息(批准单位、批准日期、批准文号) 若录入则须三项全部都录!";
                    ShowMessage(txtApproveCorp, errMsg);
                    return false;
                }
            }
            else
            {
                // With no approving unit, entering either a file number or a date fails. In both
                // branches the message is anchored on the approving-unit box.
                if (!string.IsNullOrEmpty(txtApproveFileNo.Text.Trim()) || !txtApproveDate.ValueIsDbNull)
                {
                    errMsg = "批准成立信息(批准单位、批准日期、批准文号) 若录入则须三项全部都录!";
                    ShowMessage(txtApproveCorp, errMsg);
                    return false;
                }
            }
            //法定代表人或负责人手机
            if (!DataVerify.VerifyCellPhoneNo(txtDelegateCellphone.Text, out errMsg))
            {
                // The delegate's mobile is verified even when blank, unlike the fee manager's
                // mobile below, which is checked only when filled in.
                errMsg = "“法定代表人或负责人手机”" + errMsg;
                ShowMessage(txtDelegateCellphone, errMsg);
                return false;
            }
            //单位经办人(缴费业务)电话
            if (!DataVerify.VerifyTelephone(txtFeeManagerTel.Text.Trim(), out errMsg))
            {
                // The fee manager's phone is always verified, while the pay manager's phone
                // further down is skipped when blank.
                errMsg = string.Format("“单位经办人（缴费业务）电话”{0}", errMsg);
                ShowMessage(txtFeeManagerTel, errMsg);
                return false;
            }
            //单位经办人(缴费业务)手机
            if (!string.IsNullOrEmpty(txtFeeManagerCellphone.Text.Trim()) &&
                  !DataVerify.VerifyCellPhoneNo(txtFeeManagerCellphone.Text, out errMsg))
            {
                errMsg = "“单位经办人（缴费业务）手机”" + errMsg;
                ShowMessage(txtFeeManagerCellphone, errMsg);
                return false;
            }

            //缴费户开户帐号必须为字母或数字
            if (!DataVerify.VerifyStringAscII(txtFeeBankAccount.Text))
            {
                // A false result from VerifyStringAscII is reported to the user as the account
                // number containing Chinese characters. The pay account gets the same test further
                // down.
                errMsg = "“缴费户开户帐号”不能含有中文，请重新输入。";
                ShowMessage(txtFeeBankAccount, errMsg);
                return false;
            }

            //统一社会信用代码（组织机构代码）必须是8位或者18位连续输入的大写字母和数字
            if (!DataVerify.VerifyUniOrgCode(txtOrgCode.Text))
            {
                errMsg = "“统一社会信用代码（组织机构代码）”必须是8位或者18位连续输入的大写字母和数字，请重新输入。";
                ShowMessage(txtOrgCode, errMsg);
                return false;
            }

            //单位工商注册地址
            if (!string.IsNullOrEmpty(txtIncoRegAddr.Text) && !DataVerify.VerifyAddr(txtIncoRegAddr.Text.Trim()))
            {
                errMsg = "“工商注册地址”不能少于6个汉字，请重新输入。";
                ShowMessage(txtIncoRegAddr, errMsg);
                return false;
            }


            //单位简称 16字
            if (DataVerify.StringLengthVerify(txtShortName.Text.Trim(), 16) == 1)
            {
                // StringLengthVerify returning 1 marks the short name as over the limit of 16. The
                // same field is checked again later against a GetStringLength limit of 20.
                errMsg = "“单位简称 ”超长，请重新输入。";
                ShowMessage(txtShortName, errMsg);
                return false;
            }

            //支出户开户帐号校验
            if (!DataVerify.VerifyStringAscII(txtPayBankAccount.Text))
            {
                errMsg = "“支出户开户帐号”不能含有中文，请重新输入。";
                ShowMessage(txtPayBankAccount, errMsg);
                return false;
            }

            //检查表字段的长度是否超长

            //单位信息
            if (DataVerify.GetStringLength(txtAddress.Text) > 200)
            {
                // From here on, each field's GetStringLength is compared with a fixed maximum. For
                // example, an office address measuring 201 fails against 200, while 200 passes.
                errMsg = "“单位办公地址”超长，请重新输入。";
                ShowMessage(txtAddress, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtCorpName.Text) > 100)
            {
                errMsg = "“缴费单位名称”超长，请重新输入。";
                ShowMessage(txtCorpName, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtIncoLicenseNo.Text) > 20)
            {
                errMsg = "“执照号码”超长，请重新输入。";
                ShowMessage(txtIncoLicenseNo, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtApproveCorp.Text) > 50)
            {
                errMsg = "“批准单位”超长，请重新输入。";
                ShowMessage(txtApproveCorp, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtApproveFileNo.Text) > 20)
            {
                errMsg = "“批准文号”超长，请重新输入。";
                ShowMessage(txtApproveFileNo, errMsg);
                return false;
            }

            if (DataVerify.GetStringLength(txtDelegateName.Text) > 100)
            {
                errMsg = "“法定代表人或负责人姓名”超长，请重新输入。";
                ShowMessage(txtDelegateName, errMsg);
                return false;
            }

            //座机号码
            if (!DataVerify.VerifyTelephone(txtDelegateTel.Text.Trim(), out errMsg))
            {
                // The delegate's landline goes through VerifyTelephone even when blank, with the
                // verifier's reason appended to the field label.
                errMsg = string.Format("“法定代表人或负责人电话”{0}", errMsg);
                ShowMessage(txtDelegateTel, errMsg);
                return false;
            }

            if (DataVerify.GetStringLength(txtFeeManager.Text) > 50)
            {
                errMsg = "“单位经办人（缴费业务）姓名”超长，请重新输入。";
                ShowMessage(txtFeeManager, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtFeeManagerDept.Text) > 50)
            {
                errMsg = "“单位经办人（缴费业务）所在部门”超长，请重新输入。";
                ShowMessage(txtFeeManagerDept, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtSuperior.Text) > 50)
            {
                errMsg = "“主管部门或总机构”超长，请重新输入。";
                ShowMessage(txtSuperior, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtFeeBankAccName.Text) > 100)
            {
                errMsg = "“缴费户开户全称”超长，请重新输入。";
                ShowMessage(txtFeeBankAccName, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtFeeBankAccount.Text) > 30)
            {
                errMsg = "“缴费户开户帐号”超长，请重新输入。";
                ShowMessage(txtFeeBankAccount, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtOrgCode.Text) > 18)
            {
                errMsg = "“组织机构代码”超长，请重新输入。";
                ShowMessage(txtOrgCode, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtIncoRegAddr.Text) > 300)
            {
                errMsg = "“工商注册地址”超长，请重新输入。";
                ShowMessage(txtIncoRegAddr, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtShortName.Text) > 20)
            {
                errMsg = "“单位简称”超长，请重新输入。";
                ShowMessage(txtShortName, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtFax.Text) > 20)
            {
                errMsg = "“单位传真”超长，请重新输入。";
                ShowMessage(txtFax, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtEmail.Text) > 60)
            {
                errMsg = "“单位电子邮件”超长，请重新输入。";
                ShowMessage(txtEmail, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtURL.Text) > 50)
            {
                errMsg = "“单位网址”超长，请重新输入。";
                ShowMessage(txtURL, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtPayBankAccName.Text) > 100)
            {
                errMsg = "“支出户开户全称”超长，请重新输入。";
                ShowMessage(txtPayBankAccName, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtPayBankAccount.Text) > 30)
            {
                errMsg = "“支出户开户帐号”超长，请重新输入。";
                ShowMessage(txtPayBankAccount, errMsg);
                return false;
            }

            //单位经办人(支付业务)姓名
            if (DataVerify.VerifyNameLetter(txtPayManager.Text, out errMsg))
            {
                // Same inverted sense as the other name checks: true from VerifyNameLetter means
                // the pay manager's name is rejected.
                errMsg = "“单位经办人（支付业务）姓名”" + errMsg;
                ShowMessage(txtPayManager, errMsg);
                return false;
            }

            //单位经办人(支付业务)电话
            if (txtPayManagerTel.Text.Trim() != "" && !DataVerify.VerifyTelephone(txtPayManagerTel.Text.Trim(), out errMsg))
            {
                // The pay manager's phone is optional: an empty trimmed value skips
                // VerifyTelephone entirely.
                errMsg = string.Format("“单位经办人（支付业务）电话”{0}", errMsg);
                ShowMessage(txtPayManagerTel, errMsg);
                return false;
            }

            if (DataVerify.GetStringLength(txtPayManager.Text) > 50)
            {
                errMsg = "“单位经办人（支付业务）姓名”超长，请重新输入。";
                ShowMessage(txtPayManager, errMsg);
                return false;
            }
            if (DataVerify.GetStringLength(txtPayManagerDept.Text) > 50)
            {
                errMsg = "“单位经办人（支付业务）所在部门”超长，请重新输入。";
                ShowMessage(txtPayManagerDept, errMsg);
                return false;
            }

            #region 征地信息项：农转非类别和批准征地日期必须一起录入，如果农转非类别有了信息，必须录入批准征地日期
            // The land-approval date becomes required only when the medical box is ticked and a
            // transfer type is chosen. This failure calls ControlCommon.Alert directly, the same
            // call that ShowMessage makes.
            if (this.chboMedical.Checked && cboTranstype.SelectedIndex > -1)
            {
                if (this.txtConfDate.ValueIsDbNull || this.txtConfDate.ValueIsDbNull || string.IsNullOrEmpty(this.txtConfDate.Text))
                {
                    Control ctl = this.txtConfDate;
                    ClientCommon.FormCommon.ControlCommon.Alert("“农转非类别”不为空时，“依法批准征地日期”不可为空!", ctl);
                    return false;
                }
            }

            // Any non-null date is validated regardless of the checkboxes, using the same range
            // and not-after-today rule as the other dates.
            if (!this.txtConfDate.ValueIsDbNull)
            {
                if (!DataVerify.VerifyInputDate(this.txtConfDate.Text, "1900-01-01", "3000-01-01", enumDateType.day, out sMessage))
                {
                    errMsg = "输入的“依法批准征地日期”不正确，" + sMessage + ",请重新输入。";
                    ShowMessage(this.txtConfDate, errMsg);
                    return false;
                }
                DateTime conferenceDate = Convert.ToDateTime(this.txtConfDate.Text);
                if (conferenceDate.Date > DateTime.Today)
                {
                    errMsg = "输入的“依法批准征地日期”不能晚于当前时间,请重新输入。";
                    ShowMessage(this.txtConfDate, errMsg);
                    return false;
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 显示提示消息信息
        /// </summary>
        /// <param name="c"></param>
        /// <param name="message"></param>
        private void ShowMessage(Control c, string message)
        {
            // Every rule failure in CheckData except the land-approval requirement is reported
            // through here, handing the text and the control to ControlCommon.Alert.
            ControlCommon.Alert(message, c);
        }


        /// <summary>
        /// 显示提示消息信息
        /// </summary>
        /// <param name="c">控件</param>
        /// <param name="controlDisplayText">控件显示的文本</param>
        private void ShowMessageNotNull(Control c, string controlDisplayText)
        {
            // Builds the required-field text by wrapping the display name in Chinese quotes, e.g.
            // 单位名称 gives “单位名称”不能为空！.
            string msg = "不能为空！";
            ShowMessage(c, string.Format("“{0}”{1}", controlDisplayText, msg));
        }

        /// <summary>
        /// 开户银行，存取方式[银行号，银行名称]
        /// </summary>
        private void cboFeeBank_SelectedValueChanged(object sender, EventArgs e)
        {
            // txtFeeBank holds the selected value as text and is emptied when the combo has no
            // selection, so the two stay consistent.
            if (cboFeeBank.SelectedIndex > -1)
            {
                txtFeeBank.Text = cboFeeBank.SelectedValue.ToString();
            }
            else
            {
                txtFeeBank.Text = string.Empty;
            }
        }

        /// <summary>
        /// 支出户开户银行，存取方式[银行号，银行名称]
        /// </summary>
        private void cboPayBank_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same pairing for the pay bank: the selected value goes to txtPayBank, and no
            // selection empties it.
            if (cboPayBank.SelectedIndex > -1)
            {
                txtPayBank.Text = cboPayBank.SelectedValue.ToString();
            }
            else
            {
                txtPayBank.Text = string.Empty;
            }
        }

        private void cboCorpType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboCorpType.SelectedIndex > -1)
            {
                // The selected value must be the name or numeric value of a CorpTypeEnum member,
                // since Enum.Parse throws ArgumentException otherwise.
                CorpTypeEnum corpType = (CorpTypeEnum)Enum.Parse(typeof(CorpTypeEnum), this.cboCorpType.SelectedValue.ToString());

                if (corpType == CorpTypeEnum.QY)
                {
                    // Changing the fee account name raises txtFeeBankAccName_TextChanged, which
                    // also copies it to the pay account name and applies its read-only rule. The
                    // explicit copy and ReadOnly here lead to the same result.
                    this.txtFeeBankAccName.Text = txtCorpName.Text;
                    this.txtPayBankAccName.Text = this.txtFeeBankAccName.Text;
                    this.txtPayBankAccName.ReadOnly = true;
                    // Enterprises (10) and rural cooperative organisations (11) may pick any economic type
                    // except code 999. Every other company type is limited to code 999 alone.
                    ControlCommon.ChangeComboBoxRowFilter(this.cboEcoType, EcoTypeRowFilter + " AND CODE <> '999'", false);

                    // The four licence labels end in the common colour for every company type.
                    // This also replaces any must-input colour that
                    // cboIncoLicenseType_SelectedValueChanged set, so whichever handler ran last
                    // decides them.
                    this.lblIncoRegAddr.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.lblIncoLicenceDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.lblIncoLicenseNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.lblIncoLicenseType.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                }
                else
                {
                    if (corpType == CorpTypeEnum.NCZYHZZZ)
                    {
                        this.txtFeeBankAccName.Text = txtCorpName.Text;
                        this.txtPayBankAccName.Text = this.txtFeeBankAccName.Text;
                        this.txtPayBankAccName.ReadOnly = true;
                        ControlCommon.ChangeComboBoxRowFilter(this.cboEcoType, EcoTypeRowFilter + " AND CODE <> '999'", false);
                    }
                    else
                    {
                        // Every type other than the two above is filtered to economic code 999
                        // only, and both account names become editable.
                        ControlCommon.ChangeComboBoxRowFilter(this.cboEcoType, EcoTypeRowFilter + " AND CODE = '999'", false);
                        this.txtPayBankAccName.ReadOnly = false;
                        this.txtFeeBankAccName.ReadOnly = false;
                    }
                    this.lblIncoRegAddr.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.lblIncoLicenceDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.lblIncoLicenseNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.lblIncoLicenseType.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                }

                // Fee bank labels always use the common colour. Only the pay bank labels switch,
                // to must-input for every type except SY.
                if (corpType == CorpTypeEnum.SY)
                {
                    //可选
                    this.lblFeeBank.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.lblFeeBankCode.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.lblFeeBankName.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;

                    this.lblPayBank.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.lblPayBankCode.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.lblPayBankName.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                }
                else
                {
                    //支出户必须
                    this.lblFeeBank.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.lblFeeBankCode.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    this.lblFeeBankName.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;

                    this.lblPayBank.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    this.lblPayBankCode.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    this.lblPayBankName.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                }



                //单位类型改变，社会保险信息也跟着改变
                SSInfoByCorpTypeLogicCommon ssInfoByCorpType =
                    new SSInfoByCorpTypeLogicCommon(this.cboCorpType.SelectedValue.ToString(), this.cboBelong.SelectedValue == null ? "" : this.cboBelong.SelectedValue.ToString());
                // The social-insurance logic is built from the company type and the belonging
                // unit, with an empty string standing for no belonging selection. Its flags are
                // then applied to the checkboxes.
                this.SetSSInfoWithCorpType(ssInfoByCorpType);
            }
        }

        private void SetSSInfoWithCorpType(SSInfoByCorpTypeLogicCommon ssInfoByCorpType)
        {
            // Enabled states are set before checked states. The medical box's checked state also
            // decides whether CheckData requires the land-approval date.
            this.chboCompo.Enabled = ssInfoByCorpType.GongShangEnabled;
            this.chboEndowment.Enabled = ssInfoByCorpType.YangLaoEnabled;
            this.chboMedical.Enabled = ssInfoByCorpType.YiLiaoEnabled;
            this.chboUnemployment.Enabled = ssInfoByCorpType.ShiYeEnabled;

            this.chboMedical.Checked = ssInfoByCorpType.YiLiao;
            this.chboCompo.Checked = ssInfoByCorpType.GongShang;
            this.chboEndowment.Checked = ssInfoByCorpType.YangLao;
            this.chboUnemployment.Checked = ssInfoByCorpType.ShiYe;
        }

        /// <summary>
        /// 缴纳社会保险费地区改变时触发此事件
        /// </summary>
        private void Area_SelectedValueChanged(object sender, EventArgs e)
        {
            // The value is read from whichever combo raised the event. A null value clears the fee
            // area, pay area and district selections and stops there.
            var c = (sender as C1Combo).SelectedValue;
            if (c == null)
            {
                ControlCommon.ClearIndex(cboFeeArea);
                ControlCommon.ClearIndex(cboPayArea);
                ControlCommon.ClearIndex(this.cboDistrict);
                return;
            }
            // Each target is assigned only when it has no selection or holds a different value, so
            // combos already showing the value are left as they are. The fee belonging department
            // receives the same value, so all these combos must share keys with the source.
            if (cboFeeArea.SelectedIndex <= -1 || !cboFeeArea.SelectedValue.Equals(c))
            {
                cboFeeArea.SelectedValue = c;
            }
            if (cboPayArea.SelectedIndex <= -1 || !cboPayArea.SelectedValue.Equals(c))
            {
                cboPayArea.SelectedValue = c;
            }
            if (cboFeeBelongDept.SelectedIndex <= -1 || !cboFeeBelongDept.SelectedValue.Equals(c))
            {
                cboFeeBelongDept.SelectedValue = c;
            }
        }

        /// <summary>
        /// 农转非类别
        /// </summary>
        private void cboTranstype_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (cboTranstype.SelectedIndex >= 0)
            {
                // Choosing a transfer type makes the land-approval date required and editable.
                // Clearing it resets the date to DBNull, so CheckData's non-null date checks have
                // nothing to validate.
                lblConfDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.txtConfDate.Enabled = true;
                this.txtConfDate.BackColor = CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
            }
            else
            {
                lblConfDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.txtConfDate.Value = DBNull.Value;
                this.txtConfDate.Enabled = false;
                this.txtConfDate.BackColor = System.Drawing.SystemColors.Info;
            }
        }

        /// <summary>
        /// 单位所属行业改变时，同步行业风险类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboTradeCode_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboTradeCode.SelectedValue != null)
            {
                // The rate combo is selected by the very value chosen in the trade combo, so both
                // lists need matching keys for the rate to follow. A null trade clears the rate.
                cboTradeRate.SelectedValue = cboTradeCode.SelectedValue;
            }
            else
            {
                ControlCommon.ClearCombo(cboTradeRate);
            }
        }

        #region 支持对公开户银行，存取方式的关键字检索
        private void cboPayBank_KeyUp(object sender, KeyEventArgs e)
        {
            // Typed text is matched against both the CODE and NAME columns of the combo's rows.
            C1Extension.MatchCboByTextOnKeyUp(cboPayBank, e, "CODE,NAME");
        }

        /// <summary>
        /// 缴费户开户银行，存取方式的关键字检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFeeBank_KeyUp(object sender, KeyEventArgs e)
        {
            // Same CODE and NAME matching for the fee bank combo.
            C1Extension.MatchCboByTextOnKeyUp(cboFeeBank, e, "CODE,NAME");
        }
        #endregion

        private void cboIncoLicenseType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboIncoLicenseType.SelectedIndex > -1)
            {
                // A chosen licence type unlocks the licence number and issue date and marks all
                // three as must-input. Clearing it locks both boxes and empties them, so stale
                // values do not reach CheckData's licence-date checks.
                this.lblIncoLicenseType.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;

                this.txtIncoLicenseNo.ReadOnly = false;
                this.lblIncoLicenseNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;

                this.txtIncoLicenceDate.ReadOnly = false;
                this.lblIncoLicenceDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }
            else
            {
                this.lblIncoLicenseType.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;

                this.txtIncoLicenseNo.ReadOnly = true;
                this.txtIncoLicenseNo.Text = string.Empty;
                this.lblIncoLicenseNo.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;

                this.txtIncoLicenceDate.ReadOnly = true;
                this.txtIncoLicenceDate.Value = null;
                this.lblIncoLicenceDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            }
        }

        /// <summary>
        /// 缴费帐户名称
        /// </summary>
        private void txtFeeBankAccName_TextChanged(object sender, EventArgs e)
        {
            // The pay account name mirrors the fee account name on every change, even before a
            // company type is chosen. The read-only rule below applies only once a type is
            // selected.
            this.txtPayBankAccName.Text = this.txtFeeBankAccName.Text;

            //首先判断是否指定单位的帐户数据
            if (this.cboCorpType.SelectedIndex < 0)
            {
                return;
            }

            // Parsed the same way as in cboCorpType_SelectedValueChanged, so the selected value
            // must name a CorpTypeEnum member.
            CorpTypeEnum corpType = (CorpTypeEnum)Enum.Parse(typeof(CorpTypeEnum), this.cboCorpType.SelectedValue.ToString());

            // For enterprises (10) and rural cooperative organisations (11), the pay account name is locked while a fee
            // account name exists. It becomes editable again only when the fee name is blank.
            if (corpType == CorpTypeEnum.QY || corpType == CorpTypeEnum.NCZYHZZZ)
            {
                if (string.IsNullOrEmpty(this.txtFeeBankAccName.Text.Trim()))
                {
                    this.txtPayBankAccName.ReadOnly = false;
                }
                else
                {
                    this.txtPayBankAccName.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// 单位名称
        /// </summary>
        private void txtCorpName_TextChanged(object sender, EventArgs e)
        {

            //缴费帐户名称与单位名称相同，支出账户名称与缴费账户名称相同
            if (this.txtFeeBankAccName.Enabled == true)
            {
                //去空
                this.txtCorpName.Text = DataConvert.RemoveSpaceFromString(this.txtCorpName.Text);
                // This runs only while the fee account name box is enabled. Spaces are first
                // stripped from the company name, which is then copied to the fee name. That copy
                // raises the fee name's own TextChanged handler, which copies it once more to the
                // pay name.
                this.txtFeeBankAccName.Text = this.txtCorpName.Text;
                this.txtPayBankAccName.Text = this.txtFeeBankAccName.Text;
            }
        }
    }
}
