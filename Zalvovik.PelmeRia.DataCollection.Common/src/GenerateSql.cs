/*
 * Builds parameterized INSERT, UPDATE and DELETE text from a DataTable's name, columns and primary
 * key, and fills a DbCommand's parameters from rows of that same table. The abstract base holds
 * the source table and the excluded column names and caches the list of columns to handle; each
 * subclass produces its statement through Generat. Parameters are named "@" plus the column name,
 * matching the placeholders in the generated text. Typical use: set the table, call Generat for
 * the command text, then either call CreateParameters once and SetParametersValue for each row, or
 * call CreateAndSetParametersValue for each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public abstract class GenerateSql
    { 
        /// <summary>
        /// 数据源
        /// </summary>
        private DataTable _sourceDataTable;
        public DataTable SourceDataTable
        {
            get { return _sourceDataTable; }
            set { _sourceDataTable = value; }
        }
         

        /// <summary>
        /// 排除列
        /// </summary>
        private string[] _exceptColumnNames = new string[0];
        /// <summary>
        /// These entries are compared against upper-cased column names, so they must be upper case
        /// to match: "NAME" excludes a column called Name, but "Name" does not.
        /// </summary>
        public string[] ExceptColumnNames
        {
            get { return _exceptColumnNames; }
            set { _exceptColumnNames = value; }
        }

        /// <summary>
        /// 要处理的字段
        /// </summary>
        private List<string> _columnsToDeal;
        public List<string> ColumnsToDeal
        {
            get {
                // The list is computed on first access and then reused, so later changes to
                // SourceDataTable or ExceptColumnNames have no effect unless the cached list is
                // empty; an empty result is recomputed on every access.
                if (_columnsToDeal == null || _columnsToDeal.Count==0)
                {
                    _columnsToDeal = GetColumnsToDeal();
                }
                return _columnsToDeal; 
            }
        }

        /// <summary>
        /// Returns the SQL text for the current SourceDataTable; the subclasses below read the
        /// table when called rather than using the cached ColumnsToDeal.
        /// </summary>
        public abstract string Generat();


        /// <summary>
        /// 构造函数
        /// </summary>
        public GenerateSql()
        {
             
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sourceDataTable">数据源</param>
        public GenerateSql(DataTable sourceDataTable)
            : this()
        {
            _sourceDataTable = sourceDataTable;
        } 

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sourceDataTable">数据源</param>
        /// <param name="exceptColumnsNames">排除列</param>
        public GenerateSql(DataTable sourceDataTable, params string[] exceptColumnsNames)
            : this(sourceDataTable)
        {
            _exceptColumnNames = exceptColumnsNames;
        }

        /// <summary>
        /// 获取要处理的字段
        /// </summary>
        /// <returns>要处理的字段</returns>
        protected virtual List<string> GetColumnsToDeal()
        {
            List<string> _columnsToDeal = new List<string>();
            for (Int32 i = 0; i < _sourceDataTable.Columns.Count; i++)
            {
                // Names are upper-cased before the exclusion check and stored that way, and this
                // form is what ends up in the SQL and the parameter names.
                string columnName = _sourceDataTable.Columns[i].ColumnName.ToUpper();
                if (Array.IndexOf(_exceptColumnNames, columnName) <= -1)
                {
                    _columnsToDeal.Add(columnName);
                }
            }
            return _columnsToDeal;
        }

        /// <summary>
        /// 创建并设置指定列的参数值
        /// </summary>
        /// <param name="commandRecord">数据库命令对象</param>
        /// <param name="row">列数据</param>
        public DbCommand CreateAndSetParametersValue(DbCommand commandRecord, DataRow row)
        {
            // IndexOf scans the rows, so a row from another table, or one made by NewRow but not
            // yet added, is rejected.
            if (_sourceDataTable.Rows.IndexOf(row) > -1)
            {
                // Clearing first lets the same command be reused for each row without piling up
                // duplicate parameters.
                commandRecord.Parameters.Clear();
                    
                List<string> columnsToDeal = ColumnsToDeal;
                foreach (string ColumnName in columnsToDeal)
                {
                    DbParameter param = commandRecord.CreateParameter();
                    param.ParameterName = "@" + ColumnName; 
                    // The column is looked up by its upper-cased name; DataColumnCollection falls
                    // back to a case-insensitive match when there is no exact one. DBNull values
                    // pass through unchanged.
                    param.Value = row[ColumnName];
                    commandRecord.Parameters.Add(param);
                }
                return commandRecord;
            }
            else
            {
                throw new ArgumentOutOfRangeException("row", "当前行不在DataTable中！");
            }
        }

          /// <summary>
        /// 创建指定列的参数
        /// </summary>
        /// <param name="commandRecord">数据库命令对象</param>
        public DbCommand CreateParameters(DbCommand commandRecord)
        {
            // Creates the parameters without values, for use with SetParametersValue, which only
            // fills parameters that already exist.
            commandRecord.Parameters.Clear();

            List<string> columnsToDeal = ColumnsToDeal;
            foreach (string ColumnName in columnsToDeal)
            {
                DbParameter param = commandRecord.CreateParameter();
                param.ParameterName = "@" + ColumnName;  
                commandRecord.Parameters.Add(param);
            }
            return commandRecord;
 
        }

        public DbCommand SetParametersValue(DbCommand commandRecord, DataRow row)
        {
            if (_sourceDataTable.Rows.IndexOf(row) > -1)
            {               

                List<string> columnsToDeal = ColumnsToDeal;
                foreach (string ColumnName in columnsToDeal)
                {
                    // Parameters missing from the command are skipped silently rather than added.
                    if (commandRecord.Parameters.Contains("@" + ColumnName))
                    {
                        commandRecord.Parameters["@" + ColumnName].Value = row[ColumnName];
                    }
                }
                return commandRecord;
            }
            else
            {
                throw new ArgumentOutOfRangeException("row", "当前行不在DataTable中！");
            }
        }
 
    }

    public class GenerateInsertSql : GenerateSql
    {
        public GenerateInsertSql() : base() { }
        public GenerateInsertSql(DataTable sourceDataTable) : base(sourceDataTable) { }
        public GenerateInsertSql(DataTable sourceDataTable, params string[] exceptColumnsNames) : base(sourceDataTable, exceptColumnsNames) { }
        public override string Generat()
        {
            string insertSql = "INSERT INTO {0}({1}) VALUES({2});";
            List<string> columnsToDeal = GetColumnsToDeal();
            if (columnsToDeal != null && columnsToDeal.Count > 0)
            {
                return string.Format(insertSql, SourceDataTable.TableName, string.Join(",", columnsToDeal.ToArray()), "@" + string.Join(",@", columnsToDeal.ToArray()));
            }
            else
            {
                throw new Exception("没有要操作的数据列！");
            }
        }
    }

    public class GenerateUpdateSql : GenerateSql
    {
        public GenerateUpdateSql() : base() { }
        public GenerateUpdateSql(DataTable sourceDataTable) : base(sourceDataTable) { }
        public GenerateUpdateSql(DataTable sourceDataTable, params string[] exceptColumnsNames) : base(sourceDataTable,exceptColumnsNames) { }

        public override string Generat()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat(string.Format("UPDATE {0} SET ", SourceDataTable.TableName)).AppendLine();
            List<string> setColumns = new List<string>();
            // Example: table T with key ID and columns ID and NAME gives a SET part of " NAME =
            // @NAME " and a WHERE part of " WHERE 1=1  AND ID = @ID ".
            DataColumn[] primaryKey = SourceDataTable.PrimaryKey;
            String[] columns = new String[primaryKey.Length];
            // "1=1" lets each key condition start with AND; a table with no primary key is
            // rejected.
            if (primaryKey.Length == 0)
            {
                throw new Exception("没有主键列！");
            }
            String where = " WHERE 1=1 ";
            for (int i = 0; i < primaryKey.Length; i++)
            {
                columns[i] = primaryKey[i].ColumnName.ToUpper();
                where += string.Format(" AND {0} = @{0} ", columns[i]);
            }
            
            List<string> columnsToDeal = GetColumnsToDeal();
            foreach (string columnsToDealName in columnsToDeal)
            {
                // Key columns go only into the WHERE clause. Excluded columns are left out of SET,
                // but excluding a key column does not remove it from WHERE.
                if (Array.IndexOf(columns, columnsToDealName) <= -1)
                {
                    setColumns.Add(string.Format(" {0} = @{0} ", columnsToDealName));
                }
            }
            sql.AppendFormat(string.Join(",", setColumns.ToArray())).AppendLine();
            if (!string.IsNullOrEmpty(where)) { sql.AppendLine(where); }
            return sql.ToString();
        }
    }

    /// <summary>
    /// No constructors are declared here, so only the parameterless one exists and SourceDataTable
    /// must be set through the property before use.
    /// </summary>
    public class GenerateDeleteSql : GenerateSql
    {
        /// <summary>
        /// Limits the handled columns to the primary key, kept in their declared case and without
        /// checking ExceptColumnNames, so the parameter helpers fill only the key values.
        /// </summary>
        protected override List<string> GetColumnsToDeal()
        {
            List<string> _columnsToDeal = new List<string>();
            DataColumn[] primaryKey = SourceDataTable.PrimaryKey;
            if (primaryKey != null)
            {
                foreach (DataColumn column in primaryKey) {
                    _columnsToDeal.Add(column.ColumnName);
                }
            }
            return _columnsToDeal;
        }

        public override string Generat()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat(string.Format("DELETE FROM {0} ", SourceDataTable.TableName)).AppendLine();
            List<string> setColumns = new List<string>();
            DataColumn[] primaryKey = SourceDataTable.PrimaryKey;
            // A table with no primary key is rejected.
            if (primaryKey.Length == 0)
            {
                throw new Exception("没有主键列！");
            }
            String[] columns = new String[primaryKey.Length];
            String where = " WHERE 1=1 ";
            for (int i = 0; i < primaryKey.Length; i++)
            {
                // Example: table T with key ID gives "DELETE FROM T " followed by " WHERE 1=1  AND
                // ID = @ID ".
                columns[i] = primaryKey[i].ColumnName.ToUpper();
                where += string.Format(" AND {0} = @{0} ", columns[i]);
            }
            sql.AppendLine(where);
            return sql.ToString();
        }
    }

}
