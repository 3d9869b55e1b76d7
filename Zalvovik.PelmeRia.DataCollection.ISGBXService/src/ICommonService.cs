/*
 * Declares the shared lookup operations: hospital lists filtered by a status string, company
 * lookups by social security number or serial number, dictionary extensions, the server date and
 * business year, and yes/no checks on companies and persons.
 */
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.ISGBXService
{
    /// <summary>
    /// 公共服务接口（工伤生育保险）
    /// </summary>
    public interface ICommonService
    {
        DataSet GetAllAppointedHospitalForPeasantry(string p_HospStatus);
        DataSet GetAllAppointedHospitals(string p_HospStatus);
        DataSet GetAppointedHospitalForPeasantry(string p_HospStatus);
        DataSet GetAppointedHospitals(string p_HospStatus);
        /// <summary>
        /// sYearMonth defaults to empty, so callers may omit it; which year is returned then is up
        /// to the implementation.
        /// </summary>
        string GetBizYear(string sYearMonth = "");
        DataSet GetCorpInfoBySsn(string ssn);
        DataSet GetCorpinfo(string CorpSN);
        DataSet GetCorpsList(string appInfo, string corpSN);
        DataSet GetDictionaryExtension(string tableName);
        DataSet GetOperatorCorps(string appInfo, string corpSN, bool onlyNormal, bool Is9000 = false);
        DataSet GetOperatorPartCorps(string corpSN, bool Is9000 = false);
        string GetSysdate();
        bool IsExistCorp(string sSSN, long operatorCorpSN);
        bool IsPersonInPilotEnterprise(string idCard);
        bool IsPilotEnterprise(string corpsn);
        bool IsSQZCorp(string corpsn);
    }
}
