namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.Common
{
    /// <summary>
    /// 应用系统版本
    /// </summary>
    public enum AppVersions
    {
        /// <summary>
        /// 街道版
        /// </summary>
        Street,
        /// <summary>
        /// 学校版
        /// </summary>
        School,
        /// <summary>
        /// 免缴版
        /// </summary>
        MJ,
        /// <summary>
        /// 普通单位版
        /// </summary>
        NormalCorp,
        /// <summary>
        /// 容错单位版
        /// </summary>
        FaultTolerantCorp
    }
}
