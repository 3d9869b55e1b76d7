// The PelmeRia start: the Loader's Main run in its own AppDomain with a copy of the shipped Loader
// config, on a database file that holds nothing yet; the login form is filled in and its message
// boxes answered as a user would.
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;

// The Loader sets the process's current directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelmeRia.Start.Tests
{
    /// <summary>
    /// Runs in the Loader's AppDomain: starts Main and answers what it shows.
    /// </summary>
    public class LoaderDriver : MarshalByRefObject
    {
        public List<string> Messages = new List<string>();
        public List<string> Opened = new List<string>();

        /// <summary>
        /// Whether the main window's menus are walked: every item without sub-items is clicked
        /// (but Exit and Close All), as a user opens each form in turn.
        /// </summary>
        public bool WalkMenus;

        /// <summary>"item: form Property=value" for each child window or dialog an item opened, "item: text" for each message box it showed or error it wrote.</summary>
        public List<string> Menus = new List<string>();

        /// <summary>What the items opened when clicked a second time.</summary>
        public List<string> Reopened = new List<string>();

        /// <summary>The menu items (and separators) of the main window that its edition hides.</summary>
        public List<string> Hidden = new List<string>();

        private static readonly string[] NotClicked = { "mnuFileExit", "closeAllToolStripMenuItem" };

        /// <summary>The properties through which the main windows tell a form what to show.</summary>
        private static readonly string[] ChildProperties = { "FLAG", "DataSource", "MedicalType", "IsGS", "VALLENORType", "FROM_type", "LocalOrOther" };

        private bool walking;
        private string dialog;

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                if (menu != null)
                {
                    foreach (ToolStripItem sub in Items(menu.DropDownItems))
                    {
                        yield return sub;
                    }
                }
            }
        }

        private static string Describe(Form form)
        {
            string text = form.GetType().FullName;
            foreach (string name in ChildProperties)
            {
                PropertyInfo property = form.GetType().GetProperty(name);
                if (property != null)
                {
                    text += " " + name + "=" + property.GetValue(form, null);
                }
            }
            return text;
        }

        private void Walk(Form main)
        {
            if (main.MainMenuStrip == null)
            {
                return;
            }
            ToolStripItem[] items = Items(main.MainMenuStrip.Items).ToArray();
            Hidden.AddRange(items.Where(i => !i.Available).Select(i => i.Name));
            if (!WalkMenus)
            {
                return;
            }
            walking = true;
            TextWriter console = Console.Out;
            // A dialog that a menu item shows is noted and closed (message boxes are answered by Dialogs).
            Timer dialogs = new Timer { Interval = 100 };
            dialogs.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic) == null).ToArray())
                {
                    dialog = Describe(box);
                    box.Close();
                }
            };
            dialogs.Start();
            // The second round finds each form open already: it adds no child window.
            foreach (List<string> noted in new[] { Menus, Reopened })
            {
                foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>().Where(i => i.DropDownItems.Count == 0 && !NotClicked.Contains(i.Name)))
                {
                    Form[] before = main.MdiChildren;
                    // The main windows write the errors of a form that fails to open to the console only.
                    StringWriter written = new StringWriter();
                    Console.SetOut(written);
                    dialog = null;
                    foreach (string text in DataCollection.Tests.Dialogs.Answer(DialogResult.OK, item.PerformClick))
                    {
                        noted.Add(item.Name + ": " + text);
                    }
                    Console.SetOut(console);
                    if (written.ToString().Length > 0)
                    {
                        noted.Add(item.Name + ": " + written.ToString().Split('\n')[0].TrimEnd());
                    }
                    if (dialog != null && noted == Menus)
                    {
                        noted.Add(item.Name + ": " + dialog);
                    }
                    foreach (Form child in main.MdiChildren.Except(before))
                    {
                        noted.Add(item.Name + ": " + Describe(child));
                    }
                }
            }
            dialogs.Stop();
            dialogs.Dispose();
            walking = false;
        }

        /// <summary>
        /// Runs the Loader's Main. Each login form shown gets the next user/password pair and OK,
        /// or Cancel when the pairs are used up; message boxes are answered OK and their texts kept;
        /// the main window is noted, its menus walked (WalkMenus) and closed.
        /// </summary>
        public void Run(string[] logins)
        {
            int next = 0;
            bool clicking = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form[] forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
                if (walking)
                {
                    return;
                }
                foreach (Form box in forms)
                {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(box));
                        box.DialogResult = DialogResult.OK;
                        box.Close();
                        return;
                    }
                }
                Form login = forms.FirstOrDefault(f => f.Name == "LoginForm");
                if (login != null)
                {
                    if (clicking || login.DialogResult != DialogResult.None)
                    {
                        return;
                    }
                    string button = "btnCancel";
                    if (next < logins.Length)
                    {
                        login.Controls["txtUserId"].Text = logins[next];
                        login.Controls["txtPassword"].Text = logins[next + 1];
                        next += 2;
                        button = "btnOK";
                    }
                    clicking = true;
                    login.BeginInvoke(new MethodInvoker(() =>
                    {
                        ((Button)login.Controls[button]).PerformClick();
                        clicking = false;
                    }));
                    return;
                }
                foreach (Form main in forms.Where(f => !f.IsMdiChild))
                {
                    Opened.Add(main.GetType().FullName);
                    Walk(main);
                    main.Close();
                }
            };
            timer.Start();
            try
            {
                Assembly.Load("Zalvovik.PelmeRia.DataCollection.Loader").EntryPoint.Invoke(null, null);
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        public string AppInfo
        {
            get { return AppVersionInfo.App_info; }
        }

        public string[] Operator
        {
            get { return new[] { OperatorInfo.OperatorId, OperatorInfo.UserName, OperatorInfo.CorpSn, OperatorInfo.AllCorps == null ? null : "AllCorps" }; }
        }
    }

    public class StartTests
    {
        /// <summary>
        /// A folder with an empty database and a copy of the shipped Loader config in which the
        /// given appSettings are changed; returns the Loader's AppDomain on that config and folder.
        /// </summary>
        internal static AppDomain LoaderDomain(out string dir, params string[] settings)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            dir = Path.Combine(Path.GetTempPath(), "pelmeria-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            new SqlCeEngine("Data Source=" + Path.Combine(dir, "zennomex.sdf")).CreateDatabase();

            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(bin, "Zalvovik.PelmeRia.DataCollection.Loader.exe.config"));
            for (int i = 0; i < settings.Length; i += 2)
            {
                config.SelectSingleNode("configuration/appSettings/add[@key='" + settings[i] + "']/@value").Value = settings[i + 1];
            }
            string configFile = Path.Combine(dir, "Loader.config");
            config.Save(configFile);

            AppDomain domain = AppDomain.CreateDomain("Loader", null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = configFile });
            domain.SetData("DataDirectory", dir);
            return domain;
        }

        internal static LoaderDriver Driver(AppDomain domain)
        {
            return (LoaderDriver)domain.CreateInstanceAndUnwrap(typeof(LoaderDriver).Assembly.FullName, typeof(LoaderDriver).FullName);
        }

        private static object Scalar(string dir, string sql)
        {
            using (SqlCeConnection conn = new SqlCeConnection("Data Source=" + Path.Combine(dir, "zennomex.sdf")))
            {
                conn.Open();
                using (SqlCeCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return cmd.ExecuteScalar();
                }
            }
        }

        [Fact]
        public void StartUpdatesTheDatabaseRefusesABadPasswordAndOpensTheConfiguredMainWindow()
        {
            string dir;
            AppDomain domain = LoaderDomain(out dir, "MainForm", "Zalvovik.PelmeRia.DataCollection.MainForm.AboutBoxForm, Zalvovik.PelmeRia.DataCollection.MainForm");
            try
            {
                LoaderDriver driver = Driver(domain);
                driver.Run(new[] { "Admin", "wrong", "Admin", "admin" });

                // The update step ran the shipped scripts on the empty database.
                Assert.Equal("1.0.0.0", Scalar(dir, "SELECT VER FROM S_DB_VERSION"));
                Assert.Equal("20140301", Scalar(dir, "SELECT DATAVER FROM S_DB_VERSION"));
                Assert.Equal("ptdw", driver.AppInfo);
                Assert.Equal(new[] { "用户名或密码错误，请重新输入！" }, driver.Messages);
                Assert.Equal(new[] { "1", "管理员", "-1", "AllCorps" }, driver.Operator);
                Assert.Equal(new[] { "Zalvovik.PelmeRia.DataCollection.MainForm.AboutBoxForm" }, driver.Opened);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void EmptyUserIsRefusedAndCancelEndsTheStart()
        {
            string dir;
            AppDomain domain = LoaderDomain(out dir);
            try
            {
                LoaderDriver driver = Driver(domain);
                driver.Run(new[] { "", "admin" });

                Assert.Equal(new[] { "用户名不能为空！" }, driver.Messages);
                Assert.Null(driver.Operator[2]);
                Assert.Empty(driver.Opened);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }
}
