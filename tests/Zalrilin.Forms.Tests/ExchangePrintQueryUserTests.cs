/*
 * Drives the data-exchange, query and user-management forms through their own handlers against a
 * test database. Each test opens a form, fills its controls, invokes handlers by name and checks
 * the message-box texts together with the rows, grid cells or exported file. The constructor
 * resets the shared static operator info and rebuilds the tables before every test.
 * MakeBasicDataFile writes the zipped, binary-serialized DataSet that the import tests feed
 * through the file dialog, and the export test reads its output back the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using C1.C1Zip;
using C1.Win.C1FlexGrid;
using C1.Win.C1List;
using DataCollection.Tests;
using Xunit;
using Zalrilin.Core.Tests;
using Zalrilin.UI.Tests;
using Zalvovik.Zalrilin.DataCollection.BizForm;
using Zalvovik.Zalrilin.DataCollection.BizForm.DataExchange;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using static DataCollection.Tests.Dialogs;
using static Zalrilin.Core.Tests.TestDatabase;

namespace Zalrilin.Forms.Tests
{
    /// <summary>
    /// 单位内数据导出、基础数据导入、个人新参统信息报盘、单位基本信息查询、用户管理、用户路径查询 (street version, operator Admin)
    /// through the forms' own handlers. 张三 (101) is insured in 潞源街道 (70).
    /// </summary>
    public class ExchangePrintQueryUserTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test;
        /// AppVersionInfo and OperatorInfo are static and would otherwise keep values set
        /// elsewhere.
        /// </summary>
        public ExchangePrintQueryUserTests()
        {
            AppVersionInfo.App_info = "street";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            OperatorInfo.UserName = "Admin";
            // Deleting first keeps the inserts from colliding with rows left by earlier tests;
            // S_USER keeps its Admin row, the user name set above.
            TestDatabase.Execute(
                "DELETE FROM M_PERSON", "DELETE FROM M_PSNAPPOINTEDHOSPITAL", "DELETE FROM M_CORPORATION", "DELETE FROM M_DEPARTMENT",
                "DELETE FROM S_USERROUTE", "DELETE FROM S_USER WHERE USERID <> 'Admin'",
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, CORPTYPE, FEECORP, STATUS) VALUES (70, '110112000070', '潞源街道', '80', 70, '1')",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (70, 70, -1, '潞源街道', 1)",
                "INSERT INTO M_PERSON (PSNSN, IDCARD, NAME, SEX, CORPSN, DEPT_ID, FEEPSNTYPE, MEDPSNTYPE, STATUS, EXP_STATUS) VALUES (101, '110101199001011237', '张三', '1', 70, 70, '24', '15', '1', 0)",
                "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN, HOSP_1) VALUES (101, '01001')");
        }

        [Fact]
        public void InnerDataExportWritesTheZippedDataSetThatTheImportFormsRead()
        {
            // The path is fixed, so the old file is deleted to make sure the assertions read what
            // this run exported.
            string file = Path.Combine(Path.GetTempPath(), "inner_export_test.dat");
            File.Delete(file);
            InnerDataExportForm form = FormJob.Open(new InnerDataExportForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            // The query runs before the path is set and the export is clicked, matching the order
            // a user follows.
            FormJob.Click(form, "btnQuery_Click");
            FormJob.Get<TextBox>(form, "txtFile").Text = file;

            // Every message box raised by the export is answered OK and its text collected, so the
            // one-item expectation below also shows that no other box appeared.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnExport_Click"));
            form.Close();

            Assert.Equal(new[] { "单位内导出数据成功！" }, messages);
            DataSet ds;
            using (FileStream stream = File.OpenRead(file))
            {
                // This mirrors MakeBasicDataFile: C1ZStreamReader inflates the stream, then
                // BinaryFormatter rebuilds the DataSet.
                ds = (DataSet)new BinaryFormatter().Deserialize(new C1ZStreamReader(stream));
            }
            Assert.Equal(CommandInfo.VerString, ds.Tables["VER"].Rows[0]["VER"]);
            Assert.Equal("110112000070", ds.Tables["M_Corporation"].Rows[0]["SSN"]);
            Assert.Equal("张三", ds.Tables["M_Person"].Rows[0]["NAME"]);
            Assert.Equal("01001", ds.Tables["M_PsnAppointedHospital"].Rows[0]["HOSP_1"]);
            // Only department 70 was seeded, so the export holds exactly one department row.
            Assert.Equal(1, ds.Tables["m_department"].Rows.Count);
        }

        /// <summary>A 基础数据 file as the insurance agency hands it out (zipped DataSet): the corporation and persons of the database,
        /// each person with its corporation's SSN and department name.</summary>
        private static string MakeBasicDataFile(string corpWhere = "", string personSsn = "'110112000070'", object note = null)
        {
            // corpWhere is appended to the corporation query; " WHERE 1 = 0" yields an empty table
            // that still has its columns. personSsn is an SQL expression for each person's SSN, a
            // literal for corporation 70 by default.
            DataSet ds = new DataSet();
            foreach (KeyValuePair<string, string> table in new Dictionary<string, string> {
                { "M_Corporation", "SELECT * FROM M_CORPORATION" + corpWhere },
                { "M_Person", "SELECT M_PERSON.*, " + personSsn + " AS SSN, '办公室' AS DEPT, 20240101 AS FIRSTJIONDATE FROM M_PERSON" },
                { "M_PsnAppointedHospital", "SELECT * FROM M_PSNAPPOINTEDHOSPITAL" } })
            {
                // Copy yields a table that can be renamed and added to this DataSet without
                // changing the table Query returned.
                DataTable dt = Query(table.Value).Copy();
                dt.TableName = table.Key;
                ds.Tables.Add(dt);
            }
            // The VER table holds CommandInfo.VerString, the same value the export test expects in
            // exported files.
            ds.Tables.Add("VER").Columns.Add("VER");
            ds.Tables["VER"].Rows.Add(CommandInfo.VerString);
            // note lets a test put any object into the file; the refusal test uses it to add a
            // List<string>.
            if (note != null)
            {
                // In binary remoting format the property is written as the object itself, not as its text.
                ds.RemotingFormat = SerializationFormat.Binary;
                ds.ExtendedProperties["NOTE"] = note;
            }
            // The name is fixed and FileMode.Create overwrites it, so each call replaces the
            // previous test's file.
            string file = Path.Combine(Path.GetTempPath(), "Zalrilin.Forms.Tests.basic.dat");
            using (FileStream stream = new FileStream(file, FileMode.Create))
            using (C1ZStreamWriter zip = new C1ZStreamWriter(stream))
            {
                // The writer is disposed before the path is returned, so the compressed data is
                // fully written when the form opens the file.
                new BinaryFormatter().Serialize(zip, ds);
            }
            return file;
        }

        [Fact]
        public void DataImportImportsTheCorporationAndPersonOfTheBrowsedFile()
        {
            // The file is built from the seeded rows before the tables are emptied, so the import
            // has to recreate everything from the file alone.
            string file = MakeBasicDataFile();
            TestDatabase.Execute("DELETE FROM M_PERSON", "DELETE FROM M_PSNAPPOINTEDHOSPITAL", "DELETE FROM M_CORPORATION", "DELETE FROM M_DEPARTMENT");
            DataImportForm form = FormJob.Open(new DataImportForm());
            // Browsing hands the file to the form's open-file dialog and must raise no message
            // box.
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FileDialogAnswer(file, () => FormJob.Click(form, "cmdBrowse_Click"))));

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdImport_Click"));
            form.Close();

            Assert.Equal(new[] { "基础数据导入成功！" }, messages);
            Assert.Equal("潞源街道", Query("SELECT NAME FROM M_CORPORATION WHERE SSN = '110112000070'").Rows[0][0]);
            // The person's department must be the one named by the file's DEPT column, since the
            // seeded department 70 was deleted.
            DataRow person = Query("SELECT M_PERSON.NAME, M_DEPARTMENT.NAME AS DEPT FROM M_PERSON, M_DEPARTMENT WHERE M_PERSON.DEPT_ID = M_DEPARTMENT.ID").Rows[0];
            Assert.Equal(new object[] { "张三", "办公室" }, person.ItemArray);
            Assert.Equal("01001", Query("SELECT HOSP_1 FROM M_PSNAPPOINTEDHOSPITAL").Rows[0][0]);
        }

        [Fact]
        public void DataImportImportsThePersonsOfAFileWithoutCorporation()
        {
            // 文件只有人员，单位已在库中
            string file = MakeBasicDataFile(" WHERE 1 = 0");
            // The corporation and its department stay in the database, so the import only has to
            // add the person.
            TestDatabase.Execute("DELETE FROM M_PERSON", "DELETE FROM M_PSNAPPOINTEDHOSPITAL");
            DataImportForm form = FormJob.Open(new DataImportForm());
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FileDialogAnswer(file, () => FormJob.Click(form, "cmdBrowse_Click"))));

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdImport_Click"));
            form.Close();

            Assert.Equal(new[] { "基础数据导入成功！" }, messages);
            Assert.Equal("张三", Query("SELECT NAME FROM M_PERSON WHERE CORPSN = 70").Rows[0][0]);
        }

        [Fact]
        public void DataImportPutsEachPersonInADepartmentOfItsOwnCorporation()
        {
            // 两个单位的人员都在名为“办公室”的科室
            TestDatabase.Execute(
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, CORPTYPE, FEECORP, STATUS) VALUES (71, '110112000071', '永顺街道', '80', 71, '1')",
                "INSERT INTO M_PERSON (PSNSN, IDCARD, NAME, SEX, CORPSN, DEPT_ID, FEEPSNTYPE, MEDPSNTYPE, STATUS, EXP_STATUS) VALUES (102, '110101199001021234', '李四', '1', 71, 70, '24', '15', '1', 0)",
                "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN, HOSP_1) VALUES (102, '01001')");
            // The correlated subquery gives each person the SSN of its own corporation,
            // 110112000070 for 张三 and 110112000071 for 李四.
            string file = MakeBasicDataFile(personSsn: "(SELECT SSN FROM M_CORPORATION WHERE M_CORPORATION.CORPSN = M_PERSON.CORPSN)");
            // Emptying all tables makes the import create both departments named 办公室, one under
            // each corporation.
            TestDatabase.Execute("DELETE FROM M_PERSON", "DELETE FROM M_PSNAPPOINTEDHOSPITAL", "DELETE FROM M_CORPORATION", "DELETE FROM M_DEPARTMENT");
            DataImportForm form = FormJob.Open(new DataImportForm());
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FileDialogAnswer(file, () => FormJob.Click(form, "cmdBrowse_Click"))));

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdImport_Click"));
            form.Close();

            Assert.Equal(new[] { "基础数据导入成功！" }, messages);
            DataTable persons = Query("SELECT M_PERSON.NAME AS PSN_NAME, M_CORPORATION.NAME AS CORP_NAME FROM M_PERSON, M_DEPARTMENT, M_CORPORATION " +
                "WHERE M_PERSON.DEPT_ID = M_DEPARTMENT.ID AND M_DEPARTMENT.CORP_BELONG = M_CORPORATION.CORPSN ORDER BY M_PERSON.IDCARD");
            Assert.Equal(new object[] { "张三", "潞源街道" }, persons.Rows[0].ItemArray);
            // Ordered by IDCARD, 张三 (…011237) sorts before 李四 (…021234), so the rows are in this
            // order.
            Assert.Equal(new object[] { "李四", "永顺街道" }, persons.Rows[1].ItemArray);
        }

        [Fact]
        public void DataImportRefusesAFileHoldingATypeThatDataFilesDoNotHold()
        {
            string file = MakeBasicDataFile(note: new List<string> { "外来类型" });
            DataImportForm form = FormJob.Open(new DataImportForm());

            // The file is refused as soon as it is browsed; the import button is never clicked.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FileDialogAnswer(file, () => FormJob.Click(form, "cmdBrowse_Click")));
            form.Close();

            Assert.Equal(new[] { "选择文件格式不正确！" }, messages);
        }

        [Fact]
        public void InnerDataExportAsksForTheFileFirst()
        {
            InnerDataExportForm form = FormJob.Open(new InnerDataExportForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            FormJob.Click(form, "btnQuery_Click");

            // No path was entered in txtFile, so the export stops at the prompt asking for one.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnExport_Click"));
            form.Close();

            Assert.Equal(new[] { "请单击‘浏览’按钮，设定导出文件存放路径和名称！" }, messages);
        }

        [Fact]
        public void DataExportFindsNothingToExportForTheRenewalExport()
        {
            DataExportForm form = new DataExportForm();
            // IsCorp is set before Open, so the value is already in place when the form loads.
            form.IsCorp = "0";
            FormJob.Open(form);
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnQuery_Click"));
            form.Close();

            // With IsCorp "0" the form shows this title, and corporation 70 has nothing for it to
            // export.
            Assert.Equal("个人续保增员、减员信息报盘", form.Text);
            Assert.Equal(new[] { "没有查询到要报盘的数据！" }, messages);
        }

        [Fact]
        public void QueryCorpInfoFindsTheCorporationByItsName()
        {
            QueryCorpInfoForm form = FormJob.Open(new QueryCorpInfoForm());
            // Only part of the corporation's name is entered, and it still matches 潞源街道.
            FormJob.Get<TextBox>(form, "txtCorpName").Text = "潞源";

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdQuery_Click"));
            C1FlexGrid grid = FormJob.Get<C1FlexGrid>(form, "grdCorp");
            form.Close();

            Assert.Empty(messages);
            // Exactly one data row below the fixed rows means the partial name matched only
            // corporation 70.
            Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
            Assert.Equal("110112000070", grid[grid.Rows.Fixed, "SSN"]);
        }

        [Fact]
        public void UserManagerAddsANewUser()
        {
            UserManagerForm form = FormJob.Open(new UserManagerForm());
            FormJob.Get<TextBox>(form, "txtUserId").Text = "zhangsan";
            FormJob.Get<TextBox>(form, "txtName").Text = "张三";
            FormJob.Get<TextBox>(form, "txtPassword").Text = "pwd";
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            int rows = FormJob.Get<C1FlexGrid>(form, "grdUser").Rows.Count;
            form.Close();

            Assert.Equal(new[] { "用户信息保存成功！" }, messages);
            DataTable user = Query("SELECT NAME, PASSWORD, CORPSN, STATUS FROM S_USER WHERE USERID = 'zhangsan'");
            Assert.Equal("张三", user.Rows[0]["NAME"]);
            // CORPSN and STATUS are compared as text, so the check does not depend on the column
            // types.
            Assert.Equal("70", user.Rows[0]["CORPSN"].ToString());
            Assert.Equal("1", user.Rows[0]["STATUS"].ToString());
            // The grid is read after the save, so its count includes the new user.
            Assert.Equal(2, rows);
        }

        [Fact]
        public void UserManagerRefusesAnEmptyUserName()
        {
            UserManagerForm form = FormJob.Open(new UserManagerForm());

            // No field is filled in, so the save stops at the user-name check before anything is
            // written.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "用户名不能为空！" }, messages);
        }

        [Fact]
        public void QueryUserRouteListsTheOpenedPages()
        {
            // OPERATORSN 1 matches the operator id set in the constructor; the grid is expected to
            // show this row with USERID Admin.
            TestDatabase.Execute("INSERT INTO S_USERROUTE (MENU_NAME, OPDATE, OPERATORSN) VALUES ('单位内数据导出', 20240102030405, 1)");
            QueryUserRouteFrom form = FormJob.Open(new QueryUserRouteFrom());

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdQuery_Click"));
            C1FlexGrid grid = FormJob.Get<C1FlexGrid>(form, "grdRecord");
            form.Close();

            Assert.Empty(messages);
            Assert.Equal("Admin", grid[grid.Rows.Fixed, "USERID"]);
            Assert.Equal("单位内数据导出", grid[grid.Rows.Fixed, "MENU_NAME"]);
        }
    }
}
