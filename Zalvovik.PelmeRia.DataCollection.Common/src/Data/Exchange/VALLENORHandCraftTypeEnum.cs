/*
 * Two codes, numbered 1 and 2; zero, the enum default, has no name.
 */
namespace Zalvovik.PelmeRia.DataCollection.Common.Data.Exchange
{
    public enum VALLENORHandCraftTypeEnum
    {
        GS = 1,
        System = 2
    }
}
