/*
 * Reads and writes retiree records in a SQL CE database for two groups. Persons of bankrupt
 * enterprises are imported into their own tables together with their dependants and benefit items.
 * Socially transferred persons are matched by ID card to persons already in the system and stored
 * with their fee items. Import and save methods open one connection and one transaction, pass each
 * incoming row through MatchColumns and then Save or Insert, and commit or roll back as a whole.
 * Query methods build one parameterized WHERE clause with AddCondition and reuse it across several
 * SELECTs, and export flags are switched afterwards through PSNSN IN lists built by InList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 统筹退休服务
    /// 破产企业退休人员：单位M_TC_RETIRECORP，人员M_TC_RETIREPERSON，供养人M_TC_RETIREPERSON_GYR，福利待遇M_TC_RETIREPERSON_FEE；
    /// 社会化移交人员：按系统人员编号存于M_PERSON_SHHYJ_NEW，福利待遇存于M_PERSON_SHHYJ_FEE。
    /// 导出状态EXP_STATUS：0未导出，1已导出。
    /// </summary>
    public class TCRetireService : MarshalByRefObject, ITCRetireService
    {
        /// <summary>
        /// Initialized once when the type is first used and shared by all instances; each new
        /// instance's db field is built from whatever value this holds at construction.
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();

        /// <summary>
        /// Each service object owns its own SQL CE Database, and every method below opens its
        /// connections and transactions through it.
        /// </summary>
        private Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);

        #region 破产企业退休人员

        /// <summary>
        /// 导入退休人员信息：单位按登记证号（DJZH）、人员按身份证号（BZHM）新增或更新，
        /// 导入文件中与库表同名的列写入库表
        /// </summary>
        public void ImportRetirePersonInfo(DataSet dsImportInfo, string corpInfoTableName, string personInfoTableName, string operatorId, out string strLog)
        {
            StringBuilder log = new StringBuilder();
            DataTable corpTable = dsImportInfo.Tables[corpInfoTableName];
            DataTable personTable = dsImportInfo.Tables[personInfoTableName];
            if (corpTable == null || personTable == null)
            {
                throw new ArgumentException("导入数据中没有单位或人员信息！");
            }
            // Taken once, so every corp and person row of this import gets the same OPDATE, an
            // eight-digit yyyyMMdd number.
            decimal opDate = Today();
            DbConnection conn = db.CreateConnection();
            // Everything up to the commit runs in this one transaction. A failing row rolls back
            // all corp and person rows of the import, and strLog is only assigned when the commit
            // succeeds.
            DbTransaction trans = db.BeginTransaction(conn);
            try
            {
                foreach (DataRow row in corpTable.Rows)
                {
                    // Only the listed columns that exist in the file are taken. Empty strings
                    // become DBNull, so a blank cell clears the stored value on update.
                    Dictionary<string, object> values = MatchColumns(row, "DJZH", "DWDM", "DWMC");
                    values["OPERATOR"] = ToNumber(operatorId);
                    values["OPDATE"] = opDate;
                    // Upsert keyed by DJZH as text: an existing corp row is updated, otherwise a
                    // new one is inserted with DJZH added to values.
                    Save(trans, "M_TC_RETIRECORP", "DJZH", row["DJZH"].ToString(), values);
                    log.AppendFormat("单位{0}（{1}）导入成功！", row["DWMC"], row["DJZH"]).AppendLine();
                }

                // New persons get numbers above the current maximum PSNSN, read inside the
                // transaction. An empty table gives null or DBNull, so numbering starts at 1.
                object maxPsnSN = db.ExecuteScalar(trans, CommandType.Text, "SELECT MAX(PSNSN) FROM M_TC_RETIREPERSON");
                decimal psnSN = (maxPsnSN == null || maxPsnSN == DBNull.Value) ? 0 : Convert.ToDecimal(maxPsnSN);
                // Used only when the person table has no DJZH column. With no corp rows this is
                // null, and the column is then passed with a null value.
                string djzh = corpTable.Rows.Count > 0 ? corpTable.Rows[0]["DJZH"].ToString() : null;
                foreach (DataRow row in personTable.Rows)
                {
                    Dictionary<string, object> values = MatchColumns(row, "DJZH", "BZHM", "XM", "BXH", "XB", "CSRQ", "TXRQ", "SHYY", "ZFZT", "ZCQX");
                    // ContainsKey is false only when the DJZH column is missing entirely; a blank
                    // DJZH cell is already DBNull and is kept, not replaced.
                    if (!values.ContainsKey("DJZH"))
                    {
                        values["DJZH"] = djzh;
                    }
                    values["OPERATOR"] = ToNumber(operatorId);
                    values["OPDATE"] = opDate;
                    string bzhm = row["BZHM"].ToString();
                    // Only unknown ID numbers get a PSNSN and EXP_STATUS 0; a known person keeps
                    // its number and export state and has only its listed columns updated.
                    // Example: with a maximum PSNSN of 40 and rows for one known and two new
                    // persons, the new ones get 41 and 42.
                    object exists = db.ExecuteScalar(trans, CommandType.Text, "SELECT COUNT(*) FROM M_TC_RETIREPERSON WHERE BZHM=@BZHM",
                        db.CreateParameter("BZHM", DbType.String, bzhm));
                    if (Convert.ToInt32(exists) == 0)
                    {
                        psnSN++;
                        values["PSNSN"] = psnSN;
                        values["EXP_STATUS"] = 0;
                    }
                    // Keyed by BZHM as text. The count above and Save's own count run on the same
                    // transaction, so they agree.
                    Save(trans, "M_TC_RETIREPERSON", "BZHM", bzhm, values);
                    log.AppendFormat("身份证号为{0}的人员{1}导入成功！", bzhm, row["XM"]).AppendLine();
                }
                db.CommitTransaction(trans);
                strLog = log.ToString();
            }
            catch
            {
                // Undoes every row written so far, then rethrows so the caller sees the original
                // error and strLog is never assigned.
                db.RollbackTransaction(trans);
                throw;
            }
            finally
            {
                // Runs after either the commit or the rollback.
                conn.Close();
            }
        }

        /// <summary>
        /// 获取退休人员信息：DWXX（单位）、GRYLXX（人员，主键PSNSN）、GYR（供养人，主键PSNSN+GYRBZHM）、GRYLXX_FEE（福利待遇）
        /// forExport为真时只取基本信息已维护（有供养人数）的人员；startDate、endDate为退休日期区间
        /// </summary>
        public DataSet GetAllRetirePersonInfo(string djzh, string idCard, string bxh, bool forExport, string zyqx, string jddm, string startDate, string endDate)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            // The leading 1=1 lets every filter be appended as " AND ...", and with no filters the
            // clause matches all persons. Columns are qualified with M_TC_RETIREPERSON so the same
            // text works inside each subquery below.
            StringBuilder where = new StringBuilder(" WHERE 1=1");
            AddCondition(where, parameters, "M_TC_RETIREPERSON.DJZH", "DJZH", djzh, DbType.String, "=");
            AddCondition(where, parameters, "M_TC_RETIREPERSON.BZHM", "BZHM", idCard, DbType.String, "=");
            AddCondition(where, parameters, "M_TC_RETIREPERSON.BXH", "BXH", bxh, DbType.String, "=");
            AddCondition(where, parameters, "M_TC_RETIREPERSON.ZYQX", "ZYQX", zyqx, DbType.String, "=");
            AddCondition(where, parameters, "M_TC_RETIREPERSON.JDDM", "JDDM", jddm, DbType.String, "=");
            // Two parameter names on the same TXRQ column give an inclusive range, and either end
            // may be left empty. The values are sent as decimals, so they must be numeric text.
            AddCondition(where, parameters, "M_TC_RETIREPERSON.TXRQ", "STARTDATE", startDate, DbType.Decimal, ">=");
            AddCondition(where, parameters, "M_TC_RETIREPERSON.TXRQ", "ENDDATE", endDate, DbType.Decimal, "<=");
            // This restriction is part of where, so it also narrows the corps, dependants and fees
            // returned, not just the persons.
            if (forExport)
            {
                where.Append(" AND M_TC_RETIREPERSON.GYRS IS NOT NULL");
            }
            // The filtered PSNSN set is used as an IN subquery, so dependants and fees follow
            // exactly the person filter.
            string personFilter = "SELECT PSNSN FROM M_TC_RETIREPERSON" + where;

            DataSet ds = new DataSet();
            // Corps are limited to those with at least one matching person. Each statement gets
            // CopyParameters(parameters) rather than the list itself, so no parameter object is
            // attached to two commands.
            DataTable corp = db.ExecuteDataTable("SELECT DJZH, DWDM, DWMC FROM M_TC_RETIRECORP WHERE DJZH IN (SELECT DJZH FROM M_TC_RETIREPERSON" + where + ")",
                CopyParameters(parameters));
            corp.TableName = "DWXX";
            ds.Tables.Add(corp);

            DataTable person = db.ExecuteDataTable(@"SELECT M_TC_RETIREPERSON.*, D_YH_AREA.NAME AS ZYQX_NAME, D_YH_STREET.NAME AS JDDM_NAME
FROM M_TC_RETIREPERSON
    LEFT JOIN D_YH_AREA ON D_YH_AREA.CODE = M_TC_RETIREPERSON.ZYQX
    LEFT JOIN D_YH_STREET ON D_YH_STREET.CODE = M_TC_RETIREPERSON.JDDM" + where + " ORDER BY M_TC_RETIREPERSON.PSNSN", CopyParameters(parameters));
            person.TableName = "GRYLXX";
            // The key lets callers use Rows.Find by PSNSN. Duplicate or null PSNSN values would
            // make this assignment throw.
            person.PrimaryKey = new DataColumn[] { person.Columns["PSNSN"] };
            ds.Tables.Add(person);

            DataTable gyr = db.ExecuteDataTable(@"SELECT M_TC_RETIREPERSON_GYR.*, D_TC_GYGX.NAME AS GYGX_NAME, D_SEX.NAME AS SEX,
    A1.NAME AS DDYL1_NAME, A2.NAME AS DDYL2_NAME
FROM M_TC_RETIREPERSON_GYR
    LEFT JOIN D_TC_GYGX ON D_TC_GYGX.CODE = M_TC_RETIREPERSON_GYR.GYGX
    LEFT JOIN D_SEX ON D_SEX.CODE = M_TC_RETIREPERSON_GYR.XB
    LEFT JOIN TC_VIEW_AREA A1 ON A1.CODE = M_TC_RETIREPERSON_GYR.DDYL1
    LEFT JOIN TC_VIEW_AREA A2 ON A2.CODE = M_TC_RETIREPERSON_GYR.DDYL2
WHERE M_TC_RETIREPERSON_GYR.PSNSN IN (" + personFilter + ")", CopyParameters(parameters));
            gyr.TableName = "GYR";
            // Composite key: one dependant per GYRBZHM within a person. A duplicate pair in the
            // data makes this assignment throw.
            gyr.PrimaryKey = new DataColumn[] { gyr.Columns["PSNSN"], gyr.Columns["GYRBZHM"] };
            ds.Tables.Add(gyr);

            // Fee rows get no primary key, so one person may have several ITEM rows.
            DataTable fee = db.ExecuteDataTable("SELECT PSNSN, ITEM, FEE FROM M_TC_RETIREPERSON_FEE WHERE PSNSN IN (" + personFilter + ")",
                CopyParameters(parameters));
            fee.TableName = "GRYLXX_FEE";
            ds.Tables.Add(fee);
            return ds;
        }

        /// <summary>
        /// 获取已导入的退休人员单位（DJZH、DWDM、DWMC）
        /// </summary>
        public DataSet GetAllRetireCorpInfo()
        {
            // Lists every imported corp with no filter, ordered by DJZH.
            return db.ExecuteDataSet("SELECT DJZH, DWDM, DWMC FROM M_TC_RETIRECORP ORDER BY DJZH");
        }

        /// <summary>
        /// 保存所选退休人员的基本信息、供养人和福利待遇（取自GetAllRetirePersonInfo的数据集）
        /// </summary>
        public void SavePCPersonInfo(DataSet dsImportInfo, IList<string> psnsnList, string operatorId)
        {
            // The table names match what GetAllRetirePersonInfo returns. GYR and GRYLXX_FEE may be
            // absent and are checked below; GRYLXX is used without a check.
            DataTable person = dsImportInfo.Tables["GRYLXX"];
            DataTable gyr = dsImportInfo.Tables["GYR"];
            DataTable fee = dsImportInfo.Tables["GRYLXX_FEE"];
            decimal opDate = Today();
            DbConnection conn = db.CreateConnection();
            DbTransaction trans = db.BeginTransaction(conn);
            try
            {
                // Only persons named in psnsnList are written, and other persons' rows in the
                // DataSet are ignored. A non-numeric entry throws in Convert.ToDecimal and rolls
                // back the whole save.
                foreach (string psnsn in psnsnList)
                {
                    // Used only for the dependant delete; the fee delete builds its own parameter,
                    // so the two commands never share one object.
                    DbParameter[] key = { db.CreateParameter("PSNSN", DbType.Decimal, ToNumber(psnsn)) };
                    // The filter is built from the decimal value; for example, "0012" becomes
                    // "PSNSN = 12".
                    foreach (DataRow row in person.Select("PSNSN = " + Convert.ToDecimal(psnsn)))
                    {
                        // Only these editable columns are written back. Fields outside this list,
                        // such as BZHM and XM, are never changed here.
                        Dictionary<string, object> values = MatchColumns(row, "ZYQX", "JDDM", "GYRS", "HJ", "BZ", "JZDZ", "JZDYZBM", "DHHM", "HJDZ");
                        values["OPERATOR"] = ToNumber(operatorId);
                        values["OPDATE"] = opDate;
                        // Updates by PSNSN. If the row no longer exists, Save inserts one holding
                        // only these columns and the key.
                        Save(trans, "M_TC_RETIREPERSON", "PSNSN", psnsn, values);
                    }

                    // Dependants are replaced, not merged: all stored rows for the person are
                    // deleted first and then the DataSet's rows are inserted. A dependant removed
                    // from the DataSet therefore disappears from the table.
                    db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_TC_RETIREPERSON_GYR WHERE PSNSN=@PSNSN", key);
                    if (gyr != null)
                    {
                        foreach (DataRow row in gyr.Select("PSNSN = " + Convert.ToDecimal(psnsn)))
                        {
                            // Inserts without an existence check, relying on the delete above.
                            // Only columns present in the GYR table are written.
                            Insert(trans, "M_TC_RETIREPERSON_GYR", MatchColumns(row, "PSNSN", "GYRBZHM", "GYRXM", "XB", "CSRQ", "ZZRQ", "GYGX", "MZ",
                                "LXDH", "JZDZ", "JZYB", "HKDZ", "HKYB", "DDYL1", "DDYL2"));
                        }
                    }

                    // Fee items follow the same delete-then-insert replacement as dependants.
                    db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_TC_RETIREPERSON_FEE WHERE PSNSN=@PSNSN",
                        db.CreateParameter("PSNSN", DbType.Decimal, ToNumber(psnsn)));
                    if (fee != null)
                    {
                        foreach (DataRow row in fee.Select("PSNSN = " + Convert.ToDecimal(psnsn)))
                        {
                            Insert(trans, "M_TC_RETIREPERSON_FEE", MatchColumns(row, "PSNSN", "ITEM", "FEE"));
                        }
                    }
                }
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
        /// 修改退休人员导出状态：alreadyExport为真时置为已导出（1），否则置为未导出（0）
        /// </summary>
        public void UpdateExportStatus(List<string> psnList, bool alreadyExport)
        {
            // An empty list would give an empty IN list, so nothing is sent.
            if (psnList == null || psnList.Count == 0)
            {
                return;
            }
            List<DbParameter> parameters = new List<DbParameter>();
            // Added before InList appends PSNSN0, PSNSN1, and so on. Parameters are bound by name,
            // so their order does not matter.
            parameters.Add(db.CreateParameter("EXP_STATUS", DbType.Int32, alreadyExport ? 1 : 0));
            // Example: ["7","9"] with alreadyExport true gives SET EXP_STATUS=@EXP_STATUS WHERE
            // PSNSN IN (@PSNSN0,@PSNSN1) with the values 1, 7 and 9. This runs without an explicit
            // transaction.
            db.ExecuteNonQuery("UPDATE M_TC_RETIREPERSON SET EXP_STATUS=@EXP_STATUS WHERE PSNSN IN (" + InList(psnList, parameters) + ")",
                parameters.ToArray());
        }

        #endregion

        #region 社会化移交人员

        /// <summary>
        /// 根据社保登记证号取系统中的单位编号，没有时返回空串
        /// </summary>
        public string GetCorpSNBySSN(string ssn)
        {
            // Reads CORPSN outside any transaction. If several corps share one SSN, the first
            // value ExecuteScalar returns is used.
            object o = db.ExecuteScalar("SELECT CORPSN FROM M_CORPORATION_COMMON WHERE SSN=@SSN",
                db.CreateParameter("SSN", DbType.String, ssn));
            // Null and DBNull both map to the empty string that callers test for.
            return (o == null || o == DBNull.Value) ? string.Empty : o.ToString();
        }

        /// <summary>
        /// 导入社会化移交人员：单位须已在系统中（按DJZH），人员按身份证号（BZHM）对应到该单位的系统人员，
        /// 找不到的人员记入日志不导入
        /// </summary>
        public void ImportSHHPersonInfo(DataSet dsImportInfo, string corpInfoTableName, string personInfoTableName, string operatorId, out string strLog)
        {
            StringBuilder log = new StringBuilder();
            DataTable corpTable = dsImportInfo.Tables[corpInfoTableName];
            DataTable personTable = dsImportInfo.Tables[personInfoTableName];
            // Unlike the bankrupt import, an empty corp table is rejected here, because the corp's
            // DJZH is needed to find its system number.
            if (corpTable == null || personTable == null || corpTable.Rows.Count == 0)
            {
                throw new ArgumentException("导入数据中没有单位或人员信息！");
            }
            // Only the first corp row is used; every person in the file is matched against this
            // one corp.
            string djzh = corpTable.Rows[0]["DJZH"].ToString();
            // Looked up before the transaction starts, so nothing is written when the corp is
            // unknown.
            string corpSN = GetCorpSNBySSN(djzh);
            if (string.IsNullOrEmpty(corpSN))
            {
                throw new ArgumentException(string.Format("系统中不存在登记证号为{0}的单位！", djzh));
            }
            decimal opDate = Today();
            // Counts only the persons actually saved, for the closing log line.
            int count = 0;
            DbConnection conn = db.CreateConnection();
            DbTransaction trans = db.BeginTransaction(conn);
            try
            {
                foreach (DataRow row in personTable.Rows)
                {
                    string bzhm = row["BZHM"].ToString();
                    // A person must exist with this IDCARD in a department whose CORP_BELONG is
                    // the corp found above. The same ID under another corp does not match.
                    object psnSN = db.ExecuteScalar(trans, CommandType.Text, @"SELECT M_PERSON_COMMON.PSNSN FROM M_PERSON_COMMON
    INNER JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID
WHERE M_PERSON_COMMON.IDCARD=@IDCARD AND M_DEPARTMENT.CORP_BELONG=@CORPSN",
                        db.CreateParameter("IDCARD", DbType.String, bzhm),
                        db.CreateParameter("CORPSN", DbType.Decimal, ToNumber(corpSN)));
                    // Unmatched persons are logged and skipped without failing the import. XM is
                    // read only if the file has that column.
                    if (psnSN == null || psnSN == DBNull.Value)
                    {
                        log.AppendFormat("身份证号为{0}的人员{1}在单位{2}中不存在，未导入！", bzhm, row.Table.Columns.Contains("XM") ? row["XM"] : string.Empty, djzh).AppendLine();
                        continue;
                    }
                    // The file's columns for this group; any that are missing are simply not
                    // written.
                    Dictionary<string, object> values = MatchColumns(row, "ZFZT", "ZCQX", "ZYQX", "JDDM", "BZ", "STNX", "JFNX", "YLJE");
                    // Converted only when the file has SHYY. An unknown name finds no row,
                    // ExecuteScalar returns null, and ?? stores DBNull instead.
                    if (row.Table.Columns.Contains("SHYY"))
                    {
                        // 文件中的社会化原因为名称，存D_SHH_REASON的代码
                        values["SHHREASON"] = db.ExecuteScalar(trans, CommandType.Text, "SELECT CODE FROM D_SHH_REASON WHERE NAME=@NAME",
                            db.CreateParameter("NAME", DbType.String, row["SHYY"].ToString())) ?? DBNull.Value;
                    }
                    values["OPERATOR"] = ToNumber(operatorId);
                    values["OPDATE"] = opDate;
                    // New entries get the PSNSN and EXP_STATUS 0. Existing ones keep their export
                    // status and have only the file's columns updated.
                    object exists = db.ExecuteScalar(trans, CommandType.Text, "SELECT COUNT(*) FROM M_PERSON_SHHYJ_NEW WHERE PSNSN=@PSNSN",
                        db.CreateParameter("PSNSN", DbType.Decimal, Convert.ToDecimal(psnSN)));
                    if (Convert.ToInt32(exists) == 0)
                    {
                        values["PSNSN"] = Convert.ToDecimal(psnSN);
                        values["EXP_STATUS"] = 0;
                    }
                    // Keyed by the system PSNSN found above; it is passed as text and Save turns
                    // it back into a decimal.
                    Save(trans, "M_PERSON_SHHYJ_NEW", "PSNSN", psnSN.ToString(), values);
                    // 电脑序号取自文件，存人员三险表（移交社会化人员管理按此查询）
                    if (row.Table.Columns.Contains("BXH") && row["BXH"].ToString().Length > 0)
                    {
                        // Writes only BXH, inserting an M_PERSON_SIXIAN row with just PSNSN and
                        // BXH when the person has none yet.
                        Save(trans, "M_PERSON_SIXIAN", "PSNSN", psnSN.ToString(), MatchColumns(row, "BXH"));
                    }
                    count++;
                }
                db.CommitTransaction(trans);
                // Appended after the commit, so the total reflects what is stored.
                log.AppendFormat("共导入社会化移交人员{0}人。", count).AppendLine();
                strLog = log.ToString();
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
        /// 获取社会化移交人员信息：BASETABLE（人员）、FEETABLE（福利待遇）
        /// exportStatus为导出状态，beginDate、endDate为操作日期区间，appInfo为版本（ptdw、jd等）限定单位类型
        /// </summary>
        public DataSet GetAllSHHYJPersonInfo(string corpsn, string idCard, string bxh, string exportStatus, string beginDate, string endDate, string appInfo)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            StringBuilder where = new StringBuilder(" WHERE 1=1");
            // Columns are qualified with the table names used in SHHYJBaseSql, because this clause
            // is placed into both queries of GetSHHYJDataSet. CORPSN and EXP_STATUS are sent as
            // decimals, so they must be numeric text.
            AddCondition(where, parameters, "M_CORPORATION_COMMON.CORPSN", "CORPSN", corpsn, DbType.Decimal, "=");
            AddCondition(where, parameters, "M_PERSON_COMMON.IDCARD", "IDCARD", idCard, DbType.String, "=");
            AddCondition(where, parameters, "M_PERSON_SIXIAN.BXH", "BXH", bxh, DbType.String, "=");
            AddCondition(where, parameters, "M_PERSON_SHHYJ_NEW.EXP_STATUS", "EXP_STATUS", exportStatus, DbType.Decimal, "=");
            // The inclusive range is on OPDATE, the date of the last import or save of the entry.
            AddCondition(where, parameters, "M_PERSON_SHHYJ_NEW.OPDATE", "BEGINDATE", beginDate, DbType.Decimal, ">=");
            AddCondition(where, parameters, "M_PERSON_SHHYJ_NEW.OPDATE", "ENDDATE", endDate, DbType.Decimal, "<=");
            // With appInfo empty no CORPTYPE filter is added; otherwise appInfo is compared
            // case-insensitively.
            if (!string.IsNullOrEmpty(appInfo))
            {
                // PTDW excludes the four types 81 to 84, ZJRC keeps 82 and 83, and any other
                // non-empty value keeps 81 and 84. Every non-empty appInfo therefore narrows the
                // result.
                if (appInfo.ToUpper().Equals("PTDW"))
                {
                    where.Append(" AND M_CORPORATION_COMMON.CORPTYPE <> '81' AND M_CORPORATION_COMMON.CORPTYPE <> '82' AND M_CORPORATION_COMMON.CORPTYPE <> '83' AND M_CORPORATION_COMMON.CORPTYPE <> '84' ");
                }
                else if (appInfo.ToUpper().Equals("ZJRC"))
                {
                    where.Append(" AND (M_CORPORATION_COMMON.CORPTYPE = '82' OR M_CORPORATION_COMMON.CORPTYPE = '83')");
                }
                else
                {
                    where.Append(" AND (M_CORPORATION_COMMON.CORPTYPE = '81' OR M_CORPORATION_COMMON.CORPTYPE = '84') ");
                }
            }
            return GetSHHYJDataSet(where.ToString(), parameters);
        }

        /// <summary>
        /// 查询社会化移交人员信息（BASETABLE、FEETABLE）
        /// </summary>
        public DataSet QuerySHHYJPersonInfo(string corpSn, string idCard, string psnName, string bxh, string exportStatus)
        {
            // Same result shape as GetAllSHHYJPersonInfo, without date or corp-type filters, and
            // with an exact match on NAME.
            List<DbParameter> parameters = new List<DbParameter>();
            StringBuilder where = new StringBuilder(" WHERE 1=1");
            AddCondition(where, parameters, "M_CORPORATION_COMMON.CORPSN", "CORPSN", corpSn, DbType.Decimal, "=");
            AddCondition(where, parameters, "M_PERSON_COMMON.IDCARD", "IDCARD", idCard, DbType.String, "=");
            AddCondition(where, parameters, "M_PERSON_COMMON.NAME", "NAME", psnName, DbType.String, "=");
            AddCondition(where, parameters, "M_PERSON_SIXIAN.BXH", "BXH", bxh, DbType.String, "=");
            AddCondition(where, parameters, "M_PERSON_SHHYJ_NEW.EXP_STATUS", "EXP_STATUS", exportStatus, DbType.Decimal, "=");
            return GetSHHYJDataSet(where.ToString(), parameters);
        }

        /// <summary>
        /// 获取所选社会化移交人员的打印数据
        /// </summary>
        public DataTable GetSHHYJPersonForPrint(List<string> psnList)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            // Selection by the PSNSN list only. The single returned table has the BASETABLE
            // columns, ordered by PSNSN.
            string where = " WHERE M_PERSON_SHHYJ_NEW.PSNSN IN (" + InList(psnList, parameters) + ")";
            return db.ExecuteDataTable(SHHYJBaseSql + where + " ORDER BY M_PERSON_SHHYJ_NEW.PSNSN", parameters.ToArray());
        }

        /// <summary>
        /// 保存社会化移交人员信息（MakeSHHDataTable的行）及其福利待遇（项目→金额）
        /// </summary>
        public void SaveSHHYJPersonInfo(DataTable dtSaveInfo, Dictionary<string, string> dicFeeItem)
        {
            // One OPDATE for all rows of this save.
            decimal opDate = Today();
            DbConnection conn = db.CreateConnection();
            DbTransaction trans = db.BeginTransaction(conn);
            try
            {
                // Every row is written and its fee items replaced inside one transaction, so a
                // failure on any row rolls back all of them.
                foreach (DataRow row in dtSaveInfo.Rows)
                {
                    string psnsn = row["PSNSN"].ToString();
                    // OPERATOR comes from the row itself here, not from an argument as in the
                    // import methods. PSNSN is included, but Save skips it on update because it is
                    // the key.
                    Dictionary<string, object> values = MatchColumns(row, "PSNSN", "ZYQX", "JDDM", "HJ", "BZ", "SHHREASON", "PSNSTATUS", "DELAYRETIREDATE",
                        "STNX", "JFNX", "YGZC", "XSDY", "JFBF", "YLJE", "ZRSJ", "OPERATOR");
                    values["OPDATE"] = opDate;
                    Save(trans, "M_PERSON_SHHYJ_NEW", "PSNSN", psnsn, values);

                    // Existing fee rows are removed first, so the stored items become exactly
                    // dicFeeItem.
                    db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_PERSON_SHHYJ_FEE WHERE PSNSN=@PSNSN",
                        db.CreateParameter("PSNSN", DbType.Decimal, ToNumber(psnsn)));
                    // The same dicFeeItem is written for every row of dtSaveInfo, so all persons
                    // saved in one call end up with identical fee items. FEE is stored as the text
                    // given.
                    foreach (KeyValuePair<string, string> item in dicFeeItem)
                    {
                        db.ExecuteNonQuery(trans, CommandType.Text, "INSERT INTO M_PERSON_SHHYJ_FEE (PSNSN, ITEM, FEE) VALUES (@PSNSN, @ITEM, @FEE)",
                            db.CreateParameter("PSNSN", DbType.Decimal, ToNumber(psnsn)),
                            db.CreateParameter("ITEM", DbType.String, item.Key),
                            db.CreateParameter("FEE", DbType.String, item.Value));
                    }
                }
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
        /// 删除社会化移交人员及其福利待遇
        /// </summary>
        public void DeleteSHHYJPerson(List<string> psnList)
        {
            if (psnList == null || psnList.Count == 0)
            {
                return;
            }
            List<DbParameter> parameters = new List<DbParameter>();
            // One shared set of @PSNSNi names serves both deletes.
            string inList = InList(psnList, parameters);
            DbConnection conn = db.CreateConnection();
            DbTransaction trans = db.BeginTransaction(conn);
            try
            {
                // Fee rows go first and then the base rows, inside one transaction, so either both
                // are removed or neither is.
                db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_PERSON_SHHYJ_FEE WHERE PSNSN IN (" + inList + ")", parameters.ToArray());
                db.ExecuteNonQuery(trans, CommandType.Text, "DELETE FROM M_PERSON_SHHYJ_NEW WHERE PSNSN IN (" + inList + ")", parameters.ToArray());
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
        /// 将所选社会化移交人员置为已导出（1）
        /// </summary>
        public void ChangeSHHYJPersonExportStatus(List<string> psnList)
        {
            if (psnList == null || psnList.Count == 0)
            {
                return;
            }
            List<DbParameter> parameters = new List<DbParameter>();
            // Only sets 1. EXP_STATUS 0 is written only at import, and only for new entries.
            db.ExecuteNonQuery("UPDATE M_PERSON_SHHYJ_NEW SET EXP_STATUS=1 WHERE PSNSN IN (" + InList(psnList, parameters) + ")", parameters.ToArray());
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Shared select for listing and printing. The INNER JOIN drops entries with no
        /// M_PERSON_COMMON row, while the LEFT JOINs keep persons lacking an M_PERSON_SIXIAN,
        /// department or corp row, with those columns null. The aliases BZHM, XM, DJZH and SHYY
        /// reuse the import files' column names, but SHYY here holds the SHHREASON code, not the
        /// name.
        /// </summary>
        private const string SHHYJBaseSql = @"SELECT M_PERSON_SHHYJ_NEW.PSNSN, M_PERSON_COMMON.IDCARD AS BZHM, M_PERSON_COMMON.NAME AS XM, M_PERSON_SIXIAN.BXH,
    M_CORPORATION_COMMON.CORPSN, M_CORPORATION_COMMON.NAME AS DWMC, M_CORPORATION_COMMON.SSN AS DJZH,
    M_PERSON_SHHYJ_NEW.SHHREASON AS SHYY, M_PERSON_SHHYJ_NEW.ZYQX, M_PERSON_SHHYJ_NEW.JDDM, M_PERSON_SHHYJ_NEW.HJ, M_PERSON_SHHYJ_NEW.BZ,
    M_PERSON_SHHYJ_NEW.PSNSTATUS, M_PERSON_SHHYJ_NEW.DELAYRETIREDATE, M_PERSON_SHHYJ_NEW.STNX, M_PERSON_SHHYJ_NEW.JFNX, M_PERSON_SHHYJ_NEW.YGZC,
    M_PERSON_SHHYJ_NEW.XSDY, M_PERSON_SHHYJ_NEW.JFBF, M_PERSON_SHHYJ_NEW.YLJE, M_PERSON_SHHYJ_NEW.ZRSJ, M_PERSON_SHHYJ_NEW.ZFZT, M_PERSON_SHHYJ_NEW.ZCQX,
    M_PERSON_SHHYJ_NEW.EXP_STATUS, M_PERSON_SHHYJ_NEW.OPERATOR, M_PERSON_SHHYJ_NEW.OPDATE
FROM M_PERSON_SHHYJ_NEW
    INNER JOIN M_PERSON_COMMON ON M_PERSON_COMMON.PSNSN = M_PERSON_SHHYJ_NEW.PSNSN
    LEFT JOIN M_PERSON_SIXIAN ON M_PERSON_SIXIAN.PSNSN = M_PERSON_SHHYJ_NEW.PSNSN
    LEFT JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID
    LEFT JOIN M_CORPORATION_COMMON ON M_CORPORATION_COMMON.CORPSN = M_DEPARTMENT.CORP_BELONG";

        /// <summary>
        /// Builds BASETABLE from SHHYJBaseSql and FEETABLE for the same persons. The fee subquery
        /// repeats the base FROM and joins so that every column named in where resolves, so the two
        /// must be changed together.
        /// </summary>
        private DataSet GetSHHYJDataSet(string where, List<DbParameter> parameters)
        {
            DataSet ds = new DataSet();
            DataTable baseTable = db.ExecuteDataTable(SHHYJBaseSql + where + " ORDER BY M_PERSON_SHHYJ_NEW.PSNSN", CopyParameters(parameters));
            baseTable.TableName = "BASETABLE";
            ds.Tables.Add(baseTable);
            DataTable fee = db.ExecuteDataTable(@"SELECT PSNSN, ITEM, FEE FROM M_PERSON_SHHYJ_FEE WHERE PSNSN IN (SELECT M_PERSON_SHHYJ_NEW.PSNSN FROM M_PERSON_SHHYJ_NEW
    INNER JOIN M_PERSON_COMMON ON M_PERSON_COMMON.PSNSN = M_PERSON_SHHYJ_NEW.PSNSN
    LEFT JOIN M_PERSON_SIXIAN ON M_PERSON_SIXIAN.PSNSN = M_PERSON_SHHYJ_NEW.PSNSN
    LEFT JOIN M_DEPARTMENT ON M_DEPARTMENT.ID = M_PERSON_COMMON.DEPT_ID
    LEFT JOIN M_CORPORATION_COMMON ON M_CORPORATION_COMMON.CORPSN = M_DEPARTMENT.CORP_BELONG" + where + ")", CopyParameters(parameters));
            fee.TableName = "FEETABLE";
            ds.Tables.Add(fee);
            return ds;
        }

        /// <summary>
        /// 非空条件加入WHERE子句（值作参数）
        /// </summary>
        private void AddCondition(StringBuilder where, List<DbParameter> parameters, string column, string name, string value, DbType dbType, string op)
        {
            // Null or empty values add nothing. A value of only spaces still adds the condition,
            // and for numeric types ToNumber then gives a null parameter value.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            where.Append(" AND ").Append(column).Append(op).Append("@").Append(name);
            // No spaces are put around op: TXRQ with ">=" and STARTDATE gives " AND
            // M_TC_RETIREPERSON.TXRQ>=@STARTDATE", so names must differ within one clause. Text
            // values go through unchanged; any other type is parsed by ToNumber and throws on
            // non-numeric input.
            parameters.Add(db.CreateParameter(name, dbType, dbType == DbType.String ? (object)value : ToNumber(value)));
        }

        /// <summary>
        /// 每条语句用自己的一组参数
        /// </summary>
        private DbParameter[] CopyParameters(List<DbParameter> parameters)
        {
            // Fresh parameters with the same name, type and value, so one condition list can feed
            // several commands.
            DbParameter[] copy = new DbParameter[parameters.Count];
            for (int i = 0; i < parameters.Count; i++)
            {
                copy[i] = db.CreateParameter(parameters[i].ParameterName, parameters[i].DbType, parameters[i].Value);
            }
            return copy;
        }

        private string InList(IList<string> values, List<DbParameter> parameters)
        {
            string[] names = new string[values.Count];
            for (int i = 0; i < values.Count; i++)
            {
                names[i] = "@PSNSN" + i;
                parameters.Add(db.CreateParameter("PSNSN" + i, DbType.Decimal, ToNumber(values[i])));
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// 取行中给定的列（行所在表有该列时）
        /// </summary>
        private static Dictionary<string, object> MatchColumns(DataRow row, params string[] columns)
        {
            // Columns absent from the row's table are left out, so Save never touches them. Null
            // and empty strings become DBNull, and other values, including DBNull, pass unchanged.
            // Example: XM "" gives XM=DBNull, and a missing BXH column gives no BXH key.
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (string column in columns)
            {
                if (row.Table.Columns.Contains(column))
                {
                    object value = row[column];
                    values[column] = (value == null || (value is string && ((string)value).Length == 0)) ? DBNull.Value : value;
                }
            }
            return values;
        }

        /// <summary>
        /// 按键列更新一行，没有该行时插入
        /// </summary>
        private void Save(DbTransaction trans, string tableName, string keyColumn, string keyValue, Dictionary<string, object> values)
        {
            // Only PSNSN keys are numeric; every other key column is compared as text.
            object keyParameterValue = keyColumn == "PSNSN" ? ToNumber(keyValue) : (object)keyValue;
            // Existence is checked by a count on the same transaction, and then the row is either
            // inserted or updated.
            object exists = db.ExecuteScalar(trans, CommandType.Text, "SELECT COUNT(*) FROM " + tableName + " WHERE " + keyColumn + "=@KEYVALUE",
                db.CreateParameter("KEYVALUE", keyColumn == "PSNSN" ? DbType.Decimal : DbType.String, keyParameterValue));
            if (Convert.ToInt32(exists) == 0)
            {
                // Writes the key into the caller's dictionary before inserting, so values still
                // holds the key after the call.
                values[keyColumn] = keyParameterValue;
                Insert(trans, tableName, values);
                return;
            }
            List<string> sets = new List<string>();
            List<DbParameter> parameters = new List<DbParameter>();
            foreach (KeyValuePair<string, object> pair in values)
            {
                // The key column is never updated, even when values contains it.
                if (pair.Key == keyColumn)
                {
                    continue;
                }
                sets.Add(pair.Key + "=@" + pair.Key);
                parameters.Add(db.CreateParameter(pair.Key, DbTypeOf(pair.Value), pair.Value));
            }
            // When values holds only the key there is nothing to set, and no statement is sent.
            if (sets.Count == 0)
            {
                return;
            }
            parameters.Add(db.CreateParameter("KEYVALUE", keyColumn == "PSNSN" ? DbType.Decimal : DbType.String, keyParameterValue));
            // Example: values {XM, OPDATE} with key BZHM gives "UPDATE t SET XM=@XM,OPDATE=@OPDATE
            // WHERE BZHM=@KEYVALUE"; the column names come from the dictionary keys.
            db.ExecuteNonQuery(trans, CommandType.Text, "UPDATE " + tableName + " SET " + string.Join(",", sets.ToArray()) + " WHERE " + keyColumn + "=@KEYVALUE",
                parameters.ToArray());
        }

        private void Insert(DbTransaction trans, string tableName, Dictionary<string, object> values)
        {
            // The column list and the parameter names both come from the dictionary keys, in the
            // same order. Example: {PSNSN, ITEM, FEE} gives "INSERT INTO t (PSNSN,ITEM,FEE) VALUES
            // (@PSNSN,@ITEM,@FEE)".
            List<string> columns = new List<string>(values.Keys);
            List<DbParameter> parameters = new List<DbParameter>();
            foreach (string column in columns)
            {
                parameters.Add(db.CreateParameter(column, DbTypeOf(values[column]), values[column]));
            }
            db.ExecuteNonQuery(trans, CommandType.Text, "INSERT INTO " + tableName + " (" + string.Join(",", columns.ToArray()) + ") VALUES (@"
                + string.Join(",@", columns.ToArray()) + ")", parameters.ToArray());
        }

        private static object ToNumber(string text)
        {
            // Null, empty and blank text all become null, and the IsNullOrEmpty test keeps Trim
            // from running on null.
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
            {
                return null;
            }
            // Parsed after trimming. Text that is not a number makes Convert.ToDecimal throw
            // FormatException, and separators follow the current culture.
            return Convert.ToDecimal(text.Trim());
        }

        /// <summary>
        /// 文本（及空值）按字符串传，其余按数值传
        /// </summary>
        private static DbType DbTypeOf(object value)
        {
            // Null, DBNull and strings are sent as String. Every other value, such as the int 0
            // for EXP_STATUS or a decimal, is sent as Decimal.
            return (value == null || value == DBNull.Value || value is string) ? DbType.String : DbType.Decimal;
        }

        private static decimal Today()
        {
            // Formats the local time as yyyyMMdd and parses it, giving an eight-digit number whose
            // order matches calendar order, so OPDATE ranges compare correctly.
            return Convert.ToDecimal(DateTime.Now.ToString("yyyyMMdd"));
        }

        #endregion
    }
}
