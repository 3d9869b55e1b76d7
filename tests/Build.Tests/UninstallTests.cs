/*
 * Checks which product code the uninstall program passes to msiexec, and that it refuses while the
 * named mutex exists. RunUninstall copies the uninstaller and an msiexec.exe from the test output
 * folder into a new temp folder, optionally writes the loader's config there, and runs the
 * uninstaller under mono with that folder as working directory. It then returns the trimmed text
 * of msiexec.log, which the tests expect to hold "/x" and a product code. The mutex test instead
 * loads the uninstaller into this process and calls its entry point directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DataCollection.Tests
{
    public class UninstallTests
    {
        const string UninstallExe = "Zalvovik.PelmeRia.DataCollection.Uninstall.exe";

        /// <summary>
        /// The folder name carries a new GUID, so no call sees an old log or config. The process
        /// must end within 60 seconds. The log is then looked for up to 100 times, 100 ms apart
        /// (about 10 seconds), and File.ReadAllText throws if it never appears.
        /// </summary>
        static string RunUninstall(string args, string loaderConfig)
        {
            string dir = Path.Combine(Path.GetTempPath(), "uninstall-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(bin, UninstallExe), Path.Combine(dir, UninstallExe));
            File.Copy(Path.Combine(bin, "msiexec.exe"), Path.Combine(dir, "msiexec.exe"));
            if (loaderConfig != null)
                File.WriteAllText(Path.Combine(dir, "Zalvovik.PelmeRia.DataCollection.Loader.exe.config"), loaderConfig);
            var start = new ProcessStartInfo("mono", UninstallExe + " " + args) { WorkingDirectory = dir, UseShellExecute = false };
            using (Process p = Process.Start(start)) Assert.True(p.WaitForExit(60000));
            string log = Path.Combine(dir, "msiexec.log");
            for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
            return File.ReadAllText(log).Trim();
        }

        [Fact]
        public void ArgumentChoosesTheProductCode()
        {
            Assert.Equal("/x {62CBE4FC-6811-46AD-9B98-768ADE12791D}", RunUninstall("ptdw", null));
        }

        [Fact]
        public void LoaderConfigAppInfoChoosesTheProductCode()
        {
            // The argument is empty here, so the appInfo setting in the loader config is what must
            // select the code; the test above passes no config.
            string config = "<configuration><appSettings><add key=\"appInfo\" value=\"JD\" /></appSettings></configuration>";
            Assert.Equal("/x {450095AE-E41E-46FD-8475-9750FBD1BC41}", RunUninstall("", config));
        }

        [Fact]
        public void RefusesWhileTheProgramHoldsTheMutex()
        {
            bool created;
            // The test creates the mutex named "DataCollection" without taking ownership of it
            // (false). Main runs inside this process, so Dialogs.Answer can reply OK to its
            // message box and return the text shown.
            using (var running = new Mutex(false, "DataCollection", out created))
            {
                MethodInfo main = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UninstallExe)).EntryPoint;
                var messages = Dialogs.Answer(DialogResult.OK, () => main.Invoke(null, new object[] { new[] { "ZJRC" } }));
                Assert.Equal(new[] { "系统程序正在运行或者已经运行一个卸载程序，请退出后重试！" }, messages);
            }
        }
    }
}
