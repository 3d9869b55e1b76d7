/*
 * Handles control events of the corporation-information change form. When the corporation type,
 * affiliation or special-person flag changes, the handlers build an SSInfoByCorpTypeLogicCommon
 * rule object and apply its enabled and checked values to the five insurance check boxes.
 * Depending on the edition string in AppVersionInfo.App_info, they also lock the economic type,
 * set strAgentType or recolour the bank labels. Other handlers keep paired controls in step (fee
 * bank to pay bank, trade code to trade rate, fee account name to pay account name), switch field
 * groups between editable and read-only, change tab page on Enter, and pass search keystrokes to a
 * shared combo-matching helper. The form fields read here include sOldCorptype, corpSN, bddwbs,
 * sFeeArea and bMedicalDisable. ResetCorpSSState must succeed before the corporation-type handler
 * applies any edition rule.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.Facade;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using C1.Win.C1Input;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary>
    /// 单位信息变更窗体类
    /// </summary>
    public partial class ChangeCorpInfoForm : System.Windows.Forms.Form
    {
        #region 页面级控件事件

        /// <summary>
        /// 参保单位类型事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboCorpType_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no type selected the handler does nothing at all, so the bank-label colouring
            // at the end is skipped as well.
            if (cboCorpType.SelectedIndex < 0)
            {
                return;
            }
            else
            {
                // ResetCorpSSState runs first and returns false when no type is selected or a
                // street-edition check rolls the type back; in that case neither the edition rules
                // nor the bank-label colours below are applied.
                if (!ResetCorpSSState())
                {
                    return;
                }
                // Editions are compared after ToUpper, so any casing of the same edition string
                // matches; an edition outside these three only gets the bank-label step below.
                if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
                {
                    // In the PTDW edition the type decides the economic-type choice: "10" also
                    // unlocks the registered address and allows every economic type except 999,
                    // "11" allows the same list but leaves the address's Enabled state untouched,
                    // and any other type forces 999.
                    if (cboCorpType.SelectedValue.ToString().Equals("10"))
                    {
                        txtIncoRegAddr.Enabled = true;
                        txtIncoRegAddr.BackColor = CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
                        lblIncoRegAddr.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                        ControlCommon.ChangeComboBoxRowFilter(cboEcoType, "  CODE <> '999'", false);
                        cboEcoType.Enabled = true;
                    }
                    else
                    {
                        // Only the colours are reset here; Enabled of the registered address keeps
                        // whatever value it had before.
                        txtIncoRegAddr.BackColor = CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
                        lblIncoRegAddr.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;

                        if (cboCorpType.SelectedValue.ToString().Equals("11"))
                        {
                            ControlCommon.ChangeComboBoxRowFilter(cboEcoType, "  CODE <> '999'", false);
                            cboEcoType.Enabled = true;
                        }
                        else
                        {
                            // Example: type "12" narrows the economic-type list to rows with CODE
                            // '999', selects that value and locks the combo. The filter is applied
                            // first so the value is picked from the narrowed list.
                            ControlCommon.ChangeComboBoxRowFilter(cboEcoType, "  CODE = '999'", false);
                            cboEcoType.SelectedValue = "999";
                            cboEcoType.Enabled = false;
                        }
                    }
                }
                else if (AppVersionInfo.App_info.ToUpper().Equals("ZJRC"))
                {
                    // ZJRC edition: strAgentType becomes "1" for type 82 and "2" for every other
                    // type.
                    if (cboCorpType.SelectedValue.ToString() == "82")
                    {
                        strAgentType = "1";
                    }
                    else
                    {
                        strAgentType = "2";
                    }
                }
                else if (AppVersionInfo.App_info.ToUpper().Equals("JD"))
                {
                    // JD edition: type 84 sets strAgentType to an empty string, any other type
                    // sets "3".
                    if (cboCorpType.SelectedValue.ToString() == "84")
                    {
                        strAgentType = "";
                    }
                    else
                    {
                        strAgentType = "3";
                    }
                }
            }
            // Both branches give the fee-bank labels the common colour; only the pay-bank labels
            // differ, being marked as required input for every type except "60".
            if (cboCorpType.SelectedValue.Equals("60"))
            {
                lblFeeBank.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                lblFeeBankCode.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                lblFeeBankName.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                lblPayBank.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                lblPayBankCode.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                lblPayBankName.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            }
            else
            {
                lblFeeBank.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                lblFeeBankCode.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                lblFeeBankName.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                lblPayBank.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                lblPayBankCode.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                lblPayBankName.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }
        }
        /// <summary>
        /// 隶属关系事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBelong_SelectedValueChanged(object sender, EventArgs e)
        {
            // The rule object is keyed on the corporation type, so nothing happens without one; a
            // null affiliation value is passed as an empty string.
            if (cboCorpType.SelectedIndex == -1)
            {
                return;
            }
            else
            {
                // This two-argument constructor takes only type and affiliation, so the
                // special-person flag and bddwbs that ResetCorpSSState passes are not part of this
                // recalculation.
                SSInfoByCorpTypeLogicCommon logic = new SSInfoByCorpTypeLogicCommon(cboCorpType.SelectedValue.ToString(),
                    cboBelong.SelectedValue  == null?"":cboBelong.SelectedValue.ToString());
                SetCorpSSInfoWithCorpType(logic);
            }
        }
        /// <summary>
        /// 根据当前参保单位类型、特殊缴费人员标志、隶属单位标志重置参保险种状态
        /// </summary>
        private bool ResetCorpSSState()
        {
            // Returning false here makes cboCorpType_SelectedValueChanged stop before its edition
            // rules.
            if (cboCorpType.SelectedIndex < 0)
            {
                return false;
            }
            // The special-person flag stays empty when cboSpecialID has no selection.
            string specialPersonFlag = string.Empty;
            if (cboSpecialID.SelectedIndex > -1)
            {
                specialPersonFlag = cboSpecialID.SelectedValue.ToString();
            }
            SSInfoByCorpTypeLogicCommon logic = new SSInfoByCorpTypeLogicCommon(
                        cboCorpType.SelectedValue.ToString(),
                        specialPersonFlag,
                        bddwbs,
                        cboBelong.SelectedValue  == null?"":cboBelong.SelectedValue.ToString());
            // Street edition only: a change to or from type 84 is refused while the corporation
            // still has people of the other kind, looked up through GetPersonofUnemploy with "1"
            // when moving to 84 and "2" when moving away from it. A non-empty first result table
            // rolls the combo back to sOldCorptype, shows the message and returns false before any
            // check box is touched.
            if (AppVersionInfo.IsStreet())
            {
                //将非“失业人员社会保险代理处”单位下的非失业人员变更为失业人员单位时，适当提示错误信息。
                if (cboCorpType.SelectedValue.ToString() == "84")
                {
                    // Only an actual change triggers the lookup; if sOldCorptype is already 84
                    // nothing is queried.
                    if (sOldCorptype != "84")
                    {
                        DataSet dsPerson = corpFacade.GetPersonofUnemploy(corpSN, "1");
                        // A null DataSet or an empty first table lets the change through.
                        if (dsPerson != null && dsPerson.Tables[0].Rows.Count > 0)
                        {
                            cboCorpType.SelectedValue = sOldCorptype;
                            MessageBox.Show("该单位下有非失业人员，不能变更为“失业人员社会保险代理处”", "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            return false;
                        }
                    }
                }
                else
                {
                    if (sOldCorptype == "84")
                    {
                        DataSet dsPerson = corpFacade.GetPersonofUnemploy(corpSN, "2");
                        if (dsPerson != null && dsPerson.Tables[0].Rows.Count > 0)
                        {
                            cboCorpType.SelectedValue = sOldCorptype;
                            MessageBox.Show("该单位下有失业人员，不能变更为非“失业人员社会保险代理处”", "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            return false;

                        }
                    }
                }
                // Applies the rule-based enabled and checked states; when the selection equals
                // sOldCorptype, SetCorpSSInfo runs afterwards and has the last word on the boxes.
                SetCorpSSInfoWithCorpType(logic);

                if (sOldCorptype == cboCorpType.SelectedValue.ToString())
                {
                    SetCorpSSInfo();
                }
            }
            // PTDW and ZJRC apply the rule here, the street branch applied it above, and an
            // edition matching none of these leaves the check boxes as they are while still
            // returning true.
            if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
            {
                SetCorpSSInfoWithCorpType(logic);
            }
            else if (AppVersionInfo.App_info.ToUpper().Equals("ZJRC"))
            {
                SetCorpSSInfoWithCorpType(logic);
            }
            return true;
        }
        /// <summary>
        /// 根据参保单位类型设置险种Enable状态
        /// </summary>
        /// <param name="ssInfoByCorpType">险种参保规则</param>
        private void SetCorpSSInfoWithCorpType(SSInfoByCorpTypeLogicCommon ssInfoByCorpType)
        {
            // Enabled is set before Checked for all five boxes. Bearing is checked before medical,
            // and chboMedical_CheckedChanged, when it handles medical's change, unchecks a checked
            // and enabled bearing box once medical turns off, so bearing can end unchecked even
            // when the rule sets it.
            chboBearing.Enabled = ssInfoByCorpType.ShengYuEnabled;
            chboCompo.Enabled = ssInfoByCorpType.GongShangEnabled;
            chboEndowment.Enabled = ssInfoByCorpType.YangLaoEnabled;
            chboMedical.Enabled = ssInfoByCorpType.YiLiaoEnabled;
            chboUnemployment.Enabled = ssInfoByCorpType.ShiYeEnabled;

            //根据规则重新设置险种参保情况
            chboBearing.Checked = ssInfoByCorpType.ShengYu;
            chboCompo.Checked = ssInfoByCorpType.GongShang;
            chboEndowment.Checked = ssInfoByCorpType.YangLao;
            chboMedical.Checked = ssInfoByCorpType.YiLiao;
            chboUnemployment.Checked = ssInfoByCorpType.ShiYe;
        }

        /// <summary>
        /// 参保开户银行Change事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboFeeBank_SelectedValueChanged(object sender, EventArgs e)
        {
            // An empty fee-bank selection only clears the code text box; the pay bank keeps its
            // current selection.
            if (cboFeeBank.SelectedIndex < 0)
            {
                txtFeeBank.Text = string.Empty;
                return;
            }
            
            // The pay bank follows the fee bank, and the text box shows the selected value, not
            // the display text.
            cboPayBank.SelectedValue = cboFeeBank.SelectedValue;
            txtFeeBank.Text = Convert.ToString(cboFeeBank.SelectedValue);
        }

        #endregion

        #region 画面设置

        /// <summary>
        /// 设置画面为可编辑状态
        /// </summary>
        private void SetFormEnable()
        {
            // Opens the general, affiliation, bank and insurance check-box fields, then the Sixian
            // and medical groups. It leaves the superior SSN, name and org code, the fee and pay
            // bank text boxes, the five insurance date editors, cboTradeRate and cboPayArea as
            // they are; txtSuperiorSSN and cboPayArea are opened by
            // cboFeeType_SelectedValueChanged and DateEditMedical by chboMedical_CheckedChanged.
            txtSSN.Enabled = true;
            txtOrgCode.Enabled = true;//组织机构代码
            txtCorpName.Enabled = true;
            txtCorpTel.Enabled = true;
            txtAddress.Enabled = true;
            txtZip.Enabled = true;
            txtShortName.Enabled = true;
            txtFax.Enabled = true;
            txtURL.Enabled = true;
            txtEmail.Enabled = true;
            cboIncoLicenseType.Enabled = true;
            txtIncoLicenseNo.Enabled = true;
            txtIncoLicenceDate.Enabled = true;
            txtIncoLicenseUsefulLife.Enabled = true;
            txtIncoRegAddr.Enabled = true;
            txtApproveCorp.Enabled = true;
            txtApproveDate.Enabled = true;
            txtApproveFileNo.Enabled = true;
            txtDelegateName.Enabled = true;
            txtDelegateIDNo.Enabled = true;
            txtDelegateTel.Enabled = true;
            txtFeeManager.Enabled = true;
            txtFeeManagerDept.Enabled = true;
            txtFeeManagerTel.Enabled = true;
            cboCorpType.Enabled = true;
            cboBelong.Enabled = true;
            cboEcoType.Enabled = true;
            cboTrade.Enabled = true;
            cboDelegateCorpType.Enabled = true;
            cboTradeCode.Enabled = true;
            cboDistrict.Enabled = true;
            //隶属单位
            txtSuperior.Enabled = true;
            cboFeeBank.Enabled = true;
            txtFeeBankAccName.Enabled = true;
            txtFeeBankAccount.Enabled = true;
            cboPayBank.Enabled = true;
            txtPayBankAccName.Enabled = true;
            txtPayBankAccount.Enabled = true;
            // All five insurance boxes are enabled regardless of the corporation-type rule; they
            // follow the rule again only when SetCorpSSInfoWithCorpType next runs.
            chboEndowment.Enabled = true;
            chboUnemployment.Enabled = true;
            chboCompo.Enabled = true;
            chboBearing.Enabled = true;
            chboMedical.Enabled = true;
            SetFormSixianEnable();
            SetFormMedicalEnable();

        }

        /// <summary>
        /// 设置参保信息(六险)信息为可编辑
        /// </summary>
        private void SetFormSixianEnable()
        {
            // cboTradeRate is not enabled here; its value is set through
            // cboTradeCode_SelectedValueChanged.
            txtPayManager.Enabled = true;
            txtPayManagerDept.Enabled = true;
            txtPayManagerTel.Enabled = true;
            cboJoinWay.Enabled = true;
            cboBalanceCyc.Enabled = true;//日历月/自然月
            cboSpecialID.Enabled = true;
            cboFeeBelongDept.Enabled = true;
            DateEditConsStart.Enabled = true;
            DateEditConsEnd.Enabled = true;//建设工程缴费期
            DateEditMaintStart.Enabled = true;
            DateEditMaintEnd.Enabled = true;//建设工程维修期
            DateEditFinish.Enabled = true;
            DateEditDelay.Enabled = true;//手续不齐、延报截止日
        }
        /// <summary>
        /// 设置参保单位信息(医疗)为可编辑
        /// </summary>
        private void SetFormMedicalEnable()
        {
            // cboPayArea is not enabled here; cboFeeType_SelectedValueChanged decides whether it
            // is editable.
            cboFeeType.Enabled = true;
            cboFeeArea.Enabled = true;
            cboTranstype.Enabled = true;
            txtConfDate.Enabled = true;
            cboSSRegOrg.Enabled = true;
            txtLicenceDate.Enabled = true;
        }

        /// <summary>
        /// 设置画面为只读状态
        /// </summary>
        private void SetFormDisEnable()
        {
            // Locks every field that SetFormEnable opens plus the superior, bank text and
            // insurance date controls, and its two group methods also lock cboTradeRate and
            // cboPayArea.
            txtSSN.Enabled = false;
            txtOrgCode.Enabled = false;//组织机构代码
            txtCorpName.Enabled = false;
            txtCorpTel.Enabled = false;
            txtAddress.Enabled = false;
            txtZip.Enabled = false;
            txtShortName.Enabled = false;
            txtFax.Enabled = false;
            txtURL.Enabled = false;
            txtEmail.Enabled = false;
            cboIncoLicenseType.Enabled = false;
            txtIncoLicenseNo.Enabled = false;
            txtIncoLicenceDate.Enabled = false;
            txtIncoLicenseUsefulLife.Enabled = false;
            txtIncoRegAddr.Enabled = false;
            txtApproveCorp.Enabled = false;
            txtApproveDate.Enabled = false;
            txtApproveFileNo.Enabled = false;
            txtDelegateName.Enabled = false;
            txtDelegateIDNo.Enabled = false;
            txtDelegateTel.Enabled = false;
            txtFeeManager.Enabled = false;
            txtFeeManagerDept.Enabled = false;
            txtFeeManagerTel.Enabled = false;
            cboCorpType.Enabled = false;
            cboBelong.Enabled = false;
            cboEcoType.Enabled = false;
            cboTrade.Enabled = false;
            cboDelegateCorpType.Enabled = false;
            cboTradeCode.Enabled = false;
            cboDistrict.Enabled = false;
            //隶属单位
            txtSuperiorSSN.Enabled = false;//隶属单位社会保险编码
            txtSuperiorOrgCode.Enabled = false;
            txtSuperiorCorpName.Enabled = false;//隶属单位名称
            txtSuperior.Enabled = false;
            cboFeeBank.Enabled = false;
            txtFeeBank.Enabled = false;
            txtFeeBankAccName.Enabled = false;
            txtFeeBankAccount.Enabled = false;
            cboPayBank.Enabled = false;
            txtPayBank.Enabled = false;
            txtPayBankAccName.Enabled = false;
            txtPayBankAccount.Enabled = false;
            chboEndowment.Enabled = false;
            chboUnemployment.Enabled = false;
            chboCompo.Enabled = false;
            chboBearing.Enabled = false;
            chboMedical.Enabled = false;
            // The date editors are locked but keep their values.
            DateEditEndowment.Enabled = false;
            DateEditUnemployment.Enabled = false;
            DateEditCompo.Enabled = false;
            DateEditBearing.Enabled = false;
            DateEditMedical.Enabled = false;
            SetFormSixianDisEnable();
            SetFormMedicalDisEnable();

        }
        /// <summary>
        /// 设置参保单位信息(六险)信息为不可编辑
        /// </summary>
        private void SetFormSixianDisEnable()
        {
            txtPayManager.Enabled = false;
            txtPayManagerDept.Enabled = false;
            txtPayManagerTel.Enabled = false;
            cboJoinWay.Enabled = false;
            cboTradeRate.Enabled = false;
            cboBalanceCyc.Enabled = false;
            cboSpecialID.Enabled = false;
            cboFeeBelongDept.Enabled = false;
            DateEditConsStart.Enabled = false;
            DateEditConsEnd.Enabled = false;
            DateEditMaintStart.Enabled = false;
            DateEditMaintEnd.Enabled = false;
            DateEditFinish.Enabled = false;
            DateEditDelay.Enabled = false;
        }
        /// <summary>
        /// 设置参保单位信息(医疗)为不可编辑
        /// </summary>
        private void SetFormMedicalDisEnable()
        {
            cboFeeType.Enabled = false;
            cboFeeArea.Enabled = false;
            cboPayArea.Enabled = false;
            cboTranstype.Enabled = false;
            txtConfDate.Enabled = false;
            cboSSRegOrg.Enabled = false;
            txtLicenceDate.Enabled = false;
        }

        /// <summary>
        /// 单位变更表Click事件（私有）
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件状态</param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Without a loaded corporation number the print button does nothing.
            if (!string.IsNullOrEmpty(corpSN))
            {
                InitCorpChangeReport();
            }
        }
        #endregion

        private void cboCorp_Change(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty, and the combo is then cleared through
            // ControlCommon.ClearCombo.
            if (cboCorp.Text.Trim().Length == 0)
            {
                ControlCommon.ClearCombo(cboCorp);
            }
        }

        #region 费用征缴、汇缴
        /// <summary>
        /// 费用征缴和汇缴类型Change事件（私有）
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件状态</param>
        private void cboFeeType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboFeeType.SelectedIndex < 0)
            {
                return;
            }
            else
            {
                // Fee type "1" fixes the fee area to sFeeArea and locks it, opens the pay area and
                // superior SSN, and locks the fee bank fields while keeping their values. Any
                // other type does the reverse and also clears the fee bank selection, the pay bank
                // text, the fee account fields and all three superior fields.
                if (Convert.ToString(cboFeeType.SelectedValue).Equals("1"))
                {
                    cboFeeArea.SelectedValue = sFeeArea;
                    cboFeeArea.Enabled = false;
                    cboPayArea.Enabled = true;
                    cboPayArea.BackColor = CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
                    txtSuperiorSSN.Enabled = true;
                    txtSuperiorSSN.BackColor = CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
                    cboFeeBank.Enabled = false;
                    txtFeeBankAccName.Enabled = false;
                    txtFeeBankAccount.Enabled = false;
                }
                else
                {
                    cboFeeArea.Enabled = true;
                    // The pay area is copied once from the current fee area and then locked; a
                    // later fee-area change is not mirrored by this handler.
                    cboPayArea.SelectedValue = Convert.ToString(cboFeeArea.SelectedValue);
                    cboPayArea.Enabled = false;
                    cboPayArea.BackColor = CommandInfo.FIELD_BACK_COLOR_TOOLTIP;
                    cboFeeBank.Enabled = true;
                    txtFeeBankAccName.Enabled = true;
                    txtFeeBankAccount.Enabled = true;
                    // If this raises cboFeeBank_SelectedValueChanged, that handler only clears
                    // txtFeeBank and leaves the pay bank selection unchanged.
                    cboFeeBank.SelectedIndex = -1;
                    txtPayBank.Text = String.Empty;
                    txtFeeBankAccName.Text = String.Empty;
                    txtFeeBankAccount.Text = String.Empty;
                    txtSuperiorSSN.Text = "";
                    txtSuperiorCorpName.Text = "";
                    txtSuperiorOrgCode.Text = "";
                    txtSuperiorSSN.Enabled = false;
                    txtSuperiorSSN.BackColor = System.Drawing.SystemColors.Info;
                }
            }
        }
        #endregion

        private void cboTradeCode_SelectedValueChanged(object sender, EventArgs e)
        {
            // The rate combo is positioned on the same value as the trade code; a null code clears
            // the rate combo and its text.
            if (cboTradeCode.SelectedValue != null)
            {
                cboTradeRate.SelectedValue = cboTradeCode.SelectedValue;
            }
            else
            {
                ControlCommon.ClearCombo(cboTradeRate);
                cboTradeRate.Text = "";
            }
        }

        private void txtFeeManagerTel_KeyDown(object sender, KeyEventArgs e)
        {
            // 按确认键焦点跳到征缴经办人

            if ((e.KeyCode == Keys.Enter | e.KeyCode == Keys.Return))
            {
                // Keys.Enter and Keys.Return have the same value, so this is a single key test;
                // Enter on the fee manager phone opens tabPageSheetReg2 and focuses it.
                tabInfor.SelectedTab = tabPageSheetReg2;
                tabPageSheetReg2.Focus();
            }
        }

        private void DateEditMedical_KeyDown(object sender, KeyEventArgs e)
        {
            // 按确认键焦点跳到六险信息

            if ((e.KeyCode == Keys.Enter | e.KeyCode == Keys.Return))
            {
                // Enter on the medical date opens the Sixian page.
                tabInfor.SelectedTab = tabPageSheetRegSixian;
                tabPageSheetRegSixian.Focus();
            }
        }

        private void DateEditDelay_KeyDown(object sender, KeyEventArgs e)
        {
            // 按确认键焦点跳到医疗保险信息

            if ((e.KeyCode == Keys.Enter | e.KeyCode == Keys.Return))
            {
                // Enter on the delay date opens the medical page.
                tabInfor.SelectedTab = tabPageSheetRegMedical;
                tabPageSheetRegMedical.Focus();
            }
        }

        #region 搜索匹配
        private void cboCorp_KeyUp(object sender, KeyEventArgs e)
        {
            // Typed text is matched against the SSN, Name and OrgCode columns by the shared
            // C1Extension helper.
            ClientCommon.Common.C1Extension.MatchCboByTextOnKeyUp(cboCorp, e, "SSN, Name,OrgCode");
        }
        #endregion

        #region 搜索匹配
        private void cboFeeBank_KeyUp(object sender, KeyEventArgs e)
        {
            // The fee and pay bank combos both match on CODE and NAME.
            ClientCommon.Common.C1Extension.MatchCboByTextOnKeyUp(cboFeeBank, e, "CODE,NAME");
        }

        #endregion

        #region 搜索匹配
        private void cboPayBank_KeyUp(object sender, KeyEventArgs e)
        {
            ClientCommon.Common.C1Extension.MatchCboByTextOnKeyUp(cboPayBank, e, "CODE,NAME");
        }
        #endregion

        #region 险种 Changed事件
        private void chboEndowment_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chboUnemployment_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chboCompo_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chboBearing_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chboMedical_CheckedChanged(object sender, EventArgs e)
        {
            // When bMedicalDisable is set, checking medical reopens the medical fields; unchecking
            // does not lock them again.
            if (bMedicalDisable)
            {
                if (chboMedical.Checked)
                {
                    SetFormMedicalEnable();
                }
            }
            // The medical date follows the box: checking writes today's date, replacing any
            // earlier one, and unchecking stores DBNull. This also happens when
            // SetCorpSSInfoWithCorpType changes the box.
            DateEditMedical.Enabled = chboMedical.Checked;
            if (DateEditMedical.Enabled)
            {
                DateEditMedical.Value = System.DateTime.Today;
            }
            else
            {
                DateEditMedical.Value = DBNull.Value;
            }
            // Bearing is not left checked without medical, but it is unchecked only when its box
            // is enabled, so a disabled bearing box keeps its state.
            if (!chboMedical.Checked)
            {
                if (chboBearing.Checked && chboBearing.Enabled)
                {
                    chboBearing.Checked = false;
                }
            }
        }
        #endregion
        #region 方法
        #region 是否存在参保人员的业务控制

        private bool HavePersonSSInfo(string strSSType)
        {
            // The answer comes straight from corpFacade for the loaded corpSN and the given
            // insurance type.
            return corpFacade.HavePersonBySSType(corpSN, strSSType);
        }
        #endregion
        #endregion

        private void gridCorpList_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // With pending edits the user is asked to save, and Yes runs btnSave_Click with the
            // grid's event arguments. The selection change is not cancelled here in either case.
            if (CheckDataChanged())//如果修改过 数据
            {
                DialogResult result;
                result = MessageBox.Show(this, " 单位信息已经发生变更，是否保存？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)//“是”保存修改 
                {
                    btnSave_Click(btnSave, e);
                }
            }
        }

        private void txtFeeBankAccName_Leave(object sender, EventArgs e)
        {
            // Leaving the fee account name copies it over the pay account name, replacing whatever
            // was typed there.
            txtPayBankAccName.Text = txtFeeBankAccName.Text;
        }
        private void cboSpecialID_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no special flag selected nothing changes.
            if (cboSpecialID.SelectedIndex > -1)
            {
                if (cboSpecialID.SelectedValue.ToString() == "1")//参保单位医疗保险申报类型为特殊时，不能参加工伤
                {
                    // Flag "1" enables all insurance boxes except chboCompo when bddwbs is "1",
                    // leaving the checked states as they are; any other flag recalculates through
                    // ResetCorpSSState, whose false result is ignored here.
                    chboBearing.Enabled = true;
                    if (bddwbs == "1")//参加企业医疗独立参保的单位不能参加工伤
                    {
                        chboCompo.Enabled = false;
                    }
                    else
                    {
                        chboCompo.Enabled = true;
                    }
                    chboEndowment.Enabled = true;
                    chboMedical.Enabled = true;
                    chboUnemployment.Enabled = true;
                }
                else
                {
                    ResetCorpSSState();
                }
            }
        }
    }
}
