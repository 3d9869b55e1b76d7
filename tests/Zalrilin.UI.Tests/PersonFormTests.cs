/*
 * Drives the person entry and person change forms by calling their own handlers as the street
 * edition with operator Admin. The constructor resets the person, change, corporation and
 * department tables before every test and seeds corporation 7 with its top department 7.
 * FillNewPerson opens the entry form and fills every required field; tests then adjust one thing,
 * save with dialogs answered, and query M_PERSON and related tables. Parallel test runs are
 * disabled for the assembly, because the static operator settings and the database are shared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1List;
using DataCollection.Tests;
using Xunit;
using Zalrilin.Core.Tests;
using Zalvovik.Zalrilin.DataCollection.BizForm;
using Zalvovik.Zalrilin.DataCollection.BizForm.Person;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using Zalvovik.Zalrilin.DataCollection.TreeViewComboBox;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalrilin.UI.Tests
{
    /// <summary>
    /// 个人资料录入 / 修改 (street version, operator Admin of all corporations) through the forms' own handlers.
    /// </summary>
    public class PersonFormTests
    {
        private const string IdCard = "110101199001011237";

        /// <summary>
        /// Static settings are reassigned per test, since every test class writes to the same
        /// OperatorInfo and AppVersionInfo fields.
        /// </summary>
        public PersonFormTests()
        {
            AppVersionInfo.App_info = "street";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            OperatorInfo.UserName = "Admin";
            TestDatabase.Execute(
                "DELETE FROM M_PERSON", "DELETE FROM M_PSNAPPOINTEDHOSPITAL", "DELETE FROM M_PSNCHGRECORD", "DELETE FROM M_PSNCHGDETAIL",
                "DELETE FROM M_CORPORATION", "DELETE FROM M_DEPARTMENT",
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, CORPTYPE, FEECORP, STATUS) VALUES (7, '110112000007', '潞源街道', '80', 7, '1')",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (7, 7, -1, '潞源街道', 1)");
        }

        /// <summary>Opens 个人资料录入, runs first (what the user did before), chooses corporation corpSN and fills a new person.</summary>
        private static InputPersonInfoForm FillNewPerson(string corpSN = "7", Action<InputPersonInfoForm> first = null)
        {
            // first runs after the form opens but before the corporation is chosen, so anything it
            // selects must survive the later corporation switch.
            InputPersonInfoForm form = FormJob.Open(new InputPersonInfoForm());
            first?.Invoke(form);
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = corpSN;
            FormJob.Get<C1Combo>(form, "cboZJLX").SelectedValue = "1";
            FormJob.Get<C1Combo>(form, "cboCountry").SelectedValue = "CHN";
            FormJob.Get<TextBox>(form, "txtZJHM").Text = IdCard;
            // Setting Text raises no Leave event, so the leave handler is invoked directly. The
            // later SEX and BIRTH checks depend on it, because nothing else in this helper sets
            // those fields.
            FormJob.Click(form, "txtZJHM_Leave");
            FormJob.Get<TextBox>(form, "txtName").Text = "张三";
            FormJob.Get<TextBox>(form, "txtHomePlace").Text = "北京";
            FormJob.Get<C1Combo>(form, "cboResidentProvince").SelectedValue = "110000";
            FormJob.Get<C1Combo>(form, "cboFeePsnType").SelectedValue = "30";
            FormJob.Get<C1Combo>(form, "cboMedPsnType").SelectedValue = "70";
            FormJob.Get<C1Combo>(form, "cboLSBS").SelectedValue = "2";
            // The residence district is set before the residence itself, whose list is chosen from
            // within that district.
            FormJob.Get<C1Combo>(form, "cboResidentDistrict").SelectedValue = "2230";
            FormJob.Get<C1Combo>(form, "cboResident").SelectedValue = "12214";
            FormJob.Get<TextBox>(form, "txtResidentAddr").Text = "潞源街道1号";
            FormJob.Get<TextBox>(form, "txtAddress").Text = "潞源街道1号";
            FormJob.Get<C1Combo>(form, "cboMedicalSubsidy").SelectedValue = "000";
            FormJob.Get<TextBox>(form, "txtKINFOLKSMOBILE").Text = "13800000000";
            FormJob.Get<C1Combo>(form, "cboDEPUTYBANK").SelectedValue = "01";
            FormJob.Get<TextBox>(form, "txtDEPUTYBANKACCOUNT").Text = "6222000000000000";
            FormJob.Get<C1Combo>(form, "cboIncreaseReason").SelectedValue = "12";
            FormJob.Get<C1Combo>(form, "cboHosp_1").SelectedValue = "01001";
            // Index -1 leaves the second and third designated hospitals empty, so only HOSP_1 is
            // saved.
            FormJob.Get<C1Combo>(form, "cboHosp_2").SelectedIndex = -1;
            FormJob.Get<C1Combo>(form, "cboHosp_3").SelectedIndex = -1;
            return form;
        }

        [Fact]
        public void InputPersonSavesTheNewPersonWithItsHospitalAndIncrease()
        {
            InputPersonInfoForm form = FillNewPerson();

            // No declines printing the registration form offered in the success message.
            List<string> messages = Dialogs.Answer(DialogResult.No, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "个人资料保存成功！是否打印《个人参加城乡居民基本医疗保险信息登记表》？" }, messages);
            DataTable person = OleDbHelper.GetDataSet("SELECT PSNSN, NAME, SEX, BIRTH, CORPSN, STATUS FROM M_PERSON WHERE IDCARD = '" + IdCard + "'").Tables[0];
            Assert.Equal("张三", person.Rows[0]["NAME"]);
            Assert.Equal("1", person.Rows[0]["SEX"].ToString());
            Assert.Equal("19900101", person.Rows[0]["BIRTH"].ToString());
            string psnSN = person.Rows[0]["PSNSN"].ToString();
            Assert.Equal("01001", OleDbHelper.GetDataSet("SELECT HOSP_1 FROM M_PSNAPPOINTEDHOSPITAL WHERE PSNSN = " + psnSN).Tables[0].Rows[0][0]);
            // Exactly one change record is written for the new person, alongside the person and
            // hospital rows.
            Assert.Equal(1, OleDbHelper.GetDataSet("SELECT * FROM M_PSNCHGRECORD WHERE PSNSN = " + psnSN).Tables[0].Rows.Count);
        }

        [Fact]
        public void InputPersonSavesTheDepartmentChosenInItsDropDown()
        {
            TestDatabase.Execute("INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (8, 7, 7, '第一社区', 1)");
            InputPersonInfoForm form = FillNewPerson();
            // Picks 第一社区 (ID 8) in the tree drop-down instead of leaving the corporation's top
            // department.
            FormJob.PickDepartment(FormJob.Get<C1DropDownControl>(form, "cboDept"), "第一社区");

            List<string> messages = Dialogs.Answer(DialogResult.No, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "个人资料保存成功！是否打印《个人参加城乡居民基本医疗保险信息登记表》？" }, messages);
            Assert.Equal("8", OleDbHelper.GetDataSet("SELECT DEPT_ID FROM M_PERSON WHERE IDCARD = '" + IdCard + "'").Tables[0].Rows[0][0].ToString());
        }

        [Fact]
        public void InputPersonAfterACorporationSwitchGetsNoDepartmentOfTheFirstCorporation()
        {
            // Adds a second corporation 9 whose only department is its top department 9, plus
            // department 8 under corporation 7.
            TestDatabase.Execute("INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (8, 7, 7, '第一社区', 1)",
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, CORPTYPE, FEECORP, STATUS) VALUES (9, '110112000009', '玉桥街道', '80', 9, '1')",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (9, 9, -1, '玉桥街道', 1)");
            C1DropDownControl dept = null;
            // The user first picks corporation 7 and its department 8, then FillNewPerson switches
            // to corporation 9.
            InputPersonInfoForm form = FillNewPerson("9", f =>
            {
                FormJob.Get<C1Combo>(f, "cboCorp").SelectedValue = "7";
                dept = FormJob.Get<C1DropDownControl>(f, "cboDept");
                FormJob.PickDepartment(dept, "第一社区");
            });

            List<string> messages = Dialogs.Answer(DialogResult.No, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            // After the switch, the tree selection from corporation 7 must be cleared rather than
            // kept.
            Assert.Null(((DropDownTreeViewForm)dept.DropDownForm).DropDownTreeView.SelectedNode);
            Assert.Equal(new[] { "个人资料保存成功！是否打印《个人参加城乡居民基本医疗保险信息登记表》？" }, messages);
            // no department chosen in 玉桥街道: the person goes to the corporation itself
            DataRow person = OleDbHelper.GetDataSet("SELECT CORPSN, DEPT_ID FROM M_PERSON").Tables[0].Rows[0];
            // Both columns are converted to strings so the comparison does not depend on the
            // column types; CORPSN and DEPT_ID are both 9.
            Assert.Equal(new[] { "9", "9" }, Array.ConvertAll(person.ItemArray, Convert.ToString));
        }

        [Fact]
        public void ModifyPersonSavesTheChangedAddressAsAChangeRecord()
        {
            // a 新参统 person of 东城区: the street list offers the streets shipped for that district
            TestDatabase.Execute(
                "INSERT INTO M_PERSON (PSNSN, NAME, IDCARD, ZJLX, ZJHM, COUNTRY, SEX, BIRTH, NATION, HOMEPLACE, RESIDENTTYPE, RESIDENTPROVINCE, RESIDENTDISTRICT, RESIDENT, RESIDENTADDR, ADDRESS, FEEPSNTYPE, MEDPSNTYPE, LSCBRYBS, MEDICALSUBSIDY, FEEMAN, FEEMETHOD, KINFOLKSMOBILE, DEPUTYBANK, DEPUTYBANKACCOUNT, CORPSN, DEPT_ID, STATUS, EXP_STATUS) " +
                "VALUES (5, '张三', '" + IdCard + "', '1', '" + IdCard + "', 'CHN', '1', 19900101, '01', '北京', '1', '110000', '1010', '01001', '潞源街道1号', '潞源街道1号', '30', '70', '2', '000', '1', '2', '13800000000', '01', '6222000000000000', 7, 7, '0', 0)",
                "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN, HOSP_1) VALUES (5, '01001')");
            // The corporation is chosen before querying by ID card, so the lookup is limited to
            // corporation 7 where the person was seeded.
            ModiPsnInfoForm form = FormJob.Open(new ModiPsnInfoForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "7";
            FormJob.Get<TextBox>(form, "txtQueryIdCard").Text = IdCard;
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdQuery_Click")));
            Assert.Equal("张三", FormJob.Get<TextBox>(form, "txtName").Text);

            FormJob.Get<TextBox>(form, "txtAddress").Text = "潞源街道2号";
            List<string> messages = Dialogs.Answer(DialogResult.No, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            // Contains allows the stored address to carry extra text around the new value, while
            // the change detail must match it exactly.
            Assert.Contains("潞源街道2号", OleDbHelper.GetDataSet("SELECT ADDRESS FROM M_PERSON WHERE PSNSN = 5").Tables[0].Rows[0][0].ToString());
            Assert.Equal("潞源街道2号", OleDbHelper.GetDataSet("SELECT NEWVALUE FROM M_PSNCHGDETAIL WHERE FIELDNAME = 'ADDRESS'").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void InputPersonRefusesAnEmptyName()
        {
            InputPersonInfoForm form = FillNewPerson();
            FormJob.Get<TextBox>(form, "txtName").Text = "";

            // The empty name must stop the save with a prompt, and OK closes that prompt.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "请录入参保人姓名！" }, messages);
            // Validation stopped the save, so M_PERSON is still empty.
            Assert.Equal(0, OleDbHelper.GetDataSet("SELECT * FROM M_PERSON").Tables[0].Rows.Count);
        }
    }
}
