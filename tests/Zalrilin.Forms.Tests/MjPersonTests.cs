/*
 * Exercises the mj version's exempt-person input and edit forms. The constructor sets the version
 * and operator statics and leaves M_PERSON_MJ holding only 李四 (MJPSNSN 5, bureau 10, subsidy 880).
 * FillNewPerson fills every field of a fresh input form without saving, so each test clicks save
 * itself and reads the messages Dialogs returns. The checks then read M_PERSON_MJ through Query to
 * see what the form stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using DataCollection.Tests;
using Xunit;
using Zalrilin.Core.Tests;
using Zalrilin.UI.Tests;
using Zalvovik.Zalrilin.DataCollection.BizForm.MJCJ;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using static Zalrilin.Core.Tests.TestDatabase;

namespace Zalrilin.Forms.Tests
{
    /// <summary>
    /// 免缴人员个人资料录入/修改（MJCJMainForm, mj version, operator Admin）through the forms' own handlers.
    /// 李四 (5) is an exempt person of the shipped bureau 10 entered before.
    /// </summary>
    public class MjPersonTests
    {
        /// <summary>
        /// A new instance per test resets the table, so rows saved in one test never reach another.
        /// </summary>
        public MjPersonTests()
        {
            AppVersionInfo.App_info = "mj";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            OperatorInfo.UserName = "Admin";
            // BIRTH is kept as an eight-digit yyyyMMdd number, which the edit test expects to get
            // back as a DateTime.
            TestDatabase.Execute(
                "DELETE FROM M_PERSON_MJ",
                "INSERT INTO M_PERSON_MJ (MJPSNSN, BUREAUS, IDCARD, NAME, SEX, BIRTH, MEDICALSUBSIDY, STATUS, EXP_STATUS, OPERATOR) " +
                "VALUES (5, '10', '110101195001010017', '李四', '1', 19500101, '880', '1', 0, 1)");
        }

        /// <summary>
        /// Uses bureau 10 and subsidy 880, the same as 李四, so only the ID card decides whether a
        /// save is a duplicate.
        /// </summary>
        private static InputmMJPersonInfoForm FillNewPerson(string idCard)
        {
            InputmMJPersonInfoForm form = FormJob.Open(new InputmMJPersonInfoForm());
            FormJob.Get<C1Combo>(form, "cboBUREAUS").SelectedValue = "10";
            FormJob.Get<C1Combo>(form, "cboMedicalSubsidy").SelectedValue = "880";
            FormJob.Get<TextBox>(form, "txtIdCard").Text = idCard;
            FormJob.Get<TextBox>(form, "txtName").Text = "王五";
            FormJob.Get<C1Combo>(form, "cboSex").SelectedValue = "2";
            // The date pickers take DateTime values, and the save test expects them stored as
            // yyyyMMdd numbers.
            FormJob.Get<C1DateEdit>(form, "txtBirth").Value = new DateTime(1990, 1, 1);
            FormJob.Get<C1DateEdit>(form, "txtTreatmentStart").Value = new DateTime(2024, 1, 1);
            FormJob.Get<TextBox>(form, "txtAddress").Text = "朝阳路1号";
            return form;
        }

        [Fact]
        public void InputMJPersonSavesTheNewExemptPersonForExport()
        {
            InputmMJPersonInfoForm form = FillNewPerson("110101199001011202");

            // Every message box is answered with OK, and their texts come back in order.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            // Read before Close, while the control still exists.
            string idCardAfter = FormJob.Get<TextBox>(form, "txtIdCard").Text;
            form.Close();

            Assert.Equal(new[] { "免缴人员个人资料保存成功！" }, messages);
            DataTable person = Query("SELECT BUREAUS, MEDICALSUBSIDY, NAME, SEX, BIRTH, TREATMENT_START, ADDRESS, STATUS, EXP_STATUS, OPERATOR FROM M_PERSON_MJ WHERE IDCARD = '110101199001011202'");
            // The form sets STATUS 1, EXP_STATUS 0 and OPERATOR 1 itself; the last matches
            // OperatorInfo.OperatorId.
            Assert.Equal(new[] { "10", "880", "王五", "2", "19900101", "20240101", "朝阳路1号", "1", "0", "1" },
                Array.ConvertAll(person.Rows[0].ItemArray, Convert.ToString));
            // The ID card box is emptied after a successful save.
            Assert.Equal("", idCardAfter);
        }

        [Fact]
        public void InputMJPersonRefusesAnIdCardAlreadyEntered()
        {
            // This is 李四's ID card, which is already in the table.
            InputmMJPersonInfoForm form = FillNewPerson("110101195001010017");

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            // The refusal names the person who already has this number.
            Assert.Equal(new[] { "此公民身份号码与免缴人员李四的公民身份号码相同！" }, messages);
            // Only the seeded row remains, so nothing was written.
            Assert.Equal(1, Query("SELECT * FROM M_PERSON_MJ").Rows.Count);
        }

        [Fact]
        public void ModiMJPersonSavesTheChangesOfTheFoundPerson()
        {
            ModiMJPsnInfoForm form = FormJob.Open(new ModiMJPsnInfoForm());
            FormJob.Get<TextBox>(form, "txtQName").Text = "李四";
            // Querying by name loads the single match into the edit fields.
            FormJob.Click(form, "cmdQuery_Click");
            // Rows.Count includes the grid's fixed rows.
            Assert.Equal(2, FormJob.Get<C1FlexGrid>(form, "grdPsnList").Rows.Count);
            Assert.Equal("110101195001010017", FormJob.Get<TextBox>(form, "txtIdCard").Text);
            Assert.Equal(new DateTime(1950, 1, 1), FormJob.Get<C1DateEdit>(form, "txtBirth").Value);
            FormJob.Get<TextBox>(form, "txtName").Text = "李四平";
            FormJob.Get<C1DateEdit>(form, "txtTreatmentEnd").Value = new DateTime(2025, 12, 31);

            // On success the form shows one message and then queries again, so nameShown reflects
            // the reloaded record.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            string nameShown = FormJob.Get<TextBox>(form, "txtName").Text;
            form.Close();

            Assert.Equal(new[] { "免缴人员个人资料修改保存成功,将重新查询数据。" }, messages);
            // Only NAME and TREATMENT_END were edited; every other column must keep its seeded
            // value.
            DataTable person = Query("SELECT IDCARD, NAME, SEX, BIRTH, BUREAUS, MEDICALSUBSIDY, TREATMENT_END FROM M_PERSON_MJ WHERE MJPSNSN = 5");
            Assert.Equal(new[] { "110101195001010017", "李四平", "1", "19500101", "10", "880", "20251231" },
                Array.ConvertAll(person.Rows[0].ItemArray, Convert.ToString));
            Assert.Equal("李四平", nameShown);
        }
    }
}
