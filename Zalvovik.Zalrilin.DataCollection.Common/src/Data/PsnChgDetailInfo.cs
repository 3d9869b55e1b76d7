/*
 * Collects rows for a PsnChgDetail table of eight string columns: PSNCHGSN, TABLENAME, FIELDNAME,
 * raw and display forms of an old and a new value, and PSNSN. The constructor creates only the
 * table, so setNewRow must come before the first setter. After that, callers fill the row, call
 * addNewRow and then setNewRow again for the next record, and read the result through
 * getDataTable.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
	public class PsnChgDetailInfo
	{
		#region 私有变量
		private DataTable m_psnchgdetailDataTable;
		private DataRow dataRow;
		#endregion 

		public PsnChgDetailInfo()
		{
			// dataRow stays null here, so any set method, or addNewRow, called before setNewRow
			// fails.
			this.m_psnchgdetailDataTable = this.makeDataTable();
			
		}

		public void setNewRow()
		{
			this.dataRow = this.m_psnchgdetailDataTable.NewRow();
		}

		public void setPSNCHGSN(string value)
		{
			this.dataRow["PSNCHGSN"] = value;
		}

		public void setTABLENAME(string value)
		{
			this.dataRow["TABLENAME"] = value;
		}



		public void setFIELDNAME(string value)
		{
			this.dataRow["FIELDNAME"] = value;
		}

		public void setOLDVALUE(string value)
		{
			this.dataRow["OLDVALUE"] = value;
		}

		public void setOLDDISPLAYVALUE(string value)
		{
			this.dataRow["OLDDISPLAYVALUE"] = value;
		}

		public void setNEWVALUE(string value)
		{
			this.dataRow["NEWVALUE"] = value;
		}

		public void setPSNSN(string value)
		{
			this.dataRow["PSNSN"] = value;
		}

		public void setNEWDISPLAYVALUE(string value)
		{
			this.dataRow["NEWDISPLAYVALUE"] = value;
		}

		public void addNewRow()
		{
			// Adding the same row twice without setNewRow in between makes Rows.Add throw, because
			// the row already belongs to this table.
			this.m_psnchgdetailDataTable.Rows.Add(this.dataRow);
		}

		#region 定义GET方法，对应每个字段
		public DataTable getDataTable()
		{
			return this.m_psnchgdetailDataTable;
		}
		#endregion

		#region 构造DataTable

		/// <summary>
		/// PSNSN is the last column although its setter is not; access is by name, so only
		/// positional readers see this order. No key is defined, so duplicate rows are accepted.
		/// </summary>
		private DataTable makeDataTable()
		{
			DataTable dt = new DataTable("PsnChgDetail");
			DataColumn aColumn = null;
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "PSNCHGSN";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "TABLENAME";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "FIELDNAME";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "OLDVALUE";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "OLDDISPLAYVALUE";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "NEWVALUE";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "NEWDISPLAYVALUE";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "PSNSN";
			dt.Columns.Add(aColumn);
			return dt;

		}
		#endregion

		
	}
}
