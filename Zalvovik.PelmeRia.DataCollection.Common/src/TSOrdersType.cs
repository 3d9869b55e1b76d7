namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 订单类型
    /// </summary>
    public enum TSOrdersType
    {
        /// <summary>
        /// 社会统筹员工退休
        /// </summary>
        CommonRetire = 1,
        /// <summary>
        /// 31号文员工退休
        /// </summary>
        ThirtyOne = 2,
        /// <summary>
        /// 提前退休到达183月通知单
        /// </summary>
        Common183Retire = 3,
        /// <summary>
        /// 保险变更通知单
        /// </summary>
        Changed = 4,
    }
}
