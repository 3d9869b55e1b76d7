/*
 * Handles user accounts: login checks, password changes, user listings and saving one user record,
 * all as SQL text run against a SQL Server Compact database. Every instance opens its own Database
 * object from a connection string that is decrypted once per process into a static field. Strings
 * pass through Util.EscapeSqlString, which doubles single quotes, and numbers pass through
 * ToSqlNumber, so every value is written straight into the statement text. AddOrUpdateUser takes
 * new keys from Util.GetSerialNo and stamps rows with Util.GetSysDate, so it relies on the
 * S_SYSTEM_ID counter table and on the database clock.
 */
using System;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.IService;
using System.Text;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.Common;
namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 用户管理模块服务
    /// </summary>
    public class UserService : MarshalByRefObject, IUserService
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();

        /// <summary>
        /// Created per instance from the shared static connection string; every query in this class
        /// runs through it.
        /// </summary>
        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);

        /// <summary>
        /// 将数值转换为sql数值常量
        /// </summary>
        private static string ToSqlNumber(object value)
        {
            // Parses with the invariant culture and prints back the same way, so the literal
            // always uses '.' as the decimal point whatever the server locale: "12.50" stays
            // "12.50" and an integer 3 becomes "3". Text that is not a number throws, and so does
            // DBNull, while a null reference converts to 0.
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }


        
        #region IUserService 成员
        /// <summary>
        /// 用户登录检测
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="operatorDataSet">该用户的信息DataSet</param>
        /// <returns>登录是否成功</returns>
        [Obsolete("This method has elimination in the near future",true)]
        public bool CheckLogin(string username, string password, out DataSet operatorDataSet)
        {
            operatorDataSet = null;
            // Counts only active accounts (status = 1) whose trimmed user id and password both
            // match; the detail query below runs only when this count is positive.
            StringBuilder sbSql = new StringBuilder("select count(*) from s_user where userid='").Append(Util.EscapeSqlString(username.Trim()))
                .Append("' and password='").Append(Util.EscapeSqlString(password)).Append("' and status=1");
            int count = (int)db.GetOneValue(sbSql.ToString());
            if (count > 0)
            {
                StringBuilder cmdText = new StringBuilder();
                cmdText.Append("SELECT S_USER.OPERATORSN,S_USER.Password, S_USER.USERID, S_USER.NAME, S_USER.CORPSN, S_USER.STATUS, ");
                cmdText.Append("M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME, M_CORPORATION_COMMON.CORPTYPE ");
                // The LEFT JOIN keeps the user row even when its CORPSN has no corporation record;
                // the corporation columns then come back null.
                cmdText.Append("FROM S_USER LEFT JOIN M_CORPORATION_COMMON ON S_USER.CORPSN = M_CORPORATION_COMMON.CORPSN ");
                cmdText.Append("WHERE ");
                cmdText.Append(" S_USER.USERID = '").Append(Util.EscapeSqlString(username.Trim())).Append("' ");
                cmdText.Append(" AND S_USER.PASSWORD = '").Append(Util.EscapeSqlString(password)).Append("' ");

                operatorDataSet = db.GetDataSet(cmdText.ToString());
            }

            return count > 0;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="username">用户名 </param>
        /// <param name="password">密码</param>
        /// <returns></returns>
        public bool UpdatePassword(string username, string password)
        {
            // Here the user id is not trimmed as it is in CheckLogin, so surrounding spaces become
            // part of the match.
            string strSQL = "UPDATE S_USER SET S_USER.PASSWORD ='" + Util.EscapeSqlString(password) + "' where userid='" + Util.EscapeSqlString(username) + "'";

            db.ExecuteNonQuery(strSQL);
            // Returns true even when no row has this user id; database errors surface as
            // exceptions.
            return true;
        }

        /// <summary>
        /// 得到用户标志/编码
        /// </summary>
        /// <param name="operatorCorpSN">操作员所属单位编号，-1表示全部</param>
        /// <returns>用户信息</returns>
        public DataSet GetUser(string operatorCorpSN)
        {
            string strSQL = "Select * From S_User Where UserId <> 'Admin'";
            // "-1" means no corporation filter. Any other value must be numeric or ToSqlNumber
            // throws, and a null argument throws before any query runs.
            if (!operatorCorpSN.Equals("-1"))
            {
                strSQL = strSQL + " And CorpSN=" + ToSqlNumber(operatorCorpSN);
            }

            return db.GetDataSetFromTables(new string[] { strSQL }, new string[] { "USER" });
        }

        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <param name="operatorId">操作人id</param>
        /// <param name="dsPara">用户管理信息</param>
        /// <param name="sMsg">操作消息</param>
        /// <returns>操作是否成功 true：成功更新 false：更新出错</returns>
        public bool AddOrUpdateUser(string operatorId, DataSet dsPara, out string sMsg)
        {
            sMsg = "";

            // A missing DataSet or one without tables returns false with an empty message. A table
            // without rows throws at Rows[0], and the catch below reports that.
            if (dsPara == null || dsPara.Tables.Count == 0)
            {
                return false;
            }

            try
            {
                DataRow row = dsPara.Tables[0].Rows[0];
                string sysDate = Util.GetSysDate();

                StringBuilder sqlText = new StringBuilder();
                string serialNo = "";

                if (row != null)
                {
                    // A null OPERATORSN marks a new user and leads to an INSERT; any other value
                    // is taken as the existing key for an UPDATE.
                    if (row["OPERATORSN"] == DBNull.Value)
                    {
                        // Duplicate user ids are checked only on this insert path.
                        if (db.GetOneValue("SELECT USERID FROM S_USER WHERE USERID='" + Util.EscapeSqlString(row["USERID"].ToString()) + "' ") != null)
                        {
                            sMsg = "已经存在用户名为" + row["USERID"].ToString() + "的用户，请重新录入！";
                            return false;
                        }
                        // The counter is drawn and committed in its own transaction before the
                        // INSERT runs, so an insert that fails afterwards has still used up that
                        // number.
                        serialNo = Util.GetSerialNo("OPERATOR_SN");
                        sqlText.Append("INSERT INTO S_USER (OPERATORSN, USERID, PASSWORD, STATUS, CORPSN, NAME, DUTY, OPERATOR, OPDATE) VALUES (");
                        sqlText.Append(serialNo).Append(",");
                        sqlText.Append("'").Append(Util.EscapeSqlString(row["USERID"].ToString())).Append("',");
                        sqlText.Append("'").Append(Util.EscapeSqlString(row["PASSWORD"].ToString())).Append("',");
                        sqlText.Append(ToSqlNumber(row["STATUS"])).Append(",");
                        sqlText.Append("").Append(ToSqlNumber(row["CORPSN"])).Append(",");
                        sqlText.Append("'").Append(Util.EscapeSqlString(row["NAME"].ToString())).Append("',");
                        // A DataRow column is never a null reference. A DBNull DUTY prints as an
                        // empty string, so it takes the NULL branch, and so does a value made only
                        // of spaces.
                        if (row["DUTY"] == null || string.IsNullOrEmpty(row["DUTY"].ToString().Trim()))
                        {
                            sqlText.Append("Null, ");
                        }
                        else
                        {
                            sqlText.Append("'").Append(Util.EscapeSqlString(row["DUTY"].ToString())).Append("',");
                        }
                        sqlText.Append(ToSqlNumber(operatorId)).Append(",");
                        // GetSysDate returns a number made only of digits, so it goes in without
                        // quotes.
                        sqlText.Append(sysDate);
                        sqlText.Append(")");
                    }
                    else
                    {
                        sqlText.Append("UPDATE S_USER SET ");
                        sqlText.Append("USERID = '").Append(Util.EscapeSqlString(row["USERID"].ToString())).Append("',");
                        sqlText.Append("PASSWORD = '").Append(Util.EscapeSqlString(row["PASSWORD"].ToString())).Append("',");
                        sqlText.Append("STATUS = ").Append(ToSqlNumber(row["STATUS"])).Append(",");
                        sqlText.Append("CORPSN = ").Append(ToSqlNumber(row["CORPSN"])).Append(",");
                        sqlText.Append("NAME = '").Append(Util.EscapeSqlString(row["NAME"].ToString())).Append("',");
                        if (row["DUTY"] == null || string.IsNullOrEmpty(row["DUTY"].ToString().Trim()))
                        {
                            sqlText.Append("DUTY = Null,");
                        }
                        else
                        {
                            sqlText.Append("DUTY = '").Append(Util.EscapeSqlString(row["DUTY"].ToString())).Append("',");
                        }
                        sqlText.Append("OPERATOR = ").Append(ToSqlNumber(operatorId)).Append(",");
                        sqlText.Append("OPDATE = ").Append(sysDate).Append(" ");
                        sqlText.Append("WHERE OPERATORSN = ").Append(ToSqlNumber(row["OPERATORSN"]));
                    }
                }

                db.ExecuteNonQuery(CommandType.Text, sqlText.ToString(), null);

                return true;
            }
            catch (Exception e)
            {
                // Any exception, such as a non-numeric STATUS or CORPSN, becomes false with its
                // message in sMsg.
                sMsg += e.Message;

                return false;
            }
        }
        #endregion
    }
}
