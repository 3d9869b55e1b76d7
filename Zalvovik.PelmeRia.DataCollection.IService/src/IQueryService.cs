/*
 * Declares report queries over corps and persons: change records and their details, increases and
 * decreases, active-to-retire records, salary, official information and tabulation. Most take
 * lists of SNs plus name, ID card, department, corp and date-range strings. Every member returns a
 * DataSet.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 查询服务接口
    /// </summary>
    public interface IQueryService
    {
        DataSet GetCorpChangeDetailRecordForReport(IList<string> corpSNList, IList<string> corpCHGSNList, string startDate, string endDate, string sBasic);
        DataSet GetCorpChangeRecordForReport(IList<string> corpSNList, string startDate, string endDate, string appInfo, string sBasic);
        DataSet GetCorpDetailInfo(IList<string> corpsn);
        DataSet GetPsnActiveToRetireRecord(string corpsn, IList<string> psnsns, string psnName, string idCard, string deptid, string startDate, string endDate);
        DataSet GetPsnChangeDetailRecordForReport(IList<string> psnSNlist, IList<string> psnCHGSNlist, string startDate, string endDate, string chgType);
        /// <summary>
        /// corpsn comes first here but later in the increase and decrease queries. All are strings,
        /// so argument order has to be checked by hand.
        /// </summary>
        DataSet GetPsnChangeRecordForReport(string corpsn, IList<string> psnsns, string deptid, string idcard, string psnname, string startDate, string endDate, string chgType);
        DataSet GetPsnDetailInfo(IList<string> psnsn);
        DataSet GetPsnIncreaseOrDecreaseRecord(IList<string> psnsn, string psnName, string idCard, string deptid, string corpsn, string chgtype, string year, string startDate, string endDate);
        /// <summary>
        /// Adds psnChgSN to the GetPsnIncreaseOrDecreaseRecord filters.
        /// </summary>
        DataSet GetPsnIncreaseOrDecreaseRecordForOneReport(IList<string> psnsn, IList<string> psnChgSN, string psnName, string idCard, string deptid, string corpsn, string chgtype, string year, string startDate, string endDate);
        /// <summary>
        /// Adds psnSnAndSSChgType on top of the OneReport filters.
        /// </summary>
        DataSet GetPsnIncreaseOrDecreaseRecordForReport(IList<string> psnsn, IList<string> psnChgSN, IList<string> psnSnAndSSChgType, string psnName, string idCard, string deptid, string corpsn, string chgtype, string year, string startDate, string endDate);
        DataSet GetPsnSalaryInfo(string psnsn, string appVersion);
        DataSet GetTabUlationInfo(string reportName, string useDate);
        DataSet QueryCorpInfo(string corpsn, string appInfo);
        DataSet QueryOffiCorpInfoForPrint(IList<string> corpsn);
        DataSet QueryPsnInfo(string corpSN, string deptId, string idCard, string psnName, string feePsnType, string opStartDate, string opEndDate, string appInfo);
        DataSet QueryPsnOffiInfo(IList<string> psnsn, string corpSN, string deptId, string idCard, string psnName, string opStartDate, string opEndDate, string appInfo);
    }
}
