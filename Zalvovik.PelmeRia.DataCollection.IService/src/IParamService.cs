/*
 * Declares reading, replacing and deleting parameter tables chosen by table name. Calls can be
 * narrowed by bizTime, sstype and corpnum, and a stored LtxMonth value can be read and changed.
 */
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 参数服务接口
    /// </summary>
    public interface IParamService
    {
        bool DeleteParameter(string bizTime, string tableName);
        bool DeleteParameter1(string bizTime, string sstype, string tableName);
        int GetLtxMonth();
        DataSet GetParameter(string bizTime, string tableName);
        DataSet GetParameter1(string bizTime, string sstype, string tableName);
        DataSet GetParameter2(string bizTime, string sstype, string corpnum, string tableName);
        DataSet GetParameterDataSet(string tableName);
        DataSet GetParameterDataSet1(string tableName, string sstype);
        bool IsHaveRate(string sstype, string tableName);
        /// <summary>
        /// UpdateLtxMonth takes a string, while GetLtxMonth returns an int.
        /// </summary>
        bool UpdateLtxMonth(string ltxMonth);
        bool UpdateParameter(DataTable dataTable, string tableName);
    }
}
