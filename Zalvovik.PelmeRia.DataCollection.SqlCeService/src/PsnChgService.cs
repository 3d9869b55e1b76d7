/*
 * Keeps the person add/remove records of a SQL CE database: query methods list the people a change
 * can apply to, and writer methods apply the change and log it. Every writer follows the same
 * pattern. It opens a connection and begins a transaction, updates M_PERSON_COMMON, M_PSNSSINFO
 * and related tables, then inserts an M_PSNCHGRECORD header and M_PSNCHGDETAIL rows under a serial
 * number from Util.GetSerialNo, and commits. The serials a writer hands back, such as the list
 * from SaveActiveToRetire, are what GetRecordSetForActiveToRetire, GetPsnChangeDetail and
 * GetPersonChgInfoForPrintReport later read. All methods share the instance's db object, and the
 * private SqlText, SqlNumber, SqlTextList and SqlNumberList helpers shape every value spliced into
 * SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// Deriving from MarshalByRefObject means a caller in another application domain works with a
    /// proxy to this one object, not a serialized copy, so every call runs against this instance's
    /// db field. The static ConnectionString is read once, when the type is first used, and every
    /// instance builds its Database from it.
    /// </summary>
    public class PsnChgService : MarshalByRefObject, IPsnChgService 
    {
        //数据库配置文件地址保存在DataBaseConfigReader类中
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();
        //获取数据库
        Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);
				
        #region IPsnChgService 成员

        /// <summary>
        /// Applies one change to every row of the PSN_INCRORDECR table in dsPara, inside one
        /// transaction. With chgType "1" it checks that each requested insurance type is still
        /// pending and then sets PSNSSSTATE to '1'. With "2" it sets PSNSSSTATE to '2'. For each
        /// row it then writes up to two M_PSNCHGRECORD headers, one for code 21 and one shared by
        /// 10/30/40/50, and their TEMP detail rows. Every serial it writes goes into sPsnChgSNList.
        /// People skipped for missing salary go into NoSalaryPsnSNList, and the counter in
        /// S_SYSTEM_ID is advanced past the last serial used.
        /// </summary>
        public bool IncreaseOrDecrease(string operatorId, DataSet dsPara, string chgType, string sversion, out string sErrMsg, out List<string> sPsnChgSNList,out List<string> NoSalaryPsnSNList)
        {
            // The out values are set first so that every return path, including the early false
            // returns, hands back an empty message and empty lists rather than unassigned values.
            sErrMsg = "";
            sPsnChgSNList = new List<string>();
            NoSalaryPsnSNList = new List<string>();
            // The table must be named exactly PSN_INCRORDECR; any other name throws before a
            // connection is opened. A table with zero rows still opens the transaction, rewrites
            // the counter with its unchanged value and returns true.
            int rowCount = dsPara.Tables["PSN_INCRORDECR"].Rows.Count;
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                // If the method returns false from inside this block, the transaction is disposed
                // without CommitTransaction. None of the statements already run for earlier rows
                // are then kept, and neither is the counter update.
                using(DbTransaction trans = db.BeginTransaction(conn))
                {
                    // One builder is shared by all statements in the loop; each statement is run
                    // and then cleared with Remove, so a missing Remove would glue the next
                    // statement onto the previous one.
                    StringBuilder sql = new StringBuilder();

                    // The serial is fetched once and then counted up locally with PsnChgSN++ for
                    // every header written. For example, a start of 100 and two rows that each
                    // carry types 21 and 10 produce headers 100, 101, 102 and 103, and the final
                    // UPDATE stores 104 as the next free value.
                    int PsnChgSN = Convert.ToInt32(Util.GetSerialNo("PSN_CHG_SN"));
                    // One timestamp serves every row, so all headers from a single call share
                    // OpDate and ApproveDate. Its first six characters become ChgMonth and the
                    // JOINDATE written in the chgType "1" branch.
                    string sOpDate = Util.GetSysDate();
                    for (int i = 0; i < rowCount; i++)
                    {
                        // SqlNumber returns the trimmed text only when it parses as a plain
                        // decimal or is the word null; anything else throws FormatException, which
                        // leaves the method without a commit. The value is spliced unquoted into
                        // the WHERE clauses below.
                        string PsnSN = SqlNumber(dsPara.Tables["PSN_INCRORDECR"].Rows[i]["PsnSN"]);
                        // ToString turns a DBNull cell into an empty string, so a missing value
                        // reaches the parameters and the empty checks below as "". An absent
                        // column, by contrast, throws.
                        string CorpSN = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["CorpSN"].ToString();
                        string Dept_ID = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["DEPTID"].ToString();
                        string NewCorpSN = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["CorpSN_New"].ToString();
                        string NewDept_ID = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["DEPTID_NEW"].ToString();
                        string sFeeOrStopReason = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["FeeOrStopReason"].ToString();
                        string sFeeOrStopReasonDisplay = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["FeeOrStopReasonDisplay"].ToString();
                        string sFeeOrStopReason_sx = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["FeeOrStopReason_sx"].ToString();
                        string sFeeOrStopReason_sxDisplay = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["FeeOrStopReason_sxDisplay"].ToString();
                        string sChgDate = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["ChgDate"].ToString();
                        // sStype is the comma-separated list of insurance type codes the caller
                        // chose for this person, with or without single quotes around each code.
                        // It drives SqlTextList, the Contains tests that pick which headers to
                        // write, and the IsSixian filter.
                        string sStype = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["SSTYPE"].ToString(); 
                        string sFlag_Continuous = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["IS_CONTINUOUSCode"].ToString(); 
                        string sFlag_ContinuousDisplay = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["IS_CONTINUOUSName"].ToString(); 
                        string sFeePsnType = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["FeePsnType"].ToString();
                        // sSSTypes is a second comma list; in the chgType "1" branch every
                        // M_PSNSSINFO row of this person whose SSTYPE is not in it is set to
                        // INPUTSSSTATE '0'.
                        string sSSTypes = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["CorpSSType"].ToString(); 
                        string sTransCorp = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["TRANSCORP"].ToString();
                        string sTransCorpDisplay = dsPara.Tables["PSN_INCRORDECR"].Rows[i]["TRANSCORPDisplay"].ToString(); 
                        // The "1" branch first re-reads the database, because the chosen types may
                        // have changed since the caller listed them. It then updates the
                        // department and the states of the chosen types.
                        if (chgType.Equals("1"))
                        {
                            // Only rows with INPUTSSSTATE '1', PSNSSSTATE other than '1' and
                            // SSTYPE other than '50' count as still pending for this person.
                            DataSet dsstype = db.GetDataSet("select sstype from m_psnssinfo where INPUTSSSTATE='1' AND PSNSSSTATE<>'1' AND PSNSN=" + PsnSN + " AND sstype<>'50'");//获取人员增员时的险种
                            string sstypes = "";
                            for (int j = 0; j < dsstype.Tables[0].Rows.Count; j++)
                            {
                                // The pending codes are joined into a quoted list with a trailing
                                // comma, for example "'10','21',", which is trimmed below before
                                // the Contains checks.
                                sstypes += "'" + dsstype.Tables[0].Rows[j]["sstype"].ToString() + "',";
                            }
                            // No pending type at all ends the whole call with false. Rows already
                            // handled in this call are then not committed, because the transaction
                            // is never committed.
                            if (string.IsNullOrEmpty(sstypes))
                            {
                                sErrMsg = "要增员的险种状态已发生变化！";
                                return false;
                            }

                            // Drops the trailing comma: "'10','21'," becomes "'10','21'".
                            sstypes = sstypes.Substring(0, sstypes.Length - 1);
                            // Each chosen code must occur as a substring of the pending list. With
                            // pending "'10','21'" and sStype "21,30", "21" matches but "30" does
                            // not, so the call fails for the whole batch. Because the test is on
                            // substrings, quoted items such as "'21'" match as well.
                            string[] types = sStype.Split(',');
                            for (int j = 0; j < types.Length; j++)
                            {
                                if (!sstypes.Contains(types[j].ToString()))
                                {
                                    sErrMsg = "要增员的险种状态已发生变化！";
                                    return false;
                                }
                            }
                          // The salary check applies only in the PTDW version, only when code 21
                          // is among the chosen types, and only when the fee type is outside the
                          // listed codes and the reason code is not "12". All other rows skip
                          // straight to the updates.
                          if
                            (sversion.ToUpper().Equals("PTDW") && (sFeePsnType != "20" && sFeePsnType != "35" 
                            && sFeePsnType != "36" && sFeePsnType != "12" && sFeePsnType != "13" 
                            && sFeeOrStopReason != "12" && sStype.Contains("21")))
                          {
                              //获取人员增员时是否有该年度的工资
                              DataSet dspsninfo = db.GetDataSet("SELECT * FROM M_PERSON_COMMON WHERE PSNSN=" + PsnSN);
                              // Rows[0] assumes the person still has a row in M_PERSON_COMMON; the
                              // ID card and name are read only to build the message below.
                              string sIDCard = dspsninfo.Tables[0].Rows[0]["IDCARD"].ToString();
                              string sName = dspsninfo.Tables[0].Rows[0]["NAME"].ToString();
                              // The business year from Util.GetBizYear is compared unquoted with
                              // the YEAR column, so any average salary for that year lets the row
                              // through.
                              string sYear = SysUtil.Util.GetBizYear();
                              DataSet dssalary = db.GetDataSet("SELECT AVGSALARY FROM M_PSNSALARY WHERE PSNSN=" + PsnSN + " AND YEAR=" + sYear);
                              // Without a salary row the person is skipped entirely: no update, no
                              // header, no serial used. The message is appended, with the \n\r
                              // separator, to those of earlier skipped people, and the loop moves
                              // on. The method still commits the other rows and returns true, so
                              // callers must look at NoSalaryPsnSNList and sErrMsg.
                              if (dssalary == null || dssalary.Tables[0].Rows.Count == 0)
                              {

                                  sErrMsg =
                                      sErrMsg +
                                      "公民身份号码为" + sIDCard +
                                      ",姓名为" + sName + "的人员没有" +
                                      sYear +
                                      "年度工资！请先申报工资再进行增员\n\r";

                                  NoSalaryPsnSNList.Add(PsnSN);
                                  continue;
                              }
 
                          }  
                            
                          
                           // NewDept_ID goes through SqlNumber, so an empty or non-numeric new
                           // department throws FormatException here. operatorId and sOpDate are
                           // spliced unquoted as given.
                           sql.Append("Update M_Person_COMMON Set " +
                                       "DEPT_ID = " + SqlNumber(NewDept_ID) + "," +
                                       "OPERATOR = " + operatorId + "," +
                                       "OPDATE = " + sOpDate + " Where PsnSN =  "+ PsnSN);
                            db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                            sql.Remove(0, sql.Length);                              

                            // Marks the chosen types as '1' and sets JOINDATE to the first six
                            // characters of the shared timestamp.
                            sql.Append("UPDATE M_PSNSSINFO SET PSNSSSTATE ='1',JOINDATE=")
                                .Append(sOpDate.Substring(0, 6));
                            // SqlTextList normalises the chosen codes, so "10, 21" and "'10','21'"
                            // both become "'10','21'" inside IN (...).
                            sql.Append(" WHERE PSNSN=").Append(PsnSN).Append("  AND  SSTYPE IN (")
                                .Append(SqlTextList(sStype)).Append(")");
                            db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                            sql.Remove(0, sql.Length);

                            // Types the person has that are absent from sSSTypes get INPUTSSSTATE
                            // '0'. For example, with rows 10, 21 and 40 and sSSTypes "10,21", only
                            // the 40 row changes. An empty sSSTypes gives NOT IN (''), which
                            // clears every row of the person.
                            sql.Append("UPDATE M_PSNSSINFO SET INPUTSSSTATE ='0' ");
                            sql.Append(" WHERE PSNSN=").Append(PsnSN).Append("  AND SSTYPE NOT IN (").Append(SqlTextList(sSSTypes))
                                .Append(")");
                            db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                            sql.Remove(0, sql.Length);

                        }
                        // The "2" branch has no state check and no salary check; it only stamps
                        // operator and date, then sets the chosen types to '2' with JOINDATE
                        // cleared.
                        if (chgType.Equals("2"))
                        {
                            sql.Append("Update M_Person_COMMON Set " +
                                       "OPERATOR = " + operatorId + "," +
                                       "OPDATE = " + sOpDate +
                                       " Where PsnSN =  " + PsnSN);
                            db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                            sql.Remove(0, sql.Length);

                            sql.Append("UPDATE M_PSNSSINFO SET PSNSSSTATE ='2',JOINDATE=null ");
                            sql.Append("WHERE SSTYPE IN (").Append(SqlTextList(sStype)).Append(") ").Append("AND PSNSN=").Append(
                                PsnSN);
                            db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                            sql.Remove(0, sql.Length);
                            // When code 21 is among the chosen types, the person's M_PERSON_OFFI
                            // row is also reset to PSNOFFIFLAG '0' with an empty fee type. The
                            // values go through string.Format unquoted, as in the other
                            // statements.
                            if (sStype.Contains("21"))
                            {
                                sql.AppendLine(string.Format(@"UPDATE M_PERSON_OFFI SET PSNOFFIFLAG = '0',PSNOFFIFEETYPE = '' ,OPERATOR ={0},OPDATE = {1} WHERE PSNSN={2}",operatorId,sOpDate,PsnSN));
                                db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                                sql.Remove(0, sql.Length);
                            }
                        }

                        //新增人员增减变化记录,人员增减变化详细情况为栏位名字

                        string sPsnChgSN = "";
                        //插入新增人员增减变化记录

                        sql.Append("Insert Into M_PsnChgRecord " +
                                  "(PsnChgSN, PsnSN, ChgMonth, ChgType, " +
                                  "CorpSN, DeptID, NewCorpSN, NewDeptID,PSNSSTYPE,Operator, OpDate," +
                                   "ApproveFlag, Approver, ApproveDate,EXP_STATUS, EXP_BATCH_NO, EXP_DATE) " +
                                  " Values " +
                                  "(@PsnChgSN, @PsnSN, @ChgMonth, @ChgType, " + 
                                  "@CorpSN, @DeptID, @NewCorpSN, @NewDeptID,@PSNSSTYPE,@Operator, @OpDate," +
                                   "@ApproveFlag, @Approver, @ApproveDate,@EXP_STATUS, @EXP_BATCH_NO, @EXP_DATE)");

                        // The header insert is parameterised and built once per row. It is then
                        // run up to twice, once for the 21 header and once for the 10/30/40/50
                        // header, with only PsnChgSN and PSNSSTYPE changed between runs.
                        DbCommand command1 = db.CreateCommand(CommandType.Text, sql.ToString());
                        command1.Connection = conn;
                        command1.Transaction = trans;
                        // Parameters are only named here; their values are filled by
                        // SetParameterValue afterwards, and a name added here but never set keeps
                        // whatever default db.AddParameter gives it.
                        db.AddParameter(command1,  "PsnChgSN");
                        db.AddParameter(command1,  "PsnSN");
                        db.AddParameter(command1,  "ChgMonth");
                        db.AddParameter(command1,  "ChgType");
                        db.AddParameter(command1,  "CorpSN");
                        db.AddParameter(command1,  "DeptID");
                        db.AddParameter(command1,  "NewCorpSN");
                        db.AddParameter(command1,  "NewDeptID");
                        db.AddParameter(command1,  "PSNSSTYPE");
                        db.AddParameter(command1,  "Operator");
                        db.AddParameter(command1,  "OpDate");
                        db.AddParameter(command1,  "ApproveFlag");
                        db.AddParameter(command1,  "Approver");
                        db.AddParameter(command1,  "ApproveDate");
                        db.AddParameter(command1,  "EXP_STATUS");
                        db.AddParameter(command1,  "EXP_BATCH_NO");
                        db.AddParameter(command1,  "EXP_DATE");

                        // Values shared by both headers of this row are set once before the type
                        // branches.
                        db.SetParameterValue(command1, "PsnSN", PsnSN);
                        db.SetParameterValue(command1, "ChgMonth", sOpDate.Substring(0, 6));
                        db.SetParameterValue(command1, "ChgType", chgType);
                        db.SetParameterValue(command1, "CorpSN", CorpSN);
                        db.SetParameterValue(command1, "DeptID", Dept_ID);
                        // NewCorpSN and NewDeptID are stored as given even in the "2" branch,
                        // where the person's department is not changed.
                        db.SetParameterValue(command1, "NewCorpSN", NewCorpSN);
                        db.SetParameterValue(command1, "NewDeptID", NewDept_ID);
                        db.SetParameterValue(command1, "Operator", operatorId);
                        db.SetParameterValue(command1, "OpDate", sOpDate);
                        // Headers are written already approved, with the operator as approver and
                        // the shared timestamp as approval date.
                        db.SetParameterValue(command1, "ApproveFlag", "1");
                        db.SetParameterValue(command1, "Approver", operatorId);
                        db.SetParameterValue(command1, "ApproveDate", sOpDate);

                        // Export status starts at 0, with no batch number and no export date.
                        db.SetParameterValue(command1, "EXP_STATUS", 0);
                        db.SetParameterValue(command1, "EXP_BATCH_NO", null);
                        db.SetParameterValue(command1, "EXP_DATE", null);

           


                        //插入人员增减变化详细
                        sql.Remove(0, sql.Length);

                        // The detail insert is built once per row and reused for every TEMP field
                        // written for either header of this row.
                        sql.Append("INSERT INTO M_PSNCHGDETAIL" +
                                    "(PSNCHGSN,TABLENAME,FIELDNAME,OLDVALUE,OLDDISPLAYVALUE,NEWVALUE,NEWDISPLAYVALUE) " +
                                    " VALUES (@PSNCHGSN,@TABLENAME,@FIELDNAME,@OLDVALUE,@OLDDISPLAYVALUE,@NEWVALUE,@NEWDISPLAYVALUE)");

                        DbCommand command2 = db.CreateCommand(CommandType.Text, sql.ToString());
                        command2.Connection = conn;
                        command2.Transaction = trans;

                        // The builder can be cleared as soon as CreateCommand has taken the text,
                        // which keeps the next row's header text from starting with this detail
                        // insert.
                        sql.Remove(0, sql.Length);

                        db.AddParameter(command2, "PSNCHGSN");
                        db.AddParameter(command2, "TABLENAME");
                        db.AddParameter(command2, "FIELDNAME");
                        db.AddParameter(command2, "OLDVALUE");
                        db.AddParameter(command2, "OLDDISPLAYVALUE");
                        db.AddParameter(command2, "NEWVALUE");
                        db.AddParameter(command2, "NEWDISPLAYVALUE");

                        // Prepare is called after all parameters exist; each later run only swaps
                        // parameter values.
                        command2.Prepare();
                        //设置险种增减人员信息
                        if (sStype.Contains("21"))
                        {
                            // The post-increment uses the current counter as this header's serial
                            // and moves the counter on, so a 10/30/40/50 header written next for
                            // the same row gets the following number.
                            sPsnChgSN = Convert.ToString(PsnChgSN++);

                            db.SetParameterValue(command1, "PsnChgSN", sPsnChgSN);
                            // The 21 header always records PSNSSTYPE "21" alone, regardless of
                            // what else is in sStype.
                            db.SetParameterValue(command1, "PSNSSTYPE", "21");
                            command1.ExecuteNonQuery();


                            // A reason detail row is written only when a reason code came in; an
                            // empty code leaves the header without any TEMP detail.
                            if (!sFeeOrStopReason.Equals(string.Empty))
                            {
                                db.SetParameterValue(command2, "PsnChgSN", sPsnChgSN);
                                db.SetParameterValue(command2, "TABLENAME", "TEMP");
                                db.SetParameterValue(command2, "FIELDNAME", "CHGREASON");
                                db.SetParameterValue(command2, "OLDVALUE", string.Empty);
                                db.SetParameterValue(command2, "OLDDISPLAYVALUE", string.Empty);
                                db.SetParameterValue(command2, "NEWVALUE", sFeeOrStopReason);
                                db.SetParameterValue(command2, "NEWDISPLAYVALUE", sFeeOrStopReasonDisplay);
                                command2.ExecuteNonQuery();
                            }

                            // The serial is returned to the caller, who can later update its
                            // reason through SaveIncOrDecReasonChanged.
                            sPsnChgSNList.Add(sPsnChgSN);
                        }

                        // A second header covers all chosen types among 10, 30, 40 and 50
                        // together. A row with only 21 writes one header, a row with 21 and 40
                        // writes two, and a row with none of these codes writes none.
                        if (sStype.Contains("10") || sStype.Contains("30")
                            || sStype.Contains("40") || sStype.Contains("50"))
                        {
                            sPsnChgSN = Convert.ToString(PsnChgSN++);

                            // Quotes are stripped and the list split before filtering, so
                            // "'10','21','40'" becomes 10, 21 and 40, IsSixian keeps 10 and 40,
                            // and PSNSSTYPE is stored as "10,40".
                            string[] strSixian =
                                Array.FindAll(sStype.Replace("'", "").Split(','), IsSixian);

                            db.SetParameterValue(command1, "PsnChgSN", sPsnChgSN);
                            db.SetParameterValue(command1, "PSNSSTYPE", string.Join(",", strSixian));
                            command1.ExecuteNonQuery();

                            // The reason for the 10/30/40/50 header is stored under FIELDNAME
                            // CHGREASON_SIXIAN, which SaveIncOrDecReasonChanged updates when the
                            // reason is changed later.
                            if (!sFeeOrStopReason_sx.Equals(string.Empty))
                            {
                                db.SetParameterValue(command2, "PSNCHGSN", sPsnChgSN);
                                db.SetParameterValue(command2, "TABLENAME", "TEMP");
                                db.SetParameterValue(command2, "FIELDNAME", "CHGREASON_SIXIAN");
                                db.SetParameterValue(command2, "OLDVALUE", string.Empty);
                                db.SetParameterValue(command2, "OLDDISPLAYVALUE", string.Empty);
                                db.SetParameterValue(command2, "NEWVALUE", sFeeOrStopReason_sx);
                                db.SetParameterValue(command2, "NEWDISPLAYVALUE",sFeeOrStopReason_sxDisplay);

                                command2.ExecuteNonQuery();
                            }

                            // The change date is stored twice: NEWVALUE without hyphens and
                            // NEWDISPLAYVALUE as entered, so a value of the form YYYY-MM-DD
                            // becomes YYYYMMDD in NEWVALUE.
                            if (!sChgDate.Equals(string.Empty))
                            {
                                db.SetParameterValue(command2, "PSNCHGSN", sPsnChgSN);
                                db.SetParameterValue(command2, "TABLENAME", "TEMP");
                                db.SetParameterValue(command2, "FIELDNAME", "CHGDATE_SIXIAN");
                                db.SetParameterValue(command2, "OLDVALUE", string.Empty);
                                db.SetParameterValue(command2, "OLDDISPLAYVALUE", string.Empty);
                                db.SetParameterValue(command2, "NEWVALUE", sChgDate.Replace("-", ""));
                                db.SetParameterValue(command2, "NEWDISPLAYVALUE", sChgDate);

                                command2.ExecuteNonQuery();
                            }

                            // A transfer company detail row is added only when TRANSCORP is
                            // non-empty; its display text comes from TRANSCORPDisplay.
                            if (!sTransCorp.Equals(string.Empty))
                            {
                                db.SetParameterValue(command2, "PsnChgSN", sPsnChgSN);
                                db.SetParameterValue(command2, "TABLENAME", "TEMP");
                                db.SetParameterValue(command2, "FIELDNAME", "TRANSCORP");
                                db.SetParameterValue(command2, "OLDVALUE", string.Empty);
                                db.SetParameterValue(command2, "OLDDISPLAYVALUE", string.Empty);
                                db.SetParameterValue(command2, "NEWVALUE", sTransCorp);
                                db.SetParameterValue(command2, "NEWDISPLAYVALUE", sTransCorpDisplay);
                                command2.ExecuteNonQuery();
                            }

                            // Both headers of a row go into the same list, in the order they were
                            // written.
                            sPsnChgSNList.Add(sPsnChgSN);
                        }


                    }
                    //更新PSN_CHG_SN 表中的下一个可用的增减变化ID
                    db.ExecuteNonQuery(trans, CommandType.Text,
                        string.Format(@"UPDATE S_SYSTEM_ID SET ITEM_SYSTEM_ID = {0} WHERE ITEM_NAME = 'PSN_CHG_SN'", PsnChgSN));


                    //提交变化
                    db.CommitTransaction(trans);

                    // Reaching this point means every row either was written or was skipped for
                    // missing salary, and the counter was updated. True therefore does not mean
                    // that every person was processed.
                    return true;
                }
            }
        }

        /// <summary>
        /// Substring test used by Array.FindAll above: "10", "30", "40" and "50" pass and "21"
        /// fails. Any longer code that contains one of these digit pairs also passes.
        /// </summary>
        private static bool IsSixian(string sstype)
        {
            return sstype.Contains("10") || sstype.Contains("30")
                            || sstype.Contains("40") || sstype.Contains("50");
        }

        /// <summary>
        /// Doubles every single quote so the value can sit between quotes in SQL text: a'b becomes
        /// a''b. Convert.ToString turns null and DBNull into an empty string, so a missing value is
        /// written as ''.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Gives back the trimmed text unchanged when it is the word null in any case, or parses as
        /// a decimal with an optional leading sign and decimal point under the invariant culture. "
        /// -12.5 " gives "-12.5" and "NULL" gives "NULL". Empty text, "1,000", "1e3" and any
        /// letters throw FormatException with the rejected text, so every caller that splices
        /// numbers relies on this exception to stop.
        /// </summary>
        private static string SqlNumber(object value)
        {
            string text = Convert.ToString(value).Trim();
            decimal number;
            if (text.Equals("null", StringComparison.OrdinalIgnoreCase)
                || decimal.TryParse(text,
                    System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint,
                    System.Globalization.CultureInfo.InvariantCulture, out number))
            {
                return text;
            }
            throw new FormatException("数值格式不正确：" + text);
        }

        /// <summary>
        /// Splits on commas, trims spaces and surrounding single quotes from each item, escapes it
        /// with SqlText and quotes it again. "10, '21'" becomes "'10','21'", an empty string
        /// becomes "''", and a null value throws on Split.
        /// </summary>
        private static string SqlTextList(string value)
        {
            string[] items = value.Split(',');
            for (int k = 0; k < items.Length; k++)
            {
                items[k] = "'" + SqlText(items[k].Trim().Trim('\'')) + "'";
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// Each comma item must pass SqlNumber, so "101, 102" becomes "101,102", while "101,,102"
        /// throws because the empty middle item is not a number.
        /// </summary>
        private static string SqlNumberList(string value)
        {
            string[] items = value.Split(',');
            for (int k = 0; k < items.Length; k++)
            {
                items[k] = SqlNumber(items[k]);
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// Converts each person in the ActiveToRetire table to retired status. Each person is
        /// re-checked through GetPsnInfoByPsnsn: it must exist, have the 21 state at '1' and none
        /// of 10/30/40 at '1'. If so, the method updates fee type and medical data, writes a type
        /// "3" header with detail rows, and adds the serial to sPsnChgList. Failing rows add a
        /// message and are skipped while the others go on. The transaction is committed in either
        /// case, and bReturn reports whether any row was skipped.
        /// </summary>
        public bool SaveActiveToRetire(string operatorId, DataSet dsPara, string version, ref string ErrMsg,ref string sPsnChgList)
        {
            ErrMsg = "";
            // sPsnChgList is built as a parenthesised list, "(" plus each serial and a comma, and
            // closed after the loop; it is later passed unchanged after IN in
            // GetRecordSetForActiveToRetire.
            sPsnChgList = "(";
            int rowCount = dsPara.Tables["ActiveToRetire"].Rows.Count;
            bool bReturn = true;

            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                // This transaction is not wrapped in using; it ends either with the
                // CommitTransaction below or, if a statement throws, when the connection is
                // disposed.
                DbTransaction trans = db.BeginTransaction(conn);


                StringBuilder sql = new StringBuilder();
                for (int i = 0; i < rowCount; i++)
                {
                    string sFeepsnTypeOld = "";
                    string sMedpsnTypeOld = "";
                    string sRetireTypeOld = "";
                    string sFeepsnTypeNameOld = "";
                    string sMedpsnTypeNameOld = "";
                    string sRetireTypeNameOld = "";
                    #region 取得增减变化数据集

                    // A non-numeric PsnSN throws FormatException before any write for this row,
                    // and the exception leaves the method without a commit.
                    string psnSN = SqlNumber(dsPara.Tables["ActiveToRetire"].Rows[i]["PsnSN"]);
                    string corpSN = dsPara.Tables["ActiveToRetire"].Rows[i]["CorpSN"].ToString();
                    string deptId = dsPara.Tables["ActiveToRetire"].Rows[i]["Dept_ID"].ToString();
                    string idCard = dsPara.Tables["ActiveToRetire"].Rows[i]["IdCard"].ToString();

                    string retireDate = dsPara.Tables["ActiveToRetire"].Rows[i]["RetireDate"].ToString();
                    string retireType = dsPara.Tables["ActiveToRetire"].Rows[i]["RetireType"].ToString();
                    string feePsnType = dsPara.Tables["ActiveToRetire"].Rows[i]["FeePsnType"].ToString();
                    string medPsnType = dsPara.Tables["ActiveToRetire"].Rows[i]["MedPsnType"].ToString();
                    string resides = dsPara.Tables["ActiveToRetire"].Rows[i]["Resident"].ToString();

                    string displayRetireType = dsPara.Tables["ActiveToRetire"].Rows[i]["DisplayRetireType"].ToString();
                    string displayFeePsnType = dsPara.Tables["ActiveToRetire"].Rows[i]["DisplayFeePsnType"].ToString();
                    string displayMedPsnType = dsPara.Tables["ActiveToRetire"].Rows[i]["DisplayMedPsnType"].ToString();
                    string displayResides = dsPara.Tables["ActiveToRetire"].Rows[i]["DisplayResident"].ToString();


                    #endregion

                    #region 根据psnsn Psnsn表信息用于比较
                    // The person's current state is read fresh for each row, so the checks below
                    // see the database, not the values the caller listed earlier.
                    DataSet psnInfoSet = GetPsnInfoByPsnsn(psnSN);

                    // A person no longer found is reported by ID card and skipped; the remaining
                    // rows are still processed and committed.
                    if (psnInfoSet == null || psnInfoSet.Tables["PNSINFO"].Rows.Count == 0)
                    {
                        ErrMsg = ErrMsg + "公民身份号码为" + idCard + "的人员信息已经不存在！\n\r";
                        bReturn = false;
                        continue;
                    }

                    // The person must have state '1' under the column aliased medical, and must
                    // not have '1' under yanglao, gongshang or shiye. A missing 21 row comes back
                    // from the left join as an empty value and is rejected as well. The shengyu
                    // column is not checked.
                    if (psnInfoSet.Tables["PNSINFO"].Rows[0]["medical"].ToString() !="1"
                        ||psnInfoSet.Tables["PNSINFO"].Rows[0]["yanglao"].ToString()=="1"
                        ||psnInfoSet.Tables["PNSINFO"].Rows[0]["gongshang"].ToString()=="1"
                        ||psnInfoSet.Tables["PNSINFO"].Rows[0]["shiye"].ToString()=="1")
                    {
                        ErrMsg = ErrMsg + "公民身份号码为" + idCard + "的人员参加险种发生变化！\n\r";
                        bReturn = false;
                        continue;
                    }
                    else
                    {
                        // The old codes and display names are captured before the updates below so
                        // they can be written as OLDVALUE and OLDDISPLAYVALUE in the detail rows.
                        sFeepsnTypeOld = psnInfoSet.Tables["PNSINFO"].Rows[0]["FeePsnType"].ToString();
                        sMedpsnTypeOld = psnInfoSet.Tables["PNSINFO"].Rows[0]["MedPsnType"].ToString();
                        sRetireTypeOld = psnInfoSet.Tables["PNSINFO"].Rows[0]["RetireType"].ToString();

                        sFeepsnTypeNameOld = psnInfoSet.Tables["PNSINFO"].Rows[0]["FeePsnTypeName"].ToString();
                        sMedpsnTypeNameOld = psnInfoSet.Tables["PNSINFO"].Rows[0]["MedPsnTypeName"].ToString();
                        sRetireTypeNameOld = psnInfoSet.Tables["PNSINFO"].Rows[0]["RetireTypeName"].ToString();

                        #region 修改人员分类人员信息根据Psnsn更新
                        // The new fee type is written as quoted text; the old one was saved above
                        // for the detail row.
                        sql.Append("UPDATE M_PERSON_COMMON SET " +
                                "FEEPSNTYPE = '" + SqlText(feePsnType) + "' ");//修改人员的缴费类型
                        sql.Append("WHERE PSNSN = ").Append(psnSN);

                        db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                        sql.Remove(0, sql.Length);
                        

                        // retireDate goes through SqlNumber, so an empty retire date throws here.
                        // PSNACCTMANAGESTATE is always set to '2' for converted people.
                        sql.Append("UPDATE M_PERSON_MEDICAL SET " +
                                "MEDPSNTYPE = '" + SqlText(medPsnType) + "', " +
                                "RETIRETYPE = '" + SqlText(retireType) + "', " +
                                "RETIREDATE = " + SqlNumber(retireDate) + ", " +
                                "PSNACCTMANAGESTATE = '2' ");//修改政策类型和退休日期到M_PERSON_Medical表中
                        sql.Append("WHERE PSNSN = " + psnSN);

                        db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                        sql.Remove(0, sql.Length);

                            // Only the ZJRC version also closes the person's 21 row: PSNSSSTATE
                            // '2', INPUTSSSTATE '0', and INPUTOPDATE set to the first eight
                            // characters of the current system date.
                            if (version.ToUpper().Equals("ZJRC"))
                            {
                                sql.Append("UPDATE M_PSNSSINFO SET PSNSSSTATE ='2',INPUTSSSTATE='0', INPUTOPDATE=")
                                    .Append(Util.GetSysDate().Substring(0, 8));
                                sql.Append(" WHERE SSTYPE ='21' AND PSNSN=").Append(psnSN);
                                db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                                sql.Remove(0, sql.Length);
                            }

                        #endregion

                            //用来接收PsnSnList
                            string PsnChgSN = Util.GetSerialNo("PSN_CHG_SN");//得到PsnChgSN
                            // Each converted person gets a serial of its own; with serials 7 and 8
                            // the list grows to "(7,8," before it is closed after the loop.
                            sPsnChgList += PsnChgSN + ",";

                            #region 插入人员增减变化记录表
                            sql.Append("Insert Into M_PsnChgRecord " +
                                 "(PsnChgSN, PsnSN, ChgMonth, ChgType, " +
                                 "CorpSN, DeptID, NewCorpSN, NewDeptID,PSNSSTYPE,Operator, OpDate," +
                                 "ApproveFlag, Approver, ApproveDate,EXP_STATUS, EXP_BATCH_NO, EXP_DATE)" +
                                 " Values " +
                                 "(@PsnChgSN, @PsnSN, @ChgMonth, @ChgType, " +
                                 "@CorpSN, @DeptID, @NewCorpSN, @NewDeptID,@PSNSSTYPE,@Operator, @OpDate," +
                                  "@ApproveFlag, @Approver, @ApproveDate,@EXP_STATUS, @EXP_BATCH_NO, @EXP_DATE)");

                            // Unlike IncreaseOrDecrease, the header and detail commands are
                            // created again for every converted person.
                            DbCommand command1 = db.CreateCommand(CommandType.Text, sql.ToString());
                            command1.Connection = conn;
                            command1.Transaction = trans;

                            db.AddParameter(command1, "PsnChgSN");
                            db.AddParameter(command1, "PsnSN");
                            db.AddParameter(command1, "ChgMonth");
                            db.AddParameter(command1, "ChgType");
                            db.AddParameter(command1, "CorpSN");
                            db.AddParameter(command1, "DeptID");
                            db.AddParameter(command1, "NewCorpSN");
                            db.AddParameter(command1, "NewDeptID");
                            db.AddParameter(command1, "PSNSSTYPE");
                            db.AddParameter(command1, "Operator");
                            db.AddParameter(command1, "OpDate");
                            db.AddParameter(command1, "ApproveFlag");
                            db.AddParameter(command1, "Approver");
                            db.AddParameter(command1, "ApproveDate");

                            db.AddParameter(command1, "EXP_STATUS");
                            db.AddParameter(command1, "EXP_BATCH_NO");
                            db.AddParameter(command1, "EXP_DATE");
	  

                            db.SetParameterValue(command1, "PsnChgSN", PsnChgSN);
                            db.SetParameterValue(command1, "PsnSN", psnSN);
                            db.SetParameterValue(command1, "ChgMonth", Util.GetSysDate().Substring(0, 6));
                            // Type "3" headers keep the same company and department as old and new
                            // values and carry no PSNSSTYPE. GetRecordSetForActiveToRetire selects
                            // on this type.
                            db.SetParameterValue(command1, "ChgType", "3");
                            db.SetParameterValue(command1, "CorpSN", corpSN);
                            db.SetParameterValue(command1, "DeptID", deptId);
                            db.SetParameterValue(command1, "NewCorpSN", corpSN);
                            db.SetParameterValue(command1, "NewDeptID", deptId);
                            db.SetParameterValue(command1, "PSNSSTYPE", null);
                            db.SetParameterValue(command1, "Operator", operatorId);
                            db.SetParameterValue(command1, "OpDate", Util.GetSysDate());
                            db.SetParameterValue(command1, "ApproveFlag", "1");
                            db.SetParameterValue(command1, "Approver", operatorId);
                            db.SetParameterValue(command1, "ApproveDate", Util.GetSysDate());
                            db.SetParameterValue(command1, "EXP_STATUS", 0);
                            db.SetParameterValue(command1, "EXP_BATCH_NO", null);
                            db.SetParameterValue(command1, "EXP_DATE", null);

                            command1.ExecuteNonQuery();
                            sql.Remove(0, sql.Length);
                            #endregion

                            #region 插入人员增减变化详细信息
                            sql.Append("INSERT INTO M_PSNCHGDETAIL" +
                            "(PSNCHGSN,TABLENAME,FIELDNAME,OLDVALUE,OLDDISPLAYVALUE,NEWVALUE,NEWDISPLAYVALUE) " +
                            "VALUES (@PsnChgSN,@TABLENAME,@FIELDNAME,@OLDVALUE,@OLDDISPLAYVALUE,@NEWVALUE,@NEWDISPLAYVALUE)");

                            DbCommand command2 = db.CreateCommand(CommandType.Text, sql.ToString());
                            command2.Connection = conn;
                            command2.Transaction = trans;

                            db.AddParameter(command2, "PsnChgSN");
                            db.AddParameter(command2, "TABLENAME");
                            db.AddParameter(command2, "FIELDNAME");
                            db.AddParameter(command2, "OLDVALUE");
                            db.AddParameter(command2, "OLDDISPLAYVALUE");
                            db.AddParameter(command2, "NEWVALUE");
                            db.AddParameter(command2, "NEWDISPLAYVALUE");

                            // Four detail rows are always written under TABLENAME M_PERSON:
                            // FEEPSNTYPE, MEDPSNTYPE, RETIREDATE and RETIRETYPE, each with old and
                            // new code and display value.
                            db.SetParameterValue(command2, "PsnChgSN", PsnChgSN);
                            db.SetParameterValue(command2, "TABLENAME", "M_PERSON");
                            db.SetParameterValue(command2, "FIELDNAME", "FEEPSNTYPE");
                            db.SetParameterValue(command2, "OLDVALUE", sFeepsnTypeOld);
                            db.SetParameterValue(command2, "OLDDISPLAYVALUE", sFeepsnTypeNameOld);
                            db.SetParameterValue(command2, "NEWVALUE", feePsnType);
                            db.SetParameterValue(command2, "NEWDISPLAYVALUE", displayFeePsnType);

                            command2.ExecuteNonQuery();

                            db.SetParameterValue(command2, "PsnChgSN", PsnChgSN);
                            db.SetParameterValue(command2, "TABLENAME", "M_PERSON");
                            db.SetParameterValue(command2, "FIELDNAME", "MEDPSNTYPE");
                            db.SetParameterValue(command2, "OLDVALUE", sMedpsnTypeOld);
                            db.SetParameterValue(command2, "OLDDISPLAYVALUE", sMedpsnTypeNameOld);
                            db.SetParameterValue(command2, "NEWVALUE", medPsnType);
                            db.SetParameterValue(command2, "NEWDISPLAYVALUE", displayMedPsnType);

                            command2.ExecuteNonQuery();

                            db.SetParameterValue(command2, "PsnChgSN", PsnChgSN);
                            db.SetParameterValue(command2, "TABLENAME", "M_PERSON");
                            db.SetParameterValue(command2, "FIELDNAME", "RETIREDATE");
                            // The retire date detail stores null as old value and the new date as
                            // both code and display text.
                            db.SetParameterValue(command2, "OLDVALUE", null);
                            db.SetParameterValue(command2, "OLDDISPLAYVALUE", null);
                            db.SetParameterValue(command2, "NEWVALUE", retireDate);
                            db.SetParameterValue(command2, "NEWDISPLAYVALUE", retireDate);

                            command2.ExecuteNonQuery();

                            db.SetParameterValue(command2, "PsnChgSN", PsnChgSN);
                            db.SetParameterValue(command2, "TABLENAME", "M_PERSON");
                            db.SetParameterValue(command2, "FIELDNAME", "RETIRETYPE");
                            db.SetParameterValue(command2, "OLDVALUE", sRetireTypeOld);
                            db.SetParameterValue(command2, "OLDDISPLAYVALUE", sRetireTypeNameOld);
                            db.SetParameterValue(command2, "NEWVALUE", retireType);
                            db.SetParameterValue(command2, "NEWDISPLAYVALUE", displayRetireType);

                            command2.ExecuteNonQuery();  

                            // The SHEBAOSHUO detail row is written only when Resident is
                            // non-empty. The ZJRC export in GetRecordSetForActiveToRetire
                            // inner-joins on this field name, so people converted without it do
                            // not appear there.
                            if (!resides.Equals(string.Empty))
                            {
                                db.SetParameterValue(command2, "PsnChgSN", PsnChgSN);
                                db.SetParameterValue(command2, "TABLENAME", "TEMP");
                                db.SetParameterValue(command2, "FIELDNAME", "SHEBAOSHUO");
                                db.SetParameterValue(command2, "OLDVALUE", string.Empty);
                                db.SetParameterValue(command2, "OLDDISPLAYVALUE", string.Empty);
                                db.SetParameterValue(command2, "NEWVALUE", resides);
                                db.SetParameterValue(command2, "NEWDISPLAYVALUE", displayResides);

                                command2.ExecuteNonQuery();
                            }
                            sql.Remove(0, sql.Length);
                            #endregion
                    }
                    #endregion
                }
                // The last comma is replaced with the closing parenthesis: "(7,8," becomes
                // "(7,8)".
                sPsnChgList = sPsnChgList.Trim();
                sPsnChgList = sPsnChgList.Substring(0, sPsnChgList.Length - 1) + ")";

                // The commit happens even when some rows were skipped, so every row that passed
                // the checks is saved while bReturn reports the skipped ones.
                db.CommitTransaction(trans);
            }

            return bReturn;
        }

        #region 回置退休相关人员信息
        /// <summary>
        /// Returns one row per person with fee, medical and retire codes and their names, plus
        /// PSNSSSTATE of each of the five types as YANGLAO, MEDICAL, SHIYE, GONGSHANG and SHENGYU.
        /// The table is renamed PNSINFO, the name SaveActiveToRetire looks up. DataTable column
        /// lookup falls back to a case-insensitive match, so that method's lower-case "medical"
        /// finds MEDICAL.
        /// </summary>
        public DataSet GetPsnInfoByPsnsn(string sPsnsn)
        {
            StringBuilder sql = new StringBuilder();

            DataSet ds = new DataSet();
            //老保，医疗保险，失业保险，生育保险，工伤保险。

            sql.Append("SELECT M_PERSON_COMMON.FEEPSNTYPE, M_PERSON_MEDICAL.MEDPSNTYPE, M_PERSON_MEDICAL.RETIREDATE,M_PERSON_MEDICAL.RETIRETYPE,");
            sql.Append("D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME,D_MEDPSNTYPE.NAME AS MEDPSNTYPENAME,D_RETIRETYPE.NAME AS RETIRETYPENAME,");
            sql.Append("M_PSNSSINFO1.PSNSSSTATE AS YANGLAO,M_PSNSSINFO2.PSNSSSTATE AS MEDICAL,M_PSNSSINFO3.PSNSSSTATE AS SHIYE,M_PSNSSINFO4.PSNSSSTATE AS GONGSHANG,M_PSNSSINFO5.PSNSSSTATE AS SHENGYU ");
            // The dictionary tables are left-joined, so a code with no dictionary entry still
            // returns the person, with a null name.
            sql.Append("FROM (((((((M_PERSON_COMMON LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE=D_FEEPSNTYPE.CODE) ");
            sql.Append("LEFT JOIN ((M_PERSON_MEDICAL LEFT JOIN D_MEDPSNTYPE ON M_PERSON_MEDICAL.MEDPSNTYPE=D_MEDPSNTYPE.CODE) LEFT JOIN D_RETIRETYPE ON M_PERSON_MEDICAL.RETIRETYPE=D_RETIRETYPE.CODE) ");
            sql.Append("ON M_PERSON_COMMON.PSNSN=M_PERSON_MEDICAL.PSNSN)");
            // Each alias of M_PSNSSINFO carries its SSTYPE in the ON clause, so a person lacking
            // that type keeps the row with a null state instead of being dropped.
            sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO1 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO1.PSNSN AND M_PSNSSINFO1.SSTYPE='10') ");
            sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO2 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO2.PSNSN AND M_PSNSSINFO2.SSTYPE='21') ");
            sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO3 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO3.PSNSN AND M_PSNSSINFO3.SSTYPE='30') ");
            sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO4 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO4.PSNSN AND M_PSNSSINFO4.SSTYPE='40') ");
            sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO5 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO5.PSNSN AND M_PSNSSINFO5.SSTYPE='50') ");
            // sPsnsn is spliced unquoted; the caller passes it through SqlNumber first.
            sql.Append("WHERE M_PERSON_COMMON.PSNSN=").Append(sPsnsn);

            // The first result table is renamed; the method assumes ExecuteDataSet returns at
            // least one table.
            ds = db.ExecuteDataSet(sql.ToString());
            //表名称
            ds.Tables[0].TableName = "PNSINFO";

            return ds;
        }
        #endregion

        /// <summary>
        /// Lists people who can be converted to retired status. The fee type must be outside the
        /// listed codes, M_PSNSSINFO rows for 10, 21, 30 and 40 must all exist, 21 must be in state
        /// '1' and the other three not in '1'. QueryList supplies company, department, ID card and
        /// name in that order, each ignored when empty.
        /// </summary>
        public DataSet QueryActiveToRetire(List<string> QueryList, string sOperatorCorpSN)
        {
            StringBuilder sql = new StringBuilder();
            DataSet ds = new DataSet();
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                // The inner joins on M_PSNSSINFO, with each SSTYPE fixed in WHERE, drop anyone
                // missing a row for any of the four types. PSNOFFIFLAGDISPLAY shows 是 for any
                // non-null flag other than '0'.
                sql.Append(@"
                        SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME,M_DEPARTMENT.ID AS DEPT_ID,
                        M_DEPARTMENT.NAME AS DEPT_NAME,M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME,
                        M_CORPORATION_COMMON.CORPTYPE,M_PERSON_OFFI.PSNOFFIFLAG,
                        (CASE WHEN M_PERSON_OFFI.PSNOFFIFLAG<>'0' and M_PERSON_OFFI.PSNOFFIFLAG is not null then '是' else '否' end) as PSNOFFIFLAGDISPLAY
                        FROM M_PERSON_COMMON 
                        INNER JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID
                        INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN 
                        INNER JOIN M_PSNSSINFO AS M_PSNSSINFO1 ON M_PERSON_COMMON.PSNSN = M_PSNSSINFO1.PSNSN 
                        INNER JOIN M_PSNSSINFO AS M_PSNSSINFO2 ON M_PERSON_COMMON.PSNSN = M_PSNSSINFO2.PSNSN 
                        INNER JOIN M_PSNSSINFO AS M_PSNSSINFO3 ON M_PERSON_COMMON.PSNSN = M_PSNSSINFO3.PSNSN 
                        INNER JOIN M_PSNSSINFO AS M_PSNSSINFO4 ON M_PERSON_COMMON.PSNSN = M_PSNSSINFO4.PSNSN 
                        -- INNER JOIN M_PSNSSINFO AS M_PSNSSINFO5 ON M_PERSON_COMMON.PSNSN = M_PSNSSINFO5.PSNSN 
                        LEFT JOIN M_PERSON_OFFI ON M_PERSON_COMMON.PSNSN=M_PERSON_OFFI.PSNSN
                        WHERE M_PERSON_COMMON.FEEPSNTYPE NOT IN ('12', '13', '14', '17', '20', '21') 
                        AND M_PSNSSINFO2.SSTYPE='21' AND M_PSNSSINFO2.PSNSSSTATE='1' 
                        AND M_PSNSSINFO1.SSTYPE='10' AND M_PSNSSINFO1.PSNSSSTATE<>'1' 
                        AND M_PSNSSINFO3.SSTYPE='30' AND M_PSNSSINFO3.PSNSSSTATE<>'1' 
                        AND M_PSNSSINFO4.SSTYPE='40' AND M_PSNSSINFO4.PSNSSSTATE<>'1' 
                        --AND M_PSNSSINFO5.SSTYPE='50' AND M_PSNSSINFO5.PSNSSSTATE<>'1' 
                        ");

                // QueryList needs at least four entries; fewer throws ArgumentOutOfRangeException.
                string sCorpsn = QueryList[0].ToString();
                string sDeptId = QueryList[1].ToString();
                string sIDCard = QueryList[2].ToString();
                string sPsnName = QueryList[3].ToString();
                // An explicit company filter wins. Without one, the operator's company limits the
                // rows unless sOperatorCorpSN is "-1", in which case no company filter is added.
                if (!sCorpsn.Equals(string.Empty))
                {
                    sql.Append(" AND M_DEPARTMENT.CORP_BELONG = ").Append(sCorpsn);
                }
                else
                {
                    if (sOperatorCorpSN != "-1")
                    {
                        // The operator sees its own company and companies whose
                        // SUPERIORCORP_CORPSN is the operator's company, one level down only.
                        sql.Append(" AND (M_CORPORATION_COMMON.CORPSN =").Append(sOperatorCorpSN)
                            .Append(" OR M_CORPORATION_COMMON.SUPERIORCORP_CORPSN=").Append(sOperatorCorpSN).Append(")");
                    }
                }

                if (!sDeptId.Equals(string.Empty))
                {
                    sql.Append(" AND M_DEPARTMENT.ID =  ").Append(sDeptId);
                }

                if (!sIDCard.Equals(string.Empty))
                {
                    // ID card and name are exact matches; single quotes are doubled so a value
                    // such as a'b matches the stored text a'b.
                    sql.Append(" AND  M_PERSON_COMMON.IDCARD = '").Append(sIDCard.Replace("'", "''")).Append("'");
                }

                if (!sPsnName.Equals(string.Empty))
                {
                    sql.Append(" AND M_PERSON_COMMON.NAME = '").Append(sPsnName.Replace("'", "''")).Append("'");
                }
                // The query runs on the connection opened above; no transaction is involved.
                ds = db.ExecuteDataSet(conn, CommandType.Text, sql.ToString());
                return ds;

            }

        }

        /// <summary>
        /// Returns the same columns as QueryIncrORDecr, but for an explicit set of people.
        /// PsnSNList must already carry its own parentheses, for example "(1,2,3)", because it is
        /// appended directly after IN. An empty string applies no person filter at all.
        /// </summary>
        public DataSet QueryIncrORDecrByPsnSNList(string PsnSNList, string chgtype, string sOperatorCorpSN, string version)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlWhere = new StringBuilder();
            DataSet ds = new DataSet();

            // Only the length is checked, so whitespace alone still produces an IN clause.
            if (PsnSNList.Length > 0)
            {
                sqlWhere.Append(" AND M_PERSON_COMMON.PSNSN IN ").Append(PsnSNList).Append(" ");
            }

            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                // For "1" each type column is filled only when that type is still pending
                // (INPUTSSSTATE '1', PSNSSSTATE not '1'); for "2" only when it is in state '1'.
                if (chgtype.Equals("1"))
                {

                    sql.Append("SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME,M_PERSON_COMMON.FEEPSNTYPE,");
                    sql.Append("M_DEPARTMENT.ID AS DEPT_ID, M_DEPARTMENT.NAME AS DEPT_NAME,");
                    sql.Append("M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME,");
                    sql.Append("D_SEX.NAME AS SEX,D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME, M_CORPORATION_COMMON.ORGCODE,");
                    // Each type column shows its SSTYPE code when the filtered left join matched
                    // and null otherwise, which tells the caller per person which types the change
                    // can touch.
                    sql.Append("M_PSNSSINFO1.SSTYPE AS 基本养老,M_PSNSSINFO2.SSTYPE AS 基本医疗,M_PSNSSINFO3.SSTYPE AS 失业,M_PSNSSINFO4.SSTYPE AS 工伤,M_PSNSSINFO5.SSTYPE AS 生育, ");
                    sql.Append("M_PSNSALARY.AVGSALARY AS SALARY, M_PSNYANGLAODANGCI.YangLaoJiShu AS YangLaoJiShu ");
                    sql.Append("FROM M_PERSON_COMMON INNER JOIN (M_DEPARTMENT INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN) ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO1 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO1.PSNSN AND M_PSNSSINFO1.SSTYPE='10' AND M_PSNSSINFO1.INPUTSSSTATE='1' AND M_PSNSSINFO1.PSNSSSTATE<>'1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO2 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO2.PSNSN AND M_PSNSSINFO2.SSTYPE='21' AND M_PSNSSINFO2.INPUTSSSTATE='1' AND M_PSNSSINFO2.PSNSSSTATE <>'1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO3 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO3.PSNSN AND M_PSNSSINFO3.SSTYPE='30' AND M_PSNSSINFO3.INPUTSSSTATE='1' AND M_PSNSSINFO3.PSNSSSTATE<>'1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO4 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO4.PSNSN AND M_PSNSSINFO4.SSTYPE='40' AND M_PSNSSINFO4.INPUTSSSTATE='1' AND M_PSNSSINFO4.PSNSSSTATE<>'1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO5 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO5.PSNSN AND M_PSNSSINFO5.SSTYPE='50' AND M_PSNSSINFO5.INPUTSSSTATE='1' AND M_PSNSSINFO5.PSNSSSTATE<>'1' ");
                    sql.Append("LEFT JOIN D_SEX ON M_PERSON_COMMON.SEX=D_SEX.CODE LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE=D_FEEPSNTYPE.CODE ");
                    // Salary and YangLaoJiShu come from the person's latest YEAR in each table
                    // through correlated MAX(YEAR). A person with no rows there still appears,
                    // with nulls.
                    sql.Append(@"LEFT JOIN  M_PSNYANGLAODANGCI
		                            ON M_PERSON_COMMON.PSNSN = M_PSNYANGLAODANGCI.PSNSN 
		                            AND M_PSNYANGLAODANGCI.YEAR IN  
		                            (SELECT MAX(YEAR) FROM M_PSNYANGLAODANGCI YANGLAO 
		                            WHERE YANGLAO.PSNSN = M_PSNYANGLAODANGCI.PSNSN)
	                            LEFT JOIN M_PSNSALARY 
		                            ON M_PSNSALARY.PSNSN = M_PERSON_COMMON.PSNSN  
		                            AND M_PSNSALARY.YEAR IN (SELECT MAX(YEAR) FROM M_PSNSALARY M_PSNSALARY1 
		                            WHERE M_PSNSALARY1.PSNSN = M_PSNSALARY.PSNSN)");
                    // EXISTS keeps only people who have at least one pending type, so people
                    // without any drop out even when listed in PsnSNList.
                    sql.Append(
                        "WHERE EXISTS(SELECT * FROM M_PSNSSINFO WHERE M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN AND M_PSNSSINFO.INPUTSSSTATE='1' AND M_PSNSSINFO.PSNSSSTATE <> '1') ");
                    // In the ZJRC version fee types 12 and 13 are excluded from the "1" listing.
                    if (version.ToUpper().Equals("ZJRC"))
                    {
                        sql.Append("AND M_PERSON_COMMON.FEEPSNTYPE<>'12' AND M_PERSON_COMMON.FEEPSNTYPE<>'13' ");
                    }
                }
                if (chgtype.Equals("2"))
                {
                    sql.Append("SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME,M_PERSON_COMMON.FEEPSNTYPE,");
                    sql.Append("M_DEPARTMENT.ID AS DEPT_ID, M_DEPARTMENT.NAME AS DEPT_NAME,");
                    sql.Append("M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME,");
                    sql.Append("D_SEX.NAME AS SEX,D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME, M_CORPORATION_COMMON.ORGCODE,");
                    sql.Append("M_PSNSSINFO1.SSTYPE AS 基本养老,M_PSNSSINFO2.SSTYPE AS 基本医疗,M_PSNSSINFO3.SSTYPE AS 失业,M_PSNSSINFO4.SSTYPE AS 工伤,M_PSNSSINFO5.SSTYPE AS 生育, ");
                    sql.Append("M_PSNSALARY.AVGSALARY AS SALARY, M_PSNYANGLAODANGCI.YangLaoJiShu AS YangLaoJiShu ");
                    sql.Append("FROM M_PERSON_COMMON INNER JOIN (M_DEPARTMENT INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN) ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO1 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO1.PSNSN AND M_PSNSSINFO1.SSTYPE='10' AND M_PSNSSINFO1.PSNSSSTATE='1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO2 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO2.PSNSN AND M_PSNSSINFO2.SSTYPE='21' AND M_PSNSSINFO2.PSNSSSTATE='1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO3 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO3.PSNSN AND M_PSNSSINFO3.SSTYPE='30' AND M_PSNSSINFO3.PSNSSSTATE='1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO4 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO4.PSNSN AND M_PSNSSINFO4.SSTYPE='40' AND M_PSNSSINFO4.PSNSSSTATE='1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO5 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO5.PSNSN AND M_PSNSSINFO5.SSTYPE='50' AND M_PSNSSINFO5.PSNSSSTATE='1' ");
                    sql.Append("LEFT JOIN D_SEX ON M_PERSON_COMMON.SEX=D_SEX.CODE LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE=D_FEEPSNTYPE.CODE ");
                    sql.Append(@"LEFT JOIN  M_PSNYANGLAODANGCI
		                            ON M_PERSON_COMMON.PSNSN = M_PSNYANGLAODANGCI.PSNSN 
		                            AND M_PSNYANGLAODANGCI.YEAR IN  
		                            (SELECT MAX(YEAR) FROM M_PSNYANGLAODANGCI YANGLAO 
		                            WHERE YANGLAO.PSNSN = M_PSNYANGLAODANGCI.PSNSN)
	                            LEFT JOIN M_PSNSALARY 
		                            ON M_PSNSALARY.PSNSN = M_PERSON_COMMON.PSNSN  
		                            AND M_PSNSALARY.YEAR IN (SELECT MAX(YEAR) FROM M_PSNSALARY M_PSNSALARY1 
		                            WHERE M_PSNSALARY1.PSNSN = M_PSNSALARY.PSNSN)");
                    // For "2" a person needs at least one type with INPUTSSSTATE '1' and state
                    // '1'.
                    sql.Append("WHERE EXISTS(SELECT * FROM M_PSNSSINFO WHERE M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN AND M_PSNSSINFO.INPUTSSSTATE='1' AND M_PSNSSINFO.PSNSSSTATE = '1') ");

                }

                // The person filter is appended after whichever branch ran, so it always goes at
                // the end of the WHERE clause.
                sql.Append(sqlWhere);

                ds = db.ExecuteDataSet(conn, CommandType.Text, sql.ToString());

                sql.Remove(0, sql.Length);
            }
            return ds;
        }


        /// <summary>
        /// Lists people for the change screens, filtered by company, department, ID card and name
        /// from QueryList. For "1" the 50 type is left out of the EXISTS test, 生育 is a constant 0,
        /// and PSNOFFIFLAG and OUT_POSTPAY are also returned. For "2" people need a type in state
        /// '1'.
        /// </summary>
        public DataSet QueryIncrORDecr(List<string> QueryList, string chgtype, string sOperatorCorpSN, string version)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlWhere = new StringBuilder();
            DataSet ds = new DataSet();

            using (DbConnection conn = db.CreateConnection())
            {
                string sCorpsn = QueryList[0].ToString();
                string sDeptId = QueryList[1].ToString();
                string sIDCard = QueryList[2].ToString();
                string sPsnName = QueryList[3].ToString();
                conn.Open();

                if (chgtype.Equals("1"))
                {

                    // The fifth entry is read only for "1", so QueryList needs five entries there
                    // and four otherwise.
                    string sCorpSNByComposition = QueryList[4].ToString();
                    sql.Append("SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME,M_PERSON_COMMON.FEEPSNTYPE,");
                    sql.Append("M_DEPARTMENT.ID AS DEPT_ID, M_DEPARTMENT.NAME AS DEPT_NAME,");
                    sql.Append("M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME,");
                    sql.Append("D_SEX.NAME AS SEX,D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME, M_CORPORATION_COMMON.ORGCODE,");
                    sql.Append("M_PSNSSINFO1.SSTYPE AS 基本养老,M_PSNSSINFO2.SSTYPE AS 基本医疗,M_PSNSSINFO3.SSTYPE AS 失业,M_PSNSSINFO4.SSTYPE AS 工伤,0 AS 生育, ");
                    sql.Append("M_PSNSALARY.AVGSALARY AS SALARY, M_PSNYANGLAODANGCI.YangLaoJiShu AS YangLaoJiShu, ");
                    sql.Append("M_PERSON_OFFI.PSNOFFIFLAG,M_PERSON_COMMON.OUT_POSTPAY ");
                    sql.Append("FROM M_PERSON_COMMON INNER JOIN (M_DEPARTMENT INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN) ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO1 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO1.PSNSN AND M_PSNSSINFO1.SSTYPE='10' AND M_PSNSSINFO1.INPUTSSSTATE='1' AND M_PSNSSINFO1.PSNSSSTATE<>'1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO2 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO2.PSNSN AND M_PSNSSINFO2.SSTYPE='21' AND M_PSNSSINFO2.INPUTSSSTATE='1' AND M_PSNSSINFO2.PSNSSSTATE <>'1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO3 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO3.PSNSN AND M_PSNSSINFO3.SSTYPE='30' AND M_PSNSSINFO3.INPUTSSSTATE='1' AND M_PSNSSINFO3.PSNSSSTATE<>'1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO4 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO4.PSNSN AND M_PSNSSINFO4.SSTYPE='40' AND M_PSNSSINFO4.INPUTSSSTATE='1' AND M_PSNSSINFO4.PSNSSSTATE<>'1' ");
                    sql.Append("LEFT JOIN D_SEX ON M_PERSON_COMMON.SEX=D_SEX.CODE LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE=D_FEEPSNTYPE.CODE ");
                    sql.Append("LEFT JOIN M_PERSON_OFFI ON M_PERSON_COMMON.PSNSN=M_PERSON_OFFI.PSNSN  ");
                    sql.Append(@"LEFT JOIN  M_PSNYANGLAODANGCI
		                            ON M_PERSON_COMMON.PSNSN = M_PSNYANGLAODANGCI.PSNSN 
		                            AND M_PSNYANGLAODANGCI.YEAR IN  
		                            (SELECT MAX(YEAR) FROM M_PSNYANGLAODANGCI YANGLAO 
		                            WHERE YANGLAO.PSNSN = M_PSNYANGLAODANGCI.PSNSN)
	                            LEFT JOIN M_PSNSALARY 
		                            ON M_PSNSALARY.PSNSN = M_PERSON_COMMON.PSNSN  
		                            AND M_PSNSALARY.YEAR IN (SELECT MAX(YEAR) FROM M_PSNSALARY M_PSNSALARY1 
		                            WHERE M_PSNSALARY1.PSNSN = M_PSNSALARY.PSNSN)");
                    // People count only when they have a pending type other than 50.
                    sql.Append("WHERE EXISTS(SELECT * FROM M_PSNSSINFO WHERE M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN AND M_PSNSSINFO.INPUTSSSTATE='1' AND M_PSNSSINFO.PSNSSSTATE <> '1' AND M_PSNSSINFO.SSTYPE<>'50') ");
                    // The ZJRC version also drops fee types 12 and 13 here.
                    if (version.ToUpper().Equals("ZJRC"))
                    {
                        sql.Append("AND M_PERSON_COMMON.FEEPSNTYPE<>'12' AND M_PERSON_COMMON.FEEPSNTYPE<>'13' ");
                    }
                    // When the chosen company differs from sCorpSNByComposition, extra rules
                    // apply. With no company chosen, people qualify if they sit in
                    // sCorpSNByComposition's company or have no active non-50 type. With another
                    // company chosen, they qualify only if they have no active non-50 type. Equal
                    // values add nothing.
                    if (sCorpsn != sCorpSNByComposition)
                    {
                        if (sCorpsn == "")
                        {
                            sql.Append(" AND (M_DEPARTMENT.CORP_BELONG = ").Append(sCorpSNByComposition);
                            sql.Append(" OR NOT EXISTS(SELECT * FROM M_PSNSSINFO  WHERE M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN AND  M_PSNSSINFO.PSNSSSTATE = '1'  AND M_PSNSSINFO.SSTYPE<>'50' ))  ");
                        }
                        else
                        {
                            sql.Append("AND NOT EXISTS(SELECT * FROM M_PSNSSINFO  WHERE M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN AND  M_PSNSSINFO.PSNSSSTATE = '1' AND M_PSNSSINFO.SSTYPE<>'50' ) ");
                        }

                    }

                }
                if (chgtype.Equals("2"))
                {
                    sql.Append("SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME,M_PERSON_COMMON.FEEPSNTYPE,");
                    sql.Append("M_DEPARTMENT.ID AS DEPT_ID, M_DEPARTMENT.NAME AS DEPT_NAME,");
                    sql.Append("M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME,");
                    sql.Append("D_SEX.NAME AS SEX,D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME, M_CORPORATION_COMMON.ORGCODE,");
                    sql.Append("M_PSNSSINFO1.SSTYPE AS 基本养老,M_PSNSSINFO2.SSTYPE AS 基本医疗,M_PSNSSINFO3.SSTYPE AS 失业,M_PSNSSINFO4.SSTYPE AS 工伤,0 AS 生育, ");
                    sql.Append("M_PSNSALARY.AVGSALARY AS SALARY, M_PSNYANGLAODANGCI.YangLaoJiShu AS YangLaoJiShu ");
                    sql.Append("FROM M_PERSON_COMMON INNER JOIN (M_DEPARTMENT INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN) ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO1 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO1.PSNSN AND M_PSNSSINFO1.SSTYPE='10' AND M_PSNSSINFO1.PSNSSSTATE='1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO2 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO2.PSNSN AND M_PSNSSINFO2.SSTYPE='21' AND M_PSNSSINFO2.PSNSSSTATE='1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO3 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO3.PSNSN AND M_PSNSSINFO3.SSTYPE='30' AND M_PSNSSINFO3.PSNSSSTATE='1' ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO4 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO4.PSNSN AND M_PSNSSINFO4.SSTYPE='40' AND M_PSNSSINFO4.PSNSSSTATE='1' ");
                    sql.Append("LEFT JOIN D_SEX ON M_PERSON_COMMON.SEX=D_SEX.CODE LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE=D_FEEPSNTYPE.CODE ");
                    sql.Append(@"LEFT JOIN  M_PSNYANGLAODANGCI
		                            ON M_PERSON_COMMON.PSNSN = M_PSNYANGLAODANGCI.PSNSN 
		                            AND M_PSNYANGLAODANGCI.YEAR IN  
		                            (SELECT MAX(YEAR) FROM M_PSNYANGLAODANGCI YANGLAO 
		                            WHERE YANGLAO.PSNSN = M_PSNYANGLAODANGCI.PSNSN)
	                            LEFT JOIN M_PSNSALARY 
		                            ON M_PSNSALARY.PSNSN = M_PERSON_COMMON.PSNSN  
		                            AND M_PSNSALARY.YEAR IN (SELECT MAX(YEAR) FROM M_PSNSALARY M_PSNSALARY1 
		                            WHERE M_PSNSALARY1.PSNSN = M_PSNSALARY.PSNSN)");
                    sql.Append("WHERE EXISTS(SELECT * FROM M_PSNSSINFO WHERE M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN AND M_PSNSSINFO.INPUTSSSTATE='1' AND M_PSNSSINFO.PSNSSSTATE = '1'  AND M_PSNSSINFO.SSTYPE<>'50') ");
                }

                // These filters follow whichever branch ran and match the ones used by
                // QueryActiveToRetire.
                if (!sCorpsn.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND M_DEPARTMENT.CORP_BELONG = ").Append(sCorpsn);
                }
                else
                {
                    if (sOperatorCorpSN != "-1")
                    {
                        sqlWhere.Append(" AND (M_CORPORATION_COMMON.CORPSN =").Append(sOperatorCorpSN)
                            .Append(" OR M_CORPORATION_COMMON.SUPERIORCORP_CORPSN=").Append(sOperatorCorpSN).Append(")");
                    }
                }

                if (!sDeptId.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND M_DEPARTMENT.ID =  ").Append(sDeptId);
                }

                if (!sIDCard.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND  M_PERSON_COMMON.IDCARD = '").Append(sIDCard.Replace("'", "''")).Append("'");
                }

                if (!sPsnName.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND M_PERSON_COMMON.NAME = '").Append(sPsnName.Replace("'", "''")).Append("'");
                }

                sql.Append(sqlWhere);


                ds = db.ExecuteDataSet(conn, CommandType.Text, sql.ToString());

                sql.Remove(0, sql.Length);
            }
            return ds;
        }

        /// <summary>
        /// Returns the change candidates among a given set of people. sPsnList goes inside IN ( ...
        /// ), so it is a bare comma list such as "1,2", unlike QueryIncrORDecrByPsnSNList.
        /// </summary>
        public DataSet QueryIncrORDecrByPsnsn(string sPsnList, string chgtype, string sYear, string version)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlWhere = new StringBuilder();
            DataSet ds = new DataSet();
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                if (chgtype.Equals("1"))
                {
                    sql.Append("SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME,M_PERSON_COMMON.FEEPSNTYPE,");
                    sql.Append("M_DEPARTMENT.ID AS DEPT_ID, M_DEPARTMENT.NAME AS DEPT_NAME,");
                    sql.Append("M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME,");
                    sql.Append("D_SEX.NAME AS SEX,D_FEEPSNTYPE.NAME AS FEEPSNTYPENAME, M_CORPORATION_COMMON.ORGCODE,");
                    sql.Append("M_PSNSSINFO1.SSTYPE AS 基本养老,M_PSNSSINFO2.SSTYPE AS 基本医疗,M_PSNSSINFO3.SSTYPE AS 失业,M_PSNSSINFO4.SSTYPE AS 工伤,M_PSNSSINFO5.SSTYPE AS 生育 ");
                    // Department and company are left-joined here, so a person without a matching
                    // department still appears, with null company columns.
                    sql.Append("FROM ((((((((M_PERSON_COMMON LEFT JOIN (M_DEPARTMENT LEFT JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN) ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID) ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO1 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO1.PSNSN AND M_PSNSSINFO1.SSTYPE='10' AND M_PSNSSINFO1.INPUTSSSTATE='1') ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO2 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO2.PSNSN AND M_PSNSSINFO2.SSTYPE='21' AND M_PSNSSINFO2.INPUTSSSTATE='1') ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO3 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO3.PSNSN AND M_PSNSSINFO3.SSTYPE='30' AND M_PSNSSINFO3.INPUTSSSTATE='1') ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO4 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO4.PSNSN AND M_PSNSSINFO4.SSTYPE='40' AND M_PSNSSINFO4.INPUTSSSTATE='1') ");
                    sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO5 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO5.PSNSN AND M_PSNSSINFO5.SSTYPE='50' AND M_PSNSSINFO5.INPUTSSSTATE='1') ");
                    sql.Append("LEFT JOIN D_SEX ON M_PERSON_COMMON.SEX=D_SEX.CODE) LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE=D_FEEPSNTYPE.CODE) ");
                    // For "1" at least one type must have INPUTSSSTATE '1' and PSNSSSTATE exactly
                    // '0', which is narrower than the <>'1' used by the other queries.
                    sql.Append("WHERE ((M_PSNSSINFO1.INPUTSSSTATE='1' AND  M_PSNSSINFO1.PSNSSSTATE='0') ");
                    sql.Append("OR (M_PSNSSINFO2.INPUTSSSTATE='1' AND  M_PSNSSINFO2.PSNSSSTATE='0')");
                    sql.Append("OR (M_PSNSSINFO3.INPUTSSSTATE='1' AND  M_PSNSSINFO3.PSNSSSTATE='0')");
                    sql.Append("OR (M_PSNSSINFO4.INPUTSSSTATE='1' AND  M_PSNSSINFO4.PSNSSSTATE='0')");
                    sql.Append("OR (M_PSNSSINFO5.INPUTSSSTATE='1' AND  M_PSNSSINFO5.PSNSSSTATE='0'))");
                    sql.Append("AND M_PERSON_COMMON.PSNSN IN (").Append(sPsnList).Append(") ");
                    if (version.ToUpper().Equals("ZJRC"))
                    {
                        sql.Append("AND M_PERSON_COMMON.FEEPSNTYPE<>'12' AND M_PERSON_COMMON.FEEPSNTYPE<>'13' ");
                    }
                }
                // The "2" listing joins every M_PSNSSINFO row without pivoting, so a person with
                // three types comes back as three rows. Each CASE column is filled only on the row
                // of its own type and when that type is in state '1'.
                if (chgtype.Equals("2"))
                {
                    sql.Append("SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME,M_PERSON_COMMON.FEEPSNTYPE,");
                    sql.Append("M_DEPARTMENT.ID AS DEPT_ID, M_DEPARTMENT.NAME AS DEPT_NAME,");
                    sql.Append("M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME,");
                    sql.Append("D_SEX.NAME AS SEX,D_FEEPSNTYPE.NAME AS FEEPSNTYPE, ");
                    sql.Append("(case when m_psnssinfo.sstype='21' and m_psnssinfo.INPUTSSSTATE='1' and m_psnssinfo.PSNSSSTATE='1' then m_psnssinfo.sstype end) as 基本医疗,");
                    sql.Append("(case when m_psnssinfo.sstype='10' and m_psnssinfo.INPUTSSSTATE='1' and m_psnssinfo.PSNSSSTATE='1' then m_psnssinfo.sstype end) as 基本养老,");
                    sql.Append("(case when m_psnssinfo.sstype='30' and m_psnssinfo.INPUTSSSTATE='1' and m_psnssinfo.PSNSSSTATE='1' then m_psnssinfo.sstype end) as 失业,");
                    sql.Append("(case when m_psnssinfo.sstype='40' and m_psnssinfo.INPUTSSSTATE='1' and m_psnssinfo.PSNSSSTATE='1' then m_psnssinfo.sstype end) as 工伤,");
                    sql.Append("(case when m_psnssinfo.sstype='50' and m_psnssinfo.INPUTSSSTATE='1' and m_psnssinfo.PSNSSSTATE='1' then m_psnssinfo.sstype end) as 生育 ");
                    sql.Append("FROM ((((M_PERSON_COMMON LEFT JOIN (M_DEPARTMENT LEFT JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN) ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID) ");
                    sql.Append("LEFT JOIN M_PSNSSINFO ON M_PERSON_COMMON.PSNSN = M_PSNSSINFO.PSNSN) ");
                    sql.Append("LEFT JOIN D_SEX ON M_PERSON_COMMON.SEX=D_SEX.CODE) LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE=D_FEEPSNTYPE.CODE) ");
                    sql.Append("WHERE M_PERSON_COMMON.PSNSN IN (").Append(sPsnList).Append(") ");
                }


                ds = db.ExecuteDataSet(conn, CommandType.Text, sql.ToString());

                sql.Remove(0, sql.Length);
            }
            return ds;
        }
        //浙江特殊需求，导出单立退休记录数据
        public DataTable GetRecordSetForActiveToRetire(string sPsnList, string version)
        {
            // Builds the export for people converted by SaveActiveToRetire. sPsnList must be the
            // parenthesised serial list that method returns, and only type "3" headers are read.
            StringBuilder sql = new StringBuilder();
            DataTable dt = new DataTable();
            // The ZJRC export also returns the SHEBAOSHUO display value as RESIDENT. Because that
            // detail is inner-joined, converted people whose header has no SHEBAOSHUO row are left
            // out, and company and department are inner-joined as well.
            if (version.ToUpper().Equals("ZJRC"))
            {
                sql.Append(@"
SELECT M_CORPORATION_COMMON.NAME AS CORP_NAME, 
	M_CORPORATION_COMMON.SSN, 
	D_CORPTYPE.NAME AS CORPTYPE,
	D_BELONG.NAME AS BELONG, 
	M_PERSON_COMMON.NAME AS PSN_NAME, 
	M_PERSON_COMMON.IDCARD, 
	D_SEX.NAME AS SEX, 
	D_RETIRETYPE.NAME AS RETIRETYPE,
	M_PERSON_MEDICAL.RETIREDATE, 
	D_FEEPSNTYPE.NAME AS FEEPSNTYPE, 
	D_MEDPSNTYPE.NAME AS MEDPSNTYPE, 
	M_PSNCHGDETAIL.NEWDISPLAYVALUE AS RESIDENT 
FROM M_PERSON_COMMON 
	INNER JOIN M_PSNCHGRECORD ON M_PERSON_COMMON.PSNSN = M_PSNCHGRECORD.PSNSN 
	INNER JOIN M_PSNCHGDETAIL ON M_PSNCHGRECORD.PSNCHGSN = M_PSNCHGDETAIL.PSNCHGSN 
	INNER JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID
    LEFT JOIN M_PERSON_MEDICAL ON M_PERSON_COMMON.PSNSN=M_PERSON_MEDICAL.PSNSN
	INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN
	LEFT JOIN D_CORPTYPE ON M_CORPORATION_COMMON.CORPTYPE = D_CORPTYPE.CODE
	LEFT JOIN D_BELONG ON M_CORPORATION_COMMON.BELONG = D_BELONG.CODE 
	LEFT JOIN D_SEX ON M_PERSON_COMMON.SEX = D_SEX.CODE 
	LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE = D_FEEPSNTYPE.CODE
	LEFT JOIN D_RETIRETYPE ON M_PERSON_MEDICAL.RETIRETYPE = D_RETIRETYPE.CODE
	LEFT JOIN D_MEDPSNTYPE ON M_PERSON_MEDICAL.MEDPSNTYPE = D_MEDPSNTYPE.CODE 
WHERE M_PSNCHGRECORD.CHGTYPE = '3' 
	AND M_PSNCHGRECORD.PSNCHGSN IN ");
                // sPsnList is appended directly after IN, so it must already contain its
                // parentheses, for example "(7,8)".
                sql.Append(sPsnList);
                sql.Append(" AND M_PSNCHGDETAIL.FIELDNAME = 'SHEBAOSHUO' ");

            }
            else
            {
                // The other versions have no detail join and left-join department and company, so
                // every type "3" header in the list returns one row.
                sql.Append(@"
SELECT 
	M_CORPORATION_COMMON.NAME AS CORP_NAME,
	M_CORPORATION_COMMON.SSN, D_CORPTYPE.NAME AS CORPTYPE,
	D_BELONG.NAME AS BELONG, M_PERSON_COMMON.NAME AS PSN_NAME,
	M_PERSON_COMMON.IDCARD, D_SEX.NAME AS SEX, 
	D_RETIRETYPE.NAME AS RETIRETYPE,
	M_PERSON_MEDICAL.RETIREDATE, D_FEEPSNTYPE.NAME AS FEEPSNTYPE,
	D_MEDPSNTYPE.NAME AS MEDPSNTYPE 
FROM M_PERSON_COMMON 
	INNER JOIN M_PSNCHGRECORD ON M_PERSON_COMMON.PSNSN = M_PSNCHGRECORD.PSNSN
	LEFT JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID
	LEFT JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN
	LEFT JOIN D_CORPTYPE ON M_CORPORATION_COMMON.CORPTYPE = D_CORPTYPE.CODE
	LEFT JOIN D_BELONG ON M_CORPORATION_COMMON.BELONG = D_BELONG.CODE
	LEFT JOIN D_SEX ON M_PERSON_COMMON.SEX = D_SEX.CODE
	LEFT JOIN D_FEEPSNTYPE ON M_PERSON_COMMON.FEEPSNTYPE = D_FEEPSNTYPE.CODE
	LEFT JOIN M_PERSON_MEDICAL ON M_PERSON_COMMON.PSNSN=M_PERSON_MEDICAL.PSNSN
	LEFT JOIN D_RETIRETYPE ON M_PERSON_MEDICAL.RETIRETYPE = D_RETIRETYPE.CODE
	LEFT JOIN D_MEDPSNTYPE ON M_PERSON_MEDICAL.MEDPSNTYPE = D_MEDPSNTYPE.CODE
WHERE 
	M_PSNCHGRECORD.CHGTYPE = '3' AND M_PSNCHGRECORD.PSNCHGSN IN ");
                sql.Append(sPsnList);
            }

            // The connection lives only for this query and is disposed before the table is
            // returned.
            using (DbConnection con = db.CreateConnection())
            {
                con.Open();
                dt = db.ExecuteDataTable(con, CommandType.Text, sql.ToString());
            }
            return dt;
        }

        #region 查询人员变化记录
        /// <summary>
        /// 人员变化记录
        /// </summary>
        /// <param name="psnSN"></param>
        /// <returns></returns>
        public DataSet GetPsnChangeRecord(string psnSN)
        {
            // Lists change headers with the operator's user name and the change type name. An
            // empty or null psnSN drops the WHERE clause and returns every header.
            StringBuilder sql = new StringBuilder();

            sql.AppendLine(@"
SELECT PSNCHGSN,
	PSNSN,
	CHGMONTH,
	S_USER.NAME AS OPERATOR,
	M_PSNCHGRECORD.OPDATE,
	D_PSNCHGTYPE.NAME AS CHGTYPE
FROM M_PSNCHGRECORD
	LEFT JOIN D_PSNCHGTYPE 
		ON D_PSNCHGTYPE.CODE = CHGTYPE
	LEFT JOIN S_USER 
		ON S_USER.OPERATORSN = M_PSNCHGRECORD.OPERATOR
");
            if (!string.IsNullOrEmpty(psnSN))
            {
                // psnSN is spliced unquoted, so it must be a numeric value.
                sql.AppendLine(string.Format(@"WHERE M_PSNCHGRECORD.PSNSN = {0}", psnSN));
            }

            return db.ExecuteDataSet(sql.ToString());

        }

        /// <summary>
        /// 人员变化详情
        /// </summary>
        /// <param name="psnChgSN"></param>
        /// <returns></returns>
        public DataSet GetPsnChangeDetail(string psnChgSN)
        {
            // Lists the detail rows of one header, using M_FIELDCANBECHANGED for each field's
            // display name. A table and field pair not listed there, such as the TEMP rows, gets a
            // null FIELDDISPLAYNAME. An empty psnChgSN returns every detail row.
            StringBuilder sql = new StringBuilder();

            sql.AppendLine(@"
SELECT  
    FIELDDISPLAYNAME,
    OLDDISPLAYVALUE,
    NEWDISPLAYVALUE
FROM M_PSNCHGDETAIL 
	LEFT JOIN M_FIELDCANBECHANGED
		ON M_FIELDCANBECHANGED.TABLENAME = M_PSNCHGDETAIL.TABLENAME 
		AND M_FIELDCANBECHANGED.FIELDNAME =M_PSNCHGDETAIL.FIELDNAME
");
            if (!string.IsNullOrEmpty(psnChgSN))
            {
                sql.AppendLine(string.Format(@"WHERE M_PSNCHGDETAIL.PSNCHGSN = {0}", psnChgSN));
            }

            return db.ExecuteDataSet(sql.ToString());

        }
        #endregion
        /// <summary>
        /// 查询要调整的人员信息
        /// </summary>
        /// <param name="QueryList">查询数据</param>
        /// <returns>结果集</returns>
        public DataSet GetPsnOffiListForModify(List<string> QueryList, string version, string sOperatorCorpSN)
        {
            // Lists people for the modify screen with one column per insurance type. MEDICALSTATE
            // takes INPUTSSSTATE of the 21 row, while the other four take PSNSSSTATE. QueryList
            // gives company, department, ID card, name and a fifth value, which is compared with
            // M_PERSON_COMMON.FEEPSNTYPE. The version adds a CORPTYPE filter on top.
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlWhere = new StringBuilder();
            DataSet ds = new DataSet();
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();

                // WHERE 1=1 lets every optional filter below start with AND, whether or not any
                // other filter is present. The department join is left but the company join is
                // inner, so people without a department drop out.
                sql.Append(@"SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME,M_CORPORATION_COMMON.CORPSN,
                M_DEPARTMENT.ID AS DEPT_ID, M_DEPARTMENT.NAME AS DEPT_NAME,
                M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME,
                M_PSNSSINFO.PSNSSSTATE ENDOWMENTSTATE,
	            M_PSNSSINFO1.INPUTSSSTATE MEDICALSTATE,
	            M_PSNSSINFO2.PSNSSSTATE UNEMPLOYMENTSTATE,
	            M_PSNSSINFO3.PSNSSSTATE COMPOSTATE,
	            M_PSNSSINFO4.PSNSSSTATE BEARINGSTATE
                FROM M_PERSON_COMMON LEFT JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID=M_DEPARTMENT.ID 
                INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.Corp_Belong = M_CORPORATION_COMMON.CorpSN                               
                LEFT JOIN M_PSNSSINFO
	                ON M_PSNSSINFO.PSNSN = M_PERSON_COMMON.PSNSN
		                AND M_PSNSSINFO.SSTYPE = '10'
                        --AND M_PSNSSINFO.PSNSSSTATE <>'1'
                LEFT JOIN M_PSNSSINFO M_PSNSSINFO1
	                ON M_PSNSSINFO1.PSNSN = M_PERSON_COMMON.PSNSN
		                AND M_PSNSSINFO1.SSTYPE = '21'
                        --AND M_PSNSSINFO1.INPUTSSSTATE = '1'
                LEFT JOIN M_PSNSSINFO M_PSNSSINFO2
	                ON M_PSNSSINFO2.PSNSN = M_PERSON_COMMON.PSNSN
		                AND M_PSNSSINFO2.SSTYPE = '30'
                        --AND M_PSNSSINFO2.PSNSSSTATE <>'1'
                LEFT JOIN M_PSNSSINFO M_PSNSSINFO3
	                ON M_PSNSSINFO3.PSNSN = M_PERSON_COMMON.PSNSN
		                AND M_PSNSSINFO3.SSTYPE = '40'
                        --AND M_PSNSSINFO3.PSNSSSTATE <>'1'
                LEFT JOIN M_PSNSSINFO M_PSNSSINFO4
	                ON M_PSNSSINFO4.PSNSN = M_PERSON_COMMON.PSNSN
		                AND M_PSNSSINFO4.SSTYPE = '50'
                        --AND M_PSNSSINFO4.PSNSSSTATE <>'1'
                WHERE 1=1 ");






                // QueryList needs five entries; the fifth is read even when empty.
                string sCorpsn = QueryList[0].ToString();
                string sDeptId = QueryList[1].ToString();
                string sIDCard = QueryList[2].ToString();
                string sPsnName = QueryList[3].ToString();
                //杭州要按单位类别进行过滤，保险大厅是无
                string CorpType = QueryList[4].ToString();

                // Here the chosen company is compared with M_CORPORATION_COMMON.CORPSN, whereas
                // the change queries compare it with M_DEPARTMENT.CORP_BELONG; the inner join
                // makes these the same company.
                if (!sCorpsn.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND M_CORPORATION_COMMON.CORPSN = ").Append(sCorpsn);
                }
                else
                {
                    if (sOperatorCorpSN != "-1")
                    {
                        sqlWhere.Append(" AND (M_CORPORATION_COMMON.CORPSN =").Append(sOperatorCorpSN)
                            .Append(" OR M_CORPORATION_COMMON.SUPERIORCORP_CORPSN=").Append(sOperatorCorpSN).Append(")");
                    }
                }

                if (!sDeptId.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND M_DEPARTMENT.ID =  ").Append(sDeptId);
                }

                if (!sIDCard.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND  M_PERSON_COMMON.IDCARD = '").Append(sIDCard.Replace("'", "''")).Append("' ");
                }

                if (!sPsnName.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND M_PERSON_COMMON.NAME = '").Append(sPsnName.Replace("'", "''")).Append("' ");
                }

                // The fifth value is matched against the person's FEEPSNTYPE as quoted text.
                if (!CorpType.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND M_PERSON_COMMON.FEEPSNTYPE = '").Append(CorpType.Replace("'", "''")).Append("' ");
                }

                sql.Append(sqlWhere);
                // Versions are compared upper-cased; PTDW excludes CORPTYPE 81 to 84, JD keeps 81
                // and 84, ZJRC keeps 82 and 83, and any other version adds no CORPTYPE filter.
                if (version.ToUpper() == "PTDW")
                {
                    sql.Append(" AND M_CORPORATION_COMMON.CORPTYPE NOT IN ('81','82','83','84') ");
                }
                else if (version.ToUpper() == "JD")
                {
                    sql.Append(" AND M_CORPORATION_COMMON.CORPTYPE IN ('81','84') ");
                }
                else if (version.ToUpper() == "ZJRC")
                {
                    sql.Append(" AND M_CORPORATION_COMMON.CORPTYPE IN ('82','83') ");

                }

                ds = db.ExecuteDataSet(conn, CommandType.Text, sql.ToString());
                sql.Remove(0, sql.Length);
            }
            return ds;
        }


        /// <summary>
        /// Same filters and version rules as GetPsnOffiListForModify, but without insurance
        /// columns. The comma joins in FROM, tied together by the WHERE conditions, act as inner
        /// joins, so people without a department or company are not listed.
        /// </summary>
        public DataSet GetPsnListForModify(List<string> QueryList, string version, string sOperatorCorpSN)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlWhere = new StringBuilder();
            DataSet ds = new DataSet();
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();

                sql.Append("SELECT M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME,");
                sql.Append("M_DEPARTMENT.ID AS DEPT_ID, M_DEPARTMENT.NAME AS DEPT_NAME,");
                sql.Append("M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME ");
                sql.Append("FROM M_PERSON_COMMON ,M_DEPARTMENT ,M_CORPORATION_COMMON ");
                sql.Append("WHERE M_PERSON_COMMON.DEPT_ID=M_DEPARTMENT.ID ");
                sql.Append("AND M_DEPARTMENT.Corp_Belong = M_CORPORATION_COMMON.CorpSN ");



                string sCorpsn = QueryList[0].ToString();
                string sDeptId = QueryList[1].ToString();
                string sIDCard = QueryList[2].ToString();
                string sPsnName = QueryList[3].ToString();
                // The fifth QueryList value is read unconditionally, so the list must have five
                // entries.
                string CorpType = QueryList[4].ToString();

                if (!sCorpsn.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND M_CORPORATION_COMMON.CORPSN = ").Append(sCorpsn);
                }
                else
                {
                    if (sOperatorCorpSN != "-1")
                    {
                        sqlWhere.Append(" AND (M_CORPORATION_COMMON.CORPSN =").Append(sOperatorCorpSN)
                            .Append(" OR M_CORPORATION_COMMON.SUPERIORCORP_CORPSN=").Append(sOperatorCorpSN).Append(")");
                    }
                }

                if (!sDeptId.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND M_DEPARTMENT.ID =  ").Append(sDeptId);
                }

                if (!sIDCard.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND  M_PERSON_COMMON.IDCARD = '").Append(sIDCard.Replace("'", "''")).Append("' ");
                }

                if (!sPsnName.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND M_PERSON_COMMON.NAME = '").Append(sPsnName.Replace("'", "''")).Append("' ");
                }

                if (!CorpType.Equals(string.Empty))
                {
                    sqlWhere.Append(" AND M_PERSON_COMMON.FEEPSNTYPE = '").Append(CorpType.Replace("'", "''")).Append("' ");
                }

                sql.Append(sqlWhere);
                if (version.ToUpper() == "PTDW")
                {
                    sql.Append(" AND M_CORPORATION_COMMON.CORPTYPE NOT IN ('81','82','83','84') ");
                }
                else if (version.ToUpper() == "JD")
                {
                    sql.Append(" AND M_CORPORATION_COMMON.CORPTYPE IN ('81','84') ");
                }
                else if (version.ToUpper() == "ZJRC")
                {
                    sql.Append(" AND M_CORPORATION_COMMON.CORPTYPE IN ('82','83') ");
                }

                ds = db.ExecuteDataSet(conn, CommandType.Text, sql.ToString());
                sql.Remove(0, sql.Length);
            }
            return ds;
        }

        /// <summary>
        /// Loads one person for editing as three tables named M_PERSON, M_PSNSSINFO and
        /// M_PSNAPPOINTEDHOSPITAL. These are the names SavePsnChgInfo looks for when the edited
        /// DataSet comes back.
        /// </summary>
        public DataSet GetPsnInfo(string sPsnSN)
        {
            DataSet ds = new DataSet();
            StringBuilder sql = new StringBuilder();
            using (DbConnection conn = db.CreateConnection())
            {
                DataTable dt = new DataTable();
                conn.Open();
                // PSNOFFIFLAG and PSNOFFIFEETYPE from M_PERSON_OFFI are returned under _NEW names
                // so they do not collide with columns from the starred tables.
                sql.Append("SELECT M_PERSON_COMMON.*,M_PERSON_SIXIAN.*,M_PERSON_MEDICAL.*,M_PERSON_OFFI.PSNOFFIFLAG AS PSNOFFIFLAG_NEW,M_PERSON_OFFI.PSNOFFIFEETYPE AS PSNOFFIFEETYPE_NEW,");
                //补充银行和部分单位地址邮编等
                sql.Append("D_DEPUTYBANK.NAME AS DEPUTYBANKNAME,");
                sql.Append("M_CORPORATION_COMMON.SSN,M_CORPORATION_COMMON.NAME AS CORPNAME,M_CORPORATION_COMMON.ORGCODE,");
                sql.Append("M_DEPARTMENT.NAME AS DEPT_NAME, M_PERSON_SIXIAN.LISTADDR_CODE AS LISTADDR, ");
                // The list address and zip follow LISTADDR_CODE: '1' takes the company's, '2' the
                // person's own and '3' the resident address fields. Any other code gives null.
                sql.Append("CASE M_PERSON_SIXIAN.LISTADDR_CODE ");
                sql.Append("WHEN '1' THEN M_CORPORATION_COMMON.ADDRESS ");
                sql.Append("WHEN '2' THEN M_PERSON_COMMON.ADDRESS ");
                sql.Append("WHEN '3' THEN M_PERSON_COMMON.RESIDENTADDR ");
                sql.Append("END LISTADDRDISPLAY,");
                sql.Append("CASE M_PERSON_SIXIAN.LISTADDR_CODE ");
                sql.Append("WHEN '1' THEN M_CORPORATION_COMMON.ZIP ");
                sql.Append("WHEN '2' THEN M_PERSON_COMMON.ZIP ");
                sql.Append("WHEN '3' THEN RESIDENTZIP ");
                sql.Append("END LISTZIP ");
                sql.Append("FROM M_PERSON_COMMON LEFT JOIN M_PERSON_SIXIAN ON M_PERSON_COMMON.PSNSN=M_PERSON_SIXIAN.PSNSN ");
                sql.Append("LEFT JOIN M_PERSON_MEDICAL ON M_PERSON_COMMON.PSNSN=M_PERSON_MEDICAL.PSNSN ");
                sql.Append("INNER JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID  ");
                sql.Append("INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN ");
                sql.Append("LEFT JOIN D_DEPUTYBANK ON M_PERSON_COMMON.DEPUTYBANK=D_DEPUTYBANK.CODE ");
                //离退休修改里面添加公务员人员类别和公务员缴费类别的数据显示
                sql.Append("LEFT JOIN M_PERSON_OFFI ON M_PERSON_OFFI.PSNSN=M_PERSON_COMMON.PSNSN ");
                // sPsnSN is spliced unquoted here and parsed as a decimal for the third query, so
                // it must be numeric.
                sql.Append("WHERE M_PERSON_COMMON.PSNSN=").Append(sPsnSN).Append(" ");
                dt = db.ExecuteDataTable(conn, CommandType.Text, sql.ToString());
                dt.TableName = "M_PERSON";
                ds.Tables.Add(dt);
                sql.Remove(0, sql.Length);

                sql.Append("SELECT M_PERSON_COMMON.PSNSN, ");
                sql.Append("M_PSNSSINFO1.PSNSSSTATE ENDOWMENTSTATE,M_PSNSSINFO2.PSNSSSTATE MEDICALSTATE,M_PSNSSINFO3.PSNSSSTATE UNEMPLOYMENTSTATE,M_PSNSSINFO4.PSNSSSTATE COMPOSTATE,M_PSNSSINFO5.PSNSSSTATE BEARINGSTATE, ");
                sql.Append("M_PSNSSINFO1.INPUTSSSTATE ENDOWMENTSTATEINPUT,M_PSNSSINFO2.INPUTSSSTATE MEDICALSTATEINPUT,M_PSNSSINFO3.INPUTSSSTATE UNEMPLOYMENTSTATEINPUT,M_PSNSSINFO4.INPUTSSSTATE COMPOSTATEINPUT,M_PSNSSINFO5.INPUTSSSTATE BEARINGSTATEINPUT, ");
                // The five CHGFLAG columns start as '0'. SavePsnChgInfo stamps INPUTOPDATE for a
                // type only when the caller has set its flag to "1".
                sql.Append("'0'AS ENDOWMENTCHGFLAG,'0'AS MEDICALCHGFLAG,'0'AS UNEMPLOYMENTCHGFLAG,'0'AS COMPOCHGFLAG,'0'AS BEARINGCHGFLAG ");
                sql.Append("FROM (((((M_PERSON_COMMON LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO1 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO1.PSNSN AND M_PSNSSINFO1.SSTYPE='10') ");
                sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO2 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO2.PSNSN AND M_PSNSSINFO2.SSTYPE='21') ");
                sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO3 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO3.PSNSN AND M_PSNSSINFO3.SSTYPE='30') ");
                sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO4 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO4.PSNSN AND M_PSNSSINFO4.SSTYPE='40') ");
                sql.Append("LEFT JOIN M_PSNSSINFO AS M_PSNSSINFO5 ON M_PERSON_COMMON.PSNSN=M_PSNSSINFO5.PSNSN AND M_PSNSSINFO5.SSTYPE='50') ");
                sql.Append("WHERE M_PERSON_COMMON.PSNSN=").Append(sPsnSN).Append(" ");

                dt = db.ExecuteDataTable(conn, CommandType.Text, sql.ToString());
                dt.TableName = "M_PSNSSINFO";
                ds.Tables.Add(dt);

                // The builder is cleared before the hospital query; the second Remove finds it
                // already empty.
                sql.Remove(0, sql.Length);
                sql.Remove(0, sql.Length);

                //人员定点医院（没有定点医院的人员也返回一行）
                sql.Append("SELECT M_PERSON_COMMON.PSNSN,M_PSNAPPOINTEDHOSPITAL.HOSP_1,M_PSNAPPOINTEDHOSPITAL.HOSP_2,M_PSNAPPOINTEDHOSPITAL.HOSP_3,");
                sql.Append("M_PSNAPPOINTEDHOSPITAL.HOSP_4,M_PSNAPPOINTEDHOSPITAL.HOSP_5,M_PSNAPPOINTEDHOSPITAL.OPERATOR ");
                sql.Append("FROM M_PERSON_COMMON LEFT JOIN M_PSNAPPOINTEDHOSPITAL ON M_PERSON_COMMON.PSNSN=M_PSNAPPOINTEDHOSPITAL.PSNSN ");
                sql.Append("WHERE M_PERSON_COMMON.PSNSN=@PSNSN");
                dt = db.ExecuteDataTable(conn, CommandType.Text, sql.ToString(),
                    db.CreateParameter("@PSNSN", DbType.Decimal, decimal.Parse(sPsnSN, System.Globalization.CultureInfo.InvariantCulture)));
                dt.TableName = "M_PSNAPPOINTEDHOSPITAL";
                ds.Tables.Add(dt);
                sql.Remove(0, sql.Length);
            }

            return ds;
        }

        /// <summary>
        /// 保存离退休人员变更
        /// </summary>
        /// <param name="dsPerson"></param>
        /// <param name="psnChgSn"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool SavePsnChgInfo(DataSet dsPerson, out string psnChgSn, out string errorMessage)
        {
            // Saves an edited person from the DataSet built by GetPsnInfo, optionally with a
            // change header and detail rows, all in one transaction. Tables are routed by name,
            // then written in a fixed order: header, detail rows, M_PERSON_COMMON, M_PERSON_SIXIAN
            // and M_PERSON_MEDICAL, the M_PSNSSINFO states and the appointed hospitals. psnChgSn
            // always receives a fresh serial once the person is found, even when no header table
            // was sent.
            errorMessage = "";
            psnChgSn = "";
            // A null DataSet or one without tables is rejected before any connection is opened.
            if (dsPerson == null || dsPerson.Tables.Count == 0)
            {
                errorMessage = "没有数据！";
                return false;
            }

            DataRow drPsnChgRecord = null;
            DataRow drPsnSSInfo = null;
            DataRowCollection rowsPsnChgDetail = null;
            DataRow drPerson = null;
            DataRow drHospital = null;
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                DbTransaction trans = db.BeginTransaction(conn);

                // Header tables are matched by exact name in either of two spellings. The others
                // are matched upper-cased, so m_person also counts. Only the first row of each
                // single-row table is used, every detail row is used, and unrecognised tables are
                // ignored.
                for (int i = 0; i < dsPerson.Tables.Count; i++)
                {
                    //依照表名称赋值
                    string tableName = dsPerson.Tables[i].TableName;
                    //个人资料修改界面以库表名（M_PSNCHGRECORD、M_PSNCHGDETAIL）提交变更记录
                    if (tableName.Equals("PsnChgRecord") || tableName.Equals("M_PSNCHGRECORD"))
                    {
                        drPsnChgRecord = dsPerson.Tables[i].Rows[0];
                    }
                    else if (tableName.Equals("PsnChgDetail") || tableName.Equals("M_PSNCHGDETAIL"))
                    {
                        rowsPsnChgDetail = dsPerson.Tables[i].Rows;
                    }
                    else if (tableName.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("M_PERSON"))
                    {
                        drPerson = dsPerson.Tables[i].Rows[0];
                    }
                    else if (tableName.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("M_PSNSSINFO"))
                    {
                        drPsnSSInfo = dsPerson.Tables[i].Rows[0];
                    }
                    else if (tableName.ToUpper(System.Globalization.CultureInfo.CurrentCulture).Equals("M_PSNAPPOINTEDHOSPITAL"))
                    {
                        drHospital = dsPerson.Tables[i].Rows[0];
                    }

                }

                // An M_PERSON table is required; without it drPerson is null and this line throws
                // before anything is written.
                string psnsn = SqlNumber(drPerson["PSNSN"]);
                //判断人员保存时是否存在
                object isPsnExist = db.GetOneValue("SELECT PSNSN FROM M_PERSON_COMMON WHERE PSNSN=" + psnsn);
                // A person deleted since loading ends the call with false before the serial is
                // taken and before any write.
                if (isPsnExist == null)
                {
                    errorMessage = "该人员已经不存在，可能已经删除!";
                    return false;
                }
                //参保人员的资料修改不带变更记录，操作员取自定点医院行
                string strOperator = SqlNumber((drPsnChgRecord ?? drHospital)["OPERATOR"]);
                // One timestamp is used for every OPDATE and INPUT_OPDATE written by this call.
                string dtOpDate = SysUtil.Util.GetSysDate();
                StringBuilder sql = new StringBuilder();

                //新增人员增减变化记录
                psnChgSn = Util.GetSerialNo("PSN_CHG_SN");
                // The header's person number comes from the header row itself, not from the
                // M_PERSON row.
                string psnsnChgRecord = "";

                // The header is inserted without approval or export columns, unlike the headers
                // written by IncreaseOrDecrease.
                if (drPsnChgRecord != null)
                {
                    psnsnChgRecord = SqlNumber(drPsnChgRecord["PSNSN"]);
                    sql.Append("INSERT INTO M_PSNCHGRECORD (");
                    sql.Append("PSNCHGSN,");
                    sql.Append("PSNSN,");
                    sql.Append("CHGMONTH,");
                    sql.Append("CHGTYPE,");
                    sql.Append("CORPSN,");
                    sql.Append("DEPTID,");
                    sql.Append("NEWCORPSN,");
                    sql.Append("NEWDEPTID,");
                    sql.Append("OPERATOR,");
                    sql.Append("OPDATE");
                    sql.Append(") VALUES (");
                    sql.Append(psnChgSn).Append(",");
                    sql.Append(psnsnChgRecord).Append(",");
                    // CHGMONTH, company and department numbers go through SqlNumber, so each must
                    // be numeric or the word null. CHGTYPE is quoted text.
                    sql.Append(SqlNumber(drPsnChgRecord["CHGMONTH"])).Append(",");
                    sql.Append("'").Append(SqlText(drPsnChgRecord["CHGTYPE"])).Append("',");
                    sql.Append(SqlNumber(drPsnChgRecord["CORPSN"])).Append(",");
                    sql.Append(SqlNumber(drPsnChgRecord["DEPTID"])).Append(",");
                    sql.Append(SqlNumber(drPsnChgRecord["NEWCORPSN"])).Append(",");
                    sql.Append(SqlNumber(drPsnChgRecord["NEWDEPTID"])).Append(",");
                    sql.Append(SqlNumber(drPsnChgRecord["OPERATOR"])).Append(",");
                    // The timestamp is spliced unquoted, as a number.
                    sql.Append(dtOpDate).Append("");
                    sql.Append(")");
                    db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                    sql.Remove(0, sql.Length);
                }



                //新增人员增减变化详细情况
                if (rowsPsnChgDetail != null)
                {
                    // Every detail row is linked to the serial taken above, whether or not a
                    // header was inserted in this call.
                    int rowCount = rowsPsnChgDetail.Count;

                    for (int i = 0; i < rowCount; i++)
                    {
                        DataRow currentRow = rowsPsnChgDetail[i];

                        sql.Append("INSERT INTO M_PSNCHGDETAIL (");
                        sql.Append("PSNCHGSN,");
                        sql.Append("TABLENAME,");
                        sql.Append("FIELDNAME,");
                        sql.Append("OLDVALUE,");
                        sql.Append("OLDDISPLAYVALUE,");
                        sql.Append("NEWVALUE,");
                        sql.Append("NEWDISPLAYVALUE");
                        sql.Append(") VALUES (");
                        sql.Append(psnChgSn).Append(",");
                        sql.Append("'").Append(SqlText(currentRow["TABLENAME"])).Append("',");
                        sql.Append("'").Append(SqlText(currentRow["FIELDNAME"])).Append("',");

                        // Null, DBNull and blank or whitespace-only values are written as SQL
                        // Null; anything else is escaped and quoted. Both forms end with a comma,
                        // because more columns follow.
                        if (currentRow["OLDVALUE"] == null || string.IsNullOrEmpty(currentRow["OLDVALUE"].ToString().Trim()))
                        {
                            sql.Append("Null, ");
                        }
                        else
                        {
                            sql.Append("'").Append(SqlText(currentRow["OLDVALUE"])).Append("',");
                        }

                        if (currentRow["OLDDISPLAYVALUE"] == null || string.IsNullOrEmpty(currentRow["OLDDISPLAYVALUE"].ToString().Trim()))
                        {
                            sql.Append("Null, ");
                        }
                        else
                        {
                            sql.Append("'").Append(SqlText(currentRow["OLDDISPLAYVALUE"])).Append("',");
                        }
                        if (currentRow["NEWVALUE"] == null || string.IsNullOrEmpty(currentRow["NEWVALUE"].ToString().Trim()))
                        {
                            sql.Append("Null, ");
                        }
                        else
                        {
                            sql.Append("'").Append(SqlText(currentRow["NEWVALUE"])).Append("',");
                        }

                        // NEWDISPLAYVALUE is the last column, so neither form ends with a comma.
                        if (currentRow["NEWDISPLAYVALUE"] == null || string.IsNullOrEmpty(currentRow["NEWDISPLAYVALUE"].ToString().Trim()))
                        {
                            sql.Append("Null ");
                        }
                        else
                        {
                            sql.Append("'").Append(SqlText(currentRow["NEWDISPLAYVALUE"])).Append("'");
                        }

                        sql.Append(")");
                        db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                        sql.Remove(0, sql.Length);
                    }
                }

                //表：M_Person
                if (drPerson != null)
                {
                    // Every listed column is overwritten from the row. An empty cell becomes ''
                    // for text columns, while numeric columns such as BIRTH and WORKDATE must hold
                    // a number or the word null.
                    sql.Append("UPDATE M_PERSON_COMMON SET ");
                    sql.Append("IDCARD = '").Append(SqlText(drPerson["IDCARD"])).Append("',");
                    sql.Append("NAME = '").Append(SqlText(drPerson["NAME"].ToString())).Append("',");
                    sql.Append("SEX = '").Append(SqlText(drPerson["SEX"])).Append("',");
                    sql.Append("BIRTH = ").Append(SqlNumber(drPerson["BIRTH"])).Append(",");
                    sql.Append("NATION = '").Append(SqlText(drPerson["NATION"])).Append("',");
                    sql.Append("RESIDENTTYPE = '").Append(SqlText(drPerson["RESIDENTTYPE"])).Append("',");
                    sql.Append("EDUCATION = '").Append(SqlText(drPerson["EDUCATION"])).Append("',");
                    sql.Append("PSNSTATUS = '").Append(SqlText(drPerson["PSNSTATUS"])).Append("',");
                    sql.Append("WORKDATE = ").Append(SqlNumber(drPerson["WORKDATE"])).Append(",");
                    sql.Append("RESIDENT = '").Append(SqlText(drPerson["RESIDENT"])).Append("',");
                    sql.Append("RESIDENTADDR = '").Append(SqlText(drPerson["RESIDENTADDR"])).Append("',");
                    sql.Append("RESIDENTZIP = '").Append(SqlText(drPerson["RESIDENTZIP"])).Append("',");
                    sql.Append("ADDRESS = '").Append(SqlText(drPerson["ADDRESS"])).Append("',");
                    sql.Append("ZIP = '").Append(SqlText(drPerson["ZIP"])).Append("',");
                    sql.Append("TEL = '").Append(SqlText(drPerson["TEL"])).Append("',");
                    // All spaces are removed from the contact name, so "a b" is saved as "ab".
                    sql.Append("LINKMAN = '").Append(SqlText(drPerson["LINKMAN"].ToString().Replace(" ", ""))).Append("',");
                    sql.Append("LINKMANTEL = '").Append(SqlText(drPerson["LINKMANTEL"])).Append("',");
                    sql.Append("FEEPSNTYPE = '").Append(SqlText(drPerson["FEEPSNTYPE"])).Append("',");
                    sql.Append("DEPUTYBANK = '").Append(SqlText(drPerson["DEPUTYBANK"])).Append("',");
                    sql.Append("DEPUTYBANKACCOUNT = '").Append(SqlText(drPerson["DEPUTYBANKACCOUNT"])).Append("',");
                    sql.Append("TRANSTYPE = '").Append(SqlText(drPerson["TRANSTYPE"])).Append("',");
                    sql.Append("PSNDELEFEETYPE = '").Append(SqlText(drPerson["PSNDELEFEETYPE"])).Append("',");
                    // FEEFIRSTTIME, FEELASTTIME and OUT_POSTPAY are set to null when empty;
                    // otherwise they must pass SqlNumber.
                    if (!string.IsNullOrEmpty(drPerson["FEEFIRSTTIME"].ToString()))
                    {
                        sql.Append("FEEFIRSTTIME = ").Append(SqlNumber(drPerson["FEEFIRSTTIME"])).Append(",");
                    }
                    else
                    {
                        sql.Append("FEEFIRSTTIME = null, ");
                    }
                    if (!string.IsNullOrEmpty(drPerson["FEELASTTIME"].ToString()))
                    {
                        sql.Append("FEELASTTIME = ").Append(SqlNumber(drPerson["FEELASTTIME"])).Append(",");
                    }
                    else
                    {
                        sql.Append("FEELASTTIME = null, ");
                    }
                    sql.Append("PSNDELEFEEACCOUNT = '").Append(SqlText(drPerson["PSNDELEFEEACCOUNT"])).Append("',");
                    sql.Append("COUNTRY = '").Append(SqlText(drPerson["COUNTRY"])).Append("',");
                    sql.Append("CELLPHONE = '").Append(SqlText(drPerson["CELLPHONE"])).Append("',");
                    sql.Append("ZJLX = '").Append(SqlText(drPerson["ZJLX"])).Append("',");
                    sql.Append("ZJHM = '").Append(SqlText(drPerson["ZJHM"])).Append("',");
                    sql.Append("WJZJLX = '").Append(SqlText(drPerson["WJZJLX"])).Append("',");
                    sql.Append("WJZJHM = '").Append(SqlText(drPerson["WJZJHM"])).Append("',");
                    sql.Append("WJJLZHM = '").Append(SqlText(drPerson["WJJLZHM"])).Append("',");
                    // OPERATOR uses strOperator, taken from the header row or, without one, from
                    // the hospital row; a DataSet with neither fails earlier on a null row.
                    sql.Append("OPERATOR = ").Append(strOperator).Append(", ");
                    sql.Append("OPDATE = ").Append(dtOpDate).Append(", ");
                    if (!string.IsNullOrEmpty(drPerson["OUT_POSTPAY"].ToString()))
                    {
                        sql.Append("OUT_POSTPAY = ").Append(SqlNumber(drPerson["OUT_POSTPAY"])).Append(" ");
                    }
                    else
                    {
                        sql.Append("OUT_POSTPAY = null");
                    }
                    sql.Append(" WHERE PSNSN=").Append(psnsn);
                    db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                    sql.Remove(0, sql.Length);

                    //待安排工作开始时间（年月），修改界面没有录入时保持原值
                    string arrangeWorkStartTime = string.IsNullOrEmpty(drPerson["ARRANGEWORKSTARTTIME"].ToString()) ? "null" : SqlNumber(drPerson["ARRANGEWORKSTARTTIME"]);
                    // Whether an M_PERSON_SIXIAN row already exists decides between insert and
                    // update, so a person loaded without one gets it created on first save.
                    if (db.GetOneValue("SELECT PSNSN FROM M_PERSON_SIXIAN WHERE PSNSN=" + psnsn) == null)
                    {
                        // The insert fills both the OPERATOR/OPDATE and the
                        // INPUT_OPERATOR/INPUT_OPDATE pairs from the same operator and timestamp.
                        sql.Append(
                        "INSERT INTO M_PERSON_SIXIAN (PSNSN,LISTADDR_CODE,HANGDICAPCERTCODE,SIDELINE,RESIDENTCODE,RESIDENTENDTIME," +
                        "PSNSPECIALID,REGARDTIME,OPERATOR,OPDATE,INPUT_OPERATOR,INPUT_OPDATE,DYBS,GETBILLMETHOD,EMAIL,HM_FLAG,HM_STARTDATE,HM_ENDDATE,POSTPRO,POSTDIS,POSTADDR,LISTZIP,ARRANGEWORKSTARTTIME) " +
                        "VALUES (");
                        sql.Append(psnsn).Append(",'");
                        sql.Append(SqlText(drPerson["LISTADDR"])).Append("','");
                        sql.Append(SqlText(drPerson["HANGDICAPCERTCODE"])).Append("','");
                        sql.Append(SqlText(drPerson["SIDELINE"])).Append("','");
                        sql.Append(SqlText(drPerson["RESIDENTCODE"])).Append("',");
                        if (!string.IsNullOrEmpty(drPerson["RESIDENTENDTIME"].ToString()))
                        {
                            sql.Append(SqlNumber(drPerson["RESIDENTENDTIME"])).Append(",'");
                        }
                        else
                        {
                            sql.Append("null").Append(",'");
                        }
                        sql.Append(SqlText(drPerson["PSNSPECIALID"])).Append("',");
                        if (!string.IsNullOrEmpty(drPerson["REGARDTIME"].ToString()))
                        {
                            sql.Append(SqlNumber(drPerson["REGARDTIME"])).Append(",");
                        }
                        else
                        {
                            sql.Append("null").Append(",");
                        }
                        sql.Append(strOperator).Append(",");
                        sql.Append(dtOpDate).Append(",");
                        sql.Append(strOperator).Append(",");
                        sql.Append(dtOpDate).Append(",'");
                        sql.Append(SqlText(drPerson["DYBS"])).Append("','");
                        sql.Append(SqlText(drPerson["GETBILLMETHOD"])).Append("','");
                        sql.Append(SqlText(drPerson["EMAIL"])).Append("','");
                        // The HM_ and POST fields first pass through Util.GetSqlParamValueToString
                        // and then through SqlText or SqlNumber, so HM_STARTDATE and HM_ENDDATE
                        // must end up numeric or the word null.
                        sql.Append(SqlText(SysUtil.Util.GetSqlParamValueToString(drPerson["HM_FLAG"]))).Append("', ");
                        sql.Append(SqlNumber(SysUtil.Util.GetSqlParamValueToString(drPerson["HM_STARTDATE"]))).Append(", ");
                        sql.Append(SqlNumber(SysUtil.Util.GetSqlParamValueToString(drPerson["HM_ENDDATE"]))).Append(",'");
                        //主要是插入邮政编码和遗属地址，和下面的执行SQL语句
                        sql.Append(SqlText(SysUtil.Util.GetSqlParamValueToString(drPerson["POSTPRO"]))).Append("','");
                        sql.Append(SqlText(SysUtil.Util.GetSqlParamValueToString(drPerson["POSTDIS"]))).Append("','");
                        sql.Append(SqlText(SysUtil.Util.GetSqlParamValueToString(drPerson["POSTADDR"]))).Append("','");
                        sql.Append(SqlText(SysUtil.Util.GetSqlParamValueToString(drPerson["LISTZIP"]))).Append("', ");
                        // arrangeWorkStartTime is either the word null or a number checked by
                        // SqlNumber, and it is spliced unquoted.
                        sql.Append(arrangeWorkStartTime);
                        sql.Append(") ");
                        // Replace turns every quoted 'null' into SQL NULL, so any text field whose
                        // value is exactly null is stored as NULL rather than as that word.
                        db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString().Replace("'null'", "null"));
                        sql.Remove(0, sql.Length);
                    }
                    else
                    {
                        // The update sets the same fields as the insert except the INPUT_ pair,
                        // which keeps the values from when the row was first created.
                        sql.Append("UPDATE M_PERSON_SIXIAN SET ");
                        sql.Append("LISTADDR_CODE = '").Append(SqlText(drPerson["LISTADDR"])).Append("',");
                        sql.Append("HANGDICAPCERTCODE = '").Append(SqlText(drPerson["HANGDICAPCERTCODE"])).Append("',");
                        sql.Append("SIDELINE = '").Append(SqlText(drPerson["SIDELINE"])).Append("',");
                        sql.Append("RESIDENTCODE = '").Append(SqlText(drPerson["RESIDENTCODE"])).Append("',");
                        if (!string.IsNullOrEmpty(drPerson["RESIDENTENDTIME"].ToString()))
                        {
                            sql.Append("RESIDENTENDTIME = ").Append(SqlNumber(drPerson["RESIDENTENDTIME"])).Append(",");
                        }
                        else
                        {
                            sql.Append("RESIDENTENDTIME = ").Append("null").Append(",");
                        }
                        sql.Append("PSNSPECIALID = '").Append(SqlText(drPerson["PSNSPECIALID"])).Append("',");
                        if (!string.IsNullOrEmpty(drPerson["REGARDTIME"].ToString()))
                        {
                            sql.Append("REGARDTIME =").Append(SqlNumber(drPerson["REGARDTIME"])).Append(",");
                        }
                        else
                        {
                            sql.Append("REGARDTIME =").Append("null").Append(",");
                        }
                        sql.Append("OPERATOR = ").Append(strOperator).Append(", ");
                        sql.Append("OPDATE = ").Append(dtOpDate).Append(", ");
                        sql.Append("DYBS = '").Append(SqlText(drPerson["DYBS"])).Append("',");
                        sql.Append("GETBILLMETHOD='").Append(SqlText(drPerson["GETBILLMETHOD"])).Append("',");
                        sql.Append("EMAIL='").Append(SqlText(drPerson["EMAIL"])).Append("' ,");
                        sql.Append("HM_FLAG='").Append(SqlText(SysUtil.Util.GetSqlParamValueToString(drPerson["HM_FLAG"]))).Append("', ");
                        sql.Append("HM_STARTDATE=").Append(SqlNumber(SysUtil.Util.GetSqlParamValueToString(drPerson["HM_STARTDATE"]))).Append(",");
                        sql.Append("HM_ENDDATE=").Append(SqlNumber(SysUtil.Util.GetSqlParamValueToString(drPerson["HM_ENDDATE"]))).Append(",");
                        sql.Append("POSTPRO='").Append(SqlText(SysUtil.Util.GetSqlParamValueToString(drPerson["POSTPRO"]))).Append("',");
                        sql.Append("POSTDIS='").Append(SqlText(SysUtil.Util.GetSqlParamValueToString(drPerson["POSTDIS"]))).Append("',");
                        sql.Append("POSTADDR='").Append(SqlText(SysUtil.Util.GetSqlParamValueToString(drPerson["POSTADDR"]))).Append("', ");
                        sql.Append("LISTZIP='").Append(SqlText(SysUtil.Util.GetSqlParamValueToString(drPerson["LISTZIP"]))).Append("', ");
                        sql.Append("ARRANGEWORKSTARTTIME = ").Append(arrangeWorkStartTime);
                        sql.Append(" WHERE PSNSN=").Append(psnsn);
                        db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString().Replace("'null'", "null"));
                        sql.Remove(0, sql.Length);
                    }

                    // M_PERSON_MEDICAL follows the same pattern of insert when missing and update
                    // otherwise. Its optional dates and numbers become null when empty.
                    if (db.GetOneValue("SELECT PSNSN FROM M_PERSON_MEDICAL WHERE PSNSN=" + psnsn) == null)
                    {
                        // The column list holds a line break and spaces inside the string, which
                        // SQL treats as whitespace.
                        sql.Append("INSERT INTO M_PERSON_MEDICAL(PSNSN,MARRIAGE,RETIREDATE,RETIRETYPE,MEDPSNTYPE,REALCORPNAME,CONFDATE,SPECDISEASE,RETFEETYPE,PSNACCTMANAGESTATE,\r\n                        FEEPOSTOFFICE,JINGCARD,SOCIALIZED_STREET,OPERATOR,OPDATE,INPUT_OPERATOR,INPUT_OPDATE,JOBLESSTYPE,ENJOYBEGINTIME,CONTINUETIME,PREVIOUSIDENTITYENDDATE) VALUES (");
                        sql.Append(psnsn).Append(",'");
                        sql.Append(SqlText(drPerson["MARRIAGE"])).Append("',");
                        if (!string.IsNullOrEmpty(drPerson["RETIREDATE"].ToString()))
                        {
                            sql.Append(SqlNumber(drPerson["RETIREDATE"])).Append(",'");
                        }
                        else
                        {
                            sql.Append("null").Append(",'");
                        }
                        sql.Append(SqlText(drPerson["RETIRETYPE"])).Append("','");
                        sql.Append(SqlText(drPerson["MEDPSNTYPE"])).Append("','");
                        sql.Append(SqlText(drPerson["REALCORPNAME"])).Append("',");
                        if (!string.IsNullOrEmpty(drPerson["CONFDATE"].ToString()))
                        {
                            sql.Append(SqlNumber(drPerson["CONFDATE"])).Append(",'");
                        }
                        else
                        {
                            sql.Append("null").Append(",'");
                        }
                        sql.Append(SqlText(drPerson["SPECDISEASE"])).Append("','");
                        sql.Append(SqlText(drPerson["RETFEETYPE"])).Append("','");
                        sql.Append(SqlText(drPerson["PSNACCTMANAGESTATE"])).Append("','");
                        sql.Append(SqlText(drPerson["FEEPOSTOFFICE"])).Append("','");
                        sql.Append(SqlText(drPerson["JINGCARD"])).Append("','");
                        sql.Append(SqlText(drPerson["SOCIALIZED_STREET"])).Append("',");
                        sql.Append(strOperator).Append(",");
                        sql.Append(dtOpDate).Append(",");
                        sql.Append(strOperator).Append(",");
                        sql.Append(dtOpDate).Append(",");
                        if (!string.IsNullOrEmpty(drPerson["JOBLESSTYPE"].ToString()))
                        {
                            sql.Append(SqlNumber(drPerson["JOBLESSTYPE"])).Append(",");
                        }
                        else
                        {
                            sql.Append("null").Append(",");
                        }
                        if (!string.IsNullOrEmpty(drPerson["ENJOYBEGINTIME"].ToString()))
                        {
                            sql.Append(SqlNumber(drPerson["ENJOYBEGINTIME"])).Append(",");
                        }
                        else
                        {
                            sql.Append("null").Append(",");
                        }
                        if (!string.IsNullOrEmpty(drPerson["CONTINUETIME"].ToString()))
                        {
                            sql.Append(SqlNumber(drPerson["CONTINUETIME"])).Append(",");
                        }
                        else
                        {
                            sql.Append("null").Append(",");
                        }
                        if (!string.IsNullOrEmpty(drPerson["PREVIOUSIDENTITYENDDATE"].ToString()))
                        {
                            sql.Append(SqlNumber(drPerson["PREVIOUSIDENTITYENDDATE"])).Append("");
                        }
                        else
                        {
                            sql.Append("null").Append("");
                        }
                        sql.Append(") ");
                        // Unlike the M_PERSON_SIXIAN statements, the medical statements are run
                        // without the 'null' replacement.
                        db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                        sql.Remove(0, sql.Length);
                    }
                    else
                    {
                        sql.Append("UPDATE M_PERSON_MEDICAL SET ");
                        sql.Append("MARRIAGE = '").Append(SqlText(drPerson["MARRIAGE"])).Append("',");
                        if (!string.IsNullOrEmpty(drPerson["RETIREDATE"].ToString()))
                        {
                            sql.Append("RETIREDATE =").Append(SqlNumber(drPerson["RETIREDATE"])).Append(",");
                        }
                        else
                        {
                            sql.Append("RETIREDATE =").Append("null").Append(",");
                        }
                        sql.Append("RETIRETYPE = '").Append(SqlText(drPerson["RETIRETYPE"])).Append("',");
                        sql.Append("MEDPSNTYPE = '").Append(SqlText(drPerson["MEDPSNTYPE"])).Append("',");
                        sql.Append("REALCORPNAME = '").Append(SqlText(drPerson["REALCORPNAME"])).Append("',");
                        if (!string.IsNullOrEmpty(drPerson["CONFDATE"].ToString()))
                        {
                            sql.Append("CONFDATE =").Append(SqlNumber(drPerson["CONFDATE"])).Append(",");
                        }
                        else
                        {
                            sql.Append("CONFDATE =").Append("null").Append(",");
                        }
                        sql.Append("SPECDISEASE ='").Append(SqlText(drPerson["SPECDISEASE"])).Append("',");
                        sql.Append("RETFEETYPE='").Append(SqlText(drPerson["RETFEETYPE"])).Append("',");
                        sql.Append("PSNACCTMANAGESTATE='").Append(SqlText(drPerson["PSNACCTMANAGESTATE"])).Append("',");
                        sql.Append("FEEPOSTOFFICE='").Append(SqlText(drPerson["FEEPOSTOFFICE"])).Append("',");
                        sql.Append("JINGCARD='").Append(SqlText(drPerson["JINGCARD"])).Append("',");
                        sql.Append("SOCIALIZED_STREET='").Append(SqlText(drPerson["SOCIALIZED_STREET"])).Append("',");
                        sql.Append("OPERATOR = ").Append(strOperator).Append(", ");
                        sql.Append("OPDATE = ").Append(dtOpDate).Append(", ");
                        // In the update JOBLESSTYPE is written as quoted text, while the insert
                        // above passes it through SqlNumber.
                        if (!string.IsNullOrEmpty(drPerson["JOBLESSTYPE"].ToString()))
                        {
                            sql.Append("JOBLESSTYPE ='").Append(SqlText(drPerson["JOBLESSTYPE"])).Append("',");
                        }
                        else
                        {
                            sql.Append("JOBLESSTYPE =").Append("null").Append(",");
                        }
                        if (!string.IsNullOrEmpty(drPerson["ENJOYBEGINTIME"].ToString()))
                        {
                            sql.Append("ENJOYBEGINTIME =").Append(SqlNumber(drPerson["ENJOYBEGINTIME"])).Append(",");
                        }
                        else
                        {
                            sql.Append("ENJOYBEGINTIME =").Append("null").Append(",");
                        }
                        if (!string.IsNullOrEmpty(drPerson["CONTINUETIME"].ToString()))
                        {
                            sql.Append("CONTINUETIME =").Append(SqlNumber(drPerson["CONTINUETIME"])).Append(",");
                        }
                        else
                        {
                            sql.Append("CONTINUETIME =").Append("null").Append(",");
                        }
                        if (!string.IsNullOrEmpty(drPerson["PREVIOUSIDENTITYENDDATE"].ToString()))
                        {
                            sql.Append("PREVIOUSIDENTITYENDDATE =").Append(SqlNumber(drPerson["PREVIOUSIDENTITYENDDATE"])).Append(" ");
                        }
                        else
                        {
                            sql.Append("PREVIOUSIDENTITYENDDATE =").Append("null").Append(" ");
                        }

                        sql.Append(" WHERE PSNSN=").Append(psnsn);
                        db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                        sql.Remove(0, sql.Length);
                    }

                }


                // Only the 10, 21, 30 and 40 rows are written from the M_PSNSSINFO table; the
                // BEARING columns that GetPsnInfo also returns are not saved.
                if (drPsnSSInfo != null)
                {
                    // INPUTOPDATE gets the first eight characters of the current system date, and
                    // only for types whose CHGFLAG the caller set to "1". Other types change
                    // INPUTSSSTATE without touching INPUTOPDATE.
                    string sInputOpDate = ",INPUTOPDATE=" + Util.GetSysDate().Substring(0, 8) + " ";
                    //养老保险
                    sql.Append("UPDATE M_PSNSSINFO SET INPUTSSSTATE = '").Append(SqlText(drPsnSSInfo["ENDOWMENTSTATEINPUT"].ToString())).Append("' ");
                    // INPUTSSSTATE is always rewritten from the row, so a type with no M_PSNSSINFO
                    // row simply updates nothing.
                    if (drPsnSSInfo["ENDOWMENTCHGFLAG"].ToString() == "1")
                    {
                        sql.Append(sInputOpDate);
                    }
                    sql.Append("WHERE SSTYPE='10' AND PSNSN=").Append(psnsn);
                    db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                    sql.Remove(0, sql.Length);

                    //医疗
                    sql.Append("UPDATE M_PSNSSINFO SET INPUTSSSTATE = '").Append(SqlText(drPsnSSInfo["MEDICALSTATEINPUT"].ToString())).Append("' ");
                    if (drPsnSSInfo["MEDICALCHGFLAG"].ToString() == "1")
                    {
                        sql.Append(sInputOpDate);
                    }

                    sql.Append("WHERE SSTYPE='21' AND PSNSN=").Append(psnsn);
                    db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                    sql.Remove(0, sql.Length);

                    //失业
                    sql.Append("UPDATE M_PSNSSINFO SET INPUTSSSTATE = '").Append(SqlText(drPsnSSInfo["UNEMPLOYMENTSTATEINPUT"].ToString())).Append("' ");
                    if (drPsnSSInfo["UNEMPLOYMENTCHGFLAG"].ToString() == "1")
                    {
                        sql.Append(sInputOpDate);
                    }
                    sql.Append("WHERE SSTYPE='30' AND PSNSN=").Append(psnsn);
                    db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                    sql.Remove(0, sql.Length);

                    //工伤
                    sql.Append("UPDATE M_PSNSSINFO SET INPUTSSSTATE = '").Append(SqlText(drPsnSSInfo["COMPOSTATEINPUT"].ToString())).Append("' ");
                    if (drPsnSSInfo["COMPOCHGFLAG"].ToString() == "1")
                    {
                        sql.Append(sInputOpDate);
                    }

                    sql.Append("WHERE SSTYPE='40' AND PSNSN=").Append(psnsn);
                    db.ExecuteNonQuery(trans, CommandType.Text, sql.ToString());
                    sql.Remove(0, sql.Length);

                }

                //表：M_PSNAPPOINTEDHOSPITAL
                if (drHospital != null)
                {
                    // The existence check runs on the transaction; no row gives an insert that
                    // also fills INPUT_OPERATOR and INPUT_OPDATE from the same parameters, and an
                    // existing row gives an update.
                    string hospSql = db.ExecuteScalar(trans, CommandType.Text, "SELECT PSNSN FROM M_PSNAPPOINTEDHOSPITAL WHERE PSNSN=@PSNSN", db.CreateParameter("@PSNSN", DbType.Decimal, drPerson["PSNSN"])) == null
                        ? "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN,HOSP_1,HOSP_2,HOSP_3,HOSP_4,HOSP_5,OPERATOR,OPDATE,INPUT_OPERATOR,INPUT_OPDATE) VALUES (@PSNSN,@HOSP_1,@HOSP_2,@HOSP_3,@HOSP_4,@HOSP_5,@OPERATOR,@OPDATE,@OPERATOR,@OPDATE)"
                        : "UPDATE M_PSNAPPOINTEDHOSPITAL SET HOSP_1=@HOSP_1,HOSP_2=@HOSP_2,HOSP_3=@HOSP_3,HOSP_4=@HOSP_4,HOSP_5=@HOSP_5,OPERATOR=@OPERATOR,OPDATE=@OPDATE WHERE PSNSN=@PSNSN";
                    // PSNSN comes from the M_PERSON row, the operator from the hospital row, and
                    // OPDATE is the shared timestamp converted to decimal.
                    db.ExecuteNonQuery(trans, CommandType.Text, hospSql,
                        db.CreateParameter("@PSNSN", DbType.Decimal, drPerson["PSNSN"]),
                        db.CreateParameter("@HOSP_1", DbType.String, drHospital["HOSP_1"]),
                        db.CreateParameter("@HOSP_2", DbType.String, drHospital["HOSP_2"]),
                        db.CreateParameter("@HOSP_3", DbType.String, drHospital["HOSP_3"]),
                        db.CreateParameter("@HOSP_4", DbType.String, drHospital["HOSP_4"]),
                        db.CreateParameter("@HOSP_5", DbType.String, drHospital["HOSP_5"]),
                        db.CreateParameter("@OPERATOR", DbType.Decimal, drHospital["OPERATOR"]),
                        db.CreateParameter("@OPDATE", DbType.Decimal, Convert.ToDecimal(dtOpDate)));
                }

                // Reaching the commit means every statement succeeded; an exception in any of them
                // leaves the method before this line.
                db.CommitTransaction(trans);

                return true;
            }

        }

        public DataSet GetPersonChgInfoForPrintReport(string psnChgSn)
        {
            // Returns the detail rows of one type 'C' header, with company, person, sex and field
            // display names, for printing.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORPNAME, M_CORPORATION_COMMON.ORGCODE,");
            sql.Append("M_PERSON_COMMON.NAME AS PERSONNAME, D_SEX.NAME AS SEX, M_PERSON_COMMON.IDCARD, ");
            sql.Append("M_FIELDCANBECHANGED.FIELDNAME,");
            sql.Append("M_FIELDCANBECHANGED.FIELDDISPLAYNAME, M_PSNCHGDETAIL.OLDDISPLAYVALUE, M_PSNCHGDETAIL.NEWDISPLAYVALUE ");

            // The detail row drives the join, so a detail whose header lacks company or person
            // still prints, with null columns.
            sql.Append(" FROM (((((M_PSNCHGDETAIL LEFT JOIN M_PSNCHGRECORD ON M_PSNCHGDETAIL.PSNCHGSN = M_PSNCHGRECORD.PSNCHGSN) ");
            //增加两个项目的剔除查询
            sql.Append("LEFT JOIN M_FIELDCANBECHANGED ON (M_PSNCHGDETAIL.FIELDNAME = M_FIELDCANBECHANGED.FIELDNAME AND M_PSNCHGDETAIL.FIELDNAME NOT IN ('JINGCARD','FEEPOSTOFFICE')) AND (M_PSNCHGDETAIL.TABLENAME = M_FIELDCANBECHANGED.TABLENAME)) ");
            sql.Append("LEFT JOIN M_CORPORATION_COMMON ON M_PSNCHGRECORD.CORPSN = M_CORPORATION_COMMON.CORPSN) ");
            sql.Append("LEFT JOIN M_PERSON_COMMON ON M_PSNCHGRECORD.PSNSN = M_PERSON_COMMON.PSNSN) ");
            sql.Append("LEFT JOIN D_SEX ON M_PERSON_COMMON.SEX = D_SEX.CODE) ");
            //添加过滤条件
            sql.Append(" WHERE M_PSNCHGRECORD.CHGTYPE='C'  ");
            // The WHERE also excludes JINGCARD and FEEPOSTOFFICE, so those rows are dropped
            // entirely rather than printed without a display name.
            sql.Append(" AND M_PSNCHGDETAIL.FIELDNAME NOT IN ('JINGCARD','FEEPOSTOFFICE') ");//过滤无关信息


            // psnChgSn is spliced unquoted and must be numeric.
            sql.Append(" AND  M_PSNCHGRECORD.PSNCHGSN=" + psnChgSn);

            return db.GetDataSet(sql.ToString());
        }

        #region 调动人员
        public DataSet GetPersonCanBeMoveInside(DataTable queryDataTable)
        {
            // Finds people who can be moved within their company: STATUS '1', company CORPTYPE not
            // '80'. Filters come from the first row of queryDataTable, which must have CORPSN,
            // IDCARD, NAME and DEPT_ID columns.
            StringBuilder sql = new StringBuilder(
                "SELECT " + "A.PSNSN, " + "A.NAME AS PSN_NAME, " + "A.IDCARD, " + "B.NAME AS CORP_NAME, " + "B.CORPSN, "
                + "C.NAME AS DEPT_NAME, " + "C.ID AS DEPT_ID, " + "B.SSN " + "FROM M_PERSON_COMMON A, "
                + "M_CORPORATION_COMMON B, " + "M_DEPARTMENT C " + "WHERE A.DEPT_ID = C.ID " + "AND C.CORP_BELONG = B.CORPSN " + "AND A.STATUS = '1' " + "AND B.CORPTYPE <> '80' ");

            // A DBNull cell is not C# null, but its ToString is empty, so a missing value skips
            // the filter; a table with no rows throws on Rows[0].
            if (queryDataTable.Rows[0]["CORPSN"] != null && !queryDataTable.Rows[0]["CORPSN"].ToString().Trim().Equals(""))
            {
                //人员所在的单位，或者人员所在单位的经办人
                sql.Append(" AND ( B.CORPSN= ").Append(SqlNumber(queryDataTable.Rows[0]["CORPSN"]));
                //修改为单位和经办人都能修改
                sql.Append(" OR B.FEECORP=").Append(SqlNumber(queryDataTable.Rows[0]["CORPSN"]));
                // The company filter matches either the company itself or companies whose FEECORP
                // is that company.
                sql.Append(" ) ");

            }
            if (queryDataTable.Rows[0]["IDCARD"] != null && !queryDataTable.Rows[0]["IDCARD"].ToString().Trim().Equals(""))
            {
                // ID card and name are partial matches; a % or _ typed by the user also acts as a
                // wildcard in LIKE.
                sql.Append(" AND A.IDCARD LIKE '%").Append(queryDataTable.Rows[0]["IDCARD"].ToString().Trim().Replace("'", "''")).Append("%'");
            }
            if (queryDataTable.Rows[0]["NAME"] != null && !queryDataTable.Rows[0]["NAME"].ToString().Trim().Equals(""))
            {
                sql.Append(" AND A.NAME LIKE '%").Append(queryDataTable.Rows[0]["NAME"].ToString().Trim().Replace("'", "''")).Append("%'");
            }
            if (queryDataTable.Rows[0]["DEPT_ID"] != null && !queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim().Equals(""))
            {
                sql.Append(" AND A.DEPT_ID=").Append(SqlNumber(queryDataTable.Rows[0]["DEPT_ID"]));
            }
            return db.GetDataSet(sql.ToString());
        }
        /// <summary>
        /// Moves people to a new department. It first builds every statement: per row, a department
        /// update and a type 'C' header with the old and new company and department. It then runs
        /// them all in one transaction and rolls back on the first failure, returning its message.
        /// </summary>
        public bool SavePersonMoveInside(DataSet dsPara, string operatorId, out string errorMessage)
        {
            errorMessage = "";
            // A missing DataSet, missing table or empty first table returns false without touching
            // the database.
            if (dsPara == null || dsPara.Tables.Count == 0 || dsPara.Tables[0].Rows.Count == 0)
            {
                errorMessage = "无内部调动信息！请重新选择内部调动信息！";
                return false;
            }
            string currentDate = Util.GetSysDate();
            string chgMonth = currentDate.Substring(0, 6);
            List<string> sqlAll = new List<string>();
            for (int i = 0; i < dsPara.Tables[0].Rows.Count; i++)
            {
                // A serial is taken per row before the transaction starts, so a later failure
                // rolls back the writes but not the serials already drawn.
                string chgSN = Util.GetSerialNo("Psn_Chg_SN");
                // The numeric fields are checked with SqlNumber while the statements are built; a
                // bad value throws FormatException before the try block, so nothing has been
                // written and the exception reaches the caller.
                string psnSN = SqlNumber(dsPara.Tables[0].Rows[i]["PsnSN"]);
                string newCorpSN = SqlNumber(dsPara.Tables[0].Rows[i]["NewCorpSN"]);
                string newDeptId = SqlNumber(dsPara.Tables[0].Rows[i]["NewDept_Id"]);
                // The four name values are read but not used in any statement.
                string newDeptName = Convert.ToString(dsPara.Tables[0].Rows[i]["NewDept_Name"]);
                string newCorpName = Convert.ToString(dsPara.Tables[0].Rows[i]["NewCorp_Name"]);
                string corpName = Convert.ToString(dsPara.Tables[0].Rows[i]["Corp_Name"]);
                string deptName = Convert.ToString(dsPara.Tables[0].Rows[i]["Dept_Name"]);
                string corpSN = SqlNumber(dsPara.Tables[0].Rows[i]["CorpSN"]);
                string deptId = SqlNumber(dsPara.Tables[0].Rows[i]["Dept_Id"]);
                StringBuilder sql = new StringBuilder();

                sql.Append("UPDATE M_PERSON_COMMON SET DEPT_ID = ").Append(newDeptId).Append(" WHERE PSNSN = ").Append(
                    psnSN);
                sqlAll.Add(sql.ToString());
                sql.Remove(0, sql.Length);

                sql.Append("INSERT INTO M_PSNCHGRECORD (");
                sql.Append("PSNCHGSN, PSNSN, CHGMONTH, CHGTYPE, CORPSN, ");
                sql.Append(
                    "DEPTID, NEWCORPSN, NEWDEPTID, OPERATOR, OPDATE, APPROVEFLAG,APPROVER,APPROVEDATE");
                sql.Append(") VALUES (");
                sql.Append(chgSN).Append(", ");
                sql.Append(psnSN).Append(", ");
                sql.Append(chgMonth).Append(", ");
                // Headers of type 'C' are what GetPersonForPrintMoveInside and
                // GetPersonChgInfoForPrintReport select.
                sql.Append("'C', ");
                sql.Append(corpSN).Append(", ");
                sql.Append(deptId).Append(", ");
                sql.Append(newCorpSN).Append(", ");
                sql.Append(newDeptId).Append(", ");
                sql.Append(operatorId).Append(", ");
                sql.Append(currentDate).Append(", ");
                // The header is approved on creation by the same operator, with the same timestamp
                // as OPDATE.
                sql.Append("1, ");
                sql.Append(operatorId).Append(", ");
                sql.Append(currentDate);
                sql.Append(")");
                sqlAll.Add(sql.ToString());
                sql.Remove(0, sql.Length);
            }
            string[] strs = sqlAll.ToArray();

            DbTransaction trans = null;
            try
            {
                trans = db.BeginTransaction(db.CreateConnection());
                for (int i = 0; i < strs.Length; i++)
                {
                    db.ExecuteNonQuery(trans, CommandType.Text, strs[i]);
                }
                db.CommitTransaction(trans);
                return true;
            }
            catch (Exception ex)
            {
                // The catch covers both statement failures and failures to begin the transaction;
                // trans is null only in the second case, where there is nothing to roll back.
                if (trans != null)
                {
                    db.RollbackTransaction(trans);
                }
                errorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 查询用于打印的内部调动人员信息
        /// </summary>
        /// <param name="corpsn"></param>
        /// <param name="deptid"></param>
        /// <param name="psnname"></param>
        /// <param name="idcard"></param>
        /// <param name="startMoveDate"></param>
        /// <param name="endMoveDate"></param>
        /// <returns></returns>
        public DataSet GetPersonForPrintMoveInside(
            string corpsn, string deptid, string psnname, string idcard, string startMoveDate, string endMoveDate)
        {
            // Lists type 'C' headers where the department really changed, with old and new company
            // and department names. CORPNAME and SSN repeat the new company's values under report
            // field names.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT M_PERSON_COMMON.PSNSN,M_PERSON_COMMON.NAME AS PSNNAME,M_PERSON_COMMON.IDCARD, ");
            sql.Append("M_CORPORATION_COMMON.NAME AS CORPNAMEOLD,M_DEPARTMENT.NAME AS DEPTNAMEOLD, ");
            sql.Append("M_CORPORATION_COMMON_1.NAME AS CORPNAMENEW,M_DEPARTMENT_1.NAME AS DEPTNAMENEW, ");
            sql.Append("M_CORPORATION_COMMON.SSN AS SSNOLD,M_CORPORATION_COMMON_1.SSN AS SSNNEW,M_CORPORATION_COMMON_1.NAME AS CORPNAME,M_CORPORATION_COMMON_1.SSN AS SSN,");
            sql.Append("D_CORPTYPE.NAME AS CORPTYPENAME,D_BELONG.NAME AS BELONGNAME  ");
            sql.Append("FROM M_PSNCHGRECORD LEFT JOIN M_PERSON_COMMON ON M_PSNCHGRECORD.PSNSN = M_PERSON_COMMON.PSNSN ");
            sql.Append("LEFT JOIN M_CORPORATION_COMMON ON M_PSNCHGRECORD.CORPSN = M_CORPORATION_COMMON.CORPSN ");
            sql.Append("LEFT JOIN M_DEPARTMENT ON M_PSNCHGRECORD.DEPTID = M_DEPARTMENT.ID ");
            sql.Append("LEFT JOIN M_CORPORATION_COMMON AS M_CORPORATION_COMMON_1 ON M_PSNCHGRECORD.NEWCORPSN = M_CORPORATION_COMMON_1.CORPSN ");
            sql.Append("LEFT JOIN D_CORPTYPE ON M_CORPORATION_COMMON_1.CORPTYPE = D_CORPTYPE.CODE ");
            sql.Append("LEFT JOIN D_BELONG ON M_CORPORATION_COMMON_1.BELONG=D_BELONG.CODE ");
            sql.Append("LEFT JOIN M_DEPARTMENT AS M_DEPARTMENT_1 ON M_PSNCHGRECORD.NEWDEPTID = M_DEPARTMENT_1.ID ");
            sql.Append("WHERE M_PSNCHGRECORD.CHGTYPE='C' AND M_PSNCHGRECORD.DEPTID <> M_PSNCHGRECORD.NEWDEPTID ");
            if (!string.IsNullOrEmpty(corpsn))
            {
                // The company filter matches the old company of the header, while the department
                // filter matches the person's current DEPT_ID.
                sql.AppendFormat(" AND M_CORPORATION_COMMON.CORPSN = {0} ", SqlNumber(corpsn)).AppendLine();
            }
            if (!string.IsNullOrEmpty(deptid))
            {
                sql.AppendFormat(" AND M_PERSON_COMMON.DEPT_ID = {0} ", SqlNumber(deptid)).AppendLine();
            }
            if (!string.IsNullOrEmpty(psnname))
            {
                sql.AppendFormat(" AND M_PERSON_COMMON.NAME = '{0}' ", psnname.Replace("'", "''")).AppendLine();
            }
            if (!string.IsNullOrEmpty(idcard))
            {
                sql.AppendFormat(" AND M_PERSON_COMMON.IDCARD = '{0}' ", idcard.Replace("'", "''")).AppendLine();
            }

            if (!string.IsNullOrEmpty(startMoveDate))
            {
                // A day value D becomes the range D000000 to D235959 inclusive, which covers the
                // whole day when OPDATE holds the day digits followed by six time digits.
                sql.Append(" AND M_PSNCHGRECORD.OPDATE >=").Append(SqlNumber(startMoveDate)).Append("000000");
            }

            if (!string.IsNullOrEmpty(endMoveDate))
            {
                sql.Append(" AND M_PSNCHGRECORD.OPDATE <=").Append(SqlNumber(endMoveDate)).Append("235959");
            }
            return db.GetDataSet(sql.ToString());
        }
        #endregion

        /// <summary>
        /// Returns true when no M_PSNSSINFO row of the person is in state "1", and also when the
        /// person has no rows at all; the first "1" found returns false.
        /// </summary>
        public bool GetPsnDecreaseSSInfo(string psnSN)
        {
            StringBuilder strSql = new StringBuilder();

            // psnSN is spliced unquoted, so it must be numeric.
            strSql.Append("SELECT PSNSSSTATE FROM M_PSNSSINFO WHERE PSNSN = ").Append(psnSN);
            DataSet ds = db.GetDataSet(strSql.ToString());

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (ds.Tables[0].Rows[i]["PSNSSSTATE"].ToString().Equals("1"))
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 保存加/减员原因变化
        /// </summary>
        /// <param name="chgType"></param>
        /// <param name="chgList"></param>
        public void SaveIncOrDecReasonChanged(string chgType, List<Array> chgList)
        {
            // Updates the reasons stored by IncreaseOrDecrease. Each entry must be a string[] with
            // at least five items. Item 0 is a comma list of serials, items 1 and 2 are the
            // CHGREASON value and display text, and items 3 and 4 are the CHGREASON_SIXIAN pair.
            // Only TEMP detail rows of those serials are changed.
            List<string> sqlList = new List<string>();
            StringBuilder sql = new StringBuilder();
            // foreach casts each Array to string[], so an entry of another element type throws
            // InvalidCastException before any update runs.
            foreach (string[] temp in chgList)
            {
                // An empty reason value leaves that field unchanged; the display text is written
                // only together with its value.
                if (!string.IsNullOrEmpty(temp[1]))
                {
                    // SqlNumberList turns "101, 102" into IN(101,102); a non-numeric serial throws
                    // FormatException before anything is run.
                    sql.AppendLine(string.Format(@"UPDATE M_PSNCHGDETAIL set NEWVALUE ='{1}' ,NEWDISPLAYVALUE = '{2}' WHERE PSNCHGSN IN({0}) AND TABLENAME = 'TEMP' AND FIELDNAME = '{3}';", SqlNumberList(temp[0]), SqlText(temp[1]), SqlText(temp[2]), "CHGREASON"));
                    sqlList.Add(sql.ToString());
                    sql.Remove(0, sql.Length - 1);
                }
                if (!string.IsNullOrEmpty(temp[3]))
                {
                    sql.AppendLine(string.Format(@"UPDATE M_PSNCHGDETAIL set NEWVALUE ='{1}' ,NEWDISPLAYVALUE = '{2}' WHERE PSNCHGSN IN({0}) AND TABLENAME = 'TEMP' AND FIELDNAME = '{3}';", SqlNumberList(temp[0]), SqlText(temp[3]), SqlText(temp[4]), "CHGREASON_SIXIAN"));
                    sqlList.Add(sql.ToString());

                    sql.Remove(0, sql.Length - 1);
                }
            }
            // All collected statements are handed to db.ExecuteUpdate in one call, only after the
            // whole list has been built.
            db.ExecuteUpdate(sqlList);
        }

        #endregion
    }
}
