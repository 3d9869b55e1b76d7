namespace Zalvovik.PelmeRia.DataCollection.SGBX
{
    /// <summary>
    /// 手工报销报盘类型
    /// </summary>
    internal enum HandcraftExportType
    {
        /// <summary>
        /// 门诊
        /// </summary>
        DIA,
    }
}
