/*
 * Brings a SQL Server Compact database up to the scripts in the program folder's SQL subfolder.
 * Table S_DB_VERSION holds a schema version, VER, compared with version-named scripts such as
 * 1.0.0.0.SQL, and a data version, DATAVER, compared with the suffix of a COMMON-prefixed script.
 * A caller first asks IsNeedUpdate or IsNeedUpdateDataPackage. It then runs UpdateDataBase, which
 * applies pending version scripts in version order and then the COMMON script, or
 * UpdateDataPackage, which applies the COMMON script alone. Each script commits in its own
 * transaction together with its version stamp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Zalvovik.PelmeRia.DataCollection.DBUtility;

namespace Zalvovik.PelmeRia.DataCollection.DataBaseSetup
{
    public class DataUpdate
    {
        /// <summary>
        /// 数据库链接
        /// </summary>
        public string ConnectionString { get; private set; }

        /// <summary>
        /// 程序所在文件夹
        /// </summary>
        public string ProgramFilePath { get; private set; }


        /// <summary>
        /// Created once from ConnectionString; every version query and update transaction goes
        /// through it.
        /// </summary>
        private Database db;

        public DataUpdate(string connectionString, string programFilePath)
        {
            ConnectionString = connectionString;
            ProgramFilePath = programFilePath;
            db = DatabaseFactory.CreateDatabase(DatabaseType.MsSqlCe, ConnectionString);
        }

        /// <summary>
        /// 获取当前数据库版本
        /// </summary>
        private string GetCurrentDBVersion(out string message)
        {
            // Returns the stored VER, or 0.0.0 when the value is null; a failed query returns an
            // empty string and puts the error text in message.
            message = "";
            string strDBVer = "";
            using (DbConnection conn = this.db.CreateConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    message = "打开数据库链接发生错误!\n" + ex.Message;
                    strDBVer = "";
                }
                try
                {
                    object objValue = this.db.GetOneValue("SELECT VER FROM S_DB_VERSION ");
                    strDBVer = objValue == null ? "0.0.0" : objValue.ToString();
                }
                catch (Exception ex)
                {
                    message = "查询数据库版本时出现错误!\n" + ex.Message;
                    strDBVer = "";
                }
            }
            return strDBVer;
        }

        /// <summary>
        /// 获取当前数据库数据包版本
        /// </summary>
        private string GetCurrentDBDataVersion(out string message)
        {
            // Mirrors GetCurrentDBVersion for DATAVER, except that a null value becomes the fixed
            // default in the query below.
            message = "";
            string strDBVer = "";
            using (DbConnection conn = this.db.CreateConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    message = "打开数据库链接发生错误!\n" + ex.Message;
                    strDBVer = "";
                }
                try
                {
                    object objValue = this.db.GetOneValue("SELECT DATAVER FROM S_DB_VERSION ");
                    strDBVer = objValue == null ? "20130101" : objValue.ToString();
                }
                catch (Exception ex)
                {
                    message = "查询数据库版本时出现错误!\n" + ex.Message;
                    strDBVer = "";
                }
            }
            return strDBVer;
        }

        /// <summary>
        /// 更新数据库SQL
        /// </summary>
        /// <param name="sSqlList">SQL脚本</param>
        /// <param name="sDBVersion">版本</param>
        private void UpdateDataBaseSql(List<string> sSqlList, string sDBVersion, string sDBDataVersion, out string message)
        {
            // All non-empty statements and then the version stamps run in one transaction,
            // committed only if every one succeeds. On failure everything rolls back, stamps
            // included, and the rethrown message ends with the zero-based index reached: a failing
            // third statement ends it with 2, and a failing stamp ends it with the statement
            // count.
            message = "";
            string sSqlScript = "";
            //开启事务
            using (DbConnection conn = this.db.CreateConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    message = "打开数据库链接发生错误!\n" + ex.Message;

                }
                DbTransaction tran = db.BeginTransaction(conn);

                int index = 0;
                try
                {

                    //执行SQL
                    for (index = 0; index < sSqlList.Count; index++)
                    {
                        sSqlScript = sSqlList[index].ToString();
                        if (string.IsNullOrEmpty(sSqlScript))
                        {
                            continue;
                        }
                        db.ExecuteNonQuery(tran, CommandType.Text, sSqlScript, null);
                    }

                    //更新版本
                    if (!string.IsNullOrEmpty(sDBVersion))
                    {
                        sSqlScript = "UPDATE S_DB_VERSION SET VER=@VER ";
                        db.ExecuteNonQuery(tran, CommandType.Text, sSqlScript, new DbParameter[] { CreateParameter(conn, "@VER", sDBVersion) });
                    }
                    if (!string.IsNullOrEmpty(sDBDataVersion))
                    {
                        sSqlScript = "UPDATE S_DB_VERSION SET DATAVER=@DATAVER ";
                        db.ExecuteNonQuery(tran, CommandType.Text, sSqlScript, new DbParameter[] { CreateParameter(conn, "@DATAVER", sDBDataVersion) });
                    }
                    db.CommitTransaction(tran);
                }
                catch (Exception e)
                {
                    message = "更新数据库时发生错误!\n\r" + e.Message + index;
                    db.RollbackTransaction(tran);
                    throw new Exception(message);
                }
            }
        }

        /// <summary>
        /// Creates a provider-specific parameter through a short-lived command on the connection;
        /// only the parameter is returned, not attached to any command.
        /// </summary>
        private static DbParameter CreateParameter(DbConnection conn, string name, object value)
        {
            using (DbCommand cmd = conn.CreateCommand())
            {
                DbParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = name;
                parameter.Value = value;
                return parameter;
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        private void Sort(ref string[] sArray)
        {
            // Sorts by dotted version of the file names without extension, so 1.9.0 sorts before 1.10.0.
            string TmpValue = "";
            bool Finished;
            long i;
            string StartValue = "";

            //Make sure the array has more than one element
            if (sArray.GetUpperBound(0) - sArray.GetLowerBound(0) + 1 < 2)
            {
                return;
            }
            // Bubble sort: each pass swaps neighbours whose later name compares lower, and passes
            // repeat until one makes no swap, so equal names keep their relative order.
            Finished = false;
            while (!Finished)
            {
                Finished = true;
                for (i = sArray.GetLowerBound(0); i < sArray.GetUpperBound(0); i++)
                {
                    StartValue = sArray[i].ToString();
                    // Extensions are stripped first, so 1.10.0.SQL is compared as 1.10.0.
                    if (ComparisonFileNames(Path.GetFileNameWithoutExtension(sArray[i + 1]), Path.GetFileNameWithoutExtension(StartValue)) < 0)
                    {
                        TmpValue = sArray[i];
                        sArray[i] = sArray[i + 1];
                        sArray[i + 1] = TmpValue;
                        Finished = false;
                    }
                }
            }
        }

        /// <summary>
        /// 文本文件中读取执行SQL脚本
        /// </summary>
        /// <param name="ssqlFilePath">SQL文件全名</param>
        private List<string> GetSqlFromTextFileToCollection(string ssqlFilePath)
        {
            // Splits the same way as the installer's copy: text after the last semicolon is
            // dropped, so a final statement without one is lost. A file with no semicolon yields
            // an empty list, which callers skip.
            List<string> list = new List<string>();


            string ssql = "";
            using (StreamReader sr = new StreamReader(ssqlFilePath, Encoding.Default))
            {
                ssql = sr.ReadToEnd();

                string[] arraySQL = ssql.Split(';');

                for (int i = 0; i < arraySQL.Length - 1; i++)
                {
                    list.Add(arraySQL[i].ToString());
                }
                sr.Close();
            }
            return list;
        }

        /// <summary>
        /// 从文本文件中获取文本
        /// </summary>
        private string GetTextFileContent(string sTextFile)
        {
            // Each line read is appended followed by \n\r; the result stays empty when the
            // combined path under ProgramFilePath does not exist.
            string strResult = "";
            string strRead = "";
            if (File.Exists(Path.Combine(ProgramFilePath, sTextFile)))
            {
                using (StreamReader sr = new StreamReader(sTextFile, Encoding.Default))
                {
                    while ((strRead = sr.ReadLine()) != null)
                    {
                        strResult += strRead + "\n\r";
                    }
                    sr.Close();
                }
            }
            return strResult;
        }

        /// <summary>
        /// 判断是否需要升级
        /// </summary>
        public bool IsNeedUpdate()
        {
            bool bIsNeedUpdate = false;
            string message = "";
            //获取SQL语名文件
            string sqlFilePath = Path.Combine(ProgramFilePath, "SQL");
            // A missing or empty SQL folder means there is nothing to update.
            if (!Directory.Exists(sqlFilePath))
            {
                return false;
            }
            // All files are listed regardless of extension, and each name needs at least six
            // characters or the COMMON prefix check throws. Because the name is uppercased,
            // common2.sql also counts as a COMMON script and is left out here.
            string[] sqlFileNames = Directory.GetFiles(sqlFilePath);
            if (sqlFileNames.Length == 0)
            {
                return false;
            }
            List<string> tempFiles = new List<string>();
            string dbVer = GetCurrentDBVersion(out message);
            foreach (string item in sqlFileNames)
            {
                string[] arr = item.Split('\\', '/');
                string fileName = arr[arr.Length - 1].ToString();
                if (fileName.ToUpper().Substring(0, CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length) != CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)
                {
                    tempFiles.Add(item);
                    continue;
                }
            }
            string[] newFiles = tempFiles.ToArray();
            Sort(ref newFiles);
            if (newFiles.Length == 0)
            {
                return false;
            }
            // After sorting, the last file is the newest; its last four characters are cut as the
            // extension, so 1.0.2.0.SQL gives 1.0.2.0.
            string[] arrSql = newFiles[newFiles.Length - 1].ToString().Split('\\', '/');
            string newSqlFile = arrSql[arrSql.Length - 1].ToString();
            newSqlFile = newSqlFile.Substring(0, newSqlFile.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length);
            //比较版本，决定是否升级
            if (ComparisonFileNames(dbVer, newSqlFile) < 0)
            {
                bIsNeedUpdate = true;
            }
            else
            {
                bIsNeedUpdate = false;
            }
            return bIsNeedUpdate;
        }

        /// <summary>
        /// 是否需要升级数据包
        /// </summary>
        public bool IsNeedUpdateDataPackage()
        {
            // Mirrors IsNeedUpdate but looks only at the COMMON script and DATAVER.
            bool bIsPackageNeedUpdate = false;
            string message = "";

            string strDataFileCompareTemp = "";
            string strCOMMONSQLPath = "";
            //获取SQL语名文件
            string sqlFilePath = Path.Combine(ProgramFilePath, CommonInfoClass.SUB_FOLDER_OF_UPDATE_SQL_FILES);
            if (!Directory.Exists(sqlFilePath))
            {
                return false;
            }
            string[] sqlFileNames = Directory.GetFiles(sqlFilePath);
            if (sqlFileNames.Length == 0)
            {
                return false;
            }
            string strDataVer = GetCurrentDBDataVersion(out message);
            foreach (string item in sqlFileNames)
            {
                string[] arr = item.Split('\\', '/');
                string fileName = arr[arr.Length - 1].ToString();
                if (fileName.ToUpper().Substring(0, CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length) == 
                    CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)
                {
                    // If several names start with COMMON, the last one listed is used.
                    strCOMMONSQLPath = item;
                }
            }
            //查找common*.sql文件
            if (!string.IsNullOrEmpty(strCOMMONSQLPath))
            {
                string commonFileName = Path.GetFileName(strCOMMONSQLPath);
                // Takes the text between the six-letter prefix and the four-character extension:
                // COMMON123.SQL has 13 characters, so Substring(6, 13 - 4 - 6) yields 123. Names
                // shorter than ten characters throw.
                strDataFileCompareTemp = commonFileName.Substring(
                    CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length,
                    commonFileName.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length - CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length);
                // This is plain string comparison, not the dotted one, so data versions order
                // numerically only when they have equal length; for example, 9 sorts after 10.
                if (strDataVer.CompareTo(strDataFileCompareTemp) < 0)
                {
                    bIsPackageNeedUpdate = true;
                }
                else
                {
                    bIsPackageNeedUpdate = false;
                }
            }
            else
            {
                bIsPackageNeedUpdate = false;
            }
            return bIsPackageNeedUpdate;
        }

        /// <summary>
        /// 执行升级动作
        /// </summary>
        public void UpdateDataBase(out string message)
        {
            message = "";
            bool bHaveCommonFile = false;
            string dataFile = "";

            //获取SQL语名文件
            string sqlFilePath = Path.Combine(ProgramFilePath, "SQL");
            // There is no folder check here, so Directory.GetFiles throws if SQL is missing; the
            // installer calls this only after IsNeedUpdate returned true.
            string[] sqlFileNames = Directory.GetFiles(sqlFilePath);
            List<string> tempFiles = new List<string>();
            // The version is read once before the loop, so every script newer than the starting
            // version runs even though each run stamps a newer VER.
            string dbVer = GetCurrentDBVersion(out message);
            foreach (string item in sqlFileNames)
            {
                string[] arr = item.Split('\\', '/');
                string fileName = arr[arr.Length - 1].ToString();
                if (fileName.ToUpper().Substring(0, CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length) !=
                    CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)
                {
                    tempFiles.Add(item);
                    continue;
                }
                else
                {
                    bHaveCommonFile = true;
                    // With several COMMON files, the last one listed is applied.
                    dataFile = item;
                }
            }
            //查找COMMON*.SQL文件
            string[] newFiles = tempFiles.ToArray();
            Sort(ref newFiles);
            for (int i = 0; i < newFiles.Length; i++)
            {
                string[] arr = newFiles[i].ToString().Split('\\', '/');
                string newSqlFile = arr[arr.Length - 1].ToString();
                newSqlFile = newSqlFile.Substring(0, newSqlFile.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length);

                if (ComparisonFileNames(dbVer, newSqlFile) < 0)
                {

                    string FullpathFile = newFiles[i].ToString();
                    List<string> sqlTemp = GetSqlFromTextFileToCollection(FullpathFile);
                    // A script that splits into no statements is skipped, and its version is not
                    // stamped.
                    if (sqlTemp.Count > 0)
                    {
                        UpdateDataBaseSql(sqlTemp, newSqlFile, "", out message);
                    }
                }
            }
            //更新版本
            if (bHaveCommonFile)
            {
                // The data version is read after the schema scripts, which may themselves have
                // changed DATAVER.
                string dbDataVer = GetCurrentDBDataVersion(out message);
                string[] arr = dataFile.ToString().Split('\\', '/');
                string dataFileValue = arr[arr.Length - 1].ToString();
                dataFileValue = dataFileValue.Substring(CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length, 
                                    dataFileValue.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length - CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length);
                // Uses the same suffix extraction and plain string comparison as
                // IsNeedUpdateDataPackage.
                if (dbDataVer.CompareTo(dataFileValue) < 0)
                {
                    List<string> sqlTemp = GetSqlFromTextFileToCollection(dataFile);
                    if (sqlTemp.Count > 0)
                    {
                        UpdateDataBaseSql(sqlTemp, "", dataFileValue, out message);
                    }
                }
            }
        }

        /// <summary>
        /// 更新SQLSERVER数据库数据包
        /// </summary>
        public void UpdateDataPackage(out string message)
        {
            bool bHaveCommonFile = false;
            string strDataFile = "";
            string strDataFileValue = "";

            //获取SQL语名文件
            string sqlFilePath = Path.Combine(ProgramFilePath, CommonInfoClass.SUB_FOLDER_OF_UPDATE_SQL_FILES);
            // Applies the COMMON script alone, with the same rules as the last step of
            // UpdateDataBase; it also assumes the SQL folder exists.
            string[] sqlFileNames = Directory.GetFiles(sqlFilePath);

            // message receives the result of the DATAVER read and is reset by any update that
            // runs.
            string dbDataVer = GetCurrentDBDataVersion(out message);
            foreach (string item in sqlFileNames)
            {
                string[] arr = item.Split('\\', '/');
                string fileName = arr[arr.Length - 1].ToString();
                if (fileName.ToUpper().Substring(0, CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length) == 
                    CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)
                {
                    bHaveCommonFile = true;
                    strDataFile = item;
                }
            }
            //更新版本
            if (bHaveCommonFile)
            {
                string[] arr = strDataFile.ToString().Split('\\', '/');
                string strDataFileTemp = arr[arr.Length - 1].ToString();
                strDataFileValue = strDataFileTemp.Substring(
                    CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length, 
                    strDataFileTemp.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length - CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length);
                if (dbDataVer.CompareTo(strDataFileValue) < 0)
                {
                    List<string> sqlTemp = GetSqlFromTextFileToCollection(strDataFile);
                    if (sqlTemp.Count > 0)
                    {
                        UpdateDataBaseSql(sqlTemp, "", strDataFileValue, out message);
                    }
                }
            }
        }

        /// <summary>
        /// 比较文件版本
        /// </summary>
        private int ComparisonFileNames(string a, string b)
        {
            // The dotted comparison applies only when both names contain a dot and have the same
            // number of parts. Each part pair is left-padded with zeros to equal length and
            // compared as text, so 1.9 against 1.10 compares 09 with 10.
            if (a.Contains(".") && b.Contains("."))
            {
                string[] aSplit = a.Split(".".ToCharArray());
                string[] bSplit = b.Split(".".ToCharArray());
                if (aSplit.Length == bSplit.Length)
                {
                    for (int i = 0; i < aSplit.Length; i++)
                    {
                        if (aSplit[i].Length != bSplit[i].Length)
                        {
                            int length = (aSplit[i].Length > bSplit[i].Length) ? aSplit[i].Length : bSplit[i].Length;
                            aSplit[i] = aSplit[i].PadLeft(length, '0');
                            bSplit[i] = bSplit[i].PadLeft(length, '0');
                        }
                        int temp = aSplit[i].CompareTo(bSplit[i]);
                        if (temp != 0)
                        {
                            return temp;
                        }
                    }

                }
            }
            return a.CompareTo(b);
        }
    }
}
