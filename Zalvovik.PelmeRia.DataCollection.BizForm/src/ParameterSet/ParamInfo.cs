/*
 * Builds an in-memory table of string columns for parameter values, one row at a time. Callers
 * call setNewRow, then the setters, then addNewRow, and read the result with getDataTable. The
 * setters write into the pending row, so calling one before setNewRow fails on a null row.
 */
using System.Data;

namespace Zalvovik.PelmeRia.DataCollection.Common.Data
{
    /// <summary>
    /// 参数表保存用的结构体(列：Time、Param1～Param4、OPERATOR，ParamService.UpdateParameter读取第一行)
    /// </summary>
    public class ParamInfo
    {
        private DataTable paramDataTable;
        private DataRow dataRow;

        public ParamInfo()
        {
            paramDataTable = new DataTable();
            foreach (string columnName in new string[] { "Time", "Param1", "Param2", "Param3", "Param4", "OPERATOR" })
            {
                paramDataTable.Columns.Add(columnName, typeof(string));
            }
        }

        public void setNewRow()
        {
            this.dataRow = paramDataTable.NewRow();
        }

        //Time
        public void setTime(string value)
        {
            this.dataRow["Time"] = value;
        }

        //Param1
        public void setParam1(string value)
        {
            this.dataRow["Param1"] = value;
        }

        //OPERATOR
        public void setOPERATOR(string value)
        {
            this.dataRow["OPERATOR"] = value;
        }

        /// <summary>
        /// 加入一行数据
        /// </summary>
        public void addNewRow()
        {
            // Adds the pending row to the table. A row can belong to the table only once, so call
            // setNewRow again before filling and adding the next row.
            this.paramDataTable.Rows.Add(this.dataRow);
        }

        /// <summary>
        /// 取得DataTable
        /// </summary>
        public DataTable getDataTable()
        {
            return paramDataTable;
        }
    }
}
