/*
 * Serves retirement-benefit audit data and designated-hospital change records from a database that
 * DatabaseFactory builds for MsSqlCe with a decrypted connection string. It derives from
 * MarshalByRefObject, so callers in another AppDomain can reach it by reference. Read methods run
 * a query either through the db helpers or through the private GetDataTable/GetScalar pair, which
 * open a new connection on each call and bind string parameters. Write methods that take string
 * arrays pair a fixed column list with the array by position through CreateParameters. Public
 * write wrappers open a transaction, call the overload that takes a transaction, commit, and roll
 * back before rethrowing on failure; SaveTreatmentComputeResult chains several of those overloads
 * inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;
using System.Data.Common;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using System.Windows.Forms;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 北京本级离退休待遇审核SQLCeService
    /// </summary>
    public class RetireAuditService : MarshalByRefObject, IRetireAuditService
    {
        /// <summary>
        /// Static field, so it is read once when the type initializes and then shared by every
        /// instance; each instance builds its own db from it.
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();
        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, RetireAuditService.ConnectionString);
        /// <summary>
        /// Many query methods store their latest result here as well as returning it, so the field
        /// always holds the table from the most recent such call on this instance.
        /// </summary>
        private DataTable dtResult;

        /// <summary>
        /// 创建字符串类型的参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private DbParameter CreateParameter(string name, string value)
        {
            // A null value becomes an empty string, so the parameter always carries text; a null
            // psnsn therefore matches rows whose PSNSN is '' rather than rows where it is NULL.
            DbParameter param = db.CreateParameter(name, DbType.String);
            param.Value = value ?? string.Empty;
            return param;
        }

        /// <summary>
        /// 执行带参数的查询，返回数据表
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private DataTable GetDataTable(string strSql, params DbParameter[] parameters)
        {
            DataTable dt = new DataTable("Table");
            // The connection lives only for this call: the reader is closed first and then the
            // connection is disposed, even when Load or ExecuteReader throws.
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                DbCommand dbCommand = db.CreateCommand(CommandType.Text, strSql);
                dbCommand.Connection = conn;
                // With no parameters passed, the params array is empty and AddRange adds nothing.
                dbCommand.Parameters.AddRange(parameters);
                using (DbDataReader dataReader = dbCommand.ExecuteReader())
                {
                    // DataTable.Load reads every row and builds the columns from the reader's
                    // schema, so the table stays usable after the connection is gone.
                    dt.Load(dataReader);
                }
            }
            return dt;
        }

        /// <summary>
        /// 执行带参数的查询，返回第一行第一列
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private object GetScalar(string strSql, params DbParameter[] parameters)
        {
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                DbCommand dbCommand = db.CreateCommand(CommandType.Text, strSql);
                dbCommand.Connection = conn;
                dbCommand.Parameters.AddRange(parameters);
                // Returning inside the using disposes the connection after the value is read;
                // ADO.NET gives null when there is no row and DBNull when the first column is
                // NULL.
                return dbCommand.ExecuteScalar();
            }
        }

        /// <summary>
        /// 按列名创建一组字符串参数，值为"null"时写入空值
        /// </summary>
        /// <param name="columns"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        private DbParameter[] CreateParameters(string[] columns, string[] values)
        {
            // The columns and values arrays are matched by index: values must be at least as long
            // as columns (a shorter array throws IndexOutOfRangeException), and any extra values
            // are ignored.
            DbParameter[] parameters = new DbParameter[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                // Each column name gets an "@" prefix, so the SQL built by callers must use
                // @COLUMN placeholders with the same spelling.
                DbParameter param = db.CreateParameter("@" + columns[i], DbType.String);
                string text = Convert.ToString(Util.GetSqlParamValueToString(values[i]));
                // The text returned by Util.GetSqlParamValueToString is compared with the literal
                // "null"; a match stores a database NULL, and any other text, including an empty
                // string, is stored as it stands.
                param.Value = text == "null" ? (object)DBNull.Value : text;
                parameters[i] = param;
            }
            return parameters;
        }

        /// <summary>
        /// 根据数据行中的值创建参数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="asText">是否按文本保存（空值保存为空字符串）</param>
        /// <returns></returns>
        private DbParameter CreateRowParameter(string name, object value, bool asText)
        {
            DbParameter param = db.CreateParameter(name, DbType.String);
            // With asText false, null and DBNull become a database NULL; with asText true they go
            // through Convert.ToString, which yields an empty string for both, so the column
            // receives ''.
            if (!asText && (value == null || value is DBNull))
            {
                param.Value = DBNull.Value;
            }
            else
            {
                // Non-null values of any type are stored as their Convert.ToString text, because
                // every parameter here is typed DbType.String.
                param.Value = Convert.ToString(value);
            }
            return param;
        }

        public int GetPersonJFMonths(int retirementAge)
        {
            // Clamps the age to the 40..70 range before the lookup: 35 becomes 40, 75 becomes 70,
            // and 60 is used as it is.
            if (retirementAge < 40)
            {
                retirementAge = 40;
            }
            if (retirementAge > 70)
            {
                retirementAge = 70;
            }

            // Only rows with STATUS=1 count; the age is an int, so it is written into the SQL text
            // as a plain number.
            string strSql = string.Format("select MONTHS from P_TS_JFMonths where OLD={0} and STATUS=1", retirementAge);
            object obj = db.ExecuteScalar(strSql);
            // A missing row makes ExecuteScalar return null, and the method then reports 0 months.
            if (obj != null)
            {
                return Convert.ToInt32(obj);
            }
            return 0;
        }

        public DataTable GetPersonBaseInfo(string psnsn)
        {
            // Returns every column of M_PERSON_TS for the person and also leaves the table in
            // dtResult.
            string strSql = "select * from M_PERSON_TS where PSNSN=@PSNSN";
            dtResult = GetDataTable(strSql, CreateParameter("@PSNSN", psnsn));
            return dtResult;
        }

        public bool IsExistPsnFeeInfo(string psnsn)
        {
            string strSql = "select count(*) from M_PERSON_TS_JFXX where PSNSN=@PSNSN";
            // A count of 0 gives false and any positive count gives true.
            int iCount = Convert.ToInt32(GetScalar(strSql, CreateParameter("@PSNSN", psnsn)));
            if (iCount > 0)
            {
                return true;
            }
            return false;
        }

        public DataTable GetPersonFeeInfo(string psnsn)
        {
            // Rows are ordered by QRQ so callers receive the fee periods in that column's order.
            string strSql = "select * from M_PERSON_TS_JFXX where PSNSN=@PSNSN order by QRQ";
            dtResult = GetDataTable(strSql, CreateParameter("@PSNSN", psnsn));
            return dtResult;
        }

        public DataTable GetPersonsByCorp(string djzh, string psnName, string psnSSN, string retireYM)
        {
            StringBuilder strWhere = new StringBuilder();
            List<DbParameter> paramList = new List<DbParameter>();
            // The DJZH filter is always applied, and each optional filter below is added only when
            // its argument is not "". A null argument is not "", so its filter is still added with
            // an empty-string value: a null psnName becomes LIKE '%%', and a null psnSSN becomes
            // BZHM=''.
            strWhere.Append("select * from M_PERSON_TS where DJZH=@DJZH");
            paramList.Add(CreateParameter("@DJZH", djzh));
            if (psnName != "")
            {
                // Concatenating the wildcards around the parameter gives a substring match, so
                // "Li" matches any XM that contains "Li".
                strWhere.Append(" and XM like '%' + @XM + '%'");
                paramList.Add(CreateParameter("@XM", psnName));
            }
            if (psnSSN != "")
            {
                strWhere.Append(" and BZHM=@BZHM");
                paramList.Add(CreateParameter("@BZHM", psnSSN));
            }
            if (retireYM != "")
            {
                strWhere.Append(" and TXRQ=@TXRQ");
                paramList.Add(CreateParameter("@TXRQ", retireYM));
            }
            strWhere.Append(" order by TXRQ,XM ASC");

            // The optional filters are appended in the same order their parameters are added, so
            // the SQL text and paramList stay in step.
            dtResult = GetDataTable(strWhere.ToString(), paramList.ToArray());
            return dtResult;
        }

        public decimal GetCAverageByYear(int year)
        {
            // When no row exists for the year, ExecuteScalar returns null and Convert.ToDecimal
            // turns it into 0.
            string strSql = string.Format("select AVERAGESALARYBYYEAR from P_TS_AVERAGESALARY where YEAR={0}", year);
            decimal retValue = Convert.ToDecimal(db.ExecuteScalar(strSql));
            return retValue;
        }

        public DataTable GetAllCAverage()
        {
            string strSql = "select YEAR,AVERAGESALARYBYYEAR,AVERAGESALARYBYMONTH from P_TS_AVERAGESALARY order by YEAR";
            // Returns every year with both the yearly and the monthly average, ordered by YEAR.
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        public DataTable GetAllXFeeBase(string psnsn)
        {
            // Runs no query: it returns whatever table the last query method stored in dtResult on
            // this instance, or null if none has run yet.
            return dtResult;
        }

        public void UpdatePersonInfo(string[] psnInfo)
        {
            // Runs the update in its own transaction; SaveTreatmentComputeResult instead calls the
            // private overload inside a larger transaction.
            using (DbConnection conn = db.CreateConnection())
            using (DbTransaction trans = db.BeginTransaction(conn))
            {
                try
                {
                    UpdatePersonInfo(psnInfo, trans);
                    trans.Commit();
                }
                catch
                {
                    // Rolls back and then rethrows with a bare throw, so the caller sees the
                    // original exception and stack.
                    trans.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 修改人员民族、性别等信息
        /// </summary>
        /// <param name="psnInfo"></param>
        /// <param name="trans"></param>
        private void UpdatePersonInfo(string[] psnInfo, DbTransaction trans)
        {
            // The 28 names must line up one to one with psnInfo: psnInfo[0] is PSNSN and is used
            // only in the WHERE clause, and the other 27 entries fill the SET list.
            string[] columns = { "PSNSN", "GRSF", "NZ", "XB", "HKXZ", "CSRQ", "MZ", "GZRQ", "TXRQ", "JSZW", "GJJS",
                "RETIRETYPE", "INSURANCEREASON", "CATEGORIES", "TOTALDISABILITY", "ABILITY", "DEGREFLAG",
                "ORDERSTYPE", "GDBL", "TCZFJE", "QSZFNY", "CBNY", "SYGDBL", "STNX", "JFNX", "AGE", "ZZDATE", "YJFQSDATE" };

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("UPDATE M_PERSON_TS SET ");
            sbSql.Append("GRSF=@GRSF,NZ=@NZ,XB=@XB,HKXZ=@HKXZ,");
            sbSql.Append("CSRQ=@CSRQ,MZ=@MZ,GZRQ=@GZRQ,TXRQ=@TXRQ,JSZW=@JSZW,GJJS=@GJJS,");
            sbSql.Append("RETIRETYPE=@RETIRETYPE,INSURANCEREASON=@INSURANCEREASON,CATEGORIES=@CATEGORIES,TOTALDISABILITY=@TOTALDISABILITY,ABILITY=@ABILITY,DEGREFLAG=@DEGREFLAG,");
            sbSql.Append("ORDERSTYPE=@ORDERSTYPE,GDBL=@GDBL,TCZFJE=@TCZFJE,QSZFNY=@QSZFNY,CBNY=@CBNY,SYGDBL=@SYGDBL,STNX=@STNX,JFNX=@JFNX,AGE=@AGE,ZZDATE=@ZZDATE,YJFQSDATE = @YJFQSDATE WHERE PSNSN=@PSNSN");

            // Every value is bound as a string, and an entry whose converted text is "null" is
            // written as NULL.
            db.ExecuteNonQuery(trans, CommandType.Text, sbSql.ToString(), CreateParameters(columns, psnInfo));
        }
        /// <summary>
        /// 保存核定结果
        /// </summary>
        /// <param name="compResult"></param>
        public void AddTreaCompResult(string[] compResult)
        {
            // Runs one insert in its own transaction; repeated calls add more rows for the same
            // person, because nothing is deleted first.
            using (DbConnection conn = db.CreateConnection())
            using (DbTransaction trans = db.BeginTransaction(conn))
            {
                try
                {
                    AddTreaCompResult(compResult, trans);
                    trans.Commit();
                }
                catch
                {
                    trans.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 保存核定结果,带事务
        /// </summary>
        /// <param name="compResult"></param>
        /// <param name="trans"></param>
        public void AddTreaCompResult(string[] compResult, DbTransaction trans)
        {
            // The 17 names must line up with compResult by position, with compResult[0] holding
            // the PSNSN.
            string[] columns = { "PSNSN", "ORDERTYPE", "BASE_JFJS", "BASE_JFBL", "BASE_JFJE",
                "PERSON_JFYS", "PERSON_JFJE", "PERSON_JFBT", "GD_G", "GD_G_ST", "GD_G_SJ", "GD_JE", "ZH_JE", "YB_JFBL", "YB_JFJE",
                "YLJHJ", "JFJE" };

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("INSERT INTO M_TS_PERSONANNUITIESFORECAST(PSNSN,ORDERTYPE,BASE_JFJS,BASE_JFBL,BASE_JFJE,");
            sbSql.Append("PERSON_JFYS,PERSON_JFJE,PERSON_JFBT,GD_G,GD_G_ST,GD_G_SJ,GD_JE,ZH_JE,YB_JFBL,YB_JFJE,");
            sbSql.Append("YLJHJ,JFJE) VALUES(");
            sbSql.Append("@PSNSN,@ORDERTYPE,@BASE_JFJS,@BASE_JFBL,@BASE_JFJE,@PERSON_JFYS,@PERSON_JFJE,@PERSON_JFBT,@GD_G,");
            sbSql.Append("@GD_G_ST,@GD_G_SJ,@GD_JE,@ZH_JE,@YB_JFBL,@YB_JFJE,@YLJHJ,@JFJE)");
            // Insert only: to replace a person's results, DeleteTreaCompResult has to run first,
            // as SaveTreatmentComputeResult does.
            db.ExecuteNonQuery(trans, CommandType.Text, sbSql.ToString(), CreateParameters(columns, compResult));
        }

        /// <summary>
        /// Saves one person's whole calculation atomically: update the person row, replace the
        /// forecast row, delete old result rows, then insert up to three new result rows. The psnsn
        /// argument is used only for the delete; each array carries its own PSNSN at index 0. A
        /// failure in any step rolls back every step.
        /// </summary>
        public void SaveTreatmentComputeResult(string psnsn, string[] psnInfo,string[] zsDataInfo,string[] compInfo1,string[] compInfo2,string[] compInfo3)
        {
            using (DbConnection conn = db.CreateConnection())
            using (DbTransaction trans = db.BeginTransaction(conn))
            {
                try
                {
                    UpdatePersonInfo(psnInfo,trans);
                    AddZSFORECAST(zsDataInfo, trans);
                    // The delete has to come before the inserts, or the new result rows would be
                    // removed along with the old ones.
                    DeleteTreaCompResult(psnsn, trans);
                    // A null or empty result array is skipped, so a calculation that yields only
                    // one or two result sets still saves cleanly.
                    if (compInfo1 != null && compInfo1.Length > 0)
                    {
                        AddTreaCompResult(compInfo1, trans);
                    }
                    if (compInfo2 != null && compInfo2.Length > 0)
                    {
                        AddTreaCompResult(compInfo2,trans);
                    }
                    if (compInfo3 != null && compInfo3.Length > 0)
                    {
                        AddTreaCompResult(compInfo3, trans);
                    }

                    trans.Commit();
                }
                catch
                {
                    trans.Rollback();
                    throw;
                }
            }

        }

        /// <summary>
        /// 删除核定结果
        /// </summary>
        /// <param name="psnSn"></param>
        public void DeleteTreaCompResult(string psnSn)
        {
            // Wraps the delete in its own transaction for callers that only need to clear results.
            using (DbConnection conn = db.CreateConnection())
            using (DbTransaction trans = db.BeginTransaction(conn))
            {
                try
                {
                    DeleteTreaCompResult(psnSn, trans);
                    trans.Commit();
                }
                catch
                {
                    trans.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 删除核定结果,带事务
        /// </summary>
        /// <param name="psnSn"></param>
        /// <param name="trans"></param>
        public void DeleteTreaCompResult(string psnSn, DbTransaction trans)
        {
            // Removes every result row for the person, however many earlier saves created.
            string strSql = "delete from M_TS_PERSONANNUITIESFORECAST where PSNSN=@PSNSN";
            db.ExecuteNonQuery(trans, CommandType.Text, strSql, new DbParameter[] { CreateParameter("@PSNSN", psnSn) });
        }

        /// <summary>
        /// 提取核定结果
        /// </summary>
        /// <param name="psnSn"></param>
        /// <returns></returns>
        public DataTable GetTreaCompResult(int psnSn)
        {
            // The int is concatenated straight into the SQL text, so the query needs no parameter.
            string strSql = "select * from M_TS_PERSONANNUITIESFORECAST where PSNSN=" + psnSn;
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        /// <summary>
        /// 离退休养老保险缴费属性
        /// </summary>
        public DataTable GetOrdersType()
        {
            //北京市缴费属性,但不需要"按计划外划入账户"
            string strSql = "SELECT CODE,NAME FROM D_TS_ORDERSTYPE WHERE CODE <> '4' AND STATUS=1 ORDER BY CODE";
            // The result also replaces dtResult, as with the other lookup queries.
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        #region
        /// <summary>
        /// 性别
        /// </summary>
        public DataTable GetSex()
        {
            // The lookup methods in this region return rows with STATUS=1 ordered by CODE, and
            // each one replaces dtResult.
            string strSql = "select CODE,NAME from D_SEX where STATUS=1 order by CODE";
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        /// <summary>
        /// 退休类型
        /// </summary>
        public DataTable GetRetireType()
        {
            string strSql = "select CODE,NAME from D_TS_RETIRETYPE where STATUS=1 order by CODE";
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        /// <summary>
        /// 是否参保
        /// </summary>
        public DataTable GetInsurReason()
        {
            string strSql = "select CODE,NAME from D_PSNFEEREASON_SIXIAN where STATUS=1 order by CODE";
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        /// <summary>
        /// 五类标志
        /// </summary>
        public DataTable GetCategories()
        {
            string strSql = "select CODE,NAME from D_TS_CATEGORIES where STATUS=1 order by CODE";
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        /// <summary>
        /// 民族
        /// </summary>
        public DataTable GetNation()
        {
            // Unlike the other lookups, this one returns every column of D_TS_NATION, not just
            // CODE and NAME.
            string strSql = "select * from D_TS_NATION where STATUS=1 order by CODE";
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        /// <summary>
        /// 完全失能
        /// </summary>
        public DataTable GetTotalDisablity()
        {
            string strSql = "select CODE,NAME from D_TS_TOTALDISABILITY where STATUS=1 order by CODE";
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        /// <summary>
        /// 返回D_RESIDENTTYPE表中的记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetResidentType()
        {
            string strSql = "select CODE,NAME from D_RESIDENTTYPE where STATUS=1 order by CODE";
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        /// <summary>
        /// 获取人员状态
        /// </summary>
        public DataTable GetEmpDegree()
        {
            // Reads D_TS_PSNSTATUS, and only its active rows.
            string strSql = "SELECT CODE,NAME from D_TS_PSNSTATUS WHERE STATUS =1 ORDER BY CODE";
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        /// <summary>
        /// 返回专业技术类别
        /// </summary>
        public DataTable GetExpertise()
        {
            string strSql = "select CODE,NAME from D_TS_EXPERTISE where STATUS=1 order by CODE";
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        #endregion

        /// <summary>
        /// 根据社编号获取养老保险的中断信息
        /// </summary>
        /// <param name="psnsn"></param>
        /// <returns></returns>
        public DataTable GetPersonFeeStopInfo(string psnsn)
        {
            // Returns the table directly and leaves dtResult unchanged.
            string strSql = "SELECT * FROM M_TS_PERSONFEESTOP WHERE PSNSN = @PSNSN";
            return GetDataTable(strSql, CreateParameter("@PSNSN", psnsn));
        }

        public DataTable GetAverageSalaryDetail()
        {
            // No filter is applied, so every detail row is returned, with no status check.
            string strSql = "SELECT * FROM P_TS_AVERAGESALARYDETAIL";
            return db.ExecuteDataTable(strSql);
        }

        /// <summary>
        /// 添加职工退休费预测记录
        /// </summary>
        /// <param name="dataInfo"></param>
        public void AddZSFORECAST(string[] dataInfo)
        {
            // Same wrapper pattern as the others, except the exception is logged through
            // ExceptionManager before it is thrown again.
            using (DbConnection conn = db.CreateConnection())
            using (DbTransaction trans = db.BeginTransaction(conn))
            {
                try
                {
                    AddZSFORECAST(dataInfo, trans);
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    ExceptionManager.OutPutLog(ex);
                    throw ex;
                }
            }
            
        }

        public void AddZSFORECAST(string[] dataInfo, DbTransaction trans)
        {
            // The delete is keyed by dataInfo[0] through CreateParameter, so a null there deletes
            // rows whose PSNSN is ''.
            string strSql = "DELETE FROM M_TS_ZSFORECAST WHERE PSNSN=@PSNSN";

            // The 16 names map to dataInfo by position, and dataInfo[0] is the PSNSN.
            string[] columns = { "PSNSN", "YJNY", "SJNY", "WSSJNY", "Z", "NT", "NS98", "N", "GP", "T", "XN", "S", "STNY", "ZBT", "ZP", "CP" };

             StringBuilder sbSql = new StringBuilder();
            sbSql.Append("INSERT INTO M_TS_ZSFORECAST(PSNSN,YJNY,SJNY,WSSJNY,Z,NT,NS98,N,GP,T,XN,S,STNY,ZBT,ZP,CP) ");
            sbSql.Append("VALUES(@PSNSN,@YJNY,@SJNY,@WSSJNY,@Z,@NT,");
            sbSql.Append("@NS98,@N,@GP,@T,@XN,@S,");
            sbSql.Append("@STNY,@ZBT,@ZP,@CP)");

            // Deleting first makes the save a replace: after a successful call, the person has
            // exactly the row built from dataInfo.
            db.ExecuteNonQuery(trans, CommandType.Text, strSql, new DbParameter[] { CreateParameter("@PSNSN", dataInfo[0]) });

                db.ExecuteNonQuery(trans,CommandType.Text, sbSql.ToString(), CreateParameters(columns, dataInfo));
        }

        /// <summary>
        /// 根据社编号获取职工退休费预测记录
        /// </summary>
        /// <param name="psnSn"></param>
        public DataTable GetZSFORECAST(int psnSn)
        {
            // The int is concatenated into the SQL text, the same way GetTreaCompResult does it.
            string strSql = "select * from M_TS_ZSFORECAST WHERE PSNSN=" + psnSn;
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        /// <summary>
        /// 保存养老保险中断缴费时间
        /// </summary>
        /// <param name="psnsn"></param>
        /// <param name="dataTable"></param>
        public void SavePersonFeeStopInfo(string psnsn, DataTable dataTable)
        {
            // Replaces every stop record for psnsn with the rows of dataTable; an empty table
            // leaves the person with none.
            string deleteSql = "DELETE FROM M_TS_PERSONFEESTOP WHERE PSNSN = @PSNSN";
            string insertSql = "INSERT INTO M_TS_PERSONFEESTOP(PSNSN,YEAR,MONTHS)\r\nVALUES(@PSNSN,@YEAR,@MONTHS)";

            using (DbConnection conn = db.CreateConnection())
            using (DbTransaction trans = db.BeginTransaction(conn))
            {
                try
                {
                    // The delete uses the psnsn argument, while each inserted row takes PSNSN from
                    // its own column, so the two values should agree for the replace to stay
                    // consistent.
                    db.ExecuteNonQuery(trans, CommandType.Text, deleteSql, new DbParameter[] { CreateParameter("@PSNSN", psnsn) });

                    foreach (DataRow dr in dataTable.Rows)
                    {
                        // The rows are read by column name, so dataTable must have PSNSN, YEAR and
                        // MONTHS columns, or the DataRow indexer throws and the transaction is
                        // rolled back. With asText false, an empty cell is stored as NULL.
                        db.ExecuteNonQuery(trans, CommandType.Text, insertSql, new DbParameter[] {
                            CreateRowParameter("@PSNSN", dr["PSNSN"], false),
                            CreateRowParameter("@YEAR", dr["YEAR"], false),
                            CreateRowParameter("@MONTHS", dr["MONTHS"], false) });
                    }

                    trans.Commit();
                }
                catch
                {
                    trans.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 保存养老保险中断缴费信息
        /// </summary>
        /// <param name="psnsn"></param>
        /// <param name="dataTable"></param>
        public void SavePersonFeeInfo(string psnsn, DataTable dataTable)
        {
            // Same delete-then-insert replace as SavePersonFeeStopInfo, but these rows are read by
            // position.
            string deleteSql = "DELETE FROM M_PERSON_TS_JFXX WHERE PSNSN = @PSNSN";
            string insertSql = "INSERT INTO M_PERSON_TS_JFXX(PSNSN,BZHM,GRID,BXH,NJFJS,YS,QRQ,ZRQ,ZHBZ,WSS,SJLY)\r\nVALUES(@PSNSN,@BZHM,@GRID,@BXH,@NJFJS,@YS,@QRQ,@ZRQ,@ZHBZ,@WSS,@SJLY)";

            using (DbConnection conn = db.CreateConnection())
            using (DbTransaction trans = db.BeginTransaction(conn))
            {
                try
                {
                    db.ExecuteNonQuery(trans, CommandType.Text, deleteSql, new DbParameter[] { CreateParameter("@PSNSN", psnsn) });

                    foreach (DataRow dr in dataTable.Rows)
                    {
                        // ItemArray must hold at least 11 values in the insert's column order,
                        // PSNSN through SJLY; any values after the eleventh are ignored.
                        object[] items = dr.ItemArray;
                        // PSNSN, NJFJS, QRQ and ZRQ keep NULL for empty cells, while the text
                        // columns store an empty string instead.
                        db.ExecuteNonQuery(trans, CommandType.Text, insertSql, new DbParameter[] {
                            CreateRowParameter("@PSNSN", items[0], false),
                            CreateRowParameter("@BZHM", items[1], true),
                            CreateRowParameter("@GRID", items[2], true),
                            CreateRowParameter("@BXH", items[3], true),
                            CreateRowParameter("@NJFJS", items[4], false),
                            CreateRowParameter("@YS", items[5], true),
                            CreateRowParameter("@QRQ", items[6], false),
                            CreateRowParameter("@ZRQ", items[7], false),
                            CreateRowParameter("@ZHBZ", items[8], true),
                            CreateRowParameter("@WSS", items[9], true),
                            CreateRowParameter("@SJLY", items[10], true) });
                    }

                    trans.Commit();
                }
                catch
                {
                    trans.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 查询符合条件的退休人员
        /// </summary>
        /// <param name="djzh"></param>
        /// <param name="retireYM"></param>
        /// <returns></returns>
        public DataTable GetRetireApplyInfo(string djzh, string retireYM)
        {
            StringBuilder strSql = new StringBuilder();
            // CSRQ is converted to nvarchar so BIRTHDAY comes back as text.
            strSql.Append("SELECT C.DJZH,C.DWDM,C.DWMC, P.BZHM IDCARD,XM NAME,S.NAME SEX,Convert(nvarchar,P.CSRQ) BIRTHDAY,P.AGE,N.NAME NATION,E.NAME EMPIDENTITY,R.NAME RETIRETYPE ");
            strSql.Append("FROM M_Corporation_ts c, M_PERSON_TS P,D_TS_NATION N,D_SEX S,D_PSNSTATUS E,D_TS_RETIRETYPE R ");
            // The comma joins are inner joins, so a retiree is listed only when the unit and every
            // code (nation, sex, status, retirement type) match a row, and only when ORDERSTYPE
            // has been set.
            strSql.Append("WHERE P.DJZH=@DJZH AND TXRQ=@TXRQ AND ORDERSTYPE IS NOT NULL AND P.MZ=N.CODE AND C.DJZH = P.DJZH ");
            strSql.Append("AND P.XB=S.CODE AND P.GRSF=E.CODE AND P.RETIRETYPE=R.CODE ORDER BY XM");
            dtResult = GetDataTable(strSql.ToString(), CreateParameter("@DJZH", djzh), CreateParameter("@TXRQ", retireYM));
            return dtResult;
        }

        public string GetPsnCorpName(string djzh)
        {
            // Convert.ToString turns a missing row (null) or a NULL DWMC into an empty string, so
            // callers get "" rather than null.
            string strSql = "select DWMC from M_CORPORATION_TS where djzh=@DJZH";
            return Convert.ToString(GetScalar(strSql, CreateParameter("@DJZH", djzh)));
        }

        public DataTable GetAnnuityStandard()
        {
            // Only active standards are returned, with all their columns.
            string strSql = "SELECT * FROM P_TS_ANNUITYSTANDARD WHERE STATUS=1";
            dtResult = db.ExecuteDataTable(strSql);
            return dtResult;
        }

        public DataSet GetAllTSCorpInfo()
        {
            // Returns all unit rows wrapped in a DataSet, not a DataTable.
            return db.ExecuteDataSet("SELECT * FROM M_CORPORATION_TS");
        }
        #region 就诊指定医院变更与查询操作服务端

        /// <summary>
        /// 根据身份证号查询对应变更记录
        /// </summary>
        /// <param name="idcard"></param>
        /// <returns></returns>
        public DataTable GetRecordByIDCARD(string idcard)
        {
            // This local variable hides the dtResult field, so the hospital-change methods leave
            // the shared field untouched.
            DataTable dtResult = null;
            // Takes the record with the largest SN for the ID card, which is its latest change,
            // and joins it with its company. If the company row is missing, nothing is returned.
            string strSql = @"
                           
                             select RH.*,C.NAME AS CORPNAME
                                from M_RETIREPSNAPPOINTEDHOSPITAL RH,M_CORPORATION_COMMON C
                              where RH.SN  IN (select MAX(sn) from M_RETIREPSNAPPOINTEDHOSPITAL where IDCARD=@IDCARD)
                                     AND RH.CORPSN=C.CORPSN
                            ";

            dtResult = GetDataTable(strSql, CreateParameter("@IDCARD", idcard));

            return dtResult;
        }
        /// <summary>
        /// 根据SN查询对应的数据
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        public DataTable GetRecordBySN(string SN)
        {
            DataTable dtResult = null;
            // Each of the five hospital slots is left-joined separately, so an empty or unknown
            // code yields NULL code and name columns without dropping the record; the company join
            // is still an inner join.
            string strSql = @"
                           
                              SELECT RH.IDCARD,RH.NAME AS PSN_NAME,C.SSN,C.NAME AS CORP_NAME,
	                            H1.MI_CODE AS HOSP_1_CODE, H1.SHORT_NAME AS HOSP_1_NAME, 
	                            H2.MI_CODE AS HOSP_2_CODE, H2.SHORT_NAME AS HOSP_2_NAME, 
	                            H3.MI_CODE AS HOSP_3_CODE, H3.SHORT_NAME AS HOSP_3_NAME, 
	                            H4.MI_CODE AS HOSP_4_CODE, H4.SHORT_NAME AS HOSP_4_NAME, 
	                            H5.MI_CODE AS HOSP_5_CODE, H5.SHORT_NAME AS HOSP_5_NAME
                            FROM (((((M_RETIREPSNAPPOINTEDHOSPITAL RH left join VIEW_AREA H1 on RH.HOSP_1=H1.MI_CODE)
                            left join VIEW_AREA H2 on RH.HOSP_2=H2.MI_CODE)
                            left join VIEW_AREA H3 on RH.HOSP_3=H3.MI_CODE)
                            left join VIEW_AREA H4 on RH.HOSP_4=H4.MI_CODE)
                            left join VIEW_AREA H5 on RH.HOSP_5=H5.MI_CODE),M_CORPORATION_COMMON C 
                            WHERE RH.CORPSN=C.CORPSN
	                            AND SN=@SN
                            ";

            dtResult = GetDataTable(strSql, CreateParameter("@SN", SN));

            return dtResult;
        }

        /// <summary>
        /// 根据SN删除对应的数据
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        public bool DeleteRecordBySN(string SN)
        {
            bool Success = false;
            // This is a soft delete: the record stays in the table with status 2, which drops it
            // out of the STATUS=0 filters in GetExpRecords and GetPrintRecords.
            string strSql = @"
                                            update M_RETIREPSNAPPOINTEDHOSPITAL set status=2
                                            where sn=@SN
                                        ";
            // Runs without an explicit transaction, and the method returns true when at least one
            // row was changed.
            int dwResult = db.ExecuteNonQuery(strSql, new DbParameter[] { CreateParameter("@SN", SN) });

            if (dwResult > 0)
            {
                Success = true;
            }

            return Success;
        }

        /// <summary>
        /// 根据SN更新数据
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="hosp1"></param>
        /// <param name="hosp2"></param>
        /// <param name="hosp3"></param>
        /// <param name="hosp4"></param>
        /// <param name="hosp5"></param>
        /// <param name="operatorID"></param>
        /// <returns></returns>
        public bool UpdateRecordBySn(string sn, string hosp1, string hosp2, string hosp3, string hosp4,
            string hosp5, string operatorID)
        {
            bool Success = false;
            using (DbConnection conn = db.CreateConnection())
            {
                // The connection is opened here, and the command is attached to both this
                // connection and the transaction, so it runs inside the transaction.
                conn.Open();
                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {
                        string strSql = @" 
                            update M_RETIREPSNAPPOINTEDHOSPITAL set HOSP_1=@HOSP_1,HOSP_2=@HOSP_2,HOSP_3=@HOSP_3,HOSP_4=@HOSP_4,HOSP_5=@HOSP_5,OPERATOR=@OPERATOR,OPDATE=@OPDATE
                                    WHERE sn=@SN ";


                        DbCommand dbCommand = db.CreateCommand(CommandType.Text, strSql.ToString());
                        dbCommand.Connection = conn;
                        dbCommand.Transaction = trans;
                        // Parameters are declared by name through the db helper and given values
                        // afterwards, and every name in the SQL text needs a matching entry.
                        db.AddParameter(dbCommand, "HOSP_1");
                        db.AddParameter(dbCommand, "HOSP_2");
                        db.AddParameter(dbCommand, "HOSP_3");
                        db.AddParameter(dbCommand, "HOSP_4");
                        db.AddParameter(dbCommand, "HOSP_5");
                        db.AddParameter(dbCommand, "OPERATOR");
                        db.AddParameter(dbCommand, "OPDATE");
                        db.AddParameter(dbCommand, "SN");

                        db.SetParameterValue(dbCommand, "HOSP_1", hosp1);
                        // An empty or null value for hospital slots 2 to 5 becomes null, which
                        // clears that slot; hosp1 is passed through as it stands.
                        db.SetParameterValue(dbCommand, "HOSP_2", string.IsNullOrEmpty(hosp2) ? null : hosp2);
                        db.SetParameterValue(dbCommand, "HOSP_3", string.IsNullOrEmpty(hosp3) ? null : hosp3);
                        db.SetParameterValue(dbCommand, "HOSP_4", string.IsNullOrEmpty(hosp4) ? null : hosp4);
                        db.SetParameterValue(dbCommand, "HOSP_5", string.IsNullOrEmpty(hosp5) ? null : hosp5);
                        db.SetParameterValue(dbCommand, "OPERATOR", operatorID);
                        // OPDATE is the local time as 14-digit yyyyMMddHHmmss text, the same form
                        // that GetPrintRecords compares with its date bounds.
                        db.SetParameterValue(dbCommand, "OPDATE", DateTime.Now.ToString("yyyyMMddHHmmss"));
                        db.SetParameterValue(dbCommand, "SN", sn);


                        int dwResult = dbCommand.ExecuteNonQuery();

                        // The transaction is committed even when no row matches sn; the method
                        // then returns false because the affected count is 0.
                        db.CommitTransaction(trans);

                        if (dwResult > 0)
                        {
                            Success = true;
                        }

                        return Success;
                    }
                    catch (Exception)
                    {
                        // Any exception is caught after the rollback and not rethrown, so the
                        // caller sees only false.
                        db.RollbackTransaction(trans);
                    }
                }
            }
            // Reached only when the try block threw, so Success is still false here.
            return Success;
        }

        /// <summary>
        /// 添加指定医院变更记录
        /// </summary>
        /// <param name="idcard"></param>
        /// <param name="name"></param>
        /// <param name="corpsn"></param>
        /// <param name="hosp1"></param>
        /// <param name="hosp2"></param>
        /// <param name="hosp3"></param>
        /// <param name="hosp4"></param>
        /// <param name="hosp5"></param>
        /// <param name="operatorID"></param>
        /// <param name="OUTSN"></param>
        /// <returns></returns>
        public bool AddRecord(string idcard, string name, string corpsn, string hosp1, string hosp2, string hosp3, string hosp4,
            string hosp5, string operatorID, out string OUTSN)
        {
            bool Success = false;
            // OUTSN is cleared first, so it is set even when the serial lookup fails.
            OUTSN = string.Empty;
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {
                        // The serial number is taken within the same transaction as the insert.
                        string localSerial = global::Zalvovik.PelmeRia.DataCollection.SysUtil.Util.GetSerialNo("Retire_CHG_SN", trans);
                        // OUTSN is assigned before the insert runs, so after a failed insert it
                        // can still hold the serial while the method returns false.
                        OUTSN = localSerial;

                        // New records start with STATUS=0 and EXP_STATUS=0, the values that
                        // GetExpRecords and GetPrintRecords select on; RetireHospChgExport later
                        // sets Exp_status to 1.
                        string strSql = @" insert into M_RETIREPSNAPPOINTEDHOSPITAL(SN,IDCARD,NAME,CORPSN,HOSP_1,HOSP_2,HOSP_3,HOSP_4,HOSP_5,OPERATOR,STATUS,EXP_STATUS) 
                                          VALUES (@SN,@IDCARD,@NAME,@CORPSN,@HOSP_1,@HOSP_2,@HOSP_3,@HOSP_4,@HOSP_5,@OPERATOR,0,0) ";


                        DbCommand dbCommand = db.CreateCommand(CommandType.Text, strSql.ToString());
                        dbCommand.Connection = conn;
                        dbCommand.Transaction = trans;
                        db.AddParameter(dbCommand, "SN");
                        db.AddParameter(dbCommand, "IDCARD");
                        db.AddParameter(dbCommand, "NAME");
                        db.AddParameter(dbCommand, "CORPSN");
                        db.AddParameter(dbCommand, "HOSP_1");
                        db.AddParameter(dbCommand, "HOSP_2");
                        db.AddParameter(dbCommand, "HOSP_3");
                        db.AddParameter(dbCommand, "HOSP_4");
                        db.AddParameter(dbCommand, "HOSP_5");
                        db.AddParameter(dbCommand, "OPERATOR");

                        db.SetParameterValue(dbCommand, "SN", localSerial);
                        db.SetParameterValue(dbCommand, "IDCARD", idcard);
                        db.SetParameterValue(dbCommand, "NAME", name);
                        db.SetParameterValue(dbCommand, "CORPSN", corpsn);
                        db.SetParameterValue(dbCommand, "HOSP_1", hosp1);
                        db.SetParameterValue(dbCommand, "HOSP_2", string.IsNullOrEmpty(hosp2) ? null : hosp2);
                        db.SetParameterValue(dbCommand, "HOSP_3", string.IsNullOrEmpty(hosp3) ? null : hosp3);
                        db.SetParameterValue(dbCommand, "HOSP_4", string.IsNullOrEmpty(hosp4) ? null : hosp4);
                        db.SetParameterValue(dbCommand, "HOSP_5", string.IsNullOrEmpty(hosp5) ? null : hosp5);
                        db.SetParameterValue(dbCommand, "OPERATOR", operatorID);


                        dbCommand.ExecuteNonQuery();
                        db.CommitTransaction(trans);

                        // Returns true after the commit without checking the affected-row count.
                        return true;
                    }
                    catch (Exception)
                    {
                        // Exceptions are swallowed after the rollback, so a failure shows up only
                        // as a false return.
                        db.RollbackTransaction(trans);
                    }
                }
            }
            return Success;
        }

        /// <summary>
        /// 根据时间段查询批次号
        /// </summary>
        /// <param name="corpsn"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public IList<string> GetExpNoListByDate(string corpsn, string startDate, string endDate)
        {
            IList<string> lstData = new List<string>();

            // Lists the distinct batch numbers of records from corpsn that have already been
            // exported (Exp_status=1).
            StringBuilder strSql = new StringBuilder(" SELECT distinct Exp_Batch_No FROM  M_RETIREPSNAPPOINTEDHOSPITAL WHERE CORPSN = @CORPSN AND Exp_status=1 ");
            using (DbConnection conn = db.CreateConnection())
            {
                try
                {
                    conn.Open();

                    // The command is created before the optional date conditions are appended,
                    // which is why CommandText is set again below once the text is complete.
                    DbCommand dbCommand = db.CreateCommand(CommandType.Text, strSql.ToString());
                    dbCommand.Connection = conn;

                    db.AddParameter(dbCommand, "CORPSN");
                    db.SetParameterValue(dbCommand, "CORPSN", corpsn);

                    if (!string.IsNullOrEmpty(startDate))
                    {
                        strSql.Append(" AND Exp_Date >=@STARTDATE ");
                        db.AddParameter(dbCommand, "STARTDATE");
                        // An 8-digit yyyyMMdd start day gets "000000" appended, making it the
                        // first second of that day as 14 digits, to match the Exp_Date form
                        // written by RetireHospChgExport.
                        db.SetParameterValue(dbCommand, "STARTDATE", startDate + "000000");
                    }

                    if (!string.IsNullOrEmpty(endDate))
                    {
                        strSql.Append(" AND Exp_Date <=@ENDDATE ");
                        db.AddParameter(dbCommand, "ENDDATE");
                        // The end day gets "235959" appended, so records exported at any time on
                        // the end day are still included.
                        db.SetParameterValue(dbCommand, "ENDDATE", endDate + "235959");
                    }

                    // Without this reassignment, the command would run only the CORPSN query and
                    // ignore the date parameters added above.
                    dbCommand.CommandText = strSql.ToString();

                    DbDataReader dataReader = dbCommand.ExecuteReader();

                    while (dataReader.Read())
                    {
                        lstData.Add(dataReader["Exp_Batch_No"].ToString());
                    }
                }
                catch (Exception)
                {
                    // On any exception the method returns null rather than an empty list, so
                    // callers must check for null.
                    lstData = null;
                }
            }

            return lstData;

        }


        /// <summary>
        /// 返回可以导出的记录
        /// </summary>
        /// <param name="CorpSN">单位编号</param>
        /// <param name="BatchNo">批次号</param>
        /// <returns></returns>
        public DataTable GetExpRecords(string CorpSN,string BatchNo)
        {
            DataTable dtResult = null;
            string strSql = string.Format(@"
                           
                              SELECT RH.NAME AS PSN_NAME, RH.IDCARD,C.SSN,C.NAME AS CORP_NAME,
	                            H1.MI_CODE AS HOSP_1_CODE, H1.SHORT_NAME AS HOSP_1_NAME, 
	                            H2.MI_CODE AS HOSP_2_CODE, H2.SHORT_NAME AS HOSP_2_NAME, 
	                            H3.MI_CODE AS HOSP_3_CODE, H3.SHORT_NAME AS HOSP_3_NAME, 
	                            H4.MI_CODE AS HOSP_4_CODE, H4.SHORT_NAME AS HOSP_4_NAME, 
	                            H5.MI_CODE AS HOSP_5_CODE, H5.SHORT_NAME AS HOSP_5_NAME,
                                RH.SN
                            FROM (((((M_RETIREPSNAPPOINTEDHOSPITAL RH left join VIEW_AREA H1 on RH.HOSP_1=H1.MI_CODE)
                            left join VIEW_AREA H2 on RH.HOSP_2=H2.MI_CODE)
                            left join VIEW_AREA H3 on RH.HOSP_3=H3.MI_CODE)
                            left join VIEW_AREA H4 on RH.HOSP_4=H4.MI_CODE)
                            left join VIEW_AREA H5 on RH.HOSP_5=H5.MI_CODE),M_CORPORATION_COMMON C 
                            WHERE RH.CORPSN=C.CORPSN   
                            ");
            DbParameter param;
            // With a batch number, the query returns that batch's records for any unit and ignores
            // CorpSN; without one, it returns the unit's active, not-yet-exported records
            // (STATUS=0, Exp_status=0).
            if (!string.IsNullOrEmpty(BatchNo))
            {
                strSql += " AND RH.EXP_BATCH_NO=@EXPBATCHNO ";
                param = CreateParameter("@EXPBATCHNO", BatchNo);
            }
            else
            {
                strSql += " AND RH.CORPSN=@CORPSN AND RH.STATUS=0 AND RH.Exp_status=0 ";
                param = CreateParameter("@CORPSN", CorpSN);
            }
            

            dtResult = GetDataTable(strSql, param);

            return dtResult;
        }

         /// <summary>
        /// 将记录放入待导出区
        /// </summary>
        /// <param name="para">指定医院变更SN列表</param>
        /// <param name="sExp_Batch_No">批次号</param>
        public bool RetireHospChgExport(List<string> para, string sExp_Batch_No)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" UPDATE M_RETIREPSNAPPOINTEDHOSPITAL");
            strSql.Append(" SET Exp_status=1,EXP_BATCH_NO=@EXPBATCHNO,Exp_Date=@EXPDATE");
            strSql.Append(" WHERE SN =@SN");
            string sSys_Date = "";
            // One timestamp is taken for the whole call, so every record in this export gets the
            // same Exp_Date.
            sSys_Date = System.DateTime.Now.ToString("yyyyMMddHHmmss");//导出时间
            List<System.Data.Common.DbParameter> lst_param = new List<DbParameter>();
            // Each SN is updated by its own statement with no transaction around the loop: if one
            // update throws, the earlier ones stay applied and the exception reaches the caller.
            // An empty list updates nothing and still returns true.
            for (int i = 0; i < para.Count; i++)
            {
                // The list is cleared and fresh parameters are created on every pass, because each
                // ExecuteNonQuery call gets its own parameter array.
                lst_param.Clear();
                DbParameter param_SN = db.CreateParameter("@SN", DbType.Decimal);
                DbParameter param_Batch_No = db.CreateParameter("@EXPBATCHNO", DbType.String);
                DbParameter param_EXPDATE = db.CreateParameter("@EXPDATE", DbType.Decimal);
                // SN must be numeric text, or Convert.ToDecimal throws a FormatException; the
                // 14-digit timestamp is likewise sent as a decimal number.
                param_SN.Value = Convert.ToDecimal(para[i]);
                param_Batch_No.Value = Convert.ToString(sExp_Batch_No);
                param_EXPDATE.Value = Convert.ToDecimal(sSys_Date);
                lst_param.Add(param_SN);
                lst_param.Add(param_Batch_No);
                lst_param.Add(param_EXPDATE);
                db.ExecuteNonQuery(strSql.ToString(), lst_param.ToArray());
            }
            // Returns true whenever the loop finishes, whatever the affected row counts were.
            return true;
        }


        /// <summary>
        /// 返回可以打印的记录
        /// </summary>
        /// <param name="CorpSN">单位编号</param>
        /// <param name="idcard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <param name="startDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <returns></returns>
        public DataTable GetPrintRecords(string CorpSN, string idcard, string name, string startDate, string endDate)
        {
            DataTable dtResult = null;
            List<DbParameter> paramList = new List<DbParameter>();
            // Every row carries a constant SELECTED value of 1, and only active records (STATUS=0)
            // of the given unit are returned.
            string strSql = @"
                           
                              SELECT 1 as SELECTED ,RH.NAME AS PSN_NAME, RH.IDCARD,C.SSN,C.NAME AS CORP_NAME,
	                            H1.MI_CODE AS HOSP_1_CODE, H1.SHORT_NAME AS HOSP_1_NAME, 
	                            H2.MI_CODE AS HOSP_2_CODE, H2.SHORT_NAME AS HOSP_2_NAME, 
	                            H3.MI_CODE AS HOSP_3_CODE, H3.SHORT_NAME AS HOSP_3_NAME, 
	                            H4.MI_CODE AS HOSP_4_CODE, H4.SHORT_NAME AS HOSP_4_NAME, 
	                            H5.MI_CODE AS HOSP_5_CODE, H5.SHORT_NAME AS HOSP_5_NAME,
                                RH.SN
                            FROM (((((M_RETIREPSNAPPOINTEDHOSPITAL RH left join VIEW_AREA H1 on RH.HOSP_1=H1.MI_CODE)
                            left join VIEW_AREA H2 on RH.HOSP_2=H2.MI_CODE)
                            left join VIEW_AREA H3 on RH.HOSP_3=H3.MI_CODE)
                            left join VIEW_AREA H4 on RH.HOSP_4=H4.MI_CODE)
                            left join VIEW_AREA H5 on RH.HOSP_5=H5.MI_CODE),M_CORPORATION_COMMON C 
                            WHERE RH.CORPSN=C.CORPSN  
                                  AND RH.STATUS=0
                                  AND RH.CORPSN=@CORPSN
                            ";
            paramList.Add(CreateParameter("@CORPSN", CorpSN));
            if (!string.IsNullOrEmpty(idcard))
            {
                // The ID card must match exactly after trimming, while the name below is trimmed
                // and matched as a substring.
                strSql += " AND RH.IDCARD=@IDCARD ";
                paramList.Add(CreateParameter("@IDCARD", idcard.Trim()));
            }

            if (!string.IsNullOrEmpty(name))
            {
                strSql += " AND RH.NAME LIKE  '%' + @NAME + '%' ";
                paramList.Add(CreateParameter("@NAME", name.Trim()));
            }

            if (!string.IsNullOrEmpty(startDate))
            {
                strSql += " AND RH.OPDATE>=@STARTDATE ";
                // Dashes are removed and six digits appended, so a yyyy-MM-dd value becomes a
                // 14-digit bound comparable with the OPDATE text that UpdateRecordBySn writes; the
                // end bound gets 235959 so the whole end day is included.
                paramList.Add(CreateParameter("@STARTDATE", startDate.Replace("-", "") + "000000"));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                strSql += " AND RH.OPDATE<=@ENDDATE ";
                paramList.Add(CreateParameter("@ENDDATE", endDate.Replace("-", "") + "235959"));
            }

            // The optional conditions and their parameters are added in the same order, so the SQL
            // text and paramList stay in step.
            dtResult = GetDataTable(strSql, paramList.ToArray());

            return dtResult;
        }

        #endregion
    }
}
