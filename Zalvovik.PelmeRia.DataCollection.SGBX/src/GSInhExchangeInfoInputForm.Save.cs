/*
 * Handles the Save click on a work-injury inpatient claim form. It validates the on-screen input
 * and writes the claim through the exchange facade. If no person is loaded yet (sPsnSN empty), it
 * first checks the person fields and registers a new person, keeping the returned serial number in
 * sPsnSN and the chosen unit in sCorpSN. It then checks the hospital, the dates, the codes and the
 * fee fields, stopping at the first failure with a message and focus on the offending control.
 * Last, it builds one VALLENORExchangeInfo, adds one detail row per positive fee field through the
 * recursive FillExchangeDetailInfo, saves it, resets the buttons and reloads the grid.
 */
using C1.Win.C1Report;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    public partial class GSInhExchangeInfoInputForm : Form
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Filled by VerifyIdCardNo through its out parameters; only sErrMsg is shown to the
            // user.
            string sMsg = string.Empty;
            string sErrMsg = string.Empty;
            // An empty sPsnSN means no existing person is attached, so a new person is validated
            // and registered here. Once registration succeeds the field stays set, so a later
            // failed check followed by another click skips this block and reuses the person.
            if (sPsnSN.Length == 0)
            {
                if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))
                {
                    MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }

                // The length check runs on the trimmed text, so surrounding spaces do not count
                // toward the 18 characters.
                if (txtIDCard.Text.Trim().Length != 18)
                {
                    MessageBox.Show(this, "系统目前只接受18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtIDCard);
                    return;
                }
                // Numbers that IsForeignIdCard accepts skip the checksum-style verification below;
                // all others must pass VerifyIdCardNo, whose error text is shown as is.
                if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()))
                {
                    if (!DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out sMsg, out sErrMsg))
                    {
                        MessageBox.Show(this, sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ControlCommon.SelectAllText(this.txtIDCard);
                        return;
                    }
                }

                // StringLengthVerify is given 20 as the limit, and a return of 1 is treated as too
                // long.
                if (string.IsNullOrEmpty(txtName.Text.ToString().Trim()) || DataVerify.StringLengthVerify(txtName.Text.Trim(), 20) == 1)
                {
                    MessageBox.Show(this, "人员姓名必填，并且不能大于10个汉字", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtName);
                    return;
                }
                // A name containing a single quote is rejected, judging by the arguments passed to
                // SpecialCharVerify.
                if (DataVerify.SpecialCharVerify(txtName.Text.Trim(), "'", "") == 1)
                {
                    MessageBox.Show(this, "人员姓名存在非法字符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(txtName);
                    return;
                }

                // A SelectedIndex below zero means nothing was picked, which also guarantees that
                // SelectedValue is usable in the person record built below.
                if (cboSex.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择人员性别", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(cboSex);
                    return;
                }
                if (cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择人员所在单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(cboCorp);
                    return;
                }

                if (cboMedicalType.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择就医类别", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.cboMedicalType);
                    return;
                }
                // Builds a one-row table for the new person, with an empty PSNSN, and hands it to
                // InputSamplePsnInfo, which returns the assigned serial number.
                PsnNotinInfo psnNotByhInfo = new PsnNotinInfo();
                sPsnSN = "";
                psnNotByhInfo.setNewRow();
                psnNotByhInfo.setIDCARDT(this.txtIDCard.Text.Trim());
                psnNotByhInfo.setPSNSN(sPsnSN);
                psnNotByhInfo.setDECLARE_CORP(cboCorp.SelectedValue.ToString());
                psnNotByhInfo.setNAME(txtName.Text.Trim());
                psnNotByhInfo.setSex(cboSex.SelectedValue.ToString());
                psnNotByhInfo.addNewRow();

                sPsnSN = gssyexchangefacade.InputSamplePsnInfo(psnNotByhInfo.getDataTable());
                // An empty return is the only failure signal checked here, and sPsnSN stays empty,
                // so the next click retries the registration.
                if (sPsnSN.Length == 0)
                {
                    MessageBox.Show(this, "操作失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // After registration the query controls are turned off, and the unit is remembered
                // in sCorpSN because the claim below is declared under it.
                enableQuery(false);
                sCorpSN = cboCorp.SelectedValue.ToString();
            }
            if (cboMedicalType.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请录入就诊类别。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // With area flag "2" a listed hospital must be chosen, and the check at 129 also
            // requires the outside hospital name, so both are needed. Convert.ToString turns a
            // null SelectedValue into an empty string, so no branch matches until a flag is
            // chosen.
            if (Convert.ToString(this.cboLocalOrOtherCities.SelectedValue).Equals("2"))
            {
                if (this.cboHospital.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择定点医疗机构！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cboHospital.Focus();
                    return;
                }
            }
            if (Convert.ToString(this.cboLocalOrOtherCities.SelectedValue).Equals("1"))
            {
                // Because && binds tighter than ||, this fails when both the listed hospital and
                // the outside name are empty, or when both are filled. With flag "1" exactly one
                // of the two must be given.
                if (this.cboHospital.SelectedIndex < 0 && string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()) ||
                    this.cboHospital.SelectedIndex != -1 && !string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()))
                {
                    MessageBox.Show(this, "本外埠选择本埠时，非定点医疗机构和定点医疗机构二者必输入其一！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cboHospital.Focus();
                    return;
                }
            }
            if (Convert.ToString(this.cboLocalOrOtherCities.SelectedValue).Equals("2"))
            {
                if (string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()))
                {
                    MessageBox.Show(this, "本外埠选择外埠时，非定点医疗机构必填！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtOutHospName.Focus();
                    return;
                }
            }
            // The outside hospital name is optional apart from the area rules above, so its length
            // limit of 100 is applied only when it has text.
            if (!string.IsNullOrEmpty(this.txtOutHospName.Text.Trim() ))
            {
                if (DataVerify.StringLengthVerify(this.txtOutHospName.Text.Trim(), 100) == 1)
                {
                    MessageBox.Show(this, "外埠医院名称不能大于50个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtOutHospName.Focus();
                    return;
                }
            }
            string sGSCard = txtGSCard.Text.Trim();
            if (string.IsNullOrEmpty(sGSCard))
            {
                MessageBox.Show(this, "工伤证号为必填项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtGSCard.Focus();
                return;
            }

            // The trimmed card text may hold several card numbers; here it is held to a length
            // limit of 210, and repeatGSID rejects repeats within it.
            if (!string.IsNullOrEmpty(txtGSCard.Text.Trim()) && DataVerify.StringLengthVerify(txtGSCard.Text.Trim(), 210) == 1)
            {
                MessageBox.Show(this, "工伤证号不能超过10个且工伤证号不能超长！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtGSCard.Focus();
                return;
            }

            if (repeatGSID(txtGSCard.Text.Trim()))
            {
                MessageBox.Show(this, "工伤证号中有重复！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtGSCard.Focus();
                return;
            }
            // Admission, discharge and checkout dates are all required before any comparison,
            // because the conversions below read the text of each field.
            if (this.txtRuYuanRiQi.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入入院日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtRuYuanRiQi);
                return;
            }
            if (this.txtChuYuanRiQi.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入出院日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtChuYuanRiQi);
                return;
            }
            if (this.txtOccurDate.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入结账日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtOccurDate);
                return;
            }
            string sCurDate;
            DateTime dt = DateTime.Now;
            sCurDate = dt.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            // This is a culture-aware string comparison against today's date in yyyy-MM-dd form.
            // It orders dates correctly only when the field text uses the same zero-padded
            // year-month-day layout.
            if (String.Compare(this.txtOccurDate.Text.Trim(), sCurDate) > 0)
            {
                MessageBox.Show(this, "结账日期不能大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtOccurDate);
                return;
            }
            if (this.txtOccurDate.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入结账日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtOccurDate);
                return;
            }

            // The three dates are turned into integers by DataConvert.ToDigitalDate and compared
            // as numbers. Equal values pass, so a same-day discharge and a checkout on the
            // discharge day are both allowed.
            int nDTPBInDate = DataConvert.ToDigitalDate(txtRuYuanRiQi.Text);
            int nDTPBOutDate = DataConvert.ToDigitalDate(this.txtChuYuanRiQi.Text);
            int nDTPBPayDate = DataConvert.ToDigitalDate(this.txtOccurDate.Text);
            if (nDTPBOutDate < nDTPBInDate)
            {
                MessageBox.Show(this, "入院日期不能大于出院日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtRuYuanRiQi);
                return;
            }
            if (nDTPBPayDate < nDTPBOutDate)
            {
                MessageBox.Show(this, "结帐日期不能小于出院日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtOccurDate);
                return;
            }
            // This compares the parsed checkout date with today's date at midnight, so a checkout
            // dated today passes and any later day fails.
            if (Convert.ToDateTime(this.txtOccurDate.Text) > DateTime.Now.Date)
            {
                MessageBox.Show(this, "结帐日期不能大于当前日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtOccurDate);
                return;
            }

            // The area flag itself is required here, and with flag "2" an outside-area category
            // must also be chosen.
            if (cboLocalOrOtherCities.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择本外埠标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.cboLocalOrOtherCities.Focus();
                return;
            }
            if (this.cboLocalOrOtherCities.SelectedValue.ToString().Equals("2"))
            {
                if (this.cboOtherCitiesType.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择外埠类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.cboOtherCitiesType.Focus();
                    return;
                }
            }

            // These three checks use the overload without an owner window and a Warning icon. They
            // also guarantee SelectedValue is set for the InhType, InhMode and Out_Mode fields
            // filled below.
            if (cboInhType.SelectedIndex < 0)
            {
                MessageBox.Show("请选择入院类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cboInhType.Focus();
                return;
            }
            if (cboInhMode.SelectedIndex < 0)
            {
                MessageBox.Show("请选择入院方式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cboInhMode.Focus();
                return;
            }
            if (cboOutMode.SelectedIndex < 0)
            {
                MessageBox.Show("请选择出院方式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.cboOutMode.Focus();
                return;
            }

            // Both an empty value and empty text count as missing. The value is then converted to
            // an integer and must be at least 1.
            if (this.txtBillCount.ValueIsDbNull || string.IsNullOrEmpty(this.txtBillCount.Text))
            {
                MessageBox.Show(this, "请录入单据张数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtBillCount);
                return;
            }
            if (Convert.ToInt32(this.txtBillCount.Value) <= 0)
            {
                MessageBox.Show(this, "单据张数必须大于零", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtBillCount);
                return;
            }

            // A bill number is optional, but a non-empty one goes to IsDanJuHaoExists together
            // with the current exchange serial number, and a true result blocks the save.
            if (!string.IsNullOrEmpty(this.txtDanJuHao.Text.Trim()) && gssyexchangefacade.IsDanJuHaoExists(this.txtDanJuHao.Text.Trim(), this.sExchangeSN))
            {
                MessageBox.Show(this, "该单据号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtDanJuHao);
                return;
            }

            if (string.IsNullOrEmpty(txtDiagInfo.Text.Trim()))
            {
                MessageBox.Show(this, "诊断信息为必填项！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtDiagInfo.Focus();
                return;
            }
            // The diagnosis is already known to be non-empty here; it may not exceed a length
            // limit of 100.
            if (!string.IsNullOrEmpty(txtDiagInfo.Text.Trim() ))
            {
                if (DataVerify.StringLengthVerify(txtDiagInfo.Text.Trim(), 100) == 1)
                {
                    MessageBox.Show(this, "诊断信息不能大于50个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtDiagInfo.Focus();
                    return;
                }
            }
            // The entered total must be present and strictly positive before it is compared with
            // the item sum.
            if (this.txtSummary.ValueIsDbNull || Convert.ToDecimal(this.txtSummary.Value) <= 0)
            {
                MessageBox.Show(this, "费用总金额必须大于零，请录入费用金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtSummary);
                return;
            }
            // CalcSumOfItems refreshes this.summary from the fee fields, and the total must match
            // it exactly as a decimal. For example, items of 100.50 and 20 require a total of
            // exactly 120.50.
            this.CalcSumOfItems();
            bool bCheck = this.summary == Convert.ToDecimal(this.txtSummary.Value);
            if (!bCheck)
            {
                MessageBox.Show(this, "费用明细金额之和与合计值不等，请检查录入值是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtSummary);
                return;
            }

            // The finally block hides the wait window and resets the cursor even if the facade
            // throws; the exception itself is not caught here and reaches the caller.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.waitWindow.Show("正在保存数据......");
                // The claim takes its exchange, unit and person serial numbers from the form
                // fields sExchangeSN, sCorpSN and sPsnSN, which may have been set by the
                // registration branch above.
                VALLENORExchangeInfo exchangeInfo = new VALLENORExchangeInfo();
                exchangeInfo.SN = sExchangeSN;
                exchangeInfo.DeclareCorp = sCorpSN;
                exchangeInfo.DiagInhNo = this.txtZhuYuanHao.Text.Trim().ToString();
                exchangeInfo.PsnSN = sPsnSN;
                exchangeInfo.MedicalType = this.cboMedicalType.SelectedValue.ToString();
                exchangeInfo.AreaFlag = this.cboLocalOrOtherCities.SelectedValue.ToString();
                // The outside-area category and special type are optional, and an empty string
                // stands for no selection.
                if (this.cboOtherCitiesType.SelectedIndex >= 0)
                {
                    exchangeInfo.OtherCityType = this.cboOtherCitiesType.SelectedValue.ToString();
                }
                else
                {
                    exchangeInfo.OtherCityType = "";
                }
                if (this.cboSpecialType.SelectedIndex >= 0)
                {
                    exchangeInfo.Specialtype = this.cboSpecialType.SelectedValue.ToString();
                }
                else
                {
                    exchangeInfo.Specialtype = "";
                }
                // When no listed hospital is selected, the fixed code "Y0000002" is stored as the
                // medical organisation, and the free-text name goes to NoMEDI_ORG.
                exchangeInfo.MediOrg = this.cboHospital.SelectedValue == null || string.IsNullOrEmpty(this.cboHospital.SelectedValue.ToString()) ?
                    "Y0000002" : cboHospital.SelectedValue.ToString();
                exchangeInfo.NoMEDI_ORG = this.txtOutHospName.Text.Trim();
                exchangeInfo.ChargNo = this.txtDanJuHao.Text.Trim();
                exchangeInfo.InhType = "";
                exchangeInfo.InhMode = "";
                // Dates are stored as the text of their ToDigitalDate integers, the same form used
                // in the comparisons above.
                exchangeInfo.FeeDate = DataConvert.ToDigitalDate(this.txtOccurDate.Text.Trim()).ToString();
                exchangeInfo.BillCount = Convert.ToString(this.txtBillCount.Value);
                exchangeInfo.FeeAmnt = this.txtSummary.Text.Trim();
                exchangeInfo.Operator = OperatorInfo.OperatorId;
                exchangeInfo.GS_Card = this.txtGSCard.Text.Trim();
                // The claim is marked with the work-injury member of VALLENORTypeEnum, stored as its
                // integer value in text form.
                exchangeInfo.IsGS = Convert.ToInt32(Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange.VALLENORTypeEnum.GS).ToString();
                exchangeInfo.Diag_Info = this.txtDiagInfo.Text.ToString();
                // The inpatient class is optional and is stored as an empty string when nothing is
                // chosen.
                exchangeInfo.Diag_Type = cboInhClass.SelectedIndex > -1 ? cboInhClass.SelectedValue.ToString() : "";
                exchangeInfo.InhMode = this.cboInhMode.SelectedValue.ToString();
                exchangeInfo.InhType = this.cboInhType.SelectedValue.ToString();
                exchangeInfo.Out_Mode = this.cboOutMode.SelectedValue.ToString();
                exchangeInfo.StartDate = DataConvert.ToDigitalDate(this.txtRuYuanRiQi.Text.Trim()).ToString();
                exchangeInfo.EndDate = DataConvert.ToDigitalDate(this.txtChuYuanRiQi.Text.Trim()).ToString();
                // The first-admission date is not checked above, so whatever ToDigitalDate returns
                // for its text is stored.
                exchangeInfo.First_IN_DATE = DataConvert.ToDigitalDate(this.txtSCRYDate.Text.Trim()).ToString();
                exchangeInfo.Specialtype = cboSpecialType.SelectedIndex > -1 ? cboSpecialType.SelectedValue.ToString() : "";
                // Detail rows are collected from every fee field under the input tab before the
                // claim is sent.
                FillExchangeDetailInfo(ref exchangeInfo, this.tbpInput);
                List<VALLENORExchangeInfo> lstExchInfoList = new List<VALLENORExchangeInfo>();
                lstExchInfoList.Add(exchangeInfo);
                // The facade takes a list, so the single claim is wrapped in a one-element list.
                gssyexchangefacade.AddOrUpdateExchangeInfo(lstExchInfoList);
                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "交易信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // On success the form returns to its idle state. New and Edit get back their
                // normal captions and Tag 1, the other actions are enabled, Save is disabled, and
                // the grid becomes usable again.
                this.btnNew.Text = "新增[&N]";
                this.btnNew.Tag = 1;
                this.btnEdit.Text = "编辑[&E]";
                this.btnEdit.Tag = 1;
                this.opStatus = enumOpStatus.opNone;
                this.btnClear.Enabled = true;
                this.btnQuery.Enabled = true;
                this.btnNew.Enabled = true;
                this.btnDel.Enabled = true;
                this.btnEdit.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnGenAppTab.Enabled = true;
                this.grdExchangeInfo.Enabled = true;
                this.chkShowAllHosp.Checked = true;
                // The grid is reloaded for the unit and person just saved, and the input controls
                // are then locked.
                QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN);
                this.ChangeInputStatus(false);
                btnNew.Focus();
            }
            finally
            {
                this.waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 填充明细费用信息
        /// </summary>
        /// <param name="exchangInfo"></param>
        /// <param name="container"></param>
        private void FillExchangeDetailInfo(ref VALLENORExchangeInfo exchangInfo, Control container)
        {
            // Walks the container's child controls in collection order and adds one
            // ExchangeDetailInfo per qualifying numeric field to the claim's detail list.
            foreach (Control ctrl in container.Controls)
            {
                // Numeric edits are treated as leaves and are never searched for children. Every
                // other control, labels included, is searched recursively.
                if (ctrl is C1.Win.C1Input.C1NumericEdit)
                {
                    C1.Win.C1Input.C1NumericEdit txt = (C1.Win.C1Input.C1NumericEdit)ctrl;
                    // The total box and any field whose name starts with txtItemCount are not fee
                    // items, so they are skipped.
                    if (!txt.Name.Equals("txtSummary") && !txt.Name.StartsWith("txtItemCount"))
                    {
                        string sFieldinNotByResult = txt.Name;
                        string sValue = txt.Value.ToString();
                        // Only non-null values above zero produce a row, so a field left at 0 adds
                        // nothing to the claim.
                        if (!txt.ValueIsDbNull && Convert.ToDecimal(txt.Value) > 0)
                        {
                            ExchangeDetailInfo exchangeDetailInfo = new ExchangeDetailInfo();
                            exchangeDetailInfo.SN = sExchangeSN;
                            // The fee item code comes from the control's Tag, and the amount from
                            // its value as text.
                            exchangeDetailInfo.Item = Convert.ToString(txt.Tag);
                            exchangeDetailInfo.Sum = Convert.ToString(txt.Value);
                            // Each row counts as one unit, whatever the amount.
                            exchangeDetailInfo.COUNT = 1;
                            exchangInfo.ExchangeDetailInfoList.Add(exchangeDetailInfo);
                        }
                    }
                }
                else
                {
                    // Recursing into panels and group boxes reaches fee fields at any depth under
                    // the tab page.
                    FillExchangeDetailInfo(ref exchangInfo, ctrl);
                }
            }
        }

    }
}
