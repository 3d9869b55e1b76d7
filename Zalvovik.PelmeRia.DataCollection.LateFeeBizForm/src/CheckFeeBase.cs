/*
 * Computes contribution bases, rates and back-payment amounts for one person and collection month,
 * for pension, medical, unemployment, work-injury and maternity insurance. Each request builds a
 * fresh AbstractFeeBaseComputer subclass from the insurance type, copying this object's
 * year-month, person type and salary, so changing a property affects only later calls.
 * ComputeCorpAndPersonRate copies the computer's rates into a shared dictionary, and ComputeBJCE
 * and ComputeTCJJ then read the rates from it. The SPBZ index scales a base by the ratio of two
 * yearly average salaries fetched through the facade.
 */
using System;
using System.Collections.Generic;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common;

/// <summary>
/// 功能说明：缴费基数的相关计算
/// </summary>
namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm
{
    /// <summary>
    /// 缴费基数相关计算
    /// </summary>
    public class CheckFeeBase
    {
        /// <summary>
        /// The facade is handed to every computer built here and is also called directly for
        /// average salaries and the pension transfer scale.
        /// </summary>
        private LateFeeFacade lateFeeFacade;
        /// <summary>
        /// These four values are passed to each new computer; FeeReason is used only here, by
        /// ComputeSPBZ.
        /// </summary>
        private string _yearMonth;
        private string _feePsnType;
        private decimal _salary;
        private string _feeReason;
        private Dictionary<string, decimal> _feeBaseDictionary;//存放当前工资对应的四险缴费信息
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="lateFeeFacade"></param>
        public CheckFeeBase(LateFeeFacade lateFeeFacade)
        {
            this.lateFeeFacade = lateFeeFacade;
            // The dictionary must exist before ComputeBJCE or ComputeTCJJ index "CorpRate";
            // without this an index lookup would throw KeyNotFoundException.
            ResetFeeBaseDictionary();            
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="yearMonth">征缴年月</param>
        /// <param name="feePsnType">人员类型</param>
        /// <param name="feeReason">缴费事由</param>
        /// <param name="salary">工资</param>
        /// <param name="lateFeeFacade"></param>
        public CheckFeeBase(string yearMonth, string feePsnType, string feeReason, decimal salary, LateFeeFacade lateFeeFacade)
            : this(lateFeeFacade)
        {
            _yearMonth = yearMonth;
            _salary = salary;
            _feePsnType = feePsnType;
            _feeReason = feeReason;
        }

        /// <summary>
        /// 征缴年月
        /// </summary>
        public string YearMonth
        {
            get { return _yearMonth; }
            set { _yearMonth = value; }
        }


        /// <summary>
        /// 人员类型
        /// </summary>
        public string FeePsnType
        {
            get { return _feePsnType; }
            set { _feePsnType = value; }
        }

        /// <summary>
        /// 工资
        /// </summary>
        public decimal Salary
        {
            get { return _salary; }
            set { _salary = value; }
        }

        /// <summary>
        /// 缴费事由
        /// </summary>
        public string FeeReason
        {
            get { return _feeReason; }
            set { _feeReason = value; }
        }

        /// <summary>
        /// 当前月份、属性、工资、类型等条件下的缴费信息
        /// </summary>
        public Dictionary<string, decimal> FeeBaseDictionary
        {
            get
            {
                // Returns the live instance. ComputeCorpAndPersonRate replaces it with a new
                // dictionary, so a reference taken earlier keeps the old values.
                return _feeBaseDictionary;
            }
        }

        /// <summary>
        /// 重设缴费基数信息字典
        /// </summary>
        private void ResetFeeBaseDictionary()
        {
            // A new instance rather than Clear(), so keys added by assignment (such as
            // "YangLaoDWHZ") disappear and every listed key starts at its default.
            _feeBaseDictionary = new Dictionary<string, decimal>();
            _feeBaseDictionary.Add("CorpRate", 0);
            _feeBaseDictionary.Add("CorpVastRate", 0);
            _feeBaseDictionary.Add("CorpFeeBase", 0);

            _feeBaseDictionary.Add("PsnRate", 0);
            _feeBaseDictionary.Add("PsnVastFeeValue", 0);

            // SPBZ starts at 1, the neutral index that leaves a base unchanged when multiplied.
            _feeBaseDictionary.Add("SPBZ", 1);
            _feeBaseDictionary.Add("TCJJ", 0);

            _feeBaseDictionary.Add("GongFeiYiLiao", 0);

            _feeBaseDictionary.Add("CorpRate_SY",0);
            _feeBaseDictionary.Add("PsnRate_SY",0);
        }

        /// <summary>
        /// 按照缴费险种类型获取缴费基数
        /// 若该险种不存在 则返回0
        /// </summary>
        /// <param name="ssType"></param>
        /// <returns></returns>
        public decimal GetFeeBaseBySSTypeCode(SSTypeEnum ssType)
        {
            AbstractFeeBaseComputer feeBaseComputer = CreateFeeBaseComputerInstance(ssType);
            // The computer's base is rounded to a whole number with midpoints away from zero, e.g.
            // 2345.5 becomes 2346 and 2345.4 becomes 2345.
            return Math.Round(feeBaseComputer.GetFeeBase(), 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 按照缴费险种生成公式计算类
        /// </summary>
        /// <param name="ssType"></param>
        /// <returns></returns>
        private AbstractFeeBaseComputer CreateFeeBaseComputerInstance(SSTypeEnum ssType)
        {
            AbstractFeeBaseComputer feeBaseComputer = null;
            switch (ssType)
            {
                case SSTypeEnum.YiLiao://医疗
                    // Medical insurance is the only type that picks a computer by person type:
                    // codes 20, 35 and 36 get the other-place computer, whose base does not depend
                    // on salary.
                    if (CheckMedicalOtherPlacePerson())
                    {
                        feeBaseComputer = new YiLiaoFeeBaseComputer_OtherPlace(YearMonth,FeePsnType,Salary,lateFeeFacade);
                    }
                    else
                    {
                        feeBaseComputer = new YiLiaoFeeBaseComputer(YearMonth, FeePsnType, Salary, lateFeeFacade);
                    }                                        
                    break;
                case SSTypeEnum.YangLao://养老
                    feeBaseComputer = new YangLaoFeeBaseComputer(YearMonth, FeePsnType, Salary, lateFeeFacade);
                    break;
                case SSTypeEnum.ShiYe://失业
                    feeBaseComputer = new ShiYeFeeBaseComputer(YearMonth, FeePsnType, Salary, lateFeeFacade);
                    break;
                case SSTypeEnum.GongShang://工伤
                case SSTypeEnum.ShengYu://生育
                    // Work injury and maternity share the generic computer; it tells them apart
                    // only by the SSType string set below.
                    feeBaseComputer = new SXFeeBaseComputer(YearMonth, FeePsnType, Salary, lateFeeFacade);
                    break;
                default:
                    // Any enum value not listed here stops the calculation, so a new insurance
                    // type needs a case of its own.
                    throw new Exception("险种类别错误！");
                    
            }
            // SSType must be set before the SX lookups run, because they pass it to the facade; it
            // holds the enum's integer value as a string.
            feeBaseComputer.SSType = Convert.ToInt32(ssType).ToString();
            
            return feeBaseComputer;
        }

        /// <summary>
        /// 获取上下限的参保基数
        /// </summary>
        /// <param name="topLimit">上限</param>
        /// <param name="bottomLimit">下限</param>
        public void GetTopAndBottomLimit(SSTypeEnum ssType, out decimal topLimit, out decimal bottomLimit)
        {
            // Each call builds a new computer, so the limits always reflect the current property
            // values.
            AbstractFeeBaseComputer feeBaseComputer = CreateFeeBaseComputerInstance(ssType);
            feeBaseComputer.GetTopAndBottomLimit(out topLimit, out bottomLimit);
        }

        /// <summary>
        /// 计算所有个各种四险 单位和个人所缴的费率
        /// </summary>
        /// <returns>如果成功获取则返回true，否则为false</returns>
        public bool ComputeCorpAndPersonRate(SSTypeEnum ssType)
        {
            // The reset comes first, so medical-only keys or "YangLaoDWHZ" from an earlier call
            // for another type do not survive into this result. On failure the dictionary is left
            // freshly reset.
            ResetFeeBaseDictionary();

            AbstractFeeBaseComputer feeBaseComputer = CreateFeeBaseComputerInstance(ssType);

            if (feeBaseComputer.ComputeCorpAndPersonRate())
            {
                // Reading CorpRate or PsnRate on the computer re-runs its lookup when the stored
                // value is 0.
                _feeBaseDictionary["CorpRate"] = feeBaseComputer.CorpRate;
                _feeBaseDictionary["PsnRate"] = feeBaseComputer.PsnRate;
                //医疗险有单位和个人大额医疗的费率 以及工伤险中有公费医疗的费率
                switch (ssType)
                {
                    case SSTypeEnum.YiLiao://医疗
                        // The factory returns a MedicalFeeBaseComputer subclass for YiLiao, so
                        // this cast matches the instance built above.
                        MedicalFeeBaseComputer medicalFeeBaseComputer = (MedicalFeeBaseComputer)feeBaseComputer;
                        _feeBaseDictionary["CorpVastRate"] = medicalFeeBaseComputer.CorpVastRate;
                        _feeBaseDictionary["PsnVastFeeValue"] = medicalFeeBaseComputer.PsnVastFeeValue;
                        _feeBaseDictionary["GongFeiYiLiao"] = medicalFeeBaseComputer.GongFeiYiLiao;
                        _feeBaseDictionary["CorpRate_SY"] = medicalFeeBaseComputer.CorpRate_SY;
                        _feeBaseDictionary["PsnRate_SY"] = medicalFeeBaseComputer.PsnRate_SY;
                        if (CheckMedicalOtherPlacePerson())
                        {
                            // The factory chose the other-place computer by the same person-type
                            // test, so this cast matches the instance.
                            YiLiaoFeeBaseComputer_OtherPlace yiLiaoFeeBaseComputer = (YiLiaoFeeBaseComputer_OtherPlace)feeBaseComputer;
                            _feeBaseDictionary["CorpVastRate"] = yiLiaoFeeBaseComputer.CorpVastRate;
                        }
                        break;
                    case SSTypeEnum.YangLao://养老、
                        YangLaoFeeBaseComputer yangLaoFeeBaseComputer = (YangLaoFeeBaseComputer)feeBaseComputer;
                        // The transfer scale is fetched explicitly here; DWHZ's lazy getter would
                        // load it the same way.
                        yangLaoFeeBaseComputer.ComputeCorpTransferScale();
                        // The key is created by this assignment and exists only after a successful
                        // pension computation.
                        _feeBaseDictionary["YangLaoDWHZ"] = yangLaoFeeBaseComputer.DWHZ;
                        break;
                    case SSTypeEnum.ShiYe://失业
                    case SSTypeEnum.GongShang://工伤
                    case SSTypeEnum.ShengYu://生育
                        SXFeeBaseComputer sxFeeBaseComputer = (SXFeeBaseComputer)feeBaseComputer;
                        break;
                    default:
                        break;
                }
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 验证该人员类型是否属于异地人员
        /// </summary>
        /// <param name="feePsnType">要检查的人员类型编码</param>
        /// <returns></returns>
        public bool CheckMedicalOtherPlacePerson(string feePsnType)
        {
            // Membership is an exact string match, so "020" or " 20" are not treated as
            // other-place persons.
            string[] otherPlacePersonArray = new string[] { "20", "35", "36" };
            if (Array.IndexOf(otherPlacePersonArray, feePsnType) > -1)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 验证该人员类型是否属于异地人员
        /// </summary>
        /// <returns></returns>
        public bool CheckMedicalOtherPlacePerson()
        {
            return CheckMedicalOtherPlacePerson(_feePsnType);
        }

        /// <summary>
        ///  验证该人员类型是否属于异地人员
        /// </summary>
        /// <param name="feePsnType"></param>
        /// <returns></returns>
        public bool CheckSXOtherPlacePerson(string feePsnType)
        {
            // Accepts six codes: the three medical other-place codes plus 4, 37 and 38.
            if (feePsnType == "35" || feePsnType == "4" || feePsnType == "20" || feePsnType == "37" || feePsnType == "36" || feePsnType == "38")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证该人员类型是否属于异地人员
        /// </summary>
        /// <returns></returns>
        public bool CheckSXOtherPlacePerson()
        {
            return CheckSXOtherPlacePerson(_feePsnType);
        }

        /// <summary>
        /// 根据征缴年月计算所对应的平均工资的基数年度
        /// </summary>
        /// <param name="yearMonth">征缴年月</param>
        /// <returns></returns>
        public int GetAverageSalaryYearByYearMonth(string yearMonth)
        {
            int int_YearMonth = Convert.ToInt32(yearMonth);

            // Integer division drops the month, and subtracting one gives the previous year. For
            // example, a yyyyMM value in year Y gives Y-1. A non-numeric string throws
            // FormatException.
            return int_YearMonth / 100 - 1;
        }

        /// <summary>
        /// 计算 缴费指数
        /// （缴费年度上年社会平均工资/征缴时点本年度社会平均工资）
        /// </summary>
        /// <returns></returns>
        public decimal ComputeSPBZ()
        {
            decimal spbz = 1;//事由不同则取值不同
            int averagerSalaryYear = GetAverageSalaryYearByYearMonth(YearMonth);//要计算的年度的基数年份
            // Today's date goes through the same rule, so this is the base year for the current
            // year, i.e. last calendar year.
            int nowYear = GetAverageSalaryYearByYearMonth(DateTime.Today.ToString("yyyyMM"));//当前时点年份
            // Both averages are fetched before the reason checks, so the facade is called even
            // when the index ends up as 1.
            decimal averagerSalaryValue = lateFeeFacade.GetYearAverageSalaryForLateFee(averagerSalaryYear);//要计算的年度的基数年份对应的工资数额
            decimal nowYearValue = lateFeeFacade.GetYearAverageSalaryForLateFee(nowYear);//当前时点年份对应的工资数额

            if (FeeReason == "403" || FeeReason == "503")//职退补缴 失业保险停保补缴
            {
                spbz = 1;
            }
            else
            {
                if (FeeReason == "502")//其他退保医疗补缴 (其他退保医疗补缴--续保处理四险转入)
                {
                    // For reason 502, a collection year of last calendar year or later returns 1
                    // at once and skips the check below.
                    if (Convert.ToInt32(YearMonth) / 100 >= DateTime.Today.AddYears(-1).Year)//上一年之后的不计算 补缴金额由系统计算以前年度工资，本年度退保不计算补缴金额
                    {
                        spbz = 1;
                        return spbz;
                    }
                }

                // Both strings are six-digit yyyyMM values, so the string comparison gives the
                // same order as a numeric one.
                if (YearMonth.CompareTo("201107") >= 0)//201107以后不计算缴费指数
                {
                    spbz = 1;
                }
                else
                {
                    // A current-base-year average of 5000 against 4000 for the collection's base
                    // year gives 1.25, rounded to two decimals with midpoints away from zero.
                    spbz = Math.Round(nowYearValue / averagerSalaryValue, 2, MidpointRounding.AwayFromZero);
                }
            }

            return spbz;
        }

        /// <summary>
        /// 根据以计算的四险费率计算出应缴纳的费用
        /// </summary>
        /// <returns></returns>
        public decimal ComputeGRJS2()
        {
            // Uses the pension base, clamped by the pension limits and rounded to a whole number.
            decimal yanglaoBase = GetFeeBaseBySSTypeCode(SSTypeEnum.YangLao);
            return ComputeGRJS2(yanglaoBase);
        }

        /// <summary>
        /// 根据以计算的四险费率计算出应缴纳的费用
        /// </summary>
        /// <returns></returns>
        public decimal ComputeGRJS2(decimal feeBase)
        {
            decimal sPBZ = ComputeSPBZ();
            // Scales the base by the index, e.g. 3000 × 1.25 = 3750.00.
            return Math.Round(feeBase * sPBZ, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 计算补缴差额
        /// </summary>
        /// <param name="feeBase">基数,此处是养老基数</param>
        /// <returns></returns>
        public decimal ComputeBJCE(decimal feeBase)
        {
            // The rates used are whatever the last ComputeCorpAndPersonRate stored, for any
            // insurance type; the pension lookup runs only while "CorpRate" is still 0.
            if (_feeBaseDictionary["CorpRate"] == 0)
            {
                ComputeCorpAndPersonRate(SSTypeEnum.YangLao);//此处计算的费率是本金（只是为了让feebaseDictionary里面的费率标签里有数据而已）
            }
            decimal grjs2 = ComputeGRJS2(feeBase);
            // Only the part added by the index bears contributions. With base 3000, index 1.25 and
            // rates 20 + 8: (3750 − 3000) × 28 / 100 = 210.
            return (grjs2 - feeBase) * (_feeBaseDictionary["CorpRate"] + _feeBaseDictionary["PsnRate"]) / 100;
        }

        /// <summary>
        /// 计算补缴差额
        /// </summary>
        /// <returns></returns>
        public decimal ComputeBJCE()
        {
            // Same as the overload, with the base taken from the pension computer.
            decimal yanglaoBase = GetFeeBaseBySSTypeCode(SSTypeEnum.YangLao);
            return ComputeBJCE(yanglaoBase);
        }

        /// <summary>
        /// 计算统筹基金
        /// </summary>
        /// <returns></returns>
        public decimal ComputeTCJJ()
        {
            decimal yanglaoBase=GetFeeBaseBySSTypeCode(SSTypeEnum.YangLao);
            return ComputeTCJJ(yanglaoBase);
        }

        /// <summary>
        /// 计算统筹基金
        /// </summary>
        /// <param name="feeBase">养老基数</param>
        /// <returns></returns>
        public decimal ComputeTCJJ(decimal feeBase)
        {
            // As in ComputeBJCE, the stored rates are reused when "CorpRate" is already non-zero.
            if (_feeBaseDictionary["CorpRate"] == 0)
            {
                ComputeCorpAndPersonRate(SSTypeEnum.YangLao);
            }

            decimal grjs2 = ComputeGRJS2(feeBase);
            // The personal account part is the personal rate on the unscaled base, e.g. 8 × 3000 /
            // 100 = 240.00.
            decimal grjszhjn = Math.Round(_feeBaseDictionary["PsnRate"] * feeBase / 100, 2, MidpointRounding.AwayFromZero);

            decimal dwhz = ComputeDWHZ(feeBase);
            // With base 3000, index 1.25, rates 20 + 8 and transfer scale 3: 3750 × 28 / 100 − 240
            // − 90 = 720. The total itself is not rounded.
            return grjs2 * (_feeBaseDictionary["CorpRate"] + _feeBaseDictionary["PsnRate"]) / 100 - grjszhjn - dwhz;
        }

        /// <summary>
        /// 计算单位划转基金
        /// </summary>
        /// <param name="feeBase">养老基数</param>
        /// <returns></returns>
        public decimal ComputeDWHZ(decimal feeBase)
        {
            // Reads the transfer scale straight from the facade for this object's YearMonth, not
            // through a YangLaoFeeBaseComputer.
            decimal dwhz = lateFeeFacade.GetYLCorpTransferScale(YearMonth);
            // The scale is a percentage: 3 on a base of 3000 gives 90.00.
            return Math.Round(dwhz * feeBase / 100, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 计算单位划转基金
        /// </summary>
        /// <returns></returns>
        public decimal ComputeDWHZ()
        {
            // Uses the rounded pension base, as ComputeTCJJ() and ComputeBJCE() do.
            decimal yanglaoBase = GetFeeBaseBySSTypeCode(SSTypeEnum.YangLao);
            return ComputeDWHZ(yanglaoBase);
        }
    }
}
