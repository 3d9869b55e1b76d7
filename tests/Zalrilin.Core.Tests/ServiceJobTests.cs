/*
 * Each test seeds or changes only the rows it needs, gets one service by config key through
 * TestDatabase.Service, and checks one behaviour. Where a seeded dictionary row is switched off, a
 * try/finally switches it back so later tests see the usual data. RowsExtension at the end gives
 * DataRowCollection a typed Cast, which lets the tests use Assert.Single and LINQ on rows.
 */
using System.Collections.Generic;
using System.Data;
using Xunit;
using Zalvovik.Zalrilin.DataCollection.Common;
using Zalvovik.Zalrilin.DataCollection.IService;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalrilin.Core.Tests
{
    /// <summary>
    /// One job per service, reached the way the Zalrilin Facade facades reach it: the "Type,Assembly" text of the
    /// config → ServiceAccess → OleDbService → OleDbHelper → ylyx.mdb (Jet SQL on the SQLite stand-in).
    /// </summary>
    public class ServiceJobTests
    {
        [Fact]
        public void UserServiceChecksLoginAgainstActiveUsers()
        {
            // Both users share one password, but only admin has STATUS 1. So the inactive user
            // fails even with the right password.
            TestDatabase.Execute("DELETE FROM S_USER", "DELETE FROM M_CORPORATION",
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, CORPTYPE, FEECORP, STATUS) VALUES (7, '1100007', '测试学校', '10', 7, 1)",
                "INSERT INTO S_USER (OPERATORSN, USERID, PASSWORD, NAME, CORPSN, STATUS) VALUES (1, 'admin', 'pw', '管理员', 7, 1)",
                "INSERT INTO S_USER (OPERATORSN, USERID, PASSWORD, NAME, CORPSN, STATUS) VALUES (2, 'old', 'pw', '停用', 7, 0)");
            IUserService service = TestDatabase.Service<IUserService>("UserService");

            DataSet operatorDataSet;
            Assert.True(service.CheckLogin("admin", "pw", out operatorDataSet));
            // CORP_NAME is joined in from the operator's corporation 7.
            Assert.Equal("测试学校", operatorDataSet.Tables[0].Rows[0]["CORP_NAME"]);
            Assert.False(service.CheckLogin("admin", "wrong", out operatorDataSet));
            Assert.False(service.CheckLogin("old", "pw", out operatorDataSet));
        }

        [Fact]
        public void CommonServiceHandsOutSerialNumbersWhateverTheCaseOfTheItemName()
        {
            // The counter is set to 5 under the upper-case name.
            TestDatabase.Execute("UPDATE S_SYSTEM_ID SET ITEM_SYSTEM_ID = 5 WHERE ITEM_NAME = 'CORPSN'");
            ICommonService service = TestDatabase.Service<ICommonService>("CommonService");

            // "CorpSN" returns 6 and "CORPSN" then returns 7, so item names match regardless of
            // case and each call advances the same counter.
            Assert.Equal("6", service.GetSerialNo("CorpSN"));
            Assert.Equal("7", service.GetSerialNo("CORPSN"));
            // GetSysDate returns a 14-character text.
            Assert.Equal(14, service.GetSysDate().Length);
        }

        [Fact]
        public void CommonServiceReadsOnlyAvailableDictionaryItems()
        {
            // The shipped 女 (2) is taken out of use for the test.
            TestDatabase.Execute("UPDATE D_SEX SET STATUS = 0 WHERE CODE = '2'");
            ICommonService service = TestDatabase.Service<ICommonService>("CommonService");

            DataTable available, all;
            // The finally block restores code 2 even when a call throws, so later tests still see
            // both sexes.
            try
            {
                available = service.GetDictionaries(new[] { "D_SEX" }, DictionaryItemStatus.Available).Tables["D_SEX"];
                all = service.GetDictionaries(new[] { "D_SEX" }, DictionaryItemStatus.All).Tables["D_SEX"];
            }
            finally
            {
                TestDatabase.Execute("UPDATE D_SEX SET STATUS = 1 WHERE CODE = '2'");
            }

            // Available returns only the row still in use, while All also includes the disabled
            // row, giving 2.
            Assert.Equal("男", Assert.Single(available.Rows.Cast())["NAME"]);
            Assert.Equal(2, all.Rows.Count);
        }

        [Fact]
        public void CorpServiceListsFirstLevelAndSecondLevelCorporations()
        {
            TestDatabase.Execute("DELETE FROM M_CORPORATION",
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, FEECORP, STATUS) VALUES (7, '1100007', '街道', 7, 1)",
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, FEECORP, STATUS) VALUES (8, '1100008', '社区', 7, 1)");
            ICorpService service = TestDatabase.Service<ICorpService>("CorpService");

            // Corporation 7 pays for itself (FEECORP 7) and is listed as first level. Corporation
            // 8 has FEECORP 7 and is listed as second level. ItemArray[1] reads the name by column
            // position.
            DataTable first = service.GetCorporationList("-1", CorporationLevel.First).Tables[0];
            DataTable second = service.GetCorporationList("-1", CorporationLevel.Second).Tables[0];

            Assert.Equal("街道", Assert.Single(first.Rows.Cast()).ItemArray[1]);
            Assert.Equal("社区", Assert.Single(second.Rows.Cast()).ItemArray[1]);
        }

        [Fact]
        public void PersonServiceFindsTheHolderOfAnIdCard()
        {
            TestDatabase.Execute("DELETE FROM M_PERSON", "INSERT INTO M_PERSON (PSNSN, IDCARD, NAME) VALUES (1, '11010120000101001X', '张三')");
            IPersonService service = TestDatabase.Service<IPersonService>("PersonService");

            string name;
            // The query ends in a lower-case x, yet it finds the card stored with an upper-case X
            // and returns the holder's name through the out parameter.
            Assert.True(service.CheckCard("idcard", "11010120000101001x", out name));
            Assert.Equal("张三", name);
            // A card no one holds returns false.
            Assert.False(service.CheckCard("idcard", "110101200001010028", out name));
        }

        [Fact]
        public void MJPersonServiceIgnoresThePersonsOwnRecordWhenCheckingTheIdCard()
        {
            TestDatabase.Execute("DELETE FROM M_PERSON_MJ", "INSERT INTO M_PERSON_MJ (MJPSNSN, IDCARD, NAME) VALUES (3, '110101195001010011', '李四')");
            IMJPersonService service = TestDatabase.Service<IMJPersonService>("MJPersonService");

            string name;
            // The second argument is the SN of the person being edited. With "3", the only holder
            // is that person, so the card counts as free.
            Assert.True(service.CheckCard("110101195001010011", "", out name));
            Assert.Equal("李四", name);
            Assert.False(service.CheckCard("110101195001010011", "3", out name));
        }

        [Fact]
        public void PsnChgServiceOffersTheIncreaseReasonsInUse()
        {
            // The shipped 续保 (22) is taken out of use for the test.
            TestDatabase.Execute("UPDATE D_PSNFEEREASON SET STATUS = 0 WHERE CODE = '22'");
            IPsnChgService service = TestDatabase.Service<IPsnChgService>("PsnChgService");

            DataTable reasons;
            try
            {
                // The finally block below re-enables reason 22 even if this call throws.
                reasons = service.GetIncreaseReason().Tables[0];
            }
            finally
            {
                TestDatabase.Execute("UPDATE D_PSNFEEREASON SET STATUS = 1 WHERE CODE = '22'");
            }

            // With reason 22 disabled, exactly one increase reason remains in use.
            Assert.Equal("新参保", Assert.Single(reasons.Rows.Cast())["NAME"]);
        }

        [Fact]
        public void QueryServiceShowsTheChangedFieldsOfACorporationChange()
        {
            TestDatabase.Execute("DELETE FROM M_CORPCHGDETAIL",
                "INSERT INTO M_CORPCHGDETAIL (CORPCHGSN, TABLENAME, FIELDNAME, OLDDISPLAYVALUE, NEWVALUE) VALUES (4, 'm_corporation', 'name', '旧名', '新名')");
            IQueryService service = TestDatabase.Service<IQueryService>("QueryService");

            // FieldDisplayName is looked up from the table and field names, while NEWVALUE is
            // passed through unchanged.
            DataRow change = Assert.Single(service.GetCorpChgDetail("4").Rows.Cast());

            Assert.Equal("单位名称", change["FieldDisplayName"]);
            Assert.Equal("新名", change["NEWVALUE"]);
        }

        [Fact]
        public void DataExchangeServiceCountsTheImportedFeeRowsOfAMonth()
        {
            TestDatabase.Execute("DELETE FROM M_XDW_JFQK",
                "INSERT INTO M_XDW_JFQK (SSN, ACCOUNTMONTH, IDCARD) VALUES ('1100007', 202401, 'A')",
                "INSERT INTO M_XDW_JFQK (SSN, ACCOUNTMONTH, IDCARD) VALUES ('1100007', 202401, 'B')",
                "INSERT INTO M_XDW_JFQK (SSN, ACCOUNTMONTH, IDCARD) VALUES ('1100007', 202402, 'C')");
            IDataExchangeService service = TestDatabase.Service<IDataExchangeService>("DataExchangeService");

            // Rows are counted by SSN and month: 202401 has rows A and B, and the 202402 row is
            // left out, giving 2.
            Assert.Equal(2, service.GetCount("PsnFee", "1100007", "202401"));
        }

        [Fact]
        public void CBGZSServiceReadsSignedCadresWithTheirCorporation()
        {
            TestDatabase.Execute("DELETE FROM M_CBGZSINFO", "DELETE FROM M_PERSON", "DELETE FROM M_DEPARTMENT", "DELETE FROM M_CORPORATION",
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, FEECORP, STATUS) VALUES (7, '1100007', '某村', 7, 1)",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, NAME, STATUS) VALUES (70, 7, '村委会', 1)",
                "INSERT INTO M_PERSON (PSNSN, IDCARD, NAME, DEPT_ID, SEX) VALUES (1, '110101196001010011', '王五', 70, '1')",
                "INSERT INTO M_CBGZSINFO (IDCARD, SIGNDATE) VALUES ('110101196001010011', 20240105)");
            ICBGZSService service = TestDatabase.Service<ICBGZSService>("CBGZSService");

            // The second card contains a quote character; the call still runs and returns only the
            // one matching cadre.
            DataRow cadre = Assert.Single(service.GetCBGZSInfoByIDCard(new List<string> { "110101196001010011", "O'Neil" }).Tables[0].Rows.Cast());

            // CORPNAME is reached from the person's DEPT_ID 70 through department CORP_BELONG 7 to
            // the corporation, and SEX code 1 comes back as its display name.
            Assert.Equal("某村", cadre["CORPNAME"]);
            Assert.Equal("男", cadre["SEX"]);
        }
    }

    /// <summary>
    /// DataRowCollection implements only the non-generic IEnumerable, so this extension yields its
    /// rows as IEnumerable&lt;DataRow&gt;. Rows.Cast() with no type argument binds here, because
    /// Enumerable.Cast needs one; both test classes in this namespace rely on that.
    /// </summary>
    internal static class RowsExtension
    {
        public static IEnumerable<DataRow> Cast(this DataRowCollection rows)
        {
            foreach (DataRow row in rows)
                yield return row;
        }
    }
}
