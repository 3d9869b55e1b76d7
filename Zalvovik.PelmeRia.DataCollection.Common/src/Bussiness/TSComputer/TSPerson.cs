/*
 * Holds one person's contribution record and derives month and year counts from it. Identity
 * fields and amounts are stored values only; the calculations read FeeInfoTable, whose rows give a
 * start year-month QRQ, an end year-month ZRQ (both text beginning yyyyMM) and a month count YS.
 * ComputeN98 and ComputenValue clip each row to a fixed window through MonthsInWindow.
 * GetFeeMonths, ComputeIntermitMonths and ComputeYJNY measure against the span from YJFQSDATE to
 * RetirementYearMonth, so those strings and the table must be set before they are called. Setting
 * WorkDate also reassigns PersonType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness.TSComputer
{
    /// <summary>
    /// TS计算参保人
    /// </summary>
    public class TSPerson
    {
        #region 私有变量

        /// <summary>
        /// 人员类型
        /// </summary>
        private TSPersonType _PersonType;

        /// <summary>
        /// 社会保险号
        /// </summary>
        private string psnsn;

        /// <summary>
        /// 编号
        /// </summary>
        private string bxh;

        /// <summary>
        /// 本人号码
        /// </summary>
        private string bzhm;

        /// <summary>
        /// 应缴数
        /// </summary>
        private decimal _N_ShouldPay;

        /// <summary>
        /// 实际缴费数
        /// </summary>
        private decimal _N_HavePay;

        /// <summary>
        /// 利息数
        /// </summary>
        private decimal _N_LookPay;

        /// <summary>
        /// 存储定基年月
        /// </summary>
        private decimal _djYearMonth;

        /// <summary>
        /// 专户金额
        /// </summary>
        private decimal _accountSaving;

        /// <summary>
        /// 首缴时间
        /// </summary>
        private string _yjfqsDate;

        /// <summary>
        /// 参保年月
        /// </summary>
        private string _cbny;

        /// <summary>
        /// 退休年龄
        /// </summary>
        private int _retirementAge;

        /// <summary>
        /// 退休时间
        /// </summary>
        private string _retirementYearMonth;

        /// <summary>
        /// 民族
        /// </summary>
        private string _nation;

        /// <summary>
        /// 吃猪肉
        /// </summary>
        private int _eatPig;

        /// <summary>
        /// 吃牛肉
        /// </summary>
        private int _eatCow;

        /// <summary>
        /// 计算时间
        /// </summary>
        private decimal _nz;

        /// <summary>
        /// 工作时间
        /// </summary>
        private string _workDate;

        /// <summary>
        /// 性别
        /// </summary>
        private string _sex;

        /// <summary>
        /// 生日年月
        /// </summary>
        private string _birthYM;

        /// <summary>
        /// 总帐基金
        /// </summary>
        private decimal _zhbt;

        /// <summary>
        /// 存储缴费明细
        /// </summary>
        private DataTable _FeeInfoTable;

        /// <summary>
        /// 存储间断缴费明细
        /// </summary>
        private DataTable intermitMonthsTable;

        /// <summary>
        /// Backing field for ZZDate. Only GetFeeMonths(true) reads it, taking its first four
        /// characters as the year and the next two as the month, so it must hold at least yyyyMM
        /// when that overload is used.
        /// </summary>
        private string _zzDate;
        #endregion
       
        #region 属性

        /// <summary>
        /// 基本类型
        /// </summary>
        public TSPersonType PersonType { get { return _PersonType; } set { _PersonType = value; } }

        /// <summary>
        /// 社会保险号
        /// </summary>
        public string PsnSN { get { return psnsn; } set { psnsn = value; } }

        /// <summary>
        /// 编号
        /// </summary>
        public string BXH { get { return bxh; } set { bxh = value; } }

        /// <summary>
        /// 本人号码
        /// </summary>
        public string BZHM { get { return bzhm; } set { bzhm = value; } }
        
        /// <summary>
        /// 应缴金额
        /// </summary>
        public decimal N_ShouldPay { get { return _N_ShouldPay; } set { _N_ShouldPay = value; } }

        /// <summary>
        /// 已缴金额（基数-兑付=已缴金额）
        /// </summary>
        public decimal N_HavePay { get { return _N_HavePay; } set { _N_HavePay = value; } }

        /// <summary>
        /// 利息
        /// </summary>
        public decimal N_LookPay { get { return _N_LookPay; } set { _N_LookPay = value; } }

        /// <summary>
        /// 定基年限
        /// </summary>
        public decimal DJNX { get { return _djYearMonth; } set { _djYearMonth = value; } }

        /// <summary>
        /// 专户
        /// </summary>
        public decimal AccountSaving { get { return _accountSaving; } set { _accountSaving = value; } }

        /// <summary>
        /// 首次缴费时间
        /// </summary>
        public string YJFQSDATE { get { return _yjfqsDate; } set { _yjfqsDate = value; } }

        /// <summary>
        /// 参保年月
        /// </summary>
        public string CBNY { get { return _cbny; } set { _cbny = value; } }

        /// <summary>
        /// 退休年龄
        /// </summary>
        public int RetirementAge { get { return _retirementAge; } set { _retirementAge = value; } }

        /// <summary>
        /// 退休年月
        /// </summary>
        public string RetirementYearMonth { get { return _retirementYearMonth; } set { _retirementYearMonth = value; } }

        /// <summary>
        /// 退休年份
        /// </summary>
        public int RetirementYear { get { return Convert.ToInt32(_retirementYearMonth.Substring(0, 4)); } }

        /// <summary>
        /// 民族
        /// </summary>
        public string Nation { get { return _nation; } set { _nation = value; } }

        /// <summary>
        /// 吃猪肉
        /// </summary>
        public int EatPig { get { return _eatPig; } set { _eatPig = value; } }

        /// <summary>
        /// 吃牛肉
        /// </summary>
        public int EatCow { get { return _eatCow; } set { _eatCow = value; } }

        /// <summary>
        /// 视同为1998年12月31日前本市企业及其职工（以下简称中人）
        /// </summary>
        public decimal nZ { get { return _nz; } set { _nz = value; } }

        /// <summary>
        /// 工作日期
        /// </summary>
        public string WorkDate { 
            get
            {
                return _workDate;
            }
            set
            {
                _workDate = value;
                // The value must be a yyyyMMdd number string, or Convert.ToInt32 throws. Dates
                // before 19980701 set Middle and later ones set New, overwriting any PersonType
                // set earlier; e.g. 19980630 gives Middle and 19980701 gives New. To keep a
                // different type, PersonType has to be set after WorkDate.
                if (Convert.ToInt32(value) < 19980701)
                {
                    PersonType = TSPersonType.Middle;
                }
                else
                {
                    PersonType = TSPersonType.New;
                }
            } 
        }

        /// <summary>
        /// 性别
        /// </summary>
        public string Sex { get { return _sex; } set { _sex = value; }}

        /// <summary>
        /// 生日年月
        /// </summary>
        public string BirthYM { get { return _birthYM; } set { _birthYM = value; }}

        /// <summary>
        /// 总帐基金
        /// </summary>
        public decimal ZHBT { get { return _zhbt; } set { _zhbt = value; }}

        /// <summary>
        /// 缴费明细Table
        /// </summary>
        public DataTable FeeInfoTable { get { return _FeeInfoTable; } set { _FeeInfoTable = value; } }

        /// <summary>
        /// 间断年限Table
        /// </summary>
        public DataTable IntermitMonthsTable { get { return intermitMonthsTable; } set { intermitMonthsTable = value; } }

        /// <summary>
        /// 转出单的转出年月
        /// </summary>
        public string ZZDate 
        {
            get
            {
                return _zzDate;
            }
            set
            {
                _zzDate = value;
            }
        }

        #endregion 

        #region 方法

        /// <summary>
        /// 计算视同缴费年限，按照１９９２年１０月１日起计算，计算公式为：
        /// 视同缴费年限=总缴费月数（1992年10月1日以后，到1998年6月止）/１２（小数形式）
        /// </summary>
        /// <returns></returns>
        public decimal ComputeN98()
        {
            #region 实际缴费月数

            // T collects paid months from October 1992 through June 1998. Row dates are
            // first-of-month, so date2 being the 30th still admits a row that ends in June 1998.
            int T = 0;
            DateTime date1 = new DateTime(1992, 10, 1);
            DateTime date2 = new DateTime(1998, 6, 30);
            DateTime date3;
            DateTime date4;

            foreach (DataRow d in FeeInfoTable.Rows)
            {
                // Only the first six characters of QRQ and ZRQ are read, as yyyy and MM, and the
                // day is fixed to 1, so all comparisons are by month.
                date3 = new DateTime(Convert.ToInt32(d["QRQ"].ToString().Substring(0, 4)), Convert.ToInt32(d["QRQ"].ToString().Substring(4, 2)), 1);
                date4 = new DateTime(Convert.ToInt32(d["ZRQ"].ToString().Substring(0, 4)), Convert.ToInt32(d["ZRQ"].ToString().Substring(4, 2)), 1);

                // A row counts when its range overlaps the window at all; a row reaching past the
                // window adds only the months that fall inside it.
                if (date3 < date2 && date4 > date1)
                {
                    T += MonthsInWindow(Convert.ToInt32(d["YS"]), date3, date4, date1, date2);
                }
            }

            #endregion

            decimal result;
            // The quotient is not rounded; e.g. T = 69 months gives 5.75.
            result = ((decimal)T / 12.0m);

            return result;
        }

        /// <summary>
        /// 计算公式为：
        /// （1998年7月－参加工作时间）月数/12（小数形式，保留一位）
        /// </summary>
        /// <returns></returns>
        public decimal ComputeNValue()
        {
            // WorkDate is split into yyyy/MM/dd text and parsed back to a date, so it must hold at
            // least eight digits.
            DateTime date1 = Convert.ToDateTime(string.Format("{0}/{1}/{2}", WorkDate.Substring(0, 4), WorkDate.Substring(4, 2), WorkDate.Substring(6, 2)));
            DateTime date2 = new DateTime(1998, 7, 1);

            // A start after 1 July 1998 yields zero; a start on exactly 1 July 1998 takes the else
            // branch and also gives 0.0.
            if (date1 > date2)
            {
                return 0;
            }
            else
            {
                // Months are counted from calendar month to calendar month with the day ignored,
                // then divided by 12 and rounded to one decimal away from zero. Example: WorkDate
                // 19900315 gives (1998 - 1990) x 12 - 3 + 7 = 100 months, and 100 / 12 = 8.33 is
                // returned as 8.3.
                decimal value = Math.Round((((decimal)(date2.Year - date1.Year) * 12) - date1.Month + date2.Month) / 12.0m, 1, MidpointRounding.AwayFromZero);
                return value;
            }
        }

        /// <summary>
        /// 　牟毕ㄑ缴费年限按照１９９２年１０月１日起计算，计算公式为：
        /// 　1992年10月至1997年12月缴费月数/１２（小数形式）
        /// </summary>
        /// <returns></returns>
        public decimal ComputenValue()
        {

            #region 实际缴费月数
            // Same clipping as ComputeN98, but the window ends in December 1997. Example: a row
            // 199710 to 199803 with YS 6 overlaps the window and adds only October to December, 3
            // months; the result is again an unrounded fraction of years.
            int T = 0;
            DateTime date1 = new DateTime(1992, 10, 1);
            DateTime date2 = new DateTime(1997, 12, 31);
            DateTime date3;
            DateTime date4;

            foreach (DataRow d in FeeInfoTable.Rows)
            {
                date3 = new DateTime(Convert.ToInt32(d["QRQ"].ToString().Substring(0, 4)), Convert.ToInt32(d["QRQ"].ToString().Substring(4, 2)), 1);
                date4 = new DateTime(Convert.ToInt32(d["ZRQ"].ToString().Substring(0, 4)), Convert.ToInt32(d["ZRQ"].ToString().Substring(4, 2)), 1);

                if (date3 < date2 && date4 > date1 )
                {
                    T += MonthsInWindow(Convert.ToInt32(d["YS"]), date3, date4, date1, date2);
                }
            }
            #endregion
            decimal result;
            result = ((decimal)T / 12.0m);

            return result;
        }

        /// <summary>
        /// Returns how many of a row's ys months fall inside the window date1 to date2. A row
        /// wholly inside returns ys unchanged. Otherwise the row's start and end are clamped to the
        /// window, with the end clamped to the first of date2's month, and months are counted
        /// inclusively. Example: window 1992-10 to 1998-06 and row 199801 to 199812 with ys 12
        /// clamp to 1998-01 to 1998-06, giving 6.
        /// </summary>
        private static int MonthsInWindow(int ys, DateTime date3, DateTime date4, DateTime date1, DateTime date2)
        {
            if (date3 >= date1 && date4 <= date2)
            {
                return ys;
            }
            DateTime s = date3 > date1 ? date3 : date1;
            DateTime e = date4 < date2 ? date4 : new DateTime(date2.Year, date2.Month, 1);
            // Capping at ys stops a row from counting more months than its YS records, and the
            // floor at zero covers a clamped range that ends before it starts.
            return Math.Min(ys, Math.Max(0, (e.Year - s.Year) * 12 + e.Month - s.Month + 1));
        }
        #endregion

        /// <summary>
        /// 计算某年公式
        /// </summary>
        /// <returns></returns>
        public decimal ComputeXnByYear(int year)
        {
            // Sums NJFJS over rows whose QRQ and ZRQ both lie in the given year; a row spanning
            // two years is left out entirely. Returns 0 when no row matches.
            int T = 0;
            decimal N = 0;

            DateTime inputDateStart;
            DateTime inputDateEnd;

            foreach (DataRow d in FeeInfoTable.Rows)
            {
                inputDateStart = new DateTime(Convert.ToInt32(d["QRQ"].ToString().Substring(0, 4)), Convert.ToInt32(d["QRQ"].ToString().Substring(4, 2)), 1);
                inputDateEnd = new DateTime(Convert.ToInt32(d["ZRQ"].ToString().Substring(0, 4)), Convert.ToInt32(d["ZRQ"].ToString().Substring(4, 2)), 1);

                if (inputDateStart.Year == year && inputDateEnd.Year == year)
                {
                    T += Convert.ToInt32(d["YS"]);
                    N += Convert.ToDecimal(d["NJFJS"]);
                }
            }

            return N;
        }

        /// <summary>
        /// 计算每月某年公式
        /// </summary>
        /// <returns></returns>
        public decimal ComputeMonthXnByYear(int year)
        {
            // Selects rows as ComputeXnByYear does but divides the summed NJFJS by the summed YS,
            // giving an amount per month. Example: rows with YS 6, NJFJS 3000 and YS 6, NJFJS 3600
            // give 6600 / 12 = 550.
            int T = 0;
            decimal N = 0;
            decimal value=0;

            DateTime inputDateStart;
            DateTime inputDateEnd;

            foreach (DataRow d in FeeInfoTable.Rows)
            {
                inputDateStart = new DateTime(Convert.ToInt32(d["QRQ"].ToString().Substring(0, 4)), Convert.ToInt32(d["QRQ"].ToString().Substring(4, 2)), 1);
                inputDateEnd = new DateTime(Convert.ToInt32(d["ZRQ"].ToString().Substring(0, 4)), Convert.ToInt32(d["ZRQ"].ToString().Substring(4, 2)), 1);

                if (inputDateStart.Year == year && inputDateEnd.Year == year)
                {
                    T += Convert.ToInt32(d["YS"]);
                    N += Convert.ToDecimal(d["NJFJS"]);
                }
            }

            // A year with no matching months returns 0 rather than dividing by zero.
            value = value + (T == 0 ? 0 : (N / (decimal)T));
            return value;
        }
        /// <summary>
        /// 计算月应缴金额　：
        /// 1998年应缴月数＋实际缴费月数＋兑付月数
        /// </summary>
        /// <param name="shiTongYM">视同月数</param>
        /// <param name="shiJiYM">实际月数</param>
        /// <param name="dunJiaoYM">敦缴月数</param>
        /// <returns></returns>
        public decimal ComputeQBJFNY(decimal shiTongYM, decimal shiJiYM, decimal dunJiaoYM)
        {
            decimal yjj = shiTongYM + shiJiYM + dunJiaoYM;
            // The fractional part is scaled by 100 and rounded to the nearest integer, then
            // integer-divided by 12; fj * 0.88 is computed as a double and converted back to
            // decimal. Example: 10.25 gives 25 / 12 = 2, and 10.25 + 1.76 = 12.01. A fraction
            // below 0.12 adds nothing.
            int fj = Convert.ToInt32((yjj - Math.Floor(yjj)) * 100) / 12;
            
            yjj = yjj + Convert.ToDecimal(fj * 0.88);

            return yjj;
        }

        /// <summary>
        /// 建档年数
        /// </summary>
        public string ComputeYJNY()
        {
            // Both dates are built from the first six characters of YJFQSDATE and
            // RetirementYearMonth; the month is parsed as well, so a bad month still throws even
            // though the overload below uses years only.
            DateTime date1 = new DateTime(Convert.ToInt32(YJFQSDATE.Substring(0, 4)), Convert.ToInt32(YJFQSDATE.Substring(4, 2)), 1);
            DateTime date2 = new DateTime(Convert.ToInt32(RetirementYearMonth.Substring(0, 4)), Convert.ToInt32(RetirementYearMonth.Substring(4, 2)), 1);
            string years = ComputeYJNY(date1, date2);
            return years;
        }

        /// <summary>
        /// 计算起止时间应缴费年限
        /// </summary>
        /// <param name="inusrDate"></param>
        /// <param name="retireDate"></param>
        /// <returns></returns>
        public string ComputeYJNY(DateTime inusrDate, DateTime retireDate)
        {
            // Counts calendar years inclusively and ignores months: a start in 200512 and
            // retirement in 203001 give "26". A retirement year before the start year gives "0" or
            // a negative number as text.
            string years = Convert.ToString(retireDate.Year- inusrDate.Year+1); 
            return years;
        }


        /// <summary>
        /// 计算实际缴费年限
        /// </summary>
        /// <returns></returns>
        public string ComputeSJNY()
        {
            // Totals YS over every fee row and formats it as whole years, a dot, and two-digit
            // leftover months; 125 months gives "10.05", meaning 10 years 5 months, not a decimal
            // fraction. An empty table gives "0.00".
            int m = 0;
            foreach (DataRow item in FeeInfoTable.Rows)
            {
                m += Convert.ToInt32(item["YS"]);
            }
            return string.Format("{0}.{1}", m / 12, Convert.ToString(m % 12).PadLeft(2, '0'));
        }

        /// <summary>
        /// 计算有双边月数的年限
        /// </summary>
        /// <returns></returns>
        public string ComputeWSSJNY()
        {
            int m = 0;
            // The DataTable.Select filter keeps rows whose WSS is not the text '0'; the total is
            // then formatted as in ComputeSJNY.
            foreach (DataRow item in FeeInfoTable.Select("WSS <> '0'"))
            {
                m += Convert.ToInt32(item["YS"]);
            }
            return string.Format("{0}.{1}", m / 12, Convert.ToString(m % 12).PadLeft(2, '0'));
        }

        /// <summary>
        /// Ends the span at RetirementYearMonth, ignoring ZZDate.
        /// </summary>
        public Dictionary<int, int> GetFeeMonths()
        {
            return GetFeeMonths(false);
        }

        /// <summary>
        /// Builds a map from each fee row's QRQ year to its paid months falling between YJFQSDATE
        /// and the end month. Each row is assigned wholly to its QRQ year, and its ZRQ month is
        /// read as if in that same year.
        /// </summary>
        public Dictionary<int, int> GetFeeMonths(bool endWithZZDate)
        {
            Dictionary<int, int> list = new Dictionary<int, int>();
            int startYear = Convert.ToInt32(_yjfqsDate.Substring(0, 4));
            int startMon = Convert.ToInt32(_yjfqsDate.Substring(4, 2));
            int endYear = Convert.ToInt32(_retirementYearMonth.Substring(0, 4));
            int endMon = Convert.ToInt32(_retirementYearMonth.Substring(4, 2));
            // The end moves to the month before ZZDate only when RetirementYearMonth is not
            // earlier than ZZDate by yyyyMM text comparison. Example: ZZDate 202003 and retirement
            // 203001 end the span at 2020-02; a retirement of 201912 keeps its own end.
            if (endWithZZDate)
            {
                DateTime zzDate = new DateTime(Convert.ToInt32(_zzDate.Substring(0, 4)),Convert.ToInt32(_zzDate.Substring(4,2)),1);
                zzDate = zzDate.AddMonths(-1);
                if (_retirementYearMonth.Substring(0, 6).CompareTo(_zzDate.Substring(0, 6)) >= 0)
                {
                    endYear = zzDate.Year;
                    endMon = zzDate.Month;
                }
            }

            foreach (DataRow item in FeeInfoTable.Rows)
            {
                int startInputYear = Convert.ToInt32(item["QRQ"].ToString().Substring(0, 4));
                int months = Convert.ToInt32(item["YS"]);
                int startInputMon = Convert.ToInt32(item["QRQ"].ToString().Substring(4, 2));
                int endInputMon = Convert.ToInt32(item["ZRQ"].ToString().Substring(4, 2));
                if (!list.ContainsKey(startInputYear))
                {
                    list.Add(startInputYear, 0);
                }
                // Years strictly inside the span take YS as recorded, without checking the row's
                // months.
                if (startInputYear > startYear && startInputYear < endYear)
                {//首年和尾年之间
                    list[startInputYear] += months;
                    continue;
                }
                if (startInputYear == startYear && startInputYear == endYear)
                {//首年和尾年是同一年
                    if (startInputMon >= startMon && endInputMon <= endMon)
                    {//首年月份和尾年月份之间,缴费月份在领取范围内的不用减去
                        list[startInputYear] += months;
                        continue;
                    }
                    else
                    {
                        // Example: span 201003 to 201008 and row 201001 to 201012 trim to months 3
                        // through 8, adding 6.
                        if (endInputMon > endMon)
                        {
                            endInputMon = endMon;
                        }
                        if (startInputMon < startMon)
                        {
                            startInputMon = startMon;
                        }
                        // This path counts months inclusively from the row's start month to its
                        // end month, both trimmed to the span, and none for a row outside it; it
                        // does not use YS.
                        list[startInputYear] += Math.Max(0, endInputMon - startInputMon + 1);//从缴费月开始计算到结束月份的月数
                    }
                }
                else if (startInputYear == startYear)
                {//首年年份相同的情况
                    // A start-year row beginning on or after the start month adds its full YS; one
                    // beginning earlier adds months from the start month to its end month, e.g.
                    // start 200503 and row 200501 to 200512 add 10. A row whose end month is not
                    // after the start month adds nothing.
                    if (startInputMon >= startMon)
                    {//首年之后的月份的缴费月数
                        list[startInputYear] += months;
                    }
                    else if (endInputMon > startMon)
                    {//年份相同，月份不同
                        //减去不在领取范围内的月数
                        list[startInputYear] += endInputMon - startMon + 1;
                    }
                }
                else if (startInputYear == endYear)
                {//尾年相同的情况
                    // An end-year row ending by the end month adds its full YS; one running past
                    // it adds months from its start month through the end month, e.g. end 203006
                    // and row 203001 to 203012 add 6. A row starting after the end month adds
                    // nothing.
                    if (endInputMon <= endMon)
                    {
                        list[startInputYear] += months;
                    }
                    else if (startInputMon <= endMon)
                    {//年份相同，月份不同
                        //减去不在领取范围内的月数
                        list[startInputYear] += endMon - startInputMon + 1;
                    }
                }
            }
            // Years with no row are absent, while rows before the start year or after the end year
            // still leave their year as a key with 0.
            return list;
        }

        /// <summary>
        /// 取得按年分组的间断月数
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, int> GetIntermitMonths()
        {
            // Sums MONTHS per YEAR over IntermitMonthsTable, merging duplicate years; e.g. rows
            // (2005, 3) and (2005, 2) give 2005 -> 5. No date arithmetic is done here.
            Dictionary<int, int> list = new Dictionary<int, int>();

            foreach (DataRow item in IntermitMonthsTable.Rows)
            {
                int startYear = Convert.ToInt32(item["YEAR"]);
                int months = Convert.ToInt32(item["MONTHS"]);
                if (list.ContainsKey(startYear))
                {
                    list[startYear] += months;
                }
                else
                {
                    list.Add(startYear, months);
                }
            }
            return list;
        }
        /// <summary>
        /// 计算间断月数,按年份分组
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, int> ComputeIntermitMonths()
        {
            // Starts from the months each year contributes to the span and subtracts the paid
            // months each fee row covers, trimming start-year and end-year rows much as
            // GetFeeMonths does, so each remaining value is the year's unpaid months.
            Dictionary<int, int> yearGroupList = Init_IntermitMonths();
            foreach (DataRow item in FeeInfoTable.Rows)
            {
                int year = Convert.ToInt32(item["QRQ"].ToString().Substring(0, 4));
                int startMon = Convert.ToInt32(item["QRQ"].ToString().Substring(4, 2));
                int endMon = Convert.ToInt32(item["ZRQ"].ToString().Substring(4, 2));
                int startYear = Convert.ToInt32(_yjfqsDate.Substring(0, 4));
                int stMonth = Convert.ToInt32(_yjfqsDate.Substring(4, 2));
                int endYear = Convert.ToInt32(_retirementYearMonth.Substring(0, 4));
                int edMonth = Convert.ToInt32(_retirementYearMonth.Substring(4, 2));
                int months = Convert.ToInt32(item["YS"]);

                // Rows whose QRQ year lies outside the span have no key and are skipped. The
                // result is not floored at zero, so overlapping rows can push a year negative.
                if (yearGroupList.ContainsKey(year))
                {
                    if (year > startYear && year < endYear)
                    {//首年和尾年之间
                        yearGroupList[year] -= months;
                    }
                    if (year == startYear)
                    {
                        // Example: span 200503 to 200706 starts 2005 at 10; a row 200501 to 200512
                        // subtracts 12 - 3 + 1 = 10, leaving 0.
                        if (startMon >= stMonth)
                        {
                            yearGroupList[year] -= months;
                        }
                        else if (endMon > stMonth)
                        {
                            //年份相同，月份不同
                            //减去不在补缴范围内的月份

                            yearGroupList[year] -= endMon - stMonth + 1;
                        }
                    }
                    // When the start year and end year are the same, only the start-year rule
                    // above applies.
                    else if (year == endYear)
                    {

                        // An end-year row ending by the retirement month subtracts its full YS;
                        // one running past it subtracts only its months up to the retirement
                        // month.
                        if (endMon <= edMonth)
                        {
                            yearGroupList[year] -= months;
                        }
                        else if (startMon <= edMonth)
                        {
                            //年份相同，月份不同
                            //减去不在补缴范围内的月份

                            yearGroupList[year] -= edMonth - startMon + 1;
                        }
                    }


                }
            }

            return yearGroupList;
        }


        /// <summary>
        /// 初始化间断Dictionary
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, int> Init_IntermitMonths()
        {
            // 计算起始月 yjfqsDate
            DateTime date1 = new DateTime(Convert.ToInt32(_yjfqsDate.Substring(0, 4)), Convert.ToInt32(_yjfqsDate.Substring(4, 2)), 1);

            // 计算结束年份
            DateTime date2 = new DateTime(Convert.ToInt32(RetirementYearMonth.Substring(0, 4)), Convert.ToInt32(RetirementYearMonth.Substring(4, 2)), 1);

            // Steps one month at a time from the start month through the retirement month
            // inclusive, counting months per year; e.g. 200503 to 200706 gives 2005 -> 10, 2006 ->
            // 12, 2007 -> 6. A start after the retirement month gives an empty map.
            Dictionary<int, int> yearGroupList = new Dictionary<int, int>();
            for (int i = 0; date1.AddMonths(i) <= date2; i++)
            {
                int year = date1.AddMonths(i).Year;
                if (yearGroupList.ContainsKey(year))
                {
                    yearGroupList[year] += 1;
                }
                else
                {
                    yearGroupList.Add(year, 1);
                }
            }

            return yearGroupList;
        }
    }
}
