namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 职工类型
    /// </summary>
    public enum TSPersonType
    {
        /// <summary>
        /// 新员工
        /// </summary>
        New = 0,
        /// <summary>
        /// 中人
        /// </summary>
        Middle = 1,
    }
}
