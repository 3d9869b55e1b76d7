/*
 * Loads and edits a person's records on an input form: it totals the itemised fee boxes, fills
 * grdExchangeInfo from exchangeFacade.GetExchangeInfo, and keeps bill counts, fee totals and
 * record counters in step with the grids. A query clears the grid and the current record keys,
 * fills and reformats the grid with SelChange unhooked, then selects the first row or clears the
 * editors when there is none. The local/out-of-town combo decides which item boxes, the panelYSFWF
 * panel, cboWaiGouFlag and the self-paid area can be edited. ChangeInputStatus applies a general
 * enable state and then re-applies those location rules last, so the location rules win. Edits in
 * either grid, select-all and deletions in grdPerPay refresh the matching counters and totals.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Input;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using C1.Win.C1FlexGrid;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// DiagExchangeInfoInputForm 的摘要说明。
    /// </summary>
    public partial class DiagExchangeInfoInputForm : System.Windows.Forms.Form
    {
        #region 诊断费
        /// <summary>
        /// 汇总项目费用
        /// </summary>
        private void CalcSumOfItems()
        {
            // Rebuilds the shared summary field from scratch on each call by adding item boxes 1
            // to 34 and 39 to 44. ConvertObjectToDecimalDefaultZero lets an empty box count as
            // zero, so boxes holding 12.5, empty and 7 add 19.5.
            try
            {

                summary = 0;
                summary = DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum2.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum3.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum4.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum5.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum6.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum7.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum8.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum9.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum10.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum11.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum12.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum13.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum14.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum15.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum16.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum17.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum18.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum19.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum20.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum21.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum22.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum23.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum24.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum25.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum26.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum27.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum28.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum29.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum30.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum31.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum32.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum33.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum34.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum39.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum40.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum41.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum42.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum43.Value)
                 + DataConvert.ConvertObjectToDecimalDefaultZero(txtItemSum44.Value);
            }
            catch (Exception ex)
            {
                // A failed conversion is only logged. Because the exception stops the assignment,
                // summary keeps the 0 written just before it.
                ExceptionManager.OutPutLog(ex);
            }
        }

        /// <summary>
        /// Recomputes summary each time a control wired to this Validated event passes validation.
        /// </summary>
        private void txtItemSum_Validated(object sender, EventArgs e)
        {
            CalcSumOfItems();
        }
        #endregion

        #region 表格显示
        /// <summary>
        /// 读取并显示报销记录
        /// </summary>
        private void QueryAndDisplayExchangeInfo(string corpSN, string psnSN, string medicalType)
        {
            // Cut the grid back to its fixed header rows so no rows from the previous query
            // remain, even if the new query returns nothing.
            int fixedRow = grdExchangeInfo.Rows.Fixed;
            grdExchangeInfo.Rows.Count = fixedRow;
            // Reset the current record keys so that an empty result leaves no stale record
            // selected.
            sExchangeSN = "";
            sApproveTableNo = "";
            sExpBatchNo = "";
            String sErr = "";
            try
            {
                // Requests only records of the HandCraftDataSource.Input source, passing the enum
                // as its integer value in string form.
                DataSet dataReader = exchangeFacade.GetExchangeInfo(psnSN, corpSN, medicalType, Convert.ToInt32(Common.Data.Exchange.HandCraftDataSource.Input).ToString());

                if (!string.IsNullOrEmpty(sErr))
                {
                    MessageBox.Show(this, sErr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return;
                }

                if (dataReader != null && dataReader.Tables.Count > 0 && dataReader.Tables[0].Rows.Count > 0)
                {
                    DataTable tablePrint = dataReader.Tables[0];
                    // Unhook SelChange while filling and reformatting, so writing cells does not
                    // repeatedly load half-prepared rows into the editors.
                    this.grdExchangeInfo.SelChange -= new System.EventHandler(grdExchangeInfo_SelChange);
                    ControlCommon.FillGrid(grdExchangeInfo, tablePrint);

                    // Rewrite the four date columns in place into display form. The loop covers
                    // data rows only and starts after the fixed header rows.
                    for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
                    {
                        grdExchangeInfo[i, "Fee_Date"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "Fee_Date"]);
                        grdExchangeInfo[i, "Start_Date"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "Start_Date"]);
                        grdExchangeInfo[i, "End_Date"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "End_Date"]);
                        grdExchangeInfo[i, "ELECTRONICINVOICE_DATE"] = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[i, "ELECTRONICINVOICE_DATE"]);
                    }

                    // Rehook the handler, then call it once by hand, because no selection event
                    // fired while it was unhooked.
                    grdExchangeInfo.SelChange += new System.EventHandler(grdExchangeInfo_SelChange);
                    // If record count > 0, set focus on first record
                    grdExchangeInfo_SelChange(null, null);
                    grdExchangeInfo.AutoSizeCols();
                }

                // When rows exist, selecting the first data row in the first scrollable column
                // drives SelChange. Otherwise the editors are enabled only long enough for
                // ClearExchangeInfoData to write to them, and are then locked again.
                if (grdExchangeInfo.Rows.Count > fixedRow)
                {
                    grdExchangeInfo.Select(fixedRow, grdExchangeInfo.Cols.Fixed);
                }
                else
                {
                    enableDanju(true);
                    ChangeInputStatus(true);
                    ClearExchangeInfoData();
                    enableDanju(false);
                    ChangeInputStatus(false);
                }

                // Totals are rebuilt on both paths, so an empty result shows 0 bills and a 0 fee.
                SetBillCountAndFeeAmntSumValues("notPerPay");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Placed in finally so the record and selected counters match the grid even when
                // the catch block runs.
                SetGrdRecordNumText();
            }
        }

        #region 非个人支付区域单据张数和费用合计
        /// <summary>
        /// 报销记录查询后汇总业务办理张数和费用合计、记录数选中数
        /// </summary>
        private void SetBillCountAndFeeAmntSumValues(string grd = "notPerPay")
        {
            // grd picks which grid to total. Any value other than notPerPay or PerPay changes
            // nothing. Example for notPerPay: rows with Bill_Count 2 and 3 and Fee_Amnt 10.5 and 4
            // give 5 bills and 14.5.
            int iBillCount = 0;
            decimal dFeeAmntSum = 0;
            decimal dFeeAmnt = 0;
            if (grd == "notPerPay")
            {
                for (int rowNum = grdExchangeInfo.Rows.Fixed; rowNum < grdExchangeInfo.Rows.Count; rowNum++)
                {
                    // Convert.ToInt32 and Convert.ToDecimal throw on DBNull or non-numeric text,
                    // so every data row must hold numbers in these columns.
                    iBillCount = iBillCount + Convert.ToInt32(grdExchangeInfo[rowNum, "Bill_Count"]);
                    dFeeAmntSum = dFeeAmntSum + Convert.ToDecimal(grdExchangeInfo[rowNum, "Fee_Amnt"]);
                }
                txtBillCountSum.Value = iBillCount;
                txtFeeSum.Value = dFeeAmntSum;
            }
            else if (grd == "PerPay")
            {
                // For the self-paid grid, TRANS_PERPAYAMNT sums into txtFeeSumPerPay and
                // TRANS_FEEAMNT into txtFeeSumAllPerPay.
                for (int rowNum = grdPerPay.Rows.Fixed; rowNum < grdPerPay.Rows.Count; rowNum++)
                {
                    dFeeAmntSum = dFeeAmntSum + Convert.ToDecimal(grdPerPay[rowNum, "TRANS_FEEAMNT"]);
                    dFeeAmnt = dFeeAmnt + Convert.ToDecimal(grdPerPay[rowNum, "TRANS_PERPAYAMNT"]);
                }
                // Here the bill count is the number of data rows rather than a summed column, so
                // three rows show 3.
                txtBillCountSumPerPay.Value = grdPerPay.Rows.Count - grdPerPay.Rows.Fixed;
                txtFeeSumPerPay.Value = dFeeAmnt;
                txtFeeSumAllPerPay.Value = dFeeAmntSum;
            }
        }
        #endregion

        #endregion


        #region 地市标识处理
        /// <summary>
        /// 切换>准作地>异地>转诊异地
        /// </summary>
        private void cboLocalOrOtherCities_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Ignore the change while nothing is selected or the combo is disabled, so changes
            // made in code to a disabled combo do not rearrange the form.
            if (cboLocalOrOtherCities.SelectedIndex < 0 || !cboLocalOrOtherCities.Enabled)
            {
                return;
            }
            // Value 2 takes the out-of-town path. Every other value, including 1, takes the else
            // branch.
            if (cboLocalOrOtherCities.SelectedValue.ToString().Equals("2"))//切换为异地
            {
                //处理异地
                this.cboOtherCitiesType.Enabled = true;
                // Give the newly enabled type combo a default selection of 1.
                this.cboOtherCitiesType.SelectedValue = "1";
                #region 门诊手工录入外购药标识
                // cboWaiGouFlag is forced to 0 and locked only for the Normal and Special
                // hand-entry types. Other types leave it as it was.
                if (medicalType == EnumHelper.GetEnumValueToString(Common.Data.Exchange.HandCraftTypeEnum.Normal) || medicalType == EnumHelper.GetEnumValueToString(Common.Data.Exchange.HandCraftTypeEnum.Special))
                {
                    label40.ForeColor = System.Drawing.Color.Black;
                    this.cboWaiGouFlag.SelectedValue = "0";//设为否
                    this.cboWaiGouFlag.Enabled = false;
                }
                #endregion

                #region 异地业务办理的详细信息
                SetWBDetailInfoEnabled();
                #endregion
                // The self-paid area is disabled for out-of-town entries; the else branch enables
                // it.
                initPerPayArea(false);
            }
            else
            {
                // Clear the type combo before locking it, so a local entry does not keep showing
                // an earlier out-of-town type.
                ControlCommon.ClearCombo(this.cboOtherCitiesType);
                this.cboOtherCitiesType.Enabled = false;
                #region 门诊手工录入外购药标识
                if (medicalType == EnumHelper.GetEnumValueToString(Common.Data.Exchange.HandCraftTypeEnum.Normal) || medicalType == EnumHelper.GetEnumValueToString(Common.Data.Exchange.HandCraftTypeEnum.Special))
                {
                    //因为cboWaiGouFlag可能是灰色，所以需要先置为“可用状态”才能赋值成功
                    this.cboWaiGouFlag.Enabled = true;
                    this.cboWaiGouFlag.SelectedValue = "0";//设为否
                }
                #endregion

                #region 异地业务办理的详细信息
                // Local entries make item 21 editable, lock item 20 at zero and open panelYSFWF
                // for editing.
                SetBBDetailInfoEnabled();
                #endregion
                initPerPayArea(true);
            }
        }
        /// <summary>
        /// Makes item 21 editable and locks item 20. Item 20's fee and count are zeroed, so it adds
        /// 0 the next time CalcSumOfItems runs. panelYSFWF becomes editable.
        /// </summary>
        private void SetBBDetailInfoEnabled()//设置为可用
        {
            this.txtItemSum21.ReadOnly = false;
            this.txtItemCount21.ReadOnly = false;
            this.txtItemSum20.ReadOnly = true;
            this.txtItemCount20.ReadOnly = true;
            this.txtItemSum20.Value = 0;
            this.txtItemCount20.Value = 0;
            ControlCommon.SetReadOnly(panelYSFWF, false, true);
        }
        /// <summary>
        /// Leaves items 20 and 21 both editable. panelYSFWF is cleared before it is made read-only,
        /// so the locked panel shows no leftover values.
        /// </summary>
        private void SetWBDetailInfoEnabled()//设置为不可用
        {
            this.txtItemSum21.ReadOnly = false;
            this.txtItemCount21.ReadOnly = false;
            this.txtItemSum20.ReadOnly = false;
            this.txtItemCount20.ReadOnly = false;

            ControlCommon.ClearForm(panelYSFWF);
            ControlCommon.SetReadOnly(panelYSFWF, true, true);
        }
        #endregion


        #region 各种界面控制
        /// <summary>
        /// 根据记录选择情况，冻结相应的录入界面
        /// </summary>
        private void enableDanju(bool flag)
        {
            // Changes only the Enabled state of the header controls. Unlike ChangeInputStatus, it
            // leaves grpInput, chkShowAllHosp, the self-paid area and the admission dates as they
            // are.
            this.cboHospital.Enabled = flag;
            this.txtOccurDate.Enabled = flag;
            this.txtDanJuHao.Enabled = flag;
            this.txtElectronicInvoice_NO.Enabled = flag;
            this.txtElectronicInvoice_CODE.Enabled = flag;
            this.txtElectronicInfo_Check.Enabled = flag;
            this.txtElectronicInfo_Date.Enabled = flag;
            this.txtElectronicInvoice_FEE.Enabled = flag;
            this.txtBillCount.Enabled = flag;
            this.cboLocalOrOtherCities.Enabled = flag;
            this.cboOtherCitiesType.Enabled = flag;
        }


        /// <summary>
        /// 清空显示界面资料
        /// </summary>
        private void ClearExchangeInfoData()
        {
            // Writes values without checking Enabled. QueryAndDisplayExchangeInfo enables the
            // controls before calling this method and disables them afterwards.
            this.cboHospital.Text = "";
            this.txtOccurDate.Value = null;
            this.txtDanJuHao.Value = "";
            this.txtElectronicInvoice_CODE.Value = "";
            this.txtElectronicInfo_Check.Value = "";
            this.txtElectronicInfo_Date.Value = "";
            this.txtElectronicInvoice_NO.Value = "";
            this.txtElectronicInvoice_FEE.Value = "";
            this.txtBillCount.Value = 0;
            // Reset the location to 1. If the change handler is wired, it returns at once while
            // the combo is disabled.
            this.cboLocalOrOtherCities.SelectedValue = "1";
            this.cboOtherCitiesType.Text = "";//清除地市标识的同时清除异地类型
            this.cboOtherCitiesType.Enabled = false;
            this.txtOutHospName.Value = "";

            //异地业务办理的详细信息
            ControlCommon.ClearForm(grpInput);
            #region 门诊手工录入外购药标识
            // For the Normal and Special types the flag is left with no selection. All other types
            // get 0.
            if (medicalType == EnumHelper.GetEnumValueToString(Common.Data.Exchange.HandCraftTypeEnum.Normal) || medicalType == EnumHelper.GetEnumValueToString(Common.Data.Exchange.HandCraftTypeEnum.Special))
            {
                this.cboWaiGouFlag.SelectedValue = "";
            }
            else
            {
                this.cboWaiGouFlag.SelectedValue = "0";
            }
            #endregion
        }

        #endregion

        #region 待遇类别选择框联动处理

        /// <summary>
        /// Broad toggle for the entry area: the header controls, grpInput's read-only state, the
        /// self-paid area and the admission dates all follow flag.
        /// </summary>
        private void ChangeInputStatus(bool flag)//为true是可用
        {
            this.cboHospital.Enabled = flag;
            chkShowAllHosp.Enabled = flag;
            this.txtOccurDate.Enabled = flag;
            this.txtDanJuHao.Enabled = flag;
            this.txtElectronicInvoice_NO.Enabled = flag;
            this.txtElectronicInvoice_CODE.Enabled = flag;
            this.txtElectronicInfo_Check.Enabled = flag;
            this.txtElectronicInfo_Date.Enabled = flag;
            this.txtElectronicInvoice_FEE.Enabled = flag;
            this.txtBillCount.Enabled = flag;
            this.cboLocalOrOtherCities.Enabled = flag;
            ControlCommon.SetReadOnly(grpInput, !flag, true);
            initPerPayArea(flag);
            this.txtRuYuanRiQi.Enabled = flag;
            this.txtChuYuanRiQi.Enabled = flag;

            if (flag)
            {
                #region 门诊手工录入外购药标识
                // When enabling, cboWaiGouFlag is usable only for the Normal and Special types.
                // When disabling, the else branch below locks it for every type.
                if (medicalType.Equals(Convert.ToInt32(Common.Data.Exchange.HandCraftTypeEnum.Normal).ToString())
                    || medicalType.Equals(Convert.ToInt32(Common.Data.Exchange.HandCraftTypeEnum.Special).ToString()))
                {
                    this.cboWaiGouFlag.Enabled = true;
                }
                else
                {
                    this.cboWaiGouFlag.Enabled = false;
                }
                #endregion
            }
            else
            {
                this.cboWaiGouFlag.Enabled = false;
            }

            #region 地市标识处理
            // Re-apply the location rules after the general enable. Because this runs last, for an
            // out-of-town case it overrides the cboWaiGouFlag and self-paid area states set above
            // whenever the location combo is enabled and selected.
            if (this.cboLocalOrOtherCities.Enabled && this.cboLocalOrOtherCities.SelectedIndex > -1)
            {
                // Local case: the type combo is cleared and locked, item 21 is editable, item 20
                // is locked at zero, and the self-paid area follows flag.
                if (cboLocalOrOtherCities.SelectedValue.ToString().Equals("1"))
                {
                    this.cboOtherCitiesType.Enabled = false;

                    ControlCommon.ClearCombo(this.cboOtherCitiesType);
                    this.cboOtherCitiesType.Text = "";

                    if (medicalType.Equals(Convert.ToInt32(Common.Data.Exchange.HandCraftTypeEnum.Normal).ToString())
                        || medicalType.Equals(Convert.ToInt32(Common.Data.Exchange.HandCraftTypeEnum.Special).ToString()))
                    {
                        this.cboWaiGouFlag.Enabled = true;
                    }
                    #region 异地业务办理的信息
                    //恢复为可用
                    SetBBDetailInfoEnabled();
                    #endregion
                    initPerPayArea(flag);
                }
                else
                {
                    // Out-of-town case: an existing type selection is kept and defaults to 1 only
                    // when empty. The change handler, by contrast, sets it to 1 every time.
                    this.cboOtherCitiesType.Enabled = true;
                    if (this.cboOtherCitiesType.SelectedIndex < 0) this.cboOtherCitiesType.SelectedValue = "1";
                    this.cboWaiGouFlag.Enabled = false;
                    #region 异地业务办理的信息
                    //置为不可用
                    SetWBDetailInfoEnabled();
                    #endregion
                    initPerPayArea(false);
                }
            }
            #endregion
        }
        #endregion

        #region 其他控件事件的处理
        //是否显示所有医院
        private void chkShowAllHosp_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the combo is bound to the full hospital list. When unchecked, it is
            // bound to rsMyHospital if that has rows; otherwise the combo is unbound.
            if (chkShowAllHosp.Checked)
            {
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
                    cboHospital.DataSource = null;
                }
            }
            // Call the KeyUp handler with Keys.None so matching is re-applied against the newly
            // bound list without a real keystroke.
            cboHospital_KeyUp(cboHospital, new KeyEventArgs(Keys.None));
        }

        private void SetGrdRecordNumText()
        {
            // The record count excludes fixed header rows. The selected count is the number of SN
            // values GetSelectKeyValueList returns for rows ticked in SelectedColumn.
            txtCountDetail.Value = grdExchangeInfo.Rows.Count - grdExchangeInfo.Rows.Fixed;
            txtSelectedCount.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo).Count;
        }

        /// <summary>
        /// 表格内容发生变化时，更新单元格数值等
        /// </summary>
        private void grdExchangeInfo_CellChanged(object sender, RowColEventArgs e)
        {
            #region 更新表格表头显示的报销记录的记录数量和选中记录
            // Any cell change, including ticking SelectedColumn, keeps both counters current.
            SetGrdRecordNumText();
            #endregion
        }

        /// <summary>
        /// 选择或取消选择所有显示的记录
        /// </summary>
        private void chkSelectedAll_CheckedChanged(object sender, EventArgs e)
        {
            grdExchangeInfo.SelChange -= new System.EventHandler(grdExchangeInfo_SelChange);  //从表格整体赋值，暂时关闭事件
            for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
            {
                // Each data row takes the select-all state. The counters are refreshed once after
                // the loop rather than once per row.
                grdExchangeInfo[i, "SelectedColumn"] = chkSelectedAll.Checked;
            }
            grdExchangeInfo.SelChange += new System.EventHandler(grdExchangeInfo_SelChange);

            SetGrdRecordNumText();
        }

        private void btnInputTreat_Click(object sender, EventArgs e)
        {
            // This form must be an MDI child, because MdiParent.MdiChildren is read directly. An
            // existing DiagnosisAndTreatExchangeInfoInputForm is reused: it is restored if
            // minimized, activated and given the ID card number, so only one is opened.
            foreach (Form fm in this.MdiParent.MdiChildren)
            {
                if (fm.GetType().Equals(typeof(DiagnosisAndTreatExchangeInfoInputForm)))
                {
                    if (fm.WindowState == FormWindowState.Minimized)
                    {
                        fm.WindowState = FormWindowState.Normal;
                    }
                    fm.Activate();
                    if (fm is DiagnosisAndTreatExchangeInfoInputForm)
                    {
                        ((DiagnosisAndTreatExchangeInfoInputForm)fm).PersonCardId = txtIDCard.Text;
                    }
                    return;
                }
            }

            // With none open, create one under the same MDI parent. PersonCardId is assigned after
            // Show, so the form receives it once it is already visible.
            DiagnosisAndTreatExchangeInfoInputForm formDiagnosisAndTreatExchangeInfo = new DiagnosisAndTreatExchangeInfoInputForm();
            formDiagnosisAndTreatExchangeInfo.MdiParent = this.MdiParent;
            formDiagnosisAndTreatExchangeInfo.Show();
            formDiagnosisAndTreatExchangeInfo.PersonCardId = txtIDCard.Text;
        }

        /// <summary>
        /// KeyUp事件处理程序，模糊匹配
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            // The as-cast lets the handler accept any sender, such as the direct call from
            // chkShowAllHosp_CheckedChanged. Senders that are not a C1Combo are ignored.
            C1.Win.C1List.C1Combo cbothis = sender as C1.Win.C1List.C1Combo;
            if (cbothis != null)
            {
                // Text is matched against these four columns of the bound hospital data.
                cbothis.MatchCboByTextOnKeyUp(e, "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD");
            }
        }

        /// <summary>
        /// textBox只能输入数字限制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Reject every key by default, then allow only the digits 0 to 9 (codes 48 to 57) and
            // backspace (8).
            e.Handled = true;
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
        }

        #region 个人支付项目
        /// <summary>
        /// 删除个人支付项目
        /// </summary>
        private void cmdDeletePerPay_Click(object sender, EventArgs e)
        {

            // i counts the ticked rows. An empty grid, no ticked rows or a No answer each return
            // before anything is removed.
            int i = 0;
            if (grdPerPay.Rows.Count == grdPerPay.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            for (int rowNum = grdPerPay.Rows.Fixed; rowNum < grdPerPay.Rows.Count; rowNum++)
            {
                if (Convert.ToBoolean(grdPerPay[rowNum, "SelectedColumn"]))
                {
                    i++;
                }
            }
            if (i == 0)
            {
                MessageBox.Show(this, "请选择要删除的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                grdPerPay.Focus();
                return;
            }

            if (MessageBox.Show(this, "请确认是否要删除选中的交易信息！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                grdPerPay.Focus();
                return;
            }
            // Remove rows bottom-up so a removal does not shift rows still to be checked. For
            // example, with rows 1 and 2 ticked, removing 2 first leaves row 1 at its index.
            for (int rowNum = grdPerPay.Rows.Count - 1; rowNum >= grdPerPay.Rows.Fixed; rowNum--)
            {
                if (Convert.ToBoolean(grdPerPay[rowNum, "SelectedColumn"]))
                {
                    grdPerPay.Rows.Remove(rowNum);
                }
            }
            // Recompute the self-paid count and totals from the rows that remain.
            SetBillCountAndFeeAmntSumValues("PerPay");
        }

        /// <summary>
        /// Any cell edit re-runs the self-paid selection handler and then rebuilds that grid's
        /// totals, so an edited amount shows in the totals at once.
        /// </summary>
        private void grdPerPay_CellChanged(object sender, RowColEventArgs e)
        {
            grdPerPay_SelChange(null, null);
            SetBillCountAndFeeAmntSumValues("PerPay");
        }
        #endregion

        #endregion
    }
}
