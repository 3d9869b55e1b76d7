/*
 * Drives the company supplementary-information form end to end against the test database. It seeds
 * one company with its department, then fills and saves an entry, clears it and queries it back,
 * and finally prints it and inspects the preview's report. Dialogs.Answer wraps every step that
 * may raise a message box, so the save message can be checked afterwards. The print step needs a
 * report definition, which the test places in a Template folder beside the program and removes in
 * the finally block only if it put it there.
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
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.BizForm.Tests
{
    /// <summary>
    /// The supplementary information of a company (单位补充信息录入) through InputCorpSupInfoForm's own handlers and
    /// CorpFacade → ServiceAccess → CorpService, on the database made from the shipped scripts: entered, saved,
    /// found again and printed with the mark of its management form.
    /// </summary>
    [Collection("PelmeRia.BizForm database")]
    public class CorpSupplyTests
    {
        [Fact]
        public void SupplementaryInfoIsSavedFoundAgainAndPrintedWithItsTypeMark()
        {
            Db.Ensure();
            // Each key is cleared before it is seeded, so the test can be rerun. Any supplementary
            // row left by an earlier run is removed, so the final count of one proves this save.
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE CORPSN = 880007",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS, ORGCODE) VALUES (880007, '880000000007', '补充测试单位', '81', '1', 'C8800007')",
                "DELETE FROM M_CORPSSINFO WHERE CORPSN = 880007", "INSERT INTO M_CORPSSINFO (CORPSN, SSTYPE, CORPSSSTATE) VALUES (880007, '21', '1')",
                "DELETE FROM M_DEPARTMENT WHERE ID = 880007", "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG, DEPT_BELONG, DEPT_KIND, STATUS) VALUES (880007, '补充测试单位', 880007, -1, '0', 1)",
                "DELETE FROM M_CORP_SUPPLY_INFO WHERE CORPSN = 880007");
            OperatorInfo.CorpSn = "-1";
            OperatorInfo.OperatorId = "1";
            // As login caches them.
            Zalvovik.PelmeRia.DataCollection.BizForm.Corporation.CorpBizLogicClass.SetOperatorCorps();
            // The print reads Template\ beside the program (Application.StartupPath), the runner's folder here.
            string folder = Path.Combine(Application.StartupPath, "Template");
            string definition = Path.Combine(folder, "CORP_SUPPLY_INFO.xml");
            // Both flags are taken before anything is created, so cleanup removes only what this
            // test added. If the folder was made here, the definition was absent too, so copied is
            // also true and the folder is empty again when it is deleted.
            bool madeFolder = !Directory.Exists(folder), copied = !File.Exists(definition);
            Directory.CreateDirectory(folder);
            if (copied) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "CORP_SUPPLY_INFO.xml"), definition);
            InputCorpSupInfoForm form = new InputCorpSupInfoForm();
            PrintCommonForm preview = null;
            List<string> messages;
            try
            {
                messages = Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    Choose(form, "2023", "880007");
                    ((C1.Win.C1List.C1Combo)Field(form, "cboCorpSupplyType")).SelectedValue = "2";
                    Number(form, "txtActJoin").Value = 120m;
                    Number(form, "txtRetJoin").Value = 30m;
                    Number(form, "txtIncomeThisTimeFeeCorp").Value = 8.5m;
                    Number(form, "txtIncomeThisTimeFeePsn").Value = 1.5m;
                    Number(form, "txtPayThisTimeFund").Value = 4m;
                    Number(form, "txtCorpRate").Value = 4m;
                    Click(form, "cmdSave_Click");

                    // Clearing and choosing again means the values checked below come back from
                    // the database through the query, not from the entry just typed.
                    Click(form, "cmdClear_Click");
                    Choose(form, "2023", "880007");
                    Click(form, "cmdQuery_Click");
                    Assert.Equal("2", ((C1.Win.C1List.C1Combo)Field(form, "cboCorpSupplyType")).SelectedValue.ToString());
                    // 150 is the 120 plus 30 entered for the two join counts, so the query shows
                    // the total derived from what was saved.
                    Assert.Equal(150m, Convert.ToDecimal(Number(form, "txtTotalJoin").Value));
                    Assert.Equal(6m, Convert.ToDecimal(Number(form, "txtTotalThisTime").Value));

                    Click(form, "cmdPrint_Click");
                });
                // Single fails if the print opened no preview or more than one. The preview is
                // kept in the outer variable so the finally block can dispose it.
                preview = Application.OpenForms.OfType<PrintCommonForm>().Single();
                Assert.Equal("CORP_SUPPLY_INFO", preview.Report.ReportName);
                // The report's recordset holds exactly one row, for the one company and year
                // printed.
                DataRow row = ((DataTable)preview.Report.DataSource.Recordset).Rows.Cast<DataRow>().Single();
                Assert.Equal("补充测试单位", row["CORP_NAME"]);
                Assert.Equal(8.5m, Convert.ToDecimal(row["INCOME_THIS_TIME_FEE_CORP"]));
                // Only the mark of the saved management form shows.
                Assert.True(preview.Report.Fields["fldCorpSupType_2"].Visible);
                Assert.False(preview.Report.Fields["fldCorpSupType_1"].Visible);
            }
            finally
            {
                if (preview != null) preview.Dispose();
                form.Dispose();
                if (copied) File.Delete(definition);
                if (madeFolder) Directory.Delete(folder);
            }
            // Only the save raised a message; otherwise the clear, query and print would have
            // added more to this array.
            Assert.Equal(new[] { "企业补充医疗保险信息保存成功！" }, messages.ToArray());
            DataTable saved = Db.Query("SELECT CORP_SUPPLY_TYPE FROM M_CORP_SUPPLY_INFO WHERE CORPSN = 880007 AND YEAR = 2023");
            Assert.Equal(1, saved.Rows.Count);
            Assert.Equal("2", saved.Rows[0]["CORP_SUPPLY_TYPE"].ToString());
        }

        /// <summary>
        /// Sets the year text and selects the company by its CORPSN value, the key used in the
        /// seeded rows.
        /// </summary>
        private static void Choose(object form, string year, string corpSn)
        {
            ((Control)Field(form, "txtYear")).Text = year;
            ((C1.Win.C1List.C1Combo)Field(form, "cboCorp")).SelectedValue = corpSn;
        }

        private static C1.Win.C1Input.C1NumericEdit Number(object form, string name)
        {
            return (C1.Win.C1Input.C1NumericEdit)Field(form, name);
        }
    }
}
