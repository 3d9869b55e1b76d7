/*
 * Drives the preregistration, late-fee and person-entry windows as a user would, then checks the
 * rows they leave in a SQL Server Compact file. Each test puts its own fixture rows in place with
 * Db.Execute, opens a form, and runs its steps inside Dialogs.Answer, whose returned messages it
 * asserts on. It disposes the form in finally and reads the tables back with Db.Query. The helpers
 * build on each other: LateFeeParameters calls LateFeeCompany, which calls Db.Ensure and sets the
 * static OperatorInfo fields, and PersonInTheCompany adds a department and a person on top. The
 * database file and those statics are shared, so the test classes join one collection that runs
 * without parallelism.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataCollection.Tests;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.BizForm.Person;
using Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.LateFeeBizForm;
using Zalvovik.PelmeRia.DataCollection.LateFeeBizForm.Import;
using static DataCollection.Tests.Dialogs;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.BizForm.Tests
{
    /// <summary>
    /// Preregistration, late-fee parameter import and late-fee jobs, through the forms' own handlers (called as a
    /// click calls them) and their facades → ServiceAccess → SqlCeService, on a database made from the shipped
    /// scripts (DatabaseUpdate SQL\).
    /// </summary>
    [Collection("PelmeRia.BizForm database")]
    public class PersonAndLateFeeJobTests
    {
        [Fact]
        public void APreregisteredCompanyIsFoundAndShownByTheQueryForm()
        {
            Db.Ensure();
            // Removing any earlier row of this code means the row saved below is the only one the
            // query can find.
            Db.Execute("DELETE FROM M_CORP_PREREGISTRATION WHERE ORGCODE = 'A1234567'");
            // Saved as the entry screen saves it: a row added to the set the facade's query returns.
            PreregistrationFacade facade = new PreregistrationFacade();
            // The row of this code was just deleted, so the set returned here holds no row of it
            // and gives the table whose NewRow builds the row AddCorporation saves.
            DataSet corp = facade.GetCorporationInfo("", "A1234567");
            DataRow row = corp.Tables[0].NewRow();
            row["ORGCODE"] = "A1234567";
            row["NAME"] = "测试预登记单位";
            row["ZIP"] = "100010";
            row["CORPTYPE"] = "10";
            row["SSTYPE"] = "10,21,30,40";
            // The entry screen writes the 行业费率 text as it stands, empty when none is chosen.
            row["TRADERATE"] = "";
            corp.Tables[0].Rows.Add(row);
            string message;
            // AddCorporation fills message with its own text, which xUnit shows if the add fails.
            Assert.True(facade.AddCorporation(corp, out message), message);
            // CORPSN is not set on the new row, so the value the save gave it is read back and
            // used to pick the company in the query form's list.
            string corpsn = Db.Query("SELECT CORPSN FROM M_CORP_PREREGISTRATION WHERE ORGCODE = 'A1234567'").Rows[0][0].ToString();

            QueryPreregistrationCorpInfoForm query = new QueryPreregistrationCorpInfoForm();
            try
            {
                // Steps that may raise a message box run inside Answer, with OK as the reply it is
                // given.
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    query.Show();
                    ((C1.Win.C1List.C1Combo)Field(query, "cboCorp")).SelectedValue = corpsn;
                    // FormDriver.Click calls the handler by name, as the button's click would.
                    Click(query, "btnQuery_Click");
                    C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)Field(query, "gridCorpList");
                    // Fixed + 1 rows means the query listed exactly one company below the header
                    // rows.
                    Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                    Assert.Equal("A1234567", grid[grid.Rows.Fixed, "ORGCODE"].ToString());
                    // Selecting column 1 of the first data row and then calling the SelChange
                    // handler by hand loads that company into the text boxes checked after Answer
                    // returns.
                    grid.Select(grid.Rows.Fixed, 1);
                    Click(query, "gridCorpList_SelChange");
                });
                Assert.Equal("测试预登记单位", ((Control)Field(query, "txtCorpName")).Text);
                Assert.Equal("100010", ((Control)Field(query, "txtZip")).Text);
            }
            finally
            {
                // Dispose runs even when an assertion inside fails, so no window of this test
                // stays open for the next one.
                query.Dispose();
            }
        }

        [Fact]
        public void ImportingABaseTemplateFileStoresTheLateFeeParameters()
        {
            Db.Ensure();
            // All limits are deleted, so the single row counted below can only come from this
            // import.
            Db.Execute("DELETE FROM P_LATEFEE_TOPBOTTOMLIMIT");
            // The check runs after browsing and before the import click, on the grid that the
            // browse filled from the zip.
            List<string> messages = ImportBaseTemplateFile(BaseTemplateZip("base2015", true), form =>
            {
                C1.Win.C1FlexGrid.C1FlexGrid limits = (C1.Win.C1FlexGrid.C1FlexGrid)Field(form, "gridLimit");
                // The XZDM code 10 of the XML is shown by its name in the first data row.
                Assert.Equal("养老保险", limits[limits.Rows.Fixed, "SSTYPENAME"]);
            });
            Assert.Contains("导入成功！", messages);
            DataTable limit = Db.Query("SELECT YEARMONTH, FEEPSNTYPE, SSTYPE, TOPLIMIT, BOTTOMLIMIT FROM P_LATEFEE_TOPBOTTOMLIMIT");
            // The XML holds one JFJSSXX row, so one limit row is stored: its XZDM 10 becomes
            // SSTYPE and its SXJS 20000 becomes TOPLIMIT.
            Assert.Equal(1, limit.Rows.Count);
            Assert.Equal("10", limit.Rows[0]["SSTYPE"].ToString());
            Assert.Equal(20000m, Convert.ToDecimal(limit.Rows[0]["TOPLIMIT"]));
        }

        [Fact]
        public void ABaseTemplateFileWithoutTheTransferScaleIsRefused()
        {
            Db.Ensure();
            // Without the DWHZBL section the browse is refused, and the import click that follows
            // finds nothing to import, which gives the second message.
            List<string> messages = ImportBaseTemplateFile(BaseTemplateZip("base2016", false), form => { });
            Assert.Contains("文件类型不正确或数据为空！", messages);
            Assert.Contains("没有要导入的数据，请选择文件后重试！", messages);
        }

        [Fact]
        public void ALateFeeForAPeriodIsComputedAndSaved()
        {
            // The imported parameters give the limits 2000 and 20000 and the personal share 8 that
            // the amounts below are computed from.
            LateFeeParameters();
            // Detail rows are deleted before the fee rows and the fee rows before the persons, so
            // no child row is left pointing at a removed one.
            Db.Execute("DELETE FROM M_LATEFEE_PSN_FEEINFO_DETIAL", "DELETE FROM M_LATEFEE_PSN_FEEINFO", "DELETE FROM M_LATEFEE_PERSON");
            ManageLateFeeDataForm form = new ManageLateFeeDataForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    EnterLateFee(form, "王五");
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            Assert.Contains("保存成功！", messages);
            // The entered range yields one fee row per month, both end months included: a start
            // and end two months apart give three rows, compared in ascending order as text.
            DataTable months = Db.Query("SELECT YEARMONTH FROM M_LATEFEE_PSN_FEEINFO WHERE IDCARD = '110101198001010010' ORDER BY YEARMONTH");
            Assert.Equal(new[] { "201502", "201503", "201504" }, months.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
            DataTable detail = Db.Query("SELECT SSTYPE, FEEBASE, PSN_MONEY FROM M_LATEFEE_PSN_FEEINFO_DETIAL");
            // Three detail rows, one for each month, with pension as the only checked type.
            Assert.Equal(3, detail.Rows.Count);
            // Base: salary 5000 within the limits 2000–20000; personal share 8 %.
            Assert.Equal("10", detail.Rows[0]["SSTYPE"].ToString());
            Assert.Equal(5000m, Convert.ToDecimal(detail.Rows[0]["FEEBASE"]));
            // 400 = 5000 × 8 %, the GRBL of the imported GRJFBL section; the salary stays the base
            // because it lies between XXJS 2000 and SXJS 20000.
            Assert.Equal(400m, Convert.ToDecimal(detail.Rows[0]["PSN_MONEY"]));
        }

        [Fact]
        public void AMedicalLateFeeIsComputedFromTheShippedRates()
        {
            // Only the company is set up and no parameters are imported, so the medical rates come
            // from the rows the shipped scripts create.
            LateFeeCompany();
            Db.Execute("DELETE FROM M_LATEFEE_PSN_FEEINFO_DETIAL", "DELETE FROM M_LATEFEE_PSN_FEEINFO", "DELETE FROM M_LATEFEE_PERSON");
            ManageLateFeeDataForm form = new ManageLateFeeDataForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    EnterLateFee(form, "王五");
                    ((CheckBox)Field(form, "chkYanglao")).Checked = false;
                    ((CheckBox)Field(form, "chkYiLiao")).Checked = true;
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            Assert.Contains("保存成功！", messages);
            // Three detail rows again, one per month, with medical now the only checked type.
            DataTable detail = Db.Query("SELECT SSTYPE, FEEBASE, CORP_MONEY, PSN_MONEY FROM M_LATEFEE_PSN_FEEINFO_DETIAL");
            // Salary 5000 within the shipped limits (6000 × 60 % … 300 %); company 10 % + 0.8 % maternity, person 2 %.
            Assert.Equal(3, detail.Rows.Count);
            // Traced: 5000 × (10 % + 0.8 %) = 540 for the company and 5000 × 2 % = 100 for the
            // person; only the first detail row is compared.
            Assert.Equal(new object[] { "21", 5000m, 540m, 100m }, new object[] { detail.Rows[0]["SSTYPE"].ToString(), Convert.ToDecimal(detail.Rows[0]["FEEBASE"]), Convert.ToDecimal(detail.Rows[0]["CORP_MONEY"]), Convert.ToDecimal(detail.Rows[0]["PSN_MONEY"]) });
        }

        [Fact]
        public void ALateFeeWithoutAPersonNameIsRefused()
        {
            LateFeeParameters();
            Db.Execute("DELETE FROM M_LATEFEE_PSN_FEEINFO_DETIAL", "DELETE FROM M_LATEFEE_PSN_FEEINFO", "DELETE FROM M_LATEFEE_PERSON");
            ManageLateFeeDataForm form = new ManageLateFeeDataForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    EnterLateFee(form, "");
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            // The whole list must be this one message, so the save stops at the empty name before
            // any other message is shown.
            Assert.Equal(new[] { "请录入姓名！" }, messages.ToArray());
            // The fee table was emptied just before, so a count of zero shows the refused save
            // wrote nothing.
            Assert.Equal(0, Db.Query("SELECT * FROM M_LATEFEE_PSN_FEEINFO").Rows.Count);
        }

        [Fact]
        public void ABatchSheetRowWithoutAMonthRangeIsReportedAsNotSaved()
        {
            // The company and parameters are set up as for a single entry, yet nothing is expected
            // to be saved.
            LateFeeParameters();
            // Header row, then one row of the company whose month has no "-" range.
            NPOI.XSSF.UserModel.XSSFWorkbook book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Sheet1");
            // The header row holds a single cell; the data row fills columns 1, 2, 3, 5 and 9 and
            // leaves the others empty.
            sheet.CreateRow(0).CreateCell(1).SetCellValue("身份证号");
            NPOI.SS.UserModel.IRow row = sheet.CreateRow(1);
            row.CreateCell(1).SetCellValue("110101198001010010");
            row.CreateCell(2).SetCellValue("王五");
            row.CreateCell(3).SetCellValue("88000001");
            row.CreateCell(5).SetCellValue("本市城镇");
            // Column 9 holds the month as one value with no '-' range, which is what the batch
            // save reports.
            row.CreateCell(9).SetCellValue("201502");
            // A new Guid in the name keeps this workbook apart from files of other runs.
            string xlsx = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (FileStream stream = File.Create(xlsx))
            {
                book.Write(stream);
            }
            ManageLateFeeDataForm form = new ManageLateFeeDataForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    // The file dialog that the compute-all handler opens is answered with the path
                    // of this workbook.
                    FileDialogAnswer(xlsx, () => Click(form, "btnComputeAll_Click"));
                });
            }
            finally
            {
                form.Dispose();
            }
            // Sheet row index 1 is reported as 第2行, counting from one with the header as the first
            // row.
            Assert.Equal(new[] { "以下数据未保存：\r\n第2行新增月份格式不正确！" }, messages.ToArray());
        }

        [Fact]
        public void EnteringAPersonSavesThemInTheCompany()
        {
            LateFeeCompany();
            CompanyInsurance();
            // Deleting by ID card number makes the row checked below the only one for that number.
            Db.Execute("DELETE FROM M_PERSON_COMMON WHERE IDCARD = '110101198001010010'");
            InputPersonInfoForm form = new InputPersonInfoForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880001";
                    // EnterPerson fills every field after the company has been chosen, since the
                    // company list is set first.
                    EnterPerson(form);
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            Assert.Equal(new[] { "保存成功！" }, messages.ToArray());
            // The program ties a person to a company through the department; a company's own department has the company's number.
            DataTable person = Db.Query("SELECT NAME, DEPT_ID, FEEPSNTYPE FROM M_PERSON_COMMON WHERE IDCARD = '110101198001010010'");
            Assert.Equal("赵六", person.Rows[0]["NAME"]);
            // DEPT_ID equals CORPSN 880001, not a department of PersonInTheCompany, which this
            // test does not create.
            Assert.Equal("880001", person.Rows[0]["DEPT_ID"].ToString());
        }

        [Fact]
        public void ModifyingAPersonSavesTheChange()
        {
            // The person PSNSN 880201 is inserted straight into the tables, not through a form, so
            // only the modify form's own save is tested.
            PersonInTheCompany();
            ModifyPsnInfo form = new ModifyPsnInfo();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880001";
                    // The query loads the one person of the chosen company into the edit fields,
                    // checked here by the name.
                    Click(form, "btnQuery_Click");
                    Assert.Equal("孙七", ((Control)Field(form, "txtName")).Text);
                    Set(form, "txtTel", "01012340000");
                    // The year-month is typed with a hyphen; the stored value checked at the end
                    // has six digits and no hyphen.
                    Set(form, "txtArrangeWorkStartTime", "2019-09");
                    Click(form, "btnSave_Click");
                    // The person, queried again after the save, shows the date that was entered.
                    Assert.Equal("2019-09", Text(form, "txtArrangeWorkStartTime"));
                });
            }
            finally
            {
                form.Dispose();
            }
            // A changed field is listed on the change sheet, so the success message also offers to print it.
            Assert.Contains(messages, m => m.StartsWith("个人资料修改保存成功,将重新查询数据。"));
            // TEL lies in M_PERSON_COMMON and the start time in M_PERSON_SIXIAN, so one save must
            // update both tables.
            Assert.Equal("01012340000", Db.Query("SELECT TEL FROM M_PERSON_COMMON WHERE PSNSN = 880201").Rows[0][0]);
            Assert.Equal("201909", Db.Query("SELECT ARRANGEWORKSTARTTIME FROM M_PERSON_SIXIAN WHERE PSNSN = 880201").Rows[0][0].ToString());
        }

        [Fact]
        public void EnteringTheIdCardOfAPersonOfTheCompanyFillsTheLateFeeName()
        {
            PersonInTheCompany();
            ManageLateFeeDataForm form = new ManageLateFeeDataForm();
            try
            {
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880001";
                    Set(form, "txtIDCard", "110101198001010010");
                    // Leaving the ID field runs the lookup; the name comes from the row
                    // PersonInTheCompany inserted under this ID card.
                    Click(form, "txtIDCard_Leave");
                });
                Assert.Equal("孙七", Text(form, "txtName"));
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void APersonWithoutANameIsRefused()
        {
            LateFeeCompany();
            Db.Execute("DELETE FROM M_PERSON_COMMON WHERE IDCARD = '110101198001010010'");
            InputPersonInfoForm form = new InputPersonInfoForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880001";
                    // No other field is filled, and the list must still hold only the name
                    // message.
                    Set(form, "txtName", "");
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            Assert.Equal(new[] { "请录入参保人姓名！" }, messages.ToArray());
            // No person row with that ID card is written by the refused save.
            Assert.Equal(0, Db.Query("SELECT * FROM M_PERSON_COMMON WHERE IDCARD = '110101198001010010'").Rows.Count);
        }

        [Fact]
        public void AResidencePermitWithoutAPersonalCodeIsRefusedWithAMessage()
        {
            LateFeeCompany();
            InputPersonInfoForm form = new InputPersonInfoForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880001";
                    EnterPerson(form);
                    ((C1.Win.C1List.C1Combo)Field(form, "cboZJLX_NEW")).SelectedValue = "16";
                    // Type 16 with a number starting 810000 is entered, and the ID card field that
                    // EnterPerson filled is emptied again.
                    Set(form, "txtZJHM_NEW", "810000199001010011");
                    Set(form, "txtIdCard", "");
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            // The whole list must be this single message.
            Assert.Equal(new[] { "持港澳台居民居住证人员，证件号码是以810000、820000或830000开头！" }, messages.ToArray());
        }

        #region helpers
        /// <summary>The company, and the operator as login sets it.</summary>
        private static void LateFeeCompany()
        {
            // Ensure comes first, since it also resets AppVersionInfo.App_info from the config.
            Db.Ensure();
            // The company row is replaced each time with fixed values, so every test finds CORPSN
            // 880001 whatever ran before.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE CORPSN = 880001",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS, ORGCODE) VALUES (880001, '88000001', '补缴测试单位', '81', '1', 'C1234567')");
            // These statics act as the logged-in operator for every form opened later and stay set
            // for the tests that follow.
            OperatorInfo.CorpSn = "880001";
            OperatorInfo.OperatorId = "1";
        }

        /// <summary>The company, and the late-fee parameters of 2015 imported as 欠费参数导入 imports them.</summary>
        private static void LateFeeParameters()
        {
            LateFeeCompany();
            // The import must succeed, so a late-fee test built on it fails here rather than at
            // its save.
            Assert.Contains("导入成功！", ImportBaseTemplateFile(BaseTemplateZip("base2015", true), form => { }));
        }

        /// <summary>The company, insured in pension and medical insurance, with a department and one medically insured person in it.</summary>
        private static void PersonInTheCompany()
        {
            LateFeeCompany();
            CompanyInsurance();
            // Department 880101 belongs to company 880001 and person 880201 sits in it; the
            // M_PERSON_SIXIAN row holds only the PSNSN and M_PSNSSINFO gives type 21 with state 1.
            // Each row is deleted before it is inserted, so the helper can run any number of
            // times.
            Db.Execute("DELETE FROM M_DEPARTMENT WHERE ID = 880101", "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG) VALUES (880101, '测试部门', 880001)",
                "DELETE FROM M_PERSON_COMMON WHERE PSNSN = 880201 OR IDCARD = '110101198001010010'",
                "INSERT INTO M_PERSON_COMMON (PSNSN, DEPT_ID, IDCARD, NAME, SEX, BIRTH, NATION, FEEPSNTYPE, TEL, ZJLX, ZJHM, COUNTRY, EDUCATION, RESIDENTTYPE, PSNSTATUS, WORKDATE, RESIDENT, RESIDENTADDR, RESIDENTZIP, ADDRESS, ZIP, CELLPHONE, DEPUTYBANK, DEPUTYBANKACCOUNT) " +
                "VALUES (880201, 880101, '110101198001010010', '孙七', '1', 19800101, '1', '11', '01087654321', '1', '110101198001010010', 'CHN', '1', '1', '1', 20000701, '1', '测试市测试路2号', '100010', '测试市测试路2号', '100010', '13900000000', '01', '6222000000000002')",
                "DELETE FROM M_PERSON_MEDICAL WHERE PSNSN = 880201", "INSERT INTO M_PERSON_MEDICAL (PSNSN, MEDPSNTYPE, SPECDISEASE) VALUES (880201, '11', '0')",
                "DELETE FROM M_PERSON_SIXIAN WHERE PSNSN = 880201", "INSERT INTO M_PERSON_SIXIAN (PSNSN) VALUES (880201)",
                "DELETE FROM M_PSNSSINFO WHERE PSNSN = 880201",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE, INPUTSSSTATE) VALUES (880201, '21', '1', '1')");
        }

        /// <summary>The company takes part in pension and medical insurance.</summary>
        private static void CompanyInsurance()
        {
            // Any rows of the company are deleted first, so repeated calls never leave duplicates;
            // both types get state 1.
            Db.Execute("DELETE FROM M_CORPSSINFO WHERE CORPSN = 880001",
                "INSERT INTO M_CORPSSINFO (CORPSN, SSTYPE, CORPSSSTATE) VALUES (880001, '10', '1')",
                "INSERT INTO M_CORPSSINFO (CORPSN, SSTYPE, CORPSSSTATE) VALUES (880001, '21', '1')");
        }

        /// <summary>Opens the base-template import window, picks the zip, lets check look at the window and clicks import.</summary>
        private static List<string> ImportBaseTemplateFile(string zip, Action<ImportBaseTemplate> check)
        {
            ImportBaseTemplate form = new ImportBaseTemplate();
            try
            {
                // The returned list holds the messages of both browse and import.
                return Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    // Browsing answers the file dialog with zip, which fills the form's grids
                    // before check sees them.
                    FileDialogAnswer(zip, () => Click(form, "cmdBrowse_Click"));
                    check(form);
                    Click(form, "cmdImport_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Fills the person-entry form with one fixed person, the same number given both as 证件号码
        /// and as the ID card; callers choose the company first and may overwrite single fields
        /// afterwards.
        /// </summary>
        private static void EnterPerson(Form form)
        {
            ((C1.Win.C1List.C1Combo)Field(form, "cboZJLX_NEW")).SelectedValue = "1";
            Set(form, "txtZJHM_NEW", "110101198001010010");
            Set(form, "txtIdCard", "110101198001010010");
            Set(form, "txtName", "赵六");
            ((C1.Win.C1List.C1Combo)Field(form, "cboSex")).SelectedValue = "1";
            Set(form, "txtBirth", "1980-01-01");
            ((C1.Win.C1List.C1Combo)Field(form, "cboNation")).SelectedValue = "1";
            ((C1.Win.C1List.C1Combo)Field(form, "cboCountry_NEW")).SelectedValue = "CHN";
            ((C1.Win.C1List.C1Combo)Field(form, "cboFeePsnType")).SelectedValue = "11";
            ((C1.Win.C1List.C1Combo)Field(form, "cboResidentType")).SelectedValue = "1";
            ((C1.Win.C1List.C1Combo)Field(form, "cboPsnStatus")).SelectedValue = "1";
            ((C1.Win.C1List.C1Combo)Field(form, "cboEducation")).SelectedValue = "1";
            ((C1.Win.C1List.C1Combo)Field(form, "cboMedPsnType")).SelectedValue = "11";
            Set(form, "txtWorkDate", "2000-07-01");
            Set(form, "txtResidentAddr", "测试市测试路2号");
            Set(form, "txtResidentZip", "100010");
            Set(form, "txtAddress", "测试市测试路2号");
            Set(form, "txtZip", "100010");
            Set(form, "txtTel", "01087654321");
            Set(form, "txtCellPhone", "13900000000");
            Set(form, "txtSalary", "5000");
            ((C1.Win.C1List.C1Combo)Field(form, "cboDEPUTYBANK")).SelectedValue = "01";
            Set(form, "txtDEPUTYBANKACCOUNT", "6222000000000002");
            ((C1.Win.C1List.C1Combo)Field(form, "cboSpecDisease")).SelectedValue = "0";
            ((C1.Win.C1List.C1Combo)Field(form, "cboPsnOffiFlag")).SelectedValue = "0";
            ((C1.Win.C1List.C1Combo)Field(form, "cboHosp1")).SelectedValue = "00000001";
            ((C1.Win.C1List.C1Combo)Field(form, "cboHosp2")).SelectedValue = "00000002";
        }

        /// <summary>
        /// Fills the late-fee form for company 880001 and the fixed ID card, a three-month range,
        /// fee type 1, reason 401 and salary 5000, with pension checked; name is the only value
        /// callers vary, and the medical test unchecks pension afterwards.
        /// </summary>
        private static void EnterLateFee(Form form, string name)
        {
            ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880001";
            Set(form, "txtIDCard", "110101198001010010");
            Set(form, "txtName", name);
            Set(form, "cDateFeeStartYearMonth", "2015-02");
            Set(form, "cDateFeeEndYearMonth", "2015-04");
            ((C1.Win.C1List.C1Combo)Field(form, "cboFeePsnType")).SelectedValue = "1";
            ((C1.Win.C1List.C1Combo)Field(form, "cboBJYY")).SelectedValue = "401";
            Set(form, "numSalary", "5000");
            ((CheckBox)Field(form, "chkYanglao")).Checked = true;
        }

        /// <summary>The zip the program reads: one XML file of the zip's name, made with the program's own ZipClass.</summary>
        private static string BaseTemplateZip(string name, bool withTransferScale)
        {
            // Each call gets a new folder, so two zips of the same name never meet.
            string dir = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string xml = Path.Combine(dir, name + ".xml");
            // JFJSSXX gives the limits 20000 and 2000 for type 10, DWJFBL the company share 20 and
            // GRJFBL the personal share 8; DWHZBL is added only when withTransferScale is true.
            File.WriteAllText(xml,
                "<ROOT>" +
                "<JFJSSXX><ROW><NIAN>2015</NIAN><JFRYLB>10</JFRYLB><XZDM>10</XZDM><SXJS>20000</SXJS><XXJS>2000</XXJS></ROW></JFJSSXX>" +
                "<DWJFBL><ROW><XZDM>10</XZDM><JFRYLB>10</JFRYLB><QRQ>201501</QRQ><ZRQ>201512</ZRQ><DWBL>20</DWBL></ROW></DWJFBL>" +
                "<GRJFBL><ROW><XZDM>10</XZDM><QRQ>201501</QRQ><ZRQ>201512</ZRQ><GRBL>8</GRBL></ROW></GRJFBL>" +
                (withTransferScale ? "<DWHZBL><ROW><RQ>201501</RQ><HZBL>12</HZBL></ROW></DWHZBL>" : "") +
                "</ROOT>");
            string zip = Path.Combine(dir, name + ".zip");
            // The zip must be made, or the test fails here instead of at the browse.
            Assert.True(new ZipClass().ZipFile(new[] { xml }, zip));
            return zip;
        }
        #endregion
    }

    /// <summary>
    /// Every test class in this collection shares the database file and the static operator fields,
    /// so xUnit runs them one at a time.
    /// </summary>
    [CollectionDefinition("PelmeRia.BizForm database", DisableParallelization = true)]
    public class BizFormDatabaseCollection { }

    /// <summary>The database file App.config's SQLCE string names, made once from the shipped scripts.</summary>
    internal static class Db
    {
        private static readonly string Path_ = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PelmeRia.BizForm.Tests.sdf");
        /// <summary>
        /// Static, so the database is rebuilt only once per test process.
        /// </summary>
        private static bool made;

        public static void Ensure()
        {
            // As the Loader sets it from its config.
            AppVersionInfo.App_info = System.Configuration.ConfigurationManager.AppSettings["appInfo"];
            // Made anew once a run, from the scripts as they stand now.
            if (made)
            {
                return;
            }
            // Writing an empty file replaces any database left from an earlier run.
            File.WriteAllBytes(Path_, new byte[0]);
            // made is set before the scripts run, so a failure in them is not retried by later
            // calls in the same process.
            made = true;
            // The scripts are read from the DatabaseUpdate project's SQL folder, found one level
            // above the output folder.
            string sqlFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Zalvovik.PelmeRia.DataCollection.DatabaseUpdate", "SQL");
            // The base script runs before the common one.
            foreach (string script in new[] { "1.0.0.0.SQL", "COMMON20140301.SQL" })
            {
                // Statements are split at every ';', and empty pieces, such as the one after the
                // last ';', are skipped.
                foreach (string statement in File.ReadAllText(Path.Combine(sqlFolder, script)).Split(';'))
                {
                    if (statement.Trim().Length > 0) Execute(statement);
                }
            }
        }

        /// <summary>
        /// One connection serves all statements, run in the order given; the first that throws
        /// stops the rest.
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
        /// The connection is not opened here; the adapter's Fill opens and closes it around the
        /// read.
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

