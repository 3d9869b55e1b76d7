/*
 * Exercises the company entry, preregistration, company change, company query, new-insured export
 * and person query forms by calling their handlers, then checks the returned messages, the form's
 * fields and the rows in the tables. Each test first calls LoggedIn to set the operator on
 * OperatorInfo, then clears or seeds its rows under fixed keys (880003, 880501, NewSsn, the
 * C88000xx organisation codes), so a rerun starts from the same rows. A form is shown, filled and
 * clicked inside Dialogs.Answer, whose returned messages are checked after the form is disposed in
 * a finally block. The Collection attribute puts these tests in one xUnit collection with every
 * other class that names it, so they run one at a time against the same tables.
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
using Zalvovik.PelmeRia.DataCollection.BizForm.Query;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using static DataCollection.Tests.Dialogs;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.BizForm.Tests
{
    /// <summary>
    /// Company entry, change and query, the new-insured export and the person query of PelmeRia BizForm, through the forms'
    /// own handlers (called as a click calls them) and their facades → ServiceAccess → services, on the database
    /// made from the shipped scripts.
    /// </summary>
    [Collection("PelmeRia.BizForm database")]
    public class CorporationJobTests
    {
        /// <summary>
        /// The SSN of both company-entry tests; each deletes its row before saving, so the row
        /// checked afterwards can only come from that test's own save.
        /// </summary>
        private const string NewSsn = "880000000031";

        [Fact]
        public void EnteringACompanySavesIt()
        {
            LoggedIn();
            // Clearing a row left by an earlier run matters because the asserts below expect
            // exactly one row for this SSN, and it must be the one this save wrote.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE SSN = '" + NewSsn + "'");
            InputCorpInfoForm form = new InputCorpInfoForm();
            List<string> messages;
            // The try/finally disposes the form even when Answer or an assert inside the action
            // throws, so a failed test leaves no form open for the next one.
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    EnterCompany(form);
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            // StartsWith instead of equality lets the success message carry more text after the
            // expected start.
            Assert.Contains(messages, m => m.StartsWith("单位基本信息保存成功！"));
            DataTable corp = Db.Query("SELECT NAME, CORPTYPE, ZIP FROM M_CORPORATION_COMMON WHERE SSN = '" + NewSsn + "'");
            Assert.Equal(1, corp.Rows.Count);
            Assert.Equal("录入测试单位", corp.Rows[0]["NAME"]);
            // CORPTYPE goes through ToString, so whether the column comes back as text or a number
            // does not matter; "81" is the value EnterCompany picks in cboCorpType.
            Assert.Equal("81", corp.Rows[0]["CORPTYPE"].ToString());
        }

        [Fact]
        public void ACompanyWithoutAShortNameIsRefused()
        {
            LoggedIn();
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE SSN = '" + NewSsn + "'");
            InputCorpInfoForm form = new InputCorpInfoForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    EnterCompany(form);
                    // Only the short name is cleared after a full entry, so it is the single
                    // missing field; the expected array of exactly one message shows that the save
                    // stopped at that check and gave no other message.
                    Set(form, "txtShortName", "");
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            Assert.Equal(new[] { "“单位简称”不可为空" }, messages.ToArray());
            // Zero rows for NewSsn shows that the refused save wrote nothing.
            Assert.Equal(0, Db.Query("SELECT * FROM M_CORPORATION_COMMON WHERE SSN = '" + NewSsn + "'").Rows.Count);
        }

        /// <summary>
        /// 预登记单位信息录入 of a 机关 with 医疗: the three-insurance office picked sets the same code as 缴费地区 and
        /// 报销地区, which the shipped lists hold.
        /// </summary>
        [Fact]
        public void APreregisteredCompanyWithMedicalInsuranceIsSaved()
        {
            LoggedIn();
            // C8800032 is used only by this test; deleting it lets the query below find no
            // company, which is the state EnterPreregisteredCompany describes.
            Db.Execute("DELETE FROM M_CORP_PREREGISTRATION WHERE ORGCODE = 'C8800032'");
            Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration.ManagePreregistrationCorpInfoForm form =
                new Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration.ManagePreregistrationCorpInfoForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    Set(form, "txtQueryOrgCode", "C8800032");
                    Click(form, "btnQuery_Click");
                    EnterPreregisteredCompany(form);
                    // The test never sets chboMedical, so this checks that the entered values
                    // alone leave it ticked before the save.
                    Assert.True(((CheckBox)Field(form, "chboMedical")).Checked);
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            Assert.Contains("保存成功！", messages);
            DataTable corp = Db.Query("SELECT FEEAREACODE, PAYAREA, FEEBELONGDEPT FROM M_CORP_PREREGISTRATION WHERE ORGCODE = 'C8800032'");
            // 1070 is the cboFeeBelongDept value from EnterPreregisteredCompany; FEEAREACODE and
            // PAYAREA are never set directly by the test, yet they must hold the same code.
            Assert.Equal(new object[] { "1070", "1070", "1070" }, corp.Rows[0].ItemArray);
        }

        /// <summary>A save that the database could not take, then the entry corrected and saved again: the corrected entry is saved.</summary>
        [Fact]
        public void APreregisteredCompanySavedAgainAfterAFailedSaveIsSavedAsCorrected()
        {
            LoggedIn();
            Db.Execute("DELETE FROM M_CORP_PREREGISTRATION WHERE ORGCODE = 'C8800033'");
            Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration.ManagePreregistrationCorpInfoForm form =
                new Zalvovik.PelmeRia.DataCollection.BizForm.Preregistration.ManagePreregistrationCorpInfoForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    Set(form, "txtQueryOrgCode", "C8800033");
                    Click(form, "btnQuery_Click");
                    EnterPreregisteredCompany(form);
                    // Renaming the table away makes the next save fail because its table is
                    // missing; the finally renames it back even when the assert fails, so the
                    // other tests in the collection still find M_CORP_PREREGISTRATION.
                    Db.Execute("ALTER TABLE M_CORP_PREREGISTRATION RENAME TO M_CORP_PREREGISTRATION_AWAY");
                    try
                    {
                        // ThrowsAny accepts any exception type, because the test only needs this
                        // save to fail, not to fail in a particular way.
                        Assert.ThrowsAny<Exception>(() => Click(form, "btnSave_Click"));
                    }
                    finally
                    {
                        Db.Execute("ALTER TABLE M_CORP_PREREGISTRATION_AWAY RENAME TO M_CORP_PREREGISTRATION");
                    }
                    // The name changes after the failed save, so NAME can only read "预登记更正单位" at
                    // the end if the second save used the form's current entry and not values held
                    // over from the failed attempt.
                    Set(form, "txtCorpName", "预登记更正单位");
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            Assert.Contains("保存成功！", messages);
            // Rows[0] exists only if the second save inserted the row, since the first save had no
            // table to write to.
            Assert.Equal("预登记更正单位", Db.Query("SELECT NAME FROM M_CORP_PREREGISTRATION WHERE ORGCODE = 'C8800033'").Rows[0][0]);
        }

        [Fact]
        public void ChangingACompanySavesTheChange()
        {
            LoggedIn();
            // Company seeds company 880003, whose SSN 880000000003 is the value selected in
            // cboCorp below.
            Company();
            ChangeCorpInfoForm form = new ChangeCorpInfoForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880000000003";
                    // The query loads the selected company into the fields; the name check
                    // confirms that the seeded row was found before anything is changed.
                    Click(form, "btnQuery_Click");
                    Assert.Equal("变更测试单位", ((Control)Field(form, "txtCorpName")).Text);
                    // Only the phone changes, and the final check reads TEL for CORPSN 880003, so
                    // the change must have gone to the seeded row and not to a new one.
                    Set(form, "txtCorpTel", "01099998888");
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            Assert.Contains(messages, m => m.StartsWith("单位资料修改保存成功！"));
            Assert.Equal("01099998888", Db.Query("SELECT TEL FROM M_CORPORATION_COMMON WHERE CORPSN = 880003").Rows[0][0]);
        }

        [Fact]
        public void TheQueryFormShowsACompany()
        {
            LoggedIn();
            Company();
            // As login caches them.
            Zalvovik.PelmeRia.DataCollection.BizForm.Corporation.CorpBizLogicClass.SetOperatorCorps();
            QueryCorpInfoForm form = new QueryCorpInfoForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)Field(form, "gridCorpList");
                    // The search starts at grid.Rows.Fixed to skip the fixed header rows and
                    // covers Count - Fixed data rows. For example, with Fixed = 1 and Count = 4 it
                    // checks rows 1 to 3. Single fails if 880003 is missing or appears more than
                    // once.
                    int row = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Single(r => grid[r, "CorpSN"].ToString() == "880003");
                    // Selecting the row raises the form's SelChange handler.
                    grid.Select(row, 1);
                });
                // These asserts run after Answer returns but before the finally disposes the form,
                // while its controls still hold what the selection put there.
                Assert.Equal("变更测试单位", ((Control)Field(form, "txtName")).Text);
                // The expected phone is the TEL that Company seeds for 880003.
                Assert.Equal("01012345678", ((Control)Field(form, "txtTel")).Text);
            }
            finally
            {
                form.Dispose();
            }
            // An empty list means that opening the form and selecting the row brought up no
            // message.
            Assert.Empty(messages);
        }

        [Fact]
        public void NewInsuredPeopleAreExportedToAFile()
        {
            LoggedIn();
            Company();
            // InsuredPerson adds person 880501 and a change record with EXP_STATUS 0; that record
            // is what the export should pick up.
            InsuredPerson();
            // A GUID in the name gives each run its own file, so the File.Exists check below can
            // only pass if this export wrote it.
            string dat = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N") + ".dat");
            NewInsuredDataExportForm form = new NewInsuredDataExportForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "880003";
                    Click(form, "btnQuery_Click");
                    C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)Field(form, "c1FlexGridPsn");
                    // Exactly one data row after the fixed rows: the one new-insured person seeded
                    // for company 880003.
                    Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                    // dat is handed to FileDialogAnswer around the export click; the check below
                    // looks for the file at that same path.
                    FileDialogAnswer(dat, () => Click(form, "btnExport_Click"));
                });
            }
            finally
            {
                form.Dispose();
            }
            // The collected messages are the failure text, so a missing file reports what the form
            // said instead.
            Assert.True(File.Exists(dat), string.Join(" | ", messages));
            string dir = Path.Combine(Path.GetTempPath(), "BizFormTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string error;
            new ZipClass().UnZipFile(dat, dir, out error);
            // Single requires the unzipped archive to hold exactly one .xml file; none, or two or
            // more, fails the test.
            string xml = File.ReadAllText(Directory.GetFiles(dir, "*.xml").Single());
            // Both values come from the M_PERSON_COMMON row that InsuredPerson seeds.
            Assert.Contains("<IDCARD>110101199001010011</IDCARD>", xml);
            Assert.Contains("<NAME>郑十</NAME>", xml);
            // EXP_STATUS was seeded as 0 and must read 1 after the export, so the export marks the
            // change record as exported.
            Assert.Equal("1", Db.Query("SELECT EXP_STATUS FROM M_PSNCHGRECORD WHERE PSNCHGSN = 880501").Rows[0][0].ToString());
        }

        [Fact]
        public void ThePersonQueryFormShowsAFoundPerson()
        {
            LoggedIn();
            Company();
            InsuredPerson();
            QueryPsnInfoForm form = new QueryPsnInfoForm();
            try
            {
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    // The query uses the ID card seeded by InsuredPerson, which the DELETE in that
                    // helper keeps unique.
                    Set(form, "txtQueryIdCard", "110101199001010011");
                    Click(form, "btnQuery_Click");
                });
                C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)Field(form, "gridPsnList");
                Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                Assert.Equal("郑十", grid[grid.Rows.Fixed, "PSNNAME"]);
                Assert.Equal("郑十", ((Control)Field(form, "txtPersonName")).Text);
                // BIRTH is stored as 19900101 and WORKDATE as 20100701, while the form shows
                // "1990-01" and "2010-07": only the year and month, joined by a hyphen.
                Assert.Equal("1990-01", ((Control)Field(form, "txtBirth")).Text);
                Assert.Equal("2010-07", ((Control)Field(form, "txtWorkDate")).Text);
                // The person's appointed hospitals, by the names the hospital list gives them.
                Assert.Equal("医疗机构00000001", ((Control)Field(form, "txtHosp_1")).Text);
                Assert.Equal("医疗机构00000002", ((Control)Field(form, "txtHosp_2")).Text);
            }
            finally
            {
                form.Dispose();
            }
        }

        #region helpers
        /// <summary>The database made from the shipped scripts, and the operator as login sets it.</summary>
        private static void LoggedIn()
        {
            Db.Ensure();
            // The operator values are set through the type, so they stay in place for every later
            // test in the same process until set again.
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
        }

        /// <summary>A company of the JD edition with its own department.</summary>
        private static void Company()
        {
            // Each DELETE comes before the INSERT with the same key, so the seed can run in every
            // test without duplicate keys. Company 880003 gets rows in M_CORPORATION_COMMON,
            // M_CORPORATION_MEDICAL, M_CORPSSINFO and M_DEPARTMENT, and its department ID is the
            // same number as the company.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE CORPSN = 880003",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, SHORTNAME, CORPTYPE, BELONG, ECOTYPE, TRADECODE, TEL, ADDRESS, ZIP, DELEGATENAME, DELEGATETEL, DELEGATECARDTYPE, DELEGATECORPTYPE, DELEGATEIDNO, FEEMANAGER, FEEMANAGERDEPT, FEEMANAGERTEL, PAYBANK, PAYBANKACCNAME, PAYBANKACCOUNT, STATUS, ORGCODE) " +
                "VALUES (880003, '880000000003', '变更测试单位', '变更测试', '81', '1', '999', '1', '01012345678', '测试市测试路3号', '100080', '钱一', '01011112222', '1', '3', '110101197001010016', '李二', '财务部', '01033334444', '001', '变更测试单位', '6222000000000003', '1', 'C8800003')",
                "DELETE FROM M_CORPORATION_MEDICAL WHERE CORPSN = 880003",
                "INSERT INTO M_CORPORATION_MEDICAL (CORPSN, FEEAREACODE, SSREGORG, FEETYPE, PAYAREA) VALUES (880003, '2301', '1', '2', '1')",
                "DELETE FROM M_CORPSSINFO WHERE CORPSN = 880003", "INSERT INTO M_CORPSSINFO (CORPSN, SSTYPE, CORPSSSTATE) VALUES (880003, '21', '1')",
                "DELETE FROM M_DEPARTMENT WHERE ID = 880003", "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG, DEPT_BELONG, DEPT_KIND, STATUS) VALUES (880003, '变更测试单位', 880003, -1, '0', 1)");
        }

        /// <summary>A person newly insured in the company: the person and the new-insurance change not yet exported.</summary>
        private static void InsuredPerson()
        {
            // The first DELETE matches on PSNSN or IDCARD, so a person holding the same ID card
            // under another number is removed too. DEPT_ID 880003 refers to the department that
            // Company seeds, so Company runs before this helper in every test that uses it.
            Db.Execute("DELETE FROM M_PERSON_COMMON WHERE PSNSN = 880501 OR IDCARD = '110101199001010011'",
                "INSERT INTO M_PERSON_COMMON (PSNSN, DEPT_ID, IDCARD, NAME, SEX, BIRTH, NATION, WORKDATE, EDUCATION, PSNSTATUS, RESIDENTTYPE, RESIDENTADDR, RESIDENTZIP, ADDRESS, ZIP, TEL, FEEPSNTYPE, ZJLX, ZJHM, COUNTRY, DEPUTYBANK, DEPUTYBANKACCOUNT, PHOTO, STATUS) " +
                "VALUES (880501, 880003, '110101199001010011', '郑十', '1', 19900101, '1', 20100701, '1', '1', '1', '测试市测试路5号', '100080', '测试市测试路5号', '100080', '01055556666', '11', '1', '110101199001010011', 'CHN', '01', '6222000000000005', X'FFD8', 1)",
                "DELETE FROM M_PERSON_MEDICAL WHERE PSNSN = 880501", "INSERT INTO M_PERSON_MEDICAL (PSNSN, MEDPSNTYPE, SPECDISEASE) VALUES (880501, '11', '0')",
                "DELETE FROM M_PSNAPPOINTEDHOSPITAL WHERE PSNSN = 880501", "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN, HOSP_1, HOSP_2) VALUES (880501, '00000001', '00000002')",
                "DELETE FROM M_PSNSSINFO WHERE PSNSN = 880501", "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE, INPUTSSSTATE) VALUES (880501, '21', '1', '1')",
                "DELETE FROM M_PSNCHGRECORD WHERE PSNSN = 880501", "DELETE FROM M_PSNCHGDETAIL WHERE PSNCHGSN = 880501",
                "INSERT INTO M_PSNCHGRECORD (PSNCHGSN, PSNSN, CORPSN, DEPTID, CHGTYPE, PSNSSTYPE, CHGMONTH, EXP_STATUS) VALUES (880501, 880501, 880003, 880003, '1', '21', 202001, 0)",
                "INSERT INTO M_PSNCHGDETAIL (PSNCHGSN, TABLENAME, FIELDNAME, NEWVALUE, NEWDISPLAYVALUE) VALUES (880501, 'M_PERSON_MEDICAL', 'CHGREASON', '12', '新参统')");
        }

        /// <summary>What 预登记单位信息录入 needs of a 机关 with 医疗, after the query found no company of the code.</summary>
        private static void EnterPreregisteredCompany(Form form)
        {
            // Each pair holds a text box name and the text to set in it.
            foreach (string[] field in new[] { new[] { "txtCorpName", "预登记测试单位" }, new[] { "txtShortName", "预登记测试" },
                new[] { "txtCorpTel", "01012345678" }, new[] { "txtAddress", "测试市测试路1号" }, new[] { "txtZip", "100080" },
                new[] { "txtDelegateName", "钱一" }, new[] { "txtDelegateTel", "01011112222" }, new[] { "txtDelegateCellphone", "13800000000" },
                new[] { "txtFeeManager", "李二" }, new[] { "txtFeeManagerDept", "财务部" }, new[] { "txtFeeManagerTel", "01033334444" },
                new[] { "txtFeeManagerCellphone", "13900000000" }, new[] { "txtPayManager", "赵三" }, new[] { "txtPayManagerDept", "财务部" },
                new[] { "txtPayManagerTel", "01055556666" }, new[] { "txtFeeBankAccName", "预登记测试单位" }, new[] { "txtFeeBankAccount", "6222000000000002" },
                new[] { "txtPayBankAccName", "预登记测试单位" }, new[] { "txtPayBankAccount", "6222000000000001" } })
            {
                Set(form, field[0], field[1]);
            }
            // The combos are set by SelectedValue codes, not by display text; 1070 in
            // cboFeeBelongDept is the code the first preregistration test checks.
            foreach (string[] combo in new[] { new[] { "cboDelegateZJLX", "1" }, new[] { "cboCorpType", "30" }, new[] { "cboBelong", "4" },
                new[] { "cboEcoType", "999" }, new[] { "cboDelegateCorpType", "1" }, new[] { "cboTradeCode", "7210" }, new[] { "cboFeeBank", "001" }, new[] { "cboPayBank", "001" },
                new[] { "cboBalanceCyc", "1" }, new[] { "cboFeeType", "2" }, new[] { "cboFeeBelongDept", "1070" } })
            {
                ((C1.Win.C1List.C1Combo)Field(form, combo[0])).SelectedValue = combo[1];
            }
        }

        /// <summary>
        /// Fills the entry that EnteringACompanySavesIt expects to be saved;
        /// ACompanyWithoutAShortNameIsRefused clears one field of this same entry.
        /// </summary>
        private static void EnterCompany(Form form)
        {
            // NewSsn ties the entry to the row that both company-entry tests delete before saving
            // and query afterwards.
            Set(form, "txtSSN", NewSsn);
            Set(form, "txtCorpName", "录入测试单位");
            Set(form, "txtShortName", "录入测试");
            Set(form, "txtCorpTel", "01012345678");
            Set(form, "txtAddress", "测试市测试路1号");
            Set(form, "txtZip", "100080");
            Set(form, "txtOrgCode", "C8800031");
            Set(form, "txtDelegateName", "钱一");
            Set(form, "txtDelegateTel", "01011112222");
            ((C1.Win.C1List.C1Combo)Field(form, "cboDelegateCardType")).SelectedValue = "1";
            Set(form, "txtDelegateIDNo", "110101197001010016");
            Set(form, "txtFeeManager", "李二");
            Set(form, "txtFeeManagerDept", "财务部");
            Set(form, "txtFeeManagerTel", "01033334444");
            ((C1.Win.C1List.C1Combo)Field(form, "cboCorpType")).SelectedValue = "81";
            ((C1.Win.C1List.C1Combo)Field(form, "cboBelong")).SelectedValue = "1";
            ((C1.Win.C1List.C1Combo)Field(form, "cboDelegateCorpType")).SelectedValue = "3";
            ((C1.Win.C1List.C1Combo)Field(form, "cboTradeCode")).SelectedValue = "1";
            ((C1.Win.C1List.C1Combo)Field(form, "cboPayBank")).SelectedValue = "001";
            Set(form, "txtPayBankAccName", "录入测试单位");
            Set(form, "txtPayBankAccount", "6222000000000001");
            ((C1.Win.C1List.C1Combo)Field(form, "cboFeeArea")).SelectedValue = "2301";
            ((C1.Win.C1List.C1Combo)Field(form, "cboSSRegOrg")).SelectedValue = "1";
        }
        #endregion
    }
}
