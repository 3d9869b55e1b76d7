/*
 * Reads and writes company, department, person and subsidy data through one database helper that
 * is built from a decrypted connection string for the MsSqlCe database type. Query methods either
 * build SQL text and splice in identifiers only after ToSerialNumberText has re-rendered them as
 * plain integers, or pass values as typed parameters; they return a DataSet, DataTable, list or
 * flag. The two save methods take a DataSet holding tables named M_CORP_OFFI, OFFICORPCHGRECORD
 * and OFFICORPCHGDETAIL. Each writes a change record, its detail rows and the subsidy row on one
 * connection inside one transaction, so either all statements commit or all roll back.
 * QueryOffiCorpInfo returns its rows in a table named M_CORP_OFFI, the same name the save methods
 * look for.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.IService;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    public partial class CorpService : MarshalByRefObject, ICorpService 
    {
        /// <summary>
        /// Static, so the decrypted string is read once, when the type is first used, and shared by
        /// every instance; if DataBaseConfigReader throws here, the runtime reports it as a
        /// TypeInitializationException and the type stays unusable.
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();
        /// <summary>
        /// One helper per service instance, created by the field initializer before the constructor
        /// body runs; every method in this class goes through it for connections, commands and
        /// transactions.
        /// </summary>
        Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);

        /// <summary>
        /// Needs no setup beyond the field initializers.
        /// </summary>
        public CorpService()
        { }

        /// <summary>
        /// Parses the text as a long with invariant rules and prints it back, so only a plain
        /// integer ever reaches the SQL text. NumberStyles.Integer permits surrounding whitespace
        /// and a leading sign: " 0042 " becomes "42" and "-1" stays "-1". Letters or quotes throw
        /// FormatException, values beyond the long range throw OverflowException, and null throws
        /// ArgumentNullException, all before any SQL is built.
        /// </summary>
        private static string ToSerialNumberText(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Turns a comma-separated list into a normalized list for an SQL IN clause, e.g. "12,
        /// 7,003" becomes "12,7,3".
        /// </summary>
        private static string ToSerialNumberListText(string values)
        {
            // Split keeps empty entries, so input such as "1,,2" or a trailing comma yields an
            // empty part that makes ToSerialNumberText throw FormatException.
            string[] parts = values.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = ToSerialNumberText(parts[i]);
            }
            return string.Join(",", parts);
        }

        /// <summary>
        /// 社保经办处理专用-审核资质和工伤在册人员查询时
        /// </summary>
        /// <param name="ssn"></param>
        /// <param name="corpSN">-1为经办中心</param>
        /// <returns></returns>
        public DataSet GetCorpForQualify(string ssn, string corpSN, string appInfo)
        {
            // Builds the query as text: it joins companies to M_CORPSSINFO in the WHERE clause and
            // filters on a substring match of SSN, an optional company scope and a company-type
            // set chosen by appInfo. Each appended fragment ends or starts with a space so the
            // concatenated text stays valid.
            StringBuilder strBuilder = new StringBuilder(@" SELECT M_CORPORATION_COMMON.CORPSN,M_CORPORATION_COMMON.SSN,M_CORPORATION_COMMON.NAME,M_CORPORATION_COMMON.CORPTYPE,M_CORPORATION_COMMON.BELONG,
                M_CORPSSINFO.CORPSSSTATE FROM M_CORPORATION_COMMON,M_CORPSSINFO");
            // Single quotes are doubled so the value stays inside the LIKE literal, e.g. O'B
            // becomes O''B. A null ssn appends nothing, giving LIKE '%%', which matches every
            // non-null SSN.
            strBuilder.Append(" WHERE M_CORPORATION_COMMON.SSN LIKE '%")
                .Append(ssn == null ? null : ssn.Replace("'", "''"))
                .Append("%' ");
            // "-1" skips the scope filter and returns matches from every company; any other value
            // limits the result to the company itself and the companies whose SUPERIORCORP_CORPSN
            // equals it. A null corpSN throws NullReferenceException here.
            if (!corpSN.Equals("-1"))
            {
                // Normalized once and reused for both comparisons, so a value like " 15" is
                // spliced in as 15.
                string sCorpSNText = ToSerialNumberText(corpSN);
                strBuilder.Append(" AND (M_CORPORATION_COMMON.SUPERIORCORP_CORPSN = ")
                    .Append(sCorpSNText)
                    .Append(" OR M_CORPORATION_COMMON.CORPSN = ")
                    .Append(sCorpSNText)
                    .Append(") ");
            }

            // These fixed conditions complete the join between the two tables and keep only rows
            // with CORPSSSTATE 1 and SSTYPE '21'.
            strBuilder.Append("AND M_CORPSSINFO.CORPSN=M_CORPORATION_COMMON.CORPSN AND M_CORPSSINFO.CORPSSSTATE=1 AND M_CORPSSINFO.SSTYPE='21' ");

            // ToUpper makes the match case-insensitive, so "ptdw" behaves like "PTDW"; a null
            // appInfo throws NullReferenceException here. PTDW excludes the types 81 to 84, ZJRC
            // keeps 82 and 83.
            if (appInfo.ToUpper().Equals("PTDW"))
            {
                strBuilder.Append(" AND CORPTYPE NOT IN('81','82','83','84') ");
            }
            else if (appInfo.ToUpper().Equals("ZJRC"))
            {
                strBuilder.Append(" AND (CORPTYPE = '82' OR CORPTYPE = '83') ");
            }
            else
            {
                // Any other appInfo value, including an empty string, falls through to this branch
                // and keeps types 81 and 84.
                strBuilder.Append(" AND (CORPTYPE = '81' OR CORPTYPE = '84') ");
            }
            return db.GetDataSet(strBuilder.ToString());
        }


        /// <summary>
        /// 根据单位流水号获得单位下的机关工作人员信息
        /// </summary>
        /// <param name="corpSn">单位流水号</param>
        /// <returns>机关工作人员信息数据集（人员和单位）</returns>
        public DataSet GetOffiPersonsInCorp(string corpSn)
        {
            // Lists PSNSN and feepsntype for each person whose department's CORP_BELONG is the
            // given company and who has an M_PERSON_OFFI row with PSNOFFIFLAG other than '0'. The
            // inner joins drop persons without a department row or without an M_PERSON_OFFI row.
            string sSQl = 
                String.Format(@"SELECT M_PERSON_OFFI.PSNSN, feepsntype
FROM M_PERSON_COMMON 
INNER JOIN M_DEPARTMENT 
	ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID
INNER JOIN M_PERSON_OFFI 
	ON M_PERSON_OFFI.PSNSN = M_PERSON_COMMON.PSNSN AND M_PERSON_OFFI.PSNOFFIFLAG<>'0'
WHERE M_DEPARTMENT.CORP_BELONG = {0}", ToSerialNumberText(corpSn));

            // corpSn has already gone through ToSerialNumberText above, so a non-numeric value
            // fails before this call.
            return this.db.ExecuteDataSet(sSQl);
        }


        /// <summary>
        /// 查询机关单位的补贴信息
        /// </summary>
        /// <param name="sCorpSN">单位流水号</param>
        /// <param name="appInfo">应用程序标识PTDW普通单位ZJRC中间人才ZJDW中间单位</param>
        /// <param name="bForPrintOrExport">是否用于打印或者导出，机关工作标志(2-正常-缺省)</param>
        /// <returns></returns>
        public DataSet QueryOffiCorpInfo(string sCorpSN, string appInfo, bool bForPrintOrExport)
        {
            // Returns a new DataSet holding one table named M_CORP_OFFI, the name
            // SaveOffiCorpChgInfo and SaveOffiCorpInfo look for in their input.
            DataSet ds = new DataSet();
            StringBuilder strSQL = new StringBuilder();
            // LEFT JOINs keep companies that have no M_CORP_OFFI row; the CASE expressions then
            // report their counts as 0 instead of NULL. The second copy of M_CORPORATION_COMMON
            // supplies the superior company's name. "Where 1=1" lets every optional filter below
            // start with AND.
            strSQL.Append(@" SELECT M_CORPORATION_COMMON.CORPSN,M_CORPORATION_COMMON.SSN,M_CORPORATION_COMMON.NAME AS CORPNAME,M_CORPORATION_COMMON.SUPERIORCORP_CORPSN,
            M_CORP_OFFI.CORPOFFIFLAG,M_CORP_OFFI.CORPOFFIFEETYPE,M_CORP_OFFI.OFFICORPTYPE, M_CORPORATION_COMMON.BELONG,M_CORPORATION_COMMON1.NAME AS SUPERCORPNAME,
            D_CORPOFFIFLAG.NAME AS CORPOFFIFLAG_NAME,D_CORPOFFIFEETYPE.NAME AS CORPOFFIFEETYPE_NAME,D_OFFICORPTYPE.NAME AS OFFICORPTYPE_NAME,
            (CASE WHEN M_CORP_OFFI.RETIRENUM IS NULl THEN 0 ELSE M_CORP_OFFI.RETIRENUM END) AS RETIRENUM,  
            (CASE WHEN M_CORP_OFFI.ZAIZHINUM IS NULL THEN 0 ELSE M_CORP_OFFI.ZAIZHINUM END) AS ZAIZHINUM,
            (CASE WHEN M_CORP_OFFI.CAIZHENGNUM IS NULL THEN 0 ELSE  M_CORP_OFFI.CAIZHENGNUM END) AS  CAIZHENGNUM,
            (CASE WHEN M_CORP_OFFI.CORPFEENUM IS NULL THEN 0 ELSE M_CORP_OFFI.CORPFEENUM END) AS CORPFEENUM ,
            (CASE WHEN M_CORP_OFFI.APPROVENUM IS NULL THEN 0 ELSE M_CORP_OFFI.APPROVENUM END) AS APPROVENUM,
            (CASE WHEN M_CORP_OFFI.ACTUALNUM IS NULL THEN 0 ELSE M_CORP_OFFI.ACTUALNUM END) AS ACTUALNUM
            From M_CORPORATION_COMMON LEFT JOIN M_CORP_OFFI ON M_CORP_OFFI.CORPSN=M_CORPORATION_COMMON.CORPSN 
            LEFT JOIN D_CORPOFFIFLAG ON D_CORPOFFIFLAG.CODE = M_CORP_OFFI.CORPOFFIFLAG 
            LEFT JOIN D_CORPOFFIFEETYPE ON D_CORPOFFIFEETYPE.CODE =M_CORP_OFFI.CORPOFFIFEETYPE 
            LEFT JOIN D_OFFICORPTYPE ON D_OFFICORPTYPE.CODE = M_CORP_OFFI.OFFICORPTYPE 
            LEFT JOIN M_CORPORATION_COMMON AS M_CORPORATION_COMMON1 ON M_CORPORATION_COMMON.SUPERIORCORP_CORPSN = M_CORPORATION_COMMON1.CORPSN
            Where 1=1 ");

            // sCorpSN may list several ids separated by commas; each is normalized, e.g. "3, 04"
            // becomes IN (3,4). Null or empty skips the filter and returns all companies.
            if (!string.IsNullOrEmpty(sCorpSN))
            {
                strSQL.Append(string.Format(" AND M_CORPORATION_COMMON.CORPSN IN ({0}) ", ToSerialNumberListText(sCorpSN)));
            }

            // Because M_CORP_OFFI is left-joined, a company without a subsidy row has NULL here,
            // and NULL <> '0' is not true in SQL, so such companies are also dropped when this
            // filter is on.
            if (bForPrintOrExport)
            {
                strSQL.Append(" AND M_CORP_OFFI.CORPOFFIFLAG <> '0' ");
            }

            // Unlike GetCorpForQualify, a null or empty appInfo adds no type filter at all;
            // otherwise PTDW, ZJRC and every other value pick the same three type sets as there.
            if (!string.IsNullOrEmpty(appInfo))
            {

                if (appInfo.ToUpper().Equals("PTDW"))
                {
                    strSQL.AppendLine(" AND M_CORPORATION_COMMON.CORPTYPE NOT IN('81','82', '83','84')  ");
                }
                else if (appInfo.ToUpper().Equals("ZJRC"))
                {
                    strSQL.AppendLine(" AND (M_CORPORATION_COMMON.CORPTYPE = '82' OR M_CORPORATION_COMMON.CORPTYPE = '83')");
                }
                else
                {
                    strSQL.AppendLine(" AND (M_CORPORATION_COMMON.CORPTYPE = '81' OR M_CORPORATION_COMMON.CORPTYPE = '84') ");
                }
            }

            // Passes no parameters because every value is already in the SQL text.
            DataTable dtInfo = this.db.ExecuteDataTable(CommandType.Text, strSQL.ToString(), null);
            dtInfo.TableName="M_CORP_OFFI";
            ds.Tables.Add(dtInfo);

            return ds;
        }

        /// <summary>
        /// 保存单位机关補貼修改信息,同时写入机关补贴修改表和修改明细表
        /// </summary>
        /// <param name="dsOffiCorpInfo"></param>
        /// <param name="sOffiCorpChgSN"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SaveOffiCorpChgInfo(DataSet dsOffiCorpInfo, out string sOffiCorpChgSN, out string errorMessage)
        {
            // Saves an edit of an existing subsidy row in one transaction: change record, detail
            // rows, update of M_CORP_OFFI, and, when the flag goes from "1" to "0", a reset of the
            // subordinate companies and their persons. Past the empty-input check it never returns
            // false: any failure rolls back, is logged and rethrown, and errorMessage stays empty.
            errorMessage = "";
            sOffiCorpChgSN = "";
            // The only case reported through errorMessage; the out values are set first because
            // the compiler requires them on every return path.
            if (dsOffiCorpInfo == null || dsOffiCorpInfo.Tables.Count == 0)
            {
                errorMessage = "没有数据！";
                return false;
            }

            StringBuilder strSQL = new StringBuilder();


            DataRow dtM_CORP_OFFI = null;
            DataRow dtOffiCorpChgRecord = null;
            DataRowCollection dtrsOffiCorpChgDetail = null;

            // Taken once so the change record, approval date and any cascade updates all carry the
            // same value.
            string sDate = Util.GetSysDate();

            // All commands below are bound to this connection and transaction; the using blocks
            // dispose the transaction and then the connection however the method exits.
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();

                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {
                        // Tables are found by name, regardless of case and position. If one of the
                        // three names is missing, its variable stays null and its first use throws
                        // inside the try, which rolls back and rethrows.
                        for (int iCnt = 0; iCnt < dsOffiCorpInfo.Tables.Count; iCnt++)
                        {
                            string sTableName = dsOffiCorpInfo.Tables[iCnt].TableName;
                            if (sTableName.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("M_CORP_OFFI"))
                            {
                                // Only the first row is used; an empty M_CORP_OFFI or
                                // OFFICORPCHGRECORD table throws IndexOutOfRangeException here.
                                dtM_CORP_OFFI = dsOffiCorpInfo.Tables[iCnt].Rows[0];
                            }
                            else if (sTableName.ToUpper().Equals("OFFICORPCHGRECORD"))
                            {
                                dtOffiCorpChgRecord = dsOffiCorpInfo.Tables[iCnt].Rows[0];
                            }
                            else if (sTableName.ToUpper().Equals("OFFICORPCHGDETAIL"))
                            {
                                dtrsOffiCorpChgDetail = dsOffiCorpInfo.Tables[iCnt].Rows;
                            }
                        }

                        #region 1.写入单位机关補貼修改表

                        // The same operator is written as OPERATOR and as APPROVER, and is used
                        // again for the cascade update in step 4.
                        string sOperator = dtOffiCorpChgRecord["OPERATOR"].ToString();

                        // Requested within the transaction; the number links the change record to
                        // every detail row and is handed back to the caller through the out
                        // parameter.
                        sOffiCorpChgSN = Util.GetSerialNo("CORP_CHG_SN", trans);

                        //写入机关变动表
                        strSQL.Append("Insert Into M_CorpChgRecord (CORPCHGSN, CORPSN, CHGDATE, CORPCHGTYPE, CHGREASON,OPERATOR, OPDATE, APPROVEFLAG ,APPROVER, APPROVEDATE,EXP_STATUS, EXP_BATCH_NO, EXP_DATE) ");
                        strSQL.Append(@" Values (@CORPCHGSN, @CORPSN, @CHGDATE, @CORPCHGTYPE, @CHGREASON,@OPERATOR, @OPDATE, @APPROVEFLAG, @APPROVER, @APPROVEDATE,@EXP_STATUS, @EXP_BATCH_NO, @EXP_DATE)");

                        DbCommand dbCmdInsert = db.CreateCommand(CommandType.Text, strSQL.ToString());
                        dbCmdInsert.Connection = conn;
                        dbCmdInsert.Transaction = trans;

                        db.AddParameter(dbCmdInsert, "CORPCHGSN");
                        db.AddParameter(dbCmdInsert, "CORPSN");
                        db.AddParameter(dbCmdInsert, "CHGDATE");
                        db.AddParameter(dbCmdInsert, "CORPCHGTYPE");
                        db.AddParameter(dbCmdInsert, "CHGREASON");
                        db.AddParameter(dbCmdInsert, "OPERATOR");
                        db.AddParameter(dbCmdInsert, "OPDATE");
                        db.AddParameter(dbCmdInsert, "APPROVEFLAG");
                        db.AddParameter(dbCmdInsert, "APPROVER");
                        db.AddParameter(dbCmdInsert, "APPROVEDATE");

                        db.AddParameter(dbCmdInsert, "EXP_STATUS");
                        db.AddParameter(dbCmdInsert, "EXP_BATCH_NO");
                        db.AddParameter(dbCmdInsert, "EXP_DATE");

                        db.SetParameterValue(dbCmdInsert, "CORPCHGSN", sOffiCorpChgSN);
                        db.SetParameterValue(dbCmdInsert, "CORPSN", dtOffiCorpChgRecord["CORPSN"]);
                        // CHGDATE receives only the first six characters of the system date
                        // string; a shorter string throws ArgumentOutOfRangeException, which
                        // triggers the rollback.
                        db.SetParameterValue(dbCmdInsert, "CHGDATE", sDate.Substring(0, 6));
                        db.SetParameterValue(dbCmdInsert, "CORPCHGTYPE", dtOffiCorpChgRecord["CORPCHGTYPE"]);
                        db.SetParameterValue(dbCmdInsert, "CHGREASON", dtOffiCorpChgRecord["CHGREASON"]);
                        db.SetParameterValue(dbCmdInsert, "OPERATOR", sOperator);
                        db.SetParameterValue(dbCmdInsert, "OPDATE", sDate);
                        // The record is stored as already approved, with the operator as approver
                        // and the same date as approval date.
                        db.SetParameterValue(dbCmdInsert, "APPROVEFLAG", "1");
                        db.SetParameterValue(dbCmdInsert, "APPROVER", sOperator);
                        db.SetParameterValue(dbCmdInsert, "APPROVEDATE", sDate);

                        // Export status starts at 0 and the batch number and export date are
                        // passed as null.
                        db.SetParameterValue(dbCmdInsert, "EXP_STATUS", 0);
                        db.SetParameterValue(dbCmdInsert, "EXP_BATCH_NO", null);
                        db.SetParameterValue(dbCmdInsert, "EXP_DATE", null);

                        dbCmdInsert.ExecuteNonQuery();
                        #endregion

                        #region 2.写入机关單位補貼修改明細表
                        // The builder is cleared and reused for each statement; without this the
                        // new SQL would be appended to the previous insert.
                        strSQL.Remove(0, strSQL.Length);
                        strSQL.Append("INSERT INTO M_CORPCHGDETAIL(CORPCHGSN,TABLENAME,FIELDNAME,OLDVALUE,OLDDISPLAYVALUE,NEWVALUE,NEWDISPLAYVALUE) ");
                        strSQL.Append(@" VALUES (@CORPCHGSN,@TABLENAME,@FIELDNAME,@OLDVALUE,@OLDDISPLAYVALUE,@NEWVALUE,@NEWDISPLAYVALUE)");

                        DbCommand dbCmdInsertChange = db.CreateCommand(CommandType.Text, strSQL.ToString());
                        dbCmdInsertChange.Connection = conn;
                        dbCmdInsertChange.Transaction = trans;

                        // Parameters are added once; the loop below only resets their values and
                        // executes the same command once per detail row.
                        db.AddParameter(dbCmdInsertChange, "CORPCHGSN");
                        db.AddParameter(dbCmdInsertChange, "TABLENAME");
                        db.AddParameter(dbCmdInsertChange, "FIELDNAME");
                        db.AddParameter(dbCmdInsertChange, "OLDVALUE");
                        db.AddParameter(dbCmdInsertChange, "OLDDISPLAYVALUE");
                        db.AddParameter(dbCmdInsertChange, "NEWVALUE");
                        db.AddParameter(dbCmdInsertChange, "NEWDISPLAYVALUE");

                        // An empty detail table inserts nothing but the method still goes on to
                        // update; a missing detail table throws NullReferenceException here.
                        for (int iCnt = 0; iCnt < dtrsOffiCorpChgDetail.Count; iCnt++)
                        {
                            DataRow dtr = dtrsOffiCorpChgDetail[iCnt];
                            
                            db.SetParameterValue(dbCmdInsertChange, "CORPCHGSN", sOffiCorpChgSN);
                            db.SetParameterValue(dbCmdInsertChange, "TABLENAME", dtr["TABLENAME"]);
                            db.SetParameterValue(dbCmdInsertChange, "FIELDNAME", dtr["FIELDNAME"]);
                            db.SetParameterValue(dbCmdInsertChange, "OLDVALUE", dtr["OLDVALUE"]);
                            db.SetParameterValue(dbCmdInsertChange, "OLDDISPLAYVALUE", dtr["OLDDISPLAYVALUE"]);
                            db.SetParameterValue(dbCmdInsertChange, "NEWVALUE", dtr["NEWVALUE"]);
                            db.SetParameterValue(dbCmdInsertChange, "NEWDISPLAYVALUE", dtr["NEWDISPLAYVALUE"]);

                            dbCmdInsertChange.ExecuteNonQuery();
                        }
                        #endregion

                        #region 3.修改机关單位補貼,有入单位人员变动表
                        strSQL.Remove(0, strSQL.Length);
                        // Updates, never inserts: if no M_CORP_OFFI row exists for this CORPSN,
                        // zero rows change and the row count is not checked. SaveOffiCorpInfo is
                        // the method that inserts.
                        strSQL.Append("UPDATE M_CORP_OFFI SET CORPOFFIFLAG=@CORPOFFIFLAG,CORPOFFIFEETYPE=@CORPOFFIFEETYPE,OFFICORPTYPE=@OFFICORPTYPE,RETIRENUM=@RETIRENUM, ");
                        strSQL.Append(" ZAIZHINUM=@ZAIZHINUM,CAIZHENGNUM=@CAIZHENGNUM,CORPFEENUM=@CORPFEENUM,APPROVENUM=@APPROVENUM,ACTUALNUM=@ACTUALNUM WHERE CORPSN=@CORPSN ");

                        DbCommand dbCmdUpdate = db.CreateCommand(CommandType.Text, strSQL.ToString());
                        dbCmdUpdate.Connection = conn;
                        dbCmdUpdate.Transaction = trans;

                        db.AddParameter(dbCmdUpdate, "CORPOFFIFLAG");
                        db.AddParameter(dbCmdUpdate, "CORPOFFIFEETYPE");
                        db.AddParameter(dbCmdUpdate, "OFFICORPTYPE");
                        db.AddParameter(dbCmdUpdate, "RETIRENUM");
                        db.AddParameter(dbCmdUpdate, "ZAIZHINUM");
                        db.AddParameter(dbCmdUpdate, "CAIZHENGNUM");
                        db.AddParameter(dbCmdUpdate, "CORPFEENUM");
                        db.AddParameter(dbCmdUpdate, "APPROVENUM");
                        db.AddParameter(dbCmdUpdate, "ACTUALNUM");
                        db.AddParameter(dbCmdUpdate, "CORPSN");

                        db.SetParameterValue(dbCmdUpdate, "CORPOFFIFLAG", dtM_CORP_OFFI["CORPOFFIFLAG"]);
                        db.SetParameterValue(dbCmdUpdate, "CORPOFFIFEETYPE", dtM_CORP_OFFI["CORPOFFIFEETYPE"]);
                        db.SetParameterValue(dbCmdUpdate, "OFFICORPTYPE", dtM_CORP_OFFI["OFFICORPTYPE"]);
                        db.SetParameterValue(dbCmdUpdate, "RETIRENUM", dtM_CORP_OFFI["RETIRENUM"]);
                        db.SetParameterValue(dbCmdUpdate, "ZAIZHINUM", dtM_CORP_OFFI["ZAIZHINUM"]);
                        db.SetParameterValue(dbCmdUpdate, "CAIZHENGNUM", dtM_CORP_OFFI["CAIZHENGNUM"]);
                        db.SetParameterValue(dbCmdUpdate, "CORPFEENUM", dtM_CORP_OFFI["CORPFEENUM"]);
                        db.SetParameterValue(dbCmdUpdate, "APPROVENUM", dtM_CORP_OFFI["APPROVENUM"]);
                        db.SetParameterValue(dbCmdUpdate, "ACTUALNUM", dtM_CORP_OFFI["ACTUALNUM"]);
                        // The key comes from the M_CORP_OFFI row, while the change record uses
                        // CORPSN from the OFFICORPCHGRECORD row.
                        db.SetParameterValue(dbCmdUpdate, "CORPSN", dtM_CORP_OFFI["CORPSN"]);
                        dbCmdUpdate.ExecuteNonQuery();
                        #endregion

                        #region 4.如果是取消，要修改下属企业单位的工作人员信息
                        strSQL.Remove(0, strSQL.Length);

                        // Runs after the update so the cascade below is part of the same
                        // transaction as the edit itself.
                        for (int iCnt = 0; iCnt < dtrsOffiCorpChgDetail.Count; iCnt++)
                        {
                            DataRow dtr = dtrsOffiCorpChgDetail[iCnt];

                            // Only a detail row for CORPOFFIFLAG whose old value is "1" and new
                            // value is "0" triggers the cascade. Column names such as "OldValue"
                            // still find OLDVALUE because DataRow lookup by name is
                            // case-insensitive when no two columns differ only in case.
                            if ( dtr["FIELDNAME"].ToString().ToUpper()== "CORPOFFIFLAG"
                                && dtr["OldValue"].ToString()=="1" && dtr["NewValue"].ToString()=="0")
                            {
                                // Loads the subordinate companies and their persons for the edited
                                // company; the result is read through tables named dtCorp and
                                // dtPerson.
                                DataSet dtSI = GetSubCorpInfoByCorpSN(dtOffiCorpChgRecord["CORPSN"].ToString(), true, true, false);

                                if (dtSI != null && dtSI.Tables.Count>0)
                                {
                                    StringBuilder strSQL1 = new StringBuilder();
                                    // dtCorp is indexed without a Contains check, so a result
                                    // lacking that table throws here and rolls back everything.
                                    if (dtSI.Tables["dtCorp"].Rows.Count >0 ) //如果下属单位有数据
                                    {
                                        List<string> lstCorpSn = new List<string>();
                                        for (int i = 0; i < dtSI.Tables["dtCorp"].Rows.Count; i++)
                                        {
                                            lstCorpSn.Add(dtSI.Tables["dtCorp"].Rows[i]["CorpSN"].ToString());
                                        }

                                        // Sets the flag of every listed subordinate company to
                                        // '0', clears its type and count columns to NULL, and
                                        // stamps the operator and date. The ids are joined as they
                                        // come from the table, e.g. 5, 9 and 12 give IN (5,9,12).
                                        strSQL1.Append(String.Format(
                                            @"UPDATE M_CORP_OFFI SET CORPOFFIFLAG ='0',CORPOFFIFEETYPE=NULL,OFFICORPTYPE=NULL,RETIRENUM=NULL,ZAIZHINUM=NULL,CAIZHENGNUM=NULL,
                                            CORPFEENUM=NULL,APPROVENUM=NULL,ACTUALNUM=NULL,OPERATOR=@OPERATOR,OPDATE=@OPDATE 
                                            WHERE CORPSN IN ({0})", string.Join(",",lstCorpSn.ToArray())));

                                        DbCommand dbCmdUpdateSubCorp = db.CreateCommand(CommandType.Text, strSQL1.ToString());
                                        dbCmdUpdateSubCorp.Connection = conn;
                                        dbCmdUpdateSubCorp.Transaction = trans;
                                        db.AddParameter(dbCmdUpdateSubCorp, "OPERATOR");
                                        db.AddParameter(dbCmdUpdateSubCorp, "OPDATE");
                                        db.SetParameterValue(dbCmdUpdateSubCorp, "OPERATOR", sOperator);
                                        db.SetParameterValue(dbCmdUpdateSubCorp, "OPDATE", sDate);
                                        dbCmdUpdateSubCorp.ExecuteNonQuery();
                                        strSQL1.Remove(0, strSQL1.Length);
                                    }

                                    // dtPerson is optional: if the table is absent or empty, only
                                    // the companies are reset.
                                    if (dtSI.Tables.Contains("dtPerson") && dtSI.Tables["dtPerson"].Rows.Count > 0)//如果下属单位人员信息有数据
                                    {
                                        List<string> lstPersonSn = new List<string>();
                                        for (int i = 0; i < dtSI.Tables["dtPerson"].Rows.Count; i++)
                                        {
                                            lstPersonSn.Add(dtSI.Tables["dtPerson"].Rows[i]["PSNSN"].ToString());
                                        }

                                        strSQL1.Append(String.Format(
                                                @"UPDATE M_PERSON_OFFI SET PSNOFFIFLAG ='0',PSNOFFIFEETYPE=NULL WHERE PSNSN IN ({0})",string.Join(",",lstPersonSn.ToArray())));

                                        // Goes through the helper with the transaction, so a
                                        // rollback also undoes this person update.
                                        this.db.ExecuteNonQuery(trans,  CommandType.Text, strSQL1.ToString(), null);
                                        strSQL1.Remove(0, strSQL1.Length);
                                    }
                                }
                            }
                        }
                        #endregion

                        // Reached only after every step succeeds; the method returns true only
                        // here.
                        db.CommitTransaction(trans);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        // Rolls back all steps, logs the exception and rethrows it, so the caller
                        // sees an exception rather than a false result.
                        db.RollbackTransaction(trans);
                        ExceptionManager.OutPutLog(ex);
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// 保存单位机关補貼修改信息（机关补贴和补贴修改记录表）
        /// </summary>
        /// <param name="dsOffiCorpInfo"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool SaveOffiCorpInfo(DataSet dsOffiCorpInfo, out string sErrMsg)
        {
            // Creates a new subsidy row, then the change record and its detail rows, in one
            // transaction. Unlike SaveOffiCorpChgInfo, any failure, including a null DataSet or a
            // missing table, is caught and returned as false with the exception message in
            // sErrMsg; the change serial number is not handed back.
            sErrMsg = "";
            bool blnSuccess = true;

            string sDate = Util.GetSysDate();

            using (DbConnection conn = db.CreateConnection())
            {
                // A connection just returned by CreateConnection is expected to be closed; the
                // check keeps Open from being called on one that is already open.
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }

                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {
                        StringBuilder strSQL = new StringBuilder();

                        // The name indexer returns null for a missing table, so the following
                        // .Rows throws inside the try and the method returns false with that
                        // message.
                        DataRow dtM_CORP_OFFI = dsOffiCorpInfo.Tables["M_CORP_OFFI"].Rows[0];
                        DataRow dtOffiCorpChgRecord = dsOffiCorpInfo.Tables["OFFICORPCHGRECORD"].Rows[0];
                        DataTable dtOffiCorpChgDetail = dsOffiCorpInfo.Tables["OFFICORPCHGDETAIL"];

                        // Scans all tables again and binds the same three names, ignoring case, so
                        // the variables end up pointing at the tables whose names match.
                        for (int i = 0; i < dsOffiCorpInfo.Tables.Count; i++)
                        {
                            string sTableName = dsOffiCorpInfo.Tables[i].TableName;
                            if (sTableName.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("M_CORP_OFFI"))
                            {
                                dtM_CORP_OFFI = dsOffiCorpInfo.Tables[i].Rows[0];
                            }
                            else if (sTableName.ToUpper().Equals("OFFICORPCHGRECORD"))
                            {
                                dtOffiCorpChgRecord = dsOffiCorpInfo.Tables[i].Rows[0];
                            }
                            else if (sTableName.ToUpper().Equals("OFFICORPCHGDETAIL"))
                            {
                                dtOffiCorpChgDetail = dsOffiCorpInfo.Tables[i];
                            }
                        }

                        #region 1.写入单位机关補貼表
                        // Inserts a new M_CORP_OFFI row; if a row with this CORPSN already exists
                        // and the table enforces a unique key, the insert fails and everything
                        // rolls back.
                        strSQL.Append("INSERT INTO M_CORP_OFFI (CORPSN,CORPOFFIFLAG,CORPOFFIFEETYPE,OFFICORPTYPE,RETIRENUM,ZAIZHINUM,CAIZHENGNUM,");
                        strSQL.Append("CORPFEENUM,APPROVENUM,ACTUALNUM,OPERATOR,OPDATE) ");
                        strSQL.Append(" Values (@CORPSN,@CORPOFFIFLAG,@CORPOFFIFEETYPE,@OFFICORPTYPE,@RETIRENUM,@ZAIZHINUM,@CAIZHENGNUM,");
                        strSQL.Append("@CORPFEENUM,@APPROVENUM,@ACTUALNUM,@OPERATOR,@OPDATE)");

                        DbCommand dbCmdInsertCorpOffi = db.CreateCommand(CommandType.Text, strSQL.ToString());
                        dbCmdInsertCorpOffi.Connection = conn;
                        dbCmdInsertCorpOffi.Transaction = trans;

                        db.AddParameter(dbCmdInsertCorpOffi, "CORPSN");
                        db.AddParameter(dbCmdInsertCorpOffi, "CORPOFFIFLAG");
                        db.AddParameter(dbCmdInsertCorpOffi, "CORPOFFIFEETYPE");
                        db.AddParameter(dbCmdInsertCorpOffi, "OFFICORPTYPE");
                        db.AddParameter(dbCmdInsertCorpOffi, "RETIRENUM");
                        db.AddParameter(dbCmdInsertCorpOffi, "ZAIZHINUM");
                        db.AddParameter(dbCmdInsertCorpOffi, "CAIZHENGNUM");
                        db.AddParameter(dbCmdInsertCorpOffi, "CORPFEENUM");
                        db.AddParameter(dbCmdInsertCorpOffi, "APPROVENUM");
                        db.AddParameter(dbCmdInsertCorpOffi, "ACTUALNUM");
                        db.AddParameter(dbCmdInsertCorpOffi, "OPERATOR");
                        db.AddParameter(dbCmdInsertCorpOffi, "OPDATE");

                        db.SetParameterValue(dbCmdInsertCorpOffi, "CORPSN", dtM_CORP_OFFI["CORPSN"]);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "CORPOFFIFLAG", dtM_CORP_OFFI["CORPOFFIFLAG"]);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "CORPOFFIFEETYPE", dtM_CORP_OFFI["CORPOFFIFEETYPE"]);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "OFFICORPTYPE", dtM_CORP_OFFI["OFFICORPTYPE"]);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "RETIRENUM", dtM_CORP_OFFI["RETIRENUM"]);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "ZAIZHINUM", dtM_CORP_OFFI["ZAIZHINUM"]);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "CAIZHENGNUM", dtM_CORP_OFFI["CAIZHENGNUM"]);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "CORPFEENUM", dtM_CORP_OFFI["CORPFEENUM"]);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "APPROVENUM", dtM_CORP_OFFI["APPROVENUM"]);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "ACTUALNUM", dtM_CORP_OFFI["ACTUALNUM"]);
                        // Here the operator comes from the M_CORP_OFFI row and is reused as
                        // OPERATOR and APPROVER in the change record, not taken from the
                        // change-record row.
                        db.SetParameterValue(dbCmdInsertCorpOffi, "OPERATOR", dtM_CORP_OFFI["OPERATOR"]);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "OPDATE", sDate);

                        dbCmdInsertCorpOffi.ExecuteNonQuery();
                        #endregion

                        #region 2.写入单位机关補貼变动表

                        strSQL.Remove(0, strSQL.Length);
                        string sOperator = dtM_CORP_OFFI["OPERATOR"].ToString();
                        // Obtained inside the transaction, after the subsidy insert, and shared by
                        // the change record and all its detail rows.
                        string sOffiCorpChgSN = Util.GetSerialNo("CORP_CHG_SN", trans);

                        strSQL.Append("Insert Into M_CorpChgRecord (CORPCHGSN, CORPSN, CHGDATE, CORPCHGTYPE, CHGREASON,OPERATOR, OPDATE, APPROVEFLAG ,APPROVER, APPROVEDATE,EXP_STATUS, EXP_BATCH_NO, EXP_DATE) ");
                        strSQL.Append(@" Values (@CORPCHGSN, @CORPSN, @CHGDATE, @CORPCHGTYPE, @CHGREASON,@OPERATOR, @OPDATE, @APPROVEFLAG, @APPROVER, @APPROVEDATE,@EXP_STATUS, @EXP_BATCH_NO, @EXP_DATE)");

                        dbCmdInsertCorpOffi = db.CreateCommand(CommandType.Text, strSQL.ToString());
                        dbCmdInsertCorpOffi.Connection = conn;
                        dbCmdInsertCorpOffi.Transaction = trans;

                        db.AddParameter(dbCmdInsertCorpOffi, "CORPCHGSN");
                        db.AddParameter(dbCmdInsertCorpOffi, "CORPSN");
                        db.AddParameter(dbCmdInsertCorpOffi, "CHGDATE");
                        db.AddParameter(dbCmdInsertCorpOffi, "CORPCHGTYPE");
                        db.AddParameter(dbCmdInsertCorpOffi, "CHGREASON");
                        db.AddParameter(dbCmdInsertCorpOffi, "OPERATOR");
                        db.AddParameter(dbCmdInsertCorpOffi, "OPDATE");
                        db.AddParameter(dbCmdInsertCorpOffi, "APPROVEFLAG");
                        db.AddParameter(dbCmdInsertCorpOffi, "APPROVER");
                        db.AddParameter(dbCmdInsertCorpOffi, "APPROVEDATE");

                        db.AddParameter(dbCmdInsertCorpOffi, "EXP_STATUS");
                        db.AddParameter(dbCmdInsertCorpOffi, "EXP_BATCH_NO");
                        db.AddParameter(dbCmdInsertCorpOffi, "EXP_DATE");

                        db.SetParameterValue(dbCmdInsertCorpOffi, "CORPCHGSN", sOffiCorpChgSN);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "CORPSN", dtOffiCorpChgRecord["CORPSN"]);
                        // Same rule as in SaveOffiCorpChgInfo: the first six characters of the
                        // date string, with the full string in OPDATE and APPROVEDATE.
                        db.SetParameterValue(dbCmdInsertCorpOffi, "CHGDATE", sDate.Substring(0, 6));
                        db.SetParameterValue(dbCmdInsertCorpOffi, "CORPCHGTYPE", dtOffiCorpChgRecord["CORPCHGTYPE"]);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "CHGREASON", dtOffiCorpChgRecord["CHGREASON"]);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "OPERATOR", sOperator);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "OPDATE", sDate);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "APPROVEFLAG", "1");
                        db.SetParameterValue(dbCmdInsertCorpOffi, "APPROVER", sOperator);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "APPROVEDATE", sDate);

                        db.SetParameterValue(dbCmdInsertCorpOffi, "EXP_STATUS", 0);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "EXP_BATCH_NO", null);
                        db.SetParameterValue(dbCmdInsertCorpOffi, "EXP_DATE", null);

                        dbCmdInsertCorpOffi.ExecuteNonQuery();
                        #endregion

                        #region 3.写入单位機關補貼變動表明細表
                        strSQL.Remove(0, strSQL.Length);

                        strSQL.Append("INSERT INTO M_CORPCHGDETAIL(CORPCHGSN,TABLENAME,FIELDNAME,OLDVALUE,OLDDISPLAYVALUE,NEWVALUE,NEWDISPLAYVALUE) ");
                        strSQL.Append(@" VALUES (@CORPCHGSN,@TABLENAME,@FIELDNAME,@OLDVALUE,@OLDDISPLAYVALUE,@NEWVALUE,@NEWDISPLAYVALUE)");

                        DbCommand dbCmdInsertOffiCorpChgDetail = db.CreateCommand(CommandType.Text, strSQL.ToString());
                        dbCmdInsertOffiCorpChgDetail.Connection = conn;
                        dbCmdInsertOffiCorpChgDetail.Transaction = trans;

                        db.AddParameter(dbCmdInsertOffiCorpChgDetail, "CORPCHGSN");
                        db.AddParameter(dbCmdInsertOffiCorpChgDetail, "TABLENAME");
                        db.AddParameter(dbCmdInsertOffiCorpChgDetail, "FIELDNAME");
                        db.AddParameter(dbCmdInsertOffiCorpChgDetail, "OLDVALUE");
                        db.AddParameter(dbCmdInsertOffiCorpChgDetail, "OLDDISPLAYVALUE");
                        db.AddParameter(dbCmdInsertOffiCorpChgDetail, "NEWVALUE");
                        db.AddParameter(dbCmdInsertOffiCorpChgDetail, "NEWDISPLAYVALUE");

                        // One execution per detail row with the same command; an empty detail
                        // table writes a change record with no details.
                        for (int i = 0; i < dtOffiCorpChgDetail.Rows.Count; i++)
                        {
                            DataRow dtrOffiCorpChgDetail = dtOffiCorpChgDetail.Rows[i];
                            db.SetParameterValue(dbCmdInsertOffiCorpChgDetail, "CORPCHGSN", sOffiCorpChgSN);
                            db.SetParameterValue(dbCmdInsertOffiCorpChgDetail, "TABLENAME", dtrOffiCorpChgDetail["TABLENAME"]);
                            db.SetParameterValue(dbCmdInsertOffiCorpChgDetail, "FIELDNAME", dtrOffiCorpChgDetail["FIELDNAME"]);
                            db.SetParameterValue(dbCmdInsertOffiCorpChgDetail, "OLDVALUE", dtrOffiCorpChgDetail["OLDVALUE"]);
                            db.SetParameterValue(dbCmdInsertOffiCorpChgDetail, "OLDDISPLAYVALUE", dtrOffiCorpChgDetail["OLDDISPLAYVALUE"]);
                            db.SetParameterValue(dbCmdInsertOffiCorpChgDetail, "NEWVALUE", dtrOffiCorpChgDetail["NEWVALUE"]);
                            db.SetParameterValue(dbCmdInsertOffiCorpChgDetail, "NEWDISPLAYVALUE", dtrOffiCorpChgDetail["NEWDISPLAYVALUE"]);

                            dbCmdInsertOffiCorpChgDetail.ExecuteNonQuery();
                        }
                        #endregion

                        strSQL.Remove(0, strSQL.Length);

                        // blnSuccess is already true from its initialization; it only changes on
                        // the catch path.
                        db.CommitTransaction(trans);
                        blnSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        // Rolls back the subsidy insert and change record together, so a failed
                        // detail insert leaves no partial change behind.
                        db.RollbackTransaction(trans);
                        blnSuccess = false;
                        sErrMsg = ex.Message;
                    }
                }
            }
            // Reached after the using blocks have disposed the transaction and the connection.
            return blnSuccess;
        }


        /// <summary>
        /// 后续 [待业保险费] 统计的相关数据
        /// </summary>
        /// <param name="corpSN"></param>
        /// <param name="sUnemployCorp">1为单位 2为机关单位</param>
        /// <returns></returns>
        public DataSet GetPersonofUnemploy(string corpSN,  string sUnemployCorp)
        {
            // Lists PSNSN, IDCARD and NAME of the persons in the given company's departments,
            // joining the three tables in the WHERE clause.
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(" Select psnsn, idcard, M_person_common.Name ");
            strBuilder.Append(" From M_person_common ,m_corporation_common,m_department ");
            strBuilder.Append(" Where M_person_common.dept_id = m_department.id and m_department.Corp_Belong=m_corporation_common.corpsn ");
            strBuilder.Append("  And m_corporation_common.corpsn = ")
                .Append(ToSerialNumberText(corpSN));

            // "1" excludes persons with feepsntype '43', "2" keeps only them; any other value, or
            // null, adds no filter and returns everyone in the company.
            if (sUnemployCorp == "1")
            {
                strBuilder.Append(" and m_person_common.feepsntype<>'43' ");
            }
            else if (sUnemployCorp == "2")
            {
                strBuilder.Append(" and m_person_common.feepsntype='43' ");
            }

            return this.db.GetDataSet(strBuilder.ToString());
        }


        /// <summary>
        /// 获得子部门
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public DataSet GetChildDepartments(string deptId)
        {
            // Returns the departments directly under the given department, one level only; deeper
            // descendants need further calls with each returned Id.
            StringBuilder strBuilder = new StringBuilder();

            strBuilder.Append(" Select Id, Corp_Belong, Dept_Belong, Custom_Id, Name, Dept_Type, Status ");
            strBuilder.Append(" From M_Department ");
            // Excludes any row whose Id equals its Corp_Belong, so the company's own department
            // row never appears among the children.
            strBuilder.Append(" Where Id <> Corp_Belong ");
            // A non-numeric deptId throws FormatException before the query is built.
            strBuilder.Append(" And Dept_Belong = ").Append(ToSerialNumberText(deptId));

            return this.db.GetDataSet(strBuilder.ToString());
        }


        /// <summary>
        /// 根本单位编号返回此单位本身
        /// </summary>
        /// <param name="corpSN">-1：为经办中心（共用性）</param>
        /// <returns></returns>
        public DataSet GetFirstLevelDepartmentInfo(string corpSN)
        {
            StringBuilder strBuilder = new StringBuilder();
            // "-1" returns every department whose Dept_Belong is -1, ordered by Id; a null corpSN
            // throws NullReferenceException here.
            if (corpSN.Equals("-1"))  //经办中心单位返回一级部门
            {
                strBuilder.Append("Select a.Id, a.Corp_Belong, a.Dept_Belong, a.Custom_Id, a.Name, a.Dept_Type, a.Status ");
                strBuilder.Append("From M_Department a ");
                strBuilder.Append("Where a.Dept_Belong = -1 ");
                strBuilder.Append("Order By a.Id");
            }
            else//非经办中心直接返回该单位
            {
                strBuilder.Append("Select a.Id, a.Corp_Belong, a.Dept_Belong, a.Custom_Id, a.Name, a.Dept_Type, a.Status ");
                strBuilder.Append("From M_Department a ");
                // Any other value is treated as a department Id and returns at most that one row.
                strBuilder.Append("Where Id = ").Append(ToSerialNumberText(corpSN)).Append(" ");
                strBuilder.Append("Order By a.Id");
            }

            return this.db.GetDataSet(strBuilder.ToString());
        }

        /// <summary>
        /// 更新人员代码表为新版国家代码：旧版数据没有证件类型，本次(opDate)写入且证件类型为空的人员
        /// 按居民身份证(1)补上证件类型，证件号码取身份证号
        /// </summary>
        internal void UpdateCountryCodeToNewVersion(string opDate, DbTransaction trans)
        {
            // Works inside the caller's transaction, so it commits or rolls back with the caller's
            // other writes. Only rows whose OPDATE equals opDate and whose ZJLX is NULL or empty
            // get ZJLX '1' and ZJHM copied from IDCARD, so running it again changes nothing new.
            // opDate must be numeric text; otherwise decimal.Parse throws before the statement
            // runs.
            db.ExecuteNonQuery(trans, CommandType.Text,
                "UPDATE M_PERSON_COMMON SET ZJLX = '1', ZJHM = IDCARD WHERE OPDATE = @OPDATE AND (ZJLX IS NULL OR ZJLX = '')",
                db.CreateParameter("@OPDATE", DbType.Decimal, decimal.Parse(opDate, CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// 取单位的全部下属单位（各级SUPERIORCORP_CORPSN为该单位的单位，不含单位本身）
        /// </summary>
        public List<string> GetChildrenCorprationCorpSns(string corpSn)
        {
            // Breadth-first walk over SUPERIORCORP_CORPSN links with one query per visited
            // company. If company 1 has children 2 and 3, and 2 has child 4, it queries 1, 2, 3
            // and 4 in that order and returns [2, 3, 4]; a company with no children returns an
            // empty list.
            List<string> children = new List<string>();
            Queue<string> parents = new Queue<string>();
            parents.Enqueue(corpSn);
            while (parents.Count > 0)
            {
                // The id is parsed as a decimal for a typed parameter; a non-numeric corpSn throws
                // FormatException on the first pass. CORPSN <> SUPERIORCORP_CORPSN keeps a company
                // that names itself as superior from being its own child.
                DataTable dtChildren = db.ExecuteDataTable(CommandType.Text, "SELECT CORPSN FROM M_CORPORATION_COMMON WHERE SUPERIORCORP_CORPSN = @CORPSN AND CORPSN <> SUPERIORCORP_CORPSN",
                    db.CreateParameter("@CORPSN", DbType.Decimal, decimal.Parse(parents.Dequeue(), CultureInfo.InvariantCulture)));
                foreach (DataRow row in dtChildren.Rows)
                {
                    string child = Convert.ToString(row["CORPSN"], CultureInfo.InvariantCulture);
                    // Each company is recorded and queued once, so links that form a loop cannot
                    // make the walk run forever.
                    if (!children.Contains(child))
                    {
                        children.Add(child);
                        parents.Enqueue(child);
                    }
                }
            }
            // Ids are invariant-culture strings of the stored values, listed in breadth-first
            // order.
            return children;
        }

        /// <summary>
        /// 判断单位有没社信部缓缴标识（M_CORP_OFFI.CORPOFFIFLAG为1）
        /// </summary>
        public bool IsCorpHasOffiFlag(string corpsn)
        {
            // True when at least one M_CORP_OFFI row for the company has CORPOFFIFLAG '1'; a
            // company with no row or another flag gives false. A non-numeric corpsn throws
            // FormatException before the query runs.
            return Convert.ToInt32(db.ExecuteScalar(CommandType.Text, "SELECT COUNT(*) FROM M_CORP_OFFI WHERE CORPSN = @CORPSN AND CORPOFFIFLAG = '1'",
                db.CreateParameter("@CORPSN", DbType.Decimal, decimal.Parse(corpsn, CultureInfo.InvariantCulture)))) > 0;
        }
    }
}
