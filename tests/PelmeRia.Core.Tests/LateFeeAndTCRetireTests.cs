/*
 * Exercises the late-fee and pooled-retirement services against one private SQL Server Compact
 * file built from the shipped schema scripts. On first use, Execute creates the file, runs both
 * scripts under a lock and points both services' static connection strings at it; after that it
 * only runs each caller's statements. Service calls Execute before building a service from an app
 * setting's Type,Assembly text, so no service exists before the database does. The file and the
 * connection string persist for the whole run, so each test clears the tables it relies on.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.LateFeeModel;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using Zalvovik.PelmeRia.DataCollection.SqlCeService;

namespace PelmeRia.Core.Tests
{
    /// <summary>
    /// 补缴滞纳金和统筹退休的业务：服务由配置键LateFeeService / TCRetireService的"Type,Assembly"经ServiceAccess取得，
    /// 数据库由发布的建库脚本（DatabaseUpdate SQL\1.0.0.0.SQL、COMMON20140301.SQL）建成。
    /// </summary>
    public class LateFeeAndTCRetireTests
    {
        /// <summary>
        /// Guards the one-time build and every later batch, so two tests on different threads can
        /// never both build the file or mix their setup statements.
        /// </summary>
        private static readonly object sync = new object();
        /// <summary>
        /// Null until the first Execute; once set, the database is never rebuilt in this process.
        /// </summary>
        private static string connectionString;

        /// <summary>
        /// 用发布的建库脚本建一个单独的数据库文件，两个服务连到它
        /// </summary>
        private static void Execute(params string[] statements)
        {
            lock (sync)
            {
                if (connectionString == null)
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LateFeeAndTCRetire.Tests.sdf");
                    // File.Delete does nothing when the file is absent; here it removes a file
                    // left from an earlier run so the scripts start from nothing.
                    File.Delete(path);
                    File.WriteAllBytes(path, new byte[0]);
                    connectionString = "Data Source=" + path;
                    // The scripts are taken from the DatabaseUpdate project's SQL folder, one
                    // level above the test output folder.
                    string sqlFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Zalvovik.PelmeRia.DataCollection.DatabaseUpdate", "SQL");
                    List<string> script = new List<string>();
                    // The scripts run in list order, the base script first, so the second is
                    // applied on top of the first.
                    foreach (string file in new[] { "1.0.0.0.SQL", "COMMON20140301.SQL" })
                    {
                        // Scripts are split on every semicolon, so a script may not hold a
                        // semicolon inside a string literal. Blank pieces, such as the text after
                        // the last semicolon, are dropped rather than sent as empty commands.
                        foreach (string sql in File.ReadAllText(Path.Combine(sqlFolder, file)).Split(';'))
                        {
                            if (sql.Trim().Length > 0)
                            {
                                script.Add(sql);
                            }
                        }
                    }
                    Run(script.ToArray());
                    // Both services read a static connection string, so setting it once here
                    // routes every service instance created later to this file.
                    PsnLateFeeService.ConnectionString = connectionString;
                    TCRetireService.ConnectionString = connectionString;
                }
                // Each caller's statements run after the build and still inside the lock, so one
                // test's setup never interleaves with another's.
                Run(statements);
            }
        }

        /// <summary>
        /// Opens one connection for the whole batch and runs each statement in order as a
        /// non-query. A failing statement throws, the statements after it do not run, and there is
        /// no transaction around the batch to undo the earlier ones.
        /// </summary>
        private static void Run(string[] statements)
        {
            using (SqlCeConnection conn = new SqlCeConnection(connectionString))
            {
                conn.Open();
                foreach (string sql in statements)
                {
                    using (SqlCeCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Calls Execute with no statements only to make sure the database and the connection
        /// strings exist before the service is created. The key selects a Type,Assembly string from
        /// the app settings.
        /// </summary>
        private static T Service<T>(string key)
        {
            Execute();
            return ServiceAccess.CreateObject<T>(false, ConfigurationManager.AppSettings[key]);
        }

        /// <summary>
        /// Builds the parameter set the import expects, with one table per parameter kind, named by
        /// the table: yearly limits, two corporation scale periods, an optional person scale and
        /// one transfer scale. The first corporation period stops at its ENDDATE, and the empty
        /// ENDDATE leaves the second open. Passing false leaves out PsnFeeScale so a test can check
        /// that the import refuses it.
        /// </summary>
        private static DataSet LateFeeParams(bool withPsnScale)
        {
            DataSet ds = new DataSet();
            DataTable limit = ds.Tables.Add("TopBottomLimit");
            limit.Columns.AddRange(new[] { new DataColumn("YEARMONTH"), new DataColumn("FEEPSNTYPE"), new DataColumn("SSTYPE"), new DataColumn("TOPLIMIT"), new DataColumn("BOTTOMLIMIT") });
            limit.Rows.Add("2012", "10", "30", "12000", "2400");
            limit.Rows.Add("2013", "10", "30", "13500", "2700");
            DataTable corp = ds.Tables.Add("CorpFeeScale");
            corp.Columns.AddRange(new[] { new DataColumn("SSTYPE"), new DataColumn("FEEPSNTYPE"), new DataColumn("STARTDATE"), new DataColumn("ENDDATE"), new DataColumn("SCALE") });
            corp.Rows.Add("30", "10", "20120101", "20130630", "1.5");
            corp.Rows.Add("30", "10", "20130701", "", "1");
            if (withPsnScale)
            {
                DataTable psn = ds.Tables.Add("PsnFeeScale");
                psn.Columns.AddRange(new[] { new DataColumn("SSTYPE"), new DataColumn("STARTDATE"), new DataColumn("ENDDATE"), new DataColumn("SCALE") });
                psn.Rows.Add("30", "20120101", "", "0.2");
            }
            DataTable transfer = ds.Tables.Add("CorpTransferScale");
            transfer.Columns.AddRange(new[] { new DataColumn("DATE"), new DataColumn("SCALE") });
            transfer.Rows.Add("20060101", "3");
            return ds;
        }

        [Fact]
        public void LateFeeRatesForAMonthComeFromTheImportedParameters()
        {
            IPsnLateFeeService service = Service<IPsnLateFeeService>("LateFeeService");
            string log;
            // The log is passed as the assertion message, so a failed import shows its reason.
            Assert.True(service.ImportLateFeeParamData(LateFeeParams(true), out log), log);

            decimal corpRate, psnRate, top, bottom;
            // 201305 falls inside the first corporation period, which ends at 20130630, so it gets
            // 1.5; 201308 falls in the open second period and gets 1.
            Assert.True(service.GetSXCorpFeeRate("201305", "30", "1", out corpRate));
            Assert.Equal(1.5m, corpRate);
            Assert.True(service.GetSXCorpFeeRate("201308", "30", "1", out corpRate));
            Assert.Equal(1m, corpRate);
            Assert.True(service.GetSXPsnFeeRate("201308", "30", out psnRate));
            Assert.Equal(0.2m, psnRate);
            // Limits are kept per year, so a month in 2013 takes the 2013 row: 13500 and 2700.
            Assert.True(service.GetSXTopBottomLimit("201308", "30", "1", out top, out bottom));
            Assert.Equal(13500m, top);
            Assert.Equal(2700m, bottom);
            // The only transfer row is dated 20060101, and it applies to this later month, giving
            // 3.
            Assert.Equal(3m, service.GetYLCorpTransferScale("201305"));
            // A span that crosses the change from the first corporation period to the second
            // counts as different rate cycles; a span wholly inside the second period does not.
            Assert.True(service.IsTimeSpanInDifferentCorpRateCyc("201305", "201308", "1", "30"));
            Assert.False(service.IsTimeSpanInDifferentCorpRateCyc("201308", "201310", "1", "30"));
        }

        [Fact]
        public void LateFeeParameterImportWithoutPersonScalesIsRefused()
        {
            IPsnLateFeeService service = Service<IPsnLateFeeService>("LateFeeService");
            string log;
            Assert.True(service.ImportLateFeeParamData(LateFeeParams(true), out log), log);

            // Without PsnFeeScale the import fails and names the missing table in its log.
            Assert.False(service.ImportLateFeeParamData(LateFeeParams(false), out log));
            Assert.Contains("PsnFeeScale", log);
            decimal psnRate;
            // The person rate from the earlier good import is still found, so the refused import
            // did not wipe the parameters stored before it.
            Assert.True(service.GetSXPsnFeeRate("201308", "30", out psnRate));
        }

        [Fact]
        public void APersonsLateFeeMonthsAreSavedQueriedExportedAndDeleted()
        {
            // Clears the person table and the three late-fee tables, then adds one person with
            // PSNSN 31 for the ID-card lookup below.
            Execute("DELETE FROM M_PERSON_COMMON", "DELETE FROM M_LATEFEE_PERSON", "DELETE FROM M_LATEFEE_PSN_FEEINFO", "DELETE FROM M_LATEFEE_PSN_FEEINFO_DETIAL",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, CORPSN) VALUES (31, '110101198001010011', '张三', 7)");
            IPsnLateFeeService service = Service<IPsnLateFeeService>("LateFeeService");
            int psnSN = service.GetPsnSnByIDCard("110101198001010011");
            Assert.Equal(31, psnSN);

            // One person model holds a list of month records, and each month holds one detail per
            // SSTYPE. Two months with two types each gives the four detail rows queried below.
            LateFeePsnModel model = new LateFeePsnModel { CORPSN = "7", PSNSN = psnSN.ToString(), IDCARD = "110101198001010011", NAME = "张三", WORKDATE = "20000101", OPERATOR = "1" };
            model.LateFeePsnFeeInfoModelList = new List<LateFeePsnFeeInfoModel>();
            foreach (string month in new[] { "201301", "201302" })
            {
                // ID starts empty here; the IDs read back after saving are what the export and
                // delete calls take.
                LateFeePsnFeeInfoModel feeInfo = new LateFeePsnFeeInfoModel { PSNSN = model.PSNSN, YEARMONTH = month, FEEREASON = "401", FEEPSNTYPE = "1", SALARY = 5000, ID = string.Empty, OPERATOR = "1" };
                feeInfo.LateFeePsnFeeInfoDetailList = new List<LateFeePsnFeeInfoDetail>
                {
                    new LateFeePsnFeeInfoDetail { SSTYPE = "21", FEEBASE = 5000, CORP_MONEY = 540, PSN_MONEY = 100, CorpRate = 10.8m, PsnRate = 2 },
                    new LateFeePsnFeeInfoDetail { SSTYPE = "30", FEEBASE = 5000, CORP_MONEY = 50, PSN_MONEY = 10, CorpRate = 1, PsnRate = 0.2m },
                };
                model.LateFeePsnFeeInfoModelList.Add(feeInfo);
            }
            service.AddLateFeeInfo(model);

            // The first argument is a row filter and the second an ordering, so the result has one
            // row per month and SSTYPE: 2 × 2 = 4.
            DataTable rows = service.GetLateFeePsnFeeInfo("IDCARD = '110101198001010011'", "YEARMONTH, SSTYPE").Tables[0];
            Assert.Equal(4, rows.Rows.Count);
            Assert.Equal(540m, Convert.ToDecimal(rows.Select("YEARMONTH = 201302 AND SSTYPE = '21'")[0]["CORP_MONEY"]));

            // Reading back by PSNSN gives the two months in order, each with its details rebuilt,
            // so the 50 entered for SSTYPE 30 comes back on the first month.
            LateFeePsnModel read = service.GetLateFeeModel(psnSN, 0);
            Assert.Equal(2, read.LateFeePsnFeeInfoModelList.Count);
            Assert.Equal("201301", read.LateFeePsnFeeInfoModelList[0].YEARMONTH);
            Assert.Equal(50m, read.LateFeePsnFeeInfoModelList[0].LateFeePsnFeeInfoDetailList.Find(d => d.SSTYPE == "30").CORP_MONEY);

            List<string> ids = read.LateFeePsnFeeInfoModelList.ConvertAll(f => f.ID);
            // Marks both month records as exported; the query filtered on EXP_STATUS = 1 then
            // finds both of them.
            Assert.True(service.SetLateFeeExportStatus(ids, true, 1));
            Assert.Equal(2, service.QueryPsnLateFeeInfo("EXP_STATUS = 1", string.Empty, "1").Tables[0].Rows.Count);
            // Of the two PSNSNs asked about, only 31 has late-fee data, so only 31 comes back.
            Assert.Equal(new List<string> { "31" }, service.GetExistsPsnsn(new List<string> { "31", "32" }));

            // After this call with the two month IDs and "1", the ID-card query still returns two
            // rows. Only the following call, by PSNSN with "0", leaves the late-fee list empty.
            service.DeleteLateFeeInfoList(new List<string>(), ids, "1");
            Assert.Equal(2, service.GetLateFeePsnFeeInfo("IDCARD = '110101198001010011'", string.Empty).Tables[0].Rows.Count);
            service.DeleteLateFeeInfoList(new List<string> { "31" }, new List<string>(), "0");
            Assert.Empty(service.GetLateFeeList(string.Empty, string.Empty).Tables[0].Rows);
        }

        [Fact]
        public void RetiredPersonsOfABankruptCorporationAreImportedQueriedAndSaved()
        {
            // Clears the four retirement tables so the import starts with no corporation and no
            // persons.
            Execute("DELETE FROM M_TC_RETIRECORP", "DELETE FROM M_TC_RETIREPERSON", "DELETE FROM M_TC_RETIREPERSON_GYR", "DELETE FROM M_TC_RETIREPERSON_FEE");
            ITCRetireService service = Service<ITCRetireService>("TCRetireService");
            // The import file is a DataSet whose corporation table and person table are named by
            // the caller, here DWXX and GRYLXX. Person rows carry no corporation column, yet both
            // come back later under DJ001, the file's one DWXX row.
            DataSet file = new DataSet();
            DataTable corp = file.Tables.Add("DWXX");
            corp.Columns.AddRange(new[] { new DataColumn("DJZH"), new DataColumn("DWDM"), new DataColumn("DWMC") });
            corp.Rows.Add("DJ001", "DM001", "破产企业甲");
            DataTable psn = file.Tables.Add("GRYLXX");
            psn.Columns.AddRange(new[] { new DataColumn("BZHM"), new DataColumn("XM"), new DataColumn("BXH"), new DataColumn("TXRQ") });
            psn.Rows.Add("110101195001010011", "李四", "B01", "20100501");
            psn.Rows.Add("110101195201010022", "王五", "B02", "20120301");

            string log;
            service.ImportRetirePersonInfo(file, "DWXX", "GRYLXX", "1", out log);
            Assert.Contains("李四", log);
            // A second import of the same file does not double the persons: the count below is
            // still 2.
            service.ImportRetirePersonInfo(file, "DWXX", "GRYLXX", "1", out log);

            Assert.Equal("破产企业甲", service.GetAllRetireCorpInfo().Tables[0].Rows[0]["DWMC"]);
            DataSet all = service.GetAllRetirePersonInfo("DJ001", string.Empty, string.Empty, false, string.Empty, string.Empty, string.Empty, string.Empty);
            Assert.Equal(2, all.Tables["GRYLXX"].Rows.Count);
            // With the range 20110101 to 20121231, one of the two persons is returned; of the two
            // TXRQ values, only 20120301 lies in that range.
            Assert.Equal(1, service.GetAllRetirePersonInfo("DJ001", string.Empty, string.Empty, false, string.Empty, string.Empty, "20110101", "20121231").Tables["GRYLXX"].Rows.Count);

            // The import gave each person a PSNSN, and that value links the person row to its rows
            // in GYR and GRYLXX_FEE.
            DataRow li = all.Tables["GRYLXX"].Select("BZHM = '110101195001010011'")[0];
            string psnSN = li["PSNSN"].ToString();
            li["GYRS"] = 1;
            li["ZYQX"] = "01";
            DataRow gyr = all.Tables["GYR"].NewRow();
            gyr["PSNSN"] = li["PSNSN"];
            gyr["GYRBZHM"] = "110101195501010033";
            gyr["GYRXM"] = "李妻";
            all.Tables["GYR"].Rows.Add(gyr);
            DataRow fee = all.Tables["GRYLXX_FEE"].NewRow();
            fee["PSNSN"] = li["PSNSN"];
            fee["ITEM"] = "XLF";
            fee["FEE"] = "120";
            all.Tables["GRYLXX_FEE"].Rows.Add(fee);
            // Saves the edited DataSet for the listed PSNSN only, including the new GYR and fee
            // child rows.
            service.SavePCPersonInfo(all, new List<string> { psnSN }, "1");

            // Passing true returns only the person saved above, out of the two imported, together
            // with that person's child rows.
            DataSet forExport = service.GetAllRetirePersonInfo("DJ001", string.Empty, string.Empty, true, string.Empty, string.Empty, string.Empty, string.Empty);
            Assert.Equal(1, forExport.Tables["GRYLXX"].Rows.Count);
            // Rows.Find throws when a table has no primary key, so this lookup also shows that GYR
            // is keyed on PSNSN plus GYRBZHM.
            Assert.Equal("李妻", forExport.Tables["GYR"].Rows.Find(new object[] { psnSN, "110101195501010033" })["GYRXM"]);
            Assert.Equal("120", forExport.Tables["GRYLXX_FEE"].Rows[0]["FEE"].ToString());
            // After the person is marked exported, it is still returned by the same query, and its
            // EXP_STATUS reads 1.
            service.UpdateExportStatus(new List<string> { psnSN }, true);
            Assert.Equal(1, Convert.ToInt32(service.GetAllRetirePersonInfo("DJ001", string.Empty, string.Empty, true, string.Empty, string.Empty, string.Empty, string.Empty)
                .Tables["GRYLXX"].Rows[0]["EXP_STATUS"]));
        }

        [Fact]
        public void HandedOverPersonsAreMatchedToTheCorporationsPersonsAndUnknownOnesAreLeftOut()
        {
            // Sets up corporation DJ008 with one department and one person whose BXH is held only
            // in M_PERSON_SIXIAN, so the query below has to join that table to show it.
            Execute("DELETE FROM M_CORPORATION_COMMON", "DELETE FROM M_DEPARTMENT", "DELETE FROM M_PERSON_COMMON", "DELETE FROM M_PERSON_SIXIAN",
                "DELETE FROM M_PERSON_SHHYJ_NEW", "DELETE FROM M_PERSON_SHHYJ_FEE",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE) VALUES (8, 'DJ008', '移交单位', '10')",
                "INSERT INTO M_DEPARTMENT (ID, CORP_BELONG, NAME) VALUES (80, 8, '本部')",
                "INSERT INTO M_PERSON_COMMON (PSNSN, IDCARD, NAME, DEPT_ID, CORPSN) VALUES (41, '110101195301010044', '赵六', 80, 8)",
                "INSERT INTO M_PERSON_SIXIAN (PSNSN, BXH) VALUES (41, 'BX41')");
            ITCRetireService service = Service<ITCRetireService>("TCRetireService");
            Assert.Equal("8", service.GetCorpSNBySSN("DJ008"));
            // An unknown SSN gives an empty string, not null.
            Assert.Equal(string.Empty, service.GetCorpSNBySSN("DJ999"));

            DataSet file = new DataSet();
            DataTable corp = file.Tables.Add("DWXX");
            corp.Columns.Add("DJZH");
            corp.Rows.Add("DJ008");
            DataTable psn = file.Tables.Add("GRYLXX");
            psn.Columns.AddRange(new[] { new DataColumn("BZHM"), new DataColumn("XM"), new DataColumn("ZFZT"), new DataColumn("ZCQX"), new DataColumn("SHYY") });
            psn.Rows.Add("110101195301010044", "赵六", "1", "01", "社会化移交");
            // This ID card belongs to no person of the corporation: the import leaves that row out
            // and names the ID card in its log.
            psn.Rows.Add("110101195301010099", "不在册", "1", "01", "社会化移交");
            string log;
            service.ImportSHHPersonInfo(file, "DWXX", "GRYLXX", "1", out log);
            Assert.Contains("110101195301010099", log);

            // Found by ID card, the stored person carries BXH from M_PERSON_SIXIAN and the
            // corporation's name. It is the only row because the unknown person was never stored.
            DataSet ds = service.GetAllSHHYJPersonInfo(string.Empty, "110101195301010044", string.Empty, string.Empty, string.Empty, string.Empty, "ptdw");
            DataRow row = ds.Tables["BASETABLE"].Rows[0];
            Assert.Equal("BX41", row["BXH"]);
            Assert.Equal("移交单位", row["DWMC"]);
            Assert.Equal(1, ds.Tables["BASETABLE"].Rows.Count);

            // When the file names an SSN with no corporation, the import throws ArgumentException
            // instead of logging the problem.
            corp.Rows[0]["DJZH"] = "DJ999";
            Assert.Throws<ArgumentException>(() => service.ImportSHHPersonInfo(file, "DWXX", "GRYLXX", "1", out log));
        }
    }
}
