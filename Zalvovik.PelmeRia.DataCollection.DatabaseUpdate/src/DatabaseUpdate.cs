/*
 * Brings a SQL CE database up to date from the script files in a relative SQL folder. Files whose
 * names start with COMMON are common-data scripts versioned by the DATAVER column of S_DB_VERSION;
 * all others are schema scripts whose name minus extension is a version matched against the VER
 * column. isNeedUpdate and isNeedUpdateDataPackage only compare versions, while UpdateDataBase and
 * UpdateDataPackage run each newer file. Each file is split into statements on semicolons and
 * applied by UpdateDataBaseSQL in its own transaction, which also records the file's version.
 * Schema files are ordered by ComparisonFileNames, which pads each dotted part with zeros.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Zalvovik.PelmeRia.DataCollection.DBUtility;
using Zalvovik.PelmeRia.DataCollection.Common;

namespace Zalvovik.PelmeRia.DataCollection.DatabaseUpdate
{
    public class DatabaseUpdate
    {
        /// <summary>
        /// Static, so it is read once when the type is first used and shared by every instance; the
        /// db field below is built from it for each instance.
        /// </summary>
        public static string ConnectionString = DataBaseConfigReader.GetDecryptConnectionString();
        Database db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, DatabaseUpdate.ConnectionString);
        private string sProgCurrentVer = Global.GetVersion();

        public DatabaseUpdate()
        { }

        /// <summary>
        /// 查询数据库的版本
        /// </summary>
        /// <param name="message">返回错误的信息</param>
        private string GetCurrentDBVersion(out string message)
        {
            // Returns an empty string on any failure. A failed open does not stop the query
            // attempt, so a query error then replaces the open error in message.
            message = "";
            string DBver = "";

            using (DbConnection conn = db.CreateConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (Exception err)
                {
                    message = "打开数据库链接发生错误!\n" + err.Message;
                    DBver = "";
                }

                try
                {
                    // 如果执行错误,说明数据库是重新安装，应该没有这张表，数据库为空白数据库，需要执行完全的数据库脚本
                    Object obj = db.GetOneValue("SELECT VER FROM S_DB_VERSION ");
                    // A null result makes ToString throw, which the catch reports as a query
                    // error. The empty version that results sorts below every script name, so a
                    // blank database takes all scripts.
                    DBver = obj.ToString();
                }
                catch (Exception err)
                {
                    message = "查询数据库版本时出现错误!\n" + err.Message;
                    DBver = "";
                }
            }

            return DBver;
        }

        /// <summary>
        /// 查询数据包的版本
        /// </summary>
        /// <param name="message">返回错误的信息</param>
        private string GetCurrentDBDataVersion(out string message)
        {
            // Same pattern as GetCurrentDBVersion but reads DATAVER; an empty result compares
            // lower than any non-empty common-data version.
            message = "";
            string DBver = "";

            using (DbConnection conn = db.CreateConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (Exception err)
                {
                    message = "打开数据库链接发生错误!\n" + err.Message;
                    DBver = "";
                }

                try
                {
                    Object obj = db.GetOneValue("SELECT DATAVER FROM S_DB_VERSION ");
                    DBver = obj.ToString();
                }
                catch (Exception err)
                {
                    message = "查询数据库版本时出现错误!\n" + err.Message;
                    DBver = "";
                }
            }

            return DBver;
        }

        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <param name="sSQLList"></param>
        private void UpdateDataBaseSQL(List<string> sSQLList, string sDBVersion, string sDBDataVersion, out string message)
        {
            // The script statements and the version updates run in one transaction, so a version
            // is only recorded when all of that file's statements succeed.
            message = "";
            string scriptRuning = "";

            using (DbConnection conn = db.CreateConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (Exception err)
                {
                    message = "打开数据库链接发生错误!\n" + err.Message;
                }

                DbTransaction tr = db.BeginTransaction(conn);

                // Declared outside the loop so the catch can append the index of the statement
                // that failed.
                int i = 0;
                try
                {
                    for (i = 0; i < sSQLList.Count; i++)
                    {
                        scriptRuning = sSQLList[i].ToString();
                        if (scriptRuning != @"")
                        {
                            db.ExecuteNonQuery(tr, CommandType.Text, scriptRuning);
                        }
                    }

                    // Callers pass an empty string for the version they are not changing, so
                    // schema files set only VER and common files set only DATAVER.
                    if (sDBVersion != "")
                    {
                        // Doubling single quotes keeps the version a plain literal. With no WHERE
                        // clause, every row of S_DB_VERSION gets the value.
                        scriptRuning = "UPDATE S_DB_VERSION SET VER='" + sDBVersion.Replace("'", "''") + @"' ";
                        db.ExecuteNonQuery(tr, CommandType.Text, scriptRuning);
                    }

                    if (sDBDataVersion != "")
                    {
                        scriptRuning = "UPDATE S_DB_VERSION SET DATAVER='" + sDBDataVersion.Replace("'", "''") + @"' ";
                        db.ExecuteNonQuery(tr, CommandType.Text, scriptRuning);
                    }

                    db.CommitTransaction(tr);

                }
                catch (Exception err)
                {
                    // Rolls back the whole file, then rethrows with the text and index; for
                    // example, a failure on the third statement gives a message ending in 2.
                    message = "更新数据库时发生错误!\n\r" + err.Message + i; db.RollbackTransaction(tr);
                    throw new Exception(message);
                }
            }
        }

        /// <summary>
        /// 按版本格式的文件名排序
        /// </summary>
        /// <param name="sArray"></param>
        private void Sort(ref string[] sArray)
        {
            // Sorts in place with ComparisonFileNames so version-style names order part by part.
            Array.Sort(sArray, ComparisonFileNames);
        }

        /// <summary>
        /// 文件名（不含扩展名）的比较函数。以"0.02.00.01"格式为准的文件比较函数
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>>
        private int ComparisonFileNames(string a, string b)
        {
            // Example: "0.10.0" vs "0.9.0" splits into {0,10,0} and {0,9,0}; the second parts are
            // padded to "10" and "09", so 0.10 sorts after 0.9, unlike plain string order. Names
            // without dots, or with different part counts, fall through to a plain CompareTo.
            if (a.Contains(".") && b.Contains("."))
            {
                string[] sVerA = a.Split(".".ToCharArray());
                string[] sVerB = b.Split(".".ToCharArray());

                if (sVerA.Length == sVerB.Length)
                {
                    for (int i = 0; i < sVerA.Length; i++)
                    {
                        int iResult;
                        int iPaddingCount = 0;
                        if (sVerA[i].Length != sVerB[i].Length)
                        {
                            // Pads both parts to the longer length; a part with letters, such as
                            // "V000", is padded the same way as a part made of digits.
                            iPaddingCount = (sVerA[i].Length > sVerB[i].Length) ? sVerA[i].Length : sVerB[i].Length;
                            sVerA[i] = sVerA[i].PadLeft(iPaddingCount, '0');
                            sVerB[i] = sVerB[i].PadLeft(iPaddingCount, '0');
                        }
                        iResult = sVerA[i].CompareTo(sVerB[i]);
                        if (iResult != 0)
                        {
                            return iResult;
                        }
                    }
                }
            }

            // Also reached when every part is equal, and for paths passed in while sorting, where
            // the folder prefix and the extension become parts of the first and last segments.
            return a.CompareTo(b);
        }

        /// <summary>
        /// 读取指定文本文件为List<string>的形式
        /// </summary>
        /// <param name="sSQlFilePath">文本文件</param>
        /// <returns></returns>>
        private List<string> GetSQLFromTextFileToCollection(string sSQlFilePath)
        {
            List<string> sSQLList = new List<string>();

            using (StreamReader objReader = new StreamReader(sSQlFilePath, System.Text.Encoding.Default))
            {
                string sScripts = objReader.ReadToEnd();
                // Splits on every semicolon, including any inside string literals or SQL comments.
                string[] scriptCollection = sScripts.Split(';');
                // Skips the text after the last semicolon, so a final statement without one is
                // ignored. A file with no semicolon yields an empty list, and callers then skip it
                // without recording its version.
                for (int i = 0; i < scriptCollection.Length - 1; i++)
                {
                    sSQLList.Add(scriptCollection[i].ToString());
                }
                objReader.Close();
            }

            return sSQLList;
        }

        /// <summary>
        /// 读取指定文本文件的内容并且输出换行符返回。
        /// </summary>
        /// <param name="sTextFile">文本文件</param>
        /// <returns></returns>>
        private string GetTextFileContent(string sTextFile)
        {
            // Returns an empty string when the file is missing; otherwise each line is followed by
            // "\n\r".
            string sContent = "";
            string line = "";

            if (File.Exists(sTextFile))
            {
                using (StreamReader objReader = new StreamReader(sTextFile, System.Text.Encoding.Default))
                {
                    while ((line = objReader.ReadLine()) != null)
                    {
                        sContent = sContent + line + "\n\r";
                    }

                    objReader.Close();
                }
            }

            return sContent;
        }

        /// <summary>
        /// 是否需要更新数据库
        /// </summary>
        /// <returns></returns>>
        public bool isNeedUpdate()
        {
            bool isNeedUpdate = false;
            string getDBverError = "";
            string[] splitedFileNameArray;
            string maxFileNameWihoutExtension = "";
            // Relative path, resolved against the current working directory.
            if (!Directory.Exists(@"SQL"))
            {
                return false;
            }
            string[] SQLScriptFileList = Directory.GetFiles(@"SQL");
            List<string> SQLScriptListWithoutCommonFile = new List<string>();

            // The error text is ignored here; a failed read leaves the version empty, which makes
            // any schema script count as newer.
            string currentDBVER = GetCurrentDBVersion(out getDBverError);

            foreach (string fileName in SQLScriptFileList)
            {
                string[] splitedDirString = fileName.Split("\\/".ToCharArray());
                string getShortFileName = splitedDirString[splitedDirString.Length - 1].ToString();
                // Each file in SQL needs a name of at least six characters, or Substring throws.
                if (getShortFileName.ToUpper().Substring(0, CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length) != CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)
                {
                    SQLScriptListWithoutCommonFile.Add(fileName);
                }
            }

            string[] SQLScriptArrayWithoutCommonFile = SQLScriptListWithoutCommonFile.ToArray();
            Sort(ref SQLScriptArrayWithoutCommonFile);

            if (SQLScriptArrayWithoutCommonFile.Length > 0)
            {
                string maxFileName = SQLScriptArrayWithoutCommonFile[SQLScriptArrayWithoutCommonFile.Length - 1].ToString();
                splitedFileNameArray = maxFileName.Split("\\/".ToCharArray());
                maxFileNameWihoutExtension = splitedFileNameArray[splitedFileNameArray.Length - 1].ToString();
                // Cuts four characters whatever the real extension is, so every file in the folder
                // is treated as a script.
                maxFileNameWihoutExtension = maxFileNameWihoutExtension.Substring(0, maxFileNameWihoutExtension.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length);

                if (ComparisonFileNames(currentDBVER, maxFileNameWihoutExtension) < 0)
                {
                    isNeedUpdate = true;
                }
                else
                {
                    isNeedUpdate = false;
                }

                return isNeedUpdate;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 是否需要更新数据包
        /// </summary>
        /// <returns></returns>>
        public bool isNeedUpdateDataPackage()
        {
            bool isNeedUpdate = false;
            string getDBverError = "";
            string commonDataVerPart = "";
            string str2Compare = "";

            if (!Directory.Exists(@"SQL"))
            {
                return false;
            }
            string[] SQLScriptFileList = Directory.GetFiles(@"SQL");
            string dataVer = GetCurrentDBDataVersion(out getDBverError);
            // Default string sort on full paths, not ComparisonFileNames; this loop does not
            // depend on the order anyway, because it stops at the first newer file.
            Array.Sort(SQLScriptFileList);
            foreach (string fileName in SQLScriptFileList)
            {
                string[] splitedDirString = fileName.Split("\\/".ToCharArray());
                string getShortFileName = splitedDirString[splitedDirString.Length - 1].ToString();
                if (getShortFileName.ToUpper().Substring(0, CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length) == CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)
                {
                    str2Compare = getShortFileName;
                    commonDataVerPart = str2Compare.Substring(CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length, str2Compare.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length - CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length);
                    // Plain string comparison, so data versions order correctly only if every part
                    // has a fixed, zero-padded width. The prefix test uses ToUpper, but the
                    // version part keeps its original case.
                    if (dataVer.CompareTo(commonDataVerPart) < 0)
                    {
                        isNeedUpdate = true;
                        // One newer common file is enough to answer true.
                        break;
                    }
                    else
                    {
                        isNeedUpdate = false;
                    }
                }

            }

            return isNeedUpdate;
        }

        /// <summary>
        /// 更新数据库
        /// 注意：普通脚本的名称必须为 V000.01.02.03.SQL 的形式，公共数据脚本的名称必须为 commonV000.01.02.03.SQL 的形式
        /// </summary>
        /// <param name="message"></param>
        public void UpdateDataBase(out string message)
        {
            string fileNameShort;
            string[] splitedDirString;
            string MaxFileName = "";
            string commonDataVerPart = "";
            // No existence check here: Directory.GetFiles throws DirectoryNotFoundException when
            // SQL is missing, a case in which isNeedUpdate returns false.
            string[] SQLScriptFileList = Directory.GetFiles(@"SQL");
            List<string> SQLScriptListWithoutCommonFile = new List<string>();
            List<string> SQLScriptFileForCommonData = new List<string>();
            // message is overwritten by each later call, so on return it holds whatever the last
            // call set.
            string currentDBVER = GetCurrentDBVersion(out message);

            foreach (string fileName in SQLScriptFileList)
            {
                splitedDirString = fileName.Split("\\/".ToCharArray());
                fileNameShort = splitedDirString[splitedDirString.Length - 1].ToString();
                if (fileNameShort.ToUpper().Substring(0, CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length) != CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)
                {
                    SQLScriptListWithoutCommonFile.Add(fileName);
                }
                else
                {
                    SQLScriptFileForCommonData.Add(fileName);
                }
            }

            string[] SQLScriptArrayWithoutCommonFile = SQLScriptListWithoutCommonFile.ToArray();
            Sort(ref SQLScriptArrayWithoutCommonFile);
            // Common files are sorted with the version comparer here, but UpdateDataPackage uses
            // the default sort.
            SQLScriptFileForCommonData.Sort(ComparisonFileNames);


            for (int i = 0; i < SQLScriptArrayWithoutCommonFile.Length; i++)
            {
                string maxFileName = SQLScriptArrayWithoutCommonFile[i].ToString();
                splitedDirString = maxFileName.Split("\\/".ToCharArray());
                MaxFileName = splitedDirString[splitedDirString.Length - 1].ToString();
                MaxFileName = MaxFileName.Substring(0, MaxFileName.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length);
                // currentDBVER is read once before the loop, so every file newer than the starting
                // version runs in sorted order.
                if (ComparisonFileNames(currentDBVER, MaxFileName) < 0)
                {
                    string inserScriptFile = SQLScriptArrayWithoutCommonFile[i].ToString();
                    List<string> sSQLList = GetSQLFromTextFileToCollection(inserScriptFile);
                    if (sSQLList.Count > 0)
                    {
                        // The recorded VER is the file name without extension, which is the value
                        // the next comparison uses. Each file commits on its own, so an exception
                        // stops the loop but leaves earlier files applied and their version
                        // stored.
                        UpdateDataBaseSQL(sSQLList, MaxFileName, "", out message);
                    }
                }
            }

            // Read after the schema scripts, so the common-data scripts run against the updated
            // schema.
            string currDataVer = GetCurrentDBDataVersion(out message);
            foreach (string file2Process in SQLScriptFileForCommonData)
            {
                splitedDirString = file2Process.ToString().Split("\\/".ToCharArray());
                fileNameShort = splitedDirString[splitedDirString.Length - 1].ToString();

                commonDataVerPart = fileNameShort.Substring(CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length, fileNameShort.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length - CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length);
                // Same fixed-width string comparison as in isNeedUpdateDataPackage, against a data
                // version that is not re-read between files.
                if (currDataVer.CompareTo(commonDataVerPart) < 0)
                {
                    List<string> sSQLList = GetSQLFromTextFileToCollection(file2Process);
                    if (sSQLList.Count > 0)
                    {
                        UpdateDataBaseSQL(sSQLList, "", commonDataVerPart, out message);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only the common-data scripts, like the second half of UpdateDataBase, but in the
        /// order given by Array.Sort on full paths.
        /// </summary>
        public void UpdateDataPackage(out string message)
        {
            string commonDataVerPart = "";
            string[] SQLScriptFileList = Directory.GetFiles(@"SQL");
            string[] splitedDirString;
            string fileNameShort;
            string currDataVer = GetCurrentDBDataVersion(out message);
            Array.Sort(SQLScriptFileList);

            foreach (string file2Process in SQLScriptFileList)
            {
                splitedDirString = file2Process.Split("\\/".ToCharArray());
                fileNameShort = splitedDirString[splitedDirString.Length - 1].ToString();
                if (fileNameShort.ToUpper().Substring(0, CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length) == CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)
                {
                    string maxFileName = file2Process.ToString();
                    splitedDirString = maxFileName.Split("\\/".ToCharArray());
                    fileNameShort = splitedDirString[splitedDirString.Length - 1].ToString();

                    commonDataVerPart = fileNameShort.Substring(CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length, fileNameShort.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length - CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length);
                    // A failing file throws out of the loop; files already applied keep their
                    // committed DATAVER.
                    if (currDataVer.CompareTo(commonDataVerPart) < 0)
                    {
                        List<string> sSQLList = GetSQLFromTextFileToCollection(file2Process);

                        if (sSQLList.Count > 0)
                        {
                            UpdateDataBaseSQL(sSQLList, "", commonDataVerPart, out message);
                        }
                    }
                }
            }
        }
    }
}
