/*
 * Handles control events on the unit information entry form. Leaving the superior SSN box
 * validates it, looks the unit up through corpFacade and copies its org code, name, fee area,
 * belong code and bank account into this form. The fee type, cboOffiFlag and cboOffiCorpFeeType
 * combos switch groups of fields on or off, mark which labels are required and set the filter on
 * dvBelong. The form fields sSuperiorSN, sSuperBelong and sFeeArea are shared between handlers:
 * cboFeeType's handler restores the fee area from sFeeArea, which only a successful superior
 * lookup fills. Checkbox handlers tie each date editor to its checkbox, and Enter key handlers
 * move between tabs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Facade;

using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using C1.Win.C1Input;
using C1.Win.C1Report;
using C1.Win.C1Preview;
using C1.C1Excel;


namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary>
    /// 单位基本信息录入追加窗体
    /// </summary>
    public partial class InputCorpInfoForm : Form
    {
        /// <summary>
        /// 失去焦点时判断所填写的集中缴费单位的社保登记号是否有效
        /// </summary>
        private void txtSuperiorSSN_Leave(object sender, EventArgs e)
        {
            #region 变量初始化

            // Holds the belong selection as it was on entry, so it can be put back after the
            // dvBelong filter is changed at the end.
            string sBelong = "";
            
            DataSet dsCorpInfo = new DataSet();       
            
            #endregion
            
            #region 隶属关系初始化
            
            if (cboBelong.SelectedValue != null)
            {
                sBelong = cboBelong.SelectedValue.ToString();
            }

            #endregion

            // Earlier superior results are cleared first, so any rejected or failed check below
            // leaves these fields empty instead of showing the previous unit.
            sSuperiorSN = "";                                
            txtSuperiorOrgCode.Text = string.Empty;
            txtSuperiorCorpName.Text = string.Empty;

            // The lookup runs only for fee type "1" with a nonblank SSN. Fee type "2" or a blank
            // SSN goes to the block further down, and any other fee type with an SSN entered runs
            // neither block.
            if (cboFeeType.SelectedValue.ToString().Equals("1") && txtSuperiorSSN.Text.Trim().Length > 0)
            {
                string sSsnError = string.Empty;
                SSNHelper ssnHelp = new SSNHelper(txtSuperiorSSN.Text);
                // SSNHelper.Verify runs first; if it fails, its own message is shown and neither
                // IsSsn nor the database lookup is reached.
                if (!ssnHelp.Verify(out sSsnError, false))
                {
                    MessageBox.Show(sSsnError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                #region 集中缴费单位社会保险登记号是否合法

                if (!BussinessLogicCommon.IsSsn(txtSuperiorSSN.Text.Trim()))
                {
                    MessageBox.Show(this, "请录入正确的集中缴费单位社会保险登记号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                #endregion

                #region 单位的社保登记号是否存在，如果不存在，不授权

                // A null DataSet, a set with no tables, or an empty first table all count as an
                // unknown SSN.
                dsCorpInfo = corpFacade.GetCorpInfoBySsn(txtSuperiorSSN.Text.Trim());

                if (dsCorpInfo == null || dsCorpInfo.Tables.Count == 0 || dsCorpInfo.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(this, "集中缴费单位的社会保险登记号不存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                #endregion

                #region 如果集中缴费单位是子单位，返回，不继续向下进行

                // A unit that has its own SUPERIORCORP_CORPSN is itself a sub-unit and is refused,
                // so only top-level units can be chosen as the superior.
                if (dsCorpInfo.Tables[0].Rows[0]["SUPERIORCORP_CORPSN"] != null && dsCorpInfo.Tables[0].Rows[0]["SUPERIORCORP_CORPSN"].ToString() != "")
                {
                    MessageBox.Show(this, "所输入的集中缴费单位是子单位，请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                #endregion

                #region 获取集中缴费单位的组织机构代码和单位名称
                
                txtSuperiorOrgCode.Text = Convert.ToString(dsCorpInfo.Tables[0].Rows[0]["ORGCODE"]);
                txtSuperiorCorpName.Text = Convert.ToString(dsCorpInfo.Tables[0].Rows[0]["NAME"]);
                // sSuperiorSN is set only after every check above has passed, so it stays empty
                // for a rejected SSN.
                sSuperiorSN = Convert.ToString(dsCorpInfo.Tables[0].Rows[0]["CorpSn"]);

                sSuperBelong = dsCorpInfo.Tables[0].Rows[0]["belong"].ToString();
                // A database null comes back as DBNull, whose ToString is empty, so a missing
                // FEEAREACODE gives "". The value is kept in sFeeArea so that
                // cboFeeType_SelectedValueChanged can restore it.
                sFeeArea = dsCorpInfo.Tables[0].Rows[0]["FEEAREACODE"]==null?"":dsCorpInfo.Tables[0].Rows[0]["FEEAREACODE"].ToString();
                cboFeeArea.SelectedValue = sFeeArea;
                
                string sOffiFlag = dsCorpInfo.Tables[0].Rows[0]["CORPOFFIFLAG_NEW"]==null?"":dsCorpInfo.Tables[0].Rows[0]["CORPOFFIFLAG_NEW"].ToString();
                // Rejected when this form's cboOffiFlag is "1" but the superior's CORPOFFIFLAG_NEW
                // is not "1". Everything copied from the superior so far is undone before
                // returning.
                if (sOffiFlag != "1" && cboOffiFlag.SelectedIndex > -1 && cboOffiFlag.SelectedValue.ToString() == "1")
                {
                    MessageBox.Show(this, "所输入的集中缴费单位不是享受公费医疗待遇单位，其下级单位也不可以是公费医疗待遇的单位，请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    sSuperiorSN = "";
                    sSuperBelong = "";
                    sFeeArea = "";
                    ControlCommon.ClearCombo(cboFeeArea);
                    txtSuperiorOrgCode.Text = string.Empty;
                    txtSuperiorCorpName.Text = string.Empty;
                    return;
                }
                // When the superior's flag is "1", the same flag is forced here and the belong
                // list is narrowed to the superior's code alone. For example, sSuperBelong "41"
                // gives the filter CODE='41'.
                if (sOffiFlag == "1")
                {
                    cboOffiFlag.SelectedValue = "1";
                    cboOffiFlag.Enabled = true;
                    dvBelong.RowFilter = "CODE='" + sSuperBelong + "'";
                    cboBelong.SelectedValue = sSuperBelong;
                }

                #endregion

                #region 获取集中缴费单位的银行账户信息                               
                 
                // FEEBANK goes into both the text box and the combo, so the code and the list
                // selection agree.
                txtFeeBank.Text = dsCorpInfo.Tables[0].Rows[0]["FEEBANK"].ToString();
                cboFeeBank.SelectedValue = dsCorpInfo.Tables[0].Rows[0]["FEEBANK"].ToString();
                txtFeeBankAccName.Text = dsCorpInfo.Tables[0].Rows[0]["FEEBANKACCNAME"].ToString();
                txtFeeBankAccount.Text = dsCorpInfo.Tables[0].Rows[0]["FEEBANKACCOUNT"].ToString();


                #endregion

                #region 如果集中缴费单位信息合法，分缴费单位和出单出单单位消失相应的界面
                
                // The fee bank controls are locked because the account comes from the superior.
                // The pay bank side is filled from the same three columns.
                cboFeeBank.Enabled = false;
                txtFeeBankAccName.Enabled = false;
                txtFeeBankAccount.Enabled = false;               
                txtPayBank.Text = dsCorpInfo.Tables[0].Rows[0]["FEEBANK"].ToString();
                cboPayBank.SelectedValue = dsCorpInfo.Tables[0].Rows[0]["FEEBANK"].ToString();
                txtPayBankAccName.Text = dsCorpInfo.Tables[0].Rows[0]["FEEBANKACCNAME"].ToString();
                txtPayBankAccount.Text = dsCorpInfo.Tables[0].Rows[0]["FEEBANKACCOUNT"].ToString();              

                #endregion
            }  

            // Also reached by a plain fee-type-2 or blank-SSN leave. In this block the belong list
            // is reopened, and the fee bank fields become editable again.
            if (cboFeeType.SelectedValue.ToString().Equals("2") || txtSuperiorSSN.Text.Trim().Equals(""))
            {
                // When cboOffiFlag is "1", the belong list is limited to codes 4, 41 and 5;
                // otherwise the filter is removed and all rows show.
                if (cboOffiFlag.SelectedIndex > -1 && cboOffiFlag.SelectedValue.ToString() == "1")
                {
                    dvBelong.RowFilter = "CODE IN ('4','41','5')";
                }
                else
                {
                    dvBelong.RowFilter = "";
                }
                // Changing the filter can change what cboBelong holds, so the value captured on
                // entry is set back.
                cboBelong.SelectedValue = sBelong;
                cboFeeBank.Enabled = true;
                txtFeeBankAccName.Enabled = true;
                txtFeeBankAccount.Enabled = true;
            }
        }

        private void cboFeeBank_SelectedValueChanged(object sender, EventArgs e)
        {
            // A cleared selection returns early, so cboPayBank and txtFeeBank keep their values
            // when the fee bank is reset.
            if (cboFeeBank.SelectedIndex < 0) return;
            cboPayBank.SelectedValue = cboFeeBank.SelectedValue;
            txtFeeBank.Text = Convert.ToString(cboFeeBank.SelectedValue);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Skips the report when corpSN is null or empty.
            if (!string.IsNullOrEmpty(corpSN))
            {
                InitCorpReport(corpSN);
            }               

        }

        private void cboFeeType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboFeeType.SelectedIndex < 0) return;
            // Captured before the dvBelong filter is changed at the end, for the same reason as in
            // txtSuperiorSSN_Leave.
            string sBelong = cboBelong.SelectedIndex > -1 ? cboBelong.SelectedValue.ToString() : "";
            if (Convert.ToString(cboFeeType.SelectedValue).Equals("1"))
            {
                // For fee type "1", the fee area comes from the last accepted superior via
                // sFeeArea and is locked. The pay area copies it but stays editable.
                cboFeeArea.SelectedValue = sFeeArea;
                cboFeeArea.Enabled = false;
                cboPayArea.SelectedValue = Convert.ToString(cboFeeArea.SelectedValue);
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
                // For other fee types, the fee area is editable and the pay area copies it and is
                // locked. The superior fields are cleared and disabled.
                cboFeeArea.Enabled = true;
                cboPayArea.SelectedValue = Convert.ToString(cboFeeArea.SelectedValue);
                cboPayArea.Enabled = false;
                cboPayArea.BackColor = CommandInfo.FIELD_BACK_COLOR_TOOLTIP;

                txtSuperiorSSN.Text = "";
                txtSuperiorCorpName.Text = "";
                txtSuperiorOrgCode.Text = "";
                txtSuperiorSSN.Enabled = false;
                txtSuperiorSSN.BackColor = SystemColors.Info;

                //单位类型改变后，清空银行信息。
                cboFeeBank.Enabled = true;
                txtFeeBankAccName.Enabled = true;
                txtFeeBankAccount.Enabled = true;
                // cboFeeBank_SelectedValueChanged ignores index -1, so txtPayBank has to be
                // cleared here directly.
                cboFeeBank.SelectedIndex = -1;
                txtPayBank.Text = string.Empty;              
                txtFeeBankAccName.Text = string.Empty;
                txtFeeBankAccount.Text = string.Empty;

            }

            // Same belong-filter rule as in txtSuperiorSSN_Leave.
            if (cboOffiFlag.SelectedIndex > -1 && cboOffiFlag.SelectedValue.ToString() == "1")
            {
                dvBelong.RowFilter = "CODE IN ('4','41','5')";
            }
            else
            {
                dvBelong.RowFilter = "";
            }

            cboBelong.SelectedValue = sBelong;
        }

        private void txtCorpName_Leave(object sender, EventArgs e)
        {
            // The unit name is copied into the account name only while that field is editable,
            // which means it is not locked by fee type "1" or by an accepted superior.
            if (txtFeeBankAccName.Enabled)
            {
                txtFeeBankAccName.Text = txtCorpName.Text;
            }
        }

        private void cboTradeCode_SelectedValueChanged(object sender, EventArgs e)
        {
            // The trade code and trade rate combos share values, so picking a code selects the
            // rate row with the same value. No code clears the rate combo and its text.
            if (cboTradeCode.SelectedValue != null)
            {
                cboTradeRate.SelectedValue = cboTradeCode.SelectedValue;
                return;
            }

            ControlCommon.ClearCombo(cboTradeRate);
            cboTradeRate.Text = "";
        }

        private void txtFeeManagerTel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the last field of one tab jumps to the next tab. The three KeyDown handlers
            // chain the tabs in a fixed order.
            if (e.KeyCode == Keys.Return)
            {
                this.tabInfor.SelectedTab = tabPageSheetReg2;
                tabPageSheetReg2.Focus();
            }
        }

        private void DateEditMedical_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.tabInfor.SelectedTab = tabPageSheetRegSixian;
                tabPageSheetRegSixian.Focus();
            }
        }

        private void DateEditDelay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.tabInfor.SelectedTab = tabPageSheetRegMedical;
                tabPageSheetRegMedical.Focus();
            }
        }

        private void cboPayBank_KeyUp(object sender, KeyEventArgs e)
        {
            cboPayBank.MatchCboByTextOnKeyUp(e, "CODE,NAME");
        }

        private void cboFeeBank_KeyUp(object sender, KeyEventArgs e)
        {
            cboFeeBank.MatchCboByTextOnKeyUp(e, "CODE,NAME");
        }

        private void chboEndowment_CheckedChanged(object sender, EventArgs e)
        {
            // The editor's Enabled state follows the checkbox. Checking it fills in today's date;
            // unchecking it sets DBNull, so the editor holds no date.
            DateEditEndowment.Enabled = this.chboEndowment.Checked;
            if (DateEditEndowment.Enabled)
            {
                DateEditEndowment.Value = DateTime.Today;
            }
            else
            {
                DateEditEndowment.Value = System.DBNull.Value;
            }
        }

        private void chboUnemployment_CheckedChanged(object sender, EventArgs e)
        {
            DateEditUnemployment.Enabled = this.chboUnemployment.Checked;
            if (DateEditUnemployment.Enabled)
            {
                DateEditUnemployment.Value = DateTime.Today;
            }
            else
            {
                DateEditUnemployment.Value = System.DBNull.Value;
            }
        }

        private void chboCompo_CheckedChanged(object sender, EventArgs e)
        {
            DateEditCompo.Enabled = this.chboCompo.Checked;
            if (DateEditCompo.Enabled)
            {
                DateEditCompo.Value = DateTime.Today;
            }
            else
            {
                DateEditCompo.Value = System.DBNull.Value;
            }
        }

        private void chboBearing_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chboMedical_CheckedChanged(object sender, EventArgs e)
        {
            DateEditMedical.Enabled = this.chboMedical.Checked;
            if (DateEditMedical.Enabled)
            {
                DateEditMedical.Value = DateTime.Today;
            }
            else
            {
                DateEditMedical.Value = System.DBNull.Value;
            }
        }

        private void txtFeeBankAccName_Leave(object sender, EventArgs e)
        {
            // The pay account name mirrors the fee account name each time the fee account name
            // field is left.
            txtPayBankAccName.Text = txtFeeBankAccName.Text;
        }

      

        private void cboOffiFlag_SelectedValueChanged(object sender, EventArgs e)
        {
            // A cleared selection is ignored, leaving the field group as it was.
            if (cboOffiFlag.SelectedIndex == -1)
            {
                return;
            }
            string sBelong = cboBelong.SelectedIndex > -1 ? cboBelong.SelectedValue.ToString() : "";
            // For "0", every field in the group is emptied, labels 67 to 74 go back to the common
            // colour, and the group is disabled.
            if (cboOffiFlag.SelectedValue.ToString() == "0")
            {   
                cboOffiCorpType.SelectedIndex = -1;
                cboOffiCorpFeeType.SelectedIndex = -1;
                txtActualNum.Value = null;
                txtApproveNum.Value = null;
                txtCaizhengNum.Value = null;
                txtCorpFeeNum.Value = null;
                txtZaizhiNum.Value = null;
                txtRetireNum.Value = null;
                label67.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label68.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label69.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label70.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label71.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label72.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label73.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label74.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.SetFormEnableORNot(false);
                // SetFormEnableORNot(false) also disables cboOffiFlag, so it is re-enabled here so
                // the user can switch back to "1".
                this.cboOffiFlag.Enabled = true;
                this.dvBelong.RowFilter = "";
                cboBelong.SelectedValue = sBelong;

                cboTradeCode.Enabled = true;

            }else if(cboOffiFlag.SelectedValue.ToString() == "1")
            {
                // For "1", the group is enabled, the counts start at 0, labels 67 to 74 are marked
                // as required, and belong is limited to codes 4, 41 and 5.
                this.SetFormEnableORNot(true);
                txtActualNum.Value = 0;
                txtApproveNum.Value = 0;;
                txtCaizhengNum.Value = 0;
                txtCorpFeeNum.Value = 0;
                txtZaizhiNum.Value = 0;
                txtRetireNum.Value = 0;
                label67.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label68.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label69.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label70.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label71.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label72.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label73.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label74.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.dvBelong.RowFilter = "CODE IN ('4','41','5')";
                cboBelong.SelectedValue = sBelong;
            }
        }
        /// <summary>
        /// Sets Enabled for the cboOffiFlag group from bFlag, except txtCaizhengNum, which is
        /// always disabled here. cboOffiCorpFeeType_SelectedValueChanged turns it on for any value
        /// other than "2".
        /// </summary>
        private void SetFormEnableORNot(bool bFlag)
        {
            cboOffiFlag.Enabled = bFlag;
            cboOffiCorpType.Enabled =bFlag;
            cboOffiCorpFeeType.Enabled = bFlag;
            txtActualNum.Enabled = bFlag;
            txtApproveNum.Enabled = bFlag;
            txtCaizhengNum.Enabled = false;
            txtCorpFeeNum.Enabled = bFlag;
            txtZaizhiNum.Enabled = bFlag;
            txtRetireNum.Enabled = bFlag;
        }

        private void cboOffiCorpFeeType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboOffiCorpFeeType.SelectedIndex == -1)
            {
                return;
            }
            // For "1", txtCaizhengNum is required and txtCorpFeeNum is disabled and zeroed. For
            // "2" it is the reverse. Any other value enables both, zeroes both and marks both as
            // required.
            if (cboOffiCorpFeeType.SelectedValue.ToString() == "1")
            {
                this.txtCaizhengNum.Enabled = true;
                this.txtCorpFeeNum.Enabled = false;
                this.txtCorpFeeNum.Value = 0;
                label69.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label70.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;

            }
            else if (cboOffiCorpFeeType.SelectedValue.ToString() == "2")
            {
                this.txtCaizhengNum.Enabled = false;
                this.txtCorpFeeNum.Enabled = true;
                this.txtCaizhengNum.Value = 0;
                label69.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                label70.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }
            else
            {
                this.txtCaizhengNum.Enabled = true;
                this.txtCorpFeeNum.Enabled = true;
                this.txtCaizhengNum.Value = 0;
                this.txtCorpFeeNum.Value = 0;
                label69.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                label70.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }
        }

        private void cboBelong_SelectedValueChanged(object sender, EventArgs e)
        {
            // Needs a corp type selected; a missing belong value is passed as "". The
            // SSInfoByCorpTypeLogicCommon built from the pair is handed to SetSSInfoWithCorpType.
            if (cboCorpType.SelectedIndex == -1)
            {
                return;
            }
            SSInfoByCorpTypeLogicCommon lModel = new SSInfoByCorpTypeLogicCommon(cboCorpType.SelectedValue.ToString(), cboBelong.SelectedValue == null ? "" : cboBelong.SelectedValue.ToString());
            SetSSInfoWithCorpType(lModel);
        }


        private void cboCorpType_KeyUp(object sender, KeyEventArgs e)
        {
            cboCorpType.MatchCboByTextOnKeyUp(e, "CODE,NAME");
        }
    }
}
