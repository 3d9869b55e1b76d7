/*
 * Static helpers that build a version label from the executing assembly, read birth date, sex and
 * age from fixed positions of an ID number string, and choose a person type from a medical
 * category code and age. GetSexAndAgeFromIDCard and GetPsnTypeByAgeAndMed both compute age through
 * GetAge.
 */
using System;
using Zalvovik.PelmeRia.DataCollection.Common.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public static class Global
    {
        /// <summary>
        /// 获取版本
        /// </summary>
        /// <returns></returns>
        public static string GetVersion()
        {
            string ver = string.Format("v{0}.{1}.{2}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor,
                System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.MinorRevision);
            return ver;
        }
        public static bool GetSexAndAgeFromIDCard(string sIDCard, string sCurrDate, ref string sSex, ref int iAge)
        {
            ///从身份证中得到性别和年龄信息
            ///参数 sIDCard：身份证，sCurrDate：年龄计算截至日期，例如“2004-09-06”，sSex：性别,iAge年龄
            bool bResult = false;
            string sDate = "";
            int n;
            sSex = "";
            iAge = 0;
            try
            {
                // The eight characters from index 6 are taken as yyyyMMdd and rebuilt as
                // yyyy-MM-dd so that GetAge can parse them.
                sDate = Convert.ToString(sIDCard.Trim().Substring(6, 8));
                sDate = sDate.Substring(0, 4) + "-" + sDate.Substring(4, 2) + "-" + sDate.Substring(6, 2);
                // The digit at index 16 decides sex: odd means 男 and even means 女. A non-digit
                // character throws into the catch below.
                n = Convert.ToInt32(sIDCard.Substring(16, 1));
                //计算年龄
                iAge = GetAge(sDate, sCurrDate);
                if (n % 2 == 1)
                {
                    sSex = "男";
                }
                else
                {
                    sSex = "女";
                }
                bResult = true;
            }
            catch (Exception)
            {
                bResult = false;
            }
            return bResult;
        }
        ///计算年龄
        public static int GetAge(string sBirth, string sAnyDay)
        {
            int iResult = 0;
            // Both strings go through DateTime.Parse, which throws FormatException when a string
            // cannot be read as a date.
            System.DateTime dtBirth = System.DateTime.Parse(sBirth);
            System.DateTime dtAnyDay = System.DateTime.Parse(sAnyDay);
            // AD1 starts at year 1, so adding the month count and subtracting 1 from the year
            // gives completed years. A negative count, meaning sAnyDay is earlier than the birth
            // date, makes AddMonths throw.
            System.DateTime AD1 = System.DateTime.MinValue;
            int iYearDiff = dtAnyDay.Year - dtBirth.Year;
            // Whole months are counted, and a month is dropped while the birth day of the month is
            // not yet reached: born 1980-09-30, on 2004-09-01 this gives 24*12+0-1 = 287 months, age 23.
            int iMonthDiff = iYearDiff * 12 + (dtAnyDay.Month - dtBirth.Month);
            if (dtAnyDay.Day < dtBirth.Day)
            {
                iMonthDiff--;
            }
            iResult = AD1.AddMonths(iMonthDiff).Year - 1;

            return iResult;
        }
        /// <summary>
        /// 从身份证得到 8 位的生日格式
        /// </summary>
        /// <param name="sIDCard"></param>
        public static string GetBirthdayFromIDCard(string sIDCard)
        {
            // The string must have at least 14 characters, or Substring throws
            // ArgumentOutOfRangeException.
            return sIDCard.Substring(6, 8);
        }
        /// <summary>
        /// 从身份证得到性别，1：代表男，2：代表女
        /// </summary>
        /// <param name="sIDCard"></param>
        /// <returns></returns>
        public static string GetSexCodeFromIDCard(string sIDCard)
        {
            // The string must have at least 17 characters, with a digit at index 16. Otherwise
            // Substring or Convert.ToInt32 throws.
            int n = Convert.ToInt32(sIDCard.Substring(16, 1));
            if (n % 2 == 1)
            {
                return "1";
            }
            else
            {
                return "2";
            }
        }

        /// <summary>
        /// 根据医疗人员类别和出生日期判断人员类型：类别1x为在职（年满60岁按离退休），2x、3x为离退休，其他为集体账户人员
        /// </summary>
        /// <param name="medPsnType">医疗人员类别</param>
        /// <param name="birth">出生日期，如“1980-05-12”</param>
        public static PsnType_Enum GetPsnTypeByAgeAndMed(string medPsnType, string birth)
        {
            // A null or blank code becomes "" and falls through to COL.
            medPsnType = (medPsnType ?? "").Trim();
            if (medPsnType.StartsWith("1"))
            {
                // Age is measured up to today's local date, so the same birth date can switch from
                // STAFF to RETIREE over time.
                return GetAge(birth, DateTime.Now.ToString("yyyy-MM-dd")) >= 60 ? PsnType_Enum.RETIREE : PsnType_Enum.STAFF;
            }
            if (medPsnType.StartsWith("2") || medPsnType.StartsWith("3"))
            {
                return PsnType_Enum.RETIREE;
            }
            return PsnType_Enum.COL;
        }
    }
}
