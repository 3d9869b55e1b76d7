/*
 * Works as a custom formatter for string.Format: GetFormat returns this object as the
 * ICustomFormatter, and Format inserts separators into a compact digit string according to its
 * length. The format specifier is ignored.
 */
using System;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 格式化日期字符串为带分隔符的日期格式
    /// </summary>
    /// <example>
    /// string.Format(new DateTimeStringHasNoSplitFormateProvider(),"{0:ID}","20131002124147");
    /// 输出：2013-10-02 12:41:47
    /// </example>
    public class DateTimeStringHasNoSplitFormateProvider : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type formatType)
        {
            // Returning null for any other type makes the framework fall back to default
            // formatting.
            if (formatType == typeof(ICustomFormatter))
            { return this; }
            return null;
        }

        public string Format(string fmt, object arg, IFormatProvider formatProvider)
        {
            string result = string.Empty;
            string str = string.Empty;
            // The length is taken from the untrimmed text, and arg must not be null. Lengths 0 and
            // 4 pass through unchanged, and any length not listed gives an empty string.
            int length = arg.ToString().Length;
            switch (length)
            {
                case 0:
                    result = "";
                    break;
                case 4:
                    result = arg.ToString().Trim();
                    break;
                case 6:
                    str = arg.ToString().Trim();
                    // Example: "201310" becomes "2013-10"; the 8-character case turns "20131002"
                    // into "2013-10-02".
                    result = str.Substring(0, 4) + "-" + str.Substring(4, 2);
                    break;
                case 8:
                    str = arg.ToString().Trim();
                    result = str.Substring(0, 4) + "-" + str.Substring(4, 2) + "-" + str.Substring(6, 2);
                    break;
                case 14:
                    str = arg.ToString().Trim();
                    result = str.Substring(0, 4) + "-" + str.Substring(4, 2) + "-" + str.Substring(6, 2) + " " + str.Substring(8, 2) + ":" + str.Substring(10, 2) + ":" + str.Substring(12, 2);
                    break;
                default:
                    result = "";
                    break;
            }
            return result;
        }


    }
}
