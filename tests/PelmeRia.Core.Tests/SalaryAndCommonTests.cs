using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;

namespace PelmeRia.Core.Tests
{
    /// <summary>
    /// Salary, month-report, corporation and hospital jobs, through ServiceAccess with the config's
    /// "Type,Assembly" text, on the tables of the shipped schema scripts (012 SQL\).
    /// </summary>
    public class SalaryAndCommonTests
    {
        private static bool schemaLoaded;

        /// <summary>
        /// Adds the shipped schema (and its dictionary rows) to the test database. The four tables
        /// that TestDatabase creates narrower and these tests need whole are created anew.
        /// </summary>
        private static void Execute(params string[] statements)
        {
            if (!schemaLoaded)
            {
                TestDatabase.Execute();
                List<string> replaced = new List<string> { "M_CORPORATION_COMMON", "M_DEPARTMENT", "M_PERSON_COMMON", "M_PSNSSINFO" };
                string sqlFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "012_ZalvovikPelmeRiaDataCollectionDa", "SQL");
                foreach (string script in new[] { "1.0.0.0.SQL", "COMMON20140301.SQL" })
                {
                    foreach (string line in File.ReadAllLines(Path.Combine(sqlFolder, script)))
                    {
                        string sql = line.Trim().TrimEnd(';');
                        if (sql.Length == 0)
                        {
                            continue;
                        }
                        string[] words = sql.Split(' ');
                        if (words[0] == "CREATE" && replaced.Contains(words[2]))
                        {
                            TestDatabase.Execute("DROP TABLE " + words[2]);
                        }
                        try
                        {
                            TestDatabase.Execute(sql);
                        }
                        catch (Exception)
                        {
                            // A table TestDatabase already made, or a dictionary row already there.
                        }
                    }
                }
                schemaLoaded = true;
            }
            TestDatabase.Execute(statements);
        }

        private static T Service<T>(string typeAndAssembly)
        {
            return ServiceAccess.CreateObject<T>(false, typeAndAssembly);
        }

        private const string SalaryServiceType = "Zalvovik.PelmeRia.DataCollection.SqlCeService.SalaryService,Zalvovik.PelmeRia.DataCollection.SqlCeService";

        private static void SalaryParameters()
        {
            Execute("DELETE FROM P_YEARSET", "DELETE FROM P_LASTYEARSOCIALAVGSALARY", "DELETE FROM P_TOPBOTTOMRATE",
                "INSERT INTO P_YEARSET (YEAR, STARTMONTH, ENDMONTH) VALUES (2010, 201001, 201012)",
                "INSERT INTO P_LASTYEARSOCIALAVGSALARY (YEAR, AVG_SALARY, YEARAVG_SALARY) VALUES (2010, 3000, 36000)",
                "INSERT INTO P_TOPBOTTOMRATE (STARTMONTH, TOPRATE, BOTTOMRATE) VALUES (200901, 300, 60)");
        }

        [Fact]
        public void PersonFeeBaseIsTheSalaryHeldWithinTheLimitsOfTheMonth()
        {
            SalaryParameters();
            ISalaryService service = Service<ISalaryService>(SalaryServiceType);

            decimal top = 0, bottom = 0;
            Assert.True(service.GetTopBottomSalary("201005", ref top, ref bottom));
            Assert.Equal(9000m, top);
            Assert.Equal(1800m, bottom);
            Assert.False(service.GetTopBottomSalary("201105", ref top, ref bottom));

            Assert.Equal(9000m, service.CalculatePersonFeeBase(top, bottom, 12000m));
            Assert.Equal(1800m, service.CalculatePersonFeeBase(top, bottom, 1000m));
            Assert.Equal(4000m, service.CalculatePersonFeeBase(top, bottom, 4000m));
        }

        [Fact]
        public void InputSalaryStoresThePersonAndChangeSalaryOnlyTheChangedRows()
        {
            Execute("DELETE FROM M_PSNSALARY");
            ISalaryService service = Service<ISalaryService>(SalaryServiceType);

            DataTable input = new DataTable();
            foreach (string column in new[] { "PSNSN", "BIZ_YEAR", "SALARY", "FEEBASE", "FEEBASE_YANGLAO", "FEEBASE_SHIYE", "FEEBASE_GONGSHANG", "FEEBASE_SHENGYU" })
            {
                input.Columns.Add(column);
            }
            input.Rows.Add("101", "2010", "12000", "9000", "9000", "9000", "9000", "9000");
            input.Rows.Add("102", "2010", "3000", "3000", "3000", "3000", "3000", "3000");
            DataSet dsInput = new DataSet();
            dsInput.Tables.Add(input);
            service.InputSalary(dsInput);

            DataTable change = new DataTable();
            foreach (string column in new[] { "PSNSN", "BIZ_YEAR", "SALARY", "FEEBASE", "ISCHANGE" })
            {
                change.Columns.Add(column);
            }
            change.Rows.Add("101", "2010", "8000", "8000", "1");
            change.Rows.Add("102", "2010", "5000", "5000", "0");
            DataSet dsChange = new DataSet();
            dsChange.Tables.Add(change);
            service.ChangeSalary(dsChange);

            DataTable salaries = service.GetAvgSaralyByYearAndPsnsn("2010");
            Assert.Equal(2, salaries.Rows.Count);
            Assert.Equal(8000m, Convert.ToDecimal(salaries.Select("PSNSN = 101")[0]["AVGSALARY"]));
            Assert.Equal(3000m, Convert.ToDecimal(salaries.Select("PSNSN = 102")[0]["AVGSALARY"]));
            decimal averageSalary;
            Assert.True(service.GetPersonSalary("101", "2010", out averageSalary));
            Assert.Equal(8000m, averageSalary);
        }

        [Fact]
        public void MakeMonthReportBooksEachMedicalPersonAndSumsTheDepartment()
        {
            SalaryParameters();
            Execute("DELETE FROM M_CORPORATION_COMMON", "DELETE FROM M_DEPARTMENT", "DELETE FROM M_PERSON_COMMON", "DELETE FROM M_PSNSSINFO",
                "DELETE FROM M_PSNSALARY", "DELETE FROM P_BASERATE", "DELETE FROM P_VASTSTD", "DELETE FROM D_FEEKIND",
                "DELETE FROM M_PSNMONTHACCOUNT", "DELETE FROM M_DEPTMONTHACCOUNT",
                "INSERT INTO D_FEEKIND (CODE, NAME, STATUS) VALUES ('1', '正常缴费', 1)",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, FEECORP, STATUS) VALUES (7, '1100007', '测试单位', 7, 1)",
                "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG) VALUES (7, '测试单位', 7)",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, DEPT_ID, FEEPSNTYPE) VALUES (101, '110101199001011234', '张三', 7, '1')",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, DEPT_ID, FEEPSNTYPE) VALUES (102, '110101199001015678', '李四', 7, '1')",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE) VALUES (101, '21', '1')",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE) VALUES (102, '21', '2')",
                "INSERT INTO M_PSNSALARY (PSNSN, YEAR, AVGSALARY, FEEBASE) VALUES (101, 2010, 5000, 5000)",
                "INSERT INTO M_PSNSALARY (PSNSN, YEAR, AVGSALARY, FEEBASE) VALUES (102, 2010, 6000, 6000)",
                "INSERT INTO P_BASERATE (STARTMONTH, RATEOFCORP, RATEOFPSN, SHENGYU_RATEOFCORP, SHENGYU_RATEOFPSN) VALUES (200901, 8, 2, '0.8', '0')",
                "INSERT INTO P_VASTSTD (STARTMONTH, RATEOFCORP, STDOFVAST) VALUES (200901, 1, '3')");
            ISalaryService service = Service<ISalaryService>(SalaryServiceType);

            string errorMessage;
            service.MakeMonthReport("1", "201105", "7", false, out errorMessage);
            Assert.Equal("获取业务年度失败,请检查系统参数设置!", errorMessage);

            service.MakeMonthReport("1", "201005", "7", false, out errorMessage);
            Assert.Equal("", errorMessage);

            // Only the person paying medical insurance is booked: 5000 * 8% + 5000 * 2% + 5000 * 1% + 3.
            DataTable persons = service.GetPersonFeeMonth("201005", "7", false).Tables[0];
            Assert.Equal(1, persons.Rows.Count);
            Assert.Equal("张三", persons.Rows[0]["PSN_NAME"]);
            Assert.Equal(553m, Convert.ToDecimal(persons.Rows[0]["PSN_SUM"]));

            DataTable corp = service.GetMonthReport("201005", "7", false, "corporation").Tables[0];
            Assert.Equal(1m, Convert.ToDecimal(corp.Rows[0]["ACT_TOTAL"]));
            Assert.Equal(5000m, Convert.ToDecimal(corp.Rows[0]["FEEBASE_SUM"]));
            Assert.Equal(400m, Convert.ToDecimal(corp.Rows[0]["BASE_DUE_CORP"]));
            Assert.Equal(3m, Convert.ToDecimal(corp.Rows[0]["VAST_DUE_PSN"]));

            // Generating again replaces the month instead of adding to it.
            service.MakeMonthReport("1", "201005", "7", false, out errorMessage);
            Assert.Equal(1, service.GetPersonFeeMonth("201005", "7", false).Tables[0].Rows.Count);
        }

        [Fact]
        public void TheMedicalCentreFindsThePersonsOfItsSubordinateCorporations()
        {
            Execute("DELETE FROM M_CORPORATION_COMMON", "DELETE FROM M_DEPARTMENT", "DELETE FROM M_PERSON_COMMON", "DELETE FROM M_CORP_OFFI",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME) VALUES (7, '1100007', '医保中心')",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, SUPERIORCORP_CORPSN) VALUES (8, '1100008', '下属单位', 7)",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, SUPERIORCORP_CORPSN) VALUES (9, '1100009', '再下属单位', 8)",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME) VALUES (10, '1100010', '其他单位')",
                "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG) VALUES (9, '再下属单位', 9)",
                "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG) VALUES (10, '其他单位', 10)",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, DEPT_ID) VALUES (101, '110101199001011234', '张三', 9)",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, DEPT_ID) VALUES (102, '110101199001015678', '李四', 10)",
                "INSERT INTO M_CORP_OFFI (CORPSN, CORPOFFIFLAG) VALUES (8, '1')",
                "INSERT INTO M_CORP_OFFI (CORPSN, CORPOFFIFLAG) VALUES (9, '0')");
            ICorpService corpService = TestDatabase.Service<ICorpService>("CorpService");
            ICommonService commonService = Service<ICommonService>("Zalvovik.PelmeRia.DataCollection.SysUtil.CommonService,Zalvovik.PelmeRia.DataCollection.SysUtil");

            List<string> children = corpService.GetChildrenCorprationCorpSns("7");
            Assert.Equal(new[] { "8", "9" }, children.ToArray());
            DataTable persons = commonService.GetAllPersonsIdCardAndName(string.Join(",", children.ToArray()));
            Assert.Equal(1, persons.Rows.Count);
            Assert.Equal("110101199001011234", persons.Rows[0]["IDCARD"]);

            Assert.True(corpService.IsCorpHasOffiFlag("8"));
            Assert.False(corpService.IsCorpHasOffiFlag("9"));
        }

        [Fact]
        public void AppointedHospitalsAreListedByKindAndStatus()
        {
            Execute("DELETE FROM VIEW_AREA", "DELETE FROM D_HOSPITAL_PEASANTRY",
                "INSERT INTO VIEW_AREA (MI_CODE, NAME, STATUS) VALUES ('00000001', '第一医院', 1)",
                "INSERT INTO VIEW_AREA (MI_CODE, NAME, STATUS) VALUES ('00000002', '外埠医院', 1)",
                "INSERT INTO VIEW_AREA (MI_CODE, NAME, STATUS) VALUES ('00000003', '停用医院', 0)",
                "INSERT INTO D_HOSPITAL_PEASANTRY (MI_CODE, NAME, STATUS) VALUES ('00000001', '第一医院', 1)");
            ICommonService sqlCeCommon = TestDatabase.Service<ICommonService>("CommonService");
            ICommonService sysUtilCommon = Service<ICommonService>("Zalvovik.PelmeRia.DataCollection.SysUtil.CommonService,Zalvovik.PelmeRia.DataCollection.SysUtil");

            Assert.Equal(2, sqlCeCommon.GetAppointedHospitals("AvailableItems").Tables[0].Rows.Count);
            Assert.Equal(3, sqlCeCommon.GetAllAppointedHospitals("AvailableItems").Tables[0].Rows.Count);
            DataTable peasantry = sqlCeCommon.GetAppointedHospitalForPeasantry("AvailableItems").Tables[0];
            Assert.Equal(1, peasantry.Rows.Count);
            Assert.Equal("第一医院", peasantry.Rows[0]["NAME"]);

            Assert.Equal(1, sysUtilCommon.GetAppointedHospitals(ItemStatus.AvailableItems, false).Tables[0].Rows.Count);
            Assert.Equal(2, sysUtilCommon.GetAppointedHospitals(ItemStatus.AvailableItems, true).Tables[0].Rows.Count);
        }

        [Fact]
        public void PilotEnterprisesAreThoseOfTheTwoFeeDepartments()
        {
            Execute("DELETE FROM M_CORPORATION_SIXIAN", "DELETE FROM M_DEPARTMENT", "DELETE FROM M_PERSON_COMMON",
                "INSERT INTO M_CORPORATION_SIXIAN (CORPSN, FEEBELONGDEPT) VALUES (7, '1070')",
                "INSERT INTO M_CORPORATION_SIXIAN (CORPSN, FEEBELONGDEPT) VALUES (8, '1001')",
                "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG) VALUES (7, '试点企业', 7)",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, DEPT_ID) VALUES (101, '110101199001011234', '张三', 7)");
            ICommonService service = TestDatabase.Service<ICommonService>("CommonService");

            Assert.True(service.IsPilotEnterprise("7"));
            Assert.False(service.IsPilotEnterprise("8"));
            Assert.True(service.IsPersonInPilotEnterprise("110101199001011234"));
            Assert.False(service.IsPersonInPilotEnterprise("110101199001015678"));
        }
    }
}
