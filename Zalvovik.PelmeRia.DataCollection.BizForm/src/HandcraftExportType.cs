#pragma warning disable 1591

namespace Zalvovik.PelmeRia.DataCollection.BizForm {
    /// <summary>
    /// HandcraftExportType
    /// </summary>
    internal enum HandcraftExportType
    {
        
        /// <summary>
        /// DIA
        /// </summary>
        DIA,
        /// <summary>
        /// INH
        /// </summary>
        INH,
    }
}
#pragma warning restore 1591
