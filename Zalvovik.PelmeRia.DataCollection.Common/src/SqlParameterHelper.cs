/*
 * Copies DataRow values into a command's @-named parameters, mapping null, DBNull and empty text
 * to DBNull.Value; GetSqlParamValueToString instead escapes a value for inline SQL text.
 */
using System;
using System.Data;
using System.Data.Common;

namespace Zalvovik.PelmeRia.DataCollection.Common
{
    public class SqlParameterHelper
    {
        public static string GetSqlParamValueToString(object obj)
        {
            // Null or empty text gives the bare word null; otherwise each single quote is doubled,
            // so it's becomes it''s.
            if (obj == null || string.IsNullOrEmpty(obj.ToString()))
            {
                return "null";
            }
            return obj.ToString().Replace("'", "''");
        }

        public static DbCommand SetParametersValue(DbCommand commandRecord, DataRow row)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                string item = column.ColumnName;
                // Columns with no matching parameter are skipped, and parameters with no column
                // keep their previous value.
                if (commandRecord.Parameters.Contains("@" + item))
                {
                    DbParameter param = commandRecord.Parameters["@" + item];
                    param = SetParameterValue(param, row[item]);
                }
            }
            return commandRecord;
        }

        public static DbParameter SetParameterValue(DbParameter param, object value)
        {
            if ((value == null) || (value == DBNull.Value) || string.IsNullOrEmpty(value.ToString()))
            {
                param.Value = DBNull.Value;
            }
            else
            {
                param.Value = value;
            }
            return param;
        }
    }
}
