/*
 * Works out contribution bases, upper and lower limits, and corporate and personal rates for each
 * insurance type from tables reached through LateFeeFacade. The abstract base keeps the collection
 * year-month, person type, salary and rates, and clamps the salary between the limits that each
 * subclass supplies. The generic computer queries by the SSType string, so SSType must be set
 * before its lookups run. Unemployment and pension computers refine it, and two medical computers
 * add large-amount, maternity and public-medical rates. The rate getters load lazily: a stored 0
 * triggers ComputeCorpAndPersonRate, whose setters fill all rates at once.
 */
using System;
using System.Collections.Generic;
using Zalvovik.PelmeRia.DataCollection.Facade;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.LateFeeBizForm
{
    /// <summary>
    /// 缴费基数计算 基类
    /// </summary>
    public abstract class AbstractFeeBaseComputer
    {
        /// <summary>
        /// Subclasses use this shared facade for every rate, limit and average-salary lookup.
        /// </summary>
        protected LateFeeFacade lateFeeFacade;

        private string _yearMonth;
        private string _feePsnType;
        private decimal _salary;
        private decimal _corpRate;
        private decimal _psnRate;
        /// <summary>
        /// Holds the insurance enum's integer value as text; SX lookups pass it to the facade, and
        /// the SX error message converts it back to an int.
        /// </summary>
        private string _ssType;//险种类型

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="lateFeeFacade"></param>
        public AbstractFeeBaseComputer(LateFeeFacade lateFeeFacade)
        {
            this.lateFeeFacade = lateFeeFacade;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="yearMonth">征缴年月</param>
        /// <param name="feePsnType">人员类型</param>
        /// <param name="salary">工资</param>
        /// <param name="lateFeeFacade"></param>
        public AbstractFeeBaseComputer(string yearMonth, string feePsnType, decimal salary, LateFeeFacade lateFeeFacade)
            : this(lateFeeFacade)
        {
            _yearMonth = yearMonth;
            _salary = salary;
            _feePsnType = feePsnType;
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
        /// 单位缴费费率
        /// </summary>
        public decimal CorpRate
        {
            get
            {
                // A 0 counts as not yet loaded, so a rate that really is 0 repeats the lookup on
                // every read.
                if (_corpRate == 0)
                {
                    ComputeCorpAndPersonRate();
                }
                return _corpRate;
            }
            set { _corpRate = value; }
        }

        /// <summary>
        /// 个人缴费费率
        /// </summary>
        public decimal PsnRate
        {
            get
            {
                // Same lazy rule as CorpRate; one ComputeCorpAndPersonRate call sets both rates.
                if (_psnRate == 0)
                {
                    ComputeCorpAndPersonRate();
                }
                return _psnRate;
            }
            set { _psnRate = value; }
        }

        /// <summary>
        /// 险种
        /// </summary>
        public string SSType
        {
            get { return _ssType; }
            set { _ssType = value; }
        }

        /// <summary>
        /// 获取缴费基数
        /// </summary>
        /// <returns></returns>
        public virtual decimal GetFeeBase()
        {
            decimal topLimit = 0;
            decimal bottomLimit = 0;
            decimal feeBase = Salary;
            // The limits come from the subclass. A failed lookup throws from there, so no base is
            // returned.
            GetTopAndBottomLimit(out topLimit, out bottomLimit);

            // Clamps the salary. With limits 1500 to 7500: a salary of 9000 gives 7500, 1000 gives
            // 1500, and 4000 stays 4000. The result is not rounded here.
            if (Salary > topLimit)
            {
                feeBase = topLimit;
            }
            else if (Salary < bottomLimit)
            {
                feeBase = bottomLimit;
            }
            else
            {
                feeBase = Salary;
            }
            return feeBase;
        }

        /// <summary>
        /// 计算各险种的单位和个人缴费费率
        /// </summary>
        /// <returns>如果成功获取则返回true，否则为false</returns>
        public abstract bool ComputeCorpAndPersonRate();

        /// <summary>
        /// 获取上下限的参保基数
        /// </summary>
        /// <param name="topLimit">上限</param>
        /// <param name="bottomLimit">下限</param>
        public abstract void GetTopAndBottomLimit(out decimal topLimit, out decimal bottomLimit);

        /// <summary>
        /// 返回征缴年月一年前的年份
        /// </summary>
        /// <returns></returns>
        protected int GetBizYear()
        {
            // The facade derives the year from YearMonth; medical computers use it to choose the
            // average-salary year.
            return lateFeeFacade.GetBizYear(YearMonth);
        }
    }
    /// <summary>
    /// 工伤保险、失业、生育 费用基数计算类
    /// </summary>
    public class SXFeeBaseComputer : AbstractFeeBaseComputer
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="lateFeeFacade"></param>
        public SXFeeBaseComputer(LateFeeFacade lateFeeFacade) : base(lateFeeFacade) { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <param name="feePsnType"></param>
        /// <param name="salary"></param>
        /// <param name="lateFeeFacade"></param>
        public SXFeeBaseComputer(string yearMonth, string feePsnType, decimal salary, LateFeeFacade lateFeeFacade) : base(yearMonth, feePsnType, salary, lateFeeFacade) { }

        /// <summary>
        /// 计算各险种的单位和个人缴费费率
        /// </summary>
        /// <returns></returns>
        public override bool ComputeCorpAndPersonRate()
        {
            decimal rate, psnRate;
            // The corporate result starts the return value, and the personal branch below can turn
            // it true.
            bool isComputeSX = lateFeeFacade.GetSXCorpFeeRate(YearMonth, SSType, FeePsnType, out rate);
            if (lateFeeFacade.GetSXPsnFeeRate(YearMonth, SSType, out psnRate))
            {
                PsnRate = psnRate;
                // Returns true when either lookup succeeds, so only a double failure gives false.
                isComputeSX = true;
            }
            else
            {
                PsnRate = 0;
            }
            // The corporate rate is stored even when its lookup failed, holding whatever the
            // facade wrote to the out value.
            CorpRate = rate;
            return isComputeSX;
        }

        /// <summary>
        /// 取上下限基数
        /// </summary>
        /// <param name="topLimit"></param>
        /// <param name="bottomLimit"></param>
        public override void GetTopAndBottomLimit(out decimal topLimit, out decimal bottomLimit)
        {
            topLimit = 0;
            bottomLimit = 0;
            // On success the out values are the limits. On failure this method throws instead of
            // returning zeros.
            if (!lateFeeFacade.GetSXTopBottomLimit(YearMonth, SSType, FeePsnType, out topLimit, out bottomLimit))
            {
                string ssTypeStr = string.Empty;
                // Turns the numeric SSType back into a Chinese name for the message; an unmatched
                // value leaves the name empty, and non-numeric text throws FormatException.
                switch (Convert.ToInt32(SSType))
                {
                    case (int)SSTypeEnum.YiLiao://医疗
                        ssTypeStr = "医疗";
                        break;
                    case (int)SSTypeEnum.YangLao://养老
                        ssTypeStr = "养老";
                        break;
                    case (int)SSTypeEnum.GongShang://工伤
                        ssTypeStr = "工伤";
                        break;
                    case (int)SSTypeEnum.ShiYe://失业
                        ssTypeStr = "失业";
                        break;
                    case (int)SSTypeEnum.ShengYu://生育
                        ssTypeStr = "生育";
                        break;
                }
                throw new Exception(string.Format("获取{0}{1}保险上下限基数错误！", DataConvert.GetDisplayDateTimeToChina(YearMonth), ssTypeStr));
            }
        }
    }

    /// <summary>
    /// 失业 费用
    /// </summary>
    public class ShiYeFeeBaseComputer : SXFeeBaseComputer
    {
        /// <summary>
        /// Both constructors pass straight to SXFeeBaseComputer; only the rate logic differs.
        /// </summary>
        public ShiYeFeeBaseComputer(LateFeeFacade lateFeeFacade) : base(lateFeeFacade) { }
        public ShiYeFeeBaseComputer(string yearMonth, string feePsnType, decimal salary, 
            LateFeeFacade lateFeeFacade) : base(yearMonth, feePsnType, salary, lateFeeFacade) { }

        /// <summary>
        /// 计算各险种的单位和个人缴费费率
        /// </summary>
        /// <returns></returns>
        public override bool ComputeCorpAndPersonRate()
        {
            //获取新老合同工和临时工的险种系统编码对应关系
            DataTable table = lateFeeFacade.GetFeePsnTypeConvertTable();
            // Maps each person-type CODE to its SXCODE, so one conversion covers all person types.
            Dictionary<string, string> dictionary = DataConvert.ConvertDataTableToDictionary(table, "CODE", "SXCODE");

            // A person type missing from the table throws KeyNotFoundException.
            string sxcode = dictionary[FeePsnType];

            // SX codes 30 and 40 pay only the corporate unemployment rate.
            if (sxcode == "30" || sxcode == "40")
            {
                decimal rate;
                // The rate query still uses the original FeePsnType, not the mapped SX code.
                bool result = lateFeeFacade.GetSXCorpFeeRate(YearMonth, SSType, FeePsnType, out rate);
                CorpRate = rate;
                PsnRate = 0;//新老合同工和临时工个人不缴失业保险
                return result;
            }
            else
            {
                // All other person types use the generic corporate and personal lookups.
                return base.ComputeCorpAndPersonRate();
            }
        }
         
    }

    /// <summary>
    /// 养老保险 费用基数计算类
    /// </summary>
    public class YangLaoFeeBaseComputer : SXFeeBaseComputer
    {
        /// <summary>
        /// 单位转移系数
        /// </summary>
        private decimal _dwhz;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="lateFeeFacade"></param>
        public YangLaoFeeBaseComputer(LateFeeFacade lateFeeFacade) : base(lateFeeFacade) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <param name="feePsnType"></param>
        /// <param name="salary"></param>
        /// <param name="lateFeeFacade"></param>
        public YangLaoFeeBaseComputer(string yearMonth, string feePsnType, decimal salary, LateFeeFacade lateFeeFacade) : base(yearMonth, feePsnType, salary, lateFeeFacade) { }

        /// <summary>
        /// 单位转移比例
        /// </summary>
        public decimal DWHZ
        {
            get
            {
                // A cached 0 triggers ComputeCorpTransferScale, which loads _dwhz.
                if (_dwhz == 0)
                {
                    ComputeCorpTransferScale();
                }
                return _dwhz;
            }
            set { _dwhz = value; }
        }

        /// <summary>
        /// 获取并计算单位转移比例(划转)
        /// </summary>
        /// <returns></returns>
        public decimal ComputeCorpTransferScale()
        {
            // Stores and returns the scale in one step, so DWHZ then reads it without another
            // lookup unless the value is 0.
            return _dwhz = lateFeeFacade.GetYLCorpTransferScale(YearMonth);
        }
    }

    /// <summary>
    /// 医疗保险 费用基数计算类
    /// </summary>
    public abstract class MedicalFeeBaseComputer : AbstractFeeBaseComputer
    {
        /// <summary>
        /// Large-amount and public-medical values loaded with the base medical rates; each getter
        /// reloads while its field is 0.
        /// </summary>
        private decimal _corpVastRate;
        private decimal _psnVastFeeValue;
        private decimal _gongFeiYiLiao;

        /// <summary>
        /// Maternity rates come from the same facade call as the base medical rates.
        /// </summary>
        private decimal _corpRate_SY;
        private decimal _psnRate_SY;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="lateFeeFacade"></param>
        public MedicalFeeBaseComputer(LateFeeFacade lateFeeFacade) : base(lateFeeFacade) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <param name="feePsnType"></param>
        /// <param name="salary"></param>
        /// <param name="lateFeeFacade"></param>
        public MedicalFeeBaseComputer(string yearMonth, string feePsnType, decimal salary, LateFeeFacade lateFeeFacade) : base(yearMonth, feePsnType, salary, lateFeeFacade) { }

        /// <summary>
        /// 大额医疗单位缴费费率
        /// </summary>
        public decimal CorpVastRate
        {
            get
            {
                // Reloads every medical rate, not just this one, because ComputeCorpAndPersonRate
                // sets them all.
                if (_corpVastRate == 0)
                {
                    ComputeCorpAndPersonRate();
                }
                return _corpVastRate;
            }
            set { _corpVastRate = value; }
        }

        /// <summary>
        /// 大额医疗个人缴费固定数额
        /// </summary>
        public decimal PsnVastFeeValue
        {
            get
            {
                if (_psnVastFeeValue == 0)
                {
                    ComputeCorpAndPersonRate();
                }
                return _psnVastFeeValue;
            }
            set { _psnVastFeeValue = value; }
        }

        /// <summary>
        /// 公费医疗系数
        /// </summary>
        public decimal GongFeiYiLiao
        {
            get
            {
                // Unlike the other getters, this one calls only the public-medical lookup.
                if (_gongFeiYiLiao == 0)
                {
                    ComputeGongFeiYiLiaoRate();
                }
                return _gongFeiYiLiao;
            }
            set { _gongFeiYiLiao = value; }
        }

        /// <summary>
        /// 参加生育保险的单位费率
        /// </summary>
        public decimal CorpRate_SY
        {
            get
            {
                if (_corpRate_SY == 0)
                {
                    ComputeCorpAndPersonRate();
                }
                return _corpRate_SY;
            }
            set { _corpRate_SY = value; }
        }

        /// <summary>
        /// 参加生育保险的个人费率
        /// </summary>
        public decimal PsnRate_SY
        {
            get
            {
                if (_psnRate_SY == 0)
                {
                    ComputeCorpAndPersonRate();
                }
                return _psnRate_SY;


            }
            set { _psnRate_SY = value; }
        }

        /// <summary>
        /// 计算各险种的单位和个人缴费费率
        /// </summary>
        /// <returns></returns>
        public override bool ComputeCorpAndPersonRate()
        {
            // The same locals serve both facade calls below; each rate is stored through its
            // setter.
            decimal  corpRate, psnRate, corpVastFeeRate, psnVastFeeValue, corpRate_SY, psnRate_SY;

            // Unlike the SX computer, a failed lookup throws here, so a returned value is always
            // true.
            if (lateFeeFacade.GetMedicalBaseRate(YearMonth, out corpRate, out psnRate,out corpRate_SY,out psnRate_SY ))
            {
                CorpRate = Convert.ToDecimal(corpRate);
                PsnRate = Convert.ToDecimal(psnRate);
                CorpRate_SY = Convert.ToDecimal(corpRate_SY);
                PsnRate_SY = Convert.ToDecimal(psnRate_SY);
            }
            else
            {
                throw new Exception(string.Format("获取{0}的医疗缴费基数错误！", DataConvert.GetDisplayDateTimeToChina(YearMonth)));
            }

            // The large-amount lookup runs only after the base rates have loaded.
            if (lateFeeFacade.GetVastRate(YearMonth, out corpVastFeeRate, out psnVastFeeValue))
            {
                CorpVastRate = Convert.ToDecimal(corpVastFeeRate);
                PsnVastFeeValue = Convert.ToDecimal(psnVastFeeValue);
            }
            else
            {
                throw new Exception(string.Format("获取{0}的大额医疗缴费基数错误！", DataConvert.GetDisplayDateTimeToChina(YearMonth)));
            }

            // Refreshes the public-medical coefficient as well, so one call fills every medical
            // value.
            ComputeGongFeiYiLiaoRate();

            return true;
        }

        /// <summary>
        /// 取上下限基数
        /// </summary>
        /// <param name="topLimit"></param>
        /// <param name="bottomLimit"></param>
        public override void GetTopAndBottomLimit(out decimal topLimit, out decimal bottomLimit)
        {
            topLimit = 0;
            bottomLimit = 0;
            decimal medicalTopLimitRate, medicalBottomLimitRate, averageSalary;
            // The medical limits are multipliers of the average salary, not amounts.
            if (!lateFeeFacade.GetMedicalTopBottomRate(YearMonth, out medicalTopLimitRate, out medicalBottomLimitRate))
            {
                throw new Exception(string.Format("获取{0}医疗保险上下限基数错误！", DataConvert.GetDisplayDateTimeToChina(YearMonth)));
            }
            // The average salary is the medical one for the year given by GetBizYear.
            if (!lateFeeFacade.GetAverageSalary(Convert.ToString(GetBizYear()), ((int)SSTypeEnum.YiLiao).ToString(), out averageSalary))
            {
                throw new Exception(string.Format("获取{0}社平工资错误！", DataConvert.GetDisplayDateTimeToChina(YearMonth)));
            }
            // An average of 4000 with multipliers 3 and 0.6 gives limits of 12000 and 2400.
            topLimit = Convert.ToDecimal(averageSalary * medicalTopLimitRate);
            bottomLimit = Convert.ToDecimal(averageSalary * medicalBottomLimitRate);
        }

        /// <summary>
        /// 计算公费医疗系数
        /// </summary>
        protected virtual void ComputeGongFeiYiLiaoRate()
        {
            //贵州省费率：原单位=职工实际缴费率（单位缴费）>统筹地区单位缴费率的部分，执行1.3%
            decimal psnOfficePlace = lateFeeFacade.GetOffiCorpFeeRate(YearMonth);
            // The facade gives a percentage, stored as a fraction, e.g. 1.3 becomes 0.013.
            _gongFeiYiLiao = psnOfficePlace / 100;
        }

    }

    /// <summary>
    /// 属地医疗 费用基数计算类
    /// </summary>
    public class YiLiaoFeeBaseComputer : MedicalFeeBaseComputer
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="lateFeeFacade"></param>
        public YiLiaoFeeBaseComputer(LateFeeFacade lateFeeFacade) : base(lateFeeFacade) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <param name="feePsnType"></param>
        /// <param name="salary"></param>
        /// <param name="lateFeeFacade"></param>
        public YiLiaoFeeBaseComputer(string yearMonth, string feePsnType, decimal salary, LateFeeFacade lateFeeFacade) : base(yearMonth, feePsnType, salary, lateFeeFacade) { }

        /// <summary>
        /// 获取缴费基数
        /// </summary>
        /// <returns></returns>
        public override decimal GetFeeBase()
        {
            decimal topLimit = 0;
            decimal bottomLimit = 0;
            decimal feeBase = Salary;
            // Same clamp as the base class, using the medical limits.
            GetTopAndBottomLimit(out topLimit, out bottomLimit);

            if (Salary > topLimit)
            {
                feeBase = topLimit;
            }
            else if (Salary < bottomLimit)
            {
                feeBase = bottomLimit;
            }
            else
            {
                feeBase = Salary;
            }
            // Only this local medical base is rounded, to a whole number with midpoints away from
            // zero, e.g. 2400.5 becomes 2401.
            return Math.Round(feeBase, 0, MidpointRounding.AwayFromZero);
        }
    }

    /// <summary>
    /// 异地医疗 费用基数计算类（就医地为贵州省的贵阳市医疗保险）
    /// </summary>
    public class YiLiaoFeeBaseComputer_OtherPlace : MedicalFeeBaseComputer
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="lateFeeFacade"></param>
        public YiLiaoFeeBaseComputer_OtherPlace(LateFeeFacade lateFeeFacade) : base(lateFeeFacade) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <param name="feePsnType"></param>
        /// <param name="salary"></param>
        /// <param name="lateFeeFacade"></param>
        public YiLiaoFeeBaseComputer_OtherPlace(string yearMonth, string feePsnType, decimal salary, LateFeeFacade lateFeeFacade) : base(yearMonth, feePsnType, salary, lateFeeFacade) { }

        /// <summary>
        /// 获取四舍五入后的缴费基数
        /// </summary>
        /// <returns></returns>
        public override decimal GetFeeBase()
        {
            decimal bizYearAverageSalary, fixRate, minLimit,others;
            // The salary-year lookup runs first and stops the calculation if it fails.
            int bizYear = GetBizYear();
            if (!lateFeeFacade.GetAverageSalary(Convert.ToString(bizYear), ((int)SSTypeEnum.YiLiao).ToString(), out bizYearAverageSalary))
            {
                throw new Exception(string.Format("获取{0}年的社平工资失败！", bizYear));
            }
            // The same facade call is read in ComputeCorpAndPersonRate as fixed rate, corporate
            // rate and large-amount rate; only the fixed rate is used here.
            if (!lateFeeFacade.GetOtherPalaceFeeBaseRate(YearMonth, out fixRate, out minLimit,out others))
            {
                throw new Exception(string.Format("获取{0}的农民工医疗的缴费基数失败！", DataConvert.GetDisplayDateTimeToChina(YearMonth)));
            }

            // The base ignores Salary: an average of 4000 × fixed rate 0.6 gives 2400, rounded to
            // a whole number.
            return Math.Round(Convert.ToDecimal(bizYearAverageSalary * fixRate), 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 计算各险种的单位和个人缴费费率
        /// </summary>
        /// <returns></returns>
        public override bool ComputeCorpAndPersonRate()
        {
            decimal fixRate, corpfeeRate, corpVastFeeRate;
            // The second and third outputs of this lookup are this computer's corporate and
            // large-amount rates.
            if (!lateFeeFacade.GetOtherPalaceFeeBaseRate(YearMonth, out fixRate, out corpfeeRate, out corpVastFeeRate))
            {
                throw new Exception(string.Format("获取{0}的农民工医疗的缴费基数失败！", DataConvert.GetDisplayDateTimeToChina(YearMonth)));
            }
            CorpRate = Convert.ToDecimal(corpfeeRate);
            CorpVastRate = Convert.ToDecimal(corpVastFeeRate);
            // Personal medical, large-amount and maternity values are set to 0. Because the
            // getters treat 0 as not loaded, reading them later calls this method again.
            PsnRate = 0;//异地人员直接写在缴费公式中了
            PsnVastFeeValue = 0;//异地人员直接写在缴费公式中了
            CorpRate_SY = 0;
            PsnRate_SY = 0;

            // The public-medical coefficient uses the same facade lookup as for local medical.
            ComputeGongFeiYiLiaoRate();

            return true;
        }

        /// <summary>
        /// 获取上下限的参保基数
        /// </summary>
        /// <param name="topLimit">上限</param>
        /// <param name="bottomLimit">下限</param>
        public override void GetTopAndBottomLimit(out decimal topLimit, out decimal bottomLimit)
        {
            topLimit = 0;
            bottomLimit = 0;
            decimal fixRate, minLimit, averageSalary,others;
            // Only the fixed rate is used; the other two outputs are ignored.
            if (!lateFeeFacade.GetOtherPalaceFeeBaseRate(YearMonth, out fixRate, out minLimit,out others))
            {
                throw new Exception(string.Format("获取{0}农民工医疗保险缴费基数错误！", DataConvert.GetDisplayDateTimeToChina(YearMonth)));
            }
            if (!lateFeeFacade.GetAverageSalary(Convert.ToString(GetBizYear()), ((int)SSTypeEnum.YiLiao).ToString(), out averageSalary))
            {
                throw new Exception(string.Format("获取{0}社平工资错误！", DataConvert.GetDisplayDateTimeToChina(YearMonth)));
            }
            // Both limits are the same product, so clamping any salary gives the fixed base
            // itself, e.g. 4000 × 0.6 = 2400.
            topLimit = Convert.ToDecimal(averageSalary * fixRate);
            bottomLimit = Convert.ToDecimal(averageSalary * fixRate);
        }
    }
}
