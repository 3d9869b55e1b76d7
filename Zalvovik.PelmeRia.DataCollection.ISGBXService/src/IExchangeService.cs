/*
 * Declares the service operations for out-of-area medical treatment: entering and editing exchange
 * records and per-payment data, building approvals, producing manual export data by batch,
 * importing return data, and keeping red-list and contact records. Most queries return DataSets.
 * Methods that build approval or export tables fill a DataTable passed by ref, and many report
 * problems through an out message string. The ExchangeInfo type comes from the common data
 * namespace.
 */
using System.Collections.Generic;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data;

namespace Zalvovik.PelmeRia.DataCollection.ISGBXService
{
    /// <summary>
    /// 异地就医服务接口
    /// </summary>
    public interface IExchangeService
    {
        void AddApprove(string operatorId, DataTable dtApprove, string dataSource);
        /// <summary>
        /// One overload takes a whole DataSet; the other takes a list of ExchangeInfo objects plus
        /// a separate per-payment table.
        /// </summary>
        void AddOrUpdateExchangeInfo(DataSet ds);
        void AddOrUpdateExchangeInfo(List<ExchangeInfo> exchangeInfoList, DataTable PerPay);
        void DeleteExchangeInfo(List<string> exchangeSNList);
        DataSet FillItemSummaryELECTRONICINVOICE(string sAppTabNo);
        DataSet FillItemSummaryPerPay(string sAppTabNo);
        DataSet GetAppointedHospitals(string p_HospStatus);
        DataSet GetDataSetZlxmfyByItemCode(string Item_Code);
        DataSet GetDictionaryExtension(string tableName);
        DataSet GetExchangeDetailInfo(string exchangeSN);
        DataSet GetExchangeInfo(string personSN, string corpSN, string medicalType, string dataSource);
        DataSet GetExchangePerPayInfo(string exchangeSN);
        void GetHandcraftExportDetail(string appInfo, List<string> batchNos, string dataSource, ref DataTable dtExportDetail);
        DataSet GetHandcraftExportRecord(string corpSN, string handcraftExportType, string dataSource, string startDate, string endDate, string batchNo);
        DataSet GetMedicalLinkInfo(string sCorpSN, string operatorSN);
        DataSet GetOutAppointedHospitals();
        DataSet GetPersonByIdCard(string sIdCardN0_18, string corpSN, string appInfo);
        DataSet GetPsnSSState(string psnSN);
        DataSet GetSpecialHospital(string filter);
        DataSet GetTrsnsExchangeInfo(string psnSN, string corpSN);
        DataSet GetWaiBuHospitals(string p_HospStatus);
        /// <summary>
        /// Success comes back as the bool result, and out_message carries the accompanying text.
        /// </summary>
        bool ImportHuipanInfo(DataSet dsImport, out string out_message);
        bool IsDanJuHaoExists(string danjuhao, string currentRowSN);
        bool IsDanJuHaoExistsPerPay(string danjuhao);
        /// <summary>
        /// Both the invoice code and number are passed, and a person value comes back through the
        /// out parameter.
        /// </summary>
        bool IsELECTRONICINVOICE(string code, string no, string currentRowSN, out string person);
        void MakeApproveBack(List<string> selKeys);
        /// <summary>
        /// MakeApproveHasGroup, MakeApproveNoGroup and MakeMTApproveGroup share one parameter list,
        /// so a caller can switch between them without changing arguments; each fills dtApprove and
        /// sets errorMessage.
        /// </summary>
        void MakeApproveHasGroup(string appInfo, string operatorCorpSN, string personSN, string corpSN, string medicalType, string dataSource, ref DataTable dtApprove, out string errorMessage);
        void MakeApproveNoGroup(string appInfo, string operatorCorpSN, string personSN, string corpSN, string medicalType, string dataSource, ref DataTable dtApprove, out string errorMessage);
        void MakeDialogHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, string dataSource, ref DataTable dtExport);
        void MakeInHospitalHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, ref DataTable dtExport);
        void MakeJZLGHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, ref DataTable dtExport);
        void MakeMTApproveGroup(string appInfo, string operatorCorpSN, string personSN, string corpSN, string medicalType, string dataSource, ref DataTable dtApprove, out string errorMessage);
        /// <summary>
        /// sBarCode comes last, after the out parameter, unlike the other approval methods.
        /// </summary>
        void QueryApproveHistory(string appInfo, string idCard, string name, string corpSN, string opStartDate, string opEndDate, string feePsnType, string operatorCorpSN, string dataSource, ref DataTable dtApprove, out string errorMessage, string sBarCode);
        DataSet QueryChargeInputDetailInfo(string psnSN, string startDate, string endDate, string dataSource, string hasApprove);
        DataSet QueryChargeInputInfo(string IDCard, string personName, string corpSN, string feePsnType, string startDate, string endDate, string dataSource, string appInfo);
        DataSet QueryHandExpStatistic(List<string> sCondition);
        void QueryInHospitalHandcraftExportData(string appInfo, string corpSN, string expBatchNo, string expStartDate, string expEndDate, string operatorCorpSN, ref DataTable dtExport);
        DataSet QueryLinkInfoByCorp(string sCorpSN);
        /// <summary>
        /// Here the query condition is a string array, whereas QueryRedList and
        /// QueryHandExpStatistic take a List&lt;string&gt;.
        /// </summary>
        DataSet QueryPay_Detail(string[] QueryCondition, string appInfo, out string out_message);
        DataSet QueryPay_Refuse(string sMc_Charge_No, out string out_message);
        DataSet QueryRedList(List<string> QueryCondition, out string out_message);
        DataSet QueryRedListInfo(string sPsnSN, out string out_message);
        bool SaveLink(bool bFlag, string smodifySN, string[] LinkInfo);
        bool SaveRedListInfo(DataTable dtRedlistInfo, out string out_message);
        /// <summary>
        /// SetExportBack takes batch numbers. UpdateExportStatus instead takes a list of approve
        /// numbers together with company, time, type and dataSource.
        /// </summary>
        void SetExportBack(List<string> expBatchNos);
        void UpdateExportStatus(List<string> approveNoString, string corpSN, string time, string type, string dataSource);
        bool UpdateRedListTel(string sNewTel, string sPsnSN, out string out_message);
    }
}
