/*
 * Reads and writes user accounts, a login log, a menu-route log and role links in an OLE DB
 * database, with every statement run through the static OleDbHelper methods. Every time stamp is
 * written as a 14-digit yyyyMMddHHmmss value in an OPDATE column, so the date filters and the
 * five-minute window compare plain numbers. The insert methods bind positional ? parameters, while
 * the query and update methods build SQL text from values passed through Util.GetSqlText or
 * Util.GetSqlNumber. The methods share no state, and no call order is needed between them.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using Zalvovik.Zalrilin.DataCollection.DBHelper;

using Zalvovik.Zalrilin.DataCollection.IService;
using System.Data.OleDb;

namespace Zalvovik.Zalrilin.DataCollection.OleDbService
{
    /// <summary>
    /// Derives from MarshalByRefObject, so callers in another application domain or over remoting
    /// reach an instance by reference rather than receiving a copy of it.
    /// </summary>
    public class UserService : MarshalByRefObject, IUserService
    {
        public void insertRoute(string operatorSN, string menu_Name)
        {
            // OLE DB binds ? placeholders by position, not by name, so the order of the parameter
            // array below must match the column list; the @ names are labels only.
            StringBuilder sb = new StringBuilder(@"insert into S_USERROUTE(OPERATORSN,Menu_NAME,OPDATE)  
                    VALUES (?,?,?)");
            OleDbParameter[] param = new OleDbParameter[]
            {
                new OleDbParameter("@OPERATORSN", OleDbType.Decimal),
                new OleDbParameter("@Menu_NAME", OleDbType.VarChar),
                new OleDbParameter("@OPDATE", OleDbType.Decimal)
            };
            param[0].Value = operatorSN;
            param[1].Value = menu_Name;
            // OPDATE is sent as a 14-digit string in a Decimal parameter, so the column holds a
            // number that LoginTimesCount and the report filters compare numerically.
            param[2].Value = DateTime.Now.ToString("yyyyMMddHHmmss");
            OleDbHelper.ExecuteNonQuery(sb.ToString(), param);
        }


        /// <summary>
        /// Writes one login attempt; status defaults to "0", which getUserLoginRecord reports as
        /// unsuccessful, and any non-zero status is reported as successful.
        /// </summary>
        public void insertLogin(string operatorSN, string USERNAME, string status = "0")
        {
            StringBuilder sb;
            // A null or empty operatorSN leaves OPERATORSN out of the column list, so that column
            // gets whatever the table supplies when no value is given.
            if (string.IsNullOrEmpty(operatorSN))
            {
                sb = new StringBuilder(@"insert into S_Login(OPDATE,STATUS,USERNAME)  
                    VALUES (?,?,?)");
                OleDbParameter[] param = new OleDbParameter[]
            {
                new OleDbParameter("@OPDATE", OleDbType.Decimal),
                new OleDbParameter("@STATUS", OleDbType.Decimal),
                new OleDbParameter("@USERNAME", OleDbType.VarChar)
            };
                param[0].Value = DateTime.Now.ToString("yyyyMMddHHmmss");
                param[1].Value = status;
                param[2].Value = USERNAME;
                OleDbHelper.ExecuteNonQuery(sb.ToString(), param);
            }
            else
            {
                sb = new StringBuilder(@"insert into S_Login(OPERATORSN,OPDATE,STATUS,USERNAME)  
                    VALUES (?,?,?,?)");
                OleDbParameter[] param = new OleDbParameter[]
            {
                new OleDbParameter("@OPERATORSN", OleDbType.Decimal),
                new OleDbParameter("@OPDATE", OleDbType.Decimal),
                new OleDbParameter("@STATUS", OleDbType.Decimal),
                new OleDbParameter("@USERNAME", OleDbType.VarChar)
            };
                param[0].Value = operatorSN;
                param[1].Value = DateTime.Now.ToString("yyyyMMddHHmmss");
                param[2].Value = status;
                param[3].Value = USERNAME;
                OleDbHelper.ExecuteNonQuery(sb.ToString(), param);
            }
        }

        /// <summary>
        /// Counts login rows newer than five minutes ago that also come after the latest row with
        /// status 1, which makes them the attempts since the last successful login. If no row has
        /// status 1, max() yields NULL, the comparison is never true, and the count is 0.
        /// </summary>
        public int LoginTimesCount()
        {
            int m = 0;
            string strSQL;
            // The ToString/Parse round trip drops the fractional seconds, so the result is the
            // current time minus five minutes, to whole seconds.
            DateTime lastDateTime = System.DateTime.Parse(DateTime.Now.AddMinutes(-5).ToString());//退前五分钟时间
            // For example, a call at 10:07:30 produces a value that ends in 100230 and carries the
            // same day's yyyyMMdd prefix.
            string lastDateTimeStr = lastDateTime.ToString("yyyyMMddHHmmss");
            strSQL = string.Format(@"select count(1)
                                                    from S_Login
                                                    where opdate>{0} 
                                                    and opdate>(select max(OPDATE)
                                                    from S_Login 
                                                    where  status=1
                                                    );", lastDateTimeStr);
            DataSet ds = OleDbHelper.ExecuteDataSet(strSQL);
            // Without a result table or row, the method returns 0 rather than failing.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                m = Int32.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return m;
        }

        /// <summary>
        /// Lists menu-route entries with the USERID of the operator, newest first. startDate and
        /// endDate are day stamps that get a time suffix, and an empty bound is left open.
        /// </summary>
        public DataSet getUserRouteRecord(string startDate, string endDate)
        {
            DataSet ds = null;
            string strSQL = string.Format(@"  SELECT  u.USERID
		                                            ,ur.Menu_NAME
		                                            ,ur.OPDATE
	                                            FROM S_USERROUTE  ur inner join S_USER u
	                                            on ur.operatorsn=u.OPERATORSN
	                                            WHERE 1=1  ");
            // The WHERE 1=1 above lets each optional filter start with AND, whether or not the
            // other one is present.
            if (!string.IsNullOrEmpty(startDate))
            {
                strSQL += string.Format(" AND ur.OPDATE>= " + Util.GetSqlNumber(startDate + "000000"));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                // The suffix 595959 is larger than any real time of day (at most 235959), so an
                // 8-digit end day plus 595959 exceeds every stamp on that day, and the whole end
                // day is included.
                strSQL += string.Format(" AND ur.OPDATE<= " + Util.GetSqlNumber(endDate + "595959"));
            }
            strSQL += " order by ur.OPDATE desc ";
            ds = OleDbHelper.ExecuteDataSet(strSQL);
            return ds;
        }

        /// <summary>
        /// Lists login attempts, newest first, with STATUS turned by Access iif into text: 0
        /// becomes the unsuccessful label, and any other value becomes the successful one. The date
        /// bounds work as in getUserRouteRecord.
        /// </summary>
        public DataSet getUserLoginRecord(string startDate, string endDate)
        {
            DataSet ds = null;
            string strSQL = string.Format(@"  SELECT  USERNAME
		                                            ,OPDATE
		                                            ,iif(Status=0,'不成功','成功') as STATUS
	                                            FROM S_Login  
	                                            WHERE 1=1 ");
            if (!string.IsNullOrEmpty(startDate))
            {
                strSQL += string.Format(" AND OPDATE>= " + Util.GetSqlNumber(startDate + "000000"));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                strSQL += string.Format(" AND OPDATE<= " + Util.GetSqlNumber(endDate + "595959"));
            }
            strSQL += " order by OPDATE desc ";
            ds = OleDbHelper.ExecuteDataSet(strSQL);
            return ds;
        }
        /// <summary>
        /// 登陆验证
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="operatorDataSet">验证成功时含有"OPERATORSN","PASSWORD","USERID","NAME","CORPSN","STATUS","SSN","CORP_NAME","CORPTYPE"等字段的数据集</param>
        /// <returns>是否验证成功</returns>
        public bool CheckLogin(string username, string password, out DataSet operatorDataSet)
        {
            operatorDataSet = null;
            // First gate: only an active account (status=1) with a matching user ID and password
            // counts. The user name is trimmed but the password is not, and a null username throws
            // from Trim.
            StringBuilder strSQL = new StringBuilder("select count(*) from s_user where userid='").Append(Util.GetSqlText(username.Trim())).Append("' and password='").Append(Util.GetSqlText(password)).Append("' and status=1");
            int cnt = (int)OleDbHelper.GetOneValue(strSQL.ToString());
            if (cnt > 0)
            {
                // The detail query below does not test status again, because it runs only after
                // the gate above has found an active account.
                StringBuilder sb = new StringBuilder();
                #region query sql
                sb.Append("SELECT S_USER.OPERATORSN,S_USER.Password, S_USER.USERID, S_USER.NAME, S_USER.CORPSN, S_USER.STATUS, ");
                sb.Append("M_CORPORATION.SSN, M_CORPORATION.NAME AS CORP_NAME, M_CORPORATION.CORPTYPE ");
                // LEFT JOIN keeps the user row even when no M_CORPORATION row matches, leaving the
                // company columns empty.
                sb.Append("FROM S_USER LEFT JOIN M_CORPORATION ON S_USER.CORPSN = M_CORPORATION.CORPSN ");
                sb.Append("WHERE ");
                sb.Append(" S_USER.USERID = '").Append(Util.GetSqlText(username.Trim())).Append("' ");
                sb.Append(" AND S_USER.PASSWORD = '").Append(Util.GetSqlText(password)).Append("' ");
                #endregion
                operatorDataSet = OleDbHelper.GetDataSet(sb.ToString());
            }
            // On failure, operatorDataSet stays null, so callers must test the return value before
            // they read it.
            return (cnt > 0);
        }

        /// <summary>
        /// 更新密码
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        public bool UpdatePassword(string username, string password)
        {
            // Updates every row with this user ID, and unlike CheckLogin the name is not trimmed.
            // The method returns true whenever ExecuteUpdate does not throw.
            string sql = "UPDATE S_USER SET S_USER.PASSWORD ='" + Util.GetSqlText(password) + "' where userid='" + Util.GetSqlText(username) + "'";
            OleDbHelper.ExecuteUpdate(sql);
            return true;
        }
        /// <summary>
        /// 得到权限数据集
        /// </summary>
        /// <returns>返回权限DataSet含有"ROLE_NAME","ROLE_ID"字段</returns>
        public DataSet GetUserRight()
        {
            // Reads every role as name and ID pairs, and the single command is paired with the
            // table name ROLE.
            string[] commands = { "SELECT S_ROLE.NAME As Role_Name, S_ROLE.ID As Role_Id FROM S_ROLE" };
            return OleDbHelper.GetDataSetFromTables(commands, new string[] { "ROLE" });
        }

        /// <summary>
        /// 得到操作员的权限
        /// </summary>
        public DataSet GetUserRightByUserId(string userId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT S_OPERATOR_ROLE.ROLE_ID ");
            // The implicit join on OPERATORSN returns one ROLE_ID row for each role linked to this
            // user ID, and no rows for an unknown user.
            sb.Append(" FROM S_USER, S_OPERATOR_ROLE ");
            sb.Append(" WHERE S_USER.OPERATORSN = S_OPERATOR_ROLE.OPERATORSN ");
            sb.Append(" AND S_USER.USERID='").Append(Util.GetSqlText(userId)).Append("'");
            return OleDbHelper.GetDataSet(sb.ToString());
        }

        /// <summary>
        /// 拿数据
        /// </summary>
        public DataSet GetUser(string operatorCorpSN)
        {
            // The account with user ID 'Admin' is always left out of the list.
            string commandext = "Select * From S_User Where UserId <> 'Admin'";
            // "-1" means all companies; any other value limits the rows to that CORPSN. A null
            // operatorCorpSN throws here.
            if (!operatorCorpSN.Equals("-1"))
            {
                commandext += "And CorpSN=" + Util.GetSqlNumber(operatorCorpSN);
            }
            string[] commands = { commandext };
            return OleDbHelper.GetDataSetFromTables(commands, new string[] { "USER" });
        }

        /// <summary>
        /// Inserts or updates one S_USER row taken from the first row of the first table of dsPara.
        /// A DBNull OPERATORSN selects insert, and any other value selects update keyed on it.
        /// Returns false on a missing table or on any exception, including a table with no rows or
        /// a missing column, and returns true once the statement has run.
        /// </summary>
        public bool AddOrUpdateUser(string operatorId, DataSet dsPara)
        {
            if (null == dsPara || dsPara.Tables.Count == 0)
            {
                return false;
            }
            try
            {
                System.Data.DataRow row = dsPara.Tables[0].Rows[0];
                // Both branches stamp OPDATE with this value and OPERATOR with operatorId, so each
                // row records who made the last change and when.
                string opdate = Util.GetSysDate();
                StringBuilder sbSql = new StringBuilder();
                string operatorSN = "";
                if (row != null)
                {
                    if (row["OPERATORSN"] == System.DBNull.Value)
                    {
                        // A new key is drawn from Util.GetSerialNo("OPERATOR_SN") and written
                        // unquoted, so it is stored as a number.
                        operatorSN = Util.GetSerialNo("OPERATOR_SN");
                        //是新插入operatorSN为NULL
                        sbSql.Append("INSERT INTO `S_USER` (`OPERATORSN`, `USERID`, `PASSWORD`, `STATUS`, `CORPSN`, `NAME`, `DUTY`, `OPERATOR`, `OPDATE`) VALUES (");
                        sbSql.Append(operatorSN).Append(",");
                        sbSql.Append("'").Append(Util.GetSqlText(row["USERID"])).Append("',");
                        sbSql.Append("'").Append(Util.GetSqlText(row["PASSWORD"])).Append("',");
                        sbSql.Append(Util.GetSqlNumber(row["STATUS"])).Append(",");
                        sbSql.Append("").Append(Util.GetSqlNumber(row["CORPSN"])).Append(",");
                        sbSql.Append("'").Append(Util.GetSqlText(row["NAME"])).Append("',");
                        // An empty DataRow cell holds DBNull, whose ToString() is empty, so
                        // DBNull, an empty string and whitespace all store NULL in DUTY.
                        if (row["DUTY"] == null || string.IsNullOrEmpty(row["DUTY"].ToString().Trim()))
                            sbSql.Append("Null, ");
                        else
                            sbSql.Append("'").Append(Util.GetSqlText(row["DUTY"])).Append("',");
                        sbSql.Append(Util.GetSqlNumber(operatorId)).Append(",");
                        sbSql.Append(opdate);
                        sbSql.Append(")");
                    }
                    else
                    {
                        //是更新operatorSN不为NULL
                        sbSql.Append("UPDATE `S_USER` SET ");
                        sbSql.Append("`USERID` = '").Append(Util.GetSqlText(row["USERID"])).Append("',");
                        sbSql.Append("`PASSWORD` = '").Append(Util.GetSqlText(row["PASSWORD"])).Append("',");
                        sbSql.Append("`STATUS` = ").Append(Util.GetSqlNumber(row["STATUS"])).Append(",");
                        sbSql.Append("`CORPSN` = ").Append(Util.GetSqlNumber(row["CORPSN"])).Append(",");
                        sbSql.Append("`NAME` = '").Append(Util.GetSqlText(row["NAME"])).Append("',");
                        if (row["DUTY"] == null || string.IsNullOrEmpty(row["DUTY"].ToString().Trim()))
                            sbSql.Append("DUTY = Null,");
                        else
                            sbSql.Append("DUTY = '").Append(Util.GetSqlText(row["DUTY"])).Append("',");
                        sbSql.Append("`OPERATOR` = ").Append(Util.GetSqlNumber(operatorId)).Append(",");
                        sbSql.Append("`OPDATE` = ").Append(opdate).Append(" ");
                        // The update touches only the row whose OPERATORSN matches the incoming
                        // row.
                        sbSql.Append("WHERE `OPERATORSN` = ").Append(Util.GetSqlNumber(row["OPERATORSN"]));
                    }
                }
                // Runs as plain text with no parameters, because all values are already inside the
                // SQL string.
                OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, System.Data.CommandType.Text, sbSql.ToString(), null);
                return true;
            }
            catch (Exception error)
            {
                return false;
            }
        }
    }
}
