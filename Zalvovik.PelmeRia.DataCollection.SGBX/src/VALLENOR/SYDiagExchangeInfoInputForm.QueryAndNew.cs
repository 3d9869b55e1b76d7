/*
 * Looks up an insured person by national ID card number, fills in their name, unit and sex, builds
 * a list of their designated hospitals and loads their data-exchange records into grdExchangeInfo.
 * Selecting a grid row fills the detail amount editors, the medical service fee grid (grdYiShi)
 * and the totals from the backend facades. The New button switches between add mode and browse
 * mode, using btnNew.Tag as the flag. The handlers share the form fields sCorpSN, sPsnSN,
 * sExchangeSN, sApproveTableNo, rsMyHospital, sPrevHospital and opStatus. While filling controls,
 * several handlers detach event handlers so that change events do not fire during the load.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using C1.Win.C1Input;
using C1.Win.C1List;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    public partial class SYDiagExchangeInfoInputForm : Form
    {
        /// <summary>
        /// 根据公民身份证号码查询参保人信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            string verifyResult = "";
            string errMsg = "";
            // The person keys are cleared before validation, so a failed or rejected lookup leaves
            // no keys from the previously queried person.
            sCorpSN = string.Empty;
            sPsnSN = string.Empty;
            // The person fields stay locked unless the "person does not exist" branch below
            // unlocks them for manual entry.
            enableQuery(false);
            if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))
            {
                MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            // Foreign ID cards skip checksum verification. Any other number must pass
            // VerifyIdCardNo, and its errMsg is what the user sees.
            if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()) && !DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out verifyResult, out errMsg))
            {
                MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                // The lookup uses the trimmed ID number and is limited to the operator's unit.
                DataSet ds = gssyexchangefacade.GetPersonByIdCard(txtIDCard.Text.Trim(), OperatorInfo.CorpSn, AppVersionInfo.App_info);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first returned row is used, even when several match.
                    DataRow drPerson = ds.Tables[0].Rows[0];
                    string psnName = Convert.ToString(drPerson["PSN_NAME"]);
                    sCorpSN = Convert.ToString(drPerson["CorpSN"]);
                    sPsnSN = Convert.ToString(drPerson["PsnSN"]);
                    txtName.Text = psnName;
                    cboCorp.SelectedValue = sCorpSN;
                    cboSex.Text = Convert.ToString(drPerson["SEX"]);

                    //参保人的定点医院
                    StringBuilder hospFilter = new StringBuilder();
                    // Columns hosp_1 to hosp_5 hold the designated hospital codes, and each
                    // non-null one adds an OR clause with quotes doubled. For example,
                    // hosp_1='A01' and hosp_3='B02' give "Or (Mi_Code = 'A01')Or (Mi_Code =
                    // 'B02')".
                    for (int i = 1; i <= 5; i++)
                    {
                        string colName = "hosp_" + i;
                        if (drPerson[colName] != DBNull.Value)
                        {
                            hospFilter.Append("Or (Mi_Code = '").Append(Convert.ToString(drPerson[colName]).Replace("'", "''")).Append("')");
                        }
                    }
                    if (hospFilter.Length > 0)
                    {
                        // Removing the first three characters strips the leading "Or ". The
                        // example above then becomes "(Mi_Code = 'A01')Or (Mi_Code = 'B02')".
                        hospFilter.Remove(0, 3);
                    }
                    // When the person has no designated hospitals, an empty filter is passed.
                    rsMyHospital = exchangeFacade.GetSpecialHospital(hospFilter.ToString());

                    btnNew.Enabled = true;
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                    btnGenAppTab.Enabled = true;
                    btnNew.Focus();
                    // Buttons are enabled before the records are loaded, so the row-selection
                    // handler runs with the form already in browse state.
                    QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN);
                    btnClear.Enabled = true;
                }
                else
                {
                    waitWindow.Hide();
                    this.Cursor = Cursors.Default;
                    // The existence check uses the upper-cased ID. If the person is unknown, the
                    // user may enter full details; otherwise the number is reported as having no
                    // reimbursement data.
                    if (!gssyexchangefacade.IsExistsPerson(txtIDCard.Text.Trim().ToUpper(), AppVersionInfo.App_info))
                    {
                        if (MessageBox.Show(this, "此人不存在，是否需要填写完整的资料信息？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            enableQuery(true);
                            enableDanju(true);
                            btnSave.Enabled = true;
                            ClearExchangeInfoData();
                            ChangeInputStatus(true);
                            ClearQueryData();
                            setTxtItem(grpInput);
                            btnClear.Enabled = false;
                            btnDel.Enabled = false;
                            btnEdit.Enabled = false;
                            btnGenAppTab.Enabled = false;
                            btnNew.Enabled = false;
                            btnQuery.Enabled = true;
                            btnSave.Enabled = true;
                            btnExit.Enabled = true;
                            btn_Yishi_New.Enabled = true;
                            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
                            // With no person selected, the hospital list is reloaded with an empty
                            // filter.
                            rsMyHospital = exchangeFacade.GetSpecialHospital("");
                        }
                        return;
                    }
                    MessageBox.Show(this, "没有查询到该公民身份号码报销人员信息，请确认录入的号码是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(this, Ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block also runs for the returns inside the try, so the wait window
                // and cursor are reset on every path after validation.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 设置参保人信息是否可编辑
        /// </summary>
        /// <param name="flag"></param>
        private void enableQuery(bool flag)
        {
            cboSex.Enabled = flag;
            cboCorp.Enabled = flag;
            txtName.Enabled = flag;
        }

        /// <summary>
        /// 选中数据交换记录后显示其明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            // Nothing to show when the grid holds only fixed rows.
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
            {
                return;
            }
            int row = grdExchangeInfo.RowSel;
            // Row 0 is the header row, so a selection there is ignored.
            if (row == 0)
            {
                return;
            }
            // Inputs are enabled so their values can be written. They are locked again after
            // loading.
            enableDanju(true);
            ChangeInputStatus(true);
            // Rebinds the hospital list to the person's designated hospitals before the record's
            // hospital is chosen.
            chkShowAllHosp.Checked = false;
            chkShowAllHosp_CheckedChanged(null, null);
            sExchangeSN = Convert.ToString(grdExchangeInfo[row, "SN"]);

            // Detaching keeps the hospital handler from overwriting the stored Area_Flag_Code
            // while the hospital is set.
            cboHospital.SelectedValueChanged -= new EventHandler(cboHospital_SelectedValueChanged);
            if (rsMyHospital != null && rsMyHospital.Tables.Count > 0 && rsMyHospital.Tables[0].Rows.Count > 0)
            {
                cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[row, "Medi_Org"]);
            }
            // If the record's hospital is not among the bound designated hospitals, the check box
            // is switched on and the value is set again for the full hospital list.
            if (cboHospital.SelectedIndex <= -1)
            {
                chkShowAllHosp.Checked = true;
                cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[row, "Medi_Org"]);
            }
            cboHospital.SelectedValueChanged += new EventHandler(cboHospital_SelectedValueChanged);

            txtOccurDate.Value = Convert.ToString(grdExchangeInfo[row, "Fee_Date"]);
            cboLocalOrOtherCities.SelectedValue = Convert.ToString(grdExchangeInfo[row, "Area_Flag_Code"]);
            txtDanJuHao.Value = Convert.ToString(grdExchangeInfo[row, "Charge_No"]);
            txtElectronicInvoice_CODE.Value = Convert.ToString(grdExchangeInfo[row, "ELECTRONICINVOICE_CODE"]);
            txtElectronicInvoice_NO.Value = Convert.ToString(grdExchangeInfo[row, "ELECTRONICINVOICE_NO"]);
            txtElectronicInfo_Check.Value = Convert.ToString(grdExchangeInfo[row, "ELECTRONICINVOICE_CHECK"]);
            txtElectronicInfo_Date.Value = Convert.ToString(grdExchangeInfo[row, "ELECTRONICINVOICE_DATE"]);
            // The bill count is converted to a 16-bit integer.
            txtBillCount.Value = Convert.ToInt16(grdExchangeInfo[row, "Bill_Count"]);
            DisplayYiShi(sExchangeSN);

            //交换明细
            DataSet dsDetail = gssyexchangefacade.GetExchangeDetailInfo(sExchangeSN);
            // Clears all editors in grpInput before the detail rows are applied, so amounts left
            // over from the previous record do not remain.
            ControlCommon.ClearForm(grpInput);
            txtOutHospName.Value = Convert.ToString(grdExchangeInfo[row, "NOMEDI_ORG"]);
            if (dsDetail != null && dsDetail.Tables.Count > 0 && dsDetail.Tables[0].Rows.Count > 0)
            {
                // Each detail row fills the numeric editor whose Tag equals that row's Item.
                foreach (DataRow drItem in dsDetail.Tables[0].Rows)
                {
                    FillExchangeDetailItemControl(drItem, tabPageBaseDetail);
                }
            }

            //医事服务费
            grdYiShi.SelChange -= new EventHandler(grdYiShi_SelChange);
            grdYiShi.CellChanged -= new RowColEventHandler(grdYiShi_CellChanged);
            ControlCommon.ClearForm(grdYiShi);
            // Removes all data rows and keeps the header rows.
            grdYiShi.Rows.Count = grdYiShi.Rows.Fixed;
            DataSet dsYiShi = gssyexchangefacade.GetYiShiItemBySN(sExchangeSN);
            if (dsYiShi != null && dsYiShi.Tables.Count > 0 && dsYiShi.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drYiShi in dsYiShi.Tables[0].Rows)
                {
                    // The array is sized to the grid's column count. Positions 0 and 1 stay null,
                    // and columns 2 to 7 receive the hospital code, service charge code, names,
                    // bill count and amount. Null amounts become zero.
                    object[] items = new object[grdYiShi.Cols.Count];
                    items[2] = drYiShi["medi_org"];
                    items[3] = drYiShi["medicalservicecharge"];
                    items[4] = drYiShi["Medi_Org_Name"];
                    items[5] = drYiShi["MEDICAL_Name"];
                    items[6] = DataConvert.ConvertObjectToDecimalDefaultZero(drYiShi["bill_count"]);
                    items[7] = DataConvert.ConvertObjectToDecimalDefaultZero(drYiShi["fee_amnt"]);
                    grdYiShi.AddItem(items);
                }
            }
            grdYiShi.CellChanged += new RowColEventHandler(grdYiShi_CellChanged);
            grdYiShi.SelChange += new EventHandler(grdYiShi_SelChange);

            // The total comes from the record's Fee_Amnt, not from summing the editors.
            txtSummary.Value = Convert.ToDecimal(grdExchangeInfo[row, "Fee_Amnt"]);
            enableDanju(false);
            ChangeInputStatus(false);
            SetBillCountAndFeeAmntSumValues();
            // Called directly so the fee grid's selection-dependent display is refreshed once
            // after loading.
            grdYiShi_SelChange(null, null);
        }

        /// <summary>
        /// 将明细项目金额填入对应的输入控件
        /// </summary>
        /// <param name="drItem">明细项目</param>
        /// <param name="container">容器控件</param>
        private void FillExchangeDetailItemControl(DataRow drItem, Control container)
        {
            // Walks the control tree recursively. Non-numeric controls are searched for children,
            // and C1NumericEdit controls are matched against the detail item code.
            string item = Convert.ToString(drItem["Item"]);
            foreach (Control ctrl in container.Controls)
            {
                if (ctrl is C1NumericEdit)
                {
                    C1NumericEdit numEdit = (C1NumericEdit)ctrl;
                    // txtSummary is skipped because its total is set separately from the exchange
                    // record.
                    if (!numEdit.Name.Equals("txtSummary"))
                    {
                        string tag = Convert.ToString(numEdit.Tag);
                        if (item.Equals(tag))
                        {
                            numEdit.Value = Convert.ToDecimal(drItem["SUM"]);
                        }
                        else
                        {
                            // Editors that do not match keep their value, and empty ones get 0.
                            // Because this method runs once per detail row, amounts set by earlier
                            // rows are not overwritten.
                            numEdit.Value = string.IsNullOrEmpty(numEdit.Value.ToString()) ? (object)0 : numEdit.Value;
                        }
                    }
                }
                else
                {
                    FillExchangeDetailItemControl(drItem, ctrl);
                }
            }
        }

        /// <summary>
        /// 根据传入的查询条件查询数据交换信息并绑定到数据交换列表
        /// </summary>
        /// <param name="corpSN">公司SN</param>
        /// <param name="psnSN">参保人SN</param>
        private void QueryAndDisplayExchangeInfo(string corpSN, string psnSN)
        {
            // The grid is reset to its header rows, and the current exchange and approval numbers
            // are cleared, before the query runs.
            int fixRow = grdExchangeInfo.Rows.Fixed;
            grdExchangeInfo.Rows.Count = fixRow; //不显示任何数据
            sExchangeSN = "";
            sApproveTableNo = "";
            string errMsg ="";
            try
            {
                DataSet ds ;
                // The query is filtered by the person, the unit, the medical type chosen in
                // cboMedType and the SY exchange type passed as its integer value.
                ds = gssyexchangefacade.GetExchangeInfo(psnSN, corpSN, cboMedType.SelectedValue.ToString(), ((int)VALLENORTypeEnum.SY).ToString(), "");
                if (!string.IsNullOrEmpty(errMsg))
                {
                    MessageBox.Show(this, errMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;                
                }
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataTable dtExchage = ds.Tables[0];

                    // Detaching the selection handler keeps it from running while FillGrid adds
                    // rows.
                    grdExchangeInfo.SelChange -= this.grdExchangeInfo_SelChange;
                    ControlCommon.FillGrid(grdExchangeInfo, dtExchage);

                    // Both date columns in each data row are reformatted for display.
                    for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
                    {
                        grdExchangeInfo[i, "Fee_Date"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "Fee_Date"]);
                        grdExchangeInfo[i, "ELECTRONICINVOICE_DATE"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "ELECTRONICINVOICE_DATE"]);
                    }
                    grdExchangeInfo.SelChange += new EventHandler(this.grdExchangeInfo_SelChange);
                    grdExchangeInfo_SelChange(null, null);
                    grdExchangeInfo.AutoSizeCols();
                }

                if (grdExchangeInfo.Rows.Count>fixRow)
                {
                    // Selects the first data row at the first non-fixed column.
                    grdExchangeInfo.Select(fixRow, grdExchangeInfo.Cols.Fixed);
                }
                else
                {
                    // The inputs are enabled only while ClearExchangeInfoData empties them, then
                    // locked again.
                    enableDanju(true);
                    ChangeInputStatus(true);

                    ClearExchangeInfoData();

                    enableDanju(false);
                    ChangeInputStatus(false);

                }
                // Bill count and fee totals are recalculated whether or not any records were
                // found.
                SetBillCountAndFeeAmntSumValues();
               

            }
            catch (Exception Ex)
            {
                MessageBox.Show(this, Ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The record-count text is updated even when the query fails.
                SetGrdRecordNumText();
            }
        }

        private void grdExchangeInfo_CellChanged(object sender, RowColEventArgs e)
        {
            // Keeps the record-count text in step with cell changes in the exchange grid.
            SetGrdRecordNumText();
        }

        private void chkShowAllHosp_CheckedChanged(object sender, EventArgs e)
        {

            //不管什么都清空医院数据，然后更新医院
            if (chkShowAllHosp.Checked)
            {
                // Binds all hospitals, showing Name and storing MI_CODE as the value.
                ControlCommon.BindingDataTableToComboBox(rsAllHospital.Tables[0], cboHospital, "Name", "MI_CODE");
            }
            else
            {
                if (rsMyHospital != null && rsMyHospital.Tables.Count > 0 && rsMyHospital.Tables[0].Rows.Count > 0)
                {
                    ControlCommon.BindingDataTableToComboBox(rsMyHospital.Tables[0], cboHospital, "Name", "MI_CODE");
                }
                else
                {
                    // Without designated hospitals, the list is left empty rather than keeping the
                    // old binding.
                    cboHospital.DataSource = null;
                }
            }

            // A synthetic key-up with Keys.None reruns the text check, so an empty selection
            // resets the area flag to local (1).
            cboHospital_KeyUp(cboHospital, new KeyEventArgs(Keys.None));
        }

        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            C1Combo cbo = sender as C1Combo;
            // With empty text, the selection is cleared and the area flag defaults to 1.
            if (string.IsNullOrEmpty(cbo.Text.ToString().Trim()))           
            {
                cbo.SelectedIndex = -1;
                cboLocalOrOtherCities.SelectedValue = 1;
                return;
            }
            if (cbo != null)
            {
                // Matches the typed text against code, name, short name and input-method columns.
                cbo.MatchCboByTextOnKeyUp(e, "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD");
            }
        }

        /// <summary>
        /// 选中医院以后，自动将院内院外设置为自动值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboHospital_SelectedValueChanged(object sender, EventArgs e)
        {
            // The area combo is enabled only while its value is set, then locked again at the end
            // of this method.
            cboLocalOrOtherCities.Enabled = true;
            if (cboHospital.SelectedValue != null)
            {
                //根据医院代码查找是否为外地医院
                DataRow[] drs = dvOutHospital.Table.Select("MI_CODE='" + cboHospital.SelectedValue.ToString().Replace("'", "''") + "'");
                if (drs.Length > 0)
                {
                    //设置数据交换的院内院外标志为院外
                    cboLocalOrOtherCities.SelectedValue = 2;
                }
                else
                {
                    //设置数据交换的院内院外标志为院内
                    cboLocalOrOtherCities.SelectedValue = 1;
                }
            }
            cboLocalOrOtherCities.Enabled = false;
        }

        /// <summary>
        /// 新建数据交换信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
           // opStatus alternates between opNone and opAddNew on each click.
           if (opStatus == SYDiagExchangeInfoInputForm.enumOpStatus.opNone )
            {
                opStatus = SYDiagExchangeInfoInputForm.enumOpStatus.opAddNew;
            }
            else
            {
                opStatus = SYDiagExchangeInfoInputForm.enumOpStatus.opNone;
            }
            // Tag "0" means add mode is active. Any other Tag value, including an empty one,
            // enters add mode.
            string btnNewTag = Convert.ToString(btnNew.Tag);

            if (!btnNewTag.Equals("0"))
            {
                btnNew.Tag = "0";
                btnNew.Text = "取消[&C]";
                grdExchangeInfo.Enabled = false;

                this.chkShowAllHosp_CheckedChanged(null, null);
                // The current hospital is remembered only when nothing is stored yet, so later new
                // records reuse the first remembered hospital.
                if (sPrevHospital.Length == 0 && cboHospital.SelectedIndex > -1)
                {
                    sPrevHospital = cboHospital.SelectedValue.ToString();
                }
                // The hospital list is narrowed to the person's designated hospitals for new
                // entries.
                chkShowAllHosp.Checked = false;
                
                enableDanju(true); //单据信息可编辑

                ClearExchangeInfoData();
                setTxtItem(grpInput);
              
                ChangeInputStatus(true);
                setYiShiBtn(false);
                ClearYiShi();
               
                if (sPrevHospital.Length > 0)
                {
                    // Restores the remembered hospital after the clearing steps above have emptied
                    // the inputs.
                    cboHospital.SelectedValue = sPrevHospital;
                }
                btnClear.Enabled = false;
                btnQuery.Enabled = false;
                btnDel.Enabled = false;
                btnEdit.Enabled = false;
                btnSave.Enabled = true;
                btnGenAppTab.Enabled = false;
                btn_Yishi_New.Enabled = true;
                
                sExchangeSN = "";
                sApproveTableNo = "";
                // A new record starts with one bill and the local area flag.
                txtBillCount.Text = "1";
                cboLocalOrOtherCities.SelectedValue = "1";

                cboHospital.Focus();
                // The area flag stays locked because it is derived from the chosen hospital.
                cboLocalOrOtherCities.Enabled = false;
            }
            else
            {
                // Cancel path: restores the New caption and Tag, unlocks the grid and returns the
                // inputs to their cleared, read-only state.
                btnNew.Tag = "1";
                btnNew.Text = "新增[&N]";
                grdExchangeInfo.Enabled = true;

                chkShowAllHosp.Checked = true;               

                enableDanju(true);
                ClearExchangeInfoData();

                ChangeInputStatus(false);
                setYiShiFlag(false);
                setYiShiBtn(false);
                enableDanju(false);

                btnClear.Enabled = true;
                btnQuery.Enabled = true;
                btnDel.Enabled = true;
                btnEdit.Enabled = true;
                btnSave.Enabled = false;
                btnGenAppTab.Enabled = true;
                // Reselects the first record, if any, so the details are shown again.
                if (grdExchangeInfo.Rows.Count > grdExchangeInfo.Rows.Fixed)
                {
                    grdExchangeInfo.Select(grdExchangeInfo.Rows.Fixed, grdExchangeInfo.Cols.Fixed);
                }
            }

        }
    }
}
