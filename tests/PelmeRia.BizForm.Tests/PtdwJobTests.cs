/*
 * The tests drive jobs of the PTDW edition through their forms' click handlers, with dialogs
 * answered by a prepared path or DialogResult.OK. Company seeds company 882701 with its SS info
 * and department and sets the static edition and operator. SavePerson adds a person through
 * PersonFacade.SavePersonInfo, and SaveAndExportSupplyInfo fills, saves and exports the
 * supply-info form to a given .mdb path. ReimbursementFile builds a zipped single-record file
 * under an exact name. Results are read back from the .mdb through DataExportClass.GetDataSet and
 * the Access ODBC driver, from form grids and text boxes, or from the file system.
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
using Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange;
using Zalvovik.PelmeRia.DataCollection.BizForm.Person;
using Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration;
using Zalvovik.PelmeRia.DataCollection.BizForm.SGBX.Query;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;
using static DataCollection.Tests.Dialogs;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.BizForm.Tests
{
    /// <summary>
    /// Jobs of the PTDW edition: 异地安置备案, 企业补充医疗保险报盘, 查询历史报盘文件 and 预登记单位信息查询, through the
    /// forms' own handlers (called as a click calls them) and their facades → ServiceAccess → services, on the database
    /// made from the shipped scripts.
    /// </summary>
    [Collection("PelmeRia.BizForm database")]
    public class PtdwJobTests
    {
        [Fact]
        public void ARetireeIsOfferedTheHospitalsOfARetiree()
        {
            Company();
            // "21" is the MEDPSNTYPE the hospital limit depends on. The ID card is the one the
            // form queries below.
            SavePerson("110101195001010017", "退休测试", "19500101", "21");
            NewOutHospForm form = new NewOutHospForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    // The person has to be loaded by the query before New is clicked; New then
                    // raises the hospital-limit message.
                    Set(form, "txtIDCard", "110101195001010017");
                    Click(form, "cmdQuery_Click");
                    Click(form, "cmdNew_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            // The whole-array comparison makes the 4-hospital limit the only message shown.
            Assert.Equal(new[] { "离休人员最多可选择4家异地医院" }, messages.ToArray());
        }

        [Fact]
        public void TheSupplementaryInfoReportIsAnAccessFileHoldingTheCompanysRow()
        {
            // The GUID path does not exist yet, so the export creates the file.
            string mdb = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N") + ".mdb");
            Assert.Contains("企业补充医疗保险信息报盘完毕！", SaveAndExportSupplyInfo(mdb));
            string error;
            // The Access driver opens the exported .mdb directly. GetDataSet leaves error empty on
            // success, which the next assert checks.
            DataSet report = DataExportClass.GetDataSet("DBQ=" + mdb + ";Driver={Microsoft Access Driver (*.mdb)};UID=admin", "SELECT * FROM M_Corp_Supply_Info", out error);
            Assert.Equal("", error);
            // Single fails on zero or several rows. The earlier delete of the company's supply
            // info guarantees just one.
            DataRow row = report.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("882700000001", row["SSN"]);
            Assert.Equal("2023", row["YEAR"]);
            Assert.Equal("1", row["CORP_SUPPLY_TYPE"]);
            Assert.Equal(40m, Convert.ToDecimal(row["ACT_JOIN"]));
            // 40 and 8.5 are the values typed into the two numeric edits and must come back
            // unchanged.
            Assert.Equal(8.5m, Convert.ToDecimal(row["INCOME_THIS_TIME_FEE_CORP"]));
        }

        /// <summary>The user picks an earlier report file and confirms the overwrite: the new report replaces it.</summary>
        [Fact]
        public void TheSupplementaryInfoReportReplacesAnEarlierFileOfTheSameName()
        {
            string mdb = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N") + ".mdb");
            // The placeholder is plain text, not an Access file. GetDataSet can only read the
            // result if the export really replaced it after the overwrite was confirmed with OK.
            File.WriteAllText(mdb, "earlier report");
            Assert.Contains("企业补充医疗保险信息报盘完毕！", SaveAndExportSupplyInfo(mdb));
            string error;
            DataSet report = DataExportClass.GetDataSet("DBQ=" + mdb + ";Driver={Microsoft Access Driver (*.mdb)};UID=admin", "SELECT * FROM M_Corp_Supply_Info", out error);
            Assert.Equal("", error);
            Assert.Equal("882700000001", report.Tables[0].Rows.Cast<DataRow>().Single()["SSN"]);
        }

        [Fact]
        public void AnExportedReimbursementFileIsReadBack()
        {
            Db.Ensure();
            // The name carries the upper-case YZSGBX marker, and the total is 120.
            string dat = ReimbursementFile("882700000001_20240301_093015_YZSGBX.dat", "120");
            QueryInfoFormFileForm form = new QueryInfoFormFileForm();
            try
            {
                List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    FileDialogAnswer(dat, () => Click(form, "cmdBrowse_Click"));
                });
                // Reading a well-formed file raises no message at all.
                Assert.Empty(messages);
                C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)Field(form, "grdExport");
                Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                Assert.Equal("报销测试", grid[grid.Rows.Fixed, "PER_NAME"]);
                // txtNum counts the records (1) and txtNum1 sums FEE_AMNT; with one record the sum
                // is that record's 120.
                Assert.Equal("1", ((Control)Field(form, "txtNum")).Text);
                Assert.Equal("120", ((Control)Field(form, "txtNum1")).Text);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void AReimbursementFileWithAmountsInCentsIsReadBackWithItsTotal()
        {
            Db.Ensure();
            // The amount has cents, and the total must keep both decimal places as "120.50".
            string dat = ReimbursementFile("882700000001_20240301_093015_YZSGBX.dat", "120.50");
            QueryInfoFormFileForm form = new QueryInfoFormFileForm();
            try
            {
                List<string> messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    FileDialogAnswer(dat, () => Click(form, "cmdBrowse_Click"));
                });
                Assert.Empty(messages);
                Assert.Equal("120.50", ((Control)Field(form, "txtNum1")).Text);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void AFileNamedWithoutTheExactMarkerIsKeptWhenItCannotBeRead()
        {
            Db.Ensure();
            // The same content is used, but the marker is lower case.
            string dat = ReimbursementFile("882700000001_20240301_093015_yzsgbx.dat", "120");
            QueryInfoFormFileForm form = new QueryInfoFormFileForm();
            try
            {
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    FileDialogAnswer(dat, () => Click(form, "cmdBrowse_Click"));
                });
            }
            finally
            {
                form.Dispose();
            }
            // Whatever browse reports, the unreadable file must still be on disk afterwards.
            Assert.True(File.Exists(dat));
        }

        [Fact]
        public void WithNoPreregisteredCompanyTheQueryShowsNone()
        {
            Db.Ensure();
            // The whole table is emptied, so no preregistered company can appear.
            Db.Execute("DELETE FROM M_CORP_PREREGISTRATION");
            QueryPreregistrationCorpInfoForm form = new QueryPreregistrationCorpInfoForm();
            try
            {
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)Field(form, "gridCorpList");
                    // Right after Show the grid has only its fixed rows and the count is 0. The
                    // same must hold after an explicit query.
                    Assert.Equal(grid.Rows.Fixed, grid.Rows.Count);
                    Assert.Equal(0, Convert.ToInt32(((C1.Win.C1Input.C1TextBox)Field(form, "txtCountCorp")).Value));
                    Click(form, "btnQuery_Click");
                    Assert.Equal(grid.Rows.Fixed, grid.Rows.Count);
                    Assert.Equal(0, Convert.ToInt32(((C1.Win.C1Input.C1TextBox)Field(form, "txtCountCorp")).Value));
                });
            }
            finally
            {
                form.Dispose();
            }
        }

        #region helpers
        /// <summary>A company of the PTDW edition with its own department; the operator as login sets it.</summary>
        private static void Company()
        {
            Db.Ensure();
            AppVersionInfo.App_info = "ptdw";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            // Each DELETE comes before its INSERT so the company, its SS info and its department
            // can be seeded again on every run.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE CORPSN = 882701",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, SHORTNAME, CORPTYPE, BELONG, ADDRESS, ZIP, STATUS, ORGCODE) VALUES (882701, '882700000001', '信息报盘单位', '信息报盘', '10', '1', '测试市测试路27号', '100080', '1', 'C8827001')",
                "DELETE FROM M_CORPSSINFO WHERE CORPSN = 882701", "INSERT INTO M_CORPSSINFO (CORPSN, SSTYPE, CORPSSSTATE) VALUES (882701, '21', '1')",
                "DELETE FROM M_DEPARTMENT WHERE ID = 882701", "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG, DEPT_BELONG, DEPT_KIND, STATUS) VALUES (882701, '信息报盘单位', 882701, -1, '0', 1)");
        }

        /// <summary>A person of the company, saved as 个人资料录入 saves one (PersonFacade.SavePersonInfo with the form's tables).</summary>
        private static void SavePerson(string idCard, string name, string birth, string medPsnType)
        {
            // Deleting by ID card first stops reruns from producing a second person with the same
            // card.
            Db.Execute("DELETE FROM M_PERSON_COMMON WHERE IDCARD = '" + idCard + "'");
            // MakeTableInfo supplies tables shaped as the entry form builds them. Each table gets
            // one row and is added to the set as common, medical, then ssType.
            MakeTableInfo tables = new MakeTableInfo();
            DataSet person = new DataSet();
            DataTable common = tables.MakePersonCommonDataTable();
            common.Rows.Add(common.NewRow());
            common.Rows[0]["DEPT_ID"] = "882701";
            common.Rows[0]["IDCARD"] = idCard;
            common.Rows[0]["NAME"] = name;
            common.Rows[0]["SEX"] = "1";
            common.Rows[0]["BIRTH"] = birth;
            common.Rows[0]["OPERATOR"] = "1";
            common.Rows[0]["EXP_STATUS"] = "0";
            DataTable medical = tables.MakePersonMedicalDataTable();
            medical.Rows.Add(medical.NewRow());
            medical.Rows[0]["MEDPSNTYPE"] = medPsnType;
            medical.Rows[0]["OPERATOR"] = "1";
            medical.Rows[0]["EXP_STATUS"] = "0";
            DataTable ssType = tables.MakePersonSSTypeDataTable();
            ssType.Rows.Add(ssType.NewRow());
            ssType.Rows[0]["Medical"] = "1";
            ssType.Rows[0]["OPERATOR"] = "1";
            person.Tables.Add(common);
            person.Tables.Add(medical);
            person.Tables.Add(ssType);
            string error, psnSn;
            // The facade's error text becomes the assertion message. The new psnSn is not used.
            Assert.True(new PersonFacade().SavePersonInfo(person, out error, out psnSn), error);
        }

        /// <summary>企业补充医疗保险信息录入 of the company for 2023, saved and exported to mdb; the messages shown.</summary>
        private static List<string> SaveAndExportSupplyInfo(string mdb)
        {
            Company();
            // Clearing the company's supply info makes the save create the only row the export
            // then writes.
            Db.Execute("DELETE FROM M_CORP_SUPPLY_INFO WHERE CORPSN = 882701");
            // This is called after Company inserts 882701, so the company list used by the form
            // can include it.
            Zalvovik.PelmeRia.DataCollection.BizForm.Corporation.CorpBizLogicClass.SetOperatorCorps();
            InputCorpSupInfoForm form = new InputCorpSupInfoForm();
            try
            {
                return Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((Control)Field(form, "txtYear")).Text = "2023";
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "882701";
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorpSupplyType")).SelectedValue = "1";
                    ((C1.Win.C1Input.C1NumericEdit)Field(form, "txtActJoin")).Value = 40m;
                    ((C1.Win.C1Input.C1NumericEdit)Field(form, "txtIncomeThisTimeFeeCorp")).Value = 8.5m;
                    // Save comes before export, and both run in one Dialogs.Answer call so their
                    // messages come back together. That is why callers check with Contains.
                    Click(form, "cmdSave_Click");
                    FileDialogAnswer(mdb, () => Click(form, "cmdExport_Click"));
                });
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>A reimbursement report file of one outpatient record, zipped as the report writes it, in a folder of its own.</summary>
        private static string ReimbursementFile(string name, string feeAmnt)
        {
            // Each file gets its own folder, so the exact name, including the case of its marker,
            // reaches the form unchanged.
            string dir = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The inner XML takes the .dat name with its extension changed to xml.
            string xml = Path.Combine(dir, Path.ChangeExtension(name, "xml"));
            File.WriteAllText(xml, "<DATASET><DATA><INPUT_ID>1</INPUT_ID><UNIT_CODE>882700000001</UNIT_CODE><UNIT_NAME>信息报盘单位</UNIT_NAME>" +
                "<PER_NAME>报销测试</PER_NAME><ID_CARD>110101195001010017</ID_CARD><OUT_HOS_NAME>外地测试医院</OUT_HOS_NAME><HOS_CODE>H001</HOS_CODE>" +
                "<OTHER_CITY_TYPE>1</OTHER_CITY_TYPE><DIAGNOSIS>1</DIAGNOSIS><JZ_FLAG>1</JZ_FLAG><M_CLASS>11</M_CLASS><PER_TYPE>21</PER_TYPE>" +
                "<FEE_CODE>F1</FEE_CODE><FEE_NUM>1</FEE_NUM><INH_IN_DATE></INH_IN_DATE><INH_OUT_DATE></INH_OUT_DATE><BED_DAYS>0</BED_DAYS><FEE_DATE>20240201</FEE_DATE>" +
                "<OTHER_DIAG></OTHER_DIAG><FEE_AMNT>" + feeAmnt + "</FEE_AMNT><WEST_FEE_AMNT>" + feeAmnt + "</WEST_FEE_AMNT><CHINESE_FEE_AMNT>0</CHINESE_FEE_AMNT><CHECK_FEE_AMNT>0</CHECK_FEE_AMNT>" +
                "<CURE_FEE_AMNT>0</CURE_FEE_AMNT><TEST_FEE_AMNT>0</TEST_FEE_AMNT><MATERIAL_FEE_AMNT>0</MATERIAL_FEE_AMNT><BED_AMNT>0</BED_AMNT><TEND_AMNT>0</TEND_AMNT>" +
                "<OTHER_FEE_AMNT>0</OTHER_FEE_AMNT></DATA></DATASET>");
            string dat = Path.Combine(dir, name);
            // Unlike Package, this does not check ZipFile's result.
            new ZipClass().ZipFile(new[] { xml }, dat);
            File.Delete(xml);
            return dat;
        }
        #endregion
    }
}
