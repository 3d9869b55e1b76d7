/*
 * Forwards read-only queries to one IQueryService created in the constructor. It covers person
 * lists filtered by a QueryConditionClass, one person's details, one change record, and a unit's
 * change list and change details. Results come back unchanged.
 */
using Zalvovik.Zalrilin.DataCollection.IService;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.ServiceFactory;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.Facade
{
    /// <summary>
    /// ST035,ST038,ST070
    /// 查询相关应用(人员变更记录、人员详细信息、单位变更记录)
    /// </summary>
    public class QueryFacade
    {
        private IQueryService queryService;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public QueryFacade()
        {
            // Uses the QueryService type name from ServiceInformation with the same Remoting flag
            // as the other facades.
            this.queryService = ServiceAccess.CreateObject<IQueryService>(ServiceInformation.IsRemoting, ServiceInformation.QueryServiceTypeName);
        }
        #endregion

        /// <summary>
        /// 查询符合条件的人员列表
        /// </summary>
        /// <returns></returns>
        public DataSet QueryPsnList(QueryConditionClass condition)
        {
            // The condition object is passed whole; the facade reads none of its fields.
            return this.queryService.QueryPsnList(condition);
        }

        /// <summary>
        /// 查询指定人员的详细信息
        /// </summary>
        public DataSet QueryPsnInfo(string psnSN)
        {
            return this.queryService.QueryPsnInfo(psnSN);
        }

        /// <summary>
        /// 查询指定人员的变更记录的详细信息
        /// </summary>
        public DataSet QueryPsnChgDetail(string psnChgSN)
        {
            return this.queryService.QueryPsnChgDetail(psnChgSN);
        }

        /// <summary>
        /// ST038获取单位变更记录
        /// </summary>
        /// <param name="corpSN">单位自编号</param>
        /// <returns></returns>
        public DataTable GetCorpChRecord(string corpSN)
        {
            // The unit change queries return a DataTable rather than the DataSet used by the
            // person queries above.
            return this.queryService.GetCorpChRecord(corpSN);
        }

        /// <summary>
        /// ST070获取单位变更详细信息
        /// </summary>
        /// <param name="CorpChgSN">单位变更流水号</param>       
        /// <returns>包含单位变更详细信息的DataTable</returns>
        public DataTable GetCorpChgDetail(string CorpChgSN)
        {
            return this.queryService.GetCorpChgDetail(CorpChgSN);
        }
    }
}
