/*
 * Drives the street and mj versions of the hand-claim screens end to end against the test
 * database. The constructor empties the exchange, approve, pay, refuse and exempt-person tables
 * and seeds one corporation (70) and one person (101). InpatientApproveTable saves inpatient bills
 * through ExchangeFacade and then makes approve tables by clicking the input form's handler, so
 * the export and pay-return tests start from rows the real code path wrote. Each test opens a form
 * with FormJob, sets its controls by name and clicks handlers while Dialogs answers the message
 * boxes and returns their texts. It then checks the written file, the database rows or the grid.
 * AppVersionInfo.App_info and OperatorInfo are static, so they are shared by all tests, and every
 * constructor sets them again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using DataCollection.Tests;
using Xunit;
using Zalrilin.Core.Tests;
using Zalrilin.UI.Tests;
using Zalvovik.Zalrilin.DataCollection.BizForm;
using Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.FormCommon;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalrilin.Forms.Tests
{
    /// <summary>
    /// 手工报销的住院报盘文件、医保支付信息回盘（street version）和免缴人员个人信息报盘（mj version），through the forms' own handlers.
    /// 张三 (101) of 潞源街道 (70) has one inpatient bill whose items were entered through the service the 住院 input form calls.
    /// </summary>
    public class HandcraftReturnAndMjExportTests
    {
        /// <summary>
        /// Seeded as person 101's IDCARD and typed into the input form's txtIdCard, so the two must
        /// stay equal.
        /// </summary>
        private const string IdCard = "110101199001011237";
        /// <summary>
        /// Seeded as corporation 70's SSN. The pay-return file names begin with it, and the
        /// imported pay row is expected to carry it.
        /// </summary>
        private const string Ssn = "110112000070";
        /// <summary>
        /// Shared by the helper and the tests to save bills, mark exports and read export history
        /// against the same test database.
        /// </summary>
        private readonly ExchangeFacade facade = new ExchangeFacade();

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from emptied tables and
        /// the same two seed rows. The DELETEs sit ahead of the INSERTs in one batch.
        /// </summary>
        public HandcraftReturnAndMjExportTests()
        {
            // App_info is static and the mj test changes it, so it is set back to street before
            // each test.
            AppVersionInfo.App_info = "street";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            OperatorInfo.UserName = "Admin";
            List<string> sql = new[] { "M_PERSON", "M_CORPORATION", "M_EXCHANGE_RECORD", "M_EXCHANGE_DETAIL", "M_APPROVE_TABLE_RECORD",
                "M_CHARGE_PAY_INFO", "M_CHARGE_REFUSE", "M_PERSON_MJ" }.Select(t => "DELETE FROM " + t).ToList();
            sql.Add("INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, CORPTYPE, FEECORP, STATUS) VALUES (70, '" + Ssn + "', '潞源街道', '80', 70, '1')");
            sql.Add("INSERT INTO M_PERSON (PSNSN, IDCARD, NAME, SEX, CORPSN, DEPT_ID, FEEPSNTYPE, MEDPSNTYPE, STATUS, EXP_STATUS) VALUES (101, '" + IdCard + "', '张三', '1', 70, 70, '24', '15', '1', 0)");
            TestDatabase.Execute(sql.ToArray());
        }

        /// <summary>
        /// The inpatient bill (one per 入院类型/入院方式 pair given, else one) with its items as InhExchangeInfoInputForm saves it,
        /// and the approve tables made by that form's 生成审核表; returns the first approve table's SN.
        /// </summary>
        private string InpatientApproveTable(params string[][] inhTypeAndMode)
        {
            // Math.Max makes the loop run once when no pairs are passed, giving a single bill with
            // type and mode 0.
            for (int i = 0; i < Math.Max(1, inhTypeAndMode.Length); i++)
            {
                ExchangeInfo exchange = new ExchangeInfo();
                exchange.setNewRow();
                exchange.setSN("");
                exchange.setDECLARE_CORP("70");
                exchange.setPSNSN("101");
                exchange.setMEDICAL_TYPE("21");
                exchange.setAREA_FLAG("1");
                exchange.setMEDI_ORG("01001");
                // Numbers the bills Z-01, Z-02 and so on, so each stay gets its own charge number.
                exchange.setCHARGE_NO("Z-0" + (i + 1));
                exchange.setINH_TYPE(inhTypeAndMode.Length > 0 ? inhTypeAndMode[i][0] : "0");
                exchange.setINH_MODE(inhTypeAndMode.Length > 0 ? inhTypeAndMode[i][1] : "0");
                exchange.setSTART_DATE("20240101");
                exchange.setEND_DATE("20240105");
                exchange.setFEE_DATE("20240105");
                exchange.setBILL_COUNT("1");
                exchange.setFEE_AMNT("220");
                exchange.setOPERATOR("1");
                exchange.setDataSource("0");
                exchange.setWaiGouFlag("0");
                exchange.addNewRow();
                ExchangeDetailInfo detail = new ExchangeDetailInfo();
                // The eight item amounts add up to 220, the FEE_AMNT set above. The export test
                // expects seven fee columns that also total 220 (100+30+30+40+5+8+7), so two of
                // the items end up in one column.
                foreach (KeyValuePair<string, decimal> item in new Dictionary<string, decimal> {
                    { "0100", 100 }, { "0200", 20 }, { "0300", 10 }, { "0731", 30 }, { "0900", 40 }, { "1000", 5 }, { "9990", 8 }, { "1100", 7 } })
                {
                    detail.setNewRow();
                    detail.setITEM(item.Key);
                    detail.setAMNT(item.Value);
                    detail.addNewRow();
                }
                // The bill table and its detail table go together in one DataSet, in this order,
                // for AddOrUpdateExchangeInfo.
                DataSet ds = new DataSet();
                ds.Tables.Add(exchange.getDataTable());
                ds.Tables.Add(detail.getDataTable());
                string errMsg;
                facade.AddOrUpdateExchangeInfo(ds, out errMsg);
                Assert.Equal("", errMsg);
            }

            // 生成审核表 in 住院费用录入, as SgbxMainForm opens it
            InhExchangeInfoInputForm form = FormJob.Open(new InhExchangeInfoInputForm { MedicalType = "21" });
            FormJob.Get<TextBox>(form, "txtIDCard").Text = IdCard;
            // Querying by ID card must show no message box; any text shown would make Assert.Empty
            // fail.
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnQuery_Click")));
            // Generating approve tables asks for confirmation through ConfirmApproveTableForm,
            // which AnswerWithConfirm answers.
            Dialogs.AnswerWithConfirm<ConfirmApproveTableForm>(() => FormJob.Click(form, "btnGenAppTab_Click"));
            form.Close();
            // With one bill there is one approve table. With several bills, the row returned is
            // whichever the query yields first, as there is no ORDER BY.
            return OleDbHelper.GetDataSet("SELECT SN FROM M_APPROVE_TABLE_RECORD").Tables[0].Rows[0][0].ToString();
        }

        [Fact]
        public void InpatientExportWritesTheAmountsOfTheEnteredItems()
        {
            // Two stays with different 入院类型/入院方式 pairs, so the last check can tell each line's
            // values apart.
            InpatientApproveTable(new[] { "1", "0" }, new[] { "3", "2" });
            // A fresh GUID-named folder under the temp path keeps runs apart; the form writes its
            // file into it.
            string path = Path.Combine(Path.GetTempPath(), "ZYExport" + Guid.NewGuid().ToString("N"));
            ExportHandcraftData_InhForm form = new ExportHandcraftData_InhForm("");
            // DataSource 0 matches the bills the helper saved, so the query finds their approve
            // tables.
            form.DataSource = "0";
            FormJob.Open(form);
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            FormJob.Get<TextBox>(form, "txtPath").Text = path;
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdQuery_Click")));
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdExport_Click"));
            form.Close();

            // The export must show exactly one message; Assert.Single fails on none or on more
            // than one.
            Assert.StartsWith("报盘成功！", Assert.Single(messages));
            string[] lines = File.ReadAllLines(Directory.GetFiles(path, "*ZYSGBX.txt").Single(), Encoding.GetEncoding("GB2312"));
            // The folder is removed once read, before any value check can fail.
            Directory.Delete(path, true);
            string[] names = lines[1].Split('|');
            string[] values = lines[2].Split('|');
            // Looks up a column by its header name, so the checks hold whatever column order the
            // file uses. An unknown name gives index -1 and throws.
            Func<string, string> value = name => values[Array.IndexOf(names, name)];
            // Both stays carry the same items, so the first data line serves for all the amount
            // checks.
            Assert.Equal("220.00", value("FEE_AMNT"));
            Assert.Equal(new[] { "100.00", "30.00", "30.00", "40.00", "5.00", "8.00", "7.00" },
                new[] { "WEST_FEE_AMNT", "CHINESE_FEE_AMNT", "CHECK_FEE_AMNT", "CURE_FEE_AMNT", "TEST_FEE_AMNT", "MATERIAL_FEE_AMNT", "OTHER_FEE_AMNT" }.Select(value));
            // each stay's line carries the 入院类型 and 入院方式 entered for it
            Assert.Equal(new[] { "1,0", "3,2" }, lines.Skip(2).Select(l => l.Split('|'))
                .Select(v => v[Array.IndexOf(names, "INH_TYPE")] + "," + v[Array.IndexOf(names, "INH_MODE")]).OrderBy(t => t));
        }

        [Fact]
        public void PayReturnImportsTheRowsAndMarksTheExportBatchReturned()
        {
            // One bill gives one approve table, whose SN the export step needs.
            string sn = InpatientApproveTable();
            string batchNo;
            // Marks the approve table as exported under a new batch. The batch number is kept to
            // match against the history later.
            Assert.True(facade.UpdateExport_InhStatus(new List<string> { sn }, "20240110", out batchNo));
            // 首行记录数，其后每行一条，按支付表（除SN、SSN）和拒付表的列序
            string dir = Path.Combine(Path.GetTempPath(), "HP" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string payFile = Path.Combine(dir, Ssn + "_20240120ZFMX.TXT");
            string refuseFile = Path.Combine(dir, Ssn + "_20240120JFMX.TXT");
            // The pay row has no SSN field, yet the stored row is expected to carry Ssn, the
            // prefix of the file name. A SUMFEE of 220 and a REFUSE of 12 are checked below.
            File.WriteAllLines(payFile, new[] { "1", "JS0001|张三|" + IdCard + "|21|1|20240118|20240105|220|150|20|0|0|12|30|8|0|0|220" }, Encoding.GetEncoding("GB2312"));
            // The refused item has the same settlement number, JS0001, as the pay row, so the two
            // belong together.
            File.WriteAllLines(refuseFile, new[] { "1", "JS0001|护理费|7|超标准" }, Encoding.GetEncoding("GB2312"));

            ImportPayResultForm form = FormJob.Open(new ImportPayResultForm());
            FormJob.Get<TextBox>(form, "txtPayFile").Text = payFile;
            FormJob.Get<TextBox>(form, "txtRefuseFile").Text = refuseFile;
            // ShowPayInfo is not public, so reflection invokes it once both paths are set and
            // before the import is clicked.
            form.GetType().GetMethod("ShowPayInfo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnImport_Click"));
            form.Close();
            Directory.Delete(dir, true);

            // The success text must be the only message.
            Assert.Equal(new[] { "医保回盘信息导入成功！" }, messages);
            DataTable pay = OleDbHelper.GetDataSet("SELECT MC_CHARGE_NO, SSN, SUMFEE, REFUSE FROM M_CHARGE_PAY_INFO").Tables[0];
            // ItemArray is turned into strings, so the stored numbers 220 and 12 compare as text.
            Assert.Equal(new[] { "JS0001", Ssn, "220", "12" }, Array.ConvertAll(Assert.Single(pay.Rows.Cast<DataRow>()).ItemArray, Convert.ToString));
            Assert.Equal("护理费", Assert.Single(OleDbHelper.GetDataSet("SELECT ITEMNAME FROM M_CHARGE_REFUSE").Tables[0].Rows.Cast<DataRow>())[0]);
            // The history for corporation 70 must list just the one batch made above.
            DataRow batch = Assert.Single(facade.QueryHandcraft_InhExportHistory(new[] { "70" }).Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(batchNo, batch["EXP_BATCH_NO"].ToString());
            // EXP_STATUS 2 shows that the import marked the batch as returned.
            Assert.Equal("2", batch["EXP_STATUS"].ToString());
        }

        [Fact]
        public void MjExportListsBothPersonsSavedThroughTheInputForm()
        {
            // Switches to the mj version for this test only; the constructor restores street for
            // the next test.
            AppVersionInfo.App_info = "mj";
            InputmMJPersonInfoForm input = FormJob.Open(new InputmMJPersonInfoForm());
            foreach (string[] person in new[] { new[] { "110101199001011202", "王五", "2" }, new[] { "110101199001011210", "赵六", "1" } })
            {
                // The bureau is chosen again for each person, and the subsidy list is checked
                // against it every time.
                FormJob.Get<C1Combo>(input, "cboBUREAUS").SelectedValue = "70";
                // 只列该行政区可报盘的补助类别
                Assert.Equal(new[] { "150" }, ((DataView)FormJob.Get<C1Combo>(input, "cboMedicalSubsidy").DataSource).Cast<DataRowView>().Select(r => r["CODE"].ToString()).ToArray());
                FormJob.Get<C1Combo>(input, "cboMedicalSubsidy").SelectedValue = "150";
                FormJob.Get<TextBox>(input, "txtIdCard").Text = person[0];
                FormJob.Get<TextBox>(input, "txtName").Text = person[1];
                FormJob.Get<C1Combo>(input, "cboSex").SelectedValue = person[2];
                FormJob.Get<C1DateEdit>(input, "txtBirth").Value = new DateTime(1990, 1, 1);
                // Each save must show only its success message.
                Assert.Equal(new[] { "免缴人员个人资料保存成功！" }, Dialogs.Answer(DialogResult.OK, () => FormJob.Click(input, "cmdSave_Click")));
            }
            input.Close();

            MJDataExportForm form = FormJob.Open(new MJDataExportForm());
            FormJob.Get<C1Combo>(form, "cboBUREAUS").SelectedValue = "70";
            // Once bureau 70 is chosen, the export form selects subsidy 150 by itself.
            Assert.Equal("150", FormJob.Get<C1Combo>(form, "cboMedicalSubsidy").SelectedValue);
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnQuery_Click")));
            C1FlexGrid grid = FormJob.Get<C1FlexGrid>(form, "c1FlexGridPsn");
            // Reads NAME from every data row, skipping the grid's fixed rows.
            string[] names = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Select(i => Convert.ToString(grid[i, "NAME"])).ToArray();
            form.Close();

            // Both persons saved through the input form must be listed, in this order.
            Assert.Equal(new[] { "王五", "赵六" }, names);
        }
    }
}
