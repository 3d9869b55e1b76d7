/*
 * Declares login checks, password updates, user rights, user maintenance and records of logins and
 * menu routes.
 */
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.IService
{
    /// <summary>
    /// 用户相关服务接口
    /// </summary>
    public interface IUserService
    {
        void insertRoute(string operatorSN, string menu_Name);
        /// <summary>
        /// status defaults to "0". The default is compiled into each call site, so changing it
        /// affects callers only after they are rebuilt.
        /// </summary>
        void insertLogin(string operatorSN, string USERNAME, string status = "0");
        int LoginTimesCount();
        DataSet getUserRouteRecord(string startDate, string endDate);
        DataSet getUserLoginRecord(string startDate, string endDate);
        bool CheckLogin(string username, string password, out DataSet operatorDataSet);
        bool UpdatePassword(string username, string password);
        DataSet GetUserRight();
        DataSet GetUserRightByUserId(string userId);
        DataSet GetUser(string operatorCorpSN);
        bool AddOrUpdateUser(string operatorId, DataSet dsPara);
    }
}
