/*
 * Static helpers that turn date strings and SS type codes between stored and display forms, and
 * inspect DataSet and DataTable contents. Each date helper picks its branch only by string length.
 * 4 characters is a year, 6 or 7 a month, 8 or 10 a day and 14 a date with time. Any other length
 * falls to a default. ToDigitalDate relies on DataVerify.VerifyInputDate for the parsing, while
 * the display helpers only cut substrings and never check for digits. GetDicPsnSSType builds a
 * code-to-name dictionary from a table, and ChangeSSTypeCodeToName uses that dictionary to
 * translate a comma-separated list of codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.Common
{
    public static class DataConvert
    {
        #region 数据转换
        //把日期字符串转化为日期数值.接受四位,七位,十位.长度为区分标记
        public static int ToDigitalDate(this string s)
        {
            // The length of s alone picks the date kind: 4 is checked as a year, 7 as a month and
            // 10 as a day, each through DataVerify.VerifyInputDate, and the format out value it
            // gives is parsed as the int result. A null s throws at s.Length, and Convert.ToInt32
            // throws if the verified value is not numeric.
            int result = 0;
            int len = s.Length;
            string format;
            string info;
            switch (len)
            {
                case 4:
                    if (DataVerify.VerifyInputDate(s, enumDateType.year, out format, out info))
                    {
                        result = Convert.ToInt32(format);
                    }
                    else
                    {
                        // Each failed check returns a fixed fallback sized to its kind: 9999 for a
                        // year, 999912 for a month, 99991231 for a day; for example a 7-character
                        // string rejected by the verifier yields 999912.
                        return 9999;
                    }

                    break;
                case 7:
                    if (DataVerify.VerifyInputDate(s, enumDateType.month, out format, out info))
                    {
                        result = Convert.ToInt32(format);
                    }
                    else
                    {
                        return 999912;
                    }
                    break;
                case 10:
                    if (DataVerify.VerifyInputDate(s, enumDateType.day, out format, out info))
                    {
                        result = Convert.ToInt32(format);
                    }
                    else
                    {
                        return 99991231;
                    }
                    break;
                // Any other length, including an empty string or a 6- or 8-digit compact value,
                // yields 0 without calling the verifier.
                default:
                    result = 0;
                    break;
            }
            return result;
        }

        //转化为日期的显示格式
        public static string GetDisplayDatetimeEx(this object obj)
        {
            // Null returns null, whereas an empty or unmatched value returns an empty string, so
            // callers can tell a missing object from a blank one.
            if (obj == null)
                return null;

            string strResult;
            string strValue;
            switch (obj.ToString().Trim().Length)
            {
                case 0:
                    strResult = "";
                    break;
                case 4:
                    strResult = obj.ToString().Trim();
                    break;
                case 6:
                    strValue = obj.ToString().Trim();
                    strResult = strValue.Substring(0, 4) + "-" + strValue.Substring(4, 2);
                    break;
                case 8:
                    strValue = obj.ToString().Trim();
                    strResult = strValue.Substring(0, 4) + "-" + strValue.Substring(4, 2) + "-" + strValue.Substring(6, 2);
                    break;
                // The 14-character form is split as yyyyMMddHHmmss, so 20200315083005 becomes
                // 2020-03-15 08:30:05; characters are only sliced, never checked to be digits.
                case 14:
                    strValue = obj.ToString().Trim();
                    strResult = strValue.Substring(0, 4) + "-" + strValue.Substring(4, 2) + "-" + strValue.Substring(6, 2) + " " + strValue.Substring(8, 2) + ":" + strValue.Substring(10, 2) + ":" + strValue.Substring(12, 2);
                    break;
                default:
                    strResult = "";
                    break;
            }
            return strResult;
        }

        /// <summary>
        /// 转化为中文的日期显示格式：yyyy年、yyyy年MM月、yyyy年MM月dd日
        /// </summary>
        /// <param name="obj">yyyy、yyyyMM或yyyyMMdd</param>
        /// <returns></returns>
        public static string GetDisplayDateTimeToChina(object obj)
        {
            // Unlike GetDisplayDatetimeEx this is not an extension method and has no 14-character
            // form; for example 202003 becomes 2020年03月, and lengths other than 4, 6 or 8 give an
            // empty string.
            if (obj == null)
                return null;

            string strValue = obj.ToString().Trim();
            switch (strValue.Length)
            {
                case 4:
                    return strValue + "年";
                case 6:
                    return strValue.Substring(0, 4) + "年" + strValue.Substring(4, 2) + "月";
                case 8:
                    return strValue.Substring(0, 4) + "年" + strValue.Substring(4, 2) + "月" + strValue.Substring(6, 2) + "日";
                default:
                    return "";
            }
        }

        #endregion

        /// <summary>
        /// Returns true once any row of any table is Added or has a column whose trimmed original
        /// and current text differ. Values are compared as strings, so DBNull reads as an empty
        /// string and whitespace-only edits count as no change.
        /// </summary>
        public static bool DataInRecordSetHasChanged(DataSet ds)
        {
            string originalValue, currentValue;
            bool flag = false;

            int iTableCol;
            DataTable dTable;
            DataRow dRow;

            for (int i = 0, j = ds.Tables.Count; i < j; i++)
            {
                iTableCol = ds.Tables[i].Columns.Count;
                dTable = ds.Tables[i];

                for (int m = 0, n = dTable.Rows.Count; m < n; m++)
                {
                    dRow = dTable.Rows[m];
                    if (dRow.RowState == DataRowState.Added)
                    {
                        flag = true;
                        // This break leaves only the row loop of the current table; later tables
                        // are still scanned, but flag is never set back to false, so the result
                        // stays true.
                        break;
                    }
                    for (int k = 0; k < iTableCol; k++)
                    {
                        if (dRow[k, DataRowVersion.Original] == null)
                            originalValue = "";
                        else
                            originalValue = dRow[k, DataRowVersion.Original].ToString();
                        if (dRow[k, DataRowVersion.Current] == null)
                            currentValue = "";
                        else
                            currentValue = dRow[k, DataRowVersion.Current].ToString();

                        if (!originalValue.Trim().Equals(currentValue.Trim()))
                        {
                            flag = true;
                            // This break only stops the column loop, so the scan moves on to the
                            // next row.
                            break;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// 计算两个日期（yyyyMMdd）之间的天数，住院天数 = 出院日期 - 入院日期；未录入的日期（存为0或空）天数为0
        /// </summary>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns></returns>
        public static int ComputeTotalDaysForInhospital(this object startDate, object endDate)
        {
            // Both values must trim to exactly 8 characters, otherwise 0 is returned; a null
            // argument throws before that check. The strings are read as yyyyMMdd, so non-digit
            // text throws FormatException and an impossible day such as 20200231 throws from the
            // DateTime constructor.
            string dateStr1 = startDate.ToString().Trim();
            string dateStr2 = endDate.ToString().Trim();
            if (dateStr1.Length != 8 || dateStr2.Length != 8)
            {
                return 0;
            }
            DateTime date1 = new DateTime(Convert.ToInt32(dateStr1.Substring(0, 4)), Convert.ToInt32(dateStr1.Substring(4, 2)), Convert.ToInt32(dateStr1.Substring(6, 2)));
            DateTime date2 = new DateTime(Convert.ToInt32(dateStr2.Substring(0, 4)), Convert.ToInt32(dateStr2.Substring(4, 2)), Convert.ToInt32(dateStr2.Substring(6, 2)));

            // Only whole days are counted: 20200301 to 20200310 gives 9, and an end date before
            // the start gives a negative number.
            return date2.Subtract(date1).Days;
        }

        /// <summary>
        /// 数据表转换为字典对象
        /// </summary>
        /// <param name="dataTable">数据表</param>
        /// <param name="keyColName">键值列名称</param>
        /// <param name="valueColName">项内容列名称</param>
        /// <returns></returns>
        public static Dictionary<string, string> ConvertDataTableToDictionary(DataTable dataTable, string keyColName, string valueColName)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so the key column must be
            // unique; DBNull keys or values become empty strings through ToString.
            Dictionary<string, string> keyValueDic = new Dictionary<string, string>();
            foreach (DataRow row in dataTable.Rows)
            {
                keyValueDic.Add(row[keyColName].ToString(), row[valueColName].ToString());
            }

            return keyValueDic;
        }

        /// <summary>
        /// 险种字典（代码-名称）
        /// </summary>
        /// <param name="dsSSType">险种字典数据集（第一个表含CODE、NAME列）</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetDicPsnSSType(DataSet dsSSType)
        {
            // Reads only the first table of the set, whose CODE and NAME columns must exist.
            return ConvertDataTableToDictionary(dsSSType.Tables[0], "CODE", "NAME");
        }

        /// <summary>
        /// 把以逗号分隔的险种代码转换为险种名称
        /// </summary>
        /// <param name="dicSSType">险种字典</param>
        /// <param name="ssTypeCodes">险种代码，如“11,21”</param>
        /// <param name="isPtdw">是否普通单位版（生育险加注）</param>
        /// <returns></returns>
        public static string ChangeSSTypeCodeToName(Dictionary<string, string> dicSSType, string ssTypeCodes, bool isPtdw)
        {
            // Empty items between commas are dropped, and each code is trimmed before lookup; a
            // code missing from the dictionary is shown as the code itself. For example with 11
            // mapped to A, the input 11,99 returns A,99.
            List<string> names = new List<string>();
            foreach (string code in ssTypeCodes.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string name;
                if (!dicSSType.TryGetValue(code.Trim(), out name))
                {
                    name = code.Trim();
                }
                if (isPtdw)
                {
                    // When isPtdw is set, whatever AppVersionInfo.IsPtdw_SY_SStype returns for the
                    // code is appended to its name.
                    name += AppVersionInfo.IsPtdw_SY_SStype(code.Trim());
                }
                names.Add(name);
            }
            return string.Join(",", names.ToArray());
        }

        /// <summary>
        /// 去掉字符串中的全部空白（含全角空格）
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string RemoveSpaceFromString(string s)
        {
            // In .NET regular expressions \s matches Unicode white space, which includes the
            // ideographic space as well as tabs and line breaks; a null s throws.
            return Regex.Replace(s, @"\s", string.Empty);
        }

        /// <summary>
        /// 将对象转为decimal型
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static decimal ConvertObjectToDecimalDefaultZero(object p)
        {
            // Null and DBNull return 0 without parsing. Other values go through ToString and
            // decimal.TryParse in the current culture, which already leaves 0 when parsing fails,
            // so 12.5 gives 12.5 and abc gives 0.
            decimal result = 0;
            if (p != null && p != DBNull.Value && !decimal.TryParse(p.ToString(), out result))
            {
                result = 0;
            }

            return result;
        }
    }
}
