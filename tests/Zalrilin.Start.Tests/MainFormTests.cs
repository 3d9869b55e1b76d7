// The main windows (017) opened from the start window after the login, opening the forms of their
// menus: FormInstance keeps one child per form type; FormInstance with a property (SjcjMainForm's
// second overload, SgbxMainForm's SGBXFormInstance) keeps one child per type and property value.
using System;
using Xunit;

namespace Zalrilin.Start.Tests
{
    public class MainFormTests
    {
        /// <summary>Starts the given edition, logs in, clicks the start window's button and the menu items; returns the messages shown and the windows opened.</summary>
        private static string[] Start(string appInfo, string button, string[] clicks, string childProperty, out string[] messages, out string database)
        {
            AppDomain domain = StartTests.LoaderDomain(out database, "appInfo", appInfo);
            try
            {
                LoaderDriver driver = StartTests.Driver(domain);
                driver.Buttons = new[] { button };
                driver.Clicks = clicks;
                driver.ChildProperty = childProperty;
                driver.Run(new[] { "Admin", "admin" });
                messages = driver.Messages.ToArray();
                return driver.Opened.ToArray();
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void SjcjMainFormOpensOneChildPerFormAndPerOpenType()
        {
            // 学校版：缴费菜单可见
            string[] messages;
            string database;
            string[] opened = Start("school", "btnSjcj", new[] { "mnuBasicInfoDeptMan", "mnuBasicInfoDeptMan", "mnuFundConfirmExport", "mnuSubsidyConfirmExport", "mnuFundConfirmExport" }, "OpenType", out messages, out database);

            Assert.Empty(messages);
            Assert.Equal(new[]
            {
                "Zalvovik.Zalrilin.DataCollection.MainForm.SjcjMainForm",
                "Zalvovik.Zalrilin.DataCollection.BizForm.DeptListForm",
                "Zalvovik.Zalrilin.DataCollection.BizForm.Fund.FeeExportForm=0",
                "Zalvovik.Zalrilin.DataCollection.BizForm.Fund.FeeExportForm=1"
            }, opened);
            // 访问路径只由不带属性的 FormInstance 记录，且只在新建窗体时记录
            Assert.Equal(1, StartTests.Rows(database, "SELECT ID FROM S_USERROUTE WHERE OPERATORSN = 1").Count);
        }

        [Fact]
        public void SgbxMainFormOpensOneChildPerFormAndPerDataSource()
        {
            string[] messages;
            string database;
            string[] opened = Start("street", "btnSgbx", new[] { "mnuInput_MZTSB_LR", "mnuInput_MZTSB_LR", "mnuQueryAppTab", "mnuTreatApproveTable", "mnuQueryAppTab" }, "DataSource", out messages, out database);

            Assert.Empty(messages);
            Assert.Equal(new[]
            {
                "Zalvovik.Zalrilin.DataCollection.MainForm.SgbxMainForm",
                "Zalvovik.Zalrilin.DataCollection.BizForm.InputDiagExchangeInfoForm",
                "Zalvovik.Zalrilin.DataCollection.BizForm.QueryApproveHistoryForm=0",
                "Zalvovik.Zalrilin.DataCollection.BizForm.QueryApproveHistoryForm=2"
            }, opened);
        }

        [Fact]
        public void MjcjMainFormOpensItsForm()
        {
            string[] messages;
            string database;
            string[] opened = Start("mj", "btnMJRYCJ", new[] { "tmsiMJDataExport", "tmsiMJDataExport" }, null, out messages, out database);

            Assert.Empty(messages);
            Assert.Equal(new[]
            {
                "Zalvovik.Zalrilin.DataCollection.MainForm.MJCJMainForm",
                "Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ.MJDataExportForm"
            }, opened);
        }
    }
}
