using System;
using System.Collections.Generic;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using Zalvovik.PelmeRia.DataCollection.Common.Data;


namespace Zalvovik.PelmeRia.DataCollection.SGBXFacade
{
    /// <summary>
    /// 异地就医业务类
    /// </summary>
    public class ExchangeFacade
    {
        /// <summary>
        /// 异地就医服务对象
        /// </summary>
        private readonly IExchangeService exchangeService;

        /// <summary>
        /// 初始化ExchangeFacade类
        /// </summary>
        public ExchangeFacade()
        {
            // The type name is read once per process from the ExchangeService setting, because it
            // is a static readonly field, so changing it needs a restart.
            exchangeService = ServiceAccess.CreateObject<IExchangeService>(ServiceInformation.IsRemoting, ServiceInformation.ExchangeServiceTypeName);
        }

        /// <summary>
        /// 获得个人特殊药品信息
        /// </summary>
        /// <param name="psnSN">人员编号</param>
        /// <returns>个人特殊药品信息</returns>
        public DataSet GetPsnSSState(string psnSN)
        {
            return exchangeService.GetPsnSSState(psnSN);
        }

        /// <summary>
        /// Collapses the person's state rows into one code. The order of checks sets the precedence
        /// 1, then 2, then 3, whatever the row order: rows holding '3' and '1' give 1.
        /// </summary>
        public int GetPersonSSState(string psnSN)
        {
            DataSet dsPsnSSState = GetPsnSSState(psnSN);
            // Returns 0 for a null set, no table, no rows, or when every row is '0'. PSNSSSTATE is
            // compared as text, and Select throws if that column is missing.
            if (dsPsnSSState == null || dsPsnSSState.Tables.Count == 0 || dsPsnSSState.Tables[0].Rows.Count == 0 || dsPsnSSState.Tables[0].Select("PSNSSSTATE <> '0'").Length == 0)
            {
                return 0;
            }
            if (dsPsnSSState.Tables[0].Select("PSNSSSTATE = '1'").Length > 0)
            {
                return 1;
            }
            if (dsPsnSSState.Tables[0].Select("PSNSSSTATE = '2'").Length > 0)
            {
                return 2;
            }
            if (dsPsnSSState.Tables[0].Select("PSNSSSTATE = '3'").Length > 0)
            {
                return 3;
            }
            // Reached when the non-'0' rows hold none of '1', '2' or '3', for example only '4';
            // that also gives 0.
            return 0;
        }

        /// <summary>
        /// 根据身份证号码获取个人信息
        /// </summary>
        /// <param name="sIdCardN0_18">身份证号</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="appInfo">应用程序编码</param>
        /// <returns>个人信息</returns>
        public DataSet GetPersonByIdCard(string sIdCardN0_18, string corpSN, string appInfo)
        {
            return exchangeService.GetPersonByIdCard(sIdCardN0_18, corpSN, appInfo);
        }


        /// <summary>
        /// 获得特定医院信息
        /// </summary>
        /// <param name="filter">条件</param>
        /// <returns>医院信息</returns>
        public DataSet GetSpecialHospital(string filter)
        {
            return exchangeService.GetSpecialHospital(filter);
        }

        /// <summary>
        /// 获得单位信息
        /// </summary>
        /// <param name="sBelongCorpSSN">单位编号</param>
        /// <returns>单位信息</returns>
        public string GetCorpNoFeeStartMonth(string sBelongCorpSSN)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 获得已备案医院列表
        /// </summary>
        /// <returns>医院列表</returns>
        public DataSet GetOutAppointedHospitals()
        {
            return exchangeService.GetOutAppointedHospitals();
        }

        /// <summary>
        /// 获取异地就医信息
        /// </summary>
        /// <param name="psnSN">人员编号</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="medicalType">类型</param>
        /// <param name="dataSource">数据来源 1:市本级异地转诊 ：2:市本级异地直接结算 3：异地本市M审批</param>
        /// <returns>异地就医信息</returns>
        public DataSet GetExchangeInfo(string psnSN, string corpSN, string medicalType, string dataSource)
        {
            return exchangeService.GetExchangeInfo(psnSN, corpSN, medicalType, dataSource);
        }

        /// <summary>
        /// 获取异地转诊就医信息
        /// </summary>
        /// <param name="psnSN">人员编号</param>
        /// <param name="corpSN">单位编号</param>
        /// <returns>异地就医信息</returns>
        public DataSet GetTrsnsExchangeInfo(string psnSN, string corpSN)
        {
            return exchangeService.GetTrsnsExchangeInfo(psnSN, corpSN);
        }

        /// <summary>
        /// 新增或更新异地就医人员信息(直接结算)
        /// </summary>
        /// <param name="ds">异地就医人员信息</param>
        public void AddOrUpdateExchangeInfo(DataSet ds)
        {
            exchangeService.AddOrUpdateExchangeInfo(ds);
        }

        /// <summary>
        /// 新增或更新异地就医人员信息(转诊)
        /// </summary>
        /// <param name="exchangeInfoList">异地就医人员信息</param>
        /// <param name="PerPay">异地急诊个人自费信息</param>
        public void AddOrUpdateExchangeInfo(List<ExchangeInfo> exchangeInfoList, DataTable PerPay = null)
        {
            // PerPay's null default is compiled into each caller, so changing it here has no
            // effect until callers are rebuilt.
            exchangeService.AddOrUpdateExchangeInfo(exchangeInfoList, PerPay);
        }

        /// <summary>
        /// 填充费用电子票据明细信息
        /// </summary>
        /// <param name="sAppTabNo">流水号</param>
        public DataSet FillItemSummaryELECTRONICINVOICE(string sAppTabNo)
        {
            return exchangeService.FillItemSummaryELECTRONICINVOICE(sAppTabNo);
        }

        /// <summary>
        /// 新增或更新异地就医人员信息(转诊)
        /// </summary>
        /// <param name="exchangeInfo">异地就医人员信息</param>
        public void AddOrUpdateExchangeInfo(ExchangeInfo exchangeInfo, DataTable PerPay = null)
        {
            // Wraps one record in a list and sends it the same way as the list overload. A null
            // exchangeInfo still becomes a one-element list holding null.
            List<ExchangeInfo> exchangeInfoList = new List<ExchangeInfo>();
            exchangeInfoList.Add(exchangeInfo);
            exchangeService.AddOrUpdateExchangeInfo(exchangeInfoList, PerPay);
        }

        /// <summary>
        /// 获得指定医院信息
        /// </summary>
        /// <param name="p_HospStatus">医院类型(O门诊，I住院，W外部)</param>
        /// <returns>医院信息</returns>
        public DataSet GetAppointedHospitals(string p_HospStatus)
        {
            return exchangeService.GetAppointedHospitals(p_HospStatus);
        }

        /// <summary>
        /// 获得外部医院信息
        /// </summary>
        /// <param name="p_HospStatus">医院类型(O门诊，I住院，W外部)</param>
        /// <returns>医院信息</returns>
        public DataSet GetWaiBuHospitals(string p_HospStatus)
        {
            return exchangeService.GetWaiBuHospitals(p_HospStatus);
        }

        /// <summary>
        /// 获取异地人员明细信息
        /// </summary>
        /// <param name="exchangeSN">异地编号</param>
        /// <returns>异地人员明细</returns>
        public DataSet GetExchangeDetailInfo(string exchangeSN)
        {
            return exchangeService.GetExchangeDetailInfo(exchangeSN);
        }

        /// <summary>
        /// 获取异地急诊个人自费信息
        /// </summary>
        /// <param name="exchangeSN">异地编号</param>
        /// <returns>异地急诊个人自费</returns>
        public DataSet GetExchangePerPayInfo(string exchangeSN)
        {
            return exchangeService.GetExchangePerPayInfo(exchangeSN);
        }

        /// <summary>
        /// 删除异地就医信息
        /// </summary>
        /// <param name="exchangeSNList">异地编号</param>
        public void DeleteExchangeInfo(List<string> exchangeSNList)
        {
            // Nothing in this class checks its arguments; null or empty lists reach the service
            // unchanged.
            exchangeService.DeleteExchangeInfo(exchangeSNList);
        }

        /// <summary>
        /// 生成处方审批单
        /// </summary>
        /// <param name="operatorId">操作员</param>
        /// <param name="dataTable">数据表</param>
        /// <param name="dataSource">0个人报销 1异地就医 2分割结算</param>
        public void AddApprove(string operatorId, DataTable dataTable, string dataSource)
        {
            exchangeService.AddApprove(operatorId, dataTable, dataSource);
        }


        /// <summary>
        /// 更新导出标志
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <param name="time">时间</param>
        /// <param name="type">导出类型</param>
        /// <param name="dataSource">数据来源 1:市本级异地转诊</param>
        public void UpdateExportStatus(string corpSN, string time, string type, string dataSource)
        {
            // Selects by corporation only: the approval-number list is sent as null.
            exchangeService.UpdateExportStatus(null, corpSN, time, type, dataSource);
        }


        /// <summary>
        /// 更新导出标志
        /// </summary>
        /// <param name="approveNoString">处方审批单编号</param>
        /// <param name="time">时间</param>
        /// <param name="type">导出类型</param>
        /// <param name="dataSource">数据来源 1:市本级异地转诊</param>
        public void UpdateExportStatus(List<string> approveNoString, string time, string type, string dataSource)
        {
            // Selects by approval numbers only: the corporation argument is sent as string.Empty.
            exchangeService.UpdateExportStatus(approveNoString, string.Empty, time, type, dataSource);
        }

        /// <summary>
        /// 获取字典扩展表数据集
        /// </summary>
        /// <param name="DicTableName">字典表名称</param>
        /// <returns>字典扩展表数据集</returns>
        public DataSet GetDictionaryExtension(string DicTableName) 
        {
            return exchangeService.GetDictionaryExtension(DicTableName);
        }

        /// <summary>
        /// 生成异地住院的人工导出数据
        /// </summary>
        /// <param name="batchNo">导出批次号</param>
        /// <param name="corpSN">经办医院ID</param>
        /// <param name="operatorCorpSN">经办经办机构编码 </param>
        /// <param name="appInfo">应用程序代码</param>
        /// <param name="dtExport">人工导出数据</param>
        public void MakeInHospitalHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, ref DataTable dtExport)
        {
             // dtExport is passed by reference, so the service may assign a new table. Read
             // results through the variable after the call, not through a reference kept from
             // before it.
             exchangeService.MakeInHospitalHandcraftExportData(batchNo, corpSN, operatorCorpSN, appInfo, ref dtExport);

        }


        /// <summary>
        /// 生成异地门特人工导出明细数据
        /// </summary>
        /// <param name="batchNo">导出批次号</param>
        /// <param name="corpSN">经办医院ID</param>
        /// <param name="operatorCorpSN">经办经办机构编码 </param>
        /// <param name="appInfo">应用程序代码</param>
        /// <param name="dtExport">人工导出数据</param>
        public void MakeJZLGHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, ref DataTable dtExport)
        {
            // As with the in-hospital export, dtExport may be replaced by the service.
            exchangeService.MakeJZLGHandcraftExportData(batchNo, corpSN, operatorCorpSN, appInfo, ref dtExport);
        }

        /// <summary>
        /// 填充费用自费支付明细信息
        /// </summary>
        /// <param name="sAppTabNo">流水号</param>
        public DataSet FillItemSummaryPerPay(string sAppTabNo)
        {
            return exchangeService.FillItemSummaryPerPay(sAppTabNo);
        }


        /// <summary>
        /// 生成对话方式人工导出数据
        /// </summary>
        /// <param name="batchNo">导出批次号</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="operatorCorpSN">操作员编号</param>
        /// <param name="appInfo">应用程序编号</param>
        /// <param name="dataSource">数据来源 1:市本级异地转诊 ：2:市本级异地直接结算</param>
        /// <param name="dtExport">人工导出数据</param>
        public void MakeDialogHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, string dataSource, ref DataTable dtExport)
        {
            // dataSource and dtExport follow appInfo; the first five are all strings, so a swapped
            // pair compiles without warning.
            exchangeService.MakeDialogHandcraftExportData(batchNo,corpSN,operatorCorpSN,appInfo,dataSource,ref dtExport);
        }

        /// <summary>
        /// 生成异地就医人工导出数据
        /// </summary>
        /// <param name="appInfo">应用程序编号 </param>
        /// <param name="operatorCorpSN">操作员编号</param>
        /// <param name="personSN">人员编号</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="medicalType">类型</param>
        /// <param name="dataSource">数据来源 1:市本级异地转诊 ：2:市本级异地直接结算</param>
        /// <param name="dtApprove">审批信息</param>
        /// <param name="errorMessage">错误信息</param>
        public void MakeMTApproveGroup(string appInfo, string operatorCorpSN, string personSN, string corpSN, string medicalType, string dataSource, ref DataTable dtApprove, out string errorMessage)
        {
            // errorMessage is set by the service whenever the call returns normally. dtApprove may
            // come back as a different table.
            exchangeService.MakeMTApproveGroup(appInfo, operatorCorpSN, personSN, corpSN, medicalType, dataSource, ref dtApprove, out errorMessage);
        }


        /// <summary>
        /// 作废审批单
        /// </summary>
        /// <param name="selKeys"></param>
        public void MakeApproveBack(List<string> selKeys)
        {
            exchangeService.MakeApproveBack(selKeys);
        }

        /// <summary>
        /// 设置导出状态为未导出
        /// </summary>
        /// <param name="approveNoString"></param>
        public void SetExportBack(List<string> approveNoString)
        {
            exchangeService.SetExportBack(approveNoString);
        }

        /// <summary>
        /// 获取人工导出数据
        /// </summary>
        /// <param name="appInfo">应用程序编号</param>
        /// <param name="batchNos">导出批次号</param>
        /// <param name="_dataSource">数据来源</param>
        /// <param name="dtExportDetail">导出数据</param>
        public void GetHandcraftExportDetail(string appInfo, List<string> batchNos, string _dataSource, ref DataTable dtExportDetail)
        {
            exchangeService.GetHandcraftExportDetail(appInfo,batchNos,_dataSource,ref dtExportDetail);
        }

        /// <summary>
        /// 获取人工导出数据
        /// </summary>
        /// <param name="appInfo">应用程序编号</param>
        /// <param name="batchNo">导出批次号</param>
        /// <param name="dtExportDetail">导出数据</param>
        /// <param name="_dataSource">数据来源</param>
        public void GetHandcraftExportDetail(string appInfo, string batchNo, string _dataSource, ref DataTable dtExportDetail)
        {
            // Wraps one batch number in a list for the service. A null batchNo becomes a
            // one-element list holding null.
            List<string> batchNos = new List<string>();
            batchNos.Add(batchNo);
            exchangeService.GetHandcraftExportDetail(appInfo, batchNos, _dataSource, ref dtExportDetail);
        }

        /// <summary>
        /// 获取调用项目目录维护信息
        /// </summary>
        /// <param name="sCorpSN">单位SN</param>
        /// <param name="operatorSN">操作员编号</param>
        /// <returns></returns>
        public DataSet GetMedicalLinkInfo(string sCorpSN, string operatorSN)
        {
            return exchangeService.GetMedicalLinkInfo(sCorpSN, operatorSN);
        }

        /// <summary>
        /// 通过ID获取形象进度
        /// </summary>
        /// <param name="sCorpSN"></param>
        /// <returns></returns>
        public DataSet QueryLinkInfoByCorp(string sCorpSN)
        {
            return exchangeService.QueryLinkInfoByCorp(sCorpSN);
        }

        /// <summary>
        /// 通过ID获取自付比例
        /// </summary>
        /// <param name="Item_Code"></param>
        /// <returns></returns>
        public DataSet GetDataSetZlxmfyByItemCode(string Item_Code)
        {
            return exchangeService.GetDataSetZlxmfyByItemCode(Item_Code);
        }


        public bool SaveLink(bool bFlag, string smodifySN, string[] LinkInfo)
        {
            // LinkInfo is forwarded as given; its length and contents are not checked here.
            return exchangeService.SaveLink(bFlag, smodifySN, LinkInfo);
        }

        /// <summary>
        /// 生成处方审批单(转诊转检)
        /// </summary>
        /// <param name="appInfo">应用程序编号</param>
        /// <param name="operatorCorpSN">操作员编号</param>
        /// <param name="sPsnSN">人员编号</param>
        /// <param name="sCorpSN">单位编号</param>
        /// <param name="medicalType">类型</param>
        /// <param name="dataSource">数据来源 1:市本级异地转诊 ：2:市本级异地直接结算</param>
        /// <param name="dtApprove">审批信息</param>
        /// <param name="errorMessage">错误信息</param>
        public void MakeApproveHasGroup(string appInfo, string operatorCorpSN, string sPsnSN, string sCorpSN, string medicalType, string dataSource, ref DataTable dtApprove, out string errorMessage)
        {
            // Same arguments as MakeApproveNoGroup. Only the service method differs, so the caller
            // picks the rule by picking the method.
            exchangeService.MakeApproveHasGroup(appInfo, operatorCorpSN, sPsnSN, sCorpSN, medicalType, dataSource, ref dtApprove, out errorMessage);
        }



        /// <summary>
        /// 生成处方审批单(转诊转检)
        /// </summary>
        /// <param name="appInfo">应用程序编号</param>
        /// <param name="operatorCorpSN">操作员编号</param>
        /// <param name="sPsnSN">人员编号</param>
        /// <param name="sCorpSN">单位编号</param>
        /// <param name="medicalType">类型</param>
        /// <param name="dataSource">数据来源 1:市本级异地转诊 ：2:市本级异地直接结算</param>
        /// <param name="dtApprove">审批信息</param>
        /// <param name="errorMessage">错误信息</param>
        public void MakeApproveNoGroup(string appInfo, string operatorCorpSN, string sPsnSN, string sCorpSN, string medicalType, string dataSource, ref DataTable dtApprove, out string errorMessage)
        {
            // Identical signature to MakeApproveHasGroup; take care not to call one for the other,
            // since both compile.
            exchangeService.MakeApproveNoGroup(appInfo, operatorCorpSN, sPsnSN, sCorpSN, medicalType, dataSource, ref dtApprove, out errorMessage);
        }



        /// <summary>
        /// 省异地结算回盘文件导入
        /// </summary>
        /// <param name="dsImport">回盘文件数据集</param>
        /// <param name="out_message">[out] 导入返回结果信息</param>
        /// <returns>导入回盘信息是否成功</returns>
        public bool ImportHuipanInfo(DataSet dsImport, out string out_message)
        {
            // Returns the service's success flag. out_message carries the service's result text
            // whether or not the import succeeded.
            return exchangeService.ImportHuipanInfo(dsImport, out out_message);
        }

        /// <summary>
        /// 省异地结算查询对帐结果
        /// </summary>
        /// <param name="sMc_Charge_No">总单号</param>
        /// <param name="out_message">返回值信息</param>
        /// <returns>数据集</returns>
        public DataSet QueryPay_Refuse(string sMc_Charge_No, out string out_message)
        {
            return exchangeService.QueryPay_Refuse(sMc_Charge_No, out out_message);
        }

        /// <summary>
        /// 全省异地查询
        /// </summary>
        /// <param name="QueryCondition">查询条件</param>
        /// <param name="appInfo">应用程序</param>
        /// <param name="out_message">返回值信息</param>
        /// <returns>数据集</returns>
        public DataSet QueryPay_Detail(string[] QueryCondition,string appInfo, out string out_message)
        {
            return exchangeService.QueryPay_Detail(QueryCondition, appInfo, out out_message);
        }

        /// <summary>
        /// 查询红名单
        /// </summary>
        /// <param name="QueryCondition">查询条件集</param>
        /// <param name="out_message">返回值信息</param>
        /// <returns>数据集</returns>
        public DataSet QueryRedList(List<string> QueryCondition, out string out_message)
        {
            return exchangeService.QueryRedList(QueryCondition, out out_message);
        }

        /// <summary>
        /// 查询异地结算手工登记的红名单数据
        /// </summary>
        /// <param name="sPsnSN">人员SN号</param>
        /// <param name="out_message">返回值信息【1：刷卡时间段内该人员无授权；2：该人员的刷卡时间均属于授权时间段】</param>
        /// <returns>数据集</returns>
        public DataSet QueryRedListInfo(string sPsnSN, out string out_message)
        {
            return exchangeService.QueryRedListInfo(sPsnSN, out out_message);
        }

        /// <summary>
        /// 更新手工登记的红名单数据
        /// </summary>
        /// <param name="sNewTel">新的联系电话</param>
        /// <param name="sPsnSN">人员SN号</param>
        /// <param name="out_message">返回值信息</param>
        /// <returns>是否更新成功</returns>
        public bool UpdateRedListTel(string sNewTel, string sPsnSN,out string out_message)
        {
            return exchangeService.UpdateRedListTel(sNewTel, sPsnSN, out out_message);
        }

        /// <summary>
        /// 保存到已经登录的红名单数据
        /// </summary>
        /// <param name="dtRedlistInfo"></param>
        /// <param name="out_message"></param>
        /// <returns></returns>
        public bool SaveRedListInfo(DataTable dtRedlistInfo, out string out_message)
        {
            return exchangeService.SaveRedListInfo(dtRedlistInfo, out out_message);
        }

        /// <summary>
        /// 人工导出对帐统计
        /// </summary>
        /// <param name="sCondition">查询条件</param>
        /// <returns>数据集</returns>
        public DataSet QueryHandExpStatistic(List<string> sCondition)
        {
            return exchangeService.QueryHandExpStatistic(sCondition);
        }


        /// <summary>
        /// 异地就医历史查询
        /// </summary>
        /// <param name="appInfo">应用程序编号</param>
        /// <param name="idCard">身份证号</param>
        /// <param name="name">姓名</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="opStartDate">开始日期</param>
        /// <param name="opEndDate">结束日期</param>
        /// <param name="feePsnType">费用明细类型</param>
        /// <param name="operatorCorpSN">操作员编号</param>
        /// <param name="dataSource">数据来源 1:市本级异地转诊 ：2:市本级异地直接结算</param>
        /// <param name="dtApprove">审批信息</param>
        /// <param name="errorMessage">错误信息</param>
        /// <param name="sBarCode">条形码</param>
        public void QueryApproveHistory(string appInfo, string idCard, string name, string corpSN, string opStartDate, string opEndDate, string feePsnType, string operatorCorpSN, string dataSource, ref DataTable dtApprove, out string errorMessage, string sBarCode)
        {
            // Twelve arguments, nine of them plain strings in a row, passed in declared order. A
            // reordering on either side compiles silently and changes the query.
            exchangeService.QueryApproveHistory(appInfo,idCard,name,corpSN,opStartDate,opEndDate,feePsnType,operatorCorpSN,dataSource,ref dtApprove,out errorMessage,sBarCode);
        }

        /// <summary>
        /// 现实导出批次对应的相关费用信息
        /// </summary>
        /// <param name="corpSN">经办机构编码</param>
        /// <param name="handcraftExportType">导出类型：1市内异地住院，2市内异地门特，3市外异地住院,4外埠转诊转检 5市内异地住院慢病</param>
        /// <param name="dataSource">数据来源:1市本级异地转诊2市本辑直接结算3异地本市M</param>
        /// <param name="startDate">导出开始日期</param>
        /// <param name="endDate">导出结束日期</param>
        /// <param name="batchNo">批次号</param>
        /// <returns></returns>
        public DataSet GetHandcraftExportRecord(string corpSN, string handcraftExportType, string dataSource, string startDate, string endDate, string batchNo)
        {
            // handcraftExportType and dataSource are adjacent strings, so swapping them compiles
            // but queries a different batch set.
            return exchangeService.GetHandcraftExportRecord(corpSN, handcraftExportType, dataSource, startDate, endDate, batchNo);
        }


        /// <summary>
        /// 人工导出(异地住院等)
        /// </summary>
        /// <param name="appInfo">应用程序编码</param>
        /// <param name="corpSN">经办医院ID</param>
        /// <param name="expBatchNo">导出批次号</param>
        /// <param name="expStartDate">导出开始日期</param>
        /// <param name="expEndDate">导出结束日期</param>
        /// <param name="operatorCorpSN">经办经办机构编码 </param>
        /// <param name="dtExport">人工导出数据</param>
        public void QueryInHospitalHandcraftExportData(string appInfo, string corpSN, string expBatchNo, string expStartDate, string expEndDate, string operatorCorpSN, ref DataTable dtExport)
        {
            // corpSN and operatorCorpSN are both strings, with dates between them; keep the order,
            // as a swap goes unnoticed by the compiler.
            exchangeService.QueryInHospitalHandcraftExportData(appInfo, corpSN, expBatchNo, expStartDate, expEndDate, operatorCorpSN, ref dtExport);
        }

        /// <summary>
        /// 根据单据号判断是否重复
        /// </summary>
        /// <param name="danjuhao">单据号</param>
        /// <returns></returns>
        public bool IsDanJuHaoExists(string danjuhao)
        {
            // Forwards string.Empty as currentRowSN to the same service check that the
            // two-argument overload uses.
            return exchangeService.IsDanJuHaoExists(danjuhao,string.Empty);
        }

        /// <summary>
        /// 判断该处方是否使用
        /// </summary>
        /// <param name="code">处方单类型</param>
        /// <param name="no">处方单号</param>
        /// <param name="currentRowSN">SN</param>
        /// <param name="person">使用人名字</param>
        /// <returns></returns>
        public bool IsELECTRONICINVOICE(string code, string no, string currentRowSN, out string person)
        {
            return exchangeService.IsELECTRONICINVOICE(code, no, currentRowSN, out person);
        }

        /// <summary>
        /// 根据单据号判断是否重复
        /// </summary>
        /// <param name="danjuhao"></param>
        /// <returns></returns>
        public bool IsDanJuHaoExistsPerPay(string danjuhao)
        {
            return exchangeService.IsDanJuHaoExistsPerPay(danjuhao);
        }

        /// <summary>
        /// 根据单据号判断是否重复
        /// </summary>
        /// <param name="danjuhao">单据号</param>
        /// <param name="currentRowSN">当前异地单据唯一编号</param>
        /// <returns></returns>
        public bool IsDanJuHaoExists(string danjuhao, string currentRowSN)
        {
            return exchangeService.IsDanJuHaoExists(danjuhao, currentRowSN);
        }

        /// <summary>
        /// 按身份证和姓名
        /// 单位和单据受理日期 查询
        /// </summary>
        /// <param name="IDCard">身份证号</param>
        /// <param name="personName">姓名</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="feePsnType">单据类型</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="dataSource">数据来源</param>
        /// <param name="appInfo">应用工程编码</param>
        /// <returns>是否存在</returns>
        public DataSet QueryChargeInputInfo(string IDCard, string personName, string corpSN, string feePsnType,
            string startDate, string endDate, string dataSource, string appInfo)
        {
            // dataSource comes before appInfo; both are strings, so the order must match the
            // service exactly.
            return exchangeService.QueryChargeInputInfo(IDCard, personName, corpSN, feePsnType, startDate, endDate, dataSource,
                                                        appInfo);
        }

        /// <summary>
        /// 按人员SN查询待审批费用明细
        /// </summary>
        /// <param name="psnSN"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public DataSet QueryChargeInputDetailInfo(string psnSN, string startDate, string endDate, string dataSource, string hasApprove)
        {
            // startDate, endDate, dataSource and hasApprove are four strings in a row; a swap
            // compiles silently.
            return exchangeService.QueryChargeInputDetailInfo(psnSN, startDate, endDate, dataSource, hasApprove);
        }

    }
}
