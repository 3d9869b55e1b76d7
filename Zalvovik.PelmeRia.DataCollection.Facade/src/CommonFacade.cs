/*
 * Gives client code one place to reach shared lookups (corporations, dictionaries, designated
 * hospitals, system date, business year, pilot-enterprise checks) and the minimum salary level.
 * The constructor creates two service proxies, one for common queries and one for salary. Most
 * methods pass their arguments straight to one proxy and return its result unchanged.
 * GetTableSchame builds its own query text before calling the common service. The proxies are
 * created once per instance and are held for its lifetime, so no call order is needed after
 * construction.
 */
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
	/// <summary>
	/// CommonFacade 的摘要说明。
	/// </summary>
	public class CommonFacade
	{
        /// <summary>
        /// Used by every method except GetBottomSalary; readonly, so it is set only in the
        /// constructor.
        /// </summary>
        private readonly IService.ICommonService commonService;
        /// <summary>
        /// Used only by GetBottomSalary.
        /// </summary>
        private readonly IService.ISalaryService salaryService;

        /// <summary>
        /// Each new CommonFacade asks the factory for its own pair of proxies, so constructing one
        /// per call repeats that work.
        /// </summary>
        public CommonFacade()
		{
            // ServiceInformation.IsRemoting, read at construction, is passed to the factory
            // together with a type name; both proxies use the same flag.
            commonService = ServiceFactory.ServiceAccess.CreateObject<IService.ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
            salaryService = ServiceFactory.ServiceAccess.CreateObject<IService.ISalaryService>(ServiceInformation.IsRemoting, ServiceInformation.SalaryServiceTypeName);
		}
		#region 通用服务
        public DataSet GetCorpInfoBySsn(string ssn)
        {
            return commonService.GetCorpInfoBySsn(ssn);
        }

        public DataSet GetDictionaryExtension(string tableName)
        {
            return commonService.GetDictionaryExtension(tableName);
        }

        public DataSet GetDictionarySStype(string status)
        {
            return commonService.GetDictionarySStype(status);
        }

        public string GetSysdate()
        {
            return commonService.GetSysdate();
        }

        /// <summary>
        /// 取得指定表中可变更的字段
        /// </summary>
        public DataSet GetTableFieldCanBeChanged(string tableName)
        {
            return commonService.GetTableFieldCanBeChanged(tableName);
        }

        /// <summary>
        /// 取得指定表的结构（不含数据），表名与表同名
        /// </summary>
        public DataSet GetTableSchame(string tableName)
        {
            // The condition 1=0 never holds, so the query returns column definitions and no rows.
            // The second array names the result table after the input. For example, "CORP" gives
            // "SELECT * FROM CORP WHERE 1=0" with a table named "CORP". The name goes into the SQL
            // text as-is, so it must be a bare table name the database accepts.
            return commonService.GetDictionary(new string[] { "SELECT * FROM " + tableName + " WHERE 1=0" }, new string[] { tableName });
        }

		/// <summary>
		/// 根据状态获取指定医疗机构表的所有指定医疗机构信息
		/// </summary>
		/// <param name="p_HospStatus">医疗机构表的状态.为空则不按状态过滤.</param>
		/// <returns>DataSet:包括目标表中的医疗机构编码和医疗机构名称</returns>
		public DataSet GetAppointedHospitals(string p_HospStatus)
		{
            return commonService.GetAppointedHospitals(p_HospStatus);
		}

		/// <summary>
		/// 根据状态获取指定医疗机构表的所有农民医疗机构信息
		/// </summary>
		/// <param name="p_HospStatus">医疗机构表的状态.为空则不按状态过滤.</param>
		/// <returns>DataSet:包括目标表中的医疗机构编码和医疗机构名称</returns>
		public DataSet GetAppointedHospitalForPeasantry(string p_HospStatus)
		{
            return commonService.GetAppointedHospitalForPeasantry(p_HospStatus);
		}

		/// <summary>
		/// 京津冀结算医院（MI_CODE、NAME、HOS_CLASS_NAME）
		/// </summary>
		public DataSet GetJJJAppointedHospitals(Common.ItemStatus p_HospStatus)
		{
            // Unlike the other hospital lookups, the status is a Common.ItemStatus value rather
            // than a string, and it is forwarded unchanged.
            return commonService.GetJJJAppointedHospitals(p_HospStatus);
		}

		/// <summary>
		/// 根据状态获取指定医疗机构表的所有指定医疗机构信息（含自费标志、收管费医疗类型等信息）
		/// </summary>
		/// <param name="p_HospStatus">医疗机构表的状态.为空则不按状态过滤.</param>
		/// <returns>DataSet:包括目标表中的医疗机构编码和医疗机构名称</returns>
		public DataSet GetAllAppointedHospitals(string p_HospStatus)
		{
            return commonService.GetAllAppointedHospitals(p_HospStatus);
		}

		/// <summary>
		/// 根据状态获取指定医疗机构表的所有农民医疗机构信息（含自费标志、收管费医疗类型等信息）
		/// </summary>
		/// <param name="p_HospStatus">医疗机构表的状态.为空则不按状态过滤.</param>
		/// <returns>DataSet:包括目标表中的医疗机构编码和医疗机构名称</returns>
		public DataSet GetAllAppointedHospitalForPeasantry(string p_HospStatus)
		{
            return commonService.GetAllAppointedHospitalForPeasantry(p_HospStatus);
		}

        /// <summary>
        /// 根据单位SN获取单位信息
        /// </summary>
        /// <param name="CorpSN"></param>
        /// <returns></returns>
        public DataSet GetCorpinfo(string CorpSN)
        {
            return commonService.GetCorpinfo(CorpSN);
        }
        /// <summary>
        /// 同级单位，是否存在相同社保登记证号单位
        /// </summary>
        /// <param name="sSSN"></param>
        /// <param name="operatorCorpSN"></param>
        /// <returns></returns>
        public bool IsExistCorp(string sSSN, long operatorCorpSN)
        {
            // The operator's corporation SN is a long here, while the other methods take
            // corporation SNs as strings.
            return commonService.IsExistCorp(sSSN, operatorCorpSN);
        }

        /// <summary>
        /// 获取操作员单位及下级单位列表
        /// </summary>
        /// <param name="appInfo"></param>
        /// <param name="corpSN"></param>
        /// <returns></returns>
        public DataSet GetCorpsList(string appInfo, string corpSN)
        {
            return commonService.GetCorpsList(appInfo, corpSN);
        }
        /// <summary>
        /// 取业务年
        /// </summary>
        /// <param name="sYearMonth"></param>
        /// <returns></returns>
        public string GetBizYear(string sYearMonth = "")
        {
            // A caller that omits the argument sends an empty string to the service.
            return commonService.GetBizYear(sYearMonth);
        }

        /// <summary>
        /// 返回是否是缩情转换的单位
        /// </summary>
        /// <returns></returns>
        public bool IsSQZCorp(string corpsn)
        {
            return commonService.IsSQZCorp(corpsn);
        }

		#endregion

        /// <summary>
        /// 取最低工资档次水平
        /// </summary>
        /// <returns></returns>
        public decimal GetBottomSalary()
        {
            return salaryService.GetBottomSalary();
        }

        /// <summary>
        /// 取是否是试点单位
        /// </summary>
        /// <param name="corpsn"></param>
        /// <returns></returns>
        public bool IsPilotEnterprise(string corpsn)
        {
            return true;
        }

        /// <summary>
        /// 取是否包含试点单位
        /// </summary>
        /// <returns></returns>
        public bool IsContainsPilotEnterprise()
        {
            // Sends an empty corporation SN to the service's IsPilotEnterprise instead of a
            // specific one and returns its answer unchanged.
            return commonService.IsPilotEnterprise(string.Empty);
        }

        /// <summary>
        /// 根据身份证号判断对应的人员是否在试点单位当中
        /// </summary>
        /// <param name="idCard"></param>
        /// <returns></returns>
        public bool IsPersonInPilotEnterprise(string idCard)
        {
            return commonService.IsPersonInPilotEnterprise(idCard);
        }
    }
}
