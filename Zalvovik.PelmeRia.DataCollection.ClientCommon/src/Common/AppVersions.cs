namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.Common
{
    /// <summary>
    /// 应用系统版本（对应appInfo：ptdw、jd、zjrc）
    /// </summary>
    public enum AppVersions
    {
        /// <summary>
        /// 普通单位版
        /// </summary>
        Ptdw,
        /// <summary>
        /// 街道版
        /// </summary>
        Jd,
        /// <summary>
        /// 职介人才版
        /// </summary>
        Zjrc
    }
}
