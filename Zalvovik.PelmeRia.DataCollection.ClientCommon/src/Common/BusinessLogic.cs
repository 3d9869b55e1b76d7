/*
 * Turns coded business values into yes/no decisions, query fragments and control states for the
 * client screens. Most methods test a fee person-type code against fixed strings with exact,
 * case-sensitive equality, so input such as " 4" or "04" matches nothing. Several of these code
 * sets overlap; for example, IsPeasantry covers the union of IsYangLeastPeasantry and
 * IsMediPeasantry. GetMedPsnTypeFromFeePsnType turns a code plus an edition string into a CODE IN
 * filter. The two EditStatus methods set read-only and text state on input boxes.
 */
using System;
using Zalvovik.PelmeRia.DataCollection.Common.Data;
using Zalvovik.PelmeRia.DataCollection.Common;
using C1.Win.C1List;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.Common
{
    public static class BusinessLogic
    {
        /// <summary>
        /// 权限数据类型：主界面权限
        /// </summary>
        public enum ItemStatus
        {
            /// <summary>
            /// 所有权限菜单
            /// </summary>
            AllItems = 0,
            /// <summary>
            /// 可用菜单
            /// </summary>
            AvailableItems = 1,
            /// <summary>
            /// 不可用菜单
            /// </summary>
            UnAvailableItems = 2
        }

        /// <summary>
        /// 取得个人身份标识
        /// </summary>
        public static string GetPsnOffiFlagByCorpBelong(string sBelong)
        {
            // Maps the unit belonging code to a person identity flag: "1" gives "1", "2" to "4"
            // give "2", and "9" gives "9". Anything else, including null or an empty string,
            // reaches default and gives "3", so the initial "0" is always overwritten.
            string sPsnOffiFlag = "0";

            switch (sBelong)//单位隶属
            {
                case "1":
                    sPsnOffiFlag = "1";
                    break;
                case "2":
                case "3":
                case "4":
                    sPsnOffiFlag = "2";
                    break;
                case "9":
                    sPsnOffiFlag = "9";
                    break;
                default:
                    sPsnOffiFlag = "3";
                    break;
            }
            return sPsnOffiFlag;
        }



        /// <summary>
        /// 是否五当
        /// </summary>
        /// <param name="p_sFeePsnType"></param>
        /// <returns></returns>
        public static bool IsWuDang(string p_sFeePsnType)
        {
            // IsWuDang and IsFreeWork each match a single code ("32" and "10"); a null argument
            // compares unequal and returns false.
            if (p_sFeePsnType == "32")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否自由职业
        /// </summary>
        /// <param name="p_sFeePsnType"></param>
        /// <returns></returns>
        public static bool IsFreeWork(string p_sFeePsnType)
        {
            if (p_sFeePsnType == "10")
            {
                return true;
            }
            else { return false; }
        }
        public static bool IsYangLeastPeasantry(string p_sFeePsnType)
        {
            // Matches the IsPeasantry codes other than "36" and "38", which IsMediPeasantry tests
            // instead.
            if (p_sFeePsnType == "4" || p_sFeePsnType == "37" || p_sFeePsnType == "35" || p_sFeePsnType == "20")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsMediPeasantry(string p_sFeePsnType)
        {
            if (p_sFeePsnType =="36" || p_sFeePsnType == "38") //经办机构要求 外地农民参加城镇居民医保
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 是否：外地城镇和农民工
        /// </summary>
        /// <param name="p_sFeePsnType"></param>
        /// <returns></returns>
        public static bool IsWaibutPeasantry(string p_sFeePsnType)
        {
            // A subset of IsPeasantry: "4" and "20" only. IsEcdemicPeasantry tests "20" alone.
            if (p_sFeePsnType == "4" || p_sFeePsnType == "20")
            {
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// 本市城镇，农民工
        /// </summary>
        /// <param name="p_sFeePsnType"></param>
        /// <returns></returns>
        public static bool IsLocalPeasantry(string p_sFeePsnType)
        {
            if (p_sFeePsnType == "35" || p_sFeePsnType == "36")
            {
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// 是否 境外农民工
        /// </summary>
        /// <param name="p_sFeePsnType"></param>
        /// <returns></returns>
        public static bool IsEcdemicPeasantry(string p_sFeePsnType)
        {
            if (p_sFeePsnType == "20")
            {
                return true;
            }
            else { return false; }
        }
        public static bool IsPeasantry(string p_sFeePsnType)
        {
            // Six codes; anything else, null included, returns false.
            switch (p_sFeePsnType)
            {
                case "20":
                case "35":
                case "36":
                case "37":
                case "38":
                case "4":
                    return true;
                default:
                    return false;
            }
        }
        public static bool IsRetired(string p_sFeePsnType)
        {
            // Codes "12" and "13"; IsZaiZhi returns the exact opposite for every input.
            if (p_sFeePsnType == "12" || p_sFeePsnType == "13")
            {
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// 是否失业
        /// </summary>
        /// <param name="p_sFeePsnType"></param>
        /// <returns></returns>
        public static bool IsUnmploy(string p_sFeePsnType)
        {
            if (p_sFeePsnType == "43")
            {
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// 是否新增3种人员
        /// </summary>
        /// <param name="p_sFeePsnType"></param>
        /// <returns></returns>
        public static bool IsNewAdd3Type(string p_sFeePsnType)
        {
            // isCaoLing tests "39" alone, so any code that passes isCaoLing also passes this
            // check.
            if (p_sFeePsnType == "39"
                || p_sFeePsnType == "40"
                || p_sFeePsnType == "41"
                )
            {
                return true;
            }
            else { return false; }
        }
        public static bool isCaoLing(string p_sFeePsnType)
        {
            if (p_sFeePsnType == "39")
            {
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// 是否 其他国籍人员
        /// </summary>
        /// <param name="p_sFeePsnType"></param>
        /// <returns></returns>
        public static bool IsOtherCountry(string p_sFeePsnType)
        {
            if (p_sFeePsnType == "34")
            {
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// Matches the same single code "34" as IsOtherCountry.
        /// </summary>
        public static bool IsOtherCountryNew(string p_sFeePsnType)
        {
            if (p_sFeePsnType == "34")
            {
                return true;
            }
            else { return false; }
        }
        
        /// <summary>
        /// 是否 跨省,农民工(算作 外地城镇)
        /// </summary>
        /// <param name="p_sFeePsnType"></param>
        /// <returns></returns>
        public static bool IsOtherArea(string p_sFeePsnType)
        {
            // "46" is kept apart from the IsWaibu set: IsWaibu("46") returns false.
            if (p_sFeePsnType == "46")
            {
                return true;
            }
            else { return false; }
        }
        public static bool IsWaibu(string p_sFeePsnType)
        {
            // Combines "2" from IsWaibuChengzheng with "4" and "20" from IsWaibutPeasantry. "1" is
            // counted only by IsChengzheng.
            if (p_sFeePsnType == "2" || p_sFeePsnType == "4"
            || p_sFeePsnType == "20")
            {
                return true;
            }
            else { return false; }
        }
        public static bool IsWaibuChengzheng(string p_sFeePsnType)
        {
            if (p_sFeePsnType == "2")
            {
                return true;
            }
            else { return false; }
        }
        public static bool IsChengzheng(string p_sFeePsnType)
        {
            if (p_sFeePsnType == "2" || p_sFeePsnType == "1")
            {
                return true;
            }
            else { return false; }
        }
        public static bool IsZaiZhi(string p_sFeePsnType)
        {
            // Only "12" and "13" give false, so null, empty or unknown codes all count as in
            // service.
            if (p_sFeePsnType == "12" || p_sFeePsnType == "13")
            {
                return false;
            }
            else { return true; }
        }

        /// <summary>
        /// 是否具备 低保资格
        /// </summary>
        /// <param name="sFeePsnType"></param>
        /// <returns></returns>
        public static bool IsAllowance(string sFeePsnType)
        {
            bool bRes = false;
            // Five codes qualify; every other value, including null, reaches default and gives
            // false.
            switch (sFeePsnType)
            {
                case "11": //在职
                case "15": //在职特殊
                case "16"://外地常驻
                case "22":
                case "27":
                    bRes = true;
                    break;
                default:
                    bRes = false;
                    break;
            }
            return bRes;
        }

        /// <summary>
        /// Returns a filter of the form CODE IN ('..') chosen first by edition and then by fee
        /// person type, or an empty string when the type has no mapping in that edition. Only
        /// "PTDW" and "JD" (compared after ToUpper, so any casing works) have their own tables;
        /// every other edition string uses the last one. Example: ("12", "jd") gives eight retired
        /// codes, while ("12", "ptdw") gives CODE IN ('21').
        /// </summary>
        public static string GetMedPsnTypeFromFeePsnType(string sFeePsnType, string sVersion)
        {
            string a = "";
            // sVersion must not be null, since ToUpper is called on it.
            if (sVersion.ToUpper().Equals("PTDW"))
            {
                //普通单位版人员类别为：
                //12离退 ->21
                //13 内退 ->25
                //1 离休
                //2 城镇
                //38 城乡居民
                //37 征地农民
                //4 农民工
                //20 境外农民工 ->89
                //31 比照公务员

                //追加的人员类别
                //39 草岭农民
                //40 自谋职业农民
                //41 转城镇农民
                //46 跨省农民工
                //34 其他国籍人员

                //35：本市城镇农民工 ->90
                //36：本市城镇 ->90

                //其他人员统一强制走审核流程
                switch (sFeePsnType)
                {
                    case "1":
                    case "2":
                    case "38":
                    case "37":
                    case "4":
                    case "31":
                        //追加
                    case "39":
                    case "40":
                    case "41":
                    case "46":
                    case "34":
                        // Every PTDW type listed above, including "39" to "41", "46" and "34",
                        // shares the in-service code "11".
                        a = "CODE IN ('11')"; //普通在职
                        break;
                    case "12":
                        a = "CODE IN ('21')"; //已离退休
                        break;
                    case "13":
                        a = "CODE IN ('25')"; //已内退
                        break;
                    case "20":
                        a = "CODE IN ('89')"; //境外农民工(特殊人员类别)
                        break;
                    //追加
                    case "35":
                    case "36": 
                        a = "CODE IN ('90')"; //本市城镇农民工,本市城镇
                        break;
                    default:
                        // PTDW types not listed, such as "11" or "27", get an empty filter.
                        a = ""; //未知人员类别
                        break;
                }


            }
            else if (sVersion.ToUpper().Equals("JD"))
            {
                //街道人才版人员类别为：
                //11 在职 ->11
                //27 在职非全日制 ->11

                //10 自由职业 	->11
                //5 失地 		->11 
                //22 非京城镇 	->11
                //43 失业 		->11
                //32 无雇工个人经济组织从业人员 	->11
                //39 草岭农民 ->11
                //40 自谋职业农民 ->11
                //41 转城镇农民 ->11

                //12 已离退休
                //13 已内退

                switch (sFeePsnType)
                {
                    // In the JD edition the in-service group also takes "43" and "32", which the
                    // last edition leaves unmapped.
                    case "11":
                    case "27":
                    case "10":
                    case "5":
                    case "22":
                    case "43":
                    case "32":
                    case "39":
                    case "40":
                    case "41":
                        a = "CODE IN ('11')";
                        break;
                    case "12":
                        // Retired and internally retired each expand to eight codes here, not the
                        // single "21" and "25" that the other two editions use.
                        a = "CODE IN ('61','65','71','75','81','85','92','96')"; //已离退休
                        break;
                    case "13":
                        a = "CODE IN ('63','67','73','77','83','87','93','97')"; //已内退
                        break;
                    default:
                        a = ""; //未知人员类别
                        break;
                }
            }
            else
            {
                //职介人才版人员类别

                switch (sFeePsnType)
                {
                   // Here "43" or "32" reaches default and gives "".
                   case "11": //在职 ->11
                    case "27":
                    case "10":
                    case "5":
                    case "22":
                        a = "CODE IN ('11')";
                        break;
                    case "12": //已离退休 -> 21
                        a = "CODE IN ('21')";
                        break;
                    case "13": //已内退 -> 25
                        a = "CODE IN ('25')";
                        break;
                    default:
                        a = ""; 
                        break;
                }
            }
            return a;
        }

    

      
   




        #region 输入方式控制输入域状态
        /// <summary>
        /// 根据不同的人员证件类型的值 控制 不同文本框 控件的状态
        /// </summary>
        /// <param name="cboList">人员证件类型 选择菜单</param>
        /// <param name="txtJYZH">医疗卡 输入卡的 选择菜单</param>
        /// <param name="txtYJJLZH"> 身份证的输入选择菜单</param>
        public static void EditStatusByInput(C1Combo cboList, C1TextBox txtJYZH, C1TextBox txtYJJLZH)
        {
            // Three outcomes: no selection clears and locks both boxes; the PASSAPORTE value
            // unlocks both and keeps any text; any other value clears and locks both.
            string sValue = "";
            //空值
            if (cboList.SelectedIndex == -1)
            {
                txtJYZH.Text = "";
                txtJYZH.ReadOnly = true;
                txtYJJLZH.Text = "";
                txtYJJLZH.ReadOnly = true;
                return;
            }

            // Reached only when an item is selected, because the -1 check above returns first.
            sValue = cboList.SelectedValue.ToString();

            #region 发行卡
            // The enum value is compared as its integer string: the foreigner's residence permit
            // (PASSAPORTE = 6) needs the selected value "6".
            if (sValue == Convert.ToInt32(PSN_ZJLX.PASSAPORTE).ToString())
            {
                // Text is left unchanged here, so values typed earlier survive a switch to this
                // type.
                txtJYZH.ReadOnly = false;
                txtYJJLZH.ReadOnly = false;
            }
            #endregion

            #region 身份证
            else
            {
                // Both boxes are cleared before they are locked, so no old number stays behind a
                // read-only box.
                txtJYZH.Text = "";
                txtJYZH.ReadOnly = true;
                txtYJJLZH.Text = "";
                txtYJJLZH.ReadOnly = true;
            }
            #endregion
        }

        /// <summary>
        /// 单项按键查询两个查询输入域的状态设置
        /// </summary>
        /// <param name="txtInput"></param>
        public static void EditStatusContorl(C1TextBox[] txtInput)
        {
            // In array order, each box sets the state of all the other boxes and never touches its
            // own, so later passes override earlier ones. Example with two filled boxes: pass 0
            // clears and locks box 1. Pass 1 then finds box 1 empty and unlocks box 0. The first
            // filled box keeps its text, and the rest end up empty and locked.
            for (int i = 0; i < txtInput.Length; i++)
            {
                if (string.IsNullOrEmpty(txtInput[i].Text))
                {
                    for (int index = 0; index < txtInput.Length; index++)
                    {
                        if (i != index)
                        {
                            txtInput[index].ReadOnly = false;
                        }                        
                    }
                }
                else
                {
                    // A filled box clears and locks every other box, so only one query field holds
                    // a value.
                    for (int index = 0; index < txtInput.Length; index++)
                    {
                        if (i != index)
                        {
                            txtInput[index].Text = "";
                            txtInput[index].ReadOnly = true;
                        }                        
                    }
                }
            }
        }
        #endregion
    }
}
