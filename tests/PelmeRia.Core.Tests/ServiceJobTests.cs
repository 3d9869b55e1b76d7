/*
 * Checks one operation of each data service against a SQL CE database file. Each test first runs
 * its statements through TestDatabase.Execute, which builds the database from the shipped scripts
 * on its first call in the process. The test then gets the service from a "Type,Assembly" string
 * through ServiceAccess.CreateObject and asserts on what the call returns. The database file is
 * kept for the whole run, so each test deletes the rows of the tables it reads before inserting
 * its own. The assembly attribute makes the tests run one after another on that one file. Every
 * service but one comes from the SqlCeService assembly through TestDatabase.Service.
 */
using System.Data;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.IService;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelmeRia.Core.Tests
{
    /// <summary>
    /// One job per service, reached the way the facades reach it: the "Type,Assembly" text of the
    /// Loader config → ServiceAccess → service → SQL CE database.
    /// </summary>
    public class ServiceJobTests
    {
        [Fact]
        public void UserServiceChecksLoginAgainstActiveUsers()
        {
            // The admin and old users share corporation 7 and password 'pw' and differ only in
            // STATUS, '1' against '0', so the last assertion isolates the status check.
            TestDatabase.Execute("DELETE FROM S_USER", "DELETE FROM M_CORPORATION_COMMON",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS) VALUES (7, '1100007', '测试单位', '10', '1')",
                "INSERT INTO S_USER (OPERATORSN, USERID, PASSWORD, NAME, CORPSN, STATUS) VALUES (1, 'admin', 'pw', '管理员', 7, '1')",
                "INSERT INTO S_USER (OPERATORSN, USERID, PASSWORD, NAME, CORPSN, STATUS) VALUES (2, 'old', 'pw', '停用', 7, '0')");
            IUserService service = TestDatabase.Service<IUserService>("UserService");

            DataSet operatorDataSet;
            // The out DataSet is read only after a successful check; its first row carries the
            // corporation's NAME under CORP_NAME, found through the user's CORPSN of 7.
            Assert.True(service.CheckLogin("admin", "pw", out operatorDataSet));
            Assert.Equal("测试单位", operatorDataSet.Tables[0].Rows[0]["CORP_NAME"]);
            Assert.False(service.CheckLogin("admin", "wrong", out operatorDataSet));
            // The password is right but STATUS is '0', and the login is still refused.
            Assert.False(service.CheckLogin("old", "pw", out operatorDataSet));
        }

        [Fact]
        public void CommonServiceHandsOutSerialNumbersAfterTheStoredOne()
        {
            // PSNSN is stored as 5, and S_SYSTEM_ID holds no other row during this test.
            TestDatabase.Execute("DELETE FROM S_SYSTEM_ID", "INSERT INTO S_SYSTEM_ID (ITEM_NAME, ITEM_SYSTEM_ID) VALUES ('PSNSN', 5)");
            // Unlike the other tests, this CommonService is the SysUtil assembly's type, named in
            // full; the uniqueness test below uses the one from the SqlCeService assembly.
            ICommonService service = Zalvovik.PelmeRia.DataCollection.ServiceFactory.ServiceAccess.CreateObject<ICommonService>(false,
                "Zalvovik.PelmeRia.DataCollection.SysUtil.CommonService,Zalvovik.PelmeRia.DataCollection.SysUtil");

            // The stored 5 gives "6"; after UpdateSerialNo stores 100, the next number is "101",
            // one above the stored value each time.
            Assert.Equal("6", service.GetSerialNo("PSNSN"));
            Assert.True(service.UpdateSerialNo("PSNSN", "100"));
            Assert.Equal("101", service.GetSerialNo("PSNSN"));
        }

        [Fact]
        public void CorpServiceFindsADepartmentNameOnlyInItsOwnCorporation()
        {
            // Only the department table is reset; the corporation is passed as a string and
            // matched against CORP_BELONG 7.
            TestDatabase.Execute("DELETE FROM M_DEPARTMENT", "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG) VALUES (1, '办公室', 7)");
            ICorpService service = TestDatabase.Service<ICorpService>("CorpService");

            Assert.True(service.IsExistedDeptInSameCorp("办公室", "7"));
            // The same name under corporation "8" is not found, so the name alone does not match.
            Assert.False(service.IsExistedDeptInSameCorp("办公室", "8"));
        }

        [Fact]
        public void PersonServiceReportsThePaymentStateOfAPerson()
        {
            // Person 12 has two insurance rows with states '2' and '0', and person 13 has one row
            // with '0'; the state comes back as an int.
            TestDatabase.Execute("DELETE FROM M_PSNSSINFO",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE) VALUES (12, '10', '2')",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE) VALUES (12, '21', '0')",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE) VALUES (13, '10', '0')");
            IPersonService service = TestDatabase.Service<IPersonService>("PersonService");

            Assert.Equal(2, service.GetPersonSSState("12"));
            Assert.Equal(0, service.GetPersonSSState("13"));
        }

        [Fact]
        public void ParamServiceStoresTheRetirementMonth()
        {
            // With no statements, the call only makes sure the database exists and opens and
            // closes one connection.
            TestDatabase.Execute();
            IParamService service = TestDatabase.Service<IParamService>("ParamService");

            // The month goes in as the string "3" and comes back from GetLtxMonth as the int 3.
            Assert.True(service.UpdateLtxMonth("3"));
            Assert.Equal(3, service.GetLtxMonth());
        }

        [Fact]
        public void ParamServiceSavesAnAverageSalaryWithTheYearlyFigureLeftEmpty()
        {
            // Only the 2099 row is removed, so rows of other years stay in the table.
            TestDatabase.Execute("DELETE FROM P_LASTYEARSOCIALAVGSALARY WHERE YEAR = 2099");
            IParamService service = TestDatabase.Service<IParamService>("ParamService");

            // The columns the parameter forms send (ParamInfo); Param2, the yearly average, is empty.
            DataTable input = new DataTable();
            // Columns.Add with a name alone makes string columns, so every value, the numbers
            // included, reaches the service as text.
            foreach (string column in new[] { "Time", "Param1", "Param2", "OPERATOR" })
            {
                input.Columns.Add(column);
            }
            // The values follow column order: Time 2099, Param1 6000, an empty Param2 and OPERATOR
            // 1.
            input.Rows.Add("2099", "6000", "", "1");
            Assert.True(service.UpdateParameter(input, "LASTYEARSOCIALAVGSALARY"));
            // The saved row is read back through the service's own GetParameter for the same year
            // and kind.
            DataRow saved = service.GetParameter("2099", "LASTYEARSOCIALAVGSALARY").Tables[0].Rows[0];
            // Convert.ToDecimal lets the check hold whatever numeric type AVG_SALARY is read as.
            Assert.Equal(6000m, System.Convert.ToDecimal(saved["AVG_SALARY"]));
            // The empty string sent for Param2 is expected to be stored as NULL, not as an empty
            // or zero value.
            Assert.Equal(System.DBNull.Value, saved["YEARAVG_SALARY"]);
        }

        [Fact]
        public void SalaryServiceReadsTheCorporationSocialSecurityNumber()
        {
            // Corporation 7 gets SSN '1100007', which GetCorpSSN must find from the CORPSN given
            // as a string.
            TestDatabase.Execute("DELETE FROM M_CORPORATION_COMMON",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS) VALUES (7, '1100007', '测试单位', '10', '1')");
            ISalaryService service = TestDatabase.Service<ISalaryService>("SalaryService");

            Assert.Equal("1100007", service.GetCorpSSN("7"));
        }

        [Fact]
        public void BankInfoServiceFindsThePersonByIdCard()
        {
            TestDatabase.Execute("DELETE FROM M_PERSON_COMMON", "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME) VALUES (12, '110101199001011234', '张三')");
            IBankInfoService service = TestDatabase.Service<IBankInfoService>("BankInfoService");

            Assert.Equal("12", service.GetPsnsnByIdCard("110101199001011234"));
            // An id card that is not in the table gives an empty string, not null.
            Assert.Equal("", service.GetPsnsnByIdCard("110101199001010000"));
        }

        [Fact]
        public void CommonServiceLeavesTheEditedRecordOutOfTheUniquenessCheck()
        {
            // Person 12 holds UNIQUE_NO 'U12' and department 1 holds CUSTOM_ID 'D01'.
            TestDatabase.Execute("DELETE FROM M_PERSON_COMMON", "DELETE FROM M_DEPARTMENT",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, UNIQUE_NO) VALUES (12, '110101199001011234', '张三', 'U12')",
                "INSERT INTO M_DEPARTMENT (ID, NAME, CORP_BELONG, CUSTOM_ID) VALUES (1, '办公室', 7, 'D01')");
            ICommonService service = TestDatabase.Service<ICommonService>("CommonService");

            // The result turns on the last argument alone. The same value gives false when that id
            // is the row holding it (person 12, department 1) and true for any other id (13, 2).
            Assert.False(service.CheckUnique("person", "U12", "12"));
            Assert.True(service.CheckUnique("person", "U12", "13"));
            Assert.False(service.CheckUnique("department", "D01", "1"));
            Assert.True(service.CheckUnique("department", "D01", "2"));
        }

        [Fact]
        public void PsnChgServiceListsThePersonsToDecrease()
        {
            // Person 12 has one insurance row, SSTYPE '21', with PSNSSSTATE and INPUTSSSTATE both
            // '1'.
            TestDatabase.Execute("DELETE FROM M_PERSON_COMMON", "DELETE FROM M_PSNSSINFO",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME) VALUES (12, '110101199001011234', '张三')",
                "INSERT INTO M_PSNSSINFO (PSNSN, SSTYPE, PSNSSSTATE, INPUTSSSTATE) VALUES (12, '21', '1', '1')");
            IPsnChgService service = TestDatabase.Service<IPsnChgService>("PsnChgService");

            DataTable persons = service.QueryIncrORDecrByPsnsn("12", "2", "2015", "PTDW").Tables[0];
            // The 基本医疗 column of the first returned row is expected to carry that row's SSTYPE,
            // '21'.
            Assert.Equal("21", persons.Rows[0]["基本医疗"].ToString());
        }

        [Fact]
        public void QueryServiceJoinsTheChangeSerialsOfAPersonInTheReport()
        {
            // Person 12 has two change records, 101 and 102, both with CHGTYPE '1', the same as
            // the last argument passed below.
            TestDatabase.Execute("DELETE FROM M_PERSON_COMMON", "DELETE FROM M_PSNCHGRECORD",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME) VALUES (12, '110101199001011234', '张三')",
                "INSERT INTO M_PSNCHGRECORD (PSNCHGSN, PSNSN, CHGTYPE, PSNSSTYPE) VALUES (101, 12, '1', '21')",
                "INSERT INTO M_PSNCHGRECORD (PSNCHGSN, PSNSN, CHGTYPE, PSNSSTYPE) VALUES (102, 12, '1', '10')");
            IQueryService service = TestDatabase.Service<IQueryService>("QueryService");

            DataTable report = service.GetPsnChangeRecordForReport(null, new[] { "12" }, null, null, null, null, null, "1").Tables[0];
            // Both serials come back in one row as "101,102": the report joins a person's change
            // serials with commas.
            Assert.Equal("101,102", report.Rows[0]["PSNCHGSN"]);
        }

        [Fact]
        public void RetireAuditServiceReadsTheAverageSalaryOfAYear()
        {
            // Nothing is inserted, so the 72000 expected for 2015 must already be in the database,
            // for example from the scripts TestDatabase runs on its first call.
            TestDatabase.Execute();
            IRetireAuditService service = TestDatabase.Service<IRetireAuditService>("RetireAuditService");

            Assert.Equal(72000m, service.GetCAverageByYear(2015));
        }

        [Fact]
        public void VeteransServiceKnowsWhichIdCardsAreRecorded()
        {
            // The service draws a PSNSN serial number when it is constructed.
            TestDatabase.Execute("DELETE FROM S_SYSTEM_ID WHERE ITEM_NAME = 'PSNSN'", "INSERT INTO S_SYSTEM_ID (ITEM_NAME, ITEM_SYSTEM_ID) VALUES ('PSNSN', 1)",
                "DELETE FROM M_VETERANS_PAY_INFO", "INSERT INTO M_VETERANS_PAY_INFO (IDCARD, NAME) VALUES ('110101196001011234', '李四')");
            // The service is created only after the statements above, so the serial row it draws
            // from exists.
            IVeteransService service = TestDatabase.Service<IVeteransService>("VeteransService");

            Assert.True(service.IsExistVeteransInfo("110101196001011234"));
            // An id card that is absent from M_VETERANS_PAY_INFO gives false.
            Assert.False(service.IsExistVeteransInfo("110101196001010000"));
        }

        [Fact]
        public void VeteransServiceRefusesASecondRecordForAnIdCard()
        {
            TestDatabase.Execute("DELETE FROM S_SYSTEM_ID WHERE ITEM_NAME = 'PSNSN'", "INSERT INTO S_SYSTEM_ID (ITEM_NAME, ITEM_SYSTEM_ID) VALUES ('PSNSN', 1)",
                "DELETE FROM M_VETERANS_PAY_INFO", "INSERT INTO M_VETERANS_PAY_INFO (IDCARD, NAME) VALUES ('110101196001011234', '李四')");
            IVeteransService service = TestDatabase.Service<IVeteransService>("VeteransService");

            DataTable input = new DataTable();
            // These are the input columns the save reads; all of them are string columns.
            foreach (string column in new[] { "IDCARD", "NAME", "PAYWAGES", "SPAYSTARTTIME", "SPAYENDTIME", "EXP_STATUS", "CORPSN", "OPERATOR", "OPTYPE" })
            {
                input.Columns.Add(column);
            }
            // The row repeats the id card already stored for 李四, so SaveInfo is expected to refuse
            // it and name that id card in message.
            input.Rows.Add("110101196001011234", "李四", "100", "201501", "201512", "0", "7", "1", "1");
            string message;
            Assert.False(service.SaveInfo(input, out message));
            Assert.Contains("110101196001011234", message);
        }
    }
}
