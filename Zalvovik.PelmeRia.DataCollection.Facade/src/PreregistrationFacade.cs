/*
 * Forwards corporation pre-registration work to an IPreregistrationService: adding, updating,
 * querying and printing corporation records, and setting their export status. Dictionary and
 * server-time lookups go to an ICommonService. Both services are created once in the constructor
 * from the ServiceInformation.IsRemoting flag and their type names. Each method returns the
 * service's result unchanged.
 */
using System;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    public class PreregistrationFacade
    {
        IPreregistrationService preregistrationService;
        ICommonService commonService;

        public PreregistrationFacade()
        {
            preregistrationService = ServiceAccess.CreateObject<IPreregistrationService>(ServiceInformation.IsRemoting, ServiceInformation.PreregistrationServiceTypeName);
            commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }

        #region 单位信息维护接口
        /// <summary>
        /// 保存新增单位
        /// </summary>
        /// <param name="dsCorp"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool AddCorporation(DataSet dsCorp, out string errorMessage)
        {
            return preregistrationService.AddCorporation(dsCorp, out errorMessage);
        }

        /// <summary>
        /// 保存修改单位
        /// </summary>
        /// <param name="dsCorp"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool UpdateCorporation(DataSet dsCorp, out string errorMessage)
        {
            return preregistrationService.UpdateCorporation(dsCorp, out errorMessage);
        }

        public DataSet GetDictionaryExtension(string tableNames)
        {
            // tableNames is a single string handed to the common service; it is not split or
            // checked here.
            return commonService.GetDictionaryExtension(tableNames); 
        }

        /// <summary>
        /// 根据查询条件获取单位信息
        /// </summary>
        /// <param name="corpSn">单位SN</param>
        /// <param name="orgCode">组织机构代码</param>
        /// <returns></returns>
        public DataSet GetCorporationInfo(string corpSn="", string orgCode="")
        {
            // Both parameters default to empty strings, so a call with no arguments sends "" for
            // each. The facade does not decide which criterion applies.
            return preregistrationService.GetCorporationInfo(corpSn,orgCode);
        }

        /// <summary>
        /// 获取单位打印信息
        /// </summary>
        /// <param name="corpsn"></param>
        /// <returns></returns>
        public DataSet GetCorporationInfoForPrint(string corpsn)
        {
            return preregistrationService.GetCorporationInfoForPrint(corpsn);
        }

        /// <summary>
        /// 服务器端获取系统当前时间
        /// </summary>
        /// <returns></returns>
        public string GetSysDate()
        {
            // Returns the service's string as is, so the date format is whatever the common
            // service produces.
            return commonService.GetSysdate();
        }

        public Boolean SetExportStatus(string corpsn, string expStatus = "1")
        {
            // A caller that omits expStatus sends "1"; any other value passes through untouched.
            return preregistrationService.SetExportStatus(corpsn, expStatus);
        }
        #endregion
    }
}
