/*
 * Updates a corporation's records from an edited DataSet in one database transaction, reads a
 * corporation back with its sub-units and staff, and builds an export DataSet of a corporation,
 * its people and their increase and decrease changes. UpdateCorp stamps dates and a new change
 * serial number onto the rows and turns them into an ordered list of SQL statements. It runs them
 * in a transaction, then copies bank, fee-area and BELONG values to sub-corporations found by
 * GetSubCorpInfoByCorpSN, inside that same transaction. GetCorpAndChangeInfo returns tables under
 * the same names that UpdateCorp reads. GetExportData builds four queries, merges rows of one
 * change that differ only in insurance type with UnionDataTableExport, then folds each person's
 * rows into one. ToNumericLiteral turns serial numbers into plain integer text before they are
 * joined into SQL.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;
using System.Linq;

using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// CorpService 的摘要说明。
    /// </summary>
	public partial class CorpService : MarshalByRefObject,ICorpService
	{
        /// <summary>
        /// 更新单位信息
        /// </summary>
        /// <param name="dsCorp">更新单位信息</param>
        /// <param name="bSixianInfoInsert">是否需要新插入六险信息</param>
        /// <param name="bMedicalInfoInsert">是否需要新插入医疗信息</param>
        /// <param name="corpChgSn">返回值:单位变更流水号</param>
        /// <param name="errorMessage">返回值:错误信息</param>
        /// <returns>true:处理成功 false:处理失败</returns>
        public bool UpdateCorp(string operatorId, DataSet dsCorp, bool bSixianInfoInsert, bool bMedicalInfoInsert, out string corpChgSn, out string errorMessage)
        {
            // C# requires out parameters to be assigned on every return path; errorMessage stays
            // empty on success and receives the exception message in the catch.
            corpChgSn = "";
            errorMessage = "";   

            // Only the first row of the common table is used, so dsCorp must hold at least that
            // row, or Rows[0] throws before any SQL is built.
            DataRow commonRow = dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0];            //公共表Row
            string sCorpSN = Convert.ToString(commonRow["CORPSN"]);

            // One date string is read once and reused for every OPDATE, INPUT_OPDATE and
            // APPROVEDATE value, so all rows of this change carry the same stamp; it must parse as
            // Int64 for the numeric columns, or Convert throws.
            string dateNow = Util.GetSysDate();
            // The serial is drawn before any statement is built so every change record and detail
            // row can reference it; it stays in the out value even when the method later returns
            // false.
            corpChgSn = Util.GetSerialNo("CORP_CHG_SN");
            commonRow["OPDATE"] = Convert.ToInt64(dateNow);
            commonRow["INPUT_OPDATE"] = Convert.ToInt64(dateNow);

            // The sixian and medical tables may be empty; only their first row is stamped here and
            // written further down.
            if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows.Count > 0)
            {
                dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["OPDATE"] = Convert.ToInt64(dateNow);
                dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["INPUT_OPDATE"] = Convert.ToInt64(dateNow);
            }

            if (dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows.Count > 0)
            {
                dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["OPDATE"] = Convert.ToInt64(dateNow);
                dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["INPUT_OPDATE"] = Convert.ToInt64(dateNow);
            }

            // Every M_CORPSSINFO row is stamped because each one becomes an update statement
            // below.
            for (int i = 0; i < dsCorp.Tables["M_CORPSSINFO"].Rows.Count; i++)
            {
                dsCorp.Tables["M_CORPSSINFO"].Rows[i]["OPDATE"] = Convert.ToInt64(dateNow);
            }

            string CorpName = Convert.ToString(commonRow["NAME"]);  //单位名称

            //是否一级公司
            bool isSuperCorp = true;
            // A corporation counts as top level when SUPERIORCORP_CORPSN is empty; a DBNull value
            // also gives an empty string from ToString, so it keeps isSuperCorp true.
            if (!string.IsNullOrEmpty(commonRow["SUPERIORCORP_CORPSN"].ToString()))
            {
                isSuperCorp = false;
            }

            //更新第四张主表
            //INSERT M_CORPCHGDETAIL
            foreach (DataRow dr in dsCorp.Tables["M_CORPCHGDETAIL"].Rows)
            {
                // Detail rows are tied to the new serial before their insert statements are
                // generated.
                dr["CORPCHGSN"] = corpChgSn;
            }

            foreach (DataRow dr in dsCorp.Tables["M_CORPCHGRECORD"].Rows)
            {
                // Operator and approver are both the caller, and the record and approval dates are
                // the same stamp.
                dr["CORPCHGSN"] = corpChgSn;
                dr["OPDATE"] = dateNow;
                dr["OPERATOR"] = operatorId;
                dr["APPROVEDATE"] = dateNow;
                dr["APPROVER"] = operatorId;
            }


            // The department's NAME always follows the corporation name, while DEPT_BELONG is
            // rewritten only when the superior corporation changed between the original and
            // current row versions.
            if (dsCorp.Tables["M_DEPARTMENT"].Rows.Count > 0)
            {
                dsCorp.Tables["M_DEPARTMENT"].Rows[0]["NAME"] = CorpName;
                // Reading the Original version needs a row that still has one, such as a row that
                // was loaded and then edited without AcceptChanges; a newly added row throws here.
                if (!commonRow["SUPERIORCORP_CORPSN", DataRowVersion.Current].Equals(
                     commonRow["SUPERIORCORP_CORPSN", DataRowVersion.Original]))
                {
                    if (isSuperCorp)
                    {
                        // A top-level corporation's department gets "-1"; a subordinate one gets
                        // the superior corporation's serial number.
                        dsCorp.Tables["M_DEPARTMENT"].Rows[0]["DEPT_BELONG"] = "-1";
                    }
                    else
                    {
                        dsCorp.Tables["M_DEPARTMENT"].Rows[0]["DEPT_BELONG"] =
                            commonRow["SUPERIORCORP_CORPSN"];
                    }
                }
            }
            // 生成更新更新单位sql
            List<string> list = new List<string>();

            //更新单位公共表
            list.Add(makeCommonUpdateSentence(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0], false));

            //插入/更新单位六险表
            if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows.Count > 0)
            {
                // The caller's flag chooses between an INSERT and an UPDATE statement for the same
                // row; the medical row below follows the same pattern.
                if (bSixianInfoInsert)
                {
                    list.Add(makeSixianInsertSentence(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0])); //插入单位六险表

                }
                else
                {
                    list.Add(makeSixianUpdateSentence(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]));//更新单位六险表
                }
            }

            //插入\更新医疗保险信息表
            if (dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows.Count > 0)
            {
                if (bMedicalInfoInsert)
                {
                    //插入单位医疗表
                    list.Add(makeMedicalInsertSentence(dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0])); 
                }
                else
                {
                    list.Add(makeMedicalUpdateSentence(dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0])); 
                }
            }

            //更新部门
            if (dsCorp.Tables["M_DEPARTMENT"].Rows.Count > 0)
            {
                list.Add(makeDepartmentUpdateSentence(dsCorp.Tables["M_DEPARTMENT"].Rows[0]));
            }

            //处理单位变更记录表 sql
            list.Add(makeCorpChgRecordInsertSentence(dsCorp.Tables["M_CORPCHGRECORD"].Rows[0]));

            //处理单位险种借款信息

            for (int i = 0; i < dsCorp.Tables["M_CORPSSINFO"].Rows.Count; i++)
            {
                // Each social-insurance row yields one update statement; a row whose CORPSSSTATE
                // is "0" adds a second statement right after it.
                list.Add(makeCorpSSInfoUpdateSentence(dsCorp.Tables["M_CORPSSINFO"].Rows[i]));


                if (dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSSSTATE"].ToString().Equals("0"))
                {
                    // The extra statement sets INPUTSSSTATE to '0' for this SSTYPE on every person
                    // whose DEPT_ID equals the row's CORPSN. SSTYPE has its single quotes doubled,
                    // so a'b becomes a''b. CORPSN goes through ToNumericLiteral, so only an
                    // integer literal reaches the SQL.
                    string strs = "UPDATE M_PSNSSINFO SET INPUTSSSTATE = '0' WHERE SSTYPE = '" +
                                   dsCorp.Tables["M_CORPSSINFO"].Rows[i]["SSTYPE"].ToString().Replace("'", "''") +
                                   "' AND PSNSN IN (SELECT PSNSN FROM M_PERSON_COMMON WHERE DEPT_ID = " +
                                   ToNumericLiteral(dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSN"]) + ")";
                    list.Add(strs);
                }


            }

           
            //处理单位变更明细表
            for (int i = 0; i < dsCorp.Tables["M_CORPCHGDETAIL"].Rows.Count; i++)
            {
                list.Add(makeCorpChgDetailInsertSentence(dsCorp.Tables["M_CORPCHGDETAIL"].Rows[i]));
            }

            // 更新单位表
            string[] work = list.ToArray();
            // tran starts null so the catch rolls back only when a transaction was actually begun.
            DbTransaction tran = null;
            try
            {

                DbConnection conn =  db.CreateConnection();               
                tran = db.BeginTransaction(conn);
                // The generated statements run first. The follow-up updates below use the same
                // tran, so an exception in any of them skips the commit and reaches the rollback.
                db.ExecuteUpdate(work, tran);
                
                // When medical info is present, the bank fields from the common row and
                // FEEAREACODE from the medical row are copied to direct child corporations whose
                // medical FEETYPE is '1' (bFeetype true). The corporation itself is not in dtCorp,
                // so it is updated only by the statements above.
                if(dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows.Count>0)
                {
                    DataSet ds = GetSubCorpInfoByCorpSN(sCorpSN, false, true, true);
                    if(ds!=null && ds.Tables.Count > 0)
                    {
                        StringBuilder strSql = new StringBuilder();
                        // Single quotes are doubled because these values are embedded as quoted
                        // string literals.
                        string FEEBANK = dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["FEEBANK"].ToString().Replace("'", "''");
                        string FEEBANKACCOUNT = dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["FEEBANKACCOUNT"].ToString().Replace("'", "''");
                        string FEEBANKACCNAME = dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["FEEBANKACCNAME"].ToString().Replace("'", "''");
                        string FEEAREACODE = dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["FEEAREACODE"].ToString().Replace("'", "''");
                        if (ds.Tables["dtCorp"].Rows.Count > 0)
                        {
                            List<string> corpSN = new List<string>();
                            for(int i=0;i<ds.Tables["dtCorp"].Rows.Count;i++)
                            {
                                // CorpSN values are taken from the query result and joined into a
                                // comma-separated IN list, for example 101,102.
                                corpSN.Add(ds.Tables["dtCorp"].Rows[i]["CorpSN"].ToString());
                            }
                            strSql.Append(string.Format("UPDATE M_CORPORATION_COMMON SET FEEBANK ='{0}',FEEBANKACCOUNT ='{1}',FEEBANKACCNAME='{2}' WHERE CORPSN IN ({3})",
                                FEEBANK, FEEBANKACCOUNT, FEEBANKACCNAME, string.Join(",", corpSN.ToArray())));
                            db.ExecuteNonQuery(tran, CommandType.Text, strSql.ToString());
                            // Clearing the builder lets it be reused for the next statement.
                            strSql.Remove(0, strSql.Length);

                            strSql.Append(string.Format("UPDATE M_CORPORATION_MEDICAL SET FEEAREACODE='{0}' WHERE CORPSN IN ({1})",
                                FEEAREACODE,string.Join(",", corpSN.ToArray())));
                            db.ExecuteNonQuery(tran, CommandType.Text, strSql.ToString());
                            strSql.Remove(0, strSql.Length);
                        }
                    }
                }

                // BELONG is copied onward only when its current value differs from the original.
                // The comparison is on strings, so DBNull and an empty string count as equal.
                if(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["BELONG", DataRowVersion.Current].ToString() !=
                    dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["BELONG", DataRowVersion.Original].ToString())
                {
                    string BELONG_CURRENT = dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]["BELONG", DataRowVersion.Current].ToString();
                    string BELONG_NEW = "0";

                    // The corporation's BELONG is mapped to a person flag: "1" stays "1"; "2", "3"
                    // and "4" become "2"; "9" stays "9"; anything else, including empty, becomes
                    // "3".
                    switch (BELONG_CURRENT)
                    {
                        case "1":
                            BELONG_NEW = "1";
                            break;

                        case "2":
                        case "3":
                        case "4":
                            BELONG_NEW = "2";
                            break;

                        case "9":
                            BELONG_NEW = "9";
                            break;

                        default:
                            BELONG_NEW = "3";
                            break;
                    }

                    //获取所有子单位
                    DataSet ds = GetSubCorpInfoByCorpSN(sCorpSN, true, true, false);

                    // The lookup used bOffi true, so dtCorp holds only direct children with
                    // CORPOFFIFLAG '1'. Because bIncludeSelf is true, dtPerson also covers this
                    // corporation's own staff, limited to people whose PSNOFFIFLAG is not '0'.
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        StringBuilder strSql = new StringBuilder();
                        if (ds.Tables["dtCorp"].Rows.Count > 0)
                        {
                            List<string> corpSN = new List<string>();
                            for (int i = 0; i < ds.Tables["dtCorp"].Rows.Count; i++)
                            {
                                corpSN.Add(ds.Tables["dtCorp"].Rows[i]["CorpSN"].ToString());
                            }
                            // Sub-corporations receive the current BELONG value itself as a number
                            // literal, while their people receive the mapped BELONG_NEW below.
                            strSql.Append(string.Format("UPDATE M_CORPORATION_COMMON SET BELONG ={0} WHERE CORPSN IN ({1})",
                                         ToNumericLiteral(BELONG_CURRENT),string.Join(",", corpSN.ToArray())));

                            db.ExecuteNonQuery(tran, CommandType.Text, strSql.ToString());
                            strSql.Remove(0, strSql.Length);
                        }
                        // Contains guards against the case where GetSubCorpInfoByCorpSN adds no
                        // dtPerson table; with bIncludeSelf true, as here, that table is always
                        // added.
                        if(ds.Tables.Contains("dtPerson") && ds.Tables["dtPerson"].Rows.Count>0)
                        {
                            List<string> psnSN = new List<string>();
                            for(int i=0;i<ds.Tables["dtPerson"].Rows.Count ; i++)
                            {
                                psnSN.Add(ds.Tables["dtPerson"].Rows[i]["PSNSN"].ToString());
                            }
                            // BELONG_NEW is always one of the digit strings set by the switch, so
                            // it is written unquoted.
                            strSql.Append(string.Format("UPDATE M_PERSON_OFFI SET PSNOFFIFLAG ={0} WHERE PSNSN IN ({1})",
                                 BELONG_NEW,string.Join(",",psnSN.ToArray())));
                            db.ExecuteNonQuery(tran, CommandType.Text, strSql.ToString());
                            strSql.Remove(0, strSql.Length);
                        }
                    }
                }

                // The commit is reached only after every statement and follow-up update succeeded.
                db.CommitTransaction(tran);
                return true;
            }
            catch (Exception oe)
            {
                if (tran != null)
                {
                    // The exception is swallowed. The caller gets false and the message, while
                    // corpChgSn still holds the serial that was drawn.
                    db.RollbackTransaction(tran);
                }
                errorMessage = oe.Message;
                return false;
            }
        }

        /// <summary>
        /// 通过父级单位编号获取属于该单位的单位信息，查询过程中存在3中情况，
        /// 1、查询该单位信息下的所有单位信息
        /// 2、查询该单位信息下的所有行政事业单位
        /// 3、查询该单位信息下所有不属于该企业的人员信息
        /// </summary>
        /// <param name="sSuperCorpSN">父级单位编号</param>
        /// <param name="bOffi">是否只查询下属单位信息中的行政事业单位</param>
        /// <param name="bIncludeSelf">是否包含单位本身</param>
        /// <returns></returns>
         public DataSet GetSubCorpInfoByCorpSN(string sSuperCorpSN,
            bool bOffi, bool bIncludeSelf,bool bFeetype)
        {
            // The parent serial is normalised first, so a non-numeric value throws before any
            // query runs. The normalised text is used both in the WHERE clause and as the first IN
            // entry when bIncludeSelf is set.
            sSuperCorpSN = ToNumericLiteral(sSuperCorpSN);
            DataSet ds = new DataSet();
            // Only direct children match SUPERIORCORP_CORPSN. M_CORPORATION_MEDICAL is joined only
            // so the FEETYPE filter can apply; its columns are not selected. Both filters test
            // columns from the right side of LEFT JOINs, so when bOffi or bFeetype is set, a child
            // with no matching row in that table drops out.
            StringBuilder sql = new StringBuilder(string.Format(@"SELECT M_CORPORATION_COMMON.*,M_CORP_OFFI.* 
                FROM M_CORPORATION_COMMON LEFT JOIN M_CORP_OFFI ON M_CORPORATION_COMMON.CORPSN=M_CORP_OFFI.CORPSN
                LEFT JOIN M_CORPORATION_MEDICAL ON M_CORPORATION_COMMON.CORPSN=M_CORPORATION_MEDICAL.CORPSN
                WHERE M_CORPORATION_COMMON.SUPERIORCORP_CORPSN={0} ",sSuperCorpSN));
            DataTable dtCorp;
            if (bOffi)
            {
                sql.Append(" AND  M_CORP_OFFI.CORPOFFIFLAG='1' ");
            }

            if(bFeetype)
            {
                sql.Append(" AND  M_CORPORATION_MEDICAL.FEETYPE = '1' ");
            }
            dtCorp = db.ExecuteDataTable(sql.ToString());
            // UpdateCorp looks these tables up by the names dtCorp and dtPerson.
            dtCorp.TableName = "dtCorp";
            ds.Tables.Add(dtCorp);

            // The builder is cleared and reused for the person query.
            sql.Remove(0, sql.Length);
            //追加人员信息
            //如果是下属行政单位
            List<string> selectValues = new List<string>();
            // The IN list holds the parent when bIncludeSelf is set, then each child's CorpSN. For
            // example, parent 100 with children 101 and 102 gives IN (100,101,102).
            if (bIncludeSelf)
            {
                selectValues.Add(sSuperCorpSN);
            }
            if (dtCorp.Rows.Count > 0)
            {
                for (int i = 0; i < dtCorp.Rows.Count; i++)
                {
                    selectValues.Add(dtCorp.Rows[i]["CorpSN"].ToString());
                }
            }

            // When the list is empty (no children and self excluded), no dtPerson table is added,
            // so callers must check that it exists.
            if (selectValues.Count > 0)
            {
                // People are reached through their department: DEPT_ID joins to M_DEPARTMENT.ID,
                // then CORP_BELONG joins to the corporation. Because the last join is INNER, a
                // person whose department row is missing is not returned.
                sql.Append(string.Format(@"SELECT M_PERSON_COMMON.*,M_PERSON_OFFI.* 
                    FROM M_PERSON_COMMON LEFT JOIN M_PERSON_OFFI ON M_PERSON_COMMON.PSNSN=M_PERSON_OFFI.PSNSN
                    LEFT JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID=M_DEPARTMENT.ID 
                    INNER JOIN M_CORPORATION_COMMON ON M_CORPORATION_COMMON.CORPSN=M_DEPARTMENT.CORP_BELONG 
                    WHERE M_CORPORATION_COMMON.CORPSN IN ({0})", string.Join(",",selectValues.ToArray())));
                if (bOffi)
                {
                    // With bOffi, people with PSNOFFIFLAG '0' are excluded. Because this tests a
                    // LEFT JOIN column, people with no M_PERSON_OFFI row are excluded too.
                    sql.Append(" AND  M_PERSON_OFFI.PSNOFFIFLAG<>'0' ");
                }
                DataTable dtPerson = db.ExecuteDataTable(sql.ToString());
                dtPerson.TableName = "dtPerson";
                ds.Tables.Add(dtPerson);
            }

            return ds;
        }

        /// <summary>
        /// Loads one corporation into eight named tables, one query each, in the shape UpdateCorp
        /// edits and takes back. The two arrays below are written in matching order, with query i
        /// paired to name i. M_CORPCHGDETAIL and M_CORPCHGRECORD use WHERE 1=0, so they come back
        /// empty but with their columns, ready for new change rows. M_DEPARTMENT is limited to the
        /// row whose ID equals CORP_BELONG and the corporation serial.
        /// </summary>
        public DataSet GetCorpAndChangeInfo(string corpSN)
        {
            corpSN = ToNumericLiteral(corpSN);
            string[] selectList ={
                                 "SELECT * FROM M_CORPORATION_COMMON WHERE CORPSN = " + corpSN,
                                 "SELECT * FROM M_CORPORATION_SIXIAN WHERE CORPSN = " + corpSN,
                                 "SELECT * FROM M_CORPORATION_MEDICAL WHERE CORPSN = " + corpSN,
                                 "SELECT * FROM M_CORPSSINFO WHERE CORPSN = " + corpSN,
                                 "SELECT * FROM M_CORPCHGDETAIL WHERE 1=0",
                                 "SELECT * FROM M_CORPCHGRECORD WHERE 1=0",                    
                                 "SELECT * FROM M_DEPARTMENT WHERE ID = CORP_BELONG AND CORP_BELONG = " + corpSN,
                                  "SELECT * FROM M_CORP_OFFI WHERE CORPSN = " + corpSN
            };

            string[] resultList ={
                                 "M_CORPORATION_COMMON",
                                 "M_CORPORATION_SIXIAN",
                                 "M_CORPORATION_MEDICAL",
                                 "M_CORPSSINFO",
                                 "M_CORPCHGDETAIL",
                                 "M_CORPCHGRECORD",                    
                                 "M_DEPARTMENT",
                                 "M_CORP_OFFI"
            };

            return db.GetDataSetFromTables(selectList, resultList);

        }

        /// <summary>
        /// The first query returns the corporation only if its STATUS is '1' and adds a constant
        /// SELECTED column of 1. Each of the next three joins CreateSQLExportData for kinds 0, 1
        /// and 2 over the type codes "10", "21", "30" and "40" with UNION, which drops duplicate
        /// rows across the parts. The closing ORDER BY sorts the combined result by change serial
        /// and then by ID card.
        /// </summary>
        public DataSet GetExportData(string corpSN, bool isFirstExport, string beginTime, string endTime, string appInfo)
        {
            corpSN = ToNumericLiteral(corpSN);
            List<string> selectArray = new List<string>();
            StringBuilder sbSelectSQL = new StringBuilder();

            //所有单位信息
            sbSelectSQL.Append("SELECT 1 AS SELECTED, CORPSN, SSN, NAME FROM M_CORPORATION_COMMON WHERE STATUS = '1' AND CORPSN = ").Append(corpSN);
            selectArray.Add(sbSelectSQL.ToString());

            #region 缴费
            //缴费
            sbSelectSQL.Remove(0, sbSelectSQL.Length);
            sbSelectSQL.Append(this.CreateSQLExportData(0, "10", corpSN, isFirstExport, beginTime, endTime, appInfo));
            sbSelectSQL.Append(" UNION ");
            sbSelectSQL.Append(this.CreateSQLExportData(0, "21", corpSN, isFirstExport, beginTime, endTime, appInfo));
            sbSelectSQL.Append(" UNION ");
            sbSelectSQL.Append(this.CreateSQLExportData(0, "30", corpSN, isFirstExport, beginTime, endTime, appInfo));
            sbSelectSQL.Append(" UNION ");
            sbSelectSQL.Append(this.CreateSQLExportData(0, "40", corpSN, isFirstExport, beginTime, endTime, appInfo));
            //order by 单位编号，身份证排序
            sbSelectSQL.Append(" ORDER BY M_PSNCHGRECORD.PSNCHGSN, M_PERSON_COMMON.IDCARD");
            selectArray.Add(sbSelectSQL.ToString());

            #endregion

            #region 增员信息
            //参保人员缴费信息
            sbSelectSQL.Remove(0, sbSelectSQL.Length);
            sbSelectSQL.Append(this.CreateSQLExportData(1, "10", corpSN, isFirstExport, beginTime, endTime, appInfo));
            sbSelectSQL.Append(" UNION ");
            sbSelectSQL.Append(this.CreateSQLExportData(1, "21", corpSN, isFirstExport, beginTime, endTime, appInfo));
            sbSelectSQL.Append(" UNION ");
            sbSelectSQL.Append(this.CreateSQLExportData(1, "30", corpSN, isFirstExport, beginTime, endTime, appInfo));
            sbSelectSQL.Append(" UNION ");
            sbSelectSQL.Append(this.CreateSQLExportData(1, "40", corpSN, isFirstExport, beginTime, endTime, appInfo));
            //order by 单位编号，身份证排序
            sbSelectSQL.Append(" ORDER BY M_PSNCHGRECORD.PSNCHGSN, M_PERSON_COMMON.IDCARD");
            selectArray.Add(sbSelectSQL.ToString());

            #endregion

            #region 减员信息
            //参保人员缴费信息
            sbSelectSQL.Remove(0, sbSelectSQL.Length);
            sbSelectSQL.Append(this.CreateSQLExportData(2, "10", corpSN, isFirstExport, beginTime, endTime, appInfo));
            sbSelectSQL.Append(" UNION ");
            sbSelectSQL.Append(this.CreateSQLExportData(2, "21", corpSN, isFirstExport, beginTime, endTime, appInfo));
            sbSelectSQL.Append(" UNION ");
            sbSelectSQL.Append(this.CreateSQLExportData(2, "30", corpSN, isFirstExport, beginTime, endTime, appInfo));
            sbSelectSQL.Append(" UNION ");
            sbSelectSQL.Append(this.CreateSQLExportData(2, "40", corpSN, isFirstExport, beginTime, endTime, appInfo));
            //order by 单位编号，身份证排序
            sbSelectSQL.Append(" ORDER BY M_PSNCHGRECORD.PSNCHGSN, M_PERSON_COMMON.IDCARD");
            selectArray.Add(sbSelectSQL.ToString());
            #endregion


            string[] selectList = selectArray.ToArray();
            // The names pair with the four queries in the order they were added: the corporation,
            // then kind 0 as M_PERSON, kind 1 as M_INCREASE and kind 2 as M_DECREASE.
            string[] resultList ={
                                 "M_CORPORATION",
                                 "M_PERSON",
                                 "M_INCREASE",
                                 "M_DECREASE"
            };

            //1.做数据库Card
            DataSet dsSource = this.db.GetDataSetFromTables(selectList, resultList);

            //2.合并身份信息
            UnionDataTableExport(dsSource.Tables["M_PERSON"]);
            //3.合并增员信息
            UnionDataTableExport(dsSource.Tables["M_INCREASE"]);
            //4.合并减员信息
            UnionDataTableExport(dsSource.Tables["M_DECREASE"]);


            #region 增员和减员按照变更申请合并险种
            //增员
            DataTable dtIncrease = dsSource.Tables["M_INCREASE"];

            // UnionDataTableExport has already merged rows that share one PSNCHGSN; this step
            // merges all of a person's remaining rows into one row across different changes. Clone
            // copies only the schema, and PSNCHGSN is switched to String so it can hold a
            // comma-joined list. Changing DataType is allowed only because the cloned table is
            // still empty.
            DataSet dsIncrease = new DataSet();
            dsIncrease.Tables.Add(dtIncrease.Clone());
            dsIncrease.Tables[0].TableName = "M_INCREASE";
            dsIncrease.Tables["M_INCREASE"].Columns["PSNCHGSN"].DataType = typeof(System.String);

            DataView dvIncrease = new DataView(dtIncrease);
            // ToTable with distinct true yields each PSNSN once, so one merged row is built per
            // person.
            DataTable dt = dvIncrease.ToTable(true, new string[] { "PSNSN" });
            foreach (DataRow drIncrease in dt.Rows)
            {
                DataRow drPsn = dsIncrease.Tables["M_INCREASE"].NewRow();
                //找对应记录
                DataRow[] drChgInfos = dtIncrease.Select(String.Format("PSNSN = '{0}'", drIncrease["PSNSN"]));
                foreach (DataRow drPsnChg in drChgInfos)
                {
                    //遍历该人员所有列
                    foreach (DataColumn dc in dtIncrease.Columns)
                    {
                        switch (dc.ColumnName)
                        {
                            // For example, rows with serials 5 and 7 and types A and B give
                            // PSNCHGSN "5,7" and PSNSSTYPES "A,B". The comma is skipped while the
                            // field is still empty, as on the first row: NewRow starts with
                            // DBNull, whose ToString is empty.
                            case "PSNCHGSN":
                            case "PSNSSTYPES":
                            case "PSNSSTYPESCODE":
                                //变更申请单据号，险种，险种代码需要叠加
                                //如果当前为空值，也不逗号
                                drPsn[dc.ColumnName] = drPsn[dc.ColumnName] +
                                   (!string.IsNullOrEmpty(drPsn[dc.ColumnName].ToString()) ? "," : "") + drPsnChg[dc.ColumnName];
                                break;
                            // CHGMONTH is overwritten for each matching row, so the last row's
                            // month is kept.
                            case "CHGMONTH":
                                drPsn[dc.ColumnName] = drPsnChg[dc.ColumnName];
                                break;
                            default:
                                // Other columns take the first non-empty value seen, so earlier
                                // rows take precedence.
                                if (drPsn[dc.ColumnName] == DBNull.Value || string.IsNullOrEmpty(drPsn[dc.ColumnName].ToString()))
                                {
                                    //只有在空值时才给值
                                    drPsn[dc.ColumnName] = drPsnChg[dc.ColumnName];
                                }
                                break;
                        }
                    }
                }

                dsIncrease.Tables["M_INCREASE"].Rows.Add(drPsn);
            }
            #endregion

            #region 减员和减员按照变更申请合并险种

            DataTable dtDecrease = dsSource.Tables["M_DECREASE"];

            // The decrease clone goes into the same helper DataSet as its second table and is
            // filled the same way as the increase table.
            dsIncrease.Tables.Add(dtDecrease.Clone());
            dsIncrease.Tables[1].TableName = "M_DECREASE";
            dsIncrease.Tables["M_DECREASE"].Columns["PSNCHGSN"].DataType = typeof(System.String);

            DataView dvDecrease = new DataView(dtDecrease);
            dt = dvDecrease.ToTable(true, new string[] { "PSNSN" });
            foreach (DataRow drDecrease in dt.Rows)
            {
                DataRow drPsn = dsIncrease.Tables["M_DECREASE"].NewRow();
                //找对应记录
                DataRow[] drChgInfos = dtDecrease.Select(String.Format("PSNSN = '{0}'", drDecrease["PSNSN"]));
                foreach (DataRow drPsnChg in drChgInfos)
                {
                    //遍历该人员所有列
                    foreach (DataColumn dc in dtDecrease.Columns)
                    {
                        switch (dc.ColumnName)
                        {
                            case "PSNCHGSN":
                            case "PSNSSTYPES":
                            case "PSNSSTYPESCODE":
                                //变更申请单据号，险种，险种代码需要叠加
                                //如果当前为空值，也不加逗号
                                drPsn[dc.ColumnName] = drPsn[dc.ColumnName] +
                               (!string.IsNullOrEmpty(drPsn[dc.ColumnName].ToString()) ? "," : "") + drPsnChg[dc.ColumnName].ToString();
                                break;
                            case "CHGMONTH":
                                drPsn[dc.ColumnName] = drPsnChg[dc.ColumnName];
                                break;
                            default:
                                if (drPsn[dc.ColumnName] == DBNull.Value || string.IsNullOrEmpty(drPsn[dc.ColumnName].ToString()))
                                {
                                    //只有在空值时才给值
                                    drPsn[dc.ColumnName] = drPsnChg[dc.ColumnName];
                                }
                                break;
                        }
                    }
                }

                dsIncrease.Tables["M_DECREASE"].Rows.Add(drPsn);
            }

            #endregion

            // The raw tables are removed before the merged ones are added, since a DataSet cannot
            // hold two tables with the same name. Copy is needed because a DataTable can belong to
            // only one DataSet at a time.
            dsSource.Tables.Remove(dsSource.Tables["M_INCREASE"]);
            dsSource.Tables.Remove(dsSource.Tables["M_DECREASE"]);

            dsSource.Tables.Add(dsIncrease.Tables["M_INCREASE"].Copy());
            dsSource.Tables.Add(dsIncrease.Tables["M_DECREASE"].Copy());

            return dsSource;
        }

        /// <summary>
        /// Parses the value as a 64-bit integer in invariant culture and prints it back, so " 42 "
        /// becomes "42". Non-numeric or out-of-range text throws, and a null reference yields "0".
        /// </summary>
        private static string ToNumericLiteral(object value)
        {
            return Convert.ToInt64(value, System.Globalization.CultureInfo.InvariantCulture)
                .ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// For each row, finds other rows of the same PSNCHGSN with a different PSNSSTYPESCODE,
        /// appends their types and codes to the current row, takes over their non-empty fee
        /// reasons, and deletes them. AcceptChanges then removes the deleted rows, so Rows.Count
        /// shrinks before the loop condition is checked again.
        /// </summary>
        private void UnionDataTableExport(DataTable dtExport)
        {
            for (int i = 0; i < dtExport.Rows.Count; i++)
            {
                //1 查找所有与当前记录险种代码不一致的数据


                dtExport.DefaultView.AllowDelete = true;
                // For example, a row with PSNCHGSN 7 and code A shows every row of change 7 whose
                // code is not A; the current row is excluded by its own code.
                dtExport.DefaultView.RowFilter = "PSNCHGSN = '" + dtExport.Rows[i]["PSNCHGSN"].ToString() +
                                                 "' AND PSNSSTYPESCODE <> '" + dtExport.Rows[i]["PSNSSTYPESCODE"].ToString() + "'";


                //2 将不一致的险种代码加到当前记录，并删除
                string sCodes = dtExport.Rows[i]["PSNSSTYPESCODE"].ToString();
                for (int j = 0; j < dtExport.DefaultView.Count; j++)
                {
                    dtExport.Rows[i]["PSNSSTYPES"] = dtExport.Rows[i]["PSNSSTYPES"].ToString() + "," +
                                                     dtExport.DefaultView[j]["PSNSSTYPES"].ToString();

                    // Codes are collected in sCodes rather than in the row, so the filter keeps
                    // comparing against the row's original code. The joined list is written back
                    // only after the deletes; A followed by B and C gives "A,B,C".
                    sCodes = sCodes + "," + dtExport.DefaultView[j]["PSNSSTYPESCODE"].ToString();
                    dtExport.DefaultView.RowFilter = "PSNCHGSN = '" + dtExport.Rows[i]["PSNCHGSN"].ToString() +
                                                     "' AND PSNSSTYPESCODE <> '" + dtExport.Rows[i]["PSNSSTYPESCODE"].ToString() + "'";

                    // A merged row's non-empty medical or sixian fee reason replaces the current
                    // one, code and text together, so the last non-empty one in view order wins.
                    if (!string.IsNullOrEmpty(dtExport.DefaultView[j]["PSNFEEREASONMEDICALCODE"].ToString()))
                    {
                        dtExport.Rows[i]["PSNFEEREASONMEDICALCODE"] = dtExport.DefaultView[j]["PSNFEEREASONMEDICALCODE"].ToString();
                        dtExport.Rows[i]["PSNFEEREASONMEDICAL"] = dtExport.DefaultView[j]["PSNFEEREASONMEDICAL"].ToString();
                    }

                    if (!string.IsNullOrEmpty(dtExport.DefaultView[j]["PSNFEEREASONSIXIANCODE"].ToString()))
                    {
                        dtExport.Rows[i]["PSNFEEREASONSIXIANCODE"] = dtExport.DefaultView[j]["PSNFEEREASONSIXIANCODE"].ToString();
                        dtExport.Rows[i]["PSNFEEREASONSIXIAN"] = dtExport.DefaultView[j]["PSNFEEREASONSIXIAN"].ToString();
                    }
                }

                // When a sixian fee reason is present, PSNFEEDATE is replaced by the NEWVALUE of
                // the change detail with TABLENAME 'TEMP' and FIELDNAME 'CHGDATE_SIXIAN', if such
                // a row exists; otherwise the queried value stays.
                if (!String.IsNullOrEmpty(dtExport.Rows[i]["PSNFEEREASONSIXIANCODE"].ToString()))
                {
                    /*
                      * 校验有效期：
                      * 1.1 险种有效期+1个月；
                      * 1.2 个人转移后单位自动停缴；（20130528改为变更后缴费起始年月）
                      * 新人调入从WA表取
                      */
                    StringBuilder sbSelectSQL = new StringBuilder();
                    sbSelectSQL.Append("SELECT NEWVALUE FROM M_PSNCHGDETAIL WHERE PSNCHGSN = ").Append(dtExport.Rows[i]["PSNCHGSN"].ToString());
                    sbSelectSQL.Append(" AND TABLENAME = 'TEMP'");
                    sbSelectSQL.Append(" AND FIELDNAME='CHGDATE_SIXIAN'");

                    DataSet dsT = this.db.GetDataSet(sbSelectSQL.ToString());
                    if (dsT.Tables[0].Rows.Count > 0)
                    {
                        dtExport.Rows[i]["PSNFEEDATE"] = dsT.Tables[0].Rows[0]["NEWVALUE"].ToString();
                    }
                }

                // Deleting index 0 repeatedly empties the view, since each deleted row leaves the
                // current-rows view; the rows stay in Rows until AcceptChanges.
                while (dtExport.DefaultView.Count > 0)
                {
                    dtExport.DefaultView.Delete(0);
                }
                // The merged code list is stored only now, after the filter that compares against
                // the original code is no longer needed.
                dtExport.Rows[i]["PSNSSTYPESCODE"] = sCodes;
                dtExport.AcceptChanges();
            }


            }
    }
}
