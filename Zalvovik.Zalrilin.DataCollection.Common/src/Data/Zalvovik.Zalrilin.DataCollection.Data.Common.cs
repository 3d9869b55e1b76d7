/*
 * Data-holder classes for approval, charge and risk-list records. ApproveInfo and ChargeInfo keep
 * each value in a private field behind a setX/getX pair. BlackListInfo and ChargePayInfo instead
 * build a string-typed DataTable in their constructor and write values into one pending DataRow.
 * For those two, the caller must run setNewRow, then any setters, then addNewRow, and finally read
 * the filled table through getDataTable.
 */
using System;
using System.Data;

namespace Zalvovik.Zalrilin.DataCollection.Common.Data
{
	#region approve

	#region ApproveInfo
	/// <summary>
	/// Plain value holder with no logic: each set method overwrites one private field and the
	/// matching get method returns it unchanged. Numeric and date-like values are all held as
	/// double, and text codes as string.
	/// </summary>
	public class ApproveInfo
	{
		/// <summary>
		/// Leaves every field at its default until a setter runs, so numeric getters return 0 and
		/// string getters return null.
		/// </summary>
		public ApproveInfo()
		{
		}

		/// <summary>
		/// A double, like the other identifier and code fields here, so any whole number the caller
		/// stores comes back unchanged as a floating value.
		/// </summary>
		private double sn;
		public void setSN(double value)
		{
			this.sn = value;
		}
		public double getSN()
		{
			return this.sn;
		}
		private double declare_corp;
		public void setDECLARE_CORP(double value)
		{
			this.declare_corp = value;
		}
		public double getDECLARE_CORP()
		{
			return this.declare_corp;
		}
		private double psnsn;
		public void setPSNSN(double value)
		{
			this.psnsn = value;
		}
		public double getPSNSN()
		{
			return this.psnsn;
		}
		private string medical_type;
		public void setMEDICAL_TYPE(string value)
		{
			this.medical_type = value;
		}
		public string getMEDICAL_TYPE()
		{
			return this.medical_type;
		}
		private string area_flag;
		public void setAREA_FLAG(string value)
		{
			this.area_flag = value;
		}
		public string getAREA_FLAG()
		{
			return this.area_flag;
		}
		private string other_cities_type;
		public void setOTHER_CITIES_TYPE(string value)
		{
			this.other_cities_type = value;
		}
		public string getOTHER_CITIES_TYPE()
		{
			return this.other_cities_type;
		}
		private string brief;
		public void setBRIEF(string value)
		{
			this.brief = value;
		}
		public string getBRIEF()
		{
			return this.brief;
		}
		/// <summary>
		/// Stored as double rather than string, so status codes must be numeric.
		/// </summary>
		private double status;
		public void setSTATUS(double value)
		{
			this.status = value;
		}
		public double getSTATUS()
		{
			return this.status;
		}

		/// <summary>
		/// Carries the m_ prefix because operator is a reserved word in C# and cannot be a bare
		/// field name; its accessors still use the name OPERATOR.
		/// </summary>
		private double m_operator;
		public void setOPERATOR(double value)
		{
			this.m_operator = value;
		}
		public double getOPERATOR()
		{
			return this.m_operator;
		}

		/// <summary>
		/// Holds a date as a double; the class does no conversion or range check, so the caller
		/// decides its encoding.
		/// </summary>
		private double opdate;
		public void setOPDATE(double value)
		{
			this.opdate = value;
		}
		public double getOPDATE()
		{
			return this.opdate;
		}
		/// <summary>
		/// This field and the two below are set and read only through their accessors; nothing in
		/// the class links them to STATUS.
		/// </summary>
		private double exp_status;
		public void setEXP_STATUS(double value)
		{
			this.exp_status = value;
		}
		public double getEXP_STATUS()
		{
			return this.exp_status;
		}
		private double exp_batch_no;
		public void setEXP_BATCH_NO(double value)
		{
			this.exp_batch_no = value;
		}
		public double getEXP_BATCH_NO()
		{
			return this.exp_batch_no;
		}
		private double exp_date;
		public void setEXP_DATE(double value)
		{
			this.exp_date = value;
		}
		public double getEXP_DATE()
		{
			return this.exp_date;
		}
		
	}
	#endregion


	#region BlackListInfo
	// 单位风险内控管理 
	public class BlackListInfo
	{
		/// <summary>
		/// Table that receives every row committed by addNewRow; it is created once per instance,
		/// so rows from separate instances never mix.
		/// </summary>
		private DataTable m_corp_black_listDataTable;
		/// <summary>
		/// The single pending row. Every setter writes into it, so setNewRow must run first;
		/// otherwise the setters dereference null and throw.
		/// </summary>
		private DataRow dataRow;	
		/// <summary>
		/// Builds the empty table and its three string columns before any row can be started.
		/// </summary>
		public BlackListInfo()
		{
			m_corp_black_listDataTable = makeDataTable();			
		}
		/// <summary>
		/// Creates a row with this table's schema but does not attach it; the row stays detached
		/// until addNewRow, and a second call discards any unsaved values.
		/// </summary>
		public void setNewRow()
		{
			dataRow = m_corp_black_listDataTable.NewRow();
		}
		/// <summary>
		/// Writes into the pending row by column name. A name absent from makeDataTable would
		/// throw, so setter and column names must stay in step.
		/// </summary>
		public void setSSN(string value)
		{
			dataRow["SSN"] = value;
		}
		public void setNAME(string value)
		{				
			dataRow["NAME"] = value;
		}
		public void setNO_FEE_MONTH(string value)
		{
			dataRow["NO_FEE_MONTH"] = value;
		}	
		/// <summary>
		/// Commits the pending row. Calling it again without setNewRow in between passes the same
		/// row a second time, which DataTable rejects with an exception.
		/// </summary>
		public void addNewRow()
		{
			m_corp_black_listDataTable.Rows.Add(dataRow);
		}	
		/// <summary>
		/// Returns the live table, not a copy, so later addNewRow calls also show up in a table
		/// already handed out.
		/// </summary>
		public DataTable getDataTable()
		{
			return m_corp_black_listDataTable;
		}
		/// <summary>
		/// Defines the schema that the setters rely on: SSN, NAME and NO_FEE_MONTH, all strings.
		/// Each column is built fresh and added in this order.
		/// </summary>
		private DataTable makeDataTable()
		{
			DataTable dataTable1 = new DataTable("BlackList");
			DataColumn dataColumn1;
			dataColumn1 = new DataColumn();
			// Type.GetType with this full name resolves to the same type as typeof(string).
			dataColumn1.DataType = System.Type.GetType("System.String");
			dataColumn1.ColumnName = "SSN";
			dataTable1.Columns.Add(dataColumn1);
			dataColumn1 = new DataColumn();
			dataColumn1.DataType = System.Type.GetType("System.String");
			dataColumn1.ColumnName = "NAME";
			dataTable1.Columns.Add(dataColumn1);
			dataColumn1 = new DataColumn();
			dataColumn1.DataType = System.Type.GetType("System.String");
			dataColumn1.ColumnName = "NO_FEE_MONTH";
			dataTable1.Columns.Add(dataColumn1);
			return dataTable1;
		}	
	}
	#endregion

	#endregion
	
	#region charge

	#region ChargeInfo	
	/// <summary>
	/// Plain value holder with the same setX/getX pattern as ApproveInfo. Amounts and dates are
	/// held as doubles, and identifiers and codes as strings.
	/// </summary>
	public class ChargeInfo
	{
		public ChargeInfo()
		{
		}

		/// <summary>
		/// Stored as double here, while ChargePayInfo stores its SN column as a string; moving data
		/// between the two needs a conversion.
		/// </summary>
		private double sn;
		public void setSN(double value)
		{
			this.sn = value;
		}

		public double getSN()
		{
			return this.sn;
		}
		private string mc_charge_no;
		public void setMC_CHARGE_NO(string value)
		{
			this.mc_charge_no = value;
		}
		public string getMC_CHARGE_NO()
		{
			return this.mc_charge_no;
		}
		private string name;
		public void setNAME(string value)
		{
			this.name = value;
		}
		public string getNAME()
		{
			return this.name;
		}
		private string idcard;
		public void setIDCARD(string value)
		{
			this.idcard = value;
		}
		public string getIDCARD()
		{
			return this.idcard;
		}
		private string charge_type;
		public void setCHARGE_TYPE(string value)
		{
			this.charge_type = value;
		}
		public string getCHARGE_TYPE()
		{
			return this.charge_type;
		}
		private string medpsntype;
		public void setMEDPSNTYPE(string value)
		{
			this.medpsntype = value;
		}
		public string getMEDPSNTYPE()
		{
			return this.medpsntype;
		}
		/// <summary>
		/// This date and FEE_DATE, EXP_DATE and OPDATE below are plain doubles with no validation,
		/// so an unset value reads back as 0.
		/// </summary>
		private double charge_date;
		public void setCHARGE_DATE(double value)
		{
			this.charge_date = value;
		}
		public double getCHARGE_DATE()
		{
			return this.charge_date;
		}
		private double fee_date;
		public void setFEE_DATE(double value)
		{
			this.fee_date = value;
		}
		public double getFEE_DATE()
		{
			return this.fee_date;
		}
		/// <summary>
		/// This total and the partial sums below are stored independently; no setter recalculates
		/// or checks any of them against the others.
		/// </summary>
		private double sum;
		public void setSUM(double value)
		{
			this.sum = value;
		}
		public double getSUM()
		{
			return this.sum;
		}
		private double sum_within;
		public void setSUM_WITHIN(double value)
		{
			this.sum_within = value;
		}
		public double getSUM_WITHIN()
		{
			return this.sum_within;
		}
		private double sum_without;
		public void setSUM_WITHOUT(double value)
		{
			this.sum_without = value;
		}
		public double getSUM_WITHOUT()
		{
			return this.sum_without;
		}
		private double base_fee;
		public void setBASE_FEE(double value)
		{
			this.base_fee = value;
		}
		public double getBASE_FEE()
		{
			return this.base_fee;
		}
		private double base_fee_self;
		public void setBASE_FEE_SELF(double value)
		{
			this.base_fee_self = value;
		}
		public double getBASE_FEE_SELF()
		{
			return this.base_fee_self;
		}
		private double vast_fee;
		public void setVAST_FEE(double value)
		{
			this.vast_fee = value;
		}
		public double getVAST_FEE()
		{
			return this.vast_fee;
		}
		private double vast_fee_self;
		public void setVAST_FEE_SELF(double value)
		{
			this.vast_fee_self = value;
		}
		public double getVAST_FEE_SELF()
		{
			return this.vast_fee_self;
		}
		private double fee_self_2;
		public void setFEE_SELF_2(double value)
		{
			this.fee_self_2 = value;
		}
		public double getFEE_SELF_2()
		{
			return this.fee_self_2;
		}
		private double refuse;
		public void setREFUSE(double value)
		{
			this.refuse = value;
		}
		public double getREFUSE()
		{
			return this.refuse;
		}
		private string pay_to;
		public void setPAY_TO(string value)
		{
			this.pay_to = value;
		}
		public string getPAY_TO()
		{
			return this.pay_to;
		}
		/// <summary>
		/// Kept as a string, unlike the numeric SN field, so any leading zeros the caller supplies
		/// are preserved.
		/// </summary>
		private string ssn;
		public void setSSN(string value)
		{
			this.ssn = value;
		}
		public string getSSN()
		{
			return this.ssn;
		}
		private double exp_date;
		public void setEXP_DATE(double value)
		{
			this.exp_date = value;
		}
		public double getEXP_DATE()
		{
			return this.exp_date;
		}
		private double opdate;
		public void setOPDATE(double value)
		{
			this.opdate = value;
		}
		public double getOPDATE()
		{
			return this.opdate;
		}
	}
	#endregion

	#region ChargePayInfo
	/// <summary>
	/// Row builder for charge-payment records that takes every value, amounts included, as a
	/// string. It follows the same setNewRow, setters, addNewRow cycle as BlackListInfo, over a
	/// wider schema.
	/// </summary>
	public class ChargePayInfo
	{

	
		/// <summary>
		/// Holds every committed row; getDataTable hands out this same instance.
		/// </summary>
		private DataTable m_charge_pay_infoDataTable;
		/// <summary>
		/// The pending row that the setters fill. It is null until the first setNewRow, so any
		/// setter called earlier throws.
		/// </summary>
		private DataRow dataRow;
	
		public ChargePayInfo()
		{
			m_charge_pay_infoDataTable = makeDataTable();
		}
	

		/// <summary>
		/// Starts a fresh detached row. Columns the caller never sets stay DBNull when the row is
		/// added, because makeDataTable places no non-null constraint on them.
		/// </summary>
		public void setNewRow()
		{
			dataRow = m_charge_pay_infoDataTable.NewRow();
		}
		public void setSN(string value)
		{
			dataRow["SN"] = value;
		}
		public void setMC_CHARGE_NO(string value)
		{
			dataRow["MC_CHARGE_NO"] = value;
		}
		public void setNAME(string value)
		{
			dataRow["NAME"] = value;
		}
		public void setIDCARD(string value)
		{
			dataRow["IDCARD"] = value;
		}
		public void setCHARGE_TYPE(string value)
		{
			dataRow["CHARGE_TYPE"] = value;
		}
		public void setMEDPSNTYPE(string value)
		{
			dataRow["MEDPSNTYPE"] = value;
		}
		/// <summary>
		/// Dates are written as raw strings; the string column does no date parsing or format
		/// check.
		/// </summary>
		public void setCHARGE_DATE(string value)
		{
			dataRow["CHARGE_DATE"] = value;
		}
		public void setFEE_DATE(string value)
		{
			dataRow["FEE_DATE"] = value;
		}
		/// <summary>
		/// This setter's name differs from its column: it writes to SUM_TOTAL, the column name
		/// makeDataTable uses.
		/// </summary>
		public void setSUM(string value)
		{
			dataRow["SUM_TOTAL"] = value;
		}
		public void setSUM_WITHIN(string value)
		{
			dataRow["SUM_WITHIN"] = value;
		}
		public void setSUM_WITHOUT(string value)
		{
			dataRow["SUM_WITHOUT"] = value;
		}
		public void setBASE_FEE(string value)
		{
			dataRow["BASE_FEE"] = value;
		}
		public void setBASE_FEE_SELF(string value)
		{
			dataRow["BASE_FEE_SELF"] = value;
		}
		public void setVAST_FEE(string value)
		{
			dataRow["VAST_FEE"] = value;
		}
		public void setVAST_FEE_SELF(string value)
		{
			dataRow["VAST_FEE_SELF"] = value;
		}
		public void setFEE_SELF_2(string value)
		{
			dataRow["FEE_SELF_2"] = value;
		}
		/// <summary>
		/// The column names in this group use mixed case; the setter must use the exact name given
		/// in makeDataTable.
		/// </summary>
		public void setUnder_Pay_Line(string value)
		{
			dataRow["Under_Pay_Line"] = value;
		}
		public void setOverflow(string value)
		{
			dataRow["Overflow"] = value;
		}
		public void setREFUSE(string value)
		{
			dataRow["REFUSE"] = value;
		}
		public void setDIAG_VAST_SUP_FEE(string value)
		{
			dataRow["DIAG_VAST_SUP_FEE"] = value;
		}
		public void setINH_BASE_SUP_FEE(string value)
		{
			dataRow["INH_BASE_SUP_FEE"] = value;
		}
		public void setINH_VAST_SUP_FEE(string value)
		{
			dataRow["INH_VAST_SUP_FEE"] = value;
		}
		public void setDiag_Vast_Handicapped(string value)
		{
			dataRow["Diag_Vast_Handicapped"] = value;
		}
		public void setInh_Base_Handicapped(string value)
		{
			dataRow["Inh_Base_Handicapped"] = value;
		}
		public void setInh_Vast_Handicapped(string value)
		{
			dataRow["Inh_Vast_Handicapped"] = value;
		}
		public void setPAY_TO(string value)
		{
			dataRow["PAY_TO"] = value;
		}
		public void setSSN(string value)
		{
			dataRow["SSN"] = value;
		}
		public void setOPDATE(string value)
		{
			dataRow["OPDATE"] = value;
		}
		/// <summary>
		/// Appends the pending row; setNewRow must run again before the next record, or this same
		/// row is added twice and rejected.
		/// </summary>
		public void addNewRow()
		{
			m_charge_pay_infoDataTable.Rows.Add(dataRow);	
		}
		/// <summary>
		/// Returns the live table, so callers see rows added later and can alter it directly.
		/// </summary>
		public DataTable getDataTable()
		{
			return m_charge_pay_infoDataTable;
		}
		/// <summary>
		/// Declares the columns, all of type string. Every setter above addresses one of these
		/// names, so a column renamed here must be renamed in its setter as well.
		/// </summary>
		private DataTable makeDataTable()
		{
			DataTable dtcharge_pay_infoDataTable = new DataTable("ChargePay");
			DataColumn dataColumn;
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "SN";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "MC_CHARGE_NO";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "NAME";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "IDCARD";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "CHARGE_TYPE";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "MEDPSNTYPE";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "CHARGE_DATE";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "FEE_DATE";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			// Named SUM_TOTAL rather than SUM; setSUM depends on this exact spelling.
			dataColumn.ColumnName = "SUM_TOTAL";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "SUM_WITHIN";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "SUM_WITHOUT";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "BASE_FEE";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "BASE_FEE_SELF";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "VAST_FEE";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "VAST_FEE_SELF";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "FEE_SELF_2";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "Under_Pay_Line";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "Overflow";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "REFUSE";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "DIAG_VAST_SUP_FEE";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "INH_BASE_SUP_FEE";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "INH_VAST_SUP_FEE";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "Diag_Vast_Handicapped";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "Inh_Base_Handicapped";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "Inh_Vast_Handicapped";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "PAY_TO";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "SSN";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.DataType = System.Type.GetType("System.String");
			dataColumn.ColumnName = "OPDATE";
			dtcharge_pay_infoDataTable.Columns.Add(dataColumn);
			return dtcharge_pay_infoDataTable;
		}
	}
	#endregion
	#endregion

}
