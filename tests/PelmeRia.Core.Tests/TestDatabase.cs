// Test helper: the SQL CE database file that App.config's SQLCE connection string names, with the
// tables these tests use.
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

        private static readonly string[] Tables =
        {
            "CREATE TABLE S_USER (OPERATORSN INT, USERID NVARCHAR(20), PASSWORD NVARCHAR(50), NAME NVARCHAR(50), CORPSN NUMERIC(12,0), STATUS NVARCHAR(1))",
            "CREATE TABLE M_CORPORATION_COMMON (CORPSN NUMERIC(12,0) PRIMARY KEY, SSN NVARCHAR(20), NAME NVARCHAR(100), CORPTYPE NVARCHAR(2), STATUS NVARCHAR(1))",
            "CREATE TABLE S_SYSTEM_ID (ITEM_NAME NVARCHAR(50) PRIMARY KEY, ITEM_SYSTEM_ID NUMERIC(12,0))",
            "CREATE TABLE M_DEPARTMENT (ID NUMERIC(12,0) PRIMARY KEY, NAME NVARCHAR(50), CORP_BELONG NUMERIC(12,0))",
            "CREATE TABLE M_PERSON_COMMON (PSNSN NUMERIC(12,0) PRIMARY KEY, IDCARD NVARCHAR(18), NAME NVARCHAR(50))",
            "CREATE TABLE M_PSNSSINFO (PSNSN NUMERIC(12,0), SSTYPE NVARCHAR(2), PSNSSSTATE NVARCHAR(1))",
            "CREATE TABLE D_PSNSSSTATE (CODE NVARCHAR(2), NAME NVARCHAR(50), STATUS NVARCHAR(1))",
            "CREATE TABLE D_SSTYPE (CODE NVARCHAR(2), NAME NVARCHAR(50), STATUS NVARCHAR(1))",
            "CREATE TABLE P_SETLTXMONTH (LTXMONTH INT)",
            "CREATE TABLE P_TS_AVERAGESALARY (YEAR INT, AVERAGESALARYBYYEAR NUMERIC(12,2), AVERAGESALARYBYMONTH NUMERIC(12,2))",
            "CREATE TABLE M_VETERANS_PAY_INFO (IDCARD NVARCHAR(18), NAME NVARCHAR(50))",
        };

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
                Execute(Tables);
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
