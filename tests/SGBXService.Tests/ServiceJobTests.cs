/*
 * Three independent tests each clear the tables they use, get one service through
 * TestDatabase.Service by its config key, and check one job of that service. Test parallelization
 * is turned off for the whole assembly because all tests share one database. Without that, one
 * test's DELETE statements could remove rows another test is still reading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange;
using Zalvovik.PelmeRia.DataCollection.ISGBXService;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SGBXService.Tests
{
    /// <summary>
    /// One job per SGBX service, reached the way the SGBXFacade facades reach it: the "Type,Assembly" text
    /// of the Loader config → ServiceAccess → service → SQL CE database made from SQL\1.0.0.0.SQL.
    /// </summary>
    public class ServiceJobTests
    {
        [Fact]
        public void GSSYExchangeServiceSavesAClaimWithItsDetailsUnderANewSerialNumber()
        {
            TestDatabase.Execute("DELETE FROM M_VALLENOR_EXCHANGE_RECORD", "DELETE FROM M_VALLENOR_EXCHANGE_DETAIL");
            IGSSYExchangeService service = TestDatabase.Service<IGSSYExchangeService>("VALLENORExchangeService");
            VALLENORExchangeInfo info = new VALLENORExchangeInfo
            {
                DeclareCorp = "7", PsnSN = "11", MedicalType = "11", ChargNo = "FP001", FeeDate = "20240105",
                BillCount = "1", FeeAmnt = "120.50", Operator = "1", IsGS = "1"
            };
            info.ExchangeDetailInfoList.Add(new ExchangeDetailInfo { Item = "01", Sum = "120.50", COUNT = 1 });

            // The SN is empty before this call and is read from the same object afterwards, so
            // AddOrUpdateExchangeInfo has to write the new serial number back into the info it was
            // given.
            service.AddOrUpdateExchangeInfo(new List<VALLENORExchangeInfo> { info });

            Assert.False(string.IsNullOrEmpty(info.SN));
            DataTable details = service.GetExchangeDetailInfo(info.SN).Tables[0];
            Assert.Single(details.Rows);
            Assert.Equal("01", details.Rows[0]["ITEM"].ToString());
            // Converting to decimal compares SUM by value, so 120.5 matches whatever numeric type
            // the column stores.
            Assert.Equal(120.50m, Convert.ToDecimal(details.Rows[0]["SUM"]));
        }

        [Fact]
        public void ExchangeServiceCountsABillNumberAsTakenOnlyByAnotherRecord()
        {
            TestDatabase.Execute("DELETE FROM M_EXCHANGE_RECORD",
                "INSERT INTO M_EXCHANGE_RECORD (SN, CHARGE_NO) VALUES ('5', 'FP100')");
            IExchangeService service = TestDatabase.Service<IExchangeService>("ExchangeService");

            // The second argument is the SN of the record being edited. With an empty SN, record 5
            // holding FP100 counts as taken. With "5", that record's own number is excused. FP200
            // is held by no record and so is free.
            Assert.True(service.IsDanJuHaoExists("FP100", string.Empty));
            Assert.False(service.IsDanJuHaoExists("FP100", "5"));
            Assert.False(service.IsDanJuHaoExists("FP200", string.Empty));
        }

        [Fact]
        public void CorpExtraInsuranceServiceFindsAnAddedRecordByPersonAndYear()
        {
            TestDatabase.Execute("DELETE FROM M_CORPEXTRAINSURANCE", "DELETE FROM M_CORPORATION_COMMON",
                "INSERT INTO M_CORPORATION_COMMON (CORPSN, SSN, NAME) VALUES (7, '1100007', '测试单位')");
            ICorpExtraInsuranceService service = TestDatabase.Service<ICorpExtraInsuranceService>("CorpExtraInsuranceService");

            // The arguments give person 11, year 2024 and corporation 7 with amount 300, and the
            // call reports success with true.
            Assert.True(service.AddCorpExtraInfo("11", "2024", "7", "300", "补充", "1"));

            // The lookup is by person and year: 2024 finds the added row and 2023 finds nothing.
            DataTable found = service.isExistsCorpExtraInfo("11", "2024").Tables[0];
            Assert.Single(found.Rows);
            // CORPNAME comes from M_CORPORATION_COMMON through corporation 7, which is why that
            // row is inserted first.
            Assert.Equal("测试单位", found.Rows[0]["CORPNAME"].ToString());
            Assert.Equal(300m, Convert.ToDecimal(found.Rows[0]["MONEY_AMNT"]));
            Assert.Empty(service.isExistsCorpExtraInfo("11", "2023").Tables[0].Rows);
            // GetCorpExtraInfo with year 2025 and true still returns the 2024 row, so this query
            // does not need an exact year match.
            Assert.Single(service.GetCorpExtraInfo("7", "11", "2025", true).Tables[0].Rows);
        }
    }
}
