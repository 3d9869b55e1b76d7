/*
 * Gives the outpatient fee report its category amounts. Each overridden property reads one or more
 * item codes from the collection that the ItemSummary base constructor built from the data set,
 * and adds their Amnt values. TOTAL_AMNT returns the base's running sum of every row. The
 * categories do not split the total cleanly: codes that no category reads still count toward
 * TOTAL_AMNT, and the medical service codes are counted in both OTHER_FEE_AMNT and
 * MEDICALSERVICECHARGE_FEE_AMNT.
 */
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness
{
    /// <summary>
    /// 门诊费用项目统计报表
    /// </summary>
    public class DiaItemSummary : ItemSummary
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ds"></param>
        public DiaItemSummary(DataSet ds)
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
            // Adds two codes. For example, 12.50 under 0200 and 7.50 under 0300 give 20.00.
            get { return itemCollection["0200"].Amnt + itemCollection["0300"].Amnt; }
        }

        /// <summary>
        /// 尿检费
        /// </summary>
        public override decimal CHECK_FEE_AMNT
        {
            // Five codes make up this category. Code 0700, which InHItemSummary reads for the same
            // property, is not among them.
            get { return itemCollection["0710"].Amnt + itemCollection["0724"].Amnt + itemCollection["0725"].Amnt + itemCollection["0720"].Amnt + itemCollection["0731"].Amnt; }
        }

        /// <summary>
        /// 治疗费
        /// </summary>
        public override decimal CURE_FEE_AMNT
        {
            // Uses the same four codes that InHItemSummary sums for treatment, but without 9991
            // and 0930.
            get { return itemCollection["0900"].Amnt + itemCollection["0815"].Amnt + itemCollection["0816"].Amnt + itemCollection["0800"].Amnt; }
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
            get
            {
                // Sums 26 codes: five general ones (0500, 9900, 0600, 1100, 0509) and all 21 codes
                // of MEDICALSERVICECHARGE_FEE_AMNT. A code added to that list is not picked up
                // here unless it is also added to this one.
                return itemCollection["0500"].Amnt + itemCollection["9900"].Amnt + itemCollection["0600"].Amnt +
                       itemCollection["1100"].Amnt + itemCollection["0509"].Amnt + itemCollection["9911"].Amnt +
                       itemCollection["9912"].Amnt + itemCollection["9913"].Amnt + itemCollection["9914"].Amnt +
                       itemCollection["9915"].Amnt + itemCollection["9916"].Amnt + itemCollection["9917"].Amnt +
                       itemCollection["9918"].Amnt + itemCollection["9919"].Amnt + itemCollection["9920"].Amnt +
                       itemCollection["9921"].Amnt + itemCollection["9922"].Amnt + itemCollection["9923"].Amnt +
                       itemCollection["9924"].Amnt + itemCollection["9925"].Amnt + itemCollection["9927"].Amnt +
                       itemCollection["9928"].Amnt + itemCollection["9929"].Amnt + itemCollection["9932"].Amnt +
                       itemCollection["9931"].Amnt + itemCollection["9930"].Amnt;
            }
        }

        /// <summary>
        /// 医事服务费
        /// </summary>
        public override decimal MEDICALSERVICECHARGE_FEE_AMNT
        {
            get
            {
                // Sums 21 codes running from 9911 to 9932, with 9926 not among them. Each one also
                // appears in OTHER_FEE_AMNT, so adding this property to OTHER_FEE_AMNT counts
                // these amounts twice.
                return itemCollection["9911"].Amnt + itemCollection["9912"].Amnt + itemCollection["9913"].Amnt +
                       itemCollection["9914"].Amnt + itemCollection["9915"].Amnt + itemCollection["9916"].Amnt +
                       itemCollection["9917"].Amnt + itemCollection["9918"].Amnt + itemCollection["9919"].Amnt +
                       itemCollection["9920"].Amnt + itemCollection["9921"].Amnt + itemCollection["9922"].Amnt +
                       itemCollection["9923"].Amnt + itemCollection["9924"].Amnt + itemCollection["9925"].Amnt +
                       itemCollection["9927"].Amnt + itemCollection["9928"].Amnt + itemCollection["9929"].Amnt +
                       itemCollection["9932"].Amnt + itemCollection["9931"].Amnt + itemCollection["9930"].Amnt;
            }
        }

        /// <summary>
        /// 总金额
        /// </summary>
        public override decimal TOTAL_AMNT
        {
            // This is the sum of every row's amount, including items that no category property
            // reads, so the category properties need not add up to it.
            get { return this.sumValue; }
        }
    }
}
