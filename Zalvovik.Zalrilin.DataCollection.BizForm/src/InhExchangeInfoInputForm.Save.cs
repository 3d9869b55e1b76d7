/*
 * Validates a hospitalization expense record entered on the form and saves it through the facade.
 * The checks run in a fixed order, and the first one that fails shows a prompt, moves the cursor
 * to or selects the relevant control, and returns before anything is written. If the ID number
 * matches no stored person, the handler first requires name, insured category, employer and sex,
 * then registers a minimal person record and keeps the returned serial in sPsnSN. After every
 * check passes, it builds a DataSet with a header table and a detail table, hands it to
 * AddOrUpdateExchangeInfo, and refreshes the list through the query handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;

using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.Facade;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.Common.Data;

namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    public partial class InhExchangeInfoInputForm : Form
    {
        /// <summary>
        /// The first failing rule stops the handler, so the order of the checks decides which
        /// message the user sees when several fields are wrong. The ID number checks come first
        /// because the person lookup below needs that number.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // outMessage and MessageB only receive the verifier's out texts. The handler shows its
            // own fixed message instead.
            string outMessage = string.Empty;
            string MessageB = string.Empty;

            #region 数据验证

            // Length is checked before content, so a 19-character entry stops here and never
            // reaches the verifiers.
            if (this.txtIDCard.Text.Trim().Length > 18)
            {
                MessageBox.Show(this, "系统目前只接受小于等于18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            // The number is rejected only when both tests fail. Text recognized as a foreign ID
            // skips citizen-number verification.
            if (!DataVerify.IsForeignIdCard(this.txtIDCard.Text.Trim()) && !DataVerify.VerifyIdCardNo(this.txtIDCard.Text.Trim(), out outMessage, out MessageB))
            {
                MessageBox.Show(this,"请录入合法的公民身份号码！" , "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            // A number accepted above must still pass IsAllNormalLetter on the same trimmed text.
            if (!DataVerify.IsAllNormalLetter(this.txtIDCard.Text.Trim()))
            {
                MessageBox.Show(this, "请录入合法的公民身份号码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            
            string IdCard = this.txtIDCard.Text.Trim();
            // The row count of the first returned table decides the path: zero rows means an
            // unknown person, who must be registered before the expense record can refer to them.
            DataSet dsPerson = exchangeFacade.GetPersonByIdCard(IdCard);
            PsnNotinStreetInfo psnNotinStreet = null;
            if (dsPerson.Tables[0].Rows.Count == 0)
            {                
                // Name, insured category, employer and sex are only required for an unknown
                // person. For a known person these fields are not checked, and sPsnSN keeps the
                // value the form already holds.
                if (string.IsNullOrEmpty(this.txtName.Text.Trim()))
                {
                    MessageBox.Show(this, "请输入姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtName.SelectAll();
                    this.txtName.Focus();
                    return;
                }
                if (this.cboMEDPSNTYPE.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择医疗参保人员类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cboMEDPSNTYPE.SelectAll();
                    this.cboMEDPSNTYPE.Focus();
                    return;
                }
                if (this.cboCorpName.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择单位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cboCorpName.SelectAll();
                    this.cboCorpName.Focus();
                    return;
                }
                if (this.cboSex.SelectedIndex < 0)
                {
                    MessageBox.Show(this, "请选择性别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cboSex.SelectAll();
                    this.cboSex.Focus();
                    return;
                }
                psnNotinStreet = new PsnNotinStreetInfo();
                // sPsnSN is cleared before the row is built, so the person row carries an empty
                // serial. The value returned by InputSamplePsnInfo becomes the serial written to
                // the header later.
                sPsnSN = "";
                // setNewRow opens a row, the set calls fill it and addNewRow appends it. The
                // header and detail rows below follow the same pairing.
                psnNotinStreet.setNewRow();
                psnNotinStreet.setIDCARDT(this.txtIDCard.Text.Trim());
                psnNotinStreet.setPSNSN(sPsnSN);
                psnNotinStreet.setDECLARE_CORP(this.cboCorpName.SelectedValue.ToString());
                psnNotinStreet.setNAME(this.txtName.Text.Trim());
                psnNotinStreet.setSex(this.cboSex.SelectedValue.ToString());
                psnNotinStreet.setMEDPSNTYPE(this.cboMEDPSNTYPE.SelectedValue.ToString());
                psnNotinStreet.addNewRow();
                // Registration happens here, ahead of the hospital, date and amount checks that
                // follow.
                sPsnSN = exchangeFacade.InputSamplePsnInfo(psnNotinStreet.getDataTable());
            }

            if (this.cboHospital.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择定点医疗机构！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboHospital.Focus();
                return;
            }

            // The inpatient number is tested through Value.ToString() rather than Text.
            if (string.IsNullOrEmpty(this.txtZhuYuanHao.Value.ToString()))
            {
                MessageBox.Show(this, "请录入住院号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtZhuYuanHao.Focus();
                return;
            }
            if (this.txtRuYuanRiQi.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入入院日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtRuYuanRiQi.SelectAll();
                this.txtRuYuanRiQi.Focus();
                return;
            }

            // The comparison is against DateTime.Now, time of day included. A date of today, which
            // converts to midnight, therefore passes and tomorrow fails.
            if (Convert.ToDateTime(this.txtRuYuanRiQi.Text) > DateTime.Now) 
            {
                MessageBox.Show(this, "入院日期不能大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtRuYuanRiQi.SelectAll();
                this.txtRuYuanRiQi.Focus();
                return;
            }

            if (this.txtChuYuanRiQi.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入出院日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtChuYuanRiQi.SelectAll();
                this.txtChuYuanRiQi.Focus();
                return;
            }
            if (Convert.ToDateTime(this.txtChuYuanRiQi.Text) > DateTime.Now) 
            {
                MessageBox.Show(this, "出院日期不能大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtChuYuanRiQi.SelectAll();
                this.txtChuYuanRiQi.Focus();
                return;
            }

            if (this.txtJieZhangRiQi.ValueIsDbNull)
            {
                MessageBox.Show(this, "请录入结账日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtJieZhangRiQi.SelectAll();
                this.txtJieZhangRiQi.Focus();
                return;
            }
            if (Convert.ToDateTime(this.txtJieZhangRiQi.Text) > DateTime.Now)
            {
                MessageBox.Show(this, "结账日期不能大于当前日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtJieZhangRiQi.SelectAll();
                this.txtJieZhangRiQi.Focus();
                return;
            }

            // The comparison is strict, so admission and discharge on the same day are accepted.
            if (Convert.ToDateTime(this.txtRuYuanRiQi.Text) > Convert.ToDateTime(this.txtChuYuanRiQi.Text))
            {
                MessageBox.Show(this, "入院日期不能大于出院日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtRuYuanRiQi.SelectAll();
                this.txtRuYuanRiQi.Focus();
                return;
            }
            // Settlement may fall on the discharge day but not before it. With discharge on day
            // 10, settlement on day 9 is rejected and on day 10 it is accepted.
            if (Convert.ToDateTime(this.txtJieZhangRiQi.Text) < Convert.ToDateTime(this.txtChuYuanRiQi.Text))
            {
                MessageBox.Show(this, "结账日期不能小于出院日期！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtJieZhangRiQi.SelectAll();
                this.txtJieZhangRiQi.Focus();
                return;
            }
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

            if (this.cboLocalOrOtherCities.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择本外埠标识！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboLocalOrOtherCities.Focus();
                return;
            }


            // An other-cities type is required only when the area flag's selected value is "2".
            // For any other flag an empty type passes here and is stored as "0" in the header.
            if (this.cboLocalOrOtherCities.SelectedValue.ToString().Equals("2") && this.cboOtherCitiesType.SelectedIndex < 0)
            {
                MessageBox.Show(this, "请选择外埠类别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.cboOtherCitiesType.Focus();
                return;
            }
            // The null test runs first, so the conversion only sees a real value. A total of zero
            // or less is rejected.
            if (this.txtHeJi.ValueIsDbNull || Convert.ToDouble(this.txtHeJi.Value) <= 0)
            {
                MessageBox.Show(this, "费用总金额为零，请录入费用金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtHeJi.SelectAll();
                this.txtHeJi.Focus();
                return;
            }

            // The bill number and the e-invoice fields exclude each other. A non-empty bill number
            // must be 14 to 20 characters long, and no e-invoice field may be filled. An empty
            // bill number requires at least one filled e-invoice field, and a later check requires
            // all five.
            if (!string.IsNullOrEmpty(this.txtDanJuHao.Text.Trim()))
            {
                if (this.txtDanJuHao.Text.Trim().Length < 14 || this.txtDanJuHao.Text.Trim().Length > 20)
                {
                    MessageBox.Show(this, "单据号位数不正确，应为14至20位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtDanJuHao.SelectAll();
                    this.txtDanJuHao.Focus();
                    return;
                }

                //单据号跟电子发票信息二选一录入
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                    !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                    !string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) ||
                    !string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                    !string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                {
                    MessageBox.Show(this, "单据号和电子发票信息二选一录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtDanJuHao);
                    return;
                }
            }
            else if (string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) &&
                string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) &&
                string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) &&
                string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) &&
                string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
            {
                MessageBox.Show(this, "单据号和电子发票信息必须二选一录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtDanJuHao);
                return;
            }
            
            #region 单据号验证
            // Only bill numbers of exactly 14 characters get the year check: the first four
            // characters must parse as an integer from 1970 to 2300. A number starting "1969" is
            // rejected, and numbers of 15 to 20 characters skip this check.
            if (this.txtDanJuHao.Text.Trim().Length == 14)
            {
                int billYear;
                if (!int.TryParse(this.txtDanJuHao.Text.Trim().Substring(0, 4), out billYear) || billYear < 1970 || billYear > 2300)
                {
                    MessageBox.Show(this, "单据号前4位必须为正确年份！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtDanJuHao.SelectAll();
                    this.txtDanJuHao.Focus();
                    return;
                }
            }

            //单据号不能重复
            if (!string.IsNullOrEmpty(exchangeFacade.CheckByChangeNo(this.txtDanJuHao.Text.Trim())) && exchangeFacade.CheckByChangeNo(this.txtDanJuHao.Text.Trim()) != sExchangeSN)
            {
                MessageBox.Show(this, "此单据号已经存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtDanJuHao.SelectAll();
                this.txtDanJuHao.Focus();
                return;
            }
            #endregion

            #region 电子发票数据验证
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()))
            {
                // Lengths here come from DataVerify.GetStringLength rather than string.Length. The
                // code must measure 8, the number 10 and the check code 6.
                if (DataVerify.GetStringLength(this.txtElectronicInvoice_CODE.Text.Trim()) != 8)
                {
                    MessageBox.Show(this, "电子发票代码必须是8位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtElectronicInvoice_CODE.Focus();
                    return;
                }
            }

            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()))
            {
                if (DataVerify.GetStringLength(this.txtElectronicInvoice_NO.Text.Trim()) != 10)
                {
                    MessageBox.Show(this, "电子发票号码必须是10位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtElectronicInvoice_NO.Focus();
                    return;
                }
            }

            if (!string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()))
            {
                if (DataVerify.GetStringLength(this.txtElectronicInfo_Check.Text.Trim()) != 6)
                {
                    MessageBox.Show(this, "电子发票校验码必须是6位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtElectronicInfo_Check.Focus();
                    return;
                }
            }

            // This test reads the untrimmed Text and compares it with today's date at midnight.
            // Today's date passes and any later date fails.
            if (!string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text))
            {
                if (Convert.ToDateTime(txtElectronicInfo_Date.Text) > DateTime.Now.Date)
                {
                    MessageBox.Show(this, "开票日期不能大于当前日期", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtElectronicInfo_Date);
                    return;
                }
            }

            // All five e-invoice fields must be filled or all left empty. The outer test catches
            // any empty field and the inner one any filled field, so, for example, code and number
            // without a check code are rejected.
            if (string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
            {
                if ((!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim())) ||
                    (!string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim())) ||
                    (!string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim())) ||
                    (!string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim())) ||
                    (!string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim())))
                {
                    MessageBox.Show(this, "电子发票代码，电子发票号码,电子发票校验码、开票日期和电子发票金额五项同时为空或者同时不为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtElectronicInvoice_CODE);
                    return;
                }
            }

            // The invoice code, number and sExchangeSN go to IsElectronicInvoice. A true result
            // blocks saving, and UseOpecator supplies the operator named in the prompt.
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) && !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()))
            {
                string UseOpecator = string.Empty;
                //电子发票号不能重复
                if (exchangeFacade.IsElectronicInvoice(this.txtElectronicInvoice_CODE.Text.Trim(), this.txtElectronicInvoice_NO.Text.Trim(), sExchangeSN, out UseOpecator))
                {
                    MessageBox.Show(this, string.Format("该电子发票号已经采集，被{0}人员使用！", UseOpecator), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(txtElectronicInvoice_CODE);
                    return;
                }
            }
            #endregion

            //电子发票金额
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim())
                && Convert.ToDecimal(this.txtElectronicInvoice_FEE.Value) <= 0)
            {
                MessageBox.Show(this, "电子发票金额必须大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtElectronicInvoice_NO.Focus();
                return;
            }
            //电子发票金额必须小于等于费用合计金额
            if (this.txtElectronicInvoice_FEE.Value.ToString() != "" 
                && Convert.ToDecimal(this.txtElectronicInvoice_FEE.Value) > Convert.ToDecimal(this.txtHeJi.Value))
            {
                MessageBox.Show(this, "电子发票金额应该小于等于费用合计金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtElectronicInvoice_FEE);
                return;
            }

            //检查费用明细各项总和，与合计值一致否
            summary = CalcSumOfItems();
            bool ret1 = DataVerify.IsEqual(summary, Convert.ToDouble(this.txtHeJi.Value));
            if (!ret1)
            {
                MessageBox.Show(this, "费用明细金额之和与合计值不等，请检查录入值是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtHeJi.SelectAll();
                this.txtHeJi.Focus();
                return;
            }
            #endregion


            string sErrMsg;

            try
            {

                sErrMsg = "";
                //写入变更摘要表
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");

                ExchangeInfo exchange = new ExchangeInfo();
                exchange.setNewRow();
                // The header carries sExchangeSN, the same serial the duplicate checks above
                // compare against, together with sPsnSN from the lookup or registration.
                exchange.setSN(sExchangeSN);
                exchange.setDECLARE_CORP(this.cboCorpName.SelectedValue.ToString());
                exchange.setPSNSN(sPsnSN);
                exchange.setMEDICAL_TYPE(_medicaltype);
                exchange.setAREA_FLAG(this.cboLocalOrOtherCities.SelectedValue.ToString());
                // When no other-cities type is selected, "0" is written so the column is never
                // left unset.
                if (this.cboOtherCitiesType.SelectedIndex >= 0)
                {
                    exchange.setOTHER_CITY_TYPE(this.cboOtherCitiesType.SelectedValue.ToString());
                }
                else
                {
                    exchange.setOTHER_CITY_TYPE("0");
                }
                exchange.setMEDI_ORG(this.cboHospital.SelectedValue.ToString());
                exchange.setDIAG_INH_NO(this.txtZhuYuanHao.Text.Trim());
                exchange.setCHARGE_NO(this.txtDanJuHao.Text.Trim());
                exchange.setElectronicInvoice_CODE(this.txtElectronicInvoice_CODE.Text.Trim());
                exchange.setElectronicInvoice_NO(this.txtElectronicInvoice_NO.Text.Trim());
                exchange.setElectronicInvoice_FEE(this.txtElectronicInvoice_FEE.Text.Trim());
                exchange.setElectronicInvoice_CHECK(this.txtElectronicInfo_Check.Text.Trim());
                // Hyphens are removed from the date texts before storing. A hyphen-separated date
                // is therefore saved as the same digits with no separators, and an empty invoice
                // date stays empty.
                exchange.setELECTRONICINVOICE_DATE(this.txtElectronicInfo_Date.Text.Trim().Replace("-", ""));
                exchange.setINH_TYPE(this.cboInhType.SelectedValue.ToString());
                exchange.setINH_MODE(this.cboInhMode.SelectedValue.ToString());
                exchange.setSTART_DATE(this.txtRuYuanRiQi.Text.Trim().Replace("-", ""));
                exchange.setEND_DATE(this.txtChuYuanRiQi.Text.Trim().Replace("-", ""));
                exchange.setFEE_DATE(this.txtJieZhangRiQi.Text.Trim().Replace("-", ""));
                // Each save records one bill. The amount is taken from the total box's Text.
                exchange.setBILL_COUNT("1");
                exchange.setFEE_AMNT(this.txtHeJi.Text);
                exchange.setOPERATOR(OperatorInfo.OperatorId);
                exchange.setDataSource("0");//数据来源 0--手工采集
                exchange.addNewRow();
                DataSet ds = new DataSet();
                // An invariant locale keeps the DataSet's culture-dependent formatting independent
                // of the workstation settings.
                ds.Locale = System.Globalization.CultureInfo.InvariantCulture;
                ds.Tables.Add(exchange.getDataTable());

                //写入变更明细表
                ExchangeDetailInfo exchangedetail = new ExchangeDetailInfo();

                // Only tagged numeric boxes with a non-null value above zero produce detail rows,
                // with the Tag as the item code. Zero or empty items are skipped, yet the detail
                // table is still added as the second table after the header.
                foreach (Control ctrl in grpInput.Controls)
                {
                    C1NumericEdit numberBox = ctrl as C1NumericEdit;
                    if (numberBox != null && numberBox.Tag != null && !numberBox.ValueIsDbNull && Convert.ToDouble(numberBox.Value) > 0)
                    {
                        exchangedetail.setNewRow();
                        exchangedetail.setITEM(Convert.ToString(numberBox.Tag));
                        exchangedetail.setAMNT(Convert.ToDecimal(numberBox.Value));
                        exchangedetail.addNewRow();
                    }
                }
                ds.Tables.Add(exchangedetail.getDataTable());

                // Facade errors come back through sErrMsg rather than as an exception. A non-empty
                // string is shown as an error, and an empty one means success.
                exchangeFacade.AddOrUpdateExchangeInfo(ds, out sErrMsg);

                if (sErrMsg != "")
                {
                    MessageBox.Show(this, sErrMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, "数据保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The list is re-queried after either message, then the grid is re-enabled and the
                // hospital-name box disabled.
                btnQuery_Click(sender, e);
                grdExchangeInfo.Enabled = true;
                txtOutHospName.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                waitWindow.Hide();
			}
		}

        /// <summary>
        /// Enables or disables together the three person fields that the save handler requires only
        /// for an unknown ID number.
        /// </summary>
        private void SetEnable(bool flag)
        {
            txtName.Enabled = flag;
            cboMEDPSNTYPE.Enabled = flag;
            cboCorpName.Enabled = flag;
        }

        /// <summary>
        /// Adds the Text of every tagged numeric box, zeros included, which is the same set of
        /// boxes whose positive values become detail rows. For example, boxes holding 100, 20.5 and
        /// 0 give 120.5, and that sum must match the total for the save to proceed.
        /// </summary>
        private double CalcSumOfItems()
        {
            double sum = 0;

            foreach (Control ctrl in grpInput.Controls)
            {
                C1NumericEdit edit = ctrl as C1NumericEdit;
                if (edit != null && edit.Tag != null)
                {
                    sum = sum + Convert.ToDouble(edit.Text);
                }
            }

            return sum;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Inputs are enabled before they are cleared. Then editing is disabled and saving enabled,
        /// so the next click on save stores a fresh entry.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            ChangeInputStatus(true);
            ClearExchangeInfoData();
            btnEdit.Enabled = false;
            btnSave.Enabled = true;
            chkShowAllHosp.Checked = false;

            // A new entry defaults the area flag to value 1.
            cboLocalOrOtherCities.SelectedValue = 1;
        }

    }
}
