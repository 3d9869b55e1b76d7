/*
 * Builds and runs SQL against the department and corporation tables through the shared db helper.
 * It covers department insert, update and delete, parent and child lookups, duplicate-name checks,
 * and corporation deletion, empty-schema retrieval, creation and change-candidate search. Most
 * statements are assembled as text: string values pass through EscapeSqlText and numeric ones
 * through ToSqlNumber, so a non-integer id becomes the literal NULL instead of breaking the
 * statement. AddCorporation stamps keys and dates into the caller's DataSet, adds a department row
 * for the corporation itself and turns the rows into INSERT text. It then runs those statements
 * and a parameterised M_CORP_OFFI insert in one transaction. DeleteCorp refuses the whole request
 * when any listed corporation's STATUS is not '3', and otherwise removes dependent rows across
 * many tables in one ExecuteUpdate call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 单位管理服务
    /// </summary>
    public partial class CorpService : MarshalByRefObject, Zalvovik.PelmeRia.DataCollection.IService.ICorpService
    {
        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            // Doubling each single quote keeps the value inside one SQL string literal, so ab'c
            // becomes ab''c. Callers add the surrounding quotes themselves.
            string text = Convert.ToString(value);
            return text == null ? "" : text.Replace("'", "''");
        }

        /// <summary>
        /// 将数值转换为SQL数值常量，非数值时返回NULL
        /// </summary>
        private static string ToSqlNumber(object value)
        {
            string text = Convert.ToString(value);
            long number;
            // Only plain integers in the long range pass. NumberStyles.Integer allows a leading
            // sign and surrounding whitespace, so " 12 " gives 12, while "12.5", "abc", an empty
            // string or an overflowing value fall through to NULL.
            if (text != null && long.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                // Re-formatting the parsed number instead of echoing the input drops a '+' sign
                // and leading zeros, so "+007" is emitted as 7.
                return number.ToString(CultureInfo.InvariantCulture);
            }
            // In an INSERT this stores NULL. In a WHERE comparison such as "id = NULL" no row
            // matches, so updates, deletes and counts keyed by a bad id touch nothing.
            return "NULL";
        }

        #region 部门管理

        /// <summary>
        /// 新增或修改部门
        /// </summary>
        /// <param name="dsPara">包含操作数据的dataset</param>
        /// <returns>true:成功；false:失败</returns>
        public Boolean AddOrUpdateDept(DataSet dsPara)
        {
            // A null DataSet or one with no tables returns false before any SQL runs. Everything
            // below reads only Rows[0] of Tables[0].
            if (dsPara == null || dsPara.Tables.Count == 0)
            {
                return false;
            }
                       
            StringBuilder sb = new StringBuilder();
            String sn = Convert.ToString(dsPara.Tables[0].Rows[0]["ID"]);
            // An ID of "-1" (after trimming) marks a new department, which gets a fresh number
            // from the CORPSN serial and an INSERT. Any other ID updates the existing row with
            // that ID.
            if (sn.Trim().Equals("-1"))
            {
                // The serial goes into the VALUES list as-is, without passing through ToSqlNumber.
                sn = Util.GetSerialNo("CORPSN");
                sb.Append("INSERT INTO M_DEPARTMENT (");
                sb.Append("ID,");
                sb.Append("CORP_BELONG,");  
                sb.Append("DEPT_BELONG,");               sb.Append("CUSTOM_ID,");               sb.Append("NAME,");
                sb.Append("DEPT_TYPE,");
                sb.Append("STATUS");
                sb.Append(") VALUES (");
                sb.Append(sn).Append( ",");
                sb.Append(ToSqlNumber(dsPara.Tables[0].Rows[0]["CORP_BELONG"].ToString())).Append( ",");
                sb.Append(ToSqlNumber(dsPara.Tables[0].Rows[0]["DEPT_BELONG"].ToString())).Append(",");
                // A blank or whitespace-only CUSTOM_ID or DEPT_TYPE is stored as SQL Null instead
                // of an empty string. Other text is escaped and quoted.
                if (string.IsNullOrEmpty(dsPara.Tables[0].Rows[0]["CUSTOM_ID"].ToString().Trim()))
                {
                    sb.Append("Null, ");
                }
                else
                {
                    sb.Append("'").Append(EscapeSqlText(dsPara.Tables[0].Rows[0]["CUSTOM_ID"].ToString())).Append("'").Append(",");
                }
                sb.Append("'").Append(EscapeSqlText(dsPara.Tables[0].Rows[0]["NAME"].ToString())).Append("'").Append( ",");
                if (string.IsNullOrEmpty(dsPara.Tables[0].Rows[0]["DEPT_TYPE"].ToString().Trim()))
                {
                    sb.Append("Null, ");
                }
                else
                {
                    sb.Append("'").Append(EscapeSqlText(dsPara.Tables[0].Rows[0]["DEPT_TYPE"].ToString())).Append("'").Append(",");
                }
                // STATUS is the last column, so no comma follows it. A non-numeric status is
                // inserted as NULL.
                sb.Append(ToSqlNumber(dsPara.Tables[0].Rows[0]["STATUS"].ToString())).Append("");
                sb.Append(")");
            }
            else
            {
                // The update leaves CORP_BELONG unchanged. DEPT_BELONG is written below as a
                // quoted, escaped string literal.
                sb.Append("UPDATE M_DEPARTMENT SET ");
                if (string.IsNullOrEmpty(dsPara.Tables[0].Rows[0]["CUSTOM_ID"].ToString().Trim()))
                {
                    sb.Append("CUSTOM_ID = Null, ");
                }
                else
                {
                    sb.Append("CUSTOM_ID = '").Append(EscapeSqlText(dsPara.Tables[0].Rows[0]["CUSTOM_ID"].ToString())).Append("'").Append(",");
                }
                sb.Append("NAME = '").Append(EscapeSqlText(dsPara.Tables[0].Rows[0]["NAME"].ToString())).Append("'").Append( ",");

                sb.Append("DEPT_BELONG = '").Append(EscapeSqlText(dsPara.Tables[0].Rows[0]["DEPT_BELONG"].ToString())).Append("'").Append(",");
                // This lookup uses the name DEPT_Type. DataTable column lookup falls back to a
                // case-insensitive match, so it reads the same DEPT_TYPE column as the insert
                // branch.
                if (string.IsNullOrEmpty(dsPara.Tables[0].Rows[0]["DEPT_Type"].ToString().Trim()))
                {
                    sb.Append("DEPT_Type = Null, ");
                }
                else
                {
                    sb.Append("DEPT_Type ='").Append(EscapeSqlText(dsPara.Tables[0].Rows[0]["DEPT_Type"])).Append("'").Append(",");
                }
                
                sb.Append("STATUS = ").Append(ToSqlNumber(dsPara.Tables[0].Rows[0]["STATUS"].ToString())).Append("");
                sb.Append(" WHERE ");
                // The WHERE uses the ID from the row. A non-integer ID turns into NULL, and the
                // update then matches nothing.
                sb.Append(" ID  = ").Append(ToSqlNumber(sn));
            }
            // True is returned once the statement has executed. The affected-row count is not
            // inspected.
            db.ExecuteNonQuery(sb.ToString());
            return true;
        }

        /// <summary>
        /// 删除部门
        /// </summary>
        /// <param name="deptId">部门ID</param>
        /// <param name="errorMessage">错误信息</param>
        public void DeleteDept(string deptId, out string errorMessage)
        {
            // An empty errorMessage on return means the delete statement was issued. A non-empty
            // one says why nothing was deleted.
            errorMessage = "";
            // People assigned to the department block deletion first. A null scalar leaves n at 0,
            // so it counts as no people.
            object cnt = db.GetOneValue("select count(*) from m_person_common where dept_id=" + ToSqlNumber(deptId));
            int n = 0;
            if (cnt != null)
            {
                n = Convert.ToInt32(cnt);
                if (n > 0)
                {
                    errorMessage = "此部门下存在人员，不能删除";
                    return;
                }
            }

            // Child departments, meaning rows whose DEPT_BELONG is this id, block deletion next. A
            // department tree can therefore only be removed leaf-first.
            cnt = db.GetOneValue("select count(*) from m_department where dept_belong=" + ToSqlNumber(deptId));
            if (cnt != null)
            {
                n = Convert.ToInt32(cnt);
                if (n > 0)
                {
                    errorMessage = "此部门下存在子部门，不能删除";
                    return;
                }
            }

            db.ExecuteNonQuery("delete from m_department where id=" + ToSqlNumber(deptId));
        }

        #endregion //部门管理结束

        #region IXS_CorpService 成员
        /// <summary>
        /// 获得单位的上级单位
        /// </summary>
        /// <param name="corpSN">单位顺序号</param>
        /// <returns>上级单位信息</returns>
        public DataSet GetParentCorpInfo(string corpSN, out string errMsg)
        {
            // errMsg is always returned empty.
            errMsg = "";
            // The parent is the department row whose Id equals the corporation's FeeCorp. A
            // corporation that is its own fee corporation (CorpSN = FeeCorp, as AddCorporation
            // sets when there is no superior) yields an empty table.
            String sqlString = "Select a.* From M_Department a, M_Corporation_common b "
                               + "Where a.Id = b.FeeCorp And b.CorpSN <> b.FeeCorp "
                               + "And b.CorpSN = " + ToSqlNumber(corpSN);
            DataSet ds = db.GetDataSet(sqlString);
                            return ds;
                       }

        /// <summary>
        /// 检查部门名称在某个单位下是否已经存在
        /// </summary>
        /// <param name="deptName">部门名称</param>
        /// <param name="corpSN">单位顺序号</param>
        /// <returns>true：存在；false:不存在</returns>
        public bool IsExistedDeptInSameCorp(string deptName, string corpSN)
        {
            bool flg = false;

            StringBuilder queryString = new StringBuilder();
            // SQL already filters by name. The loop below re-checks each returned Name with an
            // ordinal, case-sensitive Equals, so if the database comparison is looser, only an
            // exact match sets the flag.
            queryString.Append("Select Name From M_Department Where Name = '").Append(EscapeSqlText(deptName)).Append("' And Corp_Belong = ").Append(ToSqlNumber(corpSN));
            // The connection is opened here and disposed by the using block after the rows are
            // read.
            using (DbConnection connection = db.CreateConnection())
            {
                connection.Open();

                DataTable dtr = db.ExecuteDataTable(connection, CommandType.Text, queryString.ToString(), null);

                for (int i = 0; i < dtr.Rows.Count; i++)
                {
                    String name = dtr.Rows[i]["Name"].ToString();
                    if (name.Equals(deptName))
                    {
                        flg = true;
                        break;
                    }
                }
            }
            return flg;
        }

        /// <summary>
        /// 设置部门的上级部门
        /// </summary>
        /// <param name="childDeptId">所属部门ID</param>
        /// <param name="parentDeptId">上级部门ID</param>
        /// <returns>受影响的行数</returns>
        public int SetParentDepartment(string childDeptId, string parentDeptId)
        {
            // Returns the affected row count, which is 0 when the child id is missing or
            // non-numeric. A non-numeric parent id sets Dept_Belong to NULL.
            String upDateSqlString = "Update M_Department Set Dept_Belong = " + ToSqlNumber(parentDeptId) + " Where Id = " + ToSqlNumber(childDeptId);
            return db.ExecuteNonQuery(upDateSqlString);
        }

        /// <summary>
        /// 获得该单位的下级部门信息
        /// </summary>
        /// <param name="corpSN">单位顺序号</param>
        /// <returns>部门信息</returns>
        public DataSet GetActualDepartment(string corpSN)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" Select  a.Id, a.Corp_Belong, a.Dept_Belong, a.Custom_Id, ");
            sb.Append(" a.Name, a.Dept_Type, a.Status ");
            sb.Append(" From M_Department a ");
            // Id <> Corp_Belong skips the department row that stands for the corporation itself,
            // which AddCorporation creates with ID equal to CORP_BELONG. Only direct children
            // whose Dept_Belong is corpSN are returned, not deeper levels.
            sb.Append(" Where a.Id <> a.Corp_Belong ");
            sb.Append(" And a.Dept_Belong = ").Append(ToSqlNumber(corpSN));
            return db.GetDataSet(sb.ToString());
        }

        #endregion

        #region ICustomerCorpService 成员

        /// <summary>
        /// 删除单位
        /// </summary>
        /// <param name="corpSN">单位顺序号集合</param>
        /// <param name="errorMessage">错误信息,长度为0时没有错误信息</param>
        public void DeleteCorp(IList<string> corpSN, out string errorMessage)
        {
            // Each input is normalised with ToSqlNumber and joined into one IN list. For example,
            // ["12", "x", "7"] gives 12,NULL,7, and the NULL entry matches nothing.
            errorMessage = "";
            string[] orgSns = new string[corpSN.Count];
            for (int i = 0; i < orgSns.Length; i++)
            {
                orgSns[i] = ToSqlNumber(corpSN[i]);
            }
            string corpSns = string.Join(",", orgSns);
            // Every listed corporation whose STATUS is not '3' is reported by name, one line each.
            // Nothing is deleted for any of them, so the check is all-or-nothing.
            DataTable dtc = db.ExecuteDataTable(string.Format("SELECT NAME FROM M_CORPORATION_COMMON WHERE STATUS <> '3' AND CORPSN IN({0})", corpSns));
            if (dtc != null && dtc.Rows.Count > 0)
            {
                foreach (DataRow dr in dtc.Rows)
                {
                    errorMessage = errorMessage + string.Format("单位“{0}”的状态不是注销，不能删除！", dr["NAME"].ToString()) + Environment.NewLine;
                }
                return;
            }

            List<string> sqls = new List<string>();
            sqls.Add(string.Format("DELETE FROM M_CORPORATION_COMMON WHERE CORPSN in ({0})", corpSns));
            sqls.Add(string.Format("DELETE FROM M_CORPORATION_MEDICAL WHERE CORPSN in ({0})", corpSns));
            sqls.Add(string.Format("DELETE FROM M_CORPORATION_SIXIAN WHERE CORPSN in ({0})", corpSns));
            sqls.Add(string.Format("DELETE FROM M_CORPSSINFO WHERE CORPSN in ({0})", corpSns));
            // This statement must run before the M_CORPCHGRECORD delete, because its subquery
            // finds the CORPCHGSN values through the records that the next statement removes.
            sqls.Add(string.Format("DELETE FROM M_CORPCHGDETAIL WHERE CORPCHGSN IN (SELECT CORPCHGSN FROM M_CORPCHGRECORD WHERE  CORPSN IN ({0}));", corpSns));
            sqls.Add(string.Format("DELETE FROM M_CORPCHGRECORD WHERE CORPSN IN ({0})", corpSns));
            sqls.Add(string.Format("DELETE FROM M_DEPTMONTHACCOUNT WHERE CORPSN IN ({0})", corpSns));
            sqls.Add(string.Format("DELETE FROM M_DEPARTMENT WHERE CORP_BELONG IN ({0})", corpSns));
            sqls.Add(string.Format("DELETE FROM M_DEPTMONTHACCOUNT_SX WHERE CORPSN IN ({0})", corpSns));
            sqls.Add(string.Format("DELETE FROM M_CORPSSINFO WHERE CORPSN IN ({0})", corpSns));
            sqls.Add(string.Format("DELETE FROM S_USER WHERE CORPSN IN ({0})", corpSns));
            sqls.Add(string.Format("DELETE FROM M_CORP_SUPPLY_INFO  WHERE CORPSN IN ({0})", corpSns));
            sqls.Add(string.Format("DELETE FROM M_CORP_OFFI  WHERE CORPSN IN ({0})", corpSns));
            try
            {
                // All statements go to ExecuteUpdate as one list. On any exception a generic
                // message is returned and the exception detail is discarded.
                db.ExecuteUpdate(sqls);
            }
            catch
            {
                errorMessage = errorMessage + "数据错误，单位不能成功删除！";
            }
        }

        /// <summary>
        /// 获取单位基本信息空结构
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet GetEmptyCorp()
        {
            // WHERE 1=0 returns no rows, so each table comes back with only its column schema. The
            // tables array lists the names in the same order as the queries, and AddCorporation
            // reads the tables by these names.
            string[] sqls = new string[]
            {
                "SELECT * FROM M_CORPORATION_COMMON WHERE 1=0",
                "SELECT * FROM M_CORPORATION_SIXIAN WHERE 1=0",
                "SELECT * FROM M_CORPORATION_MEDICAL WHERE 1=0",
                "SELECT * FROM M_CORP_OFFI WHERE 1=0",
                "SELECT * FROM M_CORPSSINFO WHERE 1=0",
                "SELECT * FROM M_DEPARTMENT WHERE 1=0"
            };
            string[] tables = new string[] { "M_CORPORATION_COMMON", "M_CORPORATION_SIXIAN", "M_CORPORATION_MEDICAL", "M_CORP_OFFI", "M_CORPSSINFO", "M_DEPARTMENT" };
            return db.GetDataSetFromTables(sqls, tables);
        }

        /// <summary>
        /// 新增单位
        /// </summary>
        /// <param name="dsCorp">单位基本信息</param>
        /// <returns>true:成功；false:失败</returns>
        public bool AddCorporation(DataSet dsCorp, out string corpSN, out string errorMessage)
        {
            errorMessage = "";          // 成功返回时为""
            corpSN = "";
            // If the first table has no rows, false is returned and corpSN stays empty. Past this
            // point the tables are read by name.
            if (dsCorp == null || dsCorp.Tables.Count == 0 || dsCorp.Tables[0].Rows.Count == 0)
            {
                return false;
            }

            DataRow dr = dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0];

            // One system date and one new CORPSN serial are shared by every row filled in below,
            // so all inserted rows carry the same key and timestamp. Convert.ToInt64 throws on
            // non-numeric text, and these lines sit outside the try, so such an exception reaches
            // the caller.
            string sysdate = Util.GetSysDate();
            corpSN = Util.GetSerialNo("CORPSN");

            dr["OPDATE"] = Convert.ToInt64(sysdate);
            dr["INPUT_OPDATE"] = Convert.ToInt64(sysdate);
            dr["CORPSN"] = Convert.ToInt64(corpSN);

            //如果SUPERIORCORP_CORPSN字段为NULL 则直接设置FEECORP字段是当前申请单位的顺序号 否则为SUPERIORCORP_CORPSN字段值
            if (string.IsNullOrEmpty(Convert.ToString(dr["SUPERIORCORP_CORPSN"])))
            {
                dr["FEECORP"] = dr["CORPSN"];
            }
            else
            {
                dr["FEECORP"] = dr["SUPERIORCORP_CORPSN"];
            }

            // Only the first row of the SIXIAN and MEDICAL tables is stamped and later inserted.
            // Every M_CORPSSINFO row is stamped and inserted.
            if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows.Count > 0)
            {
                dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["OPDATE"] = Convert.ToInt64(sysdate);
                dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["INPUT_OPDATE"] = Convert.ToInt64(sysdate);
                dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]["CORPSN"] = Convert.ToInt64(corpSN);
            }

            if (dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows.Count > 0)
            {
                dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["OPDATE"] = Convert.ToInt64(sysdate);
                dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["INPUT_OPDATE"] = Convert.ToInt64(sysdate);
                dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]["CORPSN"] = Convert.ToInt64(corpSN);
            }

            for (int i = 0; i < dsCorp.Tables["M_CORPSSINFO"].Rows.Count; i++)
            {
                dsCorp.Tables["M_CORPSSINFO"].Rows[i]["OPDATE"] = Convert.ToInt64(sysdate);
                dsCorp.Tables["M_CORPSSINFO"].Rows[i]["CORPSN"] = Convert.ToInt64(corpSN);
            }

            // 增加部门
            DataTable dt = dsCorp.Tables["M_DEPARTMENT"];
            // A department row is created for the corporation itself, with ID and CORP_BELONG both
            // equal to the new CORPSN. Its DEPT_BELONG is the superior corporation, or -1 when
            // there is none.
            DataRow dr1 = dt.NewRow();
            dr1["STATUS"] = 1;
            dr1["ID"] = Convert.ToInt64(corpSN);
            dr1["CORP_BELONG"] = Convert.ToInt64(corpSN);
            dr1["NAME"] = dr["NAME"];
            dr1["DEPT_KIND"] = 0;
            if (dr["SUPERIORCORP_CORPSN"] != null && !dr["SUPERIORCORP_CORPSN"].ToString().Equals(""))
            {
                dr1["DEPT_BELONG"] = dr["SUPERIORCORP_CORPSN"];
            }
            else
            {
                dr1["DEPT_BELONG"] = "-1";
            }
            dt.Rows.Add(dr1);

            // 生成SQL语句
            List<string> lstSqls = new List<string>();
            // Statements run in this order: common, optional sixian, optional medical, department,
            // then each social-security info row.
            lstSqls.Add(makeCommonInsertSentence(dsCorp.Tables["M_CORPORATION_COMMON"].Rows[0]));
            if (dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows.Count > 0)
            {
                lstSqls.Add(makeSixianInsertSentence(dsCorp.Tables["M_CORPORATION_SIXIAN"].Rows[0]));
            }
            if (dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows.Count > 0)
            {
                lstSqls.Add(makeMedicalInsertSentence(dsCorp.Tables["M_CORPORATION_MEDICAL"].Rows[0]));
            }
            // Rows[0] is the row added above only when M_DEPARTMENT arrives empty, as it does from
            // GetEmptyCorp.
            lstSqls.Add(makeDepartmentInsertSentence(dsCorp.Tables["M_DEPARTMENT"].Rows[0]));
            for (int i = 0; i < dsCorp.Tables["M_CORPSSINFO"].Rows.Count; i++)
            {
                lstSqls.Add(makeCorpSSInfoInsertSentence(dsCorp.Tables["M_CORPSSINFO"].Rows[i]));
            }

            string[] sqls = lstSqls.ToArray();

            // tran stays null until BeginTransaction succeeds, so the catch rolls back only when a
            // transaction exists.
            DbTransaction tran = null;
            try
            {
                DbConnection conn = db.CreateConnection();
                conn.Open();
                tran = db.BeginTransaction(conn);
                for (int i = 0; i < sqls.Length; i++)
                {
                    db.ExecuteNonQuery(tran, CommandType.Text, sqls[i], null);
                }
                //单位审批信息

                if (dsCorp.Tables.Contains("M_CORP_OFFI"))
                {
                    // The approval row is inserted only when the table is present and non-empty.
                    // It uses bound parameters on the same connection and transaction, so it
                    // commits or rolls back with the other statements. CORPSN takes the new
                    // serial, and OPDATE takes a freshly read system date instead of sysdate.
                    if (dsCorp.Tables["M_CORP_OFFI"].Rows.Count > 0)
                    {
                        //如果存在审批信息，需要插入新记录
                        StringBuilder sqlOffi = new StringBuilder();
                        DataRow drOFFI = dsCorp.Tables["M_CORP_OFFI"].Rows[0];
                        sqlOffi.Append("INSERT INTO M_CORP_OFFI (CORPSN,CORPOFFIFLAG,CORPOFFIFEETYPE,OFFICORPTYPE,RETIRENUM,ZAIZHINUM,CAIZHENGNUM,");
                        sqlOffi.Append("CORPFEENUM,APPROVENUM,ACTUALNUM,OPERATOR,OPDATE) ");
                        sqlOffi.Append(" Values (@CORPSN,@CORPOFFIFLAG,@CORPOFFIFEETYPE,@OFFICORPTYPE,@RETIRENUM,@ZAIZHINUM,@CAIZHENGNUM,");
                        sqlOffi.Append("@CORPFEENUM,@APPROVENUM,@ACTUALNUM,@OPERATOR,@OPDATE)");
                        DbCommand cmdOffi = db.CreateCommand(CommandType.Text, sqlOffi.ToString());
                        cmdOffi.Connection = conn;
                        cmdOffi.Transaction = tran;
                        db.AddParameter(cmdOffi, "CORPSN");
                        db.AddParameter(cmdOffi, "CORPOFFIFLAG");
                        db.AddParameter(cmdOffi, "CORPOFFIFEETYPE");
                        db.AddParameter(cmdOffi, "OFFICORPTYPE");
                        db.AddParameter(cmdOffi, "RETIRENUM");
                        db.AddParameter(cmdOffi, "ZAIZHINUM");
                        db.AddParameter(cmdOffi, "CAIZHENGNUM");
                        db.AddParameter(cmdOffi, "CORPFEENUM");
                        db.AddParameter(cmdOffi, "APPROVENUM");
                        db.AddParameter(cmdOffi, "ACTUALNUM");
                        db.AddParameter(cmdOffi, "OPERATOR");
                        db.AddParameter(cmdOffi, "OPDATE");
                        db.SetParameterValue(cmdOffi, "CORPSN", corpSN);
                        db.SetParameterValue(cmdOffi, "CORPOFFIFLAG", drOFFI["CORPOFFIFLAG"]);
                        db.SetParameterValue(cmdOffi, "CORPOFFIFEETYPE", drOFFI["CORPOFFIFEETYPE"]);
                        db.SetParameterValue(cmdOffi, "OFFICORPTYPE", drOFFI["OFFICORPTYPE"]);
                        db.SetParameterValue(cmdOffi, "RETIRENUM", drOFFI["RETIRENUM"]);
                        db.SetParameterValue(cmdOffi, "ZAIZHINUM", drOFFI["ZAIZHINUM"]);
                        db.SetParameterValue(cmdOffi, "CAIZHENGNUM", drOFFI["CAIZHENGNUM"]);
                        db.SetParameterValue(cmdOffi, "CORPFEENUM", drOFFI["CORPFEENUM"]);
                        db.SetParameterValue(cmdOffi, "APPROVENUM", drOFFI["APPROVENUM"]);
                        db.SetParameterValue(cmdOffi, "ACTUALNUM", drOFFI["ACTUALNUM"]);
                        db.SetParameterValue(cmdOffi, "OPERATOR", drOFFI["OPERATOR"]);
                        db.SetParameterValue(cmdOffi, "OPDATE", Util.GetSysDate());
                        cmdOffi.ExecuteNonQuery();
                        sqlOffi.Remove(0, sqlOffi.Length);
                    }
                }

                // The commit happens only after every statement has succeeded. Any exception rolls
                // all of them back and returns false with the exception's message, while corpSN
                // still holds the serial that was drawn.
                db.CommitTransaction(tran);
                return true;
            }
            catch (Exception ex)
            {
                if (tran != null)
                {
                    db.RollbackTransaction(tran);
                }
                errorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 获取可变更的单位信息
        /// </summary>
        /// <param name="ssn">社会保障号</param>
        /// <param name="corpSN">登录的单位顺序号</param>
        /// <returns>单位信息的DataSet</returns>
        public DataSet GetCorpChange(string ssn, string corpSN, string appInfo)
        {
            // SSN is matched as a substring with LIKE '%...%'. Escaping handles quotes only, so %
            // or _ in the input still act as wildcards.
            StringBuilder sb = new StringBuilder(" SELECT CORPSN,SSN,NAME,CORPTYPE FROM M_CORPORATION_COMMON");
            sb.Append(" WHERE SSN LIKE '%").Append(EscapeSqlText(ssn)).Append("%' ");
            // Corporations that have an M_CORPCHGRECORD row with APPROVEFLAG=0 and CORPCHGTYPE 'C'
            // are excluded from the result.
            sb.Append(" AND CORPSN  NOT IN (SELECT CORPSN FROM M_CORPCHGRECORD WHERE APPROVEFLAG=0 AND CORPCHGTYPE='C') ");
            // A corpSN of "-1" disables the scope filter. Any other value limits results to that
            // corporation and to those whose SUPERIORCORP_CORPSN is that corporation.
            if (!corpSN.Equals("-1"))
            {
                sb.Append(" AND (SUPERIORCORP_CORPSN = ").Append(ToSqlNumber(corpSN)).Append(" OR CORPSN = ").Append(ToSqlNumber(corpSN)).Append(") ");
            }
            // appInfo is compared case-insensitively through ToUpper. PTDW excludes types 81 to
            // 84, ZJRC keeps only 82 and 83, and any other value keeps only 81 and 84.
            if (appInfo.ToUpper().Equals("PTDW"))
            {
                sb.Append(" AND CORPTYPE NOT IN('81', '82' , '83','84') ");
            }
            else if (appInfo.ToUpper().Equals("ZJRC"))
            {
                sb.Append(" AND (CORPTYPE = '82' OR CORPTYPE = '83')");
            }
            else
            {
                sb.Append(" AND (CORPTYPE = '81' OR CORPTYPE = '84')  ");
            }
            return db.GetDataSet(sb.ToString());
        }

        #endregion
    }
}
