/*
 * Declares corporation and department maintenance: creating, importing, changing, approving,
 * logging out and deleting corporations, building department trees, and producing export, print
 * and report data. Writes take a DataSet, DataTable or DataRow that the caller prepares. Results
 * come back as bool, int, void with out values, or DataSet rather than one uniform status, so each
 * caller must check the form its member uses.
 */
using System.Data;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.IService
{
    /// <summary>
    /// 单位信息管理服务接口
    /// </summary>
    public interface ICorpService
    {
        bool ImportCorporations(string operatorId, DataSet ds);
        DataSet GetCorpDeptPsnBySsn(string Ssn);
        /// <summary>
        /// Reports through a bool plus two out strings. The language requires the implementation to
        /// assign both strings on every normal return, so corpSN and errorMessage are always set
        /// when the call completes.
        /// </summary>
        bool AddCorporation(DataSet ds, out string corpSN, out string errorMessage);
        DataSet GetEmptyCorp();
        DataSet GetAllCorps(string condition);
        /// <summary>
        /// Overloads the GetAllCorps above it. A call with no argument binds here, and a call
        /// passing a condition string binds to the one-argument form.
        /// </summary>
        DataSet GetAllCorps();
        DataSet GetCorpAndDept(string corpSN);
        DataSet GetCorp(string corpSN);
        DataSet GetFeeCorps(string corpSN);
        DataSet GetChildDepartments(string deptId);
        DataSet GetFirstLevelDepartmentInfo(string corpSN);
        bool AddOrUpdateDept(DataSet dsPara);
        DataSet GetExportCorp(string corpSN, string operatorCorpSN, string applicationInfo);
        DataSet GetExportPerson(string corpSN, string deptId, string idCard, string name);
        bool UpdatePersonInfo(DataSet ds, string personSN);
        DataSet GetExportData(string corpSN, string deptId, int iMode, bool isFirstExport, string beginTime, string endTime);
        DataSet GetPrintData(string corpSN, int iMode, string beginTime, string endTime, string deptId, string idcard, string name);
        /// <summary>
        /// Returns nothing directly. The two success counts reach the caller only through out int
        /// parameters.
        /// </summary>
        void ImportCorpAndPerson(DataSet dsPara, string deptId, out int succeedCorpCount, out int succeedPersonCount);
        DataSet GetCorpAndChangeInfo(string corpSN);
        DataSet GetCorpChange(string corpSN, string operatorCorpSN, string appInfo);
        /// <summary>
        /// Returns void, so the outcome reaches the caller only through corpChgSn and errorMessage,
        /// or as an exception.
        /// </summary>
        void UpdateCorp(string operatorId, DataSet dsCorp, out string corpChgSn, out string errorMessage);
        DataSet GetCorpForPrepareReport4(string appInfo, string ssn, string corpSN);
        DataSet GetCorpForPrepareReport12(string appInfo, string corpSN);
        DataSet GetCorpForPrintReport4(string info);
        DataSet GetCorpForPrintReport12(string info);
        DataSet QueryCorp(string queryInfo);
        bool UpdateCorpApprove(string operatorId, DataSet dsPara);
        DataSet GetCorpChangeApprove(string ssn, string corpSN, string appInfo);
        DataSet GetCorpForLogout(string corpSN);
        void InsertDept(DataRow deptRow, out string Id);
        void SaveCorpLogout(string operatorId, DataTable dtCorpChg);
        DataSet GetCorpLogoutApprove(string ssn, string corpSN, string appInfo);
        bool SaveCorpLogoutApprove(string operatorId, DataSet dsPara);
        DataSet GetCorpForDelete(string operatorCorpSN, DataTable queryDataTable, string appInfo);
        bool IfExistPerson(string corpSnString, out string corpInfo);
        void DeleteCorp(string corpSnString);
        /// <summary>
        /// Returns void, so a caller learns whether the department was removed only through the out
        /// errorMessage or an exception.
        /// </summary>
        void DeleteDept(string deptId, out string errorMessage);
        DataSet GetParentCorpInfo(string corpSN, out string errMsg);
        DataSet GetActualDepartment(string corpSN);
        int SetParentDepartment(string childDeptId, string parentDeptId);
        DataSet GetCorporationList(string operatorCorpSN, CorporationLevel corpLevel);
        DataSet GetDepartments(string p_sCorpSN);
        bool IsExistedDeptInSameLevel(string deptName, string parentDeptId);
        bool IsExistedDeptInSameCorp(string deptName, string corpSN);
        bool IsExistedCorporation(string ssn);
        string ImportBasicInfo(DataSet ds, string operatorId);
    }
}
