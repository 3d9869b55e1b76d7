/*
 * Records changes to insured persons (enrolment increase, decrease, moving from active to retired,
 * and moves between units or departments) and serves the lookup, approval-list and print queries
 * that go with them. Each save method builds one SQL string per statement for every input row,
 * collects them in order, and passes the whole batch to OleDbHelper.ExecuteUpdate once. The order
 * is person update first, then an M_PSNCHGRECORD row, then M_PSNCHGDETAIL rows keyed by the same
 * change serial. When Util.NeedApprove() is true, change records are written with ApproveFlag 0
 * and the matching approve methods later set 1 or 2 and apply the change. Text goes through
 * EscapeSqlText, integers through SqlNumber, and column names or code lists through IsColumnName
 * and IsCodeList before they are spliced into SQL.
 */
using System;
using System.Collections;
using System.Data;					 //DataSet等数据访问的包
using System.Data.OleDb;		 //OleDb类定义包，所有直接存取数据库的类都在这个包里
using System.Text;
using Zalvovik.Zalrilin.DataCollection.DBHelper;  			//OleDb高级类定义包
using Zalvovik.Zalrilin.DataCollection.IService;

namespace Zalvovik.Zalrilin.DataCollection.OleDbService
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets remoting clients in another AppDomain call an instance
    /// through a proxy. The class has no fields, so each call stands alone and no call order
    /// between methods is required.
    /// </summary>
    public class PsnChgService : MarshalByRefObject, IPsnChgService
    {
        #region 构造函数

        /// <summary>
        /// 参保人变更构造函数
        /// </summary>
        public PsnChgService()
        {
        }

        #endregion

        #region 参保人增加

        /// <summary>
        /// 保存参保人增加
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="dsPara"></param>
        /// <returns>返回结果值 0 添加成功 其他 添加失败</returns>
        public int SavePersonIncrease(string operatorId, DataSet dsPara)
        {
            // Change type "1" makes IncreaseOrDecrease write status "11" (approval pending) or
            // "1", plus the Exp_Status flag taken from the fee reason.
            return IncreaseOrDecrease(operatorId, dsPara, "1");
        }

        /// <summary>
        /// 保存参保人减少
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="dsPara"></param>
        /// <returns>返回结果值 0 添加成功 其他 添加失败</returns>
        public int SavePersonDecrease(string operatorId, DataSet dsPara)
        {
            // Change type "2" makes IncreaseOrDecrease write status "21" (approval pending) or "2"
            // and leaves Exp_Status untouched.
            return IncreaseOrDecrease(operatorId, dsPara, "2");
        }

        /// <summary>
        /// Expects tables named exactly "PsnChg", "PsnChgDetail" and "Person"; other tables are
        /// ignored and a missing one only skips its part. Returns -1 only for a null or table-less
        /// DataSet, otherwise 0 once ExecuteUpdate returns. The OPERATOR column comes from each
        /// PsnChg row, not from operatorId.
        /// </summary>
        public int SavePersonActiveToRetire(string operatorId, DataSet dsPerson)
        {
            if (dsPerson == null || dsPerson.Tables.Count == 0)
            {
                return -1;
            }

            bool bNeedApprove = Util.NeedApprove();

            // Change type "3" is the value that GetPersonForActiveToRetired uses to hide persons
            // with a pending record, and that the approval and print queries filter on.
            string chgType = "3";
            string approveFlag = "1";
            // Records start as pending (flag "0") when approval is required, or as already
            // approved (flag "1") otherwise.
            if (bNeedApprove)
            {
                approveFlag = "0";
            }

            DataRowCollection psnChgRowCollection = null;
            DataRowCollection psnChgDetailRowCollection = null;
            DataRowCollection psnRowCollection = null;
            int dataTableCount;
            string tableName;

            for (dataTableCount = 0; dataTableCount < dsPerson.Tables.Count; dataTableCount++)
            {
                tableName = dsPerson.Tables[dataTableCount].TableName;
                if (tableName.Equals("PsnChg"))
                {
                    psnChgRowCollection = dsPerson.Tables[dataTableCount].Rows;
                }
                else if (tableName.Equals("PsnChgDetail"))
                {
                    psnChgDetailRowCollection = dsPerson.Tables[dataTableCount].Rows;
                }
                else if (tableName.Equals("Person"))
                {
                    psnRowCollection = dsPerson.Tables[dataTableCount].Rows;
                }
            }

            // A single date value is used as OPDATE for every change record built in this call.
            string approveDate = Util.GetSysDate();
            ArrayList sqlList = new ArrayList();
            int i;
            //修改参保人员表sql
            if (!bNeedApprove && psnRowCollection != null)
            {
                for (i = 0; i < psnRowCollection.Count; i++)
                {
                    DataRow psnRow = psnRowCollection[i];
                    StringBuilder sb = new StringBuilder();
                    sb.Append("update m_person set ");
                    sb.Append("MEDPSNTYPE = '").Append(EscapeSqlText(psnRow["MEDPSNTYPE"])).Append("',");
                    sb.Append("FEEPSNTYPE = '").Append(EscapeSqlText(psnRow["FEEPSNTYPE"])).Append("',");
                    sb.Append("RETIRETYPE = '").Append(EscapeSqlText(psnRow["RETIRETYPE"])).Append("',");
                    sb.Append("PSNACCTMANAGESTATE = '").Append(EscapeSqlText(psnRow["PSNACCTMANAGESTATE"])).Append("',");
                    // A DataRow field never returns null; a database null comes back as DBNull,
                    // whose ToString is "", so the Trim test is what skips it. A blank street
                    // therefore leaves the stored SOCIALIZED_STREET unchanged instead of clearing
                    // it.
                    if (psnRow["SOCIALIZED_STREET"] != null && !psnRow["SOCIALIZED_STREET"].ToString().Trim().Equals(""))
                    {
                        sb.Append("SOCIALIZED_STREET = '").Append(EscapeSqlText(psnRow["SOCIALIZED_STREET"])).Append("',");
                    }
                    // SqlNumber throws ArgumentException for anything but an optional minus and
                    // digits. Because ExecuteUpdate runs only after every statement is built, one
                    // bad value stops the whole call before any SQL is executed.
                    sb.Append("RETIREDATE = ").Append(SqlNumber(psnRow["RETIREDATE"]));
                    sb.Append(" where psnsn=").Append(SqlNumber(psnRow["PSNSN"]));

                    sqlList.Add(sb.ToString());
                }
            }

            //保存待处理的参保人编号及变更序号
            ArrayList psnSNList = new ArrayList();
            // psnSNList and psnChgSNList grow together, one entry each per PsnChg row, so index k
            // in one always pairs with index k in the other. The detail loop relies on this
            // pairing.
            ArrayList psnChgSNList = new ArrayList();
            if (psnChgRowCollection != null)
            {
                for (i = 0; i < psnChgRowCollection.Count; i++)
                {
                    StringBuilder sb = new StringBuilder();
                    DataRow psnChgRow = psnChgRowCollection[i];
                    // A fresh serial per PsnChg row becomes PSNCHGSN. It is the key that ties this
                    // record to the detail rows inserted below.
                    string psnChgSN = Util.GetSerialNo("PSN_CHG_SN");
                    psnChgSNList.Add(psnChgSN);

                    // The raw ToString value is stored, while detail rows are matched after Trim.
                    // PsnChg PSNSN values therefore need to be free of surrounding spaces for
                    // their details to find them.
                    string psnSN = psnChgRow["PSNSN"].ToString();
                    psnSNList.Add(psnSN);

                    sb.Append("INSERT INTO M_PSNCHGRECORD (");
                    sb.Append("PSNCHGSN,");
                    sb.Append("PSNSN,");
                    sb.Append("CHGMONTH,");
                    sb.Append("CHGTYPE,");
                    sb.Append("CHGREASON,");
                    sb.Append("CORPSN,");
                    sb.Append("DEPTID,");
                    sb.Append("NEWCORPSN,");
                    sb.Append("NEWDEPTID,");
                    sb.Append("OPERATOR,");
                    sb.Append("OPDATE,");
                    sb.Append("APPROVEFLAG");
                    sb.Append(") VALUES (");
                    sb.Append(psnChgSN).Append(",");
                    sb.Append(psnSN).Append(",");
                    sb.Append(psnChgRow["CHGMONTH"]).Append(",");
                    sb.Append("'").Append(chgType).Append("',");
                    sb.Append("'").Append(EscapeSqlText(psnChgRow["CHGREASON"])).Append("',");
                    sb.Append(psnChgRow["CORPSN"]).Append(",");
                    sb.Append(psnChgRow["DEPTID"]).Append(",");
                    sb.Append(psnChgRow["NEWCORPSN"]).Append(",");
                    sb.Append(psnChgRow["NEWDEPTID"]).Append(",");
                    sb.Append(psnChgRow["OPERATOR"]).Append(",");
                    sb.Append(approveDate).Append(",");
                    sb.Append(approveFlag);
                    sb.Append(")");

                    sqlList.Add(sb.ToString());
                }
            }

            //将析出的待处理参保人编号及变更序号放入数组
            Array psnSNArray = psnSNList.ToArray();
            // Converted to arrays so Array.IndexOf can find a person's position and GetValue can
            // read the serial at the same index.
            Array psnChgSNArray = psnChgSNList.ToArray();

            //保存变更细节信息
            int psnChgDetailRowCount;
            int j;
            DataRow psnChgDetailRow;
            int rowIndex;
            string curPsnChgSN;

            if (psnChgDetailRowCollection != null)
            {
                psnChgDetailRowCount = psnChgDetailRowCollection.Count;
                for (j = 0; j < psnChgDetailRowCount; j++)
                {
                    StringBuilder sb = new StringBuilder();
                    psnChgDetailRow = psnChgDetailRowCollection[j];
                    // Array.IndexOf compares with string equality and returns the first hit.
                    // Example: psnSNArray {"100","205"} and psnChgSNArray {"s1","s2"}; a detail
                    // with PSNSN " 205 " trims to "205", gets index 1, and is linked to "s2". If a
                    // person appears twice in PsnChg, all of that person's details attach to the
                    // first serial.
                    rowIndex = Array.IndexOf(psnSNArray, psnChgDetailRow["PSNSN"].ToString().Trim());
                    curPsnChgSN = "";
                    if (rowIndex >= 0)
                    {
                        curPsnChgSN = (string)psnChgSNArray.GetValue(rowIndex);
                    }
                    sb.Append("INSERT INTO M_PSNCHGDETAIL (");
                    sb.Append("PSNCHGSN,");
                    sb.Append("TABLENAME,");
                    sb.Append("FIELDNAME,");
                    sb.Append("OLDVALUE,");
                    sb.Append("OLDDISPLAYVALUE,");
                    sb.Append("NEWVALUE,");
                    sb.Append("NEWDISPLAYVALUE");
                    sb.Append(") VALUES (");
                    // The serial is a number and goes in unquoted. All six text columns are
                    // escaped and quoted.
                    sb.Append(curPsnChgSN).Append(",");
                    sb.Append("'").Append(EscapeSqlText(psnChgDetailRow["TABLENAME"])).Append("',");
                    sb.Append("'").Append(EscapeSqlText(psnChgDetailRow["FIELDNAME"])).Append("',");
                    sb.Append("'").Append(EscapeSqlText(psnChgDetailRow["OLDVALUE"])).Append("',");
                    sb.Append("'").Append(EscapeSqlText(psnChgDetailRow["OLDDISPLAYVALUE"])).Append("',");
                    sb.Append("'").Append(EscapeSqlText(psnChgDetailRow["NEWVALUE"])).Append("',");
                    sb.Append("'").Append(EscapeSqlText(psnChgDetailRow["NEWDISPLAYVALUE"])).Append("'");
                    sb.Append(")");

                    sqlList.Add(sb.ToString());
                }
            }

            // The list holds person updates first, then change records, then details, so each
            // detail is inserted after the change record it refers to. The whole batch goes to
            // ExecuteUpdate in one call.
            string[] sqlArray = (string[])sqlList.ToArray(typeof(string));
            OleDbHelper.ExecuteUpdate(sqlArray);
            return 0;
        }

        #endregion

        #region 参保人变更并归档

        /// <summary>
        /// 参保人归档保存
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="dsPara"></param>
        /// <returns>返回结果值 0 添加成功 其他 添加失败</returns>
        public int SavePersonIncreaseApprove(string operatorId, DataSet dsPara)
        {
            // Reuses the shared approval routine with change type "1". A passed row gets person
            // status "1"; a rejected row gets "0".
            return IncreaseOrDecreaseApprove(operatorId, dsPara, "1");
        }

        /// <summary>
        /// 参保人归档保存
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="dsPara"></param>
        /// <returns>返回结果值 0 添加成功 其他 添加失败</returns>
        public int SavePersonDecreaseApprove(string operatorId, DataSet dsPara)
        {
            // Reuses the shared approval routine with change type "2". A passed row gets person
            // status "2"; a rejected row reverts to "1".
            return IncreaseOrDecreaseApprove(operatorId, dsPara, "2");
        }

        #endregion

        #region 参保人变更档案审批

        /// <summary>
        /// 参保人转退休变更审批保存
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="dsPara"></param>
        /// <returns>返回结果值 0 添加成功 其他 添加失败</returns>
        public int SavePersonActiveToRetireApprove(string operatorId, DataSet dsPara)
        {
            // Reads PSNCHGSN, PSNSN and ResultStatus from each row of the first table. The person
            // update is built from the stored detail rows, not from the incoming DataSet.
            int rowCount = dsPara.Tables[0].Rows.Count;
            ArrayList alSqlList = new ArrayList();
            StringBuilder sb = new StringBuilder();
            StringBuilder sb1 = new StringBuilder("");
            // One approval date is shared by every record updated in this call.
            string approveDate = Util.GetSysDate();

            #region 生成sql语句并执行

            for (int i = 0; i < dsPara.Tables[0].Rows.Count; i++)
            {
                string psnChgSN = dsPara.Tables[0].Rows[i]["PSNCHGSN"].ToString();
                string psnSN = dsPara.Tables[0].Rows[i]["PSNSN"].ToString();
                string resultStatus = Convert.ToString(dsPara.Tables[0].Rows[i]["ResultStatus"]);
                string approveFlag = "";
                // Only the exact text "通过" counts as passing. Any other value, including empty or
                // null (Convert.ToString gives ""), rejects the record with flag "2" and leaves
                // m_person alone.
                if (resultStatus.Equals("通过"))
                {
                    approveFlag = "1";

                    // Loads every detail row of this change record. sb is cleared at the end of
                    // the branch, so each passing row starts from an empty query.
                    sb.Append("SELECT  M_PSNCHGDETAIL.TABLENAME , M_PSNCHGDETAIL.FIELDNAME , M_PSNCHGDETAIL.NEWVALUE ");
                    sb.Append("FROM M_PSNCHGRECORD INNER JOIN    M_PSNCHGDETAIL ON  M_PSNCHGRECORD.PSNCHGSN = M_PSNCHGDETAIL.PSNCHGSN");
                    sb.Append(" where M_PSNCHGRECORD.PSNCHGSN=").Append(psnChgSN);

                    DataSet psnChangeDetailDataSet = OleDbHelper.GetDataSet(sb.ToString());

                    if (psnChangeDetailDataSet != null && psnChangeDetailDataSet.Tables.Count > 0 && psnChangeDetailDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Builds one UPDATE with one assignment per detail row. Example: details
                        // MEDPSNTYPE→A and RETIRETYPE→B for person 100 give "update m_person set
                        // MEDPSNTYPE='A',RETIRETYPE='B' where PsnSn=100".
                        sb1.Append(" update m_person set ");

                        foreach (DataRow drEach in psnChangeDetailDataSet.Tables[0].Rows)
                        {
                            string fieldName = Convert.ToString(drEach["FIELDNAME"]);
                            // FIELDNAME becomes a column name in the SQL, so it must be letters,
                            // digits or underscores. The exception leaves the method before
                            // ExecuteUpdate, so statements already built for earlier rows are not
                            // run either.
                            if (!IsColumnName(fieldName))
                            {
                                throw new ArgumentException("FIELDNAME");
                            }
                            // NEWVALUE is always written as a quoted, escaped text literal,
                            // whatever the target column's type.
                            sb1.Append(fieldName).Append("='").Append(EscapeSqlText(drEach["NEWVALUE"])).Append("',");
                        }
                        // The Rows.Count > 0 check above guarantees at least one assignment, so
                        // there is always a trailing comma to remove here.
                        sb1.Remove(sb1.Length - 1, 1); //去处最后一个逗号
                        sb1.Append(" where PsnSn=").Append(psnSN);

                        alSqlList.Add(sb1.ToString());
                        // Clears sb1 so the next approved row builds its UPDATE from scratch.
                        sb1.Remove(0, sb1.Length);
                    }
                    sb.Remove(0, sb.Length);
                }
                else
                {
                    approveFlag = "2";
                }

                // Every row gets this record update, whether or not any detail rows were found,
                // and it targets this exact PSNCHGSN. For a passing row it comes after that row's
                // person update in the batch.
                alSqlList.Add("update M_PsnChgRecord set APPROVEFLAG=" + approveFlag + ",Approver=" + operatorId + ",APPROVEDATE=" + approveDate + " where PSNCHGSN=" + psnChgSN);

            }
            string[] sqlArray = (string[])alSqlList.ToArray(typeof(string));

            OleDbHelper.ExecuteUpdate(sqlArray);

            #endregion

            return 0;
        }

        #endregion

        #region 下拉框数据

        /// <summary>
        /// 参保人社保状态
        /// </summary>
        /// <returns>待激活、暂停、待退休、退休</returns>
        public DataSet GetPsnSSState()
        {
            string sqlCommand;  //数据库执行sql语句
            // Lists active entries (Status = 1), leaves out code '1', and orders by Code.
            sqlCommand = "Select Code, Name From D_PsnSSState Where Code <> '1' And Status = 1 Order By Code";

            return GetDataSet(sqlCommand);
        }

        /// <summary>
        /// 增员原因
        /// </summary>
        /// <returns>单位新增加人员，单位改制合并重组</returns>
        public DataSet GetIncreaseReason()
        {
            // These three dictionary lookups delegate to Util.GetStaticDictionary with a table
            // name; the shape of the result is whatever that helper returns.
            return Util.GetStaticDictionary("D_PsnFeeReason");
        }

        /// <summary>
        /// 减员原因
        /// </summary>
        /// <returns>离退休、异地安置、辞职辞退</returns>
        public DataSet GetDecreaseReason()
        {
            return Util.GetStaticDictionary("D_PsnStopFeeReason");
        }

        /// <summary>
        /// 退休类型
        /// </summary>
        /// <returns>正常退休，提前退休</returns>
        public DataSet GetRetireType()
        {
            return Util.GetStaticDictionary("D_RetireType");
        }

        /// <summary>
        /// 享受待遇人员类别
        /// </summary>
        /// <returns></returns>
        public DataSet GetFeePersonType()
        {
            string sqlCommand;  //数据库执行sql语句
            // Returns only the fee person types '12' and '13', the same pair that GetPersonRetired
            // and GetPersonForPrepareActiveToRetired filter on.
            sqlCommand = "select code,name from d_feepsntype where status=1 and (code ='12' or code ='13')";

            return GetDataSet(sqlCommand);
        }

        /// <summary>
        /// 参保人员类型
        /// </summary>
        /// <returns></returns>
        public DataSet GetMedicalPersonType(string typeList)
        {
            string sqlCommand;  //数据库执行sql语句
            // typeList goes verbatim inside IN (...), so it is checked first. Example: "'A1', B2"
            // passes and yields IN ('A1', B2); "A1;B2" fails on ';' and throws ArgumentException.
            if (!IsCodeList(typeList))
            {
                throw new ArgumentException("typeList");
            }
            sqlCommand = "SELECT CODE, NAME FROM D_MEDPSNTYPE WHERE STATUS = 1 AND CODE IN (" + typeList + ")";

            return GetDataSet(sqlCommand);
        }

        /// <summary>
        /// Shared by the dropdown queries above. The query methods further down call OleDbHelper
        /// directly.
        /// </summary>
        private DataSet GetDataSet(string sqlCommand)
        {
            return OleDbHelper.GetDataSet(sqlCommand);
        }

        /// <summary>
        /// 获取不同单位性质的账户状态
        /// </summary>
        /// <param name="accountManagementStateOfCorp"></param>
        /// <returns></returns>
        public DataSet GetPersonAccountManageStateByCorp(string accountManagementStateOfCorp)
        {
            string sqlCommand;  //数据库执行sql语句
            sqlCommand = "SELECT CODE, NAME FROM D_PSNACCTMANAGESTATE WHERE STATUS = 1 ";
            // A null or empty argument is treated as "2".
            if (accountManagementStateOfCorp == null || accountManagementStateOfCorp.Equals(""))
            {
                accountManagementStateOfCorp = "2";
            }
            // "4" adds no code filter and returns every active state. Any other value returns that
            // code plus '3'; for example "1" gives AND (CODE = '1' OR CODE = '3').
            if (!accountManagementStateOfCorp.Equals("4"))
            {
                sqlCommand = sqlCommand + " AND (CODE = '" + EscapeSqlText(accountManagementStateOfCorp) + "' OR CODE = '3')";
            }

            return GetDataSet(sqlCommand);
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlText(object value)
        {
            // Doubles each single quote so the value stays inside a '...' literal; O'Neil becomes
            // O''Neil. Convert.ToString turns null and DBNull into "", so missing values become
            // empty strings. It gives no protection to values placed outside quotes.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 判断是否为仅由字母、数字和下划线组成的列名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static bool IsColumnName(string name)
        {
            // Null or empty is rejected, so an empty field name or code never reaches the SQL.
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            foreach (char c in name)
            {
                // char.IsLetterOrDigit also accepts non-ASCII letters and digits such as CJK
                // characters. Spaces, quotes, commas and operators are rejected.
                if (!char.IsLetterOrDigit(c) && c != '_')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 取整数文本，非整数时抛出异常
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlNumber(object value)
        {
            // Trims and checks the text but does not parse it, so the returned string keeps its
            // form. " 007 " returns "007", "-12" returns "-12", while "-", "", "+5" and "1.5"
            // throw ArgumentException. With no parsing, there is no numeric range check.
            string text = Convert.ToString(value).Trim();
            string digits = text.StartsWith("-") ? text.Substring(1) : text;
            if (digits.Length == 0)
            {
                throw new ArgumentException("value");
            }
            foreach (char c in digits)
            {
                if (c < '0' || c > '9')
                {
                    throw new ArgumentException("value");
                }
            }
            return text;
        }

        /// <summary>
        /// 判断是否为逗号分隔的代码列表（代码可带单引号）
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private static bool IsCodeList(string list)
        {
            // A null or empty list is rejected, so the IN (...) clause it guards is never left
            // empty.
            if (string.IsNullOrEmpty(list))
            {
                return false;
            }
            foreach (string item in list.Split(','))
            {
                string code = item.Trim();
                // One pair of surrounding single quotes is removed before checking: "'A1'" is
                // checked as A1. A lone "'" has length 1, is kept as is, and then fails the
                // character check.
                if (code.Length >= 2 && code[0] == '\'' && code[code.Length - 1] == '\'')
                {
                    code = code.Substring(1, code.Length - 2);
                }
                // Each item must pass the column-name character check. Empty items from "A1,,B2"
                // or a trailing comma fail, and quotes inside a code fail as well.
                if (!IsColumnName(code))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 参保人增加保存保存PRIVATE方法

        /// <summary>
        /// 参保人增加减少共用方法
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="dsPara"></param>
        /// <param name="chgType">1 参保人增加操作，2 参保人减少操作</param>
        /// <returns></returns>
        private int IncreaseOrDecrease(string operatorId, DataSet dsPara, string chgType)
        {
            // Two statements per input row: slot 2i updates M_Person and slot 2i+1 inserts the
            // change record. Example: 3 rows give a 6-slot array.
            int rowCountAdd = dsPara.Tables[0].Rows.Count;
            string[] sqlArray = new string[2 * rowCountAdd];

            bool bNeedApprove = Util.NeedApprove();

            string statusCode = "";
            string approveFlag = "1";
            if (bNeedApprove)
            {
                approveFlag = "0";
            }
            // Status traced: chgType "1" gives "11" with approval or "1" without; "2" gives "21"
            // or "2". Any other chgType leaves it "", but the only callers pass "1" or "2".
            if (chgType.Equals("1"))
            {
                if (bNeedApprove)
                {
                    statusCode = "11";
                }
                else
                {
                    statusCode = "1";
                }
            }
            else if (chgType.Equals("2"))
            {
                if (bNeedApprove)
                {
                    statusCode = "21";
                }
                else
                {
                    statusCode = "2";
                }
            }
            for (int i = 0; i < dsPara.Tables[0].Rows.Count; i++)
            {
                // Reads PsnSN, CorpSN, Dept_ID and FeeReasonCode from each row of the first table.
                string psnSN = dsPara.Tables[0].Rows[i]["PsnSN"].ToString();
                string corpSN = dsPara.Tables[0].Rows[i]["CorpSN"].ToString();
                string deptId = dsPara.Tables[0].Rows[i]["Dept_ID"].ToString();
                string feeReasonCode = dsPara.Tables[0].Rows[i]["FeeReasonCode"].ToString();

                if (chgType.Equals("1"))
                {
                    // For increases, Exp_Status is 0 when the fee reason is "12" and 1 otherwise.
                    // GetPersonForIncrOrDecr returns this column as PersonFeeReasonCode.
                    if (feeReasonCode.Equals("12"))
                    {
                        sqlArray[(2 * i)] = "Update M_Person Set Status = '" + statusCode +
                    "', Exp_Status = 0 Where PsnSN =  " + psnSN;
                    }
                    else
                    {
                        sqlArray[(2 * i)] = "Update M_Person Set Status = '" + statusCode +
                    "', Exp_Status = 1 Where PsnSN =  " + psnSN;
                    }
                }
                else if (chgType.Equals("2"))
                {
                    sqlArray[(2 * i)] = "Update M_Person Set Status = '" + statusCode +
                    "' Where PsnSN =  " + psnSN;
                }

                string psnChgSN = Util.GetSerialNo("PSN_CHG_SN");
                // If no serial or no date is available, the loop stops; the array keeps its full
                // length and every slot not yet filled is null when it is passed on.
                if (psnChgSN == null) { break; }
                string sysdate = Util.GetSysDate();
                if (String.IsNullOrEmpty(sysdate))
                {
                    break;
                }
                // Pending records carry ApproveFlag 0 and no approver, and
                // IncreaseOrDecreaseApprove fills those in later. ChgMonth is the first six
                // characters of the system date, and the old and new unit/department are the same
                // values.
                if (bNeedApprove == true)
                {
                    sqlArray[(2 * i + 1)] = "Insert Into M_PsnChgRecord (PsnChgSN, PsnSN, ChgMonth, ChgType, ChgReason, " +
                        "CorpSN, DeptID, NewCorpSN, NewDeptID, Operator, OpDate, ApproveFlag) Values (" + psnChgSN + ", " + psnSN +
                        ", " + sysdate.Substring(0, 6) + ", '" + chgType + "', '" + EscapeSqlText(feeReasonCode) + "', " + corpSN + ", " + deptId +
                        ", " + corpSN + ", " + deptId + ", " + operatorId + ", " + sysdate + ", " + approveFlag + ") ";
                }
                else
                {
                    // Without approval, the operator and current date are stored as approver and
                    // approve date straight away. In this branch statusCode equals chgType ("1" or
                    // "2"), so ChgType receives the same value as in the pending branch.
                    sqlArray[(2 * i + 1)] = "Insert Into M_PsnChgRecord (PsnChgSN, PsnSN, ChgMonth, ChgType, ChgReason, " +
                        "CorpSN, DeptID, NewCorpSN, NewDeptID, Operator, OpDate, ApproveFlag, Approver, ApproveDate) Values (" + psnChgSN + ", " + psnSN +
                        ", " + sysdate.Substring(0, 6) + ", '" + statusCode + "', '" + EscapeSqlText(feeReasonCode) + "', " + corpSN + ", " + deptId +
                        ", " + corpSN + ", " + deptId + ", " + operatorId + ", " + sysdate + ", " + approveFlag + ", " + operatorId + ", " + sysdate + ")";
                }

            }
            OleDbHelper.ExecuteUpdate(sqlArray);

            return 0;
        }

        #endregion

        #region 查询满足条件的参保人信息


        /// <summary>
        /// 获取可进行参保人减员处理的人员
        /// </summary>
        /// <param name="queryDataTable"></param>
        /// <param name="applicationInfo"></param>
        /// <param name="operatorCorpSN"></param>
        public DataSet GetPersonForDecrease(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            // "decrease" restricts results to persons with status '1'.
            return GetPersonForIncrOrDecr(queryDataTable, "decrease", applicationInfo, operatorCorpSN);

        }

        /// <summary>
        /// 获取可进行参保人增员处理的人员
        /// </summary>
        /// <param name="queryDataTable"></param>
        /// <param name="applicationInfo"></param>
        /// <param name="operatorCorpSN"></param>
        public DataSet GetPersonForIncrease(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            // "increase" restricts results to persons with status '0', '2' or '3', optionally
            // narrowed further.
            return GetPersonForIncrOrDecr(queryDataTable, "increase", applicationInfo, operatorCorpSN);
        }

        /// <summary>
        /// Only row 0 of queryDataTable is read, so it needs at least one row, or Rows[0] throws
        /// IndexOutOfRangeException. Columns Status (increase only), CorpSN, Dept_Id, Name and
        /// IDCard must exist, or the DataRow indexer throws ArgumentException.
        /// </summary>
        private DataSet GetPersonForIncrOrDecr(DataTable queryDataTable, string status, string applicationInfo, string operatorCorpSN)
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("Select M_Person.PsnSN, M_Person.IDCard, M_Person.Name As Psn_Name, M_Corporation.CorpSN, M_Corporation.SSN, ");
            sqlCommand.Append("M_Corporation.Name As Corp_Name, M_Person.Dept_Id, M_Department.Name As Dept_Name, D_Sex.Name As Sex, ");
            // Exp_Status comes back as PersonFeeReasonCode. FeeReasonCode and FeeReasonName are
            // returned empty for the caller to fill.
            sqlCommand.Append("D_FeePsnType.Name As FeePsnType, D_PsnSSState.Name As Psn_SS_State, M_Person.Exp_Status  AS PersonFeeReasonCode, ");
            sqlCommand.Append("'' As FeeReasonCode, '' As FeeReasonName,M_Person.MEDPSNTYPE as MEDPSNTYPE ");
            // These comma joins act as inner joins, so a person with no matching unit, department,
            // sex, fee type or status row is left out.
            sqlCommand.Append("From M_Person, M_Corporation, M_Department, D_Sex, D_FeePsnType, D_PsnSSState ");
            sqlCommand.Append("Where M_Person.CorpSN = M_Corporation.CorpSN ");
            sqlCommand.Append("And M_Person.Dept_Id = M_Department.Id ");
            sqlCommand.Append("And M_Person.Sex = D_Sex.Code ");
            sqlCommand.Append("And M_Person.FeePsnType = D_FeePsnType.Code ");
            sqlCommand.Append("And M_Person.Status = D_PsnSSState.Code ");
            if (status.Equals("increase"))
            {
                sqlCommand.Append(" And M_Person.Status In ('0','2','3' ) ");

                // A blank Status or "9" applies no extra filter. Any other value is an exact match
                // on top of IN ('0','2','3'), so a value outside that set returns no rows.
                if (queryDataTable.Rows[0]["Status"] != null && !(queryDataTable.Rows[0]["Status"].ToString().Trim()).Equals("") && queryDataTable.Rows[0]["Status"].ToString() != "9")
                {
                    sqlCommand.Append(" And M_Person.Status = '" + EscapeSqlText(queryDataTable.Rows[0]["Status"]) + "'");
                }
            }
            else if (status.Equals("decrease"))
            {
                sqlCommand.Append(" And M_Person.Status = '1' ");
            }

            // The != null test never fires for a DataRow field (a database null is DBNull); the
            // Trim/"" test is what skips blank criteria. SqlNumber rejects non-integer unit and
            // department IDs.
            if (queryDataTable.Rows[0]["CorpSN"] != null && !(queryDataTable.Rows[0]["CorpSN"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" And M_Person.CorpSN = " + SqlNumber(queryDataTable.Rows[0]["CorpSN"]) + " ");
            }
            if (queryDataTable.Rows[0]["Dept_Id"] != null && !(queryDataTable.Rows[0]["Dept_Id"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" And M_Person.Dept_Id = " + SqlNumber(queryDataTable.Rows[0]["Dept_Id"]) + "");
            }
            if (queryDataTable.Rows[0]["Name"] != null && !(queryDataTable.Rows[0]["Name"].ToString().Trim()).Equals(""))
            {
                // Name and IDCard are substring matches: the escaped value is wrapped in % on both
                // sides.
                sqlCommand.Append(" And M_Person.Name Like '%" + EscapeSqlText(queryDataTable.Rows[0]["Name"]) + "%'");
            }
            if (queryDataTable.Rows[0]["IDCard"] != null && !(queryDataTable.Rows[0]["IDCard"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" And M_Person.IDCard Like '%" + EscapeSqlText(queryDataTable.Rows[0]["IDCard"].ToString()) + "%'");
            }

            return OleDbHelper.GetDataSet(sqlCommand.ToString());
        }

        /// <summary>
        /// Finds status '1' persons whose fee type is not in the excluded list and who have no
        /// pending (approveflag 0) change of type '3'. This keeps a person from being submitted for
        /// retirement twice while the first request waits.
        /// </summary>
        public DataSet GetPersonForActiveToRetired(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("SELECT M_PERSON.PSNSN, M_PERSON.IDCARD, M_PERSON.NAME AS PSN_NAME, M_DEPARTMENT.ID AS DEPT_ID, M_DEPARTMENT.NAME AS DEPT_NAME, M_CORPORATION.CORPSN, M_CORPORATION.SSN, M_CORPORATION.NAME AS CORP_NAME, M_CORPORATION.CORPTYPE, M_CORPORATION.PSNACCTMANAGESTATEOFCORP ");
            // The unit is reached through the department's CORP_BELONG, not through
            // M_Person.CorpSN.
            sqlCommand.Append("FROM (M_PERSON LEFT JOIN M_DEPARTMENT ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID) LEFT JOIN M_CORPORATION ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN ");
            sqlCommand.Append("WHERE M_PERSON.STATUS = '1' ");
            sqlCommand.Append("AND M_PERSON.FEEPSNTYPE NOT IN ('12', '13', '14', '17', '20') ");
            sqlCommand.Append(" and M_PERSON.PSNSN not in (select PSNSN from m_psnchgrecord where chgtype='3' and approveflag=0)");

            // "-1" means no unit scope. Any other value matches units whose CORPSN or FEECORP
            // equals it.
            if (!operatorCorpSN.Equals("-1"))
            {
                sqlCommand.Append(" AND (M_CORPORATION.CORPSN = ").Append(operatorCorpSN).Append(" OR M_CORPORATION.FEECORP = ").Append(operatorCorpSN).Append(") ");
            }

            if (queryDataTable.Rows[0]["NAME"] != null && !(queryDataTable.Rows[0]["NAME"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" and M_PERSON.name like '%" + EscapeSqlText(queryDataTable.Rows[0]["NAME"].ToString()) + "%'");
            }
            if (queryDataTable.Rows[0]["IDCARD"] != null && !(queryDataTable.Rows[0]["IDCARD"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" and M_PERSON.idcard like '%" + EscapeSqlText(queryDataTable.Rows[0]["IDCARD"].ToString()) + "%'");
            }
            if (queryDataTable.Rows[0]["CORPSN"] != null && !(queryDataTable.Rows[0]["CORPSN"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" and M_DEPARTMENT.CORP_BELONG=" + queryDataTable.Rows[0]["CORPSN"].ToString().Trim() + "");
            }
            if (queryDataTable.Rows[0]["DEPT_ID"] != null && !(queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" and M_DEPARTMENT.id=" + queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim() + "");
            }

            return OleDbHelper.GetDataSet(sqlCommand.ToString());
        }
        #endregion

        #region 参保人调动

        /// <summary>
        /// 查询参保人单位内转汇款人
        /// </summary>
        /// <param name="queryDataTable">查询条件</param>
        /// <param name="applicationInfo"></param>
        /// <param name="operatorCorpSN"></param>
        /// <returns></returns>
        public DataSet GetPersonCanBeMoveInside(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("select a.psnsn, a.name as psn_name, a.idcard, b.name as corp_name, b.corpsn, ");
            sqlCommand.Append("c.name as dept_name, c.id as dept_id, b.ssn ");
            sqlCommand.Append("from m_person a, m_corporation b, m_department c ");
            sqlCommand.Append("where a.dept_id = c.id ");
            sqlCommand.Append("and a.CorpSN = b.CorpSN ");
            sqlCommand.Append("and a.status = '1' ");
            if (queryDataTable.Rows[0]["CORPSN"] != null && !(queryDataTable.Rows[0]["CORPSN"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append("  And b.CorpSN = " + SqlNumber(queryDataTable.Rows[0]["CORPSN"]) + "");
            }
            if (queryDataTable.Rows[0]["IDCARD"] != null && !(queryDataTable.Rows[0]["IDCARD"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" And a.IDCard Like '%" + EscapeSqlText(queryDataTable.Rows[0]["IDCARD"].ToString().Trim()) + "%'");
            }
            if (queryDataTable.Rows[0]["NAME"] != null && !(queryDataTable.Rows[0]["NAME"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" And a.NAME Like '%" + EscapeSqlText(queryDataTable.Rows[0]["NAME"].ToString().Trim()) + "%'");
            }
            if (queryDataTable.Rows[0]["DEPT_ID"] != null && !queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim().Equals(""))
            {
                sqlCommand.Append(" and a.dept_id=" + queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim() + "");
            }

            return OleDbHelper.ExecuteDataSet(sqlCommand.ToString());
        }

        /// <summary>
        /// Returns without doing anything when there is nothing to save. Each row needs PsnSn,
        /// CorpSN, Dept_Id, NewCorpSN, NewDept_Id and the four name columns.
        /// </summary>
        public void SavePersonMoveInside(string operatorId, DataSet dsPara)
        {
            if (dsPara == null || dsPara.Tables.Count == 0 || dsPara.Tables[0].Rows.Count == 0)
            {
                return;
            }
            string sysDate = Util.GetSysDate();
            // One month value, the first six characters of the system date, is stored for every
            // row in this call.
            string chgMonth = sysDate.Substring(0, 6);
            ArrayList sqlList = new ArrayList();
            for (int i = 0; i < dsPara.Tables[0].Rows.Count; i++)
            {
                // One serial per row links its change record to its detail rows.
                string psnChgSN = Util.GetSerialNo("PSN_CHG_SN");
                string psnSn = Convert.ToString(dsPara.Tables[0].Rows[i]["PsnSn"]);
                string newCorpSN = Convert.ToString(dsPara.Tables[0].Rows[i]["NewCorpSN"]);
                string newDeptId = Convert.ToString(dsPara.Tables[0].Rows[i]["NewDept_Id"]);
                string newDeptName = Convert.ToString(dsPara.Tables[0].Rows[i]["NewDept_Name"]);
                string newCorpName = Convert.ToString(dsPara.Tables[0].Rows[i]["NewCorp_Name"]);
                string corpName = Convert.ToString(dsPara.Tables[0].Rows[i]["Corp_Name"]);
                string deptName = Convert.ToString(dsPara.Tables[0].Rows[i]["Dept_Name"]);
                string corpSN = Convert.ToString(dsPara.Tables[0].Rows[i]["CorpSN"]);
                string deptId = Convert.ToString(dsPara.Tables[0].Rows[i]["Dept_Id"]);

                StringBuilder sb = new StringBuilder();
                // The person's department and unit are overwritten immediately; no approval step
                // applies to this kind of change.
                sb.Append("Update M_Person Set Dept_Id = ").Append(newDeptId).Append(",corpsn=").Append(newCorpSN);
                sb.Append(" where psnsn=").Append(psnSn);
                sqlList.Add(sb.ToString());
                sb.Remove(0, sb.Length);

                sb.Append("INSERT INTO M_PSNCHGRECORD (");
                sb.Append("PSNCHGSN,");
                sb.Append("PSNSN,");
                sb.Append("CHGMONTH,");
                sb.Append("CHGTYPE,");
                sb.Append("CHGREASON,");
                sb.Append("CORPSN,");
                sb.Append("DEPTID,");
                sb.Append("NEWCORPSN,");
                sb.Append("NEWDEPTID,");
                sb.Append("OPERATOR,");
                sb.Append("OPDATE,");
                // The record is stored as already approved, with the operator as approver and the
                // same timestamp for OPDATE and APPROVEDATE. CHGTYPE 'C' is what the print queries
                // select on.
                sb.Append("APPROVEFLAG,APPROVER,APPROVEDATE");
                sb.Append(") VALUES (");
                sb.Append(psnChgSN).Append(",");
                sb.Append(psnSn).Append(",");
                sb.Append(chgMonth).Append(",");
                sb.Append("'C',");
                sb.Append("Null,");
                sb.Append(corpSN).Append(",");
                sb.Append(deptId).Append(",");
                sb.Append(newCorpSN).Append(",");
                sb.Append(newDeptId).Append(",");
                sb.Append(operatorId).Append(",");
                sb.Append(sysDate).Append(",");
                sb.Append("1,");
                sb.Append(operatorId).Append(",");
                sb.Append(sysDate);
                sb.Append(")");
                sqlList.Add(sb.ToString());
                sb.Remove(0, sb.Length);

                // The DEPT_ID detail is always written, even when the department is unchanged.
                // GetPersonForPrintMoveInside filters those rows out with DEPTID <> NEWDEPTID.
                sb.Append("INSERT INTO M_PSNCHGDETAIL (");
                sb.Append("PSNCHGSN,");
                sb.Append("TABLENAME,");
                sb.Append("FIELDNAME,");
                sb.Append("OLDVALUE,");
                sb.Append("OLDDISPLAYVALUE,");
                sb.Append("NEWVALUE,");
                sb.Append("NEWDISPLAYVALUE");
                sb.Append(") VALUES (");
                sb.Append(psnChgSN).Append(",");
                sb.Append("'M_PERSON',");
                sb.Append("'DEPT_ID',");
                sb.Append("'").Append(EscapeSqlText(deptId)).Append("',");
                sb.Append("'").Append(EscapeSqlText(deptName)).Append("',");
                sb.Append("'").Append(EscapeSqlText(newDeptId)).Append("',");
                sb.Append("'").Append(EscapeSqlText(newDeptName)).Append("'");
                sb.Append(")");
                sqlList.Add(sb.ToString());
                sb.Remove(0, sb.Length);

                // A CORPSN detail is added only when the unit changes, using an ordinal string
                // comparison. Example: unit "5"→"5" with department "10"→"11" gives three
                // statements for the row; unit "5"→"6" gives four.
                if (!newCorpSN.Equals(corpSN))
                {
                    sb.Append("INSERT INTO M_PSNCHGDETAIL (");
                    sb.Append("PSNCHGSN,");
                    sb.Append("TABLENAME,");
                    sb.Append("FIELDNAME,");
                    sb.Append("OLDVALUE,");
                    sb.Append("OLDDISPLAYVALUE,");
                    sb.Append("NEWVALUE,");
                    sb.Append("NEWDISPLAYVALUE");
                    sb.Append(") VALUES (");
                    sb.Append(psnChgSN).Append(",");
                    sb.Append("'M_PERSON',");
                    sb.Append("'CORPSN',");
                    sb.Append("'").Append(EscapeSqlText(corpSN)).Append("',");
                    sb.Append("'").Append(EscapeSqlText(corpName)).Append("',");
                    sb.Append("'").Append(EscapeSqlText(newCorpSN)).Append("',");
                    sb.Append("'").Append(EscapeSqlText(newCorpName)).Append("'");
                    sb.Append(")");

                    sqlList.Add(sb.ToString());
                    sb.Remove(0, sb.Length);
                }
            }

            // For each row the batch order is person update, change record, department detail,
            // then the optional unit detail.
            string[] sqlArray = (string[])sqlList.ToArray(typeof(string));
            OleDbHelper.ExecuteUpdate(sqlArray);
        }

        #endregion

        #region 打印

        /// <summary>
        /// 获取打印参保人调剂凭证时参保人的数据
        /// </summary>
        /// <param name="condition">查询参保人的条件，主要是区县和社区</param>
        /// <returns></returns>
        public DataSet GetPersonForPrintMoveInside(string condition)
        {
            // Old unit and department names come from the change record's CORPSN and DEPTID, and
            // new ones from NEWCORPSN and NEWDEPTID through the _1 aliases, not from the person's
            // current row. corpname and SSN repeat the new unit's values.
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("select m_person.psnsn,m_person.name as PsnName,m_person.idcard, ");
            sqlCommand.Append("m_corporation.name as corpnameold,M_department.name as deptnameold, ");
            sqlCommand.Append("m_corporation_1.name as corpnamenew,m_department_1.name as deptnamenew, ");
            sqlCommand.Append("M_CORPORATION.SSN AS SSNOLD,M_CORPORATION_1.SSN AS SSNnew,m_corporation_1.name as corpname,M_CORPORATION_1.SSN AS SSN,");
            sqlCommand.Append("d_corptype.name as corptypename,d_belong.name as belongname  ");
            sqlCommand.Append("FROM ((((M_PSNCHGRECORD LEFT JOIN M_PERSON ON M_PSNCHGRECORD.PSNSN = M_PERSON.PSNSN) ");
            sqlCommand.Append("LEFT JOIN M_CORPORATION ON M_PSNCHGRECORD.CORPSN = M_CORPORATION.CORPSN) ");
            sqlCommand.Append("LEFT JOIN M_DEPARTMENT ON M_PSNCHGRECORD.DEPTID = M_DEPARTMENT.ID) ");
            sqlCommand.Append("LEFT JOIN ((M_CORPORATION AS M_CORPORATION_1 left join d_corptype on m_corporation_1.corptype = d_corptype.code) ");
            sqlCommand.Append("left join d_belong on m_corporation_1.belong=d_belong.code) ON M_PSNCHGRECORD.NEWCORPSN = M_CORPORATION_1.CORPSN) ");
            sqlCommand.Append("LEFT JOIN M_DEPARTMENT AS M_DEPARTMENT_1 ON M_PSNCHGRECORD.NEWDEPTID = M_DEPARTMENT_1.ID ");
            sqlCommand.Append("where M_PSNCHGRECORD.CHGTYPE='C' AND M_PSNCHGRECORD.DEPTID <> M_PSNCHGRECORD.NEWDEPTID ");
            // condition is appended directly after the WHERE clause, so it must be empty or start
            // with a connector such as " and ...".
            sqlCommand.Append(condition);

            return OleDbHelper.GetDataSet(sqlCommand.ToString());
        }

        /// <summary>
        /// 获取打印参保人转诊人员时参保人的数据
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <param name="includedChild">参保人转诊人员报表按是否含子单位查询人员</param>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns></returns>
        public DataSet GetPersonRetired(string corpSN, bool includedChild, string beginTime, string endTime)
        {
            // Selects status '1' persons with fee type '12' or '13' who have a unit-move ('C')
            // record carrying a SOCIALIZED_STREET detail on M_PERSON.
            StringBuilder sqlCommand = new StringBuilder();

            sqlCommand.Append("SELECT M_PERSON.IDCARD, M_PERSON.NAME AS PSN_NAME, D_SEX.NAME AS SEX, ");
            sqlCommand.Append("D_STREET.CODE AS STREET_SSN, D_STREET.NAME AS STREET_NAME, ");
            sqlCommand.Append("M_CORPORATION.SSN, M_CORPORATION.NAME AS CORP_NAME ");
            sqlCommand.Append("FROM ((M_PERSON LEFT JOIN (M_DEPARTMENT LEFT JOIN M_CORPORATION ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN) ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID) LEFT JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE) LEFT JOIN D_STREET ON M_PERSON.SOCIALIZED_STREET = D_STREET.CODE ");
            sqlCommand.Append("WHERE M_PERSON.STATUS = '1' and M_PERSON.FEEPSNTYPE IN ('12', '13') ");

            sqlCommand.Append(" AND EXISTS (SELECT PSNSN ");
            sqlCommand.Append("                 FROM M_PSNCHGRECORD, M_PSNCHGDETAIL ");
            sqlCommand.Append("                 WHERE M_PSNCHGRECORD.PsnChgSN = M_PSNCHGDETAIL.PsnChgSN ");
            sqlCommand.Append("                 AND M_PSNCHGRECORD.CHGTYPE = 'C' ");
            sqlCommand.Append("                 AND M_PSNCHGDETAIL.TABLENAME = 'M_PERSON' ");
            sqlCommand.Append("                 AND M_PSNCHGDETAIL.FIELDNAME = 'SOCIALIZED_STREET' ");
            sqlCommand.Append("                 AND PSNSN = M_PERSON.PSNSN ");

            // The OPDATE range applies only when both bounds are given. The bounds are padded so
            // that a whole-day begin and end cover every time of day: beginTime "123" becomes >=
            // 123000000 and endTime "456" becomes <= 456999999.
            if (!string.IsNullOrEmpty(beginTime) && !string.IsNullOrEmpty(endTime))
            {
                sqlCommand.Append("                 AND M_PSNCHGRECORD.OPDATE >= ").Append(SqlNumber(beginTime)).Append("000000");
                sqlCommand.Append("                AND M_PSNCHGRECORD.OPDATE <= ").Append(SqlNumber(endTime)).Append("999999");
            }

            sqlCommand.Append("              ) ");


            // includedChild also matches units whose FEECORP is corpSN. SqlNumber rejects a
            // non-integer corpSN with ArgumentException.
            if (includedChild)
            {
                sqlCommand.Append(" AND (M_CORPORATION.CORPSN = ").Append(SqlNumber(corpSN)).Append(" OR M_CORPORATION.FEECORP = ").Append(SqlNumber(corpSN)).Append(")");
            }
            else
            {
                sqlCommand.Append(" AND M_CORPORATION.CORPSN = ").Append(SqlNumber(corpSN));
            }

            return OleDbHelper.GetDataSet(sqlCommand.ToString());
        }
        /// <summary>
        /// Lists type '3' change records for persons with fee type '12' or '13'. condition follows
        /// a fixed " and ", so it must be a non-empty bare predicate.
        /// </summary>
        public DataSet GetPersonForPrepareActiveToRetired(string condition)
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("SELECT M_PSNCHGRECORD.PSNCHGSN, M_PERSON.PSNSN, M_PERSON.NAME AS PSN_NAME, M_PERSON.IDCARD, D_SEX.NAME AS SEX, ");
            sqlCommand.Append("D_RETIRETYPE.NAME AS RETIRETYPE, M_PERSON.RETIREDATE, D_FEEPSNTYPE.NAME AS FEEPSNTYPE, D_MEDPSNTYPE.NAME AS MEDPSNTYPE ");
            sqlCommand.Append("FROM ((((((M_PERSON LEFT JOIN M_DEPARTMENT ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID) ");
            sqlCommand.Append("LEFT JOIN M_CORPORATION ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN) ");
            sqlCommand.Append("LEFT JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE) ");
            sqlCommand.Append("LEFT JOIN D_RETIRETYPE ON M_PERSON.RETIRETYPE = D_RETIRETYPE.CODE) ");
            sqlCommand.Append("LEFT JOIN D_FEEPSNTYPE ON M_PERSON.FEEPSNTYPE = D_FEEPSNTYPE.CODE) ");
            sqlCommand.Append("LEFT JOIN D_MEDPSNTYPE ON M_PERSON.MEDPSNTYPE = D_MEDPSNTYPE.CODE ) ");
            // The WHERE test on CHGTYPE removes rows with no change record, so this LEFT JOIN acts
            // as an inner join. A person with several type '3' records appears once per record.
            sqlCommand.Append("LEFT JOIN M_PSNCHGRECORD ON M_PERSON.PSNSN = M_PSNCHGRECORD.PSNSN ");
            sqlCommand.Append("WHERE M_PSNCHGRECORD.CHGTYPE = '3' ");
            sqlCommand.Append("AND M_PERSON.FEEPSNTYPE IN ('12','13') ");
            sqlCommand.Append(" and ");
            sqlCommand.Append(condition);

            return OleDbHelper.GetDataSet(sqlCommand.ToString());
        }

        /// <summary>
        /// Same joins as the prepare query, plus unit type and belong names, and without the fee
        /// type filter. condition again follows " and ", so it must be a bare predicate.
        /// </summary>
        public DataSet GetPersonForPrintActiveToRetired(string condition)
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("SELECT M_CORPORATION.NAME AS CORP_NAME, M_CORPORATION.SSN, D_CORPTYPE.NAME AS CORPTYPE, D_BELONG.NAME AS BELONG, ");
            sqlCommand.Append("M_PERSON.NAME AS PSN_NAME, M_PERSON.IDCARD, D_SEX.NAME AS SEX, D_RETIRETYPE.NAME AS RETIRETYPE, M_PERSON.RETIREDATE, ");
            sqlCommand.Append("D_FEEPSNTYPE.NAME AS FEEPSNTYPE, D_MEDPSNTYPE.NAME AS MEDPSNTYPE ");
            sqlCommand.Append("FROM ((((((M_PERSON LEFT JOIN M_DEPARTMENT ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID) ");
            sqlCommand.Append("LEFT JOIN ((M_CORPORATION LEFT JOIN D_CORPTYPE ON M_CORPORATION.CORPTYPE = D_CORPTYPE.CODE) ");
            sqlCommand.Append("LEFT JOIN D_BELONG ON M_CORPORATION.BELONG = D_BELONG.CODE) ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN) ");
            sqlCommand.Append("LEFT JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE) ");
            sqlCommand.Append("LEFT JOIN D_RETIRETYPE ON M_PERSON.RETIRETYPE = D_RETIRETYPE.CODE) ");
            sqlCommand.Append("LEFT JOIN D_FEEPSNTYPE ON M_PERSON.FEEPSNTYPE = D_FEEPSNTYPE.CODE) ");
            sqlCommand.Append("LEFT JOIN D_MEDPSNTYPE ON M_PERSON.MEDPSNTYPE = D_MEDPSNTYPE.CODE ) ");
            sqlCommand.Append("LEFT JOIN M_PSNCHGRECORD ON M_PERSON.PSNSN = M_PSNCHGRECORD.PSNSN ");
            sqlCommand.Append("WHERE M_PSNCHGRECORD.CHGTYPE = '3' ");
            sqlCommand.Append(" and ");
            sqlCommand.Append(condition);

            return OleDbHelper.GetDataSet(sqlCommand.ToString());
        }

        /// <summary>
        /// Any type other than "increase" produces the decrease report.
        /// </summary>
        public DataSet GetPersonForPrintReport89(string type, string condition)
        {
            StringBuilder sqlCommand = new StringBuilder();
            if (type.Equals("increase"))
            {
                sqlCommand.Append("SELECT M_PSNCHGRECORD.PSNCHGSN, M_PSNCHGRECORD.PSNSN, M_PERSON.IDCARD, M_PERSON.NAME AS PSNNAME,");
                sqlCommand.Append(" D_SEX.NAME AS SEXNAME, D_FEEPSNTYPE.NAME AS FEEPSNTYPE, D_MEDPSNTYPE.NAME AS MEDPSNTYPE,");
                sqlCommand.Append(" M_CORPORATION.CORPSN, M_CORPORATION.SSN, M_CORPORATION.NAME AS CORPNAME,");
                sqlCommand.Append(" M_DEPARTMENT.ID AS DEPT_ID, M_DEPARTMENT.NAME AS DEPTNAME,");
                sqlCommand.Append(" M_PSNCHGRECORD.CHGMONTH, M_PSNCHGRECORD.CHGREASON AS CHG_REASON_CODE, D_PSNFEEREASON.NAME AS RSNNAME,");
                sqlCommand.Append(" D_CORPTYPE.NAME AS CORPTYPENAME, D_BELONG.NAME AS BELONGNAME");
                sqlCommand.Append(" FROM (((M_PSNCHGRECORD LEFT JOIN D_PSNFEEREASON ON M_PSNCHGRECORD.CHGREASON = D_PSNFEEREASON.CODE)");
                sqlCommand.Append(" LEFT JOIN (((M_PERSON LEFT JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE)");
                sqlCommand.Append(" LEFT JOIN D_FEEPSNTYPE ON M_PERSON.FEEPSNTYPE = D_FEEPSNTYPE.CODE)");
                sqlCommand.Append(" LEFT JOIN D_MEDPSNTYPE ON M_PERSON.MEDPSNTYPE = D_MEDPSNTYPE.CODE) ON M_PSNCHGRECORD.PSNSN = M_PERSON.PSNSN)");
                sqlCommand.Append(" LEFT JOIN ((M_CORPORATION LEFT JOIN D_CORPTYPE ON M_CORPORATION.CORPTYPE = D_CORPTYPE.CODE)");
                sqlCommand.Append(" LEFT JOIN D_BELONG ON M_CORPORATION.BELONG = D_BELONG.CODE) ON M_PSNCHGRECORD.CORPSN = M_CORPORATION.CORPSN)");
                sqlCommand.Append(" LEFT JOIN M_DEPARTMENT ON M_PSNCHGRECORD.DEPTID = M_DEPARTMENT.ID");
                // The increase report covers change types '1', '2' and '3' for persons whose
                // status is now '1'.
                sqlCommand.Append(" WHERE M_PSNCHGRECORD.CHGTYPE IN ('1', '2', '3') ");
                sqlCommand.Append(" AND M_PERSON.STATUS = '1' ");
                sqlCommand.Append(" and ");
                // condition sits in the middle of the SQL, with AND clauses and ORDER BY appended
                // after it, so it must be a plain predicate without its own ORDER BY.
                sqlCommand.Append(condition);

                //参保人增加打印分两部分，首先是存在死亡人释放的人
                StringBuilder sqlCommand1 = new StringBuilder();
                sqlCommand1.Append(" AND M_PSNCHGRECORD.CHGREASON = '12' ");
                sqlCommand1.Append(" order by M_PSNCHGRECORD.CHGREASON,M_PERSON.idcard");

                // Runs the query twice, first with reason '12' and then with every other reason,
                // each sorted by reason and ID card.
                DataSet dsIncludeReleased = OleDbHelper.GetDataSet(sqlCommand.ToString() + sqlCommand1.ToString());

                //然后是不包括14种释放参保人的其他增加参保人
                StringBuilder sqlCommand2 = new StringBuilder();
                sqlCommand2.Append(" AND M_PSNCHGRECORD.CHGREASON <> '12' ");
                sqlCommand2.Append(" order by M_PSNCHGRECORD.CHGREASON,M_PERSON.idcard");

                DataSet dsNotIncludeReleased = OleDbHelper.GetDataSet(sqlCommand.ToString() + sqlCommand2.ToString());

                // Merge adds the second result's rows into the first DataSet; when the tables have
                // no primary key, those rows follow the reason-12 rows.
                dsIncludeReleased.Merge(dsNotIncludeReleased);
                return dsIncludeReleased;
            }
            else
            {
                sqlCommand.Append("SELECT M_PSNCHGRECORD.PSNCHGSN, M_PSNCHGRECORD.PSNSN, M_PERSON.IDCARD, M_PERSON.NAME AS PSNNAME,");
                sqlCommand.Append(" D_SEX.NAME AS SEXNAME, D_FEEPSNTYPE.NAME AS FEEPSNTYPE, D_MEDPSNTYPE.NAME AS MEDPSNTYPE,");
                sqlCommand.Append(" M_CORPORATION.CORPSN, M_CORPORATION.SSN, M_CORPORATION.NAME AS CORPNAME,");
                sqlCommand.Append(" M_DEPARTMENT.ID AS DEPT_ID, M_DEPARTMENT.NAME AS DEPTNAME,");
                sqlCommand.Append(" M_PSNCHGRECORD.CHGMONTH, M_PSNCHGRECORD.CHGREASON AS CHG_REASON_CODE, D_PSNSTOPFEEREASON.NAME AS RSNNAME,");
                sqlCommand.Append(" D_CORPTYPE.NAME AS CORPTYPENAME, D_BELONG.NAME AS BELONGNAME");
                sqlCommand.Append(" FROM (((M_PSNCHGRECORD LEFT JOIN D_PSNSTOPFEEREASON ON M_PSNCHGRECORD.CHGREASON = D_PSNSTOPFEEREASON.CODE)");
                sqlCommand.Append(" LEFT JOIN (((M_PERSON LEFT JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE)");
                sqlCommand.Append(" LEFT JOIN D_FEEPSNTYPE ON M_PERSON.FEEPSNTYPE = D_FEEPSNTYPE.CODE)");
                sqlCommand.Append(" LEFT JOIN D_MEDPSNTYPE ON M_PERSON.MEDPSNTYPE = D_MEDPSNTYPE.CODE) ON M_PSNCHGRECORD.PSNSN = M_PERSON.PSNSN)");
                sqlCommand.Append(" LEFT JOIN ((M_CORPORATION LEFT JOIN D_CORPTYPE ON M_CORPORATION.CORPTYPE = D_CORPTYPE.CODE)");
                sqlCommand.Append(" LEFT JOIN D_BELONG ON M_CORPORATION.BELONG = D_BELONG.CODE) ON M_PSNCHGRECORD.CORPSN = M_CORPORATION.CORPSN)");
                sqlCommand.Append(" LEFT JOIN M_DEPARTMENT ON M_PSNCHGRECORD.DEPTID = M_DEPARTMENT.ID");
                // The decrease report covers change type '2' for persons whose status is now '2'
                // or '3'. It is a single query sorted by reason and ID card after condition.
                sqlCommand.Append(" WHERE M_PSNCHGRECORD.CHGTYPE = '2'");
                sqlCommand.Append(" AND M_PERSON.STATUS IN ('2', '3') ");
                sqlCommand.Append(" and ");
                sqlCommand.Append(condition);
                sqlCommand.Append(" ORDER BY M_PSNCHGRECORD.CHGREASON, M_PERSON.IDCARD ");

                return OleDbHelper.GetDataSet(sqlCommand.ToString());
            }
        }
        #endregion

        #region 参保人变更审批主页面的查询方法

        /// <summary>
        /// 参保人增员审批
        /// </summary>
        /// <param name="dataTable">审批范围查询条件</param>
        /// <param name="applicationInfo"></param>
        /// <param name="operatorCorpSN"></param>
        /// <returns></returns>
        public DataSet GetPersonForIncreaseApprove(DataTable dataTable, string applicationInfo, string operatorCorpSN)
        {
            // Lists pending increase records, matching what IncreaseOrDecrease writes when
            // approval is required.
            return GetPersonForINcreaseorDecreaseApprove(dataTable, "increaseapprove", applicationInfo, operatorCorpSN);
        }

        /// <summary>
        /// 参保人减员审批
        /// </summary>
        /// <param name="dataTable">审批范围查询条件</param>
        /// <param name="applicationInfo"></param>
        /// <param name="operatorCorpSN"></param>
        /// <returns></returns>
        public DataSet GetPersonForDecreaseApprove(DataTable dataTable, string applicationInfo, string operatorCorpSN)
        {
            // Lists pending decrease records, matching what IncreaseOrDecrease writes when
            // approval is required.
            return GetPersonForINcreaseorDecreaseApprove(dataTable, "decreaseapprove", applicationInfo, operatorCorpSN);
        }

        /// <summary>
        /// Returns pending (approveflag 0) records of type '1' with person status '11', or type '2'
        /// with status '21', together with the reason name from the matching dictionary.
        /// </summary>
        private DataSet GetPersonForINcreaseorDecreaseApprove(DataTable queryDataTable, string status, string applicationInfo, string operatorCorpSN)
        {
            StringBuilder sqlCommand = new StringBuilder();

            if (status.Equals("increaseapprove"))
            {
                sqlCommand.Append("Select a.PsnSN, a.IDCard, a.Name As Psn_Name, b.Name As Corp_Name, c.Name As Dept_Name, d.Name As Sex, e.Name As FeePsnType, f.Name As Psn_SS_State,  D_PSNFEEREASON.name As FeeReasonName ");
                sqlCommand.Append("From M_Person a, M_Corporation b,D_Sex d, M_Department c,D_FeePsnType e, D_PsnSSState f,D_PSNFEEREASON ,m_psnchgrecord  ");
                // Unit b is joined both to the department's Corp_Belong and to the person's
                // corpsn, so both must point to the same unit.
                sqlCommand.Append(" Where  a.Dept_Id = c.Id and  a.Sex = d.Code And b.CorpSN = c.Corp_Belong And a.FeePsnType = e.Code ");
                sqlCommand.Append(" And a.Status = f.Code  and a.corpsn=b.corpsn and m_psnchgrecord.psnsn=a.psnsn and M_PSNCHGRECORD.CHGREASON=D_PSNFEEREASON.code and M_PSNCHGRECORD.chgType='1' and M_PSNCHGRECORD.approveflag=0 ");
                sqlCommand.Append(" And a.Status = '11' ");
            }
            else
            {
                sqlCommand.Append("Select a.PsnSN, a.IDCard, a.Name As Psn_Name, b.Name As Corp_Name, c.Name As Dept_Name, d.Name As Sex, e.Name As FeePsnType, f.Name As Psn_SS_State,  D_PSNSTOPFEEREASON.name As FeeReasonName ");
                sqlCommand.Append("From M_Person a, M_Corporation b,D_Sex d, M_Department c,D_FeePsnType e, D_PsnSSState f,D_PSNSTOPFEEREASON ,m_psnchgrecord  ");
                sqlCommand.Append(" Where  a.Dept_Id = c.Id and  a.Sex = d.Code And b.CorpSN = c.Corp_Belong And a.FeePsnType = e.Code ");
                sqlCommand.Append(" And a.Status = f.Code  and a.corpsn=b.corpsn and m_psnchgrecord.psnsn=a.psnsn and M_PSNCHGRECORD.CHGREASON=D_PSNSTOPFEEREASON.code and M_PSNCHGRECORD.chgType='2' and M_PSNCHGRECORD.approveflag=0 ");
                sqlCommand.Append(" And a.Status = '21' ");
            }

            //单位范围为逗号分隔的单位顺序号，逐个作为参数
            ArrayList parameters = new ArrayList();
            sqlCommand.Append(" And b.CorpSn In (");
            // CORPRANGE is a comma-separated list of unit numbers, each bound as a positional
            // parameter. Example: "5,8" gives In (?,?) with 5 and 8. Convert.ToDecimal throws
            // FormatException on a non-number or an empty item, including an empty CORPRANGE.
            foreach (string corpSN in queryDataTable.Rows[0]["CORPRANGE"].ToString().Split(','))
            {
                sqlCommand.Append(parameters.Count == 0 ? "?" : ",?");
                parameters.Add(new OleDbParameter("?", Convert.ToDecimal(corpSN)));
            }
            sqlCommand.Append(")");

            if (queryDataTable.Rows[0]["NAME"] != null && !(queryDataTable.Rows[0]["NAME"].ToString().Trim()).Equals(""))
            {
                // Name and ID card are inlined as escaped literals, so they add no ? markers and
                // do not shift parameter positions.
                sqlCommand.Append(" and a.name like '%" + EscapeSqlText(queryDataTable.Rows[0]["NAME"].ToString()) + "%'");
            }
            if (queryDataTable.Rows[0]["IDCARD"] != null && !(queryDataTable.Rows[0]["IDCARD"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" and a.idcard like '%" + EscapeSqlText(queryDataTable.Rows[0]["IDCARD"].ToString()) + "%'");
            }
            if (queryDataTable.Rows[0]["CORPSN"] != null && !(queryDataTable.Rows[0]["CORPSN"].ToString().Trim()).Equals(""))
            {
                // OleDb matches ? markers by position. These parameters are added after the range
                // values and in the same order as their markers in the SQL.
                sqlCommand.Append(" and a.CORPsn=?");
                parameters.Add(new OleDbParameter("?", Convert.ToDecimal(queryDataTable.Rows[0]["CORPSN"].ToString().Trim())));
            }
            if (queryDataTable.Rows[0]["DEPT_ID"] != null && !(queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" and a.dept_id=?");
                parameters.Add(new OleDbParameter("?", Convert.ToDecimal(queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim())));
            }
            return OleDbHelper.ExecuteDataSet(sqlCommand.ToString(), (OleDbParameter[])parameters.ToArray(typeof(OleDbParameter)));
        }

        #endregion

        #region 参保人变更档案审批保存Private方法

        /// <summary>
        /// 参保人增加减少审批共用方法
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="dsPara"></param>
        /// <param name="chgType">1 参保人增加操作，2 参保人减少操作</param>
        /// <returns></returns>
        private int IncreaseOrDecreaseApprove(string operatorId, DataSet dsPara, string chgType)
        {
            // Slot 2i sets the person status and slot 2i+1 closes the pending record, two
            // statements per input row.
            int rowCountAdd = dsPara.Tables[0].Rows.Count;
            string[] sqlArray = new string[2 * rowCountAdd];

            for (int i = 0; i < dsPara.Tables[0].Rows.Count; i++)
            {
                string psnSN = dsPara.Tables[0].Rows[i]["PsnSN"].ToString();
                string resultStatus = Convert.ToString(dsPara.Tables[0].Rows[i]["ResultStatus"]);

                string statusCode = "";
                string approveFlag = "";
                if (chgType.Equals("1"))
                {
                    // Increase: "通过" gives status "1" with flag "1"; anything else gives status
                    // "0" with flag "2".
                    if (resultStatus.Equals("通过"))
                    {
                        statusCode = "1";
                        approveFlag = "1";
                    }
                    else
                    {
                        statusCode = "0";
                        approveFlag = "2";
                    }
                }
                else
                {
                    // Decrease: "通过" gives status "2" with flag "1"; anything else puts the person
                    // back to "1" with flag "2".
                    if (resultStatus.Equals("通过"))
                    {
                        statusCode = "2";
                        approveFlag = "1";
                    }
                    else
                    {
                        statusCode = "1";
                        approveFlag = "2";
                    }
                }
                sqlArray[(2 * i)] = "Update M_Person Set Status = '" + statusCode + "' Where PsnSN =  " + psnSN;

                string approveDate = Util.GetSysDate();
                // If no date is available, the loop stops; slots not yet filled stay null when the
                // array is passed on.
                if (approveDate == null) { break; }
                // Matches by person and change type among pending records rather than by serial,
                // so every pending record of that type for the person gets the same decision.
                sqlArray[(2 * i + 1)] = "update M_PsnChgRecord set APPROVEFLAG=" + approveFlag + ",APPROVER=" + operatorId + ",APPROVEDATE=" + approveDate + " where APPROVEFLAG=0  and psnsn=" + psnSN + " and ChgType=" + chgType;
            }
            OleDbHelper.ExecuteUpdate(sqlArray);

            return 0;
        }

        #endregion

        #region 参保人转终审批

        /// <summary>
        /// Lists pending type '3' change records. The four blank columns are filled afterwards with
        /// the display values stored in each record's detail rows.
        /// </summary>
        public DataSet GetPersonForActiveToRetiredApprove(DataTable queryDataTable, string operatorCorpSN)
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("SELECT M_PSNCHGRECORD.PSNCHGSN, M_PERSON.PSNSN, M_PERSON.NAME AS PSN_NAME, M_PERSON.IDCARD, D_SEX.NAME AS SEX, ");
            sqlCommand.Append("'' AS RETIRETYPE, '' as RETIREDATE, '' AS FEEPSNTYPE, '' AS MEDPSNTYPE ");
            sqlCommand.Append("FROM (((M_PERSON LEFT JOIN M_DEPARTMENT ON M_PERSON.DEPT_ID = M_DEPARTMENT.ID) ");
            sqlCommand.Append("LEFT JOIN M_CORPORATION ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN) ");
            sqlCommand.Append("LEFT JOIN D_SEX ON M_PERSON.SEX = D_SEX.CODE) ");
            sqlCommand.Append("LEFT JOIN M_PSNCHGRECORD ON M_PERSON.PSNSN = M_PSNCHGRECORD.PSNSN ");
            sqlCommand.Append("WHERE M_PSNCHGRECORD.CHGTYPE = '3' ");
            sqlCommand.Append("AND M_PSNCHGRECORD.approveflag=0 ");

            // "-1" means no unit scope. Any other value matches units whose CORPSN or FEECORP
            // equals it.
            if (!operatorCorpSN.Equals("-1"))
            {
                sqlCommand.Append(" AND (M_CORPORATION.CORPSN = ").Append(operatorCorpSN).Append(" OR M_CORPORATION.FEECORP = ").Append(operatorCorpSN).Append(") ");
            }

            if (queryDataTable.Rows[0]["NAME"] != null && !(queryDataTable.Rows[0]["NAME"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" and M_PERSON.name like '%").Append(EscapeSqlText(queryDataTable.Rows[0]["NAME"].ToString())).Append("%'");
            }
            if (queryDataTable.Rows[0]["IDCARD"] != null && !(queryDataTable.Rows[0]["IDCARD"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" and M_PERSON.idcard like '%").Append(EscapeSqlText(queryDataTable.Rows[0]["IDCARD"].ToString())).Append("%'");
            }
            if (queryDataTable.Rows[0]["CORPSN"] != null && !(queryDataTable.Rows[0]["CORPSN"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" and M_DEPARTMENT.CORP_BELONG=" + queryDataTable.Rows[0]["CORPSN"].ToString().Trim() + "");
            }
            if (queryDataTable.Rows[0]["DEPT_ID"] != null && !(queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim()).Equals(""))
            {
                sqlCommand.Append(" and M_DEPARTMENT.id=" + queryDataTable.Rows[0]["DEPT_ID"].ToString().Trim() + "");
            }

            DataSet ds = OleDbHelper.GetDataSet(sqlCommand.ToString());

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                // One detail query per listed record. sb is cleared after each query so that the
                // next record's SQL starts empty.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string psnchgsn = System.Convert.ToString(dr["PSNCHGSN"]);
                    sb.Append("select * from m_psnchgdetail where PSNCHGSN=").Append(psnchgsn);

                    DataSet ds1 = OleDbHelper.GetDataSet(sb.ToString());
                    foreach (DataRow dr1 in ds1.Tables[0].Rows)
                    {
                        string fieldName = System.Convert.ToString(dr1["FIELDNAME"]);
                        // Each FIELDNAME must be a column of the result, such as RETIRETYPE,
                        // RETIREDATE, FEEPSNTYPE or MEDPSNTYPE; otherwise the DataRow indexer
                        // throws ArgumentException. When one record has two details for the same
                        // field, the later one overwrites the earlier.
                        dr[fieldName] = System.Convert.ToString(dr1["NEWDISPLAYVALUE"]);
                    }

                    sb.Remove(0, sb.Length);
                }
            }
            return ds;
        }
        #endregion
    }
}
