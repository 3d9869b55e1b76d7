/*
 * Reuses the user route query form in login mode, so the query fetches login records and the grid
 * shows login columns.
 */
namespace Zalvovik.Zalrilin.DataCollection.BizForm
{
    /// <summary>
    /// 用户登录查询：与用户路径查询相同的查询，取登录记录
    /// </summary>
    public class QueryUserLoginForm : QueryUserRouteFrom
    {
        public QueryUserLoginForm() : base(true)
        {
            this.Name = "QueryUserLoginForm";
        }
    }
}
