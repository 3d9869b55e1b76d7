/*
 * Carries the working database forward across installs and upgrades it in place. OnBeforeInstall
 * finds the previous install folder through an HKLM key chosen from the product name and copies
 * ylyx.mdb into the new target folder. OnAfterInstall then makes sure a database exists, falling
 * back to ylyx.bak, and resets the report template. Next it runs, in version order, every script
 * in the SQL folder whose name sorts after the database's current version, and then the common
 * script if one is present. Last it rewrites the loader's config file and records the target
 * folder in HKLM. An unknown product name, a script error or a missing config file aborts the
 * install with InstallException.
 */
using System;
using System.Text;
using System.Configuration.Install;
using System.Collections;
using System.Runtime.CompilerServices;
using System.IO;
using DataBaseInfo;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Win32;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.DataBaseSetup;

namespace Zalvovik.Zalrilin.DataCollection.DataBaseSetup
{
    /// <summary>
    /// RunInstaller(true) lets InstallUtil and setup custom actions discover this class and call
    /// its install overrides.
    /// </summary>
    [RunInstaller(true)]
    public class DataBaseInstaller : Installer
    {
        /// <summary>
        /// File name of the working database, used for both the old and the new install folder.
        /// GetConnectionString and the config connection string spell the name out themselves
        /// instead of using this constant, so all three must agree.
        /// </summary>
        private const string DataBaseName = "ylyx.mdb";
        private const string RegDBPathKey = "DBPATH";
        /// <summary>
        /// Value name under the old product key that holds the previous install folder, read in
        /// OnBeforeInstall.
        /// </summary>
        private const string RegApp_Path = "App_Path";
        /// <summary>
        /// Value name that OnAfterInstall writes under the version key, holding the new target
        /// folder.
        /// </summary>
        private const string RegInstallPathKey = "INSTALLPATH";
        /// <summary>
        /// Loader config in the target folder that OnAfterInstall rewrites; if it is absent, the
        /// install aborts.
        /// </summary>
        private const string ConfigFileName = "Zalvovik.Zalrilin.DataCollection.Loader.exe.config";
        /// <summary>
        /// InitializeComponent only creates the components container that Dispose later releases.
        /// </summary>
        public DataBaseInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the previous database into the new folder before install, so that OnAfterInstall
        /// upgrades the existing data instead of starting from ylyx.bak. Nothing is stored in
        /// savedState.
        /// </summary>
        protected override void OnBeforeInstall(IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);
            string manufact = this.Context.Parameters["Manufacturer"];
            string productName = this.Context.Parameters["productName"];
            // Trim drops backslashes at both ends, so a trailing separator in targetdir does not
            // double up when paths are built from it.
            string tmpStr = this.Context.Parameters["targetdir"].Trim('\\');


            // GetSetupVerison throws InstallException for an unknown productName, so the install
            // stops here before anything is copied. The copy is attempted only when a non-null
            // value comes back.
            var oldPath = RegistryManager.GetValueWithRegView(RegistryHive.LocalMachine, GetRegeditPath_Old(GetSetupVerison(productName)), RegApp_Path, RegistryView.Default);
            if (oldPath != null)
            { 
                // Example: an App_Path of C:\Old gives C:\Old\ylyx.mdb.
                var oldDatabasePath =Path.Combine(oldPath.ToString(), DataBaseName);
                if (File.Exists(oldDatabasePath))
                {
                    var newDatabasePath = Path.Combine(tmpStr,DataBaseName);

                    // Upper-casing makes the comparison ignore case, as Windows paths do. When
                    // reinstalling into the same folder, this avoids copying the file onto itself,
                    // which File.Copy rejects.
                    if (newDatabasePath.ToUpper() != oldDatabasePath.ToUpper())
                    { 
                        // Overwrite is on, so any ylyx.mdb already in the target folder is
                        // replaced by the old one.
                        File.Copy(oldDatabasePath,newDatabasePath, true);
                    }
                }
            }
        }

        /// <summary>
        /// The steps run in a fixed order: the database must exist before its version is read, and
        /// every versioned script runs before the common script, the config update and the registry
        /// write.
        /// </summary>
        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);

            //得到目录
            string tmpStr = this.Context.Parameters["targetdir"].Trim('\\');
            string manufact = this.Context.Parameters["Manufacturer"];
            string productName = this.Context.Parameters["productName"];


            //确保在更新前，ylyx.mdb文件要在目录下
            string allPath = Path.Combine(tmpStr, DataBaseName);
            // A database copied in OnBeforeInstall is kept here. ylyx.bak becomes the database
            // only when no ylyx.mdb exists in the target folder.
            if (!File.Exists(allPath))
            {
                File.Copy(Path.Combine(tmpStr, "ylyx.bak"), Path.Combine(tmpStr, DataBaseName), true);
            }

            // The report database is reset from its template on every install, with no version
            // check.
            File.Copy(Path.Combine(tmpStr, "Template\\REPORT.bak"), Path.Combine(tmpStr, "Template\\REPORT.mdb"), true);
            //实例化数据库操作类
            DataBaseInfo.DataBaseInfo PD_DB = new DataBaseInfo.DataBaseInfo();

            //检查是否存在comm文件更新包
            bool isExistCommon = false;
            string commonPath = "";
            // GetFiles returns files in no guaranteed order, hence the sort below. If the SQL
            // folder is missing, this throws and stops the install.
            string[] files = Directory.GetFiles(tmpStr + "\\SQL");
            List<string> listsql = new List<string>();
            foreach (string file in files)
            {
                string[] fileInfo = file.Split('\\');
                string _chglogfn = fileInfo[fileInfo.Length - 1].ToString();;
                // The match is on the name without extension, upper-cased, against the
                // common-script constant. If several files share that name with different
                // extensions, the last one found becomes commonPath.
                if (Path.GetFileNameWithoutExtension(_chglogfn).ToUpper() != CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)
                {
                    listsql.Add(file);
                }
                else
                {
                    isExistCommon = true;
                    commonPath = file;
                }
            }
            // Sort receives full paths, so the folder and the extension take part in each
            // comparison. These are the same for every file here.
            string[] sArray = listsql.ToArray();
            Sort(ref sArray);//对文件进行排序
           

            string[] fileNameInfo;
            string fileName;

            // Built once and used both for reading the version and for every script.
            string connectionString = GetConnectionString(tmpStr);
            string _msg = "";
            //取当前数据库版本号
            string _sCurVer = PD_DB.GetCurrentDBVersion(connectionString, out _msg);


            // Scripts run in sorted order, so each one starts from the schema left by the one
            // before it.
            for (int i = 0; i < sArray.Length; i++)
            {
                fileNameInfo = sArray[i].ToString().Split('\\', '/');
                fileName = fileNameInfo[fileNameInfo.Length - 1].ToString();// 获取文件完整名
                // Cuts off SQL_SCRIPT_FILE_EXTENSION by its length without checking it, so every
                // file in the folder is taken to end with that extension.
                fileName = fileName.Substring(0, fileName.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length);
                // A script runs only when the current version sorts before its name. Example: with
                // current version 1.2.9 and script 1.2.10, the last parts compare as 09 against 10
                // after padding, so the result is negative and the script runs. A script named
                // 1.2.9 compares equal and is skipped.
                if (ComparisonFileNames(_sCurVer, fileName) < 0 || fileName.ToUpper() == CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)
                {
                    string _str = sArray[i].ToString();
                    // Each non-blank line that is not a comment becomes one list entry.
                    List<string> _listSQL = GetSQLFromTextFileToCollection(_str);

                    // A file holding only blank and comment lines is skipped without calling
                    // UpdateDataBase.
                    if (_listSQL.Count > 0)
                    {
                        PD_DB.UpdateDataBase(_listSQL, fileName, connectionString, out _msg);
                        if (!string.IsNullOrEmpty(_msg))
                        {
                            // Throwing here means the remaining scripts, the common script and the
                            // config step never run.
                            throw new InstallException(_msg);
                        }
                    }
                }
            }

            // The common script runs after all versioned scripts, on every install where the file
            // exists, with no version check.
            if (isExistCommon)
            {
                List<string> _listSQL = GetSQLFromTextFileToCollection(commonPath);
                if (_listSQL.Count > 0)
                {
                    PD_DB.UpdateCommon(_listSQL, connectionString, out _msg);
                    if (!string.IsNullOrEmpty(_msg))
                    {
                        throw new InstallException(_msg);
                    }
                }
            }

            try
            {
                // Same mapping as in OnBeforeInstall. The result names both the config version and
                // the registry subkey.
                string versionString = GetSetupVerison(productName);
                string configFilePath = Path.Combine(tmpStr, ConfigFileName);
                if (File.Exists(configFilePath))
                {
                    // The file is left read-only after the update, so the attribute is cleared
                    // first; otherwise writing to it would fail.
                    File.SetAttributes(configFilePath, FileAttributes.Normal);
                    ConfigFileManager config = new ConfigFileManager();
                    //更改連接字符串
                    var connectionstring = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=ylyx.mdb;Persist Security Info=True;Jet OLEDB:Database Password=YOUR_ENCRYPTED_DB_PASSWORD;";
                    // This connection string names ylyx.mdb by bare file name, not by the full
                    // path that GetConnectionString builds.
                    config.ChangeConfigInfo(configFilePath, versionString, connectionstring);
                    File.SetAttributes(configFilePath, FileAttributes.ReadOnly);

                }

                else
                {
                    throw new InstallException("没有找到配置文件信息！");
                }


                // The key path uses the short version code. So the street product writes under
                // street here, while the old key read in OnBeforeInstall is jd.
                RegistryManager.SetValueWithRegView(RegistryHive.LocalMachine, string.Format(@"Software\Zalvovik\zendetia\Ylyx\{0}", versionString), RegInstallPathKey, tmpStr,RegistryValueKind.String, RegistryView.Default);
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }
        private List<string> GetSqlFromTextFileToCollection(string ssqlFilePath)
        {
            List<string> _listSQL = new List<string>();

            using (StreamReader sr = new StreamReader(ssqlFilePath, Encoding.Default))
            {
                string _strSQLS = sr.ReadToEnd();// 读取文件所有信息
                string[] _strSQLArray = _strSQLS.Split(';');// 切割

                //对每条符合的数据进行处理
                for (int s = 0; s < _strSQLArray.Length - 1; s++)
                {
                    _listSQL.Add(_strSQLArray[s].ToString());
                }
                sr.Close();
            }
            return _listSQL;
        }

        /// <summary>
        /// Maps each of the three accepted product names to its short code. Any other name, null
        /// included, falls to default and throws InstallException.
        /// </summary>
        private static string GetSetupVerison(string productName)
        {
            string verisonString = "";
            switch (productName)
            {
                case "北京市医疗保险学校管理子系统":
                    verisonString = "school";
                    break;

                case "北京市医疗保险街道管理子系统":
                    verisonString = "street";
                    break;
                case "北京市医疗保险免缴管理子系统":
                    verisonString = "mj";
                    break;
                default:
                    throw new InstallException("不能判断安装程序版本！");
            }
            return verisonString;
        }

        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
        }
        #region 升级

        /// <summary>
        /// Maps a short code to the registry key of the previous install. street maps to subkey jd,
        /// and any other code gives an empty string.
        /// </summary>
        private string GetRegeditPath_Old(string version)
        {
            string _keyPath = "";
            switch (version.ToUpper())
            {
                case "SCHOOL":
                    _keyPath = @"Software\Zalvovik\Zendetia\Ylyx\school";
                    break;
                case "STREET":
                    _keyPath = @"Software\Zalvovik\Zendetia\Ylyx\jd";
                    break;
                case "MJ":
                    _keyPath = @"Software\Zalvovik\Zendetia\Ylyx\mj";
                    break;
            }
            return _keyPath;
        }

        /// <summary>
        /// Reads a script one line at a time with Encoding.Default. Lines that are empty or start
        /// with -- after trimming are dropped; kept lines are added untrimmed, so a comment after
        /// code on the same line stays in the entry.
        /// </summary>
        private List<string> GetSQLFromTextFileToCollection(string sSQlFilePath)
        {
            List<string> _listSQL = new List<string>();
            string _strSQL = "";

            using (StreamReader sr = new StreamReader(sSQlFilePath, Encoding.Default))
            {
                while ((_strSQL = sr.ReadLine()) != null)
                {
                    if (_strSQL.Trim() != "" && !_strSQL.Trim().StartsWith("--"))
                    {
                        _listSQL.Add(_strSQL);
                    }
                }
                sr.Close();
            }
            return _listSQL;
        }
        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sArray">要排序的数组</param>    
        private void Sort(ref string[] sArray)
        {
            // 使用自动比较
            Array.Sort(sArray, this.ComparisonFileNames);
        }
        /// <summary>
        /// 将版本号格式内容长度统一(以"."为分隔符)
        /// </summary>
        /// <param name="a">数值a(如%$!db_schema_1_2_20080102&_1_1_09.sql这样的数据)</param>
        /// <param name="b">数值b</param>
        private int ComparisonFileNames(string a, string b)
        {
            // Version-aware comparison for names made of dot-separated parts. When both names
            // contain dots and have the same number of parts, each pair of parts is left-padded
            // with zeros to equal length and compared. So 1.2.10 sorts after 1.2.9, because 10 is
            // compared against 09.
            if (a.Contains(".") && b.Contains("."))
            {
                string[] infoA = a.Split(".".ToCharArray());
                string[] infoB = b.Split(".".ToCharArray());
                if (infoA.Length == infoB.Length)
                {
                    for (int i = 0; i < infoA.Length; i++)
                    {
                        if (infoA[i].Length != infoB[i].Length)
                        {
                            int max = infoA[i].Length > infoB[i].Length ? infoA[i].Length : infoB[i].Length;
                            infoA[i] = infoA[i].PadLeft(max, '0');
                            infoB[i] = infoB[i].PadLeft(max, '0');
                        }

                        // CompareTo is the culture-aware string comparison. After padding,
                        // all-digit parts of equal length order numerically.
                        int intTemp = infoA[i].CompareTo(infoB[i]);
                        if (intTemp != 0)
                        {
                            return intTemp;
                        }
                    }
                }
            }

            // Reached when the part counts differ, when either name lacks a dot, or when every
            // part ties after padding. For example, 1.02 and 1.2 tie part by part and are then
            // ordered by their raw text.
            return a.CompareTo(b);
        }

        /// <summary>
        /// 读取文件格式，如txt
        /// 将其中内容返回
        /// </summary>
        /// <param name="sTextFile">文件地址</param>
        private string GetTextFileContent(string sTextFile)
        {
            string strRes = "";
            string _str = "";
            if (File.Exists(sTextFile))
            {
                using (StreamReader sr = new StreamReader(sTextFile, Encoding.Default))
                {
                    while ((_str = sr.ReadLine()) != null)
                    {
                        strRes = strRes + _str + "\n\r";
                    }
                    sr.Close();
                }
            }
            return strRes;
        }

        /// <summary>
        /// Connection string used during install, pointing at ylyx.mdb inside the install folder
        /// through the Jet 4.0 OLE DB provider.
        /// </summary>
        private string GetConnectionString(string sProgramPath)
        {
            string s = "";
            s = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source = " + sProgramPath + "\\ylyx.mdb;" + "Persist Security Info = True;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            return s;
        }
        #endregion


        #region 自动生成的

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        #endregion
    }
}
