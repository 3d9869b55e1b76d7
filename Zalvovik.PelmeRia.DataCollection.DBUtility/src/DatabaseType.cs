namespace Zalvovik.PelmeRia.DataCollection.DBUtility
{
    /// <summary> 数据库类型 </summary>
    public enum DatabaseType
    {
        /// <summary> MsSql数据库 </summary>
        MsSql,
        /// <summary> MsSqlCe数据库 </summary>
        MsSqlCe,
        /// <summary> Oracle数据库 </summary>
        Oracle,
        /// <summary> OleDb数据库 </summary>
        OleDb
    }
}
