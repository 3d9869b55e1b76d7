/*
 * Imports employer and person records received from the six-insurance system into the local
 * database. The employer import turns the first row of M_CORPORATION_COMMON and the first row of
 * M_CORPORATION_SIXIAN into a list of SQL text statements. A CORPSN of -1 and the bInsert flag
 * choose between the insert and update paths, and the whole list goes to db.ExecuteUpdate in one
 * call. The person import instead opens its own connection and transaction and prepares one
 * parameterised command per table and operation. It then walks the common, six-insurance, salary
 * and pension-grade tables in that order, inserting or updating each row according to its
 * INFOINSERT flag. Both imports derive per-insurance state rows for the codes 10, 21, 30 and 40 by
 * searching a string of insurance codes for each code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    public partial class CorpService : MarshalByRefObject, Zalvovik.PelmeRia.DataCollection.IService.ICorpService
    {

        #region Ҏ|I
        /// <summary>
        /// 从六险系统导入的企业信息（企业生成功能用）
        /// </summary>
        /// <param name="dsImportInfo"></param>
        /// <param name="operatorId"></param>
        /// <param name="insurance">险种</param>
        /// <returns></returns>
        public bool ImportCorporationsFromSixian(string insurance, string operatorId, DataSet dsImportInfo, bool bInsert)
        {
            // Returns false without touching the database when there is nothing to import. A set
            // that has common rows but no six-insurance row is rejected as well.
            if ((dsImportInfo == null) || (dsImportInfo.Tables.Count == 0) || (dsImportInfo.Tables["M_CORPORATION_SIXIAN"].Rows.Count == 0))
            {
                return false;
            }

            // One timestamp is taken per call and handed to both MakeExportInfo calls below.
            string operateDate = Zalvovik.PelmeRia.DataCollection.SysUtil.Util.GetSysDate();

            // Statements are collected in order and run together at the end. Nothing is written
            // before db.ExecuteUpdate, so an exception while building them, such as a non-numeric
            // CORPSN, leaves the database unchanged.
            List<string> sentences = new List<string>();
            StringBuilder builder = new StringBuilder();

            //如果CORPSN等于-1标识是新加的企业信息需要插入数据
            string corpsnFeecorp = null;
            // A CORPSN of -1 in the first common row marks an employer that is not yet in the
            // database. Only row 0 of M_CORPORATION_COMMON is ever read, so any further rows are
            // ignored. Convert.ToInt64 throws on a non-numeric value.
            if (System.Convert.ToInt64(dsImportInfo.Tables["M_CORPORATION_COMMON"].Rows[0]["CORPSN"].ToString()) == -1)
            {
                DataRow drCorporationCommon = dsImportInfo.Tables["M_CORPORATION_COMMON"].Rows[0];
                // The M_CORPSSINFO statements below read CORPTYPE, OPERATOR and OPDATE from this
                // same row after this call, so it must stay ahead of them.
                MakeExportInfo(drCorporationCommon, operatorId, operateDate);

                drCorporationCommon["STATUS"] = "1";
                // A fresh serial number serves as both CORPSN and FEECORP. It is reused as the
                // department ID and owner, as the key of the four M_CORPSSINFO rows and, when
                // bInsert is true, as the six-insurance row's CORPSN. It is written into the
                // DataRow before makeCommonInsertSentence reads that row.
                corpsnFeecorp = Zalvovik.PelmeRia.DataCollection.SysUtil.Util.GetSerialNo("CORPSN");
                drCorporationCommon["CORPSN"] = corpsnFeecorp;
                drCorporationCommon["FEECORP"] = corpsnFeecorp;
                //插入到M_CORPORATION_COMMON
                sentences.Add(makeCommonInsertSentence(drCorporationCommon));

                //插入到M_DEPARTMENT
                builder.Length = 0;
                // Each new employer also gets a top-level department row whose ID and CORP_BELONG
                // equal its CORPSN. Values are concatenated into SQL text, so text fields have
                // their single quotes doubled.
                builder.Append("INSERT INTO M_DEPARTMENT (");
                builder.Append("ID,");
                builder.Append("CORP_BELONG,");
                builder.Append("DEPT_BELONG,");
                builder.Append("NAME,");
                builder.Append("DEPT_KIND,");
                builder.Append("STATUS");
                builder.Append(") VALUES (");
                builder.Append(corpsnFeecorp).Append(",");
                builder.Append(corpsnFeecorp).Append(",");
                //如果父级单位存在用父级单位编号，不存在的话DEPT_BELONG为-1
                if (drCorporationCommon["SUPERIORCORP_CORPSN"] != null && !drCorporationCommon["SUPERIORCORP_CORPSN"].ToString().Trim().Equals(""))
                {
                    builder.Append(System.Convert.ToInt64(drCorporationCommon["SUPERIORCORP_CORPSN"].ToString().Trim())).Append(",");
                }
                else
                {
                    builder.Append("-1,");
                }
                // Doubling quotes keeps the literal intact: a name such as A'B is written as
                // 'A''B'.
                builder.Append("'").Append(drCorporationCommon["NAME"].ToString().Replace("'", "''")).Append("',");
                //单位类型0-单位；1-部门；2-科室
                builder.Append("0,");
                // STATUS is written as 1, matching the STATUS set on the common row. One
                // M_CORPSSINFO insert is then queued for each of the codes 10, 21, 30 and 40. Its
                // flag is true when the insurance string contains that code, and code 21 always
                // gets false. For an insurance string containing only "10" and "40", codes 10 and
                // 40 get true and codes 21 and 30 get false.
                builder.Append("1)");
                //插入到M_DEPARTMENT
                sentences.Add(builder.ToString());

                //增加到sssate
                sentences.Add(makeCorpSSInfoInsertSentence(
                    corpsnFeecorp,
                    "10",
                    insurance.IndexOf("10") != -1,
                    drCorporationCommon["CORPTYPE"].ToString(),
                    drCorporationCommon["OPERATOR"].ToString(),
                    drCorporationCommon["OPDATE"].ToString()));

                //增加到sssate
                sentences.Add(makeCorpSSInfoInsertSentence(
                    corpsnFeecorp,
                    "21",
                    false,
                    drCorporationCommon["CORPTYPE"].ToString(),
                    drCorporationCommon["OPERATOR"].ToString(),
                    drCorporationCommon["OPDATE"].ToString()));

                //增加到sssate
                sentences.Add(makeCorpSSInfoInsertSentence(
                    corpsnFeecorp,
                    "30",
                    insurance.IndexOf("30") != -1,
                    drCorporationCommon["CORPTYPE"].ToString(),
                    drCorporationCommon["OPERATOR"].ToString(),
                    drCorporationCommon["OPDATE"].ToString()));

                //增加到sssate
                sentences.Add(makeCorpSSInfoInsertSentence(
                    corpsnFeecorp,
                    "40",
                    insurance.IndexOf("40") != -1,
                    drCorporationCommon["CORPTYPE"].ToString(),
                    drCorporationCommon["OPERATOR"].ToString(),
                    drCorporationCommon["OPDATE"].ToString()));
            }
            else
            {
                // For an existing employer only ORGCODE, TRADEPROPERTY and TRADECODE are
                // overwritten, and the WHERE clause uses the CORPSN text as given. No department
                // rows or M_CORPSSINFO rows are inserted on this path. The builder is still empty
                // here because only the other branch used it.
                builder.Append("UPDATE M_CORPORATION_COMMON SET ORGCODE = '").Append(dsImportInfo.Tables["M_CORPORATION_COMMON"].Rows[0]["ORGCODE"].ToString().Replace("'", "''")).Append("',");
                builder.Append(" TRADEPROPERTY = '").Append(dsImportInfo.Tables["M_CORPORATION_COMMON"].Rows[0]["TRADEPROPERTY"].ToString().Replace("'", "''")).Append("',");
                builder.Append(" TRADECODE = '").Append(dsImportInfo.Tables["M_CORPORATION_COMMON"].Rows[0]["TRADECODE"].ToString().Replace("'", "''")).Append("' ");
                builder.Append(" WHERE CORPSN = ").Append(dsImportInfo.Tables["M_CORPORATION_COMMON"].Rows[0]["CORPSN"].ToString());

                sentences.Add(builder.ToString());
            }

            // Only row 0 of M_CORPORATION_SIXIAN is used, and it is processed on both paths.
            DataRow drCorpSixian = dsImportInfo.Tables["M_CORPORATION_SIXIAN"].Rows[0];
            MakeExportInfo(drCorpSixian, operatorId, operateDate);
            // The state sync runs only when the six-insurance row carries a CORPSN other than -1.
            // The generated serial is copied into this row only further down, so a row still
            // holding -1 skips this block. Unlike the common row's Int64 parse, this conversion is
            // to Int32.
            if (System.Convert.ToInt32(drCorpSixian["CORPSN"]) != -1)
            {
                // Codes 10, 30 and 40 are each set open ('1') when the insurance string contains
                // them and closed ('0') otherwise, in both CORPSSSTATE and CHGSSSTATE. Code 21 is
                // never changed here. With an insurance string containing only "30", the rows for
                // 10 and 40 are closed and the row for 30 is opened.
                if (insurance.IndexOf("10") == -1)
                {
                    //做单位社保表关闭操作
                    sentences.Add("UPDATE M_CORPSSINFO SET CORPSSSTATE = '0',CHGSSSTATE = '0' WHERE SSTYPE = '10' AND CORPSN = " + drCorpSixian["CORPSN"].ToString());
                }
                else
                {
                    sentences.Add("UPDATE M_CORPSSINFO SET CORPSSSTATE = '1',CHGSSSTATE = '1' WHERE SSTYPE = '10' AND CORPSN = " + drCorpSixian["CORPSN"].ToString());
                }
                if (insurance.IndexOf("30") == -1)
                {
                    //做单位社保表关闭操作
                    sentences.Add("UPDATE M_CORPSSINFO SET CORPSSSTATE = '0',CHGSSSTATE = '0' WHERE SSTYPE = '30' AND CORPSN = " + drCorpSixian["CORPSN"].ToString());
                }
                else
                {
                    sentences.Add("UPDATE M_CORPSSINFO SET CORPSSSTATE = '1',CHGSSSTATE = '1' WHERE SSTYPE = '30' AND CORPSN = " + drCorpSixian["CORPSN"].ToString());
                }
                if (insurance.IndexOf("40") == -1)
                {
                    //做单位社保表关闭操作
                    sentences.Add("UPDATE M_CORPSSINFO SET CORPSSSTATE = '0',CHGSSSTATE = '0' WHERE SSTYPE = '40' AND CORPSN = " + drCorpSixian["CORPSN"].ToString());
                }
                else
                {
                    sentences.Add("UPDATE M_CORPSSINFO SET CORPSSSTATE = '1',CHGSSSTATE = '1' WHERE SSTYPE = '40' AND CORPSN = " + drCorpSixian["CORPSN"].ToString());
                }
            }
            //如果bInsert为真则执行插入M_CORPORATION_SIXIAN的插入操作
            if (!bInsert)
            {
                // When bInsert is false, the existing M_CORPORATION_SIXIAN record is updated from
                // the DataRow as it stands.
                sentences.Add(makeSixianUpdateSentence(drCorpSixian));
            }
            else
            {
                // On the new-employer path the generated serial replaces the row's CORPSN, so the
                // inserted six-insurance row carries the same key as the common row queued above.
                // For an existing employer corpsnFeecorp is still null and the row keeps its own
                // CORPSN.
                if (!String.IsNullOrEmpty(corpsnFeecorp))
                {
                    drCorpSixian["CORPSN"] = corpsnFeecorp;
                }
                sentences.Add(makeSixianInsertSentence(drCorpSixian));
            }

            string[] cmds = sentences.ToArray();
            // All statements are passed in one call in the order they were added, so the common
            // insert comes before the statements that reuse its serial. The method returns true
            // whenever this call returns, and any exception from it reaches the caller.
            db.ExecuteUpdate(cmds);
            return true;
        }
        #endregion

        #region ҎI
        #region 从六险个人信息表中导入信息
        /// <summary>
        /// Writes a batch of person records inside one transaction. Every row of M_PERSON_COMMON,
        /// M_PERSON_SIXIAN, M_PSNSALARY and M_PSNYANGLAODANGCI is inserted when its INFOINSERT is
        /// "1", updated when it is "0", and skipped otherwise, and psnSNLast is then stored in
        /// S_SYSTEM_ID. Any failure rolls back everything and is rethrown, so the method either
        /// commits the whole batch and returns true or throws; it never returns false.
        /// </summary>
        public bool UpdatePersonsInfoFromSixian(DataSet dsPersonInfo, string psnSNLast)
        {
            // These are the insurance codes that get M_PSNSSINFO rows. Their order fixes the order
            // in which the four rows for a new person are inserted.
            string[] insuranceKinds = new string[] { "10", "21", "30", "40" };

            // Read once, so every row this method stamps gets the same OPDATE. Below it is cut to
            // six and eight characters for JOINDATE and INPUTOPDATE, so a value shorter than eight
            // characters makes Substring throw inside the transaction.
            string operateDate = Zalvovik.PelmeRia.DataCollection.SysUtil.Util.GetSysDate();

            int i;
            int j;

            // The using blocks dispose the connection and the transaction. Every command below is
            // bound to both, so all writes commit or roll back together.
            using (System.Data.Common.DbConnection conn = db.CreateConnection())
            {
                conn.Open();

                using (System.Data.Common.DbTransaction trans = db.BeginTransaction(conn))
                {
                    try
                    {
                        // Setting a primary key on a DataTable also enforces uniqueness. Duplicate
                        // PSNSN values, or duplicate PSNSN and YEAR pairs in the salary and
                        // pension-grade tables, therefore throw here before anything is written,
                        // and the catch then rolls back.
                        dsPersonInfo.Tables["M_PERSON_COMMON"].PrimaryKey = new DataColumn[] { dsPersonInfo.Tables["M_PERSON_COMMON"].Columns["PSNSN"] };
                        dsPersonInfo.Tables["M_PERSON_SIXIAN"].PrimaryKey = new DataColumn[] { dsPersonInfo.Tables["M_PERSON_SIXIAN"].Columns["PSNSN"] };
                        dsPersonInfo.Tables["M_PSNSALARY"].PrimaryKey = new DataColumn[] { dsPersonInfo.Tables["M_PSNSALARY"].Columns["PSNSN"], dsPersonInfo.Tables["M_PSNSALARY"].Columns["YEAR"] };
                        dsPersonInfo.Tables["M_PSNYANGLAODANGCI"].PrimaryKey = new DataColumn[] { dsPersonInfo.Tables["M_PSNYANGLAODANGCI"].Columns["PSNSN"], dsPersonInfo.Tables["M_PSNYANGLAODANGCI"].Columns["YEAR"] };

                        // INFOINSERT and PERSONINSUR are read below as control flags and are
                        // excluded from the generated column lists of the person tables. The
                        // salary and pension-grade tables exclude only INFOINSERT.
                        string[] excludeCols = new string[] { "INFOINSERT", "PERSONINSUR" };
                        Zalvovik.PelmeRia.DataCollection.Common.GenerateSql generator = new Zalvovik.PelmeRia.DataCollection.Common.GenerateInsertSql(dsPersonInfo.Tables["M_PERSON_COMMON"], excludeCols);
                        // Each command is built and prepared once and then reused for every row by
                        // rebinding its parameter values. The generator's returned command is the
                        // one kept and executed.
                        System.Data.Common.DbCommand insertPersonCommonCmd = db.CreateCommand(System.Data.CommandType.Text, generator.Generat());
                        insertPersonCommonCmd = generator.CreateParameters(insertPersonCommonCmd);
                        insertPersonCommonCmd.Connection = conn;
                        insertPersonCommonCmd.Transaction = trans;
                        insertPersonCommonCmd.Prepare();

                        Zalvovik.PelmeRia.DataCollection.Common.GenerateSql gSql = new Zalvovik.PelmeRia.DataCollection.Common.GenerateUpdateSql(dsPersonInfo.Tables["M_PERSON_COMMON"], new string[] { "INFOINSERT", "PERSONINSUR" });
                        System.Data.Common.DbCommand updatePersonCommonCmd = db.CreateCommand(System.Data.CommandType.Text, gSql.Generat());
                        updatePersonCommonCmd = gSql.CreateParameters(updatePersonCommonCmd);
                        updatePersonCommonCmd.Connection = conn;
                        updatePersonCommonCmd.Transaction = trans;
                        updatePersonCommonCmd.Prepare();

                        // The per-insurance state rows come from PERSONINSUR rather than from a
                        // DataTable, so this insert is written by hand, and every one of its
                        // parameters is typed as string.
                        string sqlInsertPersonSSInfo = "INSERT INTO M_PSNSSINFO (" +
                           "PSNSN," +
                           "SSTYPE," +
                           "JOINDATE," +
                           "PSNSSSTATE," +
                           "INPUTOPDATE," +
                           "INPUTSSSTATE," +
                           "OPERATOR," +
                           "OPDATE) VALUES(" +
                           "@PSNSN," +
                           "@SSTYPE," +
                           "@JOINDATE," +
                           "@PSNSSSTATE," +
                           "@INPUTOPDATE," +
                           "@INPUTSSSTATE," +
                           "@OPERATOR," +
                           "@OPDATE" +
                           ");";
                        var insertPersonSSInfoCmd = db.CreateCommand(System.Data.CommandType.Text, sqlInsertPersonSSInfo);
                        insertPersonSSInfoCmd.Connection = conn;
                        insertPersonSSInfoCmd.Transaction = trans;
                        db.AddParameter(insertPersonSSInfoCmd, "PSNSN", DbType.String);
                        db.AddParameter(insertPersonSSInfoCmd, "SSTYPE", DbType.String);
                        db.AddParameter(insertPersonSSInfoCmd, "JOINDATE", DbType.String);
                        db.AddParameter(insertPersonSSInfoCmd, "PSNSSSTATE", DbType.String);
                        db.AddParameter(insertPersonSSInfoCmd, "INPUTOPDATE", DbType.String);
                        db.AddParameter(insertPersonSSInfoCmd, "INPUTSSSTATE", DbType.String);
                        db.AddParameter(insertPersonSSInfoCmd, "OPERATOR", DbType.String);
                        db.AddParameter(insertPersonSSInfoCmd, "OPDATE", DbType.String);
                        insertPersonSSInfoCmd.Prepare();

                        // Only the two state columns are changed, and the row is matched by PSNSN
                        // and SSTYPE. JOINDATE, INPUTOPDATE, OPERATOR and OPDATE keep their stored
                        // values.
                        String sqlUpdatePersonSSInfo = "UPDATE M_PSNSSINFO SET " + Environment.NewLine +
                                                           " PSNSSSTATE = @PSNSSSTATE , INPUTSSSTATE = @INPUTSSSTATE " + Environment.NewLine +
                                                           " WHERE 1=1  AND PSNSN = @PSNSN " +
                                                           " AND SSTYPE = @SSTYPE " + Environment.NewLine;
                        var updatePersonSSInfoCmd = db.CreateCommand(System.Data.CommandType.Text, sqlUpdatePersonSSInfo);
                        updatePersonSSInfoCmd.Connection = conn;
                        updatePersonSSInfoCmd.Transaction = trans;
                        db.AddParameter(updatePersonSSInfoCmd, "PSNSN", DbType.String);
                        db.AddParameter(updatePersonSSInfoCmd, "SSTYPE", DbType.String);
                        db.AddParameter(updatePersonSSInfoCmd, "PSNSSSTATE", DbType.String);
                        db.AddParameter(updatePersonSSInfoCmd, "INPUTSSSTATE", DbType.String);
                        updatePersonSSInfoCmd.Prepare();

                        //在生成插入sql的时候去掉INFOINSERT和PERSONINSUR
                        Zalvovik.PelmeRia.DataCollection.Common.GenerateSql insertPersonSixianSql = new Zalvovik.PelmeRia.DataCollection.Common.GenerateInsertSql(dsPersonInfo.Tables["M_PERSON_SIXIAN"], new String[] { "INFOINSERT", "PERSONINSUR" });
                        var insertPersonSixianCmd = db.CreateCommand(System.Data.CommandType.Text, insertPersonSixianSql.Generat());
                        insertPersonSixianCmd = insertPersonSixianSql.CreateParameters(insertPersonSixianCmd);
                        insertPersonSixianCmd.Connection = conn;
                        insertPersonSixianCmd.Transaction = trans;
                        insertPersonSixianCmd.Prepare();

                        Zalvovik.PelmeRia.DataCollection.Common.GenerateSql updatePersonSixianSql = new Zalvovik.PelmeRia.DataCollection.Common.GenerateUpdateSql(dsPersonInfo.Tables["M_PERSON_SIXIAN"], new String[] { "INFOINSERT", "PERSONINSUR" });
                        var updatePersonSixianCmd = db.CreateCommand(System.Data.CommandType.Text, updatePersonSixianSql.Generat());
                        updatePersonSixianCmd = updatePersonSixianSql.CreateParameters(updatePersonSixianCmd);
                        updatePersonSixianCmd.Connection = conn;
                        updatePersonSixianCmd.Transaction = trans;
                        updatePersonSixianCmd.Prepare();

                        Zalvovik.PelmeRia.DataCollection.Common.GenerateSql insertPsnSalarySql = new Zalvovik.PelmeRia.DataCollection.Common.GenerateInsertSql(dsPersonInfo.Tables["M_PSNSALARY"], new string[] { "INFOINSERT" });
                        var insertPsnSalaryCmd = db.CreateCommand(System.Data.CommandType.Text, insertPsnSalarySql.Generat());
                        insertPsnSalaryCmd = insertPsnSalarySql.CreateParameters(insertPsnSalaryCmd);
                        insertPsnSalaryCmd.Connection = conn;
                        insertPsnSalaryCmd.Transaction = trans;
                        insertPsnSalaryCmd.Prepare();

                        Zalvovik.PelmeRia.DataCollection.Common.GenerateSql updatePsnSalarySql = new Zalvovik.PelmeRia.DataCollection.Common.GenerateUpdateSql(dsPersonInfo.Tables["M_PSNSALARY"], new string[] { "INFOINSERT" });
                        var updatePsnSalaryCmd = db.CreateCommand(System.Data.CommandType.Text, updatePsnSalarySql.Generat());
                        updatePsnSalaryCmd = updatePsnSalarySql.CreateParameters(updatePsnSalaryCmd);
                        updatePsnSalaryCmd.Connection = conn;
                        updatePsnSalaryCmd.Transaction = trans;
                        updatePsnSalaryCmd.Prepare();

                        Zalvovik.PelmeRia.DataCollection.Common.GenerateSql insertPsnYanglaoDangciSql = new Zalvovik.PelmeRia.DataCollection.Common.GenerateInsertSql(dsPersonInfo.Tables["M_PSNYANGLAODANGCI"], new string[] { "INFOINSERT" });
                        var insertPsnYanglaoDangciCmd = db.CreateCommand(System.Data.CommandType.Text, insertPsnYanglaoDangciSql.Generat());
                        insertPsnYanglaoDangciCmd = insertPsnYanglaoDangciSql.CreateParameters(insertPsnYanglaoDangciCmd);
                        insertPsnYanglaoDangciCmd.Connection = conn;
                        insertPsnYanglaoDangciCmd.Transaction = trans;
                        insertPsnYanglaoDangciCmd.Prepare();

                        Zalvovik.PelmeRia.DataCollection.Common.GenerateSql updatePsnYanglaoDangciSql = new Zalvovik.PelmeRia.DataCollection.Common.GenerateUpdateSql(dsPersonInfo.Tables["M_PSNYANGLAODANGCI"], new string[] { "INFOINSERT" });
                        var updatePsnYanglaoDangciCmd = db.CreateCommand(System.Data.CommandType.Text, updatePsnYanglaoDangciSql.Generat());
                        updatePsnYanglaoDangciCmd = updatePsnYanglaoDangciSql.CreateParameters(updatePsnYanglaoDangciCmd);
                        updatePsnYanglaoDangciCmd.Connection = conn;
                        updatePsnYanglaoDangciCmd.Transaction = trans;
                        updatePsnYanglaoDangciCmd.Prepare();

                        string sInsurancekinds = String.Empty;

                        DataRow dr;
                        // Person common rows are processed first because the M_PSNSSINFO rows they
                        // insert are the ones the six-insurance loop updates later in the same
                        // transaction.
                        for (i = 0; i < dsPersonInfo.Tables["M_PERSON_COMMON"].Rows.Count; i++)
                        {
                            dr = dsPersonInfo.Tables["M_PERSON_COMMON"].Rows[i];
                            // INFOINSERT "1" inserts the row and "0" updates it. Any other value,
                            // DBNull included, skips the row without error.
                            if (dr["INFOINSERT"].ToString().Equals("1"))
                            {
                                //在person common表做插入操作
                                insertPersonCommonCmd = generator.SetParametersValue(insertPersonCommonCmd, dr);
                                // OPERATOR and OPDATE are set after SetParametersValue has run, so
                                // these values override whatever it bound, and OPDATE becomes the
                                // batch timestamp.
                                db.SetParameterValue(insertPersonCommonCmd, "OPERATOR", dr["OPERATOR"]);
                                db.SetParameterValue(insertPersonCommonCmd, "OPDATE", operateDate);
                                // A non-empty fee period is cut to its first six characters, so
                                // "12345678" becomes "123456". A value shorter than six characters
                                // throws and rolls back the whole batch. A DBNull field reads as
                                // an empty string and leaves the already bound value in place.
                                if ((dr["FEEFIRSTTIME"] != null) && (!string.IsNullOrEmpty(dr["FEEFIRSTTIME"].ToString())))
                                {
                                    db.SetParameterValue(insertPersonCommonCmd, "FEEFIRSTTIME", dr["FEEFIRSTTIME"].ToString().Substring(0,6));
                                }
                                if ((dr["FEELASTTIME"] != null) && (!string.IsNullOrEmpty(dr["FEELASTTIME"].ToString())))
                                {
                                    db.SetParameterValue(insertPersonCommonCmd, "FEELASTTIME", dr["FEELASTTIME"].ToString().Substring(0, 6));
                                }
                                insertPersonCommonCmd.ExecuteNonQuery();

                                //在人员社保表做插入操作
                                sInsurancekinds = dr["PERSONINSUR"].ToString();
                                // Every new person gets four M_PSNSSINFO rows, one per code.
                                // PSNSSSTATE and INPUTSSSTATE are "1" when PERSONINSUR contains
                                // the code and "0" otherwise. For example, PERSONINSUR containing
                                // "10" and "40" gives "1" for codes 10 and 40 and "0" for codes 21
                                // and 30.
                                for (j = 0; j < insuranceKinds.Length; j++)
                                {
                                    string sPsnState = (sInsurancekinds.IndexOf(insuranceKinds[j]) > -1) ? "1" : "0";
                                    db.SetParameterValue(insertPersonSSInfoCmd, "PSNSN", dr["PSNSN"]);
                                    db.SetParameterValue(insertPersonSSInfoCmd, "SSTYPE", insuranceKinds[j]);
                                    db.SetParameterValue(insertPersonSSInfoCmd, "JOINDATE", operateDate.Substring(0, 6));
                                    db.SetParameterValue(insertPersonSSInfoCmd, "PSNSSSTATE", sPsnState);
                                    db.SetParameterValue(insertPersonSSInfoCmd, "INPUTOPDATE", operateDate.Substring(0, 8));
                                    db.SetParameterValue(insertPersonSSInfoCmd, "INPUTSSSTATE", sPsnState);
                                    db.SetParameterValue(insertPersonSSInfoCmd, "OPERATOR", dr["OPERATOR"]);
                                    db.SetParameterValue(insertPersonSSInfoCmd, "OPDATE", operateDate);
                                    insertPersonSSInfoCmd.ExecuteNonQuery();
                                }

                            }
                            else if (dr["INFOINSERT"].ToString().Equals("0"))
                            {
                                // Unlike the insert path, OPERATOR and OPDATE are not overridden
                                // here. The fee periods are cut the same way, and no M_PSNSSINFO
                                // rows are inserted.
                                updatePersonCommonCmd = gSql.SetParametersValue(updatePersonCommonCmd, dr);
                                if ((dr["FEEFIRSTTIME"] != null) && (!string.IsNullOrEmpty(dr["FEEFIRSTTIME"].ToString())))
                                {
                                    db.SetParameterValue(updatePersonCommonCmd, "FEEFIRSTTIME", dr["FEEFIRSTTIME"].ToString().Substring(0, 6));
                                }
                                if ((dr["FEELASTTIME"] != null) && (!string.IsNullOrEmpty(dr["FEELASTTIME"].ToString())))
                                {
                                    db.SetParameterValue(updatePersonCommonCmd, "FEELASTTIME", dr["FEELASTTIME"].ToString().Substring(0, 6));
                                }
                                updatePersonCommonCmd.ExecuteNonQuery();
                            }
                        }

                        // Six-insurance rows then sync M_PSNSSINFO for codes 10, 30 and 40,
                        // leaving code 21 as it was inserted above. Both branches issue updates on
                        // M_PSNSSINFO, never inserts. A person without existing state rows simply
                        // has zero rows changed, and the result count is not checked.
                        for (i = 0; i < dsPersonInfo.Tables["M_PERSON_SIXIAN"].Rows.Count; i++)
                        {
                            dr = dsPersonInfo.Tables["M_PERSON_SIXIAN"].Rows[i];
                            if (dr["INFOINSERT"].ToString().Equals("0"))
                            {
                                //进行更新操作
                                updatePersonSixianCmd = updatePersonSixianSql.SetParametersValue(updatePersonSixianCmd, dr);
                                updatePersonSixianCmd.ExecuteNonQuery();

                                sInsurancekinds = dr["PERSONINSUR"].ToString();
                                for (j = 0; j < insuranceKinds.Length; j++)
                                {
                                    // Code 21 is skipped. With PERSONINSUR containing only "30",
                                    // the rows for 10 and 40 are set to "0" and the row for 30 to
                                    // "1".
                                    if (insuranceKinds[j] != "21")
                                    {
                                        string sPsnState = (sInsurancekinds.IndexOf(insuranceKinds[j]) > -1) ? "1" : "0";
                                        db.SetParameterValue(updatePersonSSInfoCmd, "PSNSN", dr["PSNSN"]);
                                        db.SetParameterValue(updatePersonSSInfoCmd, "SSTYPE", insuranceKinds[j]);
                                        db.SetParameterValue(updatePersonSSInfoCmd, "PSNSSSTATE", sPsnState);
                                        db.SetParameterValue(updatePersonSSInfoCmd, "INPUTSSSTATE", sPsnState);
                                        updatePersonSSInfoCmd.ExecuteNonQuery();
                                    }
                                }
                            }
                            else if (dr["INFOINSERT"].ToString().Equals("1"))
                            {
                                //进行插入操作
                                insertPersonSixianCmd = insertPersonSixianSql.SetParametersValue(insertPersonSixianCmd, dr);
                                insertPersonSixianCmd.ExecuteNonQuery();

                                sInsurancekinds = dr["PERSONINSUR"].ToString();
                                for (j = 0; j < insuranceKinds.Length; j++)
                                {
                                    if (insuranceKinds[j] != "21")
                                    {
                                        // The state sync is identical to the update branch above,
                                        // including the skip of code 21.
                                        string sPsnState = (sInsurancekinds.IndexOf(insuranceKinds[j]) > -1) ? "1" : "0";
                                        db.SetParameterValue(updatePersonSSInfoCmd, "PSNSN", dr["PSNSN"]);
                                        db.SetParameterValue(updatePersonSSInfoCmd, "SSTYPE", insuranceKinds[j]);
                                        db.SetParameterValue(updatePersonSSInfoCmd, "PSNSSSTATE", sPsnState);
                                        db.SetParameterValue(updatePersonSSInfoCmd, "INPUTSSSTATE", sPsnState);
                                        updatePersonSSInfoCmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }

                        // Salary and pension-grade rows follow the same INFOINSERT rule and are
                        // keyed by PSNSN and YEAR. No columns are overridden after the generator
                        // binds them.
                        for (i = 0; i < dsPersonInfo.Tables["M_PSNSALARY"].Rows.Count; i++)
                        {
                            dr = dsPersonInfo.Tables["M_PSNSALARY"].Rows[i];
                            if (dr["INFOINSERT"].ToString().Equals("0"))
                            {
                                updatePsnSalaryCmd = updatePsnSalarySql.SetParametersValue(updatePsnSalaryCmd, dr);
                                updatePsnSalaryCmd.ExecuteNonQuery();
                            }
                            else if (dr["INFOINSERT"].ToString().Equals("1"))
                            {
                                insertPsnSalaryCmd = insertPsnSalarySql.SetParametersValue(insertPsnSalaryCmd, dr);
                                insertPsnSalaryCmd.ExecuteNonQuery();
                            }
                        }

                        for (i = 0; i < dsPersonInfo.Tables["M_PSNYANGLAODANGCI"].Rows.Count; i++)
                        {
                            dr = dsPersonInfo.Tables["M_PSNYANGLAODANGCI"].Rows[i];
                            if (dr["INFOINSERT"].ToString().Equals("0"))
                            {
                                updatePsnYanglaoDangciCmd = updatePsnYanglaoDangciSql.SetParametersValue(updatePsnYanglaoDangciCmd, dr);
                                updatePsnYanglaoDangciCmd.ExecuteNonQuery();
                            }
                            else if (dr["INFOINSERT"].ToString().Equals("1"))
                            {
                                insertPsnYanglaoDangciCmd = insertPsnYanglaoDangciSql.SetParametersValue(insertPsnYanglaoDangciCmd, dr);
                                insertPsnYanglaoDangciCmd.ExecuteNonQuery();
                            }

                        }

                        // The S_SYSTEM_ID row named PSNSN receives psnSNLast inside the same
                        // transaction, so it commits only together with the person rows. The value
                        // is written as given, with no check against the PSNSN values in the
                        // batch.
                        var updateSystemIdCmd = db.CreateCommand(System.Data.CommandType.Text, "UPDATE S_SYSTEM_ID SET ITEM_SYSTEM_ID = @ITEM_SYSTEM_ID WHERE ITEM_NAME = 'PSNSN'");
                        updateSystemIdCmd.Connection = conn;
                        updateSystemIdCmd.Transaction = trans;
                        db.AddParameter(updateSystemIdCmd, "ITEM_SYSTEM_ID", DbType.String);
                        db.SetParameterValue(updateSystemIdCmd, "ITEM_SYSTEM_ID", psnSNLast);
                        updateSystemIdCmd.ExecuteNonQuery();

                        // The filter matches any row whose ZJLX is not null, and an empty string
                        // counts as not null. The call therefore runs only when every row's ZJLX
                        // is null, which includes an empty M_PERSON_COMMON. It is handed the open
                        // transaction and runs before the commit.
                        if (dsPersonInfo.Tables["M_PERSON_COMMON"].Select("ZJLX IS NOT NULL OR ZJLX <> ''").Length == 0 && !String.IsNullOrEmpty(operateDate))
                        {
                            UpdateCountryCodeToNewVersion(operateDate, trans);
                        }

                        // The commit comes last, after the S_SYSTEM_ID update and the optional
                        // country-code step.
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Any failure undoes every write in the batch, whether it comes from a
                        // duplicate key, a short fee period or a database error. The exception is
                        // then logged and rethrown, so callers see an exception rather than a
                        // false result.
                        trans.Rollback();
                        Zalvovik.PelmeRia.DataCollection.Common.ExceptionManager.OutPutLog(ex);
                        throw ex;
                    }
                }
            }


            // This line is reached only after a successful commit.
            return true;
        }
        #endregion
        #endregion
    }
}
