/*
 * Drives the street version's hand-claim forms for uploaded bills, outpatient treatment bills,
 * export and approve-table history against the test database. The constructor empties the person,
 * hospital, corporation, exchange and approve tables. It then seeds corporation 70 and person 101
 * with designated hospital 01001. AddExchange and AddApprove write rows straight to the tables, so
 * a test can start from bills or approve tables in a chosen state. OpenTransferForm and FillBill
 * instead go through the form as a user would. Each test then clicks a handler, collects the
 * message boxes through Dialogs and checks the rows with Query or the grid contents.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using Xunit;
using Zalrilin.Core.Tests;
using Zalrilin.UI.Tests;
using Zalvovik.Zalrilin.DataCollection.BizForm;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using static Zalrilin.Core.Tests.TestDatabase;

namespace Zalrilin.Forms.Tests
{
    /// <summary>
    /// 手工报销（SgbxMainForm）的上传费用录入、门诊诊疗费用录入、报盘、审核表查询，through the forms' own handlers.
    /// 张三 (101) is insured in 潞源街道 (70) with designated hospital 01001; the shipped hospitals are 01001, 01002 and, out of town, W001.
    /// </summary>
    public class SgbxAndMjTests
    {
        /// <summary>
        /// Seeded as person 101's IDCARD. The forms look the person up by it, and approve-table
        /// barcodes begin with it.
        /// </summary>
        private const string IdCard = "110101199001011237";

        public SgbxAndMjTests()
        {
            AppVersionInfo.App_info = "street";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            OperatorInfo.UserName = "Admin";
            // All DELETEs come before the INSERTs in one batch, so each test starts from the same
            // three seed rows.
            List<string> sql = new List<string>();
            foreach (string table in new[] { "M_PERSON", "M_PSNNOTINSTREET", "M_PSNAPPOINTEDHOSPITAL", "M_CORPORATION",
                "M_EXCHANGE_RECORD", "M_EXCHANGE_DETAIL", "M_APPROVE_TABLE_RECORD" })
            {
                sql.Add("DELETE FROM " + table);
            }
            // HOSP_1 makes 01001 the person's designated hospital, which the bill tests use as the
            // local hospital.
            sql.AddRange(new[] {
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, CORPTYPE, FEECORP, STATUS) VALUES (70, '110112000070', '潞源街道', '80', 70, '1')",
                "INSERT INTO M_PERSON (PSNSN, IDCARD, NAME, SEX, CORPSN, DEPT_ID, FEEPSNTYPE, MEDPSNTYPE, STATUS, EXP_STATUS) VALUES (101, '" + IdCard + "', '张三', '1', 70, 70, '24', '15', '1', 0)",
                "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN, HOSP_1) VALUES (101, '01001')" });
            TestDatabase.Execute(sql.ToArray());
        }

        /// <summary>
        /// Inserts a bill of medical type 11 with a fixed fee date. sn is quoted as text, but
        /// amount goes in unquoted, so it must be a number literal such as 20.5.
        /// </summary>
        private static void AddExchange(string sn, string dataSource, string mediOrg, string areaFlag, string chargeNo, string amount)
        {
            TestDatabase.Execute("INSERT INTO M_EXCHANGE_RECORD (SN, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, OTHER_CITY_TYPE, MEDI_ORG, CHARGE_NO, FEE_DATE, BILL_COUNT, FEE_AMNT, DATASOURCE, WAIGOUFLAG) " +
                "VALUES ('" + sn + "', 101, 70, '11', '" + areaFlag + "', '0', '" + mediOrg + "', '" + chargeNo + "', 20240105, 1, " + amount + ", '" + dataSource + "', '0')");
        }

        // ---------------- 上传费用信息录入 ----------------

        private static TransferInfoInputForm OpenTransferForm()
        {
            TransferInfoInputForm form = FormJob.Open(new TransferInfoInputForm());
            // InputMZAGDBLExchangeInfoForm hands the person over through SIdCard, which runs the query
            Assert.Empty(DataCollection.Tests.Dialogs.Answer(DialogResult.OK, () => form.SIdCard = IdCard));
            // The name field is filled only if the query found the person.
            Assert.Equal("张三", FormJob.Get<TextBox>(form, "txtName").Text);
            return form;
        }

        /// <summary>
        /// Works on any form with these control and handler names. cmdNew_Click runs first to start
        /// a blank bill before the fields are set.
        /// </summary>
        private static void FillBill(Form form, string hospital, string chargeNo, string billCount, string sum)
        {
            FormJob.Click(form, "cmdNew_Click");
            FormJob.Get<C1Combo>(form, "cboHospital").SelectedValue = hospital;
            FormJob.Get<TextBox>(form, "txtDanJuHao").Text = chargeNo;
            FormJob.Get<TextBox>(form, "txtBillCount").Text = billCount;
            FormJob.Get<TextBox>(form, "txtSum").Text = sum;
        }

        [Fact]
        public void TransferInputSavesAnUploadedBillOfThePerson()
        {
            TransferInfoInputForm form = OpenTransferForm();
            FillBill(form, "01001", "D001", "2", "120.50");

            List<string> messages = DataCollection.Tests.Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            // Read before Close; Rows.Count includes the grid's fixed rows.
            int rows = FormJob.Get<C1FlexGrid>(form, "grdExchangeInfo").Rows.Count;
            form.Close();

            Assert.Equal(new[] { "交易信息保存成功！" }, messages);
            DataTable exchange = Query("SELECT PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, MEDI_ORG, BILL_COUNT, FEE_AMNT, DATASOURCE FROM M_EXCHANGE_RECORD WHERE CHARGE_NO = 'D001'");
            Assert.Equal("101", exchange.Rows[0]["PSNSN"].ToString());
            Assert.Equal("70", exchange.Rows[0]["DECLARE_CORP"].ToString());
            Assert.Equal("11", exchange.Rows[0]["MEDICAL_TYPE"]);
            // Hospital 01001 gives AREA_FLAG 1, while the out-of-town W001 below gives 2.
            Assert.Equal("1", exchange.Rows[0]["AREA_FLAG"]);
            Assert.Equal("01001", exchange.Rows[0]["MEDI_ORG"]);
            Assert.Equal(2m, Convert.ToDecimal(exchange.Rows[0]["BILL_COUNT"]));
            // The typed 120.50 is stored as 120.5.
            Assert.Equal(120.5, Convert.ToDouble(exchange.Rows[0]["FEE_AMNT"]));
            // Bills saved through this form carry DATASOURCE 1.
            Assert.Equal("1", exchange.Rows[0]["DATASOURCE"]);
            Assert.Equal(2, rows);
        }

        [Fact]
        public void TransferInputRefusesABillNumberThatIsAlreadyUsed()
        {
            // The clash is found even though the existing D001 has DATASOURCE 0, not this form's
            // 1.
            AddExchange("900", "0", "01001", "1", "D001", "10");
            TransferInfoInputForm form = OpenTransferForm();
            FillBill(form, "01001", "D001", "1", "30");

            List<string> messages = DataCollection.Tests.Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "该单据号已经存在" }, messages);
            // Only the preset bill remains.
            Assert.Equal(1, Query("SELECT * FROM M_EXCHANGE_RECORD").Rows.Count);
        }

        [Fact]
        public void TransferInputMakesOneApproveTablePerHospital()
        {
            // 901 and 902 share hospital 01001 and DATASOURCE 1, 903 is at 01002, and 904 has
            // DATASOURCE 0. So two approve tables are expected: one for 01001 with 2 bills
            // totalling 10+20.5=30.5, and one for 01002 with 903 alone.
            AddExchange("901", "1", "01001", "1", "D001", "10");
            AddExchange("902", "1", "01001", "1", "D002", "20.5");
            AddExchange("903", "1", "01002", "1", "D003", "5");
            AddExchange("904", "0", "01002", "1", "D004", "7");
            TransferInfoInputForm form = OpenTransferForm();

            // The first message is the confirmation question that AnswerWithConfirm answers; the
            // second reports how many tables were made.
            List<string> messages = DataCollection.Tests.Dialogs.AnswerWithConfirm<ConfirmApproveTableForm>(() => FormJob.Click(form, "cmdGenApproveTab_Click"));
            int rows = FormJob.Get<C1FlexGrid>(form, "grdExchangeInfo").Rows.Count;
            form.Close();

            Assert.Equal(new[] { "生成审核表后的单据信息将不能再修改，是否继续？", "手工报销审核表生成完毕! 共生成了2张审核表，是否打印？" }, messages);
            DataTable approve = Query("SELECT SN, MEDI_ORG, BILL_COUNT, FEE_AMNT, DATASOURCE, BARCODE FROM M_APPROVE_TABLE_RECORD ORDER BY MEDI_ORG");
            Assert.Equal(2, approve.Rows.Count);
            Assert.Equal(2m, Convert.ToDecimal(approve.Rows[0]["BILL_COUNT"]));
            Assert.Equal(30.5, Convert.ToDouble(approve.Rows[0]["FEE_AMNT"]));
            Assert.Equal("1", approve.Rows[0]["DATASOURCE"]);
            // Barcodes begin with the person's ID card.
            Assert.StartsWith(IdCard, approve.Rows[0]["BARCODE"].ToString());
            // Each grouped bill gets its approve table's SN in APPROVE_TAB_NO.
            Assert.Equal(approve.Rows[0]["SN"].ToString(), Query("SELECT APPROVE_TAB_NO FROM M_EXCHANGE_RECORD WHERE SN = '902'").Rows[0][0].ToString());
            // The DATASOURCE 0 bill is left out and stays unlinked.
            Assert.Equal(DBNull.Value, Query("SELECT APPROVE_TAB_NO FROM M_EXCHANGE_RECORD WHERE SN = '904'").Rows[0][0]);
            // One row remains, against 2 after saving a single bill, so the approved bills are no
            // longer listed.
            Assert.Equal(1, rows);
        }

        // ---------------- 门诊诊疗费用录入 ----------------

        [Fact]
        public void DiagnosisAndTreatInputSavesAnOutOfTownBill()
        {
            DiagnosisAndTreatExchangeInfoInputForm form = FormJob.Open(new DiagnosisAndTreatExchangeInfoInputForm());
            // sIDCard is set first, and then CallQuery runs the lookup, which must show no
            // message.
            form.sIDCard = IdCard;
            Assert.Empty(DataCollection.Tests.Dialogs.Answer(DialogResult.OK, () => form.CallQuery()));
            // W001 is the shipped out-of-town hospital.
            FillBill(form, "W001", "W-01", "1", "88");

            List<string> messages = DataCollection.Tests.Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "交易信息保存成功！" }, messages);
            DataTable exchange = Query("SELECT AREA_FLAG, OTHER_CITY_TYPE, MEDI_ORG, FEE_AMNT, DATASOURCE FROM M_EXCHANGE_RECORD WHERE CHARGE_NO = 'W-01'");
            // An out-of-town hospital yields AREA_FLAG 2, and this form saves with DATASOURCE 2.
            Assert.Equal("2", exchange.Rows[0]["AREA_FLAG"]);
            Assert.Equal("0", exchange.Rows[0]["OTHER_CITY_TYPE"]);
            Assert.Equal("W001", exchange.Rows[0]["MEDI_ORG"]);
            Assert.Equal("2", exchange.Rows[0]["DATASOURCE"]);
        }

        [Fact]
        public void DiagnosisAndTreatInputRefusesASaveWithoutHospital()
        {
            DiagnosisAndTreatExchangeInfoInputForm form = FormJob.Open(new DiagnosisAndTreatExchangeInfoInputForm());
            form.sIDCard = IdCard;
            Assert.Empty(DataCollection.Tests.Dialogs.Answer(DialogResult.OK, () => form.CallQuery()));
            // NONE is not one of the shipped hospitals, so no hospital is selected when saving.
            FillBill(form, "NONE", "W-02", "1", "88");

            List<string> messages = DataCollection.Tests.Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "请选择外埠医疗机构！" }, messages);
            // The refusal leaves the exchange table empty.
            Assert.Equal(0, Query("SELECT * FROM M_EXCHANGE_RECORD").Rows.Count);
        }

        // ---------------- 生成报盘文件、报盘历史、审核表查询 ----------------

        private static void AddApprove(string sn, string dataSource, string medicalType, string expStatus)
        {
            // The SN is spliced in unquoted and reused as the exchange SN, so a bill is linked
            // only when one with that SN exists. BARCODE is IdCard followed by sn, and expStatus
            // sets EXP_STATUS directly.
            TestDatabase.Execute("INSERT INTO M_APPROVE_TABLE_RECORD (SN, DECLARE_CORP, PSNSN, MEDICAL_TYPE, AREA_FLAG, OTHER_CITIES_TYPE, MEDI_ORG, BILL_COUNT, FEE_AMNT, STATUS, DATASOURCE, WAIGOUFLAG, BARCODE, OPERATOR, OPDATE, EXP_STATUS) " +
                "VALUES (" + sn + ", 70, 101, '" + medicalType + "', '2', '0', 'W001', 1, 88, 1, '" + dataSource + "', '0', '" + IdCard + sn + "', 1, 20240106101010, " + expStatus + ")",
                "UPDATE M_EXCHANGE_RECORD SET APPROVE_TAB_NO = " + sn + " WHERE SN = '" + sn + "'");
        }

        [Fact]
        public void ExportOfTreatBillsWritesTheFileAndMarksTheApproveTablesExported()
        {
            AddExchange("801", "2", "W001", "2", "W-01", "88");
            // 801 matches the form's DATASOURCE 2 and 802 does not, so only 801 should be listed
            // and exported.
            AddApprove("801", "2", "11", "0");
            AddApprove("802", "0", "11", "0");
            string path = Path.Combine(Path.GetTempPath(), "SgbxExport" + Guid.NewGuid().ToString("N"));
            ExportHandcraftData_InhForm form = new ExportHandcraftData_InhForm("");
            form.DataSource = "2";
            FormJob.Open(form);
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            FormJob.Get<TextBox>(form, "txtPath").Text = path;
            FormJob.Click(form, "cmdQuery_Click");
            // Rows.Count includes the grid's fixed rows; 802 is not listed.
            Assert.Equal(2, FormJob.Get<C1FlexGrid>(form, "grdExport").Rows.Count);

            List<string> messages = DataCollection.Tests.Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdExport_Click"));
            form.Close();

            Assert.Single(messages);
            Assert.StartsWith("报盘成功！报盘批号：", messages[0]);
            string[] lines = File.ReadAllLines(Directory.GetFiles(path).Single(), System.Text.Encoding.GetEncoding("GB2312"));
            Assert.Equal("1,10", lines[0]);
            // The data line starts with corporation 70's SSN and the ID card, and the fee is
            // written with two decimals.
            Assert.Equal("110112000070|" + IdCard + "|1|20240105|88.00|2|W001|0|||", lines[2]);
            DataTable approve = Query("SELECT SN, EXP_STATUS, EXP_BATCH_NO FROM M_APPROVE_TABLE_RECORD ORDER BY SN");
            // 801 is marked exported, while 802, outside this DataSource, keeps 0.
            Assert.Equal("1", approve.Rows[0]["EXP_STATUS"].ToString());
            Assert.Equal("0", approve.Rows[1]["EXP_STATUS"].ToString());
            Directory.Delete(path, true);

            // The history form, opened with the same DataSource, must show the batch just written.
            QueryHandcraftData_InhForm history = new QueryHandcraftData_InhForm("");
            history.DataSource = "2";
            FormJob.Open(history);
            FormJob.Get<C1Combo>(history, "cboCorp").SelectedValue = "70";
            FormJob.Click(history, "cmdQuery_Click");
            C1FlexGrid detail = FormJob.Get<C1FlexGrid>(history, "grdExpDetail");
            int batches = FormJob.Get<C1FlexGrid>(history, "grdExpRecord").Rows.Count;
            // Row 1 is taken as the first data row of the detail grid.
            string detailSN = Convert.ToString(detail[1, "SN"]);
            history.Close();
            Assert.Equal(2, batches);
            Assert.Equal("801", detailSN);
        }

        [Fact]
        public void ApproveHistoryRollsBackAnUnexportedApproveTable()
        {
            // AddApprove links this bill to approve table 801, so the rollback must clear that
            // link.
            AddExchange("801", "0", "01001", "1", "D001", "10");
            AddApprove("801", "0", "11", "0");
            QueryApproveHistoryForm form = new QueryApproveHistoryForm();
            form.DataSource = "0";
            FormJob.Open(form);
            FormJob.Click(form, "cmdQuery_Click");
            C1FlexGrid grid = FormJob.Get<C1FlexGrid>(form, "grdApproveTable");
            Assert.Equal(2, grid.Rows.Count);
            // Row 1 is the only approve table; SEL marks it for rollback.
            grid[1, "SEL"] = true;

            // Answering Yes confirms the rollback question.
            List<string> messages = DataCollection.Tests.Dialogs.Answer(DialogResult.Yes, () => FormJob.Click(form, "cmdRollBack_Click"));
            form.Close();

            // After the rollback the form queries again and finds nothing, which gives the third
            // message.
            Assert.Equal(new[] { "是否确认将选中的审核单进行回退操作？", "回退成功", "没有查询到符合条件的审核单信息！" }, messages);
            Assert.Equal(0, Query("SELECT * FROM M_APPROVE_TABLE_RECORD").Rows.Count);
            Assert.Equal(DBNull.Value, Query("SELECT APPROVE_TAB_NO FROM M_EXCHANGE_RECORD WHERE SN = '801'").Rows[0][0]);
        }

        [Fact]
        public void ApproveHistoryRefusesToRollBackAnExportedApproveTable()
        {
            // EXP_STATUS 1 makes this approve table an exported one.
            AddApprove("801", "0", "11", "1");
            QueryApproveHistoryForm form = new QueryApproveHistoryForm();
            form.DataSource = "0";
            FormJob.Open(form);
            FormJob.Click(form, "cmdQuery_Click");
            FormJob.Get<C1FlexGrid>(form, "grdApproveTable")[1, "SEL"] = true;

            List<string> messages = DataCollection.Tests.Dialogs.Answer(DialogResult.Yes, () => FormJob.Click(form, "cmdRollBack_Click"));
            form.Close();

            // The refusal names the approve table, and the row stays in place.
            Assert.Equal(new[] { "审核单801已经报盘，不能回退！" }, messages);
            Assert.Equal(1, Query("SELECT * FROM M_APPROVE_TABLE_RECORD").Rows.Count);
        }
    }
}
