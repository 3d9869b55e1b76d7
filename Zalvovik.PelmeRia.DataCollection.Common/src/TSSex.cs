namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 性别
    /// </summary>
    public enum TSSex
    {
        /// <summary>
        /// 男士
        /// </summary>
        Male = 1,
        /// <summary>
        /// 女士
        /// </summary>
        Female = 2,
        /// <summary>
        /// 未说明的性别
        /// </summary>
        Other = 9,
    }
}
