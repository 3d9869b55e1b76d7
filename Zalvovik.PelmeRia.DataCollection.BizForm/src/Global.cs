/*
 * Builds a display version string from the version of the executing assembly.
 */
using System;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    public class Global
    {
        public static string GetVersion()
        {
            string version = string.Format("v{0}.{1}.{2}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.MinorRevision);
            return version;
        }
    }
}
