// The main windows (Zalrilin MainForm) opened from the start window after the login, opening the forms of their
// menus: FormInstance keeps one child per form type; FormInstance with a property (SjcjMainForm's
// second overload, SgbxMainForm's SGBXFormInstance) keeps one child per type and property value.
// Each start-window button opens its main window, and every shown menu item of each main window opens
// its form (noted "item=form", with no message box).
using System;
using System.Linq;
using Xunit;

namespace Zalrilin.Start.Tests
{
    /// <summary>
    /// Each test runs one edition in its own AppDomain and checks two results: the messages shown,
    /// which must be empty, and the ordered list of opened windows. Entries are compared element by
    /// element, so both order and count matter. A suffix "=n" marks a child window opened with
    /// property value n, and plain names mark children opened without a property.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>Starts the given edition, logs in, clicks the start window's button and the menu items; returns the messages shown and the windows opened.</summary>
        private static string[] Start(string appInfo, string button, string[] clicks, string childProperty, out string[] messages, out string database)
        {
            // Forwards with clickAll false, so only the menu items listed in clicks are pressed,
            // in that order.
            return Start(appInfo, new[] { button }, clicks, childProperty, false, out messages, out database);
        }

        /// <summary>
        /// Builds a fresh loader domain for the edition and configures the driver: buttons to press
        /// in the start window, whether to press every shown item, items to skip, explicit clicks
        /// and the child property to report. It then runs the login and copies the results out to
        /// arrays.
        /// </summary>
        private static string[] Start(string appInfo, string[] buttons, string[] clicks, string childProperty, bool clickAll, out string[] messages, out string database)
        {
            // The edition string ("school", "street" or "mj") is passed under the key "appInfo";
            // the out parameter receives the database this run writes to, which callers can query
            // after the domain is gone.
            AppDomain domain = StartTests.LoaderDomain(out database, "appInfo", appInfo);
            try
            {
                // The driver is obtained through the domain, so everything it records has to be
                // read before the finally block unloads that domain.
                LoaderDriver driver = StartTests.Driver(domain);
                driver.Buttons = buttons;
                driver.ClickAll = clickAll;
                // 退出菜单关闭主窗体
                driver.Skip = new[] { "mnuFileExit" };
                driver.Clicks = clicks;
                // Names the property of a child window whose value is appended as "=n" to its
                // entry in Opened; null leaves entries as bare type names.
                driver.ChildProperty = childProperty;
                // Logs in as Admin with the given password before the buttons and clicks take
                // effect.
                driver.Run(new[] { "Admin", "admin" });
                // Messages and Opened are read inside try, before the domain is unloaded.
                messages = driver.Messages.ToArray();
                return driver.Opened.ToArray();
            }
            finally
            {
                // Runs even when Run throws, so a failing test does not leave its domain loaded
                // for the next one.
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void SjcjMainFormOpensOneChildPerFormAndPerOpenType()
        {
            // 学校版：缴费菜单可见
            string[] messages;
            string database;
            // Five clicks give three children. mnuBasicInfoDeptMan twice yields one DeptListForm.
            // mnuFundConfirmExport, mnuSubsidyConfirmExport and mnuFundConfirmExport again yield
            // FeeExportForm with OpenType 0 and 1 only, so the third click reuses the OpenType 0
            // window. The expected order follows the first click of each.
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
            // Same pattern for the DataSource property. Repeated mnuInput_MZTSB_LR gives one
            // InputDiagExchangeInfoForm. mnuQueryAppTab, mnuTreatApproveTable, mnuQueryAppTab give
            // QueryApproveHistoryForm with DataSource 0 and 2, and the last click reuses the 0
            // window.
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
            // With a null child property, entries carry no "=n" suffix; two clicks on the same
            // item still open MJDataExportForm once.
            string[] opened = Start("mj", "btnMJRYCJ", new[] { "tmsiMJDataExport", "tmsiMJDataExport" }, null, out messages, out database);

            Assert.Empty(messages);
            Assert.Equal(new[]
            {
                "Zalvovik.Zalrilin.DataCollection.MainForm.MJCJMainForm",
                "Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ.MJDataExportForm"
            }, opened);
        }
    
        /// <summary>"item=form" for each pair "item=Name" (Name in BizForm, or in MainForm when it starts with "MainForm.").</summary>
        private static string[] Items(params string[] pairs)
        {
            // Expands the two shorthands. "=~" becomes the BizForm namespace prefix and
            // "=MainForm." becomes the MainForm namespace prefix. For example,
            // "mnuX=~Fund.FeeExportForm=3" becomes "mnuX=…BizForm.Fund.FeeExportForm=3", and the
            // trailing "=3" is untouched because only those two patterns are replaced.
            return pairs.Select(p => p.Replace("=MainForm.", "=Zalvovik.Zalrilin.DataCollection.MainForm.").Replace("=~", "=Zalvovik.Zalrilin.DataCollection.BizForm.")).ToArray();
        }

        /// <summary>The start window's button, then every shown menu item of the main window it opens (but 退出).</summary>
        private static string[] ClickAll(string appInfo, string button, string childProperty, out string[] messages)
        {
            string database;
            // No explicit clicks; clickAll makes the driver press every shown item itself, and in
            // this mode entries are recorded as "item=form" pairs. The database is not needed and
            // is discarded.
            return Start(appInfo, new[] { button }, new string[0], childProperty, true, out messages, out database);
        }

        [Fact]
        public void SjcjMainFormOpensTheFormOfEveryMenuItem()
        {
            // 学校版显示基金收缴菜单，街道版显示参保告知书菜单；其余菜单两版相同
            string[] schoolMessages, streetMessages;
            // Both editions start the same main window, each in its own domain, so the two runs
            // share no static state.
            string[] school = ClickAll("school", "btnSjcj", "OpenType", out schoolMessages);
            string[] street = ClickAll("street", "btnSjcj", "OpenType", out streetMessages);

            Assert.Empty(schoolMessages);
            Assert.Empty(streetMessages);
            // The menu lists are kept in menu order because the expected sequences splice
            // edition-specific items between them at fixed positions.
            string[] basicInfo = Items(
                "mnuBasicInfoCorpInput=~InputCorpInfoFormNew",
                "mnuBasicInfoCorpModify=~Corporation.ChangeCorpInfoFormNew",
                "mnuBasicInfoCorpDel=~DeleteCorpForm",
                "mnuBasicInfoDeptMan=~DeptListForm",
                "mnuBasicInfoPsnInput=~Person.InputPersonInfoForm",
                "mnuBasicInfoPsnModify=~ModiPsnInfoForm",
                "toolStripMenuItem9=~Person.PSNModifyPicForm",
                "mnuBasicInfoPsnDel=~DeletePsnForm",
                "mnuBasicInfoPsnHospChg=~ModifyAppointedHospitalForm",
                "mnuPsnChangeIncrease=~PSNIncreaseForm",
                "mnuPsnChangeDecrease=~PSNDecreaseForm",
                "mnuPsnChangeMoveInside=~PSNMoveInsideForm");
            string[] dataExchange = Items(
                "mnuDataExchangeInnerImport=~InnerDataImportForm",
                "mnuDataExchangeInnerExport=~InnerDataExportForm",
                "mnuDataExchangeExport=~DataExportForm",
                "AddAndDelDataExchangeExport=~DataExportForm",
                "mnuDataExchangeImport=~DataExchange.DataImportForm",
                "mnuPSNInfoExport=~ExportPsnChgInfoForm",
                "mnuHospitalImport=~AppointedHospitalImportForm");
            string[] printStart = Items(
                "mnuPrintT1T2=~PrintCorpBasicInfoForm",
                "mnuPrintT3=~PrintPsnBasicInfoForm",
                "mnuPrintDue=~Report.PrintDueFeePsnListForm",
                "mnuMedicalSubsidy=~PrintPsnListWithMedicalSubsidyForm",
                "mnuPrintPsnHospChg=~PrintAppointedHospitalForm",
                "mnuPrintT6=~PrintPsnChgInfoForm");
            string[] printEnd = Items(
                "mnuPsnIncreasePrint=~PrintPsnIncreaseForm",
                "mnuPsnDecreasePrint=~PrintPsnDecreaseForm",
                "mnuQueryCorpInfo=~QueryCorpInfoForm",
                "mnuQueryPsnInfo=~QueryPsnInfoForm",
                "mnuSysManUser=~UserManagerForm",
                "mnuHelpAbout=MainForm.AboutBoxForm");
            string[] main = { "Zalvovik.Zalrilin.DataCollection.MainForm.SjcjMainForm" };
            // School order: main window, basic info, the two next-year fee items (FeeExportForm
            // opened with OpenType 3), data exchange, then both print groups.
            Assert.Equal(main.Concat(basicInfo)
                .Concat(Items("mnuNextYearFeeStudentList=~Fund.NextYearFeeStudentList", "mnuNextYearFeeStudentListExport=~Fund.FeeExportForm=3"))
                .Concat(dataExchange).Concat(printStart).Concat(printEnd), school);
            // Street order differs in three places: the 参保告知书 item after basic info, its export
            // and import items after data exchange, and its report item between the two print
            // groups.
            Assert.Equal(main.Concat(basicInfo).Concat(Items("CBGZSToolStripMenuItem=~CBGZS.PsnCBGZSForm"))
                .Concat(dataExchange).Concat(Items("CBGZSExportToolStripMenuItem=~CBGZS.CBGZSExportForm", "CBGZSImportToolStripMenuItem=~CBGZS.CBGZSImportForm"))
                .Concat(printStart).Concat(Items("参保告知书报表打印ToolStripMenuItem=~CBGZS.CBGZSReportForm")).Concat(printEnd), street);
        }

        [Fact]
        public void SgbxMainFormOpensTheFormOfEveryMenuItem()
        {
            string[] messages;
            string[] opened = ClickAll("street", "btnSgbx", "DataSource", out messages);

            Assert.Empty(messages);
            // Several items open the same form with the same value, such as
            // InputQiRiExchangeInfoForm or ExportHandcraftData_InhForm=0. Each item still
            // contributes its own entry, so every repetition must be listed.
            Assert.Equal(new[] { "Zalvovik.Zalrilin.DataCollection.MainForm.SgbxMainForm" }.Concat(Items(
                "mnuViewLinkManManage=~MedicalLinkManageForm",
                "mnuInput_PTMZ_LR=~InputQiRiExchangeInfoForm",
                "mnuInput_MenZhenPlan=~InputQiRiExchangeInfoForm",
                "mnuInput_QR_LR=~InputQiRiExchangeInfoForm",
                "mnuInput_MZTSB_LR=~InputDiagExchangeInfoForm",
                "mnuInput_MZAGDBL=~InputMZAGDBLExchangeInfoForm",
                "mnuInput_ZY_LR=~InhExchangeInfoInputForm",
                "mnuInput_ZY_Plan=~InhExchangeInfoInputForm",
                "mnuDiagnosisAndTreatExchangeInfoInput=~DiagnosisAndTreatExchangeInfoInputForm",
                "ToolStripMenuItem=~InputQiRiExchangeInfoForm",
                "mnuExportDataInh=~ExportHandcraftData_InhForm=0",
                "toolStripMenuJZLG=~ExportHandcraftData_InhForm=0",
                "mnuExportTreat=~ExportHandcraftData_InhForm=2",
                "生成家庭病床报盘文件ToolStripMenuItem=~ExportHandcraftData_InhForm=0",
                "mnuExportForm_MZAGDBL=~ExportHandcraftData_InhForm=0",
                "mnuInputTransInfo=~TransferInfoInputForm",
                "mnuExportTransDiag=~ExportHandcraftData_InhForm=1",
                "mnuQueryAppTabTansInfo=~QueryApproveHistoryForm=1",
                "mnuQueryExportHistory_Trans=~QueryHandcraftData_InhForm=1",
                "mnuDataImportYB=~ImportPayResultForm",
                "mnuQueryCorpInfo=~QueryCorpInfoForm",
                "mnuQueryPsnInfo=~QueryPsnInfoForm",
                "mnuQueryPayInfo=~QueryPayInfoForm",
                "mnuQueryAppTab=~QueryApproveHistoryForm=0",
                "mnuTreatApproveTable=~QueryApproveHistoryForm=2",
                "mnuQueryExportHistory_Inh=~QueryHandcraftData_InhForm=0",
                "mnuQueryExportHistory_JZLG=~QueryHandcraftData_InhForm=0",
                "mnuQueryExportHistory_JTBC=~QueryHandcraftData_InhForm=0",
                "mnuQueryExportHistory_MZAGDBL=~QueryHandcraftData_InhForm=0",
                "mnuTreatExportHistory=~QueryHandcraftData_InhForm=2",
                "mnuQueryInputHand=~QueryExchangeInputInfo",
                "mnuHelpAbout=MainForm.AboutBoxForm")), opened);
        }

        [Fact]
        public void MjcjMainFormOpensTheFormOfEveryMenuItem()
        {
            string[] messages;
            // The MJ main window uses no child property, so no expected entry has an "=n" suffix.
            string[] opened = ClickAll("mj", "btnMJRYCJ", null, out messages);

            Assert.Empty(messages);
            // Every shown menu item except the skipped exit item must appear once, in menu order,
            // ending with the about box.
            Assert.Equal(new[] { "Zalvovik.Zalrilin.DataCollection.MainForm.MJCJMainForm" }.Concat(Items(
                "mnuBasicInfoMJPsnInput=~MJCJ.InputmMJPersonInfoForm",
                "mnuBasicInfoMJPsnModify=~MJCJ.ModiMJPsnInfoForm",
                "mnuModifyMJPhoto=~MJCJ.PSNMJModifyPicForm",
                "mnuBasicInfoMJPsnDel=~MJCJ.DeleteMJPsnForm",
                "tmsiMJDataExport=~MJCJ.MJDataExportForm",
                "mnuHelpAbout=MainForm.AboutBoxForm")), opened);
        }
    }
}
