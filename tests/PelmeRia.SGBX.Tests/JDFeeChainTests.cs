using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.SGBX;
using Zalvovik.PelmeRia.DataCollection.SGBX.Query;
using Zalvovik.PelmeRia.DataCollection.SGBX.VALLENOR;
using static PelmeRia.SGBX.Tests.MissingFormsATests;
using static PelmeRia.SGBX.Tests.VallenorFeeTests;
using static DataCollection.Tests.Dialogs;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.SGBX.Tests
{
    /// <summary>
    /// The JD hand-made reimbursement chain: fees entered in the 医疗费用录入 / 已上传费用录入 windows of a type-81
    /// company's person, 生成审核单 in each window, the 数据报盘 items that write their files, the history queries of
    /// the batches and approvals, and the pay queries; each window made as SgbxMainForm's menu item makes it.
    /// </summary>
    [Collection("PelmeRia.SGBX database")]
    public class JDFeeChainTests
    {
        private const string IdCard = "110101198404040038";
        private const string Hospital = "00000001";

        public JDFeeChainTests()
        {
            Db.Ensure();
            AppVersionInfo.App_info = "jd";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            Db.Execute("DELETE FROM M_EXCHANGE_RECORD", "DELETE FROM M_EXCHANGE_DETAIL", "DELETE FROM M_EXCHANGE_PERSONPAY", "DELETE FROM M_APPROVE_TABLE_RECORD",
                "DELETE FROM M_CHARGE_PAY_INFO", "DELETE FROM M_CORPORATION_COMMON", "DELETE FROM M_DEPARTMENT", "DELETE FROM M_PERSON_COMMON",
                "DELETE FROM M_PERSON_MEDICAL", "DELETE FROM M_PSNAPPOINTEDHOSPITAL", "DELETE FROM M_PSN_RED_LIST",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS) VALUES (701, '20000007', '街道工作站', '81', '1')",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (711, 701, -1, '街道工作站', 1)",
                "INSERT INTO M_PERSON_COMMON (PSNSN, CORPSN, DEPT_ID, IDCARD, NAME, SEX, BIRTH, FEEPSNTYPE, STATUS) VALUES (721, 701, 711, '" + IdCard + "', '刘明', '1', 19840404, '11', 1)",
                "INSERT INTO M_PERSON_MEDICAL (PSNSN, MEDPSNTYPE) VALUES (721, '11')",
                "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN, HOSP_1) VALUES (721, '" + Hospital + "')");
        }

        [Fact]
        public void OutpatientAndInpatientFeesAreApprovedExportedAndListedInTheirHistories()
        {
            DiagExchangeInfoInputForm diag = Open<DiagExchangeInfoInputForm>("MedicalType", "11");
            List<string> messages = Answer(() =>
            {
                diag.Show();
                diag.PersonCardId = IdCard;
                foreach (KeyValuePair<string, decimal> fee in new Dictionary<string, decimal> { { "MZ0101", 120m }, { "MZ0102", 80m } })
                {
                    Click(diag, "cmdNew_Click");
                    ((C1Combo)Field(diag, "cboHospital")).SelectedValue = Hospital;
                    ((C1Combo)Field(diag, "cboWaiGouFlag")).SelectedValue = "0";
                    ((C1DateEdit)Field(diag, "txtOccurDate")).Value = DateTime.Today.AddDays(-3);
                    Set(diag, "txtDanJuHao", fee.Key);
                    ((C1NumericEdit)Field(diag, "txtItemSum")).Value = fee.Value;
                    ((C1NumericEdit)Field(diag, "txtSummary")).Value = fee.Value;
                    Click(diag, "cmdSave_Click");
                }
                Click(diag, "cmdGenApproveTab_Click");
            });
            diag.Dispose();
            Assert.Equal("手工报销审核表生成完毕! 共生成了1张审核表，是否打印？", messages.Last());

            InhExchangeInfoInputForm inh = Open<InhExchangeInfoInputForm>(null, null);
            messages = Answer(() =>
            {
                inh.Show();
                Set(inh, "txtIDCard", IdCard);
                Click(inh, "btnQuery_Click");
                foreach (KeyValuePair<string, decimal> fee in new Dictionary<string, decimal> { { "ZY0201", 800m }, { "ZY0202", 500m } })
                {
                    Click(inh, "btnNew_Click");
                    ((C1Combo)Field(inh, "cboHospital")).SelectedValue = Hospital;
                    ((C1Combo)Field(inh, "cboInhType")).SelectedValue = "0";
                    ((C1Combo)Field(inh, "cboInhMode")).SelectedValue = "0";
                    Set(inh, "txtZhuYuanHao", fee.Key);
                    Set(inh, "txtDanJuHao", "FP" + fee.Key);
                    ((C1DateEdit)Field(inh, "txtRuYuanRiQi")).Value = DateTime.Today.AddDays(-10);
                    ((C1DateEdit)Field(inh, "txtChuYuanRiQi")).Value = DateTime.Today.AddDays(-2);
                    ((C1DateEdit)Field(inh, "txtJieZhangRiQi")).Value = DateTime.Today.AddDays(-2);
                    ((C1NumericEdit)Field(inh, "txtXiYaoFei")).Value = fee.Value;
                    ((C1NumericEdit)Field(inh, "txtHeJi")).Value = fee.Value;
                    Click(inh, "btnSave_Click");
                }
                Click(inh, "btnGenAppTab_Click");
            });
            inh.Dispose();
            Assert.Equal("手工报销审核表生成完毕! 共生成了2张审核表，是否打印？", messages.Last());

            // 生成普通门诊报盘文件 / 生成住院、门诊特殊病报盘文件: each record with its amount, the approvals marked exported
            Assert.Equal(new[] { "MZ0101|120", "MZ0102|80" }, Records(Export(Open<ExportHandcraftDataForm>("DataSource", "0")), "FEE_CODE", "FEE_AMNT"));
            Assert.Equal(new[] { "ZY0201|800", "ZY0202|500" }, Records(Export(Open<ExportHandcraftData_InhForm>("MedicalType", "21")), "FEE_CODE", "FEE_AMNT"));
            Assert.Equal("0", Db.Query("SELECT COUNT(*) FROM M_APPROVE_TABLE_RECORD WHERE EXP_STATUS <> 1").Rows[0][0].ToString());

            // 手工报销审核单历史查询, 手工报销报盘历史查询（普通门诊）, 手工报销报盘历史查询（住院、门诊特殊病）
            Assert.Equal(new[] { "200", "500", "800" }, Approvals("0"));
            Assert.Equal(new[] { "MZ0101|120", "MZ0102|80" }, History(Open<QueryHandExportHistoryForm>("DataSource", "0"), "FEE_CODE", "FEE_AMNT"));
            Assert.Equal(new[] { "500", "800" }, History(Open<QueryHandExportHistory_InhForm>("MedicalType", "21"), "FEE_AMNT"));
        }

        [Fact]
        public void OutOfTownAndUploadedFeesAreApprovedExportedWithTheirSumsAndListedInTheirHistories()
        {
            DiagnosisAndTreatExchangeInfoInputForm treat = Open<DiagnosisAndTreatExchangeInfoInputForm>(null, null);
            List<string> messages = Answer(() =>
            {
                treat.Show();
                Set(treat, "txtIDCard", IdCard);
                Click(treat, "btnQuery_Click");
                Click(treat, "btnNew_Click");
                ((C1Combo)Field(treat, "cboHospital")).SelectedValue = "00000011";
                ((C1Combo)Field(treat, "cboOtherCitiesType")).SelectedValue = "1";
                ((C1Combo)Field(treat, "cboZhenLiaoItem")).SelectedValue = "02";
                ((C1DateEdit)Field(treat, "txtOccurDate")).Value = DateTime.Today.AddDays(-4);
                Set(treat, "txtBillCount", "3");
                ((C1NumericEdit)Field(treat, "txtSummary")).Value = 66m;
                Click(treat, "btnSave_Click");
                Click(treat, "btnGenApproveTab_Click");
            });
            treat.Dispose();
            Assert.Equal("手工报销审批表生成完毕! 共生成了1张审批表，是否打印？", messages.Last());

            // 已上传费用录入: the saved bill is listed again without an error
            TransferInfoInputForm transfer = Open<TransferInfoInputForm>(null, null);
            messages = Answer(() =>
            {
                transfer.Show();
                transfer.SIdCard = IdCard;
                Click(transfer, "cmdNew_Click");
                ((C1Combo)Field(transfer, "cboHospital")).SelectedValue = Hospital;
                Set(transfer, "txtBillCount", "1");
                Set(transfer, "txtDanJuHao", "SC0301");
                ((C1NumericEdit)Field(transfer, "txtSum")).Value = 45m;
                Click(transfer, "cmdSave_Click");
                Click(transfer, "cmdGenApproveTab_Click");
            });
            transfer.Dispose();
            Assert.Equal(new[] { "交易信息保存成功！", "生成审批表后的单据信息将不能再修改，是否继续？", "手工报销审批表生成完毕! 共生成了1张审批表，是否打印？" }, messages);

            // 生成外埠门诊诊疗费用数据报盘文件 / 生成上传费用手工报盘文件: the entered sums, the approvals marked exported
            Assert.Equal(new[] { "3|66" }, Records(Export(Open<ExportHandcraftDataForm>("DataSource", "2")), "FEE_NUM", "TOTAL_FEE"));
            Assert.Equal(new[] { "SC0301|45" }, Records(Export(Open<ExportHandcraftDataForm>("DataSource", "1")), "FEE_CODE", "FEE_AMNT"));
            Assert.Equal("0", Db.Query("SELECT COUNT(*) FROM M_APPROVE_TABLE_RECORD WHERE EXP_STATUS <> 1").Rows[0][0].ToString());

            // 外埠门诊诊疗费用报盘历史查询, 已上传费用审核表查询, 上传数据手工报销报盘历史查询
            Assert.Equal(new[] { "66" }, History(Open<QueryHandExportHistoryForm>("DataSource", "2"), "FEE_AMNT"));
            Assert.Equal(new[] { "45" }, Approvals("1"));
            Assert.Equal(new[] { "45" }, History(Open<QueryHandExportHistoryForm>("DataSource", "1"), "FEE_AMNT"));
        }

        [Fact]
        public void EmergencyObservationFeeGetsItsApprovalTableIsExportedAndListedInItsHistory()
        {
            DiagExchangeInfoInputForm diag = Open<DiagExchangeInfoInputForm>("MedicalType", "16");
            List<string> messages = Answer(() =>
            {
                diag.Show();
                diag.PersonCardId = IdCard;
                Click(diag, "cmdNew_Click");
                ((C1Combo)Field(diag, "cboHospital")).SelectedValue = Hospital;
                ((C1DateEdit)Field(diag, "txtRuYuanRiQi")).Value = DateTime.Today.AddDays(-5);
                ((C1DateEdit)Field(diag, "txtChuYuanRiQi")).Value = DateTime.Today.AddDays(-3);
                ((C1DateEdit)Field(diag, "txtOccurDate")).Value = DateTime.Today.AddDays(-3);
                Set(diag, "txtDanJuHao", "LG0401");
                ((C1NumericEdit)Field(diag, "txtItemSum")).Value = 260m;
                ((C1NumericEdit)Field(diag, "txtSummary")).Value = 260m;
                Click(diag, "cmdSave_Click");
                Click(diag, "cmdGenApproveTab_Click");
            });
            diag.Dispose();
            Assert.Equal("手工报销审核表生成完毕! 共生成了1张审核表，是否打印？", messages.Last());
            Assert.Equal(new[] { "LG0401|260" }, Records(Export(Open<ExportHandcraftData_JZLGForm>(null, null)), "FEE_CODE", "FEE_AMNT"));
            Assert.Equal(new[] { "260" }, History(Open<QueryHandExportHistory_InhForm>("MedicalType", "16"), "FEE_AMNT"));
        }

        [Fact]
        public void SpecialOutpatientAndFixedRateDrugFeesGetApprovalTablesAndReachTheirExportFiles()
        {
            // 门诊特殊病费用录入 (12) → 生成住院、门诊特殊病报盘文件; 门诊按固定比例支付药品费用录入 (61) → its own 报盘 window
            foreach (string[] kind in new[] { new[] { "12", "TB0501", "21" }, new[] { "61", "GD0601", "61" } })
            {
                DiagExchangeInfoInputForm diag = Open<DiagExchangeInfoInputForm>("MedicalType", kind[0]);
                List<string> messages = Answer(() =>
                {
                    diag.Show();
                    diag.PersonCardId = IdCard;
                    Click(diag, "cmdNew_Click");
                    ((C1Combo)Field(diag, "cboHospital")).SelectedValue = Hospital;
                    ((C1DateEdit)Field(diag, "txtOccurDate")).Value = DateTime.Today.AddDays(-3);
                    Set(diag, "txtDanJuHao", kind[1]);
                    ((C1NumericEdit)Field(diag, "txtItemSum")).Value = 250m;
                    ((C1NumericEdit)Field(diag, "txtItemSum2")).Value = 50.5m;
                    ((C1NumericEdit)Field(diag, "txtSummary")).Value = 300.5m;
                    Click(diag, "cmdSave_Click");
                    Click(diag, "cmdGenApproveTab_Click");
                });
                diag.Dispose();
                Assert.Equal("手工报销审核表生成完毕! 共生成了1张审核表，是否打印？", messages.Last());
                // the item split keeps its cents though the first item is whole
                Assert.Equal(new[] { "300.5|250|50.5" }, Records(Export(Open<ExportHandcraftData_InhForm>("MedicalType", kind[2])), "FEE_AMNT", "WEST_FEE_AMNT", "CHINESE_FEE_AMNT"));
            }
        }

        [Fact]
        public void EachPayQueryShowsOnlyItsOwnKindOfSettlement()
        {
            // as the 回盘 imports write them: 医保 without ISGS, 工伤 with 1, 生育 with 0
            Db.Execute(
                "INSERT INTO M_CHARGE_PAY_INFO (SSN, MC_CHARGE_NO, NAME, IDCARD, CHARGE_TYPE, CHARGE_DATE, [SUM], BASE_FEE, OPDATE) VALUES ('20000007', 'YB01', '刘明', '" + IdCard + "', '11', 20240120, 300, 200, 20240121101010)",
                "INSERT INTO M_CHARGE_PAY_INFO (SSN, MC_CHARGE_NO, NAME, IDCARD, CHARGE_TYPE, CHARGE_DATE, [SUM], BASE_FEE, ISGS, OPDATE) VALUES ('20000007', 'GS01', '刘明', '" + IdCard + "', '11', 20240120, 90, 90, '1', 20240121101010)",
                "INSERT INTO M_CHARGE_PAY_INFO (SSN, MC_CHARGE_NO, NAME, IDCARD, CHARGE_TYPE, CHARGE_DATE, [SUM], BASE_FEE, ISGS, OPDATE) VALUES ('20000007', 'SY01', '刘明', '" + IdCard + "', '11', 20240120, 45, 45, '0', 20240121101010)");
            Assert.Equal(new[] { "YB01" }, PayBills(Open<QueryPayInfoForm>(null, null)));
            Assert.Equal(new[] { "GS01" }, PayBills(Open<QueryVALLENORPayInfoForm>("VALLENORType", "1")));
            Assert.Equal(new[] { "SY01" }, PayBills(Open<QueryVALLENORPayInfoForm>("VALLENORType", "0")));
        }

        /// <summary>Queries the 报盘 window for the company, saves its file and returns the file's lines.</summary>
        private static string[] Export(Form form)
        {
            string dir = Path.Combine(Path.GetTempPath(), "jd-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            CommandInfo.SHOUJIAO_EXPORT_PATH = dir;
            string file = null;
            List<string> messages = Answer(() =>
            {
                form.Show();
                ((C1Combo)Field(form, "cboCorp")).SelectedValue = "701";
                Click(form, "btnQuery_Click");
                SaveFile(dir, name => file = name, () => Click(form, "btnExport_Click"));
            });
            form.Dispose();
            Assert.Equal(new[] { "报盘成功！" }, messages);
            return File.ReadAllLines(file);
        }

        /// <summary>The named fields of each record of the file (line 2 names the fields), joined by '|', in ordinal order.</summary>
        private static string[] Records(string[] lines, params string[] fields)
        {
            string[] names = lines[1].Split('|');
            return lines.Skip(2).Select(line => string.Join("|", fields.Select(f => line.Split('|')[Array.IndexOf(names, f)]).ToArray())).OrderBy(r => r, StringComparer.Ordinal).ToArray();
        }

        /// <summary>Queries the 报盘 history window for the company: one batch, whose detail rows are returned as the named columns, in ordinal order.</summary>
        private static string[] History(Form form, params string[] columns)
        {
            Assert.Empty(Answer(() =>
            {
                form.Show();
                ((C1Combo)Field(form, "cboCorp")).SelectedValue = "701";
                Click(form, "btnQuery_Click");
            }));
            C1FlexGrid record = (C1FlexGrid)Field(form, "grdExpRecord");
            Assert.Equal(record.Rows.Fixed + 1, record.Rows.Count);
            string[] rows = GridRows((C1FlexGrid)Field(form, "grdExpDetail"), columns);
            form.Dispose();
            return rows.OrderBy(r => r, StringComparer.Ordinal).ToArray();
        }

        /// <summary>The fee totals that the approval history window (opened with dataSource) lists for the person, in ascending order.</summary>
        private static string[] Approvals(string dataSource)
        {
            QueryApproveTableHistoryForm form = Open<QueryApproveTableHistoryForm>("DataSource", dataSource);
            Assert.Empty(Answer(() =>
            {
                form.Show();
                Set(form, "txtIDCard", IdCard);
                Click(form, "btnQuery_Click");
            }));
            string[] rows = GridRows((C1FlexGrid)Field(form, "grdApproveTable"), "FEE_AMNT");
            form.Dispose();
            return rows.OrderBy(decimal.Parse).ToArray();
        }

        /// <summary>The settlement numbers that the pay query window lists for the company.</summary>
        private static string[] PayBills(Form form)
        {
            Assert.Empty(Answer(() =>
            {
                form.Show();
                ((C1Combo)Field(form, "cboCorp")).SelectedValue = "20000007";
                Click(form, "btnQuery_Click");
            }));
            string[] rows = GridRows((C1FlexGrid)Field(form, "grdPayDetail"), "MC_CHARGE_NO");
            form.Dispose();
            return rows;
        }

        private static string[] GridRows(C1FlexGrid grid, params string[] columns)
        {
            return Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed)
                .Select(i => string.Join("|", columns.Select(c => grid[i, c] is string || grid[i, c] == null ? Convert.ToString(grid[i, c]) : Convert.ToDecimal(grid[i, c]).ToString("0.##")).ToArray())).ToArray();
        }
    }
}
