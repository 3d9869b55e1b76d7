using System.Collections.Generic;
using System.Data;

using Zalvovik.PelmeRia.DataCollection.ISGBXService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;


namespace Zalvovik.PelmeRia.DataCollection.SGBXFacade
{
    /// <summary>
    /// 工伤生育异地就医业务类
    /// </summary>
    public class VALLENORExchangeFacade
    {
        /// <summary>
        /// 工伤生育异地就医服务对象
        /// </summary>
        private readonly IGSSYExchangeService VALLENOR_exchangeService;

        /// <summary>
        /// 初始化GSSYExchangeFacade类
        /// </summary>
        public VALLENORExchangeFacade()
        {
            // Reads the VALLENORExchangeService setting, separate from ExchangeService, so this facade
            // and ExchangeFacade can point at different implementations. The value is read once
            // per process.
            VALLENOR_exchangeService = ServiceAccess.CreateObject<IGSSYExchangeService>(ServiceInformation.IsRemoting, ServiceInformation.VALLENORExchangeServiceTypeName);
        
        }

        #region 生成处方审批单

        /// <summary>
        /// 生成非住院处方审批单
        /// </summary>
        /// <param name="operatorId">操作员</param>
        /// <param name="dataTable">数据表</param>
        /// <param name="isGS">异地工伤 1:工伤 2:生育</param>
        /// <param name="localOrOther">本地还在外地1："00"：表示外地 ；其他"" 表示本市</param>
        public void AddApprove(string operatorId, DataTable dataTable, string isGS, string localOrOther = "")
        {
            // isGS is a text code, not a bool. The localOrOther default is compiled into callers,
            // so changing it here needs every caller rebuilt.
            VALLENOR_exchangeService.AddApprove(operatorId, dataTable, isGS, localOrOther);
        }


        /// <summary>
        /// 判断是否存在个人信息
        /// </summary>
        /// <param name="idcard">身份证号</param>
        /// <param name="appInfo">应用程序编码</param>
        /// <returns>是否存在个人信息</returns>
        public bool IsExistsPerson(string idcard, string appInfo)
        {
            return VALLENOR_exchangeService.IsExistsPerson(idcard, appInfo);

        }

        /// <summary>
        /// 导入回盘信息
        /// </summary>
        /// <param name="dsImport">回盘文件集</param>
        /// <param name="sSN">机构SN</param>
        /// <param name="gsSYenum">异地工伤生育类型</param>
        /// <param name="out_message">[out] 返回值信息</param>
        /// <returns>导入回盘信息是否成功</returns>
        public bool ImportVALLENORHuipanInfo(DataSet dsImport, string sSN, VALLENORTypeEnum gsSYenum, out string out_message)
        {
            // Returns the service's success flag; out_message carries its result text either way.
            return VALLENOR_exchangeService.ImportVALLENORHuipanInfo(dsImport, sSN, gsSYenum, out out_message);
        }

        /// <summary>
        /// 查询支付结果单数据
        /// </summary>
        /// <param name="QueryCondition">[in] 查询条件</param>
        /// <param name="appInfo">[in] 应用程序代码</param>
        /// <param name="out_message">[out] 返回值信息</param>
        /// <returns>支付结果单数据</returns>
        public DataSet QueryPay_Detail(string[] QueryCondition, string appInfo, out string out_message)
        {
            return VALLENOR_exchangeService.QueryPay_Detail(QueryCondition, appInfo, out out_message);
        }

        /// <summary>
        /// 查询拒付结果单数据
        /// </summary>
        /// <param name="sMc_Charge_No">[in] 总单号</param>
        /// <param name="out_message">[out] 返回值信息</param>
        /// <returns>数据集</returns>
        public DataSet QueryPay_Refuse(string sMc_Charge_No, out string out_message)
        {
            return VALLENOR_exchangeService.QueryPay_Refuse(sMc_Charge_No, out out_message);
        }

        /// <summary>
        /// 删除异地就医信息
        /// </summary>
        /// <param name="exchangeSNList">异地编号</param>
        public void DeleteExchangeInfo(List<string> exchangeSNList)
        {
            VALLENOR_exchangeService.DeleteExchangeInfo(exchangeSNList);
        }
        /// <summary>
        /// 查询外地人员信息
        /// </summary>
        /// <param name="idcard">身份证号</param>
        /// <returns>数据集</returns>
        public DataSet QueryOutPerson(string idcard)
        {
            return VALLENOR_exchangeService.QueryOutPerson(idcard);
        }

        /// <summary>
        /// 修改外地人员对应单位
        /// </summary>
        /// <param name="idcard">身份证号</param>
        /// <param name="corpsn">单位SN</param>
        /// <returns>是否执行成功</returns>
        public bool UpdateOutPersonCorp(string idcard, string corpsn)
        {
            return VALLENOR_exchangeService.UpdateOutPersonCorp(idcard, corpsn);
        }

        /// <summary>
        /// 设置人员单位
        /// </summary>
        /// <param name="name">姓名</param>
        /// <param name="tel">联系电话</param>
        /// <param name="corpsn">单位SN</param>
        /// <param name="message">返回结果</param>
        /// <returns>是否执行成功</returns>
        public bool SetPsnToCorps(string name, string tel, string corpsn, out string message)
        {
            return VALLENOR_exchangeService.SetPsnToCorps(name, tel, corpsn, out message);
        }

        /// <summary>
        /// 录入异地出差测试人员信息
        /// </summary>
        /// <param name="dtPsnInfo">测试人员信息</param>
        /// <returns>警告信息</returns>
        public string InputSamplePsnInfo(DataTable dtPsnInfo)
        {
            return VALLENOR_exchangeService.InputSamplePsnInfo(dtPsnInfo);
        }


        /// <summary>
        /// 新增或更新异地就医人员信息
        /// </summary>
        /// <param name="ds">异地就医人员信息</param>
        public void AddOrUpdateExchangeInfo(DataSet ds)
        {
            VALLENOR_exchangeService.AddOrUpdateExchangeInfo(ds);
        }

        /// <summary>
        /// 新增或更新异地工伤生育就医人员信息
        /// </summary>
        /// <param name="exchangeInfoList">异地工伤生育就医人员信息</param>
        public void AddOrUpdateExchangeInfo(List<VALLENORExchangeInfo> exchangeInfoList)
        {
            // There is no single-record overload here, unlike ExchangeFacade, so wrap one record
            // in a list before calling.
            VALLENOR_exchangeService.AddOrUpdateExchangeInfo(exchangeInfoList);
        }


        /// <summary>
        /// 获取异地就医信息
        /// </summary>
        /// <param name="psnSN">人员编号</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="medicalType">类型</param>
        /// <param name="isGS">异地工伤 1:工伤 2:生育</param>
        /// <param name="localOrOther">本地还是外地1："00"：表示外地 ；其他"" 表示本市</param>
        /// <returns>异地就医信息</returns>
        public DataSet GetExchangeInfo(string psnSN, string corpSN, string medicalType, string isGS, string localOrOther = "")
        {
            // As with AddApprove, the localOrOther default lives in the caller's compiled code,
            // not here.
            return VALLENOR_exchangeService.GetExchangeInfo(psnSN, corpSN, medicalType, isGS, localOrOther);
        }

        /// <summary>
        /// 获取异地人员明细信息
        /// </summary>
        /// <param name="exchangeSN">异地编号</param>
        /// <returns>异地人员明细</returns>
        public DataSet GetExchangeDetailInfo(string exchangeSN)
        {
            return VALLENOR_exchangeService.GetExchangeDetailInfo(exchangeSN);
        }

        /// <summary>
        /// 生成处方审批单(非住院读取配置的单位)
        /// </summary>
        /// <param name="appInfo">应用程序编号</param>
        /// <param name="operatorCorpSN">操作员编号</param>
        /// <param name="sPsnSN">人员编号</param>
        /// <param name="sCorpSN">单位编号</param>
        /// <param name="medicalType">类型</param>
        /// <param name="isGS">异地工伤 1:工伤 2:生育</param>
        /// <param name="dtApprove">审批信息</param>
        /// <param name="errorMessage">错误信息</param>
        /// <param name="localOrOther">本地还外地：1："00"：表示外地 ；其他"" 表示本市</param>
        public void MakeApproveHasGroup(string appInfo, string operatorCorpSN, string sPsnSN, string sCorpSN, string medicalType, string isGS, ref DataTable dtApprove, out string errorMessage, string localOrOther = "")
        {
            // localOrOther comes after the out parameter so it can be left off. errorMessage is
            // set by the service when it returns normally, and dtApprove may be replaced.
            VALLENOR_exchangeService.MakeApproveHasGroup(appInfo, operatorCorpSN, sPsnSN, sCorpSN, medicalType, isGS, ref dtApprove, out errorMessage, localOrOther);
        }

        /// <summary>
        /// 生成处方审批单(非住院不分集团或非集团)
        /// </summary>
        /// <param name="appInfo">应用程序编号</param>
        /// <param name="operatorCorpSN">操作员编号</param>
        /// <param name="sPsnSN">人员编号</param>
        /// <param name="sCorpSN">单位编号</param>
        /// <param name="medicalType">类型</param>
        /// <param name="isGS">异地工伤 1:工伤 2:生育</param>
        /// <param name="dtApprove">审批信息</param>
        /// <param name="errorMessage">错误信息</param>
        public void MakeApproveNoGroup(string appInfo, string operatorCorpSN, string sPsnSN, string sCorpSN, string medicalType, string isGS, ref DataTable dtApprove, out string errorMessage)
        {
            // Unlike MakeApproveHasGroup this takes no localOrOther, so the service gets no such
            // value from this path.
            VALLENOR_exchangeService.MakeApproveNoGroup(appInfo, operatorCorpSN, sPsnSN, sCorpSN, medicalType, isGS, ref dtApprove, out errorMessage);
        }


        /// <summary>
        /// 根据异地编号查询异地工伤生育一事一议费用信息
        /// </summary>
        /// <param name="sExchangeSN">异地编号</param>
        /// <returns>数据集</returns>
        public DataSet GetYiShiItemBySN(string sExchangeSN)
        {
            return VALLENOR_exchangeService.GetYiShiItemBySN(sExchangeSN);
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
        /// <param name="isGS">工伤或生育 1：工伤 2：生育</param>
        /// <param name="appInfo">应用工程编码</param>
        /// <returns>费用基本信息</returns>
        public DataSet QueryChargeInputInfo(
             string IDCard
            , string personName
            , string corpSN
            , string feePsnType
            , string startDate
            , string endDate
            , string isGS
            , string appInfo
            )
        {
            // isGS sits between endDate and appInfo, and all eight are strings; the order must
            // match the service exactly.
            return VALLENOR_exchangeService.QueryChargeInputInfo(IDCard
                                                        , personName
                                                               , corpSN
                                                               , feePsnType
                                                               , startDate
                                                               , endDate
                                                               , isGS
                                                               , appInfo
                                                               );
        }

        /// <summary>
        /// 按人员SN查询待审批费用明细 
        /// </summary>
        /// <param name="psnSN">人员编号</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="isGS">工伤或生育1:工伤 2：生育</param>
        /// <param name="hasApprove">是否已经审批 1：已经审批 0：没有审批</param>
        /// <returns>费用明细信息</returns>
        public DataSet QueryChargeInputDetailInfo(string psnSN, string startDate, string endDate, string isGS, string hasApprove)
        {
            // startDate, endDate, isGS and hasApprove are four strings in a row; a swap compiles
            // silently.
            return VALLENOR_exchangeService.QueryChargeInputDetailInfo(psnSN, startDate, endDate, isGS, hasApprove);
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
        /// <param name="isGS">工伤或生育1:工伤 2：生育</param>
        /// <param name="dtApprove">审批信息</param>
        /// <param name="errorMessage">错误信息</param>
        public void QueryApproveHistory(string appInfo, string idCard, string name, string corpSN, string opStartDate, string opEndDate, string feePsnType, string operatorCorpSN, string isGS, ref DataTable dtApprove, out string errorMessage)
        {
            // Unlike the ExchangeFacade version there is no sBarCode argument. dtApprove may come
            // back as a different table.
            VALLENOR_exchangeService.QueryApproveHistory(appInfo, idCard, name, corpSN, opStartDate, opEndDate, feePsnType, operatorCorpSN, isGS, ref dtApprove, out errorMessage);
        }


        /// <summary>
        /// 作废审批单
        /// </summary>
        /// <param name="selKeys"></param>
        public void MakeApproveBack(List<string> selKeys)
        {
            VALLENOR_exchangeService.MakeApproveBack(selKeys);
        }


        /// <summary>
        /// 更新导出标志
        /// </summary>
        /// <param name="approveNoString">处方审批单编号</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="time">时间</param>
        /// <param name="type">导出类型</param>
        /// <param name="isGS">工伤或生育1:工伤 2：生育</param>
        public void UpdateExportStatus(List<string> approveNoString, string corpSN, string time, string type, string isGS)
        {
            // Both the approval-number list and corpSN are forwarded as given in one call;
            // ExchangeFacade instead sends only one of them.
            VALLENOR_exchangeService.UpdateExportStatus(approveNoString, corpSN, time, type, isGS);
        }

        /// <summary>
        /// 生成人工导出数据
        /// </summary>
        /// <param name="batchNo">导出批次号</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="operatorCorpSN">操作员编号</param>
        /// <param name="appInfo">应用程序编号</param>
        /// <param name="isGS">工伤或生育1:工伤 2：生育</param>
        /// <param name="medType">医疗类别101省内 301省外</param>
        /// <param name="dtExport">人工导出数据</param>
        public void MakeDialogHandcraftExportData(string batchNo, string corpSN, string operatorCorpSN, string appInfo, string isGS, string medType, ref DataTable dtExport)
        {
            // isGS and medType are adjacent strings; keep the order, as a swap compiles.
            VALLENOR_exchangeService.MakeDialogHandcraftExportData(batchNo, corpSN, operatorCorpSN, appInfo, isGS, medType, ref dtExport);
        }



        /// <summary>
        /// 设置导出状态为未导出
        /// </summary>
        /// <param name="expBatchNos">导出批次号集</param>
        public void SetExportBack(List<string> expBatchNos)
        {
            // Takes export batch numbers, whereas ExchangeFacade.SetExportBack takes approval
            // numbers.
            VALLENOR_exchangeService.SetExportBack(expBatchNos);
        }



        /// <summary>
        /// 查询导出批次
        /// </summary>
        /// <param name="corpSN">经办机构编码</param>
        /// <param name="medType">专项审批规则</param>
        /// <param name="isGS">工伤或生育  1：工伤 2：生育</param>
        /// <param name="startDate">导出开始日期</param>
        /// <param name="endDate">导出结束日期</param>
        /// <param name="batchNo">批次号</param>
        /// <returns>导出批次</returns>
        public DataSet GetHandcraftExportRecord(string corpSN, string medType, string isGS, string startDate, string endDate, string batchNo)
        {
            return VALLENOR_exchangeService.GetHandcraftExportRecord(corpSN, medType, isGS, startDate, endDate, batchNo);
        }


        /// <summary>
        /// 获取人工导出数据
        /// </summary>
        /// <param name="appInfo">应用程序代码</param>
        /// <param name="batchNos">批次号</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="isGS">工伤或生育 1：工伤 2：生育</param>
        /// <param name="medType">专项审批规则</param>
        /// <param name="dtExport">导出明细</param>
        public void GetHandcraftExportDetail(string appInfo, List<string> batchNos, string corpSN, string isGS, string medType, ref DataTable dtExport)
        {
            // dtExport is passed by reference and may be replaced; read it through the variable
            // after the call.
            VALLENOR_exchangeService.GetHandcraftExportDetail(appInfo, batchNos, corpSN, isGS, medType, ref dtExport);
        }


        /// <summary>
        /// 获取字典扩展表数据集
        /// </summary>
        /// <param name="tableName">字典表名称</param>
        /// <param name="isAll">是否取全部 true 全部 false 指取不冗余的数据</param>
        /// <returns>字典扩展表数据集</returns>
        public DataSet GetDictionaryExtension(string tableName, bool isAll = false)
        {
            // A call with only a table name binds to the one-parameter overload below, not this
            // one. C# prefers the candidate that needs no default filled in, so this method runs
            // only when isAll is passed explicitly.
            return VALLENOR_exchangeService.GetDictionaryExtension(tableName, isAll);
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
            return VALLENOR_exchangeService.GetPersonByIdCard(sIdCardN0_18, corpSN, appInfo);
        }

        /// <summary>
        /// 单据号是否重复
        /// </summary>
        /// <param name="danjuhao">单号</param>
        /// <param name="currentRowSN">SN编号</param>
        /// <returns></returns>
        public bool IsDanJuHaoExists(string danjuhao, string currentRowSN)
        {
            return VALLENOR_exchangeService.IsDanJuHaoExists(danjuhao, currentRowSN);
        }

        /// <summary>
        /// 获取字典扩展表数据集
        /// </summary>
        /// <param name="tableName">字典表名</param>
        /// <returns>字典扩展表数据集</returns>
        public DataSet GetDictionaryExtension(string tableName) 
        {
            // The overload that every one-argument GetDictionaryExtension call binds to.
            return VALLENOR_exchangeService.GetDictionaryExtension(tableName);
        }

        /// <summary>
        /// 生成门特处方审批单(非转诊转检)
        /// </summary>
        /// <param name="appInfo">应用程序编号</param>
        /// <param name="operatorCorpSN">操作员编号</param>
        /// <param name="personSN">人员编号</param>
        /// <param name="corpSN">单位编号</param>
        /// <param name="medicalType">类型</param>
        /// <param name="isGS">异地工伤 1:工伤 2:生育</param>
        /// <param name="dtApprove">审批信息</param>
        /// <param name="errorMessage">错误信息</param>
        public void SYMZMakeApproveHasGroup(string appInfo, string operatorCorpSN, string personSN, string corpSN, string medicalType, string isGS, ref DataTable dtApprove, out string errorMessage)
        {
            // Same parameters as MakeApproveNoGroup but a different service method; both compile
            // for the same call, so pick by name with care.
            VALLENOR_exchangeService.SYMZMakeApproveHasGroup(appInfo, operatorCorpSN, personSN, corpSN, medicalType, isGS, ref dtApprove, out errorMessage);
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
            // person is set by the service along with the returned flag.
            return VALLENOR_exchangeService.IsELECTRONICINVOICE(code, no, currentRowSN, out person);
        }

        #endregion


       

    }



}
