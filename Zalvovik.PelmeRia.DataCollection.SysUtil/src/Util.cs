/*
 * Static helpers over one shared MsSqlCe Database: per-ITEM_NAME serial counters in S_SYSTEM_ID,
 * the server's current time, the business-year lookup in P_YEARSET and a temporary table of
 * selected IDs. A serial number is taken by incrementing its counter and then reading it back; the
 * overloads differ only in whether both statements run inside a caller's transaction or each on
 * its own. GetBizYear builds on GetSysDate, whose query is chosen by IsOracle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Configuration;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;

using System.Collections;

namespace Zalvovik.PelmeRia.DataCollection.SysUtil
{
    public static class Util
    {
        public static String ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();

        /// <summary>
        /// Shared by every caller of the class for the lifetime of the process.
        /// </summary>
        private static Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);

        public static string GetSerialNo(string itemName)
        {
            // The increment runs before the read, so the returned value is the new one: a counter
            // at 41 yields "42". ITEM_NAME must already have a row, or the UPDATE changes nothing
            // and the read finds no value.
            string sql = "UPDATE S_SYSTEM_ID SET ITEM_SYSTEM_ID = ITEM_SYSTEM_ID + 1 WHERE ITEM_NAME = '"
                + SqlText(itemName) + "'";

            String sql2 = "select  ITEM_SYSTEM_ID from S_SYSTEM_ID  WHERE ITEM_NAME = '" + SqlText(itemName) + "'";

            db.ExecuteNonQuery(sql);
            object obj = db.GetOneValue(sql2);

            return obj.ToString();
        }
        #region 事务处理....
        public static string GetSerialNo(string itemName, DbTransaction dbTransaction)
        {
            string sql = "UPDATE S_SYSTEM_ID SET ITEM_SYSTEM_ID = ITEM_SYSTEM_ID + 1 WHERE ITEM_NAME = '"
                + SqlText(itemName) + "'";

            String sql2 = "select  ITEM_SYSTEM_ID from S_SYSTEM_ID  WHERE ITEM_NAME = '" + SqlText(itemName) + "'";

            // Both statements use the caller's transaction, so the increment and the read-back
            // belong to that one unit of work and roll back together.
            db.ExecuteNonQuery(dbTransaction, CommandType.Text,sql);
            object obj = db.ExecuteScalar(dbTransaction, CommandType.Text, sql2);

            return obj.ToString();
        }

        public static bool UpdateSerialNo(string itemName, string itemValue, DbTransaction trans = null)
        {
            string sql;
            try
            {
                // Sets the counter to an absolute value instead of incrementing it; a non-numeric
                // itemValue makes SqlNumber throw, which the catch turns into false just like any
                // database error.
                sql = "UPDATE S_SYSTEM_ID SET ITEM_SYSTEM_ID = " + SqlNumber(itemValue) + " WHERE ITEM_NAME = '"+ SqlText(itemName) + "'";
       
                if (trans!=null)
                {
                    db.ExecuteNonQuery(trans, CommandType.Text, sql);
                }
                else
                {
                    db.ExecuteNonQuery(sql);
                }

                return true;
            }
            catch
            {
                return false ;
            }     
        }

        /// <summary>
        /// 创建一个SqlCommand对象，用于获取流水号
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public static  DbCommand  CreateUpdateSerialNoCommand(string itemName)
        {
            // Only builds the command; the caller attaches a connection or transaction and must
            // run it before the command from CreateGetSerialNoCommand in order to read the
            // incremented value.
            DbCommand dbCom = db.CreateCommand(CommandType.Text, string.Format("UPDATE S_SYSTEM_ID SET ITEM_SYSTEM_ID = ITEM_SYSTEM_ID + 1  WHERE ITEM_NAME = '{0}'", SqlText(itemName)));
            return dbCom;
        }
        public static DbCommand CreateGetSerialNoCommand(string itemName)
        {
            DbCommand selectCom = db.CreateCommand(CommandType.Text, string.Format("SELECT ITEM_SYSTEM_ID from S_SYSTEM_ID  WHERE ITEM_NAME = '{0}'", SqlText(itemName)));
            return selectCom;
        }

        #endregion

        public static bool NeedApprove()
        {
            bool bNeedApprove = System.Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["NeedApprove"]);
            bNeedApprove = false;
            return bNeedApprove;
        }


        /// <summary>
        /// 获取服务器的当日系统时间（DATE格式）
        /// </summary>
        /// <returns></returns>
        public static string GetSysDate()
        {
            string strSql = null;
            // IsOracle always returns false, so only the SQL Server-style query below runs.
            if (Util.IsOracle())
            {
                strSql = "SELECT TO_CHAR(SYSDATE, 'yyyymmddhh24miss') AS OPDATE FROM DUAL";
            }
            else
            {
                // Style 112 gives yyyymmdd and style 108 gives hh:mi:ss with its colons removed,
                // so the two join into the 14 digits yyyymmddhhmiss, converted to numeric and
                // returned as its string.
                strSql = "select convert(numeric,convert(nvarchar(8),getdate(),112)+replace(convert(nvarchar(8),getdate(),108),':',''))  as opdate ";
            }
            return db.GetOneValue(strSql).ToString();
        }

        /// <summary>
        /// 获取服务器的当日系统时间（DATETIME格式）
        /// </summary>
        /// <returns></returns>
        public static DateTime GetSysDateTime()
        {
            string strSql = null;
            if (Util.IsOracle())
            {
                strSql = "SELECT TO_CHAR(SYSDATE, 'yyyy-mm-dd hh24:mi:ss') AS OPDATE FROM DUAL";
            }
            else
            {
                strSql = "select getdate() as opdate ";
            }
            object obj = db.GetOneValue(strSql);

            // The server value is turned into text and parsed back using the current culture's
            // date rules.
            return DateTime.Parse(obj.ToString());
        }

        /// <summary>
        /// 判断当前数据库是Oracle还是MSSQLSERVER
        /// </summary>
        /// <returns></returns>
        public static bool IsOracle()
        {
            return false;
        }

        public static string GetSqlParamValueToString(object obj)
        {
            // Null or empty input yields the text null with no quotes; anything else comes back
            // with single quotes doubled but without surrounding quotes, which the caller must
            // add.
            if (obj==null || string.IsNullOrEmpty(obj.ToString()))
            {
                return "null";
            }
            return obj.ToString().Replace("'", "''");
        }


        /// <summary>
        /// 建立临时表，用于存储选择的记录Id
        /// </summary>
        /// <param name="selectedList">选择的记录集合</param>
        /// <param name="tableName">临时表的名称</param>
        public static void CreatTempTableBySelectedList(IList<string> selectedList,string colName,string tableName,DbTransaction trans)
        {
            //建立临时表
            db.ExecuteNonQuery(trans, CommandType.Text, string.Format("CREATE TABLE {0} ({1} NVARCHAR(200) NOT NULL PRIMARY KEY);", tableName,colName));

            //从选择行的记录ID插入到临时表中
            DbCommand insCom = db.CreateCommand(CommandType.Text, string.Format("INSERT INTO {0}({1}) values(@{1});",tableName,colName));
            // The prepared insert is bound to the transaction's connection, so trans must not be
            // null, and it sees the table created just above in the same transaction.
            insCom.Connection = trans.Connection;
            insCom.Transaction = trans;
            // The parameter is later looked up as "@" + colName, so it must end up registered
            // under that name.
            db.AddParameter(insCom, colName, DbType.String);
            insCom.Prepare();

            string paramName = "@"+colName;

            List<string> ids = new List<string>();

            // The primary key rejects repeated values, so duplicates are skipped by checking the
            // ids list first: input ["a","b","a"] inserts two rows. The list lookup makes the loop
            // quadratic in the number of IDs.
            foreach (var id in selectedList)
            {
                //去掉重复数据
                if (!ids.Contains(id))
                {
                    insCom.Parameters[paramName].Value = id;
                    insCom.ExecuteNonQuery();
                    ids.Add(id);
                }
            }
        }

        /// <summary>
        /// 通过系统年月份获取业务年度
        /// </summary>
        /// <param name="sYearMonth"></param>
        /// <returns></returns>
        public static string GetBizYear(string sYearMonth)
        {
            string sYear = "";
            String sSql;
            try
            {
                // sYearMonth must be numeric; a year-month such as yyyyMM matches the P_YEARSET
                // row whose startmonth to endmonth range contains it, both ends inclusive.
                string sYearMonthValue = SqlNumber(sYearMonth);
                sSql = "select year from P_YEARSET where " + sYearMonthValue + ">=startmonth and " + sYearMonthValue + "<=endmonth";
                sYear = ((object)db.ExecuteScalar(sSql)).ToString();
            }
            catch
            {
                // Every failure, whether non-numeric input or no matching year row, is replaced by
                // this one generic exception, so the original cause is not passed on.
                throw new Exception("获取系统业务年度错误！");
            }
            return sYear;
        }

        /// <summary>
        /// 通过系统年月份获取业务年度
        /// </summary>
        /// <returns></returns>
        public static string GetBizYear()
        {
            // The first six digits of the yyyyMMddHHmmss server time are its yyyyMM.
            return GetBizYear(GetSysDate().Substring(0, 6));
        }

        private static string SqlNumber(object value)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Null passes through unchanged and concatenates as empty text; other values get their
        /// single quotes doubled.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
