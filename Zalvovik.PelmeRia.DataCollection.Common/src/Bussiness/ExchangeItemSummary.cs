/*
 * Loads the first table of a fee-item data set into an ExchangeDetailItemInfoCollection and keeps
 * a running sum of the item amounts; both are exposed read-only. The loading matches ItemSummary's
 * constructor, but this class defines no fee categories and nothing derives from it.
 */
using System;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness
{
    /// <summary>
    /// 转换接口业务的费用项目统计。
    /// </summary>
    public class ExchangeItemSummary
    {
        private ExchangeDetailItemInfoCollection itemCollection;

        private decimal total;

        /// <summary>
        ///  初始化数据
        /// </summary>
        /// <param name="dsItemSummary"></param>
        public ExchangeItemSummary(DataSet dsItemSummary)
        {
            if (dsItemSummary == null || dsItemSummary.Tables.Count == 0)
            {
                throw new ArgumentOutOfRangeException("费用项目数据集为空。");
            }

            itemCollection = new ExchangeDetailItemInfoCollection();
            // COUNT is optional, and without the column every item gets a count of 1. When the
            // column holds decimals, Convert.ToInt32 rounds to the nearest integer with ties to
            // even, so 2.5 becomes 2.
            bool hasCountColumn = dsItemSummary.Tables[0].Columns.Contains("COUNT");

            foreach (DataRow dr in dsItemSummary.Tables[0].Rows)
            {
                var eddii =
                    new ExchangeDetailItemInfo(dr["Item"].ToString(), Convert.ToDecimal(dr["SUMMARY"]),
                                                      hasCountColumn ? Convert.ToInt32(dr["COUNT"]) : 1);
                itemCollection.Add(eddii);
                // Every row adds to the total. A repeated Item value still has its amount counted,
                // whatever the collection does with it.
                total += eddii.Amnt;
            }
        }

        /// <summary>
        /// 费用总和
        /// </summary>
        public decimal Total
        {
            get { return total; }
        }

        /// <summary>
        /// 费用项目集合
        /// </summary>
        public ExchangeDetailItemInfoCollection ItemCollection
        {
            get { return itemCollection; }
        }

    }
}
