/*
 * Static helpers that use ODBC to read query results into DataSets and write DataSet changes back
 * to a database. If the caller passes no connection string, they use an Access .mdb file in the
 * temp folder. Each method opens its own connection and closes it in finally, so calls share no
 * connection state. The read methods report failure by returning null with ErrMsg set, and the
 * update methods by returning false. The update methods first fill a working copy from the same
 * query, merge the caller's table into it, and let a command builder generate the write commands
 * that Update runs.
 */
using System;
using System.IO;
using System.Data.Odbc;
using System.Globalization;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange
{
    /// <summary>
    /// 数据交换、数据导出、数据导入错误定义
    /// 数据库访问类
    /// </summary>
    public abstract class DataExportClass
    {
        // 默认连接字符串
        public static readonly string ConnectionStringDefault = "DBQ=" + Path.GetTempPath() +
            "\\" + CommandInfo.SHOUJIAO_BAOPAN_TEMPLATE_FILE_NAME +
            ";Driver={Microsoft Access Driver (*.mdb)};" +
            "UID=admin;Pwd=YOUR_DB_PASSWORD";


        /// <summary>
        /// 从连接字符串所指向的数据库中，获取sql所指向的数据集
        /// </summary>
        /// <param name="ConnectionString">数据库连接字符串，如果为空字符串或NULL，则使用默认的连接字符串
        /// </param>
        /// <param name="query">query中包含的sql语句</param>
        /// <param name="ErrMsg">错误信息，如果成功获取，则为""，否则为错误信息</param>
        /// <returns>得到的数据集</returns>
        public static DataSet GetDataSet(string ConnectionString, string query, out string ErrMsg)
        {
            ErrMsg = "";
            // Declared outside try so finally can see it; it stays null if the constructor throws
            // on a malformed connection string.
            OdbcConnection conn = null;
            try
            {
                // 如果指定数据库连接字符串为空字符串或NULL，则使用默认的连接字符串
                if (string.IsNullOrEmpty(ConnectionString))
                {
                    conn = new OdbcConnection(ConnectionStringDefault);
                }
                else
                {
                    conn = new OdbcConnection(ConnectionString);
                }
                // A failed Open lands in the catch, so the caller gets null plus the driver's
                // message rather than an exception.
                conn.Open();// 打开数据库连接

                DataSet ds = new DataSet();// 生成结果数据集对象
                // 为了处理国际化，必须将区域设置为不敏感的
                ds.Locale = CultureInfo.InvariantCulture;
                OdbcDataAdapter adapter = new OdbcDataAdapter();
                // The connection is already open, so Fill leaves it open and the finally block is
                // what closes it.
                adapter.SelectCommand = new OdbcCommand(query, conn);// 设置适配器查询命令
                // 从数据库中填充数据集对象
                adapter.Fill(ds);
                // The returned DataSet is disconnected, so it stays usable after finally closes
                // the connection.
                return ds;
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                return null;
            }
            finally
            {
                // The state check covers both a null connection and one whose Open failed, so
                // Close is called only on a live connection.
                if (conn != null && conn.State == ConnectionState.Open)//用完数据库连接对象后，关闭连接
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 用指定的数据集更新连接字符数据库中sql语句所指向的表信息
        /// </summary>
        /// <param name="ConnectionString">数据库连接字符串，如果为空字符串或NULL，则使用默认的连接字符串
        /// </param>
        /// <param name="ds">指定的关联有表信息的结果集对象</param>
        /// <param name="query">sql语句</param>
        /// <param name="ErrMsg">错误信息，如果成功获取，则为""，否则为错误信息</param>
        /// <returns>表示成功（true）或失败（false）</returns>
        public static bool UpdateDataSet(string ConnectionString, DataSet ds, string query, out string ErrMsg)
        {
            ErrMsg = "";
            OdbcConnection conn = null;
            try
            {
                // 如果指定数据库连接字符串为空字符串或NULL，则使用默认的连接字符串
                if (string.IsNullOrEmpty(ConnectionString))
                {
                    conn = new OdbcConnection(ConnectionStringDefault);
                }
                else
                {
                    conn = new OdbcConnection(ConnectionString);
                }

                // Any exception from here on, including a failed Open, is turned into false with
                // its message in ErrMsg.
                conn.Open();// 打开数据库连接


                DataSet cloneDs = new DataSet();// 生成结果数据集对象
                // 为了处理国际化，必须将区域设置为不敏感的
                cloneDs.Locale = CultureInfo.InvariantCulture;
                OdbcDataAdapter adapter = new OdbcDataAdapter();
                adapter.SelectCommand = new OdbcCommand(query, conn);// 设置适配器查询命令
                // The builder derives INSERT, UPDATE and DELETE commands from the select at Update
                // time, so the query must return a key column for changed or deleted rows to be
                // written.
                OdbcCommandBuilder cmdBuilder = new OdbcCommandBuilder(adapter);
                // 从数据库中填充数据集对象
                adapter.Fill(cloneDs, "Table");
                // 合并指定的数据集对象
                cloneDs.Merge(ds.Tables[0]);
                // 将缓存数据集对象中的数据写回到数据库
                adapter.Update(cloneDs, "Table");
                // Reached only after Update has sent every added, modified or deleted row of
                // "Table" to the database.
                return true;
            }
            catch (Exception e)
            {
                // ErrMsg starts as an empty string here, so appending yields just the exception
                // message.
                ErrMsg += e.Message;
                return false;
            }
            finally
            {
                if (conn != null && conn.State == ConnectionState.Open)// 用完数据库连接对象后，关闭连接
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 用指定的数据集更新连接字符指定的数据库中sql语句所指向的表信息
        /// </summary>
        /// <param name="ConnectionString">数据库连接字符串，如果为空字符串或NULL，则使用默认的连接字符串
        /// </param>
        /// <param name="ds">指定的关联有表信息的结果集对象</param>
        /// <param name="sqlCommands">查询命令集合</param>
        /// <param name="tableNames">与查询命令相关联的表名集合</param>
        /// <param name="ErrMsg">错误信息，如果成功获取，则为""，否则为错误信息</param>
        /// <returns>表示成功（true）或失败（false）</returns>
        public static bool UpdateDataSet2(string ConnectionString, DataSet ds, string[] sqlCommands, string[] tableNames, out string ErrMsg)
        {
            ErrMsg = "";
            OdbcConnection conn = null;
            // Kept outside try so the catch block can roll back whatever part of the loop already
            // ran.
            OdbcTransaction trans = null;// 保存数据库事务对象
            try
            {
                // 如果指定数据库连接字符串为空字符串或NULL，则使用默认的连接字符串
                if (string.IsNullOrEmpty(ConnectionString))
                {
                    conn = new OdbcConnection(ConnectionStringDefault);
                }
                else
                {
                    conn = new OdbcConnection(ConnectionString);
                }
                // The connection must be open before BeginTransaction, which follows.
                conn.Open();// 打开数据库连接

                // 开始事务
                trans = conn.BeginTransaction();

                // One working DataSet and one adapter serve every command, and each result is kept
                // apart by its table name.
                DataSet cloneDs = new DataSet();// 生成结果数据集对象
                // 为了处理国际化，必须将区域设置为不敏感的
                cloneDs.Locale = CultureInfo.InvariantCulture;
                OdbcDataAdapter adapter = new OdbcDataAdapter();

                // 遍历查询命令集合部分
                for (int i = 0, count = sqlCommands.Length; i < count; i++)
                {
                    // 设置适配器查询命令
                    adapter.SelectCommand = new OdbcCommand(sqlCommands[i], conn, trans);
                    // sqlCommands[i], tableNames[i] and ds.Tables[i] are paired by index. With
                    // commands for tables A and B, A is filled, merged and written, then B. If
                    // writing B fails, the rollback also undoes A. A shorter tableNames array or
                    // ds.Tables collection throws inside the loop and ends in the same rollback.
                    OdbcCommandBuilder cmdBuilder = new OdbcCommandBuilder(adapter);
                    // 从数据库中填充数据集对象
                    adapter.Fill(cloneDs, tableNames[i]);
                    // 合并指定的数据集对象
                    cloneDs.Merge(ds.Tables[i]);
                    // 将缓存数据集对象中的数据写回到数据库
                    adapter.Update(cloneDs, tableNames[i]);
                }


                // 如果前面的部分没有抛出异常，则提交事务
                trans.Commit();
                // The commit comes only after every table was written, so callers see either all
                // updates or none.
                return true;
            }
            catch
            {
                // trans is still null when the failure came from building or opening the
                // connection, and then there is nothing to roll back.
                if (trans != null)
                {
                    trans.Rollback();
                }
                // The exception is not captured here, so ErrMsg keeps its initial empty value even
                // though the method returns false.
                return false;
            }
            finally
            {
                if (conn != null && conn.State == ConnectionState.Open)//用完数据库连接对象后，关闭连接
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 从连接字符串指向的数据库中，获取查询命令集合所指向的数据集
        /// </summary>
        /// <param name="ConnectionString">数据库连接字符串，如果为空字符串或NULL，则使用默认的连接字符串</param>
        /// <param name="sqlCommands">查询命令集合</param>
        /// <param name="tableNames">与查询命令相关联的表名集合</param>
        /// <param name="ErrMsg">错误信息，如果成功获取，则为""，否则为错误信息</param>
        /// <returns>得到的数据集</returns>
        public static DataSet GetDataSet2(string ConnectionString, string[] sqlCommands, string[] tableNames, out string ErrMsg)
        {
            ErrMsg = "";
            OdbcConnection conn = null;
            try
            {
                // 如果指定数据库连接字符串为空字符串或NULL，则使用默认的连接字符串
                if (string.IsNullOrEmpty(ConnectionString))
                {
                    conn = new OdbcConnection(ConnectionStringDefault);
                }
                else
                {
                    conn = new OdbcConnection(ConnectionString);
                }
                conn.Open();// 打开数据库连接

                // The DataSet uses the invariant culture, so sorting and comparing text in it does
                // not depend on the machine's regional settings.
                DataSet ds = new DataSet();// 生成结果数据集对象
                // 为了处理国际化，必须将区域设置为不敏感的
                ds.Locale = CultureInfo.InvariantCulture;
                // A single adapter is reused, with its select command replaced on each pass of the
                // loop.
                OdbcDataAdapter adapter = new OdbcDataAdapter();

                // An empty command array returns null with ErrMsg still empty, which is how a
                // caller can tell it apart from a failed query. The finally block still closes the
                // connection.
                if (sqlCommands.Length == 0)
                {
                    return null;
                }
                // 从传入的查询命令集合中取出一个一个查询，然后用查询结果填充数据集对象
                for (int i = 0, count = sqlCommands.Length; i < count; i++)
                {
                    // 设置适配器查询命令
                    adapter.SelectCommand = new OdbcCommand(sqlCommands[i], conn);
                    OdbcCommandBuilder cmdBuilder = new OdbcCommandBuilder(adapter);
                    // 从数据库中填充数据集对象
                    adapter.Fill(ds, tableNames[i]);
                }
                // The result holds one table per command, named by the matching entry in
                // tableNames.
                return ds;
            }
            catch (Exception e)
            {
                // A null or short tableNames array also ends up here as an exception message.
                ErrMsg = e.Message;
                return null;
            }
            finally
            {
                // This also runs after the early return for an empty command array, so that
                // connection is closed too.
                if (conn != null && conn.State == ConnectionState.Open)//用完数据库连接对象后，关闭连接
                {
                    conn.Close();
                }
            }
        }
    }
}
