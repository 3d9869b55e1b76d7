// Test helper: the SQL CE database file that App.config's SQLCE connection string names, made from the
// shipped scripts (DatabaseUpdate SQL\1.0.0.0.SQL and COMMON20140301.SQL).
using System;
using System.Data.SqlServerCe;
using System.IO;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;

namespace PelmeRia.Core.Tests
{
    internal static class TestDatabase
    {
        private const string Assembly = "Zalvovik.PelmeRia.DataCollection.SqlCeService";
        private static bool created;

        /// <summary>The service as the Loader config names it ("Type,Assembly"), through ServiceAccess.</summary>
        public static T Service<T>(string className)
        {
            return ServiceAccess.CreateObject<T>(false, Assembly + "." + className + "," + Assembly);
        }

        /// <summary>Runs the statements (after creating the database once).</summary>
        public static void Execute(params string[] statements)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PelmeRia.Core.Tests.sdf");
            if (!created)
            {
                File.Delete(path);
                File.WriteAllBytes(path, new byte[0]);
                created = true;
                string sqlFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Zalvovik.PelmeRia.DataCollection.DatabaseUpdate", "SQL");
                foreach (string script in new[] { "1.0.0.0.SQL", "COMMON20140301.SQL" })
                {
                    foreach (string sql in File.ReadAllText(Path.Combine(sqlFolder, script)).Split(';'))
                    {
                        if (sql.Trim().Length > 0) Execute(sql);
                    }
                }
            }
            using (SqlCeConnection conn = new SqlCeConnection("Data Source=" + path))
            {
                conn.Open();
                foreach (string sql in statements)
                {
                    using (SqlCeCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
