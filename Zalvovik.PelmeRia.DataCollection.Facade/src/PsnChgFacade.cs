/*
 * Forwards staff change work to an IPsnChgService: increases and decreases, conversion between
 * retired and active status, change-record maintenance and printing, moves into a corporation, and
 * reason changes. Code-to-text and department lookups go to an ICommonService. The constructor
 * creates both services through ServiceAccess.CreateObject, each with the
 * ServiceInformation.IsRemoting flag and a type name, and the fields are not reassigned
 * afterwards. Methods mostly return the service's result and its out or ref values untouched;
 * SavePsnChgInfo and GetDisplayValue first set their out strings to empty. The only call-order
 * need is construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    public class PsnChgFacade
    {
        /// <summary>
        /// Most methods call it with no null check; only SavePsnChgInfo tests it and returns false
        /// when it is null.
        /// </summary>
        IPsnChgService psnchgService;
        ICommonService commonService;

        public PsnChgFacade()
        {
            psnchgService = ServiceAccess.CreateObject<IPsnChgService>(ServiceInformation.IsRemoting, ServiceInformation.PsnChgServiceTypeName);
            commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }

        #region "增减员维护"
        /// <summary>
        /// 取得人员
        /// </summary>
        /// <param name="QueryList"></param>
        /// <param name="version"></param>
        /// <param name="sOperatorCorpSN"></param>
        /// <returns></returns>
        public DataSet GetPsnOffiListForModify(List<string> QueryList,string version,string sOperatorCorpSN)
        {
            // QueryList is forwarded as an ordered list; what each position means is decided by
            // the service, not here.
            return psnchgService.GetPsnOffiListForModify(QueryList,version,sOperatorCorpSN);

        }

        public bool IncreaseOrDecrease(string operatorId,DataSet dsPara,string chgType,string sversion,out string sErrMsg,out List<string> sPsnChgSNList,out List<string> NoSalaryPsnSNList)
        {
            // sErrMsg, sPsnChgSNList and NoSalaryPsnSNList are all assigned by the service in this
            // one call. chgType and sversion are forwarded without checks.
            return psnchgService.IncreaseOrDecrease(operatorId, dsPara, chgType, sversion, out sErrMsg, out sPsnChgSNList,out NoSalaryPsnSNList);
        }

        /// <summary>
        /// 保存离退休转在职
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="dsPara"></param>
        /// <returns></returns>
        public bool SaveActiveToRetire( string operatorId, DataSet dsPara, string version,ref string ErrMsg,ref string sPsnChgList)
        {
            // ErrMsg and sPsnChgList are ref, so callers must initialize them before the call and
            // may see the service overwrite them.
            return psnchgService.SaveActiveToRetire(operatorId, dsPara,version,ref ErrMsg,ref sPsnChgList);
        }

        /// <summary>
        /// 离退休转在职
        /// </summary>
        /// <param name="QueryList"></param>
        /// <returns></returns>
        public DataSet  QueryActiveToRetire(List<string> QueryList,string sOperatorCorpSN)
        {
            return psnchgService.QueryActiveToRetire(QueryList,sOperatorCorpSN);
        }

        /// <summary>
        /// 查询增减员(增加和减少人员)
        /// </summary>
        /// <param name="QueryList"></param>
        /// <param name="chgtype"></param>
        /// <returns></returns>
        public DataSet QueryIncrORDecr(List<string> QueryList,string chgtype,string sOperatorCorpSN,string version)
        {
            return psnchgService.QueryIncrORDecr(QueryList, chgtype,sOperatorCorpSN,version);
        }

        public DataSet QueryIncrORDecrByPsnSNList(string PsnSNList, string chgtype, string sOperatorCorpSN,string version)
        {
            // Person numbers arrive as one string rather than a list, unlike QueryIncrORDecr, and
            // the string is not split before it is forwarded.
            return psnchgService.QueryIncrORDecrByPsnSNList(PsnSNList, chgtype, sOperatorCorpSN, version);
        }

        /// <summary>
        /// 依据sPsnSN查询增减员(增加和减少人员)
        /// </summary>
        /// <param name="sPsnList">人员编号字符串-使用;；如"wzkh1000001920001;wzkh1000001920002"</param>
        /// <param name="sYear">增员的年份</param>
        /// <param name="chgtype">增减员类型</param>
        /// <returns>查询增减员(增加和减少人员)</returns>
        public DataSet QueryIncrORDecrByPsnsn(string sPsnList, string chgtype, string sYear ,string version)
        {
            // Arguments reach the service in signature order: the person list, chgtype, sYear,
            // then version.
            return psnchgService.QueryIncrORDecrByPsnsn(sPsnList, chgtype, sYear, version);
        }
        #endregion

        /// <summary>
        /// 获取离退休转在职的记录集
        /// </summary>
        /// <param name="sPsnList"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public DataTable GetRecordSetForActiveToRetire(string sPsnList, string version)
        {
            return psnchgService.GetRecordSetForActiveToRetire(sPsnList, version);
        
        }

        #region "变动单信息维护"
        /// <summary>
        /// 获取变动单信息
        /// </summary>
        /// <param name="QueryList">查询条件</param>
        /// <returns>变动单的单位信息</returns>
        public DataSet GetPsnListForModify(List<string> QueryList,string version,string sOperatorCorpSN)
        {
            return psnchgService.GetPsnListForModify(QueryList, version,sOperatorCorpSN);
        }
        /// <summary>
        /// 获取某变动人员的信息
        /// </summary>
        /// <param name="sPsnSN">人员SN</param>
        /// <returns>个人信息</returns>
        public DataSet GetPsnInfo(string sPsnSN)
        {
            return psnchgService.GetPsnInfo(sPsnSN);
        }

        /// <summary>
        /// 将字段的code与text对照返回
        /// </summary>
        /// <param name="tableName">表</param>
        /// <param name="fieldName">字段</param>
        /// <param name="oldStoredValue">旧Code</param>
        /// <param name="newStoredValue">新Code</param>
        /// <param name="oldDisplayValue">返回旧Text</param>
        /// <param name="newDisplayValue">返回新Text</param>
        public void GetDisplayValue(string tableName, string fieldName,
            String oldStoredValue,
            String newStoredValue,
            out String oldDisplayValue,
            out String newDisplayValue)
        {
            oldDisplayValue = "";
            newDisplayValue = "";

            // Both outs are passed by reference to the service, which must assign them before
            // returning normally. The texts the caller receives are therefore the service's.
            commonService.GetDisplayValue(tableName,fieldName, oldStoredValue,newStoredValue, out oldDisplayValue, out newDisplayValue);
        }
        #endregion

        #region "变动单信息维护"

        /// <summary>
        /// 保存单位变动人员信息
        /// </summary>
        /// <param name="dsPerson">页面数据集</param>
        /// <param name="psnChgSn">变动单号</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool SavePsnChgInfo(DataSet dsPerson, out string psnChgSn, out string errorMessage)
        {
            // These presets are needed because the method can return false without calling the
            // service, and C# requires every out parameter to be assigned on that path. Callers
            // then see empty psnChgSn and errorMessage.
            errorMessage = "";
            psnChgSn = "";
            // With no service the result is false rather than an exception.
            if (this.psnchgService != null)
            {
                bool isSuccessFul = this.psnchgService.SavePsnChgInfo(dsPerson, out psnChgSn, out errorMessage);
                return isSuccessFul;
            }
            return false;
        }

        /// <summary>
        /// 变动单信息维护界面报表打印预览
        /// </summary>
        /// <param name="psnChgSn">变动单号</param>
        /// <returns></returns>
        public DataSet GetPersonChgInfoForPrintReport(string psnChgSn)
        {
            return psnchgService.GetPersonChgInfoForPrintReport(psnChgSn);
        }

        #endregion

        /// <summary>
        /// 查询可能调入本单位的人员
        /// </summary>
        /// <param name="queryDataTable">查询条件集合</param>
        /// <returns></returns>
        public DataSet GetPersonCanBeMoveInside(DataTable queryDataTable)
        {
            return psnchgService.GetPersonCanBeMoveInside(queryDataTable);
        }

        /// <summary>
        /// 保存单位变动人员信息
        /// </summary>
        /// <param name="dsPara">页面数据集</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public bool SavePersonMoveInside(DataSet dsPara, string operatorId, out string errorMessage)
        {
                // operatorId travels with the data set, and the facade adds no check of its own.
                return psnchgService.SavePersonMoveInside(dsPara, operatorId, out errorMessage);
        }

        /// <summary>
        /// 人员调入窗口报表打印预览
        /// </summary>
        /// <param name="corpsn">人员所调入的单位</param>
        /// <param name="deptid">人病所调入部门id</param>
        /// <param name="psnname">人员姓名</param>
        /// <param name="idcard">人员idcard</param>
        /// <param name="startMoveDate">调入开始日期</param>
        /// <param name="endMoveDate">调入结束日期</param>
        /// <returns></returns>
        public DataSet GetPersonForPrintMoveInside(string corpsn, string deptid, string psnname, string idcard,string startMoveDate,string endMoveDate)
        {
            // The date bounds are strings passed unparsed, so their format is whatever the service
            // accepts.
            return psnchgService.GetPersonForPrintMoveInside(corpsn, deptid, psnname, idcard, startMoveDate, endMoveDate);
        }
        /// <summary>
        /// 获取单位部门信息
        /// </summary>
        /// <returns>部门信息</returns>
        public DataSet GetDepartmentInfo(string corpSN)
        {
            return this.commonService.GetDepartmentInfo(corpSN);
        }

        /// <summary>
        /// 是否有减员单
        /// </summary>
        /// <param name="psnSN">人员编号</param>
        /// <returns>True or false</returns>
        public Boolean GetPsnDecreaseSSInfo(string psnSN)
        {
            // Not cached: each call goes to the service, and its bool is returned directly.
            return psnchgService.GetPsnDecreaseSSInfo(psnSN);
        }

        #region 增减员原因变更

        public void SaveIncOrDecReasonChanged(string chgType, List<Array> chgList)
        {
            // Items are untyped Arrays, and their layout is not checked here. Returns nothing, so
            // a failure can reach the caller only as an exception.
            psnchgService.SaveIncOrDecReasonChanged(chgType,chgList);
        }

        #endregion
    }

}
