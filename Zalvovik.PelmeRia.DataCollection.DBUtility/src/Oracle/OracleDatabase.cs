/*
 * Adapts Database to the Oracle client provider: its factory is passed to the base, and parameter
 * names get a colon prefix.
 */
using System.Data.OracleClient;

namespace Zalvovik.PelmeRia.DataCollection.DBUtility.Oracle
{
    /// <summary>
    /// Oracle数据库访问对象
    /// </summary>
    public class OracleDatabase : Database
    {
        /// <summary>
        /// Oracle数据库访问对象构造方法
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        public OracleDatabase(string connectionString)
            : base(connectionString, OracleClientFactory.Instance)
        { }

        /// <summary>
        /// SQL语句参数标记
        /// </summary>
        protected char ParameterToken
        {
            get
            {
                return ':';
            }
        }

        /// <summary>
        /// 建立参数名称
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <returns>带参数标记的参数名称</returns>
        public override string BuildParameterName(string name)
        {
            // "Id" becomes ":Id", and ":Id" stays as it is. An empty name throws
            // IndexOutOfRangeException from name[0].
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
