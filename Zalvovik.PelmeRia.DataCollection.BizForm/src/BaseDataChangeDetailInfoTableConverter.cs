/*
 * Flattens change-detail rows, in which each source row carries one field's old and new values and
 * their display texts, into a report table with one row per distinct combination of base column
 * values. CreateTableForReport builds the column set from the facade's changeable-field list and
 * the base column names. ConvertTableForReport calls it, groups TableInDB by the base columns, and
 * copies each group's detail rows into one report row. TableName, TableInDB and BaseColumnNames
 * must all be set before converting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Zalvovik.PelmeRia.DataCollection.Facade;

namespace Zalvovik.PelmeRia.DataCollection.BizForm
{
    /// <summary>
    /// 用于将市局发来的变更数据转换为界面展示用的格式（方便做报表）
    /// </summary>
    public class BaseDataChangeDetailInfoTableConverter
    {
        /// <summary>
        /// Facade instance shared by every call on this converter; the field list it returns
        /// decides which report columns exist.
        /// </summary>
        private CommonFacade commonFacade = new CommonFacade();

        /// <summary>
        /// Suffixes are appended to the upper-cased field name, so field "name" yields
        /// NAME_OLDVALUE, NAME_NEWVALUE, NAME_OLDDISPLAYVALUE and NAME_NEWDISPLAYVALUE.
        /// </summary>
        private const string SUFFIX_OLDVALUE = "_OLDVALUE";
        private const string SUFFIX_OLDDISPLAYVALUE = "_OLDDISPLAYVALUE";

        private const string SUFFIX_NEWVALUE = "_NEWVALUE";
        private const string SUFFIX_NEWDISPLAYVALUE = "_NEWDISPLAYVALUE";

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 该表中该变更单对应的变更数据表
        /// </summary>
        public DataTable TableInDB { get; set; }

        /// <summary>
        /// 报表中基础列列名，每行相同的列，可用逗号分隔如："TABLENAME,UPDATERECORDID"
        /// </summary>
        public string BaseColumnNames { get; set; }

        /// <summary>
        /// 初始化 <see cref="BaseDataChangeDetailInfoTableConverter"/> 类的新实例。
        /// </summary>
        /// <param name="tableName">表名</param>
        public BaseDataChangeDetailInfoTableConverter(string tableName)
        {
            this.TableName = tableName;
        }

        /// <summary>
        /// 初始化 <see cref="BaseDataChangeDetailInfoTableConverter"/> 类的新实例。
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="tableInDB">该表中该变更单对应的变更数据表</param>
        /// <param name="baseColumnNames">报表中基础列列名</param>
        public BaseDataChangeDetailInfoTableConverter(string tableName, DataTable tableInDB, string baseColumnNames)
            : this(tableName)
        {
            this.TableInDB = tableInDB;
            this.BaseColumnNames = baseColumnNames;
        }

        /// <summary>
        /// 创建报表数据源中各列
        /// </summary>
        /// <returns>报表数据源</returns>
        public DataTable CreateTableForReport()
        {
            // Checked before splitting, since Split cannot be called on a null name.
            if (string.IsNullOrEmpty(this.TableName))
            {
                throw new ArgumentNullException("参数TableName（表名）不能为空！");
            }

            DataTable dtReport = new DataTable();
            // TableName may list several tables, such as "A,B"; entries are used as given, so any
            // space after a comma stays part of the name.
            string[] dataTableNames = this.TableName.Split(',');
            DataSet dsfields;
            foreach (string tableName in dataTableNames)
            {
                 // Only the first table of the returned set is read, and each of its rows must
                 // have a FIELDNAME column.
                 dsfields = commonFacade.GetTableFieldCanBeChanged(tableName);
                 foreach (DataRow drField in dsfields.Tables[0].Rows)
                 {
                     string fieldName = drField["FIELDNAME"].ToString();
                     string oldColumnName, newColumnName, oldColumnNameDisplay, newColumnNameDisplay;
                     oldColumnName = string.Format("{0}{1}", fieldName.ToUpper(), SUFFIX_OLDVALUE);
                     newColumnName = string.Format("{0}{1}", fieldName.ToUpper(), SUFFIX_NEWVALUE);
                     oldColumnNameDisplay = string.Format("{0}{1}", fieldName.ToUpper(), SUFFIX_OLDDISPLAYVALUE);
                     newColumnNameDisplay = string.Format("{0}{1}", fieldName.ToUpper(), SUFFIX_NEWDISPLAYVALUE);
                     // The Contains checks stop a field that appears in more than one table from
                     // adding a second column of the same name, which Columns.Add would reject
                     // with an exception.
                     if (!dtReport.Columns.Contains(oldColumnName)) { dtReport.Columns.Add(oldColumnName); }
                     if (!dtReport.Columns.Contains(newColumnName)) { dtReport.Columns.Add(newColumnName); }
                     if (!dtReport.Columns.Contains(oldColumnNameDisplay)) { dtReport.Columns.Add(oldColumnNameDisplay); }
                     if (!dtReport.Columns.Contains(newColumnNameDisplay)) { dtReport.Columns.Add(newColumnNameDisplay); }
                 }
                 // Runs once per listed table; the repeats add nothing because existing columns
                 // are skipped, so the base columns follow the first table's field columns.
                 this.AddBaseInfoColumns(ref dtReport);               
            }
            dtReport.AcceptChanges();
            return dtReport;
        }

        /// <summary>
        /// 添加基础列（每行相同）的列
        /// </summary>
        /// <param name="dtReport">报表数据源</param>
        private void AddBaseInfoColumns(ref DataTable dtReport)
        {
            // With no base column names, no columns are added; the names are not trimmed.
            if (!string.IsNullOrEmpty(this.BaseColumnNames))
            {
                string[] baseColumns = this.BaseColumnNames.Split(',');
                foreach (string baseColumn in baseColumns)
                {
                    if (!dtReport.Columns.Contains(baseColumn))
                    {
                        dtReport.Columns.Add(baseColumn);
                    }
                }
            }
        }

        /// <summary>
        /// 将从数据库中取得的“当前变更人当前变更对象当前变更子对象”的“某个表”变更明细数据转换为界面展示用的格式。
        /// （在基础列基础上，列数构造规律为：数据库字段名_OLDVALUE，数据库字段名_NEWVALUE，数据库字段名_OLDDISPLAYVALUE，数据库字段名_NEWDISPLAYVALUE，）
        /// </summary>
        /// <returns>平铺化的报表数据源</returns>
        public DataTable ConvertTableForReport()
        {
            // The columns come from the field list, not from TableInDB, so a detail row whose
            // field is not in that list is dropped by the Contains checks below.
            DataTable dtReport = this.CreateTableForReport();
            DataView dvInDB = new DataView(this.TableInDB);

            // BaseColumnNames must be non-null, and each name must exist in TableInDB; with
            // distinct set to true, detail rows (T1,1), (T1,1) and (T1,2) give two report rows.
            DataTable dtDistinct = dvInDB.ToTable(/*distinct*/true, this.BaseColumnNames.Split(','));
            foreach (DataRow drDistinct in dtDistinct.Rows)
            {
                DataRow drReport = dtReport.NewRow();
                List<string> searchConditions = new List<string>();
                foreach (string baseColumn in this.BaseColumnNames.Split(','))
                {
                    drReport[baseColumn] = drDistinct[baseColumn];
                    // Builds a filter such as TABLENAME = 'T1' AND UPDATERECORDID = '1'; single
                    // quotes inside values are doubled so the literal stays intact, and every
                    // value is written as a quoted string.
                    searchConditions.Add(
                        string.Format("{0} = '{1}'", baseColumn, drDistinct[baseColumn].ToString().Replace("'", "''"))
                    );
                }

                DataRow[] rows = this.TableInDB.Select(string.Join(" AND ", searchConditions.ToArray()));

                // Each detail row fills the cells of one field; if two rows share a field name,
                // the later one overwrites the earlier.
                foreach (DataRow row in rows)
                {
                    string fieldName = row["FIELDNAME"].ToString();
                    string oldColumnName, newColumnName, oldColumnNameDisplay, newColumnNameDisplay;
                    oldColumnName = string.Format("{0}{1}", fieldName.ToUpper(), SUFFIX_OLDVALUE);
                    newColumnName = string.Format("{0}{1}", fieldName.ToUpper(), SUFFIX_NEWVALUE);
                    oldColumnNameDisplay = string.Format("{0}{1}", fieldName.ToUpper(), SUFFIX_OLDDISPLAYVALUE);
                    newColumnNameDisplay = string.Format("{0}{1}", fieldName.ToUpper(), SUFFIX_NEWDISPLAYVALUE);
                    if (dtReport.Columns.Contains(oldColumnName))
                    {
                        drReport[oldColumnName] = row["OLDVALUE"];
                    }
                    if (dtReport.Columns.Contains(newColumnName))
                    {
                        drReport[newColumnName] = row["NEWVALUE"];
                    }
                    if (dtReport.Columns.Contains(oldColumnName))
                    {
                        drReport[oldColumnNameDisplay] = row["OLDDISPLAYVALUE"];
                    }
                    if (dtReport.Columns.Contains(newColumnName))
                    {
                        drReport[newColumnNameDisplay] = row["NEWDISPLAYVALUE"];
                    }
                }

                // The row is added even when no detail column matched, in which case it holds only
                // base values.
                dtReport.Rows.Add(drReport);
            }
            // AcceptChanges marks the added rows as Unchanged, so callers receive a table with no
            // pending row states.
            dtReport.AcceptChanges();
            return dtReport;
        }
    }
}
