using System.Data.Common;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// 导入数据库表更新命令
    /// </summary>
    internal interface IImportDataCommandContainer
    { 
        /// <summary>
        /// 返回新增的命令
        /// </summary>
        DbCommand InsertCommand { get;}

        /// <summary>
        /// 返回更新的命令
        /// </summary>
        DbCommand UpdateCommand { get;}

        /// <summary>
        /// 返回删除的命令
        /// </summary>
        DbCommand DeleteCommand { get;}

        /// <summary>
        /// 数据库连接对象
        /// </summary>
        DbConnection Conn { get; set; }

        /// <summary>
        /// 数据库对象
        /// </summary>
        Database DB { get; set; }

        /// <summary>
        /// 数据库事务
        /// </summary>
        DbTransaction Trans { get; set; }

        /// <summary>
        /// 用数据行的值填充命令参数
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="row">数据行</param>
        void FillCommandParamsValues(DbCommand command, DataRow row);
    }

    
}
