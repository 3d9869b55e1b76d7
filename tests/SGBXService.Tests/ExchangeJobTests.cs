/*
 * Tests for the claim-exchange services, each obtained through TestDatabase.Service from an
 * appSettings key and run against one database that every test shares. Each test first calls
 * SeedPersonAndCorp so that it starts from the same person and corporation. It then inserts any
 * extra rows it needs with raw SQL, calls the service, and checks the DataTables or DataSets that
 * come back. The first test follows one claim from entry through approval to export. The other
 * tests set up approvals, imported pay results, deletions and contact links directly in the
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;

namespace SGBXService.Tests
{
    /// <summary>
    /// The exchange jobs, each through the service the config key names ("Type,Assembly" → ServiceAccess).
    /// </summary>
    public class ExchangeJobTests
    {
        /// <summary>
        /// Clears the exchange, approval, person, corporation, link, pay, refuse and medical
        /// tables, then inserts person 11 in corporation 7 with SSN '1100007'. The deletes must run
        /// before the inserts so the key values cannot collide with rows left by an earlier test.
        /// The M_VALLENOR tables are not cleared here, so the tests that use them delete those rows
        /// themselves.
        /// </summary>
        private static void SeedPersonAndCorp()
        {
            TestDatabase.Execute("DELETE FROM M_EXCHANGE_RECORD", "DELETE FROM M_EXCHANGE_DETAIL", "DELETE FROM M_EXCHANGE_PERSONPAY",
                "DELETE FROM M_APPROVE_TABLE_RECORD", "DELETE FROM M_PERSON_COMMON", "DELETE FROM M_CORPORATION_COMMON", "DELETE FROM S_LINK",
                "DELETE FROM M_CHARGE_PAY_INFO", "DELETE FROM M_CHARGE_REFUSE_INFO", "DELETE FROM M_PERSON_MEDICAL",
                "INSERT INTO M_PERSON_MEDICAL (PSNSN, MEDPSNTYPE) VALUES (11, '11')",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME, STATUS) VALUES (7, '1100007', '测试单位', 1)",
                "INSERT INTO M_PERSON_COMMON (PSNSN, CORPSN, IDCARD, NAME, SEX, BIRTH, STATUS) VALUES (11, 7, '110101198001010011', '张三', '1', 19800101, 1)");
        }

        [Fact]
        public void InpatientClaimIsEnteredApprovedAndExportedWithItsFees()
        {
            SeedPersonAndCorp();
            IExchangeService service = TestDatabase.Service<IExchangeService>("ExchangeService");
            // The data source is passed as the enum's integer value in text form. The same string
            // is used for entry, the query, approval-table creation and approval, so all four
            // refer to one data source.
            string input = ((int)HandCraftDataSource.Input).ToString();
            ExchangeInfo claim = new ExchangeInfo
            {
                DeclareCorp = "7", PsnSN = "11", MedicalType = "21", AreaFlag = "1", MediOrg = "H001", ChargNo = "FP001", DiagInhNo = "ZY01",
                StartDate = "20240101", EndDate = "20240110", FeeDate = "20240110", BillCount = "1", FeeAmnt = "300", WaigouFlag = "0", DataSource = input
            };
            // The two item sums, 200 and 100, add up to FeeAmnt 300. The assertions below expect
            // item 0100 to be counted in WEST_FEE_AMNT and item 1000 in TEST_FEE_AMNT.
            claim.ExchangeDetailInfoList.Add(new ExchangeDetailInfo { Item = "0100", Sum = "200", COUNT = 1 });
            claim.ExchangeDetailInfoList.Add(new ExchangeDetailInfo { Item = "1000", Sum = "100", COUNT = 1 });

            // The test expects the service to write the new record's SN back onto the claim object
            // it was given.
            service.AddOrUpdateExchangeInfo(new List<ExchangeInfo> { claim }, null);
            Assert.False(string.IsNullOrEmpty(claim.SN));
            // Before approval, the query by person, corporation, medical type and data source
            // should find exactly the claim just entered.
            Assert.Single(service.GetExchangeInfo("11", "7", "21", input).Tables[0].Rows);

            // 生成审批表并保存
            DataTable approve = new HandcraftDataTableInfo().CreateHandcraftApproveDataTable(input);
            string error;
            // The approval table is filled through ref and any problem is reported through error.
            // An empty error together with one row holding 300 total and 200 west fees shows the
            // detail items were summed.
            service.MakeApproveHasGroup("ptdw", "7", "11", "7", "21", input, ref approve, out error);
            Assert.Equal(string.Empty, error);
            Assert.Single(approve.Rows);
            Assert.Equal(300m, Convert.ToDecimal(approve.Rows[0]["FEE_AMNT"]));
            Assert.Equal(200m, Convert.ToDecimal(approve.Rows[0]["WEST_FEE_AMNT"]));
            service.AddApprove("1", approve, input);
            // After AddApprove the same query returns no rows. The test expects this query to list
            // only claims not yet on an approval table.
            Assert.Empty(service.GetExchangeInfo("11", "7", "21", input).Tables[0].Rows);

            // 导出住院手工理赔数据并读回
            DataTable export = new HandcraftDataTableInfo().CreateHandcraftInhsExportDataTable();
            // The export is filled through ref for corporation 7. Its fields must come from the
            // seeded person (ID card), from the claim (hospital code, total) and from item 1000
            // (TEST_FEE_AMNT).
            service.MakeInHospitalHandcraftExportData(string.Empty, "7", "7", "ptdw", ref export);
            Assert.Single(export.Rows);
            DataRow row = export.Rows[0];
            Assert.Equal("110101198001010011", row["ID_CARD"].ToString());
            Assert.Equal("H001", row["HOS_CODE"].ToString());
            Assert.Equal(300m, Convert.ToDecimal(row["FEE_AMNT"]));
            Assert.Equal(100m, Convert.ToDecimal(row["TEST_FEE_AMNT"]));
        }

        [Fact]
        public void AClaimOfAnInactivePersonStillGetsItsApprovalRowWithItsItemTotals()
        {
            SeedPersonAndCorp();
            // Setting STATUS to 0 makes the seeded person inactive. One ordinary record with
            // DATASOURCE '0' and one VALLENOR record with ISGS 1 are added, each with a single 300
            // detail item.
            TestDatabase.Execute("DELETE FROM M_VALLENOR_EXCHANGE_RECORD", "DELETE FROM M_VALLENOR_EXCHANGE_DETAIL", "UPDATE M_PERSON_COMMON SET STATUS = 0",
                "INSERT INTO M_EXCHANGE_RECORD (SN, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, MEDI_ORG, CHARGE_NO, BILL_COUNT, FEE_AMNT, FEE_DATE, START_DATE, END_DATE, DATASOURCE, OPDATE) " +
                    "VALUES ('6101', 11, 7, '21', '1', 'H001', 'C1', 1, 300, 20240110, 20240101, 20240110, '0', 20240110)",
                "INSERT INTO M_EXCHANGE_DETAIL (SN, ITEM, SUM, AMOUNT) VALUES ('6101', '0100', 300, 1)",
                "INSERT INTO M_VALLENOR_EXCHANGE_RECORD (SN, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, ISGS, MEDI_ORG, CHARGE_NO, BILL_COUNT, FEE_AMNT, FEE_DATE, START_DATE, END_DATE, OPDATE) " +
                    "VALUES ('6102', 11, 7, '21', '1', 1, 'H001', 'C2', 1, 300, 20240110, 20240101, 20240110, 20240110)",
                "INSERT INTO M_VALLENOR_EXCHANGE_DETAIL (SN, ITEM, SUM, AMOUNT) VALUES ('6102', '0100', 300, 1)");
            string error;

            // "0" matches the DATASOURCE of the inserted ordinary record, so that record is the
            // one grouped into the approval row.
            DataTable approve = new HandcraftDataTableInfo().CreateHandcraftApproveDataTable("0");
            TestDatabase.Service<IExchangeService>("ExchangeService").MakeApproveHasGroup("ptdw", "7", "11", "7", "21", "0", ref approve, out error);
            // Assert.Single returns the only row, which is then cast to read its column. The
            // single row shows the inactive status did not drop the claim.
            Assert.Equal(300m, Convert.ToDecimal(((DataRow)Assert.Single(approve.Rows))["WEST_FEE_AMNT"]));
            DataTable gsApprove = new VALLENORHandcraftDataTableInfo().CreateVALLENORHandcraftApproveDataTable();
            // The VALLENOR service takes "1" in the same argument position, matching ISGS 1 on the
            // inserted record.
            TestDatabase.Service<IGSSYExchangeService>("VALLENORExchangeService").MakeApproveHasGroup("ptdw", "7", "11", "7", "21", "1", ref gsApprove, out error);
            Assert.Equal(300m, Convert.ToDecimal(((DataRow)Assert.Single(gsApprove.Rows))["FEE_AMNT"]));
        }

        [Fact]
        public void TheApprovalHistoryOfAllDeclarationDataListsAWorkInjuryApproval()
        {
            SeedPersonAndCorp();
            // Approval 7021 has ISGS 1, and exchange record 7121 points to it through
            // APPROVE_TAB_NO. This gives the history query one work-injury approval that has a
            // claim attached.
            TestDatabase.Execute("DELETE FROM M_VALLENOR_EXCHANGE_RECORD", "DELETE FROM M_VALLENOR_EXCHANGE_DETAIL", "DELETE FROM M_VALLENOR_APPROVE_TABLE_RECORD",
                "INSERT INTO M_VALLENOR_APPROVE_TABLE_RECORD (SN, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, ISGS, STATUS, EXP_STATUS, OPDATE) VALUES ('7021', 11, 7, '21', '1', 1, 1, 0, 20240110120000)",
                "INSERT INTO M_VALLENOR_EXCHANGE_RECORD (SN, APPROVE_TAB_NO, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, ISGS, MEDI_ORG, CHARGE_NO, BILL_COUNT, FEE_AMNT, FEE_DATE, START_DATE, END_DATE, OPDATE) " +
                    "VALUES ('7121', 7021, 11, 7, '21', '1', 1, 'H001', 'C21', 1, 300, 20240110, 20240101, 20240110, 20240110)");
            DataTable approve = new VALLENORHandcraftDataTableInfo().CreateVALLENORHandcraftApproveDataTable();
            string error;

            // Only the corporation and the two "-1" arguments are filled in; every other filter
            // argument is an empty string.
            TestDatabase.Service<IGSSYExchangeService>("VALLENORExchangeService").QueryApproveHistory("ptdw", "", "", "7", "", "", "", "-1", "-1", ref approve, out error);

            Assert.Equal(string.Empty, error);
            Assert.Equal("7021", ((DataRow)Assert.Single(approve.Rows))["SN"].ToString());
        }

        [Fact]
        public void AnImportedGSPayResultIsFoundByPayDetailAndRefuse()
        {
            SeedPersonAndCorp();
            IGSSYExchangeService service = TestDatabase.Service<IGSSYExchangeService>("VALLENORExchangeService");
            DataTable pay = new DataTable("ChargePay");
            // These columns of the ChargePay table are what the import reads; MC_CHARGE_NO carries
            // the charge number used later as the lookup key.
            foreach (string column in new[] { "MC_CHARGE_NO", "NAME", "IDCARD", "CHARGE_TYPE", "FEE_DATE", "Inh_In_Date", "Inh_Out_Date", "MI_NAME", "Pay_Date", "FEE_AMNT", "TCZFJE", "JFJE", "GRFDJE", "ZFDX" })
            {
                pay.Columns.Add(column);
            }
            pay.Rows.Add("JS001", "张三", "110101198001010011", "住院", "2024-01-10", "2024-01-01", "2024-01-10", "某医院", "2024-02-01", "300", "250", "20", "30", "单位");
            DataTable refuse = new DataTable("ChargeRefuse");
            foreach (string column in new[] { "EXCHANGEID", "ITEMNAME", "SUM", "REASON" })
            {
                refuse.Columns.Add(column);
            }
            // EXCHANGEID "JS001" ties this refusal to the pay row's MC_CHARGE_NO.
            refuse.Rows.Add("JS001", "床位费", "20", "超标准");
            DataSet import = new DataSet();
            import.Tables.Add(pay);
            import.Tables.Add(refuse);

            string message;
            // "1100007" is the seeded corporation's SSN. The message is passed as the assertion
            // text so that a failed import shows the reason.
            Assert.True(service.ImportVALLENORHuipanInfo(import, "1100007", VALLENORTypeEnum.GS, out message), message);

            // 工伤支付信息查询：第10项为工伤标识
            DataSet detail = service.QueryPay_Detail(new[] { "1100007", "", "", "", "", "", "", "", "", "1" }, "ptdw", out message);
            Assert.Equal(string.Empty, message);
            DataRow payRow = detail.Tables["Pay_Detail"].Rows[0];
            Assert.Equal("JS001", payRow["MC_CHARGE_NO"].ToString());
            // SUMMARY is expected to equal the imported FEE_AMNT of 300.
            Assert.Equal(300m, Convert.ToDecimal(payRow["SUMMARY"]));
            // The refusal is looked up by the charge number, not by the corporation.
            DataRow refuseRow = service.QueryPay_Refuse("JS001", out message).Tables[0].Rows[0];
            Assert.Equal("床位费", refuseRow["REFUSE_ITEM"].ToString());
            Assert.Equal(20m, Convert.ToDecimal(refuseRow["REFUSE_SUM"]));
        }

        [Fact]
        public void DeletingAnApprovedClaimKeepsItsFees()
        {
            SeedPersonAndCorp();
            // Approval 5021 has STATUS 1, and record 6021 belongs to it through APPROVE_TAB_NO, so
            // the claim counts as approved.
            TestDatabase.Execute("INSERT INTO M_APPROVE_TABLE_RECORD (SN, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, STATUS, EXP_STATUS, OPDATE) VALUES (5021, 11, 7, '21', '1', 1, 0, 20240110)",
                "INSERT INTO M_EXCHANGE_RECORD (SN, APPROVE_TAB_NO, PSNSN, DECLARE_CORP, MEDICAL_TYPE, AREA_FLAG, MEDI_ORG, CHARGE_NO, BILL_COUNT, FEE_AMNT, FEE_DATE, START_DATE, END_DATE, DATASOURCE, OPDATE) " +
                    "VALUES ('6021', 5021, 11, 7, '21', '1', 'H001', 'C21', 1, 100, 20240105, 20240101, 20240105, '0', 20240106)",
                "INSERT INTO M_EXCHANGE_DETAIL (SN, ITEM, SUM, AMOUNT) VALUES ('6021', '0100', 100, 1)");
            IExchangeService service = TestDatabase.Service<IExchangeService>("ExchangeService");

            service.DeleteExchangeInfo(new List<string> { "6021" });

            // The test expects the detail row to remain after deleting a claim that belongs to an
            // approval table.
            Assert.Single(service.GetExchangeDetailInfo("6021").Tables[0].Rows);
        }

        [Fact]
        public void LinkInfoSavedThroughTheFacadeInterfaceIsQueriedThroughBoth()
        {
            SeedPersonAndCorp();
            // 同一配置项ExchangeService，Facade（IService）与SGBXFacade（ISGBXService）各取其接口
            var facadeService = TestDatabase.Service<Zalvovik.PelmeRia.DataCollection.IService.IExchangeService>("ExchangeService");
            IExchangeService sgbxService = TestDatabase.Service<IExchangeService>("ExchangeService");

            Assert.True(facadeService.SaveLink(true, string.Empty, new[] { "7", "李四", "12345678" }));
            // The second save, for corporation 7, must replace the first one's phone number. The
            // query below reads the first row and expects the newer number there.
            Assert.True(sgbxService.SaveLink(false, "7", new[] { "7", "李四", "87654321" }));

            DataRow link = facadeService.QueryLinkInfoByCorp("7").Tables[0].Rows[0];
            Assert.Equal("87654321", link["LINKTEL"].ToString());
            DataRow medicalLink = sgbxService.GetMedicalLinkInfo("7", "7").Tables[0].Rows[0];
            Assert.Equal("李四", medicalLink["LinkName"].ToString());
            // The lookup returns the SSN inserted by SeedPersonAndCorp for corporation 7.
            Assert.Equal("1100007", facadeService.GetCorpSsnByCorpSn("7"));
        }
    }
}
