// The Zalrilin start: the Loader's Main run in its own AppDomain with a copy of the shipped Loader
// config (its OLEDB entry pointed at a database made from the shipped scripts, as the installer makes
// it); the login form is filled in, message boxes are answered and the start window's buttons clicked
// as a user would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;

// The Loader sets the process's current directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalrilin.Start.Tests
{
    /// <summary>
    /// Runs in the Loader's AppDomain: starts Main and answers what it shows.
    /// </summary>
    public class LoaderDriver : MarshalByRefObject
    {
        public List<string> Messages = new List<string>();
        public List<string> Opened = new List<string>();

        /// <summary>The start window's title and visible module buttons, as the login form found them.</summary>
        public string EntryTitle;
        public string[] EntryButtons;

        /// <summary>Start window buttons clicked after the login, menu items clicked in each main window, and the child property noted with each child.</summary>
        public string[] Buttons = new string[0];
        public string[] Clicks = new string[0];
        public string ChildProperty;

        /// <summary>
        /// When set, every shown menu item of each main window (drop-downs walked, items named in Skip left out) is clicked in
        /// turn; each window it opens is noted as "item=form" (MDI children are closed again, dialogs are closed).
        /// </summary>
        public bool ClickAll;
        public string[] Skip = new string[0];
        private string clicking;

        /// <summary>
        /// Runs the Loader's Main. Each login form shown gets the next user/password pair and OK,
        /// or Cancel when the pairs are used up; message boxes are answered OK and their texts kept.
        /// After the login the start window's buttons are clicked in turn; each main window is noted
        /// with its MDI children after the clicks and closed; then the start window is closed.
        /// </summary>
        public void Run(string[] logins)
        {
            int next = 0;
            int button = 0;
            bool busy = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form[] forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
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
                Form dialog = clicking == null ? null : forms.FirstOrDefault(f => f.Modal && f.Name != "LoginForm");
                if (dialog != null)
                {
                    Opened.Add(clicking + "=" + dialog.GetType().FullName);
                    dialog.DialogResult = DialogResult.Cancel;
                    dialog.Close();
                    return;
                }
                if (busy)
                {
                    return;
                }
                Form entry = forms.FirstOrDefault(f => f.Name == "EntryForm");
                Form login = forms.FirstOrDefault(f => f.Name == "LoginForm");
                if (login != null)
                {
                    if (login.DialogResult != DialogResult.None)
                    {
                        return;
                    }
                    if (EntryButtons == null && entry != null)
                    {
                        EntryTitle = entry.Text;
                        EntryButtons = entry.Controls.OfType<Button>().Where(b => b.Visible && b.Name.StartsWith("btn") && b.Name != "btnExit").Select(b => b.Name).OrderBy(n => n).ToArray();
                    }
                    string click = "btnCancel";
                    if (next < logins.Length)
                    {
                        login.Controls["txtUserId"].Text = logins[next];
                        login.Controls["txtPassword"].Text = logins[next + 1];
                        next += 2;
                        click = "btnOK";
                    }
                    busy = true;
                    login.BeginInvoke(new MethodInvoker(() =>
                    {
                        ((Button)login.Controls[click]).PerformClick();
                        busy = false;
                    }));
                    return;
                }
                if (entry == null)
                {
                    return;
                }
                Form main = forms.FirstOrDefault(f => !f.IsMdiChild && f != entry);
                if (main == null && button >= Buttons.Length)
                {
                    entry.Close();
                    return;
                }
                // Clicks run outside the tick, so that the tick answers the message boxes and dialogs they show.
                busy = true;
                entry.BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        if (main == null)
                        {
                            ((Button)entry.Controls[Buttons[button++]]).PerformClick();
                            return;
                        }
                        Opened.Add(main.GetType().FullName);
                        foreach (string name in Clicks)
                        {
                            ToolStripItem item = Find(main.MainMenuStrip.Items, name);
                            if (item != null)
                            {
                                item.PerformClick();
                            }
                        }
                        if (ClickAll)
                        {
                            foreach (ToolStripMenuItem item in Leaves(main.MainMenuStrip.Items).Where(i => i.Available && !Skip.Contains(i.Name)).ToArray())
                            {
                                Form[] before = main.MdiChildren;
                                clicking = item.Name;
                                item.PerformClick();
                                clicking = null;
                                foreach (Form child in main.MdiChildren.Except(before).ToArray())
                                {
                                    Opened.Add(item.Name + "=" + Child(child));
                                    child.Close();
                                }
                            }
                        }
                        foreach (Form child in main.MdiChildren)
                        {
                            Opened.Add(Child(child));
                        }
                        main.Close();
                    }
                    finally
                    {
                        busy = false;
                    }
                }));
            };
            timer.Start();
            try
            {
                Assembly.Load("Zalvovik.Zalrilin.DataCollection.Loader").EntryPoint.Invoke(null, null);
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>The form's type, with the value of ChildProperty where the form has it.</summary>
        private string Child(Form child)
        {
            PropertyInfo property = ChildProperty == null ? null : child.GetType().GetProperty(ChildProperty);
            return child.GetType().FullName + (property == null ? "" : "=" + property.GetValue(child, null));
        }

        /// <summary>The menu items without drop-down items, among the items and their drop-downs.</summary>
        private static IEnumerable<ToolStripMenuItem> Leaves(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                if (item.DropDownItems.Count == 0)
                {
                    yield return item;
                }
                foreach (ToolStripMenuItem leaf in Leaves(item.DropDownItems))
                {
                    yield return leaf;
                }
            }
        }

        /// <summary>The menu item of that name among the items and their drop-downs (Mono's Items.Find does not search the drop-downs).</summary>
        private static ToolStripItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripItem found = item.Name == name ? item : item is ToolStripDropDownItem ? Find(((ToolStripDropDownItem)item).DropDownItems, name) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public string AppInfo
        {
            get { return AppVersionInfo.App_info; }
        }

        public string[] Operator
        {
            get { return new[] { OperatorInfo.OperatorId, OperatorInfo.UserName, OperatorInfo.CorpSn }; }
        }
    }

    public class StartTests
    {
        /// <summary>
        /// A folder with a database made as the installer makes it (SQL\4.9.0.SQL on an empty file,
        /// then SQL\COMMON.SQL) and a copy of the shipped Loader config with its OLEDB entry pointed
        /// at that database and the given appSettings changed; returns the Loader's AppDomain on
        /// that config.
        /// </summary>
        internal static AppDomain LoaderDomain(out string database, params string[] settings)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "zalrilin-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            database = Path.Combine(dir, "ylyx.mdb");
            File.WriteAllBytes(database, new byte[0]);
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + database + ";";
            string message;
            DataBaseInfo.DataBaseInfo setup = new DataBaseInfo.DataBaseInfo();
            setup.UpdateDataBase(Script(bin, "4.9.0"), "4.9.0", connectionString, out message);
            Assert.Equal("", message);
            setup.UpdateCommon(Script(bin, "COMMON"), connectionString, out message);
            Assert.Equal("", message);

            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(bin, "Zalvovik.Zalrilin.DataCollection.Loader.exe.config"));
            config.SelectSingleNode("configuration/connectionStrings/add[@name='OLEDB']/@connectionString").Value = connectionString;
            for (int i = 0; i < settings.Length; i += 2)
            {
                config.SelectSingleNode("configuration/appSettings/add[@key='" + settings[i] + "']/@value").Value = settings[i + 1];
            }
            string configFile = Path.Combine(dir, "Loader.config");
            config.Save(configFile);

            return AppDomain.CreateDomain("Loader", null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = configFile });
        }

        /// <summary>The statements of SQL\name.SQL as the installer reads them: each non-empty line not starting with "--".</summary>
        private static List<string> Script(string bin, string name)
        {
            return File.ReadAllLines(Path.Combine(bin, "SQL", name + ".SQL")).Where(line => line.Trim() != "" && !line.Trim().StartsWith("--")).ToList();
        }

        internal static LoaderDriver Driver(AppDomain domain)
        {
            return (LoaderDriver)domain.CreateInstanceAndUnwrap(typeof(LoaderDriver).Assembly.FullName, typeof(LoaderDriver).FullName);
        }

        internal static List<string> Rows(string database, string sql)
        {
            List<string> rows = new List<string>();
            using (OleDbConnection conn = new OleDbConnection("Data Source=" + database))
            {
                conn.Open();
                using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader[i]))));
                    }
                }
            }
            return rows;
        }

        [Fact]
        public void SchoolStartRefusesABadPasswordThenLogsTheOperatorIn()
        {
            string database;
            AppDomain domain = LoaderDomain(out database, "appInfo", "school");
            try
            {
                LoaderDriver driver = Driver(domain);
                driver.Run(new[] { "Admin", "wrong", "Admin", "admin" });

                Assert.Equal("school", driver.AppInfo);
                Assert.Equal("北京市医疗保险学校管理子系统（城乡居民）", driver.EntryTitle);
                Assert.Equal(new[] { "btnSgbx", "btnSjcj" }, driver.EntryButtons);
                Assert.Equal(new[] { "用户名或密码错误，请重新输入！" }, driver.Messages);
                Assert.Equal(new[] { "1", "管理员", "-1" }, driver.Operator);
                // 登录日志：先一条不成功（0，无操作员），再一条成功（1）
                Assert.Equal(new[] { "|0|Admin", "1|1|Admin" }, Rows(database, "SELECT OPERATORSN, STATUS, USERNAME FROM S_LOGIN ORDER BY ID"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void MjStartShowsOnlyTheExemptCaptureButtonRefusesAnEmptyUserAndCancelEndsTheProgram()
        {
            string database;
            AppDomain domain = LoaderDomain(out database, "appInfo", "mj");
            try
            {
                LoaderDriver driver = Driver(domain);
                driver.Run(new[] { "", "admin" });

                Assert.Equal("mj", driver.AppInfo);
                Assert.Equal(new[] { "btnMJRYCJ" }, driver.EntryButtons);
                Assert.Equal(new[] { "请输入用户名！" }, driver.Messages);
                Assert.Null(driver.Operator[2]);
                Assert.Empty(driver.Opened);
                Assert.Empty(Rows(database, "SELECT ID FROM S_LOGIN"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }
}
