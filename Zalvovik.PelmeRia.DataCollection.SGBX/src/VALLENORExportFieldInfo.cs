/*
 * Holds the column layouts for four pipe-delimited export files as static strings, plus a fixed
 * version string. Each layout is one string of field names joined by '|' and ending with a
 * trailing '|'. Splitting on '|' therefore yields one extra empty entry: the GS diagnosis list has
 * 26 names and splits into 27 parts, the last one empty. All four lists begin with UNIT_CODE
 * through FEE_COUNT, and all contain the run BP_ID, Input_ID, VER_ID, Sign_Flag, INPUT_DATE. The
 * order and exact spelling of the names, including mixed case such as Inh_In_Date beside FEE_DATE,
 * are part of each layout.
 */
namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 导出字段信息
    /// </summary>
    public class VALLENORExportFieldInfo
    {
        /// <summary>
        /// Every member is static, so an instance carries no state and adds nothing. Callers read
        /// the layouts through the type name, and this empty public constructor only allows the
        /// class to be created.
        /// </summary>
        public VALLENORExportFieldInfo()
        {
        }

        /// <summary>
        /// 公伤诊疗费导出文件
        /// </summary>
        public static string GSDIAG_EXP_FILE_FIELD_LIST = "UNIT_CODE|UNIT_NAME|PER_NAME|ID_CARD|M_CLASS|FEE_CODE|FEE_COUNT|FEE_DATE|OTHER_CITY_TYPE"
                                                          + "|HOS_CODE|OUT_HOS_NAME|SPEC_ID|GS_ID|FEE_AMNT|WEST_FEE_AMNT|CHINESE_FEE_AMNT|CHECK_FEE_AMNT|CURE_FEE_AMNT|TEST_FEE_AMNT"
                                                          + "|MATERIAL_FEE_AMNT|OTHER_FEE_AMNT|BP_ID|Input_ID|VER_ID|Sign_Flag|INPUT_DATE|";

        /// <summary>
        /// 公伤普通住院费导出文件
        /// </summary>
        public static string GSINH_EXP_FILE_FIELD_LIST = "UNIT_CODE|UNIT_NAME|PER_NAME|ID_CARD|M_CLASS|FEE_CODE|FEE_COUNT|CASE_CODE|Inh_In_Date"
                                                         + "|Inh_Out_Date|Fee_Date|First_IN_DATE|Inh_Type|Inh_Mode|Out_MODE|Diag_Type|Diag_Info|OTHER_CITY_TYPE|HOS_CODE"
                                                         + "|OUT_HOS_NAME|SPEC_ID|GS_ID|FEE_AMNT|WEST_FEE_AMNT|CHINESE_FEE_AMNT|CHECK_FEE_AMNT|CURE_FEE_AMNT"
                                                         + "|TEST_FEE_AMNT|MATERIAL_FEE_AMNT|OTHER_FEE_AMNT|BP_ID|Input_ID|VER_ID|Sign_Flag|INPUT_DATE|";

        /// <summary>
        /// 更正后的-生育门诊导出文件
        /// </summary>
        public readonly static string SYDIAG_TREAT_FILE_FIELD_LIST = "UNIT_CODE|UNIT_NAME|PER_NAME|ID_CARD|M_CLASS|FEE_CODE|FEE_COUNT|FEE_DATE|OTHER_CITY_TYPE|HOS_CODE|OUT_HOS_NAME"
                                                                     + "|FEE_AMNT|WEST_FEE_AMNT|CHINESE_FEE_AMNT|CHECK_FEE_AMNT|CURE_FEE_AMNT|TEST_FEE_AMNT"
                                                                     + "|MATERIAL_FEE_AMNT|OPER_FEE_AMNT|BLOOD_FEE_AMNT|OXY_FEE_AMNT|NURS_FEE_AMNT|DIAG_FEE_AMNT"
                                                                     + "|BED_FEE_AMNT|ANES_FEE_AMNT|WARM_FEE_AMNT|ACCO_FEE_AMNT|AIRCON_FEE_AMNT|DELI_FEE_AMNT"
                                                                     + "|OTHER_FEE_AMNT|ONELEVEL_MEDSERV_FEE|ONELEVEL_MEDSERV_AMNT|ONELEVEL_MEDSERV_MI_CODE"
                                                                     + "|ONELEVEL_EMERGEN_MEDSERV_FEE|ONELEVEL_EMERGEN_MEDSERV_AMNT|ONELEVEL_EMERGEN_MEDSERV_MI_CODE"
                                                                     + "|ONELEVEL_EXPERT_MEDSERV_FEE|ONELEVEL_EXPERT_MEDSERV_AMNT|ONELEVEL_EXPERT_MEDSERV_MI_CODE"
                                                                     + "|SECOND_MEDSERV_FEE|SECOND_MEDSERV_AMNT|SECOND_MEDSERV_MI_CODE"
                                                                     + "|SECOND_EMERGEN_MEDSERV_FEE|SECOND_EMERGEN_MEDSERV_AMNT|SECOND_EMERGEN_MEDSERV_MI_CODE"
                                                                     + "|SECOND_EXPERT_MEDSERV_FEE|SECOND_EXPERT_MEDSERV_AMNT|SECOND_EXPERT_MEDSERV_MI_CODE"
                                                                     + "|THIRD_MEDSERV_FEE|THIRD_MEDSERV_AMNT|THIRD_MEDSERV_MI_CODE"
                                                                     + "|THIRD_EMERGEN_MEDSERV_FEE|THIRD_EMERGEN_MEDSERV_AMNT|THIRD_EMERGEN_MEDSERV_MI_CODE"
                                                                     + "|THIRD_EXP_MEDSERV_FEE|THIRD_EXP_MEDSERV_AMNT|THIRD_EXP_MEDSERV_MI_CODE"
                                                                     + "|BP_ID|Input_ID|VER_ID|Sign_Flag|INPUT_DATE|PK_FEE|PK_MI_NAME|OTHER_FEE|OTHER_MI_NAME|ELEC_BILL_INFO|";

        /// <summary>
        /// 更正后的-生育住院导出文件
        /// </summary>
        public readonly static string SYINH_EXP_FILE_FIELD_LIST = "UNIT_CODE|UNIT_NAME|PER_NAME|ID_CARD|M_CLASS|FEE_CODE|FEE_COUNT|CASE_CODE|Inh_In_Date|Inh_Out_Date"
                                                                  + "|FEE_DATE|CHILD_NUM|IS_DIFFICULT|Inh_Mode|OTHER_CITY_TYPE|HOS_CODE|OUT_HOS_NAME|FEE_AMNT"
                                                                  + "|WEST_FEE_AMNT|CHINESE_FEE_AMNT|CHECK_FEE_AMNT|CURE_FEE_AMNT|TEST_FEE_AMNT|MATERIAL_FEE_AMNT"
                                                                  + "|OPER_FEE_AMNT|BLOOD_FEE_AMNT|OXY_FEE_AMNT|NURS_FEE_AMNT|DIAG_FEE_AMNT|BED_FEE_AMNT|ANES_FEE_AMNT"
                                                                  + "|WARM_FEE_AMNT|ACCO_FEE_AMNT|AIRCON_FEE_AMNT|DELI_FEE_AMNT|MEDSRV_FEE_AMNT|OTHER_FEE_AMNT|BP_ID"
                                                                  + "|Input_ID|VER_ID|Sign_Flag|INPUT_DATE|ELEC_BILL_INFO|";

        /// <summary>
        /// The two GS lists are static but not readonly, so any code with access can reassign them
        /// at run time. This value and the two SY lists are readonly and stay fixed once the type
        /// is initialized. The constant shares its name with the VER_ID field that appears in every
        /// list, but the class itself does not connect this value to any of those lists.
        /// </summary>
        public readonly static string VER_ID = "V1.0";
    }
}
