namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// Foreign-person document types, numbered separately from PSN_ZJLX; the same number means
    /// different documents.
    /// </summary>
    public enum PSN_ZJLX_FOREIGNER
    {
        /// <summary>
        /// 中国护照
        /// </summary>
        JYZ = 1,
        /// <summary>
        /// 长期居留证
        /// </summary>
        ZJZ = 2,
        /// <summary>
        /// 常著境居留证
        /// </summary>
        CZJZZ = 3,
        /// <summary>
        /// 其他护照
        /// </summary>
        QTJYZ = 4,
        /// <summary>
        /// 一年以下临时来华工作证件
        /// </summary>
        YJJLZ = 5,
        /// <summary>
        /// 港澳台居住证
        /// </summary>
        GZJZZ = 6,

    }
}
