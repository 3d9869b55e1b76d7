namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 跨统筹区结算分类.
    /// </summary>
    public enum OTHER_CITIES_TYPE
    {
        /// <summary>
        /// 非统筹区结算：重庆进外1
        /// </summary>
        CQJW=1,
        /// <summary>
        /// 非统筹区结算：浙外住留2
        /// </summary>
        ZWZL= 2,
        /// <summary>
        /// 非统筹区结算：临时外出3
        /// </summary>
        LSWC=3,
        /// <summary>
        /// 非统筹区结算：外地其他4
        /// </summary>
        WBQT=4
    }
}
