/*
 * Declares shared lookups used across the collection modules: card and uniqueness checks,
 * appointed-hospital, corp, department, person and dictionary queries, serial numbers and the
 * system date. Most members return a DataSet or DataTable. GetSerialNo and UpdateSerialNo both
 * address a named serial item. Several lookups are overloaded, so the argument types passed decide
 * which form runs.
 */
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.IService
{
    /// <summary>
    /// 公共服务接口
    /// </summary>
    public interface ICommonService
    {
        bool CheckCard(string cardType, string cardNo, out string name);
        /// <summary>
        /// The second CheckCard overload adds psnSN. Both overloads return the holder's name
        /// through an out parameter.
        /// </summary>
        bool CheckCard(string cardType, string cardNo, string psnSN, out string psnName);
        bool CheckUnique(string type, string uniqueNO, string primaryKeyValue);
        DataSet GetAllAppointedHospitalForPeasantry(string p_HospStatus);
        DataSet GetAllAppointedHospitals(string p_HospStatus);
        DataTable GetAllCorp();
        DataSet GetAllPerson(string salaryyear);
        DataTable GetAllPersonsIdCardAndName(string allCorpSns);
        DataSet GetAppointedHospitalForPeasantry(string p_HospStatus);
        /// <summary>
        /// Overload resolution picks between the ItemStatus form, which takes includeOtherPorts,
        /// and the string-status form below.
        /// </summary>
        DataSet GetAppointedHospitals(ItemStatus p_HospStatus, bool includeOtherPorts);
        DataSet GetAppointedHospitals(string p_HospStatus);
        DataSet GetJJJAppointedHospitals(ItemStatus p_HospStatus);
        string GetBizYear(string sYearMonth);
        DataSet GetCorpInfoByOrgCode(string orgCode);
        DataSet GetCorpInfoBySsn(string ssn);
        DataSet GetCorpinfo(string CorpSN);
        DataSet GetCorpsList(string appInfo, string corpSN);
        DataSet GetDepartmentInfo(string corpSN);
        /// <summary>
        /// This form takes two string arrays and returns a DataSet. The form taking a table name
        /// and status returns a single DataTable.
        /// </summary>
        DataSet GetDictionary(string[] sqlCommand, string[] tableNames);
        DataTable GetDictionary(string tableName, string status);
        DataSet GetDictionaryExtension(string tableName);
        DataSet GetDictionarySStype(string status);
        /// <summary>
        /// Returns both display values through out parameters, so the old and new stored values are
        /// resolved in one call.
        /// </summary>
        void GetDisplayValue(string tableName, string fieldName, string oldStoredValue, string newStoredValue, out string oldDisplayValue, out string newDisplayValue);
        DataSet GetOperatorCorps(string appInfo, string corpSN, bool onlyNormal, bool Is9000);
        DataSet GetOperatorPartCorps(string corpSN, bool Is9000);
        DataSet GetPersonAndOtherInfo(string personSN);
        DataSet GetPersonInfo(string personSN);
        DataSet GetPersonInfoByIdCard(string idCard);
        /// <summary>
        /// idCards and salaryYears are passed as two separate arrays in one call.
        /// </summary>
        DataSet GetPersonsAndOtherInfoByIdCard(string[] idCards, string[] salaryYears);
        DataSet GetPersonsSixianInfoByIdCard(string[] idCards);
        string GetSerialNo(string item);
        string GetSysdate();
        DataSet GetTableFieldCanBeChanged(string tableName);
        /// <summary>
        /// operatorCorpSN is a long here, while other members take corp SNs as strings.
        /// </summary>
        bool IsExistCorp(string sSSN, long operatorCorpSN);
        bool IsPersonInPilotEnterprise(string idCard);
        bool IsPilotEnterprise(string corpsn);
        bool IsSQZCorp(string corpsn);
        bool NeedApprove();
        bool UpdateSerialNo(string itemName, string itemValue);
    }
}
