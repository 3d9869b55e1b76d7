/*
 * Drives the school-version entry forms against a freshly cleared database through the forms' own
 * event handlers, then checks what they show and store. xUnit builds a new instance for each test,
 * so the constructor runs before every test. It sets the static operator and version globals,
 * empties the tables the forms write, and saves one school through the unit form and two students
 * through the person form, keeping the school's generated serial. Each test then opens one more
 * form against that school, answers its dialogs and closes it before asserting. A failed assertion
 * therefore never leaves a form open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using C1.C1Zip;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using DataCollection.Tests;
using Xunit;
using Zalrilin.Core.Tests;
using Zalrilin.UI.Tests;
using Zalvovik.Zalrilin.DataCollection.BizForm;
using Zalvovik.Zalrilin.DataCollection.BizForm.Fund;
using Zalvovik.Zalrilin.DataCollection.BizForm.Person;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using static Zalrilin.Core.Tests.TestDatabase;

namespace Zalrilin.Forms.Tests
{
    /// <summary>
    /// A fresh school install with only the shipped rows: a school and two students entered through 单位资料录入 and
    /// 个人资料录入 (operator Admin), then 现金缴费确认, 下年度学生参保缴费名单确认, 个人新参统信息报盘 and 门诊诊疗费用录入.
    /// </summary>
    public class FreshInstallTests
    {
        /// <summary>
        /// The two students' ID numbers in the order they are entered. The fee-confirm test expects
        /// its grid rows in this order, and the export test sorts the file's numbers to compare
        /// with it, so the first number must sort before the second.
        /// </summary>
        private static readonly string[] IdCards = { "110101201001011237", "110101201102021223" };
        /// <summary>
        /// Serial number the database assigned to the school saved in the constructor. Every form
        /// is pointed at it through its corporation combo, and each student's department uses it
        /// too.
        /// </summary>
        private readonly string corpSN;

        public FreshInstallTests()
        {
            // These static settings are read by the forms, so they must be set before any form
            // opens. The fund tests switch App_info to street, so each test sets it back here.
            AppVersionInfo.App_info = "school";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            OperatorInfo.UserName = "Admin";
            // Clears every table the entry forms and the tested forms write, so a test sees only
            // the school and the two students entered below. The export and fee-confirm assertions
            // compare against exactly these two.
            TestDatabase.Execute(new[] { "M_PERSON", "M_PSNAPPOINTEDHOSPITAL", "M_PSNCHGRECORD", "M_PSNCHGDETAIL", "M_CORPORATION", "M_DEPARTMENT",
                "M_YLYX_SJQK", "M_NEXTYEAR_STUDENT", "M_EXCHANGE_RECORD", "M_EXCHANGE_DETAIL" }.Select(table => "DELETE FROM " + table).ToArray());
            // The school must exist first, because each student is saved under corpSN.
            corpSN = EnterSchool();
            EnterStudent(IdCards[0], "赵一");
            EnterStudent(IdCards[1], "钱二");
        }

        /// <summary>
        /// Fills the unit form's text boxes and code combos by control name and saves it. It then
        /// reads back the serial the database assigned, found by the SSN typed into txtSSN.
        /// </summary>
        private static string EnterSchool()
        {
            InputCorpInfoFormNew form = FormJob.Open(new InputCorpInfoFormNew());
            foreach (KeyValuePair<string, string> text in new Dictionary<string, string> {
                { "txtSSN", "110112000061" }, { "txtCorpName", "育英学校" }, { "txtCorpTel", "60000000" }, { "txtAddress", "育英路1号" },
                { "txtZip", "101100" }, { "txtDelegateName", "孙校长" }, { "txtDelegateTel", "60000002" }, { "txtFeeManager", "王五" },
                { "txtFeeManagerTel", "60000001" }, { "txtSuperior", "教委" }, { "txtShortName", "育英" }, { "txtOrgCode", "12345678-9" },
                { "txtFEEBANKACCNAME", "育英学校" }, { "txtFEEBANKACCOUNT", "0200000000" } })
            {
                FormJob.Get<TextBox>(form, text.Key).Text = text.Value;
            }
            foreach (KeyValuePair<string, string> code in new Dictionary<string, string> {
                { "cboCorpType", "60" }, { "cboBelong", "41" }, { "cboSchoolType", "200" }, { "cboSchoolCreator", "9" }, { "cboDelegateCorpType", "1" },
                { "cboFEEBANK", "102" }, { "cboSSRegOrg", "1010" }, { "cboTradeProperty", "9" }, { "cboTradeCode", "9" }, { "cboDistrict", "110101" },
                { "cboFeeArea", "1010" } })
            {
                FormJob.Get<C1Combo>(form, code.Key).SelectedValue = code.Value;
            }
            FormJob.Get<C1DateEdit>(form, "txtLicenceDate").Value = new DateTime(2020, 5, 13);

            // Saving raises one message box, which is answered with OK. The assertion below
            // requires it to be the success text and nothing else.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnSave_Click"));
            form.Close();

            Assert.Equal(new[] { "单位基本信息保存成功！" }, messages);
            // CORPSN is not typed on the form, so it is looked up by the SSN given above. Rows[0]
            // throws if the save wrote no row.
            return Query("SELECT CORPSN FROM M_CORPORATION WHERE SSN = '110112000061'").Rows[0][0].ToString();
        }

        /// <summary>
        /// Saves one student of the school through the person form with fixed codes. Only the ID
        /// number and the name differ between the two calls.
        /// </summary>
        private void EnterStudent(string idCard, string name)
        {
            InputPersonInfoForm form = FormJob.Open(new InputPersonInfoForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = corpSN;
            C1DropDownControl dept = FormJob.Get<C1DropDownControl>(form, "cboDept");
            // The department box gets the school's serial as its value and the school's name as
            // its text. This matches the fund tests' setup, where department 60 belongs to
            // corporation 60 under the same id.
            dept.Value = corpSN;
            dept.Text = "育英学校";
            FormJob.Get<C1Combo>(form, "cboJoinMethod").SelectedValue = "0";
            FormJob.Get<C1Combo>(form, "cboZJLX").SelectedValue = "1";
            FormJob.Get<C1Combo>(form, "cboCountry").SelectedValue = "CHN";
            FormJob.Get<TextBox>(form, "txtZJHM").Text = idCard;
            // Runs the ID field's Leave handler, as leaving the field would. It runs after the
            // number is set and before the remaining fields, the order an operator's typing would
            // cause.
            FormJob.Click(form, "txtZJHM_Leave");
            FormJob.Get<TextBox>(form, "txtName").Text = name;
            FormJob.Get<TextBox>(form, "txtHomePlace").Text = "北京";
            FormJob.Get<C1Combo>(form, "cboResidentProvince").SelectedValue = "110000";
            FormJob.Get<C1Combo>(form, "cboFeePsnType").SelectedValue = "24";
            FormJob.Get<C1Combo>(form, "cboMedPsnType").SelectedValue = "15";
            FormJob.Get<C1Combo>(form, "cboLSBS").SelectedValue = "2";
            FormJob.Get<C1Combo>(form, "cboResidentDistrict").SelectedValue = "2230";
            FormJob.Get<C1Combo>(form, "cboResident").SelectedValue = "12214";
            FormJob.Get<TextBox>(form, "txtResidentAddr").Text = "育英路2号";
            FormJob.Get<TextBox>(form, "txtAddress").Text = "育英路2号";
            FormJob.Get<C1Combo>(form, "cboMedicalSubsidy").SelectedValue = "000";
            FormJob.Get<TextBox>(form, "txtKINFOLKSMOBILE").Text = "13800000000";
            FormJob.Get<C1Combo>(form, "cboDEPUTYBANK").SelectedValue = "01";
            FormJob.Get<TextBox>(form, "txtDEPUTYBANKACCOUNT").Text = "6222000000000000";
            FormJob.Get<C1Combo>(form, "cboIncreaseReason").SelectedValue = "12";
            FormJob.Get<C1Combo>(form, "cboHosp_1").SelectedValue = "01001";

            // The success message also asks whether to print the registration form. Answering No
            // saves without opening a print preview.
            List<string> messages = Dialogs.Answer(DialogResult.No, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "个人资料保存成功！是否打印《个人参加城乡居民基本医疗保险信息登记表》？" }, messages);
        }

        [Fact]
        public void CashFeeConfirmListsTheStudentsWithTheFeeOfTheLatestStandard()
        {
            FeeConfirmForm form = FormJob.Open(new FeeConfirmForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = corpSN;
            // Read before the query, this holds the form's default year, which is asserted below
            // as 2027.
            string year = FormJob.Get<TextBox>(form, "txtYear").Text;
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdQuery_Click")));
            C1FlexGrid grid = FormJob.Get<C1FlexGrid>(form, "grdFee");
            // The grid object stays readable after its form closes, so its rows are checked
            // afterwards.
            form.Close();

            Assert.Equal("2027", year);
            // Data rows start after the fixed header rows. With Fixed 1 and Count 3, this yields
            // rows 1 and 2, one per student.
            int[] rows = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).ToArray();
            Assert.Equal(IdCards, rows.Select(r => grid[r, "IDCARD"]).ToArray());
            Assert.All(rows, r => Assert.Equal(100d, Convert.ToDouble(grid[r, "FEE"])));
        }

        [Fact]
        public void NextYearStudentListFindsTheStudentsOfTheSchool()
        {
            NextYearFeeStudentList form = FormJob.Open(new NextYearFeeStudentList());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = corpSN;
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdQuery_Click")));
            C1FlexGrid grid = FormJob.Get<C1FlexGrid>(form, "grdStudent");
            form.Close();

            // Fixed + 2 means exactly the school's two students and no other rows.
            Assert.Equal(grid.Rows.Fixed + 2, grid.Rows.Count);
        }

        [Fact]
        public void NewInsuredExportWritesTheStudentsToTheFileAndMarksThemExported()
        {
            // A unique temp name keeps runs from reading each other's files. The file is deleted
            // once it has been read.
            string file = Path.Combine(Path.GetTempPath(), "new_insured_" + Guid.NewGuid().ToString("N") + ".dat");
            DataExportForm form = FormJob.Open(new DataExportForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = corpSN;
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnQuery_Click")));
            FormJob.Get<TextBox>(form, "txtFile").Text = file;

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnExport_Click"));
            form.Close();

            Assert.Equal(new[] { "报盘成功!" }, messages);
            DataSet ds;
            using (FileStream stream = File.OpenRead(file))
            {
                // The export file is read as a C1Zip compressed stream holding a binary-serialized
                // DataSet. Its M_PERSON table carries the exported persons.
                ds = (DataSet)new BinaryFormatter().Deserialize(new C1ZStreamReader(stream));
            }
            File.Delete(file);
            // The rows are sorted because only the presence of both ID numbers is checked, not
            // their order in the file.
            Assert.Equal(IdCards, ds.Tables["M_PERSON"].Rows.Cast<DataRow>().Select(r => r["IDCARD"]).OrderBy(id => id).ToArray());
            // Exporting sets EXP_STATUS to 1 on each person change record and on the school's own
            // row.
            Assert.All(Query("SELECT EXP_STATUS FROM M_PSNCHGRECORD").Rows.Cast<DataRow>(), r => Assert.Equal("1", r[0].ToString()));
            Assert.Equal("1", Query("SELECT EXP_STATUS FROM M_CORPORATION WHERE CORPSN = " + corpSN).Rows[0][0].ToString());
        }

        [Fact]
        public void TreatFeeOfAStudentSavesWithAnOutOfTownHospital()
        {
            DiagnosisAndTreatExchangeInfoInputForm form = FormJob.Open(new DiagnosisAndTreatExchangeInfoInputForm());
            // The ID number goes into the public field, and the query is called directly rather
            // than through a control. It must raise no dialog for this student.
            form.sIDCard = IdCards[0];
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => form.CallQuery()));
            FormJob.Click(form, "cmdNew_Click");
            // After cmdNew has run, index 0 picks the first hospital the combo offers.
            FormJob.Get<C1Combo>(form, "cboHospital").SelectedIndex = 0;
            FormJob.Get<TextBox>(form, "txtDanJuHao").Text = "W-01";
            FormJob.Get<TextBox>(form, "txtBillCount").Text = "1";
            FormJob.Get<TextBox>(form, "txtSum").Text = "88";

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "交易信息保存成功！" }, messages);
            // The amount typed into txtSum is stored as FEE_AMNT on the record found by its bill
            // number W-01.
            Assert.Equal(88d, Convert.ToDouble(Query("SELECT FEE_AMNT FROM M_EXCHANGE_RECORD WHERE CHARGE_NO = 'W-01'").Rows[0][0]));
        }
    }
}
