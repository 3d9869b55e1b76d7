/*
 * Declares loading every table of an Access database into a DataSet and writing a changed DataSet
 * back, with the file path and connection string held as settable properties.
 */
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.SqlCeService
{
    /// <summary>
    /// Access数据库数据集服务接口
    /// </summary>
    public interface IDataSetBindingAccessService
    {
        string AccessFilePath { get; set; }
        string ConnectionString { get; set; }
        DataSet GetAllTableToDataSet();
        bool UpdateWithDataSet(DataSet dataSet);
    }
}
