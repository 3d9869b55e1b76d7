/*
 * Handles person change workflows on the client. Increases, decreases, active-to-retired changes
 * and inside moves are saved and approved through an IPsnChgService, with shared lookups through
 * an ICommonService. Every save and approve method except SavePersonMoveInside passes
 * ClientCommon.Common.OperatorInfo.OperatorId instead of taking an operator argument, so the
 * operator must be set before those calls. The increase and decrease reason dictionaries are
 * trimmed on the client when AppVersionInfo.App_info is "street", a value UserFacade.CheckLogin
 * sets from configuration.
 */
using System.Collections.Generic;
using Zalvovik.Zalrilin.DataCollection.IService;
using Zalvovik.Zalrilin.DataCollection.ServiceFactory;
using System.Data;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.Common;

namespace Zalvovik.Zalrilin.DataCollection.Facade
{
    /// <summary>
    /// 人员变更相关业务的应用
    /// </summary>
    public class PsnChgFacade
    {
        /// <summary>
        /// Set only in the constructor; it is not readonly, but no method here reassigns it.
        /// </summary>
        private IPsnChgService psnChgService;
        private ICommonService commonService;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public PsnChgFacade()
        {
            this.psnChgService = ServiceAccess.CreateObject<IPsnChgService>(ServiceInformation.IsRemoting, ServiceInformation.PsnChgServiceTypeName);
            // This common service object is separate from the ones held by PersonFacade or
            // UserFacade instances.
            this.commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }
        #endregion

        /// <summary>
        /// 保存增员数据
        /// </summary>
        /// <param name="dsPara">包含以下表格的数据集：CB_PsnChange,CB_PsnIncrease,CB_PsnOutInfo(应当有记录时), CB_Person(可能没有记录时）</param>
        /// <returns>增员方式（值为0时：直接增员审批通过，保存了新增的人员信息ST34；值为1时：需要审批，保存了人员变更主表，增员ST52）</returns>
        public int SavePersonIncrease(DataSet dsPara)
        {
            // The int is the service's mode code. Per the return note, 0 means the increase was
            // approved directly and 1 means it waits for approval; the facade does not branch on
            // it.
            return this.psnChgService.SavePersonIncrease(ClientCommon.Common.OperatorInfo.OperatorId, dsPara);
        }

        /// <summary>
        /// 保存减员数据
        /// </summary>
        /// <param name="dsPara">包含以下表格的数据集：CB_PsnChange,CB_PsnDecrease,CB_PsnDecreaseRetire(暂时不用，以后可能会用到，减员中的离休、退休信息)</param>
        /// <returns>减员方式（值为0时：直接减员审批通过允许减员，保存了减员的人员信息JB34；值为1时：需要审批，保存了人员变更主表，减员JB52）</returns>
        public int SavePersonDecrease(DataSet dsPara)
        {
            // Same 0 or 1 result convention as SavePersonIncrease, applied to decreases.
            return this.psnChgService.SavePersonDecrease(ClientCommon.Common.OperatorInfo.OperatorId, dsPara);
        }

        /// <summary>
        /// 保存在职转退休数据
        /// </summary>
        /// <param name="dsPara">包含以下表格的数据集：CB_PsnChange,CB_PsnBaseInfo(要修改的就是其中缺少的信息），CB_PersonInsured，CB_Person</param>
        /// <returns>流水号</returns>
        public int SavePersonActiveToRetire(DataSet dsPara)
        {
            // The operator id is read at call time, so it reflects whoever is set in OperatorInfo
            // when the save runs, not when the facade was created.
            return this.psnChgService.SavePersonActiveToRetire(ClientCommon.Common.OperatorInfo.OperatorId, dsPara);
        }

        /// <summary>
        /// ST072确认审批通过增员数据
        /// </summary>
        /// <param name="dsPara">需要审批的变更数据集</param>
        /// <returns>人员流水号</returns>
        public int SavePersonIncreaseApprove(DataSet dsPara)
        {
            // Approval calls take the same implicit operator id as the saves; the data set holds
            // the change records chosen for approval.
            return this.psnChgService.SavePersonIncreaseApprove(ClientCommon.Common.OperatorInfo.OperatorId, dsPara);
        }

        /// <summary>
        /// ST072确认审批通过减员数据
        /// </summary>
        /// <param name="dsPara"></param>
        /// <returns></returns>
        public int SavePersonDecreaseApprove(DataSet dsPara)
        {
            return this.psnChgService.SavePersonDecreaseApprove(ClientCommon.Common.OperatorInfo.OperatorId, dsPara);
        }

        /// <summary>
        /// ST072确认审批通过在职转退休数据
        /// </summary>
        /// <param name="dsPara"></param>
        /// <returns></returns>
        public int SavePersonActiveToRetireApprove(DataSet dsPara)
        {
            return this.psnChgService.SavePersonActiveToRetireApprove(ClientCommon.Common.OperatorInfo.OperatorId, dsPara);
        }

        /// <summary>
        /// 查询已经已录部分可以增员的人员信息（人员变更时使用此方法）
        /// </summary>
        /// <param name="queryDataTable">封装查询条件用的DataTable</param>
        /// <param name="applicationInfo">应用信息(如：单位级、居委级、街道级)</param>
        /// <returns>人员数据集</returns>
        public DataSet GetPersonForIncrease(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            return this.psnChgService.GetPersonForIncrease(queryDataTable, applicationInfo, operatorCorpSN);
        }

        /// <summary>
        /// 查询已经已录部分可以减员的人员信息（人员变更时使用此方法）
        /// </summary>
        /// <param name="queryDataTable">封装查询条件用的DataTable</param>
        /// <param name="applicationInfo">应用信息(如：单位级、居委级、街道级)</param>
        /// <returns>人员数据集</returns>
        public DataSet GetPersonForDecrease(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            return this.psnChgService.GetPersonForDecrease(queryDataTable, applicationInfo, operatorCorpSN);
        }

        /// <summary>
        /// 查询已经已录部分可以在职转退休的人员信息（人员变更时使用此方法）
        /// </summary>
        /// <param name="queryDataTable">封装查询条件用的DataTable</param>
        /// <param name="applicationInfo">应用信息(如：单位级、居委级、街道级)</param>
        /// <returns>人员数据集</returns>
        public DataSet GetPersonForActiveToRetired(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            return this.psnChgService.GetPersonForActiveToRetired(queryDataTable, applicationInfo, operatorCorpSN);
        }

        /// <summary>
        /// 得到增员、提交增员所需要用到的数据
        /// </summary>
        /// <returns>人员社会保险状态数据集</returns>
        public DataSet GetPsnSSState()
        {
            return this.psnChgService.GetPsnSSState();
        }

        /// <summary>
        /// 得到增员原因字典
        /// </summary>
        /// <returns></returns>
        public DataSet GetIncreaseReason()
        {
            // Fetched from the service on every call; the facade keeps no cache.
            DataSet ds=this.psnChgService.GetIncreaseReason();
            // A null data set from the service is returned as null.
            if (ds == null || ds.Tables[0] == null)
            {
                return null;
            }
            // Street-level installations drop the reason coded '22' from the first table. Select
            // returns the matching rows and [0] takes the first, so the table must contain that
            // code, or indexing the empty array throws IndexOutOfRangeException. Only one row is
            // removed even if several match.
            if (ClientCommon.Common.AppVersionInfo.App_info == "street")
            {
                ds.Tables[0].Rows.Remove(ds.Tables[0].Select("Code='22'")[0]);
            }
            return ds;
        }
        /// <summary>
        /// 得到减员原因字典
        /// </summary>
        /// <returns></returns>
        public DataSet GetDecreaseReason()
        {
            DataSet ds = this.psnChgService.GetDecreaseReason();
            if (ds == null || ds.Tables[0] == null)
            {
                return null;
            }
            // Same street-level trimming as GetIncreaseReason, but here the code has three digits,
            // '022', so a row coded '22' would not match.
            if (ClientCommon.Common.AppVersionInfo.App_info == "street")
            {
                ds.Tables[0].Rows.Remove(ds.Tables[0].Select("Code='022'")[0]);
            }
            return ds;
        }

        /// <summary>
        /// 得到离退休类别字典
        /// </summary>
        /// <returns></returns>
        public DataSet GetRetireType()
        {
            return this.psnChgService.GetRetireType();
        }


        /// <summary>
        /// 根据类型查询医保人员类别
        /// </summary>
        /// <returns>医保人员类别数据集</returns>
        public DataSet GetFeePersonType()
        {
            return this.psnChgService.GetFeePersonType();
        }

        /// <summary>
        /// 通过单位类型和缴费人员类型查询医保人员类别
        /// </summary>
        /// <param name="corpType">单位类型编号</param>
        /// <param name="feePsnType">缴费人员类型编号</param>
        /// <returns>医保人员类别数据集</returns>
        public DataSet GetMedicalPersonType(string corpType, string feePsnType)
        {
            //根据参保人员类型编号得到医保人员类型编号
            string medPsnType = BussinessLogicCommon.GetMedicalPersonTypeFromFeePersonType(corpType, feePsnType);

            // Only the code derived locally from corpType and feePsnType by BussinessLogicCommon
            // reaches the service; the two inputs themselves are never sent.
            return this.psnChgService.GetMedicalPersonType(medPsnType);
        }

        /// <summary>
        /// 根据单位的账户管理类型查询个人账户管理类型
        /// </summary>
        /// <param name="accountManagementStateOfCorp">单位的账户管理标志：0需要个人账户管理，1不需要个人账户管理</param>
        /// <returns>个人账户管理类型数据集</returns>
       public DataSet GetPersonAccountManageStateByCorp(string accountManagementStateOfCorp)
        {
            // The flag string (0 or 1 per the parameter note) is passed without checking its
            // value.
            return this.psnChgService.GetPersonAccountManageStateByCorp(accountManagementStateOfCorp);
        }

        /// <summary>
        /// ST024
        /// 是否是外来务工人员
        /// </summary>
        /// <param name="sMedPsnType">人员类型</param>
        /// <returns>是true 不是false</returns>
        public bool IsOutwardPsn(string sMedPsnType)
        {
            // Answered locally by BussinessLogicCommon; no service object is used.
            return BussinessLogicCommon.IsOutwardPsn(sMedPsnType);
        }

        #region 公共查询方法

        /// <summary>
        /// 获取单位部门信息
        /// </summary>
        /// <param name="corpSN"></param>
        /// <returns></returns>
        public DataSet GetDepartmentInfo(string corpSN)
        {
            // Same common-service call as PersonFacade.GetDepartmentInfo.
            return this.commonService.GetDepartmentInfo(corpSN);
        }

        /// <summary>
        /// 得到指定人员的人员信息
        /// </summary>
        /// <param name="personSN">人员自编号</param>
        /// <returns>人员数据信息</returns>
        public DataSet GetPersonInfo(string personSN)
        {
            return this.commonService.GetPersonInfo(personSN);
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
            // Works like PersonFacade.GetDisplayValue: both out values start empty and are then
            // passed to the common service.
            oldDisplayValue = "";
            newDisplayValue = "";

            this.commonService.GetDisplayValue(tableName, fieldName, oldStoredValue, newStoredValue, out oldDisplayValue, out newDisplayValue);
        }

        #endregion

        /// <summary>
        /// 查询已录入的可转内部人员信息
        /// </summary>
        /// <param name="queryDataTable">封装查询条件用的DataTable</param>
        /// <param name="applicationInfo">应用信息(如：单位级、居委级、街道级)</param>
        /// <returns>人员数据集</returns>
        public DataSet GetPersonCanBeMoveInside(DataTable queryDataTable, string applicationInfo, string operatorCorpSN)
        {
            // Same three-argument query shape as GetPersonForIncrease.
            return this.psnChgService.GetPersonCanBeMoveInside(queryDataTable, applicationInfo, operatorCorpSN);
        }

        /// <summary>
        /// 保存转入内部人员数据
        /// </summary>
        /// <param name="operatorId">操作员ID</param>
        /// <param name="dsPara">需要审批的变更数据集</param>
        public void SavePersonMoveInside(string operatorId, DataSet dsPara)
        {
            // Unlike the other saves, the operator id is an explicit argument and nothing is
            // returned, so a failure shows only as an exception.
            this.psnChgService.SavePersonMoveInside(operatorId, dsPara);
        }

        /// <summary>
        /// 获取要填报7类人员的人员数据
        /// </summary>
        /// <returns>要填报7类人员的人员数据集</returns>
        public DataSet GetPersonRetired(string corpSN, bool includedChild, string beginTime, string endTime)
        {
            // includedChild and the begin and end time strings go straight to the service.
            return this.psnChgService.GetPersonRetired(corpSN, includedChild, beginTime, endTime);
        }

        /// <summary>
        /// 获取要打印8、9类人员的人员数据
        /// </summary>
        /// <returns>要打印8、9类人员的人员数据集</returns>
        public DataSet GetPersonForPrepareActiveToRetired(string condition)
        {
            return this.psnChgService.GetPersonForPrepareActiveToRetired(condition);
        }

        /// <summary>
        /// 获取要打印8类人员的人员数据
        /// </summary>
        /// <returns>要打印8类人员的人员数据集</returns>
        public DataSet GetPersonForPrintActiveToRetired(string condition)
        {
            return this.psnChgService.GetPersonForPrintActiveToRetired(condition);
        }

        /// <summary>
        /// 获取到打印的要填报8，9类人员的人员数据
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="condition">查询条件</param>
        /// <returns>要打印8,9类人员的信息</returns>
        public DataSet GetPersonForPrintReport89(string type, string condition)
        {
            //调用单位服务器端的，获取到打印的要填报8类人员的人员数据的方法（Web 服务调用）
            return this.psnChgService.GetPersonForPrintReport89(type, condition);
        }


        /// <summary>
        /// 获取到打印的要填报7类人员的人员数据
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>要打印7类人员的信息</returns>
        public DataSet GetPersonForPrintMoveInside(string condition)
        {
            //调用单位服务器端的，获取到打印的要填报7类人员的人员数据的方法（Web 服务调用）
            return this.psnChgService.GetPersonForPrintMoveInside(condition);
        }

        /// <summary>
        /// 查询已经已审批部分可以审批的可以增员的人员信息
        /// </summary>
        /// <param name="dataTable">封装查询条件用的DataTable</param>
        /// <returns>已录部分人员数据集</returns>
        public DataSet GetPersonForIncreaseApprove(DataTable dataTable, string applicationInfo, string operatorCorpSN)
        {
            // The increase and decrease approval queries take the application level; the
            // active-to-retired approval query below does not.
            return this.psnChgService.GetPersonForIncreaseApprove(dataTable, applicationInfo, operatorCorpSN);
        }

        /// <summary>
        /// 查询已经已审批部分可以审批的可以减员的人员信息
        /// </summary>
        /// <param name="dataTable">封装查询条件用的DataTable</param>
        /// <returns>已录部分人员数据集</returns>
        public DataSet GetPersonForDecreaseApprove(DataTable dataTable, string applicationInfo, string operatorCorpSN)
        {
            return this.psnChgService.GetPersonForDecreaseApprove(dataTable, applicationInfo, operatorCorpSN);
        }

        /// <summary>
        /// 查询已经已审批部分可以审批的可以在职转退休的人员信息
        /// </summary>
        /// <param name="queryDataTable">封装查询条件用的DataTable</param>
        /// <returns>已录部分人员数据集</returns>
        public DataSet GetPersonForActiveToRetiredApprove(DataTable queryDataTable, string operatorCorpSN)
        {
            // Takes only the condition table and the operator's unit, with no application level
            // argument.
            return this.psnChgService.GetPersonForActiveToRetiredApprove(queryDataTable, operatorCorpSN);
        }

        /// <summary>
        /// 根据单位流水号得到其单位标志
        /// </summary>
        /// <param name="corpSN">单位自编号</param>
        /// <returns>单位账户标志</returns>
        public DataSet GetCorpInfo(string corpSN)
        {
            return this.commonService.GetCorpInfo(corpSN);
        }
    }
}
