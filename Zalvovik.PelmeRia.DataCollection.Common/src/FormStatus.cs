namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// Screen mode, independent of OpStatus.
    /// </summary>
    public enum FormStatus
    {
        /// <summary>
        /// 查询
        /// </summary>
        QUERY,
        /// <summary>
        /// 新增
        /// </summary>
        ADD,
        /// <summary>
        /// 修改
        /// </summary>
        EDIT
    }
}
