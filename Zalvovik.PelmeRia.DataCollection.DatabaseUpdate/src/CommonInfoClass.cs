/*
 * Holds the shared string constants for the database update: file names, the script extension, the
 * prefix that marks common-data scripts, and folder and file names.
 */
namespace Zalvovik.PelmeRia.DataCollection.DatabaseUpdate
{
    public static class CommonInfoClass
    {
        public const string FILE_NAME_OF_RELEASE_NOTES_STREET = @"RELEASE_NOTES_STREET.TXT";
        public const string FILE_NAME_OF_RELEASE_NOTES_SCHOOL = @"RELEASE_NOTES_SCHOOL.TXT";
        /// <summary>
        /// Only its length is used: four characters are cut from each short file name to drop the
        /// extension.
        /// </summary>
        public const string SQL_SCRIPT_FILE_EXTENSION = @".SQL";
        /// <summary>
        /// Matched against the upper-cased start of each file name, so it must stay upper case; its
        /// length also marks where a common script's version part begins.
        /// </summary>
        public const string FILE_NAME_OF_COMMON_SQL_SCRIPT = @"COMMON";
        public const string EXECUTE_FILE_NAME = @"ZALVOVIK.ZALRILIN.DATACOLLECTION.LOADER";
        public const string PROGRAM_REGISTRY_VALUENAME_APP_PATH = @"APP_PATH";
        public const string DATABASE_NAME = @"ZENNOMEX.SDF";

        public const string SUB_FOLDER_OF_UPDATE_SQL_FILES = @"SQL";
        public const string SUB_FOLDER_OF_TEMPLATE_FILES = @"TEMPLATE";
        public const string SUB_FOLDER_OF_PROGRAM_FILES =@"PROGRAM";

    }
}
