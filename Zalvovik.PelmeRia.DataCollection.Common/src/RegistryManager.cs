/*
 * Reads and writes registry values through a base key opened for a hive and view that the caller
 * chooses, and reports the bitness of the current process. Each access opens the base key again,
 * and nothing is cached between calls.
 */
using System;
using Microsoft.Win32;
using System.Security.Permissions;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public sealed class RegistryManager
    {
        public int PlateFormRunMode
        {
            get
            {
                const int Var64BitRunMode = 64;
                const int Var32BitRunMode = 32;
                // IntPtr.Size reflects the process, not the operating system, so a 32-bit process
                // on 64-bit Windows still gets 32.
                if (IntPtr.Size == 8) // It's a 64-Bit Process -> Not just WOW64-Emulation
                {
                    return Var64BitRunMode;
                }
                else
                {
                    return Var32BitRunMode;
                }
            }
        }

        private static IntPtr GetHiveHandle(RegistryHive hive)
        {
            IntPtr handle = IntPtr.Zero;
            // Maps each listed hive to its predefined Win32 handle value, and any other hive
            // leaves IntPtr.Zero. The unchecked cast turns each high-bit constant into a negative
            // int, which IntPtr sign-extends on 64-bit.
            switch (hive)
            {
                case RegistryHive.ClassesRoot:
                    handle = new IntPtr(unchecked((int)0x80000000));
                    break;
                case RegistryHive.CurrentUser:
                    handle = new IntPtr(unchecked((int)0x80000001));
                    break;
                case RegistryHive.LocalMachine:
                    handle = new IntPtr(unchecked((int)0x80000002));
                    break;
                case RegistryHive.Users:
                    handle = new IntPtr(unchecked((int)0x80000003));
                    break;
                case RegistryHive.PerformanceData:
                    handle = new IntPtr(unchecked((int)0x80000004));
                    break;
                case RegistryHive.CurrentConfig:
                    handle = new IntPtr(unchecked((int)0x80000005));
                    break;
                case RegistryHive.DynData:
                    handle = new IntPtr(unchecked((int)0x80000006));
                    break;
            }
            return handle;
        }


        public static object GetValueWithRegView(RegistryHive hive, string keyName, string valueName, RegistryView view)
        {
            // OpenBaseKey with an explicit view lets a 32-bit process reach the 64-bit registry and
            // the reverse.
            var regBase64Key = RegistryKey.OpenBaseKey(hive, view);
            // Returns null when the subkey is missing. GetValue also returns null for a missing
            // value and by default expands environment variables in REG_EXPAND_SZ strings.
            RegistryKey _objSubKey = regBase64Key.OpenSubKey(keyName); //打开键值
            if (null != _objSubKey)
            {
                RegistryKey regKey = _objSubKey;
                if (null != regKey)
                {
                    return regKey.GetValue(valueName);
                }
            }
            return null;
        }

        public static void SetValueWithRegView(RegistryHive hive, string keyName, string valueName, object value, RegistryValueKind kind, RegistryView view)
        {
            var regBase64Key = RegistryKey.OpenBaseKey(hive, view);
            // CreateSubKey opens the key for writing and creates it and any missing parent keys;
            // writing under LocalMachine usually needs administrator rights.
            RegistryKey _objSubKey = regBase64Key.CreateSubKey(keyName, RegistryKeyPermissionCheck.Default); //创建/打开键
            if (null != _objSubKey)
            {
                RegistryKey regKey = _objSubKey;
                if (null != regKey)
                {
                    // The value must be compatible with kind, or SetValue throws
                    // ArgumentException.
                    regKey.SetValue(valueName, value, kind); //设置键值
                }
            }
        }
    }
}
