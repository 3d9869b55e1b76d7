/*
 * Computes category amounts for the real-time settlement outpatient report from the item
 * collection and running sum that the ItemSummary base constructor fills from the data set.
 * Besides the overridden base properties, it exposes several single-code breakdown properties and
 * two wider sums, CURE_FEE and OTHER_FEE, which the base class does not know about. The isNormal
 * flag is written only through the set-only IsNormal property. It decides which codes
 * CHECK_FEE_AMNT and OTHER_FEE read, so it has to be set before either is read; if left unset it
 * is false.
 */
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Bussiness.Exchange
{
    /// <summary>
    /// 实时结算 门诊费用项目统计报表
    /// </summary>
    public class SYDiaItemSummary : ItemSummary
    {
        /// <summary>
        /// 是否正常账户
        /// </summary>
        private bool isNormal;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ds"></param>
        public SYDiaItemSummary(DataSet ds)
            : base(ds)
        { }

        /// <summary>
        /// 设置是否正常账户
        /// </summary>
        public bool IsNormal
        {
            // Write-only. Until this is set the field keeps its default of false, which selects
            // 0700 in CHECK_FEE_AMNT and 0602 in OTHER_FEE.
            set { isNormal = value; }
        }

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
            get { return itemCollection["0300"].Amnt + itemCollection["0200"].Amnt; }
        }

        /// <summary>
        /// 尿检费
        /// </summary>
        public override decimal CHECK_FEE_AMNT
        {
            // True reads 0710 and false reads 0700. Only one of the two codes is ever counted,
            // whatever the other holds.
            get { return isNormal ? itemCollection["0710"].Amnt : itemCollection["0700"].Amnt; }
        }

        /// <summary>
        /// 治疗费
        /// </summary>
        public override decimal CURE_FEE_AMNT
        {
            // Reads only 0800, unlike CURE_FEE below, which adds five more codes.
            get { return itemCollection["0800"].Amnt; }
        }

        /// <summary>
        /// KC-     治疗费
        /// </summary>
        public decimal CURE_FEE
        {
            get
            {
                // Equals CURE_FEE_AMNT plus OPER_FEE_AMNT, BLOOD_FEE_AMNT, OXY_FEE_AMNT,
                // ANES_FEE_AMNT and DELI_FEE_AMNT, since those read 0900, 0815, 0816, 0930 and
                // 9991 one each. It is not an override, so code holding an ItemSummary reference
                // sees only CURE_FEE_AMNT.
                return itemCollection["0800"].Amnt + itemCollection["0815"].Amnt + itemCollection["0816"].Amnt +
                    itemCollection["0900"].Amnt + itemCollection["0930"].Amnt + itemCollection["9991"].Amnt;
            }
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
            // Reads only 9900. OTHER_FEE gives the wider sum.
            get { return itemCollection["9900"].Amnt; }
        }

        /// <summary>
        /// 其它费
        /// </summary>
        public decimal OTHER_FEE
        {
            get
            {
                // Adds 9900, 9993, 9902, 9901, 0500, 1100 and 9913, plus one code chosen by
                // isNormal: 0601 when true, 0602 when false. With 0601 at 10 and 0602 at 4, a
                // normal account adds 10 here while DIAG_FEE_AMNT reports 14.
                return itemCollection["9900"].Amnt + itemCollection["9993"].Amnt + itemCollection["9902"].Amnt + itemCollection["9901"].Amnt + itemCollection["0500"].Amnt + itemCollection["1100"].Amnt + (isNormal ? itemCollection["0601"].Amnt : itemCollection["0602"].Amnt) + itemCollection["9913"].Amnt;
            }
        }

        /// <summary>
        /// 医事服务费
        /// </summary>
        public override decimal MEDICALSERVICECHARGE_FEE_AMNT
        {
            // Code 9913 is also part of OTHER_FEE, so adding the two properties counts it twice.
            get { return itemCollection["9913"].Amnt; }
        }

        /// <summary>
        /// 手术费
        /// </summary>
        public decimal OPER_FEE_AMNT
        {
            get { return itemCollection["0900"].Amnt; }
        }

        /// <summary>
        /// 输血输液
        /// </summary>
        public decimal BLOOD_FEE_AMNT
        {
            get { return itemCollection["0815"].Amnt; }
        }

        /// <summary>
        /// 供氧
        /// </summary>
        public decimal OXY_FEE_AMNT
        {
            get { return itemCollection["0816"].Amnt; }
        }

        /// <summary>
        /// 护理费
        /// </summary>
        public decimal NURS_FEE_AMNT
        {
            get { return itemCollection["1100"].Amnt; }
        }

        /// <summary>
        /// 诊断费
        /// </summary>
        public decimal DIAG_FEE_AMNT
        {
            // Adds both 0601 and 0602 without looking at isNormal, unlike OTHER_FEE.
            get { return itemCollection["0601"].Amnt + itemCollection["0602"].Amnt; }
        }

        /// <summary>
        /// 床位费
        /// </summary>
        public decimal BED_FEE_AMNT
        {
            get { return itemCollection["0500"].Amnt; }
        }


        /// <summary>
        /// 麻醉费
        /// </summary>
        public decimal ANES_FEE_AMNT
        {
            get { return itemCollection["0930"].Amnt; }
        }

        /// <summary>
        /// 取暖费
        /// </summary>
        public decimal WARM_FEE_AMNT
        {
            get { return itemCollection["9901"].Amnt; }
        }

        /// <summary>
        /// 空调费
        /// </summary>
        public decimal ACCO_FEE_AMNT
        {
            // Reads 9902. AIRCON_FEE_AMNT carries the same summary text but reads a different
            // code, 9993, so the two are separate amounts.
            get { return itemCollection["9902"].Amnt; }
        }

        /// <summary>
        /// 空调费
        /// </summary>
        public decimal AIRCON_FEE_AMNT
        {
            get { return itemCollection["9993"].Amnt; }
        }

        /// <summary>
        /// 介护费
        /// </summary>
        public decimal DELI_FEE_AMNT
        {
            get { return itemCollection["9991"].Amnt; }
        }

        /// <summary>
        /// 总金额
        /// </summary>
        public override decimal TOTAL_AMNT
        {
            // The base constructor's running sum of all rows, including codes that none of the
            // properties above read.
            get { return sumValue; }
        }
    }
}
