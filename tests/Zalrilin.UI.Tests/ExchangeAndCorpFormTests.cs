/*
 * Drives fee entry, corporation change and 参保告知书 export forms by calling their own event handlers,
 * then checks what the handlers wrote to the test database. The constructor resets the shared
 * tables and static operator settings before every test and seeds one corporation, its top
 * department, one insured person and that person's designated hospital. Entry-form tests share
 * StartBill (open, query by ID card, press new) and FillBill (hospital, bill number, date,
 * amounts). Dialogs are answered automatically, and the texts they showed are returned for
 * assertion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1List;
using DataCollection.Tests;
using Xunit;
using Zalrilin.Core.Tests;
using Zalvovik.Zalrilin.DataCollection.BizForm;
using Zalvovik.Zalrilin.DataCollection.BizForm.CBGZS;
using Zalvovik.Zalrilin.DataCollection.BizForm.Corporation;
using Zalvovik.Zalrilin.DataCollection.ClientCommon;
using Zalvovik.Zalrilin.DataCollection.ClientCommon.Common;
using Zalvovik.Zalrilin.DataCollection.DBHelper;
using static Zalrilin.Core.Tests.TestDatabase;

namespace Zalrilin.UI.Tests
{
    /// <summary>
    /// 医疗费用录入 (SgbxMainForm), 单位资料修改 and 参保告知书报盘 (SjcjMainForm, street edition) through the forms' own handlers.
    /// 张三 (101) is insured in 潞源街道 (70) with the shipped designated hospital 01001.
    /// </summary>
    public class ExchangeAndCorpFormTests
    {
        /// <summary>
        /// Matches the seeded M_PERSON row; the entry forms find the person by typing this value
        /// into txtIDCard.
        /// </summary>
        private const string IdCard = "110101199001011237";

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. The deletes
        /// must come before the inserts, otherwise keys seeded by an earlier test would collide.
        /// </summary>
        public ExchangeAndCorpFormTests()
        {
            AppVersionInfo.App_info = "street";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            OperatorInfo.UserName = "Admin";
            TestDatabase.Execute(
                "DELETE FROM M_PERSON", "DELETE FROM M_PSNNOTINSTREET", "DELETE FROM M_PSNAPPOINTEDHOSPITAL", "DELETE FROM M_CORPORATION",
                "DELETE FROM M_DEPARTMENT", "DELETE FROM M_EXCHANGE_RECORD", "DELETE FROM M_EXCHANGE_DETAIL",
                "DELETE FROM M_APPROVE_TABLE_RECORD", "DELETE FROM M_CORPCHGRECORD", "DELETE FROM M_CORPCHGDETAIL",
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, SHORTNAME, TEL, ADDRESS, ZIP, CORPTYPE, BELONG, SUPERIOR, FEEMANAGER, FEEMANAGERTEL, DELEGATECORPTYPE, " +
                "FEEBANK, FEEBANKACCNAME, FEEBANKACCOUNT, SSREGORG, LICENSEDDATE, TRADEPROPERTY, TRADECODE, DISTRICTCODE, FEEAREACODE, FEECORP, STATUS) " +
                "VALUES (70, '110112000070', '潞源街道', '潞源', '60000000', '潞源街道1号', '101100', '80', '41', '通州区', '王五', '60000001', '3', " +
                "'102', '潞源街道', '0200000000', '1010', 20200513, '9', '9', '110101', '1010', 70, '1')",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, DEPT_BELONG, NAME, STATUS) VALUES (70, 70, -1, '潞源街道', 1)",
                "INSERT INTO M_PERSON (PSNSN, IDCARD, NAME, SEX, CORPSN, DEPT_ID, FEEPSNTYPE, MEDPSNTYPE, STATUS, EXP_STATUS) VALUES (101, '" + IdCard + "', '张三', '1', 70, 70, '24', '15', '1', 0)",
                "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN, HOSP_1) VALUES (101, '01001')");
        }

        /// <summary>Opens 普通门诊费用录入 as SgbxMainForm does and starts a new bill.</summary>
        private static InputQiRiExchangeInfoForm NewOutpatientBill(string chargeNo, decimal amount)
        {
            // The constructor argument is the medical type; the saved bill is expected to carry
            // MEDICAL_TYPE "11".
            InputQiRiExchangeInfoForm form = new InputQiRiExchangeInfoForm("11");
            form.Text = "医疗费用录入－－普通门诊费用录入";
            return NewBill(form, chargeNo, amount);
        }

        /// <summary>Finds 张三 in the opened entry form and starts a new bill of 西药 amount at hospital 01001 on 2024-01-05.</summary>
        private static T NewBill<T>(T form, string chargeNo, decimal amount) where T : Form
        {
            // The order is required: the bill is started by the new button before its fields are
            // filled, and the caller saves afterwards.
            StartBill(form);
            FillBill(form, chargeNo, amount);
            return form;
        }

        /// <summary>Opens the entry form, finds 张三 and presses 新增.</summary>
        private static void StartBill(Form form)
        {
            // The form is shown first so its load handlers fill the combos that the later steps
            // select from.
            FormJob.Open(form);
            FormJob.Get<TextBox>(form, "txtIDCard").Text = IdCard;
            // The query is run with every dialog answered OK; an empty message list means the
            // person was found without a warning.
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdQuery_Click")));
            // Checks that the query really loaded the seeded person before pressing new, so that
            // later failures are not misread as save problems.
            Assert.Equal("张三", FormJob.Get<TextBox>(form, "txtName").Text);
            FormJob.Click(form, "cmdNew_Click");
        }

        /// <summary>Fills the started bill: 西药 amount at 潞河医院 on 2024-01-05.</summary>
        private static void FillBill(Form form, string chargeNo, decimal amount)
        {
            // 01001 must be in the combo's list, which comes from the person's designated
            // hospitals unless the full list is shown.
            FormJob.Get<C1Combo>(form, "cboHospital").SelectedValue = "01001";
            FormJob.Get<C1TextBox>(form, "txtDanJuHao").Text = chargeNo;
            FormJob.Get<C1DateEdit>(form, "txtOccurDate").Value = new DateTime(2024, 1, 5);
            // The item amount and the total are set to the same value; FEE_AMNT is later expected
            // to equal it.
            FormJob.Get<C1NumericEdit>(form, "txtItemSum").Value = amount;
            FormJob.Get<C1NumericEdit>(form, "txtSummary").Value = amount;
        }

        [Fact]
        public void OutpatientFeeIsSavedAndFoundAgain()
        {
            InputQiRiExchangeInfoForm form = NewOutpatientBill("D001", 120.5m);

            // OK answers the save confirmation, and the only text expected back is the success
            // message.
            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            // Read before Close. Rows.Count includes the fixed header row, so 2 means one listed
            // bill.
            int rows = FormJob.Get<C1FlexGrid>(form, "grdExchangeInfo").Rows.Count;
            form.Close();

            Assert.Equal(new[] { "数据保存成功！" }, messages);
            // Assert.Single fails if the save wrote no row or more than one for this bill number.
            DataRow bill = Assert.Single(Query("SELECT SN, PSNSN, MEDICAL_TYPE, MEDI_ORG, FEE_DATE, FEE_AMNT FROM M_EXCHANGE_RECORD WHERE CHARGE_NO = 'D001'").Rows.Cast<DataRow>());
            Assert.Equal("101", bill["PSNSN"].ToString());
            Assert.Equal("11", bill["MEDICAL_TYPE"]);
            Assert.Equal("20240105", bill["FEE_DATE"].ToString());
            Assert.Equal(120.5, Convert.ToDouble(bill["FEE_AMNT"]));
            // The amount entered as the item is stored as one detail row with item code "0100".
            Assert.Equal("0100", Query("SELECT ITEM FROM M_EXCHANGE_DETAIL WHERE SN = '" + bill["SN"] + "'").Rows[0][0]);
            Assert.Equal(2, rows);
        }

        [Fact]
        public void FamilyBedFeeOfAPersonWithoutDesignatedHospitalIsSavedAtAHospitalOfTheFullList()
        {
            // With no designated hospital, the person's own hospital list after new is empty.
            TestDatabase.Execute("DELETE FROM M_PSNAPPOINTEDHOSPITAL");
            InputQiRiExchangeInfoForm form = new InputQiRiExchangeInfoForm("31");
            form.Text = "医疗费用录入——家庭病床费用录入";
            StartBill(form);
            // 新增 lists the person's own hospitals, none here; the user ticks 显示全部医疗机构
            int ownHospitals = FormJob.Get<C1Combo>(form, "cboHospital").ListCount;
            // Ticking the checkbox refills cboHospital from the full hospital list, so FillBill
            // can still select 01001.
            FormJob.Get<CheckBox>(form, "chkShowAllHosp").Checked = true;
            FillBill(form, "20240105000001", 50m);

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(0, ownHospitals);
            Assert.Equal(new[] { "数据保存成功！" }, messages);
            DataRow bill = Assert.Single(Query("SELECT MEDICAL_TYPE, MEDI_ORG FROM M_EXCHANGE_RECORD").Rows.Cast<DataRow>());
            // The record keeps the type passed to the constructor and the hospital picked from the
            // full list.
            Assert.Equal(new object[] { "31", "01001" }, bill.ItemArray);
        }

        [Fact]
        public void InpatientFeeIsSavedAndListed()
        {
            // as SgbxMainForm.SGBXFormInstance opens it: MedicalType set before Show
            InhExchangeInfoInputForm form = new InhExchangeInfoInputForm { MedicalType = "21" };
            FormJob.Open(form);
            FormJob.Get<TextBox>(form, "txtIDCard").Text = IdCard;
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnQuery_Click")));
            FormJob.Click(form, "btnNew_Click");
            FormJob.Get<C1Combo>(form, "cboHospital").SelectedValue = "01001";
            FormJob.Get<C1TextBox>(form, "txtZhuYuanHao").Text = "Z001";
            FormJob.Get<C1DateEdit>(form, "txtRuYuanRiQi").Value = new DateTime(2024, 1, 2);
            FormJob.Get<C1DateEdit>(form, "txtChuYuanRiQi").Value = new DateTime(2024, 1, 9);
            FormJob.Get<C1DateEdit>(form, "txtJieZhangRiQi").Value = new DateTime(2024, 1, 9);
            // Inpatient type and mode are required alongside the admission, discharge and
            // settlement dates.
            FormJob.Get<C1Combo>(form, "cboInhType").SelectedValue = "0";
            FormJob.Get<C1Combo>(form, "cboInhMode").SelectedValue = "0";
            FormJob.Get<C1TextBox>(form, "txtDanJuHao").Text = "20240109000001";
            FormJob.Get<C1NumericEdit>(form, "txtQiTa").Value = 800m;
            FormJob.Get<C1NumericEdit>(form, "txtHeJi").Value = 800m;

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnSave_Click"));
            C1FlexGrid grid = FormJob.Get<C1FlexGrid>(form, "grdExchangeInfo");
            int rows = grid.Rows.Count;
            // Rows.Fixed is the index of the first data row, so this reads the bill number the
            // grid lists after the save.
            object listed = grid[grid.Rows.Fixed, "Charge_No"];
            form.Close();

            Assert.Equal(new[] { "数据保存成功！" }, messages);
            Assert.Equal(2, rows);
            Assert.Equal("20240109000001", listed);
            DataRow bill = Assert.Single(Query("SELECT MEDICAL_TYPE, DIAG_INH_NO, START_DATE, END_DATE, FEE_AMNT FROM M_EXCHANGE_RECORD").Rows.Cast<DataRow>());
            Assert.Equal("21", bill["MEDICAL_TYPE"]);
            Assert.Equal("Z001", bill["DIAG_INH_NO"]);
            // Dates are stored as numbers; ToString gives the yyyyMMdd text compared here.
            Assert.Equal("20240102", bill["START_DATE"].ToString());
            Assert.Equal(800.0, Convert.ToDouble(bill["FEE_AMNT"]));
        }

        [Fact]
        public void SpecialDiseaseFeeIsSaved()
        {
            // This form takes no type argument and saves its bills with MEDICAL_TYPE "12".
            InputDiagExchangeInfoForm form = NewBill(new InputDiagExchangeInfoForm(), "T001", 66m);

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            int rows = FormJob.Get<C1FlexGrid>(form, "grdExchangeInfo").Rows.Count;
            form.Close();

            Assert.Equal(new[] { "数据保存成功！" }, messages);
            DataRow bill = Assert.Single(Query("SELECT PSNSN, MEDICAL_TYPE, FEE_AMNT FROM M_EXCHANGE_RECORD WHERE CHARGE_NO = 'T001'").Rows.Cast<DataRow>());
            Assert.Equal("12", bill["MEDICAL_TYPE"]);
            Assert.Equal(66.0, Convert.ToDouble(bill["FEE_AMNT"]));
            Assert.Equal(2, rows);
        }

        [Fact]
        public void FixedRatioDrugFeeIsSaved()
        {
            InputMZAGDBLExchangeInfoForm form = new InputMZAGDBLExchangeInfoForm();
            form.Text = "医疗费用录入－－门诊按固定比例支付药品费用录入";
            // Saved with MEDICAL_TYPE "61"; the grid again shows one bill below the header.
            NewBill(form, "G001", 45.5m);

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            int rows = FormJob.Get<C1FlexGrid>(form, "grdExchangeInfo").Rows.Count;
            form.Close();

            Assert.Equal(new[] { "数据保存成功！" }, messages);
            DataRow bill = Assert.Single(Query("SELECT MEDICAL_TYPE, FEE_AMNT FROM M_EXCHANGE_RECORD WHERE CHARGE_NO = 'G001'").Rows.Cast<DataRow>());
            Assert.Equal("61", bill["MEDICAL_TYPE"]);
            Assert.Equal(45.5, Convert.ToDouble(bill["FEE_AMNT"]));
            Assert.Equal(2, rows);
        }

        [Fact]
        public void ChangedCorporationIsSavedWithItsChangeRecord()
        {
            // The query loads the seeded corporation 70, which the phone number check confirms
            // before anything is changed.
            ChangeCorpInfoFormNew form = FormJob.Open(new ChangeCorpInfoFormNew());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnQuery_Click")));
            Assert.Equal("60000000", FormJob.Get<TextBox>(form, "txtCorpTel").Text);

            FormJob.Get<TextBox>(form, "txtCorpTel").Text = "60000099";
            FormJob.Get<C1Combo>(form, "cboBelong").SelectedValue = "4";
            // No answers the question that follows the save, so the success message is the only
            // text expected back.
            List<string> messages = Dialogs.Answer(DialogResult.No, () => FormJob.Click(form, "btnSave_Click"));
            form.Close();

            Assert.Equal(new[] { "单位变更信息保存成功！" }, messages);
            Assert.Equal("60000099", Query("SELECT TEL FROM M_CORPORATION WHERE CORPSN = 70").Rows[0][0]);
            // Changing two fields gives one change record for the corporation and one detail row
            // per changed field.
            Assert.Equal("60000099", Assert.Single(Query("SELECT NEWVALUE FROM M_CORPCHGDETAIL WHERE FIELDNAME = 'TEL'").Rows.Cast<DataRow>())[0]);
            Assert.Equal(1, Query("SELECT * FROM M_CORPCHGRECORD WHERE CORPSN = 70").Rows.Count);
            // Display texts come through M_FIELDCANBECHANGED: a plain field keeps its value, a coded one shows its D_BELONG name.
            Assert.Equal("60000000", Query("SELECT OLDDISPLAYVALUE FROM M_CORPCHGDETAIL WHERE FIELDNAME = 'TEL'").Rows[0][0]);
            DataRow belong = Query("SELECT OLDDISPLAYVALUE, NEWDISPLAYVALUE FROM M_CORPCHGDETAIL WHERE FIELDNAME = 'BELONG'").Rows[0];
            // The old value is the seeded BELONG code and the new one is "4"; both are stored as
            // names, not codes.
            Assert.Equal(new object[] { "区", "市" }, belong.ItemArray);
        }

        [Fact]
        public void CbgzsExportWritesTheFileThatTheImportReads()
        {
            // Seeds one unexported row (EXP_STATUS 0); the export must pick it up and set it to 1.
            TestDatabase.Execute("DELETE FROM M_CBGZSINFO", "INSERT INTO M_CBGZSINFO (IDCARD, SIGNDATE, EXP_STATUS) VALUES ('" + IdCard + "', 20240302, 0)");
            // A fresh GUID-named folder ensures the single file found afterwards is this export's.
            string dir = Path.Combine(Path.GetTempPath(), "cbgzs_export_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            CommandInfo.EXPORT_PATH = dir;   // the folder the form's folder dialog starts in; the dialog is answered OK below
            CBGZSExportForm form = FormJob.Open(new CBGZSExportForm());
            FormJob.Get<C1Combo>(form, "cboCorp").SelectedValue = "70";
            Assert.Empty(Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnQuery_Click")));

            List<string> messages = null;
            // The folder dialog answer wraps the click, and messages are captured inside the
            // lambda because the export runs within both answers.
            Dialogs.FolderDialogAnswer(form, () => messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "btnExport_Click")));
            form.Close();

            string file = Assert.Single(Directory.GetFiles(dir));
            Assert.StartsWith("报盘成功！", Assert.Single(messages));
            // The success message names the written file and ends with "。".
            Assert.EndsWith(Path.GetFileName(file) + "。", messages[0]);
            string error;
            // The export is a zip holding exactly one XML file; reading it back checks that the
            // corporation and person tables contain the seeded values.
            string xml = Assert.Single(new ZipClass().UnZipFile(file, Path.Combine(dir, "read"), out error));
            DataSet read = new DataSet();
            read.ReadXml(xml);
            Directory.Delete(dir, true);
            Assert.Equal("110112000070", read.Tables["CORPINFO"].Rows[0]["SSN"]);
            Assert.Equal(IdCard, read.Tables["PSNINFO"].Rows[0]["IDCARD"]);
            Assert.Equal("20240302", read.Tables["PSNINFO"].Rows[0]["SIGNDATE"]);
            Assert.Equal("1", Query("SELECT EXP_STATUS FROM M_CBGZSINFO").Rows[0][0].ToString());
        }

        [Fact]
        public void OutpatientFeeWithoutBillNumberIsRefused()
        {
            // An empty bill number with no e-invoice must block the save before anything is
            // written.
            InputQiRiExchangeInfoForm form = NewOutpatientBill("", 30m);

            List<string> messages = Dialogs.Answer(DialogResult.OK, () => FormJob.Click(form, "cmdSave_Click"));
            form.Close();

            Assert.Equal(new[] { "单据号和电子发票信息必须二选一录入。" }, messages);
            // No record was written, so the whole table is still empty.
            Assert.Equal(0, Query("SELECT * FROM M_EXCHANGE_RECORD").Rows.Count);
        }
    }
}
