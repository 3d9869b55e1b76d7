/*
 * Builds an in-memory DataTable of 28 text columns and fills it one row at a time. setNewRow
 * creates a detached row from the table's schema, the setters write into that row by column name,
 * and addNewRow attaches it to the table. The table and the pending row are the shared state: each
 * setter acts on whichever row setNewRow created last. getDataTable hands out the same table that
 * addNewRow fills, so readers see every row added so far.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
	/// <summary>
	/// Claim exchange records. All columns are strings and none is a key, so duplicate SN values
	/// are accepted. The constructor creates no row, so call setNewRow before any setter.
	/// </summary>
	public class ExchangeInfo
	{
		/// <summary>
		/// Created once by the constructor and never replaced, so its schema stays fixed and it
		/// collects every row passed to addNewRow.
		/// </summary>
		private DataTable m_exchange_recordDataTable;
		/// <summary>
		/// The pending row. It is null until the first setNewRow, so a setter called before then
		/// throws NullReferenceException. After addNewRow it still points at the added row, so
		/// setter calls made before the next setNewRow change that row inside the table.
		/// </summary>
		private DataRow dataRow;


		/// <summary>
		/// Only the schema is built here, so the table starts with zero rows.
		/// </summary>
		public ExchangeInfo()
		{
			m_exchange_recordDataTable = makeDataTable();
		}


		/// <summary>
		/// NewRow gives a detached row with all 28 columns, and any column left unset holds the
		/// column default of DBNull when the row is added. Calling this again before addNewRow
		/// drops the previous pending row without adding it.
		/// </summary>
		public void setNewRow()
		{
			dataRow = m_exchange_recordDataTable.NewRow();
		}
      
        public void setSN(String value)
		{
			// The value is stored as given: the String columns do no conversion or validation, and
			// the string indexer finds the column by name.
			dataRow["SN"] = value;
		}
      
        public void setDECLARE_CORP(String value)
		{
			dataRow["DECLARE_CORP"] = value;
		}
      
        public void setPSNSN(String value)
		{
			dataRow["PSNSN"] = value;
		}
      
        public void setMEDICAL_TYPE(String value)
		{
			dataRow["MEDICAL_TYPE"] = value;
		}
      
        
		public void setAREA_FLAG(String value)
		{
			dataRow["AREA_FLAG"] = value;
		}
      
        public void setOTHER_CITY_TYPE(String value)
		{
			dataRow["OTHER_CITY_TYPE"] = value;
		}
      
        public void setMEDI_ORG(String value)
		{
			dataRow["MEDI_ORG"] = value;
		}
      
        public void setDIAG_INH_NO(String value)
		{
			dataRow["DIAG_INH_NO"] = value;
		}
      
        public void setCHARGE_NO(String value)
		{
			dataRow["CHARGE_NO"] = value;
		}
      
        public void setCHARGE_NO2(String value)
		{
			dataRow["CHARGE_NO2"] = value;
		}
      
        
		public void setINH_TYPE(String value)
		{
			dataRow["INH_TYPE"] = value;
		}
      
        public void setINH_MODE(String value)
		{
			dataRow["INH_MODE"] = value;
		}
      
        /// <summary>
        /// Dates are kept as text exactly as passed in, so their format is whatever the caller
        /// supplies, and the table never parses or compares them.
        /// </summary>
        public void setSTART_DATE(String value)
		{
			dataRow["START_DATE"] = value;
		}
      
        public void setEND_DATE(String value)
		{
			dataRow["END_DATE"] = value;
		}
      
        public void setFEE_DATE(String value)
		{
			dataRow["FEE_DATE"] = value;
		}
      
        
		public void setBILL_COUNT(String value)
		{
			dataRow["BILL_COUNT"] = value;
		}
      
        /// <summary>
        /// The amount is text as well, with no numeric check, so a reader must parse it before
        /// doing any arithmetic.
        /// </summary>
        public void setFEE_AMNT(String value)
		{
			dataRow["FEE_AMNT"] = value;
		}
      
        /// <summary>
        /// Each setter writes only to the pending row. Nothing reaches the table until addNewRow.
        /// </summary>
        public void setAPPROVE_TAB_NO(String value)
		{
			dataRow["APPROVE_TAB_NO"] = value;
		}
      
        public void setOPERATOR(String value)
        {
            dataRow["OPERATOR"] = value;
        }
        public void setElectronicInvoice_CODE(String value)
        {
            dataRow["ElectronicInvoice_CODE"] = value;
        }
        public void setElectronicInvoice_NO(String value)
        {
            dataRow["ElectronicInvoice_NO"] = value;
        }
        public void setElectronicInvoice_FEE(String value)
        {
            dataRow["ElectronicInvoice_FEE"] = value;
        }
        public void setElectronicInvoice_CHECK(String value)
        {
            dataRow["ElectronicInvoice_CHECK"] = value;
        }
        public void setELECTRONICINVOICE_DATE(String value)
        {
            dataRow["ELECTRONICINVOICE_DATE"] = value;
        }
        public void setOPDATE(String value)
        {
            dataRow["OPDATE"] = value;
        }

        /// <summary>
        /// The column is named "DATASOURCE". DataColumnCollection falls back to a case-insensitive
        /// match when there is no exact one, so this lookup still finds it. Adding a second column
        /// whose name differs only in case would make the lookup throw.
        /// </summary>
        public void setDataSource(String value)
        {
            dataRow["DataSource"] = value;
        }

        public void setWaiGouFlag(String value)
        {
            dataRow["WAIGOUFLAG"] = value;
        }
        public void setOutHospName(String value)
        {
            dataRow["OUTHOSP_NAME"] = value;
        }
        /// <summary>
        /// Adds the pending row. Call setNewRow before filling the next one, because adding the
        /// same row twice throws ArgumentException.
        /// </summary>
        public void addNewRow()
		{
			// Rows.Add attaches the row and leaves it in the Added row state. The table has no
			// constraints, so no value check happens here.
			m_exchange_recordDataTable.Rows.Add(dataRow);
		}

		/// <summary>
		/// Returns the live "Exchange" table and not a copy.
		/// </summary>
		public DataTable getDataTable()
		{
			// Rows added later show up in this same object, and changes made through it affect the
			// table the setters write into.
			return m_exchange_recordDataTable;
		}


		/// <summary>
		/// The column names must match the strings used in the setters. A name with no match, even
		/// ignoring case, makes that setter throw ArgumentException.
		/// </summary>
		private DataTable makeDataTable()
		{
			// "Exchange" becomes the TableName, which is the name the table carries inside a
			// DataSet or in XML written from it.
			DataTable dt = new DataTable("Exchange");
			DataColumn myColumn = null;

			myColumn= new DataColumn();
			// Type.GetType with this full name resolves to the same type as typeof(string), so
			// every column holds strings. Each block repeats the same steps: new column, set its
			// type, set its name, add it.
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="SN";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="DECLARE_CORP";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="PSNSN";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="MEDICAL_TYPE";
			dt.Columns.Add(myColumn);


			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="AREA_FLAG";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="OTHER_CITY_TYPE";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="MEDI_ORG";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="DIAG_INH_NO";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="CHARGE_NO";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="CHARGE_NO2";
			dt.Columns.Add(myColumn);

			
			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="INH_TYPE";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="INH_MODE";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="START_DATE";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="END_DATE";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="FEE_DATE";
			dt.Columns.Add(myColumn);

			
			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="BILL_COUNT";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="FEE_AMNT";
			dt.Columns.Add(myColumn);

			myColumn= new DataColumn();
			myColumn.DataType = Type.GetType("System.String");
			myColumn.ColumnName="APPROVE_TAB_NO";
			dt.Columns.Add(myColumn);
			
            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "OPERATOR";
            dt.Columns.Add(myColumn);

            // Column order sets each column's ordinal, and it differs from the setter order.
            // OPDATE is added here as ordinal 19, straight after OPERATOR at 18, while its setter
            // comes after the invoice setters.
            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "OPDATE";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "DATASOURCE";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "WAIGOUFLAG";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "OUTHOSP_NAME";
            dt.Columns.Add(myColumn);
            
            // The five electronic invoice columns come last, at ordinals 23 to 27, after
            // OUTHOSP_NAME at 22.
            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "ElectronicInvoice_CODE";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "ElectronicInvoice_NO";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "ElectronicInvoice_FEE";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "ElectronicInvoice_CHECK";
            dt.Columns.Add(myColumn);

            myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.String");
            myColumn.ColumnName = "ELECTRONICINVOICE_DATE";
            dt.Columns.Add(myColumn);

            // Returns the table with 28 columns and no rows. A repeated column name in the blocks
            // above would make Columns.Add throw DuplicateNameException.
            return dt;
		}
	
	}
}
