/*
 * A static OleDb data access helper in which every public method builds an OleDbCommand and passes
 * it through PrepareCommand to open the connection and attach any transaction and parameters. It
 * then fills a DataSet or DataTable, executes a statement, or returns a reader or a scalar.
 * Overloads without a transaction create and dispose their own connection, from ConnectionString
 * or a given string. Overloads taking an OleDbTransaction use its connection and leave committing
 * and closing to the caller. UpdateDataSet and the array form of ExecuteUpdate run several
 * statements in one transaction, so they succeed or fail together.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.DBHelper
{
    /// <summary>
    /// OleDb数据库访问类（Access数据库）
    /// </summary>
    public static class OleDbHelper
    {
        /// <summary>
        /// 数据库连接字符串（配置文件connectionStrings中的OLEDB，密码解密后）
        /// </summary>
        public static readonly string ConnectionString =
            DataBaseConfigReader.DecryptConnectionString(ConfigurationManager.ConnectionStrings["OLEDB"].ConnectionString);

        /// <summary>
        /// 创建数据库连接
        /// </summary>
        /// <returns>数据库连接（未打开）</returns>
        public static OleDbConnection CreateConnection()
        {
            // The connection is returned closed; PrepareCommand opens it on first use.
            return new OleDbConnection(ConnectionString);
        }

        /// <summary>
        /// 准备执行一个命令，设置命令的属性
        /// </summary>
        private static void PrepareCommand(OleDbCommand command, OleDbConnection connection, OleDbTransaction transaction,
            CommandType commandType, string commandText, OleDbParameter[] commandParameters)
        {
            //设置连接
            if (connection.State != ConnectionState.Open)
            {
                // Only a closed connection is opened, so one already open, such as the connection
                // owning a transaction, is reused as is.
                connection.Open();
            }
            command.Connection = connection;
            command.CommandText = commandText;

            //设置事务
            if (transaction != null)
            {
                command.Transaction = transaction;
            }

            command.CommandType = commandType;

            //设置参数
            if (commandParameters != null)
            {
                // The parameter objects themselves are added, not copies; a parameter can belong
                // to only one parameter collection at a time, which is why each caller clears the
                // collection after running the command.
                foreach (OleDbParameter parm in commandParameters)
                    command.Parameters.Add(parm);
            }
        }

        /// <summary>
        /// 执行一个带参数的SQL语句，返回DataSet
        /// </summary>
        public static DataSet ExecuteDataSet(string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand command = new OleDbCommand();

            using (OleDbConnection connection = CreateConnection())
            {
                PrepareCommand(command, connection, null, CommandType.Text, cmdText, commandParameters);

                DataSet dataSet = new DataSet();
                // Fill runs on the already opened connection and leaves it open; the using block
                // closes it when the method returns.
                new OleDbDataAdapter(command).Fill(dataSet);

                //清空Command参数
                command.Parameters.Clear();

                return dataSet;
            }
        }

        /// <summary>
        /// 执行一个SQL语句，返回DataTable
        /// </summary>
        public static DataTable ExecuteDataTable(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand command = new OleDbCommand();

            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                PrepareCommand(command, connection, null, cmdType, cmdText, commandParameters);

                DataTable dataTable = new DataTable();
                new OleDbDataAdapter(command).Fill(dataTable);

                command.Parameters.Clear();

                return dataTable;
            }
        }

        /// <summary>
        /// 在指定事务中执行一个SQL语句，返回DataTable
        /// </summary>
        public static DataTable ExecuteDataTable(OleDbTransaction trans, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand command = new OleDbCommand();

            // Nothing is opened or closed beyond PrepareCommand; the transaction's connection
            // stays open for the caller's next statement.
            PrepareCommand(command, trans.Connection, trans, cmdType, cmdText, commandParameters);

            DataTable dataTable = new DataTable();
            new OleDbDataAdapter(command).Fill(dataTable);

            command.Parameters.Clear();

            return dataTable;
        }

        /// <summary>
        /// 执行一个带参数的SQL语句(更新，增加，删除)
        /// </summary>
        /// <returns>影响的行数</returns>
        public static int ExecuteNonQuery(string cmdText, params OleDbParameter[] commandParameters)
        {
            // Uses the configured connection string with plain SQL text.
            return ExecuteNonQuery(ConnectionString, CommandType.Text, cmdText, commandParameters);
        }

        /// <summary>
        /// 执行命令语句(更新，增加，删除)，使用指定的连接字符串
        /// </summary>
        /// <returns>影响的行数</returns>
        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand command = new OleDbCommand();

            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                PrepareCommand(command, connection, null, cmdType, cmdText, commandParameters);
                int retval = command.ExecuteNonQuery();
                command.Parameters.Clear();
                return retval;
            }
        }

        /// <summary>
        /// 在指定事务中执行一个SQL语句
        /// </summary>
        /// <returns>影响的行数</returns>
        public static int ExecuteNonQuery(OleDbTransaction trans, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand command = new OleDbCommand();

            PrepareCommand(command, trans.Connection, trans, cmdType, cmdText, commandParameters);
            int retval = command.ExecuteNonQuery();
            command.Parameters.Clear();

            return retval;
        }

        /// <summary>
        /// 执行一个带参数的只读SQL语句，读取器关闭时连接随之关闭
        /// </summary>
        public static OleDbDataReader ExecuteReader(string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand command = new OleDbCommand();
            OleDbConnection connection = CreateConnection();

            try
            {
                PrepareCommand(command, connection, null, CommandType.Text, cmdText, commandParameters);
                // CloseConnection ties the connection's life to the reader, so the caller must
                // close or dispose the reader to release the connection.
                OleDbDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                command.Parameters.Clear();
                return reader;
            }
            catch
            {
                // On failure no reader owns the connection, so it is closed here before the
                // exception is rethrown.
                connection.Close();
                throw;
            }
        }

        /// <summary>
        /// 执行一个返回第一行、第一列数据的SQL语句，使用指定的连接字符串
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbCommand command = new OleDbCommand();

            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                PrepareCommand(command, connection, null, cmdType, cmdText, commandParameters);
                // Returns null when the query yields no rows, and DBNull.Value when the first cell
                // is null.
                object val = command.ExecuteScalar();
                command.Parameters.Clear();
                return val;
            }
        }

        /// <summary>
        /// 执行一个返回第一行、第一列数据的SQL语句
        /// </summary>
        public static object GetOneValue(string cmdText)
        {
            return ExecuteScalar(ConnectionString, CommandType.Text, cmdText);
        }

        /// <summary>
        /// 执行SQL语句返回数据集
        /// </summary>
        public static DataSet GetDataSet(string cmdText)
        {
            return ExecuteDataSet(cmdText);
        }

        /// <summary>
        /// 执行SQL语句返回数据集并保存DataTable
        /// </summary>
        /// <param name="cmdTexts">SQL语句</param>
        /// <param name="tableNames">Table名</param>
        public static DataSet GetDataSetFromTables(string[] cmdTexts, string[] tableNames)
        {
            DataSet dataSet = new DataSet();
            OleDbCommand command = new OleDbCommand();
            OleDbDataAdapter adapter = new OleDbDataAdapter();

            using (OleDbConnection connection = CreateConnection())
            {
                // tableNames must be at least as long as cmdTexts; each query fills its own named
                // table, and a repeated name adds rows to the same table. The single command is
                // reused, and only its text changes because no parameters are passed.
                for (int i = 0; i < cmdTexts.Length; i++)
                {
                    PrepareCommand(command, connection, null, CommandType.Text, cmdTexts[i], null);
                    adapter.SelectCommand = command;
                    adapter.Fill(dataSet, tableNames[i]);
                }
            }

            return dataSet;
        }

        /// <summary>
        /// 执行一个SQL语句更新
        /// </summary>
        /// <returns>影响的行数</returns>
        public static int ExecuteUpdate(string cmdText)
        {
            return ExecuteNonQuery(ConnectionString, CommandType.Text, cmdText);
        }

        /// <summary>
        /// 执行批量更新，创建一个连接事务
        /// </summary>
        /// <param name="cmdTexts">SQL语句组</param>
        public static void ExecuteUpdate(string[] cmdTexts)
        {
            using (OleDbConnection connection = CreateConnection())
            {
                // Opened here because BeginTransaction needs an open connection.
                connection.Open();
                using (OleDbTransaction trans = connection.BeginTransaction())
                {
                    // An exception from any statement skips the Commit below.
                    ExecuteUpdate(trans, cmdTexts);

                    // 所有语句一起提交，出错时事务释放即回滚
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// 在指定事务中执行批量更新
        /// </summary>
        /// <param name="trans">事务</param>
        /// <param name="cmdTexts">SQL语句组</param>
        public static void ExecuteUpdate(OleDbTransaction trans, string[] cmdTexts)
        {
            OleDbCommand command = new OleDbCommand();
            command.Connection = trans.Connection;
            command.Transaction = trans;

            for (int i = 0; i < cmdTexts.Length; i++)
            {
                // Blank or whitespace-only entries are skipped, so an array with empty slots is
                // accepted; a null entry throws at Trim.
                if (!string.IsNullOrEmpty(cmdTexts[i].Trim()))
                {
                    command.CommandText = cmdTexts[i];
                    // Statements run in array order inside the caller's transaction; nothing is
                    // committed here.
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 执行数据集更新
        /// </summary>
        /// <param name="dsInfo">数据集</param>
        /// <param name="cmdTexts">SQL语句</param>
        /// <param name="tableNames">表名称</param>
        /// <param name="coherenceFlag">是否一致提交</param>
        /// <returns>true/false</returns>
        public static bool UpdateDataSet(DataSet dsInfo, string[] cmdTexts, string[] tableNames, bool coherenceFlag)
        {
            bool successFlag = true;
            DataSet ds = new DataSet();

            using (OleDbConnection connection = CreateConnection())
            {
                connection.Open();
                using (OleDbTransaction transaction = connection.BeginTransaction())
                {
                    // For each table, the select statement loads current rows into ds inside the
                    // transaction, the command builder derives insert, update and delete commands
                    // from that select, and Update writes the merged changes, so each select must
                    // return the table's key columns.
                    for (int i = 0; i < cmdTexts.Length; i++)
                    {
                        // 每张表用自己的适配器和命令生成器，更新命令按该表生成
                        OleDbDataAdapter adapter = new OleDbDataAdapter();
                        OleDbCommand command = new OleDbCommand();
                        PrepareCommand(command, connection, transaction, CommandType.Text, cmdTexts[i], null);

                        adapter.SelectCommand = command;
                        // The builder attaches itself to the adapter; no reference is kept because
                        // it only has to exist when Update generates the commands.
                        new OleDbCommandBuilder(adapter);
                        adapter.Fill(ds, tableNames[i]);

                        // 把调用方的行（含行状态）合并进刚取得的表，只提交有变化的行
                        ds.Merge(dsInfo.Tables[tableNames[i]]);
                        // Update returns how many rows were written for this table.
                        int rows = adapter.Update(ds, tableNames[i]);
                        // With coherenceFlag set, a table that writes no rows fails the whole
                        // batch: for two tables where only the first has changes, the first writes
                        // its rows, the second returns 0, and the rollback below undoes both
                        // before false is returned. Without coherenceFlag a count of 0 is
                        // accepted.
                        if (coherenceFlag && rows == 0)
                        {
                            successFlag = false;
                            break;
                        }

                        // Marks every row in ds as unchanged before the next table is loaded into
                        // the same DataSet.
                        ds.AcceptChanges();
                    }

                    if (successFlag)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        // An exception raised inside the loop reaches neither branch; it
                        // propagates, and disposing the transaction rolls it back.
                        transaction.Rollback();
                    }
                }
            }

            return successFlag;
        }
    }
}
