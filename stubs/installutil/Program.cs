// Stand-in for the installer host (Windows Installer's custom-action host, or installutil.exe), which
// Mono's installutil cannot replace: it refuses /key=value arguments and never fills the installer's
// Context. This host loads an assembly, and for each [RunInstaller(true)] Installer in it fills
// Context.Parameters from the /key=value arguments and runs OnBeforeInstall, Install, OnAfterInstall
// and Commit; on a failure it runs Rollback.
// Usage: mono installutil.exe /targetdir=DIR\ /Manufacturer=M "/productName=NAME" Setup.dll
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;

namespace InstallerHostStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            string file = args.Last(a => !a.StartsWith("/"));
            var context = new InstallContext();
            foreach (string arg in args.Where(a => a.StartsWith("/") && a.Contains("=")))
            {
                int eq = arg.IndexOf('=');
                context.Parameters[arg.Substring(1, eq - 1)] = arg.Substring(eq + 1);
            }
            Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(file));
            foreach (Type type in assembly.GetTypes().Where(t => typeof(Installer).IsAssignableFrom(t)
                && t.GetCustomAttributes(typeof(RunInstallerAttribute), false).Cast<RunInstallerAttribute>().Any(r => r.RunInstaller)))
            {
                var installer = (Installer)Activator.CreateInstance(type);
                installer.Context = context;
                IDictionary state = new Hashtable();
                try
                {
                    Hook(installer, "OnBeforeInstall", state);
                    installer.Install(state);
                    Hook(installer, "OnAfterInstall", state);
                    installer.Commit(state);
                    Console.WriteLine(type.FullName + ": installed");
                }
                catch (Exception ex)
                {
                    Exception cause = ex is TargetInvocationException ? ex.InnerException : ex;
                    Console.Error.WriteLine(type.FullName + ": " + cause.Message);
                    installer.Rollback(state);
                    return 1;
                }
            }
            return 0;
        }

        static void Hook(Installer installer, string name, IDictionary state)
        {
            typeof(Installer).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { state });
        }
    }
}
