/*
 * Handlers for a Windows Forms query screen that shows one unit's full record and its change
 * history. Selecting a row in gridCorpList reads that row's CorpSN, loads the detail DataSet from
 * queryFacade into the text boxes, labels, check boxes, combo boxes and numeric fields, then loads
 * the change records from corpFacade into gridCorpChgList. Selecting a change record in turn loads
 * its field-level details into gridCorpChgDetail, so the three grids form a master, history and
 * detail chain. Both selection handlers show the wait cursor and waitWindow, report any exception
 * in a message box, and restore both in finally.
 */
#region using...

using System;
using System.Data;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
#endregion
namespace Zalvovik.PelmeRia.DataCollection.BizForm.Query
{
	/// <summary>
	/// 单位详细信息
	/// </summary>
    public partial class QueryCorpInfoForm : System.Windows.Forms.Form
    {
        #region E's

        /// <summary>
        /// Runs when the selection in the unit list changes; it drives both the detail fields and,
        /// through the change list's selection, the change-detail grid.
        /// </summary>
        private void gridCorpList_SelChange(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                int rowSel = gridCorpList.RowSel;
                // A RowSel of 0 or less means the header row or no row is selected, so the detail
                // controls are cleared and nothing is queried; finally still hides the wait
                // window.
                if (rowSel <= 0)
                {
                    ClearControlText(this);
                    return;
                }

                // CorpSN keys both the detail query and the change-record query below.
                string sCorpSN = gridCorpList[rowSel, "CorpSN"].ToString();

                DataSet dsCorpDetail = queryFacade.GetCorpDetailInfo(sCorpSN);
                // When the query returns nothing, the controls keep whatever they showed before,
                // but the change records are still loaded.
                if (dsCorpDetail != null && dsCorpDetail.Tables.Count > 0 && dsCorpDetail.Tables[0].Rows.Count > 0)
                {
                    // Only the first row of the first table is used, even if the query returns
                    // more.
                    DataRow dr = dsCorpDetail.Tables[0].Rows[0];
                    txtAddress.Text = dr["Address"].ToString();
                    txtApproveCorp.Text = dr["ApproveCorp"].ToString();
                    txtApproveDate.Text = dr["ApproveDate"].ToString();
                    txtApproveFileNo.Text = dr["ApproveFileNo"].ToString();
                    txtBalancecyc.Text = dr["Balancecyc"].ToString();
                    txtBearingDate.Text = dr["BearingDate"].ToString();
                    txtBelong.Text = dr["Belong"].ToString();
                    txtCompoDate.Text = dr["CompoDate"].ToString();
                    txtConfDate.Text = dr["ConfDate"].ToString();
                    txtConsEndDate.Text = dr["ConsEndDate"].ToString();
                    txtConsStartDate.Text = dr["ConsStartDate"].ToString();
                    txtCorpType.Text = dr["CorpType"].ToString();
                    txtDelegateCorpType.Text = dr["DelegateCorpType"].ToString();
                    txtDelayDate.Text = dr["DelayDate"].ToString();
                    txtDelegateIDNo.Text = dr["DelegateIDNo"].ToString();
                    txtDelegateName.Text = dr["DelegateName"].ToString();
                    txtDelegateTel.Text = dr["DelegateTel"].ToString();
                    txtDelegateCardType.Text = dr["DELEGATECARDTYPE"].ToString();
                    txtDistrictCode.Text = dr["DistrictCode"].ToString();
                    txtEcoType.Text = dr["EcoType"].ToString();
                    txtEmail.Text = dr["Email"].ToString();
                    txtEndowmentDate.Text = dr["EndowmentDate"].ToString();
                    txtFax.Text = dr["Fax"].ToString();
                    txtFeeArea.Text = dr["FeeArea"].ToString();
                    txtFeeBank.Text = dr["FeeBank"].ToString();
                    txtFeeBankAccName.Text = dr["FeeBankAccName"].ToString();
                    txtFeeBankAccount.Text = dr["FeeBankAccount"].ToString();
                    txtFeeBankName.Text = dr["FeeBankName"].ToString();
                    txtFeeBelongDept.Text = dr["FeeBelongDept"].ToString();
                    txtFeeManager.Text = dr["FeeManager"].ToString();
                    txtFeeManagerDept.Text = dr["FeeManagerDept"].ToString();
                    txtFeeManagerTel.Text = dr["FeeManagerTel"].ToString();
                    txtFeeType.Text = dr["FeeType"].ToString();
                    txtIncoLicenseDate.Text = dr["IncoLicenseDate"].ToString();
                    txtIncoLicenseNo.Text = dr["IncoLicenseNo"].ToString();
                    txtIncoLicenseType.Text = dr["IncoLicenseType"].ToString();
                    txtIncoLicenseUsefulLife.Text = dr["IncoLicenseUsefulLife"].ToString();
                    txtIncoregAddr.Text = dr["IncoregAddr"].ToString();
                    txtJoinWay.Text = dr["JoinWay"].ToString();
                    txtLicensedDate.Text = dr["LicensedDate"].ToString();
                    txtMaintEndDate.Text = dr["MaintEndDate"].ToString();
                    txtMaintStartDate.Text = dr["MaintStartDate"].ToString();
                    txtMedicalDate.Text = dr["MedicalDate"].ToString();
                    txtName.Text = dr["Name"].ToString();
                    txtOrgCode.Text = dr["OrgCode"].ToString();
                    txtPayArea.Text = dr["PayArea"].ToString();
                    txtPayBank.Text = dr["PayBank"].ToString();
                    txtPayBankAccName.Text = dr["PayBankAccName"].ToString();
                    txtPayBankAccount.Text = dr["PayBankAccount"].ToString();
                    txtPayBankName.Text = dr["PayBankName"].ToString();
                    txtPayManager.Text = dr["PayManager"].ToString();
                    txtPayManagerDept.Text = dr["PayManagerDept"].ToString();
                    txtPayManagerTel.Text = dr["PayManagerTel"].ToString();
                    txtShortName.Text = dr["ShortName"].ToString();
                    txtSpecial.Text = dr["Special"].ToString();
                    txtSSN.Text = dr["SSN"].ToString();
                    txtSSRegOrg.Text = dr["SSRegOrg"].ToString();

                    txtSuperior.Text = dr["Superior"].ToString();
                    txtSuperiorCorp_SSN.Text = dr["SuperiorCorp_SSN"].ToString();
                    // The control and column names differ here: txtSuperiorCorpName shows the
                    // SuperiorCorp column.
                    txtSuperiorCorpName.Text = dr["SuperiorCorp"].ToString();
                    txtSuperiorCorpOrgCode.Text = dr["SuperiorCorp_OrgCode"].ToString();
                    txtTel.Text = dr["Tel"].ToString();
                    txtTrade.Text = dr["Trade"].ToString();
                    txtTradeCode.Text = dr["TradeCode"].ToString();
                    txtTradeRate.Text = dr["TradeRate"].ToString();
                    txtTransType.Text = dr["TransType"].ToString();
                    txtUnemploymentDate.Text = dr["UnemploymentDate"].ToString();
                    txtFinishDate.Text = dr["FINISHDATE"].ToString();
                    txtURL.Text = dr["URL"].ToString();
                    txtZip.Text = dr["Zip"].ToString();
                    // Each insurance label is paired with a check box below that is set from the
                    // matching *STATE column.
                    lblBearing.Text = dr["Bearing"].ToString();
                    lblCompo.Text = dr["COMPO"].ToString();
                    lblEndowment.Text = dr["Endowment"].ToString();
                    lblMedical.Text = dr["Medical"].ToString();
                    lblUnemployment.Text = dr["Unemployment"].ToString();
                    // A box is checked only when the value's text is exactly "1"; "0", any other
                    // code or DBNull (which gives an empty string) leaves it unchecked.
                    chboBearing.Checked = dr["BEARINGSTATE"].ToString() == "1" ? true : false;
                    chboCompo.Checked = dr["COMPOSTATE"].ToString() == "1" ? true : false;
                    chboEndowment.Checked = dr["ENDOWMENTSTATE"].ToString() == "1" ? true : false;
                    chboMedical.Checked = dr["MEDICALSTATE"].ToString() == "1" ? true : false;
                    chboUnemployment.Checked = dr["UNEMPLOYMENTSTATE"].ToString() == "1" ? true : false;
                    // The raw column value is assigned, so it must match the combo's value items
                    // for an entry to be selected.
                    cboOffiFlag.SelectedValue = dr["CORPOFFIFLAG"];
                    cboOffiCorpFeeType.SelectedValue = dr["CORPOFFIFEETYPE"];
                    cboOffiCorpType.SelectedValue = dr["OFFICORPTYPE"];
                    txtActualNum.Value = dr["ActualNum"];
                    txtApproveNum.Value = dr["ApproveNum"];
                    txtCaizhengNum.Value = dr["CaizhengNum"];
                    txtCorpFeeNum.Value = dr["CorpFeeNum"];
                    txtZaizhiNum.Value = dr["ZaizhiNum"];
                    txtRetireNum.Value = dr["RetireNum"];

                }
                //查询单位变更记录
                DataSet ds = corpFacade.GetCorpChangeRecord(sCorpSN);
                // The handler is detached while the grid is refilled and reformatted, so these
                // changes don't fire a change-detail query for rows that are still being set up;
                // it is attached again once the grid is ready.
                gridCorpChgList.SelChange -= new EventHandler(gridCorpChgList_SelChange);
                ControlCommon.FillGrid(gridCorpChgList, ds.Tables[0]);
                // Loops over data rows only, starting after the fixed header rows.
                for (int i = gridCorpChgList.Rows.Fixed; i < gridCorpChgList.Rows.Count; i++)
                {
                    // Writes a 1-based row number: with one fixed row, grid row 1 gets 1 + 1 - 1 =
                    // 1.
                    gridCorpChgList[i, "Sequence"] = i + 1 - gridCorpChgList.Rows.Fixed;
                    // Dates are reformatted in place for display, through
                    // DataConvert.GetDisplayDatetimeEx.
                    gridCorpChgList[i, "CHGDATE"] = DataConvert.GetDisplayDatetimeEx(gridCorpChgList[i, "CHGDATE"]);
                    gridCorpChgList[i, "OPDATE"] = DataConvert.GetDisplayDatetimeEx(gridCorpChgList[i, "OPDATE"]);
                }
                // Column widths are sized after reformatting, so they fit the text that is
                // actually shown.
                gridCorpChgList.AutoSizeCols();
                gridCorpChgList.SelChange += new EventHandler(gridCorpChgList_SelChange);
                // With the handler attached again, the header row is selected first.
                // gridCorpChgList_SelChange treats this as no selection and empties the detail
                // grid, so details from the previous unit are not left showing.
                gridCorpChgList.Select(0, 1);
                // Only when at least one change record exists is row 1 selected, which loads that
                // record's details.
                if (gridCorpChgList.Rows.Count > gridCorpChgList.Rows.Fixed)
                {
                    gridCorpChgList.Select(1, 1);
                }

            }
            catch (Exception ex)
            {
                // Any failure, from a facade call or from reading a grid cell, is shown to the
                // user and the form stays open.
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on the early return too, so the wait window and cursor are always restored.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the field-level changes for the selected change record into gridCorpChgDetail.
        /// </summary>
        private void gridCorpChgList_SelChange(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                int rowSel = gridCorpChgList.RowSel;
                if (rowSel <= 0)
                {
                    // Cutting the row count back to the fixed rows removes every data row and
                    // keeps the headers.
                    gridCorpChgDetail.Rows.Count = gridCorpChgDetail.Rows.Fixed;
                    return;
                }

                // CorpChgSN identifies the change record whose details are fetched.
                string sCorpChgSN = gridCorpChgList[rowSel, "CorpChgSN"].ToString();
                DataSet ds = corpFacade.GetCorpChangeDetail(sCorpChgSN);
                ControlCommon.FillGrid(gridCorpChgDetail, ds.Tables[0]);
                for (int i = gridCorpChgDetail.Rows.Fixed; i < gridCorpChgDetail.Rows.Count; i++)
                {
                    // Grid row i maps to table row i - Fixed; with one fixed row, grid row 1 reads
                    // table row 0. This holds as long as FillGrid keeps the table's row order.
                    // Only rows whose FIELDTYPE is DATE, in any letter case, get their old and new
                    // values reformatted; other values are shown as stored.
                    if (ds.Tables[0].Rows[i - gridCorpChgDetail.Rows.Fixed]["FIELDTYPE"].ToString().ToUpper() == "DATE")
                    {
                        gridCorpChgDetail[i, "OLDDISPLAYVALUE"] = DataConvert.GetDisplayDatetimeEx(gridCorpChgDetail[i, "OLDDISPLAYVALUE"]);
                        gridCorpChgDetail[i, "NEWDISPLAYVALUE"] = DataConvert.GetDisplayDatetimeEx(gridCorpChgDetail[i, "NEWDISPLAYVALUE"]);
                    }
                    
                }
                // Columns are sized after the date values are rewritten.
                gridCorpChgDetail.AutoSizeCols();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Closes the form; Dispose below then releases its components.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        private void QueryCorpInfoForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key handling is passed to the shared ControlCommon.FormKeyDown routine, with the
            // form and the original sender.
            ControlCommon.FormKeyDown(this, sender, e);
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Releases the designer components container when disposing explicitly and it exists, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
