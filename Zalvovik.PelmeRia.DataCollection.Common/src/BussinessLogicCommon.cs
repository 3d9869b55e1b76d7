/*
 * Static helpers with no shared state. They cover code checks on unit, person and treatment type
 * codes, a remover for one substring, card number length checks, helpers that join or resolve
 * comma-separated diagnosis codes, and conversions for identity numbers and fee person type codes.
 * The card checks return an error message, or an empty string when the input passes. Nearly all
 * checks compare exact strings, so callers must pass codes without surrounding spaces;
 * IsAVirtualCorp is the only one that trims.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Common.Data;

#endregion

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    ///     业务公共工具类，与界面无关的方法包括：判断是否,验证,工具...
    /// </summary>
    public static class BussinessLogicCommon
    {
        #region 社保中心业务特有

        /// <summary>
        ///     判断单位是否为灵活就业人员（灵活就业执照）
        /// </summary>
        /// <param name="strCorpType">单位类型</param>
        /// <returns>为是或否</returns>
        public static bool IsAVirtualCorp(string strCorpType)
        {
            // Trims before comparing, so " 81 " matches. A null argument throws
            // NullReferenceException.
            return ((strCorpType.Trim().Equals("81")) || (strCorpType.Trim().Equals("82")) ||
                    (strCorpType.Trim().Equals("83")));
        }

        /// <summary>
        ///     是否企业单位
        /// </summary>
        /// <param name="sCorpType"></param>
        /// <returns></returns>
        public static bool IsEnterpriseCorp(string sCorpType)
        {
            // No trimming here, so "10 " is rejected. A null argument throws, because Equals is
            // called on it.
            if (sCorpType.Equals("10"))
                return true;
            return false;
        }

        /// <summary>
        ///     是否微观单位
        /// </summary>
        /// <param name="sCorpType"></param>
        /// <returns></returns>
        public static bool IsMicroeconomic(string sCorpType)
        {
            // Same exact, untrimmed match as IsEnterpriseCorp, but for 60.
            if (sCorpType.Equals("60"))
                return true;
            return false;
        }

        /// <summary>
        ///     是否食堂单位
        /// </summary>
        /// <param name="sCorpType"></param>
        /// <returns></returns>
        public static bool IsCanteenOrCareerCompany(string sCorpType)
        {
            //21	事业单位（实行自收自支后补助）DW 
            //22	事业单位（实行自收自支）DW          
            //23	事业单位（实行企业化管理）     DW          
            //30	财政全额拨款事业单位           DW          
            return ((sCorpType == "21") || (sCorpType == "22") || (sCorpType == "23") || (sCorpType == "30"));
        }

        /// <summary>
        ///     是否居民身份证号码（社会保障号码）
        /// </summary>
        /// <param name="ssn"></param>
        /// <returns></returns>
        public static bool IsSsn(string ssn)
        {
            // Only the length (12 or 18) and the absence of '.' and '-' are checked; letters,
            // spaces and other characters pass. A null argument throws NullReferenceException.
            if (ssn.Length != 12 && ssn.Length != 18)
                return false;
            if (ssn.IndexOf(".") >= 0 || ssn.IndexOf("-") >= 0)
                return false;
            return true;
        }

        /// <summary>
        ///     费用人员类别是否为外埠农民工
        /// </summary>
        /// <param name="feePsnType"></param>
        /// <returns></returns>
        public static bool IsEcdemicPeasantry(string feePsnType)
        {
            // Exact match on 20. A null argument throws, because Equals is called on it.
            return feePsnType.Equals("20");
        }

        /// <summary>
        ///     根据单位的停保原因获取单位变更类型
        /// </summary>
        /// <param name="stopFeeReason"></param>
        /// <returns></returns>
        public static string GetCorpChgTypeFromCorpStopFeeReason(string stopFeeReason)
        {
            string type;
            // Only reasons 01 and 05 get their own change types, 4 and 2. Every other reason,
            // including null, gives 9.
            switch (stopFeeReason)
            {
                case "01":
                    type = "4";
                    break;
                case "05":
                    type = "2";
                    break;
                default:
                    type = "9";
                    break;
            }
            return type;
        }

        /// <summary>
        /// 是否为外伤患者
        /// </summary>
        /// <param name="sMedPsnType">医疗待遇类别代码</param>
        /// <returns></returns>
        public static bool IsOutwardPsn(string sMedPsnType)
        {
            // The array is rebuilt on every call. Matching is exact string membership: "12"
            // matches, but "012" and "12 " do not, and a null argument returns false.
            string[] outwardPsnCodeList = new string[]{ "12", "22", "26", "27", "28", "29", "43"
                                                      , "44", "45", "46", "47", "48", "55", "56"
                                                      , "62", "64", "66", "68", "72", "74", "76"
                                                      , "78", "82", "84", "86", "88"};

            return Array.IndexOf(outwardPsnCodeList, sMedPsnType) >= 0;
        }
        #endregion

        #region 字符串处理

        /// <summary>
        /// 字符串清洗
        /// </summary>
        /// <param name="sSourceString">原字符串</param>
        /// <param name="sSearchString">要移除的字符串</param>
        /// <returns></returns>
        public static string StringCleaner(string sSourceString, string sSearchString)
        {
            string sResult = sSourceString;

            Int32 sSourceStringLen = sSourceString.Length;
            Int32 sSearchStringLen = sSearchString.Length;
            Int32 sIndex = sSourceString.IndexOf(sSearchString);

            // Only the first occurrence is removed: ("a-b-c", "-") gives "ab-c". An empty search
            // string leaves the source unchanged, and a null argument throws on the Length reads
            // above.
            if (sSourceString.Contains(sSearchString))
            {
                sResult = sSourceString.Substring(0, sIndex)
                    + sSourceString.Substring(sIndex + sSearchStringLen,
                                          sSourceStringLen - sIndex - sSearchStringLen);
            }
            else
                sResult = sSourceString;
            return sResult;
        }

     
        #endregion

        #region 验证

        /// <summary>
        /// 京卡卡号有效性验证
        /// </summary>
        /// <param name="jingCardNo">京卡卡号</param>
        /// <returns></returns>
        public static string VerifyJingCardNo(string jingCardNo)
        {
            string strMsg = string.Empty;
            // Passes only when DataVerify.GetStringLength reports exactly 16. Callers tell success
            // by an empty returned string, not by a boolean.
            if (DataVerify.GetStringLength(jingCardNo) != 16)
            {
                strMsg = "京卡卡号的有效长度是16位！";
            }

            return strMsg;
        }

        /// <summary>
        /// 邮政银行卡号有效性验证
        /// </summary>
        /// <param name="postOfficeCardNo"></param>
        /// <returns></returns>
        public static string VerifyPostOfficeCardNo(string postOfficeCardNo)
        {
            string strMsg = string.Empty;
            int strLen = DataVerify.GetStringLength(postOfficeCardNo);
            // This is only an upper bound: any length of 19 or less passes.
            if (strLen > 19)
            {
                strMsg = "邮储银行卡号或账号最长为19位！";
            }
            return strMsg;
        }

        /// <summary>
        /// 交通银行借记卡卡号有效性验证
        /// </summary>
        /// <param name="pacificCardNo"></param>
        /// <returns></returns>
        public static string VerifyPacificCardNo(string pacificCardNo)
        {
            string strMsg = string.Empty;
            // Lengths 17 and 19 are the only accepted values. Both break out with the message
            // still empty.
            switch (DataVerify.GetStringLength(pacificCardNo))
            {
                case 17:
                    break;
                case 19:
                    break;
                default:
                    strMsg = "交通银行借记卡卡号的有效长度为17位或19位！";
                    break;
            }
            return strMsg;
        }

        /// <summary>
        /// 中国银行卡卡号有效性验证
        /// </summary>
        /// <param name="BCCardNo"></param>
        /// <returns></returns>
        public static string VerifyBCCardNo(string BCCardNo)
        {
            string strMsg = string.Empty;
            int strLen = DataVerify.GetStringLength(BCCardNo);
            // Same exact-length pattern as the other bank checks, with 19 for this card.
            if (strLen != 19)
            {
                strMsg = "中国银行卡号的有效长度为19位！";
            }
            return strMsg;
        }

        /// <summary>
        /// 中国工商银行卡卡号有效性验证
        /// </summary>
        /// <param name="ICBCCardNo">中国工商银行卡号</param>
        /// <returns></returns>
        public static string VerifyICBCCardNo(string ICBCCardNo)
        {
            string strMsg = string.Empty;
            int strLen = DataVerify.GetStringLength(ICBCCardNo);
            if (strLen != 19)
            {
                strMsg = "中国工商银行卡号的有效长度为19位！";
            }
            return strMsg;
        }

        /// <summary>
        /// 中国农业银行卡卡号有效性验证
        /// </summary>
        /// <param name="ABCCardNo">中国农业银行卡号</param>
        /// <returns></returns>
        public static string VerifyABCCardNo(string ABCCardNo)
        {
            string strMsg = string.Empty;
            int strLen = DataVerify.GetStringLength(ABCCardNo);
            if (strLen != 19)
            {
                strMsg = "中国农业银行卡号的有效长度为19位！";
            }
            return strMsg;
        }

        /// <summary>
        /// 北京农商银行卡卡号有效性验证
        /// </summary>
        /// <param name="BCCBCardNo"></param>
        /// <returns></returns>
        public static string VerifyBCCBCardNo(string BCCBCardNo)
        {
            string strMsg = string.Empty;
            int strLen = DataVerify.GetStringLength(BCCBCardNo);
            // This card uses a different exact length, 15, unlike the 19 used by the other bank
            // checks.
            if (strLen != 15)
            {
                strMsg = "北京农村商业银行卡号的有效长度为15位！";
            }
            return strMsg;
        }

        #endregion

        #region 多疑病诊断相关

        /// <summary>
        /// 多疑病伤汇总信息获取，使用','分割
        /// </summary>
        /// <param name="dtSelect"></param>
        /// <param name="sText"></param>
        /// <param name="sCode"></param>
        public static void GetDYBS(Dictionary<string, string> dtSelect, ref string sText, ref string sCode)
        {
            // Appends to whatever strings the caller passed in rather than clearing them. Keys and
            // Values enumerate in the same order, so the nth code lines up with the nth text: {A1:
            // X, B2: Y} with empty inputs gives sCode "A1,B2" and sText "X,Y".
            string sSeparator = ",";
            Dictionary<string, string>.KeyCollection keys = dtSelect.Keys;
            Dictionary<string, string>.ValueCollection values = dtSelect.Values;

            foreach (string key in keys)
                sCode += key + sSeparator;
            foreach (string value in values)
                sText += value + sSeparator;

            // TrimEnd drops every trailing comma, not only the one just added, so a value that
            // itself ends in a comma loses it too. If the dictionary is empty and a ref string
            // came in null, this call throws NullReferenceException.
            sText = sText.TrimEnd(sSeparator.ToCharArray());
            sCode = sCode.TrimEnd(sSeparator.ToCharArray());
        }

        /// <summary>
        /// 根据多疑病伤Code获取名称Text，使用','分割
        /// </summary>
        /// <param name="dtDYBS"></param>
        /// <param name="sCodeList"></param>
        /// <returns></returns>
        public static string GetDybsText(DataTable dtDYBS, string sCodeList)
        {
            // Sets the primary key on the caller's table, and the change stays after the call.
            // Duplicate or null CODE values make this assignment throw.
            dtDYBS.PrimaryKey = new DataColumn[] { dtDYBS.Columns["CODE"] };//定义主键
            String strResult = "";
            String sSeparator = ",";
            if (!String.IsNullOrEmpty(sCodeList))
            {
                String sMixCode = "";
                // Codes not found in the table are skipped without notice. With "A,B" where only A
                // exists, the result is A's name with no trailing comma.
                foreach (String code in sCodeList.Split(sSeparator.ToCharArray()))
                {
                    sMixCode = code.ToString();
                    DataRow dr = dtDYBS.Rows.Find(sMixCode);
                    if (dr != null && dr["NAME"] != null)
                        strResult += dr["NAME"].ToString() + sSeparator;
                }
                strResult = strResult.TrimEnd(sSeparator.ToCharArray());
            }
            return strResult;
        }

        #endregion

        #region 北京市新增（部市联网项目）

        /// <summary>
        /// 生成统一编号（外国人。医疗证号对应的证件号码）
        /// </summary>
        /// <param name="sZJHM">证件号码</param>
        /// <param name="sCountry">国籍编号</param>
        /// <param name="sZJLX">证件类型</param>
        /// <param name="sMsg"></param>
        /// <returns></returns>
        public static string GenerateID(string sZJHM, string sCountry, string sZJLX, out string sMsg)
        {
            sMsg = "";
            string sID = "";
            string sZero = "0";
            // Only types 6, 1 and 16 produce an ID. For any other type the result is empty and
            // sMsg stays empty, so an empty ID alone does not show which case occurred.
            if (sZJLX == "6" || sZJLX == "1" || sZJLX == "16")
            {
                if (sZJLX == "6")
                {
                    // Numbers of up to 14 characters are left-padded with zeros to 14 and prefixed
                    // with the country code and one zero. Example: country ABC and number 12345
                    // give ABC, then ten zeros, then 12345. Longer numbers set sMsg and return an
                    // empty ID.
                    if (sZJHM.Length <= 14)
                    {
                        sID = sCountry + sZero + sZJHM.PadLeft(14, '0');
                    }
                    else
                        sMsg = "证件号码位数错误，外国公民所持证件/护照号码长度不超过14位，请重新录入。";
                }
                else if (sZJLX == "1" || sZJLX == "16")//身份证
                {
                    // Returned unchanged apart from the final upper-casing, so a lowercase x
                    // becomes X; the length is not checked for these types.
                    sID = sZJHM;
                }
            }
            else
                sID = "";//不符合上述情况返回空

            // Upper-cases every result, including the country prefix and any letters in a passport
            // number.
            return sID.ToUpper();
        }

        /// <summary>
        /// 转换外部调用接口中的医疗人员类型
        /// </summary>
        /// <param name="feePsnType"></param>
        /// <returns></returns>
        public static string ConvertFeePsnTypeCodeToSJ(string feePsnType)
        {
            // Codes 35 and 36 map to 21, and 37 and 38 map to 3. Every other code, including null,
            // is returned unchanged.
            switch (feePsnType)
            {
                case "35":
                case "36":
                    feePsnType = "21";
                    break;
                case "37":
                case "38":
                    feePsnType = "3";
                    break;
                default:
                    break;
            }

           return feePsnType;
        }

        #endregion
    }
}
