/*
 * Computes base and transitional pension amounts from an indexed wage ratio Zs, the yearly average
 * wage and the paid years. InitData must be called first: it fills Base_JFJS, Base_JFBL, GDX_GST
 * and GDX_GSJ, which ComputeBaseAnnuities and ComputeGDXAnnuitites only read. A retirement year of
 * 2011 uses the fixed 4372 in place of ComputeCAverage().
 */
using System;
using System.Collections.Generic;

namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness.TSComputer
{
    public class Order183 : BaseOrder
    {
        private const decimal AVGSALARY2 = 4372;

        /// <summary>
        /// 缴费基数 ＝ (Cavg ＋ Cavg × Zs) ÷ 2
        /// Cavg：职工月平均工资
        /// Zs：基本指数化月平均工资
        /// </summary>
        public decimal Base_JFJS;

        /// <summary>
        ///核定公式：缴费年数 = 视同缴费年限 + 实际缴费年限 + 断缴年限
        /// </summary>
        public decimal Base_JFBL;

        /// <summary>
        ///过渡性养老金第一部分
        /// </summary>
        public decimal GDX_GST;

        /// <summary>
        /// 过渡性养老金第二部分
        /// </summary>
        public decimal GDX_GSJ;

        public void InitData()
        {
            decimal CAverage = (Person.RetirementYear == 2011) ? AVGSALARY2 : ComputeCAverage();

            decimal Zs = Math.Round(this.ComputeZs(), 4, MidpointRounding.AwayFromZero);

            // Years are held as whole years with months in the hundredths, so 25.06 means 25 years
            // and 6 months.
            decimal fee2Pay = Person.N_HavePay + Person.N_LookPay + Person.DJNX;//视同缴费年限+实际缴费年限+断缴年限

            this.Base_JFJS = Math.Round((CAverage + CAverage * Zs) / 2, 2, MidpointRounding.AwayFromZero);

            // Turns the months part into a fraction of a year: 25.06 gives 25 + 0.06 × 100 / 12 =
            // 25.50.
            this.Base_JFBL = Math.Floor(fee2Pay) + Math.Round((fee2Pay - Math.Floor(fee2Pay)) * 100 / 12, 2, MidpointRounding.AwayFromZero);

            this.GDX_GST = Math.Round(this.ComputeGt(), 2, MidpointRounding.AwayFromZero);

            this.GDX_GSJ = Math.Round(this.ComputeGs(), 2, MidpointRounding.AwayFromZero);
        }

        public override decimal ComputeBaseAnnuities()
        {
            // For example, Base_JFJS 5000 and Base_JFBL 25.50 give 1275.00.
            decimal res = Base_JFJS * Base_JFBL / 100;
            return Math.Round(res, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Zs（基本指数化工资）的计算
        /// </summary>
        /// <returns></returns>
        public decimal ComputeZs()
        {
            decimal count = 0;
            Dictionary<int, int> feeMonths = Person.GetFeeMonths();
            Dictionary<int, int> intermitMonths = Person.GetIntermitMonths();

            for (int i = 1992; i <= Person.RetirementYear; i++)
            {
                decimal avg = ComputeCAverageByYear(i);
                decimal xn = Person.ComputeXnByYear(i);

                // A year with no fee entry counts 12 months. Each year adds Xn over the monthly
                // average × (fee + intermit months), so a zero average or a zero month total makes
                // decimal division throw.
                int feeDate = feeMonths.ContainsKey(i) ? feeMonths[i] : 12;
                int intermitDate = intermitMonths.ContainsKey(i) ? intermitMonths[i] : 0;

                count = count + xn / (avg / 12 * (feeDate + intermitDate));
            }
            // The sum of the yearly ratios is divided by ComputeYJNY() to give Zs.
            decimal month2Fee = Convert.ToDecimal(Person.ComputeYJNY());
            //基本指数化工资
            count = count / month2Fee;
            return Math.Round(count, 4, MidpointRounding.AwayFromZero);
        }

        public override decimal ComputeAnnuities()
        {
            decimal pay = 0;
            if (Person.PersonType == TSPersonType.New)
            {
                pay = ComputeBaseAnnuities() + ComputePersonAccountAnnuities();
            }
            else
            {
                pay = ComputeBaseAnnuities() + ComputePersonAccountAnnuities() + ComputeGDXAnnuitites();
            }
            return pay;
        }

        public override decimal ComputeGDXAnnuitites()
        {
            // Returns the values cached by InitData, each already rounded to two places; both stay
            // zero if InitData was not called.
            return GDX_GST + GDX_GSJ;
        }

        /// <summary>
        /// 过渡性生活补助核定（过渡性养老金第一部分）
        ///Gt＝Cavg×1×Ln×1%
        ///Cavg：职工月平均工资
        ///Ln：视同缴费年限
        /// </summary>
        public decimal ComputeGt()
        {
            decimal CAverage = (Person.RetirementYear == 2011) ? AVGSALARY2 : ComputeCAverage();//职工月平均工资

            // Uses the same years-and-months form as InitData: 8.03 gives 8.25.
            decimal ln = Math.Round(Math.Floor(Person.N_LookPay) + (Person.N_LookPay - Math.Floor(Person.N_LookPay)) * 100 / 12, 2, MidpointRounding.AwayFromZero);

            // An average wage of 5000 with ln 8.25 gives 412.50.
            decimal gt = CAverage * 1 * ln * 0.01M;

            return gt;
        }

        /// <summary>
        /// 过渡性生活补助核定（过渡性养老金第二部分）
        ///Gs＝Cavg×Zs×Ws×1%
        ///Cavg：职工月平均工资
        ///Zs：实际缴费基本指数化月均工资
        ///Ws：过渡系数
        /// </summary>
        public decimal ComputeGs()
        {
            decimal CAverage = (Person.RetirementYear == 2011) ? AVGSALARY2 : ComputeCAverage();//职工月平均工资
            decimal Zs = Math.Round(ComputeZs(), 4, MidpointRounding.AwayFromZero);
            decimal Ws = Math.Round(Person.ComputeN98(), 2, MidpointRounding.AwayFromZero);
            // For example, 5000 × 1.2345 × 10.50 × 0.01 = 648.1125, which InitData rounds to
            // 648.11.
            decimal gs = CAverage * Zs * Ws * 0.01M;

            return gs;
        }
    }
}
