/*
 * Imports a DataSet of company and person records into a SQL CE database inside one transaction.
 * ImportData first walks the company rows, giving new ones a serial CORPSN and copying it onto the
 * department, company medical, company social-insurance and person rows that share the company's
 * SSN. It then walks the person rows, giving new ones a serial PSNSN and copying it onto their
 * medical, social-insurance and designated-hospital rows matched by IDCARD. Only after this
 * linking does it write the eight tables through ExcuteData, which gets a per-table command
 * container from GetDataCommandFacatoryInstance. Progress and error messages go out through
 * DataImportCompleting.
 */
using System;
using System.Data;
using System.Data.Common;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    internal class BaseDataImportManager
    {
        
        #region "String Members"

        /// <summary>
        /// Static, so it is read and decrypted once per process when the class is first used;
        /// static initializers run before instance ones, so it is ready when the db field below is
        /// built.
        /// </summary>
        private static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();

        #endregion    

        #region "Driver Events"

        /// <summary>
        /// Carries a message and a progress percentage from 0 to 100. It is raised with BeginInvoke
        /// and no null check, so a handler must be attached before ImportData runs, and handlers
        /// run on pool threads without being awaited.
        /// </summary>
        public event ImportDataFunctionDefiner.ProgressLogDelegate DataImportCompleting;

        #endregion    

        #region "Private Properties

        /// <summary>
        /// One Database per manager instance; it opens the connection and starts the transaction,
        /// and is passed to every command container so all writes share that connection and
        /// transaction.
        /// </summary>
        Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);
        #endregion


        #region "Public Methods"

        /// <summary>
        /// Key linking edits dsData in place and never accepts changes, so the caller's DataSet
        /// keeps the new serial numbers and the Added/Modified row states that ExcuteData and the
        /// final counts depend on.
        /// </summary>
        public void ImportData(DataSet dsData)
        {
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();

                // Util.GetSerialNo receives this transaction, so serial numbers are drawn inside
                // the same unit of work as the writes.
                using (DbTransaction trans = db.BeginTransaction(conn))
                {

                    #region 事务部分

                    try
                    {
                        // strCompNo and ssn hold the current company's key and SSN, shared by
                        // every child-table loop in that pass.
                        string strCompNo = string.Empty;
                        string ssn = string.Empty;
                        // Each pass of this loop works on its own company row.
                        foreach (DataRow drNewCompInfo in dsData.Tables["M_CORPORATION_COMMON"].Rows)
                        {
                            // Only new companies get a fresh CORPSN; modified or unchanged ones
                            // keep the value they arrived with, which is then passed on to their
                            // child rows.
                            if (drNewCompInfo.RowState == DataRowState.Added)
                            {
                                drNewCompInfo["CORPSN"] = Util.GetSerialNo("CORPSN", trans);
                            }
                            strCompNo = drNewCompInfo["CORPSN"].ToString();
                            ssn = drNewCompInfo["SSN"].ToString();
                            string strCompName = drNewCompInfo["NAME"].ToString();
                            this.DataImportCompleting.BeginInvoke(string.Format("开始分析{0}单位信息......", strCompName), 0, null, null);
                            //导入单位信息      
                            DataRow[] arrNewDeptInfo = dsData.Tables["M_DEPARTMENT"].Select(string.Format("SSN = {0}", ssn), string.Empty, DataViewRowState.CurrentRows);
                            // The SSN filter is built without quotes, so an SSN of 123 gives the
                            // filter "SSN = 123"; CurrentRows leaves deleted rows out.
                            foreach (DataRow drNewDeptInfo in arrNewDeptInfo)
                            {

                                // A DBNull ID prints as an empty string, so it is caught by the
                                // IsNullOrEmpty test. Example: ID "-1" with CORPSN "42" gives ID
                                // "42".
                                if (drNewDeptInfo["ID"] == null || string.IsNullOrEmpty(drNewDeptInfo["ID"].ToString()) || drNewDeptInfo["ID"].ToString() == "-1")
                                {
                                    drNewDeptInfo["ID"] = strCompNo;
                                }
                                // Every matching department is linked whatever its row state,
                                // unlike the tables below, which only link Added rows.
                                drNewDeptInfo["CORP_BELONG"] = strCompNo;
                            }

                            //导入单位医疗信息
                            DataRow[] arrNewMedicalInfo = dsData.Tables["M_CORPORATION_MEDICAL"].Select(string.Format("SSN = {0}", ssn), string.Empty, DataViewRowState.CurrentRows);
                            foreach (DataRow drNewDeptInfo in arrNewMedicalInfo)
                            {
                                // Rows that are not new only produce an error message; the loop
                                // goes on, the row keeps its CORPSN and is still written if it is
                                // Modified or Deleted.
                                if (drNewDeptInfo.RowState == DataRowState.Added)
                                {
                                    drNewDeptInfo["CORPSN"] = strCompNo;
                                }
                                else
                                {
                                    DataImportCompleting.BeginInvoke(string.Format("下卸数据中单位{0}社保登记证号为{1}的单位信息存在错误，导入不成功！", strCompName, ssn), 0, null, null);
                                }
                            }
                            //导入单位信息的社会保险关系个数
                            DataRow[] arrNewCorpsInfo = dsData.Tables["M_CORPSSINFO"].Select(string.Format("SSN = {0}", ssn), string.Empty, DataViewRowState.CurrentRows);
                            foreach (DataRow drNewCorpsInfo in arrNewCorpsInfo)
                            {
                                // Same rule as the medical rows: only Added rows take the company
                                // key.
                                if (drNewCorpsInfo.RowState == DataRowState.Added)
                                {
                                    drNewCorpsInfo["CORPSN"] = strCompNo;
                                }
                                else
                                {
                                    DataImportCompleting.BeginInvoke(string.Format("下卸数据中单位{0}社保登记证号为{1}的单位信息存在错误，导入不成功！", strCompName, ssn), 0, null, null);
                                }
                            }
                            //判断非新增加人员的信息是否需要更新和做其它关联操作
                            DataRow[] arrOldPerson = dsData.Tables["M_PERSON_COMMON"].Select(string.Format("SSN = {0}", ssn), string.Empty, DataViewRowState.CurrentRows);

                            // Persons are matched by the company SSN, as the departments are.
                            foreach (DataRow drOldPerson in arrOldPerson)
                            {
                                // Gives new persons a DEPT_ID equal to the company's CORPSN; for
                                // Added persons the person pass sets it again to the same value.
                                if (drOldPerson.RowState == DataRowState.Added)
                                {
                                    drOldPerson["DEPT_ID"] = strCompNo;
                                }
                                else
                                {
                                    DataImportCompleting.BeginInvoke(string.Format("下卸数据中单位{0}社保登记证号为{1}的单位信息存在错误，导入不成功！", strCompName, ssn), 0, null, null);
                                }
                            }
                            this.DataImportCompleting.BeginInvoke(string.Format("分析单位{0}的信息成功！", drNewCompInfo["NAME"]), 100, null, null);
                        }
                        #endregion

                        #region 分析人员信息
                        // Progress is rowCount * 100 / rowCountAll in integer math, so person 3 of
                        // 8 reports 37. rowCountAll counts every row, so the last row reports 100,
                        // and with no rows the loop never divides.
                        int rowCount = 0;
                        int rowCountAll = dsData.Tables["M_PERSON_COMMON"].Rows.Count;

                        DataImportCompleting.BeginInvoke(string.Format("开始分析个人信息......", dsData.Tables["M_CORPORATION_COMMON"].Rows[0]["NAME"]), 0, null, null);

                        foreach (DataRow drPersonInfo in dsData.Tables["M_PERSON_COMMON"].Rows)
                        {
                            rowCount++;
                            if (drPersonInfo.RowState == DataRowState.Added)
                            {
                                // The old PSNSN is kept so it can be put back if linking stops at
                                // the medical row.
                                string strOldPsnsn = drPersonInfo["PSNSN"].ToString();
                                string aac002 = drPersonInfo["IDCARD"].ToString();

                                //获取新数据的SN流水号
                                drPersonInfo["PSNSN"] = Util.GetSerialNo("PSNSN", trans);
                                // Relies on the company pass having already set CORPSN, including
                                // for new companies; it takes the first company row whose SSN
                                // matches the person's.
                                drPersonInfo["DEPT_ID"] = dsData.Tables["M_CORPORATION_COMMON"].Select(string.Format("SSN = {0}", drPersonInfo["SSN"]))[0]["CORPSN"]; //修改为单位流水号
                                string strNewPsnsn = drPersonInfo["PSNSN"].ToString();

                                //绑定人员的医保信息
                                DataRow drPersonMedical = dsData.Tables["M_PERSON_MEDICAL"].Rows.Find(drPersonInfo["IDCARD"]);
                                // Rows.Find searches by the table's primary key, so
                                // M_PERSON_MEDICAL needs one whose value is the IDCARD.
                                if (drPersonMedical.RowState == DataRowState.Added)
                                {
                                    drPersonMedical["PSNSN"] = strNewPsnsn;
                                }
                                else
                                {
                                    DataImportCompleting.BeginInvoke(string.Format("下卸数据中姓名：{0}身份证号：{1}存在错误，导入不成功！", drPersonInfo["NAME"], drPersonInfo["IDCARD"]), rowCount * 100 / rowCountAll, null, null);
                                    // A medical row that is not new skips the rest of the linking
                                    // for this person. The person gets its old PSNSN back and is
                                    // still written later.
                                    drPersonInfo["PSNSN"] = strOldPsnsn;
                                    continue;
                                }
                                //绑定人员的社保信息
                                DataRow[] arrPersonSS = dsData.Tables["M_PSNSSINFO"].Select(string.Format("IDCARD = '{0}'", aac002));
                                // Unlike the SSN filters, the IDCARD value is quoted, so it is
                                // compared as a string.
                                foreach (DataRow drSS in arrPersonSS)
                                {
                                    // Only new social-insurance rows take the person's new PSNSN;
                                    // others are reported and kept unchanged.
                                    if (drSS.RowState == DataRowState.Added)
                                    {
                                        drSS["PSNSN"] = strNewPsnsn;
                                    }
                                    else
                                    {
                                        DataImportCompleting.BeginInvoke(string.Format("下卸数据中姓名：{0}身份证号：{1}存在错误，导入不成功！", drPersonInfo["NAME"], drPersonInfo["IDCARD"]), rowCount * 100 / rowCountAll, null, null);
                                    }
                                }

                                //绑定人员的定点信息
                                DataRow[] arrPersonHospital = dsData.Tables["M_PSNAPPOINTEDHOSPITAL"].Select(string.Format("IDCARD = '{0}'", aac002));
                                foreach (DataRow drHospital in arrPersonHospital)
                                {
                                    if (drHospital.RowState == DataRowState.Added)
                                    {
                                        drHospital["PSNSN"] = strNewPsnsn;
                                    }
                                    else
                                    {
                                        DataImportCompleting.BeginInvoke(string.Format("下卸数据中姓名：{0}身份证号：{1}存在错误，导入不成功！", drPersonInfo["NAME"], drPersonInfo["IDCARD"]), rowCount * 100 / rowCountAll, null, null);
                                    }
                                }

                            }

                            // Reported for every person row, including ones that were not new and
                            // were not linked.
                            DataImportCompleting.BeginInvoke(string.Format("姓名{0}身份证号{1}信息分析成功", drPersonInfo["NAME"], drPersonInfo["IDCARD"]), rowCount * 100 / rowCountAll, null, null);

                        }

                        DataImportCompleting.BeginInvoke(string.Format("开始向数据库写入数据......"), 0, null, null);

                        #endregion

                        #region 单位信息导入
                        // All linking is done before any write; company tables are written before
                        // person tables.
                        DataImportCompleting.BeginInvoke(string.Format("开始向数据库写入单位数据"), 0, null, null);
                        ExcuteData(dsData, "M_CORPORATION_COMMON", trans);
                        ExcuteData(dsData, "M_DEPARTMENT", trans);
                        ExcuteData(dsData, "M_CORPORATION_MEDICAL", trans);
                        ExcuteData(dsData, "M_CORPSSINFO", trans);

                        DataImportCompleting.BeginInvoke(string.Format("单位数据全部导入成功！"), 100, null, null);
                        #endregion

                        #region 个人信息导入
                        DataImportCompleting.BeginInvoke(string.Format("开始向数据库写入个人数据"), 0, null, null);
                        ExcuteData(dsData, "M_PERSON_COMMON", trans);
                        ExcuteData(dsData, "M_PERSON_MEDICAL", trans);
                        ExcuteData(dsData, "M_PSNSSINFO", trans);
                        ExcuteData(dsData, "M_PSNAPPOINTEDHOSPITAL", trans);
                        DataImportCompleting.BeginInvoke(string.Format("个人数据全部导入成功！"), 100, null, null);
                        #endregion

                        // GetChanges returns null when no row has the asked-for state, hence the
                        // null checks; the counts include Modified rows as well as Added ones.
                        DataTable _dataTable = dsData.Tables["M_CORPORATION_COMMON"].GetChanges(DataRowState.Added | DataRowState.Modified);
                        DataTable dr = dsData.Tables["M_PERSON_COMMON"].GetChanges(DataRowState.Added | DataRowState.Modified);
                        DataImportCompleting.BeginInvoke(string.Format("导入完成，共导入{0}个单位，{1}个人员！", _dataTable == null ? 0 : _dataTable.Rows.Count, dr == null ? 0 : dr.Rows.Count), 100, null, null);
                        // Commits only after all eight tables have been written without an
                        // exception.
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes the database writes, but the keys already changed in
                        // dsData stay changed in memory.
                        trans.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        // The caller still receives the exception after it has been logged.
                        throw ex;
                    }
                }
                // The using block would also dispose the connection; closing here only runs when
                // no exception escaped.
                conn.Close();
            }
        }

        #endregion
        /// <summary>
        /// 执行数据的导入工作
        /// </summary>
        /// <param name="dsImport">待导入的数据</param>
        /// <param name="tableName">表名</param>
        /// <param name="trans">事务类</param>
        private void ExcuteData(DataSet dsImport, string tableName, DbTransaction trans)
        {
            // One container per table, built on the transaction's own connection so its commands
            // join the transaction.
            IImportDataCommandContainer commandContainer = GetDataCommandFacatoryInstance(tableName, trans.Connection, trans);

            foreach (DataRow _row in dsImport.Tables[tableName].Rows)
            {
                DbCommand _cmd;
                // Added rows insert, Deleted rows delete and Modified rows update; Unchanged and
                // Detached rows are skipped by the continue.
                switch (_row.RowState)
                {
                    case DataRowState.Added:
                        _cmd = commandContainer.InsertCommand;  
                        break;
                    case DataRowState.Deleted:
                        _cmd = commandContainer.DeleteCommand;
                        break;
                    case DataRowState.Modified:
                        _cmd = commandContainer.UpdateCommand;
                        break;
                    default:
                        continue;
                }
                // The container's command object is reused for each row, with its parameters
                // refilled from that row before it runs.
                commandContainer.FillCommandParamsValues(_cmd, _row);
                _cmd.ExecuteNonQuery();

            }
        }
        /// <summary>
        /// 获取待实现的代理工厂实例
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="conn"></param>
        /// <param name="trans"></param>
        /// <returns></returns>
        private IImportDataCommandContainer GetDataCommandFacatoryInstance(string tableName, DbConnection conn, DbTransaction trans)
        {
            IImportDataCommandContainer _instance;
            // Matches the exact table name and has a case for each of the eight tables ImportData
            // writes.
            switch (tableName)
            {
                case "M_CORPORATION_COMMON":
                    _instance = new CorpCommandContainer(db,conn,trans);
                    break;
                case "M_DEPARTMENT":
                    _instance = new DeptCommandContainer(db,conn,trans);
                    break;
                case "M_CORPORATION_MEDICAL":
                    _instance = new CorpMedicalCommandContainer(db,conn,trans);
                    break;
                case "M_CORPSSINFO":
                    _instance = new CorpSSInfoCommandContainer(db,conn,trans);
                    break;
                case "M_PERSON_COMMON":
                    _instance = new PersonCommandContainer(db,conn,trans);
                    break;
                case "M_PERSON_MEDICAL":
                    _instance = new PersonMedicalCommandContainer(db,conn,trans);
                    break;
                case "M_PSNSSINFO":
                    _instance = new PersonSSInfoCommandContainer(db,conn,trans);
                    break;
                case "M_PSNAPPOINTEDHOSPITAL":
                    _instance = new PersonHospitalCommandContainer(db,conn,trans);
                    break;
                default:
                    // Thrown before any command for that table runs; inside ImportData it leads to
                    // a rollback of the whole import.
                    throw new ArgumentOutOfRangeException("不支持此名称的表名参数！");
            }
            return _instance;

        }
    }
}
