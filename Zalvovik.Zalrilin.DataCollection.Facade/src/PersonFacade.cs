/*
 * Gives client screens one object for person records by combining two service objects.
 * IPersonService handles adding, changing, approving, deleting and querying people, fees,
 * hospitals, reports and photos. ICommonService covers shared lookups such as dictionaries,
 * display values, unit, department, person and hospital data, and uniqueness checks. Both are
 * created in the constructor from the ServiceInformation settings and are only read afterwards.
 * Almost every method forwards its arguments unchanged. AddPerson, ModifyPerson, DeletePerson and
 * ModifyHospital alone first check that the person service exists and return false without any
 * call when it does not.
 */
using System;
using System.Collections.Generic;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.ServiceFactory;
using Zalvovik.Zalrilin.DataCollection.IService;
using System.Data;
using System.Collections;

namespace Zalvovik.Zalrilin.DataCollection.Facade
{
    /// <summary>
    /// 人员应用
    /// </summary>
    public class PersonFacade
    {
        /// <summary>
        /// Readonly, so it stays the same object for the facade's lifetime; methods that lack the
        /// null guard throw NullReferenceException if it is null.
        /// </summary>
        private readonly IPersonService personService;
        /// <summary>
        /// PsnChgFacade and UserFacade each create their own ICommonService in the same way;
        /// nothing shares or caches these objects between facade instances.
        /// </summary>
        private readonly ICommonService commonService;

        #region About Person Maintenance

        /// <summary>
        /// 构造函数
        /// </summary>
        public PersonFacade()
        {
            //创建服务引用对象（客户端对象）
            this.personService = ServiceAccess.CreateObject<IPersonService>(ServiceInformation.IsRemoting, ServiceInformation.PersonServiceTypeName);
            // Uses the same Remoting flag as the person service, so both service objects are
            // obtained in the same mode.
            this.commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }

        /// <summary>
        /// 批量获取扩展字典数据
        /// </summary>
        /// <param name="tableNames">要获取的扩展字典表名列表，以 , 隔开</param>
        /// <returns>扩展字典表数据集</returns>
        public DataSet GetDictionaryExtension(string tableNames)
        {
            // tableNames is one comma-separated string, for example two names joined by ','; the
            // facade passes it as is and does not split it.
            return this.commonService.GetDictionaryExtension(tableNames);
        }

        /// <summary>
        /// 增加人员
        /// </summary>
        /// <param name="dsPerson">人员数据集,可以一次增加多人</param>
        /// <param name="personSN">3更改:人员流水号（out 类型的参数据）</param>
        /// <param name="errorMessage">错误信息（out 类型的参数据）</param>
        /// <returns>数据库执行结果</returns>
        public bool AddPerson(DataSet dsPerson, out string personSN, out string errorMessage)
        {
            // Out parameters must be assigned on every path, so they are set to empty strings
            // first; on the false path below the caller gets false with both still empty.
            errorMessage = "";
            personSN = "";

            // Skipping the call when the service is missing returns false instead of throwing.
            if (this.personService != null)
            {
                // On this path the service's out values replace the empty defaults, and its bool
                // is returned unchanged.
                return this.personService.AddPerson(dsPerson, out personSN, out errorMessage);
            }

            return false;
        }

        /// <summary>
        /// 修改缴费信息
        /// </summary>
        /// <param name="drFeeInfo">缴费信息数据行</param>
        public void UpdateFeeInfo(DataRow drFeeInfo)
        {
            // Returns nothing, so success is signalled only by the service not throwing; the same
            // holds for AddFeeInfo.
            this.personService.UpdateFeeInfo(drFeeInfo);
        }

        /// <summary>
        /// 增加缴费信息
        /// </summary>
        /// <param name="drFeeInfo">缴费信息数据行</param>
        public void AddFeeInfo(DataRow drFeeInfo)
        {
            this.personService.AddFeeInfo(drFeeInfo);
        }


        /// <summary>
        /// 更新参保人员以及所选医院数据
        /// </summary>
        /// <param name="drPerson">人员数据行</param>
        /// <param name="drAppointedHospital">所选医院表数据行</param>
        public void UpdatePerson(DataRow drPerson, DataRow drAppointedHospital)
        {
            //调用单位服务器端的，修改人员数据的方法（Web 服务调用）
            this.personService.UpdatePerson(drPerson, drAppointedHospital);
        }

        /// <summary>
        /// 修改人员
        /// </summary>
        /// <param name="dsPerson">3更改:更改后的人员数据集</param>
        /// <param name="psnChgSn">3更改:变更流水号（out 类型的参数据）</param>
        /// <param name="errorMessage">错误信息（out 类型的参数据）</param>
        /// <returns>数据库执行结果</returns>
        public bool ModifyPerson(DataSet dsPerson, out string psnChgSn, out string errorMessage)
        {
            // Same pattern as AddPerson: empty out values first so that the false path still
            // assigns them.
            errorMessage = "";
            psnChgSn = "";

            if (this.personService != null)
            {
                return this.personService.ModifyPerson(dsPerson, out psnChgSn, out errorMessage);
            }

            // Reached only when the person service is null; psnChgSn and errorMessage stay empty.
            return false;
        }


        /// <summary>
        /// ST071
        /// 审批人员数据
        /// </summary>
        /// <param name="operatorId">审批操作员ID</param>
        /// <param name="dsPerson">要审批的人员及相关数据集</param>
        /// <returns>操作是否成功</returns>
        public bool ModifyPersonApprove(string operatorId, DataSet dsPerson)
        {
            // The result is held in a local and returned unchanged; no approval logic runs in the
            // facade.
            bool isSuccessful = this.personService.ModifyPersonApprove(operatorId, dsPerson);

            return isSuccessful;
        }

        /// <summary>
        /// 查询已经已录部分可以审批的信息
        /// </summary>
        /// <param name="dtPerson">封装查询条件用的DataTable</param>
        /// <returns>已经已录部分可以审批的信息数据集</returns>
        public DataSet GetPersonForModifyApprove(DataTable dtPerson, string operatorCorpSN)
        {
            return this.personService.GetPersonForModifyApprove(dtPerson, operatorCorpSN);
        }

        /// <summary>
        /// 删除人员信息
        /// </summary>
        /// <param name="dtPerson">要删除的人员数据集</param>
        /// <returns>操作是否成功</returns>
        public bool DeletePerson(DataTable dtPerson)
        {
            // Same null guard as AddPerson, but there are no out values to reset here.
            if (this.personService != null)
            {
                return this.personService.DeletePerson(dtPerson);
            }

            return false;
        }

        /// <summary>
        /// 删除人员相关信息
        /// </summary>
        /// <param name="psnIDCard">人员身份证号码</param>
        public void DeletePersonInfo(string psnIDCard)
        {
            // Unlike DeletePerson, this has no null guard and returns nothing; it is keyed only by
            // the ID card number.
            this.personService.DeletePersonInfo(psnIDCard);
        }

        /// <summary>
        /// 得到字典表中对应的库里值的显示值
        /// </summary>
        /// <param name="tableName">字典表名</param>
        /// <param name="fieldName">字段名</param>
        /// <param name="oldStoredValue">原始库里值</param>
        /// <param name="newStoredValue">新库里值</param>
        /// <param name="oldDisplayValue">原始显示值（out 类型的参数据）</param>
        /// <param name="newDisplayValue">新显示值（out 类型的参数据）</param>
        public void GetDisplayValue(string tableName, string fieldName, string oldStoredValue, string newStoredValue, out string oldDisplayValue, out string newDisplayValue)
        {
            // Both out values start empty before they are passed on as out arguments to the common
            // service.
            oldDisplayValue = "";
            newDisplayValue = "";

            this.commonService.GetDisplayValue(tableName, fieldName, oldStoredValue, newStoredValue, out oldDisplayValue, out newDisplayValue);
        }

        /// <summary>
        /// 校验身份证号
        /// </summary>
        /// <param name="cardType">证件类型编号</param>
        /// <param name="cardNo">证件号</param>
        /// <param name="name">查询到的姓名（out 类型的参数据）</param>
        /// <returns>身份证有效：true 无效 false</returns>
        public bool CheckCard(String cardType, String cardNo, out String name)
        {
            // The three-argument overload checks by certificate type and number only; the
            // four-argument overload below also sends a person serial number.
            name = "";

            //调用单位服务器端的，根据条件查询人员数据的方法（Web 服务调用）
            return this.personService.CheckCard(cardType, cardNo, out name);
        }

        /// <summary>
        /// 校验身份证号
        /// </summary>
        /// <param name="cardType">证件类型编号</param>
        /// <param name="cardNo">证件号</param>
        /// <param name="psnSN">人员流水号</param>
        /// <param name="psnName">查询到的姓名（out 类型的参数据）</param>
        /// <returns>身份证有效：true 无效 false</returns>
        public bool CheckCard(String cardType, String cardNo, String psnSN, out String psnName)
        {
            // Differs from the overload above only by also sending psnSN to the service's
            // four-argument CheckCard.
            psnName = "";

            //调用单位服务器端的，根据条件查询人员数据的方法（Web 服务调用）
            return this.personService.CheckCard(cardType, cardNo, psnSN, out psnName);
        }

        /// <summary>
        /// 根据单位的账户管理类型查询个人账户管理类型
        /// </summary>
        /// <param name="applicationInfo">应用信息(如：单位级、居委级、街道级)</param>
        /// <returns>个人账户管理类型数据集</returns>
        public DataSet GetPersonAccountManageState(string applicationInfo)
        {
            DataSet personAccountManageStaeDS = null;

            // applicationInfo is the application level string described in the parameter note and
            // goes to the service unchanged; the method returns whatever data set comes back,
            // including null.
            personAccountManageStaeDS = this.personService.GetPersonAccountManageState(applicationInfo);

            return personAccountManageStaeDS;
        }

        /// <summary>
        /// 获取人员缴费类别
        /// </summary>
        /// <returns></returns>
        public DataSet GetFeePersonType(string applicationInfo)
        {
            DataSet feePsnTypeDS = null;

            feePsnTypeDS = this.personService.GetFeePersonType(applicationInfo);

            return feePsnTypeDS;
        }

        /// <summary>
        /// 根据单位流水号得到其账户标志
        /// </summary>
        /// <param name="corpSN">单位自编号</param>
        /// <returns>单位账户标志</returns>
        public DataSet GetCorpInfo(string corpSN)
        {
            // Unit data come from the common service, not the person service;
            // PsnChgFacade.GetCorpInfo makes the same call.
            return this.commonService.GetCorpInfo(corpSN);
        }

        /// <summary>
        /// 查询已经可以维护的人员信息（3更改和4撤销时使用此方法）
        /// </summary>
        /// <param name="queryDataTable">封装查询条件用的DataTable</param>
        /// <param name="applicationInfo">应用信息(如：单位级、居委级、街道级)</param>
        /// <returns>人员数据集</returns>
        public DataSet QueryPersonModifyInfo(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            // The condition table, the application level and the operator's unit are sent in that
            // order; GetPersonCanBeDelete and QueryPersonForModifyHospitalInfo use the same
            // three-argument shape.
            return this.personService.QueryPersonModifyInfo(queryDataTable, applicationInfo, operatorCorpSN);
        }

        /// <summary>
        /// ST062改变所选医院，查询已经可以维护的人员信息
        /// </summary>
        /// <param name="queryDataTable">封装查询条件用的DataTable</param>
        /// <param name="applicationInfo">应用信息(如：单位级、居委级、街道级)</param>
        /// <returns>人员数据集</returns>
        public DataSet QueryPersonForModifyHospitalInfo(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            return this.personService.QueryPersonForModifyHospitalInfo(queryDataTable, applicationInfo, operatorCorpSN);
        }

        /// <summary>
        /// ST020查询已经规范了的人员(只查询所选择医院的工伤人员)
        /// </summary>
        /// <param name="p_sCorpSN">单位编码</param>
        /// <param name="p_sDeptId">部门编码</param>
        /// <param name="p_sIDCard">身份证</param>
        /// <param name="p_sPsnName">姓名</param>
        public DataSet GetPsnListWantToModifyAppointedHospital(string p_sCorpSN, string p_sDeptId, string p_sIDCard, string p_sPsnName)
        {
            return this.personService.GetPsnListWantToModifyAppointedHospital(p_sCorpSN, p_sDeptId, p_sIDCard, p_sPsnName);
        }

        /// <summary>
        /// 查询已经已录部分可以删除的人员
        /// </summary>
        /// <param name="queryDataTable">封装查询条件用的DataTable</param>
        /// <param name="applicationInfo">应用信息(如：单位级、居委级、街道级)</param>
        /// <returns>已录部分人员数据集</returns>
        public DataSet GetPersonCanBeDelete(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            return this.personService.GetPersonCanBeDelete(queryDataTable, applicationInfo, operatorCorpSN);
        }

        /// <summary>
        /// 得到人员信息
        /// </summary>
        /// <param name="personSN">人员自编码</param>
        /// <returns>个人的数据信息</returns>
        public DataSet GetPersonInfo(string personSN)
        {
            // Same common-service call as PsnChgFacade.GetPersonInfo.
            return this.commonService.GetPersonInfo(personSN);
        }


        /// <summary>
        /// 获取单位部门信息
        /// </summary>
        /// <param name="corpSN"></param>
        /// <returns></returns>
        public DataSet GetDepartmentInfo(string corpSN)
        {
            return this.commonService.GetDepartmentInfo(corpSN);
        }

        public DataSet getPsnOutInfo(string personSN)
        {
            // Forwards to the service method named GetOutInfo; the facade's name differs from the
            // service's.
            return this.personService.GetOutInfo(personSN);
        }

        /// <summary>
        /// 修改医院
        /// </summary>
        /// <param name="dsPerson"></param>
        /// <returns></returns>
        public bool ModifyHospital(DataSet dsPerson)
        {
            // Same null guard as the other write methods, so false means either no service object
            // or a false result from the service.
            if (this.personService != null)
            {
                return this.personService.ModifyHospital(dsPerson);
            }

            return false;
        }


        /// <summary>
        /// 获取要填报3类人员的人员数据
        /// </summary>
        /// <returns>要填报3类人员的人员数据集</returns>
        public DataSet GetPersonForPrepareReport3(DataTable dtPerson, string operatorCorpSN)
        {
            // The Report3 and Report6 preparation queries take a condition table plus the
            // operator's unit, while printing for report 3 takes an ArrayList of people instead.
            return this.personService.GetPersonForPrepareReport3(dtPerson, operatorCorpSN);
        }

        /// <summary>
        /// 获取要打印3类人员的人员数据
        /// </summary>
        /// <returns>要打印3类人员的人员数据集</returns>
        public DataTable GetPersonForPrintReport3(ArrayList personArray)
        {
            return this.personService.GetPersonForPrintReport3(personArray);
        }

        /// <summary>
        /// 获取要填报6类人员的人员数据
        /// </summary>
        /// <returns>要填报6类人员的人员数据集</returns>
        public DataSet GetPersonForPrepareReport6(DataTable dtPerson, string operatorCorpSN)
        {
            return this.personService.GetPersonForPrepareReport6(dtPerson, operatorCorpSN);
        }

        /// <summary>
        /// 获取终止合作关系人员信息-导出信息功能
        /// </summary>
        /// <param name="dtPerson"></param>
        /// <param name="operatorCorpSN"></param>
        /// <param name="txtBeginDate"></param>
        /// <param name="txtEndDate"></param>
        /// <returns></returns>
        public DataSet GetPersonForPrepareReport6a(DataTable dtPerson, string operatorCorpSN, string txtBeginDate, string txtEndDate)
        {
            // Adds begin and end date strings to the Report6 preparation arguments; the dates are
            // not parsed here.
            return this.personService.GetPersonForPrepareReport6a(dtPerson, operatorCorpSN, txtBeginDate, txtEndDate);
        }
        /// <summary>
        /// 获取获取性别
        /// </summary>
        /// <returns></returns>
        public string GetPersonSex(string personSN)
        {
            return this.personService.GetPersonSex(personSN);
        }

        /// <summary>
        /// 获取单位信息
        /// </summary>
        /// <param name="corpSN">单位编码</param>
        /// <returns></returns>
        public DataSet GetCorpForReport6(string corpSN)
        {
            return this.personService.GetCorpForReport6(corpSN);
        }

        /// <summary>
        /// 获取到打印的要填报6类人员的人员数据
        /// </summary>
        /// <param name="psnChgSn">人员变更流水号</param>
        /// <returns>要打印6类人员的信息</returns>
        public DataSet GetPersonForPrintReport6(string psnChgSn)
        {
            //调用单位服务器端的，获取到打印的要填报6类人员的人员数据的方法（Web 服务调用）
            return this.personService.GetPersonForPrintReport6(psnChgSn);
        }

        /// <summary>
        /// 获取已经填报结束有结束日期的人员数据
        /// </summary>
        /// <returns>已经填报结束有结束日期的人员数据集</returns>
        public DataSet GetPersonForPrintReport(string personSN, string txtBeginDate, string txtEndDate)
        {
            // The date range strings pass through unparsed, as in GetPersonForPrepareReport6a.
            return this.personService.GetPersonForPrintReport(personSN, txtBeginDate, txtEndDate);
        }

        /// <summary>
        /// 查询打印医院变更证明的人员数据
        /// </summary>
        /// <returns>打印医院变更证明的人员数据集</returns>
        public DataSet GetPersonForPrintHospitalChange(string condition)
        {
            // condition is one string forwarded as is; the facade adds nothing to it.
            return this.personService.GetPersonForPrintHospitalChange(condition);
        }
        /// <summary>
        /// 获取人员医院变更信息(含单位名称、部门名称、变更前后医院名),给报表使用
        /// </summary>
        /// <param name="corpSN">单位编码</param>
        /// <param name="psnSNs">人员自编号</param>
        /// <returns></returns>
        public DataSet GetPsnHospChangeInfo(string corpSN, IList<string> psnSNs)
        {
            // psnSNs carries several person serial numbers with one unit, so a single call covers
            // many people.
            return this.personService.GetPsnHospChangeInfo(corpSN, psnSNs);
        }

        /// <summary>
        /// 获取人员信息
        /// </summary>
        /// <returns>人员数据表</returns>
        public DataTable QueryPerson(string personSN)
        {
            return this.personService.QueryPerson(personSN);
        }

        /// <summary>
        /// 得到区划字典（目前仅关联医院表中所属区划）
        /// </summary>
        /// <returns>按照区划代码升序显示</returns>
        public DataSet GetView_Area()
        {
            // Calls the same GetHospital method as GetAppointedHospitals, so both methods return
            // the same data set.
            return this.commonService.GetHospital();
        }

        /// <summary>
        /// 获取街道级社区集体医院的字典表信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetHospitalForSheQuJiCeng()
        {
            return this.commonService.GetHospitalForSheQuJiCeng();
        }

        /// <summary>
        /// 获取医院信息
        /// </summary>
        /// <returns>医院数据集</returns>
        public DataSet GetAppointedHospitals()
        {
            return this.commonService.GetHospital();
        }

        /// <summary>
        /// 获取不是终止合作关系的指定医院（农民用）
        /// </summary>
        /// <returns>指定医院集</returns>
        public DataSet GetAppointedHospitalForPeasantry()
        {
            return this.commonService.GetAppointedHospitalForPeasantry();
        }
        /// <summary>
        /// 查询身份证号码，人社号码是否存在
        /// </summary>
        /// <param name="type">查询类型</param>
        /// <param name="uniqueNO">身份证号码，人社号码</param>
        /// <returns></returns>
        public bool CheckUnique(string type, string uniqueNO, string primaryKeyValue)
        {
            // Returns the common service's bool for the given type, number and primaryKeyValue
            // without interpreting it.
            return this.commonService.CheckUnique(type, uniqueNO, primaryKeyValue);
        }

        /// <summary>
        /// 维护基本信息-资金确认人员查询
        /// </summary>
        /// <param name="CorpSN">单位编号</param>
        /// <param name="psnType">人员类别</param>
        public DataSet GetSubsidyPsn(string BizYear, string CorpSN, string deptID, string psnType, string condition)
        {
            // Arguments go in the order year, unit, department, person type, then a free condition
            // string.
            return this.personService.GetSubsidyPsn(BizYear, CorpSN, deptID, psnType, condition);
        }

        /// <summary>
        /// 维护基本信息-资金确认人员查询
        /// </summary>
        /// <param name="CorpSN">单位编号</param>
        /// <param name="psnType">人员类别</param>
        public DataSet GetPersonYJQK(string CorpSN, string Year, string DepartId, string psnType)
        {
            // Parameter order differs from GetSubsidyPsn: unit comes first, then year, department
            // and person type, so callers must not swap the first two.
            return this.personService.GetPersonYJQK(CorpSN, Year, DepartId, psnType);
        }

        /// <summary>
        /// 检查个人身份证是否存在
        /// </summary>
        /// <param name="idCard"></param>
        /// <returns></returns>
        public bool IsExistedPerson(string idCard)
        {
            return this.personService.IsExistedPerson(idCard);
        }

        /// <summary>
        /// 查询指定医院申请工伤审批材料维护信息
        /// </summary>
        /// <param name="psnsn">人员流水号</param>
        /// <returns></returns>
        public DataSet GetPSNAppHos(string psnsn)
        {
            return this.personService.GetPSNAppHos(psnsn);
        }

        /// <summary>
        /// 根据医疗机构类型，判断所选单位管理的医疗机构类型是否为区/县人保医疗点
        /// </summary>
        /// <param name="mi_code"></param>
        /// <returns></returns>
        public bool CheckLocalHospitalType(string mi_code)
        {
            // Routed to the common service, unlike most checks in this class.
            return this.commonService.CheckLocalHospitalType(mi_code);
        }

        /// <summary>
        /// 保存人员照片
        /// </summary>
        /// <param name="psnsn">人员流水号</param>
        /// <param name="imageData">照片数据</param>
        public void SavePersonPhoto(string psnsn, Byte[] imageData)
        {
            // imageData is the raw byte array handed to the service; no size or format check
            // happens here.
            this.personService.SavePersonPhoto(psnsn, imageData);
        }

        /// <summary>
        /// 查询符合条件的人员数据用于更新人员照片
        /// </summary>
        /// <param name="corpSN">单位代码，如果为空串或NULL则不加查询</param>
        /// <param name="idCard">身份证号，如果为空串或NULL则不加查询</param>
        /// <param name="name">姓名，如果为空串或NULL则不加查询</param>
        /// <returns>符合条件的人员数据</returns>
        public DataSet QueryPsnInfoForUpdatePhoto(string corpSN, string idCard, string name)
        {
            // Empty or null filters are passed as they are; per the parameter notes, the service
            // then leaves that filter out.
            return this.personService.QueryPsnInfoForUpdatePhoto(corpSN, idCard, name);
        }

        #endregion
    }
}
