/*
 * Lets an operator pick a corporation from the list they may manage, load its record and change
 * data, edit it across two tab pages, validate and save the change, and preview a change report.
 * Load creates the DataView fields before DictionaryBind attaches dictionary tables to them, then
 * narrows the corp-type view by application version. A query fills dsCorp through ShowCorpDetail
 * and enables Save. Save runs CheckNotNull, CheckLogic and CheckDataChanged in that order, then
 * calls SaveChgDetailInfo and SaveChgInfo, sends dsCorp through UpdateCorp and reloads it. dsCorp,
 * corpSN and corpChgSn are the state these steps share.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.BizForm.Common;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.Corporation
{
    public partial class ChangeCorpInfoFormNew : Form
    {
        /// <summary>
        /// Runs when the form loads: controls are disabled first, the thirteen DataView fields are
        /// created, cboCorp gets the operator's corporation list, and then DictionaryBind fills
        /// every dictionary combo.
        /// </summary>
        private void ChangeCorpInfoForm_Load(object sender, EventArgs e)
        {
            SetFormDisEnable();

            // The views must exist before DictionaryBind runs, because it only sets their Table
            // and RowFilter; setting either on a null field would throw.
            dVFeeArea = new DataView();
            dVCorpType = new DataView();
            dVFeePeriod = new DataView();
            dVEcoType = new DataView();
            dVTradeCode = new DataView();
            dVDelegateCorpType = new DataView();
            dVDealDeliverType = new DataView();
            dVTranstype = new DataView();
            dVAgentType = new DataView();
            dVSchoolType = new DataView();
            dVSchoolCreator = new DataView();
            dVBelong = new DataView();
            dVTradeProperty = new DataView();



            // Comma-separated names of the dictionary tables requested in one facade call.
            // DictionaryBind looks some up with other casing, e.g. "D_FeeArea" as "D_FEEAREA";
            // DataSet table lookup by name falls back to a case-insensitive match, so these
            // resolve as long as no two tables differ only by case.
            string sTableNames = "D_FeeArea,D_IncoLicenseType,D_Belong,D_CorpType,D_EcoType,D_DelegateCorpType,P_SSORG,D_Trade,D_TradeProperty,D_TradeCode,D_District,D_SchoolType,D_SchoolCreator,P_BANKNO";
            Cursor.Current = Cursors.WaitCursor;
            // Fills cboCorp with Name shown and CorpSN as the value; btnQuery_Click and
            // btnSave_Click both read that value.
            CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                                                  "Name", "CorpSN", new string[] { "CorpSN" });
            DictionaryBind(sTableNames);
            // Runs after DictionaryBind, so these filters replace the "code<>'80'" filter it sets
            // on dVCorpType: school keeps code 80 excluded, street shows only code 80, and any
            // other version keeps DictionaryBind's exclusion.
            if (AppVersionInfo.IsSchool())
            {
                dVCorpType.RowFilter = "Code <> '80'"; 
                ActualCorp();
            }
            else if (AppVersionInfo.IsStreet())
            {
                dVCorpType.RowFilter = "Code = '80'"; 
                VirtualCorp();
            }

        }

        /// <summary>
        /// Fetches every named dictionary table in one DataSet and binds each to its combo with
        /// NAME shown and CODE as the value. Combos bound through the shared DataView fields can
        /// have their RowFilter changed afterwards, as Load does for dVCorpType; the others are
        /// bound straight to their DataTable or, for P_BANKNO, its DefaultView.
        /// </summary>
        private void DictionaryBind(string TableNames)
        {
            // Every binding below indexes this DataSet by table name, so a name it does not
            // contain leaves that combo or view without rows.
            DataSet dV = corpFacade.GetDictionaryExtension(TableNames);

            //银行帐户
            cboFEEBANK.DataSource = dV.Tables["P_BANKNO"].DefaultView;
            cboFEEBANK.DisplayMember = "Name";
            cboFEEBANK.ValueMember = "Code";
            // Hides the first display column of the drop-down split; the same step follows every
            // combo binding below.
            cboFEEBANK.Splits[0].DisplayColumns[0].Visible = false;
            //缴费地区
            dVFeeArea.Table = dV.Tables["D_FEEAREA"];
           
            // Code 2320 is filtered out of the fee-area view, so it cannot be picked in
            // cboFeeArea.
            dVFeeArea.RowFilter = "code <> '2320'";
            cboFeeArea.DataSource = dVFeeArea;
            cboFeeArea.DisplayMember = "NAME";
            cboFeeArea.ValueMember = "CODE";
            cboFeeArea.Splits[0].DisplayColumns[0].Visible = false;

            //证照类型
            cboIncoLicenseType.DataSource = dV.Tables["D_INCOLICENSETYPE"];
            cboIncoLicenseType.DisplayMember = "NAME";
            cboIncoLicenseType.ValueMember = "CODE";
            cboIncoLicenseType.Splits[0].DisplayColumns[0].Visible = false;

            //隶属关系 
            dVBelong.Table = dV.Tables["D_BELONG"];
            cboBelong.DataSource = dVBelong;
            cboBelong.DisplayMember = "NAME";
            cboBelong.ValueMember = "CODE";
            cboBelong.Splits[0].DisplayColumns[0].Visible = false;

            //单位类型                         
            dVCorpType.Table = dV.Tables["D_CORPTYPE"];
            // Default filter only; Load may overwrite it right after this method returns,
            // depending on the application version.
            dVCorpType.RowFilter = "code<>'80'";
            cboCorpType.DataSource = dVCorpType;
            cboCorpType.DisplayMember = "NAME";
            cboCorpType.ValueMember = "CODE";
            cboCorpType.Splits[0].DisplayColumns[0].Visible = false;

            //经济类型
            dVEcoType.Table = dV.Tables["D_EcoType"];
            cboEcoType.DataSource = dVEcoType;
            cboEcoType.DisplayMember = "NAME";
            cboEcoType.ValueMember = "CODE";
            cboEcoType.Splits[0].DisplayColumns[0].Visible = false;

            //法人类型
            dVDelegateCorpType.Table = dV.Tables["D_DELEGATECORPTYPE"];
            cboDelegateCorpType.DataSource = dVDelegateCorpType;
            cboDelegateCorpType.DisplayMember = "NAME";
            cboDelegateCorpType.ValueMember = "CODE";
            cboDelegateCorpType.Splits[0].DisplayColumns[0].Visible = false;

            //社保登记机构
            cboSSRegOrg.DataSource = dV.Tables["P_SSORG"];
            cboSSRegOrg.DisplayMember = "NAME";
            cboSSRegOrg.ValueMember = "CODE";
            cboSSRegOrg.Splits[0].DisplayColumns[0].Visible = false;

            //行业代码
            dVTradeCode.Table = dV.Tables["D_TRADECODE"];
            cboTradeCode.DataSource = dVTradeCode;
            cboTradeCode.DisplayMember = "NAME";
            cboTradeCode.ValueMember = "CODE";
            cboTradeCode.Splits[0].DisplayColumns[0].Visible = false;

            //行业性质
            dVTradeProperty.Table = dV.Tables["D_TRADEPROPERTY"];
            cboTradeProperty.DataSource = dVTradeProperty;
            cboTradeProperty.DisplayMember = "NAME";
            cboTradeProperty.ValueMember = "CODE";
            cboTradeProperty.Splits[0].DisplayColumns[0].Visible = false;

            //行政区县
            cboDistrict.DataSource = dV.Tables["D_DISTRICT"];
            cboDistrict.DisplayMember = "NAME";
            cboDistrict.ValueMember = "CODE";
            cboDistrict.Splits[0].DisplayColumns[0].Visible = false;

            //学校类型
            dVSchoolType.Table = dV.Tables["D_SchoolType"];
            cboSchoolType.DataSource = dVSchoolType;
            cboSchoolType.DisplayMember = "NAME";
            cboSchoolType.ValueMember = "CODE";
            cboSchoolType.Splits[0].DisplayColumns[0].Visible = false;


            //举办者类型
            dVSchoolCreator.Table = dV.Tables["D_SchoolCreator"];
            cboSchoolCreator.DataSource = dVSchoolCreator;
            cboSchoolCreator.DisplayMember = "NAME";
            cboSchoolCreator.ValueMember = "CODE";
            cboSchoolCreator.Splits[0].DisplayColumns[0].Visible = false;            

            // The fee-period view gets the table returned by ControlCommon.CopyDataFromDataTable
            // for D_FEEPERIOD with the CODE and NAME columns named, not the dictionary table
            // itself.
            dVFeePeriod.Table = ControlCommon.CopyDataFromDataTable(dV.Tables["D_FEEPERIOD"], "D_FEEPERIOD", new string[] { "CODE", "NAME" });

            //转移类型
            dVTranstype.Table = dV.Tables["D_TransPeasants"];
            // Rows with code 3 are left out of the transfer-type view.
            dVTranstype.RowFilter = "code <>'3'"; ;

            dVAgentType.Table = dV.Tables["D_AGENCYTYPE"];


            dVDealDeliverType.Table = dV.Tables["D_DEALDELIVERTYPE"];
            // Keeps just the rows whose code is 08, 09 or 10; codes are compared as strings, so a
            // code stored as "8" would not match.
            dVDealDeliverType.RowFilter = " code='08' or code='09' or code='10'"; ;
        }

        /// <summary>
        /// corpChgSn is cleared so no change serial from an earlier corporation carries over;
        /// controls are disabled, and corpSN and dsCorp are replaced before DisplayCorpInfo is
        /// called.
        /// </summary>
        private void ShowCorpDetail(string cSN)
        {

            corpChgSn = "";
            SetFormDisEnable();
            corpSN = cSN;
            dsCorp = corpFacade.GetCorpAndChangeInfo(corpSN);
            DisplayCorpInfo();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait window is shown before the facade call; every early return below hides
                // it before its message box so the box is not covered.
                this.waitWindow.Show("正在查询单位信息 ......");
                Cursor.Current = Cursors.WaitCursor;

                string sCorpSN = "";
                // SelectedIndex is negative when nothing is chosen in cboCorp, which ends the
                // query with a prompt.
                if (cboCorp.SelectedIndex >= 0)
                {
                    sCorpSN = Convert.ToString(cboCorp.SelectedValue);
                }
                else
                {
                    this.waitWindow.Hide();
                    MessageBox.Show(this, "请选择查询条件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }


                // GetCorpChange takes the chosen corp, the operator's corp and the version string.
                // A null result, one without tables, or an empty first table all end with the
                // no-data message; otherwise ShowCorpDetail gets the CorpSn from the first result
                // row rather than the value picked in cboCorp.
                DataSet dSTemp = corpFacade.GetCorpChange(sCorpSN, OperatorInfo.CorpSn,AppVersionInfo.App_info);
                if (dSTemp == null || dSTemp.Tables.Count == 0 || dSTemp.Tables[0].Rows.Count == 0)
                {
                    this.waitWindow.Hide();
                    MessageBox.Show(this, "没有符合条件的数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ShowCorpDetail(dSTemp.Tables[0].Rows[0]["CorpSn"].ToString());

                // Save stays disabled until a query gets this far; btnClear_Click turns it off
                // again.
                btnSave.Enabled = true;

                belongFlag = false;

                // belongFlag is cleared, then the corp-type change handler is invoked directly
                // with this click's sender and arguments, so its logic runs for the loaded
                // corporation even if the combo's value did not change.
                this.cboCorpType_SelectedValueChanged(sender, e);
            }
            finally
            {
                // Runs on every exit, including the early returns and any exception from the
                // facade, so the wait window and cursor are always reset.
                this.waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The checks run before the try, so a failed check never shows the wait window; they run
        /// in order and the first one that fails ends the click.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckNotNull()) return;

            if (!CheckLogic()) return;

            if (!CheckDataChanged())
            {
                MessageBox.Show(this, "单位信息没有修改。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");

                string sCorpSN = "";
                // The operator id goes into the first row of the first table before
                // SaveChgDetailInfo and SaveChgInfo run and before dsCorp is passed to UpdateCorp.
                dsCorp.Tables[0].Rows[0]["operator"] = OperatorInfo.OperatorId;

                // These two run in this order before UpdateCorp, which receives dsCorp as they
                // leave it.
                SaveChgDetailInfo();
                SaveChgInfo();

                // UpdateCorp returns corpChgSn and sCorpSN through out parameters. A non-empty
                // sCorpSN is shown as a message below.
                corpFacade.UpdateCorp(OperatorInfo.OperatorId, dsCorp, out corpChgSn, out sCorpSN);              
                // The CorpSn argument is read from the old dsCorp before the field is reassigned,
                // so the reload fetches the same corporation as it stands after the update.
                dsCorp = corpFacade.GetCorpAndChangeInfo(dsCorp.Tables[0].Rows[0]["CorpSn"].ToString());


                waitWindow.Hide();
                // A returned message ends the method here: the corp list is not reloaded and no
                // success message appears, though finally still hides the window and resets the
                // cursor.
                if (!string.IsNullOrEmpty(sCorpSN))
                {
                    MessageBox.Show(sCorpSN, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Reloading cboCorp rebinds its list, so the selected CorpSN is kept first and set
                // back afterwards, keeping the same corporation selected.
                string sTempCorpSN = cboCorp.SelectedValue.ToString();
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp,
                                                "Name", "CorpSN", new string[] { "CorpSN" });
                cboCorp.SelectedValue = sTempCorpSN;
                MessageBox.Show(this, "单位变更信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                waitWindow.Hide();

                Cursor.Current = Cursors.Default;
            }
        }





        /// <summary>
        /// Fetches the print data for one change serial, loads the CORP_CHANGE report from
        /// Template\CORP_CHANGE.xml under the startup folder, binds the first result table as the
        /// recordset, and shows the preview form.
        /// </summary>
        private void PrintT_4(string corpChgSN)
        {
            string msg = "";
            this.waitWindow.Show("正在准备打印数据，请稍候......");
            // A null serial becomes an empty string and each single quote is doubled inside the
            // literal; for example A'B gives the filter "  c.CORPCHGSN='A''B'".
            DataSet dSTemp = corpFacade.GetCorpForPrintReport4("  c.CORPCHGSN='" + (corpChgSN ?? "").Replace("'", "''") + "'");
            if (!string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PrintCommonForm printForm = new PrintCommonForm();
            string strReportTemplateUrl = Application.StartupPath + "\\Template\\CORP_CHANGE.xml";
            printForm.Report.Load(strReportTemplateUrl, "CORP_CHANGE");

            // Only the first table of the result feeds the report.
            printForm.Report.DataSource.Recordset = dSTemp.Tables[0];
            printForm.PrintPreview.Document = printForm.Report.Document;

            waitWindow.Hide();
            // Show, not ShowDialog, so the preview opens without blocking this form.
            printForm.Show();
        }

        /// <summary>
        /// Enter is turned into Tab so it moves focus to the next control. PageUp and PageDown do
        /// the same thing: each toggles between the two tab pages and focuses txtSSN or
        /// txtShortName on the page it lands on.
        /// </summary>
        private void ChangeCorpInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
            if (e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
            {
                if (tabInfor.SelectedTab == tabPageSheetRegAdd)
                {
                    tabInfor.SelectedTab = tabPageSheetReg; 
                    txtSSN.Focus();
                }
                else
                {
                    tabInfor.SelectedTab = tabPageSheetRegAdd;
                    txtShortName.Focus();
                }
            }
        }

        /// <summary>
        /// Enter in the bank account box switches to the second tab page and gives focus to that
        /// page.
        /// </summary>
        private void txtFeeBankAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                tabPageSheetRegAdd.Focus();
            }
        }

        /// <summary>
        /// Clearing also disables Save, so a new query must succeed before the next save.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearScreen();
            SetFormDisEnable();
            btnSave.Enabled = false;
        }

        /// <summary>
        /// Checks required fields one at a time; on the first empty one it shows its message,
        /// selects the tab page holding the field, focuses it and returns false, so later fields
        /// are not checked. Text fields are trimmed, so spaces alone count as empty; a combo counts
        /// as empty when its SelectedIndex is below zero.
        /// </summary>
        private bool CheckNotNull()
        {
            string msg;

            if (txtSSN.Text.Trim().Length == 0)
            {
                msg = "“社保登记证编码”不可为空。";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetReg;
                txtSSN.Focus();
                return false;
            };

            if (txtCorpName.Text.Trim().Length == 0)
            {
                msg = "“单位名称”不可为空。";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetReg;
                txtCorpName.Focus();
                return false;
            };

            if (txtCorpTel.Text.Trim().Length == 0)
            {
                msg = "“单位电话”不可为空。";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetReg;
                txtCorpTel.Focus();
                return false;
            }

            if (txtAddress.Text.Trim().Length == 0)
            {
                msg = "“单位住所(地址)”不可为空。";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetReg;
                txtAddress.Focus();
                return false;
            };

            if (txtZip.Text.Trim().Length == 0)
            {
                msg = "“单位邮编”不可为空。";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetReg;
                txtZip.Focus();
                return false;
            }

            if (cboCorpType.SelectedIndex < 0)
            {
                msg = "“单位类型”不可为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetReg;
                cboCorpType.Focus();
                return false;
            }

            if (cboBelong.SelectedIndex < 0)
            {
                msg = "“隶属关系”不可为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetReg;
                cboBelong.Focus();
                return false;
            }
            #region  篇娎慍S蜁
            // Equals here is an ordinal, case-sensitive comparison with "school", so only that
            // exact App_info value adds the four checks inside.
            if (AppVersionInfo.App_info.Equals("school"))//教委的要进行下面的判断
            {
                if (cboSchoolType.SelectedIndex < 0)
                {
                    msg = "学校类型不能空";
                    MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabInfor.SelectedTab = tabPageSheetReg;
                    cboSchoolType.Focus();
                    return false;
                }

                if (cboSchoolCreator.SelectedIndex < 0)
                {
                    msg = "学校举办者不能为空";
                    MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabInfor.SelectedTab = tabPageSheetReg;
                    cboSchoolCreator.Focus();
                    return false;
                }

                if (txtDelegateName.Text.Trim().Length == 0)
                {
                    msg = "“法定代表人或负责人姓名”不可为空";
                    MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabInfor.SelectedTab = tabPageSheetReg;
                    txtDelegateName.Focus();
                    return false;
                }

                if (txtDelegateTel.Text.Trim().Length == 0)
                {
                    msg = "“法定代表人或负责人电话”不可为空";
                    MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabInfor.SelectedTab = tabPageSheetReg;
                    txtDelegateTel.Focus();
                    return false;
                }
            }
            #endregion
            // These two fee-manager checks and the superior check below apply to every application
            // version.
            if (txtFeeManager.Text.Trim().Length == 0)
            {
                msg = "“缴费专管员姓名”不可为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetReg;
                txtFeeManager.Focus();
                return false;
            }

            if (txtFeeManagerTel.Text.Trim().Length == 0)
            {
                msg = "“缴费专管员电话”不可为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetReg;
                txtFeeManagerTel.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtSuperior.Text.Trim()))
            {
                msg = "主管部门或组织结构不能为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetReg;
                txtSuperior.Focus();
                return false;
            }

            // Fields checked from here on are on tabPageSheetRegAdd, so a failure switches to that
            // page instead.
            if (txtShortName.Text.Trim().Length == 0)
            {
                msg = "“单位简称”不可为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                txtShortName.Focus();
                return false;
            }

            // SelectedValue can be converted here because the SelectedIndex check on cboCorpType
            // above has already passed. When the code is "10", cboEcoType and txtIncoRegAddr also
            // become required.
            if (cboCorpType.SelectedValue.ToString().Equals("10"))
            {
                if (cboEcoType.SelectedIndex < 0)
                {
                    msg = "单位类别为“企业”时，经济类型不可为空";
                    MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabInfor.SelectedTab = tabPageSheetRegAdd;
                    cboEcoType.Focus();
                    return false;
                }

                if (txtIncoRegAddr.Text.Trim().Length == 0)
                {
                    msg = "单位类别为“企业”时，工商注册地不可为空 ";
                    MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabInfor.SelectedTab = tabPageSheetRegAdd;
                    txtIncoRegAddr.Focus();
                    return false;
                }
            }

            // This selection check must stay ahead of the SelectedValue read on
            // cboDelegateCorpType further down.
            if (cboDelegateCorpType.SelectedIndex < 0)
            {
                msg = "单位类别不可为空 ";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                cboDelegateCorpType.Focus();
                return false;
            }

            if (cboFEEBANK.SelectedIndex < 0)
            {
                msg = "缴费银行开户行不能为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                cboFEEBANK.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtFEEBANKACCNAME.Text.Trim()))
            {
                msg = "缴费银行户名不能为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                txtFEEBANKACCNAME.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtFEEBANKACCOUNT.Text.Trim()))
            {
                msg = "缴费银行基本帐号不能为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                txtFEEBANKACCOUNT.Focus();
                return false;
            }

            if (cboSSRegOrg.SelectedIndex < 0)
            {
                msg = "“社保登记机构”不可为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                cboSSRegOrg.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txtLicenceDate.Text.Trim()))
            {
                msg = "“登记证发证日期”不可为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                txtLicenceDate.Focus();
                return false;
            }

            if (cboTradeProperty.SelectedIndex < 0)
            {
                msg = "行业性质不可为空 ";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                cboTradeProperty.Focus();
                return false;
            }

            if (cboTradeCode.SelectedIndex < 0)
            {
                msg = "行业代码不可为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                cboTradeCode.Focus();
                return false;
            }

            if (cboDistrict.SelectedIndex < 0)
            {
                msg = "所属行政区不能为空";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                cboDistrict.Focus();
                return false;
            }

            if (cboFeeArea.SelectedIndex < 0)
            {
                msg = "“缴费地区”不可为空。";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabInfor.SelectedTab = tabPageSheetRegAdd;
                cboFeeArea.Focus();
                return false;
            };

            // A selection in cboDelegateCorpType is guaranteed by the check above. Value "1" makes
            // txtOrgCode required; this test compares the raw text length.
            if (cboDelegateCorpType.SelectedValue.ToString() == "1")
            {
                if (txtOrgCode.Text.Length == 0)
                {
                    msg = "单位类别为法人单位时“组织机构代码”不可为空";
                    MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tabInfor.SelectedTab = tabPageSheetRegAdd;
                    txtOrgCode.Focus();
                    return false;
                };
            }
            // Reached only when every check above has passed.
            return true;
        }
    }
}
