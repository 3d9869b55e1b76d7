/*
 * Loads one corporation record from the dataset in dsCorp into the controls of the corporation
 * edit form. DisplayCorpInfo first resets and enables the screen, then uses
 * AppVersionInfo.App_info to pick the corp-type filter and either the ActualCorp or the
 * VirtualCorp layout. It then copies columns from row 0 of M_CORPORATION_COMMON,
 * M_CORPORATION_SIXIAN and M_CORPORATION_MEDICAL into text boxes, combos and date edits.
 * SetCorpSSInfo sets the scheme check boxes from M_CORPSSINFO. Those check boxes then decide which
 * insurance sections and date edits are enabled, so SetCorpSSInfo has to run before that step.
 */
using System.Data;
using System;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using C1.Win.C1Input;
using C1.Win.C1Report;

using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    public partial class ChangeCorpInfoForm : Form
    {
        /// <summary>
        /// 显示单位信息
        /// </summary>
        private void DisplayCorpInfo()
        {
            //清空当前窗口信息
            this.ClearScreen(false);
            //设置窗体可见性
            this.SetFormEnable();
            //其他险种的编辑项
            if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
            {
                // The comparison runs on App_info.ToUpper(), so any casing matches: "ptdw" takes
                // this branch. The corp-type list hides the five listed codes, and ActualCorp sets
                // the layout and clears both strAgentType and strDealDeliverType.
                dVCorpType.RowFilter = "CODE NOT IN('80','81','82','83','84')";
                this.ActualCorp();
            }
            else if (AppVersionInfo.App_info.ToUpper().Equals("ZJRC"))
            {
                // Only codes 82 and 83 are offered here. VirtualCorp does not touch strAgentType,
                // so for this value strAgentType is chosen later from the loaded CORPTYPE. Only
                // the deal type is reset here.
                dVCorpType.RowFilter = "CODE='82' OR CODE='83'";
                this.VirtualCorp();
                this.strDealDeliverType = "";
            }
            else
            {
                // Every App_info value other than PTDW and ZJRC lands here, with agent type "3"
                // and deal type "10". Only "JD" has its agent type recomputed after CORPTYPE is
                // loaded; any other value keeps "3".
                dVCorpType.RowFilter = "CODE IN ('81','84')";
                this.VirtualCorp();
                this.strAgentType = "3";
                this.strDealDeliverType = "10";
            }

            //SSN、OrgCode、CorpName、Tel
            txtSSN.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["SSN"]);
            // Every read takes row 0 of M_CORPORATION_COMMON, so that table must hold at least one
            // row before this method is called, and any further rows are ignored. Convert.ToString
            // turns a DBNull column into an empty string, so empty columns show as blank text.
            txtOrgCode.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["ORGCODE"]);
            // Name, phone, address, zip and short name are trimmed, while SSN, org code, fax, URL
            // and email are shown exactly as stored.
            txtCorpName.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["NAME"]).Trim();
            txtCorpTel.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["TEL"]).Trim();
            txtAddress.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["ADDRESS"]).Trim();
            txtZip.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["ZIP"]).Trim();
            txtShortName.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["SHORTNAME"]).Trim();
            txtFax.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["FAX"]);
            txtURL.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["URL"]);
            txtEmail.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["EMAIL"]);

            // Each nullable code column follows this pattern: a real value is selected by code,
            // and DBNull falls to the branch that clears the combo.
            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["INCOLICENSETYPE"] != DBNull.Value)
            {
                cboIncoLicenseType.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["INCOLICENSETYPE"]);
            }
            else
            {
                //非null值，需要清空，否则select会报错
                ControlCommon.ClearCombo(cboIncoLicenseType);
                // The text is cleared as well as the combo, so no typed or leftover text stays
                // visible once the selection is removed.
                cboIncoLicenseType.Text = "";
            }

            txtIncoLicenseNo.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["INCOLICENSENO"]);

            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["INCOLICENSEDATE"] != DBNull.Value)
            {
                // Dates are converted to their string form and passed through
                // DataConvert.GetDisplayDatetimeEx. A DBNull column instead sets the editor to
                // DBNull.Value, which leaves it empty rather than showing a default date.
                txtIncoLicenceDate.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["INCOLICENSEDATE"]));
            }
            else
            {
                txtIncoLicenceDate.Value = DBNull.Value;
            }

            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["INCOLICENSEUSEFULLIFE"] != DBNull.Value)
            {
                txtIncoLicenseUsefulLife.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["INCOLICENSEUSEFULLIFE"]);
            }
            else
            {
                txtIncoLicenseUsefulLife.Text = "";
            }

            txtIncoRegAddr.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["INCOREGADDR"]);

            txtApproveCorp.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["APPROVECORP"]);

            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["APPROVEDATE"] != DBNull.Value)
            {
                txtApproveDate.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["APPROVEDATE"]));
            }
            else
            {
                txtApproveDate.Value = DBNull.Value;
            }

            txtApproveFileNo.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["APPROVEFILENO"]);
            txtDelegateName.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["DELEGATENAME"]).Trim();

            txtDelegateIDNo.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["DELEGATEIDNO"]);

            txtDelegateTel.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["DELEGATETEL"]).Trim();
            // The raw column object is assigned here without Convert.ToString, so a DBNull value
            // is passed straight to SelectedValue instead of an empty string.
            cboDelegateCardType.SelectedValue = dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["DELEGATECARDTYPE"];
            txtFeeManager.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["FEEMANAGER"]).Trim();
            txtFeeManagerDept.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["FEEMANAGERDEPT"]).Trim();
            txtFeeManagerTel.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["FEEMANAGERTEL"]).Trim();

            // The change handler is detached while CORPTYPE is set in code, so loading the record
            // does not fire the handler as if the user had picked a type. It is reattached right
            // after.
            cboCorpType.SelectedValueChanged -= new System.EventHandler(this.cboCorpType_SelectedValueChanged);
            cboCorpType.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["CORPTYPE"]);
            // The loaded corp type is kept in sOldCorptype so that later code can compare the
            // user's choice against the stored value.
            sOldCorptype = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["CORPTYPE"]);
            cboCorpType.SelectedValueChanged += new System.EventHandler(this.cboCorpType_SelectedValueChanged); 

            // Agent type is recomputed only when a non-empty corp type ended up selected. Example:
            // under ZJRC with CORPTYPE "83", strAgentType becomes "2"; under JD with "84", it
            // becomes empty; under JD with "81", it stays "3".
            if ((cboCorpType.SelectedValue != null) && (!string.IsNullOrEmpty(cboCorpType.SelectedValue.ToString())))
            {
                if (AppVersionInfo.App_info.ToUpper().Equals("ZJRC"))
                {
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

            // BELONG, DELEGATECORPTYPE and TRADECODE are assigned through Convert.ToString without
            // a DBNull check, so a null column selects the empty string instead of taking the
            // clear branch.
            cboBelong.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["BELONG"]);

            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["ECOTYPE"] != DBNull.Value)
            {
                cboEcoType.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["ECOTYPE"]);
            }
            else
            {
                //非null值，需要清空，否则select会报错
                ControlCommon.ClearCombo(cboEcoType);
                cboEcoType.Text = "";
            }

            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["TRADE"] != DBNull.Value)
            {
                cboTrade.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["TRADE"]);
            }
            else
            {
                //非null值，需要清空，否则select会报错
                ControlCommon.ClearCombo(cboTrade);
                cboTrade.Text = "";
            }
            cboDelegateCorpType.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["DELEGATECORPTYPE"]);
            cboTradeCode.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["TRADECODE"]);

            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["DISTRICTCODE"] != DBNull.Value)
            {
                cboDistrict.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["DISTRICTCODE"]);
            }
            else
            {
                //非null值，需要清空，否则select会报错
                ControlCommon.ClearCombo(cboDistrict);
                cboDistrict.Text = "";
            }

            //显示上级单位信息
            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["SUPERIORCORP_CORPSN"] != DBNull.Value)
            {
                // The superior corporation is fetched separately by its serial number. Only row 0
                // of the first returned table is used, and a null or empty result leaves the three
                // superior text boxes untouched.
                DataSet dsSuperior = corpFacade.GetCorpInfo(Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["SUPERIORCORP_CORPSN"]));

                if (dsSuperior != null)
                {
                    if (dsSuperior.Tables.Count > 0)
                    {
                        if (dsSuperior.Tables[0].Rows.Count > 0)
                        {
                            // This runs after VirtualCorp has cleared and disabled txtSuperiorSSN,
                            // so a record that carries a superior serial number refills that box
                            // even for a virtual corp.
                            txtSuperiorSSN.Text = Convert.ToString(dsSuperior.Tables[0].Rows[0]["SSN"]);
                            txtSuperiorOrgCode.Text = Convert.ToString(dsSuperior.Tables[0].Rows[0]["ORGCODE"]);
                            txtSuperiorCorpName.Text = Convert.ToString(dsSuperior.Tables[0].Rows[0]["NAME"]);
                        }
                    }
                }

                // sSuperiorSN is set from the stored column even when the lookup returned no rows.
                this.sSuperiorSN = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["SUPERIORCORP_CORPSN"]);
            }
            else
            {
                txtSuperiorSSN.Text = "";
                txtSuperiorOrgCode.Text = "";
                txtSuperiorCorpName.Text = "";
                this.sSuperiorSN = "";
            }

            txtSuperior.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["SUPERIOR"]).Trim();

            // FEEBANK fills both the bank combo and a plain text box; PAYBANK below does the same.
            cboFeeBank.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["FEEBANK"]);
            txtFeeBank.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["FEEBANK"]);
            txtFeeBankAccName.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["FEEBANKACCNAME"]).Trim();
            txtFeeBankAccount.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["FEEBANKACCOUNT"]).Trim();
            cboPayBank.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["PAYBANK"]);
            txtPayBank.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["PAYBANK"]);
            txtPayBankAccName.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["PAYBANKACCNAME"]);
            txtPayBankAccount.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["PAYBANKACCOUNT"]);

            // Sets the five scheme check boxes. The enable logic below reads those check boxes, so
            // this call must come first.
            this.SetCorpSSInfo();

            #region 参保信息

            // The four-scheme section is enabled if any one of endowment, compo, unemployment or
            // bearing is checked. bSixianDisable records the opposite of that state, and medical
            // is tracked separately through bMedicalDisable.
            if (chboEndowment.Checked || chboCompo.Checked || chboUnemployment.Checked || chboBearing.Checked)
            {
                this.bSixianDisable = false;
                this.SetFormSixianEnable();
            }
            else
            {
                this.bSixianDisable = true;
                this.SetFormSixianDisEnable();
            }

            if (chboMedical.Checked)
            {
                this.bMedicalDisable = false;
                this.SetFormMedicalEnable();
            }
            else
            {
                this.bMedicalDisable = true;
                this.SetFormMedicalDisEnable();
            }

            // Each scheme date editor is editable only when its check box is ticked, but its
            // stored date is loaded either way.
            DateEditEndowment.Enabled = chboEndowment.Checked;
            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["ENDOWMENTDATE"] != DBNull.Value)
            {
                DateEditEndowment.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["ENDOWMENTDATE"]));
            }
            else
            {
                DateEditEndowment.Value = DBNull.Value;
            }

            DateEditUnemployment.Enabled = chboUnemployment.Checked;
            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["UNEMPLOYMENTDATE"] != DBNull.Value)
            {
                DateEditUnemployment.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["UNEMPLOYMENTDATE"]));
            }
            else
            {
                DateEditUnemployment.Value = DBNull.Value;
            }

            DateEditCompo.Enabled = chboCompo.Checked;
            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["COMPODATE"] != DBNull.Value)
            {
                DateEditCompo.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["COMPODATE"]));
            }
            else
            {
                DateEditCompo.Value = DBNull.Value;
            }

            DateEditMedical.Enabled = chboMedical.Checked;
            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["MEDICALDATE"] != DBNull.Value)
            {
                DateEditMedical.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["MEDICALDATE"]));
            }
            else
            {
                DateEditMedical.Value = DBNull.Value;
            }

            DateEditBearing.Enabled = chboBearing.Checked;
            if (dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["BEARINGDATE"] != DBNull.Value)
            {
                DateEditBearing.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["BEARINGDATE"]));
            }
            else
            {
                DateEditBearing.Value = DBNull.Value;
            }

            #endregion

            #region 四险

            // The four-scheme table may be empty. In that case none of the controls in this region
            // are assigned here and they keep whatever state they had before.
            if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows.Count > 0)
            {
                txtPayManager.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["PAYMANAGER"]).Trim();
                txtPayManagerDept.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["PAYMANAGERDEPT"]).Trim();
                txtPayManagerTel.Text = Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["PAYMANAGERTEL"]).Trim();

                if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["JOINWAY"] != DBNull.Value)
                {
                    cboJoinWay.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["JOINWAY"]);
                }
                else
                {
                    //非null值，需要清空，否则select会报错
                    ControlCommon.ClearCombo(cboJoinWay);
                    cboJoinWay.Text = "";
                }
                // The special-ID handler is detached for the whole load, including the filter
                // change and the selection, and reattached after both branches.
                cboSpecialID.SelectedValueChanged -= new System.EventHandler(this.cboSpecialID_SelectedValueChanged); 
                if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["SPECIALID"] != DBNull.Value)
                {
                    //北京医疗单位不做修改
                    if (Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["SPECIALID"]) == "1")
                    {
                       // ActualCorp limits the special list to code '3'. A stored value of "1"
                       // would then not be in the list, so the filter is cleared first to let that
                       // value be selected.
                       this.dvCorpSpecial.RowFilter = string.Empty;
                    }

                    cboSpecialID.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["SPECIALID"]);
                     
                    //北京医疗单位 不做修改
                    if (cboSpecialID.SelectedValue != null && cboSpecialID.SelectedValue.ToString() == "1")
                    {
                        // A record with special ID "1" keeps its value, and the combo is locked so
                        // the user cannot change it.
                        cboSpecialID.Enabled = false;
                    }
                }
                else
                {
                    //非null值，需要清空，否则select会报错
                    ControlCommon.ClearCombo(cboSpecialID);
                    cboSpecialID.Text = "";
                }
                cboSpecialID.SelectedValueChanged += new System.EventHandler(this.cboSpecialID_SelectedValueChanged); 
                // BALANCECYC and FEEBELONGDEPT are assigned without a DBNull check, unlike JOINWAY
                // and SPECIALID above.
                cboBalanceCyc.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["BALANCECYC"]);
                cboFeeBelongDept.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["FEEBELONGDEPT"]);
                
                if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["CONSSTARTDATE"] != DBNull.Value)
                {
                    DateEditConsStart.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["CONSSTARTDATE"]));
                }
                else
                {
                    DateEditConsStart.Value = DBNull.Value;
                }
                
                if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["CONSENDDATE"] != DBNull.Value)
                {
                    DateEditConsEnd.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["CONSENDDATE"]));
                }
                else
                {
                    DateEditConsEnd.Value = DBNull.Value;
                }

                if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["MAINTSTARTDATE"] != DBNull.Value)
                {
                    DateEditMaintStart.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["MAINTSTARTDATE"]));
                }
                else
                {
                    DateEditMaintStart.Value = DBNull.Value;
                }
                if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["MAINTENDDATE"] != DBNull.Value)
                {
                    DateEditMaintEnd.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["MAINTENDDATE"]));
                }
                else
                {
                    DateEditMaintEnd.Value = DBNull.Value;
                }

                if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["FINISHDATE"] != DBNull.Value)
                {
                    DateEditFinish.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["FINISHDATE"]));
                }
                else
                {
                    DateEditFinish.Value = DBNull.Value;
                }

                if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["DELAYDATE"] != DBNull.Value)
                {
                    DateEditDelay.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["DELAYDATE"]));
                }
                else
                {
                    DateEditDelay.Value = DBNull.Value;
                }
            }

            #endregion

            #region 医疗

            // Medical fields load only when the medical table has a row. As with the four-scheme
            // table, an empty table leaves these controls as they were.
            if (dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows.Count > 0)
            {
                cboFeeType.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["FEETYPE"]);
                cboFeeArea.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["FEEAREACODE"]);
                cboPayArea.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["PAYAREA"]);

                if (dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["TRANSTYPE"] != DBNull.Value)
                {
                    cboTranstype.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["TRANSTYPE"]);
                }
                else
                {
                    //非null值，需要清空，否则select会报错
                    ControlCommon.ClearCombo(cboTranstype);
                    cboTranstype.Text = "";
                }

                if (dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["CONFDATE"] != DBNull.Value)
                {
                    txtConfDate.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["CONFDATE"]));
                }
                else
                {
                    txtConfDate.Value = DBNull.Value;
                }

                // SSREGORG is trimmed before selection, so a stored code with trailing spaces
                // still matches its list entry.
                cboSSRegOrg.SelectedValue = Convert.ToString(dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["SSREGORG"]).Trim();

                if (dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["LICENSEDDATE"] != DBNull.Value)
                {
                    txtLicenceDate.Value = DataConvert.GetDisplayDatetimeEx(Convert.ToString(dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["LICENSEDDATE"]));
                }
                else
                {
                    txtLicenceDate.Value = DBNull.Value;
                }
            }

            #endregion

            // After loading, the form shows the first tab, allows saving and disables printing.
            tabInfor.SelectedIndex = 0;        //单位主项
            btnSave.Enabled = true;            //单位保存
            btnPrint.Enabled = false;           //打印按钮
        }

        /// <summary>
        ///设置参保险种信息
        /// </summary>
        private  void SetCorpSSInfo()
        {
            // Each row of M_CORPSSINFO maps its SSTYPE to one check box, which is ticked only when
            // CORPSSSTATE is exactly "1". Example: rows (10,"1") and (30,"0") tick endowment,
            // untick unemployment and leave medical, compo and bearing as they were. If two rows
            // share an SSTYPE, the last one wins.
            int corpTableCount=this.dsCorp.Tables["M_CORPSSINFO"].Rows.Count;

            for (int i = 0; i < corpTableCount; i++)
            {
                switch (dsCorp.Tables["M_CORPSSINFO"].Rows[i]["SSTYPE"].ToString())
                {
                   // Type 10 is the endowment scheme.
                   case "10":
                        // Any CORPSSSTATE other than "1", including an empty or null one, unticks
                        // the box. The branches below use if/else to get the same result.
                        chboEndowment.Checked = dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE"].ToString().Equals("1");
                        break;
                   case"21":
                        if (dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE"].ToString().Equals("1"))
                        {
                            chboMedical.Checked = true;
                        }
                        else
                        {
                            chboMedical.Checked = false;
                        }
                        break;
                   case"30":
                        if (dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE"].ToString().Equals("1"))
                        {
                            chboUnemployment.Checked = true;
                        }
                        else
                        {
                            chboUnemployment.Checked = false;
                        }
                        break;
                   case "40":
                          if (dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE"].ToString().Equals("1"))
                        {
                            chboCompo.Checked = true;
                        }
                        else
                        {
                            chboCompo.Checked = false;
                        }
                        break;
                   case "50":
                        if (dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE"].ToString().Equals("1"))
                        {
                            chboBearing.Checked = true;
                        }
                        else
                        {
                            chboBearing.Checked =false;
                        }
                        break;
                   // An unrecognised SSTYPE shows a message box for each such row and leaves every
                   // check box unchanged. A DBNull SSTYPE becomes "" and also ends up here.
                   default: MessageBox.Show(this, "错误的参保信息值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
           
            }
        }
        
        /// <summary>
        /// 设置为相应的实际单位
        /// </summary>
        private void ActualCorp()
        {
            // The delegate corp-type list excludes code '3', which is the opposite of the filter
            // that VirtualCorp applies.
            dVDelegateCorpType.RowFilter = "CODE <>'3'";
            //结算周期默认选择 1---月结
            strFeePeriod = "1";
            //设置大额特殊医疗下拉的选择项
            dvCorpSpecial.RowFilter = "CODE = '3'";
            // The balance cycle combo stays disabled, and strFeePeriod holds the preset value.
            cboBalanceCyc.Enabled = false;
            //设置账户管理方式为转交
            strPsnAcctManageStateOfCorp = "2";
            //申报系统类型：不为代理填报
            this.strAgentType = "";
            //联网申报处理方式--为实际单位
            this.strDealDeliverType = "";
            cboTranstype.Enabled = true;
            // Editable fields get the window background color, while VirtualCorp gives the same
            // fields the tooltip color to mark them read-only.
            cboTranstype.BackColor = CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
            txtConfDate.Enabled = true;
            txtConfDate.BackColor = CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
            //费用类型 
            cboFeeType.Enabled = true;
            // The pay-area combo is disabled here but keeps the normal window background color.
            cboPayArea.Enabled = false;
            cboPayArea.BackColor = CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
        }

        /// <summary>
        /// 设置为相应的虚拟单位
        /// </summary>
        private void VirtualCorp()
        {
            // Only delegate corp type '3' is offered. Fee period and account management state are
            // emptied instead of preset.
            dVDelegateCorpType.RowFilter = "CODE ='3'";
            //结算周期默认选择 ---为空
            strFeePeriod = "";
            //大额特殊医疗为空
            ControlCommon.ClearCombo(cboSpecialID);
            // The special combo is cleared and locked. When DisplayCorpInfo loads a special ID
            // afterwards, it can still set this combo's value, but the combo stays disabled.
            cboSpecialID.Enabled = false;
            cboBalanceCyc.Enabled = false;
            //设置账户管理方式为空
            strPsnAcctManageStateOfCorp = "";
            cboTranstype.Enabled = false;
            // Transfer type, confirm date, fee type and pay area are all locked and shown in the
            // tooltip or Info color.
            cboTranstype.BackColor = CommandInfo.FIELD_BACK_COLOR_TOOLTIP;
            txtConfDate.Enabled = false;
            txtConfDate.BackColor = System.Drawing.SystemColors.Info;
            //费用类型 
            cboFeeType.Enabled = false;
            //费用类型 为空，行政区划置成为不可编辑
            cboPayArea.Enabled = false;
            cboPayArea.BackColor = CommandInfo.FIELD_BACK_COLOR_TOOLTIP;
            //虚拟单位没有上级单位信息
            txtSuperiorSSN.Text = "";
            // The superior SSN box is emptied and locked here. DisplayCorpInfo may refill it later
            // if the record names a superior corporation.
            txtSuperiorSSN.Enabled = false;
            txtSuperiorSSN.BackColor = System.Drawing.SystemColors.Info;
        }
    }
}
