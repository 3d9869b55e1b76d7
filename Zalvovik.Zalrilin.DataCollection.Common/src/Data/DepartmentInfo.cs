/*
 * Keeps a table named Department with seven text columns and fills it through one pending row. The
 * constructor creates no pending row, so setNewRow must run before any setter, then addNewRow
 * appends the row. GetNewRow exposes the pending row itself, and getDataTable returns the live
 * table.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{

    /// <summary>
    /// DepartmentInfo
    /// </summary>

    public class DepartmentInfo
    {
        /// <summary>
        /// Built once in the constructor and returned unchanged by getDataTable.
        /// </summary>
        private DataTable m_departmentDataTable;
        /// <summary>
        /// Stays null until setNewRow is first called. Setters called before that throw
        /// NullReferenceException.
        /// </summary>
        private DataRow dataRow;

        public DepartmentInfo()
        {
            // Unlike CorpSupInfo, no row is prepared here, which is why setNewRow has to come
            // first.
            m_departmentDataTable = makeDataTable();

        }

        public void setNewRow()
        {
            dataRow = m_departmentDataTable.NewRow();
        }

        /// <summary>
        /// Returns the same pending row object, not a copy. It is null before setNewRow and
        /// detached before addNewRow, and edits made through it show up in the table once the row
        /// is added.
        /// </summary>
        public DataRow GetNewRow()
        {
            return dataRow;
        }

        /// <summary>
        /// Setters take String and write to a column found by name. A name missing from the table
        /// would throw ArgumentException.
        /// </summary>
        public void setID(String value)
        {
            dataRow["ID"] = value;
        }

        public void setCORP_BELONG(String value)
        {
            dataRow["CORP_BELONG"] = value;
        }

        public void setDEPT_BELONG(String value)
        {
            dataRow["DEPT_BELONG"] = value;
        }

        public void setCUSTOM_ID(String value)
        {
            dataRow["CUSTOM_ID"] = value;
        }

        public void setNAME(String value)
        {
            dataRow["NAME"] = value;
        }

        public void setDEPT_TYPE(String value)
        {
            dataRow["DEPT_TYPE"] = value;
        }

        public void setSTATUS(String value)
        {
            dataRow["STATUS"] = value;
        }

        /// <summary>
        /// Adding the same pending row twice throws, so call setNewRow between records.
        /// </summary>
        public void addNewRow()
        {
            m_departmentDataTable.Rows.Add(dataRow);
        }

        public DataTable getDataTable()
        {
            return m_departmentDataTable;
        }

        private DataTable makeDataTable()
        {
            // Every column is String with no default value, so any field left unset is DBNull in
            // the added row.
            DataTable dt = new DataTable("Department");
            DataColumn myColumn = null;

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "ID";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "CORP_BELONG";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "DEPT_BELONG";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "CUSTOM_ID";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "NAME";
            dt.Columns.Add(myColumn);


            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "DEPT_TYPE";
            dt.Columns.Add(myColumn);


            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "STATUS";
            dt.Columns.Add(myColumn);


            return dt;
        }
    }


}
