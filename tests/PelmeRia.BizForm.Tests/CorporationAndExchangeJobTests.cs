/*
 * Runs three person-centred jobs through their forms against the test database: recording an
 * out-of-town hospital for an insured person, finding a person in the socialized-transfer form,
 * and editing a retiree together with one dependant. Each test seeds its own rows by
 * delete-then-insert and shows the form inside Dialogs.Answer, so message boxes are answered with
 * OK. Handlers are invoked by name in the order a user would click them, the form is disposed in
 * finally, and the stored rows are then checked directly. Person() supplies the company,
 * department and insured person that the first two tests share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataCollection.Tests;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.BizForm.PCSHH;
using Zalvovik.PelmeRia.DataCollection.BizForm.Person;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.BizForm.Tests
{
    /// <summary>
    /// Company, exchange, query and out-hospital jobs of PelmeRia BizForm, through the forms' own handlers (called as a click
    /// calls them) and their facades → ServiceAccess → services, on the database made from the shipped scripts.
    /// </summary>
    [Collection("PelmeRia.BizForm database")]
    public class CorporationAndExchangeJobTests
    {
        [Fact]
        public void AnOutHospitalRecordIsSavedAndShownForAPerson()
        {
            Person();
            // Earlier records for this person are cleared so the grid and the table each hold
            // exactly the one record saved here.
            Db.Execute("DELETE FROM M_PSNOTHERHOSPINFO WHERE PSNSN = 880301");
            NewOutHospForm form = new NewOutHospForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    Set(form, "txtIDCard", "110101198501010017");
                    // The query by ID card loads the seeded person, and the name check shows the
                    // person was found before a new record is started.
                    Click(form, "cmdQuery_Click");
                    Assert.Equal("周八", ((Control)Field(form, "txtName")).Text);
                    Click(form, "cmdNew_Click");
                    ((C1.Win.C1Input.C1DateEdit)Field(form, "txtStartDate")).Value = "2020-01-01";
                    ((C1.Win.C1Input.C1DateEdit)Field(form, "txtEndDate")).Value = "2022-12-31";
                    ((RadioButton)Field(form, "rbYDHosp1")).Checked = true;
                    Set(form, "txtHosp1", "测试外地医院");
                    Click(form, "cmdSave_Click");
                });
                C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)Field(form, "grdPsnInfo");
                // One row beyond the fixed header rows means the form lists only the new record
                // after saving.
                Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                Assert.Equal("测试外地医院", grid[grid.Rows.Fixed, "OUTHOSPNAME1"]);
            }
            finally
            {
                form.Dispose();
            }
            Assert.Contains("交易信息保存成功！", messages);
            DataTable saved = Db.Query("SELECT HOSPSN, HOSPFULLNAME, BEGINDATE, ENDDATE, OUT_H_TYPE FROM M_PSNOTHERHOSPINFO WHERE PSNSN = 880301");
            Assert.Equal(1, saved.Rows.Count);
            // The date entered as 2020-01-01 is stored as the digit string 20200101, and the
            // out-hospital type stored for the rbYDHosp1 choice is 0.
            Assert.Equal("20200101", saved.Rows[0]["BEGINDATE"].ToString());
            Assert.Equal("0", saved.Rows[0]["OUT_H_TYPE"].ToString());
        }

        [Fact]
        public void ManageTCWDYFormFindsASocializedTransferPerson()
        {
            Person();
            // Both extra rows are keyed on the same PSNSN 880301 that Person() seeds, so the
            // ID-card query below reaches them through that person.
            Db.Execute("DELETE FROM M_PERSON_SHHYJ_NEW WHERE PSNSN = 880301", "INSERT INTO M_PERSON_SHHYJ_NEW (PSNSN, ZYQX, BZ, EXP_STATUS) VALUES (880301, '01', '测试', 0)",
                "DELETE FROM M_PERSON_SIXIAN WHERE PSNSN = 880301", "INSERT INTO M_PERSON_SIXIAN (PSNSN, BXH) VALUES (880301, 'B0001')");
            ManageTCWDYForm form = new ManageTCWDYForm();
            try
            {
                // The messages are answered but not checked here; only the filled fields are.
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    Set(form, "txtQueryIdCard", "110101198501010017");
                    Click(form, "btnQuery_Click");
                });
                Assert.Equal("周八", ((Control)Field(form, "txtName")).Text);
                // The seeded chain runs from the person to department 880002 and from there to
                // company 880002, whose name is expected here.
                Assert.Equal("查询测试单位", ((Control)Field(form, "txtCorpName")).Text);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void ManagePCPersonFormSavesTheBaseInfoAndADependantOfARetiree()
        {
            Db.Ensure();
            // This test seeds its own retiree company and person instead of calling Person(). It
            // clears any dependants so the one saved below is the only row.
            Db.Execute("DELETE FROM M_TC_RETIRECORP WHERE DJZH = 'TC8801'", "INSERT INTO M_TC_RETIRECORP (DJZH, DWDM, DWMC) VALUES ('TC8801', 'D8801', '统筹测试单位')",
                "DELETE FROM M_TC_RETIREPERSON WHERE PSNSN = 880401", "INSERT INTO M_TC_RETIREPERSON (PSNSN, DJZH, BZHM, XM, BXH) VALUES (880401, 'TC8801', '110101195001010012', '吴九', 'B8801')",
                "DELETE FROM M_TC_RETIREPERSON_GYR WHERE PSNSN = 880401");
            ManagePCPersonForm form = new ManagePCPersonForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = "TC8801";
                    Click(form, "btnQuery_Click");
                    C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)Field(form, "c1FlexGridPsn");
                    Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                    Assert.Equal("吴九", grid[grid.Rows.Fixed, "XM"].ToString());
                    Assert.Equal("姓名", grid.Cols["XM"].Caption);
                    // The person's row is selected before the basic-information editors are set
                    // and applied with btnSet.
                    grid.Select(grid.Rows.Fixed, 1);
                    // 基本信息: the district and street the shipped dictionaries offer, one dependant.
                    ((C1.Win.C1List.C1Combo)Field(form, "cboZYQX")).SelectedValue = "01";
                    ((C1.Win.C1List.C1Combo)Field(form, "cboJDDM")).SelectedValue = "0101";
                    ((C1.Win.C1Input.C1NumericEdit)Field(form, "numGYRS")).Value = 1;
                    Click(form, "btnSet_Click");
                    TabControl tabs = (TabControl)Field(form, "tabPsnInfo");
                    // Tab 1 holds the dependant editors and tab 2 the household addresses. The
                    // steps follow that order, and each tab's values are applied with its own set
                    // button before moving on.
                    tabs.SelectedIndex = 1;
                    Click(form, "btnInsert_Click");
                    Set(form, "txtGYRBZHM", "110101198001010029");
                    // Setting Text in code moves no focus, so the leave handler for the
                    // dependant's ID card is called directly, as leaving the box would call it.
                    Click(form, "txtGYRBZHM_Leave");
                    Set(form, "txtGYRXM", "吴小");
                    ((C1.Win.C1List.C1Combo)Field(form, "cboNation")).SelectedValue = "1";
                    ((C1.Win.C1List.C1Combo)Field(form, "cboGYGX")).SelectedValue = "1";
                    Set(form, "txtLXDH", "13900000001");
                    Set(form, "txtHKDZ", "测试市户口路1号");
                    Set(form, "txtHKYB", "100001");
                    Set(form, "txtJZDDZ", "测试市居住路2号");
                    Set(form, "txtJZDYB", "100002");
                    Click(form, "btnSetGYR_Click");
                    tabs.SelectedIndex = 2;
                    Set(form, "txtHJDZ", "测试市户籍路3号");
                    Set(form, "txtJZDZ", "测试市居住路4号");
                    Set(form, "txtYZBM", "100003");
                    Click(form, "btnSetSingle_Click");
                    // Ticking SelectedColumn on the person's row marks it for the save that
                    // follows.
                    grid[grid.Rows.Fixed, "SelectedColumn"] = true;
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            Assert.Contains("保存成功！", messages);
            // Each value is turned into a string, so a numeric GYRS column compares equal to "1"
            // whatever type the provider returns.
            Assert.Equal(new object[] { "01", "0101", "1", "测试市户籍路3号" }, Db.Query("SELECT ZYQX, JDDM, GYRS, HJDZ FROM M_TC_RETIREPERSON WHERE PSNSN = 880401").Rows[0].ItemArray.Select(v => (object)v.ToString()).ToArray());
            Assert.Equal("吴小", Db.Query("SELECT GYRXM FROM M_TC_RETIREPERSON_GYR WHERE PSNSN = 880401").Rows[0][0]);
        }

        #region helpers
        /// <summary>A company of the JD edition with its own department, and one insured person in it.</summary>
        private static void Person()
        {
            Db.Ensure();
            // Deleting by ID card as well as by PSNSN removes any other person holding the same ID
            // card, so the ID-card queries find only this one.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE CORPSN = 880002",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS, ORGCODE) VALUES (880002, '88000002', '查询测试单位', '81', '1', 'C7654321')",
                "DELETE FROM M_DEPARTMENT WHERE ID = 880002", "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG, DEPT_BELONG, DEPT_KIND, STATUS) VALUES (880002, '查询测试单位', 880002, -1, '0', 1)",
                "DELETE FROM M_PERSON_COMMON WHERE PSNSN = 880301 OR IDCARD = '110101198501010017'",
                "INSERT INTO M_PERSON_COMMON (PSNSN, DEPT_ID, IDCARD, NAME, SEX, BIRTH, WORKDATE, FEEPSNTYPE, STATUS) VALUES (880301, 880002, '110101198501010017', '周八', '1', 19850101, 20050701, '11', 1)",
                "DELETE FROM M_PERSON_MEDICAL WHERE PSNSN = 880301", "INSERT INTO M_PERSON_MEDICAL (PSNSN, MEDPSNTYPE) VALUES (880301, '11')");
            // The operator is placed in the seeded company 880002, not the -1 used where tests log
            // in without a company.
            OperatorInfo.CorpSn = "880002";
            OperatorInfo.OperatorId = "1";
        }
        #endregion
    }
}
