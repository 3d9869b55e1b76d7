/*
 * Fixed names used by the setup: the script extension, the shared script's file name, the database
 * file, the executable, a registry value name and subfolder names.
 */
namespace Zalvovik.Zalrilin.DataCollection.DataBaseSetup
{
    public static class CommonInfoClass
    {
        public const string SQL_SCRIPT_FILE_EXTENSION = ".SQL";// SQL脚本文件扩展名，使用大写

        public const string FILE_NAME_OF_COMMON_SQL_SCRIPT = "COMMON";//存放通用SQL脚本的文件名，使用大写

        public const string DATABASE_NAME = "ylyx.mdb";

        public const string EXECUTE_FILE_NAME = "ZALVOVIK.ZALRILIN.DATACOLLECTION.LOADER";

        public const string PROGRAM_REGISTRY_VALUENAME_APP_PATH = "APP_PATH";

        public const string SUB_FOLDER_OF_UPDATE_SQL_FILES = "SQL";

        public const string SUB_FOLDER_OF_TEMPLATE_FILES = "TEMPLATE";

        public const string SUB_FOLDER_OF_PROGRAM_FILES = "PROGRAM";
    }
}
