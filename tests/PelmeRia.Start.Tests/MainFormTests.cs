// The main windows (PelmeRia MainForm) after the Loader's start and login: every menu item that opens a form,
// clicked in turn, opens it as an MDI child (or, for the about box, as a dialog) with the property
// that the item sets, and shows no message box. The edition decides which menus show.
using System;
using System.Linq;
using Xunit;

namespace PelmeRia.Start.Tests
{
    /// <summary>
    /// Unlike the LsnrCmd tests, no fixture is shared: each test starts a fresh Loader domain on
    /// the shipped config with its own settings changed and unloads it at the end, so an edition
    /// chosen in one test cannot leak into the next.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Holds plain arrays taken from the driver, so the results stay readable once the Loader
        /// domain is gone.
        /// </summary>
        private class Result
        {
            /// <summary>
            /// Opened lists the top-level windows by type name, Menus one entry per clicked item as
            /// "item: form type" with any property it set as Name=value, Hidden the item names left
            /// hidden, Messages any message box text; every test that walks expects Reopened empty.
            /// </summary>
            public string[] Opened, Messages, Menus, Reopened, Hidden;
        }

        /// <summary>Starts the Loader on the shipped config with the given appSettings changed, logs in and walks the main window's menus.</summary>
        private static Result Start(bool walkMenus, params string[] settings)
        {
            // settings are key, value pairs in turn: ("appInfo", "jd", "MainForm", …) changes
            // appInfo to jd and MainForm to the given type.
            string dir;
            AppDomain domain = StartTests.LoaderDomain(out dir, settings);
            try
            {
                LoaderDriver driver = StartTests.Driver(domain);
                // The edition test passes false and checks only the opened window, the hidden
                // items and the messages, not Menus.
                driver.WalkMenus = walkMenus;
                // Logs in as Admin/admin, the same account the LsnrCmd login test checks.
                driver.Run(new[] { "Admin", "admin" });
                // The driver lives in the Loader's AppDomain: its lists are read before that is unloaded.
                return new Result { Opened = driver.Opened.ToArray(), Messages = driver.Messages.ToArray(), Menus = driver.Menus.ToArray(), Reopened = driver.Reopened.ToArray(), Hidden = driver.Hidden.ToArray() };
            }
            finally
            {
                // In finally so a failing start or walk still unloads the domain before the next
                // test makes its own.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Namespace prefixes that shorten the expected type names; items in other namespaces are
        /// spelled out in full.
        /// </summary>
        private const string BizForm = "Zalvovik.PelmeRia.DataCollection.BizForm.";
        private const string SGBX = "Zalvovik.PelmeRia.DataCollection.SGBX.";

        [Fact]
        public void SjcjMainFormOpensTheFormOfEveryMenuItem()
        {
            // The shipped config: ptdw with SjcjMainForm.
            Result result = Start(true);

            // Opened holds just the main window: the forms the walk opens are recorded under
            // Menus, not here.
            Assert.Equal(new[] { "Zalvovik.PelmeRia.DataCollection.MainForm.SjcjMainForm" }, result.Opened);
            // Assert.Equal on arrays compares order too, so a new menu item must be added where
            // the walk reaches it; a trailing Name=value is the property the item set on its form,
            // so the two items opening ImportLossPeeForm differ only by FLAG=0 and FLAG=1.
            Assert.Equal(new[]
            {
                "mnuBasicInfoCorpInput: " + BizForm + "InputCorpInfoForm",
                "mnuBasicInfoCorpModify: " + BizForm + "ChangeCorpInfoForm",
                "mnuBasicInfoCorpSup: " + BizForm + "InputCorpSupInfoForm",
                "mnuBasicInfoCorpOffi: " + BizForm + "Corporation.CorpOffiQualificationAuthForm",
                "mnuBasicInfoPrereg: " + BizForm + "Preregistration.ManagePreregistrationCorpInfoForm",
                "mnuBasicInfoPsnInput: " + BizForm + "Person.InputPersonInfoForm",
                "mnuBasicInfoPsnModify: " + BizForm + "ModifyPsnInfoForm",
                "mnuBasicInfoPsnChange: " + BizForm + "Person.ModifyPsnInfo",
                "mnuBasicInfoPsnOutHosp: " + BizForm + "Person.NewOutHospForm",
                "mnuBasicInfoPsnHospChg: " + BizForm + "RetireAudit.RetireAppointedHosForm",
                "mnuBasicInfoTCWDY: " + BizForm + "PCSHH.ManageTCWDYForm",
                "mnuBasicInfoPCPerson: " + BizForm + "PCSHH.ManagePCPersonForm",
                "mnuFundMedicalReport: " + BizForm + "MedicalMonthReportForm",
                "mnuFundSixianReport: " + BizForm + "SixianMonthReportForm",
                "mnuFundLateFee: Zalvovik.PelmeRia.DataCollection.LateFeeBizForm.ManageLateFeeDataForm",
                "mnuFundTransPeasants: " + BizForm + "TransPeasantsCollectionForm",
                "mnuDataExchangeInnerImport: " + BizForm + "InnerDataImportForm",
                "mnuDataExchangeInnerExport: " + BizForm + "InnerDataExportForm",
                "mnuDataExchangeSXImport: " + BizForm + "SXDataImportForm",
                "mnuDataExchangeLateFeeImport: Zalvovik.PelmeRia.DataCollection.LateFeeBizForm.Import.ImportBaseTemplate",
                "mnuDataExchangeTCWDYImport: " + BizForm + "PCSHH.ImportTCWDYForm",
                "mnuDataExchangeLossPeeImport: " + BizForm + "PCSHH.ImportLossPeeForm FLAG=0",
                "mnuDataExchangeNoPeeImport: " + BizForm + "PCSHH.ImportLossPeeForm FLAG=1",
                "mnuDataExchangeExport: " + BizForm + "DataExchange.DataExportForm",
                "mnuDataExchangeNewInsuredExport: " + BizForm + "DataExchange.NewInsuredDataExportForm",
                "mnuDataExchangeLaborContract: " + BizForm + "DataExchange.LaborContractForm",
                "mnuDataExchangeLaborContractExport: " + BizForm + "DataExchange.LaborContractExportForm",
                "mnuDataExchangeVeteransExport: " + BizForm + "Veterans.VeteransExportForm",
                "mnuDataExchangeRetireHospChgExport: " + BizForm + "RetireAudit.RetireHospChgExportForm",
                "mnuQueryPrereg: " + BizForm + "Preregistration.QueryPreregistrationCorpInfoForm",
                "mnuQueryLossFee: " + BizForm + "PCSHH.QueryLossFeeForm FLAG=0",
                "mnuQueryNoPee: " + BizForm + "PCSHH.QueryLossFeeForm FLAG=1",
                // 手工报销审核单：SGBX 的审核表历史查询，本地录入的数据
                "mnuQueryApproveHistory: " + SGBX + "Query.QueryApproveTableHistoryForm DataSource=0",
                "mnuQueryInfoFormFile: " + BizForm + "SGBX.Query.QueryInfoFormFileForm",
                "mnuSysManOffiLateFeeRate: " + BizForm + "ParameterSet.ParamOffiCorpLateFeeRateForm",
                "mnuHelpAbout: Zalvovik.PelmeRia.DataCollection.MainForm.AboutBoxForm"
            }, result.Menus);
            Assert.Empty(result.Reopened);
            // The shipped config hides no item.
            Assert.Empty(result.Hidden);
            // Any message box during start, login or a menu click fails the test here.
            Assert.Empty(result.Messages);
        }

        [Fact]
        public void SgbxMainFormOpensTheFormOfEveryMenuItemInTheJDEdition()
        {
            // The config the installer writes for jd.
            Result result = Start(true, "appInfo", "jd", "MainForm", "Zalvovik.PelmeRia.DataCollection.MainForm.SgbxMainForm, Zalvovik.PelmeRia.DataCollection.MainForm");

            // The assembly-qualified "Type, Assembly" value in MainForm picks SgbxMainForm, and
            // appInfo jd selects the edition whose menus show.
            Assert.Equal(new[] { "Zalvovik.PelmeRia.DataCollection.MainForm.SgbxMainForm" }, result.Opened);
            // The GS items appear here although mnuGS is among the hidden names, so hiding a menu
            // does not keep its items out of the walk; one form type often sits under several
            // items, told apart only by the property each sets, so an item opening the wrong
            // variant fails here.
            Assert.Equal(new[]
            {
                "mnuViewLinkManManage: " + SGBX + "MedicalLinkManageForm",
                "mnuLinkCorpSet: " + SGBX + "MedicalLinkManSetForm",
                "mnuCorpExtraInsuranceInput: " + SGBX + "CorpExtraInsuranceInputFrom",
                "mnuCorpExtraInsuranceExport: " + SGBX + "CorpExtraInsuranceExportFrom",
                "mnuCorpExtraInsuranceQuery: " + SGBX + "QueryCorpExtraInsuranceFrom",
                // 医疗类别：普通门诊 11、急诊留观 16、门诊特殊病 12、门诊按固定比例支付药品 61
                "mnuInput_PTMZ_LR: " + SGBX + "DiagExchangeInfoInputForm MedicalType=11",
                "mnuInput_QR_LR: " + SGBX + "DiagExchangeInfoInputForm MedicalType=16",
                "mnuInput_MZTSB_LR: " + SGBX + "DiagExchangeInfoInputForm MedicalType=12",
                "mnuInput_MZAGDBL: " + SGBX + "DiagExchangeInfoInputForm MedicalType=61",
                "mnuInput_ZY_LR: " + SGBX + "InhExchangeInfoInputForm",
                "mnu_InputDiagnosisAndTreatExchangeInfo: " + SGBX + "DiagnosisAndTreatExchangeInfoInputForm",
                // 工伤（本版本隐藏）：本埠 1、外埠 2；工伤 IsGS=1
                "mmuGSDiagInputLocal: " + SGBX + "GSDiagExchangeInfoInputForm MedicalType=11 LocalOrOther=1",
                "mmuGSDiagInput: " + SGBX + "GSDiagExchangeInfoInputForm MedicalType=11 LocalOrOther=2",
                "mmuGSInHInput: " + SGBX + "GSInhExchangeInfoInputForm",
                "munGSExport: " + SGBX + "VALLENOR.VALLENORExportHandcraftDataForm IsGS=1 FROM_type=1",
                "mnuGSInHExport: " + SGBX + "VALLENOR.VALLENORExportHandcraftDataForm IsGS=1 FROM_type=2",
                "munQueryExchange: " + SGBX + "VALLENOR.GSQueryExchangeForm IsGS=1",
                "munGSQueryApprove: " + SGBX + "VALLENOR.GSQueryApproveForm IsGS=1",
                "mnuGSNormalQueryExportHistory: " + SGBX + "VALLENOR.VALLENORQueryHandExportHistoryForm IsGS=1 FROM_type=1",
                "mnuGSInhQueryExportHistory: " + SGBX + "VALLENOR.VALLENORQueryHandExportHistoryForm IsGS=1 FROM_type=2",
                // 生育：IsGS=0
                "mnuDiagInput: " + SGBX + "VALLENOR.SYDiagExchangeInfoInputForm",
                "mnuInHInput: " + SGBX + "VALLENOR.SYInhExchangeInfoInputForm",
                "mnuNormalExportForm: " + SGBX + "VALLENOR.VALLENORExportHandcraftDataForm IsGS=0 FROM_type=3",
                "mnuSYInHExportForm: " + SGBX + "VALLENOR.VALLENORExportHandcraftDataForm IsGS=0 FROM_type=4",
                "munSYQueryExchange: " + SGBX + "VALLENOR.GSQueryExchangeForm IsGS=0",
                "munSYQueryApprove: " + SGBX + "VALLENOR.GSQueryApproveForm IsGS=0",
                "mnuSYNormalQueryExportHistory: " + SGBX + "VALLENOR.VALLENORQueryHandExportHistoryForm IsGS=0 FROM_type=3",
                "mnuSYInhQueryExportHistory: " + SGBX + "VALLENOR.VALLENORQueryHandExportHistoryForm IsGS=0 FROM_type=4",
                "mnuOutPersonChgCorp: " + SGBX + "VALLENOR.OutPsnChgCorp",
                // 数据来源：本地录入 0、上传 1、外埠诊疗 2
                "mnuExportCommonDiag: " + SGBX + "ExportHandcraftDataForm DataSource=0",
                "mnuExportDataMZAGDBL: " + SGBX + "ExportHandcraftData_InhForm MedicalType=61",
                "mnuExportDataInh: " + SGBX + "ExportHandcraftData_InhForm MedicalType=21",
                "mnuExportDataJZLG: " + SGBX + "ExportHandcraftData_JZLGForm MedicalType=16",
                "mnuExportDataTreat: " + SGBX + "ExportHandcraftDataForm DataSource=2",
                "mnuDataImportYB: " + SGBX + "ImportPayResultForm",
                "mnuDataImportGS: " + SGBX + "VALLENOR.ImportVALLENORPayResultForm VALLENORType=1",
                "mnuDataImportSY: " + SGBX + "VALLENOR.ImportVALLENORPayResultForm VALLENORType=0",
                "mnuDataRedList: " + SGBX + "RedListForm",
                "mnuInput_SCFY_LR: " + SGBX + "TransferInfoInputForm",
                "mnuExportTransDiag: " + SGBX + "ExportHandcraftDataForm DataSource=1",
                "mnuQueryAppTabShangChuan: " + SGBX + "Query.QueryApproveTableHistoryForm DataSource=1",
                "mnuQueryExportHistory_ShangChuan: " + SGBX + "Query.QueryHandExportHistoryForm DataSource=1",
                "mnuQueryInputHandShangchuan: " + SGBX + "Query.QueryChargeInputForm DataSource=1",
                "mnuQueryCorpInfo: " + BizForm + "Query.QueryCorpInfoForm",
                "mnuQueryPsnInfo: " + BizForm + "Query.QueryPsnInfoForm",
                "mnuQueryPayInfo: " + SGBX + "Query.QueryPayInfoForm",
                "mnuQueryAppTab: " + SGBX + "Query.QueryApproveTableHistoryForm DataSource=0",
                "toolQueryThreatApproveHistory: " + SGBX + "Query.QueryApproveTableHistoryForm DataSource=2",
                "mnuQueryExportHistory_Diag: " + SGBX + "Query.QueryHandExportHistoryForm DataSource=0",
                "mnuQueryExportHistory_Inh: " + SGBX + "Query.QueryHandExportHistory_InhForm MedicalType=21",
                "mnuQueryExportHistory_JZLG: " + SGBX + "Query.QueryHandExportHistory_InhForm MedicalType=16",
                "mnuQueryExportHistory_MZAGDBL: " + SGBX + "Query.QueryHandExportHistory_InhForm MedicalType=61",
                "toolStripMenuItem1: " + SGBX + "Query.QueryHandExportHistoryForm DataSource=2",
                "mnuQueryInputHand: " + SGBX + "Query.QueryChargeInputForm DataSource=0",
                "mnuQueryTreatInputInfo: " + SGBX + "Query.QueryChargeInputForm DataSource=2",
                "mnuQueryHandExpStatistic: " + SGBX + "Query.HandExpStatisticForm",
                "mnuGSPayInfoQuery: " + SGBX + "VALLENOR.QueryVALLENORPayInfoForm VALLENORType=1",
                "mnuSYPayInfoQuery: " + SGBX + "VALLENOR.QueryVALLENORPayInfoForm VALLENORType=0",
                "mnuHelpAbout: Zalvovik.PelmeRia.DataCollection.MainForm.AboutBoxForm"
            }, result.Menus);
            Assert.Empty(result.Reopened);
            // 街道版显示红名单管理和报盘情况统计；工伤菜单各版本都隐藏
            Assert.Equal(new[] { "mnuGS", "mnuDataImportGS", "mnuGSQuery" }, result.Hidden);
            // Messages stays empty, so none of the jd items raises a message box when opened.
            Assert.Empty(result.Messages);
        }

        /// <summary>
        /// Walks no menus: only the window chosen, the items the zjrc edition hides and the
        /// messages are checked.
        /// </summary>
        [Fact]
        public void EmptyMainFormKeyOpensTheEditionsWindowWithTheEditionsMenus()
        {
            // The installer leaves MainForm empty for zjrc: the edition implies SgbxMainForm.
            Result result = Start(false, "appInfo", "zjrc", "MainForm", "");

            // The same window as in the jd test though MainForm is empty; the hidden list below is
            // compared in order and holds jd's three names plus mnuSY, mnuDataImportSY,
            // mnuRetSocialize, toolStripSeparator4, mnuQueryHandExpStatistic and munSYQuery, nine
            // in all.
            Assert.Equal(new[] { "Zalvovik.PelmeRia.DataCollection.MainForm.SgbxMainForm" }, result.Opened);
            // 职介人才版：生育、工伤菜单隐藏；退休社会化管理、报盘情况统计只在街道版显示
            Assert.Equal(new[] { "mnuGS", "mnuSY", "mnuDataImportGS", "mnuDataImportSY", "mnuRetSocialize", "toolStripSeparator4", "mnuQueryHandExpStatistic", "mnuGSQuery", "munSYQuery" }, result.Hidden);
            // An empty MainForm must also start without any message box.
            Assert.Empty(result.Messages);
        }
    }
}
