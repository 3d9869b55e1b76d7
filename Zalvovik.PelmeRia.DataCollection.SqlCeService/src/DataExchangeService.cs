/*
 * Reads and updates export state in the database of the MsSqlCe type for corporation changes,
 * person changes, civil servant data, socialized street changes and new enrollments, and it also
 * replaces the VIEW_AREA hospital list. Query methods build SQL in a StringBuilder, add filters
 * for export status (0 or 1) and EXP_DATE ranges, and return DataSets. Export methods then mark
 * the chosen change records by setting EXP_STATUS to 1, EXP_DATE to the first eight characters of
 * Util.GetSysDate() and EXP_BATCH_NO to a batch number. A caller can query status-0 rows, export
 * them, then pass their serial numbers to the matching update method. Every method goes through
 * the one db instance built from the static ConnectionString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.IService;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using System.Data.Common;
using Zalvovik.PelmeRia.DataCollection.SysUtil;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets an instance be called through a remoting proxy across
    /// an application domain boundary instead of being copied.
    /// </summary>
    public class DataExchangeService : MarshalByRefObject, IDataExchangeService
    {
        /// <summary>
        /// The static ConnectionString is initialized when the type is first used, before any
        /// instance field initializer runs, so it is already set here even though it is declared
        /// below. Each service instance creates its own Database object.
        /// </summary>
        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);
        //本地数据库连接字符串
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();
        /// <summary>
        /// 获取单位变更信息
        /// </summary>
        /// <param name="corpsn">单位序号</param>
        /// <param name="type">导出状态</param>
        /// <param name="beginTime">导出开始日期</param>
        /// <param name="endTime">导出截止日期</param>
        /// <returns></returns>
        public DataSet CorpChgInfo(string corpsn, int type, string beginTime, string endTime)
        {

            // Returns one row per changed field for change records of type 'C' belonging to one
            // corporation. Only fields that M_FIELDCANBECHANGED lists for table M_CORPORATION with
            // a nonzero FIELDLEVEL are included, and EXP_STATUS must equal the type argument.
            StringBuilder sSql = new StringBuilder();
            sSql.Append("SELECT M_CORPORATION_COMMON.NAME, M_CORPORATION_COMMON.ORGCODE,M_CORPORATION_COMMON.SSN ,M_CORPORATION_COMMON.CORPSN,M_CORPCHGRECORD.CORPCHGSN," +
                        "M_FIELDCANBECHANGED.FIELDDISPLAYNAME, M_CORPCHGRECORD.CHGDATE," +
                        "M_FIELDCANBECHANGED.FIELDLEVEL,M_FIELDCANBECHANGED.FIELDTYPE, M_CORPCHGDETAIL.OLDDISPLAYVALUE , M_CORPCHGDETAIL.NEWDISPLAYVALUE, M_CORPCHGDETAIL.TABLENAME,M_CORPCHGDETAIL.FIELDNAME,M_CORPCHGDETAIL.OLDVALUE,M_CORPCHGDETAIL.NEWVALUE" +
                        " FROM M_CORPORATION_COMMON  INNER JOIN M_CORPCHGRECORD ON  M_CORPORATION_COMMON.CORPSN=M_CORPCHGRECORD.CORPSN AND M_CORPCHGRECORD.CORPCHGTYPE='C'" +
                        " INNER JOIN M_CORPCHGDETAIL ON  M_CORPCHGDETAIL.CORPCHGSN=M_CORPCHGRECORD.CORPCHGSN" +
                        " INNER JOIN M_FIELDCANBECHANGED ON M_FIELDCANBECHANGED.FIELDNAME=M_CORPCHGDETAIL.FIELDNAME AND  M_FIELDCANBECHANGED.TABLENAME=M_CORPCHGDETAIL.TABLENAME AND M_FIELDCANBECHANGED.TABLENAME='M_CORPORATION'" +
                        " WHERE M_CORPCHGRECORD.EXP_STATUS=@EXPSTATUS" +
                        " AND M_CORPORATION_COMMON.CORPSN=@CORPSN" +
                        " AND M_FIELDCANBECHANGED.FIELDLEVEL <> 0 ");
            // Date bounds apply only when type is 1, because only exported records carry an
            // EXP_DATE set by CorpChgExport. For type 0, beginTime and endTime are ignored. A null
            // bound passes the != "" test and Convert.ToDecimal(null) gives 0, so it becomes ">=
            // 0". A non-numeric bound throws FormatException before any query runs.
            if (type == 1)
            {
                if (beginTime != "")
                {
                    sSql.Append(" AND M_CORPCHGRECORD.EXP_DATE >= ");
                    sSql.Append(Convert.ToDecimal(beginTime));
                }
                if (endTime != "")
                {
                    sSql.Append(" AND M_CORPCHGRECORD.EXP_DATE <= ");
                    sSql.Append(Convert.ToDecimal(endTime));
                }
            }
            // Sorting by FIELDLEVEL and then display name groups rows by field. Within a field,
            // rows follow CORPCHGSN order.
            sSql.Append(" ORDER BY  M_FIELDCANBECHANGED.FIELDLEVEL,M_FIELDCANBECHANGED.FIELDDISPLAYNAME,M_CORPCHGRECORD.CORPCHGSN");

            List<DbParameter> paramLst = new List<DbParameter>();
            // The type value is bound to @EXPSTATUS. corpsn is converted to decimal for @CORPSN,
            // so a non-numeric serial throws FormatException here.
            DbParameter para1 = db.CreateParameter("@EXPSTATUS", DbType.String);
            DbParameter para2 = db.CreateParameter("@CORPSN", DbType.Decimal);
            para1.Value = type;
            para2.Value = Convert.ToDecimal(corpsn);
            paramLst.Add(para1);
            paramLst.Add(para2);
            return db.ExecuteDataSet(sSql.ToString(), paramLst.ToArray());
        }

        /// <summary>
        /// Marks each corporation change serial in para as exported, running one UPDATE per serial.
        /// Each statement runs on its own, so if a later serial fails conversion, rows already
        /// updated stay updated. An empty list updates nothing and still returns true.
        /// </summary>
        public Boolean CorpChgExport(List<string> para)
        {
            StringBuilder sSql = new StringBuilder();
            // The batch number is fetched once, before the loop, so every record updated by this
            // call shares it. It is fetched even when para is empty.
            int exp_batch_no = Convert.ToInt32(Util.GetSerialNo("EXP_BATCH_NO"));
            sSql.Append(" UPDATE M_CORPCHGRECORD");
            sSql.Append(" SET EXP_STATUS=1,EXP_BATCH_NO=@EXPBATCHNO,EXP_DATE=@EXPDATE");
            sSql.Append("  WHERE CORPCHGSN =@CORPCHGSN");
            string exp_date = "";
            // Substring(0, 8) throws if the system date string is shorter than eight characters.
            // The result is later converted to decimal, so those eight characters must be digits.
            exp_date = Util.GetSysDate().Substring(0, 8);
            List<DbParameter> paramLst = new List<DbParameter>();
            for (int i = 0; i < para.Count; i++)
            {
                // The list is cleared and fresh parameter objects are created on each pass, so no
                // DbParameter is shared between two executed commands.
                paramLst.Clear();
                DbParameter p0 = db.CreateParameter("@EXPBATCHNO", DbType.Decimal);
                DbParameter p1 = db.CreateParameter("@EXPDATE", DbType.Decimal);
                DbParameter p2 = db.CreateParameter("@CORPCHGSN", DbType.Decimal);
                p0.Value = Convert.ToDecimal(exp_batch_no);
                p1.Value = Convert.ToDecimal(exp_date);
                p2.Value = Convert.ToDecimal(para[i]);
                paramLst.Add(p2);
                paramLst.Add(p0);
                paramLst.Add(p1);
                db.ExecuteNonQuery(sSql.ToString(),paramLst.ToArray());
            }
            // Reaching this line means every UPDATE ran. Failures come out as exceptions, never as
            // false.
            return true;
        }

        /// <summary>
        /// 更新状态 
        /// </summary>
        /// <param name="sPsnUpdate"></param>
        /// <returns></returns>
        public bool UpdatePsnOffiInfo(IList<string> sPsnUpdate)
        {
            // An empty list throws ArgumentOutOfRangeException, and a null list fails on Count.
            // Either way no SQL is sent.
            if (sPsnUpdate.Count == 0)
            {
                throw new ArgumentOutOfRangeException("psnsn", "更新人员为空");
            }
            // Each serial passes through decimal, which trims it to a plain number: " 0012"
            // becomes "12". Any non-numeric entry throws here, before the statement is built.
            string[] ssn = new string[sPsnUpdate.Count];
            for (int i = 0; i < ssn.Length; i++)
                ssn[i] = Convert.ToDecimal(sPsnUpdate[i]).ToString();

            // The export date is written into the SQL as a bare number. One statement then updates
            // every listed person at once.
            StringBuilder sbSql = new StringBuilder("UPDATE M_PERSON_OFFI SET EXP_STATUS=1,EXP_DATE=")
                                    .Append(Util.GetSysDate().Substring(0, 8));
            // For serials {"5","7"} the clause becomes WHERE M_PERSON_OFFI.PSNSN IN(5,7).
            sbSql.Append(string.Format("  WHERE M_PERSON_OFFI.PSNSN IN({0});", string.Join(",", ssn)));

            int result = db.ExecuteNonQuery(sbSql.ToString());
            // ExecuteNonQuery returns the affected row count, so zero matching persons still gives
            // true. Only a negative count returns false.
            if (result >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取要导出的公务员上报数据
        /// </summary>
        /// <param name="corpSN">单位编码</param>
        /// <param name="isFirstExport">是否第一次导出</param>
        /// <returns></returns>
        public DataSet GetOffiExportData(string corpSN, bool isFirstExport, string beginTime, string endTime)
        {
            // Builds two queries that run together. querySql[0] holds the corporation row and
            // querySql[1] holds its persons, and they are named by tableNameArry in that same
            // order.
            List<string> querySql = new List<string>();
            StringBuilder sbSql = new StringBuilder();

            #region 单位参数设置
            // Every row starts with SELECTED = 1. The WHERE test on M_CORP_OFFI.CORPOFFIFLAG = '1'
            // drops corporations that have no M_CORP_OFFI row, even though the join is a LEFT
            // JOIN.
            sbSql.Append(@"SELECT 1 AS SELECTED, M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME,
                    M_CORP_OFFI.CORPOFFIFLAG,M_CORP_OFFI.CORPOFFIFEETYPE,M_CORP_OFFI.OFFICORPTYPE,
                    M_CORP_OFFI.RETIRENUM,M_CORP_OFFI.ZAIZHINUM,M_CORP_OFFI.CAIZHENGNUM,M_CORP_OFFI.CORPFEENUM,M_CORP_OFFI.APPROVENUM,M_CORP_OFFI.ACTUALNUM,
                    D_CORPOFFIFLAG.NAME AS CORPOFFIFLAG_NAME,D_CORPOFFIFEETYPE.NAME AS  CORPOFFIFEETYPE_NAME,D_OFFICORPTYPE.NAME AS OFFICORPTYPE_NAME
                    FROM M_CORPORATION_COMMON LEFT JOIN M_CORP_OFFI ON M_CORPORATION_COMMON.CORPSN=M_CORP_OFFI.CORPSN
                    LEFT JOIN D_CORPOFFIFLAG ON D_CORPOFFIFLAG.CODE=M_CORP_OFFI.CORPOFFIFLAG
                    LEFT JOIN D_CORPOFFIFEETYPE ON D_CORPOFFIFEETYPE.CODE=M_CORP_OFFI.CORPOFFIFEETYPE
                    LEFT JOIN D_OFFICORPTYPE ON D_OFFICORPTYPE.CODE=M_CORP_OFFI.OFFICORPTYPE
                    WHERE M_CORP_OFFI.CORPOFFIFLAG = '1' AND M_CORPORATION_COMMON.CORPSN = ")
                .Append(Convert.ToDecimal(corpSN));
            querySql.Add(sbSql.ToString());
            #endregion

            // The first query text is already copied into querySql, so the buffer can be emptied
            // and reused for the person query.
            sbSql.Remove(0, sbSql.Length);
            #region 个人参数设置
            // Persons are tied to the corporation through their department's CORP_BELONG. A person
            // is kept only if PSNOFFIFLAG is present and not '0'.
            sbSql.Append(@"SELECT 1 AS SELECTED, M_PERSON_COMMON.PSNSN,M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORPNAME,
                    M_PERSON_COMMON.NAME AS PSNNAME,M_PERSON_COMMON.IDCARD,
                    M_PERSON_OFFI.PSNOFFIFLAG,M_PERSON_OFFI.PSNOFFIFEETYPE,
                    D_PSNOFFIFLAG.NAME AS PSNOFFIFLAG_NAME,D_PSNOFFIFEETYPE.NAME AS PSNOFFIFEETYPE_NAME
                    FROM M_PERSON_COMMON LEFT JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID=M_DEPARTMENT.ID
                    LEFT JOIN M_CORPORATION_COMMON ON M_CORPORATION_COMMON.CORPSN=M_DEPARTMENT.CORP_BELONG
                    LEFT JOIN M_PERSON_OFFI ON M_PERSON_COMMON.PSNSN=M_PERSON_OFFI.PSNSN
                    LEFT JOIN D_PSNOFFIFLAG ON D_PSNOFFIFLAG.CODE=M_PERSON_OFFI.PSNOFFIFLAG
                    LEFT JOIN D_PSNOFFIFEETYPE ON D_PSNOFFIFEETYPE.CODE=M_PERSON_OFFI.PSNOFFIFEETYPE
                    WHERE M_PERSON_OFFI.PSNOFFIFLAG <> '0' AND M_PERSON_OFFI.PSNOFFIFLAG IS NOT NULL AND CORPSN = ")
                .Append(Convert.ToDecimal(corpSN));
            // isFirstExport chooses between status 0 and status 1.
            if (isFirstExport)
                sbSql.Append(" AND M_PERSON_OFFI.EXP_STATUS = 0 ");//未导出
            else
                sbSql.Append(" AND M_PERSON_OFFI.EXP_STATUS = 1 ");//已导出

            // Unlike CorpChgInfo, the EXP_DATE bounds are added whatever the status. A null or
            // empty bound is skipped.
            if (!string.IsNullOrEmpty(beginTime))
                sbSql.Append(" AND M_PERSON_OFFI.EXP_DATE >= ")
                     .Append(Convert.ToDecimal(beginTime));
            if (!string.IsNullOrEmpty(endTime))
                sbSql.Append(" AND M_PERSON_OFFI.EXP_DATE <= ")
                     .Append(Convert.ToDecimal(endTime));

            sbSql.Append(" ORDER BY M_PERSON_COMMON.IDCARD");
            querySql.Add(sbSql.ToString());
            #endregion

            string[] querySqlArray = querySql.ToArray();
            string[] tableNameArry;
            DataSet ds;
            {
                tableNameArry = new string[] { "M_CORP_OFFI", "M_PERSON_OFFI" };//查询表名称
                // GetDataSetFromTables receives the query texts and table names in matching order.
                // The DataSet it returns is handed back unchanged.
                ds = db.GetDataSetFromTables(querySqlArray, tableNameArry);
            }
            return ds;
        }


        /// <summary>
        /// 获取个人变更信息
        /// </summary>
        /// <param name="corpsn">单位序号</param>
        /// <param name="type">导出状态</param>
        /// <param name="beginTime">导出开始日期</param>
        /// <param name="endTime">导出截止日期</param>
        /// <returns></returns>
        public DataSet PSNChgInfo(string corpsn, int type, string beginTime, string endTime)
        {
            // Mirrors CorpChgInfo for persons. It returns changed M_PERSON fields of type 'C'
            // records for persons whose department belongs to the corporation. Here @EXPSTATUS is
            // typed and filled as a decimal.
            StringBuilder sSql = new StringBuilder();

            sSql.Append(" SELECT 1 AS SELECTED,");
            sSql.Append(" M_PERSON_COMMON.NAME AS PSNNAME, M_PERSON_COMMON.IDCARD , M_PERSON_COMMON.PSNSN,M_PSNCHGRECORD.PSNCHGSN,M_CORPORATION_COMMON.SSN,");
            sSql.Append(" M_FIELDCANBECHANGED.FIELDDISPLAYNAME, M_FIELDCANBECHANGED.FIELDLEVEL, M_PSNCHGDETAIL.OLDDISPLAYVALUE , M_PSNCHGDETAIL.NEWDISPLAYVALUE,");
            sSql.Append(" M_PSNCHGDETAIL.TABLENAME,M_PSNCHGDETAIL.FIELDNAME,M_PSNCHGDETAIL.OLDVALUE,M_PSNCHGDETAIL.NEWVALUE,M_CORPORATION_COMMON.NAME AS CORP_NAME");
            sSql.Append(" FROM");
            sSql.Append(" M_PERSON_COMMON");
            sSql.Append(" INNER JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID=M_DEPARTMENT.ID");
            sSql.Append(" INNER JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG=M_CORPORATION_COMMON.CORPSN");
            sSql.Append(" INNER JOIN M_PSNCHGRECORD ON  M_PERSON_COMMON.PSNSN=M_PSNCHGRECORD.PSNSN AND M_PSNCHGRECORD.CHGTYPE='C'");
            sSql.Append(" INNER JOIN M_PSNCHGDETAIL ON  M_PSNCHGDETAIL.PSNCHGSN=M_PSNCHGRECORD.PSNCHGSN");
            sSql.Append(" INNER JOIN M_FIELDCANBECHANGED ON M_FIELDCANBECHANGED.FIELDNAME=M_PSNCHGDETAIL.FIELDNAME AND  M_FIELDCANBECHANGED.TABLENAME=M_PSNCHGDETAIL.TABLENAME AND M_FIELDCANBECHANGED.TABLENAME='M_PERSON'");
            sSql.Append(" WHERE");
            sSql.Append(" M_PSNCHGRECORD.EXP_STATUS=@EXPSTATUS");
            sSql.Append(" AND M_CORPORATION_COMMON.CORPSN=@CORPSN");
            sSql.Append(" AND M_FIELDCANBECHANGED.FIELDLEVEL <> 0 ");

            // As in CorpChgInfo, the date bounds count only when type is 1. A null bound becomes 0
            // through Convert.ToDecimal.
            if (type == 1)
            {
                if (beginTime != "")
                {
                    sSql.Append(" AND M_PSNCHGRECORD.EXP_DATE >= ");
                    sSql.Append(Convert.ToDecimal(beginTime));
                }
                if (endTime != "")
                {
                    sSql.Append(" AND M_PSNCHGRECORD.EXP_DATE <= ");
                    sSql.Append(Convert.ToDecimal(endTime));
                }
            }
            // Rows are ordered by IDCARD, so all changes of one person come together.
            sSql.Append(" ORDER BY M_PERSON_COMMON.IDCARD");

            List<DbParameter> paramLst = new List<DbParameter>();
            // type and corpsn are both converted to decimal, and a non-numeric corpsn throws
            // FormatException.
            DbParameter para1 = db.CreateParameter("@EXPSTATUS", DbType.Decimal);
            DbParameter para2 = db.CreateParameter("@CORPSN", DbType.Decimal);
            para1.Value = Convert.ToDecimal(type);
            para2.Value = Convert.ToDecimal(corpsn);
            paramLst.Add(para1);
            paramLst.Add(para2);
            return db.ExecuteDataSet(sSql.ToString(), paramLst.ToArray());
        }

        /// <summary>
        /// 查询人员医疗待遇类型变更记录
        /// </summary>
        /// <param name="p_sCorpSN"></param>
        /// <param name="p_sExpDateBegin"></param>
        /// <param name="p_sExpDateEnd"></param>
        /// <returns></returns>
        public DataSet DataExpPsnHospChangeRecord(string p_sCorpSN, string p_sExpDateBegin, string p_sExpDateEnd, bool p_bIsNew)
        {
            //待遇类型变更
            StringBuilder sbSql = new StringBuilder();
            // DISTINCT reduces the joined change records to one row per person that has type 'D'
            // records.
            sbSql.Append(" SELECT DISTINCT 1 AS SELECTED,");
            sbSql.Append(" M_PERSON_COMMON.PSNSN, M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSNNAME,M_CORPORATION_COMMON.SSN");
            sbSql.Append(" FROM");
            sbSql.Append(" M_PSNCHGRECORD, M_PERSON_COMMON, M_DEPARTMENT, M_CORPORATION_COMMON");
            sbSql.Append(" WHERE");
            sbSql.Append(" M_PSNCHGRECORD.PSNSN = M_PERSON_COMMON.PSNSN");
            sbSql.Append(" AND M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID");
            sbSql.Append(" AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN");
            sbSql.Append(" AND M_PSNCHGRECORD.CHGTYPE = 'D'");
            sbSql.Append(" AND M_PSNCHGRECORD.CORPSN =@CORPSN1");
            // The corporation is matched twice: on the change record's CORPSN and on the
            // corporation of the person's current department. Both get the same value, so a person
            // is listed only if the change was recorded under that corporation and the person
            // still belongs to it.
            sbSql.Append(" AND M_CORPORATION_COMMON.CORPSN=@CORPSN2");

            // p_bIsNew false selects EXP_STATUS 0 and true selects EXP_STATUS 1.
            if (!p_bIsNew)
                sbSql.Append(" AND M_PSNCHGRECORD.EXP_STATUS = 0 ");//未导出
            else
                sbSql.Append(" AND M_PSNCHGRECORD.EXP_STATUS = 1 ");//已导出

            // Date bounds apply for either status. A null bound passes the != "" test and becomes
            // 0.
            if (p_sExpDateBegin != "")
            {
                sbSql.Append(" AND M_PSNCHGRECORD.EXP_DATE >= ");
                sbSql.Append(Convert.ToDecimal(p_sExpDateBegin));
            }
            if (p_sExpDateEnd != "")
            {
                sbSql.Append(" AND M_PSNCHGRECORD.EXP_DATE <= ");
                sbSql.Append(Convert.ToDecimal(p_sExpDateEnd));
            }

            sbSql.Append(" ORDER BY M_PERSON_COMMON.IDCARD");
            List<DbParameter> paramLst = new List<DbParameter>();
            // The same corporation number is bound under two names because the statement uses it
            // twice.
            DbParameter para1 = db.CreateParameter("@CORPSN1", DbType.Decimal);
            DbParameter para2 = db.CreateParameter("@CORPSN2", DbType.Decimal);
            para1.Value = Convert.ToDecimal(p_sCorpSN);
            para2.Value = Convert.ToDecimal(p_sCorpSN);
            paramLst.Add(para1);
            paramLst.Add(para2);
            return db.ExecuteDataSet(sbSql.ToString(), paramLst.ToArray());
        }

        /// <summary>
        /// 查询人员医疗待遇类型变更
        /// </summary>
        /// <param name="p_sPsnSN"></param>
        /// <param name="p_sCorpSN"></param>
        /// <param name="p_sExpDateBegin"></param>
        /// <param name="p_sExpDateEnd"></param>
        /// <returns></returns>
        public DataSet QueryDataExpPsnHospChangeDetail(string p_sPsnSN, string p_sCorpSN, string p_sExpDateBegin, string p_sExpDateEnd, bool p_bIsNew)
        {
            //待遇类型变更
            StringBuilder sbSql = new StringBuilder();
            // Lists the field-level details of one person's type 'D' records under one
            // corporation. It uses the same CHGTYPE, status and date filters as
            // DataExpPsnHospChangeRecord and also requires a nonzero FIELDLEVEL.
            sbSql.Append(" SELECT");
            sbSql.Append(" M_PSNCHGRECORD.PSNCHGSN, M_PSNCHGDETAIL.TABLENAME,");
            sbSql.Append(" M_PSNCHGDETAIL.FIELDNAME, M_FIELDCANBECHANGED.FIELDDISPLAYNAME,");
            sbSql.Append(" M_PSNCHGDETAIL.OLDVALUE, M_PSNCHGDETAIL.OLDDISPLAYVALUE,");
            sbSql.Append(" M_PSNCHGDETAIL.NEWVALUE, M_PSNCHGDETAIL.NEWDISPLAYVALUE");
            sbSql.Append(" FROM");
            sbSql.Append(" M_PSNCHGRECORD, M_PSNCHGDETAIL, M_FIELDCANBECHANGED");
            sbSql.Append(" WHERE");
            sbSql.Append(" M_PSNCHGRECORD.PSNCHGSN = M_PSNCHGDETAIL.PSNCHGSN");
            sbSql.Append(" AND M_PSNCHGDETAIL.TABLENAME = M_FIELDCANBECHANGED.TABLENAME");
            sbSql.Append(" AND M_PSNCHGDETAIL.FIELDNAME = M_FIELDCANBECHANGED.FIELDNAME");
            sbSql.Append(" AND M_PSNCHGRECORD.CHGTYPE = 'D' ");
            sbSql.Append(" AND M_FIELDCANBECHANGED.FIELDLEVEL <> 0");
            sbSql.Append(" AND M_PSNCHGRECORD.PSNSN =@PSNSN");
            sbSql.Append(" AND M_PSNCHGRECORD.CORPSN =@CORPSN");

            // Same mapping as DataExpPsnHospChangeRecord: p_bIsNew false gives status 0 and true
            // gives status 1.
            if (!p_bIsNew)
                sbSql.Append(" AND M_PSNCHGRECORD.EXP_STATUS = 0 ");//未导出
            else
                sbSql.Append(" AND M_PSNCHGRECORD.EXP_STATUS = 1 ");//已导出
            if (p_sExpDateBegin != "")
            {
                sbSql.Append(" AND M_PSNCHGRECORD.EXP_DATE >=");
                sbSql.Append(Convert.ToDecimal(p_sExpDateBegin));
            }
            if (p_sExpDateEnd != "")
            {
                sbSql.Append(" AND M_PSNCHGRECORD.EXP_DATE <=");
                sbSql.Append(Convert.ToDecimal(p_sExpDateEnd));
            }
            // Ordering by PSNCHGSN keeps the details of each change record together.
            sbSql.Append(" ORDER BY M_PSNCHGDETAIL.PSNCHGSN, M_PSNCHGDETAIL.TABLENAME, M_PSNCHGDETAIL.FIELDNAME");
            List<DbParameter> paramLst = new List<DbParameter>();
            // p_sPsnSN and p_sCorpSN must both be numeric, or Convert.ToDecimal throws before the
            // query runs.
            DbParameter para1 = db.CreateParameter("@PSNSN", DbType.Decimal);
            DbParameter para2 = db.CreateParameter("@CORPSN", DbType.Decimal);
            para1.Value = Convert.ToDecimal(p_sPsnSN);
            para2.Value = Convert.ToDecimal(p_sCorpSN);
            paramLst.Add(para1);
            paramLst.Add(para2);
            return db.ExecuteDataSet(sbSql.ToString(), paramLst.ToArray());
        }

        /// <summary>
        /// 更新个人状态 
        /// </summary>
        /// <param name="para">个人变更序号集合</param>
        /// <param name="sExp_Batch_No">导出批次号</param>
        /// <returns></returns>
        public bool PSNChgExport(List<string> para, string sExp_Batch_No)
        {
            // Works like CorpChgExport on M_PSNCHGRECORD, except that the caller supplies the
            // batch number. That number is converted to decimal on every pass, so a non-numeric
            // value fails on the first serial.
            StringBuilder sSql = new StringBuilder();
            sSql.Append(" UPDATE M_PSNCHGRECORD");
            sSql.Append(" SET EXP_STATUS=1,EXP_BATCH_NO=@EXPBATCHNO,EXP_DATE=@EXPDATE");
            sSql.Append(" WHERE PSNCHGSN =@PSNCHGSN");
            string exp_date = "";
            // The date is taken once, so every record in this call gets the same EXP_DATE.
            exp_date = Util.GetSysDate().Substring(0, 8);
            List<DbParameter> paramLst = new List<DbParameter>();
            // Each serial runs as its own UPDATE with no shared transaction. A failure partway
            // leaves earlier rows already marked.
            for (int i = 0; i < para.Count; i++)
            {
                paramLst.Clear();
                DbParameter p0 = db.CreateParameter("@PSNCHGSN", DbType.Decimal);
                DbParameter p1 = db.CreateParameter("@EXPBATCHNO", DbType.Decimal);
                DbParameter p2 = db.CreateParameter("@EXPDATE", DbType.Decimal);
                p0.Value = Convert.ToDecimal(para[i]);
                p1.Value = Convert.ToDecimal(sExp_Batch_No);
                p2.Value = Convert.ToDecimal(exp_date);
                paramLst.Add(p0);
                paramLst.Add(p1);
                paramLst.Add(p2);
                db.ExecuteNonQuery(sSql.ToString(), paramLst.ToArray());
            }
            return true;
        }

        #region 指定医院导入导出

        /// <summary>
        /// 导入指定医院
        /// </summary>
        /// <param name="dtHospital">医院信息</param>
        /// <param name="ErrMsg">错误信息</param>
        /// <returns></returns>
        public bool ImportAppointedHospital(DataTable dtHospital, out string ErrMsg)
        {
            // Replaces the whole contents of VIEW_AREA inside one transaction: delete everything,
            // then insert each input row. Any exception rolls the transaction back, so the
            // previous rows remain, and the method returns false with the exception message in
            // ErrMsg.
            ErrMsg = "";
            using (DbConnection cn = db.CreateConnection())
            {
                cn.Open();
                DbTransaction trans = db.BeginTransaction(cn);
                string sDelSql = "DELETE FROM VIEW_AREA";
                // The eleven ? placeholders carry no names, so the properties array below must
                // list its parameters in the same order as the column list.
                string sInsertSql = "INSERT INTO VIEW_AREA(MI_CODE,NAME,SHORT_NAME,HOS_TYPE,HOS_LEVEL,AREA,ADDR,MANAGE_CLASS,INPUT_METHOD,STATUS,HOS_CLASS) VALUES (?,?,?,?,?,?,?,?,?,?,?)";
                try
                {
                    db.ExecuteNonQuery(trans, CommandType.Text, sDelSql, null);
                    // One parameter array is reused for every row, and each pass overwrites all
                    // eleven values before executing.
                    DbParameter[] properties = new DbParameter[] { 
                        db.CreateParameter("@MI_CODE",DbType.String)
                        ,db.CreateParameter("@NAME",DbType.String)
                        ,db.CreateParameter("@SHORT_NAME",DbType.String)
                        ,db.CreateParameter("@HOS_TYPE",DbType.String)
                        ,db.CreateParameter("@HOS_LEVEL",DbType.String)
                        ,db.CreateParameter("@AREA",DbType.String)
                        ,db.CreateParameter("@ADDR",DbType.String)
                        ,db.CreateParameter("@MANAGE_CLASS",DbType.String)
                        ,db.CreateParameter("@INPUT_METHOD",DbType.String)
                        ,db.CreateParameter("@STATUS",DbType.String)
                        ,db.CreateParameter("@HOS_CLASS",DbType.String)
                    };

                    // An empty table commits with VIEW_AREA left empty. A missing column throws
                    // ArgumentException and rolls back. DBNull values become empty strings through
                    // ToString().
                    for (int row = 0; row < dtHospital.Rows.Count; row++)
                    {
                        // col counts from 0 to 10, in step with the column order of sInsertSql.
                        int col = 0;
                        properties[col++].Value = dtHospital.Rows[row]["MI_CODE"].ToString().Trim();
                        properties[col++].Value = dtHospital.Rows[row]["NAME"].ToString().Trim();
                        properties[col++].Value = dtHospital.Rows[row]["SHORT_NAME"].ToString().Trim();
                        properties[col++].Value = dtHospital.Rows[row]["HOS_TYPE"].ToString().Trim();
                        properties[col++].Value = dtHospital.Rows[row]["HOS_LEVEL"].ToString().Trim();
                        properties[col++].Value = dtHospital.Rows[row]["AREA"].ToString().Trim();
                        properties[col++].Value = dtHospital.Rows[row]["ADDR"].ToString().Trim();
                        properties[col++].Value = dtHospital.Rows[row]["MANAGE_CLASS"].ToString().Trim();
                        properties[col++].Value = dtHospital.Rows[row]["INPUT_METHOD"].ToString().Trim();
                        properties[col++].Value = dtHospital.Rows[row]["STATUS"].ToString().Trim();
                        properties[col++].Value = dtHospital.Rows[row]["HOS_CLASS"].ToString().Trim();

                        db.ExecuteNonQuery(trans, System.Data.CommandType.Text, sInsertSql, properties);
                    }
                    // Commit happens only after every row has been inserted, so the delete and all
                    // inserts take effect together.
                    db.CommitTransaction(trans);
                    return true;
                }
                catch (Exception ex)
                {
                    ErrMsg = ex.Message;
                    // The rollback undoes the DELETE as well. The using block then disposes the
                    // connection.
                    trans.Rollback();
                    return false;
                }
            }
        }
        #endregion

        #region 社会化属性

        /// <summary>
        /// 查询导出的社会化属性数据
        /// </summary>
        /// <param name="corpsn">单位编码</param>
        /// <param name="flag">交换机构是否选中,选中为true,未选中为false</param>
        /// <param name="beginTime">操作开始时间</param>
        /// <param name="endTime">操作结束时间</param>
        /// <returns></returns>
        public DataSet QuaryExportSocializedInfo(string corpsn, bool flag, string beginTime, string endTime)
        {
            // Selects persons with STATUS '1' and FEEPSNTYPE 12 or 13 who have at least one type
            // 'C' change record touching M_PERSON.SOCIALIZED_STREET, along with their street, sex
            // and corporation names.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT M_PERSON_COMMON.IDCARD, M_PERSON_COMMON.NAME AS PSN_NAME, D_SEX.NAME AS SEX, " +
        " D_STREET.CODE AS STREET_SSN, D_STREET.NAME AS STREET_NAME, " +
        " M_CORPORATION_COMMON.SSN, M_CORPORATION_COMMON.NAME AS CORP_NAME " +
        " FROM (((M_PERSON_COMMON LEFT JOIN D_SEX ON M_PERSON_COMMON.SEX = D_SEX.CODE) " +
        " LEFT JOIN M_PERSON_MEDICAL ON M_PERSON_COMMON.PSNSN= M_PERSON_MEDICAL.PSNSN    " +
		" LEFT JOIN D_STREET ON M_PERSON_MEDICAL.SOCIALIZED_STREET = D_STREET.CODE) " +
        " LEFT JOIN M_DEPARTMENT ON M_PERSON_COMMON.DEPT_ID = M_DEPARTMENT.ID) " +
        " LEFT JOIN M_CORPORATION_COMMON ON M_DEPARTMENT.CORP_BELONG = M_CORPORATION_COMMON.CORPSN " +
        " WHERE M_PERSON_COMMON.STATUS = '1' " +
        " AND M_PERSON_COMMON.FEEPSNTYPE IN ('12', '13') " +
        " AND EXISTS (SELECT PSNSN" +
		" FROM M_PSNCHGRECORD, M_PSNCHGDETAIL  " +
		" WHERE M_PSNCHGRECORD.PSNCHGSN = M_PSNCHGDETAIL.PSNCHGSN  " +
		" AND M_PSNCHGRECORD.CHGTYPE = 'C'  " +
		" AND M_PSNCHGDETAIL.TABLENAME = 'M_PERSON'  " +
		" AND M_PSNCHGDETAIL.FIELDNAME = 'SOCIALIZED_STREET'  " +
		" AND PSNSN = M_PERSON_COMMON.PSNSN ");
            // The OPDATE range is applied only when both bounds are given. Appending 000000 and
            // 999999 to an eight-digit day d gives a range from d000000 to d999999, which covers
            // every six-digit time suffix of that day in a fourteen-digit OPDATE.
            if (!string.IsNullOrEmpty(beginTime) && !string.IsNullOrEmpty(endTime))
            {
                strSql.Append(" AND M_PSNCHGRECORD.OPDATE >=").Append(Convert.ToDecimal(beginTime)).Append("000000");
                strSql.Append(" AND M_PSNCHGRECORD.OPDATE <=").Append(Convert.ToDecimal(endTime)).Append("999999");
            }
            // This parenthesis closes the EXISTS subquery, so the OPDATE conditions above must be
            // appended before it.
            strSql.Append(")");
            // A null corpsn becomes an empty string. Each single quote is doubled, so the value
            // stays inside the quoted literal it is placed in.
            string safeCorpSn = (corpsn ?? "").Replace("'", "''");
            // When flag is true, corporations whose FEECORP equals corpsn also match, not only the
            // corporation itself.
            if (flag)
                strSql.Append(" AND (M_CORPORATION_COMMON.CORPSN ='").Append(safeCorpSn).
                       Append("' OR M_CORPORATION_COMMON.FEECORP ='").Append(safeCorpSn).Append("')");
            else
                strSql.Append(" AND M_CORPORATION_COMMON.CORPSN ='").Append(safeCorpSn).Append("'");

            return db.ExecuteDataSet(strSql.ToString());
        }
        #endregion

        #region 新参保数据导出

        /// <summary>
        /// 新参保数据导出
        /// </summary>
        /// <param name="isNewExprot">是否首次导出</param>
        /// <param name="corpSn">经办机构序号,用于定位单位</param>
        /// <param name="startDate">操作日期开始时间</param>
        /// <param name="endDate">操作日期截止时间</param>
        public DataSet QueryNewInsuredDataExportData(bool isNewExprot, string corpSn, string startDate, string endDate)
        {
            // A null or empty corpSn throws ArgumentNullException before any SQL is built.
            if (string.IsNullOrEmpty(corpSn)) throw new ArgumentNullException("corpSn", "单位编码不能为空！");
            // The raw query has one row per pair of an add record (CHGTYPE '1') and a matching
            // M_PSNSSINFO insurance type, found where CHARINDEX locates SSTYPE inside PSNSSTYPE. A
            // record qualifies only if no later record for the same person has CHGTYPE '2', and
            // only if it has a CHGREASON detail of '12' or a CHGREASON_SIXIAN detail of '110' or
            // '111'.
            StringBuilder sbSql = new StringBuilder(@"
SELECT M_PSNSSINFO.SSTYPE, 
       M_PSNCHGRECORD.PSNCHGSN, 
       M_PSNCHGRECORD.PSNSN, 
       M_PERSON_COMMON.IDCARD, 
       M_PERSON_COMMON.NAME, 
       M_PERSON_COMMON.FEEPSNTYPE, 
       M_PERSON_COMMON.SEX, 
       D_FEEPSNTYPE.NAME FEEPSNTYPE_NAME, 
       D_SEX.NAME        SEX_NAME, 
       M_PERSON_COMMON.NATION, 
       D_NATION.NAME     NATION_NAME, 
       M_PSNCHGDETAIL_MEDICAL.NEWVALUE CHGREASON, 
       M_PSNCHGDETAIL_SIXIAN.NEWVALUE CHGREASON_SIXIAN,
       D_PSNFEEREASON.NAME CHGREASON_NAME,
       D_PSNFEEREASON_SIXIAN.NAME CHGREASON_SIXIAN_NAME,
       M_PSNCHGRECORD.CHGMONTH
FROM   M_PERSON_COMMON 
       INNER JOIN M_DEPARTMENT 
               ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID       
       INNER JOIN M_PSNCHGRECORD 
               ON M_PERSON_COMMON.PSNSN = M_PSNCHGRECORD.PSNSN 
       INNER JOIN M_PSNSSINFO 
               ON M_PSNSSINFO.PSNSN = M_PSNCHGRECORD.PSNSN 
                  AND CHARINDEX(M_PSNSSINFO.SSTYPE, M_PSNCHGRECORD.PSNSSTYPE) > 0 
       LEFT JOIN M_PSNCHGDETAIL M_PSNCHGDETAIL_MEDICAL 
              ON M_PSNCHGDETAIL_MEDICAL.PSNCHGSN = M_PSNCHGRECORD.PSNCHGSN 
                 AND M_PSNCHGDETAIL_MEDICAL.FIELDNAME = 'CHGREASON' 
       LEFT JOIN M_PSNCHGDETAIL M_PSNCHGDETAIL_SIXIAN 
              ON M_PSNCHGDETAIL_SIXIAN.PSNCHGSN = M_PSNCHGRECORD.PSNCHGSN 
                 AND M_PSNCHGDETAIL_SIXIAN.FIELDNAME = 'CHGREASON_SIXIAN' 
       LEFT JOIN D_SEX 
              ON D_SEX.CODE = M_PERSON_COMMON.SEX 
       LEFT JOIN D_FEEPSNTYPE 
              ON D_FEEPSNTYPE.CODE = M_PERSON_COMMON.FEEPSNTYPE 
       LEFT JOIN D_NATION 
              ON D_NATION.CODE = M_PERSON_COMMON.NATION 
       LEFT JOIN D_PSNFEEREASON 
              ON D_PSNFEEREASON.CODE = M_PSNCHGDETAIL_MEDICAL.NEWVALUE 
       LEFT JOIN D_PSNFEEREASON_SIXIAN 
              ON D_PSNFEEREASON_SIXIAN.CODE = M_PSNCHGDETAIL_SIXIAN.NEWVALUE 
WHERE  M_PSNCHGRECORD.CHGTYPE = '1' --只查找增员操作
   --最后减员操作后的增员操作操作
    AND NOT EXISTS(SELECT * FROM M_PSNCHGRECORD M_PSNCHGRECORD2 WHERE M_PSNCHGRECORD2.PSNSN = M_PSNCHGRECORD.PSNSN 
    AND M_PSNCHGRECORD2.PSNCHGSN>M_PSNCHGRECORD.PSNCHGSN
    AND M_PSNCHGRECORD2.CHGTYPE ='2') 
   --判断操作为新参保操作
   AND EXISTS(SELECT * 
              FROM   M_PSNCHGDETAIL M_PSNCHGDETAIL1 
              WHERE  M_PSNCHGDETAIL1.PSNCHGSN = M_PSNCHGRECORD.PSNCHGSN 
                 AND ( ( M_PSNCHGDETAIL1.FIELDNAME = 'CHGREASON' 
                         AND M_PSNCHGDETAIL1.NEWVALUE IN( '12' ) ) 
                        OR ( M_PSNCHGDETAIL1.FIELDNAME = 'CHGREASON_SIXIAN' 
                             AND M_PSNCHGDETAIL1.NEWVALUE IN( '110', '111' ) ) )) ")
                .AppendLine();
            // isNewExprot true selects status 0 and false selects status 1.
            sbSql.AppendFormat("AND M_PSNCHGRECORD.EXP_STATUS = {0} ", isNewExprot ? "0" : "1").AppendLine();
            // The corporation number goes into the SQL as a numeric literal, and a non-numeric
            // corpSn throws FormatException here.
            sbSql.AppendFormat(" AND M_DEPARTMENT.CORP_BELONG = {0} ", Convert.ToDecimal(corpSn)).AppendLine();
            // Date bounds are added only for a repeated export, because records with status 0 have
            // not been stamped with an EXP_DATE yet.
            if (!isNewExprot)
            {
                if (!string.IsNullOrEmpty(startDate))
                    sbSql.AppendFormat("AND M_PSNCHGRECORD.EXP_DATE >= {0} ", Convert.ToDecimal(startDate));
                if (!string.IsNullOrEmpty(endDate))
                    sbSql.AppendFormat("AND M_PSNCHGRECORD.EXP_DATE <= {0} ", Convert.ToDecimal(endDate));
            }
            // Insurance type '50' is left out of the raw rows, so it never appears in the merged
            // SSTYPE list.
            sbSql.AppendLine(" AND M_PSNSSINFO.SSTYPE<> '50' ");
            sbSql.Append(" ORDER BY M_PSNCHGRECORD.PSNSN,M_PSNCHGRECORD.PSNCHGSN ");

            // The raw rows are not returned. The code below merges them into one row per person.
            DataSet ds = db.ExecuteDataSet(sbSql.ToString());

            DataView dv = new DataView(ds.Tables[0]);

            DataSet dsResult = new DataSet();

            // ToTable(true, ...) keeps distinct combinations of the person columns, which gives
            // one row per person as long as those columns agree across that person's rows. The
            // added columns start empty and are filled by the loop below.
            DataTable dtData = dv.ToTable(true, new string[] { "PSNSN", "IDCARD", "NAME", "SEX_NAME", "FEEPSNTYPE_NAME", "NATION_NAME" });
            dtData.Columns.Add("PSNCHGSN");
            dtData.Columns.Add("CHGREASON");
            dtData.Columns.Add("CHGREASON_SIXIAN");
            dtData.Columns.Add("CHGREASON_NAME");
            dtData.Columns.Add("CHGREASON_SIXIAN_NAME");
            dtData.Columns.Add("SSTYPE");
            dtData.Columns.Add("CHGMONTH");
            foreach (DataRow dr1 in dtData.Rows)
            {
                List<string> sstypeList = new List<string>();
                List<string> psnChgSnList = new List<string>();
                // PSNSN is numeric, so the filter is written without quotes, for example "PSNSN =
                // 42".
                foreach (DataRow dr2 in ds.Tables[0].Select(string.Format("PSNSN = {0}", dr1["PSNSN"])))
                {
                    // Change serials are de-duplicated but insurance types are not. Raw rows
                    // (10,A), (10,B), (12,A) give PSNCHGSN "10,12" and SSTYPE "A,B,A".
                    if (!psnChgSnList.Contains(dr2["PSNCHGSN"].ToString()))
                    {
                        psnChgSnList.Add(dr2["PSNCHGSN"].ToString());
                    }
                    sstypeList.Add(dr2["SSTYPE"].ToString());
                    // Raw rows are ordered by PSNCHGSN, so the last non-empty reason, which comes
                    // from the newest record, wins. CHGMONTH is copied only from rows that carry a
                    // CHGREASON_SIXIAN value and otherwise stays empty.
                    if (!string.IsNullOrEmpty(dr2["CHGREASON"].ToString()))
                    {
                        dr1["CHGREASON"] = dr2["CHGREASON"];
                        dr1["CHGREASON_NAME"] = dr2["CHGREASON_NAME"];
                    }
                    if (!string.IsNullOrEmpty(dr2["CHGREASON_SIXIAN"].ToString()))
                    {
                        dr1["CHGREASON_SIXIAN"] = dr2["CHGREASON_SIXIAN"];
                        dr1["CHGREASON_SIXIAN_NAME"] = dr2["CHGREASON_SIXIAN_NAME"];
                        dr1["CHGMONTH"] = dr2["CHGMONTH"];
                    }
                }
                dr1["SSTYPE"] = string.Join(",", sstypeList.ToArray());
                dr1["PSNCHGSN"] = string.Join(",",psnChgSnList.ToArray());
            }
            // The merged rows are sorted by PSNSN and returned as the only table, named
            // InsuredData.
            DataView dv0 = new DataView(dtData);
            dv0.Sort = "PSNSN";
            dsResult.Tables.Add(dv0.ToTable());
            dsResult.Tables[0].TableName = "InsuredData";
            return dsResult;
        }

        /// <summary>
        /// 获取新参保模板数据
        /// </summary>
        /// <param name="psnSnList">个人编码集合</param>
        /// <returns></returns>
        public DataSet GetNewInsuredData(List<string> psnSnList)
        {
            // Returns the full person, medical, sixian and hospital rows for the selected persons.
            // SALARYYEAR falls back to the M_PSNYANGLAODANGCI year when there is no M_PSNSALARY
            // row for the business year.
            StringBuilder sbSql = new StringBuilder(@"
SELECT M_PERSON_COMMON.*, 
       M_PERSON_SIXIAN.*, 
       M_PERSON_MEDICAL.*, 
       CASE WHEN M_PSNSALARY.YEAR IS NULL THEN M_PSNYANGLAODANGCI.YEAR ELSE M_PSNSALARY.YEAR END AS SALARYYEAR, 
       M_PSNSALARY.AVGSALARY, 
       cast(M_PSNYANGLAODANGCI.YangLaoJiShu  as nvarchar) AS BASELEV, 
       M_PSNAPPOINTEDHOSPITAL .* 
FROM   M_PERSON_COMMON ");
            string tableName = "tempSelectedTable";
            string colName = "tempID";
            // The INNER JOIN against the temporary table limits the result to the PSNSN values in
            // psnSnList.
            sbSql.AppendFormat(" INNER JOIN {0} ON  M_PERSON_COMMON.PSNSN = {0}.{1} ", tableName,colName).AppendLine();
            // GetBizYear() fills {0} twice, so the salary row and the M_PSNYANGLAODANGCI row are
            // both taken from the same year.
            sbSql.AppendFormat(@"  
       LEFT JOIN M_PERSON_MEDICAL 
              ON M_PERSON_COMMON.PSNSN = M_PERSON_MEDICAL.PSNSN 
       LEFT JOIN M_PERSON_SIXIAN 
              ON M_PERSON_COMMON.PSNSN = M_PERSON_SIXIAN.PSNSN 
       LEFT JOIN M_PSNSALARY 
              ON M_PSNSALARY.PSNSN = M_PERSON_COMMON.PSNSN 
                 AND M_PSNSALARY.YEAR = {0} 
       LEFT JOIN M_PSNYANGLAODANGCI 
              ON M_PSNYANGLAODANGCI.PSNSN = M_PERSON_COMMON.PSNSN 
                 AND M_PSNYANGLAODANGCI.YEAR = {0} 
       LEFT JOIN M_PSNAPPOINTEDHOSPITAL 
              ON M_PSNAPPOINTEDHOSPITAL.PSNSN = M_PERSON_COMMON.PSNSN  

",SysUtil.Util.GetBizYear()).AppendLine();
            // Creating the temp table, running the query and dropping the table all share one
            // connection and transaction, so the table built from psnSnList is visible to the
            // query. The transaction is never committed.
            using (var conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction trans = db.BeginTransaction(conn))
                {
                    Util.CreatTempTableBySelectedList(psnSnList, colName, tableName, trans);
                    var ds = db.ExecuteDataSet(trans, System.Data.CommandType.Text, sbSql.ToString());
                    db.ExecuteNonQuery(trans, System.Data.CommandType.Text, string.Format(@"DROP TABLE {0};", tableName));
                    // Setting PSNSN as the primary key allows Rows.Find by person. It throws
                    // ArgumentException if any PSNSN appears twice, for example when a person has
                    // two M_PSNAPPOINTEDHOSPITAL rows.
                    ds.Tables[0].PrimaryKey = new DataColumn[] { ds.Tables[0].Columns["PSNSN"] };
                    conn.Close();
                    return ds;
                }
            }
        }

        /// <summary>
        /// 完成新参保导出操作，修改系统参数值
        /// </summary>
        /// <param name="psnChgSnList">个人变更序号集合，多条序号使用“，”隔开</param>
        public void UpdateNewInsuredExportStatus(IList<string> psnChgSnList)
        {
            // The date and batch number are taken once and written to every record this call
            // updates.
            string expDate = Util.GetSysDate().Substring(0, 8);
            string expBatchNo = Util.GetSerialNo("EXP_BATCH_NO");
            // For each given PSNCHGSN, this marks that record as exported together with earlier
            // unexported add or remove records of the same person, but only those whose insurance
            // types are all covered by some later record up to the given one. For records 5 (A,B
            // add), 8 (A,B remove) and 9 (A add), passing 9 marks 9 and also 5, because record 8
            // covers A and B. Record 8 stays unmarked, because record 9 lacks B.
            StringBuilder sbSql = new StringBuilder(@"
UPDATE M_PSNCHGRECORD 
SET    EXP_STATUS = 1, 
       EXP_DATE = @EXP_DATE, 
       EXP_BATCH_NO = @EXP_BATCH_NO 
WHERE  PSNSN IN (SELECT PSNSN 
                 FROM   M_PSNCHGRECORD 
                 WHERE  PSNCHGSN = @PSNCHGSN) 
       AND M_PSNCHGRECORD.CHGTYPE IN ( '1', '2' ) 
       AND M_PSNCHGRECORD.EXP_STATUS = 0 
       AND ( M_PSNCHGRECORD.PSNCHGSN = @PSNCHGSN 
              OR ( M_PSNCHGRECORD.PSNCHGSN < @PSNCHGSN 
                   AND EXISTS (SELECT * --在记录之后报盘记录之前的所有记录中所有险种均存在增减员操作
                               FROM   M_PSNCHGRECORD M_PSNCHGRECORD2 
                               WHERE  M_PSNCHGRECORD.PSNSN = M_PSNCHGRECORD2.PSNSN
                                       AND M_PSNCHGRECORD2.PSNCHGSN <= @PSNCHGSN
                                       AND M_PSNCHGRECORD.PSNCHGSN < M_PSNCHGRECORD2.PSNCHGSN
                                       AND M_PSNCHGRECORD2.CHGTYPE IN ( '1', '2' )
                                       AND NOT EXISTS(SELECT * --不同时存在于两条记录中的险种
                                                     FROM   D_SSTYPE 
                                                     WHERE  CHARINDEX(D_SSTYPE.CODE, M_PSNCHGRECORD.PSNSSTYPE) > 0
                                                             AND 
                                                    CHARINDEX(D_SSTYPE.CODE, M_PSNCHGRECORD2.PSNSSTYPE) <= 0)) ) )  
");
            using (var conn = db.CreateConnection())
            {
                conn.Open();
                using (var tans = db.BeginTransaction(conn))
                {
                    try
                    {
                        // One command is built and prepared once. Only the parameter values change
                        // from item to item.
                        DbCommand cmd = db.CreateCommand(CommandType.Text, sbSql.ToString());
                        cmd.Connection = tans.Connection;
                        cmd.Transaction = tans;

                        //添加参数
                        db.AddParameter(cmd, "EXP_DATE", DbType.String);
                        db.AddParameter(cmd, "EXP_BATCH_NO", DbType.String);
                        db.AddParameter(cmd, "PSNCHGSN", DbType.String);
                        cmd.Prepare();//预编译sql
                        // All items run in one transaction, so any failure rolls every update
                        // back, gets logged and is rethrown. An empty list commits no changes, but
                        // a batch number has already been taken.
                        foreach (var item in psnChgSnList)
                        {
                            db.SetParameterValue(cmd, "PSNCHGSN", item);
                            db.SetParameterValue(cmd, "EXP_DATE", expDate);
                            db.SetParameterValue(cmd, "EXP_BATCH_NO", expBatchNo);
                            cmd.ExecuteNonQuery();
                        }
                        tans.Commit();
                    }
                    catch (Exception ex)
                    {
                        tans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        throw;
                    }
                }
            }

        }

        /// <summary>
        /// 将人员未报盘的变更记录置为已报盘，写入报盘日期和批次号
        /// </summary>
        /// <param name="psnSnList">人员PSNSN列表</param>
        /// <param name="chgTypes">变更类型，如“'1','2'”</param>
        public void UpdatePsnChgRecordExportBatchNo(IList<string> psnSnList, string chgTypes)
        {
            // An empty list returns before a batch number is drawn, so no number is used up for
            // nothing.
            if (psnSnList.Count == 0)
            {
                return;
            }
            List<DbParameter> parameters = new List<DbParameter>();
            // The date and batch number are passed as string parameters, and the batch number is
            // shared by every row this statement updates.
            parameters.Add(db.CreateParameter("@EXP_DATE", DbType.String, Util.GetSysDate().Substring(0, 8)));
            parameters.Add(db.CreateParameter("@EXP_BATCH_NO", DbType.String, Util.GetSerialNo("EXP_BATCH_NO")));
            // Each type is stripped of spaces and quotes and bound as its own parameter. With
            // "'1','2'", @CHGTYPE0 gets 1, @CHGTYPE1 gets 2, and the clause becomes IN
            // (@CHGTYPE0,@CHGTYPE1).
            string[] types = chgTypes.Split(',');
            for (int i = 0; i < types.Length; i++)
            {
                parameters.Add(db.CreateParameter("@CHGTYPE" + i, DbType.String, types[i].Trim().Trim('\'')));
                types[i] = "@CHGTYPE" + i;
            }
            // Persons are bound the same way: three PSNSN values become IN
            // (@PSNSN0,@PSNSN1,@PSNSN2).
            string[] psnSns = new string[psnSnList.Count];
            for (int i = 0; i < psnSns.Length; i++)
            {
                parameters.Add(db.CreateParameter("@PSNSN" + i, DbType.String, psnSnList[i].Trim().Trim('\'')));
                psnSns[i] = "@PSNSN" + i;
            }
            // Only rows still at EXP_STATUS 0 are touched, so calling this again does not
            // overwrite the date or batch number of records already exported.
            db.ExecuteNonQuery(string.Format("UPDATE M_PSNCHGRECORD SET EXP_STATUS = 1, EXP_DATE = @EXP_DATE, EXP_BATCH_NO = @EXP_BATCH_NO WHERE EXP_STATUS = 0 AND CHGTYPE IN ({0}) AND PSNSN IN ({1})",
                string.Join(",", types), string.Join(",", psnSns)), parameters.ToArray());
        }

        #endregion

    }
}
