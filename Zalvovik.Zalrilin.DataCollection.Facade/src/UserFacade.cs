/*
 * Covers login, passwords, user rights, user maintenance and login and route logging through an
 * IUserService, and unit lists and the approval setting through an ICommonService; both are
 * created in the constructor. CheckLogin also copies the appInfo app setting into
 * ClientCommon.Common.AppVersionInfo.App_info, which PsnChgFacade reads, so it needs to run first.
 * The unit-list methods take their scope from ClientCommon.Common.OperatorInfo.CorpSn.
 */
using System;
using Zalvovik.Zalrilin.DataCollection.IService;
using Zalvovik.Zalrilin.DataCollection.ServiceFactory;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Facade
{
    /// <summary>
    /// ST033,ST032
    /// 维护用户相关应用
    /// </summary>
    public class UserFacade
    {
        private IUserService userService;
        private ICommonService commonService;

        //查询路由路径
        public DataSet getUserRouteRecord(String startDate, String endDate)
        {
            // Date bounds are strings passed unparsed, as in getUserLoginRecord.
            return this.userService.getUserRouteRecord(startDate, endDate);
        }

        /// <summary>
        /// 查询登录日志
        /// </summary>
        /// <returns></returns>
        public DataSet getUserLoginRecord(String startDate, String endDate)
        {
            return this.userService.getUserLoginRecord(startDate, endDate);
        }

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserFacade()
        {
            this.userService = ServiceAccess.CreateObject<IUserService>(ServiceInformation.IsRemoting, ServiceInformation.UserServiceTypeName);
            this.commonService = ServiceAccess.CreateObject<ICommonService>(ServiceInformation.IsRemoting, ServiceInformation.CommonServiceTypeName);
        }
        #endregion
        /// <summary>
        /// 记录插入登录日志
        /// </summary>
        /// <param name="operatorSN">操作员ID</param>
        /// <param name="status">状态（0表示登录成功，1表示安全码错误，登录失败）</param>
        public void insertLogin(string operatorSN, string USERNAME,string status="0")
        {
            // status defaults to "0", which the parameter note describes as a successful login;
            // callers pass "1" for a wrong security code.
            this.userService.insertLogin(operatorSN,USERNAME,status);
        }
        //记录插入路由路径

        public void insertRoute(string operatorSN, string menu_Name)
        {
            this.userService.insertRoute(operatorSN, menu_Name);
        }

        public int LoginTimesCount()
        {
            // Takes no arguments, so the count is not narrowed to any user here.
            return this.userService.LoginTimesCount();
        }
        /// <summary>
        /// ST032
        /// 登陆
        /// </summary>
        /// <param name="username">帐户名</param>
        /// <param name="password">密码</param>
        /// <returns>是否登陆成功</returns>
        public bool CheckLogin(string username, string password, out DataSet operatorDataSet)
        {
                // The setting is stored in the shared AppVersionInfo before the credentials are
                // checked, so it is set even when the login fails.
                string appInfo = System.Configuration.ConfigurationManager.AppSettings["appInfo"];

                ClientCommon.Common.AppVersionInfo.App_info = appInfo;
                
                // The out parameter is assigned before the call and then replaced by the service's
                // out value.
                operatorDataSet = null;

                bool successful = this.userService.CheckLogin(username, password, out operatorDataSet);

                return successful;
        }

        /// <summary>
        /// ST033
        /// 修改帐户和密码
        /// </summary>
        /// <param name="username">帐户名</param>
        /// <param name="password">密码</param>
        /// true成功 false 失败
        public bool UpdatePassword(string username, string password)
        {
            return this.userService.UpdatePassword(username, password);
        }

        /// <summary>
        /// 获得操作员允许操作的单位集合
        /// </summary>
        /// <param name="appInfo">应用信息(街道还是市级)</param>
        /// <returns>单位数据的集合</returns>
        public DataSet GetCorps(string appInfo)
        {
            // appInfo comes from the caller, but the unit always comes from the operator's CorpSn
            // in OperatorInfo.
            return this.commonService.GetOperatorCorps(appInfo, ClientCommon.Common.OperatorInfo.CorpSn);
        }

        /// <summary>
        /// 获得操作员允许操作的单位集合
        /// </summary>
        /// <param name="appInfo">应用信息(街道还是市级）</param>
        /// <param name="corpSN">查询条件（未使用，按操作员所属单位查询）</param>
        /// <returns>操作员允许操作的单位集合</returns>
        public DataSet GetOperatorCorps(string appInfo, string corpSN)
        {
            // For the same appInfo, this makes exactly the same service call as GetCorps.
            return this.commonService.GetOperatorCorps(appInfo, ClientCommon.Common.OperatorInfo.CorpSn);
        }

        /// <summary>
        /// ST031
        /// 得到部分可以维护的单位信息
        /// </summary>
        /// <returns>部分可以维护的单位信息</returns>
        public DataSet GetOperatorPartCorps(string corpSN)
        {
            // Scoped by OperatorInfo.CorpSn, the same value GetCorps uses, rather than by the
            // string argument.
            return this.commonService.GetOperatorPartCorps(ClientCommon.Common.OperatorInfo.CorpSn);
        }

        /// <summary>
        /// ST047
        /// 得到用户的权限树
        /// </summary>
        /// <returns></returns>
        public DataSet GetUserRight()
        {
            return this.userService.GetUserRight();
        }

        /// <summary>
        /// 得到科室及以下
        /// </summary>
        /// <param name="operatorCorpSN"></param>
        /// <returns></returns>
        public DataSet GetUser(String operatorCorpSN)
        {
            return this.userService.GetUser(operatorCorpSN);
        }

        /// <summary>
        /// 得到用户的权限树
        /// </summary>
        /// <returns></returns>
        public DataSet GetUserRightByUserId(string userId)
        {
            return this.userService.GetUserRightByUserId(userId);
        }

        /// <summary>
        /// 增加或修改用户信息
        /// </summary>
        /// <param name="dsPara"></param>
        /// <returns></returns>
        public bool AddOrUpdateUser(string operatorId, DataSet dsPara)
        {
            // The operator id is explicit here, unlike the PsnChgFacade saves, which read it from
            // OperatorInfo.
            return this.userService.AddOrUpdateUser(operatorId, dsPara);
        }

        /// <summary>
        /// 判断是否需要审批
        /// </summary>
        /// <returns>true:需要审批，false:不需要审批</returns>
        public bool NeedApprove()
        {
            // Takes no arguments, so the answer does not depend on any operator or unit passed
            // from the client.
            return this.commonService.NeedApprove();
        }
    }
}
