/*
 * Acts as the program entry point. It takes a named mutex, sets visual styles and the working
 * directory, and loads the version setting before any form. It then runs a database or
 * data-package update, shows the login dialog and runs the main form picked by configuration or
 * version. This order matters: an update failure or a cancelled login returns before any main form
 * is created.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;

namespace Zalvovik.PelmeRia.DataCollection.Loader
{
    static class Program
    {
        /// <summary>
        /// 普通单位版的主窗体（数据采集）
        /// </summary>
        private const string SjcjMainForm = "Zalvovik.PelmeRia.DataCollection.MainForm.SjcjMainForm, Zalvovik.PelmeRia.DataCollection.MainForm";

        /// <summary>
        /// 街道版、职介人才版的主窗体（手工报销）
        /// </summary>
        private const string SgbxMainForm = "Zalvovik.PelmeRia.DataCollection.MainForm.SgbxMainForm, Zalvovik.PelmeRia.DataCollection.MainForm";

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool createdNew;
            // 卸载程序以此互斥量判断程序是否正在运行
            Mutex mutex = new Mutex(true, "DataCollection", out createdNew);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 数据库升级读取程序目录下的 SQL 文件夹
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            // 版本信息须在任何窗体加载之前设置
            AppVersionInfo.App_info = ConfigurationManager.AppSettings["appInfo"];

            //升级数据库
            try
            {
                string message;
                DatabaseUpdate.DatabaseUpdate update = new DatabaseUpdate.DatabaseUpdate();
                // A schema update takes precedence; the data package is checked only when no
                // schema update is needed. The returned message is not shown.
                if (update.isNeedUpdate())
                {
                    update.UpdateDataBase(out message);
                }
                else if (update.isNeedUpdateDataPackage())
                {
                    update.UpdateDataPackage(out message);
                }
            }
            catch (Exception ex)
            {
                // Shows the innermost exception's message, then exits before the login dialog.
                MessageBox.Show(ex.GetBaseException().Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //登录
            using (LoginForm login = new LoginForm())
            {
                // Only Cancel stops startup; any other result goes on to the main form.
                if (login.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
            }

            Application.Run(OpenMainForm());
            // Keeps the mutex reachable until Application.Run returns, so it is not collected and
            // released while the main form runs.
            GC.KeepAlive(mutex);
        }

        /// <summary>
        /// 打开配置文件 MainForm 指定的主窗体（"类型, 程序集"）；未指定时按版本选择。
        /// 主窗体有静态 Instance(Form) 时由它创建并显示。
        /// </summary>
        private static Form OpenMainForm()
        {
            // The setting is "type, assembly"; when it is absent, IsPtdw picks between the two
            // constants.
            string mainForm = ConfigurationManager.AppSettings["MainForm"];
            if (string.IsNullOrEmpty(mainForm))
            {
                mainForm = AppVersionInfo.IsPtdw() ? SjcjMainForm : SgbxMainForm;
            }

            // The true argument makes an unknown type name throw instead of returning null.
            Type type = Type.GetType(mainForm, true);
            // Looks only for a public static Instance taking one Form parameter; other overloads
            // fall through to Activator, which needs a public parameterless constructor.
            MethodInfo instance = type.GetMethod("Instance", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(Form) }, null);
            if (instance == null)
            {
                return (Form)Activator.CreateInstance(type);
            }
            // Instance is called with a null argument and must create and show the form. The form
            // is then found in Application.OpenForms, and First throws if no open form has this
            // type.
            instance.Invoke(null, new object[] { null });
            return Application.OpenForms.Cast<Form>().First(f => f.GetType() == type);
        }
    }
}
