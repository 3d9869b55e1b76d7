/*
 * Drives eight query and maintenance windows end to end against a real database. Each test seeds
 * rows with Db.Execute and opens the window through Open with the property the main form would
 * give it. It then fills fields, invokes private click handlers by name, reads grids and fields
 * back by name, and checks the message-box texts that Dialogs.Answer collected. Person runs first
 * in every test: it clears and reseeds the corporation and person tables and resets the static
 * OperatorInfo.CorpSn, which an earlier test may have changed. Exported adds an exported approval
 * and its exchange record on top of that. The shared xUnit collection makes the tests run one at a
 * time, and each test deletes the rows it relies on before inserting them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using DataCollection.Tests;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.SGBX.Query;
using Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR;
using static DataCollection.Tests.FormDriver;
using static PelmeRia.SGBX.Tests.MissingFormsATests;

namespace PelmeRia.SGBX.Tests
{
    /// <summary>
    /// The SgbxMainForm jobs of GSQueryExchangeForm, GSQueryApproveForm, OutPsnChgCorp, QueryVALLENORPayInfoForm,
    /// QueryChargeInputForm, QueryPayInfoForm, QueryHandExportHistory_InhForm and HandExpStatisticForm: each form is made
    /// and given its property as SgbxMainForm does, then driven through its own handlers → SGBXFacade facades → ServiceAccess
    /// → SGBXService and SysUtil services, on a database made from the shipped scripts (DatabaseUpdate SQL\).
    /// </summary>
    [Collection("PelmeRia.SGBX database")]
    public class MissingFormsBTests
    {
        /// <summary>
        /// Identity number of person 801 as Person seeds it; grid cells are compared with it, and
        /// the outside-person row of the corporation-change test reuses it.
        /// </summary>
        private const string IdCard = "110101198001010029";

        [Fact]
        public void EnteredFeesOfAPersonAreListedAndAQueryWithNoMatchSaysSo()
        {
            // Person must come first: the exchange row below refers to person 801 and corporation
            // 901 by PSNSN and DECLARE_CORP.
            Person();
            // Deleting first leaves exactly one exchange record, so the detail grid must show one
            // data row; its DATASOURCE is the same value the form is opened with.
            Db.Execute("DELETE FROM M_EXCHANGE_RECORD",
                "INSERT INTO M_EXCHANGE_RECORD (SN, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, BILL_COUNT, FEE_AMNT, FEE_DATE, DATASOURCE, OPDATE) VALUES ('6001', 801, 901, '11', '1', 2, 120.5, 20240105, '0', 20240106093000)");
            QueryChargeInputForm form = Open<QueryChargeInputForm>("DataSource", "0");
            // Every message box raised inside the action is answered OK and its text collected.
            // The first query raises none, so the only text expected is the one from the second,
            // unmatched query.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                form.Show();
                Click(form, "btnQuery_Click");
                C1FlexGrid person = (C1FlexGrid)Field(form, "grdPerson");
                // Rows.Fixed is the number of header rows, so this index is the first data row.
                Assert.Equal(IdCard, person[person.Rows.Fixed, "IDCARD"].ToString());
                C1FlexGrid detail = (C1FlexGrid)Field(form, "grdDetail");
                // Header rows plus one: the single inserted fee and nothing else.
                Assert.Equal(detail.Rows.Fixed + 1, detail.Rows.Count);
                Assert.Equal(120.5m, Convert.ToDecimal(detail[detail.Rows.Fixed, "FEE_AMNT"]));
                // FEE_DATE is stored as a yyyyMMdd integer but appears in the grid with dashes.
                Assert.Equal("2024-01-05", detail[detail.Rows.Fixed, "FEE_DATE"].ToString());

                // A name that matches nobody makes the same query return nothing, which raises the
                // no-match message checked after the run.
                Set(form, "txtName", "无此人");
                Click(form, "btnQuery_Click");
            });
            form.Dispose();
            Assert.Equal(new[] { "没有查询到费用录入信息！" }, messages.ToArray());
        }

        [Fact]
        public void PayInfoOfAPersonIsShownWithTheRefusedItemsOfTheBill()
        {
            Person();
            // Both tables are cleared so the grids hold only this bill; the refusal row is tied to
            // the bill by an EXCHANGEID equal to its MC_CHARGE_NO.
            Db.Execute("DELETE FROM M_CHARGE_PAY_INFO", "DELETE FROM M_CHARGE_REFUSE_INFO",
                "INSERT INTO M_CHARGE_PAY_INFO (SSN, MC_CHARGE_NO, NAME, IDCARD, CHARGE_TYPE, CHARGE_DATE, FEE_DATE, [SUM], BASE_FEE, REFUSE, OPDATE) VALUES ('10000001', 'M001', '测试人', '" + IdCard + "', '11', 20240120, 20240105, 300, 200, 20, 20240121101010)",
                "INSERT INTO M_CHARGE_REFUSE_INFO (EXCHANGEID, ITEMNAME, [SUM], REASON) VALUES ('M001', '自费药', 20, '目录外')");
            // No property is given to this window, so the pair is null.
            QueryPayInfoForm form = Open<QueryPayInfoForm>(null, null);
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                form.Show();
                Set(form, "txtIDCard", IdCard);
                Click(form, "btnQuery_Click");
            });
            C1FlexGrid detail = (C1FlexGrid)Field(form, "grdPayDetail");
            C1FlexGrid summary = (C1FlexGrid)Field(form, "grdPaySummary");
            C1FlexGrid refuse = (C1FlexGrid)Field(form, "grdRefuse");
            // No message box at all: the query found the bill, so no no-match message appeared.
            Assert.Empty(messages);
            Assert.Equal("M001", detail[detail.Rows.Fixed, "MC_CHARGE_NO"].ToString());
            Assert.Equal("2024-01-20", detail[detail.Rows.Fixed, "CHARGE_DATE"].ToString());
            // The summary total is the bill's BASE_FEE of 200, not its SUM of 300 and not SUM
            // minus REFUSE (280).
            Assert.Equal(200m, Convert.ToDecimal(summary[summary.Rows.Fixed, "TOTAL_BASE_FEE"]));
            Assert.Equal("目录外", refuse[refuse.Rows.Fixed, "REFUSE_REASON"].ToString());
            form.Dispose();
        }

        [Fact]
        public void MaternityPayInfoQueryWithoutACorporationAsksForOne()
        {
            Person();
            // VALLENORType 0 opens the maternity variant, as the window title shows.
            QueryVALLENORPayInfoForm form = Open<QueryVALLENORPayInfoForm>("VALLENORType", "0");
            Assert.Equal("生育费用综合查询——支付信息", form.Text);
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                form.Show();
                ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedIndex = -1;
                Click(form, "btnQuery_Click");
            });
            form.Dispose();
            Assert.Equal(new[] { "请选择单位" }, messages.ToArray());
        }

        [Fact]
        public void ExportStatisticCountsPersonsVisitsAndAmountPerMedicalPersonType()
        {
            Person();
            // Medical type 21 and data source 1: one approval in batch 7001 with a single exchange
            // record of 120.5 for person 801, whose MEDPSNTYPE is also 21.
            Exported("21", "1");
            HandExpStatisticForm form = Open<HandExpStatisticForm>(null, null);
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                form.Show();
                // The range covers both the fee date and the export date that Exported writes.
                Set(form, "txtStartDate", "2024-01-01");
                Set(form, "txtEndDate", "2024-01-31");
                Click(form, "btnStatistic_Click");
            });
            C1FlexGrid grid = (C1FlexGrid)Field(form, "grdStatistic");
            Assert.Empty(messages);
            // The totals row is always the last grid row, however many type rows sit above it.
            int total = grid.Rows.Count - 1;
            Assert.Equal("合计", grid[total, "MEDPSNTYPE_NAME"].ToString());
            Assert.Equal(1, Convert.ToInt32(grid[total, "REN_SHU"]));
            // REN_CI is 1 although the record's BILL_COUNT is 2, so visits are counted per
            // exchange record rather than per bill.
            Assert.Equal(1, Convert.ToInt32(grid[total, "REN_CI"]));
            // The amount is the single record's FEE_AMNT.
            Assert.Equal(120.5m, Convert.ToDecimal(grid[total, "JIN_E"]));
            form.Dispose();
        }

        [Fact]
        public void InpatientExportHistoryListsTheBatchAndRollsItBack()
        {
            Person();
            Exported("21", "1");
            // MedicalType 21 matches the approval's medical type, so batch 7001 is listed.
            QueryHandExportHistory_InhForm form = Open<QueryHandExportHistory_InhForm>("MedicalType", "21");
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                form.Show();
                Click(form, "btnQuery_Click");
                C1FlexGrid record = (C1FlexGrid)Field(form, "grdExpRecord");
                Assert.Equal("7001", record[record.Rows.Fixed, "EXP_BATCH_NO"].ToString());
                C1FlexGrid detail = (C1FlexGrid)Field(form, "grdExpDetail");
                Assert.Equal(IdCard, detail[detail.Rows.Fixed, "ID_CARD"].ToString());
                // Ticking SelectedColumn marks the batch that the rollback handler acts on.
                record[record.Rows.Fixed, "SelectedColumn"] = true;
                Click(form, "btnExpBack_Click");
            });
            form.Dispose();
            Assert.Equal(new[] { "报盘回退成功" }, messages.ToArray());
            // The export rollback keeps approval 5001 and sets its EXP_STATUS from 1 back to 0.
            Assert.Equal("0", Db.Query("SELECT EXP_STATUS FROM M_APPROVE_TABLE_RECORD WHERE SN = '5001'").Rows[0][0].ToString());
        }

        [Fact]
        public void EmergencyObservationHistoryDoesNotListAnInpatientBatch()
        {
            Person();
            Exported("21", "1");
            // MedicalType 16 differs from the batch's 21, so nothing is listed and the
            // no-export-data message is the only text.
            QueryHandExportHistory_InhForm form = Open<QueryHandExportHistory_InhForm>("MedicalType", "16");
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                form.Show();
                Click(form, "btnQuery_Click");
            });
            form.Dispose();
            Assert.Equal(new[] { "没有查询到报盘数据！" }, messages.ToArray());
        }

        [Fact]
        public void AnOutsidePersonIsMovedToAnotherCorporation()
        {
            Person();
            // An outside-person row with the same identity number, belonging to 901. The form
            // shows this row's name rather than person 801's, so the query reads
            // M_PSN_NOTINSTREET.
            Db.Execute("DELETE FROM M_PSN_NOTINSTREET",
                "INSERT INTO M_PSN_NOTINSTREET (PSNSN, IDCARD, NAME, SEX, DECLARE_CORP) VALUES (811, '" + IdCard + "', '外来人', '2', 901)");
            // An operator of all corporations, so that 902 is in the corporation list.
            OperatorInfo.CorpSn = "-1";
            OutPsnChgCorp form = Open<OutPsnChgCorp>(null, null);
            // Every prompt is answered Yes so the save goes ahead; only the last text is checked.
            List<string> messages = Dialogs.Answer(DialogResult.Yes, () =>
            {
                form.Show();
                Set(form, "txtIDCard", IdCard);
                Click(form, "btnQuery_Click");
                Assert.Equal("外来人", Text(form, "txtName"));
                // The old corporation name is 901's name from M_CORPORATION_COMMON.
                Assert.Equal("测试单位甲", Text(form, "txtOldCorpName"));
                ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "902";
                Click(form, "btnSave_Click");
            });
            // After the save, the old-corporation field already shows 902's name, so the save
            // refreshes it.
            Assert.Equal("测试单位乙", Text(form, "txtOldCorpName"));
            form.Dispose();
            Assert.Equal("单位变更成功！", messages[messages.Count - 1]);
            // The stored outside-person row itself now belongs to 902.
            Assert.Equal("902", Db.Query("SELECT DECLARE_CORP FROM M_PSN_NOTINSTREET WHERE PSNSN = 811").Rows[0][0].ToString());
        }

        [Fact]
        public void WorkInjuryApprovalHistoryIsListedAndRolledBack()
        {
            Person();
            // One work-injury approval record (ISGS 1) of corporation 901, not yet exported.
            Db.Execute("DELETE FROM M_VALLENOR_APPROVE_TABLE_RECORD",
                "INSERT INTO M_VALLENOR_APPROVE_TABLE_RECORD (SN, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, STATUS, EXP_STATUS, ISGS, OPDATE) VALUES ('5101', 801, 901, '11', '1', 1, 0, 1, 20240110)");
            // IsGS 1 gives the work-injury title checked below and selects the ISGS 1 records.
            GSQueryApproveForm form = Open<GSQueryApproveForm>("IsGS", "1");
            Assert.Equal("工伤——申报表历史查询", form.Text);
            List<string> messages = Dialogs.Answer(DialogResult.Yes, () =>
            {
                form.Show();
                ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "901";
                Click(form, "btnQuery_Click");
                C1FlexGrid grid = (C1FlexGrid)Field(form, "grdApproveTable");
                Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                grid[grid.Rows.Fixed, "SelectedColumn"] = true;
                Click(form, "btnRollBack_Click");
            });
            form.Dispose();
            // The confirmation question comes first, then the success message.
            Assert.Equal(new[] { "是否确认将选中的审批单进行回退操作？", "回退成功" }, messages.ToArray());
            // Unlike the export rollback above, this rollback deletes the approval record instead
            // of changing its status.
            Assert.Equal(0, Db.Query("SELECT SN FROM M_VALLENOR_APPROVE_TABLE_RECORD").Rows.Count);
        }

        [Fact]
        public void MaternityFeesAreListedOnlyForTheMaternityForm()
        {
            Person();
            // A single record with ISGS 0 and FEE_AMNT 88.
            Db.Execute("DELETE FROM M_VALLENOR_EXCHANGE_RECORD",
                "INSERT INTO M_VALLENOR_EXCHANGE_RECORD (SN, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, BILL_COUNT, FEE_AMNT, FEE_DATE, ISGS, OPDATE) VALUES ('6101', 801, 901, '11', '1', 1, 88, 20240105, 0, 20240106093000)");
            // IsGS 0 opens the maternity variant, which lists the ISGS 0 record.
            GSQueryExchangeForm maternity = Open<GSQueryExchangeForm>("IsGS", "0");
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                maternity.Show();
                Click(maternity, "btnQuery_Click");
            });
            C1FlexGrid detail = (C1FlexGrid)Field(maternity, "grdDetail");
            Assert.Empty(messages);
            Assert.Equal(88m, Convert.ToDecimal(detail[detail.Rows.Fixed, "FEE_AMNT"]));
            maternity.Dispose();

            // The work-injury variant on the same data finds nothing, because the only record has
            // ISGS 0.
            GSQueryExchangeForm injury = Open<GSQueryExchangeForm>("IsGS", "1");
            messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                injury.Show();
                Click(injury, "btnQuery_Click");
            });
            injury.Dispose();
            Assert.Equal(new[] { "没有查询到费用录入信息！" }, messages.ToArray());
        }

        /// <summary>Two active corporations 901 and 902 and one person (801, fee type 12) of 901; the operator is 901.</summary>
        private static void Person()
        {
            // Ensure comes before any statement that clears or fills the tables.
            Db.Ensure();
            // Clearing before inserting means the fixed keys 801, 901 and 902 never collide with
            // an earlier test's rows; S_LINK is cleared and left empty.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON", "DELETE FROM M_PERSON_COMMON", "DELETE FROM M_PERSON_MEDICAL", "DELETE FROM S_LINK",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, ORGCODE, CORPTYPE, STATUS) VALUES (901, '10000001', '测试单位甲', 'ORG00001', '10', '1')",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, ORGCODE, CORPTYPE, STATUS) VALUES (902, '10000002', '测试单位乙', 'ORG00002', '10', '1')",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, SEX, BIRTH, CORPSN, FEEPSNTYPE, STATUS) VALUES (801, '" + IdCard + "', '测试人', '1', 19800101, 901, '12', '1')",
                "INSERT INTO M_PERSON_MEDICAL (PSNSN, MEDPSNTYPE) VALUES (801, '21')");
            // Reset on every call because a test may widen the operator's scope, as the
            // corporation-change test does with -1.
            OperatorInfo.CorpSn = "901";
        }

        /// <summary>One approval (5001) of the person exported in batch 7001 on 2024-01-10, with its exchange record.</summary>
        private static void Exported(string medicalType, string dataSource)
        {
            // Both tables are cleared, so the history and statistic windows see only this batch;
            // the exchange record points at approval 5001 through APPROVE_TAB_NO.
            Db.Execute("DELETE FROM M_EXCHANGE_RECORD", "DELETE FROM M_APPROVE_TABLE_RECORD",
                "INSERT INTO M_APPROVE_TABLE_RECORD (SN, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, STATUS, EXP_STATUS, EXP_BATCH_NO, EXP_DATE, OPDATE, BARCODE) VALUES ('5001', 801, 901, '" + medicalType + "', '1', 1, 1, 7001, 20240110, 20240108, 'B5001')",
                "INSERT INTO M_EXCHANGE_RECORD (SN, APPROVE_TAB_NO, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, MEDI_ORG, BILL_COUNT, FEE_AMNT, FEE_DATE, START_DATE, END_DATE, DATASOURCE, OPDATE) " +
                "VALUES ('6001', 5001, 801, 901, '" + medicalType + "', '1', '01', 2, 120.5, 20240105, 20240101, 20240105, '" + dataSource + "', 20240106)");
        }

        /// <summary>Calls a private handler as a click does (the form as sender).</summary>
        private static void Click(object form, string handler)
        {
            FormDriver.Click(form, handler, form);
        }
    }
}
