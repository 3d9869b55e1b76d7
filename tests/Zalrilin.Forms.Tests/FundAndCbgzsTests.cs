/*
 * Tests the school-version fund-collection forms and the street-version notice forms. Each test
 * sets controls, invokes the form's named handlers, and reads the messages, grid and tables
 * afterwards. The constructor runs before every test: it restores the static version and operator
 * settings, then rebuilds two corporations, their departments and three persons with fixed
 * serials, so assertions can name rows by PSNSN. ConfirmedCashFeeOf2027 adds already-confirmed fee
 * rows for the tests that need them. Print runs the query, print and preview steps shared by the
 * three report forms. Street tests switch App_info themselves, and the next constructor sets it
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using DataCollection.Tests;
using Xunit;
using Zalrilin.Core.Tests;
using Zalrilin.UI.Tests;
using Zalvovik.Zalrilin.DataCollection.BizForm;
using Zalvovik.Zalrilin.DataCollection.BizForm.CBGZS;
using Zalvovik.Zalrilin.DataCollection.BizForm.Fund;
using Zalvovik.Zalrilin.DataCollection.BizForm.Report;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using static Zalrilin.UI.Tests.FormJob;
using static Zalrilin.Core.Tests.TestDatabase;

namespace Zalrilin.Forms.Tests
{
    /// <summary>
    /// 基金收缴（school version: 确认、报盘、补缴、下年度学生名单、应缴/补助/实收报表）and 参保告知书管理/导入 (street version),
    /// operator Admin of all corporations, through the forms' own handlers.
    /// 赵一 (201) pays cash and 钱二 (202) has a medical subsidy, both students of 育才学校 (60); 孙三 (301) lives in 潞源街道 (70).
    /// The shipped fee standard of students (FEESTD/AVGSUBSIDY 300/200) runs to 2027.
    /// </summary>
    public class FundAndCbgzsTests
    {
        /// <summary>
        /// IdCard1 belongs to PSNSN 201 and IdCard3 to PSNSN 301. The ID number of 202 appears only
        /// inline, because no assertion needs it.
        /// </summary>
        private const string IdCard1 = "110101200801011234";
        private const string IdCard3 = "110101195001012345";

        public FundAndCbgzsTests()
        {
            AppVersionInfo.App_info = "school";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            OperatorInfo.UserName = "Admin";
            // Fee, next-year and notice rows are cleared together with persons and corporations,
            // so a test sees only the rows inserted here. Persons 201 and 202 differ in sex, ID
            // number and MEDICALSUBSIDY ('000' against '880'). The tests below find 201 in the
            // cash-payer forms and 202 in the subsidy forms.
            TestDatabase.Execute("DELETE FROM M_YLYX_SJQK", "DELETE FROM M_NEXTYEAR_STUDENT", "DELETE FROM M_CBGZSINFO",
                "DELETE FROM M_PERSON", "DELETE FROM M_CORPORATION", "DELETE FROM M_DEPARTMENT",
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, CORPTYPE, FEECORP, STATUS) VALUES (60, '110112000060', '育才学校', '10', 60, '1')",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (60, 60, -1, '育才学校', 1)",
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, CORPTYPE, FEECORP, STATUS) VALUES (70, '110112000070', '潞源街道', '80', 70, '1')",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (70, 70, -1, '潞源街道', 1)",
                "INSERT INTO M_PERSON (PSNSN, IDCARD, NAME, SEX, CORPSN, DEPT_ID, FEEPSNTYPE, MEDPSNTYPE, MEDICALSUBSIDY, FEEMETHOD, STATUS) VALUES (201, '" + IdCard1 + "', '赵一', '1', 60, 60, '24', '15', '000', '1', '1')",
                "INSERT INTO M_PERSON (PSNSN, IDCARD, NAME, SEX, CORPSN, DEPT_ID, FEEPSNTYPE, MEDPSNTYPE, MEDICALSUBSIDY, FEEMETHOD, STATUS) VALUES (202, '110101200802022345', '钱二', '2', 60, 60, '24', '15', '880', '1', '1')",
                "INSERT INTO M_PERSON (PSNSN, IDCARD, NAME, SEX, CORPSN, DEPT_ID, FEEPSNTYPE, MEDPSNTYPE, MEDICALSUBSIDY, FEEMETHOD, STATUS) VALUES (301, '" + IdCard3 + "', '孙三', '1', 70, 70, '26', '15', '000', '1', '1')");
        }

        /// <summary>
        /// Inserts confirmed 2027 rows for both students with the fees the confirm tests save: 100
        /// for 201 and 200 for 202. Both have EXP_STATUS 0, so they still await export.
        /// </summary>
        private static void ConfirmedCashFeeOf2027()
        {
            TestDatabase.Execute("INSERT INTO M_YLYX_SJQK (BIZYEAR, PSNSN, CORPSN, OPERATOR, OPDATE, FEEYEAR, FEEPSNTYPE, MEDPSNTYPE, MEDICALSUBSIDY, FEEMETHOD, FEE, EXP_STATUS) " +
                "VALUES (2027, 201, 60, 1, 20261210090000, 2027, '24', '15', '000', '1', 100, 0)",
                "INSERT INTO M_YLYX_SJQK (BIZYEAR, PSNSN, CORPSN, OPERATOR, OPDATE, FEEYEAR, FEEPSNTYPE, MEDPSNTYPE, MEDICALSUBSIDY, FEEMETHOD, FEE, EXP_STATUS) " +
                "VALUES (2027, 202, 60, 1, 20261210090000, 2027, '24', '15', '880', '1', 200, 0)");
        }

        // ---------------- 现金缴费确认 / 享受医疗财政补助确认 ----------------

        [Fact]
        public void FeeConfirmSavesTheTickedCashPayer()
        {
            FeeConfirmForm form = FormJob.Open(new FeeConfirmForm());
            // The query lists one row only: cash payer 201. Student 202 of the same corporation
            // appears in the subsidy confirm instead.
            Get<C1Combo>(form, "cboCorp").SelectedValue = "60";
            Assert.Equal("2027", Get<TextBox>(form, "txtYear").Text);
            Click(form, "cmdQuery_Click");
            C1FlexGrid grid = Get<C1FlexGrid>(form, "grdFee");
            Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
            // Ticking the first data row selects the person to be saved.
            grid[grid.Rows.Fixed, "CHKSEL"] = true;

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "确认信息保存成功！" }, messages);
            DataTable fee = Query("SELECT PSNSN, FEE, MEDICALSUBSIDY FROM M_YLYX_SJQK WHERE BIZYEAR = 2027");
            Assert.Equal("201", Assert.Single(fee.Rows.Cast<DataRow>())["PSNSN"].ToString());
            Assert.Equal(100d, Convert.ToDouble(fee.Rows[0]["FEE"]));
        }

        [Fact]
        public void FeeConfirmAsksForAQueryBeforeSaving()
        {
            FeeConfirmForm form = FormJob.Open(new FeeConfirmForm());

            // Saving without a query has no persons to confirm, so the form warns and writes
            // nothing.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "请先查询需要确认的人员！" }, messages);
            Assert.Equal(0, Query("SELECT * FROM M_YLYX_SJQK").Rows.Count);
        }

        [Fact]
        public void MedicalSubsidyConfirmSavesTheSubsidyOfTheTickedPerson()
        {
            MedicalSubsidyConfirmForm form = FormJob.Open(new MedicalSubsidyConfirmForm());
            Get<C1Combo>(form, "cboCorp").SelectedValue = "60";
            Click(form, "cmdQuery_Click");
            C1FlexGrid grid = Get<C1FlexGrid>(form, "grdFee");
            // The subsidy query lists only 202, the student whose MEDICALSUBSIDY code is not
            // '000'.
            Assert.Equal("钱二", Assert.Single(Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Select(r => grid[r, "PSN_NAME"])));
            grid[grid.Rows.Fixed, "CHKSEL"] = true;

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "确认信息保存成功！" }, messages);
            DataTable fee = Query("SELECT PSNSN, FEE, MEDICALSUBSIDY FROM M_YLYX_SJQK WHERE BIZYEAR = 2027");
            Assert.Equal("202", Assert.Single(fee.Rows.Cast<DataRow>())["PSNSN"].ToString());
            // The confirmed subsidy row is stored with FEE 200, against 100 for the cash payer.
            Assert.Equal(200d, Convert.ToDouble(fee.Rows[0]["FEE"]));
        }

        // ---------------- 缴费报盘 ----------------

        [Fact]
        public void CashFeeExportWritesTheFileAndMarksTheCashFeeExported()
        {
            // Both 2027 rows exist, but only the cash fee of 201 is exported.
            ConfirmedCashFeeOf2027();
            string dir = Path.Combine(Path.GetTempPath(), "fee_export_" + Guid.NewGuid().ToString("N"));
            FeeExportForm form = new FeeExportForm();
            // OpenType is set before Open, because the form takes its mode when it loads. "0"
            // gives the cash-fee title asserted below, while the untouched form of the next test
            // shows the general title.
            form.OpenType = "0";
            FormJob.Open(form);
            Assert.Equal("现金缴费报盘", form.Text);
            Get<C1Combo>(form, "cboCorp").SelectedValue = "60";
            Click(form, "cmdQuery_Click");
            C1FlexGrid grid = Get<C1FlexGrid>(form, "grdFee");
            Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
            // The directory does not exist yet. The export creates it and writes a single .dat
            // file, whose full path is echoed in the message.
            Get<TextBox>(form, "txtPath").Text = dir;

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdExport_Click"));
            form.Close();

            string file = Assert.Single(Directory.GetFiles(dir));
            Assert.EndsWith(".dat", file);
            // The message contains a literal "\n\r" between its parts, so the expected string must
            // keep that exact order.
            Assert.Equal(new[] { "报盘成功！\n\r报盘文件位于：" + file + "。" }, messages);
            // Ordered by PSNSN, so row 0 is 201, now exported with a batch number, and row 1 is
            // 202, still at EXP_STATUS 0.
            DataTable fee = Query("SELECT PSNSN, EXP_STATUS, EXP_BATCH_NO FROM M_YLYX_SJQK ORDER BY PSNSN");
            Assert.Equal("1", fee.Rows[0]["EXP_STATUS"].ToString());
            Assert.NotEqual("", fee.Rows[0]["EXP_BATCH_NO"].ToString());
            Assert.Equal("0", fee.Rows[1]["EXP_STATUS"].ToString());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void FeeExportRefusesToExportWithoutQueriedPersons()
        {
            FeeExportForm form = FormJob.Open(new FeeExportForm());
            Assert.Equal("收缴报盘", form.Text);

            // With nothing queried, the export stops at its selection check and writes no file.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdExport_Click"));
            form.Close();

            Assert.Equal(new[] { "没有选择的人员" }, messages);
        }

        // ---------------- 补缴上年 / 预缴期补缴当年 ----------------

        [Fact]
        public void PayLastYearSavesTheTickedPersonAsOwingLastYear()
        {
            PayLastYearForm form = FormJob.Open(new PayLastYearForm());
            Get<C1Combo>(form, "cboCorp").SelectedValue = "60";
            // The query is narrowed to one ID number, so the grid's first data row is 201.
            Get<TextBox>(form, "txtIdCard").Text = IdCard1;
            Click(form, "cmdQuery_Click");
            C1FlexGrid grid = Get<C1FlexGrid>(form, "grdFee");
            Assert.Equal(false, grid[grid.Rows.Fixed, "CHKSEL"]);
            grid[grid.Rows.Fixed, "CHKSEL"] = true;

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdSave_Click"));
            // Read before Close, to check that saving keeps the row ticked.
            bool tickedAfterSave = Convert.ToBoolean(grid[grid.Rows.Fixed, "CHKSEL"]);
            form.Close();

            Assert.Equal(new[] { "补缴信息保存成功！" }, messages);
            Assert.True(tickedAfterSave);
            // The owed year is saved as BIZYEAR 2026, one before the current 2027, with
            // FORCEFEEFLAG "1" and the same 100 cash fee.
            DataRow fee = Assert.Single(Query("SELECT BIZYEAR, PSNSN, FORCEFEEFLAG, FEE FROM M_YLYX_SJQK").Rows.Cast<DataRow>());
            Assert.Equal("2026", fee["BIZYEAR"].ToString());
            Assert.Equal("1", fee["FORCEFEEFLAG"]);
            Assert.Equal(100d, Convert.ToDouble(fee["FEE"]));
        }

        [Fact]
        public void PaySameYearSavesTheFeeOfThisYear()
        {
            // No corporation is chosen here; the ID number alone finds the person.
            PaySameYearForm form = FormJob.Open(new PaySameYearForm());
            Get<TextBox>(form, "txtIdCard").Text = IdCard1;
            Click(form, "cmdQuery_Click");

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdSave_Click"));
            // Querying the same person again meets the row just written, so the form reports that
            // this year is paid instead of listing the person.
            List<string> again = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdQuery_Click"));
            form.Close();

            Assert.Equal(new[] { "补缴信息保存成功！" }, messages);
            Assert.Equal(new[] { "该人员当年已缴费！" }, again);
            DataRow fee = Assert.Single(Query("SELECT BIZYEAR, PSNSN, FORCEFEEFLAG FROM M_YLYX_SJQK").Rows.Cast<DataRow>());
            // The same-year path stores the current year, 2027, with the same FORCEFEEFLAG "1" as
            // the last-year path.
            Assert.Equal("2027", fee["BIZYEAR"].ToString());
            Assert.Equal("1", fee["FORCEFEEFLAG"]);
        }

        [Fact]
        public void PaySameYearAsksForTheIdCard()
        {
            PaySameYearForm form = FormJob.Open(new PaySameYearForm());

            // An empty ID box stops the query with a prompt.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdQuery_Click"));
            form.Close();

            Assert.Equal(new[] { "请输入公民身份号码！" }, messages);
        }

        // ---------------- 下年度学生参保缴费名单确认 ----------------

        [Fact]
        public void NextYearStudentListRecordsTheTickedStudentAsPaid()
        {
            NextYearFeeStudentList form = FormJob.Open(new NextYearFeeStudentList());
            Get<C1Combo>(form, "cboCorp").SelectedValue = "60";
            // The year is typed rather than left at its default, and it is saved unchanged as
            // BIZYEAR 2025.
            Get<TextBox>(form, "txtYear").Text = "2025";
            Click(form, "cmdQuery_Click");
            C1FlexGrid grid = Get<C1FlexGrid>(form, "grdStudent");
            // There are two rows because both students belong to corporation 60; 301 belongs to
            // corporation 70.
            Assert.Equal(grid.Rows.Fixed + 2, grid.Rows.Count);
            // The first data row is 201, as the saved PSNSN below shows.
            grid[grid.Rows.Fixed, "SEL"] = true;

            // cmdAlreadyFee records the ticked student with FEEFLAG "2".
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdAlreadyFee_Click"));
            form.Close();

            Assert.Equal(new[] { "下年度缴费名单保存成功！" }, messages);
            DataRow student = Assert.Single(Query("SELECT BIZYEAR, PSNSN, CORPSN, FEEFLAG FROM M_NEXTYEAR_STUDENT").Rows.Cast<DataRow>());
            Assert.Equal("2025", student["BIZYEAR"].ToString());
            Assert.Equal("201", student["PSNSN"].ToString());
            Assert.Equal("2", student["FEEFLAG"]);
        }

        [Fact]
        public void NextYearStudentListAsksForAStudent()
        {
            NextYearFeeStudentList form = FormJob.Open(new NextYearFeeStudentList());
            Get<C1Combo>(form, "cboCorp").SelectedValue = "60";
            Click(form, "cmdQuery_Click");

            // Nothing is ticked, so cmdDueFee prompts and writes no row.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdDueFee_Click"));
            form.Close();

            Assert.Equal(new[] { "请选择学生！" }, messages);
            Assert.Equal(0, Query("SELECT * FROM M_NEXTYEAR_STUDENT").Rows.Count);
        }

        // ---------------- 应缴情况表 / 财政补助人员名册 / 基金实收清单 ----------------

        private static DataTable Print(Form form, string reportName)
        {
            // Sets corporation 60, queries and prints. It then takes the single open preview,
            // keeps its data table and report name, and closes both forms before asserting. Single
            // fails unless exactly one preview is open, so every caller must close what it opened.
            Get<C1Combo>(form, "cboCorp").SelectedValue = "60";
            Click(form, "cmdQuery_Click");
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdPrint_Click"));
            PrintCommonForm preview = Application.OpenForms.OfType<PrintCommonForm>().Single();
            // The cast DataTable stays usable after the preview closes, as does the report name
            // read below.
            DataTable printed = (DataTable)preview.Report.DataSource.Recordset;
            preview.Close();
            form.Close();
            // Printing must raise no dialog.
            Assert.Empty(messages);
            Assert.Equal(reportName, preview.Report.ReportName);
            return printed;
        }

        [Fact]
        public void DueFeeListPrintsTheCashPayersWithTheirDueFee()
        {
            // No fee rows are inserted, so the due fee is computed from the person data: only cash
            // payer 201 is listed, with 100.
            DataTable printed = Print(FormJob.Open(new PrintDueFeePsnListForm()), "DUE_FEE_PSN_LIST");

            DataRow row = Assert.Single(printed.Rows.Cast<DataRow>());
            Assert.Equal("赵一", row["PSN_NAME"]);
            Assert.Equal(100d, Convert.ToDouble(row["FEE"]));
            Assert.Equal("育才学校", row["CORP_NAME"]);
        }

        [Fact]
        public void MedicalSubsidyListPrintsThePersonsWithASubsidy()
        {
            // Only 202 is listed, with the subsidy fee of 200.
            DataTable printed = Print(FormJob.Open(new PrintPsnListWithMedicalSubsidyForm()), "PSN_MEDICAL_SUBSIDY_LIST");

            DataRow row = Assert.Single(printed.Rows.Cast<DataRow>());
            Assert.Equal("钱二", row["PSN_NAME"]);
            Assert.Equal(200d, Convert.ToDouble(row["FEE"]));
        }

        [Fact]
        public void ActFeeListPrintsTheCashFeesOfTheChosenExportBatch()
        {
            ConfirmedCashFeeOf2027();
            // Marks only 201 as exported in batch 77. EXP_DATE is the run day formatted yyyyMMdd
            // followed by 120000, a 14-digit noon timestamp shaped like OPDATE above. Row 202
            // stays unexported and out of the report.
            TestDatabase.Execute("UPDATE M_YLYX_SJQK SET EXP_STATUS = 1, EXP_BATCH_NO = 77, EXP_DATE = " + DateTime.Now.ToString("yyyyMMdd") + "120000 WHERE PSNSN = 201");
            PrintActFeeConfirmInfoForm form = FormJob.Open(new PrintActFeeConfirmInfoForm());
            Get<C1Combo>(form, "cboCorp").SelectedValue = "60";
            // Loads the chosen corporation's export batch numbers into cboExpNo, whose selected
            // item must then be batch 77.
            Click(form, "cmdExpNo_Click");
            Assert.Equal("77", Get<ComboBox>(form, "cboExpNo").SelectedItem);

            // Print sets the corporation and queries again, then prints the selected batch.
            DataTable printed = Print(form, "ACT_FEE_CONFIRM_INFO");

            DataRow row = Assert.Single(printed.Rows.Cast<DataRow>());
            Assert.Equal("赵一", row["PSN_NAME"]);
            Assert.Equal("77", row["EXP_BATCH_NO"].ToString());
        }

        // ---------------- 参保告知书管理 / 导入 (street) ----------------

        [Fact]
        public void PsnCbgzsSavesTheSigningDateOfAPersonWithoutNotice()
        {
            // The notice forms run in the street version. The setting lasts until the next test's
            // constructor resets it.
            AppVersionInfo.App_info = "street";
            PsnCBGZSForm form = FormJob.Open(new PsnCBGZSForm());
            // Corporation 70's only person, 301, has no notice row yet.
            Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            Click(form, "cmdQuery_Click");
            C1FlexGrid grid = Get<C1FlexGrid>(form, "grdCBGZS");
            Assert.Equal(IdCard3, grid[grid.Rows.Fixed, "IDCARD"]);
            // The grid takes the date as text, and saving stores it as yyyyMMdd digits, as the
            // assertion below shows.
            grid[grid.Rows.Fixed, "SIGNDATE"] = "2024-03-01";

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "参保告知书信息保存成功！" }, messages);
            DataRow notice = Assert.Single(Query("SELECT IDCARD, SIGNDATE, EXP_STATUS FROM M_CBGZSINFO").Rows.Cast<DataRow>());
            Assert.Equal(IdCard3, notice["IDCARD"]);
            Assert.Equal("20240301", notice["SIGNDATE"].ToString());
            // Notices entered by hand are saved with EXP_STATUS 0, while imported ones get 1.
            Assert.Equal("0", notice["EXP_STATUS"].ToString());
        }

        [Fact]
        public void PsnCbgzsRefusesASigningDateThatIsNoDate()
        {
            AppVersionInfo.App_info = "street";
            PsnCBGZSForm form = FormJob.Open(new PsnCBGZSForm());
            Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            Click(form, "cmdQuery_Click");
            C1FlexGrid grid = Get<C1FlexGrid>(form, "grdCBGZS");
            // Month 13 makes the date invalid. The message names the person's ID number, and no
            // notice row is written.
            grid[grid.Rows.Fixed, "SIGNDATE"] = "2024-13-01";

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "公民身份号码为" + IdCard3 + "的人员签订日期格式不正确！" }, messages);
            Assert.Equal(0, Query("SELECT * FROM M_CBGZSINFO").Rows.Count);
        }

        [Fact]
        public void CbgzsImportStoresTheSigningDatesOfTheFile()
        {
            AppVersionInfo.App_info = "street";
            // A file as 参保告知书报盘 writes it: XML zipped into a .dat
            string dir = Path.Combine(Path.GetTempPath(), "cbgzs_import_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Both the file name and CORPINFO carry the SSN of corporation 70. PSNINFO holds the
            // ID number of 301 and a yyyyMMdd signing date.
            string xml = Path.Combine(dir, "GZS_110112000070.xml");
            File.WriteAllText(xml, "<?xml version=\"1.0\"?><CBGZSINFO><CORPINFO><SSN>110112000070</SSN><NAME>潞源街道</NAME></CORPINFO>"
                + "<PSNINFO><IDCARD>" + IdCard3 + "</IDCARD><NAME>孙三</NAME><SIGNDATE>20240302</SIGNDATE></PSNINFO></CBGZSINFO>");
            string dat = Path.Combine(dir, "GZS_110112000070.dat");
            // Only the .dat is handed to the form; the XML stays beside it until the directory is
            // removed.
            new ZipClass().ZipFile(new[] { xml }, dat);
            CBGZSImportForm form = FormJob.Open(new CBGZSImportForm());
            Get<TextBox>(form, "txtFile").Text = dat;

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdImport_Click"));
            form.Close();
            // Cleaned up before the assertions, so a failed assertion leaves no temp files behind.
            Directory.Delete(dir, true);

            // The message reports the number of imported persons, here 1.
            Assert.Equal(new[] { "参保告知书信息导入成功！共导入1条。" }, messages);
            DataRow notice = Assert.Single(Query("SELECT IDCARD, SIGNDATE, EXP_STATUS FROM M_CBGZSINFO").Rows.Cast<DataRow>());
            Assert.Equal("20240302", notice["SIGNDATE"].ToString());
            // Imported notices carry EXP_STATUS 1, unlike the 0 of hand entry.
            Assert.Equal("1", notice["EXP_STATUS"].ToString());
        }

        [Fact]
        public void CbgzsImportAsksForAFile()
        {
            CBGZSImportForm form = FormJob.Open(new CBGZSImportForm());

            // With txtFile empty, the import stops at its prompt. This test runs in the school
            // version the constructor set.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => Click(form, "cmdImport_Click"));
            form.Close();

            Assert.Equal(new[] { "请选择要导入的数据文件！" }, messages);
        }
    }
}
