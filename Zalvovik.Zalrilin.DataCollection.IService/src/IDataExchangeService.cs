/*
 * Declares imports of fee, hospital and failed-payment tables and exports of person and
 * corporation change records. The ImportPersonFee and ImportUnsuccessFromBankAndPostOffice members
 * take a DataTable plus the ssn and accountMonth strings it belongs to. The export members take a
 * batch number string and, for three of them, a time string named now supplied by the caller.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.IService
{
    /// <summary>
    /// 数据交换服务（划转导出确认信息）接口
    /// </summary>
    public interface IDataExchangeService
    {
        /// <summary>
        /// Returns nothing, so a failed import can reach the caller only as an exception.
        /// </summary>
        void ImportPersonFee(DataTable dt, string ssn, string accountMonth);
        int GetCount(string type, string ssn, string accountMonth);
        bool ImportAppointedHospital(DataTable dtHospital, out string ErrMsg);
        void ImportUnsuccessFromBankAndPostOffice(DataTable dt, string ssn, string accountMonth);
        DataSet GetUnsuccessFromBankAndPostOffice(string idCard, string name, string timeBegin, string timeEnd);
        DataSet GetPersonFee(DataTable dt);
        DataSet PSNChgInfo(string corpsn, int type, string beginTime, string endTime);
        DataSet QueryDataExpPsnHospChangeDetail(string p_sPsnSN, string p_sCorpSN, string p_sExpDateBegin, string p_sExpDateEnd, bool p_bIsNew);
        bool PSNChgExport(List<string> para, string sExp_Batch_No);
        DataSet DataExpPsnHospChangeRecord(string p_sCorpSN, string p_sExpDateBegin, string p_sExpDateEnd, bool p_bIsNew);
        bool ExportComChgInfo(string now, string sExp_Batch_No, string corpSN, DataSet dsExportCorp);
        bool ExportAddPsnInfo(string personSN, string now, string sExp_Batch_No, string psnChgSn);
        bool ExportIncrOrDecr(string now, string sExp_Batch_No, string personSN, string psnChgSn);
    }
}
