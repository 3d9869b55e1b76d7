/*
 * Copies the edited controls of the corporation form back into the rows of the dsCorp DataSet and
 * decides whether anything needs saving. CheckDataChanged drives the flow: it calls SetNewValues,
 * which writes the common row, then the medical row only when the medical box is checked, then the
 * join state of the M_CORPSSINFO rows of type "21". Date editors are stored as integers with their
 * dashes removed, and unselected combo boxes mostly become DBNull. The row setters also set the
 * bSixianInfoInsert and bMedicalInfoInsert flags that CheckDataChanged reads. CheckMatchXZ
 * separately checks a locked insurance checkbox against the state the corporation type demands.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using C1.Win.C1Report;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.Common;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary>
    /// 修改单位信息窗口
    /// </summary>
    public partial class ChangeCorpInfoForm : System.Windows.Forms.Form
    {
        #region CheckMatch

        /// <summary>
        /// Returns false only when the control is disabled and currentState differs from
        /// correctState. For example, with enableState false, correctState true and currentState
        /// false, it shows "…必须参加{sName}！" and returns false. When enableState is true it always
        /// returns true.
        /// </summary>
        private bool CheckMatchXZ(string sName, bool enableState, bool correctState, bool currentState)
        {
            string str = "";
            string func = "";
            // func picks the wording of the message: "必须" (must) when joining is required, "不能"
            // (cannot) when it is forbidden.
            if (correctState)
            {
                func = "必须";
            }
            else
            {
                func = "不能";
            }
            // Only locked states are checked, because the user cannot change them; editable
            // checkboxes pass without a message.
            if (!enableState)
            {
                //不可更改 
                if (!correctState.Equals(currentState))
                {
                    str = "企业类型为“"
                        + cboCorpType.Text.ToString() + "”的单位"
                        + func + "参加" + sName + "！";
                    MessageBox.Show(str, "提示");
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region CheckDataChanged

        /// <summary>
        /// With an empty corpSN it returns false without touching dsCorp. Otherwise it writes the
        /// current control values into dsCorp first, so the later change check compares the user's
        /// edits and not stale data. Calling it therefore changes dsCorp as a side effect.
        /// </summary>
        private bool CheckDataChanged()
        {
            if (corpSN.Length > 0)
            {
                //设置待修改的值
                SetNewValues();

                //只要析增表记录被增加，就醒Update。
                if (bSixianInfoInsert || bMedicalInfoInsert)
                {
                    // A flag is true when a setter appended a new row in this pass, so a save is
                    // needed even if no existing column changed.
                    return true;
                }

                // Otherwise the answer depends on DataConvert finding changed rows anywhere in
                // dsCorp, including the M_CORPSSINFO changes made by SetNewValues.
                return DataConvert.DataInRecordSetHasChanged(dsCorp);
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region SetNewValues

        /// <summary>
        /// The medical row is written only while chboMedical is checked, so unchecking leaves an
        /// existing medical row as it was. The SS info row for type "21" is updated on every call,
        /// with the checkbox state passed as the join flag.
        /// </summary>
        private void SetNewValues()
        {
            //设置单位共用信息
            SetTableCorpCommon(dsCorp);

            //设置医疗险种析增信息
            if (chboMedical.Checked == true)
            {
                SetTableCorpMedical(dsCorp);
            }

            // 更新CorpSSInfo_TABLE中险种参加状态
            string strSSType = "21";
            // Passes chboMedical.Checked as bJoin, so the matching M_CORPSSINFO rows follow the
            // checkbox. See SetTableCorpSSInfo for when a row is actually rewritten.
            SetTableCorpSSInfo(dsCorp, strSSType, chboMedical.Checked);

        }

        #endregion

        /// <summary>
        /// Writes every common-info control into the first row of M_CORPORATION_COMMON, so that
        /// table must already hold at least one row or Rows[0] throws. Text boxes are stored
        /// trimmed, and an empty box stays an empty string rather than DBNull. Combos with
        /// SelectedIndex below zero store DBNull.
        /// </summary>
        private void SetTableCorpCommon(DataSet dsCorpInfo)
        {
            DataRow dr = dsCorpInfo.Tables["M_CORPORATION_COMMON"].Rows[0];
            dr["SSN"] = txtSSN.Text.Trim();
            dr["NAME"] = txtCorpName.Text.Trim();
            dr["SHORTNAME"] = txtShortName.Text.Trim();
            if (cboCorpType.SelectedIndex >= 0)
                dr["CORPTYPE"] = cboCorpType.SelectedValue.ToString();
            else
                dr["CORPTYPE"] = DBNull.Value;
            if (cboBelong.SelectedIndex >= 0)
                dr["BELONG"] = cboBelong.SelectedValue.ToString();
            else
                dr["BELONG"] = DBNull.Value;
            if (cboEcoType.SelectedIndex >= 0)
                dr["ECOTYPE"] = cboEcoType.SelectedValue.ToString();
            else
                dr["ECOTYPE"] = DBNull.Value;
            // Unlike the other combos there is no else branch here, so when nothing is selected
            // the TRADECODE value already in the row is kept.
            if (cboTradeCode.SelectedIndex >= 0)
                dr["TRADECODE"] = cboTradeCode.SelectedValue.ToString();
            if (cboTrade.SelectedIndex >= 0)
                dr["TRADE"] = cboTrade.SelectedValue.ToString();
            else
                dr["TRADE"] = DBNull.Value;
            dr["SUPERIOR"] = txtSuperior.Text.Trim();
            dr["INCOREGADDR"] = txtIncoRegAddr.Text.Trim();
            if (cboIncoLicenseType.SelectedIndex >= 0)
                dr["INCOLICENSETYPE"] = cboIncoLicenseType.SelectedValue.ToString();
            else
                dr["INCOLICENSETYPE"] = DBNull.Value;
            dr["INCOLICENSENO"] = txtIncoLicenseNo.Text.Trim();
            // A date text such as "yyyy-MM-dd" becomes the number yyyyMMdd once its dashes are
            // removed. Any other non-digit character in the text makes Convert.ToInt64 throw a
            // FormatException. The same conversion is used for every date editor below.
            if (!txtIncoLicenceDate.ValueIsDbNull)
                dr["INCOLICENSEDATE"] = Convert.ToInt64(txtIncoLicenceDate.Text.Replace("-", ""));
            else
                dr["INCOLICENSEDATE"] = DBNull.Value;
            // Non-numeric text makes Convert.ToDecimal throw, and a blank box stores DBNull.
            if (!string.IsNullOrEmpty(txtIncoLicenseUsefulLife.Text.Trim()))
                dr["INCOLICENSEUSEFULLIFE"] = Convert.ToDecimal(txtIncoLicenseUsefulLife.Text.Trim());
            else
                dr["INCOLICENSEUSEFULLIFE"] = DBNull.Value;
            // APPROVECORP is the one plain text field that stores DBNull instead of an empty
            // string when blank.
            if (txtApproveCorp.Text.Trim().Length > 0)
                dr["APPROVECORP"] = txtApproveCorp.Text.Trim();
            else
                dr["APPROVECORP"] = DBNull.Value;
            if (!txtApproveDate.ValueIsDbNull)
                dr["APPROVEDATE"] = Convert.ToInt64(txtApproveDate.Text.Replace("-", ""));
            else
                dr["APPROVEDATE"] = DBNull.Value;
            dr["APPROVEFILENO"] = txtApproveFileNo.Text.Trim();
            if (cboDelegateCorpType.SelectedIndex >= 0)
                dr["DELEGATECORPTYPE"] = cboDelegateCorpType.SelectedValue.ToString();
            else
                dr["DELEGATECORPTYPE"] = DBNull.Value;
            dr["DELEGATENAME"] = txtDelegateName.Text.Trim();
            dr["DELEGATEIDNO"] = txtDelegateIDNo.Text.Trim().ToUpper();
            // Writes the uppercased value back to the text box, so what the user sees matches what
            // was stored.
            txtDelegateIDNo.Text = txtDelegateIDNo.Text.Trim().ToUpper();
            dr["DELEGATETEL"] = txtDelegateTel.Text.Trim();
            // Stores SelectedValue as an object, with no SelectedIndex check and no string
            // conversion.
            dr["DELEGATECARDTYPE"] = this.cboDelegateCardType.SelectedValue;
            dr["FEEMANAGER"] = txtFeeManager.Text.Trim();
            dr["FEEMANAGERDEPT"] = txtFeeManagerDept.Text.Trim();
            dr["FEEMANAGERTEL"] = txtFeeManagerTel.Text.Trim();
            if (cboFeeBank.SelectedIndex >= 0)
                dr["FEEBANK"] = cboFeeBank.SelectedValue.ToString();
            else
                dr["FEEBANK"] = DBNull.Value;
            dr["FEEBANKACCNAME"] = txtFeeBankAccName.Text.Trim();
            dr["FEEBANKACCOUNT"] = txtFeeBankAccount.Text.Trim();
            if (cboPayBank.SelectedIndex >= 0)
                dr["PAYBANK"] = cboPayBank.SelectedValue.ToString();
            else
                dr["PAYBANK"] = DBNull.Value;
            dr["PAYBANKACCNAME"] = txtPayBankAccName.Text.Trim();
            dr["PAYBANKACCOUNT"] = txtPayBankAccount.Text.Trim();
            dr["ORGCODE"] = txtOrgCode.Text.Trim();
            if (cboDistrict.SelectedIndex >= 0)
                dr["DISTRICTCODE"] = cboDistrict.SelectedValue.ToString();
            else
                dr["DISTRICTCODE"] = DBNull.Value;
            dr["ADDRESS"] = txtAddress.Text.Trim();
            dr["ZIP"] = txtZip.Text.Trim();
            dr["TEL"] = txtCorpTel.Text.Trim();
            dr["FAX"] = txtFax.Text.Trim();
            dr["URL"] = txtURL.Text.Trim();
            dr["EMAIL"] = txtEmail.Text.Trim();
            if (!DateEditEndowment.ValueIsDbNull)
                dr["ENDOWMENTDATE"] = Convert.ToInt64(DateEditEndowment.Text.Replace("-", ""));
            else
                dr["ENDOWMENTDATE"] = DBNull.Value;
            if (!DateEditUnemployment.ValueIsDbNull)
                dr["UNEMPLOYMENTDATE"] = Convert.ToInt64(DateEditUnemployment.Text.Replace("-", ""));
            else
                dr["UNEMPLOYMENTDATE"] = DBNull.Value;
            if (!DateEditCompo.ValueIsDbNull)
                dr["COMPODATE"] = Convert.ToInt64(DateEditCompo.Text.Replace("-", ""));
            else
                dr["COMPODATE"] = DBNull.Value;
            if (!DateEditMedical.ValueIsDbNull)
                dr["MEDICALDATE"] = Convert.ToInt64(DateEditMedical.Text.Replace("-", ""));
            else
                dr["MEDICALDATE"] = DBNull.Value;
            if (!DateEditBearing.ValueIsDbNull)
                dr["BEARINGDATE"] = Convert.ToInt64(DateEditBearing.Text.Replace("-", ""));
            else
                dr["BEARINGDATE"] = DBNull.Value;
            // With a superior SSN, the corporation is looked up through corpFacade, and the CORPSN
            // in the first row of the first result table becomes both the superior and the fee
            // corporation. An empty result makes Rows[0] throw.
            if (!string.IsNullOrEmpty(txtSuperiorSSN.Text.Trim()))
            {
                DataSet tmpData = corpFacade.GetCorpInfoBySsn(txtSuperiorSSN.Text.Trim());
                dr["SUPERIORCORP_CORPSN"] = tmpData.Tables[0].Rows[0]["CORPSN"];
                dr["FEECORP"] = tmpData.Tables[0].Rows[0]["CORPSN"];
            }
            else
            {
                dr["SUPERIORCORP_CORPSN"] = DBNull.Value;
                // Without a superior, the fee corporation falls back to the corporation's own
                // CORPSN.
                dr["FEECORP"] = dr["CORPSN"];
            }
        }

        /// <summary>
        /// 设置待修改的析增信息 - 大病统筹
        /// </summary>
        /// <param name="dsCorpInfo"></param>
        private void SetTableCorpSIXIAN(DataSet dsCorpInfo)
        {
            // Reuses the first SIXIAN row or appends a new one keyed by corpSN, and records which
            // case happened in bSixianInfoInsert. The existence check reads dsCorp, while the
            // writes go to dsCorpInfo, so both refer to the same table only when the caller passes
            // dsCorp.
            DataRow dr;

            //判断析增表存不存在记录
            if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows.Count > 0)
            {
                //存在
                bSixianInfoInsert = false;

                dr = dsCorpInfo.Tables["M_CORPORATION_SIXIAN"].Rows[0];
            }
            else
            {
                //不存在,生成新记录
                bSixianInfoInsert = true;

                dr = dsCorpInfo.Tables["M_CORPORATION_SIXIAN"].NewRow();
                dsCorpInfo.Tables["M_CORPORATION_SIXIAN"].Rows.Add(dr);

                dr["CORPSN"] = corpSN;
            }

            dr["PAYMANAGER"] = txtPayManager.Text.Trim();
            dr["PAYMANAGERDEPT"] = txtPayManagerDept.Text.Trim();
            dr["PAYMANAGERTEL"] = txtPayManagerTel.Text.Trim();
            if (cboSpecialID.SelectedIndex >= 0)
                dr["SPECIALID"] = cboSpecialID.SelectedValue.ToString();
            else
                dr["SPECIALID"] = DBNull.Value;
            if (cboFeeBelongDept.SelectedIndex >= 0)
                dr["FEEBELONGDEPT"] = cboFeeBelongDept.SelectedValue.ToString();
            else
                dr["FEEBELONGDEPT"] = DBNull.Value;
            // TRADERATE takes the combo's Text, not SelectedValue, so whatever is shown or typed
            // is stored as it is; empty text stores DBNull.
            if (string.IsNullOrEmpty(cboTradeRate.Text.ToString()))
                dr["TRADERATE"] = DBNull.Value;
            else
                dr["TRADERATE"] = cboTradeRate.Text.ToString();
            if (cboJoinWay.SelectedIndex >= 0)
                dr["JOINWAY"] = cboJoinWay.SelectedValue.ToString();
            else
                dr["JOINWAY"] = DBNull.Value;
            if (cboBalanceCyc.SelectedIndex >= 0)
                dr["BALANCECYC"] = cboBalanceCyc.SelectedValue.ToString();
            else
                dr["BALANCECYC"] = DBNull.Value;
            if (!DateEditConsStart.ValueIsDbNull)
                dr["CONSSTARTDATE"] = Convert.ToInt64(DateEditConsStart.Text.Replace("-", ""));
            else
                dr["CONSSTARTDATE"] = DBNull.Value;
            if (!DateEditConsEnd.ValueIsDbNull)
                dr["CONSENDDATE"] = Convert.ToInt64(DateEditConsEnd.Text.Replace("-", ""));
            else
                dr["CONSENDDATE"] = DBNull.Value;
            if (!DateEditMaintStart.ValueIsDbNull)
                dr["MAINTSTARTDATE"] = Convert.ToInt64(DateEditMaintStart.Text.Replace("-", ""));
            else
                dr["MAINTSTARTDATE"] = DBNull.Value;
            if (!DateEditMaintEnd.ValueIsDbNull)
                dr["MAINTENDDATE"] = Convert.ToInt64(DateEditMaintEnd.Text.Replace("-", ""));
            else
                dr["MAINTENDDATE"] = DBNull.Value;
            if (!DateEditFinish.ValueIsDbNull)
                dr["FINISHDATE"] = Convert.ToInt64(DateEditFinish.Text.Replace("-", ""));
            else
                dr["FINISHDATE"] = DBNull.Value;
            if (!DateEditDelay.ValueIsDbNull)
                dr["DELAYDATE"] = Convert.ToInt64(DateEditDelay.Text.Replace("-", ""));
            else
                dr["DELAYDATE"] = DBNull.Value;
        }

        /// <summary>
        /// 设置待修改的析增信息 - 医疗
        /// </summary>
        /// <param name="dsCorpInfo"></param>
        private void SetTableCorpMedical(DataSet dsCorpInfo)
        {
            // Uses the same reuse-or-append pattern as the SIXIAN setter. bMedicalInfoInsert
            // becomes true only when a new medical row is added for corpSN.
            DataRow dr;

            if (dsCorpInfo.Tables["M_CORPORATION_MEDICAL"].Rows.Count > 0)
            {
                bMedicalInfoInsert = false;
                dr = dsCorpInfo.Tables["M_CORPORATION_MEDICAL"].Rows[0];
            }
            else
            {
                bMedicalInfoInsert = true;
                dr = dsCorpInfo.Tables["M_CORPORATION_MEDICAL"].NewRow();
                dsCorpInfo.Tables["M_CORPORATION_MEDICAL"].Rows.Add(dr);
                dr["CORPSN"] = corpSN;
            }
            // FEEAREACODE stores an empty string rather than DBNull when nothing is selected.
            dr["FEEAREACODE"] = cboFeeArea.SelectedIndex < 0 ? string.Empty : cboFeeArea.SelectedValue.ToString();
            if (cboPayArea.SelectedIndex >= 0)
                dr["PAYAREA"] = cboPayArea.SelectedValue.ToString();
            else
                dr["PAYAREA"] = DBNull.Value;
            if (cboFeeType.SelectedIndex >= 0)
                dr["FEETYPE"] = cboFeeType.SelectedValue.ToString();
            else
                dr["FEETYPE"] = DBNull.Value;
            // SSREGORG is guarded by a null SelectedValue instead of the index, and it also falls
            // back to an empty string.
            dr["SSREGORG"] = cboSSRegOrg.SelectedValue == null ? string.Empty : cboSSRegOrg.SelectedValue.ToString();
            if (!txtLicenceDate.ValueIsDbNull)
                dr["LICENSEDDATE"] = Convert.ToInt64(txtLicenceDate.Text.Replace("-", ""));
            else
                dr["LICENSEDDATE"] = DBNull.Value;

            if (cboTranstype.SelectedIndex >= 0)
                dr["TRANSTYPE"] = cboTranstype.SelectedValue.ToString();
            else
                dr["TRANSTYPE"] = DBNull.Value;
            if (!txtConfDate.ValueIsDbNull)
                dr["CONFDATE"] = Convert.ToInt64(txtConfDate.Text.Replace("-", ""));
            else
                dr["CONFDATE"] = DBNull.Value;
        }

        /// <summary>
        /// 设置险种参保时间
        /// </summary>
        /// <param name="dsCorpInfo"></param>
        /// <param name="strSSType"></param>
        /// <param name="bJoin"></param>
        private void SetTableCorpSSInfo(DataSet dsCorpInfo, string strSSType, bool bJoin)
        {
            // The system date string is fetched once per call, and every joining row gets its
            // first six characters as JOINDATE. A string shorter than six characters would make
            // Substring throw.
            string curDate = commonFacade.GetSysdate();

            // Scans all M_CORPSSINFO rows, and only rows whose SSTYPE equals strSSType are
            // touched.
            for (int i = 0; i < dsCorpInfo.Tables["M_CORPSSINFO"].Rows.Count; i++)
            {

                if (dsCorpInfo.Tables["M_CORPSSINFO"].Rows[i]["SSTYPE"].ToString().Equals(strSSType))
                {
                    //修改参保时间参保状态
                    if (dsCorpInfo.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE"].ToString().Equals("1") && bJoin)
                        continue;
                    // Together with the check above, a row already in the requested state is
                    // skipped, so JOINDATE is not reset on every call. For example, state "1" with
                    // bJoin true is skipped, while state "0" with bJoin true gets the current
                    // JOINDATE and state "1". A state other than "0" or "1" is always rewritten.
                    if (dsCorpInfo.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE"].ToString().Equals("0") && !bJoin)
                        continue;
                    if (bJoin)
                    {
                        dsCorpInfo.Tables["M_CORPSSINFO"].Rows[i]["JOINDATE"] = curDate.Substring(0, 6);
                        dsCorpInfo.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE"] = "1";
                    }
                    else
                    {
                        // Leaving clears the join date as well as setting the state to "0".
                        dsCorpInfo.Tables["M_CORPSSINFO"].Rows[i]["JOINDATE"] = DBNull.Value;
                        dsCorpInfo.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE"] = "0";
                    }
                }
            }
        }
    }
}
