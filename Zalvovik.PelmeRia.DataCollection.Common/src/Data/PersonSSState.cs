namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{
    /// <summary>
    /// Values are stored codes; 0 means never enrolled.
    /// </summary>
    public enum PersonSSState
    {
        /// <summary>
        /// 从未参保
        /// </summary>
        NotJoin=0,
        /// <summary>
        /// 参保
        /// </summary>
        Join=1,
        /// <summary>
        /// 暂停参保
        /// </summary>
        Pause=2,
        /// <summary>
        /// 停止参保
        /// </summary>
        Stop=3
    }
}
