/*
 * Declares fee and subsidy confirmation, same-year and last-year fee records, export status
 * updates and next-year student enrolment. Reads are keyed by business year, corporation,
 * department and person type strings. Most save and status members return a string rather than a
 * bool, so callers receive text rather than a success flag.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.IService
{
    /// <summary>
    /// 资金管理服务接口
    /// </summary>
    public interface IFundService
    {
        string GetMaxYearFromJFBZ();
        DataSet GetFeeConfirmInfo(string bizYear, string corpSN, string deptId, string psnType);
        DataSet GetActFeeConfirmInfo(string bizYear, string corpSN, string deptId, string psnType);
        DataSet GetActFeeConfirmInfoForReport(string bizYear, string corpSN, string deptId, string psnType, string expNo);
        DataSet GetSubsidyConfirmInfo(string bizYear, string corpSN, string deptId, string psnType);
        DataSet GetFeeSameYearInfo(string idCard, string psnName, out string ErrMsg);
        string SaveFeeConfirmInfo(string bizYear, string corpSN, DataSet feeConfirmDataSet, string operatorSN);
        string SaveSubsidyConfirmInfo(string bizYear, string corpSN, DataSet feeConfirmDataSet, string operatorSN);
        string SaveFeeSameYearInfo(DataSet feeSameYearDataSet, string operatorSN);
        DataSet QueryExportFeeInfo(string feeYear, string corpSN, string psnType, bool isNew, bool includeAlready, string startDate, string endDate, string expBatchNo);
        /// <summary>
        /// Takes person-and-year entries as an IList&lt;string&gt; together with the batch number.
        /// NextYearStudentUpdateExportStatus below takes the same three arguments.
        /// </summary>
        string UpdateExportStatus(string corpSN, IList<string> listPsnAndBizYear, string expBatchNo);
        string NextYearStudentUpdateExportStatus(string corpSN, IList<string> listPsnAndBizYear, string expBatchNo);
        IList<string> GetExpNoListByDate(string corpsn, string feepsntype, string bizyear, string startDate, string endDate);
        DataTable GetNextYearInsuredStudent(string corpsn, string deptid, string idCard, string name, string bizYear, int isInsured);
        bool SaveNextYearInsuredStudent(string bizYear, IList<string> listDueFeePsn, IList<string> listAlreadyPsn, string operatorId);
        /// <summary>
        /// SaveNextYearInsuredStudent above splits persons into two string lists, while this member
        /// takes the same due and already split as DataRow arrays.
        /// </summary>
        bool SaveFeeLastYearInfo(DataRow[] listDueFeePsn, DataRow[] listAlreadyPsn, string operatorId);
        DataSet GetFeeLastYearInfo(string corpSn, string idCard, string psnName, string appVersion, out string errMsg);
    }
}
