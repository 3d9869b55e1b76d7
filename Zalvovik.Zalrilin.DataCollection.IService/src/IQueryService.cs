/*
 * Declares person and corporation lookups: a person list driven by a QueryConditionClass from the
 * Common namespace, and person and change details by key. The two corporation change members
 * return a DataTable rather than a DataSet.
 */
using System.Data;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.IService
{
    /// <summary>
    /// 查询服务接口
    /// </summary>
    public interface IQueryService
    {
        System.Data.DataSet QueryPsnList(QueryConditionClass condition);
        System.Data.DataSet QueryPsnInfo(string psnSN);
        System.Data.DataSet QueryPsnChgDetail(string psnChgSN);
        System.Data.DataTable GetCorpChRecord(string corpSN);
        System.Data.DataTable GetCorpChgDetail(string CorpChgSN);
    }
}
