/*
 * Four operation states; opNone is zero and so is the default value.
 */
namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public enum OpStatus
    {
        opNone,
        opAddNew,
        opEdit,
        opDelete
    }
}
