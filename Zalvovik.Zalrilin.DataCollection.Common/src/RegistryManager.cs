/*
 * Reads and writes registry values through an explicit registry view, so a process of either
 * bitness can reach the 32-bit or 64-bit registry, and it also reports the bitness of the running
 * process. Each static method opens the base key for the given hive and view, then the named
 * subkey. Nothing is cached between calls, and any registry exception passes straight to the
 * caller.
 */
using System;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

namespace Zalvovik.Zalrilin.DataCollection.Common
{
    public sealed class RegistryManager
    {
        /// <summary>
        /// Reports the bitness of the process, not of the operating system: IntPtr.Size is 8 only
        /// in a 64-bit process, so a 32-bit process on 64-bit Windows gets 32.
        /// </summary>
        public int PlateFormRunMode
        {
            get
            {
                if (IntPtr.Size == 8)
                {
                    return 64;
                }
                else
                {
                    return 32;
                }
            }
        }

        private static IntPtr GetHiveHandle(RegistryHive hive)
        {
            IntPtr hiveHandle = IntPtr.Zero;
            // These are the predefined Win32 root-key handle values; the unchecked int cast makes
            // each one negative, so in a 64-bit process the IntPtr is sign-extended, as the native
            // handles are.
            IntPtr ClassesRootHive = new IntPtr(unchecked((int)0x80000000));
            IntPtr CurrentUserHive = new IntPtr(unchecked((int)0x80000001));
            IntPtr LocalMachineHive = new IntPtr(unchecked((int)0x80000002));
            IntPtr UsersHive = new IntPtr(unchecked((int)0x80000003));
            IntPtr PerformanceDataHive = new IntPtr(unchecked((int)0x80000004));
            IntPtr CurrentConfigHive = new IntPtr(unchecked((int)0x80000005));
            IntPtr DynDataHive = new IntPtr(unchecked((int)0x80000006));
            switch (hive)
            {
                case RegistryHive.ClassesRoot:
                    hiveHandle = ClassesRootHive;
                    break;
                case RegistryHive.CurrentUser:
                    hiveHandle = CurrentUserHive;
                    break;
                case RegistryHive.LocalMachine:
                    hiveHandle = LocalMachineHive;
                    break;
                case RegistryHive.Users:
                    hiveHandle = UsersHive;
                    break;
                case RegistryHive.PerformanceData:
                    hiveHandle = PerformanceDataHive;
                    break;
                case RegistryHive.CurrentConfig:
                    hiveHandle = CurrentConfigHive;
                    break;
                case RegistryHive.DynData:
                    hiveHandle = DynDataHive;
                    break;
                // A hive with no matching case leaves the handle as IntPtr.Zero.
                default:
                    break;
            }
            return hiveHandle;
        }

        public static object GetValueWithRegView(RegistryHive hive, String keyName, String valueName, RegistryView view)
        {
            // OpenSubKey opens the key read-only and yields null when it does not exist, which
            // makes this method return null; GetValue also returns null for a value missing from
            // an existing key.
            RegistryKey tempKey = RegistryKey.OpenBaseKey(hive, view).OpenSubKey(keyName);
            if (tempKey != null)
            {
                RegistryKey valueKey = tempKey;
                if (valueKey != null)
                {
                    return valueKey.GetValue(valueName);
                }
            }

            return null;
        }

        public static void SetValueWithRegView(RegistryHive hive, String keyName, String valueName, Object value, RegistryValueKind kind, RegistryView view)
        {
            // CreateSubKey opens the key for writing and creates it first if it is missing, so the
            // write does not depend on the key already existing; the value is then stored with the
            // given kind.
            RegistryKey tempKey = RegistryKey.OpenBaseKey(hive, view).CreateSubKey(keyName, RegistryKeyPermissionCheck.Default);
            if (tempKey != null)
            {
                RegistryKey valueKey = tempKey;
                if (valueKey != null)
                {
                    valueKey.SetValue(valueName, value, kind);
                }
            }
        }
    }
}
