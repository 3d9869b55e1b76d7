/*
 * Declares import, query, export-status and print operations over retiree and SHHYJ person
 * records, keyed by lists of person identifiers and returning DataSet or DataTable results.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 统筹退休服务接口
    /// </summary>
    public interface ITCRetireService
    {
        void ChangeSHHYJPersonExportStatus(List<string> psnList);
        void DeleteSHHYJPerson(List<string> psnList);
        DataSet GetAllRetireCorpInfo();
        /// <summary>
        /// The eight parameters are matched by position and seven of them are strings, so a
        /// reordered call still compiles; forExport is the only bool.
        /// </summary>
        DataSet GetAllRetirePersonInfo(string djzh, string idCard, string bxh, bool forExport, string zyqx, string jddm, string startDate, string endDate);
        DataSet GetAllSHHYJPersonInfo(string corpsn, string idCard, string bxh, string exportStatus, string beginDate, string endDate, string appInfo);
        string GetCorpSNBySSN(string ssn);
        DataTable GetSHHYJPersonForPrint(List<string> psnList);
        /// <summary>
        /// The table names are passed in so the implementation can pick the corporation and person
        /// tables out of dsImportInfo; every implementation must assign strLog because it is an out
        /// parameter.
        /// </summary>
        void ImportRetirePersonInfo(DataSet dsImportInfo, string corpInfoTableName, string personInfoTableName, string operatorId, out string strLog);
        void ImportSHHPersonInfo(DataSet dsImportInfo, string corpInfoTableName, string personInfoTableName, string operatorId, out string strLog);
        DataSet QuerySHHYJPersonInfo(string corpSn, string idCard, string psnName, string bxh, string exportStatus);
        void SavePCPersonInfo(DataSet dsImportInfo, IList<string> psnsnList, string operatorId);
        void SaveSHHYJPersonInfo(DataTable dtSaveInfo, Dictionary<string, string> dicFeeItem);
        void UpdateExportStatus(List<string> psnList, bool alreadyExport);
    }
}
