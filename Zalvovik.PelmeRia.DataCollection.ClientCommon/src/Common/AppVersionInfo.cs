/*
 * Holds the edition code for the whole process in one static string and derives every
 * edition-dependent value from it. App_info is set once, and IsPtdw, IsStreet and IsZjrc compare
 * it against three fixed codes, ignoring case. AppDescription, SyNote, IsPtdw_SY_SStype and
 * AppVersion are all built from those three checks. App_info has to be assigned before any check
 * runs, because each comparison is called on the stored value itself.
 */
using System;

namespace Zalvovik.PelmeRia.DataCollection.ClientCommon.Common
{
    /// <summary>
    /// 系统版本号
    /// ptdw : 普通单位版
    /// jd : 街道人才版
    /// zjrc : 职介人才版
    /// </summary>
    public static class AppVersionInfo
    {
        #region 字段

        /// <summary>
        /// Edition codes compared against App_info with ordinal, case-insensitive equality, so
        /// "PTDW" and "ptdw" select the same edition.
        /// </summary>
        private const string APP_VERSION_PTDW = "ptdw";

        private const string APP_VERSION_JD = "jd";

        private const string APP_VERSION_ZJRC = "zjrc";

        /// <summary>
        /// Descriptions returned by AppDescription, one for each edition code above.
        /// </summary>
        private const string appDescriptionPtdw = "示例市社会保险信息系统企业管理子系统(普通单位)";

        private const string appDescriptionJd = "示例市社会保险信息系统企业管理子系统(街道)";

        private const string appDescriptionZjrc = "示例市社会保险信息系统企业管理子系统(职介人才)";

        #endregion

        #region 属性

        /// <summary>
        /// Shared by every member of the class: whatever was last written through App_info decides
        /// all edition checks.
        /// </summary>
        private static string appVersion;
        /// <summary>
        /// App程序信息
        /// </summary>
        public static string App_info
        {
            get
            { return appVersion; }
            set
            { appVersion = value; }
        }
        /// <summary>
        /// App说明
        /// </summary>
        public static string AppDescription
        {
            get
            {
                // An App_info that matches none of the three codes yields an empty description,
                // not a default one.
                string appDescription = string.Empty;

                if (IsPtdw())
                {
                    appDescription = appDescriptionPtdw;
                }
                else if (IsStreet())
                {
                    appDescription = appDescriptionJd;
                }
                else if (IsZjrc())
                {
                    appDescription = appDescriptionZjrc;
                }
                return appDescription;
            }
        }
        /// <summary>
        /// 生育险提示
        /// </summary>
        public static string SyNote
        {
            get
            {
                // Only the ptdw edition gets the maternity note; every other edition gets an empty
                // string.
                string note = string.Empty;
                if (IsPtdw())
                {
                    note = "(含生育)";
                }
                return note;
            }
        }
        #endregion

        #region 方法
        #region 是否普通单位版
        /// <summary>
        /// 是否普通单位版
        /// </summary>
        /// <returns></returns>
        public static bool IsPtdw()
        {
            if (appVersion.Equals(APP_VERSION_PTDW, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 普通单位生育险显示控制
        /// </summary>
        /// <returns></returns>
        public static string IsPtdw_SY_SStype(string sstypeCode)
        {
            // Returns SyNote only when the code equals the string EnumHelper.GetEnumValueToString
            // gives for SSTypeEnum.ShengYu. The note therefore appears only for that insurance
            // type and only in the ptdw edition; in the jd edition the result is "" either way.
            if (sstypeCode.Equals(Zalvovik.PelmeRia.DataCollection.Common.EnumHelper.GetEnumValueToString(Zalvovik.PelmeRia.DataCollection.Common.SSTypeEnum.ShengYu)))
            {
                return SyNote;
            }
            return "";
        }
        #endregion

        #region 是否街道版
        /// <summary>
        /// 是否街道版
        /// </summary>
        /// <returns></returns>
        public static bool IsStreet()
        {
            if (appVersion.Equals(APP_VERSION_JD, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 是否职介版
        /// <summary>
        /// 是否职介版
        /// </summary>
        /// <returns></returns>
        public static bool IsZjrc()
        {
            if (appVersion.Equals(APP_VERSION_ZJRC, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 版本类型
        /// <summary>
        /// 版本类型(默认为普通单位版)
        /// </summary>
        public static AppVersions AppVersion
        {
            get
            {
                // Starts from Ptdw, so an App_info that matches no known code still reports Ptdw,
                // whereas AppDescription returns an empty string. For example, "zjrc" makes
                // IsStreet false and IsZjrc true, which gives Zjrc.
                AppVersions appVersions = AppVersions.Ptdw;
                if (IsStreet())
                {
                    appVersions = AppVersions.Jd;
                }
                if (IsZjrc())
                {
                    appVersions = AppVersions.Zjrc;
                }
                return appVersions;
            }
        }
        #endregion

        #endregion
    }
}
