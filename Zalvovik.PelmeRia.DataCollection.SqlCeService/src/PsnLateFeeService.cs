/*
 * Stores, queries and deletes arrears records for insured persons in a SQL CE database, and reads
 * and imports the parameter tables used to price those arrears. Each write runs in one
 * transaction. AddLateFeeInfoList upserts the person by ID card, numbers each monthly record from
 * the table's current highest ID, and stamps every insurance-type detail row with its monthly
 * record's ID. DeleteLateFeeInfoList removes medical or non-medical details and then prunes
 * monthly records and persons left without children. Queries reuse the FeeInfoDetailSql join, take
 * IN lists as numbered parameters from InList, and append caller filter and order text through
 * AppendWhereAndOrder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.LateFeeModel;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 补缴滞纳金服务
    /// 欠费人员存于M_LATEFEE_PERSON，欠费月度记录存于M_LATEFEE_PSN_FEEINFO，月度各险种明细存于M_LATEFEE_PSN_FEEINFO_DETIAL（ID为月度记录的ID）；
    /// 补缴参数（上下限、单位/个人缴费比例、单位划转比例、定存利率）存于P_LATEFEE_*表，年月均为yyyyMM数字。
    /// </summary>
    public class PsnLateFeeService : MarshalByRefObject, IPsnLateFeeService
    {
        /// <summary>
        /// Read once when the class is first used and shared by every instance. Because the db
        /// field is built from it at construction, changing this value affects only instances
        /// created afterwards.
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();

        /// <summary>
        /// Each service instance builds its own Database at construction, and every method below
        /// goes through it.
        /// </summary>
        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);

        /// <summary>医疗保险险种代码</summary>
        private const string MedicalSSType = "21";

        #region 欠费数据维护

        /// <summary>
        /// 插入单条欠费数据
        /// </summary>
        public void AddLateFeeInfo(LateFeePsnModel model)
        {
            // A single model goes through the batch path so that it gets the same transaction,
            // person upsert and ID numbering as a list.
            AddLateFeeInfoList(new List<LateFeePsnModel> { model });
        }

        /// <summary>
        /// 批量插入欠费数据（一个事务）
        /// 人员按身份证号存一条，月度记录取新ID，明细记录带月度记录的ID
        /// </summary>
        public void AddLateFeeInfoList(List<LateFeePsnModel> modelList)
        {
            // Every statement below passes trans, so the whole batch (persons, monthly records and
            // details) commits together or not at all.
            DbConnection conn = db.CreateConnection();
            DbTransaction trans = db.BeginTransaction(conn);
            try
            {
                // The operation date is stored as an eight-digit yyyyMMdd number and is shared by
                // every row of this batch.
                decimal opDate = Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"));
                // The highest monthly record ID is read inside the transaction, and new IDs
                // continue from it in memory. For example, a maximum of 41 and two new records
                // gives IDs 42 and 43.
                object maxId = db.ExecuteScalar(trans, CommandType.Text, "SELECT MAX(ID) FROM M_LATEFEE_PSN_FEEINFO");
                // An empty table yields DBNull, which is treated as 0 so that numbering starts at
                // 1.
                decimal id = (maxId == null || maxId == DBNull.Value) ? 0 : Convert.ToDecimal(maxId);
                foreach (LateFeePsnModel model in modelList)
                {
                    // The person row is matched only on ID card, so at most one row per ID card is
                    // created; the count decides between the update and the insert.
                    object exists = db.ExecuteScalar(trans, CommandType.Text, "SELECT COUNT(*) FROM M_LATEFEE_PERSON WHERE IDCARD=@IDCARD",
                        db.CreateParameter("IDCARD", DbType.String, model.IDCARD));
                    // The update overwrites every stored person column except IDCARD with the
                    // incoming values, including blanks that ToNumber turns into null.
                    string personSql = Convert.ToInt32(exists) > 0
                        ? "UPDATE M_LATEFEE_PERSON SET PSNSN=@PSNSN,CORPSN=@CORPSN,NAME=@NAME,WORKDATE=@WORKDATE,GSFEEPERCENT=@GSFEEPERCENT,SALARY=@SALARY,OPERATOR=@OPERATOR,OPDATE=@OPDATE WHERE IDCARD=@IDCARD"
                        : "INSERT INTO M_LATEFEE_PERSON (PSNSN,CORPSN,IDCARD,NAME,WORKDATE,GSFEEPERCENT,SALARY,OPERATOR,OPDATE) VALUES (@PSNSN,@CORPSN,@IDCARD,@NAME,@WORKDATE,@GSFEEPERCENT,@SALARY,@OPERATOR,@OPDATE)";
                    // Numeric text such as PSNSN and WORKDATE goes through ToNumber. Blank text
                    // becomes null, and non-numeric text throws, which rolls back the whole batch.
                    db.ExecuteNonQuery(trans, CommandType.Text, personSql,
                        db.CreateParameter("PSNSN", DbType.Decimal, ToNumber(model.PSNSN)),
                        db.CreateParameter("CORPSN", DbType.Decimal, ToNumber(model.CORPSN)),
                        db.CreateParameter("IDCARD", DbType.String, model.IDCARD),
                        db.CreateParameter("NAME", DbType.String, model.NAME),
                        db.CreateParameter("WORKDATE", DbType.Decimal, ToNumber(model.WORKDATE)),
                        db.CreateParameter("GSFEEPERCENT", DbType.Decimal, model.GSFEEPERCENT),
                        db.CreateParameter("SALARY", DbType.Decimal, model.Salary),
                        db.CreateParameter("OPERATOR", DbType.Decimal, ToNumber(model.OPERATOR)),
                        db.CreateParameter("OPDATE", DbType.Decimal, opDate));

                    // A person with no monthly list is still inserted or updated, but gets no
                    // monthly records.
                    if (model.LateFeePsnFeeInfoModelList == null)
                    {
                        continue;
                    }
                    foreach (LateFeePsnFeeInfoModel feeInfo in model.LateFeePsnFeeInfoModelList)
                    {
                        // The counter is incremented before use, so each record gets the next free
                        // number. The ID is also written back into the model so the caller can see
                        // it.
                        id++;
                        feeInfo.ID = id.ToString();
                        // IDCARD comes from the parent person, not from the monthly model. This
                        // links the record to the person row just written, and GetLateFeeModel and
                        // the delete pruning both rely on that link.
                        db.ExecuteNonQuery(trans, CommandType.Text,
                            "INSERT INTO M_LATEFEE_PSN_FEEINFO (ID,PSNSN,IDCARD,YEARMONTH,FEEREASON,SPECIALAUDITID,FEETYPE,FEEPSNTYPE,SALARY,OPERATOR,OPDATE) VALUES (@ID,@PSNSN,@IDCARD,@YEARMONTH,@FEEREASON,@SPECIALAUDITID,@FEETYPE,@FEEPSNTYPE,@SALARY,@OPERATOR,@OPDATE)",
                            db.CreateParameter("ID", DbType.Decimal, id),
                            db.CreateParameter("PSNSN", DbType.Decimal, ToNumber(feeInfo.PSNSN)),
                            db.CreateParameter("IDCARD", DbType.String, model.IDCARD),
                            db.CreateParameter("YEARMONTH", DbType.Decimal, ToNumber(feeInfo.YEARMONTH)),
                            db.CreateParameter("FEEREASON", DbType.String, feeInfo.FEEREASON),
                            db.CreateParameter("SPECIALAUDITID", DbType.String, feeInfo.SPECIALAUDITID),
                            db.CreateParameter("FEETYPE", DbType.String, feeInfo.FEETYPE),
                            db.CreateParameter("FEEPSNTYPE", DbType.String, feeInfo.FEEPSNTYPE),
                            db.CreateParameter("SALARY", DbType.Decimal, feeInfo.SALARY),
                            db.CreateParameter("OPERATOR", DbType.Decimal, ToNumber(feeInfo.OPERATOR)),
                            db.CreateParameter("OPDATE", DbType.Decimal, opDate));

                        // A monthly record without a detail list is kept with no details.
                        // DeleteLateFeeInfoList later removes any monthly record that has no
                        // detail rows.
                        if (feeInfo.LateFeePsnFeeInfoDetailList == null)
                        {
                            continue;
                        }
                        foreach (LateFeePsnFeeInfoDetail detail in feeInfo.LateFeePsnFeeInfoDetailList)
                        {
                            // Detail rows have no key of their own: their ID is the owning monthly
                            // record's ID, so one ID groups all insurance types of that month.
                            detail.ID = feeInfo.ID;
                            // EXP_STATUS starts at 0 for every new detail, and EXP_DATE is left
                            // unset; SetLateFeeExportStatus changes both later.
                            db.ExecuteNonQuery(trans, CommandType.Text,
                                "INSERT INTO M_LATEFEE_PSN_FEEINFO_DETIAL (ID,SSTYPE,FEEBASE,CORPRATE,PSNRATE,CORP_MONEY,PSN_MONEY,GSBL,CORPVASTMONEY,PSNVASTFEEMONEY,GFYL,ISSYCOMBINEYL,EXP_STATUS) VALUES (@ID,@SSTYPE,@FEEBASE,@CORPRATE,@PSNRATE,@CORP_MONEY,@PSN_MONEY,@GSBL,@CORPVASTMONEY,@PSNVASTFEEMONEY,@GFYL,@ISSYCOMBINEYL,0)",
                                db.CreateParameter("ID", DbType.Decimal, id),
                                db.CreateParameter("SSTYPE", DbType.String, detail.SSTYPE),
                                db.CreateParameter("FEEBASE", DbType.Decimal, detail.FEEBASE),
                                db.CreateParameter("CORPRATE", DbType.Decimal, detail.CorpRate),
                                db.CreateParameter("PSNRATE", DbType.Decimal, detail.PsnRate),
                                db.CreateParameter("CORP_MONEY", DbType.Decimal, detail.CORP_MONEY),
                                db.CreateParameter("PSN_MONEY", DbType.Decimal, detail.PSN_MONEY),
                                db.CreateParameter("GSBL", DbType.Decimal, detail.GSBL),
                                db.CreateParameter("CORPVASTMONEY", DbType.Decimal, detail.CorpVastMoney),
                                db.CreateParameter("PSNVASTFEEMONEY", DbType.Decimal, detail.PsnVastFeeMoney),
                                db.CreateParameter("GFYL", DbType.Decimal, detail.GFYL),
                                db.CreateParameter("ISSYCOMBINEYL", DbType.Int32, detail.IsSyCombineYL));
                        }
                    }
                }
                // Commit runs only after every person, monthly record and detail has been written.
                db.CommitTransaction(trans);
            }
            catch
            {
                // Any failure undoes the whole batch. The bare throw then passes the original
                // exception on with its stack trace.
                db.RollbackTransaction(trans);
                throw;
            }
            finally
            {
                // The connection is closed on success and on failure alike.
                conn.Close();
            }
        }

        /// <summary>
        /// 批量删除欠费数据
        /// idList：欠费月度记录ID（主功能列表），psnSNlist：人员编号（非主功能列表）；
        /// isMedical为"1"/"true"时只删医疗险种明细，否则只删非医疗险种明细；删空的月度记录和人员随之删除
        /// </summary>
        public void DeleteLateFeeInfoList(List<string> psnSNlist, List<string> idList, string isMedical)
        {
            // Both IN lists add to this one parameter collection. Their names are prefixed
            // differently (ID0…, PSNSN0…), so they never collide.
            List<DbParameter> parameters = new List<DbParameter>();
            List<string> conditions = new List<string>();
            if (idList != null && idList.Count > 0)
            {
                // Matches detail rows whose ID (the monthly record ID) is one of the given IDs.
                conditions.Add("ID IN (" + InList("ID", idList, DbType.Decimal, parameters) + ")");
            }
            if (psnSNlist != null && psnSNlist.Count > 0)
            {
                // Person numbers are resolved to their monthly record IDs, because detail rows
                // carry only that ID.
                conditions.Add("ID IN (SELECT ID FROM M_LATEFEE_PSN_FEEINFO WHERE PSNSN IN (" + InList("PSNSN", psnSNlist, DbType.Decimal, parameters) + "))");
            }
            // With neither list given, nothing is deleted and no connection is opened.
            if (conditions.Count == 0)
            {
                return;
            }
            // "1" or "true" (any case) selects only medical details; any other value, including
            // null, selects only non-medical ones. A month's medical and non-medical details are
            // therefore removed by separate calls.
            string ssTypeCondition = IsTrueFlag(isMedical) ? "SSTYPE = '" + MedicalSSType + "'" : "SSTYPE <> '" + MedicalSSType + "'";

            DbConnection conn = db.CreateConnection();
            DbTransaction trans = db.BeginTransaction(conn);
            try
            {
                // The two list conditions are ORed, so a detail goes if either list matches it,
                // but always only within the chosen insurance-type group.
                db.ExecuteNonQuery(trans, CommandType.Text,
                    "DELETE FROM M_LATEFEE_PSN_FEEINFO_DETIAL WHERE " + ssTypeCondition + " AND (" + string.Join(" OR ", conditions.ToArray()) + ")",
                    parameters.ToArray());
                // This must run after the detail delete. It removes every monthly record in the
                // table that no longer has any detail row, not only the targeted ones.
                db.ExecuteNonQuery(trans, CommandType.Text,
                    "DELETE FROM M_LATEFEE_PSN_FEEINFO WHERE ID NOT IN (SELECT ID FROM M_LATEFEE_PSN_FEEINFO_DETIAL)");
                // Persons whose ID card no longer has any monthly record are removed last.
                // Reversing the three steps would leave empty records and persons behind.
                db.ExecuteNonQuery(trans, CommandType.Text,
                    "DELETE FROM M_LATEFEE_PERSON WHERE IDCARD NOT IN (SELECT IDCARD FROM M_LATEFEE_PSN_FEEINFO)");
                db.CommitTransaction(trans);
            }
            catch
            {
                db.RollbackTransaction(trans);
                throw;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 修改欠费导出状态
        /// isMedical为真时更新医疗险种明细，否则更新非医疗险种明细
        /// </summary>
        public bool SetLateFeeExportStatus(List<string> idList, bool isMedical, int exp_Status)
        {
            // An empty or null list returns false without touching the database.
            if (idList == null || idList.Count == 0)
            {
                return false;
            }
            List<DbParameter> parameters = new List<DbParameter>();
            // The status and date parameters are added before InList fills the ID parameters, so
            // all of them travel in one array. EXP_DATE is today's date as yyyyMMdd.
            parameters.Add(db.CreateParameter("EXP_STATUS", DbType.Int32, exp_Status));
            parameters.Add(db.CreateParameter("EXP_DATE", DbType.Decimal, Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"))));
            // The IDs are monthly record IDs, and only that record's details of the chosen type
            // (medical or all others) are stamped.
            string sql = "UPDATE M_LATEFEE_PSN_FEEINFO_DETIAL SET EXP_STATUS=@EXP_STATUS,EXP_DATE=@EXP_DATE WHERE SSTYPE "
                + (isMedical ? "=" : "<>") + " '" + MedicalSSType + "' AND ID IN (" + InList("ID", idList, DbType.Decimal, parameters) + ")";
            // Runs outside any explicit transaction. It returns false when no row changed, which
            // also happens when the IDs exist but have no details of the chosen type.
            return db.ExecuteNonQuery(sql, parameters.ToArray()) > 0;
        }

        #endregion

        #region 欠费数据查询

        /// <summary>
        /// 根据人员编号和月度记录ID取欠费数据；feeInfoId为0时取该人员全部月度记录，没有该人员时返回null
        /// </summary>
        public LateFeePsnModel GetLateFeeModel(int psnSN, int feeInfoId)
        {
            // The person is found by PSNSN, and only the first row is used if several share it.
            DataTable person = db.ExecuteDataTable("SELECT CORPSN,PSNSN,IDCARD,NAME,WORKDATE,GSFEEPERCENT,SALARY,OPERATOR FROM M_LATEFEE_PERSON WHERE PSNSN=@PSNSN",
                db.CreateParameter("PSNSN", DbType.Decimal, psnSN));
            if (person.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = person.Rows[0];
            LateFeePsnModel model = new LateFeePsnModel();
            model.CORPSN = row["CORPSN"].ToString();
            model.PSNSN = row["PSNSN"].ToString();
            model.IDCARD = row["IDCARD"].ToString();
            model.NAME = row["NAME"].ToString();
            model.WORKDATE = row["WORKDATE"].ToString();
            // Nullable money columns stay null here rather than becoming 0.
            model.GSFEEPERCENT = row["GSFEEPERCENT"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(row["GSFEEPERCENT"]);
            model.Salary = row["SALARY"] == DBNull.Value ? (decimal?)null : Convert.ToDecimal(row["SALARY"]);
            model.OPERATOR = row["OPERATOR"].ToString();

            // Monthly records are fetched by the person's ID card, matching how AddLateFeeInfoList
            // links them, not by PSNSN.
            string feeSql = "SELECT ID,PSNSN,YEARMONTH,FEEREASON,FEEPSNTYPE,SPECIALAUDITID,FEETYPE,SALARY,OPERATOR FROM M_LATEFEE_PSN_FEEINFO WHERE IDCARD=@IDCARD";
            List<DbParameter> parameters = new List<DbParameter>();
            parameters.Add(db.CreateParameter("IDCARD", DbType.String, model.IDCARD));
            // Zero or a negative feeInfoId leaves out the ID filter and returns all of the
            // person's months.
            if (feeInfoId > 0)
            {
                feeSql += " AND ID=@ID";
                parameters.Add(db.CreateParameter("ID", DbType.Decimal, feeInfoId));
            }
            // Months come back in ascending YEARMONTH order.
            DataTable feeInfos = db.ExecuteDataTable(feeSql + " ORDER BY YEARMONTH", parameters.ToArray());
            model.LateFeePsnFeeInfoModelList = new List<LateFeePsnFeeInfoModel>();
            foreach (DataRow feeRow in feeInfos.Rows)
            {
                // The row constructor fills the remaining fields; FEETYPE, SALARY and OPERATOR are
                // set here, with a null salary read as 0.
                LateFeePsnFeeInfoModel feeInfo = new LateFeePsnFeeInfoModel(feeRow);
                feeInfo.FEETYPE = feeRow["FEETYPE"].ToString();
                feeInfo.SALARY = feeRow["SALARY"] == DBNull.Value ? 0 : Convert.ToDecimal(feeRow["SALARY"]);
                feeInfo.OPERATOR = feeRow["OPERATOR"].ToString();
                feeInfo.LateFeePsnFeeInfoDetailList = new List<LateFeePsnFeeInfoDetail>();
                // One detail query is made per monthly record, so a person with 12 months costs 12
                // further queries.
                DataTable details = db.ExecuteDataTable("SELECT * FROM M_LATEFEE_PSN_FEEINFO_DETIAL WHERE ID=@ID",
                    db.CreateParameter("ID", DbType.Decimal, Convert.ToDecimal(feeRow["ID"])));
                foreach (DataRow detailRow in details.Rows)
                {
                    LateFeePsnFeeInfoDetail detail = new LateFeePsnFeeInfoDetail(detailRow);
                    // ToDecimal turns null columns into 0, so a missing rate or amount reads as
                    // zero.
                    detail.FEEBASE = ToDecimal(detailRow["FEEBASE"]);
                    detail.CorpRate = ToDecimal(detailRow["CORPRATE"]);
                    detail.PsnRate = ToDecimal(detailRow["PSNRATE"]);
                    detail.GSBL = ToDecimal(detailRow["GSBL"]);
                    detail.CorpVastMoney = ToDecimal(detailRow["CORPVASTMONEY"]);
                    detail.PsnVastFeeMoney = ToDecimal(detailRow["PSNVASTFEEMONEY"]);
                    detail.GFYL = ToDecimal(detailRow["GFYL"]);
                    // A null ISSYCOMBINEYL becomes 0 before the integer conversion.
                    detail.IsSyCombineYL = Convert.ToInt32(ToDecimal(detailRow["ISSYCOMBINEYL"]));
                    feeInfo.LateFeePsnFeeInfoDetailList.Add(detail);
                }
                model.LateFeePsnFeeInfoModelList.Add(feeInfo);
            }
            // A person with no matching months is returned with an empty, non-null list.
            return model;
        }

        /// <summary>
        /// 获取欠费信息列表（每个欠费人员一行，带单位名称、欠费起止年月及应缴合计）
        /// strWhere、filedOrder为该列表各列上的条件和排序
        /// </summary>
        public DataSet GetLateFeeList(string strWhere, string filedOrder)
        {
            // One row per arrears person. STARTMONTH and ENDMONTH are the earliest and latest
            // YEARMONTH, and the two sums cover every detail of every insurance type. They are
            // null when the person has no details. The LEFT JOIN keeps persons whose unit is
            // missing, with CORPNAME null. The whole query is wrapped as LATEFEELIST, so caller
            // filters and sorting must name these output columns.
            string sql = @"SELECT * FROM (
SELECT M_LATEFEE_PERSON.PSNSN, M_LATEFEE_PERSON.CORPSN, M_CORPORATION_COMMON.NAME AS CORPNAME, M_CORPORATION_COMMON.SSN,
    M_LATEFEE_PERSON.IDCARD, M_LATEFEE_PERSON.NAME, M_LATEFEE_PERSON.WORKDATE, M_LATEFEE_PERSON.OPERATOR, M_LATEFEE_PERSON.OPDATE,
    (SELECT MIN(YEARMONTH) FROM M_LATEFEE_PSN_FEEINFO WHERE M_LATEFEE_PSN_FEEINFO.IDCARD = M_LATEFEE_PERSON.IDCARD) AS STARTMONTH,
    (SELECT MAX(YEARMONTH) FROM M_LATEFEE_PSN_FEEINFO WHERE M_LATEFEE_PSN_FEEINFO.IDCARD = M_LATEFEE_PERSON.IDCARD) AS ENDMONTH,
    (SELECT SUM(CORP_MONEY) FROM M_LATEFEE_PSN_FEEINFO_DETIAL INNER JOIN M_LATEFEE_PSN_FEEINFO ON M_LATEFEE_PSN_FEEINFO.ID = M_LATEFEE_PSN_FEEINFO_DETIAL.ID WHERE M_LATEFEE_PSN_FEEINFO.IDCARD = M_LATEFEE_PERSON.IDCARD) AS CORP_MONEY,
    (SELECT SUM(PSN_MONEY) FROM M_LATEFEE_PSN_FEEINFO_DETIAL INNER JOIN M_LATEFEE_PSN_FEEINFO ON M_LATEFEE_PSN_FEEINFO.ID = M_LATEFEE_PSN_FEEINFO_DETIAL.ID WHERE M_LATEFEE_PSN_FEEINFO.IDCARD = M_LATEFEE_PERSON.IDCARD) AS PSN_MONEY
FROM M_LATEFEE_PERSON
    LEFT JOIN M_CORPORATION_COMMON ON M_CORPORATION_COMMON.CORPSN = M_LATEFEE_PERSON.CORPSN
) LATEFEELIST";
            // strWhere and filedOrder are appended after the derived table exactly as given.
            return db.ExecuteDataSet(AppendWhereAndOrder(sql, strWhere, filedOrder));
        }

        /// <summary>
        /// 获取欠费明细（每条险种明细一行，带人员、月度信息）
        /// </summary>
        public DataSet GetLateFeePsnFeeInfo(string strWhere, string filedOrder)
        {
            // An empty inner condition returns every detail row, one per insurance type per month.
            return db.ExecuteDataSet(AppendWhereAndOrder(FeeInfoDetailSql(string.Empty), strWhere, filedOrder));
        }

        /// <summary>
        /// 按医疗或非医疗查询欠费明细：medicalOrSX为"1"/"true"时只取医疗险种，否则只取非医疗险种
        /// </summary>
        public DataSet QueryPsnLateFeeInfo(string strWhere, string filedOrder, string medicalOrSX)
        {
            // Uses the same flag rule as DeleteLateFeeInfoList. The condition is qualified by
            // table name because it sits inside the join, before the outer filter is appended.
            string ssTypeCondition = IsTrueFlag(medicalOrSX) ? "M_LATEFEE_PSN_FEEINFO_DETIAL.SSTYPE = '" + MedicalSSType + "'"
                : "M_LATEFEE_PSN_FEEINFO_DETIAL.SSTYPE <> '" + MedicalSSType + "'";
            return db.ExecuteDataSet(AppendWhereAndOrder(FeeInfoDetailSql(ssTypeCondition), strWhere, filedOrder));
        }

        /// <summary>
        /// 批量获取欠费人员的所有欠费数据
        /// idList：欠费月度记录ID，psnSNList：人员编号
        /// </summary>
        public DataSet GetAllLateFeePsnInfo(List<string> psnSNList, List<string> idList)
        {
            // Parameters from both IN lists are collected here and passed together with the final
            // query.
            List<DbParameter> parameters = new List<DbParameter>();
            List<string> conditions = new List<string>();
            if (idList != null && idList.Count > 0)
            {
                conditions.Add("M_LATEFEE_PSN_FEEINFO.ID IN (" + InList("ID", idList, DbType.Decimal, parameters) + ")");
            }
            if (psnSNList != null && psnSNList.Count > 0)
            {
                conditions.Add("M_LATEFEE_PSN_FEEINFO.PSNSN IN (" + InList("PSNSN", psnSNList, DbType.Decimal, parameters) + ")");
            }
            // The two lists are ORed. With neither list given, "1=0" returns an empty result that
            // still has all the columns.
            string condition = conditions.Count == 0 ? "1=0" : "(" + string.Join(" OR ", conditions.ToArray()) + ")";
            // Rows are grouped by person, then month, then insurance type.
            return db.ExecuteDataSet(FeeInfoDetailSql(condition) + " ORDER BY IDCARD, YEARMONTH, SSTYPE", parameters.ToArray());
        }

        /// <summary>
        /// 医疗保险欠费报表数据（所选月度记录的医疗险种明细，带单位信息）
        /// </summary>
        public DataSet QueryLateFeeReportDataForMedical(List<string> idList)
        {
            // An empty list is an error here, not an empty report.
            if (idList == null || idList.Count == 0)
            {
                throw new ArgumentOutOfRangeException("idList", "欠费记录标识为空");
            }
            List<DbParameter> parameters = new List<DbParameter>();
            // Restricts the report to medical details of the chosen monthly records.
            string condition = "M_LATEFEE_PSN_FEEINFO_DETIAL.SSTYPE = '" + MedicalSSType + "' AND M_LATEFEE_PSN_FEEINFO.ID IN ("
                + InList("ID", idList, DbType.Decimal, parameters) + ")";
            // The sort by unit first lets the report break on unit, then person, then month.
            return db.ExecuteDataSet(FeeInfoDetailSql(condition) + " ORDER BY CORPSN, IDCARD, YEARMONTH", parameters.ToArray());
        }

        /// <summary>
        /// 用于批处理：返回列表中有欠费记录的人员编号（每人一次）
        /// </summary>
        public List<string> GetExistsPsnsn(List<string> listPsn)
        {
            // Nothing to look up, so an empty list is returned without a query.
            if (listPsn == null || listPsn.Count == 0)
            {
                return new List<string>();
            }
            List<DbParameter> parameters = new List<DbParameter>();
            // DISTINCT returns each person once, however many months they owe. Each input must
            // parse as a number or ToNumber throws.
            string sql = "SELECT DISTINCT PSNSN FROM M_LATEFEE_PSN_FEEINFO WHERE PSNSN IN (" + InList("PSNSN", listPsn, DbType.Decimal, parameters) + ")";
            // FirstColumn turns each value into its string form.
            return FirstColumn(db.ExecuteDataTable(sql, parameters.ToArray()));
        }

        /// <summary>
        /// 用于批处理：返回拥有所列欠费月度记录的人员编号（每人一次）
        /// </summary>
        public List<string> GetExistsPsnsnDetailID(List<string> listID)
        {
            if (listID == null || listID.Count == 0)
            {
                return new List<string>();
            }
            List<DbParameter> parameters = new List<DbParameter>();
            // Maps monthly record IDs back to their owners; several IDs of one person give a
            // single entry.
            string sql = "SELECT DISTINCT PSNSN FROM M_LATEFEE_PSN_FEEINFO WHERE ID IN (" + InList("ID", listID, DbType.Decimal, parameters) + ")";
            return FirstColumn(db.ExecuteDataTable(sql, parameters.ToArray()));
        }

        /// <summary>
        /// 根据身份证号获取人员编号，没有该人员时返回0
        /// </summary>
        public int GetPsnSnByIDCard(string idCard)
        {
            // Looks up the general person table, not the arrears person table. The first matching
            // PSNSN is returned, or 0 when there is none.
            object o = db.ExecuteScalar("SELECT PSNSN FROM M_PERSON_COMMON WHERE IDCARD=@IDCARD",
                db.CreateParameter("IDCARD", DbType.String, idCard));
            return (o == null || o == DBNull.Value) ? 0 : Convert.ToInt32(o);
        }

        /// <summary>
        /// 判断人员是否是增员状态（有处于参保状态的险种）
        /// </summary>
        public bool IsPersonIncreased(string psnsn)
        {
            // A person counts as increased when at least one insurance row has state '1'.
            object o = db.ExecuteScalar("SELECT COUNT(*) FROM M_PSNSSINFO WHERE PSNSN=@PSNSN AND PSNSSSTATE='1'",
                db.CreateParameter("PSNSN", DbType.Decimal, ToNumber(psnsn)));
            return Convert.ToInt32(o) > 0;
        }

        /// <summary>
        /// 根据单位编号获取单位信息（CORPINFO）和单位社保信息（CORPSSINFO）
        /// </summary>
        public DataSet GetCorpAndSSInfoByCorpSN(string corpsn)
        {
            // Each query gets its own parameter object built from the same unit number.
            DbParameter corpParameter = db.CreateParameter("CORPSN", DbType.Decimal, ToNumber(corpsn));
            DataSet ds = new DataSet();
            DataTable corp = db.ExecuteDataTable("SELECT * FROM M_CORPORATION_COMMON WHERE CORPSN=@CORPSN", corpParameter);
            // Fixed table names let callers find each part by name. Both tables are added even
            // when empty, so an unknown unit gives two empty tables.
            corp.TableName = "CORPINFO";
            ds.Tables.Add(corp);
            DataTable ssInfo = db.ExecuteDataTable("SELECT * FROM M_CORPSSINFO WHERE CORPSN=@CORPSN",
                db.CreateParameter("CORPSN", DbType.Decimal, ToNumber(corpsn)));
            ssInfo.TableName = "CORPSSINFO";
            ds.Tables.Add(ssInfo);
            return ds;
        }

        #endregion

        #region 补缴参数

        /// <summary>
        /// 获取业务年度年月列表（YEAR、STARTMONTH、ENDMONTH）
        /// </summary>
        public DataSet GetBizYearSet()
        {
            // Business years are returned in ascending YEAR order.
            return db.ExecuteDataSet("SELECT YEAR, STARTMONTH, ENDMONTH FROM P_YEARSET ORDER BY YEAR");
        }

        /// <summary>
        /// 获取定存利率表数据
        /// </summary>
        public DataTable GetAllSavingRate()
        {
            // Sorted by saving type and then start date, so each type's rates appear in time
            // order.
            return db.ExecuteDataTable("SELECT SAVINGTYPE, STARTDATE, RATE FROM P_LATEFEE_SAVINGRATE ORDER BY SAVINGTYPE, STARTDATE");
        }

        /// <summary>
        /// 获取最低工资年度表
        /// </summary>
        public DataTable GetBottomSalaryTable()
        {
            // The minimum wage is held per year, in ascending order.
            return db.ExecuteDataTable("SELECT YEAR, BOTTOMSALARY FROM P_BOTTOMSALARY ORDER BY YEAR");
        }

        /// <summary>
        /// 根据年月（yyyyMM）获取该年度的最低工资，没有设置时为0
        /// </summary>
        public decimal GetBottomSalaryByYearMonth(string yearMonth)
        {
            // Integer division by 100 drops the two month digits of yyyyMM, leaving the year.
            // Blank or non-numeric input throws.
            object o = db.ExecuteScalar("SELECT BOTTOMSALARY FROM P_BOTTOMSALARY WHERE YEAR=@YEAR",
                db.CreateParameter("YEAR", DbType.Int32, Convert.ToInt32(yearMonth) / 100));
            // A missing year gives 0.
            return ToDecimal(o);
        }

        /// <summary>
        /// 取某年度的社会平均工资（年平均），没有设置时为0
        /// </summary>
        public decimal GetYearAverageSalaryForLateFee(int year)
        {
            // A missing year gives 0.
            object o = db.ExecuteScalar("SELECT YEARAVG_SALARY FROM P_LASTYEARSOCIALAVGSALARY WHERE YEAR=@YEAR",
                db.CreateParameter("YEAR", DbType.Int32, year));
            return ToDecimal(o);
        }

        /// <summary>
        /// 根据年月获取公费医疗补充保险单位缴费比例（百分数），取该年月及以前最近的一条，没有时为0
        /// </summary>
        public decimal GetOffiCorpFeeRate(string yearMonth)
        {
            // The inner query finds the latest STARTMONTH not after the month, and the outer query
            // reads that row's RATE. For start months A < B, any month from A up to but not
            // including B gets A's rate. A month before A gives 0.
            object o = db.ExecuteScalar("SELECT RATE FROM P_OFFICORPLATEFEERATE WHERE STARTMONTH IN (SELECT MAX(STARTMONTH) FROM P_OFFICORPLATEFEERATE WHERE STARTMONTH<=@YEARMONTH)",
                db.CreateParameter("YEARMONTH", DbType.Decimal, ToNumber(yearMonth)));
            return ToDecimal(o);
        }

        /// <summary>
        /// 取养老保险单位划转比例（百分数），取该年月及以前最近的一条，没有时为0
        /// </summary>
        public decimal GetYLCorpTransferScale(string yearMonth)
        {
            // Uses the same latest-start-not-after rule as GetOffiCorpFeeRate, on STARTDATE.
            object o = db.ExecuteScalar("SELECT SCALE FROM P_LATEFEE_CORPTRANSFERSCALE WHERE STARTDATE IN (SELECT MAX(STARTDATE) FROM P_LATEFEE_CORPTRANSFERSCALE WHERE STARTDATE<=@YEARMONTH)",
                db.CreateParameter("YEARMONTH", DbType.Decimal, ToNumber(yearMonth)));
            return ToDecimal(o);
        }

        /// <summary>
        /// 获取缴费人员类别转换表（CODE：缴费人员类别，SXCODE：补缴参数所用的人员类别）
        /// </summary>
        public DataTable GetFeePsnTypeConvertTable()
        {
            // Maps each fee person type to the type used by the parameter tables; the queries
            // below apply the same mapping inline.
            return db.ExecuteDataTable("SELECT CODE, SXCODE FROM R_FEEPSNTYPE_SX");
        }

        /// <summary>
        /// 获取险种的最高和最低缴费基数：取该年月及以前最近的一条，人员类别按转换表换成补缴参数的类别
        /// </summary>
        public bool GetSXTopBottomLimit(string yearMonth, string ssType, string feePsnType, out decimal topLimit, out decimal bottomLimit)
        {
            // Both out values are zeroed first, so they are defined even when false is returned.
            topLimit = 0;
            bottomLimit = 0;
            // The person type is translated through R_FEEPSNTYPE_SX. Sorting YEARMONTH descending
            // puts the newest setting not after the month first, and only that row is read.
            DataTable table = db.ExecuteDataTable(@"SELECT TOPLIMIT, BOTTOMLIMIT, YEARMONTH FROM P_LATEFEE_TOPBOTTOMLIMIT
WHERE SSTYPE=@SSTYPE AND YEARMONTH<=@YEARMONTH AND FEEPSNTYPE IN (SELECT SXCODE FROM R_FEEPSNTYPE_SX WHERE CODE=@FEEPSNTYPE)
ORDER BY YEARMONTH DESC",
                db.CreateParameter("SSTYPE", DbType.String, ssType),
                db.CreateParameter("YEARMONTH", DbType.Decimal, ToNumber(yearMonth)),
                db.CreateParameter("FEEPSNTYPE", DbType.String, feePsnType));
            // False lets the caller tell "no setting" apart from limits that really are zero.
            if (table.Rows.Count == 0)
            {
                return false;
            }
            topLimit = ToDecimal(table.Rows[0]["TOPLIMIT"]);
            bottomLimit = ToDecimal(table.Rows[0]["BOTTOMLIMIT"]);
            return true;
        }

        /// <summary>
        /// 取险种某年月的单位缴费比例（百分数）：起止日期包含该年月，人员类别为空的比例适用于所有人员类别
        /// </summary>
        public bool GetSXCorpFeeRate(string yearMonth, string ssType, string feePsnType, out decimal corpRate)
        {
            // corpRate is 0 whenever false is returned.
            corpRate = 0;
            // A period matches when it starts on or before the month and has no end or ends on or
            // after it. Rows with a null or empty FEEPSNTYPE apply to every type. Sorting
            // FEEPSNTYPE descending puts a type-specific row ahead of those general rows, so a
            // specific rate takes precedence.
            DataTable table = db.ExecuteDataTable(@"SELECT SCALE, FEEPSNTYPE FROM P_LATEFEE_CORPFEESCALE
WHERE SSTYPE=@SSTYPE AND STARTDATE<=@YEARMONTH AND (ENDDATE IS NULL OR ENDDATE>=@YEARMONTH)
    AND (FEEPSNTYPE IS NULL OR FEEPSNTYPE='' OR FEEPSNTYPE IN (SELECT SXCODE FROM R_FEEPSNTYPE_SX WHERE CODE=@FEEPSNTYPE))
ORDER BY FEEPSNTYPE DESC",
                db.CreateParameter("SSTYPE", DbType.String, ssType),
                db.CreateParameter("YEARMONTH", DbType.Decimal, ToNumber(yearMonth)),
                db.CreateParameter("FEEPSNTYPE", DbType.String, feePsnType));
            // No period covers the month for this type, so false is returned.
            if (table.Rows.Count == 0)
            {
                return false;
            }
            corpRate = ToDecimal(table.Rows[0]["SCALE"]);
            return true;
        }

        /// <summary>
        /// 取险种某年月的个人缴费比例（百分数）
        /// </summary>
        public bool GetSXPsnFeeRate(string yearMonth, string ssType, out decimal psnRate)
        {
            psnRate = 0;
            // ExecuteScalar reads the first column of the first matching period. Unlike the
            // corporate rate, there is no person-type filter.
            object o = db.ExecuteScalar("SELECT SCALE FROM P_LATEFEE_PSNFEESCALE WHERE SSTYPE=@SSTYPE AND STARTDATE<=@YEARMONTH AND (ENDDATE IS NULL OR ENDDATE>=@YEARMONTH)",
                db.CreateParameter("SSTYPE", DbType.String, ssType),
                db.CreateParameter("YEARMONTH", DbType.Decimal, ToNumber(yearMonth)));
            // No covering period, or a null SCALE, gives false with psnRate 0.
            if (o == null || o == DBNull.Value)
            {
                return false;
            }
            psnRate = Convert.ToDecimal(o);
            return true;
        }

        /// <summary>
        /// 某起止年月内某险种单位缴费比例是否跨了几个周期（起月之后、止月及以前有新比例开始）
        /// </summary>
        public bool IsTimeSpanInDifferentCorpRateCyc(string startYearMonth, string endYearMonth, string feePsnType, string sstype)
        {
            // Counts rates that begin strictly after the start month and no later than the end
            // month. For a span from A to C, a rate starting at B with A < B ≤ C gives true. A
            // rate starting exactly at A gives false, because it already covers the whole span.
            object o = db.ExecuteScalar(@"SELECT COUNT(*) FROM P_LATEFEE_CORPFEESCALE WHERE SSTYPE=@SSTYPE AND STARTDATE>@STARTMONTH AND STARTDATE<=@ENDMONTH
    AND (FEEPSNTYPE IS NULL OR FEEPSNTYPE='' OR FEEPSNTYPE IN (SELECT SXCODE FROM R_FEEPSNTYPE_SX WHERE CODE=@FEEPSNTYPE))",
                db.CreateParameter("SSTYPE", DbType.String, sstype),
                db.CreateParameter("STARTMONTH", DbType.Decimal, ToNumber(startYearMonth)),
                db.CreateParameter("ENDMONTH", DbType.Decimal, ToNumber(endYearMonth)),
                db.CreateParameter("FEEPSNTYPE", DbType.String, feePsnType));
            return Convert.ToInt32(o) > 0;
        }

        /// <summary>
        /// 某起止年月内某险种个人缴费比例是否跨了几个周期
        /// </summary>
        public bool IsTimeSpanInDifferentPersonRateCyc(string startYearMonth, string endYearMonth, string sstype)
        {
            // Applies the same strictly-after-start, up-to-end rule to personal rates, without a
            // person-type filter.
            object o = db.ExecuteScalar("SELECT COUNT(*) FROM P_LATEFEE_PSNFEESCALE WHERE SSTYPE=@SSTYPE AND STARTDATE>@STARTMONTH AND STARTDATE<=@ENDMONTH",
                db.CreateParameter("SSTYPE", DbType.String, sstype),
                db.CreateParameter("STARTMONTH", DbType.Decimal, ToNumber(startYearMonth)),
                db.CreateParameter("ENDMONTH", DbType.Decimal, ToNumber(endYearMonth)));
            return Convert.ToInt32(o) > 0;
        }

        /// <summary>
        /// 医疗保险欠费期间内是否存在多个比例周期：外地农民工看其他行业缴费补助比例（P_OTHERPALACEFEEBASERATE），其余看医疗缴费比例（P_BASERATE）
        /// </summary>
        public bool IsTimeSpanInDifferentMedicalRateCyc(string startYearMonth, string endYearMonth, bool isFamer)
        {
            // The table name is one of two fixed literals chosen by the flag; only the months are
            // parameters.
            string table = isFamer ? "P_OTHERPALACEFEEBASERATE" : "P_BASERATE";
            object o = db.ExecuteScalar("SELECT COUNT(*) FROM " + table + " WHERE STARTMONTH>@STARTMONTH AND STARTMONTH<=@ENDMONTH",
                db.CreateParameter("STARTMONTH", DbType.Decimal, ToNumber(startYearMonth)),
                db.CreateParameter("ENDMONTH", DbType.Decimal, ToNumber(endYearMonth)));
            return Convert.ToInt32(o) > 0;
        }

        /// <summary>
        /// 导入欠费参数：TopBottomLimit、CorpFeeScale、PsnFeeScale、CorpTransferScale四表必有，SavingRate可有；
        /// 导入的表整表替换原参数，日期统一存为yyyyMM
        /// </summary>
        public bool ImportLateFeeParamData(DataSet dsImport, out string strLog)
        {
            // All required tables are checked before a connection is opened, so a missing one
            // leaves the parameters untouched.
            string[] required = { "TopBottomLimit", "CorpFeeScale", "PsnFeeScale", "CorpTransferScale" };
            foreach (string name in required)
            {
                if (dsImport == null || !dsImport.Tables.Contains(name))
                {
                    // The log names the first missing table. A null DataSet fails on the first
                    // name.
                    strLog = string.Format("导入数据中没有{0}表，导入失败！", name);
                    return false;
                }
            }

            // Collects one line per imported table, and the failure message if the import fails.
            StringBuilder log = new StringBuilder();
            DbConnection conn = db.CreateConnection();
            DbTransaction trans = db.BeginTransaction(conn);
            try
            {
                // Source and target column arrays pair up by position. Here the names are
                // identical; for the transfer and saving tables, the source DATE column goes to
                // STARTDATE.
                ImportParamTable(trans, dsImport.Tables["TopBottomLimit"], "P_LATEFEE_TOPBOTTOMLIMIT", "缴费基数上下限", log,
                    new string[] { "YEARMONTH", "FEEPSNTYPE", "SSTYPE", "TOPLIMIT", "BOTTOMLIMIT" },
                    new string[] { "YEARMONTH", "FEEPSNTYPE", "SSTYPE", "TOPLIMIT", "BOTTOMLIMIT" });
                ImportParamTable(trans, dsImport.Tables["CorpFeeScale"], "P_LATEFEE_CORPFEESCALE", "单位缴费比例", log,
                    new string[] { "SSTYPE", "FEEPSNTYPE", "STARTDATE", "ENDDATE", "SCALE" },
                    new string[] { "SSTYPE", "FEEPSNTYPE", "STARTDATE", "ENDDATE", "SCALE" });
                ImportParamTable(trans, dsImport.Tables["PsnFeeScale"], "P_LATEFEE_PSNFEESCALE", "个人缴费比例", log,
                    new string[] { "SSTYPE", "STARTDATE", "ENDDATE", "SCALE" },
                    new string[] { "SSTYPE", "STARTDATE", "ENDDATE", "SCALE" });
                ImportParamTable(trans, dsImport.Tables["CorpTransferScale"], "P_LATEFEE_CORPTRANSFERSCALE", "单位划转比例", log,
                    new string[] { "DATE", "SCALE" },
                    new string[] { "STARTDATE", "SCALE" });
                // SavingRate is optional; when it is absent, the existing saving rates are kept as
                // they are.
                if (dsImport.Tables.Contains("SavingRate"))
                {
                    ImportParamTable(trans, dsImport.Tables["SavingRate"], "P_LATEFEE_SAVINGRATE", "定存利率", log,
                        new string[] { "SAVINGTYPE", "DATE", "RATE" },
                        new string[] { "SAVINGTYPE", "STARTDATE", "RATE" });
                }
                // All replaced tables become visible together.
                db.CommitTransaction(trans);
                strLog = log.ToString();
                return true;
            }
            catch (Exception ex)
            {
                // The rollback restores every table, including those already replaced. The log
                // keeps the lines of tables done before the failure, then the error message. The
                // exception is swallowed and reported through false.
                db.RollbackTransaction(trans);
                strLog = log.Append("导入失败：").Append(ex.Message).ToString();
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 整表替换一个参数表：先删除原数据再逐行插入；列名含DATE或为YEARMONTH的按yyyyMM存
        /// </summary>
        private void ImportParamTable(DbTransaction trans, DataTable source, string tableName, string title, StringBuilder log,
            string[] sourceColumns, string[] targetColumns)
        {
            // All old rows are deleted first, so an empty source table leaves the parameter table
            // empty.
            db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM " + tableName);
            // Placeholders reuse the target column names. For example, targets STARTDATE and SCALE
            // give "INSERT INTO T (STARTDATE,SCALE) VALUES (@STARTDATE,@SCALE)".
            string sql = "INSERT INTO " + tableName + " (" + string.Join(",", targetColumns) + ") VALUES (@" + string.Join(",@", targetColumns) + ")";
            foreach (DataRow row in source.Rows)
            {
                // A fresh parameter array is built for each row.
                DbParameter[] parameters = new DbParameter[targetColumns.Length];
                for (int i = 0; i < targetColumns.Length; i++)
                {
                    // A source column that does not exist is read as DBNull, and then as empty
                    // text.
                    object value = source.Columns.Contains(sourceColumns[i]) ? row[sourceColumns[i]] : DBNull.Value;
                    string text = value == DBNull.Value ? string.Empty : value.ToString().Trim();
                    // The code columns are stored as trimmed text, and a missing value becomes an
                    // empty string.
                    if (targetColumns[i] == "SSTYPE" || targetColumns[i] == "FEEPSNTYPE" || targetColumns[i] == "SAVINGTYPE")
                    {
                        parameters[i] = db.CreateParameter(targetColumns[i], DbType.String, text);
                    }
                    else if (targetColumns[i].EndsWith("DATE") || targetColumns[i] == "YEARMONTH")
                    {
                        // Columns ending in DATE (STARTDATE, ENDDATE) and YEARMONTH are normalised
                        // to yyyyMM.
                        parameters[i] = db.CreateParameter(targetColumns[i], DbType.Decimal, ToYearMonth(text));
                    }
                    else
                    {
                        // Limits, scales and rates are parsed as decimals. One non-numeric cell
                        // throws and aborts the whole import.
                        parameters[i] = db.CreateParameter(targetColumns[i], DbType.Decimal, ToNumber(text));
                    }
                }
                db.ExecuteNonQuery(trans, CommandType.Text, sql, parameters);
            }
            // The count is the number of source rows, all of which were inserted if this line is
            // reached.
            log.AppendFormat("导入{0}{1}条。", title, source.Rows.Count).AppendLine();
        }

        /// <summary>
        /// 日期文本转为yyyyMM数字：只取数字，8位及以上取前6位，4位（年）补01，空为null
        /// </summary>
        private static object ToYearMonth(string text)
        {
            // Only digits are kept, so separators vanish. For example, "yyyy-MM-dd" becomes eight
            // digits.
            StringBuilder digits = new StringBuilder();
            foreach (char c in text)
            {
                if (char.IsDigit(c))
                {
                    digits.Append(c);
                }
            }
            string s = digits.ToString();
            if (s.Length == 0)
            {
                // Text without digits, including empty text, is stored as null, for example an
                // open ENDDATE.
                return null;
            }
            if (s.Length >= 8)
            {
                // Eight or more digits are cut to the first six, so a full yyyyMMdd date becomes
                // yyyyMM.
                s = s.Substring(0, 6);
            }
            else if (s.Length == 4)
            {
                // A bare four-digit year becomes its January: yyyy becomes yyyy01. Other lengths,
                // such as six, pass through unchanged.
                s += "01";
            }
            return Convert.ToDecimal(s);
        }

        /// <summary>
        /// 欠费明细查询：明细、月度记录与人员、单位连接后作为一个整体，condition为其内部条件
        /// </summary>
        private static string FeeInfoDetailSql(string condition)
        {
            // The inner joins drop details that have no monthly record or person, while the left
            // join keeps rows whose unit is unknown. The condition goes inside the derived table,
            // so it must use table-qualified names. Outer filters and sorting then use the
            // LATEFEEINFO column names.
            return @"SELECT * FROM (
SELECT M_LATEFEE_PSN_FEEINFO.ID, M_LATEFEE_PSN_FEEINFO.PSNSN, M_LATEFEE_PERSON.CORPSN, M_CORPORATION_COMMON.NAME AS CORPNAME, M_CORPORATION_COMMON.SSN,
    M_LATEFEE_PERSON.IDCARD, M_LATEFEE_PERSON.NAME, M_LATEFEE_PERSON.WORKDATE,
    M_LATEFEE_PSN_FEEINFO.YEARMONTH, M_LATEFEE_PSN_FEEINFO.FEEREASON, M_LATEFEE_PSN_FEEINFO.SPECIALAUDITID, M_LATEFEE_PSN_FEEINFO.FEETYPE,
    M_LATEFEE_PSN_FEEINFO.FEEPSNTYPE, M_LATEFEE_PSN_FEEINFO.SALARY,
    M_LATEFEE_PSN_FEEINFO_DETIAL.SSTYPE, M_LATEFEE_PSN_FEEINFO_DETIAL.FEEBASE, M_LATEFEE_PSN_FEEINFO_DETIAL.CORPRATE, M_LATEFEE_PSN_FEEINFO_DETIAL.PSNRATE,
    M_LATEFEE_PSN_FEEINFO_DETIAL.CORP_MONEY, M_LATEFEE_PSN_FEEINFO_DETIAL.PSN_MONEY, M_LATEFEE_PSN_FEEINFO_DETIAL.GSBL,
    M_LATEFEE_PSN_FEEINFO_DETIAL.CORPVASTMONEY, M_LATEFEE_PSN_FEEINFO_DETIAL.PSNVASTFEEMONEY, M_LATEFEE_PSN_FEEINFO_DETIAL.GFYL,
    M_LATEFEE_PSN_FEEINFO_DETIAL.ISSYCOMBINEYL, M_LATEFEE_PSN_FEEINFO_DETIAL.EXP_STATUS, M_LATEFEE_PSN_FEEINFO_DETIAL.EXP_DATE,
    M_LATEFEE_PSN_FEEINFO.OPERATOR, M_LATEFEE_PSN_FEEINFO.OPDATE
FROM M_LATEFEE_PSN_FEEINFO_DETIAL
    INNER JOIN M_LATEFEE_PSN_FEEINFO ON M_LATEFEE_PSN_FEEINFO.ID = M_LATEFEE_PSN_FEEINFO_DETIAL.ID
    INNER JOIN M_LATEFEE_PERSON ON M_LATEFEE_PERSON.IDCARD = M_LATEFEE_PSN_FEEINFO.IDCARD
    LEFT JOIN M_CORPORATION_COMMON ON M_CORPORATION_COMMON.CORPSN = M_LATEFEE_PERSON.CORPSN"
                + (string.IsNullOrEmpty(condition) ? string.Empty : Environment.NewLine + "WHERE " + condition)
                + @"
) LATEFEEINFO";
        }

        /// <summary>
        /// The filter and sort text are added after the derived-table alias, so they apply to its
        /// output columns; null or empty parts are skipped.
        /// </summary>
        private static string AppendWhereAndOrder(string sql, string strWhere, string filedOrder)
        {
            if (!string.IsNullOrEmpty(strWhere))
            {
                sql += " WHERE " + strWhere;
            }
            if (!string.IsNullOrEmpty(filedOrder))
            {
                sql += " ORDER BY " + filedOrder;
            }
            return sql;
        }

        /// <summary>
        /// 生成IN列表的参数（@名称0,@名称1…），参数加入parameters
        /// </summary>
        private string InList(string name, IList<string> values, DbType dbType, List<DbParameter> parameters)
        {
            // Names are numbered per value. Name "ID" with three values gives "@ID0,@ID1,@ID2".
            // Callers must use distinct names when they share one parameter list.
            string[] names = new string[values.Count];
            for (int i = 0; i < values.Count; i++)
            {
                names[i] = "@" + name + i;
                // Non-string types go through ToNumber, so blank entries become null and
                // non-numeric ones throw.
                parameters.Add(db.CreateParameter(name + i, dbType, dbType == DbType.String ? (object)values[i] : ToNumber(values[i])));
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// Returns the first column of each row as text, in row order.
        /// </summary>
        private static List<string> FirstColumn(DataTable table)
        {
            List<string> list = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                list.Add(row[0].ToString());
            }
            return list;
        }

        /// <summary>
        /// Only "1" or "true" in any case counts as true; null, "0" and anything else are false.
        /// </summary>
        private static bool IsTrueFlag(string flag)
        {
            return flag == "1" || string.Equals(flag, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Null, empty or whitespace-only text becomes null. Other text is trimmed and parsed as a
        /// decimal with the current culture, so " 12 " becomes 12 and "abc" throws.
        /// </summary>
        private static object ToNumber(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
            {
                return null;
            }
            return Convert.ToDecimal(text.Trim());
        }

        /// <summary>
        /// Null and DBNull both become 0. This is how the missing-parameter lookups above return
        /// zero.
        /// </summary>
        private static decimal ToDecimal(object value)
        {
            return (value == null || value == DBNull.Value) ? 0 : Convert.ToDecimal(value);
        }

        #endregion
    }
}
