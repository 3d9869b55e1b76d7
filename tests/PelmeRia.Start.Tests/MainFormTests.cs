// The main windows (021) opening the forms of their menus, after the Loader's start and login:
// FormInstance keeps one child per form type (and per property value, as SjcjMainForm's second
// overload and SgbxMainForm's SGBXFormInstance do).
using System;
using Xunit;

namespace PelmeRia.Start.Tests
{
    public class MainFormTests
    {
        private static LoaderDriver Start(string[] clicks, string childProperty, params string[] settings)
        {
            string dir;
            AppDomain domain = StartTests.LoaderDomain(out dir, settings);
            try
            {
                LoaderDriver driver = StartTests.Driver(domain);
                driver.Clicks = clicks;
                driver.ChildProperty = childProperty;
                driver.Run(new[] { "Admin", "admin" });
                return driver;
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void SjcjMainFormOpensOneChildPerFormAndPerFlag()
        {
            // The shipped config: ptdw with SjcjMainForm.
            LoaderDriver driver = Start(new[] { "mnuDataExchangeLossPeeImport", "mnuDataExchangeLossPeeImport", "mnuDataExchangeNoPeeImport", "mnuQueryInfoFormFile", "mnuQueryInfoFormFile" }, "FLAG");

            Assert.Empty(driver.Messages);
            Assert.Equal(new[]
            {
                "Zalvovik.PelmeRia.DataCollection.MainForm.SjcjMainForm",
                "Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH.ImportLossPeeForm=0",
                "Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH.ImportLossPeeForm=1",
                "Zalvovik.PelmeRia.DataCollection.BizForm.SGBX.Query.QueryInfoFormFileForm"
            }, driver.Opened);
        }

        [Fact]
        public void EmptyMainFormKeyOpensTheEditionsWindowWhichOpensOneChildPerProperty()
        {
            // The installer leaves MainForm empty for zjrc: the edition implies SgbxMainForm.
            LoaderDriver driver = Start(new[] { "mnuSYNormalQueryExportHistory", "mnuSYInhQueryExportHistory", "mnuSYNormalQueryExportHistory" }, "FROM_type", "appInfo", "zjrc", "MainForm", "");

            Assert.Equal(new[]
            {
                "Zalvovik.PelmeRia.DataCollection.MainForm.SgbxMainForm",
                "Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.VALLENORQueryHandExportHistoryForm=3",
                "Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR.VALLENORQueryHandExportHistoryForm=4"
            }, driver.Opened);
        }
    }
}
