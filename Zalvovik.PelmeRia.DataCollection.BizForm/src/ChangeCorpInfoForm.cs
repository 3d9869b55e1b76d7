/*
 * Lets an operator pick a corporation, load its current registration data, edit it and submit the
 * change, then optionally print a change registration form. Loading binds the dictionary
 * drop-downs from one dictionary fetch, and the query puts the matching corporations into
 * gridCorpList, whose selection handlers fill the screen. Saving copies the screen into the shared
 * dataset dsCorp, stamps the selected grid row's CORPSN and the operator id into it, and sends it
 * through corpFacade.UpdateCorp. UpdateCorp returns corpChgSn, which printing then reads. The
 * bSixianInfoInsert and bMedicalInfoInsert flags tell the save whether rows are new. Save reads
 * gridCorpList.RowSel, so a query with a selected row must come first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;
using C1.Win.C1FlexGrid;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary> 
    /// 窗体：单位信息变更 
    /// </summary> 
    public partial class ChangeCorpInfoForm : System.Windows.Forms.Form
    {
        #region 窗体载入

        /// <summary>
        /// The DataViews are created before DictionaryBind because it assigns their Table and
        /// RowFilter; a failure in the corporation list or the dictionaries skips the rest of the
        /// try block and shows the error.
        /// </summary>
        private void ChangeCorpInfoForm_Load(object sender, System.EventArgs e)
        {
            // Setting Parent to null detaches the tab page from its tab control, which hides it;
            // the same assignment is made again after the dictionaries are bound.
            this.tabPageSheetRegSixian.Parent = null;

            // Only when App_info equals "PTDW", compared after ToUpper so case does not matter,
            // are the medical checkbox and label9 suffixed with SyNote and label9 moved.
            if (AppVersionInfo.App_info.ToUpper().Equals("PTDW"))
            {
                this.chboMedical.Text = this.chboMedical.Text + AppVersionInfo.SyNote;
                this.label9.Text = "医疗保险" + AppVersionInfo.SyNote + "登记日期";
                this.label9.Location = new System.Drawing.Point(300, 357);
            }

            // Limits the SSN box to 18 characters.
            this.txtSSN.MaxLength = 18;
            //由于在窗体载入时组件界面可能已有变化，所以以下两句放在前面
            ImeConverter.SetIme(this);
            SetFormDisEnable();
            InitCorpGrid();

            dVFeeArea = new DataView();
            dVCorpType = new DataView();
            dVEcoType = new DataView();
            dVTradeCode = new DataView();
            dVDelegateCorpType = new DataView();
            dVTranstype = new DataView();
            dVFeeBank = new DataView();
            dVPayBank = new DataView();
            dvCorpSpecial = new DataView();
            dVDelegateCardType = new DataView();
            //基本字典表加载说明：
            //加载时各字典表，应按照用户常用的顺序将常用的字典项放在前面
            //主动去除不常用或前台不用的字典项
            //只有有特殊排序要求（比如地区）的才按照CODE排序
            string strTableNames = "D_INCOLICENSETYPE,D_CORPTYPE,D_BELONG,D_ECOTYPE," +
                                   "D_TRADE,D_DELEGATECORPTYPE,D_TRADEPROPERTY,D_TRADECODE,D_DISTRICT,P_BANKNO," +
                                   "D_JOINWAY,D_HANGYEFEILV,D_CORPSPECIAL,D_PAYPERIOD,D_SSORG_SIXIAN," +
                                   "D_FEETYPE,D_FEEAREA,D_PAYAREA,D_TRANSPEASANTS,P_SSORG,D_TC_ZJLX";

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Fills cboCorp with the operator's corporations, passing "Name" as the display
                // column, "SSN" as the value column and CorpSN in the column array; it runs before
                // the dictionaries, so if it throws, no drop-down is bound.
                CorpBizLogicClass.GetOperatorCorpList(AppVersionInfo.App_info, OperatorInfo.CorpSn, cboCorp, "Name", "SSN"
                   , new string[] { "CorpSN" }, false);

                DictionaryBind(strTableNames);
                this.tabPageSheetRegSixian.Parent = null;
            }
            catch (Exception ex)
            {
                // The cursor is reset in the catch as well as in finally, so it is already back to
                // normal while the message box is open.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        #region 字典绑定
        /// <summary>
        /// One GetDictionaryExtension call returns every table named in the comma list, and each
        /// combo is bound by table name with NAME shown and CODE as the value. Every combo but the
        /// two bank combos hides its first display column. Tables that need filtering go through a
        /// DataView, so the filter leaves the underlying table intact. Some fetched tables, such as
        /// D_JOINWAY and D_PAYPERIOD, are not bound here.
        /// </summary>
        private void DictionaryBind(string TableNames)
        {
            DataSet ds = commonFacade.GetDictionaryExtension(TableNames);
            #region 常用下拉框绑定
            this.cboIncoLicenseType.DataSource = ds.Tables["D_INCOLICENSETYPE"];
            cboIncoLicenseType.DisplayMember = "NAME";
            cboIncoLicenseType.ValueMember = "CODE";
            cboIncoLicenseType.Splits[0].DisplayColumns[0].Visible = false;

            this.dVCorpType.Table = ds.Tables["D_CORPTYPE"];
            // Removes the row with CODE '80' from the corporation-type choices only; the DataTable
            // in ds still holds it.
            dVCorpType.RowFilter = " CODE<>'80' ";
            this.cboCorpType.DataSource = this.dVCorpType;
            cboCorpType.DisplayMember = "NAME";
            cboCorpType.ValueMember = "CODE";
            cboCorpType.Splits[0].DisplayColumns[0].Visible = false;

            this.dvBelong.Table = ds.Tables["D_BELONG"];
            this.cboBelong.DataSource = this.dvBelong;
            cboBelong.DisplayMember = "NAME";
            cboBelong.ValueMember = "CODE";
            cboBelong.Splits[0].DisplayColumns[0].Visible = false;

            this.dVEcoType.Table = ds.Tables["D_ECOTYPE"];
            this.cboEcoType.DataSource = this.dVEcoType;
            cboEcoType.DisplayMember = "NAME";
            cboEcoType.ValueMember = "CODE";
            cboEcoType.Splits[0].DisplayColumns[0].Visible = false;

            this.cboTrade.DataSource = ds.Tables["D_TRADE"];
            cboTrade.DisplayMember = "NAME";
            cboTrade.ValueMember = "CODE";
            cboTrade.Splits[0].DisplayColumns[0].Visible = false;

            this.dVDelegateCorpType.Table = ds.Tables["D_DELEGATECORPTYPE"];
            this.cboDelegateCorpType.DataSource = dVDelegateCorpType;
            cboDelegateCorpType.DisplayMember = "NAME";
            cboDelegateCorpType.ValueMember = "CODE";
            cboDelegateCorpType.Splits[0].DisplayColumns[0].Visible = false;

            this.dVDelegateCardType.Table = ds.Tables["D_TC_ZJLX"];
            this.cboDelegateCardType.DataSource = this.dVDelegateCardType;
            cboDelegateCardType.DisplayMember = "NAME";
            cboDelegateCardType.ValueMember = "CODE";
            cboDelegateCardType.Splits[0].DisplayColumns[0].Visible = false;
            // The filter is set after the view is bound, and the combo follows it, keeping only
            // codes 1, 5, 6, 99 and 98.
            dVDelegateCardType.RowFilter = " CODE IN ('1','5','6','99','98')";

            this.cboTradeProperty.DataSource = ds.Tables["D_TRADEPROPERTY"];
            cboTradeProperty.DisplayMember = "NAME";
            cboTradeProperty.ValueMember = "CODE";
            cboTradeProperty.Splits[0].DisplayColumns[0].Visible = false;

            this.dVTradeCode.Table = ds.Tables["D_TRADECODE"];
            this.cboTradeCode.DataSource = this.dVTradeCode;
            cboTradeCode.DisplayMember = "NAME";
            cboTradeCode.ValueMember = "CODE";
            cboTradeCode.Splits[0].DisplayColumns[0].Visible = false;

            this.cboDistrict.DataSource = ds.Tables["D_DISTRICT"];
            cboDistrict.DisplayMember = "NAME";
            cboDistrict.ValueMember = "CODE";
            cboDistrict.Splits[0].DisplayColumns[0].Visible = false;

            this.dVFeeBank.Table = ds.Tables["P_BANKNO"];
            this.cboFeeBank.DataSource = this.dVFeeBank;
            cboFeeBank.DisplayMember = "NAME";
            cboFeeBank.ValueMember = "CODE";
            // Both bank combos read the same P_BANKNO table but through separate views, so each
            // has its own current row and filter.
            this.dVPayBank.Table = ds.Tables["P_BANKNO"];
            this.cboPayBank.DataSource = this.dVPayBank;
            cboPayBank.DisplayMember = "NAME";
            cboPayBank.ValueMember = "CODE";

            this.cboFeeType.DataSource = ds.Tables["D_FEETYPE"];
            cboFeeType.DisplayMember = "NAME";
            cboFeeType.ValueMember = "CODE";
            cboFeeType.Splits[0].DisplayColumns[0].Visible = false;
            // Preselects fee type "2" right after the combo is bound.
            this.cboFeeType.SelectedValue = "2";

            dVFeeArea.Table = ds.Tables["D_FEEAREA"];
            // Excludes fee area code '2320' from the choices.
            dVFeeArea.RowFilter = " code <> '2320' ";
            cboFeeArea.DataSource = this.dVFeeArea;
            cboFeeArea.DisplayMember = "NAME";
            cboFeeArea.ValueMember = "CODE";
            cboFeeArea.Splits[0].DisplayColumns[0].Visible = false;

            this.cboPayArea.DataSource = ds.Tables["D_PAYAREA"];
            cboPayArea.DisplayMember = "NAME";
            cboPayArea.ValueMember = "CODE";
            cboPayArea.Splits[0].DisplayColumns[0].Visible = false;

            this.dVTranstype.Table = ds.Tables["D_TRANSPEASANTS"];
            // Excludes code '3' from the D_TRANSPEASANTS choices.
            this.dVTranstype.RowFilter = " CODE <>'3'";
            this.cboTranstype.DataSource = this.dVTranstype;
            cboTranstype.DisplayMember = "NAME";
            cboTranstype.ValueMember = "CODE";
            cboTranstype.Splits[0].DisplayColumns[0].Visible = false;

            this.cboSSRegOrg.DataSource = ds.Tables["P_SSORG"];
            cboSSRegOrg.DisplayMember = "NAME";
            cboSSRegOrg.ValueMember = "CODE";
            cboSSRegOrg.Splits[0].DisplayColumns[0].Visible = false;
            #endregion
        }
        #endregion
        #region 查询
        /// <summary>
        /// corpsn stays empty when nothing is picked in cboCorp and is passed empty to
        /// GetCorpChange. The grid is unbound first, so old rows are never left showing. A null
        /// result, no tables or no rows counts as no data: the form shows a message, resets the
        /// grid and returns, and finally hides the wait window again.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {

            try
            {

                waitWindow.Show("正在查询单位信息 ......");
                Cursor.Current = Cursors.WaitCursor;
                string corpsn = "";
                if (this.cboCorp.SelectedIndex >= 0)
                {
                    corpsn = Convert.ToString(this.cboCorp.SelectedValue);
                }
                this.gridCorpList.SetDataBinding(null, null);
                DataSet ds = corpFacade.GetCorpChange(corpsn, OperatorInfo.CorpSn, AppVersionInfo.App_info);

                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    this.waitWindow.Hide();
                    MessageBox.Show(this, "没有符合条件的数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    InitCorpGrid();
                    return;
                }
                // Both selection handlers are detached while the grid is rebound and reformatted,
                // so transient selections do not fire them. SelChange is reattached before
                // Select(1, 1), so selecting the first data row fires it and loads that row.
                // BeforeSelChange is reattached only afterwards, so that selection does not run
                // it.
                this.gridCorpList.BeforeSelChange -= new RangeEventHandler(this.gridCorpList_BeforeSelChange);
                gridCorpList.SelChange -= new System.EventHandler(this.gridCorpList_SelChange);
                this.gridCorpList.DataSource = ds.Tables[0];
                InitCorpGrid();
                gridCorpList.SelChange += new System.EventHandler(this.gridCorpList_SelChange);
                gridCorpList.Select(1, 1);
                this.gridCorpList.BeforeSelChange += new RangeEventHandler(this.gridCorpList_BeforeSelChange);
                this.btnSave.Enabled = true;
                // The count excludes the fixed header rows: for example, 6 rows with 1 fixed gives
                // "5".
                this.txtCountCorp.Text = Convert.ToString(this.gridCorpList.Rows.Count - gridCorpList.Rows.Fixed);
            }
            finally
            {
                waitWindow.Hide();
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        #region 退出
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion
        #region 保存
        /// <summary>
        /// The checks run in this order, and a false result from any of them ends the save; only
        /// the "not changed" case shows a message here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckNotNull())
            {
                return;
            }
            if (!CheckLogic())
            {
                return;
            }
            if (!CheckDataChanged())
            {
                MessageBox.Show(this, "单位信息没有修改。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            waitWindow.Show("正在保存数据......");
            string corpchangesn = "";
            #region 更新单位信息表数据
            // These helpers fill dsCorp from the screen before the keys below are stamped. The
            // common table is always saved with false as the insert flag, while the medical table
            // uses bMedicalInfoInsert.
            SaveChgDetailInfo("M_CORPORATION_COMMON", false);
            SaveChgDetailInfo("M_CORPORATION_MEDICAL", bMedicalInfoInsert);
            SaveChgDetailCorpSSInfo();
            SaveChgInfo();
            // CORPSN comes from the grid row at RowSel, so it belongs to whichever row is selected
            // when Save is pressed. The common table is stamped at row 0 without a row-count
            // check, while the sixian and medical tables are stamped only if they have a row.
            dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["CORPSN"] = Convert.ToString(this.gridCorpList.Rows[this.gridCorpList.RowSel]["CORPSN"]);
            dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["OPERATOR"] = OperatorInfo.OperatorId;
            dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
            if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows.Count > 0)
            {
                dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["CORPSN"] = Convert.ToString(this.gridCorpList.Rows[this.gridCorpList.RowSel]["CORPSN"]);
                dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["OPERATOR"] = OperatorInfo.OperatorId;
                dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
            }
            if (dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows.Count > 0)
            {
                dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["CORPSN"] = Convert.ToString(this.gridCorpList.Rows[this.gridCorpList.RowSel]["CORPSN"]);
                dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["OPERATOR"] = OperatorInfo.OperatorId;
                dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
                //缴费间隔特殊处理
                dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["FEEMETHOD"] = this.strFeeMethod;

                // An empty or null field string is written as DBNull rather than as "": for
                // example, strFeePeriod "" stores DBNull in FEEPERIOD.
                if (!string.IsNullOrEmpty(strFeePeriod))
                {
                    dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["FEEPERIOD"] = this.strFeePeriod;
                }
                else
                {
                    dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["FEEPERIOD"] = System.DBNull.Value;
                }
                //交单方式特殊处理
                if (!string.IsNullOrEmpty(strDealDeliverType))
                {
                    dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["DEALDELIVERTYPE"] = this.strDealDeliverType;
                }
                else
                {
                    dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["DEALDELIVERTYPE"] = System.DBNull.Value;
                }

                if (!string.IsNullOrEmpty(strAgentType))
                {
                    dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["AGENTTYPE"] = this.strAgentType;
                }
                else
                {
                    dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["AGENTTYPE"] = System.DBNull.Value;
                }

                if (!string.IsNullOrEmpty(strPsnAcctManageStateOfCorp))
                {
                    dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["PSNACCTMANAGESTATEOFCORP"] = this.strPsnAcctManageStateOfCorp;
                }
                else
                {
                    dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["PSNACCTMANAGESTATEOFCORP"] = System.DBNull.Value;
                }
                // ZGCCORP also takes strZgccorp as it is, without the empty-to-DBNull mapping.
                dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["ZGCCORP"] = this.strZgccorp;
            }
            // Every M_CORPSSINFO row gets the same CORPSN and OPERATOR; INPUT_OPERATOR is not set
            // on these rows.
            for (int i = 0; i < dsCorp.Tables["M_CORPSSINFO"].Rows.Count; i++)
            {
                dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSN"] = Convert.ToString(this.gridCorpList.Rows[this.gridCorpList.RowSel]["CORPSN"]);
                dsCorp.Tables["M_CORPSSINFO"].Rows[i]["OPERATOR"] = OperatorInfo.OperatorId;
            }
            // UpdateCorp writes corpChgSn into the field that printing reads, and corpchangesn
            // holds the text shown when the update returns false. After a failure, Save is
            // disabled, so the operator must query again.
            if (!corpFacade.UpdateCorp(OperatorInfo.OperatorId, dsCorp, bSixianInfoInsert, bMedicalInfoInsert, out corpChgSn, out corpchangesn))
            {
                MessageBox.Show(this, corpchangesn, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnSave.Enabled = false;
                waitWindow.Hide();
                return;
            }
            #endregion
            this.waitWindow.Hide();
            // Print is enabled after any successful save, whether or not the operator answers Yes
            // to printing now.
            this.btnPrint.Enabled = true;
            if (MessageBox.Show(this, "单位资料修改保存成功！是否打印北京市社会保险单位信息变更登记表？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                InitCorpChangeReport();
            }
            // Calls the grid's selection handler directly, with btnSave as the sender, to reload
            // the screen for the row that is still selected.
            gridCorpList_SelChange(btnSave, e);
            #region 更新OperatorInfo信息
            // The operator's corporation list is refreshed and cboCorp is rebound from
            // OperatorInfo.AllCorps. When that table has exactly one row, it is selected
            // automatically; its CorpSN and orgcode columns are hidden.
            CorpBizLogicClass.SetOperatorCorps();
            this.cboCorp.DataSource = OperatorInfo.AllCorps.Tables[0];
            cboCorp.ValueMember = "SSN";
            cboCorp.DisplayMember = "Name";
            if (OperatorInfo.AllCorps.Tables[0].Rows.Count == 1)
                cboCorp.SelectedIndex = 0;
            cboCorp.Splits[0].DisplayColumns["CorpSN"].Visible = false;
            cboCorp.Splits[0].DisplayColumns["orgcode"].Visible = false;
            #endregion
        }
        #endregion
        #region 打印
        /// <summary>
        /// Reads the change detail for corpChgSn, which is set by the last successful UpdateCorp.
        /// If no rows come back, nothing is shown and no message appears. The template is loaded
        /// from Template\CORP_CHANGE.xml under the startup folder with report name CORP_CHANGE. The
        /// recordset is assigned before Render, and the preview gets the document only after
        /// rendering; the preview opens as a non-modal window.
        /// </summary>
        private void InitCorpChangeReport()
        {
            this.waitWindow.Show("正在准备打印数据，请稍候......");
            // Sets the form's own Cursor property, rather than Cursor.Current as elsewhere, and
            // finally restores it.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                QueryFacade queryFacade = new QueryFacade();
                DataSet ds = queryFacade.GetCorpChangeDetailRecordForReport(this.corpChgSn);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    PrintCommonForm PrintForm = new PrintCommonForm();
                    //设置模版
                    string reportDefinition = System.Windows.Forms.Application.StartupPath + "\\Template\\CORP_CHANGE.xml";
                    PrintForm.Report.Load(reportDefinition, "CORP_CHANGE");
                    PrintForm.Report.DataSource.Recordset = ds.Tables[0];
                    PrintForm.Report.Render();
                    PrintForm.PrintPreview.Document = PrintForm.Report.Document;
                    PrintForm.Show();
                }

            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.waitWindow.Hide();
            }

        }
        #endregion
        #region 连续录入数据 回车至下个控件
        private void ChangeCorpInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            // All handling is in C1Extension.FormKeyDown, which gets the form, the control that
            // raised the event and the key arguments.
            C1Extension.FormKeyDown(this, sender, e);
        }
        #endregion
        #region 清屏
        /// <summary>
        /// Resets both insert flags, so the next save does not treat rows as new. BeforeSelChange
        /// is detached while the grid is unbound and the screen cleared, so the handler does not
        /// run on the emptied grid, and it is reattached at the end. Save and Print stay disabled
        /// until the next query and save, and sSuperBelong and sFeeArea are reset to empty.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            bSixianInfoInsert = false;
            bMedicalInfoInsert = false;
            this.gridCorpList.BeforeSelChange -= new RangeEventHandler(this.gridCorpList_BeforeSelChange);
            this.gridCorpList.SetDataBinding(null, null);
            ControlCommon.ClearCombo(this.cboCorp);
            ClearScreen(true);
            SetFormDisEnable();
            InitCorpGrid();
            this.txtCountCorp.Text = "0";
            this.gridCorpList.BeforeSelChange += new RangeEventHandler(this.gridCorpList_BeforeSelChange);
            this.btnSave.Enabled = false;
            this.btnPrint.Enabled = false;
            sSuperBelong = "";
            sFeeArea = "";

        }
        #endregion

    }
}
