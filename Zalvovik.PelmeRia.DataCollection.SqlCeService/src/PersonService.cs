/*
 * Reads and writes person records in a SQL Server Compact database: rural-to-urban transfer
 * entries, accounting-reason changes, appointed hospitals, new, imported and updated persons,
 * photos, deletions and out-of-area hospital declarations. Every method goes through the one
 * Database instance built from the decrypted connection string. Each write opens its own
 * connection and transaction, commits when all statements succeed and rolls back on failure.
 * Values pasted into SQL text pass through SqlNumber or EscapeSqlText, while newer methods use
 * parameters. Change-logging methods take a DataSet whose table names pick the rows to write, and
 * they link a change record to its detail rows through one serial number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text;
using System.Data.Common;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// Because the class derives from MarshalByRefObject, a caller in another application domain
    /// gets a proxy to the instance rather than a copy. Every call therefore runs where the
    /// instance was created and uses that instance's database object.
    /// </summary>
    public class PersonService : MarshalByRefObject, IService.IPersonService
    {
        #region "字段"

        #region "连接 SQLCe  数据库"

        /// <summary>
        /// The decrypted string is read once, when the type is first used, and every instance then
        /// shares it. The field is public and can be reassigned, but an instance created earlier
        /// keeps the database object it built from the value that was current when it was
        /// constructed.
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();
        /// <summary>
        /// Each instance builds its own database object for the SQL Compact provider, so instances
        /// never share connection objects. Every method below opens its connection from here.
        /// </summary>
        Database db = DatabaseFactory.CreateDatabase(DBUtility.DatabaseType.MsSqlCe, ConnectionString);


        #endregion

        #endregion

        /// <summary>
        /// 将字符串中的单引号转义，用于拼接SQL字符串常量
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubling each quote keeps a value inside its quoted SQL literal, so O'Brien becomes
            // O''Brien. A null stays null, and a format string then inserts it as nothing, giving
            // '' in the SQL.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将字段值转为字符串并转义其中的单引号，用于拼接SQL字符串常量
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            // Convert.ToString turns DBNull.Value into an empty string, so a DBNull field becomes
            // the empty literal '' and not SQL NULL.
            return EscapeSqlText(Convert.ToString(value));
        }

        /// <summary>
        /// 将数值型的值规范为SQL数值常量，不是数值时抛出FormatException
        /// </summary>
        private static string SqlNumber(object value)
        {
            // The round trip through decimal rejects anything that is not a number, so only
            // digits, a sign, a decimal point and an exponent can reach the SQL text. For example
            // "007" becomes "7", " -12 " becomes "-12" and "1e3" becomes "1000". Null or DBNull
            // becomes "" and, like "12a" or "1,000", throws FormatException.
            return decimal.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 农转非注销:更改人员农转非状态
        /// </summary>
        /// <param name="IdCardList"></param>
        /// <returns></returns>
        public bool UpdateTransExpStatus(IList<string> IdCardList)
        {
            bool bIsSuccess = false;
            // Only the first eight characters of the system date string are kept. They go into the
            // UPDATE unquoted, so they must be digits for the statement to parse.
            string exportDate = SysUtil.Util.GetSysDate().Substring(0, 8);
            DataTable dtTempTable = new DataTable();
            // The temp-table helper, the UPDATE and the DROP all use these two names, so a change
            // to one must be made in all three places. DeleteTransInfo uses the same names, which
            // means two such calls must not share a transaction.
            string tableName = "tempSelectedTable", columnName = "tempID";

            // The EXISTS join against the temporary table stands in for an IN list. Because of it,
            // the ID card numbers never enter the SQL text and the statement stays the same length
            // however many cards are selected.
            string sql = string.Format(@"UPDATE M_PSNTRANSTYPEINFO 
                SET EXP_STATUS = 1,EXP_DATE ={0}
                WHERE EXISTS(SELECT * FROM  {1} WHERE {1}.{2}=M_PSNTRANSTYPEINFO.IDCARD)",
                exportDate, tableName, columnName);
            //更改状态为已报盘

            using (DbConnection conn = db.CreateConnection())
            {
                // The connection is opened here so that the temp-table creation, the update and
                // the drop all run on it under one transaction.
                conn.Open();
                // Everything in the try block, including the temporary table, belongs to this
                // transaction, so the catch can undo every step together.
                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {

                        //创建临时列表
                        Util.CreatTempTableBySelectedList(IdCardList, columnName, tableName, trans);

                        //更改状态为已报盘
                        db.ExecuteNonQuery(trans, CommandType.Text, sql);
                        //删除临时表
                        db.ExecuteNonQuery(trans, CommandType.Text, string.Format("DROP TABLE {0};",
                            tableName));
                        // The commit comes only after the temporary table is dropped. A failure in
                        // any of the three steps skips it and lands in the rollback.
                        trans.Commit();
                        conn.Close();
                        bIsSuccess = true;

                    }
                    catch (Exception ex)
                    {
                        // After rollback and logging, the exception is thrown again. A caller
                        // therefore sees either true or an exception; false is never returned.
                        trans.Rollback();
                        conn.Close();
                        ExceptionManager.OutPutLog(ex);
                        throw ex;

                    }
                }
            }
            // This is reached only on the success path, so the value here is always true.
            return bIsSuccess;
        }



        /// <summary>
        /// 获取农转非人员基本信息
        /// </summary>
        /// <param name="IdCardList">身份证List</param>
        /// <returns></returns>
        public DataTable GetPersonAllInfoByIDCard(IList<string> IdCardList)
        {
            // Each ID card is escaped and quoted one by one. For example ["a", "b'c"] becomes 'a'
            // and 'b''c'.
            string[] star = new string[IdCardList.Count];
            for (int i = 0; i < star.Length; i++)
            {
                star[i] = "'" + EscapeSqlText(IdCardList[i]) + "'";
            }
            // The quoted values are joined with commas into the body of the IN list below, so the
            // example gives 'a','b''c'.
            string idCards = string.Join(",", star);
            DataTable dtInfo = new DataTable();


            try
            {
                StringBuilder queryString = new StringBuilder();

                // The LEFT JOINs keep every matched person even when no medical or SIXIAN row
                // exists; those columns then come back as DBNull. Because all three tables are
                // selected with *, the result holds one PSNSN column from each table.
                queryString.Append(string.Format(@"SELECT M_PERSON_COMMON.*,M_PERSON_MEDICAL.*,M_PERSON_SIXIAN.*
                    FROM M_PERSON_COMMON LEFT JOIN M_PERSON_MEDICAL ON M_PERSON_COMMON.PSNSN = M_PERSON_MEDICAL.PSNSN
                    LEFT JOIN M_PERSON_SIXIAN ON M_PERSON_COMMON.PSNSN = M_PERSON_SIXIAN.PSNSN 
                    WHERE M_PERSON_COMMON.IDCARD IN ({0});", idCards));

                // The query runs outside any transaction on the shared database object.
                dtInfo = db.ExecuteDataTable(queryString.ToString());
            }
            catch (Exception e)
            {
                // Setting the result to null has no effect on what the caller sees, because the
                // exception is thrown again straight after.
                dtInfo = null;
                throw e;
            }
            return dtInfo;
        }

        /// <summary>
        /// 查询农转非信息
        /// </summary>
        /// <param name="QueryList"></param>
        /// <returns></returns>
        public DataTable QueryTransInfo(List<String> QueryList)
        {
            DataTable dtQueryResult = new DataTable();
            StringBuilder querystr = new StringBuilder();
            StringBuilder querycondistr = new StringBuilder();

            // WHERE 1=1 lets every optional filter below start with " AND ", whichever of them are
            // present. The INNER JOINs drop transfer rows whose company has no common or medical
            // record. The LEFT JOINs keep rows that have no sex or transfer-type dictionary entry.
            // EXP_STATUS '0' is shown as 未报盘 and any other value as 已报盘.
            querystr.Append(
@"SELECT M_PSNTRANSTYPEINFO.IDCARD,M_PSNTRANSTYPEINFO.NAME AS PSNNAME,M_PSNTRANSTYPEINFO.SEX,
D_SEX.NAME AS SEXNAME,M_PSNTRANSTYPEINFO.TRANSTYPE,M_PSNTRANSTYPEINFO.CONFDATE AS PSNCONFDATE,M_PSNTRANSTYPEINFO.STARTMONTH,M_PSNTRANSTYPEINFO.ENDMONTH,
M_CORPORATION_COMMON.NAME AS CORPNAME,M_CORPORATION_COMMON.SSN,M_CORPORATION_COMMON.ORGCODE,
M_CORPORATION_MEDICAL.TRANSTYPE AS CORPTRANSTYPE,M_CORPORATION_MEDICAL.CONFDATE AS CORPCONFDATE,
D_TRANSPEASANTS1.NAME AS PSNTRANSTYPE_NAME,D_TRANSPEASANTS2.NAME AS CORPTRANSTYPE_NAME,
(CASE WHEN M_PSNTRANSTYPEINFO.EXP_STATUS = '0' THEN '未报盘' ELSE '已报盘' END) AS EXP_STATUS
FROM M_PSNTRANSTYPEINFO INNER JOIN M_CORPORATION_COMMON ON M_PSNTRANSTYPEINFO.CORPSN = M_CORPORATION_COMMON.CORPSN
INNER JOIN M_CORPORATION_MEDICAL ON M_CORPORATION_COMMON.CORPSN = M_CORPORATION_MEDICAL.CORPSN
LEFT JOIN D_SEX ON M_PSNTRANSTYPEINFO.SEX = D_SEX.CODE 
LEFT JOIN D_TRANSPEASANTS AS D_TRANSPEASANTS1 ON D_TRANSPEASANTS1.CODE =M_PSNTRANSTYPEINFO.TRANSTYPE
LEFT JOIN D_TRANSPEASANTS AS D_TRANSPEASANTS2 ON D_TRANSPEASANTS2.CODE =M_CORPORATION_MEDICAL.TRANSTYPE
WHERE 1=1  ");

            // QueryList is positional and must hold at least seven entries. They are: 0 company
            // number, 1 ID card, 2 confirmation date, 3 and 4 the operation date range, 5 the
            // earliest start month and 6 the latest end month. An empty entry skips its filter,
            // but a null entry throws when ToString is called on it.
            if (!String.IsNullOrEmpty(QueryList[0].ToString()))
            {
                // The company number must be numeric; anything else makes SqlNumber throw
                // FormatException before the query runs.
                querystr.Append(string.Format(" AND M_CORPORATION_COMMON.CORPSN={0}", SqlNumber(QueryList[0].ToString())));
            };
            if (!String.IsNullOrEmpty(QueryList[1].ToString()))
            {
                // The ID card must match exactly and is compared as a quoted string.
                querystr.Append(string.Format(" AND M_PSNTRANSTYPEINFO.IDCARD='{0}'", EscapeSqlText(QueryList[1].ToString())));
            };
            if (!String.IsNullOrEmpty(QueryList[2].ToString()))
            {
                // Dashes are removed first, so a date typed as YYYY-MM-DD is compared as the
                // number YYYYMMDD.
                querystr.Append(string.Format(" AND M_PSNTRANSTYPEINFO.CONFDATE={0}", SqlNumber(QueryList[2].ToString().Replace("-", ""))));
            };
            if (!String.IsNullOrEmpty(QueryList[3].ToString()))
            {
                // Six zeros turn the day into the smallest 14-digit timestamp of that day. For
                // example YYYY-MM-DD becomes YYYYMMDD000000, so every operation from the start of
                // that day onward matches.
                querystr.Append(string.Format(" AND M_PSNTRANSTYPEINFO.OPDATE>={0}", SqlNumber(QueryList[3].ToString().Replace("-", "") + "000000")));
            };
            if (!String.IsNullOrEmpty(QueryList[4].ToString()))
            {
                // Six nines make the upper bound YYYYMMDD999999, which lies above every real
                // time-of-day suffix. An operation at any time on the end day is therefore still
                // included.
                querystr.Append(string.Format(" AND M_PSNTRANSTYPEINFO.OPDATE<={0}", SqlNumber(QueryList[4].ToString().Replace("-", "") + "999999")));
            };
            if (!String.IsNullOrEmpty(QueryList[5].ToString()))
            {
                // Removing the dashes turns a value such as YYYY-MM into YYYYMM, which is compared
                // numerically against the stored start month.
                querystr.Append(string.Format(" AND M_PSNTRANSTYPEINFO.STARTMONTH>={0}", SqlNumber(QueryList[5].ToString().Replace("-", ""))));
            };
            if (!String.IsNullOrEmpty(QueryList[6].ToString()))
            {
                // The end-month bound is normalised the same way as the start month and compared
                // with <=, so the end month itself is included.
                querystr.Append(string.Format(" AND M_PSNTRANSTYPEINFO.ENDMONTH<={0}", SqlNumber(QueryList[6].ToString().Replace("-", ""))));
            };

            // The result is whatever the provider returns for the assembled text. No transaction
            // or connection is managed here.
            dtQueryResult = db.ExecuteDataTable(querystr.ToString());
            return dtQueryResult;
        }

        /// <summary>
        /// 保存农转非信息
        /// </summary>
        /// <param name="dtTransInfo"></param>
        /// <returns></returns>
        public bool SaveTransInfo(DataTable dtTransInfo, out string sReturnEsg)
        {
            // The message stays empty unless a duplicate ID card stops the save.
            sReturnEsg = "";
            bool bResult = true;
            // One timestamp is taken before the loop, so every inserted row gets the same OPDATE.
            string opDate = Util.GetSysDate();
            using (DbConnection connection = db.CreateConnection())
            {
                // A newly created connection is normally closed, so this check simply opens it
                // before the transaction starts.
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (DbTransaction trans = db.BeginTransaction(connection))
                {
                    try
                    {

                        // One buffer is reused for every row and cleared at the end of each
                        // iteration, so the INSERT text never piles up across rows.
                        StringBuilder insSql = new StringBuilder();


                        // Rows are handled in table order inside one transaction. If any row fails
                        // or is a duplicate, the rows written before it are undone as well.
                        foreach (DataRow dr in dtTransInfo.Rows)
                        {

                            string sPsnIDCard = dr["IDCARD"].ToString();
                            // OPTYPE "0" is a replace: the existing row for the card is deleted
                            // and then inserted again below with the new values.
                            if (dr["OPTYPE"].ToString().Equals("0"))
                            {
                                db.ExecuteNonQuery(trans, CommandType.Text,
                                    string.Format(@"DELETE FROM M_PSNTRANSTYPEINFO WHERE IDCARD ='{0}'"
                                    , EscapeSqlText(sPsnIDCard)));

                            }
                            else if (dr["OPTYPE"].ToString().Equals("1"))
                            {
                                // ExecuteScalar returns the first column of the first row, so a
                                // null result is taken to mean that no row exists for the card.
                                if (db.ExecuteScalar(trans, CommandType.Text,
                                    string.Format(@"SELECT * FROM M_PSNTRANSTYPEINFO WHERE IDCARD ='{0}'"
                                    , EscapeSqlText(sPsnIDCard))) != null)
                                {
                                    // The first duplicate ends the whole save. Rows already
                                    // handled in this call are rolled back, and the message names
                                    // the card that clashed.
                                    bResult = false;
                                    sReturnEsg = "已经采集了公民身份号码为" + sPsnIDCard + "的人员的农转非信息！";
                                    trans.Rollback();

                                    return bResult;

                                }

                            }



                            // The INSERT uses parameters, so the row values never become part of
                            // the SQL text, unlike the DELETE and SELECT above.
                            insSql.Append(
@"INSERT INTO M_PSNTRANSTYPEINFO (IDCARD,NAME,SEX,TRANSTYPE,STARTMONTH,ENDMONTH,CORPSN,OPERATOR,OPDATE)
                                    VALUES (@IDCARD,@NAME,@SEX,@TRANSTYPE,@STARTMONTH,@ENDMONTH,@CORPSN,@OPERATOR,@OPDATE)");
                            // A new command is created for each row and bound to the open
                            // connection and transaction, so its insert is part of the same unit
                            // of work.
                            DbCommand cmdInsTransInfo = db.CreateCommand(CommandType.Text, insSql.ToString());
                            cmdInsTransInfo.Connection = connection;
                            cmdInsTransInfo.Transaction = trans;
                            // Parameters are declared by name first and then given values; the
                            // names must match the @ placeholders in the text.
                            db.AddParameter(cmdInsTransInfo, "IDCARD");
                            db.AddParameter(cmdInsTransInfo, "NAME");
                            db.AddParameter(cmdInsTransInfo, "SEX");
                            db.AddParameter(cmdInsTransInfo, "TRANSTYPE");
                            db.AddParameter(cmdInsTransInfo, "STARTMONTH");
                            db.AddParameter(cmdInsTransInfo, "ENDMONTH");
                            db.AddParameter(cmdInsTransInfo, "CORPSN");
                            db.AddParameter(cmdInsTransInfo, "OPERATOR");
                            db.AddParameter(cmdInsTransInfo, "OPDATE");
                            // IDCARD comes from the value read at the top of the loop, which the
                            // delete and duplicate check also used, so all three statements refer
                            // to the same card.
                            db.SetParameterValue(cmdInsTransInfo, "IDCARD", sPsnIDCard);
                            db.SetParameterValue(cmdInsTransInfo, "NAME", dr["NAME"].ToString());
                            db.SetParameterValue(cmdInsTransInfo, "SEX", dr["SEX"].ToString());
                            db.SetParameterValue(cmdInsTransInfo, "TRANSTYPE", dr["TRANSTYPE"].ToString());
                            db.SetParameterValue(cmdInsTransInfo, "STARTMONTH", dr["STARTMONTH"].ToString());
                            db.SetParameterValue(cmdInsTransInfo, "ENDMONTH", dr["ENDMONTH"].ToString());
                            db.SetParameterValue(cmdInsTransInfo, "CORPSN", dr["CORPSN"].ToString());
                            db.SetParameterValue(cmdInsTransInfo, "OPERATOR", dr["OPERATOR"].ToString());
                            // OPDATE is the shared timestamp taken before the loop, not a value
                            // from the row.
                            db.SetParameterValue(cmdInsTransInfo, "OPDATE", opDate);
                            cmdInsTransInfo.ExecuteNonQuery();
                            // Clearing the buffer leaves it empty for the next row's INSERT text.
                            insSql.Remove(0, insSql.Length);



                        }

                        // The commit is reached only when every row has been inserted, so the save
                        // is all or nothing.
                        trans.Commit();
                        bResult = true;

                    }
                    catch (Exception e)
                    {

                        // The rollback undoes all rows of this call before the exception is logged
                        // and thrown again to the caller.
                        trans.Rollback();
                        ExceptionManager.OutPutLog(e);
                        throw e;

                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// 删除农转非信息
        /// </summary>
        /// <param name="IDCardList">被选中的人员身份证列表</param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public void DeleteTransInfo(List<String> IDCardList, out string errorMessage)
        {
            // The message stays empty; failures come back as exceptions, not through this
            // parameter.
            errorMessage = "";
            // These names must match those used by the temp-table helper, the DELETE and the DROP,
            // and they are the same names UpdateTransExpStatus uses.
            string tableName = "tempSelectedTable", columnName = "tempID";

            StringBuilder deleteTransInfoSql = new StringBuilder();
            // As in UpdateTransExpStatus, the EXISTS join against the temporary table removes
            // every selected card in one statement without building an IN list.
            deleteTransInfoSql.Append(string.Format(@"DELETE FROM M_PSNTRANSTYPEINFO 
                WHERE EXISTS(SELECT * FROM  {0} WHERE {0}.{1}=M_PSNTRANSTYPEINFO.IDCARD)",
                tableName, columnName));

            using (DbConnection conn = db.CreateConnection())
            {
                // All three steps run on this one connection under one transaction.
                conn.Open();
                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {

                        //创建临时列表
                        Util.CreatTempTableBySelectedList(IDCardList, columnName, tableName, trans);


                        //删除农转非信息表符合条件的人员信息
                        db.ExecuteNonQuery(trans, CommandType.Text, deleteTransInfoSql.ToString());

                        //删除临时表
                        db.ExecuteNonQuery(trans, CommandType.Text, string.Format("DROP TABLE {0};",
                            tableName));

                        // The deletion becomes permanent only after the temporary table is
                        // dropped. A failure in any step leads to the rollback below.
                        trans.Commit();
                        conn.Close();

                    }
                    catch (Exception ex)
                    {
                        // After rolling back and logging, the exception is thrown again, so a
                        // failed deletion is never silent.
                        trans.Rollback();
                        conn.Close();
                        ExceptionManager.OutPutLog(ex);
                        throw ex;
                    }
                }
            }

        }

        /// <summary>
        /// 根据身份证确定采集中是否有该记录
        /// </summary>
        /// <param name="sIDCard"></param>
        /// <returns></returns>
        public bool IsExistTransInfo(string sIDCard)
        {
            bool bResult = false;
            StringBuilder strQuery = new StringBuilder();
            // The card is escaped and quoted, so an apostrophe in it is matched literally.
            strQuery.Append(string.Format("SELECT * FROM M_PSNTRANSTYPEINFO WHERE IDCARD = '{0}' ", EscapeSqlText(sIDCard)));

            DataTable dtInfo = db.ExecuteDataTable(strQuery.ToString());

            // A null result or zero rows both mean no record; any row at all means a record
            // exists.
            if (dtInfo == null || dtInfo.Rows.Count == 0)
            {
                bResult = false;
            }
            else
            {
                bResult = true;
            }
            return bResult;
        }

        #region  "个体缴费人员信息维护"

        /// <summary>
        /// 保存个体缴费记账原因变更信息
        /// </summary>
        /// <param name="dsPerson">被操作的数据集</param>
        /// <returns>操作是否成功</returns>
        /// <history>
        /// 2007-08-13 创建
        /// </history>
        public bool SavePsnOffiChgInfo(DataSet dsPerson, out string psnChgSn, out string errorMessage)
        {
            // Both out values start empty. psnChgSn is filled once a serial number has been drawn.
            errorMessage = "";
            psnChgSn = "";
            // A null or table-less DataSet is rejected before any connection is opened.
            if (dsPerson == null || dsPerson.Tables.Count == 0)
            {

                errorMessage = "没有数据！";
                return false;
            }
            DataRow drPsnChgMst = null;
            DataRowCollection drcPsnChgDetailCol = null;
            DataRow drPsnOffiRecord = null;
            string opDate = Util.GetSysDate();
            using (DbConnection connection = db.CreateConnection())
            {
                connection.Open();


                using (DbTransaction trans = db.BeginTransaction(connection))
                {
                    try
                    {
                        // Rows are picked by table name: the first row of PsnChgRecord, every row
                        // of PsnChgDetail, and the first row of a table whose upper-cased name is
                        // M_PERSON_OFFI. A table with any other name is ignored.
                        for (int i = 0; i < dsPerson.Tables.Count; i++)
                        {
                            string tableName = dsPerson.Tables[i].TableName;
                            if (tableName.Equals("PsnChgRecord"))
                            {
                                drPsnChgMst = dsPerson.Tables[i].Rows[0];
                            }
                            else if (tableName.Equals("PsnChgDetail"))
                            {
                                drcPsnChgDetailCol = dsPerson.Tables[i].Rows;
                            }
                            else if (tableName.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("M_PERSON_OFFI"))
                            {
                                drPsnOffiRecord = dsPerson.Tables[i].Rows[0];
                            }

                        }
                        // The M_PERSON_OFFI table must be present, because its first row is read
                        // here without a null check.
                        string psnSn = drPsnOffiRecord["PSNSN"].ToString();
                        // The person must still exist in M_PERSON_COMMON. If not, the method
                        // returns false with a message before writing anything.
                        if (db.ExecuteScalar(trans, CommandType.Text,
                               "SELECT PSNSN FROM M_PERSON_COMMON WHERE PSNSN=" + SqlNumber(psnSn)) == null)
                        {
                            errorMessage = "该人员已经不存在，可能已经删除!";
                            return false;
                        }
                        // The operator is read from the change record row before that row's null
                        // check below, so the PsnChgRecord table is required too.
                        string operatorId = drPsnChgMst["OPERATOR"].ToString();
                        StringBuilder insertSql = new StringBuilder();
                        // The serial number is drawn inside the transaction. It keys the change
                        // record and every detail row, and it is returned to the caller through
                        // psnChgSn.
                        psnChgSn = Util.GetSerialNo("PSN_CHG_SN", trans);


                        string psnSN = "";
                        if (drPsnChgMst != null)
                        {
                            // The person number for the change record comes from the change row,
                            // while the existence check used the M_PERSON_OFFI row; the two are
                            // expected to agree.
                            psnSN = drPsnChgMst["PSNSN"].ToString();
                            insertSql.Append("INSERT INTO M_PSNCHGRECORD (");
                            insertSql.Append("PSNCHGSN,");
                            insertSql.Append("PSNSN,");
                            insertSql.Append("CHGMONTH,");
                            insertSql.Append("CHGTYPE,");
                            insertSql.Append("CORPSN,");
                            insertSql.Append("DEPTID,");
                            insertSql.Append("NEWCORPSN,");
                            insertSql.Append("NEWDEPTID,");
                            insertSql.Append("OPERATOR,");
                            insertSql.Append("OPDATE");
                            insertSql.Append(") VALUES (");
                            // Numeric columns go in as normalised bare numbers. CHGTYPE is the
                            // only text column and is quoted and escaped. OPDATE is added
                            // unquoted, so the system date string must be all digits.
                            insertSql.Append(psnChgSn).Append(",");
                            insertSql.Append(SqlNumber(psnSN)).Append(",");
                            insertSql.Append(SqlNumber(drPsnChgMst["CHGMONTH"])).Append(",");
                            insertSql.Append("'").Append(EscapeSqlText(drPsnChgMst["CHGTYPE"])).Append("',");
                            insertSql.Append(SqlNumber(drPsnChgMst["CORPSN"])).Append(",");
                            insertSql.Append(SqlNumber(drPsnChgMst["DEPTID"])).Append(",");
                            insertSql.Append(SqlNumber(drPsnChgMst["NEWCORPSN"])).Append(",");
                            insertSql.Append(SqlNumber(drPsnChgMst["NEWDEPTID"])).Append(",");
                            insertSql.Append(SqlNumber(drPsnChgMst["OPERATOR"])).Append(",");
                            insertSql.Append(opDate).Append("");
                            insertSql.Append(")");
                            // The change record is inserted before the detail rows that refer to
                            // it through PSNCHGSN.
                            db.ExecuteNonQuery(trans, CommandType.Text, insertSql.ToString());
                            // Emptying the buffer lets the detail loop reuse it.
                            insertSql.Remove(0, insertSql.Length);
                        }
                        if (drcPsnChgDetailCol != null)
                        {
                            // The count is read once. Each detail row becomes its own INSERT that
                            // shares the change serial number.
                            int iPsnChgDetailCount = drcPsnChgDetailCol.Count;
                            for (int i = 0; i < iPsnChgDetailCount; i++)
                            {
                                DataRow drPerChgDetail = drcPsnChgDetailCol[i];
                                insertSql.Append("INSERT INTO M_PSNCHGDETAIL (");
                                insertSql.Append("PSNCHGSN,");
                                insertSql.Append("TABLENAME,");
                                insertSql.Append("FIELDNAME,");
                                insertSql.Append("OLDVALUE,");
                                insertSql.Append("OLDDISPLAYVALUE,");
                                insertSql.Append("NEWVALUE,");
                                insertSql.Append("NEWDISPLAYVALUE");
                                insertSql.Append(") VALUES (");
                                insertSql.Append(psnChgSn).Append(",");
                                insertSql.Append("'").Append(EscapeSqlText(drPerChgDetail["TABLENAME"])).Append("',");
                                insertSql.Append("'").Append(EscapeSqlText(drPerChgDetail["FIELDNAME"])).Append("',");
                                // A value that is null, empty or only spaces is stored as SQL
                                // Null, not ''. For example an OLDVALUE of "  " is written as
                                // Null.
                                if (drPerChgDetail["OLDVALUE"] == null || string.IsNullOrEmpty(drPerChgDetail["OLDVALUE"].ToString().Trim()))
                                {
                                    // Null carries its own comma and space here because OLDVALUE
                                    // is not the last value in the list.
                                    insertSql.Append("Null, ");
                                }
                                else
                                {
                                    insertSql.Append("'").Append(EscapeSqlText(drPerChgDetail["OLDVALUE"])).Append("',");
                                }
                                if (drPerChgDetail["OLDDISPLAYVALUE"] == null || string.IsNullOrEmpty(drPerChgDetail["OLDDISPLAYVALUE"].ToString().Trim()))
                                {
                                    insertSql.Append("Null, ");
                                }
                                else
                                {
                                    insertSql.Append("'").Append(EscapeSqlText(drPerChgDetail["OLDDISPLAYVALUE"])).Append("',");
                                }
                                if (drPerChgDetail["NEWVALUE"] == null || string.IsNullOrEmpty(drPerChgDetail["NEWVALUE"].ToString().Trim()))
                                {
                                    insertSql.Append("Null, ");
                                }
                                else
                                {
                                    insertSql.Append("'").Append(EscapeSqlText(drPerChgDetail["NEWVALUE"])).Append("',");
                                }
                                if (drPerChgDetail["NEWDISPLAYVALUE"] == null || string.IsNullOrEmpty(drPerChgDetail["NEWDISPLAYVALUE"].ToString().Trim()))
                                {
                                    // NEWDISPLAYVALUE is the last value, so neither branch adds a
                                    // trailing comma before the closing parenthesis.
                                    insertSql.Append("Null ");
                                }
                                else
                                {
                                    insertSql.Append("'").Append(EscapeSqlText(drPerChgDetail["NEWDISPLAYVALUE"])).Append("'");
                                }
                                insertSql.Append(")");
                                // Each detail INSERT runs as soon as it is built, inside the same
                                // transaction.
                                db.ExecuteNonQuery(trans, CommandType.Text, insertSql.ToString());
                                insertSql.Remove(0, insertSql.Length);
                            }
                        }
                        if (drPsnOffiRecord != null)
                        {
                            // The M_PERSON_OFFI update writes the new flag and fee type. It
                            // records the operator of the change row and the shared timestamp, and
                            // targets the person checked above.
                            insertSql.Append("UPDATE M_PERSON_OFFI SET ");
                            insertSql.Append("PSNOFFIFLAG = '").Append(EscapeSqlText(drPsnOffiRecord["PSNOFFIFLAG"])).Append("',");
                            insertSql.Append("PSNOFFIFEETYPE = '").Append(EscapeSqlText(drPsnOffiRecord["PSNOFFIFEETYPE"])).Append("',");
                            // OPERATOR comes from the change record row read earlier, not from the
                            // M_PERSON_OFFI row.
                            insertSql.Append("OPERATOR = ").Append(SqlNumber(operatorId)).Append(", ");
                            insertSql.Append("OPDATE = ").Append(opDate).Append(" ");
                            insertSql.Append(" WHERE PSNSN=").Append(SqlNumber(psnSn));
                            db.ExecuteNonQuery(trans, CommandType.Text, insertSql.ToString());
                            insertSql.Remove(0, insertSql.Length);
                        }
                        // The commit happens only after the change record, the details and the
                        // update have all succeeded.
                        trans.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Every write of this call is undone, then the exception is logged and
                        // thrown again to the caller.
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        throw ex;

                    }
                }
            }
        }

        /// <summary>
        /// 保存个体缴费记账原因信息
        /// </summary>
        /// <param name="dsPsnOffiInfo">被操作的数据集</param>
        /// <returns>操作是否成功</returns>
        public bool SavePsnOffiInfo(DataSet dsPsnOffiInfo, out string sErrMsg)
        {
            // Unlike SavePsnOffiChgInfo, this method reports failure through the message and a
            // false return instead of throwing.
            sErrMsg = "";
            bool bIsSuccess = true;

            // One timestamp is shared by every row written in this call.
            string opDate = Util.GetSysDate();

            using (DbConnection connection = db.CreateConnection())
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (DbTransaction trans = db.BeginTransaction(connection))
                {
                    try
                    {
                        DataRow drPsnChgMst = null;
                        DataRowCollection drcPsnChgDetailCol = null;
                        DataRow drPsnOffiRecord = null;
                        StringBuilder insertSql = new StringBuilder();
                        // Rows are chosen by table name exactly as in SavePsnOffiChgInfo. Here,
                        // too, the M_PERSON_OFFI table must be present, because its row is read
                        // without a null check.
                        for (int i = 0; i < dsPsnOffiInfo.Tables.Count; i++)
                        {
                            string tableName = dsPsnOffiInfo.Tables[i].TableName;
                            if (tableName.Equals("PsnChgRecord"))
                            {
                                drPsnChgMst = dsPsnOffiInfo.Tables[i].Rows[0];
                            }
                            else if (tableName.Equals("PsnChgDetail"))
                            {
                                drcPsnChgDetailCol = dsPsnOffiInfo.Tables[i].Rows;
                            }
                            else if (tableName.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("M_PERSON_OFFI"))
                            {
                                drPsnOffiRecord = dsPsnOffiInfo.Tables[i].Rows[0];
                            }
                        }

                        #region "插入个体缴费人员记账原因表信息"

                        // The M_PERSON_OFFI row is inserted with parameters before the person
                        // check below. A missing person therefore throws after this insert, and
                        // the rollback removes it.
                        insertSql.Append("INSERT INTO M_PERSON_OFFI (PSNSN,PSNOFFIFLAG,PSNOFFIFEETYPE,OPERATOR,OPDATE)");
                        insertSql.Append(" Values (@PSNSN,@PSNOFFIFLAG,@PSNOFFIFEETYPE,@OPERATOR,@OPDATE)");
                        DbCommand cmd = db.CreateCommand(CommandType.Text, insertSql.ToString());
                        cmd.Connection = connection;
                        cmd.Transaction = trans;
                        db.AddParameter(cmd, "PSNSN");
                        db.AddParameter(cmd, "PSNOFFIFLAG");
                        db.AddParameter(cmd, "PSNOFFIFEETYPE");
                        db.AddParameter(cmd, "OPERATOR");
                        db.AddParameter(cmd, "OPDATE");
                        // All five values are strings; PSNSN and OPERATOR are passed as text taken
                        // from the row.
                        db.SetParameterValue(cmd, "PSNSN", drPsnOffiRecord["PSNSN"].ToString());
                        db.SetParameterValue(cmd, "PSNOFFIFLAG", drPsnOffiRecord["PSNOFFIFLAG"].ToString());
                        db.SetParameterValue(cmd, "PSNOFFIFEETYPE", drPsnOffiRecord["PSNOFFIFEETYPE"].ToString());
                        db.SetParameterValue(cmd, "OPERATOR", drPsnOffiRecord["OPERATOR"].ToString());
                        db.SetParameterValue(cmd, "OPDATE", opDate);
                        cmd.ExecuteNonQuery();
                        insertSql.Remove(0, insertSql.Length);

                        #endregion

                        string psnSn = drPsnOffiRecord["PSNSN"].ToString();
                        // A null result means the person is gone. Throwing sends control to the
                        // catch, which rolls back and returns the message.
                        if (db.ExecuteScalar(trans, CommandType.Text,
                                "SELECT PSNSN FROM M_PERSON_COMMON WHERE PSNSN=" + SqlNumber(psnSn)) == null)
                        {
                            throw new Exception("该人员已经不存在，可能已经删除!");
                        }
                        drPsnOffiRecord["OPERATOR"].ToString();

                        // The serial number is drawn inside the transaction. It links the change
                        // record to its detail rows, just as in SavePsnOffiChgInfo.
                        string psnChgSn = Util.GetSerialNo("PSN_CHG_SN", trans);

                        #region "插入个体缴费人员记账原因变更表和详细表信息"

                        if (drPsnChgMst != null)
                        {
                            // If a change row exists, its PSNSN replaces the one from the
                            // M_PERSON_OFFI row for the change record.
                            psnSn = drPsnChgMst["PSNSN"].ToString();
                            insertSql.Append("INSERT INTO M_PSNCHGRECORD (");
                            insertSql.Append("PSNCHGSN,");
                            insertSql.Append("PSNSN,");
                            insertSql.Append("CHGMONTH,");
                            insertSql.Append("CHGTYPE,");
                            insertSql.Append("CORPSN,");
                            insertSql.Append("DEPTID,");
                            insertSql.Append("NEWCORPSN,");
                            insertSql.Append("NEWDEPTID,");
                            insertSql.Append("OPERATOR,");
                            insertSql.Append("OPDATE");
                            insertSql.Append(") VALUES (");
                            // The change record layout and value rules are the same as in
                            // SavePsnOffiChgInfo: numbers are normalised, CHGTYPE is quoted and
                            // OPDATE goes in unquoted.
                            insertSql.Append(psnChgSn).Append(",");
                            insertSql.Append(SqlNumber(psnSn)).Append(",");
                            insertSql.Append(SqlNumber(drPsnChgMst["CHGMONTH"])).Append(",");
                            insertSql.Append("'").Append(EscapeSqlText(drPsnChgMst["CHGTYPE"])).Append("',");
                            insertSql.Append(SqlNumber(drPsnChgMst["CORPSN"])).Append(",");
                            insertSql.Append(SqlNumber(drPsnChgMst["DEPTID"])).Append(",");
                            insertSql.Append(SqlNumber(drPsnChgMst["NEWCORPSN"])).Append(",");
                            insertSql.Append(SqlNumber(drPsnChgMst["NEWDEPTID"])).Append(",");
                            insertSql.Append(SqlNumber(drPsnChgMst["OPERATOR"])).Append(",");
                            insertSql.Append(opDate).Append("");
                            insertSql.Append(")");
                            db.ExecuteNonQuery(trans, CommandType.Text, insertSql.ToString());
                            insertSql.Remove(0, insertSql.Length);
                        }
                        if (drcPsnChgDetailCol != null)
                        {
                            int iPsnChgDetailCount = drcPsnChgDetailCol.Count;
                            for (int i = 0; i < iPsnChgDetailCount; i++)
                            {
                                DataRow drPerChgDetail = drcPsnChgDetailCol[i];
                                insertSql.Append("INSERT INTO M_PSNCHGDETAIL (");
                                insertSql.Append("PSNCHGSN,");
                                insertSql.Append("TABLENAME,");
                                insertSql.Append("FIELDNAME,");
                                insertSql.Append("OLDVALUE,");
                                insertSql.Append("OLDDISPLAYVALUE,");
                                insertSql.Append("NEWVALUE,");
                                insertSql.Append("NEWDISPLAYVALUE");
                                insertSql.Append(") VALUES (");
                                insertSql.Append(psnChgSn).Append(",");
                                insertSql.Append("'").Append(EscapeSqlText(drPerChgDetail["TABLENAME"])).Append("',");
                                insertSql.Append("'").Append(EscapeSqlText(drPerChgDetail["FIELDNAME"])).Append("',");
                                // As before, a blank or spaces-only detail value is stored as SQL
                                // Null.
                                if (drPerChgDetail["OLDVALUE"] == null || string.IsNullOrEmpty(drPerChgDetail["OLDVALUE"].ToString().Trim()))
                                {
                                    insertSql.Append("Null, ");
                                }
                                else
                                {
                                    insertSql.Append("'").Append(EscapeSqlText(drPerChgDetail["OLDVALUE"])).Append("',");
                                }
                                if (drPerChgDetail["OLDDISPLAYVALUE"] == null || string.IsNullOrEmpty(drPerChgDetail["OLDDISPLAYVALUE"].ToString().Trim()))
                                {
                                    insertSql.Append("Null, ");
                                }
                                else
                                {
                                    insertSql.Append("'").Append(EscapeSqlText(drPerChgDetail["OLDDISPLAYVALUE"])).Append("',");
                                }
                                if (drPerChgDetail["NEWVALUE"] == null || string.IsNullOrEmpty(drPerChgDetail["NEWVALUE"].ToString().Trim()))
                                {
                                    insertSql.Append("Null, ");
                                }
                                else
                                {
                                    insertSql.Append("'").Append(EscapeSqlText(drPerChgDetail["NEWVALUE"])).Append("',");
                                }
                                if (drPerChgDetail["NEWDISPLAYVALUE"] == null || string.IsNullOrEmpty(drPerChgDetail["NEWDISPLAYVALUE"].ToString().Trim()))
                                {
                                    insertSql.Append("Null ");
                                }
                                else
                                {
                                    insertSql.Append("'").Append(EscapeSqlText(drPerChgDetail["NEWDISPLAYVALUE"])).Append("'");
                                }
                                insertSql.Append(")");
                                db.ExecuteNonQuery(trans, CommandType.Text, insertSql.ToString());
                                insertSql.Remove(0, insertSql.Length);
                            }
                        }

                        #endregion

                        // The commit goes through the database object, and it is reached only when
                        // every insert has succeeded.
                        db.CommitTransaction(trans);
                        bIsSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including the missing-person case, rolls back the
                        // M_PERSON_OFFI insert too, and the exception text becomes the message.
                        db.RollbackTransaction(trans);
                        bIsSuccess = false;
                        sErrMsg = ex.Message;
                    }
                }
            }

            return bIsSuccess;
        }

        /// <summary>
        /// 根据查询条件查询个体缴费人员记账信息
        /// </summary>
        /// <param name="sPsnSN">人员编号</param>
        /// <returns>数据集</returns>
        public DataSet QueryPsnOffiInfo(string sPsnSN)
        {
            DataSet dsResult = new DataSet();

            StringBuilder sbQry = new StringBuilder();


            // The query returns one row per person with company, accounting-reason flags and
            // dictionary names. M_PERSON_OFFI is LEFT JOINed, so a person without an accounting
            // row still appears, with those columns as DBNull.
            sbQry.Append(" SELECT M_CORPORATION_COMMON.SSN,M_CORPORATION_COMMON.NAME AS CORPNAME,M_PERSON_OFFI.PSNOFFIFLAG,M_PERSON_OFFI.PSNOFFIFEETYPE,");
            sbQry.Append("M_PERSON_COMMON.NAME AS PSNNAME,M_PERSON_COMMON.IDCARD,M_PERSON_COMMON.PSNSN,M_PERSON_COMMON.DEPT_ID,M_CORPORATION_COMMON.CORPSN,M_PERSON_COMMON.FEEPSNTYPE,");
            sbQry.Append("D_PSNOFFIFLAG.NAME AS PSNOFFIFLAG_NAME,D_PSNOFFIFEETYPE.NAME AS CORPOFFIFEETYPE_NAME,D_FEEPSNTYPE.NAME AS FEEPSNTYPE ");
            // INNER JOINs to department and company leave out a person whose department or company
            // cannot be found.
            sbQry.Append("FROM M_PERSON_COMMON INNER JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID=M_DEPARTMENT.ID ");
            sbQry.Append("INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG=M_CORPORATION_COMMON.CORPSN ");
            sbQry.Append("LEFT JOIN M_PERSON_OFFI ON M_PERSON_OFFI.PSNSN=M_PERSON_COMMON.PSNSN ");
            sbQry.Append("LEFT JOIN D_PSNOFFIFLAG ON D_PSNOFFIFLAG.CODE = M_PERSON_OFFI.PSNOFFIFLAG ");
            sbQry.Append("LEFT JOIN D_PSNOFFIFEETYPE ON D_PSNOFFIFEETYPE.CODE = M_PERSON_OFFI.PSNOFFIFEETYPE ");
            sbQry.Append("LEFT JOIN D_FEEPSNTYPE ON D_FEEPSNTYPE.CODE = M_PERSON_COMMON.FEEPSNTYPE ");
            // The person number must be numeric, or SqlNumber throws before the query runs.
            sbQry.Append(" Where M_PERSON_COMMON.PSNSN=").Append(SqlNumber(sPsnSN));







            DataTable dtPsnOffi = db.ExecuteDataTable(CommandType.Text, sbQry.ToString(), null);
            // The table is named M_PERSON_OFFI, the name the save methods look for when they
            // receive this DataSet back.
            dtPsnOffi.TableName = "M_PERSON_OFFI";
            dsResult.Tables.Add(dtPsnOffi);

            return dsResult;
        }

        #endregion

        #region "删除人表数据"






        /// <summary>
        ///  删除人表数据
        /// </summary>
        /// <param name="psnSN"></param>
        /// <param name="errorMessage"></param>
        public void DeletePsn(IList<string> psnSN, out string errorMessage)
        {

            errorMessage = "";
            // Every person number is normalised first, so one non-numeric entry throws
            // FormatException before anything is queried.
            string[] personSn = new string[psnSN.Count];
            for (int i = 0; i < personSn.Length; i++)
            {
                personSn[i] = SqlNumber(psnSN[i]);
            }
            // The numbers are joined with commas and reused in the status check and in every
            // DELETE below.
            string psnList = string.Join(",", personSn);
            // The status check is a guard: if any selected person has STATUS '2' or '3', nothing
            // is deleted.
            string sql = string.Format(@"SELECT NAME FROM M_PERSON_COMMON WHERE STATUS IN( '2','3') AND PSNSN IN({0})", psnList);
            //判断是否存在不为未参保的用户
            DataTable dtResult = db.ExecuteDataTable(sql);
            //先做判断是否存在不为未参保的用户

            if (dtResult != null && dtResult.Rows.Count > 0)
            {
                foreach (DataRow dr in dtResult.Rows)
                {
                    // One message line is added for each blocked person, so the caller sees every
                    // name that stopped the deletion.
                    errorMessage += string.Format("人员“{0}”的状态不是处于未参保状态或暂停缴费，不能删除！", dr["NAME"].ToString()) + Environment.NewLine;
                }
                // The method returns before the try block, so a blocked request never reaches the
                // deletes.
                return;
            }

            try
            {
                #region "删除语句集合"

                // The statements run in list order. Detail tables come before their parent tables
                // because their subqueries look up keys in those parents; if a parent were deleted
                // first, the matching detail rows would no longer be found.
                List<string> sqlCollection = new List<string>();
                sqlCollection.Add(string.Format(@"DELETE FROM M_PERSON_COMMON WHERE PSNSN IN ({0});", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PERSON_MEDICAL WHERE PSNSN IN ({0});", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PERSON_SIXIAN WHERE PSNSN IN ({0});", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PSNOTHERDEALINFO WHERE PSNSN IN ({0});", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PSNOTHERHOSPINFO WHERE PSNSN IN ({0});", psnList));
                // Exchange details are found through their record SN, so this delete must run
                // before the one on M_EXCHANGE_RECORD.
                sqlCollection.Add(string.Format(@"DELETE FROM M_EXCHANGE_DETAIL WHERE SN IN (SELECT SN FROM M_EXCHANGE_RECORD WHERE  PSNSN IN ({0}));", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_EXCHANGE_RECORD WHERE  PSNSN IN ({0});", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_APPROVE_TABLE_RECORD WHERE  PSNSN IN ({0});", psnList));
                // Change details are found through PSNCHGSN on the person's change records, so
                // they go before M_PSNCHGRECORD.
                sqlCollection.Add(string.Format(@"DELETE FROM M_PSNCHGDETAIL WHERE PSNCHGSN IN (SELECT PSNCHGSN FROM M_PSNCHGRECORD WHERE  PSNSN IN ({0}));", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PSNCHGRECORD WHERE  PSNSN IN ({0}); ", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PSNMONTHACCOUNT WHERE  PSNSN IN ({0}); ", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PSNAPPOINTEDHOSPITAL WHERE  PSNSN IN ({0}); ", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PSNSALARY WHERE  PSNSN IN ({0}); ", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PSNSSINFO  WHERE  PSNSN IN ({0}); ", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PSNMONTHACCOUNT_SX  WHERE  PSNSN IN ({0}); ", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PSNYANGLAODANGCI WHERE  PSNSN IN ({0}); ", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PERSON_OFFI WHERE  PSNSN IN ({0}); ", psnList));
                // Late-fee detail rows are found through the ID of their fee-info parent, which is
                // deleted on the next line.
                sqlCollection.Add(string.Format(@"DELETE FROM M_LATEFEE_PSN_FEEINFO_DETIAL WHERE ID IN (SELECT ID FROM M_LATEFEE_PSN_FEEINFO WHERE  PSNSN IN ({0})); ", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_LATEFEE_PSN_FEEINFO WHERE PSNSN IN  ({0}); ", psnList));

                sqlCollection.Add(string.Format(@"DELETE FROM M_LATEFEE_PERSON WHERE PSNSN IN  ({0}); ", psnList));

                sqlCollection.Add(string.Format(@"DELETE FROM M_BANKACCOUNTINFO WHERE PSNSN IN  ({0}); ", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PERSON_SHHYJ_FEE WHERE PSNSN IN  ({0}); ", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PERSON_SHHYJ_NEW WHERE PSNSN IN  ({0}); ", psnList));
                sqlCollection.Add(string.Format(@"DELETE FROM M_PERSON_ZF WHERE PSNSN IN  ({0}); ", psnList));
                // The whole list goes to the database object in one call.
                db.ExecuteUpdate(sqlCollection);

                #endregion
            }
            catch
            {
                // Any failure during the deletes is swallowed and reported only through the
                // message. The caller has to check errorMessage to tell that the deletion did not
                // happen.
                errorMessage += "数据错误，个人信息不能成功删除！";

            }


        }

        /// <summary>
        /// 获取单个人员的险种状态（险种、参保状态、停保原因）
        /// </summary>
        /// <param name="psnSN">人员编号</param>
        public DataSet GetPsnSSState(string psnSN)
        {
            string strErrMsg = "";
            #region "加载人员险种信息"

            //加载人员险种信息
            if (string.IsNullOrEmpty(psnSN))
            {
                // A null or empty person number returns null without querying.
                strErrMsg += "人员编号参数错误！";
                return null;
            }

            // INNER JOINs with STATUS = 1 on both dictionaries drop any insurance row whose state
            // or type code has no active dictionary entry. The person number is compared as a
            // quoted string.
            string strSql = string.Format(@"
SELECT PSNSN,
	SSTYPE,
	D_SSTYPE.NAME AS SSTYPENAME,
	PSNSSSTATE,
	D_PSNSSSTATE.NAME AS PSNSSSTATENAME
FROM M_PSNSSINFO 
	INNER JOIN D_PSNSSSTATE 
		ON D_PSNSSSTATE.CODE = PSNSSSTATE 
		AND D_PSNSSSTATE.STATUS = 1
	INNER JOIN D_SSTYPE 
		ON D_SSTYPE.CODE = SSTYPE 
		AND D_SSTYPE.STATUS =1
WHERE M_PSNSSINFO.PSNSN ='{0}';", EscapeSqlText(psnSN));
            try
            {
                // The DataSet holds one table with one row per insurance type the person has.
                return db.ExecuteDataSet(strSql);
            }
            catch (Exception e)
            {

                // On a query failure the method returns null, the same value as for a missing
                // person number, so callers cannot tell the two apart.
                strErrMsg += "数据错误，人员险种信息获取失败！";
                return null;
            }



            #endregion
        }

        /// <summary>
        /// 判断人员状态（0-不算参保；1-参保；2-暂停缴费；3-停保）
        /// </summary>
        /// <param name="psnSN">人员编号</param>
        /// <returns></returns>
        public int GetPersonSSState(string psnSN)
        {
            // This reuses GetPsnSSState, so a null or empty number and a failed query both end up
            // in the 0 branch below.
            DataSet dsPsnSSInfo = this.GetPsnSSState(psnSN);

            // 0 is returned when there are no rows or when every row's state is '0'.
            if (dsPsnSSInfo == null || dsPsnSSInfo.Tables.Count == 0
                || dsPsnSSInfo.Tables[0].Rows.Count == 0
                || dsPsnSSInfo.Tables[0].Select("PSNSSSTATE <> '0'").Length == 0)
            {
                return 0;
            }
            else
            {
                // The first matching state wins, in the order 1, then 2, then 3. For example
                // states {'0','3','2'} return 2, and {'3','1'} return 1.
                if (dsPsnSSInfo.Tables[0].Select("PSNSSSTATE = '1'").Length > 0)
                {
                    return 1;
                }
                else if (dsPsnSSInfo.Tables[0].Select("PSNSSSTATE = '2'").Length > 0)
                {
                    return 2;
                }
                else if (dsPsnSSInfo.Tables[0].Select("PSNSSSTATE = '3'").Length > 0)
                {
                    return 3;
                }
                else
                {
                    // Rows whose states are all outside '0' to '3' pass the first test but match
                    // no case, so they also give 0.
                    return 0;
                }
            }
        }

        /// <summary>
        /// 查询要删除的人员信息
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <param name="idCard">证件号码</param>
        /// <param name="name">姓名</param>
        public DataSet QueryPsnInfoForDelete(string corpSN, string idCard, string name)
        {
            StringBuilder sqlSb = new StringBuilder();

            // A person is listed only if none of their insurance rows, apart from SSTYPE '50', has
            // a state other than '0' or '2'. A person with a state '1' row only under type '50' is
            // still listed. All joins are LEFT, so a person lacking a department, company or
            // medical row still appears with null names.
            sqlSb.AppendLine(@"
SELECT M_PERSON_COMMON.PSNSN,
	M_PERSON_COMMON.NAME,
	IDCARD,
	D_SEX.NAME SEX,
	M_CORPORATION_COMMON.SSN SSN,
	M_CORPORATION_COMMON.NAME CORPNAME,
	D_FEEPSNTYPE.NAME FEEPSNTYPE,
	D_MEDPSNTYPE.NAME MEDPSNTYPE 
FROM M_PERSON_COMMON 
	LEFT JOIN D_SEX 
	ON D_SEX.CODE = SEX 
	LEFT JOIN D_FEEPSNTYPE 
	ON D_FEEPSNTYPE.CODE = FEEPSNTYPE 
	LEFT JOIN M_DEPARTMENT 
	ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID
	LEFT JOIN M_CORPORATION_COMMON
	ON M_CORPORATION_COMMON.CORPSN = M_DEPARTMENT.CORP_BELONG
	LEFT JOIN M_PERSON_MEDICAL
	ON M_PERSON_COMMON.PSNSN = M_PERSON_MEDICAL.PSNSN
	LEFT JOIN D_MEDPSNTYPE 
	ON D_MEDPSNTYPE.CODE = MEDPSNTYPE 
WHERE  
NOT EXISTS (SELECT * FROM 
    M_PSNSSINFO 
    WHERE M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN 
        AND M_PSNSSINFO.PSNSSSTATE NOT IN ('0','2')
        AND M_PSNSSINFO.SSTYPE<>'50' ) --只对未参保状态或暂停缴费的人操作
");

            // Each filter is added only when its argument is non-empty. AppendLine puts each one
            // on its own line after the NOT EXISTS clause.
            if (!string.IsNullOrEmpty(corpSN))
            {
                // The company number must be numeric, or SqlNumber throws.
                sqlSb.AppendLine(string.Format(" AND M_CORPORATION_COMMON.CORPSN ={0} ", SqlNumber(corpSN)));
            }
            if (!string.IsNullOrEmpty(idCard))
            {
                // ID card and name must match exactly here, unlike the LIKE search in
                // QueryPersonForModifyHospitalInfo.
                sqlSb.AppendLine(string.Format(" AND M_PERSON_COMMON.IDCARD ='{0}' ", EscapeSqlText(idCard)));
            }
            if (!string.IsNullOrEmpty(name))
            {
                sqlSb.AppendLine(string.Format(" AND M_PERSON_COMMON.NAME ='{0}' ", EscapeSqlText(name)));
            }

            return db.ExecuteDataSet(sqlSb.ToString());


        }

        /// <summary>
        /// 判断某人员是否存在指定的医院
        /// </summary>
        /// <param name="psnsn">个人编号</param>
        /// <returns></returns>
        public bool IsHavePsnsnFormHOSPITAL(string psnsn)
        {
            // The count is taken from the appointed-hospital table, so true means at least one row
            // exists for the person number.
            string sqlCount = "select count(*) from M_PSNAPPOINTEDHOSPITAL where psnsn=" + SqlNumber(psnsn);

            // The scalar count is converted with Convert.ToInt32; any positive count gives true.
            int iCount = Convert.ToInt32(db.GetOneValue(sqlCount));
            if (iCount > 0)
            {

                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 保存变更人员定点医院信息
        /// </summary>
        /// <param name="dsPerson">被操作的数据集</param>
        /// <returns>操作是否成功</returns>
        /// <history>
        /// 2007-08-13 创建
        /// </history>
        public bool ModifyHospital(DataSet dsPerson)
        {
            #region "参数检验"

            // A null or table-less DataSet returns false before anything is read.
            if (dsPerson == null || dsPerson.Tables.Count == 0)
            {
                return false;
            }
            DataRow drPsnChg = null;
            DataRowCollection drcPsnChgDetailCol = null;
            DataRow drPsn = null;
            DataRow drAppointedHospital = null;
            // Rows are chosen by table name. The first row of PsnChg and the first row of
            // AppointedHospital are taken, plus every PsnChgDetail row. An M_PERSON_COMMON row is
            // also picked up, but nothing below uses it.
            for (int i = 0; i < dsPerson.Tables.Count; i++)
            {
                string sTableName = dsPerson.Tables[i].TableName;
                if (sTableName.Equals("PsnChg"))
                {
                    drPsnChg = dsPerson.Tables[i].Rows[0];
                }
                else if (sTableName.Equals("PsnChgDetail"))
                {
                    drcPsnChgDetailCol = dsPerson.Tables[i].Rows;
                }
                else if (sTableName.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("M_PERSON_COMMON"))
                {
                    drPsn = dsPerson.Tables[i].Rows[0];
                }
                else if (sTableName.Equals("AppointedHospital"))
                {
                    drAppointedHospital = dsPerson.Tables[i].Rows[0];
                }

            }

            List<string> psnSNList = new List<string>();

            // Every AppointedHospital row contributes a person number. The indexer needs a table
            // with exactly that name, or this loop fails on null.
            foreach (DataRow dr in dsPerson.Tables["AppointedHospital"].Rows)
            {
                psnSNList.Add(dr["PSNSN"].ToString());
            }

            //返回数据库中没有对应定点医院信息的人员列表
            DataTable dtPsnHasNoAppHosp = ContainsPsnHasNoAppHos(psnSNList);
            // Making PSNSN the primary key lets Rows.Contains below look a person up by number.
            dtPsnHasNoAppHosp.PrimaryKey = new DataColumn[] { dtPsnHasNoAppHosp.Columns["PSNSN"] };

            #endregion

            #region "SQL语句集合"

            // The change row supplies the operator for the hospital row and the change record, so
            // the PsnChg table is required.
            string operatorId = drPsnChg["OPERATOR"].ToString();

            string opDate = Util.GetSysDate();
            StringBuilder insertSql = new StringBuilder();
            // This serial number is drawn without a transaction. It keys the change record and all
            // detail rows built below.
            string psnChgSn = Util.GetSerialNo("PSN_CHG_SN");
            string psnSN = "";
            List<string> sqlList = new List<string>();//定点医院变更SQL语句集合
            StringBuilder psnHospInfoSb = new StringBuilder();
            StringBuilder psnHospSb = new StringBuilder();

            #endregion

            #region "判断数据库中是否存在  所要修改人员的医院信息  ,存在为true  反之为false"

            bool bIsHave = false;

            if (drAppointedHospital != null)
            {
                psnSN = drAppointedHospital["PSNSN"].ToString().Trim();
                // A person missing from the has-no-hospital table already has a row, so the
                // existing row is updated. Otherwise a new row is inserted.
                if (!dtPsnHasNoAppHosp.Rows.Contains(psnSN))
                {
                    bIsHave = true;
                }
            }
            #endregion

            #region "插入人员医院变更信息"

            #region "如果存在人员医院定点变更记录"

            if (bIsHave)
            {
                // All five hospital codes are overwritten with the escaped values from the row,
                // including blank ones, which become ''.
                psnHospInfoSb.Append("update M_PSNAPPOINTEDHOSPITAL ");
                psnHospInfoSb.Append(" set HOSP_1='").Append(EscapeSqlText(drAppointedHospital["HOSP_1"])).Append("',");
                psnHospInfoSb.Append("HOSP_2='").Append(EscapeSqlText(drAppointedHospital["HOSP_2"])).Append("',");
                psnHospInfoSb.Append("HOSP_3='").Append(EscapeSqlText(drAppointedHospital["HOSP_3"])).Append("',");
                psnHospInfoSb.Append("HOSP_4='").Append(EscapeSqlText(drAppointedHospital["HOSP_4"])).Append("',");
                psnHospInfoSb.Append("HOSP_5='").Append(EscapeSqlText(drAppointedHospital["HOSP_5"])).Append("' ");
                psnHospInfoSb.Append(" where PSNSN=").Append(SqlNumber(psnSN));

                sqlList.Add(psnHospInfoSb.ToString());
            }
            else if (drAppointedHospital != null)//反之
            {
                // A new hospital row records the same operator and timestamp in both the
                // OPERATOR/OPDATE and the INPUT_OPERATOR/INPUT_OPDATE pairs.
                psnHospSb.Append("INSERT INTO M_PSNAPPOINTEDHOSPITAL (");
                psnHospSb.Append("PSNSN,HOSP_1,HOSP_2,HOSP_3,HOSP_4,HOSP_5,OPERATOR,OPDATE,INPUT_OPERATOR,INPUT_OPDATE) VALUES(");
                psnHospSb.Append(SqlNumber(psnSN)).Append(",");
                psnHospSb.Append("'").Append(EscapeSqlText(drAppointedHospital["HOSP_1"])).Append("',");
                psnHospSb.Append("'").Append(EscapeSqlText(drAppointedHospital["HOSP_2"])).Append("',");
                psnHospSb.Append("'").Append(EscapeSqlText(drAppointedHospital["HOSP_3"])).Append("',");
                psnHospSb.Append("'").Append(EscapeSqlText(drAppointedHospital["HOSP_4"])).Append("',");
                psnHospSb.Append("'").Append(EscapeSqlText(drAppointedHospital["HOSP_5"])).Append("',");
                psnHospSb.Append(SqlNumber(operatorId)).Append(",");
                psnHospSb.Append(opDate).Append(",");
                psnHospSb.Append(SqlNumber(operatorId)).Append(",");
                psnHospSb.Append(opDate).Append(")");
                sqlList.Add(psnHospSb.ToString());

            }
            #endregion
            #endregion

            #region "插入人员医院变更和详细信息"

            if (drPsnChg != null)
            {
                // Unlike the other change records in this service, this one also sets APPROVEFLAG,
                // taken from the change row as a number.
                insertSql.Append("INSERT INTO M_PSNCHGRECORD (");
                insertSql.Append("PSNCHGSN,");
                insertSql.Append("PSNSN,");
                insertSql.Append("CHGMONTH,");
                insertSql.Append("CHGTYPE,");
                insertSql.Append("CORPSN,");
                insertSql.Append("DEPTID,");
                insertSql.Append("NEWCORPSN,");
                insertSql.Append("NEWDEPTID,");
                insertSql.Append("OPERATOR,");
                insertSql.Append("OPDATE,");
                insertSql.Append("APPROVEFLAG");
                insertSql.Append(") VALUES (");
                insertSql.Append(psnChgSn).Append(",");
                // PSNSN here is the number from the AppointedHospital row, not from the change
                // row.
                insertSql.Append(SqlNumber(psnSN)).Append(",");
                insertSql.Append(SqlNumber(drPsnChg["CHGMONTH"])).Append(",");
                insertSql.Append("'").Append(EscapeSqlText(drPsnChg["CHGTYPE"])).Append("',");
                insertSql.Append(SqlNumber(drPsnChg["CORPSN"])).Append(",");
                insertSql.Append(SqlNumber(drPsnChg["DEPTID"])).Append(",");
                insertSql.Append(SqlNumber(drPsnChg["NEWCORPSN"])).Append(",");
                insertSql.Append(SqlNumber(drPsnChg["NEWDEPTID"])).Append(",");
                insertSql.Append(SqlNumber(operatorId)).Append(",");
                insertSql.Append(opDate).Append(",");
                insertSql.Append(SqlNumber(drPsnChg["APPROVEFLAG"]));
                insertSql.Append(")");
                sqlList.Add(insertSql.ToString());
            }
            if (drcPsnChgDetailCol != null)
            {
                int iPsnChgDetailCount = drcPsnChgDetailCol.Count;
                for (int i = 0; i < iPsnChgDetailCount; i++)
                {
                    DataRow dr1 = drcPsnChgDetailCol[i];
                    // A new builder is made for each detail row, so no clearing is needed between
                    // statements.
                    insertSql = new StringBuilder();
                    insertSql.Append("INSERT INTO M_PSNCHGDETAIL (");
                    insertSql.Append("PSNCHGSN,");
                    insertSql.Append("TABLENAME,");
                    insertSql.Append("FIELDNAME,");
                    insertSql.Append("OLDVALUE,");
                    insertSql.Append("OLDDISPLAYVALUE,");
                    insertSql.Append("NEWVALUE,");
                    insertSql.Append("NEWDISPLAYVALUE");
                    insertSql.Append(") VALUES (");
                    insertSql.Append(psnChgSn).Append(",");
                    insertSql.Append("'").Append(EscapeSqlText(dr1["TABLENAME"])).Append("',");
                    insertSql.Append("'").Append(EscapeSqlText(dr1["FIELDNAME"])).Append("',");
                    // Here blank values are stored as quoted empty strings, not as SQL Null as the
                    // accounting-reason methods do.
                    insertSql.Append("'").Append(EscapeSqlText(dr1["OLDVALUE"])).Append("',");
                    insertSql.Append("'").Append(EscapeSqlText(dr1["OLDDISPLAYVALUE"])).Append("',");
                    insertSql.Append("'").Append(EscapeSqlText(dr1["NEWVALUE"])).Append("',");
                    insertSql.Append("'").Append(EscapeSqlText(dr1["NEWDISPLAYVALUE"])).Append("'");
                    insertSql.Append(")");
                    sqlList.Add(insertSql.ToString());
                }
            }
            #endregion

            // The statements run in the order collected: the hospital update or insert first, then
            // the change record, then its details.
            string[] exeSql = sqlList.ToArray();

            db.ExecuteUpdate(exeSql);

            // true is returned whenever nothing threw; a failure reaches the caller as an
            // exception.
            return true;
        }

        /// <summary>
        /// 定点医院变更人员查询
        /// </summary>
        /// <param name="queryDataTable">查询条件</param>
        /// <param name="applicationInfo">区划标识</param>
        /// <param name="operatorCorpSN">操作员单位编号</param>
        /// <returns></returns>
        public DataSet QueryPersonForModifyHospitalInfo(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            StringBuilder sbQry = new StringBuilder();

            // The comma-separated FROM list and WHERE equalities act as inner joins. A person
            // therefore appears only with a department, company, sex, fee type, medical type and
            // an appointed-hospital row.
            sbQry.Append("Select a.PsnSN, a.IDCard, a.Name As Psn_Name, d.Name As Sex, ");
            sbQry.Append("a.FeePsnType As FeePsnType_Code, e.Name As FeePsnType, a.MedPsnType As MedPsnType_Code, f.Name As MedPsnType, ");
            sbQry.Append("a.Dept_Id, c.CorpSN, c.SSN, c.Name As Corp_Name, g.Hosp_1, g.Hosp_2, g.Hosp_3, g.Hosp_4, g.Hosp_5 ");
            sbQry.Append("From M_PERSON_COMMON a, M_Department b, M_CORPORATION_COMMON c, D_Sex d, D_FeePsnType e, D_MedPsnType f, M_PsnAppointedHospital g ");
            sbQry.Append("Where a.Dept_Id = b.Id ");
            sbQry.Append("And b.Corp_Belong = c.CorpSN ");
            sbQry.Append("And a.Sex = d.Code ");
            sbQry.Append("And a.FeePsnType = e.Code ");
            sbQry.Append("And a.MedPsnType = f.Code ");
            sbQry.Append("And a.PsnSN = g.PsnSN ");

            // The first row of queryDataTable carries the filters and must have CORPSN, DEPT_ID,
            // IDCARD and NAME columns.
            if (queryDataTable.Rows[0]["CORPSN"] != null && !queryDataTable.Rows[0]["CORPSN"].ToString().Trim().Equals(""))
            {
                // An explicit company number takes precedence over the operator's company.
                sbQry.Append(" And c.CorpSN = ").Append(SqlNumber(queryDataTable.Rows[0]["CORPSN"].ToString().Trim()));
            }
            else if (!operatorCorpSN.Equals("-1"))
            {
                sbQry.Append(" And (c.FeeCorp = ").Append(SqlNumber(operatorCorpSN)).Append(" Or c.CorpSN = ").Append(SqlNumber(operatorCorpSN)).Append(") ");
            }

            if (queryDataTable.Rows[0]["DEPT_ID"] != null && !queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim().Equals(""))
            {
                sbQry.Append(" And a.Dept_Id =").Append(SqlNumber(queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim()));
            }

            if (queryDataTable.Rows[0]["IDCARD"] != null && !queryDataTable.Rows[0]["IDCARD"].ToString().Trim().Equals(""))
            {
                // ID card and name are matched as substrings. Escaping covers only quotes, so a %
                // or _ in the value still works as a LIKE wildcard.
                sbQry.Append(" And a.IDCard Like '%").Append(EscapeSqlText(queryDataTable.Rows[0]["IDCARD"].ToString().Trim())).Append("%'");
            }

            if (queryDataTable.Rows[0]["NAME"] != null && !queryDataTable.Rows[0]["NAME"].ToString().Trim().Equals(""))
            {
                sbQry.Append(" And a.NAME Like '%").Append(EscapeSqlText(queryDataTable.Rows[0]["NAME"].ToString().Trim())).Append("%'");
            }
            // applicationInfo is upper-cased before comparison and must not be null. PTDW excludes
            // CORPTYPE '80', ZJRC requires '80' with AGENTTYPE other than '3', and any other value
            // requires '80' with AGENTTYPE '3'.
            if (applicationInfo.ToUpper().Equals("PTDW"))
            {
                sbQry.Append(" And c.CorpType <> '80' ");
            }
            else if (applicationInfo.ToUpper().Equals("ZJRC"))
            {
                sbQry.Append(" And c.CorpType = '80' And c.AgentType <> '3'  ");
            }
            else
            {
                sbQry.Append(" And c.CorpType = '80' And c.AgentType = '3' ");
            }

            return db.GetDataSet(sbQry.ToString());



        }
        /// <summary>
        /// 获取要变更定点医院的人员信息
        /// </summary>
        /// <param name="p_sCorpSN"></param>
        /// <param name="p_sDeptId"></param>
        /// <param name="p_sIDCard"></param>
        /// <param name="p_sPsnName"></param>
        public DataSet GetPsnListWantToModifyAppointedHospital(string p_sCorpSN, string p_sDeptId, string p_sIDCard, string p_sPsnName)
        {
            // The company number is required and must be numeric; an empty value throws
            // FormatException here.
            p_sCorpSN = SqlNumber(p_sCorpSN);
            // Only persons with STATUS '1' are listed who also have an SSTYPE '21' row in state
            // '1'. M_PERSON_MEDICAL is LEFT JOINed, but the following INNER JOIN on its MEDPSNTYPE
            // then requires a medical row whose type exists in the dictionary. The nested
            // parentheses group the joins one at a time.
            string sqlGetPsnListWantToModifyAppointedHospital = "SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME, D_SEX.NAME AS SEX_NAME, M_PERSON_COMMON.FEEPSNTYPE AS FEEPSNTYPE_CODE, D_FEEPSNTYPE.NAME AS FEEPSNTYPE_NAME, M_PERSON_MEDICAL.MEDPSNTYPE AS MEDPSNTYPE_CODE, D_MEDPSNTYPE.NAME AS MEDPSNTYPE_NAME, M_PSNAPPOINTEDHOSPITAL.HOSP_1 AS HOSP_1_CODE, VIEW_AREA_1.SHORT_NAME AS HOSP_1_NAME, M_PSNAPPOINTEDHOSPITAL.HOSP_2 AS HOSP_2_CODE, VIEW_AREA_2.SHORT_NAME AS HOSP_2_NAME, M_PSNAPPOINTEDHOSPITAL.HOSP_3 AS HOSP_3_CODE, VIEW_AREA_3.SHORT_NAME AS HOSP_3_NAME, M_PSNAPPOINTEDHOSPITAL.HOSP_4 AS HOSP_4_CODE, VIEW_AREA_4.SHORT_NAME AS HOSP_4_NAME, M_PSNAPPOINTEDHOSPITAL.HOSP_5 AS HOSP_5_CODE, VIEW_AREA_5.SHORT_NAME AS HOSP_5_NAME, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME, M_CORPORATION_COMMON.CORPSN, M_DEPARTMENT.ID AS DEPT_ID, D_CORPTYPE.NAME AS CORP_TYPE, D_BELONG.NAME AS BELONG FROM (((((((((((((M_PERSON_COMMON LEFT JOIN M_PSNAPPOINTEDHOSPITAL ON M_PERSON_COMMON.PSNSN = M_PSNAPPOINTEDHOSPITAL.PSNSN) LEFT JOIN VIEW_AREA AS VIEW_AREA_1 ON M_PSNAPPOINTEDHOSPITAL.HOSP_1 = VIEW_AREA_1.MI_CODE) LEFT JOIN VIEW_AREA AS VIEW_AREA_2 ON M_PSNAPPOINTEDHOSPITAL.HOSP_2 = VIEW_AREA_2.MI_CODE) LEFT JOIN VIEW_AREA AS VIEW_AREA_3 ON M_PSNAPPOINTEDHOSPITAL.HOSP_3 = VIEW_AREA_3.MI_CODE) LEFT JOIN VIEW_AREA AS VIEW_AREA_4 ON M_PSNAPPOINTEDHOSPITAL.HOSP_4 = VIEW_AREA_4.MI_CODE) LEFT JOIN VIEW_AREA AS VIEW_AREA_5 ON M_PSNAPPOINTEDHOSPITAL.HOSP_5 = VIEW_AREA_5.MI_CODE) INNER JOIN D_SEX ON M_PERSON_COMMON.SEX = D_SEX.CODE) INNER JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE = D_FEEPSNTYPE.CODE) LEFT join M_PERSON_MEDICAL on M_PERSON_MEDICAL.psnsn=M_PERSON_COMMON.psnsn) INNER JOIN D_MEDPSNTYPE ON M_PERSON_MEDICAL.MEDPSNTYPE = D_MEDPSNTYPE.CODE) INNER JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID) INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN) INNER JOIN D_CORPTYPE ON M_CORPORATION_COMMON.CORPTYPE = D_CORPTYPE.CODE) LEFT JOIN D_BELONG ON M_CORPORATION_COMMON.BELONG = D_BELONG.CODE LEFT JOIN M_PSNSSINFO ON M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN WHERE M_CORPORATION_COMMON.CORPSN = " + p_sCorpSN + " AND M_PERSON_COMMON.STATUS = '1' AND M_PSNSSINFO.PSNSSSTATE = '1' AND M_PSNSSINFO.SSTYPE = '21' ";

            // Department, ID card and name filters are each added only when given, and all three
            // must match exactly.
            if (!string.IsNullOrEmpty(p_sDeptId))
            {
                sqlGetPsnListWantToModifyAppointedHospital += " AND M_DEPARTMENT.ID = " + SqlNumber(p_sDeptId) + " ";
            }
            if (!string.IsNullOrEmpty(p_sIDCard))
            {
                sqlGetPsnListWantToModifyAppointedHospital += " AND M_PERSON_COMMON.IDCARD = '" + EscapeSqlText(p_sIDCard) + "' ";
            }
            if (!string.IsNullOrEmpty(p_sPsnName))
            {
                sqlGetPsnListWantToModifyAppointedHospital += " AND M_PERSON_COMMON.NAME = '" + EscapeSqlText(p_sPsnName) + "' ";
            }

            return db.GetDataSet(sqlGetPsnListWantToModifyAppointedHospital);
        }

        /// <summary>
        /// 获取打印定点医院人员信息
        /// </summary>
        /// <param name="condition">附加查询条件</param>
        public DataSet GetPersonForPrintHospitalChange(string condition)
        {
            //创建查询语句
            StringBuilder stbPsnQuerySql = new StringBuilder();
            // DISTINCT collapses the duplicate rows that appear when a person has several matching
            // change records.
            stbPsnQuerySql.Append("SELECT distinct M_PERSON_COMMON.PSNSN,M_PERSON_COMMON.NAME AS PSN_NAME, M_PERSON_COMMON.IDCARD,  ");
            stbPsnQuerySql.Append("M_PSNAPPOINTEDHOSPITAL.HOSP_1 AS HOSP_1_CODE, VIEW_AREA.SHORT_NAME AS HOSP_1_NAME, ");
            stbPsnQuerySql.Append("M_PSNAPPOINTEDHOSPITAL.HOSP_2 AS HOSP_2_CODE, VIEW_AREA_1.SHORT_NAME AS HOSP_2_NAME, ");
            stbPsnQuerySql.Append("M_PSNAPPOINTEDHOSPITAL.HOSP_3 AS HOSP_3_CODE, VIEW_AREA_3.SHORT_NAME AS HOSP_3_NAME, ");
            stbPsnQuerySql.Append("M_PSNAPPOINTEDHOSPITAL.HOSP_4 AS HOSP_4_CODE, VIEW_AREA_2.SHORT_NAME AS HOSP_4_NAME, ");
            stbPsnQuerySql.Append("M_PSNAPPOINTEDHOSPITAL.HOSP_5 AS HOSP_5_CODE, VIEW_AREA_4.SHORT_NAME AS HOSP_5_NAME, ");
            stbPsnQuerySql.Append("M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME, D_CORPTYPE.NAME AS CORP_TYPE, D_BELONG.NAME AS BELONG ");
            stbPsnQuerySql.Append("FROM ((((((((((M_PERSON_COMMON INNER JOIN M_PSNCHGRECORD ON M_PERSON_COMMON.PSNSN=M_PSNCHGRECORD.PSNSN) ");
            stbPsnQuerySql.Append("LEFT JOIN M_PSNAPPOINTEDHOSPITAL ON M_PERSON_COMMON.PSNSN = M_PSNAPPOINTEDHOSPITAL.PSNSN) ");
            // Each hospital slot is joined to its own VIEW_AREA alias. The alias numbers do not
            // follow the slot numbers, but every alias is used only for its own slot.
            stbPsnQuerySql.Append("LEFT JOIN VIEW_AREA ON M_PSNAPPOINTEDHOSPITAL.HOSP_1 = VIEW_AREA.MI_CODE) ");
            stbPsnQuerySql.Append("LEFT JOIN VIEW_AREA AS VIEW_AREA_1 ON M_PSNAPPOINTEDHOSPITAL.HOSP_2 = VIEW_AREA_1.MI_CODE) ");
            stbPsnQuerySql.Append("LEFT JOIN VIEW_AREA AS VIEW_AREA_3 ON M_PSNAPPOINTEDHOSPITAL.HOSP_3 = VIEW_AREA_3.MI_CODE) ");
            stbPsnQuerySql.Append("LEFT JOIN VIEW_AREA AS VIEW_AREA_2 ON M_PSNAPPOINTEDHOSPITAL.HOSP_4 = VIEW_AREA_2.MI_CODE) ");
            stbPsnQuerySql.Append("LEFT JOIN VIEW_AREA AS VIEW_AREA_4 ON M_PSNAPPOINTEDHOSPITAL.HOSP_5 = VIEW_AREA_4.MI_CODE) ");
            stbPsnQuerySql.Append("INNER JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID) ");
            stbPsnQuerySql.Append("INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN) ");
            stbPsnQuerySql.Append("INNER JOIN D_CORPTYPE ON M_CORPORATION_COMMON.CORPTYPE = D_CORPTYPE.CODE) ");
            stbPsnQuerySql.Append("LEFT JOIN D_BELONG ON M_CORPORATION_COMMON.BELONG = D_BELONG.CODE ");
            // Only change records with CHGTYPE 'D' and APPROVEFLAG 1 bring a person into the list.
            stbPsnQuerySql.Append("WHERE M_PSNCHGRECORD.CHGTYPE= 'D' and M_PSNCHGRECORD.approveflag=1 ");
            // The condition is appended without change or escaping, so it must start with " AND"
            // or be empty for the SQL to stay valid.
            stbPsnQuerySql.Append(condition);
            return db.GetDataSet(stbPsnQuerySql.ToString());
        }

        /// <summary>
        /// 按条件查询人员医院变更信息
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <param name="psnSNs">人员编号</param>
        public DataSet GetPsnHospChangeInfo(string corpSN, IList<string> psnSNs)
        {
            #region "1.构建表结构"

            // The company number must be numeric; it is normalised once and reused in every
            // per-person query.
            corpSN = SqlNumber(corpSN);

            DataSet recordDs = new DataSet();

            // The result table's column names must match the names written below, including the
            // Hosp_n_..._Old/New names built from FIELDNAME.
            DataTable dtPrintInformationTable = BuildPsnHospChangeDataTable();

            recordDs.Tables.Add(dtPrintInformationTable);

            #endregion

            #region "2.按条件循环查询"

            // The base query ends with a space and its WHERE clause, so the per-person AND clauses
            // can be appended directly.
            string sqlPsnListWantToModifyAppointedHospital = "SELECT M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME, HOSP_1.MI_CODE AS HOSP_1_CODE, HOSP_1.SHORT_NAME AS HOSP_1_NAME, HOSP_2.MI_CODE AS HOSP_2_CODE, HOSP_2.SHORT_NAME AS HOSP_2_NAME, HOSP_3.MI_CODE AS HOSP_3_CODE, HOSP_3.SHORT_NAME AS HOSP_3_NAME, HOSP_4.MI_CODE AS HOSP_4_CODE, HOSP_4.SHORT_NAME AS HOSP_4_NAME, HOSP_5.MI_CODE AS HOSP_5_CODE, HOSP_5.SHORT_NAME AS HOSP_5_NAME FROM (((((((M_PSNAPPOINTEDHOSPITAL LEFT JOIN VIEW_AREA AS HOSP_1 ON M_PSNAPPOINTEDHOSPITAL.HOSP_1 = HOSP_1.MI_CODE) LEFT JOIN VIEW_AREA AS HOSP_2 ON M_PSNAPPOINTEDHOSPITAL.HOSP_2 = HOSP_2.MI_CODE) LEFT JOIN VIEW_AREA AS HOSP_3 ON M_PSNAPPOINTEDHOSPITAL.HOSP_3 = HOSP_3.MI_CODE) LEFT JOIN VIEW_AREA AS HOSP_4 ON M_PSNAPPOINTEDHOSPITAL.HOSP_4 = HOSP_4.MI_CODE) LEFT JOIN VIEW_AREA AS HOSP_5 ON M_PSNAPPOINTEDHOSPITAL.HOSP_5 = HOSP_5.MI_CODE) INNER JOIN M_PERSON_COMMON ON M_PSNAPPOINTEDHOSPITAL.PSNSN = M_PERSON_COMMON.PSNSN) INNER JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID) INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN WHERE M_PERSON_COMMON.STATUS = '1' ";

            string strSqlTmp;

            DataSet dsPsnHospList = new DataSet();

            DataRow drPerHospUriList = null;

            // Every person makes its own two queries, so the number of database round trips grows
            // with the list.
            foreach (string psnSNItem in psnSNs)
            {
                string sPsnSN = SqlNumber(psnSNItem);

                strSqlTmp = sqlPsnListWantToModifyAppointedHospital + "AND M_CORPORATION_COMMON.CORPSN = " + corpSN + " AND M_PERSON_COMMON.PSNSN = " + sPsnSN + "";
                // The query filters on both company and person, so a person who belongs to another
                // company gets no row.
                dsPsnHospList = db.ExecuteDataSet(strSqlTmp);

                // A person with no current hospital row in this company is skipped silently and
                // adds nothing to the output.
                if (dsPsnHospList != null && dsPsnHospList.Tables.Count > 0 && dsPsnHospList.Tables[0].Rows.Count > 0)//应该存在
                {
                    drPerHospUriList = dtPrintInformationTable.NewRow();
                    #region "3.查询结果拼凑为固定的结构"


                    // DataRow lookups fall back to a case-insensitive match, so names such as
                    // "IDCard" find the IDCARD column that the SQL aliases produced.
                    drPerHospUriList["IDCard"] = dsPsnHospList.Tables[0].Rows[0]["IDCard"];
                    drPerHospUriList["Psn_Name"] = dsPsnHospList.Tables[0].Rows[0]["Psn_Name"];
                    drPerHospUriList["SSN"] = dsPsnHospList.Tables[0].Rows[0]["SSN"];
                    drPerHospUriList["Corp_Name"] = dsPsnHospList.Tables[0].Rows[0]["Corp_Name"];

                    // The current hospitals are written into both the Old and the New columns
                    // first. Slots the latest change did not touch then show the same value twice.
                    drPerHospUriList["Hosp_1_Code_Old"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_1_Code"];
                    drPerHospUriList["Hosp_1_Name_Old"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_1_Name"];
                    drPerHospUriList["Hosp_2_Code_Old"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_2_Code"];
                    drPerHospUriList["Hosp_2_Name_Old"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_2_Name"];
                    drPerHospUriList["Hosp_3_Code_Old"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_3_Code"];
                    drPerHospUriList["Hosp_3_Name_Old"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_3_Name"];
                    drPerHospUriList["Hosp_4_Code_Old"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_4_Code"];
                    drPerHospUriList["Hosp_4_Name_Old"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_4_Name"];
                    drPerHospUriList["Hosp_5_Code_Old"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_5_Code"];
                    drPerHospUriList["Hosp_5_Name_Old"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_5_Name"];

                    drPerHospUriList["Hosp_1_Code_New"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_1_Code"];
                    drPerHospUriList["Hosp_1_Name_New"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_1_Name"];
                    drPerHospUriList["Hosp_2_Code_New"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_2_Code"];
                    drPerHospUriList["Hosp_2_Name_New"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_2_Name"];
                    drPerHospUriList["Hosp_3_Code_New"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_3_Code"];
                    drPerHospUriList["Hosp_3_Name_New"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_3_Name"];
                    drPerHospUriList["Hosp_4_Code_New"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_4_Code"];
                    drPerHospUriList["Hosp_4_Name_New"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_4_Name"];
                    drPerHospUriList["Hosp_5_Code_New"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_5_Code"];
                    drPerHospUriList["Hosp_5_Name_New"] = dsPsnHospList.Tables[0].Rows[0]["Hosp_5_Name"];

                    // The detail rows come from the person's CHGTYPE 'D' change record with the
                    // highest PSNCHGSN for this company.
                    string sqlPsnHospChgHistoryInfo = "SELECT M_PSNCHGDETAIL.FIELDNAME, M_PSNCHGDETAIL.OLDVALUE AS HOSP_CODE, M_PSNCHGDETAIL.OLDDISPLAYVALUE AS HOSP_NAME FROM M_PSNCHGDETAIL INNER JOIN M_PSNCHGRECORD ON M_PSNCHGDETAIL.PSNCHGSN = M_PSNCHGRECORD.PSNCHGSN WHERE M_PSNCHGRECORD.PSNCHGSN  in (SELECT MAX(PSNCHGSN) FROM M_PSNCHGRECORD " + " WHERE PSNSN = " + sPsnSN + "" + "  AND CORPSN = " + corpSN + " " + "  AND CHGTYPE = 'D')";//查询人员历史记录
                    dsPsnHospList = db.ExecuteDataSet(sqlPsnHospChgHistoryInfo);

                    string sFieldName = string.Empty;
                    if (dsPsnHospList != null && dsPsnHospList.Tables.Count > 0)
                    {
                        for (int i = 0; i < dsPsnHospList.Tables[0].Rows.Count; i++)
                        {
                            // The slot number is the last character of FIELDNAME, so "HOSP_3"
                            // selects the Hosp_3 columns. An empty FIELDNAME throws, and an ending
                            // other than 1 to 5 names a column that does not exist.
                            sFieldName = dsPsnHospList.Tables[0].Rows[i]["FieldName"].ToString();
                            sFieldName = sFieldName.Substring(sFieldName.Length - 1, 1);


                            // The Old columns are overwritten with the value stored before the
                            // change, and the New code gets "(*)" appended. For example a current
                            // code X becomes X(*), while a DBNull code becomes just "(*)".
                            drPerHospUriList["Hosp_" + sFieldName + "_Code_Old"] = dsPsnHospList.Tables[0].Rows[i]["Hosp_Code"];
                            drPerHospUriList["Hosp_" + sFieldName + "_Name_Old"] = dsPsnHospList.Tables[0].Rows[i]["Hosp_Name"];
                            drPerHospUriList["Hosp_" + sFieldName + "_Code_New"] = drPerHospUriList["Hosp_" + sFieldName + "_Code_New"] + "(*)";
                        }
                    }

                    // The row is added only after every changed slot has been patched.
                    dtPrintInformationTable.Rows.Add(drPerHospUriList);

                    #endregion
                }
            }
            #endregion
            return recordDs;
        }

        /// <summary>
        /// 建立人员医院变更查询结果的表结构
        /// </summary>
        private DataTable BuildPsnHospChangeDataTable()
        {
            DataTable dtPrintInformation = new DataTable();
            // All columns are strings: four identity columns followed by code and name pairs for
            // slots 1 to 5, old and then new.
            dtPrintInformation.Columns.Add("SSN", typeof(string));
            dtPrintInformation.Columns.Add("Corp_Name", typeof(string));
            dtPrintInformation.Columns.Add("IDCard", typeof(string));
            dtPrintInformation.Columns.Add("Psn_Name", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_1_Code_Old", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_1_Name_Old", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_2_Code_Old", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_2_Name_Old", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_3_Code_Old", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_3_Name_Old", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_4_Code_Old", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_4_Name_Old", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_5_Code_Old", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_5_Name_Old", typeof(string));

            dtPrintInformation.Columns.Add("Hosp_1_Code_New", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_1_Name_New", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_2_Code_New", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_2_Name_New", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_3_Code_New", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_3_Name_New", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_4_Code_New", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_4_Name_New", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_5_Code_New", typeof(string));
            dtPrintInformation.Columns.Add("Hosp_5_Name_New", typeof(string));
            return dtPrintInformation;
        }

        #endregion




        #region "个人信息"

        /// <summary>
        /// 保存人员信息
        /// </summary>
        /// <param name="dsInfo">保存数据</param>
        /// <param name="sErrMsg">错误的话，要将错误的信息说明返回</param>
        /// <param name="sPsnSN">生成的个人编号，如果个人信息表数据集为空，则返回为空</param>
        /// <returns>成功返回True;失败返回False和相应的错误信息</returns>
        /// <history>
        /// 2007-08-13 创建
        /// </history>
        public bool SavePersonInfo(DataSet dsInfo, out string sErrMsg, out string sPsnSN)
        {
            // Both out values start empty. sPsnSN is set before the first insert and stays set
            // even if the save later fails, so callers must check the return value.
            sErrMsg = "";
            sPsnSN = "";
            bool bIsSuccess = true;


            using (DbConnection connection = db.CreateConnection())
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (DbTransaction trans = db.BeginTransaction(connection))
                {
                    try
                    {
                        StringBuilder insertSql = new StringBuilder();
                        // The person number is drawn without the transaction, so a failed save
                        // still uses up a number.
                        sPsnSN = Util.GetSerialNo("PSNSN");
                        string opDate = Util.GetSysDate();
                        // The PersonCommon table is required, and only its first row is saved.
                        DataRow dr = dsInfo.Tables["PersonCommon"].Rows[0];

                        #region "用户基础信息表"
                        // Every M_PERSON_COMMON column is passed as a parameter. PHOTO is declared
                        // binary so that the image bytes are not converted to text.
                        insertSql.Append("INSERT INTO M_PERSON_COMMON (PSNSN,DEPT_ID,IDCARD,NAME,SEX,BIRTH,NATION,RESIDENTTYPE,EDUCATION,PSNSTATUS,WORKDATE,RESIDENT,RESIDENTADDR,RESIDENTZIP,ADDRESS,ZIP,TEL,");
                        insertSql.Append("LINKMAN,LINKMANTEL,FEEPSNTYPE,DEPUTYBANK,DEPUTYBANKACCOUNT,TRANSTYPE,PSNDELEFEETYPE,FEEFIRSTTIME,FEELASTTIME,PSNDELEFEEACCOUNT,COUNTRY,");
                        insertSql.Append("OPERATOR,OPDATE,EXP_STATUS,EXP_BATCH_NO,EXP_DATE,INPUT_OPERATOR,CELLPHONE,ZJLX,ZJHM,WJZJLX,WJZJHM,WJJLZHM,PHOTO,OUT_POSTPAY) ");
                        insertSql.Append(" Values (@PSNSN,@DEPT_ID,@IDCARD,@NAME,@SEX,@BIRTH,@NATION,@RESIDENTTYPE,@EDUCATION,@PSNSTATUS,@WORKDATE,@RESIDENT,@RESIDENTADDR,@RESIDENTZIP,@ADDRESS,@ZIP,@TEL,");
                        insertSql.Append("@LINKMAN,@LINKMANTEL,@FEEPSNTYPE,@DEPUTYBANK,@DEPUTYBANKACCOUNT,@TRANSTYPE,@PSNDELEFEETYPE,@FEEFIRSTTIME,@FEELASTTIME,@PSNDELEFEEACCOUNT,@COUNTRY,");
                        insertSql.Append("@OPERATOR,@OPDATE,@EXP_STATUS,@EXP_BATCH_NO,@EXP_DATE,@INPUT_OPERATOR,@CELLPHONE,@ZJLX,@ZJHM,@WJZJLX,@WJZJHM,@WJJLZHM,@PHOTO,@OUT_POSTPAY) ");
                        DbCommand cmdCommon = db.CreateCommand(CommandType.Text, insertSql.ToString());
                        cmdCommon.Connection = connection;
                        cmdCommon.Transaction = trans;
                        db.AddParameter(cmdCommon, "PSNSN");
                        db.AddParameter(cmdCommon, "DEPT_ID");
                        db.AddParameter(cmdCommon, "IDCARD");
                        db.AddParameter(cmdCommon, "NAME");
                        db.AddParameter(cmdCommon, "SEX");
                        db.AddParameter(cmdCommon, "BIRTH");
                        db.AddParameter(cmdCommon, "NATION");
                        db.AddParameter(cmdCommon, "RESIDENTTYPE");
                        db.AddParameter(cmdCommon, "EDUCATION");
                        db.AddParameter(cmdCommon, "PSNSTATUS");
                        db.AddParameter(cmdCommon, "WORKDATE");
                        db.AddParameter(cmdCommon, "RESIDENT");
                        db.AddParameter(cmdCommon, "RESIDENTADDR");
                        db.AddParameter(cmdCommon, "RESIDENTZIP");
                        db.AddParameter(cmdCommon, "ADDRESS");
                        db.AddParameter(cmdCommon, "ZIP");
                        db.AddParameter(cmdCommon, "TEL");
                        db.AddParameter(cmdCommon, "LINKMAN");
                        db.AddParameter(cmdCommon, "LINKMANTEL");
                        db.AddParameter(cmdCommon, "FEEPSNTYPE");
                        db.AddParameter(cmdCommon, "DEPUTYBANK");
                        db.AddParameter(cmdCommon, "DEPUTYBANKACCOUNT");
                        db.AddParameter(cmdCommon, "TRANSTYPE");
                        db.AddParameter(cmdCommon, "PSNDELEFEETYPE");
                        db.AddParameter(cmdCommon, "FEEFIRSTTIME");
                        db.AddParameter(cmdCommon, "FEELASTTIME");
                        db.AddParameter(cmdCommon, "PSNDELEFEEACCOUNT");
                        db.AddParameter(cmdCommon, "COUNTRY");
                        db.AddParameter(cmdCommon, "OPERATOR");
                        db.AddParameter(cmdCommon, "OPDATE");
                        db.AddParameter(cmdCommon, "EXP_STATUS");
                        db.AddParameter(cmdCommon, "EXP_BATCH_NO");
                        db.AddParameter(cmdCommon, "EXP_DATE");
                        db.AddParameter(cmdCommon, "INPUT_OPERATOR");
                        db.AddParameter(cmdCommon, "CELLPHONE");
                        db.AddParameter(cmdCommon, "WJZJLX");
                        db.AddParameter(cmdCommon, "WJZJHM");
                        db.AddParameter(cmdCommon, "WJJLZHM");
                        db.AddParameter(cmdCommon, "ZJLX");
                        db.AddParameter(cmdCommon, "ZJHM");
                        db.AddParameter(cmdCommon, "PHOTO", DbType.Binary);
                        db.AddParameter(cmdCommon, "OUT_POSTPAY");
                        db.SetParameterValue(cmdCommon, "PSNSN", sPsnSN);
                        db.SetParameterValue(cmdCommon, "DEPT_ID", dr["DEPT_ID"].ToString());
                        db.SetParameterValue(cmdCommon, "IDCARD", dr["IDCARD"].ToString());
                        db.SetParameterValue(cmdCommon, "NAME", dr["NAME"].ToString());
                        db.SetParameterValue(cmdCommon, "SEX", dr["SEX"].ToString());
                        db.SetParameterValue(cmdCommon, "BIRTH", dr["BIRTH"].ToString());
                        db.SetParameterValue(cmdCommon, "NATION", dr["NATION"].ToString());
                        db.SetParameterValue(cmdCommon, "RESIDENTTYPE", dr["RESIDENTTYPE"].ToString());
                        db.SetParameterValue(cmdCommon, "EDUCATION", dr["EDUCATION"].ToString());
                        db.SetParameterValue(cmdCommon, "PSNSTATUS", dr["PSNSTATUS"].ToString());
                        db.SetParameterValue(cmdCommon, "WORKDATE", dr["WORKDATE"].ToString());
                        db.SetParameterValue(cmdCommon, "RESIDENT", dr["RESIDENT"].ToString());
                        db.SetParameterValue(cmdCommon, "RESIDENTADDR", dr["RESIDENTADDR"].ToString());
                        db.SetParameterValue(cmdCommon, "RESIDENTZIP", dr["RESIDENTZIP"].ToString());
                        db.SetParameterValue(cmdCommon, "ADDRESS", dr["ADDRESS"].ToString());
                        db.SetParameterValue(cmdCommon, "ZIP", dr["ZIP"].ToString());
                        db.SetParameterValue(cmdCommon, "TEL", dr["TEL"].ToString());
                        db.SetParameterValue(cmdCommon, "LINKMAN", dr["LINKMAN"].ToString());
                        db.SetParameterValue(cmdCommon, "LINKMANTEL", dr["LINKMANTEL"].ToString());
                        db.SetParameterValue(cmdCommon, "FEEPSNTYPE", dr["FEEPSNTYPE"].ToString());
                        db.SetParameterValue(cmdCommon, "DEPUTYBANK", dr["DEPUTYBANK"].ToString());
                        db.SetParameterValue(cmdCommon, "DEPUTYBANKACCOUNT", dr["DEPUTYBANKACCOUNT"].ToString());
                        db.SetParameterValue(cmdCommon, "TRANSTYPE", dr["TRANSTYPE"].ToString());
                        db.SetParameterValue(cmdCommon, "PSNDELEFEETYPE", dr["PSNDELEFEETYPE"].ToString());
                        // An empty fee start or end time is passed as null, not as an empty
                        // string.
                        if (!string.IsNullOrEmpty(dr["FEEFIRSTTIME"].ToString()))
                        {
                            db.SetParameterValue(cmdCommon, "FEEFIRSTTIME", dr["FEEFIRSTTIME"].ToString());
                        }
                        else
                        {
                            db.SetParameterValue(cmdCommon, "FEEFIRSTTIME", null);
                        }
                        if (!string.IsNullOrEmpty(dr["FEELASTTIME"].ToString()))
                        {
                            db.SetParameterValue(cmdCommon, "FEELASTTIME", dr["FEELASTTIME"].ToString());
                        }
                        else
                        {
                            db.SetParameterValue(cmdCommon, "FEELASTTIME", null);
                        }
                        db.SetParameterValue(cmdCommon, "PSNDELEFEEACCOUNT", dr["PSNDELEFEEACCOUNT"].ToString());
                        db.SetParameterValue(cmdCommon, "COUNTRY", dr["COUNTRY"].ToString());
                        db.SetParameterValue(cmdCommon, "OPERATOR", dr["OPERATOR"].ToString());
                        db.SetParameterValue(cmdCommon, "OPDATE", opDate);
                        db.SetParameterValue(cmdCommon, "EXP_STATUS", dr["EXP_STATUS"].ToString());
                        // The export batch and date always start as null for a newly created
                        // person.
                        db.SetParameterValue(cmdCommon, "EXP_BATCH_NO", null);
                        db.SetParameterValue(cmdCommon, "EXP_DATE", null);
                        db.SetParameterValue(cmdCommon, "INPUT_OPERATOR", dr["INPUT_OPERATOR"].ToString());
                        db.SetParameterValue(cmdCommon, "CELLPHONE", dr["CELLPHONE"].ToString());
                        db.SetParameterValue(cmdCommon, "ZJLX", dr["ZJLX"].ToString());
                        db.SetParameterValue(cmdCommon, "ZJHM", dr["ZJHM"].ToString());
                        // These foreign-document fields and the photo are passed as the raw field
                        // values, so DBNull stays DBNull rather than becoming "".
                        db.SetParameterValue(cmdCommon, "WJZJLX", dr["WJZJLX"]);
                        db.SetParameterValue(cmdCommon, "WJZJHM", dr["WJZJHM"]);
                        db.SetParameterValue(cmdCommon, "WJJLZHM", dr["WJJLZHM"]);
                        db.SetParameterValue(cmdCommon, "PHOTO", dr["PHOTO"]);
                        // Only the value "1" is kept; anything else, including "0", is stored as
                        // null.
                        if (dr["OUT_POSTPAY"].ToString() == "1")
                        {
                            db.SetParameterValue(cmdCommon, "OUT_POSTPAY", dr["OUT_POSTPAY"].ToString());
                        }
                        else
                        {
                            db.SetParameterValue(cmdCommon, "OUT_POSTPAY", null);
                        }
                        cmdCommon.ExecuteNonQuery();
                        // The buffer is cleared so that each optional table below starts with
                        // fresh INSERT text on the same command variable.
                        insertSql.Remove(0, insertSql.Length);
                        #endregion

                        // A salary row is written only when SALARY is non-empty in the common row.
                        if (!string.IsNullOrEmpty(dr["SALARY"].ToString()))
                        {

                            #region "用户工资信息表"
                            // The YEAR column name is quoted with brackets; its value comes from
                            // the @BIZYEAR parameter.
                            insertSql.Append("INSERT INTO M_PSNSALARY (PSNSN,[YEAR],AVGSALARY,");
                            insertSql.Append("OPERATOR,OPDATE) ");
                            insertSql.Append(" Values (@PSNSN,@BIZYEAR,@AVGSALARY,");
                            insertSql.Append("@OPERATOR,@OPDATE) ");
                            cmdCommon = db.CreateCommand(CommandType.Text, insertSql.ToString());
                            cmdCommon.Connection = connection;
                            cmdCommon.Transaction = trans;
                            db.AddParameter(cmdCommon, "PSNSN");
                            db.AddParameter(cmdCommon, "BIZYEAR");
                            db.AddParameter(cmdCommon, "AVGSALARY");
                            db.AddParameter(cmdCommon, "OPERATOR");
                            db.AddParameter(cmdCommon, "OPDATE");

                            db.SetParameterValue(cmdCommon, "PSNSN", sPsnSN);
                            // The year comes from the system business year, not from the input
                            // row.
                            db.SetParameterValue(cmdCommon, "BIZYEAR", SysUtil.Util.GetBizYear());
                            db.SetParameterValue(cmdCommon, "AVGSALARY", dr["SALARY"].ToString());
                            db.SetParameterValue(cmdCommon, "OPERATOR", dr["OPERATOR"].ToString());
                            db.SetParameterValue(cmdCommon, "OPDATE", opDate);
                            cmdCommon.ExecuteNonQuery();
                            insertSql.Remove(0, insertSql.Length);
                            #endregion
                        }

                        // SIXIAN data is optional; the table must exist and hold at least one row,
                        // and only the first row is used.
                        if (dsInfo.Tables["PersonSX"] != null && dsInfo.Tables["PersonSX"].Rows.Count > 0)
                        {
                            #region "用户残疾信息表"

                            // From here on dr points at the SIXIAN row, so OPERATOR, EXP_STATUS
                            // and INPUT_OPERATOR below are read from that row.
                            dr = dsInfo.Tables["PersonSX"].Rows[0];
                            insertSql.Append("INSERT INTO M_PERSON_SIXIAN (PSNSN,LISTADDR_CODE,HANGDICAPCERTCODE,SIDELINE,RESIDENTCODE,RESIDENTENDTIME,PSNSPECIALID,REGARDTIME,");
                            insertSql.Append("OPERATOR,OPDATE,EXP_STATUS,EXP_BATCH_NO,EXP_DATE,INPUT_OPERATOR,DYBS,GETBILLMETHOD,EMAIL,HM_FLAG,HM_STARTDATE,HM_ENDDATE,POSTPRO,POSTDIS,POSTADDR,LISTZIP) ");
                            insertSql.Append(" Values (@PSNSN,@LISTADDR_CODE,@HANGDICAPCERTCODE,@SIDELINE,@RESIDENTCODE,@RESIDENTENDTIME,@PSNSPECIALID,@REGARDTIME,");
                            insertSql.Append("@OPERATOR,@OPDATE,@EXP_STATUS,@EXP_BATCH_NO,@EXP_DATE,@INPUT_OPERATOR,@DYBS,@GETBILLMETHOD,@EMAIL,@HM_FLAG,@HM_STARTDATE,@HM_ENDDATE,@POSTPRO,@POSTDIS,@POSTADDR,@LISTZIP) ");
                            cmdCommon = db.CreateCommand(CommandType.Text, insertSql.ToString());
                            cmdCommon.Connection = connection;
                            cmdCommon.Transaction = trans;
                            db.AddParameter(cmdCommon, "PSNSN");
                            db.AddParameter(cmdCommon, "LISTADDR_CODE");
                            db.AddParameter(cmdCommon, "HANGDICAPCERTCODE");
                            db.AddParameter(cmdCommon, "SIDELINE");
                            db.AddParameter(cmdCommon, "RESIDENTCODE");
                            db.AddParameter(cmdCommon, "RESIDENTENDTIME");
                            db.AddParameter(cmdCommon, "PSNSPECIALID");
                            db.AddParameter(cmdCommon, "REGARDTIME");
                            db.AddParameter(cmdCommon, "OPERATOR");
                            db.AddParameter(cmdCommon, "OPDATE");
                            db.AddParameter(cmdCommon, "EXP_STATUS");
                            db.AddParameter(cmdCommon, "EXP_BATCH_NO");
                            db.AddParameter(cmdCommon, "EXP_DATE");
                            db.AddParameter(cmdCommon, "INPUT_OPERATOR");
                            db.AddParameter(cmdCommon, "DYBS");
                            db.AddParameter(cmdCommon, "GETBILLMETHOD");
                            db.AddParameter(cmdCommon, "EMAIL");
                            db.AddParameter(cmdCommon, "HM_FLAG");
                            db.AddParameter(cmdCommon, "HM_STARTDATE");
                            db.AddParameter(cmdCommon, "HM_ENDDATE");
                            db.AddParameter(cmdCommon, "POSTPRO");
                            db.AddParameter(cmdCommon, "POSTDIS");
                            db.AddParameter(cmdCommon, "POSTADDR");
                            db.AddParameter(cmdCommon, "LISTZIP");
                            db.SetParameterValue(cmdCommon, "PSNSN", sPsnSN);
                            db.SetParameterValue(cmdCommon, "LISTADDR_CODE", dr["LISTADDR_CODE"].ToString());
                            db.SetParameterValue(cmdCommon, "HANGDICAPCERTCODE", dr["HANGDICAPCERTCODE"].ToString());
                            db.SetParameterValue(cmdCommon, "SIDELINE", dr["SIDELINE"].ToString());
                            db.SetParameterValue(cmdCommon, "RESIDENTCODE", dr["RESIDENTCODE"].ToString());
                            if (!string.IsNullOrEmpty(dr["RESIDENTENDTIME"].ToString()))
                            {
                                db.SetParameterValue(cmdCommon, "RESIDENTENDTIME", dr["RESIDENTENDTIME"].ToString());
                            }
                            else
                            {
                                db.SetParameterValue(cmdCommon, "RESIDENTENDTIME", null);
                            }
                            // The PSNSPECIALID column is filled from the input column PSNSPECIAL.
                            db.SetParameterValue(cmdCommon, "PSNSPECIALID", dr["PSNSPECIAL"].ToString());
                            {
                                if (!string.IsNullOrEmpty(dr["REGARDTIME"].ToString()))
                                {
                                    db.SetParameterValue(cmdCommon, "REGARDTIME", dr["REGARDTIME"].ToString());
                                }
                                else
                                {
                                    db.SetParameterValue(cmdCommon, "REGARDTIME", null);
                                }
                            }
                            db.SetParameterValue(cmdCommon, "OPERATOR", dr["OPERATOR"].ToString());
                            db.SetParameterValue(cmdCommon, "OPDATE", opDate);
                            db.SetParameterValue(cmdCommon, "EXP_STATUS", dr["EXP_STATUS"].ToString());
                            db.SetParameterValue(cmdCommon, "EXP_BATCH_NO", null);
                            db.SetParameterValue(cmdCommon, "EXP_DATE", null);
                            db.SetParameterValue(cmdCommon, "INPUT_OPERATOR", dr["INPUT_OPERATOR"].ToString());
                            db.SetParameterValue(cmdCommon, "DYBS", dr["DYBS"].ToString());
                            db.SetParameterValue(cmdCommon, "GETBILLMETHOD", dr["GETBILLMETHOD"].ToString());
                            db.SetParameterValue(cmdCommon, "EMAIL", dr["EMAIL"].ToString());
                            // These newer columns are passed as raw field values, so DBNull is
                            // kept as null.
                            db.SetParameterValue(cmdCommon, "HM_FLAG", dr["HM_FLAG"]);
                            db.SetParameterValue(cmdCommon, "HM_STARTDATE", dr["HM_STARTDATE"]);
                            db.SetParameterValue(cmdCommon, "HM_ENDDATE", dr["HM_ENDDATE"]);
                            db.SetParameterValue(cmdCommon, "POSTPRO", dr["POSTPRO"]);
                            db.SetParameterValue(cmdCommon, "POSTDIS", dr["POSTDIS"]);
                            db.SetParameterValue(cmdCommon, "POSTADDR", dr["POSTADDR"]);
                            db.SetParameterValue(cmdCommon, "LISTZIP", dr["LISTZIP"]);
                            cmdCommon.ExecuteNonQuery();
                            insertSql.Remove(0, insertSql.Length);

                            #endregion

                            // The pension-grade row is written only when SIXIAN data exists and
                            // its YangLaoJiShu is non-empty.
                            if (!string.IsNullOrEmpty(dr["YangLaoJiShu"].ToString()))
                            {

                                #region "用户养老档次信息表"
                                insertSql.Append("INSERT INTO M_PSNYANGLAODANGCI (PSNSN,[YEAR],YangLaoJiShu,");
                                insertSql.Append("OPERATOR,OPDATE) ");
                                insertSql.Append(" Values (@PSNSN,@BIZYEAR,@YangLaoJiShu,");
                                insertSql.Append("@OPERATOR,@OPDATE) ");
                                cmdCommon = db.CreateCommand(CommandType.Text, insertSql.ToString());
                                cmdCommon.Connection = connection;
                                cmdCommon.Transaction = trans;
                                db.AddParameter(cmdCommon, "PSNSN");
                                db.AddParameter(cmdCommon, "BIZYEAR");
                                db.AddParameter(cmdCommon, "YangLaoJiShu");
                                db.AddParameter(cmdCommon, "operator");
                                db.AddParameter(cmdCommon, "opdate");

                                db.SetParameterValue(cmdCommon, "PSNSN", sPsnSN);
                                // As with salary, the row's YEAR is the current business year.
                                db.SetParameterValue(cmdCommon, "BIZYEAR", SysUtil.Util.GetBizYear());
                                db.SetParameterValue(cmdCommon, "YangLaoJiShu", dr["YangLaoJiShu"].ToString());
                                db.SetParameterValue(cmdCommon, "operator", dr["OPERATOR"].ToString());
                                db.SetParameterValue(cmdCommon, "opdate", opDate);
                                cmdCommon.ExecuteNonQuery();
                                insertSql.Remove(0, insertSql.Length);
                                #endregion
                            }
                        }

                        // Medical data is optional. The appointed-hospital insert sits inside this
                        // block, so it runs only when a medical row is present.
                        if (dsInfo.Tables["PersonMedical"] != null && dsInfo.Tables["PersonMedical"].Rows.Count > 0)
                        {
                            #region "用户医保信息表"
                            // From here on dr points at the medical row, and the hospital codes
                            // below are also read from it.
                            dr = dsInfo.Tables["PersonMedical"].Rows[0];
                            insertSql.Append("INSERT INTO M_PERSON_MEDICAL (PSNSN,RETIREDATE,RETIRETYPE,MEDPSNTYPE,REALCORPNAME,CONFDATE,MARRIAGE,SPECDISEASE,");
                            insertSql.Append("OPERATOR,OPDATE,EXP_STATUS,EXP_BATCH_NO,EXP_DATE,INPUT_OPERATOR,RETFEETYPE,PSNACCTMANAGESTATE,FEEPOSTOFFICE,JINGCARD,SOCIALIZED_STREET,");
                            insertSql.Append("JOBLESSTYPE,ENJOYBEGINTIME,CONTINUETIME,PREVIOUSIDENTITYENDDATE) ");
                            insertSql.Append(" Values (@PSNSN,@RETIREDATE,@RETIRETYPE,@MEDPSNTYPE,@REALCORPNAME,@CONFDATE,@MARRIAGE,@SPECDISEASE,");
                            insertSql.Append("@OPERATOR,@OPDATE,@EXP_STATUS,@EXP_BATCH_NO,@EXP_DATE,@INPUT_OPERATOR,@RETFEETYPE,@PSNACCTMANAGESTATE,@FEEPOSTOFFICE,@JINGCARD,@SOCIALIZED_STREET,");
                            insertSql.Append("@JOBLESSTYPE,@ENJOYBEGINTIME,@CONTINUETIME,@PREVIOUSIDENTITYENDDATE) ");
                            cmdCommon = db.CreateCommand(CommandType.Text, insertSql.ToString());
                            cmdCommon.Connection = connection;
                            cmdCommon.Transaction = trans;
                            db.AddParameter(cmdCommon, "PSNSN");
                            db.AddParameter(cmdCommon, "RETIREDATE");
                            db.AddParameter(cmdCommon, "RETIRETYPE");
                            db.AddParameter(cmdCommon, "MEDPSNTYPE");
                            db.AddParameter(cmdCommon, "REALCORPNAME");
                            db.AddParameter(cmdCommon, "CONFDATE");
                            db.AddParameter(cmdCommon, "MARRIAGE");
                            db.AddParameter(cmdCommon, "SPECDISEASE");
                            db.AddParameter(cmdCommon, "OPERATOR");
                            db.AddParameter(cmdCommon, "OPDATE");
                            db.AddParameter(cmdCommon, "EXP_STATUS");
                            db.AddParameter(cmdCommon, "EXP_BATCH_NO");
                            db.AddParameter(cmdCommon, "EXP_DATE");
                            db.AddParameter(cmdCommon, "INPUT_OPERATOR");
                            db.AddParameter(cmdCommon, "RETFEETYPE");
                            db.AddParameter(cmdCommon, "PSNACCTMANAGESTATE");
                            db.AddParameter(cmdCommon, "FEEPOSTOFFICE");
                            db.AddParameter(cmdCommon, "JINGCARD");
                            db.AddParameter(cmdCommon, "SOCIALIZED_STREET");
                            db.AddParameter(cmdCommon, "JOBLESSTYPE");
                            db.AddParameter(cmdCommon, "ENJOYBEGINTIME");
                            db.AddParameter(cmdCommon, "CONTINUETIME");
                            db.AddParameter(cmdCommon, "PREVIOUSIDENTITYENDDATE");

                            db.SetParameterValue(cmdCommon, "PSNSN", sPsnSN);
                            if (!string.IsNullOrEmpty(dr["RETIREDATE"].ToString()))
                            {
                                db.SetParameterValue(cmdCommon, "RETIREDATE", dr["RETIREDATE"].ToString());
                            }
                            else
                            {
                                db.SetParameterValue(cmdCommon, "RETIREDATE", null);
                            }
                            db.SetParameterValue(cmdCommon, "RETIRETYPE", dr["RETIRETYPE"].ToString());
                            db.SetParameterValue(cmdCommon, "MEDPSNTYPE", dr["MEDPSNTYPE"].ToString());
                            db.SetParameterValue(cmdCommon, "REALCORPNAME", dr["REALCORPNAME"].ToString());
                            if (!string.IsNullOrEmpty(dr["CONFDATE"].ToString()))
                            {
                                db.SetParameterValue(cmdCommon, "CONFDATE", dr["CONFDATE"].ToString());
                            }
                            else
                            {
                                db.SetParameterValue(cmdCommon, "CONFDATE", null);
                            }
                            db.SetParameterValue(cmdCommon, "MARRIAGE", dr["MARRIAGE"].ToString());
                            db.SetParameterValue(cmdCommon, "SPECDISEASE", dr["SPECDISEASE"].ToString());
                            db.SetParameterValue(cmdCommon, "OPERATOR", dr["OPERATOR"].ToString());
                            db.SetParameterValue(cmdCommon, "OPDATE", opDate);
                            db.SetParameterValue(cmdCommon, "EXP_STATUS", dr["EXP_STATUS"].ToString());
                            db.SetParameterValue(cmdCommon, "EXP_BATCH_NO", null);
                            db.SetParameterValue(cmdCommon, "EXP_DATE", null);
                            db.SetParameterValue(cmdCommon, "INPUT_OPERATOR", dr["INPUT_OPERATOR"].ToString());
                            db.SetParameterValue(cmdCommon, "RETFEETYPE", dr["RETFEETYPE"].ToString());
                            db.SetParameterValue(cmdCommon, "PSNACCTMANAGESTATE", dr["PSNACCTMANAGESTATE"].ToString());
                            db.SetParameterValue(cmdCommon, "FEEPOSTOFFICE", dr["FEEPOSTOFFICE"].ToString());
                            db.SetParameterValue(cmdCommon, "JINGCARD", dr["JINGCARD"].ToString());
                            db.SetParameterValue(cmdCommon, "SOCIALIZED_STREET", dr["SOCIALIZED_STREET"].ToString());
                            // The unemployment fields are renamed on the way in:
                            // UNEMPLOYINSURETYPE fills JOBLESSTYPE, and the three UNEMPLOY dates
                            // fill ENJOYBEGINTIME, CONTINUETIME and PREVIOUSIDENTITYENDDATE. Empty
                            // dates become null.
                            db.SetParameterValue(cmdCommon, "JOBLESSTYPE", dr["UNEMPLOYINSURETYPE"].ToString());
                            if (!string.IsNullOrEmpty(dr["UNEMPLOYBEGINDATE"].ToString()))
                            {
                                db.SetParameterValue(cmdCommon, "ENJOYBEGINTIME", dr["UNEMPLOYBEGINDATE"].ToString());
                            }
                            else
                            {
                                db.SetParameterValue(cmdCommon, "ENJOYBEGINTIME", null);
                            }
                            if (!string.IsNullOrEmpty(dr["UNEMPLOYRESUMEDATE"].ToString()))
                            {
                                db.SetParameterValue(cmdCommon, "CONTINUETIME", dr["UNEMPLOYRESUMEDATE"].ToString());
                            }
                            else
                            {
                                db.SetParameterValue(cmdCommon, "CONTINUETIME", null);
                            }
                            if (!string.IsNullOrEmpty(dr["UNEMPLOYENDDATE"].ToString()))
                            {
                                db.SetParameterValue(cmdCommon, "PREVIOUSIDENTITYENDDATE", dr["UNEMPLOYENDDATE"].ToString());
                            }
                            else
                            {
                                db.SetParameterValue(cmdCommon, "PREVIOUSIDENTITYENDDATE", null);
                            }
                            cmdCommon.ExecuteNonQuery();
                            insertSql.Remove(0, insertSql.Length);
                            #endregion

                            #region "M_PSNAPPOINTEDHOSPITAL"

                            // The hospital row is built from the medical row's HOSP1 to HOSP5
                            // columns, without underscores, which fill HOSP_1 to HOSP_5.
                            insertSql.Append("INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN,HOSP_1,HOSP_2,HOSP_3,HOSP_4,HOSP_5,");
                            insertSql.Append("OPERATOR,OPDATE,INPUT_OPERATOR) ");
                            insertSql.Append(" Values (@PSNSN,@HOSP_1,@HOSP_2,@HOSP_3,@HOSP_4,@HOSP_5,");
                            insertSql.Append("@OPERATOR,@OPDATE,@INPUT_OPERATOR)");

                            cmdCommon = db.CreateCommand(CommandType.Text, insertSql.ToString());
                            cmdCommon.Connection = connection;
                            cmdCommon.Transaction = trans;
                            db.AddParameter(cmdCommon, "PSNSN");
                            db.AddParameter(cmdCommon, "HOSP_1");
                            db.AddParameter(cmdCommon, "HOSP_2");
                            db.AddParameter(cmdCommon, "HOSP_3");
                            db.AddParameter(cmdCommon, "HOSP_4");
                            db.AddParameter(cmdCommon, "HOSP_5");
                            db.AddParameter(cmdCommon, "OPERATOR");
                            db.AddParameter(cmdCommon, "OPDATE");
                            db.AddParameter(cmdCommon, "INPUT_OPERATOR");

                            db.SetParameterValue(cmdCommon, "PSNSN", sPsnSN);
                            db.SetParameterValue(cmdCommon, "HOSP_1", dr["HOSP1"].ToString());
                            db.SetParameterValue(cmdCommon, "HOSP_2", dr["HOSP2"].ToString());
                            db.SetParameterValue(cmdCommon, "HOSP_3", dr["HOSP3"].ToString());
                            db.SetParameterValue(cmdCommon, "HOSP_4", dr["HOSP4"].ToString());
                            db.SetParameterValue(cmdCommon, "HOSP_5", dr["HOSP5"].ToString());
                            db.SetParameterValue(cmdCommon, "OPERATOR", dr["OPERATOR"].ToString());
                            db.SetParameterValue(cmdCommon, "OPDATE", opDate);
                            db.SetParameterValue(cmdCommon, "INPUT_OPERATOR", dr["INPUT_OPERATOR"].ToString());
                            cmdCommon.ExecuteNonQuery();
                            insertSql.Remove(0, insertSql.Length);
                            #endregion

                        }

                        #region "用户险种信息表"

                        // The PersonSSTypeInfo table is required. Its first row supplies one
                        // chosen state for each of the five insurance types.
                        dr = dsInfo.Tables["PersonSSTypeInfo"].Rows[0];
                        insertSql.Append("INSERT INTO M_PSNSSINFO(PSNSN,SSTYPE,JOINDATE,PSNSSSTATE,INPUTSSSTATE,INPUTOPDATE,OPERATOR,OPDATE) ");
                        insertSql.Append(" Values (@PSNSN,@SSTYPE,@JOINDATE,@PSNSSSTATE,@INPUTSSSTATE,@INPUTOPDATE,@operator,@opdate) ");
                        // One command serves all five insert rows: its text and parameters are
                        // built once and only the values change between executions.
                        cmdCommon = db.CreateCommand(CommandType.Text, insertSql.ToString());
                        cmdCommon.Connection = connection;
                        cmdCommon.Transaction = trans;
                        db.AddParameter(cmdCommon, "PSNSN");
                        db.AddParameter(cmdCommon, "SSTYPE");
                        db.AddParameter(cmdCommon, "JOINDATE");
                        db.AddParameter(cmdCommon, "PSNSSSTATE");
                        db.AddParameter(cmdCommon, "INPUTSSSTATE");
                        db.AddParameter(cmdCommon, "INPUTOPDATE");
                        db.AddParameter(cmdCommon, "operator");
                        db.AddParameter(cmdCommon, "opdate");

                        //1--养老
                        db.SetParameterValue(cmdCommon, "PSNSN", sPsnSN);
                        db.SetParameterValue(cmdCommon, "SSTYPE", "10");
                        db.SetParameterValue(cmdCommon, "JOINDATE", null);
                        // Every type starts with PSNSSSTATE "0" and no join date. The state chosen
                        // on input goes into INPUTSSSTATE instead.
                        db.SetParameterValue(cmdCommon, "PSNSSSTATE", "0");
                        db.SetParameterValue(cmdCommon, "INPUTSSSTATE", dr["YANGLAO"].ToString());
                        // INPUTOPDATE keeps only the first eight characters of the timestamp,
                        // while OPDATE keeps all of it.
                        db.SetParameterValue(cmdCommon, "INPUTOPDATE", opDate.Substring(0, 8));
                        db.SetParameterValue(cmdCommon, "operator", dr["OPERATOR"].ToString());
                        db.SetParameterValue(cmdCommon, "opdate", opDate);
                        cmdCommon.ExecuteNonQuery();

                        //2--医疗保险
                        db.SetParameterValue(cmdCommon, "PSNSN", sPsnSN);
                        db.SetParameterValue(cmdCommon, "SSTYPE", "21");
                        db.SetParameterValue(cmdCommon, "JOINDATE", null);
                        db.SetParameterValue(cmdCommon, "PSNSSSTATE", "0");
                        db.SetParameterValue(cmdCommon, "INPUTSSSTATE", dr["MEDICAL"].ToString());
                        db.SetParameterValue(cmdCommon, "INPUTOPDATE", opDate.Substring(0, 8));
                        db.SetParameterValue(cmdCommon, "operator", dr["OPERATOR"].ToString());
                        db.SetParameterValue(cmdCommon, "opdate", opDate);
                        cmdCommon.ExecuteNonQuery();

                        //3--失业保险
                        db.SetParameterValue(cmdCommon, "PSNSN", sPsnSN);
                        db.SetParameterValue(cmdCommon, "SSTYPE", "30");
                        db.SetParameterValue(cmdCommon, "JOINDATE", null);
                        db.SetParameterValue(cmdCommon, "PSNSSSTATE", "0");
                        db.SetParameterValue(cmdCommon, "INPUTSSSTATE", dr["SHIYE"].ToString());
                        db.SetParameterValue(cmdCommon, "INPUTOPDATE", opDate.Substring(0, 8));
                        db.SetParameterValue(cmdCommon, "OPERATOR", dr["OPERATOR"].ToString());
                        db.SetParameterValue(cmdCommon, "OPDATE", opDate);
                        cmdCommon.ExecuteNonQuery();

                        //4--工伤保险
                        db.SetParameterValue(cmdCommon, "PSNSN", sPsnSN);
                        db.SetParameterValue(cmdCommon, "SSTYPE", "40");
                        db.SetParameterValue(cmdCommon, "JOINDATE", null);
                        db.SetParameterValue(cmdCommon, "PSNSSSTATE", "0");
                        db.SetParameterValue(cmdCommon, "INPUTSSSTATE", dr["GONGSHANG"].ToString());
                        db.SetParameterValue(cmdCommon, "INPUTOPDATE", opDate.Substring(0, 8));
                        db.SetParameterValue(cmdCommon, "OPERATOR", dr["OPERATOR"].ToString());
                        db.SetParameterValue(cmdCommon, "OPDATE", opDate);
                        cmdCommon.ExecuteNonQuery();

                        //5--生育保险
                        db.SetParameterValue(cmdCommon, "PSNSN", sPsnSN);
                        db.SetParameterValue(cmdCommon, "SSTYPE", "50");
                        db.SetParameterValue(cmdCommon, "JOINDATE", null);
                        db.SetParameterValue(cmdCommon, "PSNSSSTATE", "0");
                        db.SetParameterValue(cmdCommon, "INPUTSSSTATE", dr["SHENGYU"].ToString());
                        db.SetParameterValue(cmdCommon, "INPUTOPDATE", opDate.Substring(0, 8));
                        db.SetParameterValue(cmdCommon, "OPERATOR", dr["OPERATOR"].ToString());
                        db.SetParameterValue(cmdCommon, "OPDATE", opDate);
                        cmdCommon.ExecuteNonQuery();
                        // The buffer is cleared only once, after all five executions that shared
                        // this text.
                        insertSql.Remove(0, insertSql.Length);
                        #endregion

                        // The accounting-reason row is optional and written only when OFFIPSN has
                        // at least one row.
                        if (dsInfo.Tables["OFFIPSN"] != null && dsInfo.Tables["OFFIPSN"].Rows.Count > 0)
                        {
                            #region "机关事业单位人员"

                            dr = dsInfo.Tables["OFFIPSN"].Rows[0];
                            insertSql.Append("INSERT INTO M_PERSON_OFFI (PSNSN,PSNOFFIFLAG,PSNOFFIFEETYPE,OPERATOR,OPDATE) ");
                            insertSql.Append(" VALUES (@PSNSN,@PSNOFFIFLAG,@PSNOFFIFEETYPE,@OPERATOR,@OPDATE) ");
                            cmdCommon = db.CreateCommand(CommandType.Text, insertSql.ToString());
                            cmdCommon.Connection = connection;
                            cmdCommon.Transaction = trans;
                            db.AddParameter(cmdCommon, "PSNSN");
                            db.AddParameter(cmdCommon, "PSNOFFIFLAG");
                            db.AddParameter(cmdCommon, "PSNOFFIFEETYPE");
                            db.AddParameter(cmdCommon, "OPERATOR");
                            db.AddParameter(cmdCommon, "OPDATE");

                            db.SetParameterValue(cmdCommon, "PSNSN", sPsnSN);
                            db.SetParameterValue(cmdCommon, "PSNOFFIFLAG", dr["PSNOFFIFLAG"].ToString());
                            db.SetParameterValue(cmdCommon, "PSNOFFIFEETYPE", dr["PSNOFFIFEETYPE"].ToString());
                            db.SetParameterValue(cmdCommon, "OPERATOR", dr["OPERATOR"].ToString());
                            db.SetParameterValue(cmdCommon, "OPDATE", opDate);
                            cmdCommon.ExecuteNonQuery();
                            insertSql.Remove(0, insertSql.Length); 
                            #endregion
                        }

                        // The commit runs after every insert has succeeded, so the person and all
                        // the tables that go with them are saved together.
                        db.CommitTransaction(trans);
                        bIsSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        // Any failure rolls back every insert and returns false with the exception
                        // text. sPsnSN still holds the number that was drawn.
                        db.RollbackTransaction(trans);
                        bIsSuccess = false;
                        sErrMsg = ex.Message;
                    }
                }
            }

            return bIsSuccess;
        }

        /// <summary>
        /// 获取个人定点医院
        /// </summary>
        /// <param name="psnsn">个人编号</param>
        /// <returns>数据集</returns>
        public DataSet GetPSNAppHos(string psnsn)
        {
            StringBuilder strSql = new StringBuilder();

            // The person number is passed as a decimal parameter, not pasted into the text.
            strSql.Append(" SELECT * FROM M_PSNAPPOINTEDHOSPITAL");
            strSql.Append(" WHERE PSNSN=@PSNSN");

            List<DbParameter> dbParameterList = new List<DbParameter>();
            DbParameter psnSn = db.CreateParameter("@PSNSN", DbType.Decimal);
            // Convert.ToDecimal throws FormatException on non-numeric text and gives 0 for a null
            // string, which matches no row.
            psnSn.Value = Convert.ToDecimal(psnsn);
            dbParameterList.Add(psnSn);

            return db.ExecuteDataSet(strSql.ToString(), dbParameterList.ToArray());
        }

        /// <summary>
        /// 判断数据库中存在哪些人员的定点医院信息（false），返回数据库中没有的信息（true）
        /// </summary>
        /// <param name="psnsnList">测试集合</param>
        /// <returns></returns>
        public DataTable ContainsPsnHasNoAppHos(List<String> psnsnList)
        {
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {
                        // This method uses its own temp-table and column names, so it does not
                        // clash with those used by the transfer methods.
                        string columnName = "tempPsnsn", tableName = "tempPsnsnTable";
                        //创建临时列表
                        Util.CreatTempTableBySelectedList(psnsnList, columnName, tableName, trans);

                        // The INNER JOIN keeps only numbers that exist in M_PERSON_COMMON. NOT
                        // EXISTS then keeps only those without a hospital row, so a number missing
                        // from M_PERSON_COMMON is left out altogether.
                        string insertSql = string.Format(
@"
SELECT 
    M_PERSON_COMMON.PSNSN,
    M_PERSON_COMMON.NAME,
    M_PERSON_COMMON.IDCARD 
FROM M_PERSON_COMMON INNER JOIN {0} 
    ON M_PERSON_COMMON.PSNSN = {0}.{1} 
WHERE NOT EXISTS 
    (SELECT * 
        FROM M_PSNAPPOINTEDHOSPITAL 
        WHERE M_PSNAPPOINTEDHOSPITAL.PSNSN = M_PERSON_COMMON.PSNSN
    )",
                            tableName,
                            columnName);
                        // The result is read inside the same transaction, while the temporary
                        // table still exists.
                        DataTable dtPsnHasNoAppHos = db.ExecuteDataTable(trans, CommandType.Text, insertSql, null);
                        db.ExecuteNonQuery(trans, CommandType.Text, string.Format("DROP TABLE {0};",
                              tableName));
                        // The commit comes after the drop, so the temporary table does not outlive
                        // the call.
                        trans.Commit();
                        return dtPsnHasNoAppHos;
                    }
                    catch
                    {

                        trans.Rollback();
                        trans.Dispose();
                        conn.Close();
                        // Any failure returns null rather than an empty table, so callers must
                        // handle null.
                        return null;
                    }
                }
            }
        }

        #endregion

        #region "个人信息导入"

        /// <summary>
        /// 个人信息导入操作
        /// </summary>
        /// <param name="psnSn">参数 person_common表中的PSNSN</param>
        /// <param name="dsSource">参数包含记录的DataSet</param>
        /// <param name="operatorID">参数操作人员</param>
        /// <param name="errorMessage">参数错误信息</param>
        /// <returns>返回真假</returns>
        public bool AddPersonInnerImport(string psnSn, DataSet dsSource, string operatorID, out string errorMessage)
        {
            errorMessage = "";

            // A PSNSN primary key is added if the table has none, so that Rows.Find can look up
            // the source person. This changes the caller's DataSet.
            if (dsSource.Tables["M_PERSON_COMMON"].PrimaryKey == null || dsSource.Tables["M_PERSON_COMMON"].PrimaryKey.Length == 0)//如果找不到主键则增加主键
            {
                dsSource.Tables["M_PERSON_COMMON"].PrimaryKey = new DataColumn[] { dsSource.Tables["M_PERSON_COMMON"].Columns["PSNSN"] };
            }

            // If the number is not in the source table, the result is null and the next lines
            // throw before any connection is opened.
            DataRow drPsnCommon = dsSource.Tables["M_PERSON_COMMON"].Rows.Find(psnSn);

            #region "根据void变量查询出将要进行操作的记录"

            // The key is written into each filter unquoted, so the DataTable expression compares
            // it as a number. These eight tables must exist in the DataSet, even if empty.
            DataRow[] drPsnMedical = dsSource.Tables["M_PERSON_MEDICAL"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnSixian = dsSource.Tables["M_PERSON_SIXIAN"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnSSInfo = dsSource.Tables["M_PSNSSINFO"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnApp = dsSource.Tables["M_PSNAPPOINTEDHOSPITAL"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnOtherDeal = dsSource.Tables["M_PSNOTHERDEALINFO"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnOtherHosp = dsSource.Tables["M_PSNOTHERHOSPINFO"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnSalary = dsSource.Tables["M_PSNSALARY"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnYangLaoDangCi = dsSource.Tables["M_PSNYANGLAODANGCI"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));

            // Only the accounting-reason and bank tables are optional; when missing, their arrays
            // stay null and their inserts are skipped.
            DataRow[] drPsnOffi = null;
            if (dsSource.Tables.Contains("M_PERSON_OFFI")) drPsnOffi = dsSource.Tables["M_PERSON_OFFI"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drBankInfo = null;
            if (dsSource.Tables.Contains("M_BANKACCOUNTINFO")) drBankInfo = dsSource.Tables["M_BANKACCOUNTINFO"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));

            #endregion

            #region "生成操作时间"

            // One timestamp is shared by every row written during the import.
            string opDate = Util.GetSysDate();

            #endregion

            using (DbConnection conn = db.CreateConnection())
            {
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {
                        // A new local person number is drawn inside the transaction, and each
                        // insert below puts it in place of the source PSNSN.
                        string sNewPsnSn = Util.GetSerialNo("PSNSN", trans);

                        // One command object is reused for every table; each block replaces its
                        // text and parameters before running it.
                        DbCommand cmd = db.CreateCommand(CommandType.Text, string.Empty);
                        cmd.Connection = conn;
                        cmd.Transaction = trans;

                        #region "构建公共信息表 M_Person_Common insert 命令"

                        //生成SQL语句
                        GenerateSql generateSql = new GenerateInsertSql(drPsnCommon.Table, "DEPT_NAME");
                        // The generator builds the INSERT from the source row's table. The
                        // SetParameterValue calls that follow then replace the key, operator, date
                        // and export values taken from the source with local ones.
                        cmd.CommandText = generateSql.Generat();
                        //赋值
                        generateSql.CreateAndSetParametersValue(cmd, drPsnCommon);
                        db.SetParameterValue(cmd, "PSNSN", sNewPsnSn);
                        db.SetParameterValue(cmd, "OPERATOR", operatorID);
                        db.SetParameterValue(cmd, "OPDATE", opDate);
                        db.SetParameterValue(cmd, "EXP_BATCH_NO", null);
                        db.SetParameterValue(cmd, "EXP_DATE", null);
                        db.SetParameterValue(cmd, "INPUT_OPERATOR", operatorID);
                        cmd.ExecuteNonQuery();

                        #endregion

                        #region "构建工资信息表 M_Person_Salary insert 命令"

                        // Every salary row for the person is inserted, one execution per row.
                        if (drPsnSalary.Length > 0)
                        {
                            //生成SQL语句
                            generateSql = new GenerateInsertSql(drPsnSalary[0].Table);
                            cmd.CommandText = generateSql.Generat();
                            //赋值

                            for (int j = 0; j < drPsnSalary.Length; j++)
                            {
                                generateSql.CreateAndSetParametersValue(cmd, drPsnSalary[j]);
                                db.SetParameterValue(cmd, "PSNSN", sNewPsnSn);
                                db.SetParameterValue(cmd, "OPERATOR", operatorID);
                                db.SetParameterValue(cmd, "OPDATE", opDate);
                                cmd.ExecuteNonQuery();
                            }
                        }

                        #endregion

                        #region "构建残疾信息 M_Person_SiXian insert 命令"

                        // SIXIAN is optional. The pension-grade rows are nested inside this block,
                        // so they are imported only when a SIXIAN row exists.
                        if (drPsnSixian != null && drPsnSixian.Length > 0)
                        {
                            //生成SQL语句
                            generateSql = new GenerateInsertSql(drPsnSixian[0].Table);
                            cmd.CommandText = generateSql.Generat();
                            //赋值
                            generateSql.CreateAndSetParametersValue(cmd, drPsnSixian[0]);
                            db.SetParameterValue(cmd, "PSNSN", sNewPsnSn);
                            db.SetParameterValue(cmd, "OPERATOR", operatorID);
                            db.SetParameterValue(cmd, "OPDATE", opDate);
                            db.SetParameterValue(cmd, "EXP_BATCH_NO", null);
                            db.SetParameterValue(cmd, "EXP_DATE", null);
                            db.SetParameterValue(cmd, "INPUT_OPERATOR", operatorID);
                            cmd.ExecuteNonQuery();

                            #region "构建 养老异地登记信息 M_PSNYANGLAODANGCI insert 命令"

                            if (drPsnYangLaoDangCi.Length > 0)
                            {
                                //生成SQL语句
                                generateSql = new GenerateInsertSql(drPsnYangLaoDangCi[0].Table);
                                cmd.CommandText = generateSql.Generat();
                                //赋值

                                for (int j = 0; j < drPsnYangLaoDangCi.Length; j++)
                                {
                                    generateSql.CreateAndSetParametersValue(cmd, drPsnYangLaoDangCi[j]);
                                    db.SetParameterValue(cmd, "PSNSN", sNewPsnSn);
                                    db.SetParameterValue(cmd, "OPERATOR", operatorID);
                                    db.SetParameterValue(cmd, "OPDATE", opDate);
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            #endregion
                        }
                        #endregion

                        #region "构建记帐原因信息 M_Person_Offi insert 命令"

                        // An imported accounting-reason row always starts with EXP_STATUS 0 and a
                        // null export date.
                        if (drPsnOffi != null && drPsnOffi.Length > 0)
                        {
                            generateSql = new GenerateInsertSql(drPsnOffi[0].Table);
                            cmd.CommandText = generateSql.Generat();
                            generateSql.CreateAndSetParametersValue(cmd, drPsnOffi[0]);
                            db.SetParameterValue(cmd, "PSNSN", sNewPsnSn);
                            db.SetParameterValue(cmd, "OPERATOR", operatorID);
                            db.SetParameterValue(cmd, "OPDATE", opDate);
                            db.SetParameterValue(cmd, "EXP_STATUS", 0);
                            db.SetParameterValue(cmd, "EXP_DATE", null);
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region "构建医疗信息表 M_Person_Medical insert 命令"

                        // The medical row is optional. Appointed hospitals are nested inside it,
                        // so they are imported only together with medical data.
                        if (drPsnMedical != null && drPsnMedical.Length > 0)
                        {
                            //生成SQL语句
                            generateSql = new GenerateInsertSql(drPsnMedical[0].Table);
                            cmd.CommandText = generateSql.Generat();
                            //赋值
                            generateSql.CreateAndSetParametersValue(cmd, drPsnMedical[0]);
                            db.SetParameterValue(cmd, "PSNSN", sNewPsnSn);
                            db.SetParameterValue(cmd, "OPERATOR", operatorID);
                            db.SetParameterValue(cmd, "OPDATE", opDate);
                            db.SetParameterValue(cmd, "EXP_BATCH_NO", null);
                            db.SetParameterValue(cmd, "EXP_DATE", null);
                            db.SetParameterValue(cmd, "INPUT_OPERATOR", operatorID);
                            cmd.ExecuteNonQuery();

                            #region "构建定点医院信息 M_PsnAppointedHospital insert 命令"

                            if (drPsnApp.Length > 0)
                            {
                                //生成SQL语句
                                generateSql = new GenerateInsertSql(drPsnApp[0].Table);
                                cmd.CommandText = generateSql.Generat();
                                //赋值
                                generateSql.CreateAndSetParametersValue(cmd, drPsnApp[0]);
                                db.SetParameterValue(cmd, "PSNSN", sNewPsnSn);
                                db.SetParameterValue(cmd, "OPERATOR", operatorID);
                                db.SetParameterValue(cmd, "OPDATE", opDate);
                                db.SetParameterValue(cmd, "INPUT_OPERATOR", operatorID);
                                cmd.ExecuteNonQuery();
                            }
                            #endregion
                        }
                        #endregion

                        #region "构建险种信息 M_PsnSSInfo insert 命令"

                        //生成SQL语句
                        generateSql = new GenerateInsertSql(drPsnSSInfo[0].Table);
                        cmd.CommandText = generateSql.Generat();
                        //赋值
                        for (int j = 0; j < drPsnSSInfo.Length; j++)
                        {
                            generateSql.CreateAndSetParametersValue(cmd, drPsnSSInfo[j]);
                            db.SetParameterValue(cmd, "PSNSN", sNewPsnSn);
                            // INPUTOPDATE keeps the first eight characters of the import
                            // timestamp, as in SavePersonInfo.
                            db.SetParameterValue(cmd, "INPUTOPDATE", opDate.Substring(0, 8));
                            db.SetParameterValue(cmd, "OPERATOR", operatorID);
                            db.SetParameterValue(cmd, "OPDATE", opDate);
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region "构建其它信息 M_PsnOtherDealInfo insert 命令"

                        // Other-hospital rows are nested under the other-deal row and are imported
                        // only when that row exists.
                        if (drPsnOtherDeal.Length > 0)
                        {
                            //生成SQL语句
                            generateSql = new GenerateInsertSql(drPsnOtherDeal[0].Table);
                            cmd.CommandText = generateSql.Generat();
                            //赋值
                            generateSql.CreateAndSetParametersValue(cmd, drPsnOtherDeal[0]);
                            // Only PSNSN is replaced for these two tables; operator and date come
                            // from the source rows as they are.
                            db.SetParameterValue(cmd, "PSNSN", sNewPsnSn);
                            cmd.ExecuteNonQuery();
                            if (drPsnOtherHosp.Length > 0)
                            {
                                //生成SQL语句
                                generateSql = new GenerateInsertSql(drPsnOtherHosp[0].Table);
                                cmd.CommandText = generateSql.Generat();
                                //赋值
                                for (int j = 0; j < drPsnOtherHosp.Length; j++)
                                {
                                    generateSql.CreateAndSetParametersValue(cmd, drPsnOtherHosp[j]);
                                    db.SetParameterValue(cmd, "PSNSN", sNewPsnSn);
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                        #endregion

                        #region "构建银行账户信息 M_Person_Bank insert 命令"

                        if (drBankInfo != null && drBankInfo.Length > 0)
                        {
                            //生成SQL语句
                            generateSql = new GenerateInsertSql(drBankInfo[0].Table);
                            cmd.CommandText = generateSql.Generat();
                            //赋值
                            generateSql.CreateAndSetParametersValue(cmd, drBankInfo[0]);
                            db.SetParameterValue(cmd, "PSNSN", sNewPsnSn);
                            db.SetParameterValue(cmd, "OPERATOR", operatorID);
                            db.SetParameterValue(cmd, "OPDATE", opDate);
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        // A source without a ZJLX column triggers the company service's
                        // country-code update inside the same transaction.
                        if (!drPsnCommon.Table.Columns.Contains("ZJLX"))
                            new CorpService().UpdateCountryCodeToNewVersion(opDate, trans);

                        db.CommitTransaction(trans);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Any failure rolls back the whole import and returns false with the
                        // exception text instead of throwing.
                        db.RollbackTransaction(trans);
                        errorMessage = ex.Message;
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 修改个人信息信息
        /// </summary>
        /// <param name="psnSn">参数 person_common表中的PSNSN</param>
        /// <param name="dsSource">参数dataset</param>
        /// <param name="localPsnSN">参数 本地个人帐号</param>
        /// <param name="operatorID">参数操作人员</param>
        /// <param name="errorMessage">参数错误信息</param>
        /// <returns>更新成功则返回true，否则返回false</returns>
        public bool UpdatePersonInnerImport(string psnSn, DataSet dsSource, string localPsnSN, string operatorID, out string errorMessage)
        {
            errorMessage = "";

            // As in AddPersonInnerImport, a PSNSN key is added when missing so the source person
            // can be found, which changes the caller's DataSet.
            if (dsSource.Tables["M_PERSON_COMMON"].PrimaryKey == null || dsSource.Tables["M_PERSON_COMMON"].PrimaryKey.Length == 0)//如果找不到主键则增加主键
            {
                dsSource.Tables["M_PERSON_COMMON"].PrimaryKey = new DataColumn[] { dsSource.Tables["M_PERSON_COMMON"].Columns["PSNSN"] };
            }

            DataRow drPsnCommon = dsSource.Tables["M_PERSON_COMMON"].Rows.Find(psnSn);

            #region "根据void变量查询出将要进行操作的记录"

            // The source rows are collected by the source person number, but every write below
            // targets localPsnSN.
            DataRow[] drPsnMedical = dsSource.Tables["M_PERSON_MEDICAL"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnSixian = dsSource.Tables["M_PERSON_SIXIAN"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnSSInfo = dsSource.Tables["M_PSNSSINFO"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnApp = dsSource.Tables["M_PSNAPPOINTEDHOSPITAL"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnOtherDeal = dsSource.Tables["M_PSNOTHERDEALINFO"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnOtherHosp = dsSource.Tables["M_PSNOTHERHOSPINFO"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnSalary = dsSource.Tables["M_PSNSALARY"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drPsnYangLaoDangCi = dsSource.Tables["M_PSNYANGLAODANGCI"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));

            DataRow[] drPsnOffi = null;
            if (dsSource.Tables.Contains("M_PERSON_OFFI")) drPsnOffi = dsSource.Tables["M_PERSON_OFFI"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));
            DataRow[] drBankInfo = null;
            if (dsSource.Tables.Contains("M_BANKACCOUNTINFO")) drBankInfo = dsSource.Tables["M_BANKACCOUNTINFO"].Select(string.Format("PSNSN={0}", drPsnCommon["PSNSN"]));

            #endregion

            #region "生成操作时间"

            string opDate = Util.GetSysDate();

            #endregion

            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();

                // The transaction comes straight from the connection. Every command below is bound
                // to it through cmd.
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        DbCommand cmd = db.CreateCommand(CommandType.Text, string.Empty);
                        cmd.Connection = conn;
                        cmd.Transaction = trans;

                        #region "构建公共信息表 M_Person_Common update 命令"

                        //生成SQL语句
                        GenerateSql generateSql = new GenerateUpdateSql(drPsnCommon.Table, "DEPT_NAME");
                        // The key is set before the generator's SQL is produced. Every later table
                        // also gets its key set before its generator runs.
                        if (drPsnCommon.Table.PrimaryKey == null || drPsnCommon.Table.PrimaryKey.Length == 0)//如果找不到主键则增加主键
                        {
                            drPsnCommon.Table.PrimaryKey = new DataColumn[] { drPsnCommon.Table.Columns["PSNSN"] };
                        }

                        string sSql = generateSql.Generat();
                        cmd.CommandText = sSql;
                        //赋值
                        generateSql.CreateAndSetParametersValue(cmd, drPsnCommon);
                        // Parameters built from the source row are then overwritten: PSNSN becomes
                        // the local number, and operator and dates become this import's values.
                        db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                        db.SetParameterValue(cmd, "OPERATOR", operatorID);
                        db.SetParameterValue(cmd, "OPDATE", opDate);
                        db.SetParameterValue(cmd, "INPUT_OPDATE", opDate);
                        db.SetParameterValue(cmd, "INPUT_OPERATOR", operatorID);
                        cmd.ExecuteNonQuery();

                        #endregion

                        #region "构建残疾信息 M_Person_SiXian update 命令"

                        if (drPsnSixian.Length > 0)
                        {
                            if (drPsnSixian[0].Table.PrimaryKey == null || drPsnSixian[0].Table.PrimaryKey.Length == 0)
                            {
                                drPsnSixian[0].Table.PrimaryKey = new DataColumn[] { drPsnSixian[0].Table.Columns["PSNSN"] };
                            }
                            // For each one-row table, an existing local row is updated; if there
                            // is none, a new row is inserted.
                            if (db.ExecuteScalar(trans, CommandType.Text, "SELECT PSNSN FROM M_PERSON_SIXIAN WHERE PSNSN=" + SqlNumber(localPsnSN)) == null)
                            {
                                generateSql = new GenerateInsertSql(drPsnSixian[0].Table);
                            }
                            else
                            {
                                generateSql = new GenerateUpdateSql(drPsnSixian[0].Table);
                            }
                            cmd.CommandText = generateSql.Generat();
                            //赋值
                            generateSql.CreateAndSetParametersValue(cmd, drPsnSixian[0]);
                            db.SetParameterValue(cmd, "INPUT_OPDATE", opDate);
                            db.SetParameterValue(cmd, "INPUT_OPERATOR", operatorID);
                            db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                            db.SetParameterValue(cmd, "OPERATOR", operatorID);
                            db.SetParameterValue(cmd, "OPDATE", opDate);
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region "构建医疗信息表 M_Person_Medical update 命令"

                        if (drPsnMedical.Length > 0)
                        {
                            if (drPsnMedical[0].Table.PrimaryKey == null || drPsnMedical[0].Table.PrimaryKey.Length == 0) drPsnMedical[0].Table.PrimaryKey = new DataColumn[] { drPsnMedical[0].Table.Columns["PSNSN"] };
                            if (db.ExecuteScalar(trans, CommandType.Text, "SELECT PSNSN FROM M_PERSON_MEDICAL WHERE PSNSN=" + SqlNumber(localPsnSN)) == null)
                            {
                                generateSql = new GenerateInsertSql(drPsnMedical[0].Table);
                            }
                            else
                            {
                                generateSql = new GenerateUpdateSql(drPsnMedical[0].Table);
                            }
                            cmd.CommandText = generateSql.Generat();
                            //赋值
                            generateSql.CreateAndSetParametersValue(cmd, drPsnMedical[0]);
                            db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                            db.SetParameterValue(cmd, "OPERATOR", operatorID);
                            db.SetParameterValue(cmd, "OPDATE", opDate);
                            db.SetParameterValue(cmd, "INPUT_OPDATE", opDate);
                            db.SetParameterValue(cmd, "INPUT_OPERATOR", operatorID);
                            cmd.ExecuteNonQuery();
                        }
                        #endregion

                        #region "构建记帐原因信息 M_Person_Offi insert or update命令"

                        // When the source has an accounting-reason row, it is inserted or updated
                        // with EXP_STATUS reset to 0 and a null export date.
                        if (drPsnOffi != null && drPsnOffi.Length > 0)
                        {
                            if (drPsnOffi[0].Table.PrimaryKey == null || drPsnOffi[0].Table.PrimaryKey.Length == 0) drPsnOffi[0].Table.PrimaryKey = new DataColumn[] { drPsnOffi[0].Table.Columns["PSNSN"] };
                            if (db.ExecuteScalar(trans, CommandType.Text, "SELECT PSNSN FROM M_PERSON_OFFI WHERE PSNSN=" + SqlNumber(localPsnSN)) == null)
                            {
                                generateSql = new GenerateInsertSql(drPsnOffi[0].Table);
                            }
                            else
                            {
                                generateSql = new GenerateUpdateSql(drPsnOffi[0].Table);
                            }

                            cmd.CommandText = generateSql.Generat();

                            generateSql.CreateAndSetParametersValue(cmd, drPsnOffi[0]);
                            db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                            db.SetParameterValue(cmd, "EXP_STATUS", 0);
                            db.SetParameterValue(cmd, "EXP_DATE", null);
                            db.SetParameterValue(cmd, "OPERATOR", operatorID);
                            db.SetParameterValue(cmd, "OPDATE", opDate);
                            cmd.ExecuteNonQuery();
                        }
                        else //增加删除处理(用于类型由10XX变为99的情况，原因是外挂数据没有此记录)
                        {
                            // With no source accounting row, the local one is deleted. Clearing
                            // the parameters first removes those left on the shared command by the
                            // previous table.
                            cmd.Parameters.Clear();
                            cmd.CommandText = "DELETE FROM M_PERSON_OFFI WHERE PSNSN=@PSNSN";
                            cmd.Parameters.Add(db.CreateParameter("PSNSN", DbType.Int32));

                            db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                            cmd.ExecuteNonQuery();
                        }

                        #endregion

                        #region "构建险种信息 M_PsnSSInfo update 命令"

                        if (drPsnSSInfo.Length > 0)
                        {
                            if (drPsnSSInfo[0].Table.PrimaryKey == null || drPsnSSInfo[0].Table.PrimaryKey.Length == 0)
                            {
                                // Insurance rows are keyed by PSNSN and SSTYPE together, because
                                // one person has one row per type.
                                drPsnSSInfo[0].Table.PrimaryKey = new DataColumn[] { drPsnSSInfo[0].Table.Columns["PSNSN"], drPsnSSInfo[0].Table.Columns["SSTYPE"] };
                            }

                            // Insurance rows are only ever updated, never inserted, so a type
                            // missing locally is not created.
                            generateSql = new GenerateUpdateSql(drPsnSSInfo[0].Table);

                            cmd.CommandText = generateSql.Generat();
                            // Clearing the parameters ensures the first row creates them. Later
                            // rows only change their values on the same command.
                            cmd.Parameters.Clear();
                            for (int j = 0; j < drPsnSSInfo.Length; j++)
                            {
                                // For example, with three rows, row 0 creates the parameters and
                                // prepares the command, while rows 1 and 2 only set new values.
                                if (cmd.Parameters.Count > 0)
                                {
                                    generateSql.SetParametersValue(cmd, drPsnSSInfo[j]);
                                }
                                else
                                {
                                    generateSql.CreateAndSetParametersValue(cmd, drPsnSSInfo[j]);
                                    cmd.Prepare();
                                }

                                db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                                db.SetParameterValue(cmd, "OPERATOR", operatorID);
                                db.SetParameterValue(cmd, "OPDATE", opDate);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        #endregion

                        #region "构建定点医院信息 M_PsnAppointedHospital update命令"

                        if (drPsnApp.Length > 0)
                        {
                            if (drPsnApp[0].Table.PrimaryKey == null || drPsnApp[0].Table.PrimaryKey.Length == 0) drPsnApp[0].Table.PrimaryKey = new DataColumn[] { drPsnApp[0].Table.Columns["PSNSN"] };

                            if (db.ExecuteScalar(trans, CommandType.Text, "SELECT PSNSN FROM M_PSNAPPOINTEDHOSPITAL WHERE PSNSN=" + SqlNumber(localPsnSN)) == null)
                            {
                                generateSql = new GenerateInsertSql(drPsnApp[0].Table);
                            }
                            else
                            {
                                generateSql = new GenerateUpdateSql(drPsnApp[0].Table);
                            }
                            cmd.CommandText = generateSql.Generat();
                            //赋值
                            generateSql.CreateAndSetParametersValue(cmd, drPsnApp[0]);
                            db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                            db.SetParameterValue(cmd, "OPERATOR", operatorID);
                            db.SetParameterValue(cmd, "OPDATE", opDate);
                            db.SetParameterValue(cmd, "INPUT_OPDATE", opDate);
                            db.SetParameterValue(cmd, "INPUT_OPERATOR", operatorID);
                            cmd.ExecuteNonQuery();
                        }

                        #endregion

                        #region "构建工资信息表 M_Person_Salary update 命令"

                        if (drPsnSalary.Length > 0)
                        {

                            if (drPsnSalary[0].Table.PrimaryKey == null || drPsnSalary[0].Table.PrimaryKey.Length == 0)
                            {
                                // Salary rows are keyed by PSNSN and YEAR, so each year is checked
                                // and then inserted or updated on its own.
                                drPsnSalary[0].Table.PrimaryKey = new DataColumn[] { drPsnSalary[0].Table.Columns["PSNSN"], drPsnSalary[0].Table.Columns["YEAR"] };
                            }
                            for (int j = 0; j < drPsnSalary.Length; j++)
                            {
                                if (db.ExecuteScalar(trans, CommandType.Text, "SELECT PSNSN FROM M_PSNSALARY WHERE PSNSN=" + SqlNumber(localPsnSN) + "AND YEAR=" + SqlNumber(drPsnSalary[j]["YEAR"].ToString())) == null)
                                {
                                    generateSql = new GenerateInsertSql(drPsnSalary[j].Table);
                                }
                                else
                                {
                                    generateSql = new GenerateUpdateSql(drPsnSalary[j].Table);
                                }
                                cmd.CommandText = generateSql.Generat();
                                //赋值
                                generateSql.CreateAndSetParametersValue(cmd, drPsnSalary[j]);
                                db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                                db.SetParameterValue(cmd, "OPERATOR", operatorID);
                                db.SetParameterValue(cmd, "OPDATE", opDate);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        #endregion

                        #region "构建 养老异地登记信息 M_PSNYANGLAODANGCI update 命令"

                        if (drPsnYangLaoDangCi.Length > 0)
                        {

                            if (drPsnYangLaoDangCi[0].Table.PrimaryKey == null || drPsnYangLaoDangCi[0].Table.PrimaryKey.Length == 0)
                            {
                                // Pension-grade rows use the same PSNSN and YEAR key and the same
                                // per-row insert-or-update choice.
                                drPsnYangLaoDangCi[0].Table.PrimaryKey = new DataColumn[] { drPsnYangLaoDangCi[0].Table.Columns["PSNSN"], drPsnYangLaoDangCi[0].Table.Columns["YEAR"] };
                            }
                            for (int j = 0; j < drPsnYangLaoDangCi.Length; j++)
                            {
                                if (db.ExecuteScalar(trans, CommandType.Text, "SELECT PSNSN FROM M_PSNYANGLAODANGCI WHERE PSNSN=" + SqlNumber(localPsnSN) + "AND YEAR=" + SqlNumber(drPsnYangLaoDangCi[j]["YEAR"].ToString())) == null)
                                {
                                    generateSql = new GenerateInsertSql(drPsnYangLaoDangCi[j].Table);
                                }
                                else
                                {
                                    generateSql = new GenerateUpdateSql(drPsnYangLaoDangCi[j].Table);
                                }
                                cmd.CommandText = generateSql.Generat();
                                //赋值
                                generateSql.CreateAndSetParametersValue(cmd, drPsnYangLaoDangCi[j]);
                                db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                                db.SetParameterValue(cmd, "OPERATOR", operatorID);
                                db.SetParameterValue(cmd, "OPDATE", opDate);
                                cmd.ExecuteNonQuery();
                            }
                        }

                        #endregion

                        #region "构建其它信息表 M_PsnOtherDealInfo update命令"

                        if (drPsnOtherDeal.Length > 0)
                        {
                            if (drPsnOtherDeal[0].Table.PrimaryKey == null || drPsnOtherDeal[0].Table.PrimaryKey.Length == 0)
                            {
                                // The other-deal table holds one row per person; only PSNSN is
                                // replaced, and operator and date come from the source.
                                drPsnOtherDeal[0].Table.PrimaryKey = new DataColumn[] { drPsnOtherDeal[0].Table.Columns["PSNSN"] };
                            }
                            if (db.ExecuteScalar(trans, CommandType.Text, "SELECT PSNSN FROM M_PSNOTHERDEALINFO WHERE PSNSN=" + SqlNumber(localPsnSN)) == null)
                            {
                                generateSql = new GenerateInsertSql(drPsnOtherDeal[0].Table);
                            }
                            else
                            {
                                generateSql = new GenerateUpdateSql(drPsnOtherDeal[0].Table);
                            }

                            cmd.CommandText = generateSql.Generat();
                            //赋值
                            generateSql.CreateAndSetParametersValue(cmd, drPsnOtherDeal[0]);
                            db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                            cmd.ExecuteNonQuery();
                        }

                        #endregion

                        #region "构建其它医院信息 M_PsnOtherHospInfo update 命令"
                        if (drPsnOtherHosp.Length > 0)
                        {
                            if (drPsnOtherHosp[0].Table.PrimaryKey == null || drPsnOtherHosp[0].Table.PrimaryKey.Length == 0)
                            {
                                // Other-hospital rows are keyed by PSNSN and HOSPSN, so each
                                // hospital row is checked on its own.
                                drPsnOtherHosp[0].Table.PrimaryKey = new DataColumn[] { drPsnOtherHosp[0].Table.Columns["PSNSN"], drPsnOtherHosp[0].Table.Columns["HOSPSN"] };
                            }

                            for (int j = 0; j < drPsnOtherHosp.Length; j++)
                            {
                                // This existence check goes through GetOneValue and not through
                                // the transaction like the other checks do.
                                if (db.GetOneValue("SELECT PSNSN FROM M_PSNOTHERHOSPINFO WHERE PSNSN=" + SqlNumber(localPsnSN) + "AND HOSPSN=" + SqlNumber(drPsnOtherHosp[j]["HOSPSN"].ToString())) == null)
                                {
                                    generateSql = new GenerateInsertSql(drPsnOtherHosp[j].Table);
                                }
                                else
                                {
                                    generateSql = new GenerateUpdateSql(drPsnOtherHosp[j].Table);
                                }
                                cmd.CommandText = generateSql.Generat();
                                //赋值
                                generateSql.CreateAndSetParametersValue(cmd, drPsnOtherHosp[j]);
                                db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                                cmd.ExecuteNonQuery();
                            }
                        }

                        #endregion

                        #region "构建银行账户信息 M_Person_Bank update命令"

                        // When the source has bank data, it is inserted or updated; otherwise the
                        // local bank row is deleted below.
                        if (drBankInfo != null && drBankInfo.Length > 0)
                        {
                            if (drBankInfo[0].Table.PrimaryKey == null || drBankInfo[0].Table.PrimaryKey.Length == 0)
                            {
                                drBankInfo[0].Table.PrimaryKey = new DataColumn[] { drBankInfo[0].Table.Columns["PSNSN"] };
                            }
                            if (db.ExecuteScalar(trans, CommandType.Text, "SELECT PSNSN FROM M_BANKACCOUNTINFO WHERE PSNSN=" + SqlNumber(localPsnSN)) == null)
                            {
                                generateSql = new GenerateInsertSql(drBankInfo[0].Table);
                            }
                            else
                            {
                                generateSql = new GenerateUpdateSql(drBankInfo[0].Table);
                            }

                            cmd.CommandText = generateSql.Generat();
                            //赋值
                            generateSql.CreateAndSetParametersValue(cmd, drBankInfo[0]);
                            db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                            db.SetParameterValue(cmd, "OPERATOR", operatorID);
                            db.SetParameterValue(cmd, "OPDATE", opDate);
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            // The shared command's parameters are cleared before the delete, for
                            // the same reason as the accounting-row delete.
                            cmd.Parameters.Clear();
                            cmd.CommandText = "DELETE FROM M_BANKACCOUNTINFO WHERE PSNSN=@PSNSN";
                            cmd.Parameters.Add(db.CreateParameter("PSNSN", DbType.Int32));

                            db.SetParameterValue(cmd, "PSNSN", localPsnSN);
                            cmd.ExecuteNonQuery();
                        }
                        #endregion


                        // The commit is reached only when every table was written. Until then,
                        // none of the changes is permanent.
                        trans.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // A failure returns false with the exception text, and the commit is never
                        // reached.
                        errorMessage = ex.Message;
                        return false;
                    }
                }
            }
        }
        #endregion

        #region "个人照片修改"

        /// <summary>
        /// 按条件查询职工人员信息用于照片修改
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <param name="idCard">证件号码</param>
        /// <param name="name">姓名</param>
        public DataSet QueryPsnInfoForUpdatePhoto(string corpSN, string idCard, string name)
        {
            System.Text.StringBuilder sqlSb = new System.Text.StringBuilder();
            // WHERE 1=1 lets each optional filter start with AND. The LEFT JOINs keep persons
            // without a department or company, whose company columns come back null. PHOTO is
            // included so the caller can show the current image.
            sqlSb.AppendLine(
    @"
SELECT M_PERSON_COMMON.PSNSN, 
       M_PERSON_COMMON.NAME, 
       IDCARD, 
       M_PERSON_COMMON.SEX, 
       M_CORPORATION_COMMON.SSN  SSN, 
       M_CORPORATION_COMMON.NAME CORPNAME, 
        M_PERSON_COMMON.FEEPSNTYPE, 
       M_PERSON_COMMON.PHOTO 
FROM   M_PERSON_COMMON       
       LEFT JOIN M_DEPARTMENT 
              ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID 
       LEFT JOIN M_CORPORATION_COMMON 
              ON M_CORPORATION_COMMON.CORPSN = M_DEPARTMENT.CORP_BELONG 
WHERE 1=1 ");

            // Each filter is added only when its argument is non-empty. The company number must be
            // numeric, while ID card and name must match exactly.
            if (!string.IsNullOrEmpty(corpSN))
            {
                sqlSb.AppendLine(string.Format(" AND M_CORPORATION_COMMON.CORPSN ={0} ", SqlNumber(corpSN)));
            }
            if (!string.IsNullOrEmpty(idCard))
            {
                sqlSb.AppendLine(string.Format(" AND M_PERSON_COMMON.IDCARD ='{0}' ", EscapeSqlText(idCard)));
            }
            if (!string.IsNullOrEmpty(name))
            {
                sqlSb.AppendLine(string.Format(" AND M_PERSON_COMMON.NAME ='{0}' ", EscapeSqlText(name)));
            }
            return db.ExecuteDataSet(sqlSb.ToString());
        }

        /// <summary>
        /// 保存人员照片
        /// </summary>
        /// <param name="psnsn">人员编号</param>
        /// <param name="imageData">图片二进制码</param>
        public void SavePersonPhoto(string psnsn, byte[] imageData)
        {
            try
            {
                // Both values are parameters, so the image bytes are stored as binary and never
                // become part of the SQL text.
                string strSql = "UPDATE M_PERSON_COMMON SET PHOTO = @PHOTO WHERE PSNSN = @PSNSN;";

                // PSNSN is sent as a string parameter and left to the database to compare with the
                // stored number.
                db.ExecuteNonQuery(strSql, db.CreateParameter("PSNSN", DbType.String, psnsn),
                    db.CreateParameter("PHOTO", DbType.Binary, imageData));
            }
            catch (Exception ex)
            {
                // The failure is logged, and the bare throw passes the original exception and its
                // stack trace on to the caller.
                ExceptionManager.OutPutLog(ex);
                throw;
            }

        }


        #endregion

        #region 异地安置备案（M_PSNOTHERHOSPINFO，每家医院一行；京津冀结算医院OUT_H_TYPE=2时HOSPFULLNAME存医院编码）

        /// <summary>
        /// 异地医院名称：京津冀结算医院取D_OUT_HOSPITAL中的名称
        /// </summary>
        private const string OUTHOSPNAME_SQL = "CASE WHEN M_PSNOTHERHOSPINFO.OUT_H_TYPE = 2 THEN D_OUT_HOSPITAL.NAME ELSE M_PSNOTHERHOSPINFO.HOSPFULLNAME END AS OUTHOSPNAME";

        /// <summary>
        /// 一条申报记录（人员、起止日期，日期可带“-”）的参数，参数名加后缀suffix
        /// </summary>
        private DbParameter[] OutHospKeyParameters(string psnSN, string beginDate, string endDate, string suffix)
        {
            // The suffix keeps parameter names unique when several records share one statement;
            // for example suffix "1" gives @PSNSN1. Dashes are removed before converting, so
            // YYYY-MM-DD becomes the decimal YYYYMMDD. An empty date throws FormatException.
            return new DbParameter[] {
                db.CreateParameter("@PSNSN" + suffix, DbType.Decimal, Convert.ToDecimal(psnSN)),
                db.CreateParameter("@BEGINDATE" + suffix, DbType.Decimal, Convert.ToDecimal(beginDate.Replace("-", ""))),
                db.CreateParameter("@ENDDATE" + suffix, DbType.Decimal, Convert.ToDecimal(endDate.Replace("-", ""))) };
        }

        /// <summary>
        /// 按身份证号取人员及其单位、医疗人员类别、出生日期；corpSN为空或-1时不限单位，appInfo限定单位类型（PTDW非81-84，ZJRC为82、83，其他为81、84）
        /// </summary>
        public DataSet GetPersonByIdCard(string idCard, string corpSN, string appInfo)
        {
            // IDs are compared in upper case on both sides, so a trailing x matches X. All joins
            // are LEFT, so a person without a medical, department or company row is still found,
            // unless a company or type filter below excludes them.
            StringBuilder strSql = new StringBuilder(@"
SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME, M_PERSON_COMMON.BIRTH,
    M_PERSON_MEDICAL.MEDPSNTYPE, D_MEDPSNTYPE.NAME AS MEDPSNTYPE_NAME,
    M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME
FROM M_PERSON_COMMON
    LEFT JOIN M_PERSON_MEDICAL ON M_PERSON_MEDICAL.PSNSN = M_PERSON_COMMON.PSNSN
    LEFT JOIN D_MEDPSNTYPE ON M_PERSON_MEDICAL.MEDPSNTYPE = D_MEDPSNTYPE.CODE
    LEFT JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID
    LEFT JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN
WHERE UPPER(M_PERSON_COMMON.IDCARD) = UPPER(@IDCARD)");
            List<DbParameter> parameters = new List<DbParameter>();
            parameters.Add(db.CreateParameter("@IDCARD", DbType.String, idCard));
            // An empty company number or "-1" means no company limit; any other value must convert
            // to a decimal.
            if (!string.IsNullOrEmpty(corpSN) && corpSN != "-1")
            {
                strSql.Append(" AND M_CORPORATION_COMMON.CORPSN = @CORPSN");
                parameters.Add(db.CreateParameter("@CORPSN", DbType.Decimal, Convert.ToDecimal(corpSN)));
            }
            // A null or empty appInfo adds no company-type filter. Any value other than PTDW or
            // ZJRC, compared in upper case, gets the CORPTYPE 81/84 condition.
            if (!string.IsNullOrEmpty(appInfo))
            {
                if (appInfo.ToUpper() == "PTDW")
                {
                    strSql.Append(" AND M_CORPORATION_COMMON.CORPTYPE NOT IN ('81', '82', '83', '84')");
                }
                else if (appInfo.ToUpper() == "ZJRC")
                {
                    strSql.Append(" AND M_CORPORATION_COMMON.CORPTYPE IN ('82', '83')");
                }
                else
                {
                    strSql.Append(" AND M_CORPORATION_COMMON.CORPTYPE IN ('81', '84')");
                }
            }
            return db.ExecuteDataSet(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 人员的异地医院申报记录，每家医院一行（OUTHOSPNAME、JJJHospCode、OUT_H_TYPE），援外标识为显示文字
        /// </summary>
        public DataTable NewQueryOutHospitalInfo(string sPsnSN)
        {
            // Each row is one hospital of one declaration. JJJHospCode repeats the stored code
            // only for OUT_H_TYPE 2 and is '' otherwise. YuanWaiFlag is returned as display text,
            // while SaveOutHospitalInfo expects a number under that column name.
            string strSql = @"
SELECT M_PSNOTHERHOSPINFO.PSNSN, M_PSNOTHERHOSPINFO.BEGINDATE, M_PSNOTHERHOSPINFO.ENDDATE,
    CASE WHEN M_PSNOTHERHOSPINFO.YUANWAIFLAG = 1 THEN '援藏人员' ELSE '非援外人员' END AS YuanWaiFlag,
    " + OUTHOSPNAME_SQL + @",
    CASE WHEN M_PSNOTHERHOSPINFO.OUT_H_TYPE = 2 THEN M_PSNOTHERHOSPINFO.HOSPFULLNAME ELSE '' END AS JJJHospCode,
    M_PSNOTHERHOSPINFO.OUT_H_TYPE
FROM M_PSNOTHERHOSPINFO LEFT JOIN D_OUT_HOSPITAL ON M_PSNOTHERHOSPINFO.HOSPFULLNAME = D_OUT_HOSPITAL.MI_CODE
WHERE M_PSNOTHERHOSPINFO.PSNSN = @PSNSN
ORDER BY M_PSNOTHERHOSPINFO.BEGINDATE, M_PSNOTHERHOSPINFO.HOSPSN";
            // The person number must be numeric; Convert.ToDecimal throws on other text.
            return db.ExecuteDataTable(CommandType.Text, strSql, db.CreateParameter("@PSNSN", DbType.Decimal, Convert.ToDecimal(sPsnSN)));
        }

        /// <summary>
        /// 保存异地医院申报：修改时（OLDBEGINDATE不为空）先删去原时间段的记录，再逐家医院写入，HOSPSN为该人员的顺序号
        /// </summary>
        public bool SaveOutHospitalInfo(DataSet dsOutHospitalInfo, ref string sReturn)
        {
            // Every new row starts with EXP_STATUS 0, so an edited declaration counts as not yet
            // exported.
            const string insertSql = @"INSERT INTO M_PSNOTHERHOSPINFO (PSNSN, HOSPSN, HOSPFULLNAME, BEGINDATE, ENDDATE, OUT_H_TYPE, YUANWAIFLAG, OPERATOR, EXP_STATUS)
VALUES (@PSNSN, @HOSPSN, @HOSPFULLNAME, @BEGINDATE, @ENDDATE, @OUT_H_TYPE, @YUANWAIFLAG, @OPERATOR, 0)";
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {
                        // Each DataTable is one declaration period, and all its rows are that
                        // period's hospitals.
                        foreach (DataTable dtInfo in dsOutHospitalInfo.Tables)
                        {
                            // A non-empty OLDBEGINDATE marks an edit: the old period's rows for
                            // the first row's person are deleted before the new rows go in.
                            // Convert.ToString makes DBNull "", so DBNull counts as a new
                            // declaration. Every non-empty table must have an OLDBEGINDATE column.
                            if (dtInfo.Rows.Count > 0 && Convert.ToString(dtInfo.Rows[0]["OLDBEGINDATE"]) != "")
                            {
                                db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_PSNOTHERHOSPINFO WHERE PSNSN = @PSNSN AND BEGINDATE = @BEGINDATE AND ENDDATE = @ENDDATE",
                                    OutHospKeyParameters(Convert.ToString(dtInfo.Rows[0]["PSNSN"]), Convert.ToString(dtInfo.Rows[0]["OLDBEGINDATE"]), Convert.ToString(dtInfo.Rows[0]["OLDENDDATE"]), ""));
                            }
                            // Rows are inserted one by one after the delete, so an edit that keeps
                            // the same dates does not clash with its old rows.
                            foreach (DataRow dr in dtInfo.Rows)
                            {
                                List<DbParameter> parameters = new List<DbParameter>(OutHospKeyParameters(Convert.ToString(dr["PSNSN"]), Convert.ToString(dr["BEGINDATE"]), Convert.ToString(dr["ENDDATE"]), ""));
                                // HOSPSN is the person's current maximum plus one, read inside the
                                // transaction, so numbers keep rising within a save. For example,
                                // with an existing maximum of 3, two new rows get 4 and 5; a
                                // person with no rows starts at 1.
                                parameters.Add(db.CreateParameter("@HOSPSN", DbType.Decimal, db.ExecuteScalar(trans, CommandType.Text,
                                    "SELECT COALESCE(MAX(HOSPSN), 0) + 1 FROM M_PSNOTHERHOSPINFO WHERE PSNSN = @PSNSN", db.CreateParameter("@PSNSN", DbType.Decimal, Convert.ToDecimal(dr["PSNSN"])))));
                                // The OUTHOSPNAME column feeds HOSPFULLNAME, which holds a
                                // hospital code when OUT_H_TYPE is 2 and the full name otherwise.
                                parameters.Add(db.CreateParameter("@HOSPFULLNAME", DbType.String, Convert.ToString(dr["OUTHOSPNAME"])));
                                // OUT_H_TYPE, YuanWaiFlag and OPERATOR must convert to decimals; a
                                // non-numeric value throws and the whole save is rolled back.
                                parameters.Add(db.CreateParameter("@OUT_H_TYPE", DbType.Decimal, Convert.ToDecimal(dr["OUT_H_TYPE"])));
                                parameters.Add(db.CreateParameter("@YUANWAIFLAG", DbType.Decimal, Convert.ToDecimal(dr["YuanWaiFlag"])));
                                parameters.Add(db.CreateParameter("@OPERATOR", DbType.Decimal, Convert.ToDecimal(dr["OPERATOR"])));
                                db.ExecuteNonQuery(trans, CommandType.Text, insertSql, parameters.ToArray());
                            }
                        }
                        // All tables of the DataSet are saved under one transaction, so a failure
                        // in any period undoes every period.
                        trans.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // The rollback undoes all deletes and inserts of this call. The message
                        // goes back through sReturn and the method returns false.
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        sReturn = ex.Message;
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 删除选中的申报记录，每项为"PSNSN,BEGINDATE,ENDDATE"
        /// </summary>
        public bool DeleteOutHospitalInfo(List<string> lstValue, ref string sMessage)
        {
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {
                        foreach (string value in lstValue)
                        {
                            // Each item must hold at least three comma-separated parts. Fewer
                            // throws, which rolls back every deletion in the list.
                            string[] keys = value.Split(',');
                            // Deleting by person and both dates removes every hospital row of that
                            // declaration at once.
                            db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_PSNOTHERHOSPINFO WHERE PSNSN = @PSNSN AND BEGINDATE = @BEGINDATE AND ENDDATE = @ENDDATE",
                                OutHospKeyParameters(keys[0], keys[1], keys[2], ""));
                        }
                        // The commit runs only after every listed declaration has been deleted.
                        trans.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        sMessage = ex.Message;
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 打印选中的申报记录（每项为"PSNSN,BEGINDATE,ENDDATE"），每家医院一行
        /// </summary>
        public DataTable QueryOutHospitalInfoForPrint(List<string> lstValue)
        {
            // WHERE 1 = 0 matches nothing on its own, so each selected item can be added as an OR
            // group; an empty list returns no rows. The INNER JOIN drops declarations whose person
            // no longer exists.
            StringBuilder strSql = new StringBuilder(@"
SELECT M_PSNOTHERHOSPINFO.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME,
    M_PSNOTHERHOSPINFO.BEGINDATE, M_PSNOTHERHOSPINFO.ENDDATE, " + OUTHOSPNAME_SQL + @"
FROM M_PSNOTHERHOSPINFO
    INNER JOIN M_PERSON_COMMON ON M_PSNOTHERHOSPINFO.PSNSN = M_PERSON_COMMON.PSNSN
    LEFT JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID
    LEFT JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN
    LEFT JOIN D_OUT_HOSPITAL ON M_PSNOTHERHOSPINFO.HOSPFULLNAME = D_OUT_HOSPITAL.MI_CODE
WHERE 1 = 0");
            List<DbParameter> parameters = new List<DbParameter>();
            for (int i = 0; i < lstValue.Count; i++)
            {
                string[] keys = lstValue[i].Split(',');
                // The loop index is the suffix. For example two items give the groups
                // @PSNSN0/@BEGINDATE0/@ENDDATE0 and @PSNSN1/@BEGINDATE1/@ENDDATE1.
                strSql.AppendFormat(" OR (M_PSNOTHERHOSPINFO.PSNSN = @PSNSN{0} AND M_PSNOTHERHOSPINFO.BEGINDATE = @BEGINDATE{0} AND M_PSNOTHERHOSPINFO.ENDDATE = @ENDDATE{0})", i);
                // The parameters come from the same helper as the group's names, so each group's
                // values line up with its placeholders.
                parameters.AddRange(OutHospKeyParameters(keys[0], keys[1], keys[2], i.ToString()));
            }
            // Sorting by ID card, start date and HOSPSN keeps each person's declarations and
            // hospitals together in print order.
            strSql.Append(" ORDER BY M_PERSON_COMMON.IDCARD, M_PSNOTHERHOSPINFO.BEGINDATE, M_PSNOTHERHOSPINFO.HOSPSN");
            return db.ExecuteDataTable(CommandType.Text, strSql.ToString(), parameters.ToArray());
        }
        #endregion
    }
}
