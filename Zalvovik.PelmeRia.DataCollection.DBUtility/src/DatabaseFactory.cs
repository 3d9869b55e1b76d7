/*
 * Maps a DatabaseType value to the matching Database subclass and passes the connection string
 * through unchanged; each subclass chooses its own ADO.NET provider factory. Creating the SqlCe
 * variant can open, and possibly upgrade, the database file.
 */
using Zalvovik.PelmeRia.DataCollection.DBUtility.Sql;
using Zalvovik.PelmeRia.DataCollection.DBUtility.OleDb;
using Zalvovik.PelmeRia.DataCollection.DBUtility.SqlCe;
using Zalvovik.PelmeRia.DataCollection.DBUtility.Oracle;

namespace Zalvovik.PelmeRia.DataCollection.DBUtility
{
    /// <summary>
    /// 创建数据库访问对象的工厂
    /// </summary>
    public static class DatabaseFactory
    {
        /// <summary>
        /// 创建一个Database实例
        /// </summary>
        /// <param name="databaseType">数据库类型</param>
        /// <param name="connectionString">连接字符串</param>
        /// <returns></returns>
        public static Database CreateDatabase(DatabaseType databaseType, string connectionString)
        {
            Database database = null;

            switch (databaseType)
            {
                case DatabaseType.MsSql:
                    database = new SqlDatabase(connectionString);
                    break;
                case DatabaseType.MsSqlCe:
                    database = new SqlCeDatabase(connectionString);
                    break;
                case DatabaseType.OleDb:
                    database = new OleDbDatabase(connectionString);
                    break;
                case DatabaseType.Oracle:
                    database = new OracleDatabase(connectionString);
                    break;
            }

            // All four enum members are covered, so only a value outside the enum, such as a cast
            // integer, reaches here as null.
            return database;
        }
    }
}
