/*
 * Converts values for SQL use, either as literal text with doubled quotes or as DbParameter
 * values, and turns null and empty input into SQL null on both paths.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public class SqlParameterConverter
    {
        /// <summary>
        /// 获取值的字符串形式，并且将单引号 ' 变成 ''
        /// </summary>
        /// <param name="obj">参数对象</param>
        /// <returns>转换为字符串并将单引号 ' 变成 ''</returns>
        public static string GetSqlParamValueToString(object obj)
        {
            if (obj == null || string.IsNullOrEmpty(obj.ToString()))
            {
                return "null";
            }
            // Example: O'Brien becomes O''Brien. The result has no surrounding quotes, and null or
            // empty input gives the unquoted word null.
            return obj.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 为DBCommand对象的Parameters成员赋值
        /// </summary>
        /// <param name="commandRecord">数据库命令对象</param>
        /// <param name="row">行数据</param>
        public static DbCommand SetParametersValue(DbCommand commandRecord, DataRow row)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                string fieldName = column.ColumnName;
                // Only columns with a matching "@"-prefixed parameter already on the command are
                // set; other columns are ignored and no parameters are added.
                if (commandRecord.Parameters.Contains("@"+fieldName))
                {
                    DbParameter param = commandRecord.Parameters["@" + fieldName];
                    param = SetParameterValue(param, row[fieldName]);
                }
            }
            return commandRecord; 
        }

        /// <summary>
        /// 为DBParameter对象的Value成员赋值，将null转换为Dbnull的value
        /// </summary>
        /// <param name="param">数据库参数</param>
        /// <param name="value">数据对象</param>
        /// <returns>DBParameter</returns>
        public static DbParameter SetParameterValue(DbParameter param, object value)
        {
            // Empty text also counts as null, so "" is stored as DBNull. The parameter is changed
            // in place and also returned.
            if (value == null || value==System.DBNull.Value || string.IsNullOrEmpty(value.ToString()))
            {
                param.Value = DBNull.Value;
            }
            else {
                param.Value = value;
            }
            return param;
        }
    }
}
