/*
 * Builds a twenty-column DataTable, every column typed as string, with one row per record passed
 * in through the set methods. The constructor already creates a first detached row, so the setters
 * can be used straight away. setNewRow starts each later row and addNewRow appends the current
 * one. Every setter and addNewRow work on the same DataRow field, so the order per record is
 * setNewRow (optional for the first record), then the setters, then addNewRow. getDataTable
 * returns the live table, not a copy.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class UnsuccessFromBankAndPostOfficeInfo
    {
        private DataTable m_xdw_yh_yj_hp_wcgDataTable;
        /// <summary>
        /// Always points at a row created by this table: the constructor seeds it and setNewRow
        /// replaces it, and nothing else assigns it, so it is never null here.
        /// </summary>
        private DataRow dataRow;

        public UnsuccessFromBankAndPostOfficeInfo()
        {
            m_xdw_yh_yj_hp_wcgDataTable = makeDataTable();
            // Creating the row here lets the first record be filled without calling setNewRow; if
            // setNewRow is called anyway, this first row is discarded unfilled.
            dataRow = m_xdw_yh_yj_hp_wcgDataTable.NewRow();
        }

        /// <summary>
        /// A row that was filled but not yet added is lost when this replaces it.
        /// </summary>
        public void setNewRow()
        {
            dataRow = m_xdw_yh_yj_hp_wcgDataTable.NewRow();
        }

        /// <summary>
        /// Setters take Object rather than string, so callers may pass DBNull.Value to leave a
        /// field empty; the key must match a column added in makeDataTable, or indexing the row
        /// throws an ArgumentException.
        /// </summary>
        public void setACCOUNT_MONTH(Object value)
        {
            dataRow["ACCOUNT_MONTH"] = value;
        }

        public void setFEE_AREA(Object value)
        {
            dataRow["FEE_AREA"] = value;
        }

        public void setGEN_MONTH(Object value)
        {
            dataRow["GEN_MONTH"] = value;
        }

        public void setSSN(Object value)
        {
            dataRow["SSN"] = value;
        }

        public void setCORP_NAME(Object value)
        {
            dataRow["CORP_NAME"] = value;
        }

        public void setIDCARD(Object value)
        {
            dataRow["IDCARD"] = value;
        }

        public void setPSN_NAME(Object value)
        {
            dataRow["PSN_NAME"] = value;
        }

        public void setFEE_KIND(Object value)
        {
            dataRow["FEE_KIND"] = value;
        }

        public void setFEE_METHOD(Object value)
        {
            dataRow["FEE_METHOD"] = value;
        }
        /// <summary>
        /// Amount-like fields such as this one still live in string columns, so whoever reads them
        /// back from the table gets strings or DBNull and has to parse them before doing
        /// arithmetic.
        /// </summary>
        public void setBASE_DUE(Object value)
        {
            dataRow["BASE_DUE"] = value;
        }

        public void setVAST_DUE(Object value)
        {
            dataRow["VAST_DUE"] = value;
        }
        public void setBASE_ADD(Object value)
        {
            dataRow["BASE_ADD"] = value;
        }

        public void setVAST_ADD(Object value)
        {
            dataRow["VAST_ADD"] = value;
        }

        public void setBASE_REF(Object value)
        {
            dataRow["BASE_REF"] = value;
        }

        public void setVAST_REF(Object value)
        {
            dataRow["VAST_REF"] = value;
        }

        public void setSTATUS(Object value)
        {
            dataRow["STATUS"] = value;
        }

        public void setREASON(Object value)
        {
            dataRow["REASON"] = value;
        }

        public void setADDRESS(Object value)
        {
            dataRow["ADDRESS"] = value;
        }

        public void setZIP_CODE(Object value)
        {
            dataRow["ZIP_CODE"] = value;
        }

        public void setTEL(Object value)
        {
            dataRow["TEL"] = value;
        }

        /// <summary>
        /// Adds the current row; repeating this without setNewRow in between tries to add the same
        /// row twice, which the DataTable rejects.
        /// </summary>
        public void addNewRow()
        {
            m_xdw_yh_yj_hp_wcgDataTable.Rows.Add(dataRow);
        }
 
        public DataTable getDataTable()
        {
            return m_xdw_yh_yj_hp_wcgDataTable;
        }

        /// <summary>
        /// Unlike the other table builders in this namespace, this table is created without a name.
        /// Columns are added in the same order in which the setters appear, so positional access to
        /// a row follows that order.
        /// </summary>
        private DataTable makeDataTable()
        {
            DataTable table = new DataTable();
            DataColumn column = null;

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ACCOUNT_MONTH";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "FEE_AREA";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "GEN_MONTH";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "SSN";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "CORP_NAME";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "IDCARD";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "PSN_NAME";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "FEE_KIND";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "FEE_METHOD";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "BASE_DUE";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "VAST_DUE";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "BASE_ADD";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "VAST_ADD";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "BASE_REF";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "VAST_REF";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "STATUS";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "REASON";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ADDRESS";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ZIP_CODE";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "TEL";
            table.Columns.Add(column);

            return table;
        }
    }
}
