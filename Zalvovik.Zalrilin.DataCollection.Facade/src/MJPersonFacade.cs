using System;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.ServiceFactory;
using Zalvovik.Zalrilin.DataCollection.IService;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Facade
{
    /// <summary>
    /// 秘密人员应用
    /// </summary>
    public class MJPersonFacade
    {
        /// <summary>
        /// Readonly, so the service chosen in the constructor is used for this instance's whole
        /// lifetime.
        /// </summary>
        private readonly IMJPersonService mJPersonService;

        #region About MJPerson Maintenance

        /// <summary>
        /// 构造函数
        /// </summary>
        public MJPersonFacade()
        {
            //创建服务引用对象（客户端对象）
            this.mJPersonService = ServiceAccess.CreateObject<IMJPersonService>(ServiceInformation.IsRemoting, ServiceInformation.MJPersonServiceTypeName);
        }


        /// <summary>
        /// 保存秘密人员照片
        /// </summary>
        /// <param name="psnsn">秘密人员流水号</param>
        /// <param name="imageData">照片数据</param>
        public void SaveMJPersonPhoto(string psnsn, Byte[] imageData)
        {
            // The photo bytes are passed through unchanged. The facade does not check size or
            // format.
            this.mJPersonService.SaveMJPersonPhoto(psnsn, imageData);
        }
        /// <summary>
        /// 查询符合条件的秘密人员数据用于更新秘密人员照片
        /// </summary>
        /// <param name="BUREAUS">行政区代码，如果为空串或NULL则不加查询</param>
        /// <param name="idCard">身份证号，如果为空串或NULL则不加查询</param>
        /// <param name="name">姓名，如果为空串或NULL则不加查询</param>
        /// <returns>符合条件的秘密人员数据</returns>
        public DataSet QueryMJPsnInfoForUpdatePhoto(string BUREAUS, string idCard, string name)
        {
            // Per the parameter docs, an empty or null filter means that condition is left out of
            // the query. Passing all three empty therefore applies no filtering at all.
            return this.mJPersonService.QueryMJPsnInfoForUpdatePhoto(BUREAUS, idCard, name);
        }
        /// <summary>
        /// 增加秘密人员
        /// </summary>
        /// <param name="dsPerson">秘密人员数据集,可以一次增加多人</param>
        /// <param name="personSN">3更改:人员流水号（out 类型的参数据）</param>
        /// <param name="errorMessage">错误信息（out 类型的参数据）</param>
        /// <returns>数据库执行结果</returns>
        public bool AddPerson(DataSet dsPerson, out string personSN, out string errorMessage)
        {
            // Unlike PersonFacade.AddPerson, there is no null check on the service and the out
            // values are not preset. Both outs come only from the service call.
            return this.mJPersonService.AddPerson(dsPerson, out personSN, out errorMessage);
        }

        /// <summary>
        /// 删除人员信息
        /// </summary>
        /// <param name="dtPerson">要删除的人员数据集</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteMJPerson(DataTable dtPerson)
        {
            // Deletes every person in dtPerson. The rows are normally the ones returned by
            // GetMJPersonCanBeDelete.
            return this.mJPersonService.DeleteMJPerson(dtPerson);
        }

        /// <summary>
        /// 查询已经登记待导出的秘密人员
        /// </summary>
        /// <param name="queryDataTable">封装查询条件用的DataTable</param>
        /// <returns>已登记已经申报人员数据集</returns>
        public DataSet GetMJPersonCanBeDelete(DataTable queryDataTable)
        {
            return this.mJPersonService.GetMJPersonCanBeDelete(queryDataTable);
        }


        /// <summary>
        /// 查询需要导出的秘密人员
        /// </summary>
        /// <param name="bUREAUS">行政区代码</param>
        /// <param name="mEDICALSUBSIDY">补助事项</param>
        /// <param name="isFirstExport">导出类型：true为第一次导出，false为已提交过导出</param>
        /// <param name="beginTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns>需要导出的秘密人员</returns>
        public DataSet GetExportData(string bUREAUS, string mEDICALSUBSIDY, bool isFirstExport, string beginTime, string endTime)
        {
            // isFirstExport chooses between people never exported and people already submitted.
            // SaveExportMJInfo must be given the same flag for the same batch.
            return this.mJPersonService.GetExportData(bUREAUS,mEDICALSUBSIDY, isFirstExport, beginTime, endTime);
        }
        /// <summary>
        /// 更新秘密人员已导入状态
        /// </summary>
        /// <param name="IDCARD">身份证号</param>
        /// <param name="isFirstExport">导出类型：true为第一次导出，false为已提交过导出</param>
        /// <param name="batch_No">导出批次号</param>
        /// <param name="operatorId">操作员id</param>
        /// <param name="ErrMsg">错误信息（out 类型的参数据）</param>
        /// <returns>保存是否成功</returns>
        public bool SaveExportMJInfo(string[] IDCARD, bool isFirstExport, string batch_No, string operatorId, out string ErrMsg)
        {
            // IDCARD holds one entry per exported person. batch_No ties these people to a single
            // export batch.
            return this.mJPersonService.SaveExportMJInfo(IDCARD,isFirstExport,batch_No,operatorId, out ErrMsg);
        }
        /// <summary>
        /// 查询秘密人员信息变更历史记录
        /// </summary>
        /// <param name="mjPsnsn">秘密人员编码</param>
        public DataSet QueryMJPersonModifyInfo(string mjPsnsn)
        {
            // Looks up the history of a single person by code. QueryMJPersonModifyList below
            // filters by a condition table instead.
            return mJPersonService.QueryMJPersonModifyInfo(mjPsnsn);
        }

        /// <summary>
        /// 查询秘密人员信息变更历史记录
        /// </summary>
        /// <param name="queryDataTable">封装查询条件用的DataTable</param>
        public DataSet QueryMJPersonModifyList(DataTable queryDataTable)
        {
            return mJPersonService.QueryMJPersonModifyList(queryDataTable);
        }
        /// <summary>
        /// 校验身份证号
        /// </summary>
        /// <param name="Idcard">身份证号</param>
        /// <param name="psnsn">秘密人员流水号</param>
        /// <param name="name">查询到的姓名（out 类型的参数据）</param>
        /// <returns>身份证有效：true 无效 false</returns>
        public bool CheckCard(String Idcard, String psnsn, out String name)
        {
            //调用单位服务器端的，根据条件查询人员数据的方法（Web 服务调用）
            return this.mJPersonService.CheckCard(Idcard, psnsn, out name);
        }
        
        /// <summary>
        /// 修改秘密人员
        /// </summary>
        /// <param name="dsPerson">更改后的秘密人员数据集</param>
        /// <param name="oPerator">操作员</param>
        /// <param name="errorMessage">错误信息（out 类型的参数据）</param>
        /// <returns>数据库执行结果</returns>
        public bool ModifyMJPerson(DataSet dsPerson, string oPerator, out string errorMessage)
        {
            // The operator is passed in by the caller, not taken from global login state.
            return this.mJPersonService.ModifyMJPerson(dsPerson,oPerator, out errorMessage);
        }

        #endregion
    }
}
