/*
 * Validates the company information form and returns true only when every required entry is
 * present and consistent; it reads the controls and changes nothing but the screen. The checks
 * form one chain that stops at the first failure. First come the plain text fields and combos on
 * the first registration tab, then the classification combos on the second tab, then name-format
 * checks through DataVerify. After those come bank-account rules that depend on the selected
 * company type, the medical fields when medical insurance is ticked, and the public-medical
 * subsidy fields and headcount arithmetic. The company-type index check must run before any rule
 * that reads cboCorpType.SelectedValue, and the subsidy-flag index check must run before that
 * flag's value is read. Every failure follows the same steps: it shows a modal message, selects
 * the tab that holds the field, moves the cursor there where it can, and returns false.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using C1.Win.C1Input;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary>
    /// 单位信息采集窗体
    /// </summary>
    public partial class InputCorpInfoForm : Form
    {
        /// <summary>
        /// 检查表单控件值是否都不为空的方法，如果为空，弹出提示
        /// </summary>
        /// <returns>
        /// true: 表示通过验证
        /// flase: 表示检查未通过
        /// </returns>
        private bool CheckNotNull()
        {
            // Checks run in a fixed order and stop at the first failure. Each failure shows a
            // message, switches to the tab holding the field, focuses it where it can, and returns
            // false. Reordering the checks changes which error the user sees first.
            string warningMsg;
            // Trim means whitespace-only input such as "   " fails the same way as an empty box.
            // The Trim().Length == 0 test is reused for the plain text fields below.
            if (this.txtSSN.Text.Trim().Length == 0)
            {
                // warningMsg is reassigned before every message box. The name checks later also
                // use it as their out target, so no earlier value survives into those messages.
                warningMsg = "“社会保险登记号”不可为空。";
                // MessageBox.Show is modal and returns only after the user closes it, so the tab
                // switch and focus below happen once the dialog is gone.
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A control can take focus only while it is visible, so the tab holding the field
                // is selected before Focus is called.
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtSSN.Focus();
                // Returning at once means each call reports only one missing field. The user fixes
                // it and submits again to see the next one.
                return false;
            }

            if (this.txtCorpName.Text.Trim().Length == 0)
            {
                warningMsg = "“单位名称”不可为空。";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtCorpName.Focus();
                return false;
            }

            if (this.txtShortName.Text.Trim().Length == 0)
            {
                warningMsg = "“单位简称”不可为空";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtShortName.Focus();
                return false;
            }

            // Phone numbers are only tested for presence. No format or length rule is applied to
            // them in this method.
            if (this.txtCorpTel.Text.Trim().Length == 0)
            {
                warningMsg = "“单位电话”不可为空。";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtCorpTel.Focus();
                return false;
            }

            if (this.txtAddress.Text.Trim().Length == 0)
            {
                warningMsg = "“单位办公地址”不可为空。";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtAddress.Focus();
                return false;
            }

            // The postcode is likewise only tested for presence, not for digits or length.
            if (this.txtZip.Text.Trim().Length == 0)
            {
                warningMsg = "“单位邮编”不可为空。";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtZip.Focus();
                return false;
            }

            if (this.txtDelegateName.Text.Trim().Length == 0)
            {
                // The first registration tab ends with the legal representative's name, phone, ID
                // type and ID number, checked in that order.
                warningMsg = "“法定代表人或负责人姓名”不可为空";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtDelegateName.Focus();
                return false;
            }

            if (this.txtDelegateTel.Text.Trim().Length == 0)
            {
                warningMsg = "“法定代表人或负责人电话”不可为空";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtDelegateTel.Focus();
                return false;
            }

            // The card-type combo is tested by SelectedIndex, so an empty item list fails here in
            // the same way as an unselected list.
            if (cboDelegateCardType.SelectedIndex == -1)
            {
                warningMsg = "“法定代表人或负责人证件类型”不可为空";
                MessageBox.Show(warningMsg, "提示",
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.cboDelegateCardType.Focus();
                return false;
            }

            // The same rule as the other text fields: whitespace-only text counts as empty.
            if (txtDelegateIDNo.Text.Trim() == "")
            {
                warningMsg = "“法定代表人或负责人证件号码”不可为空";
                MessageBox.Show(warningMsg, "提示",
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtDelegateIDNo.Focus();
                return false;
            }

            // The three fee-manager fields are checked in label order: name, department, then
            // phone.
            if (this.txtFeeManager.Text.Trim().Length == 0)
            {
                warningMsg = "“单位经办人（缴费业务）姓名”不可为空";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtFeeManager.Focus();
                return false;
            }

            if (this.txtFeeManagerDept.Text.Trim().Length == 0)
            {
                warningMsg = "“单位经办人（缴费业务）所在部门”不可为空";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtFeeManagerDept.Focus();
                return false;
            }

            if (this.txtFeeManagerTel.Text.Trim().Length == 0)
            {
                warningMsg = "“单位经办人（缴费业务）电话”不可为空";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtFeeManagerTel.Focus();
                return false;
            }

            // The checks below read cboCorpType.SelectedValue without a null check. They rely on
            // this index check having stopped the method when nothing is selected.
            if (this.cboCorpType.SelectedIndex < 0)
            {
                warningMsg = "“单位类型”不可为空";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Classification and bank fields live on the second registration tab, so focus
                // moves there rather than to tabPageSheetReg.
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.cboCorpType.Focus();
                return false;
            }

            // Each remaining classification combo must have an item chosen before the name-format
            // checks run, because those checks come after the whole group.
            if (this.cboBelong.SelectedIndex < 0)
            {
                warningMsg = "“隶属关系”不可为空";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.cboBelong.Focus();
                return false;
            }

            // A selected item whose text looks blank still passes, because only the index is
            // tested for these combos.
            if (this.cboEcoType.SelectedIndex < 0)
            {
                warningMsg = "经济类型不可为空";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.cboEcoType.Focus();
                return false;
            }

            if (this.cboDelegateCorpType.SelectedIndex < 0)
            {
                warningMsg = "单位类别不可为空 ";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.cboDelegateCorpType.Focus();
                return false;
            }

            if (this.cboTradeCode.SelectedIndex < 0)
            {
                warningMsg = "行业代码不可为空 ";
                MessageBox.Show(warningMsg, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.cboTradeCode.Focus();
                return false;
            }

            #region 验证“法定代表人或负责人姓名”

            // VerifyNameLetter runs only after the earlier empty check has passed for this field,
            // so it never receives a blank or whitespace-only name from this method.
            bool blnResult = DataVerify.VerifyNameLetter(txtDelegateName.Text, out warningMsg);
            // A true result from VerifyNameLetter is treated as a failed name check. warningMsg
            // carries the reason, which is appended to the field label.
            if (blnResult)
            {
                // This overload passes the form as the owner window. The message is the quoted
                // label followed directly by whatever reason VerifyNameLetter put in warningMsg.
                MessageBox.Show(this, "“法定代表人或负责人姓名”" + warningMsg , "提示",
                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtDelegateName.Focus();
                return false;
            }

            #endregion

            #region 验证“单位经办人（缴费业务）姓名”

            // The fee-manager name passes through the same letter check, and its earlier empty
            // check has already guaranteed the name is not blank.
            blnResult = DataVerify.VerifyNameLetter(txtFeeManager.Text, out warningMsg);
            if (blnResult)
            {
                MessageBox.Show(this, "“单位经办人（缴费业务）姓名”" + warningMsg, "提示",
                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtFeeManager.Focus();
                return false;
            }

            #endregion

            // The three fee-account fields are all-or-none. Filling any one of them makes the
            // other two required. The bank is a combo, so it is tested by index rather than by
            // text.
            if ((cboFeeBank.SelectedIndex >= 0 || !string.IsNullOrEmpty(txtFeeBankAccName.Text)
                || !string.IsNullOrEmpty(txtFeeBankAccount.Text)))
            {
                // Example: only an account number is typed, so the group is triggered, the bank
                // index is -1, and this message appears. The three parts are then checked in
                // order: bank, account name, account number.
                if (cboFeeBank.SelectedIndex < 0)
                {
                    warningMsg = "“缴费户开户银行行号”、“缴费户开户全称”、“缴费户开户帐号”应该都为空或者都不为空。“缴费户开户银行行号”不可为空";
                    MessageBox.Show(warningMsg, "提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                    this.cboFeeBank.Focus();
                    return false;
                }
                // The group trigger tests the raw text with IsNullOrEmpty, while this test trims.
                // So "  " in the name box triggers the group, then fails here, and all three parts
                // are demanded.
                if (txtFeeBankAccName.Text.Trim().Length == 0)
                {
                    warningMsg = "“缴费户开户银行行号”、“缴费户开户全称”、“缴费户开户帐号”应该都为空或者都不为空。“缴费户开户全称”不可为空";
                    MessageBox.Show(warningMsg, "提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                    this.txtFeeBankAccName.Focus();
                    return false;
                }
                if (txtFeeBankAccount.Text.Trim().Length == 0)
                {
                    warningMsg = "“缴费户开户银行行号”、“缴费户开户全称”、“缴费户开户帐号”应该都为空或者都不为空。“缴费户开户帐号”不可为空";
                    MessageBox.Show(warningMsg, "提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                    this.txtFeeBankAccount.Focus();
                    return false;
                }
            }
            // 单位类别不为60城镇个体工商户时
            if (!this.cboCorpType.SelectedValue.Equals("60"))
            {
                // Type "60" skips the payout-account checks. Every other type must give bank,
                // account name and account number.
                if (cboPayBank.SelectedIndex < 0)
                {
                    // Unlike the fee-account group, the payout bank, account name and account
                    // number have no all-or-none trigger. For every company type except "60" all
                    // three are required.
                    warningMsg = "“支出户开户银行行号”不可为空";
                    MessageBox.Show(warningMsg, "提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                    this.cboPayBank.Focus();
                    return false;
                }
                // The payout account name and number use the trimmed-text rule, so whitespace-only
                // input fails here.
                if (this.txtPayBankAccName.Text.Trim().Length == 0)
                {
                    warningMsg = "“支出户开户全称”不可为空";
                    MessageBox.Show(warningMsg, "提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                    this.txtPayBankAccName.Focus();
                    return false;
                }
                if (this.txtPayBankAccount.Text.Trim().Length == 0)
                {
                    warningMsg = "“支出户开户帐号”不可为空";
                    MessageBox.Show(warningMsg, "提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                    this.txtPayBankAccount.Focus();
                    return false;
                }
            }
            //单位类别为：11、60、10时，增加：工商注册地址、发照日期不可为空
            if (this.cboCorpType.SelectedValue.ToString().Equals("10") || this.cboCorpType.SelectedValue.ToString().Equals("11")
                    || this.cboCorpType.SelectedValue.ToString().Equals("60"))
            {
                // The registered address and licence date are required only for types "10", "11"
                // and "60".
                if (this.txtIncoRegAddr.Text.Trim().Length == 0)
                {
                    // Type "60" is both exempt from the payout accounts and bound by this rule. So
                    // type "60" with empty payout fields, but a filled address and licence date,
                    // passes both blocks.
                    warningMsg = "单位类别为“企业/农民专业合作社/城镇个体工商户”时，工商注册地址不可为空 ";
                    MessageBox.Show(warningMsg, "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg;
                    this.txtIncoRegAddr.Focus();
                    return false;
                }
                // The licence date is judged only by its trimmed display text. This check does not
                // test whether the text parses as a date.
                if (string.IsNullOrEmpty(this.txtIncoLicenceDate.Text.Trim()))
                {
                    warningMsg = "单位类别为“企业/农民专业合作社/城镇个体工商户”时，发照日期不可为空 ";
                    MessageBox.Show(warningMsg, "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Both registration fields sit on the first tab, so this rule returns there,
                    // even though the company type that triggered it is chosen on the second tab.
                    this.tabInfor.SelectedTab = this.tabPageSheetReg;
                    this.txtIncoLicenceDate.Focus();
                    return false;
                }
            }

            // The null test guards ToString. This runs before the medical section checks that a
            // fee type is chosen, so an unset fee type simply skips this rule here. Fee type "1"
            // needs the superior company's registration number.
            if ((this.cboFeeType.SelectedValue != null) && this.cboFeeType.SelectedValue.ToString().Equals("1")
                && (string.IsNullOrEmpty(this.txtSuperiorSSN.Text.Trim())))
            {
                // This rule does not depend on chboMedical. Fee type "1" with a blank superior SSN
                // fails here even when medical insurance is unticked.
                warningMsg = "缴费形式为集中缴费时，二级公司的社会保险登记号不能为空！";
                MessageBox.Show(warningMsg, "提示",
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.txtSuperiorSSN.Focus();
                return false;
            }

            // 单位类别为社会保险代理处时，代办社会保险单位类别必须选择
            if (this.cboCorpType.SelectedValue.ToString().Equals("81")
                || this.cboCorpType.SelectedValue.ToString().Equals("82")
                || this.cboCorpType.SelectedValue.ToString().Equals("83"))
            {
                // 代办社会保险单位类别
                if (this.strAgentType.Equals(""))
                {
                    // strAgentType is a field, not a control, so no tab is switched and nothing is
                    // focused.
                    warningMsg = "单位类别为“社会保险代理处”时，代办社会保险单位类别不可为空";
                    // Only company types "81", "82" and "83" need strAgentType. Every other type
                    // skips this check whatever the field holds.
                    MessageBox.Show(warningMsg, "提示",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The method returns without switching tabs or moving focus, so the user stays
                    // on whichever tab was already showing.
                    return false;
                }
            }


            // 单位至少选择一个参险险种
            if (!this.chboEndowment.Checked && !this.chboUnemployment.Checked && !this.chboCompo.Checked && !this.chboMedical.Checked)
            {
                // At least one of the four insurance boxes must be ticked. The cursor goes to the
                // first box, whichever one the user meant to choose.
                warningMsg = "单位至少选择一个参加险种，请重新选择！";
                MessageBox.Show(warningMsg, "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.chboEndowment.Focus();
                return false;
            }

            #region  医疗

            // 医疗险选择后
            if (this.chboMedical.Checked)
            {
                //医疗
                if (this.cboFeeArea.SelectedIndex < 0)
                {
                    // The whole medical block is skipped when chboMedical is unticked. In that
                    // case fee area, registration body, fee type, reimbursement area and the
                    // approval date are not required.
                    warningMsg = "“缴费地区”不可为空。";
                    MessageBox.Show(warningMsg, "提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageSheetRegMedical;
                    this.cboFeeArea.Focus();
                    return false;
                }
                if (this.cboSSRegOrg.SelectedIndex < 0)
                {
                    warningMsg = "“社保登记机构”不可为空";
                    MessageBox.Show(warningMsg, "提示",
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageSheetRegMedical;
                    this.cboSSRegOrg.Focus();
                    return false;
                }

                // The superior-SSN rule has already run, and it skips an unset fee type. So with
                // medical ticked and no fee type, this message is the one the user sees.
                if (this.cboFeeType.SelectedIndex < 0)
                {
                    warningMsg = "缴费形式不可为空 ";
                    MessageBox.Show(warningMsg, "提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageSheetRegMedical;
                    this.cboFeeType.Focus();
                    return false;
                }

                // The reimbursement area is the last required medical combo. After it, only the
                // conditional approval-date rule remains.
                if (this.cboPayArea.SelectedIndex < 0)
                {
                    warningMsg = "报销地区不可为空 ";
                    MessageBox.Show(warningMsg, "提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageSheetRegMedical;
                    this.cboPayArea.Focus();
                    return false;
                }


                // The approval date is checked only when a conversion type is chosen.
                if (this.cboTranstype.SelectedIndex >= 0)
                {
                    // 农转非类别不为空时，依法批准征地日期不可为空
                    if (this.txtConfDate.ValueIsDbNull || this.txtConfDate.Text == "0000-00-00")
                    {
                        // The date is rejected when the control holds DBNull or shows
                        // "0000-00-00". Either condition on its own is enough to fail.
                        warningMsg = "“农转非类别”不为空时，依法批准征地日期不可为空 ";
                        MessageBox.Show(warningMsg, "提示",
                                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.tabInfor.SelectedTab = this.tabPageSheetRegMedical;
                        this.txtConfDate.Focus();
                        return false;
                    }

                }
            }

            #endregion 医疗

            #region 公费医疗

            // 选择公费医疗别
            if ((this.cboOffiFlag.SelectedIndex == -1))
            {
                // The subsidy flag is required for every company. Line 450 reads its
                // SelectedValue, which relies on this check having passed.
                MessageBox.Show(this, "请录入单位公费医疗补充医疗保险补助标识！", "提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The subsidy flag is on the first tab, while its detail fields are on
                // tabPageOffiCorp, which is used only once the flag is "1".
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.cboOffiFlag.Focus();
                return false;
            }

            // 如果选择的公费医疗，需要录入相关插入
            if (this.cboOffiFlag.SelectedValue.ToString() == "1")
            {
                // 单位类别
                if (this.cboOffiCorpType.SelectedIndex == -1)
                {
                    // With the flag set to "1", the subsidy company type and payment method must
                    // both be chosen before any headcount is read.
                    MessageBox.Show(this, "请录入公费医疗补充医疗保险单位类别！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                    this.cboOffiCorpType.Focus();
                    return false;
                }

                // 缴费方式
                if (this.cboOffiCorpFeeType.SelectedIndex == -1)
                {
                    MessageBox.Show(this, "请录入公费医疗补充医疗保险缴费方式！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                    this.cboOffiCorpFeeType.Focus();
                    return false;
                }

                // The four headcounts are checked for emptiness first, so the Convert.ToInt32
                // comparisons below receive non-empty text.
                if (string.IsNullOrEmpty(this.txtApproveNum.Text.Trim()))
                {
                    // The four headcounts are checked in the order the later comparisons use them:
                    // approved, actual, on-duty, retired.
                    MessageBox.Show(this, "请录入编办批准编制人数！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                    this.txtApproveNum.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(this.txtActualNum.Text.Trim()))
                {
                    MessageBox.Show(this, "请录入单位实际配编人数！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                    this.txtActualNum.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(this.txtZaizhiNum.Text.Trim()))
                {
                    MessageBox.Show(this, "请录入享受公费医疗补充医疗保险补助在职人数！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                    this.txtZaizhiNum.Focus();
                    return false;
                }

                // The retired count must be present, but it takes part in none of the comparisons
                // that follow.
                if (string.IsNullOrEmpty(this.txtRetireNum.Text.Trim()))
                {
                    MessageBox.Show(this, "请录入享受公费医疗补充医疗保险补助退休人数！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                    this.txtRetireNum.Focus();
                    return false;
                }

                // 编办批准编制人数 >= 单位实际配编人数 >= 享受公费医疗补充医疗保险补助在职人数

                if (Convert.ToInt32(this.txtApproveNum.Text.Trim()) < Convert.ToInt32(this.txtActualNum.Text.Trim()))
                {
                    // Only a strictly smaller approved count is rejected. Example: approved 20 and
                    // actual 25 fails, while approved 20 and actual 20 passes.
                    MessageBox.Show(this, "“单位实际配编人数”不能大于“编办批准编制人数”！", "提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                    this.txtActualNum.Focus();
                    return false;
                }

                // Example: actual 25 and on-duty 30 fails. When both checks pass, the chain
                // approved ≥ actual ≥ on-duty holds.
                if (Convert.ToInt32(this.txtActualNum.Text.Trim()) < Convert.ToInt32(this.txtZaizhiNum.Text.Trim()))
                {
                    MessageBox.Show(this, "“享受公费医疗补充医疗保险补助在职人数”不能大于“单位实际配编人数”！", "提示",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                    this.txtZaizhiNum.Focus();
                    return false;
                }

                // 在职人数 = 财政拨款人数 + 单位缴费人数
                if (Convert.ToInt32(this.txtZaizhiNum.Text.Trim()) !=
                    DataConvert.ConvertObjectToDecimalDefaultZero(this.txtCaizhengNum.Text) + DataConvert.ConvertObjectToDecimalDefaultZero(this.txtCorpFeeNum.Text))
                {
                    // The Int32 on-duty count is widened to decimal to compare with the decimal
                    // sum. Example: on-duty 10, funded 6 and self-paid 4 gives 10 = 10 and passes;
                    // funded 6 and self-paid 5 gives 11 and fails.
                    MessageBox.Show(this, "“享受公费医疗补充医疗保险补助在职人数”必须等于“财政拨款人数”与“单位缴费人数”之和！", "提示",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                    this.txtZaizhiNum.Focus();
                    return false;
                }
            }

            #endregion 公费医疗

            #region 当社保缴费方案选择财政拨款时，财政拨款人数必填，必填，单位缴费人数不可填写大于0的数，
            //当社保缴费方案选择单位缴费时，单位缴费人数必填，财政拨款人数不可填写大于0的数，当缴费方式选择混合方式时，财政拨款人数和单位缴费人数都必填

            if (this.cboOffiCorpFeeType.SelectedValue != null)
            {

                // This block runs whenever a subsidy payment method is selected, whether or not
                // the subsidy flag is "1". Value "1" means fully funded and "2" means self-paid.
                // Any other value falls to the mixed branch.
                if (this.cboOffiCorpFeeType.SelectedValue.ToString() == "1")      //财政拨款
                {
                    // These presence tests use untrimmed text, so a box holding only spaces counts
                    // as entered here.
                    if (string.IsNullOrEmpty(this.txtCaizhengNum.Text))
                    {
                        // With the flag set to "1", the earlier sum rule still holds here. Under
                        // full funding with self-paid empty or "0", the on-duty count must equal
                        // the funded count for both rules to pass.
                        MessageBox.Show(this, "当公费医疗补充医疗保险缴费方式为“财政拨款”时，必须录入财政拨款人数！", "提示",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                        ControlCommon.SelectAllText(this.txtCaizhengNum);
                        return false;
                    }
                    // A self-paid count of "0" is accepted as "not entered" under full funding.
                    // Any other non-empty value is rejected.
                    if (!string.IsNullOrEmpty(this.txtCorpFeeNum.Text) && this.txtCorpFeeNum.Text.Trim() != "0")
                    {
                        // The self-paid text is trimmed before comparing with "0". So "0" or " 0 "
                        // passes, while "3" or "00" is rejected.
                        MessageBox.Show(this, "当公费医疗补充医疗保险缴费方式为“财政拨款”时，不可录入单位缴费人数！！", "提示",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                        ControlCommon.SelectAllText(this.txtCaizhengNum);
                        return false;
                    }
                }
                else if (this.cboOffiCorpFeeType.SelectedValue.ToString() == "2")     //单位缴费
                {
                    if (string.IsNullOrEmpty(this.txtCorpFeeNum.Text))
                    {
                        // Under self-paid mode the funded count may be empty or "0" and nothing
                        // else. Example: funded "2" with self-paid "5" fails the next check.
                        MessageBox.Show(this, "当公费医疗补充医疗保险缴费方式为“单位缴费”时，必须录入单位缴费人数！", "提示",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                        ControlCommon.SelectAllText(this.txtCorpFeeNum);
                        return false;
                    }
                    // The reverse rule for self-paid: the funded count may be empty or "0", and
                    // nothing else.
                    if (!string.IsNullOrEmpty(this.txtCaizhengNum.Text) && this.txtCaizhengNum.Text.Trim() != "0")
                    {
                        MessageBox.Show(this, "当公费医疗补充医疗保险缴费方式为“单位缴费”时，不可录入财政拨款人数！！", "提示",
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                        ControlCommon.SelectAllText(this.txtCorpFeeNum);
                        return false;
                    }
                }
                else                                       //混合方式
                {
                    // The mixed method needs both counts. Zero is allowed here, since only
                    // emptiness is tested.
                    if ((string.IsNullOrEmpty(this.txtCorpFeeNum.Text)) || (string.IsNullOrEmpty(this.txtCaizhengNum.Text)))
                    {
                        // Only emptiness is tested in mixed mode, so funded "0" with self-paid "5"
                        // passes this block.
                        MessageBox.Show(this, "当公费医疗补充医疗保险缴费方式为“混合方式”时，必须录入单位缴费人数和财政拨款人数！", "提示",
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.tabInfor.SelectedTab = this.tabPageOffiCorp;
                        ControlCommon.SelectAllText(this.txtCorpFeeNum);
                        return false;
                    }
                }
            }

            #endregion

            // This line is reached only when no earlier check returned, meaning every required
            // field was present and every rule above held.
            return true;
        }

    }
}
