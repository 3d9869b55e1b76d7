using System;
using System.Collections.Generic;
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    /// <summary>
    /// CorpFacade 的摘要说明。
    /// </summary>
    public class CorpFacade
    {
        private IService.ICorpService corpService;
        private IService.ICommonService commonService;

        /// <summary>
        /// The corp service and the common service are both created when the object is built; every
        /// member depends on one of the two being set here.
        /// </summary>
        public CorpFacade()
        {
            this.corpService = ServiceFactory.ServiceAccess.CreateObject<IService.ICorpService>(ServiceInformation.IsRemoting, ServiceInformation.CorpServiceTypeName);
            this.commonService = ServiceFactory.ServiceAccess.CreateObject<IService.ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }

        #region 单位户下级单位操作

        /// <summary>
        /// 获取直属单位列表
        /// </summary>
        /// <param name="sSuperCorpSN"></param>
        /// <param name="bOffi"></param>
        /// <param name="bIncludeSelf"></param>
        /// <param name="bFeetype"></param>
        /// <returns></returns>
        public DataSet GetSubCorpInfoByCorpSN(string sSuperCorpSN, bool bOffi, bool bIncludeSelf, bool bFeetype)
        {
            return this.corpService.GetSubCorpInfoByCorpSN(sSuperCorpSN, bOffi, bIncludeSelf, bFeetype);
        }

        #endregion

        #region 单位资格管理

        /// <summary>
        /// 查询单位管理信息 
        /// </summary>
        /// <param name="ssn">社会保障编号</param>
        /// <param name="corpSN"></param>
        /// <param name="appInfo"></param>
        /// <returns></returns>
        public DataSet GetCorpForQualify(string ssn, string corpSN, string appInfo)
        {
            return corpService.GetCorpForQualify(ssn, corpSN, appInfo);
        }

        #endregion

        #region 机关单位调配

        /// <summary>
        /// 保存机关调配申请
        /// </summary>
        /// <param name="dsOffiCorpInfo"></param>
        /// <param name="sOffiCorpChgSN"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool SaveOffiCorpChgInfo(DataSet dsOffiCorpInfo, out string sOffiCorpChgSN, out string sErrMsg)
        {
            return this.corpService.SaveOffiCorpChgInfo(dsOffiCorpInfo, out sOffiCorpChgSN, out sErrMsg);
        }

        #endregion

        #region 机关单位信息管理
        /// <summary>
        /// 查询机关单位的是否是机关会保户 
        /// </summary>
        /// <param name="sCorpSN">单位SN</param>
        /// <param name="App_info">人员所在的操作员权限所在的单位SN</param>
        /// <param name="bForPrintOrExport">是否是供打印或导出功能调用</param>
        /// <returns></returns>
        public DataSet QueryOffiCorpInfo(string sCorpSN, string App_info, bool bForPrintOrExport)
        {
            return this.corpService.QueryOffiCorpInfo(sCorpSN, App_info, bForPrintOrExport);
        }

        /// <summary>
        /// 判断是否此人员能够调配到机关
        /// </summary>
        /// <param name="corpSn">单位Sn</param>
        /// <param name="psnType">人员类别(1正式人员 2离退休人员)</param>
        /// <param name="app_info">人员所在的操作员权限所在的单位Sn</param>
        /// <param name="nPsnOffiNum">人员调机关人数</param>
        /// <param name="nCorpOffiNum">单位机关人数</param>
        /// <returns></returns>
        public bool IsPersonInCorpCanTransOffi(string corpSn, string psnType, string app_info, out int nPsnOffiNum, out int nCorpOffiNum)
        {
            // Both out values start at zero, so a false result for a missing employer or one
            // without the flag still hands back 0 and 0.
            nPsnOffiNum = 0;
            nCorpOffiNum = 0;
            DataSet dsOffiCorp = QueryOffiCorpInfo(corpSn, app_info, false);
            int retireNum = 0;
            int zaizhiNum = 0;
            // An empty or missing result counts as "cannot transfer" and does not throw; only the
            // first row is read.
            if (dsOffiCorp != null && dsOffiCorp.Tables.Count > 0 && dsOffiCorp.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dsOffiCorp.Tables[0].Rows[0];
                // Only a flag of exactly "1" counts as a government-office employer; any other
                // value, DBNull included, skips the quota check and falls through to false.
                if (dr["CORPOFFIFLAG"].ToString() == "1")
                {
                    // A blank or DBNull quota is left at zero, and the strict less-than then makes
                    // every transfer of that kind fail. A value that is not a whole number makes
                    // Convert.ToInt32 throw.
                    if (dr["RETIRENUM"] != null && !string.IsNullOrEmpty(dr["RETIRENUM"].ToString()))
                        retireNum = Convert.ToInt32(dr["RETIRENUM"]);
                    if (dr["ZAIZHINUM"] != null && !string.IsNullOrEmpty(dr["ZAIZHINUM"].ToString()))
                        zaizhiNum = Convert.ToInt32(dr["ZAIZHINUM"]);

                    // The staff list is read only after the flag check passes, so employers
                    // without the flag never pay for this call.
                    DataSet dsOffiPersons = this.corpService.GetOffiPersonsInCorp(corpSn);
                    string selectCondition = string.Empty;
                    object o;
                    // An unknown psnType is noticed only here, once the employer has passed the
                    // flag check; for employers without the flag, any psnType quietly returns
                    // false.
                    switch (psnType)
                    {
                        case "1":
                            // Staff type "1" counts every staff row whose FEEPSNTYPE is not '12'
                            // or '13', and type "2" counts only those two values, so the two
                            // counts split the list between them.
                            selectCondition = "FEEPSNTYPE NOT IN ('12','13')";
                            // COUNT(PSNSN) in DataTable.Compute gives the number of matching rows
                            // with a non-null PSNSN, and zero when none match.
                            o = dsOffiPersons.Tables[0].Compute("COUNT(PSNSN)", selectCondition);
                            nPsnOffiNum = Convert.ToInt32(o);
                            // The out values are set before the comparison, so callers get both
                            // numbers on a true or false result alike.
                            nCorpOffiNum = zaizhiNum;
                            if (nPsnOffiNum < zaizhiNum)
                                return true;
                            break;
                        case "2":
                            selectCondition = "FEEPSNTYPE IN ('12','13')";
                            o = dsOffiPersons.Tables[0].Compute("COUNT(PSNSN)", selectCondition);
                            nPsnOffiNum = Convert.ToInt32(o);
                            nCorpOffiNum = retireNum;
                            if (nPsnOffiNum < retireNum)
                                return true;
                            break;
                        default:
                            // This exception goes out to the caller; no false is returned for a
                            // bad staff type.
                            throw new ArgumentException("人员类别参数输入错误！", "psnType");
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 保存机关会保户信息
        /// </summary>
        /// <param name="dsOffiCorpInfo"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool SaveOffiCorpInfo(DataSet dsOffiCorpInfo, out string sErrMsg)
        {
            return this.corpService.SaveOffiCorpInfo(dsOffiCorpInfo, out sErrMsg);
        }

        #endregion

        #region 未参保单位录入
        /// <summary>
        /// 获取未参保单位的人员
        /// </summary>
        /// <param name="corpSN"></param>
        /// <param name="sUnemployCorp"></param>
        /// <returns></returns>
        public DataSet GetPersonofUnemploy(string corpSN, string sUnemployCorp)
        {
            return corpService.GetPersonofUnemploy(corpSN, sUnemployCorp);
        }
        #endregion

        #region 单位部门管理
        /// <summary>
        /// 获取系统内所有单位信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllCorp()
        {
            return this.commonService.GetAllCorp();
        }


        /// <summary>
        /// 获取系统内单位基本信息及其下属人员信息
        /// </summary>
        /// <param name="salaryyear"> 收费年度</param>
        /// <returns></returns>
        public DataSet GetAllPerson(string salaryyear)
        {
            return this.commonService.GetAllPerson(salaryyear);
        }

        /// <summary>
        /// 获取指定部门的所有下级部门信息
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public DataSet GetChildDepartments(string deptId)
        {
            return corpService.GetChildDepartments(deptId);
        }

        /// <summary>
        /// 更新或新增部门
        /// </summary>
        /// <param name="dsPara">更新部门信息时：1.dsPara.Tables["dtDept"]为原始部门信息 2.dsPara.Tables["dtChgDept"]新的部门信息。新增
        /// 部门时： 1.dsPara.Tables["dtDept"]为原始的父部门信息 2.dsPara.Tables["dtChgDept"]的PARENT_DEPT为原始父部门信息；DEPT_NAME为新
        /// 部门的名称</param>
        /// <returns></returns>
        public bool AddOrUpdateDept(DataSet dsPara)
        {
            return corpService.AddOrUpdateDept(dsPara);
        }

        /// <summary>
        /// 删除部门及对应的下属部门
        /// </summary>
        /// <param name="deptId"></param>
        /// <param name="errorMessage"></param>
        public void DeleteDept(string deptId, out string errorMessage)
        {
            errorMessage = "";
            corpService.DeleteDept(deptId, out errorMessage);
        }

        /// <summary>
        /// /获取指定单位的一级部门信息
        /// </summary>
        /// <param name="corpSN"></param>
        /// <returns></returns>
        public DataSet GetFirstLevelDepartmentInfo(string corpSN)
        {
            return corpService.GetFirstLevelDepartmentInfo(corpSN);
        }
        #endregion

        #region 单位删除
        /// <summary>
        /// 删除单位及其人员
        /// </summary>
        /// <param name="corpSN"></param>
        /// <param name="errorMessage"></param>
        public void DeleteCorp(IList<string> corpSN, out string errorMessage)
        {
            corpService.DeleteCorp(corpSN, out errorMessage);
        }

        /// <summary>
        /// 获取空的单位信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetEmptyCorp()
        {
            return corpService.GetEmptyCorp();
        }
        #endregion

        #region 机关事业单位登记
        /// <summary>
        /// 机关事业单位登记
        /// </summary>
        /// <param name="ds">待插入的单位及部门数据内容</param>
        /// <param name="corpSN"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool AddCorporation(DataSet ds, out string corpSN, out string errorMessage)
        {
            // These are set before the call only to satisfy the compiler; the service's out values
            // replace them.
            errorMessage = "";
            corpSN = "";
            return corpService.AddCorporation(ds, out corpSN, out errorMessage);
        }
        #endregion

        #region 取单位及单位变更信息
        /// <summary>
        /// 根据社保登记证号获取单位信息
        /// </summary>
        /// <param name="ssn"></param>
        /// <returns></returns>
        public DataSet GetCorpInfoBySsn(string ssn)
        {
            return commonService.GetCorpInfoBySsn(ssn);
        }

        /// <summary>
        /// 根据组织机构代码获取单位信息
        /// </summary>
        /// <param name="orgCode">组织机构代码</param>
        /// <returns>根据组织机构代码获取单位信息</returns>
        public DataSet GetCorpInfoByOrgCode(string orgCode)
        {
            return commonService.GetCorpInfoByOrgCode(orgCode);
        }

        /// <summary>
        /// 根据表名获取表结构
        /// </summary>
        /// <param name="tableNames"></param>
        /// <returns></returns>
        public DataSet GetDictionaryExtension(string tableNames)
        {
            return commonService.GetDictionaryExtension(tableNames);
        }
        #endregion

        #region 单位更改

        /// <summary>
        /// 查询单位及单位更改申请信息
        /// </summary>
        /// <param name="ssn">社会保障编号</param>
        /// <param name="corpSN"></param>
        /// <param name="appInfo"></param>
        /// <returns></returns>
        public DataSet GetCorpChange(string ssn, string corpSN, string appInfo)
        {
            return corpService.GetCorpChange(ssn, corpSN, appInfo);
        }

        /// <summary>
        /// 修改单位信息 
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="dsCorp"></param>
        /// <param name="bSixianInfoInsert">单位登记时是否将对象的医疗缴费信息登记到单位六险缴费表，默认为false</param>
        /// <param name="bMedicalInfoInsert">单位登记时是否将对象的医疗缴费信息登记到单位医疗缴费表，默认为false</param>
        /// <param name="corpChgSn"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool UpdateCorp(string operatorId, DataSet dsCorp, bool bSixianInfoInsert, bool bMedicalInfoInsert, out string corpChgSn, out string errorMessage)
        {
            return corpService.UpdateCorp(operatorId, dsCorp, bSixianInfoInsert, bMedicalInfoInsert, out corpChgSn, out errorMessage);
        }


        /// <summary>
        /// 获取单位详细信息（公共接口）
        /// </summary>
        /// <param name="corpSN"></param>
        /// <returns></returns>
        public DataSet GetCorpInfo(string corpSN)
        {
            // This does the same as GetCorpinfo on CommonFacade, and goes to the common service
            // and not the corp service.
            return this.commonService.GetCorpinfo(corpSN);
        }

        /// <summary>
        /// 获取显示值（公共接口）
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldName"></param>
        /// <param name="oldStoredValue"></param>
        /// <param name="newStoredValue"></param>
        /// <param name="oldDisplayValue"></param>
        /// <param name="newDisplayValue"></param>
        public void GetDisplayValue(string tableName, string fieldName, string oldStoredValue, string newStoredValue, out string oldDisplayValue, out string newDisplayValue)
        {
            // Both display values are given by the service call; setting them first has no effect
            // on the result.
            oldDisplayValue = "";
            newDisplayValue = "";
            this.commonService.GetDisplayValue(tableName, fieldName, oldStoredValue, newStoredValue, out oldDisplayValue, out newDisplayValue);
            return;
        }

        /// <summary>
        /// 取单位及其变更信息
        /// </summary>
        /// <param name="corpSN"></param>
        /// <returns></returns>
        public DataSet GetCorpAndChangeInfo(string corpSN)
        {
            return corpService.GetCorpAndChangeInfo(corpSN);
        }
        #endregion

        #region 单位信息管理
        /// <summary>
        /// 获取导出的单位及单位变更信息（包括单位、部门、月缴费额）
        /// </summary>
        /// <param name="corpSN"></param>
        /// <param name="isFirstExport"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="appInfo"></param>
        /// <returns></returns>
        public DataSet GetExportData(string corpSN, bool isFirstExport, string beginTime, string endTime, string appInfo)
        {
            return corpService.GetExportData(corpSN, isFirstExport, beginTime, endTime, appInfo);
        }
        #endregion

        #region 单位用户输入

        /// <summary>
        /// 查询个人及所有下属信息
        /// </summary>
        /// <param name="personSN"></param>
        /// <returns></returns>
        public DataSet GetPersonAndOtherInfo(string personSN)
        {
            return commonService.GetPersonAndOtherInfo(personSN);
        }
        #endregion

        #region 单位上传与下传

        /// <summary>
        /// 修改导出批次信息
        /// </summary>
        /// <param name="_isCorp"></param>
        /// <param name="dsSelectedByUser"></param>
        /// <returns></returns>
        public string UpdateExportBatchInfo(DataSet dsSelectedByUser, string _isCorp)
        {
            return corpService.UpdateExportBatchInfo(dsSelectedByUser, _isCorp);
        }

        #endregion

        #region 人员信息修改

        /// <summary>
        /// 获取一个人员的详细信息
        /// </summary>
        /// <param name="personSN"></param>
        /// <returns></returns>
        public DataSet GetPsnInfo(string personSN)
        {
            return commonService.GetPersonInfo(personSN);
        }
        #endregion

        #region 单位信息导入
        /// <summary>
        /// 导入单位和部门信息
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="dsImportInfo"></param>
        /// <returns></returns>
        public bool ImportCorporations(string operatorId, DataSet dsImportInfo)
        {
            return corpService.ImportCorporations(operatorId, dsImportInfo);
        }
        #endregion

        #region 取得操作员权限内单位
        /// <summary>
        /// 取得操作员权限内单位
        /// </summary>
        /// <param name="appInfo"></param>
        /// <returns></returns>
        public DataSet GetOperatorCorps(string appInfo)
        {
            // The operator's own employer SN is taken from the shared ClientCommon operator info,
            // so results depend on who is signed in, not only on appInfo. The two flags are passed
            // as true and false every time.
            return commonService.GetOperatorCorps(appInfo, ClientCommon.Common.OperatorInfo.CorpSn, true, false);
        }

        public DataSet GetOperatorPartCorps(string corpSN)
        {
            // The flag is always false here; callers cannot change it.
            return this.commonService.GetOperatorPartCorps(corpSN, false);
        }
        #endregion

        #region 获得下一可用流水号
        /// <summary>
        /// 获得下一可用的流水号。
        /// </summary>
        /// <param name="itemName">流水号标识符。</param>
        /// <returns>可用流水号，如果没有定义流水号标识符，则返回空字符串。</returns>
        public string GetSerialNo(string itemName)
        {
            return commonService.GetSerialNo(itemName);
        }


        /// <summary>
        /// 手动更新流水号。
        /// </summary>
        /// <param name="itemName">流水号标识符。</param>
        /// <param name="itemValue">流水号当前值。</param>
        /// <returns>更新流水号，成功返回true，失败返回false。</returns>
        public bool UpdateSerialNo(string itemName, string itemValue)
        {
            return commonService.UpdateSerialNo(itemName, itemValue);
        }
        #endregion

        #region 六险 缴费基数调整功能

        /// <summary>
        /// 按身份证号批量获取人员对应的人员、个人账户信息、缴费信息
        /// </summary>
        /// <param name="idCards">身份证号</param>
        /// <param name="salaryYears"></param>
        /// <returns></returns>
        public DataSet GetPersonsAndOtherInfoByIdCard(string[] idCards, string[] salaryYears)
        {
            return commonService.GetPersonsAndOtherInfoByIdCard(idCards, salaryYears);
        }

        /// <summary>
        /// 按身份证号批量人员对应的医疗保险缴费信息
        /// </summary>
        /// <param name="idCards">身份证号</param>
        /// <returns></returns>
        public DataSet GetPersonsSixianInfoByIdCard(string[] idCards)
        {
            return commonService.GetPersonsSixianInfoByIdCard(idCards);
        }
        #endregion

        #region 人员信息维护

        /// <summary>
        /// 更新一个人员的信息
        /// </summary>
        /// <param name="dsPersonInfo"></param>
        /// <returns></returns>
        public bool UpdatePersonInfo(DataSet dsPersonInfo)
        {
            return corpService.UpdatePersonInfo(dsPersonInfo);
        }
        #endregion

        #region 单位删除查询
        /// <summary>
        /// 取单位删除界面查询的数据
        /// </summary>
        /// <param name="corpsn"></param>
        /// <param name="ssn"></param>
        /// <param name="appInfo"></param>
        /// <returns></returns>
        public DataSet QueryCorpInfoForDelete(string corpsn, string ssn, string appInfo)
        {
            return corpService.QueryCorpInfoForDelete(corpsn, ssn, appInfo);
        }
        #endregion

        #region 查询人员变动记录
        /// <summary>
        /// 查询人员变动记录(人员调动及密码转移功能使用)
        /// </summary>
        /// <param name="corpsn"></param>
        /// <returns></returns>
        public DataSet GetCorpChangeRecord(string corpsn)
        {
            return corpService.GetCorpChangeRecord(corpsn);
        }

        public DataSet GetCorpChangeDetail(string corpChgSN)
        {
            return corpService.GetCorpChangeDetail(corpChgSN);
        }

        #endregion

        #region 判断是否在同一单位内存在相同的部门
        /// <summary>
        /// 判断是否在同一单位内存在相同的部门
        /// </summary>
        /// <param name="deptName"></param>
        /// <param name="corpSN"></param>
        /// <returns></returns>
        public bool IsExistedDeptInSameCorp(string deptName, string corpSN)
        {
            return corpService.IsExistedDeptInSameCorp(deptName, corpSN);
        }
        #endregion

        #region 设置部门隶属关系
        /// <summary>
        /// 获取指定单位的父单位信息
        /// </summary>
        /// <param name="corpSN"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public DataSet GetParentCorpInfo(string corpSN, out string errMsg)
        {
            // errMsg is filled by the service as its out value, so the empty string set first
            // never reaches the caller.
            errMsg = "";
            return corpService.GetParentCorpInfo(corpSN, out errMsg);
        }


        /// <summary>
        /// 选定值的重复验证
        /// </summary>
        /// <param name="type">判断类型(C单位、D个人)</param>
        /// <param name="uniqueNO">单位（CORPSSN）组织机关代码（CORPORGCODE）劳动保障登记证（CORPLABORNO）、个人（SECURITYNO）、劳动代码证（LABORNO）</param>
        /// <param name="primaryKeyValue">当地修改时传入单位或个人的SN，标记改值。否则传入null</param>
        /// <returns>True 属于唯一 false 不是唯一</returns>
        public bool CheckUnique(string type, string uniqueNO, string primaryKeyValue)
        {
            return commonService.CheckUnique(type, uniqueNO, primaryKeyValue);
        }

        /// <summary>
        /// 设置指定部门的父部门
        /// </summary>
        /// <param name="childDeptId"></param>
        /// <param name="parentDeptId"></param>
        /// <returns></returns>
        public int SetParentDepartment(string childDeptId, string parentDeptId)
        {
            return corpService.SetParentDepartment(childDeptId, parentDeptId);
        }
        /// <summary>
        /// 取单位下级业务部门
        /// </summary>
        /// <param name="corpSN"></param>
        /// <returns></returns>
        public DataSet GetActualDepartment(string corpSN)
        {
            return corpService.GetActualDepartment(corpSN);
        }
        #endregion

        #region 单位户销户
        /// <summary>
        /// 判断单位下是否存在指定缴费类型的情况
        /// </summary>
        /// <param name="CorpSN">单位SN</param>
        /// <param name="SSType">缴费类型</param>
        /// <returns>是否存在该缴费类型 true 存在 false 不存在</returns>
        public bool HavePersonBySSType(string CorpSN, string SSType)
        {
            return corpService.HavePersonBySSType(CorpSN, SSType);
        }
        /// <summary>
        /// 获取销户单位的详细信息，以及所有下级单位的详细信息，不包括人员 
        /// </summary>
        /// <param name="corpSN"></param>
        /// <returns></returns>
        public DataSet GetCorpForLogout(string corpSN)
        {
            return corpService.GetCorpForLogout(corpSN);
        }
        /// <summary>
        /// 保存单位状态变更信息
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="dtCorpChg"></param>
        public void SaveCorpLogout(string operatorId, DataTable dtCorpChg)
        {
            corpService.SaveCorpLogout(operatorId, dtCorpChg);
        }
        /// <summary>
        /// 根据单位SN获取单位信息（已剔除不能导入的单位）
        /// </summary>
        /// <param name="corpSN"></param>
        /// <returns></returns>
        public DataSet GetExportCorp(string corpSN)
        {
            return this.corpService.GetExportCorp(corpSN);
        }

        /// <summary>
        /// 根据条件，获取当前单位人员信息
        /// </summary>
        /// <param name="corpSN"></param>
        /// <param name="deptId"></param>
        /// <param name="idCard"></param>
        /// <param name="name"></param>
        /// <param name="startOpDate"></param>
        /// <param name="endOpDate"></param>
        /// <returns></returns>
        public DataSet GetExportPerson(string corpSN, string deptId, string idCard, string name, string startOpDate, string endOpDate)
        {
            return this.corpService.GetExportPerson(corpSN, deptId, idCard, name, startOpDate, endOpDate);
        }
        #endregion

        #region 单位和人员部门信息修改
        /// <summary>
        /// 获取复数单位的单位、人员、和部门信息
        /// </summary>
        /// <param name="Ssn"></param>
        /// <returns></returns>
        public DataSet GetCorpDeptPsnBySsn(string[] Ssn)
        {
            return this.corpService.GetCorpDeptPsnBySsn(Ssn);
        }
        #endregion

        #region 部门登记
        /// <summary>
        /// 部门登记
        /// </summary>
        /// <param name="deptRow">部门信息，单位SN为必须字段</param>
        /// <param name="Id">返回新登记部门ID</param>
        /// <param name="errorMessage">抛出异常时的错误信息</param>
        /// <returns>true成功，false失败</returns>
        public bool InsertDept(DataRow deptRow, out string Id, out string errorMessage)
        {
            return this.corpService.InsertDept(deptRow, out Id, out errorMessage);
        } 
        #endregion

        #region 事业单位工资总额填报
        /// <summary>
        /// 获取指定单位的工资总额填报信息
        /// </summary>
        /// <param name="year">申报年度</param>
        /// <param name="corpSN">单位S</param>
        /// <returns></returns>
        public DataSet GetCorpSup(string year, string corpSN)
        {
            return corpService.GetCorpSup(year, corpSN);
        }

        /// <summary>
        /// 获取指定单位的工资总额填报信息
        /// </summary>
        /// <param name="year">申报年度</param>
        /// <param name="corpSN">单位SN</param>
        /// <returns></returns>
        public DataSet GetCorpSupForPrint(string year, string corpSN)
        {
            return corpService.GetCorpSupForPrint(year, corpSN);
        }

        /// <summary>
        /// 保存工资总额申报信息
        /// </summary>
        /// <param name="dsCorpSup">工资总额申报信息和工资总额申报比调数信息</param>
        /// <returns></returns>
        public bool SaveCorpSup(DataSet dsCorpSup)
        {
            return this.corpService.SaveCorpSup(dsCorpSup);
        }
        #endregion

        #region 六险单位信息维护

        /// <summary>
        /// 根据社保登记证号获取单位的六险信息
        /// </summary>
        /// <param name="ssn"></param>
        /// <returns></returns>
        public DataSet GetSixianCorpInfoBySsn(string ssn)
        {
            return this.corpService.GetSixianCorpInfoBySsn(ssn);
        }

        /// <summary>
        /// 导入六险单位和部门信息
        /// </summary>
        /// <param name="insurance"></param>
        /// <param name="operatorId"></param>
        /// <param name="dsImportInfo"></param>
        /// <param name="bInsert">true: 插入单位信息，false: 插入单位和单位变更信息 </param>
        /// <returns></returns>
        public bool ImportCorporationsFromSixian(string insurance, string operatorId, DataSet dsImportInfo, bool bInsert)
        {
            return corpService.ImportCorporationsFromSixian(insurance, operatorId, dsImportInfo, bInsert);
        }

        /// <summary>
        /// 导入六险人员信息
        /// </summary>
        /// <param name="dsPersonInfo"></param>
        /// <param name="psnSNLast"></param>
        /// <returns></returns>
        public bool UpdatePersonsInfoFromSixian(DataSet dsPersonInfo, string psnSNLast)
        {
            return corpService.UpdatePersonsInfoFromSixian(dsPersonInfo, psnSNLast);
        }


        #endregion

        #region 医保中心报送业务
        public List<string> GetChildrenCorprationCorpSns(string corpSn)
        {
            return this.corpService.GetChildrenCorprationCorpSns(corpSn);
        }


        public bool IsCorpHasOffiFlag(string corpsn)
        {
            return corpService.IsCorpHasOffiFlag(corpsn);
        }

        #endregion

    }
}
