/*
 * Wraps an ADO.NET DbProviderFactory so that connections, commands, parameters, adapters and
 * command builders all come from one provider. SQL text or stored procedures run through overload
 * families that open and dispose their own connection, use a caller's connection, or join a
 * caller's transaction. The ExecuteDataSet, ExecuteDataTable, ExecuteNonQuery, ExecuteReader and
 * ExecuteScalar overloads each follow the same steps: create the command with CreateCommand, let
 * PrepareCommand open the connection and attach transaction and parameters, run it, then clear its
 * parameters. Parameter names pass through the virtual BuildParameterName, so subclasses can add
 * their provider's prefix. A static, synchronized cache stores parameter arrays for every instance
 * and hands out clones of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Zalvovik.PelmeRia.DataCollection.DBUtility
{
    /// <summary>
    /// 数据库访问类
    /// </summary>
    public abstract class Database
    {
        /// <summary>
        /// 参数缓冲
        /// </summary>
        private static Hashtable parameterCache
            = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        private readonly string connectionString;

        /// <summary>
        /// 数据提供程序工厂
        /// </summary>
        private DbProviderFactory dbProviderFactory;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="dbProviderFactory">数据提供程序工厂</param>
        protected Database(string connectionString, DbProviderFactory dbProviderFactory)
        {
            // The string is kept exactly as given and copied onto every connection that
            // CreateConnection makes; it is not parsed here.
            this.connectionString = connectionString;
            // The factory decides the concrete connection, command, parameter, adapter and
            // command-builder types for every object this class creates.
            this.dbProviderFactory = dbProviderFactory;
        }

        /// <summary>
        /// 取得数据库连接字符串
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return connectionString;
            }
        }

        /// <summary>
        /// 创建数据库连接
        /// </summary>
        /// <returns>数据库连接</returns>
        public virtual DbConnection CreateConnection()
        {
            // Each call returns a new connection that is not open. Callers who use it directly
            // must open and dispose it themselves; the execute overloads open it through
            // PrepareCommand.
            DbConnection connection = dbProviderFactory.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        /// <param name="connection">数据库连接</param>
        /// <param name="isolationLevel">事务隔离级别</param>
        /// <returns></returns>
        public DbTransaction BeginTransaction(DbConnection connection, IsolationLevel isolationLevel)
        {
            // Only a connection that is not already Open gets opened, so a caller may pass an open
            // one. The connection is left open in either case.
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }

            // The isolationLevel argument is passed on, so the transaction starts at the
            // requested level.
            DbTransaction transaction = connection.BeginTransaction(isolationLevel);

            return transaction;
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        /// <param name="connection">数据库连接</param>
        /// <returns></returns>
        public DbTransaction BeginTransaction(DbConnection connection)
        {
            // Unspecified leaves the isolation level to the provider's default.
            return this.BeginTransaction(connection, IsolationLevel.Unspecified);
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        /// <param name="transaction">事务</param>
        public void CommitTransaction(IDbTransaction transaction)
        {
            // This only forwards to the transaction. The connection stays open, and closing it is
            // left to whoever created it.
            transaction.Commit();
        }

        /// <summary>
        /// 回滚事务
        /// </summary>
        /// <param name="transaction">事务</param>
        public void RollbackTransaction(IDbTransaction transaction)
        {
            // As with commit, this undoes the transaction's work without closing its connection.
            transaction.Rollback();
        }

        /// <summary>
        /// 建立参数名称
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <returns>参数名称</returns>
        public virtual string BuildParameterName(string name)
        {
            // The base adds no prefix, so names stay as the caller wrote them. Every parameter
            // created or looked up in this class passes through here, which lets a subclass add a
            // marker such as '@' in one place.
            return name;
        }

        /// <summary>
        /// 建立参数
        /// </summary>
        protected virtual DbParameter CreateParameter(string name)
        {
            // The concrete parameter type comes from the provider factory, so it matches the
            // commands built by CreateCommand.
            DbParameter parameter = dbProviderFactory.CreateParameter();
            // The name goes through the virtual BuildParameterName, so in a subclass that prefixes
            // '@', CreateParameter("Id") yields a parameter named "@Id".
            parameter.ParameterName = this.BuildParameterName(name);

            return parameter;
        }

        /// <summary>
        /// 建立SQL语句缺省参数 不包括返回参数
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="dbType">类型</param>
        /// <returns>返回数据参数</returns>
        public virtual DbParameter CreateParameter(string name, DbType dbType)
        {
            // The named parameter is built first and only its type is set here; its Value stays
            // unset.
            DbParameter parameter = this.CreateParameter(name);
            parameter.DbType = dbType;

            return parameter;
        }

        /// <summary>
        /// 建立SQL语句缺省参数 不包括返回参数 
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="dbType">类型</param>
        /// <param name="value">参数数据</param>
        /// <returns>返回数据参数</returns>
        public virtual DbParameter CreateParameter(string name, DbType dbType, object value)
        {
            // This goes through the virtual two-argument overload, so a subclass that overrides it
            // for some DbType also shapes the parameters built here.
            DbParameter parameter = this.CreateParameter(name, dbType);
            // A null value becomes DBNull.Value because ADO.NET treats a parameter whose Value is
            // null as not supplied, whereas DBNull.Value is sent as SQL NULL.
            parameter.Value = (value == null) ? DBNull.Value : value;

            return parameter;
        }

        /// <summary>
        /// 为dbCommand或dbDataAdapter（SqlCommand或SqlDataAdapter）
        /// 添加参数（参数名称）
        /// </summary>
        /// <param name="command">SqlCommand</param>
        /// <param name="name">参数名称</param>
        public void AddParameter(DbCommand command, string name)
        {
            // The parameter is added with no type and no value; these can be set later, for
            // example with SetParameterValue.
            DbParameter parameter = CreateParameter(name);
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// 为dbCommand或dbDataAdapter（SqlCommand或SqlDataAdapter）
        /// 添加参数（参数名称/数据类型）
        /// </summary>
        /// <param name="command">SqlCommand</param>
        /// <param name="name">参数名称</param>
        /// <param name="dbType">数据类型</param>
        public void AddParameter(DbCommand command, string name, DbType dbType)
        {
            // The parameter is added with its type set but no value.
            DbParameter parameter = CreateParameter(name, dbType);
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// 为dbCommand或dbDataAdapter（SqlCommand或SqlDataAdapter）
        /// 添加参数（参数名称/数据类型/数据值）
        /// </summary>
        /// <param name="command">SqlCommand</param>
        /// <param name="name">参数名称</param>
        /// <param name="dbType">数据类型</param>
        /// <param name="value">数据值</param>
        public void AddParameter(DbCommand command, string name, DbType dbType, object value)
        {
            // A null value is stored as DBNull.Value by CreateParameter.
            DbParameter parameter = CreateParameter(name, dbType, value);
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// 设置执行命令语句参数值
        /// 如：UPDATE [Table] SET Column = @Value
        /// </summary>
        /// <param name="command">执行命令</param>
        /// <param name="parameterName">参数名</param>
        /// <param name="value">设置参数值</param>
        public virtual void SetParameterValue(DbCommand command, string parameterName, object value)
        {
            // The name is rebuilt the same way as when the parameter was created, so passing "Id"
            // finds "@Id" on providers that prefix. A name not in the collection makes the indexer
            // throw, and a null value is sent as DBNull.Value.
            command.Parameters[this.BuildParameterName(parameterName)].Value = value ?? DBNull.Value;
        }

        /// <summary>
        /// 准备Command公共对象
        /// </summary>
        /// <param name="commandType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="commandText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <returns>SqlCommand公共对象</returns>
        public DbCommand CreateCommand(CommandType commandType, string commandText)
        {
            // The command has no connection yet; PrepareCommand or the caller must attach one
            // before it runs.
            DbCommand command = dbProviderFactory.CreateCommand();

            command.CommandType = commandType;
            command.CommandText = commandText;

            return command;
        }

        /// <summary>
        /// 准备DataAdapter公共对象
        /// </summary>
        /// <returns>DataAdapter公共对象</returns>
        public DbDataAdapter GetDataAdapter()
        {

            // The adapter comes with no commands. The overload below sets SelectCommand, and
            // CreateCommandBuilder can derive the write commands.
            DbDataAdapter adapter = dbProviderFactory.CreateDataAdapter();

            return adapter;
        }

        /// <summary>
        /// 准备DataAdapter公共对象
        /// </summary>
        /// <param name="command">SqlCommand</param>
        /// <returns>DataAdapter公共对象</returns>
        public DbDataAdapter GetDataAdapter(DbCommand command)
        {
            DbDataAdapter adapter = this.GetDataAdapter();
            // Only the select command is set, which is all that Fill needs.
            adapter.SelectCommand = command;

            return adapter;
        }

        /// <summary>
        /// 准备执行一个查询，设置命令的属性
        /// </summary>
        /// <param name="command">命令SqlCommand</param>
        /// <param name="connection">连接SqlConnection</param>
        /// <param name="transaction">事务SqlTransaction</param>
        /// <param name="commandType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="commandText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">执行语句带的参数值</param>
        protected static void PrepareCommand(
            DbCommand command, DbConnection connection, DbTransaction transaction,
             CommandType commandType, string commandText, DbParameter[] commandParameters)
        {
            //设置连接
            if (connection.State != ConnectionState.Open)
            {
                // Any state other than Open leads to an Open call. A closed connection passed in
                // by a caller is therefore opened here and is still open when the method returns.
                connection.Open();
            }
            command.Connection = connection;

            // Text and type are set again even though CreateCommand already set them. This lets
            // GetDataSetFromTables reuse one bare command for several statements.
            command.CommandText = commandText;

            //设置事务 
            if (transaction != null)
            {
                // With no transaction, the command's Transaction property is left as it was, which
                // is null for the freshly created commands used here.
                command.Transaction = transaction;
            }

            command.CommandType = commandType;

            //设置参数
            if (commandParameters != null)
            {
                // Parameters are appended, not replaced, so a command prepared twice without
                // clearing would carry both sets. The execute methods clear them after running.
                foreach (DbParameter parm in commandParameters)
                    command.Parameters.Add(parm);
            }
        }

        /// <summary>
        /// 执行一个SQL语句，返回DataSet
        /// 创建一个新的SqlConnection
        /// </summary>
        /// <param name="cmdText">执行语句</param>
        /// <returns>返回一个DataSet对象</returns>
        public virtual DataSet ExecuteDataSet(string cmdText)
        {
            // The whole parameter array is passed as null, and PrepareCommand skips it.
            return this.ExecuteDataSet(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// 执行一个带参数的SQL语句，返回DataSet
        /// 创建一个新的SqlConnection
        /// </summary>
        /// <param name="cmdText">执行语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns>返回一个DataSet对象</returns>
        public virtual DataSet ExecuteDataSet(string cmdText, params DbParameter[] commandParameters)
        {
            return this.ExecuteDataSet(CommandType.Text, cmdText, commandParameters);
        }

        /// <summary>
        /// 执行命令语句返回数据集
        /// </summary>
        /// <param name="cmdType">SQL语句类型</param>
        /// <param name="cmdText">执行语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns>返回数据集</returns>
        public virtual DataSet ExecuteDataSet(CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            // Both the command and its connection are created here, and the using block disposes
            // the connection, so the returned DataSet holds no open resources.
            DbCommand dbCommand = this.CreateCommand(cmdType, cmdText);

            using (DbConnection connection = this.CreateConnection())
            {
                PrepareCommand(dbCommand, connection, null, cmdType, cmdText, commandParameters);

                DataSet dataSet = new DataSet();
                DbDataAdapter dataAdapter = this.GetDataAdapter(dbCommand);
                // PrepareCommand has already opened the connection, so Fill leaves it open; it is
                // closed explicitly below.
                dataAdapter.Fill(dataSet);

                //清空Command参数
                dbCommand.Parameters.Clear();

                // The connection is closed here on success. If Fill throws, this is skipped, but
                // disposing the connection at the end of the using block still closes it.
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }

                return dataSet;
            }
        }

        /// <summary>
        /// 执行一个SQL语句，返回DataSet
        /// </summary>
        /// <param name="conn">SqlConnection</param>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">执行语句带的参数值</param>
        /// <returns>返回一个DataSet对象</returns>
        public virtual DataSet ExecuteDataSet(DbConnection conn, CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            // The caller's connection is used and opened by PrepareCommand if it was closed. It is
            // left open afterwards, and closing it is the caller's job.
            DbCommand dbCommand = this.CreateCommand(cmdType, cmdText);

            PrepareCommand(dbCommand, conn, null, cmdType, cmdText, commandParameters);

            DataSet dataSet = new DataSet();
            DbDataAdapter dataAdapter = this.GetDataAdapter(dbCommand);
            dataAdapter.Fill(dataSet);

            //清空Command参数
            dbCommand.Parameters.Clear();

            return dataSet;
        }

        /// <summary>
        /// 执行一个SQL语句，返回DataSet
        /// </summary>
        /// <param name="trans">SqlTransaction</param>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">执行语句带的参数值</param>
        /// <returns>返回一个DataSet对象</returns>
        public virtual DataSet ExecuteDataSet(DbTransaction trans, CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {

            DbCommand dbCommand = this.CreateCommand(cmdType, cmdText);

            // The command runs on the transaction's own connection and inside that transaction;
            // nothing is committed here.
            PrepareCommand(dbCommand, trans.Connection, trans, cmdType, cmdText, commandParameters);

            DataSet dataSet = new DataSet();
            DbDataAdapter dataAdapter = this.GetDataAdapter(dbCommand);
            dataAdapter.Fill(dataSet);

            //清空Command参数
            dbCommand.Parameters.Clear();

            return dataSet;
        }

        /// <summary>
        /// 执行一个SQL语句，返回DataTable
        /// 创建一个新的SqlConnection
        /// </summary>
        /// <param name="cmdText">执行语句</param>
        /// <returns>返回一个DataTable对象</returns>
        public virtual DataTable ExecuteDataTable(string cmdText)
        {
            // Null is passed as the parameter array, as in the DataSet variant, so no parameters
            // are added.
            return ExecuteDataTable(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// 执行一个带参数的SQL语句，返回DataTable
        /// 创建一个新的SqlConnection
        /// </summary>
        /// <param name="cmdText">执行语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns>返回一个DataTable对象</returns>
        public virtual DataTable ExecuteDataTable(string cmdText, params DbParameter[] commandParameters)
        {
            return this.ExecuteDataTable(CommandType.Text, cmdText, commandParameters);
        }

        /// <summary>
        /// 执行一个SQL语句，返回DataTable
        /// 创建一个新的SqlConnection
        /// </summary>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">存储过程的名字或者SQL语句</param>
        /// <param name="commandParameters">可变的参数</param>
        /// <returns>返回一个DataTable对象</returns>
        public virtual DataTable ExecuteDataTable(CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            // This follows the same pattern as the own-connection ExecuteDataSet but fills a
            // single DataTable, which Fill loads from the first result set only.
            DbCommand dbCommand = this.CreateCommand(cmdType, cmdText);

            using (DbConnection conn = this.CreateConnection())
            {
                PrepareCommand(dbCommand, conn, null, cmdType, cmdText, commandParameters);

                DataTable dataTable = new DataTable();
                DbDataAdapter dataAdapter = this.GetDataAdapter(dbCommand);
                dataAdapter.Fill(dataTable);

                //清空Command参数
                dbCommand.Parameters.Clear();

                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }

                return dataTable;
            }
        }

        /// <summary>
        /// 执行一个SQL语句，返回DataTable
        /// </summary>
        /// <param name="conn">SqlConnection</param>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">执行语句带的参数值</param>
        /// <returns></returns>
        public virtual DataTable ExecuteDataTable(DbConnection conn, CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            // The caller's connection is opened if needed and left open for the caller to close.
            DbCommand dbCommand = this.CreateCommand(cmdType, cmdText);

            PrepareCommand(dbCommand, conn, null, cmdType, cmdText, commandParameters);

            DataTable dataTable = new DataTable();
            DbDataAdapter dataAdapter = this.GetDataAdapter(dbCommand);
            dataAdapter.Fill(dataTable);

            //清空Command参数
            dbCommand.Parameters.Clear();

            return dataTable;
        }

        /// <summary>
        /// 执行一个SQL语句，返回DataTable
        /// </summary>
        /// <param name="trans">SqlTransaction</param>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">执行语句带的参数值</param>
        /// <returns>返回一个DataTable对象</returns>
        public virtual DataTable ExecuteDataTable(DbTransaction trans, CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            DbCommand dbCommand = this.CreateCommand(cmdType, cmdText);

            // The query reads inside the caller's transaction on that transaction's connection,
            // and nothing is committed.
            PrepareCommand(dbCommand, trans.Connection, trans, cmdType, cmdText, commandParameters);

            DataTable dataTable = new DataTable();
            DbDataAdapter dataAdapter = this.GetDataAdapter(dbCommand);
            dataAdapter.Fill(dataTable);

            //清空Command参数
            dbCommand.Parameters.Clear();

            return dataTable;
        }

        /// <summary>
        /// 执行一个SQL语句
        /// 创建一个新的SqlConnection
        /// </summary>
        /// <param name="cmdText">执行语句</param>
        /// <returns></returns>
        public virtual int ExecuteNonQuery(string cmdText)
        {
            return this.ExecuteNonQuery(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// 执行一个带参数的SQL语句
        /// 创建一个新的SqlConnection
        /// </summary>
        /// <param name="cmdText">执行语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public virtual int ExecuteNonQuery(string cmdText, params DbParameter[] commandParameters)
        {
            return this.ExecuteNonQuery(CommandType.Text, cmdText, commandParameters);
        }

        /// <summary>
        /// 执行命令语句(更新，增加，删除)
        /// </summary>
        /// <param name="cmdType">SQL语句类型</param>
        /// <param name="cmdText">执行语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns>影响的行数</returns>
        public virtual int ExecuteNonQuery(CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            // The connection that PrepareCommand opens is closed when the using block disposes it,
            // including when ExecuteNonQuery throws.
            DbCommand dbCommand = this.CreateCommand(cmdType, cmdText);

            using (DbConnection conn = this.CreateConnection())
            {
                //执行命令
                PrepareCommand(dbCommand, conn, null, cmdType, cmdText, commandParameters);

                // This is the provider's affected-row count; SqlClient reports -1 for statements
                // other than INSERT, UPDATE and DELETE.
                int retval = dbCommand.ExecuteNonQuery();

                //清空Command参数
                dbCommand.Parameters.Clear();

                return retval;
            }
        }

        /// <summary>
        /// 执行一个SQL语句,带连接
        /// </summary>
        /// <param name="conn">SqlConnection</param>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">执行语句带的参数值</param>
        /// <returns></returns>
        public virtual int ExecuteNonQuery(DbConnection conn, CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            DbCommand dbCommand = this.CreateCommand(cmdType, cmdText);

            // The caller's connection is opened if needed and stays open afterwards.
            PrepareCommand(dbCommand, conn, null, cmdType, cmdText, commandParameters);

            int val = dbCommand.ExecuteNonQuery();

            //清空Command参数
            dbCommand.Parameters.Clear();

            return val;
        }

        /// <summary>
        /// 执行一个SQL语句,带事务
        /// </summary>
        /// <param name="trans">SqlTransaction</param>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">执行语句带的参数值</param>
        /// <returns></returns>
        public virtual int ExecuteNonQuery(DbTransaction trans, CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            DbCommand dbCommand = this.CreateCommand(cmdType, cmdText);

            // The statement joins the caller's transaction and is not committed here, so its
            // effects become permanent only when the caller commits.
            PrepareCommand(dbCommand, trans.Connection, trans, cmdType, cmdText, commandParameters);

            int val = dbCommand.ExecuteNonQuery();

            //清空Command参数
            dbCommand.Parameters.Clear();

            return val;
        }

        /// <summary>
        /// 执行一个只读SQL语句
        /// 创建一个新的SqlConnection
        /// </summary>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <returns></returns>
        public virtual DbDataReader ExecuteReader(string cmdText)
        {
            return this.ExecuteReader(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// 执行一个带参数的只读SQL语句
        /// 创建一个新的SqlConnection
        /// </summary>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public virtual DbDataReader ExecuteReader(string cmdText, params DbParameter[] commandParameters)
        {
            return this.ExecuteReader(CommandType.Text, cmdText, commandParameters);
        }

        /// <summary>
        /// 执行一个带参数的只读SQL语句
        /// 创建一个新的SqlConnection
        /// </summary>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public virtual DbDataReader ExecuteReader(CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            DbCommand dbCommand = this.CreateCommand(cmdType, cmdText);

            // The connection is not wrapped in using, because the returned reader must keep it
            // open. CommandBehavior.CloseConnection makes closing the reader close the connection,
            // so the caller must close or dispose the reader.
            DbConnection conn = this.CreateConnection();

            try
            {
                PrepareCommand(dbCommand, conn, null, cmdType, cmdText, commandParameters);
                DbDataReader returnReader = dbCommand.ExecuteReader(CommandBehavior.CloseConnection);

                dbCommand.Parameters.Clear();

                return returnReader;
            }
            catch
            {
                // If preparation or execution fails, no reader exists to own the connection, so it
                // is closed here before the exception is rethrown unchanged.
                conn.Close();

                throw;
            }
        }

        /// <summary>
        /// 执行一个带连接的只读SQL语句
        /// </summary>
        /// <param name="conn">SqlConnection</param>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public virtual DbDataReader ExecuteReader(DbConnection conn, CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            // The caller's connection is opened here if needed.
            DbCommand dbCommand = this.CreateCommand(cmdType, cmdText);

            PrepareCommand(dbCommand, conn, null, cmdType, cmdText, commandParameters);

            // CloseConnection applies to the caller's connection too: closing the returned reader
            // also closes that connection.
            DbDataReader returnReader = dbCommand.ExecuteReader(CommandBehavior.CloseConnection);

            dbCommand.Parameters.Clear();

            return returnReader;
        }

        /// <summary>
        /// 执行一个带事务的只读SQL语句
        /// </summary>
        /// <param name="trans">SqlTransaction</param>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public virtual DbDataReader ExecuteReader(DbTransaction trans, CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            DbCommand dbCommand = this.CreateCommand(cmdType, cmdText);

            PrepareCommand(dbCommand, trans.Connection, trans, cmdType, cmdText, commandParameters);

            // Closing this reader leaves the transaction's connection open, so the transaction
            // can go on and be committed afterwards.
            DbDataReader returnReader = dbCommand.ExecuteReader();

            dbCommand.Parameters.Clear();

            return returnReader;
        }

        /// <summary>
        /// 执行一个返回第一行、第一列数据的SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>返回值的object类型</returns>
        public virtual object ExecuteScalar(string cmdText)
        {
            return this.ExecuteScalar(CommandType.Text, cmdText, null);
        }

        /// <summary>
        /// 执行一个返回第一行、第一列数据的SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="commandParameters">参数</param>
        /// <returns>返回值的object类型</returns>
        public virtual object ExecuteScalar(string cmdText, params DbParameter[] commandParameters)
        {
            return this.ExecuteScalar(CommandType.Text, cmdText, commandParameters);
        }

        /// <summary>
        /// 执行一个返回第一行、第一列数据的SQL语句
        /// </summary>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">参数</param>
        /// <returns>返回值的object类型</returns>
        public virtual object ExecuteScalar(CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            DbCommand cmd = this.CreateCommand(cmdType, cmdText);

            // The connection is disposed by the using block once the value has been read.
            using (DbConnection conn = this.CreateConnection())
            {
                PrepareCommand(cmd, conn, null, cmdType, cmdText, commandParameters);
                // ExecuteScalar returns the first column of the first row. It returns null when
                // there are no rows and DBNull.Value when that column holds NULL.
                object val = cmd.ExecuteScalar();
                cmd.Parameters.Clear();

                return val;
            }
        }

        /// <summary>
        /// 执行一个返回第一行、第一列数据的SQL语句
        /// </summary>
        /// <param name="conn">SqlConnection</param>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public virtual object ExecuteScalar(DbConnection conn, CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            // This runs on the caller's connection, which stays open afterwards.
            DbCommand cmd = this.CreateCommand(cmdType, cmdText);

            PrepareCommand(cmd, conn, null, cmdType, cmdText, commandParameters);
            object val = cmd.ExecuteScalar();
            cmd.Parameters.Clear();

            return val;
        }

        /// <summary>
        /// 执行一个返回第一行、第一列数据的SQL语句
        /// </summary>
        /// <param name="trans">SqlTransaction</param>
        /// <param name="cmdType">命令类型，如果是SQL语句就缺省，如果是存储过程就用存储过程类型</param>
        /// <param name="cmdText">命令字符串，如果是SQL语句就SQL Text，如果是存储过程就是过程名称</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public virtual object ExecuteScalar(DbTransaction trans, CommandType cmdType, string cmdText, params DbParameter[] commandParameters)
        {
            DbCommand cmd = this.CreateCommand(cmdType, cmdText);

            // The query runs inside the caller's transaction and does not commit it.
            PrepareCommand(cmd, trans.Connection, trans, cmdType, cmdText, commandParameters);
            object val = cmd.ExecuteScalar();
            cmd.Parameters.Clear();

            return val;
        }

        /// <summary>
        /// 缓存存储过程参数
        /// </summary>
        /// <param name="cacheKey">缓存键值</param>
        /// <param name="commandParameters">存储过程参数</param>
        public static void CacheParameters(string cacheKey, params DbParameter[] commandParameters)
        {
            // The caller's array itself is stored under the key, replacing any earlier entry. The
            // cache is static, so every Database instance and every provider shares it, and later
            // changes to the stored array show through it.
            parameterCache[cacheKey] = commandParameters;
        }

        /// <summary>
        /// 取得缓存的存储过程参数副本
        /// </summary>
        /// <param name="cacheKey">缓存键值</param>
        /// <returns>存储过程参数</returns>
        public static DbParameter[] GetCachedParameters(string cacheKey)
        {
            // A missing key yields null from the Hashtable indexer, and this is returned as null
            // rather than as an empty array.
            DbParameter[] cachedParms = (DbParameter[])parameterCache[cacheKey];

            if (cachedParms == null)
            {
                return null;
            }

            // Each parameter is cloned so callers can set values and add the clones to their own
            // commands without changing the cached set. Every cached parameter must implement
            // ICloneable, or the cast throws.
            DbParameter[] clonedParms = new DbParameter[cachedParms.Length];

            for (int i = 0, j = cachedParms.Length; i < j; i++)
                clonedParms[i] = (DbParameter)((ICloneable)cachedParms[i]).Clone();

            return clonedParms;
        }

        /// <summary>
        /// 清空存储过程参数缓存
        /// </summary>
        public static void ClearParameterCache()
        {
            // This empties the shared cache for all instances at once.
            parameterCache.Clear();
        }

        #region 扩展方法

        /// <summary>
        /// 创建命令生成器
        /// </summary>
        /// <param name="daAdapter">DataAdapter</param>
        /// <returns>返回DbCommandBuilder</returns>
        public DbCommandBuilder CreateCommandBuilder(DbDataAdapter daAdapter)
        {
            // A command builder bound to an adapter generates its INSERT, UPDATE and DELETE
            // commands from the adapter's SelectCommand, which must return key columns.
            // UpdateDataSet depends on this.
            DbCommandBuilder commandBuilder = dbProviderFactory.CreateCommandBuilder();
            commandBuilder.DataAdapter = daAdapter;

            return commandBuilder;
        }

        /// <summary>
        /// 执行一个返回第一行、第一列数据的SQL语句
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>返回第一行第一列的值</returns>
        public object GetOneValue(string cmdText)
        {
            // No extra arguments are passed, so commandParameters arrives as an empty array rather
            // than null.
            return ExecuteScalar(CommandType.Text, cmdText);
        }

        /// <summary>
        /// 执行SQL语句返回数据集
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>数据集</returns>
        public DataSet GetDataSet(string cmdText)
        {
            // An empty parameter array is passed, so PrepareCommand adds nothing, just as with
            // null.
            return ExecuteDataSet(CommandType.Text, cmdText);
        }

        /// <summary>
        /// 执行SQL语句返回数据集并保存DataTable
        /// </summary>
        /// <param name="cmdTexts">SQL语句</param>
        /// <param name="tableNames">Table名</param>
        /// <returns>数据集</returns>
        public DataSet GetDataSetFromTables(string[] cmdTexts, string[] tableNames)
        {
            DataSet dataSet = new DataSet();

            // One command and one adapter serve every statement. PrepareCommand resets the text
            // and type on each pass, and because no parameters are passed, nothing builds up on
            // the command.
            DbCommand cmd = dbProviderFactory.CreateCommand();
            DbDataAdapter adapter = this.GetDataAdapter();

            using (DbConnection connection = this.CreateConnection())
            {
                // tableNames is read at the same index, so it needs at least as many entries as
                // cmdTexts. An empty cmdTexts returns an empty DataSet without opening the
                // connection.
                for (int i = 0; i < cmdTexts.Length; i++)
                {
                    // The first pass opens the connection, and later passes find it open and reuse
                    // it; the using block closes it after the loop.
                    PrepareCommand(cmd, connection, null, CommandType.Text, cmdTexts[i], null);
                    adapter.SelectCommand = cmd;
                    // Fill creates the named table, or adds rows to it if the name repeats. For
                    // example, two queries with tableNames {"A", "B"} yield tables A and B in one
                    // DataSet.
                    adapter.Fill(dataSet, tableNames[i]);
                }
            }

            return dataSet;
        }

        /// <summary>
        /// 执行SQL语句返回数据集并保存DataTable
        /// </summary>
        /// <param name="cmdTexts">SQL语句</param>
        /// <param name="tableNames">Table名</param>
        /// <param name="trans">事务</param>
        /// <returns>数据集</returns>
        public DataSet GetDataSetFromTables(string[] cmdTexts, string[] tableNames, DbTransaction trans)
        {
            DataSet dataSet = new DataSet();

            // This reuses one command and one adapter like the overload above, but runs on the
            // caller's transaction, whose connection is already open.
            DbCommand cmd = dbProviderFactory.CreateCommand();
            DbDataAdapter adapter = this.GetDataAdapter();

            for (int i = 0; i < cmdTexts.Length; i++)
            {
                // Every statement runs inside the caller's transaction, and nothing is committed
                // here.
                PrepareCommand(cmd, trans.Connection, trans, CommandType.Text, cmdTexts[i], null);
                adapter.SelectCommand = cmd;
                adapter.Fill(dataSet, tableNames[i]);
            }

            return dataSet;
        }


        /// <summary>
        /// 执行一个SQL语句更新
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <returns>影响的行数</returns>
        public virtual int ExecuteUpdate(string cmdText)
        {
            // An empty parameter array, not null, reaches PrepareCommand, which then adds nothing.
            int result = ExecuteNonQuery(CommandType.Text, cmdText, new DbParameter[] { });
            return result;
        }

        /// <summary>
        /// 在指定事务中执行一个更新
        /// </summary>
        /// <param name="cmdText">SQL语句</param>
        /// <param name="trans">事务</param>
        /// <returns>影响的行数</returns>
        public virtual int ExecuteUpdate(string cmdText, DbTransaction trans)
        {
            // The statement joins the caller's transaction, and committing is left to the caller.
            int result = ExecuteNonQuery(trans, CommandType.Text, cmdText, new DbParameter[] { });
            return result;
        }

        /// <summary>
        /// 执行批量更新，创建一个连接事务
        /// </summary>
        /// <param name="cmdTexts">SQL语句组</param>
        public virtual void ExecuteUpdate(string[] cmdTexts)
        {
            // The connection made here is disposed by its own using block; if a
            // statement throws, the using block disposes the transaction, which rolls back the
            // work.
            using (DbConnection connection = CreateConnection())
            using (DbTransaction trans = BeginTransaction(connection))
            {
                // One command carries every statement; its empty CommandText is replaced before
                // each ExecuteNonQuery.
                DbCommand cmd = CreateCommand(CommandType.Text, string.Empty);
                // The transaction's connection is the one that BeginTransaction opened, so the
                // command needs no PrepareCommand.
                cmd.Connection = trans.Connection;
                cmd.Transaction = trans;

                for (int i = 0; i < cmdTexts.Length; i++)
                {
                    // Entries that are empty or only whitespace are skipped. A null entry throws
                    // NullReferenceException at Trim, before the commit.
                    if (!string.IsNullOrEmpty(cmdTexts[i].Trim()))
                    {
                        cmd.CommandText = cmdTexts[i];
                        Console.WriteLine(i.ToString());
                        cmd.ExecuteNonQuery();
                    }
                }

                // The commit is reached only after every non-blank statement has run without
                // throwing, so the batch applies all or nothing.
                trans.Commit();
            }
        }

        /// <summary>
        /// 在指定事务中执行批量更新
        /// </summary>
        /// <param name="cmdText">SQL语句组</param>
        /// <param name="trans">事务</param>
        public void ExecuteUpdate(string[] cmdText, DbTransaction trans)
        {
            // This works on the caller's transaction and its already open connection, and it does
            // not commit; the caller decides.
            DbCommand cmd = CreateCommand(CommandType.Text, string.Empty);
            cmd.Connection = trans.Connection;
            cmd.Transaction = trans;

            for (int i = 0; i < cmdText.Length; i++)
            {
                // Blank entries are skipped, and a null entry throws at Trim.
                if (!string.IsNullOrEmpty(cmdText[i].Trim()))
                {
                    cmd.CommandText = cmdText[i];
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 执行批量更新，创建一个连接事务
        /// </summary>
        /// <param name="cmdTexts">SQL语句组</param>
        public virtual void ExecuteUpdate(IList<string> cmdTexts)
        {
            // This is the same all-or-nothing batch as the array overload, over any IList, with
            // the using blocks disposing the transaction and the connection.
            using (DbConnection connection = CreateConnection())
            using (DbTransaction trans = BeginTransaction(connection))
            {
                DbCommand cmd = CreateCommand(CommandType.Text, string.Empty);
                cmd.Connection = trans.Connection;
                cmd.Transaction = trans;

                foreach (string cmdt in cmdTexts)
                {
                    if (!string.IsNullOrEmpty(cmdt.Trim()))
                    {
                        cmd.CommandText = cmdt;
                        cmd.ExecuteNonQuery();
                    }
                }

                // Nothing is committed unless the foreach completes for every entry.
                trans.Commit();
            }
        }

        /// <summary>
        /// 在指定事务中执行批量更新
        /// </summary>
        /// <param name="cmdText">SQL语句组</param>
        /// <param name="trans">事务</param>
        public void ExecuteUpdate(IList<string> cmdText, DbTransaction trans)
        {
            DbCommand cmd = CreateCommand(CommandType.Text, string.Empty);
            cmd.Connection = trans.Connection;
            cmd.Transaction = trans;

            // Blank entries are skipped, and the caller's transaction is not committed here.
            for (int i = 0; i < cmdText.Count; i++)
            {
                if (!string.IsNullOrEmpty(cmdText[i].Trim()))
                {
                    cmd.CommandText = cmdText[i];
                    cmd.ExecuteNonQuery();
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
        public virtual bool UpdateDataSet(DataSet dsInfo, string[] cmdTexts, string[] tableNames, bool coherenceFlag)
        {
            // This stays true unless coherenceFlag is set and some table update writes no rows.
            bool successFlag = true;
            // This working DataSet is filled from the database. dsInfo is only read and merged in,
            // and is never updated or accepted.
            DataSet ds = new DataSet();

            using (DbConnection connection = CreateConnection())
            using (DbTransaction transaction = BeginTransaction(connection))
            {
                // One adapter is reused: each pass gives it a new SelectCommand and a fresh
                // command builder for that table.
                DbDataAdapter adapter = GetDataAdapter();

                for (int i = 0; i < cmdTexts.Length; i++)
                {
                    DbCommand command = CreateCommand(CommandType.Text, cmdTexts[i]);
                    // The command runs on the transaction's connection inside the transaction, so
                    // every table update below commits or rolls back together.
                    PrepareCommand(command, transaction.Connection, transaction, CommandType.Text, cmdTexts[i], null);

                    adapter.SelectCommand = command;
                    // The builder is not kept in a variable. Binding it to the adapter is enough
                    // for Update to get write commands derived from this table's select.
                    this.CreateCommandBuilder(adapter);
                    // The current database rows are loaded into ds under tableNames[i], which
                    // should also name a table in dsInfo.
                    adapter.Fill(ds, tableNames[i]);

                    // Merge lays dsInfo's rows over the loaded ones, matching by primary key where
                    // one exists and keeping their row states, so Update sees them as added,
                    // modified or deleted.
                    ds.Merge(dsInfo.Tables[tableNames[i]]);
                    int rows = adapter.Update(ds, tableNames[i]);
                    // Example: with coherenceFlag true and two tables, if the first update writes
                    // 3 rows and the second writes 0, the loop stops, both are rolled back, and
                    // false is returned. With coherenceFlag false, a zero count is ignored.
                    if (coherenceFlag && rows == 0)
                    {
                        successFlag = false;
                        break;
                    }

                    // The written rows are marked unchanged so they are not sent again when a
                    // later pass updates the same DataSet.
                    ds.AcceptChanges();
                }

                if (successFlag)
                {
                    transaction.Commit();
                }
                else
                {
                    // This also undoes the rows already written for earlier tables, since every
                    // table ran in this one transaction.
                    transaction.Rollback();
                }
            }

            return successFlag;
        }

        #endregion
    }
}
