/*
 * Extends Order183 so that a ZBT amount is added to Person.AccountSaving before dividing by
 * GetJFMonth(). ZBT adds up yearly average wages from the work start (moved up to October 1992)
 * through the month before ZZDate or the retirement month, at 2%, 5%, 11% and 8% by year band.
 * 1998 can be taken half at 5% and half at 11%, and the total is then multiplied by Zs.
 * ComputeAnnuities relies on Order183.InitData having filled the base and transitional fields.
 */
using System;

namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness.TSComputer
{
    public class Document31 : Order183
    {
        /// <summary>
        /// 个人账户养老金
        /// 
        /// GRYES = (个人账户储存额 + 职改补助金) / 计发月数
        /// </summary>
        public override decimal ComputePersonAccountAnnuities()
        {
            // ZBT is rounded to two places before it is added, so 1234.567 adds 1234.57; the
            // quotient itself is not rounded.
            return (Person.AccountSaving + Math.Round(ComputePersonZBT(), 2, MidpointRounding.AwayFromZero)) / GetJFMonth();
        }

        /// <summary>
        /// 职改补助金
        /// 
        /// ZBT＝(1992-1993年按2％、1994-1998年按5％、1998-2005年按11％、2006年起按8％累计的月平均工资×月数)×Zs
        /// </summary>
        public decimal ComputePersonZBT()
        {
            // WorkDate must hold yyyyMMdd and ZZDate and RetirementYearMonth yyyyMM, because a
            // shorter string makes Substring throw.
            DateTime start = Convert.ToDateTime(string.Format("{0}/{1}/{2}", Person.WorkDate.Substring(0, 4), Person.WorkDate.Substring(4, 2), Person.WorkDate.Substring(6, 2)));
            DateTime zzStart = Convert.ToDateTime(string.Format("{0}/{1}/{2}", Person.ZZDate.Substring(0, 4), Person.ZZDate.Substring(4, 2), 1)).AddMonths(-1);
            DateTime end = Convert.ToDateTime(string.Format("{0}/{1}/{2}", Person.RetirementYearMonth.Substring(0, 4), Person.RetirementYearMonth.Substring(4, 2), 1));

            if (start < new DateTime(1992, 10, 1))
            {
                start = new DateTime(1992, 10, 1);
            }

            decimal ZBT = 0;
            decimal zs = Math.Round(ComputeZs(), 4, MidpointRounding.AwayFromZero);
            System.Collections.Generic.Dictionary<int, int> feeMonth = Person.GetFeeMonths(true);

            int curMonth = 12;
            int curYear = start.Year;
            decimal count1 = 0.0M;
            // curYear is carried from loop to loop; a loop whose band does not contain it leaves
            // it unchanged, and each loop stops after the zzStart or retirement year.
            for (; curYear >= 1992 && curYear <= 1993 && curYear <= zzStart.Year && curYear <= end.Year; curYear++)
            {
                curMonth = ComputeZZBTMonthInYear(start, zzStart, end, curYear, feeMonth.ContainsKey(curYear) ? feeMonth[curYear] : 0);
                count1 += (ComputeCAverageByYear(curYear) / 12 * curMonth) * 0.02M;
            }

            decimal count2 = 0.0M;
            for (; curYear >= 1994 && curYear <= 1998 && curYear <= zzStart.Year && curYear <= end.Year; curYear++)
            {
                curMonth = ComputeZZBTMonthInYear(start, zzStart, end, curYear, feeMonth.ContainsKey(curYear) ? feeMonth[curYear] : 0);
                if (curYear != 1998)
                {
                    count2 += (ComputeCAverageByYear(curYear) / 12 * curMonth) * 0.05M;
                }
                else
                {
                    count2 += (ComputeCAverageByYear(curYear) * 0.5M / 12 * curMonth) * 0.05M;
                }
            }
            // Steps back from 1999 so that the second half of 1998 is taken at 11%; this is
            // skipped when work started after 1998.
            if (curYear == 1999 && start.Year <= 1998)
            {
                curYear--;
            }
            decimal count3 = 0.0M;
            for (; curYear >= 1998 && curYear <= 2005 && curYear <= zzStart.Year && curYear <= end.Year; curYear++)
            {
                curMonth = ComputeZZBTMonthInYear(start, zzStart, end, curYear, feeMonth.ContainsKey(curYear) ? feeMonth[curYear] : 0);
                if (curYear != 1998)
                {
                    count3 += (ComputeCAverageByYear(curYear) / 12 * curMonth) * 0.11M;
                }
                else
                {
                    count3 += (ComputeCAverageByYear(curYear) * 0.5M / 12 * curMonth) * 0.11M;
                }
            }

            decimal count4 = 0.0M;
            for (; curYear >= 2006 && curYear <= Person.RetirementYear && curYear <= zzStart.Year && curYear <= end.Year; curYear++)
            {
                curMonth = ComputeZZBTMonthInYear(start, zzStart, end, curYear, feeMonth.ContainsKey(curYear) ? feeMonth[curYear] : 0);
                count4 += (ComputeCAverageByYear(curYear) / 12 * curMonth) * 0.08M;
            }
            // The band total is multiplied by Zs rather than divided by 120: a total of 5000 with
            // Zs 1.2345 gives 6172.5.
            ZBT = (count1 + count2 + count3 + count4) * zs;
            return ZBT;
        }

        /// <summary>
        /// Counts 12 months, or 3 in 1992, and in the zzStart, retirement or work year cuts the
        /// count at that month, then subtracts feeMonth. For example, zzStart in September with
        /// work from June of the same year gives 9 − 6 + 1 = 4.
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

        public override decimal ComputeAnnuities()
        {
            if (Person.PersonType == TSPersonType.New)
            {
                // New persons get no separate ZBT term because it is already inside the account
                // amount.
                return ComputeBaseAnnuities() + ComputePersonAccountAnnuities();
            }
            else
            {
                // Others add the stored GDX_GST + GDX_GSJ from Order183; no ZHBT is added here.
                return ComputeBaseAnnuities() + ComputePersonAccountAnnuities() + ComputeGDXAnnuitites();
            }
        }
    }
}
