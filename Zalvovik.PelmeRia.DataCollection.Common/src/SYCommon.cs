/*
 * Holds one public static field that any code can overwrite at runtime.
 */
using System;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public static class SYCommon
    {
        public static Int32 SY_Date = 201912;
    }
}
