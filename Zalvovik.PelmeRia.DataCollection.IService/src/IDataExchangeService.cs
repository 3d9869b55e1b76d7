/*
 * Declares data exchange operations: change records for corps and persons, new-insured data,
 * hospital change records, official export data, and import of appointed hospitals. Queries mostly
 * take a corp SN with begin and end time strings and return a DataSet. Update methods take lists
 * of SNs.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 数据交换服务接口
    /// </summary>
    public interface IDataExchangeService
    {
        bool CorpChgExport(List<string> para);
        /// <summary>
        /// type is an int code here, while comparable filters elsewhere in the contract are
        /// strings.
        /// </summary>
        DataSet CorpChgInfo(string corpsn, int type, string beginTime, string endTime);
        DataSet DataExpPsnHospChangeRecord(string p_sCorpSN, string p_sExpDateBegin, string p_sExpDateEnd, bool p_bIsNew);
        DataSet GetNewInsuredData(List<string> psnSnList);
        DataSet GetOffiExportData(string corpSN, bool isFirstExport, string beginTime, string endTime);
        bool ImportAppointedHospital(DataTable dtHospital, out string ErrMsg);
        /// <summary>
        /// Takes the export batch number as its own argument, apart from the parameter list.
        /// </summary>
        bool PSNChgExport(List<string> para, string sExp_Batch_No);
        DataSet PSNChgInfo(string corpsn, int type, string beginTime, string endTime);
        DataSet QuaryExportSocializedInfo(string corpsn, bool flag, string beginTime, string endTime);
        DataSet QueryDataExpPsnHospChangeDetail(string p_sPsnSN, string p_sCorpSN, string p_sExpDateBegin, string p_sExpDateEnd, bool p_bIsNew);
        DataSet QueryNewInsuredDataExportData(bool isNewExprot, string corpSn, string startDate, string endDate);
        void UpdateNewInsuredExportStatus(IList<string> psnChgSnList);
        void UpdatePsnChgRecordExportBatchNo(IList<string> psnSnList, string chgTypes);
        bool UpdatePsnOffiInfo(IList<string> sPsnUpdate);
    }
}
