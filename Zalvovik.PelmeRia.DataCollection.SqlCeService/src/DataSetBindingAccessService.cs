/*
 * Exposes an Access database through the Jet OLE DB provider as a DataSet and writes edited data
 * back. The Database object is built lazily from ConnectionString or AccessFilePath and then
 * reused. GetAllTableToDataSet reads the schema, fills one DataTable per user table, sets its
 * primary key and caches that table's adapter by name. UpdateWithDataSet reuses those cached
 * adapters inside one transaction, so only tables loaded earlier by this instance are written
 * back. Deriving from MarshalByRefObject lets callers in another application domain use an
 * instance by reference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.IService;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 基于DataSet的Access服务
    /// </summary>
    public class DataSetBindingAccessService : MarshalByRefObject, IDataSetBindingAccessService
    {
        /// <summary>
        /// Provider prefix; CreateConnectionString appends the file path to it to form the full
        /// connection string.
        /// </summary>
        private const string AccessDataBaseConnectionString = "Provider=Microsoft.jet.OleDB.4.0;Jet OLEDB:database Password=YOUR_DB_PASSWORD;data Source=";
        /// <summary>
        /// Access数据库连接字符串
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Access数据库文件路径
        /// </summary>
        public string AccessFilePath { get; set; }

		/// <summary>
		/// 依据数据库文件路径创建连接字符串
		/// </summary>
		/// <param name="AccessFilePath"></param>
		/// <returns>数据库连接字符串</returns>
		private string CreateConnectionString(string AccessFilePath)
		{
			// Rejects an empty path or a missing file, so a connection string is only built for a
			// file that exists.
			if (string.IsNullOrEmpty(AccessFilePath) || !System.IO.File.Exists(AccessFilePath))
			{
				throw new System.IO.FileNotFoundException("accessPath", "ACCESS 数据库文件不存在！");
			}
			// Stores the result in ConnectionString as well as returning it; for the path
			// C:\data\a.mdb the result is this prefix followed directly by that path.
			return ConnectionString = string.Format("{0}{1}", AccessDataBaseConnectionString, AccessFilePath);
		}

		/// <summary>
		/// Table name to the adapter that filled it; when a table is loaded again, the first
		/// adapter stored for that name is kept.
		/// </summary>
		private Dictionary<string, DbDataAdapter> dcAdapter = new Dictionary<string, DbDataAdapter>();

        private Database _db;
        /// <summary>
        /// 提供数据库服务的对象
        /// </summary>
        private Database db
        {
            get 
            {
                // A ConnectionString that was set explicitly wins over AccessFilePath; once _db
                // exists, later changes to either property no longer affect it.
                if (null==_db)
                {
                    if (string.IsNullOrEmpty(ConnectionString))
                    {
                        if (string.IsNullOrEmpty(AccessFilePath))
                        {
                            throw new ArgumentNullException("AccessFilePath", "没有指定数据库文件！");
                        }
	            		ConnectionString = CreateConnectionString(AccessFilePath);
                    }
                    _db = DatabaseFactory.CreateDatabase(DatabaseType.OleDb, ConnectionString);
                }
                return _db;
            }
        }

        /// <summary>
        /// 获得当前数据库的所有表的DataSet
        /// </summary>
        /// <returns>数据库的表结构和数据</returns>
        public DataSet GetAllTableToDataSet()
        {

            DataSet ds = new DataSet();

			using (DbConnection dbConn = db.CreateConnection())
            {
                dbConn.Open();
				DataTable dtIndex = dbConn.GetSchema("Indexes");
				DataTable dtColumns = dbConn.GetSchema("COLUMNS");
				DataTable dtTables = dbConn.GetSchema("Tables");

				// Only rows whose TABLE_TYPE is 'TABLE' pass, so views and system tables are
				// skipped.
				foreach (DataRow drTable in dtTables.Select("TABLE_TYPE = 'TABLE'"))//判断是否是用户表
                {
					string tableName = drTable["TABLE_NAME"].ToString();
					// Quotes are doubled for the filter expression: a table named Bob's gives
					// TABLE_NAME = 'Bob''s'.
					string tableFilter = string.Format("TABLE_NAME = '{0}'", tableName.Replace("'", "''"));
					List<string> columnNameList = new List<string>();
					List<string> primaryKeyNameList = new List<string>();
					foreach(DataRow drColumn in dtColumns.Select(tableFilter))
					{
						// Column names are deduplicated and kept in the order the schema rows are
						// returned.
						if(!columnNameList.Contains(drColumn["COLUMN_NAME"].ToString()))
						{
							columnNameList.Add(drColumn["COLUMN_NAME"].ToString());
						}
					}
					// The Indexes schema lists columns of every index on the table, so only rows
					// flagged as primary key become part of the data set key.
					foreach(DataRow drPrimaryKey in dtIndex.Select(tableFilter + " AND PRIMARY_KEY = True"))
					{
						if(!primaryKeyNameList.Contains(drPrimaryKey["COLUMN_NAME"].ToString()))
						{
							primaryKeyNameList.Add(drPrimaryKey["COLUMN_NAME"].ToString());
						}
					}

					// For table Orders with columns Id and Name this builds SELECT [Id],[Name]
					// FROM [Orders]; the brackets allow names that contain spaces.
					DbCommand dbCmd = db.CreateCommand(CommandType.Text, string.Format("SELECT {1} FROM [{0}] ", tableName, string.Join(",", columnNameList.Select(c => "[" + c + "]").ToArray())));
					dbCmd.Connection = dbConn;
					DbDataAdapter dbDA = db.GetDataAdapter(dbCmd);
					dbDA.Fill(ds, tableName);
					if (!dcAdapter.ContainsKey(tableName))
					{
						dcAdapter.Add(tableName, dbDA);
					}
					// Key columns are looked up by name in the filled table; a composite key
					// yields one entry per column, in the order they were found.
					DataColumn[] dcs = new DataColumn[primaryKeyNameList.Count];
					for (int i = 0; i < dcs.Length; i++)
					{
						dcs[i] = ds.Tables[tableName].Columns[primaryKeyNameList[i]];
					}
					// An empty array clears the key, which happens when the table has no primary
					// key.
					ds.Tables[tableName].PrimaryKey = dcs;
                }
                return ds;
            }
        }

        /// <summary>
        /// 更新数据库表
        /// </summary>
        /// <param name="dataSet">当前数据集</param>
        /// <returns>成功返回True,失败抛出异常</returns>
        public bool UpdateWithDataSet(DataSet dataSet)
        {
            // With no pending changes it returns true without opening a connection.
            if (!dataSet.HasChanges())
            {
                return true;
            }

            using (DbConnection dbConn = db.CreateConnection())
            {
                dbConn.Open();

                using (DbTransaction dbTran = dbConn.BeginTransaction())
                {
                    try
                    {
                        // Each cached adapter is moved onto this connection and transaction, so
                        // every table is written within the one transaction.
                        foreach (var item in dcAdapter.Keys)
                        {
                            DbDataAdapter da = dcAdapter[item];
                            da.SelectCommand.Connection = dbConn;
                            da.SelectCommand.Transaction = dbTran;
                            // The builder derives the update, insert and delete commands from the
                            // adapter's select command.
                            DbCommandBuilder dbCmdBld = db.CreateCommandBuilder(da);
                            da.UpdateCommand = dbCmdBld.GetUpdateCommand();
                            da.InsertCommand = dbCmdBld.GetInsertCommand();
                            da.DeleteCommand = dbCmdBld.GetDeleteCommand();
                            // Applies each changed row of the matching table according to its row
                            // state.
                            da.Update(dataSet.Tables[item]);
                        }
                        // Commit runs only after every table has been updated; any exception rolls
                        // back all of them.
                        dbTran.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Rolls back, logs the exception and rethrows it to the caller.
                        dbTran.Rollback();
                        ExceptionManager.OutPutLog(ex);
                        throw ex;
                    }
                }
            }
        }
    }
}
