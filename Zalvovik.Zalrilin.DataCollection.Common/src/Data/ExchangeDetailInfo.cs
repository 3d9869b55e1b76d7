/*
 * Keeps a table named ExchangeDetail with four text columns, filled through one pending row. The
 * caller must call setNewRow, then the setters, then addNewRow for each record. The numeric
 * setters store their values as text because every column is typed String.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
    public class ExchangeDetailInfo
    {
        private DataTable m_exchange_detailDataTable;
        /// <summary>
        /// Null until setNewRow runs, so setters called first throw NullReferenceException.
        /// </summary>
        private DataRow dataRow;


        public ExchangeDetailInfo()
        {
            m_exchange_detailDataTable = makeDataTable();
        }


        public void setNewRow()
        {
            dataRow = m_exchange_detailDataTable.NewRow();
        }

        public void setSN(String value)
        {
            dataRow["SN"] = value;
        }


        public void setITEM(String value)
        {
            dataRow["ITEM"] = value;
        }

        /// <summary>
        /// AMNT is a String column, so the decimal is stored as text; for example, 12.50m becomes
        /// "12.50".
        /// </summary>
        public void setAMNT(decimal value)
        {
            dataRow["AMNT"] = value;
        }

        /// <summary>
        /// FEECOUNT is also a String column, so an int such as 3 is stored as "3".
        /// </summary>
        public void setFEECOUNT(int value)
        {
            dataRow["FEECOUNT"] = value;
        }


        public void addNewRow()
        {
            m_exchange_detailDataTable.Rows.Add(dataRow);
        }

        public DataTable getDataTable()
        {
            return m_exchange_detailDataTable;
        }


        private DataTable makeDataTable()
        {
            DataTable dt = new DataTable("ExchangeDetail");
            DataColumn myColumn = null;

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "SN";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "ITEM";
            dt.Columns.Add(myColumn);


            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "AMNT";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "FEECOUNT";
            // DataType is set first, so the default 0 is converted to the text "0". A row whose
            // FEECOUNT is never set carries "0" rather than DBNull.
            myColumn.DefaultValue = 0;
            dt.Columns.Add(myColumn);


            return dt;
        }
    }
}
