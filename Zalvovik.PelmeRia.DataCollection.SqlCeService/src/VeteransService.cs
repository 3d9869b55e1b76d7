/*
 * Handles veteran subsidy records in M_VETERANS_PAY_INFO, keyed by ID card number, and uses
 * M_PERSON_COMMON together with the department and unit tables to fill in names and units.
 * SaveInfo inserts records row by row in one transaction, deleting or checking existing records
 * first depending on each row's OPTYPE. QueryInfo reads a positional filter list and picks between
 * two union queries. DeleteInfo and UpdateExpStatus load the selected ID cards into a temporary
 * table through Util.CreatTempTableBySelectedList, act on matching records with EXISTS, then drop
 * that table before committing. Unlike LaborContractService, failures here are logged and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 复退军人补贴的保存
    /// </summary>
    public class VeteransService : MarshalByRefObject, IVeteransService
    {
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();
        /// <summary>
        /// The shared, decrypted connection string and the per-instance SQL CE Database wrapper
        /// follow the same pattern as in LaborContractService.
        /// </summary>
        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);

        public VeteransService()
        {
            string psnsn = Util.GetSerialNo("PSNSN");
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes so a value embedded between quotes stays one literal; a null
            // input returns null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取个人信息
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable PersonInfo(string sIDCard)
        {
            // Returns every person row with this exact ID card. The result is an empty table when
            // there is no match, or several rows if the ID card is stored more than once.
            StringBuilder strSqlText = new StringBuilder();
            strSqlText.Append(string.Format("SELECT * FROM M_PERSON_COMMON WHERE IDCARD = '{0}' ", EscapeSql(sIDCard)));
            DataTable dt = db.ExecuteDataTable(strSqlText.ToString());
            return dt;
        }

        /// <summary>
        /// 判断复退补贴信息是否已录入
        /// </summary>
        /// <param name="sIDCard"></param>
        /// <returns></returns>
        public bool IsExistVeteransInfo(string sIDCard)
        {
            StringBuilder strSqlText = new StringBuilder();
            // Any row for the ID card counts as entered.
            strSqlText.Append(string.Format("SELECT * FROM M_VETERANS_PAY_INFO WHERE IDCARD = '{0}' ", EscapeSql(sIDCard)));
            DataTable dt = db.ExecuteDataTable(strSqlText.ToString());
            // A null table is treated like an empty one, so both mean the record has not been
            // entered.
            if (dt == null || dt.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 保存复退军人补贴信息
        /// </summary>
        /// <param name="dtInfo">复退军人补贴信息表</param>
        /// <param name="sReturnEsg">返回的提示信息</param>
        /// <returns></returns>
        public bool SaveInfo(System.Data.DataTable dtInfo, out string sReturnEsg)
        {
            // Rows are processed in table order inside one transaction. A duplicate found under
            // OPTYPE "1" stops the whole save with false and a message, while a database error is
            // logged and rethrown, so callers must handle both outcomes.
            sReturnEsg = "";
            bool blRreturn = true;
            string sSysDate = Util.GetSysDate();
            using (DbConnection connection = db.CreateConnection())
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (DbTransaction tran = db.BeginTransaction(connection))
                {
                    try
                    {
                        StringBuilder strSqlText = new StringBuilder();
                        // Each row needs the IDCARD, OPTYPE, NAME, PAYWAGES, SPAYSTARTTIME,
                        // SPAYENDTIME, EXP_STATUS, CORPSN and OPERATOR columns. A missing column
                        // throws and rolls back everything.
                        foreach (DataRow dr in dtInfo.Rows)
                        {
                            string sIdCard = dr["IDCARD"].ToString();
                            // OPTYPE "0" means replace: existing records for the ID card are
                            // removed and the insert below writes the new one.
                            if (dr["OPTYPE"].ToString().Equals("0"))//删除原来的信息
                            {
                                db.ExecuteNonQuery(tran, CommandType.Text,
                                    string.Format("DELETE FROM M_VETERANS_PAY_INFO WHERE IDCARD ='{0}'", EscapeSql(sIdCard)));
                            }
                            else if (dr["OPTYPE"].ToString().Equals("1"))
                            {
                                // The existence test reads the row count returned by a
                                // COUNT query inside the transaction.
                                DbCommand dbCommandCount = db.CreateCommand(CommandType.Text,
                                    string.Format("SELECT COUNT(*) FROM M_VETERANS_PAY_INFO WHERE IDCARD ='{0}'", EscapeSql(sIdCard)));
                                dbCommandCount.Connection = connection;
                                dbCommandCount.Transaction = tran;
                                int iCount = Convert.ToInt32(dbCommandCount.ExecuteScalar());
                                // Because the count runs inside the same transaction, it also sees
                                // rows inserted earlier in this call. If the same ID card appears
                                // twice with OPTYPE "1", the second occurrence triggers this
                                // branch.
                                if (iCount > 0)
                                {
                                    blRreturn = false;
                                    sReturnEsg = "已经采集了公民身份号码为" + sIdCard + "的人员的补缴信息！";
                                    // The rollback also undoes the deletes and inserts of earlier
                                    // rows, so nothing from this call is kept. OPTYPE values other
                                    // than "0" and "1" skip both branches and insert with no
                                    // check.
                                    tran.Rollback();
                                    return blRreturn;
                                }
                            }
                            // The insert text is appended to the builder each time through the
                            // loop, which is why the builder is cleared at the end of each row.
                            strSqlText.Append(@"INSERT INTO M_VETERANS_PAY_INFO (IDCARD,NAME,PAYWAGES,SPAYSTARTTIME,SPAYENDTIME,EXP_STATUS,CORPSN,OPERATOR,OPDATE)
                                    VALUES (@IDCARD,@NAME,@PAYWAGES,@SPAYSTARTTIME,@SPAYENDTIME,@EXP_STATUS,@CORPSN,@OPERATOR,@OPDATE)");

                            DbCommand dbCommandInsert = db.CreateCommand(CommandType.Text, strSqlText.ToString());
                            dbCommandInsert.Connection = connection;
                            dbCommandInsert.Transaction = tran;
                            db.AddParameter(dbCommandInsert, "IDCARD");
                            db.AddParameter(dbCommandInsert, "NAME");
                            db.AddParameter(dbCommandInsert, "PAYWAGES");
                            db.AddParameter(dbCommandInsert, "SPAYSTARTTIME");
                            db.AddParameter(dbCommandInsert, "SPAYENDTIME");
                            db.AddParameter(dbCommandInsert, "EXP_STATUS");
                            db.AddParameter(dbCommandInsert, "CORPSN");
                            db.AddParameter(dbCommandInsert, "OPERATOR");
                            db.AddParameter(dbCommandInsert, "OPDATE");
                            // Every value except OPDATE is passed as the text of the column, so a
                            // DBNull cell becomes an empty string.
                            db.SetParameterValue(dbCommandInsert, "IDCARD", sIdCard);
                            db.SetParameterValue(dbCommandInsert, "NAME", dr["NAME"].ToString());
                            db.SetParameterValue(dbCommandInsert, "PAYWAGES", dr["PAYWAGES"].ToString());
                            db.SetParameterValue(dbCommandInsert, "SPAYSTARTTIME", dr["SPAYSTARTTIME"].ToString());
                            db.SetParameterValue(dbCommandInsert, "SPAYENDTIME", dr["SPAYENDTIME"].ToString());
                            db.SetParameterValue(dbCommandInsert, "EXP_STATUS", dr["EXP_STATUS"].ToString());
                            db.SetParameterValue(dbCommandInsert, "CORPSN", dr["CORPSN"].ToString());
                            db.SetParameterValue(dbCommandInsert, "OPERATOR", dr["OPERATOR"].ToString());
                            db.SetParameterValue(dbCommandInsert, "OPDATE", sSysDate);
                            dbCommandInsert.ExecuteNonQuery();
                            // Clearing the builder stops the next row's command from containing
                            // this row's INSERT text followed by its own.
                            strSqlText.Remove(0, strSqlText.Length);
                        }
                        // The commit runs only after every row has been inserted.
                        tran.Commit();
                        blRreturn = true;
                    }
                    catch (Exception e)
                    {
                        // The catch rolls back, logs the exception, and rethrows it, so this
                        // method never returns false for a database error.
                        tran.Rollback();
                        ExceptionManager.OutPutLog(e);
                        throw e;
                    }
                }
            }
            return blRreturn;
        }

        /// <summary>
        /// 复退军人补贴信息查询
        /// </summary>
        /// <param name="QueryList">查询信息</param>
        /// <returns></returns>
        public System.Data.DataTable QueryInfo(List<string> QueryList)
        {
            DataTable dt = new DataTable();
            StringBuilder strSqlText = new StringBuilder();
            // QueryList is read by position: [0] unit, [1] ID card, [2] export status code, [3]
            // start date, [4] end date. The list needs all five entries unless [2] is "9", and
            // each entry must be non-null because ToString is called on it.
            if (QueryList[2].ToString() == "9")
            {
                // Status "9" returns only distinct ID card and name pairs from both tables,
                // filtered by ID card alone. UNION removes a pair that appears in both tables.
                strSqlText.Append(@"select * from (
                                    SELECT idcard,name FROM M_VETERANS_PAY_INFO
                                    UNION
                                    SELECT idcard,name FROM M_PERSON_COMMON) T  where 1=1 ");
                if (!string.IsNullOrEmpty(QueryList[1].ToString()))
                {
                    strSqlText.Append(string.Format(" AND IDCARD='{0}'", EscapeSql(QueryList[1].ToString())));
                }
                dt = db.ExecuteDataTable(strSqlText.ToString());
                return dt;
            }

            // The first branch covers subsidy records whose ID card has no person row, with the
            // unit taken from the record itself. The second covers records whose person exists,
            // with name and unit looked up through the department. The third covers persons
            // without any record, giving an empty status and null pay fields. Status codes '0' and
            // '1' become the labels 未报盘 and 已报盘.
            strSqlText.Append(@"SELECT  * FROM 
                                (
                                SELECT  A.IDCARD,A.NAME,A.CORPSN,A.PAYWAGES,A.SPAYSTARTTIME,A.SPAYENDTIME,(CASE  A.EXP_STATUS WHEN  '0' THEN '未报盘'  WHEN  '1' THEN '已报盘' ELSE '' END) AS EXP_STATUS,
                                A.EXP_DATE,A.OPERATOR,A.OPDATE,B.NAME AS CORPNAME,B.SSN,B.ORGCODE
                                FROM M_VETERANS_PAY_INFO A 
                                INNER JOIN M_CORPORATION_COMMON  B ON A.CORPSN=B.CORPSN 
                                WHERE A.IDCARD NOT IN (SELECT IDCARD FROM M_PERSON_COMMON) 
                                UNION 
                                SELECT 	A.IDCARD,B.NAME,D.CORPSN,A.PAYWAGES,A.SPAYSTARTTIME,A.SPAYENDTIME,(CASE  A.EXP_STATUS WHEN  '0' THEN '未报盘'  WHEN  '1' THEN '已报盘' ELSE '' END) AS EXP_STATUS,
                                A.EXP_DATE,A.OPERATOR,A.OPDATE,D.NAME AS CORPNAME,D.SSN,D.ORGCODE
                                FROM M_VETERANS_PAY_INFO A 
                                LEFT JOIN M_PERSON_COMMON B ON  A.IDCARD=B.IDCARD
                                LEFT JOIN M_DEPARTMENT C ON B.DEPT_ID=C.ID
                                LEFT JOIN M_CORPORATION_COMMON  D ON D.CORPSN=C.CORP_BELONG
                                WHERE A.IDCARD  IN (SELECT IDCARD FROM M_PERSON_COMMON) 
                                UNION 
                                SELECT A.IDCARD,A.NAME,C.CORPSN,D.PAYWAGES,D.SPAYSTARTTIME ,D.SPAYENDTIME ,'' AS EXP_STATUS,
                                D.EXP_DATE,D.OPERATOR,D.OPDATE,C.NAME AS CORPNAME,C.SSN,C.ORGCODE
                                FROM M_PERSON_COMMON  A
                                LEFT JOIN M_DEPARTMENT B ON A.DEPT_ID=B.ID
                                LEFT JOIN M_CORPORATION_COMMON  C ON C.CORPSN=B.CORP_BELONG
                                LEFT JOIN M_VETERANS_PAY_INFO D ON A.IDCARD=D.IDCARD
                                WHERE A.IDCARD NOT IN (SELECT  IDCARD FROM M_VETERANS_PAY_INFO))  T  where 1=1 ");

            // These filters apply to the outer alias T, so they match the unit and ID card
            // produced by whichever union branch a row came from.
            if (!string.IsNullOrEmpty(QueryList[0].ToString()))
            {
                strSqlText.Append(string.Format(" AND CORPSN='{0}'", EscapeSql(QueryList[0].ToString())));
            }
            if (!string.IsNullOrEmpty(QueryList[1].ToString()))
            {
                strSqlText.Append(string.Format(" AND IDCARD='{0}'", EscapeSql(QueryList[1].ToString())));
            }
            if (!string.IsNullOrEmpty(QueryList[2].ToString()))
            {
                // The status filter compares against the translated label rather than the stored
                // code. Codes other than "0" and "1" add no status filter, and the label '' from
                // the third branch can never match either one.
                if (QueryList[2].ToString() == "0")
                {
                    strSqlText.Append(string.Format(" AND EXP_STATUS IN ({0}) ", "'未报盘'"));
                }
                else if (QueryList[2].ToString() == "1")
                {
                    strSqlText.Append(string.Format(" AND EXP_STATUS IN ({0}) ", "'已报盘'"));
                }
            }
            if (!string.IsNullOrEmpty(QueryList[3].ToString()))
            {
                // Dashes are removed, so yyyy-MM-dd input becomes yyyyMMdd before the string
                // comparison. Persons with no record have a null SPAYSTARTTIME and are dropped by
                // either date filter.
                strSqlText.Append(string.Format(" AND SPAYSTARTTIME>='{0}'", EscapeSql(QueryList[3].ToString().Replace("-", ""))));
            }
            if (!string.IsNullOrEmpty(QueryList[4].ToString()))
            {
                strSqlText.Append(string.Format(" AND SPAYENDTIME<='{0}'", EscapeSql(QueryList[4].ToString().Replace("-", ""))));
            }
            dt = db.ExecuteDataTable(strSqlText.ToString());
            return dt;
        }

        /// <summary>
        /// 删除（批量）
        /// </summary>
        /// <param name="IDCardList"></param>
        public void DeleteInfo(List<string> IDCardList, out string errorMessage)
        {
            // Deletes, in one transaction, every subsidy record whose ID card is in the list. On
            // failure the exception is logged and rethrown, and errorMessage stays empty.
            errorMessage = "";
            // This fixed table and column name must match the names used in the DELETE text built
            // below and in the DROP statement.
            string strTempSelectedTableName = "tempSelectedTable";
            string strTempIDColumn = "tempID";
            StringBuilder strSqlText = new StringBuilder();
            strSqlText.Append(string.Format(@"DELETE FROM M_VETERANS_PAY_INFO 
                WHERE EXISTS(SELECT * FROM  {0} WHERE {0}.{1}=M_VETERANS_PAY_INFO.IDCARD)",
                strTempSelectedTableName, strTempIDColumn));
            using (DbConnection connection = db.CreateConnection())
            {
                connection.Open();
                using (DbTransaction tran = db.BeginTransaction(connection))
                {
                    try
                    {
                        // The temporary table has to be filled before the DELETE runs, because the
                        // EXISTS clause reads it. It is passed the same transaction so both steps
                        // share it.
                        Util.CreatTempTableBySelectedList(IDCardList, strTempIDColumn, strTempSelectedTableName, tran);
                        db.ExecuteNonQuery(tran, CommandType.Text, strSqlText.ToString());
                        // The table is dropped before the commit, so a successful call leaves no
                        // temporary table behind.
                        db.ExecuteNonQuery(tran, CommandType.Text,
                        string.Format(@"DROP TABLE {0};", strTempSelectedTableName));
                        tran.Commit();
                        connection.Close();
                    }
                    catch (Exception e)
                    {
                        tran.Rollback();
                        connection.Close();
                        ExceptionManager.OutPutLog(e);
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// 报盘
        /// </summary>
        /// <param name="IdCardList"></param> 
        public bool UpdateExpStatus(IList<string> IdCardList)
        {
            // Marks the listed records as exported (EXP_STATUS 1) and stamps EXP_DATE. The method
            // either returns true or throws after rolling back and logging.
            bool bUpdateFlag = false;
            // Only the first eight characters of the system date string are stored in EXP_DATE.
            string sysDate = Util.GetSysDate().Substring(0, 8);
            string strTempSelectedTableName = "tempSelectedTable";
            string strTempIDColumn = "tempID";
            // The date is placed into the UPDATE text directly, without quotes around it.
            string sUpdateSqlText = string.Format(@"UPDATE M_VETERANS_PAY_INFO 
                SET EXP_STATUS = 1,EXP_DATE ={0}
                WHERE EXISTS(SELECT * FROM  {1} WHERE {1}.{2}=M_VETERANS_PAY_INFO.IDCARD)",
                sysDate, strTempSelectedTableName, strTempIDColumn);
            using (DbConnection connection = db.CreateConnection())
            {
                connection.Open();
                using (DbTransaction tran = db.BeginTransaction(connection))
                {
                    try
                    {
                        // The same temporary-table sequence as in DeleteInfo is used here: fill
                        // the table, update matching records, drop the table, then commit.
                        Util.CreatTempTableBySelectedList(IdCardList, strTempIDColumn, strTempSelectedTableName, tran);
                        db.ExecuteNonQuery(tran, CommandType.Text, sUpdateSqlText);
                        db.ExecuteNonQuery(tran, CommandType.Text,
                                 string.Format(@"DROP TABLE {0};", strTempSelectedTableName));
                        tran.Commit();
                        connection.Close();
                        // The flag is set only after the commit succeeds.
                        bUpdateFlag = true;
                    }
                    catch (Exception e)
                    {
                        tran.Rollback();
                        connection.Close();
                        ExceptionManager.OutPutLog(e);
                        throw e;
                    }
                }
            }
            return bUpdateFlag;
        }
    }
}
