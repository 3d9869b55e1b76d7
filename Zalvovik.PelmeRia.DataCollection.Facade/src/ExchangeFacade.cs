/*
 * Forwards calls from callers to two service objects, an IExchangeService and an ICommonService,
 * which the constructor obtains once through ServiceAccess.CreateObject using settings from
 * ServiceInformation. Most methods pass their arguments straight through and return the service
 * result, out values and ref tables unchanged. Several overloads fill in fixed arguments such as
 * string.Empty, null, true or a one-item list, so callers get shorter signatures over the same
 * service methods. The class keeps no state besides the two readonly service references.
 */
using System.Collections.Generic;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using Zalvovik.PelmeRia.DataCollection.Common;


namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    public class ExchangeFacade
    {
        /// <summary>
        /// Target for the exchange, export, special medical, red list, link info, charge input and
        /// hand fee calls; assigned only in the constructor.
        /// </summary>
        private readonly IExchangeService exchangeService;

        /// <summary>
        /// Target for the dictionary, serial number, appointed hospital and person name lookups;
        /// assigned only in the constructor.
        /// </summary>
        private readonly ICommonService commonService;

        /// <summary>
        /// Creates commonService first and exchangeService second. Each call passes the shared
        /// ServiceInformation.IsRemoting flag with that service's own type name, and CreateObject
        /// decides how the implementation is built.
        /// </summary>
        public ExchangeFacade()
        {
            commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
            exchangeService = ServiceAccess.CreateObject<IExchangeService>(ServiceInformation.IsRemoting, ServiceInformation.ExchangeServiceTypeName);
        }

        public bool UpdateOutHospExportStatus(string SSN, DataTable dtExport, out string sReturnMessage)
        {
            // The success flag and sReturnMessage both come straight from the service; the facade
            // neither checks nor changes them.
            return this.exchangeService.UpdateOutHospExportStatus(SSN, dtExport, out sReturnMessage);
        }

        public DataTable QueryOutHospitalInfoByCorpSN(string sCorpSN,string sReport_Staus)
        {
            // The sReport_Staus value is handed on unchanged, so any filtering by report status
            // happens in the service.
            return exchangeService.QueryOutHospitalInfoByCorpSN(sCorpSN,sReport_Staus);
        }

        public DataTable QuerySpecialMedicalForPrint(string sPsnSN, List<string> sHosp, List<string> sDiagnose, List<string> sOther_DiagList)
        {
            // The three lists are passed by reference to the service along with sPsnSN; the facade
            // does not copy or check them.
            return exchangeService.QuerySpecialMedicalForPrint(sPsnSN, sHosp, sDiagnose,sOther_DiagList);
        }

        public bool DeleteSpecialMedical(string sPsnSN, List<string> sHosp, List<string> sDiagnose,List<string> sOther_DiagList)
        {
            return exchangeService.DeleteSpecialMedical(sPsnSN, sHosp, sDiagnose, sOther_DiagList);
        }
        public bool SaveSpecialMedical(DataTable dtSpecialMedicalDetail, string[] recordList)
        {
            return exchangeService.SaveSpecialMedical(dtSpecialMedicalDetail, recordList);
        }
        public DataTable QuerySpecialMedicalDetail(string[] QuerList)
        {
            return exchangeService.QuerySpecialMedicalDetail(QuerList);
        }
         
        public DataTable QuerySpecialMedicalInfo(string sPsnSN)
        {
            return exchangeService.QuerySpecialMedicalInfo(sPsnSN);
        }

        public DataSet GetPersonByIdCard(string sIdCardN0_18,string corpSN, string appInfo)
        {
            return exchangeService.GetPersonByIdCard(sIdCardN0_18, corpSN, appInfo);
        }

        public DataTable GetAllPersonsIdCardAndName(string allCorpSns)
        {
            // Routed to commonService rather than exchangeService, with allCorpSns forwarded as
            // one string.
            return commonService.GetAllPersonsIdCardAndName(allCorpSns);
        }
        public DataSet GetSpecialHospital(string filter)
        {
            return exchangeService.GetSpecialHospital(filter);
        }

        public string GetCorpNoFeeStartMonth(string sBelongCorpSSN)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }


        public DataSet GetExchangeInfo(List<string> batchNos, string exchangeSn, string psnSN, string corpSN, string medicalType, string expStatus)
        {
            // Fills the two service parameters between corpSN and medicalType with string.Empty,
            // so callers of this signature always send those two values as empty.
            return exchangeService.GetExchangeInfo(batchNos, exchangeSn, psnSN, corpSN, string.Empty, string.Empty, medicalType, expStatus);
        }

        public DataSet GetTrsnsExchangeInfo(string psnSN,string corpSN)
        {
            return exchangeService.GetTrsnsExchangeInfo(psnSN, corpSN);
        }

        public void AddOrUpdateExchangeInfo(DataSet ds)
        {
            exchangeService.AddOrUpdateExchangeInfo(ds);
        }

        public DataSet GetAppointedHospitals(ItemStatus p_HospStatus)
        {
           // Always sends true as the second argument, so callers cannot choose its value through
           // this facade.
           return commonService.GetAppointedHospitals(p_HospStatus, true);
        }

        public DataSet GetExchangeDetailInfo(string exchangeSN)
        {
            return exchangeService.GetExchangeDetailInfo(exchangeSN);
        }

        public void DeleteExchangeInfo(List<string> exchangeSNList)
        {
            exchangeService.DeleteExchangeInfo(exchangeSNList);
        }

        public void UpdateExportStatus(List<string> sSNList, string corpSN, string time, string type, string sExpNo)
        {
            // List-based overload that keeps the caller's corpSN; the overload below sends the
            // same service call with corpSN empty.
            exchangeService.UpdateExportStatus(sSNList, corpSN, time, type, sExpNo);
        }

        public void UpdateExportStatus(List<string> exchangeSN, string time, string type, string sExpNo)
        {
            // Same service call as the overload above, with string.Empty put in the corpSN
            // position. For example, UpdateExportStatus(list, t, ty, no) becomes
            // UpdateExportStatus(list, "", t, ty, no).
            exchangeService.UpdateExportStatus(exchangeSN, string.Empty, time, type, sExpNo);
        }

        public DataSet GetDictionaryExtension(string DicTableName)
        {
            return commonService.GetDictionaryExtension(DicTableName);
        }

        public DataTable GetDictionary(string tableName, string status)
        {
            return commonService.GetDictionary(tableName, status);
        }

        public void SetExportBack(List<string> approveNoString)
        {
            exchangeService.SetExportBack(approveNoString);
        }
        /// <summary>
        /// 按对象列表查询手工理赔的导出信息
        /// </summary>
        public void GetHandcraftExportDetail(List<string> batchNos, ref DataTable dtDetail)
        {
            // dtDetail is passed by ref, so after the call the caller's variable may point to a
            // table the service built or replaced.
            exchangeService.GetHandcraftExportDetail(batchNos, ref dtDetail);
        }

        /// <summary>
        /// 按对象ID查询手工理赔的导出信息
        /// </summary>
        public void GetHandcraftExportDetail(string batchNo, ref DataTable dtDetail)
        {
            // Wraps the single batchNo in a new one-item list so that the list-based service
            // method serves both overloads.
            var batchList = new List<string>();
            batchList.Add(batchNo);
          
            // The ref table flows back to the caller exactly as in the list overload.
            exchangeService.GetHandcraftExportDetail(batchList, ref dtDetail);
        }

        public string GetSerialNo(string itemName)
        {
            // The serial number string comes from commonService, keyed by itemName.
            return commonService.GetSerialNo(itemName);
        }
        /// <summary>
        /// 获取保险公司联络信息
        /// </summary>
        public DataSet GetMedicalLinkInfo(string sCorpSN, string operatorSN)
        {
            return exchangeService.GetMedicalLinkInfo(sCorpSN, operatorSN);
        }

        /// <summary>
        /// 根据corpsn查询保险公司联系信息
        /// </summary>
        public DataSet QueryLinkInfoByCorp(string sCorpSN)
        {
            return exchangeService.QueryLinkInfoByCorp(sCorpSN);
        }
        /// <summary>
        /// 获取zlxmfy21_temp表
        /// </summary>
        public DataSet GetDataSetZlxmfyByItemCode(string Item_Code)
        {
            return exchangeService.GetDataSetZlxmfyByItemCode(Item_Code);
        }
        /// <summary>
        /// 是否保存成功
        /// </summary>
        public bool SaveLink(bool bFlag, string smodifySN, string[] LinkInfo)
        {
            // bFlag, smodifySN and the LinkInfo array are forwarded as given; their meaning and
            // validation are left to the service.
            return exchangeService.SaveLink(bFlag, smodifySN, LinkInfo);
        }

        public bool ImportHuipanInfo(string ssn, DataSet dsImport, string operatorId, out string out_message)
        {
            // out_message is filled by the service and returned with the bool result, so callers
            // read both.
            return exchangeService.ImportHuipanInfo(ssn, dsImport, operatorId, out out_message);
        }

        public DataSet QueryPay_Refuse(string sMc_Charge_No, out string out_message)
        {
            // The returned DataSet and out_message come from the same service call; the facade
            // adds no handling of its own.
            return exchangeService.QueryPay_Refuse(sMc_Charge_No, out out_message);
        }

        public DataSet QueryPay_Detail(string[] QueryCondition, out string out_message)
        {
            return exchangeService.QueryPay_Detail(QueryCondition, out out_message);
        }
        public DataSet QueryRedList(List<string> QueryCondition, out string out_message)
        {
            return exchangeService.QueryRedList(QueryCondition,out out_message);
        }

        public DataSet QueryRedListInfo(string sPsnSN, out string out_message)
        {
            return exchangeService.QueryRedListInfo(sPsnSN, out out_message);
        }

        public bool UpdateRedListTel(string sNewTel, string sPsnSN, out string out_message)
        {
            return exchangeService.UpdateRedListTel(sNewTel, sPsnSN, out out_message);
        }

        public bool SaveRedListInfo(DataTable dtRedlistInfo, out string out_message)
        {
            return exchangeService.SaveRedListInfo(dtRedlistInfo, out out_message);
        }

        public DataSet QueryHandExpStatistic(List<string> sCondition)
        {
            // The condition list goes to the service untouched; its order and content must match
            // what the service expects.
            return exchangeService.QueryHandExpStatistic(sCondition);
        }

        /// <summary>
        /// 查询手工理赔导出记录
        /// </summary>
        public DataSet GetHandcraftExportRecord(string corpSN, string handcraftExportType, string startDate, string endDate, string batchNo)
        {
            return exchangeService.GetHandcraftExportRecord(corpSN, handcraftExportType, startDate, endDate,batchNo);
        }

        public bool IsDanJuHaoExists(string danjuhao)
        {
            // The one-argument form sends string.Empty as currentRowSN to the same service method
            // the two-argument overload uses.
            return exchangeService.IsDanJuHaoExists(danjuhao, string.Empty);
        }

        public bool IsDanJuHaoExists(string danjuhao, string currentRowSN)
        {
            return exchangeService.IsDanJuHaoExists(danjuhao, currentRowSN);
        }
        public DataSet QueryChargeInputInfo(string IDCard, string personName, string corpSN, string feePsnType, string startDate, string endDate, string dataSource, string appInfo)
        {
            // All eight filter strings are forwarded in the same order, so the argument order here
            // must keep matching the service signature.
            return exchangeService.QueryChargeInputInfo(IDCard, personName, corpSN, feePsnType, startDate, endDate, dataSource, appInfo);
        }

        public DataSet QueryChargeInputDetailInfo(string psnSN, string startDate, string endDate, string dataSource, string hasApprove)
        {
            return exchangeService.QueryChargeInputDetailInfo(psnSN, startDate, endDate, dataSource, hasApprove);
        }

        /// <summary>
        /// 手工理赔对账可由用户选择是否拒付，其他类型均进此方法
        /// </summary>
        public void MakeDialogHandcraftExportData(string exchangesn, string corpsn,string startDate, string endDate, string medicalType, ref DataTable dtExport)
        {
            // dtExport is passed by ref; the service fills or replaces it, and the caller sees the
            // result in its own variable.
            exchangeService.MakeDialogHandcraftExportData(exchangesn, corpsn, startDate, endDate, medicalType, ref dtExport);
        }

        /// <summary>
        /// 获取手工结算导出 信息（标准科:按公司和费用类型）
        /// </summary>
        public DataSet GetHandFeeExchangeInfo(string corpSN, string idCard, string medicalType, string areaFlag, string startDate, string endDate, string expStatus)
        {
            // Company and date filter overload: the first argument, which the sExpNo overload
            // sets, is empty and the list argument, which the list overload sets, is null. Only
            // the seven filter values from the caller are supplied.
            return exchangeService.GetHandFeeExchangeInfo(string.Empty, null, corpSN, idCard, medicalType, areaFlag, startDate, endDate, expStatus);
        }

        /// <summary>
        /// 查询手工结算导出 导出流水记录
        /// </summary>
        public DataSet GetHandFeeExchangeInfo(List<string> exchangeSNList)
        {
            // List overload: only exchangeSNList is supplied, and every other string position gets
            // string.Empty. For example, a call with two SNs sends "", the list, and seven empty
            // strings.
            return exchangeService.GetHandFeeExchangeInfo(string.Empty, exchangeSNList, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        public DataSet GetHandFeeExchangeInfo(string sExpNo)
        {
            // sExpNo overload: the first position carries the caller's value, the list is null and
            // the seven filters are empty. The three overloads differ only in which position
            // carries a caller value.
            return exchangeService.GetHandFeeExchangeInfo(sExpNo, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        public decimal[] GetFeeDetailInfo(string SN)
        {
            // Returns the decimal array exactly as the service produced it; the facade does not
            // fix its length or the meaning of each element.
            return exchangeService.GetFeeDetailInfo(SN);
        }

       public string GetCorpSsnByCorpSn(string corpSn)
        {
            // The lookup is delegated to exchangeService and its string result is returned
            // unchanged.
            return exchangeService.GetCorpSsnByCorpSn(corpSn);
        }

       /// <summary>
       /// 导入城乡数据至ZlxmfyCunZaiZiFei、ZlxmfyWaiDi表
       /// </summary>
       public bool ImportSGBXData(DataSet dsImport, out string errMsg)
       {
           // errMsg is set by the service; the bool result and errMsg are returned together
           // without further handling.
           return exchangeService.ImportSGBXData(dsImport, out errMsg);
       }

       /// <summary>
       /// 城乡保险导出
       /// </summary>
       public DataSet GetSGBXDataForExport(List<string> exchangeSnList, string sExpNo)
       {
           // Both the SN list and sExpNo are forwarded together, unlike the GetHandFeeExchangeInfo
           // overloads, which take only one of them.
           return exchangeService.GetSGBXDataForExport(exchangeSnList, sExpNo);
       }
    }
}
