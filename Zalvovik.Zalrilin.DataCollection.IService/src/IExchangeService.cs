/*
 * Declares the medical exchange contract: duplicate checks on document numbers and invoices, reads
 * of exchange, approval and hospital data, saving exchange and diagnosis records, building
 * approval data and marking export batches. Several members return results through out messages
 * and ref DataTable parameters instead of return values. For each ref argument, the caller owns
 * the table and must pass an assigned variable.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.IService
{
    /// <summary>
    /// 医疗业务数据交换服务接口
    /// </summary>
    public interface IExchangeService
    {
        /// <summary>
        /// Returns void. Rows arrive through the ref dtExport, which the implementation may fill or
        /// replace, and out_Message is assigned on every normal return.
        /// </summary>
        void QueryExportRecordForTransfer(string CorpSN, string sBatch_Exp_NO, out string out_Message, ref DataTable dtExport);
        bool IsDanJuHaoExists(string danjuhao, string currentRowSN);
        bool IsElectronicInvoice(string code, string no, string currentRowSN, out string person);
        bool IsDanJuHaoExistsPerPay(string danjuhao);
        DataSet GetTrsnsExchangeInfo(string personSN, string corpSN);
        DataSet GetPersonByIdCard(string idCard);
        DataSet GetSpecialHospital(string sFliter);
        DataSet GetWaiBuHospitals(string p_HospStatus);
        void MakeApproveBack(string approveNoString);
        string CheckByChangeNo(string ChangeNo);
        DataSet GetExChangeInfo(string PSNSN, string Medical_Type, string sDataSource);
        DataSet GetExchangeDetailInfo(string exchangeSN);
        string InputSamplePsnInfo(DataTable dtPsnInfo);
        /// <summary>
        /// Returns void with an out errMsg, as does AddOrUpdateDiagInfo, so a caller checks errMsg
        /// rather than a return value.
        /// </summary>
        void AddOrUpdateExchangeInfo(DataSet dsExchangeInfo, out string errMsg);
        void AddOrUpdateDiagInfo(DataSet dsExchangeInfo, out string errMsg);
        DataSet GetApproveInfo(string Psnsn);
        int DeleteExchangeInfo(string[] exchangeSNs);
        void AddInHospitalApprove(string operatorId, DataTable dtApprove);
        /// <summary>
        /// Both returns a DataSet and fills the ref dtApprove. The final String parameter is the
        /// same type as string, and the using System line at the top brings that alias into scope.
        /// </summary>
        DataSet MakeNoApproveInfo(string appInfo, string userName, string personSN, string corpSN, string medicalType, ref DataTable dtApprove, String sDataSource);
        DataTable MakeRowNoApproveInfo(string personSN, string corpSN, string medicalType, string sDataSource);
        DataSet MakeNoApproveInfoByYearMediOrg(string personSN, string corpSN, string medicalType, string sDataSource);
        DataSet MakeTreatApproveInfo(string personSN, string corpSN, ref DataTable dtApprove);
        bool UpdateExport_InhStatus(List<string> snList, string sDate, out string out_Message);
        bool ImportHuipanInfo(DataSet dsImport, out string out_message);
        DataSet QueryHandcraft_InhExportHistory(string[] Condition);
        bool UpdateExportBack_InhStatus(string sExp_Batch_No);
        DataSet QueryPay_Detail(string[] QueryCondition, out string out_message);
        DataSet QueryPay_Refuse(string sMc_Charge_No, out string out_message);
        DataSet GetMedicalLinkInfo(string sCorpSN, string operatorSN);
        DataSet QueryLinkInfoByCorp(string sCorpSN);
        bool SaveLink(bool bFlag, string smodifySN, string[] LinkInfo);
        DataSet GetDetailItem(string sExchangeSN);
        DataSet GetFamilyBedStartEndDate(string personSN, string medicalType, string medi_org, string year);
        DataSet GetSumDetail(string appTabNo);
        DataSet GetStartEndDateByAppNo(string appTabNo);
        DataSet GetInhDateByAppNo(string appTabNo);
        /// <summary>
        /// Second overload of GetApproveInfo. A call with one string argument binds to the earlier
        /// form, and a call with eight strings binds to this one.
        /// </summary>
        DataSet GetApproveInfo(string CorpSN, string IDCard, string Name, string startDate, string endDate, string OperCorpSN, string sDataSource, string sBarCode);
        string GetOutHospNamesByApproveNo(string AppNo);
        DataSet GetExchangePerPayInfo(string exchangeSN);
        DataSet FillItemSummaryPerPay(string sAppTabNo);
        DataSet FillItemSummaryElectronicInvoice(string sAppTabNo);
        /// <summary>
        /// Differs from QueryExportRecordForTransfer by taking sDataSource and a trailing
        /// MEDICAL_TYPE placed after the ref table. Positional calls must keep that order.
        /// </summary>
        void QueryExportRecord(string CorpSN, string sBatch_Exp_NO, string sDataSource, out string out_Message, ref DataTable dtExport, string MEDICAL_TYPE);
        DataSet GetStartEndDate(string personSN, string medicalType, string AreaFlag, string sWaigouFlag, string MEDI_ORG);
        DataSet GetMZGDBLStartEndDate(string personSN, string medicalType, string AreaFlag, string sWaigouFlag, string medi_org);
    }
}
