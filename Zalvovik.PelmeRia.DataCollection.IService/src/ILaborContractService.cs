/*
 * Declares labor contract operations: querying, saving and deleting per-person contract records,
 * with failures reported through an out sErrMsg.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 劳动合同服务接口
    /// </summary>
    public interface ILaborContractService
    {
        bool DelPSNContratInfo(IList<string> PsnList, out string sErrMsg);
        DataSet GetInsuredContratData(IList<string> psnSnList);
        DataSet QueryPsnContractInfo(string corpSN, string deptId, string gather);
        DataSet QueryPsnContractInfo(string corpSN, string deptId, string idCard, string Name, string gather);
        /// <summary>
        /// The single-argument overload of QueryPsnContractInfo returns a string, not a DataSet.
        /// </summary>
        string QueryPsnContractInfo(string sCorpsn);
        bool SavePSNContratInfo(DataSet dsContratInfo, string Operator, out string sErrMsg);
    }
}
