/*
 * Checks operator logins, changes passwords, lists users and inserts or updates a single user row
 * in S_USER, all through one MsSqlCe Database built from the decrypted connection string. Every
 * statement is assembled as SQL text: string values pass through EscapeSql and numeric values
 * through SqlNumber before being concatenated in. AddOrUpdateUser also calls Util for the server
 * time and, for a new user, for a fresh OPERATOR_SN serial, so an insert needs two other queries
 * before its own statement runs.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;

using ISGBX = Zalvovik.PelmeRia.DataCollection.ISGBXService;
using IWx = Zalvovik.PelmeRia.DataCollection.IService;

namespace Zalvovik.PelmeRia.DataCollection.SysUtil
{
    public class UserService : MarshalByRefObject
        , ISGBX.IUserService
        , IWx.IUserService
    {
        /// <summary>
        /// Read once when the type is first used; each UserService instance then builds its own
        /// Database from it in the db field initializer.
        /// </summary>
        public static String ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();

        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);

        public bool CheckLogin(String username, String password, out DataSet operatorDataSet)
        {
            // Stays null whenever the login fails, so callers must check the return value before
            // reading it.
            operatorDataSet = null;
            // A user passes only if a row matches the trimmed user ID, the exact password and
            // status 1; a null username throws here on Trim.
            StringBuilder sb = new StringBuilder("select count(*) from s_user where userid='")
                .Append(EscapeSql(username.Trim())).Append("' and password='")
                .Append(EscapeSql(password)).Append("' and status=1");
            // The cast expects the count to come back as an int, and any count above zero counts
            // as a successful login.
            int result = (int)db.GetOneValue(sb.ToString());
            if (result > 0)
            {
                // The detail query has no status filter because it only runs after the count above
                // has already required status 1; the left join keeps a user whose CORPSN has no
                // corporation row, with null corporation columns.
                sb = new StringBuilder();
                sb.Append("SELECT S_USER.OPERATORSN,S_USER.Password, S_USER.USERID, S_USER.NAME, S_USER.CORPSN, S_USER.STATUS, ");
                sb.Append("M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME, M_CORPORATION_COMMON.CORPTYPE ");
                sb.Append("FROM S_USER LEFT JOIN M_CORPORATION_COMMON ON S_USER.CORPSN = M_CORPORATION_COMMON.CORPSN ");
                sb.Append("WHERE ");
                sb.Append(" S_USER.USERID = '").Append(EscapeSql(username.Trim())).Append("' ");
                sb.Append(" AND S_USER.PASSWORD = '").Append(EscapeSql(password)).Append("' ");

                operatorDataSet = db.GetDataSet(sb.ToString());
            }
            return result > 0;
        }

        public bool UpdatePassword(String username, String password)
        {
            // Unlike CheckLogin, the username is not trimmed, so surrounding spaces must match the
            // stored USERID; the method always returns true and any database error propagates as
            // an exception.
            String strSql = "UPDATE S_USER SET S_USER.PASSWORD ='" + EscapeSql(password) + "' where userid='" + EscapeSql(username) + "'";
            db.ExecuteNonQuery(strSql);
            return true;
        }


        public DataSet GetUser(string operatorCorpSN)
        {
            // Every user except USERID 'Admin' is returned; "-1" means no corporation filter, any
            // other value must parse as a number or SqlNumber throws, and a null value throws on
            // Equals.
            string sSql = "Select * From S_User Where UserId <> 'Admin'";
            if (!operatorCorpSN.Equals("-1"))
            {
                sSql = sSql + "And CorpSN=" + SqlNumber(operatorCorpSN);
            }
            // The single result table is named USER.
            return db.GetDataSetFromTables(new string[] { sSql }, new string[] { "USER" });
        }

        #region 添加或修改用户
        public bool AddOrUpdateUser(string operatorId, DataSet dsPara, out string sMsg)
        {
            // 返回信息
            sMsg = "";
            // 判断是否存在用户信息
            if (dsPara == null || dsPara.Tables.Count == 0)
            {
                return false;
            }

            try
            {
                // Only the first row of the first table is used; an empty table throws here and
                // ends in the catch as a false result carrying the exception message.
                DataRow row = dsPara.Tables[0].Rows[0];
                //取得系统时间
                String sDate = Util.GetSysDate();
                // SQL
                StringBuilder sb = new StringBuilder();
                // 用户序列号
                string sSn = "";

                // 如果用户序列号为 空 为新增处理
                if (row != null)
                {
                    // A DBNull OPERATORSN marks a new user; any other value is taken as the key of
                    // an existing row to update.
                    if (row["OPERATORSN"] == DBNull.Value)
                    {
                        // 判断是否存在已有用户
                        object obj = db.GetOneValue("SELECT USERID FROM S_USER WHERE USERID='" + EscapeSql(row["USERID"]) + "' ");
                        // Any existing row with the same USERID blocks the insert and returns
                        // false with a message naming that ID.
                        if (obj != null)
                        {
                            sMsg = "已经存在用户名为" + row["USERID"].ToString() + "的用户，请重新录入！";
                            return false;
                        }

                        // 取得新的用户序列号
                        sSn = Util.GetSerialNo("OPERATOR_SN");

                        // 生成新增用户SQL文
                        sb.Append("INSERT INTO S_USER (OPERATORSN, USERID, PASSWORD, STATUS, CORPSN, NAME, DUTY, OPERATOR, OPDATE) VALUES (");
                        // sSn comes from Util.GetSerialNo, which increments OPERATOR_SN before
                        // reading it back, and is appended unquoted as a number.
                        sb.Append(sSn).Append(",");

                        sb.Append("'").Append(EscapeSql(row["USERID"])).Append("',");
                        sb.Append("'").Append(EscapeSql(row["PASSWORD"])).Append("',");
                        sb.Append(SqlNumber(row["STATUS"])).Append(",");
                        sb.Append("").Append(SqlNumber(row["CORPSN"])).Append(",");
                        sb.Append("'").Append(EscapeSql(row["NAME"])).Append("',");
                        // DataRow returns DBNull rather than null for an empty field, and
                        // DBNull.ToString() is empty, so both a missing and a whitespace-only DUTY
                        // are stored as SQL Null.
                        if (row["DUTY"] == null || string.IsNullOrEmpty(row["DUTY"].ToString().Trim()))
                        {
                            sb.Append("Null, ");
                        }
                        else
                        {
                            sb.Append("'").Append(EscapeSql(row["DUTY"])).Append("',");
                        }
                        sb.Append(SqlNumber(operatorId)).Append(",");

                        // sDate is the 14-digit yyyyMMddHHmmss number from Util.GetSysDate, so it
                        // goes in without quotes.
                        sb.Append(sDate);

                        sb.Append(")");
                    }
                    // 修改处理
                    else
                    {
                        // 生成修改用户SQL文
                        sb.Append("UPDATE S_USER SET ");
                        sb.Append("USERID = '").Append(EscapeSql(row["USERID"])).Append("',");
                        sb.Append("PASSWORD = '").Append(EscapeSql(row["PASSWORD"])).Append("',");
                        sb.Append("STATUS = ").Append(SqlNumber(row["STATUS"])).Append(",");
                        sb.Append("CORPSN = ").Append(SqlNumber(row["CORPSN"])).Append(",");
                        sb.Append("NAME = '").Append(EscapeSql(row["NAME"])).Append("',");
                        if (row["DUTY"] == null || string.IsNullOrEmpty(row["DUTY"].ToString().Trim()))
                        {
                            sb.Append("DUTY = Null,");
                        }
                        else
                        {
                            sb.Append("DUTY = '").Append(EscapeSql(row["DUTY"])).Append("',");
                        }
                        sb.Append("OPERATOR = ").Append(SqlNumber(operatorId)).Append(",");
                        sb.Append("OPDATE = ").Append(sDate).Append(" ");
                        // The update matches on OPERATORSN alone, rendered by SqlNumber as a plain
                        // invariant number.
                        sb.Append("WHERE OPERATORSN = ").Append(SqlNumber(row["OPERATORSN"]));

                    }
                }

                db.ExecuteNonQuery(CommandType.Text, sb.ToString());

                return true;
            }
            catch (Exception e)
            {
                // Errors are written to the console and appended to sMsg; the method never
                // rethrows.
                Console.WriteLine("异常：" + e.Message);
                sMsg = sMsg + e.Message;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Null becomes an empty string, as does DBNull through its ToString; each single quote
            // is doubled so the value stays inside its quoted literal, e.g. O'Neil becomes
            // O''Neil.
            if (value == null)
            {
                return "";
            }
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 将数值转换为SQL数值常量
        /// </summary>
        private static string SqlNumber(object value)
        {
            // Parses with the invariant culture and prints the decimal back, so "007" becomes "7"
            // and a null object becomes "0", while DBNull or non-numeric text throws.
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
