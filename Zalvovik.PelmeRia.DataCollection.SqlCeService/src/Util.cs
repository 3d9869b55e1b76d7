/*
 * Static helpers shared by the service classes: a serial-number counter kept in S_SYSTEM_ID, the
 * database clock as a string of digits, quote escaping for SQL literals, and a temporary key table
 * filled inside a caller's transaction. Every method goes through one static Database object,
 * opened on the decrypted connection string when the class is first used. GetSerialNo comes in two
 * forms. One manages its own connection and transaction, and the other joins a transaction the
 * caller already holds. Both run the same increment-then-read pair.
 */
using System;
using System.Data.SqlClient;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using System.Configuration;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common;
namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 工具方法类
    /// </summary>
    internal static class Util
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();

        /// <summary>
        /// Shared by all callers for the life of the process.
        /// </summary>
        private static Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe,ConnectionString);

        /// <summary>
        /// 取当前流水号
        /// </summary>
        /// <param name="itemName">流水号名</param>
        /// <returns>当前流水号</returns>
        public static string GetSerialNo(string itemName)
        {
            // A fresh connection and transaction let the counter change commit on its own, apart
            // from any work the caller does before or after.
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        string result = GetSerialNo(itemName, trans);
                        trans.Commit();
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // On any failure the increment is rolled back, and the exception is logged
                        // and thrown on to the caller.
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        throw ex;
                    }
                }
            }
        }


        /// <summary>
        /// 取当前流水号
        /// </summary>
        /// <param name="itemName">流水号名</param>
        /// <param name="trans">事务</param>
        /// <returns>当前流水号</returns>
        public static string GetSerialNo(string itemName, DbTransaction trans)
        {
            string strSql = "UPDATE S_SYSTEM_ID SET ITEM_SYSTEM_ID = ITEM_SYSTEM_ID + 1 WHERE ITEM_NAME = '"
                + EscapeSqlString(itemName) + "'";

            string strSql1 = "select  ITEM_SYSTEM_ID from S_SYSTEM_ID  WHERE ITEM_NAME = '"
                            + EscapeSqlString(itemName) + "'";

            // The increment and the read run in the same transaction, so the read returns the
            // value this call produced: a counter at 41 becomes 42 and "42" is returned. If no row
            // has this ITEM_NAME, nothing is updated, the read finds no value and the call fails.
            db.ExecuteNonQuery(trans, CommandType.Text, strSql);
            object result = db.ExecuteScalar(trans, CommandType.Text, strSql1);
            return result.ToString() ;
        }

        /// <summary>
        /// 创建流水号修改命令
        /// </summary>
        /// <param name="itemName">流水号名称</param>
        /// <returns>返回一条可执行的sql更新命令</returns>
        public static DbCommand CreateUpdateSerialNoCommand(string itemName)
        {
            // Builds the same increment statement as GetSerialNo without running it. It pairs with
            // CreateGetSerialNoCommand for callers that execute both statements themselves.
            DbCommand cmd= db.CreateCommand(CommandType.Text,
                string.Format("UPDATE S_SYSTEM_ID SET ITEM_SYSTEM_ID = ITEM_SYSTEM_ID + 1  WHERE ITEM_NAME = '{0}'",EscapeSqlString(itemName)));
            return cmd;
        }

        public static DbCommand CreateGetSerialNoCommand(string itemName)
        {
            DbCommand cmd = db.CreateCommand(CommandType.Text,string.Format("SELECT  ITEM_SYSTEM_ID from S_SYSTEM_ID  WHERE ITEM_NAME = '{0}'",
                            EscapeSqlString(itemName)));

            return cmd;
        }



        /// <summary>
        /// 改变当前流水号
        /// </summary>
        /// <param name="itemName">参数名</param>
        /// <param name="itemValue">流水号值</param>
        /// <returns>修改是否成功</returns>
        public static bool UpdateSerialNo(string itemName, string itemValue)
        {
            string strSQL;
            bool flag = true;
            try
            {
                // itemValue goes in exactly as written and without quotes, so it must be numeric
                // text. Any failure is swallowed and shows up only as a false result.
                strSQL = "UPDATE S_SYSTEM_ID SET ITEM_SYSTEM_ID = " + itemValue
                    + " WHERE ITEM_NAME = '" + EscapeSqlString(itemName) + "'";
                db.ExecuteNonQuery(strSQL);
            }
            catch
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// 返回是否需要审批
        /// </summary>
        /// <returns>是否需要审批</returns>
        public static bool NeedApprove()
        {
            bool bNeedApprove = Convert.ToBoolean(ConfigurationManager.AppSettings["NeedApprove"]);
            //暂时选择不需要审批
            bNeedApprove = false;
            return bNeedApprove;
        }

        /// <summary>
        /// 得到系统时间
        /// </summary>
        /// <returns>系统时间字符串</returns>
        public static string GetSysDate()
        {
            string sql = null;
            // IsOracle always returns false, so the SQL Server form below is the one that runs.
            if (IsOracle())
            {
                sql = "SELECT TO_CHAR(SYSDATE, 'yyyymmddhh24miss') AS OPDATE FROM DUAL";
            }
            else
            {
                // Style 112 gives yyyymmdd and style 108 gives hh:mi:ss. Removing the colons and
                // joining the two parts gives a fourteen-digit yyyymmddhhmmss value, which is then
                // converted to NUMERIC.
                sql = "SELECT CONVERT(NUMERIC,CONVERT(NVARCHAR(8),GETDATE(),112)+REPLACE(CONVERT(NVARCHAR(8),GETDATE(),108),':',''))  AS OPDATE ";
            }

            object sysDate = db.GetOneValue(sql);
            sysDate.ToString();
            return sysDate.ToString();
        }
        public static bool IsOracle()
        {
            return false;
        }

        /// <summary>
        /// 转换sql参数值
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>string</returns>
        public static string GetSqlParamValueToString(object obj)
        {
            // Null or empty input returns the bare word null for use as SQL NULL. Otherwise quotes
            // are doubled but no surrounding quotes are added, so callers supply them for string
            // values.
            if (obj == null || string.IsNullOrEmpty(obj.ToString()))
            {
                return "null";
            }
            else
            {
                return obj.ToString().Replace("'", "''");
            }
        }

        /// <summary>
        /// 转义sql字符串常量中的单引号
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns>转义后的字符串</returns>
        public static string EscapeSqlString(string value)
        {
            // Doubling single quotes keeps the text inside one literal, so a'b becomes a''b. Null
            // stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 根据给定的业务主键列表创建临时表
        /// </summary>
        /// <param name="selectedList">业务主键列表</param>
        /// <param name="colName">临时表的字段名称</param>
        /// <param name="tableName">临时表名称</param>
        /// <param name="trans">操作事务</param>
        public static void CreatTempTableBySelectedList(IList<string> selectedList, string colName, string tableName, DbTransaction trans)
        {
            //创建临时表
            db.ExecuteNonQuery(trans, CommandType.Text,
                string.Format("CREATE TABLE {0} ({1} NVARCHAR(200) NOT NULL PRIMARY KEY);", tableName, colName));

            //创建插入命令
            DbCommand command = db.CreateCommand(CommandType.Text,
                string.Format("INSERT INTO {0}({1}) values(@{1});", tableName, colName));

            // Binding the command to the transaction's connection and transaction lets it see the
            // table that was just created inside that transaction.
            command.Connection = trans.Connection;
            command.Transaction = trans;
            db.AddParameter(command, colName, DbType.String);
            // Prepared once and then reused; only the parameter value changes from row to row.
            command.Prepare();

            // This name matches the @colName placeholder in the INSERT text. The NVARCHAR(200)
            // primary key makes an insert fail when selectedList repeats a value.
            string paramName = "@" + colName;
            //插入数据
            foreach (string row in selectedList)
            {
                command.Parameters[paramName].Value = row;
                command.ExecuteNonQuery();
            }
        }




    }
}
