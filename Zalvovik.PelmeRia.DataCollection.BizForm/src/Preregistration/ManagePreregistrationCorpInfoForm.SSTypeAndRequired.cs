/*
 * Part of the corporate preregistration form that converts between a comma-separated string of
 * insurance-type codes and four check boxes, asks before continuing past unsaved edits, and
 * validates required fields. FillCorpSSTypeToControl and GetSSTypeCodeString are inverse
 * directions over the same four boxes, and ResetSSTypeCheckBox gives the fill a clean start.
 * DealDataHasChanged compares the tabInfor contents, serialized to an XML string, with the
 * snapshot in oldFormString. CheckNotNull runs its checks in a fixed order and stops at the first
 * failure. Which field groups it requires depends on the value selected in cboCorpType and on
 * which insurance boxes are ticked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration
{
    public partial class ManagePreregistrationCorpInfoForm : Form
    {
        /// <summary>
        /// Takes a comma-separated list of insurance-type codes and ticks the matching boxes. Boxes
        /// are cleared first so a type absent from the string ends up unticked. A non-empty code that
        /// Enum.Parse cannot read throws, and a code that parses but has no case shows a warning
        /// and is skipped while the rest are still applied.
        /// </summary>
        private void FillCorpSSTypeToControl(String ssTypeCodeString)
        {
            ResetSSTypeCheckBox();
            string[] allSSTypeCodeArray = ssTypeCodeString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var ssTypeCode in allSSTypeCodeArray)
            {
                // Empty codes, as from an empty input, are dropped by the split above; a null
                // input throws on Split.
                SSTypeEnum ssTypeEnum = ((SSTypeEnum)(Enum.Parse(typeof(SSTypeEnum), ssTypeCode)));
                switch (ssTypeEnum)
                {
                    case SSTypeEnum.YiLiao://医疗
                        this.chboMedical.Checked = true;
                        break;
                    case SSTypeEnum.YangLao://养老
                        this.chboEndowment.Checked = true;
                        break;
                    case SSTypeEnum.GongShang://工伤
                        this.chboCompo.Checked = true;
                        break;
                    case SSTypeEnum.ShiYe://失业
                        this.chboUnemployment.Checked = true;
                        break;
                    default:
                        // The dialog appears once for each unrecognised code, so a string with two
                        // such codes shows two dialogs before returning.
                        MessageBox.Show(this, "单位险种数据中含有错误的险种代码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                }
            }
        }

        /// <summary>
        /// Clears all four insurance boxes, so after a fill only the codes present in the incoming
        /// string remain ticked.
        /// </summary>
        private void ResetSSTypeCheckBox()
        {
            
            this.chboCompo.Checked = false;
            this.chboEndowment.Checked = false;
            this.chboMedical.Checked = false;
            this.chboUnemployment.Checked = false;
        }

        /// <summary>
        /// Builds the string in the reverse direction, adding one code for each ticked box. With no
        /// box ticked the list is empty and String.Join returns an empty string.
        /// </summary>
        private String GetSSTypeCodeString()
        {
            List<string> allSSTypeCode = new List<string>();

            if (this.chboEndowment.Checked)
            {
                allSSTypeCode.Add(EnumHelper.GetEnumValueToString(SSTypeEnum.YangLao));
            }

            if (this.chboMedical.Checked)
            {
                allSSTypeCode.Add(EnumHelper.GetEnumValueToString(SSTypeEnum.YiLiao));
            }

            if (this.chboUnemployment.Checked)
            {
                allSSTypeCode.Add(EnumHelper.GetEnumValueToString(SSTypeEnum.ShiYe));
            }

            if (this.chboCompo.Checked)
            {
                allSSTypeCode.Add(EnumHelper.GetEnumValueToString(SSTypeEnum.GongShang));
            }
            // Sorting makes the output independent of the order of the checks above. The sort
            // compares text, not numbers, so codes are ordered character by character.
            allSSTypeCode.Sort();
            return String.Join(",", allSSTypeCode.ToArray());
        }

        
        /// <summary>
        /// 数据已经被修改过
        /// </summary>
        /// <returns></returns>
        private bool DealDataHasChanged()
        {
            // Returns true when the caller may go on. With no recorded snapshot (null or empty
            // oldFormString) nothing is compared and the method returns true. Otherwise the
            // current tab contents are serialized again, and any difference from the snapshot asks
            // the user to confirm.
            if ((!String.IsNullOrEmpty(oldFormString)) && (ControlCommon.GetControlValueToXMLString(tabInfor) != oldFormString))
            {
                if (MessageBox.Show(this, "数据已更改，是否继续操作？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 必填项验证 返回true 通过 false 不通过 
        /// </summary>
        /// <returns>返回true 通过 false 不通过</returns>
        private bool CheckNotNull()
        {
            // The organisation code is checked first and on its own, with a message attached to
            // that text box, before any of the required-field checks.
            if (!DataVerify.VerifyUniOrgCode(this.txtOrgCode.Text))
            {
                ShowMessage(this.txtOrgCode, "统一社会信用代码（组织机构代码）由大写字母、数字组成，固定长度为八位或者十八位。");
                return false;
            }
            // This one list is reused for every later group: each group clears it, refills it and
            // passes it to the same helper.
            List<ControlAndDiscription> controlAndDiscriptions = new List<ControlAndDiscription>();
            controlAndDiscriptions.Add(new ControlAndDiscription(this.txtCorpName, "单位名称"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.txtShortName, "单位简称"));

            controlAndDiscriptions.Add(new ControlAndDiscription(this.txtCorpTel, "单位电话"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.txtAddress, "单位办公地址"));
            // The postcode entry also passes the two length values 6 and 6, a required flag, and
            // separate messages for an empty value and an out-of-range length.
            controlAndDiscriptions.Add(new ControlAndDiscription(this.txtZip, "单位邮编", 6, 6,
                true, "不能为空！", "数据长度超出范围！"));

            controlAndDiscriptions.Add(new ControlAndDiscription(this.cboDelegateZJLX, "法定代表人或负责人证件类型"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.txtDelegateName, "法定代表人或负责人姓名"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.txtDelegateTel, "法定代表人或负责人电话"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.txtDelegateCellphone, "法定代表人或负责人手机"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.txtFeeManager, "单位经办人（缴费业务）姓名"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.txtFeeManagerDept, "单位经办人（缴费业务）所在部门"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.txtFeeManagerTel, "单位经办人（缴费业务）电话"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.txtFeeManagerCellphone, "单位经办人（缴费业务）手机"));

            controlAndDiscriptions.Add(new ControlAndDiscription(this.cboCorpType, "单位类型"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.cboBelong, "隶属关系"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.cboEcoType, "经济类型"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.cboDelegateCorpType, "单位类别"));
            controlAndDiscriptions.Add(new ControlAndDiscription(this.cboTradeCode, "行业代码"));

            // A false result from the helper ends validation here. The later groups are then not
            // checked.
            if (!ControlCommon.CheckControlValueNotNull(controlAndDiscriptions))
            {
                return false;
            }

            // The three fee-bank fields follow an all-or-none rule, and the block is entered when
            // any one of them is filled. The outer test does not trim, but the inner tests do.
            // Example: bank selected, name "  ", account "123" enters the block, passes the bank
            // check, then fails on the trimmed name.
            if (cboFeeBank.SelectedIndex >= 0 || !String.IsNullOrEmpty(txtFeeBankAccName.Text) || !String.IsNullOrEmpty(txtFeeBankAccount.Text))
            {
                string sMsg = string.Empty;
                if (this.cboFeeBank.SelectedIndex < 0)
                {
                    sMsg = "“缴费户开户银行行号”、“缴费户开户全称”、“缴费户开户帐号”应该都为空或者都不为空。“缴费户开户银行行号”不可为空";
                    
                    System.Windows.Forms.MessageBox.Show(sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The page holding the bank fields is selected before Focus so the user sees
                    // the field being reported.
                    this.tabInfor.SelectedTab = tabPageSheetReg2;
                    this.cboFeeBank.Focus();
                    return false;
                }
                else if (this.txtFeeBankAccName.Text.Trim().Length == 0)
                {
                    sMsg = "“缴费户开户银行行号”、“缴费户开户全称”、“缴费户开户帐号”应该都为空或者都不为空。“缴费户开户全称”不可为空";
                    System.Windows.Forms.MessageBox.Show(sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = tabPageSheetReg2;
                    this.txtFeeBankAccName.Focus();
                    return false;
                }
                else if (this.txtFeeBankAccount.Text.Trim().Length == 0)
                {
                    sMsg = "“缴费户开户银行行号”、“缴费户开户全称”、“缴费户开户帐号”应该都为空或者都不为空。“缴费户开户帐号”不可为空";
                    System.Windows.Forms.MessageBox.Show(sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.tabInfor.SelectedTab = tabPageSheetReg2;
                    this.txtFeeBankAccount.Focus();
                    return false;
                }
            }



            // cboCorpType was in the required list above, so it is expected to hold a selection
            // here. A null SelectedValue would throw on ToString. Corporation type "60" is the
            // only one excused from the pay-bank group.
            if (cboCorpType.SelectedValue.ToString() != "60")
            {
                controlAndDiscriptions.Clear();
                controlAndDiscriptions.Add(new ControlAndDiscription(this.cboPayBank, "支出户开户银行行号"));
                controlAndDiscriptions.Add(new ControlAndDiscription(this.txtPayBankAccName, "支出户开户全称"));
                controlAndDiscriptions.Add(new ControlAndDiscription(this.txtPayBankAccount, "支出户开户帐号"));
                if (!ControlCommon.CheckControlValueNotNull(controlAndDiscriptions))
                {
                    return false;
                }
            }

            // Only types "10", "11" and "60" require the registration address and licence date.
            // Type "60" therefore skips the pay-bank group but still needs these two fields.
            if (cboCorpType.SelectedValue.ToString().Equals("10") ||
                cboCorpType.SelectedValue.ToString().Equals("11") ||
                cboCorpType.SelectedValue.ToString().Equals("60"))
            {
                controlAndDiscriptions.Clear();
                controlAndDiscriptions.Add(new ControlAndDiscription(this.txtIncoRegAddr, "工商注册地址"));
                controlAndDiscriptions.Add(new ControlAndDiscription(this.txtIncoLicenceDate, "发照日期"));
                if (!ControlCommon.CheckControlValueNotNull(controlAndDiscriptions))
                {
                    return false;
                }
            }

            // At least one insurance type must be ticked, and the message is anchored to the
            // pension box.
            if (!chboEndowment.Checked && !chboUnemployment.Checked && !chboCompo.Checked && !chboMedical.Checked)
            {
                this.ShowMessage(this.chboEndowment, "单位至少选择一个参加险种");
                return false;
            }

            // Any of pension, unemployment or work injury requires the trade rate and the
            // payment-side contact fields. Medical alone does not require them.
            if (chboEndowment.Checked || chboUnemployment.Checked || chboCompo.Checked)
            {
                // The single-control overload is used here with its own "cannot be empty" message
                // instead of adding the rate to the list.
                if (!ControlCommon.CheckControlValueNotNull(cboTradeRate, "行业费率", "不能为空！"))
                {
                    return false;
                }

                controlAndDiscriptions.Clear();
                controlAndDiscriptions.Add(new ControlAndDiscription(this.txtPayManager, "单位经办人（支付业务）姓名"));
                controlAndDiscriptions.Add(new ControlAndDiscription(this.txtPayManagerDept, "单位经办人（支付业务）所在部门"));
                controlAndDiscriptions.Add(new ControlAndDiscription(this.txtPayManagerTel, "单位经办人（支付业务）电话"));
                controlAndDiscriptions.Add(new ControlAndDiscription(this.cboBalanceCyc, "结算周期"));
                controlAndDiscriptions.Add(new ControlAndDiscription(this.cboFeeBelongDept, "三险缴费所属经（代）办机构"));

                if (!ControlCommon.CheckControlValueNotNull(controlAndDiscriptions))
                {
                    return false;
                }
            }

            // Medical insurance adds its own area and payment-form fields, checked only after the
            // three-insurance group has passed.
            if (this.chboMedical.Checked)
            {
                controlAndDiscriptions.Clear();
                controlAndDiscriptions.Add(new ControlAndDiscription(this.cboFeeArea, "缴费地区"));
                controlAndDiscriptions.Add(new ControlAndDiscription(this.cboFeeType, "缴费形式"));
                controlAndDiscriptions.Add(new ControlAndDiscription(this.cboPayArea, "报销地区"));
                if (!ControlCommon.CheckControlValueNotNull(controlAndDiscriptions))
                {
                    return false;
                }
                // A selected transfer type makes the approval date mandatory. The date counts as
                // missing when it holds a DB null or its text is empty.
                if (this.cboTranstype.SelectedIndex > -1)
                {
                    if (this.txtConfDate.ValueIsDbNull || this.txtConfDate.ValueIsDbNull || String.IsNullOrEmpty(txtConfDate.Text))
                    {
                        Control c = txtConfDate;
                        ControlCommon.Alert("“农转非类别”不为空时，“依法批准征地日期”不可为空!", c);
                        return false;
                    }
                }
            }

            // Reached only when every applicable group has passed.
            return true;
        }
    }
}
