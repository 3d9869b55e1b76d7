/*
 * Saves a new corporation from the input form, clears the form, prints a registration report, and
 * makes some controls depend on what is chosen in others. A save runs the checks, then fills an
 * empty DataSet from the facade. The DataSet gets one row each for the common, public-servant and
 * insurance-state tables, plus a medical row when the medical box is checked. AddCorporation takes
 * the DataSet and returns the new corporation SN and any error text; on success the print and
 * clear buttons turn on and a report preview can follow. Clearing turns those buttons off again,
 * and the corporation-type handler sets the agent type that the medical row stores.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using C1.Win.C1Report;
using C1.C1Excel;


namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    public partial class InputCorpInfoForm : System.Windows.Forms.Form
    {

        #region 窗体事件
        /// <summary>
        /// Passes every key press on the form to the shared C1Extension handler, so key behaviour
        /// is kept in one place for all forms that use it.
        /// </summary>
        private void InputCorpInfoForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //window事件
            C1Extension.FormKeyDown(this, sender, e);
        }

        #endregion
        private void txtFeeBankAccount_Leave(object sender, System.EventArgs e)
        {
            // Each time focus leaves the fee account box, the pay account box gets the same text,
            // so anything typed there before is overwritten.
            txtPayBankAccount.Text = txtFeeBankAccount.Text;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 清空
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The two fields are reset together with the controls, so choices left from the last
            // corporation do not reach the next one.
            sSuperBelong = "";
            sFeeArea = "";
            this.SetDefault();
            // After a clear only Exit stays on; Print and Clear come back on only after the next
            // save works.
            btnExit.Enabled = true;
            btnClear.Enabled = false;
            btnPrint.Enabled = false;
            // Goes back to the registration tab and the SSN box so the next record starts from its
            // first field.
            this.tabInfor.SelectedTab = this.tabPageSheetReg;
            this.txtSSN.Focus();
        }
        #endregion
        #region 保存
        /// <summary>
        /// 保存窗体控件中的值
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            //必录项验证
            if (!CheckNotNull())
            {
                return;
            }
            // The required-field check runs before the logic check, and either one failing stops
            // the save before any DataSet is built.
            if (!CheckLogic())
                return;

            // SaveCorpInfo assumes both checks passed; the row builders call ToString on several
            // combo values without checking for a selection.
            SaveCorpInfo();
        }
        private void SaveCorpInfo()
        {

            // Filled by AddCorporation; a non-empty value is how that call reports that the save
            // failed.
            string strMsg = "";
            try
            {
                // Shows a wait cursor and wait window until the facade call returns. The finally
                // block puts both back even if an exception is thrown, because nothing here
                // catches it.
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                //获取空的单位信息数据集
                DataSet dsCorpInfo = corpFacade.GetEmptyCorp();
                //保存单位基本信息
                SetTableCorpCommon(dsCorpInfo);
                //保存单位医疗信息
                if (this.chboMedical.Checked == true)
                {
                    // The medical row is added only when the medical box is checked. The same flag
                    // is later passed to SetTableCorpSSInfo, so the join state always matches
                    // whether medical data was sent.
                    SetTableCorpMedical(dsCorpInfo);
                }
                //保存单位公务员信息
                DataTable dtCorpOffi = dsCorpInfo.Tables["M_CORP_OFFI"];
                // The public-servant row is built inline and is added on every save, whether or
                // not medical is chosen.
                DataRow drCorpOffi = dtCorpOffi.NewRow();
                // The public-servant flag needs a selection, because ToString is called on it
                // directly. The next two combos are checked for null first and store null when
                // nothing is chosen.
                drCorpOffi["CORPOFFIFLAG"] = this.cboOffiFlag.SelectedValue.ToString();
                drCorpOffi["CORPOFFIFEETYPE"] = this.cboOffiCorpFeeType.SelectedValue == null ? null : this.cboOffiCorpFeeType.SelectedValue.ToString();
                drCorpOffi["OFFICORPTYPE"] = this.cboOffiCorpType.SelectedValue == null ? null : this.cboOffiCorpType.SelectedValue.ToString();
                drCorpOffi["RETIRENUM"] = this.txtRetireNum.Value;
                drCorpOffi["ZAIZHINUM"] = this.txtZaizhiNum.Value;
                drCorpOffi["CAIZHENGNUM"] = this.txtCaizhengNum.Value;
                drCorpOffi["CORPFEENUM"] = this.txtCorpFeeNum.Value;
                drCorpOffi["APPROVENUM"] = this.txtApproveNum.Value;
                drCorpOffi["ACTUALNUM"] = this.txtActualNum.Value;
                // OperatorInfo.OperatorId marks each row with the signed-in operator, and every
                // row builder below does the same.
                drCorpOffi["OPERATOR"] = OperatorInfo.OperatorId;
                dtCorpOffi.Rows.Add(drCorpOffi);

                //保存社保险种
                string strSSType = "21";
                // Adds the insurance-state row with type "21" and passes the medical checkbox as
                // the join flag.
                SetTableCorpSSInfo(dsCorpInfo, strSSType, chboMedical.Checked);
                //保存数据
                corpFacade.AddCorporation(dsCorpInfo, out corpSN, out strMsg);

                // The wait window and cursor are reset here, before any message box, so the wait
                // window does not cover the prompt; the finally block only repeats this.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;

                // A non-empty message means the record was not saved. The message is shown and the
                // method returns, leaving Print and Clear as they were.
                if (!string.IsNullOrEmpty(strMsg))
                {
                    // The return sends control to the finally block, so the cursor and wait window
                    // are still reset.
                    MessageBox.Show(this, strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                //更新操作员所具有权限的单位和人员缓存
                CorpBizLogicClass.SetOperatorCorps();
                // Print and Clear turn on only after a save that worked, because corpSN now holds
                // the new record's SN that the report needs.
                this.btnPrint.Enabled = true;
                this.btnClear.Enabled = true;

                // Asks whether to print the registration form; answering Yes opens a preview for
                // the corpSN just returned.
                if (MessageBox.Show(this, "单位基本信息保存成功！是否打印北京市社会保险单位信息登记表？", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.InitCorpReport(corpSN);
                }
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 保存M_CORPORATION_COMMON
        /// </summary>
        /// <param name="dsCorpInfo"></param>
        private void SetTableCorpCommon(DataSet dsCorpInfo)
        {
            // Builds one row for M_CORPORATION_COMMON from the registration tab. For combos that
            // are checked with SelectedIndex >= 0, no value is written when nothing is chosen.
            // Unchecked combos such as type, belong and trade code must have a selection.
            DataRow drCorp = dsCorpInfo.Tables["M_CORPORATION_COMMON"].NewRow();

            drCorp["SSN"] = this.txtSSN.Text.Trim();
            drCorp["NAME"] = this.txtCorpName.Text.Trim();
            drCorp["SHORTNAME"] = this.txtShortName.Text.Trim();
            drCorp["CORPTYPE"] = this.cboCorpType.SelectedValue.ToString();
            drCorp["BELONG"] = this.cboBelong.SelectedValue.ToString();
            //添加单位经济类型，如果用户不选择，则默认为空
            if (cboEcoType.SelectedIndex >= 0)
            {
                drCorp["ECOTYPE"] = this.cboEcoType.SelectedValue.ToString();
            }
            // TRADEPROPERTY is always saved as an empty string; no control on the form feeds it.
            drCorp["TRADEPROPERTY"] = string.Empty;
            drCorp["TRADECODE"] = this.cboTradeCode.SelectedValue.ToString();
            if (this.cboTrade.SelectedIndex >= 0)
            {
                drCorp["TRADE"] = this.cboTrade.SelectedValue.ToString();
            }
            drCorp["SUPERIOR"] = this.txtSuperior.Text.Trim();
            drCorp["INCOREGADDR"] = this.txtIncoRegAddr.Text.Trim();
            if (this.cboIncoLicenseType.SelectedIndex >= 0)
            {
                drCorp["INCOLICENSETYPE"] = this.cboIncoLicenseType.SelectedValue.ToString();
            }
            drCorp["INCOLICENSENO"] = this.txtIncoLicenseNo.Text.Trim();
            if (this.txtIncoLicenceDate.ValueIsDbNull == false)
            {
                // Removes the dashes from the date editor's text and parses the digits as a long,
                // so the date is stored as a plain number. The other date fields use the same step
                // and are skipped when the editor holds DBNull.
                drCorp["INCOLICENSEDATE"] = Convert.ToInt64(this.txtIncoLicenceDate.Text.Replace("-", ""));
            }
            // An empty useful-life box stores DBNull explicitly. Text that is not a number makes
            // Convert.ToDecimal throw, and the save stops.
            if (this.txtIncoLicenseUsefulLife.Text.Trim().Length > 0)
            {
                drCorp["INCOLICENSEUSEFULLIFE"] = Convert.ToDecimal(this.txtIncoLicenseUsefulLife.Text.Trim());
            }
            else
            {
                drCorp["INCOLICENSEUSEFULLIFE"] = System.DBNull.Value;
            }

            if (this.txtApproveCorp.Text.Trim().Length > 0)
            {
                drCorp["APPROVECORP"] = this.txtApproveCorp.Text.Trim();
            }
            if (this.txtApproveDate.ValueIsDbNull == false)
            {
                drCorp["APPROVEDATE"] = Convert.ToInt64(this.txtApproveDate.Text.Replace("-", ""));
            }
            drCorp["APPROVEFILENO"] = this.txtApproveFileNo.Text.Trim();
            drCorp["DELEGATECORPTYPE"] = this.cboDelegateCorpType.SelectedValue.ToString();
            drCorp["DELEGATENAME"] = this.txtDelegateName.Text.Trim();
            drCorp["DELEGATECARDTYPE"] = this.cboDelegateCardType.SelectedValue.ToString();
            // The delegate ID number is trimmed and made upper case. The same value is written
            // back to the text box so the screen shows exactly what was saved.
            drCorp["DELEGATEIDNO"] = this.txtDelegateIDNo.Text.Trim().ToUpper();
            this.txtDelegateIDNo.Text = this.txtDelegateIDNo.Text.Trim().ToUpper();
            drCorp["DELEGATETEL"] = this.txtDelegateTel.Text.Trim();
            drCorp["FEEMANAGER"] = this.txtFeeManager.Text.Trim();
            drCorp["FEEMANAGERDEPT"] = this.txtFeeManagerDept.Text.Trim();
            drCorp["FEEMANAGERTEL"] = this.txtFeeManagerTel.Text.Trim();
            if (this.cboFeeBank.SelectedIndex >= 0)
            {
                drCorp["FEEBANK"] = this.cboFeeBank.SelectedValue.ToString();
            }
            drCorp["FEEBANKACCNAME"] = this.txtFeeBankAccName.Text.Trim();
            drCorp["FEEBANKACCOUNT"] = this.txtFeeBankAccount.Text.Trim();
            if (this.cboPayBank.SelectedIndex >= 0)
            {
                drCorp["PAYBANK"] = this.cboPayBank.SelectedValue.ToString();
            }
            drCorp["PAYBANKACCNAME"] = this.txtPayBankAccName.Text.Trim();
            drCorp["PAYBANKACCOUNT"] = this.txtPayBankAccount.Text.Trim();
            drCorp["ORGCODE"] = this.txtOrgCode.Text.Trim();
            if (this.cboDistrict.SelectedIndex >= 0)
            {
                drCorp["DISTRICTCODE"] = this.cboDistrict.SelectedValue.ToString();
            }
            drCorp["ADDRESS"] = this.txtAddress.Text.Trim();
            drCorp["ZIP"] = this.txtZip.Text.Trim();
            drCorp["TEL"] = this.txtCorpTel.Text.Trim();
            drCorp["FAX"] = this.txtFax.Text.Trim();
            drCorp["URL"] = this.txtURL.Text.Trim();
            drCorp["EMAIL"] = this.txtEmail.Text.Trim();
            if (this.DateEditEndowment.ValueIsDbNull == false)
            {
                drCorp["ENDOWMENTDATE"] = Convert.ToInt64(this.DateEditEndowment.Text.Replace("-", ""));
            }
            if (this.DateEditUnemployment.ValueIsDbNull == false)
            {
                drCorp["UNEMPLOYMENTDATE"] = Convert.ToInt64(this.DateEditUnemployment.Text.Replace("-", ""));
            }
            if (this.DateEditCompo.ValueIsDbNull == false)
            {
                drCorp["COMPODATE"] = Convert.ToInt64(this.DateEditCompo.Text.Replace("-", ""));
            }
            if (this.DateEditMedical.ValueIsDbNull == false)
            {
                drCorp["MEDICALDATE"] = Convert.ToInt64(this.DateEditMedical.Text.Replace("-", ""));
            }
            // A superior SSN, when given, is looked up, and the CORPSN of the first row returned
            // is saved. The SSN must therefore match a corporation that already exists.
            if (!string.IsNullOrEmpty(this.txtSuperiorSSN.Text.Trim()))
            {
                DataSet dsSuperiorCorp = corpFacade.GetCorpInfoBySsn(this.txtSuperiorSSN.Text.Trim());
                drCorp["SUPERIORCORP_CORPSN"] = dsSuperiorCorp.Tables[0].Rows[0]["CORPSN"];
            }
            drCorp["OPERATOR"] = OperatorInfo.OperatorId;
            drCorp["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
            // Each new common row is saved with status "1".
            drCorp["STATUS"] = "1";
            dsCorpInfo.Tables["M_CORPORATION_COMMON"].Rows.Add(drCorp);
        }
        /// <summary>
        /// 保存M_CORPORATION_SIXIAN
        /// </summary>
        /// <param name="dsCorpInfo"></param>
        private void SetTableCorpSIXIAN(DataSet dsCorpInfo)
        {

            // Builds one row for M_CORPORATION_SIXIAN from the pay-manager, trade-rate, join-way
            // and contract-date controls, with the same date parsing as the common row.
            DataRow drCorp = dsCorpInfo.Tables["M_CORPORATION_SIXIAN"].NewRow();
            drCorp["PAYMANAGER"] = this.txtPayManager.Text.Trim();
            drCorp["PAYMANAGERDEPT"] = this.txtPayManagerDept.Text.Trim();
            drCorp["PAYMANAGERTEL"] = this.txtPayManagerTel.Text.Trim();
            if (this.cboSpecialID.SelectedIndex >= 0)
            {
                drCorp["SPECIALID"] = this.cboSpecialID.SelectedValue.ToString();
            }
            // The fee-belong department and balance cycle combos need a selection, because
            // ToString is called on them directly.
            drCorp["FEEBELONGDEPT"] = this.cboFeeBelongDept.SelectedValue.ToString();
            // Trade rate comes from the combo's displayed text, not its selected value, and is
            // stored as DBNull when that text is empty.
            if (string.IsNullOrEmpty(this.cboTradeRate.Text.ToString()))
            {
                drCorp["TRADERATE"] = System.DBNull.Value;
            }
            else
            {
                drCorp["TRADERATE"] = this.cboTradeRate.Text.ToString();
            }
            if (this.cboJoinWay.SelectedIndex >= 0)
            {
                drCorp["JOINWAY"] = this.cboJoinWay.SelectedValue.ToString();
            }
            drCorp["BALANCECYC"] = this.cboBalanceCyc.SelectedValue.ToString();
            if (this.DateEditConsStart.ValueIsDbNull == false)
            {
                drCorp["CONSSTARTDATE"] = Convert.ToInt64(this.DateEditConsStart.Text.Replace("-", ""));
            }
            if (this.DateEditConsEnd.ValueIsDbNull == false)
            {
                drCorp["CONSENDDATE"] = Convert.ToInt64(this.DateEditConsEnd.Text.Replace("-", ""));
            }
            if (this.DateEditMaintStart.ValueIsDbNull == false)
            {
                drCorp["MAINTSTARTDATE"] = Convert.ToInt64(this.DateEditMaintStart.Text.Replace("-", ""));
            }
            if (this.DateEditMaintEnd.ValueIsDbNull == false)
            {
                drCorp["MAINTENDDATE"] = Convert.ToInt64(this.DateEditMaintEnd.Text.Replace("-", ""));
            }
            if (this.DateEditFinish.ValueIsDbNull == false)
            {
                drCorp["FINISHDATE"] = Convert.ToInt64(this.DateEditFinish.Text.Replace("-", ""));
            }
            if (this.DateEditDelay.ValueIsDbNull == false)
            {
                drCorp["DELAYDATE"] = Convert.ToInt64(this.DateEditDelay.Text.Replace("-", ""));
            }
            drCorp["OPERATOR"] = OperatorInfo.OperatorId;
            drCorp["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
            dsCorpInfo.Tables["M_CORPORATION_SIXIAN"].Rows.Add(drCorp);
        }
        /// <summary>
        /// 保存M_CORPORATION_MEDICAL
        /// </summary>
        /// <param name="dsCorpInfo"></param>
        private void SetTableCorpMedical(DataSet dsCorpInfo)
        {
            // Builds one row for M_CORPORATION_MEDICAL. Fee area and registration organisation
            // need a selection; pay area, fee type and transfer type are written only when one is
            // chosen.
            DataRow drCorpMed = dsCorpInfo.Tables["M_CORPORATION_MEDICAL"].NewRow();
            drCorpMed["FEEAREACODE"] = this.cboFeeArea.SelectedValue.ToString();
            if (this.cboPayArea.SelectedIndex >= 0)
            {
                drCorpMed["PAYAREA"] = this.cboPayArea.SelectedValue.ToString();
            }
            if (this.cboFeeType.SelectedIndex >= 0)
            {
                drCorpMed["FEETYPE"] = this.cboFeeType.SelectedValue.ToString();
            }
            drCorpMed["SSREGORG"] = this.cboSSRegOrg.SelectedValue.ToString();

            if (this.txtLicenceDate.ValueIsDbNull == false)
            {
                drCorpMed["LICENSEDDATE"] = Convert.ToInt64(this.txtLicenceDate.Text.Replace("-", ""));
            }

            // Fee method and ZGCCORP are copied from form fields as they stand. The other string
            // fields below are written only when they are not empty, so empty ones keep the column
            // default.
            drCorpMed["FEEMETHOD"] = strFeeMethod;
            if (!string.IsNullOrEmpty(strFeePeriod))
            {
                drCorpMed["FEEPERIOD"] = strFeePeriod;
            }
            if (!string.IsNullOrEmpty(strDealDeliverType))
            {
                drCorpMed["DEALDELIVERTYPE"] = strDealDeliverType;
            }
            if (!string.IsNullOrEmpty(strAgentType))
            {
                // strAgentType is set by the corporation-type handler for the ZJRC and JD
                // settings, so its value depends on the last type chosen.
                drCorpMed["AGENTTYPE"] = strAgentType;
            }
            if (!string.IsNullOrEmpty(strPsnAcctManageStateOfCorp))
            {
                drCorpMed["PSNACCTMANAGESTATEOFCORP"] = strPsnAcctManageStateOfCorp;
            }
            drCorpMed["ZGCCORP"] = strZgccorp;
            if (this.cboTranstype.SelectedIndex >= 0)
            {
                drCorpMed["TRANSTYPE"] = this.cboTranstype.SelectedValue.ToString();
            }
            // The confirmation date is stored only when it has a value; the transfer-type handler
            // clears it and locks it when no transfer type is chosen.
            if (this.txtConfDate.ValueIsDbNull == false)
            {
                drCorpMed["CONFDATE"] = Convert.ToInt64(this.txtConfDate.Text.Replace("-", ""));
            }
            drCorpMed["OPERATOR"] = OperatorInfo.OperatorId;
            drCorpMed["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
            dsCorpInfo.Tables["M_CORPORATION_MEDICAL"].Rows.Add(drCorpMed);
        }
        /// <summary>
        /// 设置单位状态
        /// </summary>
        /// <param name="dsCorpInfo"></param>
        /// <param name="strSSType"></param>
        private void SetTableCorpSSInfo(DataSet dsCorpInfo, string strSSType, bool bJoin)
        {
            // The system date string must be at least eight characters long. JOINDATE takes its
            // first six characters and CHGOPDATE its first eight, and Substring throws if the
            // string is shorter.
            string strSysDate = commonFacade.GetSysdate();
            DataRow drSSInfo = dsCorpInfo.Tables["M_CORPSSINFO"].NewRow();
            drSSInfo["SSTYPE"] = strSSType;
            // When joining, the state and change-state are both "1" and a join month is stored.
            // When not joining, both are "0", JOINDATE is left unset, and only the change date is
            // written.
            if (bJoin)
            {
                drSSInfo["JOINDATE"] = strSysDate.Substring(0, 6);
                drSSInfo["CORPSSSTATE"] = "1";
                drSSInfo["CHGSSSTATE"] = "1";
                drSSInfo["CHGOPDATE"] = strSysDate.Substring(0, 8);
            }
            else
            {
                drSSInfo["CORPSSSTATE"] = "0";
                drSSInfo["CHGSSSTATE"] = "0";
                drSSInfo["CHGOPDATE"] = strSysDate.Substring(0, 8);
            }
            drSSInfo["OPERATOR"] = OperatorInfo.OperatorId;
            dsCorpInfo.Tables["M_CORPSSINFO"].Rows.Add(drSSInfo);
        }

        #endregion

        #region 打印
        //用户选择打印按钮，调用该方法打印当前单位的单位信息
        private void InitCorpReport(string selCorpSN)
        {
            // The wait window stays up while the report data is fetched and the template is
            // loaded; the finally block hides it even if loading fails.
            waitWindow.Show("正在准备打印数据，请稍候......");
            try
            {
                QueryFacade qFacade = new QueryFacade();
                // Fetches the saved corporation's details from the query facade using the SN
                // returned by the save; only the first table is bound to the report.
                DataSet ds = qFacade.GetCorpDetailInfo(selCorpSN);

                // The template file lives in the Template folder under the application's startup
                // path. Which report inside it is loaded depends on AppVersionInfo.IsPtdw.
                string fileName = Application.StartupPath + "\\Template\\CORP_BASICINFO_New.xml";
                PrintCommonForm frmPrinter = new PrintCommonForm();
                if (AppVersionInfo.IsPtdw())
                {
                    frmPrinter.Report.Load(fileName, "CORP_BASICINFO_ZAIZHI");
                }
                else
                {
                    frmPrinter.Report.Load(fileName, "CORP_BASICINFO_LHJY");
                }

                // The report takes its data from the first table. Its document is then given to
                // the preview control, so the preview shows the report just loaded.
                frmPrinter.Report.DataSource.Recordset = ds.Tables[0];
                frmPrinter.Report.Tag = "BasicReport";
                frmPrinter.PrintPreview.Document = frmPrinter.Report.Document;
                // The print form is opened with Show, not ShowDialog, so this form stays usable
                // while the preview is open.
                frmPrinter.Show();
            }
            finally
            {
                waitWindow.Hide();
            }
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 单位类型下拉框控制其他控件值影响
        /// </summary>
        private void cboCorpType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Returns when nothing is selected, because the code below calls ToString on the
            // selected type value.
            if (cboCorpType.SelectedIndex < 0)
            {
                return;
            }
            // The insurance rules are built from the corporation type and the belong value; an
            // empty string is used when belong has no selection.
            SSInfoByCorpTypeLogicCommon ssInfoByCorpType = new SSInfoByCorpTypeLogicCommon(this.cboCorpType.SelectedValue.ToString(), this.cboBelong.SelectedValue == null ? "" : this.cboBelong.SelectedValue.ToString());

            // The app setting is compared in upper case. For a setting other than PTDW, ZJRC or
            // JD, the insurance checkboxes and strAgentType are left unchanged, and only the
            // bank-label colours below are updated.
            if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
            {
                SetSSInfoWithCorpType(ssInfoByCorpType);
                // Under PTDW, type "10" makes the registration address editable and limits
                // economic types to every code except "999". This branch does not enable or
                // disable the bank account-name boxes.
                if (this.cboCorpType.SelectedValue.ToString().Equals("10"))
                {
                    this.txtIncoRegAddr.Enabled = true; this.txtIncoRegAddr.BackColor = CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
                    this.lblIncoRegAddr.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    ControlCommon.ChangeComboBoxRowFilter(this.cboEcoType, "  CODE <> '999'", false);
                    this.cboEcoType.Enabled = true;
                }
                else
                {
                    this.txtIncoRegAddr.BackColor = CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
                    this.lblIncoRegAddr.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;

                    // Both account-name boxes are turned on first, so leaving type "11" makes them
                    // editable again.
                    this.txtFeeBankAccName.Enabled = true;
                    this.txtPayBankAccName.Enabled = true;
                    if (this.cboCorpType.SelectedValue.ToString().Equals("11"))
                    {
                        ControlCommon.ChangeComboBoxRowFilter(this.cboEcoType, "  CODE <> '999'", false);
                        this.cboEcoType.Enabled = true;

                        // Type "11" copies the corporation name into both account-name boxes and
                        // locks them. The copy is taken when the type changes, so later edits to
                        // the name are not carried over.
                        this.txtFeeBankAccName.Text = this.txtCorpName.Text;
                        this.txtFeeBankAccName.Enabled = false;
                        this.txtPayBankAccName.Text = this.txtCorpName.Text;
                        this.txtPayBankAccName.Enabled = false;
                    }
                    else
                    {
                        // Any other type limits the economic-type list to code "999", selects it
                        // and locks the combo, so the common row always saves "999" for that type.
                        ControlCommon.ChangeComboBoxRowFilter(this.cboEcoType, "  CODE = '999'", false);
                        this.cboEcoType.SelectedValue = "999";
                        this.cboEcoType.Enabled = false;
                    }
                }
            }
            else if (AppVersionInfo.App_info.ToUpper().Equals("ZJRC"))
            {
                // Under ZJRC, type "82" sets agent type "1" and every other type sets "2"; the
                // medical row later saves this value.
                if (this.cboCorpType.SelectedValue.ToString() == "82")
                {

                    this.strAgentType = "1";
                }
                else
                {
                    this.strAgentType = "2";
                }
                SetSSInfoWithCorpType(ssInfoByCorpType);
            }
            else if (AppVersionInfo.App_info.ToUpper().Equals("JD"))
            {
                // Under JD, the insurance rules apply to every type; type "84" clears the agent
                // type, so it is left out of the medical row, and every other type sets "3".
                if (this.cboCorpType.SelectedValue.ToString() == "84")
                {
                    SetSSInfoWithCorpType(ssInfoByCorpType);
                    this.strAgentType = "";
                }
                else
                {
                    SetSSInfoWithCorpType(ssInfoByCorpType);
                    this.strAgentType = "3";
                }
            }

            // Type "60" shows all six bank labels in the normal colour. Every other type shows the
            // three pay-bank labels in the required-input colour, while the fee-bank labels stay
            // normal.
            if (this.cboCorpType.SelectedValue.Equals("60"))//其他事业及单位
            {
                lblFeeBank.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblFeeBankCode.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblFeeBankName.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblPayBank.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblPayBankCode.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblPayBankName.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
            }
            else
            {
                lblFeeBank.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblFeeBankCode.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblFeeBankName.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                this.lblPayBank.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.lblPayBankCode.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.lblPayBankName.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
            }
        }
        /// <summary>
        /// 通过单位类型控制险种信息
        /// </summary>
        /// <param name="ssInfoByCorpType"></param>
        private void SetSSInfoWithCorpType(SSInfoByCorpTypeLogicCommon ssInfoByCorpType)
        {

            // Each insurance checkbox is enabled first and then checked, as the rules say.
            // chboMedical in particular decides whether a save sends a medical row and what join
            // state it records.
            this.chboCompo.Enabled = ssInfoByCorpType.GongShangEnabled;
            this.chboEndowment.Enabled = ssInfoByCorpType.YangLaoEnabled;
            this.chboMedical.Enabled = ssInfoByCorpType.YiLiaoEnabled;
            this.chboUnemployment.Enabled = ssInfoByCorpType.ShiYeEnabled;

            this.chboMedical.Checked = ssInfoByCorpType.YiLiao;
            this.chboCompo.Checked = ssInfoByCorpType.GongShang;
            this.chboEndowment.Checked = ssInfoByCorpType.YangLao;
            this.chboUnemployment.Checked = ssInfoByCorpType.ShiYe;
        }
        //医疗类别改变时	
        private void cboTranstype_Change(object sender, System.EventArgs e)
        {
            // On each text change, the transfer-type combo is passed to ControlCommon.ClearIndex.
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.ClearIndex(cboTranstype);
        }
        private void cboTranstype_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Choosing a transfer type makes the confirmation date required and editable.
            if (this.cboTranstype.SelectedIndex >= 0)
            {
                this.lblConfDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                this.txtConfDate.Enabled = true;
                this.txtConfDate.BackColor = CommandInfo.FIELD_BACK_COLOR_WINDOW_BACKGROUND;
            }
            else
            {
                this.lblConfDate.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                // With no transfer type, the confirmation date is set to DBNull, disabled and
                // shaded with the Info colour, so an old date is not left behind.
                this.txtConfDate.Value = System.DBNull.Value;
                this.txtConfDate.Enabled = false;
                this.txtConfDate.BackColor = System.Drawing.SystemColors.Info;
            }
        }
        //缴费银行
        private void cboPayBank_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (this.cboPayBank.SelectedIndex >= 0)
            {
                // Puts the chosen pay-bank code into the text box next to the combo; clearing the
                // selection leaves the last code in the box.
                this.txtPayBank.Text = this.cboPayBank.SelectedValue.ToString();
            }
        }

        //医保缴费类型为“仅基本医疗缴费”时缴费地区改变，自动将支付地区转为同样
        private void cboFeeArea_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Returns when nothing is selected, because the fee area's value is copied below.
            if (this.cboFeeArea.SelectedIndex < 0)
            {
                return;
            }
            // Only when fee type is "2" does the pay area follow the fee area. Changing the fee
            // type later does not copy the area again.
            if (this.cboFeeType.SelectedValue != null && this.cboFeeType.SelectedValue.ToString() == "2")//仅基本医疗缴费
            {
                this.cboPayArea.SelectedValue = cboFeeArea.SelectedValue;
            }
        }
        #endregion

        private void cboDistrict_Change(object sender, System.EventArgs e)
        {
            // On each text change, the district combo is passed to ControlCommon.ClearIndex, the
            // same way as the transfer-type combo.
            Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.ControlCommon.ClearIndex(cboDistrict);
        }
    }
}
