/*
 * Six formula codes numbered 1 to 6; zero, the default, has no name.
 */
namespace Zalvovik.PelmeRia.DataCollection.Common
{
    /// <summary>
    /// 计算公式类型
    /// </summary>
    public enum TSCompMethod
    {
        CommonNew = 1,
        CommonOld = 2,
        ThirtyOneNew = 3,
        ThirtyOneOld = 4,
        DepaMethod = 5,
        DepaChange = 6,
    }
}
