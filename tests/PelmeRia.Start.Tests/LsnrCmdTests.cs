// LsnrCmd serving the PelmeRia services from its shipped remoting config, reached as the Loader
// reaches it with Remoting=true: the URI from the shipped Loader remoting config, through ServiceAccess;
// the jobs through the facades in an AppDomain on that config, as the Loader's forms call them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Xml;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.DatabaseUpdate;
using Zalvovik.PelmeRia.DataCollection.Facade;
using Zalvovik.PelmeRia.DataCollection.IService;
using Zalvovik.PelmeRia.DataCollection.LateFeeModel;
using Zalvovik.PelmeRia.DataCollection.ServiceFactory;
using Zalvovik.PelmeRia.DataCollection.SGBXFacade;
using ExchangeFacade = Zalvovik.PelmeRia.DataCollection.SGBXFacade.ExchangeFacade;

namespace PelmeRia.Start.Tests
{
    /// <summary>
    /// LsnrCmd on a database made from the shipped scripts beside it (one already there is put aside
    /// and put back), with the company and person a user enters; and an AppDomain on the shipped
    /// Loader remoting config in which the jobs run.
    /// </summary>
    public sealed class LsnrCmdHost : IDisposable
    {
        /// <summary>
        /// Shared by the seeded person row and the late-fee jobs; as a const it is compiled into
        /// RemotingJobs, so the Loader domain needs no reference to this fixture to use it.
        /// </summary>
        public const string IdCard = "110101198001010010";

        /// <summary>
        /// Any existing file here is moved aside as .aside by the constructor; Dispose deletes this
        /// one and moves the copy back.
        /// </summary>
        private readonly string database = Path.Combine(Bin, "zennomex.sdf");
        /// <summary>
        /// Standard input and output are redirected so the constructor can read the prompt and
        /// Dispose can answer it.
        /// </summary>
        private readonly Process host;
        public readonly AppDomain Loader;
        public readonly string Prompt;

        public static string Bin
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// The database must have its schema and seed rows before LsnrCmd starts, and the Loader
        /// domain is made only after the host has printed its prompt.
        /// </summary>
        public LsnrCmdHost()
        {
            if (File.Exists(database))
            {
                File.Move(database, database + ".aside");
            }
            // SqlCeEngine.CreateDatabase fails when the file already exists, hence the move aside
            // above; the new file stays empty until the update below runs.
            new SqlCeEngine("Data Source=" + database).CreateDatabase();
            // Both point at Bin before the update and before the host starts, so paths resolved
            // against DataDirectory or the current directory land beside the new file.
            AppDomain.CurrentDomain.SetData("DataDirectory", Bin);
            Environment.CurrentDirectory = Bin;
            string message;
            new DatabaseUpdate().UpdateDataBase(out message);
            // Seeds company 7 and person 11 of company 7, the keys RemotingJobs passes as
            // DeclareCorp and PsnSN.
            using (SqlCeConnection conn = new SqlCeConnection("Data Source=" + database))
            {
                conn.Open();
                // The company and the person that 单位/人员录入 enter.
                foreach (string sql in new[] {
                    "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, CORPTYPE, STATUS) VALUES (7, '110112000007', '测试单位', '10', 1)",
                    "INSERT INTO M_PERSON_COMMON (PSNSN, CORPSN, IDCARD, NAME, SEX, BIRTH, STATUS) VALUES (11, 7, '" + IdCard + "', '张三', '1', 19800101, 1)" })
                {
                    new SqlCeCommand(sql, conn).ExecuteNonQuery();
                }
            }
            // Started after seeding so it serves a full database; UseShellExecute must be false
            // for the standard streams to be redirected.
            host = Process.Start(new ProcessStartInfo("mono", "Zalvovik.PelmeRia.DataCollection.LsnrCmd.exe")
            {
                WorkingDirectory = Bin,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            // The host prints its prompt once the channel listens.
            Prompt = host.StandardOutput.ReadLine();
            // The remoting config, not the test domain's own, governs this domain; ApplicationBase
            // Bin lets it load RemotingJobs from the same assembly.
            Loader = AppDomain.CreateDomain("Loader", null, new AppDomainSetup
            {
                ApplicationBase = Bin,
                ConfigurationFile = Path.Combine(Bin, "Zalvovik.PelmeRia.DataCollection.Loader.Remoting.config")
            });
        }

        /// <summary>
        /// Each read creates a new RemotingJobs in the Loader domain and returns a proxy; the jobs
        /// hold no fields, so what one call leaves for the next lives only in the database.
        /// </summary>
        public RemotingJobs Jobs
        {
            get { return (RemotingJobs)Loader.CreateInstanceAndUnwrap(typeof(RemotingJobs).Assembly.FullName, typeof(RemotingJobs).FullName); }
        }

        public void Dispose()
        {
            AppDomain.Unload(Loader);
            // An empty line answers the host's exit prompt; after ten seconds without exit the
            // process is killed.
            host.StandardInput.WriteLine();
            if (!host.WaitForExit(10000))
            {
                host.Kill();
            }
            // The file is deleted only once the host has stopped, then any set-aside copy takes
            // its place again.
            File.Delete(database);
            if (File.Exists(database + ".aside"))
            {
                File.Move(database + ".aside", database);
            }
        }
    }

    /// <summary>
    /// Runs in the Loader's AppDomain: the facade calls the forms make, their services in LsnrCmd.
    /// </summary>
    public class RemotingJobs : MarshalByRefObject
    {
        /// <summary>预登记单位信息录入, then 查询: the list of companies and the chosen one.</summary>
        public DataTable Preregister()
        {
            PreregistrationFacade facade = new PreregistrationFacade();
            // This lookup supplies the table the new row is made on, so the row has the columns
            // AddCorporation expects.
            DataSet corp = facade.GetCorporationInfo("", "R1234567");
            DataRow row = corp.Tables[0].NewRow();
            row["ORGCODE"] = "R1234567";
            row["NAME"] = "远程预登记单位";
            row["ZIP"] = "100010";
            row["CORPTYPE"] = "10";
            row["SSTYPE"] = "10,21,30,40";
            corp.Tables[0].Rows.Add(row);
            string message;
            // A refused save throws with the service's message, so the test reports why instead of
            // failing at the lookup below.
            if (!facade.AddCorporation(corp, out message))
            {
                throw new InvalidOperationException(message);
            }
            // The new CORPSN is not known beforehand: all companies are listed and the one with
            // this ORGCODE picked; with no match, indexing [0] throws.
            string corpsn = facade.GetCorporationInfo("", "").Tables[0].Select("ORGCODE = 'R1234567'")[0]["CORPSN"].ToString();
            return facade.GetCorporationInfo(corpsn, "").Tables[0];
        }

        /// <summary>JD 普通门（急）诊费用录入 保存, then the person's list of fees.</summary>
        public DataTable SaveOutpatientFee()
        {
            ExchangeFacade facade = new ExchangeFacade();
            string input = ((int)HandCraftDataSource.Input).ToString();
            // The fee points at the seeded company 7 and person 11; SN stays empty for the service
            // to assign, and the single detail's 120 equals FeeAmnt.
            ExchangeInfo fee = new ExchangeInfo
            {
                SN = "", DeclareCorp = "7", PsnSN = "11", MedicalType = "11", AreaFlag = "1", OtherCityType = "", MediOrg = "H001", ChargNo = "MZ0001",
                InhType = "", InhMode = "", FeeDate = "20240105", BillCount = "1", FeeAmnt = "120", Operator = "1", WaigouFlag = "0", DataSource = input
            };
            fee.ExchangeDetailInfoList.Add(new ExchangeDetailInfo { Item = "0100", Sum = "120", COUNT = 1 });
            facade.AddOrUpdateExchangeInfo(fee, null);
            return facade.GetExchangeInfo("11", "7", "11", input).Tables[0];
        }

        /// <summary>JD 生成审核单 for the person's saved outpatient fees: the approval table made and saved.</summary>
        public DataTable MakeOutpatientApproval()
        {
            ExchangeFacade facade = new ExchangeFacade();
            string input = ((int)HandCraftDataSource.Input).ToString();
            DataTable approve = new HandcraftDataTableInfo().CreateHandcraftApproveDataTable();
            string message;
            // Builds the approval from the saved fees matching these values, so it only has rows
            // after SaveOutpatientFee; the test expects one row of 120.
            facade.MakeApproveHasGroup("jd", "-1", "11", "7", "11", input, ref approve, out message);
            facade.AddApprove("1", approve, input);
            return approve;
        }

        /// <summary>工伤 门急诊费用录入(本埠) 保存, then the person's list of fees.</summary>
        public DataTable SaveWorkInjuryFee()
        {
            VALLENORExchangeFacade facade = new VALLENORExchangeFacade();
            string gs = ((int)VALLENORTypeEnum.GS).ToString();
            VALLENORExchangeInfo fee = new VALLENORExchangeInfo
            {
                SN = "", DeclareCorp = "7", PsnSN = "11", MedicalType = "11", AreaFlag = "1", OtherCityType = "", Specialtype = "", MediOrg = "H001",
                DiagInhNo = "GSMZ0001", ChargNo = "GSMZ0001", InhType = "", InhMode = "", FeeDate = "20240105", BillCount = "1", FeeAmnt = "66",
                Operator = "1", GS_Card = "GS0001", IsGS = gs
            };
            fee.ExchangeDetailInfoList.Add(new ExchangeDetailInfo { Item = "01", Sum = "66", COUNT = 1 });
            // The work-injury facade saves a list; IsGS carries the GS type, and the listing below
            // filters by the same type.
            facade.AddOrUpdateExchangeInfo(new List<VALLENORExchangeInfo> { fee });
            return facade.GetExchangeInfo("11", "7", "11", gs, "1").Tables[0];
        }

        /// <summary>欠费月补录 of two months, then the late-fee list.</summary>
        public DataTable SaveLateFeeMonths()
        {
            LateFeeFacade facade = new LateFeeFacade();
            // PSNSN comes from the ID card lookup, not a written-in number, and goes on the model
            // and on each month's row.
            int psnSN = facade.GetPsnSnByIDCard(LsnrCmdHost.IdCard);
            LateFeePsnModel model = new LateFeePsnModel { CORPSN = "7", PSNSN = psnSN.ToString(), IDCARD = LsnrCmdHost.IdCard, NAME = "张三", WORKDATE = "20000101", OPERATOR = "1" };
            model.LateFeePsnFeeInfoModelList = new List<LateFeePsnFeeInfoModel>();
            // Two months, each with one company amount of 1000: the list row should show
            // CORP_MONEY 2 × 1000 = 2000 and the later month as ENDMONTH.
            foreach (string month in new[] { "201301", "201302" })
            {
                LateFeePsnFeeInfoModel feeInfo = new LateFeePsnFeeInfoModel { PSNSN = model.PSNSN, YEARMONTH = month, FEEREASON = "401", FEEPSNTYPE = "1", SALARY = 5000, ID = string.Empty, OPERATOR = "1" };
                feeInfo.LateFeePsnFeeInfoDetailList = new List<LateFeePsnFeeInfoDetail>
                {
                    new LateFeePsnFeeInfoDetail { SSTYPE = "10", FEEBASE = 5000, CORP_MONEY = 1000, PSN_MONEY = 400, CorpRate = 20, PsnRate = 8 }
                };
                model.LateFeePsnFeeInfoModelList.Add(feeInfo);
            }
            facade.AddLateFeeInfo(model);
            return facade.GetLateFeeList("IDCARD = '" + LsnrCmdHost.IdCard + "'", string.Empty).Tables[0];
        }

        /// <summary>The person's late-fee months, as the late-fee screens read them back.</summary>
        public LateFeePsnModel LateFeeMonths()
        {
            LateFeeFacade facade = new LateFeeFacade();
            return facade.GetLateFeeModel(facade.GetPsnSnByIDCard(LsnrCmdHost.IdCard), 0);
        }

        /// <summary>A list whose condition names no column of it: the service's SQL fails.</summary>
        public void ListLateFeesByAMissingColumn()
        {
            // The condition reaches the service's SQL, so the statement fails inside LsnrCmd and
            // its SqlCeException must travel back through remoting.
            new LateFeeFacade().GetLateFeeList("NO_SUCH_COLUMN = 1", string.Empty);
        }
    }

    /// <summary>
    /// IClassFixture gives all tests here one LsnrCmdHost, made before the first and disposed after
    /// the last, so rows saved by one test stay for the others.
    /// </summary>
    public class LsnrCmdTests : IClassFixture<LsnrCmdHost>
    {
        private readonly LsnrCmdHost host;

        public LsnrCmdTests(LsnrCmdHost host)
        {
            this.host = host;
        }

        /// <summary>The value of an appSettings key in the Loader's remoting config.</summary>
        private static string RemotingSetting(string key)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(LsnrCmdHost.Bin, "Zalvovik.PelmeRia.DataCollection.Loader.Remoting.config"));
            // Read as XML because the test domain runs on its own config; a missing key makes
            // SelectSingleNode return null and .Value throw.
            return doc.SelectSingleNode("configuration/appSettings/add[@key='" + key + "']/@value").Value;
        }

        [Fact]
        public void LsnrCmdServesTheUserServiceOverTcp()
        {
            Assert.Equal("Press any key to exit......", host.Prompt);
            Assert.Equal("true", RemotingSetting("Remoting"));

            // True selects remoting, as the setting asks, with the URI from the UserService key;
            // the proxy check shows the service is not a local object.
            IUserService service = ServiceAccess.CreateObject<IUserService>(true, RemotingSetting("UserService"));
            DataSet operatorDataSet;

            Assert.True(RemotingServices.IsTransparentProxy(service));
            Assert.True(service.CheckLogin("Admin", "admin", out operatorDataSet));
            Assert.Equal("管理员", operatorDataSet.Tables[0].Rows[0]["NAME"]);
        }

        [Fact]
        public void APreregisteredCompanyIsSavedAndFoundOverRemoting()
        {
            DataRow corp = (DataRow)Assert.Single(host.Jobs.Preregister().Rows);
            Assert.Equal("远程预登记单位", corp["NAME"]);
            Assert.Equal("100010", corp["ZIP"]);
        }

        [Fact]
        public void FeesWithTheirDetailsAreSavedListedAndApprovedOverRemoting()
        {
            // Save first, then approval: the approval is built from this fee, so its single row
            // carries the same 120.
            DataTable outpatient = host.Jobs.SaveOutpatientFee();
            Assert.Equal("MZ0001", ((DataRow)Assert.Single(outpatient.Rows))["CHARGE_NO"]);
            Assert.Equal(120m, Convert.ToDecimal(outpatient.Rows[0]["FEE_AMNT"]));
            Assert.Equal(120m, Convert.ToDecimal(((DataRow)Assert.Single(host.Jobs.MakeOutpatientApproval().Rows))["FEE_AMNT"]));

            DataTable workInjury = host.Jobs.SaveWorkInjuryFee();
            Assert.Equal("GS0001", ((DataRow)Assert.Single(workInjury.Rows))["GS_CARD"]);
            Assert.Equal(66m, Convert.ToDecimal(workInjury.Rows[0]["FEE_AMNT"]));
        }

        [Fact]
        public void LateFeeMonthsAreSavedAndReadBackOverRemoting()
        {
            DataRow listed = (DataRow)Assert.Single(host.Jobs.SaveLateFeeMonths().Rows);
            Assert.Equal(2000m, Convert.ToDecimal(listed["CORP_MONEY"]));
            Assert.Equal("201302", listed["ENDMONTH"].ToString());

            LateFeePsnModel read = host.Jobs.LateFeeMonths();
            Assert.Equal(new[] { "201301", "201302" }, read.LateFeePsnFeeInfoModelList.Select(f => f.YEARMONTH).ToArray());
            Assert.Equal(1000m, read.LateFeePsnFeeInfoModelList[1].LateFeePsnFeeInfoDetailList.Single().CORP_MONEY);
        }

        [Fact]
        public void AnSqlErrorInTheServiceReachesTheCallerWithItsMessage()
        {
            // Assert.Throws matches the exact type, so the exception reaching the test must be the
            // SqlCeException itself, not a wrapper around it.
            SqlCeException error = Assert.Throws<SqlCeException>(() => host.Jobs.ListLateFeesByAMissingColumn());
            Assert.Contains("NO_SUCH_COLUMN", error.Message);
        }
    }
}
