// Tests of the PelmeRia database setup: PelmeRia DataBaseSetup DataBaseInstaller run the way the installer host runs
// it, and DatabaseUpdate bringing an older database up to date.
using System;
using System.Collections;
using System.Configuration.Install;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using System.Xml;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.DataBaseSetup;
using Zalvovik.PelmeRia.DataCollection.DatabaseUpdate;

// The tests change the current directory and |DataDirectory|, which the whole process shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelmeRia.Setup.Tests
{
    /// <summary>
    /// Each test works in a new temp folder with an SQL subfolder, holding the scripts and, when
    /// needed, a hand-made database. It points |DataDirectory| and the current directory at that
    /// folder, then checks the version table through Scalar.
    /// </summary>
    public class SetupTests
    {
        /// <summary>
        /// Loader config with an empty connection string, appInfo and MainForm; the install test
        /// checks that all three are filled in.
        /// </summary>
        private const string LoaderConfig =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n" +
            "  <connectionStrings>\n    <add name=\"SQLCE\" connectionString=\"\" />\n  </connectionStrings>\n" +
            "  <appSettings>\n    <add key=\"appInfo\" value=\"\" />\n    <add key=\"MainForm\" value=\"\" />\n    <add key=\"Remoting\" value=\"false\" />\n  </appSettings>\n" +
            "</configuration>\n";

        private static string NewFolder()
        {
            // lower case: Mono's installer context lower-cases parameter values
            string dir = Path.Combine(Path.GetTempPath(), "pelmeria-setup-" + Guid.NewGuid().ToString("N"));
            // Scripts go into this SQL subfolder, both the copied shipped ones and those the
            // update tests write.
            Directory.CreateDirectory(Path.Combine(dir, "SQL"));
            return dir;
        }

        /// <summary>
        /// Opens a fresh connection for every call, so each statement runs on its own. It serves
        /// reads, setup DDL and updates alike, and returns the first column of the first row, or
        /// null.
        /// </summary>
        private static object Scalar(string dbFile, string sql)
        {
            using (SqlCeConnection conn = new SqlCeConnection("Data Source=" + dbFile))
            {
                conn.Open();
                using (SqlCeCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return cmd.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// What installutil does with an installer: the parameters go into the installer's
        /// InstallContext, then OnBeforeInstall, Install, OnAfterInstall (Mono's Installer.Install
        /// does not call the two hooks itself, so they are called as Mono's installutil calls them).
        /// </summary>
        private static void RunInstall(Installer installer, string targetdir, string productName)
        {
            installer.Context = new InstallContext();
            // The folder is passed with a backslash appended, ending in a separator.
            installer.Context.Parameters["targetdir"] = targetdir + "\\";
            installer.Context.Parameters["Manufacturer"] = "Zalvovik";
            // The product name decides the edition: the street edition gives appInfo jd, and a
            // name without an edition is rejected.
            installer.Context.Parameters["productName"] = productName;
            // One state dictionary is passed to all three calls.
            IDictionary state = new Hashtable();
            try
            {
                // The order is fixed: the before hook, then Install, then the after hook.
                Hook(installer, "OnBeforeInstall", state);
                installer.Install(state);
                Hook(installer, "OnAfterInstall", state);
            }
            catch (TargetInvocationException ex)
            {
                // Invoke wraps whatever a hook throws; rethrowing the inner exception lets a test
                // assert on InstallException itself.
                throw ex.InnerException;
            }
        }

        private static void Hook(Installer installer, string name, IDictionary state)
        {
            // The two hooks are protected, so they are found as non-public instance methods of
            // Installer and invoked with the state as their only argument.
            typeof(Installer).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { state });
        }

        [Fact]
        public void InstallCreatesDatabaseFromShippedScriptsAndWritesLoaderConfig()
        {
            string dir = NewFolder();
            // Copies every script from the test output's SQL folder, so the install runs the
            // shipped scripts.
            foreach (string script in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQL")))
            {
                File.Copy(script, Path.Combine(dir, "SQL", Path.GetFileName(script)));
            }
            string config = Path.Combine(dir, "Zalvovik.PelmeRia.DataCollection.Loader.exe.config");
            File.WriteAllText(config, LoaderConfig);

            // A product name with the street edition, which leads to the appInfo and MainForm
            // values checked below.
            RunInstall(new DataBaseInstaller(), dir, "数据采集－街道版");

            // 1.0.0.0.SQL made the database; the data package (COMMON) ran after it.
            string dbFile = Path.Combine(dir, "zennomex.sdf");
            Assert.Equal("1.0.0.0", Scalar(dbFile, "SELECT VER FROM S_DB_VERSION"));
            Assert.Equal("20140301", Scalar(dbFile, "SELECT DATAVER FROM S_DB_VERSION"));

            // With DATAVER lowered, the Loader's update step runs the shipped data package again over its own rows.
            Scalar(dbFile, "UPDATE S_DB_VERSION SET DATAVER = '20130101'");
            // The update class is pointed at this folder through both process-wide settings.
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            Environment.CurrentDirectory = dir;
            DatabaseUpdate update = new DatabaseUpdate();
            // DATAVER 20130101 is older than the package's 20140301, so an update is needed.
            Assert.True(update.isNeedUpdateDataPackage());
            string message;
            // message is not checked; only the resulting database state is.
            update.UpdateDataPackage(out message);
            Assert.Equal("20140301", Scalar(dbFile, "SELECT DATAVER FROM S_DB_VERSION"));
            // D_SSTYPE holds 5 rows after the package has run twice.
            Assert.Equal(5L, Convert.ToInt64(Scalar(dbFile, "SELECT COUNT(*) FROM D_SSTYPE")));

            XmlDocument doc = new XmlDocument();
            doc.Load(config);
            Assert.Equal("jd", doc.SelectSingleNode("configuration/appSettings/add[@key='appInfo']/@value").Value);
            Assert.Equal("Zalvovik.PelmeRia.DataCollection.MainForm.SgbxMainForm, Zalvovik.PelmeRia.DataCollection.MainForm",
                doc.SelectSingleNode("configuration/appSettings/add[@key='MainForm']/@value").Value);
            // Only the start is checked; the string goes on after the semicolon.
            Assert.StartsWith(@"Data Source=|DataDirectory|\zennomex.sdf;",
                doc.SelectSingleNode("configuration/connectionStrings/add[@name='SQLCE']/@connectionString").Value);
        }

        [Fact]
        public void InstallRejectsProductNameWithoutEdition()
        {
            string dir = NewFolder();
            // A product name without a known edition throws before any database is made, as the
            // file check below confirms.
            InstallException ex = Assert.Throws<InstallException>(() => RunInstall(new DataBaseInstaller(), dir, "数据采集－试用版"));
            Assert.Equal("不能判断安装程序版本！", ex.Message);
            Assert.False(File.Exists(Path.Combine(dir, "zennomex.sdf")));
        }

        /// <summary>
        /// A database at 1.0.0.2 / data 20130101 and scripts around it: older ones are skipped,
        /// newer ones run in version order (1.0.0.10 after 1.0.0.3), then the newer COMMON script.
        /// </summary>
        [Fact]
        public void UpdateDataBaseBringsOlderDatabaseUpToDate()
        {
            string dir = NewFolder();
            File.WriteAllText(Path.Combine(dir, "SQL", "1.0.0.1.SQL"), "INSERT INTO NO_SUCH_TABLE VALUES (1);");
            File.WriteAllText(Path.Combine(dir, "SQL", "1.0.0.3.SQL"), "CREATE TABLE D_TEST (CODE nvarchar(10), NAME nvarchar(50));");
            File.WriteAllText(Path.Combine(dir, "SQL", "1.0.0.10.SQL"), "INSERT INTO D_TEST (CODE, NAME) VALUES ('1', 'a');");
            // Newer than DATAVER 20130101, so it runs after the version scripts and adds the
            // second D_TEST row.
            File.WriteAllText(Path.Combine(dir, "SQL", "COMMON20140301.SQL"), "INSERT INTO D_TEST (CODE, NAME) VALUES ('2', 'b');");
            string dbFile = Path.Combine(dir, "zennomex.sdf");
            // An empty database holding only the version table, made by hand rather than by the
            // installer.
            new SqlCeEngine("Data Source=" + dbFile).CreateDatabase();
            Scalar(dbFile, "CREATE TABLE S_DB_VERSION (VER nvarchar(50), DATAVER nvarchar(50))");
            Scalar(dbFile, "INSERT INTO S_DB_VERSION (VER, DATAVER) VALUES ('1.0.0.2', '20130101')");
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            Environment.CurrentDirectory = dir;

            DatabaseUpdate update = new DatabaseUpdate();
            Assert.True(update.isNeedUpdate());
            string message;
            update.UpdateDataBase(out message);

            // VER becomes the highest script version that ran.
            Assert.Equal("1.0.0.10", Scalar(dbFile, "SELECT VER FROM S_DB_VERSION"));
            Assert.Equal("20140301", Scalar(dbFile, "SELECT DATAVER FROM S_DB_VERSION"));
            Assert.Equal(2L, Convert.ToInt64(Scalar(dbFile, "SELECT COUNT(*) FROM D_TEST")));
            // With both versions raised, nothing is left to update.
            Assert.False(update.isNeedUpdate());
            Assert.False(update.isNeedUpdateDataPackage());
        }

        [Fact]
        public void UpdateDataPackageRunsOnlyNewerCommonScript()
        {
            string dir = NewFolder();
            // A version script at the database's own version and a COMMON script at its own data
            // version both fail if run, so the update must skip them.
            File.WriteAllText(Path.Combine(dir, "SQL", "1.0.0.0.SQL"), "INSERT INTO NO_SUCH_TABLE VALUES (1);");
            File.WriteAllText(Path.Combine(dir, "SQL", "COMMON20130101.SQL"), "INSERT INTO NO_SUCH_TABLE VALUES (1);");
            // This statement changes nothing, so only DATAVER moving to 20140301 shows that the
            // script ran.
            File.WriteAllText(Path.Combine(dir, "SQL", "COMMON20140301.SQL"), "UPDATE S_DB_VERSION SET VER = VER;");
            string dbFile = Path.Combine(dir, "zennomex.sdf");
            new SqlCeEngine("Data Source=" + dbFile).CreateDatabase();
            Scalar(dbFile, "CREATE TABLE S_DB_VERSION (VER nvarchar(50), DATAVER nvarchar(50))");
            Scalar(dbFile, "INSERT INTO S_DB_VERSION (VER, DATAVER) VALUES ('1.0.0.0', '20130101')");
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            Environment.CurrentDirectory = dir;

            DatabaseUpdate update = new DatabaseUpdate();
            Assert.False(update.isNeedUpdate());
            Assert.True(update.isNeedUpdateDataPackage());
            string message;
            update.UpdateDataPackage(out message);

            // The data package leaves VER unchanged.
            Assert.Equal("1.0.0.0", Scalar(dbFile, "SELECT VER FROM S_DB_VERSION"));
            Assert.Equal("20140301", Scalar(dbFile, "SELECT DATAVER FROM S_DB_VERSION"));
        }
    }
}
