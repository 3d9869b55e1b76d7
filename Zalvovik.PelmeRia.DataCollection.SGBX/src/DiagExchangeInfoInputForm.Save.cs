/*
 * Saves one exchange record from the input form. It runs a fixed chain of checks, and the first
 * failure shows a message box, puts focus on the offending control and returns without saving.
 * When every check passes, it builds an ExchangeInfo from the controls and the form's shared
 * fields (sExchangeSN, sCorpSN, sPsnSN, medicalType) and hands it to
 * exchangeFacade.AddOrUpdateExchangeInfo, with or without the per-pay grid rows. Afterwards the
 * buttons go back to browse state, opStatus is cleared, and the record list is queried again.
 * CalcSumOfItems must run before the summary comparison, because that comparison reads the summary
 * field CalcSumOfItems fills.
 */
using System;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;

using C1.Win.C1FlexGrid;

using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using System.Security.AccessControl;

using System.Data.SqlClient;

using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.Common;







using C1.Win.C1Input;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    public partial class DiagExchangeInfoInputForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The checks run strictly in order, so the first failing rule is the only one the user
        /// sees; later rules can rely on the earlier ones having passed.
        /// </summary>
        private void cmdSave_Click(object sender, System.EventArgs e)
        {
            string sCurrDate;
            int iMinDate, iMaxDate, iInputDate, iCurDate;
            ExchangeInfo dmExchangInfo; //门急诊交易信息结构

            // An empty person serial stops the save before any field is looked at.
            if (sPsnSN.Length == 0)
            {
                MessageBox.Show(this, "请选择人员", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }

            if (cboHospital.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择定点医疗机构！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboHospital.Focus();
                return;
            }
            // The hospital-name length is checked only when a name was typed;
            // DataVerify.StringLengthVerify returning 1 for the limit of 100 is what rejects it.
            if (!string.IsNullOrEmpty(txtOutHospName.Text.Trim()))
            {
                if (DataVerify.StringLengthVerify(txtOutHospName.Text.Trim(), 100) == 1)
                {
                    MessageBox.Show(this, "外埠医院名称不能大于50个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtOutHospName.Focus();
                    return;
                }
            }
            // The current date is formatted as yyyy-MM-dd with the invariant culture so it can be
            // compared to the typed date as plain text. An empty occur date sorts before it and
            // passes here; emptiness is caught later by the ValueIsDbNull check.
            sCurrDate = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            if (string.Compare(txtOccurDate.Text.Trim(), sCurrDate) > 0)
            {
                MessageBox.Show(this, "费用发生日期不能大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtOccurDate);
                return;
            }

            if (cboLocalOrOtherCities.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择本外埠标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboLocalOrOtherCities.Focus();
                return;
            }

            // The AreaFlag value "2" is the only case that requires an other-city type; the same
            // value later stops the per-pay rows from being saved.
            if (cboLocalOrOtherCities.SelectedValue.ToString().Equals("2"))
            {
                if (cboOtherCitiesType.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择外埠类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cboOtherCitiesType.Focus();
                    return;
                }
            }
            // Both a DbNull value and empty text count as no bill count entered.
            if (txtBillCount.ValueIsDbNull || string.IsNullOrEmpty(txtBillCount.Text))
            {
                MessageBox.Show(this, "请录入单据张数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtBillCount);
                return;
            }
            // The bill count must be at least 1 once it is present.
            if (Convert.ToInt32(txtBillCount.Value) <= 0)
            {
                MessageBox.Show(this, "单据张数必须大于零", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtBillCount);
                return;
            }
            // The ticket number and the electronic invoice are mutually exclusive. A typed ticket
            // number must not already exist (checked with the current exchange serial passed
            // along), and then all five invoice fields must be empty.
            if (!string.IsNullOrEmpty(txtDanJuHao.Text.Trim()))
            {
                if (exchangeFacade.IsDanJuHaoExists(txtDanJuHao.Text.Trim(), sExchangeSN) == true)
                {
                    MessageBox.Show(this, "该单据号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtDanJuHao);
                    return;
                }
                else
                {
                    if (!string.IsNullOrEmpty(txtElectronicInvoice_CODE.Text.Trim())
                        || !string.IsNullOrEmpty(txtElectronicInvoice_NO.Text.Trim())
                        || !string.IsNullOrEmpty(txtElectronicInvoice_FEE.Text.Trim())
                        || !string.IsNullOrEmpty(txtElectronicInfo_Check.Text.Trim())
                        || !string.IsNullOrEmpty(txtElectronicInfo_Date.Text.Trim()))
                    {
                        MessageBox.Show(this, "单据号和电子发票信息二选一录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtDanJuHao);
                        return;
                    }
                }
            }
            else
            {
                // With no ticket number, at least one invoice field must be filled; together with
                // the branch above, exactly one of the two ways of identifying the bill is
                // entered.
                if (string.IsNullOrEmpty(txtElectronicInvoice_CODE.Text.Trim())
                    && string.IsNullOrEmpty(txtElectronicInvoice_NO.Text.Trim())
                    && string.IsNullOrEmpty(txtElectronicInvoice_FEE.Text.Trim())
                    && string.IsNullOrEmpty(txtElectronicInfo_Check.Text.Trim())
                    && string.IsNullOrEmpty(txtElectronicInfo_Date.Text.Trim()))
                {
                    MessageBox.Show(this, "单据号和电子发票信息必须二选一录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtDanJuHao);
                    return;
                }
            }
            // Each invoice part is length-checked only when filled: the code must be 8, the number
            // 10 and the check code 6 by DataVerify.GetStringLength.
            if (!string.IsNullOrEmpty(txtElectronicInvoice_CODE.Text.Trim()))
            {
                if (DataVerify.GetStringLength(txtElectronicInvoice_CODE.Text.Trim()) != 8)
                {
                    MessageBox.Show(this, "电子发票代码必须是8位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtElectronicInvoice_CODE.Focus();
                    return;
                }
            }
            if (!string.IsNullOrEmpty(txtElectronicInvoice_NO.Text.Trim()))
            {
                if (DataVerify.GetStringLength(txtElectronicInvoice_NO.Text.Trim()) != 10)
                {
                    MessageBox.Show(this, "电子发票号码必须是10位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtElectronicInvoice_NO.Focus();
                    return;
                }
            }
            if (!string.IsNullOrEmpty(txtElectronicInfo_Check.Text.Trim()))
            {
                if (DataVerify.GetStringLength(txtElectronicInfo_Check.Text.Trim()) != 6)
                {
                    MessageBox.Show(this, "电子发票校验码必须是6位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtElectronicInfo_Check.Focus();
                    return;
                }
            }
            // The invoice date is compared as text in the same yyyy-MM-dd form as sCurrDate; an
            // empty date passes here.
            if (string.Compare(txtElectronicInfo_Date.Text.Trim(), sCurrDate) > 0)
            {
                MessageBox.Show(this, "开票日期不能大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtElectronicInfo_Date);
                return;
            }
            // The outer test is true when at least one of the five fields is empty, and the inner
            // test when at least one is filled, so only a mix is rejected. For example, code and
            // number filled with the fee empty fails; all five empty passes.
            if (string.IsNullOrEmpty(txtElectronicInvoice_CODE.Text.Trim())
                || string.IsNullOrEmpty(txtElectronicInvoice_NO.Text.Trim())
                || string.IsNullOrEmpty(txtElectronicInvoice_FEE.Text.Trim())
                || string.IsNullOrEmpty(txtElectronicInfo_Check.Text.Trim())
                || string.IsNullOrEmpty(txtElectronicInfo_Date.Text.Trim()))
            {
                if (!string.IsNullOrEmpty(txtElectronicInvoice_CODE.Text.Trim())
                    || !string.IsNullOrEmpty(txtElectronicInvoice_NO.Text.Trim())
                    || !string.IsNullOrEmpty(txtElectronicInvoice_FEE.Text.Trim())
                    || !string.IsNullOrEmpty(txtElectronicInfo_Check.Text.Trim())
                    || !string.IsNullOrEmpty(txtElectronicInfo_Date.Text.Trim()))
                {
                    MessageBox.Show(this, "电子发票代码，电子发票号码,电子发票校验码、开票日期和电子发票金额五项同时为空或者同时不为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtElectronicInvoice_CODE);
                    return;
                }
            }
            // A filled invoice fee must be above zero.
            if (!string.IsNullOrEmpty(txtElectronicInvoice_FEE.Text.Trim()))
            {
                if (Convert.ToDecimal(txtElectronicInvoice_FEE.Value) <= 0)
                {
                    MessageBox.Show(this, "电子发票金额必须大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtElectronicInvoice_FEE.Focus();
                    return;
                }
            }
            // The fee is compared to the total only when the total has a value; a fee equal to the
            // total passes.
            if (!string.IsNullOrEmpty(txtElectronicInvoice_FEE.Value.ToString()))
            {
                if (!txtSummary.ValueIsDbNull)
                {
                    if (Convert.ToDecimal(txtElectronicInvoice_FEE.Value) > Convert.ToDecimal(txtSummary.Value))
                    {
                        MessageBox.Show(this, "电子发票金额应该小于等于费用合计金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ControlCommon.SelectAllText(txtElectronicInvoice_FEE);
                        return;
                    }
                }

            }
            // The duplicate-invoice lookup needs both code and number. The facade reports through
            // psn_name who already used the invoice, and that name is shown in the message.
            if (!string.IsNullOrEmpty(txtElectronicInvoice_CODE.Text.Trim())
                && !string.IsNullOrEmpty(txtElectronicInvoice_NO.Text.Trim()))
            {
                string psn_name = string.Empty;
                if (exchangeFacade.IsELECTRONICINVOICE(txtElectronicInvoice_CODE.Text.Trim(),
                    txtElectronicInvoice_NO.Text.Trim(), sExchangeSN, out psn_name))
                {
                    MessageBox.Show(this, string.Format("该电子发票号已经采集，被{0}人员使用！", psn_name), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtElectronicInvoice_CODE);
                    return;
                }
            }
            // Only the Normal medical type requires a WaiGou flag; other types fall back to "0"
            // when the record is built.
            if (medicalType.Equals(((int)HandCraftTypeEnum.Normal).ToString()) && cboWaiGouFlag.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请录入外购处方标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboWaiGouFlag.Focus();
                return;
            }

            // This is where an empty occur date is finally rejected, since the earlier text
            // comparison let it through.
            if (txtOccurDate.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入费用发生日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtOccurDate);
                return;
            }
            // The SevenDays type additionally needs admission and discharge dates, with these
            // orderings: admission ≤ discharge ≤ today, and discharge ≤ occur date.
            if (medicalType.Equals(((int)HandCraftTypeEnum.SevenDays).ToString()))
            {
                if (txtRuYuanRiQi.ValueIsDbNull)
                {
                    MessageBox.Show(this, "请录入入院日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtRuYuanRiQi);
                    return;
                }
                if (txtChuYuanRiQi.ValueIsDbNull)
                {
                    MessageBox.Show(this, "请录出院日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtChuYuanRiQi);
                    return;
                }


                // The dates are turned into integers with DataConvert.ToDigitalDate so the range
                // checks are numeric. The cross-year check below reads the first four digits of
                // each integer as the year.
                iMinDate = DataConvert.ToDigitalDate(txtRuYuanRiQi.Text);
                iMaxDate = DataConvert.ToDigitalDate(txtChuYuanRiQi.Text);
                iInputDate = DataConvert.ToDigitalDate(txtOccurDate.Text);
                iCurDate = DataConvert.ToDigitalDate(DateTime.Now.ToString("yyyy-MM-dd"));

                if (iMaxDate < iMinDate)
                {
                    MessageBox.Show(this, "入院日期不能大于出院日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtRuYuanRiQi);
                    return;
                }
                if (iCurDate < iMaxDate)
                {
                    MessageBox.Show(this, "出院日期不能大于当前系统日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtChuYuanRiQi);
                    return;
                }
                // An occur date before discharge is reported on the discharge field, not the
                // occur-date field.
                if (iInputDate < iMaxDate)
                {
                    MessageBox.Show(this, "费用发生日期必须大于等于出院日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtChuYuanRiQi);
                    return;
                }
                //判断有没有跨年

                if (iMaxDate.ToString().Substring(0, 4) != iMinDate.ToString().Substring(0, 4))
                {
                    // Admission and discharge must share the same leading four digits, so a stay
                    // that spans a year end is rejected even if every ordering rule above passes.
                    MessageBox.Show(this, "入、出院日期必须均为同一自然年度，不能跨年", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtRuYuanRiQi);
                    return;
                }
                
            }
            // The || short-circuits, so Convert.ToDecimal never sees a DbNull total.
            if (txtSummary.ValueIsDbNull || Convert.ToDecimal(txtSummary.Value) <= 0)
            {
                MessageBox.Show(this, "费用总金额必须大于零，请录入费用金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtSummary);
                return;
            }

            //价格验证
            if (!CheckYSFWF())
            {
                // CheckYSFWF decides the price check itself; no message is shown here when it
                // fails.
                return;
            }

            #region 门急诊费用票据信息中添加“已报销票据的合计金额之和”大于费用金额时不保存的校验
            // The sum of the already uploaded per-pay amounts must not exceed the entered total;
            // both sides go through converters, and the left one is the DefaultZero helper.
            if (DataConvert.ConvertObjectToDecimalDefaultZero(txtFeeSumAllPerPay.Value) >
                Convert.ToDecimal(txtSummary.Value))
            {
                MessageBox.Show(this, "录入的已上传信息票据的总的合计金额不能超过录入的各项费用信息的总金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtSummary);
                return;
            }
            #endregion

            #region 门急诊费用票据信息中添加“票据张数之和”大于门急诊就诊票据张数时不保存的校验
            // The entered bill count must be at least the bill-count sum from the per-pay rows.
            // The count is read from Text here, while earlier checks read Value.
            if (DataConvert.ConvertObjectToDecimalDefaultZero(txtBillCount.Text) <
                DataConvert.ConvertObjectToDecimalDefaultZero(txtBillCountSumPerPay.Value))
            {
                MessageBox.Show(this, "急诊留观费用总的单据张数不能小于已上传信息的记录条数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtBillCount);
                return;
            }
            #endregion

            // CalcSumOfItems must run first so summary holds the detail-item total. Decimal Equals
            // compares the value, so 10.5 and 10.50 tally, but any cent of difference blocks the
            // save.
            CalcSumOfItems();
            bool isTally = summary.Equals(Convert.ToDecimal(txtSummary.Value));
            if (isTally == false)
            {
                MessageBox.Show(this, "费用明细金额之和与合计值不等，请检查录入值是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(txtSummary);
                return;
            }

            // The finally block hides the wait window and restores the cursor even if the facade
            // call throws; the exception itself is not caught here and leaves the handler.
            try
            {
                // The wait cursor is set through Cursor.Current, and it is restored through
                // this.Cursor further down.
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                dmExchangInfo  = new ExchangeInfo();
                dmExchangInfo.SN = sExchangeSN;
                dmExchangInfo.DeclareCorp = sCorpSN;
                dmExchangInfo.PsnSN = sPsnSN;
                dmExchangInfo.MedicalType = medicalType;
                dmExchangInfo.AreaFlag = cboLocalOrOtherCities.SelectedValue.ToString();
                // When no other-city type is selected, an empty string is stored instead of
                // reading SelectedValue.
                if (cboOtherCitiesType.SelectedIndex >= 0)
                    dmExchangInfo.OtherCityType = cboOtherCitiesType.SelectedValue.ToString();
                else
                    dmExchangInfo.OtherCityType = "";
                dmExchangInfo.MediOrg = cboHospital.SelectedValue.ToString();
                dmExchangInfo.Outhosp_name = txtOutHospName.Text.Trim();
                dmExchangInfo.ChargNo = txtDanJuHao.Text.Trim();
                dmExchangInfo.ELECTRONICINVOICE_CODE = txtElectronicInvoice_CODE.Text.Trim();
                dmExchangInfo.ELECTRONICINVOICE_CHECK = txtElectronicInfo_Check.Text.Trim();
                dmExchangInfo.ELECTRONICINVOICE_NO = txtElectronicInvoice_NO.Text.Trim();
                dmExchangInfo.ELECTRONICINVOICE_FEE = txtElectronicInvoice_FEE.Text.Trim();
                // The dates are stored as the string form of the ToDigitalDate integers, not as
                // the typed text.
                dmExchangInfo.ELECTRONICINVOICE_DATE = DataConvert.ToDigitalDate(txtElectronicInfo_Date.Text.Trim()).ToString();
                // Inpatient type and mode are always stored empty by this form.
                dmExchangInfo.InhType = "";
                dmExchangInfo.InhMode = "";
                dmExchangInfo.StartDate = DataConvert.ToDigitalDate(txtRuYuanRiQi.Text.Trim()).ToString();
                dmExchangInfo.EndDate = DataConvert.ToDigitalDate(txtChuYuanRiQi.Text.Trim()).ToString();
                dmExchangInfo.FeeDate = DataConvert.ToDigitalDate(txtOccurDate.Text.Trim()).ToString();
                dmExchangInfo.BillCount = Convert.ToString(txtBillCount.Value);
                dmExchangInfo.FeeAmnt = txtSummary.Text.Trim();
                dmExchangInfo.Operator = OperatorInfo.OperatorId;
                // The WaiGou flag defaults to "0" when nothing is selected, which is allowed for
                // non-Normal types.
                dmExchangInfo.WaigouFlag = cboWaiGouFlag.SelectedIndex >= 0 ? 
                    cboWaiGouFlag.SelectedValue.ToString() : "0";
                dmExchangInfo.DataSource = Convert.ToInt32(HandCraftDataSource.Input).ToString();
                // FillExchangeDetailInfo adds the fee details from the grpInput controls to the
                // same ExchangeInfo through ref, before it is saved.
                FillExchangeDetailInfo(ref dmExchangInfo, grpInput);

                //让外埠就诊类别的交易不保存门急诊费用票据信息
                if (!cboLocalOrOtherCities.SelectedValue.ToString().Equals("2"))
                {
                    // Rows.Count greater than Rows.Fixed means the per-pay grid has at least one
                    // data row beyond its fixed header rows; otherwise null is passed instead of
                    // the row list.
                    if (grdPerPay.Rows.Count > grdPerPay.Rows.Fixed)
                    {
                        exchangeFacade.AddOrUpdateExchangeInfo(dmExchangInfo, FillPerPayInfo());
                    }
                    else
                    {
                        exchangeFacade.AddOrUpdateExchangeInfo(dmExchangInfo,null);
                    }
                }
                else
                {
                    // Other-city records (AreaFlag "2") are always saved without per-pay rows,
                    // even if the grid holds some.
                    exchangeFacade.AddOrUpdateExchangeInfo(dmExchangInfo, null);
                }
                // The wait window is hidden before the success message so the message box is not
                // covered; the finally block repeats this afterwards.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "交易信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                //改变控件状态
                cmdNew.Text = "新增[&N]";
                // The New and Edit buttons get their plain captions back together with a Tag of 1.
                cmdNew.Tag = 1;
                cmdEdit.Text = "编辑[&E]";
                cmdEdit.Tag = 1;

                #region 门急诊费用票据信息中添加相关控件的初始化

                // The three per-pay buttons are reset the same way: caption and Tag of 1.
                cmdNewPerPay.Text = "新增";
                cmdNewPerPay.Tag = 1;
                cmdEditPerPay.Text = "编辑";
                cmdEditPerPay.Tag = 1;
                cmdDeletePerPay.Text = "删除";
                cmdDeletePerPay.Tag = 1;

                #endregion

                // Clearing opStatus and disabling btnSave means another save needs a new or edit
                // action first.
                opStatus = enumOpStatus.opNone;

                cmdClear.Enabled = true;
                cmdQuery.Enabled = true;
                cmdNew.Enabled = true;
                cmdDelete.Enabled = true;
                cmdEdit.Enabled = true;
                btnSave.Enabled = false;
                cmdGenApproveTab.Enabled = true;
                grdExchangeInfo.Enabled = true;
                chkShowAllHosp.Checked = true;

                // The list is queried again for the same company, person and medical type, so the
                // saved record appears in grdExchangeInfo.
                QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);

                // ChangeInputStatus(false) locks the input controls, and focus moves to New for
                // the next entry.
                ChangeInputStatus(false);
                cmdNew.Focus();
            }
            finally 
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

    }
}
