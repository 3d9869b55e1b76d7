/*
 * Shared names for the setup code; DataUpdate uses the COMMON prefix and the length of the .SQL
 * extension to take script file names apart, e.g. COMMON21000000.SQL into prefix, data version and
 * extension.
 */
namespace Zalvovik.PelmeRia.DataCollection.DataBaseSetup
{
    public static class CommonInfoClass
    {
        public const string SQL_SCRIPT_FILE_EXTENSION = ".SQL";     //sql脚本文件
        /// <summary>
        /// Compared against file names converted to upper case, so this value must stay in upper
        /// case.
        /// </summary>
        public const string FILE_NAME_OF_COMMON_SQL_SCRIPT = "COMMON"; //保存所有基础数据更新脚本的SQL脚本文件。    

        public const string EXECUTE_FILE_NAME = "ZALVOVIK.ZALRILIN.DATACOLLECTION.LOADER";  //可执行的exe文件的名称

        public const string PROGRAM_REGISTRY_VALUENAME_APP_PATH = "APP_PATH";    //程序安装路径键名

        public const string SUB_FOLDER_OF_UPDATE_SQL_FILES = "SQL";             //更新数据库表结构的SQL脚本文件所在的文件夹
        public const string SUB_FOLDER_OF_TEMPLATE_FILES = "TEMPLATE";          //模板文件文件夹
        public const string SUB_FOLDER_OF_PROGRAM_FILES = "PROGRAM";            //程序升级包文件放置的文件夹
    }
}
