using System;
using System.Configuration;

namespace Zalvovik.Zalrilin.DataCollection.Facade
{
    /// <summary>
    /// 服务信息
    /// </summary>
    public static class ServiceInformation
    {
        /// <summary>
        /// 是否采用Remoting方式试验软件
        /// </summary>
        public static readonly bool IsRemoting =System.Convert.ToBoolean(ConfigurationManager.AppSettings["Remoting"]);
        /// <summary>
        /// Remoting服务URL的主机名或者IP地址及端口号
        /// </summary>
        public static readonly string RemotingHost = ConfigurationManager.AppSettings["RemotingHost"];

        /// <summary>
        /// 单位信息管理服务的类的名称(包含命名空间完全限定名)
        /// </summary>
        public static readonly string CorpServiceTypeName = ConfigurationManager.AppSettings["CorpService"];

        /// <summary>
        /// 人员信息管理服务的类的名称(包含命名空间完全限定名)
        /// </summary>
        public static readonly string PersonServiceTypeName = ConfigurationManager.AppSettings["PersonService"];
        /// <summary>
        /// 秘密人员信息管理服务的类的名称(包含命名空间完全限定名)
        /// </summary>
        public static readonly string MJPersonServiceTypeName = ConfigurationManager.AppSettings["MJPersonService"];

        /// <summary>
        /// 公共服务的类的名称(包含命名空间完全限定名)
        /// </summary>
        public static readonly string CommonServiceTypeName = ConfigurationManager.AppSettings["CommonService"];

        /// <summary>
        /// 资金管理服务的类的名称(包含命名空间完全限定名)
        /// </summary>
        public static readonly string FundServiceTypeName = ConfigurationManager.AppSettings["FundService"];

        /// <summary>
        /// 用户相关服务的类的名称(包含命名空间完全限定名)
        /// </summary>
        public static readonly string UserServiceTypeName = ConfigurationManager.AppSettings["UserService"];

        /// <summary>
        /// 人员变更服务的类的名称(包含命名空间完全限定名)
        /// </summary>
        public static readonly string PsnChgServiceTypeName = ConfigurationManager.AppSettings["PsnChgService"];

        /// <summary>
        /// 查询服务的类的名称(包含命名空间完全限定名)
        /// </summary>
        public static readonly string QueryServiceTypeName = ConfigurationManager.AppSettings["QueryService"];

        /// <summary>
        /// 数据交换服务的类的名称(包含命名空间完全限定名)
        /// </summary>
        public static readonly string ExchangeServiceTypeName = ConfigurationManager.AppSettings["ExchangeService"];

        /// <summary>
        /// 划转导出确认信息
        /// </summary>
        public static readonly string DataExchangeServiceTypeName = ConfigurationManager.AppSettings["DataExchangeService"];

        /// <summary>
        ///村干部数据交换服务的类的名称(包含命名空间完全限定名)
        /// </summary>
        public static readonly string CBGZSServiceTypeName = ConfigurationManager.AppSettings["CBGZSService"]; 
    }
}
