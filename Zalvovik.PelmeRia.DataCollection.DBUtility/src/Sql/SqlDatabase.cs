/*
 * Adapts Database to SqlClient: its factory is passed to the base, and parameter names get an '@'
 * prefix, so callers may write names with or without it.
 */
using System.Data.SqlClient;

namespace Zalvovik.PelmeRia.DataCollection.DBUtility.Sql
{
    /// <summary>
    /// Sql数据库访问对象
    /// </summary>
    public class SqlDatabase : Database
    {
        /// <summary>
        /// Sql数据库访问对象构造方法
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        public SqlDatabase(string connectionString)
            : base(connectionString, SqlClientFactory.Instance)
        {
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
            // "Id" becomes "@Id" while "@Id" is unchanged, so SetParameterValue matches either
            // spelling. An empty name throws at name[0].
            if (name[0] != ParameterToken)
            {
                return name.Insert(0, new string(ParameterToken, 1));
            }
            else
            {
                return name;
            }
        }
    }
}
