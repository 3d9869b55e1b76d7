namespace Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange
{
    /// <summary>
    /// 特殊住院类别
    /// </summary>
    public enum D_SPECIALID
    {
        /// <summary>
        /// 长护
        /// </summary>
        LongArea = 1,
        /// <summary>
        /// 精神病
        /// </summary>
        Psychosis = 2,
        /// <summary>
        /// 传染病
        /// </summary>
        Infect = 3,
        /// <summary>
        /// 其他
        /// </summary>
        Other = 4
    }
}
