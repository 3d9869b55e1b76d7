/*
 * Converts enum values to and from text. It compares two values after parsing both as a given enum
 * type, and it renders an enum's underlying integer as a digit string padded with zeros or another
 * character. The shorter overloads chain down to the three-argument GetEnumValueToString.
 */
using System;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public static class EnumHelper
    {
        public static bool AreEquals(Type enumType, object value1, object value2)
        {
            // Null or empty input on either side gives false instead of throwing. Enum.Parse
            // accepts names or numeric text, so for CorpTypeEnum "QY" and "10" compare equal; an
            // unknown name throws.
            if (value1 == null || value2 == null || string.IsNullOrEmpty(value1.ToString()) || string.IsNullOrEmpty(value2.ToString()))
            {
                return false;
            }
            return Enum.Parse(enumType, value1.ToString()).Equals(Enum.Parse(enumType, value2.ToString()));
        }

        /// <summary>
        /// 获取枚举值，并将其转换为定长数字字符串
        /// </summary>
        /// <param name="enumValue">枚举类型值</param>
        /// <param name="length">长度</param>
        /// <param name="padLeftChar">左边填充字符</param>
        /// <returns>定长数字字符串</returns>
        public static string GetEnumValueToString(object enumValue, int length, char padLeftChar)
        {
            if (enumValue != null)
            {
                string result = Convert.ToInt32(enumValue).ToString();
                // PadLeft never truncates: value 6 with length 3 gives "006", but 1234 with length
                // 3 stays "1234".
                return result.PadLeft(length, padLeftChar);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取枚举值，并将其转换为定长数字字符串
        /// </summary>
        /// <param name="enumValue">枚举类型值</param>
        /// <param name="length">长度</param>
        /// <returns>定长数字字符串</returns>
        public static string GetEnumValueToString(object enumValue, int length)
        {
            return GetEnumValueToString(enumValue, length, '0');
        }

        /// <summary>
        /// 获取枚举值，并将其转换为定长数字字符串
        /// </summary>
        /// <param name="enumValue">枚举类型值</param>
        /// <returns>数字字符串</returns>
        public static string GetEnumValueToString(object enumValue)
        {
            if (enumValue != null)
            {
                // The length equals the digit count, so no padding happens and QY gives "10".
                return GetEnumValueToString(enumValue, Convert.ToInt32(enumValue).ToString().Length);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
