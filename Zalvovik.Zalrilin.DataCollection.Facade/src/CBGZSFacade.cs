/*
 * Client-side pass-through for civil-servant filing records: querying, saving, exporting,
 * recording exports, importing, looking up by ID card and querying signed records for reports. The
 * constructor obtains one ICBGZSService, and each public method forwards its arguments unchanged
 * to the matching service method and returns that method's result. Errors reach the caller through
 * the service's bool or DataSet result, its ErrMsg out argument, or an exception. The facade adds
 * no validation, catches nothing and keeps no other state.
 */
using System.Collections.Generic;
using System.Collections;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.IService;
using Zalvovik.Zalrilin.DataCollection.ServiceFactory;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.Facade
{
    public class CBGZSFacade
    {
        /// <summary>
        /// Starts as null and is set only by the constructor. Every method dereferences it, so the
        /// facade works only once construction has obtained the service.
        /// </summary>
        private ICBGZSService CBGZSService =  null;

        public CBGZSFacade()
        {
            // ServiceAccess.CreateObject receives the shared IsRemoting flag and the type name
            // configured for this service. Which implementation comes back is decided there, not
            // in this class.
            CBGZSService = ServiceAccess.CreateObject<ICBGZSService>(ServiceInformation.IsRemoting,
                ServiceInformation.CBGZSServiceTypeName);
        }

        /// <summary>
        /// 查询公务员备案信息
        /// </summary>
        /// <param name="sQueryCondition"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public DataSet QueryCBGZSInfo(string[] sQueryCondition, out string ErrMsg)
        {
            // The sQueryCondition array is passed through as the same array, and its layout is
            // defined by the service. ErrMsg holds whatever text the service assigns.
            return CBGZSService.QueryCBGZSInfo(sQueryCondition, out ErrMsg);
        }

        /// <summary>
        /// 保存公务员备案信息
        /// </summary>
        /// <param name="dtSaveData"></param>
        /// <param name="operatorId"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public bool SaveCBGZSInfo(DataTable dtSaveData,string operatorId, out string ErrMsg)
        {
            return CBGZSService.SaveCBGZSInfo(dtSaveData, operatorId, out ErrMsg);
        }

        /// <summary>
        /// 导出公务员备案信息
        /// </summary>
        /// <param name="corpSN"></param>
        /// <param name="isFirstExport"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public DataSet GetExportCBGZSData(string corpSN, bool isFirstExport, string beginTime, string endTime, out string ErrMsg)
        {
            // isFirstExport and the beginTime and endTime strings go through exactly as given. No
            // date parsing or range check happens here, so malformed times are left to the
            // service.
            return CBGZSService.GetExportCBGZSData(corpSN, isFirstExport, beginTime, endTime, out ErrMsg);
        }

        /// <summary>
        /// 保存导出的公务员备案信息
        /// </summary>
        /// <param name="IDCards"></param>
        /// <param name="isFirstExport"></param>
        /// <param name="operatorId"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public bool SaveExportCBGZSInfo(string[] IDCards, bool isFirstExport, string operatorId, out string ErrMsg)
        {
            // IDCards and isFirstExport are forwarded with the operator id. The bool is the
            // service's own success result.
            return CBGZSService.SaveExportCBGZSInfo(IDCards, isFirstExport, operatorId, out ErrMsg);
        }

        /// <summary>
        /// 导入公务员备案信息
        /// </summary>
        /// <param name="SaveData"></param>
        /// <param name="operatorId"></param>
        /// <param name="ErrMsg"></param>
        /// <returns></returns>
        public bool ImportCBGZSInfo(Hashtable SaveData, string operatorId, out string ErrMsg)
        {
            // The Hashtable goes to the service as it is, and its keys and values are interpreted
            // there.
            return CBGZSService.ImportCBGZSInfo(SaveData, operatorId, out ErrMsg);
        }

        /// <summary>
        /// 根据人员身份证查询公务员备案信息
        /// </summary>
        /// <param name="idCard"></param>
        /// <returns></returns>
        public DataSet GetCBGZSInfoByIDCard(string idCard)
        {
            // Wraps the single ID card in a one-element list so that both overloads reach the
            // service through the same list-based call. A null idCard still becomes a list of
            // count 1 that contains null.
            var idCards = new List<string>();
            idCards.Add(idCard);
            return GetCBGZSInfoByIDCard(idCards);
        }

        public DataSet GetCBGZSInfoByIDCard(List<string> idCards)
        {
            // The list is handed over as it is, so an empty list also reaches the service.
            return CBGZSService.GetCBGZSInfoByIDCard(idCards);
        }

        /// <summary>
        /// 查询批准公务员备案信息
        /// </summary>
        /// <param name="idCard"></param>
        /// <param name="corpSN"></param>
        /// <param name="psnName"></param>
        /// <param name="feePsnType"></param>
        /// <returns></returns>
        public DataSet QuerySignedCBGZSInfoForReport(string idCard,
            string corpSN,
            string psnName,
            string feePsnType)
        {
            return CBGZSService.QuerySignedCBGZSInfoForReport(idCard, corpSN, psnName, feePsnType);
        }
    }
}
