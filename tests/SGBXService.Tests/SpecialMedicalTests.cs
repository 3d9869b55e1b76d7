/*
 * Takes one person's special-disease filing through IService.IExchangeService from save, through
 * queries by person, by corporation with ID card, and for printing, to deletion. The same two
 * hospital and diagnosis rows are saved twice, yet only two rows come back, so repeating a save
 * adds no duplicates. Deleting one pair leaves only the other.
 */
using System.Collections.Generic;
using System.Data;
using Xunit;

namespace SGBXService.Tests
{
    /// <summary>
    /// 特殊病备案 through the interface the PelmeRia Facade ExchangeFacade uses (config key ExchangeService → ServiceAccess → IService.IExchangeService).
    /// </summary>
    public class SpecialMedicalTests
    {
        [Fact]
        public void ASavedSpecialMedicalRecordIsQueriedAndDeleted()
        {
            TestDatabase.Execute("DELETE FROM M_SPECIAL_MEDICAL", "DELETE FROM M_PERSON_COMMON", "DELETE FROM M_CORPORATION_COMMON",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, STATUS) VALUES (7, '1100007', '测试单位', '1')",
                "INSERT INTO M_PERSON_COMMON (PSNSN, CORPSN, IDCARD, NAME, SEX, STATUS) VALUES (11, 7, '110101198001010011', '张三', '1', 1)");
            var service = TestDatabase.Service<Zalvovik.PelmeRia.DataCollection.IService.IExchangeService>("ExchangeService");
            // Each detail row holds a hospital code, a diagnosis code and free other-diagnosis
            // text, in the column order declared here.
            DataTable detail = new DataTable();
            detail.Columns.Add("HOSP");
            detail.Columns.Add("DIAGNOSE");
            detail.Columns.Add("OTHER_DIAG");
            detail.Rows.Add("00000001", "1", "");
            detail.Rows.Add("00000001", "2", "冠心病");

            // The second array starts with person SN "11", which the later queries use.
            Assert.True(service.SaveSpecialMedical(detail, new[] { "11", "1" }));
            Assert.True(service.SaveSpecialMedical(detail, new[] { "11", "1" }));
            Assert.Equal(2, service.QuerySpecialMedicalInfo("11").Rows.Count);
            // The query key is corporation 7, the person's ID card and an empty third value; the
            // result carries display names for hospital and diagnosis.
            DataTable found = service.QuerySpecialMedicalDetail(new[] { "7", "110101198001010011", "" });
            Assert.Equal(2, found.Rows.Count);
            Assert.Equal("定点医疗机构00000001", found.Rows[0]["HOSP_NAME"].ToString());
            Assert.Equal("高血压", found.Rows[0]["DIAGNOSE_NAME"].ToString());
            // Only diagnosis 2 with its other text is selected, so exactly one print row comes
            // back, with the person's name joined in.
            DataTable print = service.QuerySpecialMedicalForPrint("11", new List<string> { "00000001" }, new List<string> { "2" }, new List<string> { "冠心病" });
            Assert.Equal("张三", print.Rows[0]["PSN_NAME"].ToString());
            Assert.Single(print.Rows);

            // The three lists name the hospital, diagnosis and other text of the pair to remove.
            // Diagnosis 1 with empty text goes, and diagnosis 2 stays.
            Assert.True(service.DeleteSpecialMedical("11", new List<string> { "00000001" }, new List<string> { "1" }, new List<string> { "" }));
            DataTable left = service.QuerySpecialMedicalInfo("11");
            Assert.Single(left.Rows);
            Assert.Equal("2", left.Rows[0]["DIAGNOSE"].ToString());
        }
    }
}
