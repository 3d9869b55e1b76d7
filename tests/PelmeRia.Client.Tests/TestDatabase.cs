// Test helper: the SQL CE database file that App.config's SQLCE connection string names, built from
// the shipped schema scripts (SQL\*.SQL, split on ';' as DatabaseUpdate runs them).
using System;
using System.Data.SqlServerCe;
using System.IO;

namespace PelmeRia.Client.Tests
{
    internal static class TestDatabase
    {
        private static bool created;

        /// <summary>Runs the statements (after creating the database once from the scripts).</summary>
        public static void Execute(params string[] statements)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string path = Path.Combine(dir, "PelmeRia.Client.Tests.sdf");
            if (!created)
            {
                File.Delete(path);
                new SqlCeEngine("Data Source=" + path).CreateDatabase();
                created = true;
                foreach (string script in new[] { "1.0.0.0.SQL", "COMMON20140301.SQL" })
                {
                    foreach (string sql in File.ReadAllText(Path.Combine(dir, "SQL", script)).Split(';'))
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
