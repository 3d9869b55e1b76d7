/*
 * Holds rows of six string columns (Time, Param1 to Param4, and OPERATOR) in a DataTable. The
 * constructor builds only the schema, so setNewRow must start each row before the setters write
 * into it. addNewRow then appends the row, and getDataTable returns the table with every appended
 * row.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    /// <summary>
    /// 与面积财保通讯使用的结构体(参数表)
    /// </summary>
    public class ParamInfo
    {
        private DataTable paramDataTable;   
        /// <summary>
        /// This field stays null until setNewRow. Calling a setter or addNewRow before that would
        /// dereference a null row.
        /// </summary>
        private DataRow dataRow;             

        public ParamInfo()
        {
            paramDataTable = this.makeDataTable();
        }

        public void setNewRow()
        {
            // Begins a detached row with all six columns set to DBNull. It joins the table only
            // through addNewRow.
            this.dataRow = paramDataTable.NewRow();
        }

        //Time
        public void setTime(string value)
        {
            // Time is typed String, so the value is kept as text, with no parsing or format check.
            this.dataRow["Time"] = value;
        }

        //Param1
        public void setParam1(string value)
        {
            this.dataRow["Param1"] = value;
        }

        //Param2
        public void setParam2(string value)
        {
            this.dataRow["Param2"] = value;
        }

        //Param3
        public void setParam3(string value)
        {
            this.dataRow["Param3"] = value;
        }

        //Param4
        public void setParam4(string value)
        {
            this.dataRow["Param4"] = value;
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
            // Appends the pending row. Appending the same row again throws, so each row needs its
            // own setNewRow.
            this.paramDataTable.Rows.Add(this.dataRow);
        }

        /// <summary>
        /// 取得DataTable
        /// </summary>
        public DataTable getDataTable()
        {
            return paramDataTable;
        }

        /// <summary>
        /// 制作表结构
        /// </summary>
        private DataTable makeDataTable()
        {
                 
            // The table has no TableName, so a DataSet that receives it assigns a default name
            // such as Table1.
            DataTable table = new DataTable();
            System.Data.DataColumn datacolumn = null;
            //创建DataTable的列//
            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "Time";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "Param1";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "Param2";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "Param3";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "Param4";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "OPERATOR";
            table.Columns.Add(datacolumn);

            // Ordinals run Time 0, Param1 to Param4 at 1 to 4, and OPERATOR at 5.
            return table;
        }

    }
}
