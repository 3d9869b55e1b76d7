/*
 * Drives several business windows end to end. Each test seeds rows through the facades (Company,
 * Person, VeteransFacade) or plain SQL, then shows a form and sets its controls by field name with
 * FormDriver.Field and Set. It calls the form's named handlers through Click and checks the grid
 * cells by column name and the resulting database rows. The UI steps run inside Dialogs.Answer,
 * and the string list it returns is asserted once the window is disposed. The tests share static
 * OperatorInfo and AppVersionInfo state, which the constructor resets before every test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using DataCollection.Tests;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.BizForm;
using Zalvovik.PelmeRia.DataCollection.BizForm.Corporation;
using Zalvovik.PelmeRia.DataCollection.BizForm.DataExchange;
using Zalvovik.PelmeRia.DataCollection.BizForm.ParameterSet;
using Zalvovik.PelmeRia.DataCollection.BizForm.Person;
using Zalvovik.PelmeRia.DataCollection.BizForm.Veterans;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;
using static DataCollection.Tests.Dialogs;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.BizForm.Tests
{
    /// <summary>
    /// Windows of the ordinary-unit edition whose grids the code addresses by column name: each lists what was
    /// entered and saves, through the forms' own handlers (called as a click calls them) and their facades →
    /// ServiceAccess → services, on the database made from the shipped scripts. Companies and persons are entered
    /// through the services the company and person windows save with.
    /// </summary>
    [Collection("PelmeRia.BizForm database")]
    public class GridColumnTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs before each one and every
        /// test starts as operator 1 of the "ptdw" edition.
        /// </summary>
        public GridColumnTests()
        {
            Db.Ensure();
            // The shared static state read by the windows and facades is set before any form is
            // constructed.
            AppVersionInfo.App_info = "ptdw";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
        }

        /// <summary>
        /// Only App_info is put back from the configuration; OperatorInfo keeps whatever the last
        /// test left in it.
        /// </summary>
        public void Dispose()
        {
            AppVersionInfo.App_info = System.Configuration.ConfigurationManager.AppSettings["appInfo"];
        }

        [Fact]
        public void TheOfficialQualificationFormListsACityCompanyAndSavesItsFirstQualification()
        {
            // Belong "4" and an empty trans type, so Company leaves TRANSTYPE and CONFDATE unset
            // on the medical row.
            string corpSN = Company("880000000241", "资格认定测试单位", "4", "C8800241", "");
            CorpOffiQualificationAuthForm form = new CorpOffiQualificationAuthForm();
            List<string> messages;
            try
            {
                // The form is shown inside the lambda, so messages raised while it loads are
                // answered and collected as well.
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880000000241";
                    Click(form, "btnQuery_Click");
                    C1FlexGrid grid = Grid(form, "gridCorpList");
                    // Rows.Count includes the fixed header rows, so Fixed + 1 means exactly one
                    // company is listed.
                    Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                    Assert.Equal("资格认定测试单位", grid[grid.Rows.Fixed, "NAME"]);
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                // Disposing in finally closes the window even when an assertion inside the lambda
                // throws.
                form.Dispose();
            }
            // The returned list is checked only after the window is gone; Contains tolerates other
            // messages shown alongside the success text.
            Assert.Contains("单位公费医疗补充医疗保险数据保存成功。", messages);
            // CORPSN is concatenated unquoted as a numeric key; the saved qualification row
            // carries flag "0".
            Assert.Equal("0", Db.Query("SELECT CORPOFFIFLAG FROM M_CORP_OFFI WHERE CORPSN = " + corpSN).Rows[0][0].ToString());
        }

        [Fact]
        public void ThePersonModifyFormListsAPersonWithTheirHospitalsAndSavesAChange()
        {
            string corpSN = Company("880000000242", "资料修改测试单位", "4", "C8800242", "");
            // Another operator entered the person.
            OperatorInfo.OperatorId = "2";
            // The person is saved while OperatorId is "2", because Person copies
            // OperatorInfo.OperatorId into OPERATOR and INPUT_OPERATOR when it is called.
            Person(corpSN, "110101198001010248", "吴修改", "H001");
            // Reset before the window is built, so the save runs as operator 1, which the OPERATOR
            // assertion at the end expects.
            OperatorInfo.OperatorId = "1";
            ModifyPsnInfoForm form = new ModifyPsnInfoForm();
            List<string> messages;
            // Assigned inside the lambda and compared after the form is disposed; it stays null if
            // the lambda fails before reaching the control.
            string hospitalShown = null;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = corpSN;
                    Click(form, "btnQuery_Click");
                    C1FlexGrid grid = Grid(form, "grdPsnList");
                    Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                    Assert.Equal("吴修改", grid[grid.Rows.Fixed, "PsnName"]);
                    // The person comes with their appointed hospitals.
                    Assert.Equal("H001", ((DataSet)Field(form, "dsPerson")).Tables["M_PSNAPPOINTEDHOSPITAL"].Rows[0]["HOSP_1"]);
                    // The edit goes through the user control's properties, which the save handler
                    // reads back.
                    PsnInfoUserControl person = (PsnInfoUserControl)Field(form, "psnInfoUserControl1");
                    person.TEL = "01012340242";
                    // The expected hospital is taken from what the control shows, so the check
                    // compares the save against the window rather than against the seeded "H001".
                    hospitalShown = person.HOSP1;
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            // StartsWith allows extra text after the success phrase.
            Assert.Contains(messages, m => m.StartsWith("个人资料修改保存成功"));
            // The INNER JOIN needs an appointed-hospital row, and the LEFT JOIN keeps the row when
            // no change record exists, leaving CHGTYPE as DBNull.
            DataTable saved = Db.Query("SELECT M_PERSON_COMMON.TEL, M_PSNAPPOINTEDHOSPITAL.HOSP_1, M_PSNAPPOINTEDHOSPITAL.OPERATOR, M_PSNCHGRECORD.CHGTYPE FROM M_PERSON_COMMON " +
                "INNER JOIN M_PSNAPPOINTEDHOSPITAL ON M_PSNAPPOINTEDHOSPITAL.PSNSN = M_PERSON_COMMON.PSNSN LEFT JOIN M_PSNCHGRECORD ON M_PSNCHGRECORD.PSNSN = M_PERSON_COMMON.PSNSN " +
                "WHERE M_PERSON_COMMON.IDCARD = '110101198001010248'");
            // Only the first joined row is read; one person and one hospital row give a single row
            // when there is no change record.
            Assert.Equal("01012340242", saved.Rows[0]["TEL"]);
            // An entered person is insured (STATUS 1), so the change carries no change record; the hospitals are stored as the window holds them, by the operator who saved.
            Assert.Equal(DBNull.Value, saved.Rows[0]["CHGTYPE"]);
            Assert.Equal(hospitalShown, saved.Rows[0]["HOSP_1"].ToString());
            Assert.Equal("1", saved.Rows[0]["OPERATOR"].ToString());
        }

        [Fact]
        public void TheInnerExportWritesAListedCompanyWithItsPersonAndTheInnerImportTakesThemIn()
        {
            string corpSN = Company("880000000243", "单位内导出测试单位", "4", "C8800243", "");
            Person(corpSN, "110101198501010244", "郑导出", "H001");
            // The Guid "N" form (32 hex digits, no hyphens) gives each run its own temp file name.
            string file = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N") + ".sz");
            InnerDataExportForm export = new InnerDataExportForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    export.Show();
                    ((C1.Win.C1List.C1Combo)Field(export, "cboCorp")).SelectedValue = corpSN;
                    // The query runs in its own Answer call, and the grids are read outside it
                    // with the form still open.
                    Click(export, "btnQuery_Click");
                });
                // Row 1 is read directly as the first data row below the grid's single header row;
                // column names differ between the export grids (NAME, PSN_NAME) and the import
                // grids (CORPNAME, NAME).
                Assert.Equal("单位内导出测试单位", Grid(export, "c1FlexGridCorp")[1, "NAME"]);
                Assert.Equal("郑导出", Grid(export, "c1FlexGridPsn")[1, "PSN_NAME"]);
                // messages is reassigned, so only the texts from the browse-and-export step are
                // checked by the Contains below.
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    // FileDialogAnswer supplies the temp path to the file dialog the browse
                    // handler opens, so the export writes to that file.
                    FileDialogAnswer(file, () => Click(export, "cmdBrowse_Click"));
                    Click(export, "btnExport_Click");
                });
            }
            finally
            {
                export.Dispose();
            }
            Assert.Contains("单位内导出数据成功！", messages);
            // The file is taken into an installation that does not have the company yet.
            RemoveCompany("880000000243");
            InnerDataImportForm import = new InnerDataImportForm();
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    import.Show();
                    // Choosing the file is enough to fill both import grids before the import
                    // handler is clicked.
                    FileDialogAnswer(file, () => Click(import, "cmdBrowse_Click"));
                    Assert.Equal("单位内导出测试单位", Grid(import, "c1FlexGridCorp")[1, "CORPNAME"]);
                    Assert.Equal("郑导出", Grid(import, "c1FlexGridPsn")[1, "NAME"]);
                    Click(import, "btnImport_Click");
                });
            }
            finally
            {
                import.Dispose();
            }
            // Exact equality means the success text is the only message shown during the whole
            // import.
            Assert.Equal(new[] { "数据导入成功！" }, messages.ToArray());
            // The person is matched through DEPT_ID = CORPSN, the same link Person sets, so the
            // join only finds a row if the imported person is tied to the re-created company.
            Assert.Equal("郑导出", Db.Query("SELECT M_PERSON_COMMON.NAME FROM M_PERSON_COMMON INNER JOIN M_CORPORATION_COMMON ON M_CORPORATION_COMMON.CORPSN = M_PERSON_COMMON.DEPT_ID " +
                "WHERE M_CORPORATION_COMMON.SSN = '880000000243'").Rows[0][0]);
        }

        [Fact]
        public void TheInnerImportRefusesAFileHoldingATypeThatDataFilesDoNotHold()
        {
            // A file written as the inner export writes it, whose data set carries a list among its properties.
            DataSet ds = new DataSet();
            // Binary remoting format plus the BinaryFormatter below give the same on-disk layout
            // the test expects from the inner export.
            ds.RemotingFormat = SerializationFormat.Binary;
            // A List<string> in ExtendedProperties puts a type into the serialized graph beyond
            // the data set's own tables.
            ds.ExtendedProperties["NOTE"] = new List<string> { "外来类型" };
            string file = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N") + ".sz");
            // The nested usings dispose the zip writer first, flushing the compressed stream
            // before the file stream closes.
            using (FileStream stream = new FileStream(file, FileMode.Create))
            using (C1.C1Zip.C1ZStreamWriter zip = new C1.C1Zip.C1ZStreamWriter(stream))
            {
                // The data set is written compressed through C1ZStreamWriter, the same layer the
                // import reads through.
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(zip, ds);
            }
            InnerDataImportForm import = new InnerDataImportForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    import.Show();
                    FileDialogAnswer(file, () => Click(import, "cmdBrowse_Click"));
                });
            }
            finally
            {
                import.Dispose();
            }
            // The only message is the format error; no grid is filled and no import follows.
            Assert.Equal(new[] { "选择文件格式不正确！" }, messages.ToArray());
        }

        [Fact]
        public void TheOfficialLateFeeRateFormListsANewRate()
        {
            // Removing any earlier row for this start month lets reruns add it as new.
            Db.Execute("DELETE FROM P_OFFICORPLATEFEERATE WHERE STARTMONTH = 202407");
            ParamOffiCorpLateFeeRateForm form = new ParamOffiCorpLateFeeRateForm();
            try
            {
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    // New is clicked before the fields are set, so the save inserts a row instead
                    // of changing the selected one.
                    Click(form, "cmdNew_Click");
                    ((C1.Win.C1Input.C1DateEdit)Field(form, "txtStartMonth")).Value = new DateTime(2024, 7, 1);
                    ((C1.Win.C1Input.C1NumericEdit)Field(form, "txtRateOfCorp")).Value = 5m;
                    Click(form, "cmdSave_Click");
                });
                C1FlexGrid grid = Grid(form, "grdParameters");
                // Searches the StartMonth column from the first data row; a miss returns a
                // negative index, hence the row > 0 check.
                int row = grid.FindRow("202407", grid.Rows.Fixed, grid.Cols["StartMonth"].Index, false);
                Assert.True(row > 0);
                // The grid value is converted because the cell may hold any numeric type or a
                // string.
                Assert.Equal(5m, Convert.ToDecimal(grid[row, "RateOfCorp"]));
            }
            finally
            {
                form.Dispose();
            }
            // The rate typed into txtRateOfCorp is stored in RATE under the month from
            // txtStartMonth, written as yyyyMM.
            Assert.Equal(5m, Convert.ToDecimal(Db.Query("SELECT RATE FROM P_OFFICORPLATEFEERATE WHERE STARTMONTH = 202407").Rows[0][0]));
        }

        [Fact]
        public void TheVeteransExportListsTheCompanysVeteransAndExportsThem()
        {
            string corpSN = Company("880000000245", "退役士兵测试单位", "4", "TYAZ0245", "");
            // Untyped string columns are enough for SaveInfo; EXP_STATUS "0" marks the veteran as
            // not yet exported.
            DataTable veterans = new DataTable();
            foreach (string column in new[] { "IDCARD", "NAME", "PAYWAGES", "SPAYSTARTTIME", "SPAYENDTIME", "EXP_STATUS", "CORPSN", "OPERATOR", "OPTYPE" })
            {
                veterans.Columns.Add(column);
            }
            veterans.Rows.Add("110101199001010242", "王退役", "5000", "201501", "201512", "0", corpSN, "1", "0");
            string message;
            // The facade's message becomes the assertion text, so a failed save reports why.
            Assert.True(new VeteransFacade().SaveInfo(veterans, out message), message);
            string dat = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N") + ".dat");
            VeteransExportForm form = new VeteransExportForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = corpSN;
                    Click(form, "btnQuery_Click");
                    C1FlexGrid grid = Grid(form, "grdPsnList");
                    Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                    Assert.Equal("王退役", grid[grid.Rows.Fixed, "NAME"]);
                    // The select handler is clicked before export so the listed row is included in
                    // the exported file.
                    Click(form, "btnSelect_Click");
                    // Export opens a save dialog, answered here with the temp .dat path.
                    FileDialogAnswer(dat, () => Click(form, "btnExport_Click"));
                });
            }
            finally
            {
                form.Dispose();
            }
            // The collected messages are joined into the failure text, so a missing file shows
            // what the window reported.
            Assert.True(File.Exists(dat), string.Join(" | ", messages));
            // After export the veteran's EXP_STATUS has gone from "0" to "1".
            Assert.Equal("1", Db.Query("SELECT EXP_STATUS FROM M_VETERANS_PAY_INFO WHERE IDCARD = '110101199001010242'").Rows[0][0].ToString());
        }

        [Fact]
        public void AfterTheExportTheListNoLongerShowsTheExportedVeterans()
        {
            string corpSN = Company("880000000248", "退役士兵再查询单位", "4", "TYAZ0248", "");
            DataTable veterans = new DataTable();
            foreach (string column in new[] { "IDCARD", "NAME", "PAYWAGES", "SPAYSTARTTIME", "SPAYENDTIME", "EXP_STATUS", "CORPSN", "OPERATOR", "OPTYPE" })
            {
                veterans.Columns.Add(column);
            }
            veterans.Rows.Add("110101199001010250", "赵退役", "5000", "201501", "201512", "0", corpSN, "1", "0");
            string message;
            Assert.True(new VeteransFacade().SaveInfo(veterans, out message), message);
            string dat = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N") + ".dat");
            VeteransExportForm form = new VeteransExportForm();
            try
            {
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = corpSN;
                    Click(form, "btnQuery_Click");
                    Click(form, "btnSelect_Click");
                    FileDialogAnswer(dat, () => Click(form, "btnExport_Click"));
                });
                // The export queries again; the exported veteran is no longer unexported.
                C1FlexGrid grid = Grid(form, "grdPsnList");
                // Equal to Fixed means no data rows remain: the re-query lists only veterans still
                // at EXP_STATUS "0".
                Assert.Equal(grid.Rows.Fixed, grid.Rows.Count);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void TheTransPeasantsFormListsAnEnteredPerson()
        {
            // Trans type "1" makes Company set TRANSTYPE and a confirm date on the medical row.
            string corpSN = Company("880000000246", "农转非测试单位", "4", "C8800246", "1");
            // Clears a row left by an earlier run for this ID number so the save is a fresh
            // insert.
            Db.Execute("DELETE FROM M_PSNTRANSTYPEINFO WHERE IDCARD = '110101199501010249'");
            TransPeasantsCollectionForm form = new TransPeasantsCollectionForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = corpSN;
                    // New is clicked before the fields are filled so the save adds a record.
                    Click(form, "btnNew_Click");
                    Set(form, "txtIDCard", "110101199501010249");
                    Set(form, "txtPsnName", "陈农转");
                    ((C1.Win.C1List.C1Combo)Field(form, "cboSex")).SelectedValue = "1";
                    ((C1.Win.C1List.C1Combo)Field(form, "cboPsnTransType")).SelectedValue = "1";
                    ((C1.Win.C1Input.C1DateEdit)Field(form, "txtStartMonth")).Value = new DateTime(2015, 2, 1);
                    ((C1.Win.C1Input.C1DateEdit)Field(form, "txtEndMonth")).Value = new DateTime(2015, 12, 1);
                    Click(form, "btnSave_Click");
                });
                C1FlexGrid grid = Grid(form, "grdPsnList");
                Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                Assert.Equal("陈农转", grid[grid.Rows.Fixed, "PSNNAME"]);
                // The grid shows a text label for EXP_STATUS rather than the stored code.
                Assert.Equal("未报盘", grid[grid.Rows.Fixed, "EXP_STATUS"]);
            }
            finally
            {
                form.Dispose();
            }
            Assert.Contains("个人农转非信息保存成功！", messages);
            // The start month is stored as a yyyyMM string taken from the date edit's month.
            Assert.Equal("201502", Db.Query("SELECT STARTMONTH FROM M_PSNTRANSTYPEINFO WHERE IDCARD = '110101199501010249'").Rows[0][0].ToString());
        }

        [Fact]
        public void TheLaborContractFormSavesTheContractSetForAListedPerson()
        {
            string corpSN = Company("880000000247", "劳动合同测试单位", "4", "C8800247", "");
            // Empty hospital: the contract test needs no appointed hospital.
            Person(corpSN, "110101197001010243", "冯合同", "");
            // One year before and two years after today, so the contract period always spans the
            // current date, whenever the test runs.
            DateTime start = DateTime.Today.AddYears(-1), end = DateTime.Today.AddYears(2);
            LaborContractForm form = new LaborContractForm();
            List<string> messages;
            try
            {
                // Yes answers the confirmation prompts raised by set and save.
                messages = Dialogs.Answer(DialogResult.Yes, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = corpSN;
                    Click(form, "btnQuery_Click");
                    C1FlexGrid grid = Grid(form, "grdPsnList");
                    Assert.Equal("冯合同", grid[grid.Rows.Fixed, "NAME"]);
                    ((CheckBox)Field(form, "chkSelectAllPsn")).Checked = true;
                    ((C1.Win.C1List.C1Combo)Field(form, "cboContractCorpType")).SelectedValue = "1";
                    ((C1.Win.C1List.C1Combo)Field(form, "cboEmployeeType")).SelectedValue = "1";
                    ((C1.Win.C1List.C1Combo)Field(form, "cboWorkPost")).SelectedValue = "1";
                    ((C1.Win.C1List.C1Combo)Field(form, "cboContractType")).SelectedValue = "1";
                    ((C1.Win.C1Input.C1DateEdit)Field(form, "datContractStartDate")).Value = start;
                    ((C1.Win.C1Input.C1DateEdit)Field(form, "datContractEndDate")).Value = end;
                    // Set copies the chosen contract fields onto the selected rows; save then
                    // writes them, so the order matters.
                    Click(form, "btnSet_Click");
                    Click(form, "btnSave_Click");
                    // The gathered people list with what was saved.
                    ((C1.Win.C1List.C1Combo)Field(form, "cboGather")).SelectedValue = "1";
                    // The same grid instance is re-filled by the second query and now shows the
                    // saved contract type name.
                    Click(form, "btnQuery_Click");
                    Assert.Equal("固定期限劳动合同", grid[grid.Rows.Fixed, "CONTRACTTYPENAME"]);
                });
            }
            finally
            {
                form.Dispose();
            }
            Assert.Contains("劳动合同备案信息保存成功", messages);
            DataTable saved = Db.Query("SELECT M_PSNCONTRACTINFO.* FROM M_PSNCONTRACTINFO INNER JOIN M_PERSON_COMMON ON M_PERSON_COMMON.PSNSN = M_PSNCONTRACTINFO.PSNSN WHERE M_PERSON_COMMON.IDCARD = '110101197001010243'");
            // The start date is stored as yyyyMMdd.
            Assert.Equal(start.ToString("yyyyMMdd"), saved.Rows[0]["CONTRACTSTARTTIME"].ToString());
            Assert.Equal("1", saved.Rows[0]["WORKPOST"].ToString());
        }

        #region helpers
        /// <summary>A company entered as the company window saves one, medically insured; one left by an earlier run is removed first.</summary>
        private static string Company(string ssn, string name, string belong, string orgCode, string transType)
        {
            // Removing first lets the same SSN be reused on every run.
            RemoveCompany(ssn);
            CorpFacade corpFacade = new CorpFacade();
            // The empty data set supplies the table schemas that the three rows below are built
            // from.
            DataSet ds = corpFacade.GetEmptyCorp();
            DataRow common = ds.Tables["M_CORPORATION_COMMON"].NewRow();
            common["SSN"] = ssn;
            common["NAME"] = name;
            common["SHORTNAME"] = name;
            common["CORPTYPE"] = "10";
            common["BELONG"] = belong;
            common["ORGCODE"] = orgCode;
            common["STATUS"] = "1";
            common["OPERATOR"] = 1;
            ds.Tables["M_CORPORATION_COMMON"].Rows.Add(common);
            DataRow medical = ds.Tables["M_CORPORATION_MEDICAL"].NewRow();
            // An empty trans type leaves TRANSTYPE and CONFDATE unset.
            if (transType.Length > 0)
            {
                medical["TRANSTYPE"] = transType;
                medical["CONFDATE"] = 20150101;
            }
            medical["OPERATOR"] = 1;
            ds.Tables["M_CORPORATION_MEDICAL"].Rows.Add(medical);
            DataRow ssInfo = ds.Tables["M_CORPSSINFO"].NewRow();
            ssInfo["SSTYPE"] = "21";
            ssInfo["CORPSSSTATE"] = "1";
            ssInfo["OPERATOR"] = 1;
            ds.Tables["M_CORPSSINFO"].Rows.Add(ssInfo);
            string corpSN, message;
            // AddCorporation returns the new key through corpSN; an empty message is taken as
            // success.
            corpFacade.AddCorporation(ds, out corpSN, out message);
            Assert.Equal("", message);
            return corpSN;
        }

        /// <summary>Removes a company with its departments and people.</summary>
        private static void RemoveCompany(string ssn)
        {
            // The SSN is quoted in the SQL, and every company carrying it is removed, not only the
            // first.
            foreach (DataRow old in Db.Query("SELECT CORPSN FROM M_CORPORATION_COMMON WHERE SSN = '" + ssn + "'").Rows)
            {
                string sn = old[0].ToString();
                foreach (string table in new[] { "M_CORPORATION_COMMON", "M_CORPORATION_MEDICAL", "M_CORPORATION_SIXIAN", "M_CORPSSINFO", "M_CORP_OFFI", "M_CORPCHGRECORD" })
                {
                    Db.Execute("DELETE FROM " + table + " WHERE CORPSN = " + sn);
                }
                // People are found through DEPT_ID, the column Person sets to the company key.
                foreach (DataRow psn in Db.Query("SELECT PSNSN FROM M_PERSON_COMMON WHERE DEPT_ID = " + sn).Rows)
                {
                    foreach (string table in new[] { "M_PERSON_COMMON", "M_PERSON_MEDICAL", "M_PERSON_SIXIAN", "M_PSNSSINFO", "M_PSNAPPOINTEDHOSPITAL", "M_PSNCHGRECORD", "M_PSNCONTRACTINFO" })
                    {
                        Db.Execute("DELETE FROM " + table + " WHERE PSNSN = " + psn[0]);
                    }
                }
                // Departments are removed last, keyed by CORP_BELONG.
                Db.Execute("DELETE FROM M_DEPARTMENT WHERE CORP_BELONG = " + sn);
            }
        }

        /// <summary>A person entered in the company as the person window saves one, with an appointed hospital.</summary>
        private static string Person(string corpSN, string idCard, string name, string hospital)
        {
            MakeTableInfo make = new MakeTableInfo();
            DataSet ds = new DataSet();
            DataTable common = make.MakePersonCommonDataTable();
            DataRow psn = common.NewRow();
            psn["CORPSN"] = corpSN;
            psn["DEPT_ID"] = corpSN;
            psn["IDCARD"] = idCard;
            psn["NAME"] = name;
            psn["SEX"] = "1";
            // BIRTH is the eight characters from index 6 of the 18-character ID number.
            psn["BIRTH"] = idCard.Substring(6, 8);
            psn["FEEPSNTYPE"] = "1";
            psn["WORKDATE"] = "20100701";
            psn["COUNTRY"] = "CHN";
            psn["TEL"] = "01000000000";
            psn["PSNSTATUS"] = "1";
            // Read at call time, so a test can change OperatorId before calling to record another
            // operator.
            psn["OPERATOR"] = OperatorInfo.OperatorId;
            psn["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
            psn["EXP_STATUS"] = "0";
            common.Rows.Add(psn);
            ds.Tables.Add(common);
            DataTable medical = make.MakePersonMedicalDataTable();
            DataRow med = medical.NewRow();
            med["MEDPSNTYPE"] = "11";
            med["HOSP1"] = hospital;
            med["OPERATOR"] = OperatorInfo.OperatorId;
            med["INPUT_OPERATOR"] = OperatorInfo.OperatorId;
            med["EXP_STATUS"] = "0";
            medical.Rows.Add(med);
            ds.Tables.Add(medical);
            DataTable ssTypes = make.MakePersonSSTypeDataTable();
            DataRow ss = ssTypes.NewRow();
            ss["YANGLAO"] = "1";
            ss["MEDICAL"] = "1";
            ss["SHIYE"] = "1";
            ss["GONGSHANG"] = "1";
            ss["SHENGYU"] = "1";
            ss["OPERATOR"] = OperatorInfo.OperatorId;
            ssTypes.Rows.Add(ss);
            ds.Tables.Add(ssTypes);
            string message, psnSN;
            // The facade message is the failure text; the new person key comes back through psnSN.
            Assert.True(new PersonFacade().SavePersonInfo(ds, out message, out psnSN), message);
            return psnSN;
        }

        /// <summary>
        /// Casts the named field to a grid, so a wrong name or type fails here.
        /// </summary>
        private static C1FlexGrid Grid(object form, string name)
        {
            return (C1FlexGrid)Field(form, name);
        }
        #endregion
    }
}
