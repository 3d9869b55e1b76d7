/*
 * Builds a DataTable named M_YLYX_PSN_ECDEMIC_HOSPITAL with five string columns and fills it one
 * row at a time. The constructor creates the table and a first detached row. The set methods write
 * into that shared row, addNewRow appends it, and setNewRow starts the next one. getDataTable
 * returns the live table.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class YLYXPSNECDEMICHosptialLInfo
    {
        private DataTable YLYXPSNECDEMICHosptialDataTable;
        /// <summary>
        /// Created by the constructor and replaced only by setNewRow, so it is never null; it stays
        /// detached from the table until addNewRow.
        /// </summary>
        private DataRow m_dataRow;

        public YLYXPSNECDEMICHosptialLInfo()
        {
            YLYXPSNECDEMICHosptialDataTable = makeDataTable();
            m_dataRow = YLYXPSNECDEMICHosptialDataTable.NewRow();
        }

        public void setNewRow()
        {
            m_dataRow = YLYXPSNECDEMICHosptialDataTable.NewRow();
        }

        public void setPSNSN(string value)
        {
            m_dataRow["PSNSN"] = value;
        }

        public void setHOSP_1(string value)
        {
            m_dataRow["HOSP_1"] = value;
        }

        public void setHOSP_2(string value)
        {
            m_dataRow["HOSP_2"] = value;
        }

        public void setOPERATOR(string value)
        {
            m_dataRow["OPERATOR"] = value;
        }

        public void setOPDATE(string value)
        {
            m_dataRow["OPDATE"] = value;
        }

        /// <summary>
        /// Adding the same row twice without setNewRow in between raises an exception from the
        /// DataTable, and a row replaced by setNewRow before this call is dropped.
        /// </summary>
        public void addNewRow()
        {
            YLYXPSNECDEMICHosptialDataTable.Rows.Add(m_dataRow);
        }
 
        public DataTable getDataTable()
        {
            return YLYXPSNECDEMICHosptialDataTable;
        }

        /// <summary>
        /// Column names must match the keys the setters use, or those setters throw when indexing
        /// the row.
        /// </summary>
        private DataTable makeDataTable()
        {
            DataTable table = new DataTable("M_YLYX_PSN_ECDEMIC_HOSPITAL");
            DataColumn column = null;

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "PSNSN";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "HOSP_1";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "HOSP_2";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "OPERATOR";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "OPDATE";
            table.Columns.Add(column);
            return table;
        }
    }
}
