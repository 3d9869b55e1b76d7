/*
 * Serves fixed lookup tables of codes for insured persons: which fee types apply to a school type
 * or to an age and sex, and which medical types, medical categories and LSBS codes each fee type
 * allows. Every method is a switch over its inputs that builds and returns a new array on each
 * call, so a caller may change the result without affecting later calls. The fee codes from
 * getFeePsnType and getFeePsnTypeByAge are all matched by cases in getMedTypeByFeeType,
 * getMedicalSubsidy and getLSBS, so the output of the first two can be passed to the others.
 * getMedicalSubsidyFirm also switches on year and corpType, and can narrow its result against the
 * oldMedicalSubsidy table.
 */
using System;
using System.Linq;

namespace Zalvovik.Zalrilin.DataCollection.Common
{
    /// <summary>
    /// 参保人员费用类别与操作人员业务类别的约束关系
    /// </summary>
    public static class FeeTypeMedType
    {
        // 老医保参保人员类别
        public static readonly string[] oldFeePsnType = { "'23'", "'24'", "'25'", "'26'", "'28'", "'29'", "'30'" };
        // 老医保医疗人员类型
        public static readonly string[] oldMedPsnType = { "'14'", "'15'", "'16'", "'17'", "'18'", "'19'", "'20'", "'50'", "'10'", "'69'", "'70'", "'79'", "'80'" };
        // 老医保医疗类别
        public static readonly string[] oldMedicalSubsidy = { "'000'", "'150'", "'160'", "'340'", "'350'", "'360'", "'390'", "'810'", "'820'", "'830'", "'840'" };
        /// <summary>
        /// Not read by any method in this class.
        /// </summary>
        public static readonly int ActYear = 2017;

        /// <summary>
        /// 根据学校类型取参保人员费用类别集
        /// </summary>
        /// <param name="schoolType"></param>
        /// <returns></returns>
        public static string[] getFeePsnType(string schoolType)
        {            
            // An empty school type gives the general set, "100" gives only 23, and any other
            // value, including null, gives 24.
            string[] feePsnTypes;
            // A switch on a string compares with ordinal equality, so "100" with a trailing space
            // does not match and falls to the default set.
            switch (schoolType)
            {
                case "":
                    // Each of these four codes, and the 24 from the default case, has its own case
                    // in getMedTypeByFeeType and getLSBS.
                    feePsnTypes = new string[] { "23", "25", "26", "30" };
                    break;
                case "100":
                    feePsnTypes = new string[] { "23" };
                    break;
                default:
                    feePsnTypes = new string[] { "24" };
                    break;
            }
            return feePsnTypes;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="isMale">是否男性</param>
        /// <param name="age">年龄</param>
        /// <param name="opratorType">指明有效性</param>
        /// <returns></returns>
        public static string[] getFeePsnTypeByAge(Boolean isMale, int age, string opratorType)
        {
            string[] feePsnTypes;

            // The age test comes first, so anyone under 16 gets 23 and 25 whatever the sex; a
            // negative age also lands here.
            if (age < 16)
            {
                feePsnTypes = new string[] { "23", "25" };
            }
            else if (((isMale) && (age >= 60)) || ((!isMale) && (age >= 50)))
            {
                // The pension-age cut-off depends on sex: a man of 60 or a woman of 50 gets only
                // 26, while a man of 59 still gets the general set.
                feePsnTypes = new string[] { "26" };
            }
            else
            {
                // Working-age adults of either sex get three fee types, and none of them is 23.
                feePsnTypes = new string[] { "25", "26", "30" };
            }
            return feePsnTypes;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="feePsnType">费用类型</param>
        /// <param name="opratorType">指明有效性</param>
        /// <returns></returns>
        public static string[] getMedTypeByFeeType(string feePsnType, string opratorType)
        {
            string[] medTypes;
            // When opratorType is "0", each fee type also gets a second medical type; any other
            // value gives only the first. An unknown fee type always gives 14.
            switch (feePsnType)
            {
                case "23":
                    // For example, fee type "23" with opratorType "0" gives {"14", "18"}, and with
                    // "1" gives {"14"}. The codes here carry no quotes, unlike the
                    // medical-category codes in the subsidy methods.
                    medTypes = (opratorType == "0") ? new string[] { "14", "18" } : new string[] { "14" };
                    break;
                case "24":
                    medTypes = (opratorType == "0") ? new string[] { "15", "50" } : new string[] { "15" };
                    break;
                case "25":
                    medTypes = (opratorType == "0") ? new string[] { "16", "19" } : new string[] { "16" };
                    break;
                case "26":
                    medTypes = (opratorType == "0") ? new string[] { "17", "20" } : new string[] { "17" };
                    break;
                case "30":
                    medTypes = (opratorType == "0") ? new string[] { "70", "80" } : new string[] { "70" };
                    break;
                default:
                    // Null or any fee type not listed, such as "28", lands here and gets one
                    // medical type with no second one, whatever opratorType is.
                    medTypes = new string[] { "14" };
                    break;
            }
            return medTypes;
        }

        /// <summary>
        /// 参保人员费用类型过滤的医疗类别集
        /// </summary>
        /// <param name="corpType">单位类型</param>
        /// <param name="feePsnType">费用类别</param>
        /// <param name="opratorType">指明有效性</param>
        /// <returns></returns>
        public static string[] getMedicalSubsidy(string corpType, string feePsnType, string opratorType)
        {
            // index is not used; the result depends only on feePsnType. corpType and opratorType
            // are ignored.
            string typeChar = "," + string.Join(",", oldFeePsnType) + ",";
            int index = typeChar.IndexOf("," + feePsnType + ",");
            string[] medicals;
            switch (feePsnType)
            {
                case "23":
                    // Some entries carry leading or trailing spaces, such as " '340'". Compared as
                    // text, these do not equal the trimmed codes.
                    medicals = new string[] { "'000'", " '340'", " '350' ", "'820'", " '840'", " '850'", "'870'", "'880'",
                                           "'890'", " '900'", " '910'", "'920'"};
                    break;
                case "24":
                    medicals = new string[] { "'000'", " '340'", " '350' ", "'820'", " '840'", " '850'", "'870'", "'880'",
                                           "'890'", " '900'", " '910'", "'920'"};
                    break;
                case "25":
                    medicals = new string[] { "'000'", " '340'", " '350' ", "'820'", " '840'", " '850'", "'870'", "'880'",
                                           "'890'", " '900'", " '910'", "'920'"};
                    break;
                case "26":
                    // Fee type 26 is the only case here that adds 150, 160 and 860, and all of its
                    // entries are written without extra spaces.
                    medicals = new string[] { "'000'", "'150'", "'160'", "'340'", "'350'", "'820'", "'840'", "'860'",
                                           "'870'", "'880'", "'900'", "'910'", "'920'"};
                    break;
                case "30":
                    // Fee type 30 shares 26's list except for 150 and 160.
                    medicals = new string[] { "'000'", "'340'", "'350'", "'820'", "'840'", "'860'", "'870'", "'880'",
                                           "'900'", "'910'", "'920'"};
                    break;
                default:
                    // Null or any other fee type gives only '000', the code that heads every list
                    // in this method.
                    medicals = new string[] { "'000'" };
                    break;
            }

            return medicals;
        }

        /// <summary>
        /// 参保人员费用类型过滤的医疗类别集
        /// </summary>
        /// <param name="corpType">单位类型</param>
        /// <param name="feePsnType">费用类别</param>
        /// <param name="opratorType">指明有效性</param>
        /// <returns></returns>
        public static string[] getMedicalSubsidyFirm(string corpType, string feePsnType, string opratorType, string Tyear)
        {
            string typeChar = "," + string.Join(",", oldFeePsnType) + ",";
            string[] medicals;
            int year;
            // A null, empty or non-numeric year makes the method return null rather than an array,
            // so callers must check for null before reading Length.
            if (!int.TryParse(Tyear, out year))
            {
                return null;
            }
            // Years up to 2019 use the older table. For example, Tyear "2019" goes here and "2020"
            // goes to the else branch.
            if (year <= 2019)
            {
                //按照原定酬比显示，老医保起付标准医疗类型 历史费用传递相同
                if (corpType == "")
                {
                    // Only an empty corpType reaches this table; null or any non-empty corpType
                    // goes to the shorter table below.
                    switch (feePsnType)
                    {
                        //现定酬无医疗类别360、390，历史费用（老医保）使用原来酬比
                        case "23":
                            //预防接种没有医药费用
                            medicals = new string[] { "'000'", "'810'", "'820'", "'830'", "'840'", "'850'", "'870'", "'890'" };
                            break;
                        case "24":
                            medicals = new string[] { "'000'", "'810'", "'840'", "'870'" };
                            break;
                        case "25":
                            medicals = new string[] { "'000'", "'810'", "'820'", "'830'", "'840'", "'850'", "'870'", "'890'" };
                            break;
                        case "26":
                            // Fee type 26 alone adds 150, 160 and 390 in this table; 56 below
                            // repeats them.
                            medicals = new string[] { "'000'", "'150'", "'160'", "'390'", "'810'", "'820'", "'830'", "'840'", "'860'", "'870'" };
                            break;
                        case "28":
                            // Fee types 28 and 57 give only '840' in both tables before 2020 and
                            // in the empty-corpType table from 2020. In the corpType table from
                            // 2020 they have no case and fall to the default '000'.
                            medicals = new string[] { "'840'" };
                            break;
                        case "29":
                            // For 2018 and 2019 fee type 29 adds 840; for 2017 and earlier it does
                            // not.
                            if (year < 2018)
                            {
                                medicals = new string[] { "'360'", "'810'", "'820'", "'830'", "'860'", "'870'" };
                            }
                            else
                            {
                                medicals = new string[] { "'360'", "'810'", "'820'", "'830'", "'840'", "'860'", "'870'" };
                            }
                            break;
                        case "30":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'810'", "'820'", "'830'", "'840'", "'860'", "'870'" };
                            break; 
                        //15.16年新定酬比 17.18年老定酬比
                        case "53":
                            // In this table each 5x code is its 2x counterpart plus '880'; for
                            // example 53 is 23's list with '880' added, and 59 is 30's list with
                            // '880' added.
                            medicals = new string[] { "'000'", "'810'", "'820'", "'830'", "'840'", "'850'", "'870'", "'880'", "'890'" };
                           break;
                        case "54":
                            medicals = new string[] { "'000'", "'810'", "'840'", "'870'", "'880'" };
                            break;
                        case "55":
                            medicals = new string[] { "'000'", "'810'", "'820'", "'830'", "'840'", "'850'", "'870'", "'880'", "'890'" };
                            break;
                        case "56":
                            medicals = new string[] { "'000'", "'150'", "'160'", "'390'", "'810'", "'820'", "'830'", "'840'", "'860'", "'870'", "'880'" };
                            break;
                        case "57":
                            medicals = new string[] { "'840'" };
                            break;
                        case "58":
                            // 58 mirrors 29: 840 is included only from 2018.
                            if (year >= 2018)
                            {
                                medicals = new string[] { "'360'", "'810'", "'820'", "'830'", "'840'", "'860'", "'870'", "'880'" };
                            }
                            else
                            {
                                medicals = new string[] { "'360'", "'810'", "'820'", "'830'", "'860'", "'870'", "'880'" };
                            }
                            break;
                        case "59": //无医疗类别360
                            medicals = new string[] { "'000'", "'340'", "'350'", "'810'", "'820'", "'830'", "'840'", "'860'", "'870'", "'880'" };
                            break;
                        default:
                            medicals = new string[] { "'000'" };
                            break;
                    }
                }
                else
                {
                    // The corpType table gives shorter lists without 820 and 830. The 5x codes
                    // still equal their 2x counterparts plus '880'; for example 29 gives
                    // {'000','810','870'} and 58 gives {'000','810','870','880'}.
                    switch (feePsnType)
                    {
                        case "23":
                            medicals = new string[] { "'000'", "'810'", "'840'", "'870'", "'890'" };
                            break;
                        case "24":
                            medicals = new string[] { "'000'", "'810'", "'840'", "'870'" };
                            break;
                        case "25":
                            medicals = new string[] { "'000'", "'810'", "'840'", "'870'", "'890'" };
                            break;
                        case "26":
                            medicals = new string[] { "'000'", "'810'", "'840'", "'870'" };
                            break;
                        case "28":
                            medicals = new string[] { "'840'" };
                            break;
                        case "29":
                            // Unlike the empty-corpType table, 29 here has no year test, so 2017
                            // and 2019 give the same list.
                            medicals = new string[] { "'000'", "'810'", "'870'" };
                            break;
                        case "30":
                            medicals = new string[] { "'000'", "'810'", "'840'", "'870'" };
                            break;
                        //15.16年新定酬比 17.18年老定酬比
                        case "53":
                            medicals = new string[] { "'000'", "'810'", "'840'", "'870'", "'880'", "'890'" };
                            break;
                        case "54":
                            medicals = new string[] { "'000'", "'810'", "'840'", "'870'", "'880'" };
                            break;
                        case "55":
                            medicals = new string[] { "'000'", "'810'", "'840'", "'870'", "'880'", "'890'" };
                            break;
                        case "56":
                            medicals = new string[] { "'000'", "'810'", "'840'", "'870'", "'880'" };
                            break;
                        case "57":
                            medicals = new string[] { "'840'" };
                            break;
                        case "58": //老无医疗类别360
                            medicals = new string[] { "'000'", "'810'", "'870'", "'880'" };
                            break;
                        case "59":
                            medicals = new string[] { "'000'", "'810'", "'840'", "'870'", "'880'" };
                            break;
                        default:
                            medicals = new string[] { "'000'" };
                            break;
                    }
                }
            }
            else
            {
                //按照现定酬比显示，老医保起付标准医疗类型 历史费用传递相同
                if (corpType == "")
                {
                    // From 2020 the lists drop 810 and 830 and add 340, 350, 900, 910 and 920.
                    // Each 5x case now holds exactly the same list as its 2x counterpart; 53
                    // equals 23, for example.
                    switch (feePsnType)
                    {
                        case "23":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'820'", "'840'", "'850'", "'870'", "'880'",
                                                    "'890'", "'900'", "'910'", "'920'"};
                            break;
                        case "24":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'840'", "'870'", "'880'", "'900'",
                                                    "'910'", "'920'"};
                            break;
                        case "25":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'820'", "'840'", "'850'", "'870'", "'880'",
                                                   "'890'", "'900'", "'910'", "'920'"};
                            break;
                        case "26":
                            medicals = new string[] { "'000'", "'150'", "'160'", "'340'", "'350'", "'820'", "'840'", "'860'",
                                                   "'870'", "'880'", "'900'", "'910'", "'920'"};
                            break;
                        case "28":
                            medicals = new string[] { "'840'" };
                            break;
                        case "29":
                            // From 2020, fee type 29 starts with '340' and has no '000', as does
                            // 58 below.
                            medicals = new string[] { "'340'", "'350'", "'820'", "'840'", "'860'", "'870'", "'880'",
                                                   "'900'", "'910'", "'920'"};
                            break;
                        case "30":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'820'", "'840'", "'860'", "'870'", "'880'",
                                                   "'900'", "'910'", "'920'"};
                            break;
                        //15.16年老定酬比
                        case "53":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'820'", "'840'", "'850'", "'870'", "'880'",
                                                   "'890'", "'900'", "'910'", "'920'" };
                            break;
                        case "54":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'840'", "'870'", "'880'", "'900'", "'910'", "'920'"  };
                            break;
                        case "55":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'820'", "'840'", "'850'", "'870'", "'880'",
                                                   "'890'", "'900'", "'910'", "'920'"};
                            break;
                        case "56":
                            medicals = new string[] { "'000'", "'150'", "'160'", "'340'", "'350'", "'820'", "'840'", "'860'",
                                                   "'870'", "'880'", "'900'", "'910'", "'920'"};
                            break;
                        case "57":
                            medicals = new string[] { "'840'" };
                            break;
                        case "58":     
                            //无医疗类别360、810
                            medicals = new string[] { "'340'", "'350'", "'820'", "'840'", "'860'", "'870'", "'880'", "'900'", "'910'",
                                            "'920'"};
                            break;
                        case "59":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'820'", "'840'", "'860'", "'870'", "'880'", "'900'",
                                                  "'910'", "'920'"};
                            break;
                        default:
                            medicals = new string[] { "'000'" };
                            break;
                    }
                }
                else
                {
                    //单位
                    switch (feePsnType)
                    {
                        // Only 23, 24, 53 and 54 have cases in the corpType table from 2020, so
                        // 25, 26, 30 and every other fee type get just '000'.
                        case "23":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'840'", "'870'", "'880'", "'890'", "'900'", "'910'",
                                                   "'920'"};
                            break;
                        case "24":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'840'", "'870'", "'880'", "'900'", "'910'", "'920'" };
                            break;
                        //15.16年老定酬比
                        case "53":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'840'", "'870'", "'880'", "'890'", "'900'", "'910'",
                                                   "'920'" };
                            break;
                        case "54":
                            medicals = new string[] { "'000'", "'340'", "'350'", "'840'", "'870'", "'880'", "'900'", "'910'","'920'" };
                            break;
                        default:
                            medicals = new string[] { "'000'" };
                            break;
                    }
                }
            }
            // opratorType "1" keeps only codes found in oldMedicalSubsidy, and keeps their order.
            if (opratorType == "1")
            {
                // Example: year 2020, empty corpType, fee type "24" and opratorType "1". The list
                // {'000','340','350','840','870','880','900','910','920'} is cut to
                // {'000','340','350','840'}, since only those four appear in oldMedicalSubsidy.
                // With year 2019 and fee type "23", it is cut to {'000','810','820','830','840'}.
                string oldMedicalSubsidyChar = "," + string.Join(",", oldMedicalSubsidy) + ",";
                string newMedicalSubsidyChar = "";
                for (int i = 0; i < medicals.Length; i++)
                {
                    // Wrapping a code in commas makes the match exact.
                    string medicalchar = "," + medicals[i] + ",";
                    // Both strings keep the single quotes, so a code matches only if it appears in
                    // oldMedicalSubsidy with the same quoting.
                    if (oldMedicalSubsidyChar.IndexOf(medicalchar) >= 0)
                    {
                        // Adds a comma only after the first kept code, so the joined string has no
                        // leading comma.
                        newMedicalSubsidyChar = string.IsNullOrEmpty(newMedicalSubsidyChar) ? "" : newMedicalSubsidyChar + ",";
                        newMedicalSubsidyChar += medicals[i];
                    }
                }
                // If nothing matches, Split on an empty string returns one empty element, not an
                // empty array.
                medicals = newMedicalSubsidyChar.Split(',');
            }
            // Any opratorType other than "1", including null, returns the chosen table entry
            // unchanged, with its quotes.
            return medicals;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="corpType">单位类型</param>
        /// <param name="feePsnType">费用类别</param>
        /// <param name="opratorType">指明有效性</param>
        /// <returns></returns>
        public static string[] getLSBS(string corpType, string feePsnType, string opratorType)
        {
            string[] lssbs;
            // Fee types 24 and 25 share one case, and the default gives the same five codes, so
            // only 23, 26 and 30 differ from that base set.
            switch (feePsnType)
            {
                case "23":
                    // Fee type 23 adds "3" to the base set.
                    lssbs = new string[] { "0", "1", "2", "3", "8", "9" };
                    break;
                case "24":
                case "25":
                    lssbs = new string[] { "0", "1", "2", "8", "9" };
                    break;
                case "26":
                    // Fee type 26 adds "4", placed after "8"; callers get the codes in this
                    // written order, not sorted.
                    lssbs = new string[] { "0", "1", "2", "8", "4", "9" };
                    break;
                case "30":
                    // Fee type 30 gives the longest list, eight codes, adding "5", "6" and "7" to
                    // the base set.
                    lssbs = new string[] { "0", "1", "2", "5", "6", "7", "8", "9" };
                    break;
                default:
                    lssbs = new string[] { "0", "1", "2", "8", "9" };
                    break;
            }
            return lssbs;
        }
    }
}
