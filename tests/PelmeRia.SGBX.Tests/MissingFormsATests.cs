/*
 * Tests that drive the SGBX maintenance, query, export and red-list forms against a SQL Server
 * Compact database file built from the shipped SQL scripts. Each test calls Corporations first,
 * because Db.Ensure must make the file before any table is cleared or seeded. It then sets the
 * static OperatorInfo values the form reads, makes the form through Open and runs its handlers
 * inside Dialogs.Answer. Answer returns the message texts that appear during the action, in the
 * order they appear. Static state is shared by all tests: OperatorInfo,
 * CommandInfo.SHOUJIAO_EXPORT_PATH and Db's made flag, which is why the class sits in a database
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using DataCollection.Tests;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.SGBX;
using static DataCollection.Tests.Dialogs;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.SGBX.Tests
{
    /// <summary>
    /// The SgbxMainForm jobs of the forms MedicalLinkManageForm, MedicalLinkManSetForm, CorpExtraInsuranceInputFrom,
    /// QueryCorpExtraInsuranceFrom, ExportHandcraftDataForm, ExportHandcraftData_InhForm, ExportHandcraftData_JZLGForm
    /// and RedListForm: each form is made and given its property as SgbxMainForm does, then driven through its own
    /// handlers (called as a click calls them) → SGBXFacade facades → ServiceAccess → SGBXService and SysUtil services, on a database made
    /// from the shipped scripts (DatabaseUpdate SQL\).
    /// </summary>
    [Collection("PelmeRia.SGBX database")]
    public class MissingFormsATests
    {
        /// <summary>
        /// Identity number of the seeded person 801; the tests look for it in query grids and
        /// export lines.
        /// </summary>
        private const string IdCard = "110101198001010011";

        [Fact]
        public void TheMedicalLinkOfACorporationIsSavedAndShownAgain()
        {
            // The corporations and person must exist before S_LINK rows can point at corporation
            // 901.
            Corporations();
            // Clearing the table first means the single row counted below can only come from the
            // two saves.
            Db.Execute("DELETE FROM S_LINK");
            // The form stores and reads the link for the operator's corporation, so this must be
            // set before Open.
            OperatorInfo.CorpSn = "901";
            MedicalLinkManageForm form = Open<MedicalLinkManageForm>(null, null);
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                form.Show();
                Set(form, "txtLinkName", "张联系");
                Set(form, "txtLinkTel", "010-12345678");
                Click(form, "btnSave_Click");
                Set(form, "txtLinkTel", "13800000000");
                // A second save for the same corporation must update the existing row rather than
                // add another, which the row count of 1 checks.
                Click(form, "btnSave_Click");
            });
            form.Dispose();
            Assert.Equal(new[] { "保存成功！", "保存成功！" }, messages.ToArray());
            DataTable link = Db.Query("SELECT CORPSN, LINKNAME, LINKTEL FROM S_LINK");
            Assert.Equal(1, link.Rows.Count);
            Assert.Equal("13800000000", link.Rows[0]["LINKTEL"].ToString());

            // A fresh instance shows that the values are read back from the database, not kept
            // from the first form.
            MedicalLinkManageForm again = Open<MedicalLinkManageForm>(null, null);
            again.Show();
            Assert.Equal("张联系", Text(again, "txtLinkName"));
            Assert.Equal("13800000000", Text(again, "txtLinkTel"));
            again.Dispose();
        }

        [Fact]
        public void OneMedicalLinkIsSetToEveryTickedCorporation()
        {
            Corporations();
            // A prior contact for 902 is seeded so that the grid shows an existing link, and so
            // that the later save is seen to replace it.
            Db.Execute("DELETE FROM S_LINK", "INSERT INTO S_LINK (CORPSN, LINKNAME, LINKTEL) VALUES (902, '旧联系人', '1')");
            OperatorInfo.CorpSn = "-1";
            MedicalLinkManSetForm form = Open<MedicalLinkManSetForm>(null, null);
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                form.Show();
                C1FlexGrid grid = (C1FlexGrid)Field(form, "grdCorp");
                // The row is located by searching the CORPSN column for 902, starting at the first
                // non-fixed row.
                Assert.Equal("旧联系人", grid[grid.FindRow("902", grid.Rows.Fixed, grid.Cols["CORPSN"].Index, false), "LINKNAME"]);
                Set(form, "txtLinkName", "李四");
                Set(form, "txtLinkTel", "66666666");
                // Nothing is ticked yet, so this save shows only the prompt to choose corporations
                // and writes no row.
                Click(form, "btnSave_Click");
                ((CheckBox)Field(form, "chkSelectedAll")).Checked = true;
                // With every row ticked, both 901 and 902 receive the new contact, and 902's old
                // contact is overwritten.
                Click(form, "btnSave_Click");
            });
            form.Dispose();
            Assert.Equal(new[] { "请选择要设置联系人的单位！", "保存成功！" }, messages.ToArray());
            DataTable link = Db.Query("SELECT CORPSN, LINKNAME, LINKTEL FROM S_LINK ORDER BY CORPSN");
            Assert.Equal(new[] { "901", "902" }, link.Rows.Cast<DataRow>().Select(r => r["CORPSN"].ToString()).ToArray());
            Assert.All(link.Rows.Cast<DataRow>(), r => Assert.Equal("李四", r["LINKNAME"].ToString()));
        }

        [Fact]
        public void ACorporationSupplementaryInsuranceIsEnteredOncePerPersonAndYear()
        {
            Corporations();
            Db.Execute("DELETE FROM M_CORPEXTRAINSURANCE");
            OperatorInfo.CorpSn = "901";
            // The operator id is set here because this test saves a record and may need it, unlike
            // the link tests.
            OperatorInfo.OperatorId = "1";
            CorpExtraInsuranceInputFrom form = Open<CorpExtraInsuranceInputFrom>(null, null);
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                form.Show();
                Set(form, "txtYear", "2024");
                Set(form, "txtIdCard", IdCard);
                // The person is looked up by identity number, and the name box is filled from
                // M_PERSON_COMMON.
                Click(form, "btnQueryPsn_Click");
                Assert.Equal("测试人", Text(form, "txtName"));
                // A fee of 0 is rejected with the amount message, so messages[0] belongs to this
                // save.
                Set(form, "txtFee", "0");
                Click(form, "btnSave_Click");
                Set(form, "txtFee", "350.5");
                Set(form, "txtNote", "补充医疗");
                // The first valid save writes one row with fee 350.5 for person 801 and year 2024.
                Click(form, "btnSave_Click");
                Set(form, "txtFee", "100");
                // The same person and year is refused, even with a different fee; the message
                // names the corporation that already entered it.
                Click(form, "btnSave_Click");
            });
            form.Dispose();
            Assert.Equal("请录入正确的金额！", messages[0]);
            Assert.Equal("保存成功！", messages[1]);
            Assert.Equal("该人员2024年度已在单位【测试单位甲】录入单位补充保险信息，不能重复录入！", messages[2]);
            DataTable rows = Db.Query("SELECT DECLARE_CORP, PSNSN, YEAR, MONEY_AMNT, NOTE, EXP_STATUS FROM M_CORPEXTRAINSURANCE");
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal(350.5m, Convert.ToDecimal(rows.Rows[0]["MONEY_AMNT"]));
            Assert.Equal("901", rows.Rows[0]["DECLARE_CORP"].ToString());
            // A newly entered row starts with EXP_STATUS 0, the same value the export rollback
            // test restores.
            Assert.Equal("0", rows.Rows[0]["EXP_STATUS"].ToString());
        }

        [Fact]
        public void AnExportedSupplementaryInsuranceBatchIsFoundWithItsPersonsAndCanBeTakenBack()
        {
            Corporations();
            // The row is already exported: EXP_STATUS 1, batch 7, export date 20240105.
            Db.Execute("DELETE FROM M_CORPEXTRAINSURANCE",
                "INSERT INTO M_CORPEXTRAINSURANCE (SN, DECLARE_CORP, PSNSN, YEAR, MONEY_AMNT, NOTE, EXP_STATUS, EXP_BATCH_NO, EXP_DATE) VALUES ('1', 901, 801, 2023, 200, '备注', 1, 7, 20240105)");
            OperatorInfo.CorpSn = "901";
            QueryCorpExtraInsuranceFrom form = Open<QueryCorpExtraInsuranceFrom>(null, null);
            // Yes is the answer to the rollback confirmation; the information messages are also
            // answered with it.
            List<string> messages = Dialogs.Answer(DialogResult.Yes, () =>
            {
                form.Show();
                // A start date of 2024-02-01 falls after the export date 20240105, so this query
                // finds nothing and shows the empty-result message.
                Set(form, "txtStartDate", "2024-02-01");
                Click(form, "btnQuery_Click");
                // A start of 2024-01-01 includes the batch, whose person detail then fills
                // grdDetail.
                Set(form, "txtStartDate", "2024-01-01");
                Click(form, "btnQuery_Click");
                C1FlexGrid detail = (C1FlexGrid)Field(form, "grdDetail");
                Assert.Equal(detail.Rows.Fixed + 1, detail.Rows.Count);
                Assert.Equal(IdCard, detail[detail.Rows.Fixed, "ID_CARD"]);
                Assert.Equal("测试人", detail[detail.Rows.Fixed, "PER_NAME"]);
                C1FlexGrid record = (C1FlexGrid)Field(form, "grdRecord");
                // Ticking the first record row selects batch 7 for rollback.
                record[record.Rows.Fixed, "SelectedColumn"] = true;
                Click(form, "btnExpBack_Click");
            });
            form.Dispose();
            Assert.Equal(new[] { "没有查询到单位补充保险报盘信息！", "是否确认将选中的批次进行报盘回退？", "报盘回退成功" }, messages.ToArray());
            DataTable row = Db.Query("SELECT EXP_STATUS, EXP_BATCH_NO FROM M_CORPEXTRAINSURANCE");
            Assert.Equal("0", row.Rows[0]["EXP_STATUS"].ToString());
            // After rollback the row is exportable again: its status is back to 0 and its batch
            // number is cleared to NULL.
            Assert.Equal(DBNull.Value, row.Rows[0]["EXP_BATCH_NO"]);
        }

        [Fact]
        public void AnApprovedOutpatientClaimIsWrittenToTheExportFileAndMarkedExported()
        {
            Corporations();
            // Medical type 11 with data source 0 is the claim this outpatient form is expected to
            // export.
            Claim("11", "0");
            // The form's DataSource property is given "0", matching the DATASOURCE of the seeded
            // exchange record.
            string file = ExportFile(Open<ExportHandcraftDataForm>("DataSource", "0"), "生成普通门诊报盘文件");
            string[] lines = File.ReadAllLines(file);
            Assert.StartsWith("1,", lines[0]);
            Assert.Equal(ExportFieldInfo.DIAG_EXP_FILE_FIELD_LIST, lines[1]);
            string[] values = lines[2].Split('|');
            // The first field is the approval SN left-padded with zeros to 20 characters, so
            // "5001" becomes sixteen zeros followed by 5001.
            Assert.Equal("5001".PadLeft(20, '0'), values[0]);
            Assert.Contains(IdCard, values);
            // Exporting also sets the approval's EXP_STATUS from 0 to 1.
            Assert.Equal("1", Db.Query("SELECT EXP_STATUS FROM M_APPROVE_TABLE_RECORD WHERE SN = '5001'").Rows[0][0].ToString());
        }

        [Fact]
        public void AnApprovedInpatientClaimIsWrittenToTheExportFileAndMarkedExported()
        {
            Corporations();
            // Medical type 21 is passed both to the seeded claim and to the form's MedicalType
            // property.
            Claim("21", "0");
            string file = ExportFile(Open<ExportHandcraftData_InhForm>("MedicalType", "21"), "生成住院、门诊特殊病报盘文件");
            string[] lines = File.ReadAllLines(file);
            Assert.StartsWith("1,", lines[0]);
            Assert.Equal(ExportFieldInfo.INH_EXP_FILE_FIELD_LIST, lines[1]);
            Assert.Equal("5001".PadLeft(20, '0'), lines[2].Split('|')[0]);
            // The inpatient export writes a file whose name ends in zy.txt.
            Assert.EndsWith("zy.txt", file);
            Assert.Equal("1", Db.Query("SELECT EXP_STATUS FROM M_APPROVE_TABLE_RECORD WHERE SN = '5001'").Rows[0][0].ToString());
        }

        [Fact]
        public void TheEmergencyObservationExportSaysSoWhenNothingIsApproved()
        {
            Corporations();
            // With no approvals or exchanges, both the query and the export report that there is
            // nothing to export.
            Db.Execute("DELETE FROM M_EXCHANGE_RECORD", "DELETE FROM M_APPROVE_TABLE_RECORD");
            ExportHandcraftData_JZLGForm form = Open<ExportHandcraftData_JZLGForm>(null, null);
            Assert.Equal("生成急诊留观报盘文件", form.Text);
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                form.Show();
                Click(form, "btnQuery_Click");
                Click(form, "btnExport_Click");
            });
            form.Dispose();
            Assert.Equal(new[] { "没有查询到需要报盘的交易信息！", "没有需要报盘的交易信息！" }, messages.ToArray());
        }

        [Fact]
        public void ARedListPersonIsFoundAndTheTelephoneChanged()
        {
            Corporations();
            // Person 9001 is active (STATUS 1); person 9002 has STATUS 0.
            Db.Execute("DELETE FROM M_PSN_RED_LIST",
                "INSERT INTO M_PSN_RED_LIST (PSNSN, PSNSN_SJ, CORPSN, NAME, IDCARD, CORP_NAME, BEGIN_MONTH, TEL, HOSP_1, FILENO, STATUS) VALUES (9001, 1, 901, '红名单人', '110101195001010011', '原单位', 201001, '123', '01', 'F01', 1)",
                "INSERT INTO M_PSN_RED_LIST (PSNSN, PSNSN_SJ, CORPSN, NAME, IDCARD, STATUS) VALUES (9002, 2, 901, '过期人', '110101195001010022', 0)");
            OperatorInfo.CorpSn = "901";
            RedListForm form = Open<RedListForm>(null, null);
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                form.Show();
                Set(form, "txtName", "过期");
                // Only 9002 matches this name, and the query reports that no red-list person was
                // found, so a STATUS 0 row is not listed.
                Click(form, "btnQuery_Click");
                Set(form, "txtName", "红名单");
                Click(form, "btnQuery_Click");
                C1FlexGrid list = (C1FlexGrid)Field(form, "grdList");
                Assert.Equal(list.Rows.Fixed + 1, list.Rows.Count);
                // The corporation name comes from corporation 901 in M_CORPORATION_COMMON, not
                // from the row's own CORP_NAME value.
                Assert.Equal("测试单位甲", list[list.Rows.Fixed, "CORPNAME"]);
                C1FlexGrid detail = (C1FlexGrid)Field(form, "grdDetail");
                Assert.Equal("F01", detail[detail.Rows.Fixed, "FILENO"]);
                // Selecting the found person fills txtTel from the row's TEL, here 123.
                Assert.Equal("123", Text(form, "txtTel"));
                Set(form, "txtTel", "13912345678");
                // The change is written to M_PSN_RED_LIST, as the query after the form checks.
                Click(form, "btnSaveTel_Click");
            });
            form.Dispose();
            Assert.Equal(new[] { "没有查询到红名单人员信息！", "修改成功！" }, messages.ToArray());
            Assert.Equal("13912345678", Db.Query("SELECT TEL FROM M_PSN_RED_LIST WHERE PSNSN = 9001").Rows[0][0].ToString());
        }

        /// <summary>Two active corporations, 901 (with a department and one person) and 902; the operator is 901.</summary>
        private static void Corporations()
        {
            // Ensure must run first; every later statement needs the database file.
            Db.Ensure();
            // Old rows are deleted before seeding, so each test starts with exactly corporations
            // 901 and 902, department 701 and person 801.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON", "DELETE FROM M_DEPARTMENT", "DELETE FROM M_PERSON_COMMON",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, ORGCODE, CORPTYPE, STATUS) VALUES (901, '10000001', '测试单位甲', 'ORG00001', '10', '1')",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, ORGCODE, CORPTYPE, STATUS) VALUES (902, '10000002', '测试单位乙', 'ORG00002', '10', '1')",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, NAME, STATUS) VALUES (701, 901, '部门', 1)",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, SEX, DEPT_ID, CORPSN, FEEPSNTYPE, STATUS) VALUES (801, '" + IdCard + "', '测试人', '1', 701, 901, '11', '1')");
            // The operator is reset to 901 because earlier tests change CorpSn.
            OperatorInfo.CorpSn = "901";
        }

        /// <summary>One approved, not yet exported claim (approval 5001) of the person, with its exchange record.</summary>
        private static void Claim(string medicalType, string dataSource)
        {
            // Approval 5001 (STATUS 1, EXP_STATUS 0) is linked by exchange 6001 through
            // APPROVE_TAB_NO, and its one detail row is keyed by the exchange SN 6001.
            Db.Execute("DELETE FROM M_EXCHANGE_RECORD", "DELETE FROM M_EXCHANGE_DETAIL", "DELETE FROM M_APPROVE_TABLE_RECORD",
                "INSERT INTO M_APPROVE_TABLE_RECORD (SN, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, STATUS, EXP_STATUS, OPDATE, BARCODE) VALUES ('5001', 801, 901, '" + medicalType + "', '1', 1, 0, 20240110, 'B5001')",
                "INSERT INTO M_EXCHANGE_RECORD (SN, APPROVE_TAB_NO, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, MEDI_ORG, CHARGE_NO, BILL_COUNT, FEE_AMNT, FEE_DATE, START_DATE, END_DATE, DATASOURCE, OPDATE) " +
                "VALUES ('6001', 5001, 801, 901, '" + medicalType + "', '1', '01', 'C6001', 2, 120.5, 20240105, 20240101, 20240105, '" + dataSource + "', 20240106)",
                "INSERT INTO M_EXCHANGE_DETAIL (SN, ITEM, SUM, AMOUNT) VALUES ('6001', '01', 120.5, 1)");
        }

        /// <summary>Queries the export form, saves its file through the save dialog and returns the file's path.</summary>
        private static string ExportFile(Form form, string title)
        {
            Assert.Equal(title, form.Text);
            // A fresh folder named from a GUID in "N" form (32 hex digits) keeps each export apart
            // from earlier runs.
            string dir = Path.Combine(Path.GetTempPath(), "pfa-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The export form uses this path, so it is set before the query and export run.
            CommandInfo.SHOUJIAO_EXPORT_PATH = dir;
            string file = null;
            List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
            {
                form.Show();
                Click(form, "btnQuery_Click");
                C1FlexGrid grid = (C1FlexGrid)Field(form, "grdExport");
                // The single seeded claim must show as exactly one non-fixed row before exporting.
                Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                // SaveFile answers the save dialog in dir and hands back the chosen file name
                // through the callback, which fills file.
                SaveFile(dir, name => file = name, () => Click(form, "btnExport_Click"));
            });
            form.Dispose();
            // The only message expected is the export success message; any other dialog fails the
            // test.
            Assert.Equal(new[] { "报盘成功！" }, messages.ToArray());
            return file;
        }

        /// <summary>Makes the form as SgbxMainForm does (public parameterless constructor, then the string property).</summary>
        internal static T Open<T>(string property, string value) where T : Form
        {
            // The form is made from its assembly and type name through its public parameterless
            // constructor.
            T form = (T)AppDomain.CurrentDomain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
            if (property != null)
            {
                // Only when a property is named is it set, with the single string value, by
                // reflection.
                typeof(T).InvokeMember(property, BindingFlags.SetProperty, null, form, new object[] { value });
            }
            return form;
        }

        /// <summary>The test database that App.config's SQLCE string names, made from the shipped scripts once.</summary>
        internal static class Db
        {
            /// <summary>
            /// The file sits beside the test binaries; every connection below opens it by this
            /// path.
            /// </summary>
            private static readonly string Path_ = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PelmeRia.SGBX.Tests.sdf");
            /// <summary>
            /// Static, so the file is built at most once per run unless a test deletes it.
            /// </summary>
            private static bool made;

            public static void Ensure()
            {
                // As the Loader sets it from its config.
                AppVersionInfo.App_info = System.Configuration.ConfigurationManager.AppSettings["appInfo"];
                // Made anew once a run (and again where a test removed it), from the scripts as they stand now.
                if (made && File.Exists(Path_))
                {
                    return;
                }
                // Any existing file is replaced with an empty one before the scripts run.
                File.WriteAllBytes(Path_, new byte[0]);
                made = true;
                // The scripts run in this order; the second runs on top of what the first makes.
                foreach (string script in new[] { "1.0.0.0.SQL", "COMMON20140301.SQL" })
                {
                    // Statements are split on every semicolon, so a script must not use one inside
                    // a literal; empty pieces are skipped.
                    foreach (string statement in File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQL", script)).Split(';'))
                    {
                        if (statement.Trim().Length > 0) Execute(statement);
                    }
                }
            }

            /// <summary>
            /// All statements share one connection and run in order, each through its own command;
            /// there is no transaction, so a failing statement throws after earlier ones have
            /// already applied.
            /// </summary>
            public static void Execute(params string[] statements)
            {
                using (SqlCeConnection conn = new SqlCeConnection("Data Source=" + Path_))
                {
                    conn.Open();
                    foreach (string sql in statements)
                    {
                        using (SqlCeCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = sql;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }

            /// <summary>
            /// The adapter opens the closed connection for Fill and closes it again, and the filled
            /// table stays usable after the connection is disposed.
            /// </summary>
            public static DataTable Query(string sql)
            {
                using (SqlCeConnection conn = new SqlCeConnection("Data Source=" + Path_))
                {
                    DataTable table = new DataTable();
                    SqlCeCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    new SqlCeDataAdapter(cmd).Fill(table);
                    return table;
                }
            }
        }
    }
}
