/*
 * Exercises the PTDW edition's import windows (three-insurance base data, handed-over persons with
 * their management, payment-failure and dependants forms) and the labor-contract workbook export,
 * by clicking their handlers and then reading the tables. Packages are built on the fly: XML text
 * is written to a temp file and zipped by the program's ZipClass into a .dat, which
 * FileDialogAnswer hands to the browse handler. Ptdw must run first in each test, since Db.Ensure
 * resets the edition from the config and Ptdw then switches it. WithTemplate puts a needed
 * template beside Application.StartupPath for one action, and AnswerQuestions clicks a chosen
 * button on each question window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataCollection.Tests;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.BizForm;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange;
using Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using static DataCollection.Tests.Dialogs;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.BizForm.Tests
{
    /// <summary>
    /// The PTDW imports and the labor-contract Excel export of PelmeRia BizForm (三险基础数据导入, 社会化移交人员导入 with 移交社会化人员管理
    /// and 供养人数据管理, 劳动合同备案Excel数据文件导出), through the forms' own handlers (called as a click calls them)
    /// and their facades → ServiceAccess → services, on the database made from the shipped scripts.
    /// </summary>
    [Collection("PelmeRia.BizForm database")]
    public class PtdwImportTests
    {
        /// <summary>
        /// SSN of the company in the three-insurance package, and the SSN every packaged person
        /// points to.
        /// </summary>
        private const string SxSsn = "880000000041";
        /// <summary>
        /// SSN of the company whose handed-over and payment-failure files are imported; its CORPSN
        /// is 880042.
        /// </summary>
        private const string ShhSsn = "880000000042";

        [Fact]
        public void AThreeInsuranceBaseDataPackageCreatesItsCompanyAndPersons()
        {
            Ptdw();
            // Rows that hang off the company or person are deleted before M_CORPORATION_COMMON and
            // M_PERSON_COMMON, because their subqueries find the keys through those rows.
            Db.Execute("DELETE FROM M_CORPORATION_SIXIAN WHERE CORPSN IN (SELECT CORPSN FROM M_CORPORATION_COMMON WHERE SSN = '" + SxSsn + "')",
                "DELETE FROM M_CORPORATION_COMMON WHERE SSN = '" + SxSsn + "'",
                "DELETE FROM M_PERSON_SIXIAN WHERE PSNSN IN (SELECT PSNSN FROM M_PERSON_COMMON WHERE IDCARD = '110101199001010023')",
                "DELETE FROM M_PSNSALARY WHERE PSNSN IN (SELECT PSNSN FROM M_PERSON_COMMON WHERE IDCARD = '110101199001010023')",
                "DELETE FROM M_PERSON_COMMON WHERE IDCARD = '110101199001010023'");
            string dat = SxPackage(SxSsn);
            SXDataImportForm form = new SXDataImportForm();
            List<string> messages;
            try
            {
                // WithTemplate wraps Answer, so the template exists while the browse checks the
                // package against it and is removed afterwards.
                messages = WithTemplate("BASE_SX_IMPORT.xsd", () => Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    FileDialogAnswer(dat, () => Click(form, "cmdBrowse_Click"));
                    Click(form, "cmdImport_Click");
                }));
            }
            finally
            {
                form.Dispose();
            }
            // Browsing checks the package against Template\BASE_SX_IMPORT.xsd before it lists it.
            Assert.DoesNotContain(messages, m => m.Contains("BASE_SX_IMPORT") || m.StartsWith("数据不符合接口规范"));
            // A message starting this way must appear among those answered with OK during the
            // import.
            Assert.Contains(messages, m => m.StartsWith("三险保险基础数据导入可能造成"));
            DataTable corp = Db.Query("SELECT CORPSN, NAME FROM M_CORPORATION_COMMON WHERE SSN = '" + SxSsn + "'");
            Assert.Equal("三险导入单位", corp.Rows[0]["NAME"]);
            DataTable person = Db.Query("SELECT M_PERSON_COMMON.NAME, M_PERSON_COMMON.DEPT_ID, M_PERSON_SIXIAN.BXH, M_PSNSALARY.AVGSALARY FROM M_PERSON_COMMON " +
                "LEFT JOIN M_PERSON_SIXIAN ON M_PERSON_SIXIAN.PSNSN = M_PERSON_COMMON.PSNSN LEFT JOIN M_PSNSALARY ON M_PSNSALARY.PSNSN = M_PERSON_COMMON.PSNSN " +
                "WHERE M_PERSON_COMMON.IDCARD = '110101199001010023'");
            Assert.Equal("三险甲", person.Rows[0]["NAME"]);
            // The person is tied to the new company through a DEPT_ID equal to its CORPSN.
            Assert.Equal(corp.Rows[0]["CORPSN"].ToString(), person.Rows[0]["DEPT_ID"].ToString());
            Assert.Equal("BX8841", person.Rows[0]["BXH"]);
            // The package's BXH lands in M_PERSON_SIXIAN and its SALARY 5000 in
            // M_PSNSALARY.AVGSALARY.
            Assert.Equal(5000m, Convert.ToDecimal(person.Rows[0]["AVGSALARY"]));
        }

        [Fact]
        public void APackageWhoseCompanyHasNoSsnIsRefused()
        {
            Ptdw();
            // An empty SSN leaves a required field blank in the company section.
            string dat = SxPackage("");
            SXDataImportForm form = new SXDataImportForm();
            List<string> messages;
            try
            {
                messages = WithTemplate("BASE_SX_IMPORT.xsd", () => Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    // Only browsing is done, since the refusal comes there, so the list holds that
                    // one message.
                    FileDialogAnswer(dat, () => Click(form, "cmdBrowse_Click"));
                }));
            }
            finally
            {
                form.Dispose();
            }
            Assert.Equal(new[] { "数据不符合接口规范，必填项存在空数据，请核对后重新操作！" }, messages.ToArray());
        }

        /// <summary>A package whose person's company is neither in it nor in the database: the person is logged as skipped, not as imported.</summary>
        [Fact]
        public void APersonWithoutItsCompanyIsNotLoggedAsImported()
        {
            Ptdw();
            // The package's company gets SSN 880000000049 while its person still names SxSsn, and
            // both companies are removed, so the person's company exists neither in the file nor
            // in the table.
            Db.Execute("DELETE FROM M_CORPORATION_SIXIAN WHERE CORPSN IN (SELECT CORPSN FROM M_CORPORATION_COMMON WHERE SSN IN ('" + SxSsn + "', '880000000049'))",
                "DELETE FROM M_CORPORATION_COMMON WHERE SSN IN ('" + SxSsn + "', '880000000049')");
            string dat = SxPackage("880000000049");
            SXDataImportForm form = new SXDataImportForm();
            try
            {
                WithTemplate("BASE_SX_IMPORT.xsd", () => Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    FileDialogAnswer(dat, () => Click(form, "cmdBrowse_Click"));
                    Click(form, "cmdImport_Click");
                }));
                // Results for each person are written to the log text box, not to a message box.
                Assert.Contains("公民身份号码为110101199001010023的人员所在的单位不存在！", Text(form, "txtLog"));
                Assert.DoesNotContain("公民身份号码为110101199001010023的人员信息导入成功！", Text(form, "txtLog"));
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>The package imported again and 否 answered for its stored company and person: the person keeps his insurances.</summary>
        [Fact]
        public void APersonWhoseOverwriteIsDeclinedKeepsHisInsurances()
        {
            Ptdw();
            // The person's insurance states are cleared too, so the states checked at the end come
            // only from the two rounds.
            Db.Execute("DELETE FROM M_CORPORATION_SIXIAN WHERE CORPSN IN (SELECT CORPSN FROM M_CORPORATION_COMMON WHERE SSN = '" + SxSsn + "')",
                "DELETE FROM M_CORPORATION_COMMON WHERE SSN = '" + SxSsn + "'",
                "DELETE FROM M_PSNSSINFO WHERE PSNSN IN (SELECT PSNSN FROM M_PERSON_COMMON WHERE IDCARD = '110101199001010023')",
                "DELETE FROM M_PERSON_SIXIAN WHERE PSNSN IN (SELECT PSNSN FROM M_PERSON_COMMON WHERE IDCARD = '110101199001010023')",
                "DELETE FROM M_PSNSALARY WHERE PSNSN IN (SELECT PSNSN FROM M_PERSON_COMMON WHERE IDCARD = '110101199001010023')",
                "DELETE FROM M_PERSON_COMMON WHERE IDCARD = '110101199001010023'");
            // Round 1 stores the company and person; round 2 meets them as stored, and each
            // question it asks is answered 否. A new form is used for each round.
            foreach (int round in new[] { 1, 2 })
            {
                string dat = SxPackage(SxSsn);
                SXDataImportForm form = new SXDataImportForm();
                try
                {
                    // AnswerQuestions is outermost, so its timer runs through the whole browse and
                    // import, including questions raised inside Answer.
                    AnswerQuestions("否", () => WithTemplate("BASE_SX_IMPORT.xsd", () => Dialogs.Answer(DialogResult.OK, () =>
                    {
                        form.Show();
                        FileDialogAnswer(dat, () => Click(form, "cmdBrowse_Click"));
                        Click(form, "cmdImport_Click");
                    })));
                }
                finally
                {
                    form.Dispose();
                }
            }
            DataTable states = Db.Query("SELECT SSTYPE, PSNSSSTATE FROM M_PSNSSINFO WHERE PSNSN IN (SELECT PSNSN FROM M_PERSON_COMMON WHERE IDCARD = '110101199001010023') ORDER BY SSTYPE");
            // Each state is read as SSTYPE=PSNSSSTATE in type order: 10, 30 and 40 must stay at 1,
            // and 21 must be at 0.
            Assert.Equal(new[] { "10=1", "21=0", "30=1", "40=1" }, states.Rows.Cast<DataRow>().Select(r => r[0] + "=" + r[1]).ToArray());
        }

        /// <summary>A package listed, then a refused one browsed: 导入 stays off, as it is the refused package that it would read.</summary>
        [Fact]
        public void AfterARefusedPackageImportIsOff()
        {
            Ptdw();
            // Both packages are made before the form opens; the refused one has an empty company
            // SSN.
            string good = SxPackage(SxSsn), refused = SxPackage("");
            SXDataImportForm form = new SXDataImportForm();
            try
            {
                WithTemplate("BASE_SX_IMPORT.xsd", () => Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    FileDialogAnswer(good, () => Click(form, "cmdBrowse_Click"));
                    Assert.True(((Button)Field(form, "cmdImport")).Enabled);
                    FileDialogAnswer(refused, () => Click(form, "cmdBrowse_Click"));
                }));
                // Checked after Answer returns, once the refusal message has been answered.
                Assert.False(((Button)Field(form, "cmdImport")).Enabled);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void AnImportedHandedOverPersonIsShownWithTheReasonAndSavedByTheManagementForm()
        {
            // Person 880342 is first imported as handed over through ImportTCWDYForm.
            ImportHandedOverPerson();
            ManageTCWDYForm form = new ManageTCWDYForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((Control)Field(form, "txtQueryIdCard")).Text = "110101195501010013";
                    Click(form, "btnQuery_Click");
                    Assert.Equal("钱移交", ((Control)Field(form, "txtName")).Text);
                    Assert.Equal("1", ((C1.Win.C1List.C1Combo)Field(form, "cboShhReason")).SelectedValue);
                    // 转入区县 and 转入街道 are picked from the shipped lists, the street among those of the district.
                    ((C1.Win.C1List.C1Combo)Field(form, "cboZYQX")).SelectedIndex = 0;
                    ((C1.Win.C1List.C1Combo)Field(form, "cboJDDM")).SelectedIndex = 0;
                    // The district is chosen before the street, since the street list holds only
                    // the district's streets; index 0 of each gives the codes 01 and 0101 saved
                    // below.
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            Assert.Equal(new[] { "保存成功！" }, messages.ToArray());
            DataTable saved = Db.Query("SELECT SHHREASON, ZYQX, JDDM FROM M_PERSON_SHHYJ_NEW WHERE PSNSN = 880342");
            Assert.Equal(new object[] { "1", "01", "0101" }, saved.Rows[0].ItemArray);
            // BX8842 from the imported file is still there after the management form's save.
            Assert.Equal("BX8842", Db.Query("SELECT BXH FROM M_PERSON_SIXIAN WHERE PSNSN = 880342").Rows[0][0]);
        }

        /// <summary>
        /// 支付失败回盘 of a company's person (reason and fee codes of the shipped lists), then 支付失败信息查询 of that
        /// company, which shows the names.
        /// </summary>
        [Fact]
        public void APaymentFailureReturnIsImportedAndQueriedWithItsReasons()
        {
            ImportHandedOverPerson();
            // Older payment-failure rows of the person are removed, so the query shows only this
            // import.
            Db.Execute("DELETE FROM M_PERSON_ZF WHERE PSNSN = 880342");
            // The name carries the ZFSB_ prefix and the company SSN; the XML has one company block
            // and one person whose codes are all 01, with an amount of 100.
            string dat = Package("ZFSB_" + ShhSsn + "_20240101120000",
                "<ROOT><DWXX><DJZH>" + ShhSsn + "</DJZH><DWMC>移交测试单位</DWMC><BBRQ>2024.01</BBRQ></DWXX>" +
                "<GRXX><BZHM>110101195501010013</BZHM><XM>钱移交</XM><ZJLX>1</ZJLX><ZSHM>110101195501010013</ZSHM><FFDD>01</FFDD><KHYH>01</KHYH>" +
                "<KZLX>01</KZLX><KHZH>6222000000000042</KHZH><YJFS>01</YJFS><YCZH></YCZH><RZBZ>01</RZBZ><FY>01</FY><YJDZ>测试路42号</YJDZ>" +
                "<YZBM>100080</YZBM><ZFJE>100</ZFJE></GRXX></ROOT>");
            // The import form and the query form below get the same FLAG of 0.
            ImportLossPeeForm import = new ImportLossPeeForm { FLAG = "0" };
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    import.Show();
                    FileDialogAnswer(dat, () => Click(import, "cmdBrowse_Click"));
                    // Row 1 is the first data row under a single header row; the browse already
                    // shows the reason code 01 by its name from the shipped list.
                    Assert.Equal("支付失败原因01", ((C1.Win.C1FlexGrid.C1FlexGrid)Field(import, "c1FlexGridPsn"))[1, "RZBZ"]);
                    Click(import, "cmdImport_Click");
                });
            }
            finally
            {
                import.Dispose();
            }
            Assert.Equal(new[] { "数据导入成功！" }, messages.ToArray());
            QueryLossFeeForm query = new QueryLossFeeForm { FLAG = "0" };
            try
            {
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    query.Show();
                    ((C1.Win.C1List.C1Combo)Field(query, "cboCorp")).SelectedValue = "880042";
                    // This form's company list is keyed by CORPSN 880042, while the dependants
                    // form below is keyed by SSN.
                    Click(query, "cmdQuery_Click");
                });
                C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)Field(query, "c1FlexGridPsn");
                // Each code 01 of the file is shown by its name in the shipped lists: reason, fee,
                // payment way and mailing way.
                Assert.Equal(new object[] { "支付失败原因01", "费用01", "发放方式01", "邮寄方式01" },
                    new[] { "RZBZNAME", "FY", "FFDD", "YJFS" }.Select(c => grid[grid.Rows.Fixed, c]).ToArray());
            }
            finally
            {
                query.Dispose();
            }
        }

        [Fact]
        public void TheCompanyOfAnImportedHandedOverFileIsListedForItsDependants()
        {
            ImportHandedOverPerson();
            ManagePCPersonForm form = new ManagePCPersonForm();
            try
            {
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    C1.Win.C1List.C1Combo corps = (C1.Win.C1List.C1Combo)Field(form, "cboCorp");
                    // This list is keyed by SSN, so ShhSsn selects the company and its text shows
                    // the company name.
                    corps.SelectedValue = ShhSsn;
                    Assert.Equal("移交测试单位", corps.Text);
                    Click(form, "btnQuery_Click");
                });
                C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)Field(form, "c1FlexGridPsn");
                // Exactly one person row is expected below the header rows, with the name and 保险号
                // from the imported file.
                Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                Assert.Equal("钱移交", grid[grid.Rows.Fixed, "XM"].ToString());
                Assert.Equal("BX8842", grid[grid.Rows.Fixed, "BXH"].ToString());
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void TheLaborContractsOfACompanyAreExportedIntoTheWorkbookTemplate()
        {
            Ptdw();
            // Company 880043 gets a department of the same ID, the person sits in it, and any
            // stored contracts of the person are removed.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE CORPSN = 880043",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS, ORGCODE) VALUES (880043, '880000000043', '合同测试单位', '10', '1', 'C8800043')",
                "DELETE FROM M_DEPARTMENT WHERE ID = 880043", "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG, DEPT_BELONG, DEPT_KIND, STATUS) VALUES (880043, '合同测试单位', 880043, -1, '0', 1)",
                "DELETE FROM M_PERSON_COMMON WHERE PSNSN = 880343 OR IDCARD = '110101199101010039'",
                "INSERT INTO M_PERSON_COMMON (PSNSN, DEPT_ID, IDCARD, NAME, SEX, BIRTH, FEEPSNTYPE, STATUS) VALUES (880343, 880043, '110101199101010039', '孙合同', '1', 19910101, '11', 1)",
                "DELETE FROM M_PSNCONTRACTINFO WHERE PSNSN = 880343");
            CorpBizLogicClass.SetOperatorCorps();
            string xlsx = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N") + ".xlsx");
            LaborContractExportForm form = new LaborContractExportForm();
            List<string> messages;
            try
            {
                // The workbook template is copied beside the program for the export and removed
                // after it.
                messages = WithTemplate("劳动合同批量导入采集表.xlsx", () => Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880043";
                    // The save dialog is answered with a new temp path, where the export writes
                    // the workbook.
                    FileDialogAnswer(xlsx, () => Click(form, "btnExport_Click"));
                }));
            }
            finally
            {
                form.Dispose();
            }
            Assert.Equal(new[] { "导出完成" }, messages.ToArray());
            using (FileStream stream = File.OpenRead(xlsx))
            {
                NPOI.SS.UserModel.ISheet sheet = new NPOI.XSSF.UserModel.XSSFWorkbook(stream).GetSheet("劳动合同批量导入采集表");
                // Row index 2 holds the column headings and row index 3 the first exported person,
                // whose first four cells are SSN, company name, ID card and name.
                Assert.Equal("公民身份号码", sheet.GetRow(2).GetCell(2).StringCellValue);
                NPOI.SS.UserModel.IRow row = sheet.GetRow(3);
                Assert.Equal(new[] { "880000000043", "合同测试单位", "110101199101010039", "孙合同" }, Enumerable.Range(0, 4).Select(i => row.GetCell(i).StringCellValue).ToArray());
            }
        }

        #region helpers
        /// <summary>The PTDW edition, as the Loader sets it from its config.</summary>
        private static void Ptdw()
        {
            // Ensure resets App_info from the config, so the switch to ptdw must come after it.
            Db.Ensure();
            AppVersionInfo.App_info = "ptdw";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
        }

        /// <summary>A 三险 base-data package: one company of the given SSN and one person of company SxSsn (insured for 10, 30 and 40), in the format BASE_SX_IMPORT.xsd sets.</summary>
        private static string SxPackage(string corpSsn)
        {
            // corpSsn goes only into the company's SSN; the person always names SxSsn, so any
            // other value leaves the person's company out of the package.
            return Package("SXBASE",
                "<ROOT><CORPINFODATASET><CORPINFO><SSN>" + corpSsn + "</SSN><NAME>三险导入单位</NAME><CORPTYPE>10</CORPTYPE><ORGCODE>C8800041</ORGCODE>" +
                "<TRADECODE>7210</TRADECODE><FEEBELONGDEPT>1010</FEEBELONGDEPT><DISTRICTCODE>110101</DISTRICTCODE><FEECORP_SSN></FEECORP_SSN>" +
                "<INSURANCE>10,30,40</INSURANCE><ADDRESS>测试市测试路41号</ADDRESS></CORPINFO></CORPINFODATASET>" +
                "<PERSONINFODATASET><PSNINFO><IDCARD>110101199001010023</IDCARD><NAME>三险甲</NAME><SSN>" + SxSsn + "</SSN><NATIONALITY>CHN</NATIONALITY>" +
                "<LISTADDR>1</LISTADDR><SALARY>5000</SALARY><SEX>1</SEX><BIRTH>19900101</BIRTH><BXH>BX8841</BXH><PERSONINSUR>10,30,40</PERSONINSUR></PSNINFO></PERSONINFODATASET></ROOT>");
        }

        /// <summary>Runs action; each 是/全部是/否/全部否 question it asks is answered with the button of the given caption.</summary>
        private static void AnswerQuestions(string caption, Action action)
        {
            // A WinForms timer ticks on the UI thread whenever the message loop runs, modal
            // dialogs included, so it can click a question window's button while the code that
            // showed it waits.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToArray takes a copy first, because a click can close the window and change
                // OpenForms during the loop.
                foreach (QuestionWindowForm question in Application.OpenForms.OfType<QuestionWindowForm>().Where(f => f.Visible).ToArray())
                {
                    // First throws when no button has the caption, which fails the test.
                    question.Controls.OfType<Button>().First(b => b.Text == caption).PerformClick();
                }
            };
            timer.Start();
            // The timer is stopped and disposed even when action throws, so no later test has its
            // questions answered.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// A company with one person, entered as a user does, then the 社会化移交 file of that company (one person, with
        /// 保险号, 支付状态 and 转出去向) imported through 数据交换>社会化移交人员导入.
        /// </summary>
        private static void ImportHandedOverPerson()
        {
            Ptdw();
            // Company 880042 with SSN ShhSsn, its own department and person 880342 are recreated,
            // and earlier handed-over, retirement and M_PERSON_SIXIAN rows are cleared so the
            // import starts afresh.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE CORPSN = 880042",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS, ORGCODE) VALUES (880042, '" + ShhSsn + "', '移交测试单位', '10', '1', 'C8800042')",
                "DELETE FROM M_DEPARTMENT WHERE ID = 880042", "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG, DEPT_BELONG, DEPT_KIND, STATUS) VALUES (880042, '移交测试单位', 880042, -1, '0', 1)",
                "DELETE FROM M_PERSON_COMMON WHERE PSNSN = 880342 OR IDCARD = '110101195501010013'",
                "INSERT INTO M_PERSON_COMMON (PSNSN, DEPT_ID, IDCARD, NAME, SEX, BIRTH, FEEPSNTYPE, STATUS) VALUES (880342, 880042, '110101195501010013', '钱移交', '1', 19550101, '11', 1)",
                "DELETE FROM M_PERSON_SIXIAN WHERE PSNSN = 880342", "DELETE FROM M_PERSON_SHHYJ_NEW WHERE PSNSN = 880342",
                "DELETE FROM M_TC_RETIRECORP WHERE DJZH = '" + ShhSsn + "'", "DELETE FROM M_TC_RETIREPERSON WHERE BZHM = '110101195501010013'");
            // The name carries SHHYJ_SB_ and the company SSN; the file holds one person with 保险号,
            // payment state and transfer target.
            string dat = Package("SHHYJ_SB_" + ShhSsn + "_20240101",
                "<ROOT><DWXX><DJZH>" + ShhSsn + "</DJZH><DWMC>移交测试单位</DWMC><BBRQ>20240101</BBRQ></DWXX>" +
                "<GRYLXX><BZHM>110101195501010013</BZHM><XM>钱移交</XM><BXH>BX8842</BXH><ZFZT>1</ZFZT><ZCQX>1</ZCQX></GRYLXX></ROOT>");
            ImportTCWDYForm form = new ImportTCWDYForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    FileDialogAnswer(dat, () => Click(form, "cmdBrowse_Click"));
                    // Browsing counts the one person in the file before anything is imported.
                    Assert.Equal("1", ((Control)Field(form, "txtPsnCount")).Text);
                    Click(form, "cmdImport_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            Assert.Equal(new[] { "数据导入成功！" }, messages.ToArray());
        }

        /// <summary>The package the import forms read: one XML file of the package's name, zipped with the program's own ZipClass.</summary>
        private static string Package(string name, string xml)
        {
            // Each package gets its own temp folder, so equal names never clash.
            string dir = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, name + ".xml");
            File.WriteAllText(file, xml);
            // The XML is zipped into a .dat and then deleted, leaving only the package.
            string dat = Path.Combine(dir, name + ".dat");
            Assert.True(new ZipClass().ZipFile(new[] { file }, dat));
            File.Delete(file);
            return dat;
        }

        /// <summary>
        /// The forms read Template\ beside the program (Application.StartupPath); under the test runner that is the
        /// runner's folder, so the built template is put there for the run.
        /// </summary>
        private static T WithTemplate<T>(string name, Func<T> action)
        {
            string folder = Path.Combine(Application.StartupPath, "Template");
            string template = Path.Combine(folder, name);
            // Whether the folder and file already exist is noted first, so only what this call
            // creates is removed later.
            bool madeFolder = !Directory.Exists(folder), copied = !File.Exists(template);
            Directory.CreateDirectory(folder);
            // The copy comes from the Template folder in the test output folder.
            if (copied) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", name), template);
            // The action's result, such as Answer's message list, is passed through unchanged.
            try { return action(); }
            finally
            {
                if (copied) File.Delete(template);
                if (madeFolder) Directory.Delete(folder);
            }
        }
        #endregion
    }
}
