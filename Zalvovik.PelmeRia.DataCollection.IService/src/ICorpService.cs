/*
 * Declares corporation and department maintenance. It covers creating, updating, deleting and
 * logging out corps, building department hierarchies, and importing corps from a data set or from
 * Sixian data. It also covers queries of corps, their changes, supplements and persons for export
 * or print. Writes mostly return bool and hand back the new key and error text through out
 * parameters, so one call yields both.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 单位服务接口
    /// </summary>
    public interface ICorpService
    {
        /// <summary>
        /// corpSN and errorMessage are always assigned on normal return, as out parameters must be.
        /// </summary>
        bool AddCorporation(DataSet dsCorp, out string corpSN, out string errorMessage);
        bool AddOrUpdateDept(DataSet dsPara);
        /// <summary>
        /// Takes several corp SNs at once and has no bool result. errorMessage is the only failure
        /// channel in the signature.
        /// </summary>
        void DeleteCorp(IList<string> corpSN, out string errorMessage);
        void DeleteDept(string deptId, out string errorMessage);
        DataSet GetActualDepartment(string corpSN);
        DataSet GetChildDepartments(string deptId);
        List<string> GetChildrenCorprationCorpSns(string corpSn);
        DataSet GetCorpAndChangeInfo(string corpSN);
        DataSet GetCorpChange(string ssn, string corpSN, string appInfo);
        DataSet GetCorpChangeDetail(string corpChgSN);
        DataSet GetCorpChangeRecord(string corpsn);
        DataSet GetCorpDeptPsnBySsn(string[] Ssn);
        DataSet GetCorpForLogout(string corpSN);
        DataSet GetCorpForQualify(string ssn, string corpSN, string appInfo);
        DataSet GetCorpSup(string year, string corpSN);
        DataSet GetCorpSupForPrint(string year, string corpSN);
        DataSet GetEmptyCorp();
        DataSet GetExportCorp(string corpSN);
        DataSet GetExportData(string corpSN, bool isFirstExport, string beginTime, string endTime, string appInfo);
        DataSet GetExportPerson(string corpSN, string deptId, string idCard, string name, string startOpDate, string endOpDate);
        DataSet GetFirstLevelDepartmentInfo(string corpSN);
        DataSet GetOffiPersonsInCorp(string corpSn);
        /// <summary>
        /// Returns error text through errMsg alongside the DataSet result.
        /// </summary>
        DataSet GetParentCorpInfo(string corpSN, out string errMsg);
        DataSet GetPersonofUnemploy(string corpSN, string sUnemployCorp);
        DataSet GetSixianCorpInfoBySsn(string ssn);
        /// <summary>
        /// Three positional bools follow the super corp SN: bOffi, bIncludeSelf and bFeetype. A
        /// swapped flag compiles silently.
        /// </summary>
        DataSet GetSubCorpInfoByCorpSN(string sSuperCorpSN, bool bOffi, bool bIncludeSelf, bool bFeetype);
        bool HavePersonBySSType(string CorpSN, string SSType);
        bool ImportCorporations(string operatorId, DataSet dsImportInfo);
        /// <summary>
        /// Unlike ImportCorporations, this also takes an insurance string and a bInsert flag.
        /// </summary>
        bool ImportCorporationsFromSixian(string insurance, string operatorId, DataSet dsImportInfo, bool bInsert);
        /// <summary>
        /// Takes a single DataRow rather than a DataSet, and returns the new Id through an out
        /// parameter.
        /// </summary>
        bool InsertDept(DataRow deptRow, out string Id, out string errorMessage);
        bool IsCorpHasOffiFlag(string corpsn);
        bool IsExistedDeptInSameCorp(string deptName, string corpSN);
        DataSet QueryCorpInfoForDelete(string corpsn, string ssn, string appInfo);
        DataSet QueryOffiCorpInfo(string sCorpSN, string appInfo, bool bForPrintOrExport);
        void SaveCorpLogout(string operatorId, DataTable dtCorpChg);
        bool SaveCorpSup(DataSet dsCorpSup);
        bool SaveOffiCorpChgInfo(DataSet dsOffiCorpInfo, out string sOffiCorpChgSN, out string errorMessage);
        bool SaveOffiCorpInfo(DataSet dsOffiCorpInfo, out string sErrMsg);
        /// <summary>
        /// Returns an int rather than the bool most writes here return.
        /// </summary>
        int SetParentDepartment(string childDeptId, string parentDeptId);
        /// <summary>
        /// bSixianInfoInsert and bMedicalInfoInsert are positional bools. The change record key
        /// comes back in corpChgSn.
        /// </summary>
        bool UpdateCorp(string operatorId, DataSet dsCorp, bool bSixianInfoInsert, bool bMedicalInfoInsert, out string corpChgSn, out string errorMessage);
        /// <summary>
        /// _isCorp is passed as a string, not a bool.
        /// </summary>
        string UpdateExportBatchInfo(DataSet dsSelectedByUser, string _isCorp);
        bool UpdatePersonInfo(DataSet dsPersonInfo);
        bool UpdatePersonsInfoFromSixian(DataSet dsPersonInfo, string psnSNLast);
    }
}
