/*
 * Declares the corporation pre-registration operations, which pass corporation data as DataSets;
 * the add and update calls report failure through a bool result and an out error message.
 */
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 预登记服务接口
    /// </summary>
    public interface IPreregistrationService
    {
        bool AddCorporation(DataSet dsCorp, out string errorMessage);
        DataSet GetCorporationInfo(string corpSn, string orgCode);
        DataSet GetCorporationInfoForPrint(string corpsn);
        bool SetExportStatus(string corpsn, string expStatus);
        bool UpdateCorporation(DataSet dsCorp, out string errorMessage);
    }
}
