using System;
using System.Text.RegularExpressions;
using System.Configuration;
using Zalvovik.Zalrilin.Cryptography.DatabaseConnectionDecrypt;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public class DataBaseConfigReader
    {
        #region 常量
        /// <summary>
        /// 开发机数据库连接文件名称
        /// </summary>
        private const string LOCALDEBUGFILENAME = "LocalDebug.config";
        #endregion

        #region 属性
        /// <summary>
        /// 获取 Configuration
        /// </summary>
        public Configuration Config { get; private set; }
        #endregion

        #region 方法

        #region 构造方法

        #region 简单工厂方法
        /// <summary>
        /// 创建类简单工厂方法
        /// </summary>
        /// <returns>类</returns>
        public static DataBaseConfigReader CreateInstance()
        {
            // This is a lazy singleton and is not thread safe. A later call with a different file
            // name replaces the shared reader with one for that file.
            if (configReader == null)
            {
                configReader = new DataBaseConfigReader();
            }
            return configReader;
        }

        /// <summary>
        /// 创建类的简单工厂方法
        /// </summary>
        /// <param name="configFileName">文件名称，要求完整配置文件名称</param>
        /// <returns>类</returns>
        public static DataBaseConfigReader CreateInstance(string configFileName)
        {
            if (configReader == null || configReader._configFileName != configFileName)
            {
                configReader = new DataBaseConfigReader(configFileName);
            }
            return configReader;
        }
        #endregion
        /// <summary>
        /// 类的构造方法
        /// </summary>
        public DataBaseConfigReader()
        {
            //所在程序集路径拼接该程序 config 文件的绝对路径
            _configFileName = this.GetType().Assembly.CodeBase.Replace("file:///", "") + ".config";
            initConfig();
        }



        /// <summary>
        /// 类的构造方法
        /// </summary>
        /// <param name="fileName">文件名称，要求完整配置文件名称</param>
        public DataBaseConfigReader(string fileName)
        {
            _configFileName = fileName;
            initConfig();
        }


        #endregion

        #region 私有变量
        /// <summary>
        /// 变量存储的配置文件名
        /// </summary>
        private string _configFileName;
        /// <summary>
        /// 变量存储配置文件对象
        /// </summary>
        private static DataBaseConfigReader configReader;
        #endregion

        #region 共有方法

        /// <summary>
        /// 根据连接名称获得连接串
        /// </summary>
        /// <param name="key">连接名称</param>
        /// <returns>返回的应接串</returns>
        public string GetConnectionString(string key)
        {
            // If key is not present, Settings[key] returns null and this call throws
            // NullReferenceException.
            return DecryptConnectionString(Config.AppSettings.Settings[key].Value);
        }
        /// <summary>
        /// 解密数据库连接字符串
        /// </summary>
        /// <param name="connectionString"></param>
        /// <exception cref="System.Exception">解密数据库连接串失败!</exception>
        /// <returns></returns>
        public static string DecryptConnectionString(string connectionString)
        {
            try
            {
                // Only the text after "Password=" and up to the next semicolon is replaced with
                // its decrypted form; the rest of the string is kept as it is. The match ignores
                // case.
                return Regex.Replace(connectionString, @"(?<=Password=)[^;]+", (m) => DatabaseConnectionDecrypt.Decrypt(m.Value), RegexOptions.IgnoreCase);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                // The original exception is written to the console and then replaced, so its stack
                // trace is lost to the caller.
                throw new Exception("解密数据库连接串失败!");
            }
        }
        /// <summary>
        /// 获取数据库配置文件中解密后的默认数据库连接串
        /// </summary>
        /// <returns></returns>
        public static string GetDecryptConnectionString()
        {
            // This reads the application's own config through ConfigurationManager, not the file
            // mapped in Config.
            return DecryptConnectionString(ConfigurationManager.ConnectionStrings["SQLCE"].ConnectionString);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 用来初始化 Config 属性
        /// </summary>
        private void initConfig()
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = _configFileName;
            //打开该 config 文件
            Config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }
        #endregion

        #endregion
    }
}
