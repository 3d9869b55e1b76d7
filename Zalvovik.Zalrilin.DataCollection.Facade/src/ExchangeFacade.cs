/*
 * Client wrapper for medical-business data. The constructor creates an IExchangeService and an
 * ICommonService, and each method routes to one of them with its arguments passed through
 * unchanged. exchangeService handles visit records, approval numbers, invoice checks, export and
 * return-file processing, and settlement details. commonService handles hospitals, dictionaries,
 * SQL queries, the database date and unit existence. Results come back as return values, out
 * strings or ref tables, with no checks, caching or exception handling here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.IService;
using Zalvovik.Zalrilin.DataCollection.ServiceFactory;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.Facade
{
    public class ExchangeFacade
    {
        /// <summary>
        /// Used for visit, approval, export and settlement calls.
        /// </summary>
        private IExchangeService exchangeService;
        /// <summary>
        /// Used for hospitals, dictionaries, SQL queries, the system date and unit existence.
        /// </summary>
        private ICommonService commonService;

        public ExchangeFacade()
        {
            exchangeService = ServiceAccess.CreateObject<IExchangeService>(ServiceInformation.IsRemoting,
                ServiceInformation.ExchangeServiceTypeName);
            commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting,
                ServiceInformation.CommonServiceTypeName);
        }
        //医疗业务
        public void QueryExportRecordForTransfer(string CorpSN, string sBatch_Exp_NO, out string out_Message, ref DataTable dtExport)
        {
            // dtExport is passed by ref, so the service can hand back a different table. Callers
            // must read dtExport after the call instead of keeping the reference they passed in.
            exchangeService.QueryExportRecordForTransfer(CorpSN, sBatch_Exp_NO, out out_Message, ref dtExport);
        }

        /// <summary>
        /// 检查单据号是否存在
        /// </summary>
        /// <param name="currentRowSN">去除待检查本身</param>
        public bool IsDanJuHaoExists(string danjuhao, string currentRowSN)
        {
            return exchangeService.IsDanJuHaoExists(danjuhao, currentRowSN);
        }
        public bool IsElectronicInvoice(string code, string no, string currentRowSN, out string person)
        {
            // person comes back through an out argument alongside the bool. Both are assigned by
            // the service.
            return exchangeService.IsElectronicInvoice(code, no, currentRowSN, out person);
        }
        public bool IsDanJuHaoExistsPerPay(string danjuhao)
        {
            return exchangeService.IsDanJuHaoExistsPerPay(danjuhao);
        }

        public DataSet GetTrsnsExchangeInfo(string personSN, string corpSN)
        {
            return exchangeService.GetTrsnsExchangeInfo(personSN, corpSN);
        }

        //获取被保险人信息
        public DataSet GetPersonByIdCard(string idCard)
        {
            return exchangeService.GetPersonByIdCard(idCard);
        }

        /// <summary>
        /// 获取定点医院信息
        /// </summary>
        /// <returns>医院数据集</returns>
        public DataSet GetHospital()
        {
            // GetAppointedHospitals below makes this same commonService.GetHospital call, so both
            // methods return the same data.
            return commonService.GetHospital();
        }
        public DataSet GetSpecialHospital(string sFliter)
        {
            // The filter string is forwarded as given, and its syntax is whatever the service
            // accepts.
            return exchangeService.GetSpecialHospital(sFliter);
        }
        public DataSet GetWaiBuHospitals(string p_HospStatus)
        {
            return exchangeService.GetWaiBuHospitals(p_HospStatus);
        }
        /// <summary>
        /// 获取数据字典
        /// </summary>
        /// <param name="tableNames">数据字典名</param>
        /// <returns>数据集</returns>
        public DataSet GetDictionaryExtension(string tableNames)
        {
            return commonService.GetDictionaryExtension(tableNames);
        }

        /// <summary>
        /// 批复整体进退休变更业务
        /// </summary>
        /// <param name="approveNoString">批复号</param>
        public void MakeApproveBack(string approveNoString)
        {
            // Void, so a failure can reach the caller only as an exception.
            exchangeService.MakeApproveBack(approveNoString);
        }


        /// <summary>
        /// 根据变更流水号获取最新属性id
        /// </summary>
        /// <param name="ChangeNo">变更流水号</param>
        /// <returns>属性id</returns>
        public string CheckByChangeNo(string ChangeNo)
        {
            return exchangeService.CheckByChangeNo(ChangeNo);
        }


        /// <summary>
        /// 获取定点医院
        /// </summary>
        /// <returns>返回定点医院数据集</returns>
        public DataSet GetAppointedHospitals()
        {
            return commonService.GetHospital();
        }

        public DataSet GetOutAppointedHospitals()
        {
            return commonService.GetOutAppointedHospitals();
        }
        /// <summary>
        /// 获取就诊信息
        /// </summary>
        /// <param name="PSNSN">被保险人编号</param>
        /// <param name="Medical_Type">医疗待遇申请类别</param>
        /// <returns>返回就诊信息</returns>
        public DataSet GetExchangeInfo(string PSNSN, string Medical_Type, string sDataSource)
        {
            // Forwards to the service's GetExChangeInfo, including sDataSource, which the summary
            // does not list.
            return exchangeService.GetExChangeInfo(PSNSN, Medical_Type, sDataSource);
        }

        /// <summary>
        /// 获取就诊明细
        /// </summary>
        /// <param name="exchangeSN">就诊流水号</param>
        /// <returns>返回就诊明细</returns>
        public DataSet GetExchangeDetailInfo(string exchangeSN)
        {
            return exchangeService.GetExchangeDetailInfo(exchangeSN);
        }
        public string InputSamplePsnInfo(DataTable dtPsnInfo)
        {
            // Returns the service's string unchanged.
            return exchangeService.InputSamplePsnInfo(dtPsnInfo);
        }

        /// <summary>
        /// 新建就诊录入
        /// </summary>
        /// <param name="dsExchangeInfo">录入数据集</param>
        public void AddOrUpdateExchangeInfo(DataSet dsExchangeInfo, out string errMsg)
        {
            // errMsg is not pre-set here, so after a normal return it holds whatever the service
            // assigned.
            exchangeService.AddOrUpdateExchangeInfo(dsExchangeInfo, out errMsg);
        }

        /// <summary>
        /// 新建/更新门诊人员诊断信息
        /// </summary>
        /// <param name="dsExchangeInfo">录入数据集</param>
        /// <param name="errMsg">更新失败时，返回错误信息</param>
        public void AddOrUpdateDiagInfo(DataSet dsExchangeInfo, out string errMsg)
        {
            exchangeService.AddOrUpdateDiagInfo(dsExchangeInfo, out errMsg);
        }

        /// <summary>
        /// 获取批复信息
        /// </summary>
        /// <param name="Psnsn">被保险人编号</param>
        /// <returns>批复信息数据集</returns>
        public DataSet GetApproveInfo(string Psnsn)
        {
            return exchangeService.GetApproveInfo(Psnsn);
        }
        /// <summary>
        /// 删除就诊录入
        /// </summary>
        /// <param name="exchangeSNs">就诊流水号</param>
        /// <returns>删除的流水数量</returns>
        public int DeleteExchangeInfo(string[] exchangeSNs)
        {
            // An empty array still goes to the service.
            return exchangeService.DeleteExchangeInfo(exchangeSNs);
        }

        /// <summary>
        /// 直接传递sqlcommand
        /// </summary>
        /// <param name="sqlCommand">sqlcommand，应来源于某个sql文件</param>
        /// <returns></returns>
        public DataSet GetDataSet(string sqlCommand)
        {
            // Forwards the SQL text to commonService unchanged and returns the DataSet it
            // produces.
            return commonService.GetDataSet(sqlCommand);
        }

        /// <summary>
        /// 新增住院审批信息及相应住院分割医疗业务
        /// </summary>
        /// <param name="operatorId">操作员ID</param>
        /// <param name="dtApprove">从界面上传入的批复数据表</param>
        public void AddInHospitalApprove(string operatorId, DataTable dtApprove)
        {
            exchangeService.AddInHospitalApprove(operatorId, dtApprove);
        }
        /// <summary>
        /// 生成批复
        /// 必须由用户（本人）提出申请才能生成批复。
        /// 同一用户一次只能申请患病情形所对应真实医疗类别中的一种，不允许一次申请多种医疗类别
        /// </summary>
        /// <param name="appInfo"></param>
        /// <param name="userName"></param>
        /// <param name="personSN"></param>
        /// <param name="corpSN"></param>
        /// <param name="medicalType"></param>
        /// <param name="dtApprove"></param>
        /// <returns></returns>
        public DataSet MakeNoApproveInfo(string appInfo, string userName, string personSN, string corpSN, string medicalType, ref DataTable dtApprove,String sDataSource)
        {
            // dtApprove is passed by ref like dtExport above, so the service may replace the table
            // the caller holds. sDataSource is forwarded as well.
            return exchangeService.MakeNoApproveInfo(appInfo, userName, personSN, corpSN, medicalType, ref dtApprove,sDataSource);
        }

        //批复号生成，用于制定医院的情况
        public DataTable MakeRowNoApproveInfo(string personSN, string corpSN, string medicalType, string sDataSource)
        {
            // Returns a DataTable rather than a DataSet and takes no ref table, unlike
            // MakeNoApproveInfo.
            return exchangeService.MakeRowNoApproveInfo(personSN, corpSN, medicalType, sDataSource);
        }
        public DataSet MakeNoApproveInfoByYearMediOrg(string personSN, string corpSN, string medicalType,  string sDataSource)
        {
            return exchangeService.MakeNoApproveInfoByYearMediOrg(personSN, corpSN, medicalType, sDataSource);
        }

        public DataSet MakeTreatApproveInfo(string personSN, string corpSN, ref DataTable dtApprove)
        {
            // Uses the same ref pattern for dtApprove as MakeNoApproveInfo, but without appInfo,
            // userName, medicalType or sDataSource.
            return exchangeService.MakeTreatApproveInfo(personSN, corpSN, ref dtApprove);
        }

        public void QueryExportRecord(string CorpSN, string sBatch_Exp_NO,string sDataSource,  out string out_Message, ref DataTable dtExport, string MEDICAL_TYPE = "")
        {
            // MEDICAL_TYPE defaults to an empty string, so callers that omit it send an empty
            // medical type. The default is resolved when the calling code is compiled.
            exchangeService.QueryExportRecord(CorpSN, sBatch_Exp_NO, sDataSource, out out_Message, ref dtExport, MEDICAL_TYPE);
        }

        public bool UpdateExport_InhStatus(List<string> snList,string sDate,out string out_Message)
        {
            // snList and sDate go through unchanged, and out_Message carries the service's
            // message.
            return exchangeService.UpdateExport_InhStatus(snList,sDate, out out_Message);
        }

        /// <summary>
        /// 使用数据库当前日期
        /// </summary>
        /// <returns></returns>
        public string GetSysdate()
        {
            // Returns the date as a string, so its format is whatever the common service produces.
            return commonService.GetSysDate();
        }

        public bool IsExistCorp(string sSSN, long operatorCorpSN)
        {
            // operatorCorpSN is a long here, while most unit numbers in these facades are strings.
            return commonService.IsExistCorp(sSSN, operatorCorpSN);
        }
        /// <summary>
        /// 导入回盘单
        /// </summary>
        /// <param name="dsImport"></param>
        /// <param name="out_message"></param>
        public bool ImportHuipanInfo(DataSet dsImport, out string out_message)
        {
            bool result = false;
            // The returned bool is exactly the service's result, and out_message is assigned by
            // the service.
            result = exchangeService.ImportHuipanInfo(dsImport, out out_message);
            return result;
        }
        /// <summary>
        /// 根据条件查询已导出的人工审核业务记录
        /// </summary>
        /// <param name="Condition"></param>
        /// <returns></returns>
        public DataSet QueryHandcraft_InhExportHistory(string[] Condition)
        {
            // The Condition array's layout is set by the service.
            return exchangeService.QueryHandcraft_InhExportHistory(Condition);
        }
        /// <summary>
        /// 回盘时更新人工审核导出业务记录
        /// </summary>
        /// <param name="sExp_Batch_No"></param>
        public bool UpdateExportBack_InhStatus(string sExp_Batch_No)
        {
           return exchangeService.UpdateExportBack_InhStatus(sExp_Batch_No);
        }
        /// <summary>
        /// 查询结算数据各个明细
        /// </summary>
        /// <returns></returns>
        public DataSet QueryPay_Detail(string[] QueryCondition, out string out_message)
        {
            // QueryCondition is forwarded as the same array, and out_message carries the service's
            // text.
            return exchangeService.QueryPay_Detail(QueryCondition, out out_message);
        }

        public DataSet QueryPay_Refuse(string sMc_Charge_No, out string out_message)
        {
            return exchangeService.QueryPay_Refuse(sMc_Charge_No, out out_message);
        }
        /// <summary>
        /// 获取该医院当日 “医保联网成功人员列表”，展现窗口为查看窗口1
        /// </summary>
        public DataSet GetMedicalLinkInfo(string sCorpSN,string operatorSN)
        {
            // The hospital unit number and the operator number are forwarded unchanged.
            return exchangeService.GetMedicalLinkInfo(sCorpSN,operatorSN);
        }
        /// <summary>
        /// 根据医院编码，获取当日的 “医保联网成功人员列表”，展现窗口为查看窗口2
        /// </summary>
        public DataSet QueryLinkInfoByCorp(string sCorpSN)
        {
            return exchangeService.QueryLinkInfoByCorp(sCorpSN);
        }
        /// <summary>
        /// 保存医保联网成功人员信息
        /// </summary>
        public bool SaveLink(bool bFlag, string smodifySN, string[] LinkInfo)
        {
            // bFlag, smodifySN and the LinkInfo array are forwarded unchanged. The bool is the
            // service's result.
            return exchangeService.SaveLink(bFlag, smodifySN, LinkInfo);
        }
        /// <summary>
        /// 根据就诊流水号，查询结算数据门诊费用及其它费用明细
        /// </summary>
        /// <param name="sExchangeSN"></param>
        /// <returns></returns>
        public DataSet GetDetailItem(string sExchangeSN)
        {
            return exchangeService.GetDetailItem(sExchangeSN);
        }
        public DataSet GetStartEndDate(string personSN, string medicalType, string AreaFlag, string sWaigouFlag, string MEDI_ORG = "")
        {
            // MEDI_ORG defaults to empty like MEDICAL_TYPE above, so an empty string is what the
            // service receives when the argument is omitted.
            return exchangeService.GetStartEndDate(personSN, medicalType, AreaFlag, sWaigouFlag, MEDI_ORG);
        }

        public DataSet GetMZGDBLStartEndDate(string personSN, string medicalType, string AreaFlag, string sWaigouFlag, string medi_org = "")
        {
            // Same shape as GetStartEndDate, but the optional parameter is spelled medi_org.
            // Callers using named arguments must match each method's spelling.
            return exchangeService.GetMZGDBLStartEndDate(personSN, medicalType, AreaFlag, sWaigouFlag, medi_org);
        }

        public DataSet GetFamilyBedStartEndDate(string personSN, string medicalType, string medi_org, string year)
         {
             // year is a string, forwarded as given.
             return exchangeService.GetFamilyBedStartEndDate(personSN, medicalType, medi_org, year);
         }
        /// <summary>
        /// 根据批复号查询批复详细信息
        /// </summary>
        /// <param name="appTabNo"></param>
        /// <returns></returns>
        public DataSet GetSumDetail(string appTabNo)
        {
            return exchangeService.GetSumDetail(appTabNo);
        }
        /// <summary>
        /// 通过批复号查询审批日期
        /// </summary>
        /// <param name="appTabNo"></param>
        /// <returns></returns>
        public DataSet GetStartEndDateByAppNo(string appTabNo)
        {
            return exchangeService.GetStartEndDateByAppNo(appTabNo);
        }
        /// <summary>
        /// 通过批复号查询入院日期
        /// </summary>
        /// <param name="appTabNo"></param>
        /// <returns></returns>
        public DataSet GetInhDateByAppNo(string appTabNo)
        {
            return exchangeService.GetInhDateByAppNo(appTabNo);
        }

        public DataSet GetApproveInfo(string CorpSN, string IDCard, string Name, string startDate, string endDate, string OperCorpSN, string sDataSource, string sBarCode)
        {
            // Overload of GetApproveInfo(string Psnsn) that takes search criteria, including the
            // operator's unit and sBarCode, instead of a single person number.
            return exchangeService.GetApproveInfo(CorpSN, IDCard, Name, startDate, endDate, OperCorpSN, sDataSource, sBarCode);
        }
        public string GetOutHospNamesByApproveNo(string AppNo)
        {
            return exchangeService.GetOutHospNamesByApproveNo(AppNo);
        }

        /// <summary>
        /// 根据就诊流水号，查询门特业务数据各个明细
        /// </summary>
        /// <param name="exchangeSN"></param>
        /// <returns></returns>
        public DataSet GetExchangePerPayInfo(string exchangeSN)
        {
            return exchangeService.GetExchangePerPayInfo(exchangeSN);
        }

        /// <summary>
        /// 获取中台结算表项目汇总信息（门特业务）
        /// </summary>
        /// <param name="sAppTabNo"></param>
        /// <returns></returns>
        public DataSet  FillItemSummaryPerPay(string sAppTabNo)
        {
       
            // One approval number goes in and the service's DataSet comes out, the same path as
            // FillItemSummaryElectronicInvoice below.
            return exchangeService.FillItemSummaryPerPay (sAppTabNo);
        }

        /// <summary>
        /// 获取中台结算表项目汇总信息（门慢电子票据）
        /// </summary>
        /// <param name="sAppTabNo"></param>
        /// <returns></returns>
        public DataSet FillItemSummaryElectronicInvoice(string sAppTabNo)
        {
            // Forwards the approval number unchanged and returns the service's DataSet.
            return exchangeService.FillItemSummaryElectronicInvoice(sAppTabNo);
        }
    }
}
