/*
 * Integration tests for the salary, month-report, corporation and hospital services, run against
 * the SQL CE test database. Each test first calls Execute, which builds the database from the
 * shipped scripts on first use and then runs the given statements. Most tests use those statements
 * to empty and reseed the tables they read, so earlier tests' rows cannot change their counts and
 * sums. Each test then creates the service from a "Type,Assembly" string through
 * ServiceAccess.CreateObject and checks the values that come back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.Common;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;

namespace PelmeRia.Core.Tests
{
    /// <summary>
    /// Salary, month-report, corporation and hospital jobs, through ServiceAccess with the config's
    /// "Type,Assembly" text, on the tables of the shipped schema scripts (DatabaseUpdate SQL\).
    /// </summary>
    public class SalaryAndCommonTests
    {
        /// <summary>
        /// Calls TestDatabase.Execute, so the first call in a run also recreates the database file
        /// from the schema scripts before it runs any statements.
        /// </summary>
        private static void Execute(params string[] statements)
        {
            TestDatabase.Execute(statements);
        }

        /// <summary>
        /// Passes false and the type text straight to ServiceAccess.CreateObject and returns the
        /// object cast to the requested interface.
        /// </summary>
        private static T Service<T>(string typeAndAssembly)
        {
            return ServiceAccess.CreateObject<T>(false, typeAndAssembly);
        }

        /// <summary>
        /// Written as "full type name,assembly name", the form the config's type text uses.
        /// </summary>
        private const string SalaryServiceType = "Zalvovik.PelmeRia.DataCollection.SqlCeService.SalaryService,Zalvovik.PelmeRia.DataCollection.SqlCeService";

        [Fact]
        public void PersonFeeBaseIsTheSalaryHeldWithinTheLimitsOfTheMonth()
        {
            // No statements are given, so the checks below use only the parameter rows that the
            // shipped scripts insert.
            Execute();
            ISalaryService service = Service<ISalaryService>(SalaryServiceType);

            // The shipped parameters: average salary 6000, limits 300 % and 60 %; no business year before 2013.
            decimal top = 0, bottom = 0;
            // Worked numbers: average salary 6000 gives a top of 6000 * 300% = 18000 and a bottom
            // of 6000 * 60% = 3600.
            Assert.True(service.GetTopBottomSalary("201505", ref top, ref bottom));
            Assert.Equal(18000m, top);
            Assert.Equal(3600m, bottom);
            // May 2012 falls before the first business year, so the call returns false.
            Assert.False(service.GetTopBottomSalary("201205", ref top, ref bottom));

            // The salary is clamped to the range [bottom, top]: 20000 comes down to 18000, 1000 is
            // raised to 3600, and 4000 is already inside the range and stays as it is.
            Assert.Equal(18000m, service.CalculatePersonFeeBase(top, bottom, 20000m));
            Assert.Equal(3600m, service.CalculatePersonFeeBase(top, bottom, 1000m));
            Assert.Equal(4000m, service.CalculatePersonFeeBase(top, bottom, 4000m));
        }

        [Fact]
        public void InputSalaryStoresThePersonAndChangeSalaryOnlyTheChangedRows()
        {
            // M_PSNSALARY is emptied first, so the count of 2 checked below covers only the rows
            // entered here.
            Execute("DELETE FROM M_PSNSALARY");
            ISalaryService service = Service<ISalaryService>(SalaryServiceType);

            DataTable input = new DataTable();
            foreach (string column in new[] { "PSNSN", "BIZ_YEAR", "SALARY", "FEEBASE", "FEEBASE_YANGLAO", "FEEBASE_SHIYE", "FEEBASE_GONGSHANG", "FEEBASE_SHENGYU" })
            {
                input.Columns.Add(column);
            }
            // All columns are added without a type, so every value is entered as a string.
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
            // Only rows with ISCHANGE "1" are applied. Person 101 drops from 12000 to 8000, while
            // the 5000 on person 102's row is ignored because its flag is "0".
            change.Rows.Add("101", "2010", "8000", "8000", "1");
            change.Rows.Add("102", "2010", "5000", "5000", "0");
            DataSet dsChange = new DataSet();
            dsChange.Tables.Add(change);
            service.ChangeSalary(dsChange);

            DataTable salaries = service.GetAvgSaralyByYearAndPsnsn("2010");
            Assert.Equal(2, salaries.Rows.Count);
            // Select filters on PSNSN = 101 to pick that person's row; AVGSALARY comes back as the
            // changed 8000.
            Assert.Equal(8000m, Convert.ToDecimal(salaries.Select("PSNSN = 101")[0]["AVGSALARY"]));
            Assert.Equal(3000m, Convert.ToDecimal(salaries.Select("PSNSN = 102")[0]["AVGSALARY"]));
            decimal averageSalary;
            // GetPersonSalary returns true and hands back 101's stored 8000 through its out
            // parameter.
            Assert.True(service.GetPersonSalary("101", "2010", out averageSalary));
            Assert.Equal(8000m, averageSalary);
        }

        [Fact]
        public void MakeMonthReportBooksEachMedicalPersonAndSumsTheDepartment()
        {
            // The person and salary tables are reset and reseeded. 张三 (state 1) has a fee base of
            // 5000, and 李四 (state 2) has 6000. 王五 (state 0) has a salary of 20000 but no FEEBASE,
            // so the report has to work out that person's base.
            Execute("DELETE FROM M_CORPORATION_COMMON", "DELETE FROM M_DEPARTMENT", "DELETE FROM M_PERSON_COMMON", "DELETE FROM M_PSNSSINFO",
                "DELETE FROM M_PSNSALARY", "DELETE FROM M_PSNMONTHACCOUNT", "DELETE FROM M_DEPTMONTHACCOUNT",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, FEECORP, STATUS) VALUES (7, '1100007', '测试单位', 7, 1)",
                "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG) VALUES (7, '测试单位', 7)",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, DEPT_ID, FEEPSNTYPE) VALUES (101, '110101199001011234', '张三', 7, '1')",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, DEPT_ID, FEEPSNTYPE) VALUES (102, '110101199001015678', '李四', 7, '1')",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, DEPT_ID, FEEPSNTYPE) VALUES (103, '110101199001019999', '王五', 7, '1')",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE, INPUTSSSTATE) VALUES (101, '21', '1', '1')",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE, INPUTSSSTATE) VALUES (102, '21', '2', '1')",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE, INPUTSSSTATE) VALUES (103, '21', '0', '1')",
                "INSERT INTO M_PSNSALARY (PSNSN, YEAR, AVGSALARY, FEEBASE) VALUES (101, 2015, 5000, 5000)",
                "INSERT INTO M_PSNSALARY (PSNSN, YEAR, AVGSALARY, FEEBASE) VALUES (102, 2015, 6000, 6000)",
                "INSERT INTO M_PSNSALARY (PSNSN, YEAR, AVGSALARY) VALUES (103, 2015, 20000)");
            ISalaryService service = Service<ISalaryService>(SalaryServiceType);

            string errorMessage;
            // With year 2012 there is no business year, so the call fails and reports it through
            // errorMessage.
            service.MakeMonthReport("1", "201205", "7", false, out errorMessage);
            Assert.Equal("获取业务年度失败,请检查系统参数设置!", errorMessage);

            // A successful run sets errorMessage to an empty string.
            service.MakeMonthReport("1", "201505", "7", false, out errorMessage);
            Assert.Equal("", errorMessage);

            // The person paying medical insurance and the one entered for it are booked, the paused one is not;
            // with the shipped rates: 5000 * 10% + 5000 * 2% + 5000 * 1% + 3. A person entered with only a salary
            // pays on it held within the limits (6000 * 300%).
            DataTable persons = service.GetPersonFeeMonth("201505", "7", false).Tables[0];
            // Only 张三 and 王五 are booked; 李四 is left out.
            Assert.Equal(new[] { "张三", "王五" }, persons.Rows.Cast<DataRow>().Select(r => r["PSN_NAME"].ToString()).OrderBy(n => n).ToArray());
            // 653 = 500 + 100 + 50 + 3.
            Assert.Equal(653m, Convert.ToDecimal(persons.Select("PSN_NAME = '张三'")[0]["PSN_SUM"]));
            // 王五's 20000 is held at the top limit of 18000.
            Assert.Equal(18000m, Convert.ToDecimal(persons.Select("PSN_NAME = '王五'")[0]["FEEBASE"]));

            DataTable corp = service.GetMonthReport("201505", "7", false, "corporation").Tables[0];
            // The corporation row sums the booked persons. ACT_TOTAL is 2, FEEBASE_SUM is 5000 +
            // 18000 = 23000, BASE_DUE_CORP is 10% of 23000 = 2300, and VAST_DUE_PSN is 3 for each
            // of the 2 persons, giving 6.
            Assert.Equal(2m, Convert.ToDecimal(corp.Rows[0]["ACT_TOTAL"]));
            Assert.Equal(23000m, Convert.ToDecimal(corp.Rows[0]["FEEBASE_SUM"]));
            Assert.Equal(2300m, Convert.ToDecimal(corp.Rows[0]["BASE_DUE_CORP"]));
            Assert.Equal(6m, Convert.ToDecimal(corp.Rows[0]["VAST_DUE_PSN"]));

            // Generating again replaces the month instead of adding to it.
            service.MakeMonthReport("1", "201505", "7", false, out errorMessage);
            // After a second run the count is still 2, not 4.
            Assert.Equal(2, service.GetPersonFeeMonth("201505", "7", false).Tables[0].Rows.Count);
        }

        [Fact]
        public void MakeSXMonthReportRefusesWhileAnInsuredPersonsFeeCategoryHasNoRate()
        {
            // Person 101 is seeded with four insurance types (10, 30, 40, 50), all in state 1, and
            // with fee bases for each.
            Execute("DELETE FROM M_CORPORATION_COMMON", "DELETE FROM M_CORPORATION_SIXIAN", "DELETE FROM M_DEPARTMENT", "DELETE FROM M_PERSON_COMMON",
                "DELETE FROM M_PSNSSINFO", "DELETE FROM M_PSNSALARY", "DELETE FROM M_PSNMONTHACCOUNT_SX",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, FEECORP, STATUS) VALUES (7, '1100007', '测试单位', 7, 1)",
                "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG) VALUES (7, '测试单位', 7)",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, DEPT_ID, FEEPSNTYPE) VALUES (101, '110101199001011234', '张三', 7, '1')",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE, INPUTSSSTATE) VALUES (101, '10', '1', '1')",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE, INPUTSSSTATE) VALUES (101, '30', '1', '1')",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE, INPUTSSSTATE) VALUES (101, '40', '1', '1')",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE, INPUTSSSTATE) VALUES (101, '50', '1', '1')",
                "INSERT INTO M_PSNSALARY (PSNSN, YEAR, AVGSALARY, FEEBASE, FEEBASE_YANGLAO, FEEBASE_SHIYE, FEEBASE_GONGSHANG, FEEBASE_SHENGYU) VALUES (101, 2015, 5000, 5000, 5000, 5000, 5000, 5000)");
            ISalaryService service = Service<ISalaryService>(SalaryServiceType);

            // No contribution rate is set for the person's category (本市城镇职工), so the report is refused instead of
            // being made without the person.
            string errorMessage;
            // The call returns false and the month table receives nothing.
            Assert.False(service.MakeSXMonthReport("201505", "7", "1", out errorMessage));
            Assert.Equal("单位中存在未进行缴费比例设定的人员，请先设定所有缴费人员类型的缴费比例再生成月报！", errorMessage);
        }

        [Fact]
        public void TheMedicalCentreFindsThePersonsOfItsSubordinateCorporations()
        {
            // The corporation tree is 7 → 8 → 9, and 10 stands apart. Person 101's department
            // belongs to 9, and person 102's belongs to 10.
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

            // Both levels below 7 are returned in the order 8, 9, with 8 found directly and 9
            // through 8. Corporation 10 is not among them.
            List<string> children = corpService.GetChildrenCorprationCorpSns("7");
            Assert.Equal(new[] { "8", "9" }, children.ToArray());
            // The children are joined as "8,9". Only person 101 is in a department of those
            // corporations, so exactly one row comes back.
            DataTable persons = commonService.GetAllPersonsIdCardAndName(string.Join(",", children.ToArray()));
            Assert.Equal(1, persons.Rows.Count);
            Assert.Equal("110101199001011234", persons.Rows[0]["IDCARD"]);

            // The flag only counts as set when CORPOFFIFLAG is '1'; corporation 9's row holds '0',
            // so it is false.
            Assert.True(corpService.IsCorpHasOffiFlag("8"));
            Assert.False(corpService.IsCorpHasOffiFlag("9"));
        }

        [Fact]
        public void AppointedHospitalsAreListedByKind()
        {
            // Only the scripts' hospital rows are used here, with no extra seeding.
            Execute();
            ICommonService sqlCeCommon = TestDatabase.Service<ICommonService>("CommonService");
            ICommonService sysUtilCommon = Service<ICommonService>("Zalvovik.PelmeRia.DataCollection.SysUtil.CommonService,Zalvovik.PelmeRia.DataCollection.SysUtil");

            // The shipped hospitals: 00000001, and 00000002, 00000006, 00000010 of the other ports; 00000001 also for peasants.
            Assert.Equal(4, sqlCeCommon.GetAppointedHospitals("AvailableItems").Tables[0].Rows.Count);
            // Only 00000001 is set up for peasants.
            DataTable peasantry = sqlCeCommon.GetAppointedHospitalForPeasantry("AvailableItems").Tables[0];
            Assert.Equal(1, peasantry.Rows.Count);
            Assert.Equal("00000001", peasantry.Rows[0]["MI_CODE"]);

            // The SysUtil service with false lists 1 hospital; with true it lists all 4, the same
            // as the SqlCe service's count.
            Assert.Equal(1, sysUtilCommon.GetAppointedHospitals(ItemStatus.AvailableItems, false).Tables[0].Rows.Count);
            Assert.Equal(4, sysUtilCommon.GetAppointedHospitals(ItemStatus.AvailableItems, true).Tables[0].Rows.Count);
        }

        [Fact]
        public void PilotEnterprisesAreThoseOfTheTwoFeeDepartments()
        {
            // Corporation 7 belongs to fee department '1070' and 8 to '1001'. The one person
            // seeded is in corporation 7's department.
            Execute("DELETE FROM M_CORPORATION_SIXIAN", "DELETE FROM M_DEPARTMENT", "DELETE FROM M_PERSON_COMMON",
                "INSERT INTO M_CORPORATION_SIXIAN (CORPSN, FEEBELONGDEPT) VALUES (7, '1070')",
                "INSERT INTO M_CORPORATION_SIXIAN (CORPSN, FEEBELONGDEPT) VALUES (8, '1001')",
                "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG) VALUES (7, '试点企业', 7)",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, DEPT_ID) VALUES (101, '110101199001011234', '张三', 7)");
            ICommonService service = TestDatabase.Service<ICommonService>("CommonService");

            // Corporation 7 counts as a pilot enterprise and 8 does not, so the check depends on
            // the corporation's FEEBELONGDEPT.
            Assert.True(service.IsPilotEnterprise("7"));
            Assert.False(service.IsPilotEnterprise("8"));
            // The person is found by ID card through their department's corporation. An ID card
            // that no one has gives false.
            Assert.True(service.IsPersonInPilotEnterprise("110101199001011234"));
            Assert.False(service.IsPersonInPilotEnterprise("110101199001015678"));
        }
    }
}
