/*
 * Static checks for user-entered text and loaded data. They cover numbers, dates, national ID
 * numbers, postal codes, phone numbers, addresses, character width, XML against an XSD, and empty
 * cells in a DataTable. Several methods build on each other: the ranged VerifyInputDate calls the
 * single-value form three times, VerifyTelephone chains GetStringLength, SpecialCharVerify,
 * IsPlusInteger and VerifyStringAscII, and VerifyIdCardNo relies on IsPlusInteger and
 * CalcCheckCode. The methods hold no shared state, but return conventions differ: some return int
 * codes where 0 means success, some return bool, and some also pass an error text out.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;
using System.Data;
using System.Xml.Schema;
using System.Xml;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 所有对于数据的验证
    /// </summary>
    public static class DataVerify
    {
        /// <summary>
        /// 判断是否是数字
        /// </summary>
        /// <param name="s">要转化的字符</param>
        /// <returns>0,成功;1,不是数字</returns>
        public static int CheckNumbers(string s)
        {
            try
            {
                // The pattern uses '*', so an empty string matches and returns 0. A null string
                // makes Regex.IsMatch throw ArgumentNullException, which the general catch turns
                // into 1.
                if (Regex.IsMatch(s, @"^[0-9]*$"))
                {
                    //必须为数字
                    return 0;
                }
                else
                {
                    //不是数字
                    return 1;
                }
            }
            catch (FormatException)
            {
                //不是数字
                return 1;
            }
            catch
            {
                return 1;
            }
        }


        /// <summary>
        /// 验证指定值是否是数字
        /// </summary>
        /// <param name="sInput">指定值</param>
        /// <returns>0,成功;1,失败</returns>
        public static int NumberVerify(string sInput)
        {
            try
            {
                // Convert.ToDecimal parses with the current culture, so grouping and decimal
                // separators follow the machine's regional settings. A null string converts to 0
                // without throwing, so null passes as a number.
                Convert.ToDecimal(sInput);

                return 0;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// 验证指定值是否是数字并且在一个范围之内
        /// </summary>
        /// <param name="sInput">指定值</param>
        /// <param name="dMinValue">最小值</param>
        /// <param name="dMaxValue">最大值</param>
        /// <returns>0,成功;1,不是数字;2,在指定范围之外</returns>
        public static int NumberVerify(string sInput, decimal dMinValue, decimal dMaxValue)
        {
            try
            {
                decimal dValue = Convert.ToDecimal(sInput);

                // Both bounds are inclusive. With min 0 and max 100, "100" returns 0, "100.01"
                // returns 2, and "abc" returns 1 from the catch.
                if ((dValue >= dMinValue) && (dValue <= dMaxValue))
                {
                    return 0;
                }
                else
                    return 2;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// 验证指定的字符串是否超过指定的长度
        /// </summary>
        /// <param name="sInput">指定的字符串</param>
        /// <param name="iMaxLength">最大长度</param>
        /// <returns>0,成功;1,失败</returns>
        public static int StringLengthVerify(string sInput, int iMaxLength)
        {
            // Length is measured by GetStringLength, so each CJK character counts as two. With
            // iMaxLength 4, "中文" (4) passes and "中文a" (5) returns 1.
            int iLength = GetStringLength(sInput);
            if (iLength > iMaxLength)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 获取字符串长度（一个汉字为两个字符）
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static int GetStringLength(string s)
        {
            int iLength = s.Length;
            UTF8Encoding utf8Encoding = new UTF8Encoding();
            byte[] byteArray = utf8Encoding.GetBytes(s);
            int iCount = byteArray.Length;
            int iReturnLength = 0;

            // Every character that UTF-8 encodes as three bytes adds two extra bytes, and halving
            // that adds one to the count. Example: "ab中" has Length 3 and 5 bytes, so (5 - 3) / 2
            // + 3 = 4. A two-byte character adds only one extra byte, which the integer division
            // drops when it is alone.
            iReturnLength = (iCount - iLength) / 2 + iLength;
            return iReturnLength;
        }

        /// <summary>
        /// 日期检验
        /// </summary>
        /// <param name="sInput">需要验证的日期字符串</param>
        /// <param name="DateType">日期类型</param>
        /// <returns></returns>
        public static int DateVerify(string sInput, enumDateType DateType)
        {
            string sValue = sInput;

            try
            {
                if (DateType == enumDateType.month)
                {
                    // A year-month value such as "2007-12" becomes "2007-12-01", so it can be
                    // parsed as a full date.
                    sValue = sValue + "-01";
                }

                // Convert.ToDateTime uses the current culture. Any parse failure lands in the
                // catch and returns 1.
                Convert.ToDateTime(sValue);
                return 0;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// 检验指定日期是否在给定值的范围之内
        /// </summary>
        /// <param name="sInput"></param>
        /// <param name="sMinDate"></param>
        /// <param name="sMaxDate"></param>
        /// <param name="DateType"></param>
        /// <returns></returns>
        public static int DateVerify(string sInput, string sMinDate, string sMaxDate, enumDateType DateType)
        {
            string sValue = sInput;
            string sMinValue = sMinDate;
            string sMaxValue = sMaxDate;
            try
            {
                if (DateType == enumDateType.month)
                {
                    // The bounds get the same "-01" suffix, so all three strings must be written
                    // in the same year-month form when DateType is month.
                    sValue = sValue + "-01";
                    sMinValue = sMinValue + "-01";
                    sMaxValue = sMaxValue + "-01";
                }

                // All three values are parsed inside one try. An unparsable bound therefore
                // returns 1, the same code as an unparsable input, rather than 2.
                DateTime dtValue = Convert.ToDateTime(sValue);
                DateTime dtMinDate = Convert.ToDateTime(sMinValue);
                DateTime dtMaxDate = Convert.ToDateTime(sMaxValue);

                if ((dtValue >= dtMinDate) && (dtValue <= dtMaxDate))
                {
                    return 0;
                }
                else
                {
                    return 2;
                }
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// 计算二的n次方
        /// </summary>
        /// <param name="k"></param>
        /// <returns></returns>
        private static int mi(int k)
        {
            try
            {
                if (k == 0)
                {
                    return 1;
                }
                else
                {
                    // Each call doubles the result of the call below it, until the base case k ==
                    // 0 returns 1. Example: mi(3) = mi(2) * 2 = ((1 * 2) * 2) * 2 = 8.
                    return mi(k - 1) * 2;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 验证字符串是否全由正整数组成
        /// </summary>
        /// <param name="sInput">待验证的字符串</param>
        /// <returns>如果是则true,否则false</returns>
        public static bool IsPlusInteger(string sInput)
        {
            int iLength = sInput.Length;
            string sIndividual = "";
            int iTag = 0;
            bool bResult = true;

            for (int iINdex = 0; iINdex < iLength; iINdex++)
            {
                sIndividual = sInput.Substring(iINdex, 1);
                // Each character is parsed on its own, so only digits pass; signs, spaces and
                // decimal points fail. An empty string skips the loop and returns true.
                if (!int.TryParse(sIndividual, out iTag))
                {
                    bResult = false;
                    break;
                }
            }

            return bResult;
        }

        /// <summary>
        /// 验证录入的日期是否合法，并返回数据库中存储的对应日期值。
        /// </summary>
        /// <param name="sInputDate">录入的年月值，格式为"yyyy-MM"，例如"2007-12"</param>
        /// <param name="DateType">年月的分隔方式</param>
        /// <param name="sDateInDB">传出参数，若录入值合法则返回将存储在数据库中的日期字符串值。</param>
        /// <param name="sErrMsg">传出参数，若录入值不合法则返回错误描述值。</param>
        /// <returns>若合法则返回true，否则返回false。</returns>
        public static bool VerifyInputDate(string sInputDate, enumDateType DateType, out string sDateInDB, out string sErrMsg)
        {
            //年值
            string year = "";
            //月值
            string month = "";
            //日值
            string day = "";
            //分隔符
            string sepChar = "";
            //分隔符最后匹配值
            string sepCharLast = "";
            //数值
            int iValue = 0;
            sDateInDB = "";
            sErrMsg = "";
            try
            {
                // Each case checks the length first, so the Substring calls after it cannot run
                // past the end. A DateType that matches no case leaves sDateInDB empty and still
                // returns true.
                switch (DateType)
                {
                    case enumDateType.year:

                        //若录入值的长度不为4则返回错误
                        if (sInputDate.Length != 4)
                        {
                            sErrMsg = "有效年度值应为4位数字！";
                            return false;
                        }
                        //若录入值不全为数字则返回错误
                        if (!IsPlusInteger(sInputDate))
                        {
                            sErrMsg = "有效年度值应为4位数字。";
                            return false;
                        }
                        //年度值应大于1800
                        if (sInputDate.CompareTo("1800") < 0)
                        {
                            // Equal-length digit strings compare in numeric order. So "1799" is
                            // rejected here, while "1800" itself is accepted.
                            sErrMsg = "有效年度至少应大于1800年！";
                            return false;
                        }
                        sDateInDB = sInputDate;
                        break;
                    case enumDateType.month:

                        //若录入值的长度不为7则返回错误
                        if (sInputDate.Length != 7)
                        {
                            // The fixed length of 7 places the year at characters 0–3, the
                            // separator at 4, and the month at 5–6.
                            sErrMsg = "有效年月长度为7位，格式为“yyyy-mm”，也可以采用“.”和“/”为分隔符。";
                            return false;
                        }
                        //获取年对应的值
                        year = sInputDate.Substring(0, 4);
                        //获取月对应的值
                        month = sInputDate.Substring(5, 2);
                        //获取分隔符对应的值
                        sepChar = sInputDate.Substring(4, 1);
                        //若年对应的值不全为数字则返回错误
                        if (!IsPlusInteger(year))
                        {
                            sErrMsg = "有效年度值应为4位数字。";
                            return false;
                        }
                        //年度值应大于1800
                        if (year.CompareTo("1800") < 0)
                        {
                            sErrMsg = "有效年度至少应大于1800年！";
                            return false;
                        }
                        //若月对应的值不全为数字则返回错误
                        if (!IsPlusInteger(month))
                        {
                            sErrMsg = "有效月份值应为2位数字，取值范围为“01”到“12”。";
                            return false;
                        }
                        //若月对应的值不在1到12的整数之内则返回错误
                        try
                        {
                            // This conversion runs only after IsPlusInteger has passed, so it
                            // fails only in unusual cases. The range test below still rejects "00"
                            // and "13".
                            iValue = Convert.ToInt32(month);
                        }
                        catch
                        {
                            sErrMsg = "有效月份值应为2位数字，取值范围为“01”到“12”。";
                            return false;
                        }
                        if (iValue < 1 || iValue > 12)
                        {
                            sErrMsg = "有效月份值应为2位数字，取值范围为“01”到“12”。";
                            return false;
                        }
                        // The separator is checked after the month. So "2007x13" reports the month
                        // error first, not the separator error.
                        if (!sepChar.Equals("-") && !sepChar.Equals(".") && !sepChar.Equals("/"))
                        {
                            sErrMsg = "有效的日期分隔符为“-”，“.”或“/”。";
                            return false;
                        }
                        // The separator is dropped from the stored value. "2007.12", "2007/12" and
                        // "2007-12" all give "200712".
                        sDateInDB = year + month;
                        break;
                    case enumDateType.day:

                        //若录入值的长度不为10则返回错误
                        if (sInputDate.Length != 10)
                        {
                            sErrMsg = "有效年月长度为10位，格式为“yyyy-mm-dd”，也可以采用“.”和“/”为分隔符。";
                            return false;
                        }
                        //获取年对应的值
                        year = sInputDate.Substring(0, 4);
                        //获取月对应的值
                        month = sInputDate.Substring(5, 2);
                        //获取日对应的值
                        day = sInputDate.Substring(8, 2);
                        //获取分隔符对应的值
                        sepChar = sInputDate.Substring(4, 1);
                        // Both separators are kept, so the code can require that they are the same
                        // character. "2007-12/31" is rejected even though each separator is
                        // allowed on its own.
                        sepCharLast = sInputDate.Substring(7, 1);
                        //若年对应的值不全为数字则返回错误
                        if (!IsPlusInteger(year))
                        {
                            sErrMsg = "有效年度值应为4位数字。";
                            return false;
                        }
                        //年度值应大于1800
                        if (year.CompareTo("1800") < 0)
                        {
                            sErrMsg = "有效年度至少应大于1800年！";
                            return false;
                        }
                        //若月对应的值不全为数字则返回错误
                        if (!IsPlusInteger(month))
                        {
                            sErrMsg = "有效月份值应为2位数字，取值范围为“01”到“12”。";
                            return false;
                        }
                        //若月对应的值不在1到12的整数之内则返回错误
                        try
                        {
                            iValue = Convert.ToInt32(month);
                        }
                        catch
                        {
                            sErrMsg = "有效月份值应为2位数字，取值范围为“01”到“12”。";
                            return false;
                        }
                        if (iValue < 1 || iValue > 12)
                        {
                            sErrMsg = "有效月份值应为2位数字，取值范围为“01”到“12”。";
                            return false;
                        }
                        //若日对应的值不全为数字则返回错误
                        if (!IsPlusInteger(day))
                        {
                            sErrMsg = "有效日期值应为2位数字，取值范围为“01”到“31”。";
                            return false;
                        }
                        //若日对应的值不在1到31的整数之内则返回错误
                        try
                        {
                            iValue = Convert.ToInt32(day);
                        }
                        catch
                        {
                            sErrMsg = "有效日期值应为2位数字，取值范围为“01”到“31”。";
                            return false;
                        }
                        if (iValue < 1 || iValue > 31)
                        {
                            sErrMsg = "有效日期值应为2位数字，取值范围为“01”到“31”。";
                            return false;
                        }
                        //若分隔符不为“-”，“.”和“/”之一则返回错误
                        if (!sepChar.Equals("-") && !sepChar.Equals(".") && !sepChar.Equals("/"))
                        {
                            sErrMsg = "有效的日期分隔符为“-”，“.”或“/”。";
                            return false;
                        }
                        //若分隔符与其右边的分隔符不一致则返回错误
                        if (!sepChar.Equals(sepCharLast))
                        {
                            sErrMsg = "有效的日期分隔符为“-”，“.”或“/”，但每次只能使用其中的1种分隔符。";
                            return false;
                        }
                        //若录入的日期值无效则返回错误
                        try
                        {
                            // The 1–31 test does not know month lengths; this parse does.
                            // "2007-02-30" passes every check above but fails here.
                            DateTime.Parse(year + "-" + month + "-" + day);
                        }
                        catch
                        {
                            sErrMsg = "无效的日期值！请检查录入值是否具有有效的日期值。";
                            return false;
                        }
                        // "2007/12/31" is stored as "20071231". The fixed-width digits make later
                        // string comparisons follow date order.
                        sDateInDB = year + month + day;
                        break;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Failures outside the inner try blocks, such as a null sInputDate hitting
                // .Length, surface here with the runtime's own message.
                sErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 验证录入的日期是否合法并且在指定的范围之内，并返回数据库中存储的对应日期值。
        /// </summary>
        /// <param name="sInputDate">录入的年月值，格式为"yyyy-MM"，例如"2007-12"</param>
        /// <param name="sMinDate">录入的年月值最小取值，格式为"yyyy-MM"，例如"2007-12"</param>
        /// <param name="sMaxDate">录入的年月值最大取值，格式为"yyyy-MM"，例如"2007-12"</param>
        /// <param name="DateType">年月的分隔方式</param>
        /// <param name="sErrMsg">传出参数，若录入值不合法则返回错误描述值。</param>
        /// <returns>若合法则返回true，否则返回false。</returns>
        public static bool VerifyInputDate(string sInputDate, string sMinDate, string sMaxDate, enumDateType DateType, out string sErrMsg)
        {
            sErrMsg = "";
            string sDateInDB = "";
            string sMinDateInDB = "";
            string sMaxDateInDB = "";
            string sErrInfo = "";

            // Input, minimum and maximum are each checked and normalised with the same DateType.
            // The first one that fails decides the error message.
            if (!VerifyInputDate(sInputDate, DateType, out sDateInDB, out sErrInfo))
            {
                sErrMsg = sErrInfo;
                return false;
            }

            if (!VerifyInputDate(sMinDate, DateType, out sMinDateInDB, out sErrInfo))
            {
                sErrMsg = sErrInfo;
                return false;
            }

            if (!VerifyInputDate(sMaxDate, DateType, out sMaxDateInDB, out sErrInfo))
            {
                sErrMsg = sErrInfo;
                return false;
            }

            // The normalised values are equal-width digit strings, so string order is date order.
            // Example (month): input "2007-12" gives "200712", which is below a minimum of
            // "2008.01" ("200801"), so it is rejected.
            if (sDateInDB.CompareTo(sMinDateInDB) < 0)
            {
                // The message quotes sMinDate as passed in, not its normalised form.
                sErrMsg = "输入的日期不得早于" + sMinDate;
                return false;
            }

            if (sDateInDB.CompareTo(sMaxDateInDB) > 0)
            {
                sErrMsg = "输入的日期不得晚于" + sMaxDate;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 身份证号码验证
        /// 
        /// 原则上身份证号码共有18位，采用15或18均可，若是15位则可以自动转为18位
        /// </summary>
        /// <param name="sIdCardNo">身份证号码</param>
        /// <param name="sIdCardNo_18">传出参数，18位的身份证号码</param>
        /// <param name="sErrMsg">传出参数，错误描述值</param>
        /// <return>合法返回true,否则返回false</return>
        public static bool VerifyIdCardNo(string sIdCardNo, out string sIdCardNo_18, out string sErrMsg)
        {
            sIdCardNo_18 = "";
            sErrMsg = "";
            string sValue = sIdCardNo;
            int iLength = sValue.Length;
            string sBirthDate = "";
            string sCheckCode = "";
            string sBirthYear = "";
            // Only lengths 15 and 18 are handled. The old 15-digit form is converted to 18 digits
            // and returned through sIdCardNo_18.
            switch (iLength)
            {
                case 15:
                    //15位的身份证号均为数字
                    if (!IsPlusInteger(sIdCardNo))
                    {
                        sErrMsg = "公民身份号码中15位的身份证号均为数字！";
                        return false;
                    }

                    //若是15位的，则自动转为18位

                    //在出生年份前增加“19”
                    sValue = sValue.Insert(6, "19");

                    //取得身份证中的出生日期
                    sBirthDate = sValue.Substring(6, 8);
                    // After "19" is inserted at index 6, characters 6–13 hold an eight-digit birth
                    // date. Example: "19800101" becomes "1980-0101" and then "1980-01-01". The
                    // second Insert is at index 7 because the first dash has already shifted the
                    // text by one.
                    sBirthDate = sBirthDate.Insert(4, "-");
                    sBirthDate = sBirthDate.Insert(7, "-");

                    //身份证的出生日期必须是有效的日期值
                    try
                    {
                        // DateTime.Parse rejects impossible dates such as "1980-02-30". The error
                        // message is set here.
                        DateTime.Parse(sBirthDate);
                    }
                    catch (Exception)
                    {
                        sErrMsg = "公民身份号码中存在无效的出生日期！";
                        return false;
                    }

                    //取得身份证中的出生年份
                    sBirthYear = sBirthDate.Substring(0, 4);

                    if (sBirthYear.CompareTo("1800") < 0)
                    {
                        sErrMsg = "公民身份号码中有效的出生日期至少应大于1800年！";
                        return false;
                    }

                    // Both sides are "yyyy-MM-dd" strings of the same width, so string order is
                    // date order. A birth date equal to today is still accepted.
                    if (sBirthDate.CompareTo(DateTime.Today.ToString("yyyy-MM-dd")) > 0)
                    {
                        sErrMsg = "有效的出生日期应该小于系统当前时间！";
                        return false;
                    }

                    //根据前17位计算第18位数的验证码
                    sCheckCode = CalcCheckCode(sValue);

                    //转为18位的返回值
                    sIdCardNo_18 = sValue + sCheckCode;

                    // sValue now holds 17 digits, and the computed check character makes 18.
                    return true;
                case 18:
                    //18位的身份证号码，前17位为数字；最后1位为数字或大写或小写的英文X。
                    string sNumber = sValue.Substring(0, 17);
                    // The first 17 characters must be digits. The last one is the check character,
                    // compared against CalcCheckCode further down.
                    string sCheckCode_18 = sValue.Substring(17, 1);

                    if (!IsPlusInteger(sNumber))
                    {
                        sErrMsg = "18位公民身份号码的前17位均为数字！";
                        return false;
                    }

                    // An 'x' or 'X' skips the numeric test; any other last character must convert
                    // as a number.
                    if (!sCheckCode_18.ToUpper(CultureInfo.CurrentCulture).Equals("X"))
                    {
                        try
                        {
                            // A single character converts only if it is a digit. Anything else
                            // throws and is reported as an invalid last character.
                            Convert.ToInt64(sCheckCode_18);
                        }
                        catch (Exception)
                        {
                            sErrMsg = "18位公民身份号码的最后1位为数字或“X”！";
                            return false;
                        }
                    }

                    //取得身份证中的出生日期
                    sBirthDate = sValue.Substring(6, 8);
                    // The birth date sits at the same position, characters 6–13, as in the
                    // converted 15-digit form, and gets the same dash insertion.
                    sBirthDate = sBirthDate.Insert(4, "-");
                    sBirthDate = sBirthDate.Insert(7, "-");

                    //身份证的出生日期必须是有效的日期值
                    try
                    {
                        DateTime.Parse(sBirthDate);
                    }
                    catch (Exception)
                    {
                        sErrMsg = "公民身份号码中存在无效的出生日期！";
                        return false;
                    }

                    //取得身份证中的出生年份
                    sBirthYear = sBirthDate.Substring(0, 4);

                    if (sBirthYear.CompareTo("1800") < 0)
                    {
                        sErrMsg = "公民身份号码中有效的出生日期至少应大于1800年！";
                        return false;
                    }

                    if (sBirthDate.CompareTo(DateTime.Today.ToString("yyyy-MM-dd")) > 0)
                    {
                        sErrMsg = "公民身份号码中有效的出生日期应该小于系统当前时间！";
                        return false;
                    }



                    //根据前17位计算第18位数的验证码
                    sValue = sValue.Substring(0, 17);
                    // The check character is computed again from the first 17 digits and must
                    // match the one supplied.
                    sCheckCode = CalcCheckCode(sValue);
                    // The supplied character is upper-cased, so a lowercase 'x' matches the
                    // computed "X".
                    if (!sCheckCode_18.ToUpper(CultureInfo.CurrentCulture).Equals(sCheckCode))
                    {
                        sErrMsg = "身份证号码不正确！";
                        return false;
                    }
                    // The input is returned unchanged, so a lowercase 'x' stays lowercase in
                    // sIdCardNo_18.
                    sIdCardNo_18 = sIdCardNo;
                    return true;
                default:
                    // Any other length, including an empty string, ends here.
                    sErrMsg = "公民身份号码为15或18位！";
                    return false;
            }
        }

        /// <summary>
        /// 计算18位身份证号码中的验证码。
        /// </summary>
        /// <param name="s">身份证号码中的前17位</param>
        /// <returns></returns>
        private static string CalcCheckCode(string s)
        {
            // The table has 18 weights, but the loop below uses only the first 17.
            int[] iWeight = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2, 1 };
            //因为计算出来的余数和18位身份证中的第18位是这样对应的：
            //余数为： 0  1  2  3  4  5  6  7  8  9 10
            //第18位为： 1  0  X  9  8  7  6  5  4  3  2
            char[] cId = { '1', '0', 'X', '9', '8', '7', '6', '5', '4', '3', '2' };

            int iData;
            int iSum = 0;
            char[] cData = s.ToCharArray();

            for (int i = 0; i < 17; i++)
            {
                // Each character is parsed as one invariant-culture digit. The callers check with
                // IsPlusInteger first, so the conversion does not meet letters here.
                iData = Convert.ToInt32(cData[i].ToString(), NumberFormatInfo.InvariantInfo);
                iSum += iData * iWeight[i];
            }

            // Only digit 1 gives a non-zero term, so "10000000000000000" sums to 1 * 7 = 7. Then 7
            // % 11 = 7, and cId[7] is '5'. Similarly, "12000000000000000" gives 7 + 2 * 9 = 25,
            // and 25 % 11 = 3, which maps to '9'.
            iSum %= 11;

            // The remainder is always 0–10, which covers the 11 entries of cId exactly.
            return cId[iSum].ToString();
        }

        /// <summary>
        /// 验证指定值中是否包含了指定的特殊字符
        /// </summary>
        /// <param name="sInput">指定的值，如"|"</param>
        /// <param name="sNoChars">不允许的特殊字符，各个特殊字符之间用“,”进行分隔，如"-,|,/"</param>
        /// <param name="sCaption">提示对话框的标题</param>
        /// <returns>0,成功;1,失败;-1,验证过程中失败</returns>
        public static int SpecialCharVerify(string sInput, string sNoChars, string sCaption)
        {
            try
            {
                // Entries are split on ',', so a comma itself cannot be listed as a forbidden
                // character. An empty entry, from ",," or a trailing comma, is found in any
                // non-empty input, so such input returns 1.
                string[] array = sNoChars.Split(',');
                for (int i = 0; i < array.Length; i++)
                {
                    // Any single occurrence anywhere in the input is enough to return 1.
                    if (sInput.LastIndexOf(array[i]) != -1)
                    {
                        return 1;
                    }
                }

                return 0;
            }
            catch
            {
                // A null sInput or sNoChars throws inside the try and is reported as -1.
                return -1;
            }
        }

        /// <summary>
        /// 邮政编码验证
        /// </summary>
        /// <param name="strZipcode"></param>
        /// <returns></returns>
        public static bool IsZipCode(string strZipcode)
        {
            bool bExists = true;
            // The value is trimmed first, so spaces before or after a six-digit code are accepted.
            string strCode = strZipcode.Trim();

            if (strCode.Length != 6)
            {
                bExists = false;
            }
            else if (CheckNumbers(strCode) > 0)
            {
                bExists = false;
            }
            else if ((strCode.IndexOf("-") > -1) || (strCode.IndexOf(".") > -1))
            {
                bExists = false;
            }

            return bExists;
        }

        /// <summary>
        /// 判断两个数值是否相等
        /// </summary>
        /// <returns></returns>
        public static bool IsEqual(decimal dFirst, decimal dSecond)
        {
            // The tolerance is a strict less-than. 1.0000005 and 1 are equal, while 1.000001 and 1
            // are not.
            if (Math.Abs(dFirst - dSecond) < (decimal)0.000001)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证邮政编码
        /// </summary>
        /// <param name="strZip"></param>
        /// <returns></returns>
        public static bool VerifyZip(string strZip)
        {
            //验证字符串全为数字并且为6位
            if (Regex.IsMatch(strZip, @"^[0-9]{6}$"))
            {
                //不能以0打头
                if (!Regex.IsMatch(strZip, @"^0[0-9]{5}$"))
                {
                    //也不能是 "x00000" 形式
                    if (!Regex.IsMatch(strZip, @"^[0-9]0{5}$"))
                    {
                        // Reaching here means six digits, no leading 0, and not a digit followed
                        // by five zeros. "200001" passes; "012345" and "300000" do not.
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 验证邮政编码(针对手工录入)
        /// </summary>
        /// <param name="strZip">邮政编码</param>
        /// <returns></returns>
        public static bool VerifyPersonZip(string strZip)
        {
            //验证字符串全为数字并且为6位
            if (Regex.IsMatch(strZip, @"^[0-9]{6}$"))
            {
                //不能是 "000000"
                if (!Regex.IsMatch(strZip, @"^0{6}$"))
                {
                    //也不能是 "100000"
                    if (!Regex.IsMatch(strZip, @"^10{5}$"))
                    {
                        // Unlike VerifyZip, a leading 0 is allowed; only "000000" and "100000" are
                        // excluded. "012345" and "200000" pass.
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 验证单位邮编编码
        /// </summary>
        /// <param name="strZip"></param>
        /// <returns></returns>
        public static bool VerifyCorpZip(string strZip)
        {
            // Only the first character and the last five characters are inspected; length and
            // digits are not checked here. "abc" returns true.
            if (strZip.StartsWith("0") || strZip.EndsWith("00000"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 验证地址
        /// </summary>
        /// <param name="strAddr"></param>
        /// <returns></returns>
        public static bool VerifyAddr(string strAddr)
        {
            // Whitespace-only input counts as empty. The later checks work on the untrimmed
            // string.
            if (strAddr.Trim() == "")
            {
                return false;
            }

            //地址不能以数字开头
            if (strAddr.Substring(0, 1).CompareTo("0") >= 0 && strAddr.Substring(0, 1).CompareTo("9") <= 0)
            {
                // The first character is compared as a one-character string against "0" and "9".
                // So a leading digit fails, while a leading space or letter passes.
                return false;
            }

            // The minimum length of 6 applies to the untrimmed string, so surrounding spaces count
            // toward it.
            if (strAddr.Length < 6)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 手机号码校验
        /// <param name="cellPhoneNo">手机号码</param>
        /// <param name="errMsg">验证不成功返回消息</param>
        /// </summary>
        public static bool VerifyCellPhoneNo(string cellPhoneNo, out string errMsg)
        {
            errMsg = string.Empty;
            // The apostrophe is tested first, so input with both an apostrophe and letters reports
            // the apostrophe.
            if (DataVerify.SpecialCharVerify(cellPhoneNo, "'", "") == 1)
            {
                errMsg = @"有非法字符 '，请重新输入。";
                return false;
            }

            // An empty string passes both checks, because IsPlusInteger returns true when there
            // are no characters.
            if (!DataVerify.IsPlusInteger(cellPhoneNo))
            {
                errMsg = @"必须全部为数字。";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 单位联系电话验证
        /// <param name="tel">单位联系电话</param>
        /// <param name="errMsg">验证不成功返回消息</param>
        /// </summary>
        public static bool VerifyTelephone(string tel, out string errMsg)
        {
            errMsg = string.Empty;

            //电话号码可以为空
            if (string.IsNullOrEmpty(tel))
            {
                // An empty number is valid, so the checks below always see a non-empty string.
                return true;
            }

            // GetStringLength counts CJK characters as two, so the limit of 30 is in half-width
            // units.
            if (DataVerify.GetStringLength(tel) > 30)
            {
                errMsg = @"最长为30位，请重新输入。";
                return false;
            }

            // This trimmed-length check also makes sure the Substring(0, 8) below has eight
            // characters to take.
            if (tel.Trim().Length < 8)
            {
                errMsg = @"长度必须大于等于8位，请重新输入。";
                return false;
            }

            if (DataVerify.SpecialCharVerify(tel, "'", "") == 1)
            {
                errMsg = @"有非法字符 '，请重新输入。";
                return false;
            }

            // Only the first eight trimmed characters must be digits. Extensions and separators
            // after them, such as "12345678-123", are allowed.
            if (!DataVerify.IsPlusInteger(tel.Trim().Substring(0, 8)))
            {
                errMsg = @"前八位必须是数字，请重新输入。";
                return false;
            }

            // This runs last; every character must have a code of 255 or less.
            if (!DataVerify.VerifyStringAscII(tel))
            {
                errMsg = @"不能含有中文字符，请重新输入。";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证组织机构代码证号码
        /// </summary>
        /// <param name="strOrgCode"></param>
        /// <returns></returns>
        public static bool VerifyOrgCode(string strOrgCode)
        {
            // Exactly eight characters, each an uppercase letter or digit; lowercase letters fail.
            return Regex.IsMatch(strOrgCode, @"^[A-Z0-9]{8}$");
        }

        /// <summary>
        /// 验证统一组织机构代码
        /// </summary>
        /// <param name="strOrgCode"></param>
        /// <returns></returns>
        public static bool VerifyUniOrgCode(string strOrgCode)
        {
            if (string.IsNullOrEmpty(strOrgCode))
            {
                return false;
            }
            // One to eighteen uppercase letters or digits.
            return Regex.IsMatch(strOrgCode, @"^[A-Z0-9]{1,18}$");
        }
        /// <summary>
        /// 验证是否含有AscII码之外的字符
        /// </summary>
        /// <param name="strAscII"></param>
        /// <returns></returns>
        public static bool VerifyStringAscII(string strAscII)
        {
            char[] charaterAscII = strAscII.ToCharArray();
            for (int i = 0; i < charaterAscII.Length; i++)
            {
                //验证是否位ASCII码
                if (System.Convert.ToInt32(charaterAscII[i]) < 0 || System.Convert.ToInt32(charaterAscII[i]) > 255)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 验证姓名是否包含数字
        /// </summary>
        /// <param name="strAscII"></param>
        /// <returns></returns>
        public static bool VerifyNameLetter(string strAscII, out string sMsg)
        {
            sMsg = "";

            // The return value is reversed from the method's name: true means a digit was found,
            // and sMsg is then set. Leading and trailing spaces are trimmed first.
            char[] charaterAscII = strAscII.Trim().ToCharArray();
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex("^[0-9]+$");
            for (int i = 0; i < charaterAscII.Length; i++)
            {
                //验证是否为数字
                if (re.IsMatch(charaterAscII[i].ToString()))
                {
                    sMsg = "不能包含数字！";
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 验证包含AscII码之外的字符串
        /// </summary>
        /// <param name="strAscII"></param>
        /// <returns></returns>
        public static bool VerifyStringChnLetter(string strAscII)
        {
            // strValitor is used as a plain set of characters through Contains, not as a regular
            // expression.
            string strValitor =
"[\\~\\!\\@\\#\\$\\%\\^\\&\\*\\(\\)\\_\\+\\`\\-\\=\\～\\！\\＠\\＃\\＄\\％\\＾\\＆\\＊\\\\（\\）\\＿\\＋\\＝\\－\\｀\\[\\]\\\\'\\;\\/\\.\\,\\<\\>\\?\\:\"\\{\\}\\|\\，\\．\\／\\；\\＇\\［\\］\\＼\\＜\\＞\\？\\：\\＂\\｛\\｝\\｜\\“\\”\\‘\\’\\。\r+\n+\t+\\s\\《\\》\\、 ]";
            char[] charaterAscII = strAscII.ToCharArray();
            for (int i = 0; i < charaterAscII.Length; i++)
            {
                //验证是否位ASCII码
                if (System.Convert.ToInt32(charaterAscII[i]) >= 0 && System.Convert.ToInt32(charaterAscII[i]) <= 255)
                {
                    // Any character at or below 255 returns false at once. So only the full-width
                    // and CJK punctuation in strValitor can affect the result.
                    return false;
                }
                if (strValitor.Contains(charaterAscII[i].ToString()) == true)
                {
                    return false;
                }
            }
            // True only when every character is above 255 and none is in the punctuation set. An
            // empty string also returns true.
            return true;
        }

        /// <summary>
        /// 全角半角字符串转换
        /// </summary>
        /// <param name="source">要转换的字符串</param>
        /// <returns>转换后的字符串</returns>
        public static string ConvertStringToNarrow(string source)
        {
            System.Text.StringBuilder output = new System.Text.StringBuilder();
            for (int i = 0; i < source.Length; i++)
            {
                // The ideographic space becomes ' ', and '。' becomes '.'. The full-width block
                // 65281–65374 moves down by 65248 to ASCII 33–126; for example 'Ａ' (65313) becomes
                // 'A' (65). Everything else is copied as it is.
                if (source[i] == '　')
                    output.Append(' ');
                else if (source[i] == '。')
                    output.Append('.');
                else if (source[i] >= 65281 && source[i] <= 65374)
                    output.Append((char)(source[i] - 65248));
                else
                    output.Append(source[i]);
            }
            return output.ToString();
        }

        /// <summary>
        /// 全角半角字符串转换
        /// </summary>
        /// <param name="source">要转换的字符串</param>
        /// <returns>转换后的字符串</returns>
        public static string ConvertStringToWide(string source)
        {
            System.Text.StringBuilder output = new System.Text.StringBuilder(source.Length);
            for (int i = 0; i < source.Length; i++)
            {
                // This is the reverse mapping, except that '.' becomes '。' rather than the
                // full-width '．'. So a narrow-then-wide round trip turns '．' into '。'.
                if (source[i] == ' ')
                    output.Append('　');
                else if (source[i] == '.')
                    output.Append('。');
                else if (source[i] >= '!' && source[i] <= '~')
                    output.Append((char)(source[i] + 65248));
                else
                    output.Append(source[i]);
            }
            return output.ToString();
        }

        /// <summary>
        /// 验证身份证号码是否符合规则（港澳台以及外国人可以打头）
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        public static bool IsForeignIdCard(string strInput)
        {
            // The value must start with three Latin letters or "999", followed by at least one
            // word character. "ABC123" matches; "999" alone does not.
            Regex objRegex = new Regex(@"^([a-zA-Z]{3}|999)\w+$");
            return objRegex.Match(strInput).Success;
        }

        /// <summary>
        /// 验证字符串是否是汉字
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool IsChineseLetter(string input)
        {
            bool bReturn = false;

            Regex regex = new Regex(@"[\u4e00-\u9fa5]+");
            Match match = regex.Match(input);

            // The pattern needs at least one character, so a non-zero match length means at least
            // one character in the range U+4E00–U+9FA5 is present anywhere in the input.
            if (match.Length != 0)
            {
                bReturn = true;
            }

            return bReturn;
        }

        /// <summary>
        /// 半角转全角
        /// </summary>
        /// <param name="input">要转换的字符串</param>
        /// <returns>转换后的字符串</returns>
        private static string ToSBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // The space (32) becomes the ideographic space (12288). Every other character
                // below 127 is shifted up by 65248; for example 'A' (65) becomes 'Ａ' (65313).
                if (c[i] == 32)
                {
                    c[i] = (char)12288;
                    continue;
                }
                if (c[i] < 127)
                    c[i] = (char)(c[i] + 65248);
            }
            return new string(c);
        }

        /// <summary>
        /// 全角转半角
        /// </summary>
        /// <param name="input">要转换的字符串</param>
        /// <returns>转换后的字符串</returns>
        public static string ToDBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // This is the inverse of ToSBC. The ideographic space becomes 32, and 65281–65374
                // shift down by 65248. Other characters are left as they are.
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }

        /// <summary>
        /// 验证是否全是数字或字母
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool IsAllNormalLetter(string input)
        {
            // The match is anchored and uses '+', so an empty string returns false.
            Regex regex = new Regex(@"^[0-9A-Za-z]+$");
            if (regex.IsMatch(input))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证是否含有数字或字母
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool IsContainsNormalLetter(string input)
        {
            // Not anchored: one ASCII letter or digit anywhere is enough.
            Regex regex = new Regex(@"[0-9A-Za-z]");
            if (regex.IsMatch(input))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 验证是否不包含数字
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool IsNotContainsDiagital(string input)
        {
            // The excluded class is 1–9, so '0' is allowed and "A0" returns true. An empty string
            // returns false because '+' needs at least one character.
            Regex regex = new Regex(@"^[^1-9]+$");
            return regex.IsMatch(input);
        }

        /// <summary>
        /// Xml文档验证
        /// </summary>
        /// <param name="xmlDoc">Xml文档</param>
        /// <param name="xsdFilePath">xsd路径</param>
        public static void ValidateXmlDoc(XmlDocument xmlDoc, string xsdFilePath)
        {
            // The same handler receives both schema-read problems and document-validation
            // problems.
            ValidationEventHandler handler = new ValidationEventHandler(ValidationEventHandler);
            // Each call adds another schema to the document's own schema set before validating.
            xmlDoc.Schemas.Add(XmlSchema.Read(XmlReader.Create(xsdFilePath), handler));
            // Errors reach the handler, which throws, so validation stops at the first error and
            // the exception leaves this method. Warnings are ignored.
            xmlDoc.Validate(handler);
        }



        /// <summary>
        /// xml文档验证时触发
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件对象</param>
        static void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Only Error severity throws. Warnings fall through to the default case and validation
            // goes on.
            switch (e.Severity)
            {
                case System.Xml.Schema.XmlSeverityType.Error:
                    string msg = @"数据不符合接口规范，必填项存在空数据，请核对后重新操作！";
                    Exception ex = new Exception(msg, e.Exception);
                    ExceptionManager.OutPutLog(ex);
                    // Every error gets the same fixed message. The original schema exception is
                    // kept as the inner exception and is passed to ExceptionManager.OutPutLog
                    // before the throw.
                    throw ex;
                default:
                    break;
            }

        }

        /// <summary>
        /// 验证邮箱地址是否符合规则
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool VerifyEmail(string str)
        {
            Regex regex = new Regex(@"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
            return regex.IsMatch(str);
        }

        /// <summary>
        /// 验证数据表列是否不包含null,以及String.Empty的值.
        /// </summary>
        /// <param name="dt">需要验证的数据表</param>
        /// <param name="rowFilter">行筛选条件</param>
        /// <param name="columnNames">数据列名称</param>
        /// <param name="columnDisplayNames">列显示名称</param>
        /// <param name="displayMessageTemplate">消息内容模板</param>
        /// <param name="displayMessageParameterColumnNames">数据不合法错误内容中的替换参数数据列</param>
        /// <param name="errMessage">错误内容</param>
        public static bool CheckTableColumnNotContainsNullValue(DataTable dt, string rowFilter
            , string[] columnNames, string[] columnDisplayNames
            , string displayMessageTemplate, string[] displayMessageParameterColumnNames
            , out string errMessage)
        {
            bool bResult = true;

            StringBuilder sb = new StringBuilder();
            // Slot 0 holds the display name of the empty column, and slots 1..n hold the values of
            // displayMessageParameterColumnNames from the same row, in that order.
            string[] messageParameters = new string[displayMessageParameterColumnNames.Length + 1];
            errMessage = string.Empty;
            if (columnNames.Length == 0 || columnDisplayNames.Length == 0
                || columnNames.Length != columnDisplayNames.Length)
            {
                // The arguments are checked before any row is read. errMessage is already empty
                // when this throws.
                throw new ArgumentOutOfRangeException("columnNames", @"数据列参数传错误！");
            }
            // Only rows that match rowFilter in DataTable.Select are checked. A null or empty
            // filter returns all rows.
            foreach (DataRow dr in dt.Select(rowFilter))
            {
                for (int i = 0; i < columnNames.Length; i++)
                {
                    //不使用当前验证列
                    if (string.IsNullOrEmpty(columnNames[i]))
                    {
                        continue;
                    }
                    // An empty value means DBNull or a value whose text is empty. A string holding
                    // spaces is not empty here.
                    if (dr[columnNames[i]] == DBNull.Value
                        || string.IsNullOrEmpty(dr[columnNames[i]].ToString()))
                    {
                        bResult = false;
                        messageParameters[0] = columnDisplayNames[i];
                        // Example: with template "{0} empty for {1}" and parameter column "Code",
                        // an empty cell in a row whose Code is "A1" appends "Name empty for A1".
                        // Here "Name" is the display name of the checked column.
                        for (int j = 0; j < messageParameters.Length - 1; j++)
                        {
                            messageParameters[j + 1] = dr[displayMessageParameterColumnNames[j]].ToString();
                        }
                        // One line is added for each empty cell, so a row with two empty checked
                        // columns adds two lines. The result is still false.
                        sb.AppendFormat(displayMessageTemplate, messageParameters).AppendLine();
                    }
                }
            }

            errMessage = sb.ToString();
            return bResult;
        }


        /// <summary>
        /// 检验数据表列中是否存在空数据.
        /// </summary>
        /// <param name="dataTable">需要验证的数据表</param>
        /// <param name="errMessage">错误内容</param>
        /// <param name="includeEmptyString">包含空格字符串</param>
        /// <param name="columns">需要验证的列名称</param>
        /// <returns></returns>
        public static bool IsNullInTableColumns(DataTable dataTable, out string errMessage, 
            bool includeEmptyString = true,
            params DataColumnNameAndDisplay[] columns)
        {
            // The return value is reversed from CheckTableColumnNotContainsNullValue: true means a
            // problem was found.
            bool bResult = false;
            StringBuilder sb = new StringBuilder();
            errMessage = string.Empty;

            foreach (DataColumnNameAndDisplay col in columns)
            {
                // A column missing from the table is reported and counted as a failure. The scan
                // then moves on to the next column.
                if (!dataTable.Columns.Contains(col.ColumnName))
                {
                    sb.AppendFormat(@"{0}列不在数据表中！", col.ColumnDisplayName).AppendLine();
                    bResult = true;
                    continue;
                }
                // The column name goes bracketed into a DataTable.Select expression, and the
                // "= ''" comparison is added only for string columns.
                string colRef = "[" + col.ColumnName.Replace(@"\", @"\\").Replace("]", @"\]") + "]";
                // Example: for a string column named Name with includeEmptyString true, the filter
                // is "[Name] is null  OR [Name] = ''". For any other type, only "[Name] is null"
                // is used.
                string filterString = string.Format(@"{0} is null {1}", colRef
                    , includeEmptyString && dataTable.Columns[col.ColumnName].DataType == typeof(string)
                        ? string.Format(@" OR {0} = ''", colRef) : string.Empty);

                // The text names the column, not the rows; one match is enough to report it.
                if (dataTable.Select(filterString).Length > 0)
                {
                    sb.AppendFormat(@"{0}列中存在空数据！", col.ColumnDisplayName).AppendLine();
                    bResult = true;
                }
            }
            errMessage = sb.ToString();
            return bResult;
        }


        /// <summary>
        /// 判断是否包含特殊字符（<,>,#,'）
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        public static bool IsContainsSpecialLetter(this string strInput)
        {
            // Inside a character class '|' is literal, so '|' also counts as special: "a|b"
            // returns true.
            return Regex.IsMatch(strInput, "[#|<|>|\']");
        }

        /// <summary>
        /// 验证字符串中是否有汉字等全角字符
        /// </summary>
        /// <param name="sInput"></param>
        /// <returns></returns>
        public static bool IsHasFullCode(string sInput)
        {
            // The result depends on Encoding.Default. Any character that encodes to more than one
            // byte makes the byte count differ from Length, and the method returns true.
            if (sInput.Length == System.Text.Encoding.Default.GetByteCount(sInput))
            {
                return false;
            }
            return true;
        }
    }
}
