/*
 * Seeds one corporation, one person and, for each of five medical types, an unexported approval
 * with one exchange record. It then runs the three handcraft exports in the order the forms use
 * and feeds each export's key column back into UpdateExportStatus. The shared list `exported`
 * gathers approval numbers across all three exports, so the sorted comparison shows every seeded
 * claim came out exactly once. The second round of Make* calls shows that the status updates
 * marked every one of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;

namespace SGBXService.Tests
{
    /// <summary>
    /// The handcraft exports as the SGBX forms run them: each Make* method, then UpdateExportStatus with the
    /// medical type the same form passes (普通门诊 11, 住院/门诊特殊病 21, 急诊留观 16).
    /// </summary>
    public class ExportTypesTests
    {
        [Fact]
        public void EachApprovedClaimAppearsInExactlyOneExportAndIsMarkedByIt()
        {
            // Each type gives its approval SN "50"+type and its exchange SN "60"+type; for
            // example, type 16 gives approval 5016 and record 6016.
            string[] types = { "11", "12", "16", "21", "61" };
            List<string> statements = new List<string> { "DELETE FROM M_EXCHANGE_RECORD", "DELETE FROM M_EXCHANGE_DETAIL", "DELETE FROM M_APPROVE_TABLE_RECORD",
                "DELETE FROM M_PERSON_COMMON", "DELETE FROM M_CORPORATION_COMMON",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, STATUS) VALUES (7, '1100007', '测试单位', '1')",
                "INSERT INTO M_PERSON_COMMON (PSNSN, CORPSN, IDCARD, NAME, SEX, STATUS) VALUES (11, 7, '110101198001010011', '张三', '1', 1)" };
            foreach (string type in types)
            {
                // EXP_STATUS starts at 0 for all five approvals, so every one of them is a
                // candidate for the first export round.
                statements.Add("INSERT INTO M_APPROVE_TABLE_RECORD (SN, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, STATUS, EXP_STATUS, OPDATE) VALUES (50" + type + ", 11, 7, '" + type + "', '1', 1, 0, 20240110)");
                statements.Add("INSERT INTO M_EXCHANGE_RECORD (SN, APPROVE_TAB_NO, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, MEDI_ORG, CHARGE_NO, BILL_COUNT, FEE_AMNT, FEE_DATE, START_DATE, END_DATE, DATASOURCE, OPDATE) " +
                    "VALUES ('60" + type + "', 50" + type + ", 11, 7, '" + type + "', '1', 'H001', 'C" + type + "', 1, 100, 20240105, 20240101, 20240105, '0', 20240106)");
            }
            // The deletes run before the inserts, so rows left by other tests cannot add to the
            // export counts.
            TestDatabase.Execute(statements.ToArray());
            IExchangeService service = TestDatabase.Service<IExchangeService>("ExchangeService");
            HandcraftDataTableInfo tables = new HandcraftDataTableInfo();
            List<string> exported = new List<string>();

            // Each Make* call fills the table it gets by ref, and that table must come from the
            // matching Create* method so the columns fit.
            DataTable dialog = tables.CreateHandcraftExportDataTable();
            service.MakeDialogHandcraftExportData(string.Empty, "7", "7", "ptdw", "0", ref dialog);
            // The dialog export is marked with type 11, the in-hospital export with 21 and the
            // observation export with 16. The last argument is "0" here and empty for the other
            // two.
            service.UpdateExportStatus(Export(dialog, "DIAG_HAND_ID", exported), string.Empty, "20240201", "11", "0");
            DataTable inh = tables.CreateHandcraftInhsExportDataTable();
            service.MakeInHospitalHandcraftExportData(string.Empty, "7", "7", "ptdw", ref inh);
            service.UpdateExportStatus(Export(inh, "INH_ID", exported), string.Empty, "20240201", "21", string.Empty);
            DataTable jzlg = tables.CreateHandcraftJZLGExportDataTable();
            service.MakeJZLGHandcraftExportData(string.Empty, "7", "7", "ptdw", ref jzlg);
            service.UpdateExportStatus(Export(jzlg, "INH_ID", exported), string.Empty, "20240201", "16", string.Empty);

            // Sorting makes the check independent of export order and row order. Types 12 and 61
            // have no Make* call of their own, so their numbers must come from one of the three
            // exports.
            exported.Sort();
            Assert.Equal(new[] { "5011", "5012", "5016", "5021", "5061" }, exported.ToArray());
            // 全部已标记导出：再次生成时没有可报盘的数据
            DataTable again = tables.CreateHandcraftInhsExportDataTable();
            service.MakeInHospitalHandcraftExportData(string.Empty, "7", "7", "ptdw", ref again);
            DataTable againJzlg = tables.CreateHandcraftJZLGExportDataTable();
            service.MakeJZLGHandcraftExportData(string.Empty, "7", "7", "ptdw", ref againJzlg);
            DataTable againDialog = tables.CreateHandcraftExportDataTable();
            service.MakeDialogHandcraftExportData(string.Empty, "7", "7", "ptdw", "0", ref againDialog);
            // All three counts are summed, so a single leftover row in any export fails the test.
            Assert.Equal(0, again.Rows.Count + againJzlg.Rows.Count + againDialog.Rows.Count);
        }

        /// <summary>The approval numbers of the export rows (as the forms read them back from the key column), added to all.</summary>
        private static List<string> Export(DataTable export, string keyColumn, List<string> all)
        {
            List<string> approveNos = new List<string>();
            foreach (DataRow row in export.Rows)
            {
                // TrimStart('0') drops leading zeros from the key, so a key read back as "0005011"
                // matches the seeded SN 5011.
                approveNos.Add(row[keyColumn].ToString().TrimStart('0'));
            }
            all.AddRange(approveNos);
            return approveNos;
        }
    }
}
