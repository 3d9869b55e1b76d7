/*
 * Starts the desktop client. Rendering defaults are set before any window exists, and the working
 * directory moves to the executable's folder so the relative database path resolves. The appInfo
 * setting is copied into AppVersionInfo, and EntryForm then runs as the main window until it
 * closes.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.MainForm;

namespace Zalvovik.Zalrilin.DataCollection.Loader
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 数据库文件（连接串中的 ylyx.mdb）在程序目录下
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            // 版本信息（school | street | mj）须在入口窗体加载之前设置
            AppVersionInfo.App_info = ConfigurationManager.AppSettings["appInfo"];

            Application.Run(new EntryForm());
        }
    }
}
