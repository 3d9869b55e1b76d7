/*
 * Checks the OutHospital print path. It seeds a company, a department, one person and two
 * out-of-hospital records, then queries the person on NewOutHospForm, marks the row and clicks
 * print. It then inspects the PrintCommonForm that opened: the report name, the single data row
 * with both hospital names, and the number of preview pages. The report definition is copied
 * beside the program only when it is not already there, and cleanup removes only what the test
 * created.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataCollection.Tests;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.BizForm.Person;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;
using static DataCollection.Tests.FormDriver;

namespace PelmeRia.BizForm.Tests
{
    /// <summary>
    /// A print job of the PelmeRia line through the form's own print handler: the report definition from
    /// Template\ beside the program, the rows from the service, the preview's pages.
    /// </summary>
    [Collection("PelmeRia.BizForm database")]
    public class PrintTests
    {
        [Fact]
        public void TheOutHospitalRecordOfAPersonPrintsOneRowWithItsHospitals()
        {
            Db.Ensure();
            Db.Execute("DELETE FROM M_CORPORATION_COMMON WHERE CORPSN = 880005",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS, ORGCODE) VALUES (880005, '88000005', '打印测试单位', '81', '1', 'C7654325')",
                "DELETE FROM M_DEPARTMENT WHERE ID = 880005", "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG, DEPT_BELONG, DEPT_KIND, STATUS) VALUES (880005, '打印测试单位', 880005, -1, '0', 1)",
                "DELETE FROM M_PERSON_COMMON WHERE PSNSN = 880311 OR IDCARD = '110101198601010014'",
                "INSERT INTO M_PERSON_COMMON (PSNSN, DEPT_ID, IDCARD, NAME, SEX, BIRTH, WORKDATE, FEEPSNTYPE, STATUS) VALUES (880311, 880005, '110101198601010014', '郑十', '1', 19860101, 20060701, '11', 1)",
                "DELETE FROM M_PERSON_MEDICAL WHERE PSNSN = 880311", "INSERT INTO M_PERSON_MEDICAL (PSNSN, MEDPSNTYPE) VALUES (880311, '11')",
                "DELETE FROM M_PSNOTHERHOSPINFO WHERE PSNSN = 880311",
                "INSERT INTO M_PSNOTHERHOSPINFO (HOSPSN, PSNSN, HOSPFULLNAME, BEGINDATE, ENDDATE, EXP_STATUS, OUT_H_TYPE) VALUES (1, 880311, '甲地医院', 20200101, 20221231, 0, 0)",
                "INSERT INTO M_PSNOTHERHOSPINFO (HOSPSN, PSNSN, HOSPFULLNAME, BEGINDATE, ENDDATE, EXP_STATUS, OUT_H_TYPE) VALUES (2, 880311, '乙地医院', 20200101, 20221231, 0, 0)");
            // OperatorInfo is static, so the company is selected here for the form to use.
            OperatorInfo.CorpSn = "880005";
            OperatorInfo.OperatorId = "1";
            // The form reads Template\ beside the program (Application.StartupPath); under the test runner that is the
            // runner's folder, so the built definition is put there for this run.
            string folder = Path.Combine(Application.StartupPath, "Template");
            string definition = Path.Combine(folder, "OutHospital.xml");
            // Both flags record what this run creates, so the finally block deletes only that.
            bool madeFolder = !Directory.Exists(folder), copied = !File.Exists(definition);
            Directory.CreateDirectory(folder);
            if (copied) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "OutHospital.xml"), definition);
            NewOutHospForm form = new NewOutHospForm();
            PrintCommonForm preview = null;
            try
            {
                Dialogs.Answer(DialogResult.OK, () =>
                {
                    form.Show();
                    ((Control)Field(form, "txtIDCard")).Text = "110101198601010014";
                    Click(form, "cmdQuery_Click");
                    C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)Field(form, "grdPsnInfo");
                    Assert.Equal(grid.Rows.Fixed + 1, grid.Rows.Count);
                    // Marking chkSel chooses this row for printing. Only marked rows reach the
                    // report.
                    grid[grid.Rows.Fixed, "chkSel"] = true;
                    Click(form, "cmdPrint_Click");
                });
                // Single requires exactly one open preview; a leftover preview from another test
                // would make this fail.
                preview = Application.OpenForms.OfType<PrintCommonForm>().Single();
                Assert.Equal("OutHospital", preview.Report.ReportName);
                // One marked person gives one report row, with the two hospitals in OUTHOSPNAME1
                // and OUTHOSPNAME2.
                DataRow row = ((DataTable)preview.Report.DataSource.Recordset).Rows.Cast<DataRow>().Single();
                Assert.Equal("郑十", row["NAME"]);
                Assert.Equal("甲地医院", row["OUTHOSPNAME1"]);
                Assert.Equal("乙地医院", row["OUTHOSPNAME2"]);
                // The preview shows the rendered pages as pictures: one page for one row.
                Control pages = preview.PrintPreview.Controls.OfType<FlowLayoutPanel>().Single();
                Assert.Equal(1, pages.Controls.OfType<PictureBox>().Count());
            }
            finally
            {
                // The preview is disposed first, then the form, then the definition and folder
                // this run created.
                if (preview != null) preview.Dispose();
                form.Dispose();
                if (copied) File.Delete(definition);
                if (madeFolder) Directory.Delete(folder);
            }
        }
    }
}
