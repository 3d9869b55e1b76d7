/*
 * Checks the ClientCommon conversion rules with literal inputs and exact expected outputs. Typed
 * date text becomes a stored integer, stored digit strings become display text, and
 * out-of-hospital rows are folded into one record per period.
 */
using System.Data;
using Xunit;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.Common;
using Zalvovik.PelmeRia.DataCollection.ClientCommon.FormCommon;

namespace PelmeRia.Client.Tests
{
    /// <summary>The PelmeRia ClientCommon rules the forms rest on.</summary>
    public class DataConvertTests
    {
        [Fact]
        public void TypedDatesBecomeStoredNumbersAndStoredNumbersDisplayDates()
        {
            Assert.Equal(2014, "2014".ToDigitalDate());
            Assert.Equal(201403, "2014-03".ToDigitalDate());
            Assert.Equal(20140305, "2014-03-05".ToDigitalDate());
            // A month of 13 is not turned into 0; it is stored as 999912.
            Assert.Equal(999912, "2014-13".ToDigitalDate());
            // Text without the dash separators gives 0, so "201403" is not read as year and month.
            Assert.Equal(0, "201403".ToDigitalDate());

            Assert.Equal("2014-03", ((object)"201403").GetDisplayDatetimeEx());
            Assert.Equal("2014-03-05 08:30:00", ((object)"20140305083000").GetDisplayDatetimeEx());
            Assert.Equal("2014年03月", DataConvert.GetDisplayDateTimeToChina(201403));
            // The count is the plain difference of the two dates: the 1st to the 5th gives 4, not
            // 5.
            Assert.Equal(4, "20140301".ComputeTotalDaysForInhospital("20140305"));
        }

        [Fact]
        public void OutHospitalRowsOfOnePeriodBecomeOneRecordWithNumberedHospitals()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("PSNSN");
            dt.Columns.Add("BEGINDATE");
            dt.Columns.Add("OUTHOSPNAME");
            dt.Rows.Add("1", "20140101", "甲医院");
            dt.Rows.Add("1", "20140101", "乙医院");
            dt.Rows.Add("1", "20150101", "丙医院");

            // Rows sharing PSNSN and BEGINDATE become one row, and their hospital names fill
            // OUTHOSPNAME1, OUTHOSPNAME2 in row order. The largest group sets how many numbered
            // columns exist, so the one-hospital period still has OUTHOSPNAME2, holding DBNull.
            DataTable record = ControlCommon.ChangeDataToRecordForOutHosp(dt, "OUTHOSPNAME");

            Assert.Equal(2, record.Rows.Count);
            Assert.Equal("甲医院", record.Rows[0]["OUTHOSPNAME1"]);
            Assert.Equal("乙医院", record.Rows[0]["OUTHOSPNAME2"]);
            Assert.Equal("丙医院", record.Rows[1]["OUTHOSPNAME1"]);
            Assert.Equal(System.DBNull.Value, record.Rows[1]["OUTHOSPNAME2"]);
        }
    }
}
