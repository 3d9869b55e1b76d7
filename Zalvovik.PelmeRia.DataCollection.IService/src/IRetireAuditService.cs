/*
 * Declares retirement audit support. It covers lookup tables such as categories, nation and sex,
 * person base and fee data, average salaries, and annuity standards. It also covers treatment
 * computation results, forecasts, hospital choice records and export batches. Lookup tables come
 * back as DataTable. Several writes take positional string arrays, so the position of each value
 * is the contract.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 退休审核服务接口
    /// </summary>
    public interface IRetireAuditService
    {
        /// <summary>
        /// The five hospital strings are positional, and the new record key comes back through
        /// OUTSN.
        /// </summary>
        bool AddRecord(string idcard, string name, string corpsn, string hosp1, string hosp2, string hosp3, string hosp4, string hosp5, string operatorID, out string OUTSN);
        void AddTreaCompResult(string[] compResult);
        void AddZSFORECAST(string[] dataInfo);
        bool DeleteRecordBySN(string SN);
        void DeleteTreaCompResult(string psnSn);
        DataTable GetAllCAverage();
        DataSet GetAllTSCorpInfo();
        DataTable GetAllXFeeBase(string psnsn);
        DataTable GetAnnuityStandard();
        DataTable GetAverageSalaryDetail();
        /// <summary>
        /// The year is an int here, while most dates in this contract are strings.
        /// </summary>
        decimal GetCAverageByYear(int year);
        DataTable GetCategories();
        DataTable GetEmpDegree();
        IList<string> GetExpNoListByDate(string corpsn, string startDate, string endDate);
        DataTable GetExpRecords(string CorpSN, string BatchNo);
        DataTable GetExpertise();
        DataTable GetInsurReason();
        DataTable GetNation();
        DataTable GetOrdersType();
        DataTable GetPersonBaseInfo(string psnsn);
        DataTable GetPersonFeeInfo(string psnsn);
        DataTable GetPersonFeeStopInfo(string psnsn);
        int GetPersonJFMonths(int retirementAge);
        DataTable GetPersonsByCorp(string djzh, string psnName, string psnSSN, string retireYM);
        DataTable GetPrintRecords(string CorpSN, string idcard, string name, string startDate, string endDate);
        string GetPsnCorpName(string djzh);
        DataTable GetRecordByIDCARD(string idcard);
        DataTable GetRecordBySN(string SN);
        DataTable GetResidentType();
        DataTable GetRetireApplyInfo(string djzh, string retireYM);
        DataTable GetRetireType();
        DataTable GetSex();
        DataTable GetTotalDisablity();
        /// <summary>
        /// psnSn is an int in this getter and in GetZSFORECAST, but a string in
        /// DeleteTreaCompResult.
        /// </summary>
        DataTable GetTreaCompResult(int psnSn);
        DataTable GetZSFORECAST(int psnSn);
        bool IsExistPsnFeeInfo(string psnsn);
        bool RetireHospChgExport(List<string> para, string sExp_Batch_No);
        void SavePersonFeeInfo(string psnsn, DataTable dataTable);
        void SavePersonFeeStopInfo(string psnsn, DataTable dataTable);
        /// <summary>
        /// Six arrays follow psnsn. Each is positional.
        /// </summary>
        void SaveTreatmentComputeResult(string psnsn, string[] psnInfo, string[] zsDataInfo, string[] compInfo1, string[] compInfo2, string[] compInfo3);
        void UpdatePersonInfo(string[] psnInfo);
        /// <summary>
        /// Takes the same five hospitals as AddRecord, keyed by the record SN instead of idcard,
        /// name and corp.
        /// </summary>
        bool UpdateRecordBySn(string sn, string hosp1, string hosp2, string hosp3, string hosp4, string hosp5, string operatorID);
    }
}
