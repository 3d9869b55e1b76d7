/*
 * Computes pensions from a fixed base of 2734.00 times a percent chosen by total fee years, plus
 * an account amount of savings over 120 months. Persons who are not New also get a transitional
 * amount from the 1992–1997 indexed wages, plus Person.ZHBT. InitData must run before
 * ComputeBaseAnnuities, or Base_JFBL stays 0. The YB methods derive a rate from the years left to
 * the normal retirement age and apply it to these amounts.
 */
using System;

namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness.TSComputer
{
    /// <summary>
    /// 核定规则2
    /// </summary>
    public class Order2 : BaseOrder
    {
        /// <summary>
        /// 核定规则2基础基数
        /// </summary>
        public decimal Base_JFJS = 2734.00M;

        /// <summary>
        /// 缴费比例
        /// </summary>
        public decimal Base_JFBL = 0;

        public void InitData()
        {

            if (Person.PersonType == TSPersonType.New)
            {
                // New persons always get 20, the same as the top tier.
                Base_JFBL = GetPersonJFPercent();
            }
            else
            {
                // Others are graded by the total years from ComputeQBJFNY, and a total below 10
                // throws.
                Base_JFBL = GetPersonJFPercent(Person.ComputeQBJFNY(Person.N_LookPay, Person.N_HavePay, Person.DJNX));
            }
        }

        /// <summary>
        /// 基础养老金支出
        /// </summary>
        /// <returns></returns>
        public override decimal ComputeBaseAnnuities()
        {
            return Math.Round((Base_JFJS * Base_JFBL) / 100, 2, MidpointRounding.AwayFromZero);
        }

        public decimal GetPersonJFPercent(decimal feeYears)
        {
            decimal percent = 0;
            // The check runs before rounding, so 9.9 throws even though it would round to 10.
            if (feeYears < 10)
            {
                throw new ArgumentOutOfRangeException("feeYears", "全部缴费年限超出范围！");
            }

            // Convert.ToInt32 rounds to the nearest integer with ties to even, so 10.5 maps to 10
            // (15) and 11.5 to 12 (17). Totals of 10 to 15 give years + 5, and anything higher
            // gives 20.
            switch (Convert.ToInt32(feeYears))
            {
                case 15:
                    percent = 20;
                    break;
                case 14:
                    percent = 19;
                    break;
                case 13:
                    percent = 18;
                    break;
                case 12:
                    percent = 17;
                    break;
                case 11:
                    percent = 16;
                    break;
                case 10:
                    percent = 15;
                    break;
                default:
                    percent = 20;
                    break;
            }

            return percent;
        }

        /// <summary>
        /// 特殊人群按20%计算
        /// </summary>
        /// <returns>特殊人群缴费比例</returns>
        public decimal GetPersonJFPercent()
        {
            return 20;
        }

        /// <summary>
        /// 个人账户养老金
        /// </summary>
        /// <returns></returns>
        public override decimal ComputePersonAccountAnnuities()
        {
            // Savings are spread over a fixed 120 months: 24000 gives 200.00.
            return Math.Round(Person.AccountSaving / 120, 2, MidpointRounding.AwayFromZero);
        }

        public override decimal ComputeAnnuities()
        {
            if (Person.PersonType == TSPersonType.New)
            {
                return ComputeBaseAnnuities() + ComputePersonAccountAnnuities();
            }
            else
            {
                // The Middle total adds Person.ZHBT directly and does not call ComputeZHXBT.
                return ComputeBaseAnnuities() + ComputePersonAccountAnnuities() + ComputeGDXAnnuitites() + Person.ZHBT;
            }
        }

        /// <summary>
        /// 计算1992至1997年指数化工资之和除以（12×n）的结果
        /// </summary>
        /// <returns></returns>
        public decimal ComputeSSalary()
        {
            decimal n9719 = 0;
            for (int j = 1992; j <= 1997; j++)
            {
                // Each year from 1992 to 1997 is indexed by the 1998 average over the next year's
                // average, rounded to two places, then multiplied by that year's Xn; 1992 uses
                // C(1998) / C(1993).
                decimal nn = Math.Round(ComputeCAverageByYear(1998) / ComputeCAverageByYear(j + 1), 2, MidpointRounding.AwayFromZero) * Person.ComputeXnByYear(j);
                n9719 += nn;
            }
            decimal nValue = Person.ComputenValue();
            // A zero nValue gives 0 instead of dividing by zero.
            if (nValue != 0)
            {
                n9719 = n9719 / (12 * Person.ComputenValue());
            }
            else
            {
                n9719 = 0;
            }
            return n9719;
        }

        /// <summary>
        /// 转制性补贴
        /// </summary>
        /// <returns></returns>
        public decimal ComputeZHXBT()
        {
            // Person.EatPig equal to 1 selects 147.50, and any other value gives 149.50.
            if (Person.EatPig == 1)
            {
                return 147.50M;
            }
            return 149.50M;
        }

        /// <summary>
        /// 过渡性生活补助＝S×N×2.98％
        /// </summary>
        public override decimal ComputeGDXAnnuitites()
        {
            decimal n97 = Math.Round(ComputeSSalary(), 2, MidpointRounding.AwayFromZero);

            decimal nValue = Person.ComputeNValue();

            // S is rounded to two places first: S 2000.00 with N 10 gives 2000 × 10 × 0.0298 =
            // 596.00.
            decimal gdAnnuiti = Math.Round(n97 * nValue * 0.01M * 2.98M, 2, MidpointRounding.AwayFromZero);

            return gdAnnuiti;
        }




        /// <summary>
        /// 医保缴费基数
        /// </summary>
        /// <returns></returns>
        public decimal ComputeYB_JFBL()
        {
            int normal = 60;
            if (Convert.ToInt32(Person.Sex) == 2)
            {
                normal = 55;//女性的退休年龄55岁
            }
            // Counts the years and months left from retirement to age 60, or to 55 when Sex is 2.
            int year = normal - (Person.RetirementYear - Convert.ToInt32(Person.BirthYM.Substring(0, 4)));

            int month = Convert.ToInt32(Person.RetirementYearMonth.Substring(4, 2)) - Convert.ToInt32(Person.BirthYM.Substring(4, 2));
            // A positive month gap borrows a year: someone born March 1960 who retires August 2018
            // gets 60 − 58 = 2, which becomes 1 year and 12 − 5 = 7 months.
            if (month > 0)
            {
                year--;
                month = 12 - month;
            }
            else
            {
                month = Math.Abs(month);
            }
            decimal monthDecimal = (decimal)month / 12;

            // Months are rounded to a tenth of a year and the total is doubled: 7 / 12 becomes
            // 0.6, so (1 + 0.6) × 2 = 3.2. Retiring past the normal age gives a negative value,
            // which is clamped to 0.
            decimal temp = (year + Math.Round(monthDecimal, 1, MidpointRounding.AwayFromZero)) * 2;
            if (temp < 0)
            {
                temp = 0.00M;
            }
            return temp;
        }


        public decimal ComputerYB_JFJE(decimal yb_jfbl)
        {
            decimal pay;
            if (Person.PersonType == TSPersonType.New)
            {
                // New persons apply the percent to the base amount only.
                pay = ComputeBaseAnnuities() * yb_jfbl / 100;
            }
            else
            {
                // yb_jfbl is treated as a percent. Middle persons include the transitional
                // amount and ComputeZHXBT in the base.
                pay = (ComputeBaseAnnuities() + ComputeGDXAnnuitites() + ComputeZHXBT()) * yb_jfbl / 100;
            }
            return Math.Round(pay, 2, MidpointRounding.AwayFromZero);
        }
    }
}
