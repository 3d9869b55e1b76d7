namespace Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange
{
    /// <summary>
    /// 0 is maternity, 1 is work injury.
    /// </summary>
    public enum VALLENORTypeEnum
    {
        /// <summary>
        /// 生育
        /// </summary>
        SY = 0,
        /// <summary>
        /// 工伤
        /// </summary>
        GS = 1
    }
}
