/*
 * Extends the Order2 calculator with a transitional part for persons who have a ZZDate. Z adds up
 * yearly average wages, at a rate set by year band, from the work start (moved up to October 1992)
 * to the month before ZZDate or the retirement month. T is a ratio taken over at most five years
 * from the ZZDate year. Persons who are not New get (G + Z) × T plus Person.ZHBT, while New
 * persons get ZBT, which is built from T and the retirement-year wage. Order2.InitData must run
 * first, or Base_JFBL is zero and so is the base amount.
 */
using System;

namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness.TSComputer
{

    /// <summary>
    /// 核定规则2 + 11、7号文件计算器
    /// </summary>

    public class Document117 : Order2
    {
        public override decimal ComputeGDXAnnuitites()
        {
            // An empty ZZDate makes T zero, so the G part drops out as well.
            return (ComputeGAverage() + ComputeZAverage()) * ComputeT();
        }

        /// <summary>
        /// G：关联养老金
        /// G＝730元×N×2.98％
        /// </summary>
        public decimal ComputeGAverage()
        {
            // N is rounded to one place first: N 12.46 gives 730 × 12.5 × 0.0298 = 271.925, which
            // is returned unrounded.
            decimal value = 730 * Math.Round(Person.ComputeNValue(), 1, MidpointRounding.AwayFromZero) * 0.01M * 2.98M;
            return value;
        }


        /// <summary>
        /// Z＝(1992-1993年按2％、1994-1998年按5％、1998-2005年按11％、2006年起按8％累计的月平均工资×月数) ÷120
        /// </summary>
        public decimal ComputeZAverage()
        {
            //职改规定的计算参数
            if (string.IsNullOrEmpty(Person.ZZDate))
            {
                return 0;
            }
            // WorkDate is read as yyyyMMdd and the other two as yyyyMM; zzStart is the first of
            // the month before ZZDate, and that month is the last one counted.
            DateTime start = Convert.ToDateTime(string.Format("{0}/{1}/{2}", Person.WorkDate.Substring(0, 4), Person.WorkDate.Substring(4, 2), Person.WorkDate.Substring(6, 2)));
            DateTime zzStart = Convert.ToDateTime(string.Format("{0}/{1}/{2}", Person.ZZDate.Substring(0, 4), Person.ZZDate.Substring(4, 2), 1)).AddMonths(-1);
            DateTime end = Convert.ToDateTime(string.Format("{0}/{1}/{2}", Person.RetirementYearMonth.Substring(0, 4), Person.RetirementYearMonth.Substring(4, 2), 1));

            if (start < new DateTime(1992, 10, 1))
            {
                start = new DateTime(1992, 10, 1);
            }

            decimal z = 0.0M;
            System.Collections.Generic.Dictionary<int, int> feeMonth = Person.GetFeeMonths(true);

            // curYear is shared by the four band loops: each loop resumes where the last one
            // stopped, leaves curYear unchanged when its band does not contain it, and stops after
            // the zzStart or retirement year.
            int curMonth = 12;
            int curYear = start.Year;
            decimal z1 = 0.0M;
            for (; curYear >= 1992 && curYear <= 1993 && curYear <= zzStart.Year && curYear <= end.Year; curYear++)
            {
                curMonth = ComputeZZBTMonthInYear(start, zzStart, end, curYear, feeMonth.ContainsKey(curYear) ? feeMonth[curYear] : 0);
                // Each year adds average wage / 12 × counted months × rate: an average of 2400
                // with 3 months in 1992 adds 200 × 3 × 0.02 = 12.
                z1 += ComputeCAverageByYear(curYear) / 12 * curMonth * 0.02M;
            }

            decimal z2 = 0.0M;
            for (; curYear >= 1994 && curYear <= 1998 && curYear <= zzStart.Year && curYear <= end.Year; curYear++)
            {
                curMonth = ComputeZZBTMonthInYear(start, zzStart, end, curYear, feeMonth.ContainsKey(curYear) ? feeMonth[curYear] : 0);

                if (curYear != 1998)
                {
                    z2 += ComputeCAverageByYear(curYear) / 12 * curMonth * 0.05M;
                }
                else
                {
                    z2 += ComputeCAverageByYear(curYear) * 0.5M / 12 * curMonth * 0.05M;
                }

            }
            // After taking half of 1998 at 5%, the previous loop leaves curYear at 1999, and
            // stepping back lets the 11% loop take the other half. A work start in 1999 or later
            // never counted 1998, so there is no step back then.
            if (curYear == 1999 && start.Year <= 1998)
            {
                curYear--;
            }

            decimal z3 = 0.0M;
            for (; curYear >= 1998 && curYear <= 2005 && curYear <= zzStart.Year && curYear <= end.Year; curYear++)
            {
                curMonth = ComputeZZBTMonthInYear(start, zzStart, end, curYear, feeMonth.ContainsKey(curYear) ? feeMonth[curYear] : 0);
                if (curYear != 1998)
                {
                    z3 += ComputeCAverageByYear(curYear) / 12 * curMonth * 0.11M;
                }
                else
                {
                    z3 += ComputeCAverageByYear(curYear) * 0.5M / 12 * curMonth * 0.11M;
                }
            }

            decimal z4 = 0.0M;
            for (; curYear >= 2006 && curYear <= Person.RetirementYear && curYear <= zzStart.Year && curYear <= end.Year; curYear++)
            {
                curMonth = ComputeZZBTMonthInYear(start, zzStart, end, curYear, feeMonth.ContainsKey(curYear) ? feeMonth[curYear] : 0);
                z4 += ComputeCAverageByYear(curYear) / 12 * curMonth * 0.08M;
            }
            z = (z1 + z2 + z3 + z4) / 120;
            return z;
        }

        /// <summary>
        /// Counts 12 months, or 3 in 1992. The zzStart year counts up to its month (from the work
        /// month if work began that year), the retirement year up to its month and the work year
        /// from its month, and then feeMonth is subtracted. For example, work from May 2003 gives
        /// 12 − 5 + 1 = 8 when neither other date falls in 2003.
        /// </summary>
        private int ComputeZZBTMonthInYear(DateTime workDate, DateTime zzDate, DateTime retireDate, int curYear, int feeMonth)
        {
            int month = 12;
            if (curYear == 1992)
            {
                month = 3;
            }
            if (curYear == zzDate.Year && curYear == retireDate.Year)
            {
                month = Math.Min(zzDate.Month, retireDate.Month);
            }
            else if (curYear == zzDate.Year)
            {
                if (curYear == workDate.Year)
                {
                    month = zzDate.Month - workDate.Month + 1;
                }
                else
                {
                    month = zzDate.Month;
                }
            }
            else if (curYear == retireDate.Year)
            {
                month = retireDate.Month;
            }
            else if (curYear == workDate.Year)
            {
                month = 12 - workDate.Month + 1;
            }
            return month - feeMonth;
        }

        /// <summary>
        /// T:职改年限系数
        /// </summary>
        public decimal ComputeT()
        {
            if (string.IsNullOrEmpty(Person.ZZDate))
            {
                return 0;
            }

            // Fee months come from GetFeeMonths() without the true flag here, and a missing year
            // counts as zero.
            System.Collections.Generic.Dictionary<int, int> feeMonth = Person.GetFeeMonths();
            int yearCItemStart = Convert.ToInt32(Person.ZZDate.Substring(0, 4));
            decimal xn97 = 0;
            decimal c86 = 0;
            // Covers at most five years from the ZZDate year, and fewer if retirement comes
            // sooner.
            for (int year = yearCItemStart; year <= Person.RetirementYear && year < yearCItemStart + 5; year++)
            {
                xn97 += Person.ComputeXnByYear(year);
                c86 += ComputeCAverageByYear(year) / 12 * (feeMonth.ContainsKey(year) ? feeMonth[year] : 0);
            }

            // For example, an Xn sum of 60000 over 50000 gives T = 1.20; a zero denominator gives
            // 0 rather than a division error.
            decimal t = c86 == 0 ? 0 : xn97 / c86;
            return Math.Round(t, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// ZBT：职改补助金
        /// </summary>
        /// <returns></returns>
        public decimal ComputePersonZBT()
        {
            decimal c99 = ComputeCAverageByYear(Person.RetirementYear);
            decimal t = ComputeT();
            // Uses the retirement year's average wage, not the band sums: 6000 × 1.20 × 0.11 / 120
            // = 6.60.
            return c99 * t * 0.11M / 120;
        }

        public override decimal ComputeAnnuities()
        {
            if (Person.PersonType == TSPersonType.New)
            {
                // New persons get the ZBT here instead of the transitional amount.
                return ComputeBaseAnnuities() + ComputePersonAccountAnnuities() + ComputePersonZBT();
            }
            else
            {
                return ComputeBaseAnnuities() + ComputePersonAccountAnnuities() + ComputeGDXAnnuitites() + Person.ZHBT;
            }
        }
    }
}
