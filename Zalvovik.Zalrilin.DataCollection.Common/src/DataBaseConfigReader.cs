/*
 * Opens a mapped .config file through ConfigurationManager and reads encrypted connection strings
 * from its appSettings, decrypting only the Password value. A static field holds one shared
 * reader, and CreateInstance(fileName) replaces it whenever a different file is requested, so the
 * last file asked for is the one every later caller gets. The default constructor derives the file
 * name from the assembly's CodeBase. DecryptConnectionString and GetDecryptConnectionString are
 * static and need no instance.
 */
using System;
using System.Configuration;
using System.Text.RegularExpressions;
using Zalvovik.Zalrilin.Cryptography.DatabaseConnectionDecrypt;

namespace Zalvovik.Zalrilin.DataCollection.Common
{
  /// <summary>
  /// 配置文件读取
  /// </summary>
  public class DataBaseConfigReader
  {
    private const string LOCALDEBUGFILENAME = "LocalDebug.config";
    /// <summary>
    /// 静态实例
    /// </summary>
    private static DataBaseConfigReader configReader;

    private string _configFileName = null;

    #region public methord
    public static DataBaseConfigReader CreateInstance()
    {
      // The singleton check is not locked. A later call with another file name replaces the
      // shared reader with one for that file.
      if (configReader == null)
      {
        configReader = new DataBaseConfigReader();
      }
      return configReader;
    }

    public static DataBaseConfigReader CreateInstance(string configFileName)
    {
      if (configReader == null || configReader._configFileName != configFileName)
      {
        configReader = new DataBaseConfigReader(configFileName);
      }
      return configReader;
    }

    public Configuration Config
    {
      get;
      private set;
    }

    public DataBaseConfigReader()
    {
      _configFileName = this.GetType().Assembly.CodeBase.Replace("file:///", "") + ".config";
      InitConfig();
    }

    public DataBaseConfigReader(string fileName)
    {
      _configFileName = fileName;
      InitConfig();
    }
    #endregion


    /// <summary>
    /// 初始化配置数据
    /// </summary>
    private void InitConfig()
    {
      ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
      fileMap.ExeConfigFilename = _configFileName;
      // Config is assigned here and later read by GetConnectionString.
      Config = ConfigurationManager.OpenMappedExeConfiguration(fileMap,ConfigurationUserLevel.None);
    }

    #region get方法
    public string GetConnectionString(string key)
    {
      // A missing key makes the indexer return null, so .Value throws NullReferenceException
      // before any decryption.
      return DecryptConnectionString(Config.AppSettings.Settings[key].Value);
    }
    #endregion

    /// <summary>
    /// 解密连接串
    /// </summary>
    /// <param name="connectionString"></param>
    /// <returns></returns>
    public static string DecryptConnectionString(string connectionString)
    {
      try
      {
        // The lookbehind matches the text after each "Password=", in any letter case, up to the
        // next ';'. Only that text goes to Decrypt, so "Server=s;Password=<cipher>;" keeps
        // everything but the password part.
        return Regex.Replace(
          connectionString,
          "(?<=Password=)[^;]+",
          match => DatabaseConnectionDecrypt.Decrypt(match.Value),
          RegexOptions.IgnoreCase
          );
      }
      catch (Exception ex)
      {
        // Any failure, whether from Regex or Decrypt, is printed to the console and replaced by an
        // Exception with a fixed message.
        Console.WriteLine(ex.Message);
        throw new Exception(@"解密数据库连接串失败!");
      }
    }

    /// <summary>
    /// GetDecryptConnectionString
    /// </summary>
    /// <returns></returns>
    public static string GetDecryptConnectionString()
    {
      // Reads the "SQLCE" entry from the running application's own config, not from the file this
      // class maps.
      return DecryptConnectionString(ConfigurationManager.ConnectionStrings["SQLCE"].ConnectionString);
    }


  }


}
