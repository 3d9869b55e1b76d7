/*
 * Adapts Database to SQL Server Compact: the base gets the SqlCe provider factory, parameter names
 * get an '@' prefix, and binary parameters are built as Image parameters. The first instance
 * created in the process opens a test connection and upgrades the file in place if its format is
 * older. A static flag then skips this check for later instances.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Data.SqlServerCe;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Zalvovik.PelmeRia.DataCollection.DBUtility.SqlCe
{
    /// <summary>
    /// SqlCe数据库访问对象
    /// </summary>
    public class SqlCeDatabase : Database
    {
        /// <summary>
        /// 检查与修复数据库
        /// </summary>
        public static bool CheckDataBaseVersion = false;

        /// <summary>
        /// SqlCe数据库访问对象构造方法
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        public SqlCeDatabase(string connectionString)
            : base(connectionString, SqlCeProviderFactory.Instance)
        {
            // The flag is static, so the check runs once per process and only for the first
            // connection string. It is set only after the open succeeds or the upgrade finishes,
            // so a failure leaves it false and the next construction tries again.
            if (CheckDataBaseVersion == false)
            {
                try
                {
                    DbConnection tempConnection = this.CreateConnection();
                    tempConnection.Open();
                    tempConnection.Close();
                    tempConnection.Dispose();
                }
                catch (SqlCeInvalidDatabaseFormatException)
                {
                    // An older-format file is upgraded in place using the same connection string.
                    SqlCeEngine engine = new SqlCeEngine(connectionString);
                    engine.Upgrade();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    throw ex;
                }

                CheckDataBaseVersion = true;
            }
        }

        /// <summary>
        /// SQL语句参数标记
        /// </summary>
        protected char ParameterToken
        {
            get
            {
                return '@';
            }
        }

        /// <summary>
        /// 建立参数名称
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <returns>带参数标记的参数名称</returns>
        public override string BuildParameterName(string name)
        {
            if (name[0] != ParameterToken)
            {
                return name.Insert(0, new string(ParameterToken, 1));
            }
            else
            {
                return name;
            }
        }

        /// <summary>
        /// 建立SQL语句缺省参数 不包括返回参数
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="dbType">类型</param>
        /// <returns>返回数据参数</returns>
        public override DbParameter CreateParameter(string name, DbType dbType)
        {
            // Only an exact SqlCeDatabase takes this branch; a subclass falls back to the base.
            // Because the base three-argument CreateParameter calls this method virtually, binary
            // values passed there also get an Image parameter.
            if (dbType == DbType.Binary && this.GetType() == typeof(SqlCeDatabase))
            {
                return new SqlCeParameter(name, SqlDbType.Image);
            }
            else
            {
                return base.CreateParameter(name, dbType);
            }
        }
    }
}
