using System;
using Zalvovik.PelmeRia.DataCollection.IService;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using System.Configuration;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;


namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    /// <summary>
    /// 功能描述：操作员信息
    /// 创建日期：2006-07-10
    /// </summary>
    public class UserFacade
    {
        private IUserService userService;

        private ICommonService commonService;


        /// <summary>
        /// 创建实例
        /// </summary>
        public UserFacade()
        {
            // Same creation pattern as SalaryFacade; both services come from process-wide config
            // read once.
            this.userService = ServiceAccess.CreateObject<IUserService>(ServiceInformation.IsRemoting, ServiceInformation.UserServiceTypeName);
            this.commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }

        /// <summary>
        /// 校验登录
        /// 20100413
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <returns>是否校验成功</returns>
        public bool CheckLogin(string username, string password, out DataSet operatorDataSet)
        {
             // Copies the appInfo setting into the shared AppVersionInfo before the login call, so
             // that value is set even when login fails.
             string appInfo = System.Configuration.ConfigurationManager.AppSettings["appInfo"];
             AppVersionInfo.App_info = appInfo;
            // The out parameter is cleared first, so a service that throws leaves the caller with
            // null and not stale data.
            operatorDataSet = null;
            bool flag = this.userService.CheckLogin(username, password, out  operatorDataSet);

            return flag;
        }

        /// <summary>
        /// 更新密码
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <returns>是否更新成功</returns>
        public bool UpdatePassword(string username, string password)
        {
            return this.userService.UpdatePassword(username, password);
        }

        /// <summary>
        /// 单位信息人工审核开关
        /// </summary>
        /// <returns></returns>
        public bool NeedApprove()
        {
            return this.commonService.NeedApprove();
        }

        /// <summary>
        /// corpSN is not used: the shared OperatorInfo.CorpSn is passed instead, and the
        /// shared OperatorInfo must be filled in before this is called. Any non-zero Is9000Type
        /// selects the 9000 variant; onlyNormal is always true.
        /// </summary>
        public DataSet GetOperatorCorps(string appInfo, string corpSN, int Is9000Type = 0)
        {
            if (Is9000Type == 0)
            {
                return this.GetOperatorCorps(appInfo, OperatorInfo.CorpSn, true, false);
            }
            else
            {
                return this.GetOperatorCorps(appInfo, OperatorInfo.CorpSn, true, true);
            }
        }

        /// <summary>
        /// 获得当前操作员可以查询的公司DataSet
        /// 2008-12-10
        /// </summary>
        /// <returns></returns>
        public DataSet GetOperatorCorps(string appInfo, string operatorCorpSN, bool onlyNormal, bool Is9000 = false)
        {
            return this.commonService.GetOperatorCorps(appInfo, operatorCorpSN, onlyNormal, Is9000);
        }

        /// <summary>
        /// 获得当前操作员可以查询的公司DataSet
        /// 2008-12-10
        /// </summary>
        /// <returns></returns>
        [Obsolete("已经过时")]
        public DataSet GetCorps(string appInfo, bool Is9000 = false)
        {
            // Is9000 goes into the onlyNormal position and the 9000 flag is always false; this
            // order differs from the four-argument overload.
            return this.commonService.GetOperatorCorps(appInfo, OperatorInfo.CorpSn, Is9000,false);
        }

        /// <summary>
        /// 获得当前操作员可以查询的公司DataSet
        /// 2008-12-10
        /// </summary>
        /// <returns></returns>
        public DataSet GetOperatorPartCorps(string corpSN, bool Is9000 = false)
        {
            return this.commonService.GetOperatorPartCorps(corpSN, Is9000);
        }

        /// <summary>
        /// 查询操作员信息
        /// </summary>
        /// <param name="operatorCorpSN">操作员所在单位的注册号</param>
        /// <returns>操作员信息</returns>
        public DataSet GetUser(string operatorCorpSN)
        {
            return this.userService.GetUser(operatorCorpSN);
        }

        /// <summary>
        /// 操作员信息增加或修改
        /// </summary>
        /// <param name="operatorId">操作者id</param>
        /// <param name="dsPara">操作员信息</param>
        /// <param name="sMsg">成功/失败信息</param>
        /// <returns></returns>
        public bool AddOrUpdateUser(string operatorId, DataSet dsPara, out string sMsg)
        {
            return userService.AddOrUpdateUser(operatorId, dsPara, out sMsg);
        }

        /// <summary>
        /// 根据DataSet获得公司列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetCorpsList(string appInfo, string corpSN)
        {
            return commonService.GetCorpsList(appInfo, corpSN);
        }
    }
}
