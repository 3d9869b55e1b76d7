/*
 * Sets up the local SQL Server Compact database at install time. OnBeforeInstall copies the
 * database from an older install, found through a per-version registry key. OnAfterInstall creates
 * the database from the base script only if no file is present, then upgrades schema and data
 * through DataUpdate. It also rewrites the loader's config file for the product version and
 * records the database and install paths in the registry.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Data.SqlServerCe;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Microsoft.Win32;
using System.Collections;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.Common;
using System.ComponentModel;

namespace Zalvovik.PelmeRia.DataCollection.DataBaseSetup
{
	[RunInstaller(true)]
    public class DataBaseInstaller : Installer
	{
		private const string DataBaseName = "zennomex.sdf";
		private const string RegDBPathKey = "DBPATH";
		private const string RegApp_Path = "App_Path";
		private const string RegInstallPathKey = "INSTALLPATH";
		private const string ConfigFileName = "Zalvovik.PelmeRia.DataCollection.Loader.exe.config";
		private const string CreateDataBaseSqlFile = @"SQL\1.0.0.0.SQL";

		private IContainer components;

		/// <summary>
		/// OnAfterInstall fills this in and overwrites the field: {0} is the trimmed target folder
		/// and {1} the database file name.
		/// </summary>
		private string ConnectionString = "Data Source = {0}\\{1};Password=DB_PASSWORD_PLACEHOLDER;Max Database Size=2048;";

		public DataBaseInstaller()
		{
			InitializeComponent();
		}

		protected override void OnBeforeInstall(IDictionary savedState)
		{
			base.OnBeforeInstall(savedState);
            // Trim removes leading and trailing backslashes, so a targetdir of C:\App\ becomes
            // C:\App and the database path becomes C:\App\zennomex.sdf.
            string targetdir = Context.Parameters["targetdir"].Trim('\\');
            string productName = Context.Parameters["productName"];
            // An unrecognised product name throws here, which aborts the install before anything
            // is copied.
            string registPath_Old = GetRegeditPath_Old(GetSetupVerison(productName));
            object obj = RegistryManager.GetValueWithRegView(RegistryHive.LocalMachine, registPath_Old, RegApp_Path, RegistryView.Default);
            if (obj != null)
            {
                string oldDBPath = Path.Combine(obj.ToString(), DataBaseName);
                if (File.Exists(oldDBPath))
                {
                    string targetDataBasePath = Path.Combine(targetdir, DataBaseName);
                    // The case-insensitive comparison stops an old install in the same folder from
                    // being copied onto itself. A copied file replaces any target file, and
                    // OnAfterInstall then upgrades it instead of creating a new one.
                    if (targetDataBasePath.ToUpper() != oldDBPath.ToUpper())
                    {
                        File.Copy(oldDBPath, targetDataBasePath, true);
                    }
                }
            }
            
        }

		protected override void OnAfterInstall(IDictionary savedState)
		{
			base.OnAfterInstall(savedState);
			string targetdir = Context.Parameters["targetdir"].Trim('\\');
			string manufacturer = Context.Parameters["Manufacturer"];
			string productName = Context.Parameters["productName"];
			ConnectionString = string.Format(ConnectionString, targetdir, DataBaseName);
			string targetDataBasePath = Path.Combine(targetdir, DataBaseName);
			string targetCreateDataBaseSqlPath = Path.Combine(targetdir, CreateDataBaseSqlFile);
			//创建数据库
			if (!File.Exists(targetDataBasePath))
			{
				SqlCeEngine engine = new SqlCeEngine(ConnectionString);
				engine.CreateDatabase();
				List<string> sqlList = GetSqlFromTextFileToCollection(targetCreateDataBaseSqlPath);
				Database database = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);
				database.ExecuteUpdate(sqlList);
				Thread.Sleep(20000);
				Application.DoEvents();
			}
			//升级数据库（新建的或从旧版本拷来的）
			string message;
			DataUpdate du = new DataUpdate(ConnectionString, targetdir);
			// Schema upgrades take precedence because UpdateDataBase also applies a newer COMMON
			// data script, so the data-package path runs only when no schema script is pending.
			// Failures propagate as exceptions and the returned messages are not used.
			if (du.IsNeedUpdate())
			{
				du.UpdateDataBase(out message);
			}
			else if (du.IsNeedUpdateDataPackage())
			{
				du.UpdateDataPackage(out message);
			}
			//修改config文件
			try
			{
				string setupVerison = GetSetupVerison(productName);
				string targetConfigPath = Path.Combine(targetdir, ConfigFileName);
				if (File.Exists(targetConfigPath))
				{
				    // The attributes are cleared so the document can be saved, then set again; the
				    // later call leaves ReadOnly as the file's only attribute.
				    File.SetAttributes(targetConfigPath, FileAttributes.Normal);
                    ConfigFileManager mng = new ConfigFileManager();
					const string value = @"Data Source=|DataDirectory|\zennomex.sdf;Persist Security Info=True;Password=ENCRYPTED_DB_PASSWORD_PLACEHOLDER;Max Database Size=2048;";
					// ADO.NET resolves the |DataDirectory| token at run time from the AppDomain's
					// DataDirectory value, so the stored string holds no fixed folder.
					mng.ChangeConfigInfo(targetConfigPath, setupVerison, value);
                    File.SetAttributes(targetConfigPath, FileAttributes.ReadOnly);
				}
				else
				{
					throw new InstallException("没有找到配置文件信息！");
				}
				//写注册表
				RegistryManager.SetValueWithRegView(RegistryHive.LocalMachine, string.Format(@"Software\{0}\{1}", manufacturer, productName), RegDBPathKey, targetDataBasePath, RegistryValueKind.String, RegistryView.Default);
				RegistryManager.SetValueWithRegView(RegistryHive.LocalMachine, string.Format(@"Software\{0}\{1}", manufacturer, productName), RegInstallPathKey, targetdir, RegistryValueKind.String, RegistryView.Default);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// 文本文件中读取执行SQL脚本
		/// </summary>
		/// <param name="ssqlFilePath">SQL文件全名</param>
		private List<string> GetSqlFromTextFileToCollection(string ssqlFilePath)
		{
			// Every semicolon ends a statement and the text after the last one is dropped, so A;B;
			// yields A and B while A;B yields only A. The file is read in the system's default
			// ANSI code page.
			List<string> list = new List<string>();


			string ssql = "";
			using (StreamReader sr = new StreamReader(ssqlFilePath, Encoding.Default))
			{
				ssql = sr.ReadToEnd();

				string[] arraySQL = ssql.Split(';');

				for (int i = 0; i < arraySQL.Length - 1; i++)
				{
					list.Add(arraySQL[i].ToString());
				}
				sr.Close();
			}
			return list;
		}

		private static string GetSetupVerison(string productName)
		{
			string setupVerison = "";
			// The product name must contain a full-width dash, and the trimmed text after the
			// first dash selects one of three codes. A name without that dash throws
			// IndexOutOfRangeException.
			switch (productName.Split("－".ToCharArray())[1].Trim())
			{
				case "普通单位版":
					setupVerison = "ptdw";
					break;
				case "街道版":
					setupVerison = "jd";
					break;
				case "职介人才版":
					setupVerison = "zjrc";
					break;
				default:
					throw new InstallException("不能判断安装程序版本！");
			}
			return setupVerison;
		}

		public override void Rollback(IDictionary savedState)
		{
			base.Rollback(savedState);
		}

		private string GetRegeditPath_Old(string version)
		{
			string mRegeditItem = "";
			switch (version.ToUpper())
			{
				case "PTDW":
					mRegeditItem = "Software\\Zalvovik\\Bjsb\\zennomex\\ptdw";
					break;
				case "ZJRC":
					mRegeditItem = "Software\\Zalvovik\\Bjsb\\zennomex\\zjrc";
					break;
				case "JD":
					mRegeditItem = "Software\\Valdetra\\Bjsb\\zennomex\\Jd";
					break;
			}
			return mRegeditItem;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
