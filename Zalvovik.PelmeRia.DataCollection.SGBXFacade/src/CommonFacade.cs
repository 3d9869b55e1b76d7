/*
 * Serves shared lookups (unit details by social security number, dictionary extension tables, the
 * system date, appointed hospitals, business year, operator units and pilot-enterprise checks) by
 * passing each call to one ICommonService that the constructor creates. That service object is the
 * class's only state, so once the facade is constructed its methods can be called in any order.
 * Results come back unchanged, except that a few methods fix some arguments themselves or answer
 * without calling the service.
 */
using System.Data;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;


namespace Zalvovik.PelmeRia.DataCollection.SGBXFacade
{
    /// <summary>
    /// 公共业务方法
    /// </summary>
    public class CommonFacade
    {

        /// <summary>
        /// 公共服务对象
        /// </summary>
        private readonly ICommonService commonService;

        /// <summary>
        /// 初始化CommonFacade类
        /// </summary>
        public CommonFacade()
        {
            // The service is resolved from the remoting flag and type name in ServiceInformation,
            // and all methods of this instance share it.
            commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }

        /// <summary>
        /// 通过社会保障号获取单位信息
        /// </summary>
        /// <param name="ssn">社会保障号</param>
        /// <returns>单位信息</returns>
        public DataSet GetCorpInfoBySsn(string ssn)
        {
            return commonService.GetCorpInfoBySsn(ssn);
        }

        /// <summary>
        /// 获取字典扩展表数据集
        /// </summary>
        /// <param name="tableName">字典表名</param>
        /// <returns>字典扩展表数据集</returns>
        public DataSet GetDictionaryExtension(string tableName)
        {
            return commonService.GetDictionaryExtension(tableName);
        }

        public string GetSysdate()
        {
            return commonService.GetSysdate();
        }

        public DataSet GetAppointedHospitals(string p_HospStatus)
        {
            return commonService.GetAppointedHospitals(p_HospStatus);
        }

        public DataSet GetAppointedHospitalForPeasantry(string p_HospStatus)
        {
            return commonService.GetAppointedHospitalForPeasantry(p_HospStatus);
        }

        public DataSet GetAllAppointedHospitals(string p_HospStatus)
        {
            return commonService.GetAllAppointedHospitals(p_HospStatus);
        }

        public DataSet GetAllAppointedHospitalForPeasantry(string p_HospStatus)
        {
            return commonService.GetAllAppointedHospitalForPeasantry(p_HospStatus);
        }

        public System.Data.DataSet GetCorpinfo(string CorpSN)
        {
            return commonService.GetCorpinfo(CorpSN);
        }

        public bool IsExistCorp(string sSSN, long operatorCorpSN)
        {
            return commonService.IsExistCorp(sSSN, operatorCorpSN);
        }

        public DataSet GetCorpsList(string appInfo,string corpSN)
        {
            return commonService.GetCorpsList(appInfo, corpSN);
        }

        public string GetBizYear(string sYearMonth)
        {
            return commonService.GetBizYear(sYearMonth);
        }

        /// <summary>
        /// 是否省哲学社会科学规划办下的单位
        /// </summary>
        /// <param name="corpsn"></param>
        /// <returns></returns>
        public bool IsSQZCorp(string corpsn)
        {
            return commonService.IsSQZCorp(corpsn);
        }

        /// <summary>
        /// 是否为特区单位
        /// </summary>
        /// <param name="corpsn"></param>
        /// <returns></returns>
        public bool IsPilotEnterprise(string corpsn)
        {
            // Returns true for every corpsn, including null, without calling the service.
            return true;
        }

        public bool IsContainsPilotEnterprise()
        {
            // Calls the service's IsPilotEnterprise, not the local method above, so its answer
            // depends on the service.
            return commonService.IsPilotEnterprise(string.Empty);
        }

        public bool IsPersonInPilotEnterprise(string idCard)
        {
            return commonService.IsPersonInPilotEnterprise(idCard);
        }

        public DataSet GetOperatorCorps(string appInfo, string corpSN)
        {
            // Uses the logged-in operator's unit from OperatorInfo.CorpSn as the operator unit,
            // with onlyNormal set to true and Is9000 set to false.
            return GetOperatorCorps(appInfo, ClientCommon.Common.OperatorInfo.CorpSn, true, false);
        }

        public DataSet GetOperatorCorps(string appInfo, string operatorCorpSN, bool onlyNormal, bool Is9000 = false)
        {
            // Passes all four arguments on unchanged; Is9000 defaults to false when the caller
            // leaves it out.
            return commonService.GetOperatorCorps(appInfo, operatorCorpSN, onlyNormal, Is9000);
        }

        /// <summary>
        /// 获取操作员单位
        /// </summary>
        /// <param name="appInfo">应用程序编号</param>
        /// <returns></returns>
        public DataSet GetCorps(string appInfo)
        {
            // Calls the service directly with the same fixed arguments as the two-argument
            // GetOperatorCorps overload, so both return the same data for a given appInfo.
            return commonService.GetOperatorCorps(appInfo, OperatorInfo.CorpSn, true, false);
        }
        public DataSet GetOperatorPartCorps(string corpSN)
        {
            // The second service argument is always false here; callers cannot change it through
            // this facade.
            return commonService.GetOperatorPartCorps(corpSN, false);
        }
    }
}
