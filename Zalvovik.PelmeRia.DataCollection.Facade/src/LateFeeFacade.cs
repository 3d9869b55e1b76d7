/*
 * Exposes late-fee operations as one object that hands almost every call to a set of service
 * interfaces. The constructor obtains each service through ServiceAccess.CreateObject and stores
 * it in a field, and the methods later read these fields. Most methods pass their arguments and
 * out parameters straight through and return the service result unchanged. A few add logic of
 * their own: a year-month cutoff, wrapping one unit number in a list, taking the first table of a
 * result, or validating and converting a business year.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.LateFeeModel;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
	public class LateFeeFacade
	{
		/// <summary>
		/// The service fields below are assigned only in the constructor. Each method dereferences
		/// its field directly, so if CreateObject returned null, the failure would appear as a
		/// NullReferenceException at first use rather than at construction.
		/// </summary>
		private ICommonService commonService;
		private IQueryService queryService;
		private ISalaryService salaryService;
        private IPsnLateFeeService lateFeeService;
        //业务层引用
        private IRetireAuditService retireService;
        private IPersonService personService;
        private ICorpService corpService;
		/// <summary>
		/// Creates all seven services up front, even those a given caller never uses. Every
		/// CreateObject call gets the same ServiceInformation.IsRemoting flag and differs only in
		/// the type name passed.
		/// </summary>
		public LateFeeFacade()
		{
			this.commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
			this.queryService = ServiceAccess.CreateObject<IQueryService>(ServiceInformation.IsRemoting, ServiceInformation.QueryServiceTypeName);
			this.salaryService = ServiceAccess.CreateObject<ISalaryService>(ServiceInformation.IsRemoting, ServiceInformation.SalaryServiceTypeName);
            this.lateFeeService = ServiceAccess.CreateObject<IPsnLateFeeService>(ServiceInformation.IsRemoting, ServiceInformation.LateFeeServiceTypeName);
            this.retireService = ServiceAccess.CreateObject<IRetireAuditService>(ServiceInformation.IsRemoting, ServiceInformation.RetireAuditServiceTypeName);
            this.personService = ServiceAccess.CreateObject<IPersonService>(ServiceInformation.IsRemoting, ServiceInformation.PersonServiceTypeName);
            this.corpService = ServiceAccess.CreateObject<ICorpService>(ServiceInformation.IsRemoting, ServiceInformation.CorpServiceTypeName);
		}

		public DataSet GetDictionaryExtension(string tableNames)
		{
			// tableNames goes to the common service as one string, unchanged.
			return this.commonService.GetDictionaryExtension(tableNames);
		}

        /// <summary>
        /// 获取人员信息
        /// </summary>
        /// <param name="corpSn"></param>
        /// <param name="idCard"></param>
        /// <param name="appInfo"></param>
        /// <returns></returns>
        public DataSet GetPersonInfo(string corpSn, string idCard, string appInfo)
        {
            // Searches by unit number and ID card only. The five other criteria are sent as empty
            // strings, and appInfo is passed last, unchanged.
            return queryService.QueryPsnInfo(corpSn, string.Empty, idCard, string.Empty, string.Empty, string.Empty, string.Empty, appInfo);
        }

        /// <summary>
        /// 根据人员编号获取人员相关信息
        /// </summary>
        /// <param name="psnSn"></param>
        /// <param name="appInfo"></param>
        /// <returns></returns>
        public DataSet GetPersonSalaryInfo(string psnSn, string appInfo)
        {
            // psnSn stays a string here, while GetLateFeeModel and GetPsnSnByIDCard work with the
            // person number as an int.
            return this.queryService.GetPsnSalaryInfo(psnSn, appInfo);
        }

		public bool GetMedicalBaseRate(string yearMonth, out decimal corpRate, out decimal psnRate,out decimal dShengYuCorpRate,out decimal dShengYuPsnRate)
		{
            // The four out values are whatever GetBaseRate assigned, and its bool result is passed
            // back unchanged.
            return this.salaryService.GetBaseRate(yearMonth,out corpRate, out  psnRate,out dShengYuCorpRate,out dShengYuPsnRate);
		}

		public bool GetMedicalTopBottomRate(string yearMonth, out decimal topRate, out decimal bottomRate)
		{
			// Both bounds and the success flag come straight from GetTopBottomRate.
			return this.salaryService.GetTopBottomRate(yearMonth, out topRate, out bottomRate);
		}

        public DataSet GetDataSetTopBottomSX(string startmonth, string sstype, string corpnum)
        {
            return this.salaryService.GetDataSetTopBottomSX(startmonth, sstype, corpnum);
        }

		public bool GetVastRate(string yearMonth, out decimal corpRate, out decimal psnVastFeeValue)
		{
			return this.salaryService.GetVastRate(yearMonth, out corpRate, out psnVastFeeValue);
		}

		public bool GetAverageSalary(string year, string sstype, out decimal averageSalary)
		{
			return this.salaryService.GetAverageSalary(year, sstype, out averageSalary);
		}

        /// <summary>
        /// Takes the year as an int, unlike the string year and year-month arguments elsewhere. It
        /// returns the value directly, with no success flag.
        /// </summary>
        public decimal GetYearAverageSalaryForLateFee(int year) {
            return this.lateFeeService.GetYearAverageSalaryForLateFee(year);
        }

        /// <summary>
        /// 获得其他行业社会保险缴费补助比例信息
        /// </summary>
        /// <param name="accountMonth"></param>
        /// <param name="otherPalaceFeeBaseRate"></param>
        /// <param name="otherPalaceBaseRate"></param>
        /// <param name="otherPalaceVastRate"></param>
        /// <returns></returns>
        public bool GetOtherPalaceFeeBaseRate(string accountMonth, out decimal otherPalaceFeeBaseRate,
            out decimal otherPalaceBaseRate, out decimal otherPalaceVastRate)
        {
            // The three out values and the bool are relayed from salaryService, not
            // lateFeeService.
            return this.salaryService.GetOtherPalaceFeeBaseRate(accountMonth, out otherPalaceFeeBaseRate,
                 out otherPalaceBaseRate, out otherPalaceVastRate);
        }

        public bool IsSQZCorp(string corpsn)
        {
            // corpsn is passed unchanged to the common service.
            return this.commonService.IsSQZCorp(corpsn);
        }
        
        /// <summary>
        /// 根据单位编号获取单位信息和单位社保信息
        /// </summary>
        /// <param name="corpsn"></param>
        /// <returns></returns>
        public DataSet GetCorpAndSSInfoByCorpSN(string corpsn)
        {
            return this.lateFeeService.GetCorpAndSSInfoByCorpSN(corpsn);
        }
        
        /// <summary>
        /// 插入单条欠费数据
        /// </summary>
        /// <param name="model"></param>
        public void AddLateFeeInfo(LateFeePsnModel model)
        {
            // The model object is handed to the service as given.
            this.lateFeeService.AddLateFeeInfo(model);
        }

        /// <summary>
        /// 批量删除欠费数据
        /// IDList List&lt;int&gt;欠费主键列表,主功能列表
        /// PSNSN  List&lt;int&gt;欠费主键列表,非主功能列表
        /// </summary>
        /// <param name="psnSNlist"></param>
        /// <param name="idList"></param>
        public void DeleteLateFeeInfoList(List<string> psnSNlist, List<string> idList, string isMedical)
        {
            // isMedical is a string here and is passed through untouched, while
            // SetLateFeeExportStatus takes a bool for its own isMedical.
            this.lateFeeService.DeleteLateFeeInfoList(psnSNlist, idList,isMedical);
        }

        /// <summary>
        /// 根据人员编号获取数据
        /// </summary>
        /// <param name="PSNSN"></param>
        /// <returns></returns>
        public LateFeePsnModel GetLateFeeModel(int PSNSN)
        {
            // Calls the same service method as the two-argument overload, with feeInfoId fixed at
            // 0. What a 0 ID selects is decided by the service.
            return this.lateFeeService.GetLateFeeModel(PSNSN,0);
        }

        /// <summary>
        /// 根据人员编号和ID 取单条记录
        /// </summary>
        /// <param name="psnSN"></param>
        /// <param name="feeInfoId"></param>
        /// <returns></returns>
        public LateFeePsnModel GetLateFeeModel(int psnSN,int feeInfoId)
        {
            return this.lateFeeService.GetLateFeeModel(psnSN,feeInfoId);
        }
        /// <summary>
        /// 根据身份证号获取人员编号
        /// </summary>
        /// <param name="idCard"></param>
        /// <returns></returns>
        public int GetPsnSnByIDCard(string idCard)
        {
            // Returns the service's int as is; this facade adds no handling for a card that
            // matches nobody.
            return this.lateFeeService.GetPsnSnByIDCard(idCard);
        }

        /// <summary>
        /// 获取欠费信息列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="filedOrder"></param>
        /// <returns></returns>
        public DataSet GetLateFeeList(string strWhere, string filedOrder)
        {
            // strWhere and filedOrder are handed to the service as raw strings, unchanged, so
            // their expected format is set by the service.
            return this.lateFeeService.GetLateFeeList(strWhere, filedOrder);
        }

        public DataSet GetLateFeePsnFeeInfo(string strWhere, string filedOrder)
        {
            return this.lateFeeService.GetLateFeePsnFeeInfo(strWhere, filedOrder);
        }

        public DataSet QueryPsnLateFeeInfo(string strWhere, string filedOrder,string medicalOrSX)
        {
            // medicalOrSX is a third raw string, passed alongside the filter and order text.
            return this.lateFeeService.QueryPsnLateFeeInfo(strWhere, filedOrder, medicalOrSX);
        }

        /// <summary>
        /// 批量获取欠费人员的所有欠费数据
        /// IDList List&lt;int&gt;欠费主键列表,主功能列表
        /// PSNSN  List&lt;int&gt;欠费主键列表,非主功能列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllLateFeePsnInfo(List<string> psnSNList, List<string> idList)
        {
            // Both lists go to the service in one call, unchanged.
            return this.lateFeeService.GetAllLateFeePsnInfo(psnSNList, idList);
        }

        /// <summary>
        /// 获取失业保险最高和最低缴费基数
        /// </summary>
        /// <param name="yearMonth">适用的年月</param>
        /// <param name="ssType">社保类型</param>
        /// <param name="feePsnType">补缴人员类型</param>
        /// <param name="topLimit">最高缴费基数</param>
        /// <param name="bottomLimit">最低缴费基数</param>
        /// <returns>是否获取成功</returns>
        public bool GetSXTopBottomLimit(string yearMonth, string ssType,string feePsnType, out decimal topLimit, out decimal bottomLimit)
        {
            // Unlike the medical limits above, these limits come from lateFeeService and also
            // depend on feePsnType.
            return this.lateFeeService.GetSXTopBottomLimit(yearMonth, ssType,feePsnType, out topLimit, out bottomLimit);
        }

        /// <summary>
        /// 失业保险按月缴费基数与绝对值范围对比
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <param name="ssType"></param>
        /// <param name="feePsnType"></param>
        /// <param name="corpRate"></param>
        /// <returns></returns>
        public bool GetSXCorpFeeRate(string yearMonth, string ssType, string feePsnType, out decimal corpRate)
        {
            return this.lateFeeService.GetSXCorpFeeRate(yearMonth, ssType, feePsnType, out corpRate);
        }

        public bool GetSXPsnFeeRate(string yearMonth, string ssType, out decimal psnRate)
        {
            // Takes no feePsnType, unlike GetSXCorpFeeRate.
            return this.lateFeeService.GetSXPsnFeeRate(yearMonth, ssType, out psnRate);
        }

        public decimal GetYLCorpTransferScale(string yearMonth)
        {
            // Compares the month as a number. For example, "199712" becomes 199712, which is below
            // 199807, so 0 is returned and the service is never called, while "199807" or later
            // goes to the service. A null string converts to 0 and also returns 0. Non-numeric
            // text makes Convert.ToInt32 throw FormatException.
            if (Convert.ToInt32(yearMonth) < 199807)
                return 0;
            else
                return this.lateFeeService.GetYLCorpTransferScale(yearMonth);
        }

        /// <summary>
        /// 获取定存利率表数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllSavingRate()
        {
            return this.lateFeeService.GetAllSavingRate();
        }

        /// <summary>
        /// 导入欠费参数
        /// </summary>
        /// <param name="dsImport"></param>
        /// <param name="strLog"></param>
        /// <returns></returns>
        public bool ImportLateFeeParamData(DataSet dsImport, out string strLog)
        {
            // strLog receives the service's log text through the out parameter, and the bool
            // result is returned as given.
            return lateFeeService.ImportLateFeeParamData(dsImport, out strLog);
        }

        /// <summary>
        /// 修改欠费导出状态
        /// true：已经导出
        /// false：尚未导出
        /// 当isMedical为真时：如果该人员所有业务类型均为医疗保险则更新人员类型下所有医疗欠费记录的导出状态
        /// 当isMedical为假时：如果该人员所有业务类型均为非医疗保险则更新人员类型下所有非医疗欠费记录的导出状态
        /// </summary>
        /// <returns></returns>
        public bool SetLateFeeExportStatus(List<string> idList, bool isMedical,int exp_Status)
        {
            // exp_Status is an int passed unchanged, so the values it may take are set by the
            // service.
            return lateFeeService.SetLateFeeExportStatus(idList, isMedical, exp_Status);
        }

        /// <summary>
        /// 获取人员类型转换表
        /// </summary>
        /// <returns></returns>
        public DataTable GetFeePsnTypeConvertTable()
        {
            return lateFeeService.GetFeePsnTypeConvertTable();
        }

        public DataSet QueryLateFeeReportDataForMedical(List<string> idList)
        {
            return lateFeeService.QueryLateFeeReportDataForMedical(idList);
        }

        /// <summary>
        /// 根据单位编号获取单位信息
        /// </summary>
        /// <param name="corpsn"></param>
        /// <returns></returns>
        public DataSet GetCorpInfoByCorpSn(string corpsn)
        {
            // GetCorpDetailInfo works on a list, so the single number is wrapped in a one-element
            // list.
            List<string> corpSnList=new List<string>();
            corpSnList.Add(corpsn);
            return this.queryService.GetCorpDetailInfo(corpSnList);
        }

        /// <summary>
        /// 获取业务年年月列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetBizYearSet()
        {
            // Returns only the first table of the service's DataSet. If that DataSet has no
            // tables, Tables[0] throws IndexOutOfRangeException.
            return this.lateFeeService.GetBizYearSet().Tables[0];
        }

        /// <summary>
        /// 根据年月获取业务年度
        /// </summary>
        /// <param name="yearMonth"></param>
        /// <returns></returns>
        public int GetBizYear(string yearMonth)
        {
            // Rejects null, empty, or any length other than six before the service is called; for
            // example, "20157" fails here. The characters themselves are not checked, so "2015ab"
            // still reaches the service.
            if (String.IsNullOrEmpty(yearMonth) ||yearMonth.Length != 6)
                throw new ArgumentOutOfRangeException("yearMonth","参数年月无效！");
            // year starts empty and is filled by GetBusinessYear through its out parameter.
            string year=string.Empty;
            if (!this.salaryService.GetBusinessYear(yearMonth, out year))
            {
                // On a false result, the message splits the input into year and month; for
                // example, "201507" gives "2015" and "07".
                throw new Exception(string.Format("获取{0}年{1}月业务年度错误！", yearMonth.Substring(0,4), yearMonth.Substring(4,2)));
            }
            // The business year comes back as a string and is converted here. Text that is not an
            // integer makes Convert.ToInt32 throw FormatException.
            return Convert.ToInt32(year);
        }
        /// <summary>
        /// 某起止截难某险种是否跨了几个缴费比例周期
        /// </summary>
        /// <param name="startYearMonth"></param>
        /// <param name="endYearMonth"></param>
        /// <param name="feePsnType"></param>
        /// <param name="sstype"></param>
        /// <returns></returns>
        public bool IsTimeSpanInDifferentCorpRateCyc(string startYearMonth, string endYearMonth, string feePsnType, string sstype)
        {
            // Both months and both type codes go to the service as strings, unchanged.
            return lateFeeService.IsTimeSpanInDifferentCorpRateCyc(startYearMonth, endYearMonth, feePsnType, sstype);
        }

        /// <summary>
        /// 跨月比例跨期
        /// </summary>
        /// <param name="startYearMonth"></param>
        /// <param name="endYearMonth"></param>
        /// <param name="sstype"></param>
        /// <returns></returns>
        public bool IsTimeSpanInDifferentPersonRateCyc(string startYearMonth, string endYearMonth, string sstype)
        {
            return lateFeeService.IsTimeSpanInDifferentPersonRateCyc(startYearMonth, endYearMonth, sstype);
        }
        
        /// <summary>
        /// 医疗保险欠费数据期间内是否存在比例周期
        /// </summary>
        /// <param name="startYearMonth"></param>
        /// <param name="endYearMonth"></param>
        /// <returns></returns>
        public bool IsTimeSpanInDifferentMedicalRateCyc(string startYearMonth, string endYearMonth, bool isFamer)
        {
            return lateFeeService.IsTimeSpanInDifferentMedicalRateCyc(startYearMonth, endYearMonth, isFamer);
        }

        /// <summary>
        /// 判断人员是否是增员状态
        /// </summary>
        /// <param name="psnsn"></param>
        /// <returns></returns>
        public bool IsPersonIncreased(string psnsn)
        {
            return lateFeeService.IsPersonIncreased(psnsn);
        }

        public DataSet GetPersonSSInfo(string psnsn)
        {
            // Reads the person's social-security state through personService. This is the only
            // call made through that field.
            return this.personService.GetPsnSSState(psnsn);
        }
        /// <summary>
        /// 根据年月获取最低工资
        /// </summary>
        /// <returns></returns>
        public decimal GetBottomSalaryByYearMonth(string yearMonth)
        {
            return this.lateFeeService.GetBottomSalaryByYearMonth(yearMonth);
        }

        /// <summary>
        /// 获取3162的年月表
        /// </summary>
        /// <returns></returns>
        public DataTable GetBottomSalaryTable()
        {
            return lateFeeService.GetBottomSalaryTable();
        }

        /// <summary>
        /// 判断单位有没社信部缓缴标识。
        /// true：有
        /// false：没有
        /// </summary>
        /// <param name="corpsn"></param>
        /// <returns></returns>
        public bool IsCorpHasOffiFlag(string corpsn)
        {
            // This flag check is the only call made through corpService.
            return corpService.IsCorpHasOffiFlag(corpsn);
        }

        /// <summary>
        /// 根据年月获取单位缴费比例
        /// </summary>
        /// <returns></returns>
        public decimal GetOffiCorpFeeRate(string yearMonth)
        {
            return lateFeeService.GetOffiCorpFeeRate(yearMonth);
        }


        #region 批量处理
        /// <summary>
        /// 批量插入欠费数据
        /// </summary>
        /// <param name="modelList"></param>
        public void AddLateFeeInfoList(List<LateFeePsnModel> modelList )
        {
            // The whole list goes to the service in one call, so any per-item handling happens
            // there.
            this.lateFeeService.AddLateFeeInfoList(modelList);
        }
        /// <summary>
        /// 用于批处理 存在指定欠费记录的人员注 数据库取
        /// </summary>
        /// <param name="listPsn">一个人即使有多条历史欠费记录也只返回psnsn了</param>
        /// <returns></returns>
        public List<string> GetExistsPsnsn(List<string> listPsn)
        {
            return lateFeeService.GetExistsPsnsn(listPsn);
        }

         /// <summary>
        ///  用于批处理 存在指定补单月份欠费记录的人员注 数据库取
        /// </summary>
        /// <param name="listID"></param>
        /// <returns></returns>
        public List<string> GetExistsPsnsnDetailID(List<string> listID)
        {
            // Takes record IDs rather than person numbers, but like GetExistsPsnsn it returns the
            // service's list of person numbers as is.
            return lateFeeService.GetExistsPsnsnDetailID(listID);
        }
        #endregion
        
    }
}
