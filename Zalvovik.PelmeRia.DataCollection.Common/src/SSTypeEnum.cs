namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// Values are insurance-type codes, so members are not in numeric order.
    /// </summary>
    public enum SSTypeEnum
    {
        /// <summary>
        /// 医疗保险
        /// </summary>
        YiLiao = 21, 
        /// <summary>
        /// 养老保险
        /// </summary>
        YangLao = 10, 
        /// <summary>
        /// 工伤保险
        /// </summary>
        GongShang = 40, 
        /// <summary>
        /// 失业保险
        /// </summary>
        ShiYe = 30, 
        /// <summary>
        /// 生育保险
        /// </summary>
        ShengYu = 50
    }
}
