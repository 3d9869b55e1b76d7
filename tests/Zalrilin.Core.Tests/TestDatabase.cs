// Test helper: the ylyx.mdb that App.config's OLEDB connection string names, made the way the installer
// makes it (Zalrilin DataBaseSetup DataBaseInfo runs SQL\4.9.0.SQL, then SQL\COMMON.SQL), and the services as the facades get them.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using Zalvovik.Zalrilin.DataCollection.ServiceFactory;

namespace Zalrilin.Core.Tests
{
    internal static class TestDatabase
    {
        private static bool created;

        /// <summary>The service that the config key names ("Type,Assembly"), through ServiceAccess, as the Zalrilin Facade facades do.</summary>
        public static T Service<T>(string configKey)
        {
            return ServiceAccess.CreateObject<T>(false, ConfigurationManager.AppSettings[configKey]);
        }

        /// <summary>Runs the statements in one transaction (after creating the database once).</summary>
        public static void Execute(params string[] statements)
        {
            if (!created)
            {
                Create();
                created = true;
            }
            OleDbHelper.ExecuteUpdate(statements);
        }

        public static DataTable Query(string sql)
        {
            return OleDbHelper.GetDataSet(sql).Tables[0];
        }

        private static void Create()
        {
            string path = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = OleDbHelper.ConnectionString }["Data Source"].ToString();
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new byte[0]);

            string message;
            DataBaseInfo.DataBaseInfo database = new DataBaseInfo.DataBaseInfo();
            database.UpdateDataBase(Script("4.9.0"), "4.9.0", OleDbHelper.ConnectionString, out message);
            Assert.Equal("", message);
            database.UpdateCommon(Script("COMMON"), OleDbHelper.ConnectionString, out message);
            Assert.Equal("", message);
        }

        /// <summary>The statements of SQL\name.SQL as the installer reads them: each non-empty line not starting with "--".</summary>
        private static List<string> Script(string name)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQL", name + ".SQL");
            return File.ReadAllLines(file).Where(line => line.Trim() != "" && !line.Trim().StartsWith("--")).ToList();
        }
    }
}
