/*
 * Validates the inputs for computing one person's back-payment of insurance contributions on this
 * form, and releases the form's components on disposal. CheckComputeAllFeeInfoLogic takes the raw
 * strings from the form and checks them in a fixed order. At the first failure it passes the
 * control at fault and a message to the errInfoMethod callback, then returns false. The checks
 * draw on the period rows bound to grdFeeYears, on existing records fetched by ID card, and on
 * rate, minimum-salary and person-type lookups through lateFeeFacade. Which insurance kinds get
 * checked depends on which base strings are non-empty.
 */
namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm
{
    using Zalvovik.PelmeRia.DataCollection.ClientCommon;
    using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
    using Zalvovik.PelmeRia.DataCollection.Common;
    using Zalvovik.PelmeRia.DataCollection.Facade;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    /// <summary>
    /// 欠费月补录
    /// </summary>
    public partial class ManageLateFeeDataForm : Form
    {
        #region 逻辑校验
        /// <summary>
        /// 计算缴费信息时的检验逻辑
        /// </summary>
        private bool CheckComputeAllFeeInfoLogic(string bjyy, string corpsn, string idcard, string psnName,
            string dateString, string yanglaoBase, string shiyeBase, string gongshangBase, string shengyuBase,
            string yiLiaoBase, string gongshangRage, string salary, string feePsnTypeCode, string dateStart, string dateEnd,ErrInfoMethond errInfoMethod)
        {
            #region 基本信息
            // The empty checks must come before the Trim calls below, because a null dateStart or
            // dateEnd would throw there instead of being reported to the user.
            if (string.IsNullOrEmpty(dateStart))
            {
                errInfoMethod(cDateFeeStartYearMonth, "补缴起年月为空！");
                return false;
            }
            if (string.IsNullOrEmpty(dateEnd))
            {
                errInfoMethod(cDateFeeEndYearMonth, "补缴止年月为空！");
                return false;
            }
            // Later steps divide these by 100 to get the year and compare them with DateTime.Now
            // formatted as yyyyMM, so they are handled as yyyyMM integers from here on.
            int tmpDateFeeStartMonth = DataConvert.ToDigitalDate(dateStart.Trim());
            int tmpDateFeeEndMonth = DataConvert.ToDigitalDate(dateEnd.Trim());
            if (tmpDateFeeStartMonth > tmpDateFeeEndMonth)
            {
                errInfoMethod(cDateFeeStartYearMonth, "补缴起年月不能早于起始年月！");
                return false;
            }

            //此限制年度是根据客户要求来做的
            if (tmpDateFeeStartMonth / 100 != tmpDateFeeEndMonth / 100)
            {
                errInfoMethod(cDateFeeEndYearMonth, "补缴的时间范围不允许跨年度！");
                return false;
            }
            if (string.IsNullOrEmpty(feePsnTypeCode))
            {
                errInfoMethod(cboFeePsnType, "请选择缴费人员类别！");
                return false;
            }
            // Salary is tested for empty before GetNumValue parses it, so a blank entry gets its
            // own message instead of the not-positive one.
            if (string.IsNullOrEmpty(salary))
            {
                errInfoMethod(numSalary, "请录入缴费工资！");
                return false;
            }
            if (this.GetNumValue(salary) <= decimal.Zero)
            {
                errInfoMethod(numSalary, "缴费工资必须大于0！");
                return false;
            }
            // A non-empty base string is what marks an insurance kind as part of this
            // back-payment. An empty medical base skips every medical rule here.
            if (!string.IsNullOrEmpty(yiLiaoBase))
            {
                // The person-type check picks which lower limit applies to the medical start
                // month. When it returns true, the base-difference reason is also refused for
                // medical.
                if (!new CheckFeeBase(lateFeeFacade).CheckMedicalOtherPlacePerson(feePsnTypeCode))
                {
                    if (tmpDateFeeStartMonth < 200104)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "医疗保险补缴不得早于2001年4月！");
                        return false;
                    }
                }
                else
                {

                    if (tmpDateFeeStartMonth < 200409)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "农民工医疗保险补缴不得早于2004年9月！");
                        return false;
                    }
                    if (this.IsJSCFeeReason(bjyy))
                    {
                        errInfoMethod(cboBJYY, "农民工医疗保险补缴原因不能选择基数差补缴！");
                        return false;
                    }
                }
                // Code "34" is checked after the if/else, so it applies in both branches and can
                // raise the floor set by either of them.
                if (feePsnTypeCode == "34" && tmpDateFeeStartMonth < 201110)
                {
                    errInfoMethod(cDateFeeStartYearMonth, "在华就业的外籍人员的医疗保险补缴早于2011年10月！");
                    return false;
                }
            }
            // Only the listed person-type codes have a pension floor. In the final else-if the
            // code and the date are joined, so any other code falls through with no pension limit
            // at all.
            if (!string.IsNullOrEmpty(yanglaoBase))
            {
                if (feePsnTypeCode == "2")
                {
                    if (tmpDateFeeStartMonth < 199807)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "外埠城镇职工养老保险补缴早于1998年7月！");
                        return false;
                    }
                }
                else if (feePsnTypeCode == "1")
                {
                    if (tmpDateFeeStartMonth < 199210)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "本市城镇职工养老保险补缴早于1992年10月！");
                        return false;
                    }
                }
                else if (feePsnTypeCode == "36" || feePsnTypeCode == "38")
                {
                    if (tmpDateFeeStartMonth < 200901)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "本市农村劳动力(养24号文)人员的养老保险补缴早于2009年1月！");
                        return false;
                    }
                }
                else if (feePsnTypeCode == "37" || feePsnTypeCode == "35" || feePsnTypeCode == "20" || feePsnTypeCode == "4")
                {
                    if (tmpDateFeeStartMonth < 201001)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "外埠农村劳动力、本市农村劳动力人员的养老保险补缴早于2010年1月！");
                        return false;
                    }
                }
                else if (feePsnTypeCode == "34" && tmpDateFeeStartMonth < 201110)
                {
                    errInfoMethod(cDateFeeStartYearMonth, "在华就业的外籍人员的养老保险补缴早于2011年10月！");
                    return false;
                }
            }
            // Unlike pension, unemployment, injury and maternity end in a plain else-if on the
            // month alone. Every unlisted person-type code still gets a general floor.
            if (!string.IsNullOrEmpty(shiyeBase))
            {
                if (feePsnTypeCode == "36" || feePsnTypeCode == "38")
                {
                    if (tmpDateFeeStartMonth < 200901)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "本市农村劳动力(养24号文)人员的失业保险补缴早于2009年1月！");
                        return false;
                    }
                }
                else if (feePsnTypeCode == "37" || feePsnTypeCode == "35" || feePsnTypeCode == "20" || feePsnTypeCode == "4")
                {
                    if (tmpDateFeeStartMonth < 201001)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "外埠农村劳动力,本市农村劳动力人员的失业保险补缴早于2010年1月！");
                        return false;
                    }
                }
                else if (feePsnTypeCode == "34")
                {
                    if (tmpDateFeeStartMonth < 201110)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "在华就业的外籍人员的失业保险补缴早于2011年10月！");
                        return false;
                    }
                }
                else if (tmpDateFeeStartMonth < 199911)
                {
                    errInfoMethod(cDateFeeStartYearMonth, "失业保险补缴早于1999年11月！");
                    return false;
                }
            }


            if (!string.IsNullOrEmpty(gongshangBase))
            {
                if (feePsnTypeCode == "36" || feePsnTypeCode == "38")
                {
                    if (tmpDateFeeStartMonth < 200901)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "本市农村劳动力(养24号文)人员的工伤保险补缴早于2009年1月！");
                        return false;
                    }
                }
                else if (feePsnTypeCode == "37" || feePsnTypeCode == "35" || feePsnTypeCode == "20" || feePsnTypeCode == "4")
                {
                    if (tmpDateFeeStartMonth < 201001)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "外埠农村劳动力,本市农村劳动力人员的工伤保险补缴早于2010年1月！");
                        return false;
                    }
                }
                else if (feePsnTypeCode == "34")
                {
                    if (tmpDateFeeStartMonth < 201110)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "在华就业的外籍人员的工伤保险补缴早于2011年10月！");
                        return false;
                    }
                }
                else if (tmpDateFeeStartMonth < 200401)
                {
                    errInfoMethod(cDateFeeStartYearMonth, "工伤保险补缴早于2004年1月！");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(shengyuBase))
            {
                if (feePsnTypeCode == "36" || feePsnTypeCode == "38")
                {
                    if (tmpDateFeeStartMonth < 200901)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "本市农村劳动力(养24号文)人员的生育保险补缴早于2009年1月！");
                        return false;
                    }
                }
                else if (feePsnTypeCode == "37" || feePsnTypeCode == "35" || feePsnTypeCode == "20" || feePsnTypeCode == "4")
                {
                    if (tmpDateFeeStartMonth < 201001)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "外埠农村劳动力,本市农村劳动力人员的生育保险补缴早于2010年1月！");
                        return false;
                    }
                }
                else if (feePsnTypeCode == "34")
                {
                    if (tmpDateFeeStartMonth < 201110)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "在华就业的外籍人员的生育保险补缴早于2011年10月！");
                        return false;
                    }
                }
                else if (tmpDateFeeStartMonth < 200507)
                {
                    errInfoMethod(cDateFeeStartYearMonth, "生育保险补缴早于2005年7月！");
                    return false;
                }
            }
            #region 补缴止年月必须早于当前年月
            // The end month must be strictly before the current month. If the clock reads a month
            // formatted as 202405, then 202404 passes and 202405 is rejected.
            if (tmpDateFeeEndMonth >= Convert.ToInt32(System.DateTime.Now.Date.ToString("yyyyMM")))
            {
                errInfoMethod(cDateFeeEndYearMonth, "补缴止年月必须早于当前年月！");
                return false;
            }
            #endregion
            #region 2011年7月之前与2011年7月之后的数据不能在一起补缴
            // The year is already fixed by the check above, so this only catches ranges inside
            // that year that cross the boundary. For example, 201103 to 201109 is refused, while
            // 201101 to 201106 and 201107 to 201112 pass separately.
            if (tmpDateFeeStartMonth <= 201106 && tmpDateFeeEndMonth >= 201107)
            {
                errInfoMethod(cDateFeeEndYearMonth, "2011年7月之前与2011年7月之后的补缴数据必须分开计算！");
                return false;
            }
            #endregion
            #region 校验缴费工资
            // The minimum salary is looked up for the start month only and is skipped for the
            // base-difference reason. Because the test is strictly greater than, a salary equal to
            // the minimum passes.
            if (!this.IsJSCFeeReason(bjyy))
            {
                decimal bottomSalary = this.lateFeeFacade.GetBottomSalaryByYearMonth(tmpDateFeeStartMonth.ToString());
                if (bottomSalary > this.GetNumValue(salary))
                {
                    errInfoMethod(numSalary, string.Format("{0}缴费工资不能低于最低工资{1}元！", DataConvert.GetDisplayDateTimeToChina(tmpDateFeeStartMonth), bottomSalary));
                    return false;
                }
            }
            #endregion
            #region 校验缴费年月与补缴明细中是否有重合计月
            // These are existing records for the same ID card. Single quotes are doubled so the
            // value stays inside the quoted filter literal, and the result is used by the overlap
            // check further down.
            DataSet lateFeeDS = new LateFeeFacade().GetLateFeePsnFeeInfo(
                String.Format("IDCARD = '{0}'", idcard.Trim().Replace("'", "''")), String.Empty);
            DataTable dgDataSource = grdFeeYears.DataSource as DataTable;
          
            //检查是否包含在补缴年度范围内
            DataRow[] lateFeeInfo = dgDataSource.Select(string.Format(
                "(STARTMONTH <= {0} and ENDMONTH >={0}) AND (STARTMONTH <= {1} and ENDMONTH >={1})", tmpDateFeeStartMonth, tmpDateFeeEndMonth));
            // When a row matches, nothing from it is carried forward; the match itself is the pass
            // condition.
            if (lateFeeInfo.Length > 0)
            {
                int lateFeeStartMonth = Convert.ToInt32(lateFeeInfo[0]["STARTMONTH"]);
                int lateFeeEndDate = Convert.ToInt32(lateFeeInfo[0]["ENDMONTH"]);
            }
            else
            {
                errInfoMethod(cDateFeeStartYearMonth, String.Format("补缴信息每次只允许录入一个缴费期间内的数据！", tmpDateFeeStartMonth));
                return false;
            }
            #endregion
            #region 校验年度
            // This block runs only when at least one of pension, unemployment, injury or maternity
            // is present. A medical-only entry skips both the year limit and the single-month
            // rule.
            if (!string.IsNullOrEmpty(yanglaoBase) || !string.IsNullOrEmpty(shiyeBase) || !string.IsNullOrEmpty(gongshangBase) || !string.IsNullOrEmpty(shengyuBase))
            {
                // For reason codes "403" and "503", the start year must be no earlier than last
                // year, measured from the clock at call time.
                if (bjyy == "403" || bjyy == "503")
                {
                    if (tmpDateFeeStartMonth / 100 < (DateTime.Now.AddYears(-1).Year))
                    {
                        errInfoMethod(cDateFeeStartYearMonth, "专项审计补缴只能补缴当前年度及上年度的数据！");
                        return false;
                    }
                }
                #region 2010年4月～7月,2011年4月～5月跨年度做基数差补缴业务,限制只能按月分开录入
                if (this.IsJSCFeeReason(bjyy))
                {
                    DataTable tmpCheckSingleMonthDT = CreateCheckSingleMonthDataTable(); //构造一个存储异常缴费时间的表
                    // The filter requires start and end to differ, so a one-month entry always
                    // passes. A multi-month range is rejected if either end falls inside a listed
                    // row, or if the range fully contains a row.
                    lateFeeInfo = tmpCheckSingleMonthDT.Select(string.Format(
                        "{0}<>{1} AND ((STARTMONTH <= {0} and ENDMONTH >={0}) OR (STARTMONTH <= {1} and ENDMONTH >={1}) OR (STARTMONTH >= {0} and ENDMONTH <={1}))", tmpDateFeeStartMonth, tmpDateFeeEndMonth));
                    if (lateFeeInfo.Length > 0)
                    {
                        errInfoMethod(cDateFeeStartYearMonth, string.Format("2010年4月～7月，2011年4月～5月做基数差补缴业务时，按月分开补缴！"));
                        return false;
                    }
                }
                #endregion
            }
            #endregion
            #region 校验缴费基数,缴费基数必须大于0
            // Bases are only required to be positive for the base-difference reason. For other
            // reasons a present base may still be zero or negative at this point.
            if (this.IsJSCFeeReason(bjyy))
            {
                if (!string.IsNullOrEmpty(yiLiaoBase) && this.GetNumValue(yiLiaoBase.Trim()) <= decimal.Zero)
                {
                    errInfoMethod(txtFeeBase_YiLiao, "医疗保险缴费基数必须大于零！");
                    return false;
                }
                if (!string.IsNullOrEmpty(yanglaoBase) && this.GetNumValue(yanglaoBase.Trim()) <= decimal.Zero)
                {
                    errInfoMethod(txtFeeBase_Yanglao, "养老保险缴费基数必须大于零！");
                    return false;
                }
                if (!string.IsNullOrEmpty(shiyeBase) && this.GetNumValue(shiyeBase.Trim()) <= decimal.Zero)
                {
                    errInfoMethod(txtFeeBase_ShiYe, "失业保险缴费基数必须大于零！");
                    return false;
                }
                if (!string.IsNullOrEmpty(gongshangBase) && this.GetNumValue(gongshangBase.Trim()) <= decimal.Zero)
                {
                    errInfoMethod(txtFeeBase_GongShang, "工伤保险缴费基数必须大于零！");
                    return false;
                }
                if (!string.IsNullOrEmpty(shengyuBase) && this.GetNumValue(shengyuBase.Trim()) <= decimal.Zero)
                {
                    errInfoMethod(txtFeeBase_ShengYu, "生育保险缴费基数必须大于零！");
                    return false;
                }
            }
            #endregion
            #region 与当前补缴的年月重合校验

            // The list holds the numeric SSTypeEnum codes of the kinds being paid, in the same
            // string form as the SSTYPE column. It is joined into an IN ('a','b') list for the
            // filter below.
            List<string> feeIndexList = new List<string>();
            if (!string.IsNullOrEmpty(yiLiaoBase))
            {
                feeIndexList.Add(Convert.ToInt32(SSTypeEnum.YiLiao).ToString());
            }
            if (!string.IsNullOrEmpty(yanglaoBase))
            {
                feeIndexList.Add(Convert.ToInt32(SSTypeEnum.YangLao).ToString());
            }
            if (!string.IsNullOrEmpty(shiyeBase))
            {
                feeIndexList.Add(Convert.ToInt32(SSTypeEnum.ShiYe).ToString());
            }
            if (!string.IsNullOrEmpty(shengyuBase))
            {
                feeIndexList.Add(Convert.ToInt32(SSTypeEnum.ShengYu).ToString());
            }
            if (!string.IsNullOrEmpty(gongshangBase))
            {
                feeIndexList.Add(Convert.ToInt32(SSTypeEnum.GongShang).ToString());
            }

            // Any stored month for this ID card that falls within the inclusive start-to-end
            // range, for one of the selected kinds, is treated as a duplicate.
            lateFeeInfo = lateFeeDS.Tables[0].Select(string.Format("YEARMONTH <= {0} AND YEARMONTH >={1} AND SSTYPE IN ('{2}')", tmpDateFeeEndMonth, tmpDateFeeStartMonth, string.Join("','", feeIndexList.ToArray())));

            if (lateFeeInfo.Length > 0)
            {
                // The D_SSTYPE table turns the stored SSTYPE code into its display name. Only the
                // first conflicting row is reported.
                Dictionary<string, string> sstype = DataConvert.ConvertDataTableToDictionary(dsSstype.Tables["D_SSTYPE"], "CODE", "NAME");
                errInfoMethod(cDateFeeStartYearMonth, string.Format("数据库中已存在该人员{0}的{1}缴费记录！", lateFeeInfo[0]["YEARMONTH"], sstype[lateFeeInfo[0]["SSTYPE"].ToString()]));
                return false;
            }
            #endregion

            #region 校验缴费基数费率
            // Each present kind must fall within a single rate cycle over the whole range. Medical
            // passes the same person-type flag as above to the lookup.
            if (!string.IsNullOrEmpty(yiLiaoBase))
            {
                CheckFeeBase checkFeeBase = new CheckFeeBase(this.lateFeeFacade);
                if (lateFeeFacade.IsTimeSpanInDifferentMedicalRateCyc(tmpDateFeeStartMonth.ToString(), tmpDateFeeEndMonth.ToString(), checkFeeBase.CheckMedicalOtherPlacePerson(feePsnTypeCode)))
                {
                    errInfoMethod(cDateFeeEndYearMonth, "补缴时间范围内存在多个医疗保险缴费！");
                    return false;
                }
            }
            // Pension and unemployment are checked against both the employer and the personal rate
            // cycles. Maternity is checked only against the employer cycle, and injury is not
            // checked here.
            if (!string.IsNullOrEmpty(yanglaoBase))
            {
                if (lateFeeFacade.IsTimeSpanInDifferentCorpRateCyc(tmpDateFeeStartMonth.ToString(), tmpDateFeeEndMonth.ToString(), feePsnTypeCode.ToString(), Convert.ToInt32(SSTypeEnum.YangLao).ToString()))
                {
                    errInfoMethod(cDateFeeEndYearMonth, "补缴时间范围内存在多个养老保险单位缴费！");
                    return false;
                }
                if (lateFeeFacade.IsTimeSpanInDifferentPersonRateCyc(tmpDateFeeStartMonth.ToString(), tmpDateFeeEndMonth.ToString(), Convert.ToInt32(SSTypeEnum.YangLao).ToString()))
                {
                    errInfoMethod(cDateFeeEndYearMonth, "补缴时间范围内存在多个养老保险个人缴费！");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(shiyeBase))
            {
                if (lateFeeFacade.IsTimeSpanInDifferentCorpRateCyc(tmpDateFeeStartMonth.ToString(), tmpDateFeeEndMonth.ToString(), feePsnTypeCode, Convert.ToInt32(SSTypeEnum.ShiYe).ToString()))
                {
                    errInfoMethod(cDateFeeEndYearMonth, "补缴时间范围内存在多个失业保险单位缴费！");
                    return false;
                }
                if (lateFeeFacade.IsTimeSpanInDifferentPersonRateCyc(tmpDateFeeStartMonth.ToString(), tmpDateFeeEndMonth.ToString(), Convert.ToInt32(SSTypeEnum.ShiYe).ToString()))
                {
                    errInfoMethod(cDateFeeEndYearMonth, "补缴时间范围内存在多个失业保险个人缴费！");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(shengyuBase))
            {
                if (lateFeeFacade.IsTimeSpanInDifferentCorpRateCyc(tmpDateFeeStartMonth.ToString(), tmpDateFeeEndMonth.ToString(), feePsnTypeCode, Convert.ToInt32(SSTypeEnum.ShengYu).ToString()))
                {
                    errInfoMethod(cDateFeeEndYearMonth, "补缴时间范围内存在多个生育保险单位缴费！");
                    return false;
                }
            }
            #endregion
            
            #endregion
            // True is returned only after every check above has passed. Callers can rely on the
            // start and end months being ordered, within one year and one grid period, and free of
            // stored overlaps for the chosen kinds.
            return true;
        }
        #endregion
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            // base.Dispose then always runs so the form's own resources are freed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
