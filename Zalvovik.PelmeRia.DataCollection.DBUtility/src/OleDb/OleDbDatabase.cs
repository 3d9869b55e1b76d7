using System.Data.OleDb;

namespace Zalvovik.PelmeRia.DataCollection.DBUtility.OleDb
{
    /// <summary>
    /// OleDb数据库访问对象
    /// </summary>
    public class OleDbDatabase : Database
    {
        /// <summary>
        /// OleDb数据库访问对象构造方法
        /// </summary>
        public OleDbDatabase(string connectionString)
            : base(connectionString, OleDbFactory.Instance)
        { }
    }
}
