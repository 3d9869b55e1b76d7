// Stand-in for Windows Installer (msiexec.exe), which is a host program that does not exist here.
// It receives the call that Uninstall makes ("/x {product code}"), says what it would do,
// and records the call in msiexec.log beside itself; it removes nothing.
using System;
using System.IO;

namespace WindowsInstallerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            string call = string.Join(" ", args);
            Console.WriteLine("Windows Installer stand-in: msiexec " + call);
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "msiexec.log"), call + Environment.NewLine);
            return 0;
        }
    }
}
