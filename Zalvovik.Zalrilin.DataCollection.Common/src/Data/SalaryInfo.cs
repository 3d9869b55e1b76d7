/*
 * Collects salary records as rows of a ten-column DataTable named "Salary", with every column
 * typed as string. The constructor builds only the empty table. A caller then calls setNewRow to
 * start a detached row, fills it through the set methods, and calls addNewRow to append it,
 * repeating the cycle for each record. The row being filled is held in one shared field, so only
 * one record can be under construction at a time. getDataTable hands back the live table with
 * every row added so far, not a copy.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class SalaryInfo
    {
        private DataTable m_psnsalaryDataTable;
        /// <summary>
        /// Null until setNewRow is first called, since the constructor makes no row; any set method
        /// or addNewRow called before that fails with a NullReferenceException on this field.
        /// </summary>
        private DataRow dataRow;

        public SalaryInfo()
        {
            m_psnsalaryDataTable = makeDataTable();
        }

        /// <summary>
        /// Replaces the current row with a fresh detached one; a row that was filled but not yet
        /// passed to addNewRow is simply dropped.
        /// </summary>
        public void setNewRow()
        {
            dataRow = m_psnsalaryDataTable.NewRow();
        }

        public void setPSNSN(String value)
        {
            dataRow["PSNSN"] = value;
        }

        public void setYEAR(String value)
        {
            dataRow["YEAR"] = value;
        }

        public void setAVGSALARY(String value)
        {
            dataRow["AVGSALARY"] = value;
        }

        public void setFEEBASE(String value)
        {
            dataRow["FEEBASE"] = value;
        }

        public void setOPERATOR(String value)
        {
            dataRow["OPERATOR"] = value;
        }

        public void setOPDATE(String value)
        {
            dataRow["OPDATE"] = value;
        }

        public void setAPPROVEFLAG(String value)
        {
            dataRow["APPROVEFLAG"] = value;
        }

        public void setAPPROVER(String value)
        {
            dataRow["APPROVER"] = value;
        }

        public void setAPPROVEDATE(String value)
        {
            dataRow["APPROVEDATE"] = value;
        }

        public void setAPPROVEIDEA(String value)
        {
            dataRow["APPROVEIDEA"] = value;
        }
        /// <summary>
        /// Appends the current row; calling this twice without setNewRow in between tries to add
        /// the same row again, which the DataTable rejects with an exception.
        /// </summary>
        public void addNewRow()
        {
            m_psnsalaryDataTable.Rows.Add(dataRow);
        }
 
        public DataTable getDataTable()
        {
            return m_psnsalaryDataTable;
        }

        /// <summary>
        /// Column names here must match the keys used by the set methods, since each setter indexes
        /// the row by name and an unknown name throws.
        /// </summary>
        private DataTable makeDataTable()
        {
            DataTable table = new DataTable("Salary");
            DataColumn column = null;

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "PSNSN";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "YEAR";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "AVGSALARY";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "FEEBASE";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "OPERATOR";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "OPDATE";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "APPROVEFLAG";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "APPROVER";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "APPROVEDATE";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "APPROVEIDEA";
            table.Columns.Add(column);

            return table;
        }
    }
}
