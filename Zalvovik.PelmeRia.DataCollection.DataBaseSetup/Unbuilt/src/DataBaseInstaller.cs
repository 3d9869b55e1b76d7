/*
 * Installer custom action that prepares the SQL CE database and the loader's configuration around
 * an installation. OnBeforeInstall looks up the database path that an earlier install stored under
 * HKLM\Software\{Manufacturer}\{productName} and copies that file into the target folder.
 * OnAfterInstall creates an empty database if none is there, lets DataUpdate apply schema or data
 * scripts, and rewrites the loader's config file through ConfigFileManager. It then writes the
 * database path and install folder back to the same registry key for the next install. Both steps
 * read the Manufacturer, productName and targetdir parameters, which the setup must pass to the
 * custom action.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Threading;
using Microsoft.Win32;
using System.Configuration.Install;


namespace Zalvovik.PelmeRia.DataCollection.DataBaseSetup
{
    [RunInstaller(true)]
    public partial class DataBaseInstaller : Installer
    {
        private const string DataBaseName = "ChaoZhuan.sdf";
        private const string RegDBPathKey = "DBPATH";
        private const string RegInstallPathKey = "INSTALLPATH";

        /// <summary>
        /// {0} is replaced by the install folder in OnAfterInstall, which overwrites this field
        /// with the formatted string.
        /// </summary>
        private string ConnectionString = "Data Source = {0}\\ChaoZhuan.sdf;Password=<database-password>;Max Database Size=1024;";

        private const string ConfigFileName = "Zalvovik.PelmeRia.DataCollection.Loader.exe.config";

        public DataBaseInstaller()
        {
            InitializeComponent();
        }

        protected override void OnBeforeInstall(IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);

            string manufacturer = this.Context.Parameters["Manufacturer"];
            string productName = this.Context.Parameters["productName"];
            // Trim removes backslashes at both ends, so "C:\App\" becomes "C:\App" and joins with
            // the database name through a single separator.
            string targetdir = this.Context.Parameters["targetdir"].Trim("\\".ToCharArray());  
  
            // GetValue returns null when the key or the DBPATH value is missing, so a first
            // install copies nothing.
            object regValue = Registry.GetValue(string.Format(@"HKEY_LOCAL_MACHINE\Software\{0}\{1}", manufacturer, productName), RegDBPathKey, null);
            if (regValue != null && System.IO.File.Exists(regValue.ToString()))
            {
                string oldPath = regValue.ToString();
                string newPath = Path.Combine(targetdir, DataBaseName);
                // The case-insensitive comparison avoids copying the file onto itself on a
                // reinstall into the same folder; otherwise any file already at the target is
                // overwritten.
                if (newPath.ToUpper() != oldPath.ToUpper())
                {
                    System.IO.File.Copy(oldPath, newPath,true);
                }
            }
        }

        protected override void OnAfterInstall(IDictionary savedState)
        {
            string targetdir = this.Context.Parameters["targetdir"].Trim("\\".ToCharArray());

            string manufacturer = this.Context.Parameters["Manufacturer"];
            string productName = this.Context.Parameters["productName"];

            ConnectionString = string.Format(ConnectionString, targetdir);

            string dbFile = Path.Combine(targetdir, DataBaseName);
            // An existing file, whether copied in OnBeforeInstall or left by an earlier install,
            // is kept and only upgraded.
            if (!System.IO.File.Exists(dbFile))
            {
                SqlCeEngine sqlEngine = new SqlCeEngine(ConnectionString);
                sqlEngine.CreateDatabase();
            }

            string ssqlFilePath = "";
            DataUpdate du = new DataUpdate(ConnectionString, targetdir);
            try
            {
                // A schema update also applies a newer COMMON script, so the data-only update is
                // tried only when the schema is already current.
                if (du.IsNeedUpdate())
                {
                    ssqlFilePath = "";
                    du.UpdateDataBase(out ssqlFilePath);
                }
                else if (du.IsNeedUpdateDataPackage())
                {
                    ssqlFilePath = "";
                    du.UpdateDataPackage(out ssqlFilePath);
                }
                Thread.Sleep(20000);           
                Application.DoEvents();
            }
            catch (Exception exp)
            {
                throw exp;
            }
            Thread.Sleep(6000);           
            Application.DoEvents();
            /////修改配置文件
            try
            {
                // The version is resolved before the config file is touched, so an unrecognised
                // product name aborts with InstallException and leaves the file unchanged.
                string versionString = GetSetupVerison(productName);
                string fileFullName = Path.Combine(targetdir, ConfigFileName);
                if (System.IO.File.Exists(fileFullName))
                {
                    // Read-only is cleared so that XmlDocument.Save can overwrite the file, then
                    // set again afterwards; if ChangeConfigInfo throws, the file stays writable.
                    System.IO.File.SetAttributes(fileFullName, FileAttributes.Normal);
                    ConfigFileManager cfm = new ConfigFileManager();
                    // The application's own connection string uses |DataDirectory|, which is
                    // resolved at run time, unlike ConnectionString, which names the install
                    // folder directly.
                    string connectionString = "Data Source=|DataDirectory|\\ChaoZhuan.sdf;Persist Security Info=True;Max Database Size=2048;Password=<database-password>;";
                    cfm.ChangeConfigInfo(fileFullName, versionString, connectionString);
                    System.IO.File.SetAttributes(fileFullName, FileAttributes.ReadOnly);
                }
                else
                { 
                    throw new InstallException("没有找到配置文件信息！"); 
                }
            }
            catch (Exception)
            {
                throw;
            }


            //写入注册表信息
            RegistryKey pKey = Registry.LocalMachine.CreateSubKey(string.Format(@"Software\{0}\{1}", manufacturer, productName));
            pKey.SetValue(RegDBPathKey, dbFile);
            pKey.SetValue(RegInstallPathKey, targetdir);
            pKey.Close();

            base.OnAfterInstall(savedState);
        }

        private string GetSetupVerison(string productName)
        { 
            string value = "";
            // The product name is split on '-', and the trimmed second part picks the version,
            // e.g. "X - 街道" gives "jd". Any further parts are ignored, and a name without '-'
            // throws IndexOutOfRangeException rather than InstallException.
            string tempString = productName.Split("-".ToCharArray())[1].Trim();
            switch (tempString)
            { 
                case "普通单位":
                    value = "ptdw";
                    break;
                case "街道":
                    value = "jd";
                    break;
                default:
                    throw new InstallException("不能判断安装程序版本！");   
            }

            return value;
        }
    }
}
