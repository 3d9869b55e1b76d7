/*
 * Base for pension calculations for one TSPerson. It reads the city-wide average wage for a year
 * from CAverageTable, divides the personal account by the payout month count, and gives a linkage
 * ratio by retirement year. Subclasses supply the basic, account and linked pension amounts.
 * Person, CAverageTable and JFMonths are plain settable state that must be assigned before the
 * compute methods run.
 */
using System;
using System.Data;


namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness.TSComputer
{
    public abstract class BaseOrder
    {
        private TSPerson person;

        private DataTable _CAverageTable;

        /// <summary>
        /// This constructor leaves Person null, so Person must be set before any method that reads
        /// it.
        /// </summary>
        public BaseOrder()
        {
        }

        public BaseOrder(TSPerson _Person)
        {
            person = _Person;
        }

        public TSPerson Person
        {
            get { return person; }
            set { person = value; }
        }
        /// <summary>
        /// 地区城镇职工月平均工资表
        /// </summary>
        public DataTable CAverageTable
        {
            get { return _CAverageTable; }
            set { _CAverageTable = value; }
        }
        /// <summary>
        /// 城镇职工月平均工资
        /// </summary>
        /// <returns></returns>
        public decimal ComputeCAverage()
        {
            // The annual figure is divided by 12 and rounded to cents, halves away from zero.
            // Example: 50000 / 12 = 4166.666… becomes 4166.67.
            return Math.Round(ComputeCAverageByYear(Person.RetirementYear) / 12, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 城镇职工年平均工资
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public decimal ComputeCAverageByYear(int year)
        {
            if (year < 1992)
            {
                year = 1992;
            }
            // Rows.Find needs a primary key, so YEAR is made the key of the caller's table on
            // every call. The column must exist and its values must be unique, or setting the key
            // throws.
            CAverageTable.PrimaryKey = new System.Data.DataColumn[]{
                CAverageTable.Columns["YEAR"]                
            };
            // The previous year's row is used: year 2008 reads the 2007 row, and year 1985 is
            // first raised to 1992 and reads the 1991 row.
            DataRow drReturn = CAverageTable.Rows.Find(year - 1);
            if (drReturn != null)
            {
                return Convert.ToDecimal(drReturn["AVERAGESALARYBYYEAR"]);
            }
            else
            {
                // When that row is missing, the row with the largest YEAR is used. An empty table
                // makes drs.Length - 1 equal -1, and the index throws.
                DataRow[] drs = CAverageTable.Select("", "YEAR ASC");
                return Convert.ToDecimal(drs[drs.Length - 1]["AVERAGESALARYBYYEAR"]);
            }
        }
        /// <summary>
        /// 城镇职工月平均工资
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public decimal ComputeMonthCAverageByYear(int year)
        {
            if (year < 1992)
            {
                year = 1992;
            }
            CAverageTable.PrimaryKey = new System.Data.DataColumn[]{
                CAverageTable.Columns["YEAR"]                
            };
            // This is the same lookup and fallback as ComputeCAverageByYear, but it reads the
            // monthly column instead of dividing the annual one.
            DataRow drReturn = CAverageTable.Rows.Find(year - 1);
            if (drReturn != null)
            {
                return Convert.ToDecimal(drReturn["AVERAGESALARYBYMONTH"]);
            }
            else
            {
                DataRow[] drs = CAverageTable.Select("", "YEAR ASC");
                return Convert.ToDecimal(drs[drs.Length - 1]["AVERAGESALARYBYMONTH"]);
            }
        }

        /// <summary>
        /// 计算个人帐户养老金（在本次年度的计算的过程中）
        /// </summary>
        /// <returns></returns>
        public virtual decimal ComputePersonAccountAnnuities()
        {
            // GetJFMonth throws for zero or negative JFMonths, so no division by zero can happen
            // here. Example: 139000 / 139 = 1000.00.
            int month = GetJFMonth();
            return Math.Round(Person.AccountSaving / month, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 计算基础养老金
        /// </summary>
        /// <returns></returns>
        public abstract decimal ComputeBaseAnnuities();

        /// <summary>
        /// 计算个人账户养老金
        /// </summary>
        /// <returns></returns>        
        public abstract decimal ComputeAnnuities();

        /// <summary>
        /// 计算挂钩性养老金
        /// </summary>
        /// <returns></returns>
        public abstract decimal ComputeGDXAnnuitites();

        /// <summary>
        ///获取国家规定计发月数
        /// </summary>
        /// <returns></returns>
        public int GetJFMonth()
        {
            if (JFMonths > 0)
            {
                return JFMonths;
            }
            else
            {
                throw new ArgumentOutOfRangeException("JFMonth", "获取国家规定计发月数错误！");
            }
        }

        /// <summary>
        /// A value of 0 means the count is unset, and GetJFMonth rejects it.
        /// </summary>
        private int _JFMonths;

        public int JFMonths
        {
            get { return _JFMonths; }
            set { _JFMonths = value; }
        }

        /// <summary>
        /// 挂钩比例
        /// </summary>
        /// <returns></returns>
        public int GetGDBL()
        {
            int returnValue = 0;
            // The ratio rises by 20 per retirement year: 2006 gives 20 and 2009 gives 80. Any year
            // from 2010 on gives 100, and any year before 2006 gives 0.
            switch (Person.RetirementYear)
            {
                case 2006:
                    returnValue = 20;
                    break;
                case 2007:
                    returnValue = 40;
                    break;
                case 2008:
                    returnValue = 60;
                    break;
                case 2009:
                    returnValue = 80;
                    break;
                case 2010:
                    returnValue = 100;
                    break;
                default:
                    if (Person.RetirementYear > 2010)
                    {
                        returnValue = 100;
                    }
                    else
                    {
                        returnValue = 0;
                    }
                    break;
            }
            return returnValue;
        }
    }
}
