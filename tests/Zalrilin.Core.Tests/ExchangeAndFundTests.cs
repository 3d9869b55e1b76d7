/*
 * Runs the bill, approval and export flows through ExchangeFacade and the fee confirmation,
 * arrears, same-year and next-year student flows through FundFacade. Each facade is created
 * directly and finds its service from config. GivenAPersonOfCorporation7 clears every table these
 * flows touch and seeds one corporation and one person with appointed hospital 01001. Every test
 * starts from that state. Bill builds the header-plus-detail DataSet that AddOrUpdateDiagInfo
 * takes, with the header total derived from the detail amounts.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using Zalvovik.Zalrilin.DataCollection.Common.Data;
using Zalvovik.Zalrilin.DataCollection.Facade;

namespace Zalrilin.Core.Tests
{
    /// <summary>
    /// The jobs of ExchangeService and FundService, reached as the Zalrilin BizForm forms reach them: Zalrilin Facade facade → config
    /// "Type,Assembly" → ServiceAccess → OleDbService → ylyx.mdb made from the shipped scripts.
    /// </summary>
    public class ExchangeAndFundTests
    {
        /// <summary>
        /// This is the ID card of seeded person 1. The person and fee lookups find the person by
        /// it, and the approval barcode is expected to start with it.
        /// </summary>
        private const string IdCard = "110101196001010011";

        private static void GivenAPersonOfCorporation7()
        {
            // Every table that any test here writes to is cleared, so rows left by an earlier test
            // cannot change counts. FEECORP 7 on corporation 7 and HOSP_1 01001 on person 1 are
            // what the lookups below depend on.
            TestDatabase.Execute("DELETE FROM M_EXCHANGE_DETAIL", "DELETE FROM M_EXCHANGE_RECORD", "DELETE FROM M_APPROVE_TABLE_RECORD",
                "DELETE FROM M_PSNNOTINSTREET", "DELETE FROM M_YLYX_SJQK", "DELETE FROM M_NEXTYEAR_STUDENT",
                "DELETE FROM M_PSNAPPOINTEDHOSPITAL", "DELETE FROM M_PERSON", "DELETE FROM M_CORPORATION",
                "INSERT INTO M_CORPORATION (CORPSN, SSN, NAME, FEECORP, STATUS) VALUES (7, '1100007', '某街道', 7, 1)",
                "INSERT INTO M_PERSON (PSNSN, IDCARD, NAME, SEX, MEDPSNTYPE, FEEPSNTYPE, MEDICALSUBSIDY, FEEMETHOD, CORPSN, STATUS) " +
                "VALUES (1, '" + IdCard + "', '王五', '1', '15', '24', '000', '1', 7, 1)",
                "INSERT INTO M_PSNAPPOINTEDHOSPITAL (PSNSN, HOSP_1) VALUES (1, '01001')");
        }

        /// <summary>One outpatient bill of the person as the 61 entry form sends it (SN empty: new).</summary>
        private static DataSet Bill(string sn, string chargeNo, params decimal[] westernMedicineAmounts)
        {
            ExchangeInfo exchange = new ExchangeInfo();
            // Each row is opened with setNewRow and committed with addNewRow; the detail loop
            // below repeats the same sequence once per amount.
            exchange.setNewRow();
            // An empty SN makes a new bill. An existing SN edits that bill, as the first test does
            // in its second call.
            exchange.setSN(sn);
            exchange.setDECLARE_CORP("7");
            exchange.setPSNSN("1");
            exchange.setMEDICAL_TYPE("61");
            exchange.setAREA_FLAG("1");
            exchange.setMEDI_ORG("01001");
            exchange.setCHARGE_NO(chargeNo);
            exchange.setFEE_DATE("20240105");
            exchange.setBILL_COUNT("1");
            // The header total is the sum of the detail amounts, so 12.5 and 7.5 give 20, which
            // the test later reads back as Fee_Amnt.
            exchange.setFEE_AMNT(westernMedicineAmounts.Sum().ToString());
            exchange.setOPERATOR("1");
            exchange.setDataSource("0");
            exchange.setWaiGouFlag("0");
            exchange.addNewRow();
            ExchangeDetailInfo detail = new ExchangeDetailInfo();
            foreach (decimal amount in westernMedicineAmounts)
            {
                detail.setNewRow();
                // Every detail line uses item 0100, so several amounts form several rows of the
                // same item.
                detail.setITEM("0100");
                detail.setAMNT(amount);
                detail.addNewRow();
            }
            // The header table is added first and the detail table second.
            DataSet ds = new DataSet();
            ds.Tables.Add(exchange.getDataTable());
            ds.Tables.Add(detail.getDataTable());
            return ds;
        }

        [Fact]
        public void OutpatientBillIsEnteredFoundAgainAndEditedWhileNotApproved()
        {
            GivenAPersonOfCorporation7();
            ExchangeFacade facade = new ExchangeFacade();

            DataRow person = Assert.Single(facade.GetPersonByIdCard(IdCard).Tables[0].Rows.Cast());
            Assert.Equal("王五", person["PSN_NAME"]);
            // GetSpecialHospital takes a raw filter text built from the person's HOSP_1, which
            // here is (Mi_Code = '01001').
            Assert.Equal("定点医疗机构01001", facade.GetSpecialHospital("(Mi_Code = '" + person["HOSP_1"] + "')").Tables[0].Rows[0]["NAME"]);

            string errMsg;
            facade.AddOrUpdateDiagInfo(Bill("", "D-1", 12.5m, 7.5m), out errMsg);
            // An empty errMsg is the success signal of AddOrUpdateDiagInfo.
            Assert.Equal("", errMsg);

            // GetExchangeInfo for person 1 and type 61 lists bills not yet taken into an approval.
            // Medi_Org shows the hospital name and Medi_Org_Code keeps the code.
            DataRow bill = Assert.Single(facade.GetExchangeInfo("1", "61", "0").Tables[0].Rows.Cast());
            string sn = bill["SN"].ToString();
            Assert.Equal("定点医疗机构01001", bill["Medi_Org"]);
            Assert.Equal("01001", bill["Medi_Org_Code"]);
            Assert.Equal(20m, System.Convert.ToDecimal(bill["Fee_Amnt"]));
            // The two detail lines of 12.5 and 7.5 come back as one summary row of 20, so
            // GetDetailItem sums amounts of the same item.
            Assert.Equal(20m, System.Convert.ToDecimal(Assert.Single(facade.GetDetailItem(sn).Tables[0].Rows.Cast())["Summary"]));
            Assert.True(facade.IsDanJuHaoExists("D-1", ""));
            Assert.False(facade.IsDanJuHaoExists("D-1", sn));
            // CheckByChangeNo returns the SN of the bill holding the number; IsDanJuHaoExists
            // excuses the bill's own SN, as the previous line shows.
            Assert.Equal(sn, facade.CheckByChangeNo("D-1"));

            // Resending the same SN with bill number D-2 and one amount of 30 edits in place.
            // There is still one bill, and its details are replaced rather than added to, leaving
            // one detail row.
            facade.AddOrUpdateDiagInfo(Bill(sn, "D-2", 30m), out errMsg);
            Assert.Equal("", errMsg);
            Assert.Equal("D-2", Assert.Single(facade.GetExchangeInfo("1", "61", "0").Tables[0].Rows.Cast())["Charge_No"]);
            Assert.Equal(1, facade.GetExchangeDetailInfo(sn).Tables[0].Rows.Count);
        }

        [Fact]
        public void PersonOutsideTheRosterIsEnteredOnceAndFoundByIdCard()
        {
            GivenAPersonOfCorporation7();
            ExchangeFacade facade = new ExchangeFacade();
            // The new ID card finds nobody before the input.
            Assert.Equal(0, facade.GetPersonByIdCard("110101199001010022").Tables[0].Rows.Count);
            DataTable psn = new DataTable("Person");
            foreach (string column in new[] { "IDCARD", "PSNSN", "DECLARE_CORP", "NAME", "SEX", "MEDPSNTYPE" })
                psn.Columns.Add(column);
            // PSNSN is left empty, and the serial number comes back as the return value of
            // InputSamplePsnInfo.
            psn.Rows.Add("110101199001010022", "", "7", "赵六", "2", "16");

            string psnSN = facade.InputSamplePsnInfo(psn);

            DataRow found = Assert.Single(facade.GetPersonByIdCard("110101199001010022").Tables[0].Rows.Cast());
            Assert.Equal(psnSN, found["PSNSN"].ToString());
            // The entered person is found with STATUS 1.
            Assert.Equal("1", found["STATUS"].ToString());
        }

        [Fact]
        public void ApproveTableTakesTheBillsOverUntilItIsTakenBackAndIsExportedOnce()
        {
            GivenAPersonOfCorporation7();
            ExchangeFacade facade = new ExchangeFacade();
            string errMsg;
            facade.AddOrUpdateDiagInfo(Bill("", "D-1", 20m), out errMsg);
            facade.AddOrUpdateDiagInfo(Bill("", "D-2", 10m), out errMsg);

            // As InputMZAGDBLExchangeInfoForm.MakeApprove/InputData do: one approve row for the bills of one hospital.
            DataTable dtApprove = new HandcraftApproveInfo().MakeDataTable();
            // MakeNoApproveInfo returns the person's unapproved type-61 bills and fills dtApprove
            // by ref. The test then adds the one approve row the entry form would build from those
            // bills.
            DataTable bills = facade.MakeNoApproveInfo("street", "admin", "1", "7", "61", ref dtApprove, "0").Tables[0];
            Assert.Equal(2, bills.Rows.Count);
            Assert.Equal("定点医疗机构01001", bills.Rows[0]["Medi_Org_Name"]);
            DataRow approve = dtApprove.NewRow();
            // The approve row takes its SN from the second bill. ALLExchangeSN lists both bill SNs
            // comma-separated, and Bill_Count 2 with Summary 30 matches the bills of 20 and 10.
            approve["SN"] = bills.Rows[1]["SN"];
            approve["ALLExchangeSN"] = string.Join(",", bills.Rows.Cast().Select(r => r["SN"].ToString()));
            approve["PsnSN"] = 1;
            approve["IDCard"] = bills.Rows[0]["IDCard"];
            approve["CorpSN"] = "7";
            approve["Medical_Type_Code"] = bills.Rows[0]["Medical_Type_Code"];
            approve["Area_Flag"] = "1";
            approve["Medi_Org"] = bills.Rows[0]["Medi_Org"];
            approve["Bill_Count"] = 2;
            approve["Summary"] = 30;
            approve["DataSource"] = "0";
            approve["WAIGOUFLAG"] = "0";
            dtApprove.Rows.Add(approve);
            DataRow dates = facade.GetMZGDBLStartEndDate("1", "61", "1", "0", "01001").Tables[0].Rows[0];
            // Diag_FEE_Date is the fee date of the bills, 20240105 for both.
            Assert.Equal("20240105", dates["Diag_FEE_Date"].ToString());

            // AddInHospitalApprove writes back into the approve row it was given, setting BARCODE.
            // It also takes both bills out of the unapproved list.
            facade.AddInHospitalApprove("1", dtApprove);

            Assert.StartsWith(IdCard, approve["BARCODE"].ToString());
            Assert.Equal(0, facade.GetExchangeInfo("1", "61", "0").Tables[0].Rows.Count);
            // Bills held by an approval are not deleted: the call reports 0 for both SNs.
            Assert.Equal(0, facade.DeleteExchangeInfo(bills.Rows.Cast().Select(r => r["SN"].ToString()).ToArray()));
            string approveNo = Assert.Single(facade.GetApproveInfo("1").Tables[0].Rows.Cast())["SN"].ToString();
            // GetSumDetail totals the approval's detail amounts, 20 + 10 = 30.
            Assert.Equal(30m, System.Convert.ToDecimal(Assert.Single(facade.GetSumDetail(approveNo).Tables[0].Rows.Cast())["SUMMARY"]));

            // MakeApproveBack undoes the approval: both bills return and no approval is left. This
            // lets the same dtApprove be approved again below.
            facade.MakeApproveBack(approveNo);
            Assert.Equal(2, facade.GetExchangeInfo("1", "61", "0").Tables[0].Rows.Count);
            Assert.Equal(0, facade.GetApproveInfo("1").Tables[0].Rows.Count);

            facade.AddInHospitalApprove("1", dtApprove);
            string message;
            DataTable export = null;
            // An empty batch number lists approvals of corporation 7 not yet exported.
            facade.QueryExportRecord("7", "", "0", out message, ref export);
            DataRow toExport = Assert.Single(export.Rows.Cast());
            // UpdateExport_InhStatus returns true and puts the batch number in message, which the
            // next queries use.
            Assert.True(facade.UpdateExport_InhStatus(new List<string> { toExport["SN"].ToString() }, "20240110120000", out message));
            string batchNo = message;

            export = null;
            facade.QueryExportRecord("7", "", "0", out message, ref export);
            Assert.Equal(0, export.Rows.Count);
            // The exported approval leaves the pending list but is still found under its batch
            // number.
            facade.QueryExportRecord("7", batchNo, "0", out message, ref export);
            Assert.Single(export.Rows.Cast());
            // Taking back an exported approval leaves it in place: the approval is still listed
            // afterwards.
            facade.MakeApproveBack(toExport["SN"].ToString());
            Assert.Single(facade.GetApproveInfo("1").Tables[0].Rows.Cast());
        }

        [Fact]
        public void CashFeeIsConfirmedExportedAndThenKept()
        {
            GivenAPersonOfCorporation7();
            FundFacade facade = new FundFacade();
            // The latest fee standard year in the seeded data is 2027.
            Assert.Equal("2027", facade.GetMaxYearFromJFBZ());

            DataSet confirm = facade.GetFeeConfirmInfo("2027", "7", "", "");
            DataRow person = Assert.Single(confirm.Tables[0].Rows.Cast());
            // The person starts unticked, with the fee of 100 set by the standard for that year.
            Assert.Equal(0, System.Convert.ToInt32(person["CHKSEL"]));
            Assert.Equal(100d, System.Convert.ToDouble(person["FEE"]));
            person["CHKSEL"] = 1;
            // Ticking and saving records the actual fee; an empty return means success, and the
            // fee is then found under person type 24.
            Assert.Equal("", facade.SaveFeeConfirmInfo("2027", "7", confirm, "1"));
            Assert.Single(facade.GetActFeeConfirmInfo("2027", "7", "", "24").Tables[0].Rows.Cast());

            DataRow fee = Assert.Single(facade.QueryExportFeeInfo("2027", "7", "", true, false, "", "", "").Tables[0].Rows.Cast());
            // The export key is "PSNSN,year", here "1,2027", marked with batch 88.
            Assert.Equal("", facade.UpdateExportStatus("7", new List<string> { fee["PSNSN"] + ",2027" }, "88"));
            Assert.Equal(0, facade.QueryExportFeeInfo("2027", "7", "", true, false, "", "", "").Tables[0].Rows.Count);
            // After marking, the fee is no longer exportable, and batch 88 is listed for the
            // corporation and year.
            Assert.Equal(new[] { "88" }, facade.GetExpNoListByDate("7", "24", "2027", "", "").ToArray());
            Assert.Single(facade.GetActFeeConfirmInfoForReport("2027", "7", "", "", "88").Tables[0].Rows.Cast());

            // An exported fee stays when the person is unticked.
            person["CHKSEL"] = 0;
            // Saving the unticked person returns success yet keeps the exported fee, so one row
            // remains.
            Assert.Equal("", facade.SaveFeeConfirmInfo("2027", "7", confirm, "1"));
            Assert.Single(facade.GetActFeeConfirmInfo("2027", "7", "", "").Tables[0].Rows.Cast());
        }

        [Fact]
        public void LastYearFeeIsOwedOnceAndSameYearFeeIsRefusedWhenPaid()
        {
            GivenAPersonOfCorporation7();
            FundFacade facade = new FundFacade();

            string errMsg;
            // The arrears lookup offers the person's previous year, 2026, with no error.
            DataRow lastYear = Assert.Single(facade.GetFeeLastYearInfo("7", IdCard, "", "street", out errMsg).Tables[0].Rows.Cast());
            Assert.Equal("", errMsg);
            Assert.Equal("2026", lastYear["BIZYEAR"].ToString());
            Assert.True(facade.SaveFeeLastYearInfo(new[] { lastYear }, new DataRow[0], "1"));
            // Saving the same row twice still leaves ALREADY at 1, and the owed fee appears once
            // for export with FORCEFEEFLAG "1".
            Assert.True(facade.SaveFeeLastYearInfo(new[] { lastYear }, new DataRow[0], "1"));
            Assert.Equal(1, System.Convert.ToInt32(facade.GetFeeLastYearInfo("7", IdCard, "", "street", out errMsg).Tables[0].Rows[0]["ALREADY"]));
            DataRow owed = Assert.Single(facade.QueryExportFeeInfo("2026", "7", "", false, false, "", "", "").Tables[0].Rows.Cast());
            Assert.Equal("1", owed["FORCEFEEFLAG"]);

            DataSet sameYear = facade.GetFeeSameYearInfo(IdCard, "王五", out errMsg);
            Assert.Equal("", errMsg);
            // The first same-year lookup has no error. After saving, a second lookup returns the
            // message that the person has already paid this year.
            Assert.Equal("", facade.SaveFeeSameYearInfo(sameYear, "1"));
            facade.GetFeeSameYearInfo(IdCard, "王五", out errMsg);
            Assert.Equal("该人员当年已缴费！", errMsg);
        }

        [Fact]
        public void NextYearStudentListKeepsWhoIsDueAndWhoHasPaid()
        {
            GivenAPersonOfCorporation7();
            FundFacade facade = new FundFacade();
            // Last argument 0 lists students due for the year and 1 lists those who have paid.
            // Person 1 starts as due.
            Assert.Single(facade.GetNextYearInsuredStudent("7", "", "", "", "2025", 0).Rows.Cast());

            // Person 1 is passed in the third argument, which moves them from the due list to the
            // paid list with FEEFLAG "2".
            Assert.True(facade.SaveNextYearInsuredStudent("2025", new List<string>(), new List<string> { "1" }, "1"));

            Assert.Equal(0, facade.GetNextYearInsuredStudent("7", "", "", "", "2025", 0).Rows.Count);
            Assert.Equal("2", Assert.Single(facade.GetNextYearInsuredStudent("7", "", IdCard, "", "2025", 1).Rows.Cast())["FEEFLAG"]);
            // The export key is "PSNSN,year", marked with batch 89.
            Assert.Equal("", facade.NextYearStudentUpdateExportStatus("7", new List<string> { "1,2025" }, "89"));
            // Passing the person in the second argument after export returns true, but FEEFLAG
            // stays "2", so the exported payment is kept.
            Assert.True(facade.SaveNextYearInsuredStudent("2025", new List<string> { "1" }, new List<string>(), "1"));
            Assert.Equal("2", facade.GetNextYearInsuredStudent("7", "", "", "", "2025", 1).Rows[0]["FEEFLAG"]);
        }
    }
}
