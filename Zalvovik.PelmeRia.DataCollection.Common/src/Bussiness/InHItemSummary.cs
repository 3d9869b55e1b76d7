/*
 * Category amounts for the inpatient fee report. Each overridden property sums Amnt over a fixed
 * set of item codes in the collection that the ItemSummary base constructor filled, and TOTAL_AMNT
 * returns the base's running sum of all rows. It differs from DiaItemSummary in its code lists and
 * always reports zero for the medical service charge.
 */
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness
{
    /// <summary>
    /// 住院费用项目统计报表
    /// </summary>
    public class InHItemSummary : ItemSummary
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ds"></param>
        public InHItemSummary(DataSet ds)
            : base(ds)
        { }

        /// <summary>
        /// 西药费
        /// </summary>
        public override decimal WEST_FEE_AMNT
        {
            get { return itemCollection["0100"].Amnt; }
        }

        /// <summary>
        /// 中成药费
        /// </summary>
        public override decimal CHINESE_FEE_AMNT
        {
            get { return itemCollection["0200"].Amnt + itemCollection["0300"].Amnt; }
        }

        /// <summary>
        /// 尿检费
        /// </summary>
        public override decimal CHECK_FEE_AMNT
        {
            // Three codes. This includes 0700, which the outpatient report does not read, and
            // leaves out 0710, 0724 and 0725.
            get { return itemCollection["0700"].Amnt + itemCollection["0720"].Amnt + itemCollection["0731"].Amnt; }
        }

        /// <summary>
        /// 治疗费
        /// </summary>
        public override decimal CURE_FEE_AMNT
        {
            // Six codes: the four that DiaItemSummary uses for treatment, plus 9991 and 0930.
            get { return itemCollection["0900"].Amnt + itemCollection["0815"].Amnt + itemCollection["0816"].Amnt + itemCollection["0800"].Amnt + itemCollection["9991"].Amnt + itemCollection["0930"].Amnt; }
        }

        /// <summary>
        /// 检验费
        /// </summary>
        public override decimal TEST_FEE_AMNT
        {
            get { return itemCollection["1000"].Amnt; }
        }

        /// <summary>
        /// 材料费
        /// </summary>
        public override decimal MATERIAL_FEE_AMNT
        {
            get { return itemCollection["9990"].Amnt; }
        }

        /// <summary>
        /// 其它费
        /// </summary>
        public override decimal OTHER_FEE_AMNT
        {
            // Eight codes. Code 0602 is read here but 0601 is not.
            get { return itemCollection["0602"].Amnt + itemCollection["0500"].Amnt + itemCollection["1100"].Amnt + itemCollection["9901"].Amnt + itemCollection["9902"].Amnt + itemCollection["9993"].Amnt + itemCollection["9992"].Amnt + itemCollection["9900"].Amnt; }
        }

        /// <summary>
        /// 医事服务费
        /// </summary>
        public override decimal MEDICALSERVICECHARGE_FEE_AMNT
        {
            // Always 0, whatever the data set holds. Rows under the codes DiaItemSummary treats as
            // medical service charges still count in TOTAL_AMNT.
            get { return 0; }
        }

        /// <summary>
        /// 总金额
        /// </summary>
        public override decimal TOTAL_AMNT
        {
            get { return sumValue; }
        }
    }
}
