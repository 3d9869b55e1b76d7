using System;



namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{
    /// <summary>
    /// 用于记录交换数据中常用的费用项目以及相关分类
    /// </summary>
    public static class ExchangeDetailItemConst
    {

         //下边为费用明细中的费用项目
            //西药费
        public const String WEST_FEE = "0100";
            //中药费
        public const String CHINESE_ZHCH_FEE = "0200";
        /// <summary>
        /// Fee item codes are four-digit strings; keep leading zeros and compare as strings, not
        /// numbers.
        /// </summary>
        public const String CHINESE_ZHC_FEE = "0300";
        /// <summary>
        /// 其他-成品
        /// </summary>
        public const String OTHER_CHW_FEE = "0500";
        /// <summary>
        ///其他-接产+其他-产科
        /// </summary>
        public const String OTHER_JCH_FEE = "0509";
            //治疗费
        public const String OTHER_GCH_FEE = "0600";
        /// <summary>
        /// Codes 06xx sit under the 0600 treatment group.
        /// </summary>
        public const String OTHER_MZZL_FEE = "0601";//其他-门诊治疗费
        public const String OTHER_ZYZL_FEE = "0602";//其他-住院治疗费
            //检查费
        public const String CHECK_JC_FEE = "0700";
        /// <summary>
        /// Codes 07xx are examination sub-items under 0700.
        /// </summary>
        public const String CHECK_CHG_FEE = "0710";
        public const String CHECK_FSH_FEE = "0720";
        public const String CHECK_CT_FEE = "0724";
        public const String CHECK_HC_FEE = "0725";
        public const String CHECK_BCH_FEE = "0731";

        //创伤费1
        public const String CURE_ZHL_FEE = "0800";
            //手术费
        public const String CURE_SHX_FEE = "0815";
        /// <summary>
        /// Codes 08xx to 09xx are treatment and surgery items.
        /// </summary>
        public const String CURE_SHY_FEE = "0816";
        public const String CURE_SHSH_FEE = "0900";//手术费-实耗
            //麻醉费
        public const String CURE_MZ_FEE = "0930";
        //化验费
        public const String TEST_FEE = "1000";

        /// <summary>
        /// Codes 99xx are other and additional items.
        /// </summary>
        public const String OTHER_HL_FEE = "1100";//护理费
        public const String OTHER_FEE = "9900";
        public const String OTHER_QN_FEE = "9901";//其他-计划生育
        public const String OTHER_PZ_FEE = "9902";//其他-普通病床费
        public const String MATERIAL_FEE = "9990";
        public const String CURE_JS_FEE = "9991";//其他--静式疗法
        public const String OTHER_YE_FEE = "9992"; //其他--医疗费附加费
        public const String OTHER_KT_FEE = "9993";//其他-空调费

        /// <summary>
        /// 诊察费附加累计起付标准-诊察费按起付附加-门诊费用附加费
        /// </summary> 
        public const String OTHER_OUTDIAG_FEE = "9911";
        /// <summary>
        /// 门诊费用
        /// </summary> 
        public const String OUTDIAG_FEE = "9912";
        /// <summary>
        /// 诊察费按起付标准-专科
        /// </summary> 
        public const String MEDSERV_FEE = "9913";
        /// <summary>
        /// 诊察费按起付标准-专科急诊
        /// </summary> 
        public const String EMERGEN_MEDSERV_FEE = "9914";
        /// <summary>
        /// 诊察费按起付标准-二级
        /// </summary> 
        public const String COUNTY_MEDSERV_FEE = "9915";
        /// <summary>
        /// 诊察费按起付标准-二级急诊
        /// </summary> 
        public const String COUNTY_EMERGEN_MEDSERV_FEE = "9916";
        /// <summary>
        /// 诊察费按起付标准-一级
        /// </summary> 
        public const String ONELEVEL_MEDSERV_FEE = "9917";
        /// <summary>
        /// 诊察费按起付标准-一级急诊
        /// </summary> 
        public const String ONELEVEL_EMERGEN_MEDSERV_FEE = "9918";
        /// <summary>
        /// 诊察费按起付标准-地市级专家
        /// </summary> 
        public const String ONELEVEL_EXPERT_MEDSERV_FEE = "9919";
        /// <summary>
        /// 诊察费按起付标准-省市级专家
        /// </summary> 
        public const String COUNTY_EXPERT_MEDSERV_FEE = "9920";
        /// <summary>
        /// 诊察费按起付标准-中医一级
        /// </summary> 
        public const String ONELEVEL_TCM_FEE = "9921";
        /// <summary>
        /// 诊察费按起付标准-中医二级
        /// </summary> 
        public const String SECONDARY_TCM_FEE = "9922";
        /// <summary>
        /// 诊察费按起付标准-中医三级
        /// </summary> 
        public const String TERTIARY_TCM_FEE = "9923";
        /// <summary>
        /// 诊察费按起付标准-中医地市级专家
        /// </summary> 
        public const String ONELEVEL_EXPERT_TCM_FEE = "9924";
        /// <summary>
        /// 诊察费按起付标准-中医省市专家
        /// </summary> 
        public const String SECONDARY_EXPERT_TCM_FEE = "9925";
        /// <summary>
        /// 诊察费按起付标准-中医急诊一级
        /// </summary> 
        public const String ONELEVEL_EMERGEN_TCM_FEE = "9927";
        /// <summary>
        /// 诊察费按起付标准-中医急诊二级
        /// </summary> 
        public const String SECONDARY_EMERGEN_TCM_FEE = "9928";
        /// <summary>
        /// 诊察费按起付标准-中医急诊三级
        /// </summary> 
        public const String TERTIARY_EMERGEN_TCM_FEE = "9929";
        /// <summary>
        /// 诊察费按起付标准-会诊服务收住院医结费-三级
        /// </summary> 
        public const String TERTIARY_HLWFZ_FEE = "9930";
        /// <summary>
        /// 诊察费按起付标准-会诊服务收住院医结费-二级
        /// </summary> 
        public const String SECONDARY_HLWFZ_FEE = "9931";
        /// <summary>
        /// 诊察费按起付标准-会诊服务收住院医结费-一级
        /// </summary> 
        public const String ONELEVEL_HLWFZ_FEE = "9932";
 
    }

}
