/*
 * Declares login, password change and user maintenance; CheckLogin and AddOrUpdateUser return bool
 * and carry their detail in out parameters.
 */
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 用户服务接口
    /// </summary>
    public interface IUserService
    {
        bool AddOrUpdateUser(string operatorId, DataSet dsPara, out string sMsg);
        bool CheckLogin(string username, string password, out DataSet operatorDataSet);
        DataSet GetUser(string operatorCorpSN);
        bool UpdatePassword(string username, string password);
    }
}
