/*
 * Declares save, delete, query and export-status operations over veterans' records keyed by ID
 * card number; failures surface through bool results or out messages.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 复员退伍军人服务接口
    /// </summary>
    public interface IVeteransService
    {
        void DeleteInfo(List<string> IDCardList, out string errorMessage);
        bool IsExistVeteransInfo(string sIDCard);
        DataTable PersonInfo(string sIDCard);
        DataTable QueryInfo(List<string> QueryList);
        bool SaveInfo(DataTable dtInfo, out string sReturnEsg);
        bool UpdateExpStatus(IList<string> IdCardList);
    }
}
