/*
 * Client-side entry point for units (corporations), their departments and their persons. The
 * constructor creates two services, ICorpService and ICommonService, and each method routes to one
 * of them with its arguments passed through unchanged. Unit and department writes, imports,
 * exports, change, logout and delete flows go to corpService. Lookups of units, persons,
 * dictionaries, display values and serial numbers go mostly to commonService. Two methods read the
 * static OperatorInfo.CorpSn to scope results to the current operator's unit. No validation,
 * caching or exception handling is added here.
 */
using System.Data;
using Zalvovik.Zalrilin.DataCollection.ServiceFactory;
using Zalvovik.Zalrilin.DataCollection.IService;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.Facade
{
    public class CorpFacade
    {
        /// <summary>
        /// Receives unit and department maintenance, imports, exports, change and logout approval,
        /// and deletion requests.
        /// </summary>
        private ICorpService corpService;
        /// <summary>
        /// Receives shared lookups: display values, unit and person info, dictionaries, serial
        /// numbers, operator units and SQL updates.
        /// </summary>
        private ICommonService commonService;

        public CorpFacade()
        {
            // Both services get the same ServiceInformation.IsRemoting flag, each with its own
            // configured type name.
            corpService = ServiceAccess.CreateObject<ICorpService>(ServiceInformation.IsRemoting,
                ServiceInformation.CorpServiceTypeName);
            commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting,
                ServiceInformation.CommonServiceTypeName);
        }

        /// <summary>
        /// Resolves the old and new stored values of the named table field to their display values
        /// in a single common-service call. Both results come back through out arguments.
        /// </summary>
        public void GetDisplayValue(string tableName, string fieldName, string oldStoredValue, string newStoredValue,
            out string oldDisplayValue, out string newDisplayValue)
        {

            // Out arguments write straight into the caller's variables, so these hold empty
            // strings if the service call below throws. Otherwise the service's assignments
            // replace them.
            oldDisplayValue = "";
            newDisplayValue = "";
            commonService.GetDisplayValue(tableName, fieldName, oldStoredValue, newStoredValue,
                out oldDisplayValue, out newDisplayValue);

        }
        /// <summary>
        /// 按单位编号获取单位信息
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <returns></returns>
        public DataSet GetCorpInfo(string corpSN)
        {
            // Reads through commonService, whereas GetCorp further down reads through corpService.
            return commonService.GetCorpInfo(corpSN);
        }
        /// <summary>
        /// 按个人编号获取个人信息
        /// </summary>
        /// <param name="personSN">个人编号</param>
        /// <returns></returns>
        public DataSet GetPsnInfo(string personSN)
        {
            // Forwards to the common service's GetPersonInfo, keyed by the person number.
            return commonService.GetPersonInfo(personSN);
        }
        /// <summary>
        /// 从EXCEL导入单位
        /// </summary>
        /// <param name="operatorId">操作员</param>
        /// <param name="ds">EXCEL表</param>
        /// <returns>是否成功</returns>
        public bool ImportCorporations(string operatorId, DataSet ds)
        {
           // The whole DataSet read from the spreadsheet goes to the service in one call. The bool
           // is the only success signal, with no error text.
           return corpService.ImportCorporations(operatorId, ds);
        }
        /// <summary>
        /// 新建部门
        /// </summary>
        /// <param name="deptRow">部门信息</param>
        /// <param name="Id">返回新建部门的ID</param>
        public void InsertDept(DataRow deptRow, out string Id)
        {
            // Id is assigned by the service, and callers read the new department's key from it
            // after the call.
            corpService.InsertDept(deptRow, out Id);
        }
        /// <summary>
        /// 新建单位
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="corpSN"></param>
        /// <param name="errorMessage"></param>
        public bool AddCorporation(DataSet ds, out string corpSN, out string errorMessage)
        {
	        // Cleared first for the same reason as in GetDisplayValue. After a normal return,
	        // corpSN carries the number the service assigned and errorMessage its failure text.
	        errorMessage = "";
	        corpSN = "";
	        return corpService.AddCorporation(ds, out corpSN, out errorMessage);
        }
        /// <summary>
        /// 获取空的单位信息DataSet
        /// </summary>
        /// <returns></returns>
        public DataSet GetEmptyCorp()
        {
            return corpService.GetEmptyCorp();
        }
        public DataSet GetAllCorps()
        {
            return corpService.GetAllCorps();
        }
        /// <summary>
        /// Overload that forwards a condition string exactly as given. The parameterless overload
        /// asks the service for every unit.
        /// </summary>
        public DataSet GetAllCorps(string condition)
        {
            return corpService.GetAllCorps(condition);
        }
        public DataSet GetCorpAndDept(string corpSN)
        {
            return corpService.GetCorpAndDept(corpSN);
        }
        public DataSet GetCorpInfoBySsn(string ssn)
        {
            return commonService.GetCorpInfoBySsn(ssn);
        }
        public DataSet GetCorpInfoByName(string name)
        {
            return commonService.GetCorpInfoByName(name);
        }
        /// <summary>
        /// The condition text is passed unchanged, and its syntax is whatever the common service
        /// accepts.
        /// </summary>
        public DataSet GetCorpInfoByCondition(string condition)
        {
            return commonService.GetCorpInfoByCondition(condition);
        }
        public DataSet GetDepartmentInfo(string corpSN)
        {
            return commonService.GetDepartmentInfo(corpSN);
        }
        /// <summary>
        /// Department lookup keyed by ssn, sent to commonService rather than corpService.
        /// </summary>
        public DataSet GetDepartmentInfoBySsn(string ssn)
        {
            return commonService.GetDepartmentInfoBySsn(ssn);
        }
        public DataSet GetFirstLevelDepartmentInfo(string corpSN)
        {
            // Routed to corpService, unlike GetDepartmentInfo, which uses commonService.
            return corpService.GetFirstLevelDepartmentInfo(corpSN);
        }
        public DataSet GetCorp(string corpSN)
        {
            return corpService.GetCorp(corpSN);
        }
        public DataSet GetFeeCorps(string corpSN)
        {
            return corpService.GetFeeCorps(corpSN);
        }
        public DataSet GetChildDepartments(string deptId)
        {
            return corpService.GetChildDepartments(deptId);
        }
        public bool AddOrUpdateDept(DataSet dsPara)
        {
            // Returns only the service's bool, with no error text. AddCorporation, by contrast,
            // also returns errorMessage.
            return corpService.AddOrUpdateDept(dsPara);
        }
        /// <summary>
        /// 删除部门
        /// </summary>
        /// <param name="deptId">部门ID</param>
        /// <param name="errorMessage">返回错误信息</param>
        public void DeleteDept(string deptId, out string errorMessage)
        {
            // Pre-cleared like the other out strings. After a normal return it holds the service's
            // value.
            errorMessage = "";
            corpService.DeleteDept(deptId, out errorMessage);
        }
        public DataSet GetDictionaryExtension(string tableNames)
        {
            // Same common-service call that ExchangeFacade.GetDictionaryExtension makes. The
            // tableNames string goes through as given.
            return commonService.GetDictionaryExtension(tableNames);
        }

        /// <summary>
        /// 获取人员信息
        /// </summary>
        /// <param name="personSN">个人编号</param>
        /// <returns></returns>
        public DataSet GetPersonAndOtherInfo(string personSN)
        {
            return commonService.GetPersonAndOtherInfo(personSN);
        }
        /// <summary>
        /// 获取人员信息
        /// </summary>
        /// <param name="personSN">个人编号</param>
        /// <returns></returns>
        public DataSet GetPersonDEPUTYBANK(string personSN)
        {
            return commonService.GetPersonDEPUTYBANK(personSN);
        }
        /// <summary>
        /// 获取人员信息
        /// </summary>
        /// <param name="idCard">个人身份证号</param>
        /// <returns></returns>
        public DataSet GetPersonAndOtherInfoByIdCard(string idCard)
        {
            return commonService.GetPersonAndOtherInfoByIdCard(idCard);
        }
        /// <summary>
        /// 获取空的人员信息DataSet
        /// </summary>
        /// <returns></returns>
        public DataSet GetEmptyPerson()
        {
            return commonService.GetEmptyPerson();
        }
        public DataSet GetExportCorp(string corpSN, string operatorCorpSN, string applicationInfo)
        {
            return corpService.GetExportCorp(corpSN, operatorCorpSN, applicationInfo);
        }
        public DataSet GetExportPerson(string corpSN, string deptId, string idCard, string name)
        {
            return corpService.GetExportPerson(corpSN, deptId, idCard, name);
        }
        public string GetSerialNo(string itemName)
        {
            // Duplicates CommonFacade.GetSerialNo, but through this facade's own commonService
            // instance.
            return commonService.GetSerialNo(itemName);
        }
        public bool UpdatePersonInfo(DataSet ds, string idCard)
        {
            // ds and idCard are forwarded together. The bool is the service's result.
            return corpService.UpdatePersonInfo(ds, idCard);
        }
        public DataSet GetExportData(string corpSN, string deptId, int iMode, bool isFirstExport, string beginTime, string endTime)
        {
            // iMode is passed as a plain int, and its meaning is defined by the service, as in
            // GetPrintData.
            return corpService.GetExportData(corpSN, deptId, iMode, isFirstExport, beginTime, endTime);
        }
        public DataSet GetPrintData(string corpSN, int iMode, string beginTime, string endTime, string deptId, string idCard, string name)
        {
            return corpService.GetPrintData(corpSN, iMode, beginTime, endTime, deptId, idCard, name);
        }
        public void UpdateSql(string sql)
        {
            // Sends the SQL text to the common service unchanged and returns nothing, so the
            // caller gets no row count or status.
            commonService.UpdateSql(sql);
        }
        /// <summary>
        /// 数据导入
        /// </summary>
        /// <param name="dsPara"></param>
        /// <param name="deptId"></param>
        /// <param name="iSucceedCorp"></param>
        /// <param name="iSucceedPsn"></param>
        public void ImportCorpAndPerson(DataSet dsPara, string deptId, out int iSucceedCorp, out int iSucceedPsn)
        {
            // Both counters come back through out arguments, and callers read the unit and person
            // totals after the call.
            corpService.ImportCorpAndPerson(dsPara, deptId, out iSucceedCorp, out iSucceedPsn);
        }
        public void UpdateCorp(string operatorId, DataSet dsCorp, out string corpChgSn, out string errorMessage)
        {
            // Pre-cleared like the other outs. After a normal return, corpChgSn and errorMessage
            // hold what the service assigned.
            errorMessage = "";
            corpChgSn = "";
            corpService.UpdateCorp(operatorId, dsCorp, out corpChgSn, out errorMessage);
        }
        public bool UpdateCorpApprove(string operatorId, DataSet dsPara)
        {
            // operatorId and the parameter DataSet are forwarded. The bool is the service's
            // result.
            return corpService.UpdateCorpApprove(operatorId, dsPara);
        }
        public DataSet GetCorpAndChangeInfo(string corpSN)
        {
            return corpService.GetCorpAndChangeInfo(corpSN);
        }
        public DataSet GetCorpChange(string corpSN, string operatorCorpSN, string appInfo)
        {
            return corpService.GetCorpChange(corpSN, operatorCorpSN, appInfo);
        }
        /// <summary>
        /// The single info string is forwarded unchanged, and its format is set by the service.
        /// </summary>
        public DataSet GetCorpForPrintReport12(string info)
        {
            return corpService.GetCorpForPrintReport12(info);
        }
        public DataSet GetCorpForPrepareReport12(string appInfo, string corpSN)
        {
            return corpService.GetCorpForPrepareReport12(appInfo, corpSN);
        }
        public DataSet GetCorpForPrepareReport4(string appInfo, string ssn, string corpSN)
        {
            return corpService.GetCorpForPrepareReport4(appInfo, ssn, corpSN);
        }
        public DataSet GetCorpForPrintReport4(string info)
        {
            return corpService.GetCorpForPrintReport4(info);
        }
        public DataSet QueryCorp(string queryInfo)
        {
            return corpService.QueryCorp(queryInfo);
        }
        public DataSet GetCorpChangeApprove(string ssn, string corpSN, string appInfo)
        {
            return corpService.GetCorpChangeApprove(ssn, corpSN, appInfo);
        }
        public DataSet GetCorpForLogout(string corpSN)
        {
            return corpService.GetCorpForLogout(corpSN);
        }
        public void SaveCorpLogout(string operatorId, DataTable dtCorpChg)
        {
            // A void method with no out argument, so a failure can reach the caller only as an
            // exception.
            corpService.SaveCorpLogout(operatorId, dtCorpChg);
        }
        public DataSet GetCorpLogoutApprove(string ssn, string corpSN, string appInfo)
        {
            return corpService.GetCorpLogoutApprove(ssn, corpSN, appInfo);
        }
        public bool SaveCorpLogoutApprove(string operatorId, DataSet dsPara)
        {
            // Returns the service's bool, unlike SaveCorpLogout, which returns nothing.
            return corpService.SaveCorpLogoutApprove(operatorId, dsPara);
        }
        public DataSet GetCorpForDelete(string operatorCorpSN, DataTable queryDataTable, string appInfo)
        {
            // operatorCorpSN, the query DataTable and appInfo are forwarded together. The returned
            // DataSet comes straight from the service.
            return corpService.GetCorpForDelete(operatorCorpSN, queryDataTable, appInfo);
        }
        public bool IfExistPerson(string corpSnString, out string corpInfo)
        {
            // Pre-cleared like the other outs. The bool and corpInfo both come from the service.
            corpInfo = "";
            return corpService.IfExistPerson(corpSnString, out corpInfo);
        }
        public void DeleteCorp(string corpSnString)
        {
            // Takes the same kind of corpSnString as IfExistPerson and returns nothing.
            corpService.DeleteCorp(corpSnString);
        }
        public DataSet GetOperatorCorps(string appInfo)
        {
            // Adds the static OperatorInfo.CorpSn to the request, so that value must be set before
            // this method is called.
            return commonService.GetOperatorCorps(appInfo, OperatorInfo.CorpSn);
        }
        public DataSet GetOperatorPartCorps(string corpSN)
        {
            return commonService.GetOperatorPartCorps(OperatorInfo.CorpSn);
        }
        public bool CheckUnique(string type, string uniqueNO, string primaryKeyValue)
        {
            // type, uniqueNO and primaryKeyValue go through as given, and the bool is the
            // service's answer.
            return commonService.CheckUnique(type, uniqueNO, primaryKeyValue);
        }
        public DataSet GetParentCorpInfo(string corpSN, out string errMsg)
        {
            // errMsg is not pre-cleared here, unlike in UpdateCorp. It receives whatever the
            // service assigns.
            return corpService.GetParentCorpInfo(corpSN, out errMsg);
        }
        public DataSet GetActualDepartment(string corpSN)
        {
            return corpService.GetActualDepartment(corpSN);
        }
        public int SetParentDepartment(string childDeptId, string parentDeptId)
        {
            // Returns the service's int unchanged, and its meaning is defined by the service.
            return corpService.SetParentDepartment(childDeptId, parentDeptId);
        }
        public DataSet GetCorporationList(string operatorCorpSN, CorporationLevel corpLevel)
        {
            // The CorporationLevel value is passed through together with the operator's unit
            // number.
            return corpService.GetCorporationList(operatorCorpSN, corpLevel);
        }
        public DataSet GetDepartments(string p_sCorpSN)
        {
            return corpService.GetDepartments(p_sCorpSN);
        }
        public DataSet GetCorpDeptPsnBySsn(string Ssn)
        {
            return corpService.GetCorpDeptPsnBySsn(Ssn);
        }
        /// <summary>
        /// 判断在相同的父结构下是否已存在同名的部门。
        /// </summary>
        /// <param name="deptName">部门名称</param>
        /// <param name="parentDeptId">父部门ID</param>
        /// <returns>true：存在同名部门</returns>
        public bool IsExistedDeptInSameLevel(string deptName, string parentDeptId)
        {
            return corpService.IsExistedDeptInSameLevel(deptName, parentDeptId);
        }
        /// <summary>
        /// 检查一个单位内是否已存在同名部门。
        /// </summary>
        /// <param name="deptName">部门名称</param>
        /// <param name="corpSN">单位ID</param>
        /// <returns>true：同单位同部门下已存在同名部门</returns>
        public bool IsExistedDeptInSameCorp(string deptName, string corpSN)
        {
            return corpService.IsExistedDeptInSameCorp(deptName, corpSN);
        }
        /// <summary>
        /// 判断是否存在同名的单位（跨级次存在）
        /// </summary>
        /// <param name="ssn">单位编号</param>
        /// <returns>true：存在重名企业</returns>
        public bool IsExistedCorporation(string ssn)
        {
            return corpService.IsExistedCorporation(ssn);
        }
        /// <summary>
        /// 从企业信息维护导入基本信息
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="operatorSN"></param>
        /// <returns></returns>
        public string ImportBasicInfo(DataSet ds, string operatorSN)
        {
            // Returns a string rather than a bool, and its content is defined by the service.
            return corpService.ImportBasicInfo(ds, operatorSN);
        }
    }
}
