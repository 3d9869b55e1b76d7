/*
 * Drives the fee-entry, approval-table and export windows end to end and checks the file each
 * export writes. Every test starts from the constructor's reset: company 601, department 611 and
 * persons 621 and 622. A form is opened, filled through its named fields and clicked through its
 * handlers inside Answer, whose list of message-box texts is compared with the exact prompts
 * expected. Export then opens the export window for a fee kind and points the static
 * CommandInfo.SHOUJIAO_EXPORT_PATH at a fresh temp folder. It returns the saved file's lines,
 * which Value reads by the field names on the second line. The static operator, edition and path
 * settings are shared by every form, so each test sets them again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using Zalvovik.PelmeRia.DataCollection.SGBX;
using Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR;
using static PelmeRia.SGBX.Tests.MissingFormsATests;
using static DataCollection.Tests.Dialogs;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.SGBX.Tests
{
    /// <summary>
    /// The JD jobs of the maternity (生育) and work-injury (工伤) fee windows and of 单位补充保险: each window is made as
    /// SgbxMainForm's menu item makes it, on a database made afresh from the shipped scripts with a type-81 company
    /// and its persons, and driven through its own handlers: the fee is saved, 生成申报表 makes its approval table and
    /// 生成报盘 writes the file.
    /// </summary>
    [Collection("PelmeRia.SGBX database")]
    public class VallenorFeeTests
    {
        /// <summary>
        /// This is the id card of 王芳, person 621, used by the maternity and supplementary-insurance
        /// tests.
        /// </summary>
        private const string IdCard = "110101198203030028";
        /// <summary>
        /// This is the id card of 赵强, person 622, used by the work-injury tests, including the
        /// record inserted for the re-export test.
        /// </summary>
        private const string GsIdCard = "110101197807070018";
        /// <summary>
        /// The hospital code is chosen in every fee window and also written into MEDI_ORG of the
        /// re-export test's record.
        /// </summary>
        private const string Hospital = "00000001";
        /// <summary>
        /// The field is static, so it survives the new instance xUnit makes for each test, and the
        /// database file is deleted only on the first construction in the process.
        /// </summary>
        private static bool fresh;

        /// <summary>
        /// The constructor runs before every test, so each test starts from the same company,
        /// department and two persons.
        /// </summary>
        public VallenorFeeTests()
        {
            if (!fresh)
            {
                // Other classes of this project change dictionary rows; the jobs here run on the shipped ones.
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PelmeRia.SGBX.Tests.sdf"));
                fresh = true;
            }
            Db.Ensure();
            // These values are static and read across forms, so setting them for each test keeps a
            // test from inheriting what an earlier test or class left.
            AppVersionInfo.App_info = "jd";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            // Emptying the exchange, detail and approval tables keeps later counts exact:
            // "共生成了1张申报表", the single grid row and Rows[0][0] of the exchange records each assume
            // that only the current test's rows exist. Both persons belong to corporation 601
            // (CORPTYPE '81') and department 611.
            Db.Execute("DELETE FROM M_VALLENOR_EXCHANGE_RECORD", "DELETE FROM M_VALLENOR_EXCHANGE_DETAIL", "DELETE FROM M_SY_MEDICALSERVICECHARGE",
                "DELETE FROM M_VALLENOR_APPROVE_TABLE_RECORD", "DELETE FROM M_PSN_NOTINSTREET", "DELETE FROM M_CORPEXTRAINSURANCE",
                "DELETE FROM M_CORPORATION_COMMON", "DELETE FROM M_DEPARTMENT", "DELETE FROM M_PERSON_COMMON", "DELETE FROM M_PERSON_MEDICAL",
                "DELETE FROM M_PSNAPPOINTEDHOSPITAL", "DELETE FROM M_PSN_RED_LIST",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS) VALUES (601, '20000001', '街道工作站', '81', '1')",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (611, 601, -1, '街道工作站', 1)",
                "INSERT INTO M_PERSON_COMMON (PSNSN, CORPSN, DEPT_ID, IDCARD, NAME, SEX, BIRTH, FEEPSNTYPE, STATUS) VALUES (621, 601, 611, '" + IdCard + "', '王芳', '2', 19820303, '11', 1)",
                "INSERT INTO M_PERSON_COMMON (PSNSN, CORPSN, DEPT_ID, IDCARD, NAME, SEX, BIRTH, FEEPSNTYPE, STATUS) VALUES (622, 601, 611, '" + GsIdCard + "', '赵强', '1', 19780707, '11', 1)");
        }

        [Fact]
        public void MaternityOutpatientFeeOfAPersonWithoutEarlierFeesIsSavedApprovedAndExported()
        {
            // The steps that fill the form run inside Answer, so any message box they raise is
            // answered and its text returned; none is expected here.
            SYDiagExchangeInfoInputForm form = Open<SYDiagExchangeInfoInputForm>(null, null);
            Assert.Empty(Answer(() =>
            {
                form.Show();
                Set(form, "txtIDCard", IdCard);
                Click(form, "btnQuery_Click");
                Click(form, "btnNew_Click");
                ((C1Combo)Field(form, "cboHospital")).SelectedValue = Hospital;
                Set(form, "txtDanJuHao", "SYMZ0101");
                ((C1DateEdit)Field(form, "txtOccurDate")).Value = DateTime.Today.AddDays(-1);
                ((C1NumericEdit)Field(form, "txtXiYaoFei")).Value = 45m;
                ((C1NumericEdit)Field(form, "txtSummary")).Value = 45m;
            }));
            // Saving a maternity outpatient fee first asks a question and then reports success,
            // and both texts must appear in this order.
            Assert.Equal(new[] { "是否已录入全部医事服务费？", "交易信息保存成功！" }, Answer(() => Click(form, "btnSave_Click")));
            // Generating the approval table first asks for confirmation and then reports exactly
            // one table.
            Assert.Equal(new[] { "生成申报表后的单据信息将不能再修改，是否继续？", "手工报销申报表生成完毕! 共生成了1张申报表，是否打印？" },
                Answer(() => Click(form, "btnGenAppTab_Click")));
            form.Dispose();

            // The export runs after the form is disposed and picks up the approval table just
            // generated.
            string[] lines = Export("3");
            // Only the leading "1," of the first line is checked; the fields themselves are read
            // through Value.
            Assert.StartsWith("1,", lines[0]);
            Assert.Equal(IdCard, Value(lines, "ID_CARD"));
            Assert.Equal("SYMZ0101", Value(lines, "FEE_CODE"));
        }

        [Fact]
        public void MaternityInpatientFeeOfAPersonNotInTheDatabaseIsSavedApprovedAndExported()
        {
            // The constructor did not insert this id card, so the query finds no person.
            const string newIdCard = "110101198505050040";
            SYInhExchangeInfoInputForm form = Open<SYInhExchangeInfoInputForm>(null, null);
            // Everything, the save included, runs inside one Answer, so the not-found prompt and
            // the success message arrive in one list.
            List<string> messages = Answer(() =>
            {
                form.Show();
                Set(form, "txtIDCard", newIdCard);
                Click(form, "btnQuery_Click");
                // No btnNew_Click is needed here: once the not-found prompt is answered Yes, the
                // personal fields and the fee are filled straight away.
                Set(form, "txtName", "李娜");
                ((C1Combo)Field(form, "cboSex")).SelectedValue = "2";
                ((C1Combo)Field(form, "cboCorp")).SelectedValue = "601";
                ((C1Combo)Field(form, "cboHospital")).SelectedValue = Hospital;
                ((C1Combo)Field(form, "cboLocalOrOtherCities")).SelectedValue = "1";
                ((C1Combo)Field(form, "cboInhMode")).SelectedValue = "0";
                ((C1Combo)Field(form, "cboDifficult")).SelectedValue = "0";
                Set(form, "txtBabyCount", "1");
                Set(form, "txtBillCount", "1");
                Set(form, "txtZhuYuanHao", "SYZY0201");
                Set(form, "txtDanJuHao", "SYZYFP0201");
                ((C1DateEdit)Field(form, "txtRuYuanRiQi")).Value = DateTime.Today.AddDays(-6);
                ((C1DateEdit)Field(form, "txtChuYuanRiQi")).Value = DateTime.Today.AddDays(-2);
                ((C1DateEdit)Field(form, "txtOccurDate")).Value = DateTime.Today.AddDays(-2);
                ((C1NumericEdit)Field(form, "txtXiYaoFei")).Value = 300m;
                ((C1NumericEdit)Field(form, "txtSummary")).Value = 300m;
                Click(form, "btnSave_Click");
            });
            Assert.Equal(new[] { "此人不存在，是否需要填写完整的资料信息？", "交易信息保存成功！" }, messages);
            // The new person is kept in M_PSN_NOTINSTREET, which the constructor emptied, so the
            // first row is that person.
            Assert.Equal("李娜", Db.Query("SELECT NAME FROM M_PSN_NOTINSTREET WHERE IDCARD = '" + newIdCard + "'").Rows[0][0].ToString());
            Assert.Equal(new[] { "生成申报表后的单据信息将不能再修改，是否继续？", "手工报销申报表生成完毕! 共生成了1张申报表，是否打印？" },
                Answer(() => Click(form, "btnGenAppTab_Click")));
            form.Dispose();

            string[] lines = Export("4");
            Assert.StartsWith("1,", lines[0]);
            Assert.Equal(newIdCard, Value(lines, "ID_CARD"));
            Assert.Equal("SYZYFP0201", Value(lines, "FEE_CODE"));
        }

        [Fact]
        public void AMaternityInpatientFeeChangedThroughEditIsSaved()
        {
            // The test saves an inpatient fee of 300 and then edits it to 320.
            SYInhExchangeInfoInputForm form = Open<SYInhExchangeInfoInputForm>(null, null);
            Assert.Equal(new[] { "交易信息保存成功！" }, Answer(() =>
            {
                form.Show();
                Set(form, "txtIDCard", IdCard);
                Click(form, "btnQuery_Click");
                Click(form, "btnNew_Click");
                ((C1Combo)Field(form, "cboHospital")).SelectedValue = Hospital;
                Set(form, "txtZhuYuanHao", "SYZY0301");
                Set(form, "txtDanJuHao", "SYZYFP0301");
                ((C1DateEdit)Field(form, "txtRuYuanRiQi")).Value = DateTime.Today.AddDays(-6);
                ((C1DateEdit)Field(form, "txtChuYuanRiQi")).Value = DateTime.Today.AddDays(-2);
                ((C1DateEdit)Field(form, "txtOccurDate")).Value = DateTime.Today.AddDays(-2);
                ((C1NumericEdit)Field(form, "txtXiYaoFei")).Value = 300m;
                ((C1NumericEdit)Field(form, "txtSummary")).Value = 300m;
                Click(form, "btnSave_Click");
            }));
            Assert.Equal(new[] { "交易信息保存成功！" }, Answer(() =>
            {
                Click(form, "btnEdit_Click");
                ((C1NumericEdit)Field(form, "txtXiYaoFei")).Value = 320m;
                ((C1NumericEdit)Field(form, "txtSummary")).Value = 320m;
                Click(form, "btnSave_Click");
            }));
            form.Dispose();
            // The constructor emptied the exchange records, so the first row is the one saved
            // here; 320 shows that the edit changed the stored amount and did not leave 300.
            Assert.Equal(320m, Convert.ToDecimal(Db.Query("SELECT FEE_AMNT FROM M_VALLENOR_EXCHANGE_RECORD").Rows[0][0]));
        }

        [Fact]
        public void WorkInjuryInpatientFeeIsSavedApprovedAndExportedWithItsInjuryCertificateNumber()
        {
            GSInhExchangeInfoInputForm form = Open<GSInhExchangeInfoInputForm>(null, null);
            Assert.Empty(Answer(() =>
            {
                form.Show();
                Set(form, "txtIDCard", GsIdCard);
                Click(form, "btnQuery_Click");
                Click(form, "btnNew_Click");
                ((C1Combo)Field(form, "cboHospital")).SelectedValue = Hospital;
                // The injury certificate number GS2024001 is expected back as the export's GS_ID
                // field.
                Set(form, "txtGSCard", "GS2024001");
                Set(form, "txtZhuYuanHao", "GSZY0301");
                Set(form, "txtDanJuHao", "GSZYFP0301");
                Set(form, "txtDiagInfo", "骨折");
                ((C1DateEdit)Field(form, "txtRuYuanRiQi")).Value = DateTime.Today.AddDays(-9);
                ((C1DateEdit)Field(form, "txtChuYuanRiQi")).Value = DateTime.Today.AddDays(-3);
                ((C1DateEdit)Field(form, "txtOccurDate")).Value = DateTime.Today.AddDays(-3);
                ((C1NumericEdit)Field(form, "txtXiYaoFei")).Value = 500m;
                ((C1NumericEdit)Field(form, "txtSummary")).Value = 500m;
            }));
            // Unlike the maternity outpatient save, no question comes before the success message.
            Assert.Equal(new[] { "交易信息保存成功！" }, Answer(() => Click(form, "btnSave_Click")));
            Assert.Equal(new[] { "生成申报表后的单据信息将不能再修改，是否继续？", "手工报销申报表生成完毕! 共生成了1张申报表，是否打印？" },
                Answer(() => Click(form, "btnGenAppTab_Click")));
            form.Dispose();

            string[] lines = Export("2");
            Assert.StartsWith("1,", lines[0]);
            Assert.Equal(GsIdCard, Value(lines, "ID_CARD"));
            Assert.Equal("GS2024001", Value(lines, "GS_ID"));
        }

        [Fact]
        public void AWorkInjuryInpatientBatchExportedAgainIsMarkedWithTheNewBatch()
        {
            // The statements build an approval table that was already exported: SN '9021' for
            // person 622 with EXP_STATUS 1 and batch 9. Exchange record '9121' points at it
            // through APPROVE_TAB_NO 9021 and has one detail row of 500.
            Db.Execute("INSERT INTO M_VALLENOR_APPROVE_TABLE_RECORD (SN, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, ISGS, STATUS, EXP_STATUS, EXP_BATCH_NO, EXP_DATE, OPDATE) " +
                    "VALUES ('9021', 622, 601, '21', '1', 1, 1, 1, 9, 20240201, 20240110120000)",
                "INSERT INTO M_VALLENOR_EXCHANGE_RECORD (SN, APPROVE_TAB_NO, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, ISGS, MEDI_ORG, CHARGE_NO, DIAG_INH_NO, GS_CARD, BILL_COUNT, FEE_AMNT, FEE_DATE, START_DATE, END_DATE, OPDATE) " +
                    "VALUES ('9121', 9021, 622, 601, '21', '1', 1, '" + Hospital + "', 'GSZYFP0901', 'GSZY0901', 'GS2024009', 1, 500, 20240110, 20240101, 20240110, 20240110)",
                "INSERT INTO M_VALLENOR_EXCHANGE_DETAIL (SN, ITEM, SUM, AMOUNT) VALUES ('9121', '0100', 500, 1)");
            // The history window opens with the same FROM_type "2" that the work-injury inpatient
            // test passes to Export.
            VALLENORQueryHandExportHistoryForm form = Open<VALLENORQueryHandExportHistoryForm>("FROM_type", "2");
            // The folder is named from a new Guid, so no file from an earlier run can be read
            // back.
            string dir = Path.Combine(Path.GetTempPath(), "vallenor-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            CommandInfo.SHOUJIAO_EXPORT_PATH = dir;
            string file = null;
            List<string> messages = Answer(() =>
            {
                form.Show();
                ((C1Combo)Field(form, "cboCorp")).SelectedValue = "601";
                Click(form, "btnQuery_Click");
                // file is assigned only through this callback, so it stays null unless the save
                // gives a name.
                SaveFile(dir, name => file = name, () => Click(form, "btnExpAgain_Click"));
            });
            form.Dispose();

            Assert.Equal(new[] { "重复报盘成功！是否打印《北京市基本医疗保险手工报销费用明细表》？" }, messages);
            Assert.Equal(GsIdCard, Value(File.ReadAllLines(file), "ID_CARD"));
            // Only a change from 9 is checked; the new batch number itself is not pinned.
            Assert.NotEqual("9", Db.Query("SELECT EXP_BATCH_NO FROM M_VALLENOR_APPROVE_TABLE_RECORD WHERE SN = '9021'").Rows[0][0].ToString());
        }

        [Fact]
        public void WorkInjuryOutpatientFeeIsApprovedAndExportedWithItsInjuryCertificateNumber()
        {
            // The form is opened with LocalOrOther set to "1", as the menu item sets it.
            GSDiagExchangeInfoInputForm form = Open<GSDiagExchangeInfoInputForm>("LocalOrOther", "1");
            Assert.Empty(Answer(() =>
            {
                form.Show();
                Set(form, "txtIDCard", GsIdCard);
                Click(form, "btnQuery_Click");
                Click(form, "btnNew_Click");
                ((C1Combo)Field(form, "cboHospital")).SelectedValue = Hospital;
                Set(form, "txtGSCard", "GS2024002");
                Set(form, "txtDanJuHao", "GSMZ0401");
                ((C1DateEdit)Field(form, "txtOccurDate")).Value = DateTime.Today.AddDays(-1);
                ((C1NumericEdit)Field(form, "txtXiYaoFei")).Value = 66m;
                ((C1NumericEdit)Field(form, "txtSummary")).Value = 66m;
            }));
            Assert.Equal(new[] { "交易信息保存成功！" }, Answer(() => Click(form, "btnSave_Click")));
            Assert.Equal(new[] { "生成申报表后的单据信息将不能再修改，是否继续？", "手工报销申报表生成完毕! 共生成了1张申报表，是否打印？" },
                Answer(() => Click(form, "btnGenAppTab_Click")));
            form.Dispose();

            string[] lines = Export("1");
            Assert.StartsWith("1,", lines[0]);
            Assert.Equal("GSMZ0401", Value(lines, "FEE_CODE"));
            // Both the bill number and the injury certificate number are read from the first
            // record.
            Assert.Equal("GS2024002", Value(lines, "GS_ID"));
        }

        [Fact]
        public void CorporationSupplementaryInsuranceShowsItsEntryDateInTheExportList()
        {
            // The input form saves a fee of 200 for 王芳 in 2024, and the export form is then
            // queried for the same year.
            CorpExtraInsuranceInputFrom input = Open<CorpExtraInsuranceInputFrom>(null, null);
            Assert.Equal(new[] { "保存成功！" }, Answer(() =>
            {
                input.Show();
                Set(input, "txtYear", "2024");
                Set(input, "txtIdCard", IdCard);
                Click(input, "btnQueryPsn_Click");
                Set(input, "txtFee", "200");
                Click(input, "btnSave_Click");
            }));
            input.Dispose();

            CorpExtraInsuranceExportFrom export = Open<CorpExtraInsuranceExportFrom>(null, null);
            Assert.Empty(Answer(() =>
            {
                export.Show();
                Set(export, "txtYear", "2024");
                Click(export, "btnQuery_Click");
            }));
            C1FlexGrid grid = (C1FlexGrid)Field(export, "grdExport");
            // The grid has exactly one data row below its fixed rows, which holds because the
            // constructor emptied M_CORPEXTRAINSURANCE.
            Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
            // The entry date must begin with today's date written as eight digits of year, month
            // and day.
            Assert.StartsWith(DateTime.Today.ToString("yyyyMMdd"), Convert.ToString(grid[grid.Rows.Fixed, "INPUT_DATE"]));
            export.Dispose();
        }

        /// <summary>Queries the 报盘 window that the menu item opens with fromType, saves its file and returns the file's lines.</summary>
        private static string[] Export(string fromType)
        {
            // FROM_type is set to fromType, which these tests vary per fee kind: "3", "4", "2" and
            // "1".
            VALLENORExportHandcraftDataForm form = Open<VALLENORExportHandcraftDataForm>("FROM_type", fromType);
            string dir = Path.Combine(Path.GetTempPath(), "vallenor-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The path is static, and it is pointed at a fresh folder so the returned lines come
            // from this export alone.
            CommandInfo.SHOUJIAO_EXPORT_PATH = dir;
            string file = null;
            // The query and the save run in one Answer, and the only message expected is the
            // success prompt.
            List<string> messages = Answer(() =>
            {
                form.Show();
                Click(form, "btnQuery_Click");
                SaveFile(dir, name => file = name, () => Click(form, "btnExport_Click"));
            });
            form.Dispose();
            Assert.Equal(new[] { "报盘成功！是否打印《北京市基本医疗保险手工报销费用明细表》？" }, messages);
            // file was set by SaveFile's callback; it is read after the form is disposed.
            return File.ReadAllLines(file);
        }

        /// <summary>The value of the named field in the file's first record (line 2 names the fields).</summary>
        private static string Value(string[] lines, string field)
        {
            // Index 1 names the fields and index 2 is the first record, both split on '|'. For
            // example, a header "SN|ID_CARD" gives ID_CARD index 1, so the record's second field
            // is returned. A name missing from the header gives index -1, which throws
            // IndexOutOfRangeException.
            return lines[2].Split('|')[Array.IndexOf(lines[1].Split('|'), field)];
        }

        /// <summary>
        /// Runs action; message boxes are answered Yes (No when they offer printing) and the 审核表确认 dialog with OK.
        /// Returns the texts of the message boxes.
        /// </summary>
        internal static List<string> Answer(Action action)
        {
            // ConfirmApproveTableForm is the dialog type passed to AnswerWithConfirm, and it is
            // the one answered with OK.
            return AnswerWithConfirm<ConfirmApproveTableForm>(action);
        }
    }
}
