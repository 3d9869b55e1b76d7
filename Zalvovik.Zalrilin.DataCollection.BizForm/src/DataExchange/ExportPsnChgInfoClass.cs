/*
 * Copies person change declarations and appointed-hospital data from DataSets into an OLE DB
 * database file, and supplies empty-layout DataSets and write-back helpers for the other export
 * tables. ExportPsnChgInfo inserts both sets of rows under one transaction, pulling each person's
 * hospitals and change details through facades. For a normal export (type 0) it also passes the
 * change serial numbers and the batch number to the exchange facade. The Get methods fill DataSets
 * from where 1=0 selects, so callers receive column layouts with no rows; the Update methods merge
 * caller rows into such a layout and let a command builder write them. Methods that reach the
 * database open the passed connection themselves, so it must arrive closed, and they close or
 * dispose it before returning.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using C1.C1Excel;
using System.Data.OleDb;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalvovik.Zalrilin.DataCollection.BizForm.DataExchange
{
    /// <summary>
    /// 个人参保变更申报报表
    /// </summary>
    internal class ExportPsnChgInfoClass
    {
        private CorpFacade corpFacade = new CorpFacade();

        /// <summary>
        /// Builds the OLE DB connection string for the file at sPath; the path is appended
        /// unchanged after Data Source=, while the provider and password parts are fixed.
        /// </summary>
        public string getConnectionStr(string sPath)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath + ";Persist Security Info=True;Jet OLEDB:Database Password=<DB_PASSWORD>";
        }

        /// <summary>
        /// 导出人员变更申报信息及sse定点医院信息。
        /// </summary>
        /// <param name="globalDs"></param>
        /// <param name="globalHosDs"></param>
        /// <param name="conn"></param>
        /// <param name="corpSN"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="type"></param>
        /// <param name="sExp_Batch_No"></param>
        /// <param name="now"></param>
        /// <returns></returns>
        public bool ExportPsnChgInfo(DataSet globalDs, DataSet globalHosDs, OleDbConnection conn,
            string corpSN, string beginTime, string endTime, int type, string sExp_Batch_No, string now)
        {
            // An empty or missing change set returns false before anything is opened, and conn is
            // left untouched.
            if (globalDs == null || globalDs.Tables.Count == 0)
            {
                return false;
            }
            // The outer try covers Open and BeginTransaction; their failures are not caught here
            // and reach the caller after the finally disposes conn. Only failures inside the inner
            // block become a false result.
            try
            {
                conn.Open();
                OleDbTransaction transaction = conn.BeginTransaction();

                try
                {
                    #region 插入人员变更申报信息
                    // OLE DB binds ? placeholders by position, not by name, so the nine parameters
                    // added per row must follow the column order listed here; @PSNNAME fills NAME
                    // only because it is added second.
                    StringBuilder sqlPsn = new StringBuilder();
                    sqlPsn.Append(" insert into M_PSN_MODIFIED_INFO");
                    sqlPsn.Append(" ( ");
                    sqlPsn.Append(" IDCARD,NAME,SSN,TABLENAME,FIELDNAME,OLDVALUE,OLDDISPLAYVALUE,NEWVALUE,NEWDISPLAYVALUE");
                    sqlPsn.Append(" ) ");
                    sqlPsn.Append(" values ");
                    sqlPsn.Append(" ( ?,?,?,?,?,?,?,?,? ) ");

                    OleDbCommand commPsn = new OleDbCommand(sqlPsn.ToString(), conn, transaction);

                    for (int i = 0; i < globalDs.Tables[0].Rows.Count; i++)
                    {
                        // The parameters are rebuilt for every row so that one command can be
                        // reused; without the Clear the collection would grow past nine entries.
                        commPsn.Parameters.Clear();
                        commPsn.Parameters.Add("@IDCARD", OleDbType.VarChar).Value = globalDs.Tables[0].Rows[i]["IDCARD"];
                        commPsn.Parameters.Add("@PSNNAME", OleDbType.VarChar).Value = globalDs.Tables[0].Rows[i]["PSNNAME"];
                        commPsn.Parameters.Add("@SSN", OleDbType.VarChar).Value = globalDs.Tables[0].Rows[i]["SSN"];
                        commPsn.Parameters.Add("@TABLENAME", OleDbType.VarChar).Value = globalDs.Tables[0].Rows[i]["TABLENAME"];
                        commPsn.Parameters.Add("@FIELDNAME", OleDbType.VarChar).Value = globalDs.Tables[0].Rows[i]["FIELDNAME"];
                        // A DBNull cell's ToString() is empty, so both a null and an empty string
                        // in OLDVALUE are written as database NULL, and any other value is passed
                        // through unchanged. The three columns below follow the same rule.
                        if (globalDs.Tables[0].Rows[i]["OLDVALUE"].ToString() != "")
                        {
                            commPsn.Parameters.Add("@OLDVALUE", OleDbType.VarChar).Value = globalDs.Tables[0].Rows[i]["OLDVALUE"];
                        }
                        else
                        {
                            commPsn.Parameters.Add("@OLDVALUE", OleDbType.VarChar).Value = DBNull.Value;
                        }
                        if (globalDs.Tables[0].Rows[i]["OLDDISPLAYVALUE"].ToString() != "")
                        {
                            commPsn.Parameters.Add("@OLDDISPLAYVALUE", OleDbType.VarChar).Value = globalDs.Tables[0].Rows[i]["OLDDISPLAYVALUE"];
                        }
                        else
                        {
                            commPsn.Parameters.Add("@OLDDISPLAYVALUE", OleDbType.VarChar).Value = DBNull.Value;
                        }
                        if (globalDs.Tables[0].Rows[i]["NEWVALUE"].ToString() != "")
                        {
                            commPsn.Parameters.Add("@NEWVALUE", OleDbType.VarChar).Value = globalDs.Tables[0].Rows[i]["NEWVALUE"];
                        }
                        else
                        {
                            commPsn.Parameters.Add("@NEWVALUE", OleDbType.VarChar).Value = DBNull.Value;
                        }
                        if (globalDs.Tables[0].Rows[i]["NEWDISPLAYVALUE"].ToString() != "")
                        {
                            commPsn.Parameters.Add("@NEWDISPLAYVALUE", OleDbType.VarChar).Value = globalDs.Tables[0].Rows[i]["NEWDISPLAYVALUE"];
                        }
                        else
                        {
                            commPsn.Parameters.Add("@NEWDISPLAYVALUE", OleDbType.VarChar).Value = DBNull.Value;
                        }
                        commPsn.ExecuteNonQuery();
                    }
                    #endregion

                    #region 添加sse定点医院数据
                    // Appointed-hospital rows are inserted one per row of globalHosDs, with eight
                    // positional parameters in the column order listed here.
                    StringBuilder sqlHos = new StringBuilder();
                    sqlHos.Append(" insert into M_PSN_APPOINTED_HOSPITAL_INFO");
                    sqlHos.Append(" ( ");
                    sqlHos.Append(" IDCARD,NAME,SSN,HOSP_1,HOSP_2,HOSP_3,HOSP_4,HOSP_5");
                    sqlHos.Append(" ) ");
                    sqlHos.Append(" values ");
                    sqlHos.Append(" ( ?,?,?,?,?,?,?,? ) ");
                    OleDbCommand commHos = new OleDbCommand(sqlHos.ToString(), conn, transaction);

                    DataExchangeFacade dataExchangeFacade = new DataExchangeFacade();
                    PersonFacade personFacade = new PersonFacade();
                    string sSsn = "";
                    string sPsnSn = "";
                    string sIdCard = "";
                    string sPsnName = "";
                    List<string> getUpdateDataList = new List<string>();
                    // Each row of globalHosDs supplies the person identifiers: PSNSN drives both
                    // facade lookups, while IDCARD, PSNNAME and SSN go straight into the insert.
                    for (int j = 0; j < globalHosDs.Tables[0].Rows.Count; j++)
                    {
                        sSsn = globalHosDs.Tables[0].Rows[j]["SSN"].ToString();
                        sPsnSn = globalHosDs.Tables[0].Rows[j]["PSNSN"].ToString();
                        sIdCard = globalHosDs.Tables[0].Rows[j]["IDCARD"].ToString();
                        sPsnName = globalHosDs.Tables[0].Rows[j]["PSNNAME"].ToString();
                        //查询SSN，并插入M_PSN_APPOINTED_HOSPITAL_INFO 

                        DataSet hosDs = dataExchangeFacade.QueryDataExpPsnHospChangeDetail(sPsnSn, corpSN, beginTime, endTime, Convert.ToBoolean(type));

                        commHos.Parameters.Clear();
                        commHos.Parameters.Add("@IDCARD", OleDbType.VarChar).Value = sIdCard;
                        commHos.Parameters.Add("@PSNNAME", OleDbType.VarChar).Value = sPsnName;
                        commHos.Parameters.Add("@SSN", OleDbType.VarChar).Value = sSsn;
                        // Only the first row of the person's appointed-hospital result is read, so
                        // the lookup must return at least one row. An empty result throws, which
                        // rolls back every insert and makes the method return false.
                        DataSet dsHos = personFacade.GetPSNAppHos(sPsnSn);
                        // As with the change columns, each of HOSP_1 to HOSP_5 is stored as NULL
                        // when it is null or empty, and otherwise as its string form.
                        if (dsHos.Tables[0].Rows[0]["HOSP_1"].ToString() != "")
                        {
                            commHos.Parameters.Add("@HOSP_1", OleDbType.VarChar).Value = dsHos.Tables[0].Rows[0]["HOSP_1"].ToString();
                        }
                        else
                        {
                            commHos.Parameters.Add("@HOSP_1", OleDbType.VarChar).Value = DBNull.Value;
                        }
                        if (dsHos.Tables[0].Rows[0]["HOSP_2"].ToString() != "")
                        {
                            commHos.Parameters.Add("@HOSP_2", OleDbType.VarChar).Value = dsHos.Tables[0].Rows[0]["HOSP_2"].ToString();
                        }
                        else
                        {
                            commHos.Parameters.Add("@HOSP_2", OleDbType.VarChar).Value = DBNull.Value;
                        }
                        if (dsHos.Tables[0].Rows[0]["HOSP_3"].ToString() != "")
                        {
                            commHos.Parameters.Add("@HOSP_3", OleDbType.VarChar).Value = dsHos.Tables[0].Rows[0]["HOSP_3"].ToString();
                        }
                        else
                        {
                            commHos.Parameters.Add("@HOSP_3", OleDbType.VarChar).Value = DBNull.Value;
                        }
                        if (dsHos.Tables[0].Rows[0]["HOSP_4"].ToString() != "")
                        {
                            commHos.Parameters.Add("@HOSP_4", OleDbType.VarChar).Value = dsHos.Tables[0].Rows[0]["HOSP_4"].ToString();
                        }
                        else
                        {
                            commHos.Parameters.Add("@HOSP_4", OleDbType.VarChar).Value = DBNull.Value;
                        }
                        if (dsHos.Tables[0].Rows[0]["HOSP_5"].ToString() != "")
                        {
                            commHos.Parameters.Add("@HOSP_5", OleDbType.VarChar).Value = dsHos.Tables[0].Rows[0]["HOSP_5"].ToString();
                        }
                        else
                        {
                            commHos.Parameters.Add("@HOSP_5", OleDbType.VarChar).Value = DBNull.Value;
                        }
                        // hosDs comes from the detail query above, where Convert.ToBoolean(type)
                        // maps type 0 to false and any other value, such as 1, to true. Every
                        // PSNCHGSN it returns is collected for the status update after the loop,
                        // duplicates included.
                        for (int k = 0; k < hosDs.Tables[0].Rows.Count; k++)
                        {
                            getUpdateDataList.Add(hosDs.Tables[0].Rows[k]["PSNCHGSN"].ToString());
                        }
                        commHos.ExecuteNonQuery();
                    }

                    #region 导出成功后做状态维护M_PERSON、m_corporation、M_PSNAPPOINTEDHOSPITAL 更改状态、增加导出批次号
                    // Only type 0 marks records as exported. The PSNCHGSN values of the change
                    // rows and those gathered from the hospital details go in two separate calls
                    // with the same batch number. Other types write the rows but make no
                    // PSNChgExport call.
                    if (type == 0)//是正常导出
                    {
                        List<string> getUpdateDataList2 = new List<string>();
                        for (int i = 0; i < globalDs.Tables[0].Rows.Count; i++)
                        {
                            // The rows of globalDs must carry a PSNCHGSN column in addition to the
                            // nine inserted columns.
                            getUpdateDataList2.Add(globalDs.Tables[0].Rows[i]["PSNCHGSN"].ToString());
                        }
                        dataExchangeFacade.PSNChgExport(getUpdateDataList2, sExp_Batch_No);
                        dataExchangeFacade.PSNChgExport(getUpdateDataList, sExp_Batch_No);
                    }
                    #endregion
                    #endregion

                    // Commit happens only after both insert loops and any status calls succeed; a
                    // throw from any of them, the facade calls included, goes to the catch below
                    // instead.
                    transaction.Commit();
                    return true;
                }
                catch (Exception)
                {
                    // Rollback undoes the inserts made through this transaction, and the exception
                    // is swallowed, so callers see only false.
                    transaction.Rollback();
                    return false;
                }
            }
            finally
            {
                // conn is disposed, not just closed, on every path past the empty-data check,
                // including a failed Open.
                if (conn != null)
                {
                    conn.Dispose();
                }
            }
        }

        /// <summary>
        /// 接口数据导出。
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="query"></param>
        /// <param name="conn"></param>
        public void UpdateDataSet(DataSet ds, string query, OleDbConnection conn)
        {
            // Merges the caller's rows into an empty table shaped by query and lets the command
            // builder write them. No transaction is used here, so rows saved before a failing row
            // stay written.
            try
            {
                conn.Open();

                DataSet curDs = new DataSet();
                curDs.Locale = System.Globalization.CultureInfo.InvariantCulture;
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = new OleDbCommand(query, conn);
                // Building the command builder attaches it to da, and at Update time the adapter
                // takes its insert, update and delete commands from the select's table. The local
                // variable is not read again.
                OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
                // The select uses where 1=0, so Fill yields the column layout with no rows, in a
                // table named Table.
                da.Fill(curDs, "Table");

                // Merge matches tables by name, so ds.Tables[0] must also be named Table, as
                // GetDataSet produces, for its rows to land in the filled table. Merged rows keep
                // their RowState, and Update writes only rows marked Added, Modified or Deleted.
                curDs.Merge(ds.Tables[0]);
                da.Update(curDs, "Table");
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 获取导出ds
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public DataSet GetdsExport(OleDbConnection conn)
        {
            // Returns two empty tables, named m_person and M_PSNAPPOINTEDHOSPITAL in that order,
            // so UpdateDataSetIII can match them by both index and name.
            return GetDataSet2(new string[] { "select * from m_person where 1=0 ",
                    "select * from M_PSNAPPOINTEDHOSPITAL where 1=0" }, new string[] { "m_person", "M_PSNAPPOINTEDHOSPITAL" },conn);
        }

        /// <summary>
        /// 获取导出ds个人变更申报
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public DataSet GetdsExport2(OleDbConnection conn)
        {
            // GetDataSet fills the default table name Table, which is the name UpdateDataSet
            // merges into.
            return GetDataSet("select * from M_PERSON_RESUME_DECREASE_MODIFY where 1=0 ", conn);
        }

        /// <summary>
        /// Fills one table per command, named by the entry at the same index, so tableNames needs
        /// at least as many entries as sqlCommands. An empty command list returns null, although
        /// the connection is still opened and then closed.
        /// </summary>
        public DataSet GetDataSet2(string[] sqlCommands, string[] tableNames, OleDbConnection conn)
        {
            try
            {
                conn.Open();
                DataSet ds = new DataSet();
                ds.Locale = System.Globalization.CultureInfo.InvariantCulture;
                OleDbDataAdapter da = new OleDbDataAdapter();
                if (sqlCommands.Length == 0)
                {
                    return null;
                }
                int nIndex = sqlCommands.Length;
                for (int i = 0; i < nIndex; i++)
                {
                    da.SelectCommand = new OleDbCommand(sqlCommands[i], conn);
                    OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
                    da.Fill(ds, tableNames[i]);
                }
                return ds;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Writes ds.Tables[i] into the table named tableNames[i] for each i inside one
        /// transaction, so a failure on the second table also undoes the first. The tables in ds
        /// must follow the command order and carry the same names, because the index selects the
        /// table and Merge matches by name.
        /// </summary>
        public void UpdateDataSet2(DataSet ds, string[] sqlCommands, string[] tableNames, OleDbConnection conn)
        {
            OleDbTransaction transaction = null;
            try
            {
                conn.Open();
                transaction = conn.BeginTransaction();
                DataSet curDs = new DataSet();
                curDs.Locale = System.Globalization.CultureInfo.InvariantCulture;
                OleDbDataAdapter da = new OleDbDataAdapter();
                // With no commands nothing is filled or written, and the method returns before
                // Commit.
                if (sqlCommands.Length == 0)
                {
                    return;
                }
                int nIndex = sqlCommands.Length;
                for (int i = 0; i < nIndex; i++)
                {
                    // The select must carry the transaction, because OLE DB rejects commands
                    // without one while a local transaction is pending on the connection.
                    da.SelectCommand = new OleDbCommand(sqlCommands[i], conn, transaction);
                    OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
                    da.Fill(curDs, tableNames[i]);
                    // Merging right after each Fill puts the caller's rows into the table just
                    // created, and Update then writes only that table.
                    curDs.Merge(ds.Tables[i]);
                    da.Update(curDs, tableNames[i]);
                }
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // The exception is passed on to the caller after rollback, so a failed write is
                // not taken for a successful one.
                String ss = ex.Message.ToString();
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                throw;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 接收接口数据
        /// </summary>
        /// <param name="query"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        private DataSet GetDataSet(string query, OleDbConnection conn)
        {
            // Runs one select and returns its rows in a table named Table; the connection is
            // closed even when Fill throws.
            try
            {
                conn.Open();
                DataSet ds = new DataSet();
                ds.Locale = System.Globalization.CultureInfo.InvariantCulture;
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = new OleDbCommand(query, conn);
                da.Fill(ds);
                return ds;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Gives the same empty M_PERSON_RESUME_DECREASE_MODIFY layout as GetdsExport2.
        /// </summary>
        public DataSet GetDataSetaI(OleDbConnection conn)
        {
            return this.GetDataSet("select * from M_PERSON_RESUME_DECREASE_MODIFY where 1=0 ", conn);
        }

        /// <summary>
        /// Gives the empty m_corporation layout in a table named Table, ready for UpdateDataSetII.
        /// </summary>
        public DataSet GetDataSetaII(OleDbConnection conn)
        {
            return this.GetDataSet("select * from m_corporation where 1=0 ", conn);
        }

        /// <summary>
        /// Writes rows shaped like the table from GetDataSetaI; the table in dsExportPsn must be
        /// named Table.
        /// </summary>
        public void UpdateDataSetI(DataSet dsExportPsn, OleDbConnection conn)
        {
            this.UpdateDataSet(dsExportPsn, "select * from M_PERSON_RESUME_DECREASE_MODIFY where 1=0", conn);
        }

        /// <summary>
        /// Writes company rows shaped like the table from GetDataSetaII, again through a table
        /// named Table.
        /// </summary>
        public void UpdateDataSetII(DataSet dsExportCorp, OleDbConnection conn)
        {
            this.UpdateDataSet(dsExportCorp, "select * from m_corporation where 1=0", conn);
        }

        /// <summary>
        /// Writes both tables of dsExport in one transaction, in the order and with the names that
        /// GetdsExport returns.
        /// </summary>
        public void UpdateDataSetIII(DataSet dsExport, OleDbConnection conn)
        {
            this.UpdateDataSet2(dsExport, new string[] { "select * from m_person where 1=0 ",
                    "select * from M_PSNAPPOINTEDHOSPITAL where 1=0" }, new string[] { "m_person", "M_PSNAPPOINTEDHOSPITAL" },conn);
        }

        /// <summary>
        /// Performs the same write as UpdateDataSetI, for DataSets built by GetdsExport2.
        /// </summary>
        public void UpdateDataSetIIII(DataSet dsExport, OleDbConnection conn)
        {
            this.UpdateDataSet(dsExport, "select * from M_PERSON_RESUME_DECREASE_MODIFY where 1=0", conn);
        }
    }
}
