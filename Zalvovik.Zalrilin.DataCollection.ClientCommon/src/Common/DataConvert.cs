/*
 * Static helpers that turn raw values from data rows and input fields into typed or display
 * values: date strings to integer dates and back to dashed display text, objects to trimmed
 * strings or decimals, tables to dictionaries, and a check for whether any row of a DataTable or
 * DataSet differs from its original version. The methods share no state and can be called in any
 * order. Most of them rely on fixed-length digit strings, so the string length alone decides which
 * date layout is assumed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.Common
{
    public static class DataConvert
    {
        #region 数据转换
        //把日期字符串转化为日期数值.接受四位,七位,十位.长度为区分标记
        public static int ToDigitalDate(string s)
        {
            // The length of s selects the date kind: 4 is checked as a year, 7 as a month and 10
            // as a day by DataVerify.VerifyInputDate, whose format output is then parsed to an
            // int; a null s throws at s.Length before any check.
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
                        // A string of a supported length that fails verification gets a fixed
                        // non-zero value for its kind, so callers can tell it apart from an
                        // unsupported length, which falls to the default branch and returns 0.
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
                default:
                    result = 0;
                    break;
            }
            return result;
        }

        //比较两个数字是否相等
        public static bool CompareEqual(double one, double two)
        {
            // Uses an absolute tolerance of 1e-08, so 0.1 + 0.2 and 0.3 compare equal (difference
            // about 5.5e-17) while values 1e-7 apart do not; the tolerance does not scale with
            // magnitude.
            if (Math.Abs(one - two) < 1e-08)
            {
                return true;
            }
            else
                return false;

        }

        //转化为日期的显示格式
        public static string GetDisplayDatetimeEx(object obj)
        {
            if (obj == null)
                return null;

            string strResult;
            string strValue;
            // The trimmed text length picks the layout: "12345678901234" becomes "1234-56-78
            // 90:12:34", 8 digits become "1234-56-78", 6 become "1234-56" and 4 pass through;
            // every other length, including 0, gives an empty string, while only a null obj gives
            // null.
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
        /// 将obj转换为字符串类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string GetFieldValue(object obj)
        {
            string strResult;
            // Null, DBNull and whitespace-only values all become an empty string; anything else
            // comes back trimmed, so "  A1 " yields "A1".
            if (obj == null || obj == DBNull.Value || Convert.ToString(obj).Trim().Equals(""))
            {
                strResult = "";
            }
            else
            {
                strResult = Convert.ToString(obj).Trim();
            }

            return strResult;
        }

        #endregion

        /// <summary>
        /// Returns true when any table holds an Added row, or a row whose Original and Current
        /// values differ in some column once both are turned into trimmed strings, so a change from
        /// "5" to "5 " counts as unchanged.
        /// </summary>
        public static bool DataInRecordSetHasChanged(DataSet ds)
        {
            string obj, obj1;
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
                        // This break ends only the row loop of the current table; the remaining
                        // tables are still scanned, but the flag can no longer go back to false.
                        break;
                    }
                    for (int k = 0; k < iTableCol; k++)
                    {
                        if (dRow[k, DataRowVersion.Original] == null)
                            obj = "";
                        else
                            obj = dRow[k, DataRowVersion.Original].ToString();
                        if (dRow[k, DataRowVersion.Current] == null)
                            obj1 = "";
                        else
                            obj1 = dRow[k, DataRowVersion.Current].ToString();

                        if (!obj.Trim().Equals(obj1.Trim()))
                        {
                            flag = true;
                            // Leaves only the column loop; later rows are still read although the
                            // result is already true.
                            break;
                        }
                    }
                }
            }
            return flag;
        }


        /// <summary>
        /// Same test as the DataSet overload, applied to one table: an Added row or any column
        /// whose trimmed Original and Current strings differ returns true.
        /// </summary>
        public static bool DataInRecordSetHasChanged(DataTable dt)
        {
            string obj, obj1;
            bool flag = false;

            int iTableCol = dt.Columns.Count;

            for (int m = 0, n = dt.Rows.Count; m < n; m++)
            {
                if (dt.Rows[m].RowState == DataRowState.Added)
                {
                    flag = true;
                    break;
                }

                for (int k = 0; k < iTableCol; k++)
                {
                    if (dt.Rows[m][k, DataRowVersion.Original] == null)
                        obj = "";
                    else
                        obj = dt.Rows[m][k, DataRowVersion.Original].ToString();
                    if (dt.Rows[m][k, DataRowVersion.Current] == null)
                        obj1 = "";
                    else
                        obj1 = dt.Rows[m][k, DataRowVersion.Current].ToString();

                    if (!obj.Trim().Equals(obj1.Trim()))
                    {
                        flag = true;
                        break;
                    }
                }
            }
            return flag;
        }


        /// <summary>
        /// 计算日期之间的天数
        /// </summary>
        /// <param name="dateStr1">日期1</param>
        /// <param name="dateStr2">日期2</param>
        /// <returns></returns>
        public static int DaysBetween(string dateStr1, string dateStr2)
        {
            // The first eight characters are read as year, month and day and joined with dashes
            // before parsing, so anything after position 8 is ignored and a string shorter than 8
            // throws.
            DateTime date1 = Convert.ToDateTime(dateStr1.Substring(0, 4) + "-" + dateStr1.Substring(4, 2)
                + "-" + dateStr1.Substring(6, 2));

            DateTime date2 = Convert.ToDateTime(dateStr2.Substring(0, 4) + "-" + dateStr2.Substring(4, 2)
                + "-" + dateStr2.Substring(6, 2));

            // Computes date2 minus date1, so the result is positive when dateStr2 is later: one
            // day later gives 1, one day earlier gives -1.
            TimeSpan ts = date2.Subtract(date1);

            return ts.Days;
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
            Dictionary<string, string> keyValueDic = new Dictionary<string, string>();
            foreach(DataRow row in dataTable.Rows)
            {
            	// Dictionary.Add throws on a repeated key, so the key column must be unique in the
            	// table; a DBNull cell becomes an empty string through ToString.
            	keyValueDic.Add(row[keyColName].ToString(), row[valueColName].ToString());
            }

            return keyValueDic;

        }

        /// <summary>
        /// 将对象转为decimal型
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static decimal ConvertObjectToDecimalDefaultZero(object p)
        {
            // result starts at 0, so null and DBNull return 0 without parsing; a failed TryParse
            // also leaves 0, and parsing uses the current culture's number separators.
            decimal result = 0;
            if (p != null && p != DBNull.Value && !decimal.TryParse(p.ToString(), out result))
            {
                result = 0;
            }

            return result;
        }
    }
}
