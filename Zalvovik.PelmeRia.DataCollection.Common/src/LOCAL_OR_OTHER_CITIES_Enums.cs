namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 跨统筹区结算标识.
    /// </summary>
    public enum LOCAL_OR_OTHER_CITIES_Enums
    {
        /// <summary>
        /// 本统筹（援外） 1
        /// </summary>
        BB=1,
        /// <summary>
        /// 外统筹（外调）2
        /// </summary>
        WB=2,
        /// <summary>
        /// 备外（备案外地）3
        /// </summary>
        BWB =3,
    
    }
}
