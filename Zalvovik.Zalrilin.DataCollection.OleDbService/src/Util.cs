/*
 * Holds the SQL helpers the service shares: quoting of text and numbers for concatenated SQL,
 * database time, dictionary lookups, serial numbers and display formatting of digit stamps. The
 * methods keep no state, and those that touch the database go through OleDbHelper.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.DBHelper;

namespace Zalvovik.Zalrilin.DataCollection.OleDbService
{
    internal static class Util
    {
        /// <summary>
        /// Null, or a value whose text is empty, becomes the unquoted keyword null. Anything else
        /// comes back with quotes doubled but without surrounding quotes, so the caller adds them.
        /// </summary>
        public static string GetSqlParamValueToString(object obj)
        {
            if (obj == null || string.IsNullOrEmpty(obj.ToString()))
                return "null";
            else
                return obj.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Null gives an empty string rather than null, so inside quotes it becomes ''.
        /// </summary>
        public static string GetSqlText(object obj)
        {
            if (obj == null)
                return string.Empty;
            return obj.ToString().Replace("'", "''");
        }

        public static string GetSqlNumber(object obj)
        {
            decimal number;
            // Accepts only invariant-culture decimals with optional surrounding spaces, a sign and
            // a point. " -12.5 " passes and becomes "-12.5", while "1,000" or "1e3" give NULL. The
            // parse only checks the text; the trimmed original is returned, so leading zeros stay.
            if (obj == null || !decimal.TryParse(obj.ToString(), NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
                return "NULL";
            return obj.ToString().Trim();
        }

        public static string GetSysDate()
        {
            //取得数据库的系统时间，格式为 yyyymmddhhmmss
            string strSQL = string.Empty;
            // Format and Now are evaluated by the database, so the 14-character stamp follows the
            // database clock.
            strSQL = "Select Format(Now, 'yyyymmddhhmmss') As OpDate";
            object retValue = OleDbHelper.GetOneValue(strSQL);
            return retValue.ToString();
        }

        public static DataSet GetStaticDictionary(string tableName)
        {
            // tableName is inserted unchanged, so it must name a table with Code, Name and Status
            // columns. Only rows with Status = 1 come back, ordered by Code.
            StringBuilder sb = new StringBuilder("Select Code, Name From ");
            sb.Append(tableName).Append(" Where Status = 1 order by code");
            return OleDbHelper.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// Increments the named counter and then reads it back, so the returned value is the one
        /// after the increment. The two statements run as separate calls. If no row has that
        /// ITEM_NAME, the update changes nothing.
        /// </summary>
        public static string GetSerialNo(string itemName)
        {
            string sumSql = "UPDATE S_SYSTEM_ID SET ITEM_SYSTEM_ID = ITEM_SYSTEM_ID + 1 WHERE ITEM_NAME = '" + GetSqlText(itemName) + "'";
            string querySql = "select  ITEM_SYSTEM_ID from S_SYSTEM_ID  WHERE ITEM_NAME = '" + GetSqlText(itemName) + "'";

            OleDbHelper.ExecuteUpdate(sumSql);

            object retVal = OleDbHelper.GetOneValue(querySql);
            return retVal.ToString();
        }

        public static bool NeedApprove()
        {
            bool result = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["NeedApprove"]);
            result = false;
            return result;
        }

        /// <summary>
        /// Formats a digit stamp by its trimmed length. Length 4 stays as is, and 6 turns "123456"
        /// into "1234-56". Length 8 adds a second dash. Any other length, including 0, gives an
        /// empty string, while null gives null.
        /// </summary>
        public static string GetDisplayDatetimeEx(object obj)
        {
            if (obj == null)
            {
                return null;
            }
            string displayText = "";
            int len = obj.ToString().Trim().Length;
            switch (len)
            {
                case 0:
                    displayText = "";
                    break;
                case 4:
                    displayText = obj.ToString().Trim();
                    break;
                case 6:
                    {
                        string tmpValue = obj.ToString().Trim();
                        displayText = tmpValue.Substring(0, 4) + "-" + tmpValue.Substring(4, 2);
                        break;
                    }
                case 8:
                    {
                        string tmpValue = obj.ToString().Trim();
                        displayText = tmpValue.Substring(0, 4) + "-" + tmpValue.Substring(4, 2) + "-" + tmpValue.Substring(6, 2);
                        break;
                    }
                case 14:
                    {
                        string tmpValue = obj.ToString().Trim();
                        // "12345678901234" becomes "1234-56-78 90:12:34".
                        displayText = tmpValue.Substring(0, 4) + "-" + tmpValue.Substring(4, 2) + "-" + tmpValue.Substring(6, 2) + " " + tmpValue.Substring(8, 2) + ":" + tmpValue.Substring(10, 2) + ":" + tmpValue.Substring(12, 2);
                        break;
                    }
                default:
                    displayText = "";
                    break;
            }
            return displayText;
        }
    }
}
