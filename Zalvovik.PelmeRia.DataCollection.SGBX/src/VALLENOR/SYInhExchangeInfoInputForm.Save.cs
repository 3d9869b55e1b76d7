/*
 * Validates the maternity claim form field by field, then saves it through gssyexchangefacade.
 * When sPsnSN is empty, the person is first registered as a one-row PsnNotinInfo table, and the
 * returned serial is kept in sPsnSN and sCorpSN for the claim. The claim fields are then checked
 * in a fixed order: area and hospital, baby count, the three dates, the selections, bill count,
 * then bill number or the five electronic-invoice fields, and finally the fee amounts. A single
 * VALLENORExchangeInfo record is built with its detail items and sent as a list. On success the
 * buttons, opStatus and the grid are reset so that the form returns to browsing.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;



namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    public partial class SYInhExchangeInfoInputForm : Form
    {
        /// <summary>
        /// Saves a new or edited maternity hospital-stay claim (opAddNew or opEdit); in any other
        /// state the click does nothing. Every check below returns at the first failure, so the
        /// user sees one message at a time and nothing is written until all checks pass.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Any status other than opAddNew and opEdit falls through the switch with no effect.
            switch (this.opStatus)
            {
                case enumOpStatus.opAddNew:
                case enumOpStatus.opEdit:
                    {
                        // checkWord receives the message text that is shown when VerifyIdCardNo
                        // fails; sMsg is also filled as an out argument.
                        string sMsg = string.Empty;
                        string checkWord = string.Empty;
                        // An empty sPsnSN means no person serial is known yet, so the person
                        // fields are validated and the person is registered before any claim check
                        // runs. The serial is kept after that, so if a later claim check fails,
                        // the next click skips this block.
                        if (this.sPsnSN.Length == 0)
                        {
                            if (string.IsNullOrEmpty(this.txtIDCard.Text.Trim()))
                            {
                                MessageBox.Show(this, "请输入公民身份证号码。", "提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ControlCommon.SelectAllText(this.txtIDCard);
                                return;
                            }
                            //中国身份证需要验证
                            if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()) && !DataVerify.VerifyIdCardNo(this.txtIDCard.Text.Trim(), out sMsg, out checkWord))
                            {
                                // checkWord from VerifyIdCardNo is shown as it stands. IDs that
                                // IsForeignIdCard recognises skip this check.
                                MessageBox.Show(this, checkWord, "提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ControlCommon.SelectAllText(this.txtIDCard);
                                return;
                            }
                            // The limit of 20 passed to StringLengthVerify matches the message's
                            // 10 Chinese characters, so each such character counts as two units; a
                            // result of 1 means the name is over the limit.
                            if (string.IsNullOrEmpty(this.txtName.Text.ToString().Trim())
                                || DataVerify.StringLengthVerify(this.txtName.Text.Trim(), 20) == 1)
                            {
                                MessageBox.Show(this, "人员姓名必填，并且不能大于10个汉字", "提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ControlCommon.SelectAllText(this.txtName);
                                return;
                            }
                            // A result of 1 from SpecialCharVerify means the name contains a
                            // single quote, the only character listed here.
                            if (DataVerify.SpecialCharVerify(this.txtName.Text.Trim(), "'", "") == 1)
                            {
                                MessageBox.Show(this, "人员姓名存在非法字符！", "提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ControlCommon.SelectAllText(this.txtName);
                                return;
                            }
                            // SelectedIndex below zero means nothing is picked in the combo.
                            if (this.cboSex.SelectedIndex < 0)
                            {
                                MessageBox.Show(this, "请选择人员性别", "提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ControlCommon.SelectAllText(this.cboSex);
                                return;
                            }
                            if (this.cboCorp.SelectedIndex < 0)
                            {
                                MessageBox.Show(this, "请选择人员所在单位", "提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ControlCommon.SelectAllText(this.cboCorp);
                                return;
                            }
                            if (this.cboMedicalType.SelectedIndex < 0)
                            {
                                MessageBox.Show(this, "请选择就医类别", "提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ControlCommon.SelectAllText(this.cboMedicalType);
                                return;
                            }

                            // The table is filled in this order: setNewRow, the column setters,
                            // then addNewRow. The row is added only after all columns are set.
                            PsnNotinInfo psnNotinInfo = new PsnNotinInfo();
                            // PSNSN goes out empty for a new person; the serial to use comes back
                            // from InputSamplePsnInfo.
                            this.sPsnSN = "";

                            psnNotinInfo.setNewRow();
                            psnNotinInfo.setIDCARDT(this.txtIDCard.Text.Trim());
                            psnNotinInfo.setPSNSN(this.sPsnSN);
                            psnNotinInfo.setDECLARE_CORP(this.cboCorp.SelectedValue.ToString());
                            psnNotinInfo.setNAME(this.txtName.Text.Trim());
                            psnNotinInfo.setSex(this.cboSex.SelectedValue.ToString());
                            psnNotinInfo.addNewRow();

                            // An empty return value is treated as failure. sPsnSN then stays
                            // empty, so the next click repeats the whole person registration.
                            this.sPsnSN = this.gssyexchangefacade.InputSamplePsnInfo(psnNotinInfo.getDataTable());
                            if (this.sPsnSN.Length == 0)
                            {
                                MessageBox.Show(this, "操作失败！", "提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            // After a successful registration, querying is switched off, and
                            // sCorpSN takes the chosen unit so it is used as DeclareCorp and for
                            // the grid refresh after saving.
                            this.enableQuery(false);
                            this.sCorpSN = this.cboCorp.SelectedValue.ToString();
                        }
                        //正文开始
                        //本地址选本埠时，定点和非定点二者必输入其一
                        if (Convert.ToString(this.cboLocalOrOtherCities.SelectedValue).Equals("2"))
                        {
                            // With area flag "2", a designated hospital must be picked. The check
                            // further down also requires txtOutHospName for the same flag.
                            if (this.cboHospital.SelectedIndex < 0 )
                            {
                                MessageBox.Show(this, "请选择定点医疗机构！", "提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.cboHospital.Focus();
                                return;
                            }
                        }
                        // With area flag "1", exactly one of hospital or out-of-list name is
                        // accepted. Both empty is rejected, and a picked hospital together with a
                        // typed name is also rejected.
                        if (Convert.ToString(this.cboLocalOrOtherCities.SelectedValue).Equals("1"))
                        {
                            if ((this.cboHospital.SelectedIndex < 0 && string.IsNullOrEmpty(this.txtOutHospName.Text.Trim())) ||
                                this.cboHospital.SelectedIndex != -1 && !string.IsNullOrEmpty(this.txtOutHospName.Text.Trim())
                                )
                            {
                                MessageBox.Show(this, "本外埠选择本埠时，非定点医疗机构和定点医疗机构二者必输入其一！", "提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.cboHospital.Focus();
                                return;
                            }
                        }
                        //本地址选外埠时，则非定点医疗机构必输入
                        if (Convert.ToString(this.cboLocalOrOtherCities.SelectedValue).Equals("2")
                            && string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()))
                        {
                            // This check runs for flag "2" whatever the hospital combo holds, so
                            // that flag needs the typed hospital name as well.
                            MessageBox.Show(this, "本外埠选择外埠时，非定点医疗机构必填！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtOutHospName.Focus();
                            return;
                        }
                        //非定点医疗机构的医院名称长度不能大于50个汉字
                        if (!string.IsNullOrEmpty(this.txtOutHospName.Text.Trim())
                            && DataVerify.StringLengthVerify(this.txtOutHospName.Text.Trim(), 100) == 1)
                        {
                            // The limit of 100 units matches the 50 Chinese characters in the
                            // message, because each such character counts as two. The length is
                            // checked only when a name was typed.
                            MessageBox.Show(this, "外埠医院名称不能大于50个汉字！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtOutHospName.Focus();
                            return;
                        }
                        // The value must be present both as a value and as text before
                        // Convert.ToInt32 reads it below.
                        if (this.txtBabyCount.ValueIsDbNull || string.IsNullOrEmpty(this.txtBabyCount.Text))
                        {
                            MessageBox.Show(this, "请录入胎数！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtBabyCount);
                            return;
                        }
                        // A count of zero or less is rejected, so the smallest accepted count is
                        // 1.
                        if (Convert.ToInt32(this.txtBabyCount.Value) <= 0)
                        {
                            MessageBox.Show(this, "胎数必须大于零", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtBabyCount);
                            return;
                        }
                        // Admission, discharge and settlement dates are all required before any of
                        // them is parsed.
                        if (this.txtRuYuanRiQi.ValueIsDbNull)
                        {
                            MessageBox.Show(this, "请录入入院日期！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtRuYuanRiQi);
                            return;
                        }
                        if (this.txtChuYuanRiQi.ValueIsDbNull)
                        {
                            MessageBox.Show(this, "请录入出院日期！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtChuYuanRiQi);
                            return;
                        }
                        if (this.txtOccurDate.ValueIsDbNull)
                        {
                            MessageBox.Show(this, "请录入结账日期！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtOccurDate);
                            return;
                        }
                        // Today is formatted as yyyy-MM-dd with the invariant culture. The string
                        // comparison below orders the two values correctly only when the field
                        // text uses the same zero-padded layout.
                        string strCurDate = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                        if (string.Compare(txtOccurDate.Text.Trim(), strCurDate) > 0)
                        {
                            MessageBox.Show(this, "结账日期不能大于当前日期！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtOccurDate);
                            return;
                        }
                        if (this.txtOccurDate.ValueIsDbNull)
                        {
                            MessageBox.Show(this, "请录入结账日期！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtOccurDate);
                            return;
                        }
                        // ToDigitalDate turns each date text into an integer. The comparisons
                        // below rely on those integers following date order.
                        int start = DataConvert.ToDigitalDate(this.txtRuYuanRiQi.Text);
                        int end = DataConvert.ToDigitalDate(this.txtChuYuanRiQi.Text);
                        int jiezhang = DataConvert.ToDigitalDate(this.txtOccurDate.Text);

                        // Equal values pass, so admission and discharge on the same day are
                        // allowed.
                        if (end < start)
                        {
                            MessageBox.Show(this, "入院日期不能大于出院日期", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtRuYuanRiQi);
                            return;
                        }

                        // Settlement on the discharge day passes, and only an earlier settlement
                        // date is rejected.
                        if (jiezhang < end)
                        {
                            MessageBox.Show(this, "结帐日期不能小于出院日期", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtOccurDate);
                            return;
                        }

                        // The parsed settlement date has no time part, so a date equal to today is
                        // not greater than DateTime.Now.Date and passes.
                        if (Convert.ToDateTime(this.txtOccurDate.Text) > DateTime.Now.Date)
                        {
                            MessageBox.Show(this, "结帐日期不能大于当前日期", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtOccurDate);
                            return;
                        }
                        // The area-flag rules above read SelectedValue through Convert.ToString, so
                        // with no selection they match nothing and this check asks for it.
                        if (this.cboLocalOrOtherCities.SelectedIndex < 0)
                        {
                            // The area-flag rules above compare the selected value with "1" and
                            // "2", so this message is the one that reports an empty selection.
                            MessageBox.Show(this, "请选择本外埠标识！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.cboLocalOrOtherCities.Focus();
                            return;
                        }

                        if (this.cboDifficult.SelectedIndex < 0)
                        {
                            // This prompt and the admission-mode prompt below use no owner window
                            // and a Warning icon, unlike the other prompts.
                            MessageBox.Show("请选择是否难产！", "提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.cboDifficult.Focus();
                            return;
                        }
                        if (this.cboInhMode.SelectedIndex < 0)
                        {
                            MessageBox.Show("请选择入院方式！", "提示",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.cboInhMode.Focus();
                            return;
                        }
                        // The same present-and-positive rule as the baby count applies to the bill
                        // count.
                        if (this.txtBillCount.ValueIsDbNull || string.IsNullOrEmpty(this.txtBillCount.Text))
                        {
                            MessageBox.Show(this, "请录入单据张数！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtBillCount);
                            return;
                        }
                        if (Convert.ToInt32(this.txtBillCount.Value) <= 0)
                        {
                            MessageBox.Show(this, "单据张数必须大于零", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtBillCount);
                            return;
                        }
                        //单据号是唯一的，不得与已存在的单据号目录重复
                        if (!string.IsNullOrEmpty(this.txtDanJuHao.Text.Trim()))
                        {
                            // The trimmed bill number is checked together with the current
                            // sExchangeSN; any match reported by the facade blocks the save.
                            if (this.gssyexchangefacade.IsDanJuHaoExists(this.txtDanJuHao.Text.Trim(), this.sExchangeSN))
                            {
                                MessageBox.Show(this, "该单据号已经存在", "提示",
                                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ControlCommon.SelectAllText(this.txtDanJuHao);
                                return;
                            }
                            // The bill number and the electronic invoice are mutually exclusive.
                            // For example, a bill number plus only an invoice code is rejected
                            // here.
                            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                            !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                            !string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                            !string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()) ||
                            !string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()))
                            {
                                MessageBox.Show(this, "单据号和电子发票信息二选一录入。", "提示",
                                          MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ControlCommon.SelectAllText(this.txtDanJuHao);
                                return;
                            }
                        }
                        //电子发票代码校验
                        if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) &&
                            DataVerify.GetStringLength(this.txtElectronicInvoice_CODE.Text.Trim()) != 8)
                        {
                            // Each invoice part is length-checked only when filled: the code must
                            // be 8 units, the number 10 and the check code 6, as counted by
                            // GetStringLength.
                            MessageBox.Show(this, "电子发票代码必须是8位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtElectronicInvoice_CODE.Focus();
                            return;
                        }
                        //电子发票号码校验
                        if (!string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) &&
                            DataVerify.GetStringLength(this.txtElectronicInvoice_NO.Text.Trim()) != 10)
                        {
                            MessageBox.Show(this, "电子发票号码必须是10位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtElectronicInvoice_NO.Focus();
                            return;
                        }
                        //电子发票校验码校验
                        if (!string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) &&
                            DataVerify.GetStringLength(this.txtElectronicInfo_Check.Text.Trim()) != 6)
                        {
                            MessageBox.Show(this, "电子发票校验码必须是6位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtElectronicInfo_Check.Focus();
                            return;
                        }
                        // The invoice date is compared with today only when it has a value. A date
                        // of today passes because the parsed value has no time part.
                        if (!this.txtElectronicInfo_Date.ValueIsDbNull)
                        {
                            //开票日期要小于等于当前时间
                            if (Convert.ToDateTime(this.txtElectronicInfo_Date.Text) > DateTime.Now.Date)
                            {
                                MessageBox.Show(this, "开票日期不能大于当前日期", "提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ControlCommon.SelectAllText(this.txtElectronicInfo_Date);
                                return;
                            }
                        }
                        //【开具电子发票】：发票代码，发票号码,校验码后6位，开票日期，发票金额五个要素要录入完整
                        if (string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                            string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                            string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                            string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()) ||
                            string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim())
                            )
                        {
                            // The outer test is true when any of the five invoice fields is empty,
                            // and this inner test is true when any of them is filled. Together
                            // they reject partial entry. For example, if code and number are
                            // filled but the fee is empty, the save is refused. All five empty or
                            // all five filled passes.
                            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                                !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                                !string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                                !string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()) ||
                                !string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()))
                            {
                                MessageBox.Show(this, "电子发票代码，电子发票号码,电子发票校验码、开票日期和电子发票金额五项同时为空或者同时不为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ControlCommon.SelectAllText(this.txtElectronicInvoice_CODE);
                                return;
                            }
                        }
                        //电子发票唯一性判断
                        if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) &&
                                !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()))
                        {

                            // info receives the text from the facade that names who already used
                            // the invoice, and it is inserted into the message.
                            string info = string.Empty;
                            // Uniqueness is looked up only when code and number are both filled.
                            // After the all-or-none rule, that means all five fields are present.
                            if (this.gssyexchangefacade.IsELECTRONICINVOICE(this.txtElectronicInvoice_CODE.Text.Trim(),
                                                 this.txtElectronicInvoice_NO.Text.Trim(), this.sExchangeSN, out info))
                            {
                                MessageBox.Show(this, string.Format("该电子发票号已经采集，被{0}人员使用！", info), "提示",
                                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                ControlCommon.SelectAllText(this.txtElectronicInvoice_CODE);
                                return;
                            }
                        }
                        // Any positive physician service fee is refused. Empty or zero is
                        // accepted.
                        if (!this.txtYiShiFei.ValueIsDbNull && Convert.ToDecimal(this.txtYiShiFei.Value) > 0)
                        {
                            MessageBox.Show(this, "医师服务费已不允许录入，录入只能为0!", "提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtYiShiFei);
                            return;
                        }

                        // The total must be present and above zero before it is compared with the
                        // item sum.
                        if (this.txtSummary.ValueIsDbNull || Convert.ToDecimal(this.txtSummary.Value) <= 0)
                        {
                            MessageBox.Show(this, "费用总金额必须大于零，请录入费用金额！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtSummary);
                            return;
                        }
                        // CalcSumOfItems sets the summary field from the fee items. Decimal
                        // equality compares numeric value, not scale, so 10.0 and 10.00 count as
                        // equal.
                        CalcSumOfItems();
                        bool bDetailSumInequalsSummary = summary.Equals(Convert.ToDecimal(this.txtSummary.Value));
                        if (!bDetailSumInequalsSummary)
                        {
                            MessageBox.Show(this, "费用明细金额之和与合计值不等，请检查录入值是否正确！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtSummary);
                            return;
                        }
                        //本外埠切换为外埠时，不允许录入医事服务费

                        if (this.cboLocalOrOtherCities.SelectedValue.ToString().Equals("2") && 
                            !string.IsNullOrEmpty(this.txtYiShiFei.Value.ToString()) && this.txtYiShiFei.Value.ToString() !="0")
                        {
                            // Reached only with area flag "2" and a fee value whose text is
                            // neither empty nor "0". Focus is then moved to the out-of-list
                            // hospital name.
                            MessageBox.Show(this, "本外埠选择外埠时，不允许录入医事服务费！", "提示",
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.txtOutHospName.Focus();
                            return;
                        }
                        // The finally block hides the wait window and resets the cursor even when
                        // building or saving the record throws. The exception still propagates to
                        // the caller.
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            this.waitWindow.Show("正在保存数据......");

                            // One record carries the whole claim. sExchangeSN and sPsnSN tie it to
                            // the existing exchange, if any, and to the person.
                            VALLENORExchangeInfo exchangeInfo = new VALLENORExchangeInfo();

                            exchangeInfo.SN = this.sExchangeSN;
                            exchangeInfo.DeclareCorp = this.sCorpSN;
                            exchangeInfo.DiagInhNo = this.txtZhuYuanHao.Text.Trim().ToString();
                            exchangeInfo.PsnSN = this.sPsnSN;
                            exchangeInfo.MedicalType = this.cboMedicalType.SelectedValue.ToString();
                            exchangeInfo.AreaFlag = this.cboLocalOrOtherCities.SelectedValue.ToString();
                            // When no hospital is selected, or the selected value is empty, a
                            // fixed organisation code is stored instead.
                            exchangeInfo.MediOrg = this.cboHospital.SelectedValue == null || string.IsNullOrEmpty(this.cboHospital.SelectedValue.ToString()) ?
                                                "Y0000002" : this.cboHospital.SelectedValue.ToString();
                            exchangeInfo.NoMEDI_ORG = this.txtOutHospName.Text.Trim();
                            exchangeInfo.ChargNo = this.txtDanJuHao.Text.Trim();
                            // InhMode is set empty here and assigned again from cboInhMode further
                            // down, so the combo value is the one that is sent.
                            exchangeInfo.InhType = "";
                            exchangeInfo.InhMode = "";
                            // All dates are stored as the string form of ToDigitalDate's integer,
                            // the same form that was used for the order checks above.
                            exchangeInfo.FeeDate = DataConvert.ToDigitalDate(this.txtOccurDate.Text.Trim()).ToString();
                            exchangeInfo.BillCount = Convert.ToString(this.txtBillCount.Value);
                            //电子发票
                            exchangeInfo.ELECTRONICINVOICE_CODE = this.txtElectronicInvoice_CODE.Text.Trim();
                            exchangeInfo.ELECTRONICINVOICE_NO = this.txtElectronicInvoice_NO.Text.Trim();
                            exchangeInfo.ELECTRONICINVOICE_CHECK = this.txtElectronicInfo_Check.Text.Trim();
                            // The invoice date is converted even when the invoice fields are all
                            // empty, which the all-or-none rule allows.
                            exchangeInfo.ELECTRONICINVOICE_DATE = DataConvert.ToDigitalDate(this.txtElectronicInfo_Date.Text.Trim()).ToString();
                            exchangeInfo.ELECTRONICINVOICE_FEE = this.txtElectronicInvoice_FEE.Text.Trim();

                            // FeeAmnt takes the box's text, while the sum check above used the
                            // box's Value.
                            exchangeInfo.FeeAmnt = this.txtSummary.Text.Trim();
                            exchangeInfo.Operator = OperatorInfo.OperatorId;
                            // The record is flagged with the numeric value of VALLENORTypeEnum.SY,
                            // not a name.
                            exchangeInfo.IsGS = Convert.ToInt32(VALLENORTypeEnum.SY).ToString();
                            exchangeInfo.InhMode = this.cboInhMode.SelectedValue.ToString();
                            exchangeInfo.Baby_Count = this.txtBabyCount.Text.ToString();
                            exchangeInfo.Is_Difficult = this.cboDifficult.SelectedValue.ToString();
                            exchangeInfo.StartDate = DataConvert.ToDigitalDate(this.txtRuYuanRiQi.Text.Trim()).ToString();
                            exchangeInfo.EndDate = DataConvert.ToDigitalDate(this.txtChuYuanRiQi.Text.Trim()).ToString();

                            // Passed by ref so that FillExchangeDetailInfo can add the fee detail
                            // items from the grpInput controls to this record.
                            FillExchangeDetailInfo(ref exchangeInfo, this.grpInput);

                            // The facade takes a list, so the single record is wrapped in one.
                            List<VALLENORExchangeInfo> listOfExchangeInfo = new List<VALLENORExchangeInfo>();
                            listOfExchangeInfo.Add(exchangeInfo);
                            gssyexchangefacade.AddOrUpdateExchangeInfo(listOfExchangeInfo);

                            // The wait window is hidden before the success message so it does not
                            // sit over the dialog. The finally block hides it again harmlessly.
                            this.waitWindow.Hide();
                            this.Cursor = Cursors.Default;

                            MessageBox.Show(this, "交易信息保存成功！", "提示",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            // The button captions and the Tag value 1 are restored together with
                            // the captions.
                            btnNew.Text = "新增[&N]";
                            btnNew.Tag = 1;
                            btnEdit.Text = "编辑[&E]";
                            btnEdit.Tag = 1;
                            // With opStatus set to opNone, further Save clicks do nothing until
                            // New or Edit changes the state again.
                            this.opStatus = enumOpStatus.opNone;

                            btnClear.Enabled = true;
                            btnQuery.Enabled = true;
                            btnNew.Enabled = true;
                            btnDel.Enabled = true;
                            btnEdit.Enabled = true;
                            // Save is the only button left disabled, which matches the opNone
                            // state.
                            btnSave.Enabled = false;
                            btnGenAppTab.Enabled = true;
                            grdExchangeInfo.Enabled = true;
                            // Show-all-hospitals is checked before the refresh, so the query runs
                            // with that option on.
                            chkShowAllHosp.Checked = true;
                            // The grid is reloaded for the unit and person just saved, using the
                            // sCorpSN and sPsnSN fields.
                            QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN);

                            // The input controls are switched to their non-input state after the
                            // refresh.
                            ChangeInputStatus(false);

                            btnNew.Focus();

                            // This break leaves the switch from inside try, and the finally block
                            // still runs.
                            break;
                        }
                        finally
                        {
                            // Runs on success, on an early exit and on an exception, so the wait
                            // window and cursor never stay in the busy state.
                            this.waitWindow.Hide();
                            this.Cursor = Cursors.Default;
                        }
                    }
            }
        }
    }
}
