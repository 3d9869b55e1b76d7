/*
 * Exercises the corporation, department, person, photo and appointed-hospital forms through their
 * own handlers against the shared test database. The constructor empties six tables and seeds
 * corporation 70 with root department 70 and child department 80. It also seeds insured person 101
 * in department 70 and uninsured person 102 in department 80, each with appointed hospital 01001.
 * Helpers open a form, set controls by name, run its query and tick grid rows with Check; the
 * tests then click save, delete, import or print with Dialogs.Answer capturing the messages, and
 * read the tables back. Parallel runs are switched off for the whole assembly, because every test
 * shares one database and the static operator settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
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
using Zalvovik.Zalrilin.DataCollection.BizForm.Person;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using Zalvovik.Zalrilin.DataCollection.Facade;
using static Zalrilin.Core.Tests.TestDatabase;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalrilin.Forms.Tests
{
    /// <summary>
    /// 单位资料录入/删除、部门管理、个人资料删除、个人照片修改、增员、减员、内部调动、定点医疗机构变更/导入/打印
    /// (street version, operator Admin of all corporations) through the forms' own handlers.
    /// 张三 (101) is insured (status 1) in 潞源街道 (70), 李四 (102) is not (status 0) and sits in 办公室 (80).
    /// </summary>
    public class FormsTests
    {
        /// <summary>
        /// These run before every test, because xUnit creates a new instance each time. The
        /// operator has CorpSn "-1", the setting the doc comment describes as covering all
        /// corporations.
        /// </summary>
        public FormsTests()
        {
            AppVersionInfo.App_info = "street";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            OperatorInfo.UserName = "Admin";
            List<string> sql = new List<string>();
            // The change-record and change-detail tables are emptied too, so assertions that read
            // Rows[0] or count rows there see only what the current test wrote.
            foreach (string table in new[] { "M_PERSON", "M_PSNAPPOINTEDHOSPITAL", "M_PSNCHGRECORD", "M_PSNCHGDETAIL", "M_CORPORATION", "M_DEPARTMENT" })
            {
                sql.Add("DELETE FROM " + table);
            }
            sql.AddRange(new[] {
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, CORPTYPE, FEECORP, STATUS) VALUES (70, '110112000070', '潞源街道', '80', 70, '1')",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (70, 70, -1, '潞源街道', 1)",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (80, 70, 70, '办公室', 1)",
                "INSERT INTO M_PERSON (PSNSN, IDCARD, NAME, SEX, CORPSN, DEPT_ID, FEEPSNTYPE, MEDPSNTYPE, STATUS, EXP_STATUS) VALUES (101, '110101199001011237', '张三', '1', 70, 70, '24', '15', '1', 0)",
                "INSERT INTO M_PERSON (PSNSN, IDCARD, NAME, SEX, CORPSN, DEPT_ID, FEEPSNTYPE, MEDPSNTYPE, STATUS, EXP_STATUS) VALUES (102, '110101199202022345', '李四', '2', 70, 80, '24', '15', '0', 0)",
                "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN, HOSP_1) VALUES (101, '01001')",
                "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN, HOSP_1) VALUES (102, '01001')" });
            // The deletes come first in the list, so the inserts never meet leftover keys.
            TestDatabase.Execute(sql.ToArray());
        }

        /// <summary>
        /// dataRow counts data rows only, so 0 means the first row after the fixed header rows.
        /// With one fixed row, for example, it writes grid row 1. The forms find the persons or
        /// corporations to act on through this SEL cell.
        /// </summary>
        private static void Check(C1FlexGrid grid, int dataRow)
        {
            grid[grid.Rows.Fixed + dataRow, "SEL"] = true;
        }

        // ---------------- 单位资料录入 ----------------

        private static InputCorpInfoFormNew FillNewCorp()
        {
            // Every text field and code combo of a new corporation is filled in. SSN 110112000088
            // is not seeded, so a save passes the duplicate check unless a test overwrites it
            // afterwards.
            InputCorpInfoFormNew form = FormJob.Open(new InputCorpInfoFormNew());
            foreach (KeyValuePair<string, string> text in new Dictionary<string, string> {
                { "txtSSN", "110112000088" }, { "txtCorpName", "新华街道" }, { "txtCorpTel", "60000000" }, { "txtAddress", "新华大街1号" },
                { "txtZip", "101100" }, { "txtFeeManager", "王五" }, { "txtFeeManagerTel", "60000001" }, { "txtSuperior", "通州区" },
                { "txtShortName", "新华" }, { "txtFEEBANKACCNAME", "新华街道" }, { "txtFEEBANKACCOUNT", "0200000000" } })
            {
                FormJob.Get<TextBox>(form, text.Key).Text = text.Value;
            }
            foreach (KeyValuePair<string, string> code in new Dictionary<string, string> {
                { "cboCorpType", "80" }, { "cboBelong", "41" }, { "cboDelegateCorpType", "3" }, { "cboFEEBANK", "102" }, { "cboSSRegOrg", "1010" },
                { "cboTradeProperty", "9" }, { "cboTradeCode", "9" }, { "cboDistrict", "110101" }, { "cboFeeArea", "1010" } })
            {
                FormJob.Get<C1Combo>(form, code.Key).SelectedValue = code.Value;
            }
            // The assertion on LICENSEDDATE expects this value stored as an eight-digit
            // year-month-day string.
            FormJob.Get<C1DateEdit>(form, "txtLicenceDate").Value = new DateTime(2020, 5, 13);
            return form;
        }

        [Fact]
        public void InputCorpSavesTheNewStreetCorporationWithItsDepartment()
        {
            InputCorpInfoFormNew form = FillNewCorp();

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnSave_Click"));
            form.Close();

            Assert.Equal(new[] { "单位基本信息保存成功！" }, messages);
            DataTable corp = Query("SELECT CORPSN, FEECORP, NAME, CORPTYPE, STATUS, LICENSEDDATE FROM M_CORPORATION WHERE SSN = '110112000088'");
            Assert.Equal("新华街道", corp.Rows[0]["NAME"]);
            Assert.Equal("80", corp.Rows[0]["CORPTYPE"]);
            Assert.Equal("1", corp.Rows[0]["STATUS"]);
            Assert.Equal("20200513", corp.Rows[0]["LICENSEDDATE"].ToString());
            // CORPSN is generated by the save. FEECORP must equal it, and a root department with
            // ID and CORP_BELONG both equal to CORPSN must exist, the same shape as the seeded
            // corporation 70.
            string corpSN = corp.Rows[0]["CORPSN"].ToString();
            Assert.Equal(corpSN, corp.Rows[0]["FEECORP"].ToString());
            Assert.Equal("新华街道", Query("SELECT NAME FROM M_DEPARTMENT WHERE ID = " + corpSN + " AND CORP_BELONG = " + corpSN).Rows[0][0]);
        }

        [Fact]
        public void InputCorpRefusesAnSsnThatIsAlreadyRegistered()
        {
            InputCorpInfoFormNew form = FillNewCorp();
            // The seeded SSN replaces the new one, so the save must hit the duplicate check.
            FormJob.Get<TextBox>(form, "txtSSN").Text = "110112000070";

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnSave_Click"));
            form.Close();

            Assert.Equal(new[] { "社会保险登记号已经存在" }, messages);
            // Only the seeded corporation remains, so nothing was written.
            Assert.Equal(1, Query("SELECT * FROM M_CORPORATION").Rows.Count);
        }

        // ---------------- 单位资料删除 ----------------

        [Fact]
        public void DeleteCorpDeletesTheCheckedCorporationWithoutPersons()
        {
            // Corporation 71 has only its root department and no persons, so it can be deleted.
            TestDatabase.Execute(
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, CORPTYPE, FEECORP, STATUS) VALUES (71, '110112000071', '空街道', '80', 71, '1')",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (71, 71, -1, '空街道', 1)");
            DeleteCorpForm form = FormJob.Open(new DeleteCorpForm());
            FormJob.Get<TextBox>(form, "txtCorpName").Text = "空街道";
            FormJob.Click(form, "cmdQuery_Click");
            Check(FormJob.Get<C1FlexGrid>(form, "grdCorp"), 0);

            // Yes answers every box, the confirmation as well as the success message.
            List<string> messages = Dialogs.Answer(DialogResult.Yes, () => FormJob.Click(form, "cmdDelete_Click"));
            form.Close();

            Assert.Equal(new[] { "确定要删除选中的单位吗？", "单位删除成功！" }, messages);
            Assert.Equal(0, Query("SELECT * FROM M_CORPORATION WHERE CORPSN = 71").Rows.Count);
            // The corporation's departments are removed together with it, and corporation 70 is
            // left alone.
            Assert.Equal(0, Query("SELECT * FROM M_DEPARTMENT WHERE CORP_BELONG = 71").Rows.Count);
            Assert.Equal(1, Query("SELECT * FROM M_CORPORATION WHERE CORPSN = 70").Rows.Count);
        }

        [Fact]
        public void DeleteCorpRefusesACorporationThatHasPersons()
        {
            DeleteCorpForm form = FormJob.Open(new DeleteCorpForm());
            FormJob.Get<TextBox>(form, "txtSSN").Text = "110112000070";
            FormJob.Click(form, "cmdQuery_Click");
            Check(FormJob.Get<C1FlexGrid>(form, "grdCorp"), 0);

            List<string> messages = Dialogs.Answer(DialogResult.Yes, () => FormJob.Click(form, "cmdDelete_Click"));
            form.Close();

            // This is the only message, so the persons check runs before any confirmation is
            // asked.
            Assert.Equal(new[] { "单位“110112000070/潞源街道”下存在人员，不能删除！" }, messages);
            Assert.Equal(1, Query("SELECT * FROM M_CORPORATION WHERE CORPSN = 70").Rows.Count);
        }

        // ---------------- 部门管理 ----------------

        [Fact]
        public void DeptListAddsADepartmentUnderTheCorporation()
        {
            DeptListForm form = FormJob.Open(new DeptListForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            // Two seeded departments plus the header give this count. The save must raise it by
            // exactly one.
            Assert.Equal(3, FormJob.Get<C1FlexGrid>(form, "grdDept").Rows.Count);
            FormJob.Click(form, "cmdNew_Click");
            FormJob.Get<TextBox>(form, "txtDeptName").Text = "财务科";
            FormJob.Get<TextBox>(form, "txtCustomId").Text = "03";

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            int rows = FormJob.Get<C1FlexGrid>(form, "grdDept").Rows.Count;
            form.Close();

            Assert.Equal(new[] { "部门信息保存成功！" }, messages);
            DataTable dept = Query("SELECT CORP_BELONG, DEPT_BELONG, CUSTOM_ID, STATUS FROM M_DEPARTMENT WHERE NAME = '财务科'");
            Assert.Equal("70", dept.Rows[0]["CORP_BELONG"].ToString());
            // DEPT_BELONG 70 hangs the new department under root department 70, the same place as
            // department 80.
            Assert.Equal("70", dept.Rows[0]["DEPT_BELONG"].ToString());
            Assert.Equal("03", dept.Rows[0]["CUSTOM_ID"]);
            Assert.Equal(4, rows);
        }

        [Fact]
        public void DeptListRefusesAnEmptyDepartmentName()
        {
            DeptListForm form = FormJob.Open(new DeptListForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            FormJob.Click(form, "cmdNew_Click");

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "部门名称不能为空！" }, messages);
            // Both seeded departments are still the only rows.
            Assert.Equal(2, Query("SELECT * FROM M_DEPARTMENT").Rows.Count);
        }

        // ---------------- 个人资料删除 ----------------

        [Fact]
        public void DeletePsnDeletesTheCheckedUninsuredPerson()
        {
            DeletePsnForm form = FormJob.Open(new DeletePsnForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            FormJob.Click(form, "cmdQuery_Click");
            C1FlexGrid grid = FormJob.Get<C1FlexGrid>(form, "grdPerson");
            // Only person 102 is listed: insured person 101 is not offered for deletion.
            Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
            Assert.Equal("李四", grid[grid.Rows.Fixed, "Psn_Name"]);
            Check(grid, 0);

            List<string> messages = Dialogs.Answer(DialogResult.Yes, () => FormJob.Click(form, "cmdDelete_Click"));
            form.Close();

            // A confirmation comes first, so only the last message is checked.
            Assert.Equal("人员删除成功！", messages.Last());
            Assert.Equal(0, Query("SELECT * FROM M_PERSON WHERE PSNSN = 102").Rows.Count);
            // The person's appointed-hospital row is deleted with it, while person 101 stays.
            Assert.Equal(0, Query("SELECT * FROM M_PSNAPPOINTEDHOSPITAL WHERE PSNSN = 102").Rows.Count);
            Assert.Equal(1, Query("SELECT * FROM M_PERSON WHERE PSNSN = 101").Rows.Count);
        }

        [Fact]
        public void DeletePsnAsksForAPersonWhenNoneIsChecked()
        {
            DeletePsnForm form = FormJob.Open(new DeletePsnForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            FormJob.Click(form, "cmdQuery_Click");

            List<string> messages = Dialogs.Answer(DialogResult.Yes, () => FormJob.Click(form, "cmdDelete_Click"));
            form.Close();

            Assert.Equal(new[] { "请选择要删除的人员！" }, messages);
            // Both seeded persons remain.
            Assert.Equal(2, Query("SELECT * FROM M_PERSON").Rows.Count);
        }

        // ---------------- 减员 ----------------

        private static PSNDecreaseForm QueryDecrease()
        {
            // Only insured person 101 is listed, and the single row is ticked for the tests that
            // follow.
            PSNDecreaseForm form = FormJob.Open(new PSNDecreaseForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            FormJob.Click(form, "cmdQuery_Click");
            C1FlexGrid grid = FormJob.Get<C1FlexGrid>(form, "grdPerson");
            Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
            Check(grid, 0);
            return form;
        }

        [Fact]
        public void PsnDecreaseStopsTheCheckedPersonWithItsReason()
        {
            PSNDecreaseForm form = QueryDecrease();
            FormJob.Get<C1Combo>(form, "cboDecreaseReason").SelectedValue = "011";
            // cmdSet applies the chosen reason to the ticked rows. Without it the save refuses, as
            // the next test shows.
            FormJob.Click(form, "cmdSet_Click");

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "减员信息保存成功！" }, messages);
            // The decrease sets STATUS to "2" and records CHGTYPE "2" with the reason, the
            // corporation and the department 70 the person left.
            Assert.Equal("2", Query("SELECT STATUS FROM M_PERSON WHERE PSNSN = 101").Rows[0][0]);
            DataTable change = Query("SELECT CHGTYPE, CHGREASON, CORPSN, DEPTID FROM M_PSNCHGRECORD WHERE PSNSN = 101");
            Assert.Equal("2", change.Rows[0]["CHGTYPE"]);
            Assert.Equal("011", change.Rows[0]["CHGREASON"]);
            Assert.Equal("70", change.Rows[0]["DEPTID"].ToString());
        }

        [Fact]
        public void PsnDecreaseRefusesACheckedPersonWithoutReason()
        {
            PSNDecreaseForm form = QueryDecrease();

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "请选择减员原因！" }, messages);
            Assert.Equal("1", Query("SELECT STATUS FROM M_PERSON WHERE PSNSN = 101").Rows[0][0]);
        }

        // ---------------- 内部调动 ----------------

        private static PSNMoveInsideForm QueryMoveInside()
        {
            // The first row is ticked. The tests that follow expect it to be person 101, whose
            // DEPT_ID they check.
            PSNMoveInsideForm form = FormJob.Open(new PSNMoveInsideForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            FormJob.Click(form, "cmdQuery_Click");
            Check(FormJob.Get<C1FlexGrid>(form, "grdPerson"), 0);
            return form;
        }

        [Fact]
        public void PsnMoveInsideMovesTheCheckedPersonToTheChosenDepartment()
        {
            PSNMoveInsideForm form = QueryMoveInside();
            // PickDepartment chooses the department by its name in the drop-down department
            // control.
            FormJob.PickDepartment(FormJob.Get<C1DropDownControl>(form, "cboNewDept"), "办公室");

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "内部调动信息保存成功！" }, messages);
            Assert.Equal("80", Query("SELECT DEPT_ID FROM M_PERSON WHERE PSNSN = 101").Rows[0][0].ToString());
            DataTable change = Query("SELECT CHGTYPE, DEPTID, NEWDEPTID FROM M_PSNCHGRECORD WHERE PSNSN = 101");
            Assert.Equal("C", change.Rows[0]["CHGTYPE"]);
            Assert.Equal("80", change.Rows[0]["NEWDEPTID"].ToString());
            // The detail row stores the display name of the new department next to the ID change.
            Assert.Equal("办公室", Query("SELECT NEWDISPLAYVALUE FROM M_PSNCHGDETAIL WHERE FIELDNAME = 'DEPT_ID'").Rows[0][0]);
        }

        [Fact]
        public void PsnMoveInsideAsksForTheNewDepartment()
        {
            PSNMoveInsideForm form = QueryMoveInside();

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "请选择调入部门！" }, messages);
            // The refused save leaves the person in department 70.
            Assert.Equal("70", Query("SELECT DEPT_ID FROM M_PERSON WHERE PSNSN = 101").Rows[0][0].ToString());
        }

        // ---------------- 增员 ----------------

        [Fact]
        public void PsnIncreaseShowsTheSetReasonAndSavesTheIncrease()
        {
            PSNIncreaseForm form = FormJob.Open(new PSNIncreaseForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            FormJob.Click(form, "cmdQuery_Click");
            // Every listed person is moved into selectedGrid. The assertions below expect person
            // 102, the uninsured one, to be among them.
            FormJob.Click(form, "btnSelAllR_Click");
            C1FlexGrid selected = FormJob.Get<C1FlexGrid>(form, "selectedGrid");
            FormJob.Get<C1Combo>(form, "cboIncreaseReason").SelectedValue = "12";

            // cmdSet writes the reason into the selected rows without any message. The reason name
            // shown in the grid is read before Close disposes it.
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSet_Click")));
            object reasonName = selected[selected.Rows.Fixed, "FeeReasonName"];
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal("新参保", reasonName);
            Assert.Equal(new[] { "增员信息保存成功！" }, messages);
            DataTable change = Query("SELECT CHGTYPE, CHGREASON FROM M_PSNCHGRECORD WHERE PSNSN = 102");
            // The increase is recorded as CHGTYPE "1" with the chosen reason.
            Assert.Equal("1", change.Rows[0]["CHGTYPE"]);
            Assert.Equal("12", change.Rows[0]["CHGREASON"]);
        }

        // ---------------- 个人照片修改 ----------------

        /// <summary>A 358×441 jpg of 9–20 KB, the size the photo rules ask for.</summary>
        private static string MakePhoto()
        {
            string file = Path.Combine(Path.GetTempPath(), "Zalrilin.Forms.Tests.photo.jpg");
            // A fixed seed paints the same pixels on every run, so the same file size comes out
            // each time.
            Random random = new Random(1);
            ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            // Noise halves on each pass: 64, 32, 16, 8, 4. Less noise compresses better, so later
            // passes give smaller files when the higher levels stay too big.
            for (int noise = 64; noise >= 4; noise /= 2)
            {
                using (Bitmap bitmap = new Bitmap(358, 441))
                {
                    for (int x = 0; x < 358; x++)
                        for (int y = 0; y < 441; y++)
                        {
                            // Each pixel is a grey between 256 - noise and 255; at noise 64, for
                            // example, that is 192 to 255.
                            int v = 255 - random.Next(noise);
                            bitmap.SetPixel(x, y, Color.FromArgb(v, v, v));
                        }
                    // Quality steps from 90 down to 10. The first save whose size falls between
                    // 9216 and 20480 bytes (9 to 20 KB) is returned, and the file is overwritten
                    // on each try.
                    for (long quality = 90; quality >= 10; quality -= 10)
                    {
                        EncoderParameters parameters = new EncoderParameters(1);
                        parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                        bitmap.Save(file, jpeg, parameters);
                        long length = new FileInfo(file).Length;
                        if (length >= 9216 && length <= 20480)
                        {
                            return file;
                        }
                    }
                }
            }
            // Reached only when no noise level and quality gives a size in range.
            throw new InvalidOperationException("no photo of 9-20 KB");
        }

        private static PSNModifyPicForm QueryPic()
        {
            PSNModifyPicForm form = FormJob.Open(new PSNModifyPicForm());
            // The person is looked up by ID card number, which is person 101's.
            FormJob.Get<TextBox>(form, "txtIdCard").Text = "110101199001011237";
            FormJob.Click(form, "cmdQuery_Click");
            return form;
        }

        [Fact]
        public void PsnModifyPicSavesTheChosenPhotoOfThePerson()
        {
            string photo = MakePhoto();
            PSNModifyPicForm form = QueryPic();
            // LoadPhoto is a private instance method, called through reflection with the path so
            // no file dialog is needed.
            typeof(PSNModifyPicForm).GetMethod("LoadPhoto", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { photo });

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "个人照片保存成功！" }, messages);
            // The stored bytes must equal the file byte for byte.
            Assert.Equal(File.ReadAllBytes(photo), (byte[])Query("SELECT PHOTO FROM M_PERSON WHERE PSNSN = 101").Rows[0][0]);
        }

        [Fact]
        public void PsnModifyPicAsksForAPhoto()
        {
            PSNModifyPicForm form = QueryPic();

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "请选择照片！" }, messages);
            // PHOTO stays DBNull, so nothing was written.
            Assert.Equal(DBNull.Value, Query("SELECT PHOTO FROM M_PERSON WHERE PSNSN = 101").Rows[0][0]);
        }

        // ---------------- 定点医疗机构变更 ----------------

        private static ModifyAppointedHospitalForm QueryHospital()
        {
            ModifyAppointedHospitalForm form = FormJob.Open(new ModifyAppointedHospitalForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            FormJob.Click(form, "cmdQuery_Click");
            // The query must have loaded the seeded hospital 01001 into slot 1 before any change.
            Assert.Equal("01001", FormJob.Get<C1Combo>(form, "cboHosp_1").SelectedValue);
            return form;
        }

        [Fact]
        public void ModifyAppointedHospitalSavesTheNewHospitalAndTheChange()
        {
            ModifyAppointedHospitalForm form = QueryHospital();
            FormJob.Get<C1Combo>(form, "cboHosp_2").SelectedValue = "01002";

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "定点医疗机构变更保存成功！" }, messages);
            DataTable hospital = Query("SELECT HOSP_1, HOSP_2 FROM M_PSNAPPOINTEDHOSPITAL WHERE PSNSN = 101");
            Assert.Equal("01001", hospital.Rows[0]["HOSP_1"]);
            Assert.Equal("01002", hospital.Rows[0]["HOSP_2"]);
            Assert.Equal("D", Query("SELECT CHGTYPE FROM M_PSNCHGRECORD WHERE PSNSN = 101").Rows[0][0]);
            DataTable detail = Query("SELECT FIELDNAME, NEWVALUE, NEWDISPLAYVALUE FROM M_PSNCHGDETAIL");
            // Only the slot that changed gets a detail row; the unchanged HOSP_1 is not recorded.
            Assert.Equal(1, detail.Rows.Count);
            Assert.Equal("HOSP_2", detail.Rows[0]["FIELDNAME"]);
            Assert.Equal("定点医疗机构01002", detail.Rows[0]["NEWDISPLAYVALUE"]);
        }

        [Fact]
        public void ModifyAppointedHospitalRefusesTheSameHospitalTwice()
        {
            ModifyAppointedHospitalForm form = QueryHospital();
            // The same code as slot 1 must be refused, and no change record is written.
            FormJob.Get<C1Combo>(form, "cboHosp_2").SelectedValue = "01001";

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "重复的定点医疗机构!" }, messages);
            Assert.Equal(0, Query("SELECT * FROM M_PSNCHGRECORD").Rows.Count);
        }

        // ---------------- 定点医疗机构信息导入 ----------------

        private static string MakeHospitalFile(bool withHospitals)
        {
            DataSet ds = new DataSet();
            // Without hospitals the table is named M_PERSON, so the columns and rows are the same
            // but there is no VIEW_AREA table to import.
            DataTable dt = ds.Tables.Add(withHospitals ? "VIEW_AREA" : "M_PERSON");
            foreach (string column in new[] { "MI_CODE", "NAME", "SHORT_NAME", "HOS_TYPE", "HOS_LEVEL", "AREA", "ADDR", "MANAGE_CLASS", "INPUT_METHOD", "STATUS", "HOS_CLASS" })
            {
                dt.Columns.Add(column, typeof(string));
            }
            // Two rows, which the success message counts.
            dt.Rows.Add("02001", "通州区中医院", "通州中医", "1", "2", "12", "新华大街", "1", "1", "1", "1");
            dt.Rows.Add("02002", "通州区妇幼保健院", "通州妇幼", "1", "2", "12", "玉桥路", "1", "1", "1", "1");
            string file = Path.Combine(Path.GetTempPath(), "Zalrilin.Forms.Tests.hospital.dat");
            using (FileStream stream = new FileStream(file, FileMode.Create))
            using (C1ZStreamWriter zip = new C1ZStreamWriter(stream))
            {
                new BinaryFormatter().Serialize(zip, ds);
            }
            return file;
        }

        [Fact]
        public void AppointedHospitalImportReplacesTheHospitalList()
        {
            // A snapshot of the shipped list is taken first, because the import replaces the whole
            // list.
            DataTable shipped = Query("SELECT * FROM VIEW_AREA");
            AppointedHospitalImportForm form = FormJob.Open(new AppointedHospitalImportForm());
            FormJob.Get<TextBox>(form, "txtFile").Text = MakeHospitalFile(true);

            List<string> messages = Dialogs.Answer(DialogResult.Yes, () => FormJob.Click(form, "cmdImport_Click"));
            form.Close();
            // The imported list is read before the shipped one is restored below.
            DataTable hospitals = Query("SELECT MI_CODE, NAME, STATUS FROM VIEW_AREA ORDER BY MI_CODE");
            // The other tests use the shipped hospitals: they are imported back.
            string errMsg;
            // The restore runs before any assertion, so a failing assertion cannot leave the other
            // tests with the replaced list. It must succeed itself.
            Assert.True(new DataExchangeFacade().ImportAppointedHospital(shipped, out errMsg));

            // Yes answers the replacement confirmation, and then the success message reports the
            // two rows.
            Assert.Equal(new[] { "导入将替换现有的全部定点医疗机构信息，是否继续？", "定点医疗机构信息导入成功！共导入2条。" }, messages);
            Assert.Equal(new[] { "02001", "02002" }, hospitals.Rows.Cast<DataRow>().Select(r => (string)r["MI_CODE"]).ToArray());
            Assert.Equal("1", hospitals.Rows[0]["STATUS"].ToString());
        }

        [Fact]
        public void AppointedHospitalImportRefusesAFileWithoutHospitals()
        {
            AppointedHospitalImportForm form = FormJob.Open(new AppointedHospitalImportForm());
            FormJob.Get<TextBox>(form, "txtFile").Text = MakeHospitalFile(false);

            List<string> messages = Dialogs.Answer(DialogResult.Yes, () => FormJob.Click(form, "cmdImport_Click"));
            form.Close();

            Assert.Equal(new[] { "导入文件中没有定点医疗机构信息！" }, messages);
            // The refused import leaves the shipped list at its two rows.
            Assert.Equal(2, Query("SELECT * FROM VIEW_AREA").Rows.Count);
        }

        // ---------------- 定点医疗机构变更打印 ----------------

        private static PrintAppointedHospitalForm QueryPrint()
        {
            // 张三's last change: 定点医疗机构1 01002 → 01001
            TestDatabase.Execute(
                "INSERT INTO M_PSNCHGRECORD (PSNCHGSN, PSNSN, CHGTYPE, CORPSN, DEPTID, NEWCORPSN, NEWDEPTID, APPROVEFLAG) VALUES (900, 101, 'D', 70, 70, 70, 70, 1)",
                "INSERT INTO M_PSNCHGDETAIL (PSNCHGSN, TABLENAME, FIELDNAME, OLDVALUE, OLDDISPLAYVALUE, NEWVALUE, NEWDISPLAYVALUE) VALUES (900, 'M_PSNAPPOINTEDHOSPITAL', 'HOSP_1', '01002', '定点医疗机构01002', '01001', '定点医疗机构01001')");
            // The form is queried for corporation 70 after the change record 900 is inserted. One
            // row is expected.
            PrintAppointedHospitalForm form = FormJob.Open(new PrintAppointedHospitalForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            FormJob.Click(form, "cmdQuery_Click");
            C1FlexGrid grid = FormJob.Get<C1FlexGrid>(form, "grdPerson");
            Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
            return form;
        }

        [Fact]
        public void PrintAppointedHospitalPreviewsTheLastChangeOfTheCheckedPerson()
        {
            PrintAppointedHospitalForm form = QueryPrint();
            Check(FormJob.Get<C1FlexGrid>(form, "grdPerson"), 0);

            // Printing shows no message box: it opens a PrintCommonForm preview, and Single
            // requires exactly one.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdPrint_Click"));
            PrintCommonForm preview = Application.OpenForms.OfType<PrintCommonForm>().Single();
            // The report's recordset is the DataTable the preview prints. It is read before the
            // forms are closed.
            DataTable printed = (DataTable)preview.Report.DataSource.Recordset;
            preview.Close();
            form.Close();

            Assert.Empty(messages);
            Assert.Equal("PSN_HOSP_CHANGE", preview.Report.ReportName);
            Assert.Equal(1, printed.Rows.Count);
            Assert.Equal("张三", printed.Rows[0]["Psn_Name"]);
            Assert.Equal("定点医疗机构01002", printed.Rows[0]["Hosp_1_Name_Old"]);
            // The old slot-1 value comes from the detail's old display value. The new code, the
            // slot that changed, carries a "(*)" suffix.
            Assert.Equal("01001(*)", printed.Rows[0]["Hosp_1_Code_New"]);
        }

        [Fact]
        public void PrintAppointedHospitalAsksForAPersonWhenNoneIsChecked()
        {
            PrintAppointedHospitalForm form = QueryPrint();

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdPrint_Click"));
            form.Close();

            Assert.Equal(new[] { "请选择要打印的人员！" }, messages);
            // The refusal comes before any preview is opened.
            Assert.Empty(Application.OpenForms.OfType<PrintCommonForm>());
        }
    }
}
