namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 证件类型
    /// </summary>
    public enum PSN_ZJLX
    {
        /// <summary>
        /// 居民身份证1
        /// </summary>
        IDCARD = 1,
        /// <summary>
        /// 临时居民身份证2
        /// </summary>
        TEMP_IDCARD = 2,
        /// <summary>
        /// 军人身份证件3
        /// </summary>
        SOLDIER_IDCARD = 3,
        /// <summary>
        /// 武警身份证件4
        /// </summary>
        POLICE_IDCARD = 4,
        /// <summary>
        /// 中华人民共和国港澳台居住证5
        /// </summary>
        PRC_PERMIT=5,
        /// <summary>
        /// 外国人居留证 (1:居留证,container:{Residence Permit}) 6
        /// </summary>
        PASSAPORTE =6,
        /// <summary>
        /// 香港身份证7
        /// </summary>
        HK_IDCARD = 7,
        /// <summary>
        /// 澳门身份证件8
        /// </summary>
        MACAO_IDCARD = 8,
        /// <summary>
        /// 台湾居民往来大陆通行证9
        /// </summary>
        TAIWAN_IDCARD = 9,
        /// <summary>
        /// 大陆创造者或技术移民护照10
        /// </summary>
        EXPATRIATE = 10,
        /// <summary>
        /// 其他99
        /// </summary>
        OTHER = 99,
        /// <summary>
        /// 港澳台居民港澳台居住证16
        /// </summary>
        HKMACAOTAIWAN=16
    }
}
