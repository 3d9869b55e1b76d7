/*
 * Shared base for the fee item reports. The constructor reads every row of the first table into an
 * item collection built from the Item, SUMMARY and COUNT columns, and adds each amount to
 * sumValue. Derived classes define the fee categories as abstract getters that look items up by
 * code in that collection. Both fields are public and writable, so anything that changes them
 * after construction changes what every category property and the total return.
 */
using System;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness
{
    /// <summary>
    /// 费用项目汇总统计基类
    /// </summary>
    public abstract class ItemSummary
    {
        /// <summary>
        /// 费用项目集合
        /// </summary>
        public ExchangeDetailItemInfoCollection itemCollection;

        /// <summary>
        /// 费用总和
        /// </summary>
        public decimal sumValue;

        /// <summary>
        /// 尿检费
        /// </summary>
        public abstract decimal CHECK_FEE_AMNT { get; }

        /// <summary>
        /// 中成药费
        /// </summary>
        public abstract decimal CHINESE_FEE_AMNT { get; }

        /// <summary>
        /// 治疗费
        /// </summary>
        public abstract decimal CURE_FEE_AMNT { get; }

        /// <summary>
        /// 材料费
        /// </summary>
        public abstract decimal MATERIAL_FEE_AMNT { get; }

        /// <summary>
        /// 其它费
        /// </summary>
        public abstract decimal OTHER_FEE_AMNT { get; }

        /// <summary>
        /// 医事服务费
        /// </summary>
        public abstract decimal MEDICALSERVICECHARGE_FEE_AMNT { get; }

        /// <summary>
        /// 检验费
        /// </summary>
        public abstract decimal TEST_FEE_AMNT { get; }

        /// <summary>
        /// 总金额
        /// </summary>
        public abstract decimal TOTAL_AMNT { get; }

        /// <summary>
        /// 西药费
        /// </summary>
        public abstract decimal WEST_FEE_AMNT { get; }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="dsItemSummary"></param>
        public ItemSummary(DataSet dsItemSummary)//initialize itemcollection.
        {
            // Null or table-less input throws ArgumentOutOfRangeException. An empty first table
            // yields an empty collection and a sum of 0.
            if (dsItemSummary == null || dsItemSummary.Tables.Count == 0)
            {
                throw new ArgumentOutOfRangeException("费用项目数据集为空。");
            }

            itemCollection = new ExchangeDetailItemInfoCollection();
            // A missing COUNT column gives every item a count of 1. Item and SUMMARY are required,
            // and a DBNull SUMMARY makes Convert.ToDecimal throw InvalidCastException.
            bool hasCountColumn = dsItemSummary.Tables[0].Columns.Contains("COUNT");

            foreach (DataRow dr in dsItemSummary.Tables[0].Rows)
            {
                var eddii =
                    new ExchangeDetailItemInfo(dr["Item"].ToString(), Convert.ToDecimal(dr["SUMMARY"]),
                                                      hasCountColumn ? Convert.ToInt32(dr["COUNT"]) : 1);
                itemCollection.Add(eddii);
                // Every row adds to the sum whatever its code, so TOTAL_AMNT in derived classes
                // also covers items that no category reads.
                sumValue += eddii.Amnt;
            }
        }
    }
}
