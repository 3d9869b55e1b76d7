/*
 * Collects rows for a PsnChg table in which every field is text: PSNCHGSN and PSNSN, a month, type
 * and reason, old and new CORPSN and department values, operator data, approval data and export
 * fields. The constructor creates only the empty table, so callers must call setNewRow before any
 * setter. Then they fill the row, call addNewRow to attach it, and call setNewRow again before the
 * next record. getDataTable hands back the table itself with every row added so far.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
	public class PsnChgInfo
	{
		#region 私有变量
		private DataTable m_psnchgrecordDataTable;
		/// <summary>
		/// The pending row; it is null until the first setNewRow, and every setter and addNewRow
		/// depends on that call having been made.
		/// </summary>
		private DataRow dataRow;
		#endregion 

		public PsnChgInfo()
		{
			// Only the table is built here, unlike classes that also create a first row in their
			// constructor.
			this.m_psnchgrecordDataTable = this.makeDataTable();
			
		}

		public void setPSNCHGSN(string value)
		{
			this.dataRow["PSNCHGSN"] = value;
		}

		public void setPSNSN(string value)
		{
			this.dataRow["PSNSN"] = value;
		}

		public void setCHGMONTH(string value)
		{
			this.dataRow["CHGMONTH"] = value;
		}

		public void setCHGTYPE(string value)
		{
			this.dataRow["CHGTYPE"] = value;
		}

		public void setCHGREASON(string value)
		{
			this.dataRow["CHGREASON"] = value;
		}

		public void setCORPSN(string value)
		{
			this.dataRow["CORPSN"] = value;
		}



		/// <summary>
		/// The column is named DEPTID with no underscore, and the setter must use exactly the name
		/// built in makeDataTable.
		/// </summary>
		public void setDEPTID(string value)
		{
			this.dataRow["DEPTID"] = value;
		}

		/// <summary>
		/// Old and new CORPSN and department values sit side by side in the same row; nothing here
		/// compares them or requires them to differ.
		/// </summary>
		public void setNEWCORPSN(string value)
		{
			this.dataRow["NEWCORPSN"] = value;
		}

		public void setNEWDEPTID(string value)
		{
			this.dataRow["NEWDEPTID"] = value;
		}

		public void setOPERATOR(string value)
		{
			this.dataRow["OPERATOR"] = value;
		}

		public void setOPDATE(string value)
		{
			this.dataRow["OPDATE"] = value;
		}

		public void setAPPROVEFLAG(string value)
		{
			this.dataRow["APPROVEFLAG"] = value;
		}

		public void setAPPROVER(string value)
		{
			this.dataRow["APPROVER"] = value;
		}

		public void setAPPROVEDATE(string value)
		{
			// APPROVEDATE, like OPDATE and EXP_DATE, is a string column, so the text passed in is
			// stored without date parsing or format checks.
			this.dataRow["APPROVEDATE"] = value;
		}

		public void setAPPROVEIDEA(string value)
		{
			this.dataRow["APPROVEIDEA"] = value;
		}

		public void setEXP_STATUS(string value)
		{
			this.dataRow["EXP_STATUS"] = value;
		}

		public void setEXP_BATCH_NO(string value)
		{
			this.dataRow["EXP_BATCH_NO"] = value;
		}

		public void setEXP_DATE(string value)
		{
			this.dataRow["EXP_DATE"] = value;
		}

		/// <summary>
		/// Starts a new detached row; call it after addNewRow so later set calls do not overwrite
		/// the row already in the table.
		/// </summary>
		public void setNewRow()
		{
			this.dataRow = this.m_psnchgrecordDataTable.NewRow();
		}

		public void addNewRow()
		{
			// Adding the same row twice without setNewRow in between makes Rows.Add throw, and so
			// does calling this before any setNewRow.
			this.m_psnchgrecordDataTable.Rows.Add(this.dataRow);
		}

		#region 定义GET方法，对应每个字段
		public DataTable getDataTable()
		{
			// Returns the live table, not a copy, so rows added later also appear in a table
			// obtained earlier.
			return this.m_psnchgrecordDataTable;
		}
		#endregion

		#region 构造DataTable

		private DataTable makeDataTable()
		{
			// Every column built below is a string, and no primary key or unique constraint is
			// set, so duplicate PSNCHGSN values are accepted; the names given here are the exact
			// names the setters address.
			DataTable dt = new DataTable("PsnChg");
			DataColumn aColumn = null;
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "PSNCHGSN";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "PSNSN";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "CHGMONTH";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "CHGTYPE";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "CHGREASON";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "CORPSN";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "DEPTID";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "NEWCORPSN";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "NEWDEPTID";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "OPERATOR";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "OPDATE";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "APPROVEFLAG";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "APPROVER";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "APPROVEDATE";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "APPROVEIDEA";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "EXP_STATUS";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "EXP_BATCH_NO";
			dt.Columns.Add(aColumn);
			aColumn = new DataColumn();
			aColumn.DataType = System.Type.GetType("System.String");
			aColumn.ColumnName = "EXP_DATE";
			dt.Columns.Add(aColumn);
			return dt;

		}
		#endregion

		
	}
}
