/*
 * Brings the SQL CE database at ConnectionString up to date from script files in the SQL subfolder
 * of ProgramFilePath, tracking two values in table S_DB_VERSION. VER follows schema scripts named
 * by a dotted version, such as 1.2.3.SQL. DATAVER follows one data script named COMMON plus a
 * version, such as COMMON21000000.SQL. IsNeedUpdate and IsNeedUpdateDataPackage compare those
 * names with the stored values; UpdateDataBase runs each newer schema script in version order and
 * then the COMMON script, while UpdateDataPackage runs only the COMMON script. Each script is
 * split on ';' and executed in one transaction together with its version stamp.
 */
using System.Data.Common;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System;
using System.Text;
using System.Data.SqlServerCe;
using Zalvovik.PelmeRia.DataCollection.DBUtility;

namespace Zalvovik.PelmeRia.DataCollection.DataBaseSetup
{
    public class DataUpdate
    {
        /// <summary>
        /// Data access helper built by DatabaseFactory for SQL CE; each method opens its own
        /// connection from it, so no connection stays open between calls.
        /// </summary>
        private Database db;

        public string ConnectionString { get; private set; }

        /// <summary>
        /// The install folder; scripts are looked up in its SQL subfolder, and GetTextFileContent
        /// resolves file names against it.
        /// </summary>
        public string ProgramFilePath { get; private set; }

        public DataUpdate(string connectionString,string programFilePath)
        { 
            this.ConnectionString = connectionString;
            this.ProgramFilePath = programFilePath;
            db = DatabaseFactory.CreateDatabase(DatabaseType.SqlCe, this.ConnectionString);
        }

        /// <summary>
        /// Returns VER, or 0.0.0 when the query yields null, so any higher script version counts as
        /// newer. A failure opening the connection returns an empty string with message set and the
        /// query is not tried; so does a failed query, as on a new database with no version table.
        /// </summary>
        private string GetCurrentDBVersion(out string message)
        {
            message = "";
            string s_DBVerion = "";
            using (DbConnection conn = db.CreateConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (System.Exception exp)
                {
                    message = "打开数据库链接发生错误!\n" + exp.Message;
                    s_DBVerion = "";
                    return s_DBVerion;
                }
                try
                {
                    object o = this.db.GetOneValue("SELECT VER FROM S_DB_VERSION ");
                    if (o == null)
                    {
                        s_DBVerion = "0.0.0";
                    }
                    else
                    {
                        s_DBVerion = o.ToString();
                    }
                }
                catch (System.Exception exp)
                {
                    message = "查询数据库版本时出现错误!\n" + exp.Message;
                    s_DBVerion = "";
                }
                return s_DBVerion;
            }
        }

        /// <summary>
        /// Returns DATAVER, "20130101" when the query yields null, or an empty string with message
        /// set when the query fails. Unlike GetCurrentDBVersion, a failure to open the connection
        /// only sets message, and the query is still tried.
        /// </summary>
        private string GetCurrentDBDataVersion(out string message)
        {
            message = "";
            string s_DBVerion = "";
            using (DbConnection conn = db.CreateConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (System.Exception exp)
                {
                    message = "打开数据库链接发生错误!\n" + exp.Message;
                    s_DBVerion = "";
                }
                try
                {
                    object o = this.db.GetOneValue("SELECT DATAVER FROM S_DB_VERSION ");
                    if (o == null)
                    {
                        s_DBVerion = "20130101";
                    }
                    else
                    {
                        s_DBVerion = o.ToString();
                    }
                }
                catch (System.Exception exp)
                {
                    message = "查询数据库版本时出现错误!\n" + exp.Message;
                    s_DBVerion = "";
                }
                return s_DBVerion;
            }
        }

        /// <summary>
        /// Runs the statements and then the version stamps in a single transaction, so a script and
        /// its stamp either both commit or both roll back. An empty sDBVersion or sDBDataVersion
        /// skips that stamp: schema runs pass "" for the data version, and the COMMON run passes ""
        /// for VER. On failure the transaction is rolled back and a new exception is thrown whose
        /// message ends with n, the index of the failing statement ("...text3" for the fourth), or
        /// sSqlList.Count if a stamp failed.
        /// </summary>
        private void UpdateDataBaseSql(List<string> sSqlList, string sDBVersion, string sDBDataVersion,out string message)
        {
            message = "";
            string sSql = "";
            using (DbConnection conn = db.CreateConnection())
            {
                try
                {
                    conn.Open();
                }
                catch (System.Exception exp)
                {
                    message = "打开数据库链接发生错误!\n" + exp.Message;
                }
                System.Data.Common.DbTransaction tran = this.db.BeginTransaction(conn);
                int n = 0;
                try
                {
                    for (n = 0; n < sSqlList.Count; n++)
                    {
                        sSql = sSqlList[n].ToString();
                        // Empty pieces, such as the one between ";;", are skipped.
                        if (!string.IsNullOrEmpty(sSql))
                        this.db.ExecuteNonQuery(tran, CommandType.Text, sSql, null);
                    }
                    // The UPDATE has no WHERE clause, so it sets every row of S_DB_VERSION; if the
                    // table has no row, the stamp changes nothing.
                    if (!string.IsNullOrEmpty(sDBVersion))
                    {
                        sSql = "UPDATE S_DB_VERSION SET VER=@ver ";
                        this.db.ExecuteNonQuery(tran, CommandType.Text, sSql, new DbParameter[] { new SqlCeParameter("@ver", sDBVersion) });
                    }
                    if (!string.IsNullOrEmpty(sDBDataVersion))
                    {
                        sSql = "UPDATE S_DB_VERSION SET DATAVER=@dataver ";
                        this.db.ExecuteNonQuery(tran, CommandType.Text, sSql, new DbParameter[] { new SqlCeParameter("@dataver", sDBDataVersion) });
                    }
                    this.db.CommitTransaction(tran);
                }
                catch (System.Exception exp)
                {
                    message = "更新数据库时发生错误!\n\r" + exp.Message + n.ToString();
                    this.db.RollbackTransaction(tran);
                    throw new System.Exception(message);
                }
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sArray"></param>
        private void Sort(ref string[] sArray)
        {
            // Bubble sort by dotted version of the file names without extension, so 1.9.0 sorts
            // before 1.10.0. Arrays of fewer than two items are left as they
            // are.
            string sTemp = "";
            bool blFinished = false;
            if ((sArray.GetUpperBound(0) - sArray.GetLowerBound(0) + 1) < 2)
            {
                return;
            }
            else
            {
                blFinished = false;
                while (!blFinished)
                {
                    blFinished = true;
                    // Each pass compares neighbours by their names without extension, and the
                    // later one moves forward when it is smaller. Path.GetFileNameWithoutExtension
                    // cuts only the last extension, so "1.10.0.SQL" becomes "1.10.0". Passes
                    // repeat until one makes no swap.
                    for (long n = sArray.GetLowerBound(0); n < sArray.GetUpperBound(0); n++)
                    {
                        string a = sArray[(int)n].ToString();
                        if (this.ComparisonFileNames(Path.GetFileNameWithoutExtension(sArray[(int)(n + 1)]), Path.GetFileNameWithoutExtension(a)) < 0)
                        {
                            sTemp = sArray[(int)n];
                            sArray[(int)n] = sArray[(int)(n + 1)];
                            sArray[(int)(n + 1)] = sTemp;
                            blFinished = false;
                        }
                    }
                }
            }
        }

        //获得单个SQL文本文件中的Sql脚本
        private List<string> GetSqlFromTextFileToCollection(string ssqlFilePath)
        {
            List<string> listString = new List<string>();
            // Encoding.Default is the system ANSI code page on .NET Framework, so scripts must be
            // saved in that code page.
            using (System.IO.StreamReader sr = new System.IO.StreamReader(ssqlFilePath,System.Text.Encoding.Default))
            {
                string s = sr.ReadToEnd();
                string[] ssql = s.Split(';');
                // The piece after the last ';' is dropped, so every statement, including the last,
                // must end with ';': "A;B;C" gives ["A", "B"]. Splitting happens at every ';',
                // including one inside a string literal. A file without ';' gives an empty list,
                // which callers treat as nothing to run, so that file's version is not stamped.
                for (int n = 0; n < ssql.Length - 1; n++)
                {
                    listString.Add(ssql[n].ToString());
                }
                sr.Close();
            }
            return listString;
        }

        /// <summary>
        /// 获取指定文本文件中的内容
        /// </summary>
        /// <param name="sTextFile"></param>
        /// <returns></returns>
        private string GetTextFileContent(string sTextFile)
        {
            string sContent = "";
            string line = "";
            // The name is taken relative to ProgramFilePath; a missing file yields an empty
            // string, and every line, including the last, is followed by "\n\r".
            string sFullPath = System.IO.Path.Combine(this.ProgramFilePath, sTextFile);
            if (System.IO.File.Exists(sFullPath))
            {
                using (StreamReader sr = new StreamReader(sFullPath, Encoding.Default))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        sContent = sContent + line + "\n\r";
                    }
                    sr.Close();
                }
            }
            return sContent;
        }

        /// <summary>
        /// 判断是否需要更新
        /// </summary>
        /// <returns></returns>
        public bool IsNeedUpdate()
        {
            // True when the last non-COMMON name in version order is newer than VER. Every file in
            // the folder counts as a script whatever its extension, and a name shorter than COMMON
            // makes Substring throw.
            bool blIsNeedUpdate = false;
            string s_Message = "";
            string[] s_FileNameArray;
            string s_LastFileName = "";
            string s_SqlFolder = System.IO.Path.Combine(this.ProgramFilePath, "SQL");
            if (!System.IO.Directory.Exists(s_SqlFolder))
            {
                return false;
            }
            string[] s_FileNameList = System.IO.Directory.GetFiles(s_SqlFolder);
            if (s_FileNameList.Length == 0)
            {
                return false;
            }
            else
            {
                System.Collections.Generic.List<string> l_FileNameList = new System.Collections.Generic.List<string>();
                // VER is read before the scan. A failed query yields an empty string, and
                // ComparisonFileNames("", "1.0.0") falls back to a plain comparison that is
                // negative, so a database without S_DB_VERSION counts as needing an update.
                string s_CurrentDBVer = this.GetCurrentDBVersion(out s_Message);
                foreach (string s_FullFileName in s_FileNameList)
                {
                    string[] s_FileNameMix = s_FullFileName.Split('\\');
                    string s_FileName = s_FileNameMix[s_FileNameMix.Length - 1].ToString();
                    if (s_FileName.ToUpper().Substring(0, CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length) != CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)
                    {
                        l_FileNameList.Add(s_FullFileName);
                    }
                }
                string[] s_FileFullNameArray = l_FileNameList.ToArray();
                this.Sort(ref s_FileFullNameArray);
                if (s_FileFullNameArray.Length == 0)
                {
                    return false;
                }
                s_FileNameArray = s_FileFullNameArray[s_FileFullNameArray.Length - 1].ToString().Split('\\');//最新版的SQL脚本
                s_LastFileName = s_FileNameArray[s_FileNameArray.Length - 1].ToString();
                // Cuts the last four characters, the length of ".SQL", so "1.2.3.SQL" becomes
                // "1.2.3"; the case of the extension is not checked.
                s_LastFileName = s_LastFileName.Substring(0, s_LastFileName.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length);
                // Example: VER "1.9.0" against "1.10.0" pads the middle parts to "09" and "10", so
                // the result is negative and an update is needed.
                if (this.ComparisonFileNames(s_CurrentDBVer, s_LastFileName) < 0)//如果当前版本小于最新版本
                {
                    blIsNeedUpdate = true;
                }
                else
                {
                    blIsNeedUpdate = false;
                }
                return blIsNeedUpdate;
            }
        }

        /// <summary>
        /// 判断是否需要升级字典数据包
        /// </summary>
        /// <returns></returns>
        public bool IsNeedUpdateDataPackage()
        {
            // If several files start with COMMON, the one Directory.GetFiles returns last is used,
            // and that order is not a version order.
            bool blIsNeedUpdate = false;
            string s_Message = "";
            string s_FileName = "";
            string s_LastFileName = "";
            string s_SqlFolder = System.IO.Path.Combine(this.ProgramFilePath, "SQL");
            if (!System.IO.Directory.Exists(s_SqlFolder))
            {
                return false;
            }
            string[] s_FileNameList = System.IO.Directory.GetFiles(s_SqlFolder);
            if (s_FileNameList.Length == 0)
            {
                return false;
            }
            else
            {
                string s_CurrentDBVer = this.GetCurrentDBDataVersion(out s_Message);
                foreach (string s_FullFileName in s_FileNameList)
                {
                    string[] s_FileNameMix = s_FullFileName.Split('\\');
                    s_FileName = s_FileNameMix[s_FileNameMix.Length - 1].ToString();

                    if (s_FileName.ToUpper().Substring(0, CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length) == CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)
                    {
                        s_LastFileName = s_FullFileName;
                    }
                }
                if (!string.IsNullOrEmpty(s_LastFileName))
                {
                    s_FileName = System.IO.Path.GetFileName(s_LastFileName);
                    // "COMMON21000000.SQL" has 18 characters, so this is Substring(6, 18 - 4 - 6 =
                    // 8), which gives "21000000".
                    s_FileName = s_FileName.Substring(CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length, s_FileName.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length - CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length);
                    // Data versions use plain string CompareTo, not ComparisonFileNames, so they
                    // order correctly only as digit strings of equal length: "20130101" is below
                    // "21000000", but "9" would count as newer than "10". A failed DATAVER query
                    // gives an empty string, which is below any suffix.
                    if (s_CurrentDBVer.CompareTo(s_FileName) < 0)//如果当前版本小于最新版本
                    {
                        blIsNeedUpdate = true;
                    }
                    else
                    {
                        blIsNeedUpdate = false;
                    }
                }
                else
                {
                    blIsNeedUpdate = false;
                }
                return blIsNeedUpdate;
            }
        }


        /// <summary>
        /// Applies every schema script newer than VER in version order, then the COMMON script if
        /// its suffix is newer than DATAVER.
        /// </summary>
        public void UpdateDataBase(out string message)
        {
            //判断是否需要进行批量更新
            bool ss_BatchUpdateSwitch = false;
            string ss_BatchUpdateFileName = "";
            string[] sFileNameArray;
            string sCurrentFullFileName = "";
            string sCurrentFileName = "";
            string[] s_FileNameList = System.IO.Directory.GetFiles(System.IO.Path.Combine(this.ProgramFilePath, "SQL"));
            List<string> l_FileNameList = new List<string>();
            string sCurrentVer = this.GetCurrentDBVersion(out message);
            // Only a failed connection stops here. A failed query returns an empty string with a
            // different message, and an empty string counts as older than every script, so all
            // schema scripts run on a database without a version table.
            if (string.IsNullOrEmpty(sCurrentVer) && message.StartsWith("打开数据库链接发生错误"))
            {
                return;
            }
            foreach (string s_FullFileName in s_FileNameList)
            {
                string[] s_FileNameMix = s_FullFileName.Split('\\');
                string s_FileName = s_FileNameMix[s_FileNameMix.Length - 1].ToString();
                if (s_FileName.ToUpper().Substring(0, CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length) != CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT)//不是批量更新脚本
                {
                    l_FileNameList.Add(s_FullFileName);
                }
                else//批量更新脚本
                {
                    // When several COMMON files exist, the one enumerated last is kept.
                    ss_BatchUpdateSwitch = true;
                    ss_BatchUpdateFileName = s_FullFileName;
                }
            }
            string[] s_FileFullNameArray = l_FileNameList.ToArray();
            this.Sort(ref s_FileFullNameArray);
            // Each newer script is committed in its own transaction, with its own name stamped as
            // VER. If script N throws, the earlier ones stay committed and VER names the last one
            // that succeeded; the exception then leaves this method, and the COMMON script is not
            // run. A script with no statements is skipped without stamping VER.
            for (int i = 0; i < s_FileFullNameArray.Length; i++)
            {
                sFileNameArray = s_FileFullNameArray[i].ToString().Split('\\');
                sCurrentFileName = sFileNameArray[sFileNameArray.Length - 1].ToString();
                sCurrentFileName = sCurrentFileName.Substring(0, sCurrentFileName.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length);
                // sCurrentVer is read once, before the loop, so every script is compared with the
                // starting VER, not with the one just stamped.
                if (this.ComparisonFileNames(sCurrentVer, sCurrentFileName) < 0)//如果当前版本小于最新版本
                {
                    sCurrentFullFileName = s_FileFullNameArray[i].ToString();
                    List<string> sSqlList = this.GetSqlFromTextFileToCollection(sCurrentFullFileName);
                    if (sSqlList.Count > 0)
                    {
                        this.UpdateDataBaseSql(sSqlList, sCurrentFileName, "", out message);
                    }
                }
            }
            if (ss_BatchUpdateSwitch)//批量更新开关
            {
                string sDataVer;
                // DATAVER is read only after the schema scripts have run, so a schema script that
                // creates S_DB_VERSION has already run before the COMMON check.
                sDataVer = this.GetCurrentDBDataVersion(out message);//当前数据字典版本
                //批量更新涉及到的版本号
                sFileNameArray = ss_BatchUpdateFileName.ToString().Split('\\');
                string ss_BatchUpdateDataVer = sFileNameArray[sFileNameArray.Length - 1].ToString();
                // Strips the COMMON prefix and the four-character extension, as in
                // IsNeedUpdateDataPackage.
                ss_BatchUpdateDataVer = ss_BatchUpdateDataVer.Substring(CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length, ss_BatchUpdateDataVer.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length - CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length);
                // This uses the same plain string comparison as IsNeedUpdateDataPackage.
                if (sDataVer.CompareTo(ss_BatchUpdateDataVer) < 0)//如果当前版本小于批量更新中的版本
                {
                    List<string> sSqlList = this.GetSqlFromTextFileToCollection(ss_BatchUpdateFileName);
                    if (sSqlList.Count > 0)
                    {
                        this.UpdateDataBaseSql(sSqlList, "", ss_BatchUpdateDataVer, out message);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only the COMMON script, under the same rules as the second half of UpdateDataBase;
        /// the installer calls it only when the schema is already current.
        /// </summary>
        public void UpdateDataPackage(out string message)
        {
            //判断是否需要进行批量更新
            bool ss_BatchUpdateSwitch = false;
            string ss_BatchUpdateFileName = "";
            string[] sFileNameArray;
            string[] s_FileNameList = System.IO.Directory.GetFiles(System.IO.Path.Combine(this.ProgramFilePath, "SQL"));
            string sCurrentDataVer = this.GetCurrentDBDataVersion(out message);
            foreach (string s_FullFileName in s_FileNameList)
            {
                string[] s_FileNameMix = s_FullFileName.Split('\\');
                string s_FileName = s_FileNameMix[s_FileNameMix.Length - 1].ToString();
                // Same test as the one made with FILE_NAME_OF_COMMON_SQL_SCRIPT, written with the
                // literal.
                if (s_FileName.ToUpper().Substring(0, "COMMON".Length) == "COMMON")//批量更新脚本
                {
                    ss_BatchUpdateSwitch = true;
                    ss_BatchUpdateFileName = s_FullFileName;
                }
            }
            if (ss_BatchUpdateSwitch)//批量更新开关
            {
                //批量更新涉及到的版本号
                sFileNameArray = ss_BatchUpdateFileName.ToString().Split('\\');
                string ss_BatchUpdateDataVer = sFileNameArray[sFileNameArray.Length - 1].ToString();
                ss_BatchUpdateDataVer = ss_BatchUpdateDataVer.Substring(CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length, ss_BatchUpdateDataVer.Length - CommonInfoClass.SQL_SCRIPT_FILE_EXTENSION.Length - CommonInfoClass.FILE_NAME_OF_COMMON_SQL_SCRIPT.Length);
                if (sCurrentDataVer.CompareTo(ss_BatchUpdateDataVer) < 0)//如果当前版本小于批量更新中的版本
                {
                    List<string> sSqlList = this.GetSqlFromTextFileToCollection(ss_BatchUpdateFileName);
                    if (sSqlList.Count > 0)
                    {
                        this.UpdateDataBaseSql(sSqlList, "", ss_BatchUpdateDataVer, out message);
                    }
                }
            }
        }

        /// <summary>
        /// Compares dotted versions part by part after left-padding the shorter part with zeros, so
        /// "1.9.0" against "1.10.0" compares "09" with "10" and returns a negative value. When
        /// either string lacks a dot or the numbers of parts differ, as with "1.2" and "1.2.1", the
        /// whole strings are compared as text. If all padded parts tie, the result is still the
        /// text comparison of the original strings, so "1.01" and "1.1" are not equal. Padding
        /// changes only the split arrays, never a or b.
        /// </summary>
        private int ComparisonFileNames(string a, string b)
        {
            if (a.Contains(".") && b.Contains("."))
            {
                string[] result1 = a.Split(".".ToCharArray());
                string[] result2 = b.Split(".".ToCharArray());
                if (result1.Length == result2.Length)
                {
                    for (int i = 0; i < result1.Length; i++)
                    {
                        if (result1[i].Length != result2[i].Length)
                        {
                            var length = result1[i].Length > result2[i].Length ? result1[i].Length : result2[i].Length;
                            result1[i] = result1[i].PadLeft(length, '0');
                            result2[i] = result2[i].PadLeft(length, '0');
                        }
                        var result = result1[i].CompareTo(result2[i]);
                        if (result != 0)
                        {
                            return result;
                        }
                    }
                }
            }
            return a.CompareTo(b);
        }
    }
}
