/*
 * Declares the exchange operations for the work-injury and maternity records: adding, updating and
 * deleting exchange records, building and querying approvals, handcraft export batches,
 * charge-input and payment queries, and person lookups. Reads return a DataSet. Several methods
 * fill a caller-owned DataTable passed by ref. Problems come back through bool results or out
 * message strings. The string flags isGS and, where present, localOrOther travel with most calls
 * alongside the corp SN and medical type.
 */
using System.Collections.Generic;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;

namespace Zalvovik.PelmeRia.DataCollection.ISGBXService
{
    /// <summary>
    /// 工伤生育转盘服务接口
    /// </summary>
    public interface IGSSYExchangeService
    {
        void AddApprove(string operatorId, DataTable dtApprove, string isGS, string localOrOther);
        void AddOrUpdateExchangeInfo(DataSet ds);
        /// <summary>
        /// Overload of the DataSet form. It takes typed VALLENORExchangeInfo objects instead of
        /// table rows.
        /// </summary>
        void AddOrUpdateExchangeInfo(List<VALLENORExchangeInfo> exchangeInfoList);
        void DeleteExchangeInfo(List<string> exchangeSNList);
        /// <summary>
        /// isAll defaults to false when the caller leaves it out.
        /// </summary>
        DataSet GetDictionaryExtension(string tableName, bool isAll = false);
        DataSet GetExchangeDetailInfo(string exchangeSN);
        /// <summary>
        /// localOrOther defaults to an empty string, so calls that pass only the first five
        /// arguments still compile.
        /// </summary>
        DataSet GetExchangeInfo(string personSN, string corpSN, string medicalType, string isGS, string localOrOther = "");
        /// <summary>
        /// dtExport is passed by ref, so the implementation may hand back a different table object,
        /// not only add rows to the one passed in.
        /// </summary>
        void GetHandcraftExportDetail(string appInfo, List<string> batchNos, string corpSN, string isGS, string medType, ref DataTable dtExport);
        DataSet GetHandcraftExportRecord(string corpSN, string medType, string isGS, string startDate, string endDate, string batchNo);
        DataSet GetPersonByIdCard(string sIdCardN0_18, string corpSN, string appInfo);
        DataSet GetYiShiItemBySN(string sExchangeSN);
        /// <summary>
        /// Returns success as a bool and gives detail text through out_message. The gsSYenum
        /// argument carries a VALLENORTypeEnum value.
        /// </summary>
        bool ImportVALLENORHuipanInfo(DataSet dsImport, string sSN, VALLENORTypeEnum gsSYenum, out string out_message);
        string InputSamplePsnInfo(DataTable dtPsnInfo);
        bool IsDanJuHaoExists(string danjuhao, string currentRowSN);
        /// <summary>
        /// The person out parameter is assigned on every normal return, as C# requires for out
        /// parameters, whatever the bool result.
        /// </summary>
        bool IsELECTRONICINVOICE(string code, string no, string currentRowSN, out string person);
        bool IsExistsPerson(string idcard, string appInfo);
        void MakeApproveBack(List<string> selKeys);
        /// <summary>
        /// Fills dtApprove by ref and reports problems in errorMessage. Unlike MakeApproveNoGroup,
        /// it accepts the optional localOrOther, which defaults to an empty string.
        /// </summary>
        void MakeApproveHasGroup(string appInfo, string operatorCorpSN, string personSN, string corpSN, string medicalType, string isGS, ref DataTable dtApprove, out string errorMessage, string localOrOther = "");
        void MakeApproveNoGroup(string appInfo, string operatorCorpSN, string personSN, string corpSN, string medicalType, string isGS, ref DataTable dtApprove, out string errorMessage);
        void MakeDialogHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, string isGS, string medType, ref DataTable dtExport);
        void QueryApproveHistory(string appInfo, string idCard, string name, string corpSN, string opStartDate, string opEndDate, string feePsnType, string operatorCorpSN, string isGS, ref DataTable dtApprove, out string errorMessage);
        DataSet QueryChargeInputDetailInfo(string psnSN, string startDate, string endDate, string isGS, string hasApprove);
        DataSet QueryChargeInputInfo(string IDCard, string personName, string corpSN, string feePsnType, string startDate, string endDate, string isGS, string appInfo);
        DataSet QueryOutPerson(string idcard);
        DataSet QueryPay_Detail(string[] QueryCondition, string appInfo, out string out_message);
        DataSet QueryPay_Refuse(string sMc_Charge_No, out string out_message);
        /// <summary>
        /// Same parameter list as MakeApproveHasGroup, without localOrOther.
        /// </summary>
        void SYMZMakeApproveHasGroup(string appInfo, string operatorCorpSN, string personSN, string corpSN, string medicalType, string isGS, ref DataTable dtApprove, out string errorMessage);
        void SetExportBack(List<string> expBatchNos);
        bool SetPsnToCorps(string name, string tel, string corpsn, out string message);
        /// <summary>
        /// approveNoString is a list of strings despite its singular name.
        /// </summary>
        void UpdateExportStatus(List<string> approveNoString, string corpSN, string time, string type, string isGS);
        bool UpdateOutPersonCorp(string idcard, string corpsn);
    }
}
