/*
 * Keeps the current edition as one static string and classifies it as school, street or mj, giving
 * a matching description and enum value. App_info must be assigned before any other member is
 * used, because IsSchool, IsStreet and IsMJ call Equals on the stored value, and a null value
 * throws.
 */
using System;

namespace Zalvovik.Zalrilin.DataCollection.ClientCommon.Common
{
    /// <summary>
    /// 应用系统版本信息
    /// </summary>
    public static class AppVersionInfo
    {
        private const string APP_VERSION_SCHOOL = "school";
        private const string APP_VERSION_STREET = "street";
        private const string APP_VERSION_MJ = "mj";

        private const string appDescriptionSchool = "北京市医疗保险学校管理子系统（城乡居民）";
        private const string appDescriptionStreet = "北京市医疗保险街道管理子系统（城乡居民）";
        private const string appDescriptionMJ = "北京市医疗保险免缴管理子系统（城乡居民免缴人员）";

        /// <summary>
        /// Set only through App_info and shared by the whole process.
        /// </summary>
        private static string appVersion;

        public static string App_info
        {
            get { return AppVersionInfo.appVersion; }
            set { AppVersionInfo.appVersion = value; }
        }

        public static string AppDescription
        {
            get 
            {
                string sDescription = String.Empty;

                // An edition matching none of the three keys yields an empty string here.
                if (AppVersionInfo.IsSchool()) 
                {
                    sDescription = AppVersionInfo.appDescriptionSchool;
                }
                else if (AppVersionInfo.IsStreet())
                {
                    sDescription = AppVersionInfo.appDescriptionStreet;
                }
                else if (AppVersionInfo.IsMJ())
                {
                    sDescription = AppVersionInfo.appDescriptionMJ;
                }

                return sDescription; 
            }
        }

        public static bool IsSchool()
        {
            // The comparison is ordinal and case-insensitive, so "School" and "SCHOOL" both match.
            if (AppVersionInfo.appVersion.Equals(AppVersionInfo.APP_VERSION_SCHOOL, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        public static bool IsMJ()
        {
            if (AppVersionInfo.appVersion.Equals(AppVersionInfo.APP_VERSION_MJ, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        public static bool IsStreet()
        {
            if (AppVersionInfo.appVersion.Equals(AppVersionInfo.APP_VERSION_STREET, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        public static AppVersions AppVersion
        {
            get {

                // Street is the default: any value other than school or mj, including an unknown
                // one, maps to Street, even though AppDescription returns empty for it.
                AppVersions appVsersion = AppVersions.Street;
                
                if (AppVersionInfo.IsSchool())
                {
                    appVsersion = AppVersions.School;
                }
                else if (AppVersionInfo.IsMJ())
                {
                    appVsersion = AppVersions.MJ;
                }

                return appVsersion; 
            }
        }
    }
}
