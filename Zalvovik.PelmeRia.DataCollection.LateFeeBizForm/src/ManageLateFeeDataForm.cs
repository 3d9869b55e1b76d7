/*
 * Validates one back-payment entry on the form before it is accepted, reading the month pickers,
 * the person-type and reason combo boxes, the salary and base inputs and the insurance check
 * boxes. CheckFeeInfoLogic runs its checks in a fixed order and stops at the first failure. It
 * reports the control and a message through the errInfoMethod delegate it is given or through the
 * form's DealErrInfo, then returns false. Beyond the controls it uses form state (lateFeeFacade,
 * sOut_PostPay, dsSstype and the table bound to grdFeeYears) and fetches the person's existing fee
 * rows by ID card. One step can open a Yes/No dialog, and CreateCheckSingleMonthDataTable supplies
 * the fixed month windows used by the base-difference rule.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.LateFeeModel;

namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm
{
    public partial class ManageLateFeeDataForm : Form
    {
        /// <summary>
        /// The order matters because each check returns at once, so later checks can rely on
        /// earlier ones. Emptiness and ordering come first, then per-insurance earliest start
        /// months, then range rules against today and the fee-year table, and last the duplicate
        /// and rate-cycle lookups. For example, the same-year rule means the 201106/201107 split
        /// check can only catch ranges inside 2011.
        /// </summary>
        private bool CheckFeeInfoLogic(ErrInfoMethond errInfoMethod)
        {
            //检测：补缴月份
            if (string.IsNullOrEmpty(cDateFeeStartYearMonth.Text))
            {
                errInfoMethod(cDateFeeStartYearMonth, "补缴起年月为空！"); return false;
            }
            if (string.IsNullOrEmpty(cDateFeeEndYearMonth.Text))
            {
                errInfoMethod(cDateFeeEndYearMonth, "补缴止年月为空！"); return false;
            }

            // Both months become integers that the later code treats as yyyyMM (it compares them
            // with values such as 201201 and takes the year with /100), so ordering and range
            // checks are plain integer comparisons.
            int iStart = DataConvert.ToDigitalDate(cDateFeeStartYearMonth.Text.Trim());
            int iEnd = DataConvert.ToDigitalDate(cDateFeeEndYearMonth.Text.Trim());

            // Equal months pass, so a single-month back payment is allowed.
            if (iStart > iEnd)
            {
                errInfoMethod(cDateFeeStartYearMonth, "补缴起年月不能早于起始年月！"); return false;
            }

            // Rejects a range that starts before SY_Date and ends at or after it; a range may
            // start exactly on SY_Date or end before it. With SY_Date = 201107, 201105–201107
            // fails while 201107–201109 and 201105–201106 pass.
            if (SYCommon.SY_Date > iStart && SYCommon.SY_Date <= iEnd)
            {
                errInfoMethod(cDateFeeStartYearMonth, "补缴起止年月不能包含" + SYCommon.SY_Date + "政策年月！"); return false;
            }

            // Applies only when sOut_PostPay is "1" and the reason is not a base-difference
            // reason. The picker text is compared as a string with dashes removed, so "2011-06"
            // becomes "201106", which sorts before "201107" and is rejected.
            if (sOut_PostPay.Equals("1"))
            {
                if (!IsJSCFeeReason(cboBJYY.SelectedValue.ToString()))//如果不是基数差补缴，外埠延期不允许补过2011年7月
                {
                    if (cDateFeeStartYearMonth.Text.Replace("-", "").CompareTo("201107") < 0)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "外埠延期缴费人员不可以进行2011年7月之前的基金补缴！");
                        return false;
                    }
                }
            }

            // Integer division by 100 keeps the year, so 201211 and 201302 give 2012 and 2013 and
            // are rejected; the whole range must sit in one calendar year.
            if (iStart / 100 != iEnd / 100)
            {
                errInfoMethod(cDateFeeEndYearMonth, "补缴的时间范围不允许跨年度！"); return false;
            }

            //检测：缴费类型是否为空
            if (cboFeePsnType.SelectedIndex <= -1)
            {
                errInfoMethod(cboFeePsnType, "请选择缴费人员类别！"); return false;
            }

            //检测：缴费工资
            if (string.IsNullOrEmpty(numSalary.Text.Trim()))
            {
                errInfoMethod(numSalary, "请录入缴费工资！");
                return false;
            }           

            // Empty text is refused first, then the numeric value must be positive, so both 0 and
            // negative salaries fail.
            if (GetNumValue(numSalary.Value) <= 0)
            {
                errInfoMethod(numSalary, "缴费工资必须大于0！"); return false;
            }

            //初始化参数

            string strFeePsnType = cboFeePsnType.SelectedValue.ToString();
            if (chkGongFeiYiLiao.Checked)
            {
                if (iStart < 201201)
                {
                    errInfoMethod(cDateFeeStartYearMonth, "公费医疗补充保险补缴不得早于2012年01月！");
                    return false;
                }
            }
            // For medical insurance the earliest month depends on CheckMedicalOtherPlacePerson:
            // the types it accepts start at 200409 and may not use a base-difference reason, and
            // all other types start at 200104. Type "34" must then also reach 201110, on top of
            // whichever floor applied.
            if (chkYiLiao.Checked)
            {
                #region 外地型
                if (new CheckFeeBase(lateFeeFacade).CheckMedicalOtherPlacePerson(strFeePsnType))
                {
                    if (iStart < 200409)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "农民工医疗保险补缴不得早于2004年9月！");
                        return false;
                    }

                    if (IsJSCFeeReason(cboBJYY.SelectedValue.ToString()))
                    {
                        errInfoMethod(cboBJYY, "农民工医疗保险补缴原因不能选择基数差补缴！");
                        return false;
                    }
                }
                else
                #endregion
                {
                    if (iStart < 200104)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "医疗保险补缴不得早于2001年4月！");
                        return false;
                    }
                }
                if (strFeePsnType == "34")//--在华就业的外籍人员
                {
                    if (iStart < 201110)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "在华就业的外籍人员的医疗保险补缴早于2011年10月！");
                        return false;
                    }
                }
            }

            // Pension floors are set per person-type code; a code outside the branches below gets
            // no pension floor here.
            if (chkYanglao.Checked)
            {
                if (strFeePsnType == "2")
                {
                    if (iStart < 199807)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "外埠城镇职工养老保险补缴早于1998年7月！");
                        return false;
                    }
                }

                else if (strFeePsnType == "1")
                {
                    if (iStart < 199210)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "本市城镇职工养老保险补缴早于1992年10月！");
                        return false;
                    }
                }
                else if (strFeePsnType == "36" || strFeePsnType == "38")
                {
                    if (iStart < 200901)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "本市农村劳动力(养24号文)人员的养老保险补缴早于2009年1月！");
                        return false;
                    }

                }
                else if (strFeePsnType == "37"
                    || strFeePsnType == "35"
                    || strFeePsnType == "20"
                    || strFeePsnType == "4")
                {
                    if (iStart < 201001)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "外埠农村劳动力、本市农村劳动力人员的养老保险补缴早于2010年1月！");
                        return false;
                    }

                }
                else if (strFeePsnType == "34")
                {
                    if (iStart < 201110)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "在华就业的外籍人员的养老保险补缴早于2011年10月！");
                        return false;
                    }
                }
            }

            // Unemployment, work injury and maternity use the same code groups as pension
            // ("36"/"38", "37"/"35"/"20"/"4", "34") but end in an else branch, so every other code
            // gets a general floor.
            if (chkShiYe.Checked)
            {
                if (strFeePsnType == "36" || strFeePsnType == "38")
                {
                    if (iStart < 200901)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "本市农村劳动力(养24号文)人员的失业保险补缴早于2009年1月！");
                        return false;
                    }
                }
                else if (strFeePsnType == "37"
                    || strFeePsnType == "35"
                    || strFeePsnType == "20"
                    || strFeePsnType == "4")
                {
                    if (iStart < 201001)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "外埠农村劳动力,本市农村劳动力人员的失业保险补缴早于2010年1月！");
                        return false;
                    }
                }
                else if (strFeePsnType == "34")
                {
                    if (iStart < 201110)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "在华就业的外籍人员的失业保险补缴早于2011年10月！");
                        return false;
                    }
                }
                else
                {
                    if (iStart < 199911)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "失业保险补缴早于1999年11月！");
                        return false;
                    }
                }
            }

            if (chkGongShang.Checked)
            {
                if (strFeePsnType == "36" || strFeePsnType == "38")
                {
                    if (iStart < 200901)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "本市农村劳动力(养24号文)人员的工伤保险补缴早于2009年1月！");
                        return false;
                    }
                }
                else if (strFeePsnType == "37"
                    || strFeePsnType == "35"
                    || strFeePsnType == "20"
                    || strFeePsnType == "4")
                {
                    if (iStart < 201001)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "外埠农村劳动力,本市农村劳动力人员的工伤保险补缴早于2010年1月！");
                        return false;
                    }
                }
                else if (strFeePsnType == "34")
                {
                    if (iStart < 201110)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "在华就业的外籍人员的工伤保险补缴早于2011年10月！");
                        return false;
                    }
                }
                else
                {
                    if (iStart < 200401)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "工伤保险补缴早于2004年1月！");
                        return false;
                    }
                }
            }

            // For maternity the general 200507 floor also covers codes "1" and "2", which have no
            // branch of their own here.
            if (chkShengYu.Checked)
            {
                if (strFeePsnType == "36" || strFeePsnType == "38")
                {
                    if (iStart < 200901)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "本市农村劳动力(养24号文)人员的生育保险补缴早于2009年1月！");
                        return false;
                    }
                }
                else if (strFeePsnType == "37"
                    || strFeePsnType == "35"
                    || strFeePsnType == "20"
                    || strFeePsnType == "4")
                {
                    if (iStart < 201001)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "外埠农村劳动力,本市农村劳动力人员的生育保险补缴早于2010年1月！");
                        return false;
                    }
                }
                else if (strFeePsnType == "34")
                {
                    if (iStart < 201110)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "在华就业的外籍人员的生育保险补缴早于2011年10月！");
                        return false;
                    }
                }
                else
                {
                    if (iStart < 200507)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "本市城镇职工、外埠城镇职工生育保险补缴早于2005年7月！");
                        return false;
                    }
                }
            }

            //检测：补缴止年月
            if (iEnd >= Convert.ToInt32(DateTime.Now.Date.ToString("yyyyMM")))
            {
                errInfoMethod(cDateFeeEndYearMonth, "补缴止年月必须早于当前年月！"); return false;
            }

            // The range is already confined to one year, so this only matters in 2011:
            // 201105–201108 fails, while 201101–201106 and 201107–201112 pass.
            if (iStart <= 201106 && iEnd >= 201107)
            {
                errInfoMethod(cDateFeeEndYearMonth, "2011年7月之前与2011年7月之后的补缴数据必须分开计算！"); return false;
            }

            //检测：最低工资
            if (!IsJSCFeeReason(cboBJYY.SelectedValue.ToString()))
            {
                decimal bottomSalary = lateFeeFacade.GetBottomSalaryByYearMonth(iStart.ToString());
                if (bottomSalary > GetNumValue(numSalary.Text))
                {
                    numSalary.Value = Math.Round(bottomSalary, 0, MidpointRounding.AwayFromZero);
                    DealErrInfo(numSalary, string.Format("{0}缴费工资不能低于最低工资{1}元！", DataConvert.GetDisplayDateTimeToChina(iStart), bottomSalary));
                    return false;
                }
            }

            //检测：补缴时间范围
            DataSet ds = new LateFeeFacade().GetLateFeePsnFeeInfo(string.Format("IDCARD = '{0}'", txtIDCard.Text.Trim().Replace("'", "''")), string.Empty);

            DataRow[] rows;
            // The grid's table lists fee periods as STARTMONTH/ENDMONTH. A range lying wholly
            // after the latest end or wholly before the earliest start is refused here; a range
            // that overlaps the span still has to fit inside one period.
            DataTable dt = grdFeeYears.DataSource as DataTable;
            if (Convert.ToInt32(dt.Compute("MAX(ENDMONTH)", string.Empty)) < iStart || Convert.ToInt32(dt.Compute("MIN(STARTMONTH)", string.Empty)) > iEnd)
            {
                errInfoMethod(cDateFeeStartYearMonth, string.Format("补缴时间必须在社保缴费年度表中时间范围之内！"));
                return false;
            }
            else
            {
                // A row must contain both iStart and iEnd, so when the start falls in one period
                // and the end in the next, no row matches and the entry is refused as spanning
                // periods.
                rows = dt.Select(string.Format("(STARTMONTH <= {0} and ENDMONTH >={0}) AND (STARTMONTH <= {1} and ENDMONTH >={1})", iStart, iEnd));
                if (rows.Length > 0)
                {
                    int startMonth = Convert.ToInt32(rows[0]["STARTMONTH"]);
                    int endMonth = Convert.ToInt32(rows[0]["ENDMONTH"]);
                }
                else
                {
                    errInfoMethod(cDateFeeStartYearMonth, string.Format("补缴信息每次只允许录入一个缴费期间内的数据！"));
                    return false;
                }
            }

            //处理正常数据--------------------------------
            if (chkYanglao.Checked || chkShiYe.Checked || chkGongShang.Checked || chkShengYu.Checked)
            {
                //检测：补缴时间不能早于发照时间
                if (!IsJSCFeeReason(cboBJYY.SelectedValue.ToString()) && !string.IsNullOrEmpty(txtINCOLICENSEDATE.Text.Trim()))
                {
                    // Integer division by 100 drops the last two digits of the licence-date number
                    // so it is compared with iStart at month level. An earlier start is only a
                    // warning: Yes lets validation go on, and No fails it.
                    int incorporateDate = DataConvert.ToDigitalDate(txtINCOLICENSEDATE.Text.Trim());
                    if (iStart < incorporateDate / 100)
                    {
                        if (MessageBox.Show(this, "补缴起始年月早于该补缴单位的发照日期,是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            errInfoMethod(cDateFeeStartYearMonth, "补缴起始年月不能早于该补缴单位的发照日期！"); return false;
                        }
                    }
                }

                #region
                // Reason codes "403" and "503" may reach back only one calendar year: run in year
                // Y, a start in Y or Y-1 passes and Y-2 fails. This error goes through
                // DealErrInfo.
                if (cboBJYY.SelectedValue.ToString() == "403" || cboBJYY.SelectedValue.ToString() == "503")
                {
                    if (iStart / 100 < DateTime.Now.AddYears(-1).Year)
                    {
                        DealErrInfo(cDateFeeStartYearMonth, "专项审计补缴只能补缴当前年度及上年度的数据！");
                        return false;
                    }
                }
                #endregion

                if (IsJSCFeeReason(cboBJYY.SelectedValue.ToString()) == true)
                {
                    // With a base-difference reason, a range that starts in, ends in or encloses a
                    // fixed window must be one month. 201005–201006 matches the first window and
                    // fails, while 201005–201005 passes because the leading {0}<>{1} term is
                    // false; 201003–201008 fails by enclosing the window.
                    DataTable table = CreateCheckSingleMonthDataTable();


                    rows = table.Select(string.Format("{0}<>{1} AND ((STARTMONTH <= {0} and ENDMONTH >={0}) OR (STARTMONTH <= {1} and ENDMONTH >={1}) OR (STARTMONTH >= {0} and ENDMONTH <={1}))", iStart, iEnd));
                    if (rows.Length > 0)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, string.Format("2010年4月～7月，2011年4月～5月做基数差补缴业务时，按月分开补缴！"));
                        return false;
                    }
                }


            }

            //检测：基数差上报必需要有基数
            if (IsJSCFeeReason(cboBJYY.SelectedValue.ToString()) == true)
            {
                if (chkYiLiao.Checked == true)
                {
                    if (GetNumValue(txtFeeBase_YiLiao.Text.Trim()) <= 0)
                    {
                        DealErrInfo(txtFeeBase_YiLiao, "医疗保险缴费基数必须大于零！"); return false;
                    }
                }

                if (chkYanglao.Checked == true)
                {
                    if (GetNumValue(txtFeeBase_Yanglao.Text.Trim()) <= 0)
                    {
                        DealErrInfo(txtFeeBase_Yanglao, "养老保险缴费基数必须大于零！"); return false;
                    }
                }

                if (chkShiYe.Checked == true)
                {
                    if (GetNumValue(txtFeeBase_ShiYe.Text.Trim()) <= 0)
                    {
                        DealErrInfo(txtFeeBase_ShiYe, "失业保险缴费基数必须大于零！"); return false;
                    }
                }

                if (chkGongShang.Checked == true)
                {
                    if (GetNumValue(txtFeeBase_GongShang.Text.Trim()) <= 0)
                    {
                        DealErrInfo(txtFeeBase_GongShang, "工伤保险缴费基数必须大于零！"); return false;
                    }
                }

                if (chkShengYu.Checked == true)
                {
                    if (GetNumValue(txtFeeBase_ShengYu.Text.Trim()) <= 0)
                    {
                        DealErrInfo(txtFeeBase_ShengYu, "生育保险缴费基数必须大于零！"); return false;
                    }
                }
            }

            //检测：数据库中该补缴时间范围内是否有相同的纪录
            List<string> sstypes = new List<string>();
            if (chkYiLiao.Checked)
            {
                sstypes.Add(((int)SSTypeEnum.YiLiao).ToString());
            }
            if (chkYanglao.Checked)
            {
                // Pension is matched using the YangLao code, both here and in the
                // rate-cycle checks below, so existing pension rows must carry that code to be
                // found.
                sstypes.Add(((int)SSTypeEnum.YangLao).ToString());
            }
            if (chkShiYe.Checked)
            {
                sstypes.Add(((int)SSTypeEnum.ShiYe).ToString());
            }
            if (chkShengYu.Checked)
            {
                sstypes.Add(((int)SSTypeEnum.ShengYu).ToString());
            }
            if (chkGongShang.Checked)
            {
                sstypes.Add(((int)SSTypeEnum.GongShang).ToString());
            }

            // Any stored row for this person with YEARMONTH between iStart and iEnd inclusive and
            // one of the chosen codes counts as a duplicate. The message names the first match's
            // month and the insurance name looked up by code in D_SSTYPE.
            rows = ds.Tables[0].Select(string.Format("YEARMONTH <= {0} AND YEARMONTH >={1} AND SSTYPE IN ('{2}')", iEnd, iStart, string.Join("','", sstypes.ToArray())));

            if (rows.Length > 0)
            {
                Dictionary<string, string> dictSSType = DataConvert.ConvertDataTableToDictionary(dsSstype.Tables["D_SSTYPE"], "CODE", "NAME");
                errInfoMethod(cDateFeeStartYearMonth, string.Format("数据库中已存在该人员{0}的{1}缴费记录！", rows[0]["YEARMONTH"], dictSSType[rows[0]["SSTYPE"].ToString()]));
                return false;
            }
            // Each facade call below gets the range as yyyyMM strings, and a true result fails
            // validation. Medical makes one call keyed by the other-place classification; pension
            // and unemployment check employer and personal cycles; maternity checks only the
            // employer cycle; work injury has no call here.
            CheckFeeBase c = null;
            if (chkYiLiao.Checked)
            {
                c = new CheckFeeBase(lateFeeFacade);
                if (lateFeeFacade.IsTimeSpanInDifferentMedicalRateCyc(iStart.ToString(), iEnd.ToString(), c.CheckMedicalOtherPlacePerson(strFeePsnType)))
                {
                    DealErrInfo(cDateFeeEndYearMonth, "补缴时间范围内存在多个医疗保险缴费！");
                    return false;
                }
            }
            if (chkYanglao.Checked)
            {
                if (lateFeeFacade.IsTimeSpanInDifferentCorpRateCyc(iStart.ToString(), iEnd.ToString(), cboFeePsnType.SelectedValue.ToString(), ((int)SSTypeEnum.YangLao).ToString()))
                {
                    DealErrInfo(cDateFeeEndYearMonth, "补缴时间范围内存在多个养老保险单位缴费！");
                    return false;
                }
                if (lateFeeFacade.IsTimeSpanInDifferentPersonRateCyc(iStart.ToString(), iEnd.ToString(), ((int)SSTypeEnum.YangLao).ToString()))
                {
                    DealErrInfo(cDateFeeEndYearMonth, "补缴时间范围内存在多个养老保险个人缴费！");
                    return false;
                }
            }
            if (chkShiYe.Checked)
            {
                if (lateFeeFacade.IsTimeSpanInDifferentCorpRateCyc(iStart.ToString(), iEnd.ToString(), strFeePsnType, ((int)SSTypeEnum.ShiYe).ToString()))
                {
                    DealErrInfo(cDateFeeEndYearMonth, "补缴时间范围内存在多个失业保险单位缴费！");
                    return false;
                }
                if (lateFeeFacade.IsTimeSpanInDifferentPersonRateCyc(iStart.ToString(), iEnd.ToString(), ((int)SSTypeEnum.ShiYe).ToString()))
                {
                    DealErrInfo(cDateFeeEndYearMonth, "补缴时间范围内存在多个失业保险个人缴费！");
                    return false;
                }
            }
            if (chkShengYu.Checked)
            {
                if (lateFeeFacade.IsTimeSpanInDifferentCorpRateCyc(iStart.ToString(), iEnd.ToString(), strFeePsnType, ((int)SSTypeEnum.ShengYu).ToString()))
                {
                    DealErrInfo(cDateFeeEndYearMonth, "补缴时间范围内存在多个生育保险单位缴费！");
                    return false;
                }
            }

            // Reached only when every check has passed, including a Yes answer to any licence-date
            // prompt.
            return true;
        }

        /// <summary>
        /// Builds a new two-row table each call, holding the windows 201004–201007 and
        /// 201104–201105. The columns are added without a type, so the months are stored as
        /// strings.
        /// </summary>
        private static DataTable CreateCheckSingleMonthDataTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("STARTMONTH");
            table.Columns.Add("ENDMONTH");
            table.Rows.Add(new object[] { 201004.ToString(), 201007.ToString() });
            table.Rows.Add(new object[] { 201104.ToString(), 201105.ToString() });
            return table;
        }
    }
}
