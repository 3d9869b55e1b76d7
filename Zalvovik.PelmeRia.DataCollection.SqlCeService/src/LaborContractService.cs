/*
 * Reads and writes labour-contract rows in M_PSNCONTRACTINFO, linking them to people, departments
 * and employer units through M_PERSON_COMMON, M_DEPARTMENT and M_CORPORATION_COMMON. The read
 * methods build SQL text from fixed query bodies, add filters whose values pass through EscapeSql,
 * and run it on the shared SQL CE Database wrapper. The two write methods run inside one
 * transaction on a private connection, so a batch is applied all or nothing, and they report
 * failure through a false return and an out message rather than an exception. Saving replaces a
 * person's contract rows: all deletes for the batch run first, then all inserts.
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
    /// 劳动合同
    /// </summary>
    public class LaborContractService : MarshalByRefObject, ILaborContractService
    {
        //连接字符串  
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();
        /// <summary>
        /// ConnectionString is decrypted once, when the class is first used, and is shared by every
        /// instance. Each instance then builds its own SQL CE Database wrapper from it, and every
        /// method below runs its commands and transactions through that wrapper.
        /// </summary>
        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so that a value placed between quotes in SQL text stays
            // one string literal; for example a'b becomes a''b. A null input returns null, and
            // when that null is concatenated into the SQL it becomes an empty string, so the
            // filter compares against ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 根据单位编号查询最近的劳动合同单位类型
        /// </summary>
        /// <param name="sCorpsn">单位编号</param>
        /// <returns></returns>
        public string QueryPsnContractInfo(string sCorpsn)
        {
            string strSqlText = string.Empty;
            // Inner joins through person, department and unit, so only contract rows whose person
            // belongs to a department of the given unit can match.
            strSqlText = string.Format(@"
                            select top 1 *
                            from M_PSNCONTRACTINFO A
	                            ,M_PERSON_COMMON B
	                            ,M_DEPARTMENT C
	                            ,M_CORPORATION_COMMON D
                            where A.PSNSN = B.PSNSN
	                            And B.DEPT_ID = C.ID
	                            AND C.CORP_BELONG = D.CORPSN
                                            ");
            // The unit filter is appended after the fixed body, which already ends in a WHERE
            // clause, so it joins the other conditions with AND.
            strSqlText += " AND D.CORPSN = '" + EscapeSql(sCorpsn) + "'";
            // TOP 1 together with descending OPDATE picks the most recently written contract row
            // for the unit.
            strSqlText += " ORDER BY A.OPDATE desc ";

            DataSet ds = db.ExecuteDataSet(strSqlText.ToString());
            string sContractType = "";
            // Gives back an empty string when nothing matches. It assumes the DataSet has at least
            // one table, because Tables[0] is read before Rows is checked.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                sContractType = ds.Tables[0].Rows[0]["CONTRACTCORPTYPE"].ToString();
            }
            return sContractType;
        }

        /// <summary>
        /// 查看人员劳动合同信息
        /// </summary>
        /// <param name="gather">已采集 0未采集，1已采集，2全部</param>
        /// <param name="corpSN">单位名称</param>
        /// <param name="deptId">部门名称</param>
        /// <param name="idCard">公民身份证号</param>
        /// <param name="Name">人员姓名</param>
        /// <returns></returns>
        public DataSet QueryPsnContractInfo(string corpSN, string deptId, string idCard, string Name, string gather)
        {
            // The unit is the only required filter, and an empty or null value is rejected before
            // any SQL is built.
            if (string.IsNullOrEmpty(corpSN))
            {
                throw new ArgumentOutOfRangeException("corpSN", "单位名称不能为空");
            }

            string strSqlText = string.Empty;
            // This body is used for any gather value other than "0" or "1". It left-joins the
            // contract table, so every person in the unit is returned, with null contract columns
            // when they have no contract, and with one row per contract when they have several.
            strSqlText = string.Format(@" SELECT A.PSNSN
	                                    ,A.IDCARD
	                                    ,A.NAME
	                                    ,D.EMPLOYEETYPE
	                                    ,D.WORKPOST
	                                    ,D.SIGNCONTRACTFLAG
	                                    ,D.CONTRACTTYPE
	                                    ,D.CONTRACTSTARTTIME
	                                    ,D.CONTRACTENDTIME
	                                    ,D.CONTRACTSALARY
	                                    ,D.EMPLOYERUSCC
	                                    ,D.EMPLOYERNAME
	                                    ,D.OPERATOR
	                                    ,D.OPDATE
                                    FROM M_PERSON_COMMON A
                                    LEFT JOIN M_DEPARTMENT B ON A.DEPT_ID = B.ID
                                    LEFT JOIN M_CORPORATION_COMMON C ON B.CORP_BELONG = C.CORPSN
                                    LEFT JOIN M_PSNCONTRACTINFO D ON A.PSNSN = D.PSNSN
                                    WHERE 1 = 1
                                            ");
            // For "0" the body is replaced by persons with no contract row at all, and only PSNSN,
            // IDCARD and NAME come back. A caller reading contract columns from this result will
            // not find them.
            if (gather == "0")
            {
                strSqlText = @" SELECT A.PSNSN,A.IDCARD, A.NAME
                                              FROM M_PERSON_COMMON A, M_DEPARTMENT B, M_CORPORATION_COMMON C
                                             WHERE A.DEPT_ID = B.ID
                                               AND B.CORP_BELONG = C.CORPSN AND NOT EXISTS
                          (SELECT 1 FROM M_PSNCONTRACTINFO D WHERE A.PSNSN = D.PSNSN)";
            }
            // For "1" an inner join keeps only persons with at least one contract row, one result
            // row per contract row.
            if (gather == "1")
            {
                strSqlText = @"SELECT A.PSNSN
	                            ,A.IDCARD
	                            ,A.NAME
	                            ,D.EMPLOYEETYPE
	                            ,D.WORKPOST
	                            ,D.SIGNCONTRACTFLAG
	                            ,D.CONTRACTTYPE
	                            ,D.CONTRACTSTARTTIME
	                            ,D.CONTRACTENDTIME
	                            ,D.CONTRACTSALARY
	                            ,D.EMPLOYERUSCC
	                            ,D.EMPLOYERNAME
	                            ,D.OPERATOR
	                            ,D.OPDATE
                            FROM M_PERSON_COMMON A
	                            ,M_DEPARTMENT B
	                            ,M_CORPORATION_COMMON C
	                            ,M_PSNCONTRACTINFO D
                            WHERE A.DEPT_ID = B.ID
	                            AND B.CORP_BELONG = C.CORPSN
	                            AND A.PSNSN = D.PSNSN
                        ";
            }
            // Every one of the three bodies ends inside a WHERE clause, so these AND filters
            // attach to whichever body was chosen. Dept, ID card and name are exact-match filters
            // that are skipped when empty.
            strSqlText += "   AND C.CORPSN = '" + EscapeSql(corpSN) + "'";
            if (!string.IsNullOrEmpty(deptId))
            {
                strSqlText += "   AND A.DEPT_ID = '" + EscapeSql(deptId) + "'";
            }
            if (!string.IsNullOrEmpty(idCard))
            {
                strSqlText += "   AND A.IDCARD = '" + EscapeSql(idCard) + "'";
            }
            if (!string.IsNullOrEmpty(Name))
            {
                strSqlText += "   AND A.NAME = '" + EscapeSql(Name) + "'";
            }

            // ToString on a string returns the same text; the built SQL is run as is and its
            // DataSet is returned to the caller.
            return db.ExecuteDataSet(strSqlText.ToString());
        }

        /// <summary>
        /// 根据单位名称查询部门人员劳动合同信息
        /// </summary>
        /// <param name="corpSN"></param>
        /// <param name="deptId"></param>
        /// <param name="gather">1为已录入，0为未录入，其他为所有</param>
        /// <returns></returns>
        public DataSet QueryPsnContractInfo(string corpSN, string deptId, string gather)
        {
            string strSqlText = string.Empty;
            // This query returns display names rather than codes. The dictionary tables E, F and G
            // turn employee type, post and contract type codes into names, and SIGNCONTRACTFLAG
            // becomes 是 for '1' and 否 for anything else, including null when a person has no
            // contract.
            strSqlText = string.Format(@"
                                SELECT C.SSN,
                                       C.NAME as CORPNAME,
                                       A.PSNSN,
                                       A.IDCARD,
                                       A.NAME,
                                       E.NAME AS EMPLOYEETYPENAME,
                                       F.NAME AS WORKPOSTNAME,
                                       CASE D.SIGNCONTRACTFLAG
                                         WHEN '1' THEN
                                          '是'
                                         ELSE
                                          '否'
                                       END SIGNCONTRACTFLAG,
                                       G.NAME AS CONTRACTTYPENAME,
                                       D.CONTRACTSTARTTIME,
                                       D.CONTRACTENDTIME,
                                       D.CONTRACTSALARY,
                                       D.EMPLOYERUSCC,
                                       D.EMPLOYERNAME
                                  FROM M_PERSON_COMMON A
                                  LEFT JOIN M_DEPARTMENT B
                                    ON A.DEPT_ID = B.ID
                                  LEFT JOIN M_CORPORATION_COMMON C
                                    ON B.CORP_BELONG = C.CORPSN
                                  LEFT JOIN M_PSNCONTRACTINFO D
                                    ON A.PSNSN = D.PSNSN
                                  LEFT JOIN D_EMPLOYEETYPE E
                                    ON D.EMPLOYEETYPE = E.CODE
                                  LEFT JOIN D_POST F
                                    ON D.WORKPOST = F.CODE
                                  LEFT JOIN D_LABORCONTRACTTYPE G
                                    ON D.CONTRACTTYPE = G.CODE
                                    WHERE 1 = 1
                                            ");
            // With gather "0", only persons with no contract row are kept. Because of the left
            // join their contract columns are null and the flag column shows 否.
            if (gather == "0")
            {
                strSqlText += @" AND " +
               " NOT EXISTS" +
  "                            (SELECT * FROM M_PSNCONTRACTINFO H WHERE A.PSNSN = H.PSNSN)";
            }
            // With gather "1", only persons with at least one contract row are kept. Any other
            // gather value adds no existence filter.
            if (gather == "1")
            {
                strSqlText += @" AND " +
              " EXISTS" +
"                            (SELECT * FROM M_PSNCONTRACTINFO H WHERE A.PSNSN = H.PSNSN)";
            }
            // Filtering on C.CORPSN in WHERE drops persons whose department or unit did not join,
            // since their C.CORPSN is null, so the left join to C acts like an inner join here.
            strSqlText += "   AND C.CORPSN = '" + EscapeSql(corpSN) + "'";
            if (!string.IsNullOrEmpty(deptId))
            {
                strSqlText = strSqlText + "   AND A.DEPT_ID = '" + EscapeSql(deptId) + "'";
            }

            return db.ExecuteDataSet(strSqlText.ToString());
        }

        /// <summary>
        /// 保存劳动合同信息
        /// </summary>
        /// <param name="dsContratInfo"></param>
        /// <param name="sErrMsg"></param> 
        /// <returns></returns>
        public bool SavePSNContratInfo(DataSet dsContratInfo, string Operator, out string sErrMsg)
        {
            // Success is returned as true or false, and the message is filled only on failure, so
            // callers must check the return value instead of catching exceptions.
            sErrMsg = "";
            bool bSucceed = true;
            // The system date is read once, so every row in one save gets the same OPDATE.
            string sSysDate = Util.GetSysDate();
            using (DbConnection connection = db.CreateConnection())
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // The delete command and the insert command are both bound to this one
                // transaction, so all changes for the batch commit or roll back together.
                using (DbTransaction tran = db.BeginTransaction(connection))
                {
                    try
                    {
                        StringBuilder strqueryPersonInfoList = new StringBuilder();
                        StringBuilder strSqlTextInsert = new StringBuilder();
                        // Reading the table by the name "PsnContractInfo" is inside the try. If
                        // the DataSet has no such table, the null table fails in the first loop,
                        // the work is rolled back and false is returned.
                        DataTable dtContratInfo = dsContratInfo.Tables["PsnContractInfo"];
                        // A single parameterised delete is prepared once and run for each row,
                        // clearing every existing contract row of that person before the inserts.
                        strqueryPersonInfoList.Append(@"DELETE  M_PSNCONTRACTINFO WHERE PSNSN=@PSNSN");
                        DbCommand dbCommandQueryPersonInfo = db.CreateCommand(CommandType.Text, strqueryPersonInfoList.ToString());
                        dbCommandQueryPersonInfo.Connection = connection;
                        dbCommandQueryPersonInfo.Transaction = tran;
                        db.AddParameter(dbCommandQueryPersonInfo, "PSNSN");

                        // All deletes finish before any insert. If the same PSNSN appears twice in
                        // the table, both of its new rows survive, because neither insert is later
                        // deleted.
                        for (int iParameter = 0; iParameter < dtContratInfo.Rows.Count; iParameter++)
                        {
                            DataRow dr = dtContratInfo.Rows[iParameter];
                            db.SetParameterValue(dbCommandQueryPersonInfo, "PSNSN", dr["PSNSN"]);
                            dbCommandQueryPersonInfo.ExecuteNonQuery();
                        }
                        // One insert command is reused for all rows. Its parameters are declared
                        // once below and only their values change per row.
                        strSqlTextInsert.Append("INSERT INTO M_PSNCONTRACTINFO (PSNSN,CONTRACTCORPTYPE,CONTRACTTYPE,EMPLOYEETYPE,CONTRACTSTARTTIME,CONTRACTENDTIME,WORKPOST,CONTRACTSALARY,EMPLOYERUSCC,EMPLOYERNAME,SIGNCONTRACTFLAG,OPERATOR,OPDATE)");
                        strSqlTextInsert.Append(" VALUES (@PSNSN,@CONTRACTCORPTYPE,@CONTRACTTYPE,@EMPLOYEETYPE,@CONTRACTSTARTTIME,@CONTRACTENDTIME,@WORKPOST,@CONTRACTSALARY,@EMPLOYERUSCC,@EMPLOYERNAME,@SIGNCONTRACTFLAG,@OPERATOR,@OPDATE)");

                        DbCommand dbCommandInsert = db.CreateCommand(CommandType.Text, strSqlTextInsert.ToString());
                        dbCommandInsert.Connection = connection;
                        dbCommandInsert.Transaction = tran;

                        db.AddParameter(dbCommandInsert, "PSNSN");
                        db.AddParameter(dbCommandInsert, "CONTRACTCORPTYPE");
                        db.AddParameter(dbCommandInsert, "CONTRACTTYPE");
                        db.AddParameter(dbCommandInsert, "EMPLOYEETYPE");
                        db.AddParameter(dbCommandInsert, "CONTRACTSTARTTIME");
                        db.AddParameter(dbCommandInsert, "CONTRACTENDTIME");
                        db.AddParameter(dbCommandInsert, "WORKPOST");
                        db.AddParameter(dbCommandInsert, "CONTRACTSALARY");
                        db.AddParameter(dbCommandInsert, "EMPLOYERUSCC");
                        db.AddParameter(dbCommandInsert, "EMPLOYERNAME");
                        db.AddParameter(dbCommandInsert, "SIGNCONTRACTFLAG");
                        db.AddParameter(dbCommandInsert, "OPERATOR");
                        db.AddParameter(dbCommandInsert, "OPDATE");
                        //插入
                        for (int iInsertParameter = 0; iInsertParameter < dtContratInfo.Rows.Count; iInsertParameter++)
                        {
                            DataRow dr = dtContratInfo.Rows[iInsertParameter];
                            db.SetParameterValue(dbCommandInsert, "PSNSN", dr["PSNSN"]);
                            db.SetParameterValue(dbCommandInsert, "CONTRACTCORPTYPE", dr["CONTRACTCORPTYPE"]);
                            db.SetParameterValue(dbCommandInsert, "CONTRACTTYPE", dr["CONTRACTTYPE"]);
                            db.SetParameterValue(dbCommandInsert, "EMPLOYEETYPE", dr["EMPLOYEETYPE"]);
                            db.SetParameterValue(dbCommandInsert, "CONTRACTSTARTTIME", dr["CONTRACTSTARTTIME"]);
                            db.SetParameterValue(dbCommandInsert, "CONTRACTENDTIME", dr["CONTRACTENDTIME"]);
                            db.SetParameterValue(dbCommandInsert, "WORKPOST", dr["WORKPOST"]);
                            db.SetParameterValue(dbCommandInsert, "CONTRACTSALARY", dr["CONTRACTSALARY"]);
                            db.SetParameterValue(dbCommandInsert, "EMPLOYERUSCC", dr["EMPLOYERUSCC"]);
                            db.SetParameterValue(dbCommandInsert, "EMPLOYERNAME", dr["EMPLOYERNAME"]);
                            db.SetParameterValue(dbCommandInsert, "SIGNCONTRACTFLAG", dr["SIGNCONTRACTFLAG"]);
                            // OPERATOR comes from the method argument, not from the row, so any
                            // OPERATOR column in the input table is ignored.
                            db.SetParameterValue(dbCommandInsert, "OPERATOR", Operator);
                            db.SetParameterValue(dbCommandInsert, "OPDATE", sSysDate);
                            dbCommandInsert.ExecuteNonQuery();
                        }
                        strSqlTextInsert.Remove(0, strSqlTextInsert.Length);
                        // The commit is reached only after every delete and insert has run without
                        // throwing.
                        db.CommitTransaction(tran);
                        bSucceed = true;
                    }
                    catch (Exception e)
                    {
                        // Any failure, such as a missing column in a row or a database error,
                        // undoes the whole batch. The exception text is handed back through
                        // sErrMsg instead of being rethrown.
                        db.RollbackTransaction(tran);
                        bSucceed = false;
                        sErrMsg = e.Message;
                    }
                }
            }
            return bSucceed;
        }
        /// <summary>
        /// Deletes every contract row of each listed person in one transaction and reports the
        /// outcome the same way as SavePSNContratInfo, through a true or false result and an out
        /// message. An empty list commits nothing and returns true. A null list fails inside the
        /// try, so it returns false with the exception text.
        /// </summary>
        public bool DelPSNContratInfo(IList<string> PsnList, out string sErrMsg)
        {
            sErrMsg = "";
            bool bSucceed = true;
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
                        StringBuilder strqueryPersonInfoList = new StringBuilder();
                        strqueryPersonInfoList.Append(@"DELETE  M_PSNCONTRACTINFO WHERE PSNSN=@PSNSN");
                        DbCommand dbCommandQueryPersonInfo = db.CreateCommand(CommandType.Text, strqueryPersonInfoList.ToString());
                        dbCommandQueryPersonInfo.Connection = connection;
                        dbCommandQueryPersonInfo.Transaction = tran;
                        db.AddParameter(dbCommandQueryPersonInfo, "PSNSN");

                        // Each id runs the same parameterised delete. An id with no contract rows
                        // deletes nothing and does not count as an error.
                        for (int iParameter = 0; iParameter < PsnList.Count; iParameter++)
                        {
                            db.SetParameterValue(dbCommandQueryPersonInfo, "PSNSN", PsnList[iParameter]);
                            dbCommandQueryPersonInfo.ExecuteNonQuery();
                        }
                        strqueryPersonInfoList.Remove(0, strqueryPersonInfoList.Length);
                        // The commit happens only after every delete has succeeded, so a failure
                        // part way through leaves all rows as they were.
                        db.CommitTransaction(tran);
                        bSucceed = true;
                    }
                    catch (Exception e)
                    {
                        // The rollback undoes the deletes that already ran. The exception text is
                        // returned through sErrMsg.
                        db.RollbackTransaction(tran);
                        bSucceed = false;
                        sErrMsg = e.Message;
                    }
                }
            }
            return bSucceed;
        }

        /// <summary>
        /// 获取投保单位人员劳动合同信息
        /// </summary>
        /// <param name="psnSnList">人员编号</param>
        /// <returns></returns>
        public DataSet GetInsuredContratData(IList<string> psnSnList)
        {
            // The inner join returns only persons who have at least one contract row, and it
            // includes their ID card and name from the person table.
            StringBuilder strText = new StringBuilder(@"
                                        select B.PSNSN
	                                            ,B.IDCARD
	                                            ,B.NAME
	                                            ,a.EMPLOYEETYPE
	                                            ,a.WORKPOST
	                                            ,a.SIGNCONTRACTFLAG
	                                            ,a.CONTRACTTYPE
	                                            ,a.CONTRACTSTARTTIME
	                                            ,a.CONTRACTENDTIME
	                                            ,a.CONTRACTSALARY
	                                            ,a.EMPLOYERUSCC
	                                            ,a.EMPLOYERNAME
	                                            ,a.OPERATOR
	                                            ,a.OPDATE
                                            from M_PSNCONTRACTINFO a,M_PERSON_COMMON b 
                                            where a.PSNSN = b.PSNSN ");
            // A null list adds no filter, so contract rows for all persons are returned.
            if (psnSnList != null)
            {
                string[] psnSnArray = new string[psnSnList.Count];
                for (int i = 0; i < psnSnArray.Length; i++)
                {
                    // Each id is escaped and quoted, so the list P1 and P2 becomes the clause AND
                    // B.PSNSN IN('P1','P2').
                    psnSnArray[i] = "'" + EscapeSql(psnSnList[i]) + "'";
                }
                // An empty list also adds no filter, because IN() with nothing in it is skipped.
                // The result is therefore every contract row, not an empty table.
                if (psnSnArray != null && psnSnList.Count > 0 && psnSnArray.Length > 0)
                {
                    strText.AppendLine(string.Format(" AND B.PSNSN IN({0})", string.Join(",", psnSnArray)));
                }
            }

            using (DbConnection connection = db.CreateConnection())
            {
                connection.Open();
                using (DbTransaction tran = db.BeginTransaction(connection))
                {
                    // The query runs on this method's own connection, inside a transaction that is
                    // disposed without a commit.
                    DataSet ds = db.ExecuteDataSet(tran, CommandType.Text, strText.ToString());
                    //设置主键
                    ds.Tables[0].PrimaryKey = new DataColumn[] { ds.Tables[0].Columns["PSNSN"]};
                    // Setting PSNSN as the primary key lets callers look rows up with Rows.Find.
                    // Setting it throws if one person has more than one contract row, because the
                    // key values would not be unique.
                    connection.Close();
                    return ds;
                }
            }
        }
    }
}
