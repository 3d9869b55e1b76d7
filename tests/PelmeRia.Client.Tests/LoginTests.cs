/*
 * Drives login end to end against the seeded test database. A credential check returns the
 * operator row, whose CORPSN goes into the static OperatorInfo. SetOperatorCorps then builds the
 * corporation range and the workable corporation list from it. OperatorInfo and AppVersionInfo are
 * static, and every test rewrites the same tables, so tests in this assembly run one at a time
 * rather than in parallel.
 */
using System.Data;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.LoginManage;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelmeRia.Client.Tests
{
    /// <summary>
    /// The login job as the Loader joins it: UserFacade (config "Type,Assembly" → ServiceAccess →
    /// UserService / CommonService → SQL CE database from the shipped scripts), then the corp
    /// range of LoginManage.CorpBizLogicClass.
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Resets the data before each test: corporation 7 with active branch 8 under it, 9 of corp
        /// type 82, and 10 with STATUS 0, plus the op user in corporation 7. Only the op user is
        /// deleted, so other users such as Admin stay as they were.
        /// </summary>
        private static void SeedCorps()
        {
            TestDatabase.Execute("DELETE FROM M_CORPORATION_COMMON", "DELETE FROM S_USER WHERE USERID = 'op'",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS) VALUES (7, '1100007', '总公司', '10', 1)",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS, SUPERIORCORP_CORPSN) VALUES (8, '1100008', '分公司', '10', 1, 7)",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS) VALUES (9, '1100009', '职介中心', '82', 1)",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS) VALUES (10, '1100010', '注销单位', '10', 0)",
                "INSERT INTO S_USER (OPERATORSN, USERID, PASSWORD, NAME, CORPSN, STATUS) VALUES (2, 'op', 'pw', '经办人', 7, 1)");
        }

        [Fact]
        public void OperatorOfACorporationWorksOnItAndOnItsActiveBranches()
        {
            SeedCorps();
            DataSet operatorDataSet;

            Assert.True(new UserFacade().CheckLogin("op", "pw", out operatorDataSet));
            Assert.Equal("ptdw", AppVersionInfo.App_info);
            DataRow op = operatorDataSet.Tables[0].Rows[0];
            // The edition reported after login has to accept the operator's corporation type, here
            // 10.
            Assert.True(CorpBizLogicClass.IsSameVersion(AppVersionInfo.AppVersion, op["CORPTYPE"].ToString()));

            OperatorInfo.CorpSn = op["CORPSN"].ToString();
            // CorpSn is set first because SetOperatorCorps takes no argument and works from the
            // operator's corporation.
            CorpBizLogicClass.SetOperatorCorps();

            Assert.Equal("7", OperatorInfo.CorpRange);
            // The range of corporation 7 is just 7, but the workable list adds its active branch
            // 8.
            Assert.Equal(new[] { "7", "8" }, CorpSNs(OperatorInfo.PartCorps));
        }

        [Fact]
        public void AdministratorRangeHoldsEveryCorporationOfTheEdition()
        {
            SeedCorps();
            DataSet operatorDataSet;

            Assert.True(new UserFacade().CheckLogin("Admin", "admin", out operatorDataSet));
            OperatorInfo.CorpSn = operatorDataSet.Tables[0].Rows[0]["CORPSN"].ToString();
            CorpBizLogicClass.SetOperatorCorps();

            // The ordinary-unit edition leaves out the 81-84 corp types; the range keeps cancelled
            // corporations, the workable list only active ones.
            Assert.Equal("7,8,10", OperatorInfo.CorpRange);
            Assert.Equal(new[] { "7", "8" }, CorpSNs(OperatorInfo.PartCorps));
            // Type 82 lies outside the ptdw edition and inside Zjrc, which is why corporation 9
            // appears in neither list above.
            Assert.False(CorpBizLogicClass.IsSameVersion(AppVersions.Ptdw, "82"));
            Assert.True(CorpBizLogicClass.IsSameVersion(AppVersions.Zjrc, "82"));
        }

        [Fact]
        public void WrongPasswordIsRefusedAndGivesNoOperator()
        {
            SeedCorps();
            DataSet operatorDataSet;

            Assert.False(new UserFacade().CheckLogin("op", "nope", out operatorDataSet));
            // A refused login leaves the out DataSet null, so a caller must check the result
            // before reading the operator row.
            Assert.Null(operatorDataSet);
        }

        /// <summary>
        /// Collects the CORPSN text of the first table and sorts it ordinally, so the comparison
        /// does not depend on the order the service returns rows in.
        /// </summary>
        private static string[] CorpSNs(DataSet corps)
        {
            string[] sns = new string[corps.Tables[0].Rows.Count];
            for (int i = 0; i < sns.Length; i++)
            {
                sns[i] = corps.Tables[0].Rows[i]["CORPSN"].ToString();
            }
            System.Array.Sort(sns, System.StringComparer.Ordinal);
            return sns;
        }
    }
}
