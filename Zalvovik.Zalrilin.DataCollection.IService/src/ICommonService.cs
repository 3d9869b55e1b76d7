/*
 * Gathers shared lookups used across the services: hospital, corporation, person and department
 * reads, dictionary tables, serial numbers, system date and uniqueness checks. Apart from a few
 * bool and string results, everything comes back as an untyped DataSet. Callers therefore rely on
 * table and column names that the interface does not fix.
 */
using System.Data;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.IService
{
    /// <summary>
    /// 公共服务接口
    /// </summary>
    public interface ICommonService
    {
        DataSet GetHospital();
        DataSet GetOutAppointedHospitals();
        DataSet GetHospitalForSheQuJiCeng();
        bool CheckLocalHospitalType(string mi_code);
        DataSet GetAppointedHospitalForPeasantry();
        DataSet GetCorpInfo(string corpSN);
        DataSet GetPersonInfo(string psnSN);
        DataSet GetPersonDEPUTYBANK(string psnSN);
        /// <summary>
        /// Both display values come back only through out parameters. The language requires every
        /// implementation to assign them on each normal return, so callers always receive two
        /// values rather than a result object.
        /// </summary>
        void GetDisplayValue(string tableName, string fieldName, string oldStoredValue, string newStoredValue, out string oldDisplayValue, out string newDisplayValue);
        DataSet GetDepartmentInfo(string corpSN);
        DataSet GetDepartmentInfoBySsn(string ssn);
        DataSet GetDictionaryExtension(string tableName);
        DataSet GetDictionaries(string[] tableNames, DictionaryItemStatus dictionaryItemStatus);
        DataSet GetCorpInfoBySsn(string ssn);
        DataSet GetCorpInfoByName(string name);
        DataSet GetCorpInfoByCondition(string condition);
        DataSet GetEmptyPerson();
        DataSet GetPersonAndOtherInfo(string personSN);
        DataSet GetPersonAndOtherInfoByIdCard(string idcard);
        string GetSerialNo(string item);
        void UpdateSql(string sql);
        DataSet GetOperatorCorps(string appInfo, string corpSN);
        DataSet GetOperatorPartCorps(string corpSN);
        bool NeedApprove();
        string GetSysDate();
        DataSet GetDataSet(string sqlCommand);
        bool CheckUnique(string type, string uniqueNO, string primaryKeyValue);
        /// <summary>
        /// Takes the operator corporation as a long, while the other members pass corporation keys
        /// as strings, so callers must convert before calling.
        /// </summary>
        bool IsExistCorp(string sSSN, long operatorCorpSN);
    }
}
