/*
 * Validates the entry form and saves one exchange record through gssyexchangefacade. When no
 * person serial is held in sPsnSN yet, the handler first checks the person fields and registers a
 * new person, keeping the returned serial and the chosen unit in sCorpSN. It then checks hospital,
 * dates, bill count, bill number, electronic invoice and totals, builds a VALLENORExchangeInfo and
 * fills it with per-item fees and YiShi rows, then submits it only after the user confirms. Person
 * registration comes before the later checks, so if a later check fails, sPsnSN stays set and the
 * next click skips registration.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;

namespace Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR
{
    public partial class SYDiagExchangeInfoInputForm : Form
    {
        /// <summary>
        /// Each check that fails shows a message, moves focus or selection to the control at fault
        /// and returns, so nothing later runs and nothing is saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string sIdCard18 = string.Empty;
            string sErrMsg = string.Empty;
            // An empty sPsnSN means no person is chosen yet, so the person fields are checked here
            // and a new person is registered; once the serial is set, later clicks skip this whole
            // block.
            if (this.sPsnSN.Length == 0)
            {
                if (string.IsNullOrEmpty(this.txtIDCard.Text.Trim()))
                {
                    MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }
                // Foreign identity numbers skip the checksum verification. The verifier's message
                // in sErrMsg is shown to the user as it stands.
                if (!DataVerify.IsForeignIdCard(this.txtIDCard.Text.Trim()) && !DataVerify.VerifyIdCardNo(this.txtIDCard.Text.Trim(), out sIdCard18, out sErrMsg))
                {
                    MessageBox.Show(this, sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }
                // A return of 1 from StringLengthVerify is treated as over the limit passed, here
                // 20, while the message speaks of ten Chinese characters.
                if (string.IsNullOrEmpty(this.txtName.Text.ToString().Trim()) || DataVerify.StringLengthVerify(this.txtName.Text.Trim(), 20) == 1)
                {
                    MessageBox.Show(this, "人员姓名必填，并且不能大于10个汉字", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtName);
                    return;
                }
                // A return of 1 from the check against the single-quote character is treated as an
                // illegal character in the name.
                if (DataVerify.SpecialCharVerify(this.txtName.Text.Trim(), "'", "") == 1)
                {
                    MessageBox.Show(this, "人员姓名存在非法字符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtName);
                    return;
                }
                if (this.cboSex.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择人员性别", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.cboSex);
                    return;
                }
                if (this.cboCorp.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择人员所在单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.cboCorp);
                    return;
                }
                if (this.cboMedType.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择就医类别", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.cboMedType);
                    return;
                }
                // Builds a one-row table for the registration call; sPsnSN is cleared first so the
                // row is sent with an empty PSNSN.
                PsnNotinInfo data_base = new PsnNotinInfo();
                this.sPsnSN = "";
                data_base.setNewRow();
                data_base.setIDCARDT(this.txtIDCard.Text.Trim());
                data_base.setPSNSN(this.sPsnSN);
                data_base.setDECLARE_CORP(this.cboCorp.SelectedValue.ToString());
                data_base.setNAME(this.txtName.Text.Trim());
                data_base.setSex(this.cboSex.SelectedValue.ToString());
                data_base.addNewRow();
                // The service returns the new person serial; an empty string is failure, and
                // sPsnSN stays empty so the next click tries registration again.
                this.sPsnSN = this.gssyexchangefacade.InputSamplePsnInfo(data_base.getDataTable());
                if (this.sPsnSN.Length == 0)
                {
                    MessageBox.Show(this, "操作失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The unit chosen now is kept in sCorpSN, because the exchange record and the
                // later refresh both use it instead of the combo.
                this.enableQuery(false);
                this.sCorpSN = this.cboCorp.SelectedValue.ToString();
            }
            // Convert.ToString turns a null SelectedValue into an empty string, so these area
            // checks are skipped rather than failing when no area flag is picked; the flag itself
            // is checked further down.
            if (Convert.ToString(this.cboLocalOrOtherCities.SelectedValue).Equals("2") && this.cboHospital.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择定点医疗机构！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboHospital.Focus();
                return;
            }
            // With flag "1" exactly one of the designated hospital and the typed hospital name
            // must be given; for example, a selected hospital plus a typed name is refused, as is
            // neither.
            if (Convert.ToString(this.cboLocalOrOtherCities.SelectedValue).Equals("1") && ((this.cboHospital.SelectedIndex < 0 && string.IsNullOrEmpty(this.txtOutHospName.Text.Trim())) || (this.cboHospital.SelectedIndex != -1 && !string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()))))
            {
                MessageBox.Show(this, "本外埠选择本埠时，非定点医疗机构和定点医疗机构二者必输入其一！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboHospital.Focus();
                return;
            }
            // With flag "2" the typed name is required as well, so that flag needs both a selected
            // hospital and a typed name.
            if (Convert.ToString(this.cboLocalOrOtherCities.SelectedValue).Equals("2") && string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()))
            {
                MessageBox.Show(this, "本外埠选择外埠时，非定点医疗机构必填！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOutHospName.Focus();
                return;
            }
            // 0x64 is 100, passed as the limit while the message speaks of 50 Chinese characters.
            if (!string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()) && DataVerify.StringLengthVerify(this.txtOutHospName.Text.Trim(), 0x64) == 1)
            {
                MessageBox.Show(this, "外埠医院名称不能大于50个汉字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOutHospName.Focus();
                return;
            }
            if (this.txtOccurDate.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入结账日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtOccurDate);
                return;
            }
            string sCurDate = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            // This compares text, so it only orders correctly when the control shows the same
            // four-digit year, two-digit month and day shape as sCurDate; the parsed comparison
            // below checks the date again.
            if (string.Compare(this.txtOccurDate.Text.Trim(), sCurDate) > 0)
            {
                MessageBox.Show(this, "结账日期不能大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtOccurDate);
                return;
            }
            if (this.txtOccurDate.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入结账日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtOccurDate);
                return;
            }
            DataConvert.ToDigitalDate(this.txtOccurDate.Text);
            if (Convert.ToDateTime(this.txtOccurDate.Text) > DateTime.Now.Date)
            {
                MessageBox.Show(this, "结帐日期不能大于当前日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtOccurDate);
                return;
            }
            if (this.cboLocalOrOtherCities.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择本外埠标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboLocalOrOtherCities.Focus();
                return;
            }
            // ValueIsDbNull is tested first so that Convert.ToInt32 below is never handed
            // DBNull.Value, which it would reject with an exception.
            if (this.txtBillCount.ValueIsDbNull || string.IsNullOrEmpty(this.txtBillCount.Text))
            {
                MessageBox.Show(this, "请录入单据张数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtBillCount);
                return;
            }
            if (Convert.ToInt32(this.txtBillCount.Value) <= 0)
            {
                MessageBox.Show(this, "单据张数必须大于零", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtBillCount);
                return;
            }
            // A bill number is checked for a duplicate through the facade, which also receives the
            // current exchange serial; a bill number and any electronic invoice field cannot both
            // be entered.
            if (!string.IsNullOrEmpty(this.txtDanJuHao.Text.Trim()))
            {
                if (this.gssyexchangefacade.IsDanJuHaoExists(this.txtDanJuHao.Text.Trim(), this.sExchangeSN))
                {
                    MessageBox.Show(this, "该单据号已经存在", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtDanJuHao);
                    return;
                }
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) || !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) || !string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) || !string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                {
                    MessageBox.Show(this, "单据号和电子发票信息二选一录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtDanJuHao);
                    return;
                }
            }
            // The short-circuit keeps Convert.ToDecimal from seeing DBNull; zero and negative
            // totals are refused.
            if (this.txtSummary.ValueIsDbNull || Convert.ToDecimal(this.txtSummary.Value) <= 0m)
            {
                MessageBox.Show(this, "费用总金额必须大于零，请录入费用金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtSummary);
                return;
            }
            // Each filled invoice field must have an exact length from GetStringLength: code 8,
            // number 10, check code 6; empty fields pass these checks.
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) && DataVerify.GetStringLength(this.txtElectronicInvoice_CODE.Text.Trim()) != 8)
            {
                MessageBox.Show(this, "电子发票代码必须是8位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtElectronicInvoice_CODE.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) && DataVerify.GetStringLength(this.txtElectronicInvoice_NO.Text.Trim()) != 10)
            {
                MessageBox.Show(this, "电子发票号码必须是10位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtElectronicInvoice_NO.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) && DataVerify.GetStringLength(this.txtElectronicInfo_Check.Text.Trim()) != 6)
            {
                MessageBox.Show(this, "电子发票校验码必须是6位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtElectronicInfo_Check.Focus();
                return;
            }
            if (!this.txtElectronicInfo_Date.ValueIsDbNull && Convert.ToDateTime(this.txtElectronicInfo_Date.Text) > DateTime.Now.Date)
            {
                MessageBox.Show(this, "开票日期不能大于当前日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtElectronicInfo_Date);
                return;
            }
            // The outer test is true when at least one of the four invoice fields is empty and the
            // inner one when at least one is filled, so a mix is refused; for example, code and
            // number filled with the check code empty stops here.
            if (string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) || string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) || string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) || string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
            {
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) || !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) || !string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) || !string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                {
                    MessageBox.Show(this, "电子发票代码，电子发票号码,电子发票校验码、开票日期四项同时为空或者同时不为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtElectronicInvoice_CODE);
                    return;
                }
            }
            // A code and number pair already recorded on another record is refused. The service
            // fills sUsedBy with the person who holds it, and that person is named in the message.
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) && !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()))
            {
                string sUsedBy = string.Empty;
                if (this.gssyexchangefacade.IsELECTRONICINVOICE(this.txtElectronicInvoice_CODE.Text.Trim(), this.txtElectronicInvoice_NO.Text.Trim(), this.sExchangeSN, out sUsedBy))
                {
                    MessageBox.Show(this, string.Format("该电子发票号已经采集，被{0}人员使用！", sUsedBy), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtElectronicInvoice_CODE);
                    return;
                }
            }
            // CalcSumOfItems runs before the comparison, and this.summary must then equal the
            // typed total exactly as a decimal; a difference of 0.01 is enough to refuse.
            this.CalcSumOfItems();
            if (!this.summary.Equals(Convert.ToDecimal(this.txtSummary.Value)))
            {
                MessageBox.Show(this, "合计值不等于费用明细金额之和加上医事服务费金额之和，请检查录入值是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtSummary);
                return;
            }
            // With flag "2" any YiShi fee sum other than empty or the text "0" is refused.
            if (this.cboLocalOrOtherCities.SelectedValue.ToString().Equals("2") && !string.IsNullOrEmpty(this.txtYiShiFeeSum.Value.ToString()) && this.txtYiShiFeeSum.Value.ToString() != "0")
            {
                MessageBox.Show(this, "本外埠选择外埠时，不允许录入医事服务费！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtOutHospName.Focus();
                return;
            }
            // The finally block hides the wait window and restores the cursor on every path out,
            // including the No answer and an exception.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.waitWindow.Show("正在保存数据......");
                VALLENORExchangeInfo valleNorExchangeInfo = new VALLENORExchangeInfo();
                valleNorExchangeInfo.SN = this.sExchangeSN;
                valleNorExchangeInfo.DeclareCorp = this.sCorpSN;
                valleNorExchangeInfo.PsnSN = this.sPsnSN;
                valleNorExchangeInfo.MedicalType = this.cboMedType.SelectedValue.ToString();
                valleNorExchangeInfo.AreaFlag = this.cboLocalOrOtherCities.SelectedValue.ToString();
                // When no hospital is selected, the fixed code "Y0000002" is stored as the
                // organisation.
                valleNorExchangeInfo.MediOrg = ((this.cboHospital.SelectedValue != null && !string.IsNullOrEmpty(this.cboHospital.SelectedValue.ToString())) ? this.cboHospital.SelectedValue.ToString() : "Y0000002");
                valleNorExchangeInfo.NoMEDI_ORG = this.txtOutHospName.Text.Trim();
                // The same bill number text fills both DiagInhNo and ChargNo.
                valleNorExchangeInfo.DiagInhNo = this.txtDanJuHao.Text.Trim();
                valleNorExchangeInfo.ChargNo = this.txtDanJuHao.Text.Trim();
                valleNorExchangeInfo.ELECTRONICINVOICE_CODE = this.txtElectronicInvoice_CODE.Text.Trim();
                valleNorExchangeInfo.ELECTRONICINVOICE_NO = this.txtElectronicInvoice_NO.Text.Trim();
                valleNorExchangeInfo.ELECTRONICINVOICE_CHECK = this.txtElectronicInfo_Check.Text.Trim();
                // Both dates are stored as the text of what ToDigitalDate returns for the control
                // text.
                valleNorExchangeInfo.ELECTRONICINVOICE_DATE = DataConvert.ToDigitalDate(this.txtElectronicInfo_Date.Text.Trim()).ToString();
                valleNorExchangeInfo.InhType = "";
                valleNorExchangeInfo.InhMode = "";
                valleNorExchangeInfo.FeeDate = DataConvert.ToDigitalDate(this.txtOccurDate.Text.Trim()).ToString();
                valleNorExchangeInfo.BillCount = Convert.ToString(this.txtBillCount.Value);
                // The fee amount is taken from the control's text, not from its numeric Value.
                valleNorExchangeInfo.FeeAmnt = this.txtSummary.Text.Trim();
                valleNorExchangeInfo.Operator = OperatorInfo.OperatorId;
                // Marks the record as the SY kind of VALLENORTypeEnum. The value is stored as
                // its integer text.
                valleNorExchangeInfo.IsGS = Convert.ToInt32(VALLENORTypeEnum.SY).ToString();
                // The search starts at the base-detail tab page and recurses through nested
                // containers.
                this.FillExchangeDetailInfo(ref valleNorExchangeInfo, this.tabPageBaseDetail);
                this.FillYiShiDetailInfo(ref valleNorExchangeInfo);
                // Answering No switches the fee tabs to index 1 and saves nothing; the built
                // record is dropped and the next click rebuilds it from the form.
                if (MessageBox.Show(this, "是否已录入全部医事服务费？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.tabFeeDetail.SelectedIndex = 1;
                }
                else
                {
                    List<VALLENORExchangeInfo> list = new List<VALLENORExchangeInfo>();
                    list.Add(valleNorExchangeInfo);
                    // The facade takes a list, here holding the single record.
                    this.gssyexchangefacade.AddOrUpdateExchangeInfo(list);
                    this.waitWindow.Hide();
                    base.Cursor = Cursors.Default;
                    MessageBox.Show(this, "交易信息保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // After a save, the buttons return to their idle text and Tag 1, the form
                    // leaves edit mode and Save stays disabled; the grid is then reloaded for the
                    // kept unit and person serials.
                    this.btnNew.Text = "新增[&N]";
                    this.btnNew.Tag = 1;
                    this.btnEdit.Text = "编辑[&E]";
                    this.btnEdit.Tag = 1;
                    this.opStatus = SYDiagExchangeInfoInputForm.enumOpStatus.opNone;
                    this.btnClear.Enabled = true;
                    this.btnQuery.Enabled = true;
                    this.btnNew.Enabled = true;
                    this.btnDel.Enabled = true;
                    this.btnEdit.Enabled = true;
                    this.btnSave.Enabled = false;
                    this.btnGenAppTab.Enabled = true;
                    this.grdExchangeInfo.Enabled = true;
                    this.chkShowAllHosp.Checked = true;
                    this.QueryAndDisplayExchangeInfo(this.sCorpSN, this.sPsnSN);
                    this.ChangeInputStatus(false);
                    this.btnNew.Focus();
                    this.setYiShiBtn(false);
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or submitting is shown by its message; the person
                // registered earlier in this click is not undone here.
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.waitWindow.Hide();
                base.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rows start at Rows.Fixed so header rows are skipped, and rows with an empty medi_org are
        /// left out.
        /// </summary>
        private void FillYiShiDetailInfo(ref VALLENORExchangeInfo exchangInfo)
        {
            DataTable dataTable = VALLENORExchangeInfo.ConvertYiShiFeeTable();
            for (int i = this.grdYiShi.Rows.Fixed; i < this.grdYiShi.Rows.Count; i++)
            {
                if (!string.IsNullOrEmpty(Convert.ToString(this.grdYiShi.Rows[i]["medi_org"])))
                {
                    DataRow dataRow = dataTable.NewRow();
                    // SN is the grid row index, not a running count; with one fixed row the first
                    // data row gets 1, and skipped rows leave gaps.
                    dataRow["SN"] = i;
                    dataRow["medi_org"] = this.grdYiShi.Rows[i]["medi_org"];
                    dataRow["medicalservicecharge"] = this.grdYiShi.Rows[i]["medicalservicecharge"];
                    dataRow["bill_count"] = this.grdYiShi.Rows[i]["bill_count"];
                    dataRow["fee_amnt"] = this.grdYiShi.Rows[i]["fee_amnt"];
                    dataTable.Rows.Add(dataRow);
                }
            }
            // Dt_YiShi is replaced by the newly built table rather than appended to.
            exchangInfo.Dt_YiShi = dataTable;
        }

        /// <summary>
        /// Walks the control tree depth-first; numeric edits become detail rows and any other
        /// control is searched for children.
        /// </summary>
        private void FillExchangeDetailInfo(ref VALLENORExchangeInfo exchangInfo, Control container)
        {
            foreach (Control control in container.Controls)
            {
                if (control is C1NumericEdit)
                {
                    C1NumericEdit c1NumericEdit = (C1NumericEdit)control;
                    // The total box and every box whose name starts with txtItemCount are not fee
                    // items, so they add no rows.
                    if (!c1NumericEdit.Name.Equals("txtSummary"))
                    {
                        if (!c1NumericEdit.Name.StartsWith("txtItemCount"))
                        {
                            // Only positive amounts make a row; for example, a box tagged "X"
                            // holding 12.5 adds Item "X", Sum "12.5" and COUNT 1, while empty or
                            // zero boxes are passed over.
                            if (!c1NumericEdit.ValueIsDbNull && Convert.ToDecimal(c1NumericEdit.Value) > 0m)
                            {
                                ExchangeDetailInfo exchangeDetailInfo = new ExchangeDetailInfo();
                                exchangeDetailInfo.SN = this.sExchangeSN;
                                exchangeDetailInfo.Item = Convert.ToString(c1NumericEdit.Tag);
                                exchangeDetailInfo.Sum = Convert.ToString(c1NumericEdit.Value);
                                exchangeDetailInfo.COUNT = 1;
                                // Rows are appended to ExchangeDetailInfoList, which is not
                                // cleared here, so each call on the same record adds more rows.
                                exchangInfo.ExchangeDetailInfoList.Add(exchangeDetailInfo);
                            }
                        }
                    }
                }
                else
                {
                    this.FillExchangeDetailInfo(ref exchangInfo, control);
                }
            }
        }
    }
}
