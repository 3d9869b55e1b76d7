/*
 * Prints an exception's message, stack trace, source and throwing method to the console, after the
 * executing assembly's version and the current time.
 */
using System;
using System.Reflection;
using System.Data.Common;
using System.Data.SqlClient;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public static class ExceptionManager
    {
        public static void OutPutLog(Exception ex)
        {
            Console.WriteLine("Version:{0}", Assembly.GetExecutingAssembly().GetName().Version.ToString());
            // ToLongTimeString gives only the time of day, in the current culture's format.
            Console.WriteLine("DateTime:{0}", DateTime.Now.ToLongTimeString());

            Console.WriteLine(string.Format("Exception:{0};", ex.Message));
            Console.WriteLine(string.Format("StackTrace:{0};", ex.StackTrace));
            Console.WriteLine(string.Format("Source:{0};", ex.Source));
            Console.WriteLine(string.Format("TargetSite:{0};", ex.TargetSite));
        }
    }
}
