/*
 * Exposes person operations to callers through one object that forwards each call to a service:
 * transfer records, on-the-job change records, deletion, hospital changes, personal info and
 * photos, and out-of-town hospital records. The constructor gets an IPersonService and an
 * ICommonService from ServiceAccess.CreateObject, each with the ServiceInformation.IsRemoting flag
 * and its own type name. These two fields are set only there and are shared by every method.
 * Almost every method passes its arguments straight through and returns the service's result,
 * including out and ref values, unchanged. Validation and error reporting therefore live in the
 * services, and the only call-order need is construction.
 */
using System.Collections.Generic;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using Zalvovik.PelmeRia.DataCollection.LateFeeModel;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    public class PersonFacade
    {
        /// <summary>
        /// Set once in the constructor and never reassigned in this class. Most methods call it
        /// with no null check, so a null here makes them throw NullReferenceException;
        /// ModifyHospital returns false instead.
        /// </summary>
        IPersonService personService;
        /// <summary>
        /// Used only for the card-uniqueness checks and the department lookup. It is created the
        /// same way as personService.
        /// </summary>
        ICommonService commonService;

        public PersonFacade()
        {
            // Both lookups read the same ServiceInformation.IsRemoting value, so the two services
            // are always created with the same flag; only the type name differs.
            personService = ServiceAccess.CreateObject<IPersonService>(ServiceInformation.IsRemoting, ServiceInformation.PersonServiceTypeName);
            commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }

        #region 转入转出接口
        /// <summary>
        /// 得到转入转出the person status.
        /// </summary>
        /// <param name="sIDCard">The id card.</param>
        /// <returns></returns>
        public bool IsExistTransInfo(string sIDCard)
        {
            return personService.IsExistTransInfo(sIDCard);
        }

        /// <summary>
        /// The service gives one success flag for the whole list; which entries were updated is not
        /// reported back through this method.
        /// </summary>
        public bool UpdateTransExpStatus(IList<string> IdCardList)
        {
            return personService.UpdateTransExpStatus(IdCardList);
           
        }

        public bool SaveTransInfo(System.Data.DataTable dtTransInfo, out string sReturnEsg)
        {            
            // sReturnEsg is an out parameter, so the service must assign it before returning
            // normally; callers get a message whatever the bool result.
            return personService.SaveTransInfo(dtTransInfo,out sReturnEsg);

        }

        /// <summary>
        /// Gets the person info by id card.
        /// </summary>
        /// <param name="sIDCardList">The id card list.</param>
        /// <returns></returns>
        public DataTable GetPersonAllInfoByIDCard(IList<string> sIDCardList)
        {
            // The whole card list goes to the service in one call, so one table comes back
            // covering all the cards rather than one per card.
            return personService.GetPersonAllInfoByIDCard(sIDCardList);
        }

        /// <summary>
        /// Deletes the transfer info.
        /// </summary>
        /// <param name="IDCardList">The id card list.</param>
        /// <param name="errorMessage">The error message.</param>
        public void DeleteTransInfo(List<string> IDCardList, out string errorMessage)
        {
            // Returns nothing, so callers learn of a problem only from errorMessage or from an
            // exception.
            personService.DeleteTransInfo(IDCardList, out errorMessage);
        }

        /// <summary>
        /// 查询转入转出信息
        /// </summary>
        /// <param name="QueryList">查询条件列表</param>
        /// <returns>转入转出单位信息表</returns>
        public DataTable QueryTransInfo(List<string> QueryList)
        {
            return personService.QueryTransInfo(QueryList);
        }
        #endregion

        #region 在职变动人员维护接口

        /// <summary>
        /// Saves the PSN offi CH g_ info.
        /// </summary>
        /// <param name="dsPerson">The DS person.</param>
        /// <param name="psnChgSn">The PSN CH g_ sn.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns></returns>
        public bool SavePsnOffiChgInfo(DataSet dsPerson, out string psnChgSn, out string errorMessage)
        {
           // Both out values are filled by the service; unlike PsnChgFacade.SavePsnChgInfo, this
           // method sets no empty defaults of its own.
           return personService.SavePsnOffiChgInfo(dsPerson, out psnChgSn, out errorMessage);
        }

        public bool SavePsnOffiInfo(DataSet dtPsnOffiInfo, out string sErrMsg)
        {
            return personService.SavePsnOffiInfo(dtPsnOffiInfo, out  sErrMsg);
        }

        public DataSet QueryPsnOffiInfo(string sPsnSN)
        {
         return  personService.QueryPsnOffiInfo(sPsnSN);
        }

        #endregion


        #region 人员删除
        /// <summary>
        /// 删除人员
        /// </summary>
        /// <param name="DeletePsn"></param>
        /// <param name="errorMessage"></param>
        public void DeletePsn(IList<string> DeletePsn, out string errorMessage)
        {
            // Like DeleteTransInfo, this returns nothing, so errorMessage and exceptions are the
            // only ways a problem reaches the caller.
            personService.DeletePsn(DeletePsn, out errorMessage);
        }

        /// <summary>
        /// 查询要删除的人员
        /// </summary>
        /// <param name="corpSN"></param>
        /// <param name="idCard"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataSet QueryPsnInfoForDelete(string corpSN, string idCard, string name)
        {
            return personService.QueryPsnInfoForDelete(corpSN, idCard, name);
        }

        #endregion


        /// <summary>
        /// 根据社会保证号获取人员享社保状态
        /// </summary>
        /// <param name="psnSN"></param>
        /// <returns></returns> 
        public DataSet GetPsnSSState(string psnSN)
        {
            return personService.GetPsnSSState(psnSN);
        }

        /// <summary>
        /// Returns the state as an int straight from the service; the facade does not interpret the
        /// number. GetPsnSSState returns a DataSet instead.
        /// </summary>
        public int GetPersonSSState(string psnSN)
        {
            return personService.GetPersonSSState(psnSN);
        }

        /// <summary>
        /// 检查人员证件的唯一性
        /// </summary>
        /// <param name="cardType"></param>
        /// <param name="cardNo"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool CheckCard(string cardType, string cardNo, out string name)
        {            
            return commonService.CheckCard(cardType, cardNo, out name);
        }

        /// <summary>
        /// This overload differs only by psnSN, which is forwarded to ICommonService.CheckCard
        /// alongside the card type and number.
        /// </summary>
        public bool CheckCard(string cardType, string cardNo,string psnSN, out string psnName)
        {
            return commonService.CheckCard(cardType, cardNo, psnSN, out psnName);
        }

        #region "医院修改"

        /// <summary>
        /// 修改医院
        /// </summary>
        /// <param name="dsPerson">修改信息</param>
        /// <returns>True Or False</returns>
        public bool ModifyHospital(DataSet dsPerson)
        {
                // This is the only null guard in this class. With no person service the method
                // reports failure as false rather than throwing.
                if (this.personService != null)
                {
                    bool isSuccessFul = this.personService.ModifyHospital(dsPerson);
                    return isSuccessFul;                   
                }
                return false;
        }

        /// <summary>
        /// 查询修改医院人员信息
        /// </summary>
        /// <param name="queryDataTable">查询条件</param>
        /// <returns>人员信息列表</returns>
        public DataSet QueryPersonForModifyHospitalInfo(DataTable queryDataTable,string applicationInfo,string operatorCorpSN)
        {
            // applicationInfo and operatorCorpSN are passed through unchanged next to the query
            // table; none of them is checked here.
            return this.personService.QueryPersonForModifyHospitalInfo(queryDataTable, applicationInfo, operatorCorpSN);
        }

        public DataSet GetPsnListWantToModifyAppointedHospital(string p_sCorpSN,string p_sDeptId,string p_sIDCard,string p_sPsnName)
        {
            return this.personService.GetPsnListWantToModifyAppointedHospital(p_sCorpSN, p_sDeptId, p_sIDCard, p_sPsnName);
        }
        #endregion

        #region "获取部门"
        /// <summary>
        /// 获取单位部门信息
        /// </summary>
        /// <returns>部门信息</returns>
        public DataSet GetDepartmentInfo(string corpSN)
        {
            return this.commonService.GetDepartmentInfo(corpSN);
        }
        #endregion


        #region "医院关系变更遴选人员"
        /// <summary>
        /// 医院关系变更遴选人员
        /// </summary>
        /// <param name="condition">记录查询条件</param>
        /// <returns>人员信息列表集合</returns>
        public DataSet GetPersonForPrintHospitalChange(string condition)
        {
            return personService.GetPersonForPrintHospitalChange(condition);
        }
        #endregion

        #region "打印预览医院关系变更单"
        /// <summary>
        /// 打印预览医院关系变更单
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <param name="psnSNs">选择打印人员列表</param>
        /// <returns>选择打印医院关系变更单的信息</returns>
        public DataSet GetPsnHospChangeInfo(string corpSN, IList<string> psnSNs)
        {
            // psnSNs is forwarded as given; it is not deduplicated or validated before it reaches
            // the service.
            return personService.GetPsnHospChangeInfo(corpSN, psnSNs);
        }

        #endregion

        #region "医院关系变更"

        /// <summary>
        /// Gets the PSN APP hos.
        /// </summary>
        /// <param name="psnsn">The psnsn.</param>
        /// <returns></returns>
        public DataSet GetPSNAppHos(string psnsn)
        {
            return this.personService.GetPSNAppHos(psnsn);
        }
        #endregion

        #region " 个人信息维护"

        /// <summary>
        /// 保存个人信息
        /// </summary>
        /// <param name="dsInfo">个人信息集合</param>
        /// <param name="sErrMsg">错误信息</param>
        /// <param name="sPsnSN">个人编号</param>
        /// <returns>True Or False</returns>
        public bool SavePersonInfo(DataSet dsInfo, out string sErrMsg, out string sPsnSN)
        {
            return personService.SavePersonInfo(dsInfo, out sErrMsg, out sPsnSN);
        }

        /// <summary>
        /// 人员数据收集(内部导入)方窗口新增保存
        /// </summary>
        /// <param name="psnSn">PSNSN</param>
        /// <param name="dsSource">需要保存的数据集对象</param>
        /// <param name="operatorID">操作人员ID</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool AddPersonInnerImport(string psnSn,DataSet dsSource,string operatorID,out string errorMessage)
        {
            return personService.AddPersonInnerImport(psnSn, dsSource, operatorID, out errorMessage);
        }

        /// <summary>
        ///  人员数据收集(内部导入)方窗口修改保存
        /// </summary>
        /// <param name="psnSn">PSNSN</param>
        /// <param name="dsSource">需要保存的数据集对象</param>
        /// <param name="localPsnSN">本地PSNSN，更新附加信息表中信息时使用</param>
        /// <param name="operatorID">操作人员ID</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool UpdatePersonInnerImport(string psnSn, DataSet dsSource, string localPsnSN, string operatorID, out string errorMessage)
        {
            return personService.UpdatePersonInnerImport(psnSn, dsSource,localPsnSN, operatorID, out errorMessage);
        }
        #endregion

        /// <summary>
        /// 查询是否有无应享受险种的人员。
        /// </summary>
        /// <param name="psnsnList">需要查询是否存在应享受险种的人员</param>
        /// <returns>存在无应享受险种的人员列表</returns>
        public DataTable ContainsPsnHasNoAppHos(List<string> psnsnList)
        {
            return personService.ContainsPsnHasNoAppHos(psnsnList);
        }

        /// <summary>
        /// 按PSNSN取得人员的劳动合同备案信息
        /// </summary>
        public DataSet GetPsnContractByPsnsn(string psnsn)
        {
            // Unlike the other methods, this one creates a new ILaborContractService on every call
            // instead of keeping a field. It wraps the single psnsn in a one-element list for
            // GetInsuredContratData; for example, "P1" becomes a list holding just "P1".
            return ServiceAccess.CreateObject<ILaborContractService>(ServiceInformation.IsRemoting, ServiceInformation.LaborContractServiceTypeName).GetInsuredContratData(new List<string> { psnsn });
        }


        #region "个人照片"
        /// <summary>
        /// 获取个人照片
        /// </summary>
        /// <param name="corpSN">单位编号</param>
        /// <param name="idCard">证件号码</param>
        /// <param name="name">姓名</param>
        /// <returns>个人信息集合</returns>
        public DataSet QueryPsnInfoForUpdatePhoto(string corpSN, string idCard, string name)
        {
            return this.personService.QueryPsnInfoForUpdatePhoto(corpSN, idCard, name);
        }

        /// <summary>
        /// 保存个人照片
        /// </summary>
        /// <param name="psnsn">个人编号</param>
        /// <param name="imageData">照片数据</param>
        public void SavePersonPhoto(string psnsn, byte[] imageData)
        {
            // Returns nothing. The byte array is handed over as is, with no size or format check
            // in the facade.
            this.personService.SavePersonPhoto(psnsn, imageData);
        }

        #endregion

        #region 异地安置备案
        /// <summary>
        /// 按身份证号取人员（含单位、医疗人员类别、出生日期），corpSN、appInfo限定单位范围
        /// </summary>
        public DataSet GetPersonByIdCard(string idCard, string corpSN, string appInfo)
        {
            return personService.GetPersonByIdCard(idCard, corpSN, appInfo);
        }

        /// <summary>
        /// 人员的异地医院申报记录，每家医院一行
        /// </summary>
        public DataTable NewQueryOutHospitalInfo(string sPsnSN)
        {
            return personService.NewQueryOutHospitalInfo(sPsnSN);
        }

        public bool SaveOutHospitalInfo(DataSet dsOutHospitalInfo, ref string sReturn)
        {
            // sReturn is ref, so the caller must assign it before the call, and the service may
            // both read it and replace it.
            return personService.SaveOutHospitalInfo(dsOutHospitalInfo, ref sReturn);
        }

        /// <summary>
        /// 删除选中的申报记录，每项为"PSNSN,BEGINDATE,ENDDATE"
        /// </summary>
        public bool DeleteOutHospitalInfo(List<string> lstValue, ref string sMessage)
        {
            // sMessage has the same ref contract. The list entries are not parsed here, so their
            // comma-separated layout reaches the service untouched.
            return personService.DeleteOutHospitalInfo(lstValue, ref sMessage);
        }

        public DataTable QueryOutHospitalInfoForPrint(List<string> lstValue)
        {
            return personService.QueryOutHospitalInfoForPrint(lstValue);
        }
        #endregion
    }
}
