/*
 * Drives the query, entry and approval steps of a WinForms manual reimbursement form.
 * cmdQuery_Click checks the ID number and loads the person through exchangeFacade. It then rejects
 * people by insurance state or medical type, builds a hospital filter, enables the edit buttons
 * and refreshes the bill list. It stores sCorpSN and sPsnSN, which cmdGenApproveTab_Click later
 * passes to the server to build approval rows, confirm them, save them, optionally print them and
 * refresh the list. FillExchangeDetailInfo and FillPerPayInfo turn input controls and the
 * grdPerPay grid into data, CheckYSFWF checks amount/count pairs against dicFeeAmntLimit, and the
 * key handler moves focus between fields.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;

using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;

namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 普通门（急）诊手工报销单
    /// </summary>
    public partial class DiagExchangeInfoInputForm : Form
    {
        #region 页面控件事件

#region 仅检查"预收费医用耗材"
/// <summary>
        /// 检查材料余额是否正确，3206材料合计金额余额自付符合要求
        /// </summary>
        /// <returns>bool</returns>
        private bool CheckYSFWF()
        {
            // Any exception raised while finding controls or comparing values is shown in an alert
            // and counts as a failed check.
            try
            {
                // Each dictionary key is matched against the Tag of the item's controls, and its
                // value is the per-unit amount that the amount is compared with.
                foreach (var item in dicFeeAmntLimit)
                {
                    // Controls.Cast yields only direct children, so only controls placed directly
                    // on tabPageOtherDetail or panelYSFWF are searched; the list is rebuilt for
                    // every item.
                    List<Control> listCon = tabPageOtherDetail.Controls.Cast<Control>().ToList();
                    listCon.AddRange(this.panelYSFWF.Controls.Cast<Control>().ToList());
                    // A control matches when its upper-cased name contains the pattern and its Tag
                    // equals the key; a null Tag compares as an empty string. The `as` cast yields
                    // null for a control of another type.
                    C1NumericEdit txtItem = listCon.Where(p => p.Name.ToUpper().Contains("TXTITEMSUM") && item.Key == (p.Tag ?? string.Empty).ToString()).FirstOrDefault() as C1NumericEdit;
                    C1NumericEdit txtCount = listCon.Where(p => p.Name.ToUpper().Contains("TXTITEMCOUNT") && item.Key == (p.Tag ?? string.Empty).ToString()).FirstOrDefault() as C1NumericEdit;
                    Label labelItem = listCon.Where(p => p.Name.ToUpper().Contains("LBLITEM") && item.Key == (p.Tag ?? string.Empty).ToString()).FirstOrDefault() as Label;
                    // A value of zero is treated as not entered, so the limit check runs only when
                    // both amount and count are nonzero.
                    if (DataConvert.ConvertObjectToDecimalDefaultZero(txtItem.Value) != 0 && DataConvert.ConvertObjectToDecimalDefaultZero(txtCount.Value) != 0)//如果金额和数量均已填写
                    {
                        // Key "9911" has an upper bound and every other key has a lower bound.
                        // With a per-unit value of 100 and a count of 2, "9911" rejects 200 and
                        // accepts 199.99, while other keys reject 199 and accept 200.
                        if (item.Key == "9911")
                        {
                            if (DataConvert.ConvertObjectToDecimalDefaultZero(txtItem.Value) >= DataConvert.ConvertObjectToDecimalDefaultZero(txtCount.Value) * item.Value)
                            {
                                ControlCommon.Alert(string.Format("{0}金额必须小于数量*{1}！", labelItem.Text, item.Value), txtItem);
                                return false;
                            }
                        }
                        else
                        {
                            if (DataConvert.ConvertObjectToDecimalDefaultZero(txtItem.Value) < DataConvert.ConvertObjectToDecimalDefaultZero(txtCount.Value) * item.Value)
                            {
                                ControlCommon.Alert(string.Format("{0}金额必须必须大于等于数量*{1}！", labelItem.Text, item.Value), txtItem);
                                return false;
                            }
                        }
                    }
                    else if (DataConvert.ConvertObjectToDecimalDefaultZero(txtItem.Value) != 0 || DataConvert.ConvertObjectToDecimalDefaultZero(txtCount.Value) != 0)//金额和数量不是同时为空，提示填写
                    {
                        // Reached when exactly one of amount and count is nonzero, so the pair
                        // must be filled together.
                        ControlCommon.Alert(string.Format("{0}{1}必须同时录入！", labelItem.Text, "金额和数量"), txtItem);
                        return false;
                    }
                }
                // Also returned when dicFeeAmntLimit is empty.
                return true;
            }
            catch (Exception ee)
            {
                ControlCommon.Alert(ee.Message, null);
                return false;
            }
        }
#endregion
        /// <summary>
        /// 将页面控件的值写入手工报销单据对象（ExchangeInfo）
        /// </summary>
        /// <param name="exchangInfo">手工报销单据对象（ExchangeInfo）</param>
        /// <param name="container">控件容器</param>
        private void FillExchangeDetailInfo(ref ExchangeInfo exchangInfo, Control container)
        {
            // Recurses into every child that is not a C1NumericEdit, so numeric editors nested at
            // any depth are collected.
            foreach (Control ctl in container.Controls)
            {
                if (ctl is C1.Win.C1Input.C1NumericEdit)
                {
                    C1NumericEdit txt = (C1NumericEdit)ctl;

                    // Count and per-pay editors are not items themselves; a count is read through
                    // its paired sum editor below.
                    if (txt.Name.Equals("txtSummary") || txt.Name.StartsWith("txtItemCount") || txt.Name.EndsWith("PerPay")) continue;

                    // Only non-null values greater than zero produce a detail row, so zero or
                    // negative amounts are dropped.
                    if (!txt.ValueIsDbNull && Convert.ToDecimal(txt.Value) > 0)
                    {
                        ExchangeDetailInfo exchangeDetailInfo = new ExchangeDetailInfo();
                        exchangeDetailInfo.SN = sExchangeSN;
                        exchangeDetailInfo.Item = Convert.ToString(txt.Tag);
                        exchangeDetailInfo.Sum = Convert.ToString(txt.Value);
                        // Default count used when no paired count editor is found.
                        exchangeDetailInfo.COUNT = 1;

                        // The paired editor is found by name: "txtItemSum3" becomes
                        // "txtItemCount3", searched recursively under grpInput.
                        Control[] temp = grpInput.Controls.Find(txt.Name.Replace("txtItemSum", "txtItemCount"), true);

                        if (temp.Length > 0)
                        {
                            C1NumericEdit numCount = (C1NumericEdit)temp[0];
                            exchangeDetailInfo.COUNT = Convert.ToInt32(numCount.Value);
                        }

                        // Rows are appended; nothing here clears ExchangeDetailInfoList first.
                        exchangInfo.ExchangeDetailInfoList.Add(exchangeDetailInfo);
                    }
                }
                else
                {
                    FillExchangeDetailInfo(ref exchangInfo, ctl);
                }
            }
        }

        /// <summary>
        /// 生成自负比例对应的预支付明细表
        /// </summary>
        /// <returns>自负比例对应的预支付明细表</returns>
        private DataTable FillPerPayInfo()
        {
            using (DataTable dtPerpay = new DataTable("PerPay"))
            {
                DataColumn dcFeeCode = new DataColumn("TRANS_FEECODE", typeof(string));
                dtPerpay.Columns.Add(dcFeeCode);

                DataColumn dcFeeAmnt = new DataColumn("TRANS_FEEAMNT", typeof(decimal));
                dtPerpay.Columns.Add(dcFeeAmnt);

                DataColumn dcFeePerPayAmnt = new DataColumn("TRANS_PERPAYAMNT", typeof(decimal));
                dtPerpay.Columns.Add(dcFeePerPayAmnt);

                // Starts at Rows.Fixed to skip header rows, then copies the three named columns of
                // each data row unchanged.
                for (int i = this.grdPerPay.Rows.Fixed; i < this.grdPerPay.Rows.Count; i++)
                {
                    DataRow dtPerpayRow = dtPerpay.NewRow();
                    dtPerpayRow["TRANS_FEECODE"] = this.grdPerPay[i, "TRANS_FEECODE"];
                    dtPerpayRow["TRANS_FEEAMNT"] = this.grdPerPay[i, "TRANS_FEEAMNT"];
                    dtPerpayRow["TRANS_PERPAYAMNT"] = this.grdPerPay[i, "TRANS_PERPAYAMNT"];
                    dtPerpay.Rows.Add(dtPerpayRow);
                }

                return dtPerpay;
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender">触发此事件的控件对象</param>
        /// <param name="e">事件参数</param>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender">触发此事件的控件对象</param>
        /// <param name="e">事件参数</param>
        private void cmdQuery_Click(object sender, EventArgs e)
        {
            string sError = "";
            string sCardType = "";

            // The ID number is trimmed before each check and before the query.
            if (string.IsNullOrEmpty(txtIDCard.Text.Trim()))
            {
                MessageBox.Show(this, "请输入公民身份证号码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }

            // Numbers longer than 18 characters are rejected before format verification.
            if ((txtIDCard.Text.Trim()).Length > 18)    //给18位身份证加上18位长度限制
            {
                MessageBox.Show(this, "系统目前只接受小于等于18位公民身份号码，请重新录入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }
            //如果是国外身份证则不进行验证
            if (!DataVerify.IsForeignIdCard(txtIDCard.Text.Trim()) && !DataVerify.VerifyIdCardNo(txtIDCard.Text.Trim(), out sCardType, out sError))
            {
                //身份证号码加校验，如果校验出错则提示重输
                MessageBox.Show(this, sError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Reselects the text so the user can retype straight away.
                ControlCommon.SelectAllText(this.txtIDCard);
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                waitWindow.Show("正在查询数据......");
                // Looks the person up by ID number, scoped by the operator's corp serial and the
                // application info.
                DataSet ds = exchangeFacade.GetPersonByIdCard(txtIDCard.Text.Trim(), OperatorInfo.CorpSn, AppVersionInfo.App_info);
                // sError is written only by the ID verification above, not by this query.
                if (!string.IsNullOrEmpty(sError))
                {
                    waitWindow.Hide();
                    MessageBox.Show(this, sError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Only the first returned row is used.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    string sIdentityCard = Convert.ToString(ds.Tables[0].Rows[0]["IDCARD"]);
                    string sPsnName = Convert.ToString(ds.Tables[0].Rows[0]["PSN_NAME"]);
                    string sFeePsnType = Convert.ToString(ds.Tables[0].Rows[0]["FEEPSNTYPE"]);

                    // Kept in form fields because approval generation and the bill list refresh
                    // use them later.
                    sCorpSN = Convert.ToString(ds.Tables[0].Rows[0]["CorpSN"]);
                    sPsnSN = Convert.ToString(ds.Tables[0].Rows[0]["PsnSN"]);

                    this.txtName.Text = Convert.ToString(ds.Tables[0].Rows[0]["Psn_Name"]);
                    this.txtSex.Text = Convert.ToString(ds.Tables[0].Rows[0]["Sex"]);
                    this.txtMedPsnType.Text = Convert.ToString(ds.Tables[0].Rows[0]["MEDPSNTYPE_NAME"]);
                    this.txtSSN.Text = Convert.ToString(ds.Tables[0].Rows[0]["SSN"]);
                    this.txtCorpName.Text = Convert.ToString(ds.Tables[0].Rows[0]["Corp_Name"]);

                    //根据参保状态判断是否允许手工报销
                    DataSet ssState = exchangeFacade.GetPsnSSState(sPsnSN);

                    // An empty state table skips both insurance checks and lets the query
                    // continue.
                    if (ssState.Tables[0].Rows.Count > 0)
                    {
                        // Any row matching this filter blocks manual reimbursement for the person.
                        DataRow[] dr = ssState.Tables[0].Select("SSTYPE = '21' AND PSNSSSTATE = '0'");
                        if (dr.Length > 0)
                        {
                            waitWindow.Hide();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(this, "公民身份号码为" + sIdentityCard + "的人员" + sPsnName + "当前没有参加医疗保险,不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtIDCard);
                            return;
                        }

                        // A second state check from the facade; a result of 0 also blocks.
                        int state = exchangeFacade.GetPersonSSState(sPsnSN);
                        if (state == 0)
                        {
                            waitWindow.Hide();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(this, "公民身份号码为" + sIdentityCard + "的人员" + sPsnName + "当前处于未参保状态，不能进行手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtIDCard);
                            return;
                        }
                    }

                    // With no braces, the peasant-worker check below is the only statement
                    // governed by the medicalType "11" test.
                    if (medicalType.Equals("11"))
                        //如果是普通门诊手工报销，不支持本市或外地农民工就诊。
                        if (BusinessLogic.IsEcdemicPeasantry(sFeePsnType) || BusinessLogic.IsLocalPeasantry(sFeePsnType))
                        {
                            waitWindow.Hide();
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(this, "本市或外地农民工不能进行普通门诊手工报销！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ControlCommon.SelectAllText(this.txtIDCard);
                            return;
                        }

                    #region 可报销医院过滤
                    // Builds a filter from the non-null hosp_1 to hosp_5 columns. With hosp_1=X
                    // and hosp_3=Y, the builder holds "Or (Mi_Code = 'X')Or (Mi_Code = 'Y')", and
                    // Remove(0, 3) drops the leading "Or ". With no hospitals, an empty string is
                    // passed.
                    StringBuilder sInHos = new StringBuilder();
                    for (int i = 1; i <= 5; i++)
                    {
                        string sHospName = "hosp_" + i;
                        if (ds.Tables[0].Rows[0][sHospName] != DBNull.Value)
                            sInHos.Append("Or (Mi_Code = '").Append(ds.Tables[0].Rows[0][sHospName]).Append("')");
                    }
                    if (sInHos.Length > 0)
                        sInHos.Remove(0, 3);
                    // The result is kept in rsMyHospital for the rest of the form.
                    rsMyHospital = exchangeFacade.GetSpecialHospital(sInHos.ToString());
                    #endregion

                    // The editing and approval buttons are enabled only on this path, once a
                    // person has been found.
                    cmdNew.Enabled = true;
                    cmdDelete.Enabled = true;
                    cmdEdit.Enabled = true;
                    cmdGenApproveTab.Enabled = true;

                    cmdNew.Focus();

                    // Loads the person's existing bills for the current medical type.
                    QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);
                }
                else
                {
                    waitWindow.Hide();
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, "没有查询到该公民身份号码报销人员信息，请确认录入的号码是否正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ControlCommon.SelectAllText(this.txtIDCard);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                // Runs after every early return as well, so the wait window is hidden and the form
                // cursor reset whichever branch exits.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 手工报销审核表生成
        /// </summary>
        /// <param name="sender">触发此事件的控件对象</param>
        /// <param name="e">事件参数</param>
        private void cmdGenApproveTab_Click(object sender, System.EventArgs e)
        {
            // Equal counts mean the grid holds only header rows and no bills.
            if (this.grdExchangeInfo.Rows.Count == this.grdExchangeInfo.Rows.Fixed)
            {
                MessageBox.Show(this, "没有要生成手工报销审核表的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Answering No leaves everything unchanged.
            if (MessageBox.Show(this, "生成审核表后的单据信息将不能再修改，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            string resultMessage = "";

            HandcraftDataTableInfo handCrafCommon = new HandcraftDataTableInfo();
            // The empty table is passed by ref to the server call, which fills it with approval
            // rows.
            DataTable dtApprove = handCrafCommon.CreateHandcraftApproveDataTable();

            // These four medical types have the server build grouped approval rows; any other type
            // (门诊特殊病, 门诊按固定比例支付药品) gets one row a bill from MakeApproveNoGroup.
            if (medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.Normal).ToString()) ||
                medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.SevenDays).ToString()) ||
                medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString()) ||
                medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.FamilyBed).ToString()))
            //如果是普通门诊,住院,生育住院，生育门诊
            {
                // A non-empty resultMessage from the server stops the process before anything is
                // shown or saved.
                exchangeFacade.MakeApproveHasGroup(AppVersionInfo.App_info, OperatorInfo.CorpSn, sPsnSN, sCorpSN, medicalType, Convert.ToInt32(HandCraftDataSource.Input).ToString(), ref dtApprove, out resultMessage);

                if (!string.IsNullOrEmpty(resultMessage))
                {
                    MessageBox.Show(this, resultMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Only the first row's start and end years are compared, taken as the first four
                // characters of each date string.
                if (medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString()))//生育住院
                {
                    if (dtApprove != null && dtApprove.Rows.Count > 0)
                        if (dtApprove.Rows[0]["Inh_Start_Date"].ToString().Substring(0, 4) != dtApprove.Rows[0]["Inh_End_Date"].ToString().Substring(0, 4))
                        {
                            MessageBox.Show(this, "不能垮年生成审核单！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    // Diagnosis dates and days are blanked on every row for this type.
                    foreach (DataRow row in dtApprove.Rows)
                    {
                        row["Diag_Start_Date"] = "";
                        row["Diag_End_Date"] = "";
                        row["Diag_Total_Days"] = DBNull.Value;
                    }
                }

                // Unlike the InHospital branch, every row's start and end years are checked here.
                if (medicalType.Equals(Convert.ToInt32(HandCraftTypeEnum.FamilyBed).ToString()))//生育门诊
                {
                    if (dtApprove != null && dtApprove.Rows.Count > 0)
                    {
                        foreach (DataRow drTemp in dtApprove.Rows)
                        {
                            if (drTemp["Inh_Start_Date"].ToString().Substring(0, 4) != drTemp["Inh_End_Date"].ToString().Substring(0, 4))
                            {
                                MessageBox.Show(this, "不能垮年生成审核单！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                // Other medical types get ungrouped rows, with the same error handling.
                exchangeFacade.MakeApproveNoGroup(AppVersionInfo.App_info, OperatorInfo.CorpSn, sPsnSN, sCorpSN, medicalType, Convert.ToInt32(HandCraftDataSource.Input).ToString(), ref dtApprove, out resultMessage);

                if (!string.IsNullOrEmpty(resultMessage))
                {
                    MessageBox.Show(this, resultMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // The user reviews the rows here; anything but OK returns before saving.
            ConfirmApproveTableForm confirm = new ConfirmApproveTableForm();
            confirm.DataSource = Convert.ToInt32(HandCraftDataSource.Input).ToString();
            confirm.MedType = medicalType;
            confirm.ApproveTable = dtApprove;
            if (confirm.ShowDialog() != DialogResult.OK) return;

            // Saves the confirmed rows under the operator's ID. resultMessage still holds the
            // value from the Make call when it is checked next.
            exchangeFacade.AddApprove(OperatorInfo.OperatorId, dtApprove, Convert.ToInt32(HandCraftDataSource.Input).ToString());

            if (!string.IsNullOrEmpty(resultMessage))
            {
                MessageBox.Show(this, resultMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The count shown is the number of rows in dtApprove, one per approval table.
            if (MessageBox.Show(this, "手工报销审核表生成完毕! 共生成了" + dtApprove.Rows.Count + "张审核表，是否打印？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    waitWindow.Show("正在准备打印数据，请稍候......");

                    //以下为打印部分
                    Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon.PrintCommonForm print = new PrintCommonForm();

                    // The report template is loaded from the Template folder under the
                    // application's startup path.
                    string sTemplateFilePath = Application.StartupPath + "\\Template\\HAND_APPROVE_TABLE.xml";

                    print.Report.Load(sTemplateFilePath, "HAND_APPROVE_TABLE");
                    // The print form shows the same table that was just saved.
                    print.Report.DataSource.Recordset = dtApprove;
                    print.PrintPreview.Document = print.Report.Document;

                    waitWindow.Hide();

                    // Shown without blocking, so the refresh below runs while the preview stays
                    // open.
                    print.Show();
                    print.Activate();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    waitWindow.Hide();
                    this.Cursor = Cursors.Default;
                }
            }

            // Refreshes the bill list whether or not the user chose to print.
            this.QueryAndDisplayExchangeInfo(sCorpSN, sPsnSN, medicalType);
        }

        /// <summary>
        /// 按键处理事件
        /// </summary>
        /// <param name="sender">C1Input类型控件</param>
        /// <param name="e">事件参数</param>
        private void txtItemSum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Shared key handler for several input controls; each branch checks the sender's name
            // or the focus state.
            Control ctl = (Control)sender;
            // Return and Down both move forward, with special cases for the ID, hospital and
            // summary fields.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {
                //按键回车时自动跳转到其它项目汇总
                if (e.KeyCode == Keys.Return && (ctl.Name == "txtIDCard" || this.txtIDCard.Focused))
                {
                    // Enter in the ID field runs the query directly instead of moving focus.
                    cmdQuery_Click(null, null);
                    return;
                }
                else if (ctl.Name == "cboHospital" || this.cboHospital.Focused)
                {
                    // Enter on an empty hospital box opens the list instead of leaving the field.
                    if (cboHospital.Text == string.Empty && e.KeyCode == Keys.Return)//若医院未填写，直接回车，弹出下拉框
                    {
                        cboHospital.OpenCombo();
                        return;
                    }
                    else if (e.KeyCode == Keys.Return)
                    {
                        // Any other key falls through without moving when the hospital field has
                        // focus.
                        SendKeys.Send("{TAB}");
                    }
                }
                else if (ctl.Name == "txtSummary" || this.txtSummary.Focused)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // Enter in the summary field jumps to Save; Down does nothing here.
                        this.btnSave.Focus();
                    }
                }
                else
                {
                    SendKeys.Send("{TAB}");
                }
            }
            else if (e.KeyCode == Keys.Up && ctl.Name != this.txtItemSum.Name)
            {
                // Shift+Tab moves back, except when the sender is txtItemSum.
                SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus && e.Shift)//+或shift+=
            {
                // && binds tighter than ||, so this branch runs for numpad Add or Shift with "=".
                // The summary field is focused only if grpInput accepts focus.
                if (this.grpInput.Focus())
                {
                    // Stops the "+" from being typed into the field.
                    e.SuppressKeyPress = true;
                    this.txtSummary.Focus();
                }
            }
        }

        /// <summary>
        /// 打开医疗保险手工报销单据信息录入界面
        /// </summary>
        /// <param name="sender"> 触发此事件的控件对象</param>
        /// <param name="e">事件参数</param>
        private void btnInput_Click(object sender, EventArgs e)
        {
            // Needs an MDI parent; an existing TransferInfoInputForm child is restored and reused
            // instead of opening a second one.
            foreach (Form frm in this.MdiParent.MdiChildren)
            {
                if (frm.GetType().Equals(typeof(TransferInfoInputForm)))
                {
                    if (frm.WindowState == FormWindowState.Minimized)
                    {
                        frm.WindowState = FormWindowState.Normal;
                    }
                    frm.Activate();
                    //将当前页面人员信息传入
                    (frm as TransferInfoInputForm).SIdCard = this.txtIDCard.Text;
                    return;
                }
            }

            TransferInfoInputForm sgInput = new TransferInfoInputForm();
            sgInput.MdiParent = this.MdiParent;
            sgInput.Show();
            // SIdCard is set after Show, in the same way as for a reused form.
            sgInput.SIdCard = this.txtIDCard.Text;
        }

        #endregion
    }
}
