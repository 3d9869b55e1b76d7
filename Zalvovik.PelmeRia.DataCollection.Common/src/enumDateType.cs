namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 日期类型
    /// </summary>
    public enum enumDateType
    {
        /// <summary>
        /// 年
        /// </summary>
        year = 0,
        /// <summary>
        /// 月
        /// </summary>
        month = 1,
        /// <summary>
        /// 日
        /// </summary>
        day = 2,
    }
}
