namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 退休类型
    /// </summary>
    public enum TSRetireType
    {
        /// <summary>
        /// 正常退休，含退养
        /// </summary>
        Normal = 1,
        /// <summary>
        /// 特殊案例
        /// </summary>
        Special = 2,
        /// <summary>
        /// 因病退休
        /// </summary>
        Illness = 3,
        /// <summary>
        /// 因工死亡
        /// </summary>
        Quit = 4,
        /// <summary>
        /// 破产
        /// </summary>
        Bankrupt = 5,
        /// <summary>
        /// 其他
        /// </summary>
        Other = 6,
    }
}
