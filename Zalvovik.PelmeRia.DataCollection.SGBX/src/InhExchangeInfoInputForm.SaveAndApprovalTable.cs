/*
 * Validates and saves one inpatient settlement record entered on the form, generates manual
 * reimbursement approval tables from the records listed in the grid, and keeps the other-city type
 * combo in step with the local/other-city flag. The save handler runs a fixed chain of checks. On
 * the first failure it shows a message, moves focus to the offending control and returns. When
 * every check passes, it copies the form values into an ExchangeInfo, adds one detail entry per
 * filled amount box and hands the result to exchangeFacade. After a successful save, the button
 * states are reset and the grid is re-queried. The approval-table handler works from that grid
 * and, once the user confirms, stores the generated table and can print it.
 */
using System;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 住院交易信息录入功能窗体
    /// </summary>
    public partial class InhExchangeInfoInputForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 保存住院交易信息
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Checks run in screen order and stop at the first failure. sPsnSN is tested by its
            // Length, so it must not be null, and an empty value means no person has been picked.
            // Focus returns to the ID card box so the person can be searched again.
            if (this.sPsnSN.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "请选择人员！", "提示", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtIDCard);
                return;
            }

            // A SelectedIndex of -1 means no hospital is chosen. When the record is built,
            // SelectedValue is read without a null test, which relies on this check having passed.
            if (this.cboHospital.SelectedIndex < 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "请选择定点医疗机构！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                cboHospital.Focus();
                return;
            }
            // The outside hospital name is optional. Only a non-blank trimmed value is measured,
            // and a result of 1 from StringLengthVerify with limit 100 is treated as too long.
            if (!string.IsNullOrEmpty(this.txtOutHospName.Text.Trim()))
            {
                if (Zalvovik.PelmeRia.DataCollection.Common.DataVerify.StringLengthVerify(this.txtOutHospName.Text.Trim(), 100) == 1)
                {
                    System.Windows.Forms.MessageBox.Show(this, "外埠医院名称不能大于50个汉字！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    this.txtOutHospName.Focus();
                    return;
                }
            }
            if (string.IsNullOrEmpty(this.txtZhuYuanHao.Value.ToString()))
            {
                System.Windows.Forms.MessageBox.Show(this, "请录入住院号！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                txtZhuYuanHao.Focus();
                return;
            }
            // All three dates must be present before the ordering checks below, because those
            // checks parse each box's Text.
            if (this.txtRuYuanRiQi.ValueIsDbNull)
            {
                System.Windows.Forms.MessageBox.Show(this, "请录入入院日期！", "提示", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtRuYuanRiQi);
                return;
            }
            if (this.txtChuYuanRiQi.ValueIsDbNull)
            {
                System.Windows.Forms.MessageBox.Show(this, "请录入出院日期！", "提示", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtChuYuanRiQi);
                return;
            }
            if (this.txtJieZhangRiQi.ValueIsDbNull)
            {
                System.Windows.Forms.MessageBox.Show(this, "请录入结账日期！", "提示", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtJieZhangRiQi);
                return;
            }

            // The ordering checks compare the integers returned by DataConvert.ToDigitalDate, so
            // they depend on that conversion keeping calendar order. The tests are strict
            // comparisons: admission and discharge on the same day passes, and so does settlement
            // on the discharge day.
            int iRiQi = DataConvert.ToDigitalDate(txtRuYuanRiQi.Text);
            int cRiQi = DataConvert.ToDigitalDate(txtChuYuanRiQi.Text);
            int jRiQi = DataConvert.ToDigitalDate(txtJieZhangRiQi.Text);
            if (cRiQi < iRiQi) //cRiQi小于iRiQi
            {
                System.Windows.Forms.MessageBox.Show(this, "入院日期不能大于出院日期", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtRuYuanRiQi);
                return;
            }
            if (jRiQi < cRiQi)//如果结账日期小于出院日期
            {
                System.Windows.Forms.MessageBox.Show(this, "结帐日期不能小于出院日期", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtJieZhangRiQi);
                return;
            }
            // The settlement date is compared with today's date at midnight. A settlement date of
            // today is accepted, and tomorrow's date is refused.
            if (Convert.ToDateTime(txtJieZhangRiQi.Text) > System.DateTime.Now.Date)
            {
                System.Windows.Forms.MessageBox.Show(this, "结帐日期不能大于当前日期", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                ControlCommon.SelectAllText(txtJieZhangRiQi);
                return;
            }
            if (this.cboInhType.SelectedIndex < 0)
            {
                System.Windows.Forms.MessageBox.Show("请选择入院类型！", "提示", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                cboInhType.Focus();
                return;
            }
            if (this.cboInhMode.SelectedIndex < 0)
            {
                System.Windows.Forms.MessageBox.Show("请选择入院方式！", "提示", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
                cboInhMode.Focus();
                return;
            }
            if (this.cboLocalOrOtherCities.SelectedIndex < 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "请选择本外埠标识！", "提示", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
                cboLocalOrOtherCities.Focus();
                return;
            }
            // When the flag's value is "2", an other-city type is required. With any other value
            // the type may stay unselected and is then saved as an empty string.
            if (this.cboLocalOrOtherCities.SelectedValue.ToString().Equals("2"))
            {
                if (this.cboOtherCitiesType.SelectedIndex < 0)
                {
                    System.Windows.Forms.MessageBox.Show(this, "请选择外埠类别！", "提示", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                    cboOtherCitiesType.Focus();
                    return;
                }
            }
            // A blank total, or a total of zero or less, is refused here. This means the
            // detail-sum comparison below always works on a positive total.
            if (this.txtHeJi.ValueIsDbNull || Convert.ToDecimal(this.txtHeJi.Value) <= 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "费用总金额必须大于零，请录入费用金额！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtHeJi);
                return;
            }

            //计算录入的费用明细值之和  
            this.summary = CalcSumOfItems();
            // decimal.Equals compares numeric value, not scale, so a detail sum of 100.00 matches
            // a total of 100. Any difference, even 0.01, blocks the save.
            bool bShouldSave = this.summary.Equals(Convert.ToDecimal(this.txtHeJi.Value)); //判断明细值之和是否与合计值相等
            if (!bShouldSave)
            {
                System.Windows.Forms.MessageBox.Show(this, "费用明细金额之和与合计值不等，请检查录入值是否正确！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtHeJi);
                return;
            }
            // The document number and the electronic invoice data exclude each other. If a
            // document number is entered, it must not already exist according to IsDanJuHaoExists
            // (which also receives sExchangeSN), and all five invoice boxes must be blank. If no
            // document number is entered, at least one invoice box must be filled.
            if (!string.IsNullOrEmpty(this.txtDanJuHao.Text))
            {
                if (this.exchangeFacade.IsDanJuHaoExists(this.txtDanJuHao.Text.Trim(), this.sExchangeSN))
                {
                    System.Windows.Forms.MessageBox.Show(this, "该单据号已经存在", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtDanJuHao);
                    return;
                }
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                    !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                    !string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) ||
                    !string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                    !string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show(this, "单据号和电子发票信息二选一录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtDanJuHao);
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) &&
                   string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) &&
                   string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) &&
                   string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) &&
                   string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show(this, "单据号和电子发票信息必须二选一录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtDanJuHao);
                    return;
                }
            }
            // Length checks use DataVerify.GetStringLength on the trimmed text and apply only to
            // boxes that are filled. The code must be 8 long, the number 10 and the check code 6,
            // so a 9-character invoice number is refused.
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()))
            {
                if (DataVerify.GetStringLength(this.txtElectronicInvoice_CODE.Text.Trim()) != 8)
                {
                    System.Windows.Forms.MessageBox.Show(this, "电子发票代码必须是8位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtElectronicInvoice_CODE.Focus();
                    return;
                }
            }
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()))
            {
                if (DataVerify.GetStringLength(this.txtElectronicInvoice_NO.Text.Trim()) != 10)
                {
                    System.Windows.Forms.MessageBox.Show(this, "电子发票号码必须是10位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtElectronicInvoice_NO.Focus();
                    return;
                }
            }
            if (!string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()))
            {
                if (DataVerify.GetStringLength(this.txtElectronicInfo_Check.Text.Trim()) != 6)
                {
                    System.Windows.Forms.MessageBox.Show(this, "电子发票校验码必须是6位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtElectronicInfo_Check.Focus();
                    return;
                }
            }
            // The invoice date is tested through ValueIsDbNull here, but through its Text in the
            // all-or-none check below.
            if (!this.txtElectronicInfo_Date.ValueIsDbNull)
            {
                if (Convert.ToDateTime(this.txtElectronicInfo_Date.Text) > System.DateTime.Now.Date)
                {
                    System.Windows.Forms.MessageBox.Show(this, "开票日期不能大于当前日期", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtElectronicInfo_Date);
                    return;
                }
            }
            // All five invoice fields must be filled together or left blank together. The outer
            // test finds at least one blank field, and the inner test finds at least one filled
            // field. Because the branch above already demands some invoice data when there is no
            // document number, this check makes all five fields mandatory in that case.
            if (string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
            {
                if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) ||
                !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()) ||
                !string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) ||
                !string.IsNullOrEmpty(this.txtElectronicInfo_Check.Text.Trim()) ||
                !string.IsNullOrEmpty(this.txtElectronicInfo_Date.Text.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show(this, "电子发票代码，电子发票号码,电子发票校验码、开票日期和电子发票金额五项同时为空或者同时不为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtElectronicInvoice_CODE);
                    return;
                }
            }
            // Only a filled invoice amount is tested here, and an amount of zero or less is
            // refused.
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Text.Trim()) && Convert.ToDecimal(this.txtElectronicInvoice_FEE.Value) <= 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "电子发票金额必须大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtElectronicInvoice_NO.Focus();
                return;
            }

            // The invoice amount may not exceed the fee total. For example, with a total of 500,
            // an amount of 500 passes and 500.01 is refused.
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Value.ToString()) && Convert.ToDecimal(this.txtElectronicInvoice_FEE.Value) > Convert.ToDecimal(this.txtHeJi.Value))
            {
                System.Windows.Forms.MessageBox.Show(this, "电子发票金额应该小于等于费用合计金额！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtElectronicInvoice_FEE);
                return;
            }
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_CODE.Text.Trim()) &&
                    !string.IsNullOrEmpty(this.txtElectronicInvoice_NO.Text.Trim()))
            {
                string useName = string.Empty;
                // The lookup excludes the current exchange SN, so re-saving an edited record does
                // not report its own invoice. useName is filled through out so the message can show who
                // already used the invoice.
                if (this.exchangeFacade.IsELECTRONICINVOICE(this.txtElectronicInvoice_CODE.Text.Trim(), this.txtElectronicInvoice_NO.Text.Trim(), this.sExchangeSN, out useName))
                {
                    System.Windows.Forms.MessageBox.Show(this, string.Format("该电子发票号已经采集，被{0}人员使用！", useName), "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    ControlCommon.SelectAllText(this.txtElectronicInvoice_CODE);
                    return;
                }
            }
            if (!string.IsNullOrEmpty(this.txtElectronicInvoice_FEE.Value.ToString()) && Convert.ToDecimal(this.txtElectronicInvoice_FEE.Value) > Convert.ToDecimal(this.txtHeJi.Value))
            {
                System.Windows.Forms.MessageBox.Show(this, "电子发票金额应该小于等于费用合计金额！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                ControlCommon.SelectAllText(this.txtElectronicInvoice_FEE);
                return;
            }
            // The wait window and cursor are also reset in finally, so they are restored after the
            // error message if building or saving the record throws.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在保存数据......");
                // The record's SN, unit and person come from the form's current selection fields
                // rather than from the input boxes.
                ExchangeInfo exInfo = new ExchangeInfo();
                exInfo.SN = this.sExchangeSN;        //交易SN
                exInfo.DeclareCorp = this.sCorpSN;   //申报单位编号
                exInfo.PsnSN = this.sPsnSN;          //人员编号
                exInfo.MedicalType = this.MedicalType;  //当前医疗类型

                exInfo.AreaFlag = this.cboLocalOrOtherCities.SelectedValue.ToString(); //本外埠标识
                if (cboOtherCitiesType.SelectedIndex >= 0)
                {
                    exInfo.OtherCityType = this.cboOtherCitiesType.SelectedValue.ToString(); //外埠类别
                }
                else
                {
                    exInfo.OtherCityType = "";
                }
                exInfo.MediOrg = this.cboHospital.SelectedValue.ToString(); //定点医疗机构

                exInfo.Outhosp_name = this.txtOutHospName.Text.Trim(); //外埠医院名称
                exInfo.DiagInhNo = this.txtZhuYuanHao.Text.Trim();   //诊疗号（住院号）
                exInfo.ChargNo = this.txtDanJuHao.Text.Trim();    //单据号
                exInfo.ELECTRONICINVOICE_CODE = this.txtElectronicInvoice_CODE.Text.Trim(); //发票代码 
                // Dates are stored as the string form of DataConvert.ToDigitalDate's result. The
                // invoice date goes through the same conversion even when its box is blank, as it
                // is when a document number is used instead.
                exInfo.ELECTRONICINVOICE_DATE = DataConvert.ToDigitalDate(this.txtElectronicInfo_Date.Text).ToString(); //开票日期
                exInfo.ELECTRONICINVOICE_NO = this.txtElectronicInvoice_NO.Text.Trim(); //发票号
                exInfo.ELECTRONICINVOICE_FEE = this.txtElectronicInvoice_FEE.Text.Trim(); //发票金额
                exInfo.ELECTRONICINVOICE_CHECK = this.txtElectronicInfo_Check.Text.Trim(); //校验码

                exInfo.InhType = cboInhType.SelectedValue.ToString();   //入院类型
                exInfo.InhMode = this.cboInhMode.SelectedValue.ToString();     //入院方式 
                exInfo.StartDate = DataConvert.ToDigitalDate(txtRuYuanRiQi.Text).ToString();  //入院日期
                exInfo.EndDate = DataConvert.ToDigitalDate(txtChuYuanRiQi.Text).ToString();   //出院日期
                exInfo.FeeDate = DataConvert.ToDigitalDate(txtJieZhangRiQi.Text).ToString();   //结算日期
                // BillCount and DataSource are fixed values for every record saved from this form.
                exInfo.BillCount = "1";   //审核通过表数
                exInfo.FeeAmnt = this.txtHeJi.Text.Trim();    //费用总额
                exInfo.Operator = OperatorInfo.OperatorId;  //操作员 
                exInfo.DataSource = "0"; //数据来源 = 现场


                // Only direct children of grpInput that are C1NumericEdit boxes with a Tag become
                // detail rows. The Tag becomes the item key and the value becomes the amount, and
                // boxes that are blank or hold zero or less are skipped. A fresh
                // ExchangeDetailInfo is created after each Add, so the list entries are distinct
                // objects.
                ExchangeDetailInfo exDetail = new ExchangeDetailInfo();
                foreach (System.Windows.Forms.Control ctl in this.grpInput.Controls)
                {
                    C1.Win.C1Input.C1NumericEdit txt = ctl as C1.Win.C1Input.C1NumericEdit;
                    if (txt != null && txt.Tag != null)
                    {
                        if ((!txt.ValueIsDbNull) && Convert.ToDecimal(txt.Value) > 0)
                        {
                            exDetail.SN = this.sExchangeSN;          //交易SN   
                            exDetail.Item = Convert.ToString(txt.Tag); //明细项目标识
                            exDetail.Sum = Convert.ToString(txt.Value);    //金额
                            exInfo.ExchangeDetailInfoList.Add(exDetail);
                            exDetail = new ExchangeDetailInfo();
                        }
                    }
                }
                // If this call throws, the statements below are skipped and only the error text is
                // shown. The form therefore keeps its editing state, and the user can correct the
                // input and save again.
                this.exchangeFacade.AddOrUpdateExchangeInfo(exInfo, null);  //保存并上传数据              
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "交易信息保存成功！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                // Restoring the default captions, setting Tag 1 and resetting opStatus to opNone
                // return the form to browse mode, with Save disabled.
                this.btnNew.Text = "新增[&N]";
                this.btnNew.Tag = 1;
                this.btnEdit.Text = "编辑[&E]";
                this.btnEdit.Tag = 1;
                this.opStatus = enumOpStatus.opNone;//重置操作状态
                this.btnClear.Enabled = true;
                this.btnQuery.Enabled = true;
                this.btnNew.Enabled = true; ;
                this.btnDel.Enabled = true;
                this.btnEdit.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnGenAppTab.Enabled = true;
                this.grdExchangeInfo.Enabled = true;
                this.chkShowAllHosp.Checked = true;
                // The grid is reloaded for the same unit, person and medical type so the saved
                // record appears, and the input controls are then locked.
                QueryAndDisplayExchangeInfo(this.sCorpSN, this.sPsnSN, this.MedicalType);
                ChangeInputStatus(false);
                btnNew.Focus();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 生成手工报销审核表
        /// </summary>
        private void btnGenAppTab_Click(object sender, System.EventArgs e)
        {
            // Rows.Fixed counts the header rows, so equal counts mean the grid lists no exchange
            // records.
            if (grdExchangeInfo.Rows.Count == grdExchangeInfo.Rows.Fixed)
            {
                System.Windows.Forms.MessageBox.Show(this, "没有要生成手工报销审核表的数据！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            // The prompt warns that records can no longer be changed once an approval table
            // exists. Answering No leaves everything unchanged.
            if (System.Windows.Forms.MessageBox.Show(this, "生成审核表后的单据信息将不能再修改，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            string strMsg = "";
            // The table starts empty from CreateHandcraftApproveDataTable and is filled by
            // MakeApproveNoGroup through ref. A non-empty strXml is treated as error text: it is
            // shown as it is and stops the process before anything is confirmed or stored.
            System.Data.DataTable dataTable = new Zalvovik.PelmeRia.DataCollection.Common.Data.HandcraftDataTableInfo().CreateHandcraftApproveDataTable();

            string strXml = string.Empty;
            //生成手工报销审核表
            exchangeFacade.MakeApproveNoGroup(AppVersionInfo.App_info, OperatorInfo.CorpSn, this.sPsnSN, this.sCorpSN, this.MedicalType, Convert.ToInt32(Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange.HandCraftDataSource.Input).ToString(), ref dataTable, out strXml);
            if (!string.IsNullOrEmpty(strXml))
            {
                MessageBox.Show(strXml);
                return;
            }
            //弹出确认审核表窗体
            ConfirmApproveTableForm approveForm = new ConfirmApproveTableForm();
            // The same HandCraftDataSource.Input value, converted to a string, is used for
            // generation, confirmation and saving, so all three calls must stay consistent.
            approveForm.DataSource = Convert.ToInt32(Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange.HandCraftDataSource.Input).ToString(); //数据来源
            approveForm.MedType = this.MedicalType;   //医疗类型
            approveForm.ApproveTable = dataTable;    //刚生成的手工报销审核表
            // AddApprove runs only when the confirmation form returns OK. Any other result leaves
            // the generated table unstored and skips the grid refresh.
            if (approveForm.ShowDialog() == DialogResult.OK)
            {
                this.exchangeFacade.AddApprove(OperatorInfo.OperatorId, dataTable, Convert.ToInt32(Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange.HandCraftDataSource.Input).ToString());   //增加审核表
                if (!string.IsNullOrEmpty(strMsg))
                {
                    System.Windows.Forms.MessageBox.Show(this, strMsg, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // The count in the message is the number of rows in dataTable, and the message
                    // presents each row as one approval table.
                    if (System.Windows.Forms.MessageBox.Show(this, "手工报销审核表生成完毕! 共生成了" + dataTable.Rows.Count + "张审核表，是否打印？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.waitWindow.Show("正在准备打印数据，请稍候......");
                        PrintCommonForm form_print = new PrintCommonForm();
                        // The print template is loaded from the Template folder under the
                        // application start-up path, and the same DataTable is bound as the report
                        // recordset. The print form opens modeless, so the grid refresh below runs
                        // without waiting for it.
                        string templatePath = Application.StartupPath + @"\Template\HAND_APPROVE_TABLE.xml";
                        form_print.Report.Load(templatePath, "HAND_APPROVE_TABLE");
                        form_print.Report.DataSource.Recordset = dataTable;
                        form_print.PrintPreview.Document = form_print.Report.Document;
                        waitWindow.Hide();
                        form_print.Show();
                        form_print.Activate();
                    }
                    // The grid is refreshed whether or not the user printed, so it shows the
                    // records as they stand after the approval table was stored.
                    this.QueryAndDisplayExchangeInfo(this.sCorpSN, this.sPsnSN, this.MedicalType);//显示交易信息
                }
            }
        }
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// No selection, or the value "1", clears and disables the other-city type combo. Any other
        /// value enables the type combo only if the flag combo itself is enabled, and preselects
        /// the type whose value is "1".
        /// </summary>
        private void cboLocalOrOtherCities_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (this.cboLocalOrOtherCities.SelectedValue == null || this.cboLocalOrOtherCities.SelectedValue.ToString() == "1")
            {
                ControlCommon.ClearCombo(this.cboOtherCitiesType);
                this.cboOtherCitiesType.Enabled = false;
                return;
            }
            this.cboOtherCitiesType.Enabled = this.cboLocalOrOtherCities.Enabled;
            this.cboOtherCitiesType.SelectedValue = "1";
        }

    }
}
