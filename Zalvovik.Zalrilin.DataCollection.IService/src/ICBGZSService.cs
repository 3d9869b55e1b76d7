/*
 * Declares querying, saving, exporting and importing of one record type, carried in DataSet,
 * DataTable and Hashtable form. Most members report failure through an out ErrMsg, which every
 * implementation must assign before returning. The two lookups at the end return a DataSet and
 * have no error channel.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.IService
{
    /// <summary>
    /// 村干部数据交换服务接口
    /// </summary>
    public interface ICBGZSService
    {
        DataSet QueryCBGZSInfo(string[] sQueryCondition, out string ErrMsg);
        bool SaveCBGZSInfo(DataTable dtSaveData, string operatorId, out string ErrMsg);
        DataSet GetExportCBGZSData(string corpSN, bool isFirstExport, string beginTime, string endTime, out string ErrMsg);
        bool SaveExportCBGZSInfo(string[] IDCards, bool isFirstExport, string operatorId, out string ErrMsg);
        bool ImportCBGZSInfo(Hashtable SaveData, string operatorId, out string ErrMsg);
        DataSet GetCBGZSInfoByIDCard(List<string> idCards);
        DataSet QuerySignedCBGZSInfoForReport(string idCard, string corpSN, string psnName, string feePsnType);
    }
}
