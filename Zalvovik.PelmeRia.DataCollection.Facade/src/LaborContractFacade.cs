/*
 * Exposes labor contract operations as thin pass-throughs: each public method forwards its
 * arguments unchanged to a contract service object and returns that service's result, with no
 * validation or transformation of its own. The service is requested through
 * ServiceAccess.CreateObject in a field initializer, so it is obtained once for each facade
 * instance, at construction, using the ServiceInformation remoting flag and a type name.
 */
using System.Collections.Generic;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
      /// <summary>
    ///劳动合同表服务类。
    /// </summary>
   public class LaborContractFacade
    {
        #region Constructors

        /// <summary>
        /// The field is never reassigned, so every call on one facade instance goes to the same
        /// service object.
        /// </summary>
        private ILaborContractService laborContractService = ServiceAccess.CreateObject<ILaborContractService>(
           ServiceInformation.IsRemoting, ServiceInformation.LaborContractServiceTypeName);
        private ICommonService commonService = ServiceAccess.CreateObject<ICommonService>(
                ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);

        /// <summary>
        /// 查询劳动合同表数据
        /// </summary>
        /// <returns></returns>
        public DataSet QueryPsnContractInfo(string corpSN,string deptId, string idCard,  string Name, string gather)
        {
            // Arguments go through exactly as given, so null or empty filter values are handled by
            // the service.
            return laborContractService.QueryPsnContractInfo(corpSN,deptId,idCard, Name, gather);
        }

        /// <summary>
        /// 查询劳动合同表数据
        /// </summary>
        /// <returns></returns>
        public DataSet QueryPsnContractInfo(string corpSN, string deptId,  string gather)
        {
            return laborContractService.QueryPsnContractInfo(corpSN, deptId, gather);
        }

        /// <summary>
        /// 更新缴费人员合同信息 表数据
        /// </summary>
        /// <returns></returns>
        public bool SavePSNContratInfo(DataSet dsContratInfo, string Operator, out string sErrMsg)
        {
            // The facade never reads sErrMsg, so callers should check it together with the
            // returned flag.
            return laborContractService.SavePSNContratInfo(dsContratInfo, Operator, out sErrMsg);
        }

        /// <summary>
        /// 删除缴费人员合同信息 表数据
        /// </summary>
        /// <returns></returns>
        public bool DelPSNContratInfo(IList<string> PsnList, out string sErrMsg)
        {
            return laborContractService.DelPSNContratInfo(PsnList, out sErrMsg);
        }
        /// <summary>
        /// 查询参保人员上年度数据
        /// </summary>
        /// <returns></returns>
        public DataSet GetInsuredContratData(IList<string> psnSnList)
        {
            return laborContractService.GetInsuredContratData(psnSnList);
        }

        #endregion

        /// <summary>
        /// 根据条件查询缴费人员合同信息
        /// </summary>
        /// <returns>执行结果</returns>
        public string QueryPsnContractInfo(string sCorpsn)
        {
            // Unlike the other two overloads, this one returns a string rather than a DataSet.
            return laborContractService.QueryPsnContractInfo(sCorpsn);
        }
    }
}
