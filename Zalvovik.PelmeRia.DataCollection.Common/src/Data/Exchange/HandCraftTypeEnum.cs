using System;


namespace Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange
{
    /// <summary>
    /// 手工录入数据类型枚举
    /// </summary>
    [Flags]
    public enum HandCraftTypeEnum
    {
        /// <summary>
        /// 门诊类型
        /// </summary>
        Normal = 11,

        /// <summary>
        /// 特殊门诊
        /// </summary>
        Special = 12,

        /// <summary>
        /// 7日到账
        /// </summary>
        SevenDays = 16,

        /// <summary>
        /// 住院类型
        /// </summary>
        InHospital = 21,

        /// <summary>
        /// 家床类型
        /// </summary>
        FamilyBed = 31
    }
}
