/*
 * Checks the unit change entry form by running a fixed sequence of required-field rules over text
 * boxes and combo boxes spread across the registration tabs. Each rule works the same way: if it
 * fails, it shows an information box, switches tabInfor to the tab holding the control, focuses
 * that control and returns false. Only the first problem is reported per call. Some rules always
 * apply, while others depend on the cboCorpType code, on any payment-account field being filled,
 * on the fee type, or on the medical box being ticked.
 */
using System;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;


namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary>
    /// 单位变更信息录入
    /// </summary>
    public partial class ChangeCorpInfoForm : Form
    {
        #region 检查数据合法性
        /// <summary>
        /// 检查控件是否为空
        /// </summary>
        /// <returns></returns>
        private bool CheckNotNull()
        {
            // Holds the text of the message about to be shown. Each failing branch overwrites it
            // just before MessageBox.Show, so nothing from an earlier branch carries into a later
            // message.
            string sMessage;    //提示信息

            //“社会保险登记号”检查
            if (this.txtSSN.Text.Trim().Length == 0)
            {
                sMessage="“社会保险登记号”不可为空。";
                // Asterisk gives the box the information icon, and the single OK button means the
                // dialog result is ignored. Show blocks until the user dismisses the box, and only
                // then does the tab switch run.
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The tab is selected before Focus is called because a control on a hidden tab
                // page is not visible and cannot take focus. Swapping these two steps would leave
                // the cursor where it was.
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtSSN.Focus();
                // Returning at the first failure stops the later rules from running. A form with
                // several empty fields therefore needs one call per missing field before it
                // passes.
                return false;
            }
            //“单位名称”检查
            if (this.txtCorpName.Text.Trim().Length == 0)
            {
                sMessage="“单位名称”不可为空。";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtCorpName.Focus();
                return false;
            }
            // As with the other text boxes, Trim makes input of only spaces count as empty, so "
            // " fails here just like an empty box.
            if (this.txtShortName.Text.Trim().Length == 0)
            {
                sMessage="“单位简称”不可为空";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtShortName.Focus();
                return false;
            }
            //“单位电话”检查
            if (txtCorpTel.Text.Trim().Length == 0)
            {
                sMessage="“单位电话”不可为空。";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtCorpTel.Focus();
                return false;
            }

            //“单位办公地址”检查
            if (txtAddress.Text.Trim().Length == 0)
            {
                sMessage="“单位办公地址”不可为空。";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtAddress.Focus();
                return false;
            }
            //“单位邮编”检查
            if (txtZip.Text.Trim().Length == 0)
            {
                sMessage="“单位邮编”不可为空。";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtZip.Focus();
                return false;
            }
            //“法定代表人或负责人姓名”检查
            if (this.txtDelegateName.Text.Trim().Length == 0) 
            {
                sMessage = "“法定代表人或负责人姓名”不可为空";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtDelegateName.Focus();
                return false;
            }
            //“法定代表人或负责人电话”检查
            if (this.txtDelegateTel.Text.Trim().Length == 0)
            {
                sMessage = "“法定代表人或负责人电话”不可为空";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtDelegateTel.Focus();
                return false;
            }
            //“法定代表人或负责人证件类型”检查
            if (this.cboDelegateCardType.SelectedIndex == -1)
            {
                // A SelectedIndex of -1 means no item in the combo box is chosen.
                sMessage = "“法定代表人或负责人证件类型”不可为空";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.cboDelegateCardType.Focus();
                return false;
            }            

            //“法定代表人或负责人证件号码”检查
            if (this.txtDelegateIDNo.Text.Trim() == "")
            {
                // Comparing the trimmed text with an empty string gives the same result as the
                // Length == 0 test used by the neighbouring checks.
                sMessage = "“法定代表人或负责人证件号码”不可为空";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtDelegateIDNo.Focus();
                return false;
            }
            //“单位经办人（缴费业务）姓名”检查
            if (this.txtFeeManager.Text.Trim().Length == 0)
            {
                sMessage = "“单位经办人（缴费业务）姓名”不可为空";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtFeeManager.Focus();
                return false;
            }
            //“单位经办人（缴费业务）所在部门”检查
            if (this.txtFeeManagerDept.Text.Trim().Length == 0)
            {
                sMessage = "“单位经办人（缴费业务）所在部门”不可为空";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtFeeManagerDept.Focus();
                return false;
            }
            //“单位经办人（缴费业务）电话”检查
            if (this.txtFeeManagerTel.Text.Trim().Length == 0)
            {
                sMessage = "“单位经办人（缴费业务）电话”不可为空";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg;
                this.txtFeeManagerTel.Focus();
                return false;
            }
           

            // From here the checks move to tabPageSheetReg2, which holds the classification combo
            // boxes. A negative index is the same no-selection test as -1 above.
            if (this.cboCorpType.SelectedIndex < 0)
            {
                sMessage = "“单位类型”不可为空";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.cboCorpType.Focus();
                return false;
            }
            if (this.cboBelong.SelectedIndex < 0)
            {
                sMessage = "“隶属关系”不可为空";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.cboBelong.Focus();
                return false;
            }
            if (cboEcoType.SelectedIndex < 0)
            {
                sMessage = "经济类型不可为空";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.cboEcoType.Focus();
                return false;
            }
            if (cboDelegateCorpType.SelectedIndex < 0)
            {
                sMessage = "单位类别不可为空 ";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.cboDelegateCorpType.Focus();
                return false;
            }
            if (cboTradeCode.SelectedIndex < 0)
            {
                sMessage = "行业代码不可为空 ";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.cboTradeCode.Focus();
                return false;
            }

            // This rule relies on the cboCorpType check above having passed, so a unit type is
            // selected. For every type code except "60", the three expense-account fields become
            // required; for "60" they are skipped.
            if (!cboCorpType.SelectedValue.Equals("60"))
            {
                if (this.cboPayBank.SelectedIndex < 0)
                {
                    sMessage = "“支出户开户银行行号”不可为空";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                    this.cboPayBank.Focus();
                    return false;
                }
                if (this.txtPayBankAccName.Text.Trim().Length == 0)
                {
                    sMessage = "“支出户开户全称”不可为空";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                    this.txtPayBankAccName.Focus();
                    return false;
                }
                if (this.txtPayBankAccount.Text.Trim().Length == 0)
                {
                    sMessage = "“支出户开户帐号”不可为空";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                    this.txtPayBankAccount.Focus();
                    return false;
                }
            }

            // Type codes "10", "11" and "60" also require the business registration address and
            // licence date. This block runs independently of the account block above, so a "60"
            // unit skips the expense account but still needs these two fields. Both fields live on
            // tabPageSheetReg, so focus jumps back to the first tab.
            if (cboCorpType.SelectedValue.ToString().Equals("10") || cboCorpType.SelectedValue.ToString().Equals("11")
                || cboCorpType.SelectedValue.ToString().Equals("60"))
            {
                if (txtIncoRegAddr.Text.Trim().Length == 0)
                {
                    sMessage = "单位类别为“企业/农民专业合作社/城镇个体工商户”时，工商注册地址不可为空 ";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg;
                    this.txtIncoRegAddr.Focus();
                    return false;
                }

                // Calling IsNullOrEmpty on trimmed text is equivalent to the Length == 0 form,
                // because Trim never returns null.
                if (string.IsNullOrEmpty(this.txtIncoLicenceDate.Text.Trim()))
                {
                    sMessage = "单位类别为“企业/农民专业合作社/城镇个体工商户”时，发照日期不可为空 ";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg;
                    this.txtIncoLicenceDate.Focus();
                    return false;
                }
            }

            // The three payment-account fields are all-or-nothing: the block is entered if any one
            // holds something, and then each must be filled. The entry test reads untrimmed text,
            // so an account name of a single space opens the group, and with no bank chosen the
            // first inner rule then fails.
            if ((this.cboFeeBank.SelectedIndex >= 0) || !string.IsNullOrEmpty(this.txtFeeBankAccName.Text)
                || !string.IsNullOrEmpty(this.txtFeeBankAccount.Text))
            {
                // The inner rules run in the order bank, account name, account number. If only the
                // account number is filled, the user is sent to cboFeeBank first.
                if (this.cboFeeBank.SelectedIndex < 0)
                {
                    sMessage = "“缴费户开户银行行号”、“缴费户开户全称”、“缴费户开户帐号”应该都为空或者都不为空。" +
                        "“缴费户开户银行行号”不可为空";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                    this.cboFeeBank.Focus();
                    return false;
                }
                if (this.txtFeeBankAccName.Text.Trim().Length == 0)
                {
                    sMessage = "“缴费户开户银行行号”、“缴费户开户全称”、“缴费户开户帐号”应该都为空或者都不为空。" +
                        "“缴费户开户全称”不可为空";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                    this.txtFeeBankAccName.Focus();
                    return false;
                }
                if (this.txtFeeBankAccount.Text.Trim().Length == 0)
                {
                    sMessage = "“缴费户开户银行行号”、“缴费户开户全称”、“缴费户开户帐号”应该都为空或者都不为空。" +
                        "“缴费户开户帐号”不可为空";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                    this.txtFeeBankAccount.Focus();
                    return false;
                }
            }
            // The null test on SelectedValue lets this rule run before any fee type is chosen,
            // since cboFeeType is only required later inside the medical block. When the fee type
            // value is "1", the superior unit's registration number must be given.
            if (this.cboFeeType.SelectedValue != null && this.cboFeeType.SelectedValue.ToString().Equals("1") && string.IsNullOrEmpty(this.txtSuperiorSSN.Text.Trim()))
            {
                sMessage = "缴费形式为集中缴费时，二级公司的社会保险登记号不能为空！";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.txtSuperiorSSN.Focus();
                return false;
            }

            // For type codes "81", "82" and "83", the class field strAgentType must be non-empty.
            // No control checked in this method supplies that value.
            if (cboCorpType.SelectedValue.ToString().Equals("81") || cboCorpType.SelectedValue.ToString().Equals("82")
                || cboCorpType.SelectedValue.ToString().Equals("83"))
            {
                if (strAgentType.Equals(""))
                {
                    sMessage = "单位类别为“社会保险代理处”时，代办社会保险单位类别不可为空";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Unlike the other rules, this one neither switches tab nor sets focus, so the
                    // user stays on whichever tab is open.
                    return false;
                }
            }

            // The fields on tabPageSheetRegMedical are required only when chboMedical is ticked.
            // If it is unticked, none of the checks in this block run, whatever those controls
            // hold.
            if (this.chboMedical.Checked)
            {
                if (cboFeeArea.SelectedIndex < 0)
                {
                    sMessage = "“缴费地区”不可为空。";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = this.tabPageSheetRegMedical;
                    this.cboFeeArea.Focus();
                    return false;
                }
                if (cboSSRegOrg.SelectedIndex < 0)
                {
                    sMessage = "“社保登记机构”不可为空";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = this.tabPageSheetRegMedical;
                    this.cboSSRegOrg.Focus();
                    return false;
                }
                // Because this check sits inside the medical block, a form with the medical box
                // unticked can pass with no fee type. The earlier fee-type rule allows for that
                // through its null guard.
                if (cboFeeType.SelectedIndex < 0)
                {
                    sMessage = "缴费形式不可为空 ";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = this.tabPageSheetRegMedical;
                    this.cboFeeType.Focus();
                    return false;
                }
                if (cboPayArea.SelectedIndex < 0)
                {
                    sMessage = "报销地区不可为空 ";
                    MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = this.tabPageSheetRegMedical;
                    this.cboPayArea.Focus();
                    return false;
                }
                // A requisition approval date is demanded only when a transfer type is selected.
                // If cboTranstype is left empty, the date test is skipped.
                if (cboTranstype.SelectedIndex >= 0)
                {
                    // Either condition counts as missing: the control reporting a database-null
                    // value, or its text showing "0000-00-00".
                    if (txtConfDate.ValueIsDbNull || txtConfDate.Text == "0000-00-00")
                    {
                        sMessage = "“农转非类别”不为空时，依法批准征地日期不可为空 ";
                        MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.tabInfor.SelectedTab = this.tabPageSheetRegMedical;
                        this.txtConfDate.Focus();
                        return false;
                    }
                }
            }
            // If no insurance box is ticked the save is refused. Focus moves to chboEndowment,
            // not to chboMedical.
            if (!this.chboEndowment.Checked && !this.chboUnemployment.Checked && !this.chboCompo.Checked && !this.chboMedical.Checked)
            {
                // This rule comes last, so it is reported only after every field rule passes.
                // Ticking any one of chboEndowment, chboUnemployment, chboCompo or chboMedical is
                // enough.
                sMessage = "单位至少选择一个参加险种，请重新选择！";
                MessageBox.Show(sMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabInfor.SelectedTab = this.tabPageSheetReg2;
                this.chboEndowment.Focus();
                return false;
            }
            // Reaching this line means every unconditional rule passed and every conditional group
            // either did not apply or was complete.
            return true;
        }
        #endregion
    }
}
