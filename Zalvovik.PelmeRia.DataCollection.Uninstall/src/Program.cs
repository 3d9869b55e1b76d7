/*
 * Picks an edition code and uninstalls the matching product through Windows Installer. The code
 * comes from the single command-line argument or, with no arguments, from the APPINFO setting in
 * the loader's config file next to this executable. The code is mapped to a product GUID, and
 * msiexec is started only if no mutex named DataCollection already exists.
 */
using System;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Xml;

namespace Zalvovik.PelmeRia.DataCollection.Uninstall
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string uninstallArgs = string.Empty;
            string zjrc = "{9166D2B2-1A80-4653-B565-E128E4F724E1}", jd = "{450095AE-E41E-46FD-8475-9750FBD1BC41}"
                , ptdw = "{62CBE4FC-6811-46AD-9B98-768ADE12791D}";

            string unInstallVer = "";

            // Two or more arguments leave the version empty, so the switch falls to its default
            // message.
            if (args.Length == 1)
            {
                unInstallVer = args[0].ToUpper();
            }
            else if (args.Length == 0)
            {
                string path = Path.Combine(Application.StartupPath, "Zalvovik.PelmeRia.DataCollection.Loader.exe.config");
                if (File.Exists(path))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(path);

                    // Keys are compared upper-cased, so "appinfo" also matches. Single throws if
                    // no APPINFO entry exists, or if more than one does.
                    unInstallVer = xmlDoc.SelectNodes("configuration/appSettings/add").Cast<XmlNode>().Single(p => p.Attributes["key"].Value.ToUpper() == "APPINFO").Attributes["value"].Value;

                }
            }

            // For example, the argument "jd" becomes "JD" and selects the jd GUID. An empty or
            // unknown value only shows a hint and exits.
            switch (unInstallVer.ToUpper())
            {
                case "PTDW":
                    uninstallArgs = ptdw;
                    break;
                case "JD":
                    uninstallArgs = jd;
                    break;
                case "ZJRC":
                    uninstallArgs = zjrc;
                    break;
                default:
                    MessageBox.Show("请在快捷方式的参数中指定卸载版本或通过控制面板卸载程序。");
                    return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool note;
            // note is false when a mutex with this name already exists, and that blocks a second
            // launch.
            Mutex m = new Mutex(false, "DataCollection", out note);

            if (note)
            {
                string windowPath = Environment.SystemDirectory;

                // This builds, for example, "/x {450095AE-…}" for JD.
                ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(windowPath, "msiexec.exe"), string.Format("/x {0}", uninstallArgs));
                Process.Start(startInfo);
            }
            else
            {
                MessageBox.Show("系统程序正在运行或者已经运行一个卸载程序，请退出后重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
