/*
 * Builds and saves a late-fee record for one person, and keeps the entry form's editable state in
 * step with the chosen fee reason, insurance check boxes, months and salary. btnSave_Click
 * validates the input, refreshes the ShengYu box through ChangeSyAble and recomputes bases with
 * ComputeFeeBase. It then walks every month from the start month to the end month, creating one
 * fee-info model per month and one detail per checked insurance type, and hands the whole tree to
 * lateFeeFacade.AddLateFeeInfo. The change handlers share one guard before calling ComputeFeeBase:
 * salary non-empty and non-zero, both months filled and a person type chosen.
 * SetControlStateByFeeReason decides which base boxes the user may type into, and
 * txtFeeBase_ValueChanged ignores read-only boxes.
 */
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.LateFeeModel;

namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm
{
    public partial class ManageLateFeeDataForm : Form
    {
        #region 保存数据
        /// <summary>
        /// Each early return below saves nothing. CheckDataLogic reports problems through
        /// DealErrInfo. ChangeSyAble must run before ComputeFeeBase so that a ShengYu box that is
        /// no longer allowed is unchecked before bases are recomputed and read in the loop.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckDataLogic(new ErrInfoMethond(DealErrInfo)))
            {
                return;
            }
            ChangeSyAble();
            if (!ComputeFeeBase())
            {
                return;
            }
            try
            {
                // The wait window and cursor are reset in both catch and finally, so they are
                // restored whether saving succeeds or throws.
                waitWindow.Show("正在保存数据...........");
                this.Cursor = Cursors.WaitCursor;
                LateFeePsnModel lateFeePsnModel = new LateFeePsnModel();
                lateFeePsnModel.CORPSN = CorpSN;
                lateFeePsnModel.IDCARD = txtIDCard.Text.Trim();
                lateFeePsnModel.NAME = txtName.Text.Trim();
                // WORKDATE is an empty string when no work date is entered; otherwise it is the
                // integer from DataConvert.ToDigitalDate, rendered as text.
                if (string.IsNullOrEmpty(cdateWorkDate.Text.Trim()))
                {
                    lateFeePsnModel.WORKDATE = string.Empty;
                }
                else
                {
                    lateFeePsnModel.WORKDATE = DataConvert.ToDigitalDate(cdateWorkDate.Text.Trim()).ToString();
                }
                lateFeePsnModel.OPERATOR = OperatorInfo.OperatorId;
                // PSNSN is filled only when the facade returns a positive sequence number for the
                // ID card; otherwise it keeps the model's default. Each month's model copies this
                // same value below.
                int psnSN = lateFeeFacade.GetPsnSnByIDCard(lateFeePsnModel.IDCARD);
                if (psnSN > 0)
                {
                    lateFeePsnModel.PSNSN = psnSN.ToString();
                }
                lateFeePsnModel.LateFeePsnFeeInfoModelList = new List<LateFeePsnFeeInfoModel>();
                // Both year-month texts get "-01" appended, so Convert.ToDateTime parses the first
                // day of each month. The loop steps one calendar month at a time up to and
                // including the end month. A start three months before the end yields four models;
                // an end before the start yields none, and the person model is still saved with an
                // empty list.
                DateTime cBeginDate = Convert.ToDateTime(cDateFeeStartYearMonth.Text.Trim() + "-01");
                DateTime cEndDate = Convert.ToDateTime(cDateFeeEndYearMonth.Text.Trim() + "-01");
                for (int i = 0; cBeginDate.AddMonths(i) <= cEndDate; i++)
                {
                    // One CheckFeeBase is built per month from that month, the person type, the
                    // reason and the salary. Its FeeBaseDictionary is read right after
                    // ComputeCorpAndPersonRate for each type, so each detail block computes the
                    // rates for its own type before reading them.
                    CheckFeeBase cfb = new CheckFeeBase(cBeginDate.AddMonths(i).ToString("yyyyMM"), cboFeePsnType.SelectedValue.ToString(),
                        cboBJYY.SelectedValue.ToString(), GetNumValue(GetNumValue(numSalary.Text)), lateFeeFacade);

                    // Salary, reason, special-audit ID, person type and operator are the same for
                    // every month's model; only YEARMONTH, in yyyyMM form, differs.
                    LateFeePsnFeeInfoModel lateFeePsnFeeInfoModel = new LateFeePsnFeeInfoModel();
                    lateFeePsnFeeInfoModel.PSNSN = lateFeePsnModel.PSNSN;
                    lateFeePsnFeeInfoModel.YEARMONTH = cBeginDate.AddMonths(i).ToString("yyyyMM");
                    lateFeePsnFeeInfoModel.SALARY = GetNumValue(numSalary.Text.Trim());
                    lateFeePsnFeeInfoModel.FEEREASON = cboBJYY.SelectedValue.ToString();
                    lateFeePsnFeeInfoModel.SPECIALAUDITID = txtSpecialAuditID.Text.Trim().ToString();
                    lateFeePsnFeeInfoModel.FEEPSNTYPE = cboFeePsnType.SelectedValue.ToString();
                    // ID is left empty on the model, and each detail copies that empty ID.
                    lateFeePsnFeeInfoModel.ID = string.Empty;
                    lateFeePsnFeeInfoModel.OPERATOR = OperatorInfo.OperatorId;
                    lateFeePsnFeeInfoModel.LateFeePsnFeeInfoDetailList = new List<LateFeePsnFeeInfoDetail>();
                    // A YiLiao-type detail is created when either box is checked. The money and
                    // rate fields are filled only under chkYiLiao, and GFYL only under
                    // chkGongFeiYiLiao. GongFeiYiLiao alone therefore gives a detail carrying just
                    // the base and GFYL.
                    if (chkYiLiao.Checked || chkGongFeiYiLiao.Checked)//如果是公费医疗则也要缴医疗险种
                    {
                        LateFeePsnFeeInfoDetail lateFeePsnFeeInfoDetail = new LateFeePsnFeeInfoDetail();
                        cfb.ComputeCorpAndPersonRate(SSTypeEnum.YiLiao);
                        lateFeePsnFeeInfoDetail.SSTYPE = Convert.ToInt32(SSTypeEnum.YiLiao).ToString();
                        lateFeePsnFeeInfoDetail.FEEBASE = GetNumValue(txtFeeBase_YiLiao.Text.Trim());
                        if (chkYiLiao.Checked)
                        {
                            // YiLiao rates are used as fractions: money is rate times base with no
                            // division by 100, and the stored CorpRate and PsnRate are multiplied
                            // by 100 further down. CorpRate 0.08, CorpRate_SY 0.005 and base 5000
                            // give 0.085 × 5000 = 425.00, with CorpRate stored as 8.5.
                            // AwayFromZero rounds a midpoint such as 12.345 to 12.35, not 12.34.
                            lateFeePsnFeeInfoDetail.CORP_MONEY = Math.Round((cfb.FeeBaseDictionary["CorpRate"] +
                                cfb.FeeBaseDictionary["CorpRate_SY"]) * lateFeePsnFeeInfoDetail.FEEBASE, 2, MidpointRounding.AwayFromZero);
                            lateFeePsnFeeInfoDetail.PSN_MONEY = Math.Round((cfb.FeeBaseDictionary["PsnRate"] +
                                cfb.FeeBaseDictionary["PsnRate_SY"]) * lateFeePsnFeeInfoDetail.FEEBASE, 2, MidpointRounding.AwayFromZero);
                            lateFeePsnFeeInfoDetail.CorpVastMoney = Math.Round(cfb.FeeBaseDictionary["CorpVastRate"] * GetNumValue(txtFeeBase_YiLiao.Text.Trim()), 2, MidpointRounding.AwayFromZero);

                            // Under a difference-adjustment reason (IsJSCFeeReason),
                            // PsnVastFeeMoney is zero. Otherwise it is the dictionary's
                            // PsnVastFeeValue, taken as a fixed amount and not multiplied by the
                            // base.
                            if (IsJSCFeeReason(lateFeePsnFeeInfoModel.FEEREASON))
                            {
                                lateFeePsnFeeInfoDetail.PsnVastFeeMoney = 0;
                            }
                            else
                            {
                                lateFeePsnFeeInfoDetail.PsnVastFeeMoney = Math.Round(cfb.FeeBaseDictionary["PsnVastFeeValue"], 2, MidpointRounding.AwayFromZero);
                            }
                            lateFeePsnFeeInfoDetail.CorpRate = (cfb.FeeBaseDictionary["CorpRate"] +
                                cfb.FeeBaseDictionary["CorpRate_SY"]) * 100;
                            lateFeePsnFeeInfoDetail.PsnRate = (cfb.FeeBaseDictionary["PsnRate"] +
                                cfb.FeeBaseDictionary["PsnRate_SY"]) * 100;
                        }
                        if (chkGongFeiYiLiao.Checked)
                        {
                            // GFYL applies the GongFeiYiLiao rate to the YiLiao base box, rounded
                            // to two places.
                            lateFeePsnFeeInfoDetail.GFYL = Math.Round(cfb.FeeBaseDictionary["GongFeiYiLiao"] *
                                GetNumValue(txtFeeBase_YiLiao.Text.Trim()), 2, MidpointRounding.AwayFromZero);
                        }
                        lateFeePsnFeeInfoDetail.ID = lateFeePsnFeeInfoModel.ID;
                        lateFeePsnFeeInfoModel.LateFeePsnFeeInfoDetailList.Add(lateFeePsnFeeInfoDetail);
                    }
                    if (chkGongShang.Checked)
                    {
                        LateFeePsnFeeInfoDetail lateFeePsnFeeInfoDetail = new LateFeePsnFeeInfoDetail();
                        cfb.ComputeCorpAndPersonRate(SSTypeEnum.GongShang);
                        lateFeePsnFeeInfoDetail.SSTYPE = Convert.ToInt32(SSTypeEnum.GongShang).ToString();
                        lateFeePsnFeeInfoDetail.FEEBASE = Math.Round(GetNumValue(txtFeeBase_GongShang.Text.Trim()), 2, MidpointRounding.AwayFromZero);
                        // GongShang rates are percentages: the looked-up CorpRate plus the
                        // user-entered numGSBL, divided by 100, times the rounded base. CorpRate
                        // 0.5, GSBL 0.3 and base 4000 give 0.8 / 100 × 4000 = 32.00. Only the
                        // looked-up rate goes into CorpRate; GSBL is kept in its own field.
                        lateFeePsnFeeInfoDetail.CORP_MONEY = Math.Round((cfb.FeeBaseDictionary["CorpRate"] + GetNumValue(numGSBL.Text)) / 100 *
                            lateFeePsnFeeInfoDetail.FEEBASE, 2, MidpointRounding.AwayFromZero);
                        lateFeePsnFeeInfoDetail.PSN_MONEY = Math.Round(cfb.FeeBaseDictionary["PsnRate"] * lateFeePsnFeeInfoDetail.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                        lateFeePsnFeeInfoDetail.CorpRate = cfb.FeeBaseDictionary["CorpRate"];
                        lateFeePsnFeeInfoDetail.PsnRate = cfb.FeeBaseDictionary["PsnRate"];
                        lateFeePsnFeeInfoDetail.GSBL = Math.Round(GetNumValue(numGSBL.Text.Trim()), 2, MidpointRounding.AwayFromZero);
                        lateFeePsnFeeInfoDetail.ID = lateFeePsnFeeInfoModel.ID;
                        lateFeePsnFeeInfoModel.LateFeePsnFeeInfoDetailList.Add(lateFeePsnFeeInfoDetail);
                    }
                    if (chkShengYu.Checked)
                    {
                        LateFeePsnFeeInfoDetail lateFeePsnFeeInfoDetail = new LateFeePsnFeeInfoDetail();
                        cfb.ComputeCorpAndPersonRate(SSTypeEnum.ShengYu);
                        lateFeePsnFeeInfoDetail.SSTYPE = Convert.ToInt32(SSTypeEnum.ShengYu).ToString();
                        lateFeePsnFeeInfoDetail.FEEBASE = Math.Round(GetNumValue(txtFeeBase_ShengYu.Text.Trim()), 2, MidpointRounding.AwayFromZero);
                        // ShengYu and ShiYe use the same percentage formula, rate × base / 100.
                        // The ShengYu base is first rounded to two places; the ShiYe base is not.
                        lateFeePsnFeeInfoDetail.CORP_MONEY = Math.Round(cfb.FeeBaseDictionary["CorpRate"] *
                            lateFeePsnFeeInfoDetail.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                        lateFeePsnFeeInfoDetail.PSN_MONEY = Math.Round(cfb.FeeBaseDictionary["PsnRate"] *
                            lateFeePsnFeeInfoDetail.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                        lateFeePsnFeeInfoDetail.CorpRate = cfb.FeeBaseDictionary["CorpRate"];
                        lateFeePsnFeeInfoDetail.PsnRate = cfb.FeeBaseDictionary["PsnRate"];
                        lateFeePsnFeeInfoDetail.ID = lateFeePsnFeeInfoModel.ID;
                        // IsSyCombineYL is set to 1 only when both the start and end months fall
                        // before SYCommon.SY_Date. The test uses the form's whole range, not the
                        // month being built, so every month's ShengYu detail gets the same flag.
                        int beginDate = DataConvert.ToDigitalDate(cDateFeeStartYearMonth.Text.Trim());
                        int endDate = DataConvert.ToDigitalDate(cDateFeeEndYearMonth.Text.Trim());
                        if (beginDate < SYCommon.SY_Date && endDate < SYCommon.SY_Date)
                        {
                            lateFeePsnFeeInfoDetail.IsSyCombineYL = 1;
                        }
                        lateFeePsnFeeInfoModel.LateFeePsnFeeInfoDetailList.Add(lateFeePsnFeeInfoDetail);
                    }
                    if (chkShiYe.Checked)
                    {
                        LateFeePsnFeeInfoDetail lateFeePsnFeeInfoDetail = new LateFeePsnFeeInfoDetail();
                        cfb.ComputeCorpAndPersonRate(SSTypeEnum.ShiYe);
                        lateFeePsnFeeInfoDetail.SSTYPE = Convert.ToInt32(SSTypeEnum.ShiYe).ToString();
                        lateFeePsnFeeInfoDetail.FEEBASE = GetNumValue(txtFeeBase_ShiYe.Text.Trim());
                        lateFeePsnFeeInfoDetail.CORP_MONEY = Math.Round(cfb.FeeBaseDictionary["CorpRate"] *
                            lateFeePsnFeeInfoDetail.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                        lateFeePsnFeeInfoDetail.PSN_MONEY = Math.Round(cfb.FeeBaseDictionary["PsnRate"] *
                            lateFeePsnFeeInfoDetail.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                        lateFeePsnFeeInfoDetail.CorpRate = cfb.FeeBaseDictionary["CorpRate"];
                        lateFeePsnFeeInfoDetail.PsnRate = cfb.FeeBaseDictionary["PsnRate"];
                        lateFeePsnFeeInfoDetail.ID = lateFeePsnFeeInfoModel.ID;
                        lateFeePsnFeeInfoModel.LateFeePsnFeeInfoDetailList.Add(lateFeePsnFeeInfoDetail);
                    }
                    if (chkYanglao.Checked)
                    {
                        LateFeePsnFeeInfoDetail lateFeePsnFeeInfoDetail = new LateFeePsnFeeInfoDetail();
                        cfb.ComputeCorpAndPersonRate(SSTypeEnum.YangLao);
                        lateFeePsnFeeInfoDetail.SSTYPE = Convert.ToInt32(SSTypeEnum.YangLao).ToString();
                        lateFeePsnFeeInfoDetail.FEEBASE = GetNumValue(txtFeeBase_Yanglao.Text.Trim());
                        // The transfer amount is the facade's scale for this month times base /
                        // 100. It is not rounded on its own; only the final corporate figure is.
                        decimal decCorpTransferMoney = lateFeeFacade.GetYLCorpTransferScale(lateFeePsnFeeInfoModel.YEARMONTH) *
                            lateFeePsnFeeInfoDetail.FEEBASE / 100;
                        decimal decPersionMoney = Math.Round(cfb.FeeBaseDictionary["PsnRate"] * lateFeePsnFeeInfoDetail.FEEBASE / 100,
                            2, MidpointRounding.AwayFromZero);
                        // Corporate YangLao money is the combined corporate and person percentage
                        // applied to the base and scaled by cfb.ComputeSPBZ(), minus the person's
                        // rounded share and the transfer amount. CorpRate 16, PsnRate 8, base
                        // 5000, a factor of 1 and a scale of 0 give 24 × 50 − 400 − 0 = 800.00.
                        lateFeePsnFeeInfoDetail.CORP_MONEY = Math.Round((cfb.FeeBaseDictionary["CorpRate"] +
                            cfb.FeeBaseDictionary["PsnRate"]) * lateFeePsnFeeInfoDetail.FEEBASE / 100 * cfb.ComputeSPBZ() -
                            decPersionMoney - decCorpTransferMoney, 2, MidpointRounding.AwayFromZero);
                        lateFeePsnFeeInfoDetail.PSN_MONEY = Math.Round(cfb.FeeBaseDictionary["PsnRate"] *
                            lateFeePsnFeeInfoDetail.FEEBASE / 100, 2, MidpointRounding.AwayFromZero);
                        lateFeePsnFeeInfoDetail.CorpRate = cfb.FeeBaseDictionary["CorpRate"];
                        lateFeePsnFeeInfoDetail.PsnRate = cfb.FeeBaseDictionary["PsnRate"];
                        lateFeePsnFeeInfoDetail.ID = lateFeePsnFeeInfoModel.ID;
                        cfb = new CheckFeeBase(lateFeePsnFeeInfoModel.YEARMONTH, cboFeePsnType.SelectedValue.ToString(),
                            cboBJYY.SelectedValue.ToString(), GetNumValue(numSalary.Text.Trim()), lateFeeFacade);
                        cfb.ComputeCorpAndPersonRate(SSTypeEnum.YangLao);
                        lateFeePsnFeeInfoModel.LateFeePsnFeeInfoDetailList.Add(lateFeePsnFeeInfoDetail);
                    }
                    // The month's model joins the person's list even when no insurance box is
                    // checked, in which case its detail list is empty.
                    lateFeePsnModel.LateFeePsnFeeInfoModelList.Add(lateFeePsnFeeInfoModel);
                }
                // The wait window is hidden before the facade call. The success box appears only
                // if AddLateFeeInfo returns without throwing.
                waitWindow.Hide();
                lateFeeFacade.AddLateFeeInfo(lateFeePsnModel);
                MessageBox.Show("保存成功！");
            }
            catch (Exception ex)
            {
                // Exceptions from parsing the months, rate lookups or the facade end here with
                // their message shown. The return still runs the finally block, which also moves
                // focus back to the start month.
                waitWindow.Hide();
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                waitWindow.Hide();
                cDateFeeStartYearMonth.Focus();
            }
        }
        #endregion

        #region 编辑状态方法
        /// <summary>
        /// Reasons 403 and 503 make the special-audit ID required and editable; any other reason
        /// makes it read-only and clears it. Reasons 501 to 504 switch the labels to the "差额"
        /// wording and unlock the base boxes of checked types; other reasons restore the "缴费"
        /// wording and lock every base box. 503 is in both lists, so it does both. With no
        /// selection, only the base boxes are locked.
        /// </summary>
        private void cboBJYY_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboBJYY.SelectedIndex > -1)
            {
                if (IsZXSJFeeReason(cboBJYY.SelectedValue.ToString()))
                {
                    lblZXSJID.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    txtSpecialAuditID.ReadOnly = false;
                }
                else
                {
                    lblZXSJID.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    txtSpecialAuditID.ReadOnly = true;
                    txtSpecialAuditID.Value = null;
                }
                if (IsJSCFeeReason(cboBJYY.SelectedValue.ToString()))
                {
                    SetControlStateByFeeReason(true);
                    lblSalary.Text = "差额工资";
                    lblFeeBase_GongShang.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    lblFeeBase_ShengYu.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    lblFeeBase_ShiYe.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    lblFeeBase_YangLao.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    lblFeeBase_YiLiao.ForeColor = CommandInfo.LABEL_FORE_COLOR_MUST_INPUT;
                    lblFeeBase_GongShang.Text = "差额基数";
                    lblFeeBase_ShengYu.Text = "差额基数";
                    lblFeeBase_ShiYe.Text = "差额基数";
                    lblFeeBase_YangLao.Text = "差额基数";
                    lblFeeBase_YiLiao.Text = "差额基数";
                    // Under a difference reason, a checked GongFeiYiLiao box forces chkYiLiao on,
                    // matching the pairing kept in chkSS_CheckedChanged.
                    if (chkGongFeiYiLiao.Checked)
                    {
                        chkYiLiao.Checked = true;
                    }
                }
                else
                {
                    SetControlStateByFeeReason(false);
                    lblSalary.Text = "缴费工资";
                    lblFeeBase_GongShang.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    lblFeeBase_ShengYu.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    lblFeeBase_ShiYe.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    lblFeeBase_YangLao.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    lblFeeBase_YiLiao.ForeColor = CommandInfo.LABEL_FORE_COLOR_COMMON;
                    lblFeeBase_GongShang.Text = "缴费基数";
                    lblFeeBase_ShengYu.Text = "缴费基数";
                    lblFeeBase_ShiYe.Text = "缴费基数";
                    lblFeeBase_YangLao.Text = "缴费基数";
                    lblFeeBase_YiLiao.Text = "缴费基数";
                }
                // This is the guard shared by the recompute handlers. Nothing is recomputed until
                // salary is non-empty and non-zero, both months are filled and a person type is
                // chosen.
                if (string.IsNullOrEmpty(numSalary.Text.Trim()) || GetNumValue(numSalary.Text).Equals(0) || string.IsNullOrEmpty(cDateFeeEndYearMonth.Text.Trim())
                     || string.IsNullOrEmpty(cDateFeeStartYearMonth.Text.Trim()) || (cboFeePsnType.SelectedIndex < 0))
                {
                    return;
                }
                // As in the save, ChangeSyAble runs before ComputeFeeBase, because the reason
                // decides whether ShengYu may stay checked.
                ChangeSyAble();
                if (!ComputeFeeBase())
                {
                    return;
                }
            }
            else
            {
                SetControlStateByFeeReason(false);
            }
        }
        /// <summary>
        /// 判断是否为信息不完善人员
        /// </summary>
        /// <param name="feeReason"></param>
        /// <returns></returns>
        private bool IsZXSJFeeReason(string feeReason)
        {
            // The codes are compared as exact strings, so the selected value must match the code
            // text with no padding.
            if (feeReason == "403" || feeReason == "503")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断是否为差额调整
        /// </summary>
        /// <param name="feeReason"></param>
        /// <returns></returns>
        private bool IsJSCFeeReason(string feeReason)
        {
            string[] arrFeeReason = new string[4] { "501", "502", "503", "504" };
            if (Array.IndexOf(arrFeeReason, feeReason) > -1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 此处关系到生育险是否可编辑：
        /// 1.开始费款期月度和截止费款期月度均早于SY_Date
        /// 2.缴费理由为存在生育险缴费的缴费理由
        /// </summary>
        private void ChangeSyAble()
        {
            // ShengYu stays enabled only when both months are filled, the reason is one of the six
            // codes in IsSyFeeReason, and both months are strictly earlier than SYCommon.SY_Date.
            // Disabling also unchecks the box, so a choice the user can no longer change does not
            // carry into the save.
            bool syEnabled = true;
            if (string.IsNullOrEmpty(cDateFeeStartYearMonth.Text) || string.IsNullOrEmpty(cDateFeeEndYearMonth.Text))
            {
                syEnabled = false;
            }
            else
            {
                int beginDate = DataConvert.ToDigitalDate(cDateFeeStartYearMonth.Text.Trim());
                int endDate = DataConvert.ToDigitalDate(cDateFeeEndYearMonth.Text.Trim());
                if ((cboBJYY.SelectedValue == null) && (cboBJYY.SelectedIndex <= -1))
                {
                    syEnabled = false;
                }
                if (!IsSyFeeReason(cboBJYY.SelectedValue.ToString()))
                {
                    syEnabled = false;
                }
                // A month equal to SY_Date already disables ShengYu, because only strictly earlier
                // months are allowed.
                if (SYCommon.SY_Date <= beginDate || SYCommon.SY_Date <= endDate)
                {
                    syEnabled = false;
                }
            }
            // Enabled is written only when it actually changes. Checked is cleared only on the
            // switch to disabled, and enabling leaves the box unchecked.
            if (syEnabled && !chkShengYu.Enabled)
            {
                chkShengYu.Enabled = true;
            }
            if (!syEnabled && chkShengYu.Enabled)
            {
                chkShengYu.Enabled = false;
                chkShengYu.Checked = false;
            }
        }

        /// <summary>
        /// 判断是否为存在生育险缴费的缴费理由
        /// </summary>
        /// <param name="feeReason"></param>
        /// <returns></returns>
        private bool IsSyFeeReason(string feeReason)
        {
            string[] arrFeeReason = new string[6] { "401", "402", "501","502", "503", "403" };
            if (Array.IndexOf(arrFeeReason, feeReason) > -1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A base box is editable only under a difference reason and when its own type is checked;
        /// every other case locks it. numGSBL follows chkGongShang alone, whatever the reason.
        /// </summary>
        private void SetControlStateByFeeReason(bool isJSC)
        {
            txtFeeBase_GongShang.ReadOnly = !isJSC || !chkGongShang.Checked;
            numGSBL.ReadOnly = !chkGongShang.Checked;
            txtFeeBase_ShengYu.ReadOnly = !isJSC || !chkShengYu.Checked;
            txtFeeBase_ShiYe.ReadOnly = !isJSC || !chkShiYe.Checked;
            txtFeeBase_Yanglao.ReadOnly = !isJSC || !chkYanglao.Checked;
            txtFeeBase_YiLiao.ReadOnly = !isJSC || !chkYiLiao.Checked;
        }
        #endregion

        #region 险种勾选状态改变事件
        /// <summary>
        /// This CheckedChanged handler is shared by the insurance boxes. The box name minus its
        /// first three characters, upper-cased, picks the case, so chkYanglao maps to "YANGLAO". An
        /// unmatched name clears nothing.
        /// </summary>
        private void chkSS_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (!chk.Checked)
            {
                string assName = chk.Name.Substring(3);
                switch (assName.ToUpper())
                {
                    case "YILIAO":
                        ClearYiLiaoData();
                        // Under a difference reason, unchecking YiLiao also unchecks
                        // GongFeiYiLiao, and the GONGFEIYILIAO case mirrors this the other way, so
                        // the two boxes stay paired.
                        if (cboBJYY.SelectedIndex > -1 && IsJSCFeeReason(cboBJYY.SelectedValue.ToString()))
                        {
                            chkGongFeiYiLiao.Checked = chkYiLiao.Checked;
                        }
                        break;
                    case "YANGLAO":
                        ClearYangLaoData();
                        break;
                    case "SHIYE":
                        ClearShiYeData();
                        break;
                    case "GONGSHANG":
                        ClearGongShangData();
                        break;
                    case "SHENGYU":
                        ClearShengYuData();
                        break;
                    case "GONGFEIYILIAO":
                        ClearGongFeiYiLiaoData();
                        // When both boxes are off, the YiLiao data is cleared too, since the
                        // YiLiao detail is built whenever either box is checked.
                        if (!chkYiLiao.Checked && !chkGongFeiYiLiao.Checked)
                        {
                            ClearYiLiaoData();
                        }
                        if (cboBJYY.SelectedIndex > -1 && IsJSCFeeReason(cboBJYY.SelectedValue.ToString()))
                        {
                            chkYiLiao.Checked = chkGongFeiYiLiao.Checked;
                        }
                        break;
                }
                if (cboBJYY.SelectedIndex > -1)
                {
                    SetControlStateByFeeReason(IsJSCFeeReason(cboBJYY.SelectedValue.ToString()));
                }
                // After an uncheck, if any base box still holds text, the handler stops without
                // recomputing. Only when all five are empty does it fall through to the shared
                // recompute checks.
                if (!string.IsNullOrEmpty(txtFeeBase_YiLiao.Text)
                    || !string.IsNullOrEmpty(txtFeeBase_Yanglao.Text)
                    || !string.IsNullOrEmpty(txtFeeBase_ShiYe.Text)
                    || !string.IsNullOrEmpty(txtFeeBase_GongShang.Text)
                    || !string.IsNullOrEmpty(txtFeeBase_ShengYu.Text))
                {
                    return;
                }
            }
            else
            {
                if (chk.Name.Substring(3).ToUpper() == "GONGFEIYILIAO"
                    && cboBJYY.SelectedIndex > -1 && IsJSCFeeReason(cboBJYY.SelectedValue.ToString()))
                {
                    chkYiLiao.Checked = chkGongFeiYiLiao.Checked;
                }
            }
            // Without a selected reason, nothing is recomputed.
            if (cboBJYY.SelectedIndex > -1)
            {
                SetControlStateByFeeReason(IsJSCFeeReason(cboBJYY.SelectedValue.ToString()));
            }
            else
            {
                return;
            }
            if (string.IsNullOrEmpty(numSalary.Text.Trim()) || GetNumValue(numSalary.Text).Equals(0) || string.IsNullOrEmpty(cDateFeeEndYearMonth.Text.Trim())
                     || string.IsNullOrEmpty(cDateFeeStartYearMonth.Text.Trim()) || (cboFeePsnType.SelectedIndex < 0))
            {
                return;
            }
            // Under a difference reason, every checked type needs a base typed by the user before
            // ComputeFeeBase runs; one empty box stops the recompute.
            if (IsJSCFeeReason(cboBJYY.SelectedValue.ToString())
                && ((chkGongShang.Checked && string.IsNullOrEmpty(txtFeeBase_GongShang.Text.Trim()))
                || (chkShengYu.Checked && string.IsNullOrEmpty(txtFeeBase_ShengYu.Text.Trim()))
                || (chkShiYe.Checked && string.IsNullOrEmpty(txtFeeBase_ShiYe.Text.Trim()))
                || (chkYanglao.Checked && string.IsNullOrEmpty(txtFeeBase_Yanglao.Text.Trim()))
                || (chkYiLiao.Checked && string.IsNullOrEmpty(txtFeeBase_YiLiao.Text.Trim())))
                )
            {
                return;
            }
            ComputeFeeBase();
        }
        /// <summary>
        /// 清除公费医疗数据
        /// </summary>
        private void ClearGongFeiYiLiaoData()
        {
            txtGFYL.Value = null;
        }
        #endregion

        #region 缴费人员类型、缴费理由选择改变
        /// <summary>
        /// Recomputes bases when the person type changes, behind the same guard as the other
        /// handlers.
        /// </summary>
        private void cboFeePsnType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(numSalary.Text.Trim()) || GetNumValue(numSalary.Text).Equals(0) || string.IsNullOrEmpty(cDateFeeEndYearMonth.Text.Trim())
                     || string.IsNullOrEmpty(cDateFeeStartYearMonth.Text.Trim()) || (cboFeePsnType.SelectedIndex < 0))
            {
                return;
            }
            ComputeFeeBase();
        }
        #endregion

        #region 各险种基数改变
        /// <summary>
        /// Handles value changes in the C1NumericEdit base boxes. Read-only boxes return at once,
        /// so only bases the user may edit (see SetControlStateByFeeReason) start a recompute. It
        /// also runs only for a value greater than zero; null, zero or negative leaves the bases as
        /// they are.
        /// </summary>
        private void txtFeeBase_ValueChanged(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (((C1.Win.C1Input.C1NumericEdit)sender).ReadOnly)
            {
                return;
            }
            if (string.IsNullOrEmpty(numSalary.Text.Trim()) || GetNumValue(numSalary.Text).Equals(0) || string.IsNullOrEmpty(cDateFeeEndYearMonth.Text.Trim())
                     || string.IsNullOrEmpty(cDateFeeStartYearMonth.Text.Trim()) || (cboFeePsnType.SelectedIndex < 0))
            {
                return;
            }
            C1.Win.C1Input.C1NumericEdit editBox;
            if (sender != null)
            {
                editBox = (C1.Win.C1Input.C1NumericEdit)sender;
                if (editBox.Value != null)
                {
                    if (GetNumValue(editBox.Value) > 0)
                    {
                        ComputeFeeBase();
                    }
                }
            }
        }
        #endregion

        #region 对差额缴费人员来说，提供参保人缴费信息查看
        /// <summary>
        /// 查看历史信息
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Looks for an open LateFeeHelpForm among the MDI children of the form two parents up.
            // If one is found, it is restored from minimized and activated instead of being opened
            // again.
            Form frmParent = this.Parent.Parent as Form;
            foreach (Form formCName in frmParent.MdiChildren)
            {
                if (formCName is Zalvovik.PelmeRia.DataCollection.LateFeeBizForm.LateFeeHelpForm)
                {
                    if (formCName.WindowState == FormWindowState.Minimized)
                        formCName.WindowState = FormWindowState.Normal;
                    formCName.Activate();
                    return;
                }
            }
            // Otherwise a new help form is shown modally with ShowDialog, blocking this form until
            // it closes; it is not added as an MDI child.
            LateFeeHelpForm lateFeeHelpForm = new LateFeeHelpForm();
            lateFeeHelpForm.ShowDialog();
        }
        #endregion
    }
}
