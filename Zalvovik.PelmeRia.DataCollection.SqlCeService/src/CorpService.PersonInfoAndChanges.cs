/*
 * Saves one batch of collected person data from a DataSet into several person tables inside a
 * single transaction, and answers three read-only queries about corporations and their change
 * history. UpdatePersonInfo first prepares an insert and an update command for each table, then
 * walks M_PERSON_COMMON before every other table. Each new person there gets a PSNSN from the
 * serial-number commands, and dicSerial maps the client's key to that number so that later insert
 * rows can be re-pointed to it. The query methods build SQL text from their validated or
 * quote-escaped arguments and return db.ExecuteDataSet results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.SysUtil;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    public partial class CorpService : MarshalByRefObject, IService.ICorpService
    {
        #region ICorpService 成员

        #region 信息采集
        /// <summary>
        /// 信息采集信息保存
        /// </summary>
        public bool UpdatePersonInfo(DataSet dsPersonInfo)
        {
            // opdate is read once, so every row written in this call carries the same operation
            // time. The new-person branch later takes its first six and first eight characters
            // with Substring, so a value shorter than eight characters would throw and roll the
            // batch back.
            string opdate = Util.GetSysDate();
            DbConnection conn = null;
            DbCommand cmd = null;
            // The connection is disposed when this block ends, even after the rethrow in the catch
            // below. The transaction is nested inside it, so it is disposed first.
            using (conn = db.CreateConnection())
            {
                // The connection must be open before BeginTransaction and before any Prepare call
                // below.
                conn.Open();
                using (DbTransaction tx = conn.BeginTransaction())
                {
                    try
                    {
                        // Setting a PrimaryKey makes the DataTable itself enforce unique, non-null
                        // keys. A table that already holds two rows with the same PSNSN throws
                        // here, and that happens before anything is written. A table missing from
                        // the DataSet comes back as null and also throws. Either way, control goes
                        // to the catch and the work is rolled back.
                        dsPersonInfo.Tables["M_PERSON_COMMON"].PrimaryKey = new DataColumn[] { dsPersonInfo.Tables["M_PERSON_COMMON"].Columns["PSNSN"] };
                        dsPersonInfo.Tables["M_PERSON_MEDICAL"].PrimaryKey = new DataColumn[] { dsPersonInfo.Tables["M_PERSON_MEDICAL"].Columns["PSNSN"] };
                        dsPersonInfo.Tables["M_PERSON_OFFI"].PrimaryKey = new DataColumn[] { dsPersonInfo.Tables["M_PERSON_OFFI"].Columns["PSNSN"] };
                        // Salary rows are keyed on PSNSN plus YEAR, so one person may have one row
                        // per year.
                        dsPersonInfo.Tables["M_PSNSALARY"].PrimaryKey = new DataColumn[] { dsPersonInfo.Tables["M_PSNSALARY"].Columns["PSNSN"], dsPersonInfo.Tables["M_PSNSALARY"].Columns["YEAR"] };
                        dsPersonInfo.Tables["M_PSNAPPOINTEDHOSPITAL"].PrimaryKey = new DataColumn[] { dsPersonInfo.Tables["M_PSNAPPOINTEDHOSPITAL"].Columns["PSNSN"] };
                        dsPersonInfo.Tables["M_PSNOTHERDEALINFO"].PrimaryKey = new DataColumn[] { dsPersonInfo.Tables["M_PSNOTHERDEALINFO"].Columns["PSNSN"] };
                        // Other-hospital rows are keyed on PSNSN plus HOSPSN, so one person may
                        // list several hospitals.
                        dsPersonInfo.Tables["M_PSNOTHERHOSPINFO"].PrimaryKey = new DataColumn[] { dsPersonInfo.Tables["M_PSNOTHERHOSPINFO"].Columns["PSNSN"], dsPersonInfo.Tables["M_PSNOTHERHOSPINFO"].Columns["HOSPSN"] };

                        //个人身份表
                        GenerateSql personInfoInsertSql = new GenerateInsertSql(dsPersonInfo.Tables["M_PERSON_COMMON"], new string[] { "INFOINSERT", "PERSONINSUR" });
                        // cmd is the person insert command, used in the new-person branch below.
                        // CreateParameters returns the command it was given, and the result is
                        // reassigned to it. Tables M_PERSON_COMMON, M_PERSON_MEDICAL and
                        // M_PERSON_OFFI pass both INFOINSERT and PERSONINSUR to their generators,
                        // while the other four tables pass only INFOINSERT.
                        cmd = db.CreateCommand(CommandType.Text, personInfoInsertSql.Generat());
                        cmd = personInfoInsertSql.CreateParameters(cmd);
                        cmd.Connection = conn;
                        cmd.Transaction = tx;
                        // Connection and Transaction are attached before Prepare, because
                        // preparing a command needs its connection, and on a connection with a
                        // pending transaction the command must be enlisted in that transaction.
                        cmd.Prepare();

                        // The update generator gets the same table and the same column array as
                        // the insert generator. Each row later feeds whichever of the two its
                        // INFOINSERT flag selects.
                        GenerateSql personInfoUpdateSql = new GenerateUpdateSql(dsPersonInfo.Tables["M_PERSON_COMMON"], new string[] { "INFOINSERT", "PERSONINSUR" });
                        DbCommand personInfoUpdateCommand = db.CreateCommand(CommandType.Text, personInfoUpdateSql.Generat());
                        personInfoUpdateCommand = personInfoUpdateSql.CreateParameters(personInfoUpdateCommand);
                        personInfoUpdateCommand.Connection = conn;
                        personInfoUpdateCommand.Transaction = tx;
                        personInfoUpdateCommand.Prepare();
                        //社会保险信息
                        string strMSSInfoInsertCmd = "INSERT INTO M_PSNSSINFO "
                    + "(PSNSN,SSTYPE,JOINDATE,PSNSSSTATE,INPUTOPDATE,INPUTSSSTATE,OPERATOR,OPDATE) "
                    + "VALUES(@PSNSN,@SSTYPE,@JOINDATE,@PSNSSSTATE,@INPUTOPDATE,@INPUTSSSTATE,@OPERATOR,@OPDATE);";
                        // M_PSNSSINFO has no generator here. Its parameters are declared by hand
                        // as strings, and their values are filled separately for each person
                        // inside the loop.
                        DbCommand MSSInfoInsertCommand = db.CreateCommand(CommandType.Text, strMSSInfoInsertCmd);
                        MSSInfoInsertCommand.Connection = conn;
                        MSSInfoInsertCommand.Transaction = tx;
                        //参保人员标识  
                        db.AddParameter(MSSInfoInsertCommand, "PSNSN", DbType.String);
                        // 险种类型
                        db.AddParameter(MSSInfoInsertCommand, "SSTYPE", DbType.String);
                        //  参加险种日期	
                        db.AddParameter(MSSInfoInsertCommand, "JOINDATE", DbType.String);
                        // 险种缴费状态类型	
                        db.AddParameter(MSSInfoInsertCommand, "PSNSSSTATE", DbType.String);
                        //  险种信息录入日期	
                        db.AddParameter(MSSInfoInsertCommand, "INPUTOPDATE", DbType.String);
                        //  险种信息录入状态 
                        db.AddParameter(MSSInfoInsertCommand, "INPUTSSSTATE", DbType.String);
                        //  经办人标识	
                        db.AddParameter(MSSInfoInsertCommand, "OPERATOR", DbType.String);
                        //  经办时间	
                        db.AddParameter(MSSInfoInsertCommand, "OPDATE", DbType.String);
                        // All eight parameters exist before Prepare. Only their values change
                        // afterwards, so one prepared command serves all five insurance rows of
                        // every new person.
                        MSSInfoInsertCommand.Prepare();

                        // The update touches only the two state columns of one person's row for
                        // one insurance type. With "WHERE 1=1", each condition can start with AND.
                        string strMSSInfoUpdateCmd = @"UPDATE M_PSNSSINFO SET 
 PSNSSSTATE = @PSNSSSTATE , INPUTSSSTATE = @INPUTSSSTATE 
 WHERE 1=1 " +
                        " AND PSNSN = @PSNSN " +
                        " AND SSTYPE = @SSTYPE " + "\r\n";



                        // If no row matches the PSNSN and SSTYPE values, ExecuteNonQuery simply
                        // affects zero rows and raises no error.
                        DbCommand MSSInfoUpdateCommand = db.CreateCommand(CommandType.Text, strMSSInfoUpdateCmd);
                        MSSInfoUpdateCommand.Connection = conn;
                        MSSInfoUpdateCommand.Transaction = tx;
                        //参保人员标识  
                        db.AddParameter(MSSInfoUpdateCommand, "PSNSN", DbType.String);
                        // 险种类型
                        db.AddParameter(MSSInfoUpdateCommand, "SSTYPE", DbType.String);
                        //  险种缴费状态类型	
                        db.AddParameter(MSSInfoUpdateCommand, "PSNSSSTATE", DbType.String);
                        //  险种信息录入状态 
                        db.AddParameter(MSSInfoUpdateCommand, "INPUTSSSTATE", DbType.String);
                        // Unlike the insert, this command never sets OPERATOR or OPDATE, so an
                        // update leaves those columns as they were.
                        MSSInfoUpdateCommand.Prepare();

                        // 1、生成对应医疗信息表插入SQL的构造对象。
                        GenerateInsertSql medicalInfoInsertSql = new GenerateInsertSql(dsPersonInfo.Tables["M_PERSON_MEDICAL"], new string[] { "INFOINSERT", "PERSONINSUR" });
                        // 2、根据构造对象，生成指定数据库SQL命令插入对象。
                        DbCommand medicalInfoinsertCommand = db.CreateCommand(CommandType.Text, medicalInfoInsertSql.Generat());
                        // 3、根据构造对象带参数创建医疗信息表插入命令参数，并将插入的命令与这些参数关联。
                        medicalInfoinsertCommand = medicalInfoInsertSql.CreateParameters(medicalInfoinsertCommand);
                        medicalInfoinsertCommand.Connection = conn;
                        medicalInfoinsertCommand.Transaction = tx;
                        // The medical, official, salary, appointed-hospital, other-deal and
                        // other-hospital commands below follow this same generate, parameterize,
                        // attach and prepare sequence.
                        medicalInfoinsertCommand.Prepare();
                        // 1、生成对应医疗信息表更新SQL的构造对象。
                        GenerateSql medicalInfoUpdateSql = new GenerateUpdateSql(dsPersonInfo.Tables["M_PERSON_MEDICAL"], new string[] { "INFOINSERT", "PERSONINSUR" });
                        // 2、根据构造对象，生成指定数据库SQL命令更新对象。
                        DbCommand medicalInfoUpdateCommand = db.CreateCommand(CommandType.Text, medicalInfoUpdateSql.Generat());
                        // 3、根据构造对象带参数创建医疗信息表更新命令参数，并将更新的命令与这些参数关联。
                        medicalInfoUpdateCommand = medicalInfoUpdateSql.CreateParameters(medicalInfoUpdateCommand);
                        medicalInfoUpdateCommand.Connection = conn;
                        medicalInfoUpdateCommand.Transaction = tx;
                        medicalInfoUpdateCommand.Prepare();

                        GenerateSql officialInfoInsertSql = new GenerateInsertSql(dsPersonInfo.Tables["M_PERSON_OFFI"], new string[] { "INFOINSERT", "PERSONINSUR" });

                        DbCommand officialInfoinsertCommand = db.CreateCommand(CommandType.Text, officialInfoInsertSql.Generat());

                        officialInfoinsertCommand = officialInfoInsertSql.CreateParameters(officialInfoinsertCommand);

                        officialInfoinsertCommand.Connection = conn;
                        officialInfoinsertCommand.Transaction = tx;
                        officialInfoinsertCommand.Prepare();

                        GenerateSql officialInfoUpdateSql = new GenerateUpdateSql(dsPersonInfo.Tables["M_PERSON_OFFI"], new string[] { "INFOINSERT", "PERSONINSUR" });

                        DbCommand officialInfoUpdateCommand = db.CreateCommand(CommandType.Text, officialInfoUpdateSql.Generat());

                        officialInfoUpdateCommand = officialInfoUpdateSql.CreateParameters(officialInfoUpdateCommand);

                        officialInfoUpdateCommand.Connection = conn;
                        officialInfoUpdateCommand.Transaction = tx;
                        officialInfoUpdateCommand.Prepare();

                        // The salary generator gets only INFOINSERT in its column array, as do the
                        // remaining tables.
                        GenerateSql salaryInfoInsertSql = new GenerateInsertSql(dsPersonInfo.Tables["M_PSNSALARY"], new string[] { "INFOINSERT" });

                        DbCommand salaryInfoinsertCommand = db.CreateCommand(CommandType.Text, salaryInfoInsertSql.Generat());

                        salaryInfoinsertCommand = salaryInfoInsertSql.CreateParameters(salaryInfoinsertCommand);

                        salaryInfoinsertCommand.Connection = conn;
                        salaryInfoinsertCommand.Transaction = tx;
                        salaryInfoinsertCommand.Prepare();

                        GenerateSql salaryInfoUpdateSql = new GenerateUpdateSql(dsPersonInfo.Tables["M_PSNSALARY"], new string[] { "INFOINSERT" });

                        DbCommand salaryInfoUpdateCommand = db.CreateCommand(CommandType.Text, salaryInfoUpdateSql.Generat());

                        salaryInfoUpdateCommand = salaryInfoUpdateSql.CreateParameters(salaryInfoUpdateCommand);

                        salaryInfoUpdateCommand.Connection = conn;
                        salaryInfoUpdateCommand.Transaction = tx;
                        salaryInfoUpdateCommand.Prepare();

                        GenerateSql psnAppointedHospitalInfoInsertSql = new GenerateInsertSql(dsPersonInfo.Tables["M_PSNAPPOINTEDHOSPITAL"], new string[] { "INFOINSERT" });

                        DbCommand psnAppointedHospitalInfoinsertCommand = db.CreateCommand(CommandType.Text, psnAppointedHospitalInfoInsertSql.Generat());

                        psnAppointedHospitalInfoinsertCommand = psnAppointedHospitalInfoInsertSql.CreateParameters(psnAppointedHospitalInfoinsertCommand);

                        psnAppointedHospitalInfoinsertCommand.Connection = conn;
                        psnAppointedHospitalInfoinsertCommand.Transaction = tx;
                        psnAppointedHospitalInfoinsertCommand.Prepare();

                        GenerateSql psnAppointedHospitalInfoUpdateSql = new GenerateUpdateSql(dsPersonInfo.Tables["M_PSNAPPOINTEDHOSPITAL"], new string[] { "INFOINSERT" });

                        DbCommand psnAppointedHospitalInfoUpdateCommand = db.CreateCommand(CommandType.Text, psnAppointedHospitalInfoUpdateSql.Generat());

                        psnAppointedHospitalInfoUpdateCommand = psnAppointedHospitalInfoUpdateSql.CreateParameters(psnAppointedHospitalInfoUpdateCommand);

                        psnAppointedHospitalInfoUpdateCommand.Connection = conn;
                        psnAppointedHospitalInfoUpdateCommand.Transaction = tx;
                        psnAppointedHospitalInfoUpdateCommand.Prepare();

                        GenerateSql psnOtherDealInfoInsertSql = new GenerateInsertSql(dsPersonInfo.Tables["M_PSNOTHERDEALINFO"], new string[] { "INFOINSERT" });

                        DbCommand psnOtherDealInfoinsertCommand = db.CreateCommand(CommandType.Text, psnOtherDealInfoInsertSql.Generat());

                        psnOtherDealInfoinsertCommand = psnOtherDealInfoInsertSql.CreateParameters(psnOtherDealInfoinsertCommand);

                        psnOtherDealInfoinsertCommand.Connection = conn;
                        psnOtherDealInfoinsertCommand.Transaction = tx;
                        psnOtherDealInfoinsertCommand.Prepare();

                        GenerateSql psnOtherDealInfoUpdateSql = new GenerateUpdateSql(dsPersonInfo.Tables["M_PSNOTHERDEALINFO"], new string[] { "INFOINSERT" });

                        DbCommand psnOtherDealInfoUpdateCommand = db.CreateCommand(CommandType.Text, psnOtherDealInfoUpdateSql.Generat());

                        psnOtherDealInfoUpdateCommand = psnOtherDealInfoUpdateSql.CreateParameters(psnOtherDealInfoUpdateCommand);

                        psnOtherDealInfoUpdateCommand.Connection = conn;
                        psnOtherDealInfoUpdateCommand.Transaction = tx;
                        psnOtherDealInfoUpdateCommand.Prepare();

                        GenerateSql psnOtherHospitalInfoInsertSql = new GenerateInsertSql(dsPersonInfo.Tables["M_PSNOTHERHOSPINFO"], new string[] { "INFOINSERT" });

                        DbCommand psnOtherHospitalInfoinsertCommand = db.CreateCommand(CommandType.Text, psnOtherHospitalInfoInsertSql.Generat());

                        psnOtherHospitalInfoinsertCommand = psnOtherHospitalInfoInsertSql.CreateParameters(psnOtherHospitalInfoinsertCommand);

                        psnOtherHospitalInfoinsertCommand.Connection = conn;
                        psnOtherHospitalInfoinsertCommand.Transaction = tx;
                        psnOtherHospitalInfoinsertCommand.Prepare();

                        // Both serial commands are enlisted in tx, so any change they make to the
                        // PSNSN counter is committed or rolled back together with the person rows.
                        DbCommand getSerialNOCommand = Util.CreateGetSerialNoCommand("PSNSN");
                        DbCommand updateSerialCommand = Util.CreateUpdateSerialNoCommand("PSNSN");
                        getSerialNOCommand.Connection = conn;
                        getSerialNOCommand.Transaction = tx;
                        getSerialNOCommand.Prepare();

                        updateSerialCommand.Connection = conn;
                        updateSerialCommand.Transaction = tx;
                        updateSerialCommand.Prepare();

                        // This command is prepared after the serial commands. The order of
                        // preparation does not matter here, because nothing is executed before the
                        // loops start.
                        GenerateSql psnOtherHospitalInfoUpdateSql = new GenerateUpdateSql(dsPersonInfo.Tables["M_PSNOTHERHOSPINFO"], new string[] { "INFOINSERT" });

                        DbCommand psnOtherHospitalInfoUpdateCommand = db.CreateCommand(CommandType.Text, psnOtherHospitalInfoUpdateSql.Generat());

                        psnOtherHospitalInfoUpdateCommand = psnOtherHospitalInfoUpdateSql.CreateParameters(psnOtherHospitalInfoUpdateCommand);

                        psnOtherHospitalInfoUpdateCommand.Connection = conn;
                        psnOtherHospitalInfoUpdateCommand.Transaction = tx;
                        psnOtherHospitalInfoUpdateCommand.Prepare();

                        // dicSerial maps the PSNSN a client sent for a new person to the number
                        // drawn from the serial commands. Dictionary.Add throws on a repeated key,
                        // but the primary key set above already rules out repeated PSNSN values in
                        // M_PERSON_COMMON.
                        Dictionary<string, string> dicSerial = new Dictionary<string, string>();
                        // M_PERSON_COMMON has to be processed first, because dicSerial must be
                        // complete before the dependent tables are read. Rows whose INFOINSERT is
                        // neither "0" nor "1" fall through both branches and are not written.
                        for (int i = 0; i < dsPersonInfo.Tables["M_PERSON_COMMON"].Rows.Count; i++)
                        {
                            DataRow row = dsPersonInfo.Tables["M_PERSON_COMMON"].Rows[i];
                            // INFOINSERT is compared as text, so a DBNull flag becomes an empty
                            // string and the row is skipped rather than throwing.
                            if (row["INFOINSERT"].ToString().Equals("0"))
                            {
                                //更新操作
                                personInfoUpdateSql.SetParametersValue(personInfoUpdateCommand, row);
                                // OPDATE is set after SetParametersValue, so the server-side
                                // opdate replaces any OPDATE value the row carried.
                                db.SetParameterValue(personInfoUpdateCommand, "OPDATE", opdate);//生成经办时间
                                personInfoUpdateCommand.ExecuteNonQuery();


                                //参保人员标识  
                                db.SetParameterValue(MSSInfoUpdateCommand, "PSNSN", row["PSNSN"]);
                                // 险种类型
                                db.SetParameterValue(MSSInfoUpdateCommand, "SSTYPE", EnumHelper.GetEnumValueToString(SSTypeEnum.ShiYe));
                                //  险种缴费状态类型	
                                db.SetParameterValue(MSSInfoUpdateCommand, "PSNSSSTATE", "1");
                                //  险种信息录入状态 
                                db.SetParameterValue(MSSInfoUpdateCommand, "INPUTSSSTATE", "1");

                                // For an existing person, only the ShiYe row in M_PSNSSINFO is set
                                // to states "1". The rows for the other insurance types are left
                                // unchanged.
                                MSSInfoUpdateCommand.ExecuteNonQuery();
                            }
                            else if (row["INFOINSERT"].ToString().Equals("1"))
                            {
                                // The update serial command runs before the scalar read, and this
                                // order is kept for every new person. Each person then reads a
                                // separate value from the counter within this transaction.
                                updateSerialCommand.ExecuteNonQuery();

                                // ExecuteScalar returning null would throw on ToString and roll
                                // the batch back.
                                string psnsn = getSerialNOCommand.ExecuteScalar().ToString();
                                // The mapping is stored before the row's key is overwritten,
                                // because the dependent tables still hold the client's value and
                                // look it up by that value. The assignment also changes the
                                // caller's DataSet in place. For example, a client key "T1" that
                                // draws 1005 leaves dicSerial["T1"] = "1005" and the row PSNSN =
                                // "1005".
                                dicSerial.Add(row["PSNSN"].ToString(), psnsn);
                                // The new value must not collide with another row's PSNSN in this
                                // table, or the DataTable primary key throws ConstraintException.
                                row["PSNSN"] = psnsn;

                                //插入操作
                                personInfoInsertSql.SetParametersValue(cmd, row);
                                db.SetParameterValue(cmd, "OPDATE", opdate);//生成经办时间
                                // The person row is inserted before its M_PSNSSINFO rows, and
                                // those rows use the PSNSN that was just assigned.
                                cmd.ExecuteNonQuery();

                                //参保人员标识  
                                db.SetParameterValue(MSSInfoInsertCommand, "PSNSN", row["PSNSN"]);
                                // 险种类型
                                db.SetParameterValue(MSSInfoInsertCommand, "SSTYPE", EnumHelper.GetEnumValueToString(SSTypeEnum.ShiYe));
                                //  险种缴费状态类型	
                                db.SetParameterValue(MSSInfoInsertCommand, "PSNSSSTATE", "1");
                                //  险种信息录入状态 
                                db.SetParameterValue(MSSInfoInsertCommand, "INPUTSSSTATE", "1");

                                //  参加险种日期
                                db.SetParameterValue(MSSInfoInsertCommand, "JOINDATE", opdate.Substring(0, 6));
                                //  险种信息录入日期
                                db.SetParameterValue(MSSInfoInsertCommand, "INPUTOPDATE", opdate.Substring(0, 8));
                                //  经办人标识	
                                db.SetParameterValue(MSSInfoInsertCommand, "OPERATOR", row["OPERATOR"]);
                                //  经办时间	
                                db.SetParameterValue(MSSInfoInsertCommand, "OPDATE", opdate);
                                // The first social-insurance row for a new person is the ShiYe
                                // type, with both states set to "1".
                                MSSInfoInsertCommand.ExecuteNonQuery();

                                //  险种类型
                                db.SetParameterValue(MSSInfoInsertCommand, "SSTYPE", EnumHelper.GetEnumValueToString(SSTypeEnum.GongShang));
                                //  险种缴费状态类型	
                                db.SetParameterValue(MSSInfoInsertCommand, "PSNSSSTATE", "0");
                                //  险种信息录入状态
                                db.SetParameterValue(MSSInfoInsertCommand, "INPUTSSSTATE", "0");
                                // This inserts the GongShang row with both states "0".
                                // The three rows that follow inherit these "0" states, because
                                // only SSTYPE is changed before each one.
                                MSSInfoInsertCommand.ExecuteNonQuery();
                                //  险种类型
                                db.SetParameterValue(MSSInfoInsertCommand, "SSTYPE", EnumHelper.GetEnumValueToString(SSTypeEnum.YangLao));
                                // All five insurance rows of a new person share JOINDATE (the
                                // first six characters of opdate), INPUTOPDATE (the first eight),
                                // OPERATOR from the person row, and the full opdate as OPDATE.
                                MSSInfoInsertCommand.ExecuteNonQuery();
                                //  险种类型
                                db.SetParameterValue(MSSInfoInsertCommand, "SSTYPE", EnumHelper.GetEnumValueToString(SSTypeEnum.ShengYu));
                                MSSInfoInsertCommand.ExecuteNonQuery();
                                //  险种类型
                                db.SetParameterValue(MSSInfoInsertCommand, "SSTYPE", EnumHelper.GetEnumValueToString(SSTypeEnum.YiLiao));
                                // After this row the parameters still hold this person's values.
                                // The next new person overwrites every one of them before its
                                // first execute, so nothing carries over between people.
                                MSSInfoInsertCommand.ExecuteNonQuery();


                            }
                        }

                        // Update rows are written with the PSNSN they arrived with. An insert row
                        // is re-pointed only when its PSNSN is a client key found in dicSerial,
                        // and otherwise keeps its value as an existing person's key. With the
                        // earlier example, a medical row holding "T1" is inserted under "1005".
                        for (int i = 0; i < dsPersonInfo.Tables["M_PERSON_MEDICAL"].Rows.Count; i++)
                        {
                            DataRow row = dsPersonInfo.Tables["M_PERSON_MEDICAL"].Rows[i];
                            if (row["INFOINSERT"].ToString().Equals("0"))
                            {
                                //更新操作
                                medicalInfoUpdateSql.SetParametersValue(medicalInfoUpdateCommand, row);
                                medicalInfoUpdateCommand.ExecuteNonQuery();
                            }
                            else if (row["INFOINSERT"].ToString().Equals("1"))
                            {
                                // Rewriting PSNSN in a keyed table can throw ConstraintException
                                // if "1005" is already present there as another row's key. In that
                                // case the whole transaction rolls back.
                                if (dicSerial.ContainsKey(row["PSNSN"].ToString()))
                                {
                                    row["PSNSN"] = dicSerial[row["PSNSN"].ToString()];
                                }
                                //插入操作
                                medicalInfoInsertSql.SetParametersValue(medicalInfoinsertCommand, row);
                                medicalInfoinsertCommand.ExecuteNonQuery();
                            }
                        }

                        // Official rows follow the same rule: updates keep their key, and inserts
                        // are re-pointed through dicSerial when their key appears in it.
                        for (int i = 0; i < dsPersonInfo.Tables["M_PERSON_OFFI"].Rows.Count; i++)
                        {
                            DataRow row = dsPersonInfo.Tables["M_PERSON_OFFI"].Rows[i];
                            if (row["INFOINSERT"].ToString().Equals("0"))
                            {
                                //更新操作
                                officialInfoUpdateSql.SetParametersValue(officialInfoUpdateCommand, row);
                                officialInfoUpdateCommand.ExecuteNonQuery();
                            }
                            else if (row["INFOINSERT"].ToString().Equals("1"))
                            {
                                if (dicSerial.ContainsKey(row["PSNSN"].ToString()))
                                {
                                    row["PSNSN"] = dicSerial[row["PSNSN"].ToString()];
                                }
                                //插入操作
                                officialInfoInsertSql.SetParametersValue(officialInfoinsertCommand, row);
                                officialInfoinsertCommand.ExecuteNonQuery();
                            }
                        }


                        // Because the key is PSNSN plus YEAR, several salary rows for one new
                        // person are all rewritten to the same new PSNSN and stay distinct by
                        // YEAR.
                        for (int i = 0; i < dsPersonInfo.Tables["M_PSNSALARY"].Rows.Count; i++)
                        {
                            DataRow row = dsPersonInfo.Tables["M_PSNSALARY"].Rows[i];
                            if (row["INFOINSERT"].ToString().Equals("0"))
                            {
                                //更新操作
                                salaryInfoUpdateSql.SetParametersValue(salaryInfoUpdateCommand, row);
                                salaryInfoUpdateCommand.ExecuteNonQuery();
                            }
                            else if (row["INFOINSERT"].ToString().Equals("1"))
                            {
                                if (dicSerial.ContainsKey(row["PSNSN"].ToString()))
                                {
                                    row["PSNSN"] = dicSerial[row["PSNSN"].ToString()];
                                }
                                //插入操作
                                salaryInfoInsertSql.SetParametersValue(salaryInfoinsertCommand, row);
                                salaryInfoinsertCommand.ExecuteNonQuery();
                            }
                        }

                        // Appointed-hospital rows use a single-column key, so each person has at
                        // most one such row in the batch.
                        for (int i = 0; i < dsPersonInfo.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows.Count; i++)
                        {
                            DataRow row = dsPersonInfo.Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[i];
                            if (row["INFOINSERT"].ToString().Equals("0"))
                            {
                                //更新操作
                                psnAppointedHospitalInfoUpdateSql.SetParametersValue(psnAppointedHospitalInfoUpdateCommand, row);
                                psnAppointedHospitalInfoUpdateCommand.ExecuteNonQuery();
                            }
                            else if (row["INFOINSERT"].ToString().Equals("1"))
                            {
                                if (dicSerial.ContainsKey(row["PSNSN"].ToString()))
                                {
                                    row["PSNSN"] = dicSerial[row["PSNSN"].ToString()];
                                }
                                //插入操作
                                psnAppointedHospitalInfoInsertSql.SetParametersValue(psnAppointedHospitalInfoinsertCommand, row);
                                psnAppointedHospitalInfoinsertCommand.ExecuteNonQuery();
                            }
                        }


                        // Other-deal rows follow the same update-or-insert flow and the same
                        // dicSerial remapping.
                        for (int i = 0; i < dsPersonInfo.Tables["M_PSNOTHERDEALINFO"].Rows.Count; i++)
                        {
                            DataRow row = dsPersonInfo.Tables["M_PSNOTHERDEALINFO"].Rows[i];
                            if (row["INFOINSERT"].ToString().Equals("0"))
                            {
                                //更新操作
                                psnOtherDealInfoUpdateSql.SetParametersValue(psnOtherDealInfoUpdateCommand, row);
                                psnOtherDealInfoUpdateCommand.ExecuteNonQuery();
                            }
                            else if (row["INFOINSERT"].ToString().Equals("1"))
                            {
                                if (dicSerial.ContainsKey(row["PSNSN"].ToString()))
                                {
                                    row["PSNSN"] = dicSerial[row["PSNSN"].ToString()];
                                }
                                //插入操作
                                psnOtherDealInfoInsertSql.SetParametersValue(psnOtherDealInfoinsertCommand, row);
                                psnOtherDealInfoinsertCommand.ExecuteNonQuery();
                            }
                        }

                        // This is the last table. Several insert rows for one new person differ by
                        // HOSPSN and all receive the same new PSNSN.
                        for (int i = 0; i < dsPersonInfo.Tables["M_PSNOTHERHOSPINFO"].Rows.Count; i++)
                        {
                            DataRow row = dsPersonInfo.Tables["M_PSNOTHERHOSPINFO"].Rows[i];
                            if (row["INFOINSERT"].ToString().Equals("0"))
                            {
                                //更新操作
                                psnOtherHospitalInfoUpdateSql.SetParametersValue(psnOtherHospitalInfoUpdateCommand, row);
                                psnOtherHospitalInfoUpdateCommand.ExecuteNonQuery();
                            }
                            else if (row["INFOINSERT"].ToString().Equals("1"))
                            {
                                if (dicSerial.ContainsKey(row["PSNSN"].ToString()))
                                {
                                    row["PSNSN"] = dicSerial[row["PSNSN"].ToString()];
                                }
                                //插入操作
                                psnOtherHospitalInfoInsertSql.SetParametersValue(psnOtherHospitalInfoinsertCommand, row);
                                psnOtherHospitalInfoinsertCommand.ExecuteNonQuery();
                            }
                        }

                        // 更新人员代码表为新版国家代码
                        if (dsPersonInfo.Tables["M_PERSON_COMMON"].Select("ZJLX IS NOT NULL OR ZJLX <> ''").Length == 0 && !string.IsNullOrEmpty(opdate))
                        {
                            // This call runs on the same tx, so its changes commit or roll back
                            // with the person data. It runs only when the Select filter on ZJLX
                            // matches no row of M_PERSON_COMMON, as happens with an empty table,
                            // and when opdate is non-empty.
                            this.UpdateCountryCodeToNewVersion(opdate, tx);
                        }
                        

                        // Nothing from this call is permanent until this point. An exception in
                        // any earlier step lands in the catch before the commit.
                        tx.Commit();
                    }
                    catch (Exception ex)
                    {
                        // The rollback undoes every table written so far, together with any change
                        // the serial commands made. The exception is logged and rethrown, so the
                        // caller sees a failure as an exception, never as a false return.
                        tx.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        throw ex;
                    }
                }
            }

            // true is returned only after a successful commit. No path in this method returns
            // false.
            return true;
        }
        #endregion

        #region 单位信息管理

        /// <summary>
        /// Returns corporations whose STATUS is '3', together with the display names of their type,
        /// affiliation and economic type. Empty or null arguments add no condition. The left joins
        /// keep a corporation even when a code has no match in a lookup table, and the name column
        /// is null in that case.
        /// </summary>
        public DataSet QueryCorpInfoForDelete(string corpsn, string ssn, string appInfo)
        {
            StringBuilder strSql = new StringBuilder(@"
SELECT CORPSN,
	M_CORPORATION_COMMON.SSN,
	M_CORPORATION_COMMON.NAME AS CORPNAME,
	D_CORPTYPE.NAME AS CORPTYPE,
	D_BELONG.NAME AS BELONG,
	D_ECOTYPE.NAME AS ECOTYPE
FROM M_CORPORATION_COMMON
	LEFT JOIN D_CORPTYPE
		ON D_CORPTYPE.CODE = CORPTYPE 
	LEFT JOIN D_BELONG
		ON D_BELONG.CODE = BELONG 
	LEFT JOIN D_ECOTYPE
		ON D_ECOTYPE.CODE = ECOTYPE 
WHERE M_CORPORATION_COMMON.STATUS= '3' -- 注销的单位
");

            if (!string.IsNullOrEmpty(corpsn))
            {
                // Single quotes are doubled before the value is placed inside the quoted SQL
                // literal. For example, a'b becomes 'a''b'.
                strSql.AppendLine(string.Format(" AND M_CORPORATION_COMMON.CORPSN='{0}'", corpsn.Replace("'", "''")));
            }

            if (!string.IsNullOrEmpty(ssn))
            {
                strSql.AppendLine(string.Format(" AND M_CORPORATION_COMMON.SSN='{0}'", ssn.Replace("'", "''")));
            }

            if (!string.IsNullOrEmpty(appInfo))
            {
                // The comparison goes through ToUpper, so "ptdw" and "PTDW" behave the same.
                // "PTDW" drops types 81–84, "ZJRC" keeps only 82 and 83, and any other non-empty
                // value keeps 81 and 84.
                if (appInfo.ToUpper().Equals("PTDW"))
                {
                    strSql.AppendLine(" AND CORPTYPE NOT IN('81', '82', '83','84') ");
                }
                else if (appInfo.ToUpper().Equals("ZJRC"))
                {
                    strSql.AppendLine(" AND (CORPTYPE = '82' OR CORPTYPE = '83')");
                }
                else
                {
                    strSql.AppendLine(" AND CORPTYPE IN( '81','84') ");
                }
            }



            // Each filter is added with AppendLine after the STATUS condition, so every one begins
            // with AND.
            return db.ExecuteDataSet(strSql.ToString());
        }
        #endregion

        #region 查询变更明细

        /// <summary>
        /// Returns the field-level changes of one corporation change record, joined to the table
        /// describing which fields may change. A null or empty argument, or one that long.TryParse
        /// rejects, throws ArgumentOutOfRangeException before any SQL runs.
        /// </summary>
        public DataSet GetCorpChangeDetail(string corpChgSN)
        {
            if (string.IsNullOrEmpty(corpChgSN))
            {
                throw new ArgumentOutOfRangeException("CorpChgSN", "单位变更流水号不能为空！");
            }

            long chgSn;
            if (!long.TryParse(corpChgSN, out chgSn))
            {
                throw new ArgumentOutOfRangeException("CorpChgSN", "单位变更流水号格式不正确！");
            }

            StringBuilder strSql = new StringBuilder();
            strSql.AppendLine(@"
SELECT 
	CORPCHGSN,
	M_FIELDCANBECHANGED.TABLENAME,
	M_FIELDCANBECHANGED.FIELDNAME,
    M_FIELDCANBECHANGED.FIELDDISPLAYNAME,
    M_FIELDCANBECHANGED.FIELDTYPE,
    OLDDISPLAYVALUE,
	NEWDISPLAYVALUE,
	OLDVALUE,
	NEWVALUE 
FROM  M_CORPCHGDETAIL
LEFT JOIN M_FIELDCANBECHANGED
	ON M_FIELDCANBECHANGED.TABLENAME = M_CORPCHGDETAIL.TABLENAME
		AND M_FIELDCANBECHANGED.FIELDNAME = M_CORPCHGDETAIL.FIELDNAME
");

            // The parsed long is formatted into the SQL instead of the raw string, so only a
            // number reaches the query. An input of " 42", which TryParse accepts with its
            // surrounding space, becomes "= 42".
            strSql.AppendLine(string.Format(" WHERE M_CORPCHGDETAIL.CORPCHGSN ={0}", chgSn));

            // The left join keeps detail rows that have no matching entry in M_FIELDCANBECHANGED,
            // and their display-name and type columns are null.
            DataSet result = db.ExecuteDataSet(strSql.ToString());
            QueryService queryService = new QueryService();
            // result is passed to ConvertFieldNameToDisplay and the same DataSet object is
            // returned.
            queryService.ConvertFieldNameToDisplay(result);
            return result;
        }
        #endregion

        #region 查询单位变更记录

        /// <summary>
        /// Lists the change records of one corporation with the change-type name and the operator's
        /// user name. Arguments are validated and parsed as in GetCorpChangeDetail, so a
        /// non-numeric corpsn throws before the query runs.
        /// </summary>
        public DataSet GetCorpChangeRecord(string corpsn)
        {
            if (string.IsNullOrEmpty(corpsn))
            {
                throw new ArgumentOutOfRangeException("corpsn", "单位标识不能为空！");
            }

            long corpSn;
            if (!long.TryParse(corpsn, out corpSn))
            {
                throw new ArgumentOutOfRangeException("corpsn", "单位标识格式不正确！");
            }

            StringBuilder strSql = new StringBuilder();
            strSql.AppendLine(@"
SELECT 
	CORPCHGSN,
	D_CORPCHGTYPE.NAME CORPCHGTYPE,
	M_CORPCHGRECORD.CHGDATE,
	S_USER.NAME OPERATOR,
	M_CORPCHGRECORD.OPDATE
FROM M_CORPCHGRECORD
	LEFT JOIN D_CORPCHGTYPE 
		ON D_CORPCHGTYPE.CODE = CORPCHGTYPE
	LEFT JOIN D_CORPFEEREASON
		ON D_CORPFEEREASON.CODE = CHGREASON
	LEFT JOIN S_USER
		ON  S_USER.OPERATORSN = M_CORPCHGRECORD.OPERATOR

");

            // This is the only WHERE condition, and the query has no ORDER BY, so the database
            // decides the row order.
            strSql.AppendLine(string.Format(" WHERE M_CORPCHGRECORD.CORPSN ={0}", corpSn));

            // A corporation with no change records yields a DataSet whose table has columns but no
            // rows.
            return db.ExecuteDataSet(strSql.ToString());
        }
        #endregion


        #endregion
    }
}
