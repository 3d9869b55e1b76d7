/*
 * Maintains one person's maternity exchange records: btnQuery_Click looks up a person by ID card,
 * stores their corp and person keys in sCorpSN and sPsnSN, and loads their records into
 * grdExchangeInfo through QueryAndDisplayExchangeInfo. btnDel_Click deletes the checked rows and
 * reloads the grid using those stored keys. btnNew_Click and btnEdit_Click are two-state toggles
 * that switch between an entry mode and a browse mode; each button's Tag records its state, and
 * opStatus is switched alongside it. Editing needs a non-empty sExchangeSN, which the query only
 * clears. Edit mode saves the current field values in the sOld* fields so that cancelling can put
 * them back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using ClientCommon = Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Common = Zalvovik.PelmeRia.DataCollection.Common;

using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR {
    /// <summary>
    /// 生育交易维护页面
    /// </summary>
    public partial class SYInhExchangeInfoInputForm : Form {

        /// <summary>
        /// 计算单据数合计和费用合计
        /// </summary>
        /// <param name="grd"></param>
        private void SetBillCountAndFeeAmntSumValues(string grd = "notPerPay")
        {
            // Sums Bill_Count and Fee_Amnt over the data rows below the fixed header rows. For
            // example, rows with counts 2 and 3 and fees 100.5 and 20 give 5 and 120.5. Any grd
            // value other than the default "notPerPay" leaves both total boxes unchanged.
            Int32 iCountSum = 0;
            decimal dFeeSum = 0;
            if (grd == "notPerPay")
            {


                // Starting at Rows.Fixed skips the header rows. A grid with only fixed rows never
                // enters the loop, so both totals are shown as 0.
                for (int row = grdExchangeInfo.Rows.Fixed; row < grdExchangeInfo.Rows.Count; row++)
                {
                    // Convert.ToInt32 and Convert.ToDecimal turn a null cell into 0, so a blank
                    // cell adds nothing to the total.
                    iCountSum += Convert.ToInt32(grdExchangeInfo[row, "Bill_Count"]);
                    dFeeSum += Convert.ToDecimal(grdExchangeInfo[row, "Fee_Amnt"]);
                }


                txtBillCountSum.Value = iCountSum;
                txtFeeSum.Value = dFeeSum;
            }
        }



        #region 诊疗信息

        /// <summary>
        /// 退出系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e) {
            // Closing the form ends this maintenance screen.
            this.Close();
        }

        /// <summary>
        /// 删除选中的交易信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e) {
            // If the row count equals Rows.Fixed, only header rows are present and there is
            // nothing to delete.
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed) {
                MessageBox.Show(this, "没有要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
            // Returns the SN key of each row marked in the SelectedColumn column. These keys are
            // passed to the facade as they are.
            List<string> deleteList = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo);
            if (deleteList.Count == 0) {
                MessageBox.Show(this, "请选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                grdExchangeInfo.Focus();
                return;
            }

            // The user must confirm before anything is sent to the facade. Answering No keeps
            // every row.
            if (MessageBox.Show(this, "请确认是否要删除选中的交易信息！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                grdExchangeInfo.Focus();
                return;
            }

            string msg = "";
            // After this call the success branch runs when msg is empty, and the error branch
            // returns before the grid is reloaded.
            gssyexchangefacade.DeleteExchangeInfo(deleteList);
            if (string.IsNullOrEmpty(msg)) {
                MessageBox.Show(this, "数据已删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else {
                MessageBox.Show(this, msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The current selection keys are cleared because the deleted record may be the one
            // that was selected. The reload then uses the corp and person keys stored by the last
            // successful query.
            sExchangeSN = "";
            sApproveTableNo = "";
            QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN);
        }

        /// <summary>
        /// 查询交易信息并显示
        /// </summary>
        /// <param name="corpSN"></param>
        /// <param name="psnSN"></param>
        private void QueryAndDisplayExchangeInfo(string corpSN, string psnSN) {
            // Setting Rows.Count to Rows.Fixed removes every data row and keeps the header. The
            // same value is later used as the index of the first data row.
            int nextRow = grdExchangeInfo.Rows.Fixed;
            grdExchangeInfo.Rows.Count = nextRow;
            sExchangeSN = "";
            sApproveTableNo = "";
            string errorInfo = "";
            try {
                // Records are filtered by person, corp, the selected medical type and the numeric
                // value of VALLENORTypeEnum.SY, passed as a string. If cboMedicalType has no
                // selection, SelectedValue.ToString() throws, and the catch block shows the
                // message.
                DataSet ds = gssyexchangefacade.GetExchangeInfo(psnSN, corpSN, cboMedicalType.SelectedValue.ToString(),
                    Convert.ToInt32(VALLENORTypeEnum.SY).ToString(), "");
                if (!string.IsNullOrEmpty(errorInfo)) {
                    MessageBox.Show(this, errorInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                    DataTable dt = ds.Tables[0];
                    // The SelChange handler is detached while the grid is filled and the dates are
                    // rewritten, so it does not run for each intermediate change. It is then
                    // reattached and called once by hand for the final state.
                    grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);
                    ControlCommon.FillGrid(grdExchangeInfo, dt);

                    for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++) {
                        // Each of the four date columns is rewritten in place with its display
                        // form from DataConvert.GetDisplayDatetimeEx.
                        grdExchangeInfo[i, "Fee_Date"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "Fee_Date"]);
                        grdExchangeInfo[i, "Start_Date"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "Start_Date"]);
                        grdExchangeInfo[i, "End_Date"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "End_Date"]);
                        grdExchangeInfo[i, "ELECTRONICINVOICE_DATE"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "ELECTRONICINVOICE_DATE"]);
                    }
                    grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);
                    grdExchangeInfo_SelChange(null, null);
                    grdExchangeInfo.AutoSizeCols();
                }
                // When data rows exist, the first data cell after the fixed columns is selected.
                // Otherwise the input controls are enabled, cleared and disabled again, which
                // leaves the entry area empty and locked.
                if (grdExchangeInfo.Rows.Count > nextRow) {
                    grdExchangeInfo.Select(nextRow, grdExchangeInfo.Cols.Fixed);
                }

                else {
                    enableDanju(true);
                    ChangeInputStatus(true);
                    ClearExchangeInfoData();
                    enableDanju(false);
                    ChangeInputStatus(false);
                }
                // The totals are recalculated on both paths, so an empty result shows zero totals.
                SetBillCountAndFeeAmntSumValues();
            }
            catch (Exception ex) {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                // Placed in finally, so the record-count text is refreshed even when the query
                // throws.
                SetGrdRecordNumText();
            }
        }

        /// <summary>
        /// 按照身份证号，查询人员及交易信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e) {

            string sex;
            string strError = "";
            // The stored keys are cleared before validation. A failed or rejected lookup therefore
            // cannot leave the previous person's keys for a later delete or reload.
            sPsnSN = string.Empty;
            sCorpSN = string.Empty;

            enableQuery(false);
            if (txtIDCard.Text.Trim().Length == 0) {
                MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }

            // Foreign ID numbers skip the checksum verification. All other numbers must pass
            // VerifyIdCardNo, whose error text is shown to the user.
            if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()) && !DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out sex, out strError)) {
                MessageBox.Show(this, strError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }

            try {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                DataSet ds = gssyexchangefacade.GetPersonByIdCard(txtIDCard.Text.Trim(),
                                                                       OperatorInfo.CorpSn,
                                                                       AppVersionInfo.App_info);
                if (!string.IsNullOrEmpty(strError)) {
                    waitWindow.Hide();
                    MessageBox.Show(this, strError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {

                    // Only the first returned row is used for the person's details and keys.
                    string idCard = Convert.ToString(ds.Tables[0].Rows[0]["IDCARD"]);
                    string psnName = Convert.ToString(ds.Tables[0].Rows[0]["PSN_NAME"]);
                    string feePsnType = Convert.ToString(ds.Tables[0].Rows[0]["FEEPSNTYPE"]);
                    sCorpSN = Convert.ToString(ds.Tables[0].Rows[0]["CorpSN"]);
                    sPsnSN = Convert.ToString(ds.Tables[0].Rows[0]["PsnSN"]);

                    txtName.Text = psnName;
                    cboCorp.SelectedValue = sCorpSN;
                    cboSex.Text = Convert.ToString(ds.Tables[0].Rows[0]["SEX"]);

                    // Builds a filter from the non-null hosp_1 to hosp_5 values, doubling single
                    // quotes so each value stays inside its SQL literal. For example, hosp_1 = A01
                    // and hosp_3 = B02 give "Or (Mi_Code = 'A01')Or (Mi_Code = 'B02')". The filter
                    // string is passed to GetSpecialHospital, and its result is stored in
                    // rsMyHospital.
                    StringBuilder hospList = new StringBuilder();
                    for (int i = 1; i <= 5; i++) {
                        string colName = "hosp_" + i;
                        if (ds.Tables[0].Rows[0][colName] != DBNull.Value) {
                            hospList.Append("Or (Mi_Code = '").Append(Convert.ToString(ds.Tables[0].Rows[0][colName]).Replace("'", "''")).Append("')");
                        }
                    }
                    if (hospList.Length > 0) {
                        // Removing the first three characters drops the leading "Or ", which
                        // leaves "(Mi_Code = 'A01')Or (Mi_Code = 'B02')". If every hosp column is
                        // null, the builder stays empty and an empty filter is passed.
                        hospList.Remove(0, 3);
                    }

                    rsMyHospital = exchangeFacade.GetSpecialHospital(hospList.ToString());

                    // Once a person is found, the record buttons are enabled and focus moves to
                    // New.
                    btnNew.Enabled = true;
                    btnDel.Enabled = true;
                    btnEdit.Enabled = true;
                    btnGenAppTab.Enabled = true;
                    btnNew.Focus();

                    // Loads the grid with the keys just read from the result row.
                    QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN);
                    btnClear.Enabled = true;
                }
                else {
                    waitWindow.Hide();
                    this.Cursor = Cursors.Default;

                    // The lookup returned no row, so a second check is made on the upper-cased ID
                    // number. If no person exists, the user may choose to enter full details. If
                    // the person does exist, they were simply not returned for this corp and
                    // application.
                    if (!gssyexchangefacade.IsExistsPerson(txtIDCard.Text.Trim().ToUpper(), AppVersionInfo.App_info)) {


                        if (MessageBox.Show(this, "此人不存在，是否需要填写完整的资料信息？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                            // Unlocks the personal fields and the entry area, clears any previous
                            // data, and sets opStatus to opAddNew so that saving creates a new
                            // person and record.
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

                            btnQuery.Enabled = true;
                            btnSave.Enabled = true;
                            btnExit.Enabled = true;
                            btnNew.Enabled = false;
                            opStatus = enumOpStatus.opAddNew;

                            ControlCommon.ClearC1FlexGrid(grdExchangeInfo);
                            // Passing an empty filter reloads the hospital list without any
                            // preferred-hospital condition.
                            rsMyHospital = exchangeFacade.GetSpecialHospital("");
                        }
                        return;
                    }
                    else {
                        MessageBox.Show(this, "没有查询到该公民身份号码报销人员信息，请确认录入的号码是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ControlCommon.SelectAllText(txtIDCard);
                        return;
                    }
                }

            }
            catch (Exception ex) {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                // Runs on every exit from the try block, including the early returns, so the wait
                // window and cursor are always reset.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 清理查询返回的数据
        /// </summary>
        private void ClearQueryData() {
            txtName.Text = "";
            // An index of -1 clears the selection instead of choosing an item.
            cboCorp.SelectedIndex = -1;
            cboSex.SelectedIndex = -1;
        }

        /// <summary>
        /// 编辑状态
        /// </summary>
        /// <param name="flag"></param>
        private void enableQuery(bool flag) {
            // Controls whether the personal fields can be edited. They stay locked after a
            // successful query and are unlocked only on the path for entering a new person.
            cboSex.Enabled = flag;
            cboCorp.Enabled = flag;
            txtName.Enabled = flag;
        }

        /// <summary>
        /// 新增交易
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e) {
            // opStatus switches between opNone and opAddNew on every click, separately from the
            // Tag check below. The two are expected to stay in step, one click entering new mode
            // and the next cancelling it.
            if (opStatus == enumOpStatus.opNone) {
                opStatus = enumOpStatus.opAddNew;
            }
            else {
                opStatus = enumOpStatus.opNone;
            }

            // A Tag of "0" means the form is already in new mode, so this click is a cancel. Any
            // other value, including a null Tag, which Convert.ToString turns into "", starts new
            // mode.
            string drugTag = Convert.ToString(btnNew.Tag);
            if (!drugTag.Equals("0")) {
                btnNew.Tag = "0";
                btnNew.Text = "取消[&C]";
                // The grid is locked so the selected record cannot change during entry.
                grdExchangeInfo.Enabled = false;
                // The checkbox handler is run directly once, and then the checkbox is cleared.
                chkShowAllHosp_CheckedChanged(null, null);

                // The first chosen hospital is remembered only while sPrevHospital is empty. Later
                // new entries are then preset to that hospital.
                if (sPrevHospital.Length == 0 && cboHospital.SelectedIndex > -1) {
                    sPrevHospital = cboHospital.SelectedValue.ToString();
                }
                chkShowAllHosp.Checked = false;
                enableDanju(true);
                ClearExchangeInfoData();
                setTxtItem(grpInput);
                ChangeInputStatus(true);
                if (sPrevHospital.Length > 0) {
                    cboHospital.SelectedValue = sPrevHospital;
                }
                btnClear.Enabled = false;
                btnQuery.Enabled = false;
                btnDel.Enabled = false;
                btnEdit.Enabled = false;
                btnSave.Enabled = true;
                btnGenAppTab.Enabled = false;
                sExchangeSN = "";
                sApproveTableNo = "";
                // New entries start with one bill, one baby, the "0" difficulty value, area flag
                // "1" and a total of "0".
                txtBillCount.Text = "1";


                txtBabyCount.Text = "1";
                cboDifficult.SelectedValue = "0";
                cboLocalOrOtherCities.SelectedValue = "1";
                txtSummary.Value = "0";

                cboHospital.Focus();
                // The area flag is locked at its preset value for new entries.
                cboLocalOrOtherCities.Enabled = false;

                // The admission mode defaults to D_INH_MODE.NewIn, converted to Int16 to match the
                // combo values.
                cboInhMode.SelectedValue = Convert.ToInt16(D_INH_MODE.NewIn);


            }
            else {
                // Cancelling restores the "1" Tag and the New caption, clears and locks the input
                // area, and re-enables the grid and the browse buttons.
                btnNew.Tag = "1";
                btnNew.Text = "新增[&N]";
                grdExchangeInfo.Enabled = true;
                chkShowAllHosp.Checked = true;
                enableDanju(true);
                ClearExchangeInfoData();
                ChangeInputStatus(false);
                enableDanju(false);
                btnClear.Enabled = true;
                btnQuery.Enabled = true;
                btnDel.Enabled = true;
                btnEdit.Enabled = true;
                btnSave.Enabled = false;
                btnGenAppTab.Enabled = true;
                // The first data row is selected again when the grid has any data rows.
                if (grdExchangeInfo.Rows.Count > grdExchangeInfo.Rows.Fixed) {
                    grdExchangeInfo.Select(grdExchangeInfo.Rows.Fixed, grdExchangeInfo.Cols.Fixed);
                }
            }
        }

        /// <summary>
        /// 编辑交易信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e) {
            // Works the same way as in btnNew_Click: opStatus switches between opNone and opEdit,
            // and the button Tag decides which branch runs.
            if (opStatus == enumOpStatus.opNone) {
                opStatus = enumOpStatus.opEdit;
            }
            else {
                opStatus = enumOpStatus.opNone;
            }

            string drugTag = Convert.ToString(btnEdit.Tag);
            if (!drugTag.Equals("0")) {
                // Editing needs a selected record key. Without one, opStatus is set back to opNone
                // so the earlier switch has no effect, and the Tag is left unchanged.
                if (sExchangeSN.Length == 0) {
                    MessageBox.Show(this, "请选择要修改的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    grdExchangeInfo.Focus();
                    opStatus = enumOpStatus.opNone;
                    return;
                }
                btnEdit.Tag = "0";
                btnEdit.Text = "取消[&C]";
                grdExchangeInfo.Enabled = false;
                enableDanju(true);
                #region 记录编辑前的数据

                // A missing hospital selection is saved as "-1" so that cancelling can still
                // assign SelectedValue.
                if (cboHospital.SelectedIndex >= 0) {
                    sOldHospital = cboHospital.SelectedValue.ToString();
                }
                else {
                    sOldHospital = "-1";
                }
                // Each field is saved as trimmed text in its sOld* field. The cancel branch writes
                // these strings back to restore the record as it was before editing.
                sOldOccurDate = txtOccurDate.Text.Trim();
                sOldDanJuHao = txtDanJuHao.Text.Trim();
                sOldELECTRONICINVOICE_CODE = txtElectronicInvoice_CODE.Text.Trim();//生育发票代码
                sOldELECTRONICINVOICE_CHECK = txtElectronicInfo_Check.Text.Trim();//生育发票校验码
                sOldELECTRONICINVOICE_NO = txtElectronicInvoice_NO.Text.Trim();//生育发票号码
                sOldElectronicDate = txtElectronicInfo_Date.Text.Trim();//电子票据日期
                sOldElectronicInvoice_FEE = txtElectronicInvoice_FEE.Text.Trim();//发票金额


                sOldZhuYuanHao = txtZhuYuanHao.Text.Trim();
                sOldFee = txtSummary.Text.Trim();
                sOldbabyCount = txtBabyCount.Text.Trim();
                sOldOutHosp = txtOutHospName.Text.Trim();
                sOldInhDate = txtRuYuanRiQi.Text.Trim();
                sOldOutDate = txtChuYuanRiQi.Text.Trim();
                if (cboDifficult.SelectedIndex >= 0) {
                    sOldisDifficult = cboDifficult.SelectedValue.ToString();
                }
                else {
                    sOldisDifficult = "";
                }
                if (cboInhMode.SelectedIndex >= 0) {
                    sOldInhMode = cboInhMode.SelectedValue.ToString();
                }
                else {
                    sOldInhMode = "";
                }
                if (cboLocalOrOtherCities.SelectedIndex > -1) {
                    sOldAreaFlag = cboLocalOrOtherCities.SelectedValue.ToString();
                }
                else {
                    sOldAreaFlag = "";
                }
                // Loads the record's detail items. Each row's Item value is matched against the
                // Tag of every C1NumericEdit in grpInput that has a Tag, and a match receives that
                // row's SUM as a decimal. Items with no matching control are ignored.
                DataSet ds = gssyexchangefacade.GetExchangeDetailInfo(sExchangeSN);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                    DataRowCollection dt = ds.Tables[0].Rows;
                    foreach (DataRow dr in dt) {
                        string item = Convert.ToString(dr["Item"]);
                        foreach (Control ctlTmp in grpInput.Controls) {
                            if (ctlTmp is C1NumericEdit && ctlTmp.Tag != null) {
                                C1NumericEdit txtTmp = (C1NumericEdit)ctlTmp;

                                string tagTmp = Convert.ToString(txtTmp.Tag);
                                if (item.Equals(tagTmp)) {
                                    txtTmp.Value = Convert.ToDecimal(dr["SUM"]);
                                }
                            }
                        }
                        #endregion
                    }
                }

                // Unlocks the input area and disables every button except Save and this one, which
                // now cancels.
                ChangeInputStatus(true);
                btnClear.Enabled = false;
                btnQuery.Enabled = false;
                btnDel.Enabled = false;
                btnNew.Enabled = false;
                btnSave.Enabled = true;
                btnGenAppTab.Enabled = false;
                txtSummary.Focus();
                // The area flag cannot be changed while editing.
                cboLocalOrOtherCities.Enabled = false;
                // The hospital change handler is run directly so that the form reflects the saved
                // hospital without a user selection.
                cboHospital_SelectedValueChanged(null, null);
            }
            else {
                // Cancelling writes the saved sOld* values back into their controls, so the record
                // is shown again as it was before editing.
                btnEdit.Tag = "1";
                btnEdit.Text = "编辑[&E]";
                grdExchangeInfo.Enabled = true;
                cboHospital.SelectedValue = sOldHospital;
                txtOccurDate.Value = sOldOccurDate;
                txtDanJuHao.Value = sOldDanJuHao;
                txtElectronicInvoice_NO.Value = sOldELECTRONICINVOICE_NO;
                txtElectronicInvoice_CODE.Value = sOldELECTRONICINVOICE_CODE;
                txtElectronicInfo_Check.Value = sOldELECTRONICINVOICE_CHECK;
                txtElectronicInfo_Date.Value = sOldElectronicDate;
                txtElectronicInvoice_FEE.Value = sOldElectronicInvoice_FEE;
                txtZhuYuanHao.Value = sOldZhuYuanHao;
                cboLocalOrOtherCities.SelectedValue = sOldAreaFlag;
                txtSummary.Value = sOldFee;
                txtBabyCount.Value = sOldbabyCount;
                cboDifficult.SelectedValue = sOldisDifficult;
                cboInhMode.SelectedValue = sOldInhMode;
                txtOutHospName.Value = sOldOutHosp;
                txtRuYuanRiQi.Value = sOldInhDate;
                txtChuYuanRiQi.Value = sOldOutDate;
                #region
                // The detail sums are read from the facade again instead of from a saved copy.
                // setTxtItem is called first only when detail rows come back.
                DataSet ds = gssyexchangefacade.GetExchangeDetailInfo(sExchangeSN);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                    setTxtItem(grpInput);
                    DataRowCollection dt = ds.Tables[0].Rows;
                    foreach (DataRow dr in dt) {
                        string item = Convert.ToString(dr["Item"]);
                        foreach (Control ctlTmp in grpInput.Controls) {
                            if (ctlTmp is C1NumericEdit && ctlTmp.Tag != null) {
                                C1NumericEdit txtTmp = (C1NumericEdit)ctlTmp;

                                string tagTmp = Convert.ToString(txtTmp.Tag);
                                if (item.Equals(tagTmp)) {
                                    txtTmp.Value = Convert.ToDecimal(dr["SUM"]);
                                }
                            }
                        }
                    }
                }

                // Locks the input area and re-enables the browse buttons, with Save turned off.
                enableDanju(false);
                ChangeInputStatus(false);
                btnClear.Enabled = true;
                btnQuery.Enabled = true;
                btnDel.Enabled = true;
                btnNew.Enabled = true;
                btnSave.Enabled = false;
                btnGenAppTab.Enabled = true;
            }

            #endregion
        }

        #endregion
    }
}
