/*
 * Builds a report case purely through the entry windows. EnterCompany and EnterPerson fill the
 * input forms by control name and click save. The medical or three-insurance month report window
 * is then generated, and its grid and the month-account tables are checked. Each test resets the
 * static operator context itself, since the class has no constructor. It then deletes its own rows
 * by SSN and ID number, enters the data, and calls CorpBizLogicClass.SetOperatorCorps before the
 * report form is built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1List;
using DataCollection.Tests;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.BizForm;
using Zalvovik.PelmeRia.DataCollection.BizForm.Person;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.BizForm.Tests
{
    /// <summary>
    /// A fresh PTDW database as the shipped scripts make it, nothing added by hand: companies and persons entered
    /// through 单位资料录入 and 个人资料录入 (their own handlers, called as a click calls them), then 医疗月报生成 and 三险月报生成.
    /// </summary>
    [Collection("PelmeRia.BizForm database")]
    public class MedicalMonthReportJobTests
    {
        [Fact]
        public void CompaniesAndPersonsEnteredInTheWindowsMakeAMedicalMonthReport()
        {
            Db.Ensure();
            AppVersionInfo.App_info = "ptdw";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            // Db.Execute runs each statement passed; only the common company and person rows are
            // cleared here.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE SSN IN ('880000000051', '880000000052')",
                "DELETE FROM M_PERSON_COMMON WHERE IDCARD IN ('110101198005050036', '110101198506060048')");
            string first = EnterCompany("880000000051", "月报测试单位一");
            EnterCompany("880000000052", "月报测试单位二");
            EnterPerson(first, "110101198005050036", "周一");
            EnterPerson(first, "110101198506060048", "吴二");

            // Called after the companies exist and before the report form is constructed.
            Zalvovik.PelmeRia.DataCollection.BizForm.Corporation.CorpBizLogicClass.SetOperatorCorps();
            MedicalMonthReportForm form = new MedicalMonthReportForm();
            try
            {
                List<string> messages = Dialogs.Answer(DialogResult.Yes, () =>
                {
                    form.Show();
                    ((C1Combo)Field(form, "cboCorp")).SelectedValue = first;
                    Click(form, "cmdGenerate_Click");
                });
                // Yes answers any confirmation, and Empty means generation raised no other
                // message.
                Assert.Empty(messages);
                C1.Win.C1FlexGrid.C1FlexGrid persons = (C1.Win.C1FlexGrid.C1FlexGrid)Field(form, "grdPsn");
                // Names are read from column 1 of every data row and sorted, so the check does not
                // depend on grid order.
                Assert.Equal(new[] { "吴二", "周一" }, Enumerable.Range(persons.Rows.Fixed, persons.Rows.Count - persons.Rows.Fixed)
                    .Select(r => Convert.ToString(persons[r, 1])).OrderBy(n => n).ToArray());
            }
            finally
            {
                form.Dispose();
            }
            // Salary 5000 lies within the shipped limits (6000 × 60 % … 300 %): 10 % by the company, 2 % by the person, 1 % and 3 for large amounts.
            DataTable month = Db.Query("SELECT FEEBASE, BASE_CORP, BASE_PSN, VAST_CORP, VAST_PSN FROM M_PSNMONTHACCOUNT WHERE DEPT_ID = " + first);
            // One month-account row per entered person.
            Assert.Equal(2, month.Rows.Count);
            // Both persons earn 5000, so either row serves: 5000 × 10 % = 500, × 2 % = 100, × 1 %
            // = 50, plus the fixed 3, in the order the SELECT lists the columns.
            Assert.Equal(new[] { 5000m, 500m, 100m, 50m, 3m }, month.Rows[0].ItemArray.Select(Convert.ToDecimal).ToArray());
        }

        /// <summary>三险月报生成 with no company picked and only the company's 统一社会信用代码 typed: the report is made for that company.</summary>
        [Fact]
        public void ACreditCodeAloneMakesTheSixianMonthReportOfItsCompany()
        {
            Db.Ensure();
            AppVersionInfo.App_info = "ptdw";
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE SSN IN ('880000000053', '880000000054')");
            string corp = EnterCompany("880000000053", "三险月报单位一");
            EnterCompany("880000000054", "三险月报单位二");

            Zalvovik.PelmeRia.DataCollection.BizForm.Corporation.CorpBizLogicClass.SetOperatorCorps();
            SixianMonthReportForm form = new SixianMonthReportForm();
            try
            {
                List<string> messages = Dialogs.Answer(DialogResult.Yes, () =>
                {
                    form.Show();
                    // "C0000053" is the org code EnterCompany builds for "880000000053": "C" plus
                    // the SSN from index 5 on.
                    Set(form, "txtOrgCode", "C0000053");
                    Click(form, "cmdGenerate_Click");
                });
                Assert.Empty(messages);
                // Generation filled the company combo from the typed code.
                Assert.Equal("三险月报单位一", Text(form, "cboCorp"));
            }
            finally
            {
                form.Dispose();
            }
            // At least one three-insurance department month row exists for the company found by
            // code.
            Assert.NotEqual(0, Convert.ToInt32(Db.Query("SELECT COUNT(*) FROM M_DEPTMONTHACCOUNT_SX WHERE CORPSN = " + corp).Rows[0][0]));
        }

        /// <summary>Enters a company through 单位资料录入 and returns its number.</summary>
        private static string EnterCompany(string ssn, string name)
        {
            InputCorpInfoForm form = new InputCorpInfoForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    Set(form, "txtSSN", ssn);
                    Set(form, "txtCorpName", name);
                    Set(form, "txtShortName", name);
                    Set(form, "txtCorpTel", "01012345678");
                    Set(form, "txtAddress", "测试市测试路1号");
                    Set(form, "txtZip", "100080");
                    // For example "880000000053" gives "C" + "0000053".
                    Set(form, "txtOrgCode", "C" + ssn.Substring(5));
                    Set(form, "txtDelegateName", "钱一");
                    Set(form, "txtDelegateTel", "01011112222");
                    Select(form, "cboDelegateCardType", "1");
                    Set(form, "txtDelegateIDNo", "110101197001010016");
                    Set(form, "txtFeeManager", "李二");
                    Set(form, "txtFeeManagerDept", "财务部");
                    Set(form, "txtFeeManagerTel", "01033334444");
                    Select(form, "cboCorpType", "30");
                    Select(form, "cboBelong", "4");
                    Select(form, "cboDelegateCorpType", "1");
                    Select(form, "cboTradeCode", "1");
                    Select(form, "cboPayBank", "001");
                    Set(form, "txtPayBankAccName", name);
                    Set(form, "txtPayBankAccount", "6222000000000001");
                    ((CheckBox)Field(form, "chboMedical")).Checked = true;
                    Select(form, "cboFeeArea", "2301");
                    Select(form, "cboSSRegOrg", "1");
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            // StartsWith accepts extra text after the success phrase.
            Assert.Contains(messages, m => m.StartsWith("单位基本信息保存成功！"));
            // The new key is read back by SSN; callers delete old rows first, so one row is
            // expected.
            return Db.Query("SELECT CORPSN FROM M_CORPORATION_COMMON WHERE SSN = '" + ssn + "'").Rows[0][0].ToString();
        }

        /// <summary>Enters a person of the company through 个人资料录入: a town worker of this city taking medical insurance.</summary>
        private static void EnterPerson(string corpSn, string idCard, string name)
        {
            InputPersonInfoForm form = new InputPersonInfoForm();
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    Select(form, "cboCorp", corpSn);
                    Select(form, "cboZJLX_NEW", "1");
                    Set(form, "txtZJHM_NEW", idCard);
                    Set(form, "txtIdCard", idCard);
                    Set(form, "txtName", name);
                    // Index 16 of the ID number gives the sex: for "…0036" the digit 3 is odd, so
                    // "1"; for "…0048" the digit 4 is even, so "2".
                    Select(form, "cboSex", idCard[16] % 2 == 1 ? "1" : "2");
                    // Rebuilds the birth part of the ID number as yyyy-MM-dd for the text box.
                    Set(form, "txtBirth", idCard.Substring(6, 4) + "-" + idCard.Substring(10, 2) + "-" + idCard.Substring(12, 2));
                    Select(form, "cboNation", "1");
                    Select(form, "cboCountry_NEW", "CHN");
                    Select(form, "cboFeePsnType", "1");
                    Select(form, "cboResidentType", "1");
                    Select(form, "cboPsnStatus", "1");
                    Select(form, "cboEducation", "1");
                    Select(form, "cboMedPsnType", "11");
                    Set(form, "txtWorkDate", "2005-07-01");
                    Set(form, "txtResidentAddr", "测试市测试路2号");
                    Set(form, "txtResidentZip", "100010");
                    Set(form, "txtAddress", "测试市测试路2号");
                    Set(form, "txtZip", "100010");
                    Set(form, "txtTel", "01087654321");
                    Set(form, "txtCellPhone", "13900000000");
                    // A salary of 5000 is what the month report's expected bases are worked from.
                    Set(form, "txtSalary", "5000");
                    Select(form, "cboDEPUTYBANK", "01");
                    Set(form, "txtDEPUTYBANKACCOUNT", "6222000000000002");
                    Select(form, "cboSpecDisease", "0");
                    Select(form, "cboPsnOffiFlag", "0");
                    Select(form, "cboHosp1", "00000001");
                    Select(form, "cboHosp2", "00000002");
                    Click(form, "btnSave_Click");
                });
            }
            finally
            {
                form.Dispose();
            }
            // Exact equality: the save shows only its success message.
            Assert.Equal(new[] { "保存成功！" }, messages.ToArray());
        }

        /// <summary>
        /// Selects a combo entry by its value, as a user pick does.
        /// </summary>
        private static void Select(object form, string combo, string value)
        {
            ((C1Combo)Field(form, combo)).SelectedValue = value;
        }
    }
}
