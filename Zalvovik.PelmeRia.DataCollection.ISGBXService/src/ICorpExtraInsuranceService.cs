/*
 * Declares add, update, delete and query operations for company supplementary insurance records.
 * It also declares export operations: filling a caller-supplied table, recording export status and
 * rolling exported batches back.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.ISGBXService
{
    /// <summary>
    /// 单位补充保险服务接口
    /// </summary>
    public interface ICorpExtraInsuranceService
    {
        bool AddCorpExtraInfo(string psnsn, string year, string declare_corp, string fee, string note, string operateor);
        bool DelCorpExtraInfo(string SN);
        /// <summary>
        /// The result comes back through the ref table rather than a return value, so callers pass
        /// in a table to be filled.
        /// </summary>
        void GetCorpExtraExport(string corpsn, string year, ref DataTable dtExport);
        void GetCorpExtraExportByBatchNo(string corpsn, List<string> batchNo, ref DataTable dtExport);
        void GetCorpExtraExportDetail(string appInfo, List<string> batchNos, ref DataTable dtExport);
        DataSet GetCorpExtraExportRecord(string corpSN, string startDate, string endDate, string batchNo);
        DataSet GetCorpExtraInfo(string Corpsn, string psnsn, string year, bool isHistory);
        void SetExportBack(List<string> expBatchNos);
        bool UpdateCorpExtraInfo(string sn, string fee, string note);
        void UpdateExportStatus(List<string> sns, string corpSN, string year, string time);
        DataSet isExistsCorpExtraInfo(string psnsn, string year);
    }
}
