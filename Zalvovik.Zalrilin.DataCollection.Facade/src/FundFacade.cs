/*
 * Wraps one fund service object for client code. The constructor gets an IFundService using the
 * Remoting flag and the FundService type name that ServiceInformation reads from app settings.
 * Every public method then forwards its arguments unchanged to the service method of the same name
 * and returns that method's result. No method validates input, transforms data or catches errors.
 * Empty or null arguments, out messages and exceptions therefore all come straight from the
 * service.
 */
using System.Collections.Generic;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.IService;
using Zalvovik.Zalrilin.DataCollection.ServiceFactory;


namespace Zalvovik.Zalrilin.DataCollection.Facade
{
    /// <summary>
    /// 资金相关的应用
    /// </summary>
    public class FundFacade
    {
        /// <summary>
        /// Assigned only in the constructor and used by every method without a null check, so any
        /// call on a facade whose service object is null throws NullReferenceException.
        /// </summary>
        private IFundService fundService;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FundFacade()
        {
            // Both arguments are static readonly fields set once when ServiceInformation is first
            // used, so editing the configuration afterwards does not change which service later
            // facades get.
            this.fundService = ServiceAccess.CreateObject<IFundService>(ServiceInformation.IsRemoting, ServiceInformation.FundServiceTypeName);
        }
        #endregion

        /// <summary>
        /// 获得交纳费基数年表中的最大的年度
        /// </summary>
        /// <returns></returns>
        public string GetMaxYearFromJFBZ()
        {
            // The year comes back as the service's string; nothing here parses it or supplies a
            // fallback.
            return this.fundService.GetMaxYearFromJFBZ();
        }

        /// <summary>
        /// 获取需要资金确认的信息
        /// </summary>
        /// <param name="bizYear">业务年度</param>
        /// <param name="corpSN">单位自编号</param>
        /// <param name="deptId">科室自编号</param>
        /// <param name="psnType">个人缴费类型编号</param>
        /// <returns>资金确认信息</returns>
        public DataSet GetFeeConfirmInfo(string bizYear, string corpSN, string deptId, string psnType)
        {
            return this.fundService.GetFeeConfirmInfo(bizYear, corpSN, deptId, psnType);
        }
        public DataSet GetActFeeConfirmInfo(string bizYear, string corpSN, string deptId, string psnType)
        {
            return this.fundService.GetActFeeConfirmInfo(bizYear, corpSN, deptId, psnType); 
        }
        /// <summary>
        /// Same four filters as GetActFeeConfirmInfo plus expNo as a fifth argument, for the report
        /// variant.
        /// </summary>
        public DataSet GetActFeeConfirmInfoForReport(string bizYear, string corpSN, string deptId, string psnType,string expNo)
        {
            return this.fundService.GetActFeeConfirmInfoForReport(bizYear, corpSN, deptId, psnType,expNo);

        }
        public DataSet GetSubsidyConfirmInfo(string bizYear, string corpSN, string deptId, string psnType)
        {
            return this.fundService.GetSubsidyConfirmInfo(bizYear, corpSN, deptId, psnType);
        }
        /// <summary>
        /// ErrMsg is the service's out value handed back as is; the facade inspects neither it nor
        /// the returned data set.
        /// </summary>
        public DataSet GetFeeSameYearInfo(string idCard, string psnName, out string ErrMsg)
        {
            return this.fundService.GetFeeSameYearInfo(idCard,psnName, out  ErrMsg);
        }


        /// <summary>
        /// 保存资金确认信息
        /// </summary>
        /// <param name="corpSN">单位自编号</param>
        /// <param name="feeConfirmDataSet">资金确认信息</param>
        /// <param name="operatorSN">操作员自编号</param>
        public string SaveFeeConfirmInfo(string bizYear, string corpSN, DataSet feeConfirmDataSet, string operatorSN)
        {
            // The returned string is the service's own result; the facade neither checks it nor
            // turns failures into another form, so callers must interpret it.
            return this.fundService.SaveFeeConfirmInfo(bizYear, corpSN, feeConfirmDataSet, operatorSN);
        }

        public string SaveSubsidyConfirmInfo(string bizYear, string corpSN, DataSet feeConfirmDataSet, string operatorSN)
        {
            return this.fundService.SaveSubsidyConfirmInfo(bizYear, corpSN, feeConfirmDataSet, operatorSN);
        }

        /// <summary>
        /// Unlike the two saves above, takes no year or unit argument, only the data set and the
        /// operator.
        /// </summary>
        public string SaveFeeSameYearInfo(DataSet feeSameYearDataSet, string operatorSN)
        {
            return this.fundService.SaveFeeSameYearInfo(feeSameYearDataSet, operatorSN);
        }
        /// <summary>
        /// 查询缴费信息导出
        /// </summary>
        /// <returns></returns>
        public DataSet QueryExportFeeInfo(string feeYear, string corpSN, string psnType, bool isNew, bool includeAlready, string startDate, string endDate,string expBatchNo)
        {
            // All eight arguments, including the isNew and includeAlready flags and the start and
            // end date strings, reach the service in this order; no date parsing happens here.
            return this.fundService.QueryExportFeeInfo(feeYear, corpSN, psnType, isNew, includeAlready, startDate, endDate,expBatchNo);
        }

        /// <summary>
        /// 更新导出状态
        /// </summary>
        /// <param name="corpSN"></param>
        /// <param name="listPsnAndBizYear"></param>
        /// <returns></returns>
        public string UpdateExportStatus(string corpSN, IList<string> listPsnAndBizYear,string expBatchNo )
        {
            return this.fundService.UpdateExportStatus(corpSN, listPsnAndBizYear, expBatchNo);
        }

        /// <summary>
        /// Same arguments as UpdateExportStatus but routed to the service's
        /// NextYearStudentUpdateExportStatus.
        /// </summary>
        public string NextYearStudentUpdateExportStatus(string corpSN, IList<string> listPsnAndBizYear, string expBatchNo)
        {
            return this.fundService.NextYearStudentUpdateExportStatus(corpSN, listPsnAndBizYear, expBatchNo);
        }

        public IList<string> GetExpNoListByDate(string corpsn, string feepsntype, string bizyear, string startDate, string endDate)
        {
                 return this.fundService.GetExpNoListByDate(corpsn, feepsntype, bizyear, startDate, endDate);
        }
        /// <summary>
        /// 获取明年参保学生信息
        /// </summary>
        /// <param name="corpsn"></param>
        /// <param name="deptid"></param>
        /// <param name="idCard"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTable GetNextYearInsuredStudent(string corpsn,string deptid, string idCard,string name,string bizYear,int isInsured)
        {
                // isInsured is an int passed through unchanged; which values are accepted is up to
                // the service.
                return this.fundService.GetNextYearInsuredStudent(corpsn, deptid, idCard, name, bizYear, isInsured);
        }

        /// <summary>
        /// 批量保存用户数据
        /// </summary>
        /// <param name="listDueFeePsn"></param>
        /// <param name="listAlreadyPsn"></param>
        /// <param name="operatorId"></param>
        /// <returns></returns>
        public bool SaveNextYearInsuredStudent(string bizYear,IList<string> listDueFeePsn, IList<string> listAlreadyPsn, string operatorId)
        {
            return this.fundService.SaveNextYearInsuredStudent(bizYear, listDueFeePsn, listAlreadyPsn, operatorId);
        }

        /// <summary>
        /// 批量保存用户数据--小街道专用
        /// </summary>
        /// <param name="listDueFeePsn"></param>
        /// <param name="listAlreadyPsn"></param>
        /// <param name="operatorId"></param>
        /// <returns></returns>
        public bool SaveFeeLastYearInfo(DataRow[] listDueFeePsn, DataRow[] listAlreadyPsn, string operatorId)
        {
            // Takes DataRow arrays rather than string lists, unlike SaveNextYearInsuredStudent,
            // and returns the service's bool unchanged.
            return this.fundService.SaveFeeLastYearInfo(listDueFeePsn, listAlreadyPsn, operatorId);
        }

        /// <summary>
        /// 查询人员小街道缴费信息
        /// </summary>
        public DataSet GetFeeLastYearInfo(string corpSn, string idCard, string psnName, string appVersion, out string errMsg)
        {
            // The caller supplies appVersion itself here; it and the out errMsg pass through
            // untouched.
            return this.fundService.GetFeeLastYearInfo(corpSn, idCard, psnName, appVersion, out errMsg);
        }
    }
}
