/*
 * Reads and maintains the M_PSN_RED_LIST person list, builds hand-entered approval statistics,
 * stamps approval records as exported, voids approvals and fills a caller-supplied export table.
 * Every method builds SQL text, and the numeric values spliced into that text pass through
 * NumericLiteral, which rejects anything that does not parse as a plain decimal. Free text goes in
 * as bound parameters through AddTextParameter, or is quoted with doubled single quotes.
 * SaveRedListInfo is the only method that groups its writes in an explicit transaction, and it
 * reports failure through its bool result and out_message. UpdateExportStatus sets EXP_STATUS to
 * 1, and both QueryHandExpStatistic and QueryInHospitalHandcraftExportData select only records
 * with that status, so a record must be marked exported before either one reports it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using System.Data.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
namespace Zalvovik.PelmeRia.DataCollection.SGBXService
{
    /// <summary>
    /// 数据交换服务类
    /// </summary>
    public partial class ExchangeService : MarshalByRefObject, IExchangeService
    {
        /// <summary>
        /// 查询红黑名单
        /// </summary>
        /// <param name="QueryCondition">查询条件：身份证号、姓名、申报单位</param>
        public DataSet QueryRedList(List<string> QueryCondition, out string out_message)
        {
            // Returns the active (STATUS=1) red-list rows whose name and ID card contain the given
            // fragments, optionally limited to one corporation. On a query failure it returns null
            // and puts the exception message in out_message, so callers must check for null before
            // using the result.
            out_message = "";
            DataSet ds = new DataSet();
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                StringBuilder strSql = new StringBuilder();
                // QueryCondition must hold at least three entries, in the order ID card, name,
                // corporation. These reads sit outside the try, so a shorter list throws
                // ArgumentOutOfRangeException to the caller instead of filling out_message.
                // Doubling single quotes keeps a value such as O'Neil inside the LIKE string
                // literal as O''Neil.
                string sIdCard = QueryCondition[0].ToString().Replace("'", "''");
                string sName = QueryCondition[1].ToString().Replace("'", "''");
                string sCorpSN = QueryCondition[2].ToString();
                // Every returned row gets the constant codes '12' and '21' as its fee and medical
                // person types. The display names come from joining the dictionary tables on those
                // same constants, not on any column of the row.
                strSql.Append("SELECT A.PSNSN,A.NAME,A.IDCARD,B.NAME AS CORPNAME  ,'12' AS FEEPSNTYPE, ");
                strSql.Append("D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME, '21' AS MEDPSNTYPE, D_MEDPSNTYPE.NAME AS MEDPSNTYPENAME ");
                strSql.Append("FROM M_PSN_RED_LIST A LEFT JOIN M_CORPORATION_COMMON B ON A.CORPSN=B.CORPSN ");
                strSql.Append("LEFT JOIN D_MEDPSNTYPE ON D_MEDPSNTYPE.CODE = '21'");
                strSql.Append("LEFT JOIN D_FEEPSNTYPE ON D_FEEPSNTYPE.CODE = '12' ");
                // An empty name or ID card fragment produces LIKE '%%'. That matches every
                // non-null value, so an empty condition applies no filter, but rows whose NAME or
                // IDCARD is NULL still drop out.
                strSql.Append("WHERE A.NAME LIKE '%" + sName + "%' ");
                strSql.Append("AND A.STATUS=1 ");
                strSql.Append("AND A.IDCARD LIKE '%" + sIdCard + "%' ");
                try
                {
                    // The value "-1" means no corporation filter. Any other value must parse as a
                    // number, and because the check runs inside the try, a failure comes back
                    // through out_message with a null result.
                    if (sCorpSN != "-1")
                    {
                        strSql.Append("AND A.CORPSN=" + NumericLiteral(sCorpSN));
                    }
                    ds = db.GetDataSet(strSql.ToString());
                }
                catch (Exception e)
                {
                    out_message = e.Message;
                    ds = null;
                }
            }
            return ds;
        }
        /// <summary>
        /// 查询红黑名单明细
        /// </summary>
        /// <param name="sPsnSN">人员编号</param>
        public DataSet QueryRedListInfo(string sPsnSN, out string out_message)
        {
            // Returns the detail columns for the single red-list person whose PSNSN is given,
            // whatever that row's STATUS. If no row matches, the table is empty. A non-numeric id
            // or a query error returns null with the message in out_message.
            out_message = "";
            DataSet ds = new DataSet();
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                StringBuilder strSql = new StringBuilder();
                strSql.Append("SELECT A.PSNSN,A.NAME,A.IDCARD,B.NAME AS DECLARE_CORPNAME,A.CORP_NAME,A.BEGIN_MONTH,");
                strSql.Append("A.Chronic,A.Bosom_Friend,A.TEL,A.HOSP_1,A.HOSP_2,A.HOSP_3,A.HOSP_4,A.HOSP_5,");
                strSql.Append("A.MenzhenLargeSumLastYear,A.MenzhenLargeSum,A.FileNO  ");
                strSql.Append("FROM M_PSN_RED_LIST A LEFT JOIN M_CORPORATION_COMMON B ON A.CORPSN=B.CORPSN ");
                try
                {
                    // The id is validated inside the try, so a non-numeric sPsnSN ends up in
                    // out_message rather than being thrown.
                    strSql.Append("WHERE A.PSNSN=" + NumericLiteral(sPsnSN) + " ");
                    ds = db.GetDataSet(strSql.ToString());
                }
                catch (Exception e)
                {
                    out_message = e.Message;
                    ds = null;
                }
            }
            return ds;
        }
        /// <summary>
        /// 修改红黑名单中的联系方式
        /// </summary>
        public bool UpdateRedListTel(string sNewTel, string sPsnSN, out string out_message)
        {
            // Sets TEL for one person. ret is true whenever the statement runs without throwing,
            // whatever number of rows it changes, so an unknown PSNSN still returns true.
            out_message = "";
            bool ret = true;
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                StringBuilder strSql = new StringBuilder();
                // The opening quote of the TEL literal is closed by the text appended at the start
                // of the next fragment. A null phone number is stored as an empty string.
                strSql.Append("UPDATE M_PSN_RED_LIST SET TEL ='" + (sNewTel ?? "").Replace("'", "''"));
                try
                {
                    // If sPsnSN is not numeric, the throw happens before any SQL runs, so nothing
                    // is changed and false is returned.
                    strSql.Append("' WHERE PSNSN=" + NumericLiteral(sPsnSN));
                    db.ExecuteNonQuery(strSql.ToString());
                    ret = true;
                }
                catch (Exception e)
                {
                    out_message = e.Message;
                    ret = false;
                }
            }
            return ret;
        }


        /// <summary>
        /// 保存红黑名单信息到相关目录
        /// </summary>
        /// <param name="dtRedlistInfo">红黑名单信息</param>
        public bool SaveRedListInfo(DataTable dtRedlistInfo, out string out_message)
        {
            // Replaces one corporation's red list inside a single transaction. It retires that
            // corporation's active rows, then updates or inserts each incoming row matched on
            // PSNSN_SJ, setting it active again. Finally it deletes the corporation's rows that
            // are still retired, together with their exchange details and exchange records. Any
            // exception rolls back all of this and returns false with the message.
            out_message = "";
            bool ret = true;
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                DbTransaction dbTrans = db.BeginTransaction(conn);
                StringBuilder strSql = new StringBuilder();
                try
                {
                    //将该行政区中的红黑名单数据状态设为过期
                    string sCorpSN = NumericLiteral(dtRedlistInfo.Rows[0]["CORPSN"].ToString());
                    strSql.Append("UPDATE M_PSN_RED_LIST SET STATUS =0 ");
                    strSql.Append(" WHERE CORPSN=" + sCorpSN + " AND STATUS =1 ");
                    db.ExecuteNonQuery(dbTrans, CommandType.Text, strSql.ToString());
                    // strSql is reused for each statement, so it is cleared after every execution.
                    // Otherwise the next statement would be appended to the previous one.
                    strSql.Remove(0, strSql.Length);

                    // OldDT holds every red-list row of every corporation, so an incoming PSNSN_SJ
                    // that matches another corporation's row updates that row and sets its CORPSN
                    // to the incoming value. Making PSNSN_SJ the primary key lets Rows.Find look
                    // rows up by it, and it throws if existing rows carry duplicate or null
                    // PSNSN_SJ values.
                    DataTable OldDT = db.ExecuteDataTable(dbTrans, CommandType.Text, "SELECT PSNSN,PSNSN_SJ FROM M_PSN_RED_LIST ORDER BY PSNSN_SJ", new DbParameter[0]);
                    OldDT.PrimaryKey = new DataColumn[] { OldDT.Columns["PSNSN_SJ"] };
                    DataTableReader newDR = dtRedlistInfo.CreateDataReader();
                    // Both serial-number commands are created and prepared once, on the same
                    // connection and transaction as the rest of the save. Each insert then reuses
                    // them, and their effects roll back together with everything else.
                    DbCommand getSerialNoCommand = Zalvovik.PelmeRia.DataCollection.SysUtil.Util.CreateGetSerialNoCommand("PSNSN");
                    DbCommand updateSerialNoCommand = Zalvovik.PelmeRia.DataCollection.SysUtil.Util.CreateUpdateSerialNoCommand("PSNSN");
                    getSerialNoCommand.Connection = conn;
                    getSerialNoCommand.Transaction = dbTrans;
                    updateSerialNoCommand.Connection = conn;
                    updateSerialNoCommand.Transaction = dbTrans;
                    getSerialNoCommand.Prepare();
                    updateSerialNoCommand.Prepare();

                    #region 黑名单处理
                    StringBuilder cmdText;

                    // The two delete commands take PSNSN as a parameter and are prepared once,
                    // then rerun for each retired person in the cleanup loop after the import.
                    cmdText = new StringBuilder();
                    cmdText.AppendLine("DELETE FROM M_EXCHANGE_DETAIL ");
                    cmdText.Append(" WHERE 1=1 ");
                    // Details are found through EXISTS on their parent M_EXCHANGE_RECORD row. They
                    // must therefore be deleted before those records are, because once the records
                    // are gone this EXISTS can no longer reach the details.
                    cmdText.AppendLine(" AND EXISTS(SELECT SN FROM M_EXCHANGE_RECORD WHERE M_EXCHANGE_RECORD.SN = M_EXCHANGE_DETAIL.SN AND M_EXCHANGE_RECORD.PSNSN = @PSNSN)");
                    
                    DbCommand deleteDetailCommand = db.CreateCommand(CommandType.Text, cmdText.ToString());
                    deleteDetailCommand.Connection = conn;
                    deleteDetailCommand.Transaction = dbTrans;
                    db.AddParameter(deleteDetailCommand, "PSNSN", DbType.String);
                    deleteDetailCommand.Prepare();

                    cmdText = new StringBuilder();
                    cmdText.AppendLine("DELETE FROM M_EXCHANGE_RECORD ");
                    cmdText.Append(" WHERE 1=1 ");
                    cmdText.AppendLine(" AND PSNSN = @PSNSN ");
                    
                    DbCommand deleteExchangeCommand = db.CreateCommand(CommandType.Text, cmdText.ToString());
                    deleteExchangeCommand.Connection = conn;
                    deleteExchangeCommand.Transaction = dbTrans;
                    db.AddParameter(deleteExchangeCommand, "PSNSN", DbType.String);
                    deleteExchangeCommand.Prepare();

                    // Incoming rows with a blank PsnSN_SJ are skipped entirely, and a DBNull value
                    // reads as "" and is skipped too. Such persons are neither updated nor
                    // inserted, so if they existed before they stay retired and are deleted.
                    while (newDR.Read())
                    {
                        string sPsnSN_sj = newDR["PsnSN_SJ"].ToString();
                        if (sPsnSN_sj.Trim() != "")
                        {
                            DataRow dr = OldDT.Rows.Find(sPsnSN_sj);
                            if (dr != null)
                            {
                                // Numeric columns (CORPSN, BEGIN_MONTH and the two amounts) are
                                // written inline after NumericLiteral, while text columns are
                                // bound as parameters. A blank or DBNull amount reads as "" and
                                // fails the parse, which rolls back the whole save.
                                strSql.Append("UPDATE M_PSN_RED_LIST SET CORPSN=" + NumericLiteral(newDR["CORPSN"].ToString()) + ",");
                                strSql.Append("NAME=@NAME,");
                                strSql.Append("IDCARD=@IDCARD,");
                                strSql.Append("SSN=@SSN,");
                                strSql.Append("CORP_NAME=@CORP_NAME,");
                                strSql.Append("BEGIN_MONTH=" + NumericLiteral(newDR["BEGIN_MONTH"].ToString()) + ",");
                                strSql.Append("HOSP_1=@HOSP_1,");
                                strSql.Append("HOSP_2=@HOSP_2,");
                                strSql.Append("HOSP_3=@HOSP_3,");
                                strSql.Append("HOSP_4=@HOSP_4,");
                                strSql.Append("HOSP_5=@HOSP_5,");
                                strSql.Append("CHRONIC=@CHRONIC,");
                                strSql.Append("Bosom_Friend=@Bosom_Friend,");
                                strSql.Append("FileNO=@FileNO,");
                                strSql.Append("MenzhenLargeSumLastYear=" + NumericLiteral(newDR["MenzhenLargeSumLastYear"].ToString()) + ",");
                                strSql.Append("MenzhenLargeSum=" + NumericLiteral(newDR["MenzhenLargeSum"].ToString()) + ",");
                                // Setting STATUS back to 1 undoes the retirement done at the start
                                // for this person, so the final delete keeps the row.
                                strSql.Append("STATUS=1 ");
                                strSql.Append("WHERE PSNSN=" + dr["PSNSN"]);

                                // A new command is built for each row because the inline numeric
                                // literals make each statement's text different.
                                DbCommand cmd = db.CreateCommand(CommandType.Text, strSql.ToString());
                                cmd.Connection = conn;
                                cmd.Transaction = dbTrans;
                                // TEL is not part of this update, so a phone number changed
                                // through UpdateRedListTel survives a re-import of an existing
                                // person. Inserted rows take Tel from the incoming data instead.
                                AddTextParameter(cmd, "NAME", newDR["Psn_Name"].ToString());
                                AddTextParameter(cmd, "IDCARD", newDR["IDCard"].ToString());
                                AddTextParameter(cmd, "SSN", newDR["SSN"].ToString());
                                AddTextParameter(cmd, "CORP_NAME", newDR["CORP_NAME"].ToString());
                                AddTextParameter(cmd, "HOSP_1", newDR["HOSP_1"].ToString());
                                AddTextParameter(cmd, "HOSP_2", newDR["HOSP_2"].ToString());
                                AddTextParameter(cmd, "HOSP_3", newDR["HOSP_3"].ToString());
                                AddTextParameter(cmd, "HOSP_4", newDR["HOSP_4"].ToString());
                                AddTextParameter(cmd, "HOSP_5", newDR["HOSP_5"].ToString());
                                AddTextParameter(cmd, "CHRONIC", newDR["CHRONIC"].ToString());
                                AddTextParameter(cmd, "Bosom_Friend", newDR["Bosom_Friend"].ToString());
                                AddTextParameter(cmd, "FileNO", newDR["FileNO"].ToString());
                                cmd.ExecuteNonQuery();
                                strSql.Remove(0, strSql.Length);
                            }
                            else
                            {
                                // The update command runs before the read, so the number written
                                // as PsnSN is the one read after that update within this
                                // transaction.
                                updateSerialNoCommand.ExecuteNonQuery();
                                string sPsnSN = getSerialNoCommand.ExecuteScalar().ToString();
                                strSql.Append("INSERT INTO M_PSN_RED_LIST (CORPSN,PsnSN,PSNSN_SJ,NAME,IDCARD,SSN,CORP_NAME,BEGIN_MONTH,HOSP_1,HOSP_2,HOSP_3,HOSP_4,HOSP_5,CHRONIC,Bosom_Friend,Tel,MenzhenLargeSumLastYear,MenzhenLargeSum,FileNO,STATUS) ");
                                strSql.Append("VALUES (" + NumericLiteral(newDR["CORPSN"].ToString()) + ",");
                                strSql.Append(sPsnSN + ",");
                                strSql.Append(NumericLiteral(sPsnSN_sj) + ",");
                                strSql.Append("@NAME,");
                                strSql.Append("@IDCARD,");
                                strSql.Append("@SSN,");
                                strSql.Append("@CORP_NAME,");
                                strSql.Append(NumericLiteral(newDR["Begin_Month"].ToString()) + ",");
                                strSql.Append("@HOSP_1,");
                                strSql.Append("@HOSP_2,");
                                strSql.Append("@HOSP_3,");
                                strSql.Append("@HOSP_4,");
                                strSql.Append("@HOSP_5,");
                                strSql.Append("@CHRONIC,");
                                strSql.Append("@Bosom_Friend,");
                                strSql.Append("@TEL,");
                                strSql.Append(NumericLiteral(newDR["MenzhenLargeSumLastYear"].ToString()) + ",");
                                strSql.Append(NumericLiteral(newDR["MenzhenLargeSum"].ToString()) + ",");
                                strSql.Append("@FileNO,");
                                // New rows start with STATUS 1, so the cleanup delete below never
                                // removes a row this call just inserted.
                                strSql.Append(1 + ")");
                                
                                DbCommand cmd = db.CreateCommand(CommandType.Text, strSql.ToString());
                                cmd.Connection = conn;
                                cmd.Transaction = dbTrans;
                                AddTextParameter(cmd, "NAME", newDR["Psn_Name"].ToString());
                                AddTextParameter(cmd, "IDCARD", newDR["IDCard"].ToString());
                                AddTextParameter(cmd, "SSN", newDR["SSN"].ToString());
                                AddTextParameter(cmd, "CORP_NAME", newDR["Corp_Name"].ToString());
                                AddTextParameter(cmd, "HOSP_1", newDR["Hosp_1"].ToString());
                                AddTextParameter(cmd, "HOSP_2", newDR["Hosp_2"].ToString());
                                AddTextParameter(cmd, "HOSP_3", newDR["Hosp_3"].ToString());
                                AddTextParameter(cmd, "HOSP_4", newDR["Hosp_4"].ToString());
                                AddTextParameter(cmd, "HOSP_5", newDR["Hosp_5"].ToString());
                                AddTextParameter(cmd, "CHRONIC", newDR["CHRONIC"].ToString());
                                AddTextParameter(cmd, "Bosom_Friend", newDR["Bosom_Friend"].ToString());
                                AddTextParameter(cmd, "TEL", newDR["Tel"].ToString());
                                AddTextParameter(cmd, "FileNO", newDR["FileNO"].ToString());
                                cmd.ExecuteNonQuery();
                                strSql.Remove(0, strSql.Length);
                            }
                        }
                    }
                    // The rows of this corporation still at STATUS 0 are those missing from the
                    // incoming table, plus any that were already inactive. For example, with old
                    // keys A, B, C and incoming B, D: B is updated to 1, D is inserted at 1, and A
                    // and C stay 0 and are removed below.
                    DataTable dt = db.ExecuteDataTable(dbTrans, CommandType.Text, "SELECT PSNSN FROM M_PSN_RED_LIST WHERE CORPSN=" + sCorpSN + " AND STATUS =0 ", new DbParameter[0]);
                    #region 删除M_PSN_RED_LIST
                    foreach (DataRow psnRow in dt.Rows)
                    {
                        // For each removed person, the exchange details go first and then the
                        // exchange records, following the dependency noted on the detail delete.
                        db.SetParameterValue(deleteDetailCommand, "PSNSN", psnRow["PSNSN"]);
                        
                        deleteDetailCommand.ExecuteNonQuery();
                        
                        db.SetParameterValue(deleteExchangeCommand, "PSNSN", psnRow["PSNSN"]);
                        
                        deleteExchangeCommand.ExecuteNonQuery();
                    }
                    // The person rows are deleted last, after everything that refers to their
                    // PSNSN is gone.
                    db.ExecuteNonQuery(dbTrans, CommandType.Text, "DELETE FROM M_PSN_RED_LIST WHERE CORPSN=" + sCorpSN + " AND STATUS =0 ", new DbParameter[0]);
                    #endregion
                    #endregion
                    // Nothing from this save is committed until every step has succeeded.
                    db.CommitTransaction(dbTrans);
                    ret = true;
                }
                catch (Exception e)
                {
                    // The rollback undoes the retirement, updates, inserts, serial-number changes
                    // and deletes together. The caller gets false and the exception text.
                    db.RollbackTransaction(dbTrans);
                    out_message = e.Message;
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 住院医保手工业务统计
        /// </summary>
        /// <param name="sCondition">查询条件</param>
        /// <returns>返回查询结果，返回包含三个DataTable的DataSet，其中DataTable顺序依次为：人数统计、人次统计和金额统计</returns>
        public DataSet QueryHandExpStatistic(List<string> sCondition)
        {
            // sCondition holds, in order, the declaring corporation, the start value and the end
            // value for EXP_DATE, and all three must be numeric. A bad value throws
            // ArgumentException before any query runs, and this method does not catch that or any
            // query error.
            StringBuilder sQueryBXRS = new StringBuilder();
            StringBuilder sQueryBXRC = new StringBuilder();
            StringBuilder sQueryBXJE = new StringBuilder();
            StringBuilder sWhereClause = new StringBuilder();
            StringBuilder sWhereClause1 = new StringBuilder();
            string strGroupBy = "";//分组条件
            //返回数据集
            DataSet dsQueryResult = new DataSet();
            string sDeclareCorp = NumericLiteral(sCondition[0].ToString());
            string sStartYearMonth = NumericLiteral(sCondition[1].ToString());
            string sEndYearMonth = NumericLiteral(sCondition[2].ToString());

            // sWhereClause limits results to active, exported approvals of persons whose
            // FEEPSNTYPE is '12' or '13', with EXP_DATE inclusive at both ends. sWhereClause1 is
            // the same filter without the FEEPSNTYPE test, for the red-list branches, which do not
            // join M_PERSON_COMMON.
            sWhereClause.Append("WHERE M_APPROVE_TABLE_RECORD.STATUS = 1 ");
            sWhereClause.Append("AND M_APPROVE_TABLE_RECORD.EXP_STATUS = 1 ");
            sWhereClause.Append("AND M_PERSON_COMMON.FEEPSNTYPE IN ('12', '13') ");
            sWhereClause.Append("AND M_APPROVE_TABLE_RECORD.DECLARE_CORP = " + sDeclareCorp + " ");
            sWhereClause.Append("AND M_APPROVE_TABLE_RECORD.EXP_DATE >= " + sStartYearMonth + " ");
            sWhereClause.Append("AND M_APPROVE_TABLE_RECORD.EXP_DATE <= " + sEndYearMonth + " ");

            sWhereClause1.Append("WHERE M_APPROVE_TABLE_RECORD.STATUS = 1 ");
            sWhereClause1.Append("AND M_APPROVE_TABLE_RECORD.EXP_STATUS = 1 ");
            sWhereClause1.Append("AND M_APPROVE_TABLE_RECORD.DECLARE_CORP = " + sDeclareCorp + " ");
            sWhereClause1.Append("AND M_APPROVE_TABLE_RECORD.EXP_DATE >= " + sStartYearMonth + " ");
            sWhereClause1.Append("AND M_APPROVE_TABLE_RECORD.EXP_DATE <= " + sEndYearMonth + " ");

            strGroupBy = "GROUP BY MEDPSNTYPE, M_APPROVE_TABLE_RECORD.PSNSN ";

            // The first table has one row per distinct person and medical type, so its row count
            // serves as the person count. UNION also removes duplicate rows between the two
            // halves.
            sQueryBXRS.Append("SELECT DISTINCT M_PERSON_MEDICAL.MEDPSNTYPE, M_APPROVE_TABLE_RECORD.PSNSN ");
            sQueryBXRS.Append("FROM M_APPROVE_TABLE_RECORD LEFT JOIN M_PERSON_MEDICAL ON M_APPROVE_TABLE_RECORD.PSNSN = M_PERSON_MEDICAL.PSNSN ");
            sQueryBXRS.Append("LEFT JOIN M_PERSON_COMMON ON M_APPROVE_TABLE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN  ");
            sQueryBXRS.Append(sWhereClause).Append(strGroupBy);

            strGroupBy = "GROUP BY M_APPROVE_TABLE_RECORD.PSNSN ";

            sQueryBXRS.Append("UNION ");
            sQueryBXRS.Append("SELECT DISTINCT '21' AS MEDPSNTYPE, M_APPROVE_TABLE_RECORD.PSNSN ");
            // The RIGHT JOIN starts from red-list rows, but the WHERE tests approval columns. A
            // red-list person with no matching approval has NULL there, fails STATUS = 1 and drops
            // out.
            sQueryBXRS.Append("FROM M_APPROVE_TABLE_RECORD RIGHT JOIN M_PSN_RED_LIST ON M_APPROVE_TABLE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN ");
            sQueryBXRS.Append(sWhereClause1);
            sQueryBXRS.Append("AND M_PSN_RED_LIST.STATUS=1 ");
            sQueryBXRS.Append(strGroupBy);

            strGroupBy = "GROUP BY MEDPSNTYPE ";

            // Counts approval records per medical type. The red-list half has no GROUP BY and
            // returns a single row labelled '21' holding its count.
            sQueryBXRC.Append("SELECT M_PERSON_MEDICAL.MEDPSNTYPE, COUNT(M_APPROVE_TABLE_RECORD.SN) AS REN_CI ");
            sQueryBXRC.Append("FROM M_APPROVE_TABLE_RECORD LEFT JOIN M_PERSON_MEDICAL ON M_APPROVE_TABLE_RECORD.PSNSN = M_PERSON_MEDICAL.PSNSN ");
            sQueryBXRC.Append("LEFT JOIN M_PERSON_COMMON ON M_APPROVE_TABLE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN  ");
            sQueryBXRC.Append(sWhereClause).Append(strGroupBy);

            sQueryBXRC.Append("UNION ");
            sQueryBXRC.Append("SELECT DISTINCT '21' AS MEDPSNTYPE,COUNT(M_APPROVE_TABLE_RECORD.SN) AS REN_CI ");
            sQueryBXRC.Append("FROM M_APPROVE_TABLE_RECORD RIGHT JOIN M_PSN_RED_LIST ON M_APPROVE_TABLE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN ");
            sQueryBXRC.Append(sWhereClause1);
            sQueryBXRC.Append("AND M_PSN_RED_LIST.STATUS=1 ");
            strGroupBy = "GROUP BY MEDPSNTYPE ";

            //----------------------金额--------------------------
            sQueryBXJE.Append("SELECT M_PERSON_MEDICAL.MEDPSNTYPE, convert(numeric(12,2),case when SUM(M_EXCHANGE_RECORD.FEE_AMNT) IS NULL THEN 0 ELSE SUM(M_EXCHANGE_RECORD.FEE_AMNT) end ) AS JIN_E ");
            sQueryBXJE.Append("FROM ((M_EXCHANGE_RECORD LEFT JOIN M_APPROVE_TABLE_RECORD ON M_EXCHANGE_RECORD.APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN) ");
            sQueryBXJE.Append("LEFT JOIN M_PERSON_MEDICAL ON M_APPROVE_TABLE_RECORD.PSNSN = M_PERSON_MEDICAL.PSNSN) ");
            sQueryBXJE.Append("LEFT JOIN M_PERSON_COMMON ON M_APPROVE_TABLE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN  ");
            sQueryBXJE.Append(sWhereClause).Append(strGroupBy);

            sQueryBXJE.Append("UNION ");
            sQueryBXJE.Append("SELECT DISTINCT '21' AS MEDPSNTYPE,");
            sQueryBXJE.Append("(convert(numeric(12,2),case when SUM(M_EXCHANGE_RECORD.FEE_AMNT) is null then 0 else SUM(M_EXCHANGE_RECORD.FEE_AMNT) end)) AS JIN_E ");
            sQueryBXJE.Append("FROM M_APPROVE_TABLE_RECORD RIGHT JOIN M_PSN_RED_LIST ON M_APPROVE_TABLE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN ");
            sQueryBXJE.Append("LEFT JOIN M_EXCHANGE_RECORD ON M_APPROVE_TABLE_RECORD.SN=M_EXCHANGE_RECORD.APPROVE_TAB_NO ");
            sQueryBXJE.Append(sWhereClause1);
            sQueryBXJE.Append("AND M_PSN_RED_LIST.STATUS=1 ");

            // The tables are named BXRS, BXRC and BXJE and added in that order, so callers can
            // read them by position or by name.
            using (DbConnection conn = db.CreateConnection())
            {

                conn.Open();
                DataTable dtBXRS = db.ExecuteDataTable(sQueryBXRS.ToString());
                dtBXRS.TableName = "BXRS";
                DataTable dtBXRC = db.ExecuteDataTable(sQueryBXRC.ToString());
                dtBXRC.TableName = "BXRC";
                DataTable dtBXJE = db.ExecuteDataTable(sQueryBXJE.ToString());
                dtBXJE.TableName = "BXJE";

                dsQueryResult.Tables.Add(dtBXRS);
                dsQueryResult.Tables.Add(dtBXRC);
                dsQueryResult.Tables.Add(dtBXJE);

            }
            return dsQueryResult;
        }
        /// <summary>
        /// 更新导出标识
        /// </summary>
        /// <param name="approveNoString">审批表编号</param>
        /// <param name="corpSN">申报单位</param>
        /// <param name="time">导出时间</param>
        /// <param name="type">医疗类别</param>
        /// <param name="dataSource">数据来源</param>
        public void UpdateExportStatus(List<string> approveNoString, string corpSN, string time, string type, string dataSource)
        {           
            // Marks matching active, unexported approval records as exported with a fresh batch
            // number and the given time. Each filter is optional: an empty corpSN, a null or empty
            // approveNoString, or an empty dataSource drops that condition. With all three empty,
            // every such record of the selected medical types is marked.
            StringBuilder cmdText = new StringBuilder();

            // A batch number is drawn even when no rows end up matching. It is placed in the
            // statement unquoted.
            string expBatchNo = Util.GetSerialNo("EXP_BATCH_NO");

            // time must be numeric, or NumericLiteral throws ArgumentException before anything is
            // updated.
            cmdText.AppendLine(string.Format(@"
UPDATE M_APPROVE_TABLE_RECORD SET 
            EXP_STATUS = 1, 
            EXP_BATCH_NO = {0},
            EXP_DATE = {1}
            WHERE 1=1
", expBatchNo, NumericLiteral(time)));
            if (!string.IsNullOrEmpty(corpSN))
            {
                cmdText.AppendLine(string.Format(" AND Declare_Corp = {0} ", NumericLiteral(corpSN)));
            }
            if (approveNoString != null && approveNoString.Count>0)
            {
                // Each approval number is validated separately, so ["101","102"] becomes AND SN IN
                // (101,102), and one bad entry throws before the update runs.
                cmdText.AppendLine(string.Format(" AND SN IN ({0}) ", string.Join(",",approveNoString.Select(s => NumericLiteral(s)).ToArray())));
            }
            if (!string.IsNullOrEmpty(dataSource))
            {
                // dataSource is quoted as a string literal with its single quotes doubled. EXISTS
                // keeps only approvals that have at least one exchange record from that source.
                cmdText.AppendFormat(@"	AND EXISTS(
		SELECT * FROM 
			M_EXCHANGE_RECORD 
		WHERE 
			APPROVE_TAB_NO = M_APPROVE_TABLE_RECORD.SN 
			AND M_EXCHANGE_RECORD.DATASOURCE = '{0}')", dataSource.Replace("'", "''")).AppendLine();
            }
            // Any type other than "11" or "16" (the in-hospital export, called with "21" or "61")
            // marks medical types 21, 12 and 61 together. A null type throws before the update runs.
            if (type.Equals("11"))
            {
                cmdText.AppendLine("And Medical_Type = '11' ");
            }
            else if (type.Equals("16"))
            {
                cmdText.AppendLine("And Medical_Type = '16' ");
            }
            else
            {
                cmdText.AppendLine("And Medical_Type In ('21', '12', '61') ");
            }
            // The Exp_Status = 0 condition leaves already exported records with their batch number
            // and date, so running the call again does not move them to a new batch.
            cmdText.AppendLine("And Status = 1 ");
            cmdText.AppendLine("And Exp_Status = 0");
            this.db.ExecuteUpdate(cmdText.ToString());
        }
        /// <summary>
        /// 手工业务作废
        /// </summary>
        /// <param name="selKeys">审批表编号</param>
        public void MakeApproveBack(List<string> selKeys)
        {
            // Deletes the given approval records and clears APPROVE_TAB_NO on exchange records
            // that pointed to them, passing both statements together in one array. Any non-numeric
            // key throws before anything runs, and an empty selKeys yields IN () in both
            // statements.
            List<String> strSql = new List<string>();
            string strKeys = string.Join(",", selKeys.Select(k => NumericLiteral(k)).ToArray());
            #region 审批表作废
            strSql.Add(string.Format(" DELETE M_APPROVE_TABLE_RECORD WHERE SN IN ({0})", strKeys));
            // The exchange records themselves are kept but unlinked. After this they no longer
            // join to an approval in the amount statistics.
            strSql.Add(string.Format(" Update M_Exchange_Record Set Approve_Tab_No =null where Approve_Tab_No in ({0})",strKeys));
            string[] sr = strSql.ToArray();
            db.ExecuteUpdate(sr);
            #endregion
        }
        /// <summary>
        /// 住院手工查询导出数据
        /// </summary>
        /// <param name="appInfo">应用标识</param>
        /// <param name="corpSN">申报单位</param>
        /// <param name="expBatchNo">导出批号</param>
        /// <param name="expStartDate">导出开始日期</param>
        /// <param name="expEndDate">导出结束日期</param>
        /// <param name="operatorCorpSN">操作员所属单位</param>
        /// <param name="dtExport">导出数据</param>
        public void QueryInHospitalHandcraftExportData(string appInfo,string corpSN, string expBatchNo, string expStartDate, 
            string expEndDate,string operatorCorpSN, ref DataTable dtExport)
        {

            #region
            // Each non-empty filter is checked as numeric, and the same string is kept. Empty
            // filters stay empty and are left out of both WHERE clauses. The checked corpSN is
            // also what GetMedicalLinkInfo receives.
            if (!string.IsNullOrEmpty(corpSN))
            {
                corpSN = NumericLiteral(corpSN);
            }
            if (!string.IsNullOrEmpty(expStartDate))
            {
                expStartDate = NumericLiteral(expStartDate);
            }
            if (!string.IsNullOrEmpty(expEndDate))
            {
                expEndDate = NumericLiteral(expEndDate);
            }
            if (!string.IsNullOrEmpty(expBatchNo))
            {
                expBatchNo = NumericLiteral(expBatchNo);
            }
            StringBuilder strSql = new StringBuilder();
            // The first SELECT takes active, exported approvals of medical types '21', '16' and
            // '12'. It uses an INNER JOIN to M_PERSON_COMMON, so an approval with no person row
            // there is not exported by this half.
            strSql.AppendLine(@"
SELECT 
	M_APPROVE_TABLE_RECORD.SN, 
	M_APPROVE_TABLE_RECORD.EXP_DATE,
	M_APPROVE_TABLE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	M_APPROVE_TABLE_RECORD.AREA_FLAG AS AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME, 
	M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE AS OTHER_CITIES_TYPE, 
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME, 
	M_PERSON_COMMON.IDCARD, 
	M_PERSON_COMMON.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_APPROVE_TABLE_RECORD.OPDATE 
FROM 
	M_APPROVE_TABLE_RECORD 
	INNER JOIN M_PERSON_COMMON 
		ON M_APPROVE_TABLE_RECORD.PSNSN = M_PERSON_COMMON.PSNSN
	LEFT JOIN M_CORPORATION_COMMON 
		ON M_APPROVE_TABLE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN
	LEFT JOIN D_MEDICAL_TYPE 
		ON M_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		ON M_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE 
WHERE 
 M_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN ('21', '16', '12') 
AND M_APPROVE_TABLE_RECORD.EXP_STATUS = 1 
 AND M_APPROVE_TABLE_RECORD.STATUS = 1 
");
            if (!string.IsNullOrEmpty(corpSN))
            {
                strSql.AppendLine(string.Format("AND M_APPROVE_TABLE_RECORD.DECLARE_CORP = {0}", corpSN));
            }

            if (!string.IsNullOrEmpty(expStartDate))
            {
                strSql.AppendLine(string.Format(" and M_APPROVE_TABLE_RECORD.Exp_Date>={0}", expStartDate));
            }
            if (!string.IsNullOrEmpty(expEndDate))
            {
                strSql.AppendLine(string.Format(" and M_APPROVE_TABLE_RECORD.Exp_Date<={0}", expEndDate));
            }
            if (!string.IsNullOrEmpty(expBatchNo))
            {
                strSql.AppendLine(string.Format(" and M_APPROVE_TABLE_RECORD.Exp_Batch_No ={0}", expBatchNo));
            }
            // appInfo is compared without regard to case, and a null appInfo throws
            // NullReferenceException. For "JD" a second SELECT takes name and ID card from
            // M_PSN_RED_LIST. UNION ALL keeps duplicates, so an approval whose person is in both
            // tables appears twice.
            if (appInfo.ToUpper() == "JD")
            {
                strSql.AppendLine(" UNION ALL ");
                strSql.AppendLine(@"

SELECT 
	M_APPROVE_TABLE_RECORD.SN, 
	M_APPROVE_TABLE_RECORD.EXP_DATE,
	M_APPROVE_TABLE_RECORD.MEDICAL_TYPE, 
	D_MEDICAL_TYPE.NAME AS MEDICAL_TYPE_NAME, 
	M_APPROVE_TABLE_RECORD.AREA_FLAG AS AREA_FLAG, 
	D_LOCAL_OR_OTHER_CITIES.NAME AS AREA_FLAG_NAME, 
	M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE AS OTHER_CITIES_TYPE, 
	D_OTHER_CITIES_TYPE.NAME AS OTHER_CITIES_TYPE_NAME, 
	M_PSN_RED_LIST.IDCARD, 
	M_PSN_RED_LIST.NAME AS PSN_NAME, 
	M_CORPORATION_COMMON.SSN, 
	M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_APPROVE_TABLE_RECORD.OPDATE 
FROM 
	M_APPROVE_TABLE_RECORD 
	INNER JOIN M_PSN_RED_LIST 
		ON M_APPROVE_TABLE_RECORD.PSNSN = M_PSN_RED_LIST.PSNSN
	LEFT JOIN M_CORPORATION_COMMON 
		ON M_APPROVE_TABLE_RECORD.DECLARE_CORP = M_CORPORATION_COMMON.CORPSN
	LEFT JOIN D_MEDICAL_TYPE 
		ON M_APPROVE_TABLE_RECORD.MEDICAL_TYPE = D_MEDICAL_TYPE.CODE
	LEFT JOIN D_LOCAL_OR_OTHER_CITIES 
		ON M_APPROVE_TABLE_RECORD.AREA_FLAG = D_LOCAL_OR_OTHER_CITIES.CODE
	LEFT JOIN D_OTHER_CITIES_TYPE 
		ON M_APPROVE_TABLE_RECORD.OTHER_CITIES_TYPE = D_OTHER_CITIES_TYPE.CODE 
WHERE 
 M_APPROVE_TABLE_RECORD.MEDICAL_TYPE IN ('21', '16', '12') 
AND M_APPROVE_TABLE_RECORD.EXP_STATUS = 1 
 AND M_APPROVE_TABLE_RECORD.STATUS = 1 
");
                // The filters are appended again because each SELECT in a UNION ALL has its own
                // WHERE clause.
                if (!string.IsNullOrEmpty(corpSN))
                {
                    strSql.AppendLine(string.Format("AND M_APPROVE_TABLE_RECORD.DECLARE_CORP = {0}", corpSN));
                }

                if (!string.IsNullOrEmpty(expStartDate))
                {
                    strSql.AppendLine(string.Format(" and M_APPROVE_TABLE_RECORD.Exp_Date>={0}", expStartDate));
                }
                if (!string.IsNullOrEmpty(expEndDate))
                {
                    strSql.AppendLine(string.Format(" and M_APPROVE_TABLE_RECORD.Exp_Date<={0}", expEndDate));
                }
                if (!string.IsNullOrEmpty(expBatchNo))
                {
                    strSql.AppendLine(string.Format(" and M_APPROVE_TABLE_RECORD.Exp_Batch_No ={0}", expBatchNo));
                }
            }

            DataSet ds = db.GetDataSet(strSql.ToString());
            // Contact information is fetched once and used for every exported row.
            DataSet dsMedicalLinkInfo = GetMedicalLinkInfo(corpSN, operatorCorpSN);//联系人信息

            // If nothing matches, dtExport is left untouched and AcceptChanges is not called.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return;
            }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                string approveNo = Convert.ToString(row["SN"]);
                // dtExport must already contain every column assigned below. Setting a column name
                // it lacks throws ArgumentException and stops the loop part-way through.
                DataRow newRow = dtExport.NewRow();
                // Rows whose medical type equals the numeric value of InHospital or FamilyBed get
                // their SN, padded with zeros to 20 characters, in INH_ID; all other rows get it
                // in DIAG_HAND_ID. For example, SN 345 becomes 00000000000000000345.
                if (row["MEDICAL_TYPE"].ToString() == Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString()
                    || row["MEDICAL_TYPE"].ToString() == Convert.ToInt32(HandCraftTypeEnum.FamilyBed).ToString())
                {
                    newRow["INH_ID"] = approveNo.PadLeft(20, '0');//手工导出编号
                }
                else
                {
                    newRow["DIAG_HAND_ID"] = approveNo.PadLeft(20, '0');
                }
                newRow["REPORT_DATE"] = row["EXP_DATE"];//上报时间
                newRow["INPUT_DATE"] = row["OpDate"];
                newRow["UNIT_CODE"] = row["SSN"];//经办机构编码
                newRow["UNIT_NAME"] = row["Corp_Name"];//经办机构名称
                newRow["PER_NAME"] = row["Psn_Name"];//人员姓名
                newRow["ID_CARD"] = row["IDCard"];//身份证号
                newRow["M_CLASS"] = row["Medical_Type"];//医疗类别
                newRow["M_CLASS_NAME"] = row["Medical_Type_Name"];//医疗类别名称
                // Only the first contact row is used, for every export row. When there is none,
                // Link_Man and Link_Tel keep their column defaults.
                if (dsMedicalLinkInfo != null && dsMedicalLinkInfo.Tables.Count > 0 && dsMedicalLinkInfo.Tables[0].Rows.Count > 0)
                {
                    newRow["Link_Man"] = dsMedicalLinkInfo.Tables[0].Rows[0]["LinkName"];
                    newRow["Link_Tel"] = dsMedicalLinkInfo.Tables[0].Rows[0]["LinkTel"];
                }//联系人

                if (row["MEDICAL_TYPE"].ToString() == Convert.ToInt32(HandCraftTypeEnum.InHospital).ToString()
                    || row["MEDICAL_TYPE"].ToString() == Convert.ToInt32(HandCraftTypeEnum.FamilyBed).ToString())
                {
                    // This branch test is the same as the one that chose INH_ID or DIAG_HAND_ID,
                    // so a row's fee helper matches its ID column.
                    SetExportFeeCountAndDate(approveNo, newRow);
                }
                else//门诊手工 相应赋值医院名称
                {
                    SetInhExportFeeCountAndDate(approveNo, newRow, row["Medical_Type"].ToString());
                }

                SetOtherCityType(row, newRow);
                DataSet itemSmryDS = GetItemSummaryRecordByAppTabNo(approveNo);//明细项目汇总
                // The third argument is true only when M_CLASS equals the numeric value of
                // HandCraftTypeEnum.Normal. Convert.ToInt32 throws if the medical type text is not
                // numeric.
                FillItemSummaryAmnt(newRow, itemSmryDS, Convert.ToInt32(newRow["M_CLASS"]).Equals(Convert.ToInt32(HandCraftTypeEnum.Normal)));

                dtExport.Rows.Add(newRow);
            }
            // AcceptChanges marks every row of dtExport as Unchanged, including rows it held
            // before this call. GetChanges or an adapter update will therefore not treat them as
            // added.
            dtExport.AcceptChanges();

            #endregion
        }

        /// <summary>
        /// Checks that value parses as a decimal in the invariant culture, allowing surrounding
        /// whitespace, a leading sign and a decimal point, then returns the original string
        /// unchanged. Null, empty, "1,000" and "1e3" throw ArgumentException, while " -12.5 " is
        /// returned as given, spaces included.
        /// </summary>
        private static string NumericLiteral(string value)
        {
            decimal number;
            if (value == null || !decimal.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("Invalid numeric value: " + value);
            }
            return value;
        }

        /// <summary>
        /// Adds a String-typed parameter and sets its value. Every caller passes a ToString()
        /// result, so DBNull fields from the incoming rows are stored as empty strings rather than
        /// NULL.
        /// </summary>
        private void AddTextParameter(DbCommand cmd, string name, string value)
        {
            db.AddParameter(cmd, name, DbType.String);
            db.SetParameterValue(cmd, name, value);
        }
    }
}
