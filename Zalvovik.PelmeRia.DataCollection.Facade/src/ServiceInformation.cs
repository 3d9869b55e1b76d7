/*
 * Reads service settings from application configuration into static readonly fields, filled once
 * when the class is first used and not reread afterwards. Facades pass IsRemoting and one type
 * name to ServiceAccess.CreateObject when they build a service. A missing key leaves its name
 * field null, and Convert.ToBoolean turns a missing Remoting value into false. Remoting text that
 * is not a boolean makes the type initializer throw, so the first access to any field fails with a
 * TypeInitializationException.
 */
using System;
using System.Configuration;

namespace Zalvovik.PelmeRia.DataCollection.Facade
{
    /// <summary>
    /// 服务类型名称
    /// </summary>
    public static class ServiceInformation
    {
        /// <summary>
        /// 是否是分布式实现
        /// </summary>
        public static readonly bool IsRemoting = Convert.ToBoolean(ConfigurationManager.AppSettings["Remoting"]);

        /// <summary>
        /// 远程计算机名称
        /// </summary>
        public static readonly string RemotingHost = ConfigurationManager.AppSettings["RemotingHost"];

        /// <summary>
        /// 单位信息服务类型名称
        /// </summary>
        public static readonly string CorpServiceTypeName = ConfigurationManager.AppSettings["CorpService"];

        /// <summary>
        /// 个人信息服务类型名称
        /// </summary>
        public static readonly string PersonServiceTypeName = ConfigurationManager.AppSettings["PersonService"];

        /// <summary>
        /// 参数信息服务类型名称
        /// </summary>
        public static readonly string ParamServiceTypeName = ConfigurationManager.AppSettings["ParamService"];

        /// <summary>
        /// 公共信息服务类型名称
        /// </summary>
        public static readonly string CommonServiceTypeName = ConfigurationManager.AppSettings["CommonService"];

        /// <summary>
        /// 基金信息服务类型名称
        /// </summary>
        public static readonly string FundServiceTypeName = ConfigurationManager.AppSettings["FundService"];

        /// <summary>
        /// 工资信息服务类型名称
        /// </summary>
        public static readonly string SalaryServiceTypeName = ConfigurationManager.AppSettings["SalaryService"];

        /// <summary>
        /// 用户信息服务类型名称
        /// </summary>
        public static readonly string UserServiceTypeName = ConfigurationManager.AppSettings["UserService"];

        /// <summary>
        /// 个人变更服务类型名称
        /// </summary>
        public static readonly string PsnChgServiceTypeName = ConfigurationManager.AppSettings["PsnChgService"];

        /// <summary>
        /// 查询统计服务类型名称
        /// </summary>
        public static readonly string QueryServiceTypeName = ConfigurationManager.AppSettings["QueryService"];

        /// <summary>
        /// 交换服务类型名称
        /// </summary>
        public static readonly string ExchangeServiceTypeName = ConfigurationManager.AppSettings["ExchangeService"];
        /// <summary>
        /// 数据交换服务类型名称
        /// </summary>
        public static readonly string DataExchangeServiceTypeName = ConfigurationManager.AppSettings["DataExchangeService"];
        
        //退休信息录入交换服务类型名称
        public static readonly string TCRetireServiceTypeName = ConfigurationManager.AppSettings["TCRetireService"];

        /// <summary>
        /// 单位银行信息交换服务类型名称
        /// </summary>
        public static readonly string BankInfoServiceTypeName = ConfigurationManager.AppSettings["BankInfoService"];

        /// <summary>
        /// 退休审批服务类型名称
        /// RetireAudit
        /// </summary>
        public static readonly string RetireAuditServiceTypeName = ConfigurationManager.AppSettings["RetireAuditService"];

        /// <summary>
        /// Read from the LateFeeService key. Like its neighbours, it is null when the key is absent
        /// and fixed once initialization has run.
        /// </summary>
        public static readonly string LateFeeServiceTypeName = ConfigurationManager.AppSettings["LateFeeService"];

        /// <summary>
        /// 预登记服务
        /// </summary>
        public static readonly string PreregistrationServiceTypeName = ConfigurationManager.AppSettings["PreregistrationService"];
        /// <summary>
        /// The field holds the raw VeteransService setting text, with no trimming or validation.
        /// </summary>
        public static readonly string VeteransServiceTypeName = ConfigurationManager.AppSettings["VeteransService"];
        /// <summary>
        /// Read the same way from the LaborContractService key; a missing key yields null.
        /// </summary>
        public static readonly string LaborContractServiceTypeName = ConfigurationManager.AppSettings["LaborContractService"];
        /// <summary>
        /// Read from the DataSetBindingAccessService key and fixed after the class is first
        /// touched, like every field here.
        /// </summary>
        public static readonly string DataSetBindingAccessServiceTypeName = ConfigurationManager.AppSettings["DataSetBindingAccessService"];




    }
}
