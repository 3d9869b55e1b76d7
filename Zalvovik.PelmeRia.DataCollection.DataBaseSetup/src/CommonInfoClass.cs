namespace Zalvovik.PelmeRia.DataCollection.DataBaseSetup
{
    /// <summary>
    /// 常量
    /// </summary>
    public static class CommonInfoClass
    {
        /// <summary>
        /// Only its length is used, to cut the extension off file names.
        /// </summary>
        public const string SQL_SCRIPT_FILE_EXTENSION = ".SQL";
        /// <summary>
        /// 常用SQL脚本文件名
        /// </summary>
        public const string FILE_NAME_OF_COMMON_SQL_SCRIPT = "COMMON";
        /// <summary>
        /// 可执行文件名
        /// </summary>
        public const string EXECUTE_FILE_NAME = "ZALVOVIK.ZALRILIN.DATACOLLECTION.LOADER";
        /// <summary>
        /// 应用程序路径键值名
        /// </summary>
        public const string PROGRAM_REGISTRY_VALUENAME_APP_PATH = "APP_PATH";

        /// <summary>
        /// 子文件夹名
        /// </summary>
        public const string SUB_FOLDER_OF_UPDATE_SQL_FILES = "SQL";
        /// <summary>
        /// 子文件夹名
        /// </summary>
        public const string SUB_FOLDER_OF_TEMPLATE_FILES = "TEMPLATE";
        /// <summary>
        /// 子文件夹名
        /// </summary>
        public const string SUB_FOLDER_OF_PROGRAM_FILES = "PROGRAM";
    }
}
