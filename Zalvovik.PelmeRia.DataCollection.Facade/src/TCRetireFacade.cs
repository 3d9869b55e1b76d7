/*
 * Passes retiree and SHHYJ person data between callers and an ITCRetireService created once in the
 * constructor. Every public method forwards directly to that service and returns its result
 * unchanged. The only state is the service reference. Several overloads fill the filters they
 * don't expose with string.Empty or a fixed flag, so callers see narrower signatures than the
 * service has.
 */
using System.Collections.Generic;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    public class TCRetireFacade
    {
        /// <summary>
        /// Assigned only in the constructor and read by every method; it is never replaced
        /// afterwards.
        /// </summary>
        private readonly ITCRetireService tcRetireService;
        public TCRetireFacade()
        {
            // The IsRemoting flag and the configured type name from ServiceInformation are passed
            // to ServiceAccess.CreateObject, which decides how the service is obtained.
            tcRetireService = ServiceAccess.CreateObject<ITCRetireService>(
                    ServiceInformation.IsRemoting,
                    ServiceInformation.TCRetireServiceTypeName);
        }

        /// <summary>
        /// 导入退休人员信息
        /// </summary>
        public void ImportRetirePersonInfo(DataSet dsImportInfo, string corpInfoTableName,
            string personInfoTableName, string operatorId, out string strLog)
        {
            // strLog is whatever the service writes; the facade neither adds to it nor checks it.
            tcRetireService.ImportRetirePersonInfo(dsImportInfo, corpInfoTableName, personInfoTableName,
                operatorId, out strLog);
        }

        /// <summary>
        /// 获取导入文件中的退休人员信息
        /// </summary>
        /// <param name="djzh">登记证号</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="bxh">保险号</param>
        /// <param name="forExport">是否是为导出数据</param>
        /// <param name="startDate">退休时间区间开始日期</param>
        /// <param name="endDate">退休时间区间结束日期</param>
        public DataSet GetAllRetirePersonInfo(string djzh, string idCard, string bxh, bool forExport,string startDate,string endDate)
        {
            // The two empty strings fill the zyqx and jddm positions, so this overload never
            // filters by them.
            return tcRetireService.GetAllRetirePersonInfo(djzh, idCard, bxh, forExport, string.Empty, string.Empty, startDate, endDate);
        }

        /// <summary>
        /// Export-only variant: forExport is fixed to true, and idCard and bxh are sent empty.
        /// </summary>
        public DataSet GetAllRetirePersonInfo(string djzh, string zyqx, string jddm,string startDate,string endDate)
        {
            return tcRetireService.GetAllRetirePersonInfo(djzh, string.Empty, string.Empty, true, zyqx, jddm, startDate, endDate);
        }

        /// <summary>
        /// No filter arguments are passed, so the service decides what set of companies comes back.
        /// </summary>
        public DataSet GetAllRetireCorpInfo()
        {
            return tcRetireService.GetAllRetireCorpInfo();
        }

        public void SavePCPersonInfo(DataSet dsImportInfo, IList<string> psnsnList, string operatorId)
        {
            tcRetireService.SavePCPersonInfo(dsImportInfo, psnsnList, operatorId);
        }

        /// <summary>
        /// Looks up by idCard only; corpsn, bxh, exportStatus and both dates are sent as
        /// string.Empty.
        /// </summary>
        public DataSet GetAllSHHYJPersonInfo(string idCard, string appInfo)
        {
            return tcRetireService.GetAllSHHYJPersonInfo(string.Empty, idCard, string.Empty, string.Empty, string.Empty, string.Empty, appInfo);
        }

        /// <summary>
        /// Filters by company, export status and date range; idCard and bxh are sent empty.
        /// </summary>
        public DataSet GetAllSHHYJPersonInfo(string corpsn, string exportStatus, string beginDate, string endDate, string appInfo)
        {
            return tcRetireService.GetAllSHHYJPersonInfo(corpsn, string.Empty, string.Empty, exportStatus, beginDate, endDate, appInfo);
        }

        /// <summary>
        /// Full form; the two shorter overloads reach this same service method.
        /// </summary>
        public DataSet GetAllSHHYJPersonInfo(string corpsn, string idCard, string bxh, string exportStatus,
            string beginDate, string endDate, string appInfo)
        {
            return tcRetireService.GetAllSHHYJPersonInfo(corpsn, idCard, bxh, exportStatus, beginDate, endDate, appInfo);
        }

        public void SaveSHHYJPersonInfo(DataTable dtSaveInfo, Dictionary<string, string> dicFeeItem)
        {
            tcRetireService.SaveSHHYJPersonInfo(dtSaveInfo, dicFeeItem);
        }

        public void DeleteSHHYJPerson(List<string> psnList)
        {
            tcRetireService.DeleteSHHYJPerson(psnList);
        }

        /// <summary>
        /// Sends only the person list, while UpdateExportStatus below also passes an explicit
        /// already-exported flag.
        /// </summary>
        public void ChangeSHHYJPersonExportStatus(List<string> psnList)
        {
            tcRetireService.ChangeSHHYJPersonExportStatus(psnList);
        }

        public void ImportSHHPersonInfo(DataSet dsImportInfo, string corpInfoTableName, string personInfoTableName,
            string operatorId, out string strLog)
        {
            tcRetireService.ImportSHHPersonInfo(dsImportInfo, corpInfoTableName, personInfoTableName, operatorId, out strLog);
        }

        public string GetCorpSNBySSN(string ssn)
        {
            return tcRetireService.GetCorpSNBySSN(ssn);
        }

        public DataSet QuerySHHYJPersonInfo(string corpSn, string idCard, string psnName, string bxh,
            string exportStatus)
        {
            return tcRetireService.QuerySHHYJPersonInfo(corpSn, idCard, psnName, bxh, exportStatus);
        }

        /// <summary>
        /// alreadyExport is passed through unchanged together with the list.
        /// </summary>
        public void UpdateExportStatus(List<string> psnList, bool alreadyExport)
        {
            tcRetireService.UpdateExportStatus(psnList, alreadyExport);
        }

        /// <summary>
        /// Returns a DataTable rather than a DataSet, unlike the query methods above.
        /// </summary>
        public DataTable GetSHHYJPersonForPrint(List<string> psnList)
        {
            return tcRetireService.GetSHHYJPersonForPrint(psnList);
        }
    }
}
