/*
 * Declares the settlement and exchange contract. It covers exchange records and their details,
 * handcraft fee exports, payment and refusal queries, and the red list. It also covers special
 * medical records, medical link information and out-of-hospital reports. Reads return a DataSet,
 * DataTable or decimal array, some members fill a caller table by ref, and writes return bool with
 * an out message. Several members share names with the work-injury and maternity exchange
 * interface but take a dataSource string where that one takes isGS.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 结算服务接口
    /// </summary>
    public interface IExchangeService
    {
        void AddOrUpdateExchangeInfo(DataSet ds);
        void DeleteExchangeInfo(List<string> exchangeSNList);
        /// <summary>
        /// The three lists are passed together. QuerySpecialMedicalForPrint takes the same
        /// parameter shape.
        /// </summary>
        bool DeleteSpecialMedical(string sPsnSN, List<string> sHosp, List<string> sDiagnose, List<string> sOther_DiagList);
        string GetCorpSsnByCorpSn(string corpSn);
        DataSet GetDataSetZlxmfyByItemCode(string Item_Code);
        DataSet GetExchangeDetailInfo(string exchangeSN);
        /// <summary>
        /// arg5 and arg6 sit between corpSN and medicalType. All eight arguments are positional, so
        /// order is the contract.
        /// </summary>
        DataSet GetExchangeInfo(List<string> batchNos, string exchangeSn, string psnSN, string corpSN, string arg5, string arg6, string medicalType, string expStatus);
        /// <summary>
        /// Returns an array of decimals rather than a DataSet.
        /// </summary>
        decimal[] GetFeeDetailInfo(string SN);
        DataSet GetHandFeeExchangeInfo(string sExpNo, List<string> exchangeSNList, string corpSN, string idCard, string medicalType, string areaFlag, string startDate, string endDate, string expStatus);
        /// <summary>
        /// dtDetail is passed by ref, so the implementation may replace the caller's table.
        /// </summary>
        void GetHandcraftExportDetail(List<string> batchNos, ref DataTable dtDetail);
        DataSet GetHandcraftExportRecord(string corpSN, string handcraftExportType, string startDate, string endDate, string batchNo);
        DataSet GetMedicalLinkInfo(string sCorpSN, string operatorSN);
        DataSet GetPersonByIdCard(string sIdCardN0_18, string corpSN, string appInfo);
        DataSet GetSGBXDataForExport(List<string> exchangeSnList, string sExpNo);
        DataSet GetSpecialHospital(string filter);
        DataSet GetTrsnsExchangeInfo(string psnSN, string corpSN);
        /// <summary>
        /// Takes ssn first and operatorId after the data. ImportSGBXData takes neither.
        /// </summary>
        bool ImportHuipanInfo(string ssn, DataSet dsImport, string operatorId, out string out_message);
        bool ImportSGBXData(DataSet dsImport, out string errMsg);
        bool IsDanJuHaoExists(string danjuhao, string currentRowSN);
        void MakeDialogHandcraftExportData(string exchangesn, string corpsn, string startDate, string endDate, string medicalType, ref DataTable dtExport);
        DataSet QueryChargeInputDetailInfo(string psnSN, string startDate, string endDate, string dataSource, string hasApprove);
        DataSet QueryChargeInputInfo(string IDCard, string personName, string corpSN, string feePsnType, string startDate, string endDate, string dataSource, string appInfo);
        DataSet QueryHandExpStatistic(List<string> sCondition);
        DataSet QueryLinkInfoByCorp(string sCorpSN);
        DataTable QueryOutHospitalInfoByCorpSN(string sCorpSN, string sReport_Staus);
        /// <summary>
        /// Unlike the work-injury version, this QueryPay_Detail takes no appInfo.
        /// </summary>
        DataSet QueryPay_Detail(string[] QueryCondition, out string out_message);
        DataSet QueryPay_Refuse(string sMc_Charge_No, out string out_message);
        DataSet QueryRedList(List<string> QueryCondition, out string out_message);
        DataSet QueryRedListInfo(string sPsnSN, out string out_message);
        DataTable QuerySpecialMedicalDetail(string[] QuerList);
        DataTable QuerySpecialMedicalForPrint(string sPsnSN, List<string> sHosp, List<string> sDiagnose, List<string> sOther_DiagList);
        DataTable QuerySpecialMedicalInfo(string sPsnSN);
        /// <summary>
        /// bFlag and smodifySN come before the LinkInfo array. All are positional.
        /// </summary>
        bool SaveLink(bool bFlag, string smodifySN, string[] LinkInfo);
        bool SaveRedListInfo(DataTable dtRedlistInfo, out string out_message);
        bool SaveSpecialMedical(DataTable dtSpecialMedicalDetail, string[] recordList);
        void SetExportBack(List<string> expBatchNos);
        void UpdateExportStatus(List<string> approveNoString, string corpSN, string time, string type, string dataSource);
        /// <summary>
        /// dtExport carries the rows, and sReturnMessage is assigned as an out parameter.
        /// </summary>
        bool UpdateOutHospExportStatus(string SSN, DataTable dtExport, out string sReturnMessage);
        bool UpdateRedListTel(string sNewTel, string sPsnSN, out string out_message);
    }
}
