/*
 * Builds an in-memory table with 21 text columns and fills it one record at a time through a
 * single pending row. A caller writes column values into the pending row with the setters, appends
 * it with addNewRow, then calls setNewRow before writing the next record. getDataTable hands out
 * the same table object, so the caller sees every row appended so far. The constructor already
 * prepares one pending row, so the first record can be written without calling setNewRow.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class CorpSupInfo
    {
        /// <summary>
        /// Created once by makeDataTable and never replaced, so getDataTable always returns this
        /// same instance with every appended row.
        /// </summary>
        private DataTable m_corp_supply_infoDataTable;
        /// <summary>
        /// Pending row made by NewRow. It has the table's columns but stays detached until
        /// addNewRow appends it. Every setter writes into whichever row this currently refers to.
        /// </summary>
        private DataRow dataRow;

        public CorpSupInfo()
        {
            // The table must exist before NewRow can be called on the next line, so these two
            // steps cannot be swapped.
            m_corp_supply_infoDataTable = makeDataTable();
            // Preparing a row here lets the setters run right after construction. Without it the
            // field would be null and the first setter would throw.
            dataRow = m_corp_supply_infoDataTable.NewRow();
        }

        /// <summary>
        /// Replaces the pending row with a fresh one whose columns are all DBNull. A previous row
        /// that was never passed to addNewRow is dropped. Call this after each addNewRow, because
        /// adding the same row object a second time throws.
        /// </summary>
        public void setNewRow()
        {
            dataRow = m_corp_supply_infoDataTable.NewRow();
        }

        /// <summary>
        /// Each setter stores the value under a fixed column name. The columns are typed String, so
        /// a non-string value is converted to text by the column; for example, 2019 is stored as
        /// "2019".
        /// </summary>
        public void setCORPSN(object value)
        {
            dataRow["CORPSN"] = value;
        }

        public void setYEAR(object value)
        {
            dataRow["YEAR"] = value;
        }

        public void setCORP_SUPPLY_TYPE(object value)
        {
            dataRow["CORP_SUPPLY_TYPE"] = value;
        }

        public void setCORP_RATE(object value)
        {
            dataRow["CORP_RATE"] = value;
        }

        public void setPSN_RATE(object value)
        {
            dataRow["PSN_RATE"] = value;
        }

        public void setPSN_STD(object value)
        {
            dataRow["PSN_STD"] = value;
        }

        public void setACT_JOIN(object value)
        {
            dataRow["ACT_JOIN"] = value;
        }

        public void setRET_JOIN(object value)
        {
            dataRow["RET_JOIN"] = value;
        }

        public void setACT_ENJOY(object value)
        {
            dataRow["ACT_ENJOY"] = value;
        }

        public void setRET_ENJOY(object value)
        {
            dataRow["RET_ENJOY"] = value;
        }

        /// <summary>
        /// This and the following income and pay setters all write String columns. Any arithmetic
        /// on these amounts has to parse the stored text.
        /// </summary>
        public void setTOTAL_BEFORE(object value)
        {
            dataRow["TOTAL_BEFORE"] = value;
        }

        public void setINCOME_THIS_TIME_FEE_CORP(object value)
        {
            dataRow["INCOME_THIS_TIME_FEE_CORP"] = value;
        }

        public void setINCOME_THIS_TIME_FEE_PSN(object value)
        {
            dataRow["INCOME_THIS_TIME_FEE_PSN"] = value;
        }

        public void setINCOME_THIS_TIME_OTHER(object value)
        {
            dataRow["INCOME_THIS_TIME_OTHER"] = value;
        }

        public void setPAY_THIS_TIME_CORP_SELF(object value)
        {
            dataRow["PAY_THIS_TIME_CORP_SELF"] = value;
        }

        public void setPAY_THIS_TIME_TRADE_FUND(object value)
        {
            dataRow["PAY_THIS_TIME_TRADE_FUND"] = value;
        }

        public void setPAY_THIS_TIME_BIZ(object value)
        {
            dataRow["PAY_THIS_TIME_BIZ"] = value;
        }

        public void setPAY_THIS_TIME_OTHER(object value)
        {
            dataRow["PAY_THIS_TIME_OTHER"] = value;
        }

        public void setSUM_OF_SALARY(object value)
        {
            dataRow["SUM_OF_SALARY"] = value;
        }

        /// <summary>
        /// A column that is never set stays DBNull in the appended row, because makeDataTable gives
        /// no column a default value.
        /// </summary>
        public void setOPERATOR(object value)
        {
            dataRow["OPERATOR"] = value;
        }

        /// <summary>
        /// OPDATE is a String column, so a date passed in is held as text rather than as a
        /// DateTime.
        /// </summary>
        public void setOPDATE(object value)
        {
            dataRow["OPDATE"] = value;
        }

        /// <summary>
        /// Appends the pending row to the table. The row object stays shared, so setter calls made
        /// after this but before setNewRow change the row already in the table.
        /// </summary>
        public void addNewRow()
        {
            m_corp_supply_infoDataTable.Rows.Add(dataRow);
        }

        /// <summary>
        /// Returns the live table, not a copy. Rows the caller adds or removes through it affect
        /// this object too.
        /// </summary>
        public DataTable getDataTable()
        {
            return m_corp_supply_infoDataTable;
        }

        /// <summary>
        /// Defines 21 columns, all String, with no defaults, no primary key and no uniqueness rule.
        /// Duplicate CORPSN values are therefore accepted.
        /// </summary>
        private DataTable makeDataTable()
        {
            DataTable dt = new DataTable();

            DataColumn myColumn = null;

            // Column order follows the order of the Add calls: CORPSN is ordinal 0 and OPDATE,
            // added last, is ordinal 20.
            myColumn = new DataColumn();
            // Type.GetType with the full name System.String resolves to the string type, the same
            // as typeof(string).
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "CORPSN";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "YEAR";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "CORP_SUPPLY_TYPE";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "CORP_RATE";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "PSN_RATE";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "PSN_STD";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "ACT_JOIN";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "RET_JOIN";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "ACT_ENJOY";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "RET_ENJOY";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "TOTAL_BEFORE";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "INCOME_THIS_TIME_FEE_CORP";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "INCOME_THIS_TIME_FEE_PSN";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "INCOME_THIS_TIME_OTHER";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "PAY_THIS_TIME_CORP_SELF";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "PAY_THIS_TIME_TRADE_FUND";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "PAY_THIS_TIME_BIZ";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "PAY_THIS_TIME_OTHER";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "SUM_OF_SALARY";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "OPERATOR";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "OPDATE";
            dt.Columns.Add(myColumn);

            // The table is returned empty. Rows exist only once addNewRow is called.
            return dt;
        }
    }
}
