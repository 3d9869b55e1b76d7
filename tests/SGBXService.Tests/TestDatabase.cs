// Test helper: the SQL CE database file that App.config's SQLCE connection string names, made from
// the shipped scripts SQL\1.0.0.0.SQL and COMMON20140301.SQL.
using System;
using System.Configuration;
using System.Data.SqlServerCe;
using System.IO;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;

namespace SGBXService.Tests
{
    internal static class TestDatabase
    {
        private static bool created;

        /// <summary>The service as the Loader config names it (appSettings key → "Type,Assembly"), through ServiceAccess.</summary>
        public static T Service<T>(string configKey)
        {
            return ServiceAccess.CreateObject<T>(false, ConfigurationManager.AppSettings[configKey]);
        }

        /// <summary>Runs the statements (after creating the database from the shipped scripts once).</summary>
        public static void Execute(params string[] statements)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SGBXService.Tests.sdf");
            if (!created)
            {
                File.Delete(path);
                new SqlCeEngine("Data Source=" + path).CreateDatabase();
                created = true;
                foreach (string script in new[] { "1.0.0.0.SQL", "COMMON20140301.SQL" })
                {
                    Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQL", script))
                        .Split(new[] { ";\r\n", ";\n" }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            using (SqlCeConnection conn = new SqlCeConnection("Data Source=" + path))
            {
                conn.Open();
                foreach (string sql in statements)
                {
                    if (sql.Trim().Length == 0)
                    {
                        continue;
                    }
                    using (SqlCeCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = sql.Trim().TrimEnd(';');
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
