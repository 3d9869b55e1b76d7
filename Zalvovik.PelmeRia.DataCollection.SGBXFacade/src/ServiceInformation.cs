/*
 * Loads service settings from appSettings into static readonly fields once, on first use of the
 * class. Convert.ToBoolean turns a missing Remoting key into false, but unparsable text throws
 * while the type initializes. The other fields keep the raw text, which is null when a key is
 * absent.
 */
using System;
using System.Configuration;

namespace Zalvovik.PelmeRia.DataCollection.SGBXFacade
{
    /// <summary>
    /// 服务程序注册信息
    /// </summary>
    public static class ServiceInformation
    {
        /// <summary>
        /// 是否调用Remoting服务
        /// </summary>
        public static readonly bool IsRemoting = Convert.ToBoolean(ConfigurationManager.AppSettings["Remoting"]);

        /// <summary>
        /// Remoting主机
        /// </summary>
        public static readonly string RemotingHost = ConfigurationManager.AppSettings["RemotingHost"];

        /// <summary>
        /// 异地就医服务程序集名称
        /// </summary>
        public static readonly string ExchangeServiceTypeName = ConfigurationManager.AppSettings["ExchangeService"];

        /// <summary>
        /// 异地就医工伤生育服务程序集名称
        /// </summary>
        public static readonly string VALLENORExchangeServiceTypeName = ConfigurationManager.AppSettings["VALLENORExchangeService"];
        
        /// <summary>
        /// 公共服务程序集名称
        /// </summary>
        public static readonly string CommonServiceTypeName = ConfigurationManager.AppSettings["CommonService"];
        /// <summary>
        /// Read from the CorpExtraInsuranceService key. It is null when that key is missing.
        /// </summary>
        public static readonly string CorpExtraInsuranceServiceTypeName = ConfigurationManager.AppSettings["CorpExtraInsuranceService"];
    }
}
