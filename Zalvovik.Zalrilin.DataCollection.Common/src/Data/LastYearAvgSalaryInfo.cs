/*
 * Builds an in-memory table of six string columns: YEAR, AVG_SALARY, BOTTOM_SALARY, TOP_SALARY,
 * OPERATOR and OPDATE. Rows are filled one at a time through a single pending row. The caller
 * starts a row with setNewRow, fills it with the set methods, and attaches it with addNewRow.
 * getDataTable then hands out the same table with every row added so far.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    /// <summary>
    /// 上年度社会平均工资信息
    /// </summary>
    public class LastYearAvgSalaryInfo
    {
        private DataTable p_lastyearsocialavgsalaryDataTable;
        /// <summary>
        /// The pending row, which stays null until setNewRow runs. Every setter and addNewRow use
        /// it, so setNewRow must come first.
        /// </summary>
        private DataRow dataRow;

        public LastYearAvgSalaryInfo()
        {
            // Only the schema is built here. Unlike MJPersonInfo, no first row is created, which
            // is why setNewRow is required before the first setter.
            p_lastyearsocialavgsalaryDataTable = this.makeDataTable();
        }

        public void setNewRow()
        {
            // NewRow gives a detached row with this table's six columns, all DBNull. It is not in
            // Rows until addNewRow, so calling this again first drops the unfinished row.
            this.dataRow = p_lastyearsocialavgsalaryDataTable.NewRow();
        }

        //YEAR
        public void setYEAR(string value)
        {
            this.dataRow["YEAR"] = value;
        }

        //AVG_SALARY
        public void setAVG_SALARY(string value)
        {
            // The column is typed String, so any text is stored as given, with no numeric check.
            // For example, "abc" is accepted just like "4500".
            this.dataRow["AVG_SALARY"] = value;
        }

        //BOTTOM_SALARY
        public void setBOTTOM_SALARY(string value)
        {
            this.dataRow["BOTTOM_SALARY"] = value;
        }

        //TOP_SALARY
        public void setTOP_SALARY(string value)
        {
            this.dataRow["TOP_SALARY"] = value;
        }

        //OPERATOR
        public void setOPERATOR(string value)
        {
            this.dataRow["OPERATOR"] = value;
        }

        //OPDATE
        public void setOPDATE(string value)
        {
            this.dataRow["OPDATE"] = value;
        }

        /// <summary>
        /// 加入一行数据
        /// </summary>
        public void addNewRow()
        {
            // Attaches the pending row. Adding the same row twice throws, so setNewRow must run
            // between two calls. A setter called after this, but before setNewRow, changes the row
            // already in the table.
            this.p_lastyearsocialavgsalaryDataTable.Rows.Add(this.dataRow);
        }

        /// <summary>
        /// 取得DataTable
        /// </summary>
        public DataTable getDataTable()
        {
            return p_lastyearsocialavgsalaryDataTable;
        }

        /// <summary>
        /// 制作表结构
        /// </summary>
        private DataTable makeDataTable()
        {
            // No TableName is given. If the table is added to a DataSet, it receives a default
            // name such as Table1.
            DataTable table = new DataTable();
            System.Data.DataColumn datacolumn = null;
            //创建DataTable的列//
            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "YEAR";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "AVG_SALARY";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "BOTTOM_SALARY";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "TOP_SALARY";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "OPERATOR";
            table.Columns.Add(datacolumn);

            datacolumn = new System.Data.DataColumn();
            datacolumn.DataType = System.Type.GetType("System.String");
            datacolumn.ColumnName = "OPDATE";
            table.Columns.Add(datacolumn);

            return table;
        }

    }
}
