/*
 * Runs the inpatient exchange-record screen. QueryAndDisplayExchangeInfo loads a person's records
 * into grdExchangeInfo. Moving the grid selection copies the chosen row's header fields into the
 * input panel and fetches its per-item amounts into numeric editors matched by Tag. Several steps
 * detach grdExchangeInfo.SelChange or cboHospital.SelectedValueChanged while they set values in
 * code, so the row loading or the area-flag logic does not run midway. sExchangeSN holds the
 * serial number of the record on display and is cleared on every reload. Key handlers move focus
 * between fields with Enter and the arrow keys, and the totals and selection counts are recomputed
 * after loads and edits.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    public partial class InhExchangeInfoInputForm : Form
    {
        #region 事件处理
        /// <summary>
        /// 移动选项
        /// </summary>
        private void grdExchangeInfo_SelChange(object sender, EventArgs e)
        {
            // With only fixed rows there is no data row to show, so the handler stops before
            // reading any cell.
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
            { 
                return; 
            }
            int iRow = grdExchangeInfo.RowSel;

            // Row 0 is a header row and carries no record, so it is ignored.
            if (iRow == 0) return;

            // 强制刷新医院时间触发
            chkShowAllHosp.Checked = false;
            // Turning the box off and then on makes CheckedChanged fire whatever its prior state
            // was. The combo is therefore rebound to the all-hospitals view, so the row's hospital
            // code can be found even when it is not in the user's own list.
            chkShowAllHosp.Checked = true;

            sExchangeSN = Convert.ToString(grdExchangeInfo[iRow, "SN"]);

            // The handler is detached so that setting the hospital does not recompute the
            // local/other-city flag or clear the out-hospital name. Both are taken from the row's
            // stored values just below.
            cboHospital.SelectedValueChanged -= cboHospital_SelectedValueChanged;
            cboHospital.SelectedValue = Convert.ToString(grdExchangeInfo[iRow, "Medi_Org"]);
            cboHospital.SelectedValueChanged += cboHospital_SelectedValueChanged;

            this.txtOutHospName.Enabled = false;
            this.txtOutHospName.Text = grdExchangeInfo[iRow, "OUTHOSP_NAME"].ToString();
            this.txtZhuYuanHao.Value = grdExchangeInfo[iRow, "Diag_Inh_No"];
            this.txtDanJuHao.Value = grdExchangeInfo[iRow, "Charge_No"];

            this.txtElectronicInvoice_CODE.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_CODE"]);
            this.txtElectronicInvoice_NO.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_NO"]);
            this.txtElectronicInvoice_FEE.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_FEE"]);
            this.txtElectronicInfo_Check.Value = Convert.ToString(grdExchangeInfo[iRow, "ELECTRONICINVOICE_CHECK"]);
            this.txtElectronicInfo_Date.Value = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[iRow, "ELECTRONICINVOICE_DATE"]);

            this.txtRuYuanRiQi.Value = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[iRow, "Start_Date"]);
            this.txtChuYuanRiQi.Value = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[iRow, "End_Date"]);
            this.txtJieZhangRiQi.Value = DataConvert.GetDisplayDatetimeEx(grdExchangeInfo[iRow, "Fee_Date"]);
            this.cboInhType.SelectedValue = grdExchangeInfo[iRow, "Inh_Type"];
            this.cboInhMode.SelectedValue = grdExchangeInfo[iRow, "Inh_Mode"];
            this.cboLocalOrOtherCities.SelectedValue = grdExchangeInfo[iRow, "Area_Flag_Code"];
            this.cboOtherCitiesType.SelectedValue = grdExchangeInfo[iRow, "Other_City_Type_Code"];
            // Every numeric editor in the input group is zeroed first. An item with no detail row
            // for this record then shows 0 rather than the previous record's amount.
            foreach (Control ctrl in grpInput.Controls)
            {
                if (ctrl is C1NumericEdit)
                {
                    C1NumericEdit c1 = (C1NumericEdit)ctrl;
                    c1.Value = 0;
                }
            }
            // The total comes from the grid row's Fee_Amnt, not from a sum of the item editors.
            txtHeJi.Value = Convert.ToDecimal(grdExchangeInfo[iRow, "Fee_Amnt"]);

            //查询填充子表信息
            DataSet ds = exchangeFacade.GetExchangeDetailInfo(sExchangeSN);
            // A null DataSet, or one without tables or rows, leaves every item editor at the 0 set
            // above.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRowCollection drc = ds.Tables[0].Rows;
                foreach (DataRow dr in drc)
                {
                    string sItem = Convert.ToString(dr["Item"]);
                    // Each detail row is matched to an editor whose Tag text equals its Item
                    // value. Editors with a null Tag are skipped, and items without a matching
                    // editor are dropped. If two detail rows share an Item, the later one's SUM
                    // wins.
                    foreach (Control ctrl in grpInput.Controls)
                    {
                        if (ctrl is C1NumericEdit && ctrl.Tag != null)
                        {
                            C1NumericEdit c1 = (C1NumericEdit)ctrl;
                            string sItemSn = Convert.ToString(c1.Tag);
                            if (sItem.Equals(sItemSn))
                            {
                                c1.Value = Convert.ToDecimal(dr["SUM"]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 刷新医院
        /// </summary>
        private void chkShowAllHosp_CheckedChanged(object sender, EventArgs e)
        {
            // Checked binds the combo to the all-hospitals view, and unchecked binds it to the
            // user's own hospitals. The value and display members are reapplied after each rebind.
            if (chkShowAllHosp.Checked)
            {
                cboHospital.DataSource = dvAllHospital;
            }
            else 
            {
                cboHospital.DataSource = dvMyHospital;
            }
            cboHospital.ValueMember = "Mi_Code";
            cboHospital.DisplayMember = "Name";
            // Calling the key-up matcher with Keys.None reapplies the typed text as a filter
            // against the newly bound list.
            cboHospital_KeyUp(cboHospital, new KeyEventArgs(Keys.None));
        }

        /// <summary>
        /// 情况移动回车
        /// </summary>
        private void txtItemSum_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Down advance focus, except in the special cases below, which return early.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                // Enter in the ID card box runs the query instead of moving on.
                if (e.KeyCode == Keys.Return && (((Control)sender).Name == "txtIDCard" || txtIDCard.Focused))
                {
                    btnQuery_Click(null, null);
                    return;
                }
                else if (((Control)sender).Name == "cboHospital" || cboHospital.Focused)
                {
                    // Enter on an empty hospital combo opens its list. Enter with text tabs
                    // onward. Down returns without tabbing, leaving the combo's own list
                    // navigation alone.
                    if (cboHospital.Text == string.Empty && e.KeyCode == Keys.Return)
                    {
                        cboHospital.OpenCombo();
                        return;
                    }
                    else
                    {
                        if (e.KeyCode == Keys.Return)
                        {
                            SendKeys.Send("{TAB}");
                        }
                        return;
                    }
                }
                else if (((Control)sender).Name == txtHeJi.Name || txtHeJi.Focused)
                {
                    // From the total field, Enter jumps straight to Save, and Down does nothing.
                    if (e.KeyCode == Keys.Return)
                    {
                        this.btnSave.Focus();
                    }
                    return;
                }
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.Up && ((Control)sender).Name != txtChuangWeiFei.Name)
            {
                SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus && e.Shift)
            {
                if (grpInput.Focus())
                {
                    e.SuppressKeyPress = true;
                    txtHeJi.Focus();
                }
            }
        }

        /// <summary>
        /// 身份证号失去焦点的时候查询填充界面数据，如果存在数据,"确定"按钮可用
        /// </summary>
        private void txtIDCard_Validated(object sender, EventArgs e)
        {
            // An empty or blank entry skips all checks, so the field can be left empty.
            if (string.IsNullOrEmpty(txtIDCard.Text.Trim())) return;

            if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()))
            {
                // A domestic number must be 15 or 18 characters and pass VerifyIdCardNo. On
                // failure the error is shown and the text is selected for retyping.
                if (txtIDCard.Text.Length == 15 || txtIDCard.Text.Length == 18)
                {
                    string PersonIDCard = string.Empty;
                    string ErrorInfo = string.Empty;
                    if (!DataVerify.VerifyIdCardNo(txtIDCard.Text, out PersonIDCard, out ErrorInfo))
                    {
                        MessageBox.Show(ErrorInfo);
                        ControlCommon.SelectAllText(txtIDCard);
                        return;
                    }
                    if (txtIDCard.Text.Length == 15)
                    {
                        // A valid 15-character number is replaced by the PersonIDCard value that
                        // the verifier returns.
                        txtIDCard.Text = PersonIDCard;
                    }
                    this.btnQuery.Focus();
                }
                else
                {
                    MessageBox.Show("请输入18位身份证号码。");
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }
            }
            else if (txtIDCard.Text.Trim().Length != 18)
            {
                MessageBox.Show("字母开头的证件号码必须为18位！");
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }
        }
        #endregion

        #region 自定义函数
        /// <summary>
        /// 改变控件输入状态
        /// </summary>
        private void ChangeInputStatus(bool flag)
        {
            // Enables or disables every editable field of the record panel together.
            this.cboHospital.Enabled = flag;
            this.chkShowAllHosp.Enabled = flag;
            this.txtZhuYuanHao.Enabled = flag;
            this.txtDanJuHao.Enabled = flag;
            this.txtElectronicInvoice_NO.Enabled = flag;
            this.txtElectronicInvoice_CODE.Enabled = flag;
            this.txtElectronicInvoice_FEE.Enabled = flag;
            this.txtElectronicInfo_Check.Enabled = flag;
            this.txtElectronicInfo_Date.Enabled = flag;
            this.txtRuYuanRiQi.Enabled = flag;
            this.txtChuYuanRiQi.Enabled = flag;
            this.txtJieZhangRiQi.Enabled = flag;
            this.cboInhType.Enabled = flag;
            this.cboInhMode.Enabled = flag;
            this.cboLocalOrOtherCities.Enabled = flag;
            this.cboOtherCitiesType.Enabled = flag;
            // InitOtherCityType runs on every call, whether the panel is being enabled or
            // disabled.
            InitOtherCityType();
            foreach (Control ctrl in grpInput.Controls)
            {
                if (ctrl is C1NumericEdit)
                {
                    ctrl.Enabled = flag;
                }
            }
            // When enabling, the out-hospital name becomes editable only if it already has text.
            // When disabling, it is always turned off.
            if (flag)
            {
                if (!string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()))
                {
                    this.txtOutHospName.Enabled = flag;
                }
            }
            else
            {
                this.txtOutHospName.Enabled = flag;
            }
        }

        /// <summary>
        /// 清空右边部分数据
        /// </summary>
        private void ClearExchangeInfoData()
        {
            // SelectedValue -1 clears the hospital selection. The date fields and text boxes are
            // set to null, while the day count and item editors are set to 0.
            this.cboHospital.SelectedValue = -1;
            this.txtZhuYuanHao.Value = null;
            this.txtDanJuHao.Value = null;
            this.txtElectronicInvoice_CODE.Value = null;
            this.txtElectronicInvoice_NO.Value = null;
            this.txtElectronicInvoice_FEE.Value = null;
            this.txtElectronicInfo_Check.Value = null;
            this.txtElectronicInfo_Date.Value = null;
            this.txtRuYuanRiQi.Value = null;
            this.txtChuYuanRiQi.Value = null;
            this.txtJieZhangRiQi.Value = null;
            this.txtZhuYuanTianShu.Value = 0;
            txtOutHospName.Text = "";
            ControlCommon.ClearCombo(this.cboInhType);
            ControlCommon.ClearCombo(this.cboInhMode);
            ControlCommon.ClearCombo(this.cboLocalOrOtherCities);
            ControlCommon.ClearCombo(this.cboOtherCitiesType);
            foreach (Control ctrl in grpInput.Controls)
            {
                C1NumericEdit c1 = ctrl as C1NumericEdit;
                if (c1 != null)
                {
                    c1.Value = 0;
                }
            }

        }

        /// <summary>
        /// Clears the grid and the current record, queries the person's exchange records, and shows
        /// the first one or an empty panel. Finally it refreshes the totals and counts.
        /// </summary>
        private void QueryAndDisplayExchangeInfo(string corpSN, string psnSN, string medicalType)
        {
            //初始化：清除网格数据 
            int fixedrow = grdExchangeInfo.Rows.Fixed;
            // Cutting Rows.Count back to the fixed-row count removes every data row and keeps the
            // headers.
            grdExchangeInfo.Rows.Count = fixedrow;
            sExchangeSN = "";
            string ErrorInfo = "";

            //查询数据:0：表示门特
            DataSet ds = exchangeFacade.GetExchangeInfo( psnSN, corpSN,medicalType, "0");

            if (!string.IsNullOrEmpty(ErrorInfo))
            {
                MessageBox.Show(this, ErrorInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // SelChange is detached while the grid is filled, so loading rows does not fetch
                // details for each row.
                grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);
                ControlCommon.FillGrid(grdExchangeInfo, ds.Tables[0]);
                grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);
                grdExchangeInfo.AutoSizeCols();
            }

            if (grdExchangeInfo.Rows.Count > fixedrow)
            {
                // Selecting cell 0,0 first guarantees that the next Select is a real change.
                // SelChange then fires and loads the first data row even if the cursor was already
                // there.
                grdExchangeInfo.Select(0, 0);
                grdExchangeInfo.Select(fixedrow, grdExchangeInfo.Cols.Fixed);
            }
            else
            {
                // With no records, the panel is cleared so no fields from an earlier person stay
                // on screen.
                ClearExchangeInfoData();
            }

            SetBillCountAndFeeAmntSumValues();

            SetGrdRecordNumText();
        }

        /// <summary>
        /// 设置 单据汇总值
        /// </summary>
        private void SetBillCountAndFeeAmntSumValues()
        {
            // Sums Fee_Amnt over the data rows and counts those rows. For example, three rows of
            // 100, 50.5 and 0 give a bill count of 3 and a fee sum of 150.5.
            decimal sumValue = 0;
            for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
            {
                sumValue += Convert.ToDecimal(grdExchangeInfo[i, "Fee_Amnt"]);
            }
            txtBillCountSum.Value = grdExchangeInfo.Rows.Count - grdExchangeInfo.Rows.Fixed;
            txtFeeSum.Value = sumValue;
        }

        private void chkSelectedAll_CheckedChanged(object sender, EventArgs e)
        {
            // Checks or unchecks the SelectedColumn cell of every data row to match the select-all
            // box. SelChange is detached during the loop so the shown record is not reloaded.
            grdExchangeInfo.SelChange -= new EventHandler(grdExchangeInfo_SelChange);
            for (int i = grdExchangeInfo.Rows.Fixed; i < grdExchangeInfo.Rows.Count; i++)
            {
                grdExchangeInfo[i, "SelectedColumn"] = chkSelectedAll.Checked;
            }
            grdExchangeInfo.SelChange += new EventHandler(grdExchangeInfo_SelChange);
            SetGrdRecordNumText();
        }

        private void SetGrdRecordNumText()
        {
            // Shows the number of data rows and the number of entries that GetSelectKeyValueList
            // returns for the SelectedColumn/SN pair.
            this.txtCountDetail.Value = grdExchangeInfo.Rows.Count - grdExchangeInfo.Rows.Fixed;
            this.txtSelectedCount.Value = ControlCommon.GetSelectKeyValueList("SelectedColumn", "SN", grdExchangeInfo).Count;
        }

        private void txtRuYuanRiQi_ValueChanged(object sender, EventArgs e)
        {
            // The day count is recalculated only when both admission and discharge dates are
            // present. Otherwise the old value is kept.
            if (txtChuYuanRiQi.ValueIsDbNull || txtRuYuanRiQi.ValueIsDbNull) { return; }
            //按出院日期减入院日期，日期取整（不考虑时分秒）
            int iRuyuanDate = DataConvert.ToDigitalDate(txtRuYuanRiQi.Text);
            int iChuyuanDate = DataConvert.ToDigitalDate(txtChuYuanRiQi.Text);
            // Both dates go through ToDigitalDate and are passed as strings to
            // ComputeTotalDaysForInhospital, which produces the stay length.
            txtZhuYuanTianShu.Value = DataConvert.ComputeTotalDaysForInhospital(iRuyuanDate.ToString(), iChuyuanDate.ToString());
        }

        private void grdExchangeInfo_CellChanged(object sender, RowColEventArgs e)
        {
            // Any cell edit, including ticking a row's SelectedColumn, refreshes the total and
            // selected counts.
            SetGrdRecordNumText();
        }

        /// <summary>
        /// 即时匹配模糊查询医院信息
        /// </summary>
        private void cboHospital_KeyUp(object sender, KeyEventArgs e)
        {
            C1Combo cbo = sender as C1Combo;
            if (cbo != null)
            {
                // Filters the combo's rows by the typed text across the code, name, short-name and
                // input-method columns.
                cbo.MatchCboByTextOnKeyUp(e, "MI_CODE, NAME, SHORT_NAME, INPUT_METHOD");
            }
        }

        private void cboHospital_SelectedValueChanged(object sender, EventArgs e)
        {
            // The area combo is enabled only while its value is set here and is disabled again at
            // the end, so the user sees it but cannot change it.
            cboLocalOrOtherCities.Enabled = true;
            if (cboHospital.SelectedValue != null)
            {
                // Quotes in the code are doubled so the value stays a single literal in the
                // DataTable filter. The search runs on the view's underlying table rather than on
                // the view itself.
                DataRow[] rows = dvOutHospital.Table.Select("MI_CODE='" + cboHospital.SelectedValue.ToString().Replace("'", "''") + "'");
                if (rows.Length > 0)
                {
                    // A hospital found in the out-hospital table sets the area flag to 2. The
                    // out-hospital name is then editable only while the hospital combo itself is
                    // enabled.
                    cboLocalOrOtherCities.SelectedValue = 2;
                    this.txtOutHospName.Enabled = this.cboHospital.Enabled ? true: false;
                }
                else
                {
                    // Any other hospital sets the flag to 1, and the out-hospital name is cleared
                    // and locked. A null selected value leaves the flag unchanged.
                    cboLocalOrOtherCities.SelectedValue = 1;
                    this.txtOutHospName.Text = string.Empty;
                    this.txtOutHospName.Enabled = false;
                }
            }
            cboLocalOrOtherCities.Enabled = false;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only on an explicit dispose. The
            // base form then disposes its own controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
